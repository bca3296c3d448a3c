using System.Text;
using landevo.utils;
using Xunit;

namespace Landevo.Tests.Webapp003
{
	public class EncryptDecryptTests
	{
		// Keys of the test's own: Global's keys are all-zero placeholders (DES refuses that weak key).
		static readonly byte[] arrKey = Encoding.ASCII.GetBytes("k3y0fT3s"), arrIV = Encoding.ASCII.GetBytes("1v0fT3st");

		[Fact]
		public void DESRoundTripsAndRefusesAnotherKey()
		{
			// A seed as the licence and download links carry it: Base64 that may come back from a
			// query string with '+' read as a space.
			string strSeed = EncryptDecrypt.Encrypt("2030-06-30 ~ user@org.example", arrKey, arrIV);
			Assert.Equal("2030-06-30 ~ user@org.example", EncryptDecrypt.Decrypt(strSeed.Replace('+', ' '), arrKey, arrIV));
			Assert.NotEqual("2030-06-30 ~ user@org.example", EncryptDecrypt.Decrypt(strSeed, Encoding.ASCII.GetBytes("an0th3rK"), arrIV));
		}
	}
}
