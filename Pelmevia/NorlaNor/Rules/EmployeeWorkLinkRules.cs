using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.Utility;

namespace Pelmevia.NorlaNor.Rules
{
	/// <summary>
	/// The supervisor links of the active employees (employee.manager_key): each employee works for
	/// its supervisor and, through the chain, for every supervisor above. A chain that comes back to
	/// an employee is a cycle. The pairs are made from the links each time; no table keeps them, as
	/// nothing in the suite reads one.
	/// </summary>
	internal class EmployeeWorkLinkRules
	{
		/// <summary>
		/// Follows every chain as the caller's transaction sees the links. False on a cycle, with the
		/// first employee (by key) whose chain comes back to it read into cyclicEmp, and on an error
		/// (logged), with cyclicEmp left as it was.
		/// </summary>
		public static bool GenerateWorkPairsTable(SqlConnection sqlConn, SqlTransaction sqlTran, ref WtEmployee cyclicEmp)
		{
			try
			{
				int nCyclic = FindCycle(sqlConn, sqlTran);
				if(nCyclic == 0)
				{
					return true;
				}
				cyclicEmp.AddKeyField(WtEmployee.sEMP_KEY);
				cyclicEmp.EmpKey = nCyclic;
				cyclicEmp.Retrieve(sqlConn, sqlTran);
			}
			catch(Exception ex)
			{
				PelmeviaLogger.Log(WtLogLevel.Error, "Exception generating the employee work pairs: " + ex.Message);
			}
			return false;
		}

		/// <summary>
		/// The first run of version 6: every cycle in the existing links is broken by taking the
		/// supervisor from the employee the cycle was found at, in one transaction.
		/// </summary>
		public static void GenerateAndFixEmployeeWorkPairsTable()
		{
			SqlConnection sqlConn = null;
			SqlTransaction sqlTran = null;
			try
			{
				sqlConn = WtDbConnectionMgr.GetSqlConnection();
				sqlTran = sqlConn.BeginTransaction();
				for(int nCyclic = FindCycle(sqlConn, sqlTran); nCyclic > 0; nCyclic = FindCycle(sqlConn, sqlTran))
				{
					PelmeviaLogger.Log(WtLogLevel.Warning, "Cyclic supervisor chain: supervisor of employee " + nCyclic.ToString() + " removed.");
					WtEmployee emp = new WtEmployee();
					emp.AddKeyField(WtEmployee.sEMP_KEY);
					emp.EmpKey = nCyclic;
					emp.ManagerKey = 0;
					emp.Update(sqlConn, sqlTran);
				}
				sqlTran.Commit();
			}
			catch(Exception ex)
			{
				PelmeviaLogger.Log(WtLogLevel.Error, "Exception fixing the employee work pairs: " + ex.Message);
				if(sqlTran != null)
				{
					sqlTran.Rollback();
				}
			}
			finally
			{
				WtDbConnectionMgr.CloseConnection(sqlConn);
			}
		}

		/// <summary>The key of the first active employee (by key) whose chain of supervisors comes back to it, or 0.</summary>
		private static int FindCycle(SqlConnection sqlConn, SqlTransaction sqlTran)
		{
			WtSqlSelect select = new WtSqlSelect();
			select.AddFromTable("employee");
			select.AddSelectColumn(WtEmployee.sEMP_KEY);
			select.AddSelectColumn("manager_key");
			select.AddWhereCriteria(WtEmployee.sRECORD_STATUS, "=", 1);
			select.AddWhereCriteria("manager_key", ">", 0);
			select.SetOrderBy(WtEmployee.sEMP_KEY);
			WtSqlResults results = select.ExecuteSql(sqlConn, sqlTran);
			Dictionary<int, int> supervisors = new Dictionary<int, int>();
			List<int> keys = new List<int>();
			for(int i = 0; i < results.RowCount; i++)
			{
				keys.Add(results.GetValueAsInt(WtEmployee.sEMP_KEY, i));
				supervisors[keys[i]] = results.GetValueAsInt("manager_key", i);
			}
			foreach(int nEmpKey in keys)
			{
				// A chain without a cycle through this employee ends within as many steps as there are links.
				int nAbove = supervisors[nEmpKey];
				for(int nSteps = 0; nSteps < keys.Count && nAbove != nEmpKey && supervisors.ContainsKey(nAbove); nSteps++)
				{
					nAbove = supervisors[nAbove];
				}
				if(nAbove == nEmpKey)
				{
					return nEmpKey;
				}
			}
			return 0;
		}
	}
}
