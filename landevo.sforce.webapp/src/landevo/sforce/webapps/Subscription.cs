/*
 * Holds one subscription as plain auto-properties. Limits such as MaxRecords and MaxBandwidth sit
 * beside their Used counters, with no check between them here.
 */
namespace landevo.sforce.webapps
{
	using System;
	using landevo.platform;

	/// <summary>
	/// A customer's subscription to one product (Code); table Subscription. Data holds the
	/// product's settings as XML (Business.GetSettings).
	/// </summary>
	[Serializable()]
	public class Subscription : eObject
	{
		public string	Customer { get; set; }
		/// <summary>
		/// Matches Product.Code; for example, Product.FTPAttachmentsPro and
		/// ProductType.ManageAttachments are both 2.
		/// </summary>
		public int		Code { get; set; }
		public DateTime	ExpiresOn { get; set; }
		public DateTime	HostingExpiresOn { get; set; }
		public DateTime	LastLicenseCheck { get; set; }
		public int		LicensedUsers { get; set; }
		public int		ActiveUsers { get; set; }
		public bool		IsEval { get; set; }
		public bool		IsStandalone { get; set; }
		public int		MaxServers { get; set; }
		public int		MaxRecords { get; set; }
		public int		UsedRecords { get; set; }
		public int		MaxBandwidth { get; set; }
		public int		UsedBandwidth { get; set; }
		public string	AppliedOrder { get; set; }
		public decimal	Price { get; set; }
		public string	CurrencyCode { get; set; }
		public string	Comment { get; set; }
		public string	SettingPage { get; set; }
		public string	InstructionEmail { get; set; }
		/// <summary>
		/// Settings.SaveSettings replaces this whole string with the XML of one settings object, so
		/// one subscription holds one settings object.
		/// </summary>
		public string	Data { get; set; }
		public string	StandaloneCode { get; set; }
		public string	Subscription_SFID__c { get; set; }
		public string	SubscriptionType__c { get; set; }
		public string	PrevSubscription { get; set; }
	}
}
