/*
 * Edits the audit section of a subscription's stored settings through a details view. The
 * subscription ID is taken from the request on first load and then carried in a hidden field, and
 * authorization is checked against it on every request. Saving reloads the subscription and
 * settings, swaps in the edited audit values, serializes the settings into the subscription and
 * updates it for the current customer.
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
using landevo.sforce.webapps;
using landevo.utils;

public partial class AuditInformation : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            hdnID.Value = Request.Params["ID"];
            Security.RedirectIfNotAuthorized(this.Context, hdnID.Value);
        }
        else
        {
            Security.RedirectIfNotAuthorized(this.Context, hdnID.Value);
        }
        // Reset on every load, so a message from a save appears only in the response to that save.
        lbError.Text = Resources.Errors.NoErrorMsg;
        successbox.Visible = false;
    }
    protected void detailsviewAuditSettings_ItemUpdating(object sender, DetailsViewUpdateEventArgs e)
    {
        // Cancelling the built-in update leaves the manual save below as the only write.
        e.Cancel = true;

        Customer customer = Global.User(this.Context);

        string strSubscriptionID = hdnID.Value;
        Subscription subscription = Business.GetSubscriptionByID(strSubscriptionID);
        FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettingsByID(strSubscriptionID, typeof(FTPAttachmentsSettings));

        AuditSettings auditSettings = (AuditSettings)Business.View2Object(typeof(AuditSettings), e.NewValues, settings.AuditSettings);
        settings.AuditSettings = auditSettings;
        // The whole settings object, not just the audit section, is serialized back into the
        // subscription's data.
        subscription.Data = Serialize.ConvertToXML(settings);

        landevo.platform.eError error;
        error = Business.Update(subscription, customer);

        lbError.Text = Business.ErrorText(error, Resources.Errors.SuccessAdd);
        successbox.Visible = true;
        // Rebinding and then switching to read-only shows the saved values and closes the edit
        // form.
        detailsviewAuditSettings.DataBind();
        detailsviewAuditSettings.ChangeMode(DetailsViewMode.ReadOnly);
    }
}
