/*
 * Prepares the order history page for a signed-in customer: on first load it shows a record count
 * and stores, in a hidden field, the ID of the customer whose orders the grid lists.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using landevo.sforce.webapps;
using landevo.sforce.webapp.code;
using landevo.platform;

public partial class OrderHistory : System.Web.UI.Page
{
    protected Customer Customer;

    protected void Page_Load(object sender, EventArgs e)
    {
        this.Customer = Global.User(Context);
        if( Customer != null )
        {
            if( !IsPostBack )
            {
                string strCustomerID = Request.Params["CustomerID"];
                // The count is taken for the CustomerID request parameter exactly as it was given.
                int rowCount = landevo.sforce.webapp.code.Business.GetOrderCountByID(strCustomerID);
                lbMsg.Text = rowCount.ToString() + " records found. <b>";
                
                // Only an admin may list another customer's orders. Everyone else, and an admin
                // with a blank CustomerID, gets their own ID.
                if( !String.IsNullOrWhiteSpace(strCustomerID) && Customer.IsAdmin )
                {
                    hdnCustomerID.Value = strCustomerID;
                }
                else
                    hdnCustomerID.Value = Customer.ID;

                // When the grid has no rows, it shows the NoRecordsFound text styled with the
                // Error CSS class.
                gridOrders.EmptyDataText = String.Format(Resources.Errors.NoRecordsFound);
                gridOrders.EmptyDataRowStyle.CssClass = "Error";
                
            }
        }
    }
    protected void btnSearch_Click(object sender, EventArgs e)
    {

    }
}
