/*
 * Sends the browser away from a page when the current user may not see a subscription. A missing
 * subscription leads to the error page; a missing user, or a non-admin who is not the
 * subscription's customer, leads to the login page with action=timedout.
 */
using System;
using System.Web;
using landevo.platform;
using landevo.sforce.webapps;

namespace landevo.sforce.webapp.code.business
{
	public class Security
	{
		public Security()
		{
		}

		public static void RedirectIfNotAuthorized(HttpContext Context, Subscription subscription)
		{
			if (subscription == null)
			{
				Context.Response.Redirect(Context.Request.ApplicationPath + "/errors/Error.aspx?error=" + Resources.Errors.NoRecordsFound, true);
			}
			else
			{
				Customer user = Global.User(Context);
				// && binds tighter than ||, so an admin passes no matter who owns the
				// subscription. Redirect with true ends the response, so nothing after it runs for
				// a rejected user.
				if (user == null || !user.IsAdmin && subscription.Customer != ((eObject)user).ID)
				{
					Context.Response.Redirect(Context.Request.ApplicationPath + "/Login.aspx?action=timedout", true);
				}
			}
		}

		/// <summary>
		/// Loads the subscription by its ID, then applies the same checks as the other overload.
		/// </summary>
		public static void RedirectIfNotAuthorized(HttpContext Context, String strID)
		{
			Subscription subscription = Business.GetSubscriptionByID(strID);
			if (subscription == null)
			{
				Context.Response.Redirect(Context.Request.ApplicationPath + "/errors/Error.aspx?error=" + Resources.Errors.NoRecordsFound, true);
			}
			else
			{
				Customer user = Global.User(Context);
				if (user == null || !user.IsAdmin && subscription.Customer != ((eObject)user).ID)
				{
					Context.Response.Redirect(Context.Request.ApplicationPath + "/Login.aspx?action=timedout", true);
				}
			}
		}
	}
}
