namespace landevo.sforce.webapp.SFWebServiceFTPAttachment {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public class ActivityHistory : sObject {
        
        private Account accountField;
        
        private string accountIdField;
        
        private string action_Taken__cField;
        
        private System.Nullable<System.DateTime> activityDateField;
        
        private bool activityDateFieldSpecified;
        
        private string activityTypeField;
        
        private string agent__cField;
        
        private string callDispositionField;
        
        private System.Nullable<int> callDurationInSecondsField;
        
        private bool callDurationInSecondsFieldSpecified;
        
        private string callObjectField;
        
        private string callTypeField;
        
        private string comment__cField;
        
        private User createdByField;
        
        private string createdByIdField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private bool createdDateFieldSpecified;
        
        private string currencyIsoCodeField;
        
        private string descriptionField;
        
        private System.Nullable<int> durationInMinutesField;
        
        private bool durationInMinutesFieldSpecified;
        
        private System.Nullable<System.DateTime> endDateTimeField;
        
        private bool endDateTimeFieldSpecified;
        
        private System.Nullable<bool> isAllDayEventField;
        
        private bool isAllDayEventFieldSpecified;
        
        private System.Nullable<bool> isClosedField;
        
        private bool isClosedFieldSpecified;
        
        private System.Nullable<bool> isDeletedField;
        
        private bool isDeletedFieldSpecified;
        
        private System.Nullable<bool> isReminderSetField;
        
        private bool isReminderSetFieldSpecified;
        
        private System.Nullable<bool> isTaskField;
        
        private bool isTaskFieldSpecified;
        
        private System.Nullable<bool> isVisibleInSelfServiceField;
        
        private bool isVisibleInSelfServiceFieldSpecified;
        
        private User lastModifiedByField;
        
        private string lastModifiedByIdField;
        
        private System.Nullable<System.DateTime> lastModifiedDateField;
        
        private bool lastModifiedDateFieldSpecified;
        
        private string locationField;
        
        private string outcome__cField;
        
        private Name ownerField;
        
        private string ownerIdField;
        
        private string priorityField;
        
        private System.Nullable<System.DateTime> reminderDateTimeField;
        
        private bool reminderDateTimeFieldSpecified;
        
        private System.Nullable<System.DateTime> startDateTimeField;
        
        private bool startDateTimeFieldSpecified;
        
        private string statusField;
        
        private string subjectField;
        
        private System.Nullable<System.DateTime> systemModstampField;
        
        private bool systemModstampFieldSpecified;
        
        private Name whatField;
        
        private string whatIdField;
        
        private Name whoField;
        
