/*
 * Reads employee records from the QuickBooks company file into a WtQbResults table, and changes
 * one payroll flag on a single employee. The constructor takes a message set request from
 * WtQbSession, so a session must already be open. Both public methods reuse that one request
 * object: they append a query or modify, send it through WtQbSession.DoRequest and clear it
 * between uses. Rows are built through the base class AddRowValue overloads, which skip null
 * fields for the value types used here. Each column is addressed by a WtEnumQbEmployeeColumns
 * value cast to short, in the same order the headers were added.
 */
using System;
using QBFC5Lib;
using Pelmevia.Utility;

namespace Pelmevia.QBConnect
{
    /// <summary>
    /// Used to retrieve employee information from QuickBooks
    /// </summary>
    public class WtQbEmployee : WtQbBaseObject
    {
        /// <summary>
        /// Single request set reused by both methods; DoRequest sends everything appended to it, so
        /// the ClearRequests calls between uses decide which requests actually go out.
        /// </summary>
        private IMsgSetRequest m_msgSetRequest;

        /// <summary>
        /// Create the object 
        /// </summary>
        public WtQbEmployee()
        {
            // Picks the qbXML version and country from the connected QuickBooks, so
            // WtQbSession.Open must have run before an employee object is created.
            m_msgSetRequest = WtQbSession.GetMsgSetRequest();
        }

        /// <summary>
        /// Gets a result object with the employee result columns defined
        /// </summary>
        /// <returns>An employe results object</returns>
        private WtQbResults GetNewResultsObject()
        {
            WtQbResults objResult = new WtQbResults();
            short i = 0;
            // Walks enum values 0, 1, 2 and so on, and stops at the first number with no name,
            // because Enum.ToString then returns the digits themselves; with names for 0 to 29 the
            // loop adds 30 headers and ends when 30 prints as "30". A gap in the enum numbering
            // ends the header list early.
            for (WtEnumQbEmployeeColumns val = (WtEnumQbEmployeeColumns)i; val.ToString().CompareTo("" + i) != 0; i++, val = (WtEnumQbEmployeeColumns)i)
            {
                // Headers are added in enum order, so column n of the results is the one written
                // through enum value n.
                objResult.AddColumnHeader(val.ToString());
            }
            return objResult;
        }
        /// <summary>
        /// Sets the use time data flag of an employee 
        /// </summary>
        /// <param name="bUseTimeData">The new value</param>
        /// <param name="sEmployee">The list id of the employee</param>
        /// <returns>True if the flag was set</returns>
        public bool SetUseTimeData(bool bUseTimeData, string sEmployee)
        {
            PelmeviaLogger.Log(WtLogLevel.Trace, "Start SetUseTimeData "+sEmployee+" : "+bUseTimeData.ToString());
            bool bSuccess = true;
            try
            {
                GetNewResultsObject();
                // Empties the shared request set so that only this lookup is sent.
                m_msgSetRequest.ClearRequests();
                IEmployeeQuery EmployeeQueryRq = m_msgSetRequest.AppendEmployeeQueryRq();
                // Looks the employee up by ListID only; the modify below needs that record's
                // current EditSequence, which only this query supplies.
                EmployeeQueryRq.ORListQuery.ListIDList.Add(sEmployee);
                IMsgSetResponse msgSetResponse = WtQbSession.DoRequest(m_msgSetRequest);

                IResponse response = msgSetResponse.ResponseList.GetAt(0);
                IEmployeeRetList employeelist = (IEmployeeRetList)response.Detail;
                // Only the first response and its first employee are read; if nothing matches,
                // reading the employee fails and the catch below returns false.
                IEmployeeRet employee = employeelist.GetAt(0);
                PelmeviaLogger.Log(WtLogLevel.Trace,"SetUseTimeData Got Employee: "+employee.LastName.GetValue()+", "+ employee.FirstName.GetValue());


                // Cleared again so the lookup query is not sent a second time along with the
                // modify.
                m_msgSetRequest.ClearRequests();
                IEmployeeMod EmployeeModRq = m_msgSetRequest.AppendEmployeeModRq();
                // QuickBooks compares this EditSequence with the record's current one, so the
                // value must come from the query just made.
                EmployeeModRq.EditSequence.SetValue(employee.EditSequence.GetValue());
                EmployeeModRq.ListID.SetValue(employee.ListID.GetValue());

                // Only this payroll flag is set in the modify request; fields that are not set are
                // left out of it.
                EmployeeModRq.EmployeePayrollInfoMod.IsUsingTimeDataToCreatePaychecks.SetValue(bUseTimeData);

                // A modify that the company file refuses (a stale EditSequence, say) answers with a
                // status other than 0 and no exception.
                msgSetResponse = WtQbSession.DoRequest(m_msgSetRequest);
                if (msgSetResponse.ResponseList.GetAt(0).StatusCode != 0)
                    bSuccess = false;
                PelmeviaLogger.Log(WtLogLevel.Trace, "Set Use Time Data End for: "+employee.LastName.GetValue());
            }
            catch (Exception e)
            {
                // Any exception, from either request or from reading a field, gives false; it is
                // logged at Info and not rethrown.
                bSuccess = false;
                PelmeviaLogger.Log(WtLogLevel.Info, "SetUseTimeData Exception (Failed to set UseTimeData): " + sEmployee + " : " + bUseTimeData.ToString() + " : " + e.Message);
            }
            PelmeviaLogger.Log(WtLogLevel.Trace, "End SetUseTimeData");
            return bSuccess;
        }

