/*
 * Serves ASP.NET virtual paths straight from disk: FileExists maps the path with
 * HostingEnvironment.MapPath and checks for the physical file, and GetFile returns a
 * PlatformVirtualFile whose Open maps the path again and opens the file read-only.
 */
using System.IO;
using System.Resources;
using System.Web.Hosting;

namespace Landevo.Platform
{
    public class PlatformPathProvider : VirtualPathProvider
    {

        private string SessionId;

        public PlatformPathProvider()
        {
            
        }

        public PlatformPathProvider(string sid)
        { 
            SessionId = sid;
        }

        public override bool FileExists(string virtualPath)
        {
            var fileName = HostingEnvironment.MapPath(virtualPath);
            return File.Exists(fileName);
        }

        public override VirtualFile GetFile(string virtualPath)
        {
            // A file object is returned even for a missing path; the failure only shows up when
            // Open runs.
            return new PlatformVirtualFile(SessionId, virtualPath);
        }
    }

    public class PlatformVirtualFile : VirtualFile
    {
        private string SessionId;

        public PlatformVirtualFile(string strVirtualPath)
            : base(strVirtualPath)
        {
        }

        public PlatformVirtualFile(string sid, string strVirtualPath)
            : base(strVirtualPath)
        {
            SessionId = sid;
        }

        public override Stream Open()
        {
            var fileName = HostingEnvironment.MapPath(VirtualPath);

            // FileMode.Open throws if the file is gone; the caller must dispose the returned
            // stream.
            return new FileStream(fileName, FileMode.Open, FileAccess.Read);
        }
    }
}
