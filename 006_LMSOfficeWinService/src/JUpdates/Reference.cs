namespace LMSOfficeWinService.JUpdates {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSExerciseFile", Namespace="http://updates.example/WS/")]
    public partial class WSExerciseFile : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private byte FileTypeIdField;
        
        private int FileIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sRootField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sPathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sFileNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sCheckSumField;

        private System.Nullable<System.DateTime> dUTCDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sURLField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public byte FileTypeId {
            get {
                return this.FileTypeIdField;
            }
            set {
                if ((this.FileTypeIdField.Equals(value) != true)) {
                    this.FileTypeIdField = value;
                    this.RaisePropertyChanged("FileTypeId");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public int FileId {
            get {
                return this.FileIdField;
            }
            set {
                if ((this.FileIdField.Equals(value) != true)) {
                    this.FileIdField = value;
                    this.RaisePropertyChanged("FileId");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string sRoot {
            get {
                return this.sRootField;
            }
            set {
                if ((object.ReferenceEquals(this.sRootField, value) != true)) {
                    this.sRootField = value;
                    this.RaisePropertyChanged("sRoot");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string sPath {
            get {
                return this.sPathField;
            }
            set {
                if ((object.ReferenceEquals(this.sPathField, value) != true)) {
                    this.sPathField = value;
                    this.RaisePropertyChanged("sPath");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string sFileName {
            get {
                return this.sFileNameField;
            }
            set {
                if ((object.ReferenceEquals(this.sFileNameField, value) != true)) {
                    this.sFileNameField = value;
                    this.RaisePropertyChanged("sFileName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string sCheckSum {
            get {
                return this.sCheckSumField;
            }
            set {
                if ((object.ReferenceEquals(this.sCheckSumField, value) != true)) {
                    this.sCheckSumField = value;
                    this.RaisePropertyChanged("sCheckSum");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public System.Nullable<System.DateTime> dUTCDate {
            get {
                return this.dUTCDateField;
            }
            set {
                if ((this.dUTCDateField.Equals(value) != true)) {
                    this.dUTCDateField = value;
                    this.RaisePropertyChanged("dUTCDate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string sURL {
            get {
                return this.sURLField;
            }
            set {
                if ((object.ReferenceEquals(this.sURLField, value) != true)) {
                    this.sURLField = value;
                    this.RaisePropertyChanged("sURL");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace LMSOfficeWinService.JUpdates {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://updates.example/WS/", ConfigurationName="JUpdates.SelravelUpdateSoap")]
    public interface SelravelUpdateSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.example/WS/GetFilesInformation", ReplyAction="*")]
        LMSOfficeWinService.JUpdates.GetFilesInformationResponse GetFilesInformation(LMSOfficeWinService.JUpdates.GetFilesInformationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://updates.example/WS/GetFilesInformation", ReplyAction="*")]
        System.Threading.Tasks.Task<LMSOfficeWinService.JUpdates.GetFilesInformationResponse> GetFilesInformationAsync(LMSOfficeWinService.JUpdates.GetFilesInformationRequest request);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://updates.example/WS/")]
    public partial class GetFilesInformationRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public byte idLanguage;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public long idExam;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string s;
        
        public GetFilesInformationRequestBody() {
        }
        
        public GetFilesInformationRequestBody(byte idLanguage, long idExam, string s) {
            this.idLanguage = idLanguage;
            this.idExam = idExam;
            this.s = s;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SelravelUpdateSoapClient : System.ServiceModel.ClientBase<LMSOfficeWinService.JUpdates.SelravelUpdateSoap>, LMSOfficeWinService.JUpdates.SelravelUpdateSoap {
        
        public SelravelUpdateSoapClient() {
        }
        
        public SelravelUpdateSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SelravelUpdateSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SelravelUpdateSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SelravelUpdateSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        LMSOfficeWinService.JUpdates.GetFilesInformationResponse LMSOfficeWinService.JUpdates.SelravelUpdateSoap.GetFilesInformation(LMSOfficeWinService.JUpdates.GetFilesInformationRequest request) {
            return base.Channel.GetFilesInformation(request);
        }
        
        public WSExerciseFile[] GetFilesInformation(byte idLanguage, long idExam, string s) {
            LMSOfficeWinService.JUpdates.GetFilesInformationRequest inValue = new LMSOfficeWinService.JUpdates.GetFilesInformationRequest();
            inValue.Body = new LMSOfficeWinService.JUpdates.GetFilesInformationRequestBody();
            inValue.Body.idLanguage = idLanguage;
            inValue.Body.idExam = idExam;
            inValue.Body.s = s;
            LMSOfficeWinService.JUpdates.GetFilesInformationResponse retVal = ((LMSOfficeWinService.JUpdates.SelravelUpdateSoap)(this)).GetFilesInformation(inValue);
            return retVal.Body.GetFilesInformationResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LMSOfficeWinService.JUpdates.GetFilesInformationResponse> LMSOfficeWinService.JUpdates.SelravelUpdateSoap.GetFilesInformationAsync(LMSOfficeWinService.JUpdates.GetFilesInformationRequest request) {
            return base.Channel.GetFilesInformationAsync(request);
        }
        
        public System.Threading.Tasks.Task<LMSOfficeWinService.JUpdates.GetFilesInformationResponse> GetFilesInformationAsync(byte idLanguage, long idExam, string s) {
            LMSOfficeWinService.JUpdates.GetFilesInformationRequest inValue = new LMSOfficeWinService.JUpdates.GetFilesInformationRequest();
            inValue.Body = new LMSOfficeWinService.JUpdates.GetFilesInformationRequestBody();
            inValue.Body.idLanguage = idLanguage;
            inValue.Body.idExam = idExam;
            inValue.Body.s = s;
            return ((LMSOfficeWinService.JUpdates.SelravelUpdateSoap)(this)).GetFilesInformationAsync(inValue);
        }
    }
}
