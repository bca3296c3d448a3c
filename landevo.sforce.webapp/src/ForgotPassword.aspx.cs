/*
 * Handles a password-retrieval request. The customer found by the trimmed login gets a random
 * 8-character temporary password. Its SHA-256 hash is saved through the business layer and its
 * plain value is then mailed with the SendPassword template. A failed lookup or save shows a
 * message in lbError and stops there.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using landevo.utils;
using landevo.platform;
using landevo.sforce.webapps;
using landevo.sforce.webapp;
using landevo.sforce.webapp.code;

public partial class ForgotPassword : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void btnRetreive_Click(object sender, EventArgs e)
    {
        Customer customer = landevo.sforce.webapp.code.Business.GetCustomerByUserName(edLogin.Text.Trim());
        if (customer == null)
        {
            lbError.Text = Resources.Errors.UserNotExist;
            return;
        }

        string strRandom = landevo.utils.Random.String(8);
        customer.TempPassword = landevo.utils.EncryptDecrypt.GenerateSHA256Hash(strRandom);
        eError err = landevo.sforce.webapp.code.Business.Update(customer, customer);
        if (!err.Success)
        {
            lbError.Text = err.ErrorMessage;
            return;
        }
        // Update has already run with the hash, so only the mail below sees the plain value on
        // this in-memory object.
        customer.TempPassword = strRandom;
        Global.SendMail(customer, "SendPassword", customer.Email, null, null, null, lbError);
    }
}
