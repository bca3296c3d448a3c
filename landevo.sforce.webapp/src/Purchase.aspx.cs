/*
 * Runs the purchase flow for one subscription, named by the ID request parameter. On first load it
 * fills the user and server lists, then acts on the action parameter: it applies an order (admins
 * only), records a paid order, shows a payment failure, or sets up the pricing form.
 * btnCalculate_Click rebuilds the pricing list from the selected users, servers and standalone
 * box, and each input change calls it again. btnPayment_Click encrypts the chosen terms into a
 * success URL and starts the client-side MakePayment script. The paymentsuccess return decrypts
 * those terms in CreateOrder, places the order and applies it.
 */
using System;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using landevo.sforce.webapps;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.db;
using landevo.platform;
using landevo.utils;


public partial class Purchase : System.Web.UI.Page
{
    /// <summary>
    /// PaypalUrl and PaypalAccount are reloaded from the app settings of the same names on every
    /// request.
    /// </summary>
    protected string PaypalUrl = "";
    protected string PaypalAccount = "";
    /// <summary>
    /// Both are set at the start of every Page_Load, postbacks included, from the current user and
    /// the ID request parameter; either may be null.
    /// </summary>
    public Subscription CurrentSubscription = null;
    public Customer CurrentCustomer = null;



    protected void Page_Load(object sender, EventArgs e)
    {
        CurrentCustomer = Global.User(Context);
        CurrentSubscription = Business.GetSubscriptionByID(Request.Params["ID"]);
        PaypalUrl = System.Web.Configuration.WebConfigurationManager.AppSettings["PaypalUrl"];
        PaypalAccount = System.Web.Configuration.WebConfigurationManager.AppSettings["PaypalAccount"];

        if (!IsPostBack)
        {
            if (!IsCallback)
            {
                cmbUsers.Items.Clear();
                // Offers 100 to 1000 users in steps of 100, ten entries in all.
                for (int i = 100; i <= 1000; i = i + 100)
                    cmbUsers.Items.Add(i.ToString());
                cmbServers.Items.Clear();
                // The server list runs from the subscription's current MaxServers up to 25, so it
                // never offers fewer servers than the subscription already has. A MaxServers above
                // 25 leaves the list empty.
                for (int i = CurrentSubscription.MaxServers; i <= 25; i = i + 1)
                    cmbServers.Items.Add(i.ToString());
            }
            if (CurrentCustomer != null)
            {
                // The action parameter picks the mode. A missing or unknown value falls through to
                // the default branch, which sets up the form.
                switch (Request.Params["action"])
                {
                    case "delete":
                    case "apply":
                        {
                            // Apply and delete share this admin check. For apply, the OrderID
                            // request parameter names the order to apply.
                            if (CurrentCustomer.IsAdmin)
                            {

                                switch (Request.Params["action"])
                                {
                                    case "apply":
                                        Ordering.ApplyOrder(
                                            CurrentCustomer,
                                            Request["OrderID"]);
                                        break;
                                    case "delete":
                                        break;
                                }
                            }
                            else
                            {
                                lbError.Text = Resources.Errors.InsufficientRights;
                            }
                        }
                        break;
                    // This is the return from the payment page. Its query carries the encrypted
                    // session and params values built in btnPayment_Click.
                    case "paymentsuccess":
                        CreateOrder();
                        break;
                    case "failedpayment":
                        lbError.Text = Resources.Errors.PaymentFailure;
                        break;
                    default:
                        {

                            if (CurrentSubscription != null)
                            {
                                hdnID.Value = Request.Params["ID"];
                                Product product = Business.GetProductByCode(CurrentSubscription.Code);

                                // A LicensedUsers value of 10000 has no entry in the 100–1000
                                // list, so the selection falls back to 100. Any other value is
                                // selected as it is, for example 300.
                                if (CurrentSubscription.LicensedUsers == 10000)
                                {
                                    cmbUsers.SelectedValue = "100"; 
                                }
                                else
                                {
                                    cmbUsers.SelectedValue = CurrentSubscription.LicensedUsers.ToString(); 
                                }
                                // The Base, LicensedUsers and Servers units show the users row;
                                // any other unit leaves it as the markup set it.
                                eProductPriceUnits enumValue = ProductPriceUnits.GetEnumValue(product.Unit);
                                switch (enumValue)
                                {
                                    case eProductPriceUnits.Base:
                                    case eProductPriceUnits.LicensedUsers:
                                    case eProductPriceUnits.Servers:
                                        {
                                            rowUsers.Visible = true;
                                        }
                                        break;
                                }
                                rowStandalone.Visible = true;
                                // Only subscription code 2 shows the servers row.
                                switch (CurrentSubscription.Code)
                                {
                                    case 2:
                                            rowServers.Visible = true;
                                            break;
                                }
                                // Runs the calculation at once, so the pricing list is filled on
                                // first display without a click.
                                btnCalculate_Click(null, null);
                            }
                            else
                            {
                                lbError.Text = Resources.Errors.NoSuchSubscription;
                                btnPayment.Enabled = false;
                            }
                        }
                        break;
                }
            }

        }
    }
    protected override void InitializeCulture()
    {
        base.InitializeCulture();
    }


