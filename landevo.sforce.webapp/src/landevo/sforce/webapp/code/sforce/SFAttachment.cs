/*
 * Lists Salesforce Attachment records for one object type as SFAttachment items, and can fetch a
 * single attachment with its body. GetSFAttachments turns the file-name rules in the customer's
 * FTP attachment settings into SOQL filters, queries attachments page by page, keeps those whose
 * parent belongs to the requested object up to a limit, and resolves each item's target folder
 * from merge fields of its parent record. The result can also be registered with MigratorData
 * under a migrator ID.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;

using landevo.sforce.webapp.code.business;
using landevo.sforce.webapp.Sforce;
using landevo.sforce.webapp.code;

namespace landevo.sforce.webapp.code.sforce
{
	/// <summary>
	/// Summary description for SFAttachment.
	/// </summary>
	public class SFAttachment
	{
		public SFAttachment()
		{
		}

		public SFAttachment(sObject sforceObject, string strServerProfile, string strFieldName)
		{
			ID = sforceObject.Id;
			ServerProfile = strServerProfile;
			FieldName = strFieldName;
			// Only the Name, BodyLength and ParentId elements are read; other returned fields are
			// ignored.
			foreach (XmlElement node in sforceObject.Any)
			{
				switch (node.LocalName) 
				{
					case "Name":
						FileName = SFBusiness.GetValue(node);
						break;
					case "BodyLength":
						FileSize = (long)SFBusiness.GetValue(node, "long");
						break;
					case "ParentId":
						ParentID = SFBusiness.GetValue(node);
						break;
				}
			}
		}

        public static sObject GetAttachment(string strSFUrl, string strSFSessionID, string strID)
        {
            SFService service = SFService.GetServiceFromSession(strSFUrl, strSFSessionID);
			// The single requested ID yields the record at index 0; Body is included here, unlike
			// in the list query below.
			sObject[] obj = service.Service.retrieve("Id, CreatedById, LastModifiedById, CreatedDate, LastModifiedDate, Body", "Attachment", new string[] { strID });
            return obj[0];
        }

		private string m_strComment = "";
		public string Comment 
		{
			get { return m_strComment; }
			set { m_strComment = value; }
		}
		public string m_strID			= null;
		public string ID 
		{
			get { return m_strID; }
			set { m_strID = value; }
		}
		private string m_strServerProfile	= "";
		public string ServerProfile 
		{
			get { return m_strServerProfile; }
			set { m_strServerProfile = value; }
		}
		/// <summary>
		/// New items start with the not-processed status text from resources.
		/// </summary>
		private string m_strStatus			= Resources.ProgressStatus.NotProcessed;
		public string Status 
		{
			get { return m_strStatus; }
			set { m_strStatus = value; }
		}
		private string m_strFieldName		= "";
		public string FieldName 
		{
			get { return m_strFieldName; }
			set { m_strFieldName = value; }
		}
		private string m_strFolder			= null;
		public string Folder 
		{
			get { return m_strFolder; }
			set { m_strFolder = value; }
		}
		private string m_strFileName		= null;
		public string FileName 
		{
			get { return m_strFileName; }
			set { m_strFileName = value; }
		}
		private long m_lFileSize			= 0;
		public long FileSize 
		{
			get { return m_lFileSize; }
			set { m_lFileSize = value; }
		}
		private string m_strParentID		= null;
		public string ParentID 
		{
			get { return m_strParentID; }
			set { m_strParentID = value; }
		}

		public string DisplaySize
		{
			get { return landevo.utils.File.FriendlySize(FileSize); }
		}

		/// <summary>
		/// Backslashes are doubled before quotes are escaped, so the backslash added before a quote
		/// is not doubled again, e.g. O'Neil becomes O\'Neil. Null is returned unchanged.
		/// </summary>
		private static string EscapeSoqlValue(string strValue)
		{
			if (strValue == null)
				return strValue;
			return strValue.Replace("\\", "\\\\").Replace("'", "\\'");
		}

		public static SFAttachment[] GetSFAttachments(string strSFUrl, string strSFSessionID, string strOrgID, string strUserID, string strObject, string strFolder, string strCriteria, int iLimit, string strMigratorID, string strServerProfile, string strComment)
		{
			return GetSFAttachments(SFService.GetServiceFromSession(strSFUrl, strSFSessionID), strOrgID, strUserID, strObject, strFolder, strCriteria, iLimit, strMigratorID, strServerProfile, strComment);
		}

		public static SFAttachment[] GetSFAttachments(SFService service, string strOrgID, string strUserID, string strObject, string strFolder, string strCriteria, int iLimit, string strMigratorID, string strServerProfile, string strComment)
		{
			ArrayList attachments = new ArrayList();
			
			// The customer is looked up before the guard below because the migrator step at the
			// end also receives it.
			landevo.sforce.webapps.Customer customer = Business.GetCustomerByID(strUserID);
			
			// Without a service, a server profile or an object name, no query runs and the
			// returned array is empty.
			if (service != null &&
				strServerProfile != null && 
				strServerProfile.Length>0 &&
				strObject != null &&
				strObject.Length>0) 
			{
				// Filters come from the settings of the subscription Business.GetSubscription
				// returns for this customer and 2.
				landevo.sforce.webapps.Subscription subscription = Business.GetSubscription(customer, 2);
				FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettings(subscription, typeof(FTPAttachmentsSettings));
				
				string cond = "";
				if (settings.FileNameSettings.Extensions != null && settings.FileNameSettings.Extensions.Length>0) 
				{
					if (string.Compare(settings.FileNameSettings.ExtensionAccess, "allow", true) == 0) 
					{
						// Allow mode ORs one suffix match per listed extension, e.g. "pdf,doc"
						// gives "( Name Like '%.pdf' OR Name Like '%.doc' ) "; entries are not
						// trimmed, so a space after a comma becomes part of the pattern.
						string[] arr = settings.FileNameSettings.Extensions.Split(new char[]{','});
						for (int i=0; i<arr.Length; i++) 
						{
							string ext = EscapeSoqlValue(arr[i]);
							cond += "Name Like '%." + ext + "'";
							if (i!=arr.Length-1) cond += " OR ";
						}
						cond = "( " + cond + " ) ";
					} 
					else 
					{
						// Deny mode ANDs one negated suffix match per extension, so a name is
						// excluded if it ends with any listed one.
						string[] arr = settings.FileNameSettings.Extensions.Split(new char[]{','});
						for (int i=0; i<arr.Length; i++) 
						{
							string ext = EscapeSoqlValue(arr[i]);
							cond += "(Not Name Like '%." + ext + "')";
							if (i!=arr.Length-1) cond += " AND ";
						}
						cond = "( " + cond + " ) ";
					}
				}

				string charCond = "";
				if (settings.FileNameSettings.Characters != null && settings.FileNameSettings.Characters.Length>0) 
				{
					if (string.Compare(settings.FileNameSettings.CharacterAllowDeny, "allow", true) == 0) 
					{
						// Character rules match the start of the file name instead of its
						// extension, with the same allow and deny handling.
						string[] arr = settings.FileNameSettings.Characters.Split(new char[]{','});
						for (int i=0; i<arr.Length; i++) 
						{
							string ext = EscapeSoqlValue(arr[i]);
							charCond += "(Name Like '" + ext + "%')";
							if (i!=arr.Length-1) charCond += " OR ";
						}
						charCond = "( " + charCond + " ) ";
					} 
					else 
					{
						string[] arr = settings.FileNameSettings.Characters.Split(new char[]{','});
						for (int i=0; i<arr.Length; i++) 
						{
							string ext = EscapeSoqlValue(arr[i]);
							charCond += "(Not Name Like '" + ext + "%')";
							if (i!=arr.Length-1) charCond += " AND ";
						}
						charCond = "( " + charCond + " ) ";
					}
				}

				strOrgID = strOrgID != null ? strOrgID : SFBusiness.GetOrgID(service);
				string strFields = "Name, ParentId, BodyLength, Id";

				strCriteria = strCriteria != null ? strCriteria : "";

				// Filters and caller criteria are joined with AND, the caller's criteria kept in
				// parentheses; e.g. both filters plus "ParentId != null" give charCond AND cond
				// AND (ParentId != null).
				if (cond.Length >0 || charCond.Length>0)
				{
					if (strCriteria.Length>0 && cond.Length>0 && charCond.Length>0)
					{
						strCriteria = charCond + " AND " + cond + " AND (" + strCriteria + ")";
					}
					else if (strCriteria.Length>0 && cond.Length==0 && charCond.Length>0)
					{
						strCriteria = charCond + " AND (" + strCriteria + ")";
					}
					else if (strCriteria.Length>0 && cond.Length>0 && charCond.Length==0)
					{
						strCriteria = cond + " AND (" + strCriteria + ")";
					}
					else if (strCriteria.Length==0 && cond.Length>0 && charCond.Length>0)
					{
						strCriteria =  "( " + charCond + ") AND (" + cond + ")";
					}
					else if (strCriteria.Length==0 && cond.Length==0 && charCond.Length>0)
					{
						strCriteria = charCond;
					}
					else
					{
						strCriteria = cond; 
					}
				}
				// Ordering by ParentId is added whether or not there is a Where clause.
				if (strCriteria.Length > 0)
					strCriteria = " Where " + strCriteria + " ORDER BY ParentId";
				else
					strCriteria = " ORDER BY ParentId";

                DescribeSObjectResult model = SFBusiness.GetObjectModel(service, strObject).Model;

                // Record IDs begin with their object's key prefix, and the query covers
                // attachments of every parent type, so this prefix narrows results to the
                // requested object.
                string strObjectKeyPrefix = model.keyPrefix;
                // The field name from AttachFTPLink.GetRelatedField is stored in every
                // SFAttachment created below.
                string strFieldName = AttachFTPLink.GetRelatedField(service, strOrgID, 
                    landevo.sforce.webapp.code.business.Package.GetAPIName(ObjectName.FTPAttachment, service.Package.Name),
                    strObject);

				string strQuery = 
					    string.Format("Select {0} From Attachment {1}", strFields, strCriteria);
				
				QueryResult result = service.Service.query(strQuery);
				// Results are paged with queryMore until done. Once iLimit items are collected,
				// break leaves only the current page, so later pages are still fetched but add
				// nothing; an iLimit of zero or less collects none.
				while (result.size > 0) 
				{
					foreach (sObject record in result.records) 
					{
						string strParentId = SFBusiness.GetValue(record.Any, "ParentId");
						if (strParentId.StartsWith(strObjectKeyPrefix)) 
						{
							if (attachments.Count < iLimit)
								attachments.Add(new SFAttachment(record, strServerProfile, strFieldName));
							else
								break;
						}
					}
					if (!result.done) 
						result = service.Service.queryMore(result.queryLocator);
					else
						break;
				}

				Hashtable parents = new Hashtable();
				// Field names referenced by the folder template; with none, every attachment gets
				// the template unchanged.
				string[] fields = SFBusiness.GetSFMergeFields(strFolder);
				int nFieldCount = fields.Length;

				if (attachments.Count>0) 
				{
					if (nFieldCount > 0) 
					{
						foreach (SFAttachment attachment in attachments) 
						{
							// One map per distinct parent ID, so attachments sharing a parent
							// share one entry.
							parents[attachment.ParentID] = new Hashtable();
						}
						SFBusiness.RetreiveMergeFields(service, parents, fields, strObject);
						foreach (string strPID in parents.Keys) 
						{
							string strSFFolder = strFolder;
							Hashtable lineMap = (Hashtable)parents[strPID];
							if (nFieldCount > 0) 
							{
								// Each "{!Field}" placeholder is replaced by the parent's value,
								// e.g. "Accounts/{!Name}" with Name "North" gives
								// "Accounts/North"; the result is kept in the same map under a
								// reserved key.
								foreach (string strName in lineMap.Keys) 
									strSFFolder = strSFFolder.Replace("{!" + strName + "}", 
										(string)lineMap[strName]);
							}
							lineMap["__IXROVIK__Folder"] = strSFFolder;
						}

						foreach (SFAttachment attachment in attachments) 
						{
							attachment.Folder = (string)
								((Hashtable)parents[attachment.ParentID])["__IXROVIK__Folder"];
						}
					} 
					else 
					{
						foreach (SFAttachment attachment in attachments) 
						{
							attachment.Folder = strFolder;
						}
					}
				}
			}

			SFAttachment[] arrAttachs = (SFAttachment[])attachments.ToArray(typeof(SFAttachment));

			// With a migrator ID, the collected attachments, customer and comment are also handed
			// to that migrator's current data, even when the list is empty.
			if (strMigratorID != null && strMigratorID.Length>0) 
			{
				MigratorData data = MigratorData.GetCurrent(strMigratorID);
				data.SetData(service, strOrgID, arrAttachs, customer, strComment);
			}
			return arrAttachs;
		}
	}
}
