using System;
using System.Web;
using System.Web.Http;

namespace landevo.sforce.webapp
{
    /// <summary>
    /// The site's HttpApplication (Global.asax): the start of the attachments web site.
    /// </summary>
    public class WebApplication : HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            App_Start.WebApiConfig.Register(GlobalConfiguration.Configuration);
            // Assembly.CodeBase gives file:/... on Mono; the App_Data paths are built from this.
            code.Global.ApplicationPath = HttpRuntime.AppDomainAppPath.TrimEnd('/', '\\') + System.IO.Path.DirectorySeparatorChar;
            code.Global.WebRoot = VirtualPathUtility.AppendTrailingSlash(HttpRuntime.AppDomainAppVirtualPath);
            Console.WriteLine("{0:u} Application_Start: {1}", DateTime.Now, code.Global.ApplicationPath);
        }
    }
}
