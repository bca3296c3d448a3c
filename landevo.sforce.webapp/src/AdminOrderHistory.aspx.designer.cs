public partial class AdminOrderHistory
{
    protected global::System.Web.UI.ScriptManager ScriptManager;
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    protected global::System.Web.UI.WebControls.HiddenField hdnCustomerID;
    protected global::System.Web.UI.WebControls.ObjectDataSource Orders;
    protected global::System.Web.UI.WebControls.TextBox edSearch;
    protected global::System.Web.UI.WebControls.Button btnSearch;
    protected global::System.Web.UI.UpdateProgress UpdateProgress;
    protected global::System.Web.UI.WebControls.Label lbError;
    protected global::System.Web.UI.WebControls.Label lbMsg;
    protected global::System.Web.UI.WebControls.GridView gridOrders;
    protected global::System.Web.UI.WebControls.HiddenField hdOrderID;
    protected global::System.Web.UI.WebControls.HiddenField hdCustomerID;
}
