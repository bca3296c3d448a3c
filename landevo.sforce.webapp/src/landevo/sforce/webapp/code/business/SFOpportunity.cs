/*
 * Sends one local order to Salesforce as an Opportunity, together with its Account, Contact,
 * OpportunityContactRole and subscription record, and writes the returned Salesforce IDs back onto
 * the local order, customer and subscription. SaveToSalesforce runs the steps in a fixed order.
 * The account goes first so its ID can be set on the contact and the deal, then the contact, then
 * the deal, then the contact role, which needs both contact and deal IDs, and last the
 * subscription. GetFromSalesforce finds an existing deal by invoice number, GetFromOrder copies
 * order values onto it, and UpsertOpportunity chooses update or create by whether an ID is set.
 * Errors are gathered as text, not thrown.
 */
using System;
using System.Collections.Generic;
using landevo.platform;
using landevo.net;
using landevo.net.storage;
using landevo.db;
using System.Data.SqlClient;
using Newtonsoft.Json;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapps; 
using Sforce = landevo.sforce.webapp.Sforce;
using System.Configuration;

namespace landevo.sforce.webapp.code.business
{
	public class SFOpportunity : eObject
	{
		/// <summary>
		/// Backing fields for the properties in the Properties region; the DateTime fields hold
		/// DateTime.MinValue until GetFromOrder sets them.
		/// </summary>
		public System.DateTime m_dtCloseDate;
		public System.DateTime m_dtInvoiceDate;
		public System.DateTime m_dtExpiresOn;
		public System.DateTime m_dtPrevExpiresOn;
		public System.DateTime m_dtPrevHostingExpiresOn;
		public System.DateTime m_dtHostingExpiresOn;
		public int m_iAppCode = 0;
		public int m_iLicensedUsers = 0;
		public int m_iSubscriptionMonths = 0;
		public int m_iPrevLicensedUsers = 0;
		public int m_iMaxBandwidth = 0;
		public int m_iMaxRecords = 0;
		public int m_iMaxServers__c = 0;
		public bool m_bIsStandalone = false;
		public string m_strCurrencyCode = "";
		public string m_strStageName = "";
		public decimal m_decAmount = 00.00M;
		public string m_strOrgID = "";
		public string m_strSubscriptionUnit = "";
		public string m_strPaymentReference = "";
		
		public decimal m_decPrice = 0;
		public decimal m_decUpgradePrice = 0;
		
		public string m_strInvoice = "";
		public string m_strOrderId = "";
		public string m_strAccountId = "";
		public string m_strContact_Person = "";
		public string m_strSubscription = "";
		public string m_OrderType = "";
		public string m_ParentOrder = "";

		public SFOpportunity()
		{
			
		}

        /// <summary>
        /// Uses the admin service cached in SFService.SFAdminSession under the key named by the
        /// SFAdminLogin app setting; when no entry exists under that key it returns a fixed failure
        /// message and makes no Salesforce calls.
        /// </summary>
        public static string SaveToSalesforce(Customer LoggedInCust,Order order)
        {
            object obj = null;

            Dictionary<string, object> SFAdmins = SFService.SFAdminSession;
          
            if (SFAdmins.TryGetValue(ConfigurationManager.AppSettings["SFAdminLogin"], out obj))
            {
                SFService s = (SFService)SFAdmins[ConfigurationManager.AppSettings["SFAdminLogin"]];
                return SaveToSalesforce(LoggedInCust, order, s);
            }
            else
                return "Login attempt to salesforce account failed";

        }

