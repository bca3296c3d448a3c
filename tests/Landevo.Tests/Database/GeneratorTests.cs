/*
 * Unit tests that build queries with Generator and check the SQL text it produces for the SQL
 * Server and MySQL dialects. They also cover how Criteria nest when combined, and whether a
 * generator keeps its dialect through XML. Each test adds fields, tables and criteria to a fresh
 * generator, calls a Generate method and asserts on substrings of the result. They keep passing
 * only while the rendered text contains those exact fragments, including keyword casing such as
 * "From", "As" and "Left Join".
 */
using System.Globalization;
using Landevo.Database;
using Xunit;

namespace Landevo.Tests
{
    // 005's Generator builds the SQL that every data job runs.
    public class GeneratorTests
    {
        [Fact]
        public void SelectWithCriteriaAndPaging()
        {
            // The Sql dialect is expected to bracket table names and to prefix string literals
            // with N, as the asserts below check.
            Generator gen = new Generator(DatabaseQueryType.Sql);
            gen.AddField("Name");
            gen.AddTable("Customer");
            // GetStringValue turns a raw value into a dialect literal, which is expected to come
            // out as N'00D1' here, and the result is passed to Criteria as ready text.
            gen.AddWhereCriteria(new Criteria("OrgID", Operator.Equals, gen.GetStringValue("00D1")));
            gen.AddOrderByField("Name");
            // Decimal and double values keep the invariant "." whatever the thread's culture.
            CultureInfo culture = CultureInfo.CurrentCulture;
            string total;
            // German culture uses a comma as the decimal separator, so any culture-sensitive
            // formatting in these calls would produce "1,5". The finally block restores the saved
            // culture even if a call throws, so later tests on the same thread are not affected.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                gen.AddField(1.5m, "Price", false);
                gen.AddField(0.25, "Rate", false);
                total = gen.GetStringValue(2.75m);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
            // The query is generated only after all fields, the table, the criteria and the
            // order-by have been added.
            string sql = gen.GenerateSelectQuery();
            Assert.Contains("[Customer]", sql);
            Assert.Contains("N'00D1'", sql);
            Assert.Contains("1.5", sql);
            Assert.Contains("0.25", sql);
            Assert.Equal("2.75", total);
            // The comparison ignores case because only the presence of the clause matters here.
            Assert.Contains("Order By", sql, System.StringComparison.OrdinalIgnoreCase);
        }
    
        [Fact]
        public void MySqlSelectQuotesTablesAndKeepsAliasesAndJoins()
        {
            // The MySQL dialect is expected to quote table names with backticks while leaving
            // aliases and the "As" keyword as written.
            Generator gen = new Generator(DatabaseQueryType.MySql);
            gen.AddField("o.ID");
            gen.AddTable("Order", "o");
            // The criteria value "o.CustomerID" is raw text, so the join compares two columns
            // rather than a column with a literal.
            gen.AddLeftJoin("Customer", new Criteria("c.ID", Operator.Equals, "o.CustomerID"), "c");
            string sql = gen.GenerateSelectQuery();
            Assert.Contains("From `Order` As o", sql);
            Assert.Contains("Left Join `Customer` As c on", sql);
        }

        [Fact]
        public void AddingToACopiedOrRawCriteriaKeepsEveryCondition()
        {
            Criteria both = new Criteria(new Criteria("A", Operator.Equals, "1"), Operator.And, new Criteria("B", Operator.Equals, "2"));
            // The copy gets a condition added. The next assert shows that the original still
            // renders only its own two conditions, so the two objects do not share their condition
            // list.
            Criteria copy = new Criteria(both);
            copy.AddCriteria(new Criteria("C", Operator.Equals, "3"));
            Assert.Equal("((A = 1) And (B = 2))", both.ToString());

            // An empty Criteria takes its first added condition as is and joins the second one
            // with And. The raw-string constructor keeps "IsDeleted = 0" unchanged inside its own
            // parentheses.
            Criteria where = new Criteria();
            where.AddCriteria(new Criteria("IsDeleted = 0"));
            where.AddCriteria(new Criteria("Name", Operator.Like, "N'a%'"));
            Assert.Equal("((IsDeleted = 0) And (Name Like N'a%'))", where.ToString());
        }

        [Fact]
        public void MySqlGeneratorKeepsItsDialectThroughXml()
        {
            Generator gen = new Generator(DatabaseQueryType.MySql);
            gen.AddField("ID");
            gen.AddTable("Customer");
            // The round trip has to carry the dialect as well as the fields and table, otherwise
            // the restored generator would stop quoting with backticks.
            Generator back = Generator.ConvertFromXML(gen.ConvertToXML());
            Assert.Equal(DatabaseQueryType.MySql, back.DatabaseType);
            Assert.Contains("From `Customer`", back.GenerateSelectQuery());
        }
    }
}
