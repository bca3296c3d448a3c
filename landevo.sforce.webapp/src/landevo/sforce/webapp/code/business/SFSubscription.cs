/*
 * Maps subscription data between the app's local Subscription and Customer records and the
 * Salesforce Subscription__c object. CreateSubscription and GetMapperForSfSubscription copy local
 * values into an SFSubscription. UpsertSubscription then turns that object into an sObject through
 * the Subscription__c object model and sends it to update or create. The GetFromSalesforce
 * overloads go the other way: each builds a SOQL query over the object model's queryable fields,
 * escapes string values with EscapeSoqlLiteral, and converts the first returned record back into
 * an SFSubscription.
 */
using landevo.platform;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapp.Sforce;
using landevo.sforce.webapps;
using System;
using System.Linq;
using System.Web;

namespace landevo.sforce.webapp.code.business
{
    /// <summary>
    /// Each public m_ field backs one property. Property names ending in __c follow the Salesforce
    /// custom-field convention, the same names the queries below filter on, such as Customer__c and
    /// Code__c.
    /// </summary>
    public class SFSubscription : eObject
    {
        #region ATTRIBUTE
        /// <summary>
        /// Backing fields start at zero, null or false, and the DateTime fields start at
        /// DateTime.MinValue. Any value CreateSubscription does not copy keeps these defaults.
        /// </summary>
        public int m_ActiveUsers = 0;
        public int m_Code = 0;
        public string m_Comment = null;
        public string m_CurrencyCode = null;
        public string m_DocumentationLink = null;
        public DateTime m_ExpiresOn;
        public string m_HelpLink = null;
        public DateTime m_HostingExpiresOn;
        public int m_LicensedUsers = 0;
        public int m_MaxBandwidth = 0;
        public int m_MaxRecords = 0;
        public int m_MaxServers = 0;
        public decimal m_Price = new decimal();
        public int m_UsedBandwidth = 0;
        public int m_UsedRecords = 0;
        public int m_UsedServers = 0;
        public bool m_IsEval = false;
        public bool m_IsStandalone = false;
        public string m_SettingPage = null;
        public string m_SetupLink = null;
        public string m_Customer = null;
        public string m_Subscription_Type = null;

        #endregion
        #region METHOD

        /// <summary>
        /// Converts the single subscription with the Subscription__c object model, then writes it
        /// with one update or create call and returns that call's per-record results.
        /// </summary>
        public static SaveResult[] UpsertSubscription(SFSubscription sfSubscription, SFService service)
        {
            SaveResult[] result = null;
            sObject[] sforce_objects = null;
            if (service != null && sfSubscription != null)
            {
                sforce_objects = SFBusiness.GetSFObjects(new eObject[] { sfSubscription }, SFBusiness.GetObjectModel(service, "Subscription__c"), true, true);
                // An ID of null or "" marks a new record and goes to create. Any other ID, even
                // whitespace, goes to update. CreateSubscription sets ID only from a non-blank
                // Subscription_SFID__c, and that steers this choice.
                if (sfSubscription.ID != null && sfSubscription.ID != "")
                    result = service.Service.update(sforce_objects);
                else result = service.Service.create(sforce_objects);
            }
            // Null when either argument is null; in that case nothing is sent to Salesforce.
            return result;
        }

        public static SFSubscription GetFromSalesforce(Customer customer, SFService service, Order order)
        {
            // order.Code serves as the product code, so order must be non-null.
            return GetFromSalesforce(customer, service, order.Code);
        }

        /// <summary>
        /// Finds the Subscription__c record for one customer and product code by matching the
        /// customer's Salesforce contact id and Code__c.
        /// </summary>
        public static SFSubscription GetFromSalesforce(Customer customer, SFService service, int productCode)
        {
            sObject[] sfObjs = null;
            // With a null service or customer no query runs, sfObjs stays null, and the method
            // returns null.
            if (service != null && customer != null)
            {
                string sObject = "Subscription__c";
                SFBusiness.ObjectModel om = SFBusiness.GetObjectModel(service, sObject);
                string fields = om.QueryableFieldsList;
                // For example, a contact id 003X and code 5 give "... where Customer__c ='003X'
                // and Code__c=5". The code is an int, so it needs no quotes or escaping; only the
                // contact id is escaped.
                string query = string.Format("Select {1} from Subscription__c where Customer__c ='{0}' and Code__c={2}", EscapeSoqlLiteral(customer.Contact_SFID__c), fields, productCode);
                sfObjs = SFBusiness.Query(service, query);
            }
            eObject[] objs = null;
            if (sfObjs != null && sfObjs.Length != 0)
            {
                // service is non-null here, because sfObjs can only be filled inside the service
                // check above.
                objs = SFBusiness.GetEObjects(sfObjs, typeof(SFSubscription), service.Package.Name);
                // When several records match the same customer and code, only the first one
                // returned is used.
                SFSubscription result = (SFSubscription)objs[0];
                return result;
            }
            else
                return null;

        }

