/*
 * Helpers for Janus GridEX-based WtListGrid controls that cap SQL selects, load data, label and
 * size columns, and save per-user settings. A static maximum row count is kept and written into a
 * select as a TOP clause. Query results are copied into a DataTable bound to the grid, and sort
 * keys and groups that existed before the reload are rebuilt against the new columns. Captions
 * come from form metadata or a group label table, which needs the columns that
 * LoadGridWithWtSqlResults creates. Grid layouts and form bounds are written to and read from the
 * ui_settings table, keyed by user id, setting name and a "grid" or "form" type, so each Save
 * method pairs with the Restore method that reads the same row.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using Janus.Windows.GridEX;
using PelviRix;
using Pelmevia.DataAccess;
using WtListGrid;

namespace Pelmevia.WtListGridHelper
{

    /// <summary>
    /// helper functions for the WtListGrid.
    /// </summary>
    public class GridHelper
    {
        /// <summary>
        /// Maximum number of rows in the grid.
        /// </summary>
        private static int m_nGridMaxRowCount;

        /// <summary>
        /// Maximum number of rows in the grid.
        /// </summary>
        public static int GridMaxRowCount
        {
            get
            {
                return m_nGridMaxRowCount;
            }

            set
            {
                // This is the only shared state in the class. A value of zero or less turns off
                // the TOP rewrite in SetMaxRowCountInSqlSelect.
                m_nGridMaxRowCount = value;
            }
        }

        /// <summary>
        /// Set the max row count option in the sql select.
        /// </summary>
        /// <param name="sSqlStatement">Sql Statement.</param>

        public static void SetMaxRowCountInSqlSelect(ref string sSqlStatement)
        {
            // With no positive cap the statement is returned through the ref parameter unchanged.
            if (m_nGridMaxRowCount > 0)
            {
                // Both searches scan the whole statement and ignore case under the current
                // culture. A TOP anywhere, even inside a subquery, means no further TOP is added.
                if (sSqlStatement.IndexOf("select top", 0, StringComparison.CurrentCultureIgnoreCase) == -1 &&
                    sSqlStatement.IndexOf("select distinct top", 0, StringComparison.CurrentCultureIgnoreCase) == -1)
                {
                    // This matches "select", two spaces, then "distinct", which is exactly 16
                    // characters. The offset of 16 below skips that whole phrase. A DISTINCT
                    // written with one space is matched next, with an offset of 15.
                    int index = sSqlStatement.IndexOf("select  distinct", 0, StringComparison.CurrentCultureIgnoreCase);
                    // The double-space form is accepted only when it starts within the first five
                    // characters. Otherwise the single-space DISTINCT is tried instead.
                    int nLength = 16;
                    if (index < 0 || index >= 5)
                    {
                        index = sSqlStatement.IndexOf("select distinct", 0, StringComparison.CurrentCultureIgnoreCase);
                        nLength = 15;
                    }
                    // Example with a cap of 100: for "select distinct a from t" the index is 0 and
                    // the length is 15. The text after index 15 is " a from t", so the result is
                    // "select distinct top 100 a from t".
                    if (index >= 0 && index < 5)
                    {
                        // Up to four leading characters before the keyword are kept as they were.
                        // The keyword itself is always written back in lower case, whatever case
                        // the caller used.
                        sSqlStatement = sSqlStatement.Substring(0, index) + "select distinct top " + m_nGridMaxRowCount.ToString() + sSqlStatement.Substring(index + nLength, sSqlStatement.Length - (index + nLength));
                    }
                    else
                    {
                        // This branch runs when no DISTINCT was found near the start.
                        index = sSqlStatement.IndexOf("select", 0, StringComparison.CurrentCultureIgnoreCase);
                        // Example: "  SELECT a FROM t" with a cap of 50 has its index at 2 and
                        // becomes "  select top 50 a FROM t". A statement whose "select" starts at
                        // position 5 or later is left uncapped.
                        if (index >= 0 && index < 5)
                        {
                            // The 6 is the length of "select". Everything after the keyword is
                            // kept as it was.
                            sSqlStatement = sSqlStatement.Substring(0, index) + "select top " + m_nGridMaxRowCount.ToString() + sSqlStatement.Substring(index + 6, sSqlStatement.Length - (index + 6));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Perform an autofit on a grid.
        /// </summary>
        /// <param name="grid">grid to autofit.</param>

        public static void PerformAutoFit(GridEX grid)
        {
            // Any exception in the fit is written to the console and not rethrown. Column widths
            // already changed before the failure stay as they are.
            try
            {
                // get current total column width.

                int nTotalGridWidth = 0;

                // Without a root table there are no columns to measure, so nothing changes.
                if (grid.RootTable != null)
                {
                    // Only visible columns count toward the width that has to fill the client
                    // area.
                    foreach (GridEXColumn col in grid.RootTable.Columns)
                    {
                        if (col.Visible)
                        {
                            nTotalGridWidth += col.Width;
                        }
                    }

                    // Columns are auto-sized only when they do not already fill the grid. A grid
                    // that is already full or wider keeps the widths the user or layout gave it.
                    if (grid.ClientRectangle.Width > nTotalGridWidth)
                    {
                        grid.AutoSizeColumns();
                        grid.Update();
                    }

                    // The total is measured again because AutoSizeColumns has just changed the
                    // widths.
                    nTotalGridWidth = 0;

                    foreach (GridEXColumn col in grid.RootTable.Columns)
                    {
                        if (col.Visible)
                        {
                            nTotalGridWidth += col.Width;
                        }
                    }

                    // If the columns still fall short, the gap goes to the last column in the
                    // collection, chosen by position whether or not it is visible.
                    if (grid.ClientRectangle.Width > nTotalGridWidth)
                    {
                        GridEXColumn col = grid.RootTable.Columns[grid.RootTable.Columns.Count - 1];
                        // An 18-pixel margin is held back from the gap. Example: with a client
                        // width of 800 and visible columns totalling 650, the last column grows by
                        // 800 - 650 - 18 = 132.
                        col.Width = col.Width + (grid.ClientRectangle.Width - nTotalGridWidth - 18);
                        // ColumnAutoResize is on only for this single Update and is turned back
                        // off right after.
                        grid.ColumnAutoResize = true;
                        grid.Update();
                        grid.ColumnAutoResize = false;
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are swallowed here so that a failed fit never stops the calling form.
                Console.WriteLine("Exception Ignored on purpose: " + e.ToString());
            }
        }

        /// <summary>
        /// Perform an auto fit but don't allow the some columns to be compressed below the minimum width.
        /// </summary>
        /// <param name="grid">Wt grid.</param>
        /// <param name="alColumnsWithMinWidth">ArrayList of column names with minimum width.</param>
        public static void PerformAutoFit(GridEX grid, ArrayList alColumnsWithMinWidth)
        {
            // This works like the one-argument overload, but listed columns may not end up
            // narrower than they were before the fit. The list is matched against column captions,
            // not keys. Callers must therefore pass the captions the grid shows at the time of the
            // call, such as those set by LoadColumnHeaders.
            try
            {
                // make a hashtable of display names and width in pixels.

                Hashtable htColumnsMinWidth = new Hashtable();

                // get current total column width.

                int nTotalGridWidth = 0;

                if (grid.RootTable != null)
                {
                    foreach (GridEXColumn col in grid.RootTable.Columns)
                    {
                        if (col.Visible)
                        {
                            // Widths are recorded before AutoSizeColumns runs, so the minimum of
                            // each listed column is its width on entry.
                            nTotalGridWidth += col.Width;

                            // see if current column is on the list of columns to apply the min width.

                            if (alColumnsWithMinWidth.Contains(col.Caption))
                            {
                                // Hashtable.Add throws on a repeated key. Two visible columns with
                                // the same listed caption make the whole fit stop in the catch
                                // below.
                                htColumnsMinWidth.Add(col.Caption, col.Width);
                            }
                        }
                    }

                    // As in the other overload, auto-sizing happens only when the visible columns
                    // are narrower than the client area.
                    if (grid.ClientRectangle.Width > nTotalGridWidth)
                    {
                        grid.AutoSizeColumns();
                        grid.Update();
                    }

                    nTotalGridWidth = 0;

                    // This second pass both restores minimums and re-totals the widths, so the
                    // filling step below sees the corrected widths.
                    foreach (GridEXColumn col in grid.RootTable.Columns)
                    {
                        if (col.Visible)
                        {
                            // if this column has a minimum width, make sure is below this width.

                            if ((alColumnsWithMinWidth.Contains(col.Caption)) && (col.Width < (Int32)htColumnsMinWidth[col.Caption]))
                            {
                                // Example: a listed column recorded at 120 that auto-sizing shrank
                                // to 80 is set back to 120. The total then counts 120.
                                col.Width = (Int32)htColumnsMinWidth[col.Caption];
                            }
                            nTotalGridWidth += col.Width;
                        }
                    }

                    // The remaining gap is added to the last column in the same way, with the same
                    // 18-pixel margin.
                    if (grid.ClientRectangle.Width > nTotalGridWidth)
                    {
                        GridEXColumn col = grid.RootTable.Columns[grid.RootTable.Columns.Count - 1];
                        col.Width = col.Width + (grid.ClientRectangle.Width - nTotalGridWidth - 18);
                        grid.ColumnAutoResize = true;
                        grid.Update();
                        grid.ColumnAutoResize = false;
                    }
                }
            }
            catch (Exception e)
            {
                // As in the other overload, the error is only written to the console.
                Console.WriteLine("Exception Ignored on purpose: " + e.ToString());
            }
        }

        /// <summary>
        /// Set the default settings for the grid.
        /// </summary>
        /// <param name="grid">grid.</param>

        public static void SetDefaultGridSettings(WtListGrid.WtListGrid grid)
        {
            // These are fixed appearance and key settings applied to every grid that uses this
            // helper.
            grid.AlternatingColors = true;
            grid.BackColor = System.Drawing.SystemColors.ControlLightLight;
            grid.Cursor = System.Windows.Forms.Cursors.Hand;
            // Filtering is turned off while grouping stays available through the context menu. The
            // group-by box itself is hidden below.
            grid.EnableFilter = false;
            grid.EnableGrouping = true;
            grid.EnterKeyBehavior = EnterKeyBehavior.NextCell;
            grid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            grid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            grid.GroupTotals = GroupTotals.AllGroupsBottom;
            grid.HideSelection = HideSelection.Highlight;
            grid.RecordNavigator = true;
            grid.TabKeyBehavior = TabKeyBehavior.NextCell;
            if (grid.RootTable != null && grid.RootTable.Groups != null)
            {
                // Existing groups are removed. A later LoadGridWithWtSqlResults therefore finds no
                // groups to carry across the reload.
                grid.RootTable.Groups.Clear();
            }
            // The group-by box is hidden even though EnableGrouping was set to true above.
            grid.GroupByBoxVisible = false;

            // Localization runs last, so callers of this method do not also need to call
            // LocalizeGrid.
            LocalizeGrid(grid);
        }

        /// <summary>
        /// Localize the grid.
        /// </summary>
        /// <param name="grid">grid.</param>

        public static void LocalizeGrid(WtListGrid.WtListGrid grid)
        {
            // localize build in texts.

            grid.BuiltInTexts[GridEXBuiltInText.AddNewRecord] = WtLanguageStrings.GetString(GridEXBuiltInText.AddNewRecord.ToString().ToUpper());
            // Each built-in text is looked up by its enum name in upper case. For example,
            // AscendingSort is looked up under "ASCENDINGSORT".
            grid.BuiltInTexts[GridEXBuiltInText.AscendingSort] = WtLanguageStrings.GetString(GridEXBuiltInText.AscendingSort.ToString().ToUpper());
            grid.BuiltInTexts[GridEXBuiltInText.ColumnsChooser] = WtLanguageStrings.GetString(GridEXBuiltInText.ColumnsChooser.ToString().ToUpper());
            grid.BuiltInTexts[GridEXBuiltInText.DecorationFormatCaption] = WtLanguageStrings.GetString(GridEXBuiltInText.DecorationFormatCaption.ToString().ToUpper());
            grid.BuiltInTexts[GridEXBuiltInText.DeleteRecord] = WtLanguageStrings.GetString(GridEXBuiltInText.DeleteRecord.ToString().ToUpper());
            grid.BuiltInTexts[GridEXBuiltInText.DescendingSort] = WtLanguageStrings.GetString(GridEXBuiltInText.DescendingSort.ToString().ToUpper());
            grid.BuiltInTexts[GridEXBuiltInText.Empty] = WtLanguageStrings.GetString(GridEXBuiltInText.Empty.ToString().ToUpper());
            // Equals here is the GridEXBuiltInText member, not object.Equals. Its lookup key is
            // "EQUALS".
            grid.BuiltInTexts[GridEXBuiltInText.Equals] = WtLanguageStrings.GetString(GridEXBuiltInText.Equals.ToString().ToUpper());
            grid.BuiltInTexts[GridEXBuiltInText.FilterEditorCaption] = WtLanguageStrings.GetString(GridEXBuiltInText.FilterEditorCaption.ToString().ToUpper());
            grid.BuiltInTexts[GridEXBuiltInText.Greater] = WtLanguageStrings.GetString(GridEXBuiltInText.Greater.ToString().ToUpper());
            grid.BuiltInTexts[GridEXBuiltInText.GreaterOrEqual] = WtLanguageStrings.GetString(GridEXBuiltInText.GreaterOrEqual.ToString().ToUpper());
            grid.BuiltInTexts[GridEXBuiltInText.GroupByBoxCaption] = WtLanguageStrings.GetString(GridEXBuiltInText.GroupByBoxCaption.ToString().ToUpper());
            grid.BuiltInTexts[GridEXBuiltInText.InvalidDate] = WtLanguageStrings.GetString(GridEXBuiltInText.InvalidDate.ToString().ToUpper());
            grid.BuiltInTexts[GridEXBuiltInText.InvalidFormatExpression] = WtLanguageStrings.GetString(GridEXBuiltInText.InvalidFormatExpression.ToString().ToUpper());
            grid.BuiltInTexts[GridEXBuiltInText.InvalidNumber] = WtLanguageStrings.GetString(GridEXBuiltInText.InvalidNumber.ToString().ToUpper());
            grid.BuiltInTexts[GridEXBuiltInText.Like] = WtLanguageStrings.GetString(GridEXBuiltInText.Like.ToString().ToUpper());
            grid.BuiltInTexts[GridEXBuiltInText.Lesser] = WtLanguageStrings.GetString(GridEXBuiltInText.Lesser.ToString().ToUpper());
            grid.BuiltInTexts[GridEXBuiltInText.LesserOrEqual] = WtLanguageStrings.GetString(GridEXBuiltInText.LesserOrEqual.ToString().ToUpper());
            grid.BuiltInTexts[GridEXBuiltInText.NewRecordRow] = WtLanguageStrings.GetString(GridEXBuiltInText.NewRecordRow.ToString().ToUpper());
            grid.BuiltInTexts[GridEXBuiltInText.NoneOfTheAboveOption] = WtLanguageStrings.GetString(GridEXBuiltInText.NoneOfTheAboveOption.ToString().ToUpper());
            grid.BuiltInTexts[GridEXBuiltInText.NotEqual] = WtLanguageStrings.GetString(GridEXBuiltInText.NotEqual.ToString().ToUpper());
            grid.BuiltInTexts[GridEXBuiltInText.NotLike] = WtLanguageStrings.GetString(GridEXBuiltInText.NotLike.ToString().ToUpper());

            // Page, field chooser and context-menu texts come from named WtLanguageStrings
            // members, not from enum-based keys.
            grid.PageText = WtLanguageStrings.JANUS_GRID_PRINT_PAGE;
            grid.MenuFieldChooserText = WtLanguageStrings.DIALOG_CONTEXT_MENU_SHOW_COLUMNS;
            grid.MenuFieldChooserTitle = WtLanguageStrings.JANUS_GRID_FIELD_CHOOSER_TITLE;
            grid.MenuGroupByText = WtLanguageStrings.DIALOG_CONTEXT_MENU_GROUP_COL;
            grid.MenuHideColumnText = WtLanguageStrings.DIALOG_CONTEXT_MENU_HIDE_COL;
            grid.MenuSortAscendingText = WtLanguageStrings.DIALOG_CONTEXT_MENU_SORT_ASC;
            grid.MenuSortDescendingText = WtLanguageStrings.DIALOG_CONTEXT_MENU_SORT_DESC;
            grid.MenuGroupBoxText = WtLanguageStrings.DIALOG_CONTEXT_MENU_GROUP_BOX;

            // localize the export dialog box.

            grid.fdFileSave.CheckFileExists = true;
            // These dialog flags suit opening an existing file. ExportGridToCSV resets
            // CheckFileExists and CreatePrompt before it shows the dialog for saving.
            grid.fdFileSave.CreatePrompt = true;
            // The default extension is given without a dot, and the dialog adds it when the user
            // types a name without one.
            grid.fdFileSave.DefaultExt = "csv";
            grid.fdFileSave.Filter = WtLanguageStrings.JANUS_GRID_DIALOGSAVE_EXPORTFILTER;
            grid.fdFileSave.RestoreDirectory = true;
            grid.fdFileSave.Title = WtLanguageStrings.JANUS_GRID_EXPORTSAVE;
        }

        /// <summary>
        /// Load the grid with a WtSqlResults object.
        /// </summary>
        /// <param name="grid">grid to load.</param>
        /// <param name="results">WtSqlResults object.</param>

        public static void LoadGridWithWtSqlResults(WtListGrid.WtListGrid grid, WtSqlResults results)
        {
            // This overload loads the results without an icon column.
            LoadGridWithWtSqlResults(grid, results, false);
        }

        /// <summary>
        /// The grid is reloaded from a fresh DataTable, and any sort keys and groups it had before
        /// are rebuilt afterwards. With bAddIconColumn, an Int32 "icon" column is placed at index
        /// 1, directly after the first result column.
        /// </summary>
        public static void LoadGridWithWtSqlResults(WtListGrid.WtListGrid grid, WtSqlResults results, bool bAddIconColumn)
        {
            grid.AlternatingColors = true;

            // The old collection is kept only when it holds at least one key, so an unsorted grid
            // skips the rebuild step.
            GridEXSortKeyCollection sortkeys = null;
            if (grid.RootTable != null && grid.RootTable.SortKeys != null && grid.RootTable.SortKeys.Count > 0)
            {
                sortkeys = grid.RootTable.SortKeys;
            }

            GridEXGroupCollection groups = null;
            // Groups are captured the same way as the sort keys.
            if (grid.RootTable != null && grid.RootTable != null && grid.RootTable.Groups.Count > 0)
            {
                groups = grid.RootTable.Groups;
            }

            if (grid.RootTable == null)
            {
                // A grid with no structure yet has grouping turned off before its first load.
                grid.EnableGrouping = false;
            }

            DataTable table = new DataTable("ROOT");
            // The loaded grid is read-only.
            grid.AllowEdit = InheritableBoolean.False;

            // add the columns

            for (int i = 0; i < results.ColumnCount; i++)
            {
                // Each DataTable column takes its name and .NET type from the results, so the grid
                // columns end up keyed by the SQL column names.
                DataColumn column = new DataColumn(results.GetColumnName(i), results.GetColumnDataType(i));
                table.Columns.Add(column);

                if (i == 0)
                {
                    // The icon column is added only after the first result column, so it always
                    // sits at index 1.
                    if (bAddIconColumn)
                    {
                        DataColumn column2 = new DataColumn("icon", typeof(Int32));
                        table.Columns.Add(column2);
                    }
                }
            }

            // fill the rows.

            for (int nDataRow = 0; nDataRow < results.RowCount; nDataRow++)
            {
                object[] row = null;
                if (bAddIconColumn)
                {
                    // The row array needs one extra slot for the icon value.
                    row = new object[results.ColumnCount + 1];
                }
                else
                {
                    row = new object[results.ColumnCount];
                }

                for (int nColumn = 0; nColumn < results.ColumnCount; nColumn++)
                {
                    // With an icon column, result column 0 stays at slot 0 and every later column
                    // moves up by one. Example with three result columns: results 0, 1 and 2 go to
                    // slots 0, 2 and 3, and slot 1 holds the icon.
                    if (bAddIconColumn && nColumn > 0)
                    {
                        row[nColumn + 1] = results.GetValueAsObject(nColumn, nDataRow);
                    }
                    else
                    {
                        row[nColumn] = results.GetValueAsObject(nColumn, nDataRow);
                    }
                }

                if (bAddIconColumn)
                {
                    // Every row starts with icon value 0.
                    row[1] = 0;
                }
                table.Rows.Add(row);
            }

            // Binding to the table itself uses an empty data member.
            grid.SetDataBinding(table, "");
            // RetrieveStructure builds grid columns from the DataTable, and AutoSizeColumns then
            // sizes them to their content.
            grid.RetrieveStructure();
            grid.AutoSizeColumns();

            // handle sorts and groups.

            if (sortkeys != null)
            {
                // Each old sort key is matched to a column of the new structure by Key. Keys whose
                // column no longer exists are dropped.
                foreach (GridEXSortKey sortKey in sortkeys)
                {
                    foreach (GridEXColumn col in grid.RootTable.Columns)
                    {
                        if (col.Key == sortKey.Column.Key)
                        {
                            // Looking the column up by its own key gives the same column as col,
                            // so the new key refers to the current structure.
                            GridEXColumn colNew = grid.RootTable.Columns[col.Key];
                            GridEXSortKey sortKeyNew = new GridEXSortKey(colNew, sortKey.SortOrder);
                            grid.RootTable.SortKeys.Add(sortKeyNew);
                        }
                    }
                }
            }

            if (groups != null)
            {
                // Groups are rebuilt in the same way, keeping each group's sort order.
                foreach (GridEXGroup grpKey in groups)
                {
                    foreach (GridEXColumn col in grid.RootTable.Columns)
                    {
                        if (col.Key == grpKey.Column.Key)
                        {
                            GridEXColumn colNew = grid.RootTable.Columns[col.Key];
                            GridEXGroup grpKeyNew = new GridEXGroup(colNew, grpKey.SortOrder);
                            grid.RootTable.Groups.Add(grpKeyNew);
                        }
                    }
                }
            }

            // The repaint happens only after sorts and groups are in place.
            grid.Refresh();
        }

        /// <summary>
        /// Load the grid column header.
        /// </summary>
        /// <param name="sFormName">Form name to get the header label from.</param>
        /// <param name="grid">grid to load headers for.</param>
        /// <param name="sqlResults">Sql results object.</param>

        public static void LoadColumnHeaderFromMetaData(string sFormName, WtListGrid.WtListGrid grid, WtSqlResults sqlResults)
        {
            // This query reads field name, label and visibility flag for every field of the named
            // form by joining form with form_field_meta on form_id.
            WtSqlSelect sqlSelect = new WtSqlSelect();
            sqlSelect.AddSelectColumn("m.field");
            sqlSelect.AddSelectColumn("m.label");
            sqlSelect.AddSelectColumn("m.visible");
            sqlSelect.AddFromTable("form f");
            sqlSelect.AddFromTable("form_field_meta m");
            sqlSelect.AddWhereCriteria("f.form_name", "=", sFormName);
            sqlSelect.AddWhereCriteria("f.form_id = m.form_id");
            WtSqlResults metaResult = sqlSelect.ExecuteSql();

            Hashtable htLabels = new Hashtable();
            // If metadata holds a field more than once, the first row read wins and later
            // duplicates are skipped.
            for (int rows = 0; rows < metaResult.GetRowCount(); rows++)
            {
                if (!htLabels.ContainsKey(metaResult.GetValueAsString("field", rows)))
                {
                    MetaData metaData = new MetaData();
                    metaData.Field = metaResult.GetValueAsString("field", rows);
                    metaData.Label = metaResult.GetValueAsString("label", rows);
                    // Visible is kept as text. LoadColumnHeaders treats "T" in any case as visible
                    // and any other non-null value as hidden.
                    metaData.Visible = metaResult.GetValueAsString("visible", rows);
                    htLabels.Add(metaData.Field, metaData);
                }
            }

            // The hashtable is keyed by field name, which has to equal the SQL column names in
            // sqlResults for labels to be found.
            LoadColumnHeaders(grid, htLabels, sqlResults);
        }

        /// <summary>
        /// Load the grid columns with label from group settins.
        /// </summary>
        /// <param name="grid">Janus grid to load.</param>
        /// <param name="htGroupLabels">Labels.</param>
        /// <param name="nGroup">Group that the labels are stored in.</param>
        /// <param name="sqlResults">SQL Results.</param>

        public static void LoadColumnHeaderFromGroupLabels(WtListGrid.WtListGrid grid, Hashtable htGroupLabels, int nGroup,
            WtSqlResults sqlResults)
        {
            // Set up the column headers

            if (grid.RootTable != null)
            {
                // Names come from sqlResults by index and grid columns are found by name, so a
                // grid with an added icon column has one column more than is looked up here.
                for (int col = 0; col < Math.Min(grid.RootTable.Columns.Count, sqlResults.GetColumnCount()); col++)
                {
                    // Columns without a label are shown as "??" followed by the column name, so
                    // missing entries stand out.
                    string sLabel = "??";
                    string sColumnName = sqlResults.GetColumnName(col);
                    // Labels are keyed by group number followed by column name. Group 3 and column
                    // "status" give the key "3status".
                    string sKey = nGroup.ToString() + sColumnName;

                    if (htGroupLabels.ContainsKey(sKey))
                    {
                        sLabel = htGroupLabels[sKey].ToString();
                        // Ampersands and colons are removed. For example, "&Name:" becomes "Name".
                        sLabel = sLabel.Replace("&", "");
                        sLabel = sLabel.Replace(":", "");
                    }
                    else
                    {
                        // There is no space here, so a missing label for "status" shows
                        // "??status". LoadColumnHeaders writes "?? status" instead.
                        sLabel += sqlResults.GetColumnName(col);
                    }

                    // The caption is set only when the column exists. The type formatting below
                    // indexes the column by name without that check.
                    if (grid.RootTable.Columns.Contains(sColumnName))
                    {
                        grid.RootTable.Columns[sColumnName].Caption = sLabel;
                    }

                    string dataTypeStr = sqlResults.GetColumnDataType(col).ToString().ToUpper();
                    // The type is compared by its full name in upper case. Int32 and Decimal
                    // columns are right-aligned and use the general "G" format.
                    if (dataTypeStr.Equals("SYSTEM.INT32") || dataTypeStr.Equals("SYSTEM.DECIMAL"))
                    {
                        grid.RootTable.Columns[sColumnName].TextAlignment = TextAlignment.Far;
                        grid.RootTable.Columns[sColumnName].FormatString = "G";
                    }

                    if (dataTypeStr.Equals("SYSTEM.DATETIME"))
                    {
                        // DateTime columns get a calendar editor and the "g" short date with short
                        // time format.
                        grid.RootTable.Columns[sColumnName].EditType = EditType.CalendarCombo;
                        grid.RootTable.Columns[sColumnName].FormatString = "g";
                    }

                    // hide the "Key" column.

                    if (col == 0)
                    {
                        // The grid's first column is hidden by position. It is also kept out of
                        // grouping and the field chooser.
                        grid.RootTable.Columns[0].Visible = false;
                        grid.RootTable.Columns[0].AllowGroup = false;
                        grid.RootTable.Columns[0].ShowInFieldChooser = false;
                    }
                }
            }
        }

        /// <summary>
        /// Get the row column value for the selected item.
        /// </summary>
        /// <param name="grid">grid to get the data from.</param>
        /// <param name="sColumnName">Column name.</param>
        /// <param name="dValue">Value of column / selected row</param>
        /// <returns>True if succeeded.</returns>

        public static bool GetSelectedRowColumnValue(WtListGrid.WtListGrid grid, string sColumnName, ref decimal dValue)
        {
            // The method returns false and leaves dValue unchanged unless a decimal value was read
            // from the first selected row.
            bool bRet = false;

            GridEXColumn colInterest = null;
            int nIndex = 0;

            for (int i = 0; i < grid.RootTable.Columns.Count; i++)
            {
                // Column keys are compared case-insensitively through ToUpper. The first match
                // gives both the column and its position.
                if (grid.RootTable.Columns[i].Key.ToUpper() == sColumnName.ToUpper())
                {
                    nIndex = i;
                    colInterest = grid.RootTable.Columns[i];
                    break;
                }
            }

            // Only columns typed decimal are read. A column of Int32 values makes the method
            // return false.
            if (colInterest != null && colInterest.Type == typeof(decimal))
            {
                try
                {
                    GridEXSelectedItemCollection nSelectedItemCollection = grid.SelectedItems;
                    // The cell is taken by column position from the first selected item. With no
                    // selection or an unconvertible value, the exception is swallowed and false is
                    // returned.
                    dValue = (System.Convert.ToDecimal(nSelectedItemCollection[0].GetRow().Cells[nIndex].Value));
                    bRet = true;
                }
                catch (Exception)
                {
                }
            }

            return bRet;
        }

        /// <summary>
        /// Select the first non-grouping row.
        /// </summary>
        /// <param name="grid">grid to select row for.</param>
        /// <returns>Index of seletected row.</returns>

        public static int SelectFirstDataRow(WtListGrid.WtListGrid grid)
        {
            // The result stays -1 when the grid has no record rows, for example when it is empty
            // or shows only group rows.
            int nSelectRow = -1;
            for (int i = 0; i < grid.RowCount; i++)
            {
                // Group header and total rows are skipped, so the current row lands on real data.
                if (grid.GetRow(i).RowType == RowType.Record)
                {
                    // Setting Row makes this the grid's current row.
                    grid.Row = i;
                    nSelectRow = i;
                    break;
                }
            }

            return nSelectRow;
        }

        /// <summary>
        /// Make the column a date time  format.
        /// </summary>
        /// <param name="grid">Grid to work with.</param>
        /// <param name="sColumnName">Name of the columns that the format should be applied to.</param>

        public static void SetColumnFormatDateTime(WtListGrid.WtListGrid grid, string sColumnName)
        {
            if (grid.RootTable.Columns.Contains(sColumnName))
            {
                // "g" shows a short date with a short time. A missing column is ignored, but a
                // grid with no root table is not checked.
                grid.RootTable.Columns[sColumnName].FormatString = "g";
            }

        }

        /// <summary>
        /// Make the column a date format.
        /// </summary>
        /// <param name="grid">Grid to work with.</param>
        /// <param name="sColumnName">Name of the columns that the format should be applied to.</param>

        public static void SetColumnFormatDate(WtListGrid.WtListGrid grid, string sColumnName)
        {
            if (grid.RootTable.Columns.Contains(sColumnName))
            {
                // "d" shows the short date only.
                grid.RootTable.Columns[sColumnName].FormatString = "d";
            }

        }

        /// <summary>
        /// Make the column a time format.
        /// </summary>
        /// <param name="grid">Grid to work with.</param>
        /// <param name="sColumnName">Name of the columns that the format should be applied to.</param>

        public static void SetColumnFormatTime(WtListGrid.WtListGrid grid, string sColumnName)
        {
            if (grid.RootTable.Columns.Contains(sColumnName))
            {
                // "t" shows the short time only.
                grid.RootTable.Columns[sColumnName].FormatString = "t";
            }

        }

        /// <summary>
        /// Make the column a hour format.
        /// </summary>
        /// <param name="grid">Grid to work with.</param>
        /// <param name="sColumnName">Name of the columns that the format should be applied to.</param>

        public static void SetColumnFormatHours(WtListGrid.WtListGrid grid, string sColumnName)
        {
            if (grid.RootTable.Columns.Contains(sColumnName))
            {
                // "H:mm" is a 24-hour time without a leading zero on the hour, for example 9:05 or
                // 14:30.
                grid.RootTable.Columns[sColumnName].FormatString = "H:mm";
            }

        }

        /// <summary>
        /// Make the column editable as a date time.
        /// </summary>
        /// <param name="grid">Grid to work with.</param>
        /// <param name="sColumnName">Name of the columns that the format should be applied to.</param>

        public static void SetColumnFilterDateTime(WtListGrid.WtListGrid grid, string sColumnName)
        {
            if (grid.RootTable.Columns.Contains(sColumnName))
            {
                // These three methods change only the editor type of an existing column, never its
                // format.
                grid.RootTable.Columns[sColumnName].EditType = EditType.CalendarCombo;
            }

        }

        /// <summary>
        /// Make the column editable as a DropDownList.
        /// </summary>
        /// <param name="grid">Grid to work with.</param>
        /// <param name="sColumnName">Name of the columns that the format should be applied to.</param>

        public static void SetColumnFilterCombo(WtListGrid.WtListGrid grid, string sColumnName)
        {
            if (grid.RootTable.Columns.Contains(sColumnName))
            {
                // A DropDownList editor limits input to the items in the list.
                grid.RootTable.Columns[sColumnName].EditType = EditType.DropDownList;
            }

        }

        /// <summary>
        /// Make the column editable as in a Text Box.
        /// </summary>
        /// <param name="grid">Grid to work with.</param>
        /// <param name="sColumnName">Name of the columns that the format should be applied to.</param>

        public static void SetColumnFilterText(WtListGrid.WtListGrid grid, string sColumnName)
        {
            if (grid.RootTable.Columns.Contains(sColumnName))
            {
                // A TextBox editor takes free text input.
                grid.RootTable.Columns[sColumnName].EditType = EditType.TextBox;
            }

        }

        /// <summary>
        /// Load the grid labels.
        /// </summary>
        /// <param name="grid">Grid to load labels for.</param>
        /// <param name="htLabels">Labels.</param>
        /// <param name="sqlResults">Sql Results.</param>

        public static void LoadColumnHeaders(WtListGrid.WtListGrid grid, Hashtable htLabels, WtSqlResults sqlResults)
        {
            // Set up the column headers

            string sLabel = "??";
            // Captions are applied per SQL column by name, so this must run after the grid columns
            // exist.
            if (grid.RootTable != null)
            {
                for (int col = 0; col < sqlResults.GetColumnCount(); col++)
                {
                    // The label table lookup is an exact match on the SQL column name.
                    if (htLabels.ContainsKey(sqlResults.GetColumnName(col)))
                    {
                        MetaData metaData = (MetaData)htLabels[sqlResults.GetColumnName(col)];
                        sLabel = metaData.Label;
                        sLabel = sLabel.Replace("&", "");
                        sLabel = sLabel.Replace(":", "");
                        // The caption equals the label only after an earlier pass set it at the
                        // try below. So visibility is set from metadata on the first labelling,
                        // and a later call leaves the current visibility alone.
                        if (!grid.RootTable.Columns[sqlResults.GetColumnName(col)].Caption.Equals(sLabel)) // Don't show invisible columns in *.Listing screens
                        {
                            if (metaData.Visible != null)
                            {
                                // "T" in any case makes the column visible, and any other value
                                // hides it. A null flag leaves visibility as it is.
                                grid.RootTable.Columns[sqlResults.GetColumnName(col)].Visible = (metaData.Visible.ToUpper() == "T");
                            }
                        }
                    }
                    else
                    {
                        // A column with no metadata is shown as "?? " followed by its name.
                        sLabel = "?? " + sqlResults.GetColumnName(col);
                    }
                    try
                    {
                        // A failed caption assignment, such as for a name missing from the grid,
                        // is ignored and the loop moves on.
                        grid.RootTable.Columns[sqlResults.GetColumnName(col)].Caption = sLabel;
                    }
                    catch
                    {
                    }
                    string dataTypeStr = sqlResults.GetColumnDataType(col).ToString().ToUpper();
                    if (dataTypeStr.Equals("SYSTEM.INT32") || dataTypeStr.Equals("SYSTEM.DECIMAL"))
                    {
                        // As in LoadColumnHeaderFromGroupLabels, numeric columns are right-aligned
                        // with the "G" format. No DateTime handling is done here.
                        grid.RootTable.Columns[sqlResults.GetColumnName(col)].TextAlignment = TextAlignment.Far;
                        grid.RootTable.Columns[sqlResults.GetColumnName(col)].FormatString = "G";
                    }

                    // hide the "Key" column.

                    if (col == 0)
                    {
                        // The first column by position is hidden and kept out of grouping and the
                        // field chooser.
                        grid.RootTable.Columns[0].Visible = false;
                        grid.RootTable.Columns[0].AllowGroup = false;
                        grid.RootTable.Columns[0].ShowInFieldChooser = false;
                    }
                }
            }
        }

        /// <summary>
        /// Save grid settings.
        /// </summary>
        /// <param name="nUserId">Current user id.</param>
        /// <param name="sName">Name to save settings under.</param>
        /// <param name="grid">Grid whose settings are to be saved.</param>

        public static void SaveGridSettings(int nUserId, string sName, WtListGrid.WtListGrid grid)
        {
            // Unlike SaveFormSettings, this method has no catch, so database and layout errors
            // reach the caller. The connection is still closed in finally.
            SqlConnection sqlConnection = null;
            try
            {
                // Save grid layout to db

                MemoryStream stream = new MemoryStream();
                // The full grid layout is saved into memory and stored as a binary value.
                grid.SaveLayoutFile(stream);
                byte[] val = stream.ToArray();

                sqlConnection = WtDbConnectionMgr.GetSqlConnection();

                // An update is tried first. When no row matches user, name and type "grid", an
                // insert follows, so each user and name keeps one layout row. The user id and type
                // are formatted into the text, while the name and data go in as parameters.
                SqlCommand sqlUpdate = new SqlCommand(String.Format("update ui_settings set setting_value = @Image WHERE user_id = {0} and setting_name = @Name and setting_type = '{1}'",
                    nUserId, "grid"),
                    sqlConnection);
                SqlParameter commandParameter = new SqlParameter("@Image", SqlDbType.Image, val.Length);
                commandParameter.Value = val;
                sqlUpdate.Parameters.Add(commandParameter);
                // A null name is stored and matched as an empty string.
                sqlUpdate.Parameters.AddWithValue("@Name", (object)sName ?? String.Empty);
                // Zero affected rows means no setting exists yet.
                if (sqlUpdate.ExecuteNonQuery() == 0)
                {
                    sqlUpdate = new SqlCommand(String.Format("INSERT INTO ui_settings (user_id, setting_name, setting_type, setting_value) VALUES ({0}, @Name, '{1}', @Image)",
                        nUserId, "grid"),
                        sqlConnection);
                    commandParameter = new SqlParameter("@Image", SqlDbType.Image, val.Length);
                    commandParameter.Value = val;
                    sqlUpdate.Parameters.Add(commandParameter);
                    sqlUpdate.Parameters.AddWithValue("@Name", (object)sName ?? String.Empty);
                    sqlUpdate.ExecuteNonQuery();
                }
            }
            finally
            {
                // This runs whether or not the save succeeded. If GetSqlConnection failed, it is
                // called with null.
                WtDbConnectionMgr.CloseConnection(sqlConnection);
            }
        }

        /// <summary>
        /// ASCIIEncoding replaces any character outside 0-127 with '?'. The stored text therefore
        /// holds only ASCII.
        /// </summary>
        public static byte[] StrToByteArray(string str)
        {
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            return encoding.GetBytes(str);
        }

        /// <summary>
        /// This is the inverse of StrToByteArray. Bytes above 127 decode as '?'.
        /// </summary>
        public static string ByteArrayToStr(byte[] aBytes)
        {
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
            return encoding.GetString(aBytes);
        }

        /// <summary>
        /// Save form settings.
        /// </summary>
        /// <param name="nUserId">Current user id.</param>
        /// <param name="form">Form</param>

        public static void SaveFormSettings(int nUserId, System.Windows.Forms.Form form)
        {
            SqlConnection sqlConnection = null;
            try
            {
                // Save form position and size to db
                string s = "{0},{1},{2},{3}";

                // Bounds are stored as "left,top,width,height", for example "100,50,800,600".
                // RestoreFormSettings splits them back in the same order.
                string sValue = String.Format(s, form.Left, form.Top, form.Width, form.Height);

                // The bounds text is stored as ASCII bytes in the same binary column used for grid
                // layouts.
                byte[] val = StrToByteArray(sValue);

                sqlConnection = WtDbConnectionMgr.GetSqlConnection();
                SqlCommand sqlUpdate = new SqlCommand(String.Format("update ui_settings set setting_value = @Image WHERE user_id = {0} and setting_name = @Name and setting_type = '{1}'",
                    nUserId, "form"),
                    sqlConnection);
                SqlParameter commandParameter = new SqlParameter("@Image", SqlDbType.Image, val.Length);
                commandParameter.Value = val;
                sqlUpdate.Parameters.Add(commandParameter);
                // The form's Name is the setting name, so forms with the same Name share one
                // stored position per user.
                sqlUpdate.Parameters.AddWithValue("@Name", (object)form.Name ?? String.Empty);
                // As in SaveGridSettings, the update is tried first and an insert follows when no
                // row matches. Any exception is swallowed below.
                if (sqlUpdate.ExecuteNonQuery() == 0)
                {
                    sqlUpdate = new SqlCommand(String.Format("INSERT INTO ui_settings (user_id, setting_name, setting_type, setting_value) VALUES ({0}, @Name, '{1}', @Image)",
                        nUserId, "form"),
                        sqlConnection);
                    commandParameter = new SqlParameter("@Image", SqlDbType.Image, val.Length);
                    commandParameter.Value = val;
                    sqlUpdate.Parameters.Add(commandParameter);
                    sqlUpdate.Parameters.AddWithValue("@Name", (object)form.Name ?? String.Empty);
                    sqlUpdate.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                WtDbConnectionMgr.CloseConnection(sqlConnection);
            }
        }

        /// <summary>
        /// Restore grid settings.
        /// </summary>
        /// <param name="nUserId">Current user id.</param>
        /// <param name="sName">Name to save settings under.</param>
        /// <param name="grid">Grid whose settings are to be saved.</param>

        public static void RestoreGridSettings(int nUserId, string sName, WtListGrid.WtListGrid grid)
        {
            // oldGrid refers to the same control object as grid.
            WtListGrid.WtListGrid oldGrid = grid;
            SqlConnection sqlConnection = null;
            try
            {
                sqlConnection = WtDbConnectionMgr.GetSqlConnection();

                SqlCommand sqlSelect = new SqlCommand(String.Format(
                "SELECT setting_value FROM ui_settings WHERE user_id = {0} and setting_name = @Name and setting_type = '{1}'",
                nUserId, "grid"), sqlConnection);
                // The row is found by user id, the name (empty when null), and type "grid".
                sqlSelect.Parameters.AddWithValue("@Name", (object)sName ?? String.Empty);
                // With no matching row, ExecuteScalar returns null and the grid keeps its current
                // layout. A database NULL makes the byte[] cast throw, which the catch swallows.
                byte[] val = (byte[])sqlSelect.ExecuteScalar();
                if (val != null)
                {
                    MemoryStream stream = new MemoryStream(val);
                    // The stored layout replaces the grid's current columns, sorts and groups.
                    grid.LoadLayoutFile(stream);

                    if (grid.RootTable == null)
                    {
                        grid = oldGrid;
                    }
                }
            }
            catch (Exception)
            {
                grid = oldGrid;
            }
            finally
            {
                // Every error on this path is swallowed, and the connection is always released.
                WtDbConnectionMgr.CloseConnection(sqlConnection);
            }
        }

        /// <summary>
        /// Restore a forms saved settings.
        /// </summary>
        /// <param name="nUserId">Current user id.</param>
        /// <param name="form">Form to restore.</param>

        public static void RestoreFormSettings(int nUserId, System.Windows.Forms.Form form)
        {
            SqlConnection sqlConnection = null;
            try
            {
                sqlConnection = WtDbConnectionMgr.GetSqlConnection();

                SqlCommand sqlSelect = new SqlCommand(String.Format(
                    "SELECT setting_value FROM ui_settings WHERE user_id = {0} and setting_name = @Name and setting_type = '{1}'",
                    nUserId, "form"), sqlConnection);
                sqlSelect.Parameters.AddWithValue("@Name", (object)form.Name ?? String.Empty);
                // Forms are matched by user id, form Name and type "form".
                byte[] val = (byte[])sqlSelect.ExecuteScalar();
                if (val != null)
                {
                    // The stored bytes are turned back into the "left,top,width,height" text
                    // written by SaveFormSettings.
                    string s = GridHelper.ByteArrayToStr(val);
                    string[] rect = s.Split(',');

                    // Values are applied one at a time. If a later part is missing or not a
                    // number, the parts set before it stay and the exception is swallowed.
                    form.Left = int.Parse(rect[0]);
                    form.Top = int.Parse(rect[1]);
                    form.Width = int.Parse(rect[2]);
                    form.Height = int.Parse(rect[3]);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                WtDbConnectionMgr.CloseConnection(sqlConnection);
            }
        }

        /// <summary>
        /// Select all the rows in a grid.
        /// </summary>
        /// <param name="grid">Grid to work with.</param>

        public static void SelectAll(WtListGrid.WtListGrid grid)
        {
            if (grid.RowCount > 0)
            {
                // The current selection is cleared first, so only data rows end up selected.
                grid.SelectedItems.Clear();
                for (int i = 0; i < grid.RowCount; i++)
                {
                    // Group header and total rows are left out of the selection.
                    if (grid.GetRow(i).RowType == RowType.Record)
                    {
                        grid.SelectedItems.Add(i);
                    }
                }
            }
        }

        /// <summary>
        /// Select a row in a grid.
        /// </summary>
        /// <param name="grid">Grid to work with.</param>
        /// <param name="nRow">Row to select.</param>

        public static void SetSelectedRow(WtListGrid.WtListGrid grid, int nRow)
        {
            // A row index at or past RowCount is ignored, and the current row stays as it was.
            if (nRow < grid.RowCount)
            {
                grid.Row = nRow;

                // Rows past index 5 are scrolled so that four rows show above the selected one.
                // Example: nRow 10 sets FirstRow to 6, so row 10 is the fifth visible row. Rows 0
                // to 5 do not change the scroll position.
                if (nRow > 5)
                {
                    grid.FirstRow = nRow - 4;
                }
            }
        }

        /// <summary>
        /// Export the grid to a csv file.
        /// </summary>
        /// <param name="grid">Grid object.</param>
        /// <param name="lstExcludedColumnKeysList">List of column key values to exclude from CSV export.</param>
        public static void ExportGridToCSV(WtListGrid.WtListGrid grid, List<String> lstExcludedColumnKeysList)
        {
            bool bVisibleOnly = true;
            // Yes exports only visible columns and No exports all columns. Cancel, which is also
            // what closing the box returns, stops without showing the save dialog.
            DialogResult dr = MessageBox.Show(WtLanguageStrings.JANUS_GRID_EXPORT_ASK_VISIBLEONLY_YES_NO_CANCEL,
                WtLanguageStrings.JANUS_GRID_EXPORTSAVE, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (dr.Equals(DialogResult.Yes))
            {
                bVisibleOnly = true;
            }
            else if (dr.Equals(DialogResult.No))
            {
                bVisibleOnly = false;
            }
            else if (dr.Equals(DialogResult.Cancel))
            {
                return;
            }

            // These flags undo the open-style setup from LocalizeGrid. A new file name is then
            // accepted, and choosing an existing file asks before overwriting it.
            grid.fdFileSave.OverwritePrompt = true;
            grid.fdFileSave.CreatePrompt = false;
            grid.fdFileSave.CheckFileExists = false;

            if (grid.fdFileSave.ShowDialog(grid) == DialogResult.OK)
            {
                // The chosen path, the visible-only choice and the excluded column keys are passed
                // on to the grid's own export method.
                grid.ExportGridToCSV(grid.fdFileSave.FileName, bVisibleOnly, lstExcludedColumnKeysList);
            }
        }

        /// <summary>
        /// Export the grid to a csv file.
        /// </summary>
        /// <param name="grid">Grid object.</param>
        public static void ExportGridToCSV(WtListGrid.WtListGrid grid)
        {
            // No columns are excluded. The empty list keeps the full overload's question and
            // dialog unchanged.
            List<String> lstExcludedColumnKeysList = new List<String>();
            ExportGridToCSV(grid, lstExcludedColumnKeysList);
        }
    }
}
