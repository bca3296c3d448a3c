#pragma warning disable 1591

namespace landevo.sforce.webapp.SFWebServiceFTPAttachment {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public class Quote : sObject {
        
        private string account_Name__cField;
        
        private QueryResult activityHistoriesField;
        
        private string additionalCityField;
        
        private string additionalCountryField;
        
        private string additionalGeocodeAccuracyField;
        
        private System.Nullable<double> additionalLatitudeField;
        
        private bool additionalLatitudeFieldSpecified;
        
        private System.Nullable<double> additionalLongitudeField;
        
        private bool additionalLongitudeFieldSpecified;
        
        private string additionalNameField;
        
        private string additionalPostalCodeField;
        
        private string additionalStateField;
        
        private string additionalStreetField;
        
        private string address__cField;
        
        private QueryResult attachedContentDocumentsField;
        
        private QueryResult attachmentsField;
        
        private string base_Quote_Id__cField;
        
        private string billingCityField;
        
        private string billingCountryField;
        
        private string billingGeocodeAccuracyField;
        
        private System.Nullable<double> billingLatitudeField;
        
        private bool billingLatitudeFieldSpecified;
        
        private System.Nullable<double> billingLongitudeField;
        
        private bool billingLongitudeFieldSpecified;
        
        private string billingNameField;
        
        private string billingPostalCodeField;
        
        private string billingStateField;
        
        private string billingStreetField;
        
        private string client_Signatory__cField;
        
        private Contact client_Signatory__rField;
        
        private QueryResult combinedAttachmentsField;
        
        private Contact contactField;
        
        private string contactIdField;
        
        private QueryResult contentDocumentLinksField;
        
        private System.Nullable<bool> contract_Auto_Renewal__cField;
        
        private bool contract_Auto_Renewal__cFieldSpecified;
        
        private System.Nullable<System.DateTime> contract_End_Date__cField;
        
        private bool contract_End_Date__cFieldSpecified;
        
        private System.Nullable<double> contract_Period_months__cField;
        
        private bool contract_Period_months__cFieldSpecified;
        
        private System.Nullable<System.DateTime> contract_Start_Date__cField;
        
        private bool contract_Start_Date__cFieldSpecified;
        
        private User createdByField;
        
        private string createdByIdField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private bool createdDateFieldSpecified;
        
        private string currencyIsoCodeField;
        
        private System.Nullable<System.DateTime> date__cField;
        
        private bool date__cFieldSpecified;
        
        private string descriptionField;
        
        private System.Nullable<double> discountField;
        
        private bool discountFieldSpecified;
        
        private System.Nullable<double> early_Termination_Fees__cField;
        
        private bool early_Termination_Fees__cFieldSpecified;
        
        private string emailField;
        
        private QueryResult emailsField;
        
        private string estimated_Delivery__cField;
        
        private QueryResult eventsField;
        
        private System.Nullable<System.DateTime> expirationDateField;
        
        private bool expirationDateFieldSpecified;
        
        private string faxField;
        
        private QueryResult feedSubscriptionsForEntityField;
        
        private QueryResult feedsField;
        
        private System.Nullable<double> grandTotalField;
        
        private bool grandTotalFieldSpecified;
        
        private string initiation_Fees__cField;
        
        private System.Nullable<bool> isDeletedField;
        
        private bool isDeletedFieldSpecified;
        
        private System.Nullable<bool> isSyncingField;
        
        private bool isSyncingFieldSpecified;
        
        private User lastModifiedByField;
        
        private string lastModifiedByIdField;
        
        private System.Nullable<System.DateTime> lastModifiedDateField;
        
        private bool lastModifiedDateFieldSpecified;
        
        private System.Nullable<System.DateTime> lastReferencedDateField;
        
        private bool lastReferencedDateFieldSpecified;
        
        private System.Nullable<System.DateTime> lastViewedDateField;
        
        private bool lastViewedDateFieldSpecified;
        
        private System.Nullable<double> late_Payment_Charge__cField;
        
        private bool late_Payment_Charge__cFieldSpecified;
        
        private System.Nullable<int> lineItemCountField;
        
        private bool lineItemCountFieldSpecified;
        
        private System.Nullable<double> monthly_Total__cField;
        
        private bool monthly_Total__cFieldSpecified;
        
        private string nameField;
        
        private QueryResult notesField;
        
