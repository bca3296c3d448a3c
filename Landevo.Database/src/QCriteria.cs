/*
 * Builds nested SQL condition expressions and renders them as text for the Sql or MySql dialect. A
 * Criteria holds one of three forms: a single CondRec comparing two field providers, a list of
 * Relation entries that each pair a child Criteria with the operator joining it to the entry
 * before, or raw text. GetCriteria walks this tree recursively and wraps each level in
 * parentheses, while AddCriteria grows it by folding an existing single condition into a list.
 * Public fields carry XmlAttribute markers and the types are Serializable so the tree can be
 * stored as XML.
 */
using System;
using System.Collections;
using System.Text;
using System.Xml.Serialization;

namespace Landevo.Database
{
	/// <summary>
	/// One entry in a Criteria's list: the child criteria plus the operator written before it. The
	/// first entry uses Operator.Empty so nothing precedes it, and a null m_crit renders as the
	/// operator text alone.
	/// </summary>
	[Serializable]
    public class Relation
    {
        public Criteria m_crit;
        [XmlAttribute] public Operator m_relation;
        
        public Relation() {}
        
        public Relation(Criteria cr):this(cr,Operator.Empty)
        {
        }
        public Relation(Criteria cr, Operator rel)
        {
            m_crit      = cr;
            m_relation  = rel;
        }
    }

    /// <summary>
    /// A single comparison of left provider, operator and right provider; each side is kept in one
    /// of two typed fields, and the Left and Right properties keep at most one of each pair
    /// non-null.
    /// </summary>
    [Serializable]
    public class CondRec
    {
        private SqlFunction m_sqlFunctionLeft;
        private SqlFunction m_sqlFunctionRight;
        private FieldContainer m_fieldLeft;
        private FieldContainer m_fieldRight;

        [XmlAttribute] public Operator Op;

        /// <summary>
        /// Returns the function when one is set, otherwise the field container. The setter tests
        /// the exact runtime type, so value must be non-null and either a SqlFunction or a
        /// FieldContainer; any other type fails the cast.
        /// </summary>
        public IFieldDataProvider Left
        {
            get { return (m_sqlFunctionLeft == null) ? (IFieldDataProvider)m_fieldLeft : (IFieldDataProvider)m_sqlFunctionLeft; }
            set
            {
                if (value.GetType() == typeof (SqlFunction))
                {
                    m_sqlFunctionLeft = (SqlFunction)value;
                    m_fieldLeft = null;
                }
                else
                {
                    m_sqlFunctionLeft = null;
                    m_fieldLeft = (FieldContainer)value;
                }
            }
        }

        /// <summary>
        /// Same rules as Left, applied to the right-hand pair of fields.
        /// </summary>
        public IFieldDataProvider Right
        {
            get { return (m_sqlFunctionRight == null) ? (IFieldDataProvider)m_fieldRight : (IFieldDataProvider)m_sqlFunctionRight; }
            set
            {
                if (value.GetType() == typeof (SqlFunction))
                {
                    m_sqlFunctionRight = (SqlFunction)value;
                    m_fieldRight = null;
                }
                else
                {
                    m_sqlFunctionRight = null;
                    m_fieldRight = (FieldContainer)value;
                }
            }
        }

        public CondRec() {}

        /// <summary>
        /// Goes through the properties so each side lands in the matching typed field.
        /// </summary>
        public CondRec(IFieldDataProvider left, Operator op, IFieldDataProvider right)
        {
            Left  = left;
            Right = right;
            Op    = op;
        }
    }

    /// <summary>
    /// Rendering and AddCriteria check the Relation list first, then m_rec, then the raw text, so a
    /// non-empty list takes precedence over the other two forms.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(Relation))]
    public class Criteria
    {
        public    CondRec   m_rec;
        public    ArrayList m_arrCrit;
        /// <summary>
        /// Starts empty so the whitespace checks in AddCriteria and GetCriteria treat it as absent.
        /// </summary>
        private string m_strRawCriteria = String.Empty;

        public Criteria() {}
        
        /// <summary>
        /// Raw text is emitted as is, inside the outer parentheses that GetCriteria adds.
        /// </summary>
        public Criteria(string strRawCriteria)
        {
            m_strRawCriteria = strRawCriteria;
        }
        /// <summary>
        /// Both strings become FieldContainers and are emitted verbatim, so a literal must already
        /// carry its own quotes; for example ("Name", Equals, "'Bob'") renders as (Name = 'Bob').
        /// </summary>
        public Criteria(String left, Operator op, String right)
        {
            m_rec       = new CondRec(new FieldContainer(left),op,new FieldContainer(right));
            m_arrCrit   = null;
        }

