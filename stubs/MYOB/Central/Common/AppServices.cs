// Stand-in for MYOB.Central.Common.AppServices: message boxes, branding resources, runtime paths, app.config settings
// and the unhandled-exception window, on plain WinForms/.NET.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace MYOB.Central.Common.AppServices
{
    /// <summary>Modal message boxes. Errors are also written to the log.</summary>
    public static class MessageService
    {
        public static string DefaultCaption { get { return RuntimeWrapper.ProductName; } }

        public static void ShowError(Exception ex) { ShowError(null, null, ex, null, null); }
        public static void ShowError(Exception ex, string message) { ShowError(null, null, ex, message, null); }
        public static void ShowError(string message) { ShowError(null, message, null); }
        public static void ShowError(string message, string caption) { ShowError(null, message, caption); }

        public static void ShowError(IWin32Window owner, string message, string caption)
        {
            Logger.Instance.Error(message);
            Show(owner, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Shows message (or the exception's message) with the exception's details; logs both.</summary>
        public static void ShowError(IWin32Window owner, object source, Exception ex, string message, string caption)
        {
            string text = string.IsNullOrEmpty(message) ? (ex == null ? string.Empty : ex.Message) : message;
            if (ex != null && !string.IsNullOrEmpty(message)) text += Environment.NewLine + Environment.NewLine + ex.Message;
            string origin = source == null ? null : (source as string ?? source.GetType().FullName);
            Logger.Instance.Error(origin ?? "MessageService", text, ex);
            Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowMessage(string message) { ShowMessage(null, message, null); }
        public static void ShowMessage(string message, string caption) { ShowMessage(null, message, caption); }
        public static void ShowMessage(IWin32Window owner, string message, string caption)
        {
            Show(owner, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowWarning(string message) { ShowWarning(null, message, null); }
        public static void ShowWarning(string message, string caption) { ShowWarning(null, message, caption); }
        public static void ShowWarning(IWin32Window owner, string message, string caption)
        {
            Logger.Instance.Warning(message);
            Show(owner, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static bool AskQuestion(string question) { return AskQuestion(null, question, null); }
        public static bool AskQuestion(string question, string caption) { return AskQuestion(null, question, caption); }
        public static bool AskQuestion(IWin32Window owner, string question, string caption)
        {
            return Show(owner, question, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        private static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            caption = string.IsNullOrEmpty(caption) ? DefaultCaption : caption;
            return owner == null
                ? MessageBox.Show(text ?? string.Empty, caption, buttons, icon)
                : MessageBox.Show(owner, text ?? string.Empty, caption, buttons, icon);
        }
    }

    /// <summary>
    /// Named resource sets (branding pictures, icons), read from image files under the resource folder
    /// ("&lt;folder&gt;/&lt;set&gt;/&lt;name&gt;.png" or "&lt;folder&gt;/&lt;set&gt;.&lt;name&gt;.png").
    /// A picture nobody supplies is a plain generated placeholder, never null.
    /// </summary>
    public static class ResourceService
    {
        private static readonly string[] ImageExtensions = { ".png", ".bmp", ".jpg", ".jpeg", ".gif" };
        private static readonly Dictionary<string, Bitmap> _bitmaps = new Dictionary<string, Bitmap>(StringComparer.OrdinalIgnoreCase);
        private static string _folder;

        /// <summary>Remembers the folder of local resource files; a missing folder just means there are none.</summary>
        public static void InitializeService(string resourceFolder)
        {
            lock (_bitmaps)
            {
                _folder = resourceFolder;
                _bitmaps.Clear();
            }
        }

        /// <summary>A copy of the picture (callers change and dispose what they get; the loaded original stays cached).</summary>
        public static Bitmap GetCustomBitmap(string setName, string name)
        {
            string key = setName + "/" + name;
            lock (_bitmaps)
            {
                Bitmap bitmap;
                if (!_bitmaps.TryGetValue(key, out bitmap))
                {
                    bitmap = FromFolder(setName, name) ?? Placeholder();
                    _bitmaps[key] = bitmap;
                }
                return new Bitmap(bitmap);
            }
        }

        public static Icon GetCustomIcon(string setName, string name)
        {
            string file = FindFile(setName, name, new[] { ".ico" });
            if (file != null)
            {
                try { return new Icon(file); } catch (Exception) { }
            }
            using (var bitmap = new Bitmap(GetCustomBitmap(setName, name), new Size(32, 32)))
                return Icon.FromHandle(bitmap.GetHicon());
        }

        private static Bitmap FromFolder(string setName, string name)
        {
            string file = FindFile(setName, name, ImageExtensions);
            if (file == null) return null;
            try
            {
                using (var stream = new MemoryStream(File.ReadAllBytes(file)))
                    return new Bitmap(stream);
            }
            catch (Exception) { return null; }
        }

        private static string FindFile(string setName, string name, string[] extensions)
        {
            if (string.IsNullOrEmpty(_folder) || !Directory.Exists(_folder)) return null;
            foreach (string extension in extensions)
            {
                string nested = Path.Combine(Path.Combine(_folder, setName), name + extension);
                if (File.Exists(nested)) return nested;
                string flat = Path.Combine(_folder, setName + "." + name + extension);
                if (File.Exists(flat)) return flat;
            }
            return null;
        }

        /// <summary>A plain picture standing in for a missing one: a blank soft gradient.</summary>
        private static Bitmap Placeholder()
        {
            var bitmap = new Bitmap(400, 120);
            using (var g = Graphics.FromImage(bitmap))
            using (var brush = new LinearGradientBrush(new Rectangle(0, 0, bitmap.Width, bitmap.Height), Color.FromArgb(240, 244, 250), Color.FromArgb(200, 212, 232), LinearGradientMode.Vertical))
                g.FillRectangle(brush, 0, 0, bitmap.Width, bitmap.Height);
            return bitmap;
        }
    }

    /// <summary>Facts about the running program.</summary>
    public static class RuntimeWrapper
    {
        private static Assembly MainAssembly { get { return Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly(); } }

        /// <summary>The folder the program runs from.</summary>
        public static string ApplicationRootPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar); }
        }

        /// <summary>The entry assembly's product version (informational, else file, else assembly version).</summary>
        public static string ProductVersion
        {
            get
            {
                Assembly assembly = MainAssembly;
                var info = (AssemblyInformationalVersionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyInformationalVersionAttribute));
                if (info != null && !string.IsNullOrEmpty(info.InformationalVersion)) return info.InformationalVersion;
                var file = (AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyFileVersionAttribute));
                if (file != null && !string.IsNullOrEmpty(file.Version)) return file.Version;
                return assembly.GetName().Version.ToString();
            }
        }

        public static string ProductName
        {
            get
            {
                var product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(MainAssembly, typeof(AssemblyProductAttribute));
                return product != null && !string.IsNullOrEmpty(product.Product) ? product.Product : MainAssembly.GetName().Name;
            }
        }

        /// <summary>The per-user log file: &lt;local application data&gt;/MYOB/&lt;program&gt;/Logs/&lt;program&gt;.log.</summary>
        public static string DefaultLogFileFullPath
        {
            get
            {
                string root = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                if (string.IsNullOrEmpty(root)) root = Path.GetTempPath();
                string name = MainAssembly.GetName().Name;
                return Path.Combine(Path.Combine(Path.Combine(Path.Combine(root, "MYOB"), name), "Logs"), name + ".log");
            }
        }
    }

    /// <summary>Typed reads of app.config appSettings, falling back to a default when the key is missing or unreadable.</summary>
    public static class AppSettingsWrapper
    {
        public static T Get<T>(string key, T defaultValue)
        {
            string text;
            try { text = ConfigurationManager.AppSettings[key]; }
            catch (ConfigurationErrorsException) { return defaultValue; }
            if (text == null) return defaultValue;
            try
            {
                Type type = typeof(T);
                if (type == typeof(string)) return (T)(object)text;
                if (type.IsEnum) return (T)Enum.Parse(type, text.Trim(), true);
                TypeConverter converter = TypeDescriptor.GetConverter(type);
                return (T)converter.ConvertFromString(null, CultureInfo.InvariantCulture, text.Trim());
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }
    }

    public static class EnvironmentHelper
    {
        /// <summary>The folder the program was deployed to (where bmml.txt and other switches are looked for).</summary>
        public static string DeployFolder { get { return RuntimeWrapper.ApplicationRootPath; } }
    }

    public static class FileSysUtility
    {
        /// <summary>Joins path parts, skipping empty ones.</summary>
        public static string Combine(params string[] parts)
        {
            string result = string.Empty;
            foreach (string part in parts)
            {
                if (string.IsNullOrEmpty(part)) continue;
                result = result.Length == 0 ? part : Path.Combine(result, part);
            }
            return result;
        }
    }

    /// <summary>Catches exceptions nobody handled: logs them and shows them in an error box.</summary>
    public static class ExceptionWindow
    {
        private static bool _registered;

        public static void RegisterHandlersForUnhandledExceptions()
        {
            if (_registered) return;
            _registered = true;
            try { Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException); }
            catch (InvalidOperationException) { /* a window already exists: keep the current mode */ }
            Application.ThreadException += (sender, e) => Show(e.Exception);
            AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
                Logger.Instance.Fatal("Unhandled exception", e.ExceptionObject as Exception);
        }

        public static void Show(Exception ex)
        {
            Logger.Instance.Fatal("Unhandled exception", ex);
            string text = ex == null ? string.Empty : ex.Message + Environment.NewLine + Environment.NewLine + ex;
            MessageBox.Show(text, RuntimeWrapper.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
