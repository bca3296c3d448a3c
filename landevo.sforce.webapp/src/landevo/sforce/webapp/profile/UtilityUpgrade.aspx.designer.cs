namespace landevo.sforce.webapp.profile
{
    public partial class UtilityUpgrade
    {
        protected global::System.Web.UI.ScriptManager scriptManager;
        protected global::System.Web.UI.WebControls.Panel panelMessage;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl toast;
        protected global::System.Web.UI.WebControls.Label lbError;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl toastError;
        protected global::System.Web.UI.WebControls.Label lblErrormsg;
        protected global::System.Web.UI.WebControls.Button btnYes;
        protected global::System.Web.UI.WebControls.Button btnNo;
    }
}