        public Criteria(string left, Operator op, SqlFunction right)
        {
            m_rec       = new CondRec(new FieldContainer(left), op, right);
            m_arrCrit   = null;
        }
        public Criteria(SqlFunction left, Operator op, string right)
        {
            m_rec       = new CondRec(left, op, new FieldContainer(right));
            m_arrCrit   = null;
        }
        public Criteria(SqlFunction left, Operator op, SqlFunction right)
        {
            m_rec       = new CondRec(left, op, right);
            m_arrCrit   = null;
        }
        /// <summary>
        /// Accepts either provider kind; AddCriteria uses it to rewrap the current condition as a
        /// child criteria.
        /// </summary>
        private Criteria(IFieldDataProvider left, Operator op, IFieldDataProvider right)
        {
            m_rec       = new CondRec(left, op, right);
            m_arrCrit   = null;
        }

        public Criteria(Criteria crit) 
        {
            Copy(crit);
        }

        /// <summary>
        /// The copy of critLeft leaves its m_rec and raw text in place, but the new two-entry list
        /// is what GetCriteria renders; for example (a = 1) with Or and (b = 2) gives ((a = 1) Or
        /// (b = 2)).
        /// </summary>
        public Criteria(Criteria critLeft, Operator op, Criteria critRight) 
            : this(critLeft)
        {
            m_arrCrit   = new ArrayList();
            m_arrCrit.Add(new Relation(critLeft));
            m_arrCrit.Add(new Relation(critRight, op));
        }

        /// <summary>
        /// Shallow copy: m_rec and every Relation are shared with the source, while the list itself
        /// is new, so appending to one criteria does not change the other. objData must be a
        /// non-null Criteria, or the cast or the field read throws.
        /// </summary>
        public void Copy(Object objData)
        {
            Criteria crit   = (Criteria)objData;
            m_rec           = crit.m_rec;
            m_arrCrit       = crit.m_arrCrit == null ? null : new ArrayList(crit.m_arrCrit);
            m_strRawCriteria = crit.m_strRawCriteria;
        }

        public void AddCriteria(Criteria crit)
        {
            AddCriteria(Operator.And,crit);
        }

        /// <summary>
        /// When this criteria holds nothing it simply adopts crit's state. Otherwise the current
        /// single condition or raw text moves into a first list entry with Operator.Empty and crit
        /// is appended behind rel; for example (a = 1) plus And (b = 2) gives the list [(a = 1),
        /// And (b = 2)], rendered as ((a = 1) And (b = 2)).
        /// </summary>
        public void AddCriteria(Operator rel, Criteria crit)
        {
            if (m_rec == null && m_arrCrit == null && string.IsNullOrWhiteSpace(m_strRawCriteria)) Copy(crit);
            else
            {
                if (m_arrCrit == null)
                {
                    m_arrCrit = new ArrayList();
                    // m_rec is preferred over raw text; both are cleared afterwards so only the
                    // list remains.
                    m_arrCrit.Add(new Relation(m_rec != null ? new Criteria(m_rec.Left, m_rec.Op, m_rec.Right) : new Criteria(m_strRawCriteria)));
                    m_rec = null;
                    m_strRawCriteria = String.Empty;
                }
                m_arrCrit.Add(new Relation(crit, rel));
            }
        }

        /// <summary>
        /// Checks only m_rec and the list; a list that exists but has no entries still counts as
        /// empty.
        /// </summary>
        public bool IsEmpty()
        {
            return m_rec == null && (m_arrCrit == null || m_arrCrit.Count <= 0);
        }

        /// <summary>
        /// Left, Operator and Right expose the parts of a single-condition criteria, rendered in
        /// the Sql dialect; for list or raw criteria they return an empty string or Operator.Empty.
        /// </summary>
        public string Left
        {
            get 
            {
                if (m_rec != null) return m_rec.Left.GetField(DatabaseQueryType.Sql);
                return "";
            }
        }

        public string Raw
        {
            get { return m_strRawCriteria; }
        }

        public Operator Operator 
        {
            get
            {
                if (m_rec != null) return m_rec.Op;
                return Operator.Empty;
            }
        }

        public string Right
        {
            get
            {
                if (m_rec != null) return m_rec.Right.GetField(DatabaseQueryType.Sql);
                return "";
            }
        }

