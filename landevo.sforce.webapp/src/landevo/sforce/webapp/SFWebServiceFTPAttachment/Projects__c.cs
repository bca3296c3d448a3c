namespace landevo.sforce.webapp.SFWebServiceFTPAttachment {

  [System.SerializableAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
  public class Projects__c : sObject {
    
    private string account__cField;
    
    private Account account__rField;
    
    private System.Nullable<double> actual_Hours_Spent__cField;
    
    private bool actual_Hours_Spent__cFieldSpecified;
    
    private System.Nullable<double> amount__cField;
    
    private bool amount__cFieldSpecified;
    
    private QueryResult attachedContentDocumentsField;
    
    private QueryResult attachmentsField;
    
    private QueryResult combinedAttachmentsField;
    
    private System.Nullable<System.DateTime> completionDate__cField;
    
    private bool completionDate__cFieldSpecified;
    
    private QueryResult contentDocumentLinksField;
    
    private User createdByField;
    
    private string createdByIdField;
    
    private System.Nullable<System.DateTime> createdDateField;
    
    private bool createdDateFieldSpecified;
    
    private string currencyIsoCodeField;
    
    private System.Nullable<System.DateTime> date__cField;
    
    private bool date__cFieldSpecified;
    
    private string description__cField;
    
    private QueryResult ixroVik_Tasks_Issues__rField;
    
    private QueryResult emailsField;
    
    private System.Nullable<double> estimatedManhours__cField;
    
    private bool estimatedManhours__cFieldSpecified;
    
    private QueryResult feedSubscriptionsForEntityField;
    
    private System.Nullable<bool> isActive__cField;
    
    private bool isActive__cFieldSpecified;
    
    private System.Nullable<bool> isDeletedField;
    
    private bool isDeletedFieldSpecified;
    
    private User lastModifiedByField;
    
    private string lastModifiedByIdField;
    
    private System.Nullable<System.DateTime> lastModifiedDateField;
    
    private bool lastModifiedDateFieldSpecified;
    
    private string nameField;
    
    private QueryResult notesField;
    
    private QueryResult notesAndAttachmentsField;
    
    private Name ownerField;
    
    private string ownerIdField;
    
    private QueryResult processInstancesField;
    
    private QueryResult processStepsField;
    
    private QueryResult recordAssociatedGroupsField;
    
    private string stage__cField;
    
    private System.Nullable<System.DateTime> systemModstampField;
    
    private bool systemModstampFieldSpecified;
    
    private QueryResult topicAssignmentsField;
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
    public string Account__c {
      get {
        return this.account__cField;
      }
      set {
        this.account__cField = value;
        this.RaisePropertyChanged("Account__c");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
    public Account Account__r {
      get {
        return this.account__rField;
      }
      set {
        this.account__rField = value;
        this.RaisePropertyChanged("Account__r");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
    public System.Nullable<double> Actual_Hours_Spent__c {
      get {
        return this.actual_Hours_Spent__cField;
      }
      set {
        this.actual_Hours_Spent__cField = value;
        this.RaisePropertyChanged("Actual_Hours_Spent__c");
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool Actual_Hours_Spent__cSpecified {
      get {
        return this.actual_Hours_Spent__cFieldSpecified;
      }
      set {
        this.actual_Hours_Spent__cFieldSpecified = value;
        this.RaisePropertyChanged("Actual_Hours_Spent__cSpecified");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
    public QueryResult AttachedContentDocuments {
      get {
        return this.attachedContentDocumentsField;
      }
      set {
        this.attachedContentDocumentsField = value;
        this.RaisePropertyChanged("AttachedContentDocuments");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
    public QueryResult Attachments {
      get {
        return this.attachmentsField;
      }
      set {
        this.attachmentsField = value;
        this.RaisePropertyChanged("Attachments");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
    public QueryResult CombinedAttachments {
      get {
        return this.combinedAttachmentsField;
      }
      set {
        this.combinedAttachmentsField = value;
        this.RaisePropertyChanged("CombinedAttachments");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=7)]
    public System.Nullable<System.DateTime> CompletionDate__c {
      get {
        return this.completionDate__cField;
      }
      set {
        this.completionDate__cField = value;
        this.RaisePropertyChanged("CompletionDate__c");
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool CompletionDate__cSpecified {
      get {
        return this.completionDate__cFieldSpecified;
      }
      set {
        this.completionDate__cFieldSpecified = value;
        this.RaisePropertyChanged("CompletionDate__cSpecified");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
    public QueryResult ContentDocumentLinks {
      get {
        return this.contentDocumentLinksField;
      }
      set {
        this.contentDocumentLinksField = value;
        this.RaisePropertyChanged("ContentDocumentLinks");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
    public User CreatedBy {
      get {
        return this.createdByField;
      }
      set {
        this.createdByField = value;
        this.RaisePropertyChanged("CreatedBy");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
    public string CreatedById {
      get {
        return this.createdByIdField;
      }
      set {
        this.createdByIdField = value;
        this.RaisePropertyChanged("CreatedById");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
    public string CurrencyIsoCode {
      get {
        return this.currencyIsoCodeField;
      }
      set {
        this.currencyIsoCodeField = value;
        this.RaisePropertyChanged("CurrencyIsoCode");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=13)]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
    public string Description__c {
      get {
        return this.description__cField;
      }
      set {
        this.description__cField = value;
        this.RaisePropertyChanged("Description__c");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
    public QueryResult IXROVIK_Tasks_Issues__r {
      get {
        return this.ixroVik_Tasks_Issues__rField;
      }
      set {
        this.ixroVik_Tasks_Issues__rField = value;
        this.RaisePropertyChanged("IXROVIK_Tasks_Issues__r");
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
    public System.Nullable<double> EstimatedManhours__c {
      get {
        return this.estimatedManhours__cField;
      }
      set {
        this.estimatedManhours__cField = value;
        this.RaisePropertyChanged("EstimatedManhours__c");
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool EstimatedManhours__cSpecified {
      get {
        return this.estimatedManhours__cFieldSpecified;
      }
      set {
        this.estimatedManhours__cFieldSpecified = value;
        this.RaisePropertyChanged("EstimatedManhours__cSpecified");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
    public QueryResult FeedSubscriptionsForEntity {
      get {
        return this.feedSubscriptionsForEntityField;
      }
      set {
        this.feedSubscriptionsForEntityField = value;
        this.RaisePropertyChanged("FeedSubscriptionsForEntity");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
    public System.Nullable<bool> IsActive__c {
      get {
        return this.isActive__cField;
      }
      set {
        this.isActive__cField = value;
        this.RaisePropertyChanged("IsActive__c");
      }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool IsActive__cSpecified {
      get {
        return this.isActive__cFieldSpecified;
      }
      set {
        this.isActive__cFieldSpecified = value;
        this.RaisePropertyChanged("IsActive__cSpecified");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
    public User LastModifiedBy {
      get {
        return this.lastModifiedByField;
      }
      set {
        this.lastModifiedByField = value;
        this.RaisePropertyChanged("LastModifiedBy");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
    public string LastModifiedById {
      get {
        return this.lastModifiedByIdField;
      }
      set {
        this.lastModifiedByIdField = value;
        this.RaisePropertyChanged("LastModifiedById");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
    public string Name {
      get {
        return this.nameField;
      }
      set {
        this.nameField = value;
        this.RaisePropertyChanged("Name");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
    public QueryResult Notes {
      get {
        return this.notesField;
      }
      set {
        this.notesField = value;
        this.RaisePropertyChanged("Notes");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
    public QueryResult NotesAndAttachments {
      get {
        return this.notesAndAttachmentsField;
      }
      set {
        this.notesAndAttachmentsField = value;
        this.RaisePropertyChanged("NotesAndAttachments");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
    public Name Owner {
      get {
        return this.ownerField;
      }
      set {
        this.ownerField = value;
        this.RaisePropertyChanged("Owner");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
    public string OwnerId {
      get {
        return this.ownerIdField;
      }
      set {
        this.ownerIdField = value;
        this.RaisePropertyChanged("OwnerId");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
    public QueryResult ProcessInstances {
      get {
        return this.processInstancesField;
      }
      set {
        this.processInstancesField = value;
        this.RaisePropertyChanged("ProcessInstances");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
    public QueryResult ProcessSteps {
      get {
        return this.processStepsField;
      }
      set {
        this.processStepsField = value;
        this.RaisePropertyChanged("ProcessSteps");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
    public QueryResult RecordAssociatedGroups {
      get {
        return this.recordAssociatedGroupsField;
      }
      set {
        this.recordAssociatedGroupsField = value;
        this.RaisePropertyChanged("RecordAssociatedGroups");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
    public string Stage__c {
      get {
        return this.stage__cField;
      }
      set {
        this.stage__cField = value;
        this.RaisePropertyChanged("Stage__c");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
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
  }
}
