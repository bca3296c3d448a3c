/*
 * Serves a stored attachment by running this page twice. Request values come either from a token,
 * which supplies the attachment and session details, or from separate query parameters. Both modes
 * are checked for required fields, URL validity, service availability, user licences and a known
 * customer before anything is sent. Without download=true the page only settles a DownloadID and
 * registers a startup script. With download=true it asks the attachment to fetch the file under
 * that ID, then streams the local copy with MIME type, Content-Disposition and Content-Length
 * headers. Failures are written to lbError and, once download progress exists, onto that progress
 * entry.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using System.Web.Configuration;

using landevo.sforce.webapp;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;


using landevo.cache;
using landevo.sforce.webapps;

public partial class Download : System.Web.UI.Page
{
    /// <summary>
    /// The field names that must be present; they are checked against the token in token mode and
    /// against the request context otherwise.
    /// </summary>
    protected string[] s_arrRequiredParams = { "ID", "VersionID", "OrgID", "SFUrl", "SFSessionID" };
    /// <summary>
    /// Holds the request's DownloadID in normalised GUID form, or a new GUID on the preparation
    /// pass when none was given.
    /// </summary>
    public string m_DownloadID;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Assigned only in the download=true branch, so progress is updated only for failures
        // after that point.
        DownloadInfo objDownloadInfo = null;
        string SFSServerURL = string.Empty;
        string SFSessionID = string.Empty;
        string SFSOrgID = string.Empty;
        // Only the parameter mode reads ForceDownload, so token requests keep the MIME lookup.
        bool fForceDownload = false;
        FTPAttachment objAttachment = null;
        SFService sfService = null;

        try
        {
            string strToken = Request["token"];
            string strError = string.Empty;
            if (!string.IsNullOrEmpty(strToken))
            {
                // A null result means the token is unknown or not usable for viewing; the page
                // then reports InvalidToken and never touches an attachment.
                TokenInfo token = TokenInfo.getToken(strToken, OperationType.View);
                if (token == null)
                    strError = Resources.Errors.InvalidToken;
                else
                {
                    strError = Business.CheckRequiredFields(token, s_arrRequiredParams);
                    // The page works on the result of DeepClone rather than on token.Attachment
                    // itself.
                    objAttachment = token.Attachment.DeepClone() as FTPAttachment;
                    SFSessionID = token.SFSessionID;
                    SFSServerURL = token.SFAPIUrl;
                    SFSOrgID = token.OrgID;
                }
            }
            else
            {
                // The attachment below is built even when fields are missing; the error found here
                // is acted on only after logging.
                strError = Business.CheckRequiredFields(Context, s_arrRequiredParams);
                objAttachment = new FTPAttachment();
                objAttachment.Parents = new FTPAttachmentParent[] { new FTPAttachmentParent(Request["FieldName"], Request["FieldValue"]) };
                objAttachment.Folder = Request["Folder"];
                objAttachment.SSPUser = Request.Params["SSPUser"];
                objAttachment.IsSelfServicePortal = Global.IsSelfServicePortal(this.Context);
                objAttachment.ServerProfile = Request.Params["ServerProfile"];
                // Convert.ToInt32 turns a missing VersionID into 0 and throws FormatException on
                // non-numeric text, which the general catch reports.
                objAttachment.Version = Convert.ToInt32(Request["VersionID"]);
                objAttachment.ID = Request.Params["ID"];
                SFSessionID = Request["SFSessionID"];
                SFSServerURL = Request["SFUrl"];
                SFSOrgID = Request["OrgID"];
                // GetOrgID is only called when OrgID was sent, so a missing value stays null.
                if (SFSOrgID != null)
                    SFSOrgID = SFBusiness.GetOrgID(SFSOrgID);
                // Convert.ToBoolean gives false for a missing value, accepts "true" or "false" in
                // any case, and throws FormatException for anything else.
                fForceDownload = Convert.ToBoolean(Request["ForceDownload"]);
            }
            // Log the details of the request.
            Global.LogAPIRequest(SFSOrgID, "View");
            // Logging comes before the error check, so incomplete requests are logged too.
            if (objAttachment != null)
            {
                Global.Log(string.Format(" Version : [{0}]", objAttachment.Version), Global.ShowDebugLog);
                Global.Log(string.Format(" Attachment ID : [{0}]", objAttachment.ID), Global.ShowDebugLog);
            }
            Global.Log(string.Format(" Org ID : [{0}*]", SFSOrgID), Global.ShowDebugLog);
            // If there are any errors hide the Div and show the appropriate error message.
            if (!string.IsNullOrEmpty(strError))
            {
                lbError.Text = strError;
                if (objDownloadInfo != null)
                {
                    objDownloadInfo.ProgressStatus = strError;
                    objDownloadInfo.HasError = true;
                    objDownloadInfo.Progress = 100;
                }
                return;
            }
            Global.Log(string.Format("No Missing Fields"), Global.ShowDebugLog);
            // Validate the various parameters that are being used in the URL.
            bool bLicenseWarning;
            string strUrlParamErrors = Business.ValidateUrlParameters(SFSessionID, SFSServerURL, SFSOrgID);
            if (!string.IsNullOrEmpty(strUrlParamErrors))
            {
                lbError.Text = strUrlParamErrors;
                if (objDownloadInfo != null)
                {
                    objDownloadInfo.ProgressStatus = strUrlParamErrors;
                    objDownloadInfo.HasError = true;
                    objDownloadInfo.Progress = 100;
                }
                return;
            }
            // Check for the NoWarnings parameter.
            bLicenseWarning = false;
            string licWarn = Request.Params["NoWarnings"];
            // Only the exact, case-sensitive value "true" sets the flag passed to
            // CheckLicensedUsers; "True" or "1" leave it false.
            if (licWarn == "true")
                bLicenseWarning = true;
            sfService = SFService.GetService(this.Context);
            if (sfService == null)
            {
                lbError.Text = Resources.FTPAttachmentsWebService10.ServiceNotAvailable;
                return;
            }
            // Check for license for the various users.
            if (!Global.CheckLicensedUsers(sfService, objAttachment, Products.FTPAppCodes, lbError, Features.Feature.ViewAttachment, bLicenseWarning))
                return;
            Global.Log("User License Verified", Global.ShowDebugLog);
            // Fetch the Customer details from the customer table.
            Customer objCustomer = Global.User(SFSOrgID);
            // If the customer details are not found, make the user re-login again.
            if (objCustomer == null)
            {
                // With endResponse false the redirect does not stop the page, hence the return;
                // this request's path and query go along URL-encoded as ReturnUrl.
                Response.Redirect(Request.ApplicationPath + "/Login.aspx?action=activate" +
                            "&SFSessionID=" + SFSessionID +
                            "&SFUrl=" + SFSServerURL +
                            "&ReturnUrl=" + HttpUtility.UrlEncode(Request.Path + "?" + Request.QueryString), false);
                return;
            }
            Global.Log("Customer Found", Global.ShowDebugLog);
            string FileNamePath = null;
            string FileName = null;
            m_DownloadID = Request.Params["DownloadID"];
            // The Guid constructor accepts any standard GUID format and ToString rewrites it in
            // lowercase hyphenated form, e.g. "{0F8FAD5B-D9CB-469F-A165-70867728950E}" becomes
            // "0f8fad5b-d9cb-469f-a165-70867728950e"; malformed text throws FormatException,
            // caught below.
            if (!string.IsNullOrEmpty(m_DownloadID))
                m_DownloadID = new Guid(m_DownloadID).ToString();
            Global.Log(string.Format("Check DownloadID : [{0}]", m_DownloadID), Global.ShowDebugLog);
            // The comparison ignores case, so "TRUE" also starts the transfer; any other value, or
            // none, takes the preparation pass.
            if (string.Compare(Request.Params["download"], "true", true) == 0)
            {
                // GetCurrent registers a new progress entry when none exists for the ID, so this
                // never returns null.
                objDownloadInfo = DownloadInfo.GetCurrent(m_DownloadID);
                FileDownloadInfo objFileGetInfo = objAttachment.DownloadAttachment(sfService, objAttachment.ID, objAttachment.Version.ToString(), m_DownloadID);
                // A Notification error code counts as a finished download, the same as Success.
                if (objFileGetInfo.eError.Success || objFileGetInfo.eError.ErrorCode == landevo.platform.ErrorCode.Notification) // a download done reports a Notification
                {
                    // A redirected result means the file is not streamed by this page; the browser
                    // is sent to RedirectUrl instead.
                    if (objFileGetInfo.IsRedirected)
                    {
                        Response.Redirect(objFileGetInfo.RedirectUrl, false);
                        return;
                    }
                    FileName = objFileGetInfo.FileName.ToString();
                    FileNamePath = objFileGetInfo.LocalFileName.ToString();
                    FileInfo file = new FileInfo(FileNamePath);

                    long lFileSize = file.Length;

                    FileNameSettings objFileNameSettings = FileNameSettings.GetSettings(SFSOrgID);
                    Global.Log(string.Format("Writing file [{0}] of size [{1}]", FileName, lFileSize), Global.ShowDebugLog);
                    // FileInfo.Extension includes the dot and is lowercased before lookup, e.g.
                    // "Report.PDF" looks up ".pdf"; ForceDownload or an unknown extension gives
                    // application/octet-stream.
                    if (Global.MIMEType.ContainsKey(file.Extension.ToLower()) && !fForceDownload)
                        Response.ContentType = Global.MIMEType[file.Extension.ToLower()];
                    else
                        Response.ContentType = "application/octet-stream";
                    // The pattern matches one or more characters outside the allowed set: space,
                    // colon, ASCII letters and digits, underscore, comma, period, slash,
                    // backslash, hyphen, parentheses, À to ÿ and square brackets, plus any extra
                    // characters from the org's FileNameSettings inserted into the class; e.g.
                    // "report#1.pdf" matches at "#".
                    string specialChar;
                    if (objFileNameSettings != null && objFileNameSettings.Characters != "")
                        specialChar = @"[^ :a-zA-Z0-9_,./\\\\\-)(À-ÿ\[\]" + objFileNameSettings.Characters + "]+";
                    else
                        specialChar = @"[^ :a-zA-Z0-9_,./\\\\\-)(À-ÿ\[\]]+";
                    Match match = Regex.Match(FileName, specialChar);
                    if (match.Success)
                        Response.AddHeader("Content-Disposition", SetContaintDesposition(Request.UserAgent, FileName, Response.ContentType));
                    else
                        Response.AddHeader("Content-Disposition", SetContaintDesposition(Request.UserAgent, FileName, Response.ContentType));
                    // The length comes from the file on disk, the same file whose bytes are
                    // written below.
                    Response.AddHeader("Content-Length", lFileSize.ToString());

                    using (FileStream sourceStream = File.OpenRead(FileNamePath))
                    {
                        // The whole file is read into one array in memory before anything is
                        // written to the response.
                        int bufferLength = (int)sourceStream.Length;
                        byte[] buffer;
                        using (BinaryReader reader1 = new BinaryReader(sourceStream))
                        {
                            buffer = reader1.ReadBytes(bufferLength);
                        }
                        Response.Buffer = true;
                        Response.BinaryWrite(buffer);
                    }
                    // Response.End ends the request by throwing ThreadAbortException, which the
                    // first catch absorbs so it is not reported as an error.
                    Response.End();
                }
                else
                {
                    // The failed download's message is shown on the page and logged.
                    lbError.Text = objFileGetInfo.eError.ErrorMessage;
                    Global.Log(objFileGetInfo.eError.ErrorMessage, Global.ShowDebugLog);
                }
            }
            else
            {
                // A DownloadID already given was normalised above and is kept; only a missing or
                // empty one gets a new GUID.
                if (Request.Params["DownloadID"] == null || Request.Params["DownloadID"].Length <= 0)
                {
                    m_DownloadID = System.Guid.NewGuid().ToString();
                    Global.Log(string.Format("New DownloadId Generated : [{0}] ", m_DownloadID), Global.ShowDebugLog);
                }
                // Also register a call to a JS method to actually start the download when the page is in the 'ready' state - document.ready() doesn't work right now.
                string strScript = string.Format(@"<script language=""javascript"" >window.onload = OnBodyLoad;</script>");

                // Registering under this type and key puts the script on the page once, so the
                // body's load handler runs after rendering.
                ClientScript.RegisterStartupScript(this.GetType(), "Download", strScript);
            }
        }
        catch (System.Threading.ThreadAbortException)
        {
            // Do nothing - this is caused due to Response.End()
        }
        catch (Exception exp)
        {
            // Global.Log returns the text that is shown in lbError.
            lbError.Text = Global.Log(exp, true);
            // Progress exists here only when the exception came after GetCurrent in the download
            // branch.
            if (objDownloadInfo != null)
            {
                objDownloadInfo.ProgressStatus = Resources.ProgressStatus.ErrorDownloading;
                Global.Log(Resources.ProgressStatus.ErrorDownloading, Global.ShowDebugLog);
                objDownloadInfo.HasError = true;
            }
        }
    }

    public bool ContainsUnicodeCharacter(string input)
    {
        // True when any character is above 255, that is outside Latin-1; "café.pdf" gives false (é
        // is 233), while a name with CJK characters gives true.
        return input.Any(c => c > 255);
    }

    /// <summary>
    /// UserAgent must not be null, since ToLower is called on it; in both branches a content type
    /// other than application/octet-stream yields "attachment", and application/octet-stream yields
    /// "inline".
    /// </summary>
    public string SetContaintDesposition(string UserAgent, string strFileName, string ContentType)
    {
        // For user agents containing "firefox", the name is always percent-encoded in the
        // filename*=UTF-8'' form, e.g. "a b.pdf" becomes "a%20b.pdf".
        if (UserAgent.ToLower().IndexOf("firefox") >= 0)
        {
            if (!ContentType.Equals("application/octet-stream", StringComparison.InvariantCultureIgnoreCase))
                return "attachment; filename*=UTF-8''" + Uri.EscapeDataString(strFileName) ?? "";
            return "inline; filename*=UTF-8''" + Uri.EscapeDataString(strFileName) ?? "";
        }
        else
        {
            // For other user agents, the quoted plain name is used, and it is percent-encoded only
            // when it holds a character above 255.
            if (ContainsUnicodeCharacter(strFileName))
                strFileName = Uri.EscapeDataString(strFileName);

            if (!ContentType.Equals("application/octet-stream", StringComparison.InvariantCultureIgnoreCase))
                return "attachment; filename=\"" + strFileName + "\"";
            return "inline; filename=\"" + strFileName + "\"";
        }
    }
}
