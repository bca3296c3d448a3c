/*
 * Creates a customer account from the DetailsView insert instead of letting its data source
 * insert. The username must be new and the request's org ID must be present and not yet linked.
 * Sandbox signups must also give a production org ID of 15 characters. On success the customer is
 * stored in session, a welcome mail is sent, a forms authentication cookie is set, and OnSuccess
 * is raised for the host page. Page_Load shows the parent org field for sandbox requests and hides
 * the form when the org already belongs to someone.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using System.Web.Security;
using System.Web.UI.WebControls;

using landevo.platform;
using landevo.utils;
using landevo.sforce.webapps;
using landevo.sforce.webapp.code;



public partial class SignupControl : System.Web.UI.UserControl
{
  public delegate void OnSuccessDelegate(Customer cust, eError eError);
  public event OnSuccessDelegate OnSuccess;

  protected int m_iCode = 1;
  protected Product Product = null;

  protected void detailViewCustomer_ItemInserting(object sender, DetailsViewInsertEventArgs e)
  {
    // Cancelling stops the DetailsView data source from inserting; Business.Add below does the
    // insert instead.
    e.Cancel = true;

    eError error = new eError();
    Customer cust = (Customer)Business.View2Object(typeof(Customer), e.Values);
    Customer custEx = Business.GetCustomerByUserName(cust.UserName);

    string isSandbox = Request.QueryString["IsSandbox"];

    if (custEx == null) // does not exist
    {
      string orgID = SFBusiness.GetOrgID(Request);         // check the org id. we should have one...

      string strUserSalt = landevo.utils.Random.String(8);
      string strPasswordSalt = landevo.utils.Random.String(8);
      // Both passwords are set to hashes of fresh random 8-character strings. After Add succeeds,
      // the returned customer gets the unhashed temporary string back at TempPassword before it is
      // mailed.
      cust.TempPassword = EncryptDecrypt.GenerateSHA256Hash(strPasswordSalt);
      cust.Password = EncryptDecrypt.GenerateSHA256Hash(strUserSalt);
      // A null org ID, or one shorter than 15 characters, stops the signup with an error message.
      if (orgID != null && orgID.Length >= 15)
      {
        Customer custExOrg = Business.GetCustomerByOrgID(orgID);  // does the current org id belong to anyone else?
        if (custExOrg != null)
        {
          lbError.Text = string.Format(Resources.Errors.AlreadyActivated, custExOrg.UserName);
          return;
        }

        cust.OrgID = orgID;
      }
      else
      {
        lbError.Text = Resources.Errors.MustSpecifyOrgIDToSignup;
        return;
      }
      if (isSandbox != null)
      {
        // Convert.ToBoolean accepts only "true" or "false", in any case; any other value throws.
        bool IsSandbox = Convert.ToBoolean(Convert.ToString(isSandbox));
        cust.IsSandbox = IsSandbox;
        if (cust.IsSandbox)
        {
          if (cust.ParentOrgID == null || cust.ParentOrgID == "")
          {
            lbError.Text = "Please enter production OrgId.";
            return;
          }
          // The production org ID must be exactly 15 characters long.
          if (cust.ParentOrgID.Length < 15 || cust.ParentOrgID.Length > 15)
          {

            lbError.Text = "Please enter valid production OrgId.";
            return;
          }
        }

      }

      // Optional fields left empty in the form arrive as null and are replaced with "", and Role
      // defaults to "Customer".
      if (cust.Phone2 == null) cust.Phone2 = "";
      if (cust.Fax == null) cust.Fax = "";
      if (cust.Address2 == null) cust.Address2 = "";
      if (cust.NewEmail == null) cust.NewEmail = "";
      if (cust.Role == null) cust.Role = "Customer";

      error = Business.Add(cust, Business.DefaultUser);
      if (error.ErrorCode == ErrorCode.Success)
      {
        custEx = (Customer)error.Object;
        if (custEx != null)
        {
          custEx.TempPassword = strPasswordSalt;

          hdnCustomerID.Value = custEx.ID;
          Session["User"] = custEx;
          Session["UserID"] = custEx.ID;

          detailViewCustomer.ChangeMode(DetailsViewMode.ReadOnly);
          detailViewCustomer.DataBind();

          // The mail result overwrites ErrorMessage on the same object that is then passed to
          // OnSuccess.
          error.ErrorMessage =  Global.SendMail(custEx, "Welcome", custEx.Email, null, null, null, lbError);

          FormsAuthentication.SetAuthCookie(custEx.Email, false);

          if (OnSuccess != null)
          {
            OnSuccess(custEx, error);
          }
        }
      }
      else
        lbError.Text = error.ErrorMessage;
    }
    else
    {
        // An existing username only shows a status message; nothing is created and OnSuccess is
        // not raised.
        lbStatus.Text = Resources.Status.ProfileFound;
    }
  }

  protected void Page_Load(object sender, EventArgs e)
  {
    string orgID = SFBusiness.GetOrgID(Request);
    string isSandbox = Request.QueryString["IsSandbox"];
    if (isSandbox != null)
    {
      bool IsSandbox = Convert.ToBoolean(Convert.ToString(isSandbox));
      if (IsSandbox)
        detailViewCustomer.Fields[13].Visible = true;
    }
    if (orgID != null)
    {
      // An org ID already linked to a customer hides the form, so no insert can start from this
      // request.
      Customer cust = Business.GetCustomerByOrgID(orgID);
      if (cust != null)
      {
        lbError.Text = string.Format(Resources.Status.AnotherAccountAlreadyLinked, cust.UserName);
        detailViewCustomer.Visible = false;
      }

    }
    }
}
