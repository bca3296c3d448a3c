using System.Net.Http;
using System.Reflection;
using System.Text;
using Landevo.Tests.Site003;

namespace Landevo.Tests.Tools003
{
	// An ASP.NET AJAX page method call (POST page.aspx/Method, JSON body) with the cookies of a SiteClient.
	static class SiteClientJson
	{
		public static string PostJson(this SiteClient client, string path, string json)
		{
			HttpClient http = (HttpClient)typeof(SiteClient).GetField("m_http", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(client);
			return http.PostAsync(SiteClient.Url + path, new StringContent(json, Encoding.UTF8, "application/json")).Result.Content.ReadAsStringAsync().Result;
		}
	}
}
