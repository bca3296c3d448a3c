/*
 * User control for searching records of a chosen object type and listing the results in a grid. On
 * first load it fills the object drop-down with the searchable objects for the package's FTP
 * attachment object and keeps OrgID in a hidden field. btnSearch_Click runs
 * SearchObject.GetSearchFields with the url and session id from the query string, trims the grid
 * back to its first column, and rebinds it. During binding, grdSearchObjects_DataBinding sets the
 * first column's header to match the object type.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapp.code.business;


public partial class quote_FtpSearchObject : System.Web.UI.UserControl
{
    /// <summary>
    /// Holds the name of the record's identifying field. grdSearchObjects_DataBinding changes it
    /// for some object types; otherwise it stays "Name".
    /// </summary>
    public string m_strName = "Name";

    protected void Page_Load(object sender, EventArgs e)
    {
            lbError.Text = "";
            if (!IsPostBack)
            {
                GetSearchableObjects();
                hdID.Value = Request["OrgID"];
            }
    }
    private void GetSearchableObjects()
    {
        AttachFTPLink objAttachFTPLink = new AttachFTPLink();

        landevo.sforce.webapps.Customer cust = landevo.sforce.webapp.code.Global.User(Context);
        SFService service = SFService.GetServiceFromSession(Request["SFUrl"], Request["SFSessionID"]);
        System.Web.UI.WebControls.ListItem[] objects = objAttachFTPLink.GetSearchableObjects(service, landevo.sforce.webapp.code.business.Package.GetAPIName(landevo.sforce.webapp.code.business.ObjectName.FTPAttachment, service.Package.Name));
        // The list is cleared before refilling so repeated calls do not duplicate entries; null
        // entries are skipped.
        if (cmbObjects.Items.Count > 0) cmbObjects.Items.Clear();
        for (int i = 0; i < objects.Length; i++)
        {
            if (objects[i] != null)  cmbObjects.Items.Add(objects[i]);
        }
   }
    protected void btnSearch_Click(object sender, EventArgs e)
    {
        // A search needs at least two characters. A shorter one shows the toast and stops.
        if (txtSearchObject.Text.Length <= 1 || txtSearchObject.Text == null || txtSearchObject.Text == "")
        {
            lbError.Text = Resources.SendMail.SearchStringInsufficientLength;
            toastSearchObject.Attributes.Add("style" ,"display:inline-block");
            return;
        }
        else
        {
            lbError.Text = "";
            toastSearchObject.Attributes.Add("style", "display:none");
        }
        landevo.sforce.webapp.code.business.SearchObject cSearchObject = new landevo.sforce.webapp.code.business.SearchObject();
        DataTable dataTable = new DataTable();
        dataTable = cSearchObject.GetSearchFields(Request["SFUrl"], Request["SFSessionID"], txtSearchObject.Text, cmbObjects.SelectedValue, Request["OrgID"]);

        int cnt = grdSearchObjects.Columns.Count;
        // Removing index 1 repeatedly leaves only column 0. For example, 4 columns give 3
        // removals.
        for (int i = 1; i < cnt; i++)
        {
            grdSearchObjects.Columns.RemoveAt(1);
        }
        grdSearchObjects.DataSource = dataTable;
        grdSearchObjects.DataBind();
    }
    /// <summary>
    /// Adds one BoundField for each data column after the first, with HtmlEncode off so values
    /// render unencoded. Setting the header through Columns[i] lines up only if the grid holds
    /// exactly one column beforehand, as btnSearch_Click leaves it.
    /// </summary>
    public void GenerateGridColumns(DataTable dataTable)
    {
        grdSearchObjects.AutoGenerateColumns = false;
        if (dataTable != null)
        {
            for (int i = 1; i < dataTable.Columns.Count; i++)
            {
                BoundField bc = new BoundField();
                bc.DataField = dataTable.Columns[i].ColumnName;
                bc.HtmlEncode = false;
                grdSearchObjects.Columns.Add(bc);
                grdSearchObjects.Columns[i].HeaderText = dataTable.Columns[i].ColumnName;
            }
        }
    }
    protected void grdSearchObjects_RowCreated(object sender, GridViewRowEventArgs e)
    {
        // Hides the second and third cells through a CSS class; a row with exactly two cells would
        // throw on the third.
        if (e.Row.Cells.Count > 1)
        {
            e.Row.Cells[1].CssClass = "hidden";
            e.Row.Cells[2].CssClass = "hidden";
        }
    }
    protected void grdSearchObjects_DataBinding(object sender, EventArgs e)
    {
        string strColumnHeaderText = "Name";
        // Maps the object's API name to a header and a number field. Unknown types get the "Name"
        // header, and m_strName keeps whatever value it already held.
        switch (cmbObjects.SelectedValue.Trim() )
        {
            case "Case":
                strColumnHeaderText = "Case Number";
                m_strName = "CaseNumber";
                break;
            case "Contract":
                strColumnHeaderText = "Contract Number";
                m_strName = "ContractNumber";
                break;
            case "Solution":
                strColumnHeaderText = "Solution Number";
                m_strName = "SolutionNumber";
                break;
            case "ENZQUOTE__Quotation__c":
                strColumnHeaderText = "Quotation Number";
                m_strName = "Name";
                break;
            default:
                strColumnHeaderText = "Name";
                break;
        }
        grdSearchObjects.Columns[0].HeaderText = strColumnHeaderText;
    }
}
