// Stand-in for the Janus GridEX library: the rows the grid shows (records and group headers), their
// cells and the selection (only the members the suite calls).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Janus.Windows.GridEX
{
    public class GridEXRow
    {
        private readonly GridEX m_Grid;
        private readonly GridEXCellCollection m_Cells;

        internal GridEXRow(GridEX grid, GridEXTable table, RowType type, object item, string caption)
        {
            m_Grid = grid;
            RowType = type;
            Item = item;
            Caption = caption;
            m_Cells = new GridEXCellCollection(this, table);
        }

        public RowType RowType { get; private set; }

        /// <summary>The row's place among the shown rows (group headers count), as GetRow takes it.</summary>
        public int Position { get; internal set; }

        public int RowIndex { get { return Position; } }

        public GridEXCellCollection Cells { get { return m_Cells; } }

        /// <summary>The bound list item (a DataRowView for tables); null for a group header.</summary>
        internal object Item { get; set; }

        /// <summary>A group header's text.</summary>
        internal string Caption { get; private set; }

        internal GridEX Grid { get { return m_Grid; } }
    }

    public class GridEXCell
    {
        private readonly GridEXRow m_Row;
        private readonly GridEXColumn m_Column;
        private string m_sText;
        private Image m_Image;

        internal GridEXCell(GridEXRow row, GridEXColumn column)
        {
            m_Row = row;
            m_Column = column;
        }

        public GridEXColumn Column { get { return m_Column; } }

        /// <summary>The bound value (DBNull for a null in a table).</summary>
        public object Value
        {
            get { return m_Row.Item == null ? null : m_Row.Grid.GetItemValue(m_Row.Item, m_Column); }
        }

        /// <summary>The shown text: the formatted value unless a text was set.</summary>
        public string Text
        {
            get { return m_sText ?? m_Column.Format(Value); }
            set { m_sText = value; m_Row.Grid.InvalidateRow(m_Row); }
        }

        public Image Image
        {
            get { return m_Image; }
            set { m_Image = value; m_Row.Grid.InvalidateRow(m_Row); }
        }
    }

    public class GridEXCellCollection
    {
        private readonly GridEXCell[] m_Cells;
        private readonly GridEXTable m_Table;

        internal GridEXCellCollection(GridEXRow row, GridEXTable table)
        {
            m_Table = table;
            m_Cells = new GridEXCell[table.Columns.Count];
            for (int i = 0; i < m_Cells.Length; i++)
                m_Cells[i] = new GridEXCell(row, table.Columns[i]);
        }

        public int Count { get { return m_Cells.Length; } }

        public GridEXCell this[int index] { get { return m_Cells[index]; } }

        public GridEXCell this[string key]
        {
            get
            {
                GridEXColumn col = m_Table.Columns[key];
                return col == null ? null : m_Cells[col.Index];
            }
        }
    }

    public class GridEXSelectedItem
    {
        private readonly GridEXRow m_Row;

        internal GridEXSelectedItem(GridEXRow row)
        {
            m_Row = row;
        }

        public GridEXRow GetRow()
        {
            return m_Row;
        }
    }

    /// <summary>The selected rows, in shown order; changes go straight to the grid.</summary>
    public class GridEXSelectedItemCollection : IEnumerable<GridEXSelectedItem>
    {
        private readonly GridEX m_Grid;

        internal GridEXSelectedItemCollection(GridEX grid)
        {
            m_Grid = grid;
        }

        public int Count { get { return m_Grid.SelectedPositions().Count; } }

        public GridEXSelectedItem this[int index]
        {
            get { return new GridEXSelectedItem(m_Grid.GetRow(m_Grid.SelectedPositions()[index])); }
        }

        public void Clear()
        {
            m_Grid.ClearSelection();
        }

        public void Add(int position)
        {
            m_Grid.SelectPosition(position);
        }

        public IEnumerator<GridEXSelectedItem> GetEnumerator()
        {
            List<GridEXSelectedItem> items = new List<GridEXSelectedItem>();
            foreach (int pos in m_Grid.SelectedPositions())
                items.Add(new GridEXSelectedItem(m_Grid.GetRow(pos)));
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
