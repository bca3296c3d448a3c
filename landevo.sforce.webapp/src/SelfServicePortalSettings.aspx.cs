/*
 * Edits which attachments the self-service portal shows for cases and for solutions, and stores
 * the choice in a subscription's serialized settings. On first load Page_Load saves the
 * subscription ID from the query string, checks authorization and preselects both radio lists from
 * the stored values. btnSubmit_Click hands off to FormtoObject. FormtoObject reads the lists back
 * into the settings, validates them and writes the settings XML to the subscription. Every
 * outcome, error or success, is shown through the toast element.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using landevo.platform;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;
using landevo.web.controls;
using landevo.sforce.webapps;
using landevo.sforce.webapp.code.sforce.v24;
using landevo.utils;


public partial class settings_SelfServicePortalSettings : System.Web.UI.Page
{


    /// <summary>
    /// Saving stops early, with a message in the toast, when no self-service user login is stored,
    /// or when Public is chosen and the installed package has no IsPublic field on the attachment
    /// object.
    /// </summary>
    public void FormtoObject()
    {
        try
        {
            string subscriptionid = hdnID.Value;
            Subscription mSubscription = Business.GetSubscriptionByID(subscriptionid);
            Security.RedirectIfNotAuthorized(Context, mSubscription);
            FTPAttachmentsSettings formSettings = (FTPAttachmentsSettings)Business.GetSettingsByID(subscriptionid, typeof(FTPAttachmentsSettings));
            Customer customer = Global.User(Context);

            // A selected value other than Public, All or None leaves the stored setting unchanged.
            switch (cases.SelectedItem.Value)
            {
                case "Public":
                    formSettings.SSPSetting.ViewCase = AttachmentList.Public;
                    break;
                case "All":
                    formSettings.SSPSetting.ViewCase = AttachmentList.All;
                    break;
                case "None":
                    formSettings.SSPSetting.ViewCase = AttachmentList.None;
                    break;
            }
            switch (Solutions.SelectedItem.Value)
            {
                case "Public":
                    formSettings.SSPSetting.ViewSolution = AttachmentList.Public;
                    break;
                case "All":
                    formSettings.SSPSetting.ViewSolution = AttachmentList.All;
                    break;
                case "None":
                    formSettings.SSPSetting.ViewSolution = AttachmentList.None;
                    break;
            }

            if (formSettings.SelfServiceProfile.SelfServiceUserLogin == null || formSettings.SelfServiceProfile.SelfServiceUserLogin == "")
            {
                lbSelfUserError.Text = Resources.Errors.SpecifySalesforceUserInSettings;
                toast.Attributes["style"] = "display:inline-block";
                return;
            }
            // The field check needs a login as the self-service user, so it runs only when a
            // Public choice makes the IsPublic field necessary.
            if (formSettings.SSPSetting.ViewCase == AttachmentList.Public || formSettings.SSPSetting.ViewSolution == AttachmentList.Public)
            {
                SFService service = SFService.GetService(formSettings.SelfServiceProfile.SelfServiceUserLogin, formSettings.SelfServiceProfile.SelfServicePassword);
                if (!SFBusiness.DoesFieldExist(service, null, Package.GetAPIName(ObjectName.FTPAttachment, service.Package.Name), Package.GetAPIName(FieldName.IsPublic, service.Package.Name)))
                {
                    lbSelfUserError.Text = string.Format(Resources.Errors.NoSuchField, Package.GetAPIName(FieldName.IsPublic, service.Package.Name), Package.GetAPIName(ObjectName.FTPAttachment, service.Package.Name)) + Resources.Status.MustHaveLatestPackage;
                    toast.Attributes["style"] = "display:inline-block";
                    return;
                }
            }

            mSubscription.Data = Serialize.ConvertToXML(formSettings);
            eError err = Business.Update(mSubscription, customer);

            lbSelfUserError.Visible = true;
            lbSelfUserError.Text = Business.ErrorText(err, Resources.Errors.SuccessUpdate);
            toast.Attributes["style"] = "display:inline-block";
        }
        catch (Exception ex)
        {
            lbSelfUserError.Visible = true;
            toast.Attributes["style"] = "display:inline-block";
            // Any exception is logged, and the text returned by the log call is shown in place of
            // a result.
            lbSelfUserError.Text = Global.Log(ex, true);
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {

        if (!IsPostBack)
        {
            hdnID.Value = Request.Params["ID"];
            string subscriptionid = hdnID.Value;
            Subscription mSubscription = Business.GetSubscriptionByID(subscriptionid);
            Security.RedirectIfNotAuthorized(Context, mSubscription);
            FTPAttachmentsSettings formSettings = (FTPAttachmentsSettings)Business.GetSettingsByID(subscriptionid, typeof(FTPAttachmentsSettings));
            if (formSettings != null)
            {
                try
                {
                    // Enum names are matched to list item values. If no item matches the stored
                    // value, setting SelectedValue throws and the list keeps its default
                    // selection.
                    cases.SelectedValue = formSettings.SSPSetting.ViewCase.ToString();
                }
                catch (Exception ex)
                { }
                try
                {

                    Solutions.SelectedValue = formSettings.SSPSetting.ViewSolution.ToString();
                }
                catch (Exception ex)
                { }
            }

        }


    }


    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        FormtoObject();
    }
}
