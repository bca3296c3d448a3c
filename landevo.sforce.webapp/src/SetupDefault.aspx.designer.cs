public partial class SetupDefault
{
    protected global::System.Web.UI.ScriptManager ScriptManager1;

    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tdTitle;

    protected global::System.Web.UI.WebControls.Label Label8;
}
