/*
 * Static application-wide settings: a null marker string, a CDN base URL from configuration, and
 * path and base URL values drawn from the current HTTP request. Where no request exists, fixed
 * local defaults are used instead. ApplicationPath, and ApplicationBaseUrl's fallback, are cached
 * in static fields shared by all requests after first use.
 */
using Landevo.Platform;
using System;
using System.Web;

namespace Landevo.Platform.Objects
{
    public sealed class SystemVars
    {
        /// <summary>
        /// Marker string that stands for a null value.
        /// </summary>
        public const String NullValue = "~null~";
        /// <summary>
        /// Read once when the type initializes; null if the setting is absent.
        /// </summary>
        public static readonly String CDNBaseUrl = System.Configuration.ConfigurationManager.AppSettings["CDNBaseUrl"];

        private static String _ApplicationPath = null;
        public static String ApplicationPath
        {
            get
            {
                // Once set, the value is reused for every later request in the process.
                if (_ApplicationPath == null)
                {
                    if (HttpContext.Current != null)
                    {
                        try
                        {
                            HttpRequest r = HttpContext.Current.Request;
                            _ApplicationPath = r.ApplicationPath;
                            // A root application path "/" trims to an empty string.
                            if (_ApplicationPath.EndsWith("/"))
                            {
                                _ApplicationPath = _ApplicationPath.TrimEnd('/');
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else if (HttpContext.Current != null)
                    {
                        _ApplicationPath = HttpContext.Current.Request.ApplicationPath;
                    }
                    else
                    {
                        // With no HTTP context this default is cached, and later requests also get
                        // "/platform".
                        _ApplicationPath = "/platform";
                    }
                }


                return _ApplicationPath;
            }
        }

        /// <summary>
        /// Not cached and not trimmed, so a trailing "/" is kept.
        /// </summary>
        public static String PlatformPath
        {
            get
            {
                if (HttpContext.Current != null)
                {
                    return HttpContext.Current.Request.ApplicationPath;
                }
                else
                {
                    return "/platform/v1";
                }
            }
        }

        private static String appllicationBaseUrl = null;
        /// <summary>
        /// Built from the current request on each call, so each caller gets the host and scheme
        /// of its own request.
        /// </summary>
        public static String ApplicationBaseUrl
        {
            get
            {
                // The field is only filled by the no-context branch. Once it is set, later calls
                // return it even inside a request.
                if (appllicationBaseUrl == null)
                {
                    if (HttpContext.Current != null)
                    {
                        try
                        {
                            HttpRequest r = HttpContext.Current.Request;
                            // Ports 80 and 443 are left out whatever the scheme; port 8443 appends
                            // ":8443" after the host.
                            String requestBaseUrl = r.Url.Scheme + "://" + r.Url.Host + (r.Url.Port == 80 || r.Url.Port == 443 ? "" : ":" + r.Url.Port.ToString()) + r.ApplicationPath;
                            if (requestBaseUrl.EndsWith("/"))
                            {
                                requestBaseUrl = requestBaseUrl.TrimEnd('/');
                            }
                            // Returned without storing it, so the next request recomputes from its
                            // own URL.
                            return requestBaseUrl;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        // Stored, so it becomes the answer for every later call in the process.
                        appllicationBaseUrl = "http://localhost/platform";
                    }
                }

                return appllicationBaseUrl;
            }
        }
    }
}
