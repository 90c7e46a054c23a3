/*
 * Exercises the plain SqlClient API directly against the database server the test settings name,
 * with no data-access layer in between. It covers opening on master and switching database, the
 * CLR type each column type comes back as, parameterized inserts, rollback and commit, stored
 * procedures, TOP, server errors, and backup and restore. Open and Scalar are the only shared
 * helpers. Several tests commit rows or advance a counter, so they build their names from a new
 * Guid to stay apart from earlier runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Xunit;

namespace Pelmevia.Tests.Database
{
    /// <summary>Mono's SqlClient against the SQL Server stand-in and the schema of db/ (services started by .ci/services).</summary>
    public class SqlServerStandInTests
    {
        /// <summary>
        /// Opens wasptime unless another connection string is given; the caller owns and disposes
        /// the open connection.
        /// </summary>
        static SqlConnection Open(string cs = null)
        {
            SqlConnection c = new SqlConnection(cs ?? DbSettings.Wasptime);
            c.Open();
            return c;
        }

        /// <summary>
        /// While a connection has a pending transaction, SqlClient requires each command on it to
        /// carry that transaction, so callers pass t inside a transaction.
        /// </summary>
        static object Scalar(SqlConnection c, string sql, SqlTransaction t = null)
        {
            return new SqlCommand(sql, c, t).ExecuteScalar();
        }

        [Fact]
        public void OpensOnMasterAndSwitchesToTheDatabase()
        {
            using (SqlConnection c = Open(DbSettings.Master))
            {
                Assert.Equal("master", c.Database);
                // The programs open on master and switch databases afterwards; reading a wasptime
                // table afterwards proves the switch took effect.
                c.ChangeDatabase("wasptime");
                Assert.Equal("wasptime", c.Database);
                Assert.Equal("6.1", Scalar(c, "select sys_db_version from globals where sys_id = 1"));
            }
        }

        [Fact]
        public void RowsCarryEachType()
        {
            using (SqlConnection c = Open())
            {
                // The temporary table lasts only for this connection. It holds one row with a
                // value for each type and one row of nulls.
                new SqlCommand("create temporary table t_types (i int, b bigint, f tinyint(1), d decimal(19,4), fl double, s varchar(20), dt datetime(3), bin longblob);" +
                    "insert into t_types values (7, 5000000000, 1, 12.3456, 2.5, 'Grüße', '2024-01-15 13:45:30.123', x'010203'), (null, null, null, null, null, null, null, null)", c).ExecuteNonQuery();
                using (SqlDataReader r = new SqlCommand("select * from t_types", c).ExecuteReader())
                {
                    Assert.True(r.Read());
                    // Each column must come back as a specific CLR type: int, long, bool for
                    // tinyint(1), decimal, double, string with its non-ASCII letters intact,
                    // DateTime keeping milliseconds, and byte[].
                    Assert.Equal(new object[] { 7, 5000000000L, true, 12.3456m, 2.5, "Grüße", new DateTime(2024, 1, 15, 13, 45, 30, 123), new byte[] { 1, 2, 3 } },
                        new[] { r[0], r[1], r[2], r[3], r[4], r[5], r[6], r[7] });
                    Assert.True(r.Read());
                    Assert.True(r.IsDBNull(0) && r.IsDBNull(3) && r.IsDBNull(5) && r.IsDBNull(6) && r.IsDBNull(7));
                }
            }
        }

        [Fact]
        public void ParameterizedInsertReadsBack()
        {
            string name = "client " + Guid.NewGuid();
            using (SqlConnection c = Open())
            {
                // The insert and SCOPE_IDENTITY run in one batch. The insert returns no rows, so
                // ExecuteScalar gets the new id, which Convert.ToInt32 narrows to int.
                SqlCommand ins = new SqlCommand("insert into clients (client_name, client_status, date_updated) values (@name, @status, @date); select SCOPE_IDENTITY()", c);
                ins.Parameters.AddWithValue("@name", name);
                ins.Parameters.AddWithValue("@status", 2);
                // The leap day checks that a date round-trips exactly through a parameter.
                ins.Parameters.AddWithValue("@date", new DateTime(2024, 2, 29, 8, 30, 0));
                int id = Convert.ToInt32(ins.ExecuteScalar());

                SqlCommand sel = new SqlCommand("select client_name, client_status, date_updated from clients where client_id = @id", c);
                sel.Parameters.AddWithValue("@id", id);
                using (SqlDataReader r = sel.ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal(name, r.GetString(0));
                    Assert.Equal(2, r.GetInt32(1));
                    Assert.Equal(new DateTime(2024, 2, 29, 8, 30, 0), r.GetDateTime(2));
                }
            }
        }

        [Fact]
        public void TransactionsRollBackAndCommit()
        {
            string name = "tx " + Guid.NewGuid();
            string count = "select count(*) from clients where client_name = '" + name + "'";
            using (SqlConnection c = Open())
            {
                SqlTransaction t = c.BeginTransaction();
                new SqlCommand("insert into clients (client_name) values ('" + name + "')", c, t).ExecuteNonQuery();
                // Assert.Equal compares 1 as an object with the boxed count, so count(*) has to
                // come back as int, not long.
                Assert.Equal(1, Scalar(c, count, t));
                t.Rollback();
                // After the rollback no transaction is pending, so the count runs without t and
                // must find nothing.
                Assert.Equal(0, Scalar(c, count));

                t = c.BeginTransaction();
                new SqlCommand("insert into clients (client_name) values ('" + name + "')", c, t).ExecuteNonQuery();
                t.Commit();
            }
            // A separate connection, opened after the first is disposed, sees the committed row,
            // so the commit reached the server and not just the first session.
            using (SqlConnection other = Open())
                Assert.Equal(1, Scalar(other, count));
        }

        [Fact]
        public void StoredProcedureAnswersByName()
        {
            using (SqlConnection c = Open())
            {
                SqlCommand sp = new SqlCommand("SpGetNextId", c) { CommandType = CommandType.StoredProcedure };
                // The parameters are bound by name, given without "@" and in a different order
                // from the earlier data-access call.
                sp.Parameters.AddWithValue("pSeed", 500);
                sp.Parameters.AddWithValue("pObjectType", "test " + Guid.NewGuid());
                Assert.Equal(500m, sp.ExecuteScalar());
                // The Guid object type makes the first call return the seed; the second call
                // returns the next number, as decimal.
                Assert.Equal(501m, sp.ExecuteScalar());
            }
        }

        [Fact]
        public void TopLimitsTheRows()
        {
            using (SqlConnection c = Open())
            using (SqlDataReader r = new SqlCommand("select top 2 clock_type_id from clock_type order by clock_type_id desc", c).ExecuteReader())
            {
                // With descending order and TOP 2, the rows must be ids 4 and then 3, and a third
                // Read must fail.
                Assert.True(r.Read() && r.GetInt32(0) == 4);
                Assert.True(r.Read() && r.GetInt32(0) == 3);
                Assert.False(r.Read());
            }
        }

        [Fact]
        public void BackendErrorRaisesSqlException()
        {
            using (SqlConnection c = Open())
            {
                SqlException ex = Assert.Throws<SqlException>(() => Scalar(c, "select * from no_such_table"));
                Assert.Contains("no_such_table", ex.Message);
            }
        }

        [Fact]
        public void BackupToFileAndRestoreFromIt()
        {
            // A Guid in the temporary file name keeps runs apart. finally removes the file even if
            // the backup or restore throws, and File.Delete does not throw when the file is
            // absent.
            string file = Path.Combine(Path.GetTempPath(), "wasptime-" + Guid.NewGuid() + ".bak");
            try
            {
                using (SqlConnection c = Open(DbSettings.Master))
                {
                    new SqlCommand("BACKUP DATABASE [wasptime] TO  DISK = N'" + file + "' WITH  INIT ,  NOUNLOAD ,  NAME = N'Test Backup',  NOSKIP ,  STATS = 10,  NOFORMAT", c).ExecuteNonQuery();
                    // The server writes the backup file and this process checks it, so both must
                    // see the same file path.
                    Assert.True(File.Exists(file));
                    // The copy is restored under another name with REPLACE, read through
                    // wasptime_copy.globals, and dropped again, so wasptime itself is untouched.
                    new SqlCommand("RESTORE DATABASE [wasptime_copy] FROM DISK = '" + file + "' WITH REPLACE", c).ExecuteNonQuery();
                    Assert.Equal("6.1", Scalar(c, "select sys_db_version from wasptime_copy.globals"));
                    new SqlCommand("drop database wasptime_copy", c).ExecuteNonQuery();
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
