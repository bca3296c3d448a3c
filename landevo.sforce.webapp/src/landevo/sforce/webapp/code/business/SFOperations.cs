/*
 * Maps portal customers, subscriptions and orders to web-service record types and sends them
 * through a SOAP client under a cached admin session. Default and GetResetSession build instances
 * from the session cached under the SFAdminLogin setting, keeping its URL and session header. Each
 * upsert method creates a new client from the SFWebServiceFTPAttachment endpoint configuration,
 * copies only the session ID into a fresh header, and returns the Error the service writes back.
 * The static Get* mappers look up related customer, subscription or order records through Business
 * and fill the generated types. They set each *Specified flag so that value-typed fields are
 * serialized.
 */
using System;
using System.Configuration;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using landevo.platform;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapp.code.WebServices.Public;
using landevo.sforce.webapp.code.WebServices.Public.FTPAttachments.v10;
using landevo.sforce.webapp.SFWebServiceFTPAttachment;
using landevo.sforce.webapps;

namespace landevo.sforce.webapp.code.business
{
    /// <summary>
    /// [Serializable] covers every field for binary serialization, while [DataContract] limits
    /// data-contract serialization to the three DataMember fields: user name, password and API URL.
    /// </summary>
    [Serializable()]
    [DataContract]
    public class SFOperations
    {
        [DataMember]
        private string _Username;

        [DataMember]
        private string _Password;

        [DataMember]
        private string _ApiUrl;

        /// <summary>
        /// Default is shared by every caller in the AppDomain, and _ClientHeader is a public
        /// mutable field, so a header change made through Default is seen by all its users.
        /// </summary>
        public static readonly SFOperations Default;
        private Sforce.QueryOptions _QueryOptions;
        private Sforce.MruHeader _MruHeader;
        /// <summary>
        /// Supplies the session ID that every upsert sends. It is null when no admin session was
        /// cached, and each upsert then throws NullReferenceException when it reads sessionId.
        /// </summary>
        public Sforce.SessionHeader _ClientHeader;
        private DateTime _LastAccess;

        /// <summary>
        /// Runs once per AppDomain on first use of SFOperations. It reads the admin session cached
        /// under the SFAdminLogin setting. If that entry is missing, service stays null and Default
        /// is built without a URL or session header; use GetResetSession once the session is cached.
        /// </summary>
        static SFOperations()
        {
            SFService service = null;
            object obj = null;
            // TryGetValue only tests whether the key is present. The entry is then read again by
            // indexer and cast, so an entry of another type throws InvalidCastException.
            if (SFService.SFAdminSession.TryGetValue(ConfigurationManager.AppSettings["SFAdminLogin"], out obj))
                service = (SFService)SFService.SFAdminSession[ConfigurationManager.AppSettings["SFAdminLogin"]];

            // The SFAdminLogin value serves as both the cache key and the stored user name.
            Default = new SFOperations(service, ConfigurationManager.AppSettings["SFAdminLogin"], ConfigurationManager.AppSettings["SFAdminPwd"]);
        }

        private SFOperations(SFService service, string strUsername, string strPassword)
        {
            // URL and header both come from service.Service, so they always describe the same
            // session. A null service gives null for both.
            _ApiUrl = service != null ? service.Service.Url : null;
            _Username = strUsername;
            _Password = strPassword;
            _ClientHeader = service != null ? service.Service.SessionHeaderValue : null;
        }


        /// <summary>
        /// Builds a fresh instance from whatever admin session is cached now, unlike Default, which
        /// keeps the session captured at type initialization. If the cache entry is absent, the
        /// instance has no URL or session header.
        /// </summary>
        public static SFOperations GetResetSession()
        {
            SFService service = null;
            object obj = null;
            // The lookup repeats on every call and nothing is cached, so a caller that keeps the
            // result keeps its session until it calls again.
            if (SFService.SFAdminSession.TryGetValue(ConfigurationManager.AppSettings["SFAdminLogin"], out obj))
                service = (SFService)SFService.SFAdminSession[ConfigurationManager.AppSettings["SFAdminLogin"]];
            return new SFOperations(service, ConfigurationManager.AppSettings["SFAdminLogin"], ConfigurationManager.AppSettings["SFAdminPwd"]);
        }

