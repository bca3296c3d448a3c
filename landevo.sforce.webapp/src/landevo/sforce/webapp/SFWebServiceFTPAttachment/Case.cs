namespace landevo.sforce.webapp.SFWebServiceFTPAttachment {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public class Case : sObject {
        
        private string aPI_Name_1__cField;
        
        private Account accountField;
        
        private string accountIdField;
        
        private QueryResult activityHistoriesField;
        
        private Asset assetField;
        
        private string assetIdField;
        
        private QueryResult attachedContentDocumentsField;
        
        private QueryResult attachmentsField;
        
        private System.Nullable<System.DateTime> booking_Date__cField;
        
        private bool booking_Date__cFieldSpecified;
        
        private BusinessHours businessHoursField;
        
        private string businessHoursIdField;
        
        private QueryResult caseCommentsField;
        
        private QueryResult caseContactRolesField;
        
        private string caseNumberField;
        
        private QueryResult caseSolutionsField;
        
        private QueryResult casesField;
        
        private System.Nullable<System.DateTime> closedDateField;
        
        private bool closedDateFieldSpecified;
        
        private QueryResult combinedAttachmentsField;
        
        private Contact contactField;
        
        private string contactIdField;
        
        private QueryResult contentDocumentLinksField;
        
        private string coupan__cField;
        
        private User createdByField;
        
        private string createdByIdField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private bool createdDateFieldSpecified;
        
        private string currencyIsoCodeField;
        
        private string descriptionField;
        
        private string direct_Phone__cField;
        
        private System.Nullable<System.DateTime> due_Date__cField;
        
        private bool due_Date__cFieldSpecified;
        
        private QueryResult emailMessagesField;
        
        private QueryResult emailsField;
        
        private string engineeringReqNumber__cField;
        
        private QueryResult eventsField;
        
        private QueryResult feedSubscriptionsForEntityField;
        
        private QueryResult feedsField;
        
        private string first_Name__cField;
        
        private System.Nullable<bool> hasCommentsUnreadByOwnerField;
        
        private bool hasCommentsUnreadByOwnerFieldSpecified;
        
        private System.Nullable<bool> hasSelfServiceCommentsField;
        
        private bool hasSelfServiceCommentsFieldSpecified;
        
        private QueryResult historiesField;
        
        private System.Nullable<bool> isClosedField;
        
        private bool isClosedFieldSpecified;
        
        private System.Nullable<bool> isClosedOnCreateField;
        
        private bool isClosedOnCreateFieldSpecified;
        
        private System.Nullable<bool> isDeletedField;
        
        private bool isDeletedFieldSpecified;
        
        private System.Nullable<bool> isEscalatedField;
        
        private bool isEscalatedFieldSpecified;
        
        private System.Nullable<bool> isSelfServiceClosedField;
        
        private bool isSelfServiceClosedFieldSpecified;
        
        private System.Nullable<bool> isVisibleInSelfServiceField;
        
        private bool isVisibleInSelfServiceFieldSpecified;
        
        private User lastModifiedByField;
        
        private string lastModifiedByIdField;
        
        private System.Nullable<System.DateTime> lastModifiedDateField;
        
        private bool lastModifiedDateFieldSpecified;
        
        private System.Nullable<System.DateTime> lastReferencedDateField;
        
        private bool lastReferencedDateFieldSpecified;
        
        private System.Nullable<System.DateTime> lastViewedDateField;
        
        private bool lastViewedDateFieldSpecified;
        
        private string last_Name__cField;
        
        private string official_Email__cField;
        
        private string official_Website__cField;
        
        private QueryResult openActivitiesField;
        
        private string organization__cField;
        
        private string originField;
        
        private Name ownerField;
        
        private string ownerIdField;
        
        private Case parentField;
        
        private string parentIdField;
        
        private QueryResult postsField;
        
        private string potentialLiability__cField;
        
        private string priorityField;
        
        private QueryResult processInstancesField;
        
        private QueryResult processStepsField;
        
        private string product__cField;
        
        private string reasonField;
        
        private QueryResult recordAssociatedGroupsField;
        
        private RecordType recordTypeField;
        
        private string recordTypeIdField;
        
        private string sLAViolation__cField;
        
        private QueryResult sharesField;
        
        private QueryResult solutionsField;
        
        private string statusField;
        
        private string subjectField;
        
        private string suppliedCompanyField;
        
        private string suppliedEmailField;
        
        private string suppliedNameField;
        
        private string suppliedPhoneField;
        
        private System.Nullable<System.DateTime> systemModstampField;
        
        private bool systemModstampFieldSpecified;
        
        private QueryResult tasksField;
        
        private QueryResult teamMembersField;
        
        private QueryResult teamTemplateRecordsField;
        
        private System.Nullable<bool> terms_and_Conditions__cField;
        
        private bool terms_and_Conditions__cFieldSpecified;
        
        private QueryResult topicAssignmentsField;
        
        private string tracking__cField;
        
        private string typeField;
        
        private string your_TimeZone__cField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string API_Name_1__c {
            get {
                return this.aPI_Name_1__cField;
            }
            set {
                this.aPI_Name_1__cField = value;
                this.RaisePropertyChanged("API_Name_1__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public Account Account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
                this.RaisePropertyChanged("Account");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public QueryResult ActivityHistories {
            get {
                return this.activityHistoriesField;
            }
            set {
                this.activityHistoriesField = value;
                this.RaisePropertyChanged("ActivityHistories");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public Asset Asset {
            get {
                return this.assetField;
            }
            set {
                this.assetField = value;
                this.RaisePropertyChanged("Asset");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string AssetId {
            get {
                return this.assetIdField;
            }
            set {
                this.assetIdField = value;
                this.RaisePropertyChanged("AssetId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public QueryResult AttachedContentDocuments {
            get {
                return this.attachedContentDocumentsField;
            }
            set {
                this.attachedContentDocumentsField = value;
                this.RaisePropertyChanged("AttachedContentDocuments");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public QueryResult Attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
                this.RaisePropertyChanged("Attachments");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<System.DateTime> Booking_Date__c {
            get {
                return this.booking_Date__cField;
            }
            set {
                this.booking_Date__cField = value;
                this.RaisePropertyChanged("Booking_Date__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Booking_Date__cSpecified {
            get {
                return this.booking_Date__cFieldSpecified;
            }
            set {
                this.booking_Date__cFieldSpecified = value;
                this.RaisePropertyChanged("Booking_Date__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public BusinessHours BusinessHours {
            get {
                return this.businessHoursField;
            }
            set {
                this.businessHoursField = value;
                this.RaisePropertyChanged("BusinessHours");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string BusinessHoursId {
            get {
                return this.businessHoursIdField;
            }
            set {
                this.businessHoursIdField = value;
                this.RaisePropertyChanged("BusinessHoursId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public QueryResult CaseComments {
            get {
                return this.caseCommentsField;
            }
            set {
                this.caseCommentsField = value;
                this.RaisePropertyChanged("CaseComments");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public QueryResult CaseContactRoles {
            get {
                return this.caseContactRolesField;
            }
            set {
                this.caseContactRolesField = value;
                this.RaisePropertyChanged("CaseContactRoles");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string CaseNumber {
            get {
                return this.caseNumberField;
            }
            set {
                this.caseNumberField = value;
                this.RaisePropertyChanged("CaseNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public QueryResult CaseSolutions {
            get {
                return this.caseSolutionsField;
            }
            set {
                this.caseSolutionsField = value;
                this.RaisePropertyChanged("CaseSolutions");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public QueryResult Cases {
            get {
                return this.casesField;
            }
            set {
                this.casesField = value;
                this.RaisePropertyChanged("Cases");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<System.DateTime> ClosedDate {
            get {
                return this.closedDateField;
            }
            set {
                this.closedDateField = value;
                this.RaisePropertyChanged("ClosedDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ClosedDateSpecified {
            get {
                return this.closedDateFieldSpecified;
            }
            set {
                this.closedDateFieldSpecified = value;
                this.RaisePropertyChanged("ClosedDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public QueryResult CombinedAttachments {
            get {
                return this.combinedAttachmentsField;
            }
            set {
                this.combinedAttachmentsField = value;
                this.RaisePropertyChanged("CombinedAttachments");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public Contact Contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
                this.RaisePropertyChanged("Contact");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public string ContactId {
            get {
                return this.contactIdField;
            }
            set {
                this.contactIdField = value;
                this.RaisePropertyChanged("ContactId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public QueryResult ContentDocumentLinks {
            get {
                return this.contentDocumentLinksField;
            }
            set {
                this.contentDocumentLinksField = value;
                this.RaisePropertyChanged("ContentDocumentLinks");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public string Coupan__c {
            get {
                return this.coupan__cField;
            }
            set {
                this.coupan__cField = value;
                this.RaisePropertyChanged("Coupan__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public User CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
                this.RaisePropertyChanged("CreatedBy");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public string CreatedById {
            get {
                return this.createdByIdField;
            }
            set {
                this.createdByIdField = value;
                this.RaisePropertyChanged("CreatedById");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public System.Nullable<System.DateTime> CreatedDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
                this.RaisePropertyChanged("CreatedDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreatedDateSpecified {
            get {
                return this.createdDateFieldSpecified;
            }
            set {
                this.createdDateFieldSpecified = value;
                this.RaisePropertyChanged("CreatedDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public string Direct_Phone__c {
            get {
                return this.direct_Phone__cField;
            }
            set {
                this.direct_Phone__cField = value;
                this.RaisePropertyChanged("Direct_Phone__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<System.DateTime> Due_Date__c {
            get {
                return this.due_Date__cField;
            }
            set {
                this.due_Date__cField = value;
                this.RaisePropertyChanged("Due_Date__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Due_Date__cSpecified {
            get {
                return this.due_Date__cFieldSpecified;
            }
            set {
                this.due_Date__cFieldSpecified = value;
                this.RaisePropertyChanged("Due_Date__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public QueryResult EmailMessages {
            get {
                return this.emailMessagesField;
            }
            set {
                this.emailMessagesField = value;
                this.RaisePropertyChanged("EmailMessages");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public QueryResult Emails {
            get {
                return this.emailsField;
            }
            set {
                this.emailsField = value;
                this.RaisePropertyChanged("Emails");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public string EngineeringReqNumber__c {
            get {
                return this.engineeringReqNumber__cField;
            }
            set {
                this.engineeringReqNumber__cField = value;
                this.RaisePropertyChanged("EngineeringReqNumber__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public QueryResult Events {
            get {
                return this.eventsField;
            }
            set {
                this.eventsField = value;
                this.RaisePropertyChanged("Events");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public QueryResult FeedSubscriptionsForEntity {
            get {
                return this.feedSubscriptionsForEntityField;
            }
            set {
                this.feedSubscriptionsForEntityField = value;
                this.RaisePropertyChanged("FeedSubscriptionsForEntity");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public QueryResult Feeds {
            get {
                return this.feedsField;
            }
            set {
                this.feedsField = value;
                this.RaisePropertyChanged("Feeds");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public string First_Name__c {
            get {
                return this.first_Name__cField;
            }
            set {
                this.first_Name__cField = value;
                this.RaisePropertyChanged("First_Name__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public System.Nullable<bool> HasCommentsUnreadByOwner {
            get {
                return this.hasCommentsUnreadByOwnerField;
            }
            set {
                this.hasCommentsUnreadByOwnerField = value;
                this.RaisePropertyChanged("HasCommentsUnreadByOwner");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasCommentsUnreadByOwnerSpecified {
            get {
                return this.hasCommentsUnreadByOwnerFieldSpecified;
            }
            set {
                this.hasCommentsUnreadByOwnerFieldSpecified = value;
                this.RaisePropertyChanged("HasCommentsUnreadByOwnerSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public System.Nullable<bool> HasSelfServiceComments {
            get {
                return this.hasSelfServiceCommentsField;
            }
            set {
                this.hasSelfServiceCommentsField = value;
                this.RaisePropertyChanged("HasSelfServiceComments");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasSelfServiceCommentsSpecified {
            get {
                return this.hasSelfServiceCommentsFieldSpecified;
            }
            set {
                this.hasSelfServiceCommentsFieldSpecified = value;
                this.RaisePropertyChanged("HasSelfServiceCommentsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        public QueryResult Histories {
            get {
                return this.historiesField;
            }
            set {
                this.historiesField = value;
                this.RaisePropertyChanged("Histories");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        public System.Nullable<bool> IsClosed {
            get {
                return this.isClosedField;
            }
            set {
                this.isClosedField = value;
                this.RaisePropertyChanged("IsClosed");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsClosedSpecified {
            get {
                return this.isClosedFieldSpecified;
            }
            set {
                this.isClosedFieldSpecified = value;
                this.RaisePropertyChanged("IsClosedSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        public System.Nullable<bool> IsClosedOnCreate {
            get {
                return this.isClosedOnCreateField;
            }
            set {
                this.isClosedOnCreateField = value;
                this.RaisePropertyChanged("IsClosedOnCreate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsClosedOnCreateSpecified {
            get {
                return this.isClosedOnCreateFieldSpecified;
            }
            set {
                this.isClosedOnCreateFieldSpecified = value;
                this.RaisePropertyChanged("IsClosedOnCreateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        public System.Nullable<bool> IsDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
                this.RaisePropertyChanged("IsDeleted");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsDeletedSpecified {
            get {
                return this.isDeletedFieldSpecified;
            }
            set {
                this.isDeletedFieldSpecified = value;
                this.RaisePropertyChanged("IsDeletedSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        public System.Nullable<bool> IsEscalated {
            get {
                return this.isEscalatedField;
            }
            set {
                this.isEscalatedField = value;
                this.RaisePropertyChanged("IsEscalated");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsEscalatedSpecified {
            get {
                return this.isEscalatedFieldSpecified;
            }
            set {
                this.isEscalatedFieldSpecified = value;
                this.RaisePropertyChanged("IsEscalatedSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        public System.Nullable<bool> IsSelfServiceClosed {
            get {
                return this.isSelfServiceClosedField;
            }
            set {
                this.isSelfServiceClosedField = value;
                this.RaisePropertyChanged("IsSelfServiceClosed");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsSelfServiceClosedSpecified {
            get {
                return this.isSelfServiceClosedFieldSpecified;
            }
            set {
                this.isSelfServiceClosedFieldSpecified = value;
                this.RaisePropertyChanged("IsSelfServiceClosedSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        public System.Nullable<bool> IsVisibleInSelfService {
            get {
                return this.isVisibleInSelfServiceField;
            }
            set {
                this.isVisibleInSelfServiceField = value;
                this.RaisePropertyChanged("IsVisibleInSelfService");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsVisibleInSelfServiceSpecified {
            get {
                return this.isVisibleInSelfServiceFieldSpecified;
            }
            set {
                this.isVisibleInSelfServiceFieldSpecified = value;
                this.RaisePropertyChanged("IsVisibleInSelfServiceSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        public User LastModifiedBy {
            get {
                return this.lastModifiedByField;
            }
            set {
                this.lastModifiedByField = value;
                this.RaisePropertyChanged("LastModifiedBy");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        public string LastModifiedById {
            get {
                return this.lastModifiedByIdField;
            }
            set {
                this.lastModifiedByIdField = value;
                this.RaisePropertyChanged("LastModifiedById");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        public System.Nullable<System.DateTime> LastModifiedDate {
            get {
                return this.lastModifiedDateField;
            }
            set {
                this.lastModifiedDateField = value;
                this.RaisePropertyChanged("LastModifiedDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastModifiedDateSpecified {
            get {
                return this.lastModifiedDateFieldSpecified;
            }
            set {
                this.lastModifiedDateFieldSpecified = value;
                this.RaisePropertyChanged("LastModifiedDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
        public System.Nullable<System.DateTime> LastReferencedDate {
            get {
                return this.lastReferencedDateField;
            }
            set {
                this.lastReferencedDateField = value;
                this.RaisePropertyChanged("LastReferencedDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastReferencedDateSpecified {
            get {
                return this.lastReferencedDateFieldSpecified;
            }
            set {
                this.lastReferencedDateFieldSpecified = value;
                this.RaisePropertyChanged("LastReferencedDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
        public System.Nullable<System.DateTime> LastViewedDate {
            get {
                return this.lastViewedDateField;
            }
            set {
                this.lastViewedDateField = value;
                this.RaisePropertyChanged("LastViewedDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastViewedDateSpecified {
            get {
                return this.lastViewedDateFieldSpecified;
            }
            set {
                this.lastViewedDateFieldSpecified = value;
                this.RaisePropertyChanged("LastViewedDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        public string Last_Name__c {
            get {
                return this.last_Name__cField;
            }
            set {
                this.last_Name__cField = value;
                this.RaisePropertyChanged("Last_Name__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        public string Official_Email__c {
            get {
                return this.official_Email__cField;
            }
            set {
                this.official_Email__cField = value;
                this.RaisePropertyChanged("Official_Email__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
        public string Official_Website__c {
            get {
                return this.official_Website__cField;
            }
            set {
                this.official_Website__cField = value;
                this.RaisePropertyChanged("Official_Website__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        public QueryResult OpenActivities {
            get {
                return this.openActivitiesField;
            }
            set {
                this.openActivitiesField = value;
                this.RaisePropertyChanged("OpenActivities");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
        public string Organization__c {
            get {
                return this.organization__cField;
            }
            set {
                this.organization__cField = value;
                this.RaisePropertyChanged("Organization__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
        public string Origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
                this.RaisePropertyChanged("Origin");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
        public Name Owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
                this.RaisePropertyChanged("Owner");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=57)]
        public string OwnerId {
            get {
                return this.ownerIdField;
            }
            set {
                this.ownerIdField = value;
                this.RaisePropertyChanged("OwnerId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
        public Case Parent {
            get {
                return this.parentField;
            }
            set {
                this.parentField = value;
                this.RaisePropertyChanged("Parent");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=59)]
        public string ParentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
                this.RaisePropertyChanged("ParentId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=60)]
        public QueryResult Posts {
            get {
                return this.postsField;
            }
            set {
                this.postsField = value;
                this.RaisePropertyChanged("Posts");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=61)]
        public string PotentialLiability__c {
            get {
                return this.potentialLiability__cField;
            }
            set {
                this.potentialLiability__cField = value;
                this.RaisePropertyChanged("PotentialLiability__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=62)]
        public string Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
                this.RaisePropertyChanged("Priority");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=63)]
        public QueryResult ProcessInstances {
            get {
                return this.processInstancesField;
            }
            set {
                this.processInstancesField = value;
                this.RaisePropertyChanged("ProcessInstances");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=64)]
        public QueryResult ProcessSteps {
            get {
                return this.processStepsField;
            }
            set {
                this.processStepsField = value;
                this.RaisePropertyChanged("ProcessSteps");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=65)]
        public string Product__c {
            get {
                return this.product__cField;
            }
            set {
                this.product__cField = value;
                this.RaisePropertyChanged("Product__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=66)]
        public string Reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
                this.RaisePropertyChanged("Reason");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=67)]
        public QueryResult RecordAssociatedGroups {
            get {
                return this.recordAssociatedGroupsField;
            }
            set {
                this.recordAssociatedGroupsField = value;
                this.RaisePropertyChanged("RecordAssociatedGroups");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=68)]
        public RecordType RecordType {
            get {
                return this.recordTypeField;
            }
            set {
                this.recordTypeField = value;
                this.RaisePropertyChanged("RecordType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=69)]
        public string RecordTypeId {
            get {
                return this.recordTypeIdField;
            }
            set {
                this.recordTypeIdField = value;
                this.RaisePropertyChanged("RecordTypeId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=70)]
        public string SLAViolation__c {
            get {
                return this.sLAViolation__cField;
            }
            set {
                this.sLAViolation__cField = value;
                this.RaisePropertyChanged("SLAViolation__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=71)]
        public QueryResult Shares {
            get {
                return this.sharesField;
            }
            set {
                this.sharesField = value;
                this.RaisePropertyChanged("Shares");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=72)]
        public QueryResult Solutions {
            get {
                return this.solutionsField;
            }
            set {
                this.solutionsField = value;
                this.RaisePropertyChanged("Solutions");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=73)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=74)]
        public string Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
                this.RaisePropertyChanged("Subject");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=75)]
        public string SuppliedCompany {
            get {
                return this.suppliedCompanyField;
            }
            set {
                this.suppliedCompanyField = value;
                this.RaisePropertyChanged("SuppliedCompany");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=76)]
        public string SuppliedEmail {
            get {
                return this.suppliedEmailField;
            }
            set {
                this.suppliedEmailField = value;
                this.RaisePropertyChanged("SuppliedEmail");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=77)]
        public string SuppliedName {
            get {
                return this.suppliedNameField;
            }
            set {
                this.suppliedNameField = value;
                this.RaisePropertyChanged("SuppliedName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=78)]
        public string SuppliedPhone {
            get {
                return this.suppliedPhoneField;
            }
            set {
                this.suppliedPhoneField = value;
                this.RaisePropertyChanged("SuppliedPhone");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=79)]
        public System.Nullable<System.DateTime> SystemModstamp {
            get {
                return this.systemModstampField;
            }
            set {
                this.systemModstampField = value;
                this.RaisePropertyChanged("SystemModstamp");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SystemModstampSpecified {
            get {
                return this.systemModstampFieldSpecified;
            }
            set {
                this.systemModstampFieldSpecified = value;
                this.RaisePropertyChanged("SystemModstampSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=80)]
        public QueryResult Tasks {
            get {
                return this.tasksField;
            }
            set {
                this.tasksField = value;
                this.RaisePropertyChanged("Tasks");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=81)]
        public QueryResult TeamMembers {
            get {
                return this.teamMembersField;
            }
            set {
                this.teamMembersField = value;
                this.RaisePropertyChanged("TeamMembers");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=82)]
        public QueryResult TeamTemplateRecords {
            get {
                return this.teamTemplateRecordsField;
            }
            set {
                this.teamTemplateRecordsField = value;
                this.RaisePropertyChanged("TeamTemplateRecords");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=83)]
        public System.Nullable<bool> Terms_and_Conditions__c {
            get {
                return this.terms_and_Conditions__cField;
            }
            set {
                this.terms_and_Conditions__cField = value;
                this.RaisePropertyChanged("Terms_and_Conditions__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Terms_and_Conditions__cSpecified {
            get {
                return this.terms_and_Conditions__cFieldSpecified;
            }
            set {
                this.terms_and_Conditions__cFieldSpecified = value;
                this.RaisePropertyChanged("Terms_and_Conditions__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=84)]
        public QueryResult TopicAssignments {
            get {
                return this.topicAssignmentsField;
            }
            set {
                this.topicAssignmentsField = value;
                this.RaisePropertyChanged("TopicAssignments");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=85)]
        public string Tracking__c {
            get {
                return this.tracking__cField;
            }
            set {
                this.tracking__cField = value;
                this.RaisePropertyChanged("Tracking__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=86)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=87)]
        public string Your_TimeZone__c {
            get {
                return this.your_TimeZone__cField;
            }
            set {
                this.your_TimeZone__cField = value;
                this.RaisePropertyChanged("Your_TimeZone__c");
            }
        }
    }
}
