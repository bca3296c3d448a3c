namespace landevo.sforce.webapps
{
	using System;
	using landevo.platform;

	/// <summary>
	/// A customer (a Salesforce organisation or a hosted/standalone login); table Customer.
	/// Subscription and Order are filled by Business from their tables and are no columns.
	/// </summary>
	[Serializable()]
	public class Customer : eObject
	{
		public string	OrgID { get; set; }
		public string	OrgName { get; set; }
		public string	ParentOrgID { get; set; }
		public string	Email { get; set; }
		public string	NewEmail { get; set; }
		public string	UserName { get; set; }
		public string	Password { get; set; }
		public string	EncryptedPassword { get; set; }
		public bool		UseEncryptedPassword { get; set; }
		public string	TempPassword { get; set; }
		public string	Role { get; set; }
		public bool		IsAdmin { get; set; }
		public bool		IsSandbox { get; set; }
		public string	Phone { get; set; }
		public string	Phone2 { get; set; }
		public string	Fax { get; set; }
		public string	Address { get; set; }
		public string	Address2 { get; set; }
		public string	City { get; set; }
		public string	Zip { get; set; }
		public string	State { get; set; }
		public string	Country { get; set; }
		public string	StandaloneBaseURL { get; set; }
		public string	Contact_SFID__c { get; set; }
		public string	Account_SFID__c { get; set; }

		public Subscription[]	Subscription { get; set; }
		public Order[]	Order { get; set; }
		public string	BuildVersionNo { get; set; }
	}
}
