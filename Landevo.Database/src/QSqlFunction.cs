/*
 * Renders SQL function calls for the Sql and MySql dialects from a function code and an argument
 * array. IFieldDataProvider is the shared base that lets a CondRec side hold either a plain field
 * fragment or a function. Arguments that are themselves SqlFunctions render recursively in the
 * same dialect through Obj2Str; other arguments use ToString. GetField chooses a prefix, separator
 * and suffix per dialect and function, and some cases build the argument text themselves and drop
 * the array so the generic join is skipped.
 */
using System;
using System.Xml.Serialization;

namespace Landevo.Database
{
    /// <summary>
    /// Base for anything that can stand on one side of a CondRec; GetField returns its SQL text for
    /// the requested dialect. XmlInclude lets an XmlSerializer recognise FieldContainer where this
    /// base type is declared.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(FieldContainer))]
    public abstract class IFieldDataProvider
    {
        public abstract string GetField(DatabaseQueryType type);
    }

    [Serializable]
    public class SqlFunction : IFieldDataProvider
    {

        /// <summary>
        /// Arguments in call order; some functions read fixed positions, such as Cast using [0] and
        /// [1] and the date-add functions using [0] as the date and [1] as the amount.
        /// </summary>
        public Object[]		m_arrParam;
        public EnumSqlFunc	m_func;

        public SqlFunction()
        {
        }

        public SqlFunction(EnumSqlFunc func, Object[] arrParam)
        {
            m_arrParam = arrParam;
            m_func = func;
        }

        /// <summary>
        /// Nested functions render recursively in the same dialect; anything else uses ToString, so
        /// strings are inserted verbatim. The exact type test requires obj to be non-null.
        /// </summary>
        private string Obj2Str(Object obj, DatabaseQueryType type)
        {
            if (obj.GetType() == typeof(SqlFunction)) return ((SqlFunction)obj).GetField(type);
            return obj.ToString();
        }

