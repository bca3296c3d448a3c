/*
 * Mirrors a local order as a record of the custom Salesforce object Orders__c. SaveToSalesforce
 * builds the record with GetSFOrderFromOrder and searches for an existing record with the same
 * OrderID__c. On a match it copies that record's ID and updates it; otherwise it creates a new
 * record. Because the record is keyed by the local order's ID, saving the same order again updates
 * the found record instead of adding another. The overloads without a service parameter obtain one
 * through SFService.GetService and pass it on.
 */
using System;
using landevo.platform;
using landevo.net;
using landevo.net.storage;
using landevo.db;
using landevo.sforce.webapp.code.sforce;
using System.Configuration;
using landevo.sforce.webapps; 
using Sforce = landevo.sforce.webapp.Sforce;

namespace landevo.sforce.webapp.code.business
{
	public class SFOrders : eObject
	{
		/// <summary>
		/// Backing fields for the Properties region, each set from the matching order value by
		/// GetSFOrderFromOrder.
		/// </summary>
		public string m_strAddress = "";
		public string m_strAddress2 = "";
		public string m_strAuthorizationCode = "";
		public string m_strCity = "";
		public int m_iCode = 0;
		public string m_strCountry = "";
		public string m_strCurrencyCode = "";
		public string m_strCustomer = "";
		public System.DateTime m_dtDate;
		public string m_strEmail = "";
		public System.DateTime m_dtExpiresOn;
		public string m_strFax = "";
		public System.DateTime m_dtHostingExpiresOn;
		public string m_strOrderID = "";
		public bool m_bIsStandalone = false;
		public int m_iLicensedUsers = 0;
		public int m_iMaxBandwidth = 0;
		public int m_iMaxRecords = 0;
		public int m_iMaxServers = 0;
		public int m_iMonths = 0;
		public long m_lOrderNumber = 0;
		public string m_strOrgID = "";
		public string m_strOrgName = "";
		public string m_strPhone = "";
		public string m_strPhone2 = "";
		public System.DateTime m_dtPrevExpiresOn;
		public System.DateTime m_dtPrevHostingExpiresOn;
		public int m_iPrevLicensedUsers = 0;
		public decimal m_decPrice = 0.0M;
		public string m_strProduct = "";
		public string m_strState = "";
		public string m_strSubscription = "";
		public decimal m_decTotal = 0.0M;
		public string m_strTransactionID = "";
		public string m_strUnit = "";
		public decimal m_decUpgradePrice = 0.0M;
		public string m_strZip = "";


		public SFOrders()
		{
		}

        /// <summary>
        /// Obtains a service from SFService.GetService with login values written into the method
        /// and delegates to the overload that takes a service.
        /// </summary>
        public SFOrders GetSFOrders(string strOrderID)
        {
            string strUserID = "developer@company.example";
            string strPwd = "YOUR_PASSWORD";
            
            SFService service = SFService.GetService(strUserID, strPwd);

            return GetSFOrders(strOrderID, service);
        }

        /// <summary>
        /// An instance method that reads no instance state. It returns the first Orders__c record
        /// whose OrderID__c matches, with all queryable fields, or null when service is null or
        /// nothing matches.
        /// </summary>
        public SFOrders GetSFOrders(string strOrderID, SFService service)
        {
            Sforce.sObject[] sObjs = null;

            if (service != null)
            {
                string objectName = "Orders__c";
                SFBusiness.ObjectModel objModel;

                objModel = SFBusiness.GetObjectModel(service, objectName);
                string fieldList = objModel.QueryableFieldsList;

                // A null ID is treated as an empty string. Backslashes are escaped before quotes
                // so the escape added for a quote is not doubled, turning a\b'c into a\\b\'c.
                string query = string.Format("Select {1} from Orders__c o where o.OrderID__c='{0}'", (strOrderID ?? "").Replace("\\", "\\\\").Replace("'", "\\'"), fieldList);

                sObjs = SFBusiness.Query(service, query);
            }

            eObject[] obj = null;
            if (sObjs != null && sObjs.Length > 0)
            {
                //Convert the result to eObjects
                obj = SFBusiness.GetEObjects(sObjs, typeof(SFOrders), service.Package.Name);
                // When several records share the order ID, the first one returned is used.
                SFOrders sfOrder = (SFOrders)obj[0];
                return sfOrder;
            }

            return null;
        }
       
