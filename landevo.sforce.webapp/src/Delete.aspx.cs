/*
 * Confirms and carries out the deletion of one FTP attachment. Page_Load builds the attachment and
 * session values either from a delete token or from query parameters, validates them, gets the
 * service and checks the license. Because it runs on every request, btnYes_Click finds
 * m_ftpAttachment and m_service already set. DeleteAttachment asks the attachment to delete itself
 * and, if that fails, calls undelete on the service for the same ID. A licensing warning appears
 * in a toast on the first load and is cleared on postback.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using landevo.platform;
using landevo.sforce.webapp.code;
using Customer = landevo.sforce.webapps.Customer;
using landevo.sforce.webapp.code.business;
using System.Web.Services.Protocols;
using landevo.utils;


public partial class Delete : System.Web.UI.Page
{

    /// <summary>
    /// Checked against either the token or the request, depending on which path Page_Load takes.
    /// </summary>
    protected string[] s_arrRequiredParams = new string[] { "ID", "OrgID", "SFUrl", "SFSessionID" };
    private string m_strSFSessionId;
    private string m_strSFUrl;
    private string m_strOrgID = string.Empty;
    /// <summary>
    /// Built by Page_Load on every request and used by DeleteAttachment; it stays null when the
    /// token is invalid.
    /// </summary>
    private FTPAttachment m_ftpAttachment = null;
    private landevo.sforce.webapp.code.sforce.SFService m_service = null;

    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            pannelDone.Visible = false;
            string sToken = Request["token"];
            string sError = string.Empty;

            // When a token is given it supplies every value, and the request's own ID and session
            // parameters are not read.
            if (!string.IsNullOrEmpty(sToken))
            {
                // Tokens are looked up for the Delete operation; a null result becomes the
                // invalid-token error below.
                TokenInfo tokenInfo = TokenInfo.getToken(sToken, OperationType.Delete);
                if (tokenInfo == null)
                    sError = Resources.Errors.InvalidToken;
                else
                {
                    sError = Business.CheckRequiredFields(tokenInfo, s_arrRequiredParams);
                    // Works on the DeepClone result rather than on the token's own Attachment
                    // object.
                    m_ftpAttachment = tokenInfo.Attachment.DeepClone();
                    m_strSFSessionId = tokenInfo.SFSessionID;
                    m_strSFUrl = tokenInfo.SFAPIUrl;
                    m_strOrgID = tokenInfo.OrgID;
                }
            }
            else
            {
                sError = Business.CheckRequiredFields(this.Context, s_arrRequiredParams);
                m_ftpAttachment = new FTPAttachment();
                m_ftpAttachment.Parents = new FTPAttachmentParent[] { new FTPAttachmentParent(Request["FieldName"], Request["FieldValue"]) };
                m_ftpAttachment.Folder = Request["Folder"];
                m_ftpAttachment.SSPUser = Request.Params["SSPUser"];
                m_ftpAttachment.IsSelfServicePortal = Global.IsSelfServicePortal(this.Context);
                m_ftpAttachment.ServerProfile = Request.Params["ServerProfile"];
                // Convert.ToInt32 gives 0 for a missing VersionID and throws on non-numeric text,
                // which the outer catch shows as the error.
                m_ftpAttachment.Version = Convert.ToInt32(Request["VersionID"]);
                m_ftpAttachment.ID = Request.Params["ID"];

                m_strSFSessionId = Request["SFSessionID"];
                m_strSFUrl = Request["SFUrl"];
                m_strOrgID = Request["OrgID"];
            }

            if (m_ftpAttachment != null)
            {
                Global.Log(string.Format(" Version : [{0}]", m_ftpAttachment.Version), Global.ShowDebugLog);
                Global.Log(string.Format(" Attachment ID : [{0}]", m_ftpAttachment.ID), Global.ShowDebugLog);
            }

            Global.Log(string.Format(" Org ID : [{0}*]", m_strOrgID), Global.ShowDebugLog);

            // Missing fields disable the Yes button so no delete can be posted.
            if (!string.IsNullOrEmpty(sError))
            {
                lbError.Text = sError;
                btnYes1.Enabled = false;
                return;
            }

            Global.Log(string.Format("No Missing Fields"), Global.ShowDebugLog);
            sError = Business.ValidateUrlParameters(m_strSFSessionId, m_strSFUrl, m_strOrgID);

            if (!string.IsNullOrEmpty(sError))
            {
                lbError.Text = sError;
                btnYes1.Enabled = false;
                return;
            }

            bool bNoWarning = false;
            string noWarning = Request.Params["NoWarnings"];

            // Only the exact lowercase "true" turns warnings off.
            if (noWarning == "true")
                bNoWarning = true;

            m_service = landevo.sforce.webapp.code.sforce.SFService.GetService(this.Context);
            if (m_service == null)
            {
                lbError.Text = Resources.FTPAttachmentsWebService10.ServiceNotAvailable;
                return;
            }

            if (!Global.CheckLicensedUsers(m_service, m_ftpAttachment, Products.FTPAppCodes, lbError, Features.Feature.DeleteAttachment, bNoWarning))
            {
                return ;
            }

            //LOC-02602 : Add Warning Code ,

            if (!IsPostBack)
            {
                // On the first load, a license message containing "warnID" moves from the error
                // box into the warning toast; on postback both are reset.
                if (lbError.Text.Contains("warnID"))
                {
                    errorbox.Visible = false;
                    lbWarnMesaage.Text = lbError.Text;
                    toastWarnID.Attributes.Add("style", "display:inline-block");
                }
            }
            else
            {
                lbError.Text = "";
                errorbox.Visible = true;
                toastWarnID.Attributes.Add("style", "display:none");
            }

            Global.Log("User License Verified", Global.ShowDebugLog);
            Customer User = Global.User(m_strOrgID);
            if (User == null)
            {
                // Without an activated user for the org, the user is sent to login with the
                // session values and an encoded return address.
                Response.Redirect(Request.ApplicationPath + "/Login.aspx?action=activate&SFSessionID=" + m_strSFSessionId + "&SFUrl=" + m_strSFUrl + "&ReturnUrl=" + HttpUtility.UrlEncode(Request.Path + "?" + Request.QueryString));
                return;
            }

        }
        catch (Exception ex)
        {
            // The exception text is shown and the Yes button hidden.
            lbError.Text = ex.Message;
            errorbox.Attributes.Add("style", "display:inline-block");
            btnYes1.Visible = false;
            Global.Log(ex, true);

        }
    }

    /// <summary>
    /// Returns at once when Page_Load stopped before the org ID or service were set.
    /// </summary>
    public void DeleteAttachment()
    {
        landevo.platform.eError err = new landevo.platform.eError();
        try
        {
            if (string.IsNullOrEmpty(m_strOrgID) || m_service == null)
                return;
            Customer myUser = Global.User(m_strOrgID);

            if (myUser == null)
            {
                lbError.Text = Resources.Errors.UserNotActivated;
            }
            else
            {

                // Deletion needs FTP settings from the user's subscription; without them the setup
                // message is shown.
                FTPAttachmentsSettings Settings = (FTPAttachmentsSettings)Business.GetSettings(Products.GetSubsription(myUser, Products.FTPAppCodes), typeof(FTPAttachmentsSettings));
                if (Settings == null)
                {
                    lbError.Text = Resources.Errors.SetupFTPSettings;
                    return;
                }
                err = m_ftpAttachment.DeleteAttachment(m_service, m_ftpAttachment.ID);

                if (err.Success || err.ErrorCode == ErrorCode.Notification) // a delete done reports a Notification
                {
                    lbSuccess.Text = Resources.Errors.SuccessDelete;
                    // The opener window is reloaded only for portal users or when Refresh is
                    // "true"; the key check stops the script being registered twice.
                    if (m_ftpAttachment.IsSelfServicePortal || Request.Params["Refresh"] == "true")
                    {
                        if (!ClientScript.IsStartupScriptRegistered(this.GetType(), "RefreshParent"))
                            ClientScript.RegisterStartupScript(this.GetType(), "RefreshParent", "if(opener) opener.document.location.reload();", true);
                    }
                }
                else
                {
                    lbError.Text = err.ErrorMessage;
                    errorbox.Attributes.Add("style", "display:inline-block");
                }
            }
        }
        catch (Exception ex)
        {
            Global.Log(ex, true);
            lbError.Text = ex.Message;
        }
        finally
        {
            try
            {
                // When the delete neither succeeded nor gave a Notification, the record with this
                // ID is restored through undelete; a SOAP failure there only reveals the error
                // box.
                if (!err.Success && err.ErrorCode != ErrorCode.Notification && m_service != null && !string.IsNullOrEmpty(m_ftpAttachment.ID))
                    m_service.Service.undelete(new string[] { m_ftpAttachment.ID });
            }
            catch (SoapException)
            {
                errorbox.Attributes.Add("style", "display:inline-block");
            }
        }
    }

    /// <summary>
    /// The done panel replaces the question whatever the outcome; the result shows in lbSuccess or
    /// lbError.
    /// </summary>
    protected void btnYes_Click(object sender, EventArgs e)
    {
        Global.LogAPIRequest(m_strOrgID, "Delete");
        DeleteAttachment();
        panelMessage.Visible = false;
        pannelDone.Visible = true;
    }
    protected void btnNo_Click(object sender, EventArgs e)
    {
        // Closes the top window on the client.
        ClientScript.RegisterClientScriptBlock(this.GetType(), "Close", "<script language=\"javascript\" >top.close();</script>");
    }
}
