/*
 * Admin page that creates an order of a chosen kind (purchase, trial extension, purchase awaiting
 * payment or cancellation) for the subscription named by the ID query parameter, prices it, and
 * applies or cancels orders against that subscription. Page_Load checks for an admin user, fills
 * the order-type dropdown from BindDataToTypes, which reads the subscription's applied and latest
 * orders, and prices the form through btnCalculate_Click. setSubscriptionType then shows or hides
 * controls for the chosen type using fieldsDictionary. btnPayment_Click reads the form, places,
 * applies or closes orders through Business, sends mail, pushes the records outward and redirects
 * to the order view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using landevo.sforce.webapps;
using System.Collections;
using System.Globalization;
using landevo.platform;
using landevo.utils;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using Licensing = landevo.sforce.webapp.License.Licensing;
using System.Text;

public partial class AdminPurchase : System.Web.UI.Page
{
    public landevo.sforce.webapps.Subscription CurrentSubscription = new landevo.sforce.webapps.Subscription();
    /// <summary>
    /// Set at the start of every request from the currency dropdown's current value, before any
    /// postback event handler runs.
    /// </summary>
    protected CultureInfo m_Culture = null;
    /// <summary>
    /// Control IDs looked up under the master page's PageContent container. The "fields" entry
    /// lists every control that setSubscriptionType toggles. Each other key is a lowercased order
    /// type, and its list holds the controls hidden for that type after all of "fields" has been
    /// shown. For example, "purchase" hides only the payment-days label and dropdown, so price,
    /// users, servers, period, total, comment and both buttons stay visible. Every ID must exist
    /// under PageContent, because FindControl returns null for an unknown ID and setting Visible on
    /// it would throw.
    /// </summary>
    private Dictionary<string, List<string>> fieldsDictionary = new Dictionary<string, List<string>>()
    {
        {
            "fields", new List<string>()
            {
                "lbNoOfDaysPayment","ddlNoOFDaysOrPaymentAwait","lbCurrency", "lblType",
                "cmbCurrency", "lbPrice", "edPrice",  "lbLicensedUsers",
                "edLicensedUsers", "lbNoOfServers", "edServers", "lbSubPeriod", "edMonths",
                "cmbPricing", "lbTotal", "edTotal","chkStandalone","btnPayment","edComment","lbComment",
                "btnCalculate"
            }
        },
        {
            "extend trial", new List<string>()
            {
                "lbCurrency", "cmbCurrency", "lbPrice", "edPrice",
                "btnCalculate", "cmbPricing", "lbSubPeriod", "edMonths",
                "lbTotal", "edTotal"
            }
        },
        {
            "purchase", new List<string>()
            {
                "lbNoOfDaysPayment","ddlNoOFDaysOrPaymentAwait"
            }
        },
        {
            "upgrade purchased", new List<string>()
            {
                "lbNoOfDaysPayment","ddlNoOFDaysOrPaymentAwait"
            }
        }
        ,
        {
            "purchase awaiting payment", new List<string>()
            {
                "lbCurrency", "cmbCurrency", "lbPrice", "edPrice",
                "btnCalculate", "cmbPricing", "lbSubPeriod", "edMonths",
                "lbTotal", "edTotal"
            }
        },
        {
            "cancel", new List<string>()
            {
                "lbNoOfDaysPayment","ddlNoOFDaysOrPaymentAwait","lblType", "lbCurrency", "cmbCurrency", "lbPrice", "edPrice",  "lbLicensedUsers",
                "edLicensedUsers",
                "btnCalculate", "lbNoOfServers", "edServers", "lbSubPeriod", "edMonths",
                "cmbPricing", "lbTotal", "edTotal","chkStandalone"
            }
        }
    };

    /// <summary>
    /// Maps a state worked out by BindDataToTypes to the order types offered in
    /// ddlSubscriptionType. The values are display text, which setSubscriptionType and
    /// btnPayment_Click lowercase before comparing. For example, a subscription whose last purchase
    /// is closed (state "cancel") is offered only a new "Purchase", while a plain trial gets both
    /// "Purchase" and "Extend Trial". BindDataToTypes hands back the list instance stored here, not
    /// a copy.
    /// </summary>
    private Dictionary<string, List<string>> dictSubToOrderType = new Dictionary<string, List<string>>(){
        {"trial",new List<string>(){ "Purchase","Extend Trial"}},
        {"purchase",new List<string>(){ "Purchase"}},
        {"purchase awaiting payment",new List<string>(){"Purchase Awaiting Payment","Cancel"}},
        {"cancel",new List<string>(){ "Purchase"}},
        {"extend trial",new List<string>(){ "Extend Trial"}}
    };

    /// <summary>
    /// Maps a lowercased order type to the subscription type that ApplyOrder writes onto the
    /// subscription. For example, both "purchase" and "purchase awaiting payment" orders produce
    /// "purchased", and "extend trial" produces "trial". The lookup uses the indexer, so an order
    /// type missing from this table makes ApplyOrder throw KeyNotFoundException.
    /// </summary>
    private Dictionary<string, string> dictOrderToSubType = new Dictionary<string, string>()
    {
        {"purchase","purchased"},
        {"purchase awaiting payment","purchased"},
        {"cancel","cancelled"},
        {"extend trial","trial"},
        {"upgrade purchased","purchased"}
    };

    /// <summary>
    /// On the first request it binds the order-type dropdown, checks for an admin user and fills
    /// the form from the subscription. It then acts on the "action" query parameter. On a postback
    /// it only repeats the admin check, because the event handlers that follow rely on Global.User
    /// returning an admin.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // On the first request this is whatever item the markup preselects, because cmbCurrency
        // has not been bound or posted yet.
        string strc = cmbCurrency.SelectedValue;
        m_Culture = UI.SetSforceCulture(this.Context, null, strc);
        if (!IsPostBack)
        {
            landevo.sforce.webapps.Customer cust = Global.User(this.Context);
            // The types are bound before the admin check below, so BindDataToTypes' subscription
            // and order lookups run even when the request is then redirected.
            List<string> subscriptiontypes = BindDataToTypes();
            ddlSubscriptionType.DataSource = subscriptiontypes;
            ddlSubscriptionType.DataBind();
            // Redirecting with endResponse true ends the request here, so nothing below runs for
            // an anonymous or non-admin visitor.
            if ((cust == null) || ((cust.IsAdmin == false)))
                Response.Redirect(Request.ApplicationPath + "/Login.aspx?action=timedout", true);
            else
            {
                // The subscription, its product and its owning customer are all loaded from the ID
                // query parameter. The product and customer are read through sub.Code and
                // sub.Customer straight away.
                landevo.sforce.webapps.Subscription sub = Business.GetSubscriptionByID(Request.Params["ID"]);
                landevo.sforce.webapps.Product product = Business.GetProductByCode(sub.Code);
                landevo.sforce.webapps.Customer parentOrg = Business.GetCustomerByID(sub.Customer);
                lbSforceOrgID.Text = parentOrg.OrgID;
                if (parentOrg.IsSandbox)
                    lbSandbox.Text = "(Sandbox)";
                else
                    lbSandbox.Text = "";
                // The initial list price uses the subscription's stored standalone flag.
                // btnCalculate_Click recomputes it later from the checkbox's state.
                edPrice.Text = Business.GetListPrice(sub, product, 100, sub.IsStandalone, 0).ToString();
                lblProdName.Text = product.Name;
                if (cust != null)
                {
                    // "delete" and "apply" share a branch, but only "apply" does any work.
                    // "paymentsuccess" leaves the page as it is, and "failedpayment" only shows an
                    // error. Any other value, including no action at all, fills the form from the
                    // subscription and prices it.
                    switch (Request.Params["action"])
                    {
                        case "delete":
                        case "apply":
                            if (cust.IsAdmin)
                            {
                                // Goes through the string overload, which reads OrderID from the
                                // request itself, and shows its success or failure text in
                                // lbError.
                                if (Request.Params["action"] == "apply")
                                    ApplyOrder(cust, Request["OrderID"]);
                            }
                            else
                                lbError.Text = Resources.Errors.InsufficientRights;
                            break;
                        case "paymentsuccess":
                            break;
                        case "failedpayment":
                            lbError.Text = Resources.Errors.PaymentFailure;
                            break;                        
                        default:
                        if (sub != null)
                        {
                            // The subscription ID is kept in a hidden field because
                            // btnCalculate_Click loads the subscription from hdnID on postbacks,
                            // not from the query string.
                            hdnID.Value = Request.Params["ID"];
                            edLicensedUsers.Text = sub.LicensedUsers.ToString();
                            edServers.Text = sub.MaxServers.ToString();
                            chkStandalone.Checked = sub.IsStandalone;
                            // The users row is made visible only for per-user price units. Other
                            // units leave rowUsers as the markup declares it.
                            switch (ProductPriceUnits.GetEnumValue(product.Unit))
                            {
                                case eProductPriceUnits.concurrentuser:
                                case eProductPriceUnits.enduser:
                                case eProductPriceUnits.namedcloud:
                                    rowUsers.Visible = true;
                                    break;
                            }
                            // Called directly with null sender and arguments, which the handler
                            // never reads. This fills the pricing combo, months and total for the
                            // first view.
                            btnCalculate_Click(null, null);
                        }
                        else
                        {
                            lbError.Text = Resources.Errors.NoSuchSubscription;
                            btnPayment.Enabled = false;
                        }
                            break;
                    }
                }
            }
        }
        else
        {
            // Every postback repeats the admin check, so an expired session is sent to the login
            // page before any button handler runs.
            landevo.sforce.webapps.Customer cust = Global.User(this.Context);
            if ((cust == null) || ((cust.IsAdmin == false)))
                Response.Redirect(Request.ApplicationPath + "/Login.aspx?action=timedout", true);
        }
    }

    /// <summary>
    /// Rolls the subscription back to the expiry, hosting expiry and user count stored on the order
    /// as Prev* values, and sets the price to the order's total. The return value is true only when
    /// Business.Update reports Success. btnPayment_Click uses it when cancelling a purchase
    /// awaiting payment for which no earlier closed-won trial extension exists.
    /// </summary>
    protected bool CancelOrder(landevo.sforce.webapps.Customer cust, landevo.sforce.webapps.Subscription sub, landevo.sforce.webapps.Order ord)
    {
        sub.ExpiresOn = ord.PrevExpiresOn;
        sub.HostingExpiresOn = ord.PrevHostingExpiresOn;
        sub.LicensedUsers = ord.PrevLicensedUsers;
        sub.Price = ord.Total;
        eError err = Business.Update(sub, cust);
        if (err.ErrorCode == ErrorCode.Success)
            return true;
        else return false;
    }

    /// <summary>
    /// Copies the order's users, expiry, price, standalone flag, hosting expiry and server count
    /// onto its subscription. It marks the subscription as evaluation only for "extend trial"
    /// orders, sets its type through dictOrderToSubType and records the order as AppliedOrder,
    /// which BindDataToTypes reads later. The order is flagged approved only after the subscription
    /// saves. The result is true once the subscription update succeeds; otherwise false, with the
    /// reason written to lbError. A null order or missing subscription also returns false.
    /// </summary>
    protected bool ApplyOrder(landevo.sforce.webapps.Customer cust, Order order)
    {
        if (order != null)
        {
            landevo.sforce.webapps.Subscription sub = Business.GetSubscriptionByID(order.Subscription);
            if (sub != null)
            {
                sub.LicensedUsers = order.LicensedUsers;
                sub.ExpiresOn = order.ExpiresOn;
                // The comparison ignores case, so "Extend Trial" and "extend trial" both set
                // IsEval. Every other order type clears it.
                if (String.Equals(order.OrderType__c, "extend trial", StringComparison.InvariantCultureIgnoreCase))
                    sub.IsEval = true;
                else
                    sub.IsEval = false;
                sub.Price = order.Total;
                sub.IsStandalone = order.IsStandalone;
                sub.HostingExpiresOn = order.HostingExpiresOn;

                sub.MaxServers = order.MaxServers;

                // Example: an order typed "Extend Trial" is lowercased to "extend trial" and
                // stored as subscription type "trial".
                sub.SubscriptionType__c = dictOrderToSubType[order.OrderType__c.ToLower()];
                sub.AppliedOrder = order.ID;
                eError err = Business.Update(sub, cust);
                if (err.ErrorCode == ErrorCode.Success)
                {
                    // The approval update's own result does not affect the return value. Callers
                    // get true as soon as the subscription itself is saved.
                    order.IsApproved = true;
                    err = Business.Update(order, cust);
                    lbError.Text = Resources.Errors.SuccessAppliedToSubscription;
                    return true;
                }
                lbError.Text = err.ErrorMessage;
            }
            else
                lbError.Text = Resources.Errors.NoSuchSubscription;
        }
        else
            lbError.Text = Resources.Errors.NoRecordsFound;
        return false;
    }

    /// <summary>
    /// The OrderID request value takes precedence over the argument, and the argument is used only
    /// when the request carries no OrderID. A lookup that finds nothing reaches the other overload,
    /// which reports NoRecordsFound.
    /// </summary>
    protected void ApplyOrder(landevo.sforce.webapps.Customer cust, string strOrderID)
    {
        Order order = ((Request["OrderID"] != null) ? Business.GetOrderByID(Request["OrderID"]) : Business.GetOrderByID(strOrderID));
        ApplyOrder(cust, order);
    }

    /// <summary>
    /// Prices the subscription for the users and servers typed in, and fills cmbPricing with one
    /// entry per Action returned by Business.GetPricing. It then copies the first entry's months
    /// and total into edMonths and edTotal. Page_Load and chkStandAlone_CheckedChanged call it
    /// directly as well as through the button.
    /// </summary>
    protected void btnCalculate_Click(object sender, EventArgs e)
    {
        // Calculate price with standalone
        int nusers = -1;
        landevo.sforce.webapp.code.Action action = null;
        try
        {
            // A blank or non-numeric entry leaves nusers at -1, and the same holds for nservers at
            // 0. Pricing runs only when at least one of them is positive, so "0" users with "2"
            // servers still prices.
            nusers = int.Parse(edLicensedUsers.Text);
        }
        catch (Exception) { }
        int nservers = 0;
        try
        {
            nservers = int.Parse(edServers.Text);
        }
        catch (Exception) { }
        if (nusers > 0 || nservers > 0)
        {
            Licensing lic = new Licensing();
            // The constructor takes a low word of 10, a negative sign and a scale of 1, which is
            // 10 divided by 10, negated.
            decimal discount = new Decimal(10, 0, 0, true, 1); // -1.0M
            // Loaded from the hidden field set by Page_Load, because the query-string ID is not
            // consulted here.
            landevo.sforce.webapps.Subscription sub = Business.GetSubscriptionByID(hdnID.Value);
            if (sub != null)
            {
                bool fResetEvalEndDate = true;
                landevo.sforce.webapps.Product product = Business.GetProductByCode(sub.Code);
                edPrice.Text = Business.GetListPrice(sub, product, 100, chkStandalone.Checked, 0).ToString();

                // The evaluation end date is kept only for a paid subscription that has not yet
                // expired. An evaluation subscription, or a paid one that expired before today,
                // asks GetPricing to reset it. For example, a paid subscription expiring tomorrow
                // gives false, and one that expired yesterday gives true.
                if (!sub.IsEval && sub.ExpiresOn > DateTime.Today)
                    fResetEvalEndDate = false;
                landevo.sforce.webapp.code.Action[] actions = Business.GetPricing(sub, product, nusers, chkStandalone.Checked, nservers, fResetEvalEndDate, discount);
                // The combo is rebuilt on every calculation, so earlier options and the earlier
                // selection are discarded.
                cmbPricing.Items.Clear();
                foreach (landevo.sforce.webapp.code.Action p in actions)
                    cmbPricing.Items.Add(new System.Web.UI.WebControls.ListItem(p.Text, p.Value));
                if (cmbPricing.Items.Count > 0)
                {
                    rowSubscription.Visible = true;
                    rowSubmit.Visible = true;
                    // Payment is enabled only when there is a choice between at least two pricing
                    // options. With a single option the rows are shown but the button stays
                    // disabled.
                    if (cmbPricing.Items.Count > 1)
                        btnPayment.Enabled = true;
                    else
                        btnPayment.Enabled = false;
                }
                // The first Action is remembered because, after rebuilding, the combo's selected
                // value is its first item. The zero-month check below reads that same item's text.
                if (actions.Length > 0)
                    action = actions[0];
            }
            else
                lbError.Text = Resources.Errors.SubscriptionNotFound;
        }
        else
        {
            lbError.Text = Resources.Errors.UsersNotSpecified;
            btnPayment.Enabled = false;
        }
        if (action != null)
        {
            // Each option value holds months and total as its first two colon-separated parts. A
            // value beginning "12:1200.5" gives 12 months and a total shown as "1200.50".
            String[] arr = cmbPricing.SelectedValue.Split(':');
            edMonths.Text = arr[0];
            edTotal.Text = Convert.ToDecimal(arr[1]).ToString("0.00");

            // An option whose text starts with the token "0" is a zero-month option. For a
            // purchase this shows the ZeroMonth notice.
            String[] strArr = action.Text.Split(' ');
            if (strArr.First() == "0" && ddlSubscriptionType.SelectedItem.Text.ToLower() == "purchase")
               lbmsg.Text = Resources.Errors.ZeroMonth;
        }
        // For a purchase awaiting payment, users and servers are overwritten with the latest
        // purchase order's values and locked. This runs after pricing, so the prices just listed
        // were computed from the values that were in the boxes before.
        if (ddlSubscriptionType.SelectedItem.Text.ToLower() == "purchase awaiting payment")
        {
            landevo.sforce.webapps.Subscription sub = Business.GetSubscriptionByID(hdnID.Value);
            Order order = Business.GetLatestPurchaseOrder(sub.Customer, sub.Code);
            edLicensedUsers.Text = order.LicensedUsers.ToString();
            edServers.Text = order.MaxServers.ToString();
            edLicensedUsers.Enabled = false;
            edServers.Enabled = false;
        }
    }

    /// <summary>
    /// Rerunning the calculation makes the list price and pricing options follow the new standalone
    /// flag.
    /// </summary>
    protected void chkStandAlone_CheckedChanged(object sender, EventArgs e)
    {
        btnCalculate_Click(sender, e);
    }

    /// <summary>
    /// Reads the posted value by the control's UniqueID rather than through SelectedValue. Months
    /// and total are updated only when the value has exactly four colon-separated parts. A part
    /// that fails to parse shows as -1 months or a total of -1.00; for example "6:300:…" with two
    /// more parts gives 6 and 300.00. The zero-month notice is checked whatever the part count.
    /// </summary>
    protected void cmbPricing_SelectedIndexChanged(object sender, EventArgs e)
    {
        string[] arr = Request.Params[cmbPricing.UniqueID].Split(':');
        if (arr != null && arr.Length == 4)
        {
            int months = -1;
            try
            {
                months = int.Parse(arr[0]);
            }
            catch (Exception) { }
            edMonths.Text = months.ToString();
            decimal price = decimal.MinusOne;
            try
            {
                price = decimal.Parse(arr[1]);
            }
            catch (Exception) { }
            edTotal.Text = price.ToString("0.00");
        }
        if (arr.First() == "0" && ddlSubscriptionType.SelectedItem.Text.ToLower() == "purchase")
        {
            lbmsg.Text = Resources.Errors.ZeroMonth;
        }
        else
            lbmsg.Text = "";
    }

    protected void ddlSubscriptionType_SelectedIndexChanged(object sender, EventArgs e)
    {
        setSubscriptionType();
    }

    /// <summary>
    /// Prepares the form for the order type selected in ddlSubscriptionType. It fills users,
    /// servers and standalone from the subscription, or from the latest purchase order for
    /// "purchase awaiting payment". It then shows every control in "fields" and hides the ones
    /// listed for that type. Types with no fieldsDictionary entry only get the NotImplemented
    /// message.
    /// </summary>
    protected void setSubscriptionType()
    {
        List<string> fields = null;
        lbError.Text = "";
        // An item with an empty value falls back to the first entry, so SelectedItem is set for
        // the lookups that follow.
        if (ddlSubscriptionType.SelectedValue == "")
            ddlSubscriptionType.SelectedIndex = 0;
        if (fieldsDictionary.ContainsKey(ddlSubscriptionType.SelectedItem.Text.ToLower()))
        {
            Order latestOrder = null;
            bool fShowFields = false;
            // Uses the ID query parameter, which is still present on postbacks because the form
            // posts back to the same URL with its query string.
            landevo.sforce.webapps.Subscription sub = Business.GetSubscriptionByID(Request.Params["ID"]);
            if (ddlSubscriptionType.SelectedItem.Text.ToLower() == "purchase awaiting payment")
            {
                Order order = Business.GetLatestPurchaseOrder(sub.Customer, sub.Code);
                edLicensedUsers.Text = order.LicensedUsers.ToString();
                edServers.Text = order.MaxServers.ToString();
                edLicensedUsers.Enabled = false;
                edServers.Enabled = false;
            }
            else
            {
                edLicensedUsers.Text = sub.LicensedUsers.ToString();
                edServers.Text = sub.MaxServers.ToString();
            }
            chkStandalone.Checked = sub.IsStandalone;
           
            // "upgrade purchased" has a fieldsDictionary entry but no case here, so for it
            // fShowFields stays false and no controls are toggled.
            switch (ddlSubscriptionType.SelectedItem.Text.ToLower())
            {
                case "cancel":
                    // A cancellation needs an existing order. Without one, every control in
                    // "fields" is hidden and only the message remains.
                    latestOrder = Business.GetLatestOrder(sub.Customer, sub.Code);
                    if (latestOrder == null)
                    {
                        lbError.Text = "Sorry, No order present to cancel.";
                        if (fieldsDictionary.TryGetValue("fields", out fields))
                        {
                            foreach (string strid in fields)
                                Master.FindControl("PageContent").FindControl(strid).Visible = false;
                        }
                    }
                    else
                        fShowFields = true;
                    break;
                case "extend trial":
                case "purchase":
                case "purchase awaiting payment":
                    fShowFields = true;
                    break;
            }
            // The purchase validators are switched on only when fields are shown. All of "fields"
            // is made visible first and the type's own list is hidden afterwards, so reversing the
            // two loops would leave every control visible. For "extend trial" that hides ten
            // controls, leaving the payment-days choice, type label, users, servers, standalone
            // box, comment and payment button.
            if (fShowFields)
            {
                foreach (BaseValidator validators in this.Page.Validators)
                    if (validators.ValidationGroup == "PurchaseGroupValidation")
                        validators.Enabled = true;
                if (fieldsDictionary.TryGetValue("fields", out fields))
                {
                    foreach (string strid in fields)
                        Master.FindControl("PageContent").FindControl(strid).Visible = true;
                }
                if (fieldsDictionary.TryGetValue(ddlSubscriptionType.SelectedItem.Text.ToLower(), out fields))
                {
                    foreach (string strid in fields)
                        Master.FindControl("PageContent").FindControl(strid).Visible = false;
                }
                else 
                   lbError.Text = Resources.Errors.NotImplemented;
            }
        }
        else
        {
            lbError.Text = Resources.Errors.NotImplemented;
        }
        // The zero-month notice is tied to the selected type alone, and is cleared for every other
        // type.
        if (ddlSubscriptionType.SelectedItem.Text.ToLower() == "purchase")
            lbmsg.Text = Resources.Errors.ZeroMonth;
        else
            lbmsg.Text = "";
    }

    /// <summary>
    /// After the dropdown is bound, the first order type is selected and the matching control
    /// layout is applied.
    /// </summary>
    protected void cmbSubscriptionType_DataBound(object sender, EventArgs e)
    {
        ddlSubscriptionType.SelectedIndex = 0;
        setSubscriptionType();
    }

    /// <summary>
    /// Doubles each single quote so the value can sit inside a quoted literal in the query strings
    /// built in btnPayment_Click. For example, O'Neil becomes O''Neil. A null stays null, and
    /// String.Format writes a null argument as empty text.
    /// </summary>
    private static string EscapeSql(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// Integers need no quoting, so their text form is used as it is.
    /// </summary>
    private static string EscapeSql(int value)
    {
        return value.ToString();
    }

    /// <summary>
    /// Acts on the selected order type once the page's validators pass. Trial extensions place a
    /// zero-price invoiced order and either apply it at once or send it for approval. Purchases and
    /// payment-awaiting requests are placed and sent for approval. Cancellations close the relevant
    /// invoiced orders and restore the subscription. Paths that succeed end with a redirect to
    /// ViewOrder.aspx; every other path falls through and re-enables the payment button.
    /// </summary>
    protected void btnPayment_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            int nUsers = -1;
            int nMonths = -1;
            decimal nTotal = decimal.MinusOne;
            decimal nPrice = decimal.MinusOne;
            eError error = null;
            try
            {
                // As in btnCalculate_Click, unparsable users stay -1 and servers 0, and those
                // values are passed on to PlaceOrder unchanged.
                nUsers = int.Parse(edLicensedUsers.Text);
            }
            catch (Exception) { }
            int nservers = 0;
            try
            {
                nservers = int.Parse(edServers.Text);
            }
            catch (Exception) { }
            
            bool standalone = false;
            bool fResetEvalEndDate = false;
            try
            {
                standalone = chkStandalone.Checked;
            }
            catch (Exception) { }

            string comment = edComment.Text;
            landevo.sforce.webapps.Customer currentCust = Global.User(this.Context);
            landevo.sforce.webapps.Subscription sub = Business.GetSubscriptionByID(Request.Params["ID"]);
            string subscriptionType = ddlSubscriptionType.SelectedItem.Text;
            landevo.sforce.webapps.Customer parentOrg = Business.GetCustomerByID(sub.Customer);

            // A cancellation without a comment stops here, after switching the comment validator's
            // marker and client script on, so no order is touched.
            if (subscriptionType.ToLower() == "cancel")
            {
                if (String.IsNullOrWhiteSpace(comment))
                {
                    RequiredFieldValidatorComment.ErrorMessage = "*";
                    RequiredFieldValidatorComment.EnableClientScript = true;
                    return;
                }
            }
            switch (subscriptionType.ToLower())
            {
                case "extend trial":
                    string strCurr=string.Empty;
                    // The days dropdown is converted to whole months by integer division: 30 gives
                    // 1, 60 gives 2, and 45 gives 1.
                    int paymentMonths = int.Parse(ddlNoOFDaysOrPaymentAwait.SelectedValue) / 30;
                    int days = (DateTime.Now - sub.CreatedOn).Days;
                    // Outside a sandbox, the new end date is applied at once only for a
                    // subscription created under 60 days ago, a one-month request, and no order
                    // applied so far. For example, a subscription created 20 days ago with 30 days
                    // selected qualifies, while 90 days selected sends the order for approval.
                    if (days < 60 && paymentMonths == 1 && (sub.AppliedOrder == null))
                        fResetEvalEndDate = true;
                    else
                        fResetEvalEndDate = false;
                    Order latestPurchaseOrder = null;
                    latestPurchaseOrder = Business.GetLatestPurchaseOrder(sub.Customer, sub.Code);
                    // The trial order takes the currency of the latest purchase order when one
                    // exists, and the subscription's own currency otherwise.
                    if (latestPurchaseOrder == null) strCurr = sub.CurrencyCode;
                    else strCurr = latestPurchaseOrder.CurrencyCode;

                    // A sandbox extension is measured against the production org's subscription to
                    // the same product. Without a production org ID it only shows a message.
                    if (parentOrg.IsSandbox)
                    {
                        if (parentOrg.ParentOrgID != null)
                        {
                            // Any exception in the sandbox path is caught and dropped, leaving the
                            // page to re-render. Response.Redirect with endResponse true aborts
                            // the thread, and that abort is raised again at the end of the catch,
                            // so the redirects inside still take effect.
                            try
                            {
                                Customer ProdCust = Business.GetCustomerByOrgID(parentOrg.ParentOrgID);
                                if (ProdCust != null)
                                {
                                    Product product;
                                    Subscription prSubscription;
                                    product = Business.GetProductByCode(sub.Code);
                                    prSubscription = Business.GetSubscription(ProdCust, product.Code);
                                    if (prSubscription != null)
                                    {
                                        paymentMonths = int.Parse(ddlNoOFDaysOrPaymentAwait.SelectedValue) / 30;
                                        // days is how far the sandbox expiry runs past production,
                                        // and 0 when production expires on the same day or later.
                                        // For example, a sandbox ending 45 days after production
                                        // with one month requested qualifies, but with two months
                                        // it keeps the value worked out before the sandbox check.
                                        if (prSubscription.ExpiresOn >= sub.ExpiresOn)
                                            days = 0;
                                        else
                                            days = (sub.ExpiresOn - prSubscription.ExpiresOn).Days;
                                        if (days == 0)
                                            fResetEvalEndDate = true;
                                        if (days <= 30 && days > 0 && (paymentMonths == 1 || paymentMonths == 2))
                                            fResetEvalEndDate = true;
                                        if ((days <= 60 && days > 30) && paymentMonths == 1)
                                            fResetEvalEndDate = true;
                                        // This overload is given the production customer as well
                                        // as the sandbox org. The order is created with zero price
                                        // and total in the "Invoiced" stage.
                                        error = Business.PlaceOrder(ProdCust, strCurr, decimal.Zero, sub.ID, nUsers, standalone,
                                                   nservers,
                                                   paymentMonths, decimal.Zero, "", parentOrg, subscriptionType,
                                                   comment, fResetEvalEndDate, null, "Invoiced");
                                        if (error.ErrorCode == ErrorCode.Success)
                                        {
                                            Order naeworder = (Order)error.Object;
                                            // Orders that keep the old end date go out for
                                            // approval. Ones that reset it are applied now, and
                                            // the processed mail is sent only if applying
                                            // succeeds.
                                            if (!fResetEvalEndDate)
                                                SendApproval(customer: parentOrg, order: naeworder, subscriptionType: subscriptionType);
                                            else if (ApplyOrder(currentCust, naeworder))
                                                SendEmail(cust: parentOrg, strSubscriptionID: sub.ID, strOrderID: naeworder.ID, EmailTypeName: "OrderProcessedTrail");
                                            SFSubscriptionRequest.SaveToSalesforceAll(currentCust, parentOrg, naeworder);

                                            Response.Redirect(Request.ApplicationPath + "/admin/ViewOrder.aspx?OrderID=" + naeworder.ID, true);
                                        }
                                        else
                                            lbError.Text = error.ErrorMessage;

                                    }
                                    else
                                        lbError.Text = "'It Seems that your Production Instance is not subscribed with " + product.Name + " .Please Subscribe for continued use.";
                                }
                                else
                                {
                                    // If the production org's customer record cannot be found, the
                                    // order is placed for the sandbox org alone, with the same
                                    // approval-or-apply handling.
                                    error = Business.PlaceOrder(strCurr, decimal.Zero, sub.ID, nUsers, standalone,
                                                                   nservers,
                                                                   paymentMonths, decimal.Zero, "", parentOrg,
                                                                   subscriptionType,
                                                                   comment, fResetEvalEndDate, null, "Invoiced");
                                    if (error.ErrorCode == ErrorCode.Success)
                                    {
                                        Order naeworder = (Order)error.Object;
                                        if (!fResetEvalEndDate)
                                            SendApproval(customer: parentOrg, order: naeworder, subscriptionType: subscriptionType);
                                        else if (ApplyOrder(currentCust, naeworder))
                                            SendEmail(cust: parentOrg, strSubscriptionID: sub.ID, strOrderID: naeworder.ID, EmailTypeName: "OrderProcessedTrail");
                                        SFSubscriptionRequest.SaveToSalesforceAll(currentCust, parentOrg, naeworder);
                                        Response.Redirect(Request.ApplicationPath + "/admin/ViewOrder.aspx?OrderID=" + naeworder.ID, true);
                                    }
                                    else
                                        lbError.Text = error.ErrorMessage;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        else
                        {
                            lbError.Text = "This Sandbox Instance is not associated with Production Org Id. Please add Production Org Id on Update organization page.";
                        }
                    }
                    else
                    {
                        // Non-sandbox trial extensions go through the same placement, approval and
                        // apply steps, using the flag worked out from the subscription's age.
                        error = Business.PlaceOrder(strCurr, decimal.Zero, sub.ID, nUsers, standalone,
                                          nservers,
                                          paymentMonths, decimal.Zero, "", parentOrg, subscriptionType,
                                          comment, fResetEvalEndDate, null, "Invoiced");
                        if (error.ErrorCode == ErrorCode.Success)
                        {
                            Order naeworder = (Order)error.Object;
                            if (!fResetEvalEndDate)
                                SendApproval(customer: parentOrg, order: naeworder, subscriptionType: subscriptionType);
                            else
                            {
                                if (ApplyOrder(currentCust, naeworder))
                                    SendEmail(cust: parentOrg, strSubscriptionID: sub.ID, strOrderID: naeworder.ID, EmailTypeName: "OrderProcessedTrail");

                            }
                            SFSubscriptionRequest.SaveToSalesforceAll(currentCust, parentOrg, naeworder);
                            Response.Redirect(Request.ApplicationPath + "/admin/ViewOrder.aspx?OrderID=" + naeworder.ID, true);
                        }
                        else
                           lbError.Text = error.ErrorMessage;

                    }
                    break;
                case "purchase":
                    try
                    {
                        // Parse failures leave months at -1 and total and price at -1. These are
                        // passed to PlaceOrder as they are.
                        nMonths = int.Parse(edMonths.Text);
                    }
                    catch (Exception) { }
                    try
                    {
                        nTotal = decimal.Parse(edTotal.Text);
                    }
                    catch (Exception) { }
                    try
                    {
                        nPrice = decimal.Parse(edPrice.Text);
                    }
                    catch (Exception) { }
                    // The currency is taken from the combo item's text, not its value.
                    string currencycode = cmbCurrency.SelectedItem.Text;
                    // Unlike the trial path, the admin user is passed as the ordering customer,
                    // and the order is always sent for approval.
                    error = Business.PlaceOrder(currencycode, nPrice, sub.ID, nUsers, standalone,
                                                nservers,
                                                nMonths, nTotal, "", currentCust, subscriptionType,
                                                comment, fResetEvalEndDate, null, "Invoiced");
                    if (error.ErrorCode == ErrorCode.Success)
                    {
                        Order naeworder = (Order)error.Object;
                        SendApproval(customer: parentOrg, order: naeworder, subscriptionType: subscriptionType);
                        // The customer is read again by ID so the record handed to
                        // SFOpportunity.SaveToSalesforceAll is a fresh copy, not the one loaded at
                        // the start of the click.
                        parentOrg = Business.GetCustomerByID(parentOrg.ID);
                        SFOpportunity.SaveToSalesforceAll(currentCust, parentOrg, naeworder);
                        Response.Redirect(Request.ApplicationPath + "/admin/ViewOrder.aspx?OrderID=" + naeworder.ID, true);
                    }
                    else
                        lbError.Text = error.ErrorMessage;
                    break;
                case "purchase awaiting payment":
                    // A new payment-awaiting request is linked to the latest purchase order. It is
                    // allowed only when that order has no child order yet, or its child is "Closed
                    // Lost" or has reached its ExpiresOn. Otherwise StillRequestActive is shown.
                    Order orderDetail = Business.GetLatestPurchaseOrder(sub.Customer, sub.Code);
                    Order order = Business.GetOrderByParentOrder(orderDetail.ID);
                    if (order == null || order.StageName == "Closed Lost" || DateTime.Now >= order.ExpiresOn)
                    {
                        // The requested wait becomes whole months by integer division of the days
                        // value by 30, and the purchase order's ID is passed as the parent order.
                        error = Business.PlaceOrder(orderDetail.CurrencyCode, decimal.Zero, sub.ID, nUsers, standalone,
                                                  nservers,
                                                  int.Parse(ddlNoOFDaysOrPaymentAwait.SelectedValue) / 30, decimal.Zero, "", currentCust, subscriptionType,
                                                  comment, fResetEvalEndDate, orderDetail.ID, "Invoiced");
                        if (error.ErrorCode == ErrorCode.Success)
                        {
                            Order naeworder = (Order)error.Object;
                            SendApproval(customer: parentOrg, order: naeworder, subscriptionType: subscriptionType);
                            parentOrg = Business.GetCustomerByID(parentOrg.ID);
                            SFSubscriptionRequest.SaveToSalesforceAll(currentCust, parentOrg, naeworder);
                            Response.Redirect(Request.ApplicationPath + "/admin/ViewOrder.aspx?OrderID=" + naeworder.ID, true);
                        }
                        else
                            lbError.Text = error.ErrorMessage;
                    }
                    else
                        lbError.Text = Main.ResourceManager.GetString("StillRequestActive");
                    break;
                case "cancel":
                    // When the latest order is itself a purchase, cancelling just marks it "Closed
                    // Lost", upserts the opportunity, mails the customer and redirects. The
                    // message reaches the next page through the errmsg parameter, because the
                    // redirect discards lbError.
                    Order lOrder = Business.GetLatestOrder(sub.Customer, sub.Code);
                    if (lOrder.OrderType__c.ToLower() == "purchase")
                    {
                        lOrder.StageName = "Closed Lost";
                        error = Business.Update(lOrder, parentOrg);
                        eError error2OPP = Business.WebUpsertOpportunity(Business.GetCustomerByID(lOrder.Customer), lOrder);
                        SendEmail(cust: parentOrg, strSubscriptionID: sub.ID, strOrderID: lOrder.ID, EmailTypeName: "OrderCancelled");
                        lbError.Text = "This Purchase Order has been cancelled.";
                        Response.Redirect(Request.ApplicationPath + "/admin/ViewOrder.aspx?OrderID=" + lOrder.ID + "&errmsg=This Purchase Order has been cancelled.", true);
                        break;
                    }
                    // Otherwise the order last applied to the subscription decides how it is
                    // rolled back. With no applied order, the latest purchase order for the
                    // product is closed instead.
                    Order PaOrder = Business.GetOrderByID(sub.AppliedOrder);
                    if (PaOrder != null)
                    {
                        switch (PaOrder.OrderType__c.ToLower())
                        {
                            case "purchase awaiting payment":
                                Order orderToApply = lOrder;
                                // The subscription is restored from the serialized copy in
                                // PrevSubscription when one exists. Otherwise the newest
                                // closed-won "Extend Trial" order is applied again, or, with none,
                                // CancelOrder rolls back to the applied order's Prev* values. The
                                // flag only carries the outcome of these calls.
                                if (!String.IsNullOrWhiteSpace(sub.PrevSubscription))
                                {
                                    Subscription oldsub = (Subscription)Serialize.ConvertFromXML(sub.PrevSubscription, typeof(Subscription));
                                    fResetEvalEndDate = Business.ApplyOldPurchase(sub.ID, oldsub);
                                }
                                else
                                {
                                    landevo.platform.eObject[] eobjs = Main.QuerySingleObject(String.Format("SELECT top 1 * FROM [Order] WHERE Customer ='{0}' AND Code = '{1}' AND OrderType__c = 'Extend Trial' AND StageName = 'Closed Won' order by OrderNumber desc", EscapeSql(lOrder.Customer), EscapeSql(lOrder.Code)), "Order");
                                    if (eobjs.Length == 1)
                                        fResetEvalEndDate = ApplyOrder(currentCust, (Order)eobjs[0]);
                                    else
                                        fResetEvalEndDate = CancelOrder(currentCust, sub, PaOrder);
                                }
                                // Selects the parent order of the applied one together with that
                                // parent's invoiced children. Each is marked "Closed Lost", and
                                // any purchase among them becomes the order named in the mail and
                                // the redirect.
                                eObject[] Orders1 = Main.QuerySingleObject(String.Format("SELECT * FROM [Order] WHERE Customer ='{0}' AND Code = '{1}' AND ((ParentOrder = '{2}' AND StageName = 'Invoiced') OR ID = '{2}')", EscapeSql(lOrder.Customer), EscapeSql(lOrder.Code), EscapeSql(PaOrder.ParentOrder)), "Order");
                                if (Orders1.Length > 0)
                                {
                                    Order[] arorders = Array.ConvertAll<eObject, Order>(Orders1, cnvrt => (Order)cnvrt);
                                    foreach (Order ord in arorders)
                                    {
                                        if (ord.OrderType__c.Equals("purchase", StringComparison.InvariantCultureIgnoreCase)) { orderToApply = ord; }
                                        ord.StageName = "Closed Lost";
                                    }
                                    var err = Business.Update(arorders, parentOrg);
                                    error = Business.WebUpsertSubscriptionRequest(Business.GetCustomerByID(sub.Customer), arorders.ToList());
                                }
                                // The subscription is reloaded so the mail and
                                // WebCreateSFSubscription see the values written by the restore
                                // above.
                                sub = Business.GetSubscriptionByID(sub.ID); // reload the subscription 
                                SendEmail(cust: parentOrg, strSubscriptionID: sub.ID, strOrderID: orderToApply.ID, EmailTypeName: "OrderCancelled");
                                parentOrg = Business.GetCustomerByID(parentOrg.ID);
                                eError err2 = Business.WebCreateSFSubscription(Business.GetCustomerByID(sub.Customer), sub);
                                Response.Redirect(Request.ApplicationPath + "/admin/ViewOrder.aspx?OrderID=" + orderToApply.ID + "&errmsg=This Purchase Order has been cancelled.", true);
                                break;
                            case "extend trial":
                            case "purchase":
                                // Nothing happens unless a latest purchase order exists for the
                                // product. In that case the button is re-enabled and the page
                                // re-renders.
                                Order curPPendingOrder = Business.GetLatestPurchaseOrder(parentOrg.ID, PaOrder.Code);
                                if (curPPendingOrder != null)
                                {

                                    // Selects the latest order's parent and the parent's invoiced
                                    // children, and closes them all. The subscription request is
                                    // upserted only when one of them has a parent order. The
                                    // opportunity upsert runs every time, and its error replaces
                                    // the earlier one.
                                    eObject[] Orders = Main.QuerySingleObject(String.Format("SELECT * FROM [Order] WHERE Customer ='{0}' AND Code = '{1}' AND ((ParentOrder = '{2}' AND StageName = 'Invoiced') OR ID = '{2}')", EscapeSql(lOrder.Customer), EscapeSql(lOrder.Code), EscapeSql(lOrder.ParentOrder)), "Order");
                                    if (Orders.Length > 0)
                                    {
                                        bool SentApprove = false;
                                        Order[] arorders = Array.ConvertAll<eObject, Order>(Orders, cnvrt => (Order)cnvrt);
                                        foreach (Order ord in arorders)
                                        {
                                            ord.StageName = "Closed Lost";
                                            if (ord.ParentOrder != null)
                                            {
                                                SentApprove = true;
                                            }
                                        }
                                        var err = Business.Update(arorders, parentOrg);
                                        if (SentApprove)
                                            error = Business.WebUpsertSubscriptionRequest(Business.GetCustomerByID(sub.Customer), arorders.ToList());
                                        error = Business.WebUpsertOpportunity(Business.GetCustomerByID(sub.Customer), arorders.ToList());
                                    }
                                    sub = Business.GetSubscriptionByID(sub.ID);
                                    SendEmail(cust: parentOrg, strSubscriptionID: sub.ID, strOrderID: curPPendingOrder.ID, EmailTypeName: "OrderCancelled");
                                    Response.Redirect(Request.ApplicationPath + "/admin/ViewOrder.aspx?OrderID=" + curPPendingOrder.ID + "&errmsg=This Purchase Order has been cancelled.", true);
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // With no applied order, the latest purchase order and its invoiced
                        // children are closed the same way, using its own ID in the query.
                        Order latestPurOrder = Business.GetLatestPurchaseOrder(parentOrg.ID, sub.Code);
                        if (latestPurOrder != null)
                        {
                            eObject[] Orders = Main.QuerySingleObject(String.Format("SELECT * FROM [Order] WHERE Customer ='{0}' AND Code = '{1}' AND ((ParentOrder = '{2}' AND StageName = 'Invoiced') OR ID = '{2}')", EscapeSql(parentOrg.ID), EscapeSql(latestPurOrder.Code), EscapeSql(latestPurOrder.ID)), "Order");
                            if (Orders.Length > 0)
                            {
                                bool SentApprove = false;
                                Order[] arorders = Array.ConvertAll<eObject, Order>(Orders, cnvrt => (Order)cnvrt);
                                foreach (Order ord in arorders)
                                {
                                    ord.StageName = "Closed Lost";
                                    if (ord.ParentOrder != null)
                                    {
                                        SentApprove = true;
                                    }
                                }
                                var err = Business.Update(arorders, parentOrg);
                                if (SentApprove)
                                    error = Business.WebUpsertSubscriptionRequest(Business.GetCustomerByID(sub.Customer), arorders.ToList());
                                error = Business.WebUpsertOpportunity(Business.GetCustomerByID(sub.Customer), arorders.ToList());
                            }

                            sub = Business.GetSubscriptionByID(sub.ID);
                            SendEmail(cust: parentOrg, strSubscriptionID: sub.ID, strOrderID: latestPurOrder.ID, EmailTypeName: "OrderCancelled");
                            Response.Redirect(Request.ApplicationPath + "/admin/ViewOrder.aspx?OrderID=" + latestPurOrder.ID + "&errmsg=This Purchase Order has been cancelled.", true);
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        // Reached only when no redirect happened, which leaves the button usable after a failure
        // or a message.
        btnPayment.Enabled = true;
    }

    /// <summary>
    /// Mails the account the order, plus its subscription when one is found, using the
    /// "OrderApprovalToAccount" template. The approval link carries an encrypted
    /// "customer~order~time," token as its sid parameter. The link is included for every
    /// non-purchase order, and for a purchase only when its total is zero; otherwise the
    /// placeholder is emptied.
    /// </summary>
    protected void SendApproval(landevo.sforce.webapps.Customer customer, Order order, string subscriptionType)
    {
        Object[] objArr = null;
        Hashtable ht = new Hashtable();
        ArrayList arrayList = new ArrayList();
        string strcid = null;
        Subscription sub = null;
        if (order != null)
        {
            arrayList.Add(order);
            sub = Business.GetSubscriptionByID(order.Subscription);
            if (sub != null)
                arrayList.Add(sub);
        }

        // The time part is DateTime.Now formatted with the current culture, so the token's text
        // depends on that culture.
        strcid = customer.ID + "~" + order.ID + "~" + DateTime.Now + ",";
        string strid = EncryptDecrypt.Encrypt(strcid, Global.arrKey, Global.arrIV);

        if (order.OrderType__c.ToLower() == "purchase")
        {
            if (order.Total == decimal.Zero)
                ht.Add("{!approvalLink}", "Please submit your feedback by clicking on link: <strong>" + "<a href=" +
                                        System.Web.Configuration.WebConfigurationManager.AppSettings["LiveWebApplication"] + "admin/OrderApproval.aspx?sid=" + strid +
                                        " target='_blank'>Approve/Reject Order</a>" + "</strong>");
            else
                ht.Add("{!approvalLink}", ""); 
        }
        else
            ht.Add("{!approvalLink}", "Please submit your feedback by clicking on link: <strong>" + "<a href=" +
                                    System.Web.Configuration.WebConfigurationManager.AppSettings["LiveWebApplication"] + "admin/OrderApproval.aspx?sid=" + strid +
                                    " target='_blank'>Approve/Reject Order</a>" + "</strong>");
        // The subscription-link placeholder is set to a single space so the template shows nothing
        // there.
        ht.Add("{!updateSubscriptionLink}", " ");
        objArr = (object[])arrayList.ToArray(typeof(object));
        Global.SendMail(customer, "OrderApprovalToAccount", System.Web.Configuration.WebConfigurationManager.AppSettings["OrderApprovalToAccount"], null, ht, objArr, null);
    }

    /// <summary>
    /// Loads the subscription and order by ID and passes them, with the customer, to the named
    /// template. Both the support and account addresses from AppSettings are used. The type name is
    /// matched without regard to case, and an unknown name sends nothing.
    /// </summary>
    protected void SendEmail(landevo.sforce.webapps.Customer cust, string strSubscriptionID, string strOrderID, string EmailTypeName)
    {
        ArrayList arrayList = new ArrayList();
        Hashtable ht = new Hashtable();
        Subscription sub = Business.GetSubscriptionByID(strSubscriptionID);
        Order order = Business.GetOrderByID(strOrderID);
        arrayList.Add(sub);
        arrayList.Add(order);
        arrayList.Add(cust);
        object[] objArr = (object[])arrayList.ToArray(typeof(object));
        switch (EmailTypeName.ToLower())
        {
            case "orderprocessedtrail":
                // Standalone orders get a note to refresh the live profile; the rest get a blank
                // placeholder.
                if (!order.IsStandalone)
                    ht.Add("{!updateSubscriptionLink}", " ");
                else
                    ht.Add("{!updateSubscriptionLink}", "Please perform Get Live profile to see the updated changes at your Subscription.");
                Global.SendMail(cust, "OrderProcessedTrail", System.Web.Configuration.WebConfigurationManager.AppSettings["OrderProcessedToSupport"], System.Web.Configuration.WebConfigurationManager.AppSettings["OrderApprovalToAccount"], ht, objArr, null);
                break;
            case "orderrejected":
                Global.SendMail(cust, "OrderRejected", System.Web.Configuration.WebConfigurationManager.AppSettings["OrderProcessedToSupport"], System.Web.Configuration.WebConfigurationManager.AppSettings["OrderApprovalToAccount"], null, objArr, null);
                break;
            case "ordercancelled":
                Global.SendMail(cust, "OrderCancelled", System.Web.Configuration.WebConfigurationManager.AppSettings["OrderProcessedToSupport"], System.Web.Configuration.WebConfigurationManager.AppSettings["OrderApprovalToAccount"], null, objArr, null);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Decides which order types the dropdown offers by reading the subscription's applied order
    /// and latest order. The result is the matching list in dictSubToOrderType, or the empty list
    /// created here when no branch matches.
    /// </summary>
    protected List<string> BindDataToTypes()
    {

        List<string> subscriptionTypes = new List<string>();
  
        landevo.sforce.webapps.Subscription sub=Business.GetSubscriptionByID(Request.Params["ID"]);
        landevo.sforce.webapps.Customer cust = Business.GetCustomerByID(sub.Customer);
        // Sandbox orgs are always offered only "Extend Trial", before any order is looked at.
        if (cust.IsSandbox)
        {
            if (dictSubToOrderType.TryGetValue("extend trial", out subscriptionTypes))
            {
                return subscriptionTypes;
            }
        }
        if (sub != null && sub.SubscriptionType__c != null)
        {
            // With nothing applied yet, the latest order decides. A purchase still "Invoiced"
            // offers payment-awaiting or cancel, a closed purchase offers a new purchase, and a
            // payment-awaiting order is judged by its parent purchase's stage. A trial extension,
            // or no order at all, offers the trial choices.
            if (sub.AppliedOrder == null)
            {
                Order lOrder = Business.GetLatestOrder(sub.Customer, sub.Code);
                if (lOrder != null)
                {
                    switch (lOrder.OrderType__c.ToLower())
                    {
                        case "purchase":
                            switch (lOrder.StageName.ToLower())
                            {
                                case "invoiced":
                                    if (dictSubToOrderType.TryGetValue("purchase awaiting payment", out subscriptionTypes))
                                    {
                                        return subscriptionTypes;
                                    }
                                    break;
                                case "closed won":
                                case "closed lost":
                                    if (dictSubToOrderType.TryGetValue("cancel", out subscriptionTypes))
                                    {
                                        return subscriptionTypes;
                                    }
                                    break;
                            }
                            break;
                        case "purchase awaiting payment":
                            Order PaOrder = Business.GetOrderByID(lOrder.ParentOrder);
                            switch (PaOrder.StageName.ToLower())
                            {
                                case "invoiced":
                                    if (dictSubToOrderType.TryGetValue("purchase awaiting payment", out subscriptionTypes))
                                    {
                                        return subscriptionTypes;
                                    }
                                    break;
                                case "closed won":
                                case "closed lost":
                                    if (dictSubToOrderType.TryGetValue("cancel", out subscriptionTypes))
                                    {
                                        return subscriptionTypes;
                                    }
                                    break;
                            }
                            break;
                        case "extend trial":
                            if (dictSubToOrderType.TryGetValue("trial", out subscriptionTypes))
                            {
                                return subscriptionTypes;
                            }
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    if (dictSubToOrderType.TryGetValue("trial", out subscriptionTypes))
                    {
                        return subscriptionTypes;
                    }
                }
            }
            else
            {

                // With an applied purchase that is also the latest order, or the latest order's
                // parent, only a new purchase is offered. A later order takes over and is judged
                // as above.
                Order appliedOrder = Business.GetOrderByID(sub.AppliedOrder);
                switch (appliedOrder.OrderType__c.ToLower())
                {
                    case "purchase":
                        Order lOrder = Business.GetLatestOrder(sub.Customer, sub.Code);
                        if (lOrder.ID == sub.AppliedOrder || lOrder.ParentOrder == sub.AppliedOrder)
                        {
                            if (dictSubToOrderType.TryGetValue("purchase", out subscriptionTypes))
                            {
                                return subscriptionTypes;
                            }
                        }
                        else
                        {
                            switch (lOrder.OrderType__c.ToLower())
                            {
                                case "purchase":
                                    switch (lOrder.StageName.ToLower())
                                    {
                                        case "invoiced":
                                            if (dictSubToOrderType.TryGetValue("purchase awaiting payment", out subscriptionTypes))
                                            {
                                                return subscriptionTypes;
                                            }
                                            break;
                                        case "closed won":
                                        case "closed lost":
                                            if (dictSubToOrderType.TryGetValue("cancel", out subscriptionTypes))
                                            {
                                                return subscriptionTypes;
                                            }
                                            break;
                                    }
                                    break;
                                case "purchase awaiting payment":
                                    Order PaOrder2 = Business.GetOrderByID(lOrder.ParentOrder);
                                    switch (PaOrder2.StageName.ToLower())
                                    {
                                        case "invoiced":
                                            if (dictSubToOrderType.TryGetValue("purchase awaiting payment", out subscriptionTypes))
                                            {
                                                return subscriptionTypes;
                                            }
                                            break;
                                        case "closed won":
                                        case "closed lost":
                                            if (dictSubToOrderType.TryGetValue("cancel", out subscriptionTypes))
                                            {
                                                return subscriptionTypes;
                                            }
                                            break;
                                    }
                                    break;
                                default:
                                    break;
                            }

                        }


                        break;
                    case "purchase awaiting payment":
                        Order PaOrder = Business.GetOrderByID(appliedOrder.ParentOrder);
                        switch (PaOrder.StageName.ToLower())
                        {
                            case "invoiced":
                                if (dictSubToOrderType.TryGetValue("purchase awaiting payment", out subscriptionTypes))
                                {
                                    return subscriptionTypes;
                                }
                                break;
                            case "closed won":
                            case "closed lost":
                                if (dictSubToOrderType.TryGetValue("cancel", out subscriptionTypes))
                                {
                                    return subscriptionTypes;
                                }
                                break;
                        }
                        break;
                    case "extend trial":
                        Order lOr = Business.GetLatestOrder(sub.Customer, sub.Code);
                        // With an applied trial extension, the trial choices are offered while it
                        // is still the latest order or the latest is another extension. A later
                        // purchase or payment-awaiting order is judged by its own stage or its
                        // parent's.
                        if (lOr.ID == sub.AppliedOrder)
                        {
                            if (dictSubToOrderType.TryGetValue("trial", out subscriptionTypes))
                            {
                                return subscriptionTypes;
                            }
                        }
                        else
                        {
                            switch (lOr.OrderType__c.ToLower())
                            {
                                case "extend trial":
                                    if (dictSubToOrderType.TryGetValue("trial", out subscriptionTypes))
                                    {
                                        return subscriptionTypes;
                                    }
                                    break;
                                case "purchase":
                                    switch (lOr.StageName.ToLower())
                                    {
                                        case "invoiced":
                                            if (dictSubToOrderType.TryGetValue("purchase awaiting payment", out subscriptionTypes))
                                            {
                                                return subscriptionTypes;
                                            }
                                            break;
                                        case "closed won":
                                        case "closed lost":
                                            if (dictSubToOrderType.TryGetValue("cancel", out subscriptionTypes))
                                            {
                                                return subscriptionTypes;
                                            }
                                            break;
                                    }
                                    break;
                                case "purchase awaiting payment":
                                    Order OrderPA = Business.GetOrderByID(lOr.ParentOrder);
                                    switch (OrderPA.StageName.ToLower())
                                    {
                                        case "invoiced":
                                            if (dictSubToOrderType.TryGetValue("purchase awaiting payment", out subscriptionTypes))
                                            {
                                                return subscriptionTypes;
                                            }
                                            break;
                                        case "closed won":
                                            if (dictSubToOrderType.TryGetValue("cancel", out subscriptionTypes))
                                            {
                                                return subscriptionTypes;
                                            }
                                            break;
                                        case "closed lost":
                                            if (dictSubToOrderType.TryGetValue("cancel", out subscriptionTypes))
                                            {
                                                return subscriptionTypes;
                                            }
                                            break;
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                    case "cancel":
                        if (dictSubToOrderType.TryGetValue("cancel", out subscriptionTypes))
                        {
                            return subscriptionTypes;
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        else
        {
            // A subscription with no type yet is treated as a trial.
            if (dictSubToOrderType.TryGetValue("trial", out subscriptionTypes))
            {
                return subscriptionTypes;
            }
        }
        // Reached only when no stage or type matched. Every TryGetValue here names an existing
        // key, so the value is still the empty list from the start and the dropdown binds no
        // items.
        return subscriptionTypes;
    }

    protected void edTotalButton_Click(object sender, EventArgs e)
    {
        // Only turns on client-side script for the comment validator. It does not change the
        // total.
        RequiredFieldValidatorComment.EnableClientScript = true;
    }
}
