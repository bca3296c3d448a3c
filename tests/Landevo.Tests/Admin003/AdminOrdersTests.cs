/*
 * Each test signs in, creates its own customer, orders or product with GUID-based values so that
 * searches match only those rows, then drives an admin page over HTTP. Each post is made against
 * HTML fetched earlier, so it carries that page's view state, and each result is checked both in
 * the returned HTML and in the database through Business. Grid deletes are sent as postbacks built
 * by Delete, with the search text sent again so the grid is filtered to the test's own row.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using landevo.sforce.webapp.code;
using landevo.sforce.webapps;
using Landevo.Tests.Webapp003;
using Xunit;
using static Landevo.Tests.Admin003.Admin;

namespace Landevo.Tests.Admin003
{
	// Orders and products as the admin sees them, over HTTP on rows made here.
	[Collection(Site.Collection)]
	public class AdminOrdersTests
	{
		/// <summary>
		/// Builds the fields of a postback that runs the grid's Delete command on row 0, the first
		/// row shown; callers add more fields to the returned dictionary before posting.
		/// </summary>
		static Dictionary<string, string> Delete(string grid) => new Dictionary<string, string> { { "__EVENTTARGET", P + grid }, { "__EVENTARGUMENT", "Delete$0" } };

		[Fact]
		public void OrderHistoryListsSearchesAndDeletesAnOrder()
		{
			var web = LogIn(NewCustomer(true));
			Customer customer = NewCustomer(false);
			// "T" plus 32 hex digits, so searching for this transaction ID finds only this order.
			Order order = NewOrder(customer, "T" + Guid.NewGuid().ToString("N"));
			Assert.Contains(customer.Email, web.Get("admin/OrderHistory.aspx"));
			// The list of all orders makes a view state too long for a url-encoded form: post multipart.
			var none = new Dictionary<string, string>();
			string html = PostFiles(web, "admin/OrderHistory.aspx", web.Get("admin/OrderHistory.aspx"), new Dictionary<string, string> { { P + "edSearch", order.TransactionID }, { P + "btnSearch", "Search" } }, none);
			Assert.Contains(customer.Email, html);
			// The grid shows the amount of the order NewOrder made, in bold.
			Assert.Contains("<b>$120.00</b>", html);
			var fields = Delete("gridOrders");
			// The search text goes with the delete, so row 0 of the filtered grid is the order
			// found above.
			fields[P + "edSearch"] = order.TransactionID;
			// Posted against the search answer, whose view state holds the filtered grid.
			PostFiles(web, "admin/OrderHistory.aspx", html, fields, none);
			// Deletion is checked in the database, not in the page.
			Assert.Null(Business.GetOrderByID(order.ID));
		}

		[Fact]
		public void AdminViewOrderShowsTheOrderAndRefusesAnInvalidID()
		{
			var web = LogIn(NewCustomer(true));
			Customer customer = NewCustomer(false);
			Order order = NewOrder(customer, "T" + Guid.NewGuid().ToString("N"));
			Assert.Contains(customer.Email, web.Get("admin/ViewOrder.aspx?OrderID=" + order.ID));
			Assert.Contains(customer.Email, web.Get("utils/ViewOrder.aspx?OrderID=" + order.ID));
			// "1;drop" is not a numeric ID, so the page answers with the InvalidID message.
			Assert.Contains(Error("InvalidID"), web.Get("admin/ViewOrder.aspx?OrderID=1;drop"));
		}

		[Fact]
		public void EditOrderSavesAndRefusesATransactionOfAnotherOrder()
		{
			var web = LogIn(NewCustomer(true));
			Customer customer = NewCustomer(false);
			// Two orders of one customer with different transaction IDs, so the edit can clash
			// with the second one.
			Order order = NewOrder(customer, "T" + Guid.NewGuid().ToString("N")), other = NewOrder(customer, "U" + Guid.NewGuid().ToString("N"));
			string page = "admin/EditOrder.aspx?OrderID=" + order.ID;
			string html = web.Get(page);
			var fields = new Dictionary<string, string> { { P + "btnSave", "Save" } };
			// Copies each rendered text input's name and HTML-decoded value, so the save posts the
			// form as shown; a missing value attribute gives "". The pattern expects type, value
			// and name in that order.
			foreach (Match m in Regex.Matches(html, "<input type=\"text\"(?: value=\"([^\"]*)\")? name=\"([^\"]*)\""))
				fields[m.Groups[2].Value] = System.Net.WebUtility.HtmlDecode(m.Groups[1].Value);
			// A transaction ID that already belongs to the other order must be refused with
			// TransactionIDExists.
			fields[P + "edTransactionID"] = other.TransactionID;
			Assert.Contains(Error("TransactionIDExists"), web.Post(page, html, fields));
			// Restores the order's own ID so the second save passes the uniqueness check.
			fields[P + "edTransactionID"] = order.TransactionID;
			fields[P + "edCity"] = "Brno";
			web.Post(page, html, fields);
			Assert.Equal("Brno", Business.GetOrderByID(order.ID).City);
		}

		[Fact]
		public void ProductManagerListsDeletesAndSavesProducts()
		{
			var web = LogIn(NewCustomer(true));
			var product = new Product { Name = "Prod" + Guid.NewGuid().ToString("N").Substring(0, 10), Code = 77, Unit = "PerUserPerYear", CurrencyCode = "USD", IsActive = true };
			Site.Assert(Business.Add(product, Site.SystemUser));
			string html = web.Post("admin/ProductManager.aspx", web.Get("admin/ProductManager.aspx"), new Dictionary<string, string> { { P + "edSearch", product.Name }, { P + "btnSearch", "Search" } });
			Assert.Contains(product.Name, html);
			var fields = Delete("gridViewProducts");
			fields[P + "edSearch"] = product.Name;
			// The delete postback answers with a confirmation, and btnYes posted against that
			// answer carries out the delete.
			html = web.Post("admin/ProductManager.aspx", html, fields);
			web.Post("admin/ProductManager.aspx", html, new Dictionary<string, string> { { P + "edSearch", product.Name }, { P + "btnYes", "Yes" } });
			Assert.Null(Business.GetProductById(product.ID));
			// Saving the product list to a file reports SuccessUpdate.
			Assert.Contains(Error("SuccessUpdate"), web.Post("admin/ProductManager.aspx", html, new Dictionary<string, string> { { P + "btnSaveToFile1", "Save to file" } }));
		}
	}
}
