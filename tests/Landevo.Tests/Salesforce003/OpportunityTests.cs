using System;
using System.Linq;
using landevo.platform;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapp.Sforce;
using landevo.sforce.webapps;
using Xunit;

namespace Landevo.Tests.Salesforce003
{
	// An order's Opportunity, written through the package's web service (the stand-in's Apex class)
	// under the administrator's session, as the order approval page does, in the site's own domain.
	[Collection(Webapp003.Site.Collection)]
	public class OpportunityTests
	{
		[Fact]
		public void WebCreateSFOpportunityCreatesTheOpportunity()
		{
			string strInvoice = SiteHost.Run(CreatesTheOpportunity, "Invoice");
			sObject opp = SFBusiness.Query(SalesforceTests.Login(), "Select Name, StageName, Amount, Account.Name From Opportunity Where Invoice__c = '" + strInvoice + "'").Single();
			Assert.Equal(new[] { strInvoice + "-Test org-Pro_01/01/0001-06/30/2030", "Invoiced", "120", "Test org" },
				opp.Any.Select(a => a.LastChild.InnerText));
		}

		static void CreatesTheOpportunity()
		{
			Customer customer;
			Subscription subscription = Webapp003.Site.AddCustomer(out customer, DateTime.Today.AddYears(1));
			Order order = new Order { Customer = customer.ID, Subscription = subscription.ID, OrgID = customer.OrgID, OrderNumber = DateTime.Now.Ticks % 1000000000, Code = 2, Product = "Pro",
				LicensedUsers = 10, PrevLicensedUsers = 5, Months = 12, Unit = "Year", Total = 120, Date = DateTime.Today, ExpiresOn = new DateTime(2030, 6, 30), StageName = "Invoiced", IsApproved = true, CurrencyCode = "USD" };
			Webapp003.Site.Assert(Business.Add(order, Webapp003.Site.SystemUser));
			Webapp003.Site.Assert(Business.WebCreateSFOpportunity(customer, customer, order));

			// The Account's name (the organisation's) is required: the service's error comes back.
			customer.OrgName = null;
			Assert.Contains("Required fields are missing: [Name]", Business.WebCreateSFOpportunity(customer, customer, order).ErrorMessage);
			AppDomain.CurrentDomain.SetData("Invoice", order.OrderNumber.ToString());
		}
	}
}
