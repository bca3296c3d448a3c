/*
 * Admin page for managing customer accounts: a grid lists customers, and a details view adds or
 * edits one. Each row also has actions to delete, send mail, reset a password or unlink
 * Salesforce. Page_Load sends anyone whose session user is not an admin to the login page. The
 * details view's insert and update events are cancelled and carried out here through Business; the
 * save button triggers them by calling InsertItem or UpdateItem. Deleting takes two steps: the
 * customer ID is stored in DeleteID with a confirm panel shown, then btnYes_Click or btnNo_Click
 * completes or drops it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using landevo.sforce.webapp.code;
using landevo.sforce.webapps;
using landevo.web.controls;
using landevo.platform;
using System.Data.SqlClient;
using landevo.db;
using landevo.utils;
using System.Text.RegularExpressions;

public partial class CustomerManager : System.Web.UI.Page {
    protected void Page_Load(object sender, EventArgs e)
    {
        bool bUserNameSame = false;
        // A missing session user counts as not an admin.
        if (Session["User"] != null) {
            Customer c = (Customer)Session["User"];
            bUserNameSame = c.IsAdmin;
        }

        if (!bUserNameSame) {
            Response.Redirect(Request.ApplicationPath + "/Login.aspx?action=timedout", true);
        }
    }

    protected void devailViewCustomers_ItemInserting(object sender, System.Web.UI.WebControls.DetailsViewInsertEventArgs e)
    {
        // Cancelling stops the details view's own data source insert, because the customer is
        // added below instead.
        e.Cancel = true;
        Customer customer = (Customer) Business.View2Object(typeof (Customer), e.Values);
        //Check to see if username is already in use
        Customer userExists = Business.GetDuplicateUserName(customer.UserName);
        // A random 8-character password is hashed with SHA-256 and only the hash is set on the
        // customer. The clear text is neither kept nor shown here.
        string strTempPassword = landevo.utils.Random.String(8);
        customer.Password = EncryptDecrypt.GenerateSHA256Hash(strTempPassword);
        if (userExists != null)
        {
            //Username already exists.
            lbError.Text = Resources.Errors.UserNameAlreadyExists;
        }
        else
        {
            eError err = Business.Add(customer, Global.User(this.Context));
            lbError.Text = Business.ErrorText(err, Resources.Errors.SuccessAdd);
            // The grid is rebound only on success, so a new row appears.
            if (err != null && err.ErrorCode == ErrorCode.NoError) {
                gridViewCustomers.DataBind();
            }
        }
    }

    protected void gridViewCustomers_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {

        panelMessage.Visible = true;
        // The second data key is taken as the customer ID. Nothing is deleted until the confirm
        // panel's Yes button is pressed.
        DeleteID.Value = (string) e.Keys[1];

    }

    protected void devailViewCustomers_ItemUpdating(object sender, System.Web.UI.WebControls.DetailsViewUpdateEventArgs e)
    {
        // The update is done by hand below, so the data source update is cancelled.
        e.Cancel = true;
        Customer curCustomer = Business.GetCustomerByID((string)gridViewCustomers.SelectedDataKey.Value);
        // Built from the edited values together with the selected customer's current record.
        Customer customer = (Customer)Business.View2Object(typeof(Customer), e.NewValues, curCustomer);
        eError err = null;
        bool bEnableEdit = false;
        try
        {
            // Accounts with encrypted passwords use the email as the username, so the email must
            // be free both as a login and as a username. It passes when neither lookup finds
            // anyone, or when the login match is this same customer whose email already equals its
            // username. A match only by username blocks the edit.
            if (curCustomer.UseEncryptedPassword)
            {
                Customer curEmail = Business.GetCustomerByLogin(customer.Email);
                Customer curUserName = Business.GetCustomerByUserName(customer.Email);
                //Check if email and username exists
                //If not we're ok
                if (curEmail == null && curUserName == null)
                    bEnableEdit = true;
                else if ((curEmail != null) && curEmail.Email == curEmail.UserName && curEmail.ID == customer.ID)
                    bEnableEdit = true;

                //We're good so far continue checking
                if (bEnableEdit)
                {
                    customer.UserName = customer.Email;
                    err = Business.Update(customer, curCustomer);
                    lbError.Text = Business.ErrorText(err, Resources.Errors.SuccessUpdate);
                    detailViewCustomers.ChangeMode(DetailsViewMode.ReadOnly);
                    gridViewCustomers.DataBind();
                }
                else
                    lbError.Text = Resources.Errors.EmailAlreadyExists;
            }
            else
            {
                // Other accounts keep a separate username. It must be present, look like an email
                // address, and not belong to another customer.
                if (customer.UserName == "" || customer.UserName == null)
                {
                    lbError.Text = "Username is require";
                    return;
                }

                if (customer.UserName != null)
                {
                    Regex emailPattern = new Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,3})+)$");
                    Match emailMatch = emailPattern.Match(customer.UserName);

                    if (!emailMatch.Success)
                    {
                        lbError.Text = "Username must be something like name@yourcompany.com.";
                        return;
                    }
                }
                
                Customer curUserName = Business.GetCustomerByUserName(customer.UserName);
                //Check if username exists
                //If not we're ok
                
                if (curUserName == null)
                    bEnableEdit = true;
                else if ((curUserName != null) &&  curUserName.ID == customer.ID)
                    bEnableEdit = true;

                //We're good so far continue checking
                if (bEnableEdit)
                {
                    
                    err = Business.Update(customer, curCustomer);
                    lbError.Text = Business.ErrorText(err, Resources.Errors.SuccessUpdate);
                    detailViewCustomers.ChangeMode(DetailsViewMode.ReadOnly);
                    gridViewCustomers.DataBind();
                }
                else
                    lbError.Text = Resources.Status.ProfileFound;
            }
        }
        catch (Exception)
        {
            // An exception in the lookups or the update ends with the ProfileFound status text
            // rather than an error page.
            lbError.Text = Resources.Status.ProfileFound;
        }
    }

    protected void btnSelect_Click(object sender, EventArgs e)
    {
        Button button = (Button) sender;
        // The calendar and date box sit in the same container as the button, so FindControl on the
        // parent reaches that row's own controls.
        Control calExpiresOn = button.Parent.FindControl("calExpiresOn");
        calExpiresOn.Visible = true;
    }

    protected void calExpiresOn_SelectionChanged(object sender, EventArgs e)
    {
        Calendar calendar = (Calendar) sender;
        TextBox edDate = (TextBox) calendar.Parent.FindControl("edExpiresOn");
        // The picked date goes into the box as a short date string in the current culture.
        edDate.Text = calendar.SelectedDate.ToShortDateString();
        calendar.Visible = false;
    }

    protected void btnInsert_Click(object sender, EventArgs e)
    {
        // Insert mode is entered only from read-only, so an edit in progress is not dropped.
        if (detailViewCustomers.CurrentMode == DetailsViewMode.ReadOnly)
        {
            detailViewCustomers.ChangeMode(DetailsViewMode.Insert);
            btnInsert1.Visible = false;
         }
    }

    protected void btnEdit_Click(object sender, EventArgs e)
    {
        Customer c = Business.GetCustomerByID((string)gridViewCustomers.SelectedDataKey.Value);
        if (c.UseEncryptedPassword)
        {
            // The third details field is hidden for customers with encrypted passwords and shown
            // for everyone else.
            detailViewCustomers.Fields[2].Visible = false;
        }
        else
        {
            detailViewCustomers.Fields[2].Visible = true;
        }

        btnInsert1.Visible = false;
    }

    protected void btnUpdate_Click(object sender, EventArgs e)
    {
        switch (detailViewCustomers.CurrentMode)
        {
            case DetailsViewMode.Edit:
                // The true argument runs validation. These calls raise ItemUpdating or
                // ItemInserting above, which do the actual save.
                detailViewCustomers.UpdateItem(true);
                break;
            case DetailsViewMode.Insert:
                detailViewCustomers.InsertItem(true);
                break;

        }
        // The view returns to read-only whatever the outcome of the save.
        detailViewCustomers.ChangeMode(DetailsViewMode.ReadOnly);
        btnInsert1.Visible = true;
    }

    protected void btnUpdateCancel_Click(object sender, EventArgs e)
    {
        btnInsert1.Visible = true;
    }

    protected void btnYes_Click(object sender, EventArgs e)
    {
        panelMessage.Visible = false;
        Customer customer = Business.GetCustomerByID(DeleteID.Value);
        if (customer != null)
        {

            // load orders associated with customer

            Business orderBusiness = new Business();
            // The customer's orders are loaded and attached so that Business.Delete receives them
            // along with the customer.
            customer.Order = orderBusiness.SearchOrder("", customer.ID, -1, -1);

            // delete customer

            eError err = Business.Delete(customer, Global.User(this.Context));
            lbError.Text = Business.ErrorText(err, Resources.Errors.SuccessDelete);
            gridViewCustomers.DataBind();
        }
        else
            lbError.Text = Resources.Errors.NoSuchUser;

        // The pending ID is cleared whether or not the customer was found.
        DeleteID.Value = "";
    }

    protected void btnNo_Click(object sender, EventArgs e)
    {
        DeleteID.Value = "";
        panelMessage.Visible = false;
    }


    protected void gridViewCustomers_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "GenerateCode")
        {
            string index = (string)e.CommandArgument;
            // Convert the row index stored in the CommandArgument
            // property to an Integer.
            index = (string)gridViewCustomers.DataKeys[System.Int32.Parse(index)].Value;
        }
    }

    protected void btnAction_Click(object sender, EventArgs e)
    {
        Button button = (Button)sender;
        // The row's hidden ID and action list are found by swapping the button's name inside its
        // UniqueID. For example, "grid$ctl02$btnAction" becomes "grid$ctl02$hdnID", so each button
        // acts on its own row.
        HiddenField edID = (HiddenField)this.FindControl(button.UniqueID.Replace("btnAction", "hdnID"));
        DropDownList cmbAction = (DropDownList)this.FindControl(button.UniqueID.Replace("btnAction", "cmbAction"));
        Customer customer = Business.GetCustomerByID(edID.Value);
        if (customer != null)
        {
            switch (cmbAction.SelectedValue)
            {
                case "Delete":
                    // Delete only asks for confirmation here; btnYes_Click does the deletion.
                    panelMessage.Visible = true;
                    DeleteID.Value = customer.ID;
                    break;
                case "SendWelcomeMail":
                    Global.SendMail(customer, "Welcome", customer.Email, null, null, null, lbError);
                    break;
                case "SendPassword":
                    if (customer == null)
                    {
                        lbError.Text = Resources.Errors.NoSuchUser;
                        return;
                    }
                    string clearPassword = landevo.utils.Random.String(8);
                    // Only the hash is saved as the temporary password. After a successful update,
                    // the clear text is put on the in-memory customer so the SendPassword mail can
                    // carry it.
                    customer.TempPassword = EncryptDecrypt.GenerateSHA256Hash(clearPassword);
                    eError err = Business.Update(customer, customer);
                    // If the update fails, no mail is sent.
                    if (!err.Success)
                    {
                        lbError.Text = err.ErrorMessage;
                        return;
                    }
                    customer.TempPassword = clearPassword;
                    Global.SendMail(customer, "SendPassword", customer.Email, null, null, null, lbError);
                    break;
                case "UnlinkSalesforce":
                    // remove Salesforce organization id associated with this customer
                    customer.OrgID = "";
                    // The blank OrgID is saved with the signed-in user passed to Update, and the
                    // grid is rebound either way.
                    eError res = Business.Update(customer, Global.User(this.Context));
                    if (res.Success) {
                        lbError.Text = Resources.Errors.SuccessUpdate;
                    } else {
                         lbError.Text = res.ErrorMessage;
                    }
                    gridViewCustomers.DataBind();
                    break;
                case "UpdateOrganization":

                    // Passes the customer ID to the organization page on the query string.
                    Response.Redirect(Request.ApplicationPath + "/admin/UpdateOrganization.aspx?CustomerID=" + edID.Value);

                    break;
            }
        }
        else
            lbError.Text = Resources.Errors.NoSuchUser;
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        gridViewCustomers.DataBind();
    }
    protected void ShowHideShowPasswordFun(object sender, EventArgs e)
    {
        Customer customer = (Customer)Session["User"]; ;
        DropDownList cmbAction = new DropDownList();
        cmbAction.Items.Clear();
        // Only admins whose role is exactly "Admin" get the Show Password entry, inserted at
        // position 4 in each row's list, so each list needs at least four items first. For
        // everyone else the entry is removed by its text, which does nothing if it is absent.
        if (customer != null && customer.IsAdmin && customer.Role == "Admin")
        {
            for (int i = 0; i < gridViewCustomers.DataKeys.Count; i++)
            {
                cmbAction = (DropDownList)gridViewCustomers.Rows[i].FindControl("cmbAction");
                cmbAction.Items.Insert(4, new ListItem("Show Password", "ShowPassword"));
            }
        }
        else
        {
            for (int i = 0; i < gridViewCustomers.DataKeys.Count; i++)
            {
                cmbAction = (DropDownList)gridViewCustomers.Rows[i].FindControl("cmbAction");
                cmbAction.Items.Remove("Show Password");
            }
        }
    }
}
