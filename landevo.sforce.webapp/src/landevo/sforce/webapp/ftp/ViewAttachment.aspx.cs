/*
 * Streams a Salesforce attachment to the browser when the request carries a valid encrypted
 * "seed". Page_Load first calls AuthenticateSeed, which URL-decodes the seed, decrypts it through
 * Decrypt and AESDecrypt, parses the result as a query string and stores the attachment and
 * organization ids in the page fields; those fields are read only after it returns true. The
 * organization id leads to the customer's FTP Attachments settings, whose Salesforce login opens a
 * service session that downloads the file to local disk, and the local copy is then copied into
 * the response in chunks. Failures end in a short plain-text message or a log entry.
 */
using Telerik.Web.UI;
using System;
using System.Data;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Configuration;
using landevo.platform;
using landevo.db;
using landevo.utils;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.Sforce;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.code.sforce;
using System.Text;
using System.Security.Cryptography;


namespace landevo.sforce.webapp.ftp
{
    public partial class ViewAttachment : System.Web.UI.Page
    {
        /// <summary>
        /// Filled by AuthenticateSeed from the decrypted seed and empty until then, so Page_Load
        /// reads them only after AuthenticateSeed has run.
        /// </summary>
        string m_strAttachmentId = "";
        string m_strOrganizationId = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            // Any exception in the chain below, such as a too-short organization id or a failed
            // download, is only logged, and whatever was already written to the response stays as
            // it is.
            try
            {
                String[] strIds = new String[1];
                // Request[...] searches the query string, form, cookies and server variables, and
                // returns the value already URL-decoded; a missing seed makes AuthenticateSeed
                // return false, so the authentication message is written.
                string strUrl = Page.Request["seed"];
                if(AuthenticateSeed(strUrl))
                {
                    strIds[0] =m_strAttachmentId;
                    // Keeps only the first 15 characters of the organization id, so an
                    // 18-character id is cut to its first 15 before the customer lookup; an id
                    // shorter than 15 characters throws ArgumentOutOfRangeException, which the
                    // outer catch logs.
                    m_strOrganizationId = m_strOrganizationId.Remove(15);

                    landevo.sforce.webapps.Customer customer = Business.GetCustomerByOrgID(m_strOrganizationId);

                    FTPAttachmentsSettings settings = null;
                    SalesforceUserProfile p = null;
                    if (customer != null && customer.Subscription != null && customer.Subscription.Length > 0)
                    {
                        // Checks every subscription for code 2 without breaking, so if several
                        // match, the settings of the last one win; with no match, settings stays
                        // null and the invalid-subscription message is written.
                        foreach (landevo.sforce.webapps.Subscription s in customer.Subscription)
                            if (s.Code == 2)
                                settings = (FTPAttachmentsSettings)Business.GetSettingsByID(s.ID, typeof(FTPAttachmentsSettings));
                    }
                    // Each nested check guards one level of the settings path (settings, email
                    // settings, Salesforce profile, then login and password) and writes its own
                    // message when that level is missing.
                    if (settings != null)
                    {
                        if (settings.EmailSettings != null)
                        {
                            if (settings.EmailSettings.SalesforceUserProfile != null)
                            {
                                p = settings.EmailSettings.SalesforceUserProfile;
                                if(p.Login != null && p.Login != "" && p.Password != null && p.Password != "")
                                {
                                    // Logs into Salesforce with the stored profile credentials;
                                    // this service session is then used both to look up and to
                                    // download the attachment.
                                    SFService svc = SFService.GetService(p.Login, p.Password);

                                    FTPAttachment fileExt = new FTPAttachment();
                                    sObject[] objAttachment = FTPAttachment.GetAttachmentByID(svc, strIds[0]);
                                    // The result carries the file name, the path of a local copy
                                    // and a success flag; a null result and a failed flag both
                                    // lead to the "File is empty" message.
                                    FileDownloadInfo downloadInfo = fileExt.DownloadAttachment(svc, strIds[0], "1.0", "DownloadId");
                                    if (downloadInfo != null)
                                    {
                                        if (downloadInfo.eError.Success)
                                        {
                                            string FileName = downloadInfo.FileName;
                                            string FilePath = downloadInfo.LocalFileName;
                                            FileInfo fi = new FileInfo(FilePath);
                                            long fisize = fi.Length;
                                            Global.Log(string.Format("Writing file [{0}] of size [{1}]", FileName, fisize), Global.ShowDebugLog);

                                            // Extensions are lowercased before the lookup, so a
                                            // file ending in .PDF uses the .pdf entry; a known
                                            // type is shown inline, and anything else is sent as
                                            // application/octet-stream with attachment
                                            // disposition, so the browser saves it.
                                            if (Global.MIMEType.ContainsKey(fi.Extension.ToLower()))
                                            {
                                                Response.ContentType = Global.MIMEType[fi.Extension.ToLower()];
                                                if (Request.UserAgent.ToLower().IndexOf("firefox") >= 0)
                                                    Response.AddHeader("Content-Disposition", "inline; filename=" + HttpUtility.UrlEncode(FileName));

                                                else
                                                    Response.AddHeader("Content-Disposition", "inline; filename=" + HttpUtility.UrlEncode(FileName));
                                            }
                                            else
                                            {
                                                Response.ContentType = "application/octet-stream";
                                                if (Request.UserAgent.ToLower().IndexOf("firefox") >= 0)
                                                    Response.AddHeader("Content-Disposition", "attachment; filename=" + HttpUtility.UrlEncode(FileName));
                                                else
                                                    Response.AddHeader("Content-Disposition", "attachment; filename=" + HttpUtility.UrlEncode(FileName));
                                            }


                                            Response.AddHeader("Content-Length", fisize.ToString());
                                            using (BinaryReader br = new System.IO.BinaryReader(new System.IO.FileStream(FilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read)))
                                            {

                                            // Copies the file in 256 KB chunks (262,144 bytes) and
                                            // flushes after each write, so the whole file is never
                                            // held in memory; Read returns 0 at end of file, which
                                            // ends the loop. A 600 KB file goes out as writes of
                                            // 256, 256 and 88 KB.
                                            long bufferSzie = 256 * 1024;

                                            byte[] buff = new byte[bufferSzie];
                                            int ba = br.Read(buff, 0, buff.Length);
                                            while (ba > 0)
                                            {
                                                Response.OutputStream.Write(buff, 0, ba);
                                                ba = br.Read(buff, 0, buff.Length);
                                                Response.Flush();
                                            }
                                            }

                                            try
                                            {
                                                Response.Flush();
                                            }
                                            catch (Exception ex)
                                            {
                                            }

                                            // Closes the connection after the final flush, so
                                            // anything the page would render afterwards does not
                                            // reach the client.
                                            Response.Close();

                                        }
                                        else
                                        {
                                            Response.ContentType = "text/html";
                                            Response.Output.WriteLine("File is empty");
                                        }
                                    }
                                    else
                                    {
                                        Response.ContentType = "text/html";
                                        Response.Output.WriteLine("File is empty");
                                    }
                                }
                                else
                                {
                                    Response.ContentType = "text/html";
                                    Response.Output.WriteLine("Salesforce User Name & Password in Email Settings should not be blank in FTP Attachments Pro Settings.");
                                }
                            }
                            else
                            {
                                Response.ContentType = "text/html";
                                Response.Output.WriteLine("Salesforce User in Email Settings should not be blank in FTP Attachments Pro Settings.");
                            }
                        }
                        else
                        {
                            Response.ContentType = "text/html";
                            Response.Output.WriteLine("Email Settings should not be blank in FTP Attachments Pro Settings.");
                        }
                    }
                    else
                    {
                        Response.ContentType = "text/html";
                        Response.Output.WriteLine("Invalid FTP Attachments Pro Subscription Id.");
                    }

                    
                }
                else
                {
                    Response.ContentType = "text/html";
                    Response.Output.WriteLine("Authenticate User");
                }
            }
            catch (Exception ex)
            {
                Global.Log(ex, true);
            }
        }
        /// <summary>
        /// Returns true only when the seed decrypts and parses into parameters that include
        /// expireson, attachmentid and orgid, and the expiry lies in the future. It sets both page
        /// fields as a side effect, even when it then returns false for an expired seed.
        /// </summary>
        protected bool AuthenticateSeed(string strSeed)
        {
            try
            {
                // Decodes once more on top of the decoding Request already did; the plus signs
                // that this turns into spaces are restored in AESDecrypt.
                string strUrlDecoded = System.Web.HttpUtility.UrlDecode(strSeed);
                string strDecryptedUrl = Decrypt(strUrlDecoded.Trim());
                if (!string.IsNullOrEmpty(strDecryptedUrl))
                {
                    System.Collections.Specialized.NameValueCollection coll = System.Web.HttpUtility.ParseQueryString(strDecryptedUrl);
                    Dictionary<string, string> dictURLParams = new Dictionary<string, string>();
                    // Keys are lowercased so parameter names match whatever their case. Two names
                    // that differ only in case make Add throw, and a missing name makes the
                    // indexer below throw KeyNotFoundException; both are caught and turned into
                    // false.
                    foreach (string strKey in coll.AllKeys)
                        dictURLParams.Add(strKey.ToLower(), coll[strKey]);


                    string strExpiryTime = dictURLParams["expireson"];
                    m_strAttachmentId = dictURLParams["attachmentid"];
                    m_strOrganizationId = dictURLParams["orgid"];
                    // The expiry must match dd/MM/yyyy HH:mm exactly, with the day first and a
                    // 24-hour clock, and it is compared with UtcNow, so the stamp is read as UTC.
                    // A value in another shape throws, and a null value falls back to MinValue,
                    // which is never in the future.
                    DateTime dtExpires = strExpiryTime != null ? DateTime.ParseExact(strExpiryTime, "dd/MM/yyyy HH:mm", System.Globalization.CultureInfo.CurrentCulture) : DateTime.MinValue;
                    if (dtExpires > DateTime.UtcNow && m_strAttachmentId != null)
                        return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Global.Log(ex, true);
                return false;
            }
        }

        /// <summary>
        /// Converts the Base64 key and IV strings to bytes on every call and passes them to
        /// AESDecrypt; a null result tells AuthenticateSeed the seed is invalid.
        /// </summary>
        public static string Decrypt(string strEncryptedData)
        {
            string key = "<AES_KEY_BASE64>";
            string iv = "<AES_IV_BASE64>";
            string decryptedData = "";

            decryptedData = AESDecrypt(strEncryptedData, Convert.FromBase64String(key), Convert.FromBase64String(iv));
            
                
            return decryptedData;
        }

       
        /// <summary>
        /// Decrypts Base64 ciphertext with RijndaelManaged defaults (128-bit blocks, CBC mode,
        /// PKCS7 padding) and reads the plaintext as UTF-8. Bad Base64 or padding that does not
        /// check out throws, is logged and leaves the result null; a null input also returns null.
        /// </summary>
        public static string AESDecrypt(string strPwd, byte[] arrKey, byte[] arrIV)
        {
            string strResult = null;

            try
            {
                if (strPwd != null)
                {
                    System.Security.Cryptography.RijndaelManaged AESAlgorithm = new System.Security.Cryptography.RijndaelManaged();
                    System.Security.Cryptography.ICryptoTransform objTransform = AESAlgorithm.CreateDecryptor(arrKey, arrIV);

                    // Turns spaces back into plus signs, since URL decoding changes every "+" in
                    // Base64 text to a space and FromBase64String would then reject or misread it.
                    byte[] arrBuffer = Convert.FromBase64String(strPwd.Replace(" ", "+"));

                    byte[] arrDecryptedBytes = objTransform.TransformFinalBlock(arrBuffer, 0, arrBuffer.Length);
                    strResult = System.Text.Encoding.UTF8.GetString(arrDecryptedBytes);
                }
            }
            catch (Exception ex)
            {
                Global.Log(ex, true);
            }

            return strResult;
        }

    }
}