        private string whoIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public Account Account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
                this.RaisePropertyChanged("Account");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string AccountId {
            get {
                return this.accountIdField;
            }
            set {
                this.accountIdField = value;
                this.RaisePropertyChanged("AccountId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string Action_Taken__c {
            get {
                return this.action_Taken__cField;
            }
            set {
                this.action_Taken__cField = value;
                this.RaisePropertyChanged("Action_Taken__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=3)]
        public System.Nullable<System.DateTime> ActivityDate {
            get {
                return this.activityDateField;
            }
            set {
                this.activityDateField = value;
                this.RaisePropertyChanged("ActivityDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActivityDateSpecified {
            get {
                return this.activityDateFieldSpecified;
            }
            set {
                this.activityDateFieldSpecified = value;
                this.RaisePropertyChanged("ActivityDateSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string ActivityType {
            get {
                return this.activityTypeField;
            }
            set {
                this.activityTypeField = value;
                this.RaisePropertyChanged("ActivityType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string Agent__c {
            get {
                return this.agent__cField;
            }
            set {
                this.agent__cField = value;
                this.RaisePropertyChanged("Agent__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string CallDisposition {
            get {
                return this.callDispositionField;
            }
            set {
                this.callDispositionField = value;
                this.RaisePropertyChanged("CallDisposition");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<int> CallDurationInSeconds {
            get {
                return this.callDurationInSecondsField;
            }
            set {
                this.callDurationInSecondsField = value;
                this.RaisePropertyChanged("CallDurationInSeconds");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CallDurationInSecondsSpecified {
            get {
                return this.callDurationInSecondsFieldSpecified;
            }
            set {
                this.callDurationInSecondsFieldSpecified = value;
                this.RaisePropertyChanged("CallDurationInSecondsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string CallObject {
            get {
                return this.callObjectField;
            }
            set {
                this.callObjectField = value;
                this.RaisePropertyChanged("CallObject");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string CallType {
            get {
                return this.callTypeField;
            }
            set {
                this.callTypeField = value;
                this.RaisePropertyChanged("CallType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string Comment__c {
            get {
                return this.comment__cField;
            }
            set {
                this.comment__cField = value;
                this.RaisePropertyChanged("Comment__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public User CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
                this.RaisePropertyChanged("CreatedBy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string CreatedById {
            get {
                return this.createdByIdField;
            }
            set {
                this.createdByIdField = value;
                this.RaisePropertyChanged("CreatedById");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string CurrencyIsoCode {
            get {
                return this.currencyIsoCodeField;
            }
            set {
                this.currencyIsoCodeField = value;
                this.RaisePropertyChanged("CurrencyIsoCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<int> DurationInMinutes {
            get {
                return this.durationInMinutesField;
            }
            set {
                this.durationInMinutesField = value;
                this.RaisePropertyChanged("DurationInMinutes");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DurationInMinutesSpecified {
            get {
                return this.durationInMinutesFieldSpecified;
            }
            set {
                this.durationInMinutesFieldSpecified = value;
                this.RaisePropertyChanged("DurationInMinutesSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<System.DateTime> EndDateTime {
            get {
                return this.endDateTimeField;
            }
            set {
                this.endDateTimeField = value;
                this.RaisePropertyChanged("EndDateTime");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndDateTimeSpecified {
            get {
                return this.endDateTimeFieldSpecified;
            }
            set {
                this.endDateTimeFieldSpecified = value;
                this.RaisePropertyChanged("EndDateTimeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<bool> IsAllDayEvent {
            get {
                return this.isAllDayEventField;
            }
            set {
                this.isAllDayEventField = value;
                this.RaisePropertyChanged("IsAllDayEvent");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsAllDayEventSpecified {
            get {
                return this.isAllDayEventFieldSpecified;
            }
            set {
                this.isAllDayEventFieldSpecified = value;
                this.RaisePropertyChanged("IsAllDayEventSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public System.Nullable<bool> IsClosed {
            get {
                return this.isClosedField;
            }
            set {
                this.isClosedField = value;
                this.RaisePropertyChanged("IsClosed");
            }
        }
        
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
        public System.Nullable<bool> IsReminderSet {
            get {
                return this.isReminderSetField;
            }
            set {
                this.isReminderSetField = value;
                this.RaisePropertyChanged("IsReminderSet");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsReminderSetSpecified {
            get {
                return this.isReminderSetFieldSpecified;
            }
            set {
                this.isReminderSetFieldSpecified = value;
                this.RaisePropertyChanged("IsReminderSetSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public System.Nullable<bool> IsTask {
            get {
                return this.isTaskField;
            }
            set {
                this.isTaskField = value;
                this.RaisePropertyChanged("IsTask");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsTaskSpecified {
            get {
                return this.isTaskFieldSpecified;
            }
            set {
                this.isTaskFieldSpecified = value;
                this.RaisePropertyChanged("IsTaskSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public System.Nullable<bool> IsVisibleInSelfService {
            get {
                return this.isVisibleInSelfServiceField;
            }
            set {
                this.isVisibleInSelfServiceField = value;
                this.RaisePropertyChanged("IsVisibleInSelfService");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public User LastModifiedBy {
            get {
                return this.lastModifiedByField;
            }
            set {
                this.lastModifiedByField = value;
                this.RaisePropertyChanged("LastModifiedBy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public string LastModifiedById {
            get {
                return this.lastModifiedByIdField;
            }
            set {
                this.lastModifiedByIdField = value;
                this.RaisePropertyChanged("LastModifiedById");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
                this.RaisePropertyChanged("Location");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public string Outcome__c {
            get {
                return this.outcome__cField;
            }
            set {
                this.outcome__cField = value;
                this.RaisePropertyChanged("Outcome__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public Name Owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
                this.RaisePropertyChanged("Owner");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public string OwnerId {
            get {
                return this.ownerIdField;
            }
            set {
                this.ownerIdField = value;
                this.RaisePropertyChanged("OwnerId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public string Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
                this.RaisePropertyChanged("Priority");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public System.Nullable<System.DateTime> ReminderDateTime {
            get {
                return this.reminderDateTimeField;
            }
            set {
                this.reminderDateTimeField = value;
                this.RaisePropertyChanged("ReminderDateTime");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReminderDateTimeSpecified {
            get {
                return this.reminderDateTimeFieldSpecified;
            }
            set {
                this.reminderDateTimeFieldSpecified = value;
                this.RaisePropertyChanged("ReminderDateTimeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public System.Nullable<System.DateTime> StartDateTime {
            get {
                return this.startDateTimeField;
            }
            set {
                this.startDateTimeField = value;
                this.RaisePropertyChanged("StartDateTime");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartDateTimeSpecified {
            get {
                return this.startDateTimeFieldSpecified;
            }
            set {
                this.startDateTimeFieldSpecified = value;
                this.RaisePropertyChanged("StartDateTimeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public string Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
                this.RaisePropertyChanged("Subject");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public Name What {
            get {
                return this.whatField;
            }
            set {
                this.whatField = value;
                this.RaisePropertyChanged("What");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        public string WhatId {
            get {
                return this.whatIdField;
            }
            set {
                this.whatIdField = value;
                this.RaisePropertyChanged("WhatId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        public Name Who {
            get {
                return this.whoField;
            }
            set {
                this.whoField = value;
                this.RaisePropertyChanged("Who");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        public string WhoId {
            get {
                return this.whoIdField;
            }
            set {
                this.whoIdField = value;
                this.RaisePropertyChanged("WhoId");
            }
        }
    }
}
