/*
 * Handles identity for the platform: password and SAML sign-in, the session cache, password reset
 * links, and creating and updating users and organizations. Every sign-in path ends in the private
 * Authenticate. It loads the user with organization columns under the cached SystemUser, then
 * checks either an md5-prefixed password hash or an SSO provider's conditions. It records the
 * login time, stores a new Session in Cache, and writes a LoginAudit in a finally block for every
 * attempt that gets past the username format check. Reset links carry an AES-encrypted sid that
 * holds the temporary password and the issue date; IsValidResetLink and SetPassword check it
 * against today and the stored TempPassword.
 */
using Landevo.Database;
using Landevo.Platform.Objects;
using Landevo.Platform.Resources;
using Landevo.Platform.SAML;
using Landevo.Utils;
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Net.Mail;
using System.Reflection;
using System.Text;
using System.Web;

namespace Landevo.Platform
{
    //System Identity
    internal class Identity
    {
        #region "Constants"

        public const string TBNameSession = "Session";

        //Characters allowed for random password generation
        public const string PWAllowedChars = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789#;@!$";

        /// <summary>
        /// Column list shared by the three query templates. {1} is spliced straight after
        /// Organization.HomePage, so any extra columns passed in must start with a comma, and an
        /// empty string adds none.
        /// </summary>
        public const string UserWithOrgQuery = "Select OwnerId,Id,Name,Username,Email,IsActive,SecurityQuestion,Organization.OwnerId,Organization.Id,Organization.Name,Organization.IsActive,Organization.OwnershipField,Organization.OwnershipObject,Organization.OwnershipObjectIdField,Organization.OwnershipObjectParentIdField,Organization.SharingModel,Organization.Domain,Organization.FiscalMonth,Organization.HomePage{1} From [User]";
        public const string UserWithOrgQueryByUserName = "Select OwnerId,Id,Name,Username,Email,IsActive,SecurityQuestion,Organization.OwnerId,Organization.Id,Organization.Name,Organization.IsActive,Organization.OwnershipField,Organization.OwnershipObject,Organization.OwnershipObjectIdField,Organization.OwnershipObjectParentIdField,Organization.SharingModel,Organization.Domain,Organization.FiscalMonth,Organization.HomePage{1} From [User] Where [Username] = N'{0}'";
        /// <summary>
        /// Same columns filtered by Id. SystemUser formats it with a fixed Id literal, and
        /// UpdateUser with the escaped Id of the user it just updated.
        /// </summary>
        public const string UserWithOrgQueryByUserId = "Select OwnerId,Id,Name,Username,Email,IsActive,SecurityQuestion,Organization.OwnerId,Organization.Id,Organization.Name,Organization.IsActive,Organization.OwnershipField,Organization.OwnershipObject,Organization.OwnershipObjectIdField,Organization.OwnershipObjectParentIdField,Organization.SharingModel,Organization.Domain,Organization.FiscalMonth,Organization.HomePage{1} From [User] Where [Id] = N'{0}'";

        /// <summary>
        /// Authenticate compares usernames against this value ignoring case, and a session for this
        /// account is given SystemMode.
        /// </summary>
        public const string UNSanityTestAdmin = "admin@sanitytest.example";
        public const string PWSanityTestAdmin = "PASSWORD_PLACEHOLDER";
        public const string PWSanityTestAdminTemp = "TEMP_PASSWORD_PLACEHOLDER";
        public const string SystemKeySanityTest = "SYSTEM_KEY_PLACEHOLDER";

        #endregion

        #region "Static Variables"

        /// <summary>
        /// Lazily filled cache behind SystemUser; once set, it is returned on every later read
        /// while the class stays loaded.
        /// </summary>
        private static User s_userSystem;
        /// <summary>
        /// Key and IV shared by every AES call in this class (EncryptAES, DecryptAES,
        /// GetResetLink), so a reset-link sid can only be decrypted with these same values.
        /// </summary>
        private static byte[] AESKey;
        private static byte[] AESIV;

        #endregion

        #region "Constructors"

        /// <summary>
        /// Runs once before Identity is first used, so both AES fields are set before any encrypt
        /// or decrypt call.
        /// </summary>
        static Identity()
        {
            AESKey = Encoding.UTF8.GetBytes("AES_KEY_PLACEHOLDER_0123456789AB");
            AESIV = Encoding.UTF8.GetBytes("AES_IV_PLACEHOLD");
        }

        #endregion

        #region "Static Properties"

        /// <summary>
        /// Process-wide organization. While it is null, loading SystemUser first loads the license
        /// user and runs the lookup under it.
        /// </summary>
        public static Organization Organization
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded on first access and kept in s_userSystem, so later reads skip the database. A
        /// failed lookup throws with the query's error message instead of returning null.
        /// </summary>
        public static User SystemUser
        {
            get
            {
                if (s_userSystem == null)
                {
                    // Uses the master connection rather than an organization one, so the system
                    // user can be read before any organization context exists.
                    using (Connection connMaster = Data.GetMasterConnection("Identity", "SystemUser"))
                    {
                        User systemUser = User.Empty;
                        if (Organization == null)
                        {
                            systemUser = Data.LoadLicense();
                        }

                        // SystemMode is set on the lookup context before querying and again on the
                        // loaded record, so both the query and later callers run in system mode.
                        systemUser.SetValue("SystemMode", true);
                        Command cmdDBOrg = connMaster.CreateCommand();
                        try
                        {
                            // ",Account.Id" is appended through {1}. The Id is a fixed literal, so
                            // the same record is loaded every time.
                            Error result = Data.QuerySingle(cmdDBOrg, systemUser, string.Format(UserWithOrgQueryByUserId, "aaaaaaaaaaaaaaaaaa", ",Account.Id"), "User");
                            if (!result.Success)
                            {
                                throw new Exception(Resources.Platform.SystemUserCoudNotBeLoaded + "\nReason : " + result.ErrorMessage);
                            }

                            ((User)result.Data).SetValue("SystemMode", true);
                            s_userSystem = (User)result.Data;
                        }
                        finally
                        {
                            // Releases the connection and then clears its pool, whether or not the
                            // query succeeded or threw.
                            Data.ReleaseConnection(cmdDBOrg.Connection);
                            cmdDBOrg.Connection.ClearPool();
                        }
                    }
                }

                return s_userSystem;
            }
        }

