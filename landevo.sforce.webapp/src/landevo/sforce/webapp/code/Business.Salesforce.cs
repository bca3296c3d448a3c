/*
 * Sends an order to Salesforce through SFOperations.Default in a single call per record set. Both
 * public methods look up the order's subscription and build the account, contact and subscription
 * records from the customer. They then add either an opportunity or a subscription request and
 * pass the web service's error through GetError into an eError.
 */
using landevo.platform;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapps;

namespace landevo.sforce.webapp.code
{
	/// <summary>
	/// Business: an order's Salesforce records, written through the package's web service
	/// (SFOperations, as the administrator).
	/// </summary>
	public partial class Business
	{
		#region Salesforce records of an order (through the package's web service)

		public static eError WebCreateSFOpportunity(Customer LoggedInCust, Customer customer, Order order)
		{
			// GetSubscriptionByID returns null for a null or empty order.Subscription, and that
			// null is passed on to GetSFSubscription.
			Subscription subscription = GetSubscriptionByID(order.Subscription);
			return GetError(SFOperations.Default.AccountContactUpsertOrder(SFOperations.GetSFAccount(customer), SFOperations.GetSFContact(customer),
				SFOperations.GetSFSubscription(customer, subscription), SFOperations.GetSFOpportunity(customer, order)));
		}

		public static eError WebCreateSFSubscriptionRequest(Customer LoggedInCust, Customer customer, Order order)
		{
			Subscription subscription = GetSubscriptionByID(order.Subscription);
			return GetError(SFOperations.Default.AccountContactUpsertOrderSubscriptionRequest(SFOperations.GetSFAccount(customer), SFOperations.GetSFContact(customer),
				SFOperations.GetSFSubscription(customer, subscription), SFOperations.GetSFSubscriptionRequest(customer, order)));
		}

		private static eError GetError(landevo.sforce.webapp.SFWebServiceFTPAttachment.Error error)
		{
			eError err = new eError();
			// With a null error, or one with an empty message, the eError is returned as
			// constructed, with no code or message set here.
			if (error != null && !string.IsNullOrEmpty(error.message))
			{
				err.ErrorCode = ErrorCode.Error;
				err.ErrorMessage = error.message;
			}
			return err;
		}

		#endregion
	}
}
