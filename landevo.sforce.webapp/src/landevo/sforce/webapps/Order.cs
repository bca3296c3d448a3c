/*
 * Holds one order as plain auto-properties with no checks. Nothing here derives Total from Price
 * or UpgradePrice, or keeps the Prev* values in step with the subscription.
 */
namespace landevo.sforce.webapps
{
	using System;
	using landevo.platform;

	/// <summary>
	/// A purchase of a product (Code) for a customer's subscription; table Order. The Prev*
	/// values keep the subscription's state before the order was applied.
	/// </summary>
	[Serializable()]
	public class Order : eObject
	{
		public string	Customer { get; set; }
		public string	Subscription { get; set; }
		public string	ParentOrder { get; set; }
		public long		OrderNumber { get; set; }
		public DateTime	Date { get; set; }
		/// <summary>
		/// Shares its code space with Subscription.Code and Product.Code; Product's constants name
		/// the codes 2, 9 and 10.
		/// </summary>
		public int		Code { get; set; }
		public string	Product { get; set; }
		public string	Unit { get; set; }
		public int		Months { get; set; }
		public int		LicensedUsers { get; set; }
		public int		PrevLicensedUsers { get; set; }
		/// <summary>
		/// An unset DateTime stays at DateTime.MinValue, as for every date in this class.
		/// </summary>
		public DateTime	ExpiresOn { get; set; }
		public DateTime	PrevExpiresOn { get; set; }
		public DateTime	HostingExpiresOn { get; set; }
		public DateTime	PrevHostingExpiresOn { get; set; }
		public bool		IsStandalone { get; set; }
		public int		MaxServers { get; set; }
		public int		MaxRecords { get; set; }
		public int		MaxBandwidth { get; set; }
		public decimal	Price { get; set; }
		public decimal	UpgradePrice { get; set; }
		public decimal	Total { get; set; }
		public string	CurrencyCode { get; set; }
		public string	TransactionID { get; set; }
		public string	AuthorizationCode { get; set; }
		/// <summary>
		/// IsApproved and StageName are independent fields; neither is set from the other here.
		/// </summary>
		public bool		IsApproved { get; set; }
		public string	StageName { get; set; }
		public string	Comment { get; set; }
		/// <summary>
		/// OrgID through Country repeat the Customer fields of the same names, so the order keeps
		/// its own copy of them.
		/// </summary>
		public string	OrgID { get; set; }
		public string	OrgName { get; set; }
		public string	Email { get; set; }
		public string	Phone { get; set; }
		public string	Phone2 { get; set; }
		public string	Fax { get; set; }
		public string	Address { get; set; }
		public string	Address2 { get; set; }
		public string	City { get; set; }
		public string	Zip { get; set; }
		public string	State { get; set; }
		public string	Country { get; set; }
		public string	Opportunity_SFID__c { get; set; }
		public string	OrderType__c { get; set; }
		public string	AccountComment { get; set; }
	}
}
