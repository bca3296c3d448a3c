using System;
using System.Configuration;
using System.IO;
using System.Web;

namespace Landevo.Platform.Web
{
    /// <summary>
    /// The platform site's HttpApplication (web/Global.asax): the start of /platform. It fills the
    /// folder settings that are left blank with folders under the site's App_Data, then runs
    /// Engine.Init and starts the event handler and outbound message workers.
    /// </summary>
    public class PlatformApplication : HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            string strAppData = Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data");
            if (string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["AppDataFolder"]))
                ConfigurationManager.AppSettings.Set("AppDataFolder", strAppData + Path.DirectorySeparatorChar);
            if (string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["AppDomainBaseFolder"]))
                ConfigurationManager.AppSettings.Set("AppDomainBaseFolder", Path.Combine(strAppData, "AppDomains"));

            Engine.Init();
            EventHandlerManager.StartProcessingEventHandler();
            MessageManager.StartProcessingOutboundMessages();
            Console.WriteLine("{0:u} Application_Start: {1}", DateTime.Now, HttpRuntime.AppDomainAppPath);
        }

        protected void Application_End(object sender, EventArgs e)
        {
            EventHandlerManager.StopProcessingEventHandler();
            MessageManager.StopProcessingOutboundMessages();
        }
    }
}
