/*
 * Finds settings records by user, by name, as organization defaults, or as a whole table. Each
 * lookup first tries Cache under a key built from a user and the class name. On a miss it falls
 * back to a Data.Query that skips deleted rows. Results come back as Error values: the query's own
 * failure, NoSuchSetting when no row matches, or success with the first row (a Name-keyed
 * dictionary for GetAllSettings). InstallDefaultSetting uses two of these lookups to create
 * attachment and storage defaults where they are missing. Values are spliced into SQL after quote
 * doubling; class names go into brackets unchanged.
 */
using Landevo.Database;
using Landevo.Platform.Objects;
using System;
using System.Linq;
using System.Collections.Generic;

namespace Landevo.Platform
{
    public class SettingsManager
    {
        /// <summary>
        /// Doubling each single quote keeps a value inside its '...' literal, e.g. O'Brien becomes
        /// O''Brien. Null stays null, which string.Format writes as an empty string.
        /// </summary>
        private static string SqlEscape(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Removes only the entry under the key that Cache.AllSettingsKey gives for this user. Keys
        /// from the other key builders are left alone.
        /// </summary>
        public static void ClearCachedSettings(User userLoggedIn)
        {
            var strAllSettingsKey = Cache.AllSettingsKey(userLoggedIn);
            Cache.Clear(strAllSettingsKey);
        }

        /// <summary>
        /// The cache key and the UserId filter come from userSetting, while the query itself runs
        /// as userLoggedIn.
        /// </summary>
        public static Error GetUserSetting(Command command, User userLoggedIn, string strSettingClassName, User userSetting)
        {
            var strCachedSettingsKey = Cache.GetUserSettingKey(userSetting, strSettingClassName);
            var objCachedSettings = Cache.Get(strCachedSettingsKey) as DatabaseObject;

            if (objCachedSettings == null)
            {
                // Example: an Id of 42 gives WHERE UserId = '42'.
                var query = Data.Query(command, userLoggedIn, string.Format("SELECT * FROM [{0}] WHERE UserId = '{1}'", strSettingClassName, SqlEscape(userSetting.Id)), -1, -1, DeletedOption.NonDeletedOnly);
                if (!query.Success) return query;

                // Return an error if object not found
                if ((query.Data as DatabaseObject[]).Length <= 0) return new Error(ErrorCode.NoSuchSetting);

                // Only the first row is used. Without ORDER BY, SQL leaves the order of several
                // matching rows unspecified.
                objCachedSettings = (query.Data as DatabaseObject[])[0];
            }
            return Error.SuccessWithData(objCachedSettings);
        }

        /// <summary>
        /// Unlike GetUserSetting, the cache key here is built from the logged-in user.
        /// </summary>
        public static Error GetNamedSetting(Command command, User userLoggedIn, string strSettingClassName, string strSettingName)
        {
            var strCachedSettingsKey = Cache.GetNamedSettingKey(userLoggedIn, strSettingClassName, strSettingName);
            var objCachedSettings = Cache.Get(strCachedSettingsKey) as DatabaseObject;

            if (objCachedSettings == null)
            {
                // Example: strSettingName "default" gives WHERE Name = 'default'.
                var query = Data.Query(command, userLoggedIn, string.Format("SELECT * FROM [{0}] WHERE Name = '{1}'", strSettingClassName, SqlEscape(strSettingName)), -1, -1, DeletedOption.NonDeletedOnly);
                if (!query.Success) return query;

                // Return an error if object not found
                if ((query.Data as DatabaseObject[]).Length <= 0) return new Error(ErrorCode.NoSuchSetting);

                objCachedSettings = (query.Data as DatabaseObject[])[0];
            }
            return Error.SuccessWithData(objCachedSettings);
        }

        public static Error GetOrgDefaultsSetting(Command command, User userLoggedIn, string strSettingClassName)
        {
            var strCachedSettingsKey = Cache.GetOrgDefaultsSettingKey(userLoggedIn, strSettingClassName);
            var objCachedSettings = Cache.Get(strCachedSettingsKey) as DatabaseObject;

            if (objCachedSettings == null)
            {
                // ISNULL(UserId, 1) = 1 matches rows whose UserId is null (null becomes 1), and
                // also rows whose UserId equals 1. MariaDB's ISNULL takes one argument: its form
                // says the same with COALESCE.
                var strQuery = Data.DBConType == DatabaseType.Odbc ? "SELECT * FROM [{0}] WHERE COALESCE(UserId, 1) = 1" : "SELECT * FROM [{0}] WHERE ISNULL(UserId, 1) = 1";
                // The class name fills the table brackets; no user value is added to this query.
                var query = Data.Query(command, userLoggedIn, string.Format(strQuery, strSettingClassName), -1, -1, DeletedOption.NonDeletedOnly);
                if (!query.Success) return query;

                // Return an error if object not found
                if ((query.Data as DatabaseObject[]).Length <= 0) return new Error(ErrorCode.NoSuchSetting);

                objCachedSettings = (query.Data as DatabaseObject[])[0];
            }
            return Error.SuccessWithData(objCachedSettings);
        }

        /// <summary>
        /// On success, Data holds a dictionary of all non-deleted rows keyed by Name rather than a
        /// single record.
        /// </summary>
        public static Error GetAllSettings(Command command, User userLoggedIn, string strSettingClassName)
        {
            var strCachedSettingsKey = Cache.GetAllSettingKey(userLoggedIn, strSettingClassName);
            var objCachedSettings = Cache.Get(strCachedSettingsKey) as Dictionary<string, DatabaseObject>;

            if (objCachedSettings == null)
            {
                var query = Data.Query(command, userLoggedIn, string.Format("SELECT * FROM [{0}]", strSettingClassName), -1, -1, DeletedOption.NonDeletedOnly);
                if (!query.Success) return query;

                // Return an error if object not found
                if ((query.Data as DatabaseObject[]).Length <= 0) return new Error(ErrorCode.NoSuchSetting);

                // ToDictionary throws if two rows share a Name or a Name is null. Nothing here
                // catches that exception, so it reaches the caller.
                objCachedSettings = (query.Data as DatabaseObject[]).ToDictionary(o => o.Name);
            }
            return Error.SuccessWithData(objCachedSettings);
        }

        /// <summary>
        /// Checks attachment settings first, then storage settings, and creates each default that
        /// is missing. It returns the first failed create and skips whatever follows it.
        /// </summary>
        public static Error InstallDefaultSetting(Command command, User userLoggedIn)
        {
            var pRes = GetOrgDefaultsSetting(command, userLoggedIn, "AttachmentSettings");
            // The second test also covers a lookup that failed with any other code, as long as its
            // Data is not an AttachmentSettings.
            if ( (!pRes.Success && pRes.ErrorCode == ErrorCode.NoSuchSetting) ||
                 (!(pRes.Data is AttachmentSettings)) )
            {
                var objAttachmentSettings = new DatabaseObject("AttachmentSettings");
                // Every extension is taken (an empty list excluded); a new attachment asks for its
                // Comments, and the related list shows Name, Size and Comments.
                objAttachmentSettings["ExcludeExtensions"] = true;
                objAttachmentSettings["Extensions"] = "";
                objAttachmentSettings["OnCreateFields"] = "Comments";
                objAttachmentSettings["ListFields"] = "Name,Size,Comments";

                // The record is a plain DatabaseObject for the AttachmentSettings class, not an
                // AttachmentSettings instance.
                pRes = Data.Create(command, userLoggedIn, objAttachmentSettings);
                if (!pRes.Success) return pRes;
            }

            pRes = GetNamedSetting(command, userLoggedIn, "StorageSettings", "default");
            // The default storage record is found by the name "default", which is the same name
            // the record built below receives.
            if ((!pRes.Success && pRes.ErrorCode == ErrorCode.NoSuchSetting) ||
                 (!(pRes.Data is StorageSettings)))
            {
                var objStorageSettings = new StorageSettings
                {
                    Name = "default",
                    Type = "amazons3",
                    Class = "STANDARD",
                    DefaultAccess = "private" // private or public-read
                };
                // A 256-bit key is 32 random bytes, which Base64 turns into a 44-character string.
                var myAes = new System.Security.Cryptography.AesCryptoServiceProvider();
                myAes.KeySize = 256;
                myAes.GenerateKey();
                var key = myAes.Key;
                // The key is passed through AttachmentsUtils.Encrypt before it is stored in
                // SecretKey.
                objStorageSettings.SecretKey = AttachmentsUtils.Encrypt(Convert.ToBase64String(key));

                pRes = Data.Create(command, userLoggedIn, objStorageSettings);
                if (!pRes.Success) return pRes;
            }

            return Error.Successful;
        }
    }
}
