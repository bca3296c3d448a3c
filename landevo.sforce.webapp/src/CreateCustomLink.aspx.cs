/*
 * Manages custom link records for the FTP attachment object. Links are listed in a grid, one link
 * is shown in a details view, and create, update and delete go through AttachFTPLink against
 * Salesforce. The service is loaded once the login control raises its success event. The insert
 * and update handlers cancel the view's own data operation, copy the form values into an
 * AttachFTPLink with GetLinkObject, save it directly and rebind. ShowHideRows hides details rows
 * by index for the chosen action, and m_strAction carries that action between handlers.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.Specialized;

using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapp.code.business;

public class help_FTPAttachments_CreateCustomLink : System.Web.UI.Page
{
    private SFService m_service = null;
    /// <summary>
    /// Row indexes to hide in the details view; ShowHideRows replaces them for each action.
    /// </summary>
    public int[] m_arrHideRows = new int[] { 8,9,10,11 }; 
    public string m_strAction = "Attach";
    /// <summary>
    /// Holds the last link built on insert.
    /// </summary>
    public AttachFTPLink linkToSendEmail = new AttachFTPLink();

    protected ScriptManager ScriptManager;
    protected UpdatePanel panelPage;
    protected UpdatePanel panelLogin;
    protected UpdateProgress UpdateProgress1;
    protected controls_SalesforceLogin sforceLogin;
    protected UpdatePanel panelMain;
    protected ObjectDataSource AttachFTPLinks;
    protected ObjectDataSource AttachFTPLinkView;
    protected HiddenField hdAttachmentObject;
    protected ObjectDataSource LinkableObjects;
    protected HtmlGenericControl errorbox;
    protected Label lbError;
    protected HtmlGenericControl successbox;
    protected Label lbSuccess;
    protected DetailsView detailsView;
    protected UpdateProgress UpdateProgress;
    protected Button btnNew1;
    protected TextBox edSearch;
    protected ImageButton ImageButton1;
    protected GridView gridLinks;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack && !IsCallback)
            sforceLogin.Message = Resources.Messages.LoginWithCustomizeAppRights;
        // Attached on every request, because event subscriptions are not kept across postbacks.
        sforceLogin.OnSuccess += new controls_SalesforceLogin.OnSuccessDelegate(sforceLogin_OnSuccess);
        // Both message boxes are reset and hidden on each request; the handlers below show one
        // when needed.
        lbError.Text = Resources.Errors.NoErrorMsg;
        lbSuccess.Text = Resources.Errors.NoErrorMsg;
        successbox.Visible = false;
        errorbox.Visible = false;
    }

    /// <summary>
    /// Both branches show the main panel and load the service and attachment object name from the
    /// session. The first branch also reloads the browser page once, when the login has just
    /// happened.
    /// </summary>
    private void sforceLogin_OnSuccess(bool bIsAlreadyLoggedIn)
    {
        if (controls_SalesforceLogin.SfService != null)
        {
            panelMain.Visible = true;
            panelLogin.Visible = false;
            m_service = SFService.GetService(Session);
            if(m_service != null)
                hdAttachmentObject.Value = Package.GetAPIName(ObjectName.FTPAttachment, m_service.Package.Name);

            if (!bIsAlreadyLoggedIn)
                ScriptManager.RegisterClientScriptBlock(this, GetType(), "Refresh", "self.location.reload();", true);
        }
        else
        {
            panelMain.Visible = true;
            panelLogin.Visible = false;

            m_service = SFService.GetService(Session);

            if (m_service != null)
                hdAttachmentObject.Value = Package.GetAPIName(ObjectName.FTPAttachment, m_service.Package.Name);
        }
    }


    protected void gridLinks_DataBound(object sender, EventArgs e)
    {
        if (gridLinks.Rows.Count > 0)
        {
            // The selected record is rebound into the details view unless the view is in insert
            // mode.
            if (gridLinks.SelectedIndex >= 0 && detailsView.CurrentMode != DetailsViewMode.Insert)
                detailsView.DataBind();
        }
    }

    protected void detailsView_ItemInserting(object sender, DetailsViewInsertEventArgs e)
    {
        // Cancelling stops the data source's own insert; the link is saved here through
        // AttachFTPLink.CreateLink instead.
        e.Cancel = true;
        AttachFTPLink newLink = new AttachFTPLink();
        // for sending mail 
        linkToSendEmail =  newLink = GetLinkObject(e.Values, newLink);
        m_strAction = newLink.Action;
        ShowHideRows();
        landevo.sforce.webapp.Sforce.SaveResult sResult = AttachFTPLink.CreateLink(m_service, newLink);
        if (sResult.success)
        {
            lbSuccess.Text = Resources.Errors.SuccessUpdate;
            successbox.Visible = true;

            detailsView.DataBind();
            detailsView.ChangeMode(DetailsViewMode.ReadOnly);
            gridLinks.DataBind();
        }
        else
        {
            lbError.Text = SFBusiness.GetErrorMessage(sResult.errors);
            errorbox.Visible = true;
        }


    }

    /// <summary>
    /// Copies form values into the link and strips leading slashes and backslashes from the folder.
    /// A server ending in a backslash or no slash gets a trailing slash: "host\" and "host" both
    /// become "host/", while "host/" is left as is.
    /// </summary>
    protected AttachFTPLink GetLinkObject(IOrderedDictionary data, AttachFTPLink linkUpdate)
    {
        linkUpdate = (AttachFTPLink)Business.View2Object(typeof(AttachFTPLink), data, linkUpdate);
        if (linkUpdate.Folder != null && linkUpdate.Folder.Length > 0)
            linkUpdate.Folder = linkUpdate.Folder.TrimStart(new char[] { '/', '\\' });

        string strServer = linkUpdate.Server;
        if (!string.IsNullOrEmpty(strServer))
        {
            strServer = strServer.TrimEnd('\\');
            if(!strServer.EndsWith("/"))
            {
                strServer += "/";
                linkUpdate.Server = strServer;
            }
        }

        DropDownList cmbLinkObject = (DropDownList)detailsView.FindControl("cmbLinkObject");
        // The package name falls back to Package.GetPackageName() when no service has been loaded.
        PackageName packageName = PackageName.Salesforce;
        if (m_service == null)
            packageName = Package.GetPackageName();
        else if (m_service.Package != null)
            packageName = m_service.Package.Name;

        if (cmbLinkObject != null)
        {
            string strDisplayType = cmbLinkObject.SelectedValue;
            
            // For Attach and Send Mail the target is the selected object's label, unless display
            // type M picks the FTP attachment object; other actions always target the FTP
            // attachment object. FieldValue becomes a merge field such as {!Account.Id}, built
            // from the label text.
            if (linkUpdate.Action == "Attach" || linkUpdate.Action == "Send Mail")
            {
                if (linkUpdate.DisplayType == "M")
                    linkUpdate.Object = Package.GetAPIName(ObjectName.FTPAttachment, packageName);
                else
                    linkUpdate.Object = cmbLinkObject.SelectedItem.Text;
            }
            else
                linkUpdate.Object = Package.GetAPIName(ObjectName.FTPAttachment, packageName);

            linkUpdate.FieldName = cmbLinkObject.SelectedValue;
            linkUpdate.FieldValue = "{!" + cmbLinkObject.SelectedItem.Text + ".Id}";

        }
        return linkUpdate;
    }

    protected void detailsView_ItemUpdating(object sender, DetailsViewUpdateEventArgs e)
    {
        e.Cancel = true;
        // Starts from the stored record for the grid's selected key, then overlays the edited
        // values.
        AttachFTPLink linkUpdate = AttachFTPLink.GetFTPAttachmentLink(m_service, (string)gridLinks.SelectedValue);

        linkUpdate = GetLinkObject(e.NewValues, linkUpdate);

        m_strAction = linkUpdate.Action;
        ShowHideRows();

        landevo.sforce.webapp.Sforce.SaveResult sResult = AttachFTPLink.UpdateLink(m_service, linkUpdate);
        if (sResult.success)
        {
            lbSuccess.Text = Resources.Errors.SuccessUpdate;
            successbox.Visible = true;
        }
        else
        {
            lbError.Text = SFBusiness.GetErrorMessage(sResult.errors);
            errorbox.Visible = true;
        }
        // Unlike insert, the view returns to read-only and rebinds even when the save fails.
        detailsView.DataBind();
        detailsView.ChangeMode(DetailsViewMode.ReadOnly);
        gridLinks.DataBind();
    }

    protected void gridLinks_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        e.Cancel = true;
        // Deletes by the row's ID key and cancels the grid's own delete.
        landevo.sforce.webapp.Sforce.DeleteResult sResult = AttachFTPLink.DeleteLink(m_service, (string)e.Keys["ID"]);
        if (sResult.success)
        {
            lbSuccess.Text = Resources.Errors.SuccessDelete;
            successbox.Visible = true;
        }
        else
        {
            lbError.Text = SFBusiness.GetErrorMessage(sResult.errors);
            errorbox.Visible = true;
        }
        gridLinks.DataBind();
    }

    protected void btnNew_Click(object sender, EventArgs e)
    {
        detailsView.ChangeMode(DetailsViewMode.Insert);

        
    }

    /// <summary>
    /// Makes every row visible, then hides the rows listed for m_strAction. For example, Send Mail
    /// hides rows 6 and 7 and an unknown action hides row 13; indexes beyond the row count are
    /// skipped.
    /// </summary>
    protected void ShowHideRows()
    {
        foreach (DetailsViewRow dtRow in detailsView.Rows)
            dtRow.Visible = true;

        switch (m_strAction)
        {
            case "Attach":
                {
                    m_arrHideRows = new int[] { 8, 9, 10, 11 };
                    break;
                }

            case "Send Mail":
                {
                    m_arrHideRows = new int[] { 6, 7 };
                    break;
                }

            case "View":
            case "Update":
            case "Delete":
                {
                    m_arrHideRows = new int[] { 1,6,7,8,9,10,11 };
                    break;
                }

            default:
                {
                    m_arrHideRows = new int[] { 13 };
                    break;
                }

        }
        foreach (int row in m_arrHideRows)
        {
            if (detailsView.Rows.Count > row)
                detailsView.Rows[row].Visible = false;
        }
    }

    /// <summary>
    /// Re-enables every link type and applies row visibility. For View, Update and Delete it also
    /// disables type M and forces type B to be selected.
    /// </summary>
    protected void cmbLinkAction_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList cmbLinkAction = (DropDownList)sender;
        DropDownList cmbLinkType = (DropDownList)cmbLinkAction.Parent.FindControl("cmbLinkType");
        if (cmbLinkType != null)
        {
            foreach (ListItem item in cmbLinkType.Items)
                item.Enabled = true;
        }
        m_strAction = cmbLinkAction.SelectedValue;
        ShowHideRows();
        switch (cmbLinkAction.SelectedValue)
        {
            case "View":
            case "Update":
            case "Delete":

                if (cmbLinkType != null)
                {
                    foreach (ListItem item in cmbLinkType.Items)
                    {
                        if (item.Value == "M")
                            item.Enabled = false;
                        if (item.Value == "B")
                            item.Selected = true;
                        else
                            item.Selected = false;
                    }
                }
                break;
        }
    }

    protected void detailsView_DataBound(object sender, EventArgs e)
    {
        // Takes the action from the bound label and falls back to Attach when the label isn't
        // found.
        Label lbLinkAction = (Label)detailsView.FindControl("lbLinkAction");
        if (lbLinkAction != null)
            m_strAction = lbLinkAction.Text;
        else
            m_strAction = "Attach";
        ShowHideRows();

        // In insert mode, points the folder merge helper at the selected object.
        if (detailsView.CurrentMode == DetailsViewMode.Insert)
            cmbLinkObject_SelectedIndexChanged(null, null);

    }

    /// <summary>
    /// Points the folder merge helper at an object. For display type M (any case) it uses the first
    /// target of the reference field; otherwise it uses the object as given. When the field isn't
    /// found the helper is left unchanged. Always returns an empty string.
    /// </summary>
    public string SetMergeHelper(string strObject, string strDisplayType, string strFieldName)
    {
        MergeFieldHelper mfhFolder = (MergeFieldHelper)detailsView.FindControl("MergeFieldHelperFolder");
        if (strDisplayType.ToLower() == "m")
        {
            SFBusiness.ObjectModel objectModel = SFBusiness.GetObjectModel(m_service, strObject);
            if (objectModel != null && objectModel.Contains(strFieldName))
                mfhFolder.Object = objectModel[strFieldName].referenceTo[0];
        }
        else
            mfhFolder.Object = strObject;

        
        return "";
    }
    

    protected void cmbLinkObject_SelectedIndexChanged(object sender, EventArgs e)
    {
        
        MergeFieldHelper mfhFolder = (MergeFieldHelper)detailsView.FindControl("MergeFieldHelperFolder");
        // Uses the selected item's label text, not its value, as the helper's object.
        mfhFolder.Object = ((DropDownList)detailsView.FindControl("cmbLinkObject")).SelectedItem.Text;

        
    }
    
    protected void gridLinks_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Selecting a row leaves insert or edit mode, so the view shows the chosen record.
        detailsView.ChangeMode(DetailsViewMode.ReadOnly);
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        gridLinks.DataBind();
    }
}
