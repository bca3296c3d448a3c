/*
 * Builds SFService wrappers around the Salesforce SOAP client, either by logging in with a user
 * name and password or by reusing a session id and API URL that have already been issued. Those
 * come from request parameters, encrypted self-service-portal parameters, a token or the ASP.NET
 * session. The GetService overloads try these sources one after another and fall back to the next
 * whenever one yields null. Once a wrapper exists, its Package comes from the
 * FTPAttachmentsSettings of the org's subscription with code 2, and OrgID, UserID and UserInfo are
 * fetched lazily through a single getUserInfo call. A static dictionary caches one admin-login
 * service and re-checks it on every access, and a separate Validators web service checks
 * advanced-option filter strings.
 */
using System;
using System.Net;
using System.Web;
using System.Web.SessionState;
using System.Web.Services;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Configuration;
using System.Web.Configuration;
using landevo.sforce.webapp.code.sforce;
using landevo.sforce.webapp.code.business;
using landevo.net.storage;
using landevo.utils;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace landevo.sforce.webapp.code.sforce {
    public class SFService
    {
        private landevo.sforce.webapp.Sforce.SforceService m_service;

        /// <summary>
        /// Shared by every request in the process. It holds at most one entry, keyed by the
        /// SFAdminLogin app setting, and each re-login replaces the whole dictionary rather than
        /// updating that entry.
        /// </summary>
        public static Dictionary<string, System.Object> s_sfAdminSession = null;
        public static Dictionary<string, System.Object> SFAdminSession
        {
            // The first access logs in. Later accesses take the cached service, log in again if it
            // is null, and then probe it with getUserInfo, logging in once more if that throws. As
            // a result, every access after the first costs at least one API call.
            get
            {
                SFService service = null;
                if (s_sfAdminSession == null || s_sfAdminSession.Count < 0) // Admin hasn't logged in yet. So login.
                {
                    service = GetServiceForAdimin();  // Loging into salesforce with admin credentials stored in config file.
                    var adminSession = new Dictionary<string, object>();  // create new dictinary object
                    adminSession.Add(ConfigurationManager.AppSettings["SFAdminLogin"], service); // Add regay for admin to this dictionary.
                    s_sfAdminSession = adminSession;
                    return s_sfAdminSession;
                }
                else
                {
                    service = (SFService)s_sfAdminSession[ConfigurationManager.AppSettings["SFAdminLogin"]]; // To, Get the service
                    if (service == null)  // If the sessionid expried in previous calls now, we should re-login
                    {
                        var adminSession = new Dictionary<string, object>();   // create new dictinary object
                        service = GetServiceForAdimin();    // Loging into salesforce with admin credentials stored in config file.
                        adminSession.Add(ConfigurationManager.AppSettings["SFAdminLogin"], service); // Add regay for admin to this dictionary.
                        s_sfAdminSession = adminSession;
                    }
                    // even if the object is not null, sessionid may expired. so try calling something
                    // If it throws exception, then re-login.
                    try
                    {
                        // The result is discarded; the call only tests whether the session is
                        // still accepted. Any exception, including a null reference when the
                        // earlier login returned null, leads to a fresh login.
                        Sforce.GetUserInfoResult result = service.m_service.getUserInfo();
                    }
                    catch (Exception)  // If exception, login again.
                    {
                        var adminSession = new Dictionary<string, object>();  // create new dictinary object
                        service = GetServiceForAdimin();    // Loging into salesforce with admin credentials stored in config file.
                        adminSession.Add(ConfigurationManager.AppSettings["SFAdminLogin"], service); // Add regay for admin to this dictionary.
                        s_sfAdminSession = adminSession;
                    }
                    return s_sfAdminSession;
                }
            }
        }

        /// <summary>
        /// The four fields below are lazy caches: m_Package is filled by the Package getter, and
        /// the other three by UpdateUserInfo.
        /// </summary>
        private landevo.sforce.webapp.code.business.Package m_Package = null;
        private string m_strOrgID = null;
        private string m_strUserID = null;
        private Sforce.GetUserInfoResult m_userInfo = null;

        /// <summary>
        /// Sets the client value of the call options on the wrapped client. The SforceService
        /// passed in is changed in place, and the same instance is kept.
        /// </summary>
        public SFService(landevo.sforce.webapp.Sforce.SforceService service)
        {
            m_service = service;
            string strClientID = "Landevo/FTP/"; // appId is the name of the partner.

            Sforce.CallOptions objCallOptions = new Sforce.CallOptions();
            objCallOptions.client = strClientID;
            m_service.CallOptionsValue = objCallOptions;
        }

        public SFService(landevo.sforce.webapp.Sforce.SforceService service, string strOrgID)
        {
            m_service = service;
            // Goes through the OrgID setter, so a value shorter than 15 characters is stored as
            // null and a longer one is cut to its first 15 characters.
            OrgID = strOrgID;

            string strClientID = "Landevo/FTP/"; // appId is the name of the partner.

            Sforce.CallOptions objCallOptions = new Sforce.CallOptions();
            objCallOptions.client = strClientID;
            m_service.CallOptionsValue = objCallOptions;
        }

        public landevo.sforce.webapp.Sforce.SforceService Service
        {
            get { return m_service; }
        }

        public landevo.sforce.webapp.code.business.Package Package
        {
            get
            {
                // The Customer is looked up by OrgID, which may itself call getUserInfo. If
                // several subscriptions have code 2, the last match wins. Without a match,
                // settings stored under OrgID are tried, and then default settings. Whatever
                // package is found is cached for the lifetime of this wrapper.
                if (m_Package == null)
                {
                    landevo.sforce.webapps.Customer customer = Business.GetCustomerByOrgID(OrgID);
                    landevo.sforce.webapp.code.business.FTPAttachmentsSettings _settings = null;
                    foreach (landevo.sforce.webapps.Subscription _subs in customer.Subscription)
                    {
                        if (_subs.Code == 2)
                        {
                            _settings = (landevo.sforce.webapp.code.business.FTPAttachmentsSettings)Business.GetSettingsByID(_subs.ID, typeof(landevo.sforce.webapp.code.business.FTPAttachmentsSettings));
                        }
                    }
                    if (_settings == null) _settings = (landevo.sforce.webapp.code.business.FTPAttachmentsSettings)Business.GetSettingsByID(OrgID, typeof(landevo.sforce.webapp.code.business.FTPAttachmentsSettings));
                    // No settings stored yet: the package of new settings.
                    if (_settings == null) _settings = new landevo.sforce.webapp.code.business.FTPAttachmentsSettings();
                    m_Package = _settings.Package;
                }
                return m_Package;
            }
            set { m_Package = value; }
        }

        public static SFService GetService(NameValueCollection hashNameValues)
        {
            SFService service = null;
            // The comparison with "true" is exact and case-sensitive, so "True" does not select
            // the portal branch.
            bool isSelfServicePortal = ((hashNameValues["SelfServicePortal"] != null) && (hashNameValues["SelfServicePortal"] == "true"));
            if (isSelfServicePortal)
            {
                string strParams = hashNameValues["SSPParams"];
                if (strParams != null && strParams.Length > 0)
                {
                    // SSPParams is decrypted with the application's key and IV and then parsed as
                    // a query string. Its SFUrl, SFSessionID and OrgID entries take the place of
                    // the outer parameters.
                    string strDecryptedParams = landevo.utils.EncryptDecrypt.Decrypt(strParams, Global.arrKey, Global.arrIV);

                    NameValueCollection hashNameValuesSelfService = HttpUtility.ParseQueryString(strDecryptedParams);

                    service = GetServiceFromSession(hashNameValuesSelfService["SFUrl"], hashNameValuesSelfService["SFSessionID"]);
                    if (service != null)
                        service.OrgID = hashNameValuesSelfService["OrgID"];
                }
            }
            if (service != null) return service;

            // Reached when the request is not for the portal or the portal parameters yielded no
            // service. The two-argument GetServiceFromSession calls getUserInfo, so an invalid
            // session id throws here instead of returning null.
            service = GetServiceFromSession(hashNameValues["SFUrl"], hashNameValues["SFSessionID"]);
            return service;
        }

        /// <summary>
        /// Tries three sources in order: a token, then encrypted portal parameters, then the plain
        /// request parameters via GetService(HttpRequest). Only the last path adjusts the URL and
        /// seeds the session.
        /// </summary>
        public static SFService GetService(HttpContext Context)
        {
            SFService service = null;
            string strToken = Context.Request["token"];
            if (!string.IsNullOrEmpty(strToken))
            {
                // The token's own API URL, session id and OrgID are used, so no getUserInfo call
                // is needed to learn the org.
                TokenInfo tokenInfo = TokenInfo.getToken(strToken, OperationType.Insert);
                if (tokenInfo != null)
                    service = GetServiceFromSession(tokenInfo.SFAPIUrl, tokenInfo.SFSessionID, tokenInfo.OrgID);
            }
            if (service != null) return service;

            var isSelfServicePortal = Global.IsSelfServicePortal(Context);
            if (isSelfServicePortal)
            {
                string strParams = Context.Request.Params["SSPParams"];
                if (strParams != null && strParams.Length > 0)
                {
                    string strDecryptedParams = landevo.utils.EncryptDecrypt.Decrypt(strParams, Global.arrKey, Global.arrIV);
                    NameValueCollection hashNameValuesSelfService = HttpUtility.ParseQueryString(strDecryptedParams);

                    service = GetServiceFromSession(hashNameValuesSelfService["SFUrl"], hashNameValuesSelfService["SFSessionID"]);
                    if (service != null)
                        service.OrgID = hashNameValuesSelfService["OrgID"];
                }
            }
            if (service != null) return service;


            service = GetService(Context.Request);
            if (service != null)
            {
                // workaround, no solution for this problem
                // invalid session url on EC2
                // start
                var parsedUrl = new Uri(service.Service.Url);
                // Compares the last path segment of the service URL with the last segment of
                // Global.SFParsedUrl. For example, if they end in segment A and segment B
                // respectively, every occurrence of the text A in the service URL is replaced by
                // B, because String.Replace is not limited to the tail.
                if (parsedUrl.Segments[parsedUrl.Segments.Length - 1] !=
                        Global.SFParsedUrl.Segments[Global.SFParsedUrl.Segments.Length - 1])
                    service.Service.Url =
                        service.Service.Url.Replace(parsedUrl.Segments[parsedUrl.Segments.Length - 1],
                                                    Global.SFParsedUrl.Segments[
                                                        Global.SFParsedUrl.Segments.Length - 1]);

                // end
                if (Context.Session != null)
                {
                    if (Context.Session["SFUrl"] == null)
                        Context.Session["SFUrl"] = service.Service.Url;
                    if (Context.Session["SFSessionID"] == null)
                        Context.Session["SFSessionID"] = service.Service.SessionHeaderValue.sessionId;
                }

                return service;
            }

            return service;
        }

        /// <summary>
        /// When both SFSessionID and SFUrl are non-empty, the URL is turned into an API URL by
        /// GetAPIUrl and the session is reused. Otherwise, for portal requests with an OrgID, the
        /// code logs in with the self-service profile credentials from the org's code-2
        /// subscription settings. Every other case returns null.
        /// </summary>
        public static SFService GetService(HttpRequest Request)
        {
            SFService service = null;

            if ((Request.Params["SFSessionID"] != null) && (Request.Params["SFUrl"] != null)
                && (Request.Params["SFSessionID"].Length > 0) && (Request.Params["SFUrl"].Length > 0))
            {
                return GetServiceFromSession(GetAPIUrl(Request.Params["SFUrl"]), Request.Params["SFSessionID"], Request.Params["OrgID"]);
            }
            else if ((Request.Params["SelfServicePortal"] != null) && (Request.Params["SelfServicePortal"] == "true"))
            {
                string strOrgID = Request.Params["OrgID"];
                if (strOrgID != null && strOrgID.Length > 0)
                {
                    var subs = Business.GetSubscription(Global.User(strOrgID), 2);
                    if (subs != null)
                    {
                        var settings = (FTPAttachmentsSettings)Business.GetSettings(subs, typeof(FTPAttachmentsSettings));
                        if (settings != null)
                        {
                            service = GetService(settings.SelfServiceProfile.SelfServiceUserLogin, settings.SelfServiceProfile.SelfServicePassword);
                            if (service != null)
                            {
                                service.OrgID = Request.Params["OrgID"];
                                // Assigning the field directly skips the lazy customer lookup in
                                // the Package getter, because the settings are already at hand.
                                service.m_Package = settings.Package;
                            }
                        }
                        else Global.Log("Retreiving service... Profile not found.");
                    }
                    else Global.Log("Retreiving service... Subscription not found.");
                }
                else Global.Log("Retreiving service... OrgID not found.");
            }
            return service;
        }

        /// <summary>
        /// bThrowException decides whether login exceptions reach the caller (GetServiceByLogin) or
        /// are logged and turned into null (GetService).
        /// </summary>
        public static SFService GetService(String strLogin, String strPassword, bool bThrowException)
        {
            if (bThrowException)
                return GetServiceByLogin(strLogin, strPassword);
            else
                return GetService(strLogin, strPassword);
        }

        public static SFService GetService(String strLogin, String strPassword)
        {
            try
            {
                return GetServiceByLogin(strLogin, strPassword);
            }
            catch (Exception e)
            {
                Global.Log(e, true);
            }
            return null;
        }

        public static SFService GetService(String strLogin, String strPassword, landevo.sforce.webapps.Customer cust)
        {
            try
            {
                return GetServiceByLogin(strLogin, strPassword, cust);
            }
            catch (Exception e)
            {
                Global.Log(e, true);
            }
            return null;
        }

        /// <summary>
        /// Credentials come from the SFAdminLogin and SFAdminPwd app settings. Failures are logged
        /// and yield null, and SFAdminSession relies on that null to retry on its next access.
        /// </summary>
        static public SFService GetServiceForAdimin()
        {
            string strLogin = ConfigurationManager.AppSettings["SFAdminLogin"];
            string strPassword = ConfigurationManager.AppSettings["SFAdminPwd"];
            try
            {
                return GetServiceByLogin(strLogin, strPassword);
            }
            catch (Exception e)
            {
                Global.Log(e, true);
            }
            return null;
        }

        public static SFService GetServiceByLogin(String strLogin, String strPassword)
        {
            // enable TLS 1.2 protocol
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            string strUrl = WebConfigurationManager.AppSettings["SforceAPIUrl"];
            if (strUrl == null)
            {
                Global.Log("Retreiving service... API Not found at ." + strUrl);
                return null;
            }
            else
            {
                Sforce.SforceService sforceService = new Sforce.SforceService();
                sforceService.Url = strUrl;
                // Exceptions thrown by login are not caught in this method and reach the caller.
                Sforce.LoginResult loginResult = sforceService.login(strLogin, strPassword);
                // The empty catch keeps a logging failure, or a missing userInfo, from stopping
                // the login.
                try
                {
                    Global.LogAPIRequest(loginResult.userInfo.organizationId, "Login");
                }
                catch
                {
                }
                if (loginResult != null && loginResult.sessionId != null)
                {
                    // After login, calls must go to the serverUrl returned by login and must carry
                    // the session id; the configured URL is used only for the login call itself.
                    sforceService.SessionHeaderValue = new Sforce.SessionHeader();
                    sforceService.SessionHeaderValue.sessionId = loginResult.sessionId;
                    sforceService.Url = loginResult.serverUrl;

                    return new SFService(sforceService);
                }
                else
                {
                    Global.Log("Retreiving service... Login failure.");
                }
                return null;
            }
        }

        /// <summary>
        /// Identical to GetServiceByLogin except that the login endpoint is read from the
        /// SforceAPIUrlForPublisher app setting.
        /// </summary>
        public static SFService GetServiceByLoginForPublisher(String strLogin, String strPassword)
        {
            // enable TLS 1.2 protocol
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            string strUrl = WebConfigurationManager.AppSettings["SforceAPIUrlForPublisher"];
            if (strUrl == null)
            {
                Global.Log("Retreiving service... API Not found at ." + strUrl);
                return null;
            }
            else
            {
                Sforce.SforceService sforceService = new Sforce.SforceService();
                sforceService.Url = strUrl;
                Sforce.LoginResult loginResult = sforceService.login(strLogin, strPassword);
                try
                {
                    Global.LogAPIRequest(loginResult.userInfo.organizationId, "Login");
                }
                catch
                {
                }
                if (loginResult != null && loginResult.sessionId != null)
                {
                    sforceService.SessionHeaderValue = new Sforce.SessionHeader();
                    sforceService.SessionHeaderValue.sessionId = loginResult.sessionId;
                    sforceService.Url = loginResult.serverUrl;

                    return new SFService(sforceService);
                }
                else
                {
                    Global.Log("Retreiving service... Login failure.");
                }
                return null;
            }
        }

        public static SFService GetService(System.Web.SessionState.HttpSessionState Session)
        {
            // Both SFUrl and SFSessionID must be present. OrgID is optional and, when it is
            // shorter than 15 characters, the setter stores null so that it is fetched later.
            if ((Session["SFUrl"] == null) || (Session["SFSessionID"] == null))
            {
                return null;
            }
            SFService service = GetServiceFromSession((string)Session["SFUrl"], (string)Session["SFSessionID"]);
            if (service != null)
                service.OrgID = (string)Session["OrgID"];

            return service;
        }

        public static string GetAPIUrl(string strUrl)
        {
            // Invalid URLs return an empty string. For valid ones, the scheme and host before
            // "/services/soap/" (matched case-insensitively) take the place of the configured host
            // inside Global.SFUrl. The rest of the result, including its path and API version,
            // therefore comes from Global.SFUrl, not from the given URL.
            if (IsValidSFURL(strUrl))
            {
                // partner url is like - https://cs10.salesforce.com/services/Soap/c/23.0/1F433443Asdsds
                // partner url is like - https://iad2.salesforce.com/services/Soap/c/23.0/1F433443Asdsds
                // partner url is like - https://test.salesforce.com/services/Soap/c/23.0/1F433443Asdsds
                // partner url is like - https://na15.salesforce.com/services/Soap/c/23.0/1F433443Asdsds
                // api url is like - https://ap1.salesforce.com/services/Soap/u/23.0/1f34DASSDSD
                // api url is like - https://spi1.salesforce.com/services/Soap/u/23.0/1f34DASSDSD
                // api url is like - https://cs6.salesforce.com/services/Soap/u/23.0/1f34DASSDSD
                // api url is like - https://na6.salesforce.com/services/Soap/u/23.0/1f34DASSDSD
                Uri uriBase = null;
                int i = strUrl.IndexOf("/services/soap/", StringComparison.InvariantCultureIgnoreCase);
                if (i > 0)
                {
                    uriBase = new Uri(strUrl.Substring(0, i));
                }
                return Regex.Replace(Global.SFUrl, Global.SFParsedUrl.Host, uriBase.Host + uriBase.PathAndQuery, RegexOptions.IgnoreCase);
            }
            return "";
        }

        /// <summary>
        /// Unlike the two-argument overload, this one makes no API call. An OrgID of at least 15
        /// characters is passed to the constructor, and anything shorter leaves OrgID to be fetched
        /// lazily on first use.
        /// </summary>
        public static SFService GetServiceFromSession(string strSFAPIUrl, string strSFSessionID, string strOrgID)
        {
            SFService service = null;
            if ((strSFAPIUrl != null && strSFAPIUrl.Length > 0) && (IsValidSFURL(strSFAPIUrl))
                             && (strSFSessionID != null && strSFSessionID.Length > 0))
            {
                Sforce.SforceService sforceService = new Sforce.SforceService();
                sforceService.SessionHeaderValue = new Sforce.SessionHeader();
                sforceService.SessionHeaderValue.sessionId = strSFSessionID;
                sforceService.Url = strSFAPIUrl;

                if (strOrgID != null && strOrgID.Length >= 15)
                    service = new SFService(sforceService, strOrgID);
                else
                    service = new SFService(sforceService);

                // The subscription lookup uses strOrgID exactly as given, even when it was too
                // short to be kept as the OrgID. Package is set only when code-2 settings exist;
                // otherwise the lazy Package getter applies later.
                var subs = landevo.sforce.webapp.code.Business.GetSubscription(Global.User(strOrgID), 2);
                if (subs != null)
                {
                    var settings = (FTPAttachmentsSettings)landevo.sforce.webapp.code.Business.GetSettings(subs, typeof(FTPAttachmentsSettings));
                    if (settings != null)
                        service.Package = settings.Package;
                }
            }
            return service;
        }

        /// <summary>
        /// Rebuilds the API URL the same way GetAPIUrl does. It then treats the '/'-separated piece
        /// at index 7 as the version and replaces every occurrence of that text with "31.0".
        /// </summary>
        public static string GetAPIUrlforIsSandbox(string strUrl)
        {
            string strApiUrl = null;
            if (IsValidSFURL(strUrl))
            {
                // partner url is like - https://na15.salesforce.com/services/Soap/c/23.0/1F433443Asdsds
                // partner url is like - https://test.salesforce.com/services/Soap/c/25.0/1F433443Asdsds
                Uri uriBase = null;
                int i = strUrl.IndexOf("/services/soap/", StringComparison.InvariantCultureIgnoreCase);
                if (i > 0)
                {
                    uriBase = new Uri(strUrl.Substring(0, i));
                }
                strApiUrl = Regex.Replace(Global.SFUrl, Global.SFParsedUrl.Host, uriBase.Host + uriBase.PathAndQuery, RegexOptions.IgnoreCase);
                string[] arrApiUrl = strApiUrl.Split('/');
                string strCurrentVersion = arrApiUrl[7];
                string ConvertedApiUrl = strApiUrl.Replace(strCurrentVersion, "31.0");
                return ConvertedApiUrl;
            }
            return "";
        }

        public static SFService GetServiceByLogin(String strLogin, String strPassword, landevo.sforce.webapps.Customer cust)
        {
            // enable TLS 1.2 protocol
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            string strUrl = WebConfigurationManager.AppSettings["SforceAPIUrl"];
            Uri uriBase = null;
            if (strUrl == null)
            {
                Global.Log("Retreiving service... API Not found at ." + strUrl);
                return null;
            }
            else
            {
                // For sandbox customers, the first dot-separated label of the configured host
                // becomes "test". Because String.Replace is used, that label's text is replaced
                // wherever it appears in the URL; for example, a first label "na1" turns into
                // "test".
                if (cust.IsSandbox)
                {	// Handled Sandbox Login
                    uriBase = new Uri(strUrl);
                    string host = uriBase.Host;
                    string sub = host.Split('.')[0];
                    strUrl = strUrl.Replace(sub, "test");
                }
                Sforce.SforceService sforceService = new Sforce.SforceService();
                sforceService.Url = strUrl;
                Sforce.LoginResult loginResult = sforceService.login(strLogin, strPassword);
                try
                {
                    Global.LogAPIRequest(loginResult.userInfo.organizationId, "Login");
                }
                catch
                {
                }
                if (loginResult != null && loginResult.sessionId != null)
                {
                    sforceService.SessionHeaderValue = new Sforce.SessionHeader();
                    sforceService.SessionHeaderValue.sessionId = loginResult.sessionId;
                    sforceService.Url = loginResult.serverUrl;

                    return new SFService(sforceService);
                }
                else
                {
                    Global.Log("Retreiving service... Login failure.");
                }
                return null;
            }
        }

        /// <summary>
        /// Calls getUserInfo right away, so an expired or invalid session throws to the caller.
        /// OrgID is not stored here, so reading OrgID afterwards makes a second getUserInfo call
        /// through UpdateUserInfo.
        /// </summary>
        public static SFService GetServiceFromSession(string strSFAPIUrl, string strSFSessionID)
        {
            SFService service = null;
            if ((strSFAPIUrl != null && strSFAPIUrl.Length > 0) && (IsValidSFURL(strSFAPIUrl))
                    && (strSFSessionID != null && strSFSessionID.Length > 0))
            {
                Sforce.SforceService sforceService = new Sforce.SforceService();
                sforceService.SessionHeaderValue = new Sforce.SessionHeader();
                sforceService.SessionHeaderValue.sessionId = strSFSessionID;
                sforceService.Url = strSFAPIUrl;

                service = new SFService(sforceService);

                Sforce.GetUserInfoResult userInfo = sforceService.getUserInfo();
                if (userInfo != null)
                {
                    string strOrgnizationId = userInfo.organizationId;
                    if (!string.IsNullOrEmpty(strOrgnizationId))
                    {
                        Global.LogAPIRequest(strOrgnizationId, "getUserInfo");

                        // The 15-character prefix matches the form that the OrgID setter and
                        // UpdateUserInfo store.
                        var subs = Business.GetSubscription(Global.User(strOrgnizationId.Substring(0, 15)), 2);
                        if (subs != null)
                        {
                            var settings = (FTPAttachmentsSettings)Business.GetSettings(subs, typeof(FTPAttachmentsSettings));
                            if (settings != null)
                                service.Package = settings.Package;
                        }
                    }
                }
            }
            return service;
        }

        public static bool IsValidSFURL(string strToCheck)
        {
            // Requires https, a host ending in force.com or site.com (optionally preceded by
            // "sales" or "visual."), an optional path prefix, then "services/soap/" in any letter
            // case, followed by a lowercase u or c. The pattern is anchored only at the start, and
            // a new Regex object is built on every call.
            Regex re = new Regex(@"^https://[A-Za-z0-9.-]+\.(sales|visual\.|)(force|site)\.com/([^?]*/|)services/(S|s)(O|o)(A|a)(P|p)/(u|c)/.*");
            return re.IsMatch(strToCheck);
        }

        public string OrgID
        {
            get
            {
                // A null value, whether never set or rejected by the setter, triggers getUserInfo,
                // which also fills UserID and UserInfo.
                if (m_strOrgID == null)
                    UpdateUserInfo();
                return m_strOrgID;
            }
            set
            {
                // For example, an 18-character id is stored as its first 15 characters, while an
                // id of 14 characters or fewer becomes null.
                m_strOrgID = (value == null || value.Length < 15) ? null : value.Substring(0, 15);
            }
        }
        public string UserID
        {
            get
            {
                if (m_strUserID == null)
                    UpdateUserInfo();
                return m_strUserID;
            }
        }
        public void UpdateUserInfo()
        {
            // Fills all three caches with one API call. It does nothing when there is no client,
            // in which case the getters keep returning null.
            if (m_service != null)
            {
                m_userInfo = m_service.getUserInfo();
                m_strOrgID = m_userInfo.organizationId.Substring(0, 15);
                m_strUserID = m_userInfo.userId;
            }
        }
        public Sforce.GetUserInfoResult UserInfo
        {
            get
            {
                if (m_userInfo == null)
                    UpdateUserInfo();
                return m_userInfo;
            }
        }
    } // class

} // namespace

