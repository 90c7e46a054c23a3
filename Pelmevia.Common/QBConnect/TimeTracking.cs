/*
 * Reads and adds QuickBooks time-tracking entries. GetTime sends an unfiltered time query and
 * turns each returned entry into a row of a WtQbResults table. The AddTime overloads send one add
 * request per WtQbTimeTrackingEntry, either for a single entry or for each entry of a
 * WtQbTimeTrackingList. Each entry's duration, billing flag, notes, date, employee and optional
 * references go into the request, and the rate is sent only when the session's country is "US".
 * Failed adds are logged and the loop moves on, while exceptions are logged and rethrown.
 */
using System;
using QBFC5Lib;
using Pelmevia.Utility;
using System.Collections;

namespace Pelmevia.QBConnect
{
	public class WtQbTimeTracking : WtQbBaseObject
	{
		public WtQbTimeTracking() : base()
		{
		}	

		/// <summary>
		/// Builds headers by walking WtEnumQbTimeTrackingColumns from 0 until a cast value has no
		/// name and prints as its own digits.
		/// </summary>
		private WtQbResults GetNewResultsObject()
		{
			short num = 0;

			WtQbResults retVal = new WtQbResults();

			for (WtEnumQbTimeTrackingColumns column = (WtEnumQbTimeTrackingColumns) num; column.ToString().CompareTo(num.ToString()) != 0; num++, column = (WtEnumQbTimeTrackingColumns) num)
			{
				retVal.AddColumnHeader(column.ToString());
			}

			return retVal;
		}
		
		/// <summary>
		/// Returns every time entry QuickBooks reports, one row each; a null Detail gives the
		/// header-only table whatever the response status.
		/// </summary>
		public WtQbResults GetTime()
		{
			IMsgSetRequest msgSetRequest = WtQbSession.GetMsgSetRequest();
			WtQbResults listResults = GetNewResultsObject();

			msgSetRequest.AppendTimeTrackingQueryRq();
			IMsgSetResponse msgSetResponse = WtQbSession.DoRequest(msgSetRequest);
			IResponse response = msgSetResponse.ResponseList.GetAt(0);
			
			ITimeTrackingRetList list = (ITimeTrackingRetList) response.Detail;
			if (list == null)
			{
				// There were no time entries returned. Return empty list.
				return listResults;
			}

			for (int i = 0; i < list.Count; i++)
			{
				// Progress is reported before the row is written, with i running from 0 to
				// list.Count - 1.
				DoCallback(i, list.Count);

				ITimeTrackingRet callerTimeTracking = list.GetAt(i);
				
				listResults.AddNewRow();
				AddRowValue(listResults, (short) WtEnumQbTimeTrackingColumns.EDIT_SEQUENCE, callerTimeTracking.EditSequence);
				AddRowValue(listResults, (short) WtEnumQbTimeTrackingColumns.IS_BILLABLE, callerTimeTracking.IsBillable);

				AddRowValue(listResults, (short) WtEnumQbTimeTrackingColumns.IS_BILLED, callerTimeTracking.IsBilled);
				AddRowValue(listResults, (short) WtEnumQbTimeTrackingColumns.NOTES, callerTimeTracking.Notes);
				AddRowValue(listResults, (short) WtEnumQbTimeTrackingColumns.RATE, callerTimeTracking.Rate);
				AddRowValue(listResults, (short) WtEnumQbTimeTrackingColumns.TIME_CREATED, callerTimeTracking.TimeCreated);
				
				AddRowValue(listResults, (short) WtEnumQbTimeTrackingColumns.TIME_MODIFIED, callerTimeTracking.TimeModified);
				AddRowValue(listResults, (short) WtEnumQbTimeTrackingColumns.TXN_DATE, callerTimeTracking.TxnDate);
				AddRowValue(listResults, (short) WtEnumQbTimeTrackingColumns.TXN_NUMBER, callerTimeTracking.TxnNumber);
			}

			msgSetRequest.ClearRequests();
			return listResults;
		}
		
		/// <summary>
		/// Wraps the entry in a one-element list so both overloads share one send path.
		/// </summary>
		public void AddTime(WtQbTimeTrackingEntry timeTrackingEntry)
		{
			WtQbTimeTrackingList timeTrackingList = new WtQbTimeTrackingList();
			timeTrackingList.Add(timeTrackingEntry);
			AddTime(timeTrackingList);
		}

