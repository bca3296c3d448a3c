/*
 * Holds the process-wide caches and the key formats used with them. A static constructor builds an
 * application cache and a session cache from app settings, either in-process or Redis through
 * BookSleeve, and a separate in-process assembly cache. Get, Set and Clear upper-case keys and
 * lock the application cache instance, so callers can pass keys from the builder methods without
 * minding case. The clear helpers for object definitions remove every alias a definition is cached
 * under. Session methods read and write the session cache directly, with ids used as given.
 */
using System;
using System.Linq;
using Landevo.Platform.Objects;
using System.Configuration;
using System.Runtime.Caching;
using BookSleeve;
using System.Web;

namespace Landevo.Platform
{
    public class Cache
    {
        /// <summary>
        /// Holds AppDomain objects by key for the class manager. The static constructor makes it
        /// in-process with no expiration passed, whatever the settings say.
        /// </summary>
        public static Objects.ICache AssemblyCache;
        /// <summary>
        /// Backs Get, Set, Clear and ClearOrganizationCache; access through those methods is
        /// serialized by locking this instance.
        /// </summary>
        static Objects.ICache _ApplicationCache;
        /// <summary>
        /// Holds Session objects by session id; the session methods use it without a lock and
        /// without changing key case.
        /// </summary>
        static Objects.ICache _SessionCache;

        static Objects.ICache LoadCache(String strName)
        {
            String strConnnectionString = ConfigurationManager.AppSettings[strName];
            if(!String.IsNullOrWhiteSpace(strConnnectionString))
            {
                try
                {
                    // IN PROC CACHE IN THIS FORMAT: inproc://1234.456.567.112:0098?ex=123
                    // IN Redis CACHE IN THIS FORMAT: booksleeve://1234.456.567.112:0098?ex=123

                    Int32 intExpiration = 120;
                    var uri = new System.Uri(strConnnectionString);
                    var qb = HttpUtility.ParseQueryString(uri.Query);
                    Int32 intParsedExpiration;
                    // A missing or non-numeric ex leaves the 120-minute default; zero or negative
                    // values are passed through as they are.
                    if(Int32.TryParse(qb["ex"], out intParsedExpiration))
                    {
                        intExpiration = intParsedExpiration;
                    }
                    // The value is taken as minutes, so ex=90 becomes a TimeSpan of 1 h 30 min.
                    TimeSpan cacheExpiration = new TimeSpan(0, intExpiration, 0);
                    switch(uri.Scheme.ToUpperInvariant())
                    {
                        case "INPROC":
                            return new Objects.InProcCache("ApplicationCache", cacheExpiration);

                        case "BOOKSLEEVE":
                            String strRedisServer = (uri != null && uri.Host != null) ? uri.Host : "localhost";
                            Int32 intRedisPort = uri.Port;
                            return new Objects.BooksleeveRedisCache("ApplicationCache", strRedisServer, intRedisPort, cacheExpiration);
                    }
                }
                catch(Exception e)
                {
                    Logger.System.Error(String.Format("Loading Cache [{0}]", strName), e);
                }
            }
            return new Objects.InProcCache(strName, new TimeSpan(2, 0, 0));
        }

        /// <summary>
        /// Runs once, before any member is first used. A setting that fails to parse is logged and
        /// replaced by the in-process fallback, instead of leaving a cache field null.
        /// </summary>
        static Cache()
        {
            _ApplicationCache = LoadCache("ApplicationCache");
            _SessionCache = LoadCache("SessionCache");
            AssemblyCache = new Objects.InProcCache("AssemblyCache", null);
        }

        /// <summary>
        /// Returns null for a null or blank key without touching the cache. Otherwise the key is
        /// upper-cased, so 'org1:fields:Account' and 'ORG1:FIELDS:ACCOUNT' read the same entry.
        /// </summary>
        public static Object Get(String strKey)
        {
            if(!String.IsNullOrWhiteSpace(strKey))
            {
                strKey = strKey.ToUpperInvariant();
                // Locking the shared instance serializes all reads and writes made through this
                // class.
                lock(_ApplicationCache)
                {
                    return _ApplicationCache.Get(strKey);
                }
            }
            return null;
        }

