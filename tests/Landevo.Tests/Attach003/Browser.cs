using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Landevo.Tests.Site003;

namespace Landevo.Tests.Attach003
{
	// A browser of the served site with its own cookies that posts WebForms pages as
	// multipart/form-data, with files, as a file input makes the browser post them.
	public class Browser
	{
		readonly HttpClient m_http;

		public Browser()
		{
			SiteClient.EnsureStarted();
			m_http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false }) { Timeout = TimeSpan.FromMinutes(5) };
			m_http.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 (X11; Linux x86_64) Chrome/120.0");
		}

		public HttpResponseMessage Send(HttpRequestMessage request)
		{
			return m_http.SendAsync(request).Result;
		}

		public HttpResponseMessage Get(string path)
		{
			return Send(new HttpRequestMessage(HttpMethod.Get, SiteClient.Url + path));
		}

		public string Html(string path)
		{
			return Get(path).Content.ReadAsStringAsync().Result;
		}

		// The page's hidden fields from html, then the given fields and files (name, content), posted to path.
		public HttpResponseMessage Post(string path, string html, IDictionary<string, string> fields, params Tuple<string, string, byte[]>[] files)
		{
			var form = new MultipartFormDataContent();
			var values = new Dictionary<string, string>();
			foreach (Match m in Regex.Matches(html ?? "", "<input[^>]*type=\"hidden\"[^>]*>", RegexOptions.IgnoreCase))
			{
				string name = Regex.Match(m.Value, "name=\"([^\"]*)\"").Groups[1].Value;
				if (name.Length > 0)
					values[name] = WebUtility.HtmlDecode(Regex.Match(m.Value, "value=\"([^\"]*)\"").Groups[1].Value);
			}
			foreach (var kv in fields)
				values[kv.Key] = kv.Value;
			foreach (var kv in values)
				form.Add(new StringContent(kv.Value, Encoding.UTF8), kv.Key);
			foreach (var file in files)
				form.Add(new ByteArrayContent(file.Item3), file.Item1, file.Item2);
			return Send(new HttpRequestMessage(HttpMethod.Post, SiteClient.Url + path) { Content = form });
		}
	}
}