        /// <summary>
        /// Returns the collected error text, which is empty when every step succeeds or when
        /// service is null. Account and contact failures do not stop the run: the deal is still
        /// upserted, but without a contact ID the contact role, the order update and the customer
        /// update are skipped.
        /// </summary>
        public static string SaveToSalesforce(Customer LoggedInCust,Order order, SFService service)
        {
            Sforce.SaveResult[] saveResults = null;
            string sfCompanyId = "";
            string sfContId = "";
            string sfOppId = "";
         
            string error = "";

            SFOpportunity sfOpportunity = new SFOpportunity();
            SFOpportunityContactRole sfOppContactRole;

            if (service != null)
            {
                // A local subscription must exist for the order's customer and code; without it
                // nothing is sent to Salesforce.
                Subscription subscription = Business.GetSubscription(order.Customer, order.Code);
                if (subscription == null)
                {
                    return error = error + Resources.Errors.SubscriptionNotFound;
                }

                Customer orgCust = Business.GetCustomerByID(order.Customer);
             
                //check whether the sfaccount is present
                SFAccount sfAccount = SFAccount.GetFromSalesforce(order.OrgName, service);
                // The account is looked up by organisation name and the contact below by email,
                // then each is overlaid with values from the order.
                sfAccount = SFAccount.GetFromOrder(sfAccount, order);

                SFContact sfContact = SFContact.GetFromSalesforce(order.Email, service);
                sfContact = SFContact.GetFromOrder(sfContact, order);

                // An opportunity ID already saved on the order is used directly; otherwise the
                // deal is looked up by invoice number, the same text GetFromOrder writes into
                // Invoice__c, so a later run finds the deal it created. If nothing is found,
                // GetFromOrder below builds a new object with no ID and the upsert creates one.
                if (string.IsNullOrWhiteSpace(order.Opportunity_SFID__c))
                    sfOpportunity = SFOpportunity.GetFromSalesforce(order.OrderNumber+"", service);
                else
                    sfOpportunity.ID = order.Opportunity_SFID__c;

                sfOpportunity = SFOpportunity.GetFromOrder(sfOpportunity, order);
                // Taken from the local subscription before the first upsert; when that
                // subscription has no Salesforce ID yet this stays empty, which triggers the
                // second deal upsert after the subscription is saved.
                sfOpportunity.Subscription__c = subscription.Subscription_SFID__c;


                // Each upsert result is read only when the array has a non-null first element; a
                // null or empty result adds no error text.
                saveResults = SFAccount.UpsertAccount(sfAccount, service);
                if (saveResults != null && saveResults.Length > 0 && saveResults[0] != null)
                {
                    if (saveResults[0].success)
                    {
                        if (saveResults[0].id != null && saveResults[0].id != "")
                        {
                            // The new or existing account ID links both the contact and the deal
                            // to the account before they are sent.
                            sfCompanyId = saveResults[0].id;
                            sfContact.AccountId = sfCompanyId;
                            sfOpportunity.AccountId = sfCompanyId;
                           
                        }

                       
                        // The contact is sent only when the account upsert succeeded, so an
                        // account failure leaves sfContId empty.
                        saveResults = SFContact.UpsertContact(sfContact, service);
                        if (saveResults != null && saveResults.Length > 0 && saveResults[0] != null)
                        {
                            if (saveResults[0].success)
                            {
                                if (saveResults[0].id != null && saveResults[0].id != "")
                                {
                                    sfContId = saveResults[0].id;
                                    sfOpportunity.Contact_Person__c = sfContId;
                                }
                            }
                            else
                            {
                                // The message comes from the first entry of errors; error texts
                                // are joined with HTML line breaks.
                                error = error + Resources.Errors.ContactUpdateError + " : " + saveResults[0].errors[0].message + "<br/>";
                            }
                        }
                    }
                    else
                    {
                        error = error + Resources.Errors.AccountUpdateError + " : " + saveResults[0].errors[0].message + "<br/>";
                    }

                 }
              
                // The deal is sent whatever happened to the account and contact; its AccountId and
                // Contact_Person__c are set only when those upserts returned IDs.
                saveResults = SFOpportunity.UpsertOpportunity(sfOpportunity, service);
                if (saveResults != null && saveResults.Length > 0 && saveResults[0] != null)
                {
                    if (saveResults[0].success)
                    {
                        if (saveResults[0].id != null && saveResults[0].id != "")
                            sfOppId = saveResults[0].id;
                       
                        // The contact role links the two records, so it is built only when both
                        // IDs came back in this run.
                        if (sfContId != null && sfContId != "" && sfOppId != null && sfOppId != "")
                        {
                            // Saving the deal ID on the order lets the next run skip the
                            // invoice-number lookup.
                            order.Opportunity_SFID__c = sfOppId;
                            landevo.platform.eError err=Business.Update(order, LoggedInCust);
                            // An existing role for the same deal and contact is reused, so the
                            // upsert updates it instead of adding a second one.
                            sfOppContactRole = SFOpportunityContactRole.GetFromSalesforce(sfOppId, sfContId, service);
                            sfOppContactRole = SFOpportunityContactRole.FillDetails(sfOppContactRole, sfOppId, sfContId);

                            saveResults = SFOpportunityContactRole.UpsertOpportunityContactRole(sfOppContactRole, service);
                            if (saveResults != null && saveResults.Length > 0 && saveResults[0] != null)
                            {
                                if (saveResults[0].success)
                                {
                                    // The customer gets the contact and account IDs only after the
                                    // role has been saved.
                                    orgCust.Contact_SFID__c= sfContId;
                                    orgCust.Account_SFID__c = sfCompanyId;
                                    err = Business.Update(orgCust, LoggedInCust);
                                    if (!err.Success)
                                        return error = error + Resources.Errors.ContactUpdateSuccess + "<br/>";
                                           
                                }
                                else
                                {
                                    error = error + Resources.Errors.ContactRoleUpdateError + " : " + saveResults[0].errors[0].message + "<br/>";
                                }
                            }
                        }
                    }
                    else
                    {
                        error = error + Resources.Errors.OpportunityUpdateError + " : " + saveResults[0].errors[0].message + "<br/>";
                    }

                }

                //Update the Subscription now
                
                SFSubscription sfSubscription ;
                // The subscription record is built from the customer and the order; a null result
                // ends the run with SubscriptionNotFound appended.
                sfSubscription = SFSubscription.GetMapperForSfSubscription(orgCust, order);

                if (sfSubscription == null)
                {
                    error += Resources.Errors.SubscriptionNotFound;
                    return error;
                }
                
                saveResults = SFSubscription.UpsertSubscription(sfSubscription, service);
                if (saveResults != null && saveResults.Length > 0 && saveResults[0] != null)
                {
                    if (saveResults[0].success)
                    {
                        // The returned ID is stored on the local subscription, so later runs set
                        // it on the deal before the first upsert and skip the second one.
                        subscription.Subscription_SFID__c = saveResults[0].id;
                        landevo.platform.eError err = Business.Update(subscription, LoggedInCust);
                        if (!err.Success)
                            return error = error + Resources.Errors.SuccessUpdate + "<br/>";

                        // The deal is sent a second time only when it had no subscription link. It
                        // is addressed by the ID returned by the deal upsert in this run, or else
                        // by the ID saved on the order.
                        if (string.IsNullOrWhiteSpace(sfOpportunity.Subscription__c))
                        {
                            sfOpportunity.Subscription__c = saveResults[0].id;
                            sfOpportunity.ID = string.IsNullOrWhiteSpace(sfOppId) ? order.Opportunity_SFID__c : sfOppId;
                            saveResults = SFOpportunity.UpsertOpportunity(sfOpportunity, service);
                        }
                           
                    }
                    else
                    {
                        error = error + Resources.Errors.NoSuchSubscription + " : " + saveResults[0].errors[0].message + "<br/>";
                    }
                }
                else
                    error += Resources.Errors.SubscriptionNotFound;
            }            

            return error;
        }

                
        /// <summary>
        /// Sends one deal: a non-empty ID means an update of that record, and an empty or null ID
        /// means a create. The third argument to GetSFObjects is false for update and true for
        /// create. Returns null for a null deal; otherwise the service's save results, one per
        /// object sent.
        /// </summary>
        public static Sforce.SaveResult[] UpsertOpportunity(SFOpportunity sfOpportunity, SFService service)
        {
            Sforce.sObject[] sObjs = null;
            Sforce.SaveResult[] saveResults = null;

            if (sfOpportunity == null)
                return null;
                        
            if (sfOpportunity.ID != null && sfOpportunity.ID != "")
            {
                sObjs = SFBusiness.GetSFObjects(new eObject[] {sfOpportunity},SFBusiness.GetObjectModel(service,"Opportunity"), false, true);
                saveResults = service.Service.update(sObjs);
            }
            else
            {
                sObjs = SFBusiness.GetSFObjects(new eObject[] {sfOpportunity},SFBusiness.GetObjectModel(service,"Opportunity"), true, true);
                saveResults = service.Service.create(sObjs);
            }
                       
            return saveResults;
        }


