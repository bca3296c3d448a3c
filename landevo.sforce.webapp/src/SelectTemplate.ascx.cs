/*
 * Fills one dropdown with the email folders the service returns and a second with the templates in
 * the selected folder. Both lists are loaded only on the first request and keep their items across
 * postbacks. Changing the folder reloads the template list. The message label is cleared on every
 * load and is set again only when no folders or no templates are found.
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
using landevo.sforce.webapp.Sforce;
using landevo.sforce.webapp.code.sforce;

using landevo.net;
using landevo.platform;
using landevo.utils;

using landevo.controls;
using landevo.controls.web;
using landevo.controls.ajax;
using System.Web.Services;





public partial class controls_SelectTemplate : System.Web.UI.UserControl
{
    protected SFService m_service = null;
    protected SendEmail sendMail = new SendEmail();

  protected void Page_Load(object sender, EventArgs e)
  {
      lbMessage.Text = "";

      // The service is fetched on every request because the folder-change postback needs it for
      // GetTemplates.
      m_service = SFService.GetService(Request);
      if (!IsPostBack)
      {
        GetTemplateFolder();
        GetTemplate();
      }
  }

  protected void GetTemplateFolder()
  {
      cmbTemplateFolder.Items.Clear();
      sObject[] foldersRec = sendMail.GetFolders(m_service, "Email");

      if (foldersRec != null && foldersRec.Length > 0)
      {
          string strTemplateFolder = null;
          string strTemplateFolderID = null;
          // iIndex counts only the items actually added, so each Value goes onto the item just
          // inserted even when unnamed folders are skipped.
          int iIndex = 0;
          for (int iCtr = 0; iCtr < foldersRec.Length; iCtr++)
          {
              strTemplateFolder = SFBusiness.GetValue(foldersRec[iCtr].Any, "Name");
              strTemplateFolderID = SFBusiness.GetValue(foldersRec[iCtr].Any, "Id");

              if (strTemplateFolder != "" && strTemplateFolder != null)
              {
                  cmbTemplateFolder.Items.Add(strTemplateFolder);
                  cmbTemplateFolder.Items[iIndex++].Value = strTemplateFolderID;
              }

          }
      }
      else
          lbMessage.Text = Resources.SendMail.NoFolderAvailable;
  }

    protected void GetTemplate()
    {
        EmailTemplate[] emailTemplates = null;
        // If no folder is selected or no service is available, emailTemplates stays null and the
        // no-template message is shown.
        if (sendMail != null && cmbTemplateFolder.SelectedItem != null && m_service != null)
            emailTemplates = sendMail.GetTemplates(m_service, cmbTemplateFolder.SelectedItem.Value);

        cmbTemplate.Items.Clear();
        if (emailTemplates != null && emailTemplates.Length > 0)
        {
            string strTemplate = null;
            for (int iCtr = 0; iCtr < emailTemplates.Length; iCtr++)
            {
                strTemplate = emailTemplates[iCtr].Name;

                if (strTemplate != "" && strTemplate != null)
                {
                    cmbTemplate.Items.Add(strTemplate);
                    cmbTemplate.Items[iCtr].Value = emailTemplates[iCtr].ID;
                }
            }
        }
        else
            lbMessage.Text = Resources.SendMail.NoTemplateAvailable;
    }

    protected void cmbTemplateFolder_SelectedIndexChanged(object sender, EventArgs e)
    {
        GetTemplate();
    }
}
