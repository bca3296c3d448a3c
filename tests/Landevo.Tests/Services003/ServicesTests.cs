/*
 * Drives the site's attachment web services the way their callers do and checks every stored file
 * on the storage server it was sent to. Attachment, Upload and Name build the SOAP bodies and
 * unique file names. Services.Soap, Json and Send make the calls, and Value reads one element out
 * of a reply. Most tests first call Services.SaveProfiles, which picks the storage type of the
 * Default profile, so that setup must come before any upload. ChunkedUpload and UploadPart are
 * shared steps that run and check one chunked upload or one stored part.
 */
using System;
using System.Net;
using System.IO;
using System.Net.Http;
using System.Text;
using landevo.net.storage;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapps;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Landevo.Tests.Services003
{
	// 003's web services as their callers call them on the served site: the v10 and v20 .asmx over
	// SOAP with the SFUrl/SFSessionID header, Service20 over REST/JSON, Validators, and the Web API,
	// for the stand-in org with its storage settings saved (Services.SaveProfiles), each file checked
	// on the local storage server of the profile it went to.
	[Collection(Webapp003.Site.Collection)]
	public class ServicesTests
	{
		/// <summary>
		/// SOAP namespaces of the v10 and v20 services; each call must use the one of the service
		/// it goes to.
		/// </summary>
		const string NsV10 = "http://www.landevo.com/sforce/webservices/Public/FTPAttachments/10";
		const string NsV20 = "https://www.vendor.example/sforce/webservices/Public/FTPAttachments/20";

		/// <summary>
		/// Inner XML of one attachment with a fixed body and a parent on the account; an empty
		/// strID leaves the attachment without an ID.
		/// </summary>
		static string Attachment(string strID)
		{
			return "<FileName>a.txt</FileName><Comment>c</Comment><AttachmentID>" + strID + "</AttachmentID><Body>aGVsbG8=</Body><Version>0</Version>"
				+ "<Parents><FTPAttachmentParent><ID>" + Services.AccountId + "</ID><FieldName>IXROVIK__Account__c</FieldName></FTPAttachmentParent></Parents>";
		}

		/// <summary>
		/// Adds eight hex digits of a new GUID, so runs that reuse the same server folders never
		/// collide, e.g. "v10" gives "v10_3f9a0c1e.txt".
		/// </summary>
		static string Name(string strPrefix)
		{
			return strPrefix + "_" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt";
		}

		/// <summary>
		/// A whole FTPAttachments element with the body base64-encoded; an empty strID asks Attach
		/// for a new attachment, and an existing ID makes UpdateAttachment add a version to it.
		/// </summary>
		static string Upload(string strName, byte[] arrBody, string strProfile, string strFolder, string strID)
		{
			return "<FTPAttachments><FileName>" + strName + "</FileName><Comment>c</Comment><Folder>" + strFolder + "</Folder><ServerProfile>" + strProfile + "</ServerProfile><AttachmentID>" + strID + "</AttachmentID>"
				+ "<Body>" + Convert.ToBase64String(arrBody) + "</Body><Parents><FTPAttachmentParent><ID>" + Services.AccountId + "</ID><FieldName>IXROVIK__Account__c</FieldName></FTPAttachmentParent></Parents></FTPAttachments>";
		}

		// v10 on the FTP profile: Attach (its progress under UploadID), UpdateAttachment (version 2),
		// DownloadLatest/DownloadVersions give each version's bytes back, RetreiveMergeFields fills a
		// folder from the record, DeleteAttachment removes both files from the server.
		[Fact]
		public void V10MovesFilesOnFtp()
		{
			// The Default profile is Local, but every call here names the FTP profile itself.
			Services.SaveProfiles(StorageType.Local);
			// The UploadID given to Attach is the key that GetUploadStatus reports progress under.
			string strName = Name("v10"), strUploadID = Guid.NewGuid().ToString();
			byte[] arrV1 = Encoding.UTF8.GetBytes("version one"), arrV2 = Encoding.UTF8.GetBytes("version two");
			string strHeader = Services.Header(Services.SessionId);
			string strAttach = Services.Soap(Services.V10 + "?UploadID=" + strUploadID, NsV10, "Attach", strHeader, "<arrFtpAttachments>" + Upload(strName, arrV1, Services.Ftp, "v10/", "") + "</arrFtpAttachments>");
			Assert.Equal("Success", Services.Value(strAttach, "ErrorCode"));
			string strID = Services.Value(strAttach, "ID");
			// Stored files are matched by attachment ID, then version number, then anything after
			// it.
			Assert.Equal(arrV1, Services.Stored(StorageType.FTP, "v10/", strID + "~1~*"));
			// GetUploadStatus goes without a session header, and 100 means the Attach call
			// finished the upload.
			Assert.Equal("100", Services.Value(Services.Soap(Services.V10, NsV10, "GetUploadStatus", null, "<strUploadID>" + strUploadID + "</strUploadID>"), "Progress"));

			Assert.Equal("Success", Services.Value(Services.Soap(Services.V10, NsV10, "UpdateAttachment", strHeader, "<arrFtpAttachments>" + Upload(strName, arrV2, Services.Ftp, "v10/", strID) + "</arrFtpAttachments>"), "ErrorCode"));
			// UpdateAttachment keeps version 1 and writes the new body as version 2.
			Assert.Equal(arrV2, Services.Stored(StorageType.FTP, "v10/", strID + "~2~*"));

			// DownloadLatest returns the newest version, so its body is version two's bytes.
			string strLatest = Services.Soap(Services.V10, NsV10, "DownloadLatest", strHeader, "<arrIDs><string>" + strID + "</string></arrIDs>");
			Assert.Equal(Convert.ToBase64String(arrV2), Services.Value(strLatest, "Body"));
			Assert.Equal(strName, Services.Value(strLatest, "FileName"));
			// DownloadVersions asks for version 1 by number and gets the first body back.
			Assert.Equal(Convert.ToBase64String(arrV1), Services.Value(Services.Soap(Services.V10, NsV10, "DownloadVersions", strHeader, "<arrFtpAttachments><FTPAttachments><AttachmentID>" + strID + "</AttachmentID><Version>1</Version></FTPAttachments></arrFtpAttachments>"), "Body"));

			string strMerge = Services.Soap(Services.V10, NsV10, "RetreiveMergeFields", strHeader, "<strFolder>acc/{!Account.Name}/</strFolder><strObject>Account</strObject><arrId><string>" + Services.AccountId + "</string></arrId>");
			// The merge field must be replaced by the record's value: no brace and no tag may be
			// left inside the folder segment.
			Assert.Matches("<string>acc/[^<{]+/</string>", strMerge);

			Assert.Equal("Success", Services.Value(Services.Soap(Services.V10, NsV10, "DeleteAttachment", strHeader, "<arrIDs><string>" + strID + "</string></arrIDs>"), "ErrorCode"));
			// The pattern without a version matches both versions, so neither file may be left.
			Assert.Null(Services.Stored(StorageType.FTP, "v10/", strID + "*"));
			// After the delete, DownloadLatest answers with Success false instead of a body.
			Assert.Equal("false", Services.Value(Services.Soap(Services.V10, NsV10, "DownloadLatest", strHeader, "<arrIDs><string>" + strID + "</string></arrIDs>"), "Success"));
		}

		// A chunked upload through the v20 service: RegisterUpload (AddAttachment and GenerateToken
		// inside), UploadChunk per chunk, GetChunkUploadStatus (UploadSuccess at the end), the file
		// whole on the server, then DeleteAttachment. The header forms on Local, the forms that take
		// the header as a parameter on FTP.
		static void ChunkedUpload(StorageType eType, string strProfile, bool bSoapHeader, byte[] arrData, int iChunks)
		{
			// With bSoapHeader the session goes as a SOAP header to the UsingHeader methods;
			// otherwise the same header XML, renamed to a wsHeader element, is appended as the
			// last parameter.
			string strHeader = bSoapHeader ? Services.Header(Services.SessionId) : null, strWsHeader = bSoapHeader ? "" : Services.Header(Services.SessionId).Replace("WebServiceHeader>", "wsHeader>");
			string strSuffix = bSoapHeader ? "UsingHeader" : "";
			// ChunkSize 4 must match the 4-byte slices that the loop below cuts.
			string strRegister = Services.Soap(Services.V20, NsV20, "RegisterUpload" + strSuffix, strHeader, "<Attachment><FileName>" + Name("chunk") + "</FileName><Folder>chunks/</Folder><ServerProfile>" + strProfile + "</ServerProfile><Size>" + arrData.Length + "</Size>"
				+ "<Parents><FTPAttachmentParent><ID>" + Services.AccountId + "</ID><FieldName>IXROVIK__Account__c</FieldName></FTPAttachmentParent></Parents></Attachment><ChunkInfo><ChunkSize>4</ChunkSize></ChunkInfo>" + strWsHeader);
			Assert.Equal("true", Services.Value(strRegister, "Success"));
			// Guid keys every later chunk and status call; AttachmentId names the stored file.
			string strGuid = Services.Value(strRegister, "Guid"), strID = Services.Value(strRegister, "AttachmentId");
			for (int i = 0; i < iChunks; i++)
				Services.Soap(Services.V20, NsV20, "UploadChunk", null, "<strGUID>" + strGuid + "</strGUID><objChunk><Body>" + Convert.ToBase64String(arrData, i * 4, Math.Min(4, arrData.Length - i * 4)) + "</Body><Index>" + i + "</Index></objChunk>");
			string strStatus = Services.Soap(Services.V20, NsV20, "GetChunkUploadStatus" + strSuffix, strHeader, "<GUID>" + strGuid + "</GUID>" + strWsHeader);
			// Chunks have zero-based indexes, so after iChunks chunks the last accepted index is
			// iChunks - 1.
			Assert.Equal((iChunks - 1).ToString(), Services.Value(strStatus, "LastSuccessfulIndex"));
			// Complete only when the chunks sent cover the data: 3 chunks give 12 ≥ 10 bytes,
			// while 1 chunk gives 4 < 10 and takes the UploadFailed branch.
			if (iChunks * 4 >= arrData.Length)
			{
				Assert.Equal("true", Services.Value(strStatus, "IsComplete"));
				Assert.Equal("true", Services.Value(strStatus, "Success"));
				Assert.Equal(arrData, Services.Stored(eType, "chunks/", strID + "~1~*"));
				Assert.Equal("Success", Services.Value(Services.Soap(Services.V20, NsV20, "DeleteAttachment" + strSuffix, strHeader, "<arrIDs><string>" + strID + "</string></arrIDs>" + strWsHeader), "ErrorCode"));
			}
			else
			{
				// Not all chunks came: UploadFailed takes the attachment back.
				Assert.Equal("false", Services.Value(strStatus, "IsComplete"));
				Assert.Equal("Success", Services.Value(Services.Soap(Services.V20, NsV20, "UploadFailed" + strSuffix, strHeader, "<GUID>" + strGuid + "</GUID>" + strWsHeader), "ErrorCode"));
			}
			// Both branches must leave no file of this attachment in the folder.
			Assert.Null(Services.Stored(eType, "chunks/", strID + "*"));
		}

		[Fact]
		public void V20ChunkedUploadsToLocalAndFtp()
		{
			// Local is the Default profile; each ChunkedUpload call names its profile itself.
			Services.SaveProfiles(StorageType.Local);
			byte[] arrData = Encoding.UTF8.GetBytes("ten bytes!");
			// Header forms on Local, three chunks, so the upload completes.
			ChunkedUpload(StorageType.Local, Services.Local, true, arrData, 3);
			// Parameter forms on FTP, three chunks, complete.
			ChunkedUpload(StorageType.FTP, Services.Ftp, false, arrData, 3);
			// A single chunk of ten bytes leaves the upload incomplete.
			ChunkedUpload(StorageType.FTP, Services.Ftp, true, arrData, 1);
			// A chunk of an upload that was never registered is refused.
			Assert.Contains("File uploader is corrupted", Services.Soap(Services.V20, NsV20, "UploadChunk", null, "<strGUID>" + Guid.NewGuid() + "</strGUID><objChunk><Body>AAAA</Body><Index>0</Index></objChunk>"));
		}

		/// <summary>
		/// Serializes the anonymous request to JSON, posts it to the Service20 operation through
		/// Services.Json with its last argument true, and parses the reply; a reply that is not
		/// JSON fails the parse.
		/// </summary>
		static JObject Rest(string strOp, object request)
		{
			return JObject.Parse(Services.Json(Services.Svc + strOp, JsonConvert.SerializeObject(request), true));
		}

		// Service20 on an org whose Default profile is S3: CheckDuplicate, InitPartUpload (an S3
		// multipart upload), the parts PUT straight to the S3 server with SignatureRequest's
		// signatures (as the browser sends them), CompleteMultipartUpload, the file whole in the
		// bucket, Download's presigned link, then DeleteAttachment.
		[Fact]
		public void Service20MultipartUploadToS3()
		{
			// Every Service20 call below goes to the Default profile, here S3.
			Services.SaveProfiles(StorageType.AmazonS3);
			string strName = Name("s3");
			// S3 needs every part except the last to be at least 5 MiB, so this gives one full
			// part plus a last part of 100 bytes; the seeded Random keeps the bytes the same on
			// each run.
			byte[] arrData = new byte[5 * 1024 * 1024 + 100];
			new Random(3).NextBytes(arrData);
			var file = new { FileName = strName, FileSize = arrData.Length, TotalPartNo = 2, Folder = "mp", FieldName = "IXROVIK__Account__c", FieldValue = Services.AccountId };
			JObject dup = Rest("CheckDuplicate", file);
			Assert.True((bool)dup["Success"], (string)dup["Message"]);
			// IsExist false before the upload is what later turns to true.
			Assert.False((bool)dup["IsExist"]);

			JObject init = Rest("InitPartUpload", file);
			Assert.True((bool)init["Success"], (string)init["Message"]);
			Assert.True((bool)init["IsAmazon"]);
			// FileName here is the object key the service chose, which may differ from strName;
			// ServerUploadId is S3's own upload ID, while UploadId and SFAttachId are the
			// service's.
			string strKey = (string)init["FileName"], strServerUploadId = (string)init["ServerUploadId"], strID = (string)init["SFAttachId"];
			var arrETags = new System.Collections.Generic.List<object>();
			for (int i = 1; i <= 2; i++)
			{
				// A fresh signature is asked for each part number.
				JObject sign = Rest("SignatureRequest", new { Bucket = "landevo", FileName = strKey, UploadId = strServerUploadId, PartNumber = i, IsCompleted = false });
				Assert.True((bool)sign["Success"], (string)sign["Message"]);
				// Part 1 starts at byte 0; part 2 starts at 5 MiB and takes the remaining 100
				// bytes.
				int iOffset = i == 1 ? 0 : 5 * 1024 * 1024;
				var put = new HttpRequestMessage(HttpMethod.Put, "http://127.0.0.1:4568/landevo/" + strKey + "?partNumber=" + i + "&uploadId=" + strServerUploadId) { Content = new ByteArrayContent(arrData, iOffset, i == 1 ? iOffset + 5 * 1024 * 1024 : arrData.Length - iOffset) };
				// Only the Authorization and x-amz-date headers taken from the signature reply are
				// added to the part request.
				put.Content.Headers.ContentType = null;
				put.Headers.TryAddWithoutValidation("Authorization", (string)sign["Sign"]);
				put.Headers.TryAddWithoutValidation("x-amz-date", (string)sign["HttpDate"]);
				HttpResponseMessage response = new HttpClient().SendAsync(put).Result;
				Assert.True(response.IsSuccessStatusCode, response.Content.ReadAsStringAsync().Result);
				// S3 returns each part's ETag, and CompleteMultipartUpload needs them paired with
				// their part numbers.
				arrETags.Add(new { PartNumber = i, ETag = response.Headers.ETag.Tag });
			}
			// Both the service's UploadId and S3's ServerUploadId are passed, so the service can
			// find its own upload and close S3's.
			JObject complete = Rest("CompleteMultipartUpload", new { FileName = strKey, SFAttachId = strID, SFAttachVersionId = (string)init["SFAttachVersionId"], UploadId = (string)init["UploadId"], TotalPart = 2, Folder = "mp", ServerUploadId = strServerUploadId, PartETags = arrETags });
			Assert.True((bool)complete["Success"], (string)complete["Message"]);
			// The object lies under the returned key, so no folder is given.
			Assert.Equal(arrData, Services.Stored(StorageType.AmazonS3, "", strKey));
			// The same file info now reports the file as existing.
			Assert.True((bool)Rest("CheckDuplicate", file)["IsExist"]);

			JObject download = Rest("Download", new { SFAttachId = strID });
			Assert.True((bool)download["Success"], (string)download["Message"]);
			// The presigned link is fetched directly from S3, without any session.
			Assert.Equal(arrData, new HttpClient().GetByteArrayAsync((string)download["AttachmentLink"]).Result);

			JObject delete = Rest("DeleteAttachment", new { AttachId = strID });
			Assert.True((bool)delete["Success"], (string)delete["Message"]);
			Assert.Null(Services.Stored(StorageType.AmazonS3, "", strKey));
		}

		/// <summary>
		/// Parts of multipart uploads are kept under App_Data/Temp of the site root; the trailing
		/// slash lets an upload GUID be appended directly.
		/// </summary>
		static readonly string TempFolder = Path.Combine(Landevo.Tests.Site003.SiteClient.Root, "landevo.sforce.webapp", "web", "App_Data", "Temp") + "/";

		// A part as Salesforce's uploader sends it: the v20 .asmx UploadFilePart, which keeps it in the
		// site's temp folder of the upload (Service20's own UploadFilePart takes a raw stream, which
		// Mono's WCF can't).
		static void UploadPart(string strGuid, string strFileName, int iPart, byte[] arrPart)
		{
			Services.Soap(Services.V20, NsV20, "UploadFilePart", null, "<filePart><PartSize>" + arrPart.Length + "</PartSize><FileName>" + strFileName + "</FileName><Guid>" + strGuid + "</Guid><PartNumber>" + iPart + "</PartNumber><Base64Data>" + Convert.ToBase64String(arrPart) + "</Base64Data></filePart>");
			// Each part is saved as a file named by its part number inside the folder of the
			// upload GUID.
			Assert.Equal(arrPart, File.ReadAllBytes(TempFolder + strGuid + "/" + iPart));
		}

		// Service20 on an org whose Default profile is Local: InitPartUpload (which starts the
		// multipart cache cleaner), the parts, CompleteMultipartUpload joins them into the profile's
		// folder, Download's seeded link opens the file, and DeleteAttachment removes the file and
		// the cached parts of an upload that never completed.
		[Fact]
		public void Service20MultipartUploadToLocalAndSeededLink()
		{
			Services.SaveProfiles(StorageType.Local);
			Customer customer = Services.EnsureCustomer();
			Subscription subscription = Products.GetSubsription(customer, Products.FTPAppCodes);
			FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettings(subscription, typeof(FTPAttachmentsSettings));
			// Moving the last cleaning one day back makes InitPartUpload run the cleaner and stamp
			// the time again.
			settings.LastPartUploadedCleanedOn = DateTime.Now.AddDays(-1);
			Webapp003.Site.Assert(settings.SaveSettings(subscription, customer));
			// One second earlier than now, so the stamp written during InitPartUpload compares at
			// or after it.
			DateTime dtStart = DateTime.Now.AddSeconds(-1);

			var file = new { FileName = Name("local"), FileSize = 10, TotalPartNo = 2, Folder = "mp", FieldName = "IXROVIK__Account__c", FieldValue = Services.AccountId };
			JObject init = Rest("InitPartUpload", file);
			Assert.True((bool)init["Success"], (string)init["Message"]);
			string strGuid = (string)init["UploadId"], strID = (string)init["SFAttachId"];
			// Settings are read again, since the copy held above still has the old date.
			settings = (FTPAttachmentsSettings)Business.GetSettings(Products.GetSubsription(customer, Products.FTPAppCodes), typeof(FTPAttachmentsSettings));
			Assert.True(settings.LastPartUploadedCleanedOn >= dtStart);

			UploadPart(strGuid, (string)init["FileName"], 1, Encoding.UTF8.GetBytes("first"));
			UploadPart(strGuid, (string)init["FileName"], 2, Encoding.UTF8.GetBytes("-last"));
			JObject complete = Rest("CompleteMultipartUpload", new { FileName = (string)init["FileName"], SFAttachId = strID, SFAttachVersionId = (string)init["SFAttachVersionId"], UploadId = strGuid, TotalPart = 2, Folder = "mp",
				PartETags = new[] { new { PartNumber = 1, ETag = "" }, new { PartNumber = 2, ETag = "" } } });
			Assert.True((bool)complete["Success"], (string)complete["Message"]);
			// The parts are joined by number into version 1 of the file in the mp folder: "first"
			// + "-last".
			Assert.Equal(Encoding.UTF8.GetBytes("first-last"), Services.Stored(StorageType.Local, "mp/", strID + "~1~*"));
			// The join removes the upload's temp folder.
			Assert.False(Directory.Exists(TempFolder + strGuid));

			JObject download = Rest("Download", new { SFAttachId = strID });
			Assert.True((bool)download["Success"], (string)download["Message"]);
			// Local files are served through a seeded download page instead of a presigned link.
			Assert.Contains("download/download.aspx?seed=", (string)download["AttachmentLink"]);
			// The link comes escaped and is absolute, so it is unescaped and only the part from
			// the download page on is requested through the site client.
			string strLink = Uri.UnescapeDataString((string)download["AttachmentLink"]);
			Assert.Equal("first-last", new Landevo.Tests.Site003.SiteClient().Get(strLink.Substring(strLink.IndexOf("download/download.aspx?seed="))));

			Assert.True((bool)Rest("DeleteAttachment", new { AttachId = strID })["Success"]);
			Assert.Null(Services.Stored(StorageType.Local, "mp/", strID + "*"));

			// An upload that stops after its first part: deleting its attachment clears the cached part
			// (there is no file on the server yet).
			init = Rest("InitPartUpload", new { FileName = Name("stopped"), FileSize = 10, TotalPartNo = 2, Folder = "mp", FieldName = "IXROVIK__Account__c", FieldValue = Services.AccountId });
			UploadPart((string)init["UploadId"], (string)init["FileName"], 1, Encoding.UTF8.GetBytes("first"));
			// No file was joined, so the delete reports that it does not exist.
			Assert.Contains("does not exist", (string)Rest("DeleteAttachment", new { AttachId = (string)init["SFAttachId"] })["Message"]);
			// Even so, the part cached for that upload is removed.
			Assert.False(Directory.Exists(TempFolder + (string)init["UploadId"]));
		}

		// ftp/TestNew.aspx as Salesforce opens it (session, parent field and record in the query), a
		// file posted to it goes through v10 Attach to the Default profile, here SFTP.
		[Fact]
		public void TestNewPageAttachesToSftp()
		{
			// The Default profile is SFTP, where TestNew's upload goes.
			Services.SaveProfiles(StorageType.SFTP);
			// The session and server URL are escaped because they are query values.
			string strName = Name("testnew"), strPath = "ftp/TestNew.aspx?SFSessionID=" + Uri.EscapeDataString(Services.SessionId) + "&SFUrl=" + Uri.EscapeDataString(Services.ServerUrl) + "&FieldName=IXROVIK__Account__c&FieldValue=" + Services.AccountId;
			string strHtml = new Landevo.Tests.Site003.SiteClient().Get(strPath);
			Func<bool, string> post = bFile =>
			{
				var form = new MultipartFormDataContent();
				// Every hidden input of the page, view state included, is sent back so the
				// postback is accepted; values are HTML-decoded because the page encodes them
				// inside attributes.
				foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(strHtml, "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
					form.Add(new StringContent(WebUtility.HtmlDecode(m.Groups[2].Value)), m.Groups[1].Value);
				form.Add(new StringContent("1"), "ctl00$PageContent$edQuantity");
				form.Add(new StringContent("from TestNew"), "ctl00$PageContent$edComment");
				form.Add(new StringContent("Attach"), "ctl00$PageContent$btnAttach");
				if (bFile)
					form.Add(new ByteArrayContent(Encoding.UTF8.GetBytes("posted file")), "ctl00$PageContent$fileUpload", strName);
				return new HttpClient().PostAsync(Landevo.Tests.Site003.SiteClient.Url + strPath, form).Result.Content.ReadAsStringAsync().Result;
			};
			Assert.Contains("Attached Successfully", post(true));
			// The stored name is the attachment ID, then version 1, then the posted file name, so
			// the ID is left as a wildcard.
			Assert.Equal(Encoding.UTF8.GetBytes("posted file"), Services.Stored(StorageType.SFTP, "", "*~1~" + strName));
			// The same form without a file is refused before anything is attached.
			Assert.Contains("Please select a file", post(false));
		}

		// The v20 .asmx multipart upload: InitPartUpload makes the upload's temp folder and starts its
		// S3 upload on the local S3 server (with the method's own key pair), UploadFilePart keeps the
		// parts there, ListMultiPartStatus names the parts that have not come, CompleteMultipartUplod joins the parts
		// and checks the whole file's MD5 (a wrong one drops the upload), AbortMultipartUpload removes the folder.
		[Fact]
		public void V20MultipartJoinsPartsAndChecksMd5()
		{
			// The v20 .asmx multipart calls take no session header.
			string strName = Name("v20mp"), strInit = Services.Soap(Services.V20, NsV20, "InitPartUpload", null, "<fileInfo><FileName>" + strName + "</FileName><TotalPartNo>2</TotalPartNo><FileSize>10</FileSize></fileInfo>"), strGuid = Services.Value(strInit, "UploadId");
			Assert.Equal("true", Services.Value(strInit, "Success"));
			Assert.True(Directory.Exists(TempFolder + strGuid));
			// The parts are listed as 2 then 1; the joined file still reads "first-last", so the
			// join goes by part number and not by list order.
			Func<string, string> complete = strMd5 => Services.Soap(Services.V20, NsV20, "CompleteMultipartUplod", null, "<fileInfo><FileName>" + strName + "</FileName><Guid>" + strGuid + "</Guid><MD5Hash>" + strMd5 + "</MD5Hash>"
				+ "<PartETags><PartETag><PartNumber>2</PartNumber></PartETag><PartETag><PartNumber>1</PartNumber></PartETag></PartETags></fileInfo>");
			Func<string> status = () => Services.Soap(Services.V20, NsV20, "ListMultiPartStatus", null, "<uploadFailRequest><UploadId>" + strGuid + "</UploadId><TotalPart>2</TotalPart></uploadFailRequest>");
			UploadPart(strGuid, strName, 1, Encoding.UTF8.GetBytes("first"));
			// With only part 1 stored, part 2 is the one reported as not uploaded.
			Assert.Equal("2", Services.Value(status(), "FailedParts"));
			UploadPart(strGuid, strName, 2, Encoding.UTF8.GetBytes("-last"));
			Assert.Equal("All parts uploaded Successfully.", Services.Value(status(), "Message"));
			// A hash that does not match the joined content makes the call fail and drops the
			// upload, folder included.
			Assert.Equal("false", Services.Value(complete("00000000000000000000000000000000"), "Success"));
			Assert.False(Directory.Exists(TempFolder + strGuid));

			// Uploading parts again to the same GUID makes the folder anew, as UploadPart's own
			// check shows.
			UploadPart(strGuid, strName, 1, Encoding.UTF8.GetBytes("first"));
			UploadPart(strGuid, strName, 2, Encoding.UTF8.GetBytes("-last"));
			// BitConverter writes uppercase hex pairs joined by dashes; removing the dashes gives
			// the 32-digit form the service compares.
			string strMd5 = BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("first-last"))).Replace("-", "");
			Assert.Equal("true", Services.Value(complete(strMd5), "Success"));
			// The joined file is kept in the upload folder under the file name.
			Assert.Equal("first-last", File.ReadAllText(TempFolder + strGuid + "/" + strName));
			Services.Soap(Services.V20, NsV20, "AbortMultipartUpload", null, "<abordUpload><Guid>" + strGuid + "</Guid></abordUpload>");
			Assert.False(Directory.Exists(TempFolder + strGuid));
		}

		// v10 Attach with two files, the first with a body that is not base64: the second is attached all the same.
		[Fact]
		public void V10AttachGoesOnAfterAFailedFile()
		{
			Services.SaveProfiles(StorageType.Local);
			// The Replace swaps the encoded body of bytes 1, 2 and 3 for text that is not valid
			// base64.
			string strFirst = Upload(Name("v10one"), new byte[] { 1, 2, 3 }, Services.Ftp, "v10/", "").Replace("<Body>AQID</Body>", "<Body>one</Body>");
			string strAttach = Services.Soap(Services.V10, NsV10, "Attach", Services.Header(Services.SessionId), "<arrFtpAttachments>" + strFirst + Upload(Name("v10two"), Encoding.UTF8.GetBytes("two"), Services.Ftp, "v10/", "") + "</arrFtpAttachments>");
			// Only the second file can succeed, so a Success result shows that the failed first
			// one did not stop the call.
			Assert.Contains("<ErrorCode>Success</ErrorCode>", strAttach);
		}

		[Fact]
		public void V10AttachWithBadSessionIsRefused()
		{
			// A session ID the org does not accept makes Attach return Exception with Salesforce's
			// INVALID_SESSION_ID error.
			string strAttach = Services.Soap(Services.V10, NsV10, "Attach", Services.Header("00D000000000001!bad"), "<arrFtpAttachments><FTPAttachments>" + Attachment("") + "</FTPAttachments></arrFtpAttachments>");
			Assert.Equal("Exception", Services.Value(strAttach, "ErrorCode"));
			Assert.Contains("INVALID_SESSION_ID", strAttach);
		}

		[Fact]
		public void V20TokenFromCredentialsOpensDeletePage()
		{
			// A login and password take the place of a session, and the token comes back in the
			// Guid element.
			string strToken = Services.Value(Services.Soap(Services.V20, NsV20, "GenerateTokenUsingSfCredentials", null,
				"<strLogin>admin@landevo.test</strLogin><strPassword>Admin#2024</strPassword><Attachment>" + Attachment("a04000000000001AAA") + "</Attachment>"), "Guid");
			var client = new Landevo.Tests.Site003.SiteClient();
			// The token opens the delete page past both its token and its parameter checks.
			string strPage = client.Get("ftp/Delete.aspx?token=" + strToken);
			Assert.DoesNotContain("Invalid Token", strPage);
			Assert.DoesNotContain("Missing parameters", strPage);
			// A GUID never issued as a token is refused.
			Assert.Contains("Invalid Token", client.Get("ftp/Delete.aspx?token=" + Guid.NewGuid()));

			// A wrong password returns Salesforce's INVALID_LOGIN error instead of a token.
			Assert.Contains("INVALID_LOGIN", Services.Soap(Services.V20, NsV20, "GenerateTokenUsingSfCredentials", null,
				"<strLogin>admin@landevo.test</strLogin><strPassword>wrong</strPassword><Attachment>" + Attachment("") + "</Attachment>"));
		}

		[Fact]
		public void Service20ValidatesAndRefusesMissingHeader()
		{
			Assert.Contains("\"Success\":true", Services.Send(HttpMethod.Get, Services.Svc + "ValidateService").Content.ReadAsStringAsync().Result);
			// The last argument false sends no session header, which the reply names as the reason
			// it failed.
			string strResult = Services.Json(Services.Svc + "CheckDuplicate", "{\"FileName\":\"a.txt\"}", false);
			Assert.Contains("\"Success\":false", strResult);
			Assert.Contains("header", strResult);
		}

		[Fact]
		public void ValidatorsFlagsUnknownTokens()
		{
			// A valid expression gives an empty or absent result, and the ?? treats both as empty.
			Assert.Equal("", Services.Value(Services.Soap("webservices/Validators.asmx", "http://tempuri.org/", "ValidateAdvancedOptions", null, "<strAdvancedOptions>(1 AND 2) OR 3</strAdvancedOptions>"), "ValidateAdvancedOptionsResult") ?? "");
			// Unknown tokens come back in square brackets.
			Assert.Contains("[x]", Services.Soap("webservices/Validators.asmx", "http://tempuri.org/", "ValidateAdvancedOptions", null, "<strAdvancedOptions>(1 AND 2) OR x</strAdvancedOptions>"));
		}

		[Fact]
		public void WebApiCustomUrlAndUserDeleteChecks()
		{
			landevo.sforce.webapps.Customer customer = Services.EnsureCustomer();
			string strCustom = Services.Send(HttpMethod.Get, "api/custom?OrgID=" + Services.OrgID).Content.ReadAsStringAsync().Result;
			// The API returns the customer's base URL as a JSON string, or the JSON null literal
			// when none is set.
			Assert.Equal(customer.StandaloneBaseURL == null ? "null" : "\"" + customer.StandaloneBaseURL + "\"", strCustom);

			// Without ID, SFUrl and SFSessionID, all three are named as missing.
			Assert.Contains("Missing parameters: ID, SFUrl, SFSessionID", Services.Send(HttpMethod.Delete, "api/user?OrgID=" + Services.OrgID).Content.ReadAsStringAsync().Result);
			// An SFUrl that is not a Salesforce server URL is refused before the session is used.
			Assert.Contains("Malformed URL", Services.Send(HttpMethod.Delete, "api/user?ID=a04000000000001AAA&OrgID=" + Services.OrgID + "&SFUrl=https://example.com/x&SFSessionID=" + Services.SessionId).Content.ReadAsStringAsync().Result);
		}
	}
}
