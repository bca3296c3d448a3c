/*
 * Admin page that lists orders in a grid, shows a record count with per-currency order totals, and
 * lets an admin delete an order, email an order confirmation or push an order to Salesforce. Row
 * binding adds each order's total into hashTotals keyed by upper-cased currency, and the grid's
 * DataBound handler turns those sums into the summary text and then empties them. Actions on a
 * single order read its ID from the hdOrderID hidden field and the customer from hdCustomerID, and
 * each outcome or error message is written to lbError.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using landevo.platform;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapps;

public partial class AdminOrderHistory : System.Web.UI.Page
{
    protected Customer Customer;
    protected Subscription Subscription;
    /// <summary>
    /// Running sum of order totals per currency code for the current bind; gridOrders_RowDataBound
    /// fills it and gridOrders_DataBound empties it.
    /// </summary>
    private Hashtable hashTotals = new Hashtable();

    protected void Page_Load(object sender, System.EventArgs e)
    {
        Customer = landevo.sforce.webapp.code.Global.User(Context);
        // The value checked here is Page.User; the admin check below uses the customer resolved
        // from the context, and Redirect with true ends the request for anyone who fails it.
        if (User != null)
        {
            if (Customer == null || !Customer.IsAdmin)
            {
                Response.Redirect(Request.ApplicationPath + "/Login.aspx?action=timedout", true);

            }

            if (!IsPostBack)
            {
                // Set only on the first request, so later postbacks keep whatever customer filter
                // the page already holds.
                hdnCustomerID.Value = "All";

                gridOrders.EmptyDataText = string.Format(Resources.Errors.NoRecordsFound);
                gridOrders.EmptyDataRowStyle.CssClass = "Error";
            }

        }
    }


    protected void btnSearch_Click(object sender, EventArgs e)
    {
        gridOrders.DataBind();
    }

    protected void gridOrders_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // Cancelling stops the grid from deleting through its data source; the delete instead runs
        // through Business.Delete below with the current user, so its result can be reported.
        e.Cancel = true;
        Customer = landevo.sforce.webapp.code.Global.User(Context);
        Order order = landevo.sforce.webapp.code.Business.GetOrderByID((string)e.Keys["ID"]);
        if (order != null && Customer != null)
        {
            if (!Customer.IsAdmin)
            {
                lbError.Text = Resources.Errors.InsufficientRights;
                return;
            }
            eError err = landevo.sforce.webapp.code.Business.Delete(order, Customer);
            if (err.ErrorCode == 0)
            {
                lbError.Text = Resources.Errors.SuccessDelete;
                gridOrders.DataBind();
            }
            else
                lbError.Text = err.ErrorMessage;

        }
        else
            lbError.Text = Resources.Errors.NoRecordsFound;
    }

    protected void gridOrders_DataBound(object sender, System.EventArgs e)
    {
        // The count comes from the business layer, not from the rows bound in this pass.
        int count = Business.GetOrderCount();
        this.lbMsg.Text = count + " records found. <b>";
        string sTotal = "";
        foreach (string key in hashTotals.Keys)
        {
            // Example: bound rows of 10 USD, 5 usd and 3 EUR give USD 15 and EUR 3, built as "<USD
            // 15> +<EUR 3> +", and the trailing " +" is trimmed below. Hashtable key order is not
            // fixed, so the currencies may appear in any order.
            sTotal += landevo.sforce.webapp.code.business.Ordering.FormatCurrency((decimal)hashTotals[key], key) + " +";
        }
        this.lbMsg.Text += sTotal.TrimEnd('+', ' ') + "</b>";
        // DataBind can run more than once per request, after a delete or a search, so the totals
        // are cleared for the next bind to start from zero.
        hashTotals.Clear();
    }

    protected void gridOrders_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            Order o = (Order)e.Row.DataItem;
            if (o != null)
            {
                decimal value = 0;
                {
                    decimal amount = o.Total;
                    // Upper-casing merges "usd" and "USD" into one total.
                    string currency = o.CurrencyCode.ToUpper();
                    if (hashTotals.ContainsKey(currency))
                        value = (decimal)hashTotals[currency];
                    value += amount;
                    hashTotals[currency] = value;
                }

            }
        }
    }

    protected void lnkSendEMail_Click(object sender, System.EventArgs e)
    {
        Customer c = Business.GetCustomerByID(hdCustomerID.Value);
        if (c == null)
        {
            lbError.Text = Resources.Errors.NoSuchUser;
            return;
        }
        else
        {

            object[] App = null;
            System.Collections.ArrayList arr = new System.Collections.ArrayList();
            Subscription subscription = null;
            // The mail arguments hold the order and then its subscription, each only when found;
            // if the order is missing, the mail is still sent with an empty array.
            Order Order = Business.GetOrderByID(hdOrderID.Value);
            if (Order != null)
            {
                arr.Add(Order);

                subscription = Business.GetSubscriptionByID(Order.Subscription);
                if (subscription != null)
                    arr.Add(subscription);
            }

            App = arr.ToArray(typeof(object)) as object[];
            landevo.sforce.webapp.code.Global.SendMail(c, "OrderProcessed", c.Email, null, null, App, lbError);
        }
    }

    protected void lnkUpdateToSF_Click(object sender, System.EventArgs e)
    {
        string id = this.hdOrderID.Value;
        this.SaveOrderToSalesforce(id);
    }

    public void SaveOrderToSalesforce(string strOrderID)
    {

        Order Order = Business.GetOrderByID(strOrderID);
        if (Order != null)
        {
            Customer c = Global.User(Context);
            string result = SFOpportunity.SaveToSalesforce(c, Order);
            // A null or empty result counts as success; any other text is shown as the error.
            if (result == null || result == "")
                this.lbError.Text = Resources.Errors.OrderHistoryUpdate;
            else
                this.lbError.Text = result;
        }
        else
            this.lbError.Text = Resources.Errors.OrderNotExist;
    }
}
