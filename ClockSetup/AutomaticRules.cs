/*
 * Reads and writes clock and schedule records for the clock setup screens through the generated
 * record classes and the SQL command helpers. GetAutomaticSchedules builds a display query and
 * uses BuildCaseSelect to turn coded columns into localized text. The delete and update methods
 * each open a connection and a transaction, do every related write inside it, and then commit or
 * roll back. The private enums supply the stored codes that these queries and writes compare
 * against.
 */
using System.Collections;
using System.Text;
using System.Windows.Forms;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.Utility;

namespace ClockSetup
{
    public class AutomaticRules
    {
        // Builds a SQL CASE construct that maps a set of column values to display text.
        public static string BuildCaseSelect( string sColumnName, Hashtable htValueMapping)
        {
            // Stays empty if anything below throws, so callers receive an empty string rather than
            // an exception; for example, a null mapping or a non-string key ends up here.
            string sValue = string.Empty;

            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("CASE ");
                sb.Append(sColumnName);

                // Hashtable order is not insertion order, so the WHEN branches can come out in any
                // order; this is harmless because the keys are distinct.
                IDictionaryEnumerator ide = htValueMapping.GetEnumerator();
                ide.Reset();
                while (ide.MoveNext())
                {
                    DictionaryEntry de = ide.Entry;
                    sb.Append(" WHEN ");
                    // The key is inserted bare, not quoted, so it must already be a valid SQL
                    // literal such as a numeric code. For example, the mapping {"1": "Active"} on
                    // column "active" yields: CASE active WHEN 1 THEN 'Active' END AS active.
                    sb.Append((string)de.Key);
                    sb.Append(" THEN ");
                    // The value becomes a quoted string literal with embedded single quotes
                    // doubled, and a null value becomes ''.
                    sb.Append("'"+((string)de.Value ?? string.Empty).Replace("'", "''")+"'");
                }

                // The alias reuses the column name, so the result set keeps the original column
                // heading but holds the text instead of the code.
                sb.Append(" END AS ");
                sb.Append(sColumnName);

                sValue = sb.ToString();
            }
            catch (System.Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, ex.ToString());
            }
            return sValue;
        }

        /// <summary>
        /// Looks up the clock row whose clock_type is 0 and creates it with neutral defaults if it
        /// does not exist. The clock object is returned either way, including after a logged
        /// failure, so callers get a non-null object whenever construction succeeded.
        /// </summary>
        public static WtClock GetClock_0()
        {
            System.Data.SqlClient.SqlConnection sqlConn = null;
            System.Data.SqlClient.SqlTransaction sqlTran = null;
            WtClock clk = null;
            try
            {
                sqlConn = WtDbConnectionMgr.GetSqlConnection();
                sqlTran = sqlConn.BeginTransaction();

                clk = new WtClock();
                // Registering clock_type as the key field makes Retrieve locate the row by that
                // column instead of by clock_id.
                clk.AddKeyField("clock_type");
                clk.ClockType = 0;

                if (clk.Retrieve(sqlConn, sqlTran) == false)
                {
                    clk.ClockActiveInd = 0;
                    clk.ClockAddress = "";
                    clk.ClockAutoPoll = 0;
                    // The placeholder row gets the localized "all clocks" text, so it can appear
                    // as a choice alongside real clocks.
                    clk.ClockDescription = PelviRix.WtLanguageStrings.CBO_CHOICE_ALLCLOCKS;
                    clk.ClockIpAddress = "";
                    clk.ClockLastDownload = System.DateTime.MinValue;
                    clk.ClockLastDownloadStatus = false;
                    clk.ClockMasterInd = 0;
                    clk.ClockTimeFormat = 0;
                    // The insert and the commit run only when no such row was found.
                    clk.Insert(sqlConn, sqlTran);
                    sqlTran.Commit();
                }
            }
            catch (System.Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
                sqlTran.Rollback();
            }
            finally
            {
                WtDbConnectionMgr.CloseConnection(sqlConn);
            }
            return clk;
        }
        
        /// <summary>
        /// Returns display rows for schedules of one type, or null when a SQL or general error is
        /// logged; a WtDbException is logged and thrown again.
        /// </summary>
        public static WtSqlResults GetAutomaticSchedules(int nType)
        {
            WtSqlResults sqlResults = null;			

            try
            {
                WtSqlSelect select = new WtSqlSelect();

                // Backup schedules are read from the schedules table alone, while every other type
                // is joined to clock so the clock description can be shown.
                if (nType == (int)ScheduleTypes.Backup)
                {
                    select.AddFromTable("schedules");
                    select.AddSelectColumn("schedule_id");
                    select.AddSelectColumn("schedule_time");
                }
                else
                {
                    select.AddFromTable("schedules sch INNER JOIN clock clk ON clk.clock_id=sch.clock_id");
                    
                    // DISTINCT is placed inside the first column text, so it ends up directly
                    // after SELECT.
                    select.AddSelectColumn(" DISTINCT schedule_id");
                    select.AddSelectColumn("clock_description");
                    // SQL Server CONVERT style 108 renders only the time part as hh:mi:ss.
                    select.AddSelectColumn("CONVERT(Char, schedule_time, 108) as schedule_time");
                    
                }

                // Frequency/Type CASE Construct
                Hashtable htValueMap = new Hashtable();
                // Keys are the enum codes as strings, so, for example, a frequency of 2 becomes
                // the localized weekly text.
                htValueMap.Add(((int)ScheduleTimes.Once).ToString(),   PelviRix.WtLanguageStrings.VALUE_ONCE);
                htValueMap.Add(((int)ScheduleTimes.Daily).ToString(),  PelviRix.WtLanguageStrings.VALUE_DAILY);
                htValueMap.Add(((int)ScheduleTimes.Weekly).ToString(), PelviRix.WtLanguageStrings.VALUE_WEEKLY);
                htValueMap.Add(((int)ScheduleTimes.Monthly).ToString(), PelviRix.WtLanguageStrings.VALUE_MONTHLY);
                select.AddSelectColumn(AutomaticRules.BuildCaseSelect("frequency", htValueMap));

                // Active CASE Construct
                Hashtable htState = new Hashtable();
                htState.Add(((int)ScheduleState.Active).ToString(), PelviRix.WtLanguageStrings.VALUE_ACTIVE);
                htState.Add(((int)ScheduleState.Inactive).ToString(), PelviRix.WtLanguageStrings.VALUE_INACTIVE);
                select.AddSelectColumn(AutomaticRules.BuildCaseSelect("active", htState));

                select.AddSelectColumn("description");
                select.AddSelectColumn("last_run");

                // Last Run CASE Construct
                Hashtable htLastRun = new Hashtable();
                // Codes that are not mapped, such as -1 (Unknown), which Update writes, fall
                // through the CASE and come back as NULL.
                htLastRun.Add(((int)ErrorResult.NoError).ToString(), PelviRix.WtLanguageStrings.VALUE_PASS);
                htLastRun.Add(((int)ErrorResult.Error).ToString(), PelviRix.WtLanguageStrings.VALUE_FAIL);
                select.AddSelectColumn(AutomaticRules.BuildCaseSelect("error", htLastRun));


                // The filter compares the stored type code with the caller's value, so the callers
                // pass a ScheduleTypes code.
                select.AddWhereCriteria("type", "=", nType.ToString());

                sqlResults = select.ExecuteSql();
            }
            catch (WtDbException ex)
            {
                Pelmevia.Utility.PelmeviaLogger.Log(Pelmevia.Utility.WtLogLevel.Error, ex.ToString());
                throw ex;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                Pelmevia.Utility.PelmeviaLogger.Log(Pelmevia.Utility.WtLogLevel.Error, ex.ToString());
            }
            catch (System.Exception ex)
            {
                Pelmevia.Utility.PelmeviaLogger.Log(Pelmevia.Utility.WtLogLevel.Error, ex.ToString());
            }
            return sqlResults;
        }

        /// <summary>
        /// Always replaces the caller's reference with a new record before the lookup. It returns
        /// true only when a row with that schedule_id is found; a missing row or any exception
        /// returns false.
        /// </summary>
        public static bool RetrieveScheduleRecord(int nId, ref Pelmevia.Generated.WtSchedules sch)
        {
            bool bSuccess = false;
            try
            {
                sch = new Pelmevia.Generated.WtSchedules();

                sch.AddKeyField("schedule_id");
                sch.ScheduleId = nId;
                if (sch.Retrieve() == true)
                {
                    bSuccess = true;
                }
            }
            catch (Pelmevia.DataAccess.WtDbException dbEx)
            {
                Pelmevia.Utility.PelmeviaLogger.Log(Pelmevia.Utility.WtLogLevel.Error, dbEx.ToString());
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                Pelmevia.Utility.PelmeviaLogger.Log(Pelmevia.Utility.WtLogLevel.Error, sqlEx.ToString());
            }
            catch (System.Exception ex)
            {
                Pelmevia.Utility.PelmeviaLogger.Log(Pelmevia.Utility.WtLogLevel.Error, ex.ToString());
                bSuccess = false;
            }
            return bSuccess;
        }

        /// <summary>
        /// Works the same way as RetrieveScheduleRecord, but for clock records keyed on clock_id.
        /// </summary>
        public static bool RetrieveClockRecord(int nId, ref Pelmevia.Generated.WtClock sch)
        {
            bool bSuccess = false;
            try
            {
                sch = new Pelmevia.Generated.WtClock();

                sch.AddKeyField("clock_id");
                sch.ClockId = nId;
                if (sch.Retrieve() == true)
                {
                    bSuccess = true;
                }
            }
            catch (Pelmevia.DataAccess.WtDbException dbEx)
            {
                Pelmevia.Utility.PelmeviaLogger.Log(Pelmevia.Utility.WtLogLevel.Error, dbEx.ToString());
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                Pelmevia.Utility.PelmeviaLogger.Log(Pelmevia.Utility.WtLogLevel.Error, sqlEx.ToString());
            }
            catch (System.Exception ex)
            {
                Pelmevia.Utility.PelmeviaLogger.Log(Pelmevia.Utility.WtLogLevel.Error, ex.ToString());
                bSuccess = false;
            }
            return bSuccess;
        }

        /// <summary>
        /// Removes a clock and its schedules in one transaction, so either all of the deletes take
        /// effect or none do. Ids of 0 or below roll back and return false without touching any
        /// rows.
        /// </summary>
        public static bool DeleteClock(int nClockID)
        {
            System.Data.SqlClient.SqlConnection sqlConn = null;
            System.Data.SqlClient.SqlTransaction sqlTran = null;
            bool bSuccess = false;
            try
            {
                sqlConn = WtDbConnectionMgr.GetSqlConnection();
                sqlTran = sqlConn.BeginTransaction();

                if (nClockID > 0)
                {
                    // Clock
                    WtClock clock = new WtClock();
                    clock.AddKeyField("clock_id");
                    clock.ClockId = nClockID;
                    clock.Delete(sqlConn,sqlTran);

                    // Schedules
                    WtSqlCmd command = new WtSqlCmd();
                    command.AddTable("schedules");
                    command.AddWhereCriteria("clock_id", "=", nClockID);
                    // Schedules are matched by clock_id and removed whatever their type.
                    command.ExecuteDelete(sqlConn,sqlTran);
                    
                    // Now check clock count if it is one and has clock id of 0
                    // then remove those entries associated to clocks in schedules
                    WtSqlCmd cmdClockChk = new WtSqlCmd();
                    cmdClockChk.AddTable("clock");
                    cmdClockChk.AddSelectColumn("clock_id");
                    WtSqlResults resClockChk = cmdClockChk.ExecuteSql(sqlConn,sqlTran);

                    // Runs only when exactly one clock row remains and its clock_id is 0. In that
                    // case, schedules stored under clock_id 0 are also removed.
                    if (resClockChk.RowCount > 0 && resClockChk.RowCount == 1 &&
                        resClockChk.GetValueAsInt("clock_id",0) == 0)
                    {
                        WtSqlCmd cmdSchChk = new WtSqlCmd();
                        cmdSchChk.AddTable("schedules");
                        cmdSchChk.AddWhereCriteria("clock_id", "=", 0);
                        cmdSchChk.ExecuteDelete(sqlConn, sqlTran);
                    }
                                        
                    // The commit comes after all the deletes, so a failure in any one of them
                    // reaches a catch block that rolls back every earlier delete.
                    sqlTran.Commit();                    
                    bSuccess = true;
                }
                else
                {
                    sqlTran.Rollback();
                    bSuccess = false;
                }
            }
            catch (Pelmevia.DataAccess.WtDbException dbEx)
            {
                sqlTran.Rollback();
                Pelmevia.Utility.PelmeviaLogger.Log(Pelmevia.Utility.WtLogLevel.Error, dbEx.ToString());
                bSuccess = false;
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                sqlTran.Rollback();
                Pelmevia.Utility.PelmeviaLogger.Log(Pelmevia.Utility.WtLogLevel.Error, sqlEx.ToString());
                bSuccess = false;
            }
            catch (System.Exception ex)
            {
                sqlTran.Rollback();
                Pelmevia.Utility.PelmeviaLogger.Log(Pelmevia.Utility.WtLogLevel.Error, ex.ToString());
                bSuccess = false;
            }
            finally
            {
                WtDbConnectionMgr.CloseConnection(sqlConn);
            }
            return bSuccess;
        }
        
        /// <summary>
        /// Deletes one schedule by id along with related email alert rows. It returns true only
        /// when the schedule existed. A missing id still commits an empty transaction and returns
        /// false.
        /// </summary>
        public static bool Delete(int nId)
        {
            System.Data.SqlClient.SqlConnection sqlConn = null;
            System.Data.SqlClient.SqlTransaction sqlTran = null;
            bool bSuccess = false;
            try
            {
                sqlConn = WtDbConnectionMgr.GetSqlConnection();
                sqlTran = sqlConn.BeginTransaction();

                
                WtSchedules sch = new WtSchedules();
                sch.AddKeyField("schedule_id");
                sch.ScheduleId = nId;
                // Retrieving first, on the same transaction, confirms that the row exists before
                // any delete runs.
                if(sch.Retrieve(sqlConn,sqlTran) == true)
                {
                    sch.Delete(sqlConn, sqlTran);

                    // Remove the associated email alert schedule items
                    WtSqlCmd cmd = new WtSqlCmd();
                    cmd.AddTable("schedules");
                    cmd.AddWhereCriteria("clock_id", "=", sch.ScheduleId);
                    cmd.AddWhereCriteria("type", "=", ScheduleTypes.EmailAlert);
                    // This runs in the same transaction as the schedule delete, so both deletes
                    // commit together.
                    cmd.ExecuteDelete(sqlConn,sqlTran);
                
                    bSuccess = true;
                }
                sqlTran.Commit();
            }
            catch (Pelmevia.DataAccess.WtDbException dbEx)
            {
                Pelmevia.Utility.PelmeviaLogger.Log(Pelmevia.Utility.WtLogLevel.Error, dbEx.ToString());
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                Pelmevia.Utility.PelmeviaLogger.Log(Pelmevia.Utility.WtLogLevel.Error, sqlEx.ToString());
            }
            catch (System.Exception ex)
            {
                sqlTran.Rollback();
                Pelmevia.Utility.PelmeviaLogger.Log(Pelmevia.Utility.WtLogLevel.Error, ex.ToString());
                bSuccess = false;
            }
            finally
            {
                WtDbConnectionMgr.CloseConnection(sqlConn);
            }
            return bSuccess;
        }

        /// <summary>
        /// Saves a schedule: an id of 0 inserts a new row, and any other id updates the existing
        /// row. It returns true on success, false when the existing row is not found or on a logged
        /// SQL or general error. A WtDbException is thrown again after the rollback.
        /// </summary>
        public static bool Update(Pelmevia.Generated.WtSchedules sch)
        {
            System.Data.SqlClient.SqlConnection sqlConn = null;
            System.Data.SqlClient.SqlTransaction sqlTran = null;
            bool bSuccess = false;
            try
            {
                sqlConn = Pelmevia.DataAccess.WtDbConnectionMgr.GetSqlConnection();
                sqlTran = sqlConn.BeginTransaction();

                // Subtracting the seconds component drops the seconds and leaves the milliseconds;
                // for example, 14:35:27 becomes 14:35:00.
                sch.ScheduleTime = sch.ScheduleTime.AddSeconds(-sch.ScheduleTime.Second);
                // Every save resets the last result to Unknown (-1), which the last-run CASE in
                // GetAutomaticSchedules has no text for.
                sch.Error = (int) ErrorResult.Unknown;

                if (sch.ScheduleId==0)
                {
                    sch.Insert(sqlConn, sqlTran);
                    bSuccess = true;
                }
                else
                {
                    // The clone is reloaded from the database so it holds the stored state, and
                    // the stored state is compared with the incoming values.
                    Pelmevia.Generated.WtSchedules prior = sch.Clone();
                    prior.AddKeyField("schedule_id");
                    prior.ScheduleId = sch.ScheduleId;
                    if(prior.Retrieve(sqlConn,sqlTran) == true)
                    {
                        // ServiceRun is restamped with server time only on an Inactive to Active
                        // change; saving an already active schedule leaves it unchanged.
                        if (prior.Active == (int)ScheduleState.Inactive &&
                            sch.Active == (int)ScheduleState.Active)
                        {
                            sch.ServiceRun = PelmeviaTime.Members.GetServerTime();
                        }
                        sch.Update(sqlConn, sqlTran);

                        // Remove the associated email alert schedule items
                        WtSqlCmd cmd = new WtSqlCmd();
                        cmd.AddTable("schedules");
                        cmd.AddWhereCriteria("clock_id", "=", sch.ScheduleId);
                        cmd.AddWhereCriteria("type", "=", ScheduleTypes.EmailAlert);
                        // The delete shares the transaction with the update, so both commit or
                        // roll back together.
                        cmd.ExecuteDelete(sqlConn,sqlTran);

                        bSuccess = true;
                    }
                }
                // Reached on the insert path, the update path, and when the prior row is missing;
                // in the last case nothing has been written.
                sqlTran.Commit();
            }
            catch (Pelmevia.DataAccess.WtDbException dbEx)
            {
                sqlTran.Rollback();
                Pelmevia.Utility.PelmeviaLogger.Log(Pelmevia.Utility.WtLogLevel.Error, dbEx.ToString());
                throw dbEx;
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                sqlTran.Rollback();
                Pelmevia.Utility.PelmeviaLogger.Log(Pelmevia.Utility.WtLogLevel.Error, sqlEx.ToString());
            }
            catch (System.Exception ex)
            {
                sqlTran.Rollback();
                Pelmevia.Utility.PelmeviaLogger.Log(Pelmevia.Utility.WtLogLevel.Error, ex.ToString());
            }
            finally
            {
                Pelmevia.DataAccess.WtDbConnectionMgr.CloseConnection(sqlConn);
            }
            return bSuccess;
        }
       
        /// <summary>
        /// Codes stored in the schedule error column; Unknown marks a schedule that has not run
        /// since its last save.
        /// </summary>
        private enum ErrorResult : int
        {
            NoError = 0,
            Error = 1,
            Unknown = -1
        }

        /// <summary>
        /// Codes stored in the active column, which Update compares to detect activation.
        /// </summary>
        private enum ScheduleState : int
        {
            Inactive = 0,
            Active = 1
        }

        /// <summary>
        /// Codes stored in the frequency column and mapped to localized text in
        /// GetAutomaticSchedules.
        /// </summary>
        private enum ScheduleTimes : int
        {
            Once = 0,
            Daily = 1,
            Weekly = 2,
            Monthly = 3
        }

        /// <summary>
        /// The values after None are numbered implicitly: Download 1, Sync 2, Backup 3, EmailAlert
        /// 4, EmailNotification 5. They are compared against the schedules type column.
        /// </summary>
        private enum ScheduleTypes : int
        {
            None = 0,
            Download,
            Sync,
            Backup,
            EmailAlert,
            EmailNotification,
        }


    }
}