        /// <summary>
        /// Reads the admin login and password from the SFAdminLogin and SFAdminPwd app settings and
        /// asks SFService.GetService for a service, instead of using the SFAdminSession cache that
        /// SFOpportunity reads.
        /// </summary>
        public static Sforce.SaveResult[] SaveToSalesforce(Order order)
        {
            string strUserID = System.Configuration.ConfigurationManager.AppSettings["SFAdminLogin"];
            string strPwd = System.Configuration.ConfigurationManager.AppSettings["SFAdminPwd"];

            SFService service = SFService.GetService(strUserID,strPwd);

            return SaveToSalesforce(order,service);
        }

        /// <summary>
        /// Returns null when service is null; otherwise the save results of a single update or
        /// create.
        /// </summary>
        public static Sforce.SaveResult[] SaveToSalesforce(Order order ,SFService service)
        {
            Sforce.SaveResult[] saveResults = null;
            Sforce.sObject[] sObjs = null;

            if (service != null)
            {
                SFOrders sfOrder = SFOrders.GetSFOrderFromOrder(order);

                // The freshly built record is used only to run the lookup; the search key is
                // OrderID__c, which holds the local order ID.
                SFOrders existing = sfOrder.GetSFOrders(sfOrder.OrderID__c, service);
                if (existing != null)
                {
                    // Copying the existing record's ID makes the update target that record; every
                    // other field comes from the local order.
                    sfOrder.ID = existing.ID;
                    sObjs = SFBusiness.GetSFObjects(new eObject[] { sfOrder }, SFBusiness.GetObjectModel(service,"Orders__c"), false, true);
                    saveResults = service.Service.update(sObjs);
                }
                else
                {
                    // No record with this order ID exists, so a new one is created; the third
                    // GetSFObjects argument is true here and false for the update above.
                    sObjs = SFBusiness.GetSFObjects(new eObject[] { sfOrder }, SFBusiness.GetObjectModel(service,"Orders__c"), true, true);
                    saveResults = service.Service.create(sObjs);
                }
            }

            return saveResults;
        }

        /// <summary>
        /// Copies each order value straight onto a new record, with no defaulting. Unlike
        /// SFOpportunity.GetFromOrder, dates are not floored at 1900-01-01. No Salesforce ID is set
        /// here; SaveToSalesforce fills it in when a match exists.
        /// </summary>
        public static SFOrders GetSFOrderFromOrder(Order order)
        {
            SFOrders sfOrder = new SFOrders();

            sfOrder.Address__c = order.Address;
            sfOrder.Address2__c = order.Address2;
            sfOrder.AuthorizationCode__c = order.AuthorizationCode;
            sfOrder.City__c = order.City;
            sfOrder.Code__c = order.Code;
            sfOrder.Country__c = order.Country;
            sfOrder.CurrencyCode__c = order.CurrencyCode;
            sfOrder.Customer__c = order.Customer;
            sfOrder.Date__c = order.Date;
            sfOrder.Email__c = order.Email;
            sfOrder.ExpiresOn__c = order.ExpiresOn;
            sfOrder.Fax__c = order.Fax;
            sfOrder.HostingExpiresOn__c = order.HostingExpiresOn;
            // OrderID__c takes the local order ID and is the key GetSFOrders searches on.
            sfOrder.OrderID__c = order.ID;
            sfOrder.IsStandalone__c = order.IsStandalone;
            sfOrder.LicensedUsers__c = order.LicensedUsers;
            sfOrder.MaxBandwidth__c = order.MaxBandwidth;
            sfOrder.MaxRecords__c = order.MaxRecords;
            sfOrder.MaxServers__c = order.MaxServers;
            // Months is cast to int to fit Months__c, while OrderNumber__c below keeps the order
            // number as a long.
            sfOrder.Months__c = (int)order.Months;
            sfOrder.Name = order.Name;
            sfOrder.OrderNumber__c = order.OrderNumber;
            sfOrder.OrgID__c = order.OrgID;
            sfOrder.OrgName__c = order.OrgName;
            sfOrder.Phone__c = order.Phone;
            sfOrder.Phone2__c = order.Phone2;
            sfOrder.PrevExpiresOn__c = order.PrevExpiresOn;
            sfOrder.PrevHostingExpiresOn__c = order.PrevHostingExpiresOn;
            sfOrder.PrevLicensedUsers__c = order.PrevLicensedUsers;
            sfOrder.Price__c = order.Price;
            sfOrder.Product__c = order.Product;
            sfOrder.State__c = order.State;
            sfOrder.Subscription__c = order.Subscription;
            sfOrder.Total__c = order.Total;
            sfOrder.TransactionID__c = order.TransactionID;
            sfOrder.Unit__c = order.Unit;
            sfOrder.UpgradePrice__c = order.UpgradePrice;
            sfOrder.Zip__c = order.Zip;

            return sfOrder;
        }
        
