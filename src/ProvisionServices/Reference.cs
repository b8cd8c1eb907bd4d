namespace PMHelpDesk.ProvisionServices {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ProvisionSvcSoap", Namespace="http://obrotro.com/Provision")]
    public partial class ProvisionSvc : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback AddRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback BatchRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback LookupApplicationsOperationCompleted;
        
        /// <remarks/>
        public ProvisionSvc() {
        }
        
        /// <remarks/>
        public event AddRequestCompletedEventHandler AddRequestCompleted;
        
        /// <remarks/>
        public event DeleteRequestCompletedEventHandler DeleteRequestCompleted;
        
        /// <remarks/>
        public event BatchRequestCompletedEventHandler BatchRequestCompleted;
        
        /// <remarks/>
        public event LookupApplicationsCompletedEventHandler LookupApplicationsCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://obrotro.com/Provision/AddRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("addResponse", Namespace="urn:oasis:names:tc:SPML:2:0")]
        public AddResponseType AddRequest([System.Xml.Serialization.XmlElementAttribute("addRequest", Namespace="urn:oasis:names:tc:SPML:2:0")] AddRequestType addRequest) {
            object[] results = this.Invoke("AddRequest", new object[] {
                        addRequest});
            return ((AddResponseType)(results[0]));
        }
        
        /// <remarks/>
        public void AddRequestAsync(AddRequestType addRequest) {
            this.AddRequestAsync(addRequest, null);
        }
        
        /// <remarks/>
        public void AddRequestAsync(AddRequestType addRequest, object userState) {
            if ((this.AddRequestOperationCompleted == null)) {
                this.AddRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddRequestOperationCompleted);
            }
            this.InvokeAsync("AddRequest", new object[] {
                        addRequest}, this.AddRequestOperationCompleted, userState);
        }
        
        private void OnAddRequestOperationCompleted(object arg) {
            if ((this.AddRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddRequestCompleted(this, new AddRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://obrotro.com/Provision/DeleteRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("deleteResponse", Namespace="urn:oasis:names:tc:SPML:2:0")]
        public ResponseType DeleteRequest([System.Xml.Serialization.XmlElementAttribute("deleteRequest", Namespace="urn:oasis:names:tc:SPML:2:0")] DeleteRequestType deleteRequest) {
            object[] results = this.Invoke("DeleteRequest", new object[] {
                        deleteRequest});
            return ((ResponseType)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteRequestAsync(DeleteRequestType deleteRequest) {
            this.DeleteRequestAsync(deleteRequest, null);
        }
        
        /// <remarks/>
        public void DeleteRequestAsync(DeleteRequestType deleteRequest, object userState) {
            if ((this.DeleteRequestOperationCompleted == null)) {
                this.DeleteRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteRequestOperationCompleted);
            }
            this.InvokeAsync("DeleteRequest", new object[] {
                        deleteRequest}, this.DeleteRequestOperationCompleted, userState);
        }
        
        private void OnDeleteRequestOperationCompleted(object arg) {
            if ((this.DeleteRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteRequestCompleted(this, new DeleteRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://obrotro.com/Provision/BatchRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("batchResponse", Namespace="urn:oasis:names:tc:SPML:2:0")]
        public BatchResponseType BatchRequest([System.Xml.Serialization.XmlElementAttribute("batchRequest", Namespace="urn:oasis:names:tc:SPML:2:0")] BatchRequestType batchRequest) {
            object[] results = this.Invoke("BatchRequest", new object[] {
                        batchRequest});
            return ((BatchResponseType)(results[0]));
        }
        
        /// <remarks/>
        public void BatchRequestAsync(BatchRequestType batchRequest) {
            this.BatchRequestAsync(batchRequest, null);
        }
        
        /// <remarks/>
        public void BatchRequestAsync(BatchRequestType batchRequest, object userState) {
            if ((this.BatchRequestOperationCompleted == null)) {
                this.BatchRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBatchRequestOperationCompleted);
            }
            this.InvokeAsync("BatchRequest", new object[] {
                        batchRequest}, this.BatchRequestOperationCompleted, userState);
        }
        
        private void OnBatchRequestOperationCompleted(object arg) {
            if ((this.BatchRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BatchRequestCompleted(this, new BatchRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://obrotro.com/Provision/ListTargetsRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("listTargetsResponse", Namespace="urn:oasis:names:tc:SPML:2:0")]
        public ListTargetsResponseType ListTargetsRequest([System.Xml.Serialization.XmlElementAttribute("listTargetsRequest", Namespace="urn:oasis:names:tc:SPML:2:0")] ListTargetsRequestType listTargetsRequest) {
            object[] results = this.Invoke("ListTargetsRequest", new object[] {
                        listTargetsRequest});
            return ((ListTargetsResponseType)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://obrotro.com/Provision/LookUpRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("lookupResponse", Namespace="urn:oasis:names:tc:SPML:2:0")]
        public LookupResponseType LookUpRequest([System.Xml.Serialization.XmlElementAttribute("lookupRequest", Namespace="urn:oasis:names:tc:SPML:2:0")] LookupRequestType lookupRequest) {
            object[] results = this.Invoke("LookUpRequest", new object[] {
                        lookupRequest});
            return ((LookupResponseType)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://obrotro.com/Provision/LookupApplications", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("lookupApplicationsResponse", Namespace="urn:oasis:names:tc:SPML:2:0")]
        public LookupApplicationsResponseType LookupApplications([System.Xml.Serialization.XmlElementAttribute("lookupApplicationsRequest", Namespace="urn:oasis:names:tc:SPML:2:0")] LookupApplicationsRequestType lookupApplicationsRequest) {
            object[] results = this.Invoke("LookupApplications", new object[] {
                        lookupApplicationsRequest});
            return ((LookupApplicationsResponseType)(results[0]));
        }
        
        /// <remarks/>
        public void LookupApplicationsAsync(LookupApplicationsRequestType lookupApplicationsRequest) {
            this.LookupApplicationsAsync(lookupApplicationsRequest, null);
        }
        
        /// <remarks/>
        public void LookupApplicationsAsync(LookupApplicationsRequestType lookupApplicationsRequest, object userState) {
            if ((this.LookupApplicationsOperationCompleted == null)) {
                this.LookupApplicationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupApplicationsOperationCompleted);
            }
            this.InvokeAsync("LookupApplications", new object[] {
                        lookupApplicationsRequest}, this.LookupApplicationsOperationCompleted, userState);
        }
        
        private void OnLookupApplicationsOperationCompleted(object arg) {
            if ((this.LookupApplicationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LookupApplicationsCompleted(this, new LookupApplicationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://obrotro.com/Provision/ModifyRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("modifyResponse", Namespace="urn:oasis:names:tc:SPML:2:0")]
        public ModifyResponseType ModifyRequest([System.Xml.Serialization.XmlElementAttribute("modifyRequest", Namespace="urn:oasis:names:tc:SPML:2:0")] ModifyRequestType modifyRequest) {
            object[] results = this.Invoke("ModifyRequest", new object[] {
                        modifyRequest});
            return ((ModifyResponseType)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://obrotro.com/Provision/ResetRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("resetResponse", Namespace="urn:oasis:names:tc:SPML:2:0")]
        public ResetResponseType ResetRequest([System.Xml.Serialization.XmlElementAttribute("resetRequest", Namespace="urn:oasis:names:tc:SPML:2:0")] ResetRequestType resetRequest) {
            object[] results = this.Invoke("ResetRequest", new object[] {
                        resetRequest});
            return ((ResetResponseType)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    public partial class ExtensibleType {
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    public partial class PSOIdentifierType : ExtensibleType {
        
        private PSOIdentifierType containerIDField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public PSOIdentifierType containerID {
            get {
                return this.containerIDField;
            }
            set {
                this.containerIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute("ID")]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    public partial class PSOType : ExtensibleType {
        
        private PSOIdentifierType psoIDField;
        
        private ExtensibleType dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public PSOIdentifierType psoID {
            get {
                return this.psoIDField;
            }
            set {
                this.psoIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public ExtensibleType data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    public partial class ModificationType : ExtensibleType {
        
        private ExtensibleType dataField;
        
        private ModificationModeType modificationModeField;
        
        private bool modificationModeSpecifiedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public ExtensibleType data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ModificationModeType modificationMode {
            get {
                return this.modificationModeField;
            }
            set {
                this.modificationModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool modificationModeSpecified {
            get {
                return this.modificationModeSpecifiedField;
            }
            set {
                this.modificationModeSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    public partial class TargetType : ExtensibleType {
        
        private string targetIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string targetID {
            get {
                return this.targetIDField;
            }
            set {
                this.targetIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    public partial class RequestType : ExtensibleType {
        
        private string requestIDField;
        
        private ExecutionModeType executionModeField;
        
        private bool executionModeSpecifiedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string requestID {
            get {
                return this.requestIDField;
            }
            set {
                this.requestIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ExecutionModeType executionMode {
            get {
                return this.executionModeField;
            }
            set {
                this.executionModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool executionModeSpecified {
            get {
                return this.executionModeSpecifiedField;
            }
            set {
                this.executionModeSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    public partial class ResponseType : ExtensibleType {
        
        private string[] errorMessageField;
        
        private ResultType statusField;
        
        private string requestIDField;
        
        private ErrorCode errorField;
        
        private bool errorSpecifiedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("errorMessage")]
        public string[] errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ResultType status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string requestID {
            get {
                return this.requestIDField;
            }
            set {
                this.requestIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ErrorCode error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool errorSpecified {
            get {
                return this.errorSpecifiedField;
            }
            set {
                this.errorSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    [System.Xml.Serialization.XmlRootAttribute("addRequest", Namespace="urn:oasis:names:tc:SPML:2:0", IsNullable=false)]
    public partial class AddRequestType : RequestType {
        
        private PSOIdentifierType containerIDField;
        
        private ExtensibleType dataField;
        
        private string targetIDField;
        
        private ReturnDataType returnDataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public PSOIdentifierType containerID {
            get {
                return this.containerIDField;
            }
            set {
                this.containerIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public ExtensibleType data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string targetID {
            get {
                return this.targetIDField;
            }
            set {
                this.targetIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ReturnDataType returnData {
            get {
                return this.returnDataField;
            }
            set {
                this.returnDataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    [System.Xml.Serialization.XmlRootAttribute("addResponse", Namespace="urn:oasis:names:tc:SPML:2:0", IsNullable=false)]
    public partial class AddResponseType : ResponseType {
        
        private PSOType psoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public PSOType pso {
            get {
                return this.psoField;
            }
            set {
                this.psoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    [System.Xml.Serialization.XmlRootAttribute("lookupRequest", Namespace="urn:oasis:names:tc:SPML:2:0", IsNullable=false)]
    public partial class LookupRequestType : RequestType {
        
        private PSOIdentifierType psoIDField;
        
        private ReturnDataType returnDataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public PSOIdentifierType psoID {
            get {
                return this.psoIDField;
            }
            set {
                this.psoIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ReturnDataType returnData {
            get {
                return this.returnDataField;
            }
            set {
                this.returnDataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    [System.Xml.Serialization.XmlRootAttribute("lookupResponse", Namespace="urn:oasis:names:tc:SPML:2:0", IsNullable=false)]
    public partial class LookupResponseType : ResponseType {
        
        private PSOType psoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public PSOType pso {
            get {
                return this.psoField;
            }
            set {
                this.psoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    [System.Xml.Serialization.XmlRootAttribute("lookupApplicationsRequest", Namespace="urn:oasis:names:tc:SPML:2:0", IsNullable=false)]
    public partial class LookupApplicationsRequestType : LookupRequestType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    [System.Xml.Serialization.XmlRootAttribute("lookupApplicationsResponse", Namespace="urn:oasis:names:tc:SPML:2:0", IsNullable=false)]
    public partial class LookupApplicationsResponseType : ResponseType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    [System.Xml.Serialization.XmlRootAttribute("modifyRequest", Namespace="urn:oasis:names:tc:SPML:2:0", IsNullable=false)]
    public partial class ModifyRequestType : RequestType {
        
        private PSOIdentifierType psoIDField;
        
        private ModificationType[] modificationField;
        
        private ReturnDataType returnDataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public PSOIdentifierType psoID {
            get {
                return this.psoIDField;
            }
            set {
                this.psoIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("modification")]
        public ModificationType[] modification {
            get {
                return this.modificationField;
            }
            set {
                this.modificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ReturnDataType returnData {
            get {
                return this.returnDataField;
            }
            set {
                this.returnDataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    [System.Xml.Serialization.XmlRootAttribute("modifyResponse", Namespace="urn:oasis:names:tc:SPML:2:0", IsNullable=false)]
    public partial class ModifyResponseType : ResponseType {
        
        private PSOType psoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public PSOType pso {
            get {
                return this.psoField;
            }
            set {
                this.psoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    [System.Xml.Serialization.XmlRootAttribute("deleteRequest", Namespace="urn:oasis:names:tc:SPML:2:0", IsNullable=false)]
    public partial class DeleteRequestType : RequestType {
        
        private PSOIdentifierType psoIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public PSOIdentifierType psoID {
            get {
                return this.psoIDField;
            }
            set {
                this.psoIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    [System.Xml.Serialization.XmlRootAttribute("resetRequest", Namespace="urn:oasis:names:tc:SPML:2:0", IsNullable=false)]
    public partial class ResetRequestType : RequestType {
        
        private PSOIdentifierType psoIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute()]
        public PSOIdentifierType psoID {
            get {
                return this.psoIDField;
            }
            set {
                this.psoIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    [System.Xml.Serialization.XmlRootAttribute("resetResponse", Namespace="urn:oasis:names:tc:SPML:2:0", IsNullable=false)]
    public partial class ResetResponseType : ResponseType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    [System.Xml.Serialization.XmlRootAttribute("listTargetsRequest", Namespace="urn:oasis:names:tc:SPML:2:0", IsNullable=false)]
    public partial class ListTargetsRequestType : RequestType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    [System.Xml.Serialization.XmlRootAttribute("listTargetsResponse", Namespace="urn:oasis:names:tc:SPML:2:0", IsNullable=false)]
    public partial class ListTargetsResponseType : ResponseType {
        
        private TargetType[] targetField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("target")]
        public TargetType[] target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    [System.Xml.Serialization.XmlRootAttribute("batchRequest", Namespace="urn:oasis:names:tc:SPML:2:0", IsNullable=false)]
    public partial class BatchRequestType : RequestType {
        
        private ProcessingType processingField;
        
        private OnErrorType onErrorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ProcessingType processing {
            get {
                return this.processingField;
            }
            set {
                this.processingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OnErrorType onError {
            get {
                return this.onErrorField;
            }
            set {
                this.onErrorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    [System.Xml.Serialization.XmlRootAttribute("batchResponse", Namespace="urn:oasis:names:tc:SPML:2:0", IsNullable=false)]
    public partial class BatchResponseType : ResponseType {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    public enum ExecutionModeType {
        
        /// <remarks/>
        synchronous,
        
        /// <remarks/>
        asynchronous,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    public enum ReturnDataType {
        
        /// <remarks/>
        identifier,
        
        /// <remarks/>
        data,
        
        /// <remarks/>
        everything,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    public enum ModificationModeType {
        
        /// <remarks/>
        add,
        
        /// <remarks/>
        replace,
        
        /// <remarks/>
        delete,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    public enum ResultType {
        
        /// <remarks/>
        success,
        
        /// <remarks/>
        failure,
        
        /// <remarks/>
        pending,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    public enum ErrorCode {
        
        /// <remarks/>
        malformedRequest,
        
        /// <remarks/>
        unsupportedOperation,
        
        /// <remarks/>
        noSuchIdentifier,
        
        /// <remarks/>
        customError,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    public enum ProcessingType {
        
        /// <remarks/>
        sequential,
        
        /// <remarks/>
        parallel,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:SPML:2:0")]
    public enum OnErrorType {
        
        /// <remarks/>
        resume,
        
        /// <remarks/>
        exit,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AddRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AddRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public AddResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AddResponseType)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DeleteRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DeleteRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ResponseType)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BatchRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal BatchRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public BatchResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((BatchResponseType)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    public delegate void LookupApplicationsCompletedEventHandler(object sender, LookupApplicationsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LookupApplicationsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal LookupApplicationsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public LookupApplicationsResponseType Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((LookupApplicationsResponseType)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
	public delegate void DeleteRequestCompletedEventHandler(object sender, DeleteRequestCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
	public delegate void BatchRequestCompletedEventHandler(object sender, BatchRequestCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4016")]
	public delegate void AddRequestCompletedEventHandler(object sender, AddRequestCompletedEventArgs e);
}
