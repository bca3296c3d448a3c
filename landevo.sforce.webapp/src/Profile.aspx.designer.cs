public partial class ProfilePage
{
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl toast;

    protected global::System.Web.UI.WebControls.Label lbError;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl toastStatusMsg;

    protected global::System.Web.UI.WebControls.Label lbStatusMsg;

    protected global::System.Web.UI.WebControls.DetailsView detailViewCustomer;

    protected global::System.Web.UI.WebControls.ObjectDataSource Customer;

    protected global::System.Web.UI.WebControls.ObjectDataSource Countries;
}
