/*
 * Syncs a standalone installation's local customer record with the live licensing service.
 * Page_Load pre-fills and locks the login when a CustomerID is supplied. btnYes_Click does nothing
 * outside standalone mode. In standalone mode it logs in to the live service with the entered
 * credentials and converts the returned customer to the local Customer type. For each live
 * subscription, it copies the Data of the local subscription with the same Code when one exists.
 * It then saves the customer and sends the browser back to Subscriptions.aspx after a delay.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using landevo.utils;
using landevo.platform;
using landevo.sforce.webapps;
using landevo.sforce.webapp.code;
using WebForm = landevo.web.controls.Form;
public partial class _SyncProfile : Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        var requestID = Request.Params["CustomerID"];
        // With no CustomerID, or one that matches nothing, the login box stays editable.
        if (!string.IsNullOrWhiteSpace(requestID))
        {
            var cust = Business.GetCustomerByID(requestID);
            if (cust != null)
            {
                edLogin.Text = cust.UserName;
                edLogin.Enabled = false;
            }
        }
    }

    protected void btnYes_Click(object sender, EventArgs e)
    {
        if (Global.ApplicationType == ApplicationType.Standalone)
        {
            landevo.sforce.webapp.License.Customer livelicensecust = null;
            try
            {
                // A service failure is logged and shown, and livelicensecust stays null.
                livelicensecust = Global.LicensingService.Login(edLogin.Text,edPassword.Text);
            }
            catch (Exception ex)
            {
                Global.Log(ex, true);
                lbError.Text = Resources.Errors.LiveWebAppNotAvailable;
            }
            if (livelicensecust != null)
            {
                // Local data is merged only when a standalone license record exists for the live
                // customer's ID; otherwise the live record is saved as is.
                var standalonecust = Global.StandaloneLicense[livelicensecust.ID];
                var livecust = (Customer)Reflection.Convert(livelicensecust, typeof(Customer));
                if (standalonecust != null)
                {
                    foreach (var subs in livecust.Subscription)
                    {
                        var standalonesubs = Business.GetSubscription(standalonecust, subs.Code);
                        if (standalonesubs != null) subs.Data = standalonesubs.Data;
                    }
                }
                Global.SaveCustomer(livecust);

                this.lbToRedirect.Text = Resources.Errors.SuccessSyncWithLive;
                // Redirects to the subscriptions list after 10,000 ms, while the success panel
                // replaces the form.
                ClientScript.RegisterStartupScript(this.GetType(), "Redirect", "window.setTimeout(\"document.location.href = 'Subscriptions.aspx'\", 10000);",true);
                panelMessage.Visible = false;
                panelMessageToRedirect.Visible = true;
            }
            else
                lbError.Text = Resources.Errors.InvalidLoginOrPassword;
        }
     }
     protected void btnNo_Click(object sender, EventArgs e)
     {
         Response.Redirect("Subscriptions.aspx");
     }
}
