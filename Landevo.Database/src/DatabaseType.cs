namespace Landevo.Database
{
	/// <summary>
	/// Picks the ADO.NET provider family a Connection is built for.
	/// </summary>
	public enum DatabaseType
	{
		OleDB=0,

		Odbc=1,

		/// <summary>
		/// Database driver for Microsoft&#39;s SQL server
		/// </summary>
		Sql=2
	}
}
