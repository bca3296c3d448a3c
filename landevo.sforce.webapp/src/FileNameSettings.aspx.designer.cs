public partial class FileNameSettingsPage {
    protected global::System.Web.UI.ScriptManager ScriptManager1;

    protected global::System.Web.UI.UpdatePanel UpdatePanel1;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl toast;

    protected global::System.Web.UI.WebControls.Label lbError;

    protected global::System.Web.UI.WebControls.Label lblErrorInfo;

    protected global::System.Web.UI.WebControls.DetailsView detailsviewFileSettings;

    protected global::System.Web.UI.WebControls.HiddenField hdnID;

    protected global::System.Web.UI.WebControls.ObjectDataSource odsFileNameSettings;
}
