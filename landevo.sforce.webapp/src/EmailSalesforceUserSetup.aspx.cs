/*
 * Links a Salesforce user to a subscription's email settings, for the subscription's owner or an
 * admin. Page_Load checks authorization and keeps a GUID token in both view state and session:
 * each postback compares the page's token with the session's, flags a mismatch as a repeated post,
 * then writes one new token to both. The update handler logs in to Salesforce with the posted
 * credentials and stores the profile only when the organization matches the user's and the ID is a
 * user ID. Status text goes to lbSfUserError with the toast element and errors go to lblError with
 * toastError, each shown or hidden through an inline style.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using landevo.platform;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapps;
using landevo.utils;
using AttachmentTreeView = landevo.sforce.webapp.code.AttachmentTreeView;
using AttachmentTreeViewRoots = landevo.sforce.webapp.code.AttachmentTreeViewRoots;
using Directory = System.IO.Directory;


public partial class EmailSalesforceUserSetup : Page {
    
    /// <summary>
    /// Set in Page_Load when the posted token differs from the session's; the update handler uses
    /// it to keep the success toast and the invalid-login message hidden on a repeated post.
    /// </summary>
    private bool IsPageRefresh = false;
    
    protected void Page_Load(object sender, EventArgs e) {
        if (!IsPostBack) {
            hdnID.Value = Request.Params["ID"];

            Security.RedirectIfNotAuthorized(Context, hdnID.Value);

            lbSfUserError.Visible = false;

            // Example: the first load stores GUID A in both places; a normal postback carries A,
            // matches, and both become B. Re-sending that same post still carries A while the
            // session holds B, so it is flagged as a refresh.
            ViewState["postids"] = System.Guid.NewGuid().ToString();
            Session["postid"] = ViewState["postids"].ToString();

        }
        else {
            Security.RedirectIfNotAuthorized(Context, hdnID.Value);

            // A missing "postid" in the session, for example after the session has expired,
            // counts as a mismatch.
            if (ViewState["postids"].ToString() != Convert.ToString(Session["postid"])) {
                IsPageRefresh = true;
            }

            // The comparison has to come before these assignments, because they set both sides to
            // the same new value.
            Session["postid"] = System.Guid.NewGuid().ToString();
            ViewState["postids"] = Session["postid"].ToString();

        }
        // lblError is not reset here, so its toast is hidden only while that label has no text.
        lbSfUserError.Text = Resources.Errors.NoErrorMsg;
        if (lbSfUserError.Text == "") {
            toast.Attributes.Add("style","display:none");
        }
        if (lblError.Text == "")
        {
            toastError.Attributes.Add("style", "display:none");
        }
    }

    protected void detailsViewSalesforce_ItemUpdating(object sender, DetailsViewUpdateEventArgs e) {
        // disable the dataview's auto-update behaviour
        e.Cancel = true;

        var id = hdnID.Value;
        var currentDbCustomer = Global.User(Context);
        var currentDbSubscription = Business.GetSubscriptionByID(id);

        // Only the customer who owns the subscription may change it; an admin is let through
        // whatever the ownership.
        var subscriptionOwnerCustomer = Business.GetCustomerByID(currentDbSubscription.Customer);
        if (subscriptionOwnerCustomer.ID == currentDbCustomer.ID || currentDbCustomer.IsAdmin) {
            // Get settings from data field of subscription object
            var ftpSettings =
                (FTPAttachmentsSettings) Business.GetSettingsByID(id, typeof(FTPAttachmentsSettings));

            // Populate subscription object from form
            var salesforceUserProfile =
                (SalesforceUserProfile) Business.View2Object(typeof(SalesforceUserProfile), e.NewValues);

            try {
                // A null service is reported as an invalid login, and so is any exception thrown
                // here, which is also logged.
                var service = SFService.GetService(salesforceUserProfile.Login, salesforceUserProfile.Password);

                if (service != null) {
                    var info = service.UserInfo;
                    // The first 15 characters of the organization ID are compared with the stored
                    // OrgID; an ID shorter than 15 characters makes Substring throw, and the catch
                    // block then reports an invalid login.
                    if (info.organizationId.Substring(0, 15) ==  currentDbCustomer.OrgID) {
                        // "005" is the Salesforce key prefix for User records; any other kind of
                        // ID gets the EnterSalesforceUser message and nothing is saved.
                        if (info.userId.StartsWith("005")) {
                            ftpSettings.EmailSettings.SalesforceUserProfile = salesforceUserProfile;

                            // Save settings to data field in the object
                            eError error = ftpSettings.SaveSettings(id, currentDbCustomer);

                            lbSfUserError.Visible = true;
                            // Report success/failure status to the user
                            lbSfUserError.Text = Business.ErrorText(error, Resources.Errors.SuccessAdd);
                            // On a detected refresh the settings are still saved, but the success
                            // toast stays hidden.
                            if (lbSfUserError.Text != "" && !IsPageRefresh) {
                                toast.Attributes.Add("style", "display:inline-block");
                                toastError.Attributes.Add("style", "display:none");
                            }
                            else {
                                toast.Attributes.Add("style", "display:none");
                            }
                            // Update dataview to reflect changes
                            detailsViewSalesforce.DataBind();
                            detailsViewSalesforce.ChangeMode(DetailsViewMode.ReadOnly);
                            return;
                        }
                        else {
                            lbSfUserError.Visible = true;
                            lbSfUserError.Text = Resources.Errors.EnterSalesforceUser;
                            if (lbSfUserError.Text != "") {
                                toast.Attributes.Add("style", "display:inline-block");
                            }
                        }
                    }
                    else {
                        lbSfUserError.Visible = true;
                        // The error text goes to lblError and its toastError; lbSfUserError is
                        // only made visible.
                        lblError.Text = Resources.Status.OnlyLinkedAccountAllowed;
                        if (lblError.Text != "")
                        {
                            toastError.Attributes.Add("style", "display:inline-block");
                        }
                    }
                }
                else {
                    // On a repeated post a failed login shows no message and the error toast is
                    // hidden.
                    if (!IsPageRefresh) {
                        lbSfUserError.Visible = true;
                        lblError.Text = Resources.Errors.InvalidLoginOrPassword;
                        if (lblError.Text != "")
                        {
                            toastError.Attributes.Add("style", "display:inline-block");
                        }
                    }
                    else {
                        if (lblError.Text != "") {
                            toastError.Attributes.Add("style", "display:none");
                        }
                    }

                }
            }
            catch (Exception ex) {
                lbSfUserError.Visible    = true;
                landevo.sforce.webapp.code.Global.Log(ex, true);
                lblError.Text = Resources.Errors.InvalidLoginOrPassword;
                if (lblError.Text != "")
                {
                    toastError.Attributes.Add("style", "display:inline-block");
                }
            }
        }
        else {
            lbSfUserError.Visible = true;
            lblError.Text = Resources.Errors.InsufficientRights;
            if (lblError.Text != "")
            {
                toastError.Attributes.Add("style", "display:inline-block");
            }
        }
    }
    /// <summary>
    /// Hides both toasts so an earlier message does not stay on screen after the form leaves edit
    /// mode.
    /// </summary>
    protected void btnCancel_Click(object sender, EventArgs e) {
        if (lbSfUserError.Text != "") {
            toast.Attributes.Add("style", "display:none");
        }
        if (lblError.Text != "")
        {
            toastError.Attributes.Add("style", "display:none");
        }
    }
    /// <summary>
    /// Hides both toasts so an earlier message does not stay on screen while the form is edited.
    /// </summary>
    protected void btnEdit_Click(object sender, EventArgs e) {
        if (lbSfUserError.Text != "") {
            toast.Attributes.Add("style", "display:none");
        }
        if (lblError.Text != "")
        {
            toastError.Attributes.Add("style", "display:none");
        }
    }
}
