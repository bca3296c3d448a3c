/*
 * Renders HTML fragments for Razor views: record page views, an Angular grid list, a report view
 * and a plain table list. Each instance is built from a Session and opens one database Command,
 * which the calls to Metadata.GetObjectDef, PageManager and Data.QueryCount share. Page views
 * first choose a standard page template for the record's object, then let PageManager render the
 * record with its layouts. The list and report views collect field metadata, build column
 * definitions and a field list, and merge those values into a script template. Failures come back
 * as an HtmlString holding the error message, not as exceptions. Dispose releases the Command's
 * connection and disposes the Command, so it belongs after the last render call.
 */
using Landevo.Platform.Objects;
using Landevo.Platform.Resources;
using Landevo.Database;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Configuration;
using System.Web.SessionState;
using System.Web.Mvc;


namespace Landevo.Platform.Web.UI
{
    /// <summary>
    /// Holds the caller's Session and a Command opened for it; the instance owns the Command until
    /// Dispose.
    /// </summary>
    public class Controls : IDisposable
    {
        Session Session;
        Command Command;

        /// <summary>
        /// The Command is tagged "Controls" and "{session id}:{username}", e.g. "s1:jdoe", so both
        /// session.Id and session.LoggedInUser must be set.
        /// </summary>
        public Controls(Session session)
        {
            Session = session;
            Command = Data.GetCommand(session.LoggedInUser, "Controls", string.Format("{0}:{1}", session.Id, session.LoggedInUser.Username));
        }

        /// <summary>
        /// Chooses the template from the object name, then renders the record named strRecordName;
        /// the template lookup and the render share the same Command.
        /// </summary>
        public IHtmlString PageViewByName(string strControlName, string strObjectName, string strRecordName, EnumAction action, JsonObject options)
        {
            Error result = GetStandardPageBasedOnObject(strObjectName);
            if (!result.Success) return new HtmlString(result.ErrorMessage);

            var pageAPIName = (string)result.Data;


            result = PageManager.RenderNamedRecordWithLayouts(Command,
                Session.LoggedInUser, Session, strControlName, pageAPIName, strObjectName, strRecordName, action, options);

            if (result.Success)
                return new HtmlString((string)result.Data);
            else
                return new HtmlString(result.ErrorMessage);
        }

        /// <summary>
        /// Maps an object to its standard template, matching the name case-insensitively: "Class"
        /// gives EditClass.cshtml, "Page" gives EditPage.cshtml, "Layout" gives EditLayout.cshtml
        /// and any other object gives PageView.cshtml. A blank input fails with NoSuchObject before
        /// any metadata lookup.
        /// </summary>
        private Error GetStandardPageBasedOnObject(string strObjectNamePrefixOrId)
        {
            if (string.IsNullOrWhiteSpace(strObjectNamePrefixOrId)) return Error.NoSuchObject(strObjectNamePrefixOrId);
            Error result = Metadata.GetObjectDef(Command, Session.LoggedInUser, strObjectNamePrefixOrId);
            if (!result.Success) return result;

            var objDef = (ObjectDef)result.Data;
            string strStandardPageName = "PageView.cshtml";
            // Switches on the resolved definition's Name, not on the input, so a prefix or id that
            // resolves to the Class object still gets EditClass.cshtml.
            switch (objDef.Name.ToUpperInvariant())
            {
                case "CLASS":
                    strStandardPageName = "EditClass.cshtml";
                    break;
                case "PAGE":
                    strStandardPageName = "EditPage.cshtml";
                    break;
                case "LAYOUT":
                    strStandardPageName = "EditLayout.cshtml";
                    break;
            }
            return Error.SuccessWithData(strStandardPageName);
        }

        /// <summary>
        /// Renders a record object already in memory; its ObjType picks the template.
        /// </summary>
        public IHtmlString PageView(string strControlName, DatabaseObject record, EnumAction action, JsonObject options)
        {
            Error result = GetStandardPageBasedOnObject(record.ObjType);
            if (!result.Success) return new HtmlString(result.ErrorMessage);
            var strPageAPIName = (string)result.Data;

            result = PageManager.RenderRecordWithLayouts(Command,
                Session.LoggedInUser, Session, strControlName, strPageAPIName, record, action, options);

            if (result.Success)
                return new HtmlString((string)result.Data);
            else
                return new HtmlString(result.ErrorMessage);
        }

