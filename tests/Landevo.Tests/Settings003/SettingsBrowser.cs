using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Landevo.Tests.Site003;

namespace Landevo.Tests.Settings003
{
	// A signed-in customer on the settings pages: makes its own Customer and Subscription rows
	// (parameterized SQL), signs in through Login.aspx and posts the pages' forms back with every
	// field the browser would send.
	class SettingsBrowser
	{
		static readonly string s_strOdbc = Environment.GetEnvironmentVariable("DB_ODBC") ?? "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=landevo;Uid=landevo;Pwd=landevo;Option=3";
		public const string EmptySettings = "<FTPAttachmentsSettings />";
		readonly SiteClient m_site = new SiteClient();
		public string CustomerID, Html, Path;

		public SettingsBrowser(string strOrgID = null, bool bAdmin = false)
		{
			CustomerID = NewID();
			string strUser = CustomerID + "@settings.test";
			Sql("INSERT INTO Customer (ID, Name, UserName, Email, Password, OrgID, IsAdmin) VALUES (?, ?, ?, ?, ?, ?, ?)", CustomerID, "Settings test", strUser, strUser, Sha256("Pass#10"), strOrgID ?? "00D" + CustomerID.Substring(8), bAdmin);
			LogIn();
		}

		// Signs in through Login.aspx (again: the menu shows the subscriptions of the sign-in).
		public void LogIn()
		{
			Html = m_site.Get("Login.aspx");
			Html = m_site.Post("Login.aspx", Html, new Dictionary<string, string> { { "ctl00$PageContent$Login1$edUserName", CustomerID + "@settings.test" }, { "ctl00$PageContent$Login1$edPassword", "Pass#10" }, { "ctl00$PageContent$Login1$btnLogin", "Login" } });
		}

		// The link of the Default.Master menu to a settings page, as the dashboard shows it.
		public string MenuLink(string strPage)
		{
			Match m = Regex.Match(Open("Subscriptions.aspx"), "href=\"/?(ftp/settings/" + strPage + "\\.aspx\\?ID=[a-z]+)\"");
			Xunit.Assert.True(m.Success, strPage + " not in the menu");
			return m.Groups[1].Value;
		}

		public string AddSubscription(int iCode, string strData = EmptySettings)
		{
			string strID = NewID();
			Sql("INSERT INTO Subscription (ID, Name, Customer, Code, ExpiresOn, LicensedUsers, MaxServers, Data) VALUES (?, ?, ?, ?, ?, ?, ?, ?)", strID, "Code " + iCode, CustomerID, iCode, DateTime.Today.AddYears(1), 5, 3, strData);
			return strID;
		}

		public static void SetSettingPage(string strSubscriptionID, string strPage)
		{
			Sql("UPDATE Subscription SET SettingPage = ? WHERE ID = ?", strPage, strSubscriptionID);
		}

		public void Delete()
		{
			Sql("DELETE FROM Subscription WHERE Customer = ?", CustomerID);
			Sql("DELETE FROM Customer WHERE ID = ?", CustomerID);
		}

		public string Open(string strPath)
		{
			Path = strPath;
			return Html = m_site.Get(strPath);
		}

		public string LastUrl { get { return m_site.LastUrl; } }

		// Posts the form back as a browser does: its inputs, checked boxes and selected options, with
		// the given fields over them (a null value leaves a field out, as an unchecked box).
		public string Submit(IDictionary<string, string> fields, string strEventTarget = null, string strEventArgument = null)
		{
			var form = new Dictionary<string, string>();
			foreach (Match m in Regex.Matches(Html, "<input[^>]*>", RegexOptions.IgnoreCase))
			{
				string strType = Attr(m.Value, "type") ?? "text", strName = Attr(m.Value, "name");
				if (strName == null || strType == "submit" || strType == "image" || (strType == "checkbox" || strType == "radio") && !m.Value.Contains("checked"))
					continue;
				form[strName] = Attr(m.Value, "value") ?? (strType == "checkbox" ? "on" : "");
			}
			foreach (Match m in Regex.Matches(Html, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
			{
				Match opt = Regex.Match(m.Groups[2].Value, "<option[^>]*selected[^>]*value=\"([^\"]*)\"|<option[^>]*value=\"([^\"]*)\"[^>]*selected");
				if (!opt.Success)
					opt = Regex.Match(m.Groups[2].Value, "<option[^>]*value=\"([^\"]*)\"");
				if (opt.Success)
					form[WebUtility.HtmlDecode(m.Groups[1].Value)] = WebUtility.HtmlDecode(opt.Groups[1].Value + opt.Groups[2].Value);
			}
			form["__EVENTTARGET"] = strEventTarget ?? "";
			form["__EVENTARGUMENT"] = strEventArgument ?? "";
			foreach (var kv in fields ?? new Dictionary<string, string>())
				if (kv.Value == null) form.Remove(kv.Key); else form[kv.Key] = kv.Value;
			return Html = m_site.Post(Path, "", form);
		}

		// The name of the input in the details view row headed strHeader (auto-generated rows).
		public string RowInput(string strHeader)
		{
			Match m = Regex.Match(Html, "<td>" + strHeader + "</td><td>\\s*<(?:input|select)[^>]*name=\"([^\"]*)\"");
			Xunit.Assert.True(m.Success, strHeader + " not in the edit form");
			return WebUtility.HtmlDecode(m.Groups[1].Value);
		}

		static string Attr(string strTag, string strName)
		{
			Match m = Regex.Match(strTag, "\\s" + strName + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
			return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
		}

		public static string Data(string strSubscriptionID)
		{
			using (var con = new OdbcConnection(s_strOdbc))
			{
				con.Open();
				var cmd = new OdbcCommand("SELECT Data FROM Subscription WHERE ID = ?", con);
				cmd.Parameters.AddWithValue("p0", strSubscriptionID);
				return cmd.ExecuteScalar() as string;
			}
		}

		internal static void Sql(string strSql, params object[] arrValues)
		{
			using (var con = new OdbcConnection(s_strOdbc))
			{
				con.Open();
				var cmd = new OdbcCommand(strSql, con);
				for (int i = 0; i < arrValues.Length; i++)
					cmd.Parameters.AddWithValue("p" + i, arrValues[i]);
				cmd.ExecuteNonQuery();
			}
		}

		// An ID of the form landevo.platform.Main gives out (20 lower-case letters), "zzs" + random.
		static string NewID()
		{
			var sb = new StringBuilder("zzs");
			byte[] arr = new byte[17];
			using (var rng = RandomNumberGenerator.Create())
				rng.GetBytes(arr);
			foreach (byte b in arr)
				sb.Append((char)('a' + b % 26));
			return sb.ToString();
		}

		static string Sha256(string s)
		{
			using (var sha = SHA256.Create())
				return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(s))).Replace("-", "").ToLower();
		}
	}
}