        /// <summary>
        /// Gets all employees currently in QuickBooks
        /// </summary>
        /// <returns>A results object with one row per employee with all employee results.</returns>
        public WtQbResults GetAllEmployees()
        {
            PelmeviaLogger.Log(WtLogLevel.Trace, "WtQbEmlpoyee : GetAllEmployees()");
            // Results start with headers only, so a query with no matches returns an empty table
            // rather than null.
            WtQbResults results = GetNewResultsObject();
            try
            {
                IEmployeeQuery EmployeeQueryRq = m_msgSetRequest.AppendEmployeeQueryRq();
                // A DateModified left at its default equals NullDate, so no date filter is set and
                // every employee comes back; any other value limits the query to records changed
                // from that date on.
                if (DateModified.CompareTo(NullDate)!=0)
                {
                    EmployeeQueryRq.ORListQuery.ListFilter.FromModifiedDate.SetValue(DateModified, false);
                }
                // Inactive employees are returned as well as active ones; the ISACTIVE column (US
                // only) tells them apart.
                EmployeeQueryRq.ORListQuery.ListFilter.ActiveStatus.SetValue(ENActiveStatus.asAll);
                IMsgSetResponse msgSetResponse = WtQbSession.DoRequest(m_msgSetRequest);

                PelmeviaLogger.Log(WtLogLevel.Trace, "WtQbEmlpoyee : GetAllEmployees() DoRequest: "+msgSetResponse.ResponseList.Count.ToString());
                IResponse response = msgSetResponse.ResponseList.GetAt(0);

                PelmeviaLogger.Log(WtLogLevel.Trace, "WtQbEmlpoyee : GetAllEmployees() Post GetAt ");

                IEmployeeRetList employeelist = (IEmployeeRetList)response.Detail;

                // A query with no matches comes back without a list; the request set is cleared
                // and the header-only table is returned.
                if (employeelist == null)
                {
                    PelmeviaLogger.Log(WtLogLevel.Trace, "WtQbEmlpoyee : GetAllEmployees() IEmployeeRetList is NULL : No Employees Imported");
                    m_msgSetRequest.ClearRequests();
                    return results;
                }

                for (int i = 0; i < employeelist.Count; i++)
                {
                    // Progress is reported before each row as i/count*100: with 4 employees the
                    // callback gets 0, 25, 50 and 75, never 100.
                    DoCallback(i, employeelist.Count);

                    IEmployeeRet employee = employeelist.GetAt(i);
                    // The AddRowValue calls that follow write into this new row; a null field adds
                    // nothing, so that column gets no value for the row.
                    results.AddNewRow();
                    PelmeviaLogger.Log(WtLogLevel.Trace, "WtQbEmlpoyee : GetAllEmployees() : Name");
                    AddRowValue(results, (short)WtEnumQbEmployeeColumns.NAME, employee.Name);

                    PelmeviaLogger.Log(WtLogLevel.Trace, "WtQbEmlpoyee : GetAllEmployees() : AccountNumber");
                    AddRowValue(results, (short)WtEnumQbEmployeeColumns.ACCOUNTNUMBER, employee.AccountNumber);

                    PelmeviaLogger.Log(WtLogLevel.Trace, "WtQbEmlpoyee : GetAllEmployees() : AltPhone");
                    AddRowValue(results, (short)WtEnumQbEmployeeColumns.ALTPHONE, employee.AltPhone);

                    PelmeviaLogger.Log(WtLogLevel.Trace, "WtQbEmlpoyee : GetAllEmployees() : BirthDate");
                    AddRowValue(results, (short)WtEnumQbEmployeeColumns.BIRTHDATE, employee.BirthDate);

                    PelmeviaLogger.Log(WtLogLevel.Trace, "WtQbEmlpoyee : GetAllEmployees() : Email");
                    AddRowValue(results, (short)WtEnumQbEmployeeColumns.EMAIL, employee.Email);

                    // Country is set by the host probe in WtQbSession; for non-US files these
                    // eight columns get no value.
                    if (WtQbSession.Country == "US") //US only
                    {
                        AddRowValue(results, (short)WtEnumQbEmployeeColumns.FAX, employee.Fax);

                        AddRowValue(results, (short)WtEnumQbEmployeeColumns.ISACTIVE, employee.IsActive);

                        AddRowValue(results, (short)WtEnumQbEmployeeColumns.MOBILE, employee.Mobile);

                        AddRowValue(results, (short)WtEnumQbEmployeeColumns.NOTES, employee.Notes);

                        AddRowValue(results, (short)WtEnumQbEmployeeColumns.PAGER, employee.Pager);

                        AddRowValue(results, (short)WtEnumQbEmployeeColumns.PAGERPIN, employee.PagerPIN);

                        AddRowValue(results, (short)WtEnumQbEmployeeColumns.SSN, employee.SSN);

                        AddRowValue(results, (short)WtEnumQbEmployeeColumns.SUFFIX, employee.Suffix);

                    }
                    //Beginning of Country independent

                    PelmeviaLogger.Log(WtLogLevel.Trace, "WtQbEmlpoyee : GetAllEmployees() : FirstName");
                    AddRowValue(results, (short)WtEnumQbEmployeeColumns.FIRSTNAME, employee.FirstName);

                    PelmeviaLogger.Log(WtLogLevel.Trace, "WtQbEmlpoyee : GetAllEmployees() : HiredDate");
                    AddRowValue(results, (short)WtEnumQbEmployeeColumns.HIREDDATE, employee.HiredDate);

                    PelmeviaLogger.Log(WtLogLevel.Trace, "WtQbEmlpoyee : GetAllEmployees() : LastName");
                    AddRowValue(results, (short)WtEnumQbEmployeeColumns.LASTNAME, employee.LastName);

                    PelmeviaLogger.Log(WtLogLevel.Trace, "WtQbEmlpoyee : GetAllEmployees() : ListId");
                    AddRowValue(results, (short)WtEnumQbEmployeeColumns.LISTID, employee.ListID);

                    PelmeviaLogger.Log(WtLogLevel.Trace, "WtQbEmlpoyee : GetAllEmployees() : MiddleName");
                    AddRowValue(results, (short)WtEnumQbEmployeeColumns.MIDDLENAME, employee.MiddleName);

                    PelmeviaLogger.Log(WtLogLevel.Trace, "WtQbEmlpoyee : GetAllEmployees() : Phone");
                    AddRowValue(results, (short)WtEnumQbEmployeeColumns.PHONE, employee.Phone);

                    PelmeviaLogger.Log(WtLogLevel.Trace, "WtQbEmlpoyee : GetAllEmployees() : PrintAs");
                    AddRowValue(results, (short)WtEnumQbEmployeeColumns.PRINTAS, employee.PrintAs);

                    PelmeviaLogger.Log(WtLogLevel.Trace, "WtQbEmlpoyee : GetAllEmployees() : ReleaseDate");
                    AddRowValue(results, (short)WtEnumQbEmployeeColumns.RELEASEDDATE, employee.ReleasedDate);

                    PelmeviaLogger.Log(WtLogLevel.Trace, "WtQbEmlpoyee : GetAllEmployees() : Salutation");
                    AddRowValue(results, (short)WtEnumQbEmployeeColumns.SALUTATION, employee.Salutation);

                    PelmeviaLogger.Log(WtLogLevel.Trace, "WtQbEmlpoyee : GetAllEmployees() : TimeCreated");
                    AddRowValue(results, (short)WtEnumQbEmployeeColumns.TIMECREATED, employee.TimeCreated);

                    PelmeviaLogger.Log(WtLogLevel.Trace, "WtQbEmlpoyee : GetAllEmployees() : TimeModified");
                    AddRowValue(results, (short)WtEnumQbEmployeeColumns.TIMEMODIFIED, employee.TimeModified);

                    PelmeviaLogger.Log(WtLogLevel.Trace, "WtQbEmlpoyee : GetAllEmployees() : ListId");
                    // ListID fills both LISTID and EMPLOYEEID, so the two columns carry the same
                    // value.
                    AddRowValue(results, (short)WtEnumQbEmployeeColumns.EMPLOYEEID, employee.ListID);

                    // With no address on the record, every address column is skipped for this row.
                    if (employee.EmployeeAddress != null)
                    {
                        //This one called Addr1..Addr5 in SDK
                        PelmeviaLogger.Log(WtLogLevel.Trace, "WtQbEmlpoyee : GetAllEmployees() : Addr1");
                        AddRowValue(results, (short)WtEnumQbEmployeeColumns.ADDRESS, employee.EmployeeAddress.Addr1);

                        PelmeviaLogger.Log(WtLogLevel.Trace, "WtQbEmlpoyee : GetAllEmployees() : Addr2");
                        AddRowValue(results, (short)WtEnumQbEmployeeColumns.ADDRESS2, employee.EmployeeAddress.Addr2);

                        PelmeviaLogger.Log(WtLogLevel.Trace, "WtQbEmlpoyee : GetAllEmployees() : City");
                        AddRowValue(results, (short)WtEnumQbEmployeeColumns.CITY, employee.EmployeeAddress.City);

                        // State, postal code, Addr3, Addr4 and country are read only for US files;
                        // elsewhere only Addr1, Addr2 and City are filled.
                        if (WtQbSession.Country == "US") //US only
                        {
                            AddRowValue(results, (short)WtEnumQbEmployeeColumns.STATE, employee.EmployeeAddress.State);

                            AddRowValue(results, (short)WtEnumQbEmployeeColumns.ZIP, employee.EmployeeAddress.PostalCode);

                            AddRowValue(results, (short)WtEnumQbEmployeeColumns.ADDRESS3, employee.EmployeeAddress.Addr3);

                            AddRowValue(results, (short)WtEnumQbEmployeeColumns.ADDRESS4, employee.EmployeeAddress.Addr4);

                            AddRowValue(results, (short)WtEnumQbEmployeeColumns.COUNTRY, employee.EmployeeAddress.Country);
                        }
                    } //End of Address


                    // Payroll info decides ISUSINGTIMEDATA: Y or N when it is present, an empty
                    // string when it is absent.
                    if (employee.EmployeePayrollInfo != null)
                    {
                        bool bUseTimeData = false;
                        try
                        {
                            // The enum-valued field is read first; if reading it throws, the
                            // exception is swallowed and the boolean field below is tried instead.
                            IQBENUseTimeDataToCreatePaychecksType bUseTimeDataType = employee.EmployeePayrollInfo.UseTimeDataToCreatePaychecks;
                            if(bUseTimeDataType.GetValue() == ENUseTimeDataToCreatePaychecks.utcttUseTimeData)
                            {
                                bUseTimeData = true;
                            }
                        }
                        catch
                        {
                        }
                        try 
                        {
                            // The boolean field is checked only when the enum did not give
                            // utcttUseTimeData; if both reads throw, the value stays false and the
                            // column gets N.
                            if(!bUseTimeData)
                            {
                                bUseTimeData = employee.EmployeePayrollInfo.IsUsingTimeDataToCreatePaychecks.GetValue(); 
                            }
                        }
                        catch
                        {
                        }

                        if (bUseTimeData)
                        {
                            AddRowValue(results, (short)WtEnumQbEmployeeColumns.ISUSINGTIMEDATA, "Y");
                        }
                        else
                        {
                            AddRowValue(results, (short)WtEnumQbEmployeeColumns.ISUSINGTIMEDATA, "N");
                        }
                    }
                    else
                    {
                        AddRowValue(results, (short)WtEnumQbEmployeeColumns.ISUSINGTIMEDATA, "");
                    }

                } //End of for loop

                // The request set is cleared here on success, so the next call starts from an
                // empty request set.
                m_msgSetRequest.ClearRequests();
            }
            catch (Exception e)
            {
                // Logged at Trace and rethrown, so unlike SetUseTimeData a failure here reaches
                // the caller.
                PelmeviaLogger.Log(WtLogLevel.Trace, "WtQbEmlpoyee : GetAllEmployees() Exception : "+e.Message);
                throw e;
            }
            return results;
        }
    }
}
