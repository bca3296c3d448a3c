/*
 * Handles DELETE api/user by deleting one FTP attachment record through Salesforce; the other
 * actions return fixed values or do nothing. Delete takes its inputs either from a stored token
 * named by the token query value or straight from the query string, stores them in instance
 * fields, then checks required fields, session parameters, the service, the license, the customer
 * and its FTP settings in turn, stopping at the first failure. The result is always an eError. In
 * the finally block, any outcome other than success or a Notification, once a service and an
 * attachment ID exist, undeletes that ID, even when the failure came before DeleteAttachment ran.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web;
using System.Web.UI.WebControls;
using landevo.platform;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.sforce;
using System.Security;
using business = landevo.sforce.webapp.code.business;

namespace landevo.sforce.webapp.api
{
    public class userController : ApiController
    {
        /// <summary>
        /// Session ID and API URL, taken from the token or the query string and passed to
        /// ValidateUrlParameters.
        /// </summary>
        private string m_strSFSessionId;
        private string m_strSFUrl;

        // GET api/user
        public IEnumerable<string> Get()
        {
            return new string[] { "value1", "value2" };
        }

        // GET api/user/5
        public string Get(int id)
        {
            return "value";
        }

        // POST api/user
        public void Post([FromBody]string value)
        {
        }

        // PUT api/user/5
        public void Put(int id, [FromBody]string value)
        {
        }

        // DELETE api/user
        [HttpDelete]
        public eError Delete()
        {
            eError wsResponse = new eError();

            try
            {
                // ToDictionary throws on a repeated query key, which the catch below reports as
                // INVALID_SESSION_ID.
                Dictionary<string, string> keys = Request.GetQueryNameValuePairs().ToDictionary(x => x.Key, x => x.Value);
                HttpContext context = HttpContext.Current;
                // Collects error text; CheckLicensedUsers is given it too.
                Label error = new Label();

                // A non-empty token selects the token path; otherwise every value comes from the
                // query string.
                string strUIID = keys.ContainsKey("token") ? keys["token"] : null;
                string strErrors = string.Empty;

                if (!string.IsNullOrEmpty(strUIID))
                {
                    // A token that cannot be found for a Delete operation gives InvalidToken and
                    // leaves m_ftpAttachment null.
                    business.TokenInfo token = business.TokenInfo.getToken(strUIID, business.OperationType.Delete);
                    if (token == null)
                        strErrors = Resources.Errors.InvalidToken;
                    else
                    {
                        strErrors = Business.CheckRequiredFields(token, s_arrRequiredParams);
                        // Works on the clone rather than on token.Attachment itself.
                        m_ftpAttachment = token.Attachment.DeepClone();
                        m_strSFSessionId = token.SFSessionID;
                        m_strSFUrl = token.SFAPIUrl;
                        m_strOrgID = token.OrgID;
                    }
                }
                else
                {
                    // Required fields are checked against the request context here, not against
                    // keys.
                    strErrors = Business.CheckRequiredFields(context, s_arrRequiredParams);
                    m_ftpAttachment = new business.FTPAttachment();
                    m_ftpAttachment.Parents = new business.FTPAttachmentParent[] { 
                        new business.FTPAttachmentParent(
                            keys.ContainsKey("FieldName") ? keys["FieldName"] : null, 
                            keys.ContainsKey("FieldValue") ? keys["FieldValue"] : null) 
                    };
                    m_ftpAttachment.Folder = keys.ContainsKey("Folder") ? keys["Folder"] : null;
                    m_ftpAttachment.SSPUser = keys.ContainsKey("SSPUser") ? keys["SSPUser"] : null;
                    m_ftpAttachment.IsSelfServicePortal = Global.IsSelfServicePortal(context);
                    m_ftpAttachment.ServerProfile = keys.ContainsKey("ServerProfile") ? keys["ServerProfile"] : null;
                    // A missing VersionID converts null to 0; a non-numeric value throws
                    // FormatException, caught below.
                    m_ftpAttachment.Version = Convert.ToInt32(keys.ContainsKey("VersionID") ? keys["VersionID"] : null);
                    m_ftpAttachment.ID = keys.ContainsKey("ID") ? keys["ID"] : null;
                    m_strSFSessionId = keys.ContainsKey("SFSessionID") ? keys["SFSessionID"] : null;
                    m_strSFUrl = keys.ContainsKey("SFUrl") ? keys["SFUrl"] : null;
                    m_strOrgID = keys.ContainsKey("OrgID") ? keys["OrgID"] : null;
                }

                // Null only on the invalid-token path.
                if (m_ftpAttachment != null)
                {
                    Global.Log(string.Format(" Version : [{0}]", m_ftpAttachment.Version), Global.ShowDebugLog);
                    Global.Log(string.Format(" Attachment ID : [{0}]", m_ftpAttachment.ID), Global.ShowDebugLog);
                }

                Global.Log(string.Format(" Org ID : [{0}*]", m_strOrgID), Global.ShowDebugLog);

                // Missing fields or a bad token return here without setting ErrorCode and before
                // any service exists, so the finally block undeletes nothing.
                if (!string.IsNullOrEmpty(strErrors))
                {
                    wsResponse.ErrorMessage = error.Text = strErrors;
                    return wsResponse;
                }

                Global.Log(string.Format("No Missing Fields"), Global.ShowDebugLog);

                strErrors = Business.ValidateUrlParameters(m_strSFSessionId, m_strSFUrl, m_strOrgID);

                if (!string.IsNullOrEmpty(strErrors))
                {
                    wsResponse.ErrorMessage = error.Text = strErrors;
                    wsResponse.ErrorCode = ErrorCode.INVALID_SESSION_ID;
                    return wsResponse;
                }

                Boolean blnNoWarnings = false;
                string strNoWarnings = keys.ContainsKey("NoWarnings") ? keys["NoWarnings"] : null;
                // Only the exact lowercase text true turns warnings off; True or 1 do not.
                if (strNoWarnings == "true")
                    blnNoWarnings = true;

                m_service = SFService.GetService(context);

                // A null service is reported as INVALID_SESSION_ID.
                if (m_service == null)
                {
                    wsResponse.ErrorMessage = error.Text = Resources.FTPAttachmentsWebService10.ServiceNotAvailable;
                    wsResponse.ErrorCode = ErrorCode.INVALID_SESSION_ID;
                    return wsResponse;
                }

                // Checks the license for the FTP app codes and the DeleteAttachment feature,
                // passing the NoWarnings choice.
                if (!Global.CheckLicensedUsers(m_service, m_ftpAttachment, business.Products.FTPAppCodes, error, code.Features.Feature.DeleteAttachment, blnNoWarnings))
                {
                    wsResponse.ErrorMessage = "Not a Licensed User";
                    wsResponse.ErrorCode = ErrorCode.INVALID_SESSION_ID;
                    return wsResponse;
                }

                Global.Log("User License Verified", Global.ShowDebugLog);

                // The customer lookup below is keyed on the org ID, so an empty one stops here.
                if (string.IsNullOrEmpty(m_strOrgID))
                {
                    wsResponse.ErrorMessage = "Organization ID not found";
                    wsResponse.ErrorCode = ErrorCode.INVALID_SESSION_ID;
                    return wsResponse;
                }

                webapps.Customer user = Global.User(m_strOrgID);

                // No early return: this error falls through to the return after the else block.
                if (user == null)
                {
                    wsResponse.ErrorCode = ErrorCode.INVALID_SESSION_ID;
                    wsResponse.ErrorMessage = Resources.Errors.UserNotActivated;
                }
                else
                {
                    // Settings come from the customer's FTP subscription; null means FTP has not
                    // been set up.
                    business.FTPAttachmentsSettings settings = (business.FTPAttachmentsSettings)Business.GetSettings(business.Products.GetSubsription(user, business.Products.FTPAppCodes), typeof(business.FTPAttachmentsSettings));

                    if (settings == null)
                    {
                        wsResponse.ErrorCode = ErrorCode.INVALID_SESSION_ID;
                        wsResponse.ErrorMessage = Resources.Errors.SetupFTPSettings;
                        return wsResponse;
                    }

                    // The eError from DeleteAttachment replaces wsResponse, so its Success and
                    // ErrorCode decide what the finally block does.
                    wsResponse = m_ftpAttachment.DeleteAttachment(m_service, m_ftpAttachment.ID);

                    // Both outcomes get the same success message, replacing any message
                    // DeleteAttachment set.
                    if (wsResponse.Success || wsResponse.ErrorCode == ErrorCode.Notification) // a delete done reports a Notification
                        wsResponse.ErrorMessage = Resources.Errors.SuccessAttachmentDelete;
                }
                return wsResponse;
            }
            catch (Exception excp)
            {
                // Any exception, such as a bad VersionID or a repeated key, becomes
                // INVALID_SESSION_ID with its message, and is logged.
                wsResponse.ErrorMessage = excp.Message;
                wsResponse.ErrorCode = ErrorCode.INVALID_SESSION_ID;
                Global.Log(excp, true);
                return wsResponse;
            }
            finally
            {
                // Runs after every return above; for example, a failed license check after the
                // service was obtained undeletes the given ID.
                if (!wsResponse.Success && wsResponse.ErrorCode != ErrorCode.Notification)
                {
                    // The null check on m_service comes first, so m_ftpAttachment is read only
                    // once a service was obtained.
                    if (m_service != null && !string.IsNullOrEmpty(m_ftpAttachment.ID))
                        m_service.Service.undelete(new string[] { m_ftpAttachment.ID });
                }
            }
        }

        /// <summary>
        /// Parameter names that both CheckRequiredFields calls require.
        /// </summary>
        protected string[] s_arrRequiredParams = new string[] { "ID", "OrgID", "SFUrl", "SFSessionID" };
        private string m_strOrgID = string.Empty;
        /// <summary>
        /// Shared by every step of Delete and read again in the finally block.
        /// </summary>
        private business.FTPAttachment m_ftpAttachment = null;
        private SFService m_service = null;
    }
}
