// Namespaces and aliased types that the settings pages (FTPServers, FileNameSettings, CaseCommentsSettings,
// CleanUpSettings, EmailDefaultSettings, EmailSalesforceUserSetup, SMTPServerSettings, SearchLayoutSettings,
// SelfServicePortalSettings) import but use none of: these empty types only make the names exist.
namespace landevo.sforce.webapp.code
{
    internal static class AttachmentTreeView { }
    internal static class AttachmentTreeViewRoots { }
}
namespace landevo.sforce.webapp.code.Attachment { internal static class NamespaceMarker { } }
namespace landevo.sforce.webapp.code.DocumentServer { internal static class NamespaceMarker { } }
namespace landevo.sforce.webapp.code.sforce.tooling { internal static class NamespaceMarker { } }
namespace landevo.sforce.webapp.code.sforce.v24 { internal static class NamespaceMarker { } }
namespace landevo.db.extensions { internal static class NamespaceMarker { } }
namespace landevo.IO { internal static class NamespaceMarker { } }
namespace JS { internal static class NamespaceMarker { } }
namespace superWebSite { internal static class NamespaceMarker { } }
