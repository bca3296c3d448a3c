/*
 * Adds storage profiles of each type through the server-profile settings page by replaying its
 * ASP.NET postbacks, then checks what the subscription's stored settings hold. Link pulls an event
 * target and argument out of a page link, Add fills the new-profile form and posts its Insert
 * link, and the test checks that a profile failing its connection test is not saved.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Landevo.Tests.Settings003
{
	// FTPServers, opened as the menu opens it (ftp/settings/FTPServers.aspx?ID=<subscription>): a
	// profile is added only after its connection test against the local servers passes
	// (scripts/services.d: vsftpd :2121, sshd :2222, s3rver :4568, user landevostore).
	public class FTPServersTests
	{
		/// <summary>
		/// Prefix of every field name in the profile details view.
		/// </summary>
		const string Dv = "ctl00$PageContent$detailsViewProfile";

		/// <summary>
		/// Finds the __doPostBack link with the given text, whose quotes are HTML-encoded in the
		/// page, and returns its event target and argument joined by a bar.
		/// </summary>
		static string Link(string strHtml, string strText)
		{
			Match m = Regex.Match(strHtml, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;([^&]*)&#39;\\)\"[^>]*>" + strText + "<");
			Assert.True(m.Success, strText + " not on the page");
			return m.Groups[1].Value + "|" + m.Groups[2].Value;
		}

		/// <summary>
		/// Changing the storage type is its own postback, so the form shows that type's fields
		/// before they are filled; strCheck names a checkbox to set.
		/// </summary>
		static string Add(SettingsBrowser b, string strName, string strType, string strServer, int iPort, string strLogin, string strPassword, string strFolder, string strCheck = null)
		{
			b.Submit(new Dictionary<string, string> { { "ctl00$PageContent$btnNewProfile", "New" } });
			if (strType != "FTP")
				b.Submit(new Dictionary<string, string> { { Dv + "$cmbStorageType", strType } }, Dv + "$cmbStorageType");
			var fields = new Dictionary<string, string> { { b.RowInput("Name"), strName }, { Dv + "$edLogin", strLogin }, { Dv + "$edPassword", strPassword }, { Dv + "$edDefaultFolder", strFolder } };
			// S3 profiles have no server or port fields, so null skips them.
			if (strServer != null)
			{
				fields[b.RowInput("Server")] = strServer;
				fields[b.RowInput("Port")] = iPort.ToString();
			}
			if (strCheck != null)
				fields[Dv + "$" + strCheck] = "on";
			// Add splits the bar-joined pair from Link back into event target and argument.
			string[] insert = Link(b.Html, "Insert").Split('|');
			return b.Submit(fields, insert[0], insert[1]);
		}

		[Fact]
		public void ProfilesOfEachStorageAreTestedAndSaved()
		{
			var b = new SettingsBrowser();
			string strID = b.AddSubscription(2);
			b.LogIn();
			b.Open(b.MenuLink("FTPServers"));
			// The FTP server's own 530 reply shows through when the connection test fails.
			Assert.Contains("530 Login incorrect.", Add(b, "TestBadPwd", "FTP", "127.0.0.1", 2121, "landevostore", "wrong", "settings"));
			Assert.Contains("Successfully Added", Add(b, "TestFtp", "FTP", "127.0.0.1", 2121, "landevostore", "landevostore", "settings"));
			Assert.Contains("Successfully Added", Add(b, "TestFtps", "FTPS", "127.0.0.1", 2121, "landevostore", "landevostore", "settings", "chkSSL"));
			Assert.Contains("Successfully Added", Add(b, "TestSftp", "SFTP", "127.0.0.1", 2222, "landevostore", "landevostore", "settings"));
			Assert.Contains("Successfully Added", Add(b, "TestS3", "AmazonS3", null, 0, "S3RVER", "S3RVER", "landevo"));
			string strData = SettingsBrowser.Data(strID);
			Assert.DoesNotContain("TestBadPwd", strData);
			// With the Login element removed, the shared login and password text must appear
			// nowhere else, so the password is not stored as plain text.
			Assert.DoesNotContain("landevostore</", strData.Replace("<Login>landevostore</Login>", ""));
			foreach (string strName in new[] { "TestFtp", "TestFtps", "TestSftp", "TestS3" })
				Assert.Contains("<Name>" + strName + "</Name>", strData);

			// Reloaded, the grid lists them; the Test button tests the selected one.
			string strHtml = b.Open("ftp/settings/FTPServers.aspx?ID=" + strID);
			Assert.Contains("TestSftp", strHtml);
			// Row index 2 of the grid, which the Test reply shows to be the SFTP profile.
			b.Submit(null, "ctl00$PageContent$gridServerProfiles", "Select$2");
			Assert.Contains("SFTP Connection to the FTP(S) server succeeded.", b.Submit(new Dictionary<string, string> { { "ctl00$PageContent$btnTestDirectory", "Test" } }));

			// What an attachment naming an unknown profile does is saved beside them.
			b.Submit(new Dictionary<string, string> { { "ctl00$PageContent$rdListNotFoundAction", "Prompt" }, { "ctl00$PageContent$btnSave", "Save" } });
			Assert.Contains("value=\"Prompt\" checked=\"checked\"", b.Open("ftp/settings/FTPServers.aspx?ID=" + strID));
			// Deletes the customer and subscription that this browser made.
			b.Delete();
		}
	}
}
