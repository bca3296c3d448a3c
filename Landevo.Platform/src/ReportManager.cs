/*
 * Turns a saved report definition into one HTML table string for an Angular-style report builder,
 * with drag-and-drop attributes on header and grouping cells. GenerateReportQuery composes a
 * SELECT from the report's display, column, row and group fields and its criteria, and Data.Query
 * runs it. The returned records are then either left flat, nested by GetSummary into GroupedData
 * trees for group reports, or split by GetMatrix into separate "columns" and "rows" trees. GetHTML
 * and GetGrandTotal walk those structures recursively to emit rows. The static
 * IsGroupingRowGenerated flag is shared by every call and is reset before each render, so the
 * "drop a field to group" row appears only once.
 */
using Landevo.Database;
using Landevo.Platform.Objects;
using Landevo.Utils;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace Landevo.Platform
{
    /// <summary>
    /// Static helpers only; no instance state is kept apart from the process-wide static flag
    /// below.
    /// </summary>
    class ReportManager
    {
        /// <summary>
        /// Reset to false by RunReport just before rendering, then set to true by GetHTML after it
        /// emits its first block of detail rows, so only that first block carries the group
        /// drop-zone row. Because it is static, all concurrent report renders share this one value.
        /// </summary>
        static bool IsGroupingRowGenerated = false;

        /// <summary>
        /// Paged run: fetches one page of non-deleted records, reshapes them by report type and
        /// returns an Error whose Data is the finished HTML table and whose "TotalRecords" is the
        /// query's full match count.
        /// </summary>
        public static Error RunReport(Command command, User userLoggedIn, Report report)
        {
            // Zero or negative RowLimit and Page fall back to 100 rows and page 1; for example
            // RowLimit 0 and Page 0 request the first 100 rows. GenerateReportQuery also adds
            // TOP(RowLimit) when RowLimit is positive.
            Error error = Data.Query(command, userLoggedIn, GenerateReportQuery(report, userLoggedIn.Organization.FiscalMonth), report.RowLimit > 0 ? report.RowLimit : 100, report.Page > 0 ? report.Page : 1, DeletedOption.NonDeletedOnly);
            if (!error.Success)
                return error;
            // Read before error is replaced by the grouping steps below, because GetSummary and
            // GetMatrix return a new Error that lacks this value.
            int iTotalRecords = (int)error["TotalRecords"];

            // GroupBy is a JSON array of GroupByField. A group report with an empty GroupBy keeps
            // the flat record array and renders like a plain list.
            if (report.Type == ReportType.Group && !string.IsNullOrEmpty(report.GroupBy))
            {
                // With at least one group field, the data becomes a Dictionary<string,
                // GroupedData> nested one level per field; with none, the array passes through
                // unchanged.
                error = GetSummary(error.Data as DatabaseObject[], (JsonObject.Deserialize(report.GroupBy) as JArray).ToObject<GroupByField[]>());
            }

            if (report.Type == ReportType.Matrix)
            {
                // Data becomes a dictionary holding a "columns" tree and a "rows" tree built
                // independently from the same records.
                error = GetMatrix(error.Data as DatabaseObject[], report);
            }

            if (!error.Success)
                return error;

            //Create HTML
            IsGroupingRowGenerated = false;
            // All fragments built below are placed inside this single table wrapper at the end.
            string strFormat = "<table class=\"table list attachments responsive\">{0}</table>";
            string strHTML;
            if (report.Type == ReportType.Matrix)
            {
                // Matrix output builds its own multi-row header inside GetHTML, so no
                // display-field header row is prepended here.
                strHTML = GetHTML(report, error.Data) + GetGrandTotal(error.Data, report, iTotalRecords);
            }
            else
            {
                string headerRowFormat = "<tr class=\"headerRow\" ui-on-Drop=\"onDrop($event,$data,displayfieldsArray)\">{0}</tr>";

                // One draggable th per display field, carrying its position for the client drop
                // handler. For example, "Name,Amount;Stage" gives three cells indexed 0, 1 and 2;
                // both commas and semicolons separate fields.
                string strFields = string.Join(" ", report.DisplayFields.Split(new char[] { ',', ';' }).Select((field, iIndex) => string.Format("<th ui-draggable=\"true\" drag=\"'{0}'\" on-drop-success=\"dropSuccessHandler($event,{1},displayfieldsArray)\" >{0}</th>", field, iIndex)));

                // Row order is the header row, then the body rows, then the grand total row.
                strHTML = string.Format(headerRowFormat, strFields) + GetHTML(report, error.Data) + GetGrandTotal(error.Data, report, iTotalRecords);
            }

            string strFinalHTML = string.Format(strFormat, strHTML);

            error = Error.SuccessWithData(strFinalHTML);
            // SuccessWithData creates a fresh Error, so the total count captured earlier is
            // attached again for the caller's pager.
            error["TotalRecords"] = iTotalRecords;
            return error;
        }

        /// <summary>
        /// Same pipeline as the paged overload. When bExportFullReport is true it calls the
        /// Data.Query overload without page and row-count arguments, although the SQL still carries
        /// TOP(RowLimit) if RowLimit is positive.
        /// </summary>
        public static Error RunReport(Command command, User userLoggedIn, Report report, bool bExportFullReport)
        {
            Error error;
            //Get Report Records
            if (bExportFullReport)
            {
                error = Data.Query(command, userLoggedIn, GenerateReportQuery(report, userLoggedIn.Organization.FiscalMonth), DeletedOption.NonDeletedOnly);
            }
            else
            {
                error = Data.Query(command, userLoggedIn, GenerateReportQuery(report, userLoggedIn.Organization.FiscalMonth), report.RowLimit > 0 ? report.RowLimit : 100, report.Page > 0 ? report.Page : 1, DeletedOption.NonDeletedOnly);
            }

            if (!error.Success)
                return error;
            int iTotalRecords = (int)error["TotalRecords"];

            if (report.Type == ReportType.Group && !string.IsNullOrEmpty(report.GroupBy))
            {
                error = GetSummary(error.Data as DatabaseObject[], (JsonObject.Deserialize(report.GroupBy) as JArray).ToObject<GroupByField[]>());
            }

            if (report.Type == ReportType.Matrix)
            {
                error = GetMatrix(error.Data as DatabaseObject[], report);
            }

            if (!error.Success)
                return error;

            //Create HTML
            IsGroupingRowGenerated = false;
            string strFormat = "<table class=\"table list attachments responsive\">{0}</table>";
            string strHTML;
            if (report.Type == ReportType.Matrix)
            {
                strHTML = GetHTML(report, error.Data) + GetGrandTotal(error.Data, report, iTotalRecords);
            }
            else
            {
                string headerRowFormat = "<tr class=\"headerRow\" ui-on-Drop=\"onDrop($event,$data,displayfieldsArray)\">{0}</tr>";

                string strFields = string.Join(" ", report.DisplayFields.Split(new char[] { ',', ';' }).Select((field, iIndex) => string.Format("<th ui-draggable=\"true\" drag=\"'{0}'\" on-drop-success=\"dropSuccessHandler($event,{1},displayfieldsArray)\" >{0}</th>", field, iIndex)));

                strHTML = string.Format(headerRowFormat, strFields) + GetHTML(report, error.Data) + GetGrandTotal(error.Data, report, iTotalRecords);
            }

            string strFinalHTML = string.Format(strFormat, strHTML);

            error = Error.SuccessWithData(strFinalHTML);
            error["TotalRecords"] = iTotalRecords;
            return error;
        }

        /// <summary>
        /// Counts leaf records recursively. Arrays count their length; both dictionary shapes sum
        /// their values. Any other type, including Dictionary&lt;string, GroupedData&gt; and null,
        /// counts as 0. For example, {"A": [r1, r2], "B": [r3]} gives 3.
        /// </summary>
        static int GetCount(object obj)
        {
            int iCount = 0;
            if (obj is DatabaseObject[])
            {
                return (obj as DatabaseObject[]).Length;
            }
            else if(obj is Dictionary<string, DatabaseObject[]>)
            {
                foreach (string key in (obj as Dictionary<string, DatabaseObject[]>).Keys)
                {
                    iCount += GetCount((obj as Dictionary<string, DatabaseObject[]>)[key]);
                }
            }
            else if (obj is Dictionary<string, object>)
            {
                foreach (string key in (obj as Dictionary<string, object>).Keys)
                {
                    iCount += GetCount((obj as Dictionary<string, object>)[key]);
                }
            }
            return iCount;
        }

        /// <summary>
        /// Computes a column span from a GroupedData tree. Each level adds its key count plus one,
        /// and each child level adds its own span minus one. For example, two top groups that each
        /// hold three leaf groups give 3 + (4 - 1) + (4 - 1) = 9. Any non-dictionary input gives 0.
        /// </summary>
        static int GetSpan(object obj)
        {
            int iSpan = 0;
            if (obj is Dictionary<string, GroupedData>)
            {
                Dictionary<string, GroupedData> dicGroupedData = obj as Dictionary<string, GroupedData>;
                iSpan += dicGroupedData.Keys.Count + 1;
                foreach (string key in dicGroupedData.Keys)
                {
                    if(dicGroupedData[key].Child != null)
                        iSpan += GetSpan(dicGroupedData[key].Child) - 1;
                }
            }
            return iSpan;
        }

        /// <summary>
        /// Builds the closing row. "Shown" is RowLimit when it is non-zero, otherwise the counted
        /// records, so RowLimit 50 with 320 matches prints "50/320".
        /// </summary>
        static string GetGrandTotal(object obj, Report report, int iTotalRecords)
        {
            if (report.Type != ReportType.Matrix)
            {
                // For group reports the data is a GroupedData dictionary, which GetCount treats as
                // 0, so with RowLimit 0 the shown count here is 0.
                return string.Format("<tr><td>Grand Total ({0}/{1} records)</td></tr>", report.RowLimit != 0 ? report.RowLimit : GetCount(obj), iTotalRecords);
            }
            else
            {
                // Matrix footer: a label cell spanning one column per row field (1 when there are
                // none), a "Record Count" cell, one count cell per column group in header order,
                // and the shown/total pair.
                return string.Format("<tr><td colspan=\"{0}\">Grand Total</td><td>Record Count</td>{1}<td>{2}/{3}</td></tr>", !string.IsNullOrEmpty(report.Rows) ? ((JsonObject.Deserialize(report.Rows) as JArray).ToObject<GroupByField[]>() as GroupByField[]).Length : 1 , !string.IsNullOrEmpty(report.Columns) ? GetMatrixFooterRow((obj as Dictionary<string, object>)["columns"]): "", report.RowLimit != 0 ? report.RowLimit : GetCount((obj as Dictionary<string, object>)["rows"]), iTotalRecords);
            }
        }

        /// <summary>
        /// Emits one count cell per column group, depth-first, with child cells before their
        /// parent's own count. This mirrors the order of the Subtotal headers from
        /// GetMatrixHeaderRow. Non-dictionary input returns null, which string.Format renders as
        /// empty.
        /// </summary>
        static string GetMatrixFooterRow(object obj)
        {
            if(obj is Dictionary<string, GroupedData>)
            {
                // For example, group A with 2 records and children a1 (1) and a2 (1) yields cells
                // 1, 1, then 2.
                return string.Join("", (obj as Dictionary<string, GroupedData>).Select(record => (string.Format("{0}<td>{1}</td>", (record.Value.Child != null ? GetMatrixFooterRow(record.Value.Child) : ""), record.Value.Records.Length))));
            }
            return null;
        }

        /// <summary>
        /// Recursive renderer. For list and group reports it descends through dictionaries until it
        /// reaches record arrays and emits heading rows along the way. For matrix reports it builds
        /// the column header rows, the display-field header and the body from the "columns"/"rows"
        /// dictionary.
        /// </summary>
        static string GetHTML(Report report, object obj)
        {
            if (report.Type != ReportType.Matrix)
            {
                // Heading rows span one column per display field, so they stretch across the
                // detail table.
                int iColspan = report.DisplayFields.Split(new char[] { ',', ';' }).Length;
                if (obj is DatabaseObject[])
                {
                    DatabaseObject[] arr = obj as DatabaseObject[];
                    string strRowFormat = "{0}{1}";
                    // The drop-zone row appears only for group reports, and only before the first
                    // record block rendered since RunReport reset the flag.
                    string strDropGroupField = (report.Type.Equals(ReportType.Group) && !IsGroupingRowGenerated) ? string.Format("<tr ui-on-Drop=\"ongroupDrop($event,$data,groupfieldsArray)\">{0}</tr>", "<td ui-draggable=\"true\" drag=\"groupField\" on-drop-success=\"dropSuccessHandler($event,$index,groupfieldsArray)\" ng-repeat=\"groupField in groupfieldsArray |limitTo:1 track by $index \" onclick=\"unSelect(this);\">Drop a field here to create a grouping</td>") : "";
                    string strHTML = string.Format(strRowFormat, strDropGroupField, string.Join(" ", arr.Select(record =>
                        {
                            string strRowHTMLFormat = "<tr ng-show=\"showDetail\">{0}</tr>";

                            string strTDFormat = "<td onclick=\"unSelect(this);\" data-th=\"{0}\">{1}</td>";

                            // Reference fields show the referenced object's "Name". Values are
                            // HTML-encoded, and a null value becomes an empty cell through
                            // Convert.ToString.
                            string strRowHTML = string.Join(" ", report.DisplayFields.Split(new char[] { ',', ';' }).Select(field => string.Format(strTDFormat, field, WebUtility.HtmlEncode(Convert.ToString(record[field] is DatabaseObject ? (record[field] as DatabaseObject)["Name"] as string : record[field])))).ToArray());

                            return string.Format(strRowHTMLFormat, strRowHTML);
                        }).ToArray()));
                    // Set after the first leaf array, so with nested groups only the first group's
                    // detail block receives the drop-zone row.
                    IsGroupingRowGenerated = true;
                    return strHTML;
                }
                else
                {
                    // Maps each GroupBy field to its position, used below to disable "Move Group
                    // Up" at index 0. A field listed twice in GroupBy makes ToDictionary throw.
                    Dictionary<string, int> dicGroupFieldIndex = (JsonObject.Deserialize(report.GroupBy) as JArray).ToObject<GroupByField[]>().Select((field, iIndex) => new { field.Field, iIndex }).ToDictionary(pair => pair.Field, pair => pair.iIndex);
                    if (obj is Dictionary<string, object>)
                    {
                        // Generic nested dictionaries: a "key : count" heading row followed by the
                        // recursively rendered contents.
                        return string.Join(" ", (obj as Dictionary<string, object>).Keys.Select(key => (string.Format("<tr class=\"rowHeading\"><td colspan=\"{0}\" onclick=\"unSelect(this);\">{1} : {2}</td></tr>{3}", iColspan, key, GetCount((obj as Dictionary<string, object>)[key]), GetHTML(report, (obj as Dictionary<string, object>)[key])))).ToArray());
                    }

                    if (obj is Dictionary<string, DatabaseObject[]>)
                    {
                        return string.Join(" ", (obj as Dictionary<string, DatabaseObject[]>).Keys.Select(key => (string.Format("<tr class=\"rowHeading\"><td colspan=\"{0}\" onclick=\"unSelect(this);\">{1} : {2}</td></tr>{3}", iColspan, key, GetCount((obj as Dictionary<string, DatabaseObject[]>)[key]), GetHTML(report, (obj as Dictionary<string, DatabaseObject[]>)[key])))).ToArray());
                    }

                    // Per group: a heading row with a dropdown for date grouping, moving and
                    // removing the group, titled with __GroupTittle. Next come one row for each
                    // user summary formula, skipping the three reserved "__" entries. Last come
                    // the child groups if any, otherwise the group's records. "Move Group Down" is
                    // disabled client-side when the index equals groupfieldsArray.length - 2.
                    if (obj is Dictionary<string, GroupedData>)
                    {
                        return string.Join(" ", (obj as Dictionary<string, GroupedData>).Select(record => (string.Format("<tr class=\"rowHeading\" ui-on-Drop=\"ongroupDrop($event,$data,groupfieldsArray)\"><td colspan=\"{0}\" onclick=\"unSelect(this);\" ui-draggable=\"true\" drag=\"'{1}'\" on-drop-success=\"dropSuccessHandler($event,{2},groupfieldsArray)\"><div class=\"btn-group\" ><button type=\"button\" class=\"btn btn-default  dropdown-toggle\" data-toggle=\"dropdown\" aria-expanded=\"false\"> <span class=\"caret\"></span><span class=\"sr-only\">Toggle Dropdown</span> </button><ul class=\"dropdown-menu\" role=\"menu\"> <li class=\"dropdown-submenu\" ng-class=\"(isDateField('{1}')) ? '' : 'disabled'\"><a><span class=\"glyphicon glyphicon-calendar\"></span> Group Dates By</a> <ul class=\"dropdown-menu\" ng-class=\"(isDateField('{1}')) ? '' : 'non-date-field'\"><li ng-repeat=\"datepart in datepartArray\"><a ng-click=\"changeDatePart('{1}',datepart.Value,'GROUPBY')\"><span ng-class=\"(mapDatePartByField['{1}'] == datepart.Value) ? 'glyphicon glyphicon-ok' : ''\" ></span> <span ng-bind=\"datepart.Label\" ></span></a></li> </ul></li><li ng-class=\"({2} == 0) ? 'disabled' : ''\"><a href=\"#\" ng-click=\"moveGroupUp('{1}','GROUPBY')\"><span class=\"glyphicon glyphicon-arrow-up\"></span> Move Group Up</a></li><li ng-class=\"({2} == groupfieldsArray.length - 2) ? 'disabled' : ''\"><a href=\"#\" ng-click=\"moveGroupDown('{1}','GROUPBY')\"><span class=\"glyphicon glyphicon-arrow-down\"></span> Move Group Down</a></li> <li><a href=\"#\" ng-click=\"removeGroup('{1}','GROUPBY')\"><span class=\"glyphicon glyphicon-remove\"></span> Remove Group</a></li></ul></div>{3}</td></tr>{4}{5}", iColspan, record.Value.Field, dicGroupFieldIndex[record.Value.Field], record.Value.SummaryFields["__GroupTittle"], string.Join(" ", record.Value.SummaryFields.GetDynamicMemberNames().Where(sf => sf != "__RecordCount" && sf != "__GroupField" && sf != "__GroupTittle").Select(sf => string.Format("<tr  class=\"rowHeading\"><td colspan=\"{0}\">{1}</td></tr> ", iColspan, record.Value.SummaryFields[sf]))), record.Value.Child != null ? GetHTML(report, record.Value.Child) : GetHTML(report, record.Value.Records)))).ToArray());
                    }
                }
            }
            else
            {
                // Column and row field lists are null when their JSON is empty. Every branch below
                // handles both cases.
                GroupByField[] colFieldArray = !string.IsNullOrEmpty(report.Columns) ? (JsonObject.Deserialize(report.Columns) as JArray).ToObject<GroupByField[]>() : null;
                GroupByField[] rowFieldArray = !string.IsNullOrEmpty(report.Rows) ? (JsonObject.Deserialize(report.Rows) as JArray).ToObject<GroupByField[]>() : null;
                string strMatrix = "";
                Dictionary<string, GroupedData> rowGroupData = null;
                Dictionary<string, GroupedData> colGroupData = null;

                // Configured nesting depth, default 2; a non-numeric setting makes int.Parse
                // throw. When fewer fields than this are set on an axis, extra drop-zone rows or
                // cells are emitted for that axis.
                int iMatrixReportDepth = !string.IsNullOrEmpty(ConfigurationManager.AppSettings["MatrixReportDepth"]) ? int.Parse(ConfigurationManager.AppSettings["MatrixReportDepth"]) : 2;     //Default


                if (colFieldArray != null)
                {
                    // Maps each column field to its level (0 = outermost); GetMatrixHeaderRow uses
                    // it to size Subtotal rowspans. A duplicate field makes Add throw.
                    Dictionary<string, int> colFieldIndex = new Dictionary<string, int>();
                    for (int iIndex = 0; iIndex < colFieldArray.Length; iIndex++)
                    {
                        colFieldIndex.Add(colFieldArray[iIndex].Field, iIndex);
                    }
                    colGroupData = ((obj as Dictionary<string, object>)["columns"]) as Dictionary<string, GroupedData>;
                    Dictionary<string, List<string>> dictionayOfHeaderColumns = new Dictionary<string, List<string>>();
                    // Fills one list of header cells per column field, in depth-first order across
                    // the tree.
                    GetMatrixHeaderRow(colGroupData, dictionayOfHeaderColumns, colFieldIndex);
                    // One header row per column field: leading blank cells under the row-field
                    // columns (plus one more if the row depth is not reached), the field's label,
                    // its level's group cells, and, on the first level only, a Grand Total cell
                    // spanning every column header row.
                    strMatrix += string.Join(" ", colFieldArray.Select((col, iIndex) => string.Format("<tr ui-on-Drop=\"onDrop($event,$data,colfieldsArray)\">{3}<td ui-draggable=\"true\" drag=\"'{3}'\" on-drop-success=\"dropSuccessHandler($event,{4},colfieldsArray)\" >{0}</td>{1}{2}</tr>", col.FieldLabel, string.Join(" ", dictionayOfHeaderColumns[col.Field].Select(td => td)), string.Equals(col.Field, colFieldArray[0].Field, StringComparison.InvariantCultureIgnoreCase) ? string.Format("<td rowspan=\"{0}\">Grand Total</td>", colFieldArray.Length) : "", rowFieldArray != null ? string.Format(" {0}{1}", string.Join(" ", rowFieldArray.Select(rowField => "<td></td>")), rowFieldArray.Length < iMatrixReportDepth ? "<td></td>" : "") : "<td ></td>", col.Field, iIndex)));

                    // Offers another column level while the configured depth is not reached; the
                    // drop cell spans the full column-group width.
                    if (colFieldArray.Length < iMatrixReportDepth)
                    {
                        strMatrix += string.Format("<tr ui-on-Drop=\"onDrop($event,$data,colfieldsArray)\">{0}<td colspan=\"{1}\" ui-draggable=\"true\" drag=\"colField\" on-drop-success=\"dropSuccessHandler($event,$index,colfieldsArray)\" ng-repeat=\"colField in colfieldsArray |limitTo:1 track by $index \">Drop a field here to create a column grouping</td></tr>", rowFieldArray != null ? string.Format(" {0}{1}", string.Join(" ", rowFieldArray.Select(rowField => "<td></td>")), rowFieldArray.Length < iMatrixReportDepth ? "<td></td>" : "") : "<td></td>", GetSpan(colGroupData));
                    }
                }
                else
                {
                    // No column fields: a single row with blank cells for the row fields, a column
                    // drop zone and a Grand Total header.
                    strMatrix += string.Format("<tr ui-on-Drop=\"onDrop($event,$data,colfieldsArray)\">{0}{1}<td colspan=\"{2}\" ui-draggable=\"true\" drag=\"colField\" on-drop-success=\"dropSuccessHandler($event,$index,colfieldsArray)\" ng-repeat=\"colField in colfieldsArray |limitTo:1 track by $index \">Drop a field here to create a column grouping</td><td >Grand Total</td></tr>", rowFieldArray != null ? string.Join(" ", rowFieldArray.Select(rowField => "<td></td>")) : "", rowFieldArray != null ? rowFieldArray.Length < iMatrixReportDepth ? "<td></td>" : "" : "<td></td>", 1);
                }

                if (rowFieldArray != null)
                {
                    // Rows are grouped independently of columns; each row group is cross-counted
                    // against the column tree later.
                    rowGroupData = ((obj as Dictionary<string, object>)["rows"]) as Dictionary<string, GroupedData>;

                    if (rowFieldArray.Length < iMatrixReportDepth)
                    {
                        strMatrix += string.Format("<tr ui-on-Drop=\"onDrop($event,$data,rowfieldsArray)\">{0}<td rowspan=\"{1}\" ui-draggable=\"true\" drag=\"rowField\" on-drop-success=\"dropSuccessHandler($event,$index,rowfieldsArray)\" ng-repeat=\"rowField in rowfieldsArray |limitTo:1 track by $index \" style=\"vertical-align: initial;\">Drop a field here to create a row grouping.</td></tr>", string.Join(" ", rowFieldArray.Select((rowField, iIndex) => string.Format("<td ui-draggable=\"true\" drag=\"'{0}'\" on-drop-success=\"dropSuccessHandler($event,{1},rowfieldsArray)\">{2}</td>", rowField.Field, iIndex, rowField.FieldLabel))), GetSpan(rowGroupData) + 100);
                    }

                    // Display-field header: one blank cell per row field, a cell spanning the
                    // column-group width (1 without columns), an empty cell, then draggable
                    // display-field labels with their indexes.
                    strMatrix = strMatrix + string.Format("<tr ui-on-Drop=\"onDrop($event,$data,displayfieldsArray)\">{0}<td colspan=\"{1}\"></td><td></td>{2}</tr>", string.Join(" ", rowFieldArray.Select(rowField => string.Format("<td ui-draggable=\"true\" drag=\"rowField\" on-drop-success=\"dropSuccessHandler($event,$index,rowfieldsArray)\" >{0}</td>", ""))), colFieldArray != null ? GetSpan(colGroupData) : 1, string.Join(" ", report.DisplayFields.Split(new char[] { ',', ';' }).Select((disField, iIndex) => string.Format("<td ui-draggable=\"true\" drag=\"'{0}'\" on-drop-success=\"dropSuccessHandler($event,{1},displayfieldsArray)\" >{0}</td>", disField, iIndex))));

                    // Appends the body: group rows with per-column counts and, under leaf groups,
                    // the detail rows.
                    strMatrix += GetMatrixRow(rowGroupData, colGroupData, report);
                }
                else
                {
                    // No row fields, so "rows" still holds the flat record array from GetMatrix.
                    DatabaseObject[] records = (obj as Dictionary<string, object>)["rows"] as DatabaseObject[];

                    // rowFieldArray is always null in this branch, so colspan is 1. The rowspan
                    // covers this row, the header and every record; for example, 5 records give 7.
                    strMatrix += string.Format("<tr ui-on-Drop=\"onDrop($event,$data,rowfieldsArray)\"><td colspan=\"{0}\" rowspan=\"{1}\"  ui-draggable=\"true\" drag=\"rowField\" on-drop-success=\"dropSuccessHandler($event,$index,rowfieldsArray)\" ng-repeat=\"rowField in rowfieldsArray |limitTo:1 track by $index \" style=\"vertical-align: top;\">Drop a field here to create a row grouping.</td></tr>", rowFieldArray != null ? 2 - rowFieldArray.Length : 1, records.Length + 2);

                    strMatrix = strMatrix + string.Format("<tr ui-on-Drop=\"onDrop($event,$data,displayfieldsArray)\"><td colspan=\"{0}\"></td><td></td>{1}</tr>", colFieldArray != null ? GetSpan(colGroupData) : 1, string.Join(" ", report.DisplayFields.Split(new char[] { ',', ';' }).Select((disField, iIndex) => string.Format("<td ui-draggable=\"true\" drag=\"'{0}'\" on-drop-success=\"dropSuccessHandler($event,{1},displayfieldsArray)\" >{0}</td>", disField, iIndex))));

                    // Each record becomes one detail row, with 1 or 0 in each column cell.
                    strMatrix += GetMatrixRow((obj as Dictionary<string, object>)["rows"], colGroupData, report);
                }

                return strMatrix;
            }
            return null;
        }

        /// <summary>
        /// Walks the column tree depth-first and appends a header cell per group to the list for
        /// that group's Field. A cell's colspan is its child tree's span, or 0 at the deepest
        /// level. After a subtree, a Subtotal cell goes on the child level with rowspan = last
        /// index + 1 - child index. For example, with three levels a subtotal at level 1 spans 3 -
        /// 1 = 2 rows.
        /// </summary>
        static void GetMatrixHeaderRow(object obj, Dictionary<string, List<string>> dicRet, Dictionary<string, int> dicFieldIndex)
        {
            if (obj is Dictionary<string, GroupedData>)
            {
                string strField = "";
                foreach (string key in(obj as Dictionary<string, GroupedData>).Keys)
                {
                    strField = (obj as Dictionary<string, GroupedData>)[key].Field;
                    if (!dicRet.ContainsKey(strField))
                    {
                        dicRet[strField] = new List<string>();
                    }
                    dicRet[strField].Add(string.Format("<td colspan=\"{0}\">{1}</td>", (obj as Dictionary<string, GroupedData>)[key].Child != null ? GetSpan((obj as Dictionary<string, GroupedData>)[key].Child) : 0, key));
                    if ((obj as Dictionary<string, GroupedData>)[key].Child != null)
                    {
                        GetMatrixHeaderRow((obj as Dictionary<string, GroupedData>)[key].Child, dicRet, dicFieldIndex);
                        // The child level's field is read from its first entry, because every
                        // entry of one level was grouped on the same field.
                        dicRet[(obj as Dictionary<string, GroupedData>)[key].Child.First().Value.Field].Add(string.Format("<td rowspan=\"{0}\">Subtotal</td>", dicFieldIndex.Last().Value + 1 - dicFieldIndex[(obj as Dictionary<string, GroupedData>)[key].Child.First().Value.Field]));
                    }
                }
            }
        }

        /// <summary>
        /// Produces the count cells for one matrix row, in the column tree's order so they line up
        /// with the header. For a row group, obj is that group's records regrouped by the column
        /// fields, and a column key missing from obj gets 0. For a single record, a cell is 1 when
        /// the record's value equals the column key.
        /// </summary>
        static string GetMatrixColumns(object obj, Dictionary<string, GroupedData> colGroupData)
        {
            if (!(obj is DatabaseObject))
            {
                // The master colGroupData drives both iteration and recursion; obj is looked up by
                // key, and an empty dictionary stands in when a subgroup is missing.
                return string.Join(" ", colGroupData.Select(colRecord => (string.Format("{0}<td onclick=\"unSelect(this);\">{1}</td>", (colRecord.Value.Child != null ? GetMatrixColumns((obj as Dictionary<string, GroupedData>).ContainsKey(colRecord.Key) ? (obj as Dictionary<string, GroupedData>)[colRecord.Key].Child : new Dictionary<string, GroupedData>(), colRecord.Value.Child) : ""), (obj as Dictionary<string, GroupedData>).ContainsKey(colRecord.Key) ? (obj as Dictionary<string, GroupedData>)[colRecord.Key].Records.Length : 0))));
            }
            else
            {
                bool bValueFound = false;
                // The record's value for the column field is compared using the referenced
                // object's Name for references, otherwise its string form.
                return string.Join(" ", colGroupData.Select(colRecord => (string.Format("{0}<td onclick=\"unSelect(this);\">{1}</td>", (colRecord.Value.Child != null ? GetMatrixColumns(obj, colRecord.Value.Child) : ""), GetCount(bValueFound, colRecord.Key, (obj as DatabaseObject)[colRecord.Value.Field] is DatabaseObject ? ((obj as DatabaseObject)[colRecord.Value.Field] as DatabaseObject).Name : (obj as DatabaseObject)[colRecord.Value.Field].ToString())))));
            }
        }

        /// <summary>
        /// Returns 1 when bValueFound is false and the key matches the field value ignoring case,
        /// otherwise 0. For example, key "Open" and value "OPEN" give 1.
        /// </summary>
        static int GetCount(bool bValueFound, string strKey, string strFieldVal)
        {
            if (!bValueFound)
            {
                if (string.Equals(strKey, strFieldVal, StringComparison.InvariantCultureIgnoreCase))
                {
                    bValueFound = !bValueFound;
                    return 1;
                }
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// Recursive body builder. For a row-group dictionary, each group emits its child rows
        /// first, then its own row: leading cells for all but the last row field, the key (or
        /// "Subtotal" when it has children), "Record Count", the column cells and its record total.
        /// Leaf groups then append their records as detail rows.
        /// </summary>
        static string GetMatrixRow(object obj, Dictionary<string, GroupedData> colGroupData, Report report)
        {
            // Parsed again on every recursive call. The dictionary branch below assumes it is
            // non-null, which holds because grouped rows only arise from row fields.
            GroupByField[] rowFieldArray = !string.IsNullOrEmpty(report.Rows) ? (JsonObject.Deserialize(report.Rows) as JArray).ToObject<GroupByField[]>() : null;
            if (obj is Dictionary<string, GroupedData>)
            {
                // Leading cells are filled from the first record only for leaf groups, since every
                // record in a leaf shares the grouping values. Column counts come from regrouping
                // this group's records with GetSummary using the column fields.
                return string.Join(" ", (obj as Dictionary<string, GroupedData>).Select(record => (string.Format("{0}<tr>{1}<td onclick=\"unSelect(this);\">{2}</td><td onclick=\"unSelect(this);\">Record Count</td>{5}<td onclick=\"unSelect(this);\">{3}</td></tr>{4}", record.Value.Child != null ? GetMatrixRow(record.Value.Child, colGroupData, report) : "", string.Join(" ", rowFieldArray.Take(rowFieldArray.Length - 1).Select(field => string.Format("<td onclick=\"unSelect(this);\">{0}</td>", record.Value.Child == null ? record.Value.Records[0][field.Field] is DatabaseObject ? (record.Value.Records[0][field.Field] as DatabaseObject)["Name"] : record.Value.Records[0][field.Field] : ""))), record.Value.Child != null ? "Subtotal" : record.Key, record.Value.Records.Length, record.Value.Child != null ? "" : GetMatrixRow(record.Value.Records, colGroupData, report), !string.IsNullOrEmpty(report.Columns) ? string.Format("{0} ", GetMatrixColumns(GetSummary(record.Value.Records, (JsonObject.Deserialize(report.Columns) as JArray).ToObject<GroupByField[]>() as GroupByField[]).Data, colGroupData)) : "" ))).ToArray());
            }
            else
            {
                // Detail row per record, in this cell order: one blank per row field, "Record
                // Count", the 1/0 column cells, the literal count 1, then the display-field values
                // (references shown by Name).
                return string.Join(" ", (obj as DatabaseObject[]).Select(record => (string.Format("<tr ng-show=\"showDetail\">{0}<td onclick=\"unSelect(this);\">Record Count</td>{2}{3}{1}</tr>", rowFieldArray != null ? string.Join(" ", rowFieldArray.Select(field => "<td onclick=\"unSelect(this);\"></td>")) : "", string.Join(" ", report.DisplayFields.Split(new char[] { ',', ';' }).Select(displayField => string.Format("<td onclick=\"unSelect(this);\">{0}</td>", record[displayField] is DatabaseObject ? (record[displayField] as DatabaseObject)["Name"] as string : record[displayField]))), !string.IsNullOrEmpty(report.Columns) ? string.Format("{0} ", GetMatrixColumns(record, colGroupData)) : "", "<td onclick=\"unSelect(this);\">1</td>"))).ToArray());
            }
        }

        /// <summary>
        /// Builds the same "columns"/"rows" structure as the DatabaseObject[] overload.
        /// GenerateHerarchiDict groups the array only when it is a DatabaseObject[] at runtime.
        /// </summary>
        static Error GetMatrix(JsonObject[] arrRecords, Report report)
        {
            object objGroupedData = arrRecords;
            Dictionary<string, object> dicMatrix = new Dictionary<string, object>(StringComparer.InvariantCultureIgnoreCase);
            List<GroupByField> groupByFields = new List<GroupByField>();
            GroupByField[] colFieldArray = !string.IsNullOrEmpty(report.Columns) ? (JsonObject.Deserialize(report.Columns) as JArray).ToObject<GroupByField[]>() : null;
            GroupByField[] rowFieldArray = !string.IsNullOrEmpty(report.Rows) ? (JsonObject.Deserialize(report.Rows) as JArray).ToObject<GroupByField[]>() : null;
            GroupByField[] groupFieldArray = !string.IsNullOrEmpty(report.GroupBy) ? (JsonObject.Deserialize(report.GroupBy) as JArray).ToObject<GroupByField[]>() : null;

            if (colFieldArray != null && colFieldArray.Length > 0)
            {
                groupByFields.AddRange(colFieldArray);
            }

            foreach (GroupByField field in groupByFields)
            {
                objGroupedData = GenerateHerarchiDict(objGroupedData, field);
            }
            dicMatrix.Add("columns", objGroupedData);

            groupByFields = new List<GroupByField>();
            if (rowFieldArray != null && rowFieldArray.Length > 0)
            {
                groupByFields.AddRange(rowFieldArray);
            }

            objGroupedData = arrRecords;
            foreach (GroupByField field in groupByFields)
            {
                objGroupedData = GenerateHerarchiDict(objGroupedData, field);
            }
            dicMatrix.Add("rows", objGroupedData);

            return Error.SuccessWithData(dicMatrix);
        }

        /// <summary>
        /// Builds two independent trees from the same records: "columns", nested by each Columns
        /// field in order, and "rows", nested by each Rows field. An axis with no fields keeps the
        /// flat array. The outer dictionary ignores key case.
        /// </summary>
        static Error GetMatrix(DatabaseObject[] arrRecords, Report report)
        {
            object objGroupedData = arrRecords;
            Dictionary<string, object> dicMatrix = new Dictionary<string, object>(StringComparer.InvariantCultureIgnoreCase);
            List<GroupByField> groupByFields = new List<GroupByField>();
            GroupByField[] colFieldArray = !string.IsNullOrEmpty(report.Columns) ? (JsonObject.Deserialize(report.Columns) as JArray).ToObject<GroupByField[]>() : null;
            GroupByField[] rowFieldArray = !string.IsNullOrEmpty(report.Rows) ? (JsonObject.Deserialize(report.Rows) as JArray).ToObject<GroupByField[]>() : null;
            GroupByField[] groupFieldArray = !string.IsNullOrEmpty(report.GroupBy) ? (JsonObject.Deserialize(report.GroupBy) as JArray).ToObject<GroupByField[]>() : null;
            if (colFieldArray != null && colFieldArray.Length > 0)
            {
                groupByFields.AddRange(colFieldArray);
            }

            foreach (GroupByField field in groupByFields)
            {
                objGroupedData = GenerateHerarchiDict(objGroupedData, field);
            }
            dicMatrix.Add("columns", objGroupedData);

            groupByFields = new List<GroupByField>();
            if (rowFieldArray != null && rowFieldArray.Length > 0)
            {
                groupByFields.AddRange(rowFieldArray);
            }

            // Starts again from the flat array, so row grouping is not nested under the column
            // grouping.
            objGroupedData = arrRecords;
            foreach (GroupByField field in groupByFields)
            {
                objGroupedData = GenerateHerarchiDict(objGroupedData, field);
            }
            dicMatrix.Add("rows", objGroupedData);

            return Error.SuccessWithData(dicMatrix);
        }

        /// <summary>
        /// Applies the group fields in order. The first pass turns the array into a dictionary;
        /// each later pass adds a level beneath every current leaf. For example, [Stage, Owner]
        /// gives Stage groups whose Child maps owners to records. With no fields, the array is
        /// returned unchanged.
        /// </summary>
        static Error GetSummary(DatabaseObject[] arrRecords, GroupByField[] groupFields)
        {
            object objGroupedData = arrRecords;
            foreach (GroupByField field in groupFields)
            {
                //Groupby Field and for each records of each group fetch the summary objects 
                objGroupedData = GenerateHerarchiDict(objGroupedData, field);
            }

            return Error.SuccessWithData(objGroupedData);
        }

        /// <summary>
        /// Adds one grouping level. An array is split by the field's value into GroupedData entries
        /// with summaries. For an existing dictionary, the method recurses into each entry's Child,
        /// or into its Records at the deepest level, updates the entries in place and returns the
        /// same dictionary. Any other input yields null.
        /// </summary>
        static Dictionary<string, GroupedData> GenerateHerarchiDict(object obj, GroupByField groupByField)
        {
            string strField = groupByField.Field;
            SummaryFormula[] summaruFormulas = groupByField.SummaryFormulas;
            Dictionary<string, GroupedData> dicGroupedData = null;
            if (obj is DatabaseObject[])
            {
                DatabaseObject[] arrObjects = obj as DatabaseObject[];
                // The group key is the referenced object's Name for references. For DateTimeOffset
                // values with a DatePart, it is the derived column the query adds: DatePart
                // "CalenderMonth" on "CloseDate" reads "CALENDERMONTHCloseDate". Otherwise it is
                // the value's string. Groups keep their first-appearance order.
                Dictionary<string, DatabaseObject[]> dicGroupedRecord = arrObjects.GroupBy(o =>
                        (o[strField] is DatabaseObject) ?
                         (o[strField] as DatabaseObject).Name : (o[strField] is DateTimeOffset) ? o[string.IsNullOrEmpty(groupByField.DatePart) ? strField : string.Format("{0}{1}", groupByField.DatePart.ToUpper(), strField)].ToString(): o[strField].ToString())
                    .ToDictionary(group => group.Key, group =>
                         group.ToArray());

                dicGroupedData = new Dictionary<string, GroupedData>(StringComparer.InvariantCultureIgnoreCase);
                foreach (string key in dicGroupedRecord.Keys)
                {
                    SummaryFields summaryFields = new SummaryFields();
                    // Reserved entries: a display title such as "Stage : Open (3 Records)", the
                    // record count and the field label. GetHTML skips these three when listing
                    // formula rows.
                    summaryFields["__GroupTittle"] = string.Format("{0} : {1} ({2} Records)", groupByField.FieldLabel, key, dicGroupedRecord[key].Length);
                    summaryFields["__RecordCount"] = dicGroupedRecord[key].Length;
                    summaryFields["__GroupField"] = groupByField.FieldLabel;

                    // Sum, Avg, Max and Min convert each value with Convert.ToDecimal, which turns
                    // null into 0; Count counts values that are neither null nor DBNull. For
                    // example, Sum named "Total" on Amount over 10 and 20.5 gives "Amount : Total
                    // 30.5".
                    if (summaruFormulas != null)
                    {
                        foreach (SummaryFormula formula in summaruFormulas)
                        {
                            switch (formula.Operation)
                            {
                                case SummaryOperation.Sum:
                                    summaryFields[formula.Name] = string.Format("{0} : {1} {2}", formula.Field, formula.Name, dicGroupedRecord[key].Sum(r => Convert.ToDecimal(r[formula.Field])));
                                    break;
                                case SummaryOperation.Avg:
                                    summaryFields[formula.Name] = string.Format("{0} : {1} {2}", formula.Field, formula.Name, dicGroupedRecord[key].Average(r => Convert.ToDecimal(r[formula.Field])));
                                    break;
                                case SummaryOperation.Count:
                                    summaryFields[formula.Name] = string.Format("{0} : {1} {2}", formula.Field, formula.Name, dicGroupedRecord[key].Count(r => r[formula.Field] != null && r[formula.Field] != DBNull.Value));
                                    break;
                                case SummaryOperation.Max:
                                    summaryFields[formula.Name] = string.Format("{0} : {1} {2}", formula.Field, formula.Name, dicGroupedRecord[key].Max(r => Convert.ToDecimal(r[formula.Field])));
                                    break;
                                case SummaryOperation.Min:
                                    summaryFields[formula.Name] = string.Format("{0} : {1} {2}", formula.Field, formula.Name, dicGroupedRecord[key].Min(r => Convert.ToDecimal(r[formula.Field])));
                                    break;
                            }
                        }
                    }
                    // The group's records are kept even after children are added, because record
                    // counts and matrix cross-counts read them.
                    dicGroupedData[key] = new GroupedData(summaryFields, dicGroupedRecord[key], groupByField.Field);
                }
            }
            else if (obj is Dictionary<string, GroupedData>)
            {
                dicGroupedData = (obj as Dictionary<string, GroupedData>);
                foreach (string key in dicGroupedData.Keys)
                {
                    GroupedData data = dicGroupedData[key];
                    // The cast to object gives both branches of the conditional a common type.
                    data.Child = GenerateHerarchiDict(data.Child != null ? data.Child : (object)data.Records, groupByField);
                }
            }
            return dicGroupedData;
        }

        /// <summary>
        /// Returns a SQL Server select-list template for grouping a date field, where {0} is the
        /// field and {1} is the fiscal month offset. Each template yields an aliased column named
        /// PART+field followed by the raw field, so GenerateHerarchiDict can read the derived key.
        /// The part name is matched ignoring case; unknown parts fall back to DAY.
        /// </summary>
        public static string GetDatePartFormula(string strDatePart)
        {
            string strDatePartFunction = "";
            switch (strDatePart.ToUpper())
            {
                case "DAY":
                    // DATEADD over DATEDIFF from 0 truncates the value to midnight before
                    // formatting, so all times on one day share a key.
                    strDatePartFunction = "CONVERT(VARCHAR(10),DATEADD(DD, DATEDIFF(DD,0,[Record].{0}) , 0), 101) AS DAY{0}, {0}";
                    break;
                case "CALENDERWEEK":
                    // The week is rendered as a "start - end" text range built from two dates
                    // offset from the week boundary.
                    strDatePartFunction = "CONVERT(VARCHAR(10), DATEADD(WK, DATEDIFF(WK,0,[Record].{0}) , -1), 101) + ' - ' + CONVERT(VARCHAR(10), DATEADD(WK, DATEDIFF(WK,0,[Record].{0}) , 5), 101) AS CALENDERWEEK{0}, {0}";
                    break;
                case "CALENDERMONTH":
                    strDatePartFunction = "FORMAT([Record].{0}, 'Y') AS CALENDERMONTH{0}, {0}";
                    break;
                case "CALENDERQUARTER":
                    strDatePartFunction = "FORMAT(DATEPART(QQ,[Record].{0}),'Q#') + FORMAT(DATEPART(YY,[Record].{0}), ' CY#') AS CALENDERQUARTER{0}, {0}";
                    break;
                case "CALENDERYEAR":
                    strDatePartFunction = "FORMAT(DATEPART(YY,[Record].{0}), 'CY#') AS CALENDERYEAR{0}, {0}";
                    break;
                case "CALENDERMONTHINYEAR":
                    strDatePartFunction = "FORMAT([Record].{0}, 'MMMM') AS CALENDERMONTHINYEAR{0}, {0}";
                    break;
                case "CALENDERDAYINYEAR":
                    strDatePartFunction = "FORMAT([Record].{0},'dd') AS CALENDERDAYINYEAR{0}, {0}";
                    break;
                case "FISCALQUARTER":
                    // The fiscal year start is taken as January 1 of the current year (from
                    // GETDATE()) plus {1} months. The month difference from that start is bucketed
                    // into quarters 1 to 4 and followed by a fiscal-year label, so results depend
                    // on the date the query runs.
                    strDatePartFunction = "FORMAT( IIF(DATEDIFF(MM, DATEADD(MM,{1}, DATEADD(YY,DATEDIFF(YY,0,GETDATE()),0)) ,[Record].{0}) >= 0 and DATEDIFF(MM, DATEADD(MM,{1}, DATEADD(YY,DATEDIFF(YY,0,GETDATE()),0)) ,[Record].{0}) <= 3 or DATEDIFF(MM, DATEADD(MM,{1}, DATEADD(YY,DATEDIFF(YY,0,GETDATE()),0)) ,[Record].{0}) <= -10, 1 ,IIF(DATEDIFF(MM, DATEADD(MM,{1}, DATEADD(YY,DATEDIFF(YY,0,GETDATE()),0)) ,[Record].{0}) >= 4 and DATEDIFF(MM, DATEADD(MM,{1}, DATEADD(YY,DATEDIFF(YY,0,GETDATE()),0)) ,[Record].{0}) <= 6 or DATEDIFF(MM, DATEADD(MM,{1}, DATEADD(YY,DATEDIFF(YY,0,GETDATE()),0)) ,[Record].{0}) >= -9 and DATEDIFF(MM, DATEADD(MM,{1}, DATEADD(YY,DATEDIFF(YY,0,GETDATE()),0)) ,[Record].{0}) <= -7, 2, IIF(DATEDIFF(MM, DATEADD(MM,{1}, DATEADD(YY,DATEDIFF(YY,0,GETDATE()),0)) ,[Record].{0}) >= 7 and DATEDIFF(MM, DATEADD(MM,{1}, DATEADD(YY,DATEDIFF(YY,0,GETDATE()),0)) ,[Record].{0}) <= 9 or DATEDIFF(MM, DATEADD(MM,{1}, DATEADD(YY,DATEDIFF(YY,0,GETDATE()),0)) ,[Record].{0}) >= -6 and DATEDIFF(MM, DATEADD(MM,{1}, DATEADD(YY,DATEDIFF(YY,0,GETDATE()),0)) ,[Record].{0}) <= -4, 3,4))),'Q#' ) + FORMAT( DATEPART(YY,IIF ([Record].{0} <= DATEADD(MM,{1}, DATEADD(YY,DATEDIFF(YY,0,GETDATE()),0)) , DATEADD(YY, -1, DATEADD(MM,{1}, DATEADD(YY,DATEDIFF(YY,0,GETDATE()),0))) , IIF([Record].{0} >= DATEADD(MM,{1}, DATEADD(YY,DATEDIFF(YY,0,GETDATE()),0)) AND [Record].{0} <= DATEADD(YY, 1, DATEADD(MM,{1}, DATEADD(YY,DATEDIFF(YY,0,GETDATE()),0))),DATEADD(MM,{1}, DATEADD(YY,DATEDIFF(YY,0,GETDATE()),0)),DATEADD(YY, 1, DATEADD(MM,{1}, DATEADD(YY,DATEDIFF(YY,0,GETDATE()),0)))))),' FY #') AS FISCALQUARTER{0}, {0}";
                    break;
                case "FISCALYEAR":
                    // Chooses the prior, current or next fiscal start by comparing the record date
                    // with the current fiscal start and one year after it, then labels the year of
                    // that start.
                    strDatePartFunction = "FORMAT( DATEPART(YY,IIF ([Record].{0} <= DATEADD(MM,{1}, DATEADD(YY,DATEDIFF(YY,0,GETDATE()),0)) , DATEADD(YY, -1, DATEADD(MM,{1}, DATEADD(YY,DATEDIFF(YY,0,GETDATE()),0))) , IIF([Record].{0} >= DATEADD(MM,{1}, DATEADD(YY,DATEDIFF(YY,0,GETDATE()),0)) AND [Record].{0} <= DATEADD(YY, 1, DATEADD(MM,{1}, DATEADD(YY,DATEDIFF(YY,0,GETDATE()),0))),DATEADD(MM,{1}, DATEADD(YY,DATEDIFF(YY,0,GETDATE()),0)),DATEADD(YY, 1, DATEADD(MM,{1}, DATEADD(YY,DATEDIFF(YY,0,GETDATE()),0)))))),'FY #') AS FISCALYEAR{0}, {0}";
                    break;
                default:
                    strDatePartFunction = "CONVERT(VARCHAR(10),DATEADD(DD, DATEDIFF(DD,0,[Record].{0}) , 0), 101) AS DAY{0}, {0}";
                    break;
            }
            return strDatePartFunction;
        }

        /// <summary>
        /// Builds SELECT [TOP(n)] display fields, then one extra column per Columns, Rows and
        /// GroupBy field, FROM the object's bracketed name, an optional WHERE from criteria and
        /// range, and ORDER BY SortBy. For example, RowLimit 10 and DisplayFields "Name,Amount,"
        /// start the query with "SELECT TOP(10) Name,Amount".
        /// </summary>
        private static string GenerateReportQuery(Report report,int ifiscalMonth)
        {
            string strQuery = "SELECT ";
            strQuery += report.RowLimit > 0 ? string.Format("TOP({0}) ", report.RowLimit) : " ";
            // Removes a single trailing comma so the grouped columns appended next, each prefixed
            // with a comma, form a valid list.
            strQuery += !string.IsNullOrEmpty(report.DisplayFields) ? Equals(report.DisplayFields[report.DisplayFields.Length - 1], ',') ? report.DisplayFields.Substring(0, report.DisplayFields.Length - 1) : report.DisplayFields : " ";
            // Date grouping fields expand through GetDatePartFormula with the field and fiscal
            // month; the others are selected as they are.
            strQuery += !string.IsNullOrEmpty(report.Columns) ? string.Join(" ", (JsonObject.Deserialize(report.Columns) as JArray).ToObject<GroupByField[]>().Select(c => "," + (string.IsNullOrEmpty(c.DatePart) ? c.Field : string.Format(GetDatePartFormula(c.DatePart), c.Field,ifiscalMonth)))) : " ";
            strQuery += !string.IsNullOrEmpty(report.Rows) ? string.Join(" ", (JsonObject.Deserialize(report.Rows) as JArray).ToObject<GroupByField[]>().Select(r => "," + (string.IsNullOrEmpty(r.DatePart) ? r.Field : string.Format(GetDatePartFormula(r.DatePart), r.Field,ifiscalMonth)))) : " ";
            strQuery += !string.IsNullOrEmpty(report.GroupBy) ? string.Join(" ", (JsonObject.Deserialize(report.GroupBy) as JArray).ToObject<GroupByField[]>().Select(g => "," + (string.IsNullOrEmpty(g.DatePart) ? g.Field : string.Format(GetDatePartFormula(g.DatePart), g.Field,ifiscalMonth)))) : " ";
            strQuery = strQuery + "\n FROM [" + report.ObjectName.Name + "] \n";

            string strFilterLogic = "";
            if (!string.IsNullOrEmpty(report.Criteria))
            {
                JObject jFilter = JsonObject.Deserialize(report.Criteria) as JObject;

                // FilterLogic is text such as "1 AND (2 OR 3)". Each number is replaced by the
                // matching 1-based filter, written as Field followed by Operator.Value, which is
                // used as a format string with the value (single quotes doubled) as {0}. For
                // example, an operator of "= '{0}'" with value O'Neil gives "Stage = 'O''Neil'".
                // Out-of-range numbers stay unchanged.
                strFilterLogic = Regex.Replace(jFilter["FilterLogic"].ToString(), @"\d+", match =>
                {
                    int iIndex;
                    if (!int.TryParse(match.Value, out iIndex) || iIndex < 1 || iIndex > (jFilter["Filters"] as JArray).Count)
                        return match.Value;
                    JObject jsonFilter = ((jFilter["Filters"] as JArray)[iIndex - 1]) as JObject;
                    return string.Format("{0} {1}", jsonFilter["Field"], string.Format((jsonFilter["Operator"]["Value"]).ToString(), jsonFilter["Value"] == null ? "" : jsonFilter["Value"].ToString().Replace("'", "''")));
                });
            }
            strQuery += !string.IsNullOrEmpty(strFilterLogic) ? "WHERE (" + strFilterLogic + ")" : " ";
            // The range is joined with WHERE when there is no filter logic and with AND otherwise,
            // so the two conditions combine.
            if (!string.IsNullOrEmpty(report.Range))
            {
                JObject jsonRange = JsonObject.Deserialize(report.Range) as JObject;
                if (string.IsNullOrEmpty(strFilterLogic))
                {
                    strQuery += " WHERE ";
                }
                else
                {
                    strQuery += " AND ";
                }
                strQuery += string.Format("{0} >= {1} AND {0} <= {2}", jsonRange["Field"], jsonRange["From"], jsonRange["To"]);
            }
            strQuery += !string.IsNullOrEmpty(report.SortBy) ? " ORDER BY " + report.SortBy : " ";
            return strQuery;
        }

        /// <summary>
        /// One node of a grouping tree: its summary entries, the records in the group, the field
        /// grouped on, and Child, which holds the next level's groups or null at the deepest level.
        /// </summary>
        public class GroupedData
        {
            public SummaryFields SummaryFields;
            public Dictionary<string, GroupedData> Child;
            public DatabaseObject[] Records;
            public string Field;

            /// <summary>
            /// Leaves Field null; GenerateHerarchiDict uses the three-argument constructor, whose
            /// Field is read by the matrix header and row builders.
            /// </summary>
            public GroupedData(SummaryFields summaryField, DatabaseObject[] records)
            {
                SummaryFields = summaryField;
                Records = records;
            }

            public GroupedData(SummaryFields summaryField, DatabaseObject[] records, string strField)
            {
                SummaryFields = summaryField;
                Records = records;
                Field = strField;
            }
        }


        /// <summary>
        /// Keyed bag of summary values set through the JsonObject indexer; GetHTML enumerates its
        /// entries by name with GetDynamicMemberNames.
        /// </summary>
        public class SummaryFields : JsonObject
        {
            public SummaryFields() { }
        }
    }
}
