namespace landevo.sforce.webapps
{
	using System;
	using landevo.platform;

	/// <summary>
	/// A product that customers subscribe to (Code, as Subscription.Code and Order.Code hold it);
	/// table Product. The constants name the codes that callers cast to int (see
	/// code.business.Products).
	/// </summary>
	[Serializable()]
	public class Product : eObject
	{
		public const int FTPAttachmentsPro = 2;
		public const int Migrator = 9;
		public const int Server = 10;

		public int		Code { get; set; }
		public string	Unit { get; set; }
		public decimal	Price { get; set; }
		public string	CurrencyCode { get; set; }
		public int		EvalDays { get; set; }
		public int		LicensedUsers { get; set; }
		public int		MaxServers { get; set; }
		public int		MaxRecords { get; set; }
		public string	InstructionEmail { get; set; }
		public string	SettingPage { get; set; }
		public string	HelpLink { get; set; }
		public bool		IsActive { get; set; }
	}
}