        /// <summary>
        /// Ignores a null or blank key silently. Storing uses the same upper-casing as Get, so a
        /// value set under one casing is found by Get under any other.
        /// </summary>
        public static void Set(String strKey, Object objData)
        {
            if(!String.IsNullOrWhiteSpace(strKey))
            {
                strKey = strKey.ToUpperInvariant();
                lock(_ApplicationCache)
                {
                    _ApplicationCache.Set(strKey, objData);
                }
            }
        }

        /// <summary>
        /// Removes one entry using the same key normalization; blank keys are ignored.
        /// </summary>
        public static void Clear(String strKey)
        {
            if(!String.IsNullOrWhiteSpace(strKey))
            {
                strKey = strKey.ToUpperInvariant();
                lock(_ApplicationCache)
                {
                    _ApplicationCache.Remove(strKey);
                }
            }
        }

        /// <summary>
        /// Removes each application-cache entry that GetKeys returns for the upper-cased org id
        /// followed by '*'. Only keys built with the org id first belong to that group:
        /// '{org}:fields:Account' is removed, while UserPermissionsKey or AllSettingsKey keys,
        /// which start with a fixed word, stay. Listing and removal run under one lock, so a Set
        /// through this class cannot interleave. A null id throws NullReferenceException.
        /// </summary>
        public static void ClearOrganizationCache(String strOrgId)
        {
            lock(_ApplicationCache)
            {
                strOrgId = strOrgId.ToUpperInvariant();
                String[] sKeys = _ApplicationCache.GetKeys(strOrgId + "*");
                foreach(String strKey in sKeys)
                {
                    _ApplicationCache.Remove(strKey);
                }
            }
        }

        #region Cache Keys

        /// <summary>
        /// The key builders below only format strings; Get and Set upper-case the keys later. Most
        /// keys start with the organization id so they can be cleared together, but this one is
        /// keyed by username alone.
        /// </summary>
        public static String CachedUserSessionKey(String strUsername)
        {
            return String.Format("{0}:session", strUsername);
        }

        public static String CachedRecord(Objects.User user, String strObject, String strIdOrName)
        {
            // The key includes the object and the id-or-name, so the same record cached once by id
            // and once by name occupies two entries.
            return String.Format("{0}:{1}:{2}:record", user.Organization.Id, strObject, strIdOrName);
        }

        public static String PageLayoutsKey(Objects.User user, String strObject)
        {
            // Layouts are kept per user within the org, keyed by user id and object.
            return String.Format("{0}:{1}:{2}:layouts", user.Organization.Id, user.Id, strObject);
        }

        public static String ProxyData(Objects.User user, String strProxy, String url)
        {
            return String.Format("{0}:proxydata:{1}:{2}", user.Organization.Id, strProxy, url);
        }

        public static String UserPermissionsKey(Objects.User user)
        {
            return String.Format("Permissions:{0}", user.Id);
        }

        public static String SysAdminPermissionsKey(Objects.User user)
        {
            return String.Format("SysAdmin:Permissions:{0}", user.Id);
        }

        public static String CustomerPortalPermissionsKey(Objects.User user)
        {
            // Keyed by organization, not by user, so all users of an org share one entry even
            // though a user is passed in.
            return String.Format("CustomerPortal:Permissions:{0}", user.Organization.Id);
        }

        public static String AllSettingsKey(Objects.User user)
        {
            return String.Format("AllSetting:{0}", user.Organization.Id);
        }

        public static String GetObjectEventHandlerKey(Objects.User userLoggedIn, String strObjectName, Objects.DatabaseAction databaseAction)
        {
            // The last segment is the DatabaseAction value's name as text.
            return String.Format("EventHandler:{0}:{1}:{2}", userLoggedIn.Organization.Id, strObjectName, databaseAction.ToString());
        }

        public static String GetEventHandlerActionKey(Objects.User userLoggedIn, String strEventHandlerId)
        {
            return String.Format("EventHandlerAction:{0}:{1}", userLoggedIn.Organization.Id, strEventHandlerId);
        }

        public static String GetActionsOfEventHandlerActionKey(Objects.User userLoggedIn, String strEventHandlerActionId)
        {
            return String.Format("ActionsOfEventHandlerAction:{0}:{1}", userLoggedIn.Organization.Id, strEventHandlerActionId);
        }

