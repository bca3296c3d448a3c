// The project's own server form (landevo.web.controls.Form): two pages import it under the alias WebForm;
// it is ASP.NET's HtmlForm.
using System.Web.UI.HtmlControls;

namespace landevo.web.controls
{
    public class Form : HtmlForm
    {
    }
}