        /// <summary>
        /// Upserts the account contact.
        /// </summary>
        /// <param name="account">The account.</param>
        /// <param name="contact">The contact.</param>
        /// <returns></returns>
        public Error UpsertAccountContact(Account account, Contact contact)
        {
            // A new client is built on each call from the endpoint configuration named
            // SFWebServiceFTPAttachment. If that name is missing from the service model
            // configuration, the constructor throws.
            SFWebServiceFTPAttachmentPortTypeClient client = new SFWebServiceFTPAttachmentPortTypeClient("SFWebServiceFTPAttachment");
            SessionHeader header = new SessionHeader();
            Error error = new Error();

            // Only sessionId is copied into the new header. Any other values on _ClientHeader are
            // not sent.
            header.sessionId = _ClientHeader.sessionId;
            // Null goes to the three parameters between the header and the records. The out
            // argument replaces the placeholder Error created above, so the caller gets exactly
            // what the service returned.
            client.WebUpsertAccountContact(header, null, null, null, account, contact, out error);
            return error;
        }

        /// <summary>
        /// Upserts the account contact subscription.
        /// </summary>
        /// <param name="account">The account.</param>
        /// <param name="contact">The contact.</param>
        /// <param name="subscription">The subscription.</param>
        /// <returns></returns>
        public Error UpsertAccountContactSubscription(Account account, Contact contact, SFWebServiceFTPAttachment.Subscription__c subscription)
        {
            SFWebServiceFTPAttachmentPortTypeClient client = new SFWebServiceFTPAttachmentPortTypeClient("SFWebServiceFTPAttachment");
            SessionHeader header = new SessionHeader();
            Error error = new Error();

            header.sessionId = _ClientHeader.sessionId;
            // Follows the same pattern as UpsertAccountContact, with the subscription sent as one
            // more record in the same call.
            client.WebUpsertAccountContactSub(header, null, null, null, account, contact, subscription, out error);
            return error;
        }

        /// <summary>
        /// Upserts the account contact subscription order.
        /// </summary>
        /// <param name="account">The account.</param>
        /// <param name="contact">The contact.</param>
        /// <param name="subscription">The subscription.</param>
        /// <param name="opportunity">The opportunity.</param>
        /// <returns></returns>
        public Error AccountContactUpsertOrder(Account account, Contact contact, SFWebServiceFTPAttachment.Subscription__c subscription, Opportunity opportunity)
        {
            SFWebServiceFTPAttachmentPortTypeClient client = new SFWebServiceFTPAttachmentPortTypeClient("SFWebServiceFTPAttachment");
            SessionHeader header = new SessionHeader();
            Error error = new Error();

            header.sessionId = _ClientHeader.sessionId;
            // Account, contact, subscription and opportunity travel together in one
            // WebUpsertAccountContactSubOpp request.
            client.WebUpsertAccountContactSubOpp(header, null, null, null, account, contact, subscription, opportunity, out error);
            return error;
        }

        /// <summary>
        /// Upserts the opportunity.
        /// </summary>
        /// <param name="opp">The opp.</param>
        /// <returns></returns>
        public Error UpsertOpportunity(Opportunity opp)
        {
            // The single opportunity is wrapped in a one-element array so it goes through the same
            // WebUpsertOpportunity operation as the array overload.
            Opportunity[] arrOpp = new Opportunity[1];
            arrOpp[0] = opp;
            SFWebServiceFTPAttachmentPortTypeClient client = new SFWebServiceFTPAttachmentPortTypeClient("SFWebServiceFTPAttachment");
            SessionHeader header = new SessionHeader();
            Error error = new Error();

            header.sessionId = _ClientHeader.sessionId;
            client.WebUpsertOpportunity(header, null, null, null, arrOpp, out error);
            return error;
        }

        /// <summary>
        /// Upserts the opportunity.
        /// </summary>
        /// <param name="opportunity">The opportunity.</param>
        /// <returns></returns>
        public Error UpsertOpportunity(Opportunity[] opportunity)
        {
            SFWebServiceFTPAttachmentPortTypeClient client = new SFWebServiceFTPAttachmentPortTypeClient("SFWebServiceFTPAttachment");
            SessionHeader header = new SessionHeader();
            Error error = new Error();

            header.sessionId = _ClientHeader.sessionId;
            // The array is passed as given, and all its elements go to the service in one request.
            client.WebUpsertOpportunity(header, null, null, null, opportunity, out error);
            return error;
        }

