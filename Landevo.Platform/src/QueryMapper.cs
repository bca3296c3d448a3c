/*
 * Turns one T-SQL SELECT over a platform object into Generator calls, resolving dotted paths such
 * as Account.Owner.Name against cached metadata into columns under the alias Record, with one LEFT
 * JOIN per reference hop. PrepareQuery parses the text and stores it along with the FROM object's
 * fields. ParseFields then maps the select list, GROUP BY and ORDER BY, and GetCriteria converts
 * HAVING and WHERE into Criteria trees. The field cache, the join set and the select and group
 * sets fill up across these calls and are never cleared. The result holds the select text and a
 * COUNT(*) variant; unless the user is in system mode or sharing is public, both are prefixed with
 * ownership and sharing CTEs.
 */
using Landevo.Database;
using Landevo.Platform.Objects;
using Landevo.Platform.Resources;
using Landevo.Utils;
using Microsoft.Data.Schema.ScriptDom;
using Microsoft.Data.Schema.ScriptDom.Sql;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Landevo.Platform
{
    class QueryMapper
    {
        /// <summary>
        /// Result of resolving one dotted field path, cached in fieldMapping under the path as
        /// written.
        /// </summary>
        private class FieldInfo
        {
            /// <summary>
            /// Path as the query wrote it, e.g. Account.Name; also the entry that setSelectFields
            /// and setGroupBy record for plain selects and groupings.
            /// </summary>
            public string Name;
            /// <summary>
            /// Qualified column expression and its dotted alias, e.g. [Record.Account].[Name] with
            /// alias Account.Name.
            /// </summary>
            public Field Field;
            /// <summary>
            /// FieldDef of the last named segment of the path, so it is a reference field only when
            /// the path ends on one; null when the path is a bare *.
            /// </summary>
            public FieldDef ReferenceFieldDef;
            /// <summary>
            /// Parser node the path was read from.
            /// </summary>
            public Expression Expression;
        }

        /// <summary>
        /// Collects tables, joins, fields, criteria, grouping, ordering and paging; PrepareQuery
        /// generates both the select text and the count text from it.
        /// </summary>
        readonly Generator queryGenerator = new Generator(Data.DBQueryType);
        /// <summary>
        /// Join aliases already added, e.g. [Record.Account], so a reference hop shared by several
        /// paths gets a single LEFT JOIN.
        /// </summary>
        private HashSet<string> setLeftJoins = new HashSet<string>();
        /// <summary>
        /// Cache from dotted path to resolved FieldInfo; case-insensitive, so Account.name and
        /// account.Name share one entry and one resolution.
        /// </summary>
        private Dictionary<string, FieldInfo> fieldMapping = new Dictionary<string, FieldInfo>(StringComparer.InvariantCultureIgnoreCase);
        /// <summary>
        /// Entries already placed in the select list: dotted names for plain selects and wildcard
        /// expansions, and qualified ...Name strings for reference companions. Compared
        /// case-insensitively and checked against setGroupBy in grouped queries.
        /// </summary>
        private HashSet<string> setSelectFields = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
        /// <summary>
        /// Entries already grouped on, of the same kinds as setSelectFields so the two sets can be
        /// compared; uses the default case-sensitive comparer.
        /// </summary>
        private HashSet<string> setGroupBy = new HashSet<string>();
        /// <summary>
        /// Field definitions of the FROM object, keyed by field name; GetField starts every path
        /// resolution here.
        /// </summary>
        private Dictionary<string, FieldDef> ObjectFields;
        /// <summary>
        /// FROM table name with surrounding brackets trimmed, e.g. [Account] becomes Account; also
        /// returned in the result.
        /// </summary>
        public string ObjectName { get; private set; }
        /// <summary>
        /// Original query text; ScriptDom fragments carry only StartOffset and FragmentLength, so
        /// their source text is cut from here.
        /// </summary>
        private string Query;
        /// <summary>
        /// User whose metadata is read, and whose mode and sharing model decide whether LEFT JOINs
        /// get ownership filters.
        /// </summary>
        private User User;
        private string UserOwnerId;

        /// <summary>
        /// Only stores the user; PrepareQuery must run before any helper, since the helpers rely on
        /// Query and ObjectFields, which it sets.
        /// </summary>
        public QueryMapper(User user)
        {
            User = user;
        }

        void MapFields(Expression expression, Dictionary<string, Field> field)
        {
            if (expression is BinaryExpression)
            {
                var bexpression = (BinaryExpression)expression;
            }
            else if (expression is ParenthesisExpression)
            {

            }
            else
            {
                throw new Exception("Only BinaryExpression and ParenthesisExpression currently supported");
            }
        }

        /// <summary>
        /// Joins a column's identifiers with dots: Account, Name gives Account.Name, a wildcard on
        /// Account gives Account.* and a bare wildcard gives *. Returns null for null input and for
        /// column types other than regular and wildcard.
        /// </summary>
        string GetName(Column expression)
        {
            if (expression != null)
            {
                Column column = expression;
                if (column.ColumnType == ColumnType.Regular || column.ColumnType == ColumnType.Wildcard)
                {
                    StringBuilder name = new StringBuilder();
                    foreach (Identifier identifier in column.Identifiers)
                    {
                        name.Append(identifier.Value);
                        name.Append('.');
                    }
                    // Wildcards keep the trailing dot so the star follows it; regular names drop
                    // it.
                    if (column.ColumnType == ColumnType.Wildcard)
                    {
                        name.Append('*');
                    }
                    else
                    {
                        name.Remove(name.Length - 1, 1);
                    }
                    return name.ToString();
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a parsing error whose parameter is the exact source text of the offending node
        /// and whose message is looked up by resource id.
        /// </summary>
        Error ParserError(Expression expression, string strMessageId)
        {
            return new Error(ErrorCode.ParsingError, new[] { Query.Substring(expression.StartOffset, expression.FragmentLength) }, Data.ResourceManager.GetString(strMessageId));
        }

        /// <summary>
        /// Doubles single quotes for embedding in a quoted SQL literal, e.g. it's becomes it''s;
        /// null stays null.
        /// </summary>
        string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// True for columns, literals, and parenthesised, unary or binary combinations of them,
        /// e.g. Amount * 2 or -(Price); function calls, subqueries and any other node give false.
        /// </summary>
        bool IsScalarExpression(Expression expression)
        {
            if (expression is Column || expression is Literal)
            {
                return true;
            }
            if (expression is ParenthesisExpression)
            {
                return IsScalarExpression(((ParenthesisExpression)expression).Expression);
            }
            if (expression is UnaryExpression)
            {
                return IsScalarExpression(((UnaryExpression)expression).Expression);
            }
            if (expression is BinaryExpression)
            {
                var bexpression = (BinaryExpression)expression;
                return IsScalarExpression(bexpression.FirstExpression) && IsScalarExpression(bexpression.SecondExpression);
            }
            return false;
        }

        /// <summary>
        /// Resolves a dotted path segment by segment, switching to the referenced object's fields
        /// after each reference segment and registering a LEFT JOIN for it, and returns a FieldInfo
        /// in Data. Trace for Account.Owner.Name where the first two segments are ReferenceById: it
        /// joins [Record.Account] on [Record.Account].[Id] = [Record].[Account], joins
        /// [Record.Account.Owner] on its [Id] = [Record.Account].[Owner], and yields
        /// [Record.Account.Owner].[Name] with alias Account.Owner.Name.
        /// </summary>
        Error GetField(string strFieldName, Expression expression)
        {
            Error res;
            int i, len;
            Dictionary<string, FieldDef> dicFields = this.ObjectFields;  // We need to recalculate for every dot.
            string[] parts = strFieldName.Split('.');
            len = parts.Length;
            // The qualified name grows as [Record, [Record.Account and so on, and is closed with ]
            // once the last segment is known; the alias is built alongside in sbFieldName.
            StringBuilder sbQualifiedName = new StringBuilder("[");

            sbQualifiedName.Append("Record");

            StringBuilder sbFieldName = new StringBuilder();

            FieldDef fdLast = null;

            for (i = 0; i < len; i++)
            {
                string fieldName = parts[i];
                // * is accepted only as the final segment: * gives [Record].* and Account.* gives
                // [Record.Account].*.
                if (string.Compare(fieldName, "*") == 0)
                {
                    if (i == len - 1)
                    {
                        sbQualifiedName.Append("].*");
                        sbFieldName.Append('*');
                    }
                    else
                    {
                        return ParserError(expression, "ParserInvalidFieldName");
                    }
                }
                else if (dicFields.ContainsKey(fieldName))
                {
                    fdLast = dicFields[fieldName];
                    // A reference segment moves resolution into the referenced object, whose
                    // fields are read with deleted ones included.
                    if (fdLast.DisplayType == FieldDisplayType.ReferenceById || fdLast.DisplayType == FieldDisplayType.ReferenceByName)   // Reference field
                    {
                        res = Metadata.GetCachedObjectFields(User, fdLast.ReferenceObjectName.Name, DeletedOption.All);
                        if (!res.Success)
                        {
                            return res;
                        }
                        dicFields = (Dictionary<string, FieldDef>)res.Data;

                        sbQualifiedName.Append('.');
                        sbQualifiedName.Append(fieldName);

                        sbFieldName.Append(fieldName);
                        sbFieldName.Append('.');

                        // Join alias for this hop, e.g. [Record.Account] after the first reference
                        // segment.
                        string strObject = sbQualifiedName.ToString() + "]";

                        if (!setLeftJoins.Contains(strObject))
                        {
                            setLeftJoins.Add(strObject);
                            Criteria criteria = null;
                            // Alias of the table holding the reference column, with its closing
                            // bracket cut off: [Record.Account] gives [Record, so appending
                            // ].[Account] forms [Record].[Account].
                            string strLeftTableName = strObject.Substring(0, strObject.LastIndexOf('.'));

                            // ReferenceById stores the target's Id in the reference column and
                            // ReferenceByName stores its Name, so the join matches on that target
                            // column.
                            if (fdLast.DisplayType == FieldDisplayType.ReferenceById)
                            {
                                criteria = new Criteria(strObject + ".[Id]", Operator.Equal, strLeftTableName + "].[" + fdLast.Name + "]");
                            }
                            else if (fdLast.DisplayType == FieldDisplayType.ReferenceByName)
                            {
                                criteria = new Criteria(strObject + ".[Name]", Operator.Equal, strLeftTableName + "].[" + fdLast.Name + "]");
                            }
                            if (criteria != null)
                            {
                                // Outside system mode and public sharing, joined rows are limited
                                // to records owned within [Ownerships] or shared with
                                // [UsersOrGroups]. Those names are the CTEs that PrepareQuery
                                // declares in its security prefix under the same condition for its
                                // logged-in user.
                                if (!User.SystemMode && User.Organization.SharingModel != SharingModel.Public)
                                {
                                    var condOwner = new Criteria(strObject + ".OwnerId", Operator.In, "(Select Id From [Ownerships])");
                                    var condSharing = new Criteria(strObject + ".Id", Operator.In, "(Select RecordId From [Sharing] Where UserOrGroupId in (Select Id From [UsersOrGroups]))");
                                    criteria.AddCriteria(Operator.And, new Criteria(condOwner, Operator.Or, condSharing));
                                }
                                queryGenerator.AddLeftJoin(fdLast.ReferenceObjectName.Name, criteria, strObject);
                            }
                        }

                        // A path that ends on a reference segment selects the target's Id or Name;
                        // e.g. Account alone gives [Record.Account].Id with alias Account.Id for
                        // ReferenceById.
                        if (fdLast.DisplayType == FieldDisplayType.ReferenceById)
                        {
                            if (i == len - 1)
                            {
                                sbQualifiedName.Append("].Id");
                                sbFieldName.Append("Id");
                            }
                        }
                        else if (fdLast.DisplayType == FieldDisplayType.ReferenceByName)
                        {
                            if (i == len - 1)
                            {
                                sbQualifiedName.Append("].Name");
                                sbFieldName.Append("Name");
                            }
                        }
                    }
                    else
                    {
                        // A plain field can only end a path; a path such as Phone.Something is
                        // rejected.
                        if (i + 1 < len)
                        {
                            return ParserError(expression, "ParserInvalidFieldName");
                        }
                        // Closes the table alias and opens the column bracket, giving
                        // [Record].[Name] for a top-level field.
                        if (i == len - 1)
                        {
                            sbQualifiedName.Append("].[");
                        }
                        sbQualifiedName.Append(fieldName);
                        sbQualifiedName.Append(']');
                        sbFieldName.Append(fieldName);
                        if (i < len - 1)
                        {
                            sbFieldName.Append('.');
                        }
                    }
                }
                else
                {
                    // An unknown segment fails the whole path.
                    return ParserError(expression, "ParserInvalidFieldName");
                }

            }
            // Success carries the FieldInfo; callers cast Data back to FieldInfo.
            res = new Error();
            var fi = new FieldInfo();
            fi.Name = strFieldName;
            fi.Expression = expression;
            fi.ReferenceFieldDef = fdLast;
            fi.Field = new Field(sbQualifiedName.ToString(), sbFieldName.ToString());
            res.Data = fi;
            return res;
        }

        /// <summary>
        /// Resolves a column through GetField once per distinct path and caches the result, so
        /// later uses reuse the FieldInfo and add no second join. Returns the FieldInfo in Data; a
        /// column with no regular or wildcard name gives Error.Successful without touching the
        /// cache.
        /// </summary>
        Error AddIfNotExists(Column column)
        {
            string strFieldName = GetName(column);
            if (!string.IsNullOrWhiteSpace(strFieldName))
            {
                if (!fieldMapping.ContainsKey(strFieldName))
                {
                    Error res = GetField(strFieldName, column);

                    if (res.Success)
                    {
                        fieldMapping.Add(strFieldName, (FieldInfo)res.Data);
                    }
                    return res;
                }
                return new Error() { Data = fieldMapping[strFieldName] };
            }
            return Error.Successful;
        }

        /// <summary>
        /// Converts a search-condition node into what the Criteria constructors take: a column
        /// becomes its qualified column string, a literal its source text, a comparison or LIKE a
        /// Criteria over the two converted operands, and AND or OR a Criteria over two Criteria.
        /// Trace: Amount &gt; 100 AND Account.Name LIKE 'A%' gives
        /// Criteria(Criteria([Record].[Amount], GreaterThan, 100), And,
        /// Criteria([Record.Account].[Name], Like, 'A%')).
        /// </summary>
        Error GetCriteria(Expression expression)
        {
            if (expression is Column)
            {
                Error res = AddIfNotExists((Column)expression);
                if (!res.Success)
                {
                    return res;
                }

                var fieldName = GetName((Column)expression);
                var fi = fieldMapping[fieldName];
                // The operand becomes the qualified column text, e.g. [Record].[Amount].
                res.Data = fi.Field.Value;
                return res;
            }
            else if (expression is Literal)
            {
                Error res = new Error();
                string strValue;
                // Literals are copied verbatim from the source with their quotes, so 'abc' stays
                // 'abc' and N'x' keeps its prefix.
                strValue = Query.Substring(expression.StartOffset, expression.FragmentLength);
                res.Data = strValue;
                return res;
            }
            else if (expression is BinaryExpression || expression is LikePredicate)
            {
                object firstExp = null;
                object secondExp = null;
                Operator strOperator;

                if (expression is BinaryExpression)
                {
                    var biexpression = (BinaryExpression)expression;

                    // Both operands are converted before the operator is checked, so their columns
                    // and joins are registered even when the operator is then rejected.
                    Error res = GetCriteria(biexpression.FirstExpression);
                    if (!res.Success)
                    {
                        return res;
                    }

                    firstExp = res.Data;

                    res = GetCriteria(biexpression.SecondExpression);
                    if (!res.Success)
                    {
                        return res;
                    }

                    secondExp = res.Data;


                    // Only these binary types map to operators; arithmetic and any other binary
                    // type are reported as ParserOperatorNotSupported.
                    switch (biexpression.BinaryExpressionType)
                    {
                        case BinaryExpressionType.And:
                            strOperator = Operator.And;
                            break;
                        case BinaryExpressionType.Or:
                            strOperator = Operator.Or;
                            break;
                        case BinaryExpressionType.Equals:
                            strOperator = Operator.Equal;
                            break;
                        case BinaryExpressionType.NotEqualToExclamation:
                            strOperator = Operator.NotEqual;
                            break;
                        case BinaryExpressionType.LessThan:
                            strOperator = Operator.LessThan;
                            break;
                        case BinaryExpressionType.GreaterThan:
                            strOperator = Operator.GreaterThan;
                            break;
                        case BinaryExpressionType.LessThanOrEqualTo:
                            strOperator = Operator.LessThanOrEqualTo;
                            break;
                        case BinaryExpressionType.GreaterThanOrEqualTo:
                            strOperator = Operator.GreaterThanOrEqualTo;
                            break;
                        default:
                            return ParserError(expression, "ParserOperatorNotSupported");
                    }
                }
                else
                {
                    var lexpression = (LikePredicate)expression;

                    Error res = GetCriteria(lexpression.FirstExpression);
                    if (!res.Success)
                    {
                        return res;
                    }

                    firstExp = res.Data;

                    res = GetCriteria(lexpression.SecondExpression);
                    if (!res.Success)
                    {
                        return res;
                    }

                    secondExp = res.Data;

                    // NOT LIKE sets NotDefined on the predicate.
                    strOperator = lexpression.NotDefined ? Operator.NotLike : Operator.Like;
                }

                // The constructor is chosen by the runtime types of the converted operands: two
                // strings for comparisons and LIKE, two Criteria for AND and OR. Any pair with no
                // matching constructor is reported as ParserCriteriaNotSupported.
                var cc = typeof(Criteria).GetConstructor(new[] { firstExp.GetType(), typeof(Operator), secondExp.GetType() });
                if (cc != null)
                {
                    return new Error() { Data = cc.Invoke(new object[] { firstExp, strOperator, secondExp }) };
                }
                return ParserError(expression, "ParserCriteriaNotSupported");
            }
            else if (expression is ParenthesisExpression)
            {
                // Parentheses are unwrapped, and the Criteria built for the inner condition is
                // returned as it is.
                return GetCriteria(((ParenthesisExpression)expression).Expression);
            }
            else if (expression is InPredicate)
            {
                var pExpression = (InPredicate)expression;
                // Only a value list made of scalar expressions is accepted; IN with a subquery is
                // rejected.
                if (pExpression.Subquery != null || pExpression.Values == null || !pExpression.Values.All(IsScalarExpression))
                {
                    return ParserError(pExpression, "ParserCriteriaNotSupported");
                }
                Error res = GetCriteria(pExpression.Expression);
                if (!res.Success)
                {
                    return res;
                }

                // The value list is taken as source text from the first opening parenthesis
                // onward, e.g. Status IN ('A', 'B') gives ('A', 'B').
                string strValue = Query.Substring(pExpression.StartOffset, pExpression.FragmentLength);

                int iIndex = strValue.IndexOf('(');

                strValue = strValue.Substring(iIndex, strValue.Length - iIndex);

                var strOperator = pExpression.NotDefined ? Operator.NotIn : Operator.In;

                // Data still holds the converted left operand's string, which becomes the left
                // side of the Criteria.
                res.Data = new Criteria((string)res.Data, strOperator, strValue);
                return res;
            }


            // Any other node type, e.g. a function call, is reported with its type name.
            return new Error(ErrorCode.ParsingError, expression.GetType() + " currently not supported.");
        }

        /// <summary>
        /// Source text of a node, used wherever an argument is copied as written.
        /// </summary>
        string GetExpressionText(Expression expression)
        {
            return Query.Substring(expression.StartOffset, expression.FragmentLength);
        }

        /// <summary>
        /// Walks the WHERE tree and registers the columns it reaches through AddIfNotExists, which
        /// also adds the LEFT JOINs those paths need. Literals are accepted without effect; node
        /// types not listed return a parsing error.
        /// </summary>
        Error GetWhereClauseFields(Expression expression)
        {
            Error res;
            if (expression is BinaryExpression)
            {
                var bexpression = (BinaryExpression)expression;
                if (bexpression.FirstExpression is Column)
                {
                    res = AddIfNotExists((Column)bexpression.FirstExpression);
                    if (!res.Success)
                    {
                        return res;
                    }
                }
                else
                {
                    GetWhereClauseFields(bexpression.FirstExpression);
                }

                if (bexpression.SecondExpression is Column)
                {
                    res = AddIfNotExists((Column)bexpression.SecondExpression);
                    if (!res.Success)
                    {
                        return res;
                    }
                }
                else
                {
                    GetWhereClauseFields(bexpression.SecondExpression);
                }
            }
            else if (expression is ParenthesisExpression)
            {
                GetWhereClauseFields(((ParenthesisExpression)expression).Expression);
            }
            else if (expression is InPredicate)
            {
                var pExpression = (InPredicate)expression;
                // Only the left operand of IN is registered, and it is cast to Column.
                res = AddIfNotExists((Column)pExpression.Expression);
                if (!res.Success)
                {
                    return res;
                }
            }
            else if (expression is LikePredicate)
            {
                var lexpression = (LikePredicate)expression;
                if (lexpression.FirstExpression is Column)
                {
                    res = AddIfNotExists((Column)lexpression.FirstExpression);
                    if (!res.Success)
                    {
                        return res;
                    }
                }

                if (lexpression.SecondExpression is Column)
                {
                    res = AddIfNotExists((Column)lexpression.SecondExpression);
                    if (!res.Success)
                    {
                        return res;
                    }
                }
            }
            else if (!(expression is Literal))
            {
                return new Error(ErrorCode.ParsingError, expression.GetType() + " currently not supported.");
            }
            return Error.Successful;
        }

        /// <summary>
        /// Fills the generator's field list, GROUP BY and ORDER BY from the statement and registers
        /// the WHERE columns. PrepareQuery builds the WHERE and HAVING criteria afterwards through
        /// GetCriteria. Select elements must be regular columns, wildcards or function calls;
        /// anything else is rejected.
        /// </summary>
        Error ParseFields(SelectStatement statement)
        {
            var query = (QuerySpecification)statement.QueryExpression;
            foreach (var selectElement in query.SelectElements)
            {
                var column = (SelectColumn)selectElement;
                if (column.Expression is Column)
                {
                    var setColumn = (Column)column.Expression;
                    if (setColumn.ColumnType == ColumnType.Regular)
                    {
                        Error res = AddIfNotExists((Column)column.Expression);

                        if (!res.Success)
                        {
                            return res;
                        }

                        var fi = (FieldInfo)res.Data;
                        // A column selected twice is added once.
                        if (!setSelectFields.Contains(fi.Name))
                        {
                            this.setSelectFields.Add(fi.Name);
                            queryGenerator.AddField(fi.Field);
                        }
                        // When the path ends on a reference, the target's Name is selected as
                        // well: [Record.Account].Id with alias Account.Id gains
                        // [Record.Account].Name with alias Account.Name.
                        if (fi.ReferenceFieldDef.DisplayType == FieldDisplayType.ReferenceById ||
                                fi.ReferenceFieldDef.DisplayType == FieldDisplayType.ReferenceByName)
                        {
                            string strFieldName = System.Text.RegularExpressions.Regex.Replace(fi.Field.Value, @"\.Id$", ".Name");
                            if (!setSelectFields.Contains(strFieldName))
                            {
                                setSelectFields.Add(strFieldName);
                                var field = new Field(strFieldName, System.Text.RegularExpressions.Regex.Replace(fi.Field.Alias, @"\.Id$", ".Name"));
                                queryGenerator.AddField(field);
                            }
                        }
                    }
                    else if (setColumn.ColumnType == ColumnType.Wildcard)
                    {
                        // * expands the FROM object's fields under [Record], and Account.* expands
                        // the referenced object's fields under [Record.Account], each field
                        // getting a dotted alias.
                        string strFieldName = GetName(setColumn);
                        if (!setSelectFields.Contains(strFieldName))
                        {
                            // Wildcards are refused in grouped queries.
                            if (query.GroupByClause != null)
                            {
                                return ParserError(setColumn, "ParserWildCardNotAllowedInGroupQuery");
                            }
                            Error res = null;
                            string strObjectName = this.ObjectName;
                            string strLeftTableName = string.Empty;
                            string strQualifier = "Record";

                            // For Account.* the prefix Account is resolved first, which adds its
                            // join and gives the referenced object whose fields are listed. The
                            // alias prefix then becomes Account. and the qualifier Record.Account.
                            if (!strFieldName.Equals("*"))
                            {
                                strFieldName = strFieldName.Substring(0, strFieldName.LastIndexOf(".*"));
                                res = GetField(strFieldName, setColumn);
                                if (!res.Success)
                                {
                                    return res;
                                }
                                var fi = (FieldInfo)res.Data;
                                strObjectName = fi.ReferenceFieldDef.ReferenceObjectName.Name;
                                strLeftTableName = strFieldName + ".";
                                strQualifier += "." + strFieldName;
                            }

                            res = Metadata.GetCachedObjectFields(User, strObjectName, DeletedOption.All);
                            if (!res.Success)
                            {
                                return res;
                            }

                            Dictionary<string, FieldDef> dicFields = (Dictionary<string, FieldDef>)res.Data;
                            string fieldName;
                            // Trace for Account.*, where Account has a reference field Owner and a
                            // plain field Phone: it adds [Record.Account.Owner].Id as
                            // Account.Owner.Id, [Record.Account.Owner].Name as Account.Owner.Name,
                            // and [Record.Account].[Phone] as Account.Phone.
                            foreach (FieldDef fieldDef in dicFields.Values)
                            {
                                switch (fieldDef.DisplayType)
                                {
                                    case FieldDisplayType.ReferenceById:
                                    case FieldDisplayType.ReferenceByName:
                                        fieldName = strLeftTableName + fieldDef.Name + ".Id";
                                        // Resolving the Id path registers the LEFT JOIN to the
                                        // referenced object, which the Id and Name columns added
                                        // below read from.
                                        res = GetField(fieldName, setColumn);
                                        if (!res.Success)
                                        {
                                            return res;
                                        }
                                        if (!setSelectFields.Contains(fieldName))
                                        {
                                            setSelectFields.Add(fieldName);
                                            queryGenerator.AddFieldWithAlias("[" + strQualifier + "." + fieldDef.Name + "].Id", fieldName);
                                        }
                                        fieldName = strLeftTableName + fieldDef.Name + ".Name";
                                        if (setSelectFields.Contains(fieldName))
                                        {
                                            continue;
                                        }
                                        setSelectFields.Add(fieldName);
                                        queryGenerator.AddFieldWithAlias("[" + strQualifier + "." + fieldDef.Name + "].Name", fieldName);
                                        break;

                                    default:
                                        fieldName = strLeftTableName + fieldDef.Name;
                                        if (!setSelectFields.Contains(fieldName))
                                        {
                                            setSelectFields.Add(fieldName);
                                            queryGenerator.AddFieldWithAlias("[" + strQualifier + "].[" + fieldDef.Name + "]", fieldName);
                                        }
                                        break;

                                }
                            }
                        }
                    }
                }
                else if (column.Expression is FunctionCall)
                {
                    // Function calls are rebuilt as text with mapped column names. E.g.
                    // SUM(Amount) AS Total becomes SUM([Record].[Amount]) with alias Total, and
                    // COUNT(DISTINCT Account) becomes COUNT(Distinct [Record.Account].Id) when
                    // Account is ReferenceById.
                    var function = ((FunctionCall)column.Expression);
                    var sbFunction = new StringBuilder(function.FunctionName.Value);
                    sbFunction.Append('(');
                    if (function.UniqueRowFilter == UniqueRowFilter.Distinct)
                    {
                        sbFunction.Append("Distinct ");
                    }
                    foreach (var parameter in function.Parameters)
                    {
                        if (parameter is Column)
                        {
                            var pColumn = (Column)parameter;
                            // Regular columns are mapped; a wildcard argument such as the * in
                            // COUNT(*) is copied as written.
                            if (pColumn.ColumnType == ColumnType.Regular)
                            {
                                Error res = AddIfNotExists((Column)parameter);
                                if (!res.Success)
                                {
                                    return res;
                                }
                                var fi = (FieldInfo)res.Data;
                                sbFunction.Append(fi.Field.Value);
                            }
                            else
                            {
                                sbFunction.Append(GetExpressionText(parameter));
                            }
                        }
                        else
                        {
                            // Other arguments must be scalar expressions and are copied as
                            // written.
                            if (!IsScalarExpression(parameter))
                            {
                                return ParserError(parameter, "ParserFieldNotSupported");
                            }
                            sbFunction.Append(GetExpressionText(parameter));
                        }
                        sbFunction.Append(',');
                    }
                    // Removes the comma after the last argument; with no arguments the builder
                    // ends in ( and is left as it is, giving e.g. GETDATE().
                    if (sbFunction[sbFunction.Length - 1] == ',')
                    {
                        sbFunction.Remove(sbFunction.Length - 1, 1);
                    }
                    sbFunction.Append(')');

                    // A function column has no field name to serve as its alias, so an AS name is
                    // required.
                    if (column.ColumnName == null)
                    {
                        return ParserError(function, "ParserMustProvideAlias");
                    }

                    queryGenerator.AddFieldWithAlias(sbFunction.ToString(), column.ColumnName.Value);
                }
                else
                {
                    return ParserError(column.Expression, "ParserFieldNotSupported");
                }
            }

            // Each GROUP BY item must be a column. It is grouped by its qualified value and, for a
            // path ending on a reference, also by the companion Name column.
            if (query.GroupByClause != null)
            {
                foreach (var groupByElement in query.GroupByClause.GroupingSpecifications)
                {
                    var column = (ExpressionGroupingSpecification)groupByElement;

                    Error res = AddIfNotExists((Column)column.Expression);
                    if (!res.Success)
                    {
                        return res;
                    }

                    FieldInfo fi = (FieldInfo)res.Data;
                    if (!setGroupBy.Contains(fi.Name))
                    {
                        this.setGroupBy.Add(fi.Name);
                        queryGenerator.AddGroupByField(fi.Field.Value);
                        if (fi.ReferenceFieldDef.DisplayType == FieldDisplayType.ReferenceById ||
                                fi.ReferenceFieldDef.DisplayType == FieldDisplayType.ReferenceByName)
                        {
                            string strNameField = System.Text.RegularExpressions.Regex.Replace(fi.Field.Value, @"\.Id$", ".Name");
                            // Add returns false for a Name already grouped. The second test skips
                            // a ReferenceByName value, which already ends in .Name, yet the set
                            // still records it, matching the companion entry that the select list
                            // put in setSelectFields.
                            if (this.setGroupBy.Add(strNameField) && strNameField != fi.Field.Value)
                            {
                                queryGenerator.AddGroupByField(strNameField);
                            }
                        }
                    }
                }
                // Every select entry must also be grouped: SELECT Account, Phone ... GROUP BY
                // Account leaves Phone in the difference and fails with that name. Function
                // columns are never entered in setSelectFields, so aggregates pass this check.
                var setDifference = new List<string>();
                foreach (string str in setSelectFields)
                {
                    if (!setGroupBy.Contains(str))
                    {
                        setDifference.Add(str);
                    }
                }
                if (setDifference.Count > 0)
                {
                    return new Error(ErrorCode.ParsingError, setDifference.ToArray(), Platform.Resources.Platform.ParserSelectFieldDoesNotMatchWithGroupBy);
                }
            }

            // ORDER BY items must be columns; sorting is ascending unless DESC is given.
            if (statement.OrderByClause != null)
            {
                foreach (var orderBy in statement.OrderByClause.OrderByElements)
                {
                    Error res = AddIfNotExists((Column)orderBy.Expression);
                    if (!res.Success)
                    {
                        return res;
                    }
                    FieldInfo fi = (FieldInfo)res.Data;
                    queryGenerator.AddOrderByField(fi.Field.Value, orderBy.SortOrder != SortOrder.Descending);
                }
            }

            // Registers the WHERE columns and their joins here; PrepareQuery builds the criteria
            // themselves afterwards.
            if (query.WhereClause != null)
            {
                GetWhereClauseFields(query.WhereClause.SearchCondition);
            }
            return Error.Successful;
        }

        /// <summary>
        /// Parses strQuery and, for a single SELECT over one object, fills the generator and
        /// returns the select text in Data, with CountQuery, Generator and ObjectName stored as
        /// named entries. bRawQuery returns the text unchanged once the single-SELECT check passes.
        /// deletedOption adds an IsDeleted filter, and paging applies only when iPageSize and iPage
        /// are both positive. The constructor's user drives metadata and join filters; userLoggedIn
        /// decides the security prefix and supplies its ids.
        /// </summary>
        public Error PrepareQuery(Command command, User userLoggedIn, string strQuery, DeletedOption deletedOption, int iPageSize, int iPage, bool bRawQuery)
        {
            // Must be set before any helper runs, because ParserError, GetCriteria and
            // GetExpressionText cut fragment text from it.
            Query = strQuery;
            // true turns on quoted identifiers for the parser.
            var parser = new TSql100Parser(true);
            TextReader tr = new StringReader(strQuery);
            IList<ParseError> listParserErrors = new List<ParseError>();
            var script = (TSqlScript)parser.Parse(tr, out listParserErrors);
            if (listParserErrors.Count > 0)
            {
                StringBuilder sbErrors = new StringBuilder();
                foreach (var parserError in listParserErrors)
                {
                    // One line per parse error, e.g. Line   1 Column   15 : message.
                    sbErrors.Append(string.Format("Line {0,3} Column {1,4} : {2}\n", parserError.Line, parserError.Column, parserError.Message));
                }
                return new Error(ErrorCode.ParsingError, sbErrors.ToString());
            }

            // Requires exactly one batch holding exactly one statement whose type is
            // SelectStatement itself; anything else falls through to OnlySelectQueryAllowed.
            if (script.Batches.Count == 1 && script.Batches[0] != null)
            {
                var batch = script.Batches[0];
                if (batch.Statements != null && batch.Statements.Count == 1 && batch.Statements[0].GetType() == typeof(SelectStatement))
                {
                    var statement = (SelectStatement)batch.Statements[0];
                    var query = (QuerySpecification)statement.QueryExpression;

                    // Raw mode stops after validation and returns the text untouched, with no
                    // field mapping, filters or security prefix.
                    if (bRawQuery)
                    {
                        return new Error() { Data = strQuery };
                    }

                    // A single FROM item is required, either a table or a join; for a join, its
                    // first table is taken as the object.
                    if (query.FromClauses.Count == 1)
                    {
                        if (query.FromClauses[0] is SchemaObjectTableSource)
                        {
                            var table = (SchemaObjectTableSource)query.FromClauses[0];
                            // Brackets are trimmed, so [Account] and Account name the same object.
                            this.ObjectName = table.SchemaObject.BaseIdentifier.Value.Trim('[', ']');
                            ObjectFields = (Dictionary<string, FieldDef>)Metadata.GetCachedObjectFields(User, this.ObjectName, DeletedOption.All).Data;
                            // A missing field dictionary is reported as NoSuchObject.
                            if (ObjectFields == null)
                            {
                                return new Error(ErrorCode.NoSuchObject);
                            }
                            // The FROM object is aliased Record, the root that every qualified
                            // name from GetField starts with.
                            queryGenerator.AddTable(this.ObjectName, "Record");
                        }
                        else if (query.FromClauses[0] is QualifiedJoin)
                        {
                            var qjoin = (QualifiedJoin)query.FromClauses[0];
                            var table = (SchemaObjectTableSource)qjoin.FirstTableSource;
                            this.ObjectName = table.SchemaObject.BaseIdentifier.Value.Trim('[', ']');
                            ObjectFields = (Dictionary<string, FieldDef>)Metadata.GetCachedObjectFields(User, this.ObjectName, DeletedOption.All).Data;
                            if (ObjectFields == null)
                            {
                                return new Error(ErrorCode.NoSuchObject);
                            }
                            queryGenerator.AddTable(this.ObjectName, "Record");
                        }
                    }
                    else
                    {
                        return new Error(ErrorCode.ParsingError, Platform.Resources.Platform.PraserOnlyOneFromAllowed);
                    }

                    // The select list, grouping and ordering are mapped first, and any error there
                    // ends preparation.
                    Error errorDelegate = ParseFields(statement);

                    if (!errorDelegate.Success)
                    {
                        return errorDelegate;
                    }

                    // HAVING goes to the generator as its own criteria, separate from WHERE.
                    if (query.HavingClause != null)
                    {
                        errorDelegate = GetCriteria(query.HavingClause.SearchCondition);
                        if (!errorDelegate.Success)
                        {
                            return errorDelegate;
                        }

                        queryGenerator.AddHavingCriteria((Criteria)errorDelegate.Data);
                    }

                    Criteria criteria = null;

                    if (query.WhereClause != null)
                    {
                        errorDelegate = GetCriteria(query.WhereClause.SearchCondition);
                        if (!errorDelegate.Success)
                        {
                            return errorDelegate;
                        }

                        criteria = (Criteria)errorDelegate.Data;
                    }

                    // DeletedOnly keeps rows with IsDeleted = 1 and NonDeletedOnly rows with 0;
                    // other options add no filter.
                    Criteria criteriaIsDeleted = null;

                    switch (deletedOption)
                    {
                        case DeletedOption.DeletedOnly:
                            criteriaIsDeleted = new Criteria("[Record].IsDeleted", Operator.Equal, "1");
                            break;
                        case DeletedOption.NonDeletedOnly:
                            criteriaIsDeleted = new Criteria("[Record].IsDeleted", Operator.Equal, "0");
                            break;
                    }


                    string strSecurity = null;

                    if (criteriaIsDeleted != null)
                    {
                        if (criteria != null)
                        {
                            // The user's WHERE criteria and the deleted filter are combined with
                            // AND.
                            criteria = new Criteria(criteria, Operator.And, criteriaIsDeleted);
                        }
                        else
                        {
                            criteria = criteriaIsDeleted;
                        }
                    }
                    if (iPageSize > 0 && iPage > 0)
                    {
                        queryGenerator.AddPaging(iPageSize, iPage);
                    }
                    if (criteria != null)
                    {
                        queryGenerator.AddWhereCriteria(criteria);
                    }

                    // System mode or public sharing skips the security prefix; RecordAccess is
                    // given A, the same value the security CTE gives owned records.
                    if (userLoggedIn.SystemMode || userLoggedIn.Organization.SharingModel == SharingModel.Public)
                    {
                        Error error = new Error();
                        queryGenerator.AddField("A", "RecordAccess");
                        error.Data = queryGenerator.GenerateSelectQuery();
                        // Fields, paging and ordering are cleared before COUNT(*) is added, so the
                        // count text is built without the page window or sort.
                        queryGenerator.ResetFields();
                        queryGenerator.ResetPaging();
                        queryGenerator.ResetOrderBy();
                        queryGenerator.AddFunction(new SqlFunction(EnumSqlFunc.Count, new[] { "*" }));
                        var strCountQuery = queryGenerator.GenerateSelectQuery();
                        // Named entries let callers fetch the count text, the generator and the
                        // object name alongside the main query.
                        error["CountQuery"] = strCountQuery;
                        error["Generator"] = queryGenerator;
                        error["ObjectName"] = ObjectName;
                        return error;
                    }

                    string strOrg = "";
                    // For hierarchical ownership, Ownerships becomes recursive: the union adds
                    // rows of the ownership object whose parent id is already in Ownerships, so
                    // the set gathers the user's owner id and its descendants.
                    if (userLoggedIn.Organization.SharingModel == SharingModel.OwnerHirearchy)
                    {
                        strOrg = string.Format(" Union ALL Select [Owner].{1}, [Owner].{2} From [{0}] As [Owner] INNER JOIN Ownerships on ([Owner].{2} = Ownerships.Id) Where [Owner].{1} != @OwnerId"
                                    , userLoggedIn.Organization.OwnershipObject.Name
                                    , userLoggedIn.Organization.OwnershipObjectIdField
                                    , userLoggedIn.Organization.OwnershipObjectParentIdField);
                    }

                    // Owner id of the logged-in user, read from the organization's ownership
                    // field; its quotes are doubled before it is placed in the SQL.
                    string strOrgId = (string)userLoggedIn.GetValue(userLoggedIn.Organization.OwnershipField);

                    // Declares the ids and three CTEs. Ownerships holds the owner id, plus
                    // descendants under OwnerHirearchy. UsersOrGroups holds the user and the
                    // groups listed for the user in UserGroupMember. Records lists visible records
                    // of the object, with A when the owner is in Ownerships, or the Sharing row's
                    // Access when the record is shared with an entry of UsersOrGroups.
                    strSecurity = string.Format(@"
declare @OwnerId nchar(18) = '{0}', @None nchar(18) = null, @LoggedInUserId nchar(18) = N'{1}';
WITH Ownerships (Id, OwnerId) AS (
Select @OwnerId As [Id], @None As [OwnerId] {3}
),
UsersOrGroups (Id) AS (
Select @LoggedInUserId Union SELECT [UserGroup] FROM [{5}] Where [User] = @LoggedInUserId
),
Records ([Id], [Access]) AS (
Select [OwnedRecord].Id, 'A' From [{2}] As [OwnedRecord] Where [OwnerId] in (Select Id From [Ownerships])
UNION
Select [SharedRecord].Id, [Sharing].Access
From [{2}] As [SharedRecord]
Inner Join [{6}] on ( [SharedRecord].Id = [Sharing].RecordId AND [Sharing].[UserOrGroupId] in (Select Id From UsersOrGroups))
Where [SharedRecord].[OwnerId] not in (Select Id From [Ownerships])
)
"
                   , EscapeSqlLiteral(strOrgId), EscapeSqlLiteral(Convert.ToString(userLoggedIn.Id)), ObjectName, strOrg, "UserGroup", "UserGroupMember", "Sharing");

                    // The access column comes from the matched Records row.
                    queryGenerator.AddField("[Records].Access", "RecordAccess", true);
                    Error error1 = new Error();
                    // The inner join keeps only records that appear in the Records CTE.
                    queryGenerator.AddInnerJoin("Records", new Criteria("[Record].Id", Operator.Equal, "[Records].Id"));

                    // The prefix must come directly before the generated SELECT, because CTEs are
                    // visible only to the statement that follows them; the count text gets the
                    // same prefix.
                    error1.Data = strSecurity + queryGenerator.GenerateSelectQuery();
                    queryGenerator.ResetFields();
                    queryGenerator.ResetPaging();
                    queryGenerator.ResetOrderBy();
                    queryGenerator.AddFunction(new SqlFunction(EnumSqlFunc.Count, new[] { "*" }));
                    var strCountQueryOwner = strSecurity + queryGenerator.GenerateSelectQuery();
                    error1["CountQuery"] = strCountQueryOwner;
                    error1["Generator"] = queryGenerator;
                    error1["ObjectName"] = ObjectName;
                    return error1;
                }
            }

            // Reached for more than one batch or statement, or for a statement that is not a
            // SELECT.
            return new Error(ErrorCode.ParsingError, Platform.Resources.Platform.OnlySelectQueryAllowed);
        }
    }
}
