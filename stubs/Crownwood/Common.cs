// Stand-in for the Crownwood DotNetMagic Common helpers: icons read from an assembly's embedded resources.
using System;
using System.Drawing;
using System.IO;

namespace Crownwood.DotNetMagic.Common
{
    public static class ResourceHelper
    {
        /// <summary>The icon embedded under <paramref name="imageName"/> in the assembly of <paramref name="assemblyType"/>; null if there is none.</summary>
        public static Icon LoadIcon(Type assemblyType, string imageName)
        {
            using (Stream stream = assemblyType.Assembly.GetManifestResourceStream(imageName))
            {
                return stream == null ? null : new Icon(stream);
            }
        }
    }
}

namespace Crownwood.DotNetMagic.Docking
{
    // Only imported by the callers (using directive); this keeps the namespace in the assembly.
    internal static class NamespaceMarker
    {
    }
}

namespace DotNetMagic.Forms
{
    // Only imported by the callers (using directive); this keeps the namespace in the assembly.
    internal static class NamespaceMarker
    {
    }
}
