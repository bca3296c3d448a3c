using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using landevo.platform;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapps;

namespace landevo.sforce.webapp.code
{
	/// <summary>
	/// Business: what the admin pages read and write (customer manager, order history, edit and
	/// approve orders, admin purchase, expiring accounts).
	/// </summary>
	public partial class Business
	{
		#region Customers (admin)

		public static eError Delete(eObject obj, Customer User)
		{
			return Delete(new eObject[] { obj }, User)[0];
		}

		/// <summary>Another customer that already has this user name, or null.</summary>
		public static Customer GetDuplicateUserName(string strUserName)
		{
			return string.IsNullOrEmpty(strUserName) ? null : (Customer)QueryFirst(typeof(Customer), "UserName = ?", strUserName);
		}

		/// <summary>The customer who logs in with this e-mail, or null.</summary>
		public static Customer GetCustomerByLogin(string strEmail)
		{
			return string.IsNullOrEmpty(strEmail) ? null : (Customer)QueryFirst(typeof(Customer), "Email = ?", strEmail);
		}

		/// <summary>Customers whose user name, e-mail, org id or org name contain strSearch (all when empty).</summary>
		public static Customer[] SearchCustomer(string strSearch, int iMaxRows, int iStartRow)
		{
			string strLike = "%" + (strSearch ?? "") + "%";
			eObject[] arrFound = Query(typeof(Customer), "UserName LIKE ? OR Email LIKE ? OR OrgID LIKE ? OR OrgName LIKE ? ORDER BY UserName", strLike, strLike, strLike, strLike);
			return (Customer[])Page(arrFound, iMaxRows, iStartRow).ToArray(typeof(Customer));
		}

		#endregion

		#region Orders (admin)

		/// <summary>Orders, newest first, of one customer (or all when strCustomerID is empty or "All",
		/// as AdminOrderHistory sets it) whose org, e-mail, product or transaction contain strSearch.</summary>
		public Order[] SearchOrder(string strSearch, string strCustomerID, int iMaxRows, int iStartRow)
		{
			string strLike = "%" + (strSearch ?? "") + "%";
			string strWhere = "(OrgName LIKE ? OR Email LIKE ? OR Product LIKE ? OR TransactionID LIKE ?)";
			eObject[] arrFound = string.IsNullOrEmpty(strCustomerID) || strCustomerID == "All"
				? Query(typeof(Order), strWhere + " ORDER BY Date DESC", strLike, strLike, strLike, strLike)
				: Query(typeof(Order), strWhere + " AND Customer = ? ORDER BY Date DESC", strLike, strLike, strLike, strLike, strCustomerID);
			return (Order[])Page(arrFound, iMaxRows, iStartRow).ToArray(typeof(Order));
		}

		public static int GetOrderCount()
		{
			return Query(typeof(Order), "1 = 1").Length;
		}

		public static Order GetOrderByTransactionID(string strTransactionID)
		{
			return (Order)QueryFirst(typeof(Order), "TransactionID = ?", strTransactionID);
		}

		/// <summary>The customer's newest order for a product code, or null.</summary>
		public static Order GetLatestOrder(string strCustomerID, int iCode)
		{
			return (Order)QueryFirst(typeof(Order), "Customer = ? AND Code = ? ORDER BY OrderNumber DESC, Date DESC", strCustomerID, iCode);
		}

		/// <summary>The customer's newest order of type Purchase for a product code, or null.</summary>
		public static Order GetLatestPurchaseOrder(string strCustomerID, int iCode)
		{
			return (Order)QueryFirst(typeof(Order), "Customer = ? AND Code = ? AND OrderType__c = ? ORDER BY OrderNumber DESC, Date DESC", strCustomerID, iCode, "Purchase");
		}

		/// <summary>The newest order placed under a parent order, or null.</summary>
		public static Order GetOrderByParentOrder(string strParentOrderID)
		{
			return (Order)QueryFirst(typeof(Order), "ParentOrder = ? ORDER BY OrderNumber DESC, Date DESC", strParentOrderID);
		}

