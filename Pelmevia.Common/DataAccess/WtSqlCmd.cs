using System.Collections.Generic;
using System.Data.SqlClient;

namespace Pelmevia.DataAccess
{
    /// <summary>
    /// One builder for a select, insert, update or delete on a table; the Execute method chosen
    /// decides which. A criterion may name its parameter, for a column that is both set and tested.
    /// Selected columns are ignored by a delete.
    /// </summary>
    public class WtSqlCmd : WtSqlBase
    {
        public void AddTable(string sTable)
        {
            m_alTables.Add(sTable);
        }

        public void AddSelectColumn(string sColumn)
        {
            m_alSelect.Add(sColumn);
        }

        public void AddColumnValue(string sColumn, object oValue)
        {
            SetValue(sColumn, oValue);
        }

        /// <summary>"column op @name"; the name may be given with or without its "@".</summary>
        public void AddWhereCriteria(string sParamName, string sColumn, string sOp, object oValue)
        {
            AddCriterion(sParamName, sColumn, sOp, oValue, false);
        }

        public void SetGroupBy(string sGroupBy)
        {
            m_sGroupBy = sGroupBy ?? "";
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

        public int ExecuteDelete()
        {
            return ExecuteDelete(null, null);
        }

        public int ExecuteDelete(SqlConnection sqlConn, SqlTransaction sqlTran)
        {
            List<SqlParameter> parms = new List<SqlParameter>();
            return NonQuery(sqlConn, sqlTran, BuildDelete(parms), parms);
        }

        public int ExecuteInsert(SqlConnection sqlConn, SqlTransaction sqlTran)
        {
            List<SqlParameter> parms = new List<SqlParameter>();
            return NonQuery(sqlConn, sqlTran, BuildInsert(parms), parms);
        }

        public int ExecuteUpdate()
        {
            return ExecuteUpdate(null, null);
        }

        public int ExecuteUpdate(SqlConnection sqlConn, SqlTransaction sqlTran)
        {
            List<SqlParameter> parms = new List<SqlParameter>();
            return NonQuery(sqlConn, sqlTran, BuildUpdate(parms), parms);
        }
    }
}
