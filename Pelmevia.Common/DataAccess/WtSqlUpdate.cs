/*
 * Builds an UPDATE of one table from a table name, column values stored through WtSqlBase.SetValue
 * and WHERE criteria added on the base, then runs it as a non-query.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Pelmevia.DataAccess
{
    /// <summary>Builds and runs an UPDATE of one table.</summary>
    public class WtSqlUpdate : WtSqlBase
    {
        public void SetTableName(string sTable)
        {
            m_sTableName = sTable;
        }

        public void AddColumnValue(string sColumn, object oValue)
        {
            SetValue(sColumn, oValue);
        }

        public int ExecuteSql(SqlConnection sqlConn, SqlTransaction sqlTran)
        {
            // A new list for each run, which BuildUpdate fills with the statement's parameters.
            List<SqlParameter> parms = new List<SqlParameter>();
            return NonQuery(sqlConn, sqlTran, BuildUpdate(parms), parms);
        }
    }
}
