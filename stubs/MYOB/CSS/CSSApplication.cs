// Stand-in for MYOB.CSS.CSSApplication: the base class of a product plug-in that follows the application's life
// (start-up, log-in, log-out, shut-down). The host calls the Fire* methods; the plug-in handles the events.
using System;
using System.Reflection;

namespace MYOB.CSS
{
    public abstract class CSSApplication
    {
        public event EventHandler Startup;
        public event EventHandler LogIn;
        public event EventHandler LogOut;
        public event EventHandler Shutdown;

        /// <summary>The plug-in product's version: its assembly's informational or file version, else its assembly version.</summary>
        public virtual string ProductVersion
        {
            get
            {
                Assembly assembly = GetType().Assembly;
                var info = (AssemblyInformationalVersionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyInformationalVersionAttribute));
                if (info != null && !string.IsNullOrEmpty(info.InformationalVersion)) return info.InformationalVersion;
                var file = (AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyFileVersionAttribute));
                if (file != null && !string.IsNullOrEmpty(file.Version)) return file.Version;
                return assembly.GetName().Version.ToString();
            }
        }

        public void FireStartup() { OnStartup(EventArgs.Empty); }
        public void FireLogIn() { OnLogIn(EventArgs.Empty); }
        public void FireLogOut() { OnLogOut(EventArgs.Empty); }
        public void FireShutdown() { OnShutdown(EventArgs.Empty); }

        protected virtual void OnStartup(EventArgs e) { Startup?.Invoke(this, e); }
        protected virtual void OnLogIn(EventArgs e) { LogIn?.Invoke(this, e); }
        protected virtual void OnLogOut(EventArgs e) { LogOut?.Invoke(this, e); }
        protected virtual void OnShutdown(EventArgs e) { Shutdown?.Invoke(this, e); }
    }
}
