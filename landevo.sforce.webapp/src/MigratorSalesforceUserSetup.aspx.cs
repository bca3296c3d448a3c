/*
 * Lets the subscription's customer, or an admin, store, check and reset the Salesforce login kept
 * in a subscription's migrator settings. Page_Load validates the ID from the request, keeps it in
 * hdnID and checks access on every request. Page_Load also keeps a token in both view state and
 * the session and replaces it on each postback. A post whose view-state token no longer matches
 * the session counts as a refresh, which hides the success toast in the update and reset handlers.
 * Saving first logs in with the entered credentials and checks the organization and user IDs that
 * come back.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapps;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.sforce;
using landevo.platform;

public class MigratorSalesforceUserSetup : System.Web.UI.Page
{
    protected ScriptManager ScriptManager;
    protected UpdatePanel UpdatePanelSalesForceUser;
    protected HtmlGenericControl toast;
    protected Label lbSfUserError;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl toastError;
    protected Label lblErrormsg;
    protected DetailsView detailsViewSalesforce;
    protected UpdateProgress UpdatePanelSetting;
    protected HiddenField hdnID;
    protected ObjectDataSource odsSalesforce;
    /// <summary>
    /// Set in Page_Load before any event handler runs; true when the current post carries an
    /// outdated token.
    /// </summary>
    private bool IsPageRefresh;

    protected void Page_Load(object sender, EventArgs e)
    {
        if(!IsPostBack)
        {
            string strID = Request.Params["ID"];
            if (! Business.IsValidID(strID))
            {
                Response.Redirect(Request.ApplicationPath + "/errors/Error.aspx?error=" + Resources.Errors.InvalidID, true);
                return;
            }
            hdnID.Value = strID;
            Security.RedirectIfNotAuthorized(Context, hdnID.Value);
            // The first request stores one new GUID in both places, so the first postback matches.
            this.ViewState["postids"] = System.Guid.NewGuid().ToString();
            Session["postid"] = this.ViewState["postids"].ToString();
        }
        else
        {
            Security.RedirectIfNotAuthorized(Context, hdnID.Value);

            // A missing "postid" in the session, for example after the session has expired,
            // counts as a mismatch.
            if(Convert.ToString(this.ViewState["postids"]) != Convert.ToString(Session["postid"]))
            {
                IsPageRefresh = true;
            }
            // A new token is issued on every postback and written to both stores. Resubmitting an
            // earlier post, for example by refreshing the browser, sends a view state with an
            // older token than the session holds, so that post is flagged.
            Session["postid"] = System.Guid.NewGuid().ToString();
            this.ViewState["postids"] = Session["postid"].ToString();
        }
        // Hides toasts whose labels have no text, since their attributes would otherwise stay as
        // last set.
        if(lbSfUserError.Text == "")
        {
            toast.Attributes.Add("style", "display:none");
        }
        if(lblErrormsg.Text == "")
        {
            toastError.Attributes.Add("style", "display:none");
        }
    }
    protected void detailsViewSalesforce_ItemUpdating(object sender, DetailsViewUpdateEventArgs e)
    {
        // Cancelling keeps the details view from updating through odsSalesforce; the handler saves
        // the profile through the settings itself.
        e.Cancel = true;
        string strID = hdnID.Value;

        // An empty hdnID ends the update without any message.
        if (string.IsNullOrEmpty(strID)) return;

        Customer ixrovikUser = Global.User(Context);

        Subscription s = Business.GetSubscriptionByID(strID);

        Customer vendor = Business.GetCustomerByID(s.Customer);

        //if "Login As" is not done then only the Vendor can update the Setting

        if (vendor.ID == ixrovikUser.ID || ixrovikUser.IsAdmin)
        {
            FTPAttachmentsSettings ftps = (FTPAttachmentsSettings)Business.GetSettingsByID(strID, typeof(FTPAttachmentsSettings));
            SalesforceUserProfile salesforce = (SalesforceUserProfile)Business.View2Object(typeof(SalesforceUserProfile), e.NewValues);
            try
            {
                // Logging in with the entered login and password checks the credentials. A failed
                // login, or any exception after it, is logged and the text it returns is shown in
                // the error toast.
                SFService service = SFService.GetServiceByLogin(salesforce.Login, salesforce.Password);

                landevo.sforce.webapp.Sforce.GetUserInfoResult ui = service.UserInfo; 
                //This 'if' validates if the user has logged in with the correct Organization/Subscription/Account (i.e it is allowed to change the settings).

                if (ui.organizationId.Substring(0, 15) == ixrovikUser.OrgID)
                    if (ui.userId.StartsWith("005"))
                    {
                        // Reached only when the first 15 characters of the organization ID equal
                        // the current user's OrgID and the user ID starts with "005". Otherwise
                        // the matching message is shown.
                        ftps.MigratorSettings.SalesforceUserProfile = salesforce;
                        eError er = ftps.SaveSettings(strID, ixrovikUser);
                        UI.SetErrorText(lbSfUserError, er, Resources.Errors.SuccessSettingsSaved);
                        // On a flagged refresh the save still runs, but the success toast stays
                        // hidden.
                        if (lbSfUserError.Text != "" && !IsPageRefresh)
                        {
                            toast.Attributes.Add("style", "display:inline-block");
                            toastError.Attributes.Add("style", "display:none");
                        }
                        else
                        {
                            toast.Attributes.Add("style", "display:none");
                        }
                        // Rebinding shows the stored profile in read-only mode.
                        detailsViewSalesforce.DataBind();

                        detailsViewSalesforce.ChangeMode(DetailsViewMode.ReadOnly);
                    }
                    else
                    {
                        UI.SetErrorText(lbSfUserError, Resources.Errors.EnterSalesforceUser, true);
                        if (lbSfUserError.Text != "")
                        {
                            toast.Attributes.Add("style", "display:inline-block");
                        }
                    }
                else
                {
                    UI.SetErrorText(lblErrormsg, Resources.Status.OnlyLinkedAccountAllowed, true);
                    if (lblErrormsg.Text != "")
                    {
                        toastError.Attributes.Add("style", "display:inline-block");
                    }
                }
            }
            catch (Exception ex)
            {
                UI.SetErrorText(lblErrormsg, Global.Log(ex, true), true);
                if (lblErrormsg.Text != "")
                {
                    toastError.Attributes.Add("style", "display:inline-block");
                }
            }
        }
        else
        {
            UI.SetErrorText(lblErrormsg, Resources.Errors.InsufficientRights, true);
            if (lblErrormsg.Text != "")
            {
                toastError.Attributes.Add("style", "display:inline-block");
            }
        }

    }

    protected void btnReset_Click(object sender, EventArgs e)
    {
        string strID = hdnID.Value;

        if (string.IsNullOrEmpty(strID))
        {
            lblErrormsg.Text = Resources.Errors.InvalidID;
            toastError.Attributes.Add("style", "display:inline-block");

        }
        else
        {

            Customer ixrovikUser = Global.User(Context);

            Subscription s = Business.GetSubscriptionByID(strID);

            Customer vendor = Business.GetCustomerByID(s.Customer);

            if (vendor.ID == ixrovikUser.ID || ixrovikUser.IsAdmin)
            {
                // Reset clears the stored login and password and sets UseSalesforceDefaults on the
                // migrator settings loaded by ID. It then saves them for the current user.
                MigratorSettings ms = (MigratorSettings)Business.GetSettingsByID(strID, typeof(MigratorSettings));
                try
                {
                    ms.SalesforceUserProfile.Login = "";
                    ms.SalesforceUserProfile.Password = "";

                    ms.SalesforceUserProfile.UseSalesforceDefaults = true;


                    eError er = ms.SaveSettings(strID, ixrovikUser);
                    UI.SetErrorText(lbSfUserError, er, Resources.Errors.SuccessSettingsReset);
                    if (lbSfUserError.Text != "" && !IsPageRefresh)
                    {
                        toast.Attributes.Add("style", "display:inline-block");
                        toastError.Attributes.Add("style", "display:none");
                    }
                    else
                    {
                        toast.Attributes.Add("style", "display:none");
                    }


                    detailsViewSalesforce.DataBind();

                    detailsViewSalesforce.ChangeMode(DetailsViewMode.ReadOnly);
                }
                catch (Exception ex)
                {
                    // Errors during the reset go to lbSfUserError and the success-style toast, not
                    // to the error toast.
                    UI.SetErrorText(lbSfUserError, Global.Log(ex, true), true);
                    if (lbSfUserError.Text != "")
                    {
                        toast.Attributes.Add("style", "display:inline-block");
                    }
                }
            }
            else
            {
                UI.SetErrorText(lbSfUserError, Resources.Errors.InsufficientRights, true);
                if (lbSfUserError.Text != "")
                {
                    toast.Attributes.Add("style", "display:inline-block");
                }
            }
        }
    }
    protected void btnEdit_Click(object sender, EventArgs e)
    {
        // Edit hides both toasts when their labels hold text, so an earlier message is not left
        // over the form; Cancel does the same.
        if(lbSfUserError.Text != "")
        {
            toast.Attributes.Add("style", "display:none");
        }

        if(lblErrormsg.Text != "")
        {
            toastError.Attributes.Add("style", "display:none");
        }
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        if(lbSfUserError.Text != "")
        {
            toast.Attributes.Add("style", "display:none");
        }
        if(lblErrormsg.Text != "")
        {
            toastError.Attributes.Add("style", "display:none");
        }
    }
}
