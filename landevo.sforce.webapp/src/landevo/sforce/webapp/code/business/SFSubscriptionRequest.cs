/*
 * Holds an order's subscription request in the shape of a Salesforce record, with one public
 * backing field per property. GetFromOrder fills a new or passed-in instance from an Order: it
 * sets the stage to "Invoiced", copies codes, counts and ids, and raises every date to at least a
 * fixed early floor. SaveToSalesforceAll hands the customers and the order to
 * Business.WebCreateSFSubscriptionRequest and returns that call's eError.
 */
using System;
using System.Web;
using landevo.platform;
using landevo.sforce.webapps;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapp.Sforce;

namespace landevo.sforce.webapp.code.business
{
    /// <summary>
    /// Names ending in __c follow the Salesforce custom-field convention. CloseDate and StageName
    /// have no suffix, which in Salesforce marks standard fields.
    /// </summary>
    public class SFSubscriptionRequest : eObject
    {
        #region ATTRIBUTE

        /// <summary>
        /// Fields without an initializer start at 0, false, null or DateTime.MinValue. m_strOrgID,
        /// m_strInvoice, m_strSubscription, m_strSubscriptionUnit and m_strStageName start as empty
        /// strings instead.
        /// </summary>
        public int m_iAppCode;
        public bool m_bApproved;
        public DateTime m_dtStandaloneExpiresOn;
        public DateTime m_dtHostingExpiresOn;
        public bool m_bIsStandalone;
        public int m_iLicensedUsers;
        public int m_noOfServer;
        public string m_iOrderId;
        public string m_strOrderType;
        public string m_strOrgID = "";
        public DateTime m_dtPreviousStandaloneExpiresOn;
        public DateTime m_dtPreviousHostingExpiresOn;
        public int m_PreviousLicensedUsers;
        public string m_strInvoice = "";
        public DateTime m_dtInvoiceDate;
        public string m_strSalesOrSupportComment;
        public DateTime m_dtStageChangeDate;
        public string m_strSubscription = "";
        public string m_strSubscriptionUnit = "";
        public int m_iSubscriptionMonths;
        public DateTime m_dtCloseDate;
        public string m_strStageName = "";


        #endregion
        #region PROPERTIES
        
        public int AppCode__c
        {
            get
            {
                return m_iAppCode;
            }
            set
            {
                m_iAppCode = value;
            }
        }


        public bool Approved__c
        {
            get
            {
                return m_bApproved;
            }
            set
            {
                m_bApproved = value;
            }
        }

        public DateTime StandaloneExpiresOn__c
        {
            get
            {
                return m_dtStandaloneExpiresOn;
            }
            set
            {
                m_dtStandaloneExpiresOn = value;
            }
        }

        public DateTime HostingExpiresOn__c
        {
            get
            {
                return m_dtHostingExpiresOn;
            }
            set
            {
                m_dtHostingExpiresOn = value;
            }
        }


        public bool IsStandalone__c
        {
            get
            {
                return m_bIsStandalone;
            }
            set
            {
                m_bIsStandalone = value;
            }
        }

        public int LicensedUsers__c
        {
            get
            {
                return m_iLicensedUsers;
            }
            set
            {
                m_iLicensedUsers = value;
            }
        }

        public int NoOfServer__c
        {
            get
            {
                return m_noOfServer;
            }
            set
            {
                m_noOfServer = value;
            }
        }

        public string OrderId__c
        {
            get
            {
                return m_iOrderId;
            }
            set
            {
                m_iOrderId = value;
            }
        }

        public string OrderType__c
        {
            get
            {
                return m_strOrderType;
            }
            set
            {
                m_strOrderType = value;
            }
        }

        public string OrgID__c
        {
            get
            {
                return m_strOrgID;
            }
            set
            {
                m_strOrgID = value;
            }
        }

        public DateTime PreviousStandaloneExpiresOn__c
        {
            get
            {
                return m_dtPreviousStandaloneExpiresOn;
            }
            set
            {
                m_dtPreviousStandaloneExpiresOn = value;
            }
        }

        public DateTime PrevHostingExpiresOn__c
        {
            get
            {
                return m_dtPreviousHostingExpiresOn;
            }
            set
            {
                m_dtPreviousHostingExpiresOn = value;
            }
        }

        public int PrevLicensedUsers__c
        {
            get
            {
                return m_PreviousLicensedUsers;
            }
            set
            {
                m_PreviousLicensedUsers = value;
            }
        }

        public string Invoice__c
        {
            get
            {
                return m_strInvoice;
            }
            set
            {
                m_strInvoice = value;
            }
        }

        public DateTime InvoiceDate__c
        {
            get
            {
                return m_dtInvoiceDate;
            }
            set
            {
                m_dtInvoiceDate = value;
            }
        }

        public string Sales_Support_Comment__c
        {
            get
            {
                return m_strSalesOrSupportComment;
            }
            set
            {
                m_strSalesOrSupportComment = value;
            }
        }

