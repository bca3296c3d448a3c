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
            Console.WriteLine("{0:u} Application_Start: {1}", DateTime.Now, HttpRuntime.AppDomainAppPath);
        }
    }
}