        #endregion

        #region "Methods"

        #region "Shared Methods"

        public static Error Authenticate(Command cmdDBOrg, User user, string strUserName, string strPassword, HttpRequestBase request = null)
        {
            // Public entry for password login. It forwards with no SSO provider, so the private
            // overload takes its password path.
            return Authenticate(cmdDBOrg, user, strUserName, strPassword, null, request);
        }

        /// <summary>
        /// Reuses a live cached session for the username only after checking the password again
        /// against the stored Password or TempPassword hash. Otherwise it falls back to a full
        /// Authenticate and caches the new session's Id under the username key.
        /// </summary>
        public static Error GetCachedSession(Command cmdDBOrg, User user, string strUserName, string strPassword)
        {
            // The cache holds a session Id, not the session itself. The session is looked up
            // separately and may have expired or been cleared.
            string cachedUserSessionKey = Cache.CachedUserSessionKey(strUserName);
            string cachedSession = (string)Cache.Get(cachedUserSessionKey);
            if (!string.IsNullOrEmpty(cachedSession))
            {
                Session session = Cache.GetSession(cachedSession);
                if (session != null && !session.IsExpired)
                {
                    Error pwdResult = Data.RetrieveSingleByField(cmdDBOrg, SystemUser, "User", "Username", strUserName);
                    // Both stored values hold 'md5:'-prefixed hashes, so EncryptMD5 yields a
                    // comparable string. A cached session is never returned without a password
                    // match.
                    if (pwdResult.Success && (string.Compare(((User)pwdResult.Data).Password, EncryptMD5(strPassword)) == 0 || string.Compare(((User)pwdResult.Data).TempPassword, EncryptMD5(strPassword)) == 0))
                    {
                        return new Error(session);
                    }
                }
            }

            // Reached when there is no cached Id, the session is gone or expired, or the password
            // check fails. Passing a null request means the login audit gets no user agent or IP.
            Error result = Authenticate(cmdDBOrg, user, strUserName, strPassword, (HttpRequestBase)null);
            if (result.Success)
            {
                Session newSession = (Session)result.Data;
                // Overwrites any older Id for this username, so the next call finds the newest
                // session.
                Cache.Set(cachedUserSessionKey, newSession.Id);
            }

            return result;
        }

        /// <summary>
        /// Returns the first AssemblyPlatformAttribute found on the assembly that defines
        /// classType, wrapped as success data. It never returns a failed Error: a null type, or an
        /// assembly without the attribute, throws instead.
        /// </summary>
        public static Error GetCurrentAssembly(Type classType)
        {
            if (classType == null)
            {
                throw new Exception(new Error(ErrorCode.MissingRequiredFields, "classType").ErrorMessage);
            }

            Assembly currentAssembly = classType.Assembly;

            Attribute[] customAttributes = Attribute.GetCustomAttributes(currentAssembly);
            foreach (Attribute attr in customAttributes)
            {
                if (attr is AssemblyPlatformAttribute)
                {
                    AssemblyPlatformAttribute assemblyAttribute = attr as AssemblyPlatformAttribute;
                    return Error.SuccessWithData(assemblyAttribute);
                }
            }

            throw new Exception(new Error(ErrorCode.UnavailableNamespace).ErrorMessage);
        }

        #endregion

        #region "Private Methods"

        /// <summary>
        /// Doubles each single quote so a value can sit inside the N'...' literals of the query
        /// templates; for example, o'neil becomes o''neil. Null passes through as null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Shared login core. With no provider, the password must hash to the stored Password or
        /// TempPassword. With a provider, no password is checked; only the provider's Conditions,
        /// if any, must match the user. On success it stamps LastLoginOn, saves through UpdateUser,
        /// strips the password fields, and caches a new Session, marked temporary when the
        /// TempPassword matched.
        /// </summary>
        private static Error Authenticate(Command cmdDBOrg, User user, string strUserName, string strPassword, SSOProvider provider = null, HttpRequestBase Request = null)
        {
            try
            {
                // Constructing a MailAddress throws for a null, empty or badly formatted username,
                // so only e-mail-shaped usernames reach the database. This return happens before
                // the try block, so no login audit is written for it.
                MailAddress emailTest = new MailAddress(strUserName);
            }
            catch (Exception ex)
            {
                return new Error(ex);
            }

            Session session = null;
            User userOrg = null;
            string strErrorMessage = "";
            string strStatus = "Failed";
            try
            {
                // Loads the user with the organization columns plus Account Id, both password
                // fields and the organization's ownership field, all under SystemUser.
                Error result = Data.QuerySingle(
                    cmdDBOrg,
                    SystemUser,
                    string.Format(UserWithOrgQueryByUserName, EscapeSqlLiteral(strUserName), ",[Account].[Id],Password,TempPassword," + SystemUser.Organization.OwnershipField),
                    "User"
                );

                //Verify username and password
                if (!result.Success)
                {
                    // For an unknown username, a minimal user record is built so the audit in the
                    // finally block has a username, an empty Id and a name to record.
                    strErrorMessage = Error.InvalidCredentials.ErrorMessage;
                    userOrg = new User();
                    userOrg.Username = strUserName;
                    userOrg.Id = "";
                    userOrg.Name = "Unknown User";

                    return Error.InvalidCredentials;
                }

                userOrg = (User)result.Data;
                // IsActive.Value throws if the column is null; the catch below turns that
                // exception into a returned error, and the audit still runs.
                if (userOrg.IsActive.Value)
                {
                    bool userPassed = false;
                    if (provider == null)
                    {
                        if (string.Compare(userOrg.Password, "md5:" + EncryptDecrypt.MD5(strPassword)) == 0 || string.Compare(userOrg.TempPassword, "md5:" + EncryptDecrypt.MD5(strPassword)) == 0)
                        {
                            userPassed = true;
                        }
                        else
                        {
                            strErrorMessage = Error.InvalidCredentials.ErrorMessage;
                        }
                    }
                    else
                    {
                        // A provider with blank Conditions admits any active user found for the
                        // NameID; otherwise the user record must satisfy IsMatch.
                        if (string.IsNullOrWhiteSpace(provider.Conditions))
                        {
                            userPassed = true;
                        }
                        else
                        {
                            userPassed = userOrg.IsMatch(provider.Conditions);
                        }
                    }

                    if (userPassed)
                    {
                        userOrg.LastLoginOn = DateTimeOffset.Now;
                        // Computed before UpdateUser because UpdateUser sets Password and
                        // TempPassword to null on this same object; after that call this
                        // comparison could no longer succeed.
                        bool isTempAuth = string.Compare(userOrg.TempPassword, "md5:" + EncryptDecrypt.MD5(strPassword)) == 0;

                        // Saves LastLoginOn. UpdateUser also refreshes any sessions this user
                        // already has in the cache.
                        UpdateUser(cmdDBOrg, user, userOrg);

                        Error successfulReturn = new Error();

                        // Password fields are cleared before the user goes into the session, so
                        // cached sessions do not carry the hashes.
                        userOrg.Password = null;
                        userOrg.TempPassword = null;

                        if (userOrg.Username.Equals(UNSanityTestAdmin, StringComparison.InvariantCultureIgnoreCase))
                        {
                            userOrg.SetValue("SystemMode", true);
                        }

                        strStatus = "Success";
                        // GetSession later refuses a temp-auth session unless the caller marks the
                        // operation as temporary.
                        session = new Session(userOrg, isTempAuth);
                        successfulReturn.Data = session;
                        // The session is cached before returning, and strStatus is already
                        // 'Success', so the audit in the finally block records the session Id.
                        Cache.CreateSession(session.Id, session);
                        return successfulReturn;
                    }
                    else
                    {
                        return Error.InvalidCredentials;
                    }
                }
                else
                {
                    // Inactive users get their own error code, but the audit still runs, with
                    // status 'Failed' and an empty error message.
                    return new Error(ErrorCode.InactiveUser);
                }
            }
            catch (Exception ex)
            {
                strErrorMessage = ex.Message;
                strStatus = "Failed";
                return new Error(ex);
            }
            finally
            {
                //Create Login Audit
                CreateLoginAudit(Request, userOrg, session, strErrorMessage, strStatus);
            }
        }

