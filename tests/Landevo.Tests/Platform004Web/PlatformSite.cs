using System;
using System.Data.Odbc;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json.Linq;

namespace Landevo.Tests.Platform004Web
{
	// The served /platform site (Landevo.Platform/web) over HTTP. When nothing answers on the
	// port, scripts/start.sh runs once with NO_BUILD=1 (the tests run after the build); the first
	// request then runs Application_Start (Engine.Init, which creates the database on first run).
	static class PlatformSite
	{
		public static readonly string Url = Environment.GetEnvironmentVariable("PLATFORM_URL") ?? "http://127.0.0.1:8080/platform/";
		public const string AdminUser = "admin@example.com", AdminPassword = "Admin#2026"; // App_Data/License.dat
		static readonly HttpClient s_http = new HttpClient { Timeout = TimeSpan.FromMinutes(5) };
		// The same host serves both sites: it is started as the 003 site's tests start it.
		static void EnsureStarted()
		{
			Site003.SiteClient.EnsureStarted();
		}

		public static JObject Get(string path)
		{
			EnsureStarted();
			return JObject.Parse(s_http.GetStringAsync(Url + path).Result);
		}

		public static JToken Post(string controller, string action, string sid, object data, object parameters = null)
		{
			EnsureStarted();
			var body = new JObject { ["Action"] = action, ["SessionId"] = sid, ["Data"] = data == null ? null : JToken.FromObject(data) };
			if (parameters != null)
				body["Parameters"] = JToken.FromObject(parameters);
			var content = new StringContent(body.ToString(), Encoding.UTF8, "application/json");
			return JObject.Parse(s_http.PostAsync(Url + "api/" + controller, content).Result.Content.ReadAsStringAsync().Result);
		}

		public static JToken SignIn(string user = AdminUser, string password = AdminPassword)
		{
			return Post("identity", "SignIn", null, new { username = user, password });
		}

		public static string Sid(JToken signIn)
		{
			Xunit.Assert.True((bool)signIn["Success"], signIn.ToString());
			return (string)signIn["Data"]["Id"];
		}

		public static bool SessionValid(string userId, string sid)
		{
			EnsureStarted();
			return bool.Parse(s_http.GetStringAsync(Url + "api/session?userid=" + userId + "&sid=" + Uri.EscapeDataString(sid)).Result);
		}

		// One value from the platform's database (the site's Master connection).
		public static object Scalar(string sql)
		{
			string cs = "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=platform;Uid=landevo;Pwd=landevo;Option=3;INITSTMT=SET SESSION sql_mode='MSSQL,ANSI_QUOTES'";
			using (var con = new OdbcConnection(cs))
			{
				con.Open();
				using (var cmd = new OdbcCommand(sql, con))
					return cmd.ExecuteScalar();
			}
		}
	}
}
