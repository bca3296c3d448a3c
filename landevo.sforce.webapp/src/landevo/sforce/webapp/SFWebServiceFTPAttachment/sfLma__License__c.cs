namespace landevo.sforce.webapp.SFWebServiceFTPAttachment {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public class sfLma__License__c : sObject {
        
        private QueryResult activityHistoriesField;
        
        private QueryResult attachedContentDocumentsField;
        
        private QueryResult attachmentsField;
        
        private QueryResult combinedAttachmentsField;
        
        private QueryResult contentDocumentLinksField;
        
        private User createdByField;
        
        private string createdByIdField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private bool createdDateFieldSpecified;
        
        private string currencyIsoCodeField;
        
        private QueryResult emailsField;
        
        private QueryResult eventsField;
        
        private QueryResult feedSubscriptionsForEntityField;
        
        private QueryResult historiesField;
        
        private System.Nullable<bool> isDeletedField;
        
        private bool isDeletedFieldSpecified;
        
        private System.Nullable<System.DateTime> lastActivityDateField;
        
        private bool lastActivityDateFieldSpecified;
        
        private User lastModifiedByField;
        
        private string lastModifiedByIdField;
        
        private System.Nullable<System.DateTime> lastModifiedDateField;
        
        private bool lastModifiedDateFieldSpecified;
        
        private System.Nullable<System.DateTime> lastReferencedDateField;
        
        private bool lastReferencedDateFieldSpecified;
        
        private System.Nullable<System.DateTime> lastViewedDateField;
        
        private bool lastViewedDateFieldSpecified;
        
        private string nameField;
        
        private QueryResult notesField;
        
        private QueryResult notesAndAttachmentsField;
        
        private QueryResult openActivitiesField;
        
        private Name ownerField;
        
        private string ownerIdField;
        
        private QueryResult processInstancesField;
        
        private QueryResult processStepsField;
        
        private QueryResult recordAssociatedGroupsField;
        
        private RecordType recordTypeField;
        
        private string recordTypeIdField;
        
        private QueryResult sharesField;
        
        private System.Nullable<System.DateTime> systemModstampField;
        
        private bool systemModstampFieldSpecified;
        
        private QueryResult tasksField;
        
        private QueryResult topicAssignmentsField;
        
        private string sfLma__Account__cField;
        
        private Account sfLma__Account__rField;
        
        private string sfLma__Contact__cField;
        
        private Contact sfLma__Contact__rField;
        
        private string sfLma__Expiration_Date__cField;
        
        private System.Nullable<System.DateTime> sfLma__Expiration__cField;
        
        private bool sfLma__Expiration__cFieldSpecified;
        
        private string sfLma__Help__cField;
        
        private System.Nullable<System.DateTime> sfLma__Install_Date__cField;
        
        private bool sfLma__Install_Date__cFieldSpecified;
        
        private string sfLma__Instance__cField;
        
        private System.Nullable<bool> sfLma__Is_Sandbox__cField;
        
        private bool sfLma__Is_Sandbox__cFieldSpecified;
        
        private System.Nullable<System.DateTime> sfLma__Last_Modified__cField;
        
        private bool sfLma__Last_Modified__cFieldSpecified;
        
        private string sfLma__Lead__cField;
        
        private Lead sfLma__Lead__rField;
        
        private string sfLma__License_Status__cField;
        
        private string sfLma__License_Type__cField;
        
        private string sfLma__Licensed_Seats__cField;
        
        private string sfLma__Org_Edition__cField;
        
        private string sfLma__Org_Instance__cField;
        
        private string sfLma__Org_Status_Formula__cField;
        
        private string sfLma__Org_Status__cField;
        
        private string sfLma__Org_Trial_Expiration__cField;
        
        private string sfLma__Org_Type__cField;
        
        private string sfLma__Package_License_ID__cField;
        
        private string sfLma__Package_Version_Number__cField;
        
        private string sfLma__Package_Version__cField;
        
        private sfLma__Package_Version__c sfLma__Package_Version__rField;
        
        private string sfLma__Package__cField;
        
        private sfLma__Package__c sfLma__Package__rField;
        
        private string sfLma__Proxy_User__cField;
        
        private System.Nullable<double> sfLma__Seats__cField;
        
        private bool sfLma__Seats__cFieldSpecified;
        
        private string sfLma__Status__cField;
        
        private string sfLma__Subscriber_Org_ID__cField;
        
        private System.Nullable<bool> sfLma__Subscriber_Org_Is_Sandbox__cField;
        
        private bool sfLma__Subscriber_Org_Is_Sandbox__cFieldSpecified;
        
        private string sfLma__Trial_Expiration_Date__cField;
        
        private System.Nullable<double> sfLma__Used_Licenses__cField;
        
        private bool sfLma__Used_Licenses__cFieldSpecified;
        
        private string sfLma__Version_Number__cField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=14)]
        public System.Nullable<System.DateTime> LastActivityDate {
            get {
                return this.lastActivityDateField;
            }
            set {
                this.lastActivityDateField = value;
                this.RaisePropertyChanged("LastActivityDate");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastActivityDateSpecified {
            get {
                return this.lastActivityDateFieldSpecified;
            }
            set {
                this.lastActivityDateFieldSpecified = value;
                this.RaisePropertyChanged("LastActivityDateSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public QueryResult Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
                this.RaisePropertyChanged("Notes");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public QueryResult NotesAndAttachments {
            get {
                return this.notesAndAttachmentsField;
            }
            set {
                this.notesAndAttachmentsField = value;
                this.RaisePropertyChanged("NotesAndAttachments");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public string sfLma__Account__c {
            get {
                return this.sfLma__Account__cField;
            }
            set {
                this.sfLma__Account__cField = value;
                this.RaisePropertyChanged("sfLma__Account__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public Account sfLma__Account__r {
            get {
                return this.sfLma__Account__rField;
            }
            set {
                this.sfLma__Account__rField = value;
                this.RaisePropertyChanged("sfLma__Account__r");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public string sfLma__Contact__c {
            get {
                return this.sfLma__Contact__cField;
            }
            set {
                this.sfLma__Contact__cField = value;
                this.RaisePropertyChanged("sfLma__Contact__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        public Contact sfLma__Contact__r {
            get {
                return this.sfLma__Contact__rField;
            }
            set {
                this.sfLma__Contact__rField = value;
                this.RaisePropertyChanged("sfLma__Contact__r");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        public string sfLma__Expiration_Date__c {
            get {
                return this.sfLma__Expiration_Date__cField;
            }
            set {
                this.sfLma__Expiration_Date__cField = value;
                this.RaisePropertyChanged("sfLma__Expiration_Date__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=40)]
        public System.Nullable<System.DateTime> sfLma__Expiration__c {
            get {
                return this.sfLma__Expiration__cField;
            }
            set {
                this.sfLma__Expiration__cField = value;
                this.RaisePropertyChanged("sfLma__Expiration__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sfLma__Expiration__cSpecified {
            get {
                return this.sfLma__Expiration__cFieldSpecified;
            }
            set {
                this.sfLma__Expiration__cFieldSpecified = value;
                this.RaisePropertyChanged("sfLma__Expiration__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        public string sfLma__Help__c {
            get {
                return this.sfLma__Help__cField;
            }
            set {
                this.sfLma__Help__cField = value;
                this.RaisePropertyChanged("sfLma__Help__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=42)]
        public System.Nullable<System.DateTime> sfLma__Install_Date__c {
            get {
                return this.sfLma__Install_Date__cField;
            }
            set {
                this.sfLma__Install_Date__cField = value;
                this.RaisePropertyChanged("sfLma__Install_Date__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sfLma__Install_Date__cSpecified {
            get {
                return this.sfLma__Install_Date__cFieldSpecified;
            }
            set {
                this.sfLma__Install_Date__cFieldSpecified = value;
                this.RaisePropertyChanged("sfLma__Install_Date__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        public string sfLma__Instance__c {
            get {
                return this.sfLma__Instance__cField;
            }
            set {
                this.sfLma__Instance__cField = value;
                this.RaisePropertyChanged("sfLma__Instance__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        public System.Nullable<bool> sfLma__Is_Sandbox__c {
            get {
                return this.sfLma__Is_Sandbox__cField;
            }
            set {
                this.sfLma__Is_Sandbox__cField = value;
                this.RaisePropertyChanged("sfLma__Is_Sandbox__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sfLma__Is_Sandbox__cSpecified {
            get {
                return this.sfLma__Is_Sandbox__cFieldSpecified;
            }
            set {
                this.sfLma__Is_Sandbox__cFieldSpecified = value;
                this.RaisePropertyChanged("sfLma__Is_Sandbox__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        public System.Nullable<System.DateTime> sfLma__Last_Modified__c {
            get {
                return this.sfLma__Last_Modified__cField;
            }
            set {
                this.sfLma__Last_Modified__cField = value;
                this.RaisePropertyChanged("sfLma__Last_Modified__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sfLma__Last_Modified__cSpecified {
            get {
                return this.sfLma__Last_Modified__cFieldSpecified;
            }
            set {
                this.sfLma__Last_Modified__cFieldSpecified = value;
                this.RaisePropertyChanged("sfLma__Last_Modified__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        public string sfLma__Lead__c {
            get {
                return this.sfLma__Lead__cField;
            }
            set {
                this.sfLma__Lead__cField = value;
                this.RaisePropertyChanged("sfLma__Lead__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        public Lead sfLma__Lead__r {
            get {
                return this.sfLma__Lead__rField;
            }
            set {
                this.sfLma__Lead__rField = value;
                this.RaisePropertyChanged("sfLma__Lead__r");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
        public string sfLma__License_Status__c {
            get {
                return this.sfLma__License_Status__cField;
            }
            set {
                this.sfLma__License_Status__cField = value;
                this.RaisePropertyChanged("sfLma__License_Status__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
        public string sfLma__License_Type__c {
            get {
                return this.sfLma__License_Type__cField;
            }
            set {
                this.sfLma__License_Type__cField = value;
                this.RaisePropertyChanged("sfLma__License_Type__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        public string sfLma__Licensed_Seats__c {
            get {
                return this.sfLma__Licensed_Seats__cField;
            }
            set {
                this.sfLma__Licensed_Seats__cField = value;
                this.RaisePropertyChanged("sfLma__Licensed_Seats__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        public string sfLma__Org_Edition__c {
            get {
                return this.sfLma__Org_Edition__cField;
            }
            set {
                this.sfLma__Org_Edition__cField = value;
                this.RaisePropertyChanged("sfLma__Org_Edition__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
        public string sfLma__Org_Instance__c {
            get {
                return this.sfLma__Org_Instance__cField;
            }
            set {
                this.sfLma__Org_Instance__cField = value;
                this.RaisePropertyChanged("sfLma__Org_Instance__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        public string sfLma__Org_Status_Formula__c {
            get {
                return this.sfLma__Org_Status_Formula__cField;
            }
            set {
                this.sfLma__Org_Status_Formula__cField = value;
                this.RaisePropertyChanged("sfLma__Org_Status_Formula__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
        public string sfLma__Org_Status__c {
            get {
                return this.sfLma__Org_Status__cField;
            }
            set {
                this.sfLma__Org_Status__cField = value;
                this.RaisePropertyChanged("sfLma__Org_Status__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
        public string sfLma__Org_Trial_Expiration__c {
            get {
                return this.sfLma__Org_Trial_Expiration__cField;
            }
            set {
                this.sfLma__Org_Trial_Expiration__cField = value;
                this.RaisePropertyChanged("sfLma__Org_Trial_Expiration__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
        public string sfLma__Org_Type__c {
            get {
                return this.sfLma__Org_Type__cField;
            }
            set {
                this.sfLma__Org_Type__cField = value;
                this.RaisePropertyChanged("sfLma__Org_Type__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=57)]
        public string sfLma__Package_License_ID__c {
            get {
                return this.sfLma__Package_License_ID__cField;
            }
            set {
                this.sfLma__Package_License_ID__cField = value;
                this.RaisePropertyChanged("sfLma__Package_License_ID__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
        public string sfLma__Package_Version_Number__c {
            get {
                return this.sfLma__Package_Version_Number__cField;
            }
            set {
                this.sfLma__Package_Version_Number__cField = value;
                this.RaisePropertyChanged("sfLma__Package_Version_Number__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=59)]
        public string sfLma__Package_Version__c {
            get {
                return this.sfLma__Package_Version__cField;
            }
            set {
                this.sfLma__Package_Version__cField = value;
                this.RaisePropertyChanged("sfLma__Package_Version__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=60)]
        public sfLma__Package_Version__c sfLma__Package_Version__r {
            get {
                return this.sfLma__Package_Version__rField;
            }
            set {
                this.sfLma__Package_Version__rField = value;
                this.RaisePropertyChanged("sfLma__Package_Version__r");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=61)]
        public string sfLma__Package__c {
            get {
                return this.sfLma__Package__cField;
            }
            set {
                this.sfLma__Package__cField = value;
                this.RaisePropertyChanged("sfLma__Package__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=62)]
        public sfLma__Package__c sfLma__Package__r {
            get {
                return this.sfLma__Package__rField;
            }
            set {
                this.sfLma__Package__rField = value;
                this.RaisePropertyChanged("sfLma__Package__r");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=63)]
        public string sfLma__Proxy_User__c {
            get {
                return this.sfLma__Proxy_User__cField;
            }
            set {
                this.sfLma__Proxy_User__cField = value;
                this.RaisePropertyChanged("sfLma__Proxy_User__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=64)]
        public System.Nullable<double> sfLma__Seats__c {
            get {
                return this.sfLma__Seats__cField;
            }
            set {
                this.sfLma__Seats__cField = value;
                this.RaisePropertyChanged("sfLma__Seats__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sfLma__Seats__cSpecified {
            get {
                return this.sfLma__Seats__cFieldSpecified;
            }
            set {
                this.sfLma__Seats__cFieldSpecified = value;
                this.RaisePropertyChanged("sfLma__Seats__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=65)]
        public string sfLma__Status__c {
            get {
                return this.sfLma__Status__cField;
            }
            set {
                this.sfLma__Status__cField = value;
                this.RaisePropertyChanged("sfLma__Status__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=66)]
        public string sfLma__Subscriber_Org_ID__c {
            get {
                return this.sfLma__Subscriber_Org_ID__cField;
            }
            set {
                this.sfLma__Subscriber_Org_ID__cField = value;
                this.RaisePropertyChanged("sfLma__Subscriber_Org_ID__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=67)]
        public System.Nullable<bool> sfLma__Subscriber_Org_Is_Sandbox__c {
            get {
                return this.sfLma__Subscriber_Org_Is_Sandbox__cField;
            }
            set {
                this.sfLma__Subscriber_Org_Is_Sandbox__cField = value;
                this.RaisePropertyChanged("sfLma__Subscriber_Org_Is_Sandbox__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sfLma__Subscriber_Org_Is_Sandbox__cSpecified {
            get {
                return this.sfLma__Subscriber_Org_Is_Sandbox__cFieldSpecified;
            }
            set {
                this.sfLma__Subscriber_Org_Is_Sandbox__cFieldSpecified = value;
                this.RaisePropertyChanged("sfLma__Subscriber_Org_Is_Sandbox__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=68)]
        public string sfLma__Trial_Expiration_Date__c {
            get {
                return this.sfLma__Trial_Expiration_Date__cField;
            }
            set {
                this.sfLma__Trial_Expiration_Date__cField = value;
                this.RaisePropertyChanged("sfLma__Trial_Expiration_Date__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=69)]
        public System.Nullable<double> sfLma__Used_Licenses__c {
            get {
                return this.sfLma__Used_Licenses__cField;
            }
            set {
                this.sfLma__Used_Licenses__cField = value;
                this.RaisePropertyChanged("sfLma__Used_Licenses__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sfLma__Used_Licenses__cSpecified {
            get {
                return this.sfLma__Used_Licenses__cFieldSpecified;
            }
            set {
                this.sfLma__Used_Licenses__cFieldSpecified = value;
                this.RaisePropertyChanged("sfLma__Used_Licenses__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=70)]
        public string sfLma__Version_Number__c {
            get {
                return this.sfLma__Version_Number__cField;
            }
            set {
                this.sfLma__Version_Number__cField = value;
                this.RaisePropertyChanged("sfLma__Version_Number__c");
            }
        }
    }
}
