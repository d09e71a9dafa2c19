// Stand-in for the Janus GridEX rows and cells: GridEXRow, GridEXCell, their collections and the grid's event args.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;

namespace Janus.Windows.GridEX
{
    // One row of the grid: a record (its bound item), a child record, or the filter row.
    internal class RowEntry
    {
        public object Item;
        public GridEXTable Table;
        public RowType Type = RowType.Record;
        public RowEntry Parent;
        public int Level;
        public bool Expanded;
        public List<RowEntry> Children;
        public readonly Dictionary<string, CellData> Cells = new Dictionary<string, CellData>(StringComparer.OrdinalIgnoreCase);
        public GridEXFormatStyle RowStyle;
        public System.Windows.Forms.DataGridViewRow View;
        // Values of the cells the user changed since the row was entered (put back if UpdatingRecord is cancelled).
        public Dictionary<GridEXColumn, object> Original;

        public CellData Cell(string key)
        {
            if (!Cells.TryGetValue(key, out var c)) Cells[key] = c = new CellData();
            return c;
        }
    }

    internal class CellData
    {
        public bool HasValue;
        public object Value;
        public string Text;   // the text shown in place of the value (set while formatting the row)
        public Image Image;
        public int ImageIndex = -1;
        public string ToolTipText;
        public GridEXFormatStyle FormatStyle;
    }

    public class GridEXRow
    {
        internal readonly GridEX grid;
        internal readonly RowEntry entry;
        internal GridEXRow(GridEX grid, RowEntry entry) { this.grid = grid; this.entry = entry; Cells = new GridEXCellCollection(this); }

        public RowType RowType => entry.Type;
        public GridEXTable Table => entry.Table;
        // The bound item: a DataRowView when bound to a DataTable, DataView or DataSet.
        public object DataRow => entry.Item;
        public GridEXCellCollection Cells { get; }
        // Position among the shown rows (GridEX.filterRowPosition for the filter row, -1 if not shown).
        public int Position => grid.PositionOf(entry);
        public int RowIndex => Position;
        public int Children => grid.ChildEntries(entry).Count;
        public GridEXRow[] GetChildRows() => grid.ChildEntries(entry).ConvertAll(e => new GridEXRow(grid, e)).ToArray();
        public GridEXRow Parent => entry.Parent == null ? null : new GridEXRow(grid, entry.Parent);
        public bool Expanded { get => entry.Expanded; set { if (entry.Expanded != value) { entry.Expanded = value; grid.ShowRows(); } } }
        public bool IsChecked { get => grid.IsChecked(entry); set => grid.SetChecked(entry, value); }
        public RowCheckState CheckState { get => IsChecked ? RowCheckState.Checked : RowCheckState.Unchecked; set => IsChecked = value == RowCheckState.Checked; }
        public GridEXFormatStyle RowStyle { get => entry.RowStyle; set { entry.RowStyle = value; grid.PaintRow(entry); } }
        public bool BeginEdit() => true;
        public bool EndEdit() { grid.UpdateData(); return true; }
        public void Delete() => grid.DeleteEntry(entry);

        public override bool Equals(object obj) => obj is GridEXRow r && r.entry == entry;
        public override int GetHashCode() => entry.GetHashCode();
    }

    public class GridEXCell
    {
        readonly GridEXRow row;
        internal GridEXCell(GridEXRow row, GridEXColumn column) { this.row = row; Column = column; }
        public GridEXColumn Column { get; }
        public GridEXRow Row => row;
        public object Value { get => row.grid.GetCellValue(row.entry, Column); set => row.grid.SetCellValue(row.entry, Column, value); }
        public string Text { get => row.grid.GetCellText(row.entry, Column); set { Data.Text = value; row.grid.PaintRow(row.entry); } }
        public Image Image { get => Data.Image; set { Data.Image = value; row.grid.PaintRow(row.entry); } }
        public int ImageIndex { get => Data.ImageIndex; set { Data.ImageIndex = value; row.grid.PaintRow(row.entry); } }
        public string ToolTipText { get => Data.ToolTipText ?? ""; set { Data.ToolTipText = value; row.grid.PaintRow(row.entry); } }
        public GridEXFormatStyle FormatStyle { get => Data.FormatStyle; set { Data.FormatStyle = value; row.grid.PaintRow(row.entry); } }
        public bool DataChanged => false;
        CellData Data => row.entry.Cell(Column.Key);
    }

