namespace landevo.utils
{
	using System;
	using System.Collections.Generic;
	using System.Text;

	/// <summary>
	/// A comma-separated file read whole: Lines holds one array of fields per row. A field may be
	/// quoted, with "" for a quote inside it and commas or line breaks kept. Empty rows are skipped.
	/// </summary>
	public class CsvFile
	{
		public string[][] Lines;

		public CsvFile(string strFile)
		{
			string strText = System.IO.File.ReadAllText(strFile);
			List<string[]> listLines = new List<string[]>();
			List<string> listFields = new List<string>();
			StringBuilder sbField = new StringBuilder();
			bool bQuoted = false;

			for (int i = 0; i <= strText.Length; i++)	{
				char c = i < strText.Length ? strText[i] : '\n';
				if (bQuoted)	{
					if (c == '"' && i + 1 < strText.Length && strText[i + 1] == '"')	{
						sbField.Append('"');
						i++;
					} else if (c == '"')
						bQuoted = false;
					else
						sbField.Append(c);
				} else if (c == '"')
					bQuoted = true;
				else if (c == ',')	{
					listFields.Add(sbField.ToString());
					sbField.Length = 0;
				} else if (c == '\n')	{
					listFields.Add(sbField.ToString());
					sbField.Length = 0;
					if (listFields.Count > 1 || listFields[0].Length > 0)
						listLines.Add(listFields.ToArray());
					listFields.Clear();
				} else if (c != '\r')
					sbField.Append(c);
			}

			Lines = listLines.ToArray();
		}
	}

	/// <summary>A two-column CsvFile of pairs, such as object property and file column.</summary>
	public class MapFile : CsvFile
	{
		public MapFile(string strFile) : base(strFile)	{}
	}
}
