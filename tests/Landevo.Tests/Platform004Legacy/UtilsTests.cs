using System.Text;
using landevo.platform;
using landevo.utils;
using Xunit;

namespace Landevo.Tests.Platform004Legacy
{
	public class UtilsTests
	{
		[Fact]
		public void EncryptDecryptRoundTrips()
		{
			byte[] desKey = Encoding.ASCII.GetBytes("k3y-8byt"), desIV = Encoding.ASCII.GetBytes("iv-8byte");
			byte[] aesKey = Encoding.ASCII.GetBytes("0123456789abcdef0123456789abcdef"), aesIV = Encoding.ASCII.GetBytes("fedcba9876543210");
			string text = "cid~Zoë & co~2026-01-01";

			string des = EncryptDecrypt.Encrypt(text, desKey, desIV);
			Assert.NotEqual(text, des);
			Assert.Equal(text, EncryptDecrypt.Decrypt(des, desKey, desIV));
			// A Base64 '+' read back from an unencoded query string arrives as a space.
			Assert.Equal(text, EncryptDecrypt.Decrypt(des.Replace('+', ' '), desKey, desIV));

			string aes = Landevo.Utils.EncryptDecrypt.AESEncrypt(text, aesKey, aesIV);
			Assert.Equal(text, EncryptDecrypt.AESDecrypt(aes, aesKey, aesIV));
			// Text that does not decrypt gives null, so that callers can fall back to the 8-byte key.
			Assert.Null(EncryptDecrypt.AESDecrypt(des, aesKey, aesIV));
			Assert.Null(EncryptDecrypt.Decrypt("not base64!", desKey, desIV));

			// The stored password formats: "md5:" + lowercase hex, SHA-256 as lowercase hex.
			Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Landevo.Utils.EncryptDecrypt.MD5("abc"));
			Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", EncryptDecrypt.GenerateSHA256Hash("abc"));
		}

		[Fact]
		public void EStringIsBase26BothWays()
		{
			Assert.Equal("aaa", EString.GetString(0, 3));
			Assert.Equal("bb", EString.GetString(27, 1));
			Assert.Equal(27, EString.GetInteger("abb"));
			Assert.Equal(25 * 26 * 26 + 1, EString.GetInteger(EString.GetString(25 * 26 * 26 + 1, 2)));

			// A record ID is a 3-letter prefix and 17 letters of number, which GetIDNumber reads back.
			string id = "abc" + EString.GetString(1001, 17);
			Assert.Equal(20, id.Length);
			Assert.Equal(1001, TableHelper.GetIDNumber(id));
			Assert.Equal(-1, TableHelper.GetIDNumber("abc"));
		}
	}
}
