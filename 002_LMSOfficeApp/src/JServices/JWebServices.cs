namespace LMSOfficeApp.JServices {
    using System.Runtime.Serialization;
    using System;

    /// <summary>
    /// Represents a required question entity.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSRequiredQuestion", Namespace="http://schemas.datacontract.org/2004/07/LMSOfficeWS")]
    public class WSRequiredQuestion : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private short iOrderRequiredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long idExamField;
        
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
        public short iOrderRequired {
            get {
                return this.iOrderRequiredField;
            }
            set {
                if ((this.iOrderRequiredField.Equals(value) != true)) {
                    this.iOrderRequiredField = value;
                    this.RaisePropertyChanged("iOrderRequired");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long idExam {
            get {
                return this.idExamField;
            }
            set {
                if ((this.idExamField.Equals(value) != true)) {
                    this.idExamField = value;
                    this.RaisePropertyChanged("idExam");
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
    /// Represents a resource entity.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSResource", Namespace="http://schemas.datacontract.org/2004/07/LMSOfficeWS")]
    public class WSResource : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool bVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte idResourceTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sResourceField;
        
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
        public bool bVisible {
            get {
                return this.bVisibleField;
            }
            set {
                if ((this.bVisibleField.Equals(value) != true)) {
                    this.bVisibleField = value;
                    this.RaisePropertyChanged("bVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte idResourceType {
            get {
                return this.idResourceTypeField;
            }
            set {
                if ((this.idResourceTypeField.Equals(value) != true)) {
                    this.idResourceTypeField = value;
                    this.RaisePropertyChanged("idResourceType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sResource {
            get {
                return this.sResourceField;
            }
            set {
                if ((object.ReferenceEquals(this.sResourceField, value) != true)) {
                    this.sResourceField = value;
                    this.RaisePropertyChanged("sResource");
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
    /// Represents a template entity.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSTemplate", Namespace="http://schemas.datacontract.org/2004/07/LMSOfficeWS")]
    public class WSTemplate : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool bAutoOpenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sTemplateField;
        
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
        public bool bAutoOpen {
            get {
                return this.bAutoOpenField;
            }
            set {
                if ((this.bAutoOpenField.Equals(value) != true)) {
                    this.bAutoOpenField = value;
                    this.RaisePropertyChanged("bAutoOpen");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sTemplate {
            get {
                return this.sTemplateField;
            }
            set {
                if ((object.ReferenceEquals(this.sTemplateField, value) != true)) {
                    this.sTemplateField = value;
                    this.RaisePropertyChanged("sTemplate");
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
    /// Represents a validation entity.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSValidation", Namespace="http://schemas.datacontract.org/2004/07/LMSOfficeWS")]
    public class WSValidation : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool bActiveInitialStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool bAsynchronousValidationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long idQuestionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private short idValidationField;
        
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
        public bool bActiveInitialState {
            get {
                return this.bActiveInitialStateField;
            }
            set {
                if ((this.bActiveInitialStateField.Equals(value) != true)) {
                    this.bActiveInitialStateField = value;
                    this.RaisePropertyChanged("bActiveInitialState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool bAsynchronousValidation {
            get {
                return this.bAsynchronousValidationField;
            }
            set {
                if ((this.bAsynchronousValidationField.Equals(value) != true)) {
                    this.bAsynchronousValidationField = value;
                    this.RaisePropertyChanged("bAsynchronousValidation");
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
        public short idValidation {
            get {
                return this.idValidationField;
            }
            set {
                if ((this.idValidationField.Equals(value) != true)) {
                    this.idValidationField = value;
                    this.RaisePropertyChanged("idValidation");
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
    /// Represents a validation parameter.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSValidationParam", Namespace="http://schemas.datacontract.org/2004/07/LMSOfficeWS")]
    public class WSValidationParam : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool bRandomField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private short iOrderQuestionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte iOrderValidationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long idQuestionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private short idValidationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sParameterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sParameterExamField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sShowValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sValueField;
        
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
        public bool bRandom {
            get {
                return this.bRandomField;
            }
            set {
                if ((this.bRandomField.Equals(value) != true)) {
                    this.bRandomField = value;
                    this.RaisePropertyChanged("bRandom");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short iOrderQuestion {
            get {
                return this.iOrderQuestionField;
            }
            set {
                if ((this.iOrderQuestionField.Equals(value) != true)) {
                    this.iOrderQuestionField = value;
                    this.RaisePropertyChanged("iOrderQuestion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte iOrderValidation {
            get {
                return this.iOrderValidationField;
            }
            set {
                if ((this.iOrderValidationField.Equals(value) != true)) {
                    this.iOrderValidationField = value;
                    this.RaisePropertyChanged("iOrderValidation");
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
        public short idValidation {
            get {
                return this.idValidationField;
            }
            set {
                if ((this.idValidationField.Equals(value) != true)) {
                    this.idValidationField = value;
                    this.RaisePropertyChanged("idValidation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sOptions {
            get {
                return this.sOptionsField;
            }
            set {
                if ((object.ReferenceEquals(this.sOptionsField, value) != true)) {
                    this.sOptionsField = value;
                    this.RaisePropertyChanged("sOptions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sParameter {
            get {
                return this.sParameterField;
            }
            set {
                if ((object.ReferenceEquals(this.sParameterField, value) != true)) {
                    this.sParameterField = value;
                    this.RaisePropertyChanged("sParameter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sParameterExam {
            get {
                return this.sParameterExamField;
            }
            set {
                if ((object.ReferenceEquals(this.sParameterExamField, value) != true)) {
                    this.sParameterExamField = value;
                    this.RaisePropertyChanged("sParameterExam");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sShowValue {
            get {
                return this.sShowValueField;
            }
            set {
                if ((object.ReferenceEquals(this.sShowValueField, value) != true)) {
                    this.sShowValueField = value;
                    this.RaisePropertyChanged("sShowValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sValue {
            get {
                return this.sValueField;
            }
            set {
                if ((object.ReferenceEquals(this.sValueField, value) != true)) {
                    this.sValueField = value;
                    this.RaisePropertyChanged("sValue");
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
    /// Represents a result entity.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSResults", Namespace="http://schemas.datacontract.org/2004/07/LMSOfficeWS")]
    public class WSResults : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WSResultDetail[] QuestionsResultsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal dCorrectPercentageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private short iCorrectsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long idActivationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long idExamField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long idPersonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long idQuestionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private short idVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan tTimeField;
        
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
        public WSResultDetail[] QuestionsResults {
            get {
                return this.QuestionsResultsField;
            }
            set {
                if ((object.ReferenceEquals(this.QuestionsResultsField, value) != true)) {
                    this.QuestionsResultsField = value;
                    this.RaisePropertyChanged("QuestionsResults");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal dCorrectPercentage {
            get {
                return this.dCorrectPercentageField;
            }
            set {
                if ((this.dCorrectPercentageField.Equals(value) != true)) {
                    this.dCorrectPercentageField = value;
                    this.RaisePropertyChanged("dCorrectPercentage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short iCorrects {
            get {
                return this.iCorrectsField;
            }
            set {
                if ((this.iCorrectsField.Equals(value) != true)) {
                    this.iCorrectsField = value;
                    this.RaisePropertyChanged("iCorrects");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long idActivation {
            get {
                return this.idActivationField;
            }
            set {
                if ((this.idActivationField.Equals(value) != true)) {
                    this.idActivationField = value;
                    this.RaisePropertyChanged("idActivation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long idExam {
            get {
                return this.idExamField;
            }
            set {
                if ((this.idExamField.Equals(value) != true)) {
                    this.idExamField = value;
                    this.RaisePropertyChanged("idExam");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long idPerson {
            get {
                return this.idPersonField;
            }
            set {
                if ((this.idPersonField.Equals(value) != true)) {
                    this.idPersonField = value;
                    this.RaisePropertyChanged("idPerson");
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
        public System.TimeSpan tTime {
            get {
                return this.tTimeField;
            }
            set {
                if ((this.tTimeField.Equals(value) != true)) {
                    this.tTimeField = value;
                    this.RaisePropertyChanged("tTime");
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
    /// Represents a result detail entity.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSResultDetail", Namespace="http://schemas.datacontract.org/2004/07/LMSOfficeWS")]
    public class WSResultDetail : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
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
    /// Represents an eBook data version 2 entity.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSEbookDataV2", Namespace="http://schemas.datacontract.org/2004/07/LMSOfficeWS")]
    public class WSEbookDataV2 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private short idSubjectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sQuestionSubjectField;
        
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
        public short idSubject {
            get {
                return this.idSubjectField;
            }
            set {
                if ((this.idSubjectField.Equals(value) != true)) {
                    this.idSubjectField = value;
                    this.RaisePropertyChanged("idSubject");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sQuestionSubject {
            get {
                return this.sQuestionSubjectField;
            }
            set {
                if ((object.ReferenceEquals(this.sQuestionSubjectField, value) != true)) {
                    this.sQuestionSubjectField = value;
                    this.RaisePropertyChanged("sQuestionSubject");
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
    /// Represents a partial progress entity.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSPartialProgress", Namespace="http://schemas.datacontract.org/2004/07/LMSOfficeWS")]
    public class WSPartialProgress : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime dUTCDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int iSecondsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long idActivationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long idExamField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte idLanguageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sLanguageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sSubjectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sURLFileField;
        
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
        public System.DateTime dUTCDate {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int iSeconds {
            get {
                return this.iSecondsField;
            }
            set {
                if ((this.iSecondsField.Equals(value) != true)) {
                    this.iSecondsField = value;
                    this.RaisePropertyChanged("iSeconds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long idActivation {
            get {
                return this.idActivationField;
            }
            set {
                if ((this.idActivationField.Equals(value) != true)) {
                    this.idActivationField = value;
                    this.RaisePropertyChanged("idActivation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long idExam {
            get {
                return this.idExamField;
            }
            set {
                if ((this.idExamField.Equals(value) != true)) {
                    this.idExamField = value;
                    this.RaisePropertyChanged("idExam");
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
        public string sLanguage {
            get {
                return this.sLanguageField;
            }
            set {
                if ((object.ReferenceEquals(this.sLanguageField, value) != true)) {
                    this.sLanguageField = value;
                    this.RaisePropertyChanged("sLanguage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sSubject {
            get {
                return this.sSubjectField;
            }
            set {
                if ((object.ReferenceEquals(this.sSubjectField, value) != true)) {
                    this.sSubjectField = value;
                    this.RaisePropertyChanged("sSubject");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sURLFile {
            get {
                return this.sURLFileField;
            }
            set {
                if ((object.ReferenceEquals(this.sURLFileField, value) != true)) {
                    this.sURLFileField = value;
                    this.RaisePropertyChanged("sURLFile");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SelravelClient : System.ServiceModel.ClientBase<ISelravel>, ISelravel {
        
        public SelravelClient() {
        }
        
        public SelravelClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SelravelClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SelravelClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SelravelClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public WSExamData GetExamInfo(string s, long idExam, long idActivation, byte idLanguage, string sSoftVersion, string sFilesVersio, string sOfficeVersion, string sInstalledOfficeVersion) {
            return base.Channel.GetExamInfo(s, idExam, idActivation, idLanguage, sSoftVersion, sFilesVersio, sOfficeVersion, sInstalledOfficeVersion);
        }
        
        public System.Threading.Tasks.Task<WSExamData> GetExamInfoAsync(string s, long idExam, long idActivation, byte idLanguage, string sSoftVersion, string sFilesVersio, string sOfficeVersion, string sInstalledOfficeVersion) {
            return base.Channel.GetExamInfoAsync(s, idExam, idActivation, idLanguage, sSoftVersion, sFilesVersio, sOfficeVersion, sInstalledOfficeVersion);
        }
        
        public WSQuestionsData GetQuestionsInfo(string s, long idExam, byte idQuizQuestionType, long idActivation, byte idLanguage, string sOfficeVersion, string sInstalledOfficeVersion) {
            return base.Channel.GetQuestionsInfo(s, idExam, idQuizQuestionType, idActivation, idLanguage, sOfficeVersion, sInstalledOfficeVersion);
        }
        
        public System.Threading.Tasks.Task<WSQuestionsData> GetQuestionsInfoAsync(string s, long idExam, byte idQuizQuestionType, long idActivation, byte idLanguage, string sOfficeVersion, string sInstalledOfficeVersion) {
            return base.Channel.GetQuestionsInfoAsync(s, idExam, idQuizQuestionType, idActivation, idLanguage, sOfficeVersion, sInstalledOfficeVersion);
        }
        
        public string SaveResults(string s, WSResults wsResults) {
            return base.Channel.SaveResults(s, wsResults);
        }
        
        public System.Threading.Tasks.Task<string> SaveResultsAsync(string s, WSResults wsResults) {
            return base.Channel.SaveResultsAsync(s, wsResults);
        }
        
        public WSEbookDataV2 GetEbookInfo(string s, long idQuestion, byte idLanguage, long idActivation, string sOfficeVersion, string sInstalledOfficeVersion) {
            return base.Channel.GetEbookInfo(s, idQuestion, idLanguage, idActivation, sOfficeVersion, sInstalledOfficeVersion);
        }
        
        public System.Threading.Tasks.Task<WSEbookDataV2> GetEbookInfoAsync(string s, long idQuestion, byte idLanguage, long idActivation, string sOfficeVersion, string sInstalledOfficeVersion) {
            return base.Channel.GetEbookInfoAsync(s, idQuestion, idLanguage, idActivation, sOfficeVersion, sInstalledOfficeVersion);
        }
        
        public string AddAccess(string s, long idActivation) {
            return base.Channel.AddAccess(s, idActivation);
        }
        
        public System.Threading.Tasks.Task<string> AddAccessAsync(string s, long idActivation) {
            return base.Channel.AddAccessAsync(s, idActivation);
        }
        
        public string SavePartialProgress(string s, WSPartialProgress wsPartialProgress, bool createAccessCode) {
            return base.Channel.SavePartialProgress(s, wsPartialProgress, createAccessCode);
        }
        
        public System.Threading.Tasks.Task<string> SavePartialProgressAsync(string s, WSPartialProgress wsPartialProgress, bool createAccessCode) {
            return base.Channel.SavePartialProgressAsync(s, wsPartialProgress, createAccessCode);
        }
        
        public WSPartialProgress GetParcialProgress(string s, WSPartialProgress wsPartialProgress) {
            return base.Channel.GetParcialProgress(s, wsPartialProgress);
        }
        
        public System.Threading.Tasks.Task<WSPartialProgress> GetParcialProgressAsync(string s, WSPartialProgress wsPartialProgress) {
            return base.Channel.GetParcialProgressAsync(s, wsPartialProgress);
        }
    }
}