        /// <summary>
        /// Upserts the account contact subscription request.
        /// </summary>
        /// <param name="account">The account.</param>
        /// <param name="contact">The contact.</param>
        /// <param name="subscription">The subscription.</param>
        /// <param name="subscriptionRequest">The subscription request.</param>
        /// <returns></returns>
        public Error AccountContactUpsertOrderSubscriptionRequest(Account account, Contact contact, SFWebServiceFTPAttachment.Subscription__c subscription, SubscriptionRequest__c subscriptionRequest)
        {
            SFWebServiceFTPAttachmentPortTypeClient client = new SFWebServiceFTPAttachmentPortTypeClient("SFWebServiceFTPAttachment");
            SessionHeader header = new SessionHeader();
            Error error = new Error();

            header.sessionId = _ClientHeader.sessionId;
            // Same shape as AccountContactUpsertOrder, but a SubscriptionRequest__c is sent in
            // place of the opportunity.
            client.WebUpsertAccountContactSubRequest(header, null, null, null, account, contact, subscription, subscriptionRequest, out error);
            return error;
        }

        /// <summary>
        /// Upserts the subscription request.
        /// </summary>
        /// <param name="subRequest">The sub request.</param>
        /// <returns></returns>
        public Error UpsertSubscriptionRequest(SubscriptionRequest__c subRequest)
        {
            // A one-element array lets the single request share the WebUpsertSubscriptionRequest
            // operation with the array overload.
            SubscriptionRequest__c[] arrSubRequest = new SubscriptionRequest__c[1];
            arrSubRequest[0] = subRequest;

            SFWebServiceFTPAttachmentPortTypeClient client = new SFWebServiceFTPAttachmentPortTypeClient("SFWebServiceFTPAttachment");
            SessionHeader header = new SessionHeader();
            Error error = new Error();

            header.sessionId = _ClientHeader.sessionId;
            client.WebUpsertSubscriptionRequest(header, null, null, null, arrSubRequest, out error);
            return error;
        }

        /// <summary>
        /// Upserts the subscription request.
        /// </summary>
        /// <param name="arrSubRequest">The arr sub request.</param>
        /// <returns></returns>
        public Error UpsertSubscriptionRequest(SubscriptionRequest__c[] arrSubRequest)
        {
            SFWebServiceFTPAttachmentPortTypeClient client = new SFWebServiceFTPAttachmentPortTypeClient("SFWebServiceFTPAttachment");
            SessionHeader header = new SessionHeader();
            Error error = new Error();

            header.sessionId = _ClientHeader.sessionId;
            client.WebUpsertSubscriptionRequest(header, null, null, null, arrSubRequest, out error);
            return error;
        }

        /// <summary>
        /// Gets the SF account.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <returns></returns>
        public static SFWebServiceFTPAttachment.Account GetSFAccount(Customer customer)
        {
            SFWebServiceFTPAttachment.Account account = new SFWebServiceFTPAttachment.Account();
            // A null account SF ID is sent as an empty string rather than null.
            account.Id = customer.Account_SFID__c == null ? "" : customer.Account_SFID__c;
            account.Name = customer.OrgName;
            account.Phone = customer.Phone;
            account.OtherPhone__c = customer.Phone2;
            account.Fax = customer.Fax;
            // The two address parts are always joined with ", ", and null parts become empty
            // strings in concatenation. Address "A" with a null Address2 therefore gives "A, ",
            // and two nulls give ", ".
            account.BillingStreet = customer.Address + ", " + customer.Address2;
            account.BillingCity = customer.City;
            account.BillingPostalCode = customer.Zip;
            account.BillingState = customer.State;
            account.BillingCountry = customer.Country;
            account.Portal_Id__c = customer.ID;
            return account;
        }

