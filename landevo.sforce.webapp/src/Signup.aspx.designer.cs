public partial class SignupPage
{
    protected global::System.Web.UI.ScriptManager ScriptManager;

    protected global::System.Web.UI.UpdatePanel panelNoOrgID;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tdTitle;

    protected global::System.Web.UI.WebControls.Label Label8;

    protected global::System.Web.UI.WebControls.Label lbError;

    protected global::System.Web.UI.WebControls.Button btnGoToSalesforce1;

    protected global::System.Web.UI.WebControls.Button btnGetItNow1;

    protected global::System.Web.UI.UpdatePanel panelMain;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div1;

    protected global::System.Web.UI.WebControls.Label Label1;

    protected global::System.Web.UI.UpdatePanel panelSignup;

    protected global::SignupControl Signup;

    protected global::System.Web.UI.UpdatePanel panelSignupSuccess;

    protected global::System.Web.UI.WebControls.Button btnNext1;

    protected global::System.Web.UI.UpdatePanel panelLogin;

    protected global::System.Web.UI.WebControls.Label lbStatus;

    protected global::LoginControl Login1;
}
