/*
 * Shows an order from an emailed approval link and lets the account holder approve or reject it.
 * The "sid" query value is decrypted with Global.arrKey and Global.arrIV into three '~'-separated
 * parts: customer ID, order ID and a timestamp. A link older than seven days is refused. Page_Load
 * checks the link, fills the labels through DisplayOrder and locks the form if the order is
 * already closed. On postback, btnSubmit_Click checks the link again through GetLinkData and
 * reloads the records by the link's IDs rather than from the hidden fields. It then marks the
 * order Closed Lost or Closed Won, and an approval also applies the order to its subscription
 * according to order type, sends the mail and pushes the change to the sales system.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Newtonsoft.Json;
using landevo.sforce.webapps;
using landevo.sforce.webapp.code;
using landevo.platform;
using System.Net.Http;
using landevo.web.controls;
using System.Web.Configuration;

namespace landevo.sforce.webapp.ftp
{
    public partial class OrderApproval : System.Web.UI.Page
    {
        /// <summary>
        /// Runs only on the first GET, so postbacks keep the control state set by the click handler
        /// instead of being refilled from the link.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack) 
            {
                // Request.Params searches query string, form, cookies and server variables, so
                // "sid" is read from whichever holds it first.
                string strDecryptValue = Request.Params["sid"];
                if (string.IsNullOrWhiteSpace(strDecryptValue))
                    return;
                
                strDecryptValue = landevo.utils.EncryptDecrypt.Decrypt(strDecryptValue, Global.arrKey, Global.arrIV);
                // A valid link splits into exactly three parts: [0] customer ID, [1] order ID, [2]
                // the moment the link was issued; any other count is treated as a malformed URL.
                string[] userdata = strDecryptValue.Split('~');
                if (userdata.Length != 3)
                {
                    lbError.Text = global::Resources.Errors.AccessDenied + "with incorrect URL.";
                    Table1.Visible = false;
                    return;
                }
                // Parsed with the server's current culture; a third part that does not parse as a
                // date makes Convert.ToDateTime throw instead of reaching the access-denied
                // branch.
                DateTime date = Convert.ToDateTime(userdata[2]);
                Double days = (DateTime.Now - date).TotalDays;
                // Age is in fractional days: a link issued 7.5 days ago gives 7.5 > 7 and is
                // refused, while one issued exactly 7.0 days ago still passes.
                if (days > 7)
                {
                    lbError.Text = global::Resources.Errors.AccessDenied;
                    Table1.Visible = false;
                    return;
                }
                Customer customer = Business.GetCustomerByID(userdata[0]);
                Order order = Business.GetOrderByID(userdata[1]);
                Subscription subscription = Business.GetSubscriptionByID(order.Subscription);
                // The IDs are kept in hidden fields for the page; the click handler only tests
                // hdnOrderID and reads the IDs from the link again.
                hdnOrderID.Value = userdata[1];
                hdnCustomerID.Value = customer.ID;
                // Must run before the stage check below, because DisplayOrder writes the raw
                // StageName into chkIsStatus and the branch that follows replaces it with
                // Approved, Rejected or Pending.
                DisplayOrder(order);
                // Stage names are compared lowercased, so "Closed Won" and "closed won" match
                // alike; a closed order gets a read-only form showing the stored comment.
                if (order.StageName.ToLower() == "closed won" || order.StageName.ToLower() == "closed lost")
                {
                    if (order.StageName.ToLower() == "closed won")
                        chkIsStatus.Text = "Approved";
                    else
                        chkIsStatus.Text = "Rejected";
                    btnSave.Visible = false;
                    btnReject.Visible = false;
                    txtComment.Text = order.AccountComment;
                    txtComment.Enabled = false;
                    chkIsStatus.Enabled = false;
                }
                else
                {
                    chkIsStatus.Text = "Pending";
                    // Client-side comment validation stays off while pending so Approve can post
                    // without a comment; the reject path turns it back on when the comment is
                    // empty.
                    RequiredFieldValidatorComment.EnableClientScript = false;
                }
            }
        }     
        /// <summary>
        /// Copies order fields into the labels: dates use the short date pattern "{0:d}" and money
        /// uses the currency pattern "{0:c}", both in the current culture.
        /// </summary>
        protected void DisplayOrder(Order order)
        {
            lblOrderNumber.Text = order.OrderNumber.ToString();
            lblOrderDate.Text = String.Format("{0:d}", order.Date);
            lblName.Text = order.Name;
            lblPhone1.Text = order.Phone;
            lblPhone2.Text = order.Phone2;
            lblFax.Text = order.Fax;
            lblEmail.Text = order.Email;
            lblSubscriptionType.Text = order.OrderType__c;
            lblProduct.Text = order.Product;
            // Months goes through "{0:d}", which for an integer value prints plain decimal digits
            // rather than a date.
            lblSubscribedMonths.Text = String.Format("{0:d}", order.Months);
            lblPrevExpiresOn.Text = String.Format("{0:d}", order.PrevExpiresOn);
            lblPrevLicensedUsers.Text = Convert.ToString(order.PrevLicensedUsers);
            lblPrevHostingExpiresOn.Text = String.Format("{0:d}", order.PrevHostingExpiresOn);
            lblUpgradePrice.Text = String.Format("{0:c}", order.UpgradePrice);
            lblPrice.Text = String.Format("{0:c}", order.Price);
            lblTotal.Text = String.Format("{0:c}", order.Total);
            lblExpiresOn.Text = String.Format("{0:d}", order.ExpiresOn);
            lblServerLicense.Text = order.MaxServers.ToString();
            lblPurchaseLicensedUsers.Text = order.LicensedUsers.ToString();
            lblUnit.Text = order.Unit;
            chkIsStandalone.Checked = order.IsStandalone;
            chkIsStatus.Text = order.StageName;
        }
        /// <summary>
        /// Returns the order for a non-null ID through Business.GetOrderByID and returns null for a
        /// null ID without calling it.
        /// </summary>
        public static Order GetOrderForAccount(string strID)
        {
            if (strID != null)
            {
                Order order = Business.GetOrderByID(strID);
                return order;
            }
            return null;
        }
        /// <summary>
        /// Doubles every single quote so a value can sit inside a '...' SQL literal, e.g. O'Neil
        /// becomes O''Neil; a null value becomes an empty string through Convert.ToString.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        /// <summary>
        /// Repeats the link checks of Page_Load, but every failure (no sid, wrong part count, older
        /// than seven days) returns null, and the caller shows one access-denied message.
        /// </summary>
        private string[] GetLinkData()
        {
            string strDecryptValue = Request.Params["sid"];
            if (string.IsNullOrWhiteSpace(strDecryptValue))
                return null;
            strDecryptValue = landevo.utils.EncryptDecrypt.Decrypt(strDecryptValue, Global.arrKey, Global.arrIV);
            string[] userdata = strDecryptValue.Split('~');
            if (userdata.Length != 3)
                return null;
            DateTime date = Convert.ToDateTime(userdata[2]);
            if ((DateTime.Now - date).TotalDays > 7)
                return null;
            return userdata;
        }
        /// <summary>
        /// Shared by both buttons; the sender's ID decides the action, "btnReject" for rejection
        /// and anything else for approval.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            Button senderButton = sender as Button;
            if (hdnOrderID.Value != null)
            {
                // The link is checked again on each submit, so a page left open past the seven-day
                // limit can no longer change the order.
                string[] linkData = GetLinkData();
                if (linkData == null)
                {
                    lbError.Text = global::Resources.Errors.AccessDenied;
                    return;
                }
                if (senderButton.ID == "btnReject")
                {
                    // A rejection needs a comment: with an empty one the validator's client script
                    // is switched on and the handler returns before anything is saved.
                    if (string.IsNullOrWhiteSpace(txtComment.Text))
                    {
                        RequiredFieldValidatorComment.EnableClientScript = true;
                        return;
                    }
                }
                ArrayList objectsArray = new ArrayList();
                object[] objects = null;
                eError error = null;
                // Order and customer are reloaded by the link's IDs, so the saved state is based
                // on current data rather than on what was shown when the page loaded.
                Order order = Business.GetOrderByID(linkData[1]);
                Hashtable UpdateSubscriptionLink = new Hashtable();
                Subscription subscription = Business.GetSubscriptionByID(order.Subscription);
                Customer customer = Business.GetCustomerByID(linkData[0]);
                // The comment is stored on the order in both branches, so it is saved even with an
                // approval.
                order.AccountComment = txtComment.Text;
                if (senderButton.ID == "btnReject")
                {
                    order.StageName = "Closed Lost";
                    order.IsApproved = false;
                    // The stage change is saved first; mail and the sales-system sync below happen
                    // only when this update returns ErrorCode.OK.
                    error = Business.Update(order, customer);
                    // For a rejection the mail objects are subscription, order and customer, in
                    // that order.
                    objectsArray.Add(subscription);
                    objectsArray.Add(order);
                    objectsArray.Add(customer);
                    objects = objectsArray.ToArray(typeof(object)) as object[];
                    if (error.ErrorCode == ErrorCode.OK)
                    {
                        // Mails the "OrderRejected" template; both addresses come from the
                        // appSettings keys OrderProcessedToSupport and OrderApprovalToAccount.
                        Global.SendMail(customer, "OrderRejected", WebConfigurationManager.AppSettings["OrderProcessedToSupport"], WebConfigurationManager.AppSettings["OrderApprovalToAccount"], null, objects, null);
                        lbError.ForeColor = System.Drawing.Color.Red;
                        lbError.Text = "Order has been declined and sent email to support/sales team successfully.";
                        // Purchase orders are synced with WebUpsertOpportunity and all other types
                        // with WebCreateSFSubscriptionRequest; the returned error is assigned but
                        // not examined here.
                        if(order.OrderType__c.ToLower() == "purchase")
                            error = Business.WebUpsertOpportunity(Business.GetCustomerByID(order.Customer), order);
                        else
                            error = Business.WebCreateSFSubscriptionRequest(customer, Business.GetCustomerByID(order.Customer), order);
                        // StageName was set to "Closed Lost" above, so this lock runs whenever the
                        // order update succeeded.
                        if (order.StageName.ToLower() == "closed lost" || order.OrderType__c.ToLower()=="purchase")
                        {
                            btnSave.Visible = false;
                            btnReject.Visible = false;
                            txtComment.Text = order.AccountComment;
                            txtComment.Enabled = false;
                            chkIsStatus.Text = "Rejected";
                            chkIsStatus.Enabled = false;
                        }
                    }
                }
                else
                {
                    // Approval needs the order's subscription; if it is missing, neither the order
                    // nor anything else is saved and NoSuchSubscription is shown.
                    if (subscription != null)
                    {
                        order.StageName = "Closed Won";
                        order.IsApproved = true;
                        error = Business.Update(order, customer);
                        // For an approval the mail objects start as order and customer; each case
                        // below adds the saved subscription before mailing.
                        objectsArray.Add(order);
                        objectsArray.Add(customer);
                        objects = objectsArray.ToArray(typeof(object)) as object[];
                        // The new subscription type is looked up by the lowercased order type
                        // before the update result is checked.
                        string updatedSubscriptionType = Business.dictOrderToSubType[order.OrderType__c.ToLower()];
                        if (error.ErrorCode == ErrorCode.OK)
                        {
                            // The lowercased order type chooses how the order is applied; types
                            // not listed fall to default and only the order's stage changes.
                            switch (order.OrderType__c.ToLower())
                            {
                                case "extend trial":
                                    subscription.LicensedUsers = order.LicensedUsers;
                                    // Extension adds to the later of today and the current expiry:
                                    // 3 months on a subscription that still runs 10 more days
                                    // gives expiry in 3 months plus 10 days, while an already
                                    // expired one gets 3 months from now.
                                    if (subscription.ExpiresOn.Date > System.DateTime.Now.Date)
                                        subscription.ExpiresOn = subscription.ExpiresOn.AddMonths((int)order.Months);
                                    else
                                        subscription.ExpiresOn = System.DateTime.Now.AddMonths((int)order.Months);
                                    subscription.IsStandalone = order.IsStandalone;
                                    // A hosted (non-standalone) subscription's hosting ends with
                                    // its subscription; a standalone one takes the order's own
                                    // ExpiresOn.
                                    if (!order.IsStandalone)
                                        subscription.HostingExpiresOn = subscription.ExpiresOn;
                                    else
                                        subscription.HostingExpiresOn = order.ExpiresOn;
                                    subscription.Price = order.Total;
                                    subscription.Comment = txtComment.Text;
                                    subscription.MaxServers = order.MaxServers;
                                    subscription.SubscriptionType__c = updatedSubscriptionType;
                                    subscription.AppliedOrder = order.ID;
                                    // Update returns the saved subscription in error.Object, which
                                    // replaces the local copy so the mail shows the stored values.
                                    error = Business.Update(subscription, customer);
                                    subscription = (Subscription)error.Object;
                                    objectsArray.Add(subscription);
                                    objects = objectsArray.ToArray(typeof(object)) as object[];
                                    error = Business.WebCreateSFSubscriptionRequest(customer, Business.GetCustomerByID(order.Customer), order);
                                    // The template placeholder "{!updateSubscriptionLink}" gets
                                    // empty text for hosted subscriptions and a Get Live profile
                                    // instruction for standalone ones.
                                    if (!order.IsStandalone)
                                        UpdateSubscriptionLink.Add("{!updateSubscriptionLink}", "");
                                    else
                                        UpdateSubscriptionLink.Add("{!updateSubscriptionLink}", "Please perform Get Live profile to see the updated changes at your Subscription.");
                                    Global.SendMail(customer, "OrderProcessedTrail", WebConfigurationManager.AppSettings["OrderProcessedToSupport"], WebConfigurationManager.AppSettings["OrderApprovalToAccount"], UpdateSubscriptionLink, objects, null);
                                    lbError.ForeColor = System.Drawing.Color.Green;
                                    lbError.Text = global::Resources.Errors.SuccessAppliedToSubscription;
                                    break;
                                case "upgrade purchased":
                                case "purchase":
                                    // Purchases are applied here only when the order total is
                                    // zero; a nonzero total breaks out at once, leaving the order
                                    // Closed Won with the subscription unchanged and no mail sent.
                                    if (order.Total != 0)
                                        break;
                                    subscription.LicensedUsers = order.LicensedUsers;
                                    if (subscription.ExpiresOn.Date > System.DateTime.Now.Date)
                                        subscription.ExpiresOn = subscription.ExpiresOn.AddMonths((int)order.Months);
                                    else
                                        subscription.ExpiresOn = System.DateTime.Now.AddMonths((int)order.Months);
                                    subscription.IsStandalone = order.IsStandalone;
                                    if (!order.IsStandalone)
                                        subscription.HostingExpiresOn = subscription.ExpiresOn;
                                    else
                                        subscription.HostingExpiresOn = order.ExpiresOn;
                                    subscription.Price = order.Total;
                                    subscription.Comment = txtComment.Text;
                                    subscription.MaxServers = order.MaxServers;
                                    subscription.SubscriptionType__c = updatedSubscriptionType;
                                    subscription.AppliedOrder = order.ID;
                                    error = Business.Update(subscription, customer);
                                    subscription = (Subscription)error.Object;
                                    objectsArray.Add(subscription);
                                    objects = objectsArray.ToArray(typeof(object)) as object[];
                                    // Unlike the other cases, a purchase is synced with
                                    // WebCreateSFOpportunity.
                                    error = Business.WebCreateSFOpportunity(customer, Business.GetCustomerByID(order.Customer), order);
                                    // Only hosted subscriptions get a placeholder entry here; for
                                    // standalone ones the table stays empty.
                                    if (!order.IsStandalone)
                                        UpdateSubscriptionLink.Add("{!updateSubscriptionLink}", "");
                                    Global.SendMail(customer, "OrderProcessedPurchased", WebConfigurationManager.AppSettings["OrderProcessedToSupport"], WebConfigurationManager.AppSettings["OrderApprovalToAccount"], UpdateSubscriptionLink, objects, null);
                                    lbError.ForeColor = System.Drawing.Color.Green;
                                    lbError.Text = global::Resources.Errors.SuccessAppliedToSubscription;
                                    break;
                                case "purchase awaiting payment":
                                    subscription.LicensedUsers = order.LicensedUsers;
                                    // Where the extension starts depends on history: after an
                                    // applied order of type "purchase awaiting payment" or "extend
                                    // trial", or on an evaluation subscription with no applied
                                    // order, months add to the later of now and the current
                                    // expiry; otherwise they count from now.
                                    if (!string.IsNullOrWhiteSpace(subscription.AppliedOrder))
                                    {
                                        Order appliedOrder = Business.GetOrderByID(subscription.AppliedOrder);
                                        if (appliedOrder.OrderType__c.Equals("purchase awaiting payment", StringComparison.InvariantCultureIgnoreCase) || appliedOrder.OrderType__c.Equals("extend trial", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            if (subscription.ExpiresOn.Date > System.DateTime.Now.Date)
                                                subscription.ExpiresOn = subscription.ExpiresOn.AddMonths((int)order.Months);
                                            else
                                                subscription.ExpiresOn = System.DateTime.Now.AddMonths((int)order.Months);
                                        }
                                        else
                                            subscription.ExpiresOn = System.DateTime.Now.AddMonths((int)order.Months);
                                    }
                                    else
                                    {
                                        if (subscription.IsEval)
                                        {
                                            if (subscription.ExpiresOn.Date > System.DateTime.Now.Date)
                                                subscription.ExpiresOn = subscription.ExpiresOn.AddMonths((int)order.Months);
                                            else
                                                subscription.ExpiresOn = System.DateTime.Now.AddMonths((int)order.Months);
                                        }
                                        else
                                            subscription.ExpiresOn = System.DateTime.Now.AddMonths((int)order.Months);
                                    }
                                    // Applying this order always ends evaluation status, after
                                    // IsEval has been read above.
                                    subscription.IsEval = false;
                                    subscription.IsStandalone = order.IsStandalone;
                                    if (!order.IsStandalone)
                                        subscription.HostingExpiresOn = subscription.ExpiresOn;
                                    else
                                        subscription.HostingExpiresOn = order.ExpiresOn;
                                    subscription.Price = order.Total;
                                    subscription.Comment = txtComment.Text;
                                    subscription.MaxServers = order.MaxServers;
                                    subscription.SubscriptionType__c = updatedSubscriptionType;
                                    subscription.AppliedOrder = order.ID;
                                    error = Business.Update(subscription, customer);
                                    subscription = (Subscription)error.Object;
                                    objectsArray.Add(subscription);
                                    objects = objectsArray.ToArray(typeof(object)) as object[];
                                    error = Business.WebCreateSFSubscriptionRequest(customer, Business.GetCustomerByID(order.Customer), order);
                                    if (!order.IsStandalone)
                                        UpdateSubscriptionLink.Add("{!updateSubscriptionLink}", "");
                                    else
                                        UpdateSubscriptionLink.Add("{!updateSubscriptionLink}", "Please perform Get Live profile to see the updated changes at your Subscription.");
                                    Global.SendMail(customer, "OrderProcessedPaymentAwait", WebConfigurationManager.AppSettings["OrderProcessedToSupport"], WebConfigurationManager.AppSettings["OrderApprovalToAccount"], UpdateSubscriptionLink, objects, null);
                                    lbError.ForeColor = System.Drawing.Color.Green;
                                    lbError.Text = global::Resources.Errors.SuccessAppliedToSubscription;

                                    // Finds the customer's orders that share this order's Code,
                                    // have type 'Extend Trail' and stage 'Invoiced'; both inserted
                                    // values go through EscapeSql.
                                    eObject[] exOrders = Main.QuerySingleObject(string.Format("SELECT ID, StageName FROM [Order] WHERE Customer ='{0}' AND Code = '{1}' AND OrderType__c = 'Extend Trail' AND StageName = 'Invoiced'", EscapeSql(order.Customer), EscapeSql(order.Code)), "Order");
                                    if (exOrders.Length > 0)
                                    {
                                        // Results come back as platform eObjects and are cast to
                                        // Order so StageName can be set on each.
                                        landevo.sforce.webapps.Order[] convertedSforceObjects = Array.ConvertAll(exOrders, cnvrt => (landevo.sforce.webapps.Order)cnvrt);
                                        foreach (sforce.webapps.Order exOrder in convertedSforceObjects) exOrder.StageName = "Closed Lost";
                                        landevo.platform.eObject[] subOrders = convertedSforceObjects;
                                        // The matched orders are closed as Closed Lost in one
                                        // batch update, then passed to
                                        // WebUpsertSubscriptionRequest for the subscription's
                                        // customer.
                                        eError[] errors = Business.Update(subOrders, customer);
                                        error = Business.WebUpsertSubscriptionRequest(Business.GetCustomerByID(subscription.Customer), convertedSforceObjects.ToList());
                                    }
                                    break;
                                default:
                                    break;
                            }
                            // StageName was set to "Closed Won" above, so after a successful order
                            // update the form is locked and the comment validator hidden.
                            if (order.StageName.ToLower() == "closed won" || order.StageName.ToLower() == "closed lost")
                            {
                                if (order.StageName.ToLower() == "closed won")
                                {
                                    chkIsStatus.Text = "Approved";
                                    RequiredFieldValidatorComment.EnableClientScript = false;
                                    RequiredFieldValidatorComment.Visible = false;
                                }
                                else
                                    chkIsStatus.Text = "Rejected";
                                btnSave.Visible = false;
                                btnReject.Visible = false;
                                txtComment.Text = order.AccountComment;
                                txtComment.Enabled = false;
                                chkIsStatus.Enabled = false;
                            }
                        }
                        else
                            lbError.Text = error.ErrorMessage;
                    }
                    else
                        lbError.Text = global::Resources.Errors.NoSuchSubscription;
                }
            }
            else
                lbError.Text = global::Resources.Errors.NoRecordsFound;
        }
	}
}
