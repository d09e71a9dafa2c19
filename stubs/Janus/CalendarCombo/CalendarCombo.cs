// Stand-in for the Janus CalendarCombo: a DateTimePicker whose check box gives the empty (null) date.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.CalendarCombo
{
    public enum VisualStyle { Standard, Office2003, Office2007, VS2005 }

    public class CalendarFormatStyle { public Color BackColor { get; set; } public Color BackColorGradient { get; set; } public Color ForeColor { get; set; } }

    // The settings of the drop-down month calendar (kept; the picker's own calendar is shown).
    public class DropDownCalendarSettings
    {
        public DateTime FirstMonth { get; set; } = DateTime.Today;
        public Point Location { get; set; }
        public string Name { get; set; } = "";
        public Size Size { get; set; }
        public int TabIndex { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public CalendarFormatStyle HeaderFormatStyle { get; } = new CalendarFormatStyle();
    }

    public class CalendarCombo : DateTimePicker
    {
        public CalendarCombo() { Format = DateTimePickerFormat.Short; }
        public DropDownCalendarSettings DropDownCalendar { get; } = new DropDownCalendarSettings();
        public VisualStyle VisualStyle { get; set; }

        // Shows the check box that clears the date.
        public bool ShowNullButton { get => ShowCheckBox; set => ShowCheckBox = value; }

        // True while no date is chosen (the check box is clear).
        public bool IsNullDate
        {
            get => ShowCheckBox && !Checked;
            set
            {
                bool wasNull = IsNullDate;
                if (value) ShowCheckBox = true;
                if (ShowCheckBox) Checked = !value;
                if (value && !wasNull) NoneButtonClick?.Invoke(this, EventArgs.Empty);
            }
        }

        // Setting a date clears the null state.
        public new DateTime Value
        {
            get => base.Value;
            set { if (value < MinDate) value = MinDate; if (value > MaxDate) value = MaxDate; base.Value = value; if (ShowCheckBox) Checked = true; }
        }

        // Empty text (get or set) is the null date.
        public override string Text
        {
            get => IsNullDate ? "" : base.Text;
            set { if (string.IsNullOrEmpty(value)) IsNullDate = true; else if (DateTime.TryParse(value, out var d)) Value = d; }
        }

        public event EventHandler NoneButtonClick;
    }
}
