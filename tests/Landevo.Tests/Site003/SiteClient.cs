using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace Landevo.Tests.Site003
{
	// A browser of the served attachments site (landevo.sforce.webapp/web) over HTTP, with its own cookies.
	// When nothing answers, scripts/start.sh runs once with NO_BUILD=1 (the tests run after the build).
	public class SiteClient
	{
		public static readonly string Url = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080/";
		static readonly object s_lock = new object();
		static bool s_bUp;
		readonly HttpClient m_http;
		public string LastUrl { get; private set; }

		public SiteClient()
		{
			EnsureStarted();
			m_http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = true }) { Timeout = TimeSpan.FromMinutes(5) };
		}

		// The checkout's root: the folder above the test output that holds scripts/start.sh.
		internal static string Root
		{
			get
			{
				string root = AppDomain.CurrentDomain.BaseDirectory;
				while (!File.Exists(Path.Combine(root, "scripts", "start.sh")))
					root = Path.GetDirectoryName(root.TrimEnd('/'));
				return root;
			}
		}

		internal static void EnsureStarted()
		{
			lock (s_lock)
			{
				if (s_bUp)
					return;
				try { new HttpClient().GetAsync(Url + "errors/Error.aspx").Result.Dispose(); }
				catch (AggregateException)
				{
					var psi = new ProcessStartInfo("bash", Path.Combine(Root, "scripts", "start.sh")) { UseShellExecute = false };
					psi.EnvironmentVariables["NO_BUILD"] = "1";
					Process.Start(psi).WaitForExit();
				}
				s_bUp = true;
			}
		}

		HttpResponseMessage Send(HttpRequestMessage request)
		{
			HttpResponseMessage response = m_http.SendAsync(request).Result;
			LastUrl = response.RequestMessage.RequestUri.ToString();
			return response;
		}

		public string Get(string path)
		{
			return Send(new HttpRequestMessage(HttpMethod.Get, Url + path)).Content.ReadAsStringAsync().Result;
		}

		// A WebForms postback: the page's hidden fields (view state ...) from html, then the given
		// fields (control UniqueIDs such as "ctl00$PageContent$edUserName"), posted to path.
		public string Post(string path, string html, IDictionary<string, string> fields)
		{
			var form = new Dictionary<string, string>();
			foreach (Match m in Regex.Matches(html ?? "", "<input[^>]*type=\"hidden\"[^>]*>", RegexOptions.IgnoreCase))
			{
				string name = Regex.Match(m.Value, "name=\"([^\"]*)\"").Groups[1].Value;
				if (name.Length > 0)
					form[name] = WebUtility.HtmlDecode(Regex.Match(m.Value, "value=\"([^\"]*)\"").Groups[1].Value);
			}
			foreach (var kv in fields)
				form[kv.Key] = kv.Value;
			var request = new HttpRequestMessage(HttpMethod.Post, Url + path) { Content = new FormUrlEncodedContent(form) };
			return Send(request).Content.ReadAsStringAsync().Result;
		}
	}
}
