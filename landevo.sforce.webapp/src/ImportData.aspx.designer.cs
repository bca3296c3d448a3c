public partial class ImportData
{
    protected global::System.Web.UI.WebControls.Label lbError;
    protected global::System.Web.UI.WebControls.Label lbFile;
    protected global::System.Web.UI.WebControls.FileUpload fileUploadData;
    protected global::System.Web.UI.WebControls.Label lbMapFile;
    protected global::System.Web.UI.WebControls.FileUpload fileUploadMap;
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.DropDownList cmbObject;
    protected global::landevo.web.controls.ImageButton btnImport;
    protected global::System.Web.UI.WebControls.Label lbLog;
}
