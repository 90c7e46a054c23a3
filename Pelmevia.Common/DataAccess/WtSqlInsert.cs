/*
 * Builds an insert of one row into TargetTable, the SetTableName name or else the first added
 * table. Columns and values are written in the order they were added, and the run returns
 * NonQuery's row count.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Pelmevia.DataAccess
{
    /// <summary>Builds and runs an INSERT of one row.</summary>
    public class WtSqlInsert : WtSqlBase
    {
        public void SetTableName(string sTable)
        {
            m_sTableName = sTable;
        }

        public void AddFromTable(string sTable)
        {
            m_alTables.Add(sTable);
        }

        public void AddColumnValue(string sColumn, object oValue)
        {
            // The value is converted by ToDbValue only when the statement is built.
            SetValue(sColumn, oValue);
        }

        public int ExecuteSql()
        {
            return ExecuteSql(null, null);
        }

        public int ExecuteSql(SqlConnection sqlConn, SqlTransaction sqlTran)
        {
            List<SqlParameter> parms = new List<SqlParameter>();
            return NonQuery(sqlConn, sqlTran, BuildInsert(parms), parms);
        }
    }
}