        /// <summary>
        /// The four setting keys share 'Setting:{org}:', followed by a kind word, the user id and
        /// the class name. User, named, org-default and all-setting entries for one class therefore
        /// never collide.
        /// </summary>
        public static String GetUserSettingKey(Objects.User userSetting, String strSettingClassName)
        {
            return String.Format("Setting:{0}:UserSetting:{1}:{2}", userSetting.Organization.Id, userSetting.Id, strSettingClassName);
        }

        public static String GetNamedSettingKey(Objects.User userLoggedIn, String strSettingClassName, String strSettingName)
        {
            return String.Format("Setting:{0}:NamedSetting:{1}:{2}:{3}", userLoggedIn.Organization.Id, userLoggedIn.Id, strSettingClassName, strSettingName);
        }

        public static String GetOrgDefaultsSettingKey(Objects.User userLoggedIn, String strSettingClassName)
        {
            return String.Format("Setting:{0}:OrgDefaultsSetting:{1}:{2}", userLoggedIn.Organization.Id, userLoggedIn.Id, strSettingClassName);
        }

        public static String GetAllSettingKey(Objects.User userLoggedIn, String strSettingClassName)
        {
            return String.Format("Setting:{0}:AllSettingSetting:{1}:{2}", userLoggedIn.Organization.Id, userLoggedIn.Id, strSettingClassName);
        }

        public static String ObjectValidationKey(Objects.User user, String strObjectName)
        {
            return String.Format("Validation:{0}:{1}", user.Organization.Id, strObjectName);
        }

        /// <summary>
        /// One entry per user-and-IP pair; it is read, written and cleared by the three methods
        /// below.
        /// </summary>
        public static String ClientAccessKey(String strUserId, String strIP)
        {
            return String.Format("{0}:ip:{1}", strUserId, strIP);
        }

        public static String SFPicklistKey(Objects.User user, String strProxyId, String strObject, String strField)
        {
            return String.Format("{0}:sfpicklist:{1}:{2}:{3}", user.Organization.Id, strProxyId, strObject, strField);
        }

        /// <summary>
        /// Reads through Get, so the key is upper-cased like any other.
        /// </summary>
        public static ClientAccess ClientAccess(String strUserId, String strIP)
        {
            return (ClientAccess)Get(ClientAccessKey(strUserId, strIP));
        }

        public static void SetClientAccess(String strUserId, String strIP, ClientAccess clientAccess)
        {
            Set(ClientAccessKey(strUserId, strIP), clientAccess);
        }

        public static void ClearClientAccess(String strUserId, String strIP)
        {
            Clear(ClientAccessKey(strUserId, strIP));
        }

        public static String SystemUserKey(String strOrgId)
        {
            return strOrgId + ":SytemUser";
        }

        public static String PicklistByIdKey(Objects.User user, String strPicklistId)
        {
            // The user's language is part of the key, so each language caches its own copy of a
            // picklist looked up by id.
            return String.Format("{0}:picklist:id:{1}:{2}", user.Organization.Id, strPicklistId, user.Language);
        }

        public static String PicklistByNameKey(Objects.User user, String strName, String strLanguage)
        {
            // A null language becomes empty, giving a key that ends in ':', such as
            // '{org}:picklist:name:Status:', distinct from any named language.
            strLanguage = (strLanguage == null) ? String.Empty : strLanguage;
            return String.Format("{0}:picklist:name:{1}:{2}", user.Organization.Id, strName, strLanguage);
        }

        public static String FieldsKey(User user, String strObjectName)
        {
            return String.Format("{0}:fields:{1}", user.Organization.Id, strObjectName);
        }

        public static String AllObjects(Objects.User user)
        {
            return String.Format("{0}:allobjects", user.Organization.Id);
        }

        public static String AllFields(Objects.User user)
        {
            return String.Format("{0}:allfields", user.Organization.Id);
        }

        public static String ObjectDefKey(Objects.User user, String strObjectName)
        {
            return String.Format("{0}:objectdef:{1}", user.Organization.Id, strObjectName);
        }

        /// <summary>
        /// Produces the same format as ObjectDefKey, so definitions cached under a prefix, a name
        /// or an id share one key space, which ClearObjectDef relies on.
        /// </summary>
        public static String ObjectDefKeyByPrefix(Objects.User user, String strPrefix)
        {
            return String.Format("{0}:objectdef:{1}", user.Organization.Id, strPrefix);
        }

