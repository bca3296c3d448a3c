using System;
using System.Collections;
using System.Text.RegularExpressions;

using landevo.db;
using landevo.platform;
using landevo.utils;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapps;

namespace landevo.sforce.webapp.code
{
	/// <summary>
	/// The site's data facade (callers name it landevo.sforce.webapp.code.Business, or Business from
	/// the namespaces under code) over landevo.platform.Main: customers, subscriptions, orders and the
	/// product settings that a subscription keeps as XML in its Data column.
	/// </summary>
	public partial class Business
	{
		#region Add, update, delete

		public static eError Add(eObject obj, Customer User)
		{
			return new Main(User).Add(new eObject[] { obj })[0];
		}

		public static eError Update(eObject obj, Customer User)
		{
			return new Main(User).Update(new eObject[] { obj })[0];
		}

		public static eError[] Delete(eObject[] arrObjects, Customer User)
		{
			return new Main(User).Delete(arrObjects);
		}

		public static string ErrorText(eError error, string strSuccess)
		{
			return error.Success ? strSuccess : error.ErrorMessage;
		}

		public static string ErrorText(eError[] arrErrors, string strSuccess)
		{
			foreach (eError error in arrErrors)
				if (!error.Success)
					return error.ErrorMessage;
			return strSuccess;
		}

		#endregion

		#region Customers

		public static Customer GetCustomerByID(string strID)
		{
			return LoadCustomer("ID", strID);
		}

		public static Customer GetCustomerByOrgID(string strOrgID)
		{
			// Customers are kept under the 15-character org id (Global.User); requests carry 18.
			if (strOrgID != null && strOrgID.Length == 18)
				strOrgID = strOrgID.Substring(0, 15);
			return LoadCustomer("OrgID", strOrgID);
		}

		private static Customer LoadCustomer(string strColumn, string strValue)
		{
			if (string.IsNullOrEmpty(strValue))
				return null;
			eObject[] arrCustomers = Query(typeof(Customer), strColumn + " = ?", strValue);
			if (arrCustomers.Length == 0)
				return null;
			Customer customer = (Customer)arrCustomers[0];
			eObject[] arrSubscriptions = Query(typeof(Subscription), "Customer = ?", customer.ID);
			customer.Subscription = (Subscription[])new ArrayList(arrSubscriptions).ToArray(typeof(Subscription));
			return customer;
		}

		#endregion

		#region Subscriptions and orders

		public static Subscription GetSubscriptionByID(string strID)
		{
			return (Subscription)QueryFirst(typeof(Subscription), "ID = ?", strID);
		}

		/// <summary>
		/// The customer's subscription to a product code; with several, the one that expires last.
		/// </summary>
		public static Subscription GetSubscription(string strCustomerID, int iCode)
		{
			if (string.IsNullOrEmpty(strCustomerID))
				return null;
			Subscription subscription = null;
			foreach (Subscription subs in Query(typeof(Subscription), "Customer = ? AND Code = ?", strCustomerID, iCode))
				if (subscription == null || subs.ExpiresOn > subscription.ExpiresOn)
					subscription = subs;
			return subscription;
		}

		public static Subscription GetSubscription(Customer User, int iCode)
		{
			return User == null ? null : GetSubscription(User.ID, iCode);
		}

		public static Subscription GetSubscription(string strCustomerID, ProductType product)
		{
			return GetSubscription(strCustomerID, (int)product);
		}

		public static Subscription GetSubscription(Customer User, ProductType product)
		{
			return GetSubscription(User, (int)product);
		}

		public static Subscription GetSubscription(Customer User, SubscriptionType type)
		{
			return GetSubscription(User, (int)type);
		}

		/// <summary>
		/// The tool's package runs on the migrator subscription; the managed packages on the product's.
		/// </summary>
		public static Subscription GetSubscription(Customer User, PackageName package)
		{
			return GetSubscription(User, package == PackageName.FTPAttachmentsTool ? (int)SFServiceID.FTPAttachmentsMigrator : (int)ProductType.ManageAttachments);
		}

		public static Order GetOrderByID(string strID)
		{
			return (Order)QueryFirst(typeof(Order), "ID = ?", strID);
		}

		#endregion

		#region Settings

