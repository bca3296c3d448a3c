/*
 * Admin page that, on first load only, shows the Salesforce org ID of the customer named by the
 * CustomerID request parameter, and only when the logged-in user is an admin.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using landevo.sforce.webapps;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.sforce;

namespace landevo.sforce.webapp.admin
{
    public partial class GenerateLicense : System.Web.UI.Page
    {
        protected Customer m_loggedinUser = null;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The user is looked up on every load, postbacks included, though only the first load
            // uses it here.
            m_loggedinUser = Global.User(Context);

            if (!IsPostBack)
            {
                if (m_loggedinUser != null)
                {
                    string strCustomerID = Request.Params["CustomerID"];
                    // A missing or empty CustomerID, or a non-admin user, leaves the label
                    // unchanged.
                    if (m_loggedinUser.IsAdmin && strCustomerID != null && strCustomerID.Length > 0)
                    {
                        Customer customer = Business.GetCustomerByID(strCustomerID);
                        lbSforceOrgID.Text = customer.OrgID;
                    }

                }

            }
        }

    }
}
