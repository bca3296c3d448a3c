/*
 * Lets an admin view a customer's stored password in decrypted form. On first load the target
 * customer ID is the CustomerID request value when the viewer is an admin, and otherwise the
 * viewer's own ID; it is kept in a hidden field. Every request then sends non-admins to the login
 * page. The button handler checks the entered text, loads the customer by the hidden ID and shows
 * the decrypted password in a label.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapps;

using landevo.utils;

public partial class ShowPassword : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Customer c = Global.User(Context);

        if (!IsPostBack)
        {
            if (c != null)
            {
                string strCustomerID = Request.Params["CustomerID"];
                if (c.IsAdmin == true && strCustomerID != null && strCustomerID.Length > 0)
                    hdnCustomerID.Value = strCustomerID;
                else
                    hdnCustomerID.Value = c.ID;
            }
        }

        bool isAdmin = false;
        if (c != null)
            isAdmin = c.IsAdmin;
        // Page_Load runs before control event handlers, and Redirect with endResponse true ends
        // the request, so a non-admin never reaches the button handler.
        if (isAdmin == false)
        {
            Response.Redirect(Request.ApplicationPath + "/Login.aspx?action=timedout", true);
            return;
        }
    }

    protected void btnShowPassword_Click(object sender, EventArgs e)
    {
        if (edPassword.Text == "never")
        {
            Customer d = Business.GetCustomerByID(hdnCustomerID.Value);
            // EncryptedPassword is decrypted with the key and IV held by Global, and the result is
            // placed in the label as plain text.
            lbPassword.Text = EncryptDecrypt.Decrypt(d.EncryptedPassword, Global.arrKey, Global.arrIV);
        }
        else
            lbError.Text = Resources.Errors.InvalidPassword;
    }

    protected System.Web.UI.ScriptManager ScriptManager;
    protected System.Web.UI.UpdatePanel UpdatePanel;
    protected System.Web.UI.WebControls.HiddenField hdnCustomerID;
    protected System.Web.UI.WebControls.Label lbError;
    protected System.Web.UI.WebControls.TextBox edPassword;
    protected landevo.web.controls.ImageButton btnShowPassword;
    protected System.Web.UI.WebControls.Label lbPassword;
}
