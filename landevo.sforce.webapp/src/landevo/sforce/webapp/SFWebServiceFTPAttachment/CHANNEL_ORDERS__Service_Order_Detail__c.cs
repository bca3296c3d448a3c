namespace landevo.sforce.webapp.SFWebServiceFTPAttachment {
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public class CHANNEL_ORDERS__Service_Order_Detail__c : sObject {
        
        private QueryResult activityHistoriesField;
        
        private QueryResult attachedContentDocumentsField;
        
        private QueryResult attachmentsField;
        
        private string cHANNEL_ORDERS__Application__cField;
        
        private string cHANNEL_ORDERS__Currency__cField;
        
        private System.Nullable<double> cHANNEL_ORDERS__Customer_Price_Per_Month__cField;
        
        private bool cHANNEL_ORDERS__Customer_Price_Per_Month__cFieldSpecified;
        
        private System.Nullable<double> cHANNEL_ORDERS__Customer_Price__cField;
        
        private bool cHANNEL_ORDERS__Customer_Price__cFieldSpecified;
        
        private System.Nullable<double> cHANNEL_ORDERS__Estimated_SFDC_Price_Per_Month__cField;
        
        private bool cHANNEL_ORDERS__Estimated_SFDC_Price_Per_Month__cFieldSpecified;
        
        private string cHANNEL_ORDERS__Fixed_Price__cField;
        
        private string cHANNEL_ORDERS__Floor_Price__cField;
        
        private System.Nullable<double> cHANNEL_ORDERS__Number_Of_Users_ISVforce__cField;
        
        private bool cHANNEL_ORDERS__Number_Of_Users_ISVforce__cFieldSpecified;
        
        private System.Nullable<double> cHANNEL_ORDERS__PNR__cField;
        
        private bool cHANNEL_ORDERS__PNR__cFieldSpecified;
        
        private string cHANNEL_ORDERS__Partner_Contract_Term__cField;
        
        private string cHANNEL_ORDERS__Partner_Order__cField;
        
        private CHANNEL_ORDERS__Service_Order__c cHANNEL_ORDERS__Partner_Order__rField;
        
        private string cHANNEL_ORDERS__Pricing_Type__cField;
        
        private string cHANNEL_ORDERS__Product_ID__cField;
        
        private System.Nullable<bool> cHANNEL_ORDERS__Product_Line_Desc_Overridden__cField;
        
        private bool cHANNEL_ORDERS__Product_Line_Desc_Overridden__cFieldSpecified;
        
        private string cHANNEL_ORDERS__Product_Line_Description__cField;
        
        private string cHANNEL_ORDERS__Product_Name__cField;
        
        private CHANNEL_ORDERS__Partner_Product_Catalog__c cHANNEL_ORDERS__Product_Name__rField;
        
        private string cHANNEL_ORDERS__Product_Special_Terms__cField;
        
        private System.Nullable<double> cHANNEL_ORDERS__Quantity__cField;
        
        private bool cHANNEL_ORDERS__Quantity__cFieldSpecified;
        
        private string cHANNEL_ORDERS__Special_Instructions__cField;
        
        private System.Nullable<double> cHANNEL_ORDERS__pc_Billing_Frequency__cField;
        
        private bool cHANNEL_ORDERS__pc_Billing_Frequency__cFieldSpecified;
        
        private System.Nullable<double> cHANNEL_ORDERS__pc_Cancellation_Terms__cField;
        
        private bool cHANNEL_ORDERS__pc_Cancellation_Terms__cFieldSpecified;
        
        private string cHANNEL_ORDERS__pc_Contract_Auto_Renew__cField;
        
        private System.Nullable<double> cHANNEL_ORDERS__pc_Contract_Length__cField;
        
        private bool cHANNEL_ORDERS__pc_Contract_Length__cFieldSpecified;
        
        private string cHANNEL_ORDERS__pc_Custom_Unit__cField;
        
        private System.Nullable<double> cHANNEL_ORDERS__pc_Fixed_Price__cField;
        
        private bool cHANNEL_ORDERS__pc_Fixed_Price__cFieldSpecified;
        
        private System.Nullable<double> cHANNEL_ORDERS__pc_Floor_Price__cField;
        
        private bool cHANNEL_ORDERS__pc_Floor_Price__cFieldSpecified;
        
        private System.Nullable<double> cHANNEL_ORDERS__pc_PNR__cField;
        
        private bool cHANNEL_ORDERS__pc_PNR__cFieldSpecified;
        
        private string cHANNEL_ORDERS__pc_Partner_Contract_Term__cField;
        
        private CHANNEL_ORDERS__Partner_Contract_Terms__c cHANNEL_ORDERS__pc_Partner_Contract_Term__rField;
        
        private string cHANNEL_ORDERS__pc_Pricing_Type__cField;
        
        private string cHANNEL_ORDERS__pc_Pricing_Unit__cField;
        
        private string cHANNEL_ORDERS__pc_Product_ID__cField;
        
        private System.Nullable<double> cHANNEL_ORDERS__pc_Renewal_Terms__cField;
        
        private bool cHANNEL_ORDERS__pc_Renewal_Terms__cFieldSpecified;
        
        private string cHANNEL_ORDERS__pct_Currency__cField;
        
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
        
        private QueryResult processInstancesField;
        
        private QueryResult processStepsField;
        
        private QueryResult recordAssociatedGroupsField;
        
        private System.Nullable<System.DateTime> systemModstampField;
        
        private bool systemModstampFieldSpecified;
        
        private QueryResult tasksField;
        
        private QueryResult topicAssignmentsField;
        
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
        public QueryResult AttachedContentDocuments {
            get {
                return this.attachedContentDocumentsField;
            }
            set {
                this.attachedContentDocumentsField = value;
                this.RaisePropertyChanged("AttachedContentDocuments");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string CHANNEL_ORDERS__Application__c {
            get {
                return this.cHANNEL_ORDERS__Application__cField;
            }
            set {
                this.cHANNEL_ORDERS__Application__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Application__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string CHANNEL_ORDERS__Currency__c {
            get {
                return this.cHANNEL_ORDERS__Currency__cField;
            }
            set {
                this.cHANNEL_ORDERS__Currency__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Currency__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<double> CHANNEL_ORDERS__Customer_Price_Per_Month__c {
            get {
                return this.cHANNEL_ORDERS__Customer_Price_Per_Month__cField;
            }
            set {
                this.cHANNEL_ORDERS__Customer_Price_Per_Month__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Customer_Price_Per_Month__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Customer_Price_Per_Month__cSpecified {
            get {
                return this.cHANNEL_ORDERS__Customer_Price_Per_Month__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__Customer_Price_Per_Month__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Customer_Price_Per_Month__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<double> CHANNEL_ORDERS__Customer_Price__c {
            get {
                return this.cHANNEL_ORDERS__Customer_Price__cField;
            }
            set {
                this.cHANNEL_ORDERS__Customer_Price__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Customer_Price__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Customer_Price__cSpecified {
            get {
                return this.cHANNEL_ORDERS__Customer_Price__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__Customer_Price__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Customer_Price__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<double> CHANNEL_ORDERS__Estimated_SFDC_Price_Per_Month__c {
            get {
                return this.cHANNEL_ORDERS__Estimated_SFDC_Price_Per_Month__cField;
            }
            set {
                this.cHANNEL_ORDERS__Estimated_SFDC_Price_Per_Month__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Estimated_SFDC_Price_Per_Month__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Estimated_SFDC_Price_Per_Month__cSpecified {
            get {
                return this.cHANNEL_ORDERS__Estimated_SFDC_Price_Per_Month__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__Estimated_SFDC_Price_Per_Month__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Estimated_SFDC_Price_Per_Month__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string CHANNEL_ORDERS__Fixed_Price__c {
            get {
                return this.cHANNEL_ORDERS__Fixed_Price__cField;
            }
            set {
                this.cHANNEL_ORDERS__Fixed_Price__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Fixed_Price__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string CHANNEL_ORDERS__Floor_Price__c {
            get {
                return this.cHANNEL_ORDERS__Floor_Price__cField;
            }
            set {
                this.cHANNEL_ORDERS__Floor_Price__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Floor_Price__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public System.Nullable<double> CHANNEL_ORDERS__Number_Of_Users_ISVforce__c {
            get {
                return this.cHANNEL_ORDERS__Number_Of_Users_ISVforce__cField;
            }
            set {
                this.cHANNEL_ORDERS__Number_Of_Users_ISVforce__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Number_Of_Users_ISVforce__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Number_Of_Users_ISVforce__cSpecified {
            get {
                return this.cHANNEL_ORDERS__Number_Of_Users_ISVforce__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__Number_Of_Users_ISVforce__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Number_Of_Users_ISVforce__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public System.Nullable<double> CHANNEL_ORDERS__PNR__c {
            get {
                return this.cHANNEL_ORDERS__PNR__cField;
            }
            set {
                this.cHANNEL_ORDERS__PNR__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__PNR__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__PNR__cSpecified {
            get {
                return this.cHANNEL_ORDERS__PNR__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__PNR__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__PNR__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string CHANNEL_ORDERS__Partner_Contract_Term__c {
            get {
                return this.cHANNEL_ORDERS__Partner_Contract_Term__cField;
            }
            set {
                this.cHANNEL_ORDERS__Partner_Contract_Term__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Partner_Contract_Term__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string CHANNEL_ORDERS__Partner_Order__c {
            get {
                return this.cHANNEL_ORDERS__Partner_Order__cField;
            }
            set {
                this.cHANNEL_ORDERS__Partner_Order__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Partner_Order__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public CHANNEL_ORDERS__Service_Order__c CHANNEL_ORDERS__Partner_Order__r {
            get {
                return this.cHANNEL_ORDERS__Partner_Order__rField;
            }
            set {
                this.cHANNEL_ORDERS__Partner_Order__rField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Partner_Order__r");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public string CHANNEL_ORDERS__Pricing_Type__c {
            get {
                return this.cHANNEL_ORDERS__Pricing_Type__cField;
            }
            set {
                this.cHANNEL_ORDERS__Pricing_Type__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Pricing_Type__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public string CHANNEL_ORDERS__Product_ID__c {
            get {
                return this.cHANNEL_ORDERS__Product_ID__cField;
            }
            set {
                this.cHANNEL_ORDERS__Product_ID__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Product_ID__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<bool> CHANNEL_ORDERS__Product_Line_Desc_Overridden__c {
            get {
                return this.cHANNEL_ORDERS__Product_Line_Desc_Overridden__cField;
            }
            set {
                this.cHANNEL_ORDERS__Product_Line_Desc_Overridden__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Product_Line_Desc_Overridden__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Product_Line_Desc_Overridden__cSpecified {
            get {
                return this.cHANNEL_ORDERS__Product_Line_Desc_Overridden__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__Product_Line_Desc_Overridden__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Product_Line_Desc_Overridden__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public string CHANNEL_ORDERS__Product_Line_Description__c {
            get {
                return this.cHANNEL_ORDERS__Product_Line_Description__cField;
            }
            set {
                this.cHANNEL_ORDERS__Product_Line_Description__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Product_Line_Description__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public string CHANNEL_ORDERS__Product_Name__c {
            get {
                return this.cHANNEL_ORDERS__Product_Name__cField;
            }
            set {
                this.cHANNEL_ORDERS__Product_Name__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Product_Name__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public CHANNEL_ORDERS__Partner_Product_Catalog__c CHANNEL_ORDERS__Product_Name__r {
            get {
                return this.cHANNEL_ORDERS__Product_Name__rField;
            }
            set {
                this.cHANNEL_ORDERS__Product_Name__rField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Product_Name__r");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public string CHANNEL_ORDERS__Product_Special_Terms__c {
            get {
                return this.cHANNEL_ORDERS__Product_Special_Terms__cField;
            }
            set {
                this.cHANNEL_ORDERS__Product_Special_Terms__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Product_Special_Terms__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public System.Nullable<double> CHANNEL_ORDERS__Quantity__c {
            get {
                return this.cHANNEL_ORDERS__Quantity__cField;
            }
            set {
                this.cHANNEL_ORDERS__Quantity__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Quantity__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Quantity__cSpecified {
            get {
                return this.cHANNEL_ORDERS__Quantity__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__Quantity__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Quantity__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public string CHANNEL_ORDERS__Special_Instructions__c {
            get {
                return this.cHANNEL_ORDERS__Special_Instructions__cField;
            }
            set {
                this.cHANNEL_ORDERS__Special_Instructions__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Special_Instructions__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public System.Nullable<double> CHANNEL_ORDERS__pc_Billing_Frequency__c {
            get {
                return this.cHANNEL_ORDERS__pc_Billing_Frequency__cField;
            }
            set {
                this.cHANNEL_ORDERS__pc_Billing_Frequency__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__pc_Billing_Frequency__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__pc_Billing_Frequency__cSpecified {
            get {
                return this.cHANNEL_ORDERS__pc_Billing_Frequency__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__pc_Billing_Frequency__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__pc_Billing_Frequency__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public System.Nullable<double> CHANNEL_ORDERS__pc_Cancellation_Terms__c {
            get {
                return this.cHANNEL_ORDERS__pc_Cancellation_Terms__cField;
            }
            set {
                this.cHANNEL_ORDERS__pc_Cancellation_Terms__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__pc_Cancellation_Terms__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__pc_Cancellation_Terms__cSpecified {
            get {
                return this.cHANNEL_ORDERS__pc_Cancellation_Terms__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__pc_Cancellation_Terms__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__pc_Cancellation_Terms__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public string CHANNEL_ORDERS__pc_Contract_Auto_Renew__c {
            get {
                return this.cHANNEL_ORDERS__pc_Contract_Auto_Renew__cField;
            }
            set {
                this.cHANNEL_ORDERS__pc_Contract_Auto_Renew__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__pc_Contract_Auto_Renew__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<double> CHANNEL_ORDERS__pc_Contract_Length__c {
            get {
                return this.cHANNEL_ORDERS__pc_Contract_Length__cField;
            }
            set {
                this.cHANNEL_ORDERS__pc_Contract_Length__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__pc_Contract_Length__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__pc_Contract_Length__cSpecified {
            get {
                return this.cHANNEL_ORDERS__pc_Contract_Length__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__pc_Contract_Length__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__pc_Contract_Length__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public string CHANNEL_ORDERS__pc_Custom_Unit__c {
            get {
                return this.cHANNEL_ORDERS__pc_Custom_Unit__cField;
            }
            set {
                this.cHANNEL_ORDERS__pc_Custom_Unit__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__pc_Custom_Unit__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public System.Nullable<double> CHANNEL_ORDERS__pc_Fixed_Price__c {
            get {
                return this.cHANNEL_ORDERS__pc_Fixed_Price__cField;
            }
            set {
                this.cHANNEL_ORDERS__pc_Fixed_Price__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__pc_Fixed_Price__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__pc_Fixed_Price__cSpecified {
            get {
                return this.cHANNEL_ORDERS__pc_Fixed_Price__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__pc_Fixed_Price__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__pc_Fixed_Price__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public System.Nullable<double> CHANNEL_ORDERS__pc_Floor_Price__c {
            get {
                return this.cHANNEL_ORDERS__pc_Floor_Price__cField;
            }
            set {
                this.cHANNEL_ORDERS__pc_Floor_Price__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__pc_Floor_Price__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__pc_Floor_Price__cSpecified {
            get {
                return this.cHANNEL_ORDERS__pc_Floor_Price__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__pc_Floor_Price__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__pc_Floor_Price__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public System.Nullable<double> CHANNEL_ORDERS__pc_PNR__c {
            get {
                return this.cHANNEL_ORDERS__pc_PNR__cField;
            }
            set {
                this.cHANNEL_ORDERS__pc_PNR__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__pc_PNR__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__pc_PNR__cSpecified {
            get {
                return this.cHANNEL_ORDERS__pc_PNR__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__pc_PNR__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__pc_PNR__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public string CHANNEL_ORDERS__pc_Partner_Contract_Term__c {
            get {
                return this.cHANNEL_ORDERS__pc_Partner_Contract_Term__cField;
            }
            set {
                this.cHANNEL_ORDERS__pc_Partner_Contract_Term__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__pc_Partner_Contract_Term__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public CHANNEL_ORDERS__Partner_Contract_Terms__c CHANNEL_ORDERS__pc_Partner_Contract_Term__r {
            get {
                return this.cHANNEL_ORDERS__pc_Partner_Contract_Term__rField;
            }
            set {
                this.cHANNEL_ORDERS__pc_Partner_Contract_Term__rField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__pc_Partner_Contract_Term__r");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public string CHANNEL_ORDERS__pc_Pricing_Type__c {
            get {
                return this.cHANNEL_ORDERS__pc_Pricing_Type__cField;
            }
            set {
                this.cHANNEL_ORDERS__pc_Pricing_Type__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__pc_Pricing_Type__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public string CHANNEL_ORDERS__pc_Pricing_Unit__c {
            get {
                return this.cHANNEL_ORDERS__pc_Pricing_Unit__cField;
            }
            set {
                this.cHANNEL_ORDERS__pc_Pricing_Unit__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__pc_Pricing_Unit__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public string CHANNEL_ORDERS__pc_Product_ID__c {
            get {
                return this.cHANNEL_ORDERS__pc_Product_ID__cField;
            }
            set {
                this.cHANNEL_ORDERS__pc_Product_ID__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__pc_Product_ID__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public System.Nullable<double> CHANNEL_ORDERS__pc_Renewal_Terms__c {
            get {
                return this.cHANNEL_ORDERS__pc_Renewal_Terms__cField;
            }
            set {
                this.cHANNEL_ORDERS__pc_Renewal_Terms__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__pc_Renewal_Terms__c");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__pc_Renewal_Terms__cSpecified {
            get {
                return this.cHANNEL_ORDERS__pc_Renewal_Terms__cFieldSpecified;
            }
            set {
                this.cHANNEL_ORDERS__pc_Renewal_Terms__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__pc_Renewal_Terms__cSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        public string CHANNEL_ORDERS__pct_Currency__c {
            get {
                return this.cHANNEL_ORDERS__pct_Currency__cField;
            }
            set {
                this.cHANNEL_ORDERS__pct_Currency__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__pct_Currency__c");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        public QueryResult CombinedAttachments {
            get {
                return this.combinedAttachmentsField;
            }
            set {
                this.combinedAttachmentsField = value;
                this.RaisePropertyChanged("CombinedAttachments");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        public QueryResult ContentDocumentLinks {
            get {
                return this.contentDocumentLinksField;
            }
            set {
                this.contentDocumentLinksField = value;
                this.RaisePropertyChanged("ContentDocumentLinks");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        public User CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
                this.RaisePropertyChanged("CreatedBy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        public string CreatedById {
            get {
                return this.createdByIdField;
            }
            set {
                this.createdByIdField = value;
                this.RaisePropertyChanged("CreatedById");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        public string CurrencyIsoCode {
            get {
                return this.currencyIsoCodeField;
            }
            set {
                this.currencyIsoCodeField = value;
                this.RaisePropertyChanged("CurrencyIsoCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        public QueryResult Emails {
            get {
                return this.emailsField;
            }
            set {
                this.emailsField = value;
                this.RaisePropertyChanged("Emails");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        public QueryResult Events {
            get {
                return this.eventsField;
            }
            set {
                this.eventsField = value;
                this.RaisePropertyChanged("Events");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        public QueryResult FeedSubscriptionsForEntity {
            get {
                return this.feedSubscriptionsForEntityField;
            }
            set {
                this.feedSubscriptionsForEntityField = value;
                this.RaisePropertyChanged("FeedSubscriptionsForEntity");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
        public QueryResult Histories {
            get {
                return this.historiesField;
            }
            set {
                this.historiesField = value;
                this.RaisePropertyChanged("Histories");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=50)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        public User LastModifiedBy {
            get {
                return this.lastModifiedByField;
            }
            set {
                this.lastModifiedByField = value;
                this.RaisePropertyChanged("LastModifiedBy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
        public string LastModifiedById {
            get {
                return this.lastModifiedByIdField;
            }
            set {
                this.lastModifiedByIdField = value;
                this.RaisePropertyChanged("LastModifiedById");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=57)]
        public QueryResult Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
                this.RaisePropertyChanged("Notes");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
        public QueryResult NotesAndAttachments {
            get {
                return this.notesAndAttachmentsField;
            }
            set {
                this.notesAndAttachmentsField = value;
                this.RaisePropertyChanged("NotesAndAttachments");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=59)]
        public QueryResult OpenActivities {
            get {
                return this.openActivitiesField;
            }
            set {
                this.openActivitiesField = value;
                this.RaisePropertyChanged("OpenActivities");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=60)]
        public QueryResult ProcessInstances {
            get {
                return this.processInstancesField;
            }
            set {
                this.processInstancesField = value;
                this.RaisePropertyChanged("ProcessInstances");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=61)]
        public QueryResult ProcessSteps {
            get {
                return this.processStepsField;
            }
            set {
                this.processStepsField = value;
                this.RaisePropertyChanged("ProcessSteps");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=62)]
        public QueryResult RecordAssociatedGroups {
            get {
                return this.recordAssociatedGroupsField;
            }
            set {
                this.recordAssociatedGroupsField = value;
                this.RaisePropertyChanged("RecordAssociatedGroups");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=63)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=64)]
        public QueryResult Tasks {
            get {
                return this.tasksField;
            }
            set {
                this.tasksField = value;
                this.RaisePropertyChanged("Tasks");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=65)]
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