        /// <summary>
        /// Output is prefix + argument text + suffix. The defaults are a bare "(" prefix, a ","
        /// separator and a ")" suffix, so a function with no case for the dialect, or a dialect
        /// with no branch, renders as a parenthesized list such as (a,b).
        /// </summary>
        public override string GetField(DatabaseQueryType type)
        {
            string strSep       = ",";
            string strFuncName  = "(";
            string strEndParen  = ")";
            string strFirstParam = "";

            EnumSqlFunc func    = m_func;
            // Local copy: cases that build the argument text themselves set it to null to skip the
            // join below without altering m_arrParam.
            Object[] arrParam   =m_arrParam;
            switch (type)
            {
                case DatabaseQueryType.Sql:
                    switch (func)
                    {
                        // Example: [Price, int] gives CAST(Price as int); arguments past the
                        // second are ignored.
                        case EnumSqlFunc.Cast:      //CAST ( expression AS data_type [ ( length ) ] ) 
                            strFuncName     = "CAST(";
                            strFirstParam  += Obj2Str(arrParam[0],type);
                            strFirstParam  += " as ";
                            strFirstParam  += Obj2Str(arrParam[1],type);
                            arrParam        = null;
                            break;
                        case EnumSqlFunc.Locate:
                            strFuncName     = "CHARINDEX(";
                            break;
                        case EnumSqlFunc.Substring:
                            strFuncName     = "SUBSTRING(";
                            break;
                        // Arguments are ignored, giving GETDATE().
                        case EnumSqlFunc.CurrentDate:
                            strFuncName     = "GETDATE(";
                            arrParam        = null;
                            break;
                        case EnumSqlFunc.Count:
                            strFuncName     = "COUNT(";
                            break;
                        case EnumSqlFunc.Max:
                            strFuncName     = "Max(";
                            break;
                        case EnumSqlFunc.Sum:
                            strFuncName     = "SUM(";
                            break;
                        // No function name; arguments are joined with +, so [a, b] gives (a+b).
                        case EnumSqlFunc.Concat:
                            strSep          = "+";
                            break;
                        case EnumSqlFunc.DayName:
                            strFuncName     = "DATENAME(weekday,";
                            break;
                        case EnumSqlFunc.DayOfWeek:
                            strFuncName     = "DATEPART(weekday,";
                            break;
                        case EnumSqlFunc.DayOfYear:
                            strFuncName     = "DATENAME(dayofyear,";
                            break;
                        case EnumSqlFunc.DayOfMonth:
                            strFuncName     = "DATEPART(day,";
                            break;
                        case EnumSqlFunc.MonthName:
                            strFuncName     = "DATENAME(month,";
                            break;
                        case EnumSqlFunc.YearName:
                            strFuncName     = "DATENAME(year,";
                            break;
                        case EnumSqlFunc.DayPart:
                            strFuncName     = "DATEPART(day,";
                            break;
                        case EnumSqlFunc.MonthPart:
                            strFuncName     = "DATEPART(month,";
                            break;
                        case EnumSqlFunc.YearPart:
                            strFuncName     = "DATEPART(year,";
                            break;
                        // Arguments arrive as [date, amount] but DATEADD takes the amount first,
                        // so the order is swapped: [OrderDate, 7] with AddDay gives
                        // DATEADD(Day,7,OrderDate).
                        case EnumSqlFunc.AddDay:
                        case EnumSqlFunc.AddMonth:
                        case EnumSqlFunc.AddYear:
                            strFirstParam   = Obj2Str(arrParam[1],type) + ",";
                            strFirstParam  += Obj2Str(arrParam[0],type);
                            if (func == EnumSqlFunc.AddDay) strFuncName     = "DATEADD(Day,";
                            else if (func == EnumSqlFunc.AddMonth) strFuncName   = "DATEADD(Month,";
                            else if (func == EnumSqlFunc.AddYear) strFuncName    = "DATEADD(Year,";
                            arrParam        = null;
                            break;
                        case EnumSqlFunc.Left:
                            strFuncName     = "LEFT(";
                            break;
                        case EnumSqlFunc.CharIndex:
                            strFuncName     = "CHARINDEX(";
                            break;
                        case EnumSqlFunc.Str:
                            strFuncName     = "STR(";
                            break;
                        case EnumSqlFunc.LTrim:
                            strFuncName     = "LTRIM(";
                            break;
                    }
                    break;
                case DatabaseQueryType.MySql:
                    switch (func)
                    {
                        // Both wrapper strings are emptied, so the cast reduces to the bare first
                        // argument and the target type in [1] is not used.
                        case EnumSqlFunc.Cast:
                            strFuncName     = strEndParen      = "";
                            strFirstParam   = Obj2Str(arrParam[0],type);
                            arrParam        = null;
                            break;
                        case EnumSqlFunc.Locate:
                            strFuncName     = "LOCATE(";
                            break;
                        case EnumSqlFunc.CurrentDate:
                            strFuncName     = "now(";
                            arrParam        = null;
                            break;
                        case EnumSqlFunc.Count:
                            strFuncName     = "COUNT(";
                            break;
                        case EnumSqlFunc.Max:
                            strFuncName     = "Max(";
                            break;
                        case EnumSqlFunc.Sum:
                            strFuncName     = "SUM(";
                            break;
                        case EnumSqlFunc.Concat:
                            strFuncName     = "CONCAT(";
                            break;
                        case EnumSqlFunc.DayName:
                            strFuncName     = "DAYNAME(";
                            break;
                        case EnumSqlFunc.DayOfMonth:
                            strFuncName     = "DAYOFMONTH(";
                            break;
                        case EnumSqlFunc.MonthName:
                            strFuncName     = "MONTHNAME(";
                            break;
                        // Example: [OrderDate, 7] with AddMonth gives DATE_ADD(OrderDate, INTERVAL
                        // 7 MONTH); the unit word travels in the closing suffix.
                        case EnumSqlFunc.AddDay:
                        case EnumSqlFunc.AddMonth:
                        case EnumSqlFunc.AddYear:
                            strFuncName     = "DATE_ADD(";
                            strFirstParam   = Obj2Str(arrParam[0], type);
                            strFirstParam   += ", INTERVAL " + Obj2Str(arrParam[1], type);
                            if (func == EnumSqlFunc.AddDay) strEndParen = " DAY)";
                            else if (func == EnumSqlFunc.AddMonth) strEndParen= " MONTH)";
                            else if (func == EnumSqlFunc.AddYear) strEndParen = " YEAR)";
                            arrParam        = null;
                            break;
                        case EnumSqlFunc.Left:
                            strFuncName     = "LEFT(";
                            break;
                        case EnumSqlFunc.CharIndex:
                            strFuncName     = "CHARINDEX(";
                            break;
                        case EnumSqlFunc.Str:
                            strFuncName     = "STR(";
                            break;
                        case EnumSqlFunc.LTrim:
                            strFuncName     = "LTRIM(";
                            break;
                    }
                    break;
            }
            // The flag suppresses the separator before the first argument. In every case that
            // keeps arrParam, strFirstParam is still empty here, so the list starts clean; a null
            // m_arrParam yields an empty list such as COUNT().
            if (arrParam != null)
            {
                bool db = true;
                foreach(Object o in arrParam)
                {
                    if (db) db = false;
                    else strFirstParam += strSep;
                    strFirstParam          += Obj2Str(o,type);
                }
            }
            return strFuncName + strFirstParam + strEndParen;
        }
    }
}
