public partial class ForgotPassword
{
    protected global::System.Web.UI.WebControls.TextBox edLogin;

    protected global::System.Web.UI.WebControls.RequiredFieldValidator reqFile;

    protected global::System.Web.UI.WebControls.RegularExpressionValidator regValLogin;

    protected global::System.Web.UI.WebControls.Button btnRetreive;

    protected global::System.Web.UI.WebControls.Label lbError;
}
