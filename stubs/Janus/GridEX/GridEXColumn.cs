// Stand-in for the Janus GridEX column model: GridEXColumn, its collection (keys ignore case) and value lists.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace Janus.Windows.GridEX
{
    public class GridEXColumn
    {
        public GridEXColumn() { }
        public GridEXColumn(string key) { this.key = key ?? ""; dataMember = key ?? ""; caption = key ?? ""; }

        string key = "", dataMember = "", caption = "", formatString = "";
        bool visible = true, bound = true;
        int width = 100, position = -1;
        ColumnType columnType = ColumnType.Text;
        EditType editType = EditType.TextBox;

        public GridEXTable Table { get; internal set; }
        public string Key { get => key; set { key = value ?? ""; Changed(); } }
        public string DataMember { get => dataMember; set { dataMember = value ?? ""; Changed(); } }
        public string Caption { get => caption; set { caption = value ?? ""; Cosmetic(); } }
        public bool Visible { get => visible; set { visible = value; Cosmetic(); } }
        public int Width { get => width; set { width = value; Cosmetic(); } }
        public string FormatString { get => formatString; set { formatString = value ?? ""; Cosmetic(); } }
        public ColumnType ColumnType { get => columnType; set { columnType = value; Changed(); } }
        public EditType EditType { get => editType; set { editType = value; Changed(); } }
        // False: the column has no data member; its cells are filled by the LoadingRow handlers.
        public bool Bound { get => bound; set { bound = value; Changed(); } }
        // Visual order; -1 until placed.
        public int Position { get => position < 0 ? Index : position; set { position = value; Changed(); } }
        public int Index => Table == null ? -1 : Table.Columns.IndexOf(this);
        // A check-box column whose ticks are the row check boxes (GetCheckedRows, GridEXRow.IsChecked).
        public bool ActAsSelector { get => actAsSelector; set { actAsSelector = value; Changed(); } }
        bool actAsSelector;
        public bool UseHeaderSelector { get; set; }
        public bool Selectable { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public InheritableBoolean AllowRemove { get; set; } = InheritableBoolean.Default;
        public bool AllowDrag { get; set; } = true;
        public bool ShowInFieldChooser { get; set; } = true;
        public FilterEditType FilterEditType { get; set; } = FilterEditType.TextBox;
        public ColumnCompareTarget CompareTarget { get; set; }
        public GroupInterval DefaultGroupInterval { get; set; }
        public IComparer SortComparer { get; set; }
        // The order of the table's sort key on this column; None when the table is not sorted by it.
        public SortOrder SortOrder { get { if (Table != null) foreach (var k in Table.SortKeys) if (k.Column == this) return k.SortOrder; return SortOrder.None; } }
        public GridEXFormatStyle CellStyle { get => cellStyle; set { cellStyle = value ?? new GridEXFormatStyle(); Cosmetic(); } }
        GridEXFormatStyle cellStyle = new GridEXFormatStyle();
        public TextAlignment TextAlignment { get; set; }
        public string InputMask { get; set; } = "";
        public AggregateFunction AggregateFunction { get; set; }
        public string TotalFormatString { get; set; } = "";
        public ButtonStyle ButtonStyle { get => buttonStyle; set { buttonStyle = value; Changed(); } }
        ButtonStyle buttonStyle;
        public string ButtonText { get; set; } = "";
        public bool HasValueList { get; set; }
        public GridEXValueListItemCollection ValueList { get; } = new GridEXValueListItemCollection();
        public GridEXDropDown DropDown { get; set; }
        public CellToolTip CellToolTip { get; set; }
        public bool WordWrap { get; set; }
        public int MaxLines { get; set; } = 1;
        public bool CardCaption { get; set; }
        public bool CardViewCaptionVisible { get; set; } = true;
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public ImageHorizontalAlignment ImageHorizontalAlignment { get; set; }
        public object DefaultValue { get; set; }
        public int MaxLength { get; set; }
        public string Description { get; set; } = "";
        public object Tag { get; set; }

        // Fits the width to the caption and the shown cell texts.
        public void AutoSize() => Table?.GridEX?.AutoSizeColumn(this);

        // A change the DataGridView column can take as it is, or one that needs the columns made again.
        void Cosmetic() => Table?.GridEX?.ColumnChanged(this);
        void Changed() => Table?.Changed(true);
        internal void SetWidthQuietly(int value) => width = value;
        public override string ToString() => Key;
    }

    public class GridEXColumnCollection : IEnumerable<GridEXColumn>
    {
        readonly List<GridEXColumn> items = new List<GridEXColumn>();
        readonly GridEXTable table;
        internal GridEXColumnCollection(GridEXTable table) { this.table = table; }

        public GridEXColumn Add(string key) => Add(new GridEXColumn(key));
        public GridEXColumn Add(string key, ColumnType columnType) { var c = new GridEXColumn(key) { ColumnType = columnType }; return Add(c); }
        public GridEXColumn Add(string key, ColumnType columnType, EditType editType) { var c = new GridEXColumn(key) { ColumnType = columnType, EditType = editType }; return Add(c); }
        public GridEXColumn Add(GridEXColumn column) { column.Table = table; items.Add(column); table.Changed(true); return column; }
        public void AddRange(GridEXColumn[] columns) { foreach (var c in columns) Add(c); }
        public void Insert(int index, GridEXColumn column) { column.Table = table; items.Insert(index, column); table.Changed(true); }
        public void Remove(GridEXColumn column) { items.Remove(column); table.Changed(true); }
        public void Remove(string key) { var c = this[key]; if (c != null) Remove(c); }
        public void RemoveAt(int index) { items.RemoveAt(index); table.Changed(true); }
        public void Clear() { items.Clear(); table.Changed(true); }
        public bool Contains(string key) => this[key] != null;
        public bool Contains(GridEXColumn column) => items.Contains(column);
        public int IndexOf(GridEXColumn column) => items.IndexOf(column);
        public int Count => items.Count;
        public GridEXColumn this[int index] => items[index];
        // Returns null when no column has the key (case ignored).
        public GridEXColumn this[string key] => items.Find(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
        public IEnumerator<GridEXColumn> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class GridEXValueListItem
    {
        public GridEXValueListItem() { }
        public GridEXValueListItem(object value, string text) { Value = value; Text = text; }
        public object Value { get; set; }
        public string Text { get; set; }
        public override string ToString() => Text;
    }

    public class GridEXValueListItemCollection : IEnumerable<GridEXValueListItem>
    {
        readonly List<GridEXValueListItem> items = new List<GridEXValueListItem>();
        public GridEXValueListItem Add(GridEXValueListItem item) { items.Add(item); return item; }
        public GridEXValueListItem Add(object value, string text) => Add(new GridEXValueListItem(value, text));
        public void Clear() => items.Clear();
        public int Count => items.Count;
        public GridEXValueListItem this[int index] => items[index];
        public void PopulateValueList(IEnumerable list, string valueMember, string displayMember)
        {
            items.Clear();
            foreach (object o in list)
            {
                var props = System.ComponentModel.TypeDescriptor.GetProperties(o);
                object v = props.Find(valueMember, true)?.GetValue(o);
                object t = props.Find(displayMember, true)?.GetValue(o);
                items.Add(new GridEXValueListItem(v, Convert.ToString(t)));
            }
        }
        // Text shown for a stored value (the value itself when not in the list).
        internal string TextOf(object value)
        {
            foreach (var i in items) if (Equals(i.Value, value) || Convert.ToString(i.Value) == Convert.ToString(value)) return i.Text;
            return null;
        }
        public IEnumerator<GridEXValueListItem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    // A drop-down list a column can use to pick its value (shown as the column's value list).
    public class GridEXDropDown
    {
        public GridEXDropDown() { Columns = new GridEXColumnCollection(table); }
        readonly GridEXTable table = new GridEXTable();
        public string Key { get; set; } = "";
        public GridEXColumnCollection Columns { get; }
        public string ValueMember { get; set; } = "";
        public string DisplayMember { get; set; } = "";
        public bool ColumnAutoResize { get; set; }
        public GridEXFormatStyle RowFormatStyle { get; } = new GridEXFormatStyle();
        public object DataSource { get; private set; }
        public string DataMember { get; private set; } = "";
        public void SetDataBinding(object dataSource, string dataMember) { DataSource = dataSource; DataMember = dataMember ?? ""; }

        internal IEnumerable Rows()
        {
            if (DataSource == null) return new object[0];
            return (IEnumerable)System.Windows.Forms.ListBindingHelper.GetList(DataSource, DataMember) ?? new object[0];
        }
    }

    public class GridEXDropDownCollection : IEnumerable<GridEXDropDown>
    {
        readonly List<GridEXDropDown> items = new List<GridEXDropDown>();
        public GridEXDropDown Add(string key) { var d = new GridEXDropDown { Key = key }; items.Add(d); return d; }
        public int Count => items.Count;
        public GridEXDropDown this[int index] => items[index];
        public GridEXDropDown this[string key] => items.Find(d => string.Equals(d.Key, key, StringComparison.OrdinalIgnoreCase));
        public IEnumerator<GridEXDropDown> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }
}
