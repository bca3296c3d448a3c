public partial class ProductManager
{
    protected global::System.Web.UI.ScriptManager ScriptManager;
    protected global::System.Web.UI.UpdatePanel UpdatePanelProductManager;
    protected global::System.Web.UI.WebControls.Label lbError;
    protected global::System.Web.UI.WebControls.Button btnInsert1;
    protected global::System.Web.UI.WebControls.Button btnSaveToFile1;
    protected global::System.Web.UI.WebControls.DetailsView detailViewProduct;
    protected global::System.Web.UI.UpdateProgress UpdateProgressProductManager;
    protected global::System.Web.UI.WebControls.ObjectDataSource Product;
    protected global::System.Web.UI.WebControls.ObjectDataSource ProductList;
    protected global::System.Web.UI.WebControls.ObjectDataSource EmailList;
    protected global::System.Web.UI.WebControls.HiddenField DeleteID;
    protected global::System.Web.UI.WebControls.Panel panelMessage;
    protected global::landevo.web.controls.ImageButton btnYes;
    protected global::landevo.web.controls.ImageButton btnNo;
    protected global::System.Web.UI.WebControls.TextBox edSearch;
    protected global::System.Web.UI.WebControls.Button btnSearch;
    protected global::System.Web.UI.WebControls.GridView gridViewProducts;
    protected global::System.Web.UI.WebControls.ObjectDataSource Countries;
}
