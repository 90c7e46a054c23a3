/*
 * Builds a delete from TargetTable, the name given to SetTableName or else the first added table,
 * limited by the shared where criteria. It returns the number of rows removed.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Pelmevia.DataAccess
{
    /// <summary>Builds and runs a DELETE from one table.</summary>
    public class WtSqlDelete : WtSqlBase
    {
        public void SetTableName(string sTable)
        {
            m_sTableName = sTable;
        }

        public void AddFromTable(string sTable)
        {
            m_alTables.Add(sTable);
        }

        public int ExecuteSql()
        {
            return ExecuteSql(null, null);
        }

        public int ExecuteSql(SqlConnection sqlConn, SqlTransaction sqlTran)
        {
            // A new list per run numbers the parameters from @p0.
            List<SqlParameter> parms = new List<SqlParameter>();
            return NonQuery(sqlConn, sqlTran, BuildDelete(parms), parms);
        }
    }
}