		/// <summary>Puts the terms of a subscription saved before a purchase (Subscription.PrevSubscription)
		/// back on the stored subscription; true when it is saved.</summary>
		public static bool ApplyOldPurchase(string strSubscriptionID, Subscription oldSubscription)
		{
			Subscription subscription = GetSubscriptionByID(strSubscriptionID);
			if (subscription == null || oldSubscription == null)
				return false;
			subscription.ExpiresOn = oldSubscription.ExpiresOn;
			subscription.HostingExpiresOn = oldSubscription.HostingExpiresOn;
			subscription.LicensedUsers = oldSubscription.LicensedUsers;
			subscription.MaxServers = oldSubscription.MaxServers;
			subscription.IsEval = oldSubscription.IsEval;
			subscription.IsStandalone = oldSubscription.IsStandalone;
			subscription.Price = oldSubscription.Price;
			subscription.SubscriptionType__c = oldSubscription.SubscriptionType__c;
			subscription.AppliedOrder = oldSubscription.AppliedOrder;
			return Update(subscription, Global.SystemUser).Success;
		}

		public static eError[] Update(eObject[] arrObjects, Customer User)
		{
			return new Main(User).Update(arrObjects);
		}

		/// <summary>The subscription type (SubscriptionType__c) that an approved order of a type
		/// (OrderType__c, lower-case) gives; the same map as AdminPurchase's.</summary>
		public static readonly Dictionary<string, string> dictOrderToSubType = new Dictionary<string, string>()
		{
			{"purchase","purchased"},
			{"purchase awaiting payment","purchased"},
			{"cancel","cancelled"},
			{"extend trial","trial"},
			{"upgrade purchased","purchased"}
		};

		#endregion

		#region Salesforce records of orders (admin; through the package's web service)

		public static eError WebUpsertOpportunity(Customer customer, Order order)
		{
			return GetError(SFOperations.Default.UpsertOpportunity(SFOperations.GetSFOpportunity(customer, order)));
		}

		public static eError WebUpsertOpportunity(Customer customer, List<Order> listOrders)
		{
			return GetError(SFOperations.Default.UpsertOpportunity(listOrders.Select(order => SFOperations.GetSFOpportunity(customer, order)).ToArray()));
		}

		public static eError WebUpsertSubscriptionRequest(Customer customer, List<Order> listOrders)
		{
			return GetError(SFOperations.Default.UpsertSubscriptionRequest(listOrders.Select(order => SFOperations.GetSFSubscriptionRequest(customer, order)).ToArray()));
		}

		#endregion

		#region Subscriptions (admin)

		/// <summary>Subscriptions that expire between the two dates (MM-dd-yyyy as ExpiringAccount
		/// writes them; today and 30 days on when empty).</summary>
		public static Subscription[] SearchExpiringSubscriptions(string strStartDate, string strEndDate)
		{
			DateTime dtStart = string.IsNullOrEmpty(strStartDate) ? DateTime.Today : DateTime.ParseExact(strStartDate, "MM-dd-yyyy", CultureInfo.InvariantCulture);
			DateTime dtEnd = string.IsNullOrEmpty(strEndDate) ? dtStart.AddDays(30) : DateTime.ParseExact(strEndDate, "MM-dd-yyyy", CultureInfo.InvariantCulture);
			eObject[] arrFound = Query(typeof(Subscription), "ExpiresOn >= ? AND ExpiresOn < ? ORDER BY ExpiresOn", dtStart, dtEnd.AddDays(1));
			return (Subscription[])new ArrayList(arrFound).ToArray(typeof(Subscription));
		}

		#endregion

		private static ArrayList Page(eObject[] arrFound, int iMaxRows, int iStartRow)
		{
			ArrayList list = new ArrayList(arrFound);
			int iStart = Math.Max(iStartRow, 0);
			if (iStart > list.Count)
				iStart = list.Count;
			int iCount = iMaxRows < 0 ? list.Count - iStart : Math.Min(iMaxRows, list.Count - iStart);
			return list.GetRange(iStart, iCount);
		}
	}
}
