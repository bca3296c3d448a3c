/*
 * Parses a standalone license code and, on success, fills the expiry, product, user count and
 * customer ID properties. Parse first compares the supplied key with the stored one, then
 * ParseCode normalizes the code, verifies two check characters and decodes the fields. On any
 * failure it returns false and leaves the properties unchanged.
 */
using System;
using landevo.utils;

namespace landevo.sforce.webapp.code
{
	/// <summary>
	/// Summary description for StandaloneCode.
	/// </summary>
	public class StandaloneCode
	{
		private bool IsCodeValid(string strCode) {
			return ParseCode(strCode);
		}

		//
		// Properties and fields
		//		
		private DateTime m_dtExpiresOn = DateTime.MinValue;
		public DateTime ExpiresOn {
			get { return m_dtExpiresOn; }
			set { m_dtExpiresOn = value; }
		}		
		private int m_iProductCode      = 0;
		public	int ProductCode {
			get { return m_iProductCode; }
			set { m_iProductCode = value; }
		}
		private int m_iLicensedUsers      = 0;
		public	int LicensedUsers {
			get { return m_iLicensedUsers; }
			set { m_iLicensedUsers = value; }
		}
		private string m_strCustomerID    = "";
		public string CustomerID {
			get { return m_strCustomerID; }
			set { m_strCustomerID = value; }
		}
		private string m_strKey           = "YOUR_PARSE_KEY";
		//
		// Wrappers
		//
		public StandaloneCode() {}		
		//
		// Interface
		//
		public bool Parse(string strCode, string Key) {
			// A key mismatch returns false without looking at the code.
			if(Key ==m_strKey) 
				return ParseCode(strCode);
			return false;
		}

        private bool ParseCode(string strCode) {
            string _tmpCode = "";
            //remove any character that is not a lowercase letter
            foreach (char c in strCode)
            {
                // Keeps only 'a' through 'z'; digits, dashes and uppercase letters are dropped, so
                // separators in the input do not matter.
                if (c > 96 && c < 123)
                    _tmpCode += c;
            }
            if (_tmpCode.Length == 18)
            {
                //insert dashes at proper places
                _tmpCode = _tmpCode.Insert(6, "-");
                // After both inserts the string has 20 characters with dashes at indices 6 and 13,
                // e.g. "abcdefghijklmnopqr" becomes "abcdef-ghijkl-mnopqr"; the indices below
                // refer to this dashed form.
                _tmpCode = _tmpCode.Insert(13, "-");

                char[] chars = _tmpCode.ToCharArray();
                //parse the modules
                char[] date = { chars[4], chars[15], chars[8] };
                char[] product = { chars[18], chars[7] };
                char[] users = { chars[17], chars[2], chars[9] };
                char[] id = { chars[16], chars[1], chars[5], chars[14] };

                // The characters at indices 3 and 12 must equal characters derived from these two
                // sums modulo 26; only then are any fields assigned.
                long sum = EString.GetInteger(chars[4].ToString() + chars[18] + chars[17] + chars[16] + chars[15] + chars[1] + chars[0]);

                long sum2 = EString.GetInteger(chars[8].ToString() + chars[7] + chars[2] + chars[9] + chars[5] + chars[14] + chars[11]);

                //checksum for correctness of these characters
                if (chars[3] != EString.GetString(sum % 26, 1)[0] || chars[12] != EString.GetString(sum2 % 26, 1)[0])
                    return false;

                ProductCode = (int)EString.GetInteger(new string(product));
                // Expiry is a fixed base date plus the day count decoded from the three date
                // characters.
                ExpiresOn = new DateTime(2006, 1, 1).AddDays(EString.GetInteger(new string(date)));
                CustomerID = new string(id);
                LicensedUsers = (int)EString.GetInteger(new string(users));
                return true;
            }
            else
                return false;
        }
	}
}
