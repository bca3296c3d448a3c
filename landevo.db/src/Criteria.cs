using System;
using System.Collections;
using Landevo.Database;

namespace landevo.db
{
	/// <summary>
	/// Summary description for CondRec.
	/// </summary>
	[Serializable]
	public class CondRec
	{
		/// <summary>
		/// A side holds either a function or a field, never both; the setter clears the other field
		/// so the getter's function-first check stays unambiguous.
		/// </summary>
		private SqlFunction m_sqlFunctionLeft;
		private SqlFunction m_sqlFunctionRight;

		private FieldContainer m_fieldLeft;
		private FieldContainer m_fieldRight;

		[System.Xml.Serialization.XmlAttribute]
		public Operator Op;

		public IFieldDataProvider Left
		{
			get
			{
				if (this.m_sqlFunctionLeft != null)
					return this.m_sqlFunctionLeft;
				return this.m_fieldLeft;
			}

			set
			{
				// Exact type match, so a subclass of SqlFunction falls to the FieldContainer cast
				// and throws. A null value throws here before either field changes.
				if (value.GetType() == typeof (SqlFunction))
				{
					this.m_sqlFunctionLeft = (SqlFunction) value;
					this.m_fieldLeft = null;
				}
				else
				{
					this.m_sqlFunctionLeft = null;
					this.m_fieldLeft = (FieldContainer) value;
				}
			}
		}

		public IFieldDataProvider Right
		{
			get
			{
				if (m_sqlFunctionRight != null)
					return m_sqlFunctionRight;
				return m_fieldRight;
			}

			set
			{
				if (value.GetType() == typeof (SqlFunction))
				{
					m_sqlFunctionRight = (SqlFunction) value;
					m_fieldRight = null;
				}
				else
				{
					m_sqlFunctionRight = null;
					m_fieldRight = (FieldContainer) value;
				}
			}
		}

		public CondRec()
		{
		}

		/// <summary>
		/// Right is assigned before Op, but order is irrelevant since both setters only touch their
		/// own side.
		/// </summary>
		public CondRec(IFieldDataProvider left, Operator op, IFieldDataProvider right)
		{
			Left = left;
			Right = right;
			Op = op;
		}
	}

	/// <summary>
	/// Summary description for CriteriaSet.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlInclude(typeof(Relation))]
	public class Criteria : Landevo.Database.Criteria
	{
		/// <summary>
		/// Exactly one of these is in use once built: m_rec for a single comparison, m_arrCrit for
		/// a combined list. Both null means an empty criteria.
		/// </summary>
		public CondRec m_rec;
		public ArrayList m_arrCrit;

		/// <summary>
		/// Default constructor(required for de-serialization)
		/// </summary>
		public Criteria()
		{
		}

		/// <summary>
		/// Constructor for creating a criteria without ANDs/ORs e.g "[ID] = [title]"
		/// </summary>
		public Criteria(string left, Operator op, string right)
		{
			m_rec = new CondRec(new FieldContainer(left), op, new FieldContainer(right));
			m_arrCrit = null;
		}

		/// <summary>
		/// Constructor for creating a criteria comparing a field to a function e.g "[ID] = DataTime('now')"
		/// </summary>
		public Criteria(string left, Operator op, SqlFunction right)
		{
			m_rec = new CondRec(new FieldContainer(left), op, right);
			m_arrCrit = null;
		}

		/// <summary>
		/// Constructor for creating a criteria comparing a function to a field e.g "DataTime('now') = [times_played]"
		/// </summary>
		public Criteria(SqlFunction left, Operator op, string right)
		{
			m_rec = new CondRec(left, op, new FieldContainer(right));
			m_arrCrit = null;
		}

		/// <summary>
		/// Constructor for creating a criteria comparing a funciton to a function e.g "DataTime('now') = DataTime('now')"
		/// </summary>
		public Criteria(SqlFunction left, Operator op, SqlFunction right)
		{
			m_rec = new CondRec(left, op, right);
			m_arrCrit = null;
		}