        /// <summary>
        /// Gets the SF contact.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <returns></returns>
        public static SFWebServiceFTPAttachment.Contact GetSFContact(Customer customer)
        {
            SFWebServiceFTPAttachment.Contact contact = new SFWebServiceFTPAttachment.Contact();
            // A null contact SF ID is sent as an empty string, as for the account.
            contact.Id = customer.Contact_SFID__c == null ? "" : customer.Contact_SFID__c;
            // Last space-separated token becomes LastName; earlier tokens are joined with a single
            // space. Example: "Mary Ann Smith" gives FirstName "Mary Ann" and LastName "Smith".
            // A one-word name gives an empty FirstName. A null or empty name leaves LastName
            // unset.
            string[] arrName = null; string firstName = "";
            if (!(customer.Name == null || customer.Name == ""))
                arrName = customer.Name.Split(' ');
            if (arrName != null && arrName.Length > 0)
                contact.LastName = arrName[arrName.Length - 1];
            // Consecutive spaces produce empty tokens: "A  B" splits into A, empty, B, so
            // FirstName becomes "A " and LastName "B". A trailing space makes LastName empty.
            for (int i = 0; arrName != null && i < (arrName.Length - 1); i++)
                firstName += (i > 0 ? " " : "") + arrName[i];
            contact.FirstName = firstName;
            contact.Email = customer.Email;
            contact.Phone = customer.Phone;
            contact.OtherPhone = customer.Phone2;
            contact.Fax = customer.Fax;
            contact.Portal_Id__c = customer.ID;
            return contact;
        }
        /// <summary>
        /// Gets the SF subscription.
        /// </summary>
        /// <param name="subscription">The subscription.</param>
        /// <returns></returns>
        public static SFWebServiceFTPAttachment.Subscription__c GetSFSubscription(Subscription subscription)
        {
            // Looks up the customer from subscription.Customer and delegates to the two-argument
            // overload, which looks that customer up again.
            Customer customer = Business.GetCustomerByID(subscription.Customer);
            SFWebServiceFTPAttachment.Subscription__c boSubscription = GetSFSubscription(customer, subscription);
            return boSubscription;
        }
        /// <summary>
        /// Gets the SF subscription.
        /// </summary>
        /// <param name="subscription">The subscription.</param>
        /// <param name="customer">The customer.</param>
        /// <returns></returns>
        public static SFWebServiceFTPAttachment.Subscription__c GetSFSubscription(Customer customer, Subscription subscription)
        {

            SFWebServiceFTPAttachment.Subscription__c objSFSubscription = new SFWebServiceFTPAttachment.Subscription__c();
            objSFSubscription.Id = subscription.Subscription_SFID__c == null ? "" : subscription.Subscription_SFID__c;
            // cust is looked up from subscription.Customer, independently of the customer
            // argument. Name uses the argument while Customer__c uses cust's contact ID, so the
            // two can describe different customers when the argument does not match. A null lookup
            // result throws where Contact_SFID__c is read.
            Customer cust = Business.GetCustomerByID(subscription.Customer);
            // Starts with no fields to clear. In the Salesforce SOAP API, fields named in
            // fieldsToNull are set to null on the saved record.
            objSFSubscription.fieldsToNull = new string[0];
            // Customer "Acme" and subscription "Pro" give the name "Acme ~ Pro".
            objSFSubscription.Name = customer.Name + " ~ " + subscription.Name;
            objSFSubscription.Code__c = subscription.Code;
            // Setting a *Specified flag makes the XML serializer emit the matching value-typed
            // field. While the flag is false, the field is left out of the request whatever its
            // value.
            objSFSubscription.Code__cSpecified = true;
            objSFSubscription.ActiveUsers__c = subscription.ActiveUsers;
            objSFSubscription.ActiveUsers__cSpecified = true;
            objSFSubscription.CurrencyCode__c = subscription.CurrencyCode;
            objSFSubscription.ExpiresOn__c = subscription.ExpiresOn;
            objSFSubscription.ExpiresOn__cSpecified = true;
            objSFSubscription.HostingExpiresOn__c = subscription.HostingExpiresOn;
            objSFSubscription.HostingExpiresOn__cSpecified = true;
            objSFSubscription.IsStandalone__c = subscription.IsStandalone;
            objSFSubscription.IsStandalone__cSpecified = true;
            objSFSubscription.LicensedUsers__c = subscription.LicensedUsers;
            objSFSubscription.LicensedUsers__cSpecified = true;
            objSFSubscription.Price__c = Convert.ToDouble(subscription.Price);
            objSFSubscription.Price__cSpecified = true;
            objSFSubscription.IsEval__c = subscription.IsEval;
            objSFSubscription.IsEval__cSpecified = true;
            objSFSubscription.Customer__c = cust.Contact_SFID__c;
            objSFSubscription.SettingPage__c = subscription.SettingPage;
            // Only the first character is upper-cased: "monthly" becomes "Monthly" and "mONTHLY"
            // becomes "MONTHLY". A leading space is kept as is, and a null, empty or
            // whitespace-only type is sent as an empty string.
            if (!string.IsNullOrWhiteSpace(subscription.SubscriptionType__c))
                objSFSubscription.SubscriptionType__c = char.ToUpper(subscription.SubscriptionType__c[0]) + subscription.SubscriptionType__c.Substring(1);
            else
                objSFSubscription.SubscriptionType__c = "";
            // A blank comment replaces the empty fieldsToNull with a list naming Comment__c, so
            // the stored comment is cleared instead of being left unchanged. A non-blank comment
            // is sent as text and nothing is cleared.
            if (string.IsNullOrWhiteSpace(subscription.Comment))
                objSFSubscription.fieldsToNull = new string[] { "Comment__c" };
            else
                objSFSubscription.Comment__c = subscription.Comment;
            objSFSubscription.MaxServers__c = subscription.MaxServers;
            objSFSubscription.MaxServers__cSpecified = true;
            objSFSubscription.Portal_Id__c = subscription.ID;
            return objSFSubscription;
        }

