// Stand-in for the Microsoft.VisualBasic attributes the VB compiler put on the converted code (My project, modules, designer forms).
using System;

namespace Microsoft.VisualBasic
{
    /// <summary>Marks a module whose name callers may leave out (My project).</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class HideModuleNameAttribute : Attribute
    {
    }

    /// <summary>Names the members the My project uses to create and dispose the instances of a group (My.Forms, My.WebServices).</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class MyGroupCollectionAttribute : Attribute
    {
        public MyGroupCollectionAttribute(string typeToCollect, string createInstanceMethodName, string disposeInstanceMethodName, string defaultInstanceAlias)
        {
            MyGroupName = typeToCollect;
            CreateMethod = createInstanceMethodName;
            DisposeMethod = disposeInstanceMethodName;
            DefaultInstanceAlias = defaultInstanceAlias;
        }

        public string MyGroupName { get; }
        public string CreateMethod { get; }
        public string DisposeMethod { get; }
        public string DefaultInstanceAlias { get; }
    }
}

namespace Microsoft.VisualBasic.CompilerServices
{
    /// <summary>Marks a class compiled from a VB Module.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class StandardModuleAttribute : Attribute
    {
    }

    /// <summary>Marks a form whose InitializeComponent the designer wrote.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class DesignerGeneratedAttribute : Attribute
    {
    }
}
