/*
 * Subscribes a customer to the product named by the ProductID request parameter and then sends the
 * browser to that product's settings page. On first load, Page_Load picks the customer to act on
 * and keeps the ID in a hidden field for later postbacks. An admin can pick another customer
 * through CustomerID; everyone else acts on themselves. After a successful subscription it calls
 * WebCreateSFSubscription and mails the subscription's InstructionEmail template. It also
 * refreshes the session user when customers subscribe themselves.
 */
using System;

using System.Web;
using System.Web.Security;
using landevo.platform;
using landevo.sforce.webapps;
using landevo.sforce.webapp;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.sforce;
using System.Threading;
using System.Net.Http.Headers;
using System.Net.Http;
using landevo.sforce.webapp.code.business;
using Newtonsoft.Json;

public partial class Subscribe : System.Web.UI.Page
{
    /// <summary>
    /// Stays null for anonymous requests and before Page_Load, so ShowHideAdminFun returns false
    /// then.
    /// </summary>
    protected Customer m_loggedinUser = null;
    protected override void InitializeCulture()
    {
        //Culture could have been changed by code (using InitializeCulture( CultureInfo ci, bool ignorePerRequestCulture )
        Thread.CurrentThread.CurrentCulture = (System.Globalization.CultureInfo)Global.Culture.Clone();
        // The clone keeps this change off the shared Global.Culture; with zero currency digits an
        // amount such as 12.40 formatted as currency shows no decimal part.
        Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits = 0;
        base.InitializeCulture();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        Customer customer = Global.User(Context);
        m_loggedinUser = customer;
        if (customer != null)
        {
            if (!IsPostBack)
            {
                // A non-admin's CustomerID parameter is ignored; the hidden field then holds the
                // user's own ID.
                if (customer.IsAdmin && Request.Params["CustomerID"] != null)
                    hdnCustomerID.Value = Request.Params["CustomerID"];
                else
                    hdnCustomerID.Value = customer.ID;
                lnkBackToSubsNew.NavigateUrl = "~/Subscriptions.aspx?CustomerID=" + hdnCustomerID.Value;
            }
            // Checked on every load, postbacks included, so each request that still carries
            // ProductID tries the subscription again.
            if (Request.Params["ProductID"] != null)
            {
                Product product = Business.GetProductById(Request.Params["ProductID"]);

                if (product != null)
                {
                    Customer subBy = Business.GetCustomerByID(hdnCustomerID.Value);
                    if (subBy != null)
                    {

                        eError err = Business.Subscribe(subBy, product);
                        if (err.ErrorCode != ErrorCode.Success)//something went wrong
                        {
                            lblErrorinfo.Text = err.ErrorMessage;
                            toastinfo.Attributes.Add("style", "Display:inline-block");
                        }
                        else
                        {
                            // On success the business layer returns the new Subscription in the
                            // eError's Object property.
                            Subscription subs = (Subscription)err.Object;

                            eError serr = Business.WebCreateSFSubscription(subBy, subs);
                            Customer loggedinCustomer = (Customer)Session["User"];
                            if (subBy.ID == loggedinCustomer.ID) //if it's person subscribing himself then refresh the session user.
                                Session["User"] = Business.GetCustomerByID(loggedinCustomer.ID);
                            // The two appends still run ErrorText and SendMail, but the assignment
                            // that follows replaces the label text with the product-name success
                            // message.
                            lblSuccess.Text += Business.ErrorText(err, String.Format(Resources.Errors.SuccessSubscription, subs.Name));
                            lblSuccess.Text += Global.SendMail(subBy, subs.InstructionEmail, subBy.Email, null,null, new Object[] { subs }, null);
                            lblSuccess.Text = String.Format(Resources.Errors.SuccessSubscription, product.Name);
                            // The redirect that follows is the application path plus the product's
                            // SettingPage, with the HTML-encoded HelpLink as ReturnUrl and the
                            // subscription ID. For example, path /app, page /ftp/Settings.aspx and
                            // ID 42 give /app/ftp/Settings.aspx?ReturnUrl=...&ID=42.
                            toast.Attributes.Add("style", "Display:inline-block");
                            //Redirect to product's setting page.
                            Response.Redirect(Request.ApplicationPath + product.SettingPage + "?ReturnUrl=" + HttpUtility.HtmlEncode(product.HelpLink) + "&ID=" + subs.ID);
                        }
                    }
                    else
                    {
                        lblError.Text = Resources.Errors.NoSuchUser;
                        toastError.Attributes.Add("style", "Display:inline-block");
                    }
                }
                else
                {
                    lblError.Text = Resources.Errors.NoSuchProduct;
                    toastError.Attributes.Add("style", "Display:inline-block");
                }
            }
        }
    }

    protected bool ShowHideAdminFun()
    {
        if (m_loggedinUser != null && m_loggedinUser.IsAdmin) return true;
        return false;
    }
}
