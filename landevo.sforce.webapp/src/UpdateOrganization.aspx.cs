/*
 * Lets an admin change a customer's org ID and, for sandbox customers, the parent org ID. Each
 * request checks for an admin. The first display stores the customer ID, shows the sandbox marker
 * and parent org ID only for sandbox customers, and locks the org ID box once it holds 15 or more
 * characters. Each overwrite checkbox unlocks its text box and shows its save button, and
 * unticking locks and hides them again. Both save handlers reload the customer by the stored ID,
 * change one field and save through Business.Update.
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

public partial class UpdateOrganization : System.Web.UI.Page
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
            // Reads CustomerID, not ID, from the request; this value drives both save handlers.
            hdnID.Value = Request.Params["CustomerID"];
            Customer cust = Business.GetCustomerByID(hdnID.Value);
            if (cust != null)
            {
                // For sandbox customers the parent org ID starts read-only with its overwrite box
                // cleared; for other customers the whole parent section is hidden.
                if (cust.IsSandbox)
                {
                    lbSandbox.Text = "(Sandbox)";
                    edParentOrgID.Text = cust.ParentOrgID;
                    edParentOrgID.ReadOnly = true;
                    chkOverwriteParentOrgId.Checked = false;
                }
                else
                {
                    parentOrgId.Visible = false;
                    edParentOrgID.Visible = false;
                    chkOverwriteParentOrgId.Visible = false;
                }
                edOrgID.Text = cust.OrgID;

                // An org ID of 15 or more characters stays locked until chkOverwrite is ticked; a
                // shorter or missing one stays editable.
                if (cust.OrgID != null && cust.OrgID.Length >= 15)
                {
                    edOrgID.ReadOnly = true;
                    chkOverwrite.Checked = false;
                }
            }
        }
    }

    protected void btnUpdateParentOrgId_Click(object sender, EventArgs e)
    {
        Customer cust = Business.GetCustomerByID(hdnID.Value);

        if (cust != null)
        {
            // The text must be exactly 15 characters long before trimming, and the trimmed value
            // is what gets stored.
            if (edParentOrgID.Text != "" && edParentOrgID.Text.Length == 15)
            {
                cust.ParentOrgID = edParentOrgID.Text.Trim();
                eError error = Business.Update(cust, Global.User(Context));
                if (error.ErrorCode == ErrorCode.NoError)
                    lbError.Text = Resources.Errors.SuccessUpdate;
                else
                    lbError.Text = error.ErrorMessage;
            }
            else
                lbError.Text = "Please Enter valid Parent Org id.";
        }
        else
            lbError.Text = Resources.Errors.NoSuchUser;
    }

    protected void btnExtendExpiration_Click(object sender, EventArgs e)
    {

        Customer cust = Business.GetCustomerByID(hdnID.Value);

        if (cust != null)
        {
            string newOrgId = edOrgID.Text.Trim();
            // A blank box clears the org ID without running the duplicate check.
            if (newOrgId.Length == 0)
                cust.OrgID = "";
            else
            {
                // Any customer already holding the new org ID blocks the save, and that account's
                // email appears in the message. Only an org ID no customer holds is assigned.
                Customer c1 = Business.GetCustomerByOrgID(newOrgId);
                if (c1 != null)
                {
                    lbError.Text = String.Format(Resources.Status.AnotherAccountAlreadyLinked, c1.Email);
                    return;
                }
                else
                    cust.OrgID = newOrgId;
            }
            eError error = Business.Update(cust, Global.User(Context));
            if (error.ErrorCode == ErrorCode.NoError)
                lbError.Text = Resources.Errors.SuccessUpdate;
            else
                lbError.Text = error.ErrorMessage;
        }
        else
            lbError.Text = Resources.Errors.NoSuchUser;
    }
    protected void chkOverwrite_CheckedChanged(object sender, EventArgs e)
    {
        // Ticking unlocks the org ID box and shows its save button; unticking hides the button and
        // locks the box again.
        if (chkOverwrite.Checked)
        {
            edOrgID.ReadOnly = false;
            btnExtendExpiration.Visible = true;
        }
        else
        {
            btnExtendExpiration.Visible = false;
            edOrgID.ReadOnly = true;
        }
    }
    protected void chkOverwriteParentOrgId_CheckedChanged(object sender, EventArgs e)
    {
        // Same pattern as chkOverwrite, applied to the parent org ID box and its save button.
        if (chkOverwriteParentOrgId.Checked)
        {
            edParentOrgID.ReadOnly = false;
            btnUpdateParentOrgId.Visible = true;
        }
        else
        {
            btnUpdateParentOrgId.Visible = false;
            edParentOrgID.ReadOnly = true;
        }
    }

    protected System.Web.UI.ScriptManager ScriptManager;
    protected System.Web.UI.UpdatePanel UpdatePanel;
    protected System.Web.UI.WebControls.HiddenField hdnID;
    protected System.Web.UI.WebControls.Label lbError;
    protected System.Web.UI.HtmlControls.HtmlTableCell parentOrgId;
    protected System.Web.UI.WebControls.TextBox edParentOrgID;
    protected System.Web.UI.WebControls.CheckBox chkOverwriteParentOrgId;
    protected landevo.web.controls.ImageButton btnUpdateParentOrgId;
    protected System.Web.UI.WebControls.Label lbSandbox;
    protected System.Web.UI.WebControls.TextBox edOrgID;
    protected System.Web.UI.WebControls.CheckBox chkOverwrite;
    protected landevo.web.controls.ImageButton btnExtendExpiration;
}
