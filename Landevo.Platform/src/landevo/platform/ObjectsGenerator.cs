/*
 * Builds and compiles an assembly of classes from a database. For each table name the connection
 * lists, its definition is read and rendered as a class deriving from eObject. The joined source
 * is then wrapped in a namespace and compiled with the CodeDOM C# provider into a file beside the
 * executing assembly. A compile with errors throws an exception carrying the compiler's output.
 */
namespace landevo.platform
{
	using System;
	using System.Text;
	using System.Reflection;
	using System.IO;
	using System.CodeDom.Compiler;
	using Microsoft.CSharp;
	using landevo.db;

	public class ObjectsGenerator
	{
		public static void Generate(DBConnection conDB, string strAppName)
		{
			StringBuilder builder = new StringBuilder();
			String[] strarrTables = conDB.GetTables();
			foreach(String strarrTable in strarrTables)
			{
				Table table = Table.GetTableDefinition(conDB, strarrTable);
				builder.Append(ClassGenerator.Generate(table, "landevo.platform.eObject"));
			}
			// strAppName serves as both the namespace and the output file name.
			ObjectsGenerator.Generate(strAppName, builder.ToString());
		}

		public static void Generate(string strAssemblyName, String strCode)
		{
			CSharpCodeProvider compiler = new CSharpCodeProvider();

			// Add usings
			strCode = "using System;\n\n"
					+ "namespace "+strAssemblyName +"\n{\n"
					+ strCode
					+ "\n}\n";

			string strExecutingPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
			// Keeps the trailing separator, so a location of C:\app\landevo.platform.dll gives
			// C:\app\.
			strExecutingPath = strExecutingPath.Substring(0, strExecutingPath.LastIndexOf(Path.DirectorySeparatorChar)+1);

			// landevo.platform.dll is referenced because the generated classes derive from
			// eObject.
			CompilerParameters options = new CompilerParameters(new String[] { "landevo.platform.dll"}, strExecutingPath + strAssemblyName + ".dll");
			options.CompilerOptions = " /keyfile:landevo.snk ";
			CompilerResults results = compiler.CompileAssemblyFromSource(options, new String[] { strCode });
			if(results.Errors.Count > 0)
			{
				StringBuilder builder = new StringBuilder();
				foreach(String str in results.Output)
				{
					builder.Append(str+"\n");
				}
				throw new Exception(builder.ToString());
			}

		}
	}
}
