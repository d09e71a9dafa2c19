// Stand-in for the Janus status bar namespace: src/ only imports it, so it holds nothing callers can use.
namespace Janus.Windows.UI.StatusBar
{
    internal static class NamespaceMarker { }
}
