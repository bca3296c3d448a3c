namespace landevo.utils
{
	using System;
	using System.Security.Cryptography;

	/// <summary>Random strings for passwords, salts and keys, drawn from a cryptographic source.</summary>
	public class Random
	{
		/// <summary>
		/// Lowercase letters only: a standalone licence code is built from such a string and its
		/// reader keeps only 'a' to 'z'.
		/// </summary>
		public static string String(int iLength)
		{
			return String("abcdefghijklmnopqrstuvwxyz", iLength);
		}

		public static string String(string strAllowedChars, int iLength)
		{
			char[] arrChars = new char[iLength];
			byte[] arrRandom = new byte[4];
			using (RandomNumberGenerator rng = RandomNumberGenerator.Create())	{
				for (int i = 0; i < iLength; i++)	{
					rng.GetBytes(arrRandom);
					arrChars[i] = strAllowedChars[(int)(BitConverter.ToUInt32(arrRandom, 0) % (uint)strAllowedChars.Length)];
				}
			}
			return new string(arrChars);
		}
	}
}

namespace Landevo.Utils
{
	/// <summary>The platform's name for landevo.utils.Random.</summary>
	public class Random : landevo.utils.Random	{}
}
