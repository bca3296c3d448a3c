/*
 * Handles a request to download all attachments of a record as a single zip. Page_Load gathers its
 * inputs either from a stored token or from raw request fields, then checks them in order:
 * required fields, URL parameters, the web service, the user licence and the customer record. Each
 * failed check puts text in lbError and returns early. When the "download" parameter is "true",
 * every attachment file is packed into an in-memory ZipPackage and SendZipToClient streams it as
 * the response. Otherwise the page only fixes m_DownloadID and registers a startup script that
 * calls the client-side OnBodyLoad.
 */
using System;
using System.IO;
using System.Web.UI;
using Telerik.Web.Zip;
using landevo.cache;
using System.Web.UI.WebControls;
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;
using System.Web;
using System.Reflection;

using landevo.web.binding;
using landevo.web.controls;


using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapp.code.business;
using static landevo.sforce.webapp.code.Features;
using landevo.sforce.webapps;

public partial class AllDownload : System.Web.UI.Page
{
    /// <summary>
    /// Holds the request's DownloadID after it is normalised through Guid, or a fresh Guid on the
    /// non-download pass; a malformed value makes the Guid constructor throw, which the outer catch
    /// reports in lbError.
    /// </summary>
    public string m_DownloadID;
    /// <summary>
    /// The same list is passed to both CheckRequiredFields overloads, for the token path and for
    /// the raw-request path.
    /// </summary>
    protected string[] s_arrRequiredParams = new string[] { "FieldName", "FieldValue", "OrgID", "SFUrl", "SFSessionID" };        

