using System;
using System.Collections.Generic;

using landevo.platform;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapps;

namespace landevo.sforce.webapp.code
{
	/// <summary>
	/// Business: the pricing and the orders of the purchase screens (utils/Purchase.aspx, PayPal;
	/// admin/Purchase.aspx, invoices and trials). A product's Price is per its Unit; the list price is
	/// that price for a month, and a period's total is the list price times its months.
	/// </summary>
	public partial class Business
	{
		#region Pricing

		// The subscription periods offered, in months.
		private static readonly int[] s_arrPricingMonths = new int[] { 1, 3, 6, 12, 24 };

		private static eProductPriceUnits GetPriceUnit(Product product)
		{
			eProductPriceUnits unit = ProductPriceUnits.GetEnumValue(product.Unit);
			if (unit == eProductPriceUnits.None && !Enum.TryParse(product.Unit, true, out unit))
				unit = eProductPriceUnits.None;
			return unit;
		}

		/// <summary>The product's price for one month of the users (a one-time price as it is).</summary>
		public static decimal GetListPrice(Subscription subscription, Product product, int iUsers, bool bStandalone, int iServers)
		{
			return GetTotal(product, iUsers, 1);
		}

		// The price of iMonths for the users, rounded to cents at the end.
		private static decimal GetTotal(Product product, int iUsers, int iMonths)
		{
			if (product == null)
				return decimal.Zero;
			decimal curUsers = Math.Max(iUsers, 0);
			switch (GetPriceUnit(product))
			{
				case eProductPriceUnits.PerUserPerMonth:
					return product.Price * curUsers * iMonths;
				case eProductPriceUnits.PerUserPerYear:
					return Math.Round(product.Price * curUsers * iMonths / 12, 2);
				case eProductPriceUnits.Per100UsersPerYear:
					return Math.Round(product.Price * Math.Ceiling(curUsers / 100) * iMonths / 12, 2);
				case eProductPriceUnits.PerYear:
					return Math.Round(product.Price * iMonths / 12, 2);
				case eProductPriceUnits.OneTime:
					return product.Price;
				default:
					return product.Price * iMonths;
			}
		}

		/// <summary>
		/// The periods offered: Value "months:total:servers:standalone", Text starting with the months.
		/// They run from today when bResetEvalEndDate is set or the subscription has expired, else from
		/// its expiry. The callers' discount (-1) is none.
		/// </summary>
		public static landevo.sforce.webapp.code.Action[] GetPricing(Subscription subscription, Product product, int iUsers, bool bStandalone, int iServers, bool bResetEvalEndDate, decimal curDiscount)
		{
						DateTime dtStart = GetOrderStart(subscription, bResetEvalEndDate);
			List<landevo.sforce.webapp.code.Action> listPricing = new List<landevo.sforce.webapp.code.Action>();
			foreach (int iMonths in s_arrPricingMonths)
			{
				decimal curTotal = GetTotal(product, iUsers, iMonths);
				listPricing.Add(new landevo.sforce.webapp.code.Action(
					iMonths + ":" + curTotal.ToString(System.Globalization.CultureInfo.InvariantCulture) + ":" + iServers + ":" + bStandalone,
					iMonths + " months until " + dtStart.AddMonths(iMonths).ToString("d") + ": " + curTotal.ToString("0.00") + " " + product.CurrencyCode));
			}
			return listPricing.ToArray();
		}

		/// <summary>The total of a period for the subscription's product.</summary>
		public static decimal GetTotalAmount(string strSubscriptionID, int iUsers, bool bStandalone, int iServers, int iMonths, bool bResetEvalEndDate)
		{
			Subscription subscription = GetSubscriptionByID(strSubscriptionID);
			if (subscription == null || iMonths < 0)
				return decimal.MinusOne;
			Product product = GetProductByCode(subscription.Code);
			return GetTotal(product, iUsers, iMonths);
		}

		private static DateTime GetOrderStart(Subscription subscription, bool bResetEvalEndDate)
		{
			return (bResetEvalEndDate || subscription == null || subscription.ExpiresOn < DateTime.Today) ? DateTime.Today : subscription.ExpiresOn;
		}

		#endregion

		#region Orders