        /// <summary>
        /// Looks up one Subscription__c by its Salesforce Id. When no service is passed, it uses
        /// SFService.GetServiceForAdimin.
        /// </summary>
        public static SFSubscription GetFromSalesforce(string strSFSubscriptionID, SFService service = null)
        {
            if (service == null)
                service = SFService.GetServiceForAdimin();

            sObject[] sfObjs = null;
            // An empty id skips the query and yields null. A null id passes this check:
            // EscapeSoqlLiteral returns null, string.Format renders that as empty, and the query
            // compares Id to ''.
            if (strSFSubscriptionID != "")
            {
                string sObject = "Subscription__c";
                SFBusiness.ObjectModel om = SFBusiness.GetObjectModel(service, sObject);
                string fields = om.QueryableFieldsList;
                string query = string.Format("Select {1} from Subscription__c a where a.Id ='{0}'", EscapeSoqlLiteral(strSFSubscriptionID), fields);
                sfObjs = SFBusiness.Query(service, query);
            }
            eObject[] objs = null;
            if (sfObjs != null && sfObjs.Length != 0)
            {
                objs = SFBusiness.GetEObjects(sfObjs, typeof(SFSubscription), service.Package.Name);
                SFSubscription result = (SFSubscription)objs[0];
                return result;
            }
            else
                return null;
        }

