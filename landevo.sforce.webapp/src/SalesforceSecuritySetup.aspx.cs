/*
 * Edits parts of a subscription's FTPAttachmentsSettings through three DetailsView controls: one
 * for the self-service user profile and two over the self-service portal settings. Each update
 * handler cancels the control's own update and merges the posted values into the stored settings
 * object with View2Object. It then serializes the whole settings object back into the
 * subscription's Data as XML, saves it and shows the result in a toast. Page_Load authorizes every
 * request against the ID held in the hidden field.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Resources;
using landevo.platform;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapps;

public partial class SalesforceSecuritySetup : System.Web.UI.Page
{
    #region Events

    protected void Page_Load(object sender, EventArgs e)
    {
       
        if (!IsPostBack)
        {
            hdnID.Value = Request.Params["ID"];
            // The first request takes the ID from the query string, while postbacks reuse the
            // hidden field, so the authorization check repeats on every request.
            Security.RedirectIfNotAuthorized(Context, hdnID.Value);
            lbSelfUserError.Visible = false;
        }
        else
        {
            Security.RedirectIfNotAuthorized(Context, hdnID.Value);
        }

        // Labels keep their text across postbacks, so their toasts start hidden here. The update
        // handlers run after Page_Load and show a toast again only when they set a new message.
        if (lbSelfUserError.Text != "")
        {
            toast.Attributes.Add("style", "Display:none");
        }

        if (lbSelfUserErrormsg.Text != "")
        {
            toastError.Attributes.Add("style", "Display:none");
        }
        
        if (lbSolutionError.Text != "")
        {
            ToastSecuritysuccess.Attributes.Add("style", "Display:none");
        }
        if (lblDefaultFolderError.Text != "")
        {
            ToastErrorDefaultfolder.Attributes.Add("style", "Display:none");
        }
        
        
    }

    protected void detailViewSelfUser_ItemUpdating(object sender, DetailsViewUpdateEventArgs e)
    {
        // Cancelled so that the DetailsView's data source does not run its own update; the saving
        // is done here instead.
        e.Cancel = true;

        Customer u = Global.User(Context);

        string ID;

        ID = hdnID.Value;

        Subscription s = Business.GetSubscriptionByID(ID);

        FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettingsByID(ID, typeof(FTPAttachmentsSettings));

        // Posted values are applied over the stored profile. These lookups sit before the try, so
        // failures in them are not caught by this handler.
        SelfServiceUserProfile ssu = (SelfServiceUserProfile)Business.View2Object(typeof(SelfServiceUserProfile), e.NewValues, settings.SelfServiceProfile);
        try
        {
            settings.SelfServiceProfile = ssu;

            // The whole settings object is rewritten, so every other section of Data is saved
            // again exactly as it was loaded.
            s.Data = landevo.utils.Serialize.ConvertToXML(settings);
            eError err = Business.Update(s, u);

            lbSelfUserError.Visible = true;
            toast.Attributes.Add("style", "display:inline-block");
            lbSelfUserError.Text = Business.ErrorText(err, Errors.SuccessAdd);
            detailsViewSelfService.DataBind();
            // Rebinding and then switching to read-only shows the saved values in place of the
            // edit form.
            detailsViewSelfService.ChangeMode(DetailsViewMode.ReadOnly);
        }
        catch (Exception ex)
        {
            lbSelfUserError.Visible = true;
            // The value that Global.Log returns becomes the message shown.
            lbSelfUserError.Text = Global.Log(ex, true);
            toastError.Attributes.Add("style", "display:inline-block");
        }


    }

    protected void detailViewSolutionSSPSecurity_ItemUpdating(object sender, DetailsViewUpdateEventArgs e)
    {
        e.Cancel = true;

        Customer u = Global.User(Context);

        string ID;


        ID = hdnID.Value;

        Subscription s = Business.GetSubscriptionByID(ID);

        FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettingsByID(ID, typeof(FTPAttachmentsSettings));

        // Same flow as the self-user handler, applied to the portal settings.
        SelfServicePortalSettings sspsettings = (SelfServicePortalSettings)Business.View2Object(typeof(SelfServicePortalSettings), e.NewValues, settings.SSPSetting);
        try
        {
            settings.SSPSetting = sspsettings;

            s.Data = landevo.utils.Serialize.ConvertToXML(settings);
            eError err = Business.Update(s, u);
            
            lbSolutionError.Visible = true;
            lbSolutionError.Text = Business.ErrorText(err, Errors.SuccessAdd);
            ToastSecuritysuccess.Attributes.Add("Style", "Display:inline-block");
            detailViewSolutionSSPSecurity.DataBind();
            detailViewSolutionSSPSecurity.ChangeMode(DetailsViewMode.ReadOnly);
            
        }
        catch (Exception ex)
        {
            lbSolutionError.Visible = true;
            lbSolutionError.Text = Global.Log(ex, true);
        }


    }

    protected void detailviewDefaultFolder_ItemUpdating(object sender, DetailsViewUpdateEventArgs e)
    {
        e.Cancel = true;

        Customer u = Global.User(Context);

        string ID;


        ID = hdnID.Value;

        Subscription s = Business.GetSubscriptionByID(ID);

        FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettingsByID(ID, typeof(FTPAttachmentsSettings));

        // Writes the same SSPSetting section as the solution view, using the fields that this view
        // posts.
        SelfServicePortalSettings sspsettings = (SelfServicePortalSettings)Business.View2Object(typeof(SelfServicePortalSettings), e.NewValues, settings.SSPSetting);
        try
        {
            settings.SSPSetting = sspsettings;

            s.Data = landevo.utils.Serialize.ConvertToXML(settings);
            eError err = Business.Update(s, u);

            lblDefaultFolderError.Visible = true;
            lblDefaultFolderError.Text = Business.ErrorText(err, Errors.SuccessAdd);
            ToastErrorDefaultfolder.Attributes.Add("Style", "Display:inline-block");
            detailviewDefaultFolder.DataBind();
            detailviewDefaultFolder.ChangeMode(DetailsViewMode.ReadOnly);
        }
        catch (Exception ex)
        {
            // Failures are logged without setting any message.
            Global.Log(ex, true);
        }
    }

    #endregion

}