namespace landevo.sforce.webapp.code.webservices
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class Validators : System.Web.Services.WebService
    {
        public Validators()
        {
        }
        // Validation functions - Start
        [WebMethod]
        public string ValidateAdvancedOptions(string strAdvancedOptions)
        {
            string status = "";
            Boolean isValid = true;
            string invalids = "";
            // An empty string skips validation and returns "", which is the same value that
            // signals valid input.
            if (strAdvancedOptions.Length > 0)
            {
                string[] sepChars = { "(", ")", " " };
                // Parentheses and spaces act only as separators, and empty pieces are dropped.
                // Only the membership of each token is checked, not bracket balance or the order
                // of tokens.
                string[] tokens = strAdvancedOptions.Split(sepChars, System.StringSplitOptions.RemoveEmptyEntries);
                foreach (string token in tokens)
                {
                    // Tokens are compared after lowercasing, so "AND" and "Or" are accepted, while
                    // numbers outside 1 to 5 are rejected. For example, "1 AND (2 or 6x)" yields
                    // the tokens 1, AND, 2, or and 6x, so only 6x is reported.
                    switch (token.ToLower())
                    {
                        case "1":
                        case "2":
                        case "3":
                        case "4":
                        case "5":
                        case "and":
                        case "or":
                            // Inside the switch, continue moves on to the next token of the
                            // foreach loop.
                            continue;
                        default:
                            invalids += token + ",";
                            isValid = false;
                            break;
                    }
                }
                if (!isValid)
                {
                    // Removes the trailing comma left after the last invalid token, so the message
                    // shows a plain comma-separated list.
                    invalids = invalids.TrimEnd(',');
                    status = "Please enter the Advanced Options correctly. There are some invalid fields as follows [" + invalids + "]";
                }
            }
            return status;
        }

        // Validation functions - End
    }
}
