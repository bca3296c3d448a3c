/*
 * Makes sure a signed-in app user also has a Salesforce session. Page_Load sends the browser to
 * the login page when a required app user is missing. If the request or session already carries
 * SFUrl and SFSessionID, that session is reused without showing the form; otherwise the form stays
 * visible and btnLogin_Click builds a service from the typed credentials. Authenticate checks the
 * org link and, optionally, the FTP attachments package. It then stores the org ID, URL and
 * session ID in the session, hides the control and raises OnSuccess with IsAlreadyLoggedIn.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls.Expressions;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;


public class controls_SalesforceLogin : System.Web.UI.UserControl
{
    protected HtmlGenericControl tdTitle;
    protected Label lbMessage;
    protected HtmlGenericControl errorbox;
    protected Label lbLoginError;
    protected landevo.controls.web.Help Help1;
    protected TextBox edLogin;
    protected landevo.controls.web.Help Help2;
    protected TextBox edPassword;
    protected Button btnLogin1;

    /// <summary>
    /// Kept in the current HTTP session under "SfService". It reads as null when there is no
    /// context or session, and a set is then ignored.
    /// </summary>
    static public SFService SfService
    {
        get
        {
            HttpContext ctx = HttpContext.Current;
            return (ctx == null || ctx.Session == null) ? null : ctx.Session["SfService"] as SFService;
        }
        set
        {
            HttpContext ctx = HttpContext.Current;
            if (ctx != null && ctx.Session != null)
                ctx.Session["SfService"] = value;
        }
    }
    // =======================================
    //  Attributes
    // -------------------------
    public string      Message;
    /// <summary>
    /// With either this flag or HasToBeLinkedAccount set, Page_Load requires a signed-in app user.
    /// </summary>
    public bool        HasToBeLandevoUser = true;
    /// <summary>
    /// Also requires that user's OrgID to equal the org of the Salesforce service in Authenticate.
    /// </summary>
    public bool        HasToBeLinkedAccount = true;
    /// <summary>
    /// Requires the FTP attachment object to be readable through the service before login succeeds.
    /// </summary>
    public bool        FTPAttachmentsPackageRequired = true;
    /// <summary>
    /// Page_Load sets it true when a session from the request or session is reused; OnSuccess
    /// receives it.
    /// </summary>
    public bool        IsAlreadyLoggedIn = false;
    public delegate    void OnSuccessDelegate(bool bIsAlreadyLoggedIn);
    public event       OnSuccessDelegate OnSuccess;

    // =======================================
    //  Events    
    // -------------------------
    protected void Page_Load(object sender, EventArgs e)
    {
        // zjisti, jestli je uzivatel propojen s SalesForce
        var user = Global.User(Context);
        if ((HasToBeLandevoUser || HasToBeLinkedAccount) && user == null)
        {
            // The redirect ends the response, so nothing below runs for an anonymous user.
            Response.Redirect(Request.ApplicationPath + @"/Login.aspx?message=" + Resources.Errors.HasToBeLandevoUser, true);
        }
        else
        {
            if( !IsPostBack )
            {
                // nastavi zpravu pro uzivatele
                if( Message != null && Message.Length > 0 )
                    lbMessage.Text = Message;
                    
                // MessageID selects a static string in Resources.Messages named "SalesforceLogin_"
                // plus the ID, so MessageID=X reads SalesforceLogin_X. An unknown name leaves the
                // message unchanged.
                if( Request.Params["MessageID"] != null && Request.Params["MessageID"].Length > 0 )
                {
                    Type          t = typeof (Resources.Messages);
                    System.Reflection.PropertyInfo prpInfo = t.GetProperty("SalesforceLogin_" + Request.Params["MessageID"]);
                    if( prpInfo != null )
                        lbMessage.Text = (string)prpInfo.GetValue(null, null);
                }
            }else
            {
                // On postback the error box is hidden until the button handler shows it again.
                errorbox.Visible = false;
            }
            
            // The form is shown only when neither the request nor the session holds both values.
            if( (Request.Params["SFUrl"] == null || Request.Params["SFSessionID"] == null) && (Session["SFUrl"] == null || Session["SFSessionID"] == null) )
            {
                // proda se na prihlaseni od sf z jeho stranky prez GET
                this.Visible = true;
                IsAlreadyLoggedIn = false;
            }
            else
            {
                // udaje o uzivateli jsou ulozeny v requestu nebo v session
                SFService sfService = SFService.GetService(Request);
                // The request's values take precedence over the session's.
                sfService = sfService == null ? SFService.GetService(Session) : sfService;

                Uri SFUri = new Uri(sfService.Service.Url);
                // SFBaseUrl is the scheme, "://", host and port, then "/".
                SFBaseUrl = SFUri.Scheme + System.Uri.SchemeDelimiter + SFUri.Authority + @"/";
                // When the last path segment of the service URL differs from the configured one,
                // that text is replaced with the configured segment; Replace changes every
                // occurrence of it in the URL.
                if( SFUri.Segments[SFUri.Segments.Length - 1] != Global.SFParsedUrl.Segments[Global.SFParsedUrl.Segments.Length - 1] )
                    sfService.Service.Url = sfService.Service.Url.Replace(SFUri.Segments[SFUri.Segments.Length - 1], Global.SFParsedUrl.Segments[Global.SFParsedUrl.Segments.Length - 1]);
                
                IsAlreadyLoggedIn = true;
                Authenticate(sfService);
            }
        }
    }
    
    // --------------------------------------------
    public  string    SFBaseUrl;

    // =======================================
    //  Events    
    // -------------------------
    /// <summary>
    /// Obsluhuje klepnuti na tlacitko
    /// </summary>
    protected void btnLogin_Click(object sender, EventArgs e)
    {
        try
        {
            // vytvori service a zkontroluje jestli je v pohode
            SfService = SFService.GetServiceByLoginForPublisher(edLogin.Text, edPassword.Text);
            SFService sfService = SFService.GetService(edLogin.Text, edPassword.Text, true);
            if( sfService != null )
                Authenticate(sfService);
            else
                lbLoginError.Text = Resources.Errors.InvalidLoginOrPassword;
            
            // The error box is shown after every click, whether login failed or not.
            errorbox.Visible = true;
        }
        catch (Exception ex)
        {
            lbLoginError.Text = landevo.sforce.webapp.code.Global.Log(ex, true);
            errorbox.Visible = true;
        }
    }

    protected void Authenticate(SFService service)
    {
        string strOrgID = SFBusiness.GetOrgID(service);
        
        var user = Global.User(Context);
        // zkontroluje, jestli je ucet propojeny se salesforce uctem
        if (!HasToBeLinkedAccount || HasToBeLinkedAccount && user.OrgID == strOrgID)
        {
            SFBusiness.ObjectModel model = null;
            if( FTPAttachmentsPackageRequired )
            {
                try
                {
                    // Any exception is swallowed, so every failure here reads as the package not
                    // being installed.
                    model = SFBusiness.GetObjectModel(service, Package.GetAPIName(ObjectName.FTPAttachment, service.Package.Name));
                }
                catch (Exception)
                {
                }
                if (model == null)
                {
                    lbLoginError.Text = Resources.Errors.FTPAttachmentsPackageNotInstalled;
                    return;
                }
            }
            // Page_Load looks for SFUrl and SFSessionID on later requests, so storing them skips
            // the form from then on.
            Session["OrgID"] = strOrgID;
            Session["SFUrl"] = service.Service.Url;
            Session["SFSessionID"] = service.Service.SessionHeaderValue.sessionId;

            Uri SFUri = new Uri(service.Service.Url);
            SFBaseUrl = SFUri.Scheme + System.Uri.SchemeDelimiter + SFUri.Authority + @"/";
            // The control is hidden before OnSuccess runs, so a handler can show it again.
            this.Visible = false;
            if( OnSuccess != null )
                OnSuccess(IsAlreadyLoggedIn);
        }
        else
            lbLoginError.Text = Resources.Status.OnlyLinkedAccountAllowed;
    }
}
