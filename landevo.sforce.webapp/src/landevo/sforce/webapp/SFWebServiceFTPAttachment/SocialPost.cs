namespace landevo.sforce.webapp.SFWebServiceFTPAttachment {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1532.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.sforce.com/schemas/class/SFWebServiceFTPAttachment")]
    public class SocialPost : sObject {
        
        private string assignedToField;
        
        private QueryResult attachedContentDocumentsField;
        
        private QueryResult attachmentsField;
        
        private string classificationField;
        
        private QueryResult combinedAttachmentsField;
        
        private System.Nullable<int> commentCountField;

        private bool commentCountFieldSpecified;

        private string contentField;
        
        private QueryResult contentDocumentLinksField;
        
        private User createdByField;
        
        private string createdByIdField;
        
        private System.Nullable<System.DateTime> createdDateField;

        private bool createdDateFieldSpecified;

        private string currencyIsoCodeField;
        
        private string engagementLevelField;
        
        private string externalPostIdField;
        
        private QueryResult feedSubscriptionsForEntityField;
        
        private QueryResult feedsField;
        
        private string handleField;
        
        private System.Nullable<System.DateTime> harvestDateField;

        private bool harvestDateFieldSpecified;

        private string headlineField;
        
        private QueryResult historiesField;
        
        private System.Nullable<int> inboundLinkCountField;

        private bool inboundLinkCountFieldSpecified;

        private System.Nullable<bool> isDeletedField;

        private bool isDeletedFieldSpecified;

        private System.Nullable<bool> isOutboundField;

        private bool isOutboundFieldSpecified;

        private string keywordGroupNameField;
        
        private User lastModifiedByField;
        
        private string lastModifiedByIdField;
        
        private System.Nullable<System.DateTime> lastModifiedDateField;

        private bool lastModifiedDateFieldSpecified;

        private System.Nullable<System.DateTime> lastReferencedDateField;

        private bool lastReferencedDateFieldSpecified;

        private System.Nullable<System.DateTime> lastViewedDateField;

        private bool lastViewedDateFieldSpecified;

        private System.Nullable<int> likesAndVotesField;

        private bool likesAndVotesFieldSpecified;

        private string mediaProviderField;
        
        private string mediaTypeField;
        
        private string messageTypeField;
        
        private string nameField;
        
        private QueryResult notesField;
        
        private QueryResult notesAndAttachmentsField;
        
        private ExternalSocialAccount outboundSocialAccountField;
        
        private string outboundSocialAccountIdField;
        
        private Name ownerField;
        
        private string ownerIdField;
        
        private Name parentField;
        
        private string parentIdField;
        
        private SocialPersona personaField;
        
        private string personaIdField;
        
        private QueryResult personasField;
        
        private string postPriorityField;
        
        private string postTagsField;
        
        private string postUrlField;
        
        private System.Nullable<System.DateTime> postedField;

        private bool postedFieldSpecified;

        private QueryResult processInstancesField;
        
        private QueryResult processStepsField;
        
        private string providerField;
        
        private string r6PostIdField;

        private string r6SourceIdField;
        
        private string r6TopicIdField;
        
        private string recipientField;
        
        private string recipientTypeField;
        
        private QueryResult repliesField;
        
        private SocialPost replyToField;
        
        private string replyToIdField;
        
        private string sentimentField;
        
        private System.Nullable<int> sharesField;

        private bool sharesFieldSpecified;

        private string sourceTagsField;
        
        private string spamRatingField;
        
        private string statusField;
        
        private string statusMessageField;
        
        private System.Nullable<System.DateTime> systemModstampField;

        private bool systemModstampFieldSpecified;

        private System.Nullable<int> threadSizeField;

        private bool threadSizeFieldSpecified;

        private string topicProfileNameField;
        
        private string topicTypeField;
        
        private System.Nullable<int> uniqueCommentorsField;

        private bool uniqueCommentorsFieldSpecified;

        private System.Nullable<int> viewCountField;

        private bool viewCountFieldSpecified;

        private Name whoField;
        
        private string whoIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string AssignedTo {
            get {
                return this.assignedToField;
            }
            set {
                this.assignedToField = value;
                this.RaisePropertyChanged("AssignedTo");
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
        public string Classification {
            get {
                return this.classificationField;
            }
            set {
                this.classificationField = value;
                this.RaisePropertyChanged("Classification");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public QueryResult CombinedAttachments {
            get {
                return this.combinedAttachmentsField;
            }
            set {
                this.combinedAttachmentsField = value;
                this.RaisePropertyChanged("CombinedAttachments");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public System.Nullable<int> CommentCount {
            get {
                return this.commentCountField;
            }
            set {
                this.commentCountField = value;
                this.RaisePropertyChanged("CommentCount");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CommentCountSpecified {
            get {
                return this.commentCountFieldSpecified;
            }
            set {
                this.commentCountFieldSpecified = value;
                this.RaisePropertyChanged("CommentCountSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string Content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
                this.RaisePropertyChanged("Content");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public QueryResult ContentDocumentLinks {
            get {
                return this.contentDocumentLinksField;
            }
            set {
                this.contentDocumentLinksField = value;
                this.RaisePropertyChanged("ContentDocumentLinks");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public User CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
                this.RaisePropertyChanged("CreatedBy");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string CreatedById {
            get {
                return this.createdByIdField;
            }
            set {
                this.createdByIdField = value;
                this.RaisePropertyChanged("CreatedById");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string CurrencyIsoCode {
            get {
                return this.currencyIsoCodeField;
            }
            set {
                this.currencyIsoCodeField = value;
                this.RaisePropertyChanged("CurrencyIsoCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string EngagementLevel {
            get {
                return this.engagementLevelField;
            }
            set {
                this.engagementLevelField = value;
                this.RaisePropertyChanged("EngagementLevel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string ExternalPostId {
            get {
                return this.externalPostIdField;
            }
            set {
                this.externalPostIdField = value;
                this.RaisePropertyChanged("ExternalPostId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public QueryResult FeedSubscriptionsForEntity {
            get {
                return this.feedSubscriptionsForEntityField;
            }
            set {
                this.feedSubscriptionsForEntityField = value;
                this.RaisePropertyChanged("FeedSubscriptionsForEntity");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public QueryResult Feeds {
            get {
                return this.feedsField;
            }
            set {
                this.feedsField = value;
                this.RaisePropertyChanged("Feeds");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public string Handle {
            get {
                return this.handleField;
            }
            set {
                this.handleField = value;
                this.RaisePropertyChanged("Handle");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public System.Nullable<System.DateTime> HarvestDate {
            get {
                return this.harvestDateField;
            }
            set {
                this.harvestDateField = value;
                this.RaisePropertyChanged("HarvestDate");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HarvestDateSpecified {
            get {
                return this.harvestDateFieldSpecified;
            }
            set {
                this.harvestDateFieldSpecified = value;
                this.RaisePropertyChanged("HarvestDateSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public string Headline {
            get {
                return this.headlineField;
            }
            set {
                this.headlineField = value;
                this.RaisePropertyChanged("Headline");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public QueryResult Histories {
            get {
                return this.historiesField;
            }
            set {
                this.historiesField = value;
                this.RaisePropertyChanged("Histories");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public System.Nullable<int> InboundLinkCount {
            get {
                return this.inboundLinkCountField;
            }
            set {
                this.inboundLinkCountField = value;
                this.RaisePropertyChanged("InboundLinkCount");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InboundLinkCountSpecified {
            get {
                return this.inboundLinkCountFieldSpecified;
            }
            set {
                this.inboundLinkCountFieldSpecified = value;
                this.RaisePropertyChanged("InboundLinkCountSpecified");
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public System.Nullable<bool> IsOutbound {
            get {
                return this.isOutboundField;
            }
            set {
                this.isOutboundField = value;
                this.RaisePropertyChanged("IsOutbound");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsOutboundSpecified {
            get {
                return this.isOutboundFieldSpecified;
            }
            set {
                this.isOutboundFieldSpecified = value;
                this.RaisePropertyChanged("IsOutboundSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public string KeywordGroupName {
            get {
                return this.keywordGroupNameField;
            }
            set {
                this.keywordGroupNameField = value;
                this.RaisePropertyChanged("KeywordGroupName");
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public System.Nullable<int> LikesAndVotes {
            get {
                return this.likesAndVotesField;
            }
            set {
                this.likesAndVotesField = value;
                this.RaisePropertyChanged("LikesAndVotes");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LikesAndVotesSpecified {
            get {
                return this.likesAndVotesFieldSpecified;
            }
            set {
                this.likesAndVotesFieldSpecified = value;
                this.RaisePropertyChanged("LikesAndVotesSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public string MediaProvider {
            get {
                return this.mediaProviderField;
            }
            set {
                this.mediaProviderField = value;
                this.RaisePropertyChanged("MediaProvider");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public string MediaType {
            get {
                return this.mediaTypeField;
            }
            set {
                this.mediaTypeField = value;
                this.RaisePropertyChanged("MediaType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public string MessageType {
            get {
                return this.messageTypeField;
            }
            set {
                this.messageTypeField = value;
                this.RaisePropertyChanged("MessageType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public QueryResult Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
                this.RaisePropertyChanged("Notes");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public QueryResult NotesAndAttachments {
            get {
                return this.notesAndAttachmentsField;
            }
            set {
                this.notesAndAttachmentsField = value;
                this.RaisePropertyChanged("NotesAndAttachments");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public ExternalSocialAccount OutboundSocialAccount {
            get {
                return this.outboundSocialAccountField;
            }
            set {
                this.outboundSocialAccountField = value;
                this.RaisePropertyChanged("OutboundSocialAccount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public string OutboundSocialAccountId {
            get {
                return this.outboundSocialAccountIdField;
            }
            set {
                this.outboundSocialAccountIdField = value;
                this.RaisePropertyChanged("OutboundSocialAccountId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        public Name Owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
                this.RaisePropertyChanged("Owner");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        public string OwnerId {
            get {
                return this.ownerIdField;
            }
            set {
                this.ownerIdField = value;
                this.RaisePropertyChanged("OwnerId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        public Name Parent {
            get {
                return this.parentField;
            }
            set {
                this.parentField = value;
                this.RaisePropertyChanged("Parent");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        public string ParentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
                this.RaisePropertyChanged("ParentId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        public SocialPersona Persona {
            get {
                return this.personaField;
            }
            set {
                this.personaField = value;
                this.RaisePropertyChanged("Persona");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        public string PersonaId {
            get {
                return this.personaIdField;
            }
            set {
                this.personaIdField = value;
                this.RaisePropertyChanged("PersonaId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        public QueryResult Personas {
            get {
                return this.personasField;
            }
            set {
                this.personasField = value;
                this.RaisePropertyChanged("Personas");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        public string PostPriority {
            get {
                return this.postPriorityField;
            }
            set {
                this.postPriorityField = value;
                this.RaisePropertyChanged("PostPriority");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        public string PostTags {
            get {
                return this.postTagsField;
            }
            set {
                this.postTagsField = value;
                this.RaisePropertyChanged("PostTags");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        public string PostUrl {
            get {
                return this.postUrlField;
            }
            set {
                this.postUrlField = value;
                this.RaisePropertyChanged("PostUrl");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
        public System.Nullable<System.DateTime> Posted {
            get {
                return this.postedField;
            }
            set {
                this.postedField = value;
                this.RaisePropertyChanged("Posted");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PostedSpecified {
            get {
                return this.postedFieldSpecified;
            }
            set {
                this.postedFieldSpecified = value;
                this.RaisePropertyChanged("PostedSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
        public QueryResult ProcessInstances {
            get {
                return this.processInstancesField;
            }
            set {
                this.processInstancesField = value;
                this.RaisePropertyChanged("ProcessInstances");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        public QueryResult ProcessSteps {
            get {
                return this.processStepsField;
            }
            set {
                this.processStepsField = value;
                this.RaisePropertyChanged("ProcessSteps");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        public string Provider {
            get {
                return this.providerField;
            }
            set {
                this.providerField = value;
                this.RaisePropertyChanged("Provider");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
        public string R6PostId {
            get {
                return this.r6PostIdField;
            }
            set {
                this.r6PostIdField = value;
                this.RaisePropertyChanged("R6PostId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        public string R6SourceId {
            get {
                return this.r6SourceIdField;
            }
            set {
                this.r6SourceIdField = value;
                this.RaisePropertyChanged("R6SourceId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
        public string R6TopicId {
            get {
                return this.r6TopicIdField;
            }
            set {
                this.r6TopicIdField = value;
                this.RaisePropertyChanged("R6TopicId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
        public string Recipient {
            get {
                return this.recipientField;
            }
            set {
                this.recipientField = value;
                this.RaisePropertyChanged("Recipient");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
        public string RecipientType {
            get {
                return this.recipientTypeField;
            }
            set {
                this.recipientTypeField = value;
                this.RaisePropertyChanged("RecipientType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=57)]
        public QueryResult Replies {
            get {
                return this.repliesField;
            }
            set {
                this.repliesField = value;
                this.RaisePropertyChanged("Replies");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=58)]
        public SocialPost ReplyTo {
            get {
                return this.replyToField;
            }
            set {
                this.replyToField = value;
                this.RaisePropertyChanged("ReplyTo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=59)]
        public string ReplyToId {
            get {
                return this.replyToIdField;
            }
            set {
                this.replyToIdField = value;
                this.RaisePropertyChanged("ReplyToId");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=60)]
        public string Sentiment {
            get {
                return this.sentimentField;
            }
            set {
                this.sentimentField = value;
                this.RaisePropertyChanged("Sentiment");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=61)]
        public System.Nullable<int> Shares {
            get {
                return this.sharesField;
            }
            set {
                this.sharesField = value;
                this.RaisePropertyChanged("Shares");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SharesSpecified {
            get {
                return this.sharesFieldSpecified;
            }
            set {
                this.sharesFieldSpecified = value;
                this.RaisePropertyChanged("SharesSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=62)]
        public string SourceTags {
            get {
                return this.sourceTagsField;
            }
            set {
                this.sourceTagsField = value;
                this.RaisePropertyChanged("SourceTags");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=63)]
        public string SpamRating {
            get {
                return this.spamRatingField;
            }
            set {
                this.spamRatingField = value;
                this.RaisePropertyChanged("SpamRating");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=64)]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=65)]
        public string StatusMessage {
            get {
                return this.statusMessageField;
            }
            set {
                this.statusMessageField = value;
                this.RaisePropertyChanged("StatusMessage");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=66)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=67)]
        public System.Nullable<int> ThreadSize {
            get {
                return this.threadSizeField;
            }
            set {
                this.threadSizeField = value;
                this.RaisePropertyChanged("ThreadSize");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ThreadSizeSpecified {
            get {
                return this.threadSizeFieldSpecified;
            }
            set {
                this.threadSizeFieldSpecified = value;
                this.RaisePropertyChanged("ThreadSizeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=68)]
        public string TopicProfileName {
            get {
                return this.topicProfileNameField;
            }
            set {
                this.topicProfileNameField = value;
                this.RaisePropertyChanged("TopicProfileName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=69)]
        public string TopicType {
            get {
                return this.topicTypeField;
            }
            set {
                this.topicTypeField = value;
                this.RaisePropertyChanged("TopicType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=70)]
        public System.Nullable<int> UniqueCommentors {
            get {
                return this.uniqueCommentorsField;
            }
            set {
                this.uniqueCommentorsField = value;
                this.RaisePropertyChanged("UniqueCommentors");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UniqueCommentorsSpecified {
            get {
                return this.uniqueCommentorsFieldSpecified;
            }
            set {
                this.uniqueCommentorsFieldSpecified = value;
                this.RaisePropertyChanged("UniqueCommentorsSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=71)]
        public System.Nullable<int> ViewCount {
            get {
                return this.viewCountField;
            }
            set {
                this.viewCountField = value;
                this.RaisePropertyChanged("ViewCount");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ViewCountSpecified {
            get {
                return this.viewCountFieldSpecified;
            }
            set {
                this.viewCountFieldSpecified = value;
                this.RaisePropertyChanged("ViewCountSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=72)]
        public Name Who {
            get {
                return this.whoField;
            }
            set {
                this.whoField = value;
                this.RaisePropertyChanged("Who");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=73)]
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
