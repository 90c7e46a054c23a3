// Stand-in for Janus.Windows.GridEX.GridEX: a grid bound to a DataTable, DataSet or list, shown through
// a virtual-mode DataGridView, with sort keys and groups, row selection, and a column layout that
// saves to and loads from a stream (only the members the suite calls).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Janus.Windows.GridEX
{
    public class GridEX : Control, ISupportInitialize
    {
        private readonly DataGridView m_View;
        private readonly Label m_GroupBox;
        private readonly Label m_Navigator;
        private readonly GridEXBuiltInTexts m_Texts;
        private readonly GridEXFormatStyle m_FocusStyle = new GridEXFormatStyle();
        private readonly GridEXEditorsStyle m_EditorsStyle = new GridEXEditorsStyle();
        private readonly GridEXSelectedItemCollection m_Selected;
        private GridEXTable m_Table;
        private object m_DataSource;
        private string m_sDataMember = "";
        private IList m_List;
        private PropertyDescriptorCollection m_Props;
        private List<GridEXRow> m_Rows = new List<GridEXRow>();
        private Dictionary<object, GridEXRow> m_RowCache = new Dictionary<object, GridEXRow>();
        private bool m_bRowsDirty, m_bColumnsDirty, m_bViewRowsDirty, m_bPosted, m_bSyncing, m_bRebuilding;
        private bool m_bMouseDown, m_bMoveRaised, m_bAutoResize, m_bRecordNavigator, m_bGroupByBox, m_bAlternating;
        private InheritableBoolean m_AllowEdit = InheritableBoolean.Default;
        private InheritableBoolean m_RowHeaders = InheritableBoolean.Default;
        private InheritableBoolean m_ColumnHeaders = InheritableBoolean.Default;
        private ScrollBars m_ScrollBars = ScrollBars.Both;

        public event EventHandler SelectionChanged;
        public event RowLoadEventHandler FormattingRow;
        public event SizingColumnEventHandler SizingColumn;
        public event ColumnActionCancelEventHandler DraggingColumn;
#pragma warning disable 67 // the stand-in draws no column-set headers, so these are never raised
        public event SizingColumnSetEventHandler SizingColumnSet;
        public event ColumnSetActionCancelEventHandler DraggingColumnSet;
#pragma warning restore 67
        public event MovingColumnEventHandler MovingColumn;

        public GridEX()
        {
            m_View = new DataGridView();
            m_View.Dock = DockStyle.Fill;
            m_View.VirtualMode = true;
            m_View.ReadOnly = true;
            m_View.AllowUserToAddRows = false;
            m_View.AllowUserToDeleteRows = false;
            m_View.AllowUserToResizeRows = false;
            m_View.RowHeadersVisible = false;
            m_View.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_View.MultiSelect = true;
            m_View.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            m_View.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            m_View.CellValueNeeded += View_CellValueNeeded;
            m_View.CellValuePushed += View_CellValuePushed;
            m_View.CellFormatting += View_CellFormatting;
            m_View.CellPainting += View_CellPainting;
            m_View.RowPostPaint += View_RowPostPaint;
            m_View.SelectionChanged += View_SelectionChanged;
            m_View.CurrentCellChanged += delegate { UpdateBars(); };
            m_View.ColumnHeaderMouseClick += View_ColumnHeaderMouseClick;
            m_View.ColumnWidthChanged += View_ColumnWidthChanged;
            m_View.ColumnDisplayIndexChanged += View_ColumnDisplayIndexChanged;
            m_View.MouseDown += delegate { m_bMouseDown = true; m_bMoveRaised = false; };
            m_View.MouseUp += delegate { m_bMouseDown = false; };
            m_GroupBox = new Label { Dock = DockStyle.Top, Height = 22, Visible = false, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ControlDark, ForeColor = SystemColors.ControlLightLight };
            m_Navigator = new Label { Dock = DockStyle.Bottom, Height = 20, Visible = false, TextAlign = ContentAlignment.MiddleLeft };
            Controls.Add(m_View);
            Controls.Add(m_GroupBox);
            Controls.Add(m_Navigator);
            m_Texts = new GridEXBuiltInTexts(this);
            m_Selected = new GridEXSelectedItemCollection(this);
            m_FocusStyle.Changed = delegate
            {
                m_View.DefaultCellStyle.SelectionBackColor = m_FocusStyle.BackColor;
                m_View.DefaultCellStyle.SelectionForeColor = m_FocusStyle.ForeColor;
            };
            AutomaticSort = true;
            AllowGroupingMenu = true;
            AllowShowHide = true;
        }

        #region settings

        public GridEXTable RootTable { get { return m_Table; } }
        public GridEXBuiltInTexts BuiltInTexts { get { return m_Texts; } }
        public GridEXFormatStyle FocusCellFormatStyle { get { return m_FocusStyle; } }
        public GridEXEditorsStyle EditorsControlStyle { get { return m_EditorsStyle; } }
        public GridEXSelectedItemCollection SelectedItems { get { return m_Selected; } }
        /// <summary>
        /// DesignTimeLayout through TabKeyBehavior, and AllowGroupingMenu and AllowShowHide, are
        /// only stored in this stub and nothing here reads them. Style, filter row, grouping menu,
        /// group totals and key handling therefore stay as the DataGridView has them, whereas the
        /// library's grid acts on these settings. EnableGrouping is not checked either: rows are
        /// still grouped whenever the root table has groups.
        /// </summary>
        public GridEXLayout DesignTimeLayout { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public Color FlatBorderColor { get; set; }
        public bool EnableFilter { get; set; }
        public FilterMode FilterMode { get; set; }
        public bool EnableGrouping { get; set; }
        public bool AllowGroupingMenu { get; set; }
        public bool AllowShowHide { get; set; }
        public GroupTotals GroupTotals { get; set; }
        public HideSelection HideSelection { get; set; }
        public EnterKeyBehavior EnterKeyBehavior { get; set; }
        public TabKeyBehavior TabKeyBehavior { get; set; }

        /// <summary>A click on a column header sorts by that column.</summary>
        public bool AutomaticSort { get; set; }

        public bool AllowColumnDrag
        {
            get { return m_View.AllowUserToOrderColumns; }
            set { m_View.AllowUserToOrderColumns = value; }
        }

        public InheritableBoolean AllowEdit
        {
            get { return m_AllowEdit; }
            set { m_AllowEdit = value; m_View.ReadOnly = value != InheritableBoolean.True; }
        }

        public bool AlternatingColors
        {
            get { return m_bAlternating; }
            set
            {
                m_bAlternating = value;
                // The alternating color is a fixed light grey in this stub, whereas the library's
                // grid takes it from its own alternating row format style.
                m_View.AlternatingRowsDefaultCellStyle.BackColor = value ? Color.FromArgb(240, 240, 240) : Color.Empty;
            }
        }

        /// <summary>The columns share out the grid's width, in proportion to their widths.</summary>
        public bool ColumnAutoResize
        {
            get { return m_bAutoResize; }
            set
            {
                if (m_bAutoResize == value)
                    return;
                if (value && m_Table != null)
                    foreach (GridEXColumn col in m_Table.Columns)
                        col.m_nWidth = GetColumnWidth(col);
                m_bAutoResize = value;
                m_bColumnsDirty = true;
                EnsureView();
            }
        }

        public InheritableBoolean RowHeaders
        {
            get { return m_RowHeaders; }
            set { m_RowHeaders = value; m_View.RowHeadersVisible = value == InheritableBoolean.True; }
        }

        public InheritableBoolean ColumnHeaders
        {
            get { return m_ColumnHeaders; }
            set { m_ColumnHeaders = value; m_View.ColumnHeadersVisible = value != InheritableBoolean.False; }
        }

        public ScrollBars ScrollBars
        {
            get { return m_ScrollBars; }
            // In this stub any value other than None shows both bars, whereas the library's grid
            // shows only the bars that are asked for.
            set { m_ScrollBars = value; m_View.ScrollBars = value == ScrollBars.None ? System.Windows.Forms.ScrollBars.None : System.Windows.Forms.ScrollBars.Both; }
        }

        public bool RecordNavigator
        {
            get { return m_bRecordNavigator; }
            set { m_bRecordNavigator = value; UpdateBars(); }
        }

        public bool GroupByBoxVisible
        {
            get { return m_bGroupByBox; }
            // In this stub the group-by box is a plain label listing the group captions, and it
            // takes no dropped column headers. In the library's grid, dragging a header there
            // groups by that column.
            set { m_bGroupByBox = value; UpdateBars(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            m_View.BackgroundColor = BackColor;
        }

        #endregion

        #region binding and rows

        public object DataSource
        {
            get { return m_DataSource; }
            set { SetDataBinding(value, m_sDataMember); }
        }

        public string DataMember
        {
            get { return m_sDataMember; }
            set
            {
                m_sDataMember = value ?? "";
                if (m_DataSource != null)
                    SetDataBinding(m_DataSource, m_sDataMember);
            }
        }

        /// <summary>Binds the grid to a DataTable, DataView, DataSet (with a table name) or list. The
        /// columns are kept when the new source has them all, else they are read again.</summary>
        public void SetDataBinding(object dataSource, string dataMember)
        {
            IBindingList old = m_List as IBindingList;
            if (old != null)
                old.ListChanged -= List_ListChanged;
            m_DataSource = dataSource;
            m_sDataMember = dataMember ?? "";
            m_List = dataSource == null ? null : ListBindingHelper.GetList(dataSource, m_sDataMember) as IList;
            m_Props = m_List == null ? null : ListBindingHelper.GetListItemProperties(m_List);
            IBindingList list = m_List as IBindingList;
            if (list != null)
                list.ListChanged += List_ListChanged;

            bool fits = m_Table != null && m_Props != null;
            if (fits)
                foreach (GridEXColumn col in m_Table.Columns)
                    fits = fits && m_Props.Find(col.DataMember, true) != null;
            if (fits)
            {
                m_RowCache.Clear();
                MarkRowsDirty();
            }
            else
            {
                RetrieveStructure();
            }
        }

        /// <summary>Makes a new root table with one column per field of the bound source.</summary>
        public void RetrieveStructure()
        {
            GridEXTable table = new GridEXTable(this);
            if (m_Props != null)
                foreach (PropertyDescriptor pd in m_Props)
                    table.Columns.Add(pd.Name, pd.PropertyType);
            m_Table = table;
            m_RowCache.Clear();
            m_bColumnsDirty = true;
            MarkRowsDirty();
        }

        public int RowCount
        {
            get { EnsureRows(); return m_Rows.Count; }
        }

        /// <summary>The shown row at this position (group headers count), or null.</summary>
        public GridEXRow GetRow(int position)
        {
            EnsureRows();
            return position >= 0 && position < m_Rows.Count ? m_Rows[position] : null;
        }

        /// <summary>The record row showing this data row or list item, or null.</summary>
        public GridEXRow GetRow(object dataRow)
        {
            EnsureRows();
            object key = KeyOf(dataRow);
            return m_Rows.Find(r => r.Item != null && Equals(KeyOf(r.Item), key));
        }

        /// <summary>The record rows, in the order shown.</summary>
        public GridEXRow[] GetRows()
        {
            EnsureRows();
            return m_Rows.FindAll(r => r.RowType == RowType.Record).ToArray();
        }

        /// <summary>The current row's position, -1 for none.</summary>
        public int Row
        {
            get { EnsureView(); return m_View.CurrentCellAddress.Y; }
            set { EnsureView(); SelectPositionCore(value, true); }
        }

        /// <summary>The position of the first row scrolled into view.</summary>
        public int FirstRow
        {
            get { EnsureView(); return m_View.FirstDisplayedScrollingRowIndex; }
            set
            {
                EnsureView();
                if (value >= 0 && value < m_View.RowCount)
                {
                    try
                    {
                        m_View.FirstDisplayedScrollingRowIndex = value;
                    }
                    catch (InvalidOperationException)
                    {
                        // The view has no room to scroll yet.
                    }
                }
            }
        }

        public void MoveFirst()
        {
            Row = 0;
        }

        public override void Refresh()
        {
            EnsureView();
            base.Refresh();
        }

        /// <summary>Sizes the columns to their contents.</summary>
        public void AutoSizeColumns()
        {
            EnsureView();
            if (m_Table == null || m_View.Columns.Count == 0)
                return;
            m_bSyncing = true;
            try
            {
                m_View.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                m_View.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                for (int i = 0; i < m_Table.Columns.Count; i++)
                    m_Table.Columns[i].m_nWidth = m_View.Columns[i].Width;
            }
            finally
            {
                m_bSyncing = false;
            }
            m_bColumnsDirty = true;
            EnsureView();
        }

        internal List<int> SelectedPositions()
        {
            EnsureView();
            List<int> list = new List<int>();
            foreach (DataGridViewRow row in m_View.SelectedRows)
                list.Add(row.Index);
            list.Sort();
            return list;
        }

        internal void ClearSelection()
        {
            EnsureView();
            m_View.ClearSelection();
        }

        internal void SelectPosition(int position)
        {
            EnsureView();
            SelectPositionCore(position, false);
        }

        internal object GetItemValue(object item, GridEXColumn col)
        {
            PropertyDescriptor pd = m_Props == null ? null : m_Props.Find(col.DataMember, true);
            return pd == null ? null : pd.GetValue(item);
        }

        internal int GetColumnWidth(GridEXColumn col)
        {
            int i = col.Index;
            if (col.Table == m_Table && !m_bColumnsDirty && i >= 0 && i < m_View.Columns.Count)
                return m_View.Columns[i].Width;
            return col.m_nWidth;
        }

        internal void SetColumnWidth(GridEXColumn col)
        {
            int i = col.Index;
            if (col.Table != m_Table || m_bColumnsDirty || i < 0 || i >= m_View.Columns.Count)
                return;
            m_bSyncing = true;
            if (m_bAutoResize)
                m_View.Columns[i].FillWeight = col.m_nWidth;
            else
                m_View.Columns[i].Width = Math.Max(m_View.Columns[i].MinimumWidth, col.m_nWidth);
            m_bSyncing = false;
        }

        internal void TableChanged(bool rows)
        {
            if (rows)
                m_bRowsDirty = true;
            m_bColumnsDirty = true;
            Schedule();
        }

        internal void InvalidateRow(GridEXRow row)
        {
            if (row.Position < m_View.RowCount)
                m_View.InvalidateRow(row.Position);
        }

        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            MarkRowsDirty();
        }

        private void MarkRowsDirty()
        {
            m_bRowsDirty = true;
            Schedule();
        }

        /// <summary>Brings the view up to date once the current message is done.</summary>
        private void Schedule()
        {
            if (m_bPosted || !IsHandleCreated)
                return;
            m_bPosted = true;
            BeginInvoke(new MethodInvoker(delegate { m_bPosted = false; EnsureView(); }));
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            EnsureView();
        }

        private static object KeyOf(object item)
        {
            DataRowView drv = item as DataRowView;
            return drv != null ? drv.Row : item;
        }

        private static int CompareValues(object a, object b)
        {
            bool na = a == null || a is DBNull;
            bool nb = b == null || b is DBNull;
            if (na || nb)
                return na == nb ? 0 : (na ? -1 : 1);
            if (a.GetType() == b.GetType() && a is IComparable)
                return ((IComparable)a).CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }

        /// <summary>Orders the items by groups then sort keys, and puts a header row before each group.</summary>
        private void EnsureRows()
        {
            if (!m_bRowsDirty)
                return;
            m_bRowsDirty = false;
            m_bViewRowsDirty = true;
            List<GridEXRow> rows = new List<GridEXRow>();
            Dictionary<object, GridEXRow> cache = new Dictionary<object, GridEXRow>();
            if (m_Table != null && m_List != null)
            {
                List<GridEXColumn> groupCols = new List<GridEXColumn>();
                List<KeyValuePair<GridEXColumn, SortOrder>> order = new List<KeyValuePair<GridEXColumn, SortOrder>>();
                foreach (GridEXGroup g in m_Table.Groups)
                {
                    if (g.Column != null && g.Column.Table == m_Table)
                    {
                        groupCols.Add(g.Column);
                        order.Add(new KeyValuePair<GridEXColumn, SortOrder>(g.Column, g.SortOrder));
                    }
                }
                foreach (GridEXSortKey k in m_Table.SortKeys)
                    if (k.Column != null && k.Column.Table == m_Table)
                        order.Add(new KeyValuePair<GridEXColumn, SortOrder>(k.Column, k.SortOrder));

                object[] items = new object[m_List.Count];
                m_List.CopyTo(items, 0);
                int[] index = new int[items.Length];
                for (int i = 0; i < index.Length; i++)
                    index[i] = i;
                Array.Sort(index, delegate (int a, int b)
                {
                    foreach (KeyValuePair<GridEXColumn, SortOrder> o in order)
                    {
                        int c = CompareValues(GetItemValue(items[a], o.Key), GetItemValue(items[b], o.Key));
                        if (c != 0)
                            return o.Value == SortOrder.Descending ? -c : c;
                    }
                    return a.CompareTo(b);
                });

                object[] last = null;
                foreach (int i in index)
                {
                    object item = items[i];
                    if (groupCols.Count > 0)
                    {
                        object[] values = new object[groupCols.Count];
                        for (int g = 0; g < values.Length; g++)
                            values[g] = GetItemValue(item, groupCols[g]);
                        int same = 0;
                        while (last != null && same < values.Length && CompareValues(values[same], last[same]) == 0)
                            same++;
                        for (int g = same; g < values.Length; g++)
                            rows.Add(new GridEXRow(this, m_Table, RowType.GroupHeader, null, new string(' ', 4 * g) + groupCols[g].Caption + ": " + groupCols[g].Format(values[g])));
                        last = values;
                    }
                    object key = KeyOf(item);
                    bool cached = !(key is ValueType || key is string);
                    GridEXRow row;
                    if (!cached || !m_RowCache.TryGetValue(key, out row))
                        row = new GridEXRow(this, m_Table, RowType.Record, item, null);
                    row.Item = item;
                    if (cached)
                        cache[key] = row;
                    rows.Add(row);
                }
            }
            for (int i = 0; i < rows.Count; i++)
                rows[i].Position = i;
            m_Rows = rows;
            m_RowCache = cache;
            if (FormattingRow != null)
                foreach (GridEXRow row in rows)
                    if (row.RowType == RowType.Record)
                        FormattingRow(this, new RowLoadEventArgs(row));
        }

        /// <summary>Puts the table's columns and the shown rows into the DataGridView.</summary>
        private void EnsureView()
        {
            EnsureRows();
            if (m_bColumnsDirty)
                SyncColumns();
            if (m_bViewRowsDirty)
            {
                m_bViewRowsDirty = false;
                m_bRebuilding = true;
                try
                {
                    int current = m_View.CurrentCellAddress.Y;
                    m_View.RowCount = 0;
                    if (m_View.Columns.Count > 0 && m_Rows.Count > 0)
                    {
                        m_View.RowCount = m_Rows.Count;
                        SelectPositionCore(Math.Max(0, Math.Min(current, m_Rows.Count - 1)), true);
                    }
                }
                finally
                {
                    m_bRebuilding = false;
                }
                OnSelectionChanged(EventArgs.Empty);
            }
            m_View.Invalidate();
            UpdateBars();
        }

        private void SyncColumns()
        {
            m_bColumnsDirty = false;
            m_bSyncing = true;
            try
            {
                int n = m_Table == null ? 0 : m_Table.Columns.Count;
                bool rebuild = m_View.Columns.Count != n;
                for (int i = 0; !rebuild && i < n; i++)
                    rebuild = m_View.Columns[i].Tag != m_Table.Columns[i];
                if (rebuild)
                {
                    m_View.RowCount = 0;
                    m_View.Columns.Clear();
                    for (int i = 0; i < n; i++)
                    {
                        DataGridViewTextBoxColumn vc = new DataGridViewTextBoxColumn();
                        vc.SortMode = DataGridViewColumnSortMode.Programmatic;
                        vc.Tag = m_Table.Columns[i];
                        vc.Name = m_Table.Columns[i].Key;
                        m_View.Columns.Add(vc);
                    }
                    m_bViewRowsDirty = true;
                }
                m_View.AutoSizeColumnsMode = m_bAutoResize ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                for (int i = 0; i < n; i++)
                {
                    GridEXColumn col = m_Table.Columns[i];
                    DataGridViewColumn vc = m_View.Columns[i];
                    vc.HeaderText = HeaderText(col);
                    vc.Visible = col.Visible;
                    if (m_bAutoResize)
                        vc.FillWeight = col.m_nWidth;
                    else if (vc.Width != col.m_nWidth)
                        vc.Width = Math.Max(vc.MinimumWidth, col.m_nWidth);
                    DataGridViewCellStyle style = vc.DefaultCellStyle;
                    style.Alignment = col.TextAlignment == TextAlignment.Far ? DataGridViewContentAlignment.MiddleRight
                        : col.TextAlignment == TextAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.MiddleLeft;
                    style.ForeColor = col.CellStyle.ForeColor;
                    style.BackColor = col.CellStyle.BackColor;
                    style.Font = col.CellStyle.FontBold == TriState.True ? new Font(Font, FontStyle.Bold) : null;
                    style.Padding = col.ColumnType == ColumnType.ImageAndText ? new Padding(18, 0, 0, 0) : Padding.Empty;
                    System.Windows.Forms.SortOrder glyph = System.Windows.Forms.SortOrder.None;
                    foreach (GridEXSortKey k in m_Table.SortKeys)
                        if (k.Column == col)
                            glyph = k.SortOrder == SortOrder.Descending ? System.Windows.Forms.SortOrder.Descending : System.Windows.Forms.SortOrder.Ascending;
                    vc.HeaderCell.SortGlyphDirection = glyph;
                }
            }
            finally
            {
                m_bSyncing = false;
            }
        }

        /// <summary>A column in a column set shows the set's caption above its own (on the set's first column).</summary>
        private string HeaderText(GridEXColumn col)
        {
            if (m_Table.CellLayoutMode == CellLayoutMode.UseColumnSets)
                foreach (GridEXColumnSet set in m_Table.ColumnSets)
                    if (set.Contains(col))
                        return (set.IsFirst(col) ? set.Caption.Trim() : "") + Environment.NewLine + col.Caption;
            return col.Caption;
        }

        private void SelectPositionCore(int position, bool makeCurrent)
        {
            if (position < 0 || position >= m_View.RowCount)
                return;
            if (makeCurrent)
            {
                m_View.ClearSelection();
                foreach (DataGridViewColumn vc in m_View.Columns)
                {
                    if (vc.Visible)
                    {
                        m_View.CurrentCell = m_View[vc.Index, position];
                        break;
                    }
                }
            }
            m_View.Rows[position].Selected = true;
        }

        internal void UpdateBars()
        {
            m_Navigator.Visible = m_bRecordNavigator;
            if (m_bRecordNavigator)
            {
                string[] parts = m_Texts[GridEXBuiltInText.RecordNavigator].Split('|');
                m_Navigator.Text = parts[0] + " " + (m_View.CurrentCellAddress.Y + 1) + " " + (parts.Length > 1 ? parts[1] : "/") + " " + m_Rows.Count;
            }
            m_GroupBox.Visible = m_bGroupByBox;
            if (m_bGroupByBox)
            {
                string text = m_Texts[GridEXBuiltInText.GroupByBoxCaption];
                if (m_Table != null)
                    foreach (GridEXGroup g in m_Table.Groups)
                        text += " [" + g.Column.Caption + "]";
                m_GroupBox.Text = text;
            }
        }

        #endregion

        #region layout files

        /// <summary>Writes the columns (caption, visibility, width, format), sort keys and groups as XML.</summary>
        public void SaveLayoutFile(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("GridEXLayoutData");
            doc.AppendChild(root);
            if (m_Table != null)
            {
                foreach (GridEXColumn col in m_Table.Columns)
                {
                    XmlElement e = AddElement(root, "Column", col.Key, null);
                    e.SetAttribute("Caption", col.Caption);
                    e.SetAttribute("Visible", col.Visible.ToString());
                    e.SetAttribute("Width", col.Width.ToString());
                    e.SetAttribute("FormatString", col.FormatString);
                }
                foreach (GridEXSortKey k in m_Table.SortKeys)
                    AddElement(root, "SortKey", k.Column.Key, k.SortOrder.ToString());
                foreach (GridEXGroup g in m_Table.Groups)
                    AddElement(root, "Group", g.Column.Key, g.SortOrder.ToString());
            }
            doc.Save(stream);
        }

        /// <summary>Applies a layout written by SaveLayoutFile to the columns with the same keys;
        /// with no table yet, the layout's columns make one.</summary>
        public void LoadLayoutFile(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);
            if (m_Table == null)
            {
                m_Table = new GridEXTable(this);
                foreach (XmlElement e in doc.DocumentElement.SelectNodes("Column"))
                    m_Table.Columns.Add(e.GetAttribute("Key"), typeof(object));
                m_RowCache.Clear();
            }
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("Column"))
            {
                GridEXColumn col = m_Table.Columns[e.GetAttribute("Key")];
                if (col == null)
                    continue;
                col.Caption = e.GetAttribute("Caption");
                col.Visible = bool.Parse(e.GetAttribute("Visible"));
                col.m_nWidth = int.Parse(e.GetAttribute("Width"));
                col.FormatString = e.GetAttribute("FormatString");
            }
            m_Table.SortKeys.Clear();
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("SortKey"))
                if (m_Table.Columns.Contains(e.GetAttribute("Column")))
                    m_Table.SortKeys.Add(new GridEXSortKey(m_Table.Columns[e.GetAttribute("Column")], (SortOrder)Enum.Parse(typeof(SortOrder), e.GetAttribute("SortOrder"))));
            m_Table.Groups.Clear();
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("Group"))
                if (m_Table.Columns.Contains(e.GetAttribute("Column")))
                    m_Table.Groups.Add(new GridEXGroup(m_Table.Columns[e.GetAttribute("Column")], (SortOrder)Enum.Parse(typeof(SortOrder), e.GetAttribute("SortOrder"))));
            m_bColumnsDirty = true;
            MarkRowsDirty();
        }

        private static XmlElement AddElement(XmlElement parent, string name, string key, string order)
        {
            XmlElement e = parent.OwnerDocument.CreateElement(name);
            e.SetAttribute(name == "Column" ? "Key" : "Column", key);
            if (order != null)
                e.SetAttribute("SortOrder", order);
            parent.AppendChild(e);
            return e;
        }

        #endregion

        #region view events

        protected virtual void OnSelectionChanged(EventArgs e)
        {
            if (SelectionChanged != null)
                SelectionChanged(this, e);
        }

        /// <summary>A right click on a column header; WtListGrid shows its column menu here.</summary>
        protected virtual void OnColumnHeaderMenu(GridEXColumn column, Point location)
        {
        }

        private void View_SelectionChanged(object sender, EventArgs e)
        {
            if (!m_bRebuilding)
                OnSelectionChanged(e);
        }

        private void View_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= m_Rows.Count)
                return;
            GridEXRow row = m_Rows[e.RowIndex];
            e.Value = row.RowType == RowType.Record && e.ColumnIndex < row.Cells.Count ? row.Cells[e.ColumnIndex].Text : "";
        }

        /// <summary>Writes an edited cell back to the bound item; a value of the wrong form is left out.</summary>
        private void View_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= m_Rows.Count || m_Rows[e.RowIndex].Item == null || m_Table == null)
                return;
            object item = m_Rows[e.RowIndex].Item;
            PropertyDescriptor pd = m_Props == null ? null : m_Props.Find(m_Table.Columns[e.ColumnIndex].DataMember, true);
            if (pd == null || pd.IsReadOnly)
                return;
            try
            {
                object value = e.Value;
                Type type = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
                if (value is string && type != typeof(string))
                    value = ((string)value).Length == 0 ? (item is DataRowView ? DBNull.Value : null) : TypeDescriptor.GetConverter(type).ConvertFromString((string)value);
                pd.SetValue(item, value);
                IEditableObject editable = item as IEditableObject;
                if (editable != null)
                    editable.EndEdit();
            }
            catch (Exception)
            {
            }
        }

        private void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < m_Rows.Count && m_Rows[e.RowIndex].RowType == RowType.GroupHeader)
                e.CellStyle.BackColor = SystemColors.ControlLight;
        }

        private void View_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= m_Rows.Count || m_Table == null || e.ColumnIndex >= m_Table.Columns.Count)
                return;
            GridEXRow row = m_Rows[e.RowIndex];
            if (row.RowType == RowType.GroupHeader)
            {
                // Only the background; RowPostPaint writes the header text across the row.
                e.PaintBackground(e.ClipBounds, (e.State & DataGridViewElementStates.Selected) != 0);
                e.Handled = true;
                return;
            }
            if (m_Table.Columns[e.ColumnIndex].ColumnType != ColumnType.ImageAndText || row.Cells[e.ColumnIndex].Image == null)
                return;
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
            int side = Math.Min(16, e.CellBounds.Height - 2);
            e.Graphics.DrawImage(row.Cells[e.ColumnIndex].Image, new Rectangle(e.CellBounds.X + 1, e.CellBounds.Y + (e.CellBounds.Height - side) / 2, side, side));
            e.Handled = true;
        }

        /// <summary>A group header's text runs across the whole row.</summary>
        private void View_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex >= m_Rows.Count || m_Rows[e.RowIndex].RowType != RowType.GroupHeader)
                return;
            int x = m_View.RowHeadersVisible ? m_View.RowHeadersWidth : 0;
            Rectangle r = new Rectangle(e.RowBounds.X + x + 4, e.RowBounds.Y, Math.Max(0, m_View.ClientSize.Width - x - 4), e.RowBounds.Height);
            Color color = (e.State & DataGridViewElementStates.Selected) != 0 ? SystemColors.HighlightText : SystemColors.ControlText;
            using (Font bold = new Font(m_View.Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, m_Rows[e.RowIndex].Caption, bold, r, color, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix);
        }

        private void View_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (m_Table == null || e.ColumnIndex < 0 || e.ColumnIndex >= m_Table.Columns.Count)
                return;
            GridEXColumn col = m_Table.Columns[e.ColumnIndex];
            if (e.Button == MouseButtons.Right)
            {
                Rectangle cell = m_View.GetCellDisplayRectangle(e.ColumnIndex, -1, false);
                OnColumnHeaderMenu(col, PointToClient(m_View.PointToScreen(new Point(cell.X + e.X, cell.Y + e.Y))));
            }
            else if (e.Button == MouseButtons.Left && AutomaticSort)
            {
                SortOrder order = SortOrder.Ascending;
                foreach (GridEXSortKey k in m_Table.SortKeys)
                    if (k.Column == col && k.SortOrder == SortOrder.Ascending)
                        order = SortOrder.Descending;
                m_Table.SortKeys.Clear();
                m_Table.SortKeys.Add(new GridEXSortKey(col, order));
            }
        }

        /// <summary>A width the user drags is kept unless SizingColumn cancels it.</summary>
        private void View_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (m_bSyncing || m_Table == null || e.Column.Index >= m_Table.Columns.Count)
                return;
            GridEXColumn col = m_Table.Columns[e.Column.Index];
            if (m_bMouseDown && !m_bAutoResize && SizingColumn != null)
            {
                SizingColumnEventArgs args = new SizingColumnEventArgs();
                SizingColumn(this, args);
                if (args.Cancel)
                {
                    m_bSyncing = true;
                    e.Column.Width = Math.Max(e.Column.MinimumWidth, col.m_nWidth);
                    m_bSyncing = false;
                    return;
                }
            }
            col.m_nWidth = e.Column.Width;
        }

        /// <summary>A column the user drags elsewhere goes back unless DraggingColumn and MovingColumn allow it.</summary>
        private void View_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (m_bSyncing || !m_bMouseDown || m_bMoveRaised)
                return;
            m_bMoveRaised = true;
            ColumnActionCancelEventArgs drag = new ColumnActionCancelEventArgs();
            if (DraggingColumn != null)
                DraggingColumn(this, drag);
            MovingColumnEventArgs move = new MovingColumnEventArgs();
            if (!drag.Cancel && MovingColumn != null)
                MovingColumn(this, move);
            if (drag.Cancel || move.Cancel)
            {
                BeginInvoke(new MethodInvoker(delegate
                {
                    m_bSyncing = true;
                    foreach (DataGridViewColumn vc in m_View.Columns)
                        vc.DisplayIndex = vc.Index;
                    m_bSyncing = false;
                }));
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            IBindingList list = m_List as IBindingList;
            if (disposing && list != null)
                list.ListChanged -= List_ListChanged;
            base.Dispose(disposing);
        }
    }
}