        /// <summary>
        /// Writes one LoginAudit row. User agent and REMOTE_ADDR are recorded only when an HTTP
        /// request is supplied, and SessionId only when a session was created. Authenticate ignores
        /// the Error this returns.
        /// </summary>
        private static Error CreateLoginAudit(HttpRequestBase Request, User userOrg, Session session, string strErrorMessage, string strStatus)
        {
            // Opens its own system command instead of reusing the caller's, so the audit is
            // written apart from the login's command.
            using (Command cmdDBSystem = Data.GetCommand(SystemUser, "Identity", "CreateLoginAudit", false))
            {
                LoginAudit loginAudit = new LoginAudit();
                if (Request != null)
                {
                    loginAudit.UserAgent = Request.UserAgent;
                    loginAudit.IPaddresss = Request.ServerVariables["REMOTE_ADDR"];
                }

                loginAudit.User = userOrg.Id;
                loginAudit.Username = userOrg.Username;
                if (session != null && !string.IsNullOrEmpty(session.Id))
                {
                    loginAudit.SessionId = session.Id;
                }

                loginAudit.Status = strStatus;
                loginAudit.ErrorMessage = strErrorMessage;

                loginAudit.Name = userOrg.Name;

                return Data.Create(cmdDBSystem, SystemUser, loginAudit);
            }
        }

        /// <summary>
        /// Handles a SAML logout request: inflates and parses it, requires a known SSO provider for
        /// its Issuer, clears the local session, then returns the logout reply built for that
        /// provider as the Error's Data.
        /// </summary>
        public static Error SAMLSignout(Command cmdDBSystem, Command cmdDBOrg, User user, string strSessionId, string strAssertion)
        {
            if (string.IsNullOrEmpty(strAssertion))
            {
                return Error.InvalidCredentials;
            }

            StringBuilder debugMessage = new StringBuilder();
            debugMessage.Append("Creating Response With Settings...\n");

            Response samlResponse = new Response();

            debugMessage.Append("[Success] Response Created With Settings.\n");

            // The assertion arrives base64-encoded and raw-DEFLATE-compressed, as in the SAML
            // HTTP-Redirect binding, and is inflated to UTF-8 XML before parsing.
            MemoryStream stream = new MemoryStream(Convert.FromBase64String(strAssertion));
            DeflateStream zipStream = new DeflateStream(stream, CompressionMode.Decompress);
            string strXML = new StreamReader(zipStream, UTF8Encoding.UTF8).ReadToEnd();

            debugMessage.Append("Loading Assertion...\n");

            samlResponse.LoadXml(strXML);
            debugMessage.Append("[Success] Assertion Loaded.\n");

            // Only the LogoutRequest's Issuer is used to find the provider. An unknown issuer
            // returns InvalidCredentials with the step trace attached as DebugMessage.
            string issuer = samlResponse.GetElementString("/samlp:LogoutRequest/saml:Issuer");
            Error result = Data.RetrieveSingleByField(cmdDBOrg, user, "SSOProvider", "Issuer", issuer);
            if (!result.Success)
            {
                debugMessage.AppendFormat("Retreiving Provider for Issuer : [{0}], Error: {1}\n", issuer, result.ErrorMessage);
                result = new Error(ErrorCode.InvalidCredentials);
                result.DebugMessage = debugMessage.ToString();
                return result;
            }

            // The local session is cleared before the reply is built. If the session was already
            // gone, SessionExpired is returned and no reply is produced.
            Error sessionSignoutError = Signout(cmdDBOrg, user, strSessionId);
            if (!sessionSignoutError.Success)
            {
                return sessionSignoutError;
            }

            debugMessage.AppendFormat("Retreiving Provider for Issuer : [{0}], Error: {1}\n", issuer, result.ErrorMessage);
            SSOProvider provider = (SSOProvider)result.Data;

            debugMessage.Append("Loading Settings...\n");

            Error reply = new Error();
            // The reply is built from the provider and the LogoutRequest's ID attribute, so the
            // identity provider can match it to its request.
            reply.Data = AppSettings.GetLogoutRequest(provider, samlResponse.GetAttribute("/samlp:LogoutRequest", "ID"));

            return reply;
        }