    ///
    /// This file is called when ViewAttachment.aspx.cs is not able to download documents in a single request.
    /// Checks Access for customer and downloads all the documents 
    /// creating a DownloadID which is returned to ViewAttachment.aspx.cs if required to continue downloading in multiple requests.
    ///
    protected void Page_Load(object sender, System.EventArgs e)
    {
        BinaryReader reader = null;
        DownloadInfo Di = null;
        string sessionid = string.Empty;
        string apiurl = string.Empty;
        string orgId = string.Empty;
        string fieldName = string.Empty;
        string fieldvalue = string.Empty;
        bool forceDownload = false;
        FTPAttachment Attachment = null;
        SFService wservice = null;

        // Any exception in the body is logged and shown through lbError; the finally block then
        // makes lbStatus visible whenever lbError holds text.
        try
        {
            // GET PARAMETERS.
            string token = Request["token"];
            string strMissingRequiredFields = string.Empty;

            // With a token, all values come from the stored TokenInfo looked up for
            // OperationType.View; without one, they are read directly from the request.
            if (!string.IsNullOrEmpty(token))
            {
                TokenInfo tinfo = TokenInfo.getToken(token, OperationType.View);

                // An unknown token is reported as missing-fields text, so it ends in the same
                // error branch further down.
                if (tinfo == null) strMissingRequiredFields = Resources.Errors.InvalidToken;
                else
                {
                    strMissingRequiredFields = Business.CheckRequiredFields(tinfo, s_arrRequiredParams);
                    Attachment = tinfo.Attachment.DeepClone();
                    sessionid = tinfo.SFSessionID;
                    apiurl = tinfo.SFAPIUrl;
                    orgId = tinfo.OrgID;
                    // The parent field is read only when nothing is missing; otherwise fieldName
                    // and fieldvalue stay empty and the method returns before using them.
                    if (string.IsNullOrEmpty(strMissingRequiredFields))
                    {
                        fieldName = Attachment.Parents[0].FieldName;
                        fieldvalue = Attachment.Parents[0].ID;
                    }
                }
            }
            else
            {

                // CHECK NECESSARY PARAMETERS.
                strMissingRequiredFields = Business.CheckRequiredFields(Context, s_arrRequiredParams, new string[] { });
                Attachment = new landevo.sforce.webapp.code.business.FTPAttachment();
                // Exactly one parent is built here, but its FieldValue may be a comma-separated
                // list that is split further down.
                Attachment.Parents = new landevo.sforce.webapp.code.business.FTPAttachmentParent[] { new FTPAttachmentParent(Request["FieldName"], Request["FieldValue"]) };
                Attachment.Folder = Request["Folder"];
                Attachment.SSPUser = Request.Params["SSPUser"];
                Attachment.IsSelfServicePortal = Global.IsSelfServicePortal(Context);
                Attachment.ServerProfile = Request.Params["ServerProfile"];
                
                Attachment.Version = 1;

                fieldName = Request["FieldName"];
                fieldvalue = Request["FieldValue"];
                sessionid = Request["SFSessionID"];
                apiurl = Request["SFUrl"];
                orgId = Request["OrgID"];
                // Convert.ToBoolean returns false for null and accepts "true" in any letter case;
                // any other non-boolean text throws and is caught below.
                forceDownload = Convert.ToBoolean(Request["ForceDownload"]);
            }

            Global.LogAPIRequest(orgId, "View");

            if (Attachment != null)
            {
                Global.Log(string.Format(" Version : [{0}]", Attachment.Version), Global.ShowDebugLog);
                Global.Log(string.Format(" Attachment ID : [{0}]", Attachment.ID), Global.ShowDebugLog);
            }

            Global.Log(string.Format(" Org ID : [{0}*]", orgId), Global.ShowDebugLog);

            // A non-empty result disables the download button and shows a message before any web
            // service call is made.
            if (!string.IsNullOrEmpty(strMissingRequiredFields))
            {
                if (!s_arrRequiredParams.Equals("FieldValue"))
                {
                    btnDownload.Enabled = false;
                    lbError.Text = Resources.Errors.SelectFileDownload;
                }
                else
                {
                    btnDownload.Enabled = false;
                    lbError.Text = strMissingRequiredFields;
                }

                if (Di != null)
                {
                    Di.ProgressStatus = strMissingRequiredFields;
                    Di.HasError = true;
                    Di.Progress = 100;
                }

                return;
            }

            Global.Log(string.Format("No Missing Fields"), Global.ShowDebugLog);
                
            // Validate URL parameters.
            string strResult = Business.ValidateUrlParameters(sessionid, apiurl, orgId);

            // A non-empty string from ValidateUrlParameters is the error text itself.
            if (!string.IsNullOrEmpty(strResult))
            {
                btnDownload.Enabled = false;
                lbError.Text = strResult;

                if (Di != null)
                {
                    Di.ProgressStatus = strResult;
                    Di.HasError = true;
                    Di.Progress = 100;
                }

                return;
            }

            bool NoWarnings = false;
            string strNoWarnings = Request.Params["NoWarnings"];
            // Only the exact lowercase "true" turns on NoWarnings; "True" leaves it false.
            if (strNoWarnings == "true") NoWarnings = true;

            wservice = SFService.GetService(this.Context);
            if (wservice == null)
            {
                lbError.Text = Resources.FTPAttachmentsWebService10.ServiceNotAvailable;
                return;
            }

            // lbError is passed into the licence check, and on a false result the page returns
            // without setting any further text here.
            if (!Global.CheckLicensedUsers(wservice, Attachment, Products.FTPAppCodes, lbError, Feature.ViewAttachment, NoWarnings)) return;
            Global.Log("User License Verified", Global.ShowDebugLog);

            Customer Cust = Global.User(orgId);

            // IF CUSTOMER NOT FOUND REDIRECT TO ACTIVATION PAGE.
            if (Cust == null)
            {
                // The second argument, false, keeps the response from ending at this call, so the
                // explicit return below is what stops the rest of Page_Load; ReturnUrl carries the
                // current path and query string.
                Response.Redirect(
                    Request.ApplicationPath
                    + "/Login.aspx?action=activate&SFSessionID=" + HttpUtility.UrlEncode(sessionid) + "&" + "SFUrl=" + HttpUtility.UrlEncode(apiurl)
                    + "&ReturnUrl=" + HttpUtility.UrlEncode(Request.Path + "?" + Request.QueryString), false);

                return;
            }

            Global.Log("Customer Found", Global.ShowDebugLog);
            
            m_DownloadID = Request.Params["DownloadID"];

            // If DownloadID is not empty parse it to Guid.
            // Apache Server Extracts the DownloadID String and replaces '+' with ' '
            // This causes the DownloadID to be invalid. The DownloadID String is regenerated after replacing it.
            if (!string.IsNullOrEmpty(m_DownloadID))
                m_DownloadID = new Guid(m_DownloadID).ToString();

            Global.Log(string.Format("Check DownloadID : [{0}]", m_DownloadID), Global.ShowDebugLog);

            // For fieldvalue "a01,a02", fieldValues[0] is "a01"; only that first ID picks the
            // folder and serves as the fallback zip name.
            string[] fieldValues = fieldvalue.Split(',');

            string folderName = SFBusiness.GetAttachmentFolder(wservice, fieldValues[0]);
            // Without a folder (or with one in this host's separators) the zip takes the record's name.
            string[] arrFolder = folderName.Split('\\');
            // For example, "Root\Invoices" gives "Invoices", while "Invoices" with no backslash
            // gives the record ID "a01".
            folderName = arrFolder.Length > 1 ? arrFolder[1] : fieldValues[0];
            
            // The case-insensitive compare means "TRUE" also selects the zip branch; any other
            // value, or none, takes the first-pass branch.
            if (string.Compare(Request.Params["download"], "true", true) == 0)
            {
                List<string> attachmentList = Attachment.DownloadAllAttachment(wservice, Attachment.Version.ToString(), fieldName, fieldvalue, m_DownloadID);
                // The whole zip is built in memory before anything is sent.
                MemoryStream memoryStreamZip = new MemoryStream();
                
                ZipPackage zipPkg = ZipPackage.Create(memoryStreamZip);

                //Create An Iteration Loop For Adding Multiple Files                
                foreach (string attachFile in attachmentList)
                {
                    MemoryStream attachmentStream;
                    FileInfo zipfile = new FileInfo(attachFile);
                    
                    // Paths whose directory contains the literal "~/App_Data/Temp/" are reopened
                    // through Server.MapPath using only the file name; all other paths are opened
                    // as directory plus "/" plus name.
                    if(zipfile.DirectoryName.Contains("~/App_Data/Temp/")) 
                    {
                        using (FileStream memstream = File.OpenRead(Server.MapPath("~/App_Data/Temp/" + zipfile.Name)))
                        {
                            attachmentStream = new MemoryStream();
                            // SetLength sizes the backing buffer and Read fills it directly
                            // through GetBuffer, leaving Position at 0; the int cast limits this
                            // to files under 2 GB.
                            attachmentStream.SetLength(memstream.Length);
                            memstream.Read(attachmentStream.GetBuffer(), 0, (int)memstream.Length);
                        }
                        // File names are split on '~' and the third part becomes the zip entry
                        // name, so "x~y~report.pdf" is stored as "report.pdf"; a name with fewer
                        // than two tildes throws an index error, which the outer catch reports.
                        string[] arrFiles = zipfile.Name.Split('~');
                        zipPkg.AddStream(attachmentStream, arrFiles[2]);
                    }
                    else
                    {
                        using (FileStream memstream = File.OpenRead(zipfile.DirectoryName + "/" + zipfile.Name))
                        {
                            attachmentStream = new MemoryStream();
                            attachmentStream.SetLength(memstream.Length);
                            memstream.Read(attachmentStream.GetBuffer(), 0, (int)memstream.Length);
                        }
                        string[] arrFiles = zipfile.Name.Split('~');
                        zipPkg.AddStream(attachmentStream, arrFiles[2]);
                    }
                                          
                }
                //Call Function To Close Package And Create Download Response
                SendZipToClient(memoryStreamZip, zipPkg, folderName);
            }
            else
            {

                // CHECK DOWNLOAD ID.
                if (Request.Params["DownloadID"] == null || Request.Params["DownloadID"].Length <= 0)
                {
                    // The first pass creates a new ID only when the request carried none.
                    m_DownloadID = Guid.NewGuid().ToString();
                    Global.Log(string.Format("New DownloadId Generated : [{0}] ", m_DownloadID), Global.ShowDebugLog);
                }                

                // POST AN ASYNCHRONOUS REQUEST TO THE VIEW ATTACHMENT WEBFORM AND WAIT FOR A RESPONSE.
                string postScript = string.Format(@"<script language=""javascript"" >window.onload = OnBodyLoad;</script>");
                // The script is registered under the key "Download" and binds window.onload to
                // OnBodyLoad.
                ClientScript.RegisterStartupScript(this.GetType(), "Download", postScript);
            }
        }
        catch (Exception ex)
        {
            // Global.Log returns the text that is shown to the user.
            lbError.Text = Global.Log(ex, true);

            if (Di != null)
            {
                Di.ProgressStatus = Resources.ProgressStatus.ErrorDownloading;
                Global.Log(Resources.ProgressStatus.ErrorDownloading, Global.ShowDebugLog);
                Di.HasError = true;
            }
        }
        finally
        {
            if (lbError.Text.Length > 0)
                lbStatus.Visible = true;

            if (reader != null) reader.Close();
        }
    }

