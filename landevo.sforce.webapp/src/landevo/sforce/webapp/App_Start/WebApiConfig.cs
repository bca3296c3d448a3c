/*
 * Registers one Web API route so that api/{controller}/{id} reaches the matching controller, with
 * the id segment optional.
 */
using System.Web;
using System.Web.Http;

namespace landevo.sforce.webapp.App_Start
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );
        }
    }
}
