/*
 * Lets an admin set a subscription's MaxServers count from a drop-down list. Every request checks
 * for an admin first. The first display stores the subscription ID in a hidden field and
 * preselects the list and the label with the current count. The save handler reloads the
 * subscription, takes the chosen list value as the new count and saves it through Business.Update.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


using landevo.sforce.webapps;
using landevo.sforce.webapp.code;

using landevo.platform;
using landevo.sforce.webapp.code.business;

public partial class UpdateMaxServerProfiles : System.Web.UI.Page
{  
    protected void Page_Load(object sender, EventArgs e)
    {
        Customer c = Global.User(Context);
        bool isAdmin = false;

        if (c != null)
            isAdmin = c.IsAdmin;
        if (isAdmin == false)
        {
            Response.Redirect(Request.ApplicationPath + "/Login.aspx?action=timedout", true);
            return;
        }

        if (!IsPostBack && !IsCallback)
        {
            hdnID.Value = Request.Params["ID"];
            Subscription s = Business.GetSubscriptionByID(hdnID.Value);
            if (s != null)
            {

                FTPAttachmentsSettings ftpSetting = (FTPAttachmentsSettings)Business.GetSettings(s, typeof(FTPAttachmentsSettings));
                // The list is preselected by the count's text, so its item values are expected to
                // be plain integers that include the current count.
                cmbExtend.SelectedValue = s.MaxServers.ToString();
                lbCurrentServers.Text = s.MaxServers.ToString();
            }
        }
    }

    protected void btnExtendExpiration_Click(object sender, EventArgs e)
    {
        Subscription s = Business.GetSubscriptionByID(hdnID.Value);
      
        if (s != null)
        {
            // int.Parse expects the selected value to be an integer string; the list is the only
            // source of the new count.
            s.MaxServers = int.Parse(cmbExtend.SelectedValue);

            eError error = Business.Update(s, Global.User(Context));
            if (error.ErrorCode == ErrorCode.NoError)
            {
                lbError.Text = Resources.Errors.SuccessUpdate;
                // The label changes only after a successful save, so on failure it still shows the
                // previous count.
                lbCurrentServers.Text = s.MaxServers.ToString();
            }
            else
                lbError.Text = error.ErrorMessage;        
        }
    }

    protected System.Web.UI.ScriptManager ScriptManager;
    protected System.Web.UI.UpdatePanel UpdatePanel;
    protected System.Web.UI.WebControls.HiddenField hdnID;
    protected System.Web.UI.WebControls.Label lbError;
    protected System.Web.UI.WebControls.Label lbCurrentServers;
    protected System.Web.UI.WebControls.DropDownList cmbExtend;
    protected landevo.web.controls.ImageButton btnExtendExpiration;
}