    /// <summary>
    /// Handles the paymentsuccess return. The session parameter must decrypt to exactly two
    /// '~'-separated parts, and its first part must equal the subscription's customer. The params
    /// parameter holds the query string built in btnPayment_Click. Only a payment_status of
    /// Completed leads to PlaceOrder in USD and then ApplyOrder, after which the browser goes to
    /// ViewOrder. Any exception is logged, and the text Log returns is shown in lbError.
    /// </summary>
    protected void CreateOrder()
    {
        try
        {
            string strSession = EncryptDecrypt.Decrypt(Request.Params["session"], Global.arrKey, Global.arrIV);
            if (strSession == null)
            {
                lbError.Text = Resources.Errors.InvalidSession;
                return;
            }
            // The session was built as customer~timestamp, so two parts are expected; only the
            // first part, the customer, is compared below.
            string[] arrSession = strSession.Split('~');
            if (arrSession.Length != 2)
            {
                lbError.Text = Resources.Errors.InvalidSession;
                return;
            }

            string decryptStr = EncryptDecrypt.Decrypt(Request.Params["params"], Global.arrKey, Global.arrIV);
            var coll = HttpUtility.ParseQueryString(decryptStr);
            // Unparsable or missing fields fall back instead of throwing, and the fallback is
            // passed on to PlaceOrder as it is. Users, months, amount and listprice fall back to
            // -1, servers to 0, and standalone to true.
            int iUsers = -1;
            try { iUsers = int.Parse(coll["users"]); }
            catch (Exception Ex) { }
            int iMonths = -1;
            try { iMonths = int.Parse(coll["months"]); }
            catch (Exception Ex) { }
            decimal curAmount = decimal.MinusOne;
            try { curAmount = decimal.Parse(coll["amount"]); }
            catch (Exception Ex) { }
            decimal curListPrice = decimal.MinusOne;
            try { curListPrice = decimal.Parse(coll["listprice"]); }
            catch (Exception Ex) { }
            int iServers = 0;
            try { iServers = int.Parse(coll["servers"]); }
            catch (Exception Ex) { }
            bool bStandAlone = true;
            try { bStandAlone = bool.Parse(coll["IsStandalone"]); }
            catch (Exception Ex) { }

            string strTransactionID = Request.Params["txn_id"];
            string strPaymentStatus = Request.Params["payment_status"];

            // Compare with ignoreCase true returns 0 for completed, COMPLETED and so on. A missing
            // status compares as non-zero and stops here.
            if (String.Compare(strPaymentStatus, "Completed", true) != 0)
            {
                lbError.Text = Resources.Errors.TransactionFailed;
                return;
            }

            Subscription subscription = Business.GetSubscriptionByID(coll["ID"]);
            if (subscription != null)
            {
                // The subscription's owner must be the same customer that was sealed into the
                // session when payment started.
                if (arrSession[0] == subscription.Customer)
                {
                    eError error = Business.PlaceOrder(
                        "USD",
                        subscription.ID,
                        iUsers,
                        bStandAlone,
                        iServers,
                        iMonths,
                        curListPrice,
                        curAmount,
                        strTransactionID,
                        Global.User(Context), 
                        null,
                        null
                        );
                    if (error.ErrorCode == ErrorCode.Success)
                    {
                        landevo.sforce.webapps.Order order = (landevo.sforce.webapps.Order)error.Object;
                        // The order returned inside PlaceOrder's result is applied right away, and
                        // the redirect happens only if applying succeeds.
                        eError errApply = Ordering.ApplyOrder(Global.User(Context), order);
                        if( errApply.Success )
                            Response.Redirect( Request.ApplicationPath + "/utils/ViewOrder.aspx?OrderID=" + order.ID);
                    }
                    else
                        lbError.Text = error.ErrorMessage;
                }
                else
                    lbError.Text = Resources.Errors.InvalidSession;
            }
            else
                lbError.Text = Resources.Errors.NoSuchSubscription;

        }
        catch (Exception Ex)
        {
            lbError.Text = Global.Log(Ex, true);
        }

    }
    /// <summary>
    /// Looks up the order from the OrderID request parameter, deletes it as cust, and writes the
    /// success text, the error message or the not-found text into lbError.
    /// </summary>
    protected void DeleteOrder(Customer cust, string strOrderID)
    {
        Order order = ( Request["OrderID"] != null ) ? landevo.sforce.webapp.code.Business.GetOrderByID(Request["OrderID"]) : null ;
        if (order != null)
        {
            eError errDelete = landevo.sforce.webapp.code.Business.Delete(order, cust);
            if (errDelete.ErrorCode == ErrorCode.Success)
                lbError.Text = Resources.Errors.SuccessDelete;
            else
                lbError.Text = errDelete.ErrorMessage;
        }
        else lbError.Text = Resources.Errors.NoRecordsFound;

    }

