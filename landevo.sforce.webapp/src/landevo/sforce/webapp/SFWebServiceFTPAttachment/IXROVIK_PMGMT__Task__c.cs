namespace landevo.sforce.webapp.SFWebServiceFTPAttachment {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public class IXROVIK_PMGMT__Task__c : sObject {
        
        private QueryResult attachedContentDocumentsField;
        
        private QueryResult attachmentsField;
        
        private QueryResult combinedAttachmentsField;
        
        private QueryResult contentDocumentLinksField;
        
        private User createdByField;
        
        private string createdByIdField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private bool createdDateFieldSpecified;
        
        private string currencyIsoCodeField;
        
        private System.Nullable<double> ixroVik_PMGMT__Actual_Hours_Spent__cField;
        
        private bool ixroVik_PMGMT__Actual_Hours_Spent__cFieldSpecified;
        
        private System.Nullable<double> ixroVik_PMGMT__Approve_Hours__cField;
        
        private bool ixroVik_PMGMT__Approve_Hours__cFieldSpecified;
        
        private string ixroVik_PMGMT__Assigned_To__cField;
        
        private User ixroVik_PMGMT__Assigned_To__rField;
        
        private System.Nullable<double> ixroVik_PMGMT__Billable_Hours__cField;
        
        private bool ixroVik_PMGMT__Billable_Hours__cFieldSpecified;
        
        private string ixroVik_PMGMT__Category__cField;
        
        private string ixroVik_PMGMT__Description__cField;
        
        private QueryResult ixroVik_PMGMT__IXROVIK_TimeSheetHours__rField;
        
        private System.Nullable<System.DateTime> ixroVik_PMGMT__End_Date__cField;
        
        private bool ixroVik_PMGMT__End_Date__cFieldSpecified;
        
        private System.Nullable<double> ixroVik_PMGMT__EstimatedManhours__cField;
        
        private bool ixroVik_PMGMT__EstimatedManhours__cFieldSpecified;
        
        private System.Nullable<double> ixroVik_PMGMT__Excess_Hours__cField;
        
        private bool ixroVik_PMGMT__Excess_Hours__cFieldSpecified;
        
        private string ixroVik_PMGMT__External_Issue_No__cField;
        
        private string ixroVik_PMGMT__External_Reference__cField;
        
        private string ixroVik_PMGMT__Module__cField;
        
        private IXROVIK_PMGMT__Module__c ixroVik_PMGMT__Module__rField;
        
        private string ixroVik_PMGMT__Owner__cField;
        
        private User ixroVik_PMGMT__Owner__rField;
        
        private string ixroVik_PMGMT__Parent__cField;
        
        private IXROVIK_PMGMT__Task__c ixroVik_PMGMT__Parent__rField;
        
        private string ixroVik_PMGMT__Phase__cField;
        
        private QueryResult ixroVik_PMGMT__Project_Tasks__rField;
        
        private string ixroVik_PMGMT__Project__cField;
        
        private IXROVIK_PMGMT__Project__c ixroVik_PMGMT__Project__rField;
        
        private string ixroVik_PMGMT__Severity__cField;
        
        private string ixroVik_PMGMT__Sprint__cField;
        
        private IXROVIK_PMGMT__Sprint__c ixroVik_PMGMT__Sprint__rField;
        
        private System.Nullable<System.DateTime> ixroVik_PMGMT__Start_Date__cField;
        
        private bool ixroVik_PMGMT__Start_Date__cFieldSpecified;
        
        private string ixroVik_PMGMT__Status__cField;
        
        private string ixroVik_PMGMT__Subject__cField;
        
        private string ixroVik_PMGMT__Type__cField;
        
        private QueryResult emailsField;
        
        private QueryResult feedSubscriptionsForEntityField;
        
        private QueryResult historiesField;
        
        private System.Nullable<bool> isDeletedField;
        
        private bool isDeletedFieldSpecified;
        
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
        
        private string oldProjectTask__cField;
        
        private ProjectTask__c oldProjectTask__rField;
        
        private string oldProject__cField;
        
        private Projects__c oldProject__rField;
        
        private QueryResult processInstancesField;
        
        private QueryResult processStepsField;
        
        private QueryResult recordAssociatedGroupsField;
        
        private System.Nullable<System.DateTime> systemModstampField;
        
        private bool systemModstampFieldSpecified;
        
        private QueryResult topicAssignmentsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<double> IXROVIK_PMGMT__Actual_Hours_Spent__c {
            get {
                return this.ixroVik_PMGMT__Actual_Hours_Spent__cField;
            }
            set {
                this.ixroVik_PMGMT__Actual_Hours_Spent__cField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Actual_Hours_Spent__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IXROVIK_PMGMT__Actual_Hours_Spent__cSpecified {
            get {
                return this.ixroVik_PMGMT__Actual_Hours_Spent__cFieldSpecified;
            }
            set {
                this.ixroVik_PMGMT__Actual_Hours_Spent__cFieldSpecified = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Actual_Hours_Spent__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public System.Nullable<double> IXROVIK_PMGMT__Approve_Hours__c {
            get {
                return this.ixroVik_PMGMT__Approve_Hours__cField;
            }
            set {
                this.ixroVik_PMGMT__Approve_Hours__cField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Approve_Hours__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IXROVIK_PMGMT__Approve_Hours__cSpecified {
            get {
                return this.ixroVik_PMGMT__Approve_Hours__cFieldSpecified;
            }
            set {
                this.ixroVik_PMGMT__Approve_Hours__cFieldSpecified = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Approve_Hours__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string IXROVIK_PMGMT__Assigned_To__c {
            get {
                return this.ixroVik_PMGMT__Assigned_To__cField;
            }
            set {
                this.ixroVik_PMGMT__Assigned_To__cField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Assigned_To__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public User IXROVIK_PMGMT__Assigned_To__r {
            get {
                return this.ixroVik_PMGMT__Assigned_To__rField;
            }
            set {
                this.ixroVik_PMGMT__Assigned_To__rField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Assigned_To__r");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public System.Nullable<double> IXROVIK_PMGMT__Billable_Hours__c {
            get {
                return this.ixroVik_PMGMT__Billable_Hours__cField;
            }
            set {
                this.ixroVik_PMGMT__Billable_Hours__cField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Billable_Hours__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IXROVIK_PMGMT__Billable_Hours__cSpecified {
            get {
                return this.ixroVik_PMGMT__Billable_Hours__cFieldSpecified;
            }
            set {
                this.ixroVik_PMGMT__Billable_Hours__cFieldSpecified = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Billable_Hours__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string IXROVIK_PMGMT__Category__c {
            get {
                return this.ixroVik_PMGMT__Category__cField;
            }
            set {
                this.ixroVik_PMGMT__Category__cField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Category__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string IXROVIK_PMGMT__Description__c {
            get {
                return this.ixroVik_PMGMT__Description__cField;
            }
            set {
                this.ixroVik_PMGMT__Description__cField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Description__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public QueryResult IXROVIK_PMGMT__IXROVIK_TimeSheetHours__r {
            get {
                return this.ixroVik_PMGMT__IXROVIK_TimeSheetHours__rField;
            }
            set {
                this.ixroVik_PMGMT__IXROVIK_TimeSheetHours__rField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__IXROVIK_TimeSheetHours__r");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=16)]
        public System.Nullable<System.DateTime> IXROVIK_PMGMT__End_Date__c {
            get {
                return this.ixroVik_PMGMT__End_Date__cField;
            }
            set {
                this.ixroVik_PMGMT__End_Date__cField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__End_Date__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IXROVIK_PMGMT__End_Date__cSpecified {
            get {
                return this.ixroVik_PMGMT__End_Date__cFieldSpecified;
            }
            set {
                this.ixroVik_PMGMT__End_Date__cFieldSpecified = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__End_Date__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<double> IXROVIK_PMGMT__EstimatedManhours__c {
            get {
                return this.ixroVik_PMGMT__EstimatedManhours__cField;
            }
            set {
                this.ixroVik_PMGMT__EstimatedManhours__cField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__EstimatedManhours__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IXROVIK_PMGMT__EstimatedManhours__cSpecified {
            get {
                return this.ixroVik_PMGMT__EstimatedManhours__cFieldSpecified;
            }
            set {
                this.ixroVik_PMGMT__EstimatedManhours__cFieldSpecified = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__EstimatedManhours__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public System.Nullable<double> IXROVIK_PMGMT__Excess_Hours__c {
            get {
                return this.ixroVik_PMGMT__Excess_Hours__cField;
            }
            set {
                this.ixroVik_PMGMT__Excess_Hours__cField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Excess_Hours__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IXROVIK_PMGMT__Excess_Hours__cSpecified {
            get {
                return this.ixroVik_PMGMT__Excess_Hours__cFieldSpecified;
            }
            set {
                this.ixroVik_PMGMT__Excess_Hours__cFieldSpecified = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Excess_Hours__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public string IXROVIK_PMGMT__External_Issue_No__c {
            get {
                return this.ixroVik_PMGMT__External_Issue_No__cField;
            }
            set {
                this.ixroVik_PMGMT__External_Issue_No__cField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__External_Issue_No__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public string IXROVIK_PMGMT__External_Reference__c {
            get {
                return this.ixroVik_PMGMT__External_Reference__cField;
            }
            set {
                this.ixroVik_PMGMT__External_Reference__cField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__External_Reference__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public string IXROVIK_PMGMT__Module__c {
            get {
                return this.ixroVik_PMGMT__Module__cField;
            }
            set {
                this.ixroVik_PMGMT__Module__cField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Module__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public IXROVIK_PMGMT__Module__c IXROVIK_PMGMT__Module__r {
            get {
                return this.ixroVik_PMGMT__Module__rField;
            }
            set {
                this.ixroVik_PMGMT__Module__rField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Module__r");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public string IXROVIK_PMGMT__Owner__c {
            get {
                return this.ixroVik_PMGMT__Owner__cField;
            }
            set {
                this.ixroVik_PMGMT__Owner__cField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Owner__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public User IXROVIK_PMGMT__Owner__r {
            get {
                return this.ixroVik_PMGMT__Owner__rField;
            }
            set {
                this.ixroVik_PMGMT__Owner__rField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Owner__r");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public string IXROVIK_PMGMT__Parent__c {
            get {
                return this.ixroVik_PMGMT__Parent__cField;
            }
            set {
                this.ixroVik_PMGMT__Parent__cField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Parent__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public IXROVIK_PMGMT__Task__c IXROVIK_PMGMT__Parent__r {
            get {
                return this.ixroVik_PMGMT__Parent__rField;
            }
            set {
                this.ixroVik_PMGMT__Parent__rField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Parent__r");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public string IXROVIK_PMGMT__Phase__c {
            get {
                return this.ixroVik_PMGMT__Phase__cField;
            }
            set {
                this.ixroVik_PMGMT__Phase__cField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Phase__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public QueryResult IXROVIK_PMGMT__Project_Tasks__r {
            get {
                return this.ixroVik_PMGMT__Project_Tasks__rField;
            }
            set {
                this.ixroVik_PMGMT__Project_Tasks__rField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Project_Tasks__r");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public string IXROVIK_PMGMT__Project__c {
            get {
                return this.ixroVik_PMGMT__Project__cField;
            }
            set {
                this.ixroVik_PMGMT__Project__cField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Project__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public IXROVIK_PMGMT__Project__c IXROVIK_PMGMT__Project__r {
            get {
                return this.ixroVik_PMGMT__Project__rField;
            }
            set {
                this.ixroVik_PMGMT__Project__rField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Project__r");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public string IXROVIK_PMGMT__Severity__c {
            get {
                return this.ixroVik_PMGMT__Severity__cField;
            }
            set {
                this.ixroVik_PMGMT__Severity__cField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Severity__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public string IXROVIK_PMGMT__Sprint__c {
            get {
                return this.ixroVik_PMGMT__Sprint__cField;
            }
            set {
                this.ixroVik_PMGMT__Sprint__cField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Sprint__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public IXROVIK_PMGMT__Sprint__c IXROVIK_PMGMT__Sprint__r {
            get {
                return this.ixroVik_PMGMT__Sprint__rField;
            }
            set {
                this.ixroVik_PMGMT__Sprint__rField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Sprint__r");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=34)]
        public System.Nullable<System.DateTime> IXROVIK_PMGMT__Start_Date__c {
            get {
                return this.ixroVik_PMGMT__Start_Date__cField;
            }
            set {
                this.ixroVik_PMGMT__Start_Date__cField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Start_Date__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IXROVIK_PMGMT__Start_Date__cSpecified {
            get {
                return this.ixroVik_PMGMT__Start_Date__cFieldSpecified;
            }
            set {
                this.ixroVik_PMGMT__Start_Date__cFieldSpecified = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Start_Date__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public string IXROVIK_PMGMT__Status__c {
            get {
                return this.ixroVik_PMGMT__Status__cField;
            }
            set {
                this.ixroVik_PMGMT__Status__cField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Status__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public string IXROVIK_PMGMT__Subject__c {
            get {
                return this.ixroVik_PMGMT__Subject__cField;
            }
            set {
                this.ixroVik_PMGMT__Subject__cField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Subject__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public string IXROVIK_PMGMT__Type__c {
            get {
                return this.ixroVik_PMGMT__Type__cField;
            }
            set {
                this.ixroVik_PMGMT__Type__cField = value;
                this.RaisePropertyChanged("IXROVIK_PMGMT__Type__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        public string OldProjectTask__c {
            get {
                return this.oldProjectTask__cField;
            }
            set {
                this.oldProjectTask__cField = value;
                this.RaisePropertyChanged("OldProjectTask__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        public ProjectTask__c OldProjectTask__r {
            get {
                return this.oldProjectTask__rField;
            }
            set {
                this.oldProjectTask__rField = value;
                this.RaisePropertyChanged("OldProjectTask__r");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
        public string OldProject__c {
            get {
                return this.oldProject__cField;
            }
            set {
                this.oldProject__cField = value;
                this.RaisePropertyChanged("OldProject__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        public Projects__c OldProject__r {
            get {
                return this.oldProject__rField;
            }
            set {
                this.oldProject__rField = value;
                this.RaisePropertyChanged("OldProject__r");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=57)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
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
