using landevo.sforce.webapp.code;
using landevo.utils;
using Xunit;

namespace Landevo.Tests.Webapp003
{
	public class EncryptDecryptTests
	{
		[Fact]
		public void GlobalKeysRoundTripAndAnotherKeyDoesNot()
		{
			// A seed as the licence and download links carry it, with Global's own (placeholder) key and IV.
			string strSeed = EncryptDecrypt.Encrypt("2030-06-30 ~ user@org.example", Global.arrKey, Global.arrIV);
			Assert.Equal("2030-06-30 ~ user@org.example", EncryptDecrypt.Decrypt(strSeed, Global.arrKey, Global.arrIV));
			Assert.NotEqual("2030-06-30 ~ user@org.example", EncryptDecrypt.Decrypt(strSeed, System.Text.Encoding.ASCII.GetBytes("an0th3rK"), Global.arrIV));
		}
	}
}
