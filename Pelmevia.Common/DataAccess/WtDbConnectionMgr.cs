using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Pelmevia.Utility;

namespace Pelmevia.DataAccess
{
    /// <summary>
    /// The one place the suite opens database connections and runs statements. The connection string
    /// names the master catalog; every connection is switched to DatabaseName after opening.
    /// Statement errors come back as WtDbException (1002, or 1010 for a timeout); a connection that
    /// can't be opened throws the provider's SqlException, which the callers' retry loops expect.
    /// </summary>
    public static class WtDbConnectionMgr
    {
        private static string m_sConnectionString = "";
        private static string m_sDatabaseName = "";
        private static bool m_bSetAnsiWarningOn;
        private static PelmeviaLoggerDelegate m_Logger;

        /// <summary>The work a caller runs on one connection, its own or the one it was handed.</summary>
        internal delegate object ConnectionWork(SqlConnection sqlConn, SqlTransaction sqlTran);

        /// <summary>
        /// Kept without pooling: a connection the code closes is closed at the server, so master..sp_who
        /// (the restore checks) lists only the connections in use.
        /// </summary>
        public static string ConnectionString
        {
            get { return m_sConnectionString; }
            set { m_sConnectionString = new SqlConnectionStringBuilder(value ?? "") { Pooling = false }.ConnectionString; }
        }

        public static string DatabaseName
        {
            get { return m_sDatabaseName; }
            set { m_sDatabaseName = value ?? ""; }
        }

        /// <summary>When on, each new connection runs SET ANSI_WARNINGS ON before it is handed out.</summary>
        public static bool SetAnsiWarningOn
        {
            get { return m_bSetAnsiWarningOn; }
            set { m_bSetAnsiWarningOn = value; }
        }

        public static void SetLogger(PelmeviaLoggerDelegate logger)
        {
            m_Logger = logger;
        }

        internal static void Log(WtLogLevel level, string sMessage)
        {
            PelmeviaLoggerDelegate logger = m_Logger;
            if (logger != null)
            {
                logger(level, sMessage);
            }
        }

        /// <summary>Returns an open connection to DatabaseName; the caller closes it with CloseConnection.</summary>
        public static SqlConnection GetSqlConnection()
        {
            SqlConnection sqlConn = new SqlConnection(m_sConnectionString);
            sqlConn.Open();
            try
            {
                if (m_sDatabaseName.Length > 0)
                {
                    sqlConn.ChangeDatabase(m_sDatabaseName);
                }
                if (m_bSetAnsiWarningOn)
                {
                    using (SqlCommand cmd = new SqlCommand("SET ANSI_WARNINGS ON", sqlConn))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception)
            {
                sqlConn.Close();
                throw;
            }
            return sqlConn;
        }

        /// <summary>Closes a connection; null or an already closed one is left alone.</summary>
        public static void CloseConnection(SqlConnection sqlConn)
        {
            if (sqlConn != null && sqlConn.State != ConnectionState.Closed)
            {
                sqlConn.Close();
            }
        }

        /// <summary>Runs a statement that returns no rows; null connection and transaction use a connection of its own.</summary>
        public static void ExecuteSql(SqlConnection sqlConn, SqlTransaction sqlTran, string sSql)
        {
            Execute(sqlConn, sqlTran, sSql, null, CommandType.Text, false);
        }

        /// <summary>
        /// Runs a statement on a connection of its own made from sConnectString, in sDatabase (the
        /// backup and restore statements run in master), without a time limit.
        /// </summary>
        public static void ExecuteNonQuery(string sConnectString, string sDatabase, string sSql)
        {
            Log(WtLogLevel.Debug, sSql);
            SqlConnection sqlConn = null;
            try
            {
                sqlConn = new SqlConnection(sConnectString);
                sqlConn.Open();
                if (!string.IsNullOrEmpty(sDatabase))
                {
                    sqlConn.ChangeDatabase(sDatabase);
                }
                using (SqlCommand cmd = new SqlCommand(sSql, sqlConn))
                {
                    cmd.CommandTimeout = 0;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException e)
            {
                throw Wrap(e, sSql);
            }
            finally
            {
                CloseConnection(sqlConn);
            }
        }

        /// <summary>
        /// Runs work on the given connection and transaction, or, when both are null, on a connection
        /// of its own that is closed afterwards.
        /// </summary>
        internal static object Run(SqlConnection sqlConn, SqlTransaction sqlTran, ConnectionWork work)
        {
            if (sqlConn == null && sqlTran != null)
            {
                sqlConn = sqlTran.Connection;
            }
            if (sqlConn != null)
            {
                return work(sqlConn, sqlTran);
            }
            SqlConnection sqlOwn = GetSqlConnection();
            try
            {
                return work(sqlOwn, null);
            }
            finally
            {
                CloseConnection(sqlOwn);
            }
        }

        /// <summary>Runs one command; with bResults the rows come back, otherwise the number of rows changed.</summary>
        internal static object Execute(SqlConnection sqlConn, SqlTransaction sqlTran, string sSql,
            List<SqlParameter> parms, CommandType type, bool bResults)
        {
            return Run(sqlConn, sqlTran, delegate(SqlConnection conn, SqlTransaction tran)
            {
                Log(WtLogLevel.Debug, sSql);
                try
                {
                    using (SqlCommand cmd = new SqlCommand(sSql, conn, tran))
                    {
                        cmd.CommandType = type;
                        if (parms != null)
                        {
                            foreach (SqlParameter p in parms)
                            {
                                cmd.Parameters.Add(p);
                            }
                        }
                        try
                        {
                            if (!bResults)
                            {
                                return cmd.ExecuteNonQuery();
                            }
                            using (SqlDataReader reader = cmd.ExecuteReader())
                            {
                                return new WtSqlResults(reader);
                            }
                        }
                        finally
                        {
                            // A parameter belongs to one command; free it for a later run of the same builder.
                            cmd.Parameters.Clear();
                        }
                    }
                }
                catch (SqlException e)
                {
                    throw Wrap(e, sSql);
                }
            });
        }

        internal static WtSqlResults Query(SqlConnection sqlConn, SqlTransaction sqlTran, string sSql, List<SqlParameter> parms)
        {
            return (WtSqlResults)Execute(sqlConn, sqlTran, sSql, parms, CommandType.Text, true);
        }

        internal static int NonQuery(SqlConnection sqlConn, SqlTransaction sqlTran, string sSql, List<SqlParameter> parms)
        {
            return (int)Execute(sqlConn, sqlTran, sSql, parms, CommandType.Text, false);
        }

        private static WtDbException Wrap(SqlException e, string sSql)
        {
            bool bTimeout = e.Number == -2 || e.Message.ToLower().StartsWith("timeout expired");
            Log(WtLogLevel.Error, e.Message + " [" + sSql + "]");
            return new WtDbException(bTimeout ? WtDbException.WT_DBERROR_SQL_TIMEOUT : WtDbException.WT_DBERROR_SQL_PROBLEM,
                e.Message, e);
        }
    }
}
