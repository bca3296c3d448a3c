public partial class CleanUpSettings {
    protected global::System.Web.UI.ScriptManager ScriptManager1;

    protected global::System.Web.UI.UpdatePanel UpdatePanel1;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl successbox;

    protected global::System.Web.UI.WebControls.Label lbError;

    protected global::System.Web.UI.WebControls.DetailsView detailsviewCleanUpSettings;

    protected global::System.Web.UI.WebControls.HiddenField hdnID;

    protected global::System.Web.UI.WebControls.ObjectDataSource odsCleanUpSettings;
}
