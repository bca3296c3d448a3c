/*
 * Names the numeric application codes and picks a customer's subscription from a list of codes,
 * preferring one that has not yet expired.
 */
using System;
using landevo.sforce.webapps;

namespace landevo.sforce.webapp.code.business
{
	public class Products
	{
		public Products()
		{
		}

        public const int FTPAttachmentsBasic = 1;
        public const int FTPAttachmentsPro = 2;
        public const int FTPAttachmentsMigrator = 9;
        public const int FTPAttachmentsServer = 10;
        public const int QuoteGenerator = 11;
        public const int FTPAttachmentsHosting = 12;
        public const int AmazonS3 = 13;



        /// <summary>
        /// GetSubsription tries the codes in this order, so Pro is tried before Basic. FTPAppCodes
        /// hands out this same array instance, so writing to it changes later lookups.
        /// </summary>
        static int[] s_arrFTPAppCodes = new int[] { Products.FTPAttachmentsPro, Products.FTPAttachmentsBasic };

        public static int[] FTPAppCodes
        {
            get
            {
                return s_arrFTPAppCodes;
            }
        }

        /// <summary>
        /// The first pass stops at the first code whose subscription expires after today, so one
        /// that expires today counts as expired. If no code qualifies, the variable holds the last
        /// code's lookup, and only when that is null does the second pass take the first non-null
        /// in array order. With {Pro, Basic}: an expired Pro and no Basic give the expired Pro; no
        /// Pro and an expired Basic give the expired Basic. An empty array returns null.
        /// </summary>
        public static Subscription GetSubsription(Customer User, int[] arrCodes)
        {
            Subscription subscription = null;

            foreach(int iVal in arrCodes)
            {
                subscription = Business.GetSubscription(User, iVal);
                if (subscription != null && subscription.ExpiresOn > DateTime.Today)
                {
                    break;
                }
            }

            if (subscription == null)
            {
                foreach (int iVal in arrCodes)
                {
                    subscription = Business.GetSubscription(User, iVal);
                    if (subscription != null)
                    {
                        break;
                    }
                }
            }

            return subscription;
        }

        public static Subscription GetSubsription(System.Web.HttpContext Context, int[] arrCodes)
        {
            return Products.GetSubsription(Global.User(Context), arrCodes);
        }

	}
}
