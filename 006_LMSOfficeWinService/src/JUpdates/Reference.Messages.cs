namespace LMSOfficeWinService.JUpdates {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetFilesInformationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetFilesInformation", Namespace="http://updates.example/WS/", Order=0)]
        public LMSOfficeWinService.JUpdates.GetFilesInformationRequestBody Body;
        
        public GetFilesInformationRequest() {
        }
        
        public GetFilesInformationRequest(LMSOfficeWinService.JUpdates.GetFilesInformationRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetFilesInformationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetFilesInformationResponse", Namespace="http://updates.example/WS/", Order=0)]
        public LMSOfficeWinService.JUpdates.GetFilesInformationResponseBody Body;
        
        public GetFilesInformationResponse() {
        }
        
        public GetFilesInformationResponse(LMSOfficeWinService.JUpdates.GetFilesInformationResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://updates.example/WS/")]
    public partial class GetFilesInformationResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public LMSOfficeWinService.JUpdates.WSExerciseFile[] GetFilesInformationResult;
        
        public GetFilesInformationResponseBody() {
        }
        
        public GetFilesInformationResponseBody(LMSOfficeWinService.JUpdates.WSExerciseFile[] GetFilesInformationResult) {
            this.GetFilesInformationResult = GetFilesInformationResult;
        }
    }
}
