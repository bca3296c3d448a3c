/*
 * Maps customer and order data onto a Salesforce Account and moves it to and from Salesforce
 * through SFService and SFBusiness. GetFromOrder or GetFromCustomer fill an SFAccount from local
 * data; UpsertAccount then converts it to an sObject with the Account object model and calls
 * update when it has an ID or create when it has none; GetFromSalesforce reads an account back by
 * name. The string fields are public and also exposed through matching properties.
 */
using System;
using System.Linq;
using landevo.sforce.webapp;
using landevo.platform;
using System.Xml.Serialization;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapps;

namespace landevo.sforce.webapp.code.business
{
   public class SFAccount : eObject
    {
       public string m_strPhone = "";
       public string m_strOtherPhone = "";
       public string m_strFax = "";
       public string m_strBillingStreet = "";
       public string m_strBillingCity = "";
       public string m_strBillingPostalCode = "";
       public string m_strBillingState = "";
       public string m_strBillingCountry = "";
       public string m_strFirstName = "";
       public string m_strLastName = "";

       public SFAccount()
       {
       }

       /// <summary>
       /// Returns null without calling Salesforce when either argument is null; otherwise the array
       /// comes straight from the service's update or create call.
       /// </summary>
       public static Sforce.SaveResult[] UpsertAccount(SFAccount sfAccount, SFService service)
       {
           Sforce.SaveResult[] result = null;
           Sforce.sObject[] accounts = null;

           if (service != null && sfAccount != null)
           {
               // A non-empty ID selects update and a null or empty one selects create; the two
               // conversions differ only in the third flag passed to GetSFObjects.
               if (sfAccount.ID != null && sfAccount.ID != String.Empty)
               {
                   accounts = SFBusiness.GetSFObjects(new eObject[] { sfAccount }, SFBusiness.GetObjectModel(service, "Account"), false, true);
                   result = service.Service.update(accounts);
               }
               else
               {
                   accounts = SFBusiness.GetSFObjects(new eObject[] { sfAccount }, SFBusiness.GetObjectModel(service, "Account"), true, true);
                   result = service.Service.create(accounts);
               }
           }
           return result;
       }

       /// <summary>
       /// Copies the order's organisation and contact data onto the given account, or onto a new
       /// one when null is passed; the ID is left untouched, and order is read without a null
       /// check.
       /// </summary>
       public static SFAccount GetFromOrder(SFAccount sfAccount, Order order)
       {
           if (sfAccount == null)
               sfAccount = new SFAccount();

           sfAccount.Name = order.OrgName;
           sfAccount.Phone = order.Phone;
           sfAccount.OtherPhone__c = order.Phone2;
           sfAccount.Fax = order.Fax;
           // Address and Address2 are always joined with a comma, so an empty Address2 still
           // leaves it: "1 Main St" and "" give "1 Main St, ".
           sfAccount.BillingStreet = order.Address + ", " + order.Address2;
           sfAccount.BillingCity = order.City;
           sfAccount.BillingPostalCode = order.Zip;
           sfAccount.BillingState = order.State;
           sfAccount.BillingCountry = order.Country;

           return sfAccount;
       }

       /// <summary>
       /// Looks up the account by exact name with a query over every queryable Account field and
       /// returns the first result converted to SFAccount, or null when the service or name is
       /// missing or nothing matches.
       /// </summary>
       public static SFAccount GetFromSalesforce(string strName, SFService service)
       {
           Sforce.sObject[] accounts = null;

           if (service != null && strName != null && strName != "")
           {
               string objName = "Account";
               SFBusiness.ObjectModel objModel = SFBusiness.GetObjectModel(service, objName);
               string strAllQueryableFields = objModel.QueryableFieldsList;
               // Backslashes are doubled before quotes are escaped so the added escapes are not
               // doubled again: O'Brien becomes O\'Brien inside the quoted literal. {1} takes the
               // field list and {0} the escaped name.
               string strQuery = String.Format("Select {1} from Account a where a.Name ='{0}'", strName.Replace("\\", "\\\\").Replace("'", "\\'"), strAllQueryableFields);

               accounts = SFBusiness.Query(service, strQuery);
           }

           eObject[] eobjAccountObj = null;

           if (accounts != null && accounts.Length != 0)
           {
               eobjAccountObj = SFBusiness.GetEObjects(accounts, typeof(SFAccount), service.Package.Name);
               SFAccount sfAccount = (SFAccount)eobjAccountObj[0];

               return sfAccount;
           }
           else
               return null;
       }

       /// <summary>
       /// Only an account passed in gets its ID from customer.Account_SFID__c; a newly created one
       /// is not given that ID, and customer is read without a null check.
       /// </summary>
       public static SFAccount GetFromCustomer(SFAccount sfAccount, Customer customer)
       {
           if (sfAccount == null)
               sfAccount = new SFAccount();
           else
               sfAccount.ID = customer.Account_SFID__c;

           sfAccount.Name = customer.OrgName;
           sfAccount.Phone = customer.Phone;
           sfAccount.OtherPhone__c = customer.Phone2;
           sfAccount.Fax = customer.Fax;
           sfAccount.BillingStreet = customer.Address + ", " + customer.Address2;
           sfAccount.BillingCity = customer.City;
           sfAccount.BillingPostalCode = customer.Zip;
           sfAccount.BillingState = customer.State;
           sfAccount.BillingCountry = customer.Country;

           return sfAccount;
       }

       public string Phone
       {
           get { return m_strPhone; }
           set { m_strPhone = value; }
       }

       public string OtherPhone__c
       {
           get { return m_strOtherPhone; }
           set { m_strOtherPhone = value; }
       }

       public string Fax
       {
           get { return m_strFax; }
           set { m_strFax = value; }
       }

       public string BillingStreet
       {
           get { return m_strBillingStreet; }
           set { m_strBillingStreet = value; }
       }

       public string BillingCity
       {
           get { return m_strBillingCity; }
           set { m_strBillingCity = value; }
       }

       public string BillingPostalCode
       {
           get { return m_strBillingPostalCode; }
           set { m_strBillingPostalCode = value; }
       }

       public string BillingState
       {
           get { return m_strBillingState; }
           set { m_strBillingState = value; }
       }

       public string BillingCountry
       {
           get { return m_strBillingCountry; }
           set { m_strBillingCountry = value; }
       }

       /// <summary>
       /// Not set by GetFromOrder or GetFromCustomer.
       /// </summary>
       public string FirstName
       {
           get { return m_strFirstName; }
           set { m_strFirstName = value; }
       }

       public string LastName
       {
           get { return m_strLastName; }
           set { m_strLastName = value; }
       }
    }
}