        /// <summary>
        /// Gets the SF opportunity.
        /// </summary>
        /// <param name="order">The order.</param>
        /// <returns></returns>
        public static SFWebServiceFTPAttachment.Opportunity GetSFOpportunity(Order order)
        {
            // Looks up the customer from order.Customer and delegates to the two-argument
            // overload.
            Customer customer = Business.GetCustomerByID(order.Customer);
            SFWebServiceFTPAttachment.Opportunity oppOrder = GetSFOpportunity(customer, order);
            return oppOrder;
        }

        /// <summary>
        /// Gets the SF opportunity.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <param name="order">The order.</param>
        /// <returns></returns>
        public static SFWebServiceFTPAttachment.Opportunity GetSFOpportunity(Customer customer, Order order)
        {
            SFWebServiceFTPAttachment.Opportunity opp = new SFWebServiceFTPAttachment.Opportunity();
            // A null opportunity SF ID is sent as an empty string.
            opp.Id = order.Opportunity_SFID__c == null ? "" : order.Opportunity_SFID__c;
            Customer cust = Business.GetCustomerByID(order.Customer);
            string subOrderType = "";

            Subscription subscription = Business.GetSubscriptionByID(order.Subscription);

            if (subscription != null && subscription.AppliedOrder != null)
            {
                Order orderForSubscription = Business.GetOrderByID(subscription.AppliedOrder);
                subOrderType = orderForSubscription.OrderType__c;
            }

            // The name is the order number, org name and product, followed by the previous and
            // current expiry dates. Order 1042, org "Acme" and product "Pro" give "1042-Acme-Pro_"
            // plus the two dates joined by "-". In a .NET custom format, "/" is replaced by the
            // current culture's date separator, so the separator varies with culture.
            opp.Name = (int)order.OrderNumber + "-" + customer.OrgName + "-" + order.Product + "_" +
                order.PrevExpiresOn.Date.ToString("MM/dd/yyyy") + "-" + order.ExpiresOn.Date.ToString("MM/dd/yyyy");
            opp.CurrencyIsoCode = order.CurrencyCode;
            opp.Amount = Convert.ToDouble(order.Total);
            opp.AmountSpecified = true;
            opp.AppCode__c = order.Code;
            opp.AppCode__cSpecified = true;
            opp.IsStandalone__c = order.IsStandalone;
            opp.IsStandalone__cSpecified = true;
            opp.LicensedUsers__c = Convert.ToDouble(order.LicensedUsers);
            opp.LicensedUsers__cSpecified = true;
            opp.MaxBandwidth__c = Convert.ToDouble(order.MaxBandwidth);
            opp.MaxBandwidth__cSpecified = true;
            opp.MaxRecords__c = Convert.ToDouble(order.MaxRecords);
            opp.MaxRecords__cSpecified = true;
            opp.MaxServers__c = Convert.ToDouble(order.MaxServers);
            opp.MaxServers__cSpecified = true;
            opp.OrgID__c = order.OrgID;
            opp.PaymentReference__c = order.TransactionID;
            opp.PrevLicensedUsers__c = Convert.ToDouble(order.PrevLicensedUsers);
            opp.PrevLicensedUsers__cSpecified = true;
            opp.Price__c = Convert.ToDouble(order.Price);
            opp.Price__cSpecified = true;
            opp.SubscriptionMonths__c = Convert.ToDouble(order.Months);
            opp.SubscriptionMonths__cSpecified = true;
            opp.SubscriptionUnit__c = order.Unit;
            opp.UpgradePrice__c = Convert.ToDouble(order.UpgradePrice);
            opp.UpgradePrice__cSpecified = true;
            // Invoice__c holds the same order number that starts Name, as text.
            opp.Invoice__c = (int)order.OrderNumber + "";

            opp.OrderId__c = order.ID;
            opp.OrderType__c = order.OrderType__c;
            opp.Sales_Support_Comment__c = order.Comment;

            opp.Approved__c = order.IsApproved;
            opp.Approved__cSpecified = true;
            opp.StageName = order.StageName;
            // Every opportunity gets the fixed proposal type "Product".
            opp.Proposal_Type__c = "Product";

            // minDateTime is a floor for every date sent. Any date on or before it, such as an
            // unset DateTime equal to DateTime.MinValue, is replaced by minDateTime.
            DateTime minDateTime = new DateTime(1900, 1, 1);

            opp.CloseDate = (order.Date > minDateTime ? order.Date : minDateTime);
            opp.CloseDateSpecified = true;
            opp.ExpiresOn__c = (order.ExpiresOn > minDateTime ? order.ExpiresOn : minDateTime);
            opp.ExpiresOn__cSpecified = true;
            // Both InvoiceDate__c and CloseDate come from order.Date under the same floor.
            opp.InvoiceDate__c = (order.Date > minDateTime ? order.Date : minDateTime);
            opp.InvoiceDate__cSpecified = true;
            opp.HostingExpiresOn__c = (order.HostingExpiresOn > minDateTime ? order.HostingExpiresOn : minDateTime);
            opp.HostingExpiresOn__cSpecified = true;
            opp.PrevExpiresOn__c = (order.PrevExpiresOn > minDateTime ? order.PrevExpiresOn : minDateTime);
            opp.PrevExpiresOn__cSpecified = true;
            opp.PrevHostingExpiresOn__c = (order.PrevHostingExpiresOn > minDateTime ? order.PrevHostingExpiresOn : minDateTime);
            opp.PrevHostingExpiresOn__cSpecified = true;
            return opp;
        }

