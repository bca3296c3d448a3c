using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Web.Hosting;

namespace Landevo.Tests.Salesforce003
{
	// The site as ASP.NET hosts it: an application domain on a site root that holds 003's own
	// web.config (landevo.sforce.webapp/web/web.config) and, as bin, the tests' output. There SFOperations reads
	// the administrator's login from appSettings and opens the package's web service through the
	// system.serviceModel endpoint. Values go out through the domain's data; a failure comes back as
	// text (xunit's exceptions do not cross domains).
	class SiteHost : MarshalByRefObject
	{
		[DllImport("libc")] static extern int symlink(string strTarget, string strLink);
		[DllImport("libc")] static extern int unlink(string strPath);

		public object Call(CrossAppDomainDelegate body, string strName)
		{
			try { body(); return AppDomain.CurrentDomain.GetData(strName); }
			catch (Exception e) { return e; }
		}

		// Runs body in the site's domain and gives back the domain's value strName.
		public static string Run(CrossAppDomainDelegate body, string strName, [CallerFilePath] string strSource = null)
		{
			string strRoot = Path.Combine(Path.GetTempPath(), "webapp003-site-" + System.Diagnostics.Process.GetCurrentProcess().Id);
			string strBin = Path.Combine(strRoot, "bin");
			Directory.CreateDirectory(strRoot);
			File.Copy(Path.Combine(Path.GetDirectoryName(strSource), "..", "..", "..", "landevo.sforce.webapp", "web", "web.config"), Path.Combine(strRoot, "web.config"), true);
			unlink(strBin);
			symlink(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar), strBin);
			try
			{
				object result = ((SiteHost)ApplicationHost.CreateApplicationHost(typeof(SiteHost), "/", strRoot)).Call(body, strName);
				Xunit.Assert.True(result is string, result == null ? "no " + strName : result.ToString());
				return (string)result;
			}
			finally
			{
				unlink(strBin);
				File.Delete(Path.Combine(strRoot, "web.config"));
				Directory.Delete(strRoot);
			}
		}
	}
}