		/// <summary>An order paid through PayPal (utils/Purchase.aspx): type Purchase unless given, stage Closed Won.</summary>
		public static eError PlaceOrder(string strCurrency, string strSubscriptionID, int iUsers, bool bStandalone, int iServers, int iMonths,
			decimal curListPrice, decimal curAmount, string strTransactionID, Customer User, string strOrderType, string strComment)
		{
			return PlaceOrder(strCurrency, curListPrice, strSubscriptionID, iUsers, bStandalone, iServers, iMonths, curAmount, strTransactionID, User,
				strOrderType ?? "Purchase", strComment, false, null, "Closed Won");
		}

		/// <summary>A sandbox's order (the sandbox customer's subscription) that its production customer's admin places.</summary>
		public static eError PlaceOrder(Customer productionCustomer, string strCurrency, decimal curPrice, string strSubscriptionID, int iUsers, bool bStandalone,
			int iServers, int iMonths, decimal curTotal, string strTransactionID, Customer User, string strOrderType, string strComment,
			bool bResetEvalEndDate, string strParentOrder, string strStageName)
		{
			return PlaceOrder(strCurrency, curPrice, strSubscriptionID, iUsers, bStandalone, iServers, iMonths, curTotal, strTransactionID, User,
				strOrderType, strComment, bResetEvalEndDate, strParentOrder, strStageName);
		}

		/// <summary>
		/// Adds an order for the subscription: the terms asked for (users, servers, standalone, the new
		/// expiry months after GetOrderStart), the subscription's terms before it (Prev*), the customer's
		/// contact details, the next order number and, when none is given, the product's currency. It is not applied to the subscription here.
		/// </summary>
		public static eError PlaceOrder(string strCurrency, decimal curPrice, string strSubscriptionID, int iUsers, bool bStandalone, int iServers,
			int iMonths, decimal curTotal, string strTransactionID, Customer User, string strOrderType, string strComment, bool bResetEvalEndDate,
			string strParentOrder, string strStageName)
		{
			Subscription subscription = GetSubscriptionByID(strSubscriptionID);
			if (subscription == null)
			{
				eError error = new eError();
				error.ErrorCode = ErrorCode.RecordNotExist;
				error.ErrorMessage = Resources.Errors.NoSuchSubscription;
				return error;
			}
			Product product = GetProductByCode(subscription.Code);
			Customer customer = GetCustomerByID(subscription.Customer);
			Order last = (Order)QueryFirst(typeof(Order), "OrderNumber >= ? ORDER BY OrderNumber DESC", 0);
			Order order = new Order();
			order.Name = customer.Name;
			order.Customer = subscription.Customer;
			order.Subscription = subscription.ID;
			order.ParentOrder = strParentOrder;
			order.OrderNumber = last == null ? 1 : last.OrderNumber + 1;
			order.Date = DateTime.Now;
			order.Code = subscription.Code;
			order.Product = product == null ? subscription.Name : product.Name;
			order.Unit = product == null ? null : product.Unit;
			order.Months = iMonths;
			order.LicensedUsers = iUsers;
			order.PrevLicensedUsers = subscription.LicensedUsers;
			order.ExpiresOn = GetOrderStart(subscription, bResetEvalEndDate).AddMonths(Math.Max(iMonths, 0));
			order.PrevExpiresOn = subscription.ExpiresOn;
			order.HostingExpiresOn = order.ExpiresOn;
			order.PrevHostingExpiresOn = subscription.HostingExpiresOn;
			order.IsStandalone = bStandalone;
			order.MaxServers = iServers;
			order.MaxRecords = subscription.MaxRecords;
			order.MaxBandwidth = subscription.MaxBandwidth;
			order.Price = curPrice;
			order.Total = curTotal;
			order.CurrencyCode = string.IsNullOrEmpty(strCurrency) && product != null ? product.CurrencyCode : strCurrency;
			order.TransactionID = strTransactionID;
			order.StageName = strStageName;
			order.OrderType__c = strOrderType;
			order.Comment = strComment;
			order.OrgID = customer.OrgID;
			order.OrgName = customer.OrgName;
			order.Email = customer.Email;
			order.Phone = customer.Phone;
			order.Phone2 = customer.Phone2;
			order.Fax = customer.Fax;
			order.Address = customer.Address;
			order.Address2 = customer.Address2;
			order.City = customer.City;
			order.Zip = customer.Zip;
			order.State = customer.State;
			order.Country = customer.Country;
			return Add(order, User);
		}

		#endregion
	}
}
