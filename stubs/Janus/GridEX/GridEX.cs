// Stand-in for the Janus GridEX grid: a UserControl around a DataGridView filled row by row from the bound list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public class GridEXEditorsStyle { public ButtonAppearance ButtonAppearance { get; set; } }

    public class GridEXBuiltInTexts
    {
        readonly Dictionary<GridEXBuiltInText, string> texts = new Dictionary<GridEXBuiltInText, string>();
        public string this[GridEXBuiltInText key] { get => texts.TryGetValue(key, out var s) ? s : ""; set => texts[key] = value; }
    }

    public class GridEX : UserControl, ISupportInitialize
    {
        // The value of Row (and FilterRow.Position) that stands for the filter row.
        public const int filterRowPosition = -2;

        readonly DataGridView view = new DataGridView();
        GridEXTable rootTable;
        object dataSource;
        string dataMember = "";
        IBindingList watched;
        readonly List<RowEntry> records = new List<RowEntry>();   // root records in data order
        readonly List<RowEntry> shown = new List<RowEntry>();     // rows on screen (the filter row excluded)
        RowEntry filterEntry;
        RowEntry newEntry;                                        // the new-record row (AllowAddNew)
        const int newRowPosition = -3;
        readonly HashSet<object> checkedItems = new HashSet<object>();
        bool initializing, filling, writing, refetchPending, showPending, columnsDirty = true;
        int lastRowCount = -1;

        public GridEX()
        {
            Tables = new GridEXTableCollection(this);
            view.Dock = DockStyle.Fill;
            view.AllowUserToAddRows = false;
            view.AllowUserToDeleteRows = false;
            view.AutoGenerateColumns = false;
            view.RowHeadersVisible = false;
            view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            view.MultiSelect = false;
            view.BackgroundColor = SystemColors.Window;
            view.ShowCellToolTips = true;
            view.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            Controls.Add(view);

            view.KeyDown += (s, e) => OnKeyDown(e);
            view.KeyUp += (s, e) => OnKeyUp(e);
            view.KeyPress += (s, e) => OnKeyPress(e);
            view.MouseUp += (s, e) => OnMouseUp(e);
            view.MouseDown += (s, e) => OnMouseDown(e);
            view.MouseMove += (s, e) => OnMouseMove(e);
            view.Click += (s, e) => OnClick(e);
            view.DoubleClick += (s, e) => OnDoubleClick(e);
            view.LostFocus += (s, e) => OnLostFocus(e);
            view.SelectionChanged += (s, e) => { if (!filling && !restoring) SelectionChanged?.Invoke(this, EventArgs.Empty); };
            view.CurrentCellChanged += (s, e) => { if (!filling) CurrentCellChanged?.Invoke(this, EventArgs.Empty); };
            view.CellDoubleClick += (s, e) => { var r = RowAt(e.RowIndex); if (r != null && r.RowType != RowType.FilterRow) RowDoubleClick?.Invoke(this, new RowActionEventArgs(r)); };
            view.ColumnHeaderMouseClick += View_ColumnHeaderMouseClick;
            view.CellContentClick += View_CellContentClick;
            view.CellBeginEdit += View_CellBeginEdit;
            view.CellValidating += View_CellValidating;
            view.CellValueChanged += View_CellValueChanged;
            view.CellMouseClick += (s, e) =>
            {
                if (e.Button != MouseButtons.Left || e.RowIndex < 0 || e.ColumnIndex < 0) return;
                if (view.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) Toggle(e.RowIndex, e.ColumnIndex);
                else if (HasPicker(ColumnOf(view.Columns[e.ColumnIndex]))) view.BeginEdit(false);
                else if (ColumnOf(view.Columns[e.ColumnIndex]) is GridEXColumn c && c.CellStyle.FontUnderline == TriState.True && RowAt(e.RowIndex)?.RowType != RowType.FilterRow)
                    LinkClicked?.Invoke(this, new ColumnActionEventArgs(c));   // a cell drawn as a hyperlink is a link too
            };
            view.CellFormatting += View_CellFormatting;
            view.CellToolTipTextNeeded += View_CellToolTipTextNeeded;
            view.ColumnWidthChanged += (s, e) => ColumnOf(e.Column)?.SetWidthQuietly(e.Column.Width);
            view.DataError += (s, e) => e.ThrowException = false;
            view.RowValidating += View_RowValidating;
            view.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Delete && AllowDelete == InheritableBoolean.True && !view.IsCurrentCellInEditMode) { Delete(); e.Handled = true; }
                if (e.KeyCode == Keys.Space && view.CurrentCell != null && view.CurrentCell.OwningColumn is DataGridViewCheckBoxColumn) { Toggle(view.CurrentCell.RowIndex, view.CurrentCell.ColumnIndex); e.Handled = true; }
            };
            ContextMenuStripChanged += (s, e) => view.ContextMenuStrip = ContextMenuStrip;
            // the DataGridView moves to its first cell when it is first shown: put back the row chosen before
            view.HandleCreated += (s, e) => BeginInvoke((Action)(() => { if (rowBeforeHandle != -1) { int r = rowBeforeHandle; rowBeforeHandle = -1; Row = r; } }));
        }

        // ---- settings (most are looks; the ones that change behaviour are applied to the DataGridView) ----
        public InheritableBoolean AllowEdit { get => allowEdit; set => allowEdit = value; }
        InheritableBoolean allowEdit = InheritableBoolean.True;
        public InheritableBoolean AllowAddNew { get; set; } = InheritableBoolean.False;
        public InheritableBoolean AllowDelete { get; set; } = InheritableBoolean.False;
        public bool AllowCardSizing { get; set; }
        public bool AllowColumnDrag { get => view.AllowUserToOrderColumns; set => view.AllowUserToOrderColumns = value; }
        public InheritableBoolean AllowRemoveColumns { get; set; }
        public bool AlternatingColors { get => alternating; set { alternating = value; ApplyLooks(); } }
        bool alternating;
        public GridEXFormatStyle AlternatingRowFormatStyle { get; } = new GridEXFormatStyle { BackColor = Color.WhiteSmoke };
        public bool AutomaticSort { get; set; } = true;
        public new BorderStyle BorderStyle { get => borderStyle; set { borderStyle = value; view.BorderStyle = value == BorderStyle.None ? System.Windows.Forms.BorderStyle.None : value == BorderStyle.Sunken ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle; } }
        BorderStyle borderStyle = BorderStyle.Flat;
        public GridEXBuiltInTexts BuiltInTexts { get; } = new GridEXBuiltInTexts();
        public CellSelectionMode CellSelectionMode { get; set; } = CellSelectionMode.EntireRow;
        public bool ColumnAutoResize { get => view.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill; set => view.AutoSizeColumnsMode = value ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None; }
        public InheritableBoolean ColumnHeaders { get => view.ColumnHeadersVisible ? InheritableBoolean.True : InheritableBoolean.False; set => view.ColumnHeadersVisible = value != InheritableBoolean.False; }
        public bool DataChanged { get; private set; }
        public GridEXDropDownCollection DropDowns { get; } = new GridEXDropDownCollection();
        public GridEXEditorsStyle EditorsControlStyle { get; } = new GridEXEditorsStyle();
        public EnterKeyBehavior EnterKeyBehavior { get; set; }
        public ImageList ExternalImageList { get; set; }
        public ImageSource ImageSource { get; set; }
        public FilterMode FilterMode { get => filterMode; set { if (filterMode != value) { filterMode = value; ShowRows(); } } }
        FilterMode filterMode;
        readonly GridEXFormatStyle FilterRowFormatStyle = new GridEXFormatStyle { BackColor = Color.LightYellow };
        readonly GridEXFormatStyle NewRowFormatStyle = new GridEXFormatStyle { ForeColor = Color.Gray };
        public GridEXFormatStyle FocusCellFormatStyle { get; } = new GridEXFormatStyle();
        public GridEXFormatStyle GroupRowFormatStyle { get; } = new GridEXFormatStyle();
        public GridEXFormatStyle HeaderFormatStyle { get; } = new GridEXFormatStyle();
        public GridEXFormatStyle RowFormatStyle { get; } = new GridEXFormatStyle();
        public GridEXFormatStyle SelectedFormatStyle { get; } = new GridEXFormatStyle();
        public GridEXFormatStyleCollection FormatStyles { get; } = new GridEXFormatStyleCollection();
        public GridLines GridLines { get; set; }
        public GridLineStyle GridLineStyle { get; set; }
        public bool GroupByBoxVisible { get; set; } = true;
        public bool Hierarchical { get => hierarchical; set { hierarchical = value; ShowRows(); } }
        bool hierarchical;
        public HideSelection HideSelection { get; set; }
        public IncrementalSearchMode IncrementalSearchMode { get; set; }
        public InheritableBoolean RepeatHeaders { get; set; }
        public InheritableBoolean RowHeaders { get => view.RowHeadersVisible ? InheritableBoolean.True : InheritableBoolean.False; set => view.RowHeadersVisible = value == InheritableBoolean.True; }
        public ScrollBars ScrollBars { get => scrollBars; set { scrollBars = value; view.ScrollBars = value == ScrollBars.None ? System.Windows.Forms.ScrollBars.None : value == ScrollBars.Vertical ? System.Windows.Forms.ScrollBars.Vertical : value == ScrollBars.Horizontal ? System.Windows.Forms.ScrollBars.Horizontal : System.Windows.Forms.ScrollBars.Both; } }
        ScrollBars scrollBars = ScrollBars.Automatic;
        public SelectionMode SelectionMode { get => view.MultiSelect ? SelectionMode.MultipleSelection : SelectionMode.SingleSelection; set => view.MultiSelect = value == SelectionMode.MultipleSelection; }
        public TabKeyBehavior TabKeyBehavior { get => tabKey; set { tabKey = value; view.StandardTab = value == TabKeyBehavior.ControlNavigation || value == TabKeyBehavior.ControlToControl; } }
        TabKeyBehavior tabKey;
        public UpdateMode UpdateMode { get; set; }
        public bool UpdateOnLeave { get; set; } = true;
        public View View { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public override ContextMenu ContextMenu { get => base.ContextMenu; set { base.ContextMenu = value; view.ContextMenu = value; } }

        // ---- tables and binding ----
        public GridEXTable RootTable
        {
            get => rootTable;
            set { if (rootTable != null) rootTable.grid = null; rootTable = value; if (value != null) value.grid = this; columnsDirty = true; Refetch(); }
        }
        public GridEXTableCollection Tables { get; }
        public object DataSource { get => dataSource; set => SetDataBinding(value, dataMember); }
        public string DataMember { get => dataMember; set => SetDataBinding(dataSource, value); }

        // Binds a DataSet (with a table name), DataTable, DataView or any list; builds the columns if the root table has none.
        public void SetDataBinding(object dataSource, string dataMember)
        {
            this.dataSource = dataSource;
            this.dataMember = dataMember ?? "";
            if (watched != null) watched.ListChanged -= Watched_ListChanged;
            watched = List() as IBindingList;
            if (watched != null) watched.ListChanged += Watched_ListChanged;
            checkedItems.Clear();
            if (dataSource != null && (rootTable == null || rootTable.Columns.Count == 0)) RetrieveStructure();
            columnsDirty = true;
            Refetch();
        }

        public void RetrieveStructure() => RetrieveStructure(false);
        public void RetrieveStructure(bool allTables)
        {
            var table = rootTable ?? new GridEXTable();
            bool was = initializing;
            initializing = true;
            try
            {
                table.Columns.Clear();
                IList list = List();
                if (list != null)
                    foreach (PropertyDescriptor p in ListBindingHelper.GetListItemProperties(list))
                    {
                        if (typeof(IList).IsAssignableFrom(p.PropertyType) && p.PropertyType != typeof(byte[])) continue;
                        var c = table.Columns.Add(p.Name);
                        if (p.PropertyType == typeof(bool)) { c.ColumnType = ColumnType.CheckBox; c.EditType = EditType.CheckBox; }
                    }
            }
            finally { initializing = was; }
            if (rootTable == null) { rootTable = table; table.grid = this; }
            columnsDirty = true;
        }

        public void ClearStructure() { rootTable = null; columnsDirty = true; Refetch(); }

        IList List()
        {
            if (dataSource == null) return null;
            if (dataSource is DataSet ds && string.IsNullOrEmpty(dataMember)) return ds.Tables.Count > 0 ? ds.Tables[0].DefaultView : null;
            try { return ListBindingHelper.GetList(dataSource, dataMember) as IList; }
            catch (ArgumentException) { return null; }
        }

        void Watched_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (writing || e.ListChangedType == ListChangedType.ItemChanged && e.PropertyDescriptor != null) { if (!writing) RefreshValues(); return; }
            refetchPending = true;
            if (IsHandleCreated && !initializing) BeginInvoke((Action)Flush);
        }

        // Reads the rows again from the data source.
        public void Refetch()
        {
            refetchPending = true;
            Flush();
        }

        public override void Refresh() { RefreshValues(); base.Refresh(); }

        // Columns, sort keys, groups or filters changed: the columns and rows are made again (at EndInit if BeginInit is open).
        internal void TableChanged(bool structure)
        {
            if (structure) columnsDirty = true;
            showPending = true;
            if (!initializing && !filling) Flush();
        }

        // Caption, visibility, width, format or cell style of a column changed: only its DataGridView column is updated.
        internal void ColumnChanged(GridEXColumn c)
        {
            int i = IndexOfColumn(c);
            if (i < 0 || columnsDirty) { TableChanged(true); return; }
            var col = view.Columns[i];
            bool was = filling;
            filling = true;
            try
            {
                col.HeaderText = c.ActAsSelector && c.Caption == c.Key ? "" : c.Caption;
                col.Visible = c.Visible;
                if (view.AutoSizeColumnsMode != DataGridViewAutoSizeColumnsMode.Fill) col.Width = Math.Max(5, c.Width);
                col.DefaultCellStyle.Format = c.FormatString;
                c.CellStyle.ApplyTo(col.DefaultCellStyle, Font);
            }
            finally { filling = was; }
        }

        internal void ShowRows()
        {
            showPending = true;
            if (!initializing && !filling) Flush();
        }

        void Flush()
        {
            if (initializing || filling) return;
            if (refetchPending) { refetchPending = false; showPending = true; BuildRecords(); }
            if (showPending) { showPending = false; Fill(); }
        }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Flush(); }

        void BuildRecords()
        {
            records.Clear();
            IList list = List();
            if (list == null || rootTable == null) return;
            foreach (object item in list) records.Add(new RowEntry { Item = item, Table = rootTable });
        }

        internal List<RowEntry> ChildEntries(RowEntry e)
        {
            if (e.Children != null) return e.Children;
            e.Children = new List<RowEntry>();
            var child = e.Table?.ChildTables.Count > 0 ? e.Table.ChildTables[0] : null;
            if (child != null && e.Item is DataRowView drv && !string.IsNullOrEmpty(child.DataMember))
            {
                try { foreach (DataRowView c in drv.CreateChildView(child.DataMember)) e.Children.Add(new RowEntry { Item = c, Table = child, Parent = e, Level = e.Level + 1 }); }
                catch (ArgumentException) { }
            }
            return e.Children;
        }

        // ---- filling the DataGridView ----
        void SyncColumns()
        {
            columnsDirty = false;
            view.Columns.Clear();
            if (rootTable == null) return;
            foreach (var c in rootTable.Columns.OrderBy(c => c.Position))
            {
                DataGridViewColumn col;
                if (c.ActAsSelector || c.ColumnType == ColumnType.CheckBox || c.EditType == EditType.CheckBox) col = new DataGridViewCheckBoxColumn();
                else if (c.ColumnType == ColumnType.Link) col = new DataGridViewLinkColumn();
                else if (c.ColumnType == ColumnType.Image) col = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Normal, DefaultCellStyle = { NullValue = null } };
                else if (c.ButtonStyle == ButtonStyle.ButtonBox || c.ButtonStyle == ButtonStyle.Ellipsis) col = new DataGridViewButtonColumn();
                else col = new DataGridViewTextBoxColumn();
                col.Name = c.Key;
                col.Tag = c;
                col.HeaderText = c.ActAsSelector && c.Caption == c.Key ? "" : c.Caption;
                col.Width = Math.Max(c.ActAsSelector ? 24 : 5, c.Width);
                col.Visible = c.Visible;
                col.SortMode = DataGridViewColumnSortMode.Programmatic;
                // check boxes are toggled by Toggle; which other cells may be edited is decided in CellBeginEdit
                col.ReadOnly = col is DataGridViewCheckBoxColumn;
                col.DefaultCellStyle.Format = c.FormatString;
                c.CellStyle.ApplyTo(col.DefaultCellStyle, Font);
                if (c.TextAlignment != TextAlignment.Empty) new GridEXFormatStyle { TextAlignment = c.TextAlignment }.ApplyTo(col.DefaultCellStyle, null);
                view.Columns.Add(col);
            }
            ApplyLooks();
        }

        void ApplyLooks()
        {
            view.AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle();
            if (alternating) AlternatingRowFormatStyle.ApplyTo(view.AlternatingRowsDefaultCellStyle, Font);
            var rows = new DataGridViewCellStyle();
            rootTable?.RowFormatStyle.ApplyTo(rows, Font);
            RowFormatStyle.ApplyTo(rows, Font);
            view.RowsDefaultCellStyle = rows;
        }

        void Fill()
        {
            object before = CurrentRecord();
            if (columnsDirty) SyncColumns();
            int oldPos = Row;
            int oldCol = view.CurrentCell?.ColumnIndex ?? -1;
            filling = true;
            try
            {
                view.Rows.Clear();
                shown.Clear();
                filterEntry = null;
                newEntry = null;
                if (rootTable == null || view.Columns.Count == 0) return;   // a root table given no columns yet shows no rows
                if (filterMode == FilterMode.Automatic)
                {
                    filterEntry = filterEntry ?? new RowEntry { Type = RowType.FilterRow, Table = rootTable };
                    var fr = new DataGridViewRow();
                    foreach (DataGridViewColumn dc in view.Columns)
                    {
                        var gc = dc.Tag as GridEXColumn;
                        // selector, image, link and button columns take no filter: a blank read-only cell
                        bool none = gc == null || gc.ActAsSelector || !(dc is DataGridViewTextBoxColumn || dc is DataGridViewCheckBoxColumn);
                        var cell = none || dc is DataGridViewTextBoxColumn ? new DataGridViewTextBoxCell() : (DataGridViewCell)new DataGridViewCheckBoxCell();
                        fr.Cells.Add(cell);
                        if (!none) cell.Value = savedFilter.TryGetValue(gc.Key, out var v) ? v : null;
                    }
                    fr.Tag = filterEntry;
                    filterEntry.View = fr;
                    FilterRowFormatStyle.ApplyTo(fr.DefaultCellStyle, Font);
                    view.Rows.Add(fr);
                    fr.Frozen = true;
                    for (int c = 0; c < view.Columns.Count; c++)
                    {
                        var gc = view.Columns[c].Tag as GridEXColumn;
                        if (!(view.Columns[c] is DataGridViewCheckBoxColumn))
                            fr.Cells[c].ReadOnly = gc == null || gc.ActAsSelector || gc.FilterEditType == FilterEditType.NoEdit || !(view.Columns[c] is DataGridViewTextBoxColumn);
                    }
                }
                var list = records.Where(Passes).ToList();
                list = Sort(list);
                foreach (var e in list) AddShown(e);
                var newRows = new List<DataGridViewRow>();
                foreach (var e in shown) newRows.Add(MakeRow(e));
                if (AllowAddNew == InheritableBoolean.True && List() is IBindingList bl && bl.AllowNew)
                {
                    newEntry = new RowEntry { Type = RowType.NewRecord, Table = rootTable };
                    var nr = MakeRow(newEntry);
                    NewRowFormatStyle.ApplyTo(nr.DefaultCellStyle, Font);
                    newRows.Add(nr);
                }
                view.Rows.AddRange(newRows.ToArray());
            }
            finally { filling = false; }
            int pos = Math.Min(oldPos < 0 ? 0 : oldPos, shown.Count - 1);
            if (oldPos == filterRowPosition && filterEntry != null) pos = filterRowPosition;
            restoring = true;
            try
            {
                if (pos >= 0 || pos == filterRowPosition)
                {
                    Row = pos;
                    if (oldCol >= 0 && oldCol < view.Columns.Count && view.Columns[oldCol].Visible && view.CurrentCell != null)
                        try { view.CurrentCell = view.CurrentCell.OwningRow.Cells[oldCol]; } catch (InvalidOperationException) { }
                }
            }
            finally { restoring = false; }
            if (shown.Count != lastRowCount) { lastRowCount = shown.Count; RowCountChanged?.Invoke(this, EventArgs.Empty); }
            // rows read again with the same record current (or none before and after): the selection has not changed
            if (!Equals(before, CurrentRecord())) SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        bool restoring;

        // The record (its DataRow for a DataRowView), or the kind of the special row, that is current; null if none.
        object CurrentRecord()
        {
            var cur = view.CurrentCell?.OwningRow ?? (view.SelectedRows.Count > 0 ? view.SelectedRows[0] : null);
            return !(cur?.Tag is RowEntry e) ? null : e.Type == RowType.Record ? CheckKey(e) : (object)e.Type;
        }

        readonly Dictionary<string, object> savedFilter = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        void AddShown(RowEntry e)
        {
            shown.Add(e);
            if (hierarchical && e.Expanded) foreach (var c in ChildEntries(e)) AddShown(c);
        }

        bool Passes(RowEntry e)
        {
            var row = new GridEXRow(this, e);
            if (rootTable.FilterCondition != null && !rootTable.FilterCondition.Matches(row)) return false;
            foreach (var f in savedFilter)
            {
                string want = Convert.ToString(f.Value);
                if (string.IsNullOrEmpty(want)) continue;
                var col = rootTable.Columns[f.Key];
                if (col == null) continue;
                string have = GetCellText(e, col) ?? "";
                // a typed filter: combo filters match the start of the text, check box and date filters the whole text, others any part
                bool match;
                switch (col.FilterEditType)
                {
                    case FilterEditType.Combo: case FilterEditType.DropDownList: match = have.StartsWith(want, StringComparison.OrdinalIgnoreCase); break;
                    case FilterEditType.CheckBox: case FilterEditType.CalendarCombo: match = string.Equals(have, want, StringComparison.OrdinalIgnoreCase); break;
                    default: match = have.IndexOf(want, StringComparison.OrdinalIgnoreCase) >= 0; break;
                }
                if (!match) return false;
            }
            return true;
        }

        List<RowEntry> Sort(List<RowEntry> list)
        {
            var keys = rootTable.Groups.Select(g => new GridEXSortKey(g.Column, g.SortOrder)).Concat(rootTable.SortKeys).Where(k => k.Column != null).ToList();
            if (keys.Count == 0) return list;
            var indexed = list.Select((e, i) => new { e, i }).ToList();
            indexed.Sort((a, b) =>
            {
                foreach (var k in keys)
                {
                    int r = k.Column.SortComparer != null ? k.Column.SortComparer.Compare(GetCellValue(a.e, k.Column), GetCellValue(b.e, k.Column))
                        : k.Column.CompareTarget == ColumnCompareTarget.Text ? string.Compare(GetCellText(a.e, k.Column), GetCellText(b.e, k.Column), StringComparison.CurrentCultureIgnoreCase)
                        : CompareValues(GetCellValue(a.e, k.Column), GetCellValue(b.e, k.Column));
                    if (r != 0) return k.SortOrder == SortOrder.Descending ? -r : r;
                }
                return a.i.CompareTo(b.i);
            });
            return indexed.Select(x => x.e).ToList();
        }

        internal static int CompareValues(object a, object b)
        {
            if (a is DBNull) a = null;
            if (b is DBNull) b = null;
            if (a == null) return b == null ? 0 : -1;
            if (b == null) return 1;
            if (a.GetType() == b.GetType() && a is IComparable ca) return ca.CompareTo(b);
            if (IsNumber(a) && IsNumber(b)) return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }
        static bool IsNumber(object o) => o is int || o is long || o is short || o is decimal || o is double || o is float || o is byte;

        DataGridViewRow MakeRow(RowEntry e)
        {
            var r = new DataGridViewRow();
            r.CreateCells(view);
            r.Tag = e;
            e.View = r;
            if (e.Type == RowType.Record)
            {
                formatting = true;
                try { LoadingRow?.Invoke(this, new RowLoadEventArgs(new GridEXRow(this, e))); }
                finally { formatting = false; }
            }
            Format(e);
            return r;
        }

        bool formatting;

        // Raises FormattingRow for a record (not from inside LoadingRow or FormattingRow), then shows the row.
        void Format(RowEntry e)
        {
            if (!formatting && e.Type == RowType.Record)
            {
                formatting = true;
                // GridEX formats a row when it paints it, after the caller has built its columns; a row made while they
                // are still being built (a handler reading a column added next) stays plain until the next fill
                try { FormattingRow?.Invoke(this, new RowLoadEventArgs(new GridEXRow(this, e))); }
                catch (NullReferenceException) { }
                finally { formatting = false; }
            }
            PaintRow(e);
        }

        // Puts the entry's values, images, tool tips and styles into its DataGridView row.
        internal void PaintRow(RowEntry e)
        {
            var r = e.View;
            if (r == null || e.Type == RowType.FilterRow) return;
            var table = e.Table ?? rootTable;
            var style = new DataGridViewCellStyle();
            e.RowStyle?.ApplyTo(style, Font);
            if (e.Level > 0) table.RowFormatStyle.ApplyTo(style, Font);
            r.DefaultCellStyle = style;
            bool wasFilling = filling;
            filling = true;
            try
            {
                for (int i = 0; i < r.Cells.Count; i++)
                {
                    var dgc = view.Columns[i];
                    var col = dgc.Tag as GridEXColumn;
                    if (col == null) continue;
                    if (e.Level > 0)
                    {
                        // child rows show their own columns in the slots of the root columns, indented
                        int idx = col.Index;
                        var cc = idx >= 0 && idx < table.Columns.Count ? table.Columns[idx] : null;
                        r.Cells[i].Value = cc == null || dgc is DataGridViewCheckBoxColumn || dgc is DataGridViewImageColumn ? null : (idx == 0 ? new string(' ', 4 * e.Level) : "") + GetCellText(e, cc);
                        continue;
                    }
                    var cell = r.Cells[i];
                    e.Cells.TryGetValue(col.Key, out var data);
                    if (dgc is DataGridViewCheckBoxColumn)
                        cell.Value = col.ActAsSelector ? IsChecked(e) : ToBool(GetCellValue(e, col));
                    else if (dgc is DataGridViewImageColumn)
                        cell.Value = data?.Image ?? ImageAt(data?.ImageIndex ?? -1) ?? (GetCellValue(e, col) as Image);
                    else
                        cell.Value = ShownValue(e, col);
                    cell.ToolTipText = data?.ToolTipText ?? "";
                    var cs = new DataGridViewCellStyle();
                    data?.FormatStyle?.ApplyTo(cs, Font);
                    cell.Style = cs;
                }
            }
            finally { filling = wasFilling; }
        }

        Image ImageAt(int index) => index >= 0 && ExternalImageList != null && index < ExternalImageList.Images.Count ? ExternalImageList.Images[index] : null;
        static bool ToBool(object v) { try { return v != null && !(v is DBNull) && Convert.ToBoolean(v); } catch (FormatException) { return false; } catch (InvalidCastException) { return false; } }

        object ShownValue(RowEntry e, GridEXColumn col)
        {
            if (e.Cells.TryGetValue(col.Key, out var data) && data.Text != null) return data.Text;
            object v = GetCellValue(e, col);
            if (v is DBNull) v = null;
            if (col.HasValueList || col.ValueList.Count > 0) return col.ValueList.TextOf(v) ?? v;
            if (col.DropDown != null && !string.IsNullOrEmpty(col.DropDown.DisplayMember))
                foreach (object o in col.DropDown.Rows())
                {
                    var props = TypeDescriptor.GetProperties(o);
                    if (Equals(Convert.ToString(props.Find(col.DropDown.ValueMember, true)?.GetValue(o)), Convert.ToString(v)))
                        return props.Find(col.DropDown.DisplayMember, true)?.GetValue(o);
                }
            return v;
        }

        void RefreshValues()
        {
            if (filling) return;
            foreach (var e in shown) Format(e);
        }

        // ---- values ----
        static PropertyDescriptor Property(object item, string name)
        {
            if (item == null || string.IsNullOrEmpty(name)) return null;
            return TypeDescriptor.GetProperties(item).Find(name, true);
        }

        // A selector column without a field of its own in the bound item holds the row's check.
        bool HasField(RowEntry e, GridEXColumn col) => col.Bound && Property(e.Item, string.IsNullOrEmpty(col.DataMember) ? col.Key : col.DataMember) != null;

        internal object GetCellValue(RowEntry e, GridEXColumn col)
        {
            if (col == null) return null;
            if (e.Type == RowType.FilterRow) return savedFilter.TryGetValue(col.Key, out var f) ? f : null;
            if (col.ActAsSelector && !HasField(e, col)) return IsChecked(e);
            if (e.Cells.TryGetValue(col.Key, out var data) && data.HasValue) return data.Value;
            if (!col.Bound) return null;
            var p = Property(e.Item, string.IsNullOrEmpty(col.DataMember) ? col.Key : col.DataMember);
            return p?.GetValue(e.Item);
        }

        internal string GetCellText(RowEntry e, GridEXColumn col)
        {
            object v = ShownValue(e, col);
            if (v == null || v is DBNull) return "";
            if (!string.IsNullOrEmpty(col.FormatString) && v is IFormattable f) return f.ToString(col.FormatString, null);
            return v.ToString();
        }

        internal void SetCellValue(RowEntry e, GridEXColumn col, object value)
        {
            if (col == null) return;
            if (e.Type == RowType.FilterRow)
            {
                savedFilter[col.Key] = value;
                if (e.View != null) { int i = IndexOfColumn(col); if (i >= 0) { filling = true; e.View.Cells[i].Value = value; filling = false; } }
                return;
            }
            if (col.ActAsSelector && !HasField(e, col)) { SetChecked(e, ToBool(value)); return; }
            var p = col.Bound ? Property(e.Item, string.IsNullOrEmpty(col.DataMember) ? col.Key : col.DataMember) : null;
            if (p != null && !p.IsReadOnly)
            {
                writing = true;
                try
                {
                    object empty = e.Item is DataRowView ? (object)DBNull.Value : null;
                    object v = value ?? empty;
                    if (v != null && !(v is DBNull) && !p.PropertyType.IsInstanceOfType(v))
                    {
                        var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                        if (v is string text && text.Length == 0 && t != typeof(string)) v = empty;
                        else
                        {
                            try { v = Convert.ChangeType(v, t); }
                            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) { PaintRow(e); return; }
                        }
                    }
                    p.SetValue(e.Item, v);
                    if (e.Item is DataRowView drv && drv.IsEdit) drv.EndEdit();
                }
                finally { writing = false; }
                e.Cells.Remove(col.Key);
            }
            else
            {
                var d = e.Cell(col.Key);
                d.HasValue = true;
                d.Value = value;
            }
            DataChanged = true;
            Format(e);
        }

        int IndexOfColumn(GridEXColumn col)
        {
            foreach (DataGridViewColumn c in view.Columns) if (c.Tag == col) return c.Index;
            return -1;
        }

        GridEXColumn ColumnOf(DataGridViewColumn c) => c?.Tag as GridEXColumn;

        // ---- check boxes ----
        static object CheckKey(RowEntry e) => e.Item is DataRowView drv ? drv.Row : e.Item;

        internal bool IsChecked(RowEntry e) => e.Item != null && checkedItems.Contains(CheckKey(e));

        internal void SetChecked(RowEntry e, bool value)
        {
            if (e.Item == null || IsChecked(e) == value) return;
            if (value) checkedItems.Add(CheckKey(e)); else checkedItems.Remove(CheckKey(e));
            PaintRow(e);
            RowCheckStateChanged?.Invoke(this, new RowCheckStateChangeEventArgs(new GridEXRow(this, e), value ? RowCheckState.Checked : RowCheckState.Unchecked));
        }

        public GridEXRow[] GetCheckedRows() => records.Where(IsChecked).Select(e => new GridEXRow(this, e)).ToArray();

        // ---- rows and positions ----
        int Offset => filterEntry != null ? 1 : 0;

        internal int PositionOf(RowEntry e)
        {
            if (e.Type == RowType.FilterRow) return filterRowPosition;
            if (e.Type == RowType.NewRecord) return newRowPosition;
            return shown.IndexOf(e);
        }

        GridEXRow RowAt(int viewIndex)
        {
            if (viewIndex < 0 || viewIndex >= view.Rows.Count) return null;
            return view.Rows[viewIndex].Tag is RowEntry e ? new GridEXRow(this, e) : null;
        }

        public int RowCount { get { Flush(); return shown.Count; } }
        public int RecordCount { get { Flush(); return records.Count(Passes); } }

        // Position of the current row; filterRowPosition for the filter row; -1 if none.
        public int Row
        {
            get
            {
                Flush();
                var cur = view.CurrentCell?.OwningRow ?? (view.SelectedRows.Count > 0 ? view.SelectedRows[0] : null);
                return cur?.Tag is RowEntry e ? PositionOf(e) : -1;
            }
            set
            {
                Flush();
                int vi = value == filterRowPosition ? (filterEntry != null ? 0 : -1) : value == newRowPosition ? (newEntry != null ? view.Rows.Count - 1 : -1) : value + Offset;
                if (value < 0 && value != filterRowPosition && value != newRowPosition || vi < 0 || vi >= view.Rows.Count) return;
                int col = view.CurrentCell?.ColumnIndex ?? FirstVisibleColumn();
                if (col < 0) return;
                try { view.CurrentCell = view.Rows[vi].Cells[col]; view.Rows[vi].Selected = true; } catch (InvalidOperationException) { }
                rowBeforeHandle = view.IsHandleCreated ? -1 : value;   // a row chosen once the grid is shown is not put back
            }
        }

        int rowBeforeHandle = -1;

        int FirstVisibleColumn() { foreach (DataGridViewColumn c in view.Columns) if (c.Visible) return c.Index; return -1; }

        public GridEXRow CurrentRow => GetRow();
        public GridEXRow GetRow() => GetRow(Row);
        public GridEXRow GetRow(int position)
        {
            Flush();
            if (position == filterRowPosition) return FilterRow;
            if (position == newRowPosition) return newEntry == null ? null : new GridEXRow(this, newEntry);
            return position >= 0 && position < shown.Count ? new GridEXRow(this, shown[position]) : null;
        }
        public GridEXRow[] GetRows() { Flush(); return shown.Where(e => e.Level == 0).Select(e => new GridEXRow(this, e)).ToArray(); }
        public GridEXRow FilterRow { get { Flush(); return filterEntry == null ? null : new GridEXRow(this, filterEntry); } }

        public GridEXSelectedItemCollection SelectedItems
        {
            get
            {
                Flush();
                var list = new List<GridEXSelectedItem>();
                var rows = view.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).ToList();
                if (rows.Count == 0 && view.CurrentCell != null) rows.Add(view.CurrentCell.OwningRow);
                foreach (var r in rows) if (r.Tag is RowEntry e) list.Add(new GridEXSelectedItem(new GridEXRow(this, e)));
                return new GridEXSelectedItemCollection(list);
            }
        }

        public bool MoveTo(GridEXRow row)
        {
            if (row == null) return false;
            if (row.entry.Parent != null && !row.entry.Parent.Expanded) { row.entry.Parent.Expanded = true; ShowRows(); }
            int p = PositionOf(row.entry);
            if (p == -1) return false;
            Row = p;
            return true;
        }
        public bool MoveTo(int position) { Row = position; return Row == position; }
        public void MoveFirst() { if (RowCount > 0) Row = 0; }
        public void MoveNext() { if (Row + 1 < RowCount) Row = Row + 1; }
        public void MoveToNewRecord() { Row = newRowPosition; }
        public void ExpandRecords() { foreach (var e in records) e.Expanded = true; ShowRows(); }

        public int RowPositionFromPoint(int x, int y)
        {
            var hit = view.HitTest(x, y);
            return hit.RowIndex >= 0 && view.Rows[hit.RowIndex].Tag is RowEntry e ? PositionOf(e) : -1;
        }
        public int RowPositionFromPoint() { var p = view.PointToClient(Cursor.Position); return RowPositionFromPoint(p.X, p.Y); }
        public GridEXColumn ColumnFromPoint(int x, int y)
        {
            var hit = view.HitTest(x, y);
            return hit.ColumnIndex >= 0 ? ColumnOf(view.Columns[hit.ColumnIndex]) : null;
        }
        public GridEXColumn ColumnFromPoint() { var p = view.PointToClient(Cursor.Position); return ColumnFromPoint(p.X, p.Y); }

        // ---- current row values ----
        public GridEXColumn CurrentColumn
        {
            get => ColumnOf(view.CurrentCell?.OwningColumn);
            set { int i = IndexOfColumn(value); if (i >= 0 && view.CurrentCell != null && view.Columns[i].Visible) view.CurrentCell = view.CurrentCell.OwningRow.Cells[i]; }
        }
        public int Col
        {
            get { var c = CurrentColumn; return c == null ? -1 : c.Index; }
            set { if (rootTable != null && value >= 0 && value < rootTable.Columns.Count) CurrentColumn = rootTable.Columns[value]; }
        }

        RowEntry Current() { int r = Row; return r == filterRowPosition ? filterEntry : r == newRowPosition ? newEntry : r >= 0 ? shown[r] : null; }

        // Value of the current row by column key (case ignored); a key that is no column reads the bound item's field.
        public object GetValue(string key)
        {
            var e = Current();
            if (e == null) return null;
            var col = (e.Table ?? rootTable)?.Columns[key];
            if (col != null) return GetCellValue(e, col);
            return Property(e.Item, key)?.GetValue(e.Item);
        }
        public object GetValue(int column) { var e = Current(); var t = e?.Table ?? rootTable; return e == null || t == null || column < 0 || column >= t.Columns.Count ? null : GetCellValue(e, t.Columns[column]); }
        public object GetValue(GridEXColumn column) { var e = Current(); return e == null ? null : GetCellValue(e, column); }

        public void SetValue(string key, object value)
        {
            var e = Current();
            if (e == null) return;
            var col = (e.Table ?? rootTable)?.Columns[key];
            if (col != null) { SetCellValue(e, col, value); return; }
            var p = Property(e.Item, key);
            if (p != null) { writing = true; try { p.SetValue(e.Item, value ?? DBNull.Value); } finally { writing = false; } PaintRow(e); }
        }
        public void SetValue(int column, object value) { if (rootTable != null && column >= 0 && column < rootTable.Columns.Count) SetValue(rootTable.Columns[column], value); }
        public void SetValue(GridEXColumn column, object value) { var e = Current(); if (e != null) SetCellValue(e, column, value); }

        // Ends the edit in progress and, for the filter row, applies the filter.
        public bool UpdateData()
        {
            if (view.IsCurrentCellInEditMode) view.EndEdit();
            var cur = Current();
            if (cur != null && cur == newEntry) return !cur.Cells.Values.Any(c => c.HasValue) || CommitNewRecord(true);
            if (cur != null && !CommitRecord(cur)) return false;
            if (filterEntry != null) ShowRows();
            return true;
        }
        public void CancelCurrentEdit() { if (view.IsCurrentCellInEditMode) view.CancelEdit(); view.EndEdit(); }
        public void RemoveFilters() { savedFilter.Clear(); if (rootTable != null) rootTable.FilterCondition = null; ShowRows(); }

        // Deletes the selected records from the bound list.
        public void Delete()
        {
            var rows = SelectedItems.Cast<GridEXSelectedItem>().Select(s => s.GetRow()).Where(r => r.RowType == RowType.Record).ToList();
            if (rows.Count == 0) return;
            var args = new CancelEventArgs();
            DeletingRecords?.Invoke(this, args);
            if (args.Cancel) return;
            foreach (var r in rows) DeleteEntry(r.entry, false);
            Refetch();
            RecordsDeleted?.Invoke(this, EventArgs.Empty);
        }

        internal void DeleteEntry(RowEntry e) { DeleteEntry(e, true); }
        void DeleteEntry(RowEntry e, bool refetch)
        {
            writing = true;
            try
            {
                if (e.Item is DataRowView drv) drv.Delete();
                else if (List() is IList l && !l.IsReadOnly && !l.IsFixedSize) l.Remove(e.Item);
            }
            finally { writing = false; }
            if (refetch) Refetch();
        }

        public void AutoSizeColumns() { foreach (DataGridViewColumn c in view.Columns) if (c.Visible) AutoSizeColumn(c.Tag as GridEXColumn); }
        internal void AutoSizeColumn(GridEXColumn col)
        {
            int i = IndexOfColumn(col);
            if (i < 0 || view.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill) return;
            view.AutoResizeColumn(i, DataGridViewAutoSizeColumnMode.AllCells);
        }

        public void ShowFieldChooser(Form owner) => ShowFieldChooser(owner, "Field Chooser");
        // Lets the user tick which columns are shown.
        public void ShowFieldChooser(Form owner, string caption)
        {
            if (rootTable == null) return;
            using (var f = new Form { Text = caption, FormBorderStyle = FormBorderStyle.SizableToolWindow, StartPosition = FormStartPosition.CenterParent, Size = new Size(220, 300) })
            {
                var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                var cols = rootTable.Columns.Where(c => c.ShowInFieldChooser).ToList();
                foreach (var c in cols) list.Items.Add(string.IsNullOrEmpty(c.Caption) ? c.Key : c.Caption, c.Visible);
                list.ItemCheck += (s, e) => cols[e.Index].Visible = e.NewValue == System.Windows.Forms.CheckState.Checked;
                f.Controls.Add(list);
                f.ShowDialog(owner);
            }
        }

        // ---- DataGridView events ----
        void View_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var col = ColumnOf(view.Columns[e.ColumnIndex]);
            if (col == null) return;
            ColumnHeaderClick?.Invoke(this, new ColumnActionEventArgs(col));
            if (col.ActAsSelector && col.UseHeaderSelector)
            {
                bool all = shown.Where(x => x.Level == 0).All(IsChecked);
                foreach (var x in shown.Where(x => x.Level == 0)) SetChecked(x, !all);
                return;
            }
            if (!AutomaticSort || !col.AllowSort || rootTable == null) return;
            var current = rootTable.SortKeys.FirstOrDefault(k => k.Column == col);
            var order = current != null && current.SortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            initializing = true;
            rootTable.SortKeys.Clear();
            rootTable.SortKeys.Add(new GridEXSortKey(col, order));
            initializing = false;
            foreach (DataGridViewColumn c in view.Columns) c.HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
            ShowRows();
            int i = IndexOfColumn(col);
            if (i >= 0) view.Columns[i].HeaderCell.SortGlyphDirection = order == SortOrder.Ascending ? System.Windows.Forms.SortOrder.Ascending : System.Windows.Forms.SortOrder.Descending;
        }

        void View_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var dgc = view.Columns[e.ColumnIndex];
            var col = ColumnOf(dgc);
            if (col == null || RowAt(e.RowIndex)?.RowType == RowType.FilterRow) return;
            if (dgc is DataGridViewLinkColumn) LinkClicked?.Invoke(this, new ColumnActionEventArgs(col));
            else if (dgc is DataGridViewButtonColumn) ColumnButtonClick?.Invoke(this, new ColumnActionEventArgs(col));
        }

        void View_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var col = ColumnOf(view.Columns[e.ColumnIndex]);
            var entry = view.Rows[e.RowIndex].Tag as RowEntry;
            if (col == null || entry == null) { e.Cancel = true; return; }
            if (entry.Type == RowType.FilterRow) { e.Cancel = col.ActAsSelector || col.FilterEditType == FilterEditType.NoEdit; return; }
            if (entry.Level > 0 || col.ActAsSelector || col.EditType == EditType.NoEdit || entry.Type == RowType.Record && (allowEdit == InheritableBoolean.False || !rootTable.AllowEdit)) { e.Cancel = true; return; }
            var args = new EditingCellEventArgs(col, GetCellValue(entry, col));
            EditingCell?.Invoke(this, args);
            e.Cancel = args.Cancel;
            if (!args.Cancel && HasPicker(col)) { e.Cancel = true; ShowPicker(entry, col, e.RowIndex, e.ColumnIndex); }
        }

        void View_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (filling || storing || !view.IsCurrentCellInEditMode || view.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) return;
            var col = ColumnOf(view.Columns[e.ColumnIndex]);
            var entry = view.Rows[e.RowIndex].Tag as RowEntry;
            if (col == null || entry == null || entry.Type == RowType.FilterRow) return;
            var args = new UpdatingCellEventArgs(col, GetCellValue(entry, col), e.FormattedValue);
            UpdatingCell?.Invoke(this, args);
            if (args.Cancel) { e.Cancel = true; view.CancelEdit(); return; }   // refused: the DataGridView stores nothing and the cell shows its value again
            pendingValue = args.Value;
            hasPending = true;
        }
        object pendingValue;
        bool hasPending, storing;

        void View_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (filling || storing || e.RowIndex < 0) return;
            var col = ColumnOf(view.Columns[e.ColumnIndex]);
            var entry = view.Rows[e.RowIndex].Tag as RowEntry;
            if (col == null || entry == null) return;
            object value = view.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (entry.Type == RowType.FilterRow)
            {
                savedFilter[col.Key] = value;
                if (IsHandleCreated) BeginInvoke((Action)ShowRows); else ShowRows();
                return;
            }
            if (view.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) return;
            if (hasPending) value = pendingValue;
            hasPending = false;
            if (entry.Type == RowType.Record)
            {
                entry.Original = entry.Original ?? new Dictionary<GridEXColumn, object>();
                if (!entry.Original.ContainsKey(col)) entry.Original[col] = GetCellValue(entry, col);
            }
            SetCellValue(entry, col, value);
            storing = true;   // the cell is still in edit mode: a handler that moves the focus has the DataGridView validate and store the same edit again
            try { CellValueChanged?.Invoke(this, new ColumnActionEventArgs(col)); CellUpdated?.Invoke(this, new ColumnActionEventArgs(col)); }
            finally { storing = false; }
        }

        // A click or Space on a check box: ticks the row (selector column), edits the value, or cycles the filter (any, ticked, clear).
        void Toggle(int rowIndex, int columnIndex)
        {
            if (!(view.Columns[columnIndex] is DataGridViewCheckBoxColumn) || !(view.Rows[rowIndex].Tag is RowEntry entry)) return;
            var col = ColumnOf(view.Columns[columnIndex]);
            if (col == null || entry.Level > 0) return;
            if (entry.Type == RowType.FilterRow)
            {
                if (col.ActAsSelector || col.FilterEditType == FilterEditType.NoEdit) return;
                savedFilter.TryGetValue(col.Key, out var f);
                savedFilter[col.Key] = f == null ? (object)true : true.Equals(f) ? (object)false : null;
                ShowRows();
                return;
            }
            if (col.ActAsSelector)
            {
                // the user's tick is also a change of the selector cell's value
                SetChecked(entry, !IsChecked(entry));
                CellValueChanged?.Invoke(this, new ColumnActionEventArgs(col));
                CellUpdated?.Invoke(this, new ColumnActionEventArgs(col));
                return;
            }
            if (col.EditType == EditType.NoEdit || entry.Type == RowType.Record && (allowEdit == InheritableBoolean.False || !rootTable.AllowEdit)) return;
            ApplyUserValue(entry, col, !ToBool(GetCellValue(entry, col)));
        }

        // A value the user chose outside the DataGridView's own editing: UpdatingCell (may cancel or change it), then CellValueChanged and CellUpdated.
        void ApplyUserValue(RowEntry entry, GridEXColumn col, object value)
        {
            object old = GetCellValue(entry, col);
            var args = new UpdatingCellEventArgs(col, old, value);
            UpdatingCell?.Invoke(this, args);
            if (args.Cancel) return;
            if (entry.Type == RowType.Record)
            {
                entry.Original = entry.Original ?? new Dictionary<GridEXColumn, object>();
                if (!entry.Original.ContainsKey(col)) entry.Original[col] = old;
            }
            SetCellValue(entry, col, args.Value);
            CellValueChanged?.Invoke(this, new ColumnActionEventArgs(col));
            CellUpdated?.Invoke(this, new ColumnActionEventArgs(col));
        }

        static bool HasPicker(GridEXColumn col) => col != null && (col.EditType == EditType.Combo || col.EditType == EditType.DropDownList || col.EditType == EditType.MultiColumnCombo || col.EditType == EditType.MultiColumnDropDown) && (col.HasValueList || col.ValueList.Count > 0 || col.DropDown != null);

        // Combo columns edit through a drop-down menu of the value list (or the column's GridEXDropDown rows).
        void ShowPicker(RowEntry entry, GridEXColumn col, int rowIndex, int columnIndex)
        {
            var menu = new ContextMenuStrip();
            void Add(object value, string text) { var v = value; menu.Items.Add(text ?? "").Click += (s, e) => ApplyUserValue(entry, col, v); }
            if (col.DropDown != null && col.ValueList.Count == 0)
                foreach (object o in col.DropDown.Rows())
                {
                    var props = TypeDescriptor.GetProperties(o);
                    Add(props.Find(col.DropDown.ValueMember, true)?.GetValue(o), Convert.ToString(props.Find(col.DropDown.DisplayMember, true)?.GetValue(o)));
                }
            else
                foreach (var item in col.ValueList) Add(item.Value, item.Text);
            if (menu.Items.Count == 0) { menu.Dispose(); return; }
            menu.Closed += (s, e) => BeginInvoke((Action)menu.Dispose);
            var r = view.GetCellDisplayRectangle(columnIndex, rowIndex, false);
            menu.Show(view, new Point(r.Left, r.Bottom));
        }

        // Leaving a row: a filled new-record row is added to the list; an edited record raises UpdatingRecord.
        void View_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (filling || e.RowIndex < 0 || !(view.Rows[e.RowIndex].Tag is RowEntry entry)) return;
            if (entry == newEntry) { if (entry.Cells.Values.Any(c => c.HasValue)) CommitNewRecord(false); }
            else if (!CommitRecord(entry)) e.Cancel = true;
        }

        bool CommitRecord(RowEntry entry)
        {
            if (entry.Original == null) return true;
            var args = new CancelEventArgs();
            UpdatingRecord?.Invoke(this, args);
            var original = entry.Original;
            entry.Original = null;
            if (args.Cancel)
            {
                foreach (var kv in original) SetCellValue(entry, kv.Key, kv.Value);
                return false;
            }
            return true;
        }

        bool CommitNewRecord(bool now)
        {
            var entry = newEntry;
            var args = new CancelEventArgs();
            AddingRecord?.Invoke(this, args);
            if (!args.Cancel && List() is IBindingList list && list.AllowNew)
            {
                writing = true;
                try
                {
                    var added = new RowEntry { Item = list.AddNew(), Table = rootTable };
                    foreach (var kv in entry.Cells)
                    {
                        var col = rootTable.Columns[kv.Key];
                        if (kv.Value.HasValue && col != null) SetCellValue(added, col, kv.Value.Value);
                    }
                    if (added.Item is IEditableObject eo) eo.EndEdit();
                    if (list is ICancelAddNew can) can.EndNew(list.IndexOf(added.Item));
                }
                finally { writing = false; }
                RecordAdded?.Invoke(this, EventArgs.Empty);
            }
            entry.Cells.Clear();
            // the rows are made again once the DataGridView has finished leaving the row
            if (now || !IsHandleCreated) Refetch(); else BeginInvoke((Action)Refetch);
            return !args.Cancel;
        }

        void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || !(view.Rows[e.RowIndex].Tag is RowEntry entry) || entry.Type == RowType.FilterRow) return;
            if (e.Value is DBNull) { e.Value = ""; e.FormattingApplied = true; }
        }

        void View_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !string.IsNullOrEmpty(e.ToolTipText)) return;
            var col = ColumnOf(view.Columns[e.ColumnIndex]);
            if (col?.CellToolTip == CellToolTip.Automatic || col?.CellToolTip == CellToolTip.TruncatedText)
                e.ToolTipText = Convert.ToString(view.Rows[e.RowIndex].Cells[e.ColumnIndex].FormattedValue);
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Flush(); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (!view.Focused) view.Focus(); }
        protected override void OnLeave(EventArgs e) { if (UpdateOnLeave) UpdateData(); base.OnLeave(e); }

        // ---- events ----
        public event RowLoadEventHandler LoadingRow;
        public event RowLoadEventHandler FormattingRow;
        public event RowActionEventHandler RowDoubleClick;
        public event EventHandler SelectionChanged;
        public event EventHandler CurrentCellChanged;
        public event EventHandler RowCountChanged;
        public event ColumnActionEventHandler ColumnHeaderClick;
        public event ColumnActionEventHandler LinkClicked;
        public event ColumnActionEventHandler ColumnButtonClick;
        public event ColumnActionEventHandler CellUpdated;
        public event ColumnActionEventHandler CellValueChanged;
        public event UpdatingCellEventHandler UpdatingCell;
        public event EditingCellEventHandler EditingCell;
        public event RowCheckStateChangeEventHandler RowCheckStateChanged;
        public event CancelEventHandler AddingRecord;
        public event CancelEventHandler UpdatingRecord;
        public event CancelEventHandler DeletingRecords;
        public event EventHandler RecordAdded;
        public event EventHandler RecordsDeleted;
    }
}
