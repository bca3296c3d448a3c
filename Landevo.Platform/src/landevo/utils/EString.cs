namespace landevo.utils
{
	using System;
	using System.Text;

	/// <summary>
	/// Numbers written in base 26 with the digits 'a' (0) to 'z' (25), most significant first, as
	/// the record IDs and the standalone licence codes hold them.
	/// </summary>
	public class EString
	{
		/// <summary>Pads on the left with 'a' (zero) to at least iLength letters.</summary>
		public static string GetString(long lValue, int iLength)
		{
			StringBuilder sb = new StringBuilder();
			do	{
				sb.Insert(0, (char)('a' + lValue % 26));
				lValue /= 26;
			} while (lValue > 0);

			if (sb.Length < iLength)
				sb.Insert(0, "a", iLength - sb.Length);
			return sb.ToString();
		}

		public static long GetInteger(string strValue)
		{
			long lValue = 0;
			foreach (char c in strValue)
				lValue = lValue * 26 + (c - 'a');
			return lValue;
		}
	}
}
