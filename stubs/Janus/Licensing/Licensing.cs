// Stand-in for the Janus licensing namespace: src/ only imports it, so it holds nothing callers can use.
namespace Janus.Licensing
{
    internal static class NamespaceMarker { }
}
