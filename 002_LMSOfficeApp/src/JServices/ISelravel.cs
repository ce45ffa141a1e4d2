namespace LMSOfficeApp.JServices {
    using System.Runtime.Serialization;
    using System;

    /// <summary>
    /// Represents the exam information entity.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSExamData", Namespace="http://schemas.datacontract.org/2004/07/LMSOfficeWS")]
    public class WSExamData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WSExam ExamField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WSExamAddInfo AddInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WSNewSoftVersion NewFilesVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WSNewSoftVersion NewSoftVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime UTCCurrentDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sCurrentFilesInstallerPathField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WSExam Exam {
            get {
                return this.ExamField;
            }
            set {
                if ((object.ReferenceEquals(this.ExamField, value) != true)) {
                    this.ExamField = value;
                    this.RaisePropertyChanged("Exam");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WSExamAddInfo AddInfo {
            get {
                return this.AddInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.AddInfoField, value) != true)) {
                    this.AddInfoField = value;
                    this.RaisePropertyChanged("AddInfo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WSNewSoftVersion NewFilesVersion {
            get {
                return this.NewFilesVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.NewFilesVersionField, value) != true)) {
                    this.NewFilesVersionField = value;
                    this.RaisePropertyChanged("NewFilesVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WSNewSoftVersion NewSoftVersion {
            get {
                return this.NewSoftVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.NewSoftVersionField, value) != true)) {
                    this.NewSoftVersionField = value;
                    this.RaisePropertyChanged("NewSoftVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime UTCCurrentDate {
            get {
                return this.UTCCurrentDateField;
            }
            set {
                if ((this.UTCCurrentDateField.Equals(value) != true)) {
                    this.UTCCurrentDateField = value;
                    this.RaisePropertyChanged("UTCCurrentDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sCurrentFilesInstallerPath {
            get {
                return this.sCurrentFilesInstallerPathField;
            }
            set {
                if ((object.ReferenceEquals(this.sCurrentFilesInstallerPathField, value) != true)) {
                    this.sCurrentFilesInstallerPathField = value;
                    this.RaisePropertyChanged("sCurrentFilesInstallerPath");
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
    
    /// <summary>
    /// Represents an exam entity.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSExam", Namespace="http://schemas.datacontract.org/2004/07/LMSOfficeWS")]
    public class WSExam : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool bCanDebugField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool bDefaultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> bApplyAsyncConf1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> bApplyAsyncConf2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> dUTCFinishDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> dUTCStartDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte idApplicationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte idLanguageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private short idVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sExamField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sInstructionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sStudentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> tLimitTimeField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool bCanDebug {
            get {
                return this.bCanDebugField;
            }
            set {
                if ((this.bCanDebugField.Equals(value) != true)) {
                    this.bCanDebugField = value;
                    this.RaisePropertyChanged("bCanDebug");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool bDefault {
            get {
                return this.bDefaultField;
            }
            set {
                if ((this.bDefaultField.Equals(value) != true)) {
                    this.bDefaultField = value;
                    this.RaisePropertyChanged("bDefault");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> bApplyAsyncConf1 {
            get {
                return this.bApplyAsyncConf1Field;
            }
            set {
                if ((this.bApplyAsyncConf1Field.Equals(value) != true)) {
                    this.bApplyAsyncConf1Field = value;
                    this.RaisePropertyChanged("bApplyAsyncConf1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> bApplyAsyncConf2 {
            get {
                return this.bApplyAsyncConf2Field;
            }
            set {
                if ((this.bApplyAsyncConf2Field.Equals(value) != true)) {
                    this.bApplyAsyncConf2Field = value;
                    this.RaisePropertyChanged("bApplyAsyncConf2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> dUTCFinishDate {
            get {
                return this.dUTCFinishDateField;
            }
            set {
                if ((this.dUTCFinishDateField.Equals(value) != true)) {
                    this.dUTCFinishDateField = value;
                    this.RaisePropertyChanged("dUTCFinishDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> dUTCStartDate {
            get {
                return this.dUTCStartDateField;
            }
            set {
                if ((this.dUTCStartDateField.Equals(value) != true)) {
                    this.dUTCStartDateField = value;
                    this.RaisePropertyChanged("dUTCStartDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte idApplication {
            get {
                return this.idApplicationField;
            }
            set {
                if ((this.idApplicationField.Equals(value) != true)) {
                    this.idApplicationField = value;
                    this.RaisePropertyChanged("idApplication");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte idLanguage {
            get {
                return this.idLanguageField;
            }
            set {
                if ((this.idLanguageField.Equals(value) != true)) {
                    this.idLanguageField = value;
                    this.RaisePropertyChanged("idLanguage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short idVersion {
            get {
                return this.idVersionField;
            }
            set {
                if ((this.idVersionField.Equals(value) != true)) {
                    this.idVersionField = value;
                    this.RaisePropertyChanged("idVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sExam {
            get {
                return this.sExamField;
            }
            set {
                if ((object.ReferenceEquals(this.sExamField, value) != true)) {
                    this.sExamField = value;
                    this.RaisePropertyChanged("sExam");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sInstructions {
            get {
                return this.sInstructionsField;
            }
            set {
                if ((object.ReferenceEquals(this.sInstructionsField, value) != true)) {
                    this.sInstructionsField = value;
                    this.RaisePropertyChanged("sInstructions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sStudent {
            get {
                return this.sStudentField;
            }
            set {
                if ((object.ReferenceEquals(this.sStudentField, value) != true)) {
                    this.sStudentField = value;
                    this.RaisePropertyChanged("sStudent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> tLimitTime {
            get {
                return this.tLimitTimeField;
            }
            set {
                if ((this.tLimitTimeField.Equals(value) != true)) {
                    this.tLimitTimeField = value;
                    this.RaisePropertyChanged("tLimitTime");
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
    
    /// <summary>
    /// Represents the additional exam information entity.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSExamAddInfo", Namespace="http://schemas.datacontract.org/2004/07/LMSOfficeWS")]
    public class WSExamAddInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool bHideResultsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool bMOSCompetitionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sPathToSaveProgressField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool bHideResults {
            get {
                return this.bHideResultsField;
            }
            set {
                if ((this.bHideResultsField.Equals(value) != true)) {
                    this.bHideResultsField = value;
                    this.RaisePropertyChanged("bHideResults");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool bMOSCompetition {
            get {
                return this.bMOSCompetitionField;
            }
            set {
                if ((this.bMOSCompetitionField.Equals(value) != true)) {
                    this.bMOSCompetitionField = value;
                    this.RaisePropertyChanged("bMOSCompetition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sPathToSaveProgress {
            get {
                return this.sPathToSaveProgressField;
            }
            set {
                if ((object.ReferenceEquals(this.sPathToSaveProgressField, value) != true)) {
                    this.sPathToSaveProgressField = value;
                    this.RaisePropertyChanged("sPathToSaveProgress");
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
    
    /// <summary>
    /// Represents a new software version entity.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSNewSoftVersion", Namespace="http://schemas.datacontract.org/2004/07/LMSOfficeWS")]
    public class WSNewSoftVersion : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool bMandatoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sFileField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool bMandatory {
            get {
                return this.bMandatoryField;
            }
            set {
                if ((this.bMandatoryField.Equals(value) != true)) {
                    this.bMandatoryField = value;
                    this.RaisePropertyChanged("bMandatory");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sFile {
            get {
                return this.sFileField;
            }
            set {
                if ((object.ReferenceEquals(this.sFileField, value) != true)) {
                    this.sFileField = value;
                    this.RaisePropertyChanged("sFile");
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
    
    /// <summary>
    /// Represents the questions information entity.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSQuestionsData", Namespace="http://schemas.datacontract.org/2004/07/LMSOfficeWS")]
    public class WSQuestionsData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WSExamResults[] ExamResultsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WSQuestion[] QuestionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WSRequiredQuestion[] RequiredQuestionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WSResource[] ResourcesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WSTemplate[] TemplatesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WSValidation[] ValidationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WSValidationParam[] ValidationsParamsField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WSExamResults[] ExamResults {
            get {
                return this.ExamResultsField;
            }
            set {
                if ((object.ReferenceEquals(this.ExamResultsField, value) != true)) {
                    this.ExamResultsField = value;
                    this.RaisePropertyChanged("ExamResults");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WSQuestion[] Questions {
            get {
                return this.QuestionsField;
            }
            set {
                if ((object.ReferenceEquals(this.QuestionsField, value) != true)) {
                    this.QuestionsField = value;
                    this.RaisePropertyChanged("Questions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WSRequiredQuestion[] RequiredQuestions {
            get {
                return this.RequiredQuestionsField;
            }
            set {
                if ((object.ReferenceEquals(this.RequiredQuestionsField, value) != true)) {
                    this.RequiredQuestionsField = value;
                    this.RaisePropertyChanged("RequiredQuestions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WSResource[] Resources {
            get {
                return this.ResourcesField;
            }
            set {
                if ((object.ReferenceEquals(this.ResourcesField, value) != true)) {
                    this.ResourcesField = value;
                    this.RaisePropertyChanged("Resources");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WSTemplate[] Templates {
            get {
                return this.TemplatesField;
            }
            set {
                if ((object.ReferenceEquals(this.TemplatesField, value) != true)) {
                    this.TemplatesField = value;
                    this.RaisePropertyChanged("Templates");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WSValidation[] Validations {
            get {
                return this.ValidationsField;
            }
            set {
                if ((object.ReferenceEquals(this.ValidationsField, value) != true)) {
                    this.ValidationsField = value;
                    this.RaisePropertyChanged("Validations");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WSValidationParam[] ValidationsParams {
            get {
                return this.ValidationsParamsField;
            }
            set {
                if ((object.ReferenceEquals(this.ValidationsParamsField, value) != true)) {
                    this.ValidationsParamsField = value;
                    this.RaisePropertyChanged("ValidationsParams");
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
    
    /// <summary>
    /// Represents a question entity.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSQuestion", Namespace="http://schemas.datacontract.org/2004/07/LMSOfficeWS")]
    public class WSQuestion : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool bCompletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool bInMaintenanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> iDocNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private short iOrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long idQuestionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sItemQuestionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sQuestionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sQuestionDetailField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool bCompleted {
            get {
                return this.bCompletedField;
            }
            set {
                if ((this.bCompletedField.Equals(value) != true)) {
                    this.bCompletedField = value;
                    this.RaisePropertyChanged("bCompleted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool bInMaintenance {
            get {
                return this.bInMaintenanceField;
            }
            set {
                if ((this.bInMaintenanceField.Equals(value) != true)) {
                    this.bInMaintenanceField = value;
                    this.RaisePropertyChanged("bInMaintenance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> iDocNum {
            get {
                return this.iDocNumField;
            }
            set {
                if ((this.iDocNumField.Equals(value) != true)) {
                    this.iDocNumField = value;
                    this.RaisePropertyChanged("iDocNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short iOrder {
            get {
                return this.iOrderField;
            }
            set {
                if ((this.iOrderField.Equals(value) != true)) {
                    this.iOrderField = value;
                    this.RaisePropertyChanged("iOrder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long idQuestion {
            get {
                return this.idQuestionField;
            }
            set {
                if ((this.idQuestionField.Equals(value) != true)) {
                    this.idQuestionField = value;
                    this.RaisePropertyChanged("idQuestion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sItemQuestion {
            get {
                return this.sItemQuestionField;
            }
            set {
                if ((object.ReferenceEquals(this.sItemQuestionField, value) != true)) {
                    this.sItemQuestionField = value;
                    this.RaisePropertyChanged("sItemQuestion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sQuestion {
            get {
                return this.sQuestionField;
            }
            set {
                if ((object.ReferenceEquals(this.sQuestionField, value) != true)) {
                    this.sQuestionField = value;
                    this.RaisePropertyChanged("sQuestion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sQuestionDetail {
            get {
                return this.sQuestionDetailField;
            }
            set {
                if ((object.ReferenceEquals(this.sQuestionDetailField, value) != true)) {
                    this.sQuestionDetailField = value;
                    this.RaisePropertyChanged("sQuestionDetail");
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
    
    /// <summary>
    /// Represents an exam result entity.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSExamResults", Namespace="http://schemas.datacontract.org/2004/07/LMSOfficeWS")]
    public class WSExamResults : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool bCorrectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private short iOrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long idQuestionField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool bCorrect {
            get {
                return this.bCorrectField;
            }
            set {
                if ((this.bCorrectField.Equals(value) != true)) {
                    this.bCorrectField = value;
                    this.RaisePropertyChanged("bCorrect");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short iOrder {
            get {
                return this.iOrderField;
            }
            set {
                if ((this.iOrderField.Equals(value) != true)) {
                    this.iOrderField = value;
                    this.RaisePropertyChanged("iOrder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long idQuestion {
            get {
                return this.idQuestionField;
            }
            set {
                if ((this.idQuestionField.Equals(value) != true)) {
                    this.idQuestionField = value;
                    this.RaisePropertyChanged("idQuestion");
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
    
    /// <summary>
    /// The exam web service (LMSOfficeWS) that SelravelClient calls.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="JServices.ISelravel")]
    public interface ISelravel {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelravel/GetExamInfo", ReplyAction="http://tempuri.org/ISelravel/GetExamInfoResponse")]
        WSExamData GetExamInfo(string s, long idExam, long idActivation, byte idLanguage, string sSoftVersion, string sFilesVersio, string sOfficeVersion, string sInstalledOfficeVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelravel/GetExamInfo", ReplyAction="http://tempuri.org/ISelravel/GetExamInfoResponse")]
        System.Threading.Tasks.Task<WSExamData> GetExamInfoAsync(string s, long idExam, long idActivation, byte idLanguage, string sSoftVersion, string sFilesVersio, string sOfficeVersion, string sInstalledOfficeVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelravel/GetQuestionsInfo", ReplyAction="http://tempuri.org/ISelravel/GetQuestionsInfoResponse")]
        WSQuestionsData GetQuestionsInfo(string s, long idExam, byte idQuizQuestionType, long idActivation, byte idLanguage, string sOfficeVersion, string sInstalledOfficeVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelravel/GetQuestionsInfo", ReplyAction="http://tempuri.org/ISelravel/GetQuestionsInfoResponse")]
        System.Threading.Tasks.Task<WSQuestionsData> GetQuestionsInfoAsync(string s, long idExam, byte idQuizQuestionType, long idActivation, byte idLanguage, string sOfficeVersion, string sInstalledOfficeVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelravel/SaveResults", ReplyAction="http://tempuri.org/ISelravel/SaveResultsResponse")]
        string SaveResults(string s, WSResults wsResults);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelravel/SaveResults", ReplyAction="http://tempuri.org/ISelravel/SaveResultsResponse")]
        System.Threading.Tasks.Task<string> SaveResultsAsync(string s, WSResults wsResults);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelravel/GetEbookInfo", ReplyAction="http://tempuri.org/ISelravel/GetEbookInfoResponse")]
        WSEbookDataV2 GetEbookInfo(string s, long idQuestion, byte idLanguage, long idActivation, string sOfficeVersion, string sInstalledOfficeVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelravel/GetEbookInfo", ReplyAction="http://tempuri.org/ISelravel/GetEbookInfoResponse")]
        System.Threading.Tasks.Task<WSEbookDataV2> GetEbookInfoAsync(string s, long idQuestion, byte idLanguage, long idActivation, string sOfficeVersion, string sInstalledOfficeVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelravel/AddAccess", ReplyAction="http://tempuri.org/ISelravel/AddAccessResponse")]
        string AddAccess(string s, long idActivation);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelravel/AddAccess", ReplyAction="http://tempuri.org/ISelravel/AddAccessResponse")]
        System.Threading.Tasks.Task<string> AddAccessAsync(string s, long idActivation);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelravel/SavePartialProgress", ReplyAction="http://tempuri.org/ISelravel/SavePartialProgressResponse")]
        string SavePartialProgress(string s, WSPartialProgress wsPartialProgress, bool createAccessCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelravel/SavePartialProgress", ReplyAction="http://tempuri.org/ISelravel/SavePartialProgressResponse")]
        System.Threading.Tasks.Task<string> SavePartialProgressAsync(string s, WSPartialProgress wsPartialProgress, bool createAccessCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelravel/GetParcialProgress", ReplyAction="http://tempuri.org/ISelravel/GetParcialProgressResponse")]
        WSPartialProgress GetParcialProgress(string s, WSPartialProgress wsPartialProgress);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISelravel/GetParcialProgress", ReplyAction="http://tempuri.org/ISelravel/GetParcialProgressResponse")]
        System.Threading.Tasks.Task<WSPartialProgress> GetParcialProgressAsync(string s, WSPartialProgress wsPartialProgress);

    }
}
