// Stand-in for Microsoft.VisualBasic.Interaction: MsgBox on a MessageBox, IIf, registry settings and CreateObject/GetObject.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Microsoft.VisualBasic
{
    public sealed partial class Interaction
    {
        private const string SettingsRoot = @"Software\VB and VBA Program Settings\";

        private Interaction()
        {
        }

        /// <summary>Shows a message box; the title defaults to the program's name.</summary>
        public static MsgBoxResult MsgBox(object Prompt, MsgBoxStyle Buttons = MsgBoxStyle.OkOnly, object Title = null)
        {
            string text = Prompt == null ? "" : CompilerServices.Conversions.ToString(Prompt);
            string caption = Title == null ? ProgramTitle() : CompilerServices.Conversions.ToString(Title);
            var buttons = (MessageBoxButtons)((int)Buttons & 0x7);
            MessageBoxIcon icon;
            switch ((int)Buttons & 0x70)
            {
                case (int)MsgBoxStyle.Critical: icon = MessageBoxIcon.Error; break;
                case (int)MsgBoxStyle.Question: icon = MessageBoxIcon.Question; break;
                case (int)MsgBoxStyle.Exclamation: icon = MessageBoxIcon.Warning; break;
                case (int)MsgBoxStyle.Information: icon = MessageBoxIcon.Information; break;
                default: icon = MessageBoxIcon.None; break;
            }
            MessageBoxDefaultButton defaultButton;
            switch ((int)Buttons & 0xF00)
            {
                case (int)MsgBoxStyle.DefaultButton2: defaultButton = MessageBoxDefaultButton.Button2; break;
                case (int)MsgBoxStyle.DefaultButton3: defaultButton = MessageBoxDefaultButton.Button3; break;
                default: defaultButton = MessageBoxDefaultButton.Button1; break;
            }
            return (MsgBoxResult)(int)MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }

        public static object IIf(bool Expression, object TruePart, object FalsePart) => Expression ? TruePart : FalsePart;

        /// <summary>Reads HKCU\Software\VB and VBA Program Settings\app\section, value key.</summary>
        public static string GetSetting(string AppName, string Section, string Key, string Default = "")
        {
            if (string.IsNullOrEmpty(AppName) || string.IsNullOrEmpty(Section) || string.IsNullOrEmpty(Key))
                throw new ArgumentException("AppName, Section and Key must be given.");
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SettingsRoot + AppName + "\\" + Section))
            {
                object value = key?.GetValue(Key);
                return value == null ? Default : value.ToString();
            }
        }

        /// <summary>
        /// Creates the COM object registered for a ProgID; a ProgID nothing registers is looked up among the loaded
        /// assemblies' types marked [ProgId("...")], so an in-process stand-in can answer for it.
        /// </summary>
        public static object CreateObject(string ProgId, string ServerName = "")
        {
            if (string.IsNullOrEmpty(ProgId))
                throw new Exception("Cannot create ActiveX component.");
            Type type = null;
            try
            {
                type = string.IsNullOrEmpty(ServerName) ? Type.GetTypeFromProgID(ProgId) : Type.GetTypeFromProgID(ProgId, ServerName);
            }
            catch (Exception ex) when (ex is NotImplementedException || ex is NotSupportedException || ex is COMException)
            {
            }
            type = type ?? FindProgIdType(ProgId);
            if (type == null)
                throw new Exception("Cannot create ActiveX component.");
            return Activator.CreateInstance(type);
        }

        /// <summary>
        /// With no path: the running instance of Class (error 429 when none runs). With "" as path: a new instance.
        /// With a path: the object a moniker names.
        /// </summary>
        public static object GetObject(string PathName = null, string Class = null)
        {
            try
            {
                if (string.IsNullOrEmpty(Class))
                    return Marshal.BindToMoniker(PathName);
                if (PathName == null)
                    return Marshal.GetActiveObject(Class);
                if (PathName.Length == 0)
                    return CreateObject(Class);
                return Marshal.BindToMoniker(PathName);
            }
            catch (Exception ex) when (ex is COMException || ex is NotImplementedException || ex is NotSupportedException || ex is EntryPointNotFoundException || ex is DllNotFoundException)
            {
                throw new Exception("Cannot create ActiveX component.", ex);
            }
        }

        private static Type FindProgIdType(string progId)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    types = ex.Types.Where(t => t != null).ToArray();
                }
                foreach (Type type in types)
                {
                    var attribute = (ProgIdAttribute)Attribute.GetCustomAttribute(type, typeof(ProgIdAttribute), false);
                    if (attribute != null && string.Equals(attribute.Value, progId, StringComparison.OrdinalIgnoreCase) && !type.IsAbstract)
                        return type;
                }
            }
            return null;
        }

        private static string ProgramTitle()
        {
            Assembly entry = Assembly.GetEntryAssembly();
            var title = entry == null ? null : (AssemblyTitleAttribute)Attribute.GetCustomAttribute(entry, typeof(AssemblyTitleAttribute));
            return !string.IsNullOrEmpty(title?.Title) ? title.Title : entry?.GetName().Name ?? "";
        }
    }
}