    /// <summary>
    /// Reads the selected pricing option, computes the list price and total on the server from the
    /// stored subscription, and starts payment in the browser.
    /// </summary>
    protected void btnPayment_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            // Reads the raw posted value of the pricing list by its UniqueID. The value must have
            // four colon-separated parts, months:curMinMonth:servers:standalone, for example
            // 12:9.50:3:False. Any other count of parts does nothing.
            string[] arrInfo = Request.Params[cmbPricing.UniqueID].Split(':');
            if (arrInfo.Length == 4)
            {
                int users = -1;
                try { users = int.Parse(cmbUsers.SelectedValue); }
                catch (Exception Ex) { }
                int months = -1;
                try { months = int.Parse(arrInfo[0]); }
                catch (Exception Ex) { }
                decimal curMinMonth = decimal.MinusOne;
                try { curMinMonth = decimal.Parse(arrInfo[1]); }
                catch (Exception Ex) { }
                int servers = -1;
                try { servers = int.Parse(arrInfo[2]); }
                catch (Exception Ex) { }
                bool standalone = false;
                try { standalone = bool.Parse(arrInfo[3]); }
                catch (Exception Ex) { }



                Subscription subscription = Business.GetSubscriptionByID( hdnID.Value );
                if( subscription != null )
                {
                    Product product = Business.GetProductByCode(subscription.Code);
                    // List price and total are computed here from the subscription and the parsed
                    // terms, not taken from the posted form.
                    decimal curListPrice = Business.GetListPrice(subscription, product, users, standalone, servers);

                    decimal curAmount = Business.GetTotalAmount(hdnID.Value, users, standalone, servers, months, false );

                    // A list price of zero or less starts no payment.
                    if( curListPrice > decimal.Zero )
                    {
                        Customer cust = Global.User(Context);

                        object[] objParams = new object[] { subscription, cust };

                        Hashtable htParams = new Hashtable();
                        htParams["{!PaypalUrl}"] = System.Web.Configuration.WebConfigurationManager.AppSettings["PaypalUrl"]; 
                        htParams["{!PaypalAccount}"] = System.Web.Configuration.WebConfigurationManager.AppSettings["PaypalAccount"];
                        // Switching the page culture to en-US before formatting gives a period as
                        // the decimal separator, so 49.5 becomes 49.50. The "#.00" format also
                        // drops a leading zero, so 0.5 becomes .50.
                        Culture = "en-US";
                        htParams["{!Amount}"] = curAmount.ToString("#.00");
                        // These terms are encrypted into the success URL below, and CreateOrder
                        // reads them back with ParseQueryString. Amount and listprice are
                        // URL-encoded so their text survives that round trip.
                        string strParams = "ID="+hdnID.Value+
                                            "&months="+months +
                                            "&listprice=" + HttpUtility.UrlEncode(curListPrice.ToString()) + 
                                            "&users=" + users + 
                                            "&servers=" + servers + 
                                            "&IsStandalone=" + standalone +
                                            "&amount=" + HttpUtility.UrlEncode(curAmount.ToString());

                        // The session part seals the subscription's customer and the current time,
                        // joined by '~', which CreateOrder later splits and compares.
                        htParams["{!SuccessUrl}"] = System.Web.Configuration.WebConfigurationManager.AppSettings["LiveWebApplication"] +
                            "utils/Purchase.aspx?action=paymentsuccess&ID=" + hdnID.Value +
                            "&session=" + EncryptDecrypt.Encrypt(subscription.Customer + "~" + DateTime.Now.ToString(), Global.arrKey, Global.arrIV) +
                            "&params=" + EncryptDecrypt.Encrypt(strParams, Global.arrKey, Global.arrIV);

                        htParams["{!FailureUrl}"] = System.Web.Configuration.WebConfigurationManager.AppSettings["LiveWebApplication"] +
                            "utils/Purchase.aspx?action=failedpayment&ID=" + hdnID.Value;

                        // The amount and the two URLs are placed inside single-quoted JavaScript
                        // string literals in the MakePayment call.
                        string strMakePayment = string.Format("MakePayment('{0}', '{1}', '{2}')",
                            htParams["{!Amount}"], htParams["{!SuccessUrl}"], htParams["{!FailureUrl}"]
                            );

                        // Registered as a startup script with script tags added, so the browser
                        // calls MakePayment once the page loads after this postback.
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "MakePayment", strMakePayment, true);
                    }
                }
                else
                {
                    lbError.Text = Resources.Errors.SubscriptionNotFound;
                }
            }
        }
    }
        
    /// <summary>
    /// Rebuilds the pricing list from the chosen users, servers and standalone box; Page_Load also
    /// calls it with null arguments. Nothing is priced unless the users value parses to a positive
    /// number. Payment is enabled only when more than one option comes back. The text of the first
    /// option then decides whether lbmsg shows the ZeroMonth warning.
    /// </summary>
    protected void btnCalculate_Click(object sender, EventArgs e)
    {
        landevo.sforce.webapp.code.Action[] arrPricing = null;
        landevo.sforce.webapp.code.Action lowestPrice = null;
        int users = -1;
        try { users = int.Parse(cmbUsers.SelectedValue); }
        catch (Exception Ex) { }
        // Servers fall back to 0 when the list is empty or not numeric, for example when
        // MaxServers was above 25.
        int servers = 0;
        try { servers = int.Parse(cmbServers.SelectedValue); }
        catch (Exception Ex) { }
        if (users > 0)
        {
            Subscription subscription = Business.GetSubscriptionByID(hdnID.Value);
            if (subscription != null)
            {
                Product product = Business.GetProductByCode(subscription.Code);
                arrPricing = Business.GetPricing(
                    subscription, 
                    product, 
                    users,
                    chkStandAlone.Checked, 
                    servers,
                    false,  //for unlimited months
                    -1.0m
                    );

                cmbPricing.Items.Clear();
                foreach (landevo.sforce.webapp.code.Action a in arrPricing)
                    cmbPricing.Items.Add(new ListItem(a.Text, a.Value));
                if (cmbPricing.Items.Count > 0)
                {
                    rowSubscription.Visible = true;
                    rowSubmit.Visible = true;
                    if (cmbPricing.Items.Count > 1)
                        btnPayment.Enabled = true;
                    else btnPayment.Enabled = false;
                }
                // The first pricing entry is read for the zero-month check below, so GetPricing
                // has to return at least one entry here.
                lowestPrice = arrPricing[0];
            }
            else lbError.Text = Resources.Errors.SubscriptionNotFound;
        }
        else
        {
            lbError.Text = Resources.Errors.UsersNotSpecified;
            btnPayment.Enabled = false;
        }
        // For example, a first option whose text starts with "0 " splits to "0" and shows
        // ZeroMonth. When there is no option, the single empty element clears the message.
        string[] arrText = (lowestPrice != null) ? lowestPrice.Text.Split(' ') : new string[] { "" };
        if (arrText[0] == "0")
        {
            lbmsg.Text = Resources.Errors.ZeroMonth;
        }
        else
        {
            lbmsg.Text = "";
        }
    }

    /// <summary>
    /// Re-reads the posted pricing value and shows ZeroMonth when its months part is "0".
    /// </summary>
    protected void cmbPricing_SelectedIndexChanged(object sender, EventArgs e)
    {
        string[] arrInfo = Request.Params[cmbPricing.UniqueID].Split(':');
        if (arrInfo != null && arrInfo.Length == 4)
        {
            int months = -1;
            try { months = int.Parse(arrInfo[0]); }
            catch (Exception Ex) { }
            decimal curMinMonth = decimal.MinusOne;
            try { curMinMonth = decimal.Parse(arrInfo[1]); }
            catch (Exception Ex) { }
        }
        // Split always returns at least one element, so arrInfo[0] exists even for a value with no
        // colon.
        if (arrInfo[0] == "0")
        {
            lbmsg.Text = Resources.Errors.ZeroMonth;
        }
        else
        {
            lbmsg.Text = "";
        }
    }
    /// <summary>
    /// Changing the users, the servers or the standalone box reprices at once through
    /// btnCalculate_Click.
    /// </summary>
    protected void cmbUsers_SelectedIndexChanged(object sender, EventArgs e)
    {
        btnCalculate_Click(sender, e);
    }
    protected void edServers_SelectedIndexChanged(object sender, EventArgs e)
    {
        btnCalculate_Click(sender, e);
    }
    protected void chkStandAlone_CheckedChanged(object sender, EventArgs e)
    {
        btnCalculate_Click(sender, e);
    }
}
