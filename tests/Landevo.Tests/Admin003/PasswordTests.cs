/*
 * Checks a customer whose password is also kept encrypted with Global's key. The test turns
 * UseEncryptedPassword on through Business, then logs in, and has an admin view the decrypted
 * password. It resets the password by a signed ResetPassword link and checks the new value in the
 * database, at login and on the admin page.
 */
using System;
using System.Collections.Generic;
using landevo.sforce.webapp.code;
using landevo.sforce.webapps;
using landevo.utils;
using Landevo.Tests.Site003;
using Landevo.Tests.Webapp003;
using Xunit;
using static Landevo.Tests.Admin003.Admin;

namespace Landevo.Tests.Admin003
{
	// A customer whose password is also kept encrypted (UseEncryptedPassword, EncryptedPassword with
	// Global's key): it logs in, profile/ResetPassword keeps the new one encrypted, and
	// admin/ShowPassword shows it decrypted to an admin.
	public class PasswordTests
	{
		static string ShowPassword(SiteClient admin, Customer customer)
		{
			string page = "admin/ShowPassword.aspx?CustomerID=" + customer.ID;
			// edPassword is posted as "never"; the caller looks in the answer for the customer's
			// password between '>' and '<'.
			return admin.Post(page, admin.Get(page), new Dictionary<string, string> { { P + "edPassword", "never" }, { P + "btnShowPassword", "Show password" } });
		}

		static bool LogsIn(Customer customer, string strPassword)
		{
			// A fresh client with no cookies, so each check is a new sign-in.
			var web = new SiteClient();
			web.Post("Login.aspx", web.Get("Login.aspx"), new Dictionary<string, string> { { P + "Login1$edUserName", customer.UserName }, { P + "Login1$edPassword", strPassword }, { P + "Login1$btnLogin", "Login" } });
			// Success is taken to be landing on a URL containing Subscriptions.aspx.
			return web.LastUrl.Contains("Subscriptions.aspx");
		}

		[Fact]
		public void EncryptedPasswordLogsInIsResetAndShown()
		{
			Customer customer = NewCustomer(false);
			customer.UseEncryptedPassword = true;
			customer.EncryptedPassword = EncryptDecrypt.Encrypt(Password, Global.arrKey, Global.arrIV);
			// The hash of "temp18" is what the ctp value in the reset link below is checked
			// against.
			customer.TempPassword = EncryptDecrypt.GenerateSHA256Hash("temp18");
			Site.Assert(Business.Update(customer, Site.SystemUser));
			Assert.True(LogsIn(customer, Password));
			SiteClient admin = LogIn(NewCustomer(true));
			Assert.Contains(">" + Password + "<", ShowPassword(admin, customer));

			// The reset link as ForgotPassword's mail signs it.
			string url = SiteClient.Url + "profile/ResetPassword.aspx?cid=" + customer.ID + "&ctp=temp18&ts=" + DateTime.Now.Ticks;
			// sign is the SHA-256 hash of the full URL with cid, ctp and ts; the site's base URL
			// is then cut off to leave the relative path SiteClient takes.
			string path = (url + "&sign=" + EncryptDecrypt.GenerateSHA256Hash(url)).Substring(SiteClient.Url.Length);
			var web = new SiteClient();
			Assert.Contains("changed successfully", web.Post(path, web.Get(path), new Dictionary<string, string> { { P + "edPassword", "New#2418" }, { P + "edConfirmPassword", "New#2418" }, { P + "Istrue", "true" }, { P + "btnchangepasswordNew", "x" } }));
			customer = Business.GetCustomerByID(customer.ID);
			// The new password is stored encrypted and decrypts to exactly what was posted.
			Assert.Equal("New#2418", EncryptDecrypt.Decrypt(customer.EncryptedPassword, Global.arrKey, Global.arrIV));
			// The old password no longer signs in; the new one does.
			Assert.False(LogsIn(customer, Password));
			Assert.True(LogsIn(customer, "New#2418"));
			Assert.Contains(">New#2418<", ShowPassword(admin, customer));
		}
	}
}
