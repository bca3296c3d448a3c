namespace landevo.db
{
    /// <summary>
    /// An object to hold all the information about a database column
    /// </summary>
    public class ColumnData
    {
        /// <summary>
        /// the name of the index against the nindex
        /// </summary>
		public string	m_strIndexName;
        /// <summary>
        /// if the index is Unique
        /// </summary>
		public bool		m_bUnique;
        /// <summary>
        /// if the index is marked as primary
        /// </summary>
		public bool		m_bPrimary;
        /// <summary>
        /// the array of children keys of this index
        /// </summary>
		public string[] m_arrKeys;

        /// <summary>
        /// Initialises all the parameters of the object with pre-existing ones
        /// </summary>
        /// <param name="strIndexName">string name of the index</param>
        /// <param name="bUnique">if the index is Unique</param>
        /// <param name="bPrimary">if the index marked as primary</param>
        /// <param name="arrKeys">array of children keys</param>
		public ColumnData(string strIndexName, bool bUnique, bool bPrimary, string[] arrKeys)
		{
			// The keys array is kept by reference, so later changes the caller makes to it show
			// through m_arrKeys.
			m_strIndexName					= strIndexName;
			m_bUnique						= bUnique;
			m_bPrimary						= bPrimary;
			m_arrKeys						= arrKeys;
		}
    }
}
