using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using Pelmevia.DataAccess;

namespace Pelmevia.Generated
{
    /// <summary>
    /// The common base of the generated table classes: one object is one row of its table or view.
    /// A column the callers use has a property named after it (emp_key is EmpKey) and of its type; a
    /// bool column holds 'T' or 'F'. Setting a property marks its column dirty.
    /// AddKeyField names the columns whose current values select the rows of Retrieve,
    /// RetrieveArray, Update and Delete. Insert writes the dirty columns that hold a value, Update
    /// the dirty columns that are not keys. A NULL reads as "", 0, false or DateTime.MinValue.
    /// </summary>
    public abstract class WtDbRecord<T> where T : WtDbRecord<T>, new()
    {
        private static string s_sTable;
        private static string[] s_asColumns;
        private static Type[] s_atTypes;
        private static object[] s_aoDefaults;
        private static Dictionary<string, int> s_htColumns;

        private object[] m_aoValues;
        private bool[] m_abDirty;
        private List<string> m_alKeys = new List<string>();
        private List<string> m_alSort = new List<string>();
        private string m_sIdentityColumn;
        private bool m_bShouldThrowRetrieveError = true;

        /// <summary>The types of columns without a property, by the letter after the name ("approval_end:t").</summary>
        private static readonly Dictionary<string, Type> s_htTypes = new Dictionary<string, Type>
        {
            { "i", typeof(int) }, { "s", typeof(string) }, { "t", typeof(DateTime) }
        };

        /// <summary>
        /// sColumns lists the table's columns, separated by commas. A column's type is its property's;
        /// a column that callers reach only through SQL has no property and carries its type letter.
        /// </summary>
        protected WtDbRecord(string sTable, string sColumns)
        {
            if (s_htColumns == null)
            {
                Define(sTable, sColumns);
            }
            m_aoValues = new object[s_asColumns.Length];
            m_abDirty = new bool[s_asColumns.Length];
        }

        private static void Define(string sTable, string sColumns)
        {
            string[] asColumns = sColumns.Split(',');
            Type[] atTypes = new Type[asColumns.Length];
            object[] aoDefaults = new object[asColumns.Length];
            Dictionary<string, int> htColumns = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < asColumns.Length; i++)
            {
                string[] asColumn = asColumns[i].Trim().Split(':');
                asColumns[i] = asColumn[0];
                atTypes[i] = asColumn.Length > 1 ? s_htTypes[asColumn[1]] : typeof(T).GetProperty(PropertyName(asColumn[0])).PropertyType;
                aoDefaults[i] = atTypes[i] == typeof(string) ? "" : atTypes[i] == typeof(DateTime) ? DateTime.MinValue
                    : atTypes[i].IsValueType ? Activator.CreateInstance(atTypes[i]) : null;
                htColumns[asColumns[i]] = i;
            }
            s_sTable = sTable;
            s_asColumns = asColumns;
            s_atTypes = atTypes;
            s_aoDefaults = aoDefaults;
            s_htColumns = htColumns;
        }

        /// <summary>A column's property name: each "_"-separated part capitalised, so grp_ov21 is GrpOv21.</summary>
        private static string PropertyName(string sColumn)
        {
            string sName = "";
            foreach (string sPart in sColumn.Split('_'))
            {
                sName += sPart.Length > 0 ? char.ToUpperInvariant(sPart[0]) + sPart.Substring(1) : "";
            }
            return sName;
        }

        private static int Column(string sColumn)
        {
            int nCol;
            if (sColumn == null || !s_htColumns.TryGetValue(sColumn.Trim(), out nCol))
            {
                throw new WtDbException(WtDbException.WT_DBERROR_INVALID_COLUMN, "Table " + s_sTable + " has no column " + sColumn, null);
            }
            return nCol;
        }

        protected object Get(string sColumn)
        {
            int nCol = Column(sColumn);
            return m_aoValues[nCol] ?? s_aoDefaults[nCol];
        }

        protected void Set(string sColumn, object oValue)
        {
            int nCol = Column(sColumn);
            m_aoValues[nCol] = oValue;
            m_abDirty[nCol] = true;
        }