        /// <summary>
        /// Passes the prefix or id on to RenderWithLayouts after using it to pick the template, so
        /// that method receives both.
        /// </summary>
        public IHtmlString PageView(string strControlName, string strPrefixOrId,
            EnumAction action, JsonObject options)
        {
            Error result = GetStandardPageBasedOnObject(strPrefixOrId);
            if (!result.Success) return new HtmlString(result.ErrorMessage);
            var strPageAPIName = (string)result.Data;

            result = PageManager.RenderWithLayouts(Command,
                Session.LoggedInUser, Session, strControlName, strPageAPIName, strPrefixOrId, action, options);

            if (result.Success)
                return new HtmlString((string)result.Data);
            else
                return new HtmlString(result.ErrorMessage);
        }

        /// <summary>
        /// Builds an Angular grid: column definitions, the API field list and a total record count
        /// are merged into the ngListView resource script.
        /// </summary>
        public IHtmlString ngListView(string strName, string strFields,
            string strObject, string strCriteria, DeletedOption delOption = DeletedOption.NonDeletedOnly, int iGridHeight = 0)
        {

            string strApplicationPath = System.Web.HttpContext.Current.Request.ApplicationPath;
            Error result = Engine.GetObjectFields(Session.Id, strObject);
            var objFields = (Dictionary<string, FieldDef>)result.Data;
            HashSet<string> apifields = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
            List<GridColumn> grid = new List<GridColumn>();
            // Entries are trimmed before the duplicate check, so " name" still counts as Name.
            string[] ctrlFields = strFields.Split(',');
            string[] fields = ctrlFields.Select(f => f.Trim()).ToArray();
            HashSet<string> hashFields = new HashSet<string>(fields, StringComparer.InvariantCultureIgnoreCase);
            List<string> actualFields = new List<string>();
            // Name is put first unless it is listed anywhere, case-insensitively. For example
            // "Email, Owner" gives Name, Email, Owner, while "Email,name" adds no extra Name.
            if (!hashFields.Contains("Name"))
            {
                actualFields.Insert(0, "Name");
            }
            if (fields != null && fields.Length > 0)
            {
                actualFields.AddRange(fields);
            }
            // The actions column always comes first. Edit links to /r/{Id}/e; Del shows only for
            // rows that are not deleted and Erase only for deleted ones, which is why Id and
            // IsDeleted are always fetched.
            grid.Add(new GridColumn("col__actions", "Actions",
                "<a class=\"actionEdit\" ng-href='" + strApplicationPath + "/r/{{row.getProperty(\"Id\")}}/e'>Edit</a> <span ng-show=\"!row.getProperty('IsDeleted')\">| <a class=\"actionDelete\" href=\"#\" ng-click='ActionDelete(row)' >Del</a></span><span ng-show=\"row.getProperty('IsDeleted')\">| <a class=\"actionErase\" href=\"#\" ng-click='ActionErase(row)' >Erase</a></span>"));
            foreach (var f in actualFields)
            {
                string fName = f.Trim();
                // A field that fails to resolve is skipped and gets no column and no fetched
                // value.
                result = Metadata.GetField(Session.LoggedInUser, objFields, fName);
                if (result.Success)
                {
                    var fld = (FieldDef)result.Data;
                    var apifld = (string)result["ApiName"];
                    switch (fld.DisplayType)
                    {
                        case FieldDisplayType.Name:
                            // The Name field links to the row's own Id; any other name-type path
                            // swaps a trailing ".Name" for ".Id", e.g. "Account.Name" becomes
                            // "Account.Id".
                            var strIdRef = apifld.Equals("Name", StringComparison.InvariantCultureIgnoreCase) ? "Id" : Regex.Replace(fName, ".Name$", ".Id");
                            grid.Add(new GridColumn(fName, fld.Label, "<a ng-href=\"" + strApplicationPath + "/r/{{getValue(row,'" + strIdRef + "')}}\">{{getValue(row,'" + fName + "')}}</a>"));
                            apifields.Add(fName);
                            // continue skips the plain column added after the switch.
                            continue;
                        case FieldDisplayType.ReferenceById:
                        case FieldDisplayType.ReferenceByName:
                            // Reference columns link to the referenced record's Id and show its
                            // Name, so both subfields are fetched.
                            grid.Add(new GridColumn(fName, fld.Label, "<a ng-href=\"" + strApplicationPath + "/r/{{getValue(row,'" + fName + ".Id')}}\">{{getValue(row,'" + fName + ".Name')}}</a>"));
                            apifields.Add(fName + ".Id");
                            apifields.Add(fName + ".Name");
                            continue;
                        case FieldDisplayType.LongText:
                        case FieldDisplayType.RichText:
                        case FieldDisplayType.Encrypted:
                        case FieldDisplayType.Password:
                            // These display types get neither a column nor a fetched field.
                            continue;
                    }
                    grid.Add(new GridColumn(fName, fld.Label));
                    apifields.Add(fName);

                }
            }
            if (!apifields.Contains("Id")) apifields.Add("Id");
            if (!apifields.Contains("IsDeleted")) apifields.Add("IsDeleted");

            string strJS = Resources.Controls.ngListView;
            // Any "]" in the object name is doubled to keep the bracketed identifier intact, e.g.
            // A]B becomes [A]]B].
            string strSQL = string.Format("Select Id From [{0}]", strObject == null ? null : strObject.Replace("]", "]]"));
            if (!string.IsNullOrEmpty(strCriteria))
            {
                strSQL += " Where " + strCriteria;
            }
            // Counts matching Ids under delOption; the count fills TotalRecord for the grid.
            result = Data.QueryCount(Command, Session.LoggedInUser, strSQL, delOption);
            if (!result.Success)
            {
                return new HtmlString(result.ErrorMessage);
            }
            // The count can arrive as int or Int64; both are widened to a long.
            var nRecords = (result.Data is int ? (int)result.Data : (Int64)result.Data);
            dynamic objValues = new JsonObject();
            objValues.Name = strName;
            objValues.ObjectName = strObject;
            // Field names are wrapped in brackets and joined, e.g. {Name, Id} gives "[Name],[Id]".
            objValues.FieldNames = "[" + string.Join("],[", apifields.ToArray()) + "]";
            objValues.GridColumns = JsonObject.Serialize(grid);
            objValues.AppPath = strApplicationPath;
            objValues.GridHeight = iGridHeight;
            objValues.Criteria = strCriteria;
            objValues.TotalRecord = nRecords;
            var strOutput = (string)objValues.GetMergedString(strJS);
            return new HtmlString(strOutput);
        }

