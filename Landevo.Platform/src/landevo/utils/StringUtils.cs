namespace Landevo.Utils
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text.RegularExpressions;

	public class StringUtils
	{
		/// <summary>
		/// Replaces each key of dict that stands as a whole name in strText (not inside a longer
		/// name, nor after or before a '.') with its value, in one pass, longest key first, so
		/// that a value put in is not replaced again. Keys match as the dictionary's comparer does.
		/// </summary>
		public static string ReplaceStringGivenDict(string strText, Dictionary<string, string> dict)
		{
			if (string.IsNullOrEmpty(strText) || dict == null || dict.Count == 0)
				return strText;

			string strKeys = string.Join("|", dict.Keys.OrderByDescending(k => k.Length).Select(k => Regex.Escape(k)));
			RegexOptions options = dict.Comparer.Equals("a", "A") ? RegexOptions.IgnoreCase : RegexOptions.None;
			return Regex.Replace(strText, @"(?<![\w@#$.\]])(?:" + strKeys + @")(?![\w@#$.\[])", m => dict[m.Value], options);
		}
	}
}
