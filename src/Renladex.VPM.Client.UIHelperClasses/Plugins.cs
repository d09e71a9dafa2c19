using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Renladex.VPM.Client.UIHelperClasses.Plugins
{
    /// <summary>A plug-in class found by discovery.</summary>
    public class PlugIn
    {
        private readonly Type _type;

        public PlugIn(Type type)
        {
            _type = type;
        }

        /// <summary>Full name of the plug-in class.</summary>
        public string ClassName => _type.FullName;

        /// <summary>File of the assembly that holds the class.</summary>
        public string AssemblyPath => _type.Assembly.Location;

        /// <summary>A new instance made with the class's parameterless constructor.</summary>
        public object CreateInstance()
        {
            return Activator.CreateInstance(_type);
        }

        /// <summary>A new form made with the class's constructor that takes the form descriptor.</summary>
        public Form CreateInstance(MYOB.CSSInterface.FrameworkForm frameworkForm)
        {
            return (Form)Activator.CreateInstance(_type, frameworkForm);
        }
    }

    /// <summary>The plug-ins of one framework interface or base class, by class full name.</summary>
    public class PlugIns : DictionaryBase
    {
        public PlugIn this[string className]
        {
            get => (PlugIn)Dictionary[className];
            set => Dictionary[className] = value;
        }

        public void Add(string className, PlugIn plugIn)
        {
            Dictionary.Add(className, plugIn);
        }

        public bool Contains(string className)
        {
            return Dictionary.Contains(className);
        }
    }

    /// <summary>
    /// The plug-in registry: every public, concrete class in the assemblies of the program's folder (the program
    /// included) that implements an interface or derives from a class of the framework's plug-in namespaces
    /// (MYOB.CSSInterface, MYOB.CSS, MYOB.CSSTaskManagement) declared in another assembly. Looked up by the
    /// interface's or base class's full name; a name with no plug-ins gives an empty collection. Discovery runs on a background thread; look-ups wait for it.
    /// </summary>
    public class HomePageApplets
    {
        private static readonly string[] PlugInNamespaces = { "MYOB.CSSInterface", "MYOB.CSS", "MYOB.CSSTaskManagement" };

        private readonly object _lock = new object();
        private Dictionary<string, PlugIns> _byInterface = new Dictionary<string, PlugIns>(StringComparer.Ordinal);
        private Thread _search;

        /// <summary>Starts discovery on a background thread (once; later calls do nothing).</summary>
        public void BeginSearch()
        {
            lock (_lock)
            {
                if (_search != null)
                    return;
                _search = new Thread(Search) { IsBackground = true, Name = "Plug-in discovery" };
                _search.Start();
            }
        }

        /// <summary>Returns once discovery is complete (starting it if nobody has).</summary>
        public void BlockUntilSearchComplete()
        {
            BeginSearch();
            if (Thread.CurrentThread != _search)
                _search.Join();
        }

        /// <summary>The plug-ins of an interface or base class, by its full name; never null.</summary>
        public PlugIns this[string interfaceName]
        {
            get
            {
                BlockUntilSearchComplete();
                return _byInterface.TryGetValue(interfaceName ?? string.Empty, out var plugIns) ? plugIns : new PlugIns();
            }
        }

        /// <summary>"interface: class (assembly)" for every plug-in found.</summary>
        internal IEnumerable<string> Describe()
        {
            BlockUntilSearchComplete();
            foreach (var entry in _byInterface.OrderBy(e => e.Key))
                foreach (DictionaryEntry plugIn in entry.Value)
                    yield return entry.Key + ": " + plugIn.Key + " (" + ((PlugIn)plugIn.Value).AssemblyPath + ")";
        }

        private void Search()
        {
            var found = new Dictionary<string, PlugIns>(StringComparer.Ordinal);
            foreach (var assembly in AssembliesInProgramFolder().Distinct())
            {
                foreach (var type in ExportedTypes(assembly))
                {
                    if (!type.IsClass || type.IsAbstract || type.IsGenericTypeDefinition || type.FullName == null)
                        continue;
                    foreach (var pluginPoint in PluginPoints(type))
                    {
                        var key = pluginPoint.FullName;
                        if (!found.TryGetValue(key, out var plugIns))
                            found[key] = plugIns = new PlugIns();
                        if (!plugIns.Contains(type.FullName))
                            plugIns.Add(type.FullName, new PlugIn(type));
                    }
                }
            }
            _byInterface = found;
            LocalSettings.WriteTraceItem("Plug-in search complete: " + found.Sum(f => f.Value.Count) + " plug-in registrations");
        }

        /// <summary>The framework interfaces and base classes the type implements, declared outside the type's assembly.</summary>
        private static IEnumerable<Type> PluginPoints(Type type)
        {
            var points = new List<Type>();
            try
            {
                for (var b = type.BaseType; b != null; b = b.BaseType)
                    points.Add(b);
                points.AddRange(type.GetInterfaces());
            }
            catch (Exception)
            {
                // a base type in an assembly that is not here: not a usable plug-in
                return Enumerable.Empty<Type>();
            }
            return points.Where(p => p.Assembly != type.Assembly && PlugInNamespaces.Contains(p.Namespace));
        }

        private static IEnumerable<Assembly> AssembliesInProgramFolder()
        {
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            var own = typeof(HomePageApplets).Assembly;
            yield return own;
            var files = Directory.GetFiles(folder, "*.dll").Concat(Directory.GetFiles(folder, "*.exe"));
            foreach (var file in files.OrderBy(f => f, StringComparer.Ordinal))
            {
                if (string.Equals(Path.GetFullPath(file), Path.GetFullPath(own.Location), StringComparison.OrdinalIgnoreCase))
                    continue;
                Assembly assembly;
                try
                {
                    assembly = Assembly.LoadFrom(file);
                }
                catch (Exception)
                {
                    continue; // not a .NET assembly, or one that cannot load here
                }
                yield return assembly;
            }
        }

        private static IEnumerable<Type> ExportedTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetExportedTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null && t.IsPublic);
            }
            catch (Exception)
            {
                return Enumerable.Empty<Type>();
            }
        }
    }
}
