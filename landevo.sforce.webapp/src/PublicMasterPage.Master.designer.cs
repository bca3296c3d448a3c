public partial class PublicMasterPage
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

    protected global::System.Web.UI.HtmlControls.HtmlLink favicon;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected global::System.Web.UI.WebControls.Label lbWelcome;

    protected global::System.Web.UI.WebControls.ContentPlaceHolder PageContent;
}
