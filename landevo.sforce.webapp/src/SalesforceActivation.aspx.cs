/*
 * Links the signed-in customer to a Salesforce organisation. The user logs in through
 * SFBusiness.Login, and the first 15 characters of the returned organisation ID are saved as the
 * customer's OrgID, unless another customer already holds that OrgID. Any exception is logged and
 * its text is shown in lbError.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.platform;
using landevo.sforce.webapps;
using landevo.sforce.webapp;
using Sforce = landevo.sforce.webapp.Sforce;

public partial class SalesforceActivation : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
       
    }

    protected void btnLogin_Click(object sender, EventArgs e)
    {
        try
        {
            Customer cust = Global.User(Context);

            Sforce.LoginResult result = SFBusiness.Login(edLogin.Text, edPassword.Text);
            // An expired password only sets the message; the code goes on, and the later text
            // written to lbError replaces it.
            if (result.passwordExpired)
                lbError.Text = Resources.Errors.SFPasswordExpired;
            // Organisations are matched by the first 15 characters of their ID, so an 18-character
            // ID is cut to 15, the same prefix the bucket page compares against OrgID.
            string OrgID = result.userInfo.organizationId.Substring(0, 15);
            Customer cust2 = Business.GetCustomerByOrgID(OrgID);
            // When no customer owns this organisation yet, it is written onto the current
            // customer, and ErrorText turns the update result into either the success message or
            // the error.
            if (cust2 == null)
            {
                cust.OrgID = OrgID;
                eError error = Business.Update( cust, cust );
                lbError.Text = Business.ErrorText(error, Resources.Errors.SuccessSFActivation);
            }
            else
            {
                lbError.Text = String.Format(Resources.Errors.AlreadyActivated, cust2.Name );
            }
        }
        catch (Exception Ex)
        {
            lbError.Text = Global.Log(Ex, true);
        }
    }
}
