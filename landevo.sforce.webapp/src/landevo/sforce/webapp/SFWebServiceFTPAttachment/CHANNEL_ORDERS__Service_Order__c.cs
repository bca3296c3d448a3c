namespace landevo.sforce.webapp.SFWebServiceFTPAttachment
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    [System.SerializableAttribute()]
    public class CHANNEL_ORDERS__Service_Order__c : sObject
    {
        
        private QueryResult activityHistoriesField;
        
        private QueryResult attachedContentDocumentsField;
        
        private QueryResult attachmentsField;
        
        private System.Nullable<bool> cHANNEL_ORDERS__Auto_Renew__cField;
        
        private bool cHANNEL_ORDERS__Auto_Renew__cFieldSpecified;
        
        private string cHANNEL_ORDERS__Billing_Currency__cField;
        
        private System.Nullable<double> cHANNEL_ORDERS__Contract_Length__cField;
        
        private bool cHANNEL_ORDERS__Contract_Length__cFieldSpecified;
        
        private System.Nullable<bool> cHANNEL_ORDERS__Created_with_new_COA__cField;
        
        private bool cHANNEL_ORDERS__Created_with_new_COA__cFieldSpecified;
        
        private string cHANNEL_ORDERS__Customer_Billing_City__cField;
        
        private string cHANNEL_ORDERS__Customer_Billing_Country__cField;
        
        private string cHANNEL_ORDERS__Customer_Billing_State__cField;
        
        private string cHANNEL_ORDERS__Customer_Billing_Street__cField;
        
        private string cHANNEL_ORDERS__Customer_Billing_Zip_Postal_Code__cField;
        
        private string cHANNEL_ORDERS__Customer_Name__cField;
        
        private string cHANNEL_ORDERS__Customer_Org_ID__cField;
        
        private string cHANNEL_ORDERS__Customer_Shipping_City__cField;
        
        private string cHANNEL_ORDERS__Customer_Shipping_Country__cField;
        
        private string cHANNEL_ORDERS__Customer_Shipping_State__cField;
        
        private string cHANNEL_ORDERS__Customer_Shipping_Street__cField;
        
        private string cHANNEL_ORDERS__Customer_Shipping_Zip_Postal_Code__cField;
        
        private string cHANNEL_ORDERS__Customer__cField;
        
        private CHANNEL_ORDERS__Customer__c cHANNEL_ORDERS__Customer__rField;
        
        private System.Nullable<System.DateTime> cHANNEL_ORDERS__Date_Customer_Accepted_SFDC_Svc_Agrmnt__cField;
        
        private bool cHANNEL_ORDERS__Date_Customer_Accepted_SFDC_Svc_Agrmnt__cFieldSpecified;
        
        private System.Nullable<System.DateTime> cHANNEL_ORDERS__Date_Partner_Received_Customer_Order__cField;
        
        private bool cHANNEL_ORDERS__Date_Partner_Received_Customer_Order__cFieldSpecified;
        
        private System.Nullable<System.DateTime> cHANNEL_ORDERS__Date_Service_Order_Received_by_SFDC__cField;
        
        private bool cHANNEL_ORDERS__Date_Service_Order_Received_by_SFDC__cFieldSpecified;
        
        private string cHANNEL_ORDERS__Default_Auto_Renew_Policy__cField;
        
        private string cHANNEL_ORDERS__Default_Contract_Length_Policy_Months__cField;
        
        private string cHANNEL_ORDERS__Error_Comment__cField;
        
        private string cHANNEL_ORDERS__Full_Customer_Company_Name__cField;
        
        private string cHANNEL_ORDERS__I_certify__cField;
        
        private string cHANNEL_ORDERS__Note__cField;
        
        private string cHANNEL_ORDERS__Order_Type__cField;
        
        private string cHANNEL_ORDERS__Org_Edition_Type__cField;
        
        private string cHANNEL_ORDERS__Override_Level__cField;
        
        private string cHANNEL_ORDERS__Partner_Contract_Rules__cField;
        
        private CHANNEL_ORDERS__Partner_Contract_Terms__c cHANNEL_ORDERS__Partner_Contract_Rules__rField;
        
        private QueryResult cHANNEL_ORDERS__Partner_Order_Detail__rField;
        
        private System.Nullable<double> cHANNEL_ORDERS__Product_Lines__cField;
        
        private bool cHANNEL_ORDERS__Product_Lines__cFieldSpecified;
        
        private string cHANNEL_ORDERS__Related_Opportunity__cField;
        
        private Opportunity cHANNEL_ORDERS__Related_Opportunity__rField;
        
        private System.Nullable<bool> cHANNEL_ORDERS__Send_Order__cField;
        
        private bool cHANNEL_ORDERS__Send_Order__cFieldSpecified;
        
        private string cHANNEL_ORDERS__Service_Order_Status1__cField;
        
        private string cHANNEL_ORDERS__Service_Order_Status__cField;
        
        private System.Nullable<System.DateTime> cHANNEL_ORDERS__Service_Start_Date__cField;
        
        private bool cHANNEL_ORDERS__Service_Start_Date__cFieldSpecified;
        
        private string cHANNEL_ORDERS__Submitted_By_Email__cField;
        
        private string cHANNEL_ORDERS__X62Org_To_Partner_Org_Email__cField;
        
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
        public System.Nullable<bool> CHANNEL_ORDERS__Auto_Renew__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Auto_Renew__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Auto_Renew__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Auto_Renew__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Auto_Renew__cSpecified
        {
            get
            {
                return this.cHANNEL_ORDERS__Auto_Renew__cFieldSpecified;
            }
            set
            {
                this.cHANNEL_ORDERS__Auto_Renew__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Auto_Renew__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string CHANNEL_ORDERS__Billing_Currency__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Billing_Currency__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Billing_Currency__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Billing_Currency__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<double> CHANNEL_ORDERS__Contract_Length__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Contract_Length__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Contract_Length__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Contract_Length__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Contract_Length__cSpecified
        {
            get
            {
                return this.cHANNEL_ORDERS__Contract_Length__cFieldSpecified;
            }
            set
            {
                this.cHANNEL_ORDERS__Contract_Length__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Contract_Length__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<bool> CHANNEL_ORDERS__Created_with_new_COA__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Created_with_new_COA__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Created_with_new_COA__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Created_with_new_COA__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Created_with_new_COA__cSpecified
        {
            get
            {
                return this.cHANNEL_ORDERS__Created_with_new_COA__cFieldSpecified;
            }
            set
            {
                this.cHANNEL_ORDERS__Created_with_new_COA__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Created_with_new_COA__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string CHANNEL_ORDERS__Customer_Billing_City__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Customer_Billing_City__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Customer_Billing_City__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Customer_Billing_City__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string CHANNEL_ORDERS__Customer_Billing_Country__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Customer_Billing_Country__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Customer_Billing_Country__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Customer_Billing_Country__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string CHANNEL_ORDERS__Customer_Billing_State__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Customer_Billing_State__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Customer_Billing_State__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Customer_Billing_State__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string CHANNEL_ORDERS__Customer_Billing_Street__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Customer_Billing_Street__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Customer_Billing_Street__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Customer_Billing_Street__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string CHANNEL_ORDERS__Customer_Billing_Zip_Postal_Code__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Customer_Billing_Zip_Postal_Code__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Customer_Billing_Zip_Postal_Code__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Customer_Billing_Zip_Postal_Code__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string CHANNEL_ORDERS__Customer_Name__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Customer_Name__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Customer_Name__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Customer_Name__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string CHANNEL_ORDERS__Customer_Org_ID__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Customer_Org_ID__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Customer_Org_ID__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Customer_Org_ID__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string CHANNEL_ORDERS__Customer_Shipping_City__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Customer_Shipping_City__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Customer_Shipping_City__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Customer_Shipping_City__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public string CHANNEL_ORDERS__Customer_Shipping_Country__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Customer_Shipping_Country__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Customer_Shipping_Country__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Customer_Shipping_Country__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public string CHANNEL_ORDERS__Customer_Shipping_State__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Customer_Shipping_State__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Customer_Shipping_State__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Customer_Shipping_State__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public string CHANNEL_ORDERS__Customer_Shipping_Street__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Customer_Shipping_Street__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Customer_Shipping_Street__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Customer_Shipping_Street__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public string CHANNEL_ORDERS__Customer_Shipping_Zip_Postal_Code__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Customer_Shipping_Zip_Postal_Code__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Customer_Shipping_Zip_Postal_Code__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Customer_Shipping_Zip_Postal_Code__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public string CHANNEL_ORDERS__Customer__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Customer__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Customer__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Customer__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public CHANNEL_ORDERS__Customer__c CHANNEL_ORDERS__Customer__r
        {
            get
            {
                return this.cHANNEL_ORDERS__Customer__rField;
            }
            set
            {
                this.cHANNEL_ORDERS__Customer__rField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Customer__r");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=21)]
        public System.Nullable<System.DateTime> CHANNEL_ORDERS__Date_Customer_Accepted_SFDC_Svc_Agrmnt__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Date_Customer_Accepted_SFDC_Svc_Agrmnt__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Date_Customer_Accepted_SFDC_Svc_Agrmnt__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Date_Customer_Accepted_SFDC_Svc_Agrmnt__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Date_Customer_Accepted_SFDC_Svc_Agrmnt__cSpecified
        {
            get
            {
                return this.cHANNEL_ORDERS__Date_Customer_Accepted_SFDC_Svc_Agrmnt__cFieldSpecified;
            }
            set
            {
                this.cHANNEL_ORDERS__Date_Customer_Accepted_SFDC_Svc_Agrmnt__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Date_Customer_Accepted_SFDC_Svc_Agrmnt__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=22)]
        public System.Nullable<System.DateTime> CHANNEL_ORDERS__Date_Partner_Received_Customer_Order__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Date_Partner_Received_Customer_Order__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Date_Partner_Received_Customer_Order__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Date_Partner_Received_Customer_Order__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Date_Partner_Received_Customer_Order__cSpecified
        {
            get
            {
                return this.cHANNEL_ORDERS__Date_Partner_Received_Customer_Order__cFieldSpecified;
            }
            set
            {
                this.cHANNEL_ORDERS__Date_Partner_Received_Customer_Order__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Date_Partner_Received_Customer_Order__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public System.Nullable<System.DateTime> CHANNEL_ORDERS__Date_Service_Order_Received_by_SFDC__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Date_Service_Order_Received_by_SFDC__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Date_Service_Order_Received_by_SFDC__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Date_Service_Order_Received_by_SFDC__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Date_Service_Order_Received_by_SFDC__cSpecified
        {
            get
            {
                return this.cHANNEL_ORDERS__Date_Service_Order_Received_by_SFDC__cFieldSpecified;
            }
            set
            {
                this.cHANNEL_ORDERS__Date_Service_Order_Received_by_SFDC__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Date_Service_Order_Received_by_SFDC__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public string CHANNEL_ORDERS__Default_Auto_Renew_Policy__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Default_Auto_Renew_Policy__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Default_Auto_Renew_Policy__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Default_Auto_Renew_Policy__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public string CHANNEL_ORDERS__Default_Contract_Length_Policy_Months__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Default_Contract_Length_Policy_Months__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Default_Contract_Length_Policy_Months__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Default_Contract_Length_Policy_Months__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public string CHANNEL_ORDERS__Error_Comment__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Error_Comment__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Error_Comment__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Error_Comment__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public string CHANNEL_ORDERS__Full_Customer_Company_Name__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Full_Customer_Company_Name__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Full_Customer_Company_Name__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Full_Customer_Company_Name__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public string CHANNEL_ORDERS__I_certify__c
        {
            get
            {
                return this.cHANNEL_ORDERS__I_certify__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__I_certify__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__I_certify__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public string CHANNEL_ORDERS__Note__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Note__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Note__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Note__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public string CHANNEL_ORDERS__Order_Type__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Order_Type__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Order_Type__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Order_Type__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public string CHANNEL_ORDERS__Org_Edition_Type__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Org_Edition_Type__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Org_Edition_Type__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Org_Edition_Type__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public string CHANNEL_ORDERS__Override_Level__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Override_Level__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Override_Level__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Override_Level__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public string CHANNEL_ORDERS__Partner_Contract_Rules__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Partner_Contract_Rules__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Partner_Contract_Rules__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Partner_Contract_Rules__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public CHANNEL_ORDERS__Partner_Contract_Terms__c CHANNEL_ORDERS__Partner_Contract_Rules__r
        {
            get
            {
                return this.cHANNEL_ORDERS__Partner_Contract_Rules__rField;
            }
            set
            {
                this.cHANNEL_ORDERS__Partner_Contract_Rules__rField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Partner_Contract_Rules__r");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public QueryResult CHANNEL_ORDERS__Partner_Order_Detail__r
        {
            get
            {
                return this.cHANNEL_ORDERS__Partner_Order_Detail__rField;
            }
            set
            {
                this.cHANNEL_ORDERS__Partner_Order_Detail__rField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Partner_Order_Detail__r");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public System.Nullable<double> CHANNEL_ORDERS__Product_Lines__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Product_Lines__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Product_Lines__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Product_Lines__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Product_Lines__cSpecified
        {
            get
            {
                return this.cHANNEL_ORDERS__Product_Lines__cFieldSpecified;
            }
            set
            {
                this.cHANNEL_ORDERS__Product_Lines__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Product_Lines__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public string CHANNEL_ORDERS__Related_Opportunity__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Related_Opportunity__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Related_Opportunity__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Related_Opportunity__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        public Opportunity CHANNEL_ORDERS__Related_Opportunity__r
        {
            get
            {
                return this.cHANNEL_ORDERS__Related_Opportunity__rField;
            }
            set
            {
                this.cHANNEL_ORDERS__Related_Opportunity__rField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Related_Opportunity__r");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        public System.Nullable<bool> CHANNEL_ORDERS__Send_Order__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Send_Order__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Send_Order__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Send_Order__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Send_Order__cSpecified
        {
            get
            {
                return this.cHANNEL_ORDERS__Send_Order__cFieldSpecified;
            }
            set
            {
                this.cHANNEL_ORDERS__Send_Order__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Send_Order__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        public string CHANNEL_ORDERS__Service_Order_Status1__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Service_Order_Status1__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Service_Order_Status1__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Service_Order_Status1__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        public string CHANNEL_ORDERS__Service_Order_Status__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Service_Order_Status__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Service_Order_Status__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Service_Order_Status__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=42)]
        public System.Nullable<System.DateTime> CHANNEL_ORDERS__Service_Start_Date__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Service_Start_Date__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Service_Start_Date__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Service_Start_Date__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CHANNEL_ORDERS__Service_Start_Date__cSpecified
        {
            get
            {
                return this.cHANNEL_ORDERS__Service_Start_Date__cFieldSpecified;
            }
            set
            {
                this.cHANNEL_ORDERS__Service_Start_Date__cFieldSpecified = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Service_Start_Date__cSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        public string CHANNEL_ORDERS__Submitted_By_Email__c
        {
            get
            {
                return this.cHANNEL_ORDERS__Submitted_By_Email__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__Submitted_By_Email__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__Submitted_By_Email__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        public string CHANNEL_ORDERS__X62Org_To_Partner_Org_Email__c
        {
            get
            {
                return this.cHANNEL_ORDERS__X62Org_To_Partner_Org_Email__cField;
            }
            set
            {
                this.cHANNEL_ORDERS__X62Org_To_Partner_Org_Email__cField = value;
                this.RaisePropertyChanged("CHANNEL_ORDERS__X62Org_To_Partner_Org_Email__c");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=56)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=57)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=59)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=60)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=61)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=62)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=63)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=64)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=65)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=66)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=67)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=68)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=69)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=70)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=71)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=72)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=73)]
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
