// Stand-in for Telerik.Web.UI: 003's pages import the namespace Telerik.Web.UI but use none of its types;
// this empty type only makes the namespace exist.
namespace Telerik.Web.UI
{
    internal static class NamespaceMarker
    {
    }
}
