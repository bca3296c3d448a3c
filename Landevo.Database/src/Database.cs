/*
 * Builds SQL statement text for two dialects, SQL Server (`Sql`) and MySQL, from a mutable
 * `Generator` description: selected fields, tables, joins, where and having criteria, ordering,
 * grouping and paging. Callers fill the lists through the `Add*` methods and then call one of the
 * `Generate*` methods, which read that state and quote names per dialect. Literal values become
 * SQL text when they are added, through `GetStringValue`, while `Criteria` and `SqlFunction`
 * objects stored in joins, filters and order entries are rendered only at generation time. The
 * whole description can round-trip through XML with `XmlSerializer`, and the `Reset*` methods
 * clear it so one instance can build several statements.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace Landevo.Database
{
    /// <summary>
    /// Mutable query description plus the generators that turn it into Select, Insert, Update or
    /// Delete text; the `XmlInclude` attributes let `XmlSerializer` handle the `Field`, `Join` and
    /// `OrderGroup` objects held in its lists.
    /// </summary>
    [Serializable, XmlInclude(typeof(OrderGroup)), XmlInclude(typeof(Join)), XmlInclude(typeof(Field))]
    public class Generator
    {
        /// <summary>
        /// A value of -1 means no limit has been set; `AddLimitCount` sets it, and `Clone` and the
        /// copying constructor carry it over.
        /// </summary>
        public int m_iLimitCount = -1;
        public bool ShowRowIds = false;
        public Generator()
            : this(DatabaseQueryType.Sql)
        {

        }
        /// <summary>
        /// Paging state kept private, so `XmlSerializer`, which writes only public members, leaves
        /// it out of `ConvertToXML` output; -1 here or in `Page` turns paging off in
        /// `GenerateSelectQuery`.
        /// </summary>
        private int PageSize = -1;
        /// <summary>
        /// Stored zero-based: `AddPaging` subtracts one from the caller's page number.
        /// </summary>
        private int Page = -1;
        /// <summary>
        /// Copies settings from another instance by assigning references, so both generators end up
        /// holding the same list and criteria objects.
        /// </summary>
        public Generator(ref Generator generator)
        {
            this.DistinctSelect = generator.DistinctSelect;
            Fields = generator.Fields;
            GroupBy = generator.GroupBy;
            InnerJoin = generator.InnerJoin;
            LeftJoin = generator.LeftJoin;
            OrderBy = generator.OrderBy;
            Tables = generator.Tables;
            Having = generator.Having;
            Where = generator.Where;
            this.DatabaseType = generator.DatabaseType;
            this.m_iLimitCount = generator.m_iLimitCount;

        }
        /// <summary>
        /// Starts every list empty and leaves `Where` and `Having` null, which the generators read
        /// as no filter.
        /// </summary>
        public Generator(DatabaseQueryType eDbType)
        {
            this.DatabaseType = eDbType;
            this.Fields = new List<Field>();
            this.Tables = new List<Field>();
            this.InnerJoin = new List<Join>();
            this.LeftJoin = new List<Join>();
            this.OrderBy = new List<OrderGroup>();
            this.GroupBy = new List<OrderGroup>();
            this.DistinctSelect = false;
        }
        /// <summary>
        /// Builds a new instance for the same dialect, then replaces its fresh empty lists with
        /// this instance's list references and copies the flags and criteria.
        /// </summary>
        public Generator Clone()
        {
            Generator genNew = new Generator(this.DatabaseType);
            genNew.DistinctSelect = DistinctSelect;
            genNew.Fields = Fields;
            genNew.GroupBy = GroupBy;
            genNew.InnerJoin = InnerJoin;
            genNew.LeftJoin = LeftJoin;
            genNew.OrderBy = OrderBy;
            genNew.Tables = Tables;
            genNew.Having = Having;
            genNew.Where = Where;
            genNew.DatabaseType = this.DatabaseType;
            genNew.m_iLimitCount = m_iLimitCount;
            return genNew;
        }
        /// <summary>
        /// Static helper, independent of any instance state; the SQL Server form wraps the object
        /// name in brackets, and `strCriteria` is appended verbatim after " Where " only when
        /// non-empty.
        /// </summary>
        public static string Query(DatabaseQueryType queryType, string strFields, string strObject, string strCriteria)
        {
            string strRetVal;
            switch (queryType)
            {
                case DatabaseQueryType.Sql:
                    strRetVal = string.Format("Select {0} From [{1}]", strFields, strObject);
                    break;
                default:
                    strRetVal = string.Format("Select {0} From {1}", strFields, strObject);
                    break;
            }
            if (!string.IsNullOrEmpty(strCriteria))
                strRetVal += " Where " + strCriteria;
            return strRetVal;
        }

        /// <summary>
        /// Quotes `strId` as a string literal for the Id column. For SQL Server, "O'Neil" becomes
        /// 'O''Neil'; other dialects first double backslashes, then double quotes. A null id gives
        /// an empty literal '', because `string.Format` writes null as nothing.
        /// </summary>
        public static string QueryById(DatabaseQueryType queryType, string strFields, string strObject, string strId)
        {
            string strRetVal;
            string strSafeId;
            switch (queryType)
            {
                case DatabaseQueryType.Sql:
                    strSafeId = strId == null ? null : strId.Replace("'", "''");
                    strRetVal = string.Format("Select {0} From [{1}] Where Id = '{2}'", strFields, strObject, strSafeId);
                    break;
                default:
                    strSafeId = strId == null ? null : strId.Replace("\\", "\\\\").Replace("'", "''");
                    strRetVal = string.Format("Select {0} From {1} Where Id = '{2}'", strFields, strObject, strSafeId);
                    break;
            }
            return strRetVal;
        }

        #region "Add methods"
        /// <summary>
        /// Selects the dialect for every generator and converter below; written as an XML attribute
        /// so deserialization restores it.
        /// </summary>
        [XmlAttribute()]
        public DatabaseQueryType DatabaseType { get; set; }

        /// <summary>
        /// Holds one criteria object; `AddWhereCriteria` replaces it rather than combining with an
        /// earlier one.
        /// </summary>
        public Criteria Where { get; set; }
        public Criteria Having { get; set; }

        /// <summary>
        /// For Select each entry is an expression (`Value`) with an optional alias; Insert and
        /// Update instead treat `Alias` as the column name and `Value` as the already formatted SQL
        /// value.
        /// </summary>
        public List<Field> Fields { get; private set; }
        public List<Field> Tables { get; private set; }

        /// <summary>
        /// Each `Join` carries the table name, an optional alias and the On criteria.
        /// </summary>
        public List<Join> LeftJoin { get; private set; }
        public List<Join> InnerJoin { get; private set; }

        /// <summary>
        /// Entries hold either a plain field text or a `SqlFunction`, plus a direction; the
        /// generators use `Field` when it is non-null.
        /// </summary>
        public List<OrderGroup> OrderBy { get; private set; }
        public List<OrderGroup> GroupBy { get; private set; }

        /// <summary>
        /// When true, the Select generators insert "distinct" after "Select".
        /// </summary>
        [XmlAttribute()]
        public bool DistinctSelect;

        public void AddFunction(SqlFunction func)
        {
            this.AddFunction(func, null);
        }
        public void AddFunction(SqlFunction func, string strColumnName)
        {
            // The function is rendered to text now, with the current `DatabaseType`, and added
            // with conversion overridden, so the text goes in unquoted; changing `DatabaseType`
            // later does not re-render it.
            this.AddField(func.GetField(this.DatabaseType), strColumnName,true);
        }
        public void AddField(string strFieldExpr)
        {
            // A string passed alone is treated as a raw SQL expression, added verbatim with no
            // alias.
            this.AddField(strFieldExpr, null, true);
        }
        public void AddField(string strFieldExpr, bool bOverrideConversion)
        {
            this.AddField(strFieldExpr, null, bOverrideConversion);
        }
        public void AddField(object objValue, string strColumnName)
        {
            // Two-argument calls with a column name convert the value to a SQL literal, so
            // AddField("O'Neil", "Name") stores N'O''Neil' for SQL Server.
            this.AddField(objValue, strColumnName, false);
        }
        public void AddField(Field field)
        {
            Fields.Add(field);
        }
        public void AddFieldWithAlias(string strExpression, string strAlias)
        {
            Fields.Add(new Field(strExpression, strAlias));
        }
        /// <summary>
        /// Core overload behind the others: the value is turned into SQL text when added, with
        /// `bOverrideConversion` choosing between raw `ToString` text and a dialect-quoted literal.
        /// </summary>
        public void AddField(object objValue, string strColumnName, bool bOverrideConversion)
        {
            string strValue;
            // Both null and `DBNull.Value` become the SQL keyword null, so an Update still sets
            // the column instead of skipping it.
            if (objValue != null && objValue != DBNull.Value)
            {
                if (bOverrideConversion)
                {
                    this.Fields.Add(new Field(objValue.ToString(), strColumnName));
                }
                else
                {
                    // The runtime type of the value, not a declared type, decides quoting, so a
                    // boxed `int` stays unquoted and a `string` gets N'...'.
                    strValue = this.GetStringValue(objValue, objValue.GetType());
                    this.Fields.Add(new Field(strValue, strColumnName));
                }
            }
            else
                this.Fields.Add(new Field("null", strColumnName));
        }

        public void AddTable(string strTableName)
        {
            this.AddTable(strTableName, null);
        }

        public void AddTable(string strTableName, string strAlias)
        {
            // The table name is quoted later by the generators; the alias goes out only in Select
            // statements.
            this.Tables.Add(new Field(strTableName,strAlias));
        }

        public void AddLeftJoin(string strTable, string strLeftField, string strRightField)
        {
            // Shorthand for an equality join: the two field names are wrapped in a `Criteria`
            // using `Operator.Equals`.
            this.AddLeftJoin(strTable, new Criteria(strLeftField, Operator.Equals, strRightField));
        }

        public void AddLeftJoin(string strTable, Criteria criteria)
        {
            this.AddLeftJoin(strTable, criteria, null);
        }
        public void AddLeftJoin(string strTable, Criteria criteria, string strAlias)
        {
            // The criteria object is stored, not rendered, so it is turned into text in the
            // dialect active at generation time.
            this.LeftJoin.Add(new Join(strTable, strAlias, criteria));
        }

        public void AddInnerJoin(string strTable, string strLeftField, string strRightField)
        {
            this.AddInnerJoin(strTable, new Criteria(strLeftField, Operator.Equals, strRightField));
        }
        public void AddInnerJoin(string strTable, Criteria criteria)
        {
            this.AddInnerJoin(strTable, criteria, null);
        }
        public void AddInnerJoin(string strTable, Criteria criteria, string strAlias)
        {
            this.InnerJoin.Add(new Join(strTable, strAlias, criteria));
        }

        public void AddWhereCriteria(Criteria criteria)
        {
            // Overwrites any earlier criteria; callers needing several conditions must combine
            // them into one `Criteria` first.
            this.Where = criteria;
        }

        public void AddHavingCriteria(Criteria criteria)
        {
            this.Having = criteria;
        }

        public void AddOrderByField(string name, bool bAscending)
        {
            // Stores the field text as given; ascending is the default in the one-argument
            // overload.
            OrderBy.Add(new OrderGroup(name, bAscending));
        }
        public void AddOrderByField(string name)
        {
            this.AddOrderByField(name, true);
        }
        public void AddOrderByField(SqlFunction func, bool bAscending)
        {
            // Stores the function itself, which `GenerateSelectQuery` renders with the dialect
            // current at that time.
            OrderBy.Add(new OrderGroup(func, bAscending));
        }
        public void AddOrderByField(SqlFunction func )
        {
            this.AddOrderByField(func, true);
        }
        public void AddGroupByField(string name, bool bAscending)
        {
            GroupBy.Add(new OrderGroup(name, bAscending));
        }
        public void AddGroupByField(string name)
        {
            this.AddGroupByField(name, true);
        }
        public void AddGroupByFunc(SqlFunction func)
        {
            // Unlike `AddGroupByField(SqlFunction)`, this renders the function immediately and
            // stores the resulting text as a plain field.
            this.AddGroupByField(func.GetField(this.DatabaseType));
        }

        public void AddGroupByField(SqlFunction func, bool bAscending)
        {
            GroupBy.Add(new OrderGroup(func, bAscending));
        }
        public void AddGroupByField(SqlFunction func)
        {
            this.AddGroupByField(func, true);
        }

        public void AddLimitCount(int iCount)
        {
            // Only stores the count.
            m_iLimitCount = iCount;
        }
        #endregion

        #region "Converter Methods"
        /// <summary>
        /// Formats a value as a SQL literal: first a type-specific string form, then dialect
        /// escaping for strings, then N'...' quoting for string and date types. For example, true
        /// gives 1 unquoted, and "a'b" gives N'a''b' under SQL Server.
        /// </summary>
        public string GetStringValue(object objValue, Type typeValue)
        {

            string strValue = null;
            // Matches on the short type name, so any type whose name is not listed, including
            // nullable wrappers and enums, goes through the invariant-culture default.
            switch (typeValue.Name)
            {
                case "String":
                    strValue = (string)objValue;
                    break;
                case "Boolean":
                    strValue = ((bool)objValue) ? "1" : "0";
                    break;
                case "DateTime":
                    // The type check is needed because `GetStringValue(DateTime)` passes an
                    // already formatted string with `typeof(DateTime)`; that string is kept as is,
                    // while a real `DateTime` gets seven fractional-second digits.
                    strValue = (objValue is DateTime) ? ((DateTime)objValue).ToString("yyyy-MM-dd HH:mm:ss.fffffff") : objValue.ToString();
                    break;
                case "DateTimeOffset":
                    // Here the value must really be a `DateTimeOffset`, or the cast throws; the
                    // trailing K adds the offset, for example +02:00.
                    strValue = ((DateTimeOffset)objValue).ToString("yyyy-MM-dd HH:mm:ss.fffffff K");
                    break;
                default:
                    strValue = Convert.ToString(objValue, CultureInfo.InvariantCulture);
                    break;
            }
            // Escaping applies only when `typeValue` is `string`; dates and numbers pass through
            // unchanged.
            strValue = GetStringValueWithoutQualifier(strValue, typeValue);

            // Only string and date types are wrapped in N'...'; numbers and booleans are emitted
            // bare.
            if (typeValue == typeString || typeValue == typeDateTime || typeValue == typeDateTimeOffset)
                strValue = "N'" + strValue + "'";

            return strValue;
        }
        /// <summary>
        /// Cached `Type` objects for the quoting check in `GetStringValue`.
        /// </summary>
        private static Type typeString = typeof(string);
        private static Type typeDateTime = typeof(DateTime);
        private static Type typeDateTimeOffset = typeof(DateTimeOffset);

        /// <summary>
        /// Escapes quotes in string content without adding surrounding quotes; a null value or a
        /// non-string type is returned unchanged.
        /// </summary>
        public string GetStringValueWithoutQualifier(string strValue, Type typeValue)
        {
            string strStringValue = strValue;
            if (strValue != null && typeValue == typeof(string))
            {
                switch (this.DatabaseType)
                {
                    case DatabaseQueryType.MySql:
                        // Backslashes are doubled before quotes become \', so the backslash added
                        // for a quote is not itself doubled: "a'b" becomes a\'b.
                        strStringValue = strValue.Replace("\\", "\\\\").Replace("'", "\\'");
                        break;
                    default:
                        strStringValue = strValue.Replace("'", "''");
                        break;
                }
            }
            else
                strStringValue = strValue;
            return strStringValue;
        }

        /// <summary>
        /// Reverses quoting loosely: for string and `DateTime` it strips leading and trailing
        /// single quotes, so 'abc' gives abc; other types come back untouched. A null `strValue`
        /// with either of those two types throws on `Trim`.
        /// </summary>
        public string GetValueFromString(string strValue, Type typeValue)
        {
            string strRetVal = strValue;
            if (typeValue == typeof(string))
            {
                switch (this.DatabaseType)
                {
                    default:
                        strRetVal = strValue.Trim('\'');
                        break;
                }
            }
            else if (typeValue == typeof(DateTime))
            {
                switch (this.DatabaseType)
                {
                    default:
                        strRetVal = strValue.Trim('\'');
                        break;
                }
            }
            else if (typeValue == typeof(long))
            {
                switch (this.DatabaseType)
                {
                    default:
                        strRetVal = strValue;
                        break;
                }
            }

            return strRetVal;
        }

        /// <summary>
        /// Parses XML produced by `ConvertToXML` back into a `Generator`. An empty string encodes
        /// to zero bytes and yields null without parsing; a null string throws on `ToCharArray`.
        /// </summary>
        public static Generator ConvertFromXML(string strXml)
        {
            Generator genRetVal = null;
            UTF8Encoding utf = new UTF8Encoding();

            Encoder encoding = utf.GetEncoder();

            Char[] chArr = strXml.ToCharArray();
            byte[] bytArr;
            // The byte array is sized from the encoder's count, so `GetBytes` fills it exactly.
            bytArr = new byte[encoding.GetByteCount(chArr, 0, chArr.Length, true)];

            if (encoding.GetBytes(chArr, 0, chArr.Length, bytArr, 0, true) > 0)
            {
                MemoryStream mStream = new MemoryStream(bytArr);

                XmlReaderSettings settings = new XmlReaderSettings();
                // DTDs are refused and no resolver is set, so the reader fetches no external
                // entities while parsing the input.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                XmlReader reader = XmlReader.Create(mStream, settings);

                XmlSerializer Serializer = new XmlSerializer(typeof(Generator));
                // The serializer builds the object through the parameterless constructor, a SQL
                // Server generator with empty lists, and then applies the XML content, including
                // the `DatabaseType` attribute.
                genRetVal = (Generator)Serializer.Deserialize(reader);

                reader.Close();
                mStream.Close();
            }
            return genRetVal;
        }

        /// <summary>
        /// Serializes the public state to an XML string with `XmlSerializer`; private paging values
        /// are not included.
        /// </summary>
        public string ConvertToXML()
        {
            string strRetVal = null;

            try
            {
                MemoryStream mem = new MemoryStream();
                System.Xml.Serialization.XmlSerializer Serializer = new System.Xml.Serialization.XmlSerializer(typeof(Generator));

                mem.SetLength(0);
                Serializer.Serialize(mem, this);
                // `GetBuffer` returns the whole internal buffer, which can be longer than the data
                // written, so decoding is bounded by `mem.Length`.
                byte[] bytArr = mem.GetBuffer();
                // UTF-8 never yields more characters than bytes, so a buffer of `mem.Length`
                // characters always has room.
                Char[] chArr = new char[mem.Length];

                UTF8Encoding utf = new UTF8Encoding();
                Decoder decoding = utf.GetDecoder();

                int iCharCount = decoding.GetChars(bytArr, 0, (int)mem.Length, chArr, 0);
                if (iCharCount > 0)
                {
                    strRetVal = new string(chArr, 0, iCharCount);
                }
                mem.Close();
            }
            finally
            {

            }

            return strRetVal;
        }
        #endregion

        #region "returnStringValues"

        /// <summary>
        /// Typed convenience overloads that feed `GetStringValue(object, Type)` with a chosen type
        /// so the right quoting rule applies.
        /// </summary>
        public string GetStringValue(string strValue)
        {
            return GetStringValue(strValue, typeof(string));
        }

        public string GetStringValue(bool bValue)
        {
            return GetStringValue(bValue, typeof(bool));
        }

        public string GetStringValue(DateTime tmValue)
        {
            // Formats to whole seconds and passes the string with `typeof(DateTime)`, so the
            // result is quoted as N'yyyy-MM-dd HH:mm:ss' without fractional seconds.
            string strValue = tmValue.ToString("yyyy-MM-dd HH:mm:ss");
            return GetStringValue(strValue, typeof(DateTime));
        }

        public string GetStringValue(long lValue)
        {
            // The `long` and `int` overloads use the current culture's `ToString`; integers have
            // no decimal separator, and the result is left unquoted.
            string strValue = lValue.ToString();
            return GetStringValue(strValue, typeof(long));
        }

        public string GetStringValue(int lValue)
        {
            string strValue = lValue.ToString();
            return GetStringValue(strValue, typeof(int));
        }

        public string GetStringValue(decimal dValue)
        {
            // The invariant culture keeps a dot as the decimal separator, so 1.5m gives 1.5 on any
            // machine, unquoted.
            string strValue = dValue.ToString(CultureInfo.InvariantCulture);
            return GetStringValue(strValue, typeof(decimal));
        }

        public string GetEnumValue(object eValue)
        {
            // Emits the enum's underlying numeric value rather than its name; `Convert.ToInt64`
            // turns a null argument into 0.
            return Convert.ToInt64(eValue).ToString();
        }

        #endregion

        #region "Reset Methods"

        /// <summary>
        /// Clears the whole statement description but keeps `DatabaseType`, so the instance can
        /// build another statement for the same dialect.
        /// </summary>
        public void Reset()
        {
            this.ResetFields();
            this.ResetWhereCriteria();
            this.ResetTables();
            this.ResetLeftJoin();
            this.ResetInnerJoin();
            this.ResetOrderBy();
            this.ResetGroupBy();
            this.ResetHaving();
            this.ResetDistinct();
            ResetPaging();
        }
        public void ResetPaging()
        {
            // Both values go back to -1, the state that the generators read as no paging.
            Page = -1;
            PageSize = -1;
        }
        public void ResetFields()
        {
            Fields.Clear();
        }

        public void ResetWhereCriteria()
        {
            this.Where = null;
        }

        public void ResetHaving()
        {
            this.Having = null;
        }

        public void ResetDistinct()
        {
            this.DistinctSelect = false;
        }
        public void ResetTables()
        {
            this.Tables.Clear();
        }

        public void ResetLeftJoin()
        {
            this.LeftJoin.Clear();
        }

        public void ResetInnerJoin()
        {
            this.InnerJoin.Clear();
        }

        public void ResetOrderBy()
        {
            this.OrderBy.Clear();
        }

        public void ResetGroupBy()
        {
            this.GroupBy.Clear();
        }
        #endregion

        #region "Generate Methods"

        /// <summary>
        /// Deletes from the first table only, with an optional where clause. An empty `Tables` list
        /// throws on the index, and any dialect other than MySql and Sql returns null.
        /// </summary>
        public string GenerateDeleteQuery()
        {
            string strRetVal = null;
            switch (this.DatabaseType)
            {
                case DatabaseQueryType.MySql:
                    {
                        strRetVal = "Delete From `" + Tables[0].Value + "`" + (Where != null ? " where " + Where.GetCriteria(this.DatabaseType) : "");
                    }
                    break;
                case DatabaseQueryType.Sql:
                    {
                        strRetVal = "Delete From [" + Tables[0].Value + "]" + (Where != null ? " where " + Where.GetCriteria(this.DatabaseType) : "");
                    }
                    break;
            }
            return strRetVal;
        }

        /// <summary>
        /// Builds "Update tables Set col=value,..." from `Tables` and `Fields`. Tables are quoted
        /// for both dialects, while column names are bracketed only for SQL Server. Other dialects
        /// return null.
        /// </summary>
        public string GenerateUpdateQuery()
        {
            string strRetVal = null;
            switch (this.DatabaseType)
            {
                case DatabaseQueryType.Sql:
                case DatabaseQueryType.MySql:
                    {
                        StringBuilder table = new StringBuilder("");
                        StringBuilder fieldcriteria = new StringBuilder("");
                        bool isFirst = true;
                        foreach (Field field in Tables)
                        {
                            string strValue = isFirst ? "" : ",";
                            isFirst = false;
                            table.Append(strValue);
                                table.Append(this.DatabaseType == DatabaseQueryType.Sql ? "[" + field.Value + "]" : "`" + field.Value + "`");
                        }
                        isFirst = true;
                        foreach (Field field in Fields)
                        {
                            // Entries with a null `Value` are skipped entirely; values added as
                            // null through `AddField` hold the text "null" and still appear.
                            if (field.Value != null)
                            {
                                string strValue = isFirst ? "" : ",";
                                isFirst = false;
                                fieldcriteria.Append(strValue);
                                if (this.DatabaseType == DatabaseQueryType.Sql)
                                {
                                    fieldcriteria.Append('[');
                                    fieldcriteria.Append(field.Alias);
                                    fieldcriteria.Append(']');
                                }
                                else
                                    fieldcriteria.Append(field.Alias);
                                fieldcriteria.Append("=");
                                fieldcriteria.Append(field.Value);
                            }
                        }
                        // Table [Users] with field Alias "Name" and Value N'Bob' gives "Update
                        // [Users] Set \n[Name]=N'Bob'\n", followed by the where clause if one is
                        // set.
                        strRetVal = string.Format("Update {0} Set \n{1}\n{2}", table, fieldcriteria, (Where != null ? "Where " + Where.GetCriteria(this.DatabaseType) : ""));
                    }
                    break;
            }
            return strRetVal;
        }

        /// <summary>
        /// Builds "Insert Into table (cols) Values(vals)" from `Fields`, where `Value` holds the
        /// formatted literal and `Alias` the column name. Other dialects return null.
        /// </summary>
        public string GenerateInsertQuery()
        {
            string strRetVal = null;
            switch (this.DatabaseType)
            {
                case DatabaseQueryType.Sql:
                case DatabaseQueryType.MySql:
                    {
                        StringBuilder fieldnames = new StringBuilder("");
                        StringBuilder fields = new StringBuilder("");
                        StringBuilder table = new StringBuilder("");
                        bool isFirst = true;
                        foreach (Field field in Fields)
                        {
                            string strValue = isFirst? "" : ",";
                            isFirst = false;
                            fieldnames.Append(strValue);
                            fields.Append(strValue);
                            fields.Append(field.Value);
                            // Column names come only from fields with an alias; when no field has
                            // one, `fieldnames` stays empty and the column list is left out below.
                            if (field.Alias != null)
                            {

                                if (this.DatabaseType == DatabaseQueryType.Sql)
                                {
                                    fieldnames.Append('[');
                                    fieldnames.Append(field.Alias);
                                    fieldnames.Append(']');
                                }
                                else
                                    fieldnames.Append(field.Alias);
                            }
                        }
                        isFirst = true;
                        foreach (Field field in Tables)
                        {
                            string strValue = isFirst? "" : ",";
                            isFirst = false;
                            table.Append(strValue);
                            table.Append(this.DatabaseType == DatabaseQueryType.Sql ? "[" + field.Value + "]" : "`" + field.Value + "`");
                        }
                        // Two fields, Name = N'Bob' and Age = 3, on table Users under SQL Server
                        // give "Insert Into [Users]\n([Name],[Age])\nValues(N'Bob',3)".
                        strRetVal = string.Format("Insert Into {0}\n{1}\nValues({2})", table, fieldnames.Length > 0 ? "(" + fieldnames + ")" : "", fields);
                    }
                    break;
            }
            return strRetVal;
        }

        /// <summary>
        /// Converts the caller's one-based page to zero-based: AddPaging(20, 3) stores page 2, so
        /// the generated offset is 40. A page of 0 stores -1, which turns paging off.
        /// </summary>
        public void AddPaging(int iPageSize, int iPage)
        {
            this.PageSize = iPageSize;
            this.Page = iPage - 1;
        }

        /// <summary>
        /// Lists each field expression immediately followed by a bracketed name, either its alias
        /// or a positional [Field n] counted from 1 over all fields.
        /// </summary>
        public string GenerateFieldNames()
        {
            StringBuilder sb = new StringBuilder();
            int iFieldSequence = 1;
            foreach (Field f in Fields)
            {
                sb.Append(f.Value);
                bool bHasAlias = !string.IsNullOrWhiteSpace(f.Alias);
                if (bHasAlias)
                {
                    sb.Append("[");
                    sb.Append(f.Alias);
                    sb.Append("],");
                }
                else
                    sb.AppendFormat("[Field {0}],", iFieldSequence);
                iFieldSequence++;
            }
            // Needs at least one field; with an empty list `sb.Length` is 0 and `Remove(-1, 1)`
            // throws.
            sb.Remove(sb.Length - 1, 1);//Remove the trailing comma ,
            return sb.ToString();
        }

        /// <summary>
        /// Renders the Select statement in clause order: fields, tables, joins, where, group by,
        /// having, order by and paging. Other dialects return null.
        /// </summary>
        public string GenerateSelectQuery()
        {
            string strRetVal = null;
            switch (this.DatabaseType)
            {
                case DatabaseQueryType.MySql:
                    {
                        string strTables = "";
                        string strFields = "";
                        string strInnerJoins = "";
                        string strLeftJoins = "";
                        string strOrderBys = "";
                        string strGroupBys = "";
                        bool isFirst = true;
                        foreach (Field field in Fields)
                        {
                            if (isFirst)
                                isFirst = false;
                            else
                                strFields += ", ";
                            strFields += field.Value;
                            // MySQL aliases are written as single-quoted strings, for example Name
                            // As 'n'; a null alias adds nothing, but an empty one still adds As
                            // ''.
                            if (field.Alias != null)

                                strFields += " As '" + field.Alias + "'";
                        }
                        isFirst = true;
                        foreach (Field field in Tables)
                        {
                            if (isFirst)
                                isFirst = false;
                            else
                                strTables += ", ";
                            strTables += "`" + field.Value + "`" + (string.IsNullOrWhiteSpace(field.Alias) ? "" : " As " + field.Alias);
                        }
                        foreach (Join join in InnerJoin)
                        {
                            // The MySQL branch calls `GetCriteria` on every join without a null
                            // check, so each join here needs criteria.
                            strInnerJoins += "\nInner Join `" + join.Value + "`" + ((join.Alias != null && join.Alias.Length > 0) ? " As " + join.Alias : "") + " on " + join.Criteria.GetCriteria(this.DatabaseType);
                        }
                        foreach (Join join in LeftJoin)
                        {
                            strLeftJoins += "\nLeft Join `" + join.Value + "`" + ((join.Alias != null && join.Alias.Length > 0) ? " As " + join.Alias : "") + " on " + join.Criteria.GetCriteria(this.DatabaseType);
                        }
                        isFirst = true;
                        foreach (OrderGroup field in OrderBy)
                        {
                            if (isFirst)
                                isFirst = false;
                            else
                                strOrderBys += ", ";
                            strOrderBys += ((field.Field != null) ? field.Field : field.Function.GetField(this.DatabaseType)) + (field.Ascending ? "" : " desc");
                        }
                        isFirst = true;
                        foreach (OrderGroup field in GroupBy)
                        {
                            if (isFirst)
                                isFirst = false;
                            else
                                strGroupBys += ", ";
                            strGroupBys += ((field.Field != null) ? field.Field : field.Function.GetField(this.DatabaseType)) + (field.Ascending ? "" : " desc");
                        }
                        // Paging uses "Limit offset, count": page size 20 on stored page 2 gives
                        // "Limit 40, 20".
                        strRetVal = "Select " + (DistinctSelect ? " distinct " : "") + strFields + " From " + strTables + " " + strInnerJoins + strLeftJoins + (this.Where != null ? "\nwhere " + Where.GetCriteria(this.DatabaseType) : "") + (strGroupBys.Length > 0 ? "\ngroup by " + strGroupBys : "") + (this.Having != null ? "\nhaving " + Having.GetCriteria(this.DatabaseType) : "") + (strOrderBys.Length > 0 ? "\norder by " + strOrderBys : "") + ((PageSize > 0 && Page >= 0) ? string.Format("\nLimit {1}, {0} ", PageSize, PageSize * Page) : "");
                    }
                    break;
                case DatabaseQueryType.Sql:
                    {
                        StringBuilder sb = new StringBuilder("Select ");
                        // The SQL Server branch rejects an empty field or table list up front,
                        // which also keeps the trailing-comma removals below from running on an
                        // empty builder.
                        if (this.Fields == null || this.Fields.Count <= 0)
                            throw new Exception("Please specify at least one field in the select query");
                        if (this.Tables == null || this.Tables.Count <= 0)
                            throw new Exception("Please specify at least one Table in the select query");
                        foreach (Field f in Fields)
                        {
                            sb.Append(f.Value);
                            bool bHasAlias= !string.IsNullOrWhiteSpace(f.Alias);
                            if (bHasAlias)
                            {
                                sb.Append(" AS [");
                                sb.Append(f.Alias);
                                sb.Append("],");
                            }
                            else
                                sb.Append(",");
                        }
                        // Each field was appended with a trailing comma; removing the last
                        // character leaves a comma-separated list.
                        sb.Remove(sb.Length - 1, 1);//Remove the trailing comma ,
                        
                        sb.Append("\nFrom ");
                        foreach (Field f in Tables)
                        {
                            sb.Append('[');
                            sb.Append(f.Value);
                            sb.Append(']');
                            bool bHasAlias = !string.IsNullOrWhiteSpace(f.Alias);
                            if (bHasAlias)
                            {
                                sb.Append(" AS [");
                                sb.Append(f.Alias);
                                sb.Append("],");
                            }
                            else
                                sb.Append(",");
                        }
                        sb.Remove(sb.Length - 1, 1);//Remove the trailing comma ,

                        // A join without criteria is emitted without an On clause.
                        foreach (Join join in InnerJoin)
                        {
                            if (join.Criteria != null)
                                sb.Append(string.Format("\nInner Join [{0}] {1} On {2}", join.Value, (join.Alias != null && join.Alias.Length > 0) ? " As " + join.Alias : "", join.Criteria.GetCriteria(this.DatabaseType)));
                            else
                                sb.Append(string.Format("\nInner Join [{0}] {1}", join.Value, (join.Alias != null && join.Alias.Length > 0) ? " As " + join.Alias : ""));
                        }
                        foreach (Join join in LeftJoin)
                        {
                            if (join.Criteria != null)
                                sb.Append(string.Format("\nLeft Join [{0}] {1} On {2}", join.Value, (join.Alias != null && join.Alias.Length > 0) ? " As " + join.Alias : "", join.Criteria.GetCriteria(this.DatabaseType)));
                            else
                                sb.Append(string.Format("\nLeft Join [{0}] {1}", join.Value, (join.Alias != null && join.Alias.Length > 0) ? " As " + join.Alias : ""));
                        }
                        if (Where != null)
                        {
                            sb.Append("\nWhere ");
                            sb.Append(this.Where.GetCriteria(this.DatabaseType));
                        }
                        // Group By ignores each entry's `Ascending` flag in this dialect.
                        if (GroupBy.Count > 0)
                        {
                            sb.Append(" \nGroup By ");
                            foreach (OrderGroup field in GroupBy)
                            {
                                sb.Append((field.Field != null) ? field.Field : field.Function.GetField(this.DatabaseType));
                                sb.Append(',');
                            }

                            sb.Remove(sb.Length - 1, 1);//Remove the trailing comma ,
                        }

                        if (Having != null)
                            sb.AppendFormat("\nHaving {0}", Having.GetCriteria(this.DatabaseType));

                        if (OrderBy.Count > 0)
                        {
                            sb.Append("\nOrder By ");
                            foreach (OrderGroup field in OrderBy)
                            {
                                sb.Append(((field.Field != null) ? field.Field : field.Function.GetField(this.DatabaseType)) + (field.Ascending ? " Asc," : " Desc,"));
                            }

                            sb.Remove(sb.Length - 1, 1);//Remove the trailing comma ,

                            // OFFSET/FETCH is emitted only inside the Order By branch because SQL
                            // Server accepts it only after an Order By clause.
                            if (this.PageSize > 0 && this.Page >= 0)
                                sb.AppendFormat("\nOFFSET {1} ROWS FETCH  NEXT {0} ROWS ONLY",this.PageSize, this.Page * this.PageSize);
                        }
                        else
                        {
                            // Without explicit ordering, paging still needs an Order By, so the
                            // query orders by the first field's alias, or by column position 1
                            // when that field has no alias.
                            if (PageSize > 0 && Page >= 0)
                            {
                                sb.Append("\nOrder By " + (string.IsNullOrWhiteSpace(Fields[0].Alias) ? "1" : Fields[0].Alias) + " asc");
                                sb.AppendFormat("\nOFFSET {1} ROWS FETCH  NEXT {0} ROWS ONLY", this.PageSize, this.Page * this.PageSize);
                            }
                        }
                        strRetVal = sb.ToString();
                    }
                    break;
            }
            return strRetVal;
        }
        #endregion

    }
    /// <summary>
    /// A name or expression with an optional alias; `Value` is serialized as an XML attribute and
    /// `Alias` as an element.
    /// </summary>
    [Serializable, XmlInclude(typeof(Field))]
    public class Field
    {
        [XmlAttribute()]
        public string Value;
        public string Alias;
        public Field()
        {
        }
        public Field(string strValue, string strAlias)
        {
            Value = strValue;
            Alias = strAlias;
        }
    }
    [Serializable, XmlInclude(typeof(Join))]
    public class Join : Field
    {
        /// <summary>
        /// The On condition for the join; the SQL Server generator leaves out the On clause when
        /// this is null.
        /// </summary>
        public Criteria Criteria;
        public Join()
        {
            this.Criteria = null;
        }
        public Join(string strValue, string strAlias, Criteria crit)
            : base(strValue, strAlias)
        {
            this.Criteria = crit;
        }
    }

    /// <summary>
    /// One Order By or Group By entry: either a plain `Field` text or a `SqlFunction`, plus a
    /// direction that defaults to ascending.
    /// </summary>
    [Serializable()]
    public class OrderGroup
    {
        public OrderGroup()
        {
            Function = null;
            this.Field = null;
            Ascending = true;
        }
        public OrderGroup(string field, bool bAsc)
        {
            this.Function = null;
            this.Field = field;
            this.Ascending = bAsc;
        }
        public OrderGroup(SqlFunction func, bool bAsc)
        {
            this.Function = func;
            this.Field = null;
            this.Ascending = bAsc;
        }
        /// <summary>
        /// The only constructor that sets `Alias`; it always orders ascending.
        /// </summary>
        public OrderGroup(string field, string alias)
        {
            this.Function = null;
            this.Field = field;
            this.Alias = alias;
            this.Ascending = true;
        }

        [XmlAttribute()]
        public string Field = null;
        public string Alias = null;
        public SqlFunction Function = null;
        [XmlAttribute()]
        public bool Ascending;
    }
}
