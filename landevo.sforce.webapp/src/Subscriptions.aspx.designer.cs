public partial class Subscriptions
{
    protected AjaxControlToolkit.ToolkitScriptManager ToolkitScriptManager;
    protected System.Web.UI.HtmlControls.HtmlGenericControl paraMsg;
    protected landevo.controls.web.Help Help2;
    protected System.Web.UI.WebControls.HyperLink lnkSubscribe;
    protected System.Web.UI.WebControls.HyperLink lnkSyncProfile;
    protected System.Web.UI.WebControls.HyperLink lnkGenerateLicense;
    protected System.Web.UI.WebControls.Panel baseUrl1;
    protected System.Web.UI.WebControls.Label UpdateStandBaseURL;
    protected System.Web.UI.HtmlControls.HtmlTableRow baseUrl;
    protected System.Web.UI.WebControls.Label lblMessage;
    protected System.Web.UI.WebControls.Label lbError;
    protected System.Web.UI.UpdatePanel uplDetail;
    protected System.Web.UI.WebControls.Label Label6;
    protected System.Web.UI.WebControls.ObjectDataSource ProductList;
    protected System.Web.UI.WebControls.ObjectDataSource ActionList;
    protected System.Web.UI.WebControls.HiddenField hdnCustomerID;
    protected System.Web.UI.WebControls.Panel panelMessage;
    protected landevo.web.controls.ImageButton btnYes;
    protected landevo.web.controls.ImageButton btnNo;
    protected System.Web.UI.WebControls.GridView gridViewSubscriptions;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected GenerateLicense testId;
}
