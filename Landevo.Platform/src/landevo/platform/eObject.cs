/*
 * Serializable base record holding an ID, creation and modification stamps and a name, each in a
 * plain field-backed property. Import creates subclasses through a parameterless constructor, and
 * TableHelper maps reader columns onto their properties by type name.
 */
namespace landevo.platform
{
	using System;

	[Serializable()]
	public class eObject
	{
		private string		m_strID;
		private DateTime	m_dtCreatedOn;
		private string		m_strCreatedBy;
		private DateTime	m_dtModifiedOn;
		private string		m_strModifiedBy;
		private string		m_strName;

		/// <summary>
		/// TableHelper quotes this ID into its existence and uniqueness queries, and IDs from GetID
		/// are 20 characters.
		/// </summary>
		public	string	ID	
		{
			get	{
				return m_strID;
			} set {
				m_strID = value;
			}
		}
	
		public	DateTime	CreatedOn	
		{
			get	{
				return m_dtCreatedOn;
			} set {
				m_dtCreatedOn = value;
			}
		}
	
		public	string	CreatedBy	
		{
			get	{
				return m_strCreatedBy;
			} set {
				m_strCreatedBy = value;
			}
		}
	
		public	DateTime	ModifiedOn	
		{
			get	{
				return m_dtModifiedOn;
			} set {
				m_dtModifiedOn = value;
			}
		}
	
		public	string	ModifiedBy	
		{
			get	{
				return m_strModifiedBy;
			} set {
				m_strModifiedBy = value;
			}
		}
	
		public	string	Name	
		{
			get	{
				return m_strName;
			} set {
				m_strName = value;
			}
		}

	}
}
