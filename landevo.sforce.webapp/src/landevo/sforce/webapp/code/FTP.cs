/*
 * Looks up FTP server profiles stored as FTPAttachmentsSettings, either through
 * Business.GetSettingsByID for an ID or by reading a subscription's XML data directly. The
 * instance methods return the whole server array or one profile picked by name. The static
 * GetSettings chooses between a named profile and the default FTPProfile, and returns null instead
 * of throwing.
 */
using System;
using System.Timers;

using landevo.platform;
using landevo.sforce.webapp.code.business;
using landevo.sforce.webapps;

namespace landevo.sforce.webapp.code
{
    /// <summary>
    /// Provides necessary functions for FTP communication (upload, delete...)
    /// </summary>
    public class FTP
    {
        public FTP()
        {
        }

        /// <summary>
        /// Gets the FTP servers
        /// </summary>
        /// <returns></returns>
        public ServerProfile[] GetFTPServers(string strID)
        {
            // The profiles come from the settings object that Business stores under strID.
            FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettingsByID(strID, typeof(FTPAttachmentsSettings));
            return settings.FTPServers;
        }


        /// <summary>
        /// Gets the FTP profile.
        /// </summary>
        /// <param name="strProfileName">Name of the STR profile.</param>
        /// <returns></returns>
        public ServerProfile GetFTPProfile(string strID, string strProfileName)
        {
            FTPAttachmentsSettings settings = (FTPAttachmentsSettings)Business.GetSettingsByID(strID, typeof(FTPAttachmentsSettings));
            // Looks the profile up by name through the settings indexer.
            return settings[strProfileName];
        }

        public static ServerProfile GetSettings(Subscription subscription, Type type, string strProfile)
        {
            if (subscription != null)
            {
                try
                {
                    // The subscription's Data holds the settings as XML, which is read back here
                    // as FTPAttachmentsSettings.
                    object tempData = utils.Serialize.ConvertFromXML(subscription.Data, typeof(FTPAttachmentsSettings));
                    if (tempData != null)
                    {
                        // A non-empty profile name selects that profile through the indexer; a
                        // null or empty name falls back to the default FTPProfile.
                        if (strProfile != null && strProfile != "") tempData = ((FTPAttachmentsSettings)tempData)[strProfile];
                        else tempData = ((FTPAttachmentsSettings)tempData).FTPProfile;
                        return (ServerProfile)tempData;
                    }
                }
                catch (Exception err)
                {
                    // A failure in deserializing or casting is logged, and the method then returns
                    // null. It also returns null for a null subscription or for null deserialized
                    // data.
                    Global.Log(err, true);
                }
            }

            return null;
        }
    }
}
