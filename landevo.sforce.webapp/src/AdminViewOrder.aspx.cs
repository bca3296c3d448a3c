/*
 * Shows one order to its owner or to an admin, and lets them push it to Salesforce. On first load
 * the order ID from the request is kept in a hidden field, validated, loaded and checked against
 * the signed-in customer. The update button appears only when the order has no opportunity ID yet.
 * On a postback the click handler reloads the order from that hidden field, repeats the ownership
 * check and reports the outcome in the error label.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using landevo.platform;
using landevo.sforce.webapp.code;
using landevo.sforce.webapps;
using landevo.sforce.webapp.code.business;

public partial class AdminViewOrder : System.Web.UI.Page
{
    /// <summary>
    /// Set in Page_Load on the first load only. On a postback it starts out null again, which is
    /// why the click handler reloads it.
    /// </summary>
    protected landevo.sforce.webapps.Order m_Order = null;

    protected void Page_Load(object sender, EventArgs e)
    {
        // check query string parameter
        if (!IsPostBack)
        {
            // Request.Params searches the query string, form, cookies and server variables. The
            // value is kept in the hidden field so that postbacks can find the order again.
            hdnOrderID.Value = Request.Params["OrderID"];
            if (Business.IsValidID(hdnOrderID.Value) == false)
            {
                lbError.Text = Resources.Errors.InvalidID;
                return;
            }

            // Redirect with endResponse true ends the request by throwing ThreadAbortException, so
            // the lines below never run with a null customer.
            Customer c = Global.User(Context);
            // redirect user to login page
            if (c == null)
                Response.Redirect(Request.ApplicationPath + "/Login.aspx", true);

            m_Order = Business.GetOrderByID(hdnOrderID.Value);
            if (m_Order == null)
                Response.Redirect(Request.ApplicationPath + "/errors/Error.aspx?error" + Resources.Errors.NoRecordsFound, true);

            // The button is shown only while the opportunity ID is null, empty or whitespace.
            if (string.IsNullOrWhiteSpace(m_Order.Opportunity_SFID__c))
                btnUpdateToSalesforce.Visible = true;
            else
                btnUpdateToSalesforce.Visible = false;

            Ordering.SetCurrency(m_Order.CurrencyCode);

            // An admin may view any order; any other customer may view only orders whose Customer
            // field equals their own ID.
            if (m_Order.Customer != c.ID && c.IsAdmin == false) // if the order belongs to the other user
            {
                Response.Redirect(Request.ApplicationPath + "/Login.aspx?action=timedout", true);
                return;
            }

            // The optional message from the request is HTML-encoded so that it shows in the label
            // as text rather than as markup.
            string strErrorMsg = Request.Params["errmsg"];
            if (string.IsNullOrWhiteSpace(strErrorMsg) == false)
                lbError.Text = HttpUtility.HtmlEncode(strErrorMsg);
        }
    }
    
    protected void btnUpdateToSalesforce_Click(object sender, EventArgs e)
    {
        // m_Order is null on every postback, so the order is fetched again using the ID held in
        // hdnOrderID.
        if (m_Order == null)
            m_Order = Business.GetOrderByID(hdnOrderID.Value);

        if (m_Order != null)
        {
            Customer c = Global.User(Context);
            // The owner-or-admin check is repeated here because a postback does not enter the
            // first-load branch of Page_Load.
            if (c == null || (m_Order.Customer != c.ID && c.IsAdmin == false)) // if the order belongs to the other user
            {
                Response.Redirect(Request.ApplicationPath + "/Login.aspx?action=timedout", true);
                return;
            }
            string errMessage = SFOpportunity.SaveToSalesforce(c, m_Order);
            // A null or empty return counts as success; any other string is shown as the error.
            if (errMessage == null || errMessage == "")
                lbError.Text = Resources.Errors.OrderHistoryUpdate;
            else
            {
                lbError.Text = errMessage;
            }
        }
        else
        {
            lbError.Text = Resources.Errors.OrderNotExist;
        }
    }

    protected System.Web.UI.WebControls.Label lbError;
    protected landevo.web.controls.ImageButton btnUpdateToSalesforce;
    protected System.Web.UI.WebControls.Image Image1;
    protected landevo.web.controls.ImageButton btnPrintableVersion;
    protected System.Web.UI.WebControls.FormView FormView1;
    protected System.Web.UI.WebControls.HiddenField hdnOrderID;
    protected System.Web.UI.WebControls.ObjectDataSource Order;
  }