        /// <summary>
        /// Signs in from a base64 SAML response. It finds the SSO provider by Issuer, requires the
        /// provider to be active, and validates the response against the provider's certificate and
        /// login URL. It then logs in the NameID user through the provider path of Authenticate.
        /// When defaults are given, a missing user is created first and the result is flagged.
        /// </summary>
        public static Error SAMLAuthenticate(Command cmdDBOrg, User user, string strOrg, string strAssertion, User autoCreateUserDefaults)
        {
            if (string.IsNullOrEmpty(strAssertion))
            {
                return Error.InvalidCredentials;
            }

            StringBuilder debugMessage = new StringBuilder();
            // A copy of the system user scoped to the target organization Id. It is the acting
            // user only when auto-creating a user, so the new record lands in that organization.
            User samlUser = (User)SystemUser.Clone(false);

            samlUser.Organization = new Organization {Id = strOrg};

            debugMessage.Append("Creating Response With Settings...\n");

            Response samlResponse = new Response();

            debugMessage.Append("[Success] Response Created With Settings.\n");

            debugMessage.Append("Loading Assertion...\n");

            samlResponse.LoadXmlFromBase64(strAssertion);
            debugMessage.Append("[Success] Assertion Loaded.\n");

            string issuer = samlResponse.GetIssuer();
            Error result = Data.RetrieveSingleByField(cmdDBOrg, user, "SSOProvider", "Issuer", issuer);
            if (!result.Success)
            {
                debugMessage.AppendFormat("Retreiving Provider for Issuer : [{0}], Error: {1}\n", issuer, result.ErrorMessage);
                result = new Error(ErrorCode.InvalidCredentials);
                result.DebugMessage = debugMessage.ToString();
                return result;
            }

            debugMessage.AppendFormat("Retreiving Provider for Issuer : [{0}], Error: {1}\n", issuer, result.ErrorMessage);
            SSOProvider provider = (SSOProvider)result.Data;

            // A provider whose IsActive is null is treated the same as an inactive one.
            if (provider.IsActive == null || !provider.IsActive.Value)
            {
                debugMessage.Append("[PROVIDER NOT ACTIVE] Provider is not Active.\n");
                result = new Error(ErrorCode.InvalidCredentials);
                result.DebugMessage = debugMessage.ToString();
                return result;
            }

            debugMessage.Append("Loading Settings...\n");

            // The provider's stored certificate and login URL become the settings that IsValid
            // checks the response against.
            AccountSettings settings = new AccountSettings(provider.Certificate, provider.LoginUrl);

            debugMessage.Append("[Success] Provider Settings Loaded.\n");
            samlResponse.SetAccountSettings(settings);

            debugMessage.Append("Validating Assertion...\n");

            if (samlResponse.IsValid())
            {
                debugMessage.Append("[Success] Assertion Validated.\n");
                debugMessage.Append("Authenticating User...\n");

                // The NameID from the assertion is used directly as the username.
                string accountName = samlResponse.GetNameID();
                // A user is auto-created only when defaults are supplied and no user has this
                // username; an existing user falls through to the normal provider login below.
                if (autoCreateUserDefaults != null)
                {
                    //Try to locate the user first by username, if it is good then call authenticate and be done
                    Error utility = Data.RetrieveSingleByField(cmdDBOrg, user, "User", "Username", accountName);
                    if (!utility.Success)
                    {
                        // The defaults are cloned so the shared template object is not changed;
                        // username and e-mail are both set to the NameID.
                        User userNew = (User)autoCreateUserDefaults.Clone(false);
                        userNew.Username = userNew.Email = accountName;

                        // Sends the welcome e-mail with a reset link, because the new account's
                        // password is random.
                        result = CreateUserAndSendEmail(cmdDBOrg, samlUser, userNew, true);
                        if (!result.Success)
                        {
                            return result;
                        }

                        Error userResult = Authenticate(cmdDBOrg, user, accountName, null, provider);
                        if (!userResult.Success)
                        {
                            return userResult;
                        }

                        // Flags the result so the caller can tell a just-created first login from
                        // a normal one.
                        userResult["Created"] = true;
                        return userResult;
                    }
                }

                return Authenticate(cmdDBOrg, user, accountName, null, provider);
            }

            // Reached when validation fails; the trace of each step reached is attached as
            // DebugMessage.
            debugMessage.Append("[NOT VALID] Assertion Is NOT VALID.\n");

            result = new Error(ErrorCode.InvalidCredentials);
            result.DebugMessage = debugMessage.ToString();
            return result;
        }

        /// <summary>
        /// Resolves a cached session by Id. Missing and expired sessions both give SessionExpired.
        /// A session opened with the temporary password is refused with OnlyTempOperationsAllowed
        /// unless bIsTempOperation is true. On success, ModifiedOn is set to now before the session
        /// is returned.
        /// </summary>
        public static Error GetSession(string strSession, bool bIsTempOperation = false)
        {
            Session session = Cache.GetSession(strSession);
            if (session != null)
            {
                if (session.IsExpired)
                {
                    return new Error(ErrorCode.SessionExpired);
                }
                else if (session.IsTempAuth && !bIsTempOperation)
                {
                    return new Error(ErrorCode.OnlyTempOperationsAllowed);
                }
                session.ModifiedOn = DateTimeOffset.Now;
                return new Error(session);
            }
            else
            {
                return new Error(ErrorCode.SessionExpired);
            }
        }

