namespace landevo.sforce.webapp.ftp
{
    public partial class ViewAttachment
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
