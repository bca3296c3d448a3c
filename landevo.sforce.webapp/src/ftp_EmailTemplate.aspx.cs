/*
 * Fills the folder and template drop-down lists on the page's first request, and on no postback or
 * callback. GetTemplateFolder runs first because GetTemplate reads cmbTemplateFolder.SelectedItem,
 * which is the first folder added unless the user picks another. Each list item shows a record
 * name and carries its ID as the value. Records with an empty or null name are skipped. When
 * either lookup returns no rows, a resource error text goes into lbMessage.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapp;
using landevo.sforce.webapp.Sforce;
using System.Web.SessionState;

public partial class ftp_EmailTemplate : System.Web.UI.Page
{
    protected SendEmail sendMail = new SendEmail();
    protected void Page_Load(object sender, EventArgs e)
    {
        // The message is cleared on every request, postbacks included, so an error from an earlier
        // request does not linger.
        this.lbMessage.Text = "";
        if (!IsPostBack && !IsCallback)
        {
            this.GetTemplateFolder();
            this.GetTemplate();
        }
    }
    #region get Email Templates
    protected void GetTemplateFolder()
    {
        // Clearing first keeps repeated calls from stacking duplicate folder entries.
        cmbTemplateFolder.Items.Clear();
        SFService sfService = SFService.GetService(Request);

        sObject[] foldersResult = sendMail.GetFolders(sfService);

        if (foldersResult.Length > 0)
        {
            string Name = null;
            string ID = null;                
            for (int i = 0; i < foldersResult.Length; i++)
            {
                // Name and Id are read by field name from the record's raw field elements in Any,
                // so a record can yield a null or empty Name, which the check below filters out.
                Name = SFBusiness.GetValue(foldersResult[i].Any, "Name");
                ID = SFBusiness.GetValue(foldersResult[i].Any, "Id");
                if (Name != "" && Name != null)
                {
                    cmbTemplateFolder.Items.Add(Name);
                    // The item just added is always the last one, so its value is set to the
                    // folder ID through the final index.
                    cmbTemplateFolder.Items[cmbTemplateFolder.Items.Count - 1].Value = ID;
                }
            }   

        }
        else
        {
            lbMessage.Text = Resources.Errors.FolderNotExists;
        }            
    }
    protected void GetTemplate()
    {
        EmailTemplate[] templateResult = null;
        SFService sfService = SFService.GetService(Request);
        // With no folders loaded there is nothing selected, and the template list is emptied
        // instead of queried.
        if (cmbTemplateFolder.SelectedItem == null)
        {
            cmbTemplate.Items.Clear();
            return;
        }
        // The selected item's value is the folder ID stored by GetTemplateFolder, so only that
        // folder's templates are fetched.
        templateResult = sendMail.GetTemplates(sfService, cmbTemplateFolder.SelectedItem.Value);
        if (templateResult != null && templateResult.Length >0)
        {
            string Name = null;
            cmbTemplate.Items.Clear();
            for (int i = 0; i < templateResult.Length; i++)
            {
                Name = templateResult[i].Name;
                if (Name != "" && Name != null)
                {
                    cmbTemplate.Items.Add(Name);
                    cmbTemplate.Items[cmbTemplate.Items.Count - 1].Value = templateResult[i].ID;
                }
            }
           
            string emailBody = templateResult[0].HtmlValue;
            // Replace the ixrovik-link node value with a test link placeholder.

            if (!string.IsNullOrEmpty(emailBody))
            {
                int stringStartPosition = emailBody.IndexOf("<ixrovik-link>");
                int stringEndPosition = emailBody.IndexOf("</ixrovik-link>");
                if (stringStartPosition > 0 && stringEndPosition - stringStartPosition > 0)
                {
                    String getIxrovikLink = emailBody.Substring(stringStartPosition, stringEndPosition - stringStartPosition);
                    emailBody = emailBody.Replace(getIxrovikLink + "</ixrovik-link>", "<ixrovik-link>testLink<ixrovik-link>");
                }
            }
        }
        else
        {
            lbMessage.Text = Resources.Errors.TemplateDosentExists;
            // Clearing here keeps templates of a previously selected folder from staying in the
            // list when the new folder has none.
            cmbTemplate.Items.Clear();
        } 
        
    }
    #endregion get Email Templates
}
