/*
 * Compares two ListView items by the text of their SortColumn subitem, and negates the result for
 * Descending. The type registered for that column picks how the texts compare: DateTime parses
 * both as dates, any other type but string parses both as decimals in the current culture, and no
 * type, string, or a failed parse on either side falls back to case-insensitive text in the
 * current culture. SetDataType must be called for a column before it sorts by number or date.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace Pelmevia.Utility.ListViewSorter
{
    /// <summary>
    /// Sorts a ListView's items by one column, in the order set; a column whose data type is set
    /// compares as numbers or dates, any other as text.
    /// </summary>
    public class WtListViewColumnSorter : IComparer
    {
        /// <summary>
        /// Column index to the type its texts compare as; setting a column again replaces its
        /// earlier type.
        /// </summary>
        private readonly Dictionary<int, Type> m_DataTypes = new Dictionary<int, Type>();

        public int SortColumn;
        public SortOrder Order = SortOrder.None;

        public void SetDataType(int nColumn, Type type)
        {
            m_DataTypes[nColumn] = type;
        }

        public int Compare(object x, object y)
        {
            // With no order, every pair compares equal.
            if (Order == SortOrder.None)
                return 0;
            int nResult = CompareText(CellText(x), CellText(y));
            // Example in a decimal column: "9" against "10" gives -1, so 9 comes first ascending;
            // Descending turns it to 1 and 10 comes first.
            return Order == SortOrder.Descending ? -nResult : nResult;
        }

        private string CellText(object item)
        {
            ListViewItem lvi = (ListViewItem)item;
            // An item with too few subitems for SortColumn compares as empty text.
            return SortColumn < lvi.SubItems.Count ? lvi.SubItems[SortColumn].Text : "";
        }

        private int CompareText(string a, string b)
        {
            Type type;
            if (m_DataTypes.TryGetValue(SortColumn, out type))
            {
                if (type == typeof(DateTime))
                {
                    DateTime da, db;
                    if (DateTime.TryParse(a, out da) && DateTime.TryParse(b, out db))
                        return da.CompareTo(db);
                }
                else if (type != typeof(string))
                {
                    decimal na, nb;
                    // NumberStyles.Any also takes thousands separators and currency signs, so
                    // "1,200" reads as 1200 under a culture that uses comma grouping.
                    if (decimal.TryParse(a, NumberStyles.Any, CultureInfo.CurrentCulture, out na) &&
                        decimal.TryParse(b, NumberStyles.Any, CultureInfo.CurrentCulture, out nb))
                        return na.CompareTo(nb);
                }
            }
            // As plain text "10" sorts before "9".
            return string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
