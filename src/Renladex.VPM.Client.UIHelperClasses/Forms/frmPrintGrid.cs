using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using MYOB.CSSInterface;
using Renladex.VPM.Client.UIHelperClasses.FormFactory.UIHelperClasses;

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>Prints the visible columns and rows of a grid under a title, through the print preview.</summary>
    public class frmPrintGrid : frmBase, ICSSDisplayModalForm
    {
        private readonly frmJanusPrint _descriptor;
        private List<string[]> _lines;
        private int _nextLine;

        public frmPrintGrid(frmJanusPrint descriptor)
        {
            _descriptor = descriptor;
        }

        public int CollectionID { get; set; }

        public SideBarGroups Register() => null;

        public void CloseForm(object sender, CSSCancelEventArgs e) => Close();

        public PropertyBag Display()
        {
            _lines = Lines(_descriptor.Grid);
            using (var document = new PrintDocument { DocumentName = _descriptor.Title })
            using (var preview = new PrintPreviewDialog { Document = document, Width = 900, Height = 700 })
            {
                document.BeginPrint += (s, e) => _nextLine = 1;
                document.PrintPage += PrintPage;
                preview.ShowDialog();
            }
            return null;
        }

        private static List<string[]> Lines(GridEX grid)
        {
            var columns = grid.RootTable.Columns.Cast<GridEXColumn>().Where(c => c.Visible && !string.IsNullOrEmpty(c.DataMember)).OrderBy(c => c.Position).ToList();
            DataView rows = grid.DataSource is DataView v ? v : grid.DataSource is DataTable t ? t.DefaultView
                          : grid.DataSource is DataSet ds && ds.Tables.Count > 0 ? (ds.Tables.Contains(grid.DataMember ?? "") ? ds.Tables[grid.DataMember] : ds.Tables[0]).DefaultView : null;
            var lines = new List<string[]> { columns.Select(c => string.IsNullOrEmpty(c.Caption) ? c.Key : c.Caption).ToArray() };
            if (rows != null)
            {
                columns = columns.Where(c => rows.Table.Columns.Contains(c.DataMember)).ToList();
                lines[0] = columns.Select(c => string.IsNullOrEmpty(c.Caption) ? c.Key : c.Caption).ToArray();
                foreach (DataRowView row in rows)
                    lines.Add(columns.Select(c => Convert.ToString(UIHelperClass.NZ(row[c.DataMember], ""))).ToArray());
            }
            return lines;
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            using (var font = new Font("Microsoft Sans Serif", 8.5f))
            using (var bold = new Font(font, FontStyle.Bold))
            using (var titleFont = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold))
            {
                RectangleF area = e.MarginBounds;
                float y = area.Top;
                e.Graphics.DrawString(_descriptor.Title, titleFont, Brushes.Black, area.Left, y);
                y += titleFont.GetHeight(e.Graphics) + 6;
                int columns = Math.Max(1, _lines[0].Length);
                float width = area.Width / columns, height = font.GetHeight(e.Graphics) + 2;
                var format = new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
                DrawLine(e.Graphics, _lines[0], bold, area.Left, y, width, height, format);
                y += height + 2;
                while (_nextLine < _lines.Count && y + height <= area.Bottom)
                {
                    DrawLine(e.Graphics, _lines[_nextLine++], font, area.Left, y, width, height, format);
                    y += height;
                }
                e.HasMorePages = _nextLine < _lines.Count;
            }
        }

        private static void DrawLine(Graphics g, string[] cells, Font font, float left, float top, float width, float height, StringFormat format)
        {
            for (int i = 0; i < cells.Length; i++)
                g.DrawString(cells[i], font, Brushes.Black, new RectangleF(left + i * width, top, width - 4, height), format);
        }
    }
}