        /// <summary>
        /// Overlays order values on the given deal, or on a new one when it is null, and leaves any
        /// ID already set so the upsert updates that record. StageName is always "Invoiced", and
        /// both CloseDate and InvoiceDate__c take the order date.
        /// </summary>
        public static SFOpportunity GetFromOrder(SFOpportunity sfOpportunity, Order order)
        {
            if (sfOpportunity == null)
                sfOpportunity = new SFOpportunity();

            sfOpportunity.Name = order.Product;
            sfOpportunity.CurrencyIsoCode = order.CurrencyCode;
            sfOpportunity.StageName = "Invoiced";
            sfOpportunity.Amount = order.Total;
            sfOpportunity.AppCode__c = order.Code;
            sfOpportunity.IsStandalone__c = order.IsStandalone;
            sfOpportunity.LicensedUsers__c = order.LicensedUsers;
            sfOpportunity.MaxBandwidth__c = order.MaxBandwidth;
            sfOpportunity.MaxRecords__c = order.MaxRecords;
            sfOpportunity.MaxServers__c = order.MaxServers;
            sfOpportunity.OrgID__c = order.OrgID;
            sfOpportunity.PaymentReference__c = order.TransactionID;
            sfOpportunity.PrevLicensedUsers__c = order.PrevLicensedUsers;
            sfOpportunity.Price__c = order.Price;
            sfOpportunity.SubscriptionMonths__c = (int)order.Months;
            sfOpportunity.SubscriptionUnit__c = order.Unit;
            sfOpportunity.UpgradePrice__c = order.UpgradePrice;
            // Invoice__c carries the order number as text, the key GetFromSalesforce searches on.
            sfOpportunity.Invoice__c = ((int)order.OrderNumber) + "";
            sfOpportunity.OrderId__c =order.ID;
            sfOpportunity.OrderType__c= order.OrderType__c;

            // Every date is floored at 1900-01-01. An unset order date of DateTime.MinValue
            // (0001-01-01) is not later than the floor, so 1900-01-01 is sent instead, while any
            // later date passes unchanged.
            DateTime defaultTime = new DateTime(1900, 01, 01);
            sfOpportunity.CloseDate = order.Date > defaultTime ? order.Date : defaultTime;
            sfOpportunity.ExpiresOn__c = order.ExpiresOn > defaultTime ? order.ExpiresOn : defaultTime;
            sfOpportunity.InvoiceDate__c = order.Date > defaultTime ? order.Date : defaultTime;
            sfOpportunity.HostingExpiresOn__c = order.HostingExpiresOn > defaultTime ? order.HostingExpiresOn : defaultTime;
            sfOpportunity.PrevExpiresOn__c = order.PrevExpiresOn > defaultTime ? order.PrevExpiresOn : defaultTime;
            sfOpportunity.PrevHostingExpiresOn__c = order.PrevHostingExpiresOn > defaultTime ? order.PrevHostingExpiresOn : defaultTime;
            return sfOpportunity;
        }

