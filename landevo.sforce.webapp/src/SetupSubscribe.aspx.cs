/*
 * Subscribes the session's customer to the product named by the clicked button. On success it
 * reloads the session customer and creates the matching org-side subscription. It then shows the
 * success and mail results, stores the subscription ID in session, and redirects to the product's
 * settings page. With no session customer it redirects to login with action=timedout.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using landevo.platform;
using landevo.sforce.webapps;
using landevo.sforce.webapp.code;
using System.Threading;
using landevo.sforce.webapp;
using landevo.sforce.webapp.code.business;

public partial class SubsribePage : System.Web.UI.Page
{
    protected int m_iCode = -1;

    protected static Product[] arrProduct = null;

    protected override void InitializeCulture()
    {
        //Culture could have been changed by code (using InitializeCulture( CultureInfo ci, bool ignorePerRequestCulture )
        Thread.CurrentThread.CurrentCulture = (System.Globalization.CultureInfo)Global.Culture.Clone();
        // The culture is cloned first, which gives a writable copy and leaves Global.Culture
        // unchanged; with zero currency digits, currency values on this page format without
        // decimal places.
        Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalDigits = 0;
        base.InitializeCulture();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected void btnSubscribe_Click(object sender, EventArgs e)
    {
        eError err;
        Customer cust = (Customer)Session["User"];
        if (cust != null)
        {
            // The button's CommandArgument must be an integer product code; int.Parse throws
            // otherwise.
            int p_code = int.Parse(((Button)sender).CommandArgument);
            Product product = Business.GetProductByCode( p_code);
                err = Business.Subscribe(cust, product);
                if (err.ErrorCode == ErrorCode.Success)//Subscription done
                {
                    // On success, the error result carries the new Subscription in its Object.
                    Subscription subs = (Subscription)err.Object;

                    Customer loggedinCustomer = (Customer)Session["User"];
                    if (cust.ID == loggedinCustomer.ID) //if it's person subscribing himself then refresh the session user.
                        Session["User"] = Business.GetCustomerByID(loggedinCustomer.ID);

                    eError serr = Business.WebCreateSFSubscription(cust, subs);
                    lbError.Text += Business.ErrorText(err, String.Format(Resources.Errors.SuccessSubscription, subs.Name));
                    lbError.Text += Global.SendMail(cust, subs.InstructionEmail, cust.Email, null,null, new Object[] { subs }, null);
                    Session["ID"] = subs.ID;                    

                    //Redirect to product's setting page.
                    Uri uri = new Uri(product.HelpLink);

                    Response.Redirect(Request.ApplicationPath + product.SettingPage + "?ReturnUrl=" + HttpUtility.UrlEncode(uri.PathAndQuery) + "&ID=" + subs.ID);
                }
                else
                    lbError.Text = err.ErrorMessage;
        }
        else 
            Response.Redirect(Request.ApplicationPath + "/Login.aspx?action=timedout");

    }
}