        /// <summary>
        /// Checks a session Id while tracking failures per user and client IP in the cache. A blank
        /// IP is refused outright. Outside the 60-second window, more than 20 recorded failures
        /// also refuses. Otherwise a live session clears the tracking and returns true, and a dead
        /// one records a failure.
        /// </summary>
        public static bool IsSessionValid(string strUserId, string strClientIP, string strSession)
        {
            if (string.IsNullOrWhiteSpace(strClientIP))
            {
                return false;
            }

            ClientAccess clientAccess = Cache.ClientAccess(strUserId, strClientIP);
            // Example: with LastAccess at T, a call at T+30s finds T+60s earlier than now false,
            // so it takes the else branch. A call at T+90s passes this test, and the session is
            // then checked.
            if (clientAccess == null || clientAccess.LastAccess.AddSeconds(60) < DateTimeOffset.Now)
            {
                // A count of 21 or more blocks the caller even when the session itself is valid.
                if (clientAccess != null && clientAccess.FailedAccessCount > 20)
                {
                    return false;
                }

                Session session = Cache.GetSession(strSession);
                if (session != null && !session.IsExpired)
                {
                    Cache.ClearClientAccess(strUserId, strClientIP);
                    return true;
                }

                // The first failure creates a tracking record; later failures outside the window
                // increment the stored count and save it back.
                if (clientAccess == null)
                {
                    clientAccess = new ClientAccess();
                }
                else
                {
                    clientAccess.FailedAccessCount++;
                }

                Cache.SetClientAccess(strUserId, strClientIP, clientAccess);
            }
            else
            {
                // Calls inside the 60-second window count as failures without the session being
                // checked.
                clientAccess.FailedAccessCount++;
            }

            return false;
        }

        /// <summary>
        /// Removes the session from the cache when it exists; an Id that is not cached gives
        /// SessionExpired.
        /// </summary>
        public static Error Signout(Command cmdDBOrg, User user, string sessionId)
        {
            Session session = Cache.GetSession(sessionId);
            if (session != null)
            {
                Cache.ClearSession(sessionId);
                return Error.Successful;
            }

            return new Error(ErrorCode.SessionExpired);
        }

        /// <summary>
        /// Prefixes the ciphertext with 'aes:'. DecryptAES strips that prefix when present, so it
        /// also accepts values encrypted without it, such as reset-link sids.
        /// </summary>
        public static string EncryptAES(string strData)
        {
            return "aes:" + EncryptDecrypt.AESEncrypt(strData, AESKey, AESIV);
        }

        /// <summary>
        /// Produces the 'md5:'-prefixed hash format stored in Password and TempPassword, the same
        /// string other methods build inline as "md5:" + EncryptDecrypt.MD5.
        /// </summary>
        public static string EncryptMD5(string strData)
        {
            return "md5:" + EncryptDecrypt.MD5(strData);
        }

        /// <summary>
        /// strData must not be null, because StartsWith is called on it first.
        /// </summary>
        public static string DecryptAES(string strData)
        {
            if (strData.StartsWith("aes:"))
            {
                strData = strData.Substring(4);
            }

            return EncryptDecrypt.AESDecrypt(strData, AESKey, AESIV);
        }

        /// <summary>
        /// Checks a reset link's query string before the set-password form is shown. On success it
        /// returns the sid, the user's security question and answer, and the username; any failure
        /// gives InvalidLink or the lookup's error.
        /// </summary>
        public static Error IsValidResetLink(Command commandOrg, User userLoggedIn, string strQueryString)
        {
            NameValueCollection queries = HttpUtility.ParseQueryString(strQueryString);

            // Both sid and username must be present. The query string is parsed, so URL-encoded
            // values are decoded first.
            if (string.IsNullOrWhiteSpace(queries["sid"]) || string.IsNullOrWhiteSpace(queries["username"]))
            {
                return new Error(ErrorCode.InvalidLink);
            }

            //Decryp the sid
            try
            {
                string strSid = DecryptAES(queries["sid"]);
                JsonObject parms = (JsonObject)JsonObject.Deserialize(strSid, "JsonObject");

                // The link works only on the calendar day it was made: GetResetLink embeds
                // Date.Today, and any other day yields InvalidLink.
                Date parmDate = new Date((string)parms["date"]);

                if (!parmDate.Equals(Date.Today))
                {
                    return new Error(ErrorCode.InvalidLink);
                }

                Error retrieveResult = Data.RetrieveSingleByField(commandOrg, SystemUser, "User", "Username", queries["username"]);
                if (!retrieveResult.Success)
                {
                    return retrieveResult;
                }

                // The sid holds the temporary password in plain form. The link stays valid only
                // while the stored TempPassword equals its 'md5:' hash, so any later write that
                // replaces TempPassword ends the link.
                string encPassword = EncryptMD5((string)parms["pwd"]);

                if (!encPassword.Equals(((User)retrieveResult.Data).TempPassword))
                {
                    return new Error(ErrorCode.InvalidLink);
                }

                User userReturn = (User)retrieveResult.Data;

                // The reply repeats the sid so the follow-up SetPassword call can send it back.
                parms = new JsonObject();
                parms["sid"] = queries["sid"];
                parms["SecurityQuestion"] = userReturn.SecurityQuestion;
                parms["SecurityAnswer"] = userReturn.SecurityAnswer;
                parms["Username"] = userReturn.Username;

                return Error.SuccessWithData(parms);
            }
            catch (Exception ex)
            {
                // Decryption, JSON and date parsing failures all land here and come back as an
                // error instead of an exception.
                return new Error(ex);
            }
        }

        /// <summary>
        /// Builds a /SetPassword URL under ApplicationBaseUrl. The sid is the AES encryption,
        /// without the 'aes:' prefix, of a small JSON-like text holding user["TempPassword"] and
        /// today's date. Both the sid and the username are URL-encoded. The caller must have put
        /// the plain temporary password in TempPassword.
        /// </summary>
        public static string GetResetLink(User user)
        {
            string sid = EncryptDecrypt.AESEncrypt("{pwd:'" + user["TempPassword"] + "', date: '" + Date.Today + "'}", AESKey, AESIV);
            return string.Format("{0}/SetPassword?sid={1}&username={2}", SystemVars.ApplicationBaseUrl, HttpUtility.UrlEncode(sid), HttpUtility.UrlEncode(user.Username));
        }

