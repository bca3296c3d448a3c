/*
 * Lets a user attach one or more uploaded files to a record in a single request. Page_Load checks
 * the URL parameters, the license, the signed-in user and the FTP subscription. It then fills the
 * page with the filename pattern, the allowed characters, the extension message and the maximum
 * size. btnAttach_Click saves each posted file to the temp folder under a tick-prefixed name and
 * passes it to AttachFile, which builds an FTPAttachment from the query values and then removes
 * the temp file. The UploadInfo found by the UploadID parameter is held in m_uploadInfo so
 * AttachFile can hand it to each attachment, and the collected messages are written back as the
 * whole response.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.IO;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapp.code.business;
using System.Web.Services.Protocols;
using landevo.cache;
using landevo.utils;
using Customer = landevo.sforce.webapps.Customer;
using Subscription = landevo.sforce.webapps.Subscription;

public partial class ftp_AttachMultipleFiles : System.Web.UI.Page
{
    protected string[] s_arrRequiredParams = new string[] {  "FieldName", "FieldValue", "OrgID", "SFUrl", "SFSessionID" };

    /// <summary>
    /// Looked up on each attach click from the UploadID parameter and read by AttachFile, so it is
    /// only set while btnAttach_Click runs.
    /// </summary>
    private UploadInfo m_uploadInfo = null;

    public string FileName;

    #region Informational Functions

    /// <summary>
    /// Turns all upload inputs and both buttons on or off together; called whenever validation,
    /// licensing or an expired subscription stops attaching.
    /// </summary>
    private void EnableAttach(bool bEnabled)
    {
        fileUploadDefault.Enabled = bEnabled;
        txtComment.Enabled = bEnabled;
        chkIsPublic.Enabled = bEnabled;
        btnAddMoreFile.Enabled = bEnabled;
        btnAttachFile.Enabled = bEnabled;

    }

    /// <summary>
    /// Returns the first non-null subscription found for the codes, in array order. An expired one,
    /// with ExpiresOn before today, is still returned, but the attach controls are disabled first.
    /// Returns null when no code matches or the array is empty.
    /// </summary>
    protected Subscription GetSubsription(Customer User, int[] arrCodes)
    {
        Subscription Subscription = null;
        foreach (int iCode in arrCodes)
        {
            Subscription = Business.GetSubscription(User, iCode);
            if (Subscription != null && Subscription.ExpiresOn < DateTime.Today)
            {
                EnableAttach(false);
                break;
            }
            if (Subscription != null)
            {
                break;
            }
        }
        return Subscription;
    }

    #endregion

    #region WebForm Event Functions

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            if (!IsPostBack)
            {
                // Runs only on the first load; a non-empty message means the session, URL or org
                // ID failed validation, and the page stays disabled.
                string sError = Business.ValidateUrlParameters(Request["SFSessionID"], Request["SFUrl"], Request["OrgID"]);
                
                if (!string.IsNullOrEmpty(sError))
                {
                    lbError.Text = sError;
                    EnableAttach(false);
                    return;
                }
                // Kept in a hidden field so the postback can read the org ID back.
                hdnOrgID.Value = Request["OrgID"];

                if (!Global.CheckLicensedUsers(this.Context, Products.FTPAppCodes, lbError, Features.Feature.MultipleAttachments))
                {
                    EnableAttach(false);
                    return;
                }

                Customer myUser = Global.User(this.Context);
                Subscription ftpSubscription = null;

                if (myUser == null)
                {
                    // ReturnUrl carries the encoded path and query string so login can send the
                    // user back here with the same parameters; endResponse true stops the page.
                    Response.Redirect(Request.ApplicationPath + "/Login.aspx?action=activate&SFSessionID=" + Request.Params["SFSessionID"] + "&SFUrl=" + Request.Params["SFUrl"] + "&ReturnUrl=" + HttpUtility.UrlEncode(Request.Path + "?" + Request.QueryString), true);
                    return;
                }

                bool bIsSSP = Global.IsSelfServicePortal(this.Context);

                ftpSubscription = GetSubsription(myUser, Products.FTPAppCodes);

                if(ftpSubscription != null) 
                {
                    FTPAttachmentsSettings FTPSettings = (FTPAttachmentsSettings)Business.GetSettings(ftpSubscription, typeof(FTPAttachmentsSettings));
                    string strServerProfile = Request.Params["ServerProfile"];
                    ServerProfile ActiveProfile;

                    string strFieldName=Request.Params["FieldName"];

                    // LOC-01193
                    if (FTPSettings.FileNameSettings.ExtensionAccess != null && FTPSettings.FileNameSettings.Extensions != null && FTPSettings.FileNameSettings.Extensions.Length > 0)
                    {
                        // Chooses "denied" when ExtensionAccess is "deny" in any letter case, and
                        // "allowed" otherwise; the message is built only when an access mode and a
                        // non-empty extension list are both set.
                        hdnInvalidExtensionMsg.Value = string.Format(Resources.Messages.ExtensionNotAllowed, FTPSettings.FileNameSettings.ExtensionAccess.ToLower() == "deny" ? "denied" : "allowed", FTPSettings.FileNameSettings.Extensions);
                    }
                    FileNameSettings settings = FileNameSettings.GetSettings(Request["OrgID"]);
                    string sRegEx;
                    // A custom ']' would close the character class early, so that case keeps the
                    // base pattern without the custom characters; null settings or empty
                    // Characters also give the base pattern. Otherwise the custom characters go
                    // inside the class, e.g. "~" makes the pattern end in "}{~]+$".
                    if (settings != null && settings.Characters.Contains("]")) 
                    {
                        sRegEx = @"^[ :a-zA-Z0-9_,./\\\-)(À-ÿ\[\]&@^$%!+;#=}{]+$";                    
                    }
                    
                    else if(settings != null && settings.Characters != "")
                    {
                        sRegEx = @"^[ :a-zA-Z0-9_,./\\\-)(À-ÿ\[\]&@^$%!+;#=}{" + settings.Characters + "]+$"; 
                    }
                    else
                    {
                        sRegEx = @"^[ :a-zA-Z0-9_,./\\\-)(À-ÿ\[\]&@^$%!+;#=}{]+$"; 
                    }
                    // Stored in slash-delimited literal form for the page's client-side check.
                    hdnRegExPattern.Value = "/" + sRegEx + "/";

                    //LOC-1019: Added space at the beginning of Valid Filename Characters
                    if (FTPSettings.FileNameSettings.Characters != "")
                        hdnValidFilenameChars.Value = "[space] a-z A-Z 0-9 _ , . - ) ( À-ÿ ] [ &@^$%!+;=}{" + FTPSettings.FileNameSettings.Characters;
                    else
                        hdnValidFilenameChars.Value = "[space] a-z A-Z 0-9 _ , . - ) ( À-ÿ ] [ &@^$%!+;=}{";

                    //check to Fields exists if not dont show
                    string sOrgId = SFBusiness.GetOrgID(Request);                    
                    landevo.sforce.webapp.code.sforce.SFService sfService = landevo.sforce.webapp.code.sforce.SFService.GetService(this.Context);

                    PackageName packageName = sfService.Package.Name;
                    if (!SFBusiness.DoesFieldExist(sfService, sOrgId, Package.GetAPIName(landevo.sforce.webapp.code.business.ObjectName.FTPAttachment, packageName), 
                        Package.GetAPIName(landevo.sforce.webapp.code.business.FieldName.IsPublic, packageName)))
                        chkIsPublic.Visible = false;

                    // An absent, empty or "Default" ServerProfile (any letter case) uses the main
                    // FTP profile; any other name goes through the settings indexer.
                    if (strServerProfile == null || strServerProfile == "" || String.Compare(strServerProfile, "Default", true) == 0)
                        ActiveProfile = FTPSettings.FTPProfile;
                    else
                        ActiveProfile = FTPSettings[strServerProfile];

                    // A null profile leaves the size label unset; MaxFileSize is multiplied by
                    // 1024 before formatting, e.g. 2048 becomes 2,097,152.
                    if (ActiveProfile != null)
                        lbMaxSize.Text = String.Format(Resources.Status.MaxAttachmentSize, landevo.utils.File.FriendlySize(ActiveProfile.MaxFileSize * 1024));
                }
                else
                    lbError.Text = Resources.Errors.SubscriptionNotFound;
            }
        }
        catch (Exception ex)
        {
            // Any exception while loading is logged, and the text Log returns is shown in the
            // error label.
            lbError.Text = Global.Log(ex, true);
        }
    }

    #endregion
    
    #region WebForm Control Functions
    
    protected void btnAttach_Click(object sender, EventArgs e)
    {

        // UploadID ties this request to its progress record; without a match no file is processed
        // and only an error message is returned.
        m_uploadInfo = UploadInfo.GetCurrent(Request.Params["UploadID"]);
        if (m_uploadInfo != null)
        {  
            HttpRequest request = Request;
            HttpFileCollection files = request.Files;
            HttpPostedFile file = null;
            landevo.platform.eError error = new landevo.platform.eError();

            if (files != null && files.Count > 0)
            {
                string strOrgID = hdnOrgID.Value.ToString();
                int i = 0;
                //Handles the First Attachment
                bool bIsPublic = false;
                string sComment="";
                // Index 0 is the page's default upload control, which uses the checkbox and
                // comment controls; the extra rows are read by name below.
                file = files.Get(0);
                if (file != null)
                {
                    bIsPublic = chkIsPublic.Checked;
                    sComment = txtComment.Text;
                    string sFileName = System.IO.Path.GetFileName(file.FileName);

                    string strFileSave = Global.ApplicationTempPath + sFileName;
                    // Prefixing the current ticks and "~" keeps uploads with the same name apart
                    // in the shared temp folder, e.g. report.pdf is saved as <ticks>~report.pdf in
                    // the temp directory.
                    strFileSave = Path.GetDirectoryName(strFileSave) + System.IO.Path.DirectorySeparatorChar +
                                    DateTime.Now.Ticks + @"~" + Path.GetFileName(strFileSave);
                    file.SaveAs(strFileSave);
                    error = AttachFile(strFileSave, sComment, bIsPublic);
                    lbError.Text = error.ErrorMessage;
                }
                else
                    lbError.Text = "[File 1]" + Resources.Errors.NoFileToUpload;

                // A Notification result counts as success; bFailed records whether any file so far
                // has failed.
                bool bFailed = !(error.Success || error.ErrorCode == landevo.platform.ErrorCode.Notification);
                int iTotalFileNo = 0;
                // hdnLastIndex is the highest numbered extra row posted, and int.Parse throws if
                // it is absent or not numeric. Rows that have no fileUpload_i file are skipped, so
                // gaps in the numbering are allowed.
                iTotalFileNo = int.Parse(request.Params["hdnLastIndex"]);

                int attachmentNo = 1;

                for (i = 1; i <= iTotalFileNo; i++)
                {
                    file = request.Files["fileUpload_" + i];
                    // The shared progress record is reset to 0 before each extra file.
                    m_uploadInfo.Progress = 0;
                    if (file != null)
                    {
                        // A checkbox posts a value only when ticked, so a missing chkIsPublic_i
                        // means not public.
                        bIsPublic = (request.Params["chkIsPublic_" + i] == null ? 0 : 1) != 0;
                        sComment = request.Params["txtComment_" + i];
                        string sFileName = System.IO.Path.GetFileName(file.FileName);

                        string strFileSave = Global.ApplicationTempPath + sFileName;
                        attachmentNo++;
                        strFileSave = Path.GetDirectoryName(strFileSave) + System.IO.Path.DirectorySeparatorChar +
                                        DateTime.Now.Ticks + @"~" + Path.GetFileName(strFileSave);

                        file.SaveAs(strFileSave);
                        error = AttachFile(strFileSave, sComment, bIsPublic);
                        // Once any file has failed, failure messages are joined with spaces, and a
                        // success message replaces the label only while nothing has failed.
                        // Example: file 1 fails with A, file 2 succeeds and file 3 fails with B,
                        // giving "A B".
                        if (!(error.Success || error.ErrorCode == landevo.platform.ErrorCode.Notification))
                        {
                            lbError.Text = (bFailed ? lbError.Text + " " : "") + error.ErrorMessage;
                            bFailed = true;
                        }
                        else if (!bFailed)
                            lbError.Text = error.ErrorMessage;

                    }
                }
            }
            // Marks the upload finished once every posted file has been handled.
            m_uploadInfo.HasCompleted = true;
        }
        else
            lbError.Text = Resources.Errors.UploadInfoNotFound;

        // The label text becomes the entire response body, and Response.End stops the rest of the
        // page, so the caller receives only the messages.
        Response.Output.Write(lbError.Text);
        Response.Output.Flush();
        Response.Output.Close();
        Response.End();
    }

    /// <summary>
    /// Attaches one saved temp file to the record named by FieldName and FieldValue and returns the
    /// outcome. An exception is logged into the returned error, and the finally block deletes the
    /// temp file on every path.
    /// </summary>
    protected landevo.platform.eError AttachFile(string strFile, string strComment, bool bIsPublic)
    {
        landevo.platform.eError err = new landevo.platform.eError();
        err.ErrorCode = landevo.platform.ErrorCode.PlatpricesFalformedUrl;

        try
        {
            FTPAttachment FTPAttachment = new FTPAttachment();            

            FTPAttachment.Comment = strComment;
            FTPAttachment.Parents = new FTPAttachmentParent[] { new FTPAttachmentParent(Request["FieldName"], Request["FieldValue"]) };
            FTPAttachment.File = strFile;
            FTPAttachment.Folder = Request["Folder"];
            FTPAttachment.ServerProfile = hdnServerProfile.Value;
            FTPAttachment.IsPublic = bIsPublic;
            FTPAttachment.UploadInfo = m_uploadInfo;
            FTPAttachment.SSPUser = Request.Params["SSPUser"];
            FTPAttachment.IsSelfServicePortal = Global.IsSelfServicePortal(this.Context);

            landevo.sforce.webapp.code.sforce.SFService sfService = landevo.sforce.webapp.code.sforce.SFService.GetService(this.Context);
            err = FTPAttachment.AttachFile(Global.User(this.Context), sfService, Request.Params["OrgID"]);
        }
        catch (Exception ex)
        {
            err.ErrorCode = landevo.platform.ErrorCode.PlatpricesFalformedUrl;
            err.ErrorMessage = Global.Log(ex, true);
        }
        finally
        {
            // A failed delete is only logged, so it cannot replace the attach result.
            try
            {
                if (System.IO.File.Exists(strFile))
                    System.IO.File.Delete(strFile);
            }
            catch (Exception ex)
            {
                Global.Log(ex, true);
            }
        }
        return err;
    }
    #endregion   
}
