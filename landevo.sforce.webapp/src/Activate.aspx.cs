/*
 * Passes the signed-in customer and the trimmed activation code to Business.Activate once the page
 * validators pass. Any message from Activate goes into lbError.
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
using landevo.sforce.webapps;

public partial class Activate : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }

    protected void btnActivate_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            Customer customer = landevo.sforce.webapp.code.Global.User(Context);
            // Trimming drops surrounding whitespace, so a code pasted with spaces around it
            // reaches Activate without them.
            landevo.sforce.webapp.code.Business.Activate(customer, edActivationCode.Text.Trim(), lbError);
        }
    }
}
