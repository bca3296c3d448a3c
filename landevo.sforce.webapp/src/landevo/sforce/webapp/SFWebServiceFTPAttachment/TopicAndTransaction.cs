namespace landevo.sforce.webapp.SFWebServiceFTPAttachment
{
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
  public partial class Topic : sObject {
    
    private QueryResult contentDocumentLinksField;
    
    private User createdByField;
    
    private string createdByIdField;
    
    private System.Nullable<System.DateTime> createdDateField;
    
    private bool createdDateFieldSpecified;
    
    private QueryResult customBrandsField;
    
    private string descriptionField;
    
    private QueryResult feedSubscriptionsForEntityField;
    
    private QueryResult feedsField;
    
    private QueryResult localizationField;
    
    private string nameField;
    
    private System.Nullable<System.DateTime> systemModstampField;
    
    private bool systemModstampFieldSpecified;
    
    private System.Nullable<int> talkingAboutField;
    
    private bool talkingAboutFieldSpecified;

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
    public QueryResult ContentDocumentLinks {
      get {
        return this.contentDocumentLinksField;
      }
      set {
        this.contentDocumentLinksField = value;
        this.RaisePropertyChanged("ContentDocumentLinks");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
    public User CreatedBy {
      get {
        return this.createdByField;
      }
      set {
        this.createdByField = value;
        this.RaisePropertyChanged("CreatedBy");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
    public string CreatedById {
      get {
        return this.createdByIdField;
      }
      set {
        this.createdByIdField = value;
        this.RaisePropertyChanged("CreatedById");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
    public QueryResult CustomBrands {
      get {
        return this.customBrandsField;
      }
      set {
        this.customBrandsField = value;
        this.RaisePropertyChanged("CustomBrands");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
    public string Description {
      get {
        return this.descriptionField;
      }
      set {
        this.descriptionField = value;
        this.RaisePropertyChanged("Description");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
    public QueryResult FeedSubscriptionsForEntity {
      get {
        return this.feedSubscriptionsForEntityField;
      }
      set {
        this.feedSubscriptionsForEntityField = value;
        this.RaisePropertyChanged("FeedSubscriptionsForEntity");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
    public QueryResult Feeds {
      get {
        return this.feedsField;
      }
      set {
        this.feedsField = value;
        this.RaisePropertyChanged("Feeds");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
    public QueryResult Localization {
      get {
        return this.localizationField;
      }
      set {
        this.localizationField = value;
        this.RaisePropertyChanged("Localization");
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
    public string Name {
      get {
        return this.nameField;
      }
      set {
        this.nameField = value;
        this.RaisePropertyChanged("Name");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
    public System.Nullable<int> TalkingAbout {
      get {
        return this.talkingAboutField;
      }
      set {
        this.talkingAboutField = value;
        this.RaisePropertyChanged("TalkingAbout");
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TalkingAboutSpecified {
      get {
        return this.talkingAboutFieldSpecified;
      }
      set {
        this.talkingAboutFieldSpecified = value;
        this.RaisePropertyChanged("TalkingAboutSpecified");
      }
    }
  }
  
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
  public partial class TopicLocalization : sObject {
    
    private User createdByField;
    
    private string createdByIdField;
    
    private System.Nullable<System.DateTime> createdDateField;
    
    private bool createdDateFieldSpecified;
    
    private string languageField;
    
    private User lastModifiedByField;
    
    private string lastModifiedByIdField;
    
    private System.Nullable<System.DateTime> lastModifiedDateField;
    
    private bool lastModifiedDateFieldSpecified;
    
    private string namespacePrefixField;
    
    private Topic parentField;
    
    private string parentIdField;
    
    private System.Nullable<System.DateTime> systemModstampField;
    
    private bool systemModstampFieldSpecified;
    
    private string valueField;

    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
    public User CreatedBy {
      get {
        return this.createdByField;
      }
      set {
        this.createdByField = value;
        this.RaisePropertyChanged("CreatedBy");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
    public string CreatedById {
      get {
        return this.createdByIdField;
      }
      set {
        this.createdByIdField = value;
        this.RaisePropertyChanged("CreatedById");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
    public string Language {
      get {
        return this.languageField;
      }
      set {
        this.languageField = value;
        this.RaisePropertyChanged("Language");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
    public User LastModifiedBy {
      get {
        return this.lastModifiedByField;
      }
      set {
        this.lastModifiedByField = value;
        this.RaisePropertyChanged("LastModifiedBy");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
    public string LastModifiedById {
      get {
        return this.lastModifiedByIdField;
      }
      set {
        this.lastModifiedByIdField = value;
        this.RaisePropertyChanged("LastModifiedById");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
    public string NamespacePrefix {
      get {
        return this.namespacePrefixField;
      }
      set {
        this.namespacePrefixField = value;
        this.RaisePropertyChanged("NamespacePrefix");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
    public Topic Parent {
      get {
        return this.parentField;
      }
      set {
        this.parentField = value;
        this.RaisePropertyChanged("Parent");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
    public string ParentId {
      get {
        return this.parentIdField;
      }
      set {
        this.parentIdField = value;
        this.RaisePropertyChanged("ParentId");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
    public string Value {
      get {
        return this.valueField;
      }
      set {
        this.valueField = value;
        this.RaisePropertyChanged("Value");
      }
    }
  }

  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
  public partial class Transaction__c : sObject {

    private QueryResult activityHistoriesField;
    
    private System.Nullable<double> amount_INR__cField;
    
    private bool amount_INR__cFieldSpecified;
    
    private System.Nullable<double> amount__cField;
    
    private bool amount__cFieldSpecified;
    
    private QueryResult attachedContentDocumentsField;
    
    private QueryResult attachmentsField;
    
    private System.Nullable<double> balance__cField;
    
    private bool balance__cFieldSpecified;
    
    private string bankAccount__cField;
    
    private BankAccount__c bankAccount__rField;
    
    private System.Nullable<double> charges_INR__cField;
    
    private bool charges_INR__cFieldSpecified;
    
    private System.Nullable<double> charges__cField;
    
    private bool charges__cFieldSpecified;
    
    private QueryResult combinedAttachmentsField;
    
    private QueryResult contentDocumentLinksField;
    
    private User createdByField;
    
    private string createdByIdField;
    
    private System.Nullable<System.DateTime> createdDateField;
    
    private bool createdDateFieldSpecified;
    
    private string currencyIsoCodeField;
    
    private QueryResult emailsField;
    
    private QueryResult eventsField;
    
    private System.Nullable<double> exchangeRate__cField;
    
    private bool exchangeRate__cFieldSpecified;
    
    private QueryResult feedSubscriptionsForEntityField;
    
    private string from__cField;
    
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
    
    private System.Nullable<double> paidTillNow__cField;
    
    private bool paidTillNow__cFieldSpecified;
    
    private QueryResult payments__rField;
    
    private QueryResult processInstancesField;
    
    private QueryResult processStepsField;
    
    private QueryResult recordAssociatedGroupsField;
    
    private RecordType recordTypeField;
    
    private string recordTypeIdField;
    
    private string reference_Duplicate__cField;
    
    private QueryResult sharesField;
    
    private System.Nullable<System.DateTime> systemModstampField;
    
    private bool systemModstampFieldSpecified;
    
    private QueryResult tasksField;
    
    private QueryResult topicAssignmentsField;
    
    private System.Nullable<System.DateTime> transactionDate__cField;
    
    private bool transactionDate__cFieldSpecified;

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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
    public System.Nullable<double> Amount_INR__c {
      get {
        return this.amount_INR__cField;
      }
      set {
        this.amount_INR__cField = value;
        this.RaisePropertyChanged("Amount_INR__c");
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Amount_INR__cSpecified {
      get {
        return this.amount_INR__cFieldSpecified;
      }
      set {
        this.amount_INR__cFieldSpecified = value;
        this.RaisePropertyChanged("Amount_INR__cSpecified");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
    public System.Nullable<double> Amount__c {
      get {
        return this.amount__cField;
      }
      set {
        this.amount__cField = value;
        this.RaisePropertyChanged("Amount__c");
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Amount__cSpecified {
      get {
        return this.amount__cFieldSpecified;
      }
      set {
        this.amount__cFieldSpecified = value;
        this.RaisePropertyChanged("Amount__cSpecified");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
    public QueryResult AttachedContentDocuments {
      get {
        return this.attachedContentDocumentsField;
      }
      set {
        this.attachedContentDocumentsField = value;
        this.RaisePropertyChanged("AttachedContentDocuments");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
    public QueryResult Attachments {
      get {
        return this.attachmentsField;
      }
      set {
        this.attachmentsField = value;
        this.RaisePropertyChanged("Attachments");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
    public System.Nullable<double> Balance__c {
      get {
        return this.balance__cField;
      }
      set {
        this.balance__cField = value;
        this.RaisePropertyChanged("Balance__c");
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Balance__cSpecified {
      get {
        return this.balance__cFieldSpecified;
      }
      set {
        this.balance__cFieldSpecified = value;
        this.RaisePropertyChanged("Balance__cSpecified");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
    public string BankAccount__c {
      get {
        return this.bankAccount__cField;
      }
      set {
        this.bankAccount__cField = value;
        this.RaisePropertyChanged("BankAccount__c");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
    public BankAccount__c BankAccount__r {
      get {
        return this.bankAccount__rField;
      }
      set {
        this.bankAccount__rField = value;
        this.RaisePropertyChanged("BankAccount__r");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
    public System.Nullable<double> Charges_INR__c {
      get {
        return this.charges_INR__cField;
      }
      set {
        this.charges_INR__cField = value;
        this.RaisePropertyChanged("Charges_INR__c");
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Charges_INR__cSpecified {
      get {
        return this.charges_INR__cFieldSpecified;
      }
      set {
        this.charges_INR__cFieldSpecified = value;
        this.RaisePropertyChanged("Charges_INR__cSpecified");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
    public System.Nullable<double> Charges__c {
      get {
        return this.charges__cField;
      }
      set {
        this.charges__cField = value;
        this.RaisePropertyChanged("Charges__c");
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Charges__cSpecified {
      get {
        return this.charges__cFieldSpecified;
      }
      set {
        this.charges__cFieldSpecified = value;
        this.RaisePropertyChanged("Charges__cSpecified");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
    public QueryResult CombinedAttachments {
      get {
        return this.combinedAttachmentsField;
      }
      set {
        this.combinedAttachmentsField = value;
        this.RaisePropertyChanged("CombinedAttachments");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
    public QueryResult ContentDocumentLinks {
      get {
        return this.contentDocumentLinksField;
      }
      set {
        this.contentDocumentLinksField = value;
        this.RaisePropertyChanged("ContentDocumentLinks");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
    public User CreatedBy {
      get {
        return this.createdByField;
      }
      set {
        this.createdByField = value;
        this.RaisePropertyChanged("CreatedBy");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
    public string CreatedById {
      get {
        return this.createdByIdField;
      }
      set {
        this.createdByIdField = value;
        this.RaisePropertyChanged("CreatedById");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
    public string CurrencyIsoCode {
      get {
        return this.currencyIsoCodeField;
      }
      set {
        this.currencyIsoCodeField = value;
        this.RaisePropertyChanged("CurrencyIsoCode");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
    public QueryResult Emails {
      get {
        return this.emailsField;
      }
      set {
        this.emailsField = value;
        this.RaisePropertyChanged("Emails");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
    public QueryResult Events {
      get {
        return this.eventsField;
      }
      set {
        this.eventsField = value;
        this.RaisePropertyChanged("Events");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
    public System.Nullable<double> ExchangeRate__c {
      get {
        return this.exchangeRate__cField;
      }
      set {
        this.exchangeRate__cField = value;
        this.RaisePropertyChanged("ExchangeRate__c");
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ExchangeRate__cSpecified {
      get {
        return this.exchangeRate__cFieldSpecified;
      }
      set {
        this.exchangeRate__cFieldSpecified = value;
        this.RaisePropertyChanged("ExchangeRate__cSpecified");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
    public QueryResult FeedSubscriptionsForEntity {
      get {
        return this.feedSubscriptionsForEntityField;
      }
      set {
        this.feedSubscriptionsForEntityField = value;
        this.RaisePropertyChanged("FeedSubscriptionsForEntity");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
    public string From__c {
      get {
        return this.from__cField;
      }
      set {
        this.from__cField = value;
        this.RaisePropertyChanged("From__c");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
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
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=22)]
    public System.Nullable<System.DateTime> LastActivityDate {
      get {
        return this.lastActivityDateField;
      }
      set {
        this.lastActivityDateField = value;
        this.RaisePropertyChanged("LastActivityDate");
      }
    }
    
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
    public User LastModifiedBy {
      get {
        return this.lastModifiedByField;
      }
      set {
        this.lastModifiedByField = value;
        this.RaisePropertyChanged("LastModifiedBy");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
    public string LastModifiedById {
      get {
        return this.lastModifiedByIdField;
      }
      set {
        this.lastModifiedByIdField = value;
        this.RaisePropertyChanged("LastModifiedById");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
    public string Name {
      get {
        return this.nameField;
      }
      set {
        this.nameField = value;
        this.RaisePropertyChanged("Name");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
    public QueryResult Notes {
      get {
        return this.notesField;
      }
      set {
        this.notesField = value;
        this.RaisePropertyChanged("Notes");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
    public QueryResult NotesAndAttachments {
      get {
        return this.notesAndAttachmentsField;
      }
      set {
        this.notesAndAttachmentsField = value;
        this.RaisePropertyChanged("NotesAndAttachments");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
    public QueryResult OpenActivities {
      get {
        return this.openActivitiesField;
      }
      set {
        this.openActivitiesField = value;
        this.RaisePropertyChanged("OpenActivities");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
    public Name Owner {
      get {
        return this.ownerField;
      }
      set {
        this.ownerField = value;
        this.RaisePropertyChanged("Owner");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
    public string OwnerId {
      get {
        return this.ownerIdField;
      }
      set {
        this.ownerIdField = value;
        this.RaisePropertyChanged("OwnerId");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
    public System.Nullable<double> PaidTillNow__c {
      get {
        return this.paidTillNow__cField;
      }
      set {
        this.paidTillNow__cField = value;
        this.RaisePropertyChanged("PaidTillNow__c");
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool PaidTillNow__cSpecified {
      get {
        return this.paidTillNow__cFieldSpecified;
      }
      set {
        this.paidTillNow__cFieldSpecified = value;
        this.RaisePropertyChanged("PaidTillNow__cSpecified");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
    public QueryResult Payments__r {
      get {
        return this.payments__rField;
      }
      set {
        this.payments__rField = value;
        this.RaisePropertyChanged("Payments__r");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
    public QueryResult ProcessInstances {
      get {
        return this.processInstancesField;
      }
      set {
        this.processInstancesField = value;
        this.RaisePropertyChanged("ProcessInstances");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
    public QueryResult ProcessSteps {
      get {
        return this.processStepsField;
      }
      set {
        this.processStepsField = value;
        this.RaisePropertyChanged("ProcessSteps");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
    public QueryResult RecordAssociatedGroups {
      get {
        return this.recordAssociatedGroupsField;
      }
      set {
        this.recordAssociatedGroupsField = value;
        this.RaisePropertyChanged("RecordAssociatedGroups");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
    public RecordType RecordType {
      get {
        return this.recordTypeField;
      }
      set {
        this.recordTypeField = value;
        this.RaisePropertyChanged("RecordType");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
    public string RecordTypeId {
      get {
        return this.recordTypeIdField;
      }
      set {
        this.recordTypeIdField = value;
        this.RaisePropertyChanged("RecordTypeId");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
    public string Reference_Duplicate__c {
      get {
        return this.reference_Duplicate__cField;
      }
      set {
        this.reference_Duplicate__cField = value;
        this.RaisePropertyChanged("Reference_Duplicate__c");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
    public QueryResult Shares {
      get {
        return this.sharesField;
      }
      set {
        this.sharesField = value;
        this.RaisePropertyChanged("Shares");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
    public QueryResult Tasks {
      get {
        return this.tasksField;
      }
      set {
        this.tasksField = value;
        this.RaisePropertyChanged("Tasks");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
    public QueryResult TopicAssignments {
      get {
        return this.topicAssignmentsField;
      }
      set {
        this.topicAssignmentsField = value;
        this.RaisePropertyChanged("TopicAssignments");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=46)]
    public System.Nullable<System.DateTime> TransactionDate__c {
      get {
        return this.transactionDate__cField;
      }
      set {
        this.transactionDate__cField = value;
        this.RaisePropertyChanged("TransactionDate__c");
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TransactionDate__cSpecified {
      get {
        return this.transactionDate__cFieldSpecified;
      }
      set {
        this.transactionDate__cFieldSpecified = value;
        this.RaisePropertyChanged("TransactionDate__cSpecified");
      }
    }
  }
}
