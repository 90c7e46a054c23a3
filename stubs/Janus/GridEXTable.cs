// Stand-in for the Janus GridEX library: the grid's table description (columns, sort keys, groups,
// column sets), kept as data that the GridEX stand-in shows (only the members the suite calls).
using System;
using System.Collections;
using System.Collections.Generic;

namespace Janus.Windows.GridEX
{
    public class GridEXTable
    {
        private readonly GridEX m_Owner;
        private readonly GridEXColumnCollection m_Columns;
        private readonly GridEXSortKeyCollection m_SortKeys;
        private readonly GridEXGroupCollection m_Groups;
        private readonly GridEXColumnSetCollection m_ColumnSets;
        private CellLayoutMode m_CellLayoutMode = CellLayoutMode.Default;

        internal GridEXTable(GridEX owner)
        {
            m_Owner = owner;
            m_Columns = new GridEXColumnCollection(this);
            m_SortKeys = new GridEXSortKeyCollection(this);
            m_Groups = new GridEXGroupCollection(this);
            m_ColumnSets = new GridEXColumnSetCollection(this);
        }

        public GridEXColumnCollection Columns { get { return m_Columns; } }
        public GridEXSortKeyCollection SortKeys { get { return m_SortKeys; } }
        public GridEXGroupCollection Groups { get { return m_Groups; } }
        public GridEXColumnSetCollection ColumnSets { get { return m_ColumnSets; } }

        public CellLayoutMode CellLayoutMode
        {
            get { return m_CellLayoutMode; }
            set { m_CellLayoutMode = value; Changed(false); }
        }

        public int ColumnSetHeaderLines { get; set; }
        public int ColumnSetRowCount { get; set; }

        internal GridEX Owner { get { return m_Owner; } }

        /// <summary>Tells the grid to redraw its columns, and to re-sort its rows when rows is true.</summary>
        internal void Changed(bool rows)
        {
            if (m_Owner != null && m_Owner.RootTable == this)
                m_Owner.TableChanged(rows);
        }
    }

    public class GridEXColumn
    {
        private readonly GridEXTable m_Table;
        private string m_sCaption;
        private bool m_bVisible = true;
        private string m_sFormat = "";
        private TextAlignment m_Alignment = TextAlignment.Near;
        private ColumnType m_ColumnType = ColumnType.Text;
        private readonly GridEXFormatStyle m_CellStyle = new GridEXFormatStyle();
        internal int m_nWidth = 100;

        internal GridEXColumn(GridEXTable table, string key, Type type)
        {
            m_Table = table;
            Key = key;
            DataMember = key;
            m_sCaption = key;
            Type = type;
            AllowGroup = true;
            AllowDrag = true;
            ShowInFieldChooser = true;
            m_CellStyle.Changed = delegate { m_Table.Changed(false); };
        }

        public string Key { get; private set; }
        public string DataMember { get; private set; }
        public Type Type { get; private set; }
        public EditType EditType { get; set; }
        public bool AllowGroup { get; set; }
        public bool AllowDrag { get; set; }
        public bool ShowInFieldChooser { get; set; }
        public GridEXFormatStyle CellStyle { get { return m_CellStyle; } }

        internal int Index { get { return m_Table.Columns.IndexOf(this); } }
        internal GridEXTable Table { get { return m_Table; } }

        public string Caption
        {
            get { return m_sCaption; }
            set { m_sCaption = value; m_Table.Changed(false); }
        }

        public bool Visible
        {
            get { return m_bVisible; }
            set { m_bVisible = value; m_Table.Changed(false); }
        }

        public int Width
        {
            get { return m_Table.Owner != null ? m_Table.Owner.GetColumnWidth(this) : m_nWidth; }
            set
            {
                m_nWidth = Math.Max(1, value);
                if (m_Table.Owner != null)
                    m_Table.Owner.SetColumnWidth(this);
            }
        }

        public string FormatString
        {
            get { return m_sFormat; }
            set { m_sFormat = value ?? ""; m_Table.Changed(false); }
        }

        public TextAlignment TextAlignment
        {
            get { return m_Alignment; }
            set { m_Alignment = value; m_Table.Changed(false); }
        }

        public ColumnType ColumnType
        {
            get { return m_ColumnType; }
            set { m_ColumnType = value; m_Table.Changed(false); }
        }

        /// <summary>The value as the grid shows it: FormatString applied, null shown empty.</summary>
        internal string Format(object value)
        {
            if (value == null || value is DBNull)
                return "";
            if (m_sFormat.Length > 0 && value is IFormattable)
                return ((IFormattable)value).ToString(m_sFormat, null);
            return value.ToString();
        }
    }

