// Stand-in for the Janus GridEX table model: GridEXTable, its columns, sort keys, groups and format styles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public class GridEXFormatStyle
    {
        public GridEXFormatStyle() { }
        public string Key { get; set; } = "";
        public Color BackColor { get; set; } = Color.Empty;
        public Color BackColorGradient { get; set; } = Color.Empty;
        public Janus.Windows.UI.BackgroundGradientMode BackgroundGradientMode { get; set; }
        public Color ForeColor { get; set; } = Color.Empty;
        public Font Font { get; set; }
        public TriState FontBold { get; set; }
        public TriState FontItalic { get; set; }
        public TriState FontUnderline { get; set; }
        public TriState FontStrikeout { get; set; }
        public TextAlignment TextAlignment { get; set; }

        // Copies what is set onto a WinForms cell style, starting from the given font.
        internal void ApplyTo(DataGridViewCellStyle style, Font baseFont)
        {
            if (BackColor != Color.Empty) style.BackColor = BackColor;
            if (ForeColor != Color.Empty) style.ForeColor = ForeColor;
            if (TextAlignment == TextAlignment.Near) style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            if (TextAlignment == TextAlignment.Center) style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            if (TextAlignment == TextAlignment.Far) style.Alignment = DataGridViewContentAlignment.MiddleRight;
            Font f = Font ?? style.Font ?? baseFont;
            if (f == null) return;
            FontStyle fs = f.Style;
            fs = Flag(fs, FontStyle.Bold, FontBold);
            fs = Flag(fs, FontStyle.Italic, FontItalic);
            fs = Flag(fs, FontStyle.Underline, FontUnderline);
            fs = Flag(fs, FontStyle.Strikeout, FontStrikeout);
            if (Font != null || fs != f.Style) style.Font = new Font(f, fs);
        }

        static FontStyle Flag(FontStyle fs, FontStyle bit, TriState t)
        {
            if (t == TriState.True) return fs | bit;
            if (t == TriState.False) return fs & ~bit;
            return fs;
        }
    }

    public class GridEXFormatStyleCollection : IEnumerable<GridEXFormatStyle>
    {
        readonly List<GridEXFormatStyle> items = new List<GridEXFormatStyle>();
        public GridEXFormatStyle Add() { var s = new GridEXFormatStyle(); items.Add(s); return s; }
        public GridEXFormatStyle Add(GridEXFormatStyle style) { items.Add(style); return style; }
        public GridEXFormatStyle this[int index] => items[index];
        public GridEXFormatStyle this[string key] => items.Find(s => string.Equals(s.Key, key, StringComparison.OrdinalIgnoreCase));
        public int Count => items.Count;
        public void Clear() => items.Clear();
        public IEnumerator<GridEXFormatStyle> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class GridEXSortKey
    {
        public GridEXSortKey() { }
        public GridEXSortKey(GridEXColumn column, SortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridEXColumn Column { get; set; }
        public SortOrder SortOrder { get; set; } = SortOrder.Ascending;
    }

    public class GridEXSortKeyCollection : IEnumerable<GridEXSortKey>
    {
        readonly List<GridEXSortKey> items = new List<GridEXSortKey>();
        readonly GridEXTable table;
        internal GridEXSortKeyCollection(GridEXTable table) { this.table = table; }
        public GridEXSortKey Add(GridEXSortKey key) { items.Add(key); table.Changed(false); return key; }
        public GridEXSortKey Add(GridEXColumn column, SortOrder order) => Add(new GridEXSortKey(column, order));
        public void Clear() { items.Clear(); table.Changed(false); }
        public void Remove(GridEXSortKey key) { items.Remove(key); table.Changed(false); }
        public int Count => items.Count;
        public GridEXSortKey this[int index] => items[index];
        public IEnumerator<GridEXSortKey> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class GridEXGroup
    {
        public GridEXGroup() { }
        public GridEXGroup(GridEXColumn column) { Column = column; }
        public GridEXGroup(GridEXColumn column, SortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridEXColumn Column { get; set; }
        public SortOrder SortOrder { get; set; } = SortOrder.Ascending;
    }

    // Groups are kept (the group-by box is not drawn): rows are ordered by the group columns first.
    public class GridEXGroupCollection : IEnumerable<GridEXGroup>
    {
        readonly List<GridEXGroup> items = new List<GridEXGroup>();
        readonly GridEXTable table;
        internal GridEXGroupCollection(GridEXTable table) { this.table = table; }
        public GridEXGroup Add(GridEXGroup group) { items.Add(group); table.Changed(false); return group; }
        public void Clear() { items.Clear(); table.Changed(false); }
        public int Count => items.Count;
        public GridEXGroup this[int index] => items[index];
        public IEnumerator<GridEXGroup> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class GridEXFilterCondition
    {
        public GridEXFilterCondition() { }
        public GridEXFilterCondition(GridEXColumn column, ConditionOperator conditionOperator, object value1)
        { Column = column; ConditionOperator = conditionOperator; Value1 = value1; }
        public GridEXColumn Column { get; set; }
        public ConditionOperator ConditionOperator { get; set; }
        public object Value1 { get; set; }

        internal bool Matches(GridEXRow row)
        {
            if (Column == null) return true;
            object v = row.Cells[Column.Key]?.Value;
            string a = Convert.ToString(v) ?? "", b = Convert.ToString(Value1) ?? "";
            int cmp = GridEX.CompareValues(v is DBNull ? null : v, Value1);
            switch (ConditionOperator)
            {
                case ConditionOperator.Equal: return cmp == 0;
                case ConditionOperator.NotEqual: return cmp != 0;
                case ConditionOperator.GreaterThan: return cmp > 0;
                case ConditionOperator.GreaterThanOrEqualTo: return cmp >= 0;
                case ConditionOperator.LessThan: return cmp < 0;
                case ConditionOperator.LessThanOrEqualTo: return cmp <= 0;
                case ConditionOperator.Contains: return a.IndexOf(b, StringComparison.OrdinalIgnoreCase) >= 0;
                case ConditionOperator.BeginsWith: return a.StartsWith(b, StringComparison.OrdinalIgnoreCase);
                case ConditionOperator.EndsWith: return a.EndsWith(b, StringComparison.OrdinalIgnoreCase);
                case ConditionOperator.IsEmpty: return a.Length == 0;
                case ConditionOperator.NotIsEmpty: return a.Length > 0;
            }
            return true;
        }
    }

    public class GridEXTable
    {
        public GridEXTable()
        {
            Columns = new GridEXColumnCollection(this);
            SortKeys = new GridEXSortKeyCollection(this);
            Groups = new GridEXGroupCollection(this);
            ChildTables = new GridEXTableCollection(this);
        }
        public string Key { get; set; } = "";
        public string Caption { get; set; } = "";
        // For a child table: the name of the DataRelation that gives its rows.
        public string DataMember { get; set; } = "";
        public GridEXColumnCollection Columns { get; }
        public GridEXSortKeyCollection SortKeys { get; }
        public GridEXGroupCollection Groups { get; }
        public GridEXTableCollection ChildTables { get; }
        internal GridEXTable ParentTable { get; set; }
        public GridEXFormatStyle RowFormatStyle { get; } = new GridEXFormatStyle();
        public GridEXFilterCondition FilterCondition { get => filter; set { filter = value; Changed(false); } }
        GridEXFilterCondition filter;
        public bool FilterParentRows { get; set; }
        public bool AllowEdit { get; set; } = true;
        public InheritableBoolean AllowAddNew { get; set; } = InheritableBoolean.Default;
        public InheritableBoolean AllowDelete { get; set; } = InheritableBoolean.Default;
        public bool RowHeaders { get; set; }
        public void RemoveFilter() { FilterCondition = null; }

        internal GridEX grid;
        public GridEX GridEX => grid ?? ParentTable?.GridEX;

        // Tells the grid to show its rows again; with structure, to make its columns again first.
        internal void Changed(bool structure) => GridEX?.TableChanged(structure);
    }

    public class GridEXTableCollection : IEnumerable<GridEXTable>
    {
        readonly List<GridEXTable> items = new List<GridEXTable>();
        readonly GridEXTable owner;
        readonly GridEX grid;
        internal GridEXTableCollection(GridEXTable owner) { this.owner = owner; }
        internal GridEXTableCollection(GridEX grid) { this.grid = grid; }
        public GridEXTable Add(GridEXTable table)
        {
            if (grid != null) throw new NotSupportedException("Tables holds the root table only; use ChildTables.");
            table.ParentTable = owner; items.Add(table); owner.Changed(true); return table;
        }
        public GridEXTable Add(string key) { var t = new GridEXTable { Key = key }; return Add(t); }
        public int Count => grid != null ? (grid.RootTable == null ? 0 : 1) : items.Count;
        public GridEXTable this[int index] => grid != null ? (index == 0 ? grid.RootTable : throw new ArgumentOutOfRangeException(nameof(index))) : items[index];
        public GridEXTable this[string key]
        {
            get
            {
                if (grid != null) return grid.RootTable != null && string.Equals(grid.RootTable.Key, key, StringComparison.OrdinalIgnoreCase) ? grid.RootTable : null;
                return items.Find(t => string.Equals(t.Key, key, StringComparison.OrdinalIgnoreCase));
            }
        }
        public IEnumerator<GridEXTable> GetEnumerator()
        {
            if (grid != null) { if (grid.RootTable != null) yield return grid.RootTable; yield break; }
            foreach (var t in items) yield return t;
        }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
