/*
 * Stores the self-service Salesforce user profile in a subscription's FTPAttachmentsSettings, but
 * only after checking the credentials. Saving logs in to Salesforce with the entered login and
 * password. The profile is accepted only when the resulting session belongs to the same org as the
 * subscription owner and to a User record; otherwise an error toast is shown.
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
using landevo.sforce.webapps;

public partial class SalesforceUserSetup : System.Web.UI.Page
{
    #region Events
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            hdnID.Value = Request.Params["ID"];
            Security.RedirectIfNotAuthorized(Context, hdnID.Value);
        }
        else
        {
            Security.RedirectIfNotAuthorized(Context, hdnID.Value);
        }
        // Hides toasts carried over from an earlier postback; the update handler shows one again
        // when it sets a message.
        if (lbSelfUserErrormsg.Text != "")
        {
            toastError.Attributes.Add("style", "Display:none");
        }
        if (lbSelfUserError.Text != "")
        {
            toast.Attributes.Add("style", "Display:none");
        }
    }

    protected void detailViewSelfUser_ItemUpdating(object sender, DetailsViewUpdateEventArgs e)
    {
        // Cancelled so that the DetailsView's data source does not save the values itself.
        e.Cancel = true;
        string ID;
        
        ID = hdnID.Value;

        Subscription s = Business.GetSubscriptionByID(ID);

        Customer u = Global.User(Context);

        // The org to match is the subscription owner's, not the signed-in user's, so an admin can
        // set the profile for a customer.
        Customer c = Business.GetCustomerByID(s.Customer);

        FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettingsByID(ID, typeof(FTPAttachmentsSettings));

        SelfServiceUserProfile ssu = (SelfServiceUserProfile)Business.View2Object(typeof(SelfServiceUserProfile), e.NewValues, settings.SelfServiceProfile);
        try
        {

            landevo.sforce.webapp.code.sforce.SFService sfservice = landevo.sforce.webapp.code.sforce.SFService.GetService(ssu.SelfServiceUserLogin, ssu.SelfServicePassword, true);

            // Valid credentials from any other org are rejected.
            if (sfservice.OrgID == c.OrgID)
            {
                // Salesforce User IDs begin with the key prefix 005, so any other kind of ID is
                // refused.
                if (sfservice.UserID.StartsWith("005"))
                {
                    settings.SelfServiceProfile = ssu;

                    s.Data = landevo.utils.Serialize.ConvertToXML(settings);
                    eError err = Business.Update(s, u);

                    lbSelfUserError.Visible = true;
                    toast.Attributes.Add("style", "display:inline-block");
                    lbSelfUserError.Text = Business.ErrorText(err, Errors.SuccessAdd);
                    detailsViewSelfService.DataBind();
                    detailsViewSelfService.ChangeMode(DetailsViewMode.ReadOnly);
                }
                else
                {
                    lbSelfUserErrormsg.Text = Errors.EnterSalesforceUser;
                    toastError.Attributes.Add("style", "display:inline-block");
                }
            }
            else
            {
                lbSelfUserErrormsg.Text = Resources.Status.OnlyLinkedAccountAllowed;
                toastError.Attributes.Add("style", "display:inline-block");
            }
        }
        catch (Exception ex)
        {
            lbSelfUserError.Visible = true;
            // A failed login ends up here, and its exception message is both shown to the user and
            // logged.
            lbSelfUserErrormsg.Text = ex.Message;
            toastError.Attributes.Add("style", "display:inline-block");
            Global.Log(ex, true);
        }


    }
    #endregion


    
}
