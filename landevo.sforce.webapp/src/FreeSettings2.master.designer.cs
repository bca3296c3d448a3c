public partial class FreeSettingsMaster {
    protected global::System.Web.UI.WebControls.TreeView TreeView1;

    protected global::System.Web.UI.WebControls.ContentPlaceHolder PageContent;
}
