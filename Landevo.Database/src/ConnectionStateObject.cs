/*
 * Bookkeeping record stored per pooled connection: its holder, how many unreleased getConnection
 * calls it has, its state and last allocation and release times.
 */
using System;

namespace Landevo.Database
{
	public enum DBPoolConnectionState 
	{
		Available = 0,
		Busy = 1,
		ScheduledForClosing = 2,
		Unknown = 3
	}

	public class ConnectionStateObject
	{
		public string m_strOwner;
		public int m_connectionsCount;
		public DBPoolConnectionState m_state;
		public DateTime m_dtLastAllocatedAt;
		public DateTime m_dtLastReleasedAt;

		public DateTime LastAllocatedAt 
		{
			get { return m_dtLastAllocatedAt; } 
			set { m_dtLastAllocatedAt = value; } 
		}

		public DateTime LastReleasedAt 
		{
			get { return m_dtLastReleasedAt; } 
			set { m_dtLastReleasedAt = value; } 
		}

		public ConnectionStateObject()
		{
			m_strOwner			= "";
			// Starts at 1 because the pool creates an entry only while handing a new connection to
			// its first caller.
			m_connectionsCount	= 1;
			m_state				= DBPoolConnectionState.Unknown;
			m_dtLastAllocatedAt  = DateTime.MinValue;
			m_dtLastReleasedAt  = DateTime.MinValue;
		}
	}
}
