/*
 * Carries the result of a signing step: the bucket, HTTP method, URL, body and headers of a
 * request, the request text and its sign, and a success flag with a message. For chunked uploads
 * it also holds the action, timestamp, upload id, part number and file. Signatures lets one result
 * hold a list of nested results.
 */
using System;
using System.Web;
using System.Runtime.Serialization;

using Landevo.Utils;
using System.Collections.Generic;

namespace Landevo.Platform.Objects
{
    [Serializable]
    [DataContract]
	public class Signature : JsonObject
	{
		#region upload chunk specific
		[DataMember]
		public string Action { get; set; }

        [DataMember]
        public string TimeStamp { get; set; }

        [DataMember]
        public string UploadId { get; set; }

		[DataMember]
		public int PartNumber { get; set; }

		[DataMember]
		public string File { get; set; }
		#endregion

		[DataMember]
		public string Bucket { get; set; }

		[DataMember]
		public string HttpMethod { get; set; }

		[DataMember]
		public string HttpUrl { get; set; }

		[DataMember]
		public string HttpBody { get; set; }

		[DataMember]
		public List<NameValuePair> HttpHeaders { get; set; }

		[DataMember]
		public string Request { get; set; }

		[DataMember]
		public string Sign { get; set; }

		[DataMember]
		public string Message { get; set; }

		[DataMember]
		public bool Success { get; set; }
		
		[DataMember]
		public List<Signature> Signatures { get; set; }
	}
}
