/*
 * Lets a signed-in customer turn off use of an encrypted password. The Yes button clears the flag
 * and the stored encrypted password, saves the customer and shows a success or error toast, while
 * the No button sends the user back to the subscriptions page under the configured application
 * URL.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using landevo.utils;
using landevo.platform;
using landevo.db;
using landevo.sforce.webapp;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;

namespace landevo.sforce.webapp.profile
{
    public partial class UtilityUpgrade : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only a customer whose flag is still set is changed; otherwise nothing is saved and the
        /// message panel is shown with no new message. An exception returns before the panel is
        /// made visible here.
        /// </summary>
        protected void btnYes_Click(object sender, EventArgs e)
        {
            landevo.sforce.webapps.Customer customer = Global.User(Context);
            if (customer != null)
            {
                try
                {
                    if (customer.UseEncryptedPassword == true)
                    {
                        customer.UseEncryptedPassword = false;
                        customer.EncryptedPassword = "";
                        // Passes the customer as both arguments; a Success code shows the success
                        // toast, and any other code shows the error toast with the returned
                        // message.
                        eError err = Business.Update(customer, customer);
                        if (err.ErrorCode == ErrorCode.Success && lbError.Text != null)
                        {
                            lbError.Text = Business.ErrorText(err, Resources.Errors.UtilityUpgradeSuccess);
                            // A toast becomes visible by overriding its inline style with
                            // display:inline-block.
                            toast.Attributes.Add("style", "display:inline-block");
                        }
                        else
                        {
                            lblErrormsg.Text = err.ErrorMessage;
                            toastError.Attributes.Add("style", "display:inline-block");
                        }
                    }
                }
                catch (Exception ex)
                {
                    lblErrormsg.Text = Resources.Errors.NoSuchUser;
                    toastError.Attributes.Add("style", "display:inline-block");
                    return;
                }
            }
            else
            {
                if (lblErrormsg.Text != null)
                {
                    lblErrormsg.Text = Resources.Errors.NoSuchUser;
                    toastError.Attributes.Add("style", "display:inline-block");
                }
            }
            panelMessage.Visible = true;
        }

        protected void btnNo_Click(object sender, EventArgs e)
        {
            // Passing true ends the current response after the redirect, so nothing after this
            // line runs.
            Response.Redirect(System.Web.Configuration.WebConfigurationManager.AppSettings["ApplicationUrl"]+"/Subscriptions.aspx", true);
        }
    }
}
