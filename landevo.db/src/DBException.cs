using System;

namespace landevo.db
{
	/// <summary>
	/// Summary description for DBException.
	/// </summary>
	public class DBException : Exception
	{
		/// <summary>
		/// Stored but not exposed by this class.
		/// </summary>
		DBError m_eError;

		public DBException(DBError eError, string strMessage) : base( strMessage )
		{
			m_eError = eError;
		}
	}
}