		public void AddTime(WtQbTimeTrackingList timeTrackingList)
		{
			try
			{
				// One request object is reused for every entry.
				IMsgSetRequest msgSetRequest = WtQbSession.GetMsgSetRequest();
				PelmeviaLogger.Log(WtLogLevel.Debug, "AddTime : Begin");

				foreach (WtQbTimeTrackingEntry tte in timeTrackingList)
				{
					// Cleared at the start of each pass so the request holds only this entry's
					// add; without it each send would repeat every earlier add.
					msgSetRequest.ClearRequests();

					ITimeTrackingAdd timeTrackingAdd = msgSetRequest.AppendTimeTrackingAddRq();

					PelmeviaLogger.Log(WtLogLevel.Debug, "AddTime : Duration");
					// Whole days of the TimeSpan are folded into the hours, so 1 day 2 hours
					// 30 minutes sends 26:30:00.
					timeTrackingAdd.Duration.SetValue((short) (tte.Duration.Days * 24 + tte.Duration.Hours), (short) tte.Duration.Minutes, (short) tte.Duration.Seconds, false);

					PelmeviaLogger.Log(WtLogLevel.Debug, "AddTime : IsBillable");
					timeTrackingAdd.IsBillable.SetValue(tte.IsBillable);

					PelmeviaLogger.Log(WtLogLevel.Debug, "AddTime : Notes");
					timeTrackingAdd.Notes.SetValue(tte.Notes);

					PelmeviaLogger.Log(WtLogLevel.Debug, "AddTime : Country : " + WtQbSession.Country);
					// The rate goes out only for a US session and is left off the request
					// otherwise.
					if (WtQbSession.Country == "US")
					{
						PelmeviaLogger.Log(WtLogLevel.Debug, "AddTime : Rate");
						timeTrackingAdd.Rate.SetValue(tte.Rate);
					}

					PelmeviaLogger.Log(WtLogLevel.Debug, "AddTime : Transaction Date");
					timeTrackingAdd.TxnDate.SetValue(tte.TxnDate);

					PelmeviaLogger.Log(WtLogLevel.Debug, "AddTime : List Id");
                    timeTrackingAdd.EntityRef.ListID.SetValue(tte.EntityRefListID);

					// The property defaults to string.Empty; an empty value is logged as an error,
					// but the add is still sent without a wage item. A null value throws
					// NullReferenceException at Equals.
					if (!tte.PayrollWageItemListID.Equals(string.Empty))
					{
						PelmeviaLogger.Log(WtLogLevel.Debug, "AddTime : Wage Item Id");
						timeTrackingAdd.PayrollItemWageRef.ListID.SetValue(tte.PayrollWageItemListID);
					}
					else
					{
						PelmeviaLogger.Log(WtLogLevel.Error, "Add Time to QuickBooks Error: No Payroll Item");
						PelmeviaLogger.Log(WtLogLevel.Error, tte.Duration.ToString());
						PelmeviaLogger.Log(WtLogLevel.Error, tte.TxnDate.ToShortDateString());
						PelmeviaLogger.Log(WtLogLevel.Error, tte.EntityRefListID);
						PelmeviaLogger.Log(WtLogLevel.Error, tte.PayrollWageItemListID);
						PelmeviaLogger.Log(WtLogLevel.Error, "End dump");
					}

					// Class, customer and service-item references are each sent only when they are
					// non-null and non-empty.
					if (!string.IsNullOrEmpty(tte.ClassRefListID))
					{
						PelmeviaLogger.Log(WtLogLevel.Debug, "AddTime : Class Ref List Id");
						timeTrackingAdd.ClassRef.ListID.SetValue(tte.ClassRefListID);
					}

					if (!string.IsNullOrEmpty(tte.CustomerRefListID))
					{
						PelmeviaLogger.Log(WtLogLevel.Debug, "AddTime : Customer Ref List Id");
						timeTrackingAdd.CustomerRef.ListID.SetValue(tte.CustomerRefListID);
					}

					if (!string.IsNullOrEmpty(tte.ItemServiceRefListID))
					{
						PelmeviaLogger.Log(WtLogLevel.Debug, "AddTime : Item Service Ref List Id");
                        timeTrackingAdd.ItemServiceRef.ListID.SetValue(tte.ItemServiceRefListID);
					}

					PelmeviaLogger.Log(WtLogLevel.Debug, "AddTime : DoRequest");
					IMsgSetResponse msgSetResponse = WtQbSession.DoRequest(msgSetRequest);
					PelmeviaLogger.Log(WtLogLevel.Debug, "AddTime : DoRequest Done");

					// An error status is logged with its code and message but not thrown, so the
					// loop goes on to the next entry and the caller gets no error.
					if (msgSetResponse.ResponseList.GetAt(0).StatusSeverity.ToLower().Equals("error"))
					{
						PelmeviaLogger.Log(WtLogLevel.Error, "Add Time to QuickBooks Error");
						PelmeviaLogger.Log(WtLogLevel.Error, "Attributes: " + msgSetResponse.Attributes);
						PelmeviaLogger.Log(WtLogLevel.Error, "StatusCode: " + msgSetResponse.ResponseList.GetAt(0).StatusCode);
						PelmeviaLogger.Log(WtLogLevel.Error, "StatusMessage: " + msgSetResponse.ResponseList.GetAt(0).StatusMessage);
						PelmeviaLogger.Log(WtLogLevel.Error, "StatusSeverity: " + msgSetResponse.ResponseList.GetAt(0).StatusSeverity);
					}
				}
			}
			catch (Exception e)
			{
				// Any exception, from the SDK or from logging, is logged with its message and
				// rethrown, which ends the loop; earlier entries have already been sent.
				PelmeviaLogger.Log(WtLogLevel.Error, "AddTime : Exception: " + e.Message);
				throw e;
			}
			
			// Reached only when no exception escaped.
			PelmeviaLogger.Log(WtLogLevel.Debug, "AddTime : End");
		}	
	}

