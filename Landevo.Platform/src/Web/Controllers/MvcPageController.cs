/*
 * MVC base controller that captures the current platform page context when it is built and
 * disposes that context when the controller itself is disposed.
 */
namespace Landevo.Platform.Web.Controllers {
    using Landevo.Platform.Web.UI;
    using System.Web.Mvc;

    public class PageController : Controller {
        protected PlatformPageContext PageContext;

        public PageController() {
            PageContext = PlatformPageContext.Current;
        }

        protected override void Dispose(bool disposing) {
            // A null context is skipped; otherwise it is released before the base controller's own
            // cleanup runs.
            if (PageContext != null) {
                ((System.IDisposable)PageContext).Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