    public class GridEXColumnCollection : IEnumerable<GridEXColumn>
    {
        private readonly GridEXTable m_Table;
        private readonly List<GridEXColumn> m_List = new List<GridEXColumn>();

        internal GridEXColumnCollection(GridEXTable table)
        {
            m_Table = table;
        }

        public int Count { get { return m_List.Count; } }

        public GridEXColumn this[int index] { get { return m_List[index]; } }

        /// <summary>The column with this key (any case), or null.</summary>
        public GridEXColumn this[string key]
        {
            get { return m_List.Find(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)); }
        }

        public bool Contains(string key)
        {
            return this[key] != null;
        }

        internal GridEXColumn Add(string key, Type type)
        {
            GridEXColumn col = new GridEXColumn(m_Table, key, type);
            m_List.Add(col);
            return col;
        }

        internal int IndexOf(GridEXColumn col)
        {
            return m_List.IndexOf(col);
        }

        public IEnumerator<GridEXColumn> GetEnumerator() { return m_List.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_List.GetEnumerator(); }
    }

    public class GridEXSortKey
    {
        public GridEXSortKey(GridEXColumn column, SortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridEXColumn Column { get; private set; }
        public SortOrder SortOrder { get; private set; }
    }

    public class GridEXGroup
    {
        public GridEXGroup(GridEXColumn column, SortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridEXColumn Column { get; private set; }
        public SortOrder SortOrder { get; private set; }
    }

    /// <summary>A list that re-sorts the grid's rows whenever it changes.</summary>
    public class GridEXTableList<T> : IEnumerable<T>
    {
        private readonly GridEXTable m_Table;
        private readonly List<T> m_List = new List<T>();

        internal GridEXTableList(GridEXTable table)
        {
            m_Table = table;
        }

        public int Count { get { return m_List.Count; } }

        public T this[int index] { get { return m_List[index]; } }

        public void Add(T item)
        {
            m_List.Add(item);
            m_Table.Changed(true);
        }

        public void Clear()
        {
            m_List.Clear();
            m_Table.Changed(true);
        }

        internal void Remove(T item)
        {
            m_List.Remove(item);
            m_Table.Changed(true);
        }

        public IEnumerator<T> GetEnumerator() { return m_List.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_List.GetEnumerator(); }
    }

    public class GridEXSortKeyCollection : GridEXTableList<GridEXSortKey>
    {
        internal GridEXSortKeyCollection(GridEXTable table) : base(table) { }
    }

    public class GridEXGroupCollection : GridEXTableList<GridEXGroup>
    {
        internal GridEXGroupCollection(GridEXTable table) : base(table) { }
    }

    /// <summary>Columns shown under one shared caption.</summary>
    public class GridEXColumnSet
    {
        private readonly GridEXTable m_Table;
        private readonly GridEXFormatStyle m_HeaderStyle = new GridEXFormatStyle();
        private readonly List<GridEXColumn> m_Columns = new List<GridEXColumn>();
        private string m_sCaption = "";

        internal GridEXColumnSet(GridEXTable table)
        {
            m_Table = table;
            m_HeaderStyle.Changed = delegate { m_Table.Changed(false); };
        }

        public int ColumnCount { get; set; }
        public GridEXFormatStyle HeaderStyle { get { return m_HeaderStyle; } }

        public string Caption
        {
            get { return m_sCaption; }
            set { m_sCaption = value ?? ""; m_Table.Changed(false); }
        }

        /// <summary>Puts a column in the set; the stand-in lays the set out on one line, by column.</summary>
        public void Add(GridEXColumn column, int row, int col)
        {
            // The row and col arguments are ignored here, unlike Janus, which places the column at
            // that row and column inside the set.
            m_Columns.Add(column);
            m_Table.Changed(false);
        }

        internal bool IsFirst(GridEXColumn column)
        {
            return m_Columns.Count > 0 && m_Columns[0] == column;
        }

        internal bool Contains(GridEXColumn column)
        {
            return m_Columns.Contains(column);
        }
    }

    public class GridEXColumnSetCollection : IEnumerable<GridEXColumnSet>
    {
        private readonly GridEXTable m_Table;
        private readonly List<GridEXColumnSet> m_List = new List<GridEXColumnSet>();

        internal GridEXColumnSetCollection(GridEXTable table)
        {
            m_Table = table;
        }

        public GridEXColumnSet Add()
        {
            GridEXColumnSet set = new GridEXColumnSet(m_Table);
            m_List.Add(set);
            return set;
        }

        public IEnumerator<GridEXColumnSet> GetEnumerator() { return m_List.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_List.GetEnumerator(); }
    }
}
