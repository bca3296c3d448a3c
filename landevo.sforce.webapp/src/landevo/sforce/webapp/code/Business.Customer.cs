using System;
using System.Collections;
using System.Web.UI.WebControls;

using landevo.platform;
using landevo.utils;
using landevo.sforce.webapps;
using landevo.sforce.webapp.code.business;

namespace landevo.sforce.webapp.code
{
	/// <summary>
	/// Business: what the customer and public screens call (sign-up, login, products, subscribing,
	/// orders, activation).
	/// </summary>
	public partial class Business
	{
		#region Customers

		/// <summary>The user that records made by anonymous pages (sign-up) are created by.</summary>
		public static Customer DefaultUser
		{
			get
			{
				Customer user = new Customer();
				user.ID = "";
				user.Name = "System";
				return user;
			}
		}

		public static Customer GetCustomerByUserName(string strUserName)
		{
			return LoadCustomer("UserName", strUserName == null ? null : strUserName.Trim());
		}

		/// <summary>The hosted customer whose user name and SHA-256 password hash match, or null.</summary>
		public static Customer GetHostedCustomerByUserName(string strUserName, string strPassword)
		{
			Customer customer = GetCustomerByUserName(strUserName);
			if (customer == null || string.IsNullOrEmpty(strPassword) || customer.Password == null)
				return null;
			return String.Compare(EncryptDecrypt.GenerateSHA256Hash(strPassword), customer.Password, true) == 0 ? customer : null;
		}

		/// <summary>
		/// The customer of the ID as a list, empty when there is none, for a details view's data source:
		/// Mono's ObjectDataSource hands on a null result as a one-row list that the view cannot bind.
		/// </summary>
		public static Customer[] GetCustomerListByID(string strID)
		{
			Customer customer = GetCustomerByID(strID);
			return customer == null ? new Customer[0] : new Customer[] { customer };
		}

		#endregion

		#region Form values to records

		/// <summary>A new record of the type with the values of a data control (DetailsView/FormView).</summary>
		public static object View2Object(Type type, IDictionary values)
		{
			return View2Object(type, values, null);
		}

		/// <summary>The record with the values of a data control set on it.</summary>
		public static object View2Object(object obj, IDictionary values)
		{
			return View2Object(obj.GetType(), values, obj);
		}

		#endregion

		#region Products

		public static Product GetProductByCode(int iCode)
		{
			return (Product)QueryFirst(typeof(Product), "Code = ?", iCode);
		}

		public static Product GetProductById(string strID)
		{
			return (Product)QueryFirst(typeof(Product), "ID = ?", strID);
		}

		/// <summary>The product of the ID as a list, empty when there is none (see GetCustomerListByID).</summary>
		public static Product[] GetProductListById(string strID)
		{
			Product product = GetProductById(strID);
			return product == null ? new Product[0] : new Product[] { product };
		}

		/// <summary>Products whose name holds strSearch (and of code strCode); active ones unless bAll.</summary>
		public Product[] SearchProduct(string strSearch, string strCode, bool bAll, int iMaxRows, int iStartRow)
		{
			string strWhere = "Name LIKE ?";
			ArrayList listValues = new ArrayList();
			listValues.Add("%" + (strSearch ?? "") + "%");
			if (!string.IsNullOrEmpty(strCode))
			{
				strWhere += " AND Code = ?";
				listValues.Add(int.Parse(strCode));
			}
			if (!bAll)
				strWhere += " AND IsActive = 1";
			return (Product[])Page(Query(typeof(Product), strWhere + " ORDER BY Code", listValues.ToArray()), iMaxRows, iStartRow).ToArray(typeof(Product));
		}

		#endregion

		#region Subscriptions

		public static Subscription[] GetSubscriptions(string strCustomerID)
		{
			if (string.IsNullOrEmpty(strCustomerID))
				return new Subscription[0];
			return (Subscription[])new ArrayList(Query(typeof(Subscription), "Customer = ? ORDER BY Code", strCustomerID)).ToArray(typeof(Subscription));
		}

		/// <summary>
		/// A trial subscription of the customer to the product: the product's evaluation days, users,
		/// servers and records; refused when the customer has one to that product already.
		/// </summary>
		public static eError Subscribe(Customer customer, Product product)
		{
			eError error = new eError();
			if (customer == null || product == null)
			{
				error.ErrorCode = ErrorCode.Error;
				error.ErrorMessage = Resources.Errors.NoSuchProduct;
				return error;
			}
			if (GetSubscription(customer.ID, product.Code) != null)
			{
				error.ErrorCode = ErrorCode.Error;
				error.ErrorMessage = Resources.Errors.AlreadySubscribed;
				return error;
			}
			Subscription subscription = new Subscription();
			subscription.Name = product.Name;
			subscription.Customer = customer.ID;
			subscription.Code = product.Code;
			subscription.IsEval = true;
			subscription.ExpiresOn = DateTime.Today.AddDays(product.EvalDays);
			subscription.HostingExpiresOn = subscription.ExpiresOn;
			subscription.LastLicenseCheck = DateTime.Today;
			subscription.LicensedUsers = product.LicensedUsers;
			subscription.MaxServers = product.MaxServers;
			subscription.MaxRecords = product.MaxRecords;
			subscription.CurrencyCode = product.CurrencyCode;
			subscription.SettingPage = product.SettingPage;
			subscription.InstructionEmail = product.InstructionEmail;
			subscription.Data = Serialize.ConvertToXML(new FTPAttachmentsSettings());	// the settings that the product's pages read and save
			error = Add(subscription, customer);
			if (error.Success && error.Object == null)
				error.Object = subscription;
			return error;
		}

		/// <summary>The customer's account, contact and the new subscription in Salesforce (through the package's web service).</summary>
		public static eError WebCreateSFSubscription(Customer customer, Subscription subscription)
		{
			return GetError(SFOperations.Default.UpsertAccountContactSubscription(SFOperations.GetSFAccount(customer), SFOperations.GetSFContact(customer),
				SFOperations.GetSFSubscription(customer, subscription)));
		}

		/// <summary>
		/// Standalone activation: the code must be the one sent for one of the customer's
		/// subscriptions (Subscriptions' SendStandaloneCode); that subscription becomes standalone.
		/// </summary>
		public static void Activate(Customer customer, string strCode, Label lbError)
		{
			if (Global.ApplicationType != landevo.platform.ApplicationType.Standalone)
			{
				lbError.Text = Resources.Errors.ActivationOnlyInStandalone;
				return;
			}
			if (customer != null && !string.IsNullOrEmpty(strCode))
				foreach (Subscription subscription in GetSubscriptions(customer.ID))
					if (subscription.StandaloneCode == strCode)
					{
						subscription.IsStandalone = true;
						lbError.Text = ErrorText(Update(subscription, customer), Resources.Errors.SuccessAccountActivation);
						return;
					}
			lbError.Text = Resources.Errors.InvalidCode;
		}

		#endregion

		#region Orders

		/// <summary>The customer's orders; with no ID, those of the signed-in customer, as OrderHistory lists them.</summary>
		public static int GetOrderCountByID(string strCustomerID)
		{
			if (string.IsNullOrEmpty(strCustomerID) && System.Web.HttpContext.Current != null)
			{
				Customer user = Global.User(System.Web.HttpContext.Current);
				strCustomerID = user == null ? null : user.ID;
			}
			return string.IsNullOrEmpty(strCustomerID) ? 0 : Query(typeof(Order), "Customer = ?", strCustomerID).Length;
		}


		#endregion
	}
}
