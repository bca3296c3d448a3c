/*
 * Serves authenticated JSON and download endpoints for list, table and report controls. Each
 * action first calls PlatformController.IsAuthenticated, whose Error carries the Session in Data
 * and the request parameters under "params". When authentication fails, the JSON actions send that
 * Error back unchanged. ListView and TableView assemble a Select statement from fields, object
 * name, criteria, ordering and paging, and pass it to Engine.Query. The report actions run a
 * Report through Engine.RunReport and return the result as JSON, as an HTML print page, or as an
 * xls or csv file built from the report's HTML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Landevo.Platform.Objects;
using HtmlAgilityPack;
namespace Landevo.Platform.Web.Controllers {
    using Landevo.Platform;
    public class ControlsController : System.Web.Mvc.Controller {
        /// <summary>
        /// Builds the query text directly from the arguments. For example, fields "Name,Email",
        /// objectName "Contact" and criteria "Age &gt; 3" give "Select Name,Email From [Contact]
        /// Where Age &gt; 3 Order By [ModifiedOn] desc".
        /// </summary>
        public ActionResult ListView( string fields, string objectName, string criteria ) {
            Error error = PlatformController.IsAuthenticated( Request, Response );
            if ( error.Success ) {
                Session session = (Session)error.Data;
                JsonObject prms = (JsonObject)error[ "params" ];
                // Doubling "]" keeps the object name inside its bracket quoting, so "a]b" becomes
                // [a]]b].
                string selectStmt = String.Format( "Select {0} From [{1}]", fields, objectName.Replace( "]", "]]" ) );
                if ( !String.IsNullOrEmpty( criteria ) ) {
                    selectStmt += " Where " + criteria;
                }
                // Rows are ordered by ModifiedOn, newest first, unless the orderBy parameter is
                // non-empty. In that case its text follows "Order by" as given.
                String orderBy = " Order By [ModifiedOn] desc";
                if ( !String.IsNullOrEmpty( (string)prms[ "orderBy" ] ) ) {
                    orderBy = " Order by " + prms[ "orderBy" ];
                }
                // int.Parse throws on a missing or non-numeric value, and the empty catch then
                // leaves -1 in place. The same holds for page below.
                int pageSize = -1;
                try {
                    pageSize = int.Parse( (string)prms[ "pageSize" ] );
                }
                catch( Exception ) {
                }
                int page = -1;
                try {
                    page = int.Parse( (string)prms[ "page" ] );
                }
                catch ( Exception ) {
                }
                
                // The query's Error replaces the authentication Error, so the JSON response
                // carries the query result.
                error = Engine.Query( session.Id, selectStmt + orderBy, pageSize, page, DeletedOption.All );
            }
            return new ContentResult() { Content = error.ToJson(), ContentType = "application/json" };
        }
        /// <summary>
        /// Works like ListView, but a non-empty searchkeyword parameter adds a LIKE test on every
        /// retrieved field. The tests are joined by OR and the whole group is ANDed with any caller
        /// criteria.
        /// </summary>
        [HttpGet]
        public ActionResult TableView( string fields, string objectName, string criteria ) {
            Error error = PlatformController.IsAuthenticated( Request, Response );
            if ( error.Success ) {
                Session session = (Session)error.Data;
                JsonObject prms = (JsonObject)error[ "params" ];
                // Append search criteria
                if ( String.IsNullOrEmpty( criteria ) ) {
                    // A null criteria becomes empty so the later += and IsNullOrEmpty checks
                    // behave the same for null and "".
                    criteria = String.Empty;
                }
                else if ( !String.IsNullOrEmpty( (string)prms[ "searchkeyword" ] ) ) {
                    // " AND " is added only when both caller criteria and a keyword exist. With
                    // the keyword alone, the search group becomes the entire Where clause.
                    criteria += " AND ";
                }
                string searchValue = String.Empty;
                if ( !String.IsNullOrEmpty( (string)prms[ "searchkeyword" ] ) ) {
                    // Single quotes are doubled to stay inside the SQL string literal. For
                    // example, O'Neil becomes '%O''Neil%'.
                    searchValue = "'%" + ( (string)prms[ "searchkeyword" ] ).Replace( "'", "''" ) + "%'";
                }
                if ( !String.IsNullOrEmpty( searchValue ) ) {
                    string[] retrivalFields;
                    // For "*", field names come from the keys of the object's field definitions.
                    // Otherwise the list is split on commas with no trimming, so " Email" keeps
                    // its leading space.
                    if ( fields.Equals( "*", StringComparison.InvariantCultureIgnoreCase ) ) {
                        var r1 = Engine.GetObjectFields( session.Id, objectName, DeletedOption.NonDeletedOnly );
                        var fieldDefs = (Dictionary<string, FieldDef>)r1.Data;
                        retrivalFields = fieldDefs.Keys.ToArray();
                    }
                    else {
                        retrivalFields = fields.Split( new char[] { ',' } );
                    }
                    List<string> searchCriterias = new List<string>();
                    foreach ( var field in retrivalFields ) {
                        searchCriterias.Add( "( " + field + " LIKE " + searchValue + " )" );
                    }
                    // With criteria "Age > 3", fields "Name,Email" and keyword ab, criteria
                    // becomes "Age > 3 AND ( ( Name LIKE '%ab%' ) OR ( Email LIKE '%ab%' ) )".
                    criteria += "( " + String.Join( " OR ", searchCriterias.ToArray() ) + " )";
                }
                // Append search criteria - Ends

                string selectStmt = String.Format( "Select {0} From [{1}]", fields, objectName.Replace( "]", "]]" ) );
                if ( !String.IsNullOrEmpty( criteria ) ) {
                    selectStmt += " Where " + criteria;
                }
                String orderBy = " Order By [ModifiedOn] desc";
                if ( !String.IsNullOrEmpty( (string)prms[ "orderBy" ] ) ) {
                    orderBy = " Order by " + prms[ "orderBy" ];
                }
                int pageSize = -1;
                try {
                    pageSize = int.Parse( (string)prms[ "pageSize" ] );
                }
                catch ( Exception ) {
                }
                int page = -1;
                try {
                    page = int.Parse( (string)prms[ "page" ] );
                }
                catch ( Exception ) {
                }

                error = Engine.Query( session.Id, selectStmt + orderBy, pageSize, page, DeletedOption.All);
            }
            return new ContentResult() { Content = error.ToJson(), ContentType = "application/json" };
        }
        /// <summary>
        /// Runs the posted report using the three-argument RunReport overload with false.
        /// GenerateReport below uses the two-argument form.
        /// </summary>
        [HttpPost]
        public ActionResult ReportView( Landevo.Platform.Objects.Report report ) {
            Error error = PlatformController.IsAuthenticated( Request, Response );
            if ( error.Success ) {
                Session session = (Session)error.Data;
                JsonObject prms = (JsonObject)error[ "params" ];

                error = Engine.RunReport( session.Id, report, false );
            }
            return new ContentResult() { Content = error.ToJson(), ContentType = "application/json" };
        }
        [HttpPost]
        public ActionResult GenerateReport( Landevo.Platform.Objects.Report report ) {
            Error error = PlatformController.IsAuthenticated( Request, Response );
            if ( error.Success ) {
                Session session = (Session)error.Data;
                JsonObject prms = (JsonObject)error[ "params" ];

                error = Engine.RunReport( session.Id, report );
            }
            return new ContentResult() { Content = error.ToJson(), ContentType = "application/json" };
        }
        /// <summary>
        /// Loads the report by Id, runs it, and merges the report, its run output, the user and
        /// today's date into the PrintView template. The page is sent as an html attachment named
        /// after the report. If authentication fails, the body is empty and the file name is
        /// ".html".
        /// </summary>
        [HttpGet]
        public ActionResult PrintView( string Id ) {
            Error error = PlatformController.IsAuthenticated( Request, Response );
            string printStr = "";
            string printFileName = "";
            if (error.Success) {
                Session session = (Session)error.Data;
                JsonObject prms = (JsonObject)error[ "params" ];
                Landevo.Platform.Objects.Report rep = Engine.RetrieveSingleByField( session.Id, "Report", "Id", Id, DeletedOption.NonDeletedOnly ).Data as Landevo.Platform.Objects.Report;
                error = Engine.RunReport( session.Id, rep );
                if ( !error.Success ) {
                    // A failed run returns the JSON error instead of a download.
                    return new ContentResult() { Content = error.ToJson(), ContentType = "application/json" };
                }
                printFileName = rep.Name;
                string reportStr = Landevo.Platform.Resources.Controls.PrintView;
                dynamic parameters = new JsonObject();
                parameters.report = rep;
                parameters.reportString = error.Data as string;
                parameters.user = session.LoggedInUser;
                parameters.date = Date.Today;
                printStr += parameters.GetMergedString( reportStr );
            }
            ContentResult printResult = new ContentResult() { Content = printStr, ContentType = "application/force-download" };
            HttpContext.Response.AddHeader( "content-disposition", String.Format( "attachment; filename={0}.html", printFileName ) );
            return printResult;
        }

        /// <summary>
        /// When exportallpages is false, page and rowlimit must both have values, because .Value
        /// throws InvalidOperationException on null. When it is true, the report runs with its
        /// stored paging.
        /// </summary>
        [HttpGet]
        public ActionResult Export(string Id, string format, bool exportallpages, int? page, int? rowlimit) {
            Error error = PlatformController.IsAuthenticated( Request, Response );
            if (error.Success) {
                Session session = (Session)error.Data;
                JsonObject prms = (JsonObject)error[ "params" ];

                Landevo.Platform.Objects.Report rep = Engine.RetrieveSingleByField( session.Id, "Report", "Id", Id, DeletedOption.NonDeletedOnly ).Data as Landevo.Platform.Objects.Report;
                if (!exportallpages) {
                    rep.Page = page.Value;
                    rep.RowLimit = rowlimit.Value;
                }
                error = Engine.RunReport( session.Id, rep, exportallpages );
                if ( !error.Success ) {
                    return new ContentResult() { Content = error.ToJson(), ContentType = "application/json" };
                }
                // Only "xls", compared case-insensitively, selects the Excel path. Any other
                // format, including null, produces CSV.
                if (String.Equals(format, "xls", StringComparison.InvariantCultureIgnoreCase)) {
                    var xlsResult = GenerateExcel( error.Data as string );
                    // Clear comes before the header and the byte-order mark, so neither is
                    // discarded. The UTF-16 preamble is written ahead of the ContentResult body,
                    // which ContentEncoding also encodes as UTF-16.
                    Response.Clear();
                    Response.AddHeader("content-disposition", string.Format("attachment;filename={0}.xls", rep.Name));
                    Response.ContentEncoding = System.Text.Encoding.Unicode;
                    Response.BinaryWrite(System.Text.Encoding.Unicode.GetPreamble());
                    return xlsResult;
                } else {
                    var csvResult = GenerateCSV( error.Data as string );
                    Response.Clear();
                    Response.AddHeader("content-disposition", string.Format("attachment;filename={0}.csv", rep.Name));
                    Response.ContentEncoding = System.Text.Encoding.Unicode;
                    Response.BinaryWrite(System.Text.Encoding.Unicode.GetPreamble());
                    return csvResult;
                }
            }
            // Authentication failure here returns null instead of the JSON error that the other
            // actions send.
            return null;
        }
        /// <summary>
        /// Parses the report HTML with HtmlAgilityPack. SelectNodes returns null when there are no
        /// tr elements, which yields empty content. In each row, th cells are emitted before td
        /// cells whatever their document order. Each cell is decoded, trimmed, has its quotes
        /// doubled, and is wrapped in quotes, so He said "hi" becomes "He said ""hi""".
        /// </summary>
        private ContentResult GenerateCSV(string strHTML) {
            ContentResult cr = new ContentResult();
            List<String> temp = new List<String>();

            HtmlDocument htmlDoc = new HtmlDocument();
            htmlDoc.LoadHtml(strHTML);
            // One line a table row, its header and data cells quoted and comma-separated.
            foreach (HtmlNode row in htmlDoc.DocumentNode.SelectNodes("//tr") ?? Enumerable.Empty<HtmlNode>()) {
                temp.Add(String.Join(",", row.Elements("th").Concat(row.Elements("td")).Select(cell => "\"" + HtmlEntity.DeEntitize(cell.InnerText).Trim().Replace("\"", "\"\"") + "\"")));
            }
            
            // Rows are joined with CRLF and no trailing line break.
            cr.Content = String.Join( "\r\n", temp.ToArray() );
            cr.ContentType = "text/csv";
            return cr;
        }

        /// <summary>
        /// No conversion takes place: the report HTML is returned unchanged under an Excel content
        /// type.
        /// </summary>
        private ContentResult GenerateExcel(string strHTML) {
            ContentResult cr = new ContentResult();
            cr.Content = strHTML;
            cr.ContentType = "application/msexcel";
            return cr;
        }
    }
}
