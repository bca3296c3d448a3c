/*
 * Sends an uploaded file to the FTP attachments web service as one or more attachment records in a
 * single call. The click handler saves the upload under App_Data\Temp and builds the requested
 * number of records from it. All the records share one parent taken from the request's FieldName
 * and FieldValue. It then calls Attach with a header that carries the Salesforce session ID and
 * URL from the request, and appends each result's error message to the error label.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using landevo.platform;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.WebServices.Public.FTPAttachments.v10;
using landevo.sforce.webapp.code.business;




public partial class ftp_TestNew : System.Web.UI.Page
{
    /// <summary>
    /// Set by btnAttach_Click to the results of Attach; stays null if the call throws before
    /// returning.
    /// </summary>
    protected Result[] m_arrResult = null;

    protected void Page_Load(object sender, EventArgs e)
    {
        lbError.Text = "";
    }

    protected void btnAttach_Click(object sender, EventArgs e)
    {
        if (fileUpload.HasFile)
        {
            //Create Instance of FTP Attachments WebService
            FTPAttachmentsWebService10 mFtpWebService = new FTPAttachmentsWebService10();
            if (mFtpWebService != null)
            {
                WebServiceHeader wsHeader = new WebServiceHeader();
                wsHeader.SFSessionID = Request["SFSessionID"];
                wsHeader.SFUrl = Request["SFUrl"];
                mFtpWebService.Header = wsHeader;

                string filename = System.IO.Path.GetFileName(fileUpload.FileName);
                // The target path is resolved to a full path and must lie strictly inside the temp
                // folder. A name that resolves elsewhere, or to the folder itself, is rejected as
                // if no file were chosen.
                string strTempFolder = System.IO.Path.GetFullPath(Request.PhysicalApplicationPath + @"App_Data\Temp\");
                string strFilePath = System.IO.Path.GetFullPath(System.IO.Path.Combine(strTempFolder, filename));
                if (string.IsNullOrEmpty(filename) || !strFilePath.StartsWith(strTempFolder, StringComparison.OrdinalIgnoreCase) || strFilePath.Length <= strTempFolder.Length)
                {
                    lbError.Text = Resources.Errors.SelectFile;
                    return;
                }
                fileUpload.SaveAs(strFilePath);
                int quantity = 1;
                try
                {
                    // An empty box means one copy. Text that is not a number throws in int.Parse,
                    // and a negative number throws when the array is created; both end up in the
                    // outer catch.
                    quantity = edQuantity.Text != "" ? int.Parse(edQuantity.Text) : 1;
                    FTPAttachments[] arrAttachments = new FTPAttachments[quantity];
                    // All copies point to the same one-element parent array.
                    FTPAttachmentParent[] arrParents = new FTPAttachmentParent[1];
                    FTPAttachmentParent objParent = new FTPAttachmentParent();
                    objParent.FieldName = Request["FieldName"];
                    objParent.ID = Request["FieldValue"];
                    arrParents[0] = objParent;

                    for (int i = 0; i < quantity; i++)
                    {
                        arrAttachments[i] =  new FTPAttachments();
                        try
                        {
                            // The file is read and encoded again for each copy; if a read fails,
                            // the error is shown and the record is still sent without a body.
                            arrAttachments[i].Body = System.Convert.ToBase64String(System.IO.File.ReadAllBytes(strFilePath));
                        }
                        catch (Exception ex)
                        {
                            lbError.Text = "Error in reading file from specified location<br>." + Global.Log(ex, true);
                        }
                        arrAttachments[i].Comment = edComment.Text;
                        arrAttachments[i].Folder = "";
                        arrAttachments[i].IsPublic = chkIsPublic.Checked;
                        arrAttachments[i].Parents = arrParents;
                        arrAttachments[i].FileName = filename;
                        // Every record uses the server profile named Default and an empty folder.
                        arrAttachments[i].ServerProfile = "Default";
                    }   


                    string guId = System.Guid.NewGuid().ToString();

                    m_arrResult = mFtpWebService.Attach(arrAttachments);
                                          

                    if (m_arrResult != null)
                    {
                        for (int i = 0; i < m_arrResult.Length; i++)
                        {
                            // Messages are appended, so an earlier file-read error stays in front
                            // of them.
                            lbError.Text += @"<br>" + m_arrResult[i].ErrorMsg;
                        }
                    }
                }
                catch (Exception ex)
                {
                    lbError.Text = Global.Log(ex, true);
                }
            }
            else
                lbError.Text = Resources.Errors.ServiceNotExists;
        }
        else
            lbError.Text = Resources.Errors.SelectFile;    
    }
}
