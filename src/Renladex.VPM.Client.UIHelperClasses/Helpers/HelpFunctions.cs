using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MYOB.CSSInterface;

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>
    /// Context help. Topics are HTML pages in the Help folder beside the program, named after the help name of the form
    /// (its HelpName() when it has one, else its type name); index.htm is the contents page. A page is opened with the
    /// desktop's browser; when there is none, the user is told which topic was asked for.
    /// </summary>
    public static class HelpFunctions
    {
        private static string HelpFolder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help");

        /// <summary>The help name of a form: its alternative help name, else its full type name.</summary>
        public static string GetDirectHelpName(Form form)
        {
            if (form == null) return "";
            var alternative = form as ICSSAlternativeHelpName;
            string name = alternative?.HelpName();
            return string.IsNullOrEmpty(name) ? form.GetType().FullName : name;
        }

        /// <summary>Shows the topic of a help name (a form's type name or HelpName()). Always handles the key.</summary>
        public static bool ShowHelp(string helpName, bool isModal = false)
        {
            if (string.IsNullOrEmpty(helpName))
            {
                ShowHelpWindowForTag(null, isModal);
                return true;
            }
            string page = TopicPage(helpName);
            if (page != null) DocumentCreation.OpenWithDesktop(page);
            else NoHelp(helpName);
            return true;
        }

        /// <summary>F1 on a control or form: shows the topic of the form it sits on.</summary>
        public static bool ShowHelp(object keyDownSender, bool isModal = false)
        {
            var control = keyDownSender as Control;
            Form form = control as Form ?? control?.FindForm();
            return ShowHelp(GetDirectHelpName(form), isModal);
        }

        /// <summary>Shows the topic for a help tag, or the contents page when the tag is empty.</summary>
        public static void ShowHelpWindowForTag(string helpTag, bool isModal = false)
        {
            string page = string.IsNullOrEmpty(helpTag) ? ExistingPage("index") : TopicPage(helpTag);
            if (page != null) DocumentCreation.OpenWithDesktop(page);
            else NoHelp(string.IsNullOrEmpty(helpTag) ? LocalSettings.VPMRSForms.GetString("Help.Contents.Text") : helpTag);
        }

        /// <summary>The page of a topic: the full name, then the name less its last parts (frmWizard.Client → frmWizard).</summary>
        private static string TopicPage(string helpName)
        {
            string[] parts = helpName.Split('.');
            for (int n = parts.Length; n > 0; n--)
            {
                string page = ExistingPage(string.Join(".", parts.Take(n)));
                if (page != null) return page;
            }
            return null;
        }

        private static string ExistingPage(string name)
        {
            foreach (string ext in new[] { ".htm", ".html" })
            {
                string file = Path.Combine(HelpFolder, name + ext);
                if (File.Exists(file)) return file;
            }
            return null;
        }

        private static void NoHelp(string topic)
        {
            MessageBox.Show(string.Format(LocalSettings.VPMRSErrors.GetString("Help.NotInstalled.Message"), topic),
                            LocalSettings.VPMRSErrors.GetString("Help.NotInstalled.Caption"),
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
