/*
 * Edits one section of a subscription's stored settings through a details view. Load keeps the
 * subscription ID in a hidden field on the first request and checks authorization against it on
 * every request, then clears the message and hides the success box. The update handler reloads the
 * subscription and its settings, replaces that section with the edited values, stores the settings
 * back as XML on the subscription and updates it for the current customer.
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

public partial class AmazonS3Settings : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The ID is read from the request only on the first request; on postback the hidden field
        // carries it, so the check uses the same value either way.
        if (!IsPostBack)
        {
            hdnID.Value = Request.Params["ID"];
            Security.RedirectIfNotAuthorized(this.Context, hdnID.Value);
        }
        else
        {
            Security.RedirectIfNotAuthorized(this.Context, hdnID.Value);
        }
        lbError.Text = Resources.Errors.NoErrorMsg;
        successbox.Visible = false;
    }

    protected void detailsviewAmazonS3ModeSettings_ItemUpdating(object sender, DetailsViewUpdateEventArgs e)
    {
        // Cancel blocks the details view's own update so that only the manual save below persists.
        e.Cancel = true;

        Customer customer = Global.User(this.Context);

        string strSubscriptionID = hdnID.Value;
        Subscription subscription = Business.GetSubscriptionByID(strSubscriptionID);
        FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettingsByID(strSubscriptionID, typeof(FTPAttachmentsSettings));

        AmazonS3ModeSettings amazonS3ModeSettings = (AmazonS3ModeSettings)Business.View2Object(typeof(AmazonS3ModeSettings), e.NewValues, settings.AmazonS3ModeSettings);
        settings.AmazonS3ModeSettings = amazonS3ModeSettings;
        subscription.Data = Serialize.ConvertToXML(settings);

        landevo.platform.eError error;
        error = Business.Update(subscription, customer);

        // ErrorText picks between the error text and the success message, while the success box
        // below is shown for either result.
        lbError.Text = Business.ErrorText(error, Resources.Errors.SuccessAdd);
        successbox.Visible = true;
        detailsviewAmazonS3ModeSettings.DataBind();
        detailsviewAmazonS3ModeSettings.ChangeMode(DetailsViewMode.ReadOnly);
    }
}
