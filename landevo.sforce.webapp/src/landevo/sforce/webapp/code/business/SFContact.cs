/*
 * Maps customer and order data onto a Salesforce Contact and moves it to and from Salesforce
 * through SFService and SFBusiness. GetFromOrder or GetFromCustomer fill an SFContact, splitting
 * the full name into first and last name; UpsertContact converts it with the Contact object model
 * and updates or creates it depending on whether it has an ID; GetFromSalesforce reads one back by
 * email.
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
    public class SFContact : eObject
    {
        public string m_strEmail = "";
        public string m_strFirstName = "";
        public string m_strLastName = "";
        public string m_strAccountId = "";
        public string m_strPhone = "";
        public string m_strOtherPhone = "";
        public string m_strFax = "";

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public SFContact()
        {
        }

        /// <summary>
        /// Returns null without calling Salesforce when either argument is null; a non-empty ID
        /// selects update and a null or empty one create, and the two conversions differ only in
        /// the third flag passed to GetSFObjects.
        /// </summary>
        public static Sforce.SaveResult[] UpsertContact(SFContact sfContact, SFService service)
        {
            Sforce.SaveResult[] result = null;
            Sforce.sObject[] contacts = null;

            if (service != null && sfContact != null)
            {
                if (sfContact.ID != null && sfContact.ID != String.Empty)
                {
                    contacts = SFBusiness.GetSFObjects(new eObject[] { sfContact }, SFBusiness.GetObjectModel(service, "Contact"), false, true);
                    result = service.Service.update(contacts);
                }
                else
                {
                    contacts = SFBusiness.GetSFObjects(new eObject[] { sfContact }, SFBusiness.GetObjectModel(service, "Contact"), true, true);
                    result = service.Service.create(contacts);
                }
            }
            return result;
        }

        /// <summary>
        /// Copies the order's name, email and phone numbers onto the given contact, or onto a new
        /// one when null is passed; AccountId and ID are left as they were.
        /// </summary>
        public static SFContact GetFromOrder(SFContact sfContact, Order order)
        {
            if (sfContact == null)
                sfContact = new SFContact();

            string[] name = null;
            string firstName = "";

            // With a null or empty name, LastName keeps its current value and FirstName becomes
            // empty.
            if (order.Name != null && order.Name != "")
                name = order.Name.Split(' ');

            if (name != null && name.Length > 0)
                sfContact.LastName = name[name.Length - 1];

            // Every word before the last is appended with no separator: "Mary Ann Smith" gives
            // FirstName "MaryAnn" and LastName "Smith", and "Smith" alone gives an empty first
            // name. The split is on single spaces, so a trailing space in "Mary Smith " gives
            // LastName "" and FirstName "MarySmith".
            int n = 0;
            for (n = 0; name != null && n < name.Length - 1; n++)
                firstName = firstName + name[n];

            sfContact.FirstName = firstName;
            sfContact.Email = order.Email;
            sfContact.Phone = order.Phone;
            sfContact.OtherPhone = order.Phone2;
            sfContact.Fax = order.Fax;

            return sfContact;
        }

        /// <summary>
        /// Queries contacts whose Email equals strEmail exactly, escaping backslashes before
        /// quotes, and returns the first result converted to SFContact; it returns null when the
        /// service or email is missing or nothing matches.
        /// </summary>
        public static SFContact GetFromSalesforce(string strEmail, SFService service)
        {
            Sforce.sObject[] contacts = null;

            if (service != null && strEmail != null && strEmail != "")
            {
                string objName = "Contact";
                SFBusiness.ObjectModel objModel = SFBusiness.GetObjectModel(service, objName);
                string strAllQueryableFields = objModel.QueryableFieldsList;
                string strQuery = String.Format("Select {1} from Contact c where c.Email ='{0}'", strEmail.Replace("\\", "\\\\").Replace("'", "\\'"), strAllQueryableFields);

                contacts = SFBusiness.Query(service, strQuery);
            }

            eObject[] eobjAccountObj = null;

            if (contacts != null && contacts.Length != 0)
            {
                eobjAccountObj = SFBusiness.GetEObjects(contacts, typeof(SFContact), service.Package.Name);
                SFContact sfContact = (SFContact)eobjAccountObj[0];

                return sfContact;
            }
            else
                return null;
        }

        /// <summary>
        /// Same name split and field copy as GetFromOrder, reading from the customer; unlike
        /// SFAccount.GetFromCustomer it sets no ID.
        /// </summary>
        public static SFContact GetFromCustomer(SFContact sfContact, Customer customer)
        {
            if (sfContact == null)
                sfContact = new SFContact();

            string[] name = null;
            string firstName = "";

            if (customer.Name != null && customer.Name != "")
                name = customer.Name.Split(' ');

            if (name != null && name.Length > 0)
                sfContact.LastName = name[name.Length - 1];

            int n = 0;
            for (n = 0; name != null && n < name.Length - 1; n++)
                firstName = firstName + name[n];

            sfContact.FirstName = firstName;
            sfContact.Email = customer.Email;
            sfContact.Phone = customer.Phone;
            sfContact.OtherPhone = customer.Phone2;
            sfContact.Fax = customer.Fax;

            return sfContact;
        }

        public string Email
        {
            get { return m_strEmail; }
            set { m_strEmail = value; }
        }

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

        public string AccountId
        {
            get { return m_strAccountId; }
            set { m_strAccountId = value; }
        }

        public string Phone
        {
            get { return m_strPhone; }
            set { m_strPhone = value; }
        }

        public string OtherPhone
        {
            get { return m_strOtherPhone; }
            set { m_strOtherPhone = value; }
        }

        public string Fax
        {
            get { return m_strFax; }
            set { m_strFax = value; }
        }
    }
}
