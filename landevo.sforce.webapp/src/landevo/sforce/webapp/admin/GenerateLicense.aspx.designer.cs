namespace landevo.sforce.webapp.admin
{
    public partial class GenerateLicense
    {
        protected global::AjaxControlToolkit.ToolkitScriptManager ToolkitScriptManager;

        protected global::System.Web.UI.WebControls.Label lbSforceOrgID;

        protected global::System.Web.UI.WebControls.Label lbError;

        protected global::GenerateLicense testId;
    }
}