        /// <summary>
        /// Runs the report under the given session id, not this instance's Session, and merges the
        /// report, its output string and its total row count into the ngReportView script.
        /// </summary>
        public IHtmlString ReportView(string strName, string strSessionId,
            Report report)
        {

            Error result = Engine.RunReport(strSessionId, report);
            if (!result.Success)
            {
                return new HtmlString(result.ErrorMessage);
            }
            string strReportJS = Resources.Controls.ngReportView;
            // Loads the Name, Id and DisplayAs of every FieldDef whose ObjectName is the report's
            // object, for the client script.
            var objFields = Engine.RetrieveRecordsByField(strSessionId, "Name,Id,DisplayAs", "FieldDef", "ObjectName", report.ObjectName.Name).Data as FieldDef[];
            dynamic objValues = new JsonObject();
            objValues.Report = report.ToJson();
            // The run result must carry TotalRecords as an int; the cast fails otherwise.
            objValues.iTotalRecords = (int)result["TotalRecords"];
            objValues.ReportString = result.Data as string;
            objValues.ObjectFields = JsonObject.Serialize(objFields);
            var strOutput = (string)objValues.GetMergedString(strReportJS);
            return new HtmlString(strOutput);
        }


        /// <summary>
        /// Builds a static table whose body row repeats over "records" with ng-repeat, fetches the
        /// rows, and formats both into a ListView.cshtml file read from disk.
        /// </summary>
        public IHtmlString ListView2(string strName, string strFields,
            string strObject, string strCriteria)
        {

            string strApplicationPath = Landevo.Platform.Objects.SystemVars.ApplicationPath;
            Error result = Engine.GetObjectFields(Session.Id, strObject);
            if (!result.Success) return new HtmlString(result.ErrorMessage);
            var objFields = (Dictionary<string, FieldDef>)result.Data;
            HashSet<string> apifields = new HashSet<string>();
            string[] fields = strFields.Split(',');
            List<string> actualFields = new List<string>();
            // Unlike ngListView, Name is added unless the first untrimmed entry is Name, so
            // "Email,Name" lists Name twice.
            if (fields == null ||
                fields.Length == 0 || string.Compare(fields[0], "Name", true) != 0)
            {
                actualFields.Insert(0, "Name");
            }
            if (fields != null && fields.Length > 0)
            {
                actualFields.AddRange(fields);
            }
            var strbHTML = new StringBuilder("<table><tr><td>Action</td>");
            var strbBody = new StringBuilder("<tr ng-repeat=\"row in records\" ><td>");
            strbBody.Append("<a href='/r/{{row.Id}}/e'>Edit</a>");
            strbBody.Append("</td>");
            foreach (var f in actualFields)
            {
                string fName = f.Trim();
                // Names missing from the object's fields get no header and no cell.
                if (objFields.ContainsKey(fName))
                {
                    var fld = objFields[fName];
                    strbHTML.Append("<td>");
                    strbHTML.Append(fld.Label);
                    strbHTML.Append("</td>");
                    strbBody.Append("<td>");
                    switch (fld.DisplayType)
                    {
                        case FieldDisplayType.Name:
                            apifields.Add("Name");
                            // Doubled braces in AppendFormat give literal braces; for Name this
                            // writes <a href='/r/{{row.Id}}' >{{row.Name}}</a>.
                            strbBody.AppendFormat("<a href='/r/{{{{row.Id}}}}' >{{{{row.{0}}}}}</a>", fld.Name);
                            break;
                        case FieldDisplayType.ReferenceById:
                            apifields.Add(fld.Name + ".Id");
                            apifields.Add(fld.Name + ".Name");
                            strbBody.AppendFormat("<a href='/r/{{{{row.{0}.Id}}}}' >{{{{row.{0}.Name}}}}</a>", fld.Name);
                            break;
                        case FieldDisplayType.ReferenceByName:
                            apifields.Add(fld.Name + ".Id");
                            apifields.Add(fld.Name + ".Name");
                            strbBody.AppendFormat("<a href='/r/{{{{row.{0}.Id}}}}' >{{{{row.{0}.Name}}}}</a>", fld.Name);
                            break;
                        // These types still get a header and an empty cell, because both were
                        // added before the switch.
                        case FieldDisplayType.LongText:
                        case FieldDisplayType.RichText:
                        case FieldDisplayType.Encrypted:
                        case FieldDisplayType.Password:
                            break;
                        default:
                            apifields.Add(fld.Name);
                            strbBody.AppendFormat("{{{{row.{0}}}}}", fld.Name);
                            break;
                    }
                    strbBody.Append("</td>");
                }
            }
            strbBody.Append("</tr>");
            strbHTML.Append("</tr>");
            strbHTML.Append(strbBody.ToString());
            strbHTML.Append("</table>");
            // Id is always fetched because the Edit and name links use row.Id.
            if (!apifields.Contains("Id")) apifields.Add("Id");
            string strfields = string.Join(",", apifields.ToArray());

            // Fetches the collected fields for the object with empty criteria and ordering, and
            // passes the whole result object to the template.
            result = Engine.QueryRaw(Session.Id, strfields, strObject, "", "");
            string strScript = null;
            // Controls/ is searched before Views/Platform/; the first ListView.cshtml found is
            // used.
            foreach (string folder in new string[] { Engine.WebAppBase + "Controls/", Engine.WebAppBase + "Views/Platform/" })
                if (System.IO.File.Exists(folder + "ListView.cshtml"))
                {
                    strScript = System.IO.File.ReadAllText(folder + "ListView.cshtml");
                    break;
                }
            // The template's placeholders take, in order, the control name, the application path,
            // the table HTML and the serialized query result.
            var strOutput = string.Format(strScript, strName, strApplicationPath, strbHTML.ToString(), JsonObject.Serialize(result));
            return new HtmlString(strOutput);
        }

        #region Helper classes
        /// <summary>
        /// A grid column as a JSON object with keys field, displayName and cellTemplate; the
        /// template is null when none is given.
        /// </summary>
        class GridColumn : JsonObject
        {
            public GridColumn(string strField, string strLabel, string strTemplate = null)
            {
                this["field"] = strField;
                this["displayName"] = strLabel;
                this["cellTemplate"] = strTemplate;
            }
        }

        #endregion


        /// <summary>
        /// Releases the pooled connection back to Data before disposing the Command itself.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (Command != null)
            {
                if (Command.Connection != null)
                    Data.ReleaseConnection(Command.Connection);
                ((IDisposable)Command).Dispose();
            }
        }

    }
}
