/*
 * Shows and edits the SMTP profile held inside a subscription's serialized settings. Page_Load
 * copies the subscription ID from the query string into a hidden field on first load and checks
 * authorization against that field on every request. The update handler cancels the DetailsView's
 * own update and merges the posted values into the stored profile. It then writes the whole
 * settings object back as XML and returns the view to read-only mode.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using landevo.platform;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapps;
using landevo.utils;
using landevo.web;
using landevo.sforce.webapp.code.sforce.v24;


public partial class SMTPServerSettings : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            hdnID.Value = Request.Params["ID"];
            Security.RedirectIfNotAuthorized(Context, hdnID.Value);
            lbSettingError.Visible = false;
        }
        else
        {
            Security.RedirectIfNotAuthorized(Context, hdnID.Value);
        }
        lbSettingError.Text = Resources.Errors.NoErrorMsg;
        successbox.Visible = false;
       
    }

    protected void detailviewServerSettings_ItemUpdating(object sender, DetailsViewUpdateEventArgs e)
    {
        // Cancelling keeps the DetailsView from running its data source update, because the save
        // is done by hand below.
        e.Cancel = true;
        string subscriptionid = hdnID.Value;
        Customer customer = Global.User(Context);
        Subscription mSubscription = Business.GetSubscriptionByID(subscriptionid);

        FTPAttachmentsSettings objSettings = (FTPAttachmentsSettings)Business.GetSettingsByID(subscriptionid, typeof(FTPAttachmentsSettings));

        SMTPProfile profile = (SMTPProfile)Business.View2Object(typeof(SMTPProfile), e.NewValues, objSettings.EmailSettings.SMTPProfile);

        objSettings.EmailSettings.SMTPProfile = profile;
        // The whole settings object is serialized again, not only the profile, because the
        // subscription's Data holds all settings as one XML string.
        mSubscription.Data = Serialize.ConvertToXML(objSettings);
        eError err = Business.Update(mSubscription, customer);

        lbSettingError.Visible = true;
        lbSettingError.Text = Business.ErrorText(err, Resources.Errors.SuccessAdd);
        successbox.Visible = true;
        // Rebinding before switching modes makes the read-only view show the values just saved.
        detailviewServerSettings.DataBind();
        detailviewServerSettings.ChangeMode(DetailsViewMode.ReadOnly);

    }

}
