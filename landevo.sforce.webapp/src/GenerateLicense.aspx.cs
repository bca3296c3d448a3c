/*
 * Lets an administrator upload an encrypted standalone license file, check it, and download a
 * regenerated copy for one customer. Page_Load does its work only when the session user is an
 * admin. It fixes a download id in a hidden field, resets the shared DownloadInfo progress record
 * for that id, and keeps the FileUpload control in session. UploadFileChk_Click saves the posted
 * file under a name prefixed with the customer id, records that path in session, then decrypts and
 * deserializes the file to show the customer's FTP server profile. btnGenerateLicenseFile_Click
 * later reads the saved copy back through the same session key, merges the database customer into
 * the license, and streams the re-encrypted result. btnCancel_Click deletes the saved copy.
 */
using System;
using System.IO;
using File = System.IO.File;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using System.Threading;
using landevo.cache;
using landevo.sforce.webapps;
using landevo.sforce.webapp.code.business;
using landevo.platform;
using landevo.sforce.webapp.code;
using landevo.utils;


    public partial class GenerateLicense : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            lbError.Text = "";
            bool blnIsAdmin = false;

            // Session "User" holds a Customer. When it is absent the user counts as non-admin, and
            // all of the panel setup below is skipped.
            if (Session["User"] != null)
            {
                landevo.sforce.webapps.Customer customer = (landevo.sforce.webapps.Customer)Session["User"];
                blnIsAdmin = customer.IsAdmin;
            }
            if (blnIsAdmin)
            {
                // Passing the value through Guid gives the canonical lowercase hyphenated form, so
                // DownloadInfo.GetCurrent sees the same key on every postback. A value that is not
                // a GUID throws FormatException.
                if (!string.IsNullOrEmpty(hdnDownloadID.Value)) hdnDownloadID.Value = new Guid(hdnDownloadID.Value).ToString();
                else hdnDownloadID.Value = Guid.NewGuid().ToString();

                DownloadInfo di = DownloadInfo.GetCurrent(hdnDownloadID.Value);
                string fileName = System.IO.Path.GetFileName(fileUpload.FileName);

                // Default view: the license details, the generate button and the version picker
                // stay hidden until UploadFileChk_Click finds a matching customer.
                displayLicenseData.Visible = false;
                btnGenerateLicense.Visible = false;
                displayVersionNumber.Visible = false;
                processLicenseData.Visible = true;

                // The FileUpload control is kept in session so btnGenerateLicenseFile_Click can
                // recover its file name on a later postback, which builds the session key for the
                // saved copy.
                if (IsPostBack && fileUpload.PostedFile != null)
                {
                    // The progress bar is shown only when there is no "fileUploadpath" session
                    // entry. Both branches hide the processing panel.
                    if (Session["fileUploadpath"] == null && fileUpload.HasFile)
                    {
                        Session["fileUpload"] = fileUpload;
                        processLicenseData.Visible = false;
                        progressBar.Visible = true;
                    }
                    else if (fileUpload.HasFile)
                    {
                        Session["fileUpload"] = fileUpload;
                        processLicenseData.Visible = false;                
                    }
                    // Resets the progress record so each new upload starts from zero.
                    di.ProgressStatus = null;
                    di.HasCompleted = false;
                    di.Progress = 0;
                    di.StartTime = DateTime.Now;
                }
                // Discards the view state and control state of all child controls.
                this.ClearChildState();          
            }
        }
        /// <summary>
        /// Regenerates the license for the customer named by the CustomerID query parameter,
        /// working from the copy saved by UploadFileChk_Click, and writes the result to the
        /// response as an attachment. Progress is reported through the DownloadInfo for the hidden
        /// download id.
        /// </summary>
        protected void btnGenerateLicenseFile_Click(object sender, EventArgs e)
        {
            DownloadInfo di = null;
            string filePath = null;

            di = DownloadInfo.GetCurrent(hdnDownloadID.Value);
            di.ProgressStatus = Resources.ProgressStatus.LookingUpFile;
            di.HasCompleted = false;
            di.Progress = 0;
            di.StartTime = DateTime.Now;

            Customer customer = null;

            // Version compares each component as a number, so a selected "4.9" is less than "4.14"
            // because 9 < 14, and "4.14" is not less than itself. A value that is not a dotted
            // number throws here, before the try block.
            string strCode = buildVersionNo.SelectedItem.Value;
            Version customerVersion = new Version(strCode);
            Version v414 = new Version("4.14");
            Version v1_0 = new Version("1.0");
            Version v413 = new Version("4.13");

            StandaloneLicense license = null;
            // Restores the control stored by Page_Load. If the session lost it, the first access
            // below throws, and the outer catch shows NoFile2GenerateLicense.
            fileUpload = (FileUpload)Session["fileUpload"];
            try
            {
                string custId = Request.Params["CustomerID"];

                // This key matches the one set in UploadFileChk_Click: customer id, underscore,
                // original file name. It yields the saved path or null, and File.Exists(null)
                // returns false, which leads to "No file Found".
                string fileFullPath = Session[custId + "_" + fileUpload.PostedFile.FileName] as string;

                if (File.Exists(fileFullPath))
                {
                    if (!string.IsNullOrWhiteSpace(custId)) customer = Business.GetCustomerByID(custId);

                    StreamReader sr = new StreamReader(fileFullPath);
                    string xml = sr.ReadToEnd();
                    sr.Close();
                   
                    di.Progress = 20;
                    di.ProgressStatus = Resources.ProgressStatus.RecordsProcessed;
                    try
                    { 
                      // Decrypts with the application-wide key and IV. The &#x0; references are
                      // stripped in both casings because XML 1.0 does not allow the NUL character,
                      // and deserialization would reject it.
                      string msg = EncryptDecrypt.Decrypt(xml, Global.arrKey, Global.arrIV);
                      if (msg != null) msg = msg.Replace("&#x0;", "").Replace("&#X0;", ""); 
                      license = (StandaloneLicense)Serialize.ConvertFromXML(msg, typeof(StandaloneLicense));

                      
                      di.Progress = 40;
                      di.ProgressStatus = Resources.ProgressStatus.RecordsProcessed;
                      // An empty license is not regenerated. Any exception inside this block sets
                      // the ErrorProcessing status.
                      if (license != null && license.Customers != null && license.Customers.Length > 0)
                      {
                         Customer cust = null;
                         Customer cust1 = null;
                         // The entry whose ID matches the requested customer is replaced by the
                         // stored database record. The old entry is removed so the refreshed
                         // record can be added back once. Inside this loop, a non-matching entry
                         // sets InvalidOrgId2GenerateLicense, and a later match does not clear it.
                         foreach (Customer c in license.Customers)
                         {
                            if (c.ID == customer.ID)
                            {
                               cust1 = c;
                               cust = Business.GetCustomerByID(c.ID);
                                //Update the last accessed build version no. in databse.
                               if (customerVersion > v1_0)//When the customer's version is greater then 1. Version 1.0 doesn't support BuildVersionNo.
                               {//Made the code to not to go by the builds when the version number is 1.0. Otherwise old versions
                                   //going by the version strings are crashing.
                                  cust.BuildVersionNo = strCode;
                                   Business.Update(cust, cust);
                                }
                               license.RemoveCustomer(cust.ID);

                            }
                            else di.ProgressStatus = Resources.ProgressStatus.InvalidOrgId2GenerateLicense;
                         }

                         if (cust != null)
                         {
                             if (license != null)
                             {
                                 // Copies each subscription's Data from the license's own entry
                                 // onto the database record, matched by subscription code. Data
                                 // held in the file therefore survives the refresh, and codes not
                                 // found in the license keep their database data.
                                 foreach (Subscription custSubscription in cust.Subscription)
                                 {
                                     Subscription availSubscription = Business.GetSubscription(cust1, custSubscription.Code);
                                     if (availSubscription != null)
                                     {
                                         custSubscription.Data = availSubscription.Data; 
                                     }
                                 }
                             }
                             // For builds above 1.0 and below 4.14 that use encrypted passwords,
                             // the stored encrypted value goes into Password. Below 4.13 the
                             // serializer is also called with its extra true argument.
                             if (customerVersion < v414)
                             {
                                 if (cust.UseEncryptedPassword == true&& customerVersion > v1_0)
                                 {
                                     if (cust.EncryptedPassword != null)
                                     {
                                         // Password is changed only on the in-memory record
                                         // written into the license. It is not saved back through
                                         // Business.Update.
                                         cust.Password = cust.EncryptedPassword;
                                         license.AddCustomer(cust);

                                         if (customerVersion < v413)
                                             xml = Serialize.ConvertToXML(license, true);
                                         else
                                             xml = Serialize.ConvertToXML(license);

                                         // The output goes to the temp folder under the uploaded
                                         // file's plain name and is then sent as an octet-stream
                                         // attachment with that same name.
                                         StreamWriter sw = new StreamWriter(Global.ApplicationTempPath + fileUpload.FileName);
                                         sw.Write(EncryptDecrypt.Encrypt(xml, Global.arrKey, Global.arrIV));
                                         sw.Close();
                                         di.Progress = 100;
                                         di.HasCompleted = true;
                                         di.ProgressStatus = Resources.ProgressStatus.GenerateLicenseSuccessfully;
                                         di.EndTime = DateTime.Now;
                                         di.IsCached = true;

                                         filePath = Global.ApplicationTempPath + fileUpload.FileName;
                                         HttpContext.Current.Response.ContentType = "application/octet-stream";
                                         HttpContext.Current.Response.AppendHeader("Content-Disposition", "attachment; filename=" + Path.GetFileName(filePath));
                                         HttpContext.Current.Response.WriteFile(filePath);
                                     }
                                     else
                                     {
                                         // With no encrypted password stored, both the status and
                                         // the label get InvalidBuildVersion.
                                         di.ProgressStatus = lbError.Text = Resources.ProgressStatus.InvalidBuildVersion;
                                     }
                                 }
                                 else
                                 {
                                     // Builds below 4.14 that do not use encrypted passwords, or
                                     // that are 1.0 or lower, come here: the customer is added as
                                     // loaded and serialized with the default settings.
                                     license.AddCustomer(cust);
                                     xml = Serialize.ConvertToXML(license);

                                     StreamWriter sw = new StreamWriter(Global.ApplicationTempPath + fileUpload.FileName);
                                     sw.Write(EncryptDecrypt.Encrypt(xml, Global.arrKey, Global.arrIV));
                                     sw.Close();
                                     di.Progress = 100;
                                     di.HasCompleted = true;
                                     di.ProgressStatus = Resources.ProgressStatus.GenerateLicenseSuccessfully;
                                     di.EndTime = DateTime.Now;
                                     di.IsCached = true;

                                     filePath = Global.ApplicationTempPath + fileUpload.FileName;
                                     HttpContext.Current.Response.ContentType = "application/octet-stream";
                                     HttpContext.Current.Response.AppendHeader("Content-Disposition", "attachment; filename=" + Path.GetFileName(filePath));
                                     HttpContext.Current.Response.WriteFile(filePath);
                                 }
                                 // The response is ended for encrypted-password builds between 1.0
                                 // and 4.14 and for 4.14 and up. Response.End raises
                                 // ThreadAbortException, which the empty catch and the outer
                                 // ThreadAbortException handler absorb. The finally block deletes
                                 // the uploaded copy and completes the request.
                                 if ((cust.UseEncryptedPassword == true && customerVersion < v414 && customerVersion > v1_0) || customerVersion >= v414)//Made the code to not to go by the builds when the version number is 1.0. Otherwise old versions
                                 //going by the version strings are crashing.
                                 {
                                     try
                                     {
                                         Response.Flush();
                                         Response.End();

                                     }
                                     catch (Exception)
                                     {
                                     }
                                     finally
                                     {
                                         File.Delete(fileFullPath);
                                         HttpContext.Current.Response.Flush();
                                         HttpContext.Current.ApplicationInstance.CompleteRequest();
                                     }
                                 }
                             }
                         }
                         else
                         {
                             // cust is null when no entry in the license matched the requested
                             // customer.
                             di.ProgressStatus = lbError.Text = Resources.ProgressStatus.ErrorProcessing;
                         }
                       }
                    }//Catch of try
                    catch(System.Threading.ThreadAbortException)
                    {
                        //do nothing
                    }
                    catch (Exception)
                    {
                        di.ProgressStatus = Resources.ProgressStatus.ErrorProcessing;
                    }
                    finally
                    {
                        // The stored control is cleared whether or not generation worked, so
                        // another attempt needs a fresh upload.
                        Session["fileUpload"] = null;
                    }
                }
                else di.ProgressStatus = "No file Found";
            }
            catch (Exception)
            {
                // This outer catch covers a missing control in session and failures in the
                // customer lookup.
                lbError.Text = Resources.ProgressStatus.NoFile2GenerateLicense;
            }

            di.HasError = true;
            di.HasCompleted = true;
            di.Progress = 100;
        }
        /// <summary>
        /// Checks an uploaded license: saves it, decrypts it and, if it contains the requested
        /// customer, shows that customer's FTP attachment server profile along with the version
        /// picker and generate button.
        /// </summary>
        protected void UploadFileChk_Click(object sender, EventArgs e)
        {
            DownloadInfo di = null;

            di = DownloadInfo.GetCurrent(hdnDownloadID.Value);

            try
            {
                Customer customer = null;
                StandaloneLicense license = null;
                object o = null;
                if (fileUpload.HasFile)
                {
                    string custId = Request.Params["CustomerID"];
                    if(!string.IsNullOrWhiteSpace(custId)) customer = Business.GetCustomerByID(custId);
                    try
                    {
                        // The copy is saved directly under the hosted base folder as customer id,
                        // underscore, file name. The session entry maps the key
                        // btnGenerateLicenseFile_Click and btnCancel_Click rebuild to that full
                        // path.
                        string fileName = Path.GetFileName(custId + "_" + fileUpload.PostedFile.FileName);
                        fileUpload.PostedFile.SaveAs(Global.HostedBaseFolder + fileName);
                        Session[custId + "_" + fileUpload.PostedFile.FileName] = Global.HostedBaseFolder + fileName;
                        // The posted stream is read for decryption after it has been saved to
                        // disk.
                        StreamReader sr = new StreamReader(fileUpload.PostedFile.InputStream);
                        string xml = sr.ReadToEnd();
                        sr.Close();
                        try
                        {
                            string msg = EncryptDecrypt.Decrypt(xml, Global.arrKey, Global.arrIV);
                            if (msg != null) msg = msg.Replace("&#x0;", "").Replace("&#X0;", ""); 
                            license = (StandaloneLicense)Serialize.ConvertFromXML(msg, typeof(StandaloneLicense));
                           
                            if (license != null && license.Customers != null && license.Customers.Length > 0)
                            {
                                Customer cust = null;
                                foreach (Customer c in license.Customers)
                                {
                                    // If several entries share the ID, the last one wins.
                                    if (c.ID == customer.ID) cust = c;
                                }
                                if(license != null && cust != null)
                                {
                                   if (cust.Subscription != null)
                                   {
                                       // The FTP profile comes from the settings of the customer's
                                       // FTPAttachment subscription. If that subscription is
                                       // missing, sp is null and the first property read throws
                                       // into the IncorrectDataFormat handler, which also deletes
                                       // the saved copy.
                                       Subscription sub = Business.GetSubscription(cust, (int)SubscriptionTypes.FTPAttachment);
                                       if (sub != null) o = ((FTPAttachmentsSettings)Business.GetSettings(sub, typeof(FTPAttachmentsSettings))).FTPProfile;
                                       
                                       ServerProfile sp = (ServerProfile)o;

                                       displayLicenseData.Visible = true;
                                       txtServerName.Text = sp.Name;
                                       txtServerType.Text = sp.StorageType.ToString();
                                       txtMaxFileSize.Text = sp.MaxFileSize.ToString();
                                       btnGenerateLicense.Visible = true;
                                       displayVersionNumber.Visible = true;
                                   }
                                }
                                else lbError.Text = Resources.ProgressStatus.InvalidOrgId2GenerateLicense;
                           }
                           else lbError.Text = Resources.ProgressStatus.InvalidFile2GenerateLicense;
                        }
                        catch (System.Threading.ThreadAbortException)
                        {
                            //do nothing
                        }
                        catch (Exception)
                        {
                            // Any failure to decrypt, deserialize or display reports a format
                            // error and removes the saved copy.
                            di.ProgressStatus = lbError.Text = Resources.ProgressStatus.IncorrectDataFormat;
                            File.Delete(Global.HostedBaseFolder + fileName);
                        }
                    }
                    catch (Exception)
                    {
                        di.ProgressStatus = lbError.Text = Resources.ProgressStatus.ErrorProcessing;
                 
                    }
                    finally
                    {
                        // The generate button is shown on every path through this upload attempt,
                        // including failed ones.
                        btnGenerateLicense.Visible = true;
                    }                
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
        }

        /// <summary>
        /// Deletes the copy saved by UploadFileChk_Click, rebuilding its name from CustomerID and
        /// the stored control's file name. Nothing is deleted when no control is stored in session.
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                FileUpload f = (FileUpload)Session["fileUpload"];
                if (f != null)
                {
                    string custId = Request.Params["CustomerID"];
                    string fileName = custId + "_" + f.FileName;
                    if (fileName != null)
                    {
                        File.Delete(Global.HostedBaseFolder + fileName);                      
                    }
                }
            }
            catch (Exception)
            {
               lbError.Text = Resources.ProgressStatus.ErrorProcessing;
            }

        }
          
    }
