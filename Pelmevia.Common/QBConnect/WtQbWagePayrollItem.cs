/*
 * Reads wage payroll items into a WtQbResults table, one row per item, holding name, active flag,
 * ListID and the creation and modification times. GetAllPayrollItems clears the instance's request
 * set first, then appends a wage payroll item query, sends it, reads the first response and maps
 * each entry. It logs each step at Info level. Any exception is logged and thrown again to the
 * caller.
 */
#region Using Directives

using System;
using QBFC5Lib;
using Pelmevia.Utility;

#endregion


namespace Pelmevia.QBConnect
{
	public class WtQbWagePayrollItem:WtQbBaseObject
	{
        #region Public Functions
        /// <summary>
        /// Takes a request set from WtQbSession that every call on this instance reuses.
        /// </summary>
        public WtQbWagePayrollItem()
        {
            m_msgSetRequest = WtQbSession.GetMsgSetRequest();
        }
        #endregion

        #region Private Functions
        //---------------------------------Private Functions -----------------------------//

        #region GetNewResultsObject
        private WtQbResults GetNewResultsObject()
        {
            // Adds a header for each consecutive value of the column enum from 0, ending at the
            // first undefined value, whose ToString is its own digits. For example, with 0..6
            // defined, the loop ends at i = 7 with seven headers.
            short i = 0;
            WtQbResults results = new WtQbResults();
            WtEnumQbEmployeeColumns resultsColumn = (Pelmevia.QBConnect.WtEnumQbEmployeeColumns)i;
            while (resultsColumn.ToString().CompareTo(i.ToString()) != 0)
            {
                results.AddColumnHeader(resultsColumn.ToString());
                resultsColumn = (Pelmevia.QBConnect.WtEnumQbEmployeeColumns)(++i);
            }
            return results;
        }
        #endregion
        #endregion

        #region Public Functions
        //---------------------------------Public Functions -----------------------------//

        #region GetAllPayrollItems
        public WtQbResults GetAllPayrollItems()
		{
            PelmeviaLogger.Log(WtLogLevel.Info, "WtQbWagePayrollItem : GetAllPayrollItems");
			WtQbResults results=GetNewResultsObject();
            try
			{
				// Clearing first drops any query left in the shared set by an earlier call,
				// including one that returned early below, so GetAt(0) reads this query's
				// response.
				m_msgSetRequest.ClearRequests();

                PelmeviaLogger.Log(WtLogLevel.Info, "WtQbWagePayrollItem : GetAllPayrollItems() : AppendPayrollItemWageQueryRq");
				QBFC5Lib.IPayrollItemWageQuery employeeRq=m_msgSetRequest.AppendPayrollItemWageQueryRq();
				// The modified-date filter applies only when DateModified differs from NullDate;
				// asAll includes inactive items.
				if (this.DateModified.CompareTo(this.NullDate)!=0)
				{
                    employeeRq.ORListQuery.ListFilter.FromModifiedDate.SetValue(this.DateModified, false);
				}

                PelmeviaLogger.Log(WtLogLevel.Info, "WtQbWagePayrollItem : GetAllPayrollItems() : ActiveStatus.SetValue");
				employeeRq.ORListQuery.ListFilter.ActiveStatus.SetValue(ENActiveStatus.asAll);

                PelmeviaLogger.Log(WtLogLevel.Info, "WtQbWagePayrollItem : GetAllPayrollItems() : DoRequest");
				QBFC5Lib.IMsgSetResponse responseMsgSet=WtQbSession.DoRequest(m_msgSetRequest);
                PelmeviaLogger.Log(WtLogLevel.Info, "WtQbWagePayrollItem : GetAllPayrollItems() : DoRequest Done");
				
                QBFC5Lib.IResponse response=responseMsgSet.ResponseList.GetAt(0);
                QBFC5Lib.IPayrollItemWageRetList ItemList = (QBFC5Lib.IPayrollItemWageRetList)response.Detail;
				// A null detail returns the header-only table without reading the response status
				// and without clearing the set. The clear at the start of the next call empties
				// it.
				if (ItemList==null)
				{
                    PelmeviaLogger.Log(WtLogLevel.Info, "WtQbWagePayrollItem : GetAllPayrollItems() : Payroll Item List = NULL");
					return results;
				}

				for (int item=0;item<ItemList.Count;item++)
				{
                    // DoCallback gets the zero-based index and the total count before each row is
                    // added.
                    this.DoCallback(item,ItemList.Count);
                    QBFC5Lib.IPayrollItemWageRet Item = ItemList.GetAt(item);
					results.AddNewRow();

                    PelmeviaLogger.Log(WtLogLevel.Info, "WtQbWagePayrollItem : GetAllPayrollItems() : Name");
                    // Each value is written into the row just added, at the index of its
                    // WtEnumQbPayrollItemColumns value.
                    this.AddRowValue(results, (short)WtEnumQbPayrollItemColumns.C_PayrollItem_Name, Item.Name);

                    PelmeviaLogger.Log(WtLogLevel.Info, "WtQbWagePayrollItem : GetAllPayrollItems() : IsActive");
                    this.AddRowValue(results, (short)WtEnumQbPayrollItemColumns.C_IsActive, Item.IsActive);

                    PelmeviaLogger.Log(WtLogLevel.Info, "WtQbWagePayrollItem : GetAllPayrollItems() : ListId");
                    this.AddRowValue(results, (short)WtEnumQbPayrollItemColumns.C_PayrollItem_ListID, Item.ListID);

                    PelmeviaLogger.Log(WtLogLevel.Info, "WtQbWagePayrollItem : GetAllPayrollItems() : TimeCreated");
                    this.AddRowValue(results, (short)WtEnumQbPayrollItemColumns.C_PayrollItem_TimeCreated, Item.TimeCreated);

                    PelmeviaLogger.Log(WtLogLevel.Info, "WtQbWagePayrollItem : GetAllPayrollItems() : TimeModified");
                    this.AddRowValue(results, (short)WtEnumQbPayrollItemColumns.C_PayrollItem_TimeModified, Item.TimeModified);
				}
				// The set is cleared here only after a full pass. An exception skips this line,
				// and the clear at the start of the next call empties the set instead.
				m_msgSetRequest.ClearRequests();
			}
			catch (System.Exception Exec)
            {
                // Only the message is logged; the exception object itself is thrown again.
                PelmeviaLogger.Log(WtLogLevel.Info, "WtQbWagePayrollItem : GetAllPayrollItems() Exception : " + Exec.Message);
                throw Exec;
            }
			return results;
		}
        #endregion


        #endregion

        #region Private Members
        //---------------------------------Private Variables -----------------------------//
        private QBFC5Lib.IMsgSetRequest m_msgSetRequest;
        #endregion
    }
}
