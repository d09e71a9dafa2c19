using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Renladex.VPM.Client.ClientFrameWork.Tests
{
    /// <summary>
    /// Answers the modal windows the program opens while a test runs, as a user would: a timer on the test's thread
    /// (it ticks inside every modal loop) hands each newly shown form to the test's handler, which fills it in and closes
    /// it. Message boxes are recorded with their text.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        private readonly Timer _timer = new Timer { Interval = 50 };
        private readonly Func<Form, bool> _handler;
        private readonly HashSet<Form> _handled = new HashSet<Form>();

        /// <summary>The message boxes shown, as "caption: text".</summary>
        public List<string> Messages { get; } = new List<string>();

        /// <param name="handler">Gets each form shown; returns true once it has dealt with it. Message boxes the handler
        /// leaves are answered with <paramref name="messageAnswer"/>.</param>
        public Dialogs(Func<Form, bool> handler = null, DialogResult messageAnswer = DialogResult.OK)
        {
            _handler = handler ?? (f => false);
            _timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Visible || _handled.Contains(form)) continue;
                    var text = MessageText(form);
                    if (text != null)
                    {
                        _handled.Add(form);
                        Messages.Add(form.Text + ": " + text);
                        if (!_handler(form)) { form.DialogResult = messageAnswer; form.Close(); }
                    }
                    else if (_handler(form))
                    {
                        _handled.Add(form);
                    }
                    else if (form is MYOB.AF.UI.OnlineServiceNotAvailableForm)
                    {
                        // the online services' "can't be reached" answer (e.g. the activation an administrator is
                        // offered when the main window is first shown) is read and closed, as a message box is
                        _handled.Add(form);
                        Messages.Add(form.Text);
                        form.Close();
                    }
                }
            };
            _timer.Start();
        }

        /// <summary>The text of a message box, or null for any other form.</summary>
        public static string MessageText(Form form) =>
            form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string;

        /// <summary>Clicks the first button of the form (or its children) whose text is <paramref name="text"/>.</summary>
        public static void Click(Control root, string text)
        {
            var button = Find<Button>(root, b => b.Text.Replace("&", "") == text);
            if (button == null) throw new InvalidOperationException("No button " + text + " on " + root.Text);
            button.PerformClick();
        }

        /// <summary>Clicks the control with the pointer, as the user does (a disabled window ignores it), then gives the xdotool
        /// commands that follow (what is typed), and lets the program answer each.</summary>
        public static void Press(Control target, params string[] typed) => ClickAt(Middle(target), 1, 1, typed);

        /// <summary>Clicks the button with the pointer and leaves the click to the form's own message loop, which nothing else
        /// pumps (what the program then does, e.g. its end, runs as it does for the user); true, for a handler.</summary>
        public static bool PressLater(Button button)
        {
            var at = Middle(button);
            System.Diagnostics.Process.Start("xdotool", "mousemove " + at.X + " " + at.Y + " click 1").WaitForExit();
            return true;
        }

        private static System.Drawing.Point Middle(Control control) => control.PointToScreen(new System.Drawing.Point(control.Width / 2, control.Height / 2));

        /// <summary>Clicks the pointer there (button 1 left, 3 right; twice for a double click) as the user does, then gives the
        /// xdotool commands that follow (what is typed), and lets the program answer each.</summary>
        public static void ClickAt(System.Drawing.Point at, int mouseButton = 1, int clicks = 1, params string[] then)
        {
            foreach (var args in new[] { "mousemove " + at.X + " " + at.Y + " click --repeat " + clicks + " " + mouseButton }.Concat(then))
            {
                System.Diagnostics.Process.Start("xdotool", args).WaitForExit();
                for (var end = DateTime.Now.AddSeconds(1.5); DateTime.Now < end; System.Threading.Thread.Sleep(10)) Application.DoEvents();
            }
        }

        /// <summary>A point on the screen inside the cell of the grid's <paramref name="row"/> and <paramref name="column"/>.</summary>
        public static System.Drawing.Point CellOnScreen(Janus.Windows.GridEX.GridEX grid, int row, string column)
        {
            for (int y = 0; y < grid.Height; y += 2)
                for (int x = 0; x < grid.Width; x += 4)
                    if (grid.RowPositionFromPoint(x, y) == row && grid.ColumnFromPoint(x, y)?.Key == column) return grid.PointToScreen(new System.Drawing.Point(x + 10, y + 2));
            throw new InvalidOperationException("No cell " + column);
        }

        public static T Find<T>(Control root, Func<T, bool> match) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T t && match(t)) return t;
                var inner = Find(c, match);
                if (inner != null) return inner;
            }
            return null;
        }

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
        }
    }
}
