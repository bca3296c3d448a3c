public partial class Subscribe
{
    protected global::System.Web.UI.ScriptManager ScriptManager;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl toast;

    protected global::System.Web.UI.WebControls.Label lblSuccess;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl toastinfo;

    protected global::System.Web.UI.WebControls.Label lblErrorinfo;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl toastError;

    protected global::System.Web.UI.WebControls.Label lblError;

    protected global::System.Web.UI.WebControls.HyperLink lnkBackToSubsNew;

    protected global::System.Web.UI.UpdateProgress UpdateProgress;

    protected global::System.Web.UI.UpdatePanel UpdatePanel1;

    protected global::System.Web.UI.WebControls.DataList datalistProducts;

    protected global::System.Web.UI.WebControls.ObjectDataSource Products;

    protected global::System.Web.UI.WebControls.HiddenField hdnCustomerID;
}