	/// <summary>
	/// Input for AddTime: its values are copied into one time-tracking add request.
	/// </summary>
	public class WtQbTimeTrackingEntry
	{
		public WtQbTimeTrackingEntry()
		{
		}	

		private TimeSpan m_tsDuration;
		private bool m_bIsBillable;
		private string m_sNotes;
		private double m_dblRate;
		private DateTime m_dtTxnDate;

		/// <summary>
		/// Initialised to string.Empty so the Equals check in AddTime works when no wage item is
		/// set.
		/// </summary>
		private string m_sPayrollWageItemListId = string.Empty;
		
		private string m_sEntityRefListID; // employee
		private string m_sClassRefListID;
		private string m_sCustomerRefListID;
		private string m_sItemServiceRefListID;

		public TimeSpan Duration
		{
			get
			{
				return m_tsDuration;
			}

			set
			{
				m_tsDuration = value;
			}
		}

		public bool IsBillable
		{
			get
			{
				return m_bIsBillable;
			}

			set
			{
				m_bIsBillable = value;
			}
		}

		public string Notes
		{
			get
			{
				return m_sNotes;
			}

			set
			{
				m_sNotes = value;
			}
		}

		public double Rate
		{
			get
			{
				return m_dblRate;
			}

			set
			{
				m_dblRate = value;
			}
		}

		public DateTime TxnDate
		{
			get
			{
				return m_dtTxnDate;
			}

			set
			{
				m_dtTxnDate = value;
			}
		}

		public string PayrollWageItemListID
		{
			get
			{
				return m_sPayrollWageItemListId;
			}

			set
			{
				m_sPayrollWageItemListId = value;
			}
		}

		public string EntityRefListID
		{
			get
			{
				return m_sEntityRefListID;
			}

			set
			{
				m_sEntityRefListID = value;
			}
		}

		public string ClassRefListID
		{
			get
			{
				return m_sClassRefListID;
			}

			set
			{
				m_sClassRefListID = value;
			}
		}

		public string CustomerRefListID
		{
			get
			{
				return m_sCustomerRefListID;
			}

			set
			{
				m_sCustomerRefListID = value;
			}
		}

		public string ItemServiceRefListID
		{
			get
			{
				return m_sItemServiceRefListID;
			}

			set
			{
				m_sItemServiceRefListID = value;
			}
		}
	}

	/// <summary>
	/// Typed CollectionBase wrapper that AddTime walks with foreach, sending entries in the order
	/// they were added.
	/// </summary>
	public class WtQbTimeTrackingList : System.Collections.CollectionBase
	{
		public void Add(WtQbTimeTrackingEntry tte)
		{
			List.Add(tte);
		}

		public WtQbTimeTrackingEntry TimeTrackingEntry(int Index)
		{
			// An index outside 0..Count-1 throws ArgumentOutOfRangeException from the underlying
			// list.
			return (WtQbTimeTrackingEntry)List[Index];
		}

	}
}
