// The namespace landevo.controls.ajax: SelectTemplate imports it but uses none of its types; this empty
// type only makes the namespace exist.
namespace landevo.controls.ajax
{
    internal static class NamespaceMarker
    {
    }
}
