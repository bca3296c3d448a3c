/*
 * Registers the Web API routes, then leaves the XML formatter with application/json as its only
 * supported media type.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using Landevo.Platform.Objects;
using System.Web.Http.Services;
using System.Net.Http.Headers;

namespace Landevo.Platform.Config
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            // The {*path} catch-all takes every remaining segment, so proxy/a/b/c binds name "a"
            // and path "b/c" for the proxy controller.
            config.Routes.MapHttpRoute("ProxyApi", "proxy/{name}/{*path}", new { controller = "proxy" });
            // Web API configuration and services
            config.Routes.MapHttpRoute("DefaultApi1", "api/{controller}/{action}", new { id = RouteParameter.Optional, action = System.Web.Mvc.UrlParameter.Optional });
            // Routes match in registration order, so one segment after api/{controller} binds
            // first as {action}; api/settings/getstoragesettingsnames selects
            // GetStorageSettingsNames.
            config.Routes.MapHttpRoute("DefaultApi", "api/{controller}/{id}", new { id = RouteParameter.Optional, action = System.Web.Mvc.UrlParameter.Optional });
            config.Routes.MapHttpRoute("DefaultApi2", "api/{controller}/{action}/{id}", new { id = RouteParameter.Optional, action = System.Web.Mvc.UrlParameter.Optional });

            // remove xml support from web api
            var appXmlType = new List<MediaTypeHeaderValue>();
            // The types are copied out first because removing items while enumerating the same
            // collection would throw.
            foreach (var item in config.Formatters.XmlFormatter.SupportedMediaTypes)
            {
                appXmlType.Add(item);
            }

            foreach (var item in appXmlType)
            {
                config.Formatters.XmlFormatter.SupportedMediaTypes.Remove(item);
            }
            config.Formatters.XmlFormatter.SupportedMediaTypes.Add(new MediaTypeHeaderValue("application/json"));
        }
    }
}
