// Stand-in for the Crownwood DotNetMagic popup menu: PopupMenu/MenuCommand shown on a ContextMenuStrip.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Menus
{
    /// <summary>An item of a PopupMenu.</summary>
    public class MenuCommand
    {
        public MenuCommand()
        {
        }

        public MenuCommand(string text)
        {
            Text = text;
        }

        public string Text { get; set; }

        public bool Visible { get; set; } = true;
    }

    public class MenuCommandCollection
    {
        private readonly List<MenuCommand> commands = new List<MenuCommand>();

        public int Count => commands.Count;

        public MenuCommand this[int index] => commands[index];

        public void AddRange(MenuCommand[] values) => commands.AddRange(values.Where(c => c != null));

        internal IEnumerable<MenuCommand> Items => commands;
    }

    /// <summary>A context menu shown at a screen point; TrackPopup waits until it closes.</summary>
    public class PopupMenu
    {
        private ContextMenuStrip strip;

        public MenuCommandCollection MenuCommands { get; } = new MenuCommandCollection();

        /// <summary>Shows the visible commands at <paramref name="screenPos"/> and returns the one clicked, or null.</summary>
        public MenuCommand TrackPopup(Point screenPos)
        {
            MenuCommand chosen = null;
            using (strip = new ContextMenuStrip())
            {
                foreach (MenuCommand command in MenuCommands.Items.Where(c => c.Visible))
                {
                    MenuCommand current = command;
                    if (current.Text == "-")
                        strip.Items.Add(new ToolStripSeparator());
                    else
                        strip.Items.Add(current.Text, null, (s, e) => chosen = current);
                }
                if (strip.Items.Count == 0)
                    return null;
                bool open = true;
                strip.Closed += (s, e) => open = false;
                strip.Show(screenPos);
                strip.Capture = true;   // a popup takes the mouse: under Mono the control whose MouseUp opened it still holds it
                while (open && !strip.IsDisposed)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                // The click handler runs after Closed on some platforms: let it arrive.
                Application.DoEvents();
            }
            strip = null;
            return chosen;
        }
    }
}
