using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace WtListGrid
{
    /// <summary>
    /// The suite's list grid: a GridEX with CSV export, printing of the shown rows and a column
    /// header menu (sort, group, hide and choose columns) whose texts the callers localize.
    /// </summary>
    public class WtListGrid : GridEX
    {
        /// <summary>The dialog the callers set up and show before an export.</summary>
        public SaveFileDialog fdFileSave = new SaveFileDialog();

        /// <summary>Printed at the top of the first page.</summary>
        public string ReportTitle = "";
        /// <summary>Printed before the page number at the foot of each page.</summary>
        public string PageText = "Page";

        public string MenuSortAscendingText = "Sort Ascending";
        public string MenuSortDescendingText = "Sort Descending";
        public string MenuGroupByText = "Group By This Column";
        public string MenuGroupBoxText = "Group By Box";
        public string MenuHideColumnText = "Hide Column";
        public string MenuFieldChooserText = "Show Columns...";
        public string MenuFieldChooserTitle = "Columns";

        public WtListGrid()
        {
        }

        /// <summary>
        /// Writes the column captions and the record rows, in the order shown, to a CSV file.
        /// Columns whose key is in lstExcludedColumnKeys are left out, and hidden columns too when
        /// bVisibleOnly is set.
        /// </summary>
        public void ExportGridToCSV(string sFileName, bool bVisibleOnly, List<string> lstExcludedColumnKeys)
        {
            using (StreamWriter outf = new StreamWriter(sFileName, false))
            {
                List<GridEXColumn> columns = GetExportColumns(bVisibleOnly, lstExcludedColumnKeys);
                WriteHeaders(outf, columns);
                WriteRows(outf, columns);
            }
        }

        /// <summary>Writes one CSV line of column captions.</summary>
        public void GridColumnsHeadersToCSV(TextWriter outf, bool bVisibleOnly)
        {
            WriteHeaders(outf, GetExportColumns(bVisibleOnly, null));
        }

        /// <summary>Writes one CSV line per record row, in the order shown.</summary>
        public void GridRowsToCSV(TextWriter outf, bool bVisibleOnly)
        {
            WriteRows(outf, GetExportColumns(bVisibleOnly, null));
        }

        private List<GridEXColumn> GetExportColumns(bool bVisibleOnly, List<string> lstExcludedColumnKeys)
        {
            List<GridEXColumn> columns = new List<GridEXColumn>();
            if (RootTable != null)
            {
                foreach (GridEXColumn col in RootTable.Columns)
                {
                    if (bVisibleOnly && !col.Visible)
                        continue;
                    if (lstExcludedColumnKeys != null && lstExcludedColumnKeys.Exists(k => string.Equals(k, col.Key, StringComparison.OrdinalIgnoreCase)))
                        continue;
                    columns.Add(col);
                }
            }
            return columns;
        }

        private static void WriteHeaders(TextWriter outf, List<GridEXColumn> columns)
        {
            List<string> fields = new List<string>();
            foreach (GridEXColumn col in columns)
                fields.Add(col.Caption);
            outf.WriteLine(ToCsvLine(fields));
        }

        private void WriteRows(TextWriter outf, List<GridEXColumn> columns)
        {
            foreach (GridEXRow row in GetRows())
            {
                List<string> fields = new List<string>();
                foreach (GridEXColumn col in columns)
                    fields.Add(row.Cells[col.Key].Text);
                outf.WriteLine(ToCsvLine(fields));
            }
        }

        /// <summary>Joins the fields with commas, quoting a field that holds a comma, quote or line break.</summary>
        private static string ToCsvLine(List<string> fields)
        {
            StringBuilder line = new StringBuilder();
            for (int i = 0; i < fields.Count; i++)
            {
                string s = fields[i] ?? "";
                if (i > 0)
                    line.Append(',');
                if (s.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
                    s = "\"" + s.Replace("\"", "\"\"") + "\"";
                line.Append(s);
            }
            return line.ToString();
        }

        /// <summary>
        /// Prints the visible columns of the record rows, in the order shown, after a print dialog:
        /// the report title on the first page, the column captions on each, and the page text with
        /// the page number at each foot.
        /// </summary>
        public void PrintGrid()
        {
            List<GridEXColumn> columns = GetExportColumns(true, null);
            GridEXRow[] rows = GetRows();
            int nNextRow = 0;
            int nPage = 0;
            PrintDocument doc = new PrintDocument();
            doc.DocumentName = ReportTitle;
            doc.BeginPrint += delegate { nNextRow = 0; nPage = 0; };
            doc.PrintPage += delegate (object sender, PrintPageEventArgs e)
            {
                nPage++;
                Rectangle m = e.MarginBounds;
                float fLine = Font.GetHeight(e.Graphics) + 4;
                float y = m.Top;
                int nTotalWidth = 0;
                foreach (GridEXColumn col in columns)
                    nTotalWidth += col.Width;
                float fScale = nTotalWidth > 0 ? (float)m.Width / nTotalWidth : 1;
                using (Font bold = new Font(Font, FontStyle.Bold))
                {
                    if (nPage == 1 && ReportTitle.Length > 0)
                    {
                        e.Graphics.DrawString(ReportTitle, bold, Brushes.Black, m.Left, y);
                        y += 2 * fLine;
                    }
                    PrintLine(e.Graphics, bold, columns, null, m.Left, y, fScale, fLine);
                    y += fLine;
                    e.Graphics.DrawLine(Pens.Black, m.Left, y - 2, m.Right, y - 2);
                }
                while (nNextRow < rows.Length && y + fLine <= m.Bottom - fLine)
                {
                    PrintLine(e.Graphics, Font, columns, rows[nNextRow++], m.Left, y, fScale, fLine);
                    y += fLine;
                }
                e.Graphics.DrawString(PageText + " " + nPage, Font, Brushes.Black, m.Left, m.Bottom - fLine + 4);
                e.HasMorePages = nNextRow < rows.Length;
            };
            using (PrintDialog dlg = new PrintDialog())
            {
                dlg.Document = doc;
                dlg.UseEXDialog = true;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    doc.Print();
                }
            }
        }

        private static void PrintLine(Graphics g, Font font, List<GridEXColumn> columns, GridEXRow row, float x, float y, float fScale, float fLine)
        {
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            {
                format.Trimming = StringTrimming.EllipsisCharacter;
                foreach (GridEXColumn col in columns)
                {
                    float w = col.Width * fScale;
                    string s = row == null ? col.Caption : row.Cells[col.Key].Text;
                    format.Alignment = col.TextAlignment == TextAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
                    g.DrawString(s, font, Brushes.Black, new RectangleF(x, y, w - 4, fLine), format);
                    x += w;
                }
            }
        }

        /// <summary>The column header menu: sort, group by the column, the group box, hide, and the column chooser.</summary>
        protected override void OnColumnHeaderMenu(GridEXColumn column, Point location)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add(MenuSortAscendingText, null, delegate { SortBy(column, Janus.Windows.GridEX.SortOrder.Ascending); });
            menu.Items.Add(MenuSortDescendingText, null, delegate { SortBy(column, Janus.Windows.GridEX.SortOrder.Descending); });
            if (EnableGrouping && AllowGroupingMenu)
            {
                if (column.AllowGroup)
                {
                    ToolStripMenuItem group = new ToolStripMenuItem(MenuGroupByText, null, delegate { ToggleGroup(column); });
                    group.Checked = IsGroupedBy(column);
                    menu.Items.Add(group);
                }
                ToolStripMenuItem box = new ToolStripMenuItem(MenuGroupBoxText, null, delegate { GroupByBoxVisible = !GroupByBoxVisible; });
                box.Checked = GroupByBoxVisible;
                menu.Items.Add(box);
            }
            if (AllowShowHide)
            {
                menu.Items.Add(MenuHideColumnText, null, delegate { column.Visible = false; });
                menu.Items.Add(MenuFieldChooserText, null, delegate { ShowFieldChooser(); });
            }
            menu.Closed += delegate { BeginInvoke(new MethodInvoker(menu.Dispose)); };
            menu.Show(this, location);
        }

        private void SortBy(GridEXColumn column, Janus.Windows.GridEX.SortOrder order)
        {
            RootTable.SortKeys.Clear();
            RootTable.SortKeys.Add(new GridEXSortKey(column, order));
        }

        private bool IsGroupedBy(GridEXColumn column)
        {
            foreach (GridEXGroup g in RootTable.Groups)
                if (g.Column == column)
                    return true;
            return false;
        }

        /// <summary>Adds a group on the column, or takes it away when the rows are already grouped by it.</summary>
        private void ToggleGroup(GridEXColumn column)
        {
            List<GridEXGroup> groups = new List<GridEXGroup>(RootTable.Groups);
            bool bRemove = groups.RemoveAll(g => g.Column == column) > 0;
            if (!bRemove)
                groups.Add(new GridEXGroup(column, Janus.Windows.GridEX.SortOrder.Ascending));
            RootTable.Groups.Clear();
            foreach (GridEXGroup g in groups)
                RootTable.Groups.Add(g);
        }

        /// <summary>A checked list of the columns offered in the chooser; OK shows the checked ones.</summary>
        private void ShowFieldChooser()
        {
            using (Form dlg = new Form())
            {
                CheckedListBox list = new CheckedListBox();
                list.Dock = DockStyle.Fill;
                list.CheckOnClick = true;
                List<GridEXColumn> columns = new List<GridEXColumn>();
                foreach (GridEXColumn col in RootTable.Columns)
                {
                    if (col.ShowInFieldChooser)
                    {
                        columns.Add(col);
                        list.Items.Add(col.Caption, col.Visible);
                    }
                }
                Button ok = new Button();
                ok.Text = "OK";
                ok.Dock = DockStyle.Bottom;
                ok.DialogResult = DialogResult.OK;
                dlg.Text = MenuFieldChooserTitle;
                dlg.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.Size = new Size(220, 300);
                dlg.Controls.Add(list);
                dlg.Controls.Add(ok);
                dlg.AcceptButton = ok;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    for (int i = 0; i < columns.Count; i++)
                        columns[i].Visible = list.GetItemChecked(i);
                }
            }
        }
    }
}
