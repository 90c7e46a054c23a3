/*
 * Names and values are kept in step in two lists; each call to ExecuteSql turns them into new
 * SqlParameter objects and passes them to WtDbConnectionMgr.Execute as a stored-procedure command.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Pelmevia.DataAccess
{
    /// <summary>Runs a stored procedure with its parameters and returns its first result set.</summary>
    public class WtStoredProc
    {
        private string m_sProcName = "";
        /// <summary>
        /// Parallel to m_alValues: index i of each list is one parameter.
        /// </summary>
        private readonly List<string> m_alNames = new List<string>();
        private readonly List<object> m_alValues = new List<object>();

        public string ProcName
        {
            get { return m_sProcName; }
            set { m_sProcName = value; }
        }

        /// <summary>Adds a parameter; the name may be given with or without its "@".</summary>
        public void AddParm(string sName, object oValue)
        {
            // "emp_key" and "@emp_key" both become "@emp_key"; a repeated name is not checked.
            m_alNames.Add(sName.StartsWith("@") ? sName : "@" + sName);
            m_alValues.Add(oValue);
        }

        public WtSqlResults ExecuteSql()
        {
            return ExecuteSql(null, null);
        }

        public WtSqlResults ExecuteSql(SqlConnection sqlConn, SqlTransaction sqlTran)
        {
            // Built again on every run, so ExecuteSql can be called more than once.
            List<SqlParameter> parms = new List<SqlParameter>();
            for (int i = 0; i < m_alNames.Count; i++)
            {
                parms.Add(new SqlParameter(m_alNames[i], WtSqlBase.ToDbValue(m_alValues[i])));
            }
            // With a null connection and transaction, Execute opens and closes a connection of its
            // own.
            return (WtSqlResults)WtDbConnectionMgr.Execute(sqlConn, sqlTran, m_sProcName, parms, CommandType.StoredProcedure, true);
        }
    }
}
