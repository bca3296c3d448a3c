/*
 * Declares the WCF REST operations of the attachments service. Each operation is a POST that takes
 * and returns JSON, except ValidateService, which is a GET with no body, and UploadFilePart, whose
 * body is the raw file bytes. With the Bare body style, a request or response body is the object
 * itself rather than being wrapped in an element named after the parameter.
 */
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;
using landevo.net.storage.Model;

namespace landevo.sforce.webapp.code.WebServices.Public.FTPAttachments
{
	/// <summary>
	/// The REST contract of the version 2.0 attachments service (Service20): JSON in and out, the
	/// Salesforce session in the x-sfsessionid and x-sfurl headers; a file part is posted as the raw
	/// body with its description in the query string.
	/// </summary>
	[ServiceContract(Namespace = "http://localhost/sforce/")]
	public interface IService20
	{
		[OperationContract]
		[WebInvoke(Method = "GET", UriTemplate = "ValidateService", ResponseFormat = WebMessageFormat.Json)]
		ValidateResult ValidateService();

		/// <summary>
		/// CheckDuplicate and InitPartUpload both take the same FilePartInfo type as their JSON
		/// body.
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "POST", UriTemplate = "CheckDuplicate", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		DuplicateResult CheckDuplicate(FilePartInfo fileInfo);

		[OperationContract]
		[WebInvoke(Method = "POST", UriTemplate = "InitPartUpload", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		InitPartUploadResult InitPartUpload(FilePartInfo fileInfo);

		/// <summary>
		/// A Stream parameter must be the whole body, so every other value of the part has to come
		/// from the query string. The UriTemplate placeholders bind to the parameters of the same
		/// name. PartSize and PartNumber must parse as long and int, or the call fails before the
		/// method runs.
		/// </summary>
		[OperationContract]
		[WebInvoke(Method = "POST", UriTemplate = "UploadFilePart?PartSize={PartSize}&FileName={FileName}&Guid={Guid}&PartNumber={PartNumber}&Folder={Folder}&ServerUploadId={ServerUploadId}", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		UploadPartResult UploadFilePart(long PartSize, string FileName, string Guid, int PartNumber, string Folder, string ServerUploadId, Stream partStream);

		[OperationContract]
		[WebInvoke(Method = "POST", UriTemplate = "CompleteMultipartUpload", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		CompleteFilePartResult CompleteMultipartUpload(CompletedFilePartRequest completeFileRequest);

		[OperationContract]
		[WebInvoke(Method = "POST", UriTemplate = "DeleteAttachment", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		DeleteResult DeleteAttachment(DeleteRequest deleteRequest);

		[OperationContract]
		[WebInvoke(Method = "POST", UriTemplate = "SignatureRequest", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		SignResult SignatureRequest(SignRequest signRequest);

		[OperationContract]
		[WebInvoke(Method = "POST", UriTemplate = "Download", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare)]
		DownlaodResult Download(DownloadRequest downloadRequest);
	}
}
