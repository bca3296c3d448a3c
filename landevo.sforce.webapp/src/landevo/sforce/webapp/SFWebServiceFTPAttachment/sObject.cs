// Types of the package's Apex SOAP class that the generated pieces beside this file refer to: the sObject base
// (with the include list of every sObject type here), QueryResult, Error, SessionHeader, the log enums and the
// standard objects that the other pieces name, written as the generator writes them.
namespace landevo.sforce.webapp.SFWebServiceFTPAttachment {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ATT_EXP__Attachment_Version__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ATT_EXP__Attachment__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ATT_EXP__Folder__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Account))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountPartner))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AccountShare))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ActivityHistory))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ApexTrigger))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AppMenuItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Asset))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BankAccount__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessHours))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CHANNEL_ORDERS__Customer__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CHANNEL_ORDERS__Partner_Contract_Terms__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CHANNEL_ORDERS__Partner_Product_Catalog__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CHANNEL_ORDERS__Service_Order_Detail__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CHANNEL_ORDERS__Service_Order_Log__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CHANNEL_ORDERS__Service_Order__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Campaign))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Candidate__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Case))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Contact))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Contract))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomBrand))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CustomBrandAsset))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Dashboard))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DashboardComponent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DashboardComponentFeed))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EPSAFE__Collection__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EPSAFE__Credential__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EPSAFE__External_User__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EPSAFE__Recently_Accessed_Records__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EPSAFE__Sharing_Notification__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EmailTemplate))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Employee__History))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Employee__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Event))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExternalSocialAccount))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FiscalYearSettings))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Folder))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IXROVIK_ASSETMGMT__Asset_Prefix__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IXROVIK_ASSETMGMT__Assets__History))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IXROVIK_ASSETMGMT__Assets__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IXROVIK_ASSETMGMT__AttachmentURL__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IXROVIK_ASSETMGMT__Invoice_Item__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IXROVIK_ASSETMGMT__Invoice__History))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IXROVIK_ASSETMGMT__Invoice__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IXROVIK_ASSETMGMT__OrganizationPrefix__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IXROVIK_ASSETMGMT__Payment__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IXROVIK_PMGMT__Member__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IXROVIK_PMGMT__Module__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IXROVIK_PMGMT__Project__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IXROVIK_PMGMT__Sprint__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IXROVIK_PMGMT__Task__History))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IXROVIK_PMGMT__Task__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IXROVIK_PMGMT__TimeSheetHour__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Lead))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Name))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NoteAndAttachment))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NotesHelper__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OAuth_Setings__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObjectPermissions))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OpenActivity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Opportunity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Orders__Share))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Orders__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PartnerRole))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Payments__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PerformanceRatings_Settings__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Performance_Rating__Share))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Performance_Rating__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Period))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PermissionSet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PermissionSetAssignment))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PermissionSetLicense))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Player__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Pricebook2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Pricebook2History))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProcessInstance))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProcessInstanceHistory))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProcessInstanceStep))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Product2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Profile))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProjectTask__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Projects__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Quote))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecordType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecordTypeLocalization))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Recruitment__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Salesforce_Instance__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SocialPersona))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SocialPost))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SocialPostHistory))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StreamingChannel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StreamingChannelShare))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubscriptionRequest__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Subscription__History))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Subscription__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Task))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TimeSheetHour__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TimeSheet__Share))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TimeSheet__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Topic))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TopicLocalization))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Transaction__Share))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Transaction__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Triggers__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(User))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserLicense))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UserRole))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(quotesync__QuoteSyncField__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(sfLma__License__History))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(sfLma__License__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(sfLma__Package_Version__c))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(sfLma__Package__c))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public partial class sObject : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string[] fieldsToNullField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("fieldsToNull", IsNullable=true, Order=0)]
        public string[] fieldsToNull {
            get {
                return this.fieldsToNullField;
            }
            set {
                this.fieldsToNullField = value;
                this.RaisePropertyChanged("fieldsToNull");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public partial class QueryResult : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool doneField;

        private string queryLocatorField;

        private sObject[] recordsField;

        private int sizeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool done {
            get {
                return this.doneField;
            }
            set {
                this.doneField = value;
                this.RaisePropertyChanged("done");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string queryLocator {
            get {
                return this.queryLocatorField;
            }
            set {
                this.queryLocatorField = value;
                this.RaisePropertyChanged("queryLocator");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public sObject[] records {
            get {
                return this.recordsField;
            }
            set {
                this.recordsField = value;
                this.RaisePropertyChanged("records");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
                this.RaisePropertyChanged("size");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public partial class Error : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string[] fieldsField;

        private string messageField;

        private string statusCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string[] fields {
            get {
                return this.fieldsField;
            }
            set {
                this.fieldsField = value;
                this.RaisePropertyChanged("fields");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
                this.RaisePropertyChanged("message");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string statusCode {
            get {
                return this.statusCodeField;
            }
            set {
                this.statusCodeField = value;
                this.RaisePropertyChanged("statusCode");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public partial class SessionHeader : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string sessionIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string sessionId {
            get {
                return this.sessionIdField;
            }
            set {
                this.sessionIdField = value;
                this.RaisePropertyChanged("sessionId");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public partial class BusinessHours : sObject {
        
        private System.Nullable<bool> isActiveField;
        
        private bool isActiveFieldSpecified;

        private System.Nullable<bool> isDefaultField;
        
        private bool isDefaultFieldSpecified;

        private string nameField;

        private string timeZoneSidKeyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<bool> IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
                this.RaisePropertyChanged("IsActive");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
                this.RaisePropertyChanged("IsActiveSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<bool> IsDefault {
            get {
                return this.isDefaultField;
            }
            set {
                this.isDefaultField = value;
                this.RaisePropertyChanged("IsDefault");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsDefaultSpecified {
            get {
                return this.isDefaultFieldSpecified;
            }
            set {
                this.isDefaultFieldSpecified = value;
                this.RaisePropertyChanged("IsDefaultSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string TimeZoneSidKey {
            get {
                return this.timeZoneSidKeyField;
            }
            set {
                this.timeZoneSidKeyField = value;
                this.RaisePropertyChanged("TimeZoneSidKey");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public partial class Contact : sObject {
        
        private string accountIdField;

        private string emailField;

        private string faxField;

        private string firstNameField;

        private string lastNameField;

        private string mailingCityField;

        private string mailingCountryField;

        private string mailingPostalCodeField;

        private string mailingStateField;

        private string mailingStreetField;

        private string nameField;

        private string otherPhoneField;

        private string phoneField;

        private string portal_Id__cField;

        private string titleField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string AccountId {
            get {
                return this.accountIdField;
            }
            set {
                this.accountIdField = value;
                this.RaisePropertyChanged("AccountId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
                this.RaisePropertyChanged("Email");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string Fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
                this.RaisePropertyChanged("Fax");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
                this.RaisePropertyChanged("FirstName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
                this.RaisePropertyChanged("LastName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string MailingCity {
            get {
                return this.mailingCityField;
            }
            set {
                this.mailingCityField = value;
                this.RaisePropertyChanged("MailingCity");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string MailingCountry {
            get {
                return this.mailingCountryField;
            }
            set {
                this.mailingCountryField = value;
                this.RaisePropertyChanged("MailingCountry");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string MailingPostalCode {
            get {
                return this.mailingPostalCodeField;
            }
            set {
                this.mailingPostalCodeField = value;
                this.RaisePropertyChanged("MailingPostalCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string MailingState {
            get {
                return this.mailingStateField;
            }
            set {
                this.mailingStateField = value;
                this.RaisePropertyChanged("MailingState");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string MailingStreet {
            get {
                return this.mailingStreetField;
            }
            set {
                this.mailingStreetField = value;
                this.RaisePropertyChanged("MailingStreet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string OtherPhone {
            get {
                return this.otherPhoneField;
            }
            set {
                this.otherPhoneField = value;
                this.RaisePropertyChanged("OtherPhone");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
                this.RaisePropertyChanged("Phone");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string Portal_Id__c {
            get {
                return this.portal_Id__cField;
            }
            set {
                this.portal_Id__cField = value;
                this.RaisePropertyChanged("Portal_Id__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
                this.RaisePropertyChanged("Title");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public partial class CustomBrand : sObject {
        
        private string parentIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string ParentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
                this.RaisePropertyChanged("ParentId");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public partial class Folder : sObject {
        
        private string accessTypeField;

        private string developerNameField;

        private string nameField;

        private string typeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string AccessType {
            get {
                return this.accessTypeField;
            }
            set {
                this.accessTypeField = value;
                this.RaisePropertyChanged("AccessType");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string DeveloperName {
            get {
                return this.developerNameField;
            }
            set {
                this.developerNameField = value;
                this.RaisePropertyChanged("DeveloperName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("Type");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public partial class IXROVIK_ASSETMGMT__Asset_Prefix__c : sObject {
        
        private string nameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public partial class Lead : sObject {
        
        private string companyField;

        private string emailField;

        private string firstNameField;

        private string lastNameField;

        private string nameField;

        private string statusField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
                this.RaisePropertyChanged("Company");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
                this.RaisePropertyChanged("Email");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
                this.RaisePropertyChanged("FirstName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
                this.RaisePropertyChanged("LastName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public partial class Name : sObject {
        
        private string aliasField;

        private string emailField;

        private string firstNameField;

        private System.Nullable<bool> isActiveField;
        
        private bool isActiveFieldSpecified;

        private string lastNameField;

        private string name1Field;

        private string phoneField;

        private string titleField;

        private string typeField;

        private string usernameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string Alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
                this.RaisePropertyChanged("Alias");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
                this.RaisePropertyChanged("Email");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
                this.RaisePropertyChanged("FirstName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<bool> IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
                this.RaisePropertyChanged("IsActive");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
                this.RaisePropertyChanged("IsActiveSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
                this.RaisePropertyChanged("LastName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Name", IsNullable=true, Order=5)]
        public string Name1 {
            get {
                return this.name1Field;
            }
            set {
                this.name1Field = value;
                this.RaisePropertyChanged("Name1");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
                this.RaisePropertyChanged("Phone");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
                this.RaisePropertyChanged("Title");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("Type");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
                this.RaisePropertyChanged("Username");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public partial class Opportunity : sObject {
        
        private string accountIdField;

        private System.Nullable<double> amountField;

        
        private bool amountFieldSpecified;

        private System.Nullable<double> appCode__cField;

        
        private bool appCode__cFieldSpecified;

        private System.Nullable<bool> approved__cField;

        
        private bool approved__cFieldSpecified;

        private System.Nullable<System.DateTime> closeDateField;

        
        private bool closeDateFieldSpecified;

        private string currencyIsoCodeField;

        private string descriptionField;

        private System.Nullable<System.DateTime> expiresOn__cField;

        
        private bool expiresOn__cFieldSpecified;

        private System.Nullable<System.DateTime> hostingExpiresOn__cField;

        
        private bool hostingExpiresOn__cFieldSpecified;

        private string invoice__cField;

        private System.Nullable<System.DateTime> invoiceDate__cField;

        
        private bool invoiceDate__cFieldSpecified;

        private System.Nullable<bool> isStandalone__cField;

        
        private bool isStandalone__cFieldSpecified;

        private System.Nullable<double> licensedUsers__cField;

        
        private bool licensedUsers__cFieldSpecified;

        private System.Nullable<double> maxBandwidth__cField;

        
        private bool maxBandwidth__cFieldSpecified;

        private System.Nullable<double> maxRecords__cField;

        
        private bool maxRecords__cFieldSpecified;

        private System.Nullable<double> maxServers__cField;

        
        private bool maxServers__cFieldSpecified;

        private string nameField;

        private string orderId__cField;

        private string orderType__cField;

        private string orgID__cField;

        private string paymentReference__cField;

        private System.Nullable<System.DateTime> prevExpiresOn__cField;

        
        private bool prevExpiresOn__cFieldSpecified;

        private System.Nullable<System.DateTime> prevHostingExpiresOn__cField;

        
        private bool prevHostingExpiresOn__cFieldSpecified;

        private System.Nullable<double> prevLicensedUsers__cField;

        
        private bool prevLicensedUsers__cFieldSpecified;

        private System.Nullable<double> price__cField;

        
        private bool price__cFieldSpecified;

        private string proposal_Type__cField;

        private string sales_Support_Comment__cField;

        private string stageNameField;

        private System.Nullable<double> subscriptionMonths__cField;

        
        private bool subscriptionMonths__cFieldSpecified;

        private string subscriptionUnit__cField;

        private string typeField;

        private System.Nullable<double> upgradePrice__cField;

        
        private bool upgradePrice__cFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string AccountId {
            get {
                return this.accountIdField;
            }
            set {
                this.accountIdField = value;
                this.RaisePropertyChanged("AccountId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<double> Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
                this.RaisePropertyChanged("Amount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AmountSpecified {
            get {
                return this.amountFieldSpecified;
            }
            set {
                this.amountFieldSpecified = value;
                this.RaisePropertyChanged("AmountSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<double> AppCode__c {
            get {
                return this.appCode__cField;
            }
            set {
                this.appCode__cField = value;
                this.RaisePropertyChanged("AppCode__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AppCode__cSpecified {
            get {
                return this.appCode__cFieldSpecified;
            }
            set {
                this.appCode__cFieldSpecified = value;
                this.RaisePropertyChanged("AppCode__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<bool> Approved__c {
            get {
                return this.approved__cField;
            }
            set {
                this.approved__cField = value;
                this.RaisePropertyChanged("Approved__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Approved__cSpecified {
            get {
                return this.approved__cFieldSpecified;
            }
            set {
                this.approved__cFieldSpecified = value;
                this.RaisePropertyChanged("Approved__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<System.DateTime> CloseDate {
            get {
                return this.closeDateField;
            }
            set {
                this.closeDateField = value;
                this.RaisePropertyChanged("CloseDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CloseDateSpecified {
            get {
                return this.closeDateFieldSpecified;
            }
            set {
                this.closeDateFieldSpecified = value;
                this.RaisePropertyChanged("CloseDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string CurrencyIsoCode {
            get {
                return this.currencyIsoCodeField;
            }
            set {
                this.currencyIsoCodeField = value;
                this.RaisePropertyChanged("CurrencyIsoCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<System.DateTime> ExpiresOn__c {
            get {
                return this.expiresOn__cField;
            }
            set {
                this.expiresOn__cField = value;
                this.RaisePropertyChanged("ExpiresOn__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpiresOn__cSpecified {
            get {
                return this.expiresOn__cFieldSpecified;
            }
            set {
                this.expiresOn__cFieldSpecified = value;
                this.RaisePropertyChanged("ExpiresOn__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<System.DateTime> HostingExpiresOn__c {
            get {
                return this.hostingExpiresOn__cField;
            }
            set {
                this.hostingExpiresOn__cField = value;
                this.RaisePropertyChanged("HostingExpiresOn__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HostingExpiresOn__cSpecified {
            get {
                return this.hostingExpiresOn__cFieldSpecified;
            }
            set {
                this.hostingExpiresOn__cFieldSpecified = value;
                this.RaisePropertyChanged("HostingExpiresOn__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string Invoice__c {
            get {
                return this.invoice__cField;
            }
            set {
                this.invoice__cField = value;
                this.RaisePropertyChanged("Invoice__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<System.DateTime> InvoiceDate__c {
            get {
                return this.invoiceDate__cField;
            }
            set {
                this.invoiceDate__cField = value;
                this.RaisePropertyChanged("InvoiceDate__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InvoiceDate__cSpecified {
            get {
                return this.invoiceDate__cFieldSpecified;
            }
            set {
                this.invoiceDate__cFieldSpecified = value;
                this.RaisePropertyChanged("InvoiceDate__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<bool> IsStandalone__c {
            get {
                return this.isStandalone__cField;
            }
            set {
                this.isStandalone__cField = value;
                this.RaisePropertyChanged("IsStandalone__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsStandalone__cSpecified {
            get {
                return this.isStandalone__cFieldSpecified;
            }
            set {
                this.isStandalone__cFieldSpecified = value;
                this.RaisePropertyChanged("IsStandalone__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<double> LicensedUsers__c {
            get {
                return this.licensedUsers__cField;
            }
            set {
                this.licensedUsers__cField = value;
                this.RaisePropertyChanged("LicensedUsers__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LicensedUsers__cSpecified {
            get {
                return this.licensedUsers__cFieldSpecified;
            }
            set {
                this.licensedUsers__cFieldSpecified = value;
                this.RaisePropertyChanged("LicensedUsers__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public System.Nullable<double> MaxBandwidth__c {
            get {
                return this.maxBandwidth__cField;
            }
            set {
                this.maxBandwidth__cField = value;
                this.RaisePropertyChanged("MaxBandwidth__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxBandwidth__cSpecified {
            get {
                return this.maxBandwidth__cFieldSpecified;
            }
            set {
                this.maxBandwidth__cFieldSpecified = value;
                this.RaisePropertyChanged("MaxBandwidth__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<double> MaxRecords__c {
            get {
                return this.maxRecords__cField;
            }
            set {
                this.maxRecords__cField = value;
                this.RaisePropertyChanged("MaxRecords__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxRecords__cSpecified {
            get {
                return this.maxRecords__cFieldSpecified;
            }
            set {
                this.maxRecords__cFieldSpecified = value;
                this.RaisePropertyChanged("MaxRecords__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public System.Nullable<double> MaxServers__c {
            get {
                return this.maxServers__cField;
            }
            set {
                this.maxServers__cField = value;
                this.RaisePropertyChanged("MaxServers__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxServers__cSpecified {
            get {
                return this.maxServers__cFieldSpecified;
            }
            set {
                this.maxServers__cFieldSpecified = value;
                this.RaisePropertyChanged("MaxServers__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public string OrderId__c {
            get {
                return this.orderId__cField;
            }
            set {
                this.orderId__cField = value;
                this.RaisePropertyChanged("OrderId__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public string OrderType__c {
            get {
                return this.orderType__cField;
            }
            set {
                this.orderType__cField = value;
                this.RaisePropertyChanged("OrderType__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public string OrgID__c {
            get {
                return this.orgID__cField;
            }
            set {
                this.orgID__cField = value;
                this.RaisePropertyChanged("OrgID__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public string PaymentReference__c {
            get {
                return this.paymentReference__cField;
            }
            set {
                this.paymentReference__cField = value;
                this.RaisePropertyChanged("PaymentReference__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public System.Nullable<System.DateTime> PrevExpiresOn__c {
            get {
                return this.prevExpiresOn__cField;
            }
            set {
                this.prevExpiresOn__cField = value;
                this.RaisePropertyChanged("PrevExpiresOn__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrevExpiresOn__cSpecified {
            get {
                return this.prevExpiresOn__cFieldSpecified;
            }
            set {
                this.prevExpiresOn__cFieldSpecified = value;
                this.RaisePropertyChanged("PrevExpiresOn__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public System.Nullable<System.DateTime> PrevHostingExpiresOn__c {
            get {
                return this.prevHostingExpiresOn__cField;
            }
            set {
                this.prevHostingExpiresOn__cField = value;
                this.RaisePropertyChanged("PrevHostingExpiresOn__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrevHostingExpiresOn__cSpecified {
            get {
                return this.prevHostingExpiresOn__cFieldSpecified;
            }
            set {
                this.prevHostingExpiresOn__cFieldSpecified = value;
                this.RaisePropertyChanged("PrevHostingExpiresOn__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public System.Nullable<double> PrevLicensedUsers__c {
            get {
                return this.prevLicensedUsers__cField;
            }
            set {
                this.prevLicensedUsers__cField = value;
                this.RaisePropertyChanged("PrevLicensedUsers__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrevLicensedUsers__cSpecified {
            get {
                return this.prevLicensedUsers__cFieldSpecified;
            }
            set {
                this.prevLicensedUsers__cFieldSpecified = value;
                this.RaisePropertyChanged("PrevLicensedUsers__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public System.Nullable<double> Price__c {
            get {
                return this.price__cField;
            }
            set {
                this.price__cField = value;
                this.RaisePropertyChanged("Price__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Price__cSpecified {
            get {
                return this.price__cFieldSpecified;
            }
            set {
                this.price__cFieldSpecified = value;
                this.RaisePropertyChanged("Price__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public string Proposal_Type__c {
            get {
                return this.proposal_Type__cField;
            }
            set {
                this.proposal_Type__cField = value;
                this.RaisePropertyChanged("Proposal_Type__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public string Sales_Support_Comment__c {
            get {
                return this.sales_Support_Comment__cField;
            }
            set {
                this.sales_Support_Comment__cField = value;
                this.RaisePropertyChanged("Sales_Support_Comment__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public string StageName {
            get {
                return this.stageNameField;
            }
            set {
                this.stageNameField = value;
                this.RaisePropertyChanged("StageName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<double> SubscriptionMonths__c {
            get {
                return this.subscriptionMonths__cField;
            }
            set {
                this.subscriptionMonths__cField = value;
                this.RaisePropertyChanged("SubscriptionMonths__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubscriptionMonths__cSpecified {
            get {
                return this.subscriptionMonths__cFieldSpecified;
            }
            set {
                this.subscriptionMonths__cFieldSpecified = value;
                this.RaisePropertyChanged("SubscriptionMonths__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public string SubscriptionUnit__c {
            get {
                return this.subscriptionUnit__cField;
            }
            set {
                this.subscriptionUnit__cField = value;
                this.RaisePropertyChanged("SubscriptionUnit__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("Type");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public System.Nullable<double> UpgradePrice__c {
            get {
                return this.upgradePrice__cField;
            }
            set {
                this.upgradePrice__cField = value;
                this.RaisePropertyChanged("UpgradePrice__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpgradePrice__cSpecified {
            get {
                return this.upgradePrice__cFieldSpecified;
            }
            set {
                this.upgradePrice__cFieldSpecified = value;
                this.RaisePropertyChanged("UpgradePrice__cSpecified");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public partial class ProcessInstance : sObject {
        
        private string statusField;

        private string targetObjectIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string TargetObjectId {
            get {
                return this.targetObjectIdField;
            }
            set {
                this.targetObjectIdField = value;
                this.RaisePropertyChanged("TargetObjectId");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public partial class Product2 : sObject {
        
        private string descriptionField;

        private System.Nullable<bool> isActiveField;
        
        private bool isActiveFieldSpecified;

        private string nameField;

        private string productCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<bool> IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
                this.RaisePropertyChanged("IsActive");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
                this.RaisePropertyChanged("IsActiveSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string ProductCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
                this.RaisePropertyChanged("ProductCode");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public partial class RecordType : sObject {
        
        private string descriptionField;

        private string developerNameField;

        private System.Nullable<bool> isActiveField;
        
        private bool isActiveFieldSpecified;

        private string nameField;

        private string sobjectTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string DeveloperName {
            get {
                return this.developerNameField;
            }
            set {
                this.developerNameField = value;
                this.RaisePropertyChanged("DeveloperName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<bool> IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
                this.RaisePropertyChanged("IsActive");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
                this.RaisePropertyChanged("IsActiveSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string SobjectType {
            get {
                return this.sobjectTypeField;
            }
            set {
                this.sobjectTypeField = value;
                this.RaisePropertyChanged("SobjectType");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public partial class StreamingChannel : sObject {
        
        private string descriptionField;

        private string nameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public partial class User : sObject {
        
        private string aliasField;

        private string emailField;

        private string firstNameField;

        private System.Nullable<bool> isActiveField;
        
        private bool isActiveFieldSpecified;

        private string lastNameField;

        private string nameField;

        private string profileIdField;

        private string userTypeField;

        private string usernameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string Alias {
            get {
                return this.aliasField;
            }
            set {
                this.aliasField = value;
                this.RaisePropertyChanged("Alias");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
                this.RaisePropertyChanged("Email");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
                this.RaisePropertyChanged("FirstName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<bool> IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
                this.RaisePropertyChanged("IsActive");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
                this.RaisePropertyChanged("IsActiveSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
                this.RaisePropertyChanged("LastName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string ProfileId {
            get {
                return this.profileIdField;
            }
            set {
                this.profileIdField = value;
                this.RaisePropertyChanged("ProfileId");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string UserType {
            get {
                return this.userTypeField;
            }
            set {
                this.userTypeField = value;
                this.RaisePropertyChanged("UserType");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
                this.RaisePropertyChanged("Username");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public enum LogCategory {
        
        /// <remarks/>
        Db,
        
        /// <remarks/>
        Workflow,
        
        /// <remarks/>
        Validation,
        
        /// <remarks/>
        Callout,
        
        /// <remarks/>
        Apex_code,
        
        /// <remarks/>
        Apex_profiling,
        
        /// <remarks/>
        Visualforce,
        
        /// <remarks/>
        System,
        
        /// <remarks/>
        All,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public enum LogCategoryLevel {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        Finest,
        
        /// <remarks/>
        Finer,
        
        /// <remarks/>
        Fine,
        
        /// <remarks/>
        Debug,
        
        /// <remarks/>
        Info,
        
        /// <remarks/>
        Warn,
        
        /// <remarks/>
        Error,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public enum LogType {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        Debugonly,
        
        /// <remarks/>
        Db,
        
        /// <remarks/>
        Profiling,
        
        /// <remarks/>
        Callout,
        
        /// <remarks/>
        Detail,
    }
}
