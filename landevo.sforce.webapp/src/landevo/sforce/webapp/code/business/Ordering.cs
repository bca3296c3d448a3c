/*
 * Applies a purchased order to its subscription and formats money amounts for two currencies.
 * ApplyOrder loads the order's subscription, copies the licence and limit values across, marks it
 * as no longer an evaluation and saves it through Business.Update. The currency helpers share a
 * static table of cultures that the static constructor builds once. SetCurrency changes the
 * current thread's culture for good, while FormatCurrency switches it only for one call and then
 * puts it back.
 */
using System;
using System.Globalization;
using System.Collections;
using System.Threading;

namespace landevo.sforce.webapp.code.business
{
	public class Ordering
	{
		public Ordering()
		{
		}

		/// <summary>
		/// Both failure paths return an error with code UnKnownError and a message: a null order,
		/// or no subscription with the order's ID. On success the eError from Business.Update is
		/// returned unchanged.
		/// </summary>
		public static landevo.platform.eError ApplyOrder(landevo.sforce.webapps.Customer cust, landevo.sforce.webapps.Order order)
		{
			landevo.platform.eError error = new landevo.platform.eError();
			error.ErrorCode = landevo.platform.ErrorCode.RecordNotExist;

			if(order != null)
			{
				landevo.sforce.webapps.Subscription subs = Business.GetSubscriptionByID(order.Subscription);
				if(subs != null)
				{
                    subs.LicensedUsers = order.LicensedUsers;
                    subs.ExpiresOn = order.ExpiresOn;
                    subs.HostingExpiresOn = order.HostingExpiresOn;
                    subs.IsStandalone = order.IsStandalone;
					subs.IsEval = false;
                    subs.MaxServers = order.MaxServers;
                    subs.MaxBandwidth = order.MaxBandwidth;
                    subs.MaxRecords = order.MaxRecords;

					return Business.Update(subs, cust);
				}
				else
				{
					error.ErrorMessage = Resources.Errors.NoSuchSubscription;
                    error.ErrorCode = landevo.platform.ErrorCode.UnKnownError;
				}
			}
			else
			{
				error.ErrorMessage = Resources.Errors.NoRecordsFound;
                error.ErrorCode = landevo.platform.ErrorCode.UnKnownError;
			}

			return error;
		}

		public static landevo.platform.eError ApplyOrder(landevo.sforce.webapps.Customer cust, String strOrderID)
		{
			landevo.sforce.webapps.Order order = Business.GetOrderByID(strOrderID);
			return ApplyOrder(cust, order);
		}

		#region " Supported Currencies "

		static Hashtable s_hashCurrencyCultures;

		/// <summary>
		/// Both entries are en-US cultures that differ only in currency symbol, so EUR amounts keep
		/// US separators: 1234.5 formats as "€1,234.50", and as "$1,234.50" for USD.
		/// </summary>
		static Ordering()
		{
			s_hashCurrencyCultures = new Hashtable();

			CultureInfo cUS = new CultureInfo("en-US");
			cUS.NumberFormat.CurrencySymbol = "$";
			s_hashCurrencyCultures["USD"] = cUS;

			CultureInfo cEU = new CultureInfo("en-US");
			cEU.NumberFormat.CurrencySymbol = "€";
			s_hashCurrencyCultures["EUR"] = cEU;
		}

		/// <summary>
		/// An unknown code falls back to USD, and a null code leaves the culture unchanged. The
		/// change is never undone, so it affects all later formatting on this thread.
		/// </summary>
		public static void SetCurrency(String strCurrencyCode)
		{
			if(strCurrencyCode != null)
			{
				Thread.CurrentThread.CurrentCulture = (CultureInfo)(s_hashCurrencyCultures[strCurrencyCode] ?? s_hashCurrencyCultures["USD"]);
			}
		}

		/// <summary>
		/// The previous culture is restored in finally, even when formatting fails. A null code
		/// makes the Hashtable lookup throw; the exception is logged and the method returns the
		/// text "Exception".
		/// </summary>
		public static String FormatCurrency(Decimal decValue, String strCurrencyCode)
		{
			CultureInfo ci = Thread.CurrentThread.CurrentCulture;

			try
			{
				Thread.CurrentThread.CurrentCulture = (CultureInfo)(s_hashCurrencyCultures[strCurrencyCode] ?? s_hashCurrencyCultures["USD"]);
				return decValue.ToString("c");

			}
			catch(Exception exp)
			{
				Global.Log(exp, true);
				return "Exception";
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = ci;
			}
		}

		#endregion

	}
}
