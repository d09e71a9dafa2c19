using System.Linq;

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>
    /// Descriptor of a form the host opens: which form (FullyQualifiedName), from which assembly (LocalAssemblyName),
    /// and whether the plug-in registry builds it (UsePlugIn) or the host creates it directly from this assembly.
    /// The constructor arguments the caller gave are kept in Parameters; two descriptors of the same form with the same
    /// arguments are equal, so the main window can find a tab that is already open.
    /// </summary>
    public class FrameworkForm : MYOB.CSSInterface.FrameworkForm
    {
        /// <summary>Name of this program's assembly, which holds the forms of the program.</summary>
        public static readonly string ProgramAssemblyName = typeof(FrameworkForm).Assembly.GetName().Name;

        /// <summary>A form of this program, created directly by the host.</summary>
        protected FrameworkForm(string fullyQualifiedName, params object[] parameters)
            : this(fullyQualifiedName, ProgramAssemblyName, false, parameters)
        {
        }

        /// <summary>A form of another product assembly; usePlugIn says it comes from the plug-in registry.</summary>
        protected FrameworkForm(string fullyQualifiedName, string assemblyName, bool usePlugIn, params object[] parameters)
        {
            FullyQualifiedName = fullyQualifiedName;
            LocalAssemblyName = assemblyName;
            RootNameSpace = assemblyName;
            UsePlugIn = usePlugIn;
            Parameters = parameters ?? new object[0];
        }

        public string LocalAssemblyName { get; set; }
        public string RootNameSpace { get; set; }
        public bool UsePlugIn { get; set; }

        /// <summary>The arguments the descriptor was built with, in constructor order.</summary>
        public object[] Parameters { get; protected set; }

        /// <summary>Opens the form in a tab of the main window (a form already open for the same descriptor is focused instead).</summary>
        public void Register(int collectionId = 0, bool callerIsParent = false)
        {
            LocalSettings.Host.RegisterForm(this, collectionId, callerIsParent);
        }

        public override bool Equals(object obj)
        {
            var other = obj as FrameworkForm;
            return other != null && other.GetType() == GetType() && other.FullyQualifiedName == FullyQualifiedName
                   && other.Parameters.SequenceEqual(Parameters);
        }

        public override int GetHashCode()
        {
            return (FullyQualifiedName ?? "").GetHashCode();
        }
    }
}