        private QueryResult notesAndAttachmentsField;
        
        private System.Nullable<double> notice_Period_months__cField;
        
        private bool notice_Period_months__cFieldSpecified;
        
        private QueryResult openActivitiesField;
        
        private Opportunity opportunityField;
        
        private string opportunityIdField;
        
        private Name ownerField;
        
        private string ownerIdField;
        
        private string payment_Terms__cField;
        
        private string phoneField;
        
        private Pricebook2 pricebook2Field;
        
        private string pricebook2IdField;
        
        private QueryResult processInstancesField;
        
        private QueryResult processStepsField;
        
        private string project_Assumptions__cField;
        
        private string proposal_Header__cField;
        
        private QueryResult quoteDocumentsField;
        
        private QueryResult quoteLineItemsField;
        
        private string quoteNumberField;
        
        private string quoteToCityField;
        
        private string quoteToCountryField;
        
        private string quoteToGeocodeAccuracyField;
        
        private System.Nullable<double> quoteToLatitudeField;
        
        private bool quoteToLatitudeFieldSpecified;
        
        private System.Nullable<double> quoteToLongitudeField;
        
        private bool quoteToLongitudeFieldSpecified;
        
        private string quoteToNameField;
        
        private string quoteToPostalCodeField;
        
        private string quoteToStateField;
        
        private string quoteToStreetField;
        
        private string service_Provider_Address__cField;
        
        private string service_Provider__cField;
        
        private Account service_Provider__rField;
        
        private string shippingCityField;
        
        private string shippingCountryField;
        
        private string shippingGeocodeAccuracyField;
        
        private System.Nullable<double> shippingHandlingField;
        
        private bool shippingHandlingFieldSpecified;
        
        private System.Nullable<double> shippingLatitudeField;
        
        private bool shippingLatitudeFieldSpecified;
        
        private System.Nullable<double> shippingLongitudeField;
        
        private bool shippingLongitudeFieldSpecified;
        
        private string shippingNameField;
        
        private string shippingPostalCodeField;
        
        private string shippingStateField;
        
        private string shippingStreetField;
        
        private string signatory__cField;
        
        private User signatory__rField;
        
        private string specifications__cField;
        
        private string statusField;
        
        private System.Nullable<double> subtotalField;
        
        private bool subtotalFieldSpecified;
        
        private string support_Term__cField;
        
        private System.Nullable<System.DateTime> systemModstampField;
        
        private bool systemModstampFieldSpecified;
        
        private QueryResult tasksField;
        
        private System.Nullable<double> taxField;
        
        private bool taxFieldSpecified;
        
        private string terms_And_Conditions__cField;
        
        private System.Nullable<double> totalPriceField;
        