        /// <summary>Sets a column by name, converting the value to the column's type; null makes it NULL.</summary>
        public void SetFieldValue(string sColumn, object oValue)
        {
            int nCol = Column(sColumn);
            m_aoValues[nCol] = ToColumnType(nCol, oValue);
            m_abDirty[nCol] = true;
        }

        /// <summary>Sets a column to NULL; an Insert leaves a NULL column out, so the database fills it.</summary>
        public void NullColumn(string sColumn)
        {
            SetFieldValue(sColumn, null);
        }

        public void ClearDirty()
        {
            Array.Clear(m_abDirty, 0, m_abDirty.Length);
        }

        public void ClearDirty(string sColumn)
        {
            m_abDirty[Column(sColumn)] = false;
        }

        /// <summary>The identity column, which an Insert never writes.</summary>
        public string IdentityColumn
        {
            get { return m_sIdentityColumn; }
            set { m_sIdentityColumn = value; }
        }

        /// <summary>When off, a Retrieve that finds several rows takes the first instead of throwing.</summary>
        public bool ShouldThrowRetrieveError
        {
            get { return m_bShouldThrowRetrieveError; }
            set { m_bShouldThrowRetrieveError = value; }
        }

        public void AddKeyField(string sColumn)
        {
            string sKey = s_asColumns[Column(sColumn)];
            if (!m_alKeys.Contains(sKey))
            {
                m_alKeys.Add(sKey);
            }
        }

        public void ClearKeys()
        {
            m_alKeys.Clear();
        }

        public void AddSortByField(string sColumn, SortDirection direction)
        {
            m_alSort.Add(s_asColumns[Column(sColumn)] + (direction == SortDirection.Descending ? " desc" : " asc"));
        }

        private void AddKeys(WtSqlBase sql)
        {
            foreach (string sKey in m_alKeys)
            {
                object oValue = Get(sKey);
                if (oValue == null)
                {
                    sql.AddWhereCriteria(sKey + " is null");
                }
                else
                {
                    sql.AddWhereCriteria(sKey, "=", oValue);
                }
            }
        }

        private void RequireKeys()
        {
            if (m_alKeys.Count == 0)
            {
                throw new WtDbException(WtDbException.WT_DBERROR_NO_WHERE_CLAUSE, "No key fields for " + s_sTable, null);
            }
        }

        private WtSqlResults Select(SqlConnection sqlConn, SqlTransaction sqlTran)
        {
            WtSqlSelect select = new WtSqlSelect();
            select.AddFromTable(s_sTable);
            AddKeys(select);
            select.SetOrderBy(string.Join(", ", m_alSort.ToArray()));
            return select.ExecuteSql(sqlConn, sqlTran);
        }

        /// <summary>
        /// Reads the row the keys select. No row returns false; several rows throw
        /// WT_DBERROR_MORE_THAN_ONE unless ShouldThrowRetrieveError is off.
        /// </summary>
        public bool Retrieve()
        {
            return Retrieve(null, null);
        }

        public bool Retrieve(SqlConnection sqlConn, SqlTransaction sqlTran)
        {
            WtSqlResults results = Select(sqlConn, sqlTran);
            if (results.RowCount == 0)
            {
                return false;
            }
            if (results.RowCount > 1 && m_bShouldThrowRetrieveError)
            {
                throw new WtDbException(WtDbException.WT_DBERROR_MORE_THAN_ONE, results.RowCount + " rows of " + s_sTable + " match the keys", null);
            }
            Load(results, 0);
            return true;
        }

        /// <summary>Every row the keys select (all rows without keys), in the sort order added.</summary>
        public T[] RetrieveArray()
        {
            return RetrieveArray(null, null);
        }

        public T[] RetrieveArray(SqlConnection sqlConn, SqlTransaction sqlTran)
        {
            return PopulateArray(Select(sqlConn, sqlTran));
        }

        /// <summary>Inserts the row; the results hold the new identity in column "Identity".</summary>
        public WtSqlResults Insert()
        {
            return Insert(null, null);
        }

