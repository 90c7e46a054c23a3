/*
 * Exercises the data-access layer against the wasptime database. It covers the select builder, the
 * entity insert, retrieve, update and delete calls, sorted array retrieval, a stored procedure
 * call and the wrapping of driver errors. The static constructor sets the connection manager
 * before any test runs. Every test except the error test passes its work to InTransaction, which
 * hands it one connection and transaction and rolls back afterwards, so the fixed badges and note
 * ids can be reused run after run. InsertEmployee is the shared seeding step and returns the new
 * row's identity key.
 */
using System;
using System.Data.SqlClient;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Xunit;

namespace Pelmevia.Tests.DataAccess
{
    /// <summary>The data-access layer against the SQL Server stand-in and MariaDB (started by .ci/services start).</summary>
    public class DataAccessTests
    {
        /// <summary>
        /// A static constructor runs once before the class is first used, so both settings are in
        /// place before InTransaction asks the manager for a connection.
        /// </summary>
        static DataAccessTests()
        {
            // As the programs set it: the catalog is master, the working database is switched to after opening.
            WtDbConnectionMgr.ConnectionString = Database.DbSettings.Master;
            WtDbConnectionMgr.DatabaseName = "wasptime";
        }

        /// <summary>
        /// The rollback is in finally, so rows are undone and the connection is closed even when an
        /// assertion inside work throws; nothing here ever commits.
        /// </summary>
        private static void InTransaction(Action<SqlConnection, SqlTransaction> work)
        {
            SqlConnection sqlConn = WtDbConnectionMgr.GetSqlConnection();
            SqlTransaction sqlTran = sqlConn.BeginTransaction();
            try
            {
                work(sqlConn, sqlTran);
            }
            finally
            {
                // The transaction is rolled back before its connection is handed back to the
                // manager, since the transaction belongs to that connection.
                sqlTran.Rollback();
                WtDbConnectionMgr.CloseConnection(sqlConn);
            }
        }

        /// <summary>
        /// Marks emp_key as the identity column and nulls it in the entity, then reads the new key
        /// from the "Identity" column of row 0 of the results Insert returns and converts it to
        /// int.
        /// </summary>
        private static int InsertEmployee(SqlConnection sqlConn, SqlTransaction sqlTran, string sBadge, string sLastName)
        {
            WtEmployee emp = new WtEmployee();
            emp.BadgeNo = sBadge;
            emp.EmpLname = sLastName;
            emp.ApprovalRequired = true;
            emp.RecordStatus = 1;
            emp.IdentityColumn = "emp_key";
            emp.NullColumn("emp_key");
            return Convert.ToInt32(emp.Insert(sqlConn, sqlTran).GetValueAsString("Identity", 0));
        }

        [Fact]
        public void SelectTakesQuotedAndUnquotedCriteria()
        {
            InTransaction((sqlConn, sqlTran) =>
            {
                int nKey = InsertEmployee(sqlConn, sqlTran, "90417", "O'Hara");
                WtSqlSelect select = new WtSqlSelect();
                select.AddFromTable("employee");
                select.AddSelectColumn("emp_key, emp_lname, birth_date");
                // The five criteria use different overloads: a number with true, a string holding
                // an apostrophe, a bool, a numeric string with false, and a raw condition. All of
                // them must hold for the one row inserted above to come back.
                select.AddWhereCriteria("badge_no", "=", 90417, true);
                select.AddWhereCriteria("emp_lname", "=", "O'Hara");
                select.AddWhereCriteria("approval_required", "=", true);
                select.AddWhereCriteria("emp_key", "=", nKey.ToString(), false);
                select.AddWhereCriteria("record_status = 1");
                WtSqlResults results = select.ExecuteSql(sqlConn, sqlTran);

                Assert.Equal(1, results.RowCount);
                // The column is selected as emp_lname but read as EMP_LNAME, so this also requires
                // name lookup in the results to ignore case.
                Assert.Equal("O'Hara", results.GetValueAsString("EMP_LNAME", 0));
                // birth_date was never set on insert, so this expects the unset date to read back
                // as DateTime.MinValue or earlier.
                Assert.True(results.GetValueAsDateTime("birth_date", 0) <= DateTime.MinValue);
            });
        }