		/// <summary>
		/// Constructor for creating a criteria without ANDs/ORs e.g "[ID] = [title]"
		/// </summary>
		private Criteria(IFieldDataProvider left, Operator op, IFieldDataProvider right)
		{
			m_rec = new CondRec(left, op, right);
			m_arrCrit = null;
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		public Criteria(Criteria crit)
		{
			Copy(crit);
		}

		/// <summary>
		/// Constructor for creating and+or criteria
		/// </summary>
		public Criteria(Criteria critLeft, Operator op, Criteria critRight) : this(critLeft)
		{
			// A combined left side stays one group, e.g. "((a Or b) And c)".
			if (m_arrCrit != null)
				m_arrCrit = new ArrayList(new Relation[] { new Relation(critLeft) });
			AddCriteria(op, critRight);
		}

		/// <summary>
		/// Copies the condition and the list of criteria of the given Criteria
		/// </summary>
		/// <param name="objData"></param>
		public void Copy(object objData)
		{
			// Shares the same CondRec but copies the list, so a later AddCriteria on either object
			// leaves the other's list alone.
			Criteria crit = (Criteria) objData;
			m_rec = crit.m_rec;
			m_arrCrit = crit.m_arrCrit == null ? null : new ArrayList(crit.m_arrCrit);
		}

		/// <summary>
		/// AND's the given criteria with this criteria
		/// </summary>
		/// <param name="crit">The criteria to add</param>
		public void AddCriteria(Criteria crit)
		{
			AddCriteria(Operator.And, crit);
		}

		/// <summary>
		/// Combines the given criteria with this criteria using the given operator
		/// </summary>
		/// <param name="rel">The operator</param>
		/// <param name="crit">The criteria to add</param>
		public void AddCriteria(Operator rel, Criteria crit)
		{
			// An empty criteria simply becomes the added one, so no leading operator is stored.
			if (m_rec == null && m_arrCrit == null)
				Copy(crit);
			else
			{
				if (m_arrCrit == null)
				{
					m_arrCrit = new ArrayList();
					// The first entry wraps the existing comparison with no operator, which
					// GetOperator renders as an empty string; later entries carry their joining
					// operator, e.g. "(a = b) And (c = d)".
					m_arrCrit.Add(new Relation(new Criteria(m_rec.Left, m_rec.Op, m_rec.Right)));
					m_rec = null;
				}
				m_arrCrit.Add(new Relation(crit, (Landevo.Database.Operator) rel));
			}
		}


		/// <summary>
		/// Returns the left operand in the criteria
		/// </summary>
		public string Left
		{
			get
			{
				// Only a single comparison has operands; a combined criteria yields "" here and
				// Operator.Empty below.
				if (m_rec != null)
					return m_rec.Left.GetField(DatabaseQueryType.Sql);
				return "";
			}
		}

		/// <summary>
		/// Returns the operator in the criteria
		/// </summary>
		public Operator Operator
		{
			get
			{
				if (m_rec != null)
					return m_rec.Op;
				return Operator.Empty;
			}
		}

		/// <summary>
		/// Returns the right operand in the criteria
		/// </summary>
		public string Right
		{
			get
			{
				if (m_rec != null)
					return m_rec.Right.GetField(DatabaseQueryType.Sql);
				return "";
			}
		}

		/// <summary>
		/// Returns this criteria as a string.
		/// </summary>
		/// <returns></returns>
		public string GetCriteria(DBQueryType eDbType)
		{
			string strCriteria = "";

			switch (eDbType)
			{
				case DBQueryType.MySQL:

					// Every criteria, nested or not, comes back wrapped in parentheses, so
					// precedence in combined lists follows the nesting.
					if (m_arrCrit != null && m_arrCrit.Count > 0)
					{
						foreach (Relation rel in m_arrCrit)
						{
							if (null == rel.m_crit)
								strCriteria += GetOperator(eDbType, (Operator) rel.m_relation);
							else
								strCriteria +=  GetOperator(eDbType, (Operator) rel.m_relation) + rel.m_crit.GetCriteria((DatabaseQueryType) eDbType);
						}
					}
					else if (m_rec != null)
					{
						strCriteria += m_rec.Left.GetField((DatabaseQueryType) eDbType) + GetOperator(eDbType, m_rec.Op) + m_rec.Right.GetField((DatabaseQueryType) eDbType);
					}
					break;

				case DBQueryType.SQLServer:

					if (m_arrCrit != null && m_arrCrit.Count > 0)
					{
						foreach (Relation rel in m_arrCrit)
						{
							// A relation with no criteria emits just its operator.
							if (null == rel.m_crit)
								strCriteria += GetOperator(eDbType, (Operator) rel.m_relation);
							else
								strCriteria +=  GetOperator(eDbType, (Operator) rel.m_relation) + rel.m_crit.GetCriteria((DatabaseQueryType) eDbType);
						}
					}
					else if (m_rec != null)
					{
						strCriteria += m_rec.Left.GetField((DatabaseQueryType) eDbType) + GetOperator(eDbType, m_rec.Op) + m_rec.Right.GetField((DatabaseQueryType) eDbType);
					}
					break;
			}
			return "(" + strCriteria + ")";
		}

		/// <summary>
		/// 005's Generator renders its Where, Having and Join criteria through this.
		/// </summary>
		public override string GetCriteria(DatabaseQueryType eDbType)
		{
			return GetCriteria((DBQueryType) eDbType);
		}

		/// <summary>
		/// Converts to a sting
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return GetCriteria(DBQueryType.SQLServer);
		}

