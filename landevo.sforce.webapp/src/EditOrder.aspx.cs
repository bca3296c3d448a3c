/*
 * Shows one order, picked by the OrderID request parameter, in editable fields and saves an
 * admin's changes back. On first load Retrieve checks the ID and the signed-in user, sets the
 * order's currency, and for admins fills the form through DisplayOrder. On save the order is
 * reloaded by the ID kept in hdnOrderID and UpdateFields copies the form text onto it. After a
 * successful update the order is also sent to Salesforce and the form is refilled. UpdateFields
 * parses back exactly the text DisplayOrder writes, so the two must stay in step.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using landevo.sforce.webapp.code;
using landevo.sforce.webapps;
using landevo.platform;
using landevo.web.controls;
using System.Data.SqlClient;
using landevo.db;
using System.Globalization;
using business=landevo.sforce.webapp.code;
using Sforce=landevo.sforce.webapp.Sforce;


public partial class EditOrder : System.Web.UI.Page {
    protected void Page_Load(object sender, EventArgs e)
    {
        // The apply button is hidden on every request. Only Retrieve shows it again, and only for
        // an admin, either on first load or after a successful save.
        btnApply.Visible = false;
        lbError.Text = "";

        // Retrieve data
        if (!IsPostBack)
            Retrieve();
    }

    void Retrieve() {

        // The ID is kept in a hidden field because postbacks skip Retrieve, and btnSave_Click
        // still needs to know which order to reload.
        hdnOrderID.Value = Request.Params["OrderID"];
        if (!Business.IsValidID(hdnOrderID.Value))  {
            lbError.Text = Resources.Errors.InvalidID;
        } else {
            Customer user = Global.User(this.Context);
            // Redirect with true ends the response, so a missing user never reaches the lines
            // below.
            if (user == null) 
                Response.Redirect(Request.ApplicationPath + "/Login.aspx", true);
            Order order = Business.GetOrderByID(hdnOrderID.Value);
            if (order == null) 
                Response.Redirect(Request.ApplicationPath + "/errors/Error.aspx?error" + Resources.Errors.NoRecordsFound, true);
            else {
                business.business.Ordering.SetCurrency(order.CurrencyCode);
                // A user may only open their own order unless they are an admin. Anyone else is
                // sent to the login page as if their session had timed out.
                if (order.Customer != user.ID && !user.IsAdmin)
                {
                    Response.Redirect(Request.ApplicationPath + "/Login.aspx?action=timedout", true);
                }
                // Only admins get the panel and the filled fields. An owner who is not an admin
                // passes the check above but gets neither.
                if (user != null && user.IsAdmin)
                {
                    btnApply.Visible = true;
                    panelMain.Visible = true;
                    DisplayOrder(order);
                }
            }
        }
    }

    #region control events

    protected void btnSave_Click(object sender, EventArgs e)
    {
        eError err = new eError();
        Customer user = Global.User(this.Context);
        Order order = Business.GetOrderByID(hdnOrderID.Value);


        if (order != null && user != null)
        {
            // A transaction ID may belong to only one order. If another order already carries the
            // typed ID, the save is refused, while the same order matching itself is allowed.
            Order order1 = Business.GetOrderByTransactionID(edTransactionID.Text);
            if (order1 != null && order1.ID != order.ID)
            {
                lbError.Text = Resources.Errors.TransactionIDExists;
            }
            else
            {
                // UpdateFields throws if a number or date box doesn't parse, and in that case
                // Business.Update is never reached.
                UpdateFields(order);
                err = Business.Update(order, user);
                if (err.ErrorCode == ErrorCode.NoError)
                {
                    landevo.sforce.webapp.Sforce.SaveResult[] results = business.business.SFOrders.SaveToSalesforce(order);
                    // Retrieve refills the form from the stored order. The success text is set
                    // after it so that this text is what the user sees.
                    Retrieve();
                    lbError.Text = "Order Updated Sucessfully ";
                }
                else
                    lbError.Text = err.ErrorMessage;
            }
        }
    }

    #endregion control events

    #region support

    protected void DisplayOrder(Order order)
    {
        edOrderNumber.Text = order.OrderNumber.ToString();
        edOrderDate.Text = order.Date.ToString();
        edName.Text = order.Name;
        edPhone.Text = order.Phone;
        edPhone2.Text = order.Phone2;
        edFax.Text = order.Fax;
        edEmail.Text = order.Email;
        edCompany.Text = order.OrgName;
        edAddress.Text = order.Address;
        edAddress2.Text = order.Address2;
        edCity.Text = order.City;
        edState.Text = order.State;
        edZip.Text = order.Zip;
        edCountry.Text = order.Country;
        edProduct.Text = order.Product;
        edSubscribedMonths.Text = String.Format("{0:d}", order.Months);
        edExpiresOn.Text = String.Format("{0:d}", order.PrevExpiresOn);
        edHostingExpiresOn.Text = String.Format("{0:d}", order.PrevHostingExpiresOn);
        // Money values use the currency format, so the text starts with the currency symbol.
        // UpdateFields strips that first character before parsing.
        edUpgradePrice.Text = String.Format("{0:c}", order.UpgradePrice);
        edLicensedUsers.Text = Convert.ToString(order.PrevLicensedUsers);
        edCurrency.Text = order.CurrencyCode;
        edPrice.Text = String.Format("{0:c}", order.Price);
        edTotal.Text = String.Format("{0:c}", order.Total);
        edTransactionID.Text = order.TransactionID;
        edPurchaseExpiresOn.Text = String.Format("{0:d}", order.ExpiresOn);
        edPurchaseHostingExpires.Text = String.Format("{0:d}", order.HostingExpiresOn);
        edServerLicense.Text = order.MaxServers.ToString();
        edPurchaseLicensedUsers.Text = order.LicensedUsers.ToString();
        edUnit.Text = order.Unit;
        chkIsStandalone.Checked = order.IsStandalone;
    }

    protected void UpdateFields(Order order){

        order.OrderNumber = Int64.Parse(edOrderNumber.Text);
        // Dates are parsed back with the invariant culture.
        order.Date = Convert.ToDateTime(edOrderDate.Text, CultureInfo.InvariantCulture);
        order.Name = edName.Text;
        order.Phone = edPhone.Text;
        order.Phone2 = edPhone2.Text;
        order.Fax = edFax.Text;
        order.Email = edEmail.Text;
        order.OrgName = edCompany.Text;
        order.Address = edAddress.Text;
        order.Address2 = edAddress2.Text;
        order.City = edCity.Text;
        order.State = edState.Text;
        order.Zip = edZip.Text;
        order.Country = edCountry.Text;
        order.Product = edProduct.Text;
        order.Months = int.Parse(edSubscribedMonths.Text);
        order.PrevExpiresOn = Convert.ToDateTime(edExpiresOn.Text, CultureInfo.InvariantCulture);
        order.PrevHostingExpiresOn = Convert.ToDateTime(edHostingExpiresOn.Text, CultureInfo.InvariantCulture);
        // Remove(0,1) drops the leading symbol written by {0:c}; for example "$12.50" becomes
        // "12.50". This holds only when the symbol is a single character in front of the number.
        order.UpgradePrice = decimal.Parse(edUpgradePrice.Text.Remove(0,1));
        order.PrevLicensedUsers = Int32.Parse(edLicensedUsers.Text);
        order.CurrencyCode = edCurrency.Text;
        order.Price = decimal.Parse(edPrice.Text.Remove(0,1));
        order.Total = decimal.Parse(edTotal.Text.Remove(0,1));
        order.TransactionID = edTransactionID.Text;
        order.ExpiresOn = Convert.ToDateTime(edPurchaseExpiresOn.Text, CultureInfo.InvariantCulture);
        order.HostingExpiresOn = Convert.ToDateTime(edPurchaseHostingExpires.Text, CultureInfo.InvariantCulture);
        order.MaxServers = Int32.Parse(edServerLicense.Text);
        order.LicensedUsers = Int32.Parse(edPurchaseLicensedUsers.Text);
        order.Unit = edUnit.Text;
        order.IsStandalone = chkIsStandalone.Checked;
    }

    #endregion support
}