        public static String AppDomainKey(String strAppDomain, Objects.User user)
        {
            // The domain comes first and the org second, unlike most keys here. These keys are
            // used with AssemblyCache, not the application cache.
            return String.Format("{0}:appdomain:{1}", strAppDomain, user.Organization.Id);
        }

        public static String PageKey(User user, String pageName)
        {
            return String.Format("{0}:page:{1}", user.Organization.Id, pageName);
        }

        public static String PageBodyKey(User user, String pageName)
        {
            return String.Format("{0}:pagebody:{1}", user.Organization.Id, pageName);
        }

        public static String PageTemplateKey(User user, String pageName)
        {
            return String.Format("{0}:pagetemplate:{1}", user.Organization.Id, pageName);
        }

        public static String ProxyKey(User user, String proxyName)
        {
            return String.Format("{0}:proxy:{1}", user.Organization.Id, proxyName);
        }

        public static String ProxyCacheKey(User user, String proxyName, String url)
        {
            // Extends ProxyKey with the url, so both keys start with '{org}:proxy:{name}'.
            return String.Format("{0}:proxy:{1}:{2}", user.Organization.Id, proxyName, url);
        }

        #endregion

        /// <summary>
        /// Removes a definition and its field lists under every alias. The definition is read after
        /// ClearFields, which leaves definition keys in place, so it can still be found; its Name,
        /// Prefix and Id then drive the removals. If the string passed in is the prefix, for
        /// example, the entries under the name and the id are removed too. If nothing is cached for
        /// the string, only the field and org-wide list entries for that string are cleared.
        /// </summary>
        public static void ClearObjectDef(User user, String strObjectName)
        {
            Cache.ClearFields(user, strObjectName);
            ObjectDef objectDef = (ObjectDef)Cache.Get(Cache.ObjectDefKey(user, strObjectName));
            if(objectDef != null)
            {
                Cache.ClearFields(user, objectDef.Name);
                Cache.ClearFields(user, objectDef.Id);
                Cache.Clear(Cache.ObjectDefKey(user, objectDef.Name));
                Cache.Clear(Cache.ObjectDefKey(user, objectDef.Prefix));
                Cache.Clear(Cache.ObjectDefKey(user, objectDef.Id));
            }
        }

        /// <summary>
        /// Removes the fields entry for the given string and, when a definition is cached under it,
        /// the fields entries under its id and name. It then drops the org-wide object and field
        /// lists.
        /// </summary>
        public static void ClearFields(User user, String strObjectName)
        {
            Cache.Clear(Cache.FieldsKey(user, strObjectName));
            ObjectDef objectDef = (ObjectDef)Cache.Get(Cache.ObjectDefKey(user, strObjectName));
            if(objectDef != null)
            {
                Cache.Clear(Cache.FieldsKey(user, objectDef.Id));
                Cache.Clear(Cache.FieldsKey(user, objectDef.Name));
            }
            Cache.Clear(Cache.AllObjects(user));
            Cache.Clear(Cache.AllFields(user));
        }

        /// <summary>
        /// Lists session-cache keys of the form '{org}:{user}:sid:...' and loads each one, so it
        /// only finds sessions created with ids in that form. An entry removed between listing and
        /// lookup yields a null element.
        /// </summary>
        public static Session[] GetUserSessions(String strOrgId, String strUserId)
        {
            return _SessionCache.GetKeys(strOrgId + ":" + strUserId + ":sid:*").Cast<String>().Select(key => GetSession(key)).ToArray();
        }

        /// <summary>
        /// Stores the session under the id exactly as given, with no upper-casing and no lock, so
        /// later lookups must use the same casing.
        /// </summary>
        public static void CreateSession(String stessionId, Session session)
        {
            _SessionCache.Set(stessionId, session);
        }

        public static void ClearSession(String sessionId)
        {
            _SessionCache.Remove(sessionId);
        }

        /// <summary>
        /// Returns null when nothing is stored; a stored object of another type makes the cast
        /// throw InvalidCastException.
        /// </summary>
        public static Session GetSession(String sessionId)
        {
            Object objSession = _SessionCache.Get(sessionId);
            if(objSession != null)
            {
                return ((Session)objSession);
            }
            return null;
        }
    }
}
