/*
 * Converts price unit labels to eProductPriceUnits values and back. The two switches are exact
 * inverses for the six listed labels, so GetStringValue(GetEnumValue("Per Year")) returns "Per
 * Year".
 */
using System;

namespace landevo.sforce.webapp.code.business
{
	public class ProductPriceUnits
	{
        /// <summary>
        /// Matching is exact and case-sensitive. Any other text, including null or "per year",
        /// yields None.
        /// </summary>
        public static eProductPriceUnits GetEnumValue(String strUnit)
        {
            switch (strUnit)
            {
                case "Per User Per Month":
                    return eProductPriceUnits.PerUserPerMonth;
                case "Per User Per Year":
                    return eProductPriceUnits.PerUserPerYear;
                case "Per 100 Users Per Year":
                    return eProductPriceUnits.Per100UsersPerYear;
                case "Per Month":
                    return eProductPriceUnits.PerMonth;
                case "Per Year":
                    return eProductPriceUnits.PerYear;
                case "One Time":
                    return eProductPriceUnits.OneTime;
                default:
                    return eProductPriceUnits.None;
            }
        }

        /// <summary>
        /// None, and any value without a case, return an empty string. A label that GetEnumValue
        /// failed to match therefore comes back as "" rather than as the original text.
        /// </summary>
        public static String GetStringValue(eProductPriceUnits eUnit)
        {
            switch (eUnit)
            {
                case eProductPriceUnits.PerUserPerMonth:
                    return "Per User Per Month";
                case eProductPriceUnits.PerUserPerYear:
                    return "Per User Per Year";
                case eProductPriceUnits.Per100UsersPerYear:
                    return "Per 100 Users Per Year";
                case eProductPriceUnits.PerMonth:
                    return "Per Month";
                case eProductPriceUnits.PerYear:
                    return "Per Year";
                case eProductPriceUnits.OneTime:
                    return "One Time";
                default:
                    return "";
            }
        }

		public ProductPriceUnits()
		{
		}
	}
}
