namespace landevo.utils
{
	using System;
	using System.Text;
	using System.Security.Cryptography;

	/// <summary>
	/// Encryption and hashes shared by the site and the platform. Encrypted text is Base64 of the
	/// UTF-8 bytes; hashes are lowercase hex. The decryptors give null for text that does not
	/// decrypt, and read a space as '+', as a Base64 value comes back from an unencoded query string.
	/// </summary>
	public class EncryptDecrypt
	{
		/// <summary>RC2 (CBC) with an 8-byte key, taken as a 64-bit key, and an 8-byte IV.</summary>
		public static string Encrypt(string strData, byte[] arrKey, byte[] arrIV)
		{
			using (RC2 rc2 = new RC2CryptoServiceProvider())
				return Transform(rc2.CreateEncryptor(arrKey, arrIV), strData);
		}

		public static string Decrypt(string strData, byte[] arrKey, byte[] arrIV)
		{
			using (RC2 rc2 = new RC2CryptoServiceProvider())
				return Untransform(rc2, arrKey, arrIV, strData);
		}

		/// <summary>AES (CBC) with a 16, 24 or 32-byte key and a 16-byte IV.</summary>
		public static string AESEncrypt(string strData, byte[] arrKey, byte[] arrIV)
		{
			using (RijndaelManaged aes = new RijndaelManaged())
				return Transform(aes.CreateEncryptor(arrKey, arrIV), strData);
		}

		public static string AESDecrypt(string strData, byte[] arrKey, byte[] arrIV)
		{
			using (RijndaelManaged aes = new RijndaelManaged())
				return Untransform(aes, arrKey, arrIV, strData);
		}

		public static string GenerateSHA256Hash(string strData)
		{
			using (SHA256 sha = SHA256.Create())
				return ToHex(sha.ComputeHash(Encoding.UTF8.GetBytes(strData)));
		}

		/// <summary>The platform stores passwords as "md5:" followed by this.</summary>
		public static string MD5(string strData)
		{
			// No text (the password of a single sign-on) has no hash.
			if (strData == null)
				return null;
			using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
				return ToHex(md5.ComputeHash(Encoding.UTF8.GetBytes(strData)));
		}

		private static string Transform(ICryptoTransform transform, string strData)
		{
			using (transform)	{
				byte[] arrData = Encoding.UTF8.GetBytes(strData);
				return Convert.ToBase64String(transform.TransformFinalBlock(arrData, 0, arrData.Length));
			}
		}

		private static string Untransform(SymmetricAlgorithm algorithm, byte[] arrKey, byte[] arrIV, string strData)
		{
			if (strData == null)
				return null;
			try	{
				using (ICryptoTransform transform = algorithm.CreateDecryptor(arrKey, arrIV))	{
					byte[] arrData = Convert.FromBase64String(strData.Replace(" ", "+"));
					return Encoding.UTF8.GetString(transform.TransformFinalBlock(arrData, 0, arrData.Length));
				}
			} catch (FormatException) {
				return null;
			} catch (CryptographicException) {
				return null;
			}
		}

		private static string ToHex(byte[] arrHash)
		{
			StringBuilder sb = new StringBuilder(arrHash.Length * 2);
			foreach (byte b in arrHash)
				sb.Append(b.ToString("x2"));
			return sb.ToString();
		}
	}
}

namespace Landevo.Utils
{
	/// <summary>The platform's name for landevo.utils.EncryptDecrypt.</summary>
	public class EncryptDecrypt : landevo.utils.EncryptDecrypt	{}
}
