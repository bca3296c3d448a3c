/*
 * Sends a signed-in customer to their subscription's own settings page, or shows an error panel
 * when no subscription is found, and also saves file-name settings edited in a details view. On
 * load, the customer comes from the request context and the subscription lookup passes the fixed
 * code 2; a match ends the request with a redirect. The update handler reloads the subscription
 * and its settings by the ID kept in the hidden field, merges in the edited values, serializes the
 * settings back into the subscription and reports the outcome.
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

public partial class AmazonS3Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        hdnID.Value = Request.Params["ID"];
        Customer customer = Global.User(this.Context);
        Subscription subscription = null;
        if (customer != null)
            subscription = Business.GetSubscription(customer, 2);

        if (subscription != null)
        {
            // Redirect with true ends the response, so nothing after this runs for a matched
            // subscription; the target is the application root plus the subscription's setting
            // page and its ID.
            Context.Response.Redirect(Context.Request.ApplicationPath + subscription.SettingPage + "?ID=" + subscription.ID, true);
        }
        else
        {
            UpdatePanel1.Visible = false;
            tblError.Visible = true;
            // With no signed-in customer the message is formatted with an empty string in place of
            // the customer ID.
            lbMessage.Text = string.Format(Resources.Errors.ProRequiredForAmazonS3, customer != null ? customer.ID : string.Empty);
        }
    }

    protected override void OnPreInit(EventArgs e)
    {
        UI.SetSettingsMasterPage(this.Context, this.Page);
        base.OnPreInit(e);
    }

    protected void detailsviewFileSettings_ItemUpdating(object sender, DetailsViewUpdateEventArgs e)
    {
        // Cancelling stops the details view from running its own data-source update; the save
        // below is done by hand instead.
        e.Cancel = true;

        Customer customer = Global.User(this.Context);

        string strSubscriptionID = hdnID.Value;
        Subscription subscription = Business.GetSubscriptionByID(strSubscriptionID);
        FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettingsByID(strSubscriptionID, typeof(FTPAttachmentsSettings));

        // The stored file-name settings are passed in with the new values, and the result replaces
        // them in the settings object before it is serialized.
        FileNameSettings fileNameSettings = (FileNameSettings)Business.View2Object(typeof(FileNameSettings), e.NewValues, settings.FileNameSettings);
        Customer user = Global.User(this.Context);

        settings.FileNameSettings = fileNameSettings;
        subscription.Data = Serialize.ConvertToXML(settings);

        landevo.platform.eError error;
        error = Business.Update(subscription, customer);

        lbError.Text = Business.ErrorText(error, Resources.Errors.SuccessAdd);
        detailsviewFileSettings.DataBind();
        detailsviewFileSettings.ChangeMode(DetailsViewMode.ReadOnly);
    }
}
