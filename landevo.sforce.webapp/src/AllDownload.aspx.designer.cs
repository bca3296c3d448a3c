public partial class AllDownload
{
    protected global::System.Web.UI.ScriptManager ScriptManager;

    protected global::System.Web.UI.WebControls.Label lbStatus;

    protected global::System.Web.UI.WebControls.Label lbError;

    protected global::landevo.web.controls.ProgressBar progressBar;

    protected global::System.Web.UI.WebControls.Label DownloadText;

    protected global::landevo.web.controls.ImageButton btnDownload;

    protected global::System.Web.UI.WebControls.Label Close;
}
