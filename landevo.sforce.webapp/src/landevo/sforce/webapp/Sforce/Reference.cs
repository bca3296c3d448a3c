// The partner SOAP API client (urn:partner.soap.sforce.com) with the operations, headers and data
// types that the code calls, written as wsdl.exe writes a Web Reference.
namespace landevo.sforce.webapp.Sforce {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SoapBinding", Namespace="urn:partner.soap.sforce.com")]
    public partial class SforceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private SessionHeader sessionHeaderValueField;
        
        private CallOptions callOptionsValueField;
        
        private QueryOptions queryOptionsValueField;
        
        private MruHeader mruHeaderValueField;
        
        /// <remarks/>
        public SforceService() {
            this.Url = global::landevo.sforce.webapp.Properties.Settings.Default.landevo_sforce_webapp_Sforce_SforceService;
        }
        
        public SessionHeader SessionHeaderValue {
            get {
                return this.sessionHeaderValueField;
            }
            set {
                this.sessionHeaderValueField = value;
            }
        }
        
        public CallOptions CallOptionsValue {
            get {
                return this.callOptionsValueField;
            }
            set {
                this.callOptionsValueField = value;
            }
        }
        
        public QueryOptions QueryOptionsValue {
            get {
                return this.queryOptionsValueField;
            }
            set {
                this.queryOptionsValueField = value;
            }
        }
        
