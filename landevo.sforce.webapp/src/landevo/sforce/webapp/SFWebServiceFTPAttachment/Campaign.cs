namespace landevo.sforce.webapp.SFWebServiceFTPAttachment {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public class Campaign : sObject {
        
        private QueryResult activityHistoriesField;
        
        private System.Nullable<double> actualCostField;
        
        private bool actualCostFieldSpecified;
        
        private System.Nullable<double> amountAllOpportunitiesField;
        
        private bool amountAllOpportunitiesFieldSpecified;
        
        private System.Nullable<double> amountWonOpportunitiesField;
        
        private bool amountWonOpportunitiesFieldSpecified;
        
        private QueryResult attachedContentDocumentsField;
        
        private QueryResult attachmentsField;
        
        private System.Nullable<double> budgetedCostField;
        
        private bool budgetedCostFieldSpecified;
        
        private string campaignMemberRecordTypeIdField;
        
        private QueryResult campaignMemberStatusesField;
        
        private QueryResult campaignMembersField;
        
        private QueryResult childCampaignsField;
        
        private QueryResult combinedAttachmentsField;
        
        private QueryResult contentDocumentLinksField;
        
        private User createdByField;
        
        private string createdByIdField;
        
        private System.Nullable<System.DateTime> createdDateField;
        
        private bool createdDateFieldSpecified;
        
        private string currencyIsoCodeField;
        
        private string descriptionField;
        
        private QueryResult emailsField;
        
        private System.Nullable<System.DateTime> endDateField;
        
        private bool endDateFieldSpecified;
        
        private QueryResult eventsField;
        
        private System.Nullable<double> expectedResponseField;
        
        private bool expectedResponseFieldSpecified;
        
        private System.Nullable<double> expectedRevenueField;
        
        private bool expectedRevenueFieldSpecified;
        
        private QueryResult feedSubscriptionsForEntityField;
        
        private QueryResult feedsField;
        
        private System.Nullable<double> hierarchyActualCostField;
        
        private bool hierarchyActualCostFieldSpecified;
        
        private System.Nullable<double> hierarchyAmountAllOpportunitiesField;
        
        private bool hierarchyAmountAllOpportunitiesFieldSpecified;
        
        private System.Nullable<double> hierarchyAmountWonOpportunitiesField;
        
        private bool hierarchyAmountWonOpportunitiesFieldSpecified;
        
        private System.Nullable<double> hierarchyBudgetedCostField;
        
        private bool hierarchyBudgetedCostFieldSpecified;
        
        private System.Nullable<double> hierarchyExpectedRevenueField;
        
        private bool hierarchyExpectedRevenueFieldSpecified;
        
        private System.Nullable<int> hierarchyNumberOfContactsField;
        
        private bool hierarchyNumberOfContactsFieldSpecified;
        
        private System.Nullable<int> hierarchyNumberOfConvertedLeadsField;
        
        private bool hierarchyNumberOfConvertedLeadsFieldSpecified;
        
        private System.Nullable<int> hierarchyNumberOfLeadsField;
        
        private bool hierarchyNumberOfLeadsFieldSpecified;
        
        private System.Nullable<int> hierarchyNumberOfOpportunitiesField;
        
        private bool hierarchyNumberOfOpportunitiesFieldSpecified;
        
        private System.Nullable<int> hierarchyNumberOfResponsesField;
        
        private bool hierarchyNumberOfResponsesFieldSpecified;
        
        private System.Nullable<int> hierarchyNumberOfWonOpportunitiesField;
        
        private bool hierarchyNumberOfWonOpportunitiesFieldSpecified;
        
        private System.Nullable<double> hierarchyNumberSentField;
        
        private bool hierarchyNumberSentFieldSpecified;
        
        private QueryResult historiesField;
        
        private System.Nullable<bool> isActiveField;
        
        private bool isActiveFieldSpecified;
        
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
        
        private QueryResult leadsField;
        
        private string nameField;
        
        private System.Nullable<int> numberOfContactsField;
        
        private bool numberOfContactsFieldSpecified;
        
        private System.Nullable<int> numberOfConvertedLeadsField;
        
        private bool numberOfConvertedLeadsFieldSpecified;
        
        private System.Nullable<int> numberOfLeadsField;
        
        private bool numberOfLeadsFieldSpecified;
        
        private System.Nullable<int> numberOfOpportunitiesField;
        
        private bool numberOfOpportunitiesFieldSpecified;
        
        private System.Nullable<int> numberOfResponsesField;
        
        private bool numberOfResponsesFieldSpecified;
        
        private System.Nullable<int> numberOfWonOpportunitiesField;
        
        private bool numberOfWonOpportunitiesFieldSpecified;
        
        private System.Nullable<double> numberSentField;
        
        private bool numberSentFieldSpecified;
        
        private QueryResult openActivitiesField;
        
        private QueryResult opportunitiesField;
        
        private User ownerField;
        
        private string ownerIdField;
        
        private Campaign parentField;
        
        private string parentIdField;
        
        private QueryResult processInstancesField;
        
        private QueryResult processStepsField;
        
        private QueryResult recordAssociatedGroupsField;
        
        private QueryResult sharesField;
        
        private System.Nullable<System.DateTime> startDateField;
        
        private bool startDateFieldSpecified;
        
        private string statusField;
        
        private System.Nullable<System.DateTime> systemModstampField;
        
        private bool systemModstampFieldSpecified;
        
        private QueryResult tasksField;
        
        private QueryResult topicAssignmentsField;
        
        private string typeField;
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<double> ActualCost {
            get {
                return this.actualCostField;
            }
            set {
                this.actualCostField = value;
                this.RaisePropertyChanged("ActualCost");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualCostSpecified {
            get {
                return this.actualCostFieldSpecified;
            }
            set {
                this.actualCostFieldSpecified = value;
                this.RaisePropertyChanged("ActualCostSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<double> AmountAllOpportunities {
            get {
                return this.amountAllOpportunitiesField;
            }
            set {
                this.amountAllOpportunitiesField = value;
                this.RaisePropertyChanged("AmountAllOpportunities");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AmountAllOpportunitiesSpecified {
            get {
                return this.amountAllOpportunitiesFieldSpecified;
            }
            set {
                this.amountAllOpportunitiesFieldSpecified = value;
                this.RaisePropertyChanged("AmountAllOpportunitiesSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<double> AmountWonOpportunities {
            get {
                return this.amountWonOpportunitiesField;
            }
            set {
                this.amountWonOpportunitiesField = value;
                this.RaisePropertyChanged("AmountWonOpportunities");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AmountWonOpportunitiesSpecified {
            get {
                return this.amountWonOpportunitiesFieldSpecified;
            }
            set {
                this.amountWonOpportunitiesFieldSpecified = value;
                this.RaisePropertyChanged("AmountWonOpportunitiesSpecified");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public System.Nullable<double> BudgetedCost {
            get {
                return this.budgetedCostField;
            }
            set {
                this.budgetedCostField = value;
                this.RaisePropertyChanged("BudgetedCost");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BudgetedCostSpecified {
            get {
                return this.budgetedCostFieldSpecified;
            }
            set {
                this.budgetedCostFieldSpecified = value;
                this.RaisePropertyChanged("BudgetedCostSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string CampaignMemberRecordTypeId {
            get {
                return this.campaignMemberRecordTypeIdField;
            }
            set {
                this.campaignMemberRecordTypeIdField = value;
                this.RaisePropertyChanged("CampaignMemberRecordTypeId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public QueryResult CampaignMemberStatuses {
            get {
                return this.campaignMemberStatusesField;
            }
            set {
                this.campaignMemberStatusesField = value;
                this.RaisePropertyChanged("CampaignMemberStatuses");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public QueryResult CampaignMembers {
            get {
                return this.campaignMembersField;
            }
            set {
                this.campaignMembersField = value;
                this.RaisePropertyChanged("CampaignMembers");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public QueryResult ChildCampaigns {
            get {
                return this.childCampaignsField;
            }
            set {
                this.childCampaignsField = value;
                this.RaisePropertyChanged("ChildCampaigns");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=19)]
        public System.Nullable<System.DateTime> EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
                this.RaisePropertyChanged("EndDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndDateSpecified {
            get {
                return this.endDateFieldSpecified;
            }
            set {
                this.endDateFieldSpecified = value;
                this.RaisePropertyChanged("EndDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public QueryResult Events {
            get {
                return this.eventsField;
            }
            set {
                this.eventsField = value;
                this.RaisePropertyChanged("Events");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public System.Nullable<double> ExpectedResponse {
            get {
                return this.expectedResponseField;
            }
            set {
                this.expectedResponseField = value;
                this.RaisePropertyChanged("ExpectedResponse");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpectedResponseSpecified {
            get {
                return this.expectedResponseFieldSpecified;
            }
            set {
                this.expectedResponseFieldSpecified = value;
                this.RaisePropertyChanged("ExpectedResponseSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public System.Nullable<double> ExpectedRevenue {
            get {
                return this.expectedRevenueField;
            }
            set {
                this.expectedRevenueField = value;
                this.RaisePropertyChanged("ExpectedRevenue");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpectedRevenueSpecified {
            get {
                return this.expectedRevenueFieldSpecified;
            }
            set {
                this.expectedRevenueFieldSpecified = value;
                this.RaisePropertyChanged("ExpectedRevenueSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public QueryResult Feeds {
            get {
                return this.feedsField;
            }
            set {
                this.feedsField = value;
                this.RaisePropertyChanged("Feeds");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public System.Nullable<double> HierarchyActualCost {
            get {
                return this.hierarchyActualCostField;
            }
            set {
                this.hierarchyActualCostField = value;
                this.RaisePropertyChanged("HierarchyActualCost");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HierarchyActualCostSpecified {
            get {
                return this.hierarchyActualCostFieldSpecified;
            }
            set {
                this.hierarchyActualCostFieldSpecified = value;
                this.RaisePropertyChanged("HierarchyActualCostSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public System.Nullable<double> HierarchyAmountAllOpportunities {
            get {
                return this.hierarchyAmountAllOpportunitiesField;
            }
            set {
                this.hierarchyAmountAllOpportunitiesField = value;
                this.RaisePropertyChanged("HierarchyAmountAllOpportunities");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HierarchyAmountAllOpportunitiesSpecified {
            get {
                return this.hierarchyAmountAllOpportunitiesFieldSpecified;
            }
            set {
                this.hierarchyAmountAllOpportunitiesFieldSpecified = value;
                this.RaisePropertyChanged("HierarchyAmountAllOpportunitiesSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public System.Nullable<double> HierarchyAmountWonOpportunities {
            get {
                return this.hierarchyAmountWonOpportunitiesField;
            }
            set {
                this.hierarchyAmountWonOpportunitiesField = value;
                this.RaisePropertyChanged("HierarchyAmountWonOpportunities");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HierarchyAmountWonOpportunitiesSpecified {
            get {
                return this.hierarchyAmountWonOpportunitiesFieldSpecified;
            }
            set {
                this.hierarchyAmountWonOpportunitiesFieldSpecified = value;
                this.RaisePropertyChanged("HierarchyAmountWonOpportunitiesSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public System.Nullable<double> HierarchyBudgetedCost {
            get {
                return this.hierarchyBudgetedCostField;
            }
            set {
                this.hierarchyBudgetedCostField = value;
                this.RaisePropertyChanged("HierarchyBudgetedCost");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HierarchyBudgetedCostSpecified {
            get {
                return this.hierarchyBudgetedCostFieldSpecified;
            }
            set {
                this.hierarchyBudgetedCostFieldSpecified = value;
                this.RaisePropertyChanged("HierarchyBudgetedCostSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public System.Nullable<double> HierarchyExpectedRevenue {
            get {
                return this.hierarchyExpectedRevenueField;
            }
            set {
                this.hierarchyExpectedRevenueField = value;
                this.RaisePropertyChanged("HierarchyExpectedRevenue");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HierarchyExpectedRevenueSpecified {
            get {
                return this.hierarchyExpectedRevenueFieldSpecified;
            }
            set {
                this.hierarchyExpectedRevenueFieldSpecified = value;
                this.RaisePropertyChanged("HierarchyExpectedRevenueSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public System.Nullable<int> HierarchyNumberOfContacts {
            get {
                return this.hierarchyNumberOfContactsField;
            }
            set {
                this.hierarchyNumberOfContactsField = value;
                this.RaisePropertyChanged("HierarchyNumberOfContacts");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HierarchyNumberOfContactsSpecified {
            get {
                return this.hierarchyNumberOfContactsFieldSpecified;
            }
            set {
                this.hierarchyNumberOfContactsFieldSpecified = value;
                this.RaisePropertyChanged("HierarchyNumberOfContactsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public System.Nullable<int> HierarchyNumberOfConvertedLeads {
            get {
                return this.hierarchyNumberOfConvertedLeadsField;
            }
            set {
                this.hierarchyNumberOfConvertedLeadsField = value;
                this.RaisePropertyChanged("HierarchyNumberOfConvertedLeads");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HierarchyNumberOfConvertedLeadsSpecified {
            get {
                return this.hierarchyNumberOfConvertedLeadsFieldSpecified;
            }
            set {
                this.hierarchyNumberOfConvertedLeadsFieldSpecified = value;
                this.RaisePropertyChanged("HierarchyNumberOfConvertedLeadsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public System.Nullable<int> HierarchyNumberOfLeads {
            get {
                return this.hierarchyNumberOfLeadsField;
            }
            set {
                this.hierarchyNumberOfLeadsField = value;
                this.RaisePropertyChanged("HierarchyNumberOfLeads");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HierarchyNumberOfLeadsSpecified {
            get {
                return this.hierarchyNumberOfLeadsFieldSpecified;
            }
            set {
                this.hierarchyNumberOfLeadsFieldSpecified = value;
                this.RaisePropertyChanged("HierarchyNumberOfLeadsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public System.Nullable<int> HierarchyNumberOfOpportunities {
            get {
                return this.hierarchyNumberOfOpportunitiesField;
            }
            set {
                this.hierarchyNumberOfOpportunitiesField = value;
                this.RaisePropertyChanged("HierarchyNumberOfOpportunities");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HierarchyNumberOfOpportunitiesSpecified {
            get {
                return this.hierarchyNumberOfOpportunitiesFieldSpecified;
            }
            set {
                this.hierarchyNumberOfOpportunitiesFieldSpecified = value;
                this.RaisePropertyChanged("HierarchyNumberOfOpportunitiesSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public System.Nullable<int> HierarchyNumberOfResponses {
            get {
                return this.hierarchyNumberOfResponsesField;
            }
            set {
                this.hierarchyNumberOfResponsesField = value;
                this.RaisePropertyChanged("HierarchyNumberOfResponses");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HierarchyNumberOfResponsesSpecified {
            get {
                return this.hierarchyNumberOfResponsesFieldSpecified;
            }
            set {
                this.hierarchyNumberOfResponsesFieldSpecified = value;
                this.RaisePropertyChanged("HierarchyNumberOfResponsesSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public System.Nullable<int> HierarchyNumberOfWonOpportunities {
            get {
                return this.hierarchyNumberOfWonOpportunitiesField;
            }
            set {
                this.hierarchyNumberOfWonOpportunitiesField = value;
                this.RaisePropertyChanged("HierarchyNumberOfWonOpportunities");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HierarchyNumberOfWonOpportunitiesSpecified {
            get {
                return this.hierarchyNumberOfWonOpportunitiesFieldSpecified;
            }
            set {
                this.hierarchyNumberOfWonOpportunitiesFieldSpecified = value;
                this.RaisePropertyChanged("HierarchyNumberOfWonOpportunitiesSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public System.Nullable<double> HierarchyNumberSent {
            get {
                return this.hierarchyNumberSentField;
            }
            set {
                this.hierarchyNumberSentField = value;
                this.RaisePropertyChanged("HierarchyNumberSent");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HierarchyNumberSentSpecified {
            get {
                return this.hierarchyNumberSentFieldSpecified;
            }
            set {
                this.hierarchyNumberSentFieldSpecified = value;
                this.RaisePropertyChanged("HierarchyNumberSentSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        public System.Nullable<bool> IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
                this.RaisePropertyChanged("IsActive");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
                this.RaisePropertyChanged("IsActiveSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=40)]
        public System.Nullable<System.DateTime> LastActivityDate {
            get {
                return this.lastActivityDateField;
            }
            set {
                this.lastActivityDateField = value;
                this.RaisePropertyChanged("LastActivityDate");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        public QueryResult Leads {
            get {
                return this.leadsField;
            }
            set {
                this.leadsField = value;
                this.RaisePropertyChanged("Leads");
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
        public System.Nullable<int> NumberOfContacts {
            get {
                return this.numberOfContactsField;
            }
            set {
                this.numberOfContactsField = value;
                this.RaisePropertyChanged("NumberOfContacts");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfContactsSpecified {
            get {
                return this.numberOfContactsFieldSpecified;
            }
            set {
                this.numberOfContactsFieldSpecified = value;
                this.RaisePropertyChanged("NumberOfContactsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
        public System.Nullable<int> NumberOfConvertedLeads {
            get {
                return this.numberOfConvertedLeadsField;
            }
            set {
                this.numberOfConvertedLeadsField = value;
                this.RaisePropertyChanged("NumberOfConvertedLeads");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfConvertedLeadsSpecified {
            get {
                return this.numberOfConvertedLeadsFieldSpecified;
            }
            set {
                this.numberOfConvertedLeadsFieldSpecified = value;
                this.RaisePropertyChanged("NumberOfConvertedLeadsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        public System.Nullable<int> NumberOfLeads {
            get {
                return this.numberOfLeadsField;
            }
            set {
                this.numberOfLeadsField = value;
                this.RaisePropertyChanged("NumberOfLeads");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfLeadsSpecified {
            get {
                return this.numberOfLeadsFieldSpecified;
            }
            set {
                this.numberOfLeadsFieldSpecified = value;
                this.RaisePropertyChanged("NumberOfLeadsSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        public System.Nullable<int> NumberOfOpportunities {
            get {
                return this.numberOfOpportunitiesField;
            }
            set {
                this.numberOfOpportunitiesField = value;
                this.RaisePropertyChanged("NumberOfOpportunities");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfOpportunitiesSpecified {
            get {
                return this.numberOfOpportunitiesFieldSpecified;
            }
            set {
                this.numberOfOpportunitiesFieldSpecified = value;
                this.RaisePropertyChanged("NumberOfOpportunitiesSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
        public System.Nullable<int> NumberOfResponses {
            get {
                return this.numberOfResponsesField;
            }
            set {
                this.numberOfResponsesField = value;
                this.RaisePropertyChanged("NumberOfResponses");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfResponsesSpecified {
            get {
                return this.numberOfResponsesFieldSpecified;
            }
            set {
                this.numberOfResponsesFieldSpecified = value;
                this.RaisePropertyChanged("NumberOfResponsesSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        public System.Nullable<int> NumberOfWonOpportunities {
            get {
                return this.numberOfWonOpportunitiesField;
            }
            set {
                this.numberOfWonOpportunitiesField = value;
                this.RaisePropertyChanged("NumberOfWonOpportunities");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberOfWonOpportunitiesSpecified {
            get {
                return this.numberOfWonOpportunitiesFieldSpecified;
            }
            set {
                this.numberOfWonOpportunitiesFieldSpecified = value;
                this.RaisePropertyChanged("NumberOfWonOpportunitiesSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
        public System.Nullable<double> NumberSent {
            get {
                return this.numberSentField;
            }
            set {
                this.numberSentField = value;
                this.RaisePropertyChanged("NumberSent");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumberSentSpecified {
            get {
                return this.numberSentFieldSpecified;
            }
            set {
                this.numberSentFieldSpecified = value;
                this.RaisePropertyChanged("NumberSentSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
        public QueryResult OpenActivities {
            get {
                return this.openActivitiesField;
            }
            set {
                this.openActivitiesField = value;
                this.RaisePropertyChanged("OpenActivities");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
        public QueryResult Opportunities {
            get {
                return this.opportunitiesField;
            }
            set {
                this.opportunitiesField = value;
                this.RaisePropertyChanged("Opportunities");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=57)]
        public User Owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
                this.RaisePropertyChanged("Owner");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
        public string OwnerId {
            get {
                return this.ownerIdField;
            }
            set {
                this.ownerIdField = value;
                this.RaisePropertyChanged("OwnerId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=59)]
        public Campaign Parent {
            get {
                return this.parentField;
            }
            set {
                this.parentField = value;
                this.RaisePropertyChanged("Parent");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=60)]
        public string ParentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
                this.RaisePropertyChanged("ParentId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=61)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=62)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=63)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=64)]
        public QueryResult Shares {
            get {
                return this.sharesField;
            }
            set {
                this.sharesField = value;
                this.RaisePropertyChanged("Shares");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true, Order=65)]
        public System.Nullable<System.DateTime> StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
                this.RaisePropertyChanged("StartDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StartDateSpecified {
            get {
                return this.startDateFieldSpecified;
            }
            set {
                this.startDateFieldSpecified = value;
                this.RaisePropertyChanged("StartDateSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=66)]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=67)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=68)]
        public QueryResult Tasks {
            get {
                return this.tasksField;
            }
            set {
                this.tasksField = value;
                this.RaisePropertyChanged("Tasks");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=69)]
        public QueryResult TopicAssignments {
            get {
                return this.topicAssignmentsField;
            }
            set {
                this.topicAssignmentsField = value;
                this.RaisePropertyChanged("TopicAssignments");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=70)]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("Type");
            }
        }
    }
}
