/*
 * Routes a user arriving from an org into setup. It records the instance host in session, then
 * detects which managed package is installed from object name prefixes and stores that in session
 * too. A signed-in user of the same org goes to Subscriptions. Otherwise the session is cleared if
 * it belongs to another org. The org's customer record then decides the target: an existing
 * customer goes to the in-org settings page or the setup login, and a new org goes to setup login
 * in standalone mode or to signup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using landevo.sforce.webapp;
using landevo.sforce.webapp.Sforce;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapps;
using landevo.platform;

public partial class SetupDefault : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.Params["SFURL"] != null && Request.Params["SFURL"].Length > 0)
        {
            Uri uri = new Uri(Request.Params["SFURL"]);
            Session["SFInstance"] = uri.Host;
        }
        else if (Request.Params["SFInstance"] != null && Request.Params["SFInstance"].Length > 0)
            Session["SFInstance"] = Request.Params["SFInstance"];
        Customer customer = Global.User(Context);
        Customer cust = null;

        string sOrgID = SFBusiness.GetOrgID(Request);
        string sUrl = null;
        string package = "";
        bool isLatestPackageInstalled = false,isOldPackageInstalled = false;
        string isSandbox = null;
        SFService sandBoxService;

        SFService sfService = SFService.GetServiceFromSession(SFService.GetAPIUrl( Request.Params["SFUrl"]), Request.Params["SFSessionID"], Request.Params["OrgID"]);
        DescribeGlobalResult dgr = sfService.Service.describeGlobal();
        DescribeGlobalSObjectResult[] dgsrColl = dgr.sobjects;
        // The loop stops at the first object with the older prefix, so that package wins even if
        // newer-prefixed objects were seen; names starting "IXROVIK_Attach__" do not start with
        // "IXROVIK__", so the two tests never match the same name.
        foreach (DescribeGlobalSObjectResult dgsr in dgsrColl)
        {
            if (dgsr.name.StartsWith("IXROVIK__"))
            {
                isLatestPackageInstalled = true;
            }
            else if (dgsr.name.StartsWith("IXROVIK_Attach__"))//if old package is installed
            {
                isOldPackageInstalled = true;
                break;
            }
        }

        // With neither prefix found, package stays empty and is still stored and passed on.
        if (isOldPackageInstalled)//backward compatibility , so should be shuffled
            package = "Force";
        else if(isLatestPackageInstalled)
            package = "Salesforce";

        System.Web.HttpContext.Current.Session["Package"] = package;

        // The sandbox lookup runs only when there is no customer in the context; otherwise
        // isSandbox stays null and the IsSandbox parameter below is empty.
        if (customer == null)
        {
            //is sandbox or not
             sandBoxService = SFService.GetServiceFromSession( SFService.GetAPIUrlforIsSandbox( Request.Params["SFUrl"]), Request.Params["SFSessionID"], Request.Params["OrgID"]);
            isSandbox = SFBusiness.GetIsSandbox(sandBoxService);
        }

        // All three must hold: a session customer, the same org ID, and an authenticated identity
        // whose name equals the customer's email.
        if (customer != null &&  sOrgID == customer.OrgID && (customer.Email == User.Identity.Name && User.Identity.IsAuthenticated))
            sUrl = Request.ApplicationPath + "/Subscriptions.aspx?Package=" + package;
        else
        {
            if (customer != null && sOrgID != customer.OrgID)
            {
                object sfInstance = Session["SFInstance"];
                // Session.Clear drops every entry, so SFInstance is saved and put back because the
                // settings URL below reads it.
                Session.Clear();                
                Session["SFInstance"] = sfInstance;
                FormsAuthentication.SignOut();
            }
            cust = landevo.sforce.webapp.code.Business.GetCustomerByOrgID(sOrgID);

           
            string sReturnUrl = Request.Params["ReturnUrl"];
            if (cust != null)
            {
                // The installed package version decides between the in-org settings page, built
                // from the SFURL scheme and instance host, and the setup login.
                if (AttachFTPLink.IsLightningCompatiblePackageInstalled(SFBusiness.GetInstalledPackageVersion(SFService.GetService(Context))))
                    sUrl = (new Uri(Request.Params["SFURL"])).Scheme + "://" + Session["SFInstance"].ToString().Split('/')[0] + "/apex/IXROVIK__Settings?BaseURL=" + System.Configuration.ConfigurationManager.AppSettings["ApplicationUrl"];
                else
                    sUrl = Request.ApplicationPath + "/setup/Login.aspx?OrgID=" + sOrgID + "&AppGroup=" + Request.Params["AppGroup"] + "&Package=" + package
                        + (String.IsNullOrEmpty(sReturnUrl) ? "" : "&ReturnUrl=" + HttpUtility.UrlEncode(sReturnUrl));
            }
            else
            {
                if (!String.IsNullOrEmpty(sReturnUrl) && sReturnUrl.Length > 0)
                    sReturnUrl = "&ReturnUrl=" + HttpUtility.UrlEncode(sReturnUrl);
                if (Global.ApplicationType == landevo.platform.ApplicationType.Standalone)
                {
                    sUrl = Request.ApplicationPath + "/setup/Login.aspx?OrgID=" + sOrgID + "&AppGroup=" + Request.Params["AppGroup"] + "&Package=" + package + sReturnUrl;
                }
                else
                    sUrl = Request.ApplicationPath + "/setup/Signup.aspx?OrgID=" + sOrgID + "&AppGroup=" + Request.Params["AppGroup"] + "&Package=" + package + sReturnUrl 
                        + "&IsSandbox=" + isSandbox;
            }
        }

        // Redirect with the default endResponse ends the request here.
        Response.Redirect(sUrl);
    }
}
