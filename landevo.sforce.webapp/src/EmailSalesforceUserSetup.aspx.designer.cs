public partial class EmailSalesforceUserSetup {
    protected global::System.Web.UI.ScriptManager ScriptManager;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl toast;

    protected global::System.Web.UI.WebControls.Label lbSfUserError;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl toastError;

    protected global::System.Web.UI.WebControls.Label lblError;

    protected global::System.Web.UI.WebControls.DetailsView detailsViewSalesforce;

    protected global::System.Web.UI.WebControls.HiddenField hdnID;

    protected global::System.Web.UI.WebControls.ObjectDataSource odsSalesforce;
}
