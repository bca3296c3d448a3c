/*
 * Translates one T-SQL SELECT over a single platform object into SQL built by a Generator. It
 * resolves every dotted field path to a column under the "Record" alias, adds one left join per
 * reference step, and checks read permission on objects and fields along the way. PrepareQuery is
 * the entry point: it parses the text, loads permissions and the root object's fields, runs
 * ParseFields for the select list, GROUP BY, ORDER BY and WHERE fields, then GetCriteria for
 * HAVING and WHERE, and finally emits a main query and a count query. All methods share Query, the
 * fieldMapping cache, the join, select and group sets, UsedFieldInQuery and queryGenerator, so
 * state builds up across calls on one instance. A successful Error whose Data is "NoPermission"
 * marks a path the user may not read; select-side callers drop that item instead of failing.
 */
using Landevo.Database;
using Landevo.Platform.Objects;
using System;
using System.IO;
using System.Linq;
using System.Runtime.Caching;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Data.Common;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using System.Reflection;
using Landevo.Utils;
using Microsoft.CSharp.RuntimeBinder;

namespace Landevo.Platform
{
    internal class QueryMapper2
    {
		/// <summary>
		/// Result of resolving one path. Name is the path as written, Field pairs the SQL column
		/// text with its alias, ReferenceFieldDef is the last FieldDef matched along the path (null
		/// for a bare "*"), and Expression is the fragment the path came from.
		/// </summary>
		private class FieldInfo
		{
			public string Name;
			public Field Field;
			public FieldDef ReferenceFieldDef;
			public TSqlFragment Expression;
		}
		/// <summary>
		/// Sets Found as soon as the walk meets any QuerySpecification inside the visited fragment.
		/// ParseFields and GetCriteria use this to refuse expressions that contain subqueries
		/// unless the user is in system mode.
		/// </summary>
		private class SubqueryFinder : TSqlFragmentVisitor
		{
			public bool Found;
			public override void Visit(QuerySpecification node)
			{
				Found = true;
			}
		}
		/// <summary>
		/// Set by PrepareQuery from the first FROM table, with brackets trimmed. GetField and
		/// GetFormulaValue start their walks from this object.
		/// </summary>
		public string ObjectName { get; private set; }

		
		/// <summary>
		/// Collects the table, joins, fields, criteria, grouping, ordering and paging from every
		/// method here; PrepareQuery turns it into the final SQL.
		/// </summary>
		private Generator queryGenerator = new Generator(Data.DBQueryType);

		/// <summary>
		/// Join aliases already added, such as "[Record.Account]". A reference path used in several
		/// clauses therefore gets only one join.
		/// </summary>
		private HashSet<string> setLeftJoins = new HashSet<string>();

		/// <summary>
		/// Caches resolved paths, keyed by the path as written and compared case-insensitively, so
		/// "account.name" and "Account.Name" share one entry. Only successful FieldInfo results are
		/// stored; see AddIfNotExists.
		/// </summary>
		private Dictionary<string, FieldInfo> fieldMapping = new Dictionary<string, FieldInfo>(StringComparer.InvariantCultureIgnoreCase);
		/// <summary>
		/// Every FieldDef matched on any segment of any resolved path, keyed by FieldDef.Id.
		/// PrepareQuery returns these values as "UsedFieldRef".
		/// </summary>
		private Dictionary<string, Landevo.Platform.Objects.FieldDef> UsedFieldInQuery = new Dictionary<string, Landevo.Platform.Objects.FieldDef>();

		/// <summary>
		/// Fields of the root object. Each GetField walk starts from this dictionary.
		/// </summary>
		private Dictionary<string, FieldDef> ObjectFields;

		/// <summary>
		/// Output names already placed in the select list, used to avoid duplicate columns. In
		/// grouped queries every entry must also be in setGroupBy.
		/// </summary>
		private HashSet<string> setSelectFields = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);

		private string Query;

		private User User;

		/// <summary>
		/// Path names already grouped, including the companion ".Name" keys added for reference
		/// fields.
		/// </summary>
		private HashSet<string> setGroupBy = new HashSet<string>();

		private Command Command;

		/// <summary>
		/// Effective permissions, loaded by PrepareQuery only when the user is not in system mode.
		/// Otherwise this stays null and is passed to Security in that state.
		/// </summary>
		Dictionary<PermissionFeatureType, Dictionary<string, Objects.Permission>> DictPermissions = null;

		private string UserOwnerId;

		/// <summary>
		/// GetField checks permissions and reads metadata with this command and user. PrepareQuery
		/// receives its own command and user for the top-level checks.
		/// </summary>
		public QueryMapper2(Command command, User user)
		{
			User = user;
			Command = command;
		}

		private void MapFields(TSqlFragment expression, Dictionary<string, Field> field)
		{
			if(expression is BinaryExpression)
			{
				BinaryExpression binaryExpression = expression as BinaryExpression;
				return;
			}

			if (expression is ParenthesisExpression)
			{
				return;
			}

			throw new Exception("Only BinaryExpression and ParenthesisExpression currently supported");
		}

		/// <summary>
		/// Joins the identifiers with dots. "Account.Name" stays "Account.Name". A wildcard keeps
		/// the trailing dot and appends "*", so "Account.*" gives "Account.*". Returns null for
		/// null input or for column types other than Regular and Wildcard, and callers treat null
		/// as "no field here".
		/// </summary>
		private string GetName(ColumnReferenceExpression expression)
		{
			if (expression != null)
			{
				ColumnReferenceExpression columnReferenceExpression = expression as ColumnReferenceExpression;
				if (columnReferenceExpression.ColumnType == ColumnType.Regular || columnReferenceExpression.ColumnType == ColumnType.Wildcard)
				{
					StringBuilder actualName = new StringBuilder();

					foreach (Identifier id in columnReferenceExpression.MultiPartIdentifier.Identifiers)
					{
						actualName.Append(id.Value);
						actualName.Append('.');
					}
					if (columnReferenceExpression.ColumnType == ColumnType.Wildcard)
					{
						actualName.Append('*');
					}
					else
					{
						// Drops the dot that the loop leaves after the last identifier.
						actualName.Remove(actualName.Length - 1, 1);
					}
					return actualName.ToString();
				}
			}
			return null;
		}

		/// <summary>
		/// Same naming rules as the overload above, for a select-list element. A qualified star
		/// yields "Account.*" and a bare star yields "*". A scalar that is not a plain column
		/// reference yields null, and any other element kind yields "Not Supported".
		/// </summary>
		private string GetName(SelectElement selectElement)
		{
			if (selectElement is SelectScalarExpression)
			{
				SelectScalarExpression selectScalarExpression = selectElement as SelectScalarExpression;
				if (selectScalarExpression.Expression is ColumnReferenceExpression)
				{
					ColumnReferenceExpression columnReferenceExpression = (ColumnReferenceExpression)selectScalarExpression.Expression;
					if (columnReferenceExpression.ColumnType == ColumnType.Regular || columnReferenceExpression.ColumnType == ColumnType.Wildcard)
					{
						StringBuilder actualName = new StringBuilder();

						foreach (Identifier id in columnReferenceExpression.MultiPartIdentifier.Identifiers)
						{
							actualName.Append(id.Value);
							actualName.Append('.');
						}
						if (columnReferenceExpression.ColumnType == ColumnType.Wildcard)
						{
							actualName.Append('*');
						}
						else
						{
							actualName.Remove(actualName.Length - 1, 1);
						}
						return actualName.ToString();
					}
				}
			}
			else if(selectElement is SelectStarExpression)
			{
				SelectStarExpression selectScalarExpression = selectElement as SelectStarExpression;
				if (selectScalarExpression.Qualifier != null && selectScalarExpression.Qualifier.Count > 0)
				{
					StringBuilder actualName = new StringBuilder();
					foreach (Identifier id in selectScalarExpression.Qualifier.Identifiers)
					{
						actualName.Append(id.Value);
						actualName.Append(".");
					}
					actualName.Append("*");
					return actualName.ToString();
				}
				else
				{
					return "*";
				}
			}
			else
			{
				return "Not Supported";
			}
			return null;
		}