        public DateTime StageChangeDate__c
        {
            get
            {
                return m_dtStageChangeDate;
            }
            set
            {
                m_dtStageChangeDate = value;
            }
        }

        public string Subscription__c
        {
            get
            {
                return m_strSubscription;
            }
            set
            {
                m_strSubscription = value;
            }
        }

        public string SubscriptionUnit__c
        {
            get
            {
                return m_strSubscriptionUnit;
            }
            set
            {
                m_strSubscriptionUnit = value;
            }
        }

        public int SubscriptionMonths__c
        {
            get
            {
                return m_iSubscriptionMonths;
            }
            set
            {
                m_iSubscriptionMonths = value;
            }
        }

        /// <summary>
        /// GetFromOrder sets this from order.Date, the same value it puts in InvoiceDate__c.
        /// </summary>
        public DateTime CloseDate
        {
            get
            {
                return m_dtCloseDate;
            }
            set
            {
                m_dtCloseDate = value;
            }
        }

        public string StageName
        {
            get
            {
                return m_strStageName;
            }
            set
            {
                m_strStageName = value;
            }
        }

        #endregion
        #region METHOD
        /// <summary>
        /// Reuses the passed request or creates one, then overwrites only the fields mapped from
        /// the order. Approved__c, StageChangeDate__c, Sales_Support_Comment__c and Subscription__c
        /// are left alone, so a reused request keeps its earlier values for them. order must be
        /// non-null.
        /// </summary>
        public static SFSubscriptionRequest GetFromOrder(SFSubscriptionRequest sfSubscriptionRequest, Order order)
        {
            if (sfSubscriptionRequest == null)
                sfSubscriptionRequest = new SFSubscriptionRequest();

            // Every request built here carries the stage "Invoiced", whatever stage a reused
            // instance had before.
            sfSubscriptionRequest.StageName = "Invoiced";
            sfSubscriptionRequest.AppCode__c = order.Code;
            sfSubscriptionRequest.IsStandalone__c = order.IsStandalone;
            sfSubscriptionRequest.LicensedUsers__c = order.LicensedUsers;
            sfSubscriptionRequest.OrgID__c = order.OrgID;
            sfSubscriptionRequest.PrevLicensedUsers__c = order.PrevLicensedUsers;
            // order.Months is cast to int before it is stored.
            sfSubscriptionRequest.SubscriptionMonths__c = (int)order.Months;
            sfSubscriptionRequest.SubscriptionUnit__c = order.Unit;
            // The order number is cast to int and appended to an empty string, which turns it into
            // the text stored as the invoice reference.
            sfSubscriptionRequest.Invoice__c = "" + (int)order.OrderNumber;
            sfSubscriptionRequest.OrderId__c = order.ID;
            sfSubscriptionRequest.OrderType__c = order.OrderType__c;
            sfSubscriptionRequest.NoOfServer__c = order.MaxServers;
            // Serves as the lower bound for every date below. An unset DateTime is
            // DateTime.MinValue, which is below this floor and is replaced by it; a later date
            // passes through unchanged. The comparison is strict, but a value equal to the floor
            // gives the same result either way.
            DateTime earlyDate = new DateTime(1900, 1, 1);
            sfSubscriptionRequest.CloseDate = (order.Date) > earlyDate ? order.Date : earlyDate;
            // The order's ExpiresOn becomes the standalone expiry, so an order with no expiry set
            // yields the floor value here.
            sfSubscriptionRequest.StandaloneExpiresOn__c = (order.ExpiresOn) > earlyDate ? order.ExpiresOn : earlyDate;
            sfSubscriptionRequest.InvoiceDate__c = (order.Date) > earlyDate ? order.Date : earlyDate;
            sfSubscriptionRequest.HostingExpiresOn__c = (order.HostingExpiresOn) > earlyDate ? order.HostingExpiresOn : earlyDate;
            // The previous expiry dates get the same floor, so a first order with no earlier dates
            // sends the floor value instead of DateTime.MinValue.
            sfSubscriptionRequest.PreviousStandaloneExpiresOn__c = (order.PrevExpiresOn) > earlyDate ? order.PrevExpiresOn : earlyDate;
            sfSubscriptionRequest.PrevHostingExpiresOn__c = (order.PrevHostingExpiresOn) > earlyDate ? order.PrevHostingExpiresOn : earlyDate;
            return sfSubscriptionRequest;
        }


        /// <summary>
        /// Passes the logged-in customer, the target customer and the order straight to
        /// Business.WebCreateSFSubscriptionRequest and returns its eError unchanged. It neither
        /// builds nor checks a request itself.
        /// </summary>
        public static eError SaveToSalesforceAll(Customer LoggedInCust, Customer customer, Order order)
        {
            return Business.WebCreateSFSubscriptionRequest(LoggedInCust, customer, order);
        }
        #endregion
    
}
}
