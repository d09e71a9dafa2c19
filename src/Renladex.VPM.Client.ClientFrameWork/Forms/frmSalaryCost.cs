using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork
{
    /// <summary>
    /// The employee wizard's salary page: annual salary, hours per week (from the stationing step) and weeks per year
    /// give the cost per hour, which the user may override.
    /// </summary>
    public class frmSalaryCost : frmBase
    {
        private readonly TextBox txtSalary = new TextBox(), txtHoursPerWeek = new TextBox(), txtWeeksPerYear = new TextBox { Text = "52" },
                                 txtCostPerHour = new TextBox();
        private bool _costEdited;

        public frmSalaryCost() : this("0.00") { }

        public frmSalaryCost(string hoursPerWeek)
        {
            ClientSize = new Size(360, 130);
            int top = 8;
            foreach (var (key, box) in new[] { ("frmSalaryCost.lblSalary.Text", txtSalary), ("frmSalaryCost.lblHoursPerWeek.Text", txtHoursPerWeek),
                                              ("frmSalaryCost.lblWeeksPerYear.Text", txtWeeksPerYear), ("frmSalaryCost.lblCostPerHour.Text", txtCostPerHour) })
            {
                Controls.Add(new Label { Text = LocalSettings.VPMRSForms.GetString(key), Location = new Point(8, top + 3), AutoSize = true });
                box.Location = new Point(180, top);
                box.Width = 120;
                box.TextAlign = HorizontalAlignment.Right;
                Controls.Add(box);
                top += 28;
            }
            RefreshHours(hoursPerWeek);
            txtSalary.TextChanged += (s, e) => Recalculate();
            txtHoursPerWeek.TextChanged += (s, e) => Recalculate();
            txtWeeksPerYear.TextChanged += (s, e) => Recalculate();
            txtCostPerHour.KeyPress += (s, e) => _costEdited = true;
        }

        /// <summary>Takes the hours per week the stationing step now holds and recalculates the cost.</summary>
        public void RefreshHours(string hoursPerWeek)
        {
            txtHoursPerWeek.Text = Number(hoursPerWeek).ToString("0.00");
            Recalculate();
        }

        private void Recalculate()
        {
            if (_costEdited) return;
            decimal hours = Number(txtHoursPerWeek.Text) * Number(txtWeeksPerYear.Text);
            txtCostPerHour.Text = hours > 0 ? Math.Round(Number(txtSalary.Text) / hours, 2).ToString("0.00") : "0.00";
        }

        private static decimal Number(string text)
        {
            decimal value;
            return decimal.TryParse((text ?? "").Replace(NumberFormatInfo.CurrentInfo.CurrencySymbol, "").Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out value) ? value : 0m;
        }

        /// <summary>Writes &lt;SalaryCost&gt;&lt;Table Salary HoursPerWeek WeeksPerYear CostPerHour/&gt;&lt;/SalaryCost&gt; (invariant numbers).</summary>
        public void GetSalaryCostXml(XmlTextWriter xw)
        {
            xw.WriteStartElement("SalaryCost");
            xw.WriteStartElement("Table");
            xw.WriteAttributeString("Salary", Number(txtSalary.Text).ToString(CultureInfo.InvariantCulture));
            xw.WriteAttributeString("HoursPerWeek", Number(txtHoursPerWeek.Text).ToString(CultureInfo.InvariantCulture));
            xw.WriteAttributeString("WeeksPerYear", Number(txtWeeksPerYear.Text).ToString(CultureInfo.InvariantCulture));
            xw.WriteAttributeString("CostPerHour", Number(txtCostPerHour.Text).ToString(CultureInfo.InvariantCulture));
            xw.WriteEndElement();
            xw.WriteEndElement();
        }
    }
}
