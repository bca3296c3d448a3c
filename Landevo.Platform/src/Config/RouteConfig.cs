/*
 * Maps the site's URLs to MVC controller actions; routes are tried in registration order and the
 * first match wins.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace Landevo.Platform.Config
{
    public class RouteConfig
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // Any single-segment URL, apart from ignored .axd resources, goes to Platform/Page.
            routes.MapRoute("PlatformSystemPage", "{page}", new { controller = "Platform", action = "Page" });
            routes.MapRoute("PlatformSystemCreate", "r/{prefix}/c", new { controller = "Platform", action = "CreateRecord" });
            routes.MapRoute("PlatformSystemListView", "r/{prefix}/v", new { controller = "Platform", action = "ListView" });
            // r/{id}, r/{id}/e and r/{id}/d differ in segment count, and r/{prefix}/c and
            // r/{prefix}/v are registered first, so the literals c and v win for three-segment
            // URLs.
            routes.MapRoute("PlatformSystemView", "r/{id}", new { controller = "Platform", action = "ViewRecord" });
            routes.MapRoute("PlatformSystemViewOnly", "v/{id}", new { controller = "Platform", action = "ViewOnly" });
            routes.MapRoute("PlatformSystemEdit", "r/{id}/e", new { controller = "Platform", action = "EditRecord" });
            routes.MapRoute("PlatformSystemDelete", "r/{id}/d", new { controller = "Platform", action = "DeleteRecord" });
            routes.MapRoute("PlatformNamedRecord", "r/n/{objectname}/{recordname}", new { controller = "Platform", action = "NamedRecord" });
            // Two-segment URLs starting with page go to CustomPage before the generic
            // controller/action route below.
            routes.MapRoute("PlatformPage", "page/{page}", new { controller = "Platform", action = "CustomPage" });
            // The empty URL opens the login screen.
            routes.MapRoute("PlatformLogin", "", new { controller = "Platform", action = "LoginScreen" });

            routes.MapRoute("Default", "{controller}/{action}", new { });
            routes.MapRoute("CustomPage", "{controller}/{page}", new { controller = "My", action = "Page" });
        }
    }
}
