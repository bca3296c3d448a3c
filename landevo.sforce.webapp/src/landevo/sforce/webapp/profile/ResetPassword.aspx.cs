/*
 * Serves a password-reset page reached from a signed link. Page_Load checks the query-string
 * signature, the ts age and the ctp code against the customer's stored TempPassword, and records
 * the verdict in IsLinkValid. On postback, ASP.NET runs Page_Load before the button handler, so
 * btnReset_Password sees the freshly computed IsLinkValid. If the client also set Istrue to
 * "true", it stores the new password and clears TempPassword so the same link fails afterwards.
 */
using System;
using System.Web.UI;
using landevo.sforce.webapp.code;
using landevo.utils;
using landevo.sforce.webapps;
using landevo.platform;

namespace landevo.sforce.webapp.profile {
    public class ResetPassword : System.Web.UI.Page {
        protected System.Web.UI.HtmlControls.HtmlGenericControl toast;
        protected System.Web.UI.WebControls.Label lblMessage;
        protected System.Web.UI.WebControls.Label lbLogin;
        protected landevo.controls.web.Help Help2;
        protected System.Web.UI.WebControls.TextBox edPassword;
        protected System.Web.UI.WebControls.Label lbPassword;
        protected landevo.controls.web.Help Help5;
        protected System.Web.UI.WebControls.TextBox edConfirmPassword;
        protected System.Web.UI.WebControls.Button btnchangepasswordNew;
        protected System.Web.UI.WebControls.HiddenField Istrue;
        protected System.Web.UI.HtmlControls.HtmlGenericControl ToastSuccess;
        protected System.Web.UI.WebControls.Label lblMessage1;
        protected System.Web.UI.WebControls.Button btnredirecttologinNew;

        /// <summary>
        /// Starts true, but Page_Load overwrites it on every request; the button handlers depend on
        /// that order.
        /// </summary>
        public bool IsLinkValid = true;
        protected void Page_Load(object sender, EventArgs e) {
            string urlstr = "";
            lblMessage.Text = "This link is not valid anymore, please try with a valid link.";
            // The signature covers everything before "&sign", so sign must be the last parameter;
            // e.g. for "...?cid=5&ts=9&ctp=x&sign=ab" the hashed text is "...?cid=5&ts=9&ctp=x".
            if (Request.Url.ToString().IndexOf("&sign") > -1)
                urlstr = Request.Url.ToString().Substring(0, Request.Url.ToString().IndexOf("&sign"));


            string sign = EncryptDecrypt.GenerateSHA256Hash(urlstr);
            // Letter case in sign is ignored by this comparison.
            if (Request.QueryString["sign"] != null && String.Compare(Request.QueryString["sign"], sign, true) == 0) {
                string cid = Request.QueryString["cid"];
                string tempcode = EncryptDecrypt.GenerateSHA256Hash(Request.QueryString["ctp"].Trim());
                // ts is read as DateTime ticks, and the link expires after one day; e.g. a ts 30
                // hours old gives TotalDays 1.25 and fails.
                DateTime d = new DateTime(Int64.Parse(Request.QueryString["ts"]));
                double TotalDays = (DateTime.Now - d).TotalDays;
                if (cid != null) {
                    Customer cust = Business.GetCustomerByID(cid.Trim());
                    if (cust != null) {
                        // An empty TempPassword is rejected, which is the state a successful reset
                        // leaves behind.
                        if (TotalDays > 1)
                            IsLinkValid = false;
                        else if (cust.TempPassword == "")
                            IsLinkValid = false;
                        else if (String.Compare(cust.TempPassword, tempcode, true) == 0) {
                            IsLinkValid = true;
                           
                        }
                        else
                            IsLinkValid = false;
                    }
                    else
                        IsLinkValid = false;
                }
                else
                    IsLinkValid = false;
            }
            else
                IsLinkValid = false;
            if (lblMessage1.Text != "") {
                ToastSuccess.Attributes.Add("style", "display:none");
            }

        }
        protected void btnReset_Password(object sender, EventArgs e) {
        
                // All three must hold: Istrue from the client form, a postback, and the verdict
                // Page_Load just computed.
                if (Istrue.Value == "true" && IsPostBack && IsLinkValid)
                {
                    string strCid = Request.QueryString["cid"];
                    landevo.sforce.webapps.Customer cust = Business.GetCustomerByID(strCid.Trim());
                    // Every customer gets the hashed Password; only UseEncryptedPassword customers
                    // also get EncryptedPassword from Encrypt with Global.arrKey and Global.arrIV.
                    if (cust.UseEncryptedPassword)
                    {
                        cust.Password = EncryptDecrypt.GenerateSHA256Hash(edPassword.Text);
                        cust.EncryptedPassword = EncryptDecrypt.Encrypt(edPassword.Text, Global.arrKey, Global.arrIV);
                    }
                    else
                        cust.Password = EncryptDecrypt.GenerateSHA256Hash(edPassword.Text);

                    // Clearing this makes the link fail Page_Load's TempPassword check on any
                    // later visit.
                    cust.TempPassword = "";
                    eError err = Business.Update(cust, cust);
                    // Only ErrorCode 0 shows the success toast and marks the link used; any other
                    // code adds nothing to the page.
                    if (err.ErrorCode == 0)
                    {
                        lblMessage1.Text = "Your password changed successfully.";
                        ToastSuccess.Attributes.Add("style", "display:inline-block");
                        IsLinkValid = false;
                    }
                }
                else
                {
                    // In the fallback branch, a client startup call to setToaser() is registered.
                    this.Page.ClientScript.RegisterStartupScript(this.GetType(), "myScript", "setToaser();", true);
                }
            
        }
        protected void btnRedirect_To_Login(object sender, EventArgs e) {
                // Passing true ends the current response once the redirect is issued.
                Response.Redirect(Request.ApplicationPath + "/Login.aspx", true);
        }
    }
}
