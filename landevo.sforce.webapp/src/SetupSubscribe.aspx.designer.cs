public partial class SubsribePage
{
    protected global::System.Web.UI.ScriptManager ScriptManager;

    protected global::System.Web.UI.UpdatePanel UpdatePanelSubscribe;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tdTitle;

    protected global::System.Web.UI.WebControls.Label Label8;

    protected global::System.Web.UI.WebControls.Label lbError;

    protected global::System.Web.UI.WebControls.DataList datalistProducts;

    protected global::System.Web.UI.WebControls.ObjectDataSource Products;

    protected global::System.Web.UI.WebControls.HiddenField hdnCustomerID;

    protected global::System.Web.UI.UpdateProgress UpdateProgress;
}
