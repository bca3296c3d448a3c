/*
 * Runs SOSL name searches against Salesforce for one object type and returns raw sObjects,
 * SearchObject instances, or a DataTable whose columns follow the org's search layout. Every
 * search builds a FIND{term*} IN NAME FIELDS query, so the keyword matches as a prefix. Keywords
 * shorter than two characters return null without querying, and the keyword is escaped by
 * EscapeSearchTerm before it goes inside the braces.
 */
using System;
using landevo.platform;
using landevo.sforce.webapp.Sforce;
using landevo.sforce.webapp.code.sforce;

namespace landevo.sforce.webapp.code.business
{
    public class SearchObject : eObject
    {
        public SearchObject()
        {
        }

        /// <summary>
        /// Escapes backslash first and then both braces, so a keyword cannot close the FIND block
        /// early: a}b becomes a\}b. Null passes through.
        /// </summary>
        private static String EscapeSearchTerm(String strKeyword)
        {
            if (strKeyword == null)
                return null;
            return strKeyword.Replace("\\", "\\\\").Replace("{", "\\{").Replace("}", "\\}");
        }

        public sObject[] GetSObjects(String strSFUrl, String strSFSessionID, String strKeyword, String strObjectName)
        {
            SFService service = SFService.GetServiceFromSession(strSFUrl, strSFSessionID);
            String strQuery = "";

            // One-character keywords are not searched: a returns null, while ab is searched as
            // ab*.
            if (strKeyword != null && strKeyword.Length > 1)
            {
                String strSearchTerm = EscapeSearchTerm(strKeyword);
                // Case, Contract and Solution return their own label field instead of Name; any
                // other object name returns Id and Name.
                if (strObjectName == "Case")
                    strQuery = "FIND{" + strSearchTerm + "*} IN NAME FIELDS RETURNING " + strObjectName + "(Id, Subject)";
                else if (strObjectName == "Contract")
                    strQuery = "FIND{" + strSearchTerm + "*} IN NAME FIELDS RETURNING " + strObjectName + "(Id, ContractNumber)";
                else if (strObjectName == "Solution")
                {
                    strQuery = "FIND{" + strSearchTerm + "*} IN NAME FIELDS RETURNING " + strObjectName + "(Id, SolutionName)";
                }
                else
                    strQuery = "FIND{" + strSearchTerm + "*} IN NAME FIELDS RETURNING " + strObjectName + "(Id, Name)";


                SearchResult results = service.Service.search(strQuery);
                SearchRecord[] searchRecords = results.searchRecords;

                // No hits, or a null list, give null rather than an empty array.
                if (searchRecords != null && searchRecords.Length > 0)
                {
                    sObject[] sObjects = new sObject[searchRecords.Length];

                    for (int i = 0; i < searchRecords.Length; i++)
                        sObjects[i] = searchRecords[i].record;

                    return sObjects;
                }
                else
                    return null;
            }
            else
                return null;
        }


        /// <summary>
        /// Maps the raw search hits to SearchObject through GetEObjects for the given package; a
        /// null result passes through as null.
        /// </summary>
        public SearchObject[] GetAttachmentNames(String strSFUrl, String strSFSessionID, String strKeyword, String strObjectName, PackageName package)
        {
            sObject[] sObjects = GetSObjects(strSFUrl, strSFSessionID, strKeyword, strObjectName);

            if (sObjects != null)
            {
                eObject[] eObjs = SFBusiness.GetEObjects(sObjects, typeof(SearchObject), package);
                return (SearchObject[])eObjs;
            }
            else
                return null;
        }

        /// <summary>
        /// Takes the field list from the org's search layout for the object; without a layout, the
        /// empty array makes GetSObjects fall back to the default field.
        /// </summary>
        public System.Data.DataTable GetSearchFields(String strSFUrl, String strSFSessionID, String strKeyword, String strObjectName, String strOrgID)
        {
            SearchListLayouts  slLayout = new SearchListLayouts();
            ListLayout layout = slLayout.GetSearchLayoutByOrgID(strOrgID, strObjectName);
            String[] strFields = layout != null ? layout.Fields : new String[] { };

            return GetSObjects(strSFUrl, strSFSessionID, strOrgID, strKeyword, strObjectName, strFields);
        }

        public System.Data.DataTable GetSObjects(String strSFUrl, String strSFSessionID, String strOrgID, String strKeyword, String strObjectName, String [] arrFields)
        {
            SFService service = SFService.GetServiceFromSession(strSFUrl, strSFSessionID);
            String strQuery = "";

            if (strKeyword != null && strKeyword.Length > 1)
            {
                // Used only when no layout fields are given. For Case and Solution it differs from
                // the field that the other GetSObjects returns.
                string strDefaultSearchField = "Name";
                switch(strObjectName)
                {
                    case "Case":
                        strDefaultSearchField = "CaseNumber";
                        break;
                    case "Contract":
                        strDefaultSearchField = "ContractNumber";
                        break;
                    case "Solution":
                        strDefaultSearchField = "SolutionNumber";
                        break;
                }

                String strFieldList = "";
                // Layout fields come after Id, so Name and Phone give Id, Name,Phone; without them
                // the list is the default field followed by Id.
                if (arrFields != null && arrFields.Length > 0)
                    strFieldList = "Id, " + string.Join(",", arrFields);
                else
                    strFieldList = strDefaultSearchField + ", Id";

                strQuery = "FIND{" + EscapeSearchTerm(strKeyword) + "*} IN NAME FIELDS RETURNING " + strObjectName + "(" + strFieldList + ")";

                // The object model supplies column captions; a field it does not contain keeps its
                // column name as caption.
                SFBusiness.ObjectModel om = SFBusiness.GetObjectModel(service, strObjectName);
                SearchResult results = service.Service.search(strQuery);
                SearchRecord[] searchRecords = results.searchRecords;

                // Unlike the other overload, a non-null empty result gives an empty table rather
                // than null.
                if (searchRecords != null)
                {
                    System.Data.DataTable dtResult = new System.Data.DataTable();
                    // Splitting on commas and trimming turns Id, Name,Phone into the columns Id,
                    // Name and Phone.
                    String[] arrFieldList = strFieldList.Split(',');

                    for (int i = 0; i < arrFieldList.Length; i++)
                    {
                        String strField = arrFieldList[i].Trim();
                        System.Data.DataColumn dc = new System.Data.DataColumn(strField, typeof(String));

                        if (om.Contains(strField))
                            dc.Caption = om[strField].label;

                        dtResult.Columns.Add(dc);
                    }

                    for (int i = 0; i < searchRecords.Length; i++)
                    {
                        System.Data.DataRow dr = dtResult.NewRow();
                        // Cells are filled by position: the j-th element in the record's Any array
                        // goes into column j, so values land under the right header only when the
                        // returned elements follow the order of strFieldList.
                        for (int j = 0; j < searchRecords[i].record.Any.Length; j++)
                        {
                            dr[j] = searchRecords[i].record.Any[j].InnerText;
                        }
                        dtResult.Rows.Add(dr);
                    }
                    return dtResult;
                }
                else
                    return null;
            }
            else
                return null;
        }
    }
}
