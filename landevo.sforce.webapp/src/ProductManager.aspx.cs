/*
 * Admin page for the product catalogue: a grid lists products, a details view edits or inserts
 * one, and deletes need a confirmation step. The insert, update and delete handlers cancel the
 * controls' own data-source operations and go through the Business layer with the current user,
 * then write the outcome to lbError and rebind the grid. A delete spans two requests: the grid's
 * delete stores the key in DeleteID and shows panelMessage, and btnYes or btnNo then completes or
 * abandons it. btnSaveToFile serialises the result of a product search to App_Data/Products.dat.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using landevo.sforce.webapp.code;
using landevo.sforce.webapps;
using landevo.platform;

public partial class ProductManager : System.Web.UI.Page
{
    protected void Page_Load(object sender, System.EventArgs e)
    {
        bool bIsAdmin = false;
        // Admin status is read from the session object here rather than through Global.User; a
        // missing session user counts as not admin.
        if (Session["User"] != null)
        {
            Customer oCustomer = (Customer)Session["User"];
            bIsAdmin = oCustomer.IsAdmin;
        }

        if (!bIsAdmin)
        {
            Response.Redirect(Request.ApplicationPath + "/Login.aspx?action=timedout", true);
        }
    }

    protected void devailViewCustomers_ItemInserting(object sender, DetailsViewInsertEventArgs e)
    {
        e.Cancel = true;
        // View2Object builds a new Product from the form values.
        Product item = (Product)landevo.sforce.webapp.code.Business.View2Object(typeof(Product), e.Values);
        eError err = landevo.sforce.webapp.code.Business.Add(item, Global.User(Context));
        switch (err.ErrorCode)
        {
            // A duplicate value is reported with the EmailAlreadyExists message; any other result
            // goes through ErrorText, with the success text as fallback.
            case ErrorCode.DUPLICATE_VALUE:
                {
                    lbError.Text = Resources.Errors.EmailAlreadyExists;
                    break;
                }
            default:
                {
                    lbError.Text = landevo.sforce.webapp.code.Business.ErrorText(err, Resources.Errors.SuccessAdd);
                    break;
                }
        }

        gridViewProducts.DataBind();
    }
    protected void gridViewCustomers_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        e.Cancel = true;
        panelMessage.Visible = true;
        // Only the key is kept here; the delete waits for btnYes, which reads DeleteID on a later
        // postback.
        DeleteID.Value = (string)e.Keys[0];
    }
    protected void devailViewCustomers_ItemUpdating(object sender, DetailsViewUpdateEventArgs e)
    {
        e.Cancel = true;
        // The product is reloaded by the grid's selected key, and View2Object then overlays the
        // edited values onto that loaded object.
        Product item = landevo.sforce.webapp.code.Business.GetProductById((string)gridViewProducts.SelectedDataKey.Value);

        landevo.sforce.webapp.code.Business.View2Object(typeof(Product), e.NewValues, item);
      
        eError err = landevo.sforce.webapp.code.Business.Update(item, Global.User(Context));
        lbError.Text = landevo.sforce.webapp.code.Business.ErrorText(err, Resources.Errors.SuccessUpdate);
        detailViewProduct.ChangeMode(DetailsViewMode.ReadOnly);
        gridViewProducts.DataBind();
    }
    protected void btnInsert_Click(object sender, System.EventArgs e)
    {
        if (detailViewProduct.CurrentMode == DetailsViewMode.ReadOnly)
        {
            detailViewProduct.ChangeMode(DetailsViewMode.Insert);
            btnInsert1.Visible = false;
        }
    }
    protected void btnEdit_Click(object sender, System.EventArgs e)
    {
        btnInsert1.Visible = false;
    }
    protected void btnUpdate_Click(object sender, System.EventArgs e)
    {
        switch (detailViewProduct.CurrentMode)
        {
            case DetailsViewMode.Edit:
                // UpdateItem and InsertItem raise ItemUpdating and ItemInserting, which run the
                // handlers above; passing true makes the details view validate the page first.
                detailViewProduct.UpdateItem(true);
                break;
            case DetailsViewMode.Insert:
                detailViewProduct.InsertItem(true);
                break;
        }

        detailViewProduct.ChangeMode(DetailsViewMode.ReadOnly);
        btnInsert1.Visible = true;
    }
    protected void btnUpdateCancel_Click(object sender, System.EventArgs e)
    {
        btnInsert1.Visible = true;
    }
    protected void btnYes_Click(object sender, System.EventArgs e)
    {
        panelMessage.Visible = false;

        Product item = new Product();
  

        item = landevo.sforce.webapp.code.Business.GetProductById(DeleteID.Value);
        if (item != null)
        {
            eError[] err = landevo.sforce.webapp.code.Business.Delete(new eObject[] { item }, Global.User(Context));
            lbError.Text = landevo.sforce.webapp.code.Business.ErrorText(err, Resources.Errors.SuccessDelete);
            gridViewProducts.DataBind(); 
        }
        // Cleared whether or not the product was found, so the next confirmation starts with no
        // stored key.
        DeleteID.Value = "";
    }
    protected void btnNo_Click(object sender, System.EventArgs e)
    {
        panelMessage.Visible  = false;
    }
    protected void btnSaveToFile_Click(object sender, System.EventArgs e)
    {
        try
        {
            Business bus = new Business();
            // Searches with empty strings and -1 arguments, and the returned array is serialised
            // as-is.
            Product[] arr = bus.SearchProduct("", "", false, -1, -1);
            landevo.utils.Serialize.Save(Global.ApplicationPath + "App_Data" + System.IO.Path.DirectorySeparatorChar + "Products.dat", arr);
            lbError.Text = Resources.Errors.SuccessUpdate;
        }
        catch (Exception x)
        {
            // An exception is logged and its message shown instead of propagating to the page.
            Global.Log(x, true);
            lbError.Text = x.Message;
        }

    }
    protected void btnSearch_Click(object sender, System.EventArgs e)
    {
        gridViewProducts.DataBind(); 
    }
}
