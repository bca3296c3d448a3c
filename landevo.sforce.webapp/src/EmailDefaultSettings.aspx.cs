/*
 * Lets a user edit the default email settings kept inside a subscription's serialized settings.
 * Page_Load copies the subscription ID from the request into a hidden field on first load and
 * checks authorization against it on every request, postbacks included. The update handler cancels
 * the DetailsView's own update, loads the FTPAttachmentsSettings for that ID, merges the posted
 * values into its EmailDefaultSettings, writes the whole settings object back to the
 * subscription's Data as XML and saves it. The toast element is shown or hidden through its inline
 * style, depending on whether the status label has text.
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


public partial class EmailDefaultSettingsPage : Page {
    protected void Page_Load(object sender, EventArgs e) {
        if (!IsPostBack) {
            // The ID is read from the request only on the first load; postbacks use the value the
            // hidden field posts back.
            hdnID.Value = Request.Params["ID"];

            Security.RedirectIfNotAuthorized(Context, hdnID.Value);

            lbSettingError.Visible = false;
        }
        else {
            Security.RedirectIfNotAuthorized(Context, hdnID.Value);
        }
        // The label is reset on every load, so a status message from an earlier update is not
        // shown again; the toast is hidden only when that resource text is empty.
        lbSettingError.Text = Resources.Errors.NoErrorMsg;
        if (lbSettingError.Text == "") {
            toast.Attributes.Add("style", "display:none");
        }
    }

    protected void detailviewServerSettings_ItemUpdating(object sender, DetailsViewUpdateEventArgs e) {
        // disable the dataview's auto-update behaviour
        e.Cancel = true;

        var id = hdnID.Value;
        var customer = Global.User(Context);
        var subscription = Business.GetSubscriptionByID(id);

        // Get settings from data field of subscription object
        var fTPSettings =
            (FTPAttachmentsSettings) Business.GetSettingsByID(id, typeof(FTPAttachmentsSettings));

        // Populate subscription object from form
        EmailDefaultSettings emailDefaultSettings =
            (EmailDefaultSettings) Business.View2Object(typeof(EmailDefaultSettings), e.NewValues,
                                                             fTPSettings.EmailSettings.EmailDefaultSettings);

        // The merged object is put back on the settings before serializing, so the saved XML
        // carries the form values.
        fTPSettings.EmailSettings.EmailDefaultSettings = emailDefaultSettings;

        // Save settings to data field in the object
        subscription.Data = Serialize.ConvertToXML(fTPSettings);

        // Update this object in the DB
        var error = Business.Update(subscription, customer);

        // Report success/failure status to the user
        lbSettingError.Visible    = true;
        lbSettingError.Text       = Business.ErrorText(error, Resources.Errors.SuccessAdd);
        // The toast is made visible only when ErrorText returned a non-empty message.
        if (lbSettingError.Text != "") {
            toast.Attributes.Add("style", "display:inline-block");
        }

        // Update dataview to reflect changes
        detailviewServerSettings.DataBind();
        detailviewServerSettings.ChangeMode(DetailsViewMode.ReadOnly);
    }
}
