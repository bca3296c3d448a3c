/*
 * Lets the signed-in customer edit their profile in a DetailsView while keeping a browser refresh
 * from repeating the last update. Page_Load keeps a token in both ViewState and Session and
 * replaces it on every postback; IsPageRefresh is set when the posted ViewState copy no longer
 * matches the Session copy. The update handler cancels the view's own update and saves the entered
 * values itself, unless the user name belongs to another customer.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ServiceModel;

using landevo.sforce.webapp;
using landevo.sforce.webapp.code;
using landevo.sforce.webapps;
using landevo.platform;

public partial class ProfilePage : System.Web.UI.Page
{
    /// <summary>
    /// Set in Page_Load before control events run, then read by the update handler during the same
    /// request.
    /// </summary>
    bool IsPageRefresh = false;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Customer customer = Global.User(Context);
            if (customer == null)
            {
                Response.Redirect(Request.ApplicationPath + "/Login.aspx?action=timedout", true);
                return;
            }
            ViewState["postids"] = Guid.NewGuid().ToString();
            Session["postid"] = ViewState["postids"].ToString();
        }
        else
        {
            // A resubmitted older response carries a ViewState token that a later postback has
            // already replaced in Session, so the two differ.
            if (ViewState["postids"].ToString() != Convert.ToString(Session["postid"]))
            {
                IsPageRefresh = true;
            }
            Session["postid"] = Guid.NewGuid().ToString();
            ViewState["postids"] = Session["postid"].ToString();
        }
    }


    protected void devailViewCustomers_ItemUpdating(object sender, DetailsViewUpdateEventArgs e)
    {
        // Stops the DetailsView from running its data source update; the save goes through
        // Business.Update below instead.
        e.Cancel = true;
        Customer customer = (Customer)Business.View2Object(Global.User(Context), e.NewValues);
        // Null means no customer holds the entered user name, so it is free to save.
        Customer cust = Business.GetCustomerByUserName(customer.UserName);
        if (cust == null)
        {
            if (!IsPageRefresh)
            {
                customer.ID = (String)e.Keys["ID"];
                eError err = Business.Update(customer, Global.User(Context));
                lbError.Text = Business.ErrorText(err, Resources.Errors.SuccessAdd);
                if (lbError.Text != null) { toast.Attributes.Add("style", "display:inline-block"); } else { toast.Attributes.Add("style", "display:none"); }
                detailViewCustomer.DataBind();
                detailViewCustomer.ChangeMode(DetailsViewMode.ReadOnly);
            }
            else
            {
                if (lbError.Text == "")
                {
                    toast.Attributes.Add("style", "display:none");
                }
            }
        }
        else if (cust != null && cust.ID == customer.ID)
        {
            // The name belongs to the customer being edited, so the save goes ahead; here Update
            // runs before the refresh check.
            customer.ID = (String)e.Keys["ID"];
            eError err = Business.Update(customer, Global.User(Context));
            if (!IsPageRefresh)
            {
                lbError.Text = Business.ErrorText(err, Resources.Errors.SuccessAdd);
                if (lbError.Text != null) { toast.Attributes.Add("style", "display:inline-block"); } else { toast.Attributes.Add("style", "display:none"); }
                detailViewCustomer.DataBind();
                detailViewCustomer.ChangeMode(DetailsViewMode.ReadOnly);
            }
            else
            {
                if (lbError.Text == "")
                {
                    toast.Attributes.Add("style", "display:none");
                }
            }
        }
        else
        {
            // A match with any other ID means a different customer owns the user name, so the
            // ProfileFound status is shown instead of saving, unless another status text is
            // already there.
            if (!IsPageRefresh)
            {
                if (lbStatusMsg.Text == "" || lbStatusMsg.Text == Resources.Status.ProfileFound)
                {
                    lbStatusMsg.Text = Resources.Status.ProfileFound;
                    toastStatusMsg.Attributes.Add("style", "display:inline-block");
                }
                
            }
            else
            {
                toastStatusMsg.Attributes.Add("style", "display:none");
            }
        }
    }

    protected void Customer_Selected(object sender, ObjectDataSourceStatusEventArgs e)
    {
    }

    protected void detailViewCustomer_DataBound(object sender, EventArgs e)
    {
    }

    protected void btnEdit_Click(object sender, EventArgs e)
    {
        // Entering edit mode hides the result toast unless an error text is present.
        if (lbError.Text == "")
        {
            toast.Attributes.Add("style", "display:none");
        }
    }
}