        /// <summary>
        /// Looks up a deal by Invoice__c and returns the first match converted to SFOpportunity.
        /// Returns null when the service or order number is missing or nothing matches. The query
        /// selects every queryable field of the Opportunity object model.
        /// </summary>
        public static SFOpportunity GetFromSalesforce(string strOrderNo, SFService service)
        {
            Sforce.sObject[] sObjs = null;

            if (service != null && strOrderNo != null && strOrderNo != "")
            {
                string objectName = "Opportunity";
                SFBusiness.ObjectModel objModel;

                objModel = SFBusiness.GetObjectModel(service, objectName);
                string fieldList = objModel.QueryableFieldsList;

                // Backslashes are escaped before quotes so that the backslash added in front of
                // each quote is not doubled again; for example ab'c becomes ab\'c inside the
                // quoted literal.
                string query = string.Format("Select {1} from Opportunity o where o.Invoice__c='{0}'", strOrderNo.Replace("\\", "\\\\").Replace("'", "\\'"), fieldList);

                sObjs = SFBusiness.Query(service, query);
            }

            eObject[] obj = null;
            if (sObjs != null && sObjs.Length > 0)
            {
                //Convert the result to eObjects
                obj = SFBusiness.GetEObjects(sObjs, typeof(SFOpportunity), service.Package.Name);
                SFOpportunity sfOpportunity = (SFOpportunity)obj[0];
                return sfOpportunity;
            }

            return null;
        }