		/// <summary>
		/// Converts to a string
		/// </summary>
		public string ToString(DBQueryType eDbType)
		{
			return GetCriteria(eDbType);
		}

		/// <summary>
		/// Returns a new criteria with this criteria's condition and list of criteria
		/// </summary>
		/// <returns></returns>
		public Criteria Clone()
		{
			Criteria critCloned = new Criteria(this);
			if (m_rec != null)
				critCloned.m_rec = new CondRec(m_rec.Left, m_rec.Op, m_rec.Right);
			return critCloned;
		}

		/// <summary>
		/// Returns the sql string for the given operator
		/// </summary>
		/// <param name="op">The operator</param>
		/// <returns>A string</returns>
		public static string GetOperator(DBQueryType eDbType, Operator op)
		{
			// An operator with no case here, or a database type other than these two, returns
			// null, which concatenates as an empty string.
			string strOperator = null;

			switch (eDbType)
			{
				case DBQueryType.SQLServer:
				case DBQueryType.MySQL:

					switch (op)
					{
						case Operator.Empty:
							strOperator = "";
							break;

						case Operator.And:
							strOperator = " And ";
							break;

						case Operator.Equals:
							strOperator = " = ";
							break;

						case Operator.GreaterEqual:
							strOperator = " >= ";
							break;

						case Operator.GreaterThan:
							strOperator = " > ";
							break;

						case Operator.In:
							strOperator = " In ";
							break;

						case Operator.LessEqual:
							strOperator = " <= ";
							break;

						case Operator.LessThan:
							strOperator = " < ";
							break;

						case Operator.Like:
							strOperator = " Like ";
							break;

						case Operator.NotEqual:
							strOperator = " <> ";
							break;

						case Operator.Or:
							strOperator = " Or ";
							break;

						case Operator.Is:
							strOperator = " Is ";
							break;

						case Operator.IsNot:
							strOperator = " Is Not ";
							break;

						case Operator.NotLike:
							strOperator = " Not Like ";
							break;

						case Operator.AndNot:
							strOperator = " And Not ";
							break;

						case Operator.OrNot:
							strOperator = " Or Not ";
							break;

						case Operator.NotIn:
							strOperator = " Not In ";
							break;
					}
					break;
			}

			return strOperator;
		}
	}
}
