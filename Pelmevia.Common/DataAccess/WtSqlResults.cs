/*
 * Reads the first result set of a SqlDataReader into memory when constructed, so the reader can be
 * closed at once, then hands out values by column and row. Names resolve through a
 * case-insensitive map to column numbers. A bad column number, row or name throws WtDbException. A
 * NULL reads as "", 0 or DateTime.MinValue, depending on the getter.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using Pelmevia.Utility;

namespace Pelmevia.DataAccess
{
    /// <summary>
    /// The rows of one query, read in full. Columns are found by number or by name, the name without
    /// regard to case. A NULL reads as "", 0 or DateTime.MinValue.
    /// </summary>
    public class WtSqlResults
    {
        private readonly List<string> m_alColumns = new List<string>();
        private readonly List<Type> m_alTypes = new List<Type>();
        /// <summary>
        /// Maps each name to its first column. The comparer lets "DBName" find a column called
        /// dbname.
        /// </summary>
        private readonly Dictionary<string, int> m_htColumns = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        private readonly List<object[]> m_alRows = new List<object[]>();

        /// <summary>
        /// If no result set has columns, FieldCount stays 0, and the results hold no columns and no
        /// rows.
        /// </summary>
        internal WtSqlResults(SqlDataReader reader)
        {
            // A batch may start with statements that return no rows; the first result set is kept.
            while (reader.FieldCount == 0 && reader.NextResult())
            {
            }
            for (int i = 0; i < reader.FieldCount; i++)
            {
                string sName = reader.GetName(i);
                m_alColumns.Add(sName);
                m_alTypes.Add(reader.GetFieldType(i));
                // When two columns share a name, as after a join, the name finds the first one;
                // the second can be reached only by number.
                if (!m_htColumns.ContainsKey(sName))
                {
                    m_htColumns.Add(sName, i);
                }
            }
            // The FieldCount test skips reading rows when no result set had columns.
            while (reader.FieldCount > 0 && reader.Read())
            {
                object[] row = new object[reader.FieldCount];
                // GetValues leaves a NULL as DBNull.Value, which the getters turn into their
                // defaults.
                reader.GetValues(row);
                m_alRows.Add(row);
            }
        }

        public int RowCount
        {
            get { return m_alRows.Count; }
        }

        public int GetRowCount()
        {
            return RowCount;
        }

        public int ColumnCount
        {
            get { return m_alColumns.Count; }
        }

        public int GetColumnCount()
        {
            return ColumnCount;
        }

        public string GetColumnName(int nCol)
        {
            CheckColumn(nCol);
            return m_alColumns[nCol];
        }

        public Type GetColumnDataType(int nCol)
        {
            CheckColumn(nCol);
            return m_alTypes[nCol];
        }

        /// <summary>The number of a column, or -1 when the results have no column of that name.</summary>
        internal int FindColumn(string sColumnName)
        {
            int nCol;
            // A null name makes the dictionary throw ArgumentNullException instead of returning
            // -1.
            return m_htColumns.TryGetValue(sColumnName, out nCol) ? nCol : -1;
        }

        private int GetColumnNumber(string sColumnName)
        {
            // Unlike FindColumn, a missing name here is logged and thrown as WtDbException.
            int nCol = FindColumn(sColumnName);
            if (nCol < 0)
            {
                WtDbConnectionMgr.Log(WtLogLevel.Error, "Column name not found: " + sColumnName);
                throw new WtDbException(WtDbException.WT_DBERROR_INVALID_COLUMN, "Column name not found: " + sColumnName, null);
            }
            return nCol;
        }

        private void CheckColumn(int nCol)
        {
            if (nCol < 0 || nCol >= ColumnCount)
            {
                throw new WtDbException(WtDbException.WT_DBERROR_INVALID_COLUMN, "Column number not found: " + nCol, null);
            }
        }

        /// <summary>The stored value, or DBNull.Value for a NULL.</summary>
        public object GetValueAsObject(int nCol, int nRow)
        {
            CheckColumn(nCol);
            // The column is checked first, so when both the column and the row are out of range,
            // the column error is the one thrown.
            if (nRow < 0 || nRow >= RowCount)
            {
                throw new WtDbException(WtDbException.WT_DBERROR_INVALID_ROW, "Row number not found: " + nRow, null);
            }
            return m_alRows[nRow][nCol];
        }

        private static bool IsNull(object oValue)
        {
            return oValue == null || oValue == DBNull.Value;
        }

        public string GetValueAsString(int nCol, int nRow)
        {
            object oValue = GetValueAsObject(nCol, nRow);
            return IsNull(oValue) ? "" : oValue.ToString();
        }

        public string GetValueAsString(string sColumnName, int nRow)
        {
            return GetValueAsString(GetColumnNumber(sColumnName), nRow);
        }

        public int GetValueAsInt(int nCol, int nRow)
        {
            object oValue = GetValueAsObject(nCol, nRow);
            // A blank string counts as NULL. Other text goes to Convert.ToInt32, which allows
            // surrounding spaces, so " 12 " gives 12.
            if (IsNull(oValue) || (oValue is string && ((string)oValue).Trim().Length == 0))
            {
                return 0;
            }
            // A fractional value rounds to even: 12.7 gives 13 and 12.5 gives 12.
            return Convert.ToInt32(oValue, CultureInfo.InvariantCulture);
        }

        public int GetValueAsInt(string sColumnName, int nRow)
        {
            return GetValueAsInt(GetColumnNumber(sColumnName), nRow);
        }

        public decimal GetValueAsDecimal(int nCol, int nRow)
        {
            object oValue = GetValueAsObject(nCol, nRow);
            if (IsNull(oValue) || (oValue is string && ((string)oValue).Trim().Length == 0))
            {
                return 0m;
            }
            // Text is parsed with the invariant culture, whose decimal separator is a point.
            return Convert.ToDecimal(oValue, CultureInfo.InvariantCulture);
        }

        public decimal GetValueAsDecimal(string sColumnName, int nRow)
        {
            return GetValueAsDecimal(GetColumnNumber(sColumnName), nRow);
        }

        /// <summary>A NULL gives DateTime.MinValue; text such as a timecard's 'yyyyMMdd' is parsed.</summary>
        public DateTime GetValueAsDateTime(string sColumnName, int nRow)
        {
            return ToDateTime(GetValueAsObject(GetColumnNumber(sColumnName), nRow));
        }

        /// <summary>
        /// A value that isn't text, such as one from a datetime column, is converted directly. Text
        /// is tried first as eight digits of year, month and day. After that, blank text gives
        /// DateTime.MinValue, and other text goes to DateTime.Parse, which throws FormatException
        /// when it can't read it.
        /// </summary>
        internal static DateTime ToDateTime(object oValue)
        {
            if (IsNull(oValue))
            {
                return DateTime.MinValue;
            }
            string sValue = oValue as string;
            if (sValue == null)
            {
                return Convert.ToDateTime(oValue, CultureInfo.InvariantCulture);
            }
            DateTime dt;
            if (DateTime.TryParseExact(sValue.Trim(), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
            {
                return dt;
            }
            return sValue.Trim().Length == 0 ? DateTime.MinValue : DateTime.Parse(sValue, CultureInfo.InvariantCulture);
        }
    }
}