        /// <summary>
        /// Delegates to Business.WebCreateSFOpportunity and returns its eError unchanged.
        /// </summary>
        public static eError SaveToSalesforceAll(Customer LoggedInCust, Customer customer, Order order)
        {
            return Business.WebCreateSFOpportunity(LoggedInCust, customer, order);
        }

		#region Properties

		public string CurrencyIsoCode
		{
			get { return m_strCurrencyCode; }
			set { m_strCurrencyCode = value; }
		}

		public string StageName
		{
			get { return m_strStageName; }
			set { m_strStageName = value; }
		}

		public System.DateTime CloseDate
		{
			get { return m_dtCloseDate; }
			set { m_dtCloseDate = value; }
		}

		public System.DateTime InvoiceDate__c
		{
			get { return m_dtInvoiceDate; }
			set { m_dtInvoiceDate = value; }
		}

		public System.DateTime ExpiresOn__c
		{
			get { return m_dtExpiresOn; }
			set { m_dtExpiresOn = value; }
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

		public System.DateTime HostingExpiresOn__c
		{
			get { return m_dtHostingExpiresOn; }
			set { m_dtHostingExpiresOn = value; }
		}

		public decimal Amount
		{
			get { return m_decAmount; }
			set { m_decAmount = value; }
		}

		public int AppCode__c {
			get { return m_iAppCode; }
			set { m_iAppCode = value; }
		}

		public int LicensedUsers__c {
			get { return m_iLicensedUsers; }
			set { m_iLicensedUsers = value; }
		}

		public int SubscriptionMonths__c {
			get { return m_iSubscriptionMonths; }
			set { m_iSubscriptionMonths = value; }
		}

		public int PrevLicensedUsers__c {
			get { return m_iPrevLicensedUsers; }
			set { m_iPrevLicensedUsers = value; }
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
			get { return m_iMaxServers__c; }
			set { m_iMaxServers__c = value; }
		}

		public bool IsStandalone__c
		{
			get { return m_bIsStandalone; }
			set { m_bIsStandalone = value; }
		}

		public string OrgID__c
		{
			get { return m_strOrgID; }
			set { m_strOrgID = value; }
		}

		public string SubscriptionUnit__c
		{
			get { return m_strSubscriptionUnit; }
			set { m_strSubscriptionUnit = value; }
		}

		public string PaymentReference__c
		{
			get { return m_strPaymentReference; }
			set { m_strPaymentReference = value; }
		}

		public decimal Price__c
		{
			get { return m_decPrice; }
			set { m_decPrice = value; }
		}

		public decimal UpgradePrice__c
		{
			get { return m_decUpgradePrice; }
			set { m_decUpgradePrice = value; }
		}

		public string Invoice__c
		{
			get { return m_strInvoice; }
			set { m_strInvoice = value; }
		}

		public string OrderId__c
		{
			get { return m_strOrderId; }
			set { m_strOrderId = value; }
		}

		public string AccountId
		{
			get { return m_strAccountId; }
			set { m_strAccountId = value; }
		}

		public string Contact_Person__c
		{
			get { return m_strContact_Person; }
			set { m_strContact_Person = value; }
		}

		public string Subscription__c
		{
			get { return m_strSubscription; }
			set { m_strSubscription = value; }
		}

		public string OrderType__c
		{
			get { return m_OrderType; }
			set { m_OrderType = value; }
		}

		public string ParentOrder
		{
			get { return m_ParentOrder; }
			set { m_ParentOrder = value; }
		}
		#endregion
	}
}
