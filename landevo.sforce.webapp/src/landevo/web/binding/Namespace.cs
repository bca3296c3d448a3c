// The namespace landevo.web.binding: AllDownload imports it but uses none of its types; this empty type only
// makes the namespace exist.
namespace landevo.web.binding
{
    internal static class NamespaceMarker
    {
    }
}
