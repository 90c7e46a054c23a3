/*
 * Shows query results or imported DataSet tables in a ListView and writes query results to a CSV
 * file. FieldNames maps raw column names to display headers, and FieldTypes maps column names to a
 * Type so that DateTime cells are shown as short dates. Callers set these maps, then call
 * LoadGridColumns before LoadGridData, because the data loaders widen headers that must already
 * exist. Column widths only ever grow, to fit the widest header or cell measured so far.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Text;
using Pelmevia.Utility;
using Pelmevia.DataAccess;
using Pelmevia;

namespace Pelmevia.JobCosting.UI
{
    public class ImportExportUtility
    {
        /// <summary>
        /// Raw column name to display header text; null or a missing key makes the raw name be
        /// used.
        /// </summary>
        Hashtable m_htFields;
        /// <summary>
        /// Raw column name to System.Type; only typeof(DateTime) entries change how a cell is
        /// formatted.
        /// </summary>
        Hashtable m_htFieldTypes;              

        public Hashtable FieldNames
        {
            set { m_htFields = value; }
            get { return m_htFields; }
        }

        public Hashtable FieldTypes
        {
            set { m_htFieldTypes = value; }
            get { return m_htFieldTypes; }
        }

        /// <summary>
        /// Converts the text to a date and keeps only the date part, so "3/5 14:20" becomes the
        /// short date form; text that fails to parse falls into the empty catch and is returned
        /// unchanged.
        /// </summary>
        private string FormatColumnData(string sColName, string sData)
        {
            string sret = sData;
            if (FieldTypes != null && FieldTypes.Contains(sColName))
            {
                Type type = (Type)FieldTypes[sColName];
                if (type == typeof(DateTime))
                {
                    try
                    {
                        DateTime DT = Convert.ToDateTime(sData);
                        sret = DT.Date.ToShortDateString();
                    }
                    catch (System.FormatException)
                    {
                    }
                }
            }
            return sret;
        }

        /// <summary>
        /// Measures the text in the ListView's font and widens the column to that width plus 5
        /// pixels, but only when the text is wider; an index past the last column is ignored.
        /// </summary>
        private void AdjustColumnHeaderWidth(ListView lv, int col, string s)
        {
            System.Drawing.Graphics graphics1 = lv.CreateGraphics();
            System.Drawing.SizeF t =
                graphics1.MeasureString(s, lv.Font);

            if(lv.Columns != null && lv.Columns.Count > col)
                if (Convert.ToInt32(t.Width) >
                    lv.Columns[col].Width)
                    lv.Columns[col].Width = Convert.ToInt32(t.Width + 5);
        }

        /// <summary>
        /// Looks up the display name in FieldNames and falls back to the raw SQL column name.
        /// </summary>
        private string GetColumnName(WtSqlResults sqlRes, int i)
        {
            string sret = string.Empty;
            String sColName = sqlRes.GetColumnName(i).ToString();
            if (FieldNames != null && (FieldNames.Contains(sColName)))
            {
                sret = (string)FieldNames[sColName];
            }
            else
            {
                sret = sColName;
            }
            return sret;
        }

        /// <summary>
        /// Rebuilds the headers, one per result column, each sized to fit its own text.
        /// </summary>
        public void LoadGridColumns(ListView lv, WtSqlResults sqlRes)
        {            
            lv.Columns.Clear();
            for (int i = 0; i < sqlRes.GetColumnCount(); ++i)
            {
                ColumnHeader header = new ColumnHeader();
                header.Text = GetColumnName(sqlRes, i);

                lv.Columns.Add(header);

                AdjustColumnHeaderWidth(lv, i, header.Text);
            }
        }

        /// <summary>
        /// Takes header text from the first row of the table, so the table must have at least one
        /// row and every cell in that row must be a string, or the cast throws.
        /// </summary>
        public void LoadGridColumns(ListView lv, DataSet ds, String sTableName)
        {
            lv.Columns.Clear();
            DataRow dr = ds.Tables[sTableName].Rows[0];
            for (int i = 0; i < ds.Tables[sTableName].Columns.Count; ++i)
            {
                ColumnHeader header = new ColumnHeader();
                header.Text = (String)dr.ItemArray[i] ;

                lv.Columns.Add(header);
                AdjustColumnHeaderWidth(lv, i, header.Text);
            }
        }


        /// <summary>
        /// A limit of zero or less loads every row; otherwise the lower of the limit and the row
        /// count is used, e.g. limit 50 with 20 rows loads 20.
        /// </summary>
        public void LoadGridData(ListView lv, WtSqlResults sqlRes, int nMaxRowCount)
        {
            lv.Items.Clear();

            int nrows = sqlRes.GetRowCount();

            int nRetreive = nMaxRowCount;
            nRetreive = nMaxRowCount > 0 ? (nMaxRowCount < nrows ? nMaxRowCount : nrows) : nrows;            

            for (int i = 0; i < nRetreive; ++i)
            {
                ListViewItem lvit = new ListViewItem();
                // Column 0 goes in the item text as is; it is neither date-formatted nor used to
                // widen its header, unlike the columns after it.
                lvit.Text = sqlRes.GetValueAsString(0, i);
                for (int j = 1; j < sqlRes.GetColumnCount(); ++j)
                {
                    string sCell = FormatColumnData(sqlRes.GetColumnName(j), sqlRes.GetValueAsString(j, i));
                    AdjustColumnHeaderWidth(lv, j, sCell);
                    lvit.SubItems.Add(sCell);
                }
                lv.Items.Add(lvit);
            }
        }

        /// <summary>
        /// Row 0 holds the headers and is skipped, but the limit is compared with the full row
        /// count, so a limit of 10 shows data rows 1 to 9.
        /// </summary>
        public void LoadGridData(ListView lv, DataSet ds, String sTableName, int nMaxRowCount)
        {
            lv.Items.Clear();

            int nrows = ds.Tables[sTableName].Rows.Count;

            int nRetreive = nMaxRowCount;
            nRetreive = nMaxRowCount > 0 ? (nMaxRowCount < nrows ? nMaxRowCount : nrows) : nrows;           

            //Starting at 1 to account for row 0 being the headers
            for (int i = 1; i < nRetreive; ++i)
            {
                DataRow dr = ds.Tables[sTableName].Rows[i];
                ListViewItem lvit = new ListViewItem();
                lvit.Text = (String) dr.ItemArray[0];
                for (int j = 1; j < ds.Tables[sTableName].Columns.Count; ++j)
                {
                    // Every cell must be a string, or this cast throws.
                    string sCell = (string) dr.ItemArray[j] ;
                    AdjustColumnHeaderWidth(lv, j, sCell);
                    lvit.SubItems.Add(sCell);                  
                }
                lv.Items.Add(lvit);
            }
        }


        /// <summary>
        /// Overwrites the file, writes one header line of display names and then one line per row,
        /// with every field in double quotes and each embedded quote doubled, e.g. He said "hi"
        /// becomes "He said ""hi""". Values are written raw, without FormatColumnData.
        /// </summary>
        public void ExportToFile(String sFullPathFileName, WtSqlResults sqlRes)
        {
            StreamWriter sw = new StreamWriter(sFullPathFileName, false);

            StringBuilder row = new StringBuilder();
            for (int i = 0; i < sqlRes.GetColumnCount(); ++i)
            {
                if (i > 0)
                {
                    row.Append(',');
                }

                row.Append('"');
                row.Append(GetColumnName(sqlRes, i).Replace("\"", "\"\""));
                row.Append('"');
            }

            sw.WriteLine(row.ToString());

            //Extract data
            for (int i = 0; i < sqlRes.GetRowCount(); ++i)
            {
                row = new StringBuilder();
                for (int j = 0; j < sqlRes.GetColumnCount(); ++j)
                {
                    if (j > 0)
                    {
                        row.Append(',');
                    }

                    row.Append('"');
                    row.Append(sqlRes.GetValueAsString(j, i).Replace("\"", "\"\""));
                    row.Append('"');
                }
                sw.WriteLine(row.ToString());
            }

            sw.Close();
        }
    }
}
