public partial class EmailDefaultSettingsPage {
    protected global::System.Web.UI.ScriptManager ScriptManager1;

    protected global::System.Web.UI.UpdatePanel UpdatePanel1;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl toast;

    protected global::System.Web.UI.WebControls.Label lbSettingError;

    protected global::System.Web.UI.WebControls.DetailsView detailviewServerSettings;

    protected global::System.Web.UI.WebControls.ObjectDataSource odsServerSettings;

    protected global::System.Web.UI.WebControls.HiddenField hdnID;
}