    public class GridEXCellCollection : IEnumerable<GridEXCell>
    {
        readonly GridEXRow row;
        internal GridEXCellCollection(GridEXRow row) { this.row = row; }
        GridEXTable Table => row.Table ?? row.grid.RootTable;
        public int Count => Table == null ? 0 : Table.Columns.Count;
        public GridEXCell this[int index] => new GridEXCell(row, Table.Columns[index]);
        // Null when the table has no column with the key (case ignored).
        public GridEXCell this[string key] { get { var c = Table?.Columns[key]; return c == null ? null : new GridEXCell(row, c); } }
        public GridEXCell this[GridEXColumn column] => new GridEXCell(row, column);
        public IEnumerator<GridEXCell> GetEnumerator()
        {
            if (Table == null) yield break;
            foreach (var c in Table.Columns) yield return new GridEXCell(row, c);
        }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GridEXSelectedItem
    {
        readonly GridEXRow row;
        internal GridEXSelectedItem(GridEXRow row) { this.row = row; }
        public RowType RowType => row.RowType;
        public int Position => row.Position;
        public GridEXRow GetRow() => row;
    }

    public class GridEXSelectedItemCollection : IEnumerable<GridEXSelectedItem>
    {
        readonly List<GridEXSelectedItem> items;
        internal GridEXSelectedItemCollection(List<GridEXSelectedItem> items) { this.items = items; }
        public int Count => items.Count;
        public GridEXSelectedItem this[int index] => items[index];
        public IEnumerator<GridEXSelectedItem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class RowLoadEventArgs : EventArgs
    {
        public RowLoadEventArgs(GridEXRow row) { Row = row; }
        public GridEXRow Row { get; }
    }
    public delegate void RowLoadEventHandler(object sender, RowLoadEventArgs e);

    public class RowActionEventArgs : EventArgs
    {
        public RowActionEventArgs(GridEXRow row) { Row = row; }
        public GridEXRow Row { get; }
    }
    public delegate void RowActionEventHandler(object sender, RowActionEventArgs e);

    public class RowCheckStateChangeEventArgs : EventArgs
    {
        public RowCheckStateChangeEventArgs(GridEXRow row, RowCheckState state) { Row = row; CheckState = state; }
        public GridEXRow Row { get; }
        public RowCheckState CheckState { get; }
    }
    public delegate void RowCheckStateChangeEventHandler(object sender, RowCheckStateChangeEventArgs e);

    public class ColumnActionEventArgs : EventArgs
    {
        public ColumnActionEventArgs(GridEXColumn column) { Column = column; }
        public GridEXColumn Column { get; }
    }
    public delegate void ColumnActionEventHandler(object sender, ColumnActionEventArgs e);

    public class UpdatingCellEventArgs : CancelEventArgs
    {
        public UpdatingCellEventArgs(GridEXColumn column, object initialValue, object value) { Column = column; InitialValue = initialValue; Value = value; }
        public GridEXColumn Column { get; }
        public object InitialValue { get; }
        public object Value { get; set; }
    }
    public delegate void UpdatingCellEventHandler(object sender, UpdatingCellEventArgs e);

    public class EditingCellEventArgs : CancelEventArgs
    {
        public EditingCellEventArgs(GridEXColumn column, object value) { Column = column; Value = value; }
        public GridEXColumn Column { get; }
        public object Value { get; }
    }
    public delegate void EditingCellEventHandler(object sender, EditingCellEventArgs e);
}