        public MruHeader MruHeaderValue {
            get {
                return this.mruHeaderValueField;
            }
            set {
                this.mruHeaderValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("CallOptionsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:partner.soap.sforce.com", ResponseNamespace="urn:partner.soap.sforce.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public LoginResult login(string username, string password) {
            object[] results = this.Invoke("login", new object[] {
                        username,
                        password});
            return ((LoginResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("CallOptionsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:partner.soap.sforce.com", ResponseNamespace="urn:partner.soap.sforce.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public GetUserInfoResult getUserInfo() {
            object[] results = this.Invoke("getUserInfo", new object[0]);
            return ((GetUserInfoResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("CallOptionsValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("QueryOptionsValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MruHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:partner.soap.sforce.com", ResponseNamespace="urn:partner.soap.sforce.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public QueryResult query(string queryString) {
            object[] results = this.Invoke("query", new object[] {
                        queryString});
            return ((QueryResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("CallOptionsValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("QueryOptionsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:partner.soap.sforce.com", ResponseNamespace="urn:partner.soap.sforce.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public QueryResult queryMore(string queryLocator) {
            object[] results = this.Invoke("queryMore", new object[] {
                        queryLocator});
            return ((QueryResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("CallOptionsValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MruHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:partner.soap.sforce.com", ResponseNamespace="urn:partner.soap.sforce.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public SaveResult[] create([System.Xml.Serialization.XmlElementAttribute("sObjects", IsNullable=true)] sObject[] sObjects) {
            object[] results = this.Invoke("create", new object[] {
                        sObjects});
            return ((SaveResult[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("CallOptionsValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MruHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:partner.soap.sforce.com", ResponseNamespace="urn:partner.soap.sforce.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public SaveResult[] update([System.Xml.Serialization.XmlElementAttribute("sObjects", IsNullable=true)] sObject[] sObjects) {
            object[] results = this.Invoke("update", new object[] {
                        sObjects});
            return ((SaveResult[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("CallOptionsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:partner.soap.sforce.com", ResponseNamespace="urn:partner.soap.sforce.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public DeleteResult[] delete([System.Xml.Serialization.XmlElementAttribute("ids", IsNullable=true)] string[] ids) {
            object[] results = this.Invoke("delete", new object[] {
                        ids});
            return ((DeleteResult[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("CallOptionsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:partner.soap.sforce.com", ResponseNamespace="urn:partner.soap.sforce.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public UndeleteResult[] undelete([System.Xml.Serialization.XmlElementAttribute("ids", IsNullable=true)] string[] ids) {
            object[] results = this.Invoke("undelete", new object[] {
                        ids});
            return ((UndeleteResult[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("CallOptionsValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("QueryOptionsValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MruHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:partner.soap.sforce.com", ResponseNamespace="urn:partner.soap.sforce.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public sObject[] retrieve(string fieldList, string sObjectType, [System.Xml.Serialization.XmlElementAttribute("ids", IsNullable=true)] string[] ids) {
            object[] results = this.Invoke("retrieve", new object[] {
                        fieldList,
                        sObjectType,
                        ids});
            return ((sObject[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("CallOptionsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:partner.soap.sforce.com", ResponseNamespace="urn:partner.soap.sforce.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public DescribeGlobalResult describeGlobal() {
            object[] results = this.Invoke("describeGlobal", new object[0]);
            return ((DescribeGlobalResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("CallOptionsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:partner.soap.sforce.com", ResponseNamespace="urn:partner.soap.sforce.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public DescribeSObjectResult describeSObject(string sObjectType) {
            object[] results = this.Invoke("describeSObject", new object[] {
                        sObjectType});
            return ((DescribeSObjectResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("CallOptionsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:partner.soap.sforce.com", ResponseNamespace="urn:partner.soap.sforce.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public DescribeSObjectResult[] describeSObjects([System.Xml.Serialization.XmlElementAttribute("sObjectType", IsNullable=true)] string[] sObjectType) {
            object[] results = this.Invoke("describeSObjects", new object[] {
                        sObjectType});
            return ((DescribeSObjectResult[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("CallOptionsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:partner.soap.sforce.com", ResponseNamespace="urn:partner.soap.sforce.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public DescribeLayoutResult describeLayout(string sObjectType, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string layoutName, [System.Xml.Serialization.XmlElementAttribute("recordTypeIds", IsNullable=true)] string[] recordTypeIds) {
            object[] results = this.Invoke("describeLayout", new object[] {
                        sObjectType,
                        layoutName,
                        recordTypeIds});
            return ((DescribeLayoutResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("CallOptionsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:partner.soap.sforce.com", ResponseNamespace="urn:partner.soap.sforce.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public SearchResult search(string searchString) {
            object[] results = this.Invoke("search", new object[] {
                        searchString});
            return ((SearchResult)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:partner.soap.sforce.com", IsNullable=false)]
    public partial class SessionHeader : System.Web.Services.Protocols.SoapHeader {
        
        private string sessionIdField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        
        /// <remarks/>
        public string sessionId {
            get {
                return this.sessionIdField;
            }
            set {
                this.sessionIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:partner.soap.sforce.com", IsNullable=false)]
    public partial class CallOptions : System.Web.Services.Protocols.SoapHeader {
        
        private string clientField;
        
        private string defaultNamespaceField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        
        /// <remarks/>
        public string client {
            get {
                return this.clientField;
            }
            set {
                this.clientField = value;
            }
        }
        
        /// <remarks/>
        public string defaultNamespace {
            get {
                return this.defaultNamespaceField;
            }
            set {
                this.defaultNamespaceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:partner.soap.sforce.com", IsNullable=false)]
    public partial class QueryOptions : System.Web.Services.Protocols.SoapHeader {
        
        private int batchSizeField;
        
        private bool batchSizeSpecifiedField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        
        /// <remarks/>
        public int batchSize {
            get {
                return this.batchSizeField;
            }
            set {
                this.batchSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool batchSizeSpecified {
            get {
                return this.batchSizeSpecifiedField;
            }
            set {
                this.batchSizeSpecifiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:partner.soap.sforce.com", IsNullable=false)]
    public partial class MruHeader : System.Web.Services.Protocols.SoapHeader {
        
        private bool updateMruField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        
        /// <remarks/>
        public bool updateMru {
            get {
                return this.updateMruField;
            }
            set {
                this.updateMruField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:sobject.partner.soap.sforce.com")]
    public partial class sObject {
        
        private string typeField;
        
        private string[] fieldsToNullField;
        
        private string idField;
        
        private System.Xml.XmlElement[] anyField;
        
        
        /// <remarks/>
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("fieldsToNull", IsNullable=true)]
        public string[] fieldsToNull {
            get {
                return this.fieldsToNullField;
            }
            set {
                this.fieldsToNullField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class QueryResult {
        
        private bool doneField;
        
        private string queryLocatorField;
        
        private sObject[] recordsField;
        
        private int sizeField;
        
        
        /// <remarks/>
        public bool done {
            get {
                return this.doneField;
            }
            set {
                this.doneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string queryLocator {
            get {
                return this.queryLocatorField;
            }
            set {
                this.queryLocatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("records")]
        public sObject[] records {
            get {
                return this.recordsField;
            }
            set {
                this.recordsField = value;
            }
        }
        
        /// <remarks/>
        public int size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class SearchResult {
        
        private string queryIdField;
        
        private SearchRecord[] searchRecordsField;
        
        
        /// <remarks/>
        public string queryId {
            get {
                return this.queryIdField;
            }
            set {
                this.queryIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchRecords")]
        public SearchRecord[] searchRecords {
            get {
                return this.searchRecordsField;
            }
            set {
                this.searchRecordsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class SearchRecord {
        
        private sObject recordField;
        
        
        /// <remarks/>
        public sObject record {
            get {
                return this.recordField;
            }
            set {
                this.recordField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class SaveResult {
        
        private Error[] errorsField;
        
        private string idField;
        
        private bool successField;
        
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("errors")]
        public Error[] errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class DeleteResult {
        
        private Error[] errorsField;
        
        private string idField;
        
        private bool successField;
        
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("errors")]
        public Error[] errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class UndeleteResult {
        
        private Error[] errorsField;
        
        private string idField;
        
        private bool successField;
        
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("errors")]
        public Error[] errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class Error {
        
        private string[] fieldsField;
        
        private string messageField;
        
        private StatusCode statusCodeField;
        
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("fields")]
        public string[] fields {
            get {
                return this.fieldsField;
            }
            set {
                this.fieldsField = value;
            }
        }
        
        /// <remarks/>
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        /// <remarks/>
        public StatusCode statusCode {
            get {
                return this.statusCodeField;
            }
            set {
                this.statusCodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class LoginResult {
        
        private string metadataServerUrlField;
        
        private bool passwordExpiredField;
        
        private bool sandboxField;
        
        private string serverUrlField;
        
        private string sessionIdField;
        
        private string userIdField;
        
        private GetUserInfoResult userInfoField;
        
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string metadataServerUrl {
            get {
                return this.metadataServerUrlField;
            }
            set {
                this.metadataServerUrlField = value;
            }
        }
        
        /// <remarks/>
        public bool passwordExpired {
            get {
                return this.passwordExpiredField;
            }
            set {
                this.passwordExpiredField = value;
            }
        }
        
        /// <remarks/>
        public bool sandbox {
            get {
                return this.sandboxField;
            }
            set {
                this.sandboxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string serverUrl {
            get {
                return this.serverUrlField;
            }
            set {
                this.serverUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sessionId {
            get {
                return this.sessionIdField;
            }
            set {
                this.sessionIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public GetUserInfoResult userInfo {
            get {
                return this.userInfoField;
            }
            set {
                this.userInfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class GetUserInfoResult {
        
        private bool accessibilityModeField;
        
        private string currencySymbolField;
        
        private int orgAttachmentFileSizeLimitField;
        
        private string orgDefaultCurrencyIsoCodeField;
        
        private bool orgDisallowHtmlAttachmentsField;
        
        private bool orgHasPersonAccountsField;
        
        private string organizationIdField;
        
        private bool organizationMultiCurrencyField;
        
        private string organizationNameField;
        
        private string profileIdField;
        
        private string roleIdField;
        
        private int sessionSecondsValidField;
        
        private string userDefaultCurrencyIsoCodeField;
        
        private string userEmailField;
        
        private string userFullNameField;
        
        private string userIdField;
        
        private string userLanguageField;
        
        private string userLocaleField;
        
        private string userNameField;
        
        private string userTimeZoneField;
        
        private string userTypeField;
        
        private string userUiSkinField;
        
        
        /// <remarks/>
        public bool accessibilityMode {
            get {
                return this.accessibilityModeField;
            }
            set {
                this.accessibilityModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string currencySymbol {
            get {
                return this.currencySymbolField;
            }
            set {
                this.currencySymbolField = value;
            }
        }
        
        /// <remarks/>
        public int orgAttachmentFileSizeLimit {
            get {
                return this.orgAttachmentFileSizeLimitField;
            }
            set {
                this.orgAttachmentFileSizeLimitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string orgDefaultCurrencyIsoCode {
            get {
                return this.orgDefaultCurrencyIsoCodeField;
            }
            set {
                this.orgDefaultCurrencyIsoCodeField = value;
            }
        }
        
        /// <remarks/>
        public bool orgDisallowHtmlAttachments {
            get {
                return this.orgDisallowHtmlAttachmentsField;
            }
            set {
                this.orgDisallowHtmlAttachmentsField = value;
            }
        }
        
        /// <remarks/>
        public bool orgHasPersonAccounts {
            get {
                return this.orgHasPersonAccountsField;
            }
            set {
                this.orgHasPersonAccountsField = value;
            }
        }
        
        /// <remarks/>
        public string organizationId {
            get {
                return this.organizationIdField;
            }
            set {
                this.organizationIdField = value;
            }
        }
        
        /// <remarks/>
        public bool organizationMultiCurrency {
            get {
                return this.organizationMultiCurrencyField;
            }
            set {
                this.organizationMultiCurrencyField = value;
            }
        }
        
        /// <remarks/>
        public string organizationName {
            get {
                return this.organizationNameField;
            }
            set {
                this.organizationNameField = value;
            }
        }
        
        /// <remarks/>
        public string profileId {
            get {
                return this.profileIdField;
            }
            set {
                this.profileIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string roleId {
            get {
                return this.roleIdField;
            }
            set {
                this.roleIdField = value;
            }
        }
        
        /// <remarks/>
        public int sessionSecondsValid {
            get {
                return this.sessionSecondsValidField;
            }
            set {
                this.sessionSecondsValidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string userDefaultCurrencyIsoCode {
            get {
                return this.userDefaultCurrencyIsoCodeField;
            }
            set {
                this.userDefaultCurrencyIsoCodeField = value;
            }
        }
        
        /// <remarks/>
        public string userEmail {
            get {
                return this.userEmailField;
            }
            set {
                this.userEmailField = value;
            }
        }
        
        /// <remarks/>
        public string userFullName {
            get {
                return this.userFullNameField;
            }
            set {
                this.userFullNameField = value;
            }
        }
        
        /// <remarks/>
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public string userLanguage {
            get {
                return this.userLanguageField;
            }
            set {
                this.userLanguageField = value;
            }
        }
        
        /// <remarks/>
        public string userLocale {
            get {
                return this.userLocaleField;
            }
            set {
                this.userLocaleField = value;
            }
        }
        
        /// <remarks/>
        public string userName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        public string userTimeZone {
            get {
                return this.userTimeZoneField;
            }
            set {
                this.userTimeZoneField = value;
            }
        }
        
        /// <remarks/>
        public string userType {
            get {
                return this.userTypeField;
            }
            set {
                this.userTypeField = value;
            }
        }
        
        /// <remarks/>
        public string userUiSkin {
            get {
                return this.userUiSkinField;
            }
            set {
                this.userUiSkinField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class DescribeGlobalResult {
        
        private string encodingField;
        
        private int maxBatchSizeField;
        
        private DescribeGlobalSObjectResult[] sobjectsField;
        
        private string[] typesField;
        
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string encoding {
            get {
                return this.encodingField;
            }
            set {
                this.encodingField = value;
            }
        }
        
        /// <remarks/>
        public int maxBatchSize {
            get {
                return this.maxBatchSizeField;
            }
            set {
                this.maxBatchSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sobjects")]
        public DescribeGlobalSObjectResult[] sobjects {
            get {
                return this.sobjectsField;
            }
            set {
                this.sobjectsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("types")]
        public string[] types {
            get {
                return this.typesField;
            }
            set {
                this.typesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class DescribeGlobalSObjectResult {
        
        private bool activateableField;
        
        private bool createableField;
        
        private bool customField;
        
        private bool customSettingField;
        
        private bool deletableField;
        
        private bool deprecatedAndHiddenField;
        
        private bool feedEnabledField;
        
        private string keyPrefixField;
        
        private string labelField;
        
        private string labelPluralField;
        
        private bool layoutableField;
        
        private bool mergeableField;
        
        private string nameField;
        
        private bool queryableField;
        
        private bool replicateableField;
        
        private bool retrieveableField;
        
        private bool searchableField;
        
        private bool triggerableField;
        
        private bool undeletableField;
        
        private bool updateableField;
        
        
        /// <remarks/>
        public bool activateable {
            get {
                return this.activateableField;
            }
            set {
                this.activateableField = value;
            }
        }
        
        /// <remarks/>
        public bool createable {
            get {
                return this.createableField;
            }
            set {
                this.createableField = value;
            }
        }
        
        /// <remarks/>
        public bool custom {
            get {
                return this.customField;
            }
            set {
                this.customField = value;
            }
        }
        
        /// <remarks/>
        public bool customSetting {
            get {
                return this.customSettingField;
            }
            set {
                this.customSettingField = value;
            }
        }
        
        /// <remarks/>
        public bool deletable {
            get {
                return this.deletableField;
            }
            set {
                this.deletableField = value;
            }
        }
        
        /// <remarks/>
        public bool deprecatedAndHidden {
            get {
                return this.deprecatedAndHiddenField;
            }
            set {
                this.deprecatedAndHiddenField = value;
            }
        }
        
        /// <remarks/>
        public bool feedEnabled {
            get {
                return this.feedEnabledField;
            }
            set {
                this.feedEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string keyPrefix {
            get {
                return this.keyPrefixField;
            }
            set {
                this.keyPrefixField = value;
            }
        }
        
        /// <remarks/>
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        /// <remarks/>
        public string labelPlural {
            get {
                return this.labelPluralField;
            }
            set {
                this.labelPluralField = value;
            }
        }
        
        /// <remarks/>
        public bool layoutable {
            get {
                return this.layoutableField;
            }
            set {
                this.layoutableField = value;
            }
        }
        
        /// <remarks/>
        public bool mergeable {
            get {
                return this.mergeableField;
            }
            set {
                this.mergeableField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public bool queryable {
            get {
                return this.queryableField;
            }
            set {
                this.queryableField = value;
            }
        }
        
        /// <remarks/>
        public bool replicateable {
            get {
                return this.replicateableField;
            }
            set {
                this.replicateableField = value;
            }
        }
        
        /// <remarks/>
        public bool retrieveable {
            get {
                return this.retrieveableField;
            }
            set {
                this.retrieveableField = value;
            }
        }
        
        /// <remarks/>
        public bool searchable {
            get {
                return this.searchableField;
            }
            set {
                this.searchableField = value;
            }
        }
        
        /// <remarks/>
        public bool triggerable {
            get {
                return this.triggerableField;
            }
            set {
                this.triggerableField = value;
            }
        }
        
        /// <remarks/>
        public bool undeletable {
            get {
                return this.undeletableField;
            }
            set {
                this.undeletableField = value;
            }
        }
        
        /// <remarks/>
        public bool updateable {
            get {
                return this.updateableField;
            }
            set {
                this.updateableField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class DescribeSObjectResult {
        
        private bool activateableField;
        
        private ChildRelationship[] childRelationshipsField;
        
        private bool createableField;
        
        private bool customField;
        
        private bool customSettingField;
        
        private bool deletableField;
        
        private bool deprecatedAndHiddenField;
        
        private bool feedEnabledField;
        
        private Field[] fieldsField;
        
        private string keyPrefixField;
        
        private string labelField;
        
        private string labelPluralField;
        
        private bool layoutableField;
        
        private bool mergeableField;
        
        private string nameField;
        
        private bool queryableField;
        
        private RecordTypeInfo[] recordTypeInfosField;
        
        private bool replicateableField;
        
        private bool retrieveableField;
        
        private bool searchableField;
        
        private bool triggerableField;
        
        private bool undeletableField;
        
        private bool updateableField;
        
        
        /// <remarks/>
        public bool activateable {
            get {
                return this.activateableField;
            }
            set {
                this.activateableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("childRelationships")]
        public ChildRelationship[] childRelationships {
            get {
                return this.childRelationshipsField;
            }
            set {
                this.childRelationshipsField = value;
            }
        }
        
        /// <remarks/>
        public bool createable {
            get {
                return this.createableField;
            }
            set {
                this.createableField = value;
            }
        }
        
        /// <remarks/>
        public bool custom {
            get {
                return this.customField;
            }
            set {
                this.customField = value;
            }
        }
        
        /// <remarks/>
        public bool customSetting {
            get {
                return this.customSettingField;
            }
            set {
                this.customSettingField = value;
            }
        }
        
        /// <remarks/>
        public bool deletable {
            get {
                return this.deletableField;
            }
            set {
                this.deletableField = value;
            }
        }
        
        /// <remarks/>
        public bool deprecatedAndHidden {
            get {
                return this.deprecatedAndHiddenField;
            }
            set {
                this.deprecatedAndHiddenField = value;
            }
        }
        
        /// <remarks/>
        public bool feedEnabled {
            get {
                return this.feedEnabledField;
            }
            set {
                this.feedEnabledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("fields")]
        public Field[] fields {
            get {
                return this.fieldsField;
            }
            set {
                this.fieldsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string keyPrefix {
            get {
                return this.keyPrefixField;
            }
            set {
                this.keyPrefixField = value;
            }
        }
        
        /// <remarks/>
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        /// <remarks/>
        public string labelPlural {
            get {
                return this.labelPluralField;
            }
            set {
                this.labelPluralField = value;
            }
        }
        
        /// <remarks/>
        public bool layoutable {
            get {
                return this.layoutableField;
            }
            set {
                this.layoutableField = value;
            }
        }
        
        /// <remarks/>
        public bool mergeable {
            get {
                return this.mergeableField;
            }
            set {
                this.mergeableField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public bool queryable {
            get {
                return this.queryableField;
            }
            set {
                this.queryableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("recordTypeInfos")]
        public RecordTypeInfo[] recordTypeInfos {
            get {
                return this.recordTypeInfosField;
            }
            set {
                this.recordTypeInfosField = value;
            }
        }
        
        /// <remarks/>
        public bool replicateable {
            get {
                return this.replicateableField;
            }
            set {
                this.replicateableField = value;
            }
        }
        
        /// <remarks/>
        public bool retrieveable {
            get {
                return this.retrieveableField;
            }
            set {
                this.retrieveableField = value;
            }
        }
        
        /// <remarks/>
        public bool searchable {
            get {
                return this.searchableField;
            }
            set {
                this.searchableField = value;
            }
        }
        
        /// <remarks/>
        public bool triggerable {
            get {
                return this.triggerableField;
            }
            set {
                this.triggerableField = value;
            }
        }
        
        /// <remarks/>
        public bool undeletable {
            get {
                return this.undeletableField;
            }
            set {
                this.undeletableField = value;
            }
        }
        
        /// <remarks/>
        public bool updateable {
            get {
                return this.updateableField;
            }
            set {
                this.updateableField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class ChildRelationship {
        
        private bool cascadeDeleteField;
        
        private string childSObjectField;
        
        private string fieldField;
        
        private string relationshipNameField;
        
        
        /// <remarks/>
        public bool cascadeDelete {
            get {
                return this.cascadeDeleteField;
            }
            set {
                this.cascadeDeleteField = value;
            }
        }
        
        /// <remarks/>
        public string childSObject {
            get {
                return this.childSObjectField;
            }
            set {
                this.childSObjectField = value;
            }
        }
        
        /// <remarks/>
        public string field {
            get {
                return this.fieldField;
            }
            set {
                this.fieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string relationshipName {
            get {
                return this.relationshipNameField;
            }
            set {
                this.relationshipNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class RecordTypeInfo {
        
        private bool availableField;
        
        private bool defaultRecordTypeMappingField;
        
        private string nameField;
        
        private string recordTypeIdField;
        
        
        /// <remarks/>
        public bool available {
            get {
                return this.availableField;
            }
            set {
                this.availableField = value;
            }
        }
        
        /// <remarks/>
        public bool defaultRecordTypeMapping {
            get {
                return this.defaultRecordTypeMappingField;
            }
            set {
                this.defaultRecordTypeMappingField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string recordTypeId {
            get {
                return this.recordTypeIdField;
            }
            set {
                this.recordTypeIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class Field {
        
        private bool autoNumberField;
        
        private int byteLengthField;
        
        private bool calculatedField;
        
        private bool caseSensitiveField;
        
        private bool createableField;
        
        private bool customField;
        
        private bool defaultedOnCreateField;
        
        private bool externalIdField;
        
        private bool filterableField;
        
        private bool htmlFormattedField;
        
        private bool idLookupField;
        
        private string labelField;
        
        private int lengthField;
        
        private string nameField1;
        
        private bool nameFieldField;
        
        private bool nillableField;
        
        private PicklistEntry[] picklistValuesField;
        
        private int precisionField;
        
        private string[] referenceToField;
        
        private string relationshipNameField;
        
        private int scaleField;
        
        private soapType soapTypeField;
        
        private bool sortableField;
        
        private fieldType typeField;
        
        private bool uniqueField;
        
        private bool updateableField;
        
        
        /// <remarks/>
        public bool autoNumber {
            get {
                return this.autoNumberField;
            }
            set {
                this.autoNumberField = value;
            }
        }
        
        /// <remarks/>
        public int byteLength {
            get {
                return this.byteLengthField;
            }
            set {
                this.byteLengthField = value;
            }
        }
        
        /// <remarks/>
        public bool calculated {
            get {
                return this.calculatedField;
            }
            set {
                this.calculatedField = value;
            }
        }
        
        /// <remarks/>
        public bool caseSensitive {
            get {
                return this.caseSensitiveField;
            }
            set {
                this.caseSensitiveField = value;
            }
        }
        
        /// <remarks/>
        public bool createable {
            get {
                return this.createableField;
            }
            set {
                this.createableField = value;
            }
        }
        
        /// <remarks/>
        public bool custom {
            get {
                return this.customField;
            }
            set {
                this.customField = value;
            }
        }
        
        /// <remarks/>
        public bool defaultedOnCreate {
            get {
                return this.defaultedOnCreateField;
            }
            set {
                this.defaultedOnCreateField = value;
            }
        }
        
        /// <remarks/>
        public bool externalId {
            get {
                return this.externalIdField;
            }
            set {
                this.externalIdField = value;
            }
        }
        
        /// <remarks/>
        public bool filterable {
            get {
                return this.filterableField;
            }
            set {
                this.filterableField = value;
            }
        }
        
        /// <remarks/>
        public bool htmlFormatted {
            get {
                return this.htmlFormattedField;
            }
            set {
                this.htmlFormattedField = value;
            }
        }
        
        /// <remarks/>
        public bool idLookup {
            get {
                return this.idLookupField;
            }
            set {
                this.idLookupField = value;
            }
        }
        
        /// <remarks/>
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        /// <remarks/>
        public int length {
            get {
                return this.lengthField;
            }
            set {
                this.lengthField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField1;
            }
            set {
                this.nameField1 = value;
            }
        }
        
        /// <remarks/>
        public bool nameField {
            get {
                return this.nameFieldField;
            }
            set {
                this.nameFieldField = value;
            }
        }
        
        /// <remarks/>
        public bool nillable {
            get {
                return this.nillableField;
            }
            set {
                this.nillableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("picklistValues")]
        public PicklistEntry[] picklistValues {
            get {
                return this.picklistValuesField;
            }
            set {
                this.picklistValuesField = value;
            }
        }
        
        /// <remarks/>
        public int precision {
            get {
                return this.precisionField;
            }
            set {
                this.precisionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("referenceTo", IsNullable=true)]
        public string[] referenceTo {
            get {
                return this.referenceToField;
            }
            set {
                this.referenceToField = value;
            }
        }
        
        /// <remarks/>
        public string relationshipName {
            get {
                return this.relationshipNameField;
            }
            set {
                this.relationshipNameField = value;
            }
        }
        
        /// <remarks/>
        public int scale {
            get {
                return this.scaleField;
            }
            set {
                this.scaleField = value;
            }
        }
        
        /// <remarks/>
        public soapType soapType {
            get {
                return this.soapTypeField;
            }
            set {
                this.soapTypeField = value;
            }
        }
        
        /// <remarks/>
        public bool sortable {
            get {
                return this.sortableField;
            }
            set {
                this.sortableField = value;
            }
        }
        
        /// <remarks/>
        public fieldType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public bool unique {
            get {
                return this.uniqueField;
            }
            set {
                this.uniqueField = value;
            }
        }
        
        /// <remarks/>
        public bool updateable {
            get {
                return this.updateableField;
            }
            set {
                this.updateableField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class PicklistEntry {
        
        private bool activeField;
        
        private bool defaultValueField;
        
        private string labelField;
        
        private string valueField;
        
        
        /// <remarks/>
        public bool active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        /// <remarks/>
        public bool defaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        /// <remarks/>
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class DescribeLayoutResult {
        
        private DescribeLayout[] layoutsField;
        
        private RecordTypeMapping[] recordTypeMappingsField;
        
        private bool recordTypeSelectorRequiredField;
        
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("layouts")]
        public DescribeLayout[] layouts {
            get {
                return this.layoutsField;
            }
            set {
                this.layoutsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("recordTypeMappings")]
        public RecordTypeMapping[] recordTypeMappings {
            get {
                return this.recordTypeMappingsField;
            }
            set {
                this.recordTypeMappingsField = value;
            }
        }
        
        /// <remarks/>
        public bool recordTypeSelectorRequired {
            get {
                return this.recordTypeSelectorRequiredField;
            }
            set {
                this.recordTypeSelectorRequiredField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class RecordTypeMapping {
        
        private bool availableField;
        
        private bool defaultRecordTypeMappingField;
        
        private string layoutIdField;
        
        private string nameField;
        
        private string recordTypeIdField;
        
        
        /// <remarks/>
        public bool available {
            get {
                return this.availableField;
            }
            set {
                this.availableField = value;
            }
        }
        
        /// <remarks/>
        public bool defaultRecordTypeMapping {
            get {
                return this.defaultRecordTypeMappingField;
            }
            set {
                this.defaultRecordTypeMappingField = value;
            }
        }
        
        /// <remarks/>
        public string layoutId {
            get {
                return this.layoutIdField;
            }
            set {
                this.layoutIdField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string recordTypeId {
            get {
                return this.recordTypeIdField;
            }
            set {
                this.recordTypeIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class DescribeLayout {
        
        private string idField;
        
        private RelatedList[] relatedListsField;
        
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("relatedLists")]
        public RelatedList[] relatedLists {
            get {
                return this.relatedListsField;
            }
            set {
                this.relatedListsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class RelatedList {
        
        private RelatedListColumn[] columnsField;
        
        private bool customField;
        
        private string fieldField;
        
        private string labelField;
        
        private int limitRowsField;
        
        private string nameField;
        
        private string sobjectField;
        
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("columns")]
        public RelatedListColumn[] columns {
            get {
                return this.columnsField;
            }
            set {
                this.columnsField = value;
            }
        }
        
        /// <remarks/>
        public bool custom {
            get {
                return this.customField;
            }
            set {
                this.customField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string field {
            get {
                return this.fieldField;
            }
            set {
                this.fieldField = value;
            }
        }
        
        /// <remarks/>
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        /// <remarks/>
        public int limitRows {
            get {
                return this.limitRowsField;
            }
            set {
                this.limitRowsField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string sobject {
            get {
                return this.sobjectField;
            }
            set {
                this.sobjectField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class RelatedListColumn {
        
        private string fieldField;
        
        private string formatField;
        
        private string labelField;
        
        private string nameField;
        
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string field {
            get {
                return this.fieldField;
            }
            set {
                this.fieldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string format {
            get {
                return this.formatField;
            }
            set {
                this.formatField = value;
            }
        }
        
        /// <remarks/>
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class ChangeOwnPasswordResult {
        
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class DeleteByExampleResult {
        
        private sObject entityField;
        
        private Error[] errorsField;
        
        private long rowCountField;
        
        private bool successField;
        
        
        /// <remarks/>
        public sObject entity {
            get {
                return this.entityField;
            }
            set {
                this.entityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("errors")]
        public Error[] errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
        
        /// <remarks/>
        public long rowCount {
            get {
                return this.rowCountField;
            }
            set {
                this.rowCountField = value;
            }
        }
        
        /// <remarks/>
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class SendEmailResult {
        
        private Error[] errorsField;
        
        private bool successField;
        
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("errors")]
        public Error[] errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
        
        /// <remarks/>
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class RenderEmailTemplateResult {
        
        private Error[] errorsField;
        
        private bool successField;
        
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("errors")]
        public Error[] errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
        
        /// <remarks/>
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class RenderStoredEmailTemplateResult {
        
        private Error[] errorsField;
        
        private bool successField;
        
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("errors")]
        public Error[] errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
        
        /// <remarks/>
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class PerformQuickActionResult {
        
        private Error[] errorsField;
        
        private string[] idsField;
        
        private bool successField;
        
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("errors")]
        public Error[] errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ids", IsNullable=true)]
        public string[] ids {
            get {
                return this.idsField;
            }
            set {
                this.idsField = value;
            }
        }
        
        /// <remarks/>
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class DescribeQuickActionResult {
        
        private string labelField;
        
        private string nameField;
        
        private string typeField;
        
        
        /// <remarks/>
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class DescribeAvailableQuickActionResult {
        
        private string labelField;
        
        private string nameField;
        
        private string typeField;
        
        
        /// <remarks/>
        public string label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class QuickActionTemplateResult {
        
        private Error[] errorsField;
        
        private sObject sObjectField;
        
        private bool successField;
        
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("errors")]
        public Error[] errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
        
        /// <remarks/>
        public sObject sObject {
            get {
                return this.sObjectField;
            }
            set {
                this.sObjectField = value;
            }
        }
        
        /// <remarks/>
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class DescribeVisualForceResult {
        
        private string domainField;
        
        
        /// <remarks/>
        public string domain {
            get {
                return this.domainField;
            }
            set {
                this.domainField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class FindDuplicatesResult {
        
        private Error[] errorsField;
        
        private bool successField;
        
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("errors")]
        public Error[] errors {
            get {
                return this.errorsField;
            }
            set {
                this.errorsField = value;
            }
        }
        
        /// <remarks/>
        public bool success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public partial class DescribeNounResult {
        
        private string fullNameField;
        
        
        /// <remarks/>
        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public enum fieldType {
        
        /// <remarks/>
        @string,
        
        /// <remarks/>
        picklist,
        
        /// <remarks/>
        multipicklist,
        
        /// <remarks/>
        combobox,
        
        /// <remarks/>
        reference,
        
        /// <remarks/>
        base64,
        
        /// <remarks/>
        @boolean,
        
        /// <remarks/>
        currency,
        
        /// <remarks/>
        textarea,
        
        /// <remarks/>
        @int,
        
        /// <remarks/>
        @double,
        
        /// <remarks/>
        percent,
        
        /// <remarks/>
        phone,
        
        /// <remarks/>
        id,
        
        /// <remarks/>
        date,
        
        /// <remarks/>
        datetime,
        
        /// <remarks/>
        time,
        
        /// <remarks/>
        url,
        
        /// <remarks/>
        email,
        
        /// <remarks/>
        encryptedstring,
        
        /// <remarks/>
        datacategorygroupreference,
        
        /// <remarks/>
        location,
        
        /// <remarks/>
        address,
        
        /// <remarks/>
        anyType,
        
        /// <remarks/>
        complexvalue,
        
        /// <remarks/>
        @long,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:partner.soap.sforce.com")]
    public enum soapType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("tns:ID")]
        tnsID,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("xsd:base64Binary")]
        xsdbase64Binary,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("xsd:boolean")]
        xsdboolean,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("xsd:double")]
        xsddouble,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("xsd:int")]
        xsdint,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("xsd:string")]
        xsdstring,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("xsd:date")]
        xsddate,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("xsd:dateTime")]
        xsddateTime,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("xsd:time")]
        xsdtime,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("xsd:anyType")]
        xsdanyType,
    }
}
