// Stand-in for AjaxControlToolkit's ToolkitScriptManager: the pages use it as their script manager
// (partial rendering, page methods), which ASP.NET's own ScriptManager does.
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class ToolkitScriptManager : ScriptManager
    {
    }
}
