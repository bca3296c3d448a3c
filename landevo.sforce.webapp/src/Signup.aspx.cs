/*
 * Picks the panel the signup page shows for the org ID in the request. With no usable ID it shows
 * the no-org panel. If the org is already linked to a customer, it shows the login panel with that
 * customer's email and name. Otherwise the signup control stays until its success event swaps in
 * the success panel.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using landevo.platform;
using landevo.sforce.webapps;
using landevo.sforce.webapp.code;
using System.Web.Security;
using System.Net.Http;
using landevo.sforce.webapp.code.sforce;
using Newtonsoft.Json;
using landevo.sforce.webapp.code.business;

public partial class SignupPage : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string sOrgID = SFBusiness.GetOrgID(Request);
        // This format check and the length check below are separate, so a rejected ID of 15 or
        // more characters still reaches the customer lookup.
        if (!string.IsNullOrEmpty(sOrgID) && (Business.HasSqlWords(sOrgID) || !Business.IsAlphanumeric(sOrgID)))
        {
            lbError.Text = Resources.Errors.MalformedOrgId;
            lbError.Visible = true;
            panelMain.Visible = false;
            panelNoOrgID.Visible = true;
        }

        if (sOrgID == null || sOrgID.Length < 15)
        {
            panelMain.Visible = false;
            panelNoOrgID.Visible = true;
        }
        else
        {
            Customer subsAlreadyExistby = Business.GetCustomerByOrgID(sOrgID);
            if (subsAlreadyExistby != null)
            {
                lbStatus.Text = String.Format(Resources.Status.YourSFAccountLinkedAlready, subsAlreadyExistby.Email, subsAlreadyExistby.Name);
                panelMain.Visible = false;
                panelLogin.Visible = true;
            }
        }

        // Event handlers on controls are not kept between requests, so this is attached on every
        // load, postbacks included.
        Signup.OnSuccess += new SignupControl.OnSuccessDelegate(Signup_OnSuccess);
    }

    protected void Signup_OnSuccess(Customer cust, eError err)
    {
        panelSignupSuccess.Visible = true;
        Signup.Visible = false;
    }

    protected void btnNext_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/setup/Subscribe.aspx");
    }
    protected void btnGetItNow_Click(object sender, EventArgs e)
    {
    }
}