        /// <summary>
        /// Gets the SF subscription request.
        /// </summary>
        /// <param name="order">The order.</param>
        /// <returns></returns>
        public static SFWebServiceFTPAttachment.SubscriptionRequest__c GetSFSubscriptionRequest(Order order)
        {
            // Looks up the customer from order.Customer and delegates to the two-argument
            // overload.
            Customer customer = Business.GetCustomerByID(order.Customer);
            SFWebServiceFTPAttachment.SubscriptionRequest__c subRequest = GetSFSubscriptionRequest(customer, order);
            return subRequest;
        }

        /// <summary>
        /// Gets the SF subscription request.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <param name="order">The order.</param>
        /// <returns></returns>
        public static SFWebServiceFTPAttachment.SubscriptionRequest__c GetSFSubscriptionRequest(Customer customer, Order order)
        {
            SFWebServiceFTPAttachment.SubscriptionRequest__c subRequest = new SFWebServiceFTPAttachment.SubscriptionRequest__c();
            // The Id comes from order.Opportunity_SFID__c, the same field GetSFOpportunity uses
            // for the opportunity Id. A null value is sent as an empty string.
            subRequest.Id = order.Opportunity_SFID__c == null ? "" : order.Opportunity_SFID__c;
            Customer cust = Business.GetCustomerByID(order.Customer);
            string subOrderType = "";

            Subscription subscription = Business.GetSubscriptionByID(order.Subscription);

            if (subscription != null && subscription.AppliedOrder != null)
            {
                Order orderForSubscription = Business.GetOrderByID(subscription.AppliedOrder);
                subOrderType = orderForSubscription.OrderType__c;
            }

            // Uses the same name format as GetSFOpportunity, so an opportunity and a request built
            // from one order get identical names.
            subRequest.Name = (int)order.OrderNumber + "-" + customer.OrgName + "-" + order.Product + "_" +
                order.PrevExpiresOn.Date.ToString("MM/dd/yyyy") + "-" + order.ExpiresOn.Date.ToString("MM/dd/yyyy");
            subRequest.CurrencyIsoCode = order.CurrencyCode;
            // Unlike the opportunity, this record carries no amount, price, upgrade price,
            // bandwidth or record limits. MaxServers is sent as No_of_servers__c further down.
            subRequest.AppCode__c = order.Code;
            subRequest.AppCode__cSpecified = true;
            subRequest.Is_Standalone__c = order.IsStandalone;
            subRequest.Is_Standalone__cSpecified = true;
            subRequest.LicensedUsers__c = Convert.ToDouble(order.LicensedUsers);
            subRequest.LicensedUsers__cSpecified = true;
            subRequest.OrgID__c = order.OrgID;
            subRequest.PreviousLicensedUsers__c = Convert.ToDouble(order.PrevLicensedUsers);
            subRequest.PreviousLicensedUsers__cSpecified = true;
            subRequest.SubscriptionMonths__c = Convert.ToDouble(order.Months);
            subRequest.SubscriptionMonths__cSpecified = true;
            subRequest.SubscriptionUnit__c = order.Unit;
            subRequest.Invoice__c = (int)order.OrderNumber + "";

            subRequest.OrderId__c = order.ID;
            subRequest.OrderType__c = order.OrderType__c;
            subRequest.Sales_Support_Comment__c = order.Comment;

            subRequest.Approved__c = order.IsApproved;
            subRequest.Approved__cSpecified = true;
            subRequest.StageName__c = order.StageName;
            subRequest.No_of_servers__c = Convert.ToDouble(order.MaxServers);
            subRequest.No_of_servers__cSpecified = true;

            // Applies the same minDateTime floor as GetSFOpportunity. ExpiresOn maps to
            // StandaloneExpiresOn__c and PrevExpiresOn to PreviousStandaloneExpiresOn__c.
            DateTime minDateTime = new DateTime(1900, 1, 1);

            subRequest.CloseDate__c = (order.Date > minDateTime ? order.Date : minDateTime);
            subRequest.CloseDate__cSpecified = true;
            subRequest.StandaloneExpiresOn__c = (order.ExpiresOn > minDateTime ? order.ExpiresOn : minDateTime);
            subRequest.StandaloneExpiresOn__cSpecified = true;
            // Both InvoiceDate__c and CloseDate__c come from order.Date.
            subRequest.InvoiceDate__c = (order.Date > minDateTime ? order.Date : minDateTime);
            subRequest.InvoiceDate__cSpecified = true;
            subRequest.Hosting_Expires_On__c = (order.HostingExpiresOn > minDateTime ? order.HostingExpiresOn : minDateTime);
            subRequest.Hosting_Expires_On__cSpecified = true;
            subRequest.PreviousStandaloneExpiresOn__c = (order.PrevExpiresOn > minDateTime ? order.PrevExpiresOn : minDateTime);
            subRequest.PreviousStandaloneExpiresOn__cSpecified = true;
            subRequest.PreviousHostingExpiresOn__c = (order.PrevHostingExpiresOn > minDateTime ? order.PrevHostingExpiresOn : minDateTime);
            subRequest.PreviousHostingExpiresOn__cSpecified = true;
            return subRequest;
        }
    }
}
