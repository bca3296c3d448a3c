/*
 * Round-trips a customer and its subscription through Business against the database that
 * Site.Start points Main at. It adds them with Site.AddCustomer and reads them back by org ID,
 * customer ID and subscription ID. It then updates the subscription and reads it again.
 */
using System;
using landevo.sforce.webapp.code;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapps;
using Xunit;

namespace Landevo.Tests.Webapp003
{
	[Collection(Site.Collection)]
	public class BusinessTests
	{
		[Fact]
		public void AddsCustomerAndSubscriptionReadsThemBackAndUpdates()
		{
			Customer customer;
			Subscription added = Site.AddCustomer(out customer, DateTime.Today.AddYears(1));
			// The customer is built without an ID, so the 20-character ID here is the one the add
			// filled in.
			Assert.Equal(20, customer.ID.Length);

			Customer byOrg = Business.GetCustomerByOrgID(customer.OrgID);
			// CreatedBy comes back as the Name of Site.SystemUser, the user the add was saved as.
			Assert.Equal(new object[] { customer.ID, "Test org", "System" }, new object[] { byOrg.ID, byOrg.OrgName, byOrg.CreatedBy });
			Assert.Equal(added.ID, Assert.Single(byOrg.Subscription).ID);
			Assert.Equal(customer.OrgID, Business.GetCustomerByID(customer.ID).OrgID);

			Subscription subscription = Business.GetSubscriptionByID(added.ID);
			// Code 2 is the (int)ProductType.ManageAttachments that AddCustomer stores, and 5 is
			// its LicensedUsers.
			Assert.Equal(new object[] { customer.ID, 2, 5, DateTime.Today.AddYears(1) }, new object[] { subscription.Customer, subscription.Code, subscription.LicensedUsers, subscription.ExpiresOn });

			// The product's settings live in the subscription as XML (here a stand-in settings type).
			subscription.LicensedUsers = 12;
			subscription.Data = landevo.utils.Serialize.ConvertToXML(new Customer { Name = "settings" });
			Site.Assert(Business.Update(subscription, byOrg));

			Subscription updated = Business.GetSubscription(byOrg, ProductType.ManageAttachments);
			Assert.Equal(12, updated.LicensedUsers);
			Assert.Equal("settings", ((Customer)Business.GetSettingsByID(updated.ID, typeof(Customer))).Name);
			// A product the customer has no subscription for, and an org ID never added, both give
			// null.
			Assert.Null(Business.GetSubscription(byOrg, PackageName.FTPAttachmentsTool));
			Assert.Null(Business.GetCustomerByOrgID("00D000000000000"));
		}
	}
}