        /// <summary>
        /// Backslashes are doubled before quotes are escaped. Reversing the order would double the
        /// backslash just added before each quote. For example, it's becomes it\'s and a\b becomes
        /// a\\b. A null value stays null.
        /// </summary>
        private static string EscapeSoqlLiteral(string value)
        {
            if (value == null)
                return null;
            return value.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        public static SFSubscription GetSFSubscriptionFromCustomer(Customer customer)
        {
            SFSubscription sfSubscription = null;
            return sfSubscription;
        }

        /// <summary>
        /// Resolves the customer with Business.GetCustomerByID and passes it on. An unknown id
        /// returns null without calling GetSFSubscriptionFromCustomer.
        /// </summary>
        public static SFSubscription GetSFSubscriptionFromCustomerId(string strCustID)
        {
            Customer customer = Business.GetCustomerByID(strCustID);

            if (customer != null)
                return SFSubscription.GetSFSubscriptionFromCustomer(customer);
            else
                return null;
        }

        /// <summary>
        /// Returns the subscription looked up for the order's customer, or null when no order has that id.
        /// </summary>
        public static SFSubscription GetSFSubscriptionFromOrder(string strOrderId)
        {
            Order order = Business.GetOrderByID(strOrderId);
            SFSubscription sfSubsciption = null;
            // order.Customer holds the customer id, so the lookup runs from order id to customer
            // id to Customer.
            if (order != null)
                sfSubsciption = SFSubscription.GetSFSubscriptionFromCustomerId(order.Customer);

            return sfSubsciption;
        }




        /// <summary>
        /// Starts from a new empty SFSubscription, so when Business.GetSubscription finds nothing
        /// for customer.ID and order.Code, the caller gets an object with no ID and default values
        /// rather than null. Both customer and order must be non-null.
        /// </summary>
        public static SFSubscription GetMapperForSfSubscription(Customer customer, Order order)
        {
            SFSubscription sfSubscription = new SFSubscription();
            /// check subscription is not null

            Subscription subscription = Business.GetSubscription(customer.ID, order.Code);
            if (subscription != null)
            {
                sfSubscription = CreateSubscription(subscription);
            }
            return sfSubscription;
        }

        /// <summary>
        /// Copies a local Subscription into a new SFSubscription ready for UpsertSubscription. The
        /// customer is read again from subscription.Customer and must exist, because its Name and
        /// Contact_SFID__c are used without a null check.
        /// </summary>
        public static SFSubscription CreateSubscription(Subscription subscription)
        {
            SFSubscription sfSubscription = new SFSubscription();
            if (!String.IsNullOrWhiteSpace(subscription.Subscription_SFID__c))
                sfSubscription.ID = subscription.Subscription_SFID__c;
            Customer customer = Business.GetCustomerByID(subscription.Customer);
            // Joins the customer name and the subscription name; for example, customer A and
            // subscription B give "A ~ B".
            sfSubscription.Name = customer.Name + " ~ " + subscription.Name;
            sfSubscription.Code__c = subscription.Code;
            sfSubscription.ActiveUsers__c = subscription.ActiveUsers;
            sfSubscription.CurrencyCode__c = subscription.CurrencyCode;
            sfSubscription.ExpiresOn__c = subscription.ExpiresOn;
            sfSubscription.HostingExpiresOn__c = subscription.HostingExpiresOn;
            sfSubscription.IsStandalone__c = subscription.IsStandalone;
            sfSubscription.LicensedUsers__c = subscription.LicensedUsers;
            sfSubscription.Price__c = subscription.Price;
            sfSubscription.IsEval__c = subscription.IsEval;
            // Stores the customer's Salesforce contact id, the same value the productCode overload
            // of GetFromSalesforce filters on, so a record written here can be found by that
            // lookup.
            sfSubscription.Customer__c = customer.Contact_SFID__c;
            sfSubscription.SettingPage__c = subscription.SettingPage;
            sfSubscription.SubscriptionType__c = subscription.SubscriptionType__c;
            // DocumentationLink, HelpLink, SetupLink and the Max and Used counters are not set
            // here and keep their field defaults.
            sfSubscription.Comment__c = subscription.Comment;
            return sfSubscription;
        }

        #endregion
        #region PROPERTIES
        public int ActiveUsers__c
        {
            get
            {
                return m_ActiveUsers;
            }
            set
            {
                m_ActiveUsers = value;
            }
        }

        public int Code__c
        {
            get
            {
                return m_Code;
            }
            set
            {
                m_Code = value;
            }
        }

        public string Comment__c
        {
            get
            {
                return m_Comment;
            }
            set
            {
                m_Comment = value;
            }
        }

        public string CurrencyCode__c
        {
            get
            {
                return m_CurrencyCode;
            }
            set
            {
                m_CurrencyCode = value;
            }
        }

        public string DocumentationLink__c
        {
            get
            {
                return m_DocumentationLink;
            }
            set
            {
                m_DocumentationLink = value;
            }
        }

        public DateTime ExpiresOn__c
        {
            get
            {
                return m_ExpiresOn;
            }
            set
            {
                m_ExpiresOn = value;
            }
        }

        public string HelpLink__c
        {
            get
            {
                return m_HelpLink;
            }
            set
            {
                m_HelpLink = value;
            }
        }

        public DateTime HostingExpiresOn__c
        {
            get
            {
                return m_HostingExpiresOn;
            }
            set
            {
                m_HostingExpiresOn = value;
            }
        }

        public int LicensedUsers__c
        {
            get
            {
                return m_LicensedUsers;
            }
            set
            {
                m_LicensedUsers = value;
            }
        }

        public int MaxBandwidth__c
        {
            get
            {
                return m_MaxBandwidth;
            }
            set
            {
                m_MaxBandwidth = value;
            }
        }

        public int MaxRecords__c
        {
            get
            {
                return m_MaxRecords;
            }
            set
            {
                m_MaxRecords = value;
            }
        }

        public int MaxServers__c
        {
            get
            {
                return m_MaxServers;
            }
            set
            {
                m_MaxServers = value;
            }
        }

        public decimal Price__c
        {
            get
            {
                return m_Price;
            }
            set
            {
                m_Price = value;
            }
        }

        public int UsedBandwidth__c
        {
            get
            {
                return m_UsedBandwidth;
            }
            set
            {
                m_UsedBandwidth = value;
            }
        }

        public int UsedRecords__c
        {
            get
            {
                return m_UsedRecords;
            }
            set
            {
                m_UsedRecords = value;
            }
        }

        public int UsedServers__c
        {
            get
            {
                return m_UsedServers;
            }
            set
            {
                m_UsedServers = value;
            }
        }

        public bool IsEval__c
        {
            get
            {
                return m_IsEval;
            }
            set
            {
                m_IsEval = value;
            }
        }

        public bool IsStandalone__c
        {
            get
            {
                return m_IsStandalone;
            }
            set
            {
                m_IsStandalone = value;
            }
        }

        public string SettingPage__c
        {
            get
            {
                return m_SettingPage;
            }
            set
            {
                m_SettingPage = value;
            }
        }

        public string SetupLink__c
        {
            get
            {
                return m_SetupLink;
            }
            set
            {
                m_SetupLink = value;
            }
        }

        public string Customer__c
        {
            get
            {
                return m_Customer;
            }
            set
            {
                m_Customer = value;
            }
        }

        public string SubscriptionType__c
        {
            get
            {
                return m_Subscription_Type;
            }
            set
            {
                m_Subscription_Type = value;
            }
        }

        #endregion
    }
}