        private bool totalPriceFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string Account_Name__c {
            get {
                return this.account_Name__cField;
            }
            set {
                this.account_Name__cField = value;
                this.RaisePropertyChanged("Account_Name__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public QueryResult ActivityHistories {
            get {
                return this.activityHistoriesField;
            }
            set {
                this.activityHistoriesField = value;
                this.RaisePropertyChanged("ActivityHistories");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string AdditionalCity {
            get {
                return this.additionalCityField;
            }
            set {
                this.additionalCityField = value;
                this.RaisePropertyChanged("AdditionalCity");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string AdditionalCountry {
            get {
                return this.additionalCountryField;
            }
            set {
                this.additionalCountryField = value;
                this.RaisePropertyChanged("AdditionalCountry");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string AdditionalGeocodeAccuracy {
            get {
                return this.additionalGeocodeAccuracyField;
            }
            set {
                this.additionalGeocodeAccuracyField = value;
                this.RaisePropertyChanged("AdditionalGeocodeAccuracy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<double> AdditionalLatitude {
            get {
                return this.additionalLatitudeField;
            }
            set {
                this.additionalLatitudeField = value;
                this.RaisePropertyChanged("AdditionalLatitude");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdditionalLatitudeSpecified {
            get {
                return this.additionalLatitudeFieldSpecified;
            }
            set {
                this.additionalLatitudeFieldSpecified = value;
                this.RaisePropertyChanged("AdditionalLatitudeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<double> AdditionalLongitude {
            get {
                return this.additionalLongitudeField;
            }
            set {
                this.additionalLongitudeField = value;
                this.RaisePropertyChanged("AdditionalLongitude");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdditionalLongitudeSpecified {
            get {
                return this.additionalLongitudeFieldSpecified;
            }
            set {
                this.additionalLongitudeFieldSpecified = value;
                this.RaisePropertyChanged("AdditionalLongitudeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string AdditionalName {
            get {
                return this.additionalNameField;
            }
            set {
                this.additionalNameField = value;
                this.RaisePropertyChanged("AdditionalName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string AdditionalPostalCode {
            get {
                return this.additionalPostalCodeField;
            }
            set {
                this.additionalPostalCodeField = value;
                this.RaisePropertyChanged("AdditionalPostalCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string AdditionalState {
            get {
                return this.additionalStateField;
            }
            set {
                this.additionalStateField = value;
                this.RaisePropertyChanged("AdditionalState");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string AdditionalStreet {
            get {
                return this.additionalStreetField;
            }
            set {
                this.additionalStreetField = value;
                this.RaisePropertyChanged("AdditionalStreet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string Address__c {
            get {
                return this.address__cField;
            }
            set {
                this.address__cField = value;
                this.RaisePropertyChanged("Address__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public QueryResult AttachedContentDocuments {
            get {
                return this.attachedContentDocumentsField;
            }
            set {
                this.attachedContentDocumentsField = value;
                this.RaisePropertyChanged("AttachedContentDocuments");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public QueryResult Attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
                this.RaisePropertyChanged("Attachments");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string Base_Quote_Id__c {
            get {
                return this.base_Quote_Id__cField;
            }
            set {
                this.base_Quote_Id__cField = value;
                this.RaisePropertyChanged("Base_Quote_Id__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public string BillingCity {
            get {
                return this.billingCityField;
            }
            set {
                this.billingCityField = value;
                this.RaisePropertyChanged("BillingCity");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public string BillingCountry {
            get {
                return this.billingCountryField;
            }
            set {
                this.billingCountryField = value;
                this.RaisePropertyChanged("BillingCountry");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public string BillingGeocodeAccuracy {
            get {
                return this.billingGeocodeAccuracyField;
            }
            set {
                this.billingGeocodeAccuracyField = value;
                this.RaisePropertyChanged("BillingGeocodeAccuracy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<double> BillingLatitude {
            get {
                return this.billingLatitudeField;
            }
            set {
                this.billingLatitudeField = value;
                this.RaisePropertyChanged("BillingLatitude");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BillingLatitudeSpecified {
            get {
                return this.billingLatitudeFieldSpecified;
            }
            set {
                this.billingLatitudeFieldSpecified = value;
                this.RaisePropertyChanged("BillingLatitudeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public System.Nullable<double> BillingLongitude {
            get {
                return this.billingLongitudeField;
            }
            set {
                this.billingLongitudeField = value;
                this.RaisePropertyChanged("BillingLongitude");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BillingLongitudeSpecified {
            get {
                return this.billingLongitudeFieldSpecified;
            }
            set {
                this.billingLongitudeFieldSpecified = value;
                this.RaisePropertyChanged("BillingLongitudeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public string BillingName {
            get {
                return this.billingNameField;
            }
            set {
                this.billingNameField = value;
                this.RaisePropertyChanged("BillingName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public string BillingPostalCode {
            get {
                return this.billingPostalCodeField;
            }
            set {
                this.billingPostalCodeField = value;
                this.RaisePropertyChanged("BillingPostalCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public string BillingState {
            get {
                return this.billingStateField;
            }
            set {
                this.billingStateField = value;
                this.RaisePropertyChanged("BillingState");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public string BillingStreet {
            get {
                return this.billingStreetField;
            }
            set {
                this.billingStreetField = value;
                this.RaisePropertyChanged("BillingStreet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public string Client_Signatory__c {
            get {
                return this.client_Signatory__cField;
            }
            set {
                this.client_Signatory__cField = value;
                this.RaisePropertyChanged("Client_Signatory__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public Contact Client_Signatory__r {
            get {
                return this.client_Signatory__rField;
            }
            set {
                this.client_Signatory__rField = value;
                this.RaisePropertyChanged("Client_Signatory__r");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public QueryResult CombinedAttachments {
            get {
                return this.combinedAttachmentsField;
            }
            set {
                this.combinedAttachmentsField = value;
                this.RaisePropertyChanged("CombinedAttachments");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public Contact Contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
                this.RaisePropertyChanged("Contact");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public string ContactId {
            get {
                return this.contactIdField;
            }
            set {
                this.contactIdField = value;
                this.RaisePropertyChanged("ContactId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public QueryResult ContentDocumentLinks {
            get {
                return this.contentDocumentLinksField;
            }
            set {
                this.contentDocumentLinksField = value;
                this.RaisePropertyChanged("ContentDocumentLinks");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public System.Nullable<bool> Contract_Auto_Renewal__c {
            get {
                return this.contract_Auto_Renewal__cField;
            }
            set {
                this.contract_Auto_Renewal__cField = value;
                this.RaisePropertyChanged("Contract_Auto_Renewal__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Contract_Auto_Renewal__cSpecified {
            get {
                return this.contract_Auto_Renewal__cFieldSpecified;
            }
            set {
                this.contract_Auto_Renewal__cFieldSpecified = value;
                this.RaisePropertyChanged("Contract_Auto_Renewal__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=31)]
        public System.Nullable<System.DateTime> Contract_End_Date__c {
            get {
                return this.contract_End_Date__cField;
            }
            set {
                this.contract_End_Date__cField = value;
                this.RaisePropertyChanged("Contract_End_Date__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Contract_End_Date__cSpecified {
            get {
                return this.contract_End_Date__cFieldSpecified;
            }
            set {
                this.contract_End_Date__cFieldSpecified = value;
                this.RaisePropertyChanged("Contract_End_Date__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public System.Nullable<double> Contract_Period_months__c {
            get {
                return this.contract_Period_months__cField;
            }
            set {
                this.contract_Period_months__cField = value;
                this.RaisePropertyChanged("Contract_Period_months__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Contract_Period_months__cSpecified {
            get {
                return this.contract_Period_months__cFieldSpecified;
            }
            set {
                this.contract_Period_months__cFieldSpecified = value;
                this.RaisePropertyChanged("Contract_Period_months__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=33)]
        public System.Nullable<System.DateTime> Contract_Start_Date__c {
            get {
                return this.contract_Start_Date__cField;
            }
            set {
                this.contract_Start_Date__cField = value;
                this.RaisePropertyChanged("Contract_Start_Date__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Contract_Start_Date__cSpecified {
            get {
                return this.contract_Start_Date__cFieldSpecified;
            }
            set {
                this.contract_Start_Date__cFieldSpecified = value;
                this.RaisePropertyChanged("Contract_Start_Date__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public User CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
                this.RaisePropertyChanged("CreatedBy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public string CreatedById {
            get {
                return this.createdByIdField;
            }
            set {
                this.createdByIdField = value;
                this.RaisePropertyChanged("CreatedById");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public System.Nullable<System.DateTime> CreatedDate {
            get {
                return this.createdDateField;
            }
            set {
                this.createdDateField = value;
                this.RaisePropertyChanged("CreatedDate");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public string CurrencyIsoCode {
            get {
                return this.currencyIsoCodeField;
            }
            set {
                this.currencyIsoCodeField = value;
                this.RaisePropertyChanged("CurrencyIsoCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=38)]
        public System.Nullable<System.DateTime> Date__c {
            get {
                return this.date__cField;
            }
            set {
                this.date__cField = value;
                this.RaisePropertyChanged("Date__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Date__cSpecified {
            get {
                return this.date__cFieldSpecified;
            }
            set {
                this.date__cFieldSpecified = value;
                this.RaisePropertyChanged("Date__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        public System.Nullable<double> Discount {
            get {
                return this.discountField;
            }
            set {
                this.discountField = value;
                this.RaisePropertyChanged("Discount");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DiscountSpecified {
            get {
                return this.discountFieldSpecified;
            }
            set {
                this.discountFieldSpecified = value;
                this.RaisePropertyChanged("DiscountSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        public System.Nullable<double> Early_Termination_Fees__c {
            get {
                return this.early_Termination_Fees__cField;
            }
            set {
                this.early_Termination_Fees__cField = value;
                this.RaisePropertyChanged("Early_Termination_Fees__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Early_Termination_Fees__cSpecified {
            get {
                return this.early_Termination_Fees__cFieldSpecified;
            }
            set {
                this.early_Termination_Fees__cFieldSpecified = value;
                this.RaisePropertyChanged("Early_Termination_Fees__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
                this.RaisePropertyChanged("Email");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        public QueryResult Emails {
            get {
                return this.emailsField;
            }
            set {
                this.emailsField = value;
                this.RaisePropertyChanged("Emails");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        public string Estimated_Delivery__c {
            get {
                return this.estimated_Delivery__cField;
            }
            set {
                this.estimated_Delivery__cField = value;
                this.RaisePropertyChanged("Estimated_Delivery__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        public QueryResult Events {
            get {
                return this.eventsField;
            }
            set {
                this.eventsField = value;
                this.RaisePropertyChanged("Events");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=46)]
        public System.Nullable<System.DateTime> ExpirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
                this.RaisePropertyChanged("ExpirationDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpirationDateSpecified {
            get {
                return this.expirationDateFieldSpecified;
            }
            set {
                this.expirationDateFieldSpecified = value;
                this.RaisePropertyChanged("ExpirationDateSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        public string Fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
                this.RaisePropertyChanged("Fax");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
        public QueryResult FeedSubscriptionsForEntity {
            get {
                return this.feedSubscriptionsForEntityField;
            }
            set {
                this.feedSubscriptionsForEntityField = value;
                this.RaisePropertyChanged("FeedSubscriptionsForEntity");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
        public QueryResult Feeds {
            get {
                return this.feedsField;
            }
            set {
                this.feedsField = value;
                this.RaisePropertyChanged("Feeds");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        public System.Nullable<double> GrandTotal {
            get {
                return this.grandTotalField;
            }
            set {
                this.grandTotalField = value;
                this.RaisePropertyChanged("GrandTotal");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GrandTotalSpecified {
            get {
                return this.grandTotalFieldSpecified;
            }
            set {
                this.grandTotalFieldSpecified = value;
                this.RaisePropertyChanged("GrandTotalSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        public string Initiation_Fees__c {
            get {
                return this.initiation_Fees__cField;
            }
            set {
                this.initiation_Fees__cField = value;
                this.RaisePropertyChanged("Initiation_Fees__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
        public System.Nullable<bool> IsDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
                this.RaisePropertyChanged("IsDeleted");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        public System.Nullable<bool> IsSyncing {
            get {
                return this.isSyncingField;
            }
            set {
                this.isSyncingField = value;
                this.RaisePropertyChanged("IsSyncing");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsSyncingSpecified {
            get {
                return this.isSyncingFieldSpecified;
            }
            set {
                this.isSyncingFieldSpecified = value;
                this.RaisePropertyChanged("IsSyncingSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
        public User LastModifiedBy {
            get {
                return this.lastModifiedByField;
            }
            set {
                this.lastModifiedByField = value;
                this.RaisePropertyChanged("LastModifiedBy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
        public string LastModifiedById {
            get {
                return this.lastModifiedByIdField;
            }
            set {
                this.lastModifiedByIdField = value;
                this.RaisePropertyChanged("LastModifiedById");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
        public System.Nullable<System.DateTime> LastModifiedDate {
            get {
                return this.lastModifiedDateField;
            }
            set {
                this.lastModifiedDateField = value;
                this.RaisePropertyChanged("LastModifiedDate");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=57)]
        public System.Nullable<System.DateTime> LastReferencedDate {
            get {
                return this.lastReferencedDateField;
            }
            set {
                this.lastReferencedDateField = value;
                this.RaisePropertyChanged("LastReferencedDate");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
        public System.Nullable<System.DateTime> LastViewedDate {
            get {
                return this.lastViewedDateField;
            }
            set {
                this.lastViewedDateField = value;
                this.RaisePropertyChanged("LastViewedDate");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=59)]
        public System.Nullable<double> Late_Payment_Charge__c {
            get {
                return this.late_Payment_Charge__cField;
            }
            set {
                this.late_Payment_Charge__cField = value;
                this.RaisePropertyChanged("Late_Payment_Charge__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Late_Payment_Charge__cSpecified {
            get {
                return this.late_Payment_Charge__cFieldSpecified;
            }
            set {
                this.late_Payment_Charge__cFieldSpecified = value;
                this.RaisePropertyChanged("Late_Payment_Charge__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=60)]
        public System.Nullable<int> LineItemCount {
            get {
                return this.lineItemCountField;
            }
            set {
                this.lineItemCountField = value;
                this.RaisePropertyChanged("LineItemCount");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LineItemCountSpecified {
            get {
                return this.lineItemCountFieldSpecified;
            }
            set {
                this.lineItemCountFieldSpecified = value;
                this.RaisePropertyChanged("LineItemCountSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=61)]
        public System.Nullable<double> Monthly_Total__c {
            get {
                return this.monthly_Total__cField;
            }
            set {
                this.monthly_Total__cField = value;
                this.RaisePropertyChanged("Monthly_Total__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Monthly_Total__cSpecified {
            get {
                return this.monthly_Total__cFieldSpecified;
            }
            set {
                this.monthly_Total__cFieldSpecified = value;
                this.RaisePropertyChanged("Monthly_Total__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=62)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=63)]
        public QueryResult Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
                this.RaisePropertyChanged("Notes");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=64)]
        public QueryResult NotesAndAttachments {
            get {
                return this.notesAndAttachmentsField;
            }
            set {
                this.notesAndAttachmentsField = value;
                this.RaisePropertyChanged("NotesAndAttachments");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=65)]
        public System.Nullable<double> Notice_Period_months__c {
            get {
                return this.notice_Period_months__cField;
            }
            set {
                this.notice_Period_months__cField = value;
                this.RaisePropertyChanged("Notice_Period_months__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Notice_Period_months__cSpecified {
            get {
                return this.notice_Period_months__cFieldSpecified;
            }
            set {
                this.notice_Period_months__cFieldSpecified = value;
                this.RaisePropertyChanged("Notice_Period_months__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=66)]
        public QueryResult OpenActivities {
            get {
                return this.openActivitiesField;
            }
            set {
                this.openActivitiesField = value;
                this.RaisePropertyChanged("OpenActivities");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=67)]
        public Opportunity Opportunity {
            get {
                return this.opportunityField;
            }
            set {
                this.opportunityField = value;
                this.RaisePropertyChanged("Opportunity");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=68)]
        public string OpportunityId {
            get {
                return this.opportunityIdField;
            }
            set {
                this.opportunityIdField = value;
                this.RaisePropertyChanged("OpportunityId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=69)]
        public Name Owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
                this.RaisePropertyChanged("Owner");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=70)]
        public string OwnerId {
            get {
                return this.ownerIdField;
            }
            set {
                this.ownerIdField = value;
                this.RaisePropertyChanged("OwnerId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=71)]
        public string Payment_Terms__c {
            get {
                return this.payment_Terms__cField;
            }
            set {
                this.payment_Terms__cField = value;
                this.RaisePropertyChanged("Payment_Terms__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=72)]
        public string Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
                this.RaisePropertyChanged("Phone");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=73)]
        public Pricebook2 Pricebook2 {
            get {
                return this.pricebook2Field;
            }
            set {
                this.pricebook2Field = value;
                this.RaisePropertyChanged("Pricebook2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=74)]
        public string Pricebook2Id {
            get {
                return this.pricebook2IdField;
            }
            set {
                this.pricebook2IdField = value;
                this.RaisePropertyChanged("Pricebook2Id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=75)]
        public QueryResult ProcessInstances {
            get {
                return this.processInstancesField;
            }
            set {
                this.processInstancesField = value;
                this.RaisePropertyChanged("ProcessInstances");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=76)]
        public QueryResult ProcessSteps {
            get {
                return this.processStepsField;
            }
            set {
                this.processStepsField = value;
                this.RaisePropertyChanged("ProcessSteps");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=77)]
        public string Project_Assumptions__c {
            get {
                return this.project_Assumptions__cField;
            }
            set {
                this.project_Assumptions__cField = value;
                this.RaisePropertyChanged("Project_Assumptions__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=78)]
        public string Proposal_Header__c {
            get {
                return this.proposal_Header__cField;
            }
            set {
                this.proposal_Header__cField = value;
                this.RaisePropertyChanged("Proposal_Header__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=79)]
        public QueryResult QuoteDocuments {
            get {
                return this.quoteDocumentsField;
            }
            set {
                this.quoteDocumentsField = value;
                this.RaisePropertyChanged("QuoteDocuments");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=80)]
        public QueryResult QuoteLineItems {
            get {
                return this.quoteLineItemsField;
            }
            set {
                this.quoteLineItemsField = value;
                this.RaisePropertyChanged("QuoteLineItems");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=81)]
        public string QuoteNumber {
            get {
                return this.quoteNumberField;
            }
            set {
                this.quoteNumberField = value;
                this.RaisePropertyChanged("QuoteNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=82)]
        public string QuoteToCity {
            get {
                return this.quoteToCityField;
            }
            set {
                this.quoteToCityField = value;
                this.RaisePropertyChanged("QuoteToCity");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=83)]
        public string QuoteToCountry {
            get {
                return this.quoteToCountryField;
            }
            set {
                this.quoteToCountryField = value;
                this.RaisePropertyChanged("QuoteToCountry");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=84)]
        public string QuoteToGeocodeAccuracy {
            get {
                return this.quoteToGeocodeAccuracyField;
            }
            set {
                this.quoteToGeocodeAccuracyField = value;
                this.RaisePropertyChanged("QuoteToGeocodeAccuracy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=85)]
        public System.Nullable<double> QuoteToLatitude {
            get {
                return this.quoteToLatitudeField;
            }
            set {
                this.quoteToLatitudeField = value;
                this.RaisePropertyChanged("QuoteToLatitude");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuoteToLatitudeSpecified {
            get {
                return this.quoteToLatitudeFieldSpecified;
            }
            set {
                this.quoteToLatitudeFieldSpecified = value;
                this.RaisePropertyChanged("QuoteToLatitudeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=86)]
        public System.Nullable<double> QuoteToLongitude {
            get {
                return this.quoteToLongitudeField;
            }
            set {
                this.quoteToLongitudeField = value;
                this.RaisePropertyChanged("QuoteToLongitude");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QuoteToLongitudeSpecified {
            get {
                return this.quoteToLongitudeFieldSpecified;
            }
            set {
                this.quoteToLongitudeFieldSpecified = value;
                this.RaisePropertyChanged("QuoteToLongitudeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=87)]
        public string QuoteToName {
            get {
                return this.quoteToNameField;
            }
            set {
                this.quoteToNameField = value;
                this.RaisePropertyChanged("QuoteToName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=88)]
        public string QuoteToPostalCode {
            get {
                return this.quoteToPostalCodeField;
            }
            set {
                this.quoteToPostalCodeField = value;
                this.RaisePropertyChanged("QuoteToPostalCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=89)]
        public string QuoteToState {
            get {
                return this.quoteToStateField;
            }
            set {
                this.quoteToStateField = value;
                this.RaisePropertyChanged("QuoteToState");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=90)]
        public string QuoteToStreet {
            get {
                return this.quoteToStreetField;
            }
            set {
                this.quoteToStreetField = value;
                this.RaisePropertyChanged("QuoteToStreet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=91)]
        public string Service_Provider_Address__c {
            get {
                return this.service_Provider_Address__cField;
            }
            set {
                this.service_Provider_Address__cField = value;
                this.RaisePropertyChanged("Service_Provider_Address__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=92)]
        public string Service_Provider__c {
            get {
                return this.service_Provider__cField;
            }
            set {
                this.service_Provider__cField = value;
                this.RaisePropertyChanged("Service_Provider__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=93)]
        public Account Service_Provider__r {
            get {
                return this.service_Provider__rField;
            }
            set {
                this.service_Provider__rField = value;
                this.RaisePropertyChanged("Service_Provider__r");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=94)]
        public string ShippingCity {
            get {
                return this.shippingCityField;
            }
            set {
                this.shippingCityField = value;
                this.RaisePropertyChanged("ShippingCity");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=95)]
        public string ShippingCountry {
            get {
                return this.shippingCountryField;
            }
            set {
                this.shippingCountryField = value;
                this.RaisePropertyChanged("ShippingCountry");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=96)]
        public string ShippingGeocodeAccuracy {
            get {
                return this.shippingGeocodeAccuracyField;
            }
            set {
                this.shippingGeocodeAccuracyField = value;
                this.RaisePropertyChanged("ShippingGeocodeAccuracy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=97)]
        public System.Nullable<double> ShippingHandling {
            get {
                return this.shippingHandlingField;
            }
            set {
                this.shippingHandlingField = value;
                this.RaisePropertyChanged("ShippingHandling");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShippingHandlingSpecified {
            get {
                return this.shippingHandlingFieldSpecified;
            }
            set {
                this.shippingHandlingFieldSpecified = value;
                this.RaisePropertyChanged("ShippingHandlingSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=98)]
        public System.Nullable<double> ShippingLatitude {
            get {
                return this.shippingLatitudeField;
            }
            set {
                this.shippingLatitudeField = value;
                this.RaisePropertyChanged("ShippingLatitude");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShippingLatitudeSpecified {
            get {
                return this.shippingLatitudeFieldSpecified;
            }
            set {
                this.shippingLatitudeFieldSpecified = value;
                this.RaisePropertyChanged("ShippingLatitudeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=99)]
        public System.Nullable<double> ShippingLongitude {
            get {
                return this.shippingLongitudeField;
            }
            set {
                this.shippingLongitudeField = value;
                this.RaisePropertyChanged("ShippingLongitude");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShippingLongitudeSpecified {
            get {
                return this.shippingLongitudeFieldSpecified;
            }
            set {
                this.shippingLongitudeFieldSpecified = value;
                this.RaisePropertyChanged("ShippingLongitudeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=100)]
        public string ShippingName {
            get {
                return this.shippingNameField;
            }
            set {
                this.shippingNameField = value;
                this.RaisePropertyChanged("ShippingName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=101)]
        public string ShippingPostalCode {
            get {
                return this.shippingPostalCodeField;
            }
            set {
                this.shippingPostalCodeField = value;
                this.RaisePropertyChanged("ShippingPostalCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=102)]
        public string ShippingState {
            get {
                return this.shippingStateField;
            }
            set {
                this.shippingStateField = value;
                this.RaisePropertyChanged("ShippingState");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=103)]
        public string ShippingStreet {
            get {
                return this.shippingStreetField;
            }
            set {
                this.shippingStreetField = value;
                this.RaisePropertyChanged("ShippingStreet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=104)]
        public string Signatory__c {
            get {
                return this.signatory__cField;
            }
            set {
                this.signatory__cField = value;
                this.RaisePropertyChanged("Signatory__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=105)]
        public User Signatory__r {
            get {
                return this.signatory__rField;
            }
            set {
                this.signatory__rField = value;
                this.RaisePropertyChanged("Signatory__r");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=106)]
        public string Specifications__c {
            get {
                return this.specifications__cField;
            }
            set {
                this.specifications__cField = value;
                this.RaisePropertyChanged("Specifications__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=107)]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=108)]
        public System.Nullable<double> Subtotal {
            get {
                return this.subtotalField;
            }
            set {
                this.subtotalField = value;
                this.RaisePropertyChanged("Subtotal");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubtotalSpecified {
            get {
                return this.subtotalFieldSpecified;
            }
            set {
                this.subtotalFieldSpecified = value;
                this.RaisePropertyChanged("SubtotalSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=109)]
        public string Support_Term__c {
            get {
                return this.support_Term__cField;
            }
            set {
                this.support_Term__cField = value;
                this.RaisePropertyChanged("Support_Term__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=110)]
        public System.Nullable<System.DateTime> SystemModstamp {
            get {
                return this.systemModstampField;
            }
            set {
                this.systemModstampField = value;
                this.RaisePropertyChanged("SystemModstamp");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=111)]
        public QueryResult Tasks {
            get {
                return this.tasksField;
            }
            set {
                this.tasksField = value;
                this.RaisePropertyChanged("Tasks");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=112)]
        public System.Nullable<double> Tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
                this.RaisePropertyChanged("Tax");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TaxSpecified {
            get {
                return this.taxFieldSpecified;
            }
            set {
                this.taxFieldSpecified = value;
                this.RaisePropertyChanged("TaxSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=113)]
        public string Terms_And_Conditions__c {
            get {
                return this.terms_And_Conditions__cField;
            }
            set {
                this.terms_And_Conditions__cField = value;
                this.RaisePropertyChanged("Terms_And_Conditions__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=114)]
        public System.Nullable<double> TotalPrice {
            get {
                return this.totalPriceField;
            }
            set {
                this.totalPriceField = value;
                this.RaisePropertyChanged("TotalPrice");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalPriceSpecified {
            get {
                return this.totalPriceFieldSpecified;
            }
            set {
                this.totalPriceFieldSpecified = value;
                this.RaisePropertyChanged("TotalPriceSpecified");
            }
        }
    }
}

#pragma warning restore 1591
