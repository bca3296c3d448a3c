/*
 * Stores and fetches files in an Amazon S3 bucket through the IStorage contract. Connect builds an
 * AmazonS3 client from the profile's login and password. The private BucketName property resolves
 * the bucket once from the profile. Whole-file uploads read the local file into memory and send
 * one PutObject. Multipart uploads run in three steps: InitiateMultipartUploadRequest returns the
 * server upload id, UploadFilePart sends each part with that id, and CompleteMultipartUpload posts
 * the collected part numbers and ETags. Download(string) returns a pre-signed HTTPS link instead
 * of transferring bytes. Connect must run first, because Connection throws until a client is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

using Amazon;
using Amazon.Runtime;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.S3.Util;
using Amazon.Util;

using landevo.net.storage.Model;

namespace landevo.net.storage
{
    /// <summary>
    /// S3 backend for IStorage; directory-related arguments such as bGoToHomeDirectory are accepted
    /// but not used by the S3 calls.
    /// </summary>
    public class AmazonS3Storage : IStorage
    {
        #region "Member Variables"
        /// <summary>
        /// Client set by Connect and cleared by Disconnect; while it is null the Connection getter
        /// throws.
        /// </summary>
        private AmazonS3 m_conn = null;
        /// <summary>
        /// Cached bucket name, stays null until BucketName finds a non-empty source.
        /// </summary>
        private string m_strBucketName = null;
        #endregion

        #region "Structors"
        public AmazonS3Storage() : base()
        {
            
        }

        public AmazonS3Storage(IProfile objProfile) : base(objProfile)
        {
            
        }
        #endregion
        #region "Properties"
        /// <summary>
        /// Bucket is the container for your object(file).
        /// For doing anything you have to work with a bucket object
        /// </summary>
        private string BucketName
        {
            get
            {
                // The value is cached only once a non-empty source is found; if both DefaultFolder
                // and OrgID are empty, null is returned and the lookup repeats on the next read.
                if (m_strBucketName == null)
                {
                    // The name is lowercased and stripped of leading and trailing slashes and
                    // backslashes, so a DefaultFolder of "/MyBucket/" gives "mybucket".
                    if (!String.IsNullOrEmpty(Profile.DefaultFolder))
                        m_strBucketName = Profile.DefaultFolder.ToLower().Trim(new char[] { '/', '\\' });
                    else
                    {
                        // This cast requires an AmazonS3Profile; any other profile type throws
                        // InvalidCastException here when DefaultFolder is empty.
                        AmazonS3Profile objProfile = (AmazonS3Profile)Profile;
                        if (!String.IsNullOrEmpty(objProfile.OrgID))
                            m_strBucketName = objProfile.OrgID.ToLower().Trim(new char[] { '/', '\\' });
                    }
                }
                return m_strBucketName; 
            }
        }
        /// <summary>
        /// The getter throws a resource message when no client is set, so any request made before
        /// Connect or after Disconnect fails with that exception rather than a null reference.
        /// </summary>
        private AmazonS3 Connection { 
            get 
            {
                if (m_conn == null)
                    throw new Exception(Resources.Messages.SftpUninitialized);
                return m_conn; 
            } 
            set 
            {
                m_conn = value;
            } 
        }
        public override bool IsConnected
        {
            // Returns true whether or not Connect has run; m_conn is not checked.
            get { return true; }
        }
        #endregion
        #region "Methods"
        public override bool Connect()
        {
            bool bState = false;
            // Login and Password are passed to the client as the access key id and secret access
            // key.
            Connection = new AmazonS3Client(Profile.Login, Profile.Password);
            // Connection was just assigned and its getter throws rather than return null, so the
            // result is true unless the constructor throws.
            if (Connection != null)
                bState = true;
            return bState;
        }

        /// <summary>
        /// strLocalUploadId is not used. The returned ServerUploadId is the S3 upload id that later
        /// part and completion calls take as strUploadOnId. SDK exceptions are not caught here and
        /// reach the caller.
        /// </summary>
        public override InitPartUploadResult InitiateMultipartUploadRequest(string strLocalUploadId, string strRemoteFile)
        {
            InitiateMultipartUploadRequest initiateRequest = new InitiateMultipartUploadRequest()
                .WithBucketName(BucketName)
                .WithKey(strRemoteFile);
            InitiateMultipartUploadResponse initResponse = Connection.InitiateMultipartUpload(initiateRequest);

            InitPartUploadResult initPartUploadResult = new InitPartUploadResult();
            initPartUploadResult.ServerUploadId = initResponse.UploadId;
            initPartUploadResult.Message = "Successfully initiated.";
            initPartUploadResult.Success = true;
            return initPartUploadResult;
        }

        public override UploadPartResult UploadFilePart(string strLocalUploadId, string strRemoteFile, Stream inputStream,
            long partSize, int PartNumber, string strUploadOnId)
        {
            ArrayList arCompletePart = new ArrayList();
            long currFilePosition = 0;
            // The result carries the local id and requested part number from the start, so even a
            // failed result identifies the part.
            UploadPartResult uploadPartResult = new UploadPartResult(strLocalUploadId);
            uploadPartResult.PartNumber = PartNumber;
            try
            {

                // A null upload id means the upload was never initiated; failure is returned
                // without calling S3.
                if (strUploadOnId != null)
                {
                    UploadPartRequest uploadRequest = new UploadPartRequest()
                        .WithBucketName(BucketName).WithKey(strRemoteFile)
                        .WithUploadId(strUploadOnId).WithPartNumber(PartNumber).WithPartSize(partSize)
                        .WithFilePosition(currFilePosition).WithTimeout(3600000);
                    uploadRequest.InputStream = inputStream;
                
                    UploadPartResponse up1Response = Connection.UploadPart(uploadRequest);                    
                    arCompletePart.Add(up1Response);

                    // The part number and ETag returned here must be kept by the caller and handed
                    // back in CompleteMultipartUpload, which needs them to assemble the parts.
                    uploadPartResult.PartNumber = up1Response.PartNumber;
                    uploadPartResult.ETag = up1Response.ETag;
                    uploadPartResult.Success = true;
                    uploadPartResult.Message = "Successfully uploaded part.";
                }
                else
                {
                    uploadPartResult.Success = false;
                    uploadPartResult.Message = "File is not initilized !";
                }
            }
            catch (Exception ex)
            {
                // Any exception becomes Success = false with its message, so callers must test
                // Success instead of catching.
                uploadPartResult.Success = false;
                uploadPartResult.Message = ex.Message;
            }

            return uploadPartResult;
        }
        
        /// <summary>
        /// Computes an HMAC-SHA1 of toSign keyed by the secret key, using the SecureString form
        /// when the credentials hold one and the clear-text key otherwise; null credentials give
        /// null.
        /// </summary>
        private static string HMACSignSHA1(ImmutableCredentials immutableCredentials, string toSign)
        {
            string result = null;
            if (immutableCredentials != null)
            {
                if (immutableCredentials.UseSecureStringForSecretKey)
                {
                    KeyedHashAlgorithm hmac = new HMACSHA1();
                    result = AWSSDKUtils.HMACSign(toSign, immutableCredentials.SecureSecretKey, hmac);
                }
                else
                {
                    KeyedHashAlgorithm hmac = new HMACSHA1();
                    result = AWSSDKUtils.HMACSign(toSign, immutableCredentials.ClearSecretKey, hmac);
                }
            }
            return result;
        }
        /// <summary>
        /// Builds an "AWS accessId:signature" authorization value for an HTTP request that another
        /// component sends itself. The timestamp that is signed is handed back through strHttpDate,
        /// and that same value must go out as the x-amz-date header, since the signature covers it.
        /// </summary>
        public static string getSignatureRequest(string strAWSAccessId, string strAWSSecretKey, ref string strHttpDate, string strBucket,
            string strFileName, string strUploadOnId, bool IsForCompleting, int iPartNumber)
        {
            string strHttpDateTemp = AmazonS3Util.FormattedCurrentTimestamp;
            strHttpDate = strHttpDateTemp;
            string strAwsString = string.Empty;
            AWSCredentials credentials = new BasicAWSCredentials(strAWSAccessId, strAWSSecretKey);

            ImmutableCredentials immutableCredentials = credentials == null ? null : credentials.GetCredentials();
            // Completion signs a POST with content type "application/xml; charset=UTF-8" on
            // "/bucket/file?uploadId=id". A part upload signs a PUT with empty MD5 and content
            // type. For bucket "b", file "f.txt", part 2 and id "u", the resource is
            // "/b/f.txt?partNumber=2&uploadId=u". The Date line stays empty because x-amz-date is
            // signed instead.
            if (IsForCompleting)
                strAwsString = "POST\n\napplication/xml; charset=UTF-8\n\nx-amz-date:" + strHttpDateTemp + "\n/" + strBucket + "/" + strFileName + "?uploadId=" + strUploadOnId;
            else
                strAwsString = "PUT\n\n\n\nx-amz-date:" + strHttpDateTemp + "\n/" + strBucket + "/" + strFileName + "?partNumber=" + iPartNumber + "&uploadId=" + strUploadOnId;

            return "AWS " + strAWSAccessId + ":" + HMACSignSHA1(immutableCredentials, strAwsString);
        }
        /// <summary>
        /// iTotalPart is not used; the parts sent are exactly those in arrPartResponse. A null list
        /// returns failure without calling S3, and exceptions become Success = false with their
        /// message.
        /// </summary>
        public override CompleteMultipartUploadResult CompleteMultipartUpload(string strRemoteFile, 
            string strLocalUploadId, int iTotalPart, List<landevo.net.storage.PartETag> arrPartResponse, string strUploadOnId)
        {
            CompleteMultipartUploadResult compResult = new CompleteMultipartUploadResult(strLocalUploadId);
            compResult.Success = false;
            try
            {
                if (arrPartResponse != null)
                {
                    // Each local PartETag is copied into the SDK type in the caller's list order.
                    List<Amazon.S3.Model.PartETag> eTagList = new List<Amazon.S3.Model.PartETag>();
                    foreach (landevo.net.storage.PartETag eTag in arrPartResponse)
                    {
                        eTagList.Add(new Amazon.S3.Model.PartETag(eTag.PartNumber, eTag.ETag));
                    }
                    CompleteMultipartUploadRequest compRequest = new CompleteMultipartUploadRequest()
                        .WithBucketName(BucketName).WithKey(strRemoteFile).WithUploadId(strUploadOnId);
                    compRequest.PartETags = eTagList;

                    CompleteMultipartUploadResponse compResponse = Connection.CompleteMultipartUpload(compRequest);
                    compResult.Message = "Successfully completed !";
                    compResult.Success = true;
                }
                else
                {
                    compResult.Message = "File is not initilized !";
                    compResult.Success = false;
                }
            }
            catch (Exception ex)
            {
                compResult.Success = false;
                compResult.Message = ex.Message;
            }
            return compResult;
        }
        
        /// <summary>
        /// Plain uploads always use the Standard storage class.
        /// </summary>
        public override bool Upload(string strLocalFile, string strRemoteFile, bool bGoToHomeDirectory)
        {
            return UploadFiles(strLocalFile, strRemoteFile, bGoToHomeDirectory, S3StorageClass.Standard);
        }

        /// <summary>
        /// True when any character is above 255, i.e. outside Latin-1: "café" (é is 233) gives
        /// false, while "€" (8364) gives true. A null input throws.
        /// </summary>
        public bool ContainsUnicodeCharacter(string input)
        {
            return input.Any(c => c > 255);
        }

        /// <summary>
        /// The whole local file is loaded into memory before sending, so memory use grows with file
        /// size.
        /// </summary>
        public override bool UploadFiles(string strLocalFile, string strRemoteFile, bool bGoToHomeDirectory, S3StorageClass storageMode)
        {
            bool bState = false;

            if (string.IsNullOrEmpty(strLocalFile) || string.IsNullOrEmpty(strRemoteFile))
                throw new Exception(Resources.Messages.NoFileSpecified + " for Upload.");

            byte[] fileData = File.ReadAllBytes(strLocalFile);

            string[] paths = null;

            // The remote path splits on "~" if one is present and on "/" otherwise, and the third
            // segment becomes the download file name. For example, "a/b/report.pdf" gives
            // "report.pdf"; a shorter path, such as the profile test's DefaultFolder + "test.dll",
            // gives its last segment.
            if(strRemoteFile.Contains("~"))
            {
                paths = strRemoteFile.Split(new char[] { '~' });
            }
            else
                paths = strRemoteFile.Split(new char[] { '/' });
            if (paths.Length < 3) paths = new string[] { null, null, paths[paths.Length - 1] };
            bool hasUnicodeChar = false; 

            // Url encode the file name
            hasUnicodeChar = ContainsUnicodeCharacter(paths[2]);
            // Only names with a character above 255 are percent-encoded for the header; Latin-1
            // names such as "café.pdf" are sent unchanged.
            if (hasUnicodeChar)
            {
                paths[2] = Uri.EscapeDataString(paths[2]);
            }
            PutObjectRequest request = new PutObjectRequest();
            // The object key is the full strRemoteFile; the shortened name only affects
            // Content-Disposition.
            request.WithBucketName(BucketName).WithKey(strRemoteFile).WithStorageClass(storageMode).WithTimeout(3600000);
            request.InputStream = new MemoryStream(fileData);

            request.AddHeader("Content-Type", "application/octet-stream");
            // Makes a browser fetching the object save it as paths[2] rather than under the full
            // key.
            request.AddHeader("Content-Disposition", "attachment; filename=\"" + paths[2] + "\"");

            // The response is disposed at once; success means PutObject returned, and SDK
            // exceptions reach the caller.
            using (Connection.PutObject(request))
            {
                bState = true;
            }

            return bState;
        }
        
        public override void Disconnect()
        {
            // Only drops the client, so later calls throw from Connection until Connect runs
            // again.
            Connection = null;
        }
        
        public override bool Delete(string strRemoteFile, bool bGoToHomeDirectory)
        {
            bool bState = false;            
            // Only AmazonS3Exception is caught and logged, which returns false; other exceptions,
            // including the one from Connection before Connect, reach the caller.
            try
            {
                //Deletes the specified object in the specified bucket.
                DeleteObjectRequest request = new DeleteObjectRequest();
                request.WithBucketName(BucketName).WithKey(strRemoteFile);
                using (DeleteObjectResponse response = Connection.DeleteObject(request))
                {
                    System.Net.WebHeaderCollection headers = response.Headers;                            
                    bState = true;
                }
            }
            catch (AmazonS3Exception amazonS3Exception)
            {
                // Error codes for bad credentials get a credentials hint logged; all other S3
                // errors log their message.
                if (amazonS3Exception.ErrorCode != null && (amazonS3Exception.ErrorCode.Equals("InvalidAccessKeyId") || amazonS3Exception.ErrorCode.Equals("InvalidSecurity")))
                {
                    Global.Log("Please check the provided AWS Credentials.");
                    Global.Log("If you haven't signed up for Amazon S3, please visit http://aws.amazon.com/s3");
                }
                else
                {
                    Global.Log("An error occurred with the message '{0}' when deleting an object", amazonS3Exception.Message);
                }
            }
            return bState;
        }
        
        public override bool Download(string strLocalFile, string strRemoteFile, bool bGoToHomeDirectory)
        {
            bool bState = false;
            try
            {
                GetObjectRequest request = new GetObjectRequest().WithBucketName(BucketName).WithKey(strRemoteFile).WithTimeout(3600000);
                using (GetObjectResponse response = Connection.GetObject(request))
                {
                    // An existing local file is never overwritten: the object is still requested,
                    // but nothing is written and false is returned.
                    if(!File.Exists(strLocalFile))
                    {
                        response.WriteResponseStreamToFile(strLocalFile);
                        bState = true;
                    }                    
                }
            }
            catch (AmazonS3Exception amazonS3Exception)
            {
                if (amazonS3Exception.ErrorCode != null && (amazonS3Exception.ErrorCode.Equals("InvalidAccessKeyId") || amazonS3Exception.ErrorCode.Equals("InvalidSecurity")))
                {
                    Global.Log("Please check the provided AWS Credentials.");
                    Global.Log("If you haven't signed up for Amazon S3, please visit http://aws.amazon.com/s3");
                }
                else
                {
                    Global.Log("An error occurred with the message '{0}' when reading an object", amazonS3Exception.Message);
                }
            }
            return bState;
        }
        
        /// <summary>
        /// Existence is a prefix match through FindFiles, so "a/b" reports true when only
        /// "a/bc.txt" exists.
        /// </summary>
        public override bool CheckIfExists(string strRemoteFile, bool bGoToHomeDirectory)
        {
            string[] files = FindFiles(null, strRemoteFile, false);
            if (files != null && files.Length > 0)
                return true;
            return false;
        }

        public override bool OpenFile(string strRemoteFile)
        {
            throw new NotImplementedException();            
        }

        public override bool CloseFile()
        {
            throw new NotImplementedException();

        }
        
        /// <summary>
        /// strFolder is not used. A wildcard is cut at the first '*', so "logs/2*.txt" becomes the
        /// prefix "logs/2" and the part after the star is ignored. Every listed key is logged with
        /// its size.
        /// </summary>
        public override string[] FindFiles(string strFolder, string strFile, bool bGoToHomeDirectory)
        {
            ArrayList arrRecords = new ArrayList();

            if (string.IsNullOrEmpty(strFile))
                throw new Exception(Resources.Messages.NoFileSpecified);

            if (strFile.Contains("*"))
                strFile = strFile.Remove(strFile.IndexOf('*'));

            ListObjectsRequest request = new ListObjectsRequest();
            request.WithPrefix(strFile);
            request.BucketName = BucketName;
            
            using (ListObjectsResponse response = Connection.ListObjects(request))
            {
                foreach (S3Object entry in response.S3Objects)
                {
                    if(entry.Key.ToLower().StartsWith(strFile.ToLower()))
                        arrRecords.Add(entry.Key);
                    Global.Log("key = {0} size = {1}", entry.Key, entry.Size);
                }
            }

            return (string[])arrRecords.ToArray(typeof(string));
        }

        public override void GenearteUrl()
        {
            throw new NotImplementedException();
        }

        public override bool UploadChunk(byte[] bChunkBody, string strRemoteFile)
        {
            throw new NotImplementedException();
        }

        public override bool ChangeRemoteDirectory(string strRemoteFolder)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Copies a WebClient download percentage into StatusInfo.PercentageDone.
        /// </summary>
        void webClient_DownloadProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            StatusInfo.PercentageDone = e.ProgressPercentage;
        }

        /// <summary>
        /// Returns a pre-signed HTTPS link valid for two days, or an empty string when no key
        /// starts with strRemoteFile.
        /// </summary>
        public override string Download(string strRemoteFile)
        {
            String strFileUrl = String.Empty;
            
            String strFileName = "";
            
            string[] strFileNames = strRemoteFile.Split(new char[] { '/' });
            
            // The file name is the text after the last '/', then after the last '~', so
            // "docs/a~b~report.pdf" gives "report.pdf".
            strFileName = strFileNames[strFileNames.Length - 1];
            strFileNames = strFileName.Split(new char[] { '~' });
            strFileName = strFileNames[strFileNames.Length - 1];

            //Set parsed file name in response url for download.
            ResponseHeaderOverrides override1 = new ResponseHeaderOverrides();
            // The filename* form with UTF-8 and percent-encoding lets the saved name carry any
            // character, unlike the quoted name used on upload.
            override1.ContentDisposition = "attachment; filename*=UTF-8''" + Uri.EscapeDataString(strFileName) ?? "";
            
            if (CheckIfExists(strRemoteFile, true))
            {
                GetPreSignedUrlRequest request = new GetPreSignedUrlRequest()
                    .WithBucketName(BucketName)
                    .WithExpires(DateTime.Now.AddDays(2))
                    .WithKey(strRemoteFile)
                    .WithProtocol(Protocol.HTTPS)
                    .WithResponseHeaderOverrides(override1);

                strFileUrl = Connection.GetPreSignedURL(request);
            }
            return strFileUrl;
        }
        #endregion                        
    }
}
