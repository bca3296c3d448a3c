/*
 * Per-connection bookkeeping for ConnectionPool: owner, hold count, pool state, and allocation and
 * release times.
 */
using System;

namespace landevo.db
{
	public class ConnectionStateObject
	{
		public string m_strOwner;
		public int m_connectionsCount;
		public DBPoolConnectionState m_state;
		public DateTime m_dtLastAllocatedAt;
		public DateTime m_dtLastReleasedAt;
	
		public DateTime LastAllocatedAt
		{
			get{ return m_dtLastAllocatedAt;}
			set{ m_dtLastAllocatedAt=value;}
		}
		public DateTime LastReleasedAt
		{
			get{ return m_dtLastReleasedAt;}
			set{ m_dtLastReleasedAt=value;}
		}
		public ConnectionStateObject()
		{
			m_strOwner = "";
			// Starts at 1 because the pool creates this object for a connection it hands out at
			// once.
			m_connectionsCount = 1; 
			m_state = DBPoolConnectionState.Unknown;
			m_dtLastAllocatedAt = DateTime.MinValue;
			m_dtLastReleasedAt = DateTime.MinValue;
		}
	}
}
