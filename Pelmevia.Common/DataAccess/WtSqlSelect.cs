using System.Collections.Generic;
using System.Data.SqlClient;

namespace Pelmevia.DataAccess
{
    /// <summary>
    /// Builds and runs a SELECT. Tables and columns are SQL text as the caller writes it; several
    /// tables are joined by commas; Distinct, MaxRows (TOP n) and Lock_UPDLOCK shape the statement.
    /// </summary>
    public class WtSqlSelect : WtSqlBase
    {
        public bool Distinct
        {
            get { return m_bDistinct; }
            set { m_bDistinct = value; }
        }

        /// <summary>The most rows returned (TOP n); 0 for all.</summary>
        public int MaxRows
        {
            get { return m_nMaxRows; }
            set { m_nMaxRows = value; }
        }

        /// <summary>Holds update locks on the rows read until the caller's transaction ends.</summary>
        public bool Lock_UPDLOCK
        {
            get { return m_bLockUpdate; }
            set { m_bLockUpdate = value; }
        }

        public void AddFromTable(string sTable)
        {
            m_alTables.Add(sTable);
        }

        /// <summary>A table with its alias text, such as (" as vpt ").</summary>
        public void AddFromTable(string sTable, string sAlias)
        {
            m_alTables.Add(sTable + sAlias);
        }

        public void AddSelectColumn(string sColumn)
        {
            m_alSelect.Add(sColumn);
        }

        public void SetOrderBy(string sOrderBy)
        {
            m_sOrderBy = sOrderBy ?? "";
        }

        public void SetGroupBy(string sGroupBy)
        {
            m_sGroupBy = sGroupBy ?? "";
        }

        public void SetHaving(string sHaving)
        {
            m_sHaving = sHaving ?? "";
        }

        /// <summary>The whole statement with its values written in, for use inside other SQL.</summary>
        public string ToSqlString()
        {
            return BuildSelect(null);
        }

        /// <summary>" where ..." with its values written in, or "" without criteria.</summary>
        public string GetWhereString()
        {
            return BuildWhere(null);
        }

        public WtSqlResults ExecuteSql()
        {
            return ExecuteSql(null, null);
        }

        public WtSqlResults ExecuteSql(SqlConnection sqlConn, SqlTransaction sqlTran)
        {
            List<SqlParameter> parms = new List<SqlParameter>();
            return Query(sqlConn, sqlTran, BuildSelect(parms), parms);
        }
    }
}