        /// <summary>
        /// Completes a reset link: it decrypts the sid, requires today's date, and proceeds only
        /// when the stored TempPassword matches the hash of the sid's pwd. Exceptions from
        /// decryption or parsing are not caught here.
        /// </summary>
        public static Error SetPassword(Command command, User userLoggedIn, string sid, string strUserName, string strNewPassword, string strSecurityQuestion, string strSecurityAnswer)
        {
            //Decrypt the sid
            string strSid = DecryptAES(sid);
            JsonObject parms = (JsonObject)JsonObject.Deserialize(strSid, "JsonObject");

            //Check expiration date
            Date parmDate = new Date((string)parms["date"]);
            if (!parmDate.Equals(Date.Today.ToString()))
            {
                return new Error(ErrorCode.InvalidLink);
            }

            Error retrieveResult = Data.RetrieveSingleByField(command, userLoggedIn, "User", "Username", strUserName);
            if (!retrieveResult.Success)
            {
                return retrieveResult;
            }

            User userExisting = (User)retrieveResult.Data;
            string entryTempPassword = "md5:" + EncryptDecrypt.MD5((string)(parms["pwd"]));
            string newMd5Pwd = "md5:" + EncryptDecrypt.MD5(strNewPassword);

            if (string.Compare(userExisting.TempPassword, entryTempPassword) == 0)
            {
                // A new password equal to the current one is rejected as WeakPassword.
                if (string.Compare(userExisting.Password, newMd5Pwd) == 0)
                {
                    return new Error(ErrorCode.WeakPassword);
                }

                // ChangeUserPassword also replaces TempPassword, so the same link cannot be used
                // twice.
                return ChangeUserPassword(command, userLoggedIn, userExisting, strNewPassword, strSecurityQuestion, strSecurityAnswer);
            }
            else
            {
                return new Error(ErrorCode.InvalidLink);
            }
        }

        /// <summary>
        /// Changes the logged-in user's own password. The old password may match either Password or
        /// TempPassword, so a user who signed in with a temporary password can set a permanent one.
        /// </summary>
        public static Error ChangePassword(Command command, User userLoggedIn, string strOldPassword, string strNewPassword, string strSecurityQuestion, string strSecurityAnswer)
        {
            Error retrieveResult = Data.RetrieveById(command, userLoggedIn, userLoggedIn.Id, "User");
            if (!retrieveResult.Success)
            {
                return retrieveResult;
            }

            User userExisting = (User)retrieveResult.Data;
            string oldMd5Pwd = "md5:" + EncryptDecrypt.MD5(strOldPassword);
            string newMd5Pwd = "md5:" + EncryptDecrypt.MD5(strNewPassword);
            if (string.Compare(userExisting.Password, oldMd5Pwd) == 0 || string.Compare(userExisting.TempPassword, oldMd5Pwd) == 0)
            {
                if (string.Compare(userExisting.Password, newMd5Pwd) == 0)
                {
                    return new Error(ErrorCode.WeakPassword);
                }

                return ChangeUserPassword(command, userLoggedIn, userExisting, strNewPassword, strSecurityQuestion, strSecurityAnswer);
            }
            else
            {
                return new Error(ErrorCode.PasswordMismatch);
            }
        }

        /// <summary>
        /// Writes the new password, the security question and answer, and a fresh random
        /// 12-character TempPassword in one update. The new temporary value ends any outstanding
        /// reset link and temporary login. Only Id and these fields are set on the update record.
        /// </summary>
        private static Error ChangeUserPassword(Command command, User userLoggedIn, User userExisting, string strNewPassword, string strSecurityQuestion, string strSecurityAnswer)
        {
            User userUpdate = new User();
            userUpdate.Id = userExisting.Id;
            userUpdate["Password"] = strNewPassword;
            userUpdate["TempPassword"] = Utils.Random.String(PWAllowedChars, 12);
            userUpdate.SecurityQuestion = strSecurityQuestion;
            userUpdate.SecurityAnswer = strSecurityAnswer;
            return Data.Update(command, userLoggedIn, userUpdate, true, true);
        }

        /// <summary>
        /// Creates a user in the acting user's organization. It fills passwords and name, creates
        /// an account when none is linked, then creates the user and runs ActivateUser. It assigns
        /// any listed permission groups and optionally e-mails a welcome message with a reset link.
        /// Each step returns the first failing Error.
        /// </summary>
        public static Error CreateUserAndSendEmail(Command command, User userLoggedIn, User userNew, bool bSendEmail)
        {
            // PermissionGroups is an Id list split on commas or semicolons; 'g1;g2,g3' gives three
            // Ids. It is removed from the record before the create call and applied once the user
            // exists.
            string[] strGroupIds = userNew["PermissionGroups"] == null ? null : ((string)userNew["PermissionGroups"]).Split(new char[] { ',', ';' });
            userNew.ClearValue("PermissionGroups");

            InitUser(userNew);

            bool bActive = userNew.IsActive == null || userNew.IsActive.Value;

            // The new user always joins the acting user's organization, whatever was set on it
            // before.
            userNew.Organization = userLoggedIn.Organization;

            Error result;
            // If no account was set for the user, create one for him
            if (userNew.Account == null || string.IsNullOrWhiteSpace(userNew.Account.Id))
            {
                // With no account given, a new Account named after the username is created first
                // and linked.
                Account accUser = new Account();
                accUser.Name = userNew.Username;

                result = Data.Create(command, userLoggedIn, accUser);
                if (!result.Success)
                {
                    return result;
                }

                userNew.Account = (Account)result.Data;
            }

            // The created record replaces userNew; if creation failed, the failing result is
            // returned below.
            result = Data.Create(command, userLoggedIn, userNew, true, true);
            userNew = (User)result.Data;

            if (result.Success)
            {
                // Activation runs as a separate update after creation, under SystemUser inside
                // ActivateUser.
                Error activateResult = ActivateUser(command, userLoggedIn, userNew.Id, bActive);
                if (!activateResult.Success)
                {
                    return activateResult;
                }

                userNew.IsActive = bActive;

                if (strGroupIds != null)
                {
                    Error resultOfAssig = Security.AssignPermissionGroups(command, userLoggedIn, userNew, strGroupIds);
                    if (!resultOfAssig.Success)
                    {
                        return resultOfAssig;
                    }

                    //Invalidate the permissions
                    string cachedUserPermissionsKey = Cache.UserPermissionsKey(userNew);
                    // Clears the cached permissions for this user so the newly assigned groups are
                    // picked up on the next check.
                    Cache.Clear(cachedUserPermissionsKey);
                }

                if (bSendEmail)
                {
                    // ResetLink is set only for the 'UserCreated' template and removed right after
                    // sending, so it is not left on the returned record.
                    userNew["ResetLink"] = GetResetLink(userNew);
                    Error resultEmail = EmailManager.SendEmail(command, SystemUser, SystemUser.Email, userNew.Email, null, null, "UserCreated", userNew);
                    userNew.ClearValue("ResetLink");

                    if (!resultEmail.Success)
                    {
                        return resultEmail;
                    }

                    return result;
                }
                else
                {
                    return result;
                }
            }
            else
            {
                return result;
            }
        }

