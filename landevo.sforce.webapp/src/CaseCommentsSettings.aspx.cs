/*
 * Edits four optional case-comment texts, one for each attachment event (created, updated,
 * deleted, viewed), each switched on by a check box. The first load reads the subscription by the
 * request ID, checks authorization and fills the form from the stored settings; postbacks recheck
 * authorization with the ID held in the hidden field. Submit rereads the subscription and
 * settings, copies the form back, serializes the settings into the subscription and updates it as
 * the current user, then shows either the success box or the error box. The check-box handlers
 * keep each text box enabled only while its box is checked.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapp.code.sforce.tooling;
using landevo.sforce.webapp.Sforce;
using landevo.platform;
using landevo.utils;
using landevo.sforce.webapps;

public partial class settings_CaseCommentsSettings : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Callbacks are treated like postbacks, so the form is filled from storage only on a true
        // first request and edits in progress are not overwritten.
        if (!IsPostBack && !IsCallback)
        {
            hdnID.Value = Request.Params["ID"];
            string strSubscriptionID = hdnID.Value;
            Subscription subscription = Business.GetSubscriptionByID(strSubscriptionID);
            Security.RedirectIfNotAuthorized(this.Context, subscription);
            FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettingsByID(strSubscriptionID, typeof(FTPAttachmentsSettings));
            Object2Form(settings);
        }
        else
        {
            Security.RedirectIfNotAuthorized(this.Context, hdnID.Value);
        }
        // Both message labels and both boxes are reset on each load, so only the outcome of the
        // current submit is shown.
        lbSelfUserError.Text = Resources.Errors.NoErrorMsg;
        lbSelfUserErrormsg.Text = Resources.Errors.NoErrorMsg;

        successbox.Visible = false;
        errorBox.Visible = false;
    }
    
    /// <summary>
    /// A comment text that is null, empty or only whitespace counts as switched off: the box is
    /// cleared, its text box disabled and the stored text not copied. Any other value checks the
    /// box and fills the text box.
    /// </summary>
    private void Object2Form(FTPAttachmentsSettings settings)
    {
        if (settings.CaseCommentsSettings.OnAttachmentCreated == null || settings.CaseCommentsSettings.OnAttachmentCreated.Trim() == "")
        {
            // Chained assignment: false goes to Enabled first and then to Checked.
            chkAttachmentAdded.Checked = txtAttachmentAdded.Enabled = false;
        }
        else
        {
            chkAttachmentAdded.Checked = txtAttachmentAdded.Enabled = true;
            txtAttachmentAdded.Text = settings.CaseCommentsSettings.OnAttachmentCreated;
        }

        if (settings.CaseCommentsSettings.OnAttachmentUpdated == null || settings.CaseCommentsSettings.OnAttachmentUpdated.Trim() == "")
        {
            chkAttachmentUpdated.Checked = txtAttachmentUpdated.Enabled = false;
        }
        else
        {
            chkAttachmentUpdated.Checked = true;
            txtAttachmentUpdated.Text = settings.CaseCommentsSettings.OnAttachmentUpdated;
        }

        if (settings.CaseCommentsSettings.OnAttachmentDeleted == null || settings.CaseCommentsSettings.OnAttachmentDeleted.Trim() == "")
        {
            chkAttachmentDeleted.Checked = txtAttachmentDeleted.Enabled = false;
        }
        else
        {
            chkAttachmentDeleted.Checked = txtAttachmentDeleted.Enabled = true;
            txtAttachmentDeleted.Text = settings.CaseCommentsSettings.OnAttachmentDeleted;
        }

        if (settings.CaseCommentsSettings.OnAttachmentViewed == null || settings.CaseCommentsSettings.OnAttachmentViewed.Trim() == "")
        {
            chkAttachmentViewed.Checked =  txtAttachmentViewed.Enabled = false;
        }
        else
        {
            chkAttachmentViewed.Checked = txtAttachmentViewed.Enabled = true;
            txtAttachmentViewed.Text = settings.CaseCommentsSettings.OnAttachmentViewed;
        }
    }

    public void Form2Object(FTPAttachmentsSettings settings)
    {
        // An unchecked event stores null, which Object2Form reads back as off; a checked box with
        // empty or blank text is stored as that text and also reads back as off on the next load.
        settings.CaseCommentsSettings.OnAttachmentCreated = chkAttachmentAdded.Checked ? txtAttachmentAdded.Text : null;
        settings.CaseCommentsSettings.OnAttachmentUpdated = chkAttachmentUpdated.Checked ? txtAttachmentUpdated.Text : null;
        settings.CaseCommentsSettings.OnAttachmentDeleted = chkAttachmentDeleted.Checked ? txtAttachmentDeleted.Text : null;
        settings.CaseCommentsSettings.OnAttachmentViewed = chkAttachmentViewed.Checked ? txtAttachmentViewed.Text : null;
    }

    /// <summary>
    /// Nothing is kept between requests, so subscription and settings are reread here and the save
    /// applies this form to the currently stored settings.
    /// </summary>
    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        string strSubscriptionID = hdnID.Value;
        Subscription subscription = Business.GetSubscriptionByID(strSubscriptionID);
        FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettingsByID(strSubscriptionID, typeof(FTPAttachmentsSettings));
        Customer user = Global.User(this.Context);

        Form2Object(settings);

        subscription.Data = Serialize.ConvertToXML(settings);
        landevo.platform.eError error;
        error = Business.Update(subscription, user);
        // Only ErrorCode.Ok counts as success; any other code shows the error's own message in the
        // error box.
        if (error.ErrorCode == ErrorCode.Ok)
        {
            lbSelfUserError.Text = Resources.Errors.SuccessUpdate;
            successbox.Visible = true;
        }
        else
        {
            lbSelfUserErrormsg.Text = error.ErrorMessage;
            errorBox.Visible = true;
        }
    }

    /// <summary>
    /// Toggling only enables or disables the text box and keeps its text; Form2Object ignores that
    /// text while the box is unchecked.
    /// </summary>
    protected void chkAttachmentAdded_CheckedChanged(object sender, EventArgs e)
    {
        txtAttachmentAdded.Enabled = chkAttachmentAdded.Checked;
    }
    protected void chkAttachmentUpdated_CheckedChanged(object sender, EventArgs e)
    {
        txtAttachmentUpdated.Enabled = chkAttachmentUpdated.Checked;
    }
    protected void chkAttachmentDeleted_CheckedChanged(object sender, EventArgs e)
    {
        txtAttachmentDeleted.Enabled = chkAttachmentDeleted.Checked;
    }
    protected void chkAttachmentViewed_CheckedChanged(object sender, EventArgs e)
    {
        txtAttachmentViewed.Enabled = chkAttachmentViewed.Checked;
    }
}