		/// <summary>
		/// Quotes the offending source text by cutting the fragment's offsets out of Query. Query
		/// must therefore hold the exact text the fragment was parsed from, which is why
		/// GetFormulaValue swaps it.
		/// </summary>
		private Error ParserError(TSqlFragment expression, string strMessageId)
		{
			return new Error(ErrorCode.ParsingError, new string[] { Query.Substring(expression.StartOffset, expression.FragmentLength) }, Data.ResourceManager.GetString(strMessageId));
		}

		/// <summary>
		/// Recognises the "NoPermission" marker, ignoring case. The Error carrying it still counts
		/// as a success, so callers must test for it separately from Success.
		/// </summary>
		private static bool IsNoPermission(Error error)
		{
			return error.Data is string && ((string)error.Data).Equals("NoPermission", StringComparison.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// Walks a dotted path such as "Account.Name" segment by segment, starting at ObjectFields.
		/// Each reference segment extends the join alias and switches to the target object's
		/// fields. A plain field must be the last segment. Trace with Account as ReferenceById:
		/// "Account" gives the join "[Record.Account]" on "[Record.Account].[Id] =
		/// [Record].[Account]", then "Name" closes the text as "[Record.Account].[Name]" with alias
		/// "Account.Name". For a plain root field, "Name" gives "[Record].[Name]".
		/// </summary>
		private Error GetField(string strFieldName, TSqlFragment expression, CallFromMethod callFromMethod, string strColunmAlias = null)
		{
			var currentFields = ObjectFields;
			var splits = strFieldName.Split('.');
			int length = splits.Length;

			StringBuilder actualName = new StringBuilder("[");
			actualName.Append("Record");

			StringBuilder alias = new StringBuilder();
			FieldDef fieldDef = null;
			var referenceObject = ObjectName;
			for (int i = 0; i < length; i++)
			{
				string spl = splits[i];
				if (string.Compare(spl, "*") == 0)
				{
					// "*" may only close the path, giving e.g. "[Record].*". A "*" in the middle
					// of a path is a parse error.
					if (i == length - 1)
					{
						actualName.Append("].*");
						alias.Append('*');
					}
					else
					{
						return ParserError(expression, "ParserInvalidFieldName");
					}
				}
				else if (currentFields.ContainsKey(spl))
				{
					fieldDef = currentFields[spl];


					if (fieldDef.DisplayType == FieldDisplayType.ReferenceById || fieldDef.DisplayType == FieldDisplayType.ReferenceByName)
					{
						// The read check on the referencing field itself runs against the object
						// that holds it (referenceObject), before the walk moves on to the target
						// object.
						if (callFromMethod == CallFromMethod.Select || callFromMethod == CallFromMethod.Criteria)
						{
							var fieldError = Security.IsPermissionOnObjectOrField(Command, User, PermissionAccessType.Read, referenceObject, DictPermissions, spl);
							if (!fieldError.Success)
							{
								return fieldError;
							}
							if (IsNoPermission(fieldError))
							{
								// In criteria the marker becomes InsufficientPermission. A WHERE
								// or HAVING on an unreadable reference therefore fails the whole
								// query, while a select item is only dropped.
								return callFromMethod == CallFromMethod.Criteria ? new Error(ErrorCode.InsufficientPermission) : fieldError;
							}
						}
						// From here on, field permissions and formulas are looked up on the
						// referenced object.
						referenceObject = fieldDef.ReferenceObjectName.Name;
						if(callFromMethod == CallFromMethod.Select)
						{
							var error = Security.IsPermissionOnObjectOrField(Command, User, PermissionAccessType.Read, fieldDef.ReferenceObjectName.Name, DictPermissions);
							if (!error.Success)
							{
								return error;
							}
						}
						else if (callFromMethod == CallFromMethod.Criteria)
						{
							var error = Security.IsPermissionOnObjectOrField(Command, User, PermissionAccessType.Read, fieldDef.ReferenceObjectName.Name, DictPermissions);
							if (!error.Success)
							{
								return error;
							}
						}

						// Loads fields including deleted ones, so paths through deleted fields
						// still resolve.
						var errors = Metadata.GetCachedObjectFields(User, fieldDef.ReferenceObjectName.Name, DeletedOption.All);
						if (!errors.Success)
						{
							return errors;
						}
						currentFields = (Dictionary<string, FieldDef>)errors.Data;
						actualName.Append('.');
						actualName.Append(spl);
						alias.Append(spl);
						alias.Append('.');

						// At this point actualName has no closing bracket, e.g. "[Record.Account".
						// Adding "]" gives the join alias.
						string strCurrentActualName = actualName.ToString() + "]";
						if (!setLeftJoins.Contains(strCurrentActualName))
						{
							setLeftJoins.Add(strCurrentActualName);

							// The parent alias is the text before the last dot. For
							// "[Record.Account.Owner]" that is "[Record.Account", and appending
							// "].[Owner]" gives the parent's column.
							string parent = strCurrentActualName.Substring(0, strCurrentActualName.LastIndexOf('.'));
							Criteria leftCriteria = null;
							if (fieldDef.DisplayType == FieldDisplayType.ReferenceById)
							{
								leftCriteria = new Criteria(strCurrentActualName + ".[Id]", Operator.Equals, parent + $"].[{fieldDef.Name}]");
							}
							else if (fieldDef.DisplayType == FieldDisplayType.ReferenceByName)
							{
								leftCriteria = new Criteria(strCurrentActualName + ".[Name]", Operator.Equals, parent + $"].[{fieldDef.Name}]");
							}	
							if (leftCriteria != null)
							{
								// Outside system mode and with a sharing model, the joined row
								// must be owned within the Ownerships set or shared with the user
								// or one of their groups. The CTE names used here exist only in
								// the prefix PrepareQuery adds under the same condition.
								if (!User.SystemMode && User.Organization.SharingModel != SharingModel.None)
								{
									Criteria cr1 = new Criteria(strCurrentActualName + ".OwnerId", Operator.In, "(Select Id From [Ownerships])");
									Criteria cr2 = new Criteria(strCurrentActualName + ".Id", Operator.In, "(Select RecordId From [Sharing] Where UserOrGroupId in (Select Id From [UsersOrGroups]))");
									cr2 = new Criteria(cr1, Operator.Or, cr2);
									leftCriteria.AddCriteria(Operator.And, cr2);
								}

								queryGenerator.AddLeftJoin(fieldDef.ReferenceObjectName.Name, leftCriteria, strCurrentActualName);
							}
						}

						// A reference that ends the path selects the target's Id or Name column.
						// "Account" gives "[Record.Account].Id" with alias "Account.Id", and an
						// explicit column alias gets ".Id" appended too.
						if (fieldDef.DisplayType == FieldDisplayType.ReferenceById && i == length - 1)
						{
							actualName.Append("].Id");
							alias.Append("Id");
							if (!string.IsNullOrEmpty(strColunmAlias))
							{
								strColunmAlias += ".Id";
							}
						}
						else if (fieldDef.DisplayType == FieldDisplayType.ReferenceByName && i == length - 1)
						{
							actualName.Append("].Name");
							alias.Append("Name");
							if (!string.IsNullOrEmpty(strColunmAlias))
							{
								strColunmAlias += ".Name";
							}
						}
					}
					else if (fieldDef.DisplayType == FieldDisplayType.FormulaText || fieldDef.DisplayType == FieldDisplayType.FormulaBoolean || fieldDef.DisplayType == FieldDisplayType.FormulaDate || fieldDef.DisplayType == FieldDisplayType.FormulaDateTime || fieldDef.DisplayType == FieldDisplayType.FormulaNumeric)
					{
						// Formula fields are evaluated on the object that holds them. The single
						// dictionary entry replaces both the column text and the alias with the
						// converted formula expression and its key, unless an explicit alias was
						// given.
						var cpfValue = GetFormulaValue(referenceObject, fieldDef.Formula, fieldDef.Name, fieldDef.DisplayType);
						if (!cpfValue.Success)
						{
							return cpfValue;
						}
						var dict1 = cpfValue.Data as Dictionary<string, string>;
						foreach (var key in dict1.Keys)
						{
							actualName.Clear();
							actualName.Append(dict1[key]);
							alias.Clear();
							alias.Append(string.IsNullOrEmpty(strColunmAlias) ? key : strColunmAlias);
						}
					}
					else
					{
						// For select, both a failure and the marker are returned unchanged, and
						// the select-side caller drops the item when it sees the marker.
						if(callFromMethod == CallFromMethod.Select)
						{
							var error = Security.IsPermissionOnObjectOrField(Command, User, PermissionAccessType.Read, referenceObject, DictPermissions, spl);
							if (!error.Success || IsNoPermission(error))
							{
								return error;
							}
						}
						else if (callFromMethod == CallFromMethod.Criteria)
						{
							var error = Security.IsPermissionOnObjectOrField(Command, User, PermissionAccessType.Read, referenceObject, DictPermissions, spl);
							if (!error.Success)
							{
								return error;
							}
							if (IsNoPermission(error))
							{
								return new Error(ErrorCode.InsufficientPermission);
							}
						}

						// A plain field cannot have further segments, so "Name.Something" is
						// rejected here.
						if (length > i + 1)
						{
							return ParserError(expression, "ParserInvalidFieldName");
						}

						if (i == length - 1)
						{
							actualName.Append("].[");
						}

						actualName.Append(spl);

						if (i == length - 1)
						{
							actualName.Append(']');
						}

						alias.Append(spl);


						if (i < length - 1)
						{
							alias.Append('.');
						}
					}
					// Every matched FieldDef is recorded, including intermediate reference fields.
					if(!UsedFieldInQuery.ContainsKey(fieldDef.Id))
					{
						UsedFieldInQuery.Add(fieldDef.Id, fieldDef);
					}
				}
				else
				{
					return ParserError(expression, "ParserInvalidFieldName");
				}
			}
			// Default Error construction is used as a success carrying the FieldInfo. Field value
			// and alias come from the builders unless a column alias was passed.
			return new Error
			{
				Data = new FieldInfo
				{
					Name = strFieldName,
					Expression = expression,
					ReferenceFieldDef = fieldDef,
					Field = new Field(actualName.ToString(),
							(string.IsNullOrEmpty(strColunmAlias) ? alias.ToString() : strColunmAlias))
				}
			};
		}

		/// <summary>
		/// Resolves a formula to SQL. It generates "SELECT formula AS alias FROM object", parses
		/// that, and maps each column reference through the shared fieldMapping with select
		/// permissions, so formula columns get joins like selected fields. It then puts the mapped
		/// columns in place of the reference text and wraps the result in a type conversion.
		/// Example: FormulaNumeric "Amount * 2" with alias "Total" gives {"Total":
		/// "TRY_CONVERT(decimal,[Record].[Amount] * 2)"}. Returns success without data if the
		/// generated text yields no scalar select element.
		/// </summary>
		private Error GetFormulaValue(string strObjectName, string strFormula, string strAlias, FieldDisplayType? displayType)
		{
			if (string.IsNullOrEmpty(strFormula))
			{
				return new Error(ErrorCode.MissingRequiredFields, new string[] { "Formula" });
			}

			if(string.IsNullOrEmpty(strObjectName))
			{
				strObjectName = ObjectName;
			}

			Generator generator = new Generator();
			generator.AddTable(strObjectName);
			generator.AddField(strFormula,strAlias,true);
			var strQuery = generator.GenerateSelectQuery();

			var parser2 = new TSql110Parser(true);
			TextReader tr1 = new StringReader(strQuery);
			IList<ParseError> errors1 = new List<ParseError>();
			var fragments2 = parser2.Parse(tr1, out errors1) as TSqlScript;
			if (fragments2.Batches.Count == 1 && fragments2.Batches[0] != null)
			{
				TSqlBatch tSqlBatch = fragments2.Batches[0];
				if (tSqlBatch.Statements!=null && tSqlBatch.Statements.Count==1 && tSqlBatch.Statements[0].GetType() == typeof(SelectStatement))
				{
					var stmt = (SelectStatement)tSqlBatch.Statements[0];
					var specification = (QuerySpecification)stmt.QueryExpression;
					foreach (var element in specification.SelectElements)
					{
						if (element is SelectScalarExpression)
						{
							// GetExpressionText and ParserError read offsets against Query, so for
							// the duration of this mapping Query must hold the generated formula
							// query.
							var oldQuery = Query;
							Query = strQuery;
							var dict1 = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
							var selScalar = element as SelectScalarExpression;
							var error = AddIfNotExists(selScalar.Expression, dict1, CallFromMethod.Select);
							if (!error.Success)
							{
								return error;
							}
							if(error.Data==null || !(error.Data is string) ||  !(error.Data as string).Equals("NoPermission",StringComparison.InvariantCultureIgnoreCase))
							{
								var oldName = string.Empty;
								if (selScalar.ColumnName != null)
								{
									oldName = selScalar.ColumnName.Value;
								}
								var strNewName = GetExpressionText(selScalar.Expression);
								// dict1 maps each column reference's source text to its mapped
								// SQL. ReplaceStringGivenDict applies that mapping to the formula
								// text.
								strNewName = Utils.StringUtils.ReplaceStringGivenDict(strNewName, dict1);
								// On Odbc connections MySqlConvert produces the CAST form. Every
								// other connection type uses TRY_CONVERT.
								if (Data.DBConType == DatabaseType.Odbc)
									strNewName = MySqlConvert(displayType, strNewName);
								else
								switch (displayType)
								{
									case FieldDisplayType.FormulaBoolean:
										strNewName = string.Format("TRY_CONVERT({0},{1})", "bit", strNewName);
										break;
									case FieldDisplayType.FormulaDate:
										strNewName = string.Format("TRY_CONVERT({0},{1})", "date", strNewName);
										break;
									case FieldDisplayType.FormulaDateTime:
										strNewName = string.Format("TRY_CONVERT({0},{1})", "datetimeoffset", strNewName);
										break;
									case FieldDisplayType.FormulaNumeric:
										strNewName = string.Format("TRY_CONVERT({0},{1})", "decimal", strNewName);
										break;
									case FieldDisplayType.FormulaText:
										strNewName = string.Format("TRY_CONVERT({0},{1})", "nvarchar", strNewName);
										break;
								}
								// Keyed by the select element's column name, which comes from the
								// alias given to the generator above.
								var dict2 = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
								dict2.Add(oldName, strNewName);
								// The caller's query text is restored before returning, so later
								// offsets into Query are taken against the right text.
								Query = oldQuery;
								return Error.SuccessWithData(dict2);
							}
						}
					}
				}
			}
			return Error.Successful;
		}

		// The MariaDB form of the formula fields' TRY_CONVERT: CAST gives NULL (with a warning) where
		// the value does not convert.
		private static string MySqlConvert(FieldDisplayType? displayType, string strExpression)
		{
			switch (displayType)
			{
				case FieldDisplayType.FormulaBoolean:
					return string.Format("CAST({1} AS {0})", "unsigned", strExpression);
				case FieldDisplayType.FormulaDate:
					return string.Format("CAST({1} AS {0})", "date", strExpression);
				case FieldDisplayType.FormulaDateTime:
					return string.Format("CAST({1} AS {0})", "datetime(6)", strExpression);
				case FieldDisplayType.FormulaNumeric:
					return string.Format("CAST({1} AS {0})", "decimal(18,0)", strExpression);
				case FieldDisplayType.FormulaText:
					return string.Format("CAST({1} AS {0})", "char(30)", strExpression);
			}
			// A null or non-formula display type leaves the expression unconverted.
			return strExpression;
		}


		/// <summary>
		/// Resolves a column reference once and caches it in fieldMapping. Failures and the
		/// NoPermission marker are not cached, so those paths are checked again each time they
		/// occur. A column type GetName does not name returns success with no data.
		/// </summary>
		private Error AddIfNotExists(ColumnReferenceExpression column, CallFromMethod callFromMethod)
		{
			string name = GetName(column);
			if (!string.IsNullOrWhiteSpace(name))
			{
				if (!fieldMapping.ContainsKey(name))
				{
					var error = GetField(name,column, callFromMethod);
					if (error.Success && error.Data is FieldInfo)
					{
						fieldMapping.Add(name, (FieldInfo)error.Data);
					}
					return error;
				}
				// Cache hit: a new success Error wraps the stored FieldInfo.
				return new Error { Data = fieldMapping[name] };
			}
			return Error.Successful;
		}

		/// <summary>
		/// Like the column overload, but passes the select item's AS name, or the path itself when
		/// there is none, as the column alias. Because the cache is keyed by path, whichever call
		/// resolved a path first fixes its alias for every later use.
		/// </summary>
		private Error AddIfNotExists(SelectScalarExpression expression, CallFromMethod callFromMethod)
		{
			var colmExp1 = expression.Expression as ColumnReferenceExpression;
			var name = GetName(colmExp1);
			var alias = name;
			if (expression.ColumnName != null)
			{
				alias = expression.ColumnName.Value;
			}
			if (!string.IsNullOrWhiteSpace(name))
			{
				if (!fieldMapping.ContainsKey(name))
				{
					var error = GetField(name,colmExp1, callFromMethod, alias);
					if (error.Success && error.Data is FieldInfo)
					{
						fieldMapping.Add(name, (FieldInfo)error.Data);
					}
					return error;
				}
				return new Error { Data = fieldMapping[name] };
			}
			return Error.Successful;
		}


		/// <summary>
		/// Walks an expression tree and fills dictMappings with each regular column reference's
		/// source text mapped to its SQL column. It opens binary and comparison operands, IIF
		/// parts, and any node exposing a Parameters property, which covers function calls. It
		/// stops at the first failure or NoPermission marker and returns it, so callers drop or
		/// fail the whole expression. Column references under other node kinds are left unmapped.
		/// </summary>
		private Error AddIfNotExists(TSqlFragment expression,Dictionary<string,string> dictMappings, CallFromMethod callFromMethod)
		{
			if (expression is BinaryExpression)
			{
				var binary = expression as BinaryExpression;
				var error = AddIfNotExists(binary.FirstExpression, dictMappings, callFromMethod);
				if (!error.Success || IsNoPermission(error))
				{
					return error;
				}
				error = AddIfNotExists(binary.SecondExpression, dictMappings, callFromMethod);
				if (!error.Success || IsNoPermission(error))
				{
					return error;
				}
			}
			else if(expression is BooleanComparisonExpression)
			{
				var binary = expression as BooleanComparisonExpression;
				var error = AddIfNotExists(binary.FirstExpression, dictMappings, callFromMethod);
				if (!error.Success || IsNoPermission(error))
				{
					return error;
				}
				error = AddIfNotExists(binary.SecondExpression, dictMappings, callFromMethod);
				if (!error.Success || IsNoPermission(error))
				{
					return error;
				}
			}
			else if (expression is ColumnReferenceExpression)
			{
				var columnReferenceExpression = (ColumnReferenceExpression)expression;
				if (columnReferenceExpression.ColumnType == ColumnType.Regular)
				{
					var error = AddIfNotExists(columnReferenceExpression, callFromMethod);
					if(!error.Success)
					{
						return error;
					}
					if(error.Data!=null && error.Data is string && (error.Data as string).Equals("NoPermission",StringComparison.InvariantCultureIgnoreCase))
					{
						return error;
					}
					var fieldMap = (FieldInfo)error.Data;
					// The key is the text exactly as written, so different spellings of one path
					// get separate entries.
					dictMappings[GetExpressionText(expression)] = fieldMap.Field.Value;
				}
			}
			else if (expression is IIfCall)
			{
				var iif = expression as IIfCall;
				var error = AddIfNotExists(iif.Predicate, dictMappings, callFromMethod);
				if (!error.Success || IsNoPermission(error))
				{
					return error;
				}
				error = AddIfNotExists(iif.ElseExpression, dictMappings, callFromMethod);
				if (!error.Success || IsNoPermission(error))
				{
					return error;
				}
				error = AddIfNotExists(iif.ThenExpression, dictMappings, callFromMethod);
				if (!error.Success || IsNoPermission(error))
				{
					return error;
				}
			}
			else
			{
				// Function-like nodes are found by reflection. Iterating through dynamic lets any
				// Parameters collection type be walked, and each item is treated as a
				// TSqlFragment.
				PropertyInfo pi1 = expression.GetType().GetProperty("Parameters");
				if (pi1 != null)
				{
					var param = pi1.GetValue(expression);
					if (param != null)
					{
						var items = param as dynamic;
						if (items != null)
						{
							foreach (var item in items)
							{
								TSqlFragment item1;
								item1=item;
								var error = AddIfNotExists(item1, dictMappings, callFromMethod);
								if (!error.Success || IsNoPermission(error))
								{
									return error;
								}
							}
						}
					}
				}
			}
			return Error.Successful;
		}

		/// <summary>
		/// Fills the select list element by element, then registers GROUP BY and ORDER BY columns,
		/// then resolves WHERE field paths so their joins exist. Plain columns go through the
		/// cached mapping. Wildcards expand to each readable field. Literals pass as written. Other
		/// expressions are mapped by text substitution. Any other select element kind ends the
		/// whole parse with an error.
		/// </summary>
		private Error ParseFields(SelectStatement statement)
		{
			QuerySpecification specification = (QuerySpecification)statement.QueryExpression;
			foreach (var element in specification.SelectElements)
			{
				if (element is SelectScalarExpression)
				{
					var scalarExpression = element as SelectScalarExpression;
					if (scalarExpression.Expression is ColumnReferenceExpression)
					{
						ColumnReferenceExpression columnReferenceExpression = (ColumnReferenceExpression)scalarExpression.Expression;
						if (columnReferenceExpression.ColumnType == ColumnType.Regular)
						{
							var error = AddIfNotExists(scalarExpression, CallFromMethod.Select);
							if (!error.Success)
							{
								return error;
							}
							// Not the marker means FieldInfo data. A marked item is simply left
							// out of the select list.
							if(error.Data == null || !(error.Data is string) || !(error.Data as string).Equals("NoPermission", StringComparison.InvariantCultureIgnoreCase))
							{
								var fieldInfo = (FieldInfo)error.Data;
								if (!setSelectFields.Contains(fieldInfo.Name))
								{
									setSelectFields.Add(fieldInfo.Name);
									queryGenerator.AddField(fieldInfo.Field);
								}
								// A path ending on a reference also gets a readable companion
								// column. For "Account" selected as "[Record.Account].Id" with
								// alias "Account.Id", this adds "[Record.Account].Name" with alias
								// "Account.Name" under the key "Account.Name".
								if (fieldInfo.ReferenceFieldDef.DisplayType == FieldDisplayType.ReferenceById || fieldInfo.ReferenceFieldDef.DisplayType == FieldDisplayType.ReferenceByName)
								{
									string strNameField = Regex.Replace(fieldInfo.Field.Value, @"\.Id$", ".Name");
									string strNameKey = fieldInfo.Name + ".Name";
									if (!setSelectFields.Contains(strNameKey))
									{
										setSelectFields.Add(strNameKey);
										Field fieldName = new Field(strNameField, Regex.Replace(fieldInfo.Field.Alias, @"\.Id$", ".Name"));
										queryGenerator.AddField(fieldName);
									}
								}
							}
						}
						else if (columnReferenceExpression.ColumnType == ColumnType.Wildcard)
						{
							string name = GetName(columnReferenceExpression);
							if (!setSelectFields.Contains(name))
							{
								// Expanded wildcards cannot be matched against GROUP BY, so they
								// are refused in grouped queries.
								if (specification.GroupByClause != null)
								{
									return ParserError(columnReferenceExpression, "ParserWildCardNotAllowedInGroupQuery");
								}
								Error resError = null;
								var referenceObject = ObjectName;
								var prefix = string.Empty;
								var aliasPrefix = "Record";

								// For "Account.*" the prefix "Account" is resolved first, which
								// creates its join and picks the referenced object whose fields
								// are expanded. A bare "*" expands the root object under the alias
								// "Record".
								if (!name.Equals("*"))
								{
									name = name.Substring(0, name.LastIndexOf(".*"));
									resError = GetField(name,columnReferenceExpression, CallFromMethod.Select);
									if (!resError.Success)
									{
										return resError;
									}
									if (IsNoPermission(resError))
									{
										continue;
									}
									FieldInfo fieldInfo1 = (FieldInfo)resError.Data;
									referenceObject = fieldInfo1.ReferenceFieldDef.ReferenceObjectName.Name;
									prefix = name + ".";
									aliasPrefix = aliasPrefix + "." + name;
								}

								var sectionError2 = Security.IsPermissionOnObjectOrField(Command, User, PermissionAccessType.Read, referenceObject, DictPermissions);
								if (!sectionError2.Success)
								{
									return sectionError2;
								}
								if(sectionError2.Data!=null && sectionError2.Data is string && ((string)sectionError2.Data).Equals("NoPermission",StringComparison.InvariantCultureIgnoreCase))
								{
									continue;
								}
								
								

								resError = Metadata.GetCachedObjectFields(User, referenceObject, DeletedOption.All);
								if (!resError.Success)
								{
									return resError;
								}
								var currentFields = (Dictionary<string, FieldDef>)resError.Data;
								// Each readable field of the object becomes its own column. A
								// plain field "Phone" under "Account.*" becomes
								// "[Record.Account].[Phone]" with alias "Account.Phone". Reference
								// fields become an ".Id" and ".Name" pair.
								foreach (FieldDef item in currentFields.Values)
								{
									switch (item.DisplayType)
									{
										case FieldDisplayType.ReferenceById:
										case FieldDisplayType.ReferenceByName:
											sectionError2 = Security.IsPermissionOnObjectOrField(Command, User, PermissionAccessType.Read, referenceObject, DictPermissions, item.Name);
											if (!sectionError2.Success)
											{
												return sectionError2;
											}
											if (sectionError2.Data != null && sectionError2.Data is string && ((string)sectionError2.Data).Equals("NoPermission", StringComparison.InvariantCultureIgnoreCase))
											{
												continue;
											}
											// The path is resolved only for its join and
											// permission checks. The columns themselves are added
											// with explicit aliases, e.g.
											// "[Record.Account.Owner].Id" as "Account.Owner.Id".
											name = prefix + item.Name + ".Id";
											resError = GetField(name, columnReferenceExpression, CallFromMethod.Select);
											if (!resError.Success)
											{
												return resError;
											}
											if (resError.Data != null && resError.Data is string && ((string)resError.Data).Equals("NoPermission", StringComparison.InvariantCultureIgnoreCase))
											{
												continue;
											}
											if (!setSelectFields.Contains(name))
											{
												setSelectFields.Add(name);
												queryGenerator.AddFieldWithAlias("[" + aliasPrefix + "." + item.Name + "].Id", name);
											}
											name = prefix + item.Name + ".Name";
											if (!setSelectFields.Contains(name))
											{
												setSelectFields.Add(name);
												queryGenerator.AddFieldWithAlias("[" + aliasPrefix + "." + item.Name + "].Name", name);
											}
											continue;
									}

									sectionError2 = Security.IsPermissionOnObjectOrField(Command, User, PermissionAccessType.Read, referenceObject, DictPermissions, item.Name);
									if (!sectionError2.Success)
									{
										return sectionError2;
									}
									if (sectionError2.Data != null && sectionError2.Data is string && ((string)sectionError2.Data).Equals("NoPermission", StringComparison.InvariantCultureIgnoreCase))
									{
										continue;
									}

									name = prefix + item.Name;
									if (!setSelectFields.Contains(name))
									{
										setSelectFields.Add(name);
										queryGenerator.AddFieldWithAlias("[" + aliasPrefix + "].[" + item.Name + "]", name);
									}
								}
							}
						}
					}
					else if (scalarExpression.Expression is Literal)
					{
						// Literals are copied as source text, with the AS name or an empty alias.
						string alias = string.Empty;
						if (scalarExpression.ColumnName != null)
						{
							alias = scalarExpression.ColumnName.Value;
						}
						queryGenerator.AddFieldWithAlias(GetExpressionText(scalarExpression.Expression), alias);
					}
					else
					{
						// Computed expressions are rejected if they contain a subquery, unless the
						// user is in system mode.
						var subqueryFinder = new SubqueryFinder();
						scalarExpression.Expression.Accept(subqueryFinder);
						if (subqueryFinder.Found && !User.SystemMode)
						{
							return ParserError(scalarExpression.Expression, "ParserFieldNotSupported");
						}
						Dictionary<string, string> dict1 = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
						var error1 = AddIfNotExists(scalarExpression.Expression, dict1, CallFromMethod.Select);
						if (!error1.Success)
						{
							return error1;
						}
						if (error1.Data != null && error1.Data is string && ((string)error1.Data).Equals("NoPermission", StringComparison.InvariantCultureIgnoreCase))
						{
							continue;
						}
						var oldName = string.Empty;
						if (scalarExpression.ColumnName != null)
						{
							oldName = scalarExpression.ColumnName.Value;
						}
						var strNewName = GetExpressionText(scalarExpression.Expression);
						strNewName = Utils.StringUtils.ReplaceStringGivenDict(strNewName, dict1);
						// The mapped expression keeps the AS name, or an empty alias when there is
						// none. It is not added to setSelectFields, so the GROUP BY check below
						// never asks for it.
						queryGenerator.AddFieldWithAlias(strNewName, oldName);
					}
				}
				else if (element is SelectStarExpression)
				{
					// Same expansion as the wildcard branch above, for the star syntax. There is
					// no GROUP BY refusal on this path.
					string name = GetName(element);
					if (!setSelectFields.Contains(name))
					{
						Error resError = null;
						var referenceObject = ObjectName;
						var prefix = string.Empty;
						var aliasPrefix = "Record";

						if (!name.Equals("*"))
						{
							name = name.Substring(0, name.LastIndexOf(".*"));
							resError = GetField(name, element, CallFromMethod.Select);
							if (!resError.Success)
							{
								return resError;
							}
							if (IsNoPermission(resError))
							{
								continue;
							}
							FieldInfo fieldInfo1 = (FieldInfo)resError.Data;
							referenceObject = fieldInfo1.ReferenceFieldDef.ReferenceObjectName.Name;
							prefix = name + ".";
							aliasPrefix = aliasPrefix + "." + name;
						}

						var sectionError2 = Security.IsPermissionOnObjectOrField(Command, User, PermissionAccessType.Read, referenceObject, DictPermissions);
						if (!sectionError2.Success)
						{
							return sectionError2;
						}
						if (sectionError2.Data != null && sectionError2.Data is string && ((string)sectionError2.Data).Equals("NoPermission", StringComparison.InvariantCultureIgnoreCase))
						{
							continue;
						}

						resError = Metadata.GetCachedObjectFields(User, referenceObject, DeletedOption.All);
						if (!resError.Success)
						{
							return resError;
						}
						var currentFields = (Dictionary<string, FieldDef>)resError.Data;
						foreach (FieldDef item in currentFields.Values)
						{
							switch (item.DisplayType)
							{
								case FieldDisplayType.ReferenceById:
								case FieldDisplayType.ReferenceByName:

									sectionError2 = Security.IsPermissionOnObjectOrField(Command, User, PermissionAccessType.Read, referenceObject, DictPermissions, item.Name);
									if (!sectionError2.Success)
									{
										return sectionError2;
									}
									if (sectionError2.Data != null && sectionError2.Data is string && ((string)sectionError2.Data).Equals("NoPermission", StringComparison.InvariantCultureIgnoreCase))
									{
										continue;
									}
									name = prefix + item.Name + ".Id";
									resError = GetField(name, element, CallFromMethod.Select);
									if (!resError.Success)
									{
										return resError;
									}
									if (!setSelectFields.Contains(name))
									{
										setSelectFields.Add(name);
										queryGenerator.AddFieldWithAlias("[" + aliasPrefix + "." + item.Name + "].Id", name);
									}
									name = prefix + item.Name + ".Name";
									if (!setSelectFields.Contains(name))
									{
										setSelectFields.Add(name);
										queryGenerator.AddFieldWithAlias("[" + aliasPrefix + "." + item.Name + "].Name", name);
									}
									continue;
							}

							sectionError2 = Security.IsPermissionOnObjectOrField(Command, User, PermissionAccessType.Read, referenceObject, DictPermissions, item.Name);
							if (!sectionError2.Success)
							{
								return sectionError2;
							}
							if (sectionError2.Data != null && sectionError2.Data is string && ((string)sectionError2.Data).Equals("NoPermission", StringComparison.InvariantCultureIgnoreCase))
							{
								continue;
							}
							name = prefix + item.Name;
							if (!setSelectFields.Contains(name))
							{
								setSelectFields.Add(name);
								queryGenerator.AddFieldWithAlias("[" + aliasPrefix + "].[" + item.Name + "]", name);
							}
						}
					}
				}
				else
				{
					return ParserError(element, "ParserFieldNotSupported");
				}
			}
			// Each grouping must be an expression grouping over a column reference, as the casts
			// require. Reference paths also group by their companion Name column, unless the
			// mapped column already ends in something other than ".Id".
			if (specification.GroupByClause != null)
			{
				foreach (var grouping in specification.GroupByClause.GroupingSpecifications)
				{
					var groupSpec = (ExpressionGroupingSpecification)grouping;
					var error = AddIfNotExists((ColumnReferenceExpression)groupSpec.Expression, CallFromMethod.Select);
					if (!error.Success)
					{
						return error;
					}
					if(error.Data!=null && error.Data is string && (error.Data as string).Equals("NoPermission", StringComparison.InvariantCultureIgnoreCase))
					{
						continue;
					}
					var fieldInfo = (FieldInfo)error.Data;
					if (!setGroupBy.Contains(fieldInfo.Name))
					{
						setGroupBy.Add(fieldInfo.Name);
						queryGenerator.AddGroupByField(fieldInfo.Field.Value);
						if (fieldInfo.ReferenceFieldDef.DisplayType == FieldDisplayType.ReferenceById || fieldInfo.ReferenceFieldDef.DisplayType == FieldDisplayType.ReferenceByName)
						{
							string strNameField = Regex.Replace(fieldInfo.Field.Value, @"\.Id$", ".Name");
							if (setGroupBy.Add(fieldInfo.Name + ".Name") && strNameField != fieldInfo.Field.Value)
							{
								queryGenerator.AddGroupByField(strNameField);
							}
						}
					}
				}
				// Every select key must be grouped. For "SELECT Account, Stage ... GROUP BY
				// Account" the select set is {Account, Account.Name, Stage} and the group set is
				// {Account, Account.Name}, so the error lists "Stage".
				List<string> selectFieldsNotPresentInGroupByFields = new List<string>();
				foreach (var selectField in setSelectFields)
				{
					if (!setGroupBy.Contains(selectField))
					{
						selectFieldsNotPresentInGroupByFields.Add(selectField);
					}
				}
				if (selectFieldsNotPresentInGroupByFields.Count > 0)
				{
					return new Error(ErrorCode.ParsingError, selectFieldsNotPresentInGroupByFields.ToArray(), Landevo.Platform.Resources.Platform.ParserSelectFieldDoesNotMatchWithGroupBy);
				}
			}
			if (specification.OrderByClause != null)
			{
				foreach (var order in specification.OrderByClause.OrderByElements)
				{
					// Only plain column references can be sorted. The direction is ascending
					// exactly when SortOrder is Ascending.
					if (!(order.Expression is ColumnReferenceExpression))
					{
						return ParserError(order.Expression, "ParserFieldNotSupported");
					}
					var error = AddIfNotExists((ColumnReferenceExpression)order.Expression, CallFromMethod.Select);
					if (!error.Success)
					{
						return error;
					}
					if(error.Data!=null && error.Data is string && (error.Data as string).Equals("NoPermission", StringComparison.InvariantCultureIgnoreCase))
					{
						continue;
					}
					var fieldInfo = (FieldInfo)error.Data;
					queryGenerator.AddOrderByField(fieldInfo.Field.Value, order.SortOrder == SortOrder.Ascending);
				}
			}
			if (specification.WhereClause != null)
			{
				// Only registers joins and used fields here, and its result is not checked.
				// PrepareQuery later runs GetCriteria on the same condition, which resolves the
				// same paths again.
				GetWhereClauseFields(specification.WhereClause.SearchCondition);
			}
			return Error.Successful;
		}

		/// <summary>
		/// Turns a search condition into a Criteria tree, or into a string for a single operand.
		/// Columns become their mapped SQL and literals keep their source text. Operators recurse
		/// on both sides, then the Criteria constructor is picked by reflection on the runtime
		/// operand types. Example: "Amount &gt; 5 AND Account.Name LIKE 'A%'" gives
		/// Criteria(Criteria("[Record].[Amount]", GreaterThan, "5"), And,
		/// Criteria("[Record.Account].[Name]", Like, "'A%'")).
		/// </summary>
		private Error GetCriteria(TSqlFragment expression)
		{
			if(expression is ColumnReferenceExpression)
			{
				var error = AddIfNotExists((ColumnReferenceExpression)expression, CallFromMethod.Criteria);
				if(!error.Success)
				{
					return error;
				}
				var name = GetName((ColumnReferenceExpression)expression);
				// The column text is read back from the cache that AddIfNotExists just filled.
				var fieldInfo = fieldMapping[name];
				error.Data = fieldInfo.Field.Value;
				return error;
			}
			if(expression is Literal || expression is StringLiteral)
			{
				Error error = new Error();
				// Literal text keeps its quotes, e.g. "'A%'".
				var literal = Query.Substring(expression.StartOffset, expression.FragmentLength);
				error.Data = literal;
				return error;
			}
			if (expression is BinaryExpression || expression is LikePredicate || expression is BooleanComparisonExpression || expression is BooleanBinaryExpression)
			{
				dynamic first = null;
				dynamic second = null;
				Landevo.Database.Operator op;
				if (expression is BinaryExpression)
				{
					var binaryExpression = (BinaryExpression)expression;
					
					var error = GetCriteria(binaryExpression.FirstExpression);
					if (!error.Success)
					{
						return error;
					}
					first = error.Data;
					error = GetCriteria(binaryExpression.SecondExpression);
					if (!error.Success)
					{
						return error;
					}
					second = error.Data;
					switch (binaryExpression.BinaryExpressionType)
					{
						case BinaryExpressionType.Add:
							op = Operator.Add;
							break;
						case BinaryExpressionType.Divide:
							op = Operator.Divide;
							break;
						case BinaryExpressionType.Modulo:
							op =  Operator.Modulo;
							break;
						case BinaryExpressionType.Multiply:
							op = Operator.Multiply;
							break;
						case BinaryExpressionType.Subtract:
							op = Operator.Subtract;
							break;
						case BinaryExpressionType.BitwiseXor:
							op =  Operator.BitwiseXor;
							break;
						case BinaryExpressionType.BitwiseOr:
							op = Operator.BitwiseOr;
							break;
						case BinaryExpressionType.BitwiseAnd:
							op = Operator.BitwiseAnd;
							break;
						default:
							return ParserError(expression, "ParserOperatorNotSupported");
					}
				}
				else if (expression is BooleanComparisonExpression)
				{
					var booleanExpression = (BooleanComparisonExpression)expression;
					var error = GetCriteria(booleanExpression.FirstExpression);
					if (!error.Success)
					{
						return error;
					}
					first = error.Data;
					error = GetCriteria(booleanExpression.SecondExpression);
					if (!error.Success)
					{
						return error;
					}
					second = error.Data;
					switch(booleanExpression.ComparisonType)
					{
						case BooleanComparisonType.Equals:
							op = Operator.Equals;
							break;
						case BooleanComparisonType.NotEqualToBrackets:
							op = Operator.NotEqual;
							break;
						case BooleanComparisonType.NotEqualToExclamation:
							op = Operator.NotEqualToExclamation;
							break;
						case BooleanComparisonType.GreaterThanOrEqualTo:
							op = Operator.GreaterThanOrEqualTo;
							break;
						case BooleanComparisonType.GreaterThan:
							op = Operator.GreaterThan;
							break;
						case BooleanComparisonType.LessThan:
							op = Operator.LessThan;
							break;
						case BooleanComparisonType.NotLessThan:
							op = Operator.NotLessThan;
							break;
						case BooleanComparisonType.NotGreaterThan:
							op = Operator.NotGreaterThan;
							break;
						case BooleanComparisonType.LessThanOrEqualTo:
							op = Operator.LessThanOrEqualTo;
							break;
						case BooleanComparisonType.LeftOuterJoin:
							op = Operator.LeftOuterJoin;
							break;
						case BooleanComparisonType.RightOuterJoin:
							op = Operator.RightOuterJoin;
							break;
						default:
							return ParserError(expression, "ParserOperatorNotSupported");
					}
				}
				
				else if (expression is BooleanBinaryExpression)
				{
					var booleanExpression = (BooleanBinaryExpression)expression;
					var error = GetCriteria(booleanExpression.FirstExpression);
					if (!error.Success)
					{
						return error;
					}
					first = error.Data;
					error = GetCriteria(booleanExpression.SecondExpression);
					if (!error.Success)
					{
						return error;
					}
					second = error.Data;
					switch (booleanExpression.BinaryExpressionType)
					{
						case BooleanBinaryExpressionType.And:
							op = Operator.And;
							break;
						case BooleanBinaryExpressionType.Or:
							op = Operator.Or;
							break;
						default:
							return ParserError(expression, "ParserOperatorNotSupported");
					}
				}
				else
				{
					var like = (LikePredicate)expression;
					var error = GetCriteria(like.FirstExpression);
					if (!error.Success)
					{
						return error;
					}
					first = error.Data;
					error = GetCriteria(like.SecondExpression);
					if (!error.Success)
					{
						return error;
					}
					second = error.Data;

					op = like.NotDefined ? Operator.NotLike : Operator.Like;
				}
				// Operands are strings or Criteria. A combination with no matching constructor is
				// reported as an unsupported criterion rather than thrown.
				var constructor = typeof(Criteria).GetConstructor(new System.Type[] { first.GetType(), typeof(Operator), second.GetType() });
				if (constructor != null)
				{
					return new Error { Data = constructor.Invoke(new object[] { first, op, second }) };
				}
				else
				{
					return ParserError(expression, "ParserCriteriaNotSupported");
				}
			}
			else if (expression is ParenthesisExpression)
			{
				return GetCriteria(((ParenthesisExpression)expression).Expression);
			}
			else if (expression is BooleanParenthesisExpression)
			{
				return GetCriteria(((BooleanParenthesisExpression)expression).Expression);
			}
			else if (expression is InPredicate)
			{
				var inPredicate = (InPredicate)expression;
				var error = GetCriteria(inPredicate.Expression);
				if(!error.Success)
				{
					return error;
				}
				if (inPredicate.Subquery != null)
				{
					// A subquery over a table parameter alone ("(SELECT Id FROM @id)", as Security,
					// ValidationManager and EventHandlerManager build) passes as written.
					var subquery = inPredicate.Subquery.QueryExpression as QuerySpecification;
					// The subquery must be a query specification with a FROM of exactly one table
					// variable. Its text is then passed through unchanged.
					if (subquery != null && subquery.FromClause != null && subquery.FromClause.TableReferences.Count == 1 && subquery.FromClause.TableReferences[0] is VariableTableReference)
					{
						error.Data = new Criteria((string)error.Data, inPredicate.NotDefined ? Operator.NotIn : Operator.In, GetExpressionText(inPredicate.Subquery));
						return error;
					}
					return ParserError(inPredicate.Subquery, "ParserCriteriaNotSupported");
				}
				// List values may be literals, column references, or unary expressions over a
				// literal such as -5. "Stage IN ('Open', 'Won')" gives
				// Criteria("[Record].[Stage]", In, "('Open', 'Won')").
				var values = new List<string>();
				foreach (var value in inPredicate.Values)
				{
					if (value is Literal || value is ColumnReferenceExpression)
					{
						var valueError = GetCriteria(value);
						if (!valueError.Success)
						{
							return valueError;
						}
						values.Add((string)valueError.Data);
					}
					else if (value is UnaryExpression && ((UnaryExpression)value).Expression is Literal)
					{
						values.Add(GetExpressionText(value));
					}
					else
					{
						return ParserError(value, "ParserCriteriaNotSupported");
					}
				}
				var strQuery = "(" + string.Join(", ", values) + ")";
				var op = inPredicate.NotDefined ? Operator.NotIn : Operator.In;
				error.Data = new Criteria((string)error.Data, op, strQuery);
				return error;
			}
			else
			{
				// Function calls and other expressions are rejected if they contain a subquery
				// outside system mode. Otherwise their column references are mapped and the
				// rewritten text is returned as a string operand.
				var subqueryFinder = new SubqueryFinder();
				expression.Accept(subqueryFinder);
				if (subqueryFinder.Found && !User.SystemMode)
				{
					return ParserError(expression, "ParserCriteriaNotSupported");
				}
				Dictionary<string, string> dict1 = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
				var error = AddIfNotExists(expression, dict1, CallFromMethod.Criteria);
				if (!error.Success)
				{
					return error;
				}
				var strNewName = GetExpressionText(expression);
				strNewName = Utils.StringUtils.ReplaceStringGivenDict(strNewName, dict1);
				return Error.SuccessWithData(strNewName);
			}
		}

		/// <summary>
		/// A slice of Query by the fragment's offsets. It is only correct while Query holds the
		/// text the fragment was parsed from.
		/// </summary>
		private string GetExpressionText(TSqlFragment expression)
		{
			return Query.Substring(expression.StartOffset, expression.FragmentLength);
		}

		/// <summary>
		/// Pre-walks a WHERE condition and resolves column references with criteria permissions, so
		/// joins and used fields are registered before GetCriteria runs. Only direct failures from
		/// AddIfNotExists are returned; results of nested walks are not inspected.
		/// </summary>
		private Error GetWhereClauseFields(TSqlFragment expression)
		{
			if (expression is BinaryExpression)
			{
				var binary = expression as BinaryExpression;
				if (binary.FirstExpression is ColumnReferenceExpression)
				{
					var error = AddIfNotExists((ColumnReferenceExpression)binary.FirstExpression, CallFromMethod.Criteria);
					if(!error.Success)
					{
						return error;
					}
				}
				else
				{
					GetWhereClauseFields(binary.FirstExpression);
				}
				if (binary.SecondExpression is ColumnReferenceExpression)
				{
					var error = AddIfNotExists((ColumnReferenceExpression)binary.SecondExpression, CallFromMethod.Criteria);
					if (!error.Success)
					{
						return error;
					}
				}
				else
				{
					GetWhereClauseFields(binary.SecondExpression);
				}
			}
			else if (expression is ParenthesisExpression)
			{
				GetWhereClauseFields(((ParenthesisExpression)expression).Expression);
			}
			else if (expression is BooleanParenthesisExpression)
			{
				GetWhereClauseFields(((BooleanParenthesisExpression)expression).Expression);
			}
			else if(expression is InPredicate)
			{
				var inPredicate = expression as InPredicate;
				// Assumes the tested expression of IN is a column reference; the cast fails for
				// anything else.
				var error = AddIfNotExists((ColumnReferenceExpression)inPredicate.Expression, CallFromMethod.Criteria);
				if (!error.Success)
				{
					return error;
				}
			}
			else if(expression is LikePredicate)
			{
				var likePredicate = expression as LikePredicate;
				if (likePredicate.FirstExpression is ColumnReferenceExpression)
				{
					var error = AddIfNotExists((ColumnReferenceExpression)likePredicate.FirstExpression, CallFromMethod.Criteria);
					if (!error.Success)
					{
						return error;
					}
				}
				if (likePredicate.SecondExpression is ColumnReferenceExpression)
				{
					var error = AddIfNotExists((ColumnReferenceExpression)likePredicate.SecondExpression, CallFromMethod.Criteria);
					if (!error.Success)
					{
						return error;
					}
				}
			}
			else if (!(expression is Literal))
			{
				// Other nodes, such as comparisons and function calls, go through the general
				// walker, and its result is not checked.
				var dict1 = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
				AddIfNotExists(expression, dict1, CallFromMethod.Criteria);
			}
			return Error.Successful;
		}

		/// <summary>
		/// Entry point. It parses strQuery, requires one batch holding one SELECT over a named
		/// table, checks read access to that object, and maps the query. It then adds WHERE,
		/// HAVING, deleted-record filtering and paging, and emits SQL. Paging applies only when
		/// both iPageSize and iPage are positive. bRawQuery returns the text unchanged, and only in
		/// system mode. On success Data holds the select SQL, with "CountQuery", "Generator",
		/// "ObjectName" and "UsedFieldRef" set alongside.
		/// </summary>
		public Error PrepareQuery(Command command, User userLoggedIn, string strQuery, DeletedOption deletedOption, int iPageSize = -1, int iPage = -1, bool bRawQuery = false)
		{
			// Set before anything else, because every offset-based text lookup reads from Query.
			Query = strQuery;
			TSql110Parser parser = new TSql110Parser(true);
			TextReader tr = new StringReader(strQuery);
			IList<ParseError> errors;
			TSqlScript fragments = parser.Parse(tr, out errors) as TSqlScript;
			if (errors.Count > 0)
			{
				StringBuilder sb = new StringBuilder();
				foreach(ParseError error in errors)
				{
					// One line per parse error, e.g. "Line   3 Column   12 : message", with the
					// line right-aligned to 3 characters and the column to 4.
					sb.Append(string.Format("Line {0,3} Column {1,4} : {2}\n", error.Line, error.Column,error.Message));
				}
				return new Error(ErrorCode.ParsingError, sb.ToString());
			}
			
			if (fragments.Batches.Count == 1 && fragments.Batches[0] != null)
			{
				// Permissions are loaded before the raw-query branch. A failure to load them ends
				// the call even for a raw query.
				if(!userLoggedIn.SystemMode)
				{
					var effectivePermssion = Security.GetEffectivePermissions(command, userLoggedIn);
					if(!effectivePermssion.Success)
					{
						return effectivePermssion;
					}
					DictPermissions = effectivePermssion.Data as Dictionary<PermissionFeatureType, Dictionary<string, Objects.Permission>>;
				}
				TSqlBatch tSqlBatch = fragments.Batches[0];
				// The exact type check excludes statements of any type derived from
				// SelectStatement.
				if (tSqlBatch.Statements != null && tSqlBatch.Statements.Count == 1 && tSqlBatch.Statements[0].GetType() == typeof(SelectStatement))
				{
					var stmt = (SelectStatement)tSqlBatch.Statements[0];
					var specification = (QuerySpecification)stmt.QueryExpression;
					if(bRawQuery)
					{
						if(userLoggedIn.SystemMode)
						{
							return new Error { Data = strQuery };
						}
						else
						{
							return new Error(ErrorCode.InsufficientPermission,"This functionality is available for System Mode Only.");
						}
					}
					else if (specification.FromClause != null && specification.FromClause.TableReferences[0] is NamedTableReference)
					{
						var tableReference = (NamedTableReference)specification.FromClause.TableReferences[0];
						ObjectName = tableReference.SchemaObject.BaseIdentifier.Value.Trim(new[] { '[', ']' });
						var error = Security.IsPermissionOnObjectOrField(command, userLoggedIn, PermissionAccessType.Read, ObjectName);
						if (!error.Success)
						{
							return error;
						}
						// Root fields include deleted ones. If the metadata call returns no
						// dictionary, the object is treated as unknown.
						ObjectFields = (Dictionary<string, FieldDef>)Landevo.Platform.Metadata.GetObjectFields(Command, User, ObjectName, DeletedOption.All).Data;
						if (ObjectFields == null)
						{
							return new Error(ErrorCode.NoSuchObject);
						}
						// Every mapped column path is rooted at this "Record" alias.
						queryGenerator.AddTable(ObjectName,"Record");
					}
					else
					{
						return new Error(ErrorCode.ParsingError,Resources.Platform.PraserOnlyOneFromAllowed);
					}
					// The select list is mapped before HAVING and WHERE, so their column
					// references reuse the cached mapping and joins.
					var nextError = ParseFields(stmt);
					if (!nextError.Success)
					{
						return nextError;
					}
					if (specification.HavingClause != null)
					{
						nextError = GetCriteria(specification.HavingClause.SearchCondition);
						if (!nextError.Success)
						{
							return nextError;
						}
						queryGenerator.AddHavingCriteria((Criteria)nextError.Data);
					}
					Criteria whereCriteria = null;
					if (specification.WhereClause != null)
					{
						nextError = GetCriteria(specification.WhereClause.SearchCondition);
						if (!nextError.Success)
						{
							return nextError;
						}
						whereCriteria = (Criteria)nextError.Data;
					}
					Criteria deletedCriteria = null;
					// DeletedOption.All adds no filter. The other two options test
					// [Record].IsDeleted against 1 or 0, joined to any WHERE criteria with AND.
					switch (deletedOption)
					{
						case DeletedOption.DeletedOnly:
							deletedCriteria = new Criteria("[Record].IsDeleted", Operator.Equals, "1");
							break;
						case DeletedOption.NonDeletedOnly:
							deletedCriteria = new Criteria("[Record].IsDeleted", Operator.Equals, "0");
							break;
					}
					Criteria finalCriteria = whereCriteria;
					
					if (whereCriteria!=null && deletedCriteria!=null)
					{
						finalCriteria = new Criteria(whereCriteria, Operator.And, deletedCriteria);
					}
					else if (deletedCriteria != null)
					{
						finalCriteria = deletedCriteria;
					}
					if (iPageSize > 0 && iPage > 0)
					{
						queryGenerator.AddPaging(iPageSize, iPage);
					}
					if (finalCriteria != null)
					{
						queryGenerator.AddWhereCriteria(finalCriteria);
					}
					// Without sharing restrictions, every row is returned with RecordAccess taken
					// from "A", the same access code the owned-record branch of the sharing CTE
					// gives.
					if(userLoggedIn.SystemMode || userLoggedIn.Organization.SharingModel==SharingModel.None)
					{
						Error result = new Error();
						queryGenerator.AddField("A", "RecordAccess");
						result.Data = queryGenerator.GenerateSelectQuery();
						// After the main query is generated, fields, paging and ordering are
						// cleared and COUNT(*) is added. Joins and criteria stay, so the count
						// covers the same filtered rows.
						queryGenerator.ResetFields();
						queryGenerator.ResetPaging();
						queryGenerator.ResetOrderBy();
						queryGenerator.AddFunction(new SqlFunction(EnumSqlFunc.Count, new object[] { "*" }));
						var country1 = queryGenerator.GenerateSelectQuery();
						result["CountQuery"] = country1;
						result["Generator"] = queryGenerator;
						result["ObjectName"] = ObjectName;
						result["UsedFieldRef"] = UsedFieldInQuery.Values.ToArray();
						return result;
					}
					else
					{
						string ownershipUnion = "";

						// For an owner hierarchy, Ownerships becomes recursive. Each pass adds
						// rows of the ownership object whose parent is already in the set, which
						// collects everything below the user's owner.
						if (userLoggedIn.Organization.SharingModel == SharingModel.OwnerHirearchy)
						{
							ownershipUnion = string.Format(" Union ALL Select [Owner].{1}, [Owner].{2} From [{0}] As [Owner] INNER JOIN Ownerships on ([Owner].{2} = Ownerships.Id) Where [Owner].{1} != @OwnerId",
								userLoggedIn.Organization.OwnershipObject.Name,
								userLoggedIn.Organization.OwnershipObjectIdField, userLoggedIn.Organization.OwnershipObjectParentIdField);
						}

						// The owner id is read from the user's ownership field. Single quotes are
						// doubled so it can sit inside a quoted literal, and null becomes an empty
						// string.
						var userOwner = (string)userLoggedIn.GetValue(userLoggedIn.Organization.OwnershipField);
						var strOwnerId = (userOwner ?? string.Empty).Replace("'", "''");
						// The prefix declares the owner and user variables and three CTEs.
						// UsersOrGroups holds the user plus their groups from the member table.
						// Records holds ids the user may see, with access code 'A' for rows owned
						// within Ownerships and the sharing row's Access for rows shared with the
						// user or their groups. Owned rows are excluded from the shared branch.
						string strQueryPrefix = string.Format(@"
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
", strOwnerId, userLoggedIn.Id, ObjectName, ownershipUnion, "UserGroup","UserGroupMember","Sharing");

						queryGenerator.AddField("[Records].Access", "RecordAccess", true);
						Error result = new Error();
						// The inner join on Records keeps only visible rows and supplies each
						// row's RecordAccess.
						queryGenerator.AddInnerJoin("Records", new Criteria("[Record].Id", Operator.Equals, "[Records].Id"));
						result.Data = strQueryPrefix + queryGenerator.GenerateSelectQuery();
						queryGenerator.ResetFields();
						queryGenerator.ResetPaging();
						queryGenerator.ResetOrderBy();
						queryGenerator.AddFunction(new SqlFunction(EnumSqlFunc.Count, new object[] { "*" }));
						// The count query needs the same CTE prefix, because its join and any
						// sharing-aware left joins refer to those CTEs.
						var country1 = strQueryPrefix + queryGenerator.GenerateSelectQuery();
						result["CountQuery"] = country1;
						result["Generator"] = queryGenerator;
						result["ObjectName"] = ObjectName;
						result["UsedFieldRef"] = UsedFieldInQuery.Values.ToArray();
						return result;
					}
				}
			}
			// Reached when the script has more or fewer than one batch, or its single statement is
			// not one plain SELECT.
			return new Error(ErrorCode.ParsingError,Resources.Platform.OnlySelectQueryAllowed);
		}
	}
}