		/// <summary>
		/// The settings kept in the subscription's Data, or null when there is no subscription or none
		/// are kept. The migrator's subscription is read both as FTPAttachmentsSettings and as the
		/// MigratorSettings that those carry: a MigratorSettings is read out of kept FTPAttachmentsSettings,
		/// and kept MigratorSettings are read as FTPAttachmentsSettings that carry them.
		/// </summary>
		public static object GetSettings(Subscription subscription, Type typeSettings)
		{
			if (subscription == null || string.IsNullOrEmpty(subscription.Data))
				return null;
			if (typeSettings == typeof(MigratorSettings) && subscription.Data.Contains("<FTPAttachmentsSettings"))
				return ((FTPAttachmentsSettings)Serialize.ConvertFromXML(subscription.Data, typeof(FTPAttachmentsSettings))).MigratorSettings;
			if (typeSettings == typeof(FTPAttachmentsSettings) && subscription.Data.Contains("<MigratorSettings") && !subscription.Data.Contains("<FTPAttachmentsSettings"))
				return new FTPAttachmentsSettings { MigratorSettings = (MigratorSettings)Serialize.ConvertFromXML(subscription.Data, typeof(MigratorSettings)) };
			return Serialize.ConvertFromXML(subscription.Data, typeSettings);
		}

		public static object GetSettingsByID(string strSubscriptionID, Type typeSettings)
		{
			return GetSettings(GetSubscriptionByID(strSubscriptionID), typeSettings);
		}

		#endregion

		#region Input checks

		static Regex s_regexSqlWords = new Regex(@"\b(select|insert|update|delete|drop|alter|create|exec|execute|union|truncate|declare)\b|--|;|/\*", RegexOptions.IgnoreCase);

		public static bool HasSqlWords(string strValue)
		{
			return strValue != null && s_regexSqlWords.IsMatch(strValue);
		}

		public static bool IsAlphanumeric(string strValue)
		{
			return strValue != null && Regex.IsMatch(strValue, "^[a-zA-Z0-9]*$");
		}

		#endregion

		#region Queries

		private static eObject QueryFirst(Type type, string strWhere, params object[] arrValues)
		{
			if (arrValues[0] == null || arrValues[0].ToString().Length == 0)
				return null;
			eObject[] arrObjects = Query(type, strWhere, arrValues);
			return arrObjects.Length > 0 ? arrObjects[0] : null;
		}

		/// <summary>
		/// Reads the records of one table through Main's connection and mapping; the values go in as
		/// parameters ("?" in strWhere).
		/// </summary>
		private static eObject[] Query(Type type, string strWhere, params object[] arrValues)
		{
			ArrayList listResult = new ArrayList();
			DBConnection conDB = Main.GetConnection("Business.Query");
			try
			{
				DBCommand command = conDB.CreateCommand();
				command.CommandText = "SELECT * FROM [" + type.Name + "] WHERE " + strWhere;
				for (int i = 0; i < arrValues.Length; i++)
				{
					if (command.Odbc != null)
						command.Odbc.Parameters.AddWithValue("p" + i, arrValues[i]);
					else if (command.OleDb != null)
						command.OleDb.Parameters.AddWithValue("p" + i, arrValues[i]);
					else
					{
						command.CommandText = ReplaceFirst(command.CommandText, "?", "@p" + i);
						command.Sql.Parameters.AddWithValue("@p" + i, arrValues[i]);
					}
				}
				DBDataReader reader = command.ExecuteReader();
				try
				{
					while (reader.Read())
					{
						eObject obj = (eObject)Activator.CreateInstance(type);
						if (TableHelper.DB2Object(reader, new eObject[] { obj }).ErrorCode == ErrorCode.Success)
							listResult.Add(obj);
					}
				}
				finally
				{
					reader.Close();
				}
			}
			finally
			{
				Main.ReleaseConnection(conDB);
			}
			return (eObject[])listResult.ToArray(typeof(eObject));
		}

		private static string ReplaceFirst(string strText, string strOld, string strNew)
		{
			int iIndex = strText.IndexOf(strOld);
			return iIndex < 0 ? strText : strText.Substring(0, iIndex) + strNew + strText.Substring(iIndex + strOld.Length);
		}

		#endregion
	}
}
