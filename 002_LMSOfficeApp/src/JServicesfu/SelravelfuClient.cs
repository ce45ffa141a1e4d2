namespace LMSOfficeApp.JServicesfu {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SelravelfuClient : System.ServiceModel.ClientBase<ISelravelfu>, ISelravelfu {
        
        public SelravelfuClient() {
        }
        
        public SelravelfuClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SelravelfuClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SelravelfuClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SelravelfuClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadResponse ISelravelfu.Upload(UploadRequestSec request) {
            return base.Channel.Upload(request);
        }
        
        public bool Upload(string FileName, long idActivation, string s, System.IO.Stream Stream) {
            UploadRequestSec inValue = new UploadRequestSec();
            inValue.FileName = FileName;
            inValue.idActivation = idActivation;
            inValue.s = s;
            inValue.Stream = Stream;
            UploadResponse retVal = ((ISelravelfu)(this)).Upload(inValue);
            return retVal.UploadSucceeded;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UploadResponse> ISelravelfu.UploadAsync(UploadRequestSec request) {
            return base.Channel.UploadAsync(request);
        }
        
        public System.Threading.Tasks.Task<UploadResponse> UploadAsync(string FileName, long idActivation, string s, System.IO.Stream Stream) {
            UploadRequestSec inValue = new UploadRequestSec();
            inValue.FileName = FileName;
            inValue.idActivation = idActivation;
            inValue.s = s;
            inValue.Stream = Stream;
            return ((ISelravelfu)(this)).UploadAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadResponse ISelravelfu.UploadPartialProgress(UploadRequestSec request) {
            return base.Channel.UploadPartialProgress(request);
        }
        
        public bool UploadPartialProgress(string FileName, long idActivation, string s, System.IO.Stream Stream) {
            UploadRequestSec inValue = new UploadRequestSec();
            inValue.FileName = FileName;
            inValue.idActivation = idActivation;
            inValue.s = s;
            inValue.Stream = Stream;
            UploadResponse retVal = ((ISelravelfu)(this)).UploadPartialProgress(inValue);
            return retVal.UploadSucceeded;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UploadResponse> ISelravelfu.UploadPartialProgressAsync(UploadRequestSec request) {
            return base.Channel.UploadPartialProgressAsync(request);
        }
        
        public System.Threading.Tasks.Task<UploadResponse> UploadPartialProgressAsync(string FileName, long idActivation, string s, System.IO.Stream Stream) {
            UploadRequestSec inValue = new UploadRequestSec();
            inValue.FileName = FileName;
            inValue.idActivation = idActivation;
            inValue.s = s;
            inValue.Stream = Stream;
            return ((ISelravelfu)(this)).UploadPartialProgressAsync(inValue);
        }
    }
}