        /// <summary>
        /// A valid Id means an update through UpdateUser; anything else creates the user and sends
        /// the welcome e-mail.
        /// </summary>
        public static Error UpsertUser(Command command, User userLoggedIn, User userUpdate)
        {
            if (ValidationHelper.IsValidId(userUpdate.Id))
            {
                // update
                return UpdateUser(command, userLoggedIn, userUpdate);
            }
            else
            {
                return CreateUserAndSendEmail(command, userLoggedIn, userUpdate, true);
            }
        }

        /// <summary>
        /// Self-service reset. The user is found by username, must be active, and must give the
        /// security answer, compared ignoring case. A new temporary password is then e-mailed, with
        /// SystemUser as the acting user.
        /// </summary>
        public static Error ResetMyPassword(Command cmdDBOrg, User userLoggedIn, string strUsername, string strAnswer)
        {
            // Only Id, IsActive and SecurityAnswer are loaded. The username is escaped for the N''
            // literal, and {1} supplies the table name.
            Error result = Data.QuerySingle(cmdDBOrg, SystemUser, string.Format("Select Id, IsActive, SecurityAnswer From [{1}] Where [Username] = N'{0}'", EscapeSqlLiteral(strUsername), "User"), "User");
            if (!result.Success)
            {
                return result;
            }

            User userFound = (User)result.Data;
            if (userFound.IsActive == null || !userFound.IsActive.Value)
            {
                return new Error(ErrorCode.InactiveUser);
            }

            if (string.Compare(userFound.SecurityAnswer, strAnswer, true) == 0)
            {
                return ResetUserPassword(cmdDBOrg, SystemUser, userFound.Id);
            }
            else
            {
                return new Error(ErrorCode.PasswordMismatch, Resources.Platform.SecurityAnswerMismatch);
            }
        }

        /// <summary>
        /// The lookup result's Data is replaced by a JsonObject holding only SecurityQuestion, so
        /// no other user field is returned.
        /// </summary>
        public static Error RetrieveSecurityQuestion(Command command, User userLoggedIn, string strUsername)
        {
            Error result = Data.RetrieveSingleByField(command, SystemUser, "User", "Username", strUsername);
            if (!result.Success)
            {
                return result;
            }

            User userExisting = (User)result.Data;

            JsonObject parms = new JsonObject();
            result.Data = parms;
            parms["SecurityQuestion"] = userExisting.SecurityQuestion;

            return result;
        }

        /// <summary>
        /// Sets a new random temporary password on the user and e-mails a reset link through the
        /// 'ResetPassword' template. The Error returned is the e-mail result.
        /// </summary>
        public static Error ResetUserPassword(Command command, User userLoggedIn, string strUserId)
        {
            Error retrieveResult = Data.RetrieveById(command, userLoggedIn, strUserId, "User");
            if (!retrieveResult.Success)
            {
                return retrieveResult;
            }

            //Create a random temporary password
            User userExisting = (User)retrieveResult.Data;
            string tempPassword = Utils.Random.String(PWAllowedChars, 12);

            User userNew = new User();
            userNew.Id = strUserId;
            // Only the new temporary password is written; Password is not on the update record, so
            // the current password keeps working.
            userNew["TempPassword"] = tempPassword;
            userNew.Organization = userExisting.Organization;
            userNew.Username = userExisting.Username;
            Error result = Data.Update(command, userLoggedIn, userNew, true, true);

            // The link is built from userNew, which holds the plain temporary value, and attached
            // to userExisting so the template can read it along with the user's own fields.
            userExisting["ResetLink"] = GetResetLink(userNew);

            return EmailManager.SendEmail(command, userLoggedIn, userLoggedIn.Email, userExisting.Email, null, null, "ResetPassword", userExisting);
        }

        /// <summary>
        /// Writes IsActive only when it differs from the stored value; a stored null differs from
        /// both true and false. The read runs as the caller and the write as SystemUser. When no
        /// change is needed, the loaded user is returned.
        /// </summary>
        public static Error ActivateUser(Command cmdDBOrg, User userLoggedIn, string strUserId, bool bIsActive)
        {
            Error retrieveResult = Data.RetrieveById(cmdDBOrg, userLoggedIn, strUserId, "User");
            if (!retrieveResult.Success)
            {
                return retrieveResult;
            }

            User userExisting = (User)retrieveResult.Data;
            if (userExisting.IsActive != bIsActive)
            {
                User userUpdate = new User();
                userUpdate.Id = strUserId;
                userUpdate["IsActive"] = bIsActive;
                return Data.Update(cmdDBOrg, SystemUser, userUpdate, true, true);
            }

            return new Error(userExisting);
        }

