public partial class _SyncProfile
{
    protected System.Web.UI.HtmlControls.HtmlGenericControl tdTitle;
    protected System.Web.UI.WebControls.Panel panelMessageToRedirect;
    protected System.Web.UI.WebControls.Label lbToRedirect;
    protected System.Web.UI.WebControls.Panel panelMessage;
    protected System.Web.UI.WebControls.Label lbLogin;
    protected System.Web.UI.WebControls.TextBox edLogin;
    protected System.Web.UI.WebControls.RequiredFieldValidator reqdValidatorLogin;
    protected System.Web.UI.WebControls.RegularExpressionValidator regValLogin;
    protected System.Web.UI.WebControls.Label lbPassword;
    protected System.Web.UI.WebControls.TextBox edPassword;
    protected System.Web.UI.WebControls.RequiredFieldValidator reqdValidatorPassword;
    protected System.Web.UI.WebControls.Label lbError;
    protected System.Web.UI.WebControls.Button btnYes;
    protected System.Web.UI.WebControls.Button btnNo;
}