		#region Properties

		public string Address__c
		{
			get { return m_strAddress; }
			set { m_strAddress = value; }
		}

		public string Address2__c
		{
			get { return m_strAddress2; }
			set { m_strAddress2 = value; }
		}

		public string AuthorizationCode__c
		{
			get { return m_strAuthorizationCode; }
			set { m_strAuthorizationCode = value; }
		}

		public string City__c
		{
			get { return m_strCity; }
			set { m_strCity = value; }
		}

		public int Code__c
		{
			get { return m_iCode; }
			set { m_iCode = value; }
		}

		public string Country__c
		{
			get { return m_strCountry; }
			set { m_strCountry = value; }
		}

		public string CurrencyCode__c
		{
			get { return m_strCurrencyCode; }
			set { m_strCurrencyCode = value; }
		}

		public string Customer__c
		{
			get { return m_strCustomer; }
			set { m_strCustomer = value; }
		}

		public System.DateTime Date__c
		{
			get { return m_dtDate; }
			set { m_dtDate = value; }
		}

		public string Email__c
		{
			get { return m_strEmail; }
			set { m_strEmail = value; }
		}

		public System.DateTime ExpiresOn__c
		{
			get { return m_dtExpiresOn; }
			set { m_dtExpiresOn = value; }
		}

		public string Fax__c
		{
			get { return m_strFax; }
			set { m_strFax = value; }
		}

		public System.DateTime HostingExpiresOn__c
		{
			get { return m_dtHostingExpiresOn; }
			set { m_dtHostingExpiresOn = value; }
		}

		public string OrderID__c
		{
			get { return m_strOrderID; }
			set { m_strOrderID = value; }
		}

		public bool IsStandalone__c
		{
			get { return m_bIsStandalone; }
			set { m_bIsStandalone = value; }
		}

		public int LicensedUsers__c
		{
			get { return m_iLicensedUsers; }
			set { m_iLicensedUsers = value; }
		}

		public int MaxBandwidth__c
		{
			get { return m_iMaxBandwidth; }
			set { m_iMaxBandwidth = value; }
		}

		public int MaxRecords__c
		{
			get { return m_iMaxRecords; }
			set { m_iMaxRecords = value; }
		}

		public int MaxServers__c
		{
			get { return m_iMaxServers; }
			set { m_iMaxServers = value; }
		}

		public int Months__c
		{
			get { return m_iMonths; }
			set { m_iMonths = value; }
		}

		public long OrderNumber__c
		{
			get { return m_lOrderNumber; }
			set { m_lOrderNumber = value; }
		}

		public string OrgID__c
		{
			get { return m_strOrgID; }
			set { m_strOrgID = value; }
		}

		public string OrgName__c
		{
			get { return m_strOrgName; }
			set { m_strOrgName = value; }
		}

		public string Phone__c
		{
			get { return m_strPhone; }
			set { m_strPhone = value; }
		}

		public string Phone2__c
		{
			get { return m_strPhone2; }
			set { m_strPhone2 = value; }
		}

		public System.DateTime PrevExpiresOn__c
		{
			get { return m_dtPrevExpiresOn; }
			set { m_dtPrevExpiresOn = value; }
		}

		public System.DateTime PrevHostingExpiresOn__c
		{
			get { return m_dtPrevHostingExpiresOn; }
			set { m_dtPrevHostingExpiresOn = value; }
		}

		public int PrevLicensedUsers__c
		{
			get { return m_iPrevLicensedUsers; }
			set { m_iPrevLicensedUsers = value; }
		}

		public decimal Price__c
		{
			get { return m_decPrice; }
			set { m_decPrice = value; }
		}

		public string Product__c
		{
			get { return m_strProduct; }
			set { m_strProduct = value; }
		}

		public string State__c
		{
			get { return m_strState; }
			set { m_strState = value; }
		}

		public string Subscription__c
		{
			get { return m_strSubscription; }
			set { m_strSubscription = value; }
		}

		public decimal Total__c
		{
			get { return m_decTotal; }
			set { m_decTotal = value; }
		}

		public string TransactionID__c
		{
			get { return m_strTransactionID; }
			set { m_strTransactionID = value; }
		}

		public string Unit__c
		{
			get { return m_strUnit; }
			set { m_strUnit = value; }
		}

		public decimal UpgradePrice__c
		{
			get { return m_decUpgradePrice; }
			set { m_decUpgradePrice = value; }
		}

		public string Zip__c
		{
			get { return m_strZip; }
			set { m_strZip = value; }
		}
		#endregion
	}
}
