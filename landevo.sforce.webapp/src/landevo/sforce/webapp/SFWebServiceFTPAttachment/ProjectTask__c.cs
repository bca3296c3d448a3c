namespace landevo.sforce.webapp.SFWebServiceFTPAttachment {

  [System.SerializableAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
  public class ProjectTask__c : sObject {
    
    private System.Nullable<double> actual_Hours_Spent__cField;
    
    private bool actual_Hours_Spent__cFieldSpecified;
    
    private System.Nullable<double> amount__cField;
    
    private bool amount__cFieldSpecified;
    
    private QueryResult attachedContentDocumentsField;
    
    private QueryResult attachmentsField;
    
    private string category__cField;
    
    private QueryResult combinedAttachmentsField;
    
    private QueryResult contentDocumentLinksField;
    
    private User createdByField;
    
    private string createdByIdField;
    
    private System.Nullable<System.DateTime> createdDateField;
    
    private bool createdDateFieldSpecified;
    
    private string currencyIsoCodeField;
    
    private QueryResult ixroVik_Tasks_Issues__rField;
    
    private QueryResult ixroVik_TimeSheetHours__rField;
    
    private QueryResult emailsField;
    
    private System.Nullable<double> estimatedManhours__cField;
    
    private bool estimatedManhours__cFieldSpecified;
    
    private QueryResult feedSubscriptionsForEntityField;
    
    private QueryResult hours__rField;
    
    private System.Nullable<bool> isDeletedField;
    
    private bool isDeletedFieldSpecified;
    
    private string issue_no__cField;
    
    private User lastModifiedByField;
    
    private string lastModifiedByIdField;
    
    private System.Nullable<System.DateTime> lastModifiedDateField;
    
    private bool lastModifiedDateFieldSpecified;
    
    private string nameField;
    
    private QueryResult notesField;
    
    private QueryResult notesAndAttachmentsField;
    
    private string phase__cField;
    
    private QueryResult processInstancesField;
    
    private QueryResult processStepsField;
    
    private string project__cField;
    
    private Projects__c project__rField;
    
    private QueryResult recordAssociatedGroupsField;
    
    private System.Nullable<System.DateTime> systemModstampField;
    
    private bool systemModstampFieldSpecified;
    
    private string task_Status__cField;
    
    private QueryResult topicAssignmentsField;
    
    private string type__cField;
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
    public QueryResult AttachedContentDocuments {
      get {
        return this.attachedContentDocumentsField;
      }
      set {
        this.attachedContentDocumentsField = value;
        this.RaisePropertyChanged("AttachedContentDocuments");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
    public QueryResult Attachments {
      get {
        return this.attachmentsField;
      }
      set {
        this.attachmentsField = value;
        this.RaisePropertyChanged("Attachments");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
    public string Category__c {
      get {
        return this.category__cField;
      }
      set {
        this.category__cField = value;
        this.RaisePropertyChanged("Category__c");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
    public QueryResult CombinedAttachments {
      get {
        return this.combinedAttachmentsField;
      }
      set {
        this.combinedAttachmentsField = value;
        this.RaisePropertyChanged("CombinedAttachments");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
    public QueryResult ContentDocumentLinks {
      get {
        return this.contentDocumentLinksField;
      }
      set {
        this.contentDocumentLinksField = value;
        this.RaisePropertyChanged("ContentDocumentLinks");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
    public User CreatedBy {
      get {
        return this.createdByField;
      }
      set {
        this.createdByField = value;
        this.RaisePropertyChanged("CreatedBy");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
    public string CreatedById {
      get {
        return this.createdByIdField;
      }
      set {
        this.createdByIdField = value;
        this.RaisePropertyChanged("CreatedById");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
    public string CurrencyIsoCode {
      get {
        return this.currencyIsoCodeField;
      }
      set {
        this.currencyIsoCodeField = value;
        this.RaisePropertyChanged("CurrencyIsoCode");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
    public QueryResult IXROVIK_Tasks_Issues__r {
      get {
        return this.ixroVik_Tasks_Issues__rField;
      }
      set {
        this.ixroVik_Tasks_Issues__rField = value;
        this.RaisePropertyChanged("IXROVIK_Tasks_Issues__r");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
    public QueryResult IXROVIK_TimeSheetHours__r {
      get {
        return this.ixroVik_TimeSheetHours__rField;
      }
      set {
        this.ixroVik_TimeSheetHours__rField = value;
        this.RaisePropertyChanged("IXROVIK_TimeSheetHours__r");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
    public QueryResult Emails {
      get {
        return this.emailsField;
      }
      set {
        this.emailsField = value;
        this.RaisePropertyChanged("Emails");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
    public QueryResult FeedSubscriptionsForEntity {
      get {
        return this.feedSubscriptionsForEntityField;
      }
      set {
        this.feedSubscriptionsForEntityField = value;
        this.RaisePropertyChanged("FeedSubscriptionsForEntity");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
    public QueryResult Hours__r {
      get {
        return this.hours__rField;
      }
      set {
        this.hours__rField = value;
        this.RaisePropertyChanged("Hours__r");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
    public string Issue_no__c {
      get {
        return this.issue_no__cField;
      }
      set {
        this.issue_no__cField = value;
        this.RaisePropertyChanged("Issue_no__c");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
    public User LastModifiedBy {
      get {
        return this.lastModifiedByField;
      }
      set {
        this.lastModifiedByField = value;
        this.RaisePropertyChanged("LastModifiedBy");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
    public string LastModifiedById {
      get {
        return this.lastModifiedByIdField;
      }
      set {
        this.lastModifiedByIdField = value;
        this.RaisePropertyChanged("LastModifiedById");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
    public string Name {
      get {
        return this.nameField;
      }
      set {
        this.nameField = value;
        this.RaisePropertyChanged("Name");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
    public QueryResult Notes {
      get {
        return this.notesField;
      }
      set {
        this.notesField = value;
        this.RaisePropertyChanged("Notes");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
    public QueryResult NotesAndAttachments {
      get {
        return this.notesAndAttachmentsField;
      }
      set {
        this.notesAndAttachmentsField = value;
        this.RaisePropertyChanged("NotesAndAttachments");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
    public string Phase__c {
      get {
        return this.phase__cField;
      }
      set {
        this.phase__cField = value;
        this.RaisePropertyChanged("Phase__c");
      }
    }
    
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
    public string Project__c {
      get {
        return this.project__cField;
      }
      set {
        this.project__cField = value;
        this.RaisePropertyChanged("Project__c");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
    public Projects__c Project__r {
      get {
        return this.project__rField;
      }
      set {
        this.project__rField = value;
        this.RaisePropertyChanged("Project__r");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
    public QueryResult RecordAssociatedGroups {
      get {
        return this.recordAssociatedGroupsField;
      }
      set {
        this.recordAssociatedGroupsField = value;
        this.RaisePropertyChanged("RecordAssociatedGroups");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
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
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
    public string Task_Status__c {
      get {
        return this.task_Status__cField;
      }
      set {
        this.task_Status__cField = value;
        this.RaisePropertyChanged("Task_Status__c");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
    public QueryResult TopicAssignments {
      get {
        return this.topicAssignmentsField;
      }
      set {
        this.topicAssignmentsField = value;
        this.RaisePropertyChanged("TopicAssignments");
      }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
    public string Type__c {
      get {
        return this.type__cField;
      }
      set {
        this.type__cField = value;
        this.RaisePropertyChanged("Type__c");
      }
    }
  }
}
