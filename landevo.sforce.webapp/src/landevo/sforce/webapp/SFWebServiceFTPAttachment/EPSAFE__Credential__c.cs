using System.Xml.Serialization;
using System;

namespace landevo.sforce.webapp.SFWebServiceFTPAttachment
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public class EPSAFE__Credential__c : sObject
    {
        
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

        private string ePSAFE__Authentication_Type__cField;

        private string ePSAFE__Collection__cField;

        private EPSAFE__Collection__c ePSAFE__Collection__rField;

        private string ePSAFE__Encrypted_Password__cField;

        private QueryResult ePSAFE__ExternalUserSharings__rField;

        private System.Nullable<bool> ePSAFE__Has_Any_Sharing_User_Deactivated__cField;

        private bool ePSAFE__Has_Any_Sharing_User_Deactivated__cFieldSpecified;

        private string ePSAFE__Has_Password_Expired__cField;

        private System.Nullable<bool> ePSAFE__IsFavourite__cField;

        private bool ePSAFE__IsFavourite__cFieldSpecified;

        private System.Nullable<System.DateTime> ePSAFE__Last_Password_Changed_On__cField;

        private bool ePSAFE__Last_Password_Changed_On__cFieldSpecified;

        private string ePSAFE__OAuth_Service_URL__cField;

        private string ePSAFE__OAuth_Token__cField;

        private string ePSAFE__Other_Info__cField;

        private System.Nullable<double> ePSAFE__Password_Expiration_Period__cField;

        private bool ePSAFE__Password_Expiration_Period__cFieldSpecified;

        private string ePSAFE__Password__cField;

        private string ePSAFE__Post_Data_Format__cField;

        private string ePSAFE__Server__cField;

        private string ePSAFE__Service__cField;

        private QueryResult ePSAFE__Sharing_Notifications__rField;

        private string ePSAFE__URL_Format__cField;

        private string ePSAFE__User_Name__cField;

        private QueryResult emailsField;

        private QueryResult eventsField;

        private QueryResult feedSubscriptionsForEntityField;

        private QueryResult historiesField;

        private System.Nullable<bool> isDeletedField;

        private bool isDeletedFieldSpecified;

        private System.Nullable<bool> is_User_Active__cField;

        private bool is_User_Active__cFieldSpecified;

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

        private QueryResult sharesField;

        private System.Nullable<System.DateTime> systemModstampField;

        private bool systemModstampFieldSpecified;

        private QueryResult tasksField;

        private QueryResult topicAssignmentsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public QueryResult ActivityHistories
        {
            get
            {
                return this.activityHistoriesField;
            }
            set
            {
                this.activityHistoriesField = value;
                this.RaisePropertyChanged("ActivityHistories");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public QueryResult AttachedContentDocuments
        {
            get
            {
                return this.attachedContentDocumentsField;
            }
            set
            {
                this.attachedContentDocumentsField = value;
                this.RaisePropertyChanged("AttachedContentDocuments");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public QueryResult Attachments
        {
            get
            {
                return this.attachmentsField;
            }
            set
            {
                this.attachmentsField = value;
                this.RaisePropertyChanged("Attachments");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public QueryResult CombinedAttachments
        {
            get
            {
                return this.combinedAttachmentsField;
            }
            set
            {
                this.combinedAttachmentsField = value;
                this.RaisePropertyChanged("CombinedAttachments");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public QueryResult ContentDocumentLinks
        {
            get
            {
                return this.contentDocumentLinksField;
            }
            set
            {
                this.contentDocumentLinksField = value;
                this.RaisePropertyChanged("ContentDocumentLinks");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public User CreatedBy
        {
            get
            {
                return this.createdByField;
            }
            set
            {
                this.createdByField = value;
                this.RaisePropertyChanged("CreatedBy");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string CreatedById
        {
            get
            {
                return this.createdByIdField;
            }
            set
            {
                this.createdByIdField = value;
                this.RaisePropertyChanged("CreatedById");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<System.DateTime> CreatedDate
        {
            get
            {
                return this.createdDateField;
            }
            set
            {
                this.createdDateField = value;
                this.RaisePropertyChanged("CreatedDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreatedDateSpecified
        {
            get
            {
                return this.createdDateFieldSpecified;
            }
            set
            {
                this.createdDateFieldSpecified = value;
                this.RaisePropertyChanged("CreatedDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string CurrencyIsoCode
        {
            get
            {
                return this.currencyIsoCodeField;
            }
            set
            {
                this.currencyIsoCodeField = value;
                this.RaisePropertyChanged("CurrencyIsoCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string EPSAFE__Authentication_Type__c
        {
            get
            {
                return this.ePSAFE__Authentication_Type__cField;
            }
            set
            {
                this.ePSAFE__Authentication_Type__cField = value;
                this.RaisePropertyChanged("EPSAFE__Authentication_Type__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string EPSAFE__Collection__c
        {
            get
            {
                return this.ePSAFE__Collection__cField;
            }
            set
            {
                this.ePSAFE__Collection__cField = value;
                this.RaisePropertyChanged("EPSAFE__Collection__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public EPSAFE__Collection__c EPSAFE__Collection__r
        {
            get
            {
                return this.ePSAFE__Collection__rField;
            }
            set
            {
                this.ePSAFE__Collection__rField = value;
                this.RaisePropertyChanged("EPSAFE__Collection__r");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string EPSAFE__Encrypted_Password__c
        {
            get
            {
                return this.ePSAFE__Encrypted_Password__cField;
            }
            set
            {
                this.ePSAFE__Encrypted_Password__cField = value;
                this.RaisePropertyChanged("EPSAFE__Encrypted_Password__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public QueryResult EPSAFE__ExternalUserSharings__r
        {
            get
            {
                return this.ePSAFE__ExternalUserSharings__rField;
            }
            set
            {
                this.ePSAFE__ExternalUserSharings__rField = value;
                this.RaisePropertyChanged("EPSAFE__ExternalUserSharings__r");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public System.Nullable<bool> EPSAFE__Has_Any_Sharing_User_Deactivated__c
        {
            get
            {
                return this.ePSAFE__Has_Any_Sharing_User_Deactivated__cField;
            }
            set
            {
                this.ePSAFE__Has_Any_Sharing_User_Deactivated__cField = value;
                this.RaisePropertyChanged("EPSAFE__Has_Any_Sharing_User_Deactivated__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EPSAFE__Has_Any_Sharing_User_Deactivated__cSpecified
        {
            get
            {
                return this.ePSAFE__Has_Any_Sharing_User_Deactivated__cFieldSpecified;
            }
            set
            {
                this.ePSAFE__Has_Any_Sharing_User_Deactivated__cFieldSpecified = value;
                this.RaisePropertyChanged("EPSAFE__Has_Any_Sharing_User_Deactivated__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public string EPSAFE__Has_Password_Expired__c
        {
            get
            {
                return this.ePSAFE__Has_Password_Expired__cField;
            }
            set
            {
                this.ePSAFE__Has_Password_Expired__cField = value;
                this.RaisePropertyChanged("EPSAFE__Has_Password_Expired__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<bool> EPSAFE__IsFavourite__c
        {
            get
            {
                return this.ePSAFE__IsFavourite__cField;
            }
            set
            {
                this.ePSAFE__IsFavourite__cField = value;
                this.RaisePropertyChanged("EPSAFE__IsFavourite__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EPSAFE__IsFavourite__cSpecified
        {
            get
            {
                return this.ePSAFE__IsFavourite__cFieldSpecified;
            }
            set
            {
                this.ePSAFE__IsFavourite__cFieldSpecified = value;
                this.RaisePropertyChanged("EPSAFE__IsFavourite__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=17)]
        public System.Nullable<System.DateTime> EPSAFE__Last_Password_Changed_On__c
        {
            get
            {
                return this.ePSAFE__Last_Password_Changed_On__cField;
            }
            set
            {
                this.ePSAFE__Last_Password_Changed_On__cField = value;
                this.RaisePropertyChanged("EPSAFE__Last_Password_Changed_On__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EPSAFE__Last_Password_Changed_On__cSpecified
        {
            get
            {
                return this.ePSAFE__Last_Password_Changed_On__cFieldSpecified;
            }
            set
            {
                this.ePSAFE__Last_Password_Changed_On__cFieldSpecified = value;
                this.RaisePropertyChanged("EPSAFE__Last_Password_Changed_On__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public string EPSAFE__OAuth_Service_URL__c
        {
            get
            {
                return this.ePSAFE__OAuth_Service_URL__cField;
            }
            set
            {
                this.ePSAFE__OAuth_Service_URL__cField = value;
                this.RaisePropertyChanged("EPSAFE__OAuth_Service_URL__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public string EPSAFE__OAuth_Token__c
        {
            get
            {
                return this.ePSAFE__OAuth_Token__cField;
            }
            set
            {
                this.ePSAFE__OAuth_Token__cField = value;
                this.RaisePropertyChanged("EPSAFE__OAuth_Token__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public string EPSAFE__Other_Info__c
        {
            get
            {
                return this.ePSAFE__Other_Info__cField;
            }
            set
            {
                this.ePSAFE__Other_Info__cField = value;
                this.RaisePropertyChanged("EPSAFE__Other_Info__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public System.Nullable<double> EPSAFE__Password_Expiration_Period__c
        {
            get
            {
                return this.ePSAFE__Password_Expiration_Period__cField;
            }
            set
            {
                this.ePSAFE__Password_Expiration_Period__cField = value;
                this.RaisePropertyChanged("EPSAFE__Password_Expiration_Period__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EPSAFE__Password_Expiration_Period__cSpecified
        {
            get
            {
                return this.ePSAFE__Password_Expiration_Period__cFieldSpecified;
            }
            set
            {
                this.ePSAFE__Password_Expiration_Period__cFieldSpecified = value;
                this.RaisePropertyChanged("EPSAFE__Password_Expiration_Period__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public string EPSAFE__Password__c
        {
            get
            {
                return this.ePSAFE__Password__cField;
            }
            set
            {
                this.ePSAFE__Password__cField = value;
                this.RaisePropertyChanged("EPSAFE__Password__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public string EPSAFE__Post_Data_Format__c
        {
            get
            {
                return this.ePSAFE__Post_Data_Format__cField;
            }
            set
            {
                this.ePSAFE__Post_Data_Format__cField = value;
                this.RaisePropertyChanged("EPSAFE__Post_Data_Format__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public string EPSAFE__Server__c
        {
            get
            {
                return this.ePSAFE__Server__cField;
            }
            set
            {
                this.ePSAFE__Server__cField = value;
                this.RaisePropertyChanged("EPSAFE__Server__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public string EPSAFE__Service__c
        {
            get
            {
                return this.ePSAFE__Service__cField;
            }
            set
            {
                this.ePSAFE__Service__cField = value;
                this.RaisePropertyChanged("EPSAFE__Service__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public QueryResult EPSAFE__Sharing_Notifications__r
        {
            get
            {
                return this.ePSAFE__Sharing_Notifications__rField;
            }
            set
            {
                this.ePSAFE__Sharing_Notifications__rField = value;
                this.RaisePropertyChanged("EPSAFE__Sharing_Notifications__r");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public string EPSAFE__URL_Format__c
        {
            get
            {
                return this.ePSAFE__URL_Format__cField;
            }
            set
            {
                this.ePSAFE__URL_Format__cField = value;
                this.RaisePropertyChanged("EPSAFE__URL_Format__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public string EPSAFE__User_Name__c
        {
            get
            {
                return this.ePSAFE__User_Name__cField;
            }
            set
            {
                this.ePSAFE__User_Name__cField = value;
                this.RaisePropertyChanged("EPSAFE__User_Name__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public QueryResult Emails
        {
            get
            {
                return this.emailsField;
            }
            set
            {
                this.emailsField = value;
                this.RaisePropertyChanged("Emails");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public QueryResult Events
        {
            get
            {
                return this.eventsField;
            }
            set
            {
                this.eventsField = value;
                this.RaisePropertyChanged("Events");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public QueryResult FeedSubscriptionsForEntity
        {
            get
            {
                return this.feedSubscriptionsForEntityField;
            }
            set
            {
                this.feedSubscriptionsForEntityField = value;
                this.RaisePropertyChanged("FeedSubscriptionsForEntity");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public QueryResult Histories
        {
            get
            {
                return this.historiesField;
            }
            set
            {
                this.historiesField = value;
                this.RaisePropertyChanged("Histories");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public System.Nullable<bool> IsDeleted
        {
            get
            {
                return this.isDeletedField;
            }
            set
            {
                this.isDeletedField = value;
                this.RaisePropertyChanged("IsDeleted");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsDeletedSpecified
        {
            get
            {
                return this.isDeletedFieldSpecified;
            }
            set
            {
                this.isDeletedFieldSpecified = value;
                this.RaisePropertyChanged("IsDeletedSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public System.Nullable<bool> Is_User_Active__c
        {
            get
            {
                return this.is_User_Active__cField;
            }
            set
            {
                this.is_User_Active__cField = value;
                this.RaisePropertyChanged("Is_User_Active__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Is_User_Active__cSpecified
        {
            get
            {
                return this.is_User_Active__cFieldSpecified;
            }
            set
            {
                this.is_User_Active__cFieldSpecified = value;
                this.RaisePropertyChanged("Is_User_Active__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=35)]
        public System.Nullable<System.DateTime> LastActivityDate
        {
            get
            {
                return this.lastActivityDateField;
            }
            set
            {
                this.lastActivityDateField = value;
                this.RaisePropertyChanged("LastActivityDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastActivityDateSpecified
        {
            get
            {
                return this.lastActivityDateFieldSpecified;
            }
            set
            {
                this.lastActivityDateFieldSpecified = value;
                this.RaisePropertyChanged("LastActivityDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public User LastModifiedBy
        {
            get
            {
                return this.lastModifiedByField;
            }
            set
            {
                this.lastModifiedByField = value;
                this.RaisePropertyChanged("LastModifiedBy");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public string LastModifiedById
        {
            get
            {
                return this.lastModifiedByIdField;
            }
            set
            {
                this.lastModifiedByIdField = value;
                this.RaisePropertyChanged("LastModifiedById");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        public System.Nullable<System.DateTime> LastModifiedDate
        {
            get
            {
                return this.lastModifiedDateField;
            }
            set
            {
                this.lastModifiedDateField = value;
                this.RaisePropertyChanged("LastModifiedDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastModifiedDateSpecified
        {
            get
            {
                return this.lastModifiedDateFieldSpecified;
            }
            set
            {
                this.lastModifiedDateFieldSpecified = value;
                this.RaisePropertyChanged("LastModifiedDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        public System.Nullable<System.DateTime> LastReferencedDate
        {
            get
            {
                return this.lastReferencedDateField;
            }
            set
            {
                this.lastReferencedDateField = value;
                this.RaisePropertyChanged("LastReferencedDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastReferencedDateSpecified
        {
            get
            {
                return this.lastReferencedDateFieldSpecified;
            }
            set
            {
                this.lastReferencedDateFieldSpecified = value;
                this.RaisePropertyChanged("LastReferencedDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        public System.Nullable<System.DateTime> LastViewedDate
        {
            get
            {
                return this.lastViewedDateField;
            }
            set
            {
                this.lastViewedDateField = value;
                this.RaisePropertyChanged("LastViewedDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastViewedDateSpecified
        {
            get
            {
                return this.lastViewedDateFieldSpecified;
            }
            set
            {
                this.lastViewedDateFieldSpecified = value;
                this.RaisePropertyChanged("LastViewedDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        public QueryResult Notes
        {
            get
            {
                return this.notesField;
            }
            set
            {
                this.notesField = value;
                this.RaisePropertyChanged("Notes");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        public QueryResult NotesAndAttachments
        {
            get
            {
                return this.notesAndAttachmentsField;
            }
            set
            {
                this.notesAndAttachmentsField = value;
                this.RaisePropertyChanged("NotesAndAttachments");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        public QueryResult OpenActivities
        {
            get
            {
                return this.openActivitiesField;
            }
            set
            {
                this.openActivitiesField = value;
                this.RaisePropertyChanged("OpenActivities");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        public Name Owner
        {
            get
            {
                return this.ownerField;
            }
            set
            {
                this.ownerField = value;
                this.RaisePropertyChanged("Owner");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        public string OwnerId
        {
            get
            {
                return this.ownerIdField;
            }
            set
            {
                this.ownerIdField = value;
                this.RaisePropertyChanged("OwnerId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        public QueryResult ProcessInstances
        {
            get
            {
                return this.processInstancesField;
            }
            set
            {
                this.processInstancesField = value;
                this.RaisePropertyChanged("ProcessInstances");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
        public QueryResult ProcessSteps
        {
            get
            {
                return this.processStepsField;
            }
            set
            {
                this.processStepsField = value;
                this.RaisePropertyChanged("ProcessSteps");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
        public QueryResult RecordAssociatedGroups
        {
            get
            {
                return this.recordAssociatedGroupsField;
            }
            set
            {
                this.recordAssociatedGroupsField = value;
                this.RaisePropertyChanged("RecordAssociatedGroups");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        public QueryResult Shares
        {
            get
            {
                return this.sharesField;
            }
            set
            {
                this.sharesField = value;
                this.RaisePropertyChanged("Shares");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        public System.Nullable<System.DateTime> SystemModstamp
        {
            get
            {
                return this.systemModstampField;
            }
            set
            {
                this.systemModstampField = value;
                this.RaisePropertyChanged("SystemModstamp");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SystemModstampSpecified
        {
            get
            {
                return this.systemModstampFieldSpecified;
            }
            set
            {
                this.systemModstampFieldSpecified = value;
                this.RaisePropertyChanged("SystemModstampSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
        public QueryResult Tasks
        {
            get
            {
                return this.tasksField;
            }
            set
            {
                this.tasksField = value;
                this.RaisePropertyChanged("Tasks");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        public QueryResult TopicAssignments
        {
            get
            {
                return this.topicAssignmentsField;
            }
            set
            {
                this.topicAssignmentsField = value;
                this.RaisePropertyChanged("TopicAssignments");
            }
        }
    }
}
