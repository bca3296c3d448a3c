/*
 * Finds, fills and saves the Salesforce OpportunityContactRole that links one contact to one deal.
 * GetFromSalesforce looks up an existing role for the pair. FillDetails marks that role as primary
 * for the pair, or builds a new one when none was found, and UpsertOpportunityContactRole updates
 * it when it carries an ID or creates it otherwise.
 */
using System;
using landevo.platform;
using landevo.net;
using landevo.net.storage;
using landevo.db;
using Newtonsoft.Json;
using System.Data.SqlClient;
using landevo.sforce.webapp.code.sforce;
using Sforce = landevo.sforce.webapp.Sforce;

namespace landevo.sforce.webapp.code.business
{
	public class SFOpportunityContactRole : eObject
	{
		/// <summary>
		/// Backing fields for ContactId, OpportunityId and IsPrimary; FillDetails writes the two ID
		/// fields directly.
		/// </summary>
		public string m_strContactId = "";
		public string m_strOpportunityId = "";
		public bool m_bIsPrimary = false;
	
		public SFOpportunityContactRole()
		{
			
		}

        /// <summary>
        /// Returns the first role matching both the contact ID and the deal ID, or null when the
        /// service or either ID is missing or nothing matches.
        /// </summary>
        public static SFOpportunityContactRole GetFromSalesforce(string strOppId, string strContactId, SFService service)
        {
            Sforce.sObject[] sObjs = null;

            if (service != null && strOppId != null && strOppId != "" && strContactId != null && strContactId != "")
            {
                string objectName = "OpportunityContactRole";
                SFBusiness.ObjectModel objModel;

                objModel = SFBusiness.GetObjectModel(service, objectName);
                string fieldList = objModel.QueryableFieldsList;

                // Each ID is escaped, backslashes first and then quotes, before it is placed
                // inside its quoted literal, so a quote in an ID cannot end the literal early.
                string query = string.Format("Select {2} from OpportunityContactRole o where o.ContactId='{0}' and o.OpportunityId='{1}'", strContactId.Replace("\\", "\\\\").Replace("'", "\\'"), strOppId.Replace("\\", "\\\\").Replace("'", "\\'"), fieldList);

                sObjs = SFBusiness.Query(service, query);
            }

            eObject[] obj = null;
            if (sObjs != null && sObjs.Length > 0)
            {
                //Convert the result to eObjects
                obj = SFBusiness.GetEObjects(sObjs, typeof(SFOpportunityContactRole), service.Package.Name);
                SFOpportunityContactRole sfOppContactRole = (SFOpportunityContactRole)obj[0];
                return sfOppContactRole;
            }

            return null;
        }
        
        /// <summary>
        /// Returns null for a null role. Otherwise an ID means update and no ID means create, with
        /// the third GetSFObjects argument false or true to match.
        /// </summary>
        public static Sforce.SaveResult[] UpsertOpportunityContactRole(SFOpportunityContactRole sfOppContactRole, SFService service)
        {
            Sforce.sObject[] sObjs = null;
            Sforce.SaveResult[] saveResults = null;

            if (sfOppContactRole == null)
                return null;
                        
            if (sfOppContactRole.ID != null && sfOppContactRole.ID != "")
            {
                sObjs = SFBusiness.GetSFObjects(new eObject[] { sfOppContactRole }, SFBusiness.GetObjectModel(service,"OpportunityContactRole"), false, true);
                saveResults = service.Service.update(sObjs);
            }
            else
            {
                sObjs = SFBusiness.GetSFObjects(new eObject[] { sfOppContactRole }, SFBusiness.GetObjectModel(service,"OpportunityContactRole"), true, true);
                saveResults = service.Service.create(sObjs);
            }

            return saveResults;
        }

        public static SFOpportunityContactRole FillDetails(SFOpportunityContactRole sfOppContactRole, string strOppId, string strContactId)
        {
            if (sfOppContactRole == null)
                sfOppContactRole = new SFOpportunityContactRole();

            // IsPrimary is always set to true, and the IDs are written to the backing fields
            // directly, with the same effect as the ContactId and OpportunityId setters.
            sfOppContactRole.IsPrimary = true;
            sfOppContactRole.m_strContactId = strContactId;
            sfOppContactRole.m_strOpportunityId = strOppId;

            return sfOppContactRole;
        }
		
		#region Properties
		public string ContactId
		{
			get { return m_strContactId; }
			set { m_strContactId = value; }
		}

		public string OpportunityId
		{
			get { return m_strOpportunityId; }
			set { m_strOpportunityId = value; }
		}

		public bool IsPrimary
		{
			get { return m_bIsPrimary; }
			set { m_bIsPrimary = value; }
		}
		#endregion
	}
}
