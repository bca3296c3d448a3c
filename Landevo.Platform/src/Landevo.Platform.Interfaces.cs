/*
 * Declares a callback delegate that takes one untyped payload, and a proxy contract for sending
 * GET, POST and PATCH HTTP requests that each return the raw response.
 */
using Landevo.Platform.Objects;
using System.Collections.Generic;
using System.Net.Http;

namespace Landevo.Platform
{
	public delegate void AsynchronousCallMethod(object dataToBeProcess);
}

namespace Landevo.Platform.Interfaces
{
	public interface IProxy
	{
		HttpResponseMessage Get(string url, HttpRequestMessage request);
		HttpResponseMessage Post(string url, HttpRequestMessage request, Dictionary<string, Content> formData = null);
		HttpResponseMessage Patch(string url, HttpRequestMessage request);
	}
}
