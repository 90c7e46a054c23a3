/*
 * Employee business rules over the employee, punch, fingerprint and approval tables, built on the
 * generated record classes and the SQL select helpers. Badge assignment, archiving and unarchiving
 * each open one connection and transaction, read the employee row, change fields and commit or
 * roll back. Unarchiving first checks the active user and manager counts against the license
 * limits from the startup packet. The approval queries return employee keys as boxed ints in
 * ArrayLists and combine them by union and removal. The single-record lookups at the end share one
 * static cached employee.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Pelmevia.Utility;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using System.Data.SqlClient;
using PelmeviaTime;

namespace Pelmevia.NorlaNor.Rules
{
	class EmployeeRules
	{
		/// <summary>
		/// Holds a clone of the last employee loaded by the lookup methods at the end of the class;
		/// when a lookup asks for the same key again, the clone is used instead of querying. It
		/// starts as an empty record, and only those lookups replace it.
		/// </summary>
		static WtEmployee m_EmployeeCashe = new WtEmployee();

		public static bool Save(WtEmployee dbSaveEmployee)
		{
			return true;
		}

		/// <summary>
		/// Copies the badge number of a punch onto an employee unless an active employee already
		/// holds that badge. Returns true only after the update is committed. Keys that are zero or
		/// negative return false without touching the database. For example, if punch 88 carries
		/// badge "1042" and active employee 17 already has it, the result is false and nInUseByKey
		/// is 17.
		/// </summary>
		public static bool AssignBadge(int nPunchId, int nEmpKey, ref int nInUseByKey)
		{
			bool bReturn = false;
			// Callers read -1 here as "no conflict". It is set before any checks so every false
			// result other than a badge conflict leaves it at -1.
			nInUseByKey = -1;

			if (nPunchId > 0 && nEmpKey > 0)
			{
				SqlConnection conn = null;
				SqlTransaction trans = null;

				try
				{
					conn = WtDbConnectionMgr.GetSqlConnection();
					trans = conn.BeginTransaction();


					WtPunchData best = new WtPunchData();
					best.AddKeyField(WtPunchData.sPUNCH_KEY);
					best.PunchKey = nPunchId;
					// The punch is read inside the same transaction. If it is missing, the
					// rollback below ends the transaction with nothing changed.
					if (best.Retrieve(conn, trans))
					{
						WtEmployee dbEmpKey = new WtEmployee();
						// The conflict check matches the badge only among rows with RecordStatus 1
						// and Status "A", so an archived or inactive holder of the same badge does
						// not block the assignment.
						dbEmpKey.AddKeyField(WtEmployee.sBADGE_NO);
						dbEmpKey.BadgeNo = best.BadgeNo;
						dbEmpKey.AddKeyField(WtEmployee.sRECORD_STATUS);
						dbEmpKey.RecordStatus = 1;
						dbEmpKey.AddKeyField(WtEmployee.sSTATUS);
						dbEmpKey.Status = "A";

						if (dbEmpKey.Retrieve(conn, trans) == false)
						{
							WtEmployee dbSaveEmp = new WtEmployee();
							dbSaveEmp.AddKeyField(WtEmployee.sEMP_KEY);
							dbSaveEmp.EmpKey = nEmpKey;
							// The target employee must exist. If it does not, the rollback leaves
							// the punch's badge unassigned and the result is false.
							if (dbSaveEmp.Retrieve(conn, trans)) //Retrieve before update or insert.
							{
								dbSaveEmp.BadgeNo = best.BadgeNo;
								dbSaveEmp.Update(conn, trans);
								trans.Commit();
								bReturn = true;
							}
							else
							{
								trans.Rollback();
								bReturn = false;
							}
						}
						else
						{
							nInUseByKey = dbEmpKey.EmpKey;
							trans.Rollback();
							bReturn = false;
						}
					}
					else
					{
						trans.Rollback();
						bReturn = false;
					}
				}
				catch (Exception exc)
				{
					// The exception is logged but not rethrown, so the caller sees only a false
					// result; bReturn is still false on this path.
					PelmeviaLogger.Log(WtLogLevel.Error, "Exception in AssignBadge: " + exc.Message);
					if (trans != null)
						trans.Rollback();
				}
				finally
				{
					// Runs on every path, including early returns from the branches above, so the
					// connection is released whether or not the transaction committed.
					WtDbConnectionMgr.CloseConnection(conn);
				}
			}

			return bReturn;
		}
		/// <summary>
		/// Marks an employee as archived by setting RecordStatus 2 and clearing the login and
		/// password, then disables that badge's fingerprint records. Because the count queries
		/// below filter on RecordStatus 1, an archived employee no longer counts against the
		/// license limits. The return value reflects only the employee update, not the fingerprint
		/// step.
		/// </summary>
		public static bool Archive(int nEmpKey)
		{
			bool bReturn = false;

			if (nEmpKey >= 0)
			{
				SqlConnection conn = null;
				SqlTransaction trans = null;

				try
				{
					conn = WtDbConnectionMgr.GetSqlConnection();
					trans = conn.BeginTransaction();

					WtEmployee dbEmp = new WtEmployee();
					dbEmp.AddKeyField(WtEmployee.sEMP_KEY);
					dbEmp.EmpKey = nEmpKey;
					// Only the employee update is part of the transaction. The fingerprint updates
					// further down call Retrieve and Update with no connection or transaction, so
					// they are not undone by the rollback in the outer catch.
					if (dbEmp.Retrieve(conn, trans))
					{
						dbEmp.RecordStatus = 2;
						dbEmp.EmpLogin = "";
						dbEmp.EmpPassword = "";
						dbEmp.Update(conn, trans);
						trans.Commit();
						bReturn = true;
					}
					else
					{
						PelmeviaLogger.Log(WtLogLevel.Error, "Failed to find Archive Employee: " + nEmpKey.ToString());
					}

					WtBioFingerPrints db = new WtBioFingerPrints();
					// Fingerprint rows are matched by badge_no as an integer, so the employee's
					// badge string has to convert to an int for this step to run.
					db.AddKeyField("badge_no");

					try
					{
						// A badge such as "A12" makes Convert.ToInt32 throw, and the empty catch
						// below skips the fingerprint step without affecting the result.
						int nUserId = Convert.ToInt32(dbEmp.BadgeNo);
						db.BadgeNo = nUserId;
						WtBioFingerPrints[] m_Array = db.RetrieveArray();

						if (m_Array.Length > 0)
						{
							for (int x = 0; x < m_Array.Length; x++)
							{
								WtBioFingerPrints dbFinger = new WtBioFingerPrints();
								dbFinger.AddKeyField(WtBioFingerPrints.sFP_ID);
								dbFinger.FpId = m_Array[x].FpId;
								// Each fingerprint is reloaded by its own id before it is changed,
								// so the update writes a full row rather than the partial record
								// returned by RetrieveArray.
								if (dbFinger.Retrieve())
								{
									dbFinger.UserEnabled = false;
									dbFinger.Update();
								}
							}
						}
					}
					catch //exception thrown if unable to convert userid when getting fprint.
					{
					}
				}
				catch (Exception exc)
				{
					PelmeviaLogger.Log(WtLogLevel.Error, "Exception Archiving employee: " + exc.Message);
					if (trans != null)
						trans.Rollback();
				}
				finally
				{
					WtDbConnectionMgr.CloseConnection(conn);
				}
			}

			return bReturn;
		}
		/// <summary>
		/// Counts active employees (RecordStatus 1) whose security level is 3 or null, using the
		/// caller's connection and transaction. Database errors are not caught here and reach the
		/// caller.
		/// </summary>
		public static int GetUserCount(SqlConnection sqlConn, SqlTransaction sqlTran)
		{
			int iCount = 0;
			WtSqlSelect select = new WtSqlSelect();
			select.AddFromTable("employee");
			// Aliasing the aggregate as 'Count' is what lets GetValueAsInt read it by name from
			// row 0.
			select.AddSelectColumn("Count(" + WtEmployee.sEMP_KEY + ") as 'Count'");
			select.AddWhereCriteria(WtEmployee.sRECORD_STATUS + " = 1");
			select.AddWhereCriteria(WtEmployee.sEMP_SECURITYLEVEL + "=3" + " or " + WtEmployee.sEMP_SECURITYLEVEL + " is null");

			WtSqlResults results = select.ExecuteSql(sqlConn, sqlTran);
			if (results.RowCount > 0)
			{
				// An empty result leaves the count at 0.
				iCount = results.GetValueAsInt("Count", 0);
			}

			return iCount;
		}
		/// <summary>
		/// Runs the same count on its own connection. Here only security level exactly 3 is
		/// counted, and any exception is logged and turned into a count of 0.
		/// </summary>
		public static int GetUserCount()
		{
			int iCount = 0;
			try
			{
				WtSqlSelect select = new WtSqlSelect();
				select.AddFromTable("employee");
				select.AddSelectColumn("Count(" + WtEmployee.sEMP_KEY + ") as 'Count'");
				select.AddWhereCriteria(WtEmployee.sRECORD_STATUS + " = 1");
				select.AddWhereCriteria(WtEmployee.sEMP_SECURITYLEVEL + "=3");

				WtSqlResults results = select.ExecuteSql();
				if (results.RowCount > 0)
				{
					iCount = results.GetValueAsInt("Count", 0);
				}
			}
			catch (SqlException exc)
			{
				PelmeviaLogger.Log(WtLogLevel.Error, exc.Message);
			}
			catch (Exception exc)
			{
				PelmeviaLogger.Log(WtLogLevel.Error, exc.Message);
			}
			return iCount;
		}
		/// <summary>
		/// Counts active employees with a security level below 3. These are the rows UnArchive
		/// treats as managers. Errors reach the caller.
		/// </summary>
		public static int GetManagerCount(SqlConnection sqlConn, SqlTransaction sqlTran)
		{
			int iCount = 0;
			WtSqlSelect select = new WtSqlSelect();
			select.AddFromTable("employee");
			select.AddSelectColumn("Count(" + WtEmployee.sEMP_KEY + ") as 'Count'");
			select.AddWhereCriteria(WtEmployee.sRECORD_STATUS + " = 1");
			select.AddWhereCriteria(WtEmployee.sEMP_SECURITYLEVEL + "<3");

			WtSqlResults results = select.ExecuteSql(sqlConn, sqlTran);
			if (results.RowCount > 0)
			{
				iCount = results.GetValueAsInt("Count", 0);
			}

			return iCount;
		}
		/// <summary>
		/// Same manager count as above, without the caller's connection. Failures are logged and
		/// return 0.
		/// </summary>
		public static int GetManagerCount()
		{
			int iCount = 0;
			try
			{
				WtSqlSelect select = new WtSqlSelect();
				select.AddFromTable("employee");
				select.AddSelectColumn("Count(" + WtEmployee.sEMP_KEY + ") as 'Count'");
				select.AddWhereCriteria(WtEmployee.sRECORD_STATUS + " = 1");
				select.AddWhereCriteria(WtEmployee.sEMP_SECURITYLEVEL + "<3");

				WtSqlResults results = select.ExecuteSql();
				if (results.RowCount > 0)
				{
					iCount = results.GetValueAsInt("Count", 0);
				}
			}
			catch (SqlException exc)
			{
				PelmeviaLogger.Log(WtLogLevel.Error, exc.Message);
			}
			catch (Exception exc)
			{
				PelmeviaLogger.Log(WtLogLevel.Error, exc.Message);
			}
			return iCount;
		}
		/// <summary>
		/// Returns true while the active user count is at or under nAllowedUsers. For example, with
		/// 50 allowed users, a count of 50 passes and a count of 51 fails.
		/// </summary>
		public static bool CheckAllowedLicensesEmployees(SqlConnection sqlConn, SqlTransaction sqlTran)
		{
			bool bReturn = false;

			//check max employee licensing
			int nAllowedUsers = Members.m_StartupPacket.nAllowedUsers;
			int nAllowedManagers = Members.m_StartupPacket.nAllowedManagers;
			int iUserCount = 0;

			iUserCount = GetUserCount(sqlConn, sqlTran);
			GetManagerCount(sqlConn, sqlTran);

			if (iUserCount <= nAllowedUsers)
			{
				bReturn = true;
			}

			return bReturn;
		}
		/// <summary>
		/// Returns true while the active manager count (security level below 3) is at or under
		/// nAllowedManagers, using the caller's transaction.
		/// </summary>
		public static bool CheckAllowedLicensesManagers(SqlConnection sqlConn, SqlTransaction sqlTran)
		{
			bool bReturn = false;

			//check max employee licensing
			int nAllowedManagers = Members.m_StartupPacket.nAllowedManagers;
			int iManagerCount = 0;
			iManagerCount = GetManagerCount(sqlConn, sqlTran);

			if (iManagerCount <= nAllowedManagers)
			{
				bReturn = true;
			}

			return bReturn;
		}
		/// <summary>
		/// Restores an archived employee to RecordStatus 1 and Status "A", but only if doing so
		/// keeps both license counts within their limits. Before updating, it renumbers the badge
		/// or employee id if another row already uses it, then re-enables the badge's fingerprints.
		/// It returns true once the employee update is committed.
		/// </summary>
		public static bool UnArchive(int nEmpKey)
		{
			bool bReturn = false;

			if (nEmpKey >= 0)
			{
				//check max employee licensing
				int nAllowedUsers = Members.m_StartupPacket.nAllowedUsers;
				int nAllowedManagers = Members.m_StartupPacket.nAllowedManagers;
				int iUserCount = 0;
				int iManagerCount = 0;
				// The counts are read before the transaction starts, using the overloads that open
				// their own connections and swallow errors to 0.
				iUserCount = GetUserCount();
				iManagerCount = GetManagerCount();

				SqlConnection conn = null;
				SqlTransaction trans = null;

				try
				{
					conn = WtDbConnectionMgr.GetSqlConnection();
					trans = conn.BeginTransaction();

					WtEmployee UpdateEmployee = new WtEmployee();
					UpdateEmployee.AddKeyField(WtEmployee.sEMP_KEY);
					UpdateEmployee.EmpKey = nEmpKey;
					if (UpdateEmployee.Retrieve(conn, trans)) //Retrieve before update or insert.
					{
						// The restored employee is added to whichever count its security level
						// falls in. For example, with 50 allowed users and 50 active, a level-3
						// employee makes the user count 51 and is refused.
						if (UpdateEmployee.EmpSecuritylevel < 3)
						{
							iManagerCount = iManagerCount + 1;
						}
						else
						{
							iUserCount = iUserCount + 1;
						}

						if (iUserCount <= nAllowedUsers && iManagerCount <= nAllowedManagers)
						{
							//check to see if badge no is in use, if so assign new number and report.
							WtSqlCmd cmdBadge = new WtSqlCmd();
							cmdBadge.AddTable("employee");
							cmdBadge.AddSelectColumn(WtEmployee.sEMP_KEY);
							// The search excludes the employee's own row, so only a different
							// employee holding the same badge triggers renumbering.
							cmdBadge.AddWhereCriteria(WtEmployee.sBADGE_NO, "=", UpdateEmployee.BadgeNo);
							cmdBadge.AddWhereCriteria(WtEmployee.sEMP_KEY, "<>", UpdateEmployee.EmpKey );
							WtSqlResults results = cmdBadge.ExecuteSql();
							if (results.RowCount > 0)
							{
								WtSqlCmd cmdMcBadge = new WtSqlCmd();
								cmdMcBadge.AddTable("employee");
								// The new badge is one above the largest badge in the whole table,
								// compared as numbers, as the employee form takes only numbers (999
								// is below 1042). For example, if the max is 1042, the badge
								// becomes 1043.
								cmdMcBadge.AddSelectColumn("max(cast(" + WtEmployee.sBADGE_NO + " as decimal(20,0))) as 'max'");
								WtSqlResults resultsMcBadge = cmdMcBadge.ExecuteSql();
								string strMaxBadge = resultsMcBadge.GetValueAsString("max", 0);
								// Convert.ToDecimal reads the string form of the numeric max. The
								// added 1 then gives the next free badge, which is stored back as
								// a string.
								decimal dMaxBadge = Convert.ToDecimal(strMaxBadge);
								dMaxBadge = decimal.Add(dMaxBadge, 1);

								UpdateEmployee.BadgeNo = dMaxBadge.ToString();

								PelmeviaLogger.Log(WtLogLevel.Info, "Unarchived employee " + UpdateEmployee.EmpKey.ToString() + " badge number changed to " + UpdateEmployee.BadgeNo);
							}

							//Check to see if employee id is in use, if so assign new number and report.
							WtSqlCmd cmdEmpId = new WtSqlCmd();
							cmdEmpId.AddTable("employee");
							cmdEmpId.AddSelectColumn(WtEmployee.sEMP_KEY);
							// The same pattern applies to the employee id: if another row uses it,
							// the id becomes one above the table's largest, for example 207
							// becomes 208.
							cmdEmpId.AddWhereCriteria(WtEmployee.sEMP_ID, "=", UpdateEmployee.EmpId);
							cmdEmpId.AddWhereCriteria(WtEmployee.sEMP_KEY, "<>", UpdateEmployee.EmpKey);
							WtSqlResults resultsEmpId = cmdEmpId.ExecuteSql();
							if (resultsEmpId.RowCount > 0)
							{
								WtSqlCmd cmdMcEmpId = new WtSqlCmd();
								cmdMcEmpId.AddTable("employee");
								cmdMcEmpId.AddSelectColumn("max(" + WtEmployee.sEMP_ID + ") as 'max'");
								WtSqlResults resultsMcEmpId = cmdMcEmpId.ExecuteSql();
								decimal dMaxId = resultsMcEmpId.GetValueAsDecimal("max", 0);
								dMaxId = decimal.Add(dMaxId, 1);

								// Convert.ToInt32 rounds the decimal. Since the max of an id
								// column plus 1 is whole, the value is unchanged.
								UpdateEmployee.EmpId = Convert.ToInt32(dMaxId);

								PelmeviaLogger.Log(WtLogLevel.Info, "Unarchived employee " + UpdateEmployee.EmpKey.ToString() + " employee id changed to " + UpdateEmployee.EmpId);
							}

							UpdateEmployee.RecordStatus = 1;
							UpdateEmployee.Status = "A";
							UpdateEmployee.Update(conn, trans);
							// The commit happens before the fingerprint step, so nothing in the
							// fingerprint block can undo the unarchive or change the true result.
							trans.Commit();
							bReturn = true;

							WtBioFingerPrints db = new WtBioFingerPrints();
							db.AddKeyField("badge_no");

							try
							{
								// The badge used here is the possibly renumbered one, so
								// fingerprints filed under an old badge number are not found.
								int nUserId = Convert.ToInt32(UpdateEmployee.BadgeNo);
								db.BadgeNo = nUserId;
								WtBioFingerPrints[] m_Array = db.RetrieveArray();

								if (m_Array.Length > 0)
								{
									for (int x = 0; x < m_Array.Length; x++)
									{
										WtBioFingerPrints dbFinger = new WtBioFingerPrints();
										dbFinger.AddKeyField(WtBioFingerPrints.sFP_ID);
										dbFinger.FpId = m_Array[x].FpId;
										if (dbFinger.Retrieve())
										{
											dbFinger.UserEnabled = true;
											dbFinger.Update();
										}
									}
								}
							}
							catch //exception thown for if unable to convert userid when getting fprint.
							{
							}
						}
						else
						{
							// Nothing has been written on this path, so the transaction is simply
							// left for the connection close in finally.
							PelmeviaLogger.Log(WtLogLevel.Error, "Employee can not be unarchived. Out of licenses.");
							bReturn = false;
						}
					}
					else
					{
						PelmeviaLogger.Log(WtLogLevel.Error, "Failed to find UnArchive Employee: " + nEmpKey.ToString());
					}
				}
				catch (Exception exc)
				{
					PelmeviaLogger.Log(WtLogLevel.Error, "Exception UnArchiving employee: " + exc.Message);
					if (trans != null)
						trans.Rollback();
				}
				finally
				{
					WtDbConnectionMgr.CloseConnection(conn);
				}
			}

			return bReturn;
		}
		/// <summary>
		/// Builds an unsaved employee record with defaults. A key of -1 and group and department
		/// ids of -1 mark them as unset, security level 3 makes it a regular user, and the start
		/// date is today. The employee id is proposed as one above the current maximum.
		/// </summary>
		public static WtEmployee New()
		{
			WtEmployee dbNew = new WtEmployee();

			dbNew.EmpKey = -1;
			dbNew.GroupId = -1;
			dbNew.DeptId = -1;
			dbNew.EmpSecuritylevel = 3;
			dbNew.StartDate = DateTime.Today;

			WtSqlSelect select = new WtSqlSelect();
			select.AddFromTable("employee");
			select.AddSelectColumn("MAX(" + WtEmployee.sEMP_ID + ") as 'Max'");

			WtSqlResults results = select.ExecuteSql();
			decimal iMaxId = -1;
			// MAX with no GROUP BY yields one row; any other row count keeps the -1 seed.
			if (results.RowCount == 1)
			{
				iMaxId = results.GetValueAsDecimal("Max", 0);
			}

			// The new id is one above the largest: a current max of 41 gives 42.
			if (++iMaxId > 0)
			{
				dbNew.EmpId = iMaxId;
			}
			else
			{
				dbNew.EmpId = -1;
			}

			// set the base timezone to local to initialize the variable
			dbNew.BaseTimeZone = "";

			return dbNew;
		}

		/// <summary>
		/// Gathers active employees who need timecard approval in the date range as the union of
		/// three groups. The first is employees with punches in the range whose settings require
		/// approval. The second is employees with absences in the range under the same settings.
		/// The third is the overtime-only employees from GetEmployeesWhoWorkOvertime. Keys found in
		/// an earlier group are not added again.
		/// </summary>
		public static ArrayList GetEmployeesWhoNeedTimeCardApproval(DateTime dtStartDate, DateTime dtEndDate, ref string strMsg)
		{
			ArrayList arrEmpKeys = new ArrayList();

			try
			{
				// The clause selects employees who need approval in every case, or whose manager
				// approval is on without the overtime-only flag. Overtime-only employees are
				// handled by the third group.
				StringBuilder strWCEmp = new StringBuilder(" ( ");
				strWCEmp.Append(WtEmployee.sAPPROVAL_REQUIRED);
				strWCEmp.Append(" = 'T'");
				strWCEmp.Append(" or ");
				strWCEmp.Append("( ");
				strWCEmp.Append(WtEmployee.sMANAGER_APPROVAL_REQUIRED);
				strWCEmp.Append(" = 'T'");
				strWCEmp.Append(" and ");
				strWCEmp.Append(WtEmployee.sAPPROVAL_ON_OVERTIME_ONLY);
				strWCEmp.Append(" != 'T'");
				strWCEmp.Append(" )");
				strWCEmp.Append(" )");
				strWCEmp.Append(" and ");
				strWCEmp.Append(WtEmployee.sRECORD_STATUS);
				strWCEmp.Append(" = 1");

				WtSqlSelect selectPunches = new WtSqlSelect();
				selectPunches.AddSelectColumn("distinct " + WtTimecardsData.sTC_EMP);
				selectPunches.AddFromTable("attendance_punches");
				// Only the date parts are compared, so a range ending on a given day includes all
				// punches stamped with that day's date.
				selectPunches.AddWhereCriteria(WtTimecardsData.sTC_DATE, ">=", dtStartDate.Date);
				selectPunches.AddWhereCriteria(WtTimecardsData.sTC_DATE, "<=", dtEndDate.Date);

				WtSqlSelect selectEmpApprovalSetOn = new WtSqlSelect();
				selectEmpApprovalSetOn.AddSelectColumn("emp_key");
				selectEmpApprovalSetOn.AddFromTable("employee");
				selectEmpApprovalSetOn.AddWhereCriteria(strWCEmp.ToString());
				// The punch query is embedded as a subquery string, so only employees who punched
				// in the range are returned.
				selectEmpApprovalSetOn.AddWhereCriteria("emp_key in (" + selectPunches.ToSqlString() + ")");

				WtSqlResults results = selectEmpApprovalSetOn.ExecuteSql();
				for (int i = 0; i < results.GetRowCount(); i++)
				{
					arrEmpKeys.Add(results.GetValueAsInt("emp_key", i));
				}



				WtSqlSelect selectAbsences = new WtSqlSelect();
				selectAbsences.AddSelectColumn("distinct emp_key");
				selectAbsences.AddFromTable("absences");
				selectAbsences.AddWhereCriteria("absence_date", ">=", dtStartDate.Date);
				selectAbsences.AddWhereCriteria("absence_date", "<=", dtEndDate.Date);

				WtSqlSelect selectEmpApprovalSetOff = new WtSqlSelect();
				selectEmpApprovalSetOff.AddSelectColumn("emp_key");
				selectEmpApprovalSetOff.AddFromTable("employee");
				selectEmpApprovalSetOff.AddWhereCriteria(strWCEmp.ToString());
				selectEmpApprovalSetOff.AddWhereCriteria("emp_key in (" + selectAbsences.ToSqlString() + ")");

				WtSqlResults results2 = selectEmpApprovalSetOff.ExecuteSql();
				for (int j = 0; j < results2.GetRowCount(); j++)
				{
					int nEmpKey = results2.GetValueAsInt("emp_key", j);
					// ArrayList.Contains compares boxed ints by value, so an employee found
					// through both punches and absences appears once.
					if (arrEmpKeys.Contains(nEmpKey) == false)
					{
						arrEmpKeys.Add(nEmpKey);
					}
				}

				// The same strMsg is passed on, so an error there overwrites any message set
				// earlier. Keys already gathered are kept either way.
				ArrayList arrEmpKeys3 = GetEmployeesWhoWorkOvertime(dtStartDate, dtEndDate, ref strMsg);
				for (int k = 0; k < arrEmpKeys3.Count; k++)
				{
					if (arrEmpKeys.Contains(arrEmpKeys3[k]) == false)
					{
						arrEmpKeys.Add(arrEmpKeys3[k]);
					}
				}				
			}
			catch (SqlException e)
			{
				// Any failure returns the keys collected up to that point, with the message in
				// strMsg.
				strMsg = e.Message;
				PelmeviaLogger.Log(WtLogLevel.Error, e.Message);
			}
			catch (Exception e)
			{
				strMsg = e.Message;
				PelmeviaLogger.Log(WtLogLevel.Error, e.Message);
			}

			return arrEmpKeys;
		}

		/// <summary>
		/// Returns active employees whose approval record starts on or after the start day and ends
		/// by 23:59:59 of the end day. The whole approval span has to fall inside the range: for a
		/// range from the 3rd to the 9th, an approval from the 3rd to the 9th matches but one from
		/// the 2nd to the 8th does not.
		/// </summary>
		public static ArrayList GetEmployeesWhoseTimeCardsHaveSetToBeApproved(DateTime dtStartDate, DateTime dtEndDate, ref string strMsg)
		{
			ArrayList arrAlreadyScheduled = new ArrayList();
			try
			{
				WtSqlSelect select = new WtSqlSelect();
				select.AddSelectColumn("distinct " + WtApprovalsData.sEMP_KEY);
				select.AddFromTable("approvals");
				// The dates go into the SQL as literal strings in year-month-day order. In these
				// custom formats the 0 characters are copied as text, which gives midnight.
				select.AddWhereCriteria(" ( " + WtApprovalsData.sAPPROVAL_START + " >= '" + dtStartDate.ToString("yyyy-MM-dd 0:0:0.000") + "' and " +
					WtApprovalsData.sAPPROVAL_END + " <= '" + dtEndDate.ToString("yyyy-MM-dd 23:59:59.000") + "')");
				select.AddWhereCriteria(WtApprovalsData.sRECORD_STATUS + " = 1");

				WtSqlResults results = select.ExecuteSql();
				for (int i = 0; i < results.GetRowCount(); i++)
				{
					int nEmpKey = results.GetValueAsInt("emp_key", i);
					if (arrAlreadyScheduled.Contains(nEmpKey) == false)
					{
						arrAlreadyScheduled.Add(nEmpKey);
					}
				}
			}
			catch (SqlException e)
			{
				strMsg = e.Message;
				PelmeviaLogger.Log(WtLogLevel.Error, e.Message);
			}
			catch (Exception e)
			{
				strMsg = e.Message;
				PelmeviaLogger.Log(WtLogLevel.Error, e.Message);
			}

			return arrAlreadyScheduled;
		}


		/// <summary>
		/// Starts from the employees who need approval and removes those that already have an
		/// approval record inside the range, leaving those still to be asked.
		/// </summary>
		public static ArrayList GetEmployeesWhoseTimeCardsRequestApproval(DateTime dtStartDate, DateTime dtEndDate, ref string strMsg)
		{
			ArrayList arrEmpKeys = new ArrayList();

			arrEmpKeys = GetEmployeesWhoNeedTimeCardApproval(dtStartDate, dtEndDate, ref strMsg);

			ArrayList arrEmPKeysHaveSetToBeApproved = new ArrayList();
			arrEmPKeysHaveSetToBeApproved = GetEmployeesWhoseTimeCardsHaveSetToBeApproved(dtStartDate, dtEndDate, ref strMsg);

			foreach(int nEmpKeyHaveBeenRequested in arrEmPKeysHaveSetToBeApproved)
			{
				// Remove takes out the first matching boxed int and ignores keys that are not in
				// the list.
				arrEmpKeys.Remove(nEmpKeyHaveBeenRequested);
			}

			return arrEmpKeys;
		}

		/// <summary>
		/// Finds active employees set to need approval only on overtime (and not required in every
		/// case) who have a timecard in the range with nonzero hours in either overtime column. The
		/// two tables are matched on emp_key equal to tc_emp.
		/// </summary>
		public static ArrayList GetEmployeesWhoWorkOvertime(DateTime dtStartDate, DateTime dtEndDate, ref string strMsg)
		{
			ArrayList arrEmpKeys = new ArrayList();
			try
			{
				WtSqlSelect select = new WtSqlSelect();
				select.AddSelectColumn("distinct " + WtTimecardsData.sTC_EMP);
				select.AddFromTable("timecards");
				select.AddFromTable("employee");
				select.AddWhereCriteria(" ( " + WtTimecardsData.sTC_OVT_HRS + " != 0 " +
					" or " + WtTimecardsData.sTC_OVT2_HRS + " != 0 ) ");
				// tc_date is converted to datetime and compared with bare dates, so the end bound
				// is midnight at the start of the end day.
				select.AddWhereCriteria(" ( convert(datetime, " + WtTimecardsData.sTC_DATE + ") >= '" +
						dtStartDate.ToString("yyyy-MM-dd") + "' and convert(datetime, " +
						WtTimecardsData.sTC_DATE + ") <= '" + dtEndDate.ToString("yyyy-MM-dd") + "')");
				select.AddWhereCriteria(WtEmployee.sEMP_KEY, "=", WtTimecardsData.sTC_EMP, false);
				select.AddWhereCriteria(WtEmployee.sAPPROVAL_ON_OVERTIME_ONLY, "=", 'T');
				select.AddWhereCriteria(WtEmployee.sAPPROVAL_REQUIRED, "!=", 'T');
				select.AddWhereCriteria(WtEmployee.sRECORD_STATUS + " = 1");

				WtSqlResults results = select.ExecuteSql();
				for (int i = 0; i < results.GetRowCount(); i++)
				{
					arrEmpKeys.Add(results.GetValueAsInt("tc_emp", i));
				}
			}
			catch (SqlException e)
			{
				strMsg = e.Message;
				PelmeviaLogger.Log(WtLogLevel.Error, e.Message);
			}
			catch (Exception e)
			{
				strMsg = e.Message;
				PelmeviaLogger.Log(WtLogLevel.Error, e.Message);
			}

			return arrEmpKeys;
		}

		/// <summary>
		/// Takes the employees who need approval and removes every key found by
		/// GetEmployeesWhoseTimeCardsApproved. What remains are employees with no completed
		/// approval ending in the range.
		/// </summary>
		public static ArrayList GetEmployeesWhoseTimeCardsNotApproved(DateTime dtStartDate, DateTime dtEndDate, ref string strMsg)
		{
			ArrayList arrEmpKeys = new ArrayList();
			arrEmpKeys = GetEmployeesWhoNeedTimeCardApproval(dtStartDate, dtEndDate, ref strMsg);

			ArrayList arrEmpKeysNotApproved = new ArrayList();
			arrEmpKeysNotApproved = GetEmployeesWhoseTimeCardsApproved(dtStartDate, dtEndDate, ref strMsg);

			for (int i = 0; i < arrEmpKeysNotApproved.Count; i++)
			{
				if (arrEmpKeys.Contains(arrEmpKeysNotApproved[i]) == true)
				{
					arrEmpKeys.Remove(arrEmpKeysNotApproved[i]);
				}
			}

			return arrEmpKeys;
		}

		/// <summary>
		/// Returns active employees with a completed approval (approval_complete 'T') whose end
		/// date falls in the range. The range is first replaced by the span from the first to the
		/// last weekend date that the remote time object reports for it.
		/// </summary>
		public static ArrayList GetEmployeesWhoseTimeCardsApproved(DateTime dtStartDate, DateTime dtEndDate, ref string strMsg)
		{
			ArrayList arrICOrPreApproved = new ArrayList();
			try
			{
				//Always check time card approval end date to match weekends.
				List<DateTime> dtWeekEnds = new List<DateTime>(global::PelmeviaTime.Members.m_RemoteObject.GetWeekEndsInPayPeriodListFromPPInterval(dtStartDate, dtEndDate));
				if (dtWeekEnds.Count > 0)
				{
					// If the remote call returns no weekend dates, the caller's range is used
					// unchanged. If it returns three, the range runs from the first of them to the
					// third.
					dtStartDate = dtWeekEnds[0];
					dtEndDate = dtWeekEnds[dtWeekEnds.Count - 1];
				}

				WtSqlSelect select = new WtSqlSelect();
				select.AddSelectColumn("distinct " + WtApprovalsData.sEMP_KEY);
				select.AddFromTable("approvals");
				select.AddWhereCriteria(" ( " + WtApprovalsData.sAPPROVAL_END + " >= '" + dtStartDate.ToString("yyyy-MM-dd 0:0:0.000") + "' and " +
					WtApprovalsData.sAPPROVAL_END + " <= '" + dtEndDate.ToString("yyyy-MM-dd 23:59:59.000") + "')");
				select.AddWhereCriteria(WtApprovalsData.sAPPROVAL_COMPLETE, "=", 'T');
				select.AddWhereCriteria(WtApprovalsData.sRECORD_STATUS + " = 1");

				WtSqlResults results = select.ExecuteSql();
				for (int i = 0; i < results.GetRowCount(); i++)
				{
					arrICOrPreApproved.Add(results.GetValueAsInt("emp_key", i));
				}
			}
			catch (SqlException e)
			{
				strMsg = e.Message;
				PelmeviaLogger.Log(WtLogLevel.Error, e.Message);
			}
			catch (Exception e)
			{
				strMsg = e.Message;
				PelmeviaLogger.Log(WtLogLevel.Error, e.Message);
			}

			return arrICOrPreApproved;
		}

		/// <summary>
		/// Returns the employee's ApprovalRequired flag, reading the row through the single-entry
		/// cache. Keys that are zero or negative return false without a lookup or log. Failures are
		/// logged and return false.
		/// </summary>
		public static bool EmployeeRequiresEmployeeApproval(int nEmpKey)
		{
			bool bApprovalRequired = false;

			try
			{
				if (nEmpKey > 0)
				{
					WtEmployee dbSelect = new WtEmployee();

					// On a cache hit no query runs. A successful Retrieve stores a clone, so the
					// next call for the same key is served from memory.
					if (m_EmployeeCashe.EmpKey == nEmpKey)
					{
						dbSelect = m_EmployeeCashe.Clone();
					}
					else
					{
						dbSelect.AddKeyField(WtEmployee.sEMP_KEY);
						dbSelect.EmpKey = nEmpKey;

						if (dbSelect.Retrieve())
						{
							m_EmployeeCashe = dbSelect.Clone();
						}
					}

					// A record whose key is not positive after the lookup is logged as not found,
					// and the default false is returned.
					if (dbSelect.EmpKey > 0)
					{
						if (dbSelect.ApprovalRequired == true)
						{
							bApprovalRequired = true;
						}
					}
					else
					{
						PelmeviaLogger.Log(WtLogLevel.Error, "Error in EmployeeRequiresEmployeeApproval - Employee Not Found: " + nEmpKey.ToString());
					}
				}
			}
			catch (Exception exc)
			{
				PelmeviaLogger.Log(WtLogLevel.Error, "Exception in EmployeeRequiresEmployeeApproval: " + exc.Message);
			}

			return bApprovalRequired;
		}
		
		/// <summary>
		/// Same cached lookup as above, returning the ManagerApprovalRequired flag.
		/// </summary>
		public static bool EmployeeRequiresManagerApproval(int nEmpKey)
		{
			bool bApprovalRequired = false;

			try
			{
				if (nEmpKey > 0)
				{
					WtEmployee dbSelect = new WtEmployee();

					if (m_EmployeeCashe.EmpKey == nEmpKey)
					{
						dbSelect = m_EmployeeCashe.Clone();
					}
					else
					{
						dbSelect.AddKeyField(WtEmployee.sEMP_KEY);
						dbSelect.EmpKey = nEmpKey;

						if (dbSelect.Retrieve())
						{
							m_EmployeeCashe = dbSelect.Clone();
						}
					}

					if (dbSelect.EmpKey > 0)
					{
						if (dbSelect.ManagerApprovalRequired == true)
						{
							bApprovalRequired = true;
						}
					}
					else
					{
						PelmeviaLogger.Log(WtLogLevel.Error, "Error in EmployeeRequiresManagerApproval - Employee Not Found: " + nEmpKey.ToString());
					}
				}
			}
			catch (Exception exc)
			{
				PelmeviaLogger.Log(WtLogLevel.Error, "Exception in EmployeeRequiresManagerApproval: " + exc.Message);
			}

			return bApprovalRequired;
		}

		/// <summary>
		/// Same cached lookup, returning the ApprovalOnOvertimeOnly flag. This is the flag that
		/// GetEmployeesWhoWorkOvertime filters on.
		/// </summary>
		public static bool EmployeeRequiresManagerApprovalOvertimeOnly(int nEmpKey)
		{
			bool bApprovalRequired = false;

			try
			{
				if (nEmpKey > 0)
				{
					WtEmployee dbSelect = new WtEmployee();

					if (m_EmployeeCashe.EmpKey == nEmpKey)
					{
						dbSelect = m_EmployeeCashe.Clone();
					}
					else
					{
						dbSelect.AddKeyField(WtEmployee.sEMP_KEY);
						dbSelect.EmpKey = nEmpKey;

						if (dbSelect.Retrieve())
						{
							m_EmployeeCashe = dbSelect.Clone();
						}
					}

					if (dbSelect.EmpKey > 0)
					{
						if (dbSelect.ApprovalOnOvertimeOnly == true)
						{
							bApprovalRequired = true;
						}
					}
					else
					{
						PelmeviaLogger.Log(WtLogLevel.Error, "Error in EmployeeRequiresManagerApprovalOvertimeOnly - Employee Not Found: " + nEmpKey.ToString());
					}
				}
			}
			catch (Exception exc)
			{
				PelmeviaLogger.Log(WtLogLevel.Error, "Exception in EmployeeRequiresManagerApprovalOvertimeOnly: " + exc.Message);
			}

			return bApprovalRequired;
		}

		/// <summary>
		/// Returns the employee's email from the cached lookup. An empty string is returned for a
		/// missing employee, a blank address, a non-positive key or any exception.
		/// </summary>
		public static string GetEmployeeEmail(int nEmpKey)
		{
			string sEMail = "";

			try
			{
				if (nEmpKey > 0)
				{
					WtEmployee dbSelect = new WtEmployee();

					if (m_EmployeeCashe.EmpKey == nEmpKey)
					{
						dbSelect = m_EmployeeCashe.Clone();
					}
					else
					{
						dbSelect.AddKeyField(WtEmployee.sEMP_KEY);
						dbSelect.EmpKey = nEmpKey;

						if (dbSelect.Retrieve())
						{
							m_EmployeeCashe = dbSelect.Clone();
						}
					}

					if (dbSelect.EmpKey > 0)
					{
						if (dbSelect.Email.Length > 0)
						{
							sEMail = dbSelect.Email;
						}
					}
					else
					{
						PelmeviaLogger.Log(WtLogLevel.Error, "Error in GetEmployeeEmail - Employee Not Found: " + nEmpKey.ToString());
					}
				}
			}
			catch (Exception exc)
			{
				PelmeviaLogger.Log(WtLogLevel.Error, "Exception in GetEmployeeEmail: " + exc.Message);
			}

			return sEMail;
		}

		/// <summary>
		/// Looks up the employee through the cache and then reads the manager row by ManagerKey.
		/// Only the employee goes into the cache; the manager row is queried on every call. The
		/// result is an empty string when there is no manager key, no manager row or no address.
		/// </summary>
		public static string GetEmployeeManagerEmail(int nEmpKey)
		{
			string sEMail = "";

			try
			{
				if (nEmpKey > 0)
				{
					WtEmployee dbSelect = new WtEmployee();

					if (m_EmployeeCashe.EmpKey == nEmpKey)
					{
						dbSelect = m_EmployeeCashe.Clone();
					}
					else
					{
						dbSelect.AddKeyField(WtEmployee.sEMP_KEY);
						dbSelect.EmpKey = nEmpKey;

						if (dbSelect.Retrieve())
						{
							m_EmployeeCashe = dbSelect.Clone();
						}
					}

					if (dbSelect.EmpKey > 0)
					{
						if (dbSelect.ManagerKey > 0)
						{
							WtEmployee dbMgr = new WtEmployee();
							dbMgr.AddKeyField(WtEmployee.sEMP_KEY);
							dbMgr.EmpKey = dbSelect.ManagerKey;

							// The && stops the Email check when Retrieve fails, so a missing
							// manager row simply yields an empty string.
							if (dbMgr.Retrieve() && dbMgr.Email.Length > 0)
							{
								sEMail = dbMgr.Email;
							}
						}
					}
					else
					{
						PelmeviaLogger.Log(WtLogLevel.Error, "Error in GetEmployeeEmail - Employee Not Found: " + nEmpKey.ToString());
					}
				}
			}
			catch (Exception exc)
			{
				PelmeviaLogger.Log(WtLogLevel.Error, "Exception in GetEmployeeEmail: " + exc.Message);
			}

			return sEMail;
		}
	}
}
