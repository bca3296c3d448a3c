/*
 * Four public text fields, one per attachment event (created, updated, deleted, viewed), all null
 * until set.
 */
namespace landevo.sforce.webapp.code.business
{
    public class CaseCommentsSettings
    {
        public CaseCommentsSettings()
        {

        }

        public string OnAttachmentCreated = null;
        public string OnAttachmentUpdated = null;
        public string OnAttachmentDeleted = null;
        public string OnAttachmentViewed = null;
    }

}
