/*
 * Pools database connections that are all built from one fixed set of connection settings. It
 * tracks each open connection's state in a table keyed by the connection object. getConnection
 * hands out a free connection, or one the same owner already holds, and opens a new one while the
 * table is below its size limit. freeConnection counts releases back down until the connection is
 * free again. refreshConnectionPool closes idle connections and marks busy ones so that their last
 * release closes them, and each pool operation locks the table.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading;

namespace landevo.db
{
	/// <summary>
	/// Lifecycle of a pooled connection: Busy while checked out, Available after its last release,
	/// ScheduledForClosing after a refresh while busy; Unknown is only the initial value before
	/// getConnection sets Busy.
	/// </summary>
	public enum DBPoolConnectionState
	{
		Available,
		Busy,
		ScheduledForClosing,
		Unknown
	};

	public class ConnectionPool
	{
		/// <summary>
		/// Maps each open DBConnection to its ConnectionStateObject, and also serves as the lock
		/// object for every pool operation.
		/// </summary>
		private Hashtable	m_conPool		;
		/// <summary>
		/// Upper bound on entries, checked only when a new connection would be created; entries
		/// awaiting closing still count toward it.
		/// </summary>
		private int			m_iPoolSize		;					
		private DBConType	m_eDBType		;
		private string		m_strProvider	;
		private string		m_strHost		;
		private string		m_strPort		;
		private string		m_strLogin		;
		private string		m_strPassword	;
		private string		m_strDatabaseName;
		private DBQueryType	m_dbTypeQuery	;
		private LocatedAt	m_eLocatedAt	;
	
		/// <summary>
		/// Set from each newly created connection, so it holds the string of the last connection
		/// this pool opened.
		/// </summary>
		public string ConnectionString;
		
		private DBConnection CreateNewConnection()
		{								
			DBConnection con = null;				
			con = new DBConnection(m_eDBType,m_strProvider,m_strHost,m_strPort,
				 m_strLogin,m_strPassword,m_strDatabaseName,m_dbTypeQuery,m_eLocatedAt);
			this.ConnectionString = con.ConnectionString;
			con.Open();
			return con;
		}

		~ConnectionPool()
		{
			// Closes whatever is still pooled when the pool is garbage collected.
			ReleaseAll();
		}
		
		public void ReleaseAll()
		{
			Monitor.Enter(m_conPool);
			ArrayList al= new ArrayList();
			foreach (DBConnection con in m_conPool.Keys) 
			{
				try
				{
					// Close failures are swallowed so one failing connection does not stop the
					// others from closing.
					con.Close();
				}
				catch(Exception)
				{
				}
			}
			m_conPool.Clear();				
			Monitor.Exit(m_conPool);
		}

		public ConnectionPool(int iPoolSize,DBConType eDBType,string strProvider,
				string strHost,string strPort,	string strLogin,string strPassword,
				string strDatabaseName,DBQueryType dbTypeQuery,LocatedAt eLocatedAt)
		{
			m_conPool = new Hashtable();
			m_iPoolSize = iPoolSize;
			m_eDBType = eDBType;
			m_strProvider= strProvider;
			m_strHost= strHost;
			m_strPort= strPort;
			m_strLogin= strLogin;
			m_strPassword= strPassword;
			m_strDatabaseName= strDatabaseName;
			m_dbTypeQuery=dbTypeQuery;
			m_eLocatedAt=eLocatedAt;
		}

		public void refreshConnectionPool()
		{
			Monitor.Enter(m_conPool);
			try
			{
			ArrayList al= new ArrayList();
			foreach (DictionaryEntry de in m_conPool) 
			{
				ConnectionStateObject css=(ConnectionStateObject)de.Value;
				// Idle connections are closed now; busy ones are only marked, since their holders
				// are still using them.
				if (css.m_state==DBPoolConnectionState.Available)
				{
					al.Add(de.Key);
				}
				else
				{
					css.m_state=DBPoolConnectionState.ScheduledForClosing;
				}
			}
			// Removal happens in a second pass because a Hashtable cannot be changed while it is
			// being enumerated.
			foreach (object dbc in al) 
			{
				m_conPool.Remove(dbc);
				((DBConnection)dbc).Close();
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
				Debugger.Log(0,"Connection Pool",value); 
			} 
		}
		public DBConnection getConnection(string strOwner)
		{
			DBConnection con = null;
			
			Monitor.Enter(m_conPool);	
			try
			{	
				//check if connection is free
				foreach(DictionaryEntry de in m_conPool)
				{				
					ConnectionStateObject css=(ConnectionStateObject)de.Value;
				
					// A connection already held by the same owner is shared: owner A calling twice
					// gets the same connection with count 2 and needs two freeConnection calls
					// before it is Available again; ScheduledForClosing entries are never handed
					// out.
					if (		( ( css.m_state == DBPoolConnectionState.Busy) && 
						(css.m_strOwner==strOwner) 
						)
						||
						css.m_state ==DBPoolConnectionState.Available)
					{
						css.m_state = DBPoolConnectionState.Busy;
						css.m_connectionsCount++;
						css.m_strOwner=strOwner;
						con = (DBConnection)de.Key;
						DebugLog = string.Format("Connection [{0}] assigned to {1}.",css.m_connectionsCount,strOwner);
						break;
					}
				}
				// Runs only when nothing matched and the table is below m_iPoolSize; otherwise
				// null is returned. The new state starts with count 1 from its constructor.
				if (con == null && m_conPool.Count < m_iPoolSize)
				{
					// Opens inside the lock; if Open throws, the exception propagates and nothing
					// is added.
					con = CreateNewConnection();
					if (con != null)
					{
						ConnectionStateObject css =  new ConnectionStateObject();
						css.m_strOwner=strOwner;
						css.m_state = DBPoolConnectionState.Busy;
						css.LastAllocatedAt=DateTime.Now;
						m_conPool[con] = css;
					}
				}
			}
			finally
			{
				Monitor.Exit(m_conPool);
			}
			return con;
		}

		public string ConnectionsNotReleased()
		{
			Monitor.Enter(m_conPool);
			System.Text.StringBuilder sRet=new System.Text.StringBuilder();
			try
			{
				sRet.Append("<table><tr nowrap><td><b>Source</b></td><td nowrap><b>Last Allocated</b></td><td nowrap><b>Last Released</b></td>");
				// Lists only Busy entries, one HTML row each with owner and timestamps.
				foreach (ConnectionStateObject css in m_conPool.Values)
				{
					if (css.m_state == DBPoolConnectionState.Busy)
						sRet.Append(string.Format("<tr><td nowrap>{0}</td><td nowrap>{1}</td><td nowrap>{2}</td></tr>",css.m_strOwner,css.LastAllocatedAt,css.LastReleasedAt));
				}
				sRet.Append("</table>");
			}
			finally
			{
				Monitor.Exit(m_conPool);
			}
			return sRet.ToString();
		}

		public string freeConnection(DBConnection conDb)
		{
			Monitor.Enter(m_conPool);
			// Returned unchanged when the connection is closed here or was not in the pool.
			string strCalee="[None]";
			try
			{
				if (m_conPool.ContainsKey(conDb))
				{
					ConnectionStateObject css =(ConnectionStateObject)m_conPool[conDb];				
					
					// A scheduled connection closes on its final release; with count 2 it first
					// drops to 1 below and closes on the next call.
					if ((css.m_state == DBPoolConnectionState.ScheduledForClosing) &&
						(css.m_connectionsCount==1))
					{
						m_conPool.Remove(conDb);				
						conDb.Close();
					}
					else
					{
						css.m_connectionsCount--;
						DebugLog = string.Format("Connection [{0}] released from {1}.",css.m_connectionsCount,css.m_strOwner);
						strCalee=css.m_strOwner;
						css.LastReleasedAt=DateTime.Now;
						// At zero the owner is cleared, so any caller can take the connection.
						if (css.m_connectionsCount==0)
						{
							DebugLog = "Connection is available" ;
							css.m_state = DBPoolConnectionState.Available;
							css.m_strOwner="";
						} 
					}
				}
				else
				{
					DebugLog="Trying to release unknown connection!";
					// A connection the pool does not know is closed rather than kept.
					conDb.Close();
				}
			}
			finally
			{
				Monitor.Exit(m_conPool);
			}

			return strCalee;
		}				
	}
}
