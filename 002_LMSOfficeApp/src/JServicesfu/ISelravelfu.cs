namespace LMSOfficeApp.JServicesfu {
    
    
    /// <summary>
    /// The file upload web service that SelravelfuClient calls: a streamed upload of the creative
    /// exercise file or of the partial-progress zip.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="JServicesfu.ISelravelfu")]
    public interface ISelravelfu {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelravelfu/Upload", ReplyAction="http://tempuri.org/ISelravelfu/UploadResponse")]
        UploadResponse Upload(UploadRequestSec request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelravelfu/Upload", ReplyAction="http://tempuri.org/ISelravelfu/UploadResponse")]
        System.Threading.Tasks.Task<UploadResponse> UploadAsync(UploadRequestSec request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelravelfu/UploadPartialProgress", ReplyAction="http://tempuri.org/ISelravelfu/UploadPartialProgressResponse")]
        UploadResponse UploadPartialProgress(UploadRequestSec request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelravelfu/UploadPartialProgress", ReplyAction="http://tempuri.org/ISelravelfu/UploadPartialProgressResponse")]
        System.Threading.Tasks.Task<UploadResponse> UploadPartialProgressAsync(UploadRequestSec request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadRequestSec", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UploadRequestSec {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public string FileName;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public long idActivation;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public string s;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public System.IO.Stream Stream;
        
        public UploadRequestSec() {
        }
        
        public UploadRequestSec(string FileName, long idActivation, string s, System.IO.Stream Stream) {
            this.FileName = FileName;
            this.idActivation = idActivation;
            this.s = s;
            this.Stream = Stream;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UploadResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool UploadSucceeded;
        
        public UploadResponse() {
        }
        
        public UploadResponse(bool UploadSucceeded) {
            this.UploadSucceeded = UploadSucceeded;
        }
    }
}
