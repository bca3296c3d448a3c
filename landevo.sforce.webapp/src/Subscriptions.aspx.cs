/*
 * Lists a customer's product subscriptions and handles the per-row actions chosen from the grid.
 * Page_Load decides whose subscriptions are shown: admins may pass a CustomerID, and everyone else
 * sees their own. It stores that ID both in a hidden field and in the session-backed custId. The
 * static getSubscriptions web method later reads custId to return the same customer's data, so
 * Page_Load must run in the session first. Row buttons post back to btnAction_Click, which either
 * acts in place or redirects. Deletion is a two-step flow that finishes in btnYes_Click.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using System.Xml.Xsl;
using System.Collections.Generic;

using landevo.utils;
using landevo.platform;
using landevo.sforce.webapps;
using landevo.sforce.webapp.code;
using ControlsForm = landevo.controls.Form;
using WebForm = landevo.web.controls.Form;
using System.Data.OleDb;
public partial class Subscriptions : Page
{
    protected Customer m_loggedinUser = null;
    public Subscription subscription = null;
    /// <summary>
    /// Backed by session state rather than a field, so the value survives from Page_Load to the
    /// static web method in the same session; it only works while HttpContext.Current is a live
    /// request.
    /// </summary>
    public static string custId { get { return (string)HttpContext.Current.Session["custId"]; } set { HttpContext.Current.Session["custId"] = value; } }
    protected void Page_Load(object sender, EventArgs e)
    {
        m_loggedinUser = Global.User(this.Context);
        paraMsg.Visible = false;
        // Setup runs only on the first request; grid postbacks rely on hdnCustomerID keeping its
        // value across the round trip.
        if (!this.IsPostBack)
        {
            if (m_loggedinUser != null)
            {
                if (Global.ApplicationType == ApplicationType.Standalone)
                {
                    if (m_loggedinUser.UseEncryptedPassword == true)
                    {
                        paraMsg.Visible = true;
                    }
                }
                // An admin with a non-empty CustomerID query value views that customer; otherwise,
                // including for an admin without the parameter, the logged-in user's own ID is
                // used.
                string custID = Request.Params["CustomerID"];
                if (m_loggedinUser.IsAdmin == true && custID != null && custID.Length > 0)
                {
                    hdnCustomerID.Value = custId = custID;
                }
                else
                {
                    hdnCustomerID.Value = custId = m_loggedinUser.ID;
                }

                // On an invalid ID the method returns early, so the empty-grid text, standalone
                // rows and links below are left unset.
                if (!Business.IsValidID(hdnCustomerID.Value))
                {
                    lbError.Text = Resources.Errors.InvalidID;
                    return;
                }
                Customer customerDetail = Business.GetCustomerByID(hdnCustomerID.Value);
                if (customerDetail != null)
                {
                    if (gridViewSubscriptions.Columns.Count > 0)
                    {
                        // Writes back any subscription whose type exactly matches one of the
                        // listed lowercase strings in title case, e.g. "Purchase awaiting payment"
                        // becomes "Purchase Awaiting Payment", which no longer matches on later
                        // loads.
                        foreach (Subscription sm in customerDetail.Subscription)
                        {
                            if (sm.SubscriptionType__c != null && (sm.SubscriptionType__c == "trial" || (sm.SubscriptionType__c == "purchased" || sm.SubscriptionType__c == "Purchase awaiting payment")) || sm.SubscriptionType__c == "invoiced")
                            {
                                sm.SubscriptionType__c = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(sm.SubscriptionType__c.ToLower());
                                eError eMsg = Business.Update(sm, customerDetail);
                            }
                        }
                    } 
                }
                // The empty-grid message is formatted with the customer ID being viewed.
                gridViewSubscriptions.EmptyDataText = string.Format(Resources.Errors.NoProductSubscribed, hdnCustomerID.Value);
                gridViewSubscriptions.EmptyDataRowStyle.CssClass = "Error";
            }
            // Standalone installs show the base URL rows and a sync link that passes the same
            // customer ID on to SyncProfile.aspx.
            if (Global.ApplicationType == ApplicationType.Standalone)
            {
                baseUrl.Visible = true;
                baseUrl1.Visible = true;
                Customer customer = Business.GetCustomerByID(hdnCustomerID.Value);
                if (customer != null) UpdateStandBaseURL.Text = customer.StandaloneBaseURL;
                lnkSyncProfile.Visible = true;
                lnkSyncProfile.NavigateUrl = "~/SyncProfile.aspx?CustomerID=" + hdnCustomerID.Value;
            }
            else lnkSyncProfile.Visible = false;
            // Applies the same type normalization to the admin's own subscriptions, saving each
            // changed one against the admin.
            if (m_loggedinUser != null && m_loggedinUser.IsAdmin)
            {
                if (gridViewSubscriptions.Columns.Count > 0)
                {
                    foreach (Subscription sm in m_loggedinUser.Subscription)
                    {
                        if (sm.SubscriptionType__c != null && (sm.SubscriptionType__c == "trial" || (sm.SubscriptionType__c == "purchased" || sm.SubscriptionType__c == "Purchase awaiting payment")) || sm.SubscriptionType__c == "invoiced")
                        {
                            sm.SubscriptionType__c = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(sm.SubscriptionType__c.ToLower());
                            eError eMsg = Business.Update(sm, m_loggedinUser);
                        }
                    }
                } 
            }

            // Admin-only extras: a license link and grid columns 0 and 9, whose meaning depends on
            // the grid's column order.
            if (m_loggedinUser != null && m_loggedinUser.IsAdmin )
            {
                if (gridViewSubscriptions.Columns.Count > 0)
                {
                    lnkGenerateLicense.Visible = true;
                    lnkGenerateLicense.NavigateUrl = Global.LiveWebApplication + "admin/GenerateLicense.aspx?CustomerID=" + hdnCustomerID.Value;
                    gridViewSubscriptions.Columns[0].Visible = true;
                    gridViewSubscriptions.Columns[9].Visible = true;
                    string columnValue = gridViewSubscriptions.Columns[9].GetType().ToString().ToUpper();
                } 
            }
            // Set for every first load, including when nobody is logged in.
            lnkSubscribe.NavigateUrl = Global.LiveWebApplication + "profile/Subscribe.aspx?CustomerID=" + hdnCustomerID.Value;
        }
    }

    /// <summary>
    /// Counts months as year*12+month, plus 1 only on a month's last day (Day/DaysInMonth is
    /// integer division). The result is start minus end, e.g. the 15th two months after the 10th of
    /// an earlier month gives 2.
    /// </summary>
    protected int diffMonths(DateTime startDate, DateTime endDate)
    {
        return startDate.Year * 12 + startDate.Month + startDate.Day / System.DateTime.DaysInMonth(startDate.Year, startDate.Month)
             - (endDate.Year * 12 + endDate.Month + endDate.Day / System.DateTime.DaysInMonth(endDate.Year, endDate.Month));
    }
    /// <summary>
    /// Sibling controls are found by swapping "btnAction" in the button's UniqueID for "hdnID" and
    /// "cmbAction", so all three must share the same row naming container.
    /// </summary>
    protected void btnAction_Click(object sender, EventArgs e)
    {
        Subscription subscription = null;
        Customer user = null;

        Button button = (Button)sender;
        HiddenField hdnID = (HiddenField)this.FindControl(button.UniqueID.Replace("btnAction", "hdnID"));
        DropDownList cmbAction = (DropDownList)this.FindControl(button.UniqueID.Replace("btnAction", "cmbAction"));
        // A null subscription means the hidden ID matched nothing; only then is the error label
        // set.
        subscription = Business.GetSubscriptionByID(hdnID.Value);
        user = Global.User(this.Context);
        if (subscription != null)
        {

            #region Delete Product
            switch (cmbAction.SelectedValue)
            {

                // Shows the confirmation panel and posts the ID back in a hidden field, which
                // btnYes_Click reads from Request.Form.
                case "Delete":
                    panelMessage.Visible = true;
                    ClientScript.RegisterHiddenField("DeleteID", subscription.ID);
                    break;
                case "SendStandaloneCode":
                    // The code is generated and saved before the mail is sent, so the mail's
                    // subscription object already carries the new StandaloneCode.
                    GenerateCode(user, subscription);
                    Global.SendMail(user, "SendStandaloneCode", user.Email, null, null, new object[] { subscription }, this.lbError);
                    break;
                case "SendInstructions":
                    Global.SendMail(user, subscription.InstructionEmail, user.Email, null, null, new object[] { subscription }, this.lbError);
                    break;
                case "Activate":
                    // Opens the activation page in a popup, with {1} as the application path and
                    // {0} as the subscription code.
                    ClientScript.RegisterStartupScript(this.GetType(), "Redirect", string.Format("<script language='javascript'>window.open('{1}/utils/Activate.aspx?Code={0}', '_blank', 'width=600,height=400');</script>", subscription.Code, Request.ApplicationPath));
                    break;
                // The remaining actions leave the page and pass either the row's subscription ID
                // or the subscription's customer.
                case "AdminPurchase":
                    Response.Redirect("~/admin/Purchase.aspx?ID=" + hdnID.Value);
                    break;
                case "ShowPassword":
                    Response.Redirect("~/admin/ShowPassword.aspx?CustomerID=" + subscription.Customer);
                    break;
                case "ExtendExpiration":
                    Response.Redirect("~/admin/UpdateExpiration.aspx?ID=" + hdnID.Value);
                    break;
                case "ExtendHosting":
                    Response.Redirect("~/admin/UpdateHosting.aspx?ID=" + hdnID.Value);
                    break;
                case "UpdateMaxServerProfile":
                    Response.Redirect("~/admin/UpdateMaxServerProfiles.aspx?ID=" + hdnID.Value);
                    break;
                case "ExtendSubscription":
                    Response.Redirect("~/admin/ExtendSubscription.aspx?ID=" + hdnID.Value);
                    break;
                case "GenerateLicense":
                    Response.Redirect("~/admin/GenerateLicense.aspx?ID=" + hdnID.Value);
                    break;
            }
        #endregion

        }
        else
            lbError.Text = Resources.Errors.NoSuchUser;

    }


    /// <summary>
    /// Builds a 20-character code from a random key. Dashes go at indexes 6 and 13, and encoded
    /// values go at fixed scattered indexes. Two check characters at indexes 3 and 12 are derived
    /// from the others. The result is saved on the subscription, and the grid is rebound.
    /// </summary>
    private void GenerateCode(Customer cust, Subscription subscription)
    {
        string key = landevo.utils.Random.String(20);

        char[] codes = key.ToCharArray();
        // Days between a fixed reference date and the expiry, encoded into three characters at
        // indexes 4, 15 and 8.
        TimeSpan ts = subscription.ExpiresOn - new DateTime(2006, 1, 1);
        int expdays = ts.Days;
        codes[6] = '-';
        codes[13] = '-';

        string temp = EString.GetString(expdays, 3);
        // When the encoded string is shorter than requested, each missing character is filled with
        // 'a'.
        codes[4] = temp.Length >= 1 ? temp[0] : 'a';
        codes[15] = temp.Length >= 2 ? temp[1] : 'a';
        codes[8] = temp.Length >= 3 ? temp[2] : 'a';

        temp = EString.GetString((int)1, 2);
        codes[18] = temp.Length >= 1 ? temp[0] : 'a';
        codes[7] = temp.Length >= 2 ? temp[1] : 'a';

        temp = EString.GetString(subscription.LicensedUsers, 3);
        codes[17] = temp.Length >= 1 ? temp[0] : 'a';
        codes[2] = temp.Length >= 2 ? temp[1] : 'a';
        codes[9] = temp.Length >= 3 ? temp[2] : 'a';

        temp = EString.GetString(TableHelper.GetIDNumber(cust.ID), 4);
        codes[16] = temp.Length >= 1 ? temp[0] : 'a';
        codes[1] = temp.Length >= 2 ? temp[1] : 'a';
        codes[5] = temp.Length >= 3 ? temp[2] : 'a';
        codes[14] = temp.Length >= 4 ? temp[3] : 'a';

        // Each hash mixes encoded characters with random ones (indexes 0 and 11), so the checks
        // depend on the whole key. Each check is reduced modulo 26 before being encoded as one
        // character.
        long hash1 = EString.GetInteger(codes[4].ToString() + codes[18] + codes[17] + codes[16] + codes[15] + codes[1] + codes[0]);
        long hash2 = EString.GetInteger(codes[8].ToString() + codes[7] + codes[2] + codes[9] + codes[5] + codes[14] + codes[11]);

        codes[3] = EString.GetString((long)(hash1 % 26), 1)[0];
        codes[12] = EString.GetString((long)(hash2 % 26), 1)[0];

        subscription.StandaloneCode = new string(codes);
        // The update runs as the current user, and its result text is shown in lbError.
        eError error = Business.Update(subscription, Global.User(this.Context));
        this.lbError.Text = Business.ErrorText(error, Resources.Errors.SuccessUpdate);
        this.gridViewSubscriptions.DataBind();
    }
    /// <summary>
    /// Completes the delete started in btnAction_Click, using a Subscription that carries only the
    /// posted DeleteID.
    /// </summary>
    protected void btnYes_Click(object sender, EventArgs e)
    {
        panelMessage.Visible = false;
        Subscription obj = new Subscription();
        obj.ID = Request.Form["DeleteID"];
        eError[] errors = Business.Delete(new eObject[] { obj }, Global.User(this.Context));
        this.lbError.Text = Business.ErrorText(errors, Resources.Errors.SuccessDelete);
        this.gridViewSubscriptions.DataBind();
    }
    protected void btnNo_Click(object sender, EventArgs e)
    {
        panelMessage.Visible = false;
    }
    /// <summary>
    /// True only for a logged-in admin.
    /// </summary>
    protected bool ShowHideAdminFun()
    {
        return (m_loggedinUser != null && m_loggedinUser.IsAdmin);
    }
    /// <summary>
    /// Stricter than ShowHideAdminFun: also requires the Role to equal "Admin".
    /// </summary>
    protected bool ShowHideExtendSubscriptionFun()
    {
        return (m_loggedinUser != null && m_loggedinUser.IsAdmin && m_loggedinUser.Role == "Admin");
    }

    /// <summary>
    /// Returns an empty dictionary when nobody is logged in or the customer is not found. Otherwise
    /// it returns the admin flag, the subscriptions and the org ID.
    /// </summary>
    [WebMethod]
    public static Dictionary<String, Object> getSubscriptions()
    {
        Dictionary<String, Object> Result = new Dictionary<string, object>();
        Customer user = Global.User(HttpContext.Current);
        if (user == null) return Result;
        // Only admins may use the session's custId; other users always get their own ID.
        string id = (user.IsAdmin && !string.IsNullOrEmpty(Subscriptions.custId)) ? Subscriptions.custId : user.ID;
        Customer customer = Business.GetCustomerByID(id);
        if (customer == null) return Result;

        Result.Add("isAdmin", user.IsAdmin);
        Result.Add("subscriptions", customer.Subscription);
        Result.Add("orgid", customer.OrgID);
        return Result;

    }
    
}