        /// <summary>
        /// Each Relation contributes its operator text followed by its child's own parenthesized
        /// output, so every tree level adds one pair of parentheses. The two dialect branches
        /// differ only in the dialect passed on to providers and children; any other query type
        /// yields "()", as does a criteria holding nothing.
        /// </summary>
        public virtual string GetCriteria(DatabaseQueryType eDbType)
        {
            StringBuilder sb = new StringBuilder();

            switch (eDbType)
            {
                case DatabaseQueryType.MySql:
                    if (m_arrCrit != null && (m_arrCrit.Count > 0))
                    {
                        foreach (Relation rel in m_arrCrit)
                        {
                            if (rel.m_crit == null) sb.Append(GetOperator(eDbType, rel.m_relation));
                            else sb.Append(GetOperator(eDbType, rel.m_relation) + rel.m_crit.GetCriteria(eDbType));
                        }
                    }
                    else if (m_rec != null)
                    {
                        // Example: Left "Age", GreaterThan, Right "18" gives Age > 18, which
                        // becomes (Age > 18) after wrapping.
                        sb.Append(m_rec.Left.GetField(eDbType) + GetOperator(eDbType, m_rec.Op) + m_rec.Right.GetField(eDbType));
                    }
                    else if (!string.IsNullOrWhiteSpace(m_strRawCriteria)) sb.Append(m_strRawCriteria);
                    break;
                
                case DatabaseQueryType.Sql:
                    if (m_arrCrit != null && (m_arrCrit.Count > 0))
                    {
                        foreach (Relation rel in m_arrCrit)
                        {
                            if (rel.m_crit == null) sb.Append(GetOperator(eDbType, rel.m_relation));
                            else sb.Append(GetOperator(eDbType, rel.m_relation) + rel.m_crit.GetCriteria(eDbType));
                        }
                    }
                    else if (m_rec != null)
                    {
                        sb.Append(m_rec.Left.GetField(eDbType) + GetOperator(eDbType, m_rec.Op) + m_rec.Right.GetField(eDbType));
                    }
                    else if (!string.IsNullOrWhiteSpace(m_strRawCriteria)) sb.Append(m_strRawCriteria);
                    break;
            }

            return "(" + sb + ")";
        }

        /// <summary>
        /// Renders in the Sql dialect.
        /// </summary>
        public override string ToString()
        {
            return GetCriteria(DatabaseQueryType.Sql);
        }

        public string ToString(DatabaseQueryType eDbType)
        {
            return GetCriteria(eDbType);
        }

        /// <summary>
        /// Gives the copy its own CondRec so changing Op on one does not affect the other; the Left
        /// and Right providers and the Relation entries remain shared.
        /// </summary>
        public Criteria Clone()
        {
            Criteria tempCrit =
                new Criteria(this);
            if (m_rec != null) tempCrit.m_rec = new CondRec(m_rec.Left, m_rec.Op, m_rec.Right);

            return tempCrit;

        }

        /// <summary>
        /// Maps an operator to its SQL text, padded with spaces so callers can concatenate operands
        /// directly; eDbType is not consulted. Several operators share a spelling, and a value with
        /// no case returns null, which string concatenation and StringBuilder.Append treat as
        /// empty.
        /// </summary>
        public static string GetOperator(DatabaseQueryType eDbType, Operator op)
        {
            string strOp = null;
            switch (op)
            {
                case Operator.Empty:
                    strOp = "";
                    break;
                case Operator.And:
                    strOp = " And ";
                    break;
                case Operator.Equals:
                    strOp = " = ";
                    break;
                case Operator.GreaterEqual:
                    strOp = " >= ";
                    break;
                case Operator.GreaterThan:
                    strOp = " > ";
                    break;
                case Operator.In:
                    strOp = " In ";
                    break;
                case Operator.LessEqual:
                    strOp = " <= ";
                    break;
                case Operator.LessThan:
                    strOp = " < ";
                    break;
                case Operator.Like:
                    strOp = " Like ";
                    break;
                case Operator.NotEqual:
                    strOp = " <> ";
                    break;
                case Operator.Or:
                    strOp = " Or ";
                    break;
                case Operator.Is:
                    strOp = " Is ";
                    break;
                case Operator.IsNot:
                    strOp = " Is Not ";
                    break;
                case Operator.NotLike:
                    strOp = " Not Like ";
                    break;
                case Operator.AndNot:
                    strOp = " And Not ";
                    break;
                case Operator.OrNot:
                    strOp = " Or Not ";
                    break;
                case Operator.NotIn:
                    strOp = " Not In ";
                    break;
                case Operator.BitwiseAnd:
                    strOp = " & ";
                    break;
                case Operator.BitwiseOr:
                    strOp = " | ";
                    break;
                case Operator.BitwiseXor:
                    strOp = " ^ ";
                    break;
                case Operator.Add:
                    strOp = " + ";
                    break;
                case Operator.Subtract:
                    strOp = " - ";
                    break;
                case Operator.Multiply:
                    strOp = " * ";
                    break;
                case Operator.Divide:
                    strOp = " / ";
                    break;
                case Operator.Modulo:
                    strOp = " % ";
                    break;
                case Operator.GreaterThanOrEqualTo:
                    strOp = " >= ";
                    break;
                case Operator.LessThanOrEqualTo:
                    strOp = " <= ";
                    break;
                case Operator.NotEqualToExclamation:
                    strOp = " != ";
                    break;
                case Operator.NotEqualToBrackets:
                    strOp = " <> ";
                    break;
                case Operator.NotLessThan:
                    strOp = " !< ";
                    break;
                case Operator.NotGreaterThan:
                    strOp = " !> ";
                    break;
                case Operator.LeftOuterJoin:
                    strOp = " Left Outer Join ";
                    break;
                case Operator.RightOuterJoin:
                    strOp = " Right Outer Join ";
                    break;
            }
            return strOp;
        }
    }
}
