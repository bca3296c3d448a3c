/*
 * On first load, checks that the requested order exists and that the signed-in user owns it or is
 * an admin. It then sets the currency for that order and titles the page from the order's number,
 * name and organisation.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using landevo.sforce.webapps;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;

public partial class utils_PrintOrder1 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            hdnOrderID.Value = Request.Params["OrderID"];
            Customer customer = Global.User(Context);
            // Passing true to Redirect ends the response, so a null customer is never read below.
            if (customer == null)
                Response.Redirect(Request.ApplicationPath + "/Login.aspx", true);

            landevo.sforce.webapps.Order order = landevo.sforce.webapp.code.Business.GetOrderByID(hdnOrderID.Value);
            if (order == null)
                Response.Redirect(Request.ApplicationPath + "/errors/Error.aspx?error" + Resources.Errors.NoRecordsFound, true);

            Ordering.SetCurrency(order.CurrencyCode);

            //  Only the owner of the order or an administrator may view it.
            if (order.Customer != customer.ID && !customer.IsAdmin)
            {
                Response.Redirect(Request.ApplicationPath + "/Login.aspx?action=timedout", true);
            }
            // For example, number 1001, name X and organisation Y give the title 1001-X(Y).
            Title = order.OrderNumber + "-" + order.Name + "(" + order.OrgName + ")";
        }
    }
}
