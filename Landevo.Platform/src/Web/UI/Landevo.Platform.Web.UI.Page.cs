/*
 * Gives page code a per-request context that bundles the session, its controls and a transactional
 * database context. Disposing it commits the transaction only when Completed was set, then
 * releases both resources. Current builds a new context from the authenticated session on every
 * read, so each caller owns its instance and must dispose it.
 */
using Landevo.Database;
using Landevo.Platform.Objects;
using Landevo.Platform.UI;
using Landevo.Platform.Web.Controllers;
using RazorEngine.Configuration;
using RazorEngine.Templating;
using System;
using System.Net.Http;
using System.Web;

namespace Landevo.Platform.Web.UI
{
	public class PlatformPageContext : JsonObject, IDisposable
	{
		public DatabaseContext Database;
		public Controls Controls;
		public object Data;
		public Session Session;
		// Set when the work in the using block has ended without an exception; Dispose commits only then.
		public bool Completed;
		public PlatformPageContext(Session session, object data)
		{
			this.Session = session;
			this.Data = data;
			// Without a session, Controls and Database stay null, and Dispose then has nothing to
			// release.
			if (session != null)
			{
				this.Controls = new Controls(session);
				var command = Landevo.Platform.Data.GetCommandWithTransaction(session.LoggedInUser, "PlatformPageContext", "PlatformPageContext", false);
				this.Database = new DatabaseContext(command, session.LoggedInUser, false);
			}
		}
		/// <summary>
		/// This returns null outside an HTTP request; each read authenticates the request again and
		/// opens a new transaction.
		/// </summary>
		public static PlatformPageContext Current
		{
			get
			{
				if (HttpContext.Current != null)
				{
					var result = PlatformController.IsAuthenticated(HttpContext.Current.Request);
					var session = (Session)result.Data;
					var data = new JsonObject();

					return new PlatformPageContext(session, data);
				}

				return null;
			}
		}
		void IDisposable.Dispose()
		{
			if (Controls != null)
			{
				((IDisposable)Controls).Dispose();
				Controls = null;
			}
			if (Database != null)
			{
				// If Completed is still false, the database context is disposed without calling
				// Commit.
				if (Completed)
					Database.Commit();
				((IDisposable)Database).Dispose();
				Database = null;
			}
		}
	}
}
