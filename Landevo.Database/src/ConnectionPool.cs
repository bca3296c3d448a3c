/*
 * Keeps at most a set number of open Connection objects in a Hashtable, each mapped to a
 * ConnectionStateObject holding its owner, reference count and state. getConnection reuses the
 * caller's busy connection or any available one, or opens a new one while under the limit, and
 * freeConnection decrements the count until the entry turns Available again. refreshConnectionPool
 * closes idle connections at once and marks busy ones ScheduledForClosing so the last release
 * closes them. Every public method locks the Hashtable with Monitor.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Threading;

namespace Landevo.Database
{
	public class ConnectionPool
	{
		/// <summary>
		/// Keys are Connection objects and values are their ConnectionStateObject entries.
		/// </summary>
		private Hashtable					m_conPool;
		private int							m_iPoolSize;
		private DatabaseType				m_databaseType;
		private string						m_strProvider;
		private string						m_strHost;
		private string						m_strPort;
		private string						m_strLogin;
		private string						m_strPassword;
		private string						m_strDatabaseName;
		private DatabaseQueryType			m_dbTypeQuery;
		private LocatedAt					m_eLocatedAt;
		/// <summary>
		/// Holds the connection string of the most recently created connection.
		/// </summary>
		public string ConnectionString;

		/// <summary>
		/// Opens the connection before returning it, so an open failure propagates out of
		/// getConnection with nothing added to the pool.
		/// </summary>
		private Connection CreateNewConnection()
		{
			Connection data = null;
			data = new Connection(m_databaseType, m_strProvider, m_strHost, m_strPort, m_strLogin, m_strPassword, m_strDatabaseName, m_dbTypeQuery, m_eLocatedAt);

			ConnectionString = data.ConnectionString;
			data.Open();
			return data;
		}

		~ConnectionPool()
		{
			// Runs ReleaseAll when the pool is finalized.
			ReleaseAll();
		}

		public void ReleaseAll()
		{
			Monitor.Enter(m_conPool);

			// Exceptions from each Close are swallowed, so one failed close does not stop the rest
			// or the Clear.
			foreach(Connection connectionClosed in m_conPool.Keys)
			{
				try
				{
					connectionClosed.Close();
				}
				catch(Exception)
				{}
			}

			m_conPool.Clear();
			Monitor.Exit(m_conPool);
		}

		public ConnectionPool(int iPoolSize, DatabaseType databaseType, string strProvider, string strHost, string strPort, string strLogin, string strPassword, string strDatabaseName, DatabaseQueryType dbTypeQuery, LocatedAt eLocatedAt)
		{
			m_conPool = new Hashtable();

			m_iPoolSize			= iPoolSize;
			m_databaseType		= databaseType;
			m_strProvider		= strProvider;
			m_strHost			= strHost;
			m_strPort			= strPort;
			m_strLogin			= strLogin;
			m_strPassword		= strPassword;
			m_strDatabaseName	= strDatabaseName;
			m_dbTypeQuery		= dbTypeQuery;
			m_eLocatedAt		= eLocatedAt;
		}

		public void refreshConnectionPool()
		{
			Monitor.Enter(m_conPool);
			try
			{
			ArrayList arrClosedConnections = new ArrayList();

			// Available keys are collected first because removing entries while enumerating the
			// Hashtable would break the enumerator.
			foreach(System.Collections.DictionaryEntry li_de in m_conPool)
			{
				ConnectionStateObject csoState = (ConnectionStateObject)li_de.Value;

				if(csoState.m_state == DBPoolConnectionState.Available)
				{
					arrClosedConnections.Add(li_de.Key);
				}
				else
				{
					// These connections stay in use and are closed later by freeConnection.
					csoState.m_state = DBPoolConnectionState.ScheduledForClosing;
				}
			}

			foreach(Connection connectionClosed in arrClosedConnections)
			{
				m_conPool.Remove(connectionClosed);
				connectionClosed.Close();
			}
			}
			finally
			{
				Monitor.Exit(m_conPool);
			}
		}

		private string DebugLog
		{
			set
			{
				// Write-only property that sends each assigned string to an attached debugger
				// under the "Connection Pool" category.
				Debugger.Log(0, "Connection Pool", value);
			}
		}

		/// <summary>
		/// Returns null when no entry matches and the pool already holds m_iPoolSize connections;
		/// connections ScheduledForClosing are never handed out.
		/// </summary>
		public Connection getConnection(string strOwner)
		{
			Connection connection = null;
			Monitor.Enter(m_conPool);

			try
			{
				foreach(System.Collections.DictionaryEntry li_de in m_conPool)
				{
					ConnectionStateObject csoState = (ConnectionStateObject)li_de.Value;

					// && binds tighter than ||, so this reads (Busy and same owner) or Available.
					// For example, owner "A" asking twice gets the same connection with its count
					// going 1 then 2.
					if(csoState.m_state == DBPoolConnectionState.Busy && csoState.m_strOwner == strOwner || csoState.m_state == DBPoolConnectionState.Available)
					{
						csoState.m_state = DBPoolConnectionState.Busy;
						csoState.m_connectionsCount++;
						csoState.m_strOwner = strOwner;
						connection = (Connection)li_de.Key;
						DebugLog = string.Format("Connection [{0}] assigned to {1}.", csoState.m_connectionsCount, strOwner);
						break;
					}
				}

				if(connection == null && m_conPool.Count < m_iPoolSize)
				{
					connection = CreateNewConnection();

					if(connection != null)
					{
						// The new entry's count starts at 1 from the ConnectionStateObject
						// constructor.
						ConnectionStateObject csoNew = new ConnectionStateObject();
						csoNew.m_strOwner = strOwner;
						csoNew.m_state = DBPoolConnectionState.Busy;
						csoNew.LastAllocatedAt = System.DateTime.Now;

						m_conPool[connection] = csoNew;
					}
				}
			}
			finally
			{
				Monitor.Exit(m_conPool);
			}

			return connection;
		}

		public string ConnectionsNotReleased()
		{
			Monitor.Enter(m_conPool);
			System.Text.StringBuilder hbuilder = new System.Text.StringBuilder();

			try
			{
				// Only Busy entries get a row, so connections ScheduledForClosing but still held
				// are not listed.
				hbuilder.Append("<table><tr nowrap><td><b>Source</b></td><td nowrap><b>Last Allocated</b></td><td nowrap><b>Last Released</b></td>");

				foreach(ConnectionStateObject csoState in m_conPool.Values)
				{
					if(csoState.m_state == DBPoolConnectionState.Busy)
						hbuilder.Append(string.Format("<tr><td nowrap>{0}</td><td nowrap>{1}</td><td nowrap>{2}</td></tr>", csoState.m_strOwner, csoState.LastAllocatedAt, csoState.LastReleasedAt));
				}
			hbuilder.Append("</table>");
			}
			finally
			{
				Monitor.Exit(m_conPool);
			}

			return hbuilder.ToString();
		}
		
		/// <summary>
		/// Returns the releasing owner's name, or "[None]" when the connection is unknown or was
		/// closed here.
		/// </summary>
		public string freeConnection(Connection connection)
		{
			Monitor.Enter(m_conPool);
			string retVal = "[None]";
			try
			{
				if(m_conPool.ContainsKey(connection))
				{
					ConnectionStateObject csoState = (ConnectionStateObject)m_conPool[connection];

					// With a count of 2, the first release only decrements to 1 and the second
					// closes it.
					if(csoState.m_state == DBPoolConnectionState.ScheduledForClosing && csoState.m_connectionsCount == 1)
					{
						m_conPool.Remove(connection);
						connection.Close();
					}
					else
					{
						csoState.m_connectionsCount--;
						DebugLog = string.Format("Connection [{0}] released from {1}.", csoState.m_connectionsCount, csoState.m_strOwner);
						retVal = csoState.m_strOwner;
						csoState.LastReleasedAt = System.DateTime.Now;

						if(csoState.m_connectionsCount == 0)
						{
							DebugLog = "Connection is available";
							csoState.m_state = DBPoolConnectionState.Available;
							// The owner is captured in retVal before it is cleared.
							csoState.m_strOwner = "";
						}
					}
				}
				else
				{
					DebugLog = "Trying to release unknown connection!";
					// A connection not in the pool is still closed.
					connection.Close();
				}

			}
			finally
			{
				Monitor.Exit(m_conPool);
			}

			return retVal;
		}
	}
}