        public WtSqlResults Insert(SqlConnection sqlConn, SqlTransaction sqlTran)
        {
            WtSqlInsert insert = new WtSqlInsert();
            insert.SetTableName(s_sTable);
            for (int i = 0; i < s_asColumns.Length; i++)
            {
                if (m_abDirty[i] && m_aoValues[i] != null && !string.Equals(s_asColumns[i], m_sIdentityColumn, StringComparison.OrdinalIgnoreCase))
                {
                    insert.AddColumnValue(s_asColumns[i], m_aoValues[i]);
                }
            }
            return (WtSqlResults)WtDbConnectionMgr.Run(sqlConn, sqlTran, delegate(SqlConnection conn, SqlTransaction tran)
            {
                insert.ExecuteSql(conn, tran);
                return WtDbConnectionMgr.Query(conn, tran, "select @@IDENTITY as 'Identity'", null);
            });
        }

        /// <summary>Writes the dirty columns that are not keys to the rows the keys select.</summary>
        public void Update()
        {
            Update(null, null);
        }

        public void Update(SqlConnection sqlConn, SqlTransaction sqlTran)
        {
            RequireKeys();
            WtSqlUpdate update = new WtSqlUpdate();
            update.SetTableName(s_sTable);
            bool bAny = false;
            for (int i = 0; i < s_asColumns.Length; i++)
            {
                if (m_abDirty[i] && !m_alKeys.Contains(s_asColumns[i]) && !string.Equals(s_asColumns[i], m_sIdentityColumn, StringComparison.OrdinalIgnoreCase))
                {
                    update.AddColumnValue(s_asColumns[i], m_aoValues[i]);
                    bAny = true;
                }
            }
            if (bAny)
            {
                AddKeys(update);
                update.ExecuteSql(sqlConn, sqlTran);
            }
        }

        public void Delete()
        {
            Delete(null, null);
        }

        public void Delete(SqlConnection sqlConn, SqlTransaction sqlTran)
        {
            RequireKeys();
            WtSqlDelete delete = new WtSqlDelete();
            delete.SetTableName(s_sTable);
            AddKeys(delete);
            delete.ExecuteSql(sqlConn, sqlTran);
        }

        /// <summary>A copy with the same keys, every column holding a value marked dirty, ready to insert.</summary>
        public T Clone()
        {
            T clone = (T)MemberwiseClone();
            WtDbRecord<T> copy = clone;
            copy.m_aoValues = (object[])m_aoValues.Clone();
            copy.m_abDirty = new bool[m_abDirty.Length];
            for (int i = 0; i < m_aoValues.Length; i++)
            {
                copy.m_abDirty[i] = m_aoValues[i] != null;
            }
            copy.m_alKeys = new List<string>(m_alKeys);
            copy.m_alSort = new List<string>(m_alSort);
            return clone;
        }

        public static T[] PopulateArray(WtSqlResults results)
        {
            T[] array = new T[results.RowCount];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = PopulateObject(results, i);
            }
            return array;
        }

        /// <summary>An object made from one row of results; columns the table lacks are ignored.</summary>
        public static T PopulateObject(WtSqlResults results, int nRow)
        {
            T record = new T();
            ((WtDbRecord<T>)record).Load(results, nRow);
            return record;
        }

        private void Load(WtSqlResults results, int nRow)
        {
            for (int i = 0; i < s_asColumns.Length; i++)
            {
                int nCol = results.FindColumn(s_asColumns[i]);
                if (nCol >= 0)
                {
                    m_aoValues[i] = ToColumnType(i, results.GetValueAsObject(nCol, nRow));
                }
            }
            ClearDirty();
        }

        private static object ToColumnType(int nCol, object oValue)
        {
            Type type = s_atTypes[nCol];
            if (oValue == null || oValue == DBNull.Value)
            {
                return null;
            }
            if (type == typeof(bool))
            {
                return oValue is bool ? oValue : (object)(oValue.ToString().Trim().ToUpperInvariant() == "T");
            }
            if (type == typeof(DateTime))
            {
                return WtSqlResults.ToDateTime(oValue);
            }
            if (type == typeof(byte[]) || type.IsInstanceOfType(oValue))
            {
                return oValue;
            }
            return Convert.ChangeType(oValue, type, CultureInfo.InvariantCulture);
        }
    }
}
