/*
 * Renders a pivot-style matrix as HTML table rows from flat JsonObject records. GroupBy reduces
 * records to sorted distinct combinations of the row fields or the column fields, using NTuple
 * value tuples as keys. showColumns walks the sorted column combinations and emits one header row
 * per column level, with merged colspans and SubTotal columns. showRows walks the sorted row
 * combinations, re-runs the same inner-to-outer column walk for every body row, and fills each
 * cell from the record whose column-then-row field values match that cell. Data cells line up
 * under the headers only when both methods get the same recordsForColumns in the same order.
 */
using Landevo.Platform.Objects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace Landevo.Platform
{
    /// <summary>
    /// Has no instance state: every member is static or a nested type, so each output depends only
    /// on the arguments.
    /// </summary>
    class MatrixReport
    {
        /// <summary>
        /// One grouped combination; the show methods read its field values from Record by each
        /// field's Name.
        /// </summary>
        public class GroupedData
        {
            public JsonObject Record;
        }

        /// <summary>
        /// Value-equality tuple used as a grouping and lookup key: two tuples are equal when they
        /// have the same length and each position is equal under the element type's default
        /// comparer, so null matches null.
        /// </summary>
        public class NTuple<T> : IEquatable<NTuple<T>>
        {
            public readonly T[] Values;

            public NTuple(IEnumerable<T> values)
            {
                // ToArray evaluates a lazy LINQ sequence once and stores the snapshot; the
                // elements must stay unchanged while the tuple serves as a key, or its hash and
                // equality shift.
                this.Values = values.ToArray();
            }

            public override bool Equals(object obj)
            {
                if (Object.ReferenceEquals(this, obj))
                    return true;

                if (obj == null)
                    return false;

                // An obj of another type becomes null through as, and the typed overload turns
                // that into false.
                return Equals(obj as NTuple<T>);
            }

            public bool Equals(NTuple<T> other)
            {
                if (Object.ReferenceEquals(this, other))
                    return true;

                if (other == null)
                    return false;

                // Tuples of different length never match, for example a two-value key against a
                // three-value record tuple, and the check lets the loop index other.Values without
                // going past its end.
                var n = this.Values.Length;
                if (n != other.Values.Length)
                    return false;

                for (int i = 0; i < n; i++)
                    if (!EqualityComparer<T>.Default.Equals(this.Values[i], other.Values[i]))
                        return false;

                return true;
            }

            public override int GetHashCode()
            {
                // unchecked lets the multiply-add wrap on overflow instead of throwing when the
                // build enables overflow checking.
                unchecked
                {
                    // Order-sensitive combination: for values (a, b) the result is (17*37 +
                    // h(a))*37 + h(b), so (a, b) and (b, a) usually hash differently; a null
                    // element adds 0.
                    var res = 17;
                    foreach (var v in this.Values)
                        res = res * 37 + (!Object.ReferenceEquals(v, null) ? v.GetHashCode() : 0);

                    return res;
                }
            }
        }

        /// <summary>
        /// Describes one matrix field: Name is the key read from each JsonObject record and Label
        /// is the text written into header and label cells.
        /// </summary>
        public class MatrixSummaryFormula
        {
            public string Name;
            public string Label;
            public string Formula;
            public MatrixSummaryFormula(string strName, string strLabel, string strFormula)
            {
                this.Name = strName;
                this.Label = strLabel;
                this.Formula = strFormula;
            }


        }

        /// <summary>
        /// Turns a grouping key back into a record. The i-th tuple value is stored under the i-th
        /// field's Name, so the tuple must hold at least as many values as there are fields, in
        /// fields order, as the record-array GroupBy builds them.
        /// </summary>
        public static GroupedData GroupBy(NTuple<object> record, MatrixSummaryFormula[] fields)
        {
            JsonObject recordObject = new JsonObject();
            for (int i = 0; i < fields.Length; i++)
            {
                MatrixSummaryFormula field = fields[i];
                recordObject[field.Name] = record.Values[i];
            }

            return new GroupedData() { Record = recordObject };            
        }
        /// <summary>
        /// Copies only the named fields of record into a new GroupedData; any other keys are left
        /// out.
        /// </summary>
        public static GroupedData GroupBy(JsonObject record, MatrixSummaryFormula[] fields)
        {
            JsonObject recordObject = new JsonObject();
            foreach (MatrixSummaryFormula field in fields)
            {
                recordObject[field.Name] = record[field.Name];
            }

            return new GroupedData() { Record = recordObject };
        }
        /// <summary>
        /// Same projection as the GroupBy above, but returns the bare JsonObject without wrapping
        /// it.
        /// </summary>
        public static JsonObject GetJsonObject(JsonObject record, MatrixSummaryFormula[] fields)
        {
            JsonObject recordObject = new JsonObject();
            foreach (MatrixSummaryFormula field in fields)
            {
                recordObject[field.Name] = record[field.Name];
            }

            return recordObject;
        }

        /// <summary>
        /// Keeps one whole record per distinct text of the first field (a DatabaseObject's Name,
        /// otherwise ToString()), so two values with equal text fall into one group. The kept
        /// record is the group's first one with all its keys, not a projection onto fields. Groups
        /// come out in first-appearance order and are then sorted by the remaining fields only.
        /// </summary>
        public static GroupedData[] GroupByJson(JsonObject[] records, MatrixSummaryFormula[] fields)
        {
            IEnumerable<GroupedData> query = records.GroupBy(r =>
            {
                // A null value here fails the is test and reaches ToString(), which throws
                // NullReferenceException.
                return r[fields[0].Name] is DatabaseObject ? (r[fields[0].Name] as DatabaseObject).Name : r[fields[0].Name].ToString();
            })
            .Select(r =>
            {
                return new GroupedData() { Record = r.First() };
            });

                // The first pass finds a plain sequence and uses OrderBy; later passes find the
                // IOrderedEnumerable and chain ThenBy. This makes fields[1] the primary sort key.
                // With a single field nothing is sorted, and OrderBy's stability keeps ties in
                // group order.
                for (int iIndex = 1; iIndex < fields.Length; iIndex++)
                {
                // Sorting runs lazily inside ToArray, after the loop has ended. If the lambda
                // captured iIndex itself, every key selector would read fields[fields.Length] and
                // throw, so each iteration copies the index here.
                int iField = iIndex;
                if (query is IOrderedEnumerable<GroupedData>) query = (query as IOrderedEnumerable<GroupedData>).ThenBy(r => (r.Record[fields[iField].Name]));
                else query = query.OrderBy(r => r.Record[fields[iField].Name]);
            }

            return query.ToArray();
        }
        
        /// <summary>
        /// Groups records by an NTuple of their values in fields order. Each group becomes a record
        /// holding only those fields, and the groups are sorted by fields[0], then fields[1], and
        /// so on. With empty fields, every record shares one empty key, so non-empty input yields
        /// exactly one group with an empty record; empty input yields an empty array.
        /// </summary>
        public static GroupedData[] GroupBy(JsonObject[] records, MatrixSummaryFormula[] fields)
        {
            string temp = String.Join(",", fields.Select(f => f.Name));
            IEnumerable<GroupedData> query = (from r in records
                                              group r by new NTuple<object>(from f in fields
                                                                            select r[f.Name])
                                       into g
                                       select MatrixReport.GroupBy(g.Key, fields));

            // Uses the same OrderBy-then-ThenBy chaining as GroupByJson, but here the first field
            // is the primary key. A foreach variable is fresh on each iteration, so each lambda
            // keeps its own field.
            foreach (MatrixSummaryFormula field in fields)
            {
                if (query is IOrderedEnumerable<GroupedData>) query = (query as IOrderedEnumerable<GroupedData>).ThenBy(r => r.Record[field.Name]);
                else query = query.OrderBy(r => r.Record[field.Name]);
            }

            return query.ToArray();
        }

        /// <summary>
        /// Convert.ToString turns null into an empty string, and HtmlEncode escapes markup
        /// characters, so a value such as a&lt;b is written as a&amp;lt;b.
        /// </summary>
        private static string Encode(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }

        /// <summary>
        /// Builds one &lt;tr&gt; per column field and returns them joined as a single string. Each
        /// row starts with an empty cell per row field, plus one for the summary-label column, then
        /// the level's Label, matching the leading cells that showRows writes. recordsForColumns
        /// must be sorted outermost level first, as GroupBy returns them, because a header cell
        /// closes only when its value changes between consecutive records.
        /// </summary>
        public static String showColumns(GroupedData[] recordsForColumns, MatrixSummaryFormula[] columnFields, MatrixSummaryFormula[] rowFields)
        {
            // Per level, the span of the still-open header cell, counting leaf columns and
            // SubTotal columns under it.
            int[] iMergingRow = new int[columnFields.Length];
            // Per level, the value of the open header cell; null before the first record.
            String[] strCurrentColum = new String[columnFields.Length];
            StringBuilder[] htmlTableColumHeader = new StringBuilder[columnFields.Length];
            int mergeValue = 1;

            for (int j = 0; j < columnFields.Length; j++)
            {
                htmlTableColumHeader[j] = new StringBuilder("<tr>");
                foreach (MatrixSummaryFormula field in rowFields)
                {
                    htmlTableColumHeader[j].Append("<td></td>");
                }
                htmlTableColumHeader[j].Append("<td></td>");
                htmlTableColumHeader[j].AppendFormat("<td>{0}</td>", Encode(columnFields[j].Label));
            }

            // The innermost level keeps a span of 1, since each of its cells stands for one column
            // record. An empty columnFields makes this index -1 and throws.
            iMergingRow[columnFields.Length - 1] = mergeValue;

            // Example with column fields Year, Quarter and records (2020,Q1), (2020,Q2),
            // (2021,Q1): the second record closes Q1. The third closes Q2, adds SubTotal because
            // Year changes, raises Year's span to 3, then closes 2020 with colspan 3. The final
            // block closes 2021 and Q1 with span 1. No SubTotal follows the last outer group.
            foreach (GroupedData record in recordsForColumns)
            {
                int j;
                // Levels are walked innermost first, so when level j runs, strCurrentColum[j - 1]
                // still holds the previous record's outer value. Comparing it with the new record
                // shows whether the outer group ends here. A SubTotal column is then counted into
                // the outer cell before that cell is flushed.
                for (j = columnFields.Length - 1; j >= 0; j--)
                {
                    String strField = columnFields[j].Name;
                    if (j != columnFields.Length - 1)
                    {
                        // The comparison ignores case, so adjacent values such as east and East
                        // share one header cell.
                        if (!String.Equals(strCurrentColum[j], (String)record.Record[strField], StringComparison.InvariantCultureIgnoreCase))
                        {
                            // A changed value closes the previous cell with its accumulated span;
                            // on the first record there is nothing to close.
                            if (strCurrentColum[j] != null)
                            {
                                htmlTableColumHeader[j].AppendFormat("<td colspan=\"{0}\">{1}</td>\n", iMergingRow[j], Encode(strCurrentColum[j])); // one space between cell

                                // more than fields or more than two columnFields
                                if (j != 0 && !String.Equals(strCurrentColum[j - 1], (String)record.Record[columnFields[j - 1].Name], StringComparison.InvariantCultureIgnoreCase) && columnFields.Length > 1)
                                {

                                    // using state rowSpan
                                    htmlTableColumHeader[j].AppendFormat("<td rowspan=\"{0}\">SubTotal</td>", columnFields.Length - j);

                                    // compute total marge column 
                                    for (int k = j - 1; k >= 0; k--)
                                        iMergingRow[k]++;
                                }
                            }
                            // Opens a cell for the new value; the count restarts at 0, and the
                            // increment below makes it 1 for this record.
                            strCurrentColum[j] = (String)record.Record[strField];
                            iMergingRow[j] = 0;
                        }
                        iMergingRow[j] += mergeValue;
                    }
                    else
                    {
                        // Leaf cells are written one step behind: each record flushes the previous
                        // record's leaf cell, and the block after the loop flushes the last one.
                        if (strCurrentColum[j] != null)
                        {
                            htmlTableColumHeader[j].AppendFormat("<td colspan=\"{0}\">{1}</td>\n", iMergingRow[j], Encode(strCurrentColum[j])); // one space between cell

                            // more than fields or more than two columnFields
                            if (columnFields.Length > 1 && !String.Equals(strCurrentColum[j - 1], (String)record.Record[columnFields[j - 1].Name], StringComparison.InvariantCultureIgnoreCase))
                            {
                                // This bottom-row SubTotal has no rowspan. The Length > 1 test is
                                // evaluated first, so with a single column field strCurrentColum[j
                                // - 1] is never read.
                                htmlTableColumHeader[j].Append("<td>SubTotal</td>");
                                for (int k = j - 1; k >= 0; k--)
                                    iMergingRow[k]++;
                            }
                        }
                        strCurrentColum[j] = (String)record.Record[strField];
                    }
                }
            }

            // The last
            {
                // Each level still has one open cell after the loop; it is closed here and the row
                // ended. With no column records these cells are empty and the outer spans are 0.
                for (int j = 0; j < columnFields.Length; j++)
                {
                    htmlTableColumHeader[j].AppendFormat("<td colspan=\"{0}\">{1}</td>\n</tr>", iMergingRow[j], Encode(strCurrentColum[j])); // one space between cell

                    htmlTableColumHeader[j].ToString();
                    // Rows 1 onward are appended to row 0's builder, so its string holds every
                    // header row in level order.
                    if (j != 0)
                        htmlTableColumHeader[0].AppendLine(htmlTableColumHeader[j].ToString());
                }

                return htmlTableColumHeader[0].ToString();
            }
        }

        /// <summary>
        /// Returns a placeholder row of row-field labels and drop prompts, then one &lt;tr&gt; per
        /// distinct row combination. Each body row has the row-field cells that begin a run, a cell
        /// listing the summary labels, then one cell per column combination and subtotal, in the
        /// order showColumns produces. A cell's values come from the first record whose
        /// column-then-row field values equal the cell's key; when none matches, each summary shows
        /// 0.
        /// </summary>
        public static String showRows(MatrixSummaryFormula[] columnFields, MatrixSummaryFormula[] rowFields, MatrixSummaryFormula[] summaryFields,
            GroupedData[] recordsForColumns, JsonObject[] records)
        {
            StringBuilder htmlRow = new StringBuilder("");
            GroupedData[] recordsForRows = GroupBy(records, rowFields);
            // GroupBy returns no groups only when records is empty, so only the placeholder row
            // comes back.
            if (recordsForRows.Length == 0)
                return String.Format("<tr>{0}<td rowspan=\"1\">Drop a field here to create a row grouping.</td><td colspan=\"{1}\">Drop a field here to create a column grouping.</td></tr>", String.Join("", from r in rowFields select String.Format("<td>{0}</td>", Encode(r.Label))), recordsForColumns.Length);

            // Per row level, how many already-walked rows belong to the pending cell below its top
            // row.
            int[] iMergingRow = new int[rowFields.Length];
            String[] rowStr = new String[rowFields.Length];
            // Sized by records, which is at least the number of row groups; slots past the last
            // group stay null and become empty entries in the final Join.
            String[] htmlTableData = new String[records.Length];
            int mergeValue = 1;
            // Fixes the lookup key order for every record: column fields first, then row fields.
            // Concat is lazy and is enumerated again by each lookup.
            IEnumerable<MatrixSummaryFormula> listAllFormulaes = columnFields.Concat(rowFields);

            for (int j = 0; j < rowFields.Length; j++)
            {
                // Rows are walked from last to first, so the pending values start as the last
                // group's.
                rowStr[j] = (string)recordsForRows[recordsForRows.Length - 1].Record[rowFields[j].Name];
            }

            int[] iMergingColumn = new int[columnFields.Length];
            String[] strCurrentColum = new String[columnFields.Length];
            // Walking upward, a row-field cell goes on the topmost row of its run. Row i is
            // compared with row i - 1; if they differ, row i is the run's top and gets the cell
            // with rowspan iMergingRow[j] + 1, otherwise the count grows. Example groups (X,1),
            // (X,2), (Y,1): row 2 writes Y and 1, row 1 writes only 2, and row 0 writes X with
            // rowspan 2.
            for (int i = recordsForRows.Length - 1; i > 0; i--)
            {
                GroupedData recordR = recordsForRows[i];
                htmlRow = new StringBuilder("<tr>");

                // Row
                bool bOuterChanged = false;
                for (int j = 0; j < rowFields.Length; j++)
                {
                    String strField = rowFields[j].Name;
                    // Once an outer level breaks, every inner level breaks too, so an inner cell
                    // never spans two outer groups.
                    if (bOuterChanged || !String.Equals(rowStr[j], (String)recordsForRows[i - 1].Record[strField], StringComparison.InvariantCultureIgnoreCase))
                    {
                        bOuterChanged = true;
                        if (rowStr[j] != null)
                        {
                            htmlRow.AppendFormat("<td rowspan=\"{1}\">{0}</td>", Encode(rowStr[j]), iMergingRow[j] + 1);
                        }

                        rowStr[j] = (String)recordsForRows[i - 1].Record[strField];
                        iMergingRow[j] = 0;
                    }
                    else
                    {
                        iMergingRow[j] += mergeValue;
                    }
                }

                // Summary
                htmlRow.AppendFormat("<td>{0}</td>", String.Join("", from s in summaryFields select Encode(s.Label) + "<br />"));

                // Summary
                iMergingColumn = new int[columnFields.Length];
                // The column walk restarts for every row and mirrors showColumns step for step, so
                // the row's cells follow the header order.
                strCurrentColum = new String[columnFields.Length];
                foreach (GroupedData recordC in recordsForColumns)
                {
                    int j;
                    for (j = columnFields.Length - 1; j >= 0; j--)
                    {
                        String strField = columnFields[j].Name;
                        if (j != columnFields.Length - 1)
                        {
                            if (!String.Equals(strCurrentColum[j], (String)recordC.Record[strField], StringComparison.InvariantCultureIgnoreCase))
                            {
                                if (strCurrentColum[j] != null)
                                {
                                    // more than fields or more than two columnFields
                                    if (j != 0 && !String.Equals(strCurrentColum[j - 1], (String)recordC.Record[columnFields[j - 1].Name], StringComparison.InvariantCultureIgnoreCase) && columnFields.Length > 1)
                                    {
                                        // These are still the previous record's outer values,
                                        // because levels above j are updated later in this
                                        // inner-to-outer walk.
                                        var wColumns = from c in strCurrentColum.Take(j) select c;
                                        // The lookup key is the leading column values, empty inner
                                        // column values (a subtotal's record has none), then the
                                        // row field values of the current row group.
                                        var objKey = new NTuple<object>(wColumns.Concat(new String[columnFields.Length - j]).Concat(from f in rowFields select (string)recordR.Record[f.Name]));

                                        // The query is lazy: Count() scans every record, and
                                        // First() scans again up to the first match.
                                        var wRecords = from r in records
                                                       where new NTuple<object>(from f in listAllFormulaes
                                                                                select r[f.Name]).Equals(objKey)
                                                       select r;
                                        // When no record matches, one 0 per summary field keeps
                                        // the cell's line count equal to the labels cell.
                                        if (wRecords.Count() > 0)
                                        {
                                            JsonObject recordFirst = wRecords.First();
                                            // Values follow the word Subtotal in the same cell,
                                            // one per summary field in summaryFields order,
                                            // matching the labels cell.
                                            htmlRow.AppendFormat("<td>Subtotal{0}</td>", String.Join("", from s in summaryFields select Encode(recordFirst[s.Name]) + "<br />"));
                                        }
                                        else
                                        {
                                            htmlRow.AppendFormat("<td>Subtotal{0}</td>", String.Join("", from s in summaryFields select "0<br />"));
                                        }
                                    }
                                }

                                strCurrentColum[j] = (String)recordC.Record[strField];
                                iMergingColumn[j] = 0;
                            }
                            iMergingColumn[j]++;
                        }
                        else
                        {
                            // At this point no level has been updated for the new record, so
                            // strCurrentColum still holds the whole previous combination, and
                            // Take(j + 1) yields all of its column values as the leaf key.
                            if (strCurrentColum[j] != null)
                            {
                                {
                                    var wColumns = from c in strCurrentColum.Take(j + 1) select c;
                                    var objKey = new NTuple<object>(wColumns.Concat(from f in rowFields select (string)recordR.Record[f.Name]));

                                    var wRecords = from r in records
                                                   where new NTuple<object>(from f in listAllFormulaes
                                                                            select r[f.Name]).Equals(objKey)
                                                   select r;
                                    if (wRecords.Count() > 0)
                                    {
                                        JsonObject recordFirst = wRecords.First();
                                        htmlRow.AppendFormat("<td>{0}</td>", String.Join("", from s in summaryFields select Encode(recordFirst[s.Name]) + "<br />"));
                                    }
                                    else
                                    {
                                        htmlRow.AppendFormat("<td>{0}</td>", String.Join("", from s in summaryFields select "0<br />"));
                                    }

                                    // more than fields or more than two columnFields
                                    if (columnFields.Length > 1 && !String.Equals(strCurrentColum[j - 1], (String)recordC.Record[columnFields[j - 1].Name], StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        // This subtotal key covers only the column levels above
                                        // the innermost one; the innermost is empty.
                                        var wColumns2 = from c in strCurrentColum.Take(j) select c;
                                        // This mirrors the bottom-row SubTotal in the header; the
                                        // Length > 1 test guarantees that strCurrentColum[j - 1]
                                        // exists.
                                        var objKey2 = new NTuple<object>(wColumns2.Concat(new String[columnFields.Length - j]).Concat(from f in rowFields select (string)recordR.Record[f.Name]));

                                        var wRecords2 = from r in records
                                                        where new NTuple<object>(from f in listAllFormulaes
                                                                                    select r[f.Name]).Equals(objKey2)
                                                        select r;
                                        if (wRecords2.Count() > 0)
                                        {
                                            JsonObject recordFirst = wRecords2.First();
                                            htmlRow.AppendFormat("<td>Subtotal{0}</td>", String.Join("", from s in summaryFields select Encode(recordFirst[s.Name]) + "<br />"));
                                        }
                                        else
                                        {
                                            htmlRow.AppendFormat("<td>Subtotal{0}</td>", String.Join("", from s in summaryFields select "0<br />"));
                                        }
                                    }
                                }
                            }
                            strCurrentColum[j] = (String)recordC.Record[strField];
                        }
                    }
                }

                // The last column combination is still pending after the walk. The Length > 0 test
                // avoids index -1; with no column fields, the row has no data cells.
                if (columnFields.Length > 0 && strCurrentColum[columnFields.Length - 1] != null)
                {
                    var objKey = new NTuple<object>(strCurrentColum.Concat(from f in rowFields select (string)recordR.Record[f.Name]));
                    var wRecords = from r in records
                                   where new NTuple<object>(from f in listAllFormulaes
                                                            select r[f.Name]).Equals(objKey)
                                   select r;
                    if (wRecords.Count() > 0)
                    {
                        JsonObject recordFirst = wRecords.First();
                        htmlRow.AppendFormat("<td>{0}</td>", String.Join("", from s in summaryFields select Encode(recordFirst[s.Name]) + "<br />"));
                    }
                    else
                    {
                        htmlRow.AppendFormat("<td>{0}</td>", String.Join("", from s in summaryFields select "0<br />"));
                    }
                }

                htmlRow.AppendLine("</tr>\n");
                // Storing by index makes the rows come out top to bottom, even though they are
                // built bottom-up.
                htmlTableData[i] = htmlRow.ToString();
            }

            // The last
            {
                // Row 0 tops every run, so all its row-field cells are written. Outer levels use
                // the count left by the loop plus one for row 0 itself; the innermost level uses
                // mergeValue, a span of one row.
                htmlRow = new StringBuilder("<tr>");
                for (int j = 0; j < rowFields.Length; j++)
                {
                    String strField = rowFields[j].Name;
                    if (j == rowFields.Length - 1)
                        htmlRow.AppendFormat("<td rowspan=\"{1}\">{0}</td>", Encode((String)recordsForRows[0].Record[strField]), mergeValue);
                    else
                        htmlRow.AppendFormat("<td rowspan=\"{1}\">{0}</td>", Encode((String)recordsForRows[0].Record[strField]), iMergingRow[j] + 1);
                }

                // Summary
                htmlRow.AppendFormat("<td>{0}</td>", String.Join("", from s in summaryFields select Encode(s.Label) + "<br />"));

                // Summary
                iMergingColumn = new int[columnFields.Length];
                strCurrentColum = new String[columnFields.Length];
                // Same column walk as in the loop, keyed with row 0's values.
                foreach (GroupedData recordC in recordsForColumns)
                {
                    for (int j = columnFields.Length - 1; j >= 0; j--)
                    {
                        String strField = columnFields[j].Name;
                        if (j != columnFields.Length - 1)
                        {
                            if (!String.Equals(strCurrentColum[j], (String)recordC.Record[strField], StringComparison.InvariantCultureIgnoreCase))
                            {
                                if (strCurrentColum[j] != null)
                                {
                                    // more than fields or more than two columnFields
                                    if (j != 0 && !String.Equals(strCurrentColum[j - 1], (String)recordC.Record[columnFields[j - 1].Name], StringComparison.InvariantCultureIgnoreCase) && columnFields.Length > 1)
                                    {
                                        var wColumns = from c in strCurrentColum.Take(j) select c;
                                        var objKey = new NTuple<object>(wColumns.Concat(new String[columnFields.Length - j]).Concat(from f in rowFields select (string)recordsForRows[0].Record[f.Name]));

                                        var wRecords = from r in records
                                                       where new NTuple<object>(from f in listAllFormulaes
                                                                                select r[f.Name]).Equals(objKey)
                                                       select r;
                                        if (wRecords.Count() > 0)
                                        {
                                            JsonObject recordFirst = wRecords.First();
                                            htmlRow.AppendFormat("<td>Subtotal{0}</td>", String.Join("", from s in summaryFields select Encode(recordFirst[s.Name]) + "<br />"));
                                        }
                                        else
                                        {
                                            htmlRow.AppendFormat("<td>Subtotal{0}</td>", String.Join("", from s in summaryFields select "0<br />"));
                                        }
                                    }
                                }

                                strCurrentColum[j] = (String)recordC.Record[strField];
                                iMergingColumn[j] = 0;
                            }
                            iMergingColumn[j]++;
                        }
                        else
                        {
                            if (strCurrentColum[j] != null)
                            {
                                {
                                    var wColumns = from c in strCurrentColum.Take(j + 1) select c;
                                    var objKey = new NTuple<object>(wColumns.Concat(from f in rowFields select (string)recordsForRows[0].Record[f.Name]));

                                    var wRecords = from r in records
                                                   where new NTuple<object>(from f in listAllFormulaes
                                                                            select r[f.Name]).Equals(objKey)
                                                   select r;
                                    if (wRecords.Count() > 0)
                                    {
                                        JsonObject recordFirst = wRecords.First();
                                        htmlRow.AppendFormat("<td>{0}</td>", String.Join("", from s in summaryFields select Encode(recordFirst[s.Name]) + "<br />"));
                                    }
                                    else
                                    {
                                        htmlRow.AppendFormat("<td>{0}</td>", String.Join("", from s in summaryFields select "0<br />"));
                                    }

                                    // more than fields or more than two columnFields
                                    if (columnFields.Length > 1 && !String.Equals(strCurrentColum[j - 1], (String)recordC.Record[columnFields[j - 1].Name], StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        var wColumns2 = from c in strCurrentColum.Take(j) select c;
                                        var objKey2 = new NTuple<object>(wColumns2.Concat(new String[columnFields.Length - j]).Concat(from f in rowFields select (string)recordsForRows[0].Record[f.Name]));

                                        var wRecords2 = from r in records
                                                        where new NTuple<object>(from f in listAllFormulaes
                                                                                    select r[f.Name]).Equals(objKey2)
                                                        select r;
                                        if (wRecords2.Count() > 0)
                                        {
                                            JsonObject recordFirst = wRecords2.First();
                                            htmlRow.AppendFormat("<td>Subtotal{0}</td>", String.Join("", from s in summaryFields select Encode(recordFirst[s.Name]) + "<br />"));
                                        }
                                        else
                                        {
                                            htmlRow.AppendFormat("<td>Subtotal{0}</td>", String.Join("", from s in summaryFields select "0<br />"));
                                        }
                                    }
                                }
                            }
                            strCurrentColum[j] = (String)recordC.Record[strField];
                        }
                    }
                }

                if (columnFields.Length > 0 && strCurrentColum[columnFields.Length - 1] != null)
                {
                    var objKey = new NTuple<object>(strCurrentColum.Concat(from f in rowFields select (string)recordsForRows[0].Record[f.Name]));
                    var wRecords = from r in records
                                   where new NTuple<object>(from f in listAllFormulaes
                                                            select r[f.Name]).Equals(objKey)
                                   select r;
                    if (wRecords.Count() > 0)
                    {
                        JsonObject recordFirst = wRecords.First();
                        htmlRow.AppendFormat("<td>{0}</td>", String.Join("", from s in summaryFields select Encode(recordFirst[s.Name]) + "<br />"));
                    }
                    else
                    {
                        htmlRow.AppendFormat("<td>{0}</td>", String.Join("", from s in summaryFields select "0<br />"));
                    }
                }

                htmlRow.AppendLine("</tr>\n");
                htmlTableData[0] = htmlRow.ToString();

                // The leading row holds the row-field labels, a prompt whose rowspan covers itself
                // and every body row (groups + 1), and a prompt spanning one column per column
                // record.
                return String.Format("{0}{1}",
                     String.Format("<tr>{0}<td rowspan=\"{1}\">Drop a field here to create a row grouping.</td><td colspan=\"{2}\">Drop a field here to create a column grouping.</td></tr>", String.Join("", from r in rowFields select String.Format("<td>{0}</td>", Encode(r.Label))), recordsForRows.Length + 1, recordsForColumns.Length),
                     String.Join("\n", htmlTableData));
            }
        }
    }
}