        [Fact]
        public void EntityInsertRetrieveUpdateDeleteInOneTransaction()
        {
            InTransaction((sqlConn, sqlTran) =>
            {
                int nKey = InsertEmployee(sqlConn, sqlTran, "90418", "Lane");
                Assert.True(nKey > 0);

                WtEmployee emp = new WtEmployee();
                // Retrieve looks the row up by the fields added as keys, here only the employee
                // key.
                emp.AddKeyField(WtEmployee.sEMP_KEY);
                emp.EmpKey = nKey;
                Assert.True(emp.Retrieve(sqlConn, sqlTran));
                Assert.Equal("Lane", emp.EmpLname);
                Assert.True(emp.ApprovalRequired);

                emp.EmpLname = "Lanford";
                emp.Update(sqlConn, sqlTran);
                // The clone keeps the key, so its Retrieve rereads the same row from the database
                // and shows the update reached it, not just the object.
                WtEmployee again = emp.Clone();
                Assert.True(again.Retrieve(sqlConn, sqlTran));
                Assert.Equal("Lanford", again.EmpLname);

                emp.Delete(sqlConn, sqlTran);
                // After the delete, Retrieve on the same key reports a missing row by returning
                // false.
                Assert.False(again.Retrieve(sqlConn, sqlTran));
            });
        }

        [Fact]
        public void RetrieveArrayKeepsTheSortOrder()
        {
            InTransaction((sqlConn, sqlTran) =>
            {
                // The rows are inserted as 2, 3, 1, so the expected 3, 2, 1 can only come from the
                // sort and not from insertion order.
                foreach (int nItem in new int[] { 2, 3, 1 })
                {
                    WtNotes note = new WtNotes();
                    note.NoteFormId = 9999;
                    note.NoteItemId = nItem;
                    note.NoteDesc = "item " + nItem;
                    note.Insert(sqlConn, sqlTran);
                }
                WtNotes notes = new WtNotes();
                // Only note_form_id is a key, so all three rows with form 9999 match.
                notes.AddKeyField("note_form_id");
                notes.NoteFormId = 9999;
                notes.AddSortByField("note_item_id", SortDirection.Descending);
                WtNotes[] found = notes.RetrieveArray(sqlConn, sqlTran);

                // The descending sort on note_item_id gives 3, 2, 1, and found[0] holding "item 3"
                // shows each description stays with its row.
                Assert.Equal(new[] { 3, 2, 1 }, Array.ConvertAll(found, n => n.NoteItemId));
                Assert.Equal("item 3", found[0].NoteDesc);
            });
        }

        [Fact]
        public void StoredProcedureReturnsItsResult()
        {
            InTransaction((sqlConn, sqlTran) =>
            {
                WtStoredProc sp = new WtStoredProc();
                sp.ProcName = "SpGetNextId";
                // One parameter name is given without "@" and one with it; both are expected to be
                // accepted.
                sp.AddParm("pObjectType", "tests");
                sp.AddParm("@pSeed", 500);
                WtSqlResults results = sp.ExecuteSql(sqlConn, sqlTran);

                // The expected 500 equals the seed passed in. Because the transaction is rolled
                // back, the counter for "tests" does not carry over into the next run.
                Assert.Equal(500m, results.GetValueAsDecimal(0, 0));
            });
        }

        [Fact]
        public void FailingStatementArrivesAsWtDbException()
        {
            // This test passes no connection or transaction to ExecuteSql and uses no
            // InTransaction.
            WtSqlSelect select = new WtSqlSelect();
            select.AddFromTable("no_such_table");

            WtDbException e = Assert.Throws<WtDbException>(() => select.ExecuteSql());
            // The wrapper reports a fixed error number for statement failures and keeps the
            // driver's SqlException as the original exception.
            Assert.Equal(WtDbException.WT_DBERROR_SQL_PROBLEM, e.GetErrorNumber());
            Assert.IsType<SqlException>(e.GetOriginalException());
        }
    }
}