    /// <summary>
    /// To Create a zip download of files downloaded and send it to Client
    /// </summary>
    private void SendZipToClient(MemoryStream memStream, ZipPackage Package, string zipFolderName)
    {
        // The attachment name sent to the browser is the folder or record name plus ".zip".
        string contentFileName = zipFolderName + ".zip";
        // The package is closed before the stream is rewound, so the finished zip bytes are in
        // memStream when reading starts.
        Package.Close(false);

        memStream.Position = 0;

        try
        {
            // An empty stream writes nothing, and the normal page renders instead of a file.
            if (memStream != null && memStream.Length > 0)
            {
                Response.Clear();
                Response.AddHeader("content-disposition", "attachment; filename=\"" + contentFileName + "\"");
                Response.ContentType = "application/zip";
                // With buffering off, each chunk goes to the client as it is written rather than
                // being held until the end.
                Response.BufferOutput = false;
                long blockSize = 1048576; //1MB

                byte[] buffer = new byte[blockSize];

                int bytesRead = 0;

                // The stream is copied in 1 MB blocks, so a 2.5 MB zip goes out as three writes of
                // 1 MB, 1 MB and 0.5 MB.
                while ((bytesRead = memStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    Response.OutputStream.Write(buffer, 0, bytesRead);
                }

                Response.Flush();
                // Suppressing content and completing the request keep the page markup from being
                // added after the zip bytes.
                Response.SuppressContent = true;
                Context.ApplicationInstance.CompleteRequest();
            }
        }
        catch (Exception ex)
        {
            // A failure while streaming is HTML-encoded before being shown in lbError.
            this.lbError.Text = HttpUtility.HtmlEncode(ex.Message);
        }
    }
}
