using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace landevo.sforce.webapp.SFWebServiceFTPAttachment
{
    [GeneratedCode("System.Xml", "4.6.1532.0")]
    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public class Contract : sObject
    {
        private Account accountField;

        private string accountIdField;

        private User activatedByField;

        private string activatedByIdField;

        private DateTime? activatedDateField;

        private bool activatedDateFieldSpecified;

        private QueryResult activityHistoriesField;

        private QueryResult approvalsField;

        private QueryResult attachedContentDocumentsField;

        private QueryResult attachmentsField;

        private string billingCityField;

        private string billingCountryField;

        private string billingGeocodeAccuracyField;

        private double? billingLatitudeField;

        private bool billingLatitudeFieldSpecified;

        private double? billingLongitudeField;

        private bool billingLongitudeFieldSpecified;

        private string billingPostalCodeField;

        private string billingStateField;

        private string billingStreetField;

        private QueryResult combinedAttachmentsField;

        private User companySignedField;

        private DateTime? companySignedDateField;

        private bool companySignedDateFieldSpecified;

        private string companySignedIdField;

        private QueryResult contentDocumentLinksField;

        private QueryResult contractContactRolesField;

        private string contractNumberField;

        private int? contractTermField;

        private bool contractTermFieldSpecified;

        private User createdByField;

        private string createdByIdField;

        private DateTime? createdDateField;

        private bool createdDateFieldSpecified;

        private string currencyIsoCodeField;

        private Contact customerSignedField;

        private DateTime? customerSignedDateField;

        private bool customerSignedDateFieldSpecified;

        private string customerSignedIdField;

        private string customerSignedTitleField;

        private string descriptionField;

        private QueryResult emailsField;

        private DateTime? endDateField;

        private bool endDateFieldSpecified;

        private QueryResult eventsField;

        private QueryResult feedSubscriptionsForEntityField;

        private QueryResult feedsField;

        private QueryResult historiesField;

        private bool? isDeletedField;

        private bool isDeletedFieldSpecified;

        private DateTime? lastActivityDateField;

        private bool lastActivityDateFieldSpecified;

        private DateTime? lastApprovedDateField;

        private bool lastApprovedDateFieldSpecified;

        private User lastModifiedByField;

        private string lastModifiedByIdField;

        private DateTime? lastModifiedDateField;

        private bool lastModifiedDateFieldSpecified;

        private DateTime? lastReferencedDateField;

        private bool lastReferencedDateFieldSpecified;

        private DateTime? lastViewedDateField;

        private bool lastViewedDateFieldSpecified;

        private string nameField;

        private QueryResult notesField;

        private QueryResult notesAndAttachmentsField;

        private QueryResult openActivitiesField;

        private QueryResult opportunitiesField;

        private User ownerField;

        private string ownerExpirationNoticeField;

        private string ownerIdField;

        private QueryResult processInstancesField;

        private QueryResult processStepsField;

        private QueryResult quotesField;

        private QueryResult recordAssociatedGroupsField;

        private string shippingCityField;

        private string shippingCountryField;

        private string shippingGeocodeAccuracyField;

        private double? shippingLatitudeField;

        private bool shippingLatitudeFieldSpecified;

        private double? shippingLongitudeField;

        private bool shippingLongitudeFieldSpecified;

        private string shippingPostalCodeField;

        private string shippingStateField;

        private string shippingStreetField;

        private string specialTermsField;

        private DateTime? startDateField;

        private bool startDateFieldSpecified;

        private string statusField;

        private string statusCodeField;

        private DateTime? systemModstampField;

        private bool systemModstampFieldSpecified;

        private QueryResult tasksField;

        private QueryResult topicAssignmentsField;

        [XmlElement(IsNullable = true, Order = 0)]
        public Account Account
        {
            get
            {
                return this.accountField;
            }

            set
            {
                this.accountField = value;
                RaisePropertyChanged("Account");
            }
        }

        [XmlElement(IsNullable = true, Order = 1)]
        public string AccountId
        {
            get
            {
                return this.accountIdField;
            }

            set
            {
                this.accountIdField = value;
                RaisePropertyChanged("AccountId");
            }
        }

        [XmlElement(IsNullable = true, Order = 2)]
        public User ActivatedBy
        {
            get
            {
                return this.activatedByField;
            }

            set
            {
                this.activatedByField = value;
                RaisePropertyChanged("ActivatedBy");
            }
        }

        [XmlElement(IsNullable = true, Order = 3)]
        public string ActivatedById
        {
            get
            {
                return this.activatedByIdField;
            }

            set
            {
                this.activatedByIdField = value;
                RaisePropertyChanged("ActivatedById");
            }
        }

        [XmlElement(IsNullable = true, Order = 4)]
        public DateTime? ActivatedDate
        {
            get
            {
                return this.activatedDateField;
            }

            set
            {
                this.activatedDateField = value;
                RaisePropertyChanged("ActivatedDate");
            }
        }

        [XmlIgnore]
        public bool ActivatedDateSpecified
        {
            get
            {
                return this.activatedDateFieldSpecified;
            }

            set
            {
                this.activatedDateFieldSpecified = value;
                RaisePropertyChanged("ActivatedDateSpecified");
            }
        }

        [XmlElement(IsNullable = true, Order = 5)]
        public QueryResult ActivityHistories
        {
            get
            {
                return this.activityHistoriesField;
            }

            set
            {
                this.activityHistoriesField = value;
                RaisePropertyChanged("ActivityHistories");
            }
        }

        [XmlElement(IsNullable = true, Order = 6)]
        public QueryResult Approvals
        {
            get
            {
                return this.approvalsField;
            }

            set
            {
                this.approvalsField = value;
                RaisePropertyChanged("Approvals");
            }
        }

        [XmlElement(IsNullable = true, Order = 7)]
        public QueryResult AttachedContentDocuments
        {
            get
            {
                return this.attachedContentDocumentsField;
            }

            set
            {
                this.attachedContentDocumentsField = value;
                RaisePropertyChanged("AttachedContentDocuments");
            }
        }

        [XmlElement(IsNullable = true, Order = 8)]
        public QueryResult Attachments
        {
            get
            {
                return this.attachmentsField;
            }

            set
            {
                this.attachmentsField = value;
                RaisePropertyChanged("Attachments");
            }
        }

        [XmlElement(IsNullable = true, Order = 9)]
        public string BillingCity
        {
            get
            {
                return this.billingCityField;
            }

            set
            {
                this.billingCityField = value;
                RaisePropertyChanged("BillingCity");
            }
        }

        [XmlElement(IsNullable = true, Order = 10)]
        public string BillingCountry
        {
            get
            {
                return this.billingCountryField;
            }

            set
            {
                this.billingCountryField = value;
                RaisePropertyChanged("BillingCountry");
            }
        }

        [XmlElement(IsNullable = true, Order = 11)]
        public string BillingGeocodeAccuracy
        {
            get
            {
                return this.billingGeocodeAccuracyField;
            }

            set
            {
                this.billingGeocodeAccuracyField = value;
                RaisePropertyChanged("BillingGeocodeAccuracy");
            }
        }

        [XmlElement(IsNullable = true, Order = 12)]
        public double? BillingLatitude
        {
            get
            {
                return this.billingLatitudeField;
            }

            set
            {
                this.billingLatitudeField = value;
                RaisePropertyChanged("BillingLatitude");
            }
        }

        [XmlIgnore]
        public bool BillingLatitudeSpecified
        {
            get
            {
                return this.billingLatitudeFieldSpecified;
            }

            set
            {
                this.billingLatitudeFieldSpecified = value;
                RaisePropertyChanged("BillingLatitudeSpecified");
            }
        }

        [XmlElement(IsNullable = true, Order = 13)]
        public double? BillingLongitude
        {
            get
            {
                return this.billingLongitudeField;
            }

            set
            {
                this.billingLongitudeField = value;
                RaisePropertyChanged("BillingLongitude");
            }
        }

        [XmlIgnore]
        public bool BillingLongitudeSpecified
        {
            get
            {
                return this.billingLongitudeFieldSpecified;
            }

            set
            {
                this.billingLongitudeFieldSpecified = value;
                RaisePropertyChanged("BillingLongitudeSpecified");
            }
        }

        [XmlElement(IsNullable = true, Order = 14)]
        public string BillingPostalCode
        {
            get
            {
                return this.billingPostalCodeField;
            }

            set
            {
                this.billingPostalCodeField = value;
                RaisePropertyChanged("BillingPostalCode");
            }
        }

        [XmlElement(IsNullable = true, Order = 15)]
        public string BillingState
        {
            get
            {
                return this.billingStateField;
            }

            set
            {
                this.billingStateField = value;
                RaisePropertyChanged("BillingState");
            }
        }

        [XmlElement(IsNullable = true, Order = 16)]
        public string BillingStreet
        {
            get
            {
                return this.billingStreetField;
            }

            set
            {
                this.billingStreetField = value;
                RaisePropertyChanged("BillingStreet");
            }
        }

        [XmlElement(IsNullable = true, Order = 17)]
        public QueryResult CombinedAttachments
        {
            get
            {
                return this.combinedAttachmentsField;
            }

            set
            {
                this.combinedAttachmentsField = value;
                RaisePropertyChanged("CombinedAttachments");
            }
        }

        [XmlElement(IsNullable = true, Order = 18)]
        public User CompanySigned
        {
            get
            {
                return this.companySignedField;
            }

            set
            {
                this.companySignedField = value;
                RaisePropertyChanged("CompanySigned");
            }
        }

        [XmlElement(DataType = "date", IsNullable = true, Order = 19)]
        public DateTime? CompanySignedDate
        {
            get
            {
                return this.companySignedDateField;
            }

            set
            {
                this.companySignedDateField = value;
                RaisePropertyChanged("CompanySignedDate");
            }
        }

        [XmlIgnore]
        public bool CompanySignedDateSpecified
        {
            get
            {
                return this.companySignedDateFieldSpecified;
            }

            set
            {
                this.companySignedDateFieldSpecified = value;
                RaisePropertyChanged("CompanySignedDateSpecified");
            }
        }
        
        [XmlElement(IsNullable = true, Order = 20)]
        public string CompanySignedId
        {
            get
            {
                return this.companySignedIdField;
            }

            set
            {
                this.companySignedIdField = value;
                RaisePropertyChanged("CompanySignedId");
            }
        }

        [XmlElement(IsNullable = true, Order = 21)]
        public QueryResult ContentDocumentLinks
        {
            get
            {
                return this.contentDocumentLinksField;
            }

            set
            {
                this.contentDocumentLinksField = value;
                RaisePropertyChanged("ContentDocumentLinks");
            }
        }

        [XmlElement(IsNullable = true, Order = 22)]
        public QueryResult ContractContactRoles
        {
            get
            {
                return this.contractContactRolesField;
            }

            set
            {
                this.contractContactRolesField = value;
                RaisePropertyChanged("ContractContactRoles");
            }
        }

        [XmlElement(IsNullable = true, Order = 23)]
        public string ContractNumber
        {
            get
            {
                return this.contractNumberField;
            }

            set
            {
                this.contractNumberField = value;
                RaisePropertyChanged("ContractNumber");
            }
        }

        [XmlElement(IsNullable = true, Order = 24)]
        public int? ContractTerm
        {
            get
            {
                return this.contractTermField;
            }

            set
            {
                this.contractTermField = value;
                RaisePropertyChanged("ContractTerm");
            }
        }

        [XmlIgnore]
        public bool ContractTermSpecified
        {
            get
            {
                return this.contractTermFieldSpecified;
            }

            set
            {
                this.contractTermFieldSpecified = value;
                RaisePropertyChanged("ContractTermSpecified");
            }
        }

        [XmlElement(IsNullable = true, Order = 25)]
        public User CreatedBy
        {
            get
            {
                return this.createdByField;
            }

            set
            {
                this.createdByField = value;
                RaisePropertyChanged("CreatedBy");
            }
        }

        [XmlElement(IsNullable = true, Order = 26)]
        public string CreatedById
        {
            get
            {
                return this.createdByIdField;
            }

            set
            {
                this.createdByIdField = value;
                RaisePropertyChanged("CreatedById");
            }
        }

        [XmlElement(IsNullable = true, Order = 27)]
        public DateTime? CreatedDate
        {
            get
            {
                return this.createdDateField;
            }

            set
            {
                this.createdDateField = value;
                RaisePropertyChanged("CreatedDate");
            }
        }

        [XmlIgnore]
        public bool CreatedDateSpecified
        {
            get
            {
                return this.createdDateFieldSpecified;
            }

            set
            {
                this.createdDateFieldSpecified = value;
                RaisePropertyChanged("CreatedDateSpecified");
            }
        }

        [XmlElement(IsNullable = true, Order = 28)]
        public string CurrencyIsoCode
        {
            get
            {
                return this.currencyIsoCodeField;
            }

            set
            {
                this.currencyIsoCodeField = value;
                RaisePropertyChanged("CurrencyIsoCode");
            }
        }

        [XmlElement(IsNullable = true, Order = 29)]
        public Contact CustomerSigned
        {
            get
            {
                return this.customerSignedField;
            }

            set
            {
                this.customerSignedField = value;
                RaisePropertyChanged("CustomerSigned");
            }
        }

        [XmlElement(DataType = "date", IsNullable = true, Order = 30)]
        public DateTime? CustomerSignedDate
        {
            get
            {
                return this.customerSignedDateField;
            }

            set
            {
                this.customerSignedDateField = value;
                RaisePropertyChanged("CustomerSignedDate");
            }
        }

        [XmlIgnore]
        public bool CustomerSignedDateSpecified
        {
            get
            {
                return this.customerSignedDateFieldSpecified;
            }

            set
            {
                this.customerSignedDateFieldSpecified = value;
                RaisePropertyChanged("CustomerSignedDateSpecified");
            }
        }
        
        [XmlElement(IsNullable = true, Order = 31)]
        public string CustomerSignedId
        {
            get
            {
                return this.customerSignedIdField;
            }

            set
            {
                this.customerSignedIdField = value;
                RaisePropertyChanged("CustomerSignedId");
            }
        }

        [XmlElement(IsNullable = true, Order = 32)]
        public string CustomerSignedTitle
        {
            get
            {
                return this.customerSignedTitleField;
            }

            set
            {
                this.customerSignedTitleField = value;
                RaisePropertyChanged("CustomerSignedTitle");
            }
        }

        [XmlElement(IsNullable = true, Order = 33)]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }

            set
            {
                this.descriptionField = value;
                RaisePropertyChanged("Description");
            }
        }

        [XmlElement(IsNullable = true, Order = 34)]
        public QueryResult Emails
        {
            get
            {
                return this.emailsField;
            }

            set
            {
                this.emailsField = value;
                RaisePropertyChanged("Emails");
            }
        }

        [XmlElement(DataType = "date", IsNullable = true, Order = 35)]
        public DateTime? EndDate
        {
            get
            {
                return this.endDateField;
            }

            set
            {
                this.endDateField = value;
                RaisePropertyChanged("EndDate");
            }
        }

        [XmlIgnore]
        public bool EndDateSpecified
        {
            get
            {
                return this.endDateFieldSpecified;
            }

            set
            {
                this.endDateFieldSpecified = value;
                RaisePropertyChanged("EndDateSpecified");
            }
        }

        [XmlElement(IsNullable = true, Order = 36)]
        public QueryResult Events
        {
            get
            {
                return this.eventsField;
            }

            set
            {
                this.eventsField = value;
                RaisePropertyChanged("Events");
            }
        }

        [XmlElement(IsNullable = true, Order = 37)]
        public QueryResult FeedSubscriptionsForEntity
        {
            get
            {
                return this.feedSubscriptionsForEntityField;
            }

            set
            {
                this.feedSubscriptionsForEntityField = value;
                RaisePropertyChanged("FeedSubscriptionsForEntity");
            }
        }

        [XmlElement(IsNullable = true, Order = 38)]
        public QueryResult Feeds
        {
            get
            {
                return this.feedsField;
            }

            set
            {
                this.feedsField = value;
                RaisePropertyChanged("Feeds");
            }
        }

        [XmlElement(IsNullable = true, Order = 39)]
        public QueryResult Histories
        {
            get
            {
                return this.historiesField;
            }

            set
            {
                this.historiesField = value;
                RaisePropertyChanged("Histories");
            }
        }

        [XmlElement(IsNullable = true, Order = 40)]
        public bool? IsDeleted
        {
            get
            {
                return this.isDeletedField;
            }

            set
            {
                this.isDeletedField = value;
                RaisePropertyChanged("IsDeleted");
            }
        }

        [XmlIgnore]
        public bool IsDeletedSpecified
        {
            get
            {
                return this.isDeletedFieldSpecified;
            }

            set
            {
                this.isDeletedFieldSpecified = value;
                RaisePropertyChanged("IsDeletedSpecified");
            }
        }

        [XmlElement(DataType = "date", IsNullable = true, Order = 41)]
        public DateTime? LastActivityDate
        {
            get
            {
                return this.lastActivityDateField;
            }

            set
            {
                this.lastActivityDateField = value;
                RaisePropertyChanged("LastActivityDate");
            }
        }

        [XmlIgnore]
        public bool LastActivityDateSpecified
        {
            get
            {
                return this.lastActivityDateFieldSpecified;
            }

            set
            {
                this.lastActivityDateFieldSpecified = value;
                RaisePropertyChanged("LastActivityDateSpecified");
            }
        }

        [XmlElement(IsNullable = true, Order = 42)]
        public DateTime? LastApprovedDate
        {
            get
            {
                return this.lastApprovedDateField;
            }

            set
            {
                this.lastApprovedDateField = value;
                RaisePropertyChanged("LastApprovedDate");
            }
        }

        [XmlIgnore]
        public bool LastApprovedDateSpecified
        {
            get
            {
                return this.lastApprovedDateFieldSpecified;
            }

            set
            {
                this.lastApprovedDateFieldSpecified = value;
                RaisePropertyChanged("LastApprovedDateSpecified");
            }
        }

        [XmlElement(IsNullable = true, Order = 43)]
        public User LastModifiedBy
        {
            get
            {
                return this.lastModifiedByField;
            }

            set
            {
                this.lastModifiedByField = value;
                RaisePropertyChanged("LastModifiedBy");
            }
        }

        [XmlElement(IsNullable = true, Order = 44)]
        public string LastModifiedById
        {
            get
            {
                return this.lastModifiedByIdField;
            }

            set
            {
                this.lastModifiedByIdField = value;
                RaisePropertyChanged("LastModifiedById");
            }
        }

        [XmlElement(IsNullable = true, Order = 45)]
        public DateTime? LastModifiedDate
        {
            get
            {
                return this.lastModifiedDateField;
            }

            set
            {
                this.lastModifiedDateField = value;
                RaisePropertyChanged("LastModifiedDate");
            }
        }

        [XmlIgnore]
        public bool LastModifiedDateSpecified
        {
            get
            {
                return this.lastModifiedDateFieldSpecified;
            }

            set
            {
                this.lastModifiedDateFieldSpecified = value;
                RaisePropertyChanged("LastModifiedDateSpecified");
            }
        }

        [XmlElement(IsNullable = true, Order = 46)]
        public DateTime? LastReferencedDate
        {
            get
            {
                return this.lastReferencedDateField;
            }

            set
            {
                this.lastReferencedDateField = value;
                RaisePropertyChanged("LastReferencedDate");
            }
        }

        [XmlIgnore]
        public bool LastReferencedDateSpecified
        {
            get
            {
                return this.lastReferencedDateFieldSpecified;
            }

            set
            {
                this.lastReferencedDateFieldSpecified = value;
                RaisePropertyChanged("LastReferencedDateSpecified");
            }
        }

        [XmlElement(IsNullable = true, Order = 47)]
        public DateTime? LastViewedDate
        {
            get
            {
                return this.lastViewedDateField;
            }

            set
            {
                this.lastViewedDateField = value;
                RaisePropertyChanged("LastViewedDate");
            }
        }

        [XmlIgnore]
        public bool LastViewedDateSpecified
        {
            get
            {
                return this.lastViewedDateFieldSpecified;
            }

            set
            {
                this.lastViewedDateFieldSpecified = value;
                RaisePropertyChanged("LastViewedDateSpecified");
            }
        }
        
        [XmlElement(IsNullable = true, Order = 48)]
        public string Name
        {
            get
            {
                return this.nameField;
            }

            set
            {
                this.nameField = value;
                RaisePropertyChanged("Name");
            }
        }

        [XmlElement(IsNullable = true, Order = 49)]
        public QueryResult Notes
        {
            get
            {
                return this.notesField;
            }

            set
            {
                this.notesField = value;
                RaisePropertyChanged("Notes");
            }
        }

        [XmlElement(IsNullable = true, Order = 50)]
        public QueryResult NotesAndAttachments
        {
            get
            {
                return this.notesAndAttachmentsField;
            }

            set
            {
                this.notesAndAttachmentsField = value;
                RaisePropertyChanged("NotesAndAttachments");
            }
        }

        [XmlElement(IsNullable = true, Order = 51)]
        public QueryResult OpenActivities
        {
            get
            {
                return this.openActivitiesField;
            }

            set
            {
                this.openActivitiesField = value;
                RaisePropertyChanged("OpenActivities");
            }
        }

        [XmlElement(IsNullable = true, Order = 52)]
        public QueryResult Opportunities
        {
            get
            {
                return this.opportunitiesField;
            }

            set
            {
                this.opportunitiesField = value;
                RaisePropertyChanged("Opportunities");
            }
        }

        [XmlElement(IsNullable = true, Order = 53)]
        public User Owner
        {
            get
            {
                return this.ownerField;
            }

            set
            {
                this.ownerField = value;
                RaisePropertyChanged("Owner");
            }
        }

        [XmlElement(IsNullable = true, Order = 54)]
        public string OwnerExpirationNotice
        {
            get
            {
                return this.ownerExpirationNoticeField;
            }

            set
            {
                this.ownerExpirationNoticeField = value;
                RaisePropertyChanged("OwnerExpirationNotice");
            }
        }

        [XmlElement(IsNullable = true, Order = 55)]
        public string OwnerId
        {
            get
            {
                return this.ownerIdField;
            }

            set
            {
                this.ownerIdField = value;
                RaisePropertyChanged("OwnerId");
            }
        }

        [XmlElement(IsNullable = true, Order = 56)]
        public QueryResult ProcessInstances
        {
            get
            {
                return this.processInstancesField;
            }

            set
            {
                this.processInstancesField = value;
                RaisePropertyChanged("ProcessInstances");
            }
        }

        [XmlElement(IsNullable = true, Order = 57)]
        public QueryResult ProcessSteps
        {
            get
            {
                return this.processStepsField;
            }

            set
            {
                this.processStepsField = value;
                RaisePropertyChanged("ProcessSteps");
            }
        }

        [XmlElement(IsNullable = true, Order = 58)]
        public QueryResult Quotes
        {
            get
            {
                return this.quotesField;
            }

            set
            {
                this.quotesField = value;
                RaisePropertyChanged("Quotes");
            }
        }

        [XmlElement(IsNullable = true, Order = 59)]
        public QueryResult RecordAssociatedGroups
        {
            get
            {
                return this.recordAssociatedGroupsField;
            }

            set
            {
                this.recordAssociatedGroupsField = value;
                RaisePropertyChanged("RecordAssociatedGroups");
            }
        }

        [XmlElement(IsNullable = true, Order = 60)]
        public string ShippingCity
        {
            get
            {
                return this.shippingCityField;
            }

            set
            {
                this.shippingCityField = value;
                RaisePropertyChanged("ShippingCity");
            }
        }

        [XmlElement(IsNullable = true, Order = 61)]
        public string ShippingCountry
        {
            get
            {
                return this.shippingCountryField;
            }

            set
            {
                this.shippingCountryField = value;
                RaisePropertyChanged("ShippingCountry");
            }
        }

        [XmlElement(IsNullable = true, Order = 62)]
        public string ShippingGeocodeAccuracy
        {
            get
            {
                return this.shippingGeocodeAccuracyField;
            }

            set
            {
                this.shippingGeocodeAccuracyField = value;
                RaisePropertyChanged("ShippingGeocodeAccuracy");
            }
        }

        [XmlElement(IsNullable = true, Order = 63)]
        public double? ShippingLatitude
        {
            get
            {
                return this.shippingLatitudeField;
            }

            set
            {
                this.shippingLatitudeField = value;
                RaisePropertyChanged("ShippingLatitude");
            }
        }

        [XmlIgnore]
        public bool ShippingLatitudeSpecified
        {
            get
            {
                return this.shippingLatitudeFieldSpecified;
            }

            set
            {
                this.shippingLatitudeFieldSpecified = value;
                RaisePropertyChanged("ShippingLatitudeSpecified");
            }
        }

        [XmlElement(IsNullable = true, Order = 64)]
        public double? ShippingLongitude
        {
            get
            {
                return this.shippingLongitudeField;
            }

            set
            {
                this.shippingLongitudeField = value;
                RaisePropertyChanged("ShippingLongitude");
            }
        }

        [XmlIgnore]
        public bool ShippingLongitudeSpecified
        {
            get
            {
                return this.shippingLongitudeFieldSpecified;
            }

            set
            {
                this.shippingLongitudeFieldSpecified = value;
                RaisePropertyChanged("ShippingLongitudeSpecified");
            }
        }

        [XmlElement(IsNullable = true, Order = 65)]
        public string ShippingPostalCode
        {
            get
            {
                return this.shippingPostalCodeField;
            }

            set
            {
                this.shippingPostalCodeField = value;
                RaisePropertyChanged("ShippingPostalCode");
            }
        }

        [XmlElement(IsNullable = true, Order = 66)]
        public string ShippingState
        {
            get
            {
                return this.shippingStateField;
            }

            set
            {
                this.shippingStateField = value;
                RaisePropertyChanged("ShippingState");
            }
        }

        [XmlElement(IsNullable = true, Order = 67)]
        public string ShippingStreet
        {
            get
            {
                return this.shippingStreetField;
            }

            set
            {
                this.shippingStreetField = value;
                RaisePropertyChanged("ShippingStreet");
            }
        }

        [XmlElement(IsNullable = true, Order = 68)]
        public string SpecialTerms
        {
            get
            {
                return this.specialTermsField;
            }

            set
            {
                this.specialTermsField = value;
                RaisePropertyChanged("SpecialTerms");
            }
        }

        [XmlElement(DataType = "date", IsNullable = true, Order = 69)]
        public DateTime? StartDate
        {
            get
            {
                return this.startDateField;
            }

            set
            {
                this.startDateField = value;
                RaisePropertyChanged("StartDate");
            }
        }

        [XmlIgnore]
        public bool StartDateSpecified
        {
            get
            {
                return this.startDateFieldSpecified;
            }

            set
            {
                this.startDateFieldSpecified = value;
                RaisePropertyChanged("StartDateSpecified");
            }
        }
        
        [XmlElement(IsNullable = true, Order = 70)]
        public string Status
        {
            get
            {
                return this.statusField;
            }

            set
            {
                this.statusField = value;
                RaisePropertyChanged("Status");
            }
        }

        [XmlElement(IsNullable = true, Order = 71)]
        public string StatusCode
        {
            get
            {
                return this.statusCodeField;
            }

            set
            {
                this.statusCodeField = value;
                RaisePropertyChanged("StatusCode");
            }
        }

        [XmlElement(IsNullable = true, Order = 72)]
        public DateTime? SystemModstamp
        {
            get
            {
                return this.systemModstampField;
            }

            set
            {
                this.systemModstampField = value;
                RaisePropertyChanged("SystemModstamp");
            }
        }

        [XmlIgnore]
        public bool SystemModstampSpecified
        {
            get
            {
                return this.systemModstampFieldSpecified;
            }

            set
            {
                this.systemModstampFieldSpecified = value;
                RaisePropertyChanged("SystemModstampSpecified");
            }
        }

        [XmlElement(IsNullable = true, Order = 73)]
        public QueryResult Tasks
        {
            get
            {
                return this.tasksField;
            }

            set
            {
                this.tasksField = value;
                RaisePropertyChanged("Tasks");
            }
        }

        [XmlElement(IsNullable = true, Order = 74)]
        public QueryResult TopicAssignments
        {
            get
            {
                return this.topicAssignmentsField;
            }

            set
            {
                this.topicAssignmentsField = value;
                RaisePropertyChanged("TopicAssignments");
            }
        }
    }
}
