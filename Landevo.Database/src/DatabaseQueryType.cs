namespace Landevo.Database
{
	/// <summary>
	/// Defines the query type of a particular DMO
	/// </summary>
	/// <remarks>
	/// Defines the type of query which should be use for communication with
	/// database
	/// </remarks>
	public enum DatabaseQueryType
	{
		/// <summary>
		/// Structured Query Language
		/// </summary>
		Sql = 0,
		/// <summary>
		/// Selects the query dialect; passed to each Connection as it is created.
		/// </summary>
		MySql = 1
	}
}
