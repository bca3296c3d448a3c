/*
 * Drives the purchase screens through SettingsBrowser sessions and checks the results in the
 * database and in the mail sink's files. A test makes a customer whose subscription is a trial
 * with ten days left, then acts as that customer, an admin or an approver. Terms snapshots taken
 * before and after each step show what the step changed, and Row reads single values such as order
 * stages. At the end, the customer's orders are deleted before the customer, and then the browsers
 * the test made are deleted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Landevo.Tests.Settings003;
using Xunit;

namespace Landevo.Tests.Purchase003
{
	// The purchase screens over HTTP: a customer pays through PayPal (utils/Purchase.aspx; the PayPal
	// stand-in answers unpaid), an admin invoices, starts and extends trials and cancels
	// (admin/Purchase.aspx), and the approval mail's link (admin/OrderApproval.aspx) approves once.
	public class PurchaseTests
	{
		/// <summary>
		/// The prefix of the form fields inside the page's content placeholder; every posted field
		/// name starts with it.
		/// </summary>
		const string P = "ctl00$PageContent$";

		static string Terms(string strID)
		{
			// Condenses one subscription into expiry|users|IsEval|applied order. IsEval + 0 makes
			// the flag 0 or 1, and COALESCE turns a missing order into an empty string, so a
			// 5-user trial with no order ends in |5|1|.
			return Row("SELECT CONCAT(ExpiresOn, '|', LicensedUsers, '|', IsEval + 0, '|', COALESCE(AppliedOrder, '')) FROM Subscription WHERE ID = ?", strID);
		}

		static string Row(string strSql, params object[] arrValues)
		{
			// DB_ODBC replaces the default connection string when it is set.
			using (var con = new System.Data.Odbc.OdbcConnection(Environment.GetEnvironmentVariable("DB_ODBC") ?? "Driver={MariaDB Unicode};Server=127.0.0.1;Port=3306;Database=landevo;Uid=landevo;Pwd=landevo;Option=3"))
			{
				con.Open();
				var cmd = new System.Data.Odbc.OdbcCommand(strSql, con);
				// The names p0, p1 and so on are only labels: ODBC fills the ? marks in the order
				// the values are added.
				for (int i = 0; i < arrValues.Length; i++)
					cmd.Parameters.AddWithValue("p" + i, arrValues[i]);
				// ExecuteScalar gives the first column of the first row; Convert.ToString turns a
				// missing row or a NULL into an empty string.
				return Convert.ToString(cmd.ExecuteScalar());
			}
		}

		// A customer's subscription in its trial: ten days left, made now.
		static string TrialSubscription(SettingsBrowser customer)
		{
			string strID = customer.AddSubscription(2);
			// ExpiresOn is today plus ten days, at midnight; the approval test later counts its
			// extension from that date.
			SettingsBrowser.Sql("UPDATE Subscription SET IsEval = 1, ExpiresOn = ?, CreatedOn = ? WHERE ID = ?", DateTime.Today.AddDays(10), DateTime.Now, strID);
			return strID;
		}

		static void Delete(SettingsBrowser b)
		{
			// The customer's orders are removed first; then the browser deletes its customer.
			SettingsBrowser.Sql("DELETE FROM `Order` WHERE Customer = ?", b.CustomerID);
			b.Delete();
		}

		// The mails that the sink (run/mail) kept since dtSince.
		static string[] Mails(DateTime dtSince)
		{
			string root = AppDomain.CurrentDomain.BaseDirectory;
			// Walks up from the test output folder to the first folder that holds run/mail,
			// stopping at the filesystem root.
			while (!string.IsNullOrEmpty(root) && root != "/" && !Directory.Exists(Path.Combine(root, "run", "mail")))
				root = Path.GetDirectoryName(root.TrimEnd('/'));
			// Falls back to LANDEVO_ROOT when no parent folder holds run/mail.
			root = Directory.Exists(Path.Combine(root ?? "", "run", "mail")) ? root : Environment.GetEnvironmentVariable("LANDEVO_ROOT");
			// Only files written at or after dtSince are read, so callers pass a moment just
			// before they act.
			return Directory.GetFiles(Path.Combine(root, "run", "mail")).Where(f => File.GetLastWriteTime(f) >= dtSince).Select(File.ReadAllText).ToArray();
		}

		static string Submit(SettingsBrowser admin, string strOrderType, IDictionary<string, string> fields)
		{
			// Choosing the order type is a postback of its own that rebuilds the form, so the
			// remaining fields are posted after it.
			admin.Submit(new Dictionary<string, string> { { P + "ddlSubscriptionType", strOrderType } }, P + "ddlSubscriptionType");
			fields[P + "btnPayment"] = "Submit";
			return admin.Submit(fields);
		}

		[Fact]
		public void PayPalAnswersUnpaidAndNothingIsExtended()
		{
			var customer = new SettingsBrowser();
			string strID = TrialSubscription(customer), strTerms = Terms(strID);
			string strHtml = customer.Open("utils/Purchase.aspx?ID=" + strID);
			// The 12-month option at 2000.00 must be offered; its value is posted back as
			// cmbPricing.
			Assert.Contains("<option value=\"12:2000.00:3:False\">12 months until ", strHtml);
			strHtml = customer.Submit(new Dictionary<string, string> { { P + "cmbPricing", "12:2000.00:3:False" }, { P + "btnPayment", "Pay with PayPal" } });
			// The page's script calls MakePayment with the amount, the return link and the cancel
			// link, which become groups 1 to 3.
			Match pay = Regex.Match(strHtml, "MakePayment\\('([^']*)', '([^']*)', '([^']*)'\\)");
			Assert.Equal("2000.00", pay.Groups[1].Value);
			string strPaypal = Regex.Match(strHtml, "f.action = '([^']*)'").Groups[1].Value;
			// Posts the form the page would send, to the address the script assigns to f.action.
			string strAnswer = new HttpClient().PostAsync(strPaypal, new FormUrlEncodedContent(new Dictionary<string, string> { { "cmd", "_xclick" }, { "amount", pay.Groups[1].Value }, { "return", pay.Groups[2].Value }, { "cancel_return", pay.Groups[3].Value } })).Result.Content.ReadAsStringAsync().Result;
			Assert.Contains("Unpaid", strAnswer);
			Assert.DoesNotContain("paymentsuccess", strAnswer);
			// PayPal's return links name the site as LiveWebApplication; they are opened on this site.
			string strCancel = WebUtility.HtmlDecode(Regex.Match(strAnswer, "href=\"([^\"]*)\"").Groups[1].Value);
			customer.Open(strCancel.Substring(strCancel.IndexOf("utils/")));
			Assert.Contains("action=failedpayment", customer.LastUrl);
			// The success link with PayPal's unpaid status places no order.
			string strSuccess = pay.Groups[2].Value;
			// The success link with payment_status=Pending is answered as a failed transaction.
			Assert.Contains("Transaction Failed!.", customer.Open(strSuccess.Substring(strSuccess.IndexOf("utils/")) + "&txn_id=purchase&payment_status=Pending"));
			// Neither the subscription nor the customer's orders changed.
			Assert.Equal(strTerms, Terms(strID));
			Assert.Equal("0", Row("SELECT COUNT(*) FROM `Order` WHERE Customer = ?", customer.CustomerID));
			Delete(customer);
		}

		[Fact]
		public void AdminInvoicesStartsTrialAndCancels()
		{
			var customer = new SettingsBrowser();
			var admin = new SettingsBrowser(null, true);
			string strID = TrialSubscription(customer), strPage = "admin/Purchase.aspx?ID=" + strID;
			admin.Open(strPage);
			Assert.Contains("value=\"166.67\"", admin.Html);
			// An empty user count is refused when Calculate is pressed.
			Assert.Contains("Select Atleast one user", admin.Submit(new Dictionary<string, string> { { P + "edLicensedUsers", "" }, { P + "edServers", "x" }, { P + "btnCalculate", "Calculate" } }));

			// A one-month trial of a new subscription is applied at once.
			admin.Open(strPage);
			// Thirty days are chosen here, yet the expiry assertion below expects one month from
			// today.
			Submit(admin, "Extend Trial", new Dictionary<string, string> { { P + "edComment", "test trial" }, { P + "ddlNoOFDaysOrPaymentAwait", "30" } });
			Assert.Contains("admin/ViewOrder.aspx?OrderID=", admin.LastUrl);
			// Expiry is today plus one month at midnight, with 5 users and still a trial; the ten
			// days that were left are not added on.
			Assert.StartsWith(DateTime.Today.AddMonths(1).ToString("yyyy-MM-dd") + " 00:00:00|5|1|", Terms(strID));

			// An invoice waits for approval (its mail reaches the sink) and extends nothing yet.
			string strTerms = Terms(strID);
			// Two seconds back, so a mail written in the same second as the submit still counts.
			DateTime dtSent = DateTime.Now.AddSeconds(-2);
			admin.Open(strPage);
			admin.Submit(new Dictionary<string, string> { { P + "edComment", "test invoice" }, { P + "cmbPricing", "12:100.00:3:False" }, { P + "edMonths", "12" }, { P + "edTotal", "100.00" }, { P + "btnPayment", "Submit" } });
			Assert.Contains("(Invoiced)", admin.Html);
			// The sink must hold a mail about this customer's order waiting for approval.
			Assert.Contains(Mails(dtSent), m => m.Contains("waits for approval") && m.Contains(customer.CustomerID));
			Assert.Equal(strTerms, Terms(strID));

			// Cancel needs a comment; then the invoice is lost.
			admin.Open(strPage);
			Assert.Contains("<option value=\"Cancel\">Cancel</option>", admin.Html);
			// With an empty comment nothing is cancelled, and the browser stays on the purchase
			// page.
			Submit(admin, "Cancel", new Dictionary<string, string> { { P + "edComment", "" } });
			Assert.Contains(strPage, admin.LastUrl);
			Submit(admin, "Cancel", new Dictionary<string, string> { { P + "edComment", "test cancel" } });
			Assert.Contains("This Purchase Order has been cancelled.", admin.Html);
			// The invoice is the order whose OrderType__c is Purchase; cancelling it marks it
			// Closed Lost.
			Assert.Equal("Closed Lost", Row("SELECT StageName FROM `Order` WHERE Customer = ? AND OrderType__c = 'Purchase'", customer.CustomerID));
			Assert.Equal(strTerms, Terms(strID));
			Delete(customer);
			admin.Delete();
		}

		[Fact]
		public void ApprovalLinkApprovesOnceAndTamperedLinkIsRefused()
		{
			var customer = new SettingsBrowser();
			var admin = new SettingsBrowser(null, true);
			string strID = TrialSubscription(customer);
			DateTime dtSent = DateTime.Now.AddSeconds(-2);
			admin.Open("admin/Purchase.aspx?ID=" + strID);
			// This 60-day extension sends an approval mail; it is approved further down.
			Submit(admin, "Extend Trial", new Dictionary<string, string> { { P + "edComment", "test two months" }, { P + "ddlNoOFDaysOrPaymentAwait", "60" } });
			// Single requires exactly one such mail for this customer since dtSent.
			string strMail = Mails(dtSent).Single(m => m.Contains("waits for approval") && m.Contains(customer.CustomerID));
			// The sid runs up to the next space or >.
			string strSid = Regex.Match(strMail, "OrderApproval.aspx\\?sid=([^ >]+)").Groups[1].Value;
			string strTerms = Terms(strID);

			var approver = new SettingsBrowser();
			// Swaps the eleventh character between A and B, so the link differs from the real one
			// by a single character.
			string strTampered = strSid.Substring(0, 10) + (strSid[10] == 'A' ? 'B' : 'A') + strSid.Substring(11);
			// The changed sid must not show the Approve button.
			Assert.DoesNotContain("btnSave", approver.Open("admin/OrderApproval.aspx?sid=" + strTampered));
			Assert.Contains("Pending", approver.Open("admin/OrderApproval.aspx?sid=" + strSid));
			approver.Submit(new Dictionary<string, string> { { P + "btnSave", "Approve" } });
			// Approval adds two months to the old expiry, ten days from today. Substring(0, 24)
			// keeps the date, users and IsEval and drops the applied order.
			Assert.Equal(DateTime.Today.AddDays(10).AddMonths(2).ToString("yyyy-MM-dd") + " 00:00:00|5|1|", Terms(strID).Substring(0, 24));
			Assert.NotEqual(strTerms, Terms(strID));
			Assert.Equal("Closed Won", Row("SELECT StageName FROM `Order` WHERE Customer = ?", customer.CustomerID));

			// Opened again, the decided order shows without its buttons.
			strTerms = Terms(strID);
			// Opening the same link a second time must leave the subscription unchanged.
			string strHtml = approver.Open("admin/OrderApproval.aspx?sid=" + strSid);
			Assert.Contains("Approved", strHtml);
			Assert.DoesNotContain("btnSave", strHtml);
			Assert.Equal(strTerms, Terms(strID));
			Delete(customer);
			admin.Delete();
			approver.Delete();
		}
	}
}
