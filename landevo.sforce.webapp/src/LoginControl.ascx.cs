/*
 * Signs users in to the web app. Page_Load reacts to the Action value (logout, timeout,
 * activation, message); for any other value it may send a plain HTTP request to HTTPS.
 * btnLogin_Click checks the typed user name and password. In standalone mode it finds the customer
 * in the local license, asks the licensing service when needed, and compares the password with a
 * SHA-256 hash or a decryptable copy; other modes leave the check to Business. On success the
 * customer goes into session and a forms cookie is set. An optional Salesforce org ID is then
 * linked or checked, and control passes to OnSuccess handlers or to a redirect that IsLocalUrl
 * helps choose.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using landevo.platform;
using landevo.sforce.webapps;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapp.tools.FTPAttachments;
using Salesforce.StreamingAPI;

public class LoginControl : System.Web.UI.UserControl
{
    protected TextBox edUserName;
    protected RequiredFieldValidator reqdValidatorLogin;
    protected RegularExpressionValidator regValLogin;
    protected TextBox edPassword;
    protected RequiredFieldValidator reqdValidatorPassword;
    protected Label lbError;
    protected HtmlGenericControl spinner;

    // =======================================
    //  Attributes
    // -------------------------
    private String m_strAction = "";
    private String m_strReturnUrl = null;
    /// <summary>
    /// The hosting page sets this before Page_Load. Any value outside the four handled strings,
    /// including the default empty string, falls through to the HTTPS check.
    /// </summary>
    public String Action { get { return m_strAction; } set { m_strAction = value; } }
    /// <summary>
    /// Used as the redirect target only when the request has no usable ReturnUrl parameter. Unlike
    /// that parameter, it is not passed through IsLocalUrl.
    /// </summary>
    public String ReturnUrl { get { return m_strReturnUrl; } set { m_strReturnUrl = value; } }
    public delegate void OnSuccessDelegate(Customer cust);
    /// <summary>
    /// When at least one handler is attached, the customer is handed to it and no redirect happens,
    /// so the handler owns navigation after login.
    /// </summary>
    public event OnSuccessDelegate OnSuccess;

    // =======================================
    //  Events    
    // -------------------------
    protected void Page_Load(object sender, EventArgs e)
    {
        // Every handled case returns early, so the HTTPS redirect below never runs for it.
        switch( Action )
        {
            case "logout":
                // Server-side session data and the forms authentication cookie are both dropped,
                // so the next request is anonymous.
                Session.Clear();
                FormsAuthentication.SignOut();
                lbError.Text = Resources.Errors.SuccessLogout;
                return;
            case "timedout":
                Session.Clear();
                FormsAuthentication.SignOut();
                lbError.Text = Resources.Errors.SessionTimedOut;
                return;
            case "activate":
                lbError.Text = Resources.Status.ActivateAccount;
                return;
            case "message":
                // The message comes from the request and a Label renders its text as-is, so it is
                // HTML-encoded first.
                lbError.Text = HttpUtility.HtmlEncode(Request.Params["message"]);
                return;
        }

        // prihlaseni pouze prez https
        if( Global.ForceSSLLogin && !IsPostBack && Request.Url.Scheme == "http" )
        {
            // Only the first GET is redirected, so postbacks are not bounced. The builder keeps
            // the old port unless it is set, so without this an http URL on port 80 would become
            // https on port 80.
            UriBuilder builder = new UriBuilder(Request.Url);
            builder.Scheme = "https";
            builder.Port = 443;
            Response.Redirect(builder.ToString(), true);
        }
    }

    protected void btnLogin_Click(object sender, EventArgs e)
    {
        // customer stays null whenever lookup or checking fails, which leads to the final else and
        // the invalid-login message.
        Customer customer = null;
        Customer licensedCustomer = null;
        if( Global.ApplicationType == ApplicationType.Standalone )
        {
            customer = Global.StandaloneLicense.GetCustomerByUserName(edUserName.Text);
            // Either a missing local customer or the customer with this fixed ID is looked up
            // through the licensing service instead.
            if( customer == null || customer.ID == "aabaaaaaaaaaaaaaaaaa" )
            {
                customer = null;
                landevo.sforce.webapp.License.Customer licenseCustomer = null;
                try
                {
                    // An exception from the service is logged, shown in lbError and ends the
                    // click; a null result leaves customer null.
                    licenseCustomer = Global.LicensingService.Login(edUserName.Text, edPassword.Text);
                }
                catch (Exception ex)
                {
                    lbError.Text = Global.Log(ex, true);
                    return;
                }
                if( licenseCustomer != null )
                {
                    // Reflection.Convert maps the license customer onto the local Customer type.
                    // The user name falls back to the e-mail when the service returns none.
                    customer = (Customer)landevo.utils.Reflection.Convert(licenseCustomer, typeof(Customer));
                    if( customer.UserName == null )
                        customer.UserName = customer.Email;
                    // The customer is saved here, but a freshly fetched one still passes through
                    // the password check below.
                    Global.SaveCustomer(customer);
                }
            }
            if( customer != null )
            {
                // Starts true; only the hash match or the decrypted match clears it.
                bool bInvalidPassword = true;
                try
                {
                    // The typed password is hashed and compared with the stored hash ignoring
                    // case, so the hex case of the stored hash does not matter. The stored user
                    // name must equal the trimmed typed name, ignoring case; the password itself
                    // is not trimmed.
                    if( String.Compare(landevo.utils.EncryptDecrypt.GenerateSHA256Hash(edPassword.Text), customer.Password, true) == 0 && String.Compare(customer.UserName, edUserName.Text.Trim(), true) == 0 )
                    {
                        bInvalidPassword = false;
                    }
                    else if( customer.UseEncryptedPassword && customer.EncryptedPassword != null && customer.EncryptedPassword != "" )
                    {
                        // Fallback: the stored encrypted password is decrypted with the
                        // application key and IV and compared case-sensitively as plain text. A
                        // failed decryption throws and is caught below.
                        if( String.Compare(edPassword.Text, landevo.utils.EncryptDecrypt.Decrypt(customer.EncryptedPassword, Global.arrKey, Global.arrIV), false) == 0 && String.Compare(customer.UserName, edUserName.Text.Trim(), true) == 0 )
                            bInvalidPassword = false;
                    }
                    // When neither local check passes, the licensing service decides. If it
                    // accepts, its password hash replaces a differing local one and is saved, so a
                    // later login can pass the first check. If it rejects, the click ends with
                    // invalid login.
                    if( bInvalidPassword )
                    {
                        licensedCustomer = null;
                        landevo.sforce.webapp.License.Customer licenseCustomer = null;
                        try
                        {
                            licenseCustomer = Global.LicensingService.Login(edUserName.Text, edPassword.Text);
                        }
                        catch (Exception ex)
                        {
                            lbError.Text = Global.Log(ex, true);
                            return;
                        }
                        if( licenseCustomer != null )
                        {
                            licensedCustomer = (Customer)landevo.utils.Reflection.Convert(licenseCustomer, typeof(Customer));
                            if( !licensedCustomer.Password.Equals(customer.Password) )
                            {
                                customer.Password = licensedCustomer.Password;
                                Global.SaveCustomer(customer);
                            }
                        }
                        else
                        {
                            lbError.Text = Resources.Errors.InvalidLoginOrPassword;
                            return;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception is matched by type name, so a decryption failure is shown as
                    // wrong credentials rather than as its own message.
                    if( ex.GetType().Name == "CryptographicException" )
                    {
                        lbError.Text = Resources.Errors.InvalidLoginOrPassword;
                        return;
                    }
                    // Any other error shows the inner exception's message when there is one.
                    lbError.Text = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                    return;
                }
            }
        }
        else
            customer = Business.GetHostedCustomerByUserName(edUserName.Text, edPassword.Text);

        if( customer != null )
        {
            // The session is cleared before storing the customer, so values from an earlier user
            // do not survive. The Package parameter is copied after the clear so it is kept.
            Session.Clear();
            Session["User"] = customer;
            Session["UserID"] = customer.ID;
            if( Request.Params["Package"] != null )
                HttpContext.Current.Session["Package"] = Request.Params["Package"];
            // The cookie is not persistent, so it lasts only for the browser session.
            FormsAuthentication.SetAuthCookie(customer.UserName, false);

            // Activation links the org of the request's Salesforce service to this customer,
            // unless another customer already owns that org, in which case that customer's name is
            // shown. This path neither redirects nor raises OnSuccess.
            if( Request.Params["action"] == "activate" )
            {
                SFService service = SFService.GetService(Context.Request);
                Customer orgCustomer = Business.GetCustomerByOrgID(service.OrgID);
                if( orgCustomer == null )
                {
                    customer.OrgID = service.OrgID;
                    eError error = Business.Update(customer, customer);
                    lbError.Text = Business.ErrorText(error, Resources.Errors.SuccessSFActivation);
                }
                else
                    lbError.Text = String.Format(Resources.Errors.AlreadyActivated, orgCustomer.Name);
            }
            else
            {
                // Only the first 15 characters of OrgID are used, so an 18-character value is cut
                // to 15 before it is compared with the stored OrgID.
                if( Request.Params["OrgID"] != null && Request.Params["OrgID"] != "" )
                {
                    String strOrgID = Request.Params["OrgID"];
                    strOrgID = strOrgID.Substring(0, 15);
                    // If the org belongs to another customer, sign out and show that customer's
                    // e-mail. If the org is free and this customer has no OrgID, link and save it,
                    // signing out if Update returns a nonzero code. If the org is free but the
                    // customer is linked elsewhere, sign out with NotLinkedAccount. The same
                    // customer continues.
                    if( strOrgID != customer.OrgID )
                    {
                        Customer orgCustomer = Business.GetCustomerByOrgID(strOrgID);
                        if( orgCustomer != null )
                        {
                            if( customer.ID != orgCustomer.ID )
                            {
                                FormsAuthentication.SignOut();
                                lbError.Text = String.Format(Resources.Status.AnotherAccountAlreadyLinked, orgCustomer.Email);
                                return;
                            }
                        }
                        else if( customer.OrgID == null || customer.OrgID == "" )
                        {
                            customer.OrgID = strOrgID.Substring(0, 15);
                            eError error = Business.Update(customer, customer);
                            if( error.ErrorCode != 0 )
                            {
                                lbError.Text = Business.ErrorText(error, Resources.Errors.SuccessSFActivation);
                                FormsAuthentication.SignOut();
                                return;
                            }
                        }
                        else
                        {
                            lbError.Text = Resources.Status.NotLinkedAccount;
                            FormsAuthentication.SignOut();
                            return;
                        }
                    }
                }

                if( OnSuccess != null )
                    OnSuccess(customer);
                else
                {
                    String strParamReturnUrl = Request.Params["ReturnUrl"];
                    String strRedirectUrl = null;
                    // Redirect order: the request's ReturnUrl when IsLocalUrl accepts it, then the
                    // ReturnUrl property, then a default page chosen below.
                    if( strParamReturnUrl != null && strParamReturnUrl.Length > 0 && IsLocalUrl(strParamReturnUrl) )
                        strRedirectUrl = strParamReturnUrl;
                    else if( ReturnUrl != null && ReturnUrl.Length > 0 )
                        strRedirectUrl = ReturnUrl;
                    else
                    {
                        // spusti automaticky migrator, pokud je nastaveny
                        Subscription subscription = Business.GetSubscription(customer, 9);
                        // The automated migrator starts only when this subscription has FTP
                        // attachment settings asking for an automatic start.
                        if( subscription != null )
                        {
                            FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettingsByID(subscription.ID, typeof(FTPAttachmentsSettings));
                            if( settings != null )
                            {
                                // The StreamingAPIMain flag keeps a login from starting the
                                // migrator again while it is already running. Context data is set
                                // before the start call.
                                if( settings.MigratorSettings.IsAdvanceMigratorStart && !StreamingAPIMain.isMigratorStart )
                                {
                                    FTPAutomatedMigratorTool.SetContextData(subscription, customer);
                                    FTPAutomatedMigratorTool.StartAdvanceMigrator(settings.MigratorSettings.SetThreadCount, settings.MigratorSettings.SetServerProfile);
                                }
                            }
                        }

                        // Standalone users always land on Subscriptions. In other modes admins go
                        // to CustomerManager and everyone else to Subscriptions.
                        if( Global.ApplicationType == ApplicationType.Standalone )
                            strRedirectUrl = Request.ApplicationPath + "/Subscriptions.aspx";
                        else if( customer.IsAdmin )
                            strRedirectUrl = Request.ApplicationPath + "/admin/CustomerManager.aspx";
                        else
                            strRedirectUrl = Request.ApplicationPath + "/Subscriptions.aspx";
                    }
                    if( strRedirectUrl != null )
                        Response.Redirect(strRedirectUrl);
                }
            }
        }
        else
            lbError.Text = Resources.Errors.InvalidLoginOrPassword;
    }

    private bool IsLocalUrl(String strUrl)
    {
        // Leading whitespace, backslashes and any control character reject the URL before any
        // parsing.
        if( Char.IsWhiteSpace(strUrl[0]) || strUrl.IndexOf('\\') >= 0 )
            return false;
        foreach( char c in strUrl )
        {
            if( Char.IsControl(c) )
                return false;
        }
        // A single leading slash is a path on this site; a double slash starts a host name.
        if( strUrl.StartsWith("/") )
            return !strUrl.StartsWith("//");
        if( strUrl.StartsWith("~/") )
            return true;
        Uri uri;
        // An absolute URL passes only with an HTTP or HTTPS scheme and the same host as the
        // current request, compared ignoring case.
        if( Uri.TryCreate(strUrl, UriKind.Absolute, out uri) )
            return (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                && String.Compare(uri.Host, Request.Url.Host, true) == 0;
        // What is left passes only if it has no colon, so it cannot carry a scheme, and parses as
        // relative.
        return strUrl.IndexOf(':') < 0 && Uri.TryCreate(strUrl, UriKind.Relative, out uri);
    }
}