        /// <summary>
        /// Prepares a new user record. A given NewPassword or NewTempPassword is used as is;
        /// otherwise 12 random characters from PWAllowedChars are generated. Name is derived and
        /// IsActive set to true.
        /// </summary>
        public static void InitUser(User userNew)
        {
            string strEntryPassword = (string)userNew.GetValue("NewPassword");
            if (string.IsNullOrWhiteSpace(strEntryPassword))
            {
                userNew.SetValue("Password", Utils.Random.String(PWAllowedChars, 12));
            }
            else
            {
                userNew.SetValue("Password", strEntryPassword);
            }

            string strTempPassword = (string)userNew.GetValue("NewTempPassword");
            if (string.IsNullOrWhiteSpace(strTempPassword))
            {
                // A generated temporary password is stored in both NewTempPassword and
                // TempPassword, so the plain value stays readable on the record for GetResetLink.
                strTempPassword = Utils.Random.String(PWAllowedChars, 12);
                userNew["NewTempPassword"] = strTempPassword;
                userNew["TempPassword"] = strTempPassword;
            }
            else
            {
                userNew.SetValue("TempPassword", strTempPassword);
            }
            
            // Example: FirstName 'Ana' and LastName 'Li' give 'Ana Li'; null parts concatenate as
            // empty, so two nulls give a single space.
            userNew.SetValue("Name", userNew.FirstName + " " + userNew.LastName);
            userNew.IsActive = true;
        }

        /// <summary>
        /// Saves general user fields, reloads the user with organization columns, and pushes the
        /// reloaded record into every cached session of that user.
        /// </summary>
        public static Error UpdateUser(Command command, User userLoggedIn, User userUpdate)
        {
            // IsActive and both password fields are cleared on the update record, so this path
            // does not change activation or passwords; ActivateUser and ChangeUserPassword do. The
            // caller's object is modified.
            userUpdate.SetValue("IsActive", null);
            userUpdate.SetValue("Password", null);
            userUpdate.SetValue("TempPassword", null);

            // The record as it was before the update supplies the organization Id used to find
            // cached sessions.
            Error resultExiting = Data.RetrieveById(command, userLoggedIn, userUpdate.Id);
            if (!resultExiting.Success)
            {
                return resultExiting;
            }

            User userOriginal = (User)resultExiting.Data;

            resultExiting = Data.Update(command, userLoggedIn, userUpdate, true, true);
            if (resultExiting.Success)
            {
                // Reloaded under SystemUser with the same columns Authenticate uses, apart from
                // the password fields.
                Error resultUser = Data.QuerySingle(command, SystemUser, string.Format(UserWithOrgQueryByUserId, EscapeSqlLiteral(userUpdate.Id), ",[Account].[Id]," + SystemUser.Organization.OwnershipField), "User");
                if (!resultUser.Success)
                {
                    return resultUser;
                }
                // Get the user
                User userReturn = (User)resultUser.Data;

                // Each cached session of this user gets the reloaded record as LoggedInUser and is
                // stored again, so open sessions see the changes without a new login.
                Session[] sessionNames = Cache.GetUserSessions(userOriginal.Organization.Id, userUpdate.Id);

                userReturn.Password = null;
                userReturn.TempPassword = null;
                foreach (var sessionName in sessionNames)
                {
                    sessionName.SetValue("LoggedInUser", userReturn);
                    Cache.CreateSession(sessionName.Id, sessionName);
                }
            }

            return resultExiting;
        }

        /// <summary>
        /// Runs Data.Delete and then Data.Erase on the same record. The second step is skipped if
        /// the first fails, and the first failing Error is returned.
        /// </summary>
        public static Error DeleteUser(Command commandOrg, User user, User userToBeDeleted)
        {
            Error result = Data.Delete(commandOrg, user, userToBeDeleted, true);
            if (!result.Success)
            {
                return result;
            }

            //Purge it locally
            result = Data.Erase(commandOrg, user, userToBeDeleted, true);
            if (!result.Success)
            {
                return result;
            }

            return Error.Successful;
        }

        public static Error CreateOrganization(Command command, User userLoggedIn, Organization organizationNew, User userNew, bool bSendEmail, bool bOverwriteAuditInfo)
        {
            if (string.IsNullOrWhiteSpace(organizationNew.OwnershipField))
            {
                // Defaults the ownership field to the account Id path when none is given.
                organizationNew.OwnershipField = "Account.Id";
            }

            if (string.IsNullOrWhiteSpace(organizationNew.SystemAccessKey))
            {
                // A missing access key is filled with 32 random characters from PWAllowedChars.
                organizationNew.SystemAccessKey = Utils.Random.String(PWAllowedChars, 32);
            }

            // Audit information is assigned as SystemUser before the create call.
            Data.AssignAuditInformation(command, SystemUser, organizationNew, null, DatabaseAction.Create, bOverwriteAuditInfo);

            if (organizationNew.Domain == null)
            {
                // Without a domain, the organization's Id is used as the domain.
                organizationNew.Domain = organizationNew.Id;
            }

            Error result = Data.Create(command, SystemUser, organizationNew, true, false, false);
            if (!result.Success)
            {
                return result;
            }

            // Each new organization gets an Account named after it, and the first user is linked
            // to that account.
            Account accNew = new Account();
            accNew.Name = organizationNew.Name;
            result = Data.Create(command, SystemUser, accNew, true, true);
            if (!result.Success)
            {
                return result;
            }

            accNew = (Account)result.Data;
            userNew.Account = accNew;

            try
            {
                // Create the user
                Error userResult = CreateUserAndSendEmail(command, SystemUser, userNew, false);
                if (!userResult.Success)
                {
                    return userResult;
                }
            }
            catch (Exception ex)
            {
                return new Error(ex);
            }

            // On success, the returned Error is the account creation result and carries the new
            // Account.
            return result;
        }

        /// <summary>
        /// Runs callMethod on a new thread with dataToBeProcess as its argument and returns at
        /// once. callMethod must have the void(object) shape of ParameterizedThreadStart. The
        /// thread is a foreground thread by default, and the caller keeps no reference to it.
        /// </summary>
        public static void StartAsynchronousProcessThread(object dataToBeProcess, AsynchronousCallMethod callMethod)
        {
            // Create the thread object, passing in the objectToBeUsed->Method() method
            // via a ParameterizedThreadStart delegate.
            System.Threading.ParameterizedThreadStart pt = new System.Threading.ParameterizedThreadStart(callMethod);

            System.Threading.Thread newThread = new System.Threading.Thread(pt);

            // Start the thread, passing in the data as an argument.
            newThread.Start(dataToBeProcess);
        }

        #endregion

        #endregion
    }
}
