/*
 * Keeps an in-memory, serializable registry of customers, with the ArrayList as the single source
 * of truth and two Hashtables rebuilt from it after each change made through this class. Lookups
 * by ID and by org ID go through the hashtables, while lookups by login, user name and
 * subscription scan the list in order. Each mutator edits the list first and then calls
 * RefreshCustomersHash, so the maps follow the list; any new code that edits the list must call it
 * too.
 */
using System;
using System.Collections;
using landevo.sforce.webapps;
using Resources;

namespace landevo.sforce.webapp.code.business
{
	[Serializable]
	public class StandaloneLicense
	{
		/// <summary>
		/// List of clients that are registered.
		/// </summary>
		ArrayList m_arrCustomers = new ArrayList();

		/// <summary>
		/// Hashtable for the customers.
		/// </summary>
		Hashtable m_hashCustomers = new Hashtable();
		/// <summary>
		/// Maps OrgID to the first customer in list order with that OrgID; later customers sharing
		/// it cannot be reached through GetCustomberByOrgID.
		/// </summary>
		Hashtable m_hashCustomersByOrgID = new Hashtable();

		public StandaloneLicense()
		{}

		/// <summary>
		/// Scans every subscription of every customer in list order and returns the first whose ID
		/// matches exactly, case included, or null when none does.
		/// </summary>
		public landevo.sforce.webapps.Subscription GetSubscriptionByID(string strSubscriptionID)
		{
			foreach (landevo.sforce.webapps.Customer c in this.m_arrCustomers)
			{
				foreach (landevo.sforce.webapps.Subscription s in c.Subscription)
					if (((landevo.platform.eObject)s).ID == strSubscriptionID)
						return s;
			}
			return null;
		}

		public Customer GetCustomerByLogin(string strLogin)
		{
			if (strLogin != null)
			{
				foreach (Customer c in this.m_arrCustomers)
				{
					if (String.Compare(strLogin.Trim(), c.Email, true) == 0)
						return c;
				}
			}
			return null;
		}

        public Customer GetCustomerByUserName(string userName) {
            if (userName != null)
            {
                foreach (Customer c in this.m_arrCustomers)
                {
                    // Side effect: each customer scanned up to the match whose UserName is null
                    // gets its Email copied into UserName.
                    if (c.UserName == null)
                        c.UserName = c.Email;

                    if (String.Compare(userName.Trim(), c.UserName, true) == 0)
                        return c;
                }
            }
            return null;
        }


		public Customer[]  Customers
		{
			get
			{
				// Returns a new array, so changing it leaves the registry as it was; assign
				// through the setter to replace all customers at once.
				return (Customer[]) this.m_arrCustomers.ToArray(typeof(Customer));
			}
			set
			{
				this.m_arrCustomers.Clear();
				this.m_arrCustomers.AddRange(value);
				this.RefreshCustomersHash();
			}
		}

		public Customer GetCustomberByOrgID(string strOrgID)
		{
			// Values longer than 15 characters lose their last three before the exact,
			// case-sensitive lookup: an 18-character ID becomes its first 15, and a 16-character
			// one becomes 13.
			if (strOrgID.Length > 15)
				strOrgID = strOrgID.Remove(strOrgID.Length - 3 , 3);

			if (this.m_hashCustomersByOrgID.ContainsKey(strOrgID) == true)
				return (Customer) this.m_hashCustomersByOrgID[strOrgID];
			else
				return null;
		}

		/// <summary>
		/// Indexer to retrieve a customer based on its ID
		/// </summary>
		public landevo.sforce.webapps.Customer this[string strCustomerID]
		{
			get
			{
				if (strCustomerID != null)
				{
					if (this.m_hashCustomers.Contains(strCustomerID))
						return (landevo.sforce.webapps.Customer) this.m_hashCustomers[strCustomerID];
				}
				return null;
			}

			set
			{
				// Updates in place when the key is known; otherwise AddCustomer files the value
				// under its own ID, not under the indexer key.
				if (this.m_hashCustomers.Contains(strCustomerID))
					this.UpdateCustomer(strCustomerID, value);
				else
					this.AddCustomer(value);
			}
		}



