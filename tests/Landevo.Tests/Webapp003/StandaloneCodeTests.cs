/*
 * Builds a licence code by hand in the layout that StandaloneCode.Parse reads and checks that
 * Parse recovers the expiry, product, users and customer. It then checks that a changed check
 * letter, or a code cut to 19 characters, is refused.
 */
using System;
using landevo.sforce.webapp.code;
using landevo.utils;
using Xunit;

namespace Landevo.Tests.Webapp003
{
	public class StandaloneCodeTests
	{
		// The licence code as the Subscriptions page makes it: 20 characters with dashes at 6 and
		// 13, the fields spread over fixed places and two check letters at 3 and 12.
		static char[] Generate(DateTime dtExpiresOn, int iProduct, int iUsers, long lCustomer)
		{
			// Places 0, 10, 11 and 19 keep their random characters, and places 0 and 11 still feed
			// the check letters.
			char[] codes = landevo.utils.Random.String(20).ToLower().ToCharArray();
			codes[6] = codes[13] = '-';
			// The expiry is stored as days since 1 January 2006, in three characters.
			string temp = EString.GetString((dtExpiresOn - new DateTime(2006, 1, 1)).Days, 3);
			codes[4] = temp[0]; codes[15] = temp[1]; codes[8] = temp[2];
			temp = EString.GetString(iProduct, 2);
			codes[18] = temp[0]; codes[7] = temp[1];
			temp = EString.GetString(iUsers, 3);
			codes[17] = temp[0]; codes[2] = temp[1]; codes[9] = temp[2];
			temp = EString.GetString(lCustomer, 4);
			codes[16] = temp[0]; codes[1] = temp[1]; codes[5] = temp[2]; codes[14] = temp[3];
			// Each check letter is the integer of seven code characters taken mod 26, so it lies
			// in 0 to 25 and encodes to one character.
			codes[3] = EString.GetString(EString.GetInteger(codes[4].ToString() + codes[18] + codes[17] + codes[16] + codes[15] + codes[1] + codes[0]) % 26, 1)[0];
			codes[12] = EString.GetString(EString.GetInteger(codes[8].ToString() + codes[7] + codes[2] + codes[9] + codes[5] + codes[14] + codes[11]) % 26, 1)[0];
			return codes;
		}

		[Fact]
		public void ParsesAGeneratedCodeAndRefusesAWrongCheckLetter()
		{
			char[] codes = Generate(new DateTime(2030, 6, 30), 2, 25, 1234);
			StandaloneCode code = new StandaloneCode();
			Assert.True(code.Parse(new string(codes), "YOUR_PARSE_KEY"));
			Assert.Equal(new object[] { new DateTime(2030, 6, 30), 2, 25, EString.GetString(1234, 4) }, new object[] { code.ExpiresOn, code.ProductCode, code.LicensedUsers, code.CustomerID });

			// The second check letter is replaced by a different one, so the code no longer
			// matches its own check.
			codes[12] = codes[12] == 'a' ? 'b' : 'a';
			StandaloneCode wrong = new StandaloneCode();
			Assert.False(wrong.Parse(new string(codes), "YOUR_PARSE_KEY"));
			Assert.Equal(0, wrong.LicensedUsers);
			Assert.False(new StandaloneCode().Parse(new string(codes, 0, 19), "YOUR_PARSE_KEY"));
		}
	}
}
