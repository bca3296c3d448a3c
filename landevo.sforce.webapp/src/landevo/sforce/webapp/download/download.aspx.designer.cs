namespace landevo.sforce.webapp.download
{
    public partial class download
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