		public landevo.platform.eError AddCustomer(landevo.sforce.webapps.Customer custNew)
		{
			landevo.platform.eError objError = new landevo.platform.eError();
			// A duplicate ID is reported through the returned eError and the list is left
			// unchanged; on success the eError is returned without any fields set here.
			if (this.m_hashCustomers.ContainsKey(((landevo.platform.eObject) custNew).ID) == true)
			{
				objError.ErrorCode = landevo.platform.ErrorCode.Exists;
				objError.ErrorMessage = Errors.FTPServerAlreadyExists;
			}
			else
			{
				this.m_arrCustomers.Add(custNew);
				this.RefreshCustomersHash();
			}
			return objError;
		}


		public landevo.platform.eError RemoveCustomer(string strCustomerID)
		{
			landevo.platform.eError objError = new landevo.platform.eError();
			if (this.m_hashCustomers.ContainsKey(strCustomerID) == false)
			{
				objError.ErrorCode = landevo.platform.ErrorCode.DoesNotExist;
				objError.ErrorMessage = Errors.FTPServerDoesNotExist;
			}
			else
			{
				// Removes the object stored under the ID from the list, then rebuilds both maps.
				this.m_arrCustomers.Remove(this.m_hashCustomers[strCustomerID]);
				this.RefreshCustomersHash();
			}
			return objError;
		}


		public landevo.platform.eError SaveCustomer(landevo.sforce.webapps.Customer customer)
		{
			landevo.platform.eError objError = new landevo.platform.eError();

			// Adds when the ID is unknown; otherwise replaces the first list entry whose ID
			// matches ignoring case, keeping its position in the list.
			if (this.m_hashCustomers.ContainsKey(((landevo.platform.eObject)customer).ID) == false)
			{
				this.m_arrCustomers.Add(customer);
				this.RefreshCustomersHash();
			}
			else
			{
				landevo.sforce.webapps.Customer c = null;
				for (int i = 0 ; i < this.m_arrCustomers.Count ; i++)
				{
					c = (landevo.sforce.webapps.Customer) this.m_arrCustomers[i];
					if (String.Compare(((landevo.platform.eObject)customer).ID, ((landevo.platform.eObject)c).ID, true) == 0)
					{
						this.m_arrCustomers[i] = customer;
						this.RefreshCustomersHash();
						break;
					}
				}
			}
			return objError;
		}


		public landevo.platform.eError UpdateCustomer(string strCustomerID, landevo.sforce.webapps.Customer customer)
		{
			landevo.platform.eError objError = new landevo.platform.eError();

			if (this.m_hashCustomers.ContainsKey(strCustomerID) == false)
			{
				objError.ErrorCode = landevo.platform.ErrorCode.DoesNotExist;
				objError.ErrorMessage = Errors.FTPServerDoesNotExist;
			}
			else
			{
				landevo.sforce.webapps.Customer c = null;
				for (int i = 0 ; i < this.m_arrCustomers.Count ; i++)
				{
					c = (landevo.sforce.webapps.Customer) this.m_arrCustomers[i];
					// The key check above is case-sensitive, but this search ignores case, so the
					// first entry whose ID matches in any casing is replaced.
					if (String.Compare(strCustomerID, ((landevo.platform.eObject)c).ID, true) == 0)
					{
						this.m_arrCustomers[i] = customer;
						this.RefreshCustomersHash();
						break;
					}
				}
			}
			return objError;
		}


		/// <summary>
		/// Rebuilds both maps from scratch in list order; Hashtable.Add throws if two customers
		/// share an ID, while a repeated OrgID is skipped so the first customer keeps it.
		/// </summary>
		private void RefreshCustomersHash()
		{
			this.m_hashCustomers.Clear();

			foreach (Customer c in this.m_arrCustomers)
				this.m_hashCustomers.Add(((landevo.platform.eObject)c).ID, c);

			this.m_hashCustomersByOrgID.Clear();
			foreach (landevo.sforce.webapps.Customer c in this.m_arrCustomers)
			{
				if (this.m_hashCustomersByOrgID.ContainsKey(c.OrgID) == false)
				{
					this.m_hashCustomersByOrgID.Add(c.OrgID, c);
				}
			}
		}
	}
}
