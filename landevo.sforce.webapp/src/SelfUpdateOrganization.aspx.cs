/*
 * Links the signed-in customer account to a Salesforce organization. btnLogin_Click logs in with
 * the Salesforce credentials the user entered, reads the organization ID from that session and
 * saves it on the customer record. Page_Load only resets the error label. The click handler
 * chooses between the error toast and the success toast based on the visibility of their labels.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using landevo.platform;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapps;
using landevo.web;
using System.Data.SqlClient;

public partial class SelfUpdateOrganization : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        Customer mCostomerAccount = Global.User(Context);
        if (mCostomerAccount != null)
        {
            
        }
        
        if (!IsPostBack)
        {
            lbSfUserError.Visible = false;
        }
        lbSfUserError.Text = Resources.Errors.NoErrorMsg;

    }

    /// <summary>
    /// Needs a signed-in customer; without one, only an insufficient-rights message is set.
    /// </summary>
    protected void btnLogin_Click(object sender, EventArgs e)
    {
        Customer mCostomerAccount = Global.User(Context);
        if (mCostomerAccount != null)
        {
            try
            {
                // A blank login or password is turned away before any Salesforce call is made.
                if (edLogin.Text == "" || edPassword.Text == "")
                {
                    lbSfUserError.Visible = true;
                    lbSfUserErrorSuccess.Visible = false;

                    lbSfUserError.Text = Resources.Errors.BlankLoginPassowrd;
                }
                else{
                    //Check account on force.com
                    SFService mSForceService = SFService.GetService(edLogin.Text, edPassword.Text,mCostomerAccount);
                    // A null service means the login failed, and this is reported as an invalid
                    // login, password or token.
                    if (mSForceService != null)
                    {
                        string mOrgID = SFBusiness.GetOrgID(mSForceService);
                        mCostomerAccount.OrgID = mOrgID;
                        // The customer is passed both as the record to update and as the acting
                        // user.
                        eError err = Business.Update(mCostomerAccount, mCostomerAccount);
                        if (err.ErrorCode == ErrorCode.None)
                        {
                            lbSfUserErrorSuccess.Visible = true;
                            lbSfUserErrorSuccess.Text = Business.ErrorText(err, Resources.Errors.SuccessUpdate);
                            lbSfUserError.Visible = false;

                        }
                        else
                            lbSfUserError.Text = Resources.Errors.AccountUpdateError;
                    }
                    else{
                        lbSfUserError.Visible = true;
                        lbSfUserError.Text = Resources.Errors.InvalidLoginOrPasswordOrToken;
                        lbSfUserErrorSuccess.Visible = false;
                    }
                }

                // The label flags set above decide which toast appears; when both labels are
                // hidden, neither toast's style changes.
                if (lbSfUserError.Visible)
                {
                    toast.Attributes["style"] = "display:inline-block";
                    toastSuccess.Attributes["style"] = "display:none";
                }

                if (lbSfUserErrorSuccess.Visible)
                {
                    toast.Attributes["style"] = "display:none";
                    toastSuccess.Attributes["style"] = "display:block";
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged, the returned text is written to lbLoginError and the
                // error toast is shown.
                lbLoginError.Text = Global.Log(ex, true);
                toast.Attributes["style"] = "display:inline-block";
                toastSuccess.Attributes["style"] = "display:none";
            }
            
        }
        else
        {
            lbSfUserError.Visible = true;
            lbSfUserError.Text = Resources.Errors.InsufficientRights;
            lbSfUserErrorSuccess.Visible = false;


        }
    }

}
