/*
 * Helper routines for a payroll export. They read timecard, totals, absence, employee, group and
 * payroll code rows, turn stored minute counts into amounts per payroll code, and either format
 * field text for export or build a QB time tracking list. Collectors fill parallel queues of codes
 * and minutes, and the PE_HoursPerPP variants return regular, OT, OT2 and absence minutes through
 * ref parameters. PE_FormatField runs pre-format (minutes to decimal hours), then cut and pad,
 * then post-format. The static m_sPayollCode is read by PE_PostFormatDouble and the string
 * PE_PayrollCode. Most methods catch every exception, log it and return what they had set so far.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Collections;

using Pelmevia.Utility;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.NorlaNor.Rules;
using Pelmevia.QBConnect;

namespace Pelmevia.NorlaNor
{
	/// <summary>
	/// A class of static members only. Its one field, m_sPayollCode, is shared by every caller. "B"
	/// makes the string PE_PayrollCode return raw group code ids and makes PE_PostFormatDouble
	/// strip the decimal point. "P", "X" and "T" stop whole hours from being written with a
	/// trailing dot. Any other value, including the initial empty string, takes the default paths
	/// in both methods.
	/// </summary>
	public sealed class PE_UtilFunc
	{
                // Stores global Setting for all operations
                public static string m_sPayollCode = "";

		// -------------------------------------------------------------------------------
		// Retrieve PAy Period Dates given setting identifier
		// PARAMS:
		//		nPayPeriodSpec  - PayPeriod Specifier from System Policy
		//		dtFrom			- returns the Start Date of the PayPeriod
		//		dtTo			- returns the End Date of the PayPeriod
		// -------------------------------------------------------------------------------
		public static void PE_PayrollPP( int nPayPeriodSpec,ref DateTime dtFrom,ref DateTime dtTo )
		{
			// Both dates are cleared to DateTime.MinValue first, so if GetPayPeriod throws before
			// filling them the caller gets MinValue rather than the values it passed in. The
			// exception is only logged at Fatal level and not rethrown, so a caller should test
			// for MinValue before using the range.
			try
			{

				dtFrom = DateTime.MinValue;
				dtTo = DateTime.MinValue;
				
				global::PelmeviaTime.Members.GetPayPeriod( nPayPeriodSpec, ref dtFrom,ref dtTo );
				
			}
			catch(Exception e )
			{
				PelmeviaLogger.Log( WtLogLevel.Fatal,e.Message );
			}
		}


		/// <summary>
		/// Tells whether a field value carries hours or a payroll code. The field name picks the
		/// case. Hour fields are parsed with Convert.ToInt32 and count only when positive,
		/// payroll-code fields count when the value is not the empty string, and any other field
		/// gives false. For example, Reg_Hrs_PP with "480" gives true and with "0" gives false.
		/// With "8.5", Convert throws a FormatException, which is logged at Info level and gives
		/// false.
		/// </summary>
		public static bool PE_ValueHasHours( PE_Field fld, string sVal )
		{
			bool bValue = false;
			int nIntVal = 0;
			string sStrVal = "";
			try
			{

				
				// PEFieldFromString maps the field's FieldName property to the enum the switch
				// tests. A name that matches none of the listed cases falls to default and leaves
				// both locals empty.
				PE_FieldList.PEFields pef = PE_FieldList.PEFieldFromString(fld.Properties[PE_PropList.PEProperties.FieldName]);
				
				switch ( pef )
				{
					case PE_FieldList.PEFields.Sch_Hrs_PP:
                        nIntVal = Convert.ToInt32(sVal);
						break;
				
					case PE_FieldList.PEFields.Sch_Hrs_Day:
						nIntVal = Convert.ToInt32(sVal);
						break;
	
					case PE_FieldList.PEFields.PayrollCode_Reg:
						sStrVal = sVal;
						break;
						
					case PE_FieldList.PEFields.PayrollCode_OT:
					sStrVal = sVal;
						break;
	
					case PE_FieldList.PEFields.PayrollCode_OT2:
						sStrVal = sVal;
						break;
	
					case PE_FieldList.PEFields.Reg_Hrs_PP:
						nIntVal = Convert.ToInt32(sVal);
						break;
	
					case PE_FieldList.PEFields.OT_Hrs_PP:
						nIntVal = Convert.ToInt32(sVal);
						break;
	
					case PE_FieldList.PEFields.OT2_Hrs_PP:
						nIntVal = Convert.ToInt32(sVal);
						break;
	
					case PE_FieldList.PEFields.Reg_Hrs_Day:
						nIntVal = Convert.ToInt32(sVal);
						break;
	
					case PE_FieldList.PEFields.OT_Hrs_Day:
						nIntVal = Convert.ToInt32(sVal);
						break;
	
					case PE_FieldList.PEFields.OT2_Hrs_Day:
						nIntVal = Convert.ToInt32(sVal);
						break;
	
					case PE_FieldList.PEFields.Abs_Hrs_PP:
						nIntVal = Convert.ToInt32(sVal);
						break;
	
					case PE_FieldList.PEFields.Abs_Hrs_Day:
						nIntVal = Convert.ToInt32(sVal);
						break;
	
					case PE_FieldList.PEFields.Abs_PayrollCode:
						sStrVal = sVal;
						break;

					default:
						// do nothing
					break;
					
					}


				// Each case sets only one of the two locals, so this test reads whichever one the
				// field type filled.
				if ( nIntVal > 0 || sStrVal != "" )
					bValue = true;

			}
			catch(Exception e )
			{
				PelmeviaLogger.Log( WtLogLevel.Info, e.Message );
			}
			
			return bValue;
			
		}

		
		// -------------------------------------------------------------------------------
		// Format Field
		// PARAMS:
		//		sVal	-   value of the field string representation
		//		sFiller -	character which will be used to fill-in to the beginning of the string or
		//					empty string if no filling-in is needed
        //		nLen	-	length of the resulting string. Pass <= 0 for no length limit
		// -------------------------------------------------------------------------------
		public static void  PE_FormatField( ref string sVal, string sFiller, int nLen )
		{		
			// return string of fixed length if length is specified
            if ( nLen > 0  && sVal.Length > nLen )
			{
				// Truncation keeps the leftmost nLen characters, so "123456789" with nLen 8
				// becomes "12345678". With nLen zero or below, the length test short-circuits and
				// the string is not touched.
				sVal = sVal.Substring( 0, nLen );
			}

			// return the string padded to the left with character sFiller
			// if limitation in length was specified
			if ( sFiller != "" )
			{
                // Only the first character of sFiller is used. Padding runs after truncation, so
                // with a positive nLen the result is exactly nLen long: "12345" with filler "0"
                // and nLen 8 becomes "00012345". With nLen 0, PadLeft returns the string
                // unchanged.
                sVal = sVal.PadLeft(nLen, sFiller[0]);
			}
			
		}

		// -------------------------------------------------------------------------------
		// Format Field using parameters taking from PE_Field
		// PARAMS: 
		//		sVal    -   value of the field string representation
		//		PE_Field	-	field characteristics
	    // -------------------------------------------------------------------------------
		public static void  PE_FormatField( ref string sVal, PE_Field fld )
		{
			// Formats one field from its PE_Field properties: the fill and width are read, then
			// the value is pre-formatted, cut and padded, and post-formatted. Take an hour field
			// holding "480" with fill "0" and width 6. Pre-format gives "8.00" and padding gives
			// "008.00". Under the default payroll code, PE_PostFormatDouble then parses that back
			// to 8 and writes "8.". Any exception is logged, and sVal keeps whatever it held at
			// that point.
			try
			{
				string sP_FixedWidthFill = fld.Properties[PE_PropList.PEProperties.FixedWidthFill];
				// A fill stored between double quotes, such as a quoted single space, has the
				// quotes stripped here, so a blank or other character can be kept in the property.
				// An unquoted fill is used as it stands.
				if ( sP_FixedWidthFill.IndexOf("\"") == 0 && sP_FixedWidthFill.LastIndexOf("\"") == sP_FixedWidthFill.Length - 1 )
				{
					sP_FixedWidthFill = sP_FixedWidthFill.Substring( 1,sP_FixedWidthFill.Length - 2);
				}
				string sFixedWidth = fld.Properties[PE_PropList.PEProperties.FixedWidth];
				// An empty FixedWidth means no width limit (0). A non-numeric width makes Convert
				// throw, which skips all formatting steps and is logged.
				int nLen = sFixedWidth != "" ? Convert.ToInt32(sFixedWidth) : 0;

				// perform pre-format action
                // this must occur before the field is cut off to the allowed length
                // otherwise the determgination of what is missing is off
				PE_PreformatField( ref sVal,fld );
                
				PE_FormatField( ref sVal,sP_FixedWidthFill,nLen );

				// perform post-format action
				PE_PostFormatField( ref sVal,fld );
			}
			catch(Exception e )
			{
				PelmeviaLogger.Log( WtLogLevel.Fatal, e.Message );
			}

		}		

		// -------------------------------------------------------------------------------
		// Format the two-field pair taking into account format rules
		// The second field will be formatted using Fields 1 and 2
		// PARAMS:
		//		s1			-	first element value string
		//		s2			-	second element value string
		//		PE_Field	-	object describing the structure of the field
		// -------------------------------------------------------------------------------
		public static void PE_FormatPairField( ref string s1, ref string s2, PE_Field fld )
		{
			// Formats a pair of values that share one PE_Field. Each value takes its own width and
			// fill: FixedWidth1 and FixedWidthFill1 for s1, FixedWidth2 and FixedWidthFill2 for
			// s2. Unlike the single-value overload, these fills are used as stored, without
			// stripping quotes.
			try
			{
				string sP_FixedWidthFill1 = fld.Properties[PE_PropList.PEProperties.FixedWidthFill1];
				int nLen1 = fld.Properties[PE_PropList.PEProperties.FixedWidth1] != "" ? Convert.ToInt32(fld.Properties[PE_PropList.PEProperties.FixedWidth1]) : 0;
				
				string sP_FixedWidthFill2 = fld.Properties[PE_PropList.PEProperties.FixedWidthFill2];
				int nLen2 = fld.Properties[PE_PropList.PEProperties.FixedWidth2] != "" ? Convert.ToInt32(fld.Properties[PE_PropList.PEProperties.FixedWidth2]) : 0;

				// Only the second value is pre-formatted, so only s2 is turned from minutes into
				// hours. s1 goes into cut and pad as given.
				PE_PreformatField( ref s2,fld );

				PE_FormatField( ref s1, sP_FixedWidthFill1, nLen1 );
				PE_FormatField( ref s2, sP_FixedWidthFill2, nLen2 );

				// Both post-format calls receive the same field, so the field's name decides the
				// post-format action for s1 and s2 alike.
				PE_PostFormatField( ref s1, fld );
				PE_PostFormatField( ref s2, fld );

			}			
			catch(Exception e )
			{
				PelmeviaLogger.Log( WtLogLevel.Fatal, e.Message );
			}
		}

		// -------------------------------------------------------------------------------
		//	Get Department code of the employee by employee's key
		// PARAMS: 
		//		nKey - employee's key
		// -------------------------------------------------------------------------------
		public static string PE_DepartmentCode( int nKey )
		{
            // Returns the external department code for an employee, or the empty string. The
            // employee must match on key with record_status 1 and status "A". The department found
            // through the employee's DeptId must have record_status 1. If either retrieve fails or
            // throws, the empty default is returned.
            string sRetVal = "";
			try
			{
				WtEmployee emp = new WtEmployee();
				emp.AddKeyField("emp_key");
				emp.EmpKey = nKey;
				emp.AddKeyField("record_status");
				emp.RecordStatus = 1;
				emp.AddKeyField("status");
				emp.Status = "A";
				if ( emp.Retrieve() )
				{
					WtDepartment dept = new WtDepartment();
					dept.AddKeyField("dept_id");
					dept.DeptId = emp.DeptId;
					dept.AddKeyField("record_status");
					dept.RecordStatus = 1;
					if ( dept.Retrieve() )
					{
						sRetVal = dept.DeptExtCode;
					}
				}
			}
			catch(Exception e )
			{
				PelmeviaLogger.Log( WtLogLevel.Fatal, e.Message );
			}
			return sRetVal;
		}

		// -------------------------------------------------------------------------------
		//	Get employee ID of the employee by employee's key
		// PARAMS: 
		//		nKey - employee's key
		// -------------------------------------------------------------------------------
		public static decimal PE_EmployeeId( int nKey )
		{
            // Reads emp_id for the key from the first result row and converts it to decimal. No
            // status filter is applied here, unlike PE_DepartmentCode. No row or an empty emp_id
            // gives 0, and a value Convert cannot parse is logged and also leaves 0.
            decimal dec = 0;
			try
			{

                WtSqlSelect sel = new WtSqlSelect();
                sel.AddFromTable("employee");
                sel.AddSelectColumn("emp_key");
                sel.AddSelectColumn("emp_id");
                sel.AddWhereCriteria( "emp_key","=",nKey);
                WtSqlResults res= sel.ExecuteSql();
                if (res.GetRowCount() > 0)
                 {
                    string sDec = res.GetValueAsString("emp_id", 0);
                    dec = sDec != "" ? Convert.ToDecimal(sDec) : 0;
                 }
		
			}
			catch(Exception e )
			{
				PelmeviaLogger.Log( WtLogLevel.Fatal, e.Message );
			}
			return dec;
		}


		// -------------------------------------------------------------------------------
		//	Get employee name of the employee by employee's key
		// PARAMS: 
		//		nKey - employee's key
		// -------------------------------------------------------------------------------
		public static string PE_EmployeeName( int nKey )
		{
            // Builds the name as last, first, middle, separated by single spaces and skipping
            // empty parts. For example, last "Smith", first "John" and an empty middle give "Smith
            // John". With an empty last name the result starts with the separating space, as in "
            // John". No matching employee gives the empty string.
            string sRetVal = string.Empty;
			try
			{

                WtSqlSelect sel = new WtSqlSelect();
                sel.AddFromTable("employee");
                sel.AddSelectColumn("emp_key");
                sel.AddSelectColumn("emp_id");
                sel.AddSelectColumn("emp_fname");
                sel.AddSelectColumn("emp_lname");
                sel.AddSelectColumn("emp_mname");
                sel.AddWhereCriteria("emp_key", "=", nKey);
                WtSqlResults res = sel.ExecuteSql();
                if (res.GetRowCount() > 0)
                {
                    if (!string.IsNullOrEmpty(res.GetValueAsString("emp_lname", 0)))
                        sRetVal = res.GetValueAsString("emp_lname", 0);
                    

                    if (!string.IsNullOrEmpty(res.GetValueAsString("emp_fname", 0)))
                    {
                        sRetVal += " ";
                        sRetVal += res.GetValueAsString("emp_fname", 0);
                    }

                    if (!string.IsNullOrEmpty(res.GetValueAsString("emp_mname", 0)))
                    {
                        sRetVal += " ";
                        sRetVal += res.GetValueAsString("emp_mname", 0);
                    }
                }
			}
			catch(Exception e )
			{
				PelmeviaLogger.Log( WtLogLevel.Fatal, e.Message );
			}
			return sRetVal;
		}

		// -------------------------------------------------------------------------------
		//	Get Hours Scheduled for the Day
		// PARAMS: 
		//		nGrpId	-	Employee's group
		//		day		-	The day for which to extract scheduled hours
		// -------------------------------------------------------------------------------
		public static int PE_Scheduled_Hrs_Day( decimal nGrpId,DateTime day )
		{
			// Returns scheduled minutes, not hours, for one day of the group's weekly schedule,
			// taken from TotalMinutes of the span between that day's start and end columns. Only a
			// group row with record_status 1 counts. No row, an empty column pair, or any
			// exception gives 0.
			int nSchedHours = 0;
			try
			{
                WtSqlSelect sel = new WtSqlSelect();
                sel.AddFromTable("groups");
                sel.AddSelectColumn("grp_id");
                sel.AddSelectColumn("grp_start1");
                sel.AddSelectColumn("grp_end1");
                sel.AddSelectColumn("grp_start2");
                sel.AddSelectColumn("grp_end2");
                sel.AddSelectColumn("grp_start3");
                sel.AddSelectColumn("grp_end3");
                sel.AddSelectColumn("grp_start4");
                sel.AddSelectColumn("grp_end4");
                sel.AddSelectColumn("grp_start5");
                sel.AddSelectColumn("grp_end5");
                sel.AddSelectColumn("grp_start6");
                sel.AddSelectColumn("grp_end6");
                sel.AddSelectColumn("grp_start7");
                sel.AddSelectColumn("grp_end7");
                sel.AddSelectColumn("record_status");
                sel.AddWhereCriteria( "grp_id","=",nGrpId);
                sel.AddWhereCriteria("record_status", "=", 1);
                WtSqlResults res= sel.ExecuteSql();
                if (res.GetRowCount() > 0)
                {
                    // DayOfWeek counts Sunday as 0. The system's first weekday is subtracted
                    // (round the week) to get the schedule slot 1 to 7.
                    int nDayOfWeek = (((int)day.DayOfWeek) - global::PelmeviaTime.Members.m_Globals.Sys1stDay + 7) % 7;
                    TimeSpan dayTimePeriod = new TimeSpan(0);
                    // The wrapped index is always in 0 to 6. With Sys1stDay 1, a Monday gives (1 -
                    // 1 + 7) % 7 = 0 and a Sunday gives (0 - 1 + 7) % 7 = 6. The matching
                    // UserDayOfWeek case picks one of the seven column pairs, and a value with no
                    // case leaves the span at zero.
                    switch (nDayOfWeek)
                    {
                        case (int)UserDayOfWeek.Mon:
                            {
                                string sGrpStart1 = res.GetValueAsString("grp_start1", 0);
                                string sGrpEnd1 = res.GetValueAsString("grp_end1", 0);
                                dayTimePeriod = GetTimeSpanBetween(sGrpStart1, sGrpEnd1);
                                break;
                            }
                        case (int)UserDayOfWeek.Tue:
                            {
                                string sGrpStart2 = res.GetValueAsString("grp_start2", 0);
                                string sGrpEnd2 = res.GetValueAsString("grp_end2", 0);
                                dayTimePeriod = GetTimeSpanBetween(sGrpStart2, sGrpEnd2);
                                break;
                            }
                        case (int)UserDayOfWeek.Wed:
                            {
                                string sGrpStart3 = res.GetValueAsString("grp_start3", 0);
                                string sGrpEnd3 = res.GetValueAsString("grp_end3", 0);
                                dayTimePeriod = GetTimeSpanBetween(sGrpStart3, sGrpEnd3);
                                break;
                            }
                        case (int)UserDayOfWeek.Thu:
                            {
                                string sGrpStart4 = res.GetValueAsString("grp_start4", 0);
                                string sGrpEnd4 = res.GetValueAsString("grp_end4", 0);
                                dayTimePeriod = GetTimeSpanBetween(sGrpStart4, sGrpEnd4);
                                break;
                            }
                        case (int)UserDayOfWeek.Fri:
                            {
                                string sGrpStart5 = res.GetValueAsString("grp_start5", 0);
                                string sGrpEnd5 = res.GetValueAsString("grp_end5", 0);
                                dayTimePeriod = GetTimeSpanBetween(sGrpStart5, sGrpEnd5);
                                break;
                            }
                        case (int)UserDayOfWeek.Sat:
                            {
                                string sGrpStart6 = res.GetValueAsString("grp_start6", 0);
                                string sGrpEnd6 = res.GetValueAsString("grp_end6", 0);
                                dayTimePeriod = GetTimeSpanBetween(sGrpStart6, sGrpEnd6);
                                break;
                            }
                        case (int)UserDayOfWeek.Sun:
                            {
                                string sGrpStart7 = res.GetValueAsString("grp_start7", 0);
                                string sGrpEnd7 = res.GetValueAsString("grp_end7", 0);
                                dayTimePeriod = GetTimeSpanBetween(sGrpStart7, sGrpEnd7);
                                break;
                            }
                    }
                    // The cast truncates TotalMinutes, so any seconds are dropped: a span of 8 h 0
                    // min 30 s counts as 480.
                    nSchedHours = (int)dayTimePeriod.TotalMinutes;
                }
			}
			catch(Exception e )
			{
				PelmeviaLogger.Log( WtLogLevel.Fatal, e.Message );
			}
			return nSchedHours;
		}

        /// <summary>
        /// Returns the span from a start time string to an end time string. An empty string, or a
        /// value whose year is 1900, counts as unset, and if either is unset the span is zero. Both
        /// values go through EqualizeDate before they are compared. When the start is later than
        /// the end, the span is split at midnight using fixed anchors in year 1900: the part from
        /// the start to the end of the anchor day, plus the part from the anchor day's start to the
        /// end.
        /// </summary>
        private static TimeSpan GetTimeSpanBetween(string sGrpStart1, string sGrpEnd1)
        {
             TimeSpan retval = new TimeSpan(0);

            DateTime schedStart = sGrpStart1 != "" ? Convert.ToDateTime(sGrpStart1) : new DateTime(1900, 1, 1);
            DateTime schedEnd = sGrpEnd1 != "" ? Convert.ToDateTime(sGrpEnd1) : new DateTime(1900, 1, 1);
            if (schedStart.Year != 1900 && schedEnd.Year != 1900)
            {
                DateTime nSchedStart = global::PelmeviaTime.Members.EqualizeDate(schedStart);
                DateTime nSchedEnd = global::PelmeviaTime.Members.EqualizeDate(schedEnd);

                if (nSchedStart > nSchedEnd)
                {
                    DateTime nSchedStartDayEnd = new DateTime(1900, 1, 1, 23, 59, 59);
                    // Take the times of day 22:00 and 06:00 on the anchor day. 23:59:59 minus
                    // 21:59:59 is 2 hours, and 06:00 minus 00:00 is 6 hours, 8 hours in all.
                    // Taking one second off the start makes the first part reach midnight rather
                    // than stopping one second short of it.
                    retval = nSchedStartDayEnd - (nSchedStart.AddSeconds(-1));

                    DateTime nSchedEndDayStart = new DateTime(1900, 1, 1, 0, 0, 0);
                    TimeSpan timeToAdd = nSchedEnd - nSchedEndDayStart;

                    retval = retval + timeToAdd;
                }
                else
                {
                    // Equal start and end give zero, so a day whose start equals its end counts as
                    // unscheduled.
                    retval = (nSchedEnd - nSchedStart);
                }
            }
            return retval;
        }

        // Obsolete 9/19/2005: incorrectly processed overnight schedules
		// Get Hours Scheduled for the Day - reides on groups start/end to be equal not to inlude night hours inadvertently
		// PARAMS: 
		//		nGrpId	-	Employee's group
		//		day		-	The day for which to extract scheduled hours

		public static int PE_Scheduled_Hrs_Day_OLDCODE( decimal nGrpId,DateTime day )
		{
			// Older per-day schedule lookup through the WtGroups record. The day index is the
			// weekday minus Sys1stDay with no wrap, so a weekday before the system first day gives
			// a negative number, such as -1 for a Sunday when Sys1stDay is 1. Each case takes
			// GrpEndN minus GrpStartN as stored, only when the start's year is not 1900, and the
			// result is in minutes.
			int nSchedHours = 0;

			try
			{
				WtGroups grpSched = new WtGroups();
				grpSched.AddKeyField("grp_id");
				grpSched.GrpId = nGrpId;
				if ( grpSched.Retrieve() )
				{

					int nDayOfWeek = (((int)day.DayOfWeek) - global::PelmeviaTime.Members.m_Globals.Sys1stDay);

					TimeSpan dayTimePeriod = new TimeSpan(0);
					switch ( nDayOfWeek )
					{
						case (int)UserDayOfWeek.Mon:
							if ( grpSched.GrpStart1.Date.Year != 1900 )
								if ( grpSched.GrpStart1.Date.Year != 1900 )
									dayTimePeriod = grpSched.GrpEnd1 - grpSched.GrpStart1;
							
							break;
							
						case (int)UserDayOfWeek.Tue:
							if ( grpSched.GrpStart2.Date.Year != 1900 )
								if ( grpSched.GrpStart2.Date.Year != 1900 )
									dayTimePeriod = grpSched.GrpEnd2 - grpSched.GrpStart2;
							break;
						
						case (int)UserDayOfWeek.Wed:
							if ( grpSched.GrpStart3.Date.Year != 1900 )
								if ( grpSched.GrpStart3.Date.Year != 1900 )
									dayTimePeriod = grpSched.GrpEnd3 - grpSched.GrpStart3;
							break;
						case (int)UserDayOfWeek.Thu:
							if ( grpSched.GrpStart4.Date.Year != 1900 )
								if ( grpSched.GrpStart4.Date.Year != 1900 )
									dayTimePeriod = grpSched.GrpEnd4 - grpSched.GrpStart4;
							break;
						case (int)UserDayOfWeek.Fri:
							if ( grpSched.GrpStart5.Date.Year != 1900 )
								if ( grpSched.GrpStart5.Date.Year != 1900 )
									dayTimePeriod = grpSched.GrpEnd5 - grpSched.GrpStart5;
							break;
						case (int)UserDayOfWeek.Sat:
							if ( grpSched.GrpStart6.Date.Year != 1900 )
								if ( grpSched.GrpStart6.Date.Year != 1900 )
									dayTimePeriod = grpSched.GrpEnd6 - grpSched.GrpStart6;
							break;
						case (int)UserDayOfWeek.Sun:
							if ( grpSched.GrpStart7.Date.Year != 1900 )
								if ( grpSched.GrpStart7.Date.Year != 1900 )
									dayTimePeriod = grpSched.GrpEnd7 - grpSched.GrpStart7;
							break;
					}
					nSchedHours = (int)dayTimePeriod.TotalMinutes;
				}
			}
			catch(Exception e )
			{
				PelmeviaLogger.Log( WtLogLevel.Fatal, e.Message );
			}
			return nSchedHours;
		}

		// -------------------------------------------------------------------------------
		//	Get Hours Scheduled for PayPeriod
		// PARAMS: 
		//		dateFrom	-	Beginning of PayPeriod
		//		dateTo		-	End of PayPeriod
		//		grpId		-	Employee's group
		// -------------------------------------------------------------------------------
		public static int PE_Scheduled_Hrs_PP( DateTime dateFrom, DateTime dateTo, decimal grpId )
		{
			// Sums scheduled minutes over every calendar day from dateFrom.Date to dateTo.Date,
			// both inclusive. It uses the same weekday wrap and GetTimeSpanBetween as
			// PE_Scheduled_Hrs_Day. The group query filters on grp_id only, with no record_status
			// test. A range with dateTo before dateFrom runs no iterations and gives 0.
			int nSchedHours = 0;

			try
			{
                WtSqlSelect sel = new WtSqlSelect();
                sel.AddFromTable("groups");
                sel.AddSelectColumn("grp_id");
                sel.AddSelectColumn("grp_start1");
                sel.AddSelectColumn("grp_end1");
                sel.AddSelectColumn("grp_start2");
                sel.AddSelectColumn("grp_end2");
                sel.AddSelectColumn("grp_start3");
                sel.AddSelectColumn("grp_end3");
                sel.AddSelectColumn("grp_start4");
                sel.AddSelectColumn("grp_end4");
                sel.AddSelectColumn("grp_start5");
                sel.AddSelectColumn("grp_end5");
                sel.AddSelectColumn("grp_start6");
                sel.AddSelectColumn("grp_end6");
                sel.AddSelectColumn("grp_start7");
                sel.AddSelectColumn("grp_end7");

                sel.AddWhereCriteria("grp_id", "=", grpId);

                WtSqlResults res = sel.ExecuteSql();
                if (res.GetRowCount() > 0)
                {
                    // The group row is fetched once and reused for every day. Take a 14-day range
                    // starting on a Monday, with 480 minutes on each weekday and empty weekend
                    // columns: the total is 10 × 480 = 4800.
                    for (DateTime dtDays = dateFrom.Date; dtDays <= dateTo.Date; dtDays = dtDays.AddDays(1))
                    {
                        int nDayOfWeek = (((int)dtDays.DayOfWeek) - global::PelmeviaTime.Members.m_Globals.Sys1stDay + 7) % 7;

                        TimeSpan dayTimePeriod = new TimeSpan(0);
                        string sGrpStart1, sGrpEnd1, sGrpStart2, sGrpEnd2, sGrpStart3, sGrpEnd3, sGrpStart4, sGrpEnd4, sGrpStart5, sGrpEnd5, sGrpStart6, sGrpEnd6, sGrpStart7, sGrpEnd7;
                        
                        switch (nDayOfWeek)
                        {
                            case (int)UserDayOfWeek.Mon:
                                {
                                    sGrpStart1 = res.GetValueAsString("grp_start1", 0);
                                    sGrpEnd1 = res.GetValueAsString("grp_end1", 0);
                                    dayTimePeriod = GetTimeSpanBetween(sGrpStart1, sGrpEnd1);
                                    break;
                                }
                            case (int)UserDayOfWeek.Tue:
                                {
                                    sGrpStart2 = res.GetValueAsString("grp_start2", 0);
                                    sGrpEnd2 = res.GetValueAsString("grp_end2", 0);
                                    dayTimePeriod = GetTimeSpanBetween(sGrpStart2, sGrpEnd2);
                                    break;
                                }
                            case (int)UserDayOfWeek.Wed:
                                {
                                    sGrpStart3 = res.GetValueAsString("grp_start3", 0);
                                    sGrpEnd3 = res.GetValueAsString("grp_end3", 0); 
                                    dayTimePeriod = GetTimeSpanBetween(sGrpStart3, sGrpEnd3);
                                    break;
                                }
                            case (int)UserDayOfWeek.Thu:
                                {
                                    sGrpStart4 = res.GetValueAsString("grp_start4", 0);
                                    sGrpEnd4 = res.GetValueAsString("grp_end4", 0);
                                    dayTimePeriod = GetTimeSpanBetween(sGrpStart4, sGrpEnd4);
                                    break;
                                }
                            case (int)UserDayOfWeek.Fri:
                                {
                                    sGrpStart5 = res.GetValueAsString("grp_start5", 0);
                                    sGrpEnd5 = res.GetValueAsString("grp_end5", 0);
                                    dayTimePeriod = GetTimeSpanBetween(sGrpStart5, sGrpEnd5);
                                    break;
                                }
                            case (int)UserDayOfWeek.Sat:
                                {
                                    sGrpStart6 = res.GetValueAsString("grp_start6", 0);
                                    sGrpEnd6 = res.GetValueAsString("grp_end6", 0);
                                    dayTimePeriod = GetTimeSpanBetween(sGrpStart6, sGrpEnd6);
                                    break;
                                }
                            case (int)UserDayOfWeek.Sun:
                                {
                                    sGrpStart7 = res.GetValueAsString("grp_start7", 0);
                                    sGrpEnd7 = res.GetValueAsString("grp_end7", 0);
                                    dayTimePeriod = GetTimeSpanBetween(sGrpStart7, sGrpEnd7);
                                    break;
                                }
                        }

                        // If a bad time string makes Convert throw on a later day, the catch
                        // returns the minutes summed up to that day, not zero.
                        nSchedHours += (int)dayTimePeriod.TotalMinutes;
                    }
                }
			}
			catch(Exception e )
			{
				PelmeviaLogger.Log( WtLogLevel.Fatal, e.Message );
			}
			return nSchedHours;
		}


		// -------------------------------------------------------------------------------
		//	Get Paid Absence Hours
		// PARAMS: 
		//		empKey	-	Employee key
		//		dtFrom	-	First day of the PayPeriod
		//		dtTo	-	Last day of the PayPeriod
		//		htPcHrs	-	Hashtable containing hours for each payroll code 
		//	RETURNS
		//		nothing
		// -------------------------------------------------------------------------------
		public static void PE_PaidAbsenceHoursPerPP( int empKey,DateTime dtFrom, DateTime dtTo, ref Hashtable htPcHrs)
		{
			// Adds paid absence minutes for the range into htPcHrs, keyed by payroll code string.
			// An absence counts only when its absent code is found with AbsPaid equal to
			// BoolYN.Yes, and its pay code maps to a payroll code row with record_status 1 and a
			// non-empty PaycdPayrollCd. The table is not cleared first, so existing entries are
			// added to. Those entries must be boxed ints, or the cast throws and the remaining
			// rows are skipped.
			try
			{
                WtSqlSelect sel = new WtSqlSelect();
                sel.AddFromTable("absences");
                sel.AddSelectColumn("absence_date");
                sel.AddSelectColumn("absence_id");
                sel.AddSelectColumn("absence_time");
                sel.AddSelectColumn("absence_code");
                sel.AddWhereCriteria("emp_key", "=", empKey);
                sel.AddWhereCriteria("record_status", "=", "1");
                sel.AddWhereCriteria("absence_date", ">=", dtFrom.Date);
                sel.AddWhereCriteria("absence_date", "<=", dtTo.Date);
                sel.SetOrderBy("absence_date");

                WtSqlResults res = sel.ExecuteSql();
                for ( int i = 0; i < res.GetRowCount(); i++ )
                {
                    string sMinutes = res.GetValueAsString("absence_time", i);
                    int nMinutes = sMinutes != "" ? Convert.ToInt32(sMinutes) : 0;
                    string sCode = res.GetValueAsString("absence_code", i);
                    int nCode = sCode != "" ? Convert.ToInt32(sCode) : 0;
                
                    WtAbsentCodes absCode = new WtAbsentCodes();
                    absCode.AddKeyField("abs_code");
                    absCode.AbsCode = nCode;
                    if ( absCode.Retrieve() )
				    {
					    int payCode = absCode.AbsPayCode;
					    if ( absCode.AbsPaid == (int)BoolYN.Yes )
					    {
						    WtPayrollCodes payroll = new WtPayrollCodes();
						    payroll.AddKeyField("paycd_id");
						    payroll.AddKeyField("record_status");
						    payroll.RecordStatus = 1;
						    payroll.PaycdId =  payCode;
						    if ( payroll.Retrieve() )
						    {
							    string sPC = payroll.PaycdPayrollCd;
							    if ( sPC != "" )
							    {
								    if ( htPcHrs.ContainsKey( sPC ) )
								    {
									    int nHrs = (int)htPcHrs[sPC];
									    // Absences of 240 and 120 minutes under the same payroll
									    // code leave 360 in that entry; the values are minutes,
									    // not hours.
									    htPcHrs[sPC] = nHrs + nMinutes;
								    }
								    else
								    {
									    htPcHrs.Add( sPC,nMinutes );
								    }
							    }
						    }
					    }
				    }
                }
			}
			catch(Exception e )
			{
				PelmeviaLogger.Log( WtLogLevel.Fatal, e.Message );
			}
		}


		// -------------------------------------------------------------------------------
		//	Format time stored in minutes into string representation of decimal time hours
		// PARAMS: 
		//		sVal	-	String representation of integer value containing time in minutes
		//	RETURN:
		//		string representation of time as the decimal number of hours
		// -------------------------------------------------------------------------------
		public static string PE_FormatTime(
			string sVal )
		{
			// Turns a minute count into decimal hours through the "F" format, so "450" becomes
			// "7.50" and "480" becomes "8.00". The input is the default result, so a value Convert
			// cannot parse, including the empty string, is logged and returned unchanged. A null
			// input converts to 0 and gives "0.00".
			string sRetVal = sVal;
			try
			{
				double dVal = Convert.ToDouble(sVal);
				sRetVal = (dVal/60.00).ToString("F");
			}
			catch( Exception e )
			{
				PelmeviaLogger.Log( WtLogLevel.Fatal, e.Message );
			}
			return sRetVal;
		}


		// -------------------------------------------------------------------------------
		//	Prepare decimal time hours for export; decmimal time hours should contain
		//  a mandatory dot in the end of the whole number part
        /// We need EZLabor to import hours in such a way that '8.' will be imported as 8 
		// PARAMS: 
		//		sVal	-	String representation of decimal number of time hours
		// -------------------------------------------------------------------------------
		public static void PE_PostFormatDouble(
			ref string sVal)
		{
			// Adjusts decimal-hours text for the import format picked by m_sPayollCode. For "B"
			// the dot is removed and a zero appended, so "7.50" becomes "7500" and "8.00" becomes
			// "8000"; text without a dot is left alone. For every other code, a zero value becomes
			// empty. Then, except under "P", "X" and "T", a whole number gets a trailing dot, so
			// "8.00" becomes "8." while "7.50" stays. Text that does not parse is left as is.
			try
			{
				if ( m_sPayollCode != "B" )
				{
					double dbl = Convert.ToDouble(sVal);
					if ( dbl == 0.00 )
						sVal = "";
					else
						if ( m_sPayollCode != "P" 
							&& m_sPayollCode != "X" 
							&& m_sPayollCode != "T" )
					{
						// The cast truncates toward zero, so the value is whole only when the
						// truncated number equals it: 8.0 passes, while 7.5 becomes 7 and fails.
						int nDIgits = (int) dbl;
						double dblDigits = nDIgits;
						if ( dblDigits == dbl )
							sVal = nDIgits.ToString() + ".";
					}
				}
				else
				{
                    // get rid of the decimalbecause QB doesn't take that as adeimal time
                    if (sVal.IndexOf(".") >= 0)
                    {
                        sVal = sVal.Replace(".", "") + "0";
                    }
                }
                    
			}
			catch( Exception )
			{
				// a value that is not a number is left as it is
			}
		}


		// -------------------------------------------------------------------------------
		//	Perform special post-format actions for each field type
		// PARAMS: 
		//		sVal	-	field value
		//		fld		-	description of the field containg the value.
		// -------------------------------------------------------------------------------
		public static void PE_PostFormatField(
			ref string sVal,
			PE_Field fld
			)
		{
			// Applies the post-format step picked by the field name, after cut and pad. Hour
			// fields go through PE_PostFormatDouble; these are the same set that PE_PreformatField
			// converts with PE_FormatTime. EmployeeName is re-trimmed, and every other field is
			// left unchanged.
			try
			{
				PE_FieldList.PEFields pef = PE_FieldList.PEFieldFromString(fld.Properties[PE_PropList.PEProperties.FieldName]);
				
				switch ( pef )
				{
					case PE_FieldList.PEFields.Sch_Hrs_PP:
						PE_PostFormatDouble( ref sVal );
						break;

					case PE_FieldList.PEFields.Sch_Hrs_Day:
						PE_PostFormatDouble( ref sVal );
						break;

					case PE_FieldList.PEFields.EmployeeName:
						{
						// Needed for proper importing of the Employee Name when Employee ID's are not specified
						int nLen = sVal.Length;
						// Trimming both ends and then right-padding to the original length moves
						// leading blanks to the end but keeps the width. So "  Smith " (8
						// characters) becomes "Smith" followed by three spaces.
						string sTrimmed = sVal.Trim();
						sVal = sTrimmed.PadRight(nLen);
						}
						break;

					case PE_FieldList.PEFields.IteratorElem_CodeHours:
						PE_PostFormatDouble( ref sVal );
						break;

					case PE_FieldList.PEFields.Reg_Hrs_PP:
						PE_PostFormatDouble( ref sVal );
						break;

					case PE_FieldList.PEFields.OT_Hrs_PP:
						PE_PostFormatDouble( ref sVal );
						break;

					case PE_FieldList.PEFields.OT2_Hrs_PP:
						PE_PostFormatDouble( ref sVal );
						break;

					case PE_FieldList.PEFields.Reg_Hrs_Day:
						PE_PostFormatDouble( ref sVal );
						break;

					case PE_FieldList.PEFields.OT_Hrs_Day:
						PE_PostFormatDouble( ref sVal );
						break;

					case PE_FieldList.PEFields.OT2_Hrs_Day:
						PE_PostFormatDouble( ref sVal );
						break;

					case PE_FieldList.PEFields.Abs_Hrs_PP:
						PE_PostFormatDouble( ref sVal );
						break;

					case PE_FieldList.PEFields.Abs_Hrs_Day:
						PE_PostFormatDouble( ref sVal );
						break;

					case PE_FieldList.PEFields.AbsencesPerPayPeriod:
						PE_PostFormatDouble( ref sVal );
						break;

					case PE_FieldList.PEFields.EZPayAbsencesPerPayPeriod:
						PE_PostFormatDouble( ref sVal );
						break;

					case PE_FieldList.PEFields.PaidAbsencesPerPayPeriod:
						PE_PostFormatDouble( ref sVal );
						break;

					case PE_FieldList.PEFields.GenericAbsencePerPayPeriod:
						PE_PostFormatDouble( ref sVal );
						break;
					
					default:
						//do nothing
						break;
				}

			}
			catch( Exception e )
			{
				PelmeviaLogger.Log( WtLogLevel.Fatal, e.Message );
			}
		}


		// -------------------------------------------------------------------------------
		//	Perform special pre-format actions for each field type
		// PARAMS: 
		//		sVal	-	field value
		//		fld		-	description of the field containg the value.
		// -------------------------------------------------------------------------------
		public static void PE_PreformatField(
			ref string sVal,
			PE_Field fld
			)
		{
			// Applies the step that must come before cut and pad: for each hour field,
			// PE_FormatTime turns the stored minutes into decimal hours, so "90" becomes "1.50".
			// All other fields pass through unchanged. PE_PostFormatDouble, which runs on these
			// same fields afterwards, parses the decimal text this step produces.
			try
			{
				PE_FieldList.PEFields pef = PE_FieldList.PEFieldFromString(fld.Properties[PE_PropList.PEProperties.FieldName]);
				switch ( pef )
				{
					case PE_FieldList.PEFields.Sch_Hrs_PP:
						sVal = PE_FormatTime( sVal );
						break;

					case PE_FieldList.PEFields.IteratorElem_CodeHours:
						sVal = PE_FormatTime( sVal );
						break;

					case PE_FieldList.PEFields.Sch_Hrs_Day:
						sVal = PE_FormatTime( sVal );
						break;

					case PE_FieldList.PEFields.Reg_Hrs_PP:
						sVal = PE_FormatTime( sVal );
						break;

					case PE_FieldList.PEFields.OT_Hrs_PP:
						sVal = PE_FormatTime( sVal );
						break;
					
					case PE_FieldList.PEFields.OT2_Hrs_PP:
						sVal = PE_FormatTime( sVal );
						break;

					case PE_FieldList.PEFields.Reg_Hrs_Day:
						sVal = PE_FormatTime( sVal );
						break;

					case PE_FieldList.PEFields.OT_Hrs_Day:
						sVal = PE_FormatTime( sVal );
						break;
	
					case PE_FieldList.PEFields.OT2_Hrs_Day:
						sVal = PE_FormatTime( sVal );
						break;

					case PE_FieldList.PEFields.Abs_Hrs_PP:
						sVal = PE_FormatTime( sVal );
						break;

					case PE_FieldList.PEFields.Abs_Hrs_Day:
						sVal = PE_FormatTime( sVal );
						break;

					case PE_FieldList.PEFields.AbsencesPerPayPeriod:
						sVal = PE_FormatTime( sVal );
						break;

					case PE_FieldList.PEFields.EZPayAbsencesPerPayPeriod:
						sVal = PE_FormatTime( sVal );
						break;

					case PE_FieldList.PEFields.PaidAbsencesPerPayPeriod:
						sVal = PE_FormatTime( sVal );
						break;

					case PE_FieldList.PEFields.GenericAbsencePerPayPeriod:
						sVal = PE_FormatTime( sVal );
						break;
					
					default:
						//do nothing
						break;
				}
			}
			catch( Exception e )
			{
				PelmeviaLogger.Log( WtLogLevel.Fatal, e.Message );
			}
		}

		// -------------------------------------------------------------------------------
		//	Collect codes and organized hashtable for quick access when exporting data 
		// PARAMS: 
		//		empkey	-	Employee key
		//		dtFrom	-	First day of the PayPeriod
		//		dtTo	-	Last day of the PayPeriod
		//		htCodes	-	Codes corresponding to the Hours stored in variable htHours with the same index
		//		htHours	-	Hours corresponding to the Pay Codes stored in variable htHours with the same index
        //      oGrp    -   Employee Group record
		// -------------------------------------------------------------------------------
		public static bool PE_CollectCodesAndHours_AndSumPerPayCodePerEmp(int empkey, DateTime dtFrom,DateTime dtTo,ref Queue<string> htCodes, ref Queue<double> htHours,WtGroups oGrp )
		{
			// Collects paid time for the period summed per payroll code, so each code appears once
			// in the queues. The group's regular, OT and OT2 code strings come from
			// PE_PayrollCode; codes it cannot find stay empty, and their minutes are kept under
			// the empty key. The two queues are parallel, with each code enqueued together with
			// its minutes, so callers must dequeue them in pairs. Returns true when at least one
			// timecard row was read.
			bool bHasData = false;
			try
			{
                Dictionary<string, double> htCodesForHours = new Dictionary<string, double>();

				double dAbsHours = 0;
                string sCodeForRegularHours = string.Empty;
                string sCodeForOt1 = string.Empty;
                string sCodeForOt2 = string.Empty;

                // This call reads m_sPayollCode, so under "B" the keys for regular and overtime
                // minutes are the raw group code ids rather than payroll code strings.
                PE_PayrollCode((int)oGrp.GrpId, ref sCodeForRegularHours, ref sCodeForOt1, ref sCodeForOt2);

                WtSqlSelect sel = new WtSqlSelect();
                sel.AddFromTable("timecards");
                sel.AddSelectColumn("tc_emp");
                sel.AddSelectColumn("tc_date");
                sel.AddSelectColumn("tc_reg_hrs");
                sel.AddSelectColumn("tc_ovt_hrs");
                sel.AddSelectColumn("tc_ovt2_hrs");
                sel.AddSelectColumn("tc_oth_hrs");
                sel.AddSelectColumn("tc_other_code");
                sel.AddWhereCriteria("tc_emp", "=", empkey);
                // The timecard date column is compared in its stored form, so the bounds go
                // through DateTimeToTcDate. The absence_date criteria below are given DateTime
                // values instead.
                sel.AddWhereCriteria("tc_date", ">=", global::PelmeviaTime.Members.DateTimeToTcDate(dtFrom.Date), true);
                sel.AddWhereCriteria("tc_date", "<=", global::PelmeviaTime.Members.DateTimeToTcDate(dtTo.Date), true);

                WtSqlResults res= sel.ExecuteSql();

                for (int i = 0; i < res.GetRowCount(); i++)
                {
                    string sRegHrs = res.GetValueAsString("tc_reg_hrs", i);
                    int nRegHrs = sRegHrs != "" ? Convert.ToInt32(sRegHrs) : 0;

                    string sOthHrs = res.GetValueAsString("tc_oth_hrs", i);
                    int nOthHrs = sOthHrs != "" ? Convert.ToInt32(sOthHrs) : 0;

                    if (nRegHrs > 0)
                    {

                        // Regular minutes are reduced by the timecard's other-hours minutes and
                        // kept only when the result is positive. For example, 480 regular with 120
                        // other adds 360, while 120 regular with 120 other adds nothing.
                        int tcRegHrsMinusAbs = nRegHrs - nOthHrs;
                        if (tcRegHrsMinusAbs > 0)
                        {
                            if (htCodesForHours.ContainsKey(sCodeForRegularHours))
                                htCodesForHours[sCodeForRegularHours] += (tcRegHrsMinusAbs);
                            else
                                htCodesForHours.Add(sCodeForRegularHours, tcRegHrsMinusAbs);
                        }
                    }

                    string sOtHrs = res.GetValueAsString("tc_ovt_hrs", i);
                    int nOtHrs = sOtHrs != "" ? Convert.ToInt32(sOtHrs) : 0;
                    if (nOtHrs > 0)
                    {
                        if (htCodesForHours.ContainsKey(sCodeForOt1))
                            htCodesForHours[sCodeForOt1] += (nOtHrs);
                        else
                            htCodesForHours.Add(sCodeForOt1, nOtHrs);
                    }
                    string sOtHrs2 = res.GetValueAsString("tc_ovt2_hrs", i);
                    int nOtHrs2 = sOtHrs2 != "" ? Convert.ToInt32(sOtHrs2) : 0;
                    if (nOtHrs2 > 0)
                    {
                        if (htCodesForHours.ContainsKey(sCodeForOt2))
                            htCodesForHours[sCodeForOt2] += (nOtHrs2);
                        else
                            htCodesForHours.Add(sCodeForOt2, nOtHrs2);
                    }

                    // Paid absence minutes for this timecard's date are summed here. Each is added
                    // under its own payroll code, and the day's sum is compared with the regular
                    // minutes below.
                    double nMinusAbs = 0;

                    // Retrieve absences for the employee
                    WtSqlSelect absences = new WtSqlSelect();
                    absences.AddFromTable("absences");
                    absences.AddSelectColumn("absence_date");
                    absences.AddSelectColumn("absence_id");
                    absences.AddSelectColumn("absence_time");
                    absences.AddSelectColumn("absence_code");
                    absences.AddWhereCriteria("emp_key", "=", empkey);
                    absences.AddWhereCriteria("record_status", "=", "1");
                    // Absences are matched to this timecard through its own tc_date, so a paid
                    // absence on a day with no timecard row is not collected.
                    absences.AddWhereCriteria("absence_date", "=", global::PelmeviaTime.Members.TcDateToDateTime(res.GetValueAsString("tc_date", i)));
                    absences.SetOrderBy("absence_date");

                    WtSqlResults minusAbs = absences.ExecuteSql();
                    for (int x = 0; x < minusAbs.GetRowCount(); x++)
                    {
                        string sMinutes = minusAbs.GetValueAsString("absence_time", x);
                        int nMinutes = sMinutes != "" ? Convert.ToInt32(sMinutes) : 0;
                        string sCode = minusAbs.GetValueAsString("absence_code", x);
                        int nCode = sCode != "" ? Convert.ToInt32(sCode) : 0;

                        WtAbsentCodes absCode = new WtAbsentCodes();
                        absCode.AddKeyField("abs_code");
                        absCode.AbsCode = nCode;
                        if (absCode.Retrieve())
                        {
                            int payCode = absCode.AbsPayCode;
                            if (absCode.AbsPaid == (int)BoolYN.Yes)
                            {
                                WtPayrollCodes payroll = new WtPayrollCodes();
                                payroll.AddKeyField("paycd_id");
                                payroll.AddKeyField("record_status");
                                payroll.RecordStatus = 1;
                                payroll.PaycdId = payCode;
                                if (payroll.Retrieve())
                                {
                                    string sPC = payroll.PaycdPayrollCd;
                                    if (sPC != "")
                                    {
                                        if (htCodesForHours.ContainsKey(sPC))
                                            htCodesForHours[sPC] += (nMinutes);
                                        else
                                            htCodesForHours.Add(sPC, nMinutes);

                                        nMinusAbs += nMinutes;
                                    }

                                }
                            }
                        }
                    }
                    // Only the part of a day's paid absences above its regular minutes is kept.
                    // For example, 540 absence minutes on a day with 480 regular adds 60 to
                    // dAbsHours, while 300 on that day adds nothing.
                    if (nMinusAbs > 0 && nMinusAbs > nRegHrs)
                        dAbsHours += nMinusAbs - nRegHrs;
                    bHasData = true;
                }
                
                // Regular, OT and OT2 entries are enqueued first, in that order, so they come
                // before every absence code.
                if (htCodesForHours.ContainsKey(sCodeForRegularHours))
                {
                    htCodes.Enqueue(sCodeForRegularHours);
                    double dTime = htCodesForHours[sCodeForRegularHours];
                    // The excess absence minutes come off the regular total only when the total is
                    // larger. A regular total of 2400 with 60 excess gives 2340, while a total of
                    // 50 with 60 excess stays 50.
                    if (dAbsHours > 0 && dTime > dAbsHours)
                        dTime -= dAbsHours;
                    htHours.Enqueue(dTime);
                }
                if (htCodesForHours.ContainsKey(sCodeForOt1))
                {
                    double dOt1Time = htCodesForHours[sCodeForOt1];
                    htCodes.Enqueue(sCodeForOt1);
                    htHours.Enqueue(dOt1Time);

                }

                if (htCodesForHours.ContainsKey(sCodeForOt2))
                {
                    double dOt2Time = htCodesForHours[sCodeForOt2];
                    htCodes.Enqueue(sCodeForOt2);
                    htHours.Enqueue(dOt2Time);
                }

                // The remaining codes, which are the absence payroll codes, follow in the
                // dictionary's enumeration order.
                foreach (KeyValuePair<string,double> kvp in htCodesForHours)
                {
                    if (!kvp.Key.Equals(sCodeForRegularHours) && !kvp.Key.Equals(sCodeForOt1) && !kvp.Key.Equals(sCodeForOt2))
                    {
                        double dHours = kvp.Value;
                        htCodes.Enqueue(kvp.Key);
                        htHours.Enqueue(dHours);
                    }
                }
           }
			catch( Exception e )
			{
                PelmeviaLogger.Log(WtLogLevel.Fatal, "Exception in PE_CollectCodesAndHours: " + e.Message);
			}
			return bHasData;
		}

			
		// -------------------------------------------------------------------------------
		//	Collect codes and organized hashtable for quick access when exporting data 
		// PARAMS: 
		//		empkey	-	Employee key
		//		dtFrom	-	First day of the PayPeriod
		//		dtTo	-	Last day of the PayPeriod
		//		htCodes	-	Codes corresponding to the Hours stored in variable htHours with the same index
		//		htHours	-	Hours corresponding to the Pay Codes stored in variable htHours with the same index
        //      oGrp    -   Employee Group record
		// -------------------------------------------------------------------------------
        public static bool PE_CollectCodesAndHours(int empkey, DateTime dtFrom, DateTime dtTo, ref Queue<string> htCodes, ref Queue<double> htHours, ref Queue<DateTime> htDates, WtGroups oGrp)
        {
            // Collects one entry per timecard row and category instead of summing, with a third
            // parallel queue holding each entry's date. For each row it may add regular minutes
            // less other-hours minutes, OT minutes, OT2 minutes, and each paid absence on that
            // date, using the same code lookups as the summing collector. For example, a row with
            // 480 regular, 120 other, 60 OT and a paid 120-minute absence gives (regular, 360),
            // (OT, 60) and (absence code, 120), all with that row's date.
            bool bHasData = false;
            try
            {
                string sCodeForRegularHours = string.Empty;
                string sCodeForOt1 = string.Empty;
                string sCodeForOt2 = string.Empty; 

                PE_PayrollCode((int)oGrp.GrpId, ref sCodeForRegularHours, ref sCodeForOt1, ref sCodeForOt2);

                WtSqlSelect sel = new WtSqlSelect();
                sel.AddFromTable("timecards");
                sel.AddSelectColumn("tc_emp");
                sel.AddSelectColumn("tc_date");
                sel.AddSelectColumn("tc_reg_hrs");
                sel.AddSelectColumn("tc_ovt_hrs");
                sel.AddSelectColumn("tc_ovt2_hrs");
                sel.AddSelectColumn("tc_oth_hrs");
                sel.AddSelectColumn("tc_other_code");
                sel.AddWhereCriteria("tc_emp", "=", empkey);
                sel.AddWhereCriteria("tc_date", ">=", global::PelmeviaTime.Members.DateTimeToTcDate(dtFrom.Date), true);
                sel.AddWhereCriteria("tc_date", "<=", global::PelmeviaTime.Members.DateTimeToTcDate(dtTo.Date), true);
                
                WtSqlResults res = sel.ExecuteSql();

                for (int i = 0; i < res.GetRowCount(); i++)
                {
                    string sRegHrs = res.GetValueAsString("tc_reg_hrs", i);
					int nRegHrs = sRegHrs != "" ? Convert.ToInt32(sRegHrs) : 0;
                    string sOthHrs = res.GetValueAsString("tc_oth_hrs", i);
                    int nOthHrs = sOthHrs != "" ? Convert.ToInt32(sOthHrs) : 0;
                    int tcRegHrsMinusAbs;
					if ( nRegHrs > 0  )
					{
						tcRegHrsMinusAbs = nRegHrs - nOthHrs;
						if ( tcRegHrsMinusAbs > 0 )
						{
							// The three queues are always enqueued together, so one dequeue from
							// each gives a matching code, minutes and date.
							htCodes.Enqueue(sCodeForRegularHours);
							htHours.Enqueue(tcRegHrsMinusAbs);
                            htDates.Enqueue(global::PelmeviaTime.Members.TcDateToDateTime(res.GetValueAsString("tc_date", i)));
						}
					}
					string sOtHrs = res.GetValueAsString("tc_ovt_hrs", i);
					int nOtHrs = sOtHrs != "" ? Convert.ToInt32(sOtHrs) : 0;
					if ( nOtHrs > 0)
					{
						htCodes.Enqueue(sCodeForOt1);
						htHours.Enqueue(nOtHrs);
                        htDates.Enqueue(global::PelmeviaTime.Members.TcDateToDateTime(res.GetValueAsString("tc_date", i)));
					}
					string sOtHrs2 = res.GetValueAsString("tc_ovt2_hrs", i);
					int nOtHrs2 = sOtHrs2 != "" ? Convert.ToInt32(sOtHrs2) : 0;
					if ( nOtHrs2 > 0 )
					{
						htCodes.Enqueue(sCodeForOt2);
						htHours.Enqueue(nOtHrs2);
                        htDates.Enqueue(global::PelmeviaTime.Members.TcDateToDateTime(res.GetValueAsString("tc_date", i)));
					}
					// Retrieve absences for the employee
                    WtSqlSelect absences = new WtSqlSelect();
                    absences.AddFromTable("absences");
                    absences.AddSelectColumn("absence_date");
                    absences.AddSelectColumn("absence_id");
                    absences.AddSelectColumn("absence_time");
                    absences.AddSelectColumn("absence_code");
                    absences.AddWhereCriteria("emp_key", "=", empkey);
                    absences.AddWhereCriteria("record_status", "=", "1");
						absences.AddWhereCriteria("absence_date","=", global::PelmeviaTime.Members.TcDateToDateTime(res.GetValueAsString("tc_date",i)));
					absences.SetOrderBy("absence_date");
	
					WtSqlResults absTable = absences.ExecuteSql();
					for ( int j = 0; j < absTable.GetRowCount(); j++ )
					{
						string sMinutes = absTable.GetValueAsString("absence_time", j);
						int nMinutes = sMinutes != "" ? Convert.ToInt32(sMinutes) : 0;
						string sCode = absTable.GetValueAsString("absence_code", j);
						int nCode = sCode != "" ? Convert.ToInt32(sCode) : 0;
		
						WtAbsentCodes absCode = new WtAbsentCodes();
						absCode.AddKeyField("abs_code");
						absCode.AbsCode = nCode;
						if ( absCode.Retrieve() )
						{
							int payCode = absCode.AbsPayCode;
							if ( absCode.AbsPaid == (int)BoolYN.Yes )
							{
								WtPayrollCodes payroll = new WtPayrollCodes();
								payroll.AddKeyField("paycd_id");
								payroll.AddKeyField("record_status");
								payroll.RecordStatus = 1;
								payroll.PaycdId =  payCode;
								if ( payroll.Retrieve() )
								{
									string sPC = payroll.PaycdPayrollCd;
									if ( sPC != "" )
									{
										htCodes.Enqueue(sPC);
										htHours.Enqueue(nMinutes);
                                        htDates.Enqueue(global::PelmeviaTime.Members.TcDateToDateTime(res.GetValueAsString("tc_date", i)));
									}
								}
							}
						}
					}
					// Set after each processed row, so true means at least one timecard row was
					// found. If an exception stops the loop, the entries already queued stay in
					// the queues.
					bHasData = true;
				}
			}
			catch( Exception e )
			{
                PelmeviaLogger.Log(WtLogLevel.Fatal, "Exception in PE_CollectCodesAndHours: " + e.Message);
			}
			return bHasData;
		}
		
		// -------------------------------------------------------------------------------
		//	Collect codes and organized hashtable for quick access when exporting data 
		// PARAMS: 
		//		empkey	-	Employee key
		//		dtFrom	-	First day of the PayPeriod
		//		dtTo	-	Last day of the PayPeriod
		//		htCodes	-	Codes corresponding to the Hours stored in variable htHours with the same index
		//		htHours	-	Hours corresponding to the Pay Codes stored in variable htHours with the same index
        //      oGrp    -   Employee Group record
		// -------------------------------------------------------------------------------
		public static bool PE_CollectCodesAndHours_PP(int empkey, DateTime dtFrom,DateTime dtTo,ref Queue<string> htCodes, ref Queue<double> htHours, ref Queue<DateTime> htDates, WtGroups oGrp)
		{
            // Unlike the other collectors, this one reports decimal hours (minutes / 60). It
            // always enqueues the regular, OT and OT2 entries, even when they are zero. It returns
            // whether the period has totals.
            bool bHasData = false;
            try
            {
                string codeForRegularHours = string.Empty;
                string codeForOT = string.Empty;
                string codeForOT2 = string.Empty;


                // Codes that PE_PayrollCode cannot find stay empty strings and are still enqueued.
                // Under "B", the raw group code ids are used instead of code strings.
                PE_PayrollCode((int)oGrp.GrpId, ref codeForRegularHours, ref codeForOT, ref codeForOT2);

                WtSqlSelect sel = new WtSqlSelect();
                sel.AddFromTable("totals");
                sel.AddSelectColumn("absence_paid");
                sel.AddSelectColumn("absence_paid_included");
                sel.AddSelectColumn("ca_plus");
                sel.AddSelectColumn("ot");
                sel.AddSelectColumn("ot2");
                sel.AddSelectColumn("regular");
                sel.AddSelectColumn("first_day");
                sel.AddWhereCriteria("emp_key", "=", empkey);
                // Every totals row with record_status 1 whose first_day lies in the range is
                // summed, so a range covering several totals periods adds them all.
                sel.AddWhereCriteria("first_day", ">=", global::PelmeviaTime.Members.DateTimeToTcDate(dtFrom.Date), true);
                sel.AddWhereCriteria("first_day", "<=", global::PelmeviaTime.Members.DateTimeToTcDate(dtTo.Date), true);
                sel.AddWhereCriteria("record_status", "=", 1);

                WtSqlResults res = sel.ExecuteSql();
                // The return reports only whether totals rows exist; absence rows found below do
                // not change it.
                bHasData = res.GetRowCount() > 0;

                int hoursReg_BaseVal = 0, hoursOT_BaseVal = 0, hoursOT2_BaseVal = 0, hoursAbs_BaseVal = 0;
                for (int i = 0; i < res.GetRowCount(); i++)
                {
                    hoursReg_BaseVal += res.GetValueAsInt("regular", i);
                    // ca_plus minutes count as OT here, as they do in PE_FromTotals_HoursPerPP.
                    hoursOT_BaseVal += (res.GetValueAsInt("ot", i) + res.GetValueAsInt("ca_plus", i));
                    hoursOT2_BaseVal += res.GetValueAsInt("ot2", i);
                    hoursAbs_BaseVal += res.GetValueAsInt("absence_paid", i);
                }
                // Paid absence minutes are taken out of regular and the result is floored at zero.
                // For example, regular 4800 with absence_paid 480 gives 4320, enqueued as 4320 /
                // 60 = 72.0 hours, while absence_paid 5000 gives 0.
                hoursReg_BaseVal -= hoursAbs_BaseVal;
                if (hoursReg_BaseVal < 0)
                    hoursReg_BaseVal = 0;

                htCodes.Enqueue(codeForRegularHours);
                double regValue = (double)60.00;
                htHours.Enqueue((double)hoursReg_BaseVal / regValue);

                htCodes.Enqueue(codeForOT);
                htHours.Enqueue((double)hoursOT_BaseVal / regValue);

                htCodes.Enqueue(codeForOT2);
                htHours.Enqueue((double)hoursOT2_BaseVal / regValue);

                // retrieve absences for the employee
                WtSqlSelect sel2 = new WtSqlSelect();
                sel2.AddFromTable("absences");
                sel2.AddFromTable("absent_codes");
                // Absences are summed per abs_pay_code across the whole range, with no paid test.
                // The sum is aliased as total and read back under that name.
                sel2.AddSelectColumn("sum(absences.absence_time) as 'total'");
                sel2.AddSelectColumn("absent_codes.abs_pay_code");
                sel2.AddWhereCriteria("absences.emp_key", "=", empkey);
                sel2.AddWhereCriteria("absences.absence_date", ">=", dtFrom.Date);
                sel2.AddWhereCriteria("absences.absence_date", "<=", dtTo.Date);
                sel2.AddWhereCriteria("absences.record_status", "=", 1);
                sel2.AddWhereCriteria("absences.absence_code", "=", "absent_codes.abs_code", false);
                sel2.SetGroupBy("absent_codes.abs_pay_code");

                WtSqlResults absTable = sel2.ExecuteSql();
                for (int i = 0; i < absTable.RowCount; i++)
                {
                    int sPC = absTable.GetValueAsInt("abs_pay_code", i);
                    // The numeric abs_pay_code is enqueued as text, so an id of 7 is queued as
                    // "7". The other collectors use the payroll code string for absences instead.
                    htCodes.Enqueue(sPC.ToString());
                    int nMinutes = absTable.GetValueAsInt("total", i);
                    htHours.Enqueue((double)nMinutes / regValue);

                }
            }
            catch (Exception e)
            {
                PelmeviaLogger.Log(WtLogLevel.Fatal, "Exception in PE_CollectCodesAndHours_PP: " + e.Message);
            }

            return bHasData;
		}

		// -------------------------------------------------------------------------------
		//	Collect absence hours and organized hashtable for quick access when exporting data 
        //      
		// PARAMS: 
		//		empkey	-	Employee key
		//		dtFrom	-	First day of the PayPeriod
		//		dtTo	-	Last day of the PayPeriod
		//		htPcHrs	-	Hashtable that will hold paycode-absence-hour pairs
		// -------------------------------------------------------------------------------
		public static void PE_AbsenceHoursPerPayrollCode_PP( int empKey,DateTime dtFrom, DateTime dtTo, ref Hashtable htPcHrs)
		{
			// Same accumulation as PE_PaidAbsenceHoursPerPP but without the AbsPaid test. Unpaid
			// absences are added too, whenever their pay code maps to an active payroll code with
			// a non-empty code string. Existing entries are added to and must be boxed ints.
			try
			{
                // Extract absence information
                // retrieve absences for the employee
                WtSqlSelect sel = new WtSqlSelect();
                sel.AddFromTable("absences");
                sel.AddSelectColumn("absence_date");
                sel.AddSelectColumn("absence_id");
                sel.AddSelectColumn("absence_time");
                sel.AddSelectColumn("absence_code");
                sel.AddWhereCriteria("emp_key", "=", empKey);
                sel.AddWhereCriteria("record_status", "=", "1");
                sel.AddWhereCriteria("absence_date", ">=", dtFrom.Date);
                sel.AddWhereCriteria("absence_date", "<=", dtTo.Date);
                sel.SetOrderBy("absence_date");

                WtSqlResults res = sel.ExecuteSql();
                for ( int i = 0; i < res.GetRowCount(); i++ )
                {
                    string sMinutes = res.GetValueAsString("absence_time", i);
                    int nMinutes = sMinutes != "" ? Convert.ToInt32(sMinutes) : 0;
                    string sCode = res.GetValueAsString("absence_code", i);
                    int nCode = sCode != "" ? Convert.ToInt32(sCode) : 0;
                
                    WtAbsentCodes absCode = new WtAbsentCodes();
                    absCode.AddKeyField("abs_code");
                    absCode.AbsCode = nCode;
                    if ( absCode.Retrieve() )
				    {
					    int payCode = absCode.AbsPayCode;
						WtPayrollCodes payroll = new WtPayrollCodes();
						payroll.AddKeyField("paycd_id");
						payroll.AddKeyField("record_status");
						payroll.RecordStatus = 1;
						payroll.PaycdId =  payCode;
						if ( payroll.Retrieve() )
						{
							string sPC = payroll.PaycdPayrollCd;
							if ( sPC != "" )
							{
								if ( htPcHrs.ContainsKey( sPC ) )
								{
									int nHrs = (int)htPcHrs[sPC];
									htPcHrs[sPC] = nHrs + nMinutes;
								}
								else
								{
									htPcHrs.Add( sPC,nMinutes );
								}
							}
						}
				    }
                }
			}
			catch(Exception e )
			{
				PelmeviaLogger.Log( WtLogLevel.Fatal, e.Message );
			}
		}

		// -------------------------------------------------------------------------------
		//	Return Payroll Code for any absence that falls on a specified date for
		//	the specified employee.
		// PARAMS: 
		//		empKey		-	Employee key
		//		dtDay		-	Date for which to collect absences
		//		pc_abs		-	Payroll code to use in export
		//		nPCID		-	Database ID of the payroll code
		//	OPTIONAL PARAMS:
		//		bPaid		-	Flag indicating if the absence is paid
		//		bOT			-	Falg indicating if the absence is overtime
		//	RETURNS:
		//		Nothing
		// -------------------------------------------------------------------------------
		public static void PE_AbsencePayrollCode( 
			int empKey,
			DateTime dtDay,
			ref string pc_abs,
			ref int nPCID,
			ref bool bPaid,
			ref bool bOT )
		{
			// Looks up the absent code stored in tc_other_code on the employee's timecard for
			// dtDay, then that code's payroll code; only the first timecard row is read. The ref
			// outputs are set only when both the absent code and an active payroll code are found,
			// and otherwise keep the caller's values. An empty tc_other_code is looked up as code
			// 0.
			try
			{
                WtSqlSelect sel = new WtSqlSelect();
                sel.AddFromTable("timecards");
                sel.AddSelectColumn("tc_emp");
                sel.AddSelectColumn("tc_date");
                sel.AddSelectColumn("tc_other_code");
                sel.AddWhereCriteria("tc_emp", "=", empKey);
                sel.AddWhereCriteria("tc_date", "=", global::PelmeviaTime.Members.DateTimeToTcDate(dtDay), true);

                WtSqlResults res = sel.ExecuteSql();

                if (res.GetRowCount() > 0)
                {
                    string sCode = res.GetValueAsString("tc_other_code", 0);
                    int nCode = sCode != "" ? Convert.ToInt32(sCode) : 0;

                    WtAbsentCodes absCode = new WtAbsentCodes();
                    absCode.AddKeyField("abs_code");
                    absCode.AbsCode = nCode;
                    if (absCode.Retrieve())
                    {
                        int payCode = absCode.AbsPayCode;
                        WtPayrollCodes payroll = new WtPayrollCodes();
                        payroll.AddKeyField("paycd_id");
                        payroll.AddKeyField("record_status");
                        payroll.RecordStatus = 1;
                        payroll.PaycdId = payCode;
                        if (payroll.Retrieve())
                        {
                            pc_abs = payroll.PaycdPayrollCd;
                            nPCID = payroll.PaycdId;
                            bPaid = false;
                            // Any positive AbsPaid or AbsOvertime value counts as true.
                            if (absCode.AbsPaid > 0)
                                bPaid = true;
                            bOT = false;
                            if (absCode.AbsOvertime > 0)
                                bOT = true;
                        }
                    }

                }
			}
			catch( Exception e )
			{
				PelmeviaLogger.Log( WtLogLevel.Fatal,e.Message );
			}
		}
		
		// -------------------------------------------------------------------------------
		//	Overloaded method 
		// -------------------------------------------------------------------------------
		public static void PE_AbsencePayrollCode( 
			int empKey,
			DateTime dtDay,
			ref string pc_abs,
			ref bool bPaid,
			ref bool bOT )
		{
			// Same lookup with the payroll code id thrown away. pc_abs, bPaid and bOT still change
			// only when both lookups succeed.
			int nPCID = 0;
			PE_AbsencePayrollCode(empKey,dtDay,ref pc_abs,ref nPCID,ref bPaid,ref bOT);
		}

		// -------------------------------------------------------------------------------
		//	Retrieve payroll codes for the specified group and set associated variables
		// PARAMS: 
		//		grpId			-		Group Identifier
		//		pc_reg			-		Regular hours payroll code
		//		pc_ot			-		OT hours payroll code
		//		pc_ot2			-		OT2 hours payroll code
		// -------------------------------------------------------------------------------
		public static void PE_PayrollCode(int grpId, ref string pc_reg, ref string pc_ot, ref string pc_ot2)
		{
			// Reads the group's regular, OT and OT2 payroll code ids and returns their code
			// strings. Each output is set only when its active payroll code row is found, so a
			// missing row leaves the caller's value unchanged. With no group row, none of the
			// outputs change.
			try
			{
                WtSqlSelect sel = new WtSqlSelect();
                sel.AddFromTable("groups");
                sel.AddSelectColumn("grp_id");
                sel.AddSelectColumn("grp_regular_payroll_code_id");
                sel.AddSelectColumn("grp_ot_payroll_code_id");
                sel.AddSelectColumn("grp_ot2_payroll_code_id");
                sel.AddWhereCriteria("grp_id", "=", grpId);

                WtSqlResults res= sel.ExecuteSql();
                if (res.GetRowCount() > 0)
                {
                    string sRegCode = res.GetValueAsString("grp_regular_payroll_code_id", 0);
                    int regCode = sRegCode != "" ? Convert.ToInt32(sRegCode) : 0;
                    string sOtCode = res.GetValueAsString("grp_ot_payroll_code_id", 0);
                    int otCode = sOtCode != "" ? Convert.ToInt32(sOtCode) : 0;
                    string sOt2Code = res.GetValueAsString("grp_ot2_payroll_code_id", 0);
                    int ot2Code = sOt2Code != "" ? Convert.ToInt32(sOt2Code) : 0;
                    
					// Under payroll code "B", the raw id text from the group row is returned,
					// including an empty string for an unset id, and no payroll code rows are
					// read.
					if ( m_sPayollCode == "B" )
					{
						pc_reg = sRegCode;
						pc_ot = sOtCode;
						pc_ot2 = sOt2Code;
						return;
					}				
				
                    // One record object serves all three lookups: the key fields and record_status
                    // stay set, and only PaycdId changes before each Retrieve.
                    WtPayrollCodes payroll = new WtPayrollCodes();
                    payroll.AddKeyField("paycd_id");
                    payroll.AddKeyField("record_status");
                    payroll.RecordStatus = 1;
                    payroll.PaycdId = regCode;
                    if (payroll.Retrieve())
                    {
                        pc_reg = payroll.PaycdPayrollCd;
                    }
                    payroll.PaycdId = otCode;
                    if (payroll.Retrieve())
                    {
                        pc_ot = payroll.PaycdPayrollCd;
                    }
                    payroll.PaycdId = ot2Code;
                    if (payroll.Retrieve())
                    {
                        pc_ot2 = payroll.PaycdPayrollCd;
                    }
                }
			}
			catch( Exception e )
			{
				PelmeviaLogger.Log( WtLogLevel.Fatal,e.Message );
			}
			return;
		}

		// -------------------------------------------------------------------------------
		//	Retrieve payroll codes for the specified group and set associated variables
		// PARAMS: 
		//		grpId			-		Group Identifier
		//		pc_reg			-		Regular hours payroll code
		//		pc_ot			-		OT hours payroll code
		//		pc_ot2			-		OT2 hours payroll code
		// -------------------------------------------------------------------------------
		public static void PE_PayrollCode(int grpId, ref int pc_reg, ref int pc_ot, ref int pc_ot2)
		{
			// Integer variant that returns the payroll code ids themselves. Each is set only when
			// an active payroll code row with that id exists, so an id whose row is missing or
			// inactive leaves the caller's value as it was. It does not read m_sPayollCode.
			try
			{
                WtSqlSelect sel = new WtSqlSelect();
                sel.AddFromTable("groups");
                sel.AddSelectColumn("grp_id");
                sel.AddSelectColumn("grp_regular_payroll_code_id");
                sel.AddSelectColumn("grp_ot_payroll_code_id");
                sel.AddSelectColumn("grp_ot2_payroll_code_id");
                sel.AddWhereCriteria("grp_id", "=", grpId);

                WtSqlResults res= sel.ExecuteSql();
                if (res.GetRowCount() > 0)
                {
                    string sRegCode = res.GetValueAsString("grp_regular_payroll_code_id", 0);
                    int regCode = sRegCode != "" ? Convert.ToInt32(sRegCode) : 0;
                    string sOtCode = res.GetValueAsString("grp_ot_payroll_code_id", 0);
                    int otCode = sOtCode != "" ? Convert.ToInt32(sOtCode) : 0;
                    string sOt2Code = res.GetValueAsString("grp_ot2_payroll_code_id", 0);
                    int ot2Code = sOt2Code != "" ? Convert.ToInt32(sOt2Code) : 0;
                    
					WtPayrollCodes payroll = new WtPayrollCodes();
                    payroll.AddKeyField("paycd_id");
                    payroll.AddKeyField("record_status");
                    payroll.RecordStatus = 1;
                    payroll.PaycdId = regCode;
                    if (payroll.Retrieve())
                    {
                        pc_reg = payroll.PaycdId;
                    }
                    payroll.PaycdId = otCode;
                    if (payroll.Retrieve())
                    {
                        pc_ot = payroll.PaycdId;
                    }
                    payroll.PaycdId = ot2Code;
                    if (payroll.Retrieve())
                    {
                        pc_ot2 = payroll.PaycdId;
                    }
                }
			}
			catch( Exception e )
			{
				PelmeviaLogger.Log( WtLogLevel.Fatal,e.Message );
			}
			return;
		}


        // -------------------------------------------------------------------------------
        //	Get time for regular hour, ot, ot2, and absence minutes
        // PARAMS: 
        //		empKey			-		Employee Key
        //		dtDay			-		Day to extract information for
        //		hr_reg			-		minutes for regular hours
        //		hr_ot			-		minutes for OT hours
        //		hr_ot2			-		minutes for OT2 hours
        //		absent_minutes	-		minutes for absneces during the day or PP
        // -------------------------------------------------------------------------------
        public static bool PE_HoursPerDay_OLDCODE(int empKey, DateTime dtDay, ref int hr_reg, ref int hr_ot, ref int hr_ot2, ref int absent_minutes)
        {
            // Older per-day reader through the WtTimecards record, keyed by employee and tc_date.
            // All four outputs are zeroed first, so a day with no timecard returns false with
            // zeros. True means the record was found.
            bool bRetVal = false;
            try
            {
                hr_reg = 0;
                hr_ot = 0;
                hr_ot2 = 0;
                absent_minutes = 0;
                WtTimecards tc = new WtTimecards();
                tc.AddKeyField("tc_emp");
                tc.TcEmp = empKey;
                tc.AddKeyField("tc_date");
                tc.TcDate = global::PelmeviaTime.Members.DateTimeToTcDate(dtDay);
                if ( tc.Retrieve() )
				{
					hr_reg = tc.TcRegHrs;
					hr_ot = tc.TcOvtHrs;
					hr_ot2 = tc.TcOvt2Hrs;
					absent_minutes = tc.TcOthHrs;
					bRetVal = true;
				}
			}
			catch( Exception e )
			{
				PelmeviaLogger.Log( WtLogLevel.Fatal, e.Message );
			}
			return bRetVal;
		}

        // -------------------------------------------------------------------------------
        //	Get time for regular hour, ot, ot2, and absence minutes
        // PARAMS: 
        //		empKey			-		Employee Key
        //		dtDay			-		Day to extract information for
        //		hr_reg			-		minutes for regular hours
        //		hr_ot			-		minutes for OT hours
        //		hr_ot2			-		minutes for OT2 hours
        //		absent_minutes	-		minutes for absneces during the day or PP
        // -------------------------------------------------------------------------------
        public static bool PE_HoursPerDay(int empKey, DateTime dtDay, ref int hr_reg, ref int hr_ot, ref int hr_ot2, ref int absent_minutes)
        {
            // Reads the day's timecard through a select and returns its regular, OT, OT2 and
            // other-hours minutes from the first row. Outputs are zeroed first, empty columns read
            // as 0, and the return is true only when a row exists. If a conversion throws, outputs
            // set before it keep their values and false is returned.
            bool bRetVal = false;
            try
            {
                hr_reg = 0;
                hr_ot = 0;
                hr_ot2 = 0;
                absent_minutes = 0;

                WtSqlSelect sel = new WtSqlSelect();
                sel.AddFromTable("timecards");
                sel.AddSelectColumn("tc_emp");
                sel.AddSelectColumn("tc_date");
                sel.AddSelectColumn("tc_reg_hrs");
                sel.AddSelectColumn("tc_ovt_hrs");
                sel.AddSelectColumn("tc_ovt2_hrs");
                sel.AddSelectColumn("tc_oth_hrs");
                sel.AddWhereCriteria("tc_emp", "=", empKey);
                sel.AddWhereCriteria("tc_date", "=", global::PelmeviaTime.Members.DateTimeToTcDate(dtDay), true);

                WtSqlResults res= sel.ExecuteSql();

                if (res.GetRowCount() > 0)
                {
                    string sRegHrs = res.GetValueAsString("tc_reg_hrs", 0);
                    hr_reg = sRegHrs != "" ? Convert.ToInt32(sRegHrs) : 0;

                    string sOtHrs = res.GetValueAsString("tc_ovt_hrs", 0);
					hr_ot = sOtHrs != "" ? Convert.ToInt32(sOtHrs) : 0;

					string sOt2Hrs = res.GetValueAsString("tc_ovt2_hrs", 0);
					hr_ot2 = sOt2Hrs != "" ? Convert.ToInt32(sOt2Hrs) : 0;

					string sOthHrs = res.GetValueAsString("tc_oth_hrs", 0);
					absent_minutes = sOthHrs != "" ? Convert.ToInt32(sOthHrs) : 0;
				    bRetVal = true;
				}
			}
			catch( Exception e )
			{
				PelmeviaLogger.Log( WtLogLevel.Fatal, e.Message );
			}
			return bRetVal;
		}



		// -------------------------------------------------------------------------------
        // Obsolete 9/19/2005: incorrectly processed overnight schedules
        //		
		//	Get time for regular hour, ot, ot2, and absence minutes
		// PARAMS: 
		//		empKey			-		Employee Key
		//		dtFrom			-		First Day of the PayPeriod
		//		dtTo			-		Last Day of the PayPeriod
		//		hr_reg			-		minutes for regular hours
		//		hr_ot			-		minutes for OT hours
		//		hr_ot2			-		minutes for OT2 hours
		//		absent_minutes	-		minutes for absneces during the day or PP
		// -------------------------------------------------------------------------------
		public static void PE_HoursPerPP_OLDCODE( 
			int empKey,
			DateTime dtFrom,
			DateTime dtTo,
			bool bFlagRegHrsIncludeAbsence,
			ref int hr_reg, 
			ref int hr_ot, 
			ref int hr_ot2, 
			ref int absent_minutes,
			WtGroups oGroup )
		{
			// Older period-hours variant with absence exclusion. It takes timecard minutes from
			// the timecard-based PE_HoursPerPP. When bFlagRegHrsIncludeAbsence is false and the
			// group exports scheduled hours, it caps regular at the scheduled minutes before
			// subtracting absence minutes. For example, with scheduled 4800 and absences 480,
			// regular 5000 gives 4320 and regular 4000 gives 3520. OT and OT2 are left as
			// returned.
			try
			{
				
				PE_HoursPerPP(empKey, dtFrom,dtTo,ref hr_reg,ref hr_ot, ref hr_ot2, ref absent_minutes, oGroup);
				// Exclude them for just this case and when flag is set
				if ( !bFlagRegHrsIncludeAbsence )
				{
	
					WtEmployee emp = new WtEmployee();
					emp.AddKeyField("emp_key");
					emp.EmpKey = empKey;
					emp.Retrieve();
					int nSchedHoursPP = PE_Scheduled_Hrs_PP( dtFrom, dtTo, emp.GroupId );
		
					WtGroups grp = new WtGroups();
					grp.AddKeyField("grp_id");
					grp.GrpId = emp.GroupId;
					grp.Retrieve();
		
					if ( grp.GrpExpSchOrAct == (int)ScheduleExport.SchedHoursUsed )
					{
						if ( hr_reg < nSchedHoursPP )
							hr_reg = hr_reg - absent_minutes;
						else
							hr_reg = nSchedHoursPP - absent_minutes;
					}
					else
						hr_reg = hr_reg - absent_minutes;
				}
			}
			catch(Exception e )
			{
				PelmeviaLogger.Log( WtLogLevel.Fatal, e.Message );
			}
		}	


		/// <summary>
		/// Gets period minutes from timecards when bUsingCustomPP is true, or otherwise from the
		/// totals row starting at dtFrom. When bFlagRegHrsIncludeAbsence is false, it then takes
		/// absence minutes out of regular, using the active employee's group. If the employee or
		/// group row is not found, the first step's values are returned unchanged.
		/// </summary>
		public static void PE_HoursPerPP( 
			int empKey,
			DateTime dtFrom,
			DateTime dtTo,
			bool bFlagRegHrsIncludeAbsence,
			bool bUsingCustomPP,
			ref int hr_reg, 
			ref int hr_ot, 
			ref int hr_ot2, 
			ref int absent_minutes,
			WtGroups oGroup )
		{
			try
			{
				
				if ( bUsingCustomPP )
					PE_HoursPerPP(empKey, dtFrom,dtTo,ref hr_reg,ref hr_ot, ref hr_ot2, ref absent_minutes, oGroup);
				else
					PE_FromTotals_HoursPerPP( empKey, dtFrom,dtTo,ref hr_reg,ref hr_ot, ref hr_ot2, ref absent_minutes, oGroup);

				// Exclude them for just this case and when flag is set
				if ( !bFlagRegHrsIncludeAbsence )
				{
	
                    WtSqlSelect sel = new WtSqlSelect();
                    sel.AddFromTable("employee");
                    sel.AddSelectColumn("emp_key");
                    sel.AddSelectColumn("record_status");
                    sel.AddSelectColumn("group_id");
                    sel.AddWhereCriteria("emp_key", "=", empKey);
                    sel.AddWhereCriteria("record_status", "=", 1);

                    WtSqlResults res = sel.ExecuteSql();

                    if (res.GetRowCount() > 0)
                    {
                        string sGrpId = res.GetValueAsString("group_id", 0);
                        decimal nGrpId = sGrpId != "" ? Convert.ToDecimal(sGrpId) : 0;
                        // Scheduled minutes for the period come from the group's weekly schedule,
                        // summed over every day from dtFrom to dtTo.
                        int nSchedHoursPP = PE_Scheduled_Hrs_PP(dtFrom, dtTo, nGrpId);

                        WtSqlSelect sel2 = new WtSqlSelect();
                        sel2.AddFromTable("groups");
                        sel2.AddSelectColumn("grp_id");
                        sel2.AddSelectColumn("grp_exp_sch_or_act");
                        sel2.AddSelectColumn("record_status");
                        sel2.AddWhereCriteria("grp_id", "=", nGrpId);
                        sel2.AddWhereCriteria("record_status", "=", 1);

                        WtSqlResults res2 = sel2.ExecuteSql();
                        if (res2.GetRowCount() > 0)
                        {
                            string sExpSchOrAct = res2.GetValueAsString("grp_exp_sch_or_act", 0);
                            int nExpSchOrAct = sExpSchOrAct != "" ? Convert.ToInt32(sExpSchOrAct) : 0;
                            // For a group that exports scheduled hours, regular, OT and OT2 are
                            // merged, capped at the scheduled minutes and reduced by absences, and
                            // OT and OT2 are zeroed. Take scheduled 4800 and absences 480. Regular
                            // 4000 plus OT 600 is 4600, below the cap, so the result is 4120.
                            // Regular 4800 plus OT 300 is 5100, so the cap applies and gives 4320.
                            if (nExpSchOrAct == (int)ScheduleExport.SchedHoursUsed)
                            {
                                if (hr_reg + hr_ot + hr_ot2 < nSchedHoursPP)
                                    hr_reg = hr_reg + hr_ot + hr_ot2 - absent_minutes;
                                else
                                    hr_reg = nSchedHoursPP - absent_minutes;
                                hr_ot = 0;
                                hr_ot2 = 0;
                            }
							else
								hr_reg = hr_reg - absent_minutes;
							// Negative results, such as absences larger than worked minutes, are
							// floored to zero on both paths.
							if ( hr_reg < 0 )
								hr_reg = 0;
                        }
                    }
				}
			}
			catch(Exception e )
			{
				PelmeviaLogger.Log( WtLogLevel.Fatal, e.Message );
			}
		}	


		// --------------------------------------------------------------------------------
		// Get Total Amounts from Totals Table for specified PayPeriod 
		//	PARAMS:
		//		empKey			-		Employee KEy
		//		dtFrom			-		First Day of the PayPeriod
		//		dtTo			-		Last Day of the PayPeriod
		//		hr_reg			-		Returned minutes for regular hours in PP
		//		hr_ot			-		Returned minutes for OT hours in PP
		//		hr_ot2			-		Returned minutes for OT2 hours in PP
		//		absent_minutes	-		Returned minutes for absences in PP
		// --------------------------------------------------------------------------------
		public static bool PE_FromTotals_HoursPerPP( 
			int empKey,
			DateTime dtFrom,
			DateTime dtTo,
			ref int hr_reg, 
			ref int hr_ot, 
			ref int hr_ot2, 
			ref int absent_minutes, 
			WtGroups grps )
		{
			// Reads the totals row keyed by emp_key and by first_day equal to dtFrom.Date. Regular
			// is taken as is, OT includes ca_plus, and absence minutes are absence_paid plus
			// absence_paid_included. With no row the outputs stay zero and the return is still
			// true; false only means an exception was caught.
			bool bRetVal = true;
			try
			{
				hr_reg = 0;
				hr_ot = 0;
				hr_ot2 = 0;
				absent_minutes = 0;
				WtTotals tot = new WtTotals();
				tot.AddKeyField("emp_key");
				tot.EmpKey = empKey;
				tot.AddKeyField("first_day");
				tot.FirstDay = dtFrom.Date;
				if ( tot.Retrieve() )
				{
					hr_reg =  tot.Regular;
                    hr_ot = tot.Ot + tot.CaPlus;
					hr_ot2 = tot.Ot2;
					absent_minutes = tot.AbsencePaid + tot.AbsencePaidIncluded;
				}
			}
			catch(Exception e )
			{
                PelmeviaLogger.Log(WtLogLevel.Fatal, e.Message);
				bRetVal = false;
			}
			return bRetVal;
		}
		
		// -------------------------------------------------------------------------------
		//	Get PP Hours for Regular, OT, OT2, and Absences
		// PARAMS:
		//		empKey			-		Employee KEy
		//		dtFrom			-		First Day of the PayPeriod
		//		dtTo			-		Last Day of the PayPeriod
		//		hr_reg			-		Returned minutes for regular hours in PP
		//		hr_ot			-		Returned minutes for OT hours in PP
		//		hr_ot2			-		Returned minutes for OT2 hours in PP
		//		absent_minutes	-		Returned minutes for absences in PP
		// -------------------------------------------------------------------------------
		public static bool PE_HoursPerPP( 
			int empKey,
			DateTime dtFrom,
			DateTime dtTo,
			ref int hr_reg, 
			ref int hr_ot, 
			ref int hr_ot2, 
			ref int absent_minutes,
			WtGroups oGroup )
		{
			// Adds up timecard-based period minutes week by week. Days are grouped into 7-day
			// blocks starting at dtFrom. Each block's regular, OT and OT2 minutes pass through
			// TimecardUpdateRules.CheckCaliforniaAndMethod with the group before being added to
			// the outputs. Paid absence minutes on days with a timecard row go to absent_minutes.
			// Returns false only when an exception was caught.
			bool bRetVal = true;
			try
			{
				hr_reg = 0;
				hr_ot = 0;
				hr_ot2 = 0;
				absent_minutes = 0;

                WtSqlSelect sel = new WtSqlSelect();
                sel.AddFromTable("timecards");
                sel.AddSelectColumn("tc_emp");
                sel.AddSelectColumn("tc_date");
                sel.AddSelectColumn("tc_reg_hrs");
                sel.AddSelectColumn("tc_ovt_hrs");
                sel.AddSelectColumn("tc_ovt2_hrs");
                sel.AddSelectColumn("tc_oth_hrs");
                sel.AddSelectColumn("tc_other_code");
                sel.AddWhereCriteria("tc_emp", "=", empKey);
                sel.AddWhereCriteria("tc_date", ">=", global::PelmeviaTime.Members.DateTimeToTcDate(dtFrom.Date), true);
                sel.AddWhereCriteria("tc_date", "<=", global::PelmeviaTime.Members.DateTimeToTcDate(dtTo.Date), true);

                WtSqlResults resTc = sel.ExecuteSql();

				// The block count is the monthly day count for dtFrom divided by 7, rounded down,
				// plus one when dtTo reaches past the last full block. For example, a count of 30
				// gives 4; if dtTo is dtFrom plus 29 days, it is not before dtFrom plus 28, so 5
				// blocks covering 35 days are read. Days outside the query range have no timecard
				// row and are skipped.
				int nDays = global::PelmeviaTime.Members.GetMonthlyPayperiodDayCount(dtFrom)/7;
				if ( dtTo.Date >= dtFrom.AddDays(nDays*7).Date )
					nDays++;
				for ( int i = 0; i < nDays; i++ )
				{
					// Block totals are reset for each block, so the rule call sees one 7-day block
					// at a time.
					int hr_regular = 0, hr_OT = 0, hr_OT2 = 0, hr_Abs = 0, hr_NonPaid = 0;
					for ( int j = 0; j < 7; j++ )
					{
						// The timecard row for day dtFrom + nIndex is found by its tc_date, and is
						// matched with the absence date of that same day. A day with no timecard
						// row is skipped.
						int nIndex = (i*7) + j;
						// Each day's row is found by its date rather than by position, so gaps in
						// the timecards do not shift later days into the wrong block.
						int nRow = PE_FindTimecardRow( resTc, dtFrom.AddDays(nIndex) );
						if ( nRow >= 0 )
						{
                            string regularh = resTc.GetValueAsString("tc_reg_hrs", nRow);
							hr_regular += regularh != "" ? Convert.ToInt32(resTc.GetValueAsString("tc_reg_hrs",nRow)) : 0;
                            string overtime =  resTc.GetValueAsString("tc_ovt_hrs",nRow);
							hr_OT += overtime != "" ? Convert.ToInt32(resTc.GetValueAsString("tc_ovt_hrs",nRow)) : 0;
                            string overtime2 = resTc.GetValueAsString("tc_ovt2_hrs", nRow);
							hr_OT2+= overtime2 != "" ? Convert.ToInt32(resTc.GetValueAsString("tc_ovt2_hrs",nRow)) : 0;
							
							// extract absence during this day
                            WtSqlSelect sel2 = new WtSqlSelect();
                sel2.AddFromTable("absences");
                sel2.AddSelectColumn("absence_code");
                sel2.AddSelectColumn("absence_time");
                sel2.AddWhereCriteria("emp_key", "=", empKey);
                sel2.AddWhereCriteria("record_status", "=", 1);
                sel2.AddWhereCriteria("absence_date", "=", dtFrom.AddDays(nIndex).Date);
						
                WtSqlResults resAbs = sel2.ExecuteSql();

                // Absences whose code is not found are ignored. Paid ones add to hr_Abs and unpaid
                // ones to hr_NonPaid.
                for (int x = 0; x < resAbs.RowCount; x++)
                {
                    int nCode = resAbs.GetValueAsInt("absence_code", x);
                    WtAbsentCodes absCode = new WtAbsentCodes();
                    absCode.AddKeyField("abs_code");
                    absCode.AbsCode = nCode;
                    if (absCode.Retrieve())
                    {

                        if (absCode.AbsPaid == (int)BoolYN.Yes)
                            hr_Abs += resAbs.GetValueAsInt("absence_time", x);
                        else
                            hr_NonPaid += resAbs.GetValueAsInt("absence_time", x);
                    }
                }
			}
			}
			// The rule call can change the block's minutes through its ref arguments; the values
			// it leaves are what get added to the outputs.
			Rules.TimecardUpdateRules.CheckCaliforniaAndMethod(ref hr_regular, ref hr_OT, ref hr_OT2, oGroup);
			hr_reg += hr_regular;
			hr_ot += hr_OT;
			hr_ot2 += hr_OT2;
			absent_minutes += hr_Abs;
		}
		}
		catch(Exception e )
		{
			PelmeviaLogger.Log( WtLogLevel.Fatal, e.Message );
			bRetVal = false;
		}
		return bRetVal;
		}

		// Returns the index of the timecard row whose tc_date is the given day, or -1.
		private static int PE_FindTimecardRow( WtSqlResults resTc, DateTime dtDay )
		{
			// Linear scan that returns the first row whose tc_date converts to the same calendar
			// day, or -1. Each call reads the rows again, so a period of d days costs d passes
			// over the result.
			for ( int r = 0; r < resTc.GetRowCount(); r++ )
			{
				if ( global::PelmeviaTime.Members.TcDateToDateTime(resTc.GetValueAsString("tc_date", r)).Date == dtDay.Date )
					return r;
			}
			return -1;
		}

		/// <summary>
		/// Returns the QB list ID stored on the active payroll code row with this code string. An
		/// empty code returns the empty string without a query.
		/// </summary>
		public static string PE_QB_PayrollCodeEntityRefListID( string pcode )
		{
			string sRetVal = "";
			try
			{
				if ( pcode.Length > 0 )
				{
					WtPayrollCodes payroll = new WtPayrollCodes();
					payroll.AddKeyField("paycd_payroll_cd");
					payroll.AddKeyField("record_status");
					payroll.RecordStatus = 1;
					payroll.PaycdPayrollCd = pcode;
					payroll.Retrieve();
					sRetVal = payroll.QbEntityrefListid;
				}
			}
			catch( Exception e )
			{
				PelmeviaLogger.Log( WtLogLevel.Fatal, e.Message );
			}
			return sRetVal;
		}
		
		/// <summary>
		/// Same as the string overload but keyed by payroll code id. An id of zero or below returns
		/// the empty string without a query, so an absence whose pay code was not found gets no
		/// list ID.
		/// </summary>
		public static string PE_QB_PayrollCodeEntityRefListID( int pcode )
		{
			string sRetVal = "";
			try
			{
				if ( pcode > 0 )
				{
					WtPayrollCodes payroll = new WtPayrollCodes();
					payroll.AddKeyField("paycd_id");
					payroll.AddKeyField("record_status");
					payroll.RecordStatus = 1;
					payroll.PaycdId = pcode;
					payroll.Retrieve();
					sRetVal = payroll.QbEntityrefListid;
				}
			}
			catch( Exception e )
			{
				PelmeviaLogger.Log( WtLogLevel.Fatal, e.Message );
			}
			return sRetVal;
		}
		
		// -------------------------------------------------------------------------------
		//	Get employee's EntityRefList ID based on database Id of the employee object
		// PARAMS: 
		//		nKey	-		Employee database ID
		// -------------------------------------------------------------------------------
		public static string PE_QB_EntityRefListId( int nKey )
		{
			// Returns the employee's QB list ID, only for a record with record_status 1 and status
			// "A"; otherwise the empty string.
			string sRetVal = "";
			try
			{
				WtEmployee emp = new WtEmployee();
				emp.AddKeyField("emp_key");
				emp.EmpKey = nKey;
				emp.AddKeyField("record_status");
				emp.RecordStatus = 1;
				emp.AddKeyField("status");
				emp.Status = "A";
				if ( emp.Retrieve() )
				{
					sRetVal = emp.QbEntityrefListid;
				}
			}
			catch( Exception e )
			{
				PelmeviaLogger.Log( WtLogLevel.Fatal, e.Message );
			}
			return sRetVal;
		}


		// -------------------------------------------------------------------------------
		//	Convert time in minutes to time span
		// PARAMS: 
		//		minutes   -		the number of minutes to convert into time span
		// -------------------------------------------------------------------------------
		public static TimeSpan PE_QB_TimeSpanFromMinutes(int minutes )
		{
			// Splits a minute count into hours and minutes. For example, 135 gives (int)(135 /
			// 60.0) = 2 hours and 135 - 120 = 15 minutes, a span of 2:15. A negative count
			// truncates toward zero: -135 gives -2 hours and -15 minutes, a span of minus 2:15.
			TimeSpan tSpan = new TimeSpan(0);
			try
			{
				double ratio = 60.00;
				int nHours = (int)(minutes/ratio);
				int nMinutes = minutes - (int)(nHours*ratio);

				tSpan = new TimeSpan(nHours,nMinutes,0);
			}
			catch( Exception e )
			{
                PelmeviaLogger.Log(WtLogLevel.Fatal, e.Message);
			}
			return tSpan;
		}

		// -------------------------------------------------------------------------------
		//	Add time metioned in the COmmand into Time Tracking List
		// PARAMS: 
		//		nMinutes	-		Number of minutes which must be added
		//		dt			-		Date of the event
		//		tList		-		Time Tracking List
		// -------------------------------------------------------------------------------
		public static void PE_QB_AddTimeToQBTimeTrackingList( 
			int nMinutes,
			DateTime dt,
			string sEmpListId,
			string sPayrollListId,
			ref WtQbTimeTrackingList tList )
		{
			// Builds one non-billable time tracking entry dated dt.Date, with the given employee
			// and payroll wage item list IDs. Its duration comes from PE_QB_TimeSpanFromMinutes,
			// its class, customer and item IDs are empty, and its notes carry the server date. The
			// entry is logged field by field and then added to tList. An exception before the add
			// is logged, and nothing is added.
			try
			{
				WtQbTimeTrackingEntry tEntry = new WtQbTimeTrackingEntry();
			
				tEntry.Duration = NorlaNor.PE_UtilFunc.PE_QB_TimeSpanFromMinutes(nMinutes);
				
				tEntry.IsBillable = false;
                tEntry.Notes = "WaspTime 6 Payroll Export " + global::PelmeviaTime.Members.GetServerTime().ToShortDateString();
				tEntry.TxnDate = dt.Date;
				tEntry.EntityRefListID = sEmpListId;
				tEntry.PayrollWageItemListID = sPayrollListId;
				tEntry.ClassRefListID = "";
				tEntry.CustomerRefListID = "";
				tEntry.ItemServiceRefListID = "";
                PelmeviaLogger.Log( WtLogLevel.Info, "Adding time to be exported:" );
                PelmeviaLogger.Log(WtLogLevel.Info, "Employee List ID: " + sEmpListId);
                PelmeviaLogger.Log(WtLogLevel.Info, "Payroll List ID: " + sPayrollListId);
                PelmeviaLogger.Log(WtLogLevel.Info, "Date: " + dt.Date.ToShortDateString());
                PelmeviaLogger.Log(WtLogLevel.Info, "Notes: " + tEntry.Notes);                
                PelmeviaLogger.Log(WtLogLevel.Info, "Duration: " + tEntry.Duration.TotalMinutes.ToString());
                PelmeviaLogger.Log(WtLogLevel.Info, "End Add Time ");

				tList.Add(tEntry);
			}
			catch( Exception e )
			{
                PelmeviaLogger.Log(WtLogLevel.Fatal, e.Message);
			}
		}

		// -------------------------------------------------------------------------------
		//	Test function to add some interesting numbers
		// PARAMS: 
		//		dt			-		Date for which to apply the process
		//		nReg		-		minutes reg
		//		nOT			-		minutes OT
		//		nOT2		-		minutes OT2
		//		nAbs		-		minutes Abs
		// -------------------------------------------------------------------------------
		public static void TestHours( DateTime dt, ref int nReg, ref int nOT, ref int nOT2, ref int nAbs )
		{
			// Fills the four outputs with sample minutes derived from the day of the month, so day
			// 5 gives regular 300, OT 301, OT2 302 and absence 303. Bit 1 of the server clock's
			// tick count then decides what is kept: the absence alone when the bit is clear, or
			// the three worked values alone when it is set.
			long seed = global::PelmeviaTime.Members.GetServerTime().Ticks;
			nReg = dt.Day*60;
			nOT = nReg + 1;
			nOT2 = nReg + 2;
			nAbs = nReg + 3;

			if ( (seed&0x02) == 0 )
			{
				nReg = 0;
				nOT2 = 0;
				nOT = 0;
			}
			else
			{
				nAbs = 0;
			}
		}

		// -------------------------------------------------------------------------------
		//	Retrieve populated TimeTrackingList for the specified employee and time duration
		// PARAMS: 
		//		nEmpKey			-		Employee Database ID
		//		dtFrom			-		First Day of the PayPeriod
		//		dtTo			-		Last Day of the PayPeriod
		// -------------------------------------------------------------------------------
		public static WtQbTimeTrackingList PE_QB_RetrieveArray_QbTimeTracking(
			int nEmpKey,
			DateTime dtFrom,
			DateTime dtTo)
		{
			// Builds the QB time tracking list from the timecards in the range for an active
			// employee (record_status 1, status "A"). The group's payroll code ids are turned into
			// list IDs once, up front. For each timecard row it adds OT and OT2 entries, then one
			// entry per absence that day, then the regular minutes left after paid absences. Any
			// failure is logged and the list built so far is returned; a missing or inactive
			// employee gives an empty list.
			WtQbTimeTrackingList tList = new WtQbTimeTrackingList();
			try
			{
				WtEmployee emp = new WtEmployee();
				emp.AddKeyField("emp_key");
				emp.EmpKey = nEmpKey;
				emp.AddKeyField("record_status");
				emp.RecordStatus = 1;
				emp.AddKeyField("status");
				emp.Status = "A";
				if ( emp.Retrieve() )
				{
                    WtSqlSelect sel = new WtSqlSelect();
                    sel.AddFromTable("timecards");
                    sel.AddSelectColumn("tc_emp");
                    sel.AddSelectColumn("tc_date");
                    sel.AddSelectColumn("tc_reg_hrs");
                    sel.AddSelectColumn("tc_ovt_hrs");
                    sel.AddSelectColumn("tc_ovt2_hrs");
                    sel.AddSelectColumn("tc_oth_hrs");
                    sel.AddSelectColumn("tc_other_code");
                    sel.AddWhereCriteria("tc_emp", "=", nEmpKey);
                    sel.AddWhereCriteria("tc_date", ">=", global::PelmeviaTime.Members.DateTimeToTcDate(dtFrom.Date), true);
                    sel.AddWhereCriteria("tc_date", "<=", global::PelmeviaTime.Members.DateTimeToTcDate(dtTo.Date), true);

                    WtSqlResults res = sel.ExecuteSql();

                    // Values by default
                    int nRegPayrollCodeId = 0;
                    int nOTPayrollCodeId = 0;
                    int nOT2PayrollCodeId = 0;
                    int nRegHrsSum = 0;
                    int nOTHrs = 0;
                    int nOT2Hrs = 0;
                    int nAbsTime = 0;

                    string sEmpListId = "";
                    string sRegCode = "";
                    string sRegListId = "";
                    string sOTCode = "";
                    string sOTListId = "";
                    string sOT2Code = "";
                    string sOT2ListId = "";
                    string sAbsCode = "";
                    string sAbsListId = "";

                    int nAbsPayrollCodeId = 0;

                    bool bIsAbsPaid = false;

                    // The integer PE_PayrollCode is used here, so the ids, and the list IDs
                    // derived from them, do not depend on m_sPayollCode. Ids that stay 0 give
                    // empty list IDs.
                    PE_PayrollCode((int)emp.GroupId, ref nRegPayrollCodeId, ref nOTPayrollCodeId, ref nOT2PayrollCodeId);
					sEmpListId = PE_QB_EntityRefListId(nEmpKey);
					sRegListId = PE_QB_PayrollCodeEntityRefListID(nRegPayrollCodeId);
					sOTListId = PE_QB_PayrollCodeEntityRefListID(nOTPayrollCodeId);
					sOT2ListId = PE_QB_PayrollCodeEntityRefListID(nOT2PayrollCodeId);

					// A missing employee list ID is logged but does not stop the export; entries
					// are still added with an empty employee ID.
					if ( sEmpListId == "" )
					{
                        PelmeviaLogger.Log( WtLogLevel.Fatal, emp.EmpFname + " " + emp.EmpMname + " " + emp.EmpLname + " with EmpKey =" + emp.EmpKey +
                        " has no EntityRefList ID association in QuickBooks data");
					}
					if ( sRegListId == "" && nRegHrsSum > 0)
					{
						PelmeviaLogger.Log( WtLogLevel.Fatal, "Payroll code with no QB list ID: " + sRegCode );
					}
					if ( sOTListId == "" && nOTHrs > 0)
					{
						PelmeviaLogger.Log( WtLogLevel.Fatal, "Payroll code with no QB list ID: " + sOTCode );
					}
					if ( sOT2ListId == "" && nOT2Hrs > 0)
					{
						PelmeviaLogger.Log( WtLogLevel.Fatal, "Payroll code with no QB list ID: " + sOT2Code );
					}
					// For one row with regular 480, OT 60 and a paid 120-minute absence, this loop
					// adds an OT entry of 60, then an absence entry of 120, then a regular entry
					// of 360, in that order.
					for ( int i = 0; i < res.GetRowCount(); i++ )
					{
                        string sDate = res.GetValueAsString("tc_date", i);
						DateTime dt = global::PelmeviaTime.Members.TcDateToDateTime(sDate);

						PelmeviaLogger.Log(WtLogLevel.Info, "Adding Regular Hours");
                        string sRegHrsSum = res.GetValueAsString("tc_reg_hrs", i);
                        nRegHrsSum = sRegHrsSum != "" ? Convert.ToInt32(sRegHrsSum) : 0;
						
						PelmeviaLogger.Log(WtLogLevel.Info, "Adding Overtime Hours");
						string sOTHrs = res.GetValueAsString("tc_ovt_hrs", i);
						nOTHrs = sOTHrs != "" ? Convert.ToInt32(sOTHrs) : 0;
						if ( nOTHrs > 0)
						{
							PE_QB_AddTimeToQBTimeTrackingList( nOTHrs, dt, sEmpListId, sOTListId, ref tList );
						}
						
						PelmeviaLogger.Log(WtLogLevel.Info, "Adding Overtime 2 Hours");
						string sOT2Hrs = res.GetValueAsString("tc_ovt2_hrs", i);
						nOT2Hrs = sOT2Hrs != "" ? Convert.ToInt32(sOT2Hrs) : 0;
						if ( nOT2Hrs > 0 )
						{
							PE_QB_AddTimeToQBTimeTrackingList( nOT2Hrs, dt, sEmpListId, sOT2ListId, ref tList );
						}
						// Retrieve absences for the employee
                        WtSqlSelect sel2 = new WtSqlSelect();
                        sel2.AddFromTable("absences");
                        sel2.AddSelectColumn("absence_date");
                        sel2.AddSelectColumn("absence_id");
                        sel2.AddSelectColumn("absence_time");
                        sel2.AddSelectColumn("absence_code");
                        sel2.AddWhereCriteria("emp_key", "=", nEmpKey);
                        sel2.AddWhereCriteria("record_status", "=", "1");
                        sel2.AddWhereCriteria("absence_date", "=", global::PelmeviaTime.Members.TcDateToDateTime(res.GetValueAsString("tc_date", i)));
						sel2.SetOrderBy("absence_date");

						WtSqlResults resAbs = sel2.ExecuteSql();
						for ( int j = 0; j < resAbs.GetRowCount(); j++ )
						{
							string sMinutes = resAbs.GetValueAsString("absence_time", j);
							nAbsTime = sMinutes != "" ? Convert.ToInt32(sMinutes) : 0;
							string sCode = resAbs.GetValueAsString("absence_code", j);
							int nCode = sCode != "" ? Convert.ToInt32(sCode) : 0;
							// Reset for each absence, so that when a code lookup fails the absence
							// gets an empty list ID rather than the previous absence's.
							nAbsPayrollCodeId = 0;
				
							WtAbsentCodes absCode = new WtAbsentCodes();
							absCode.AddKeyField("abs_code");
							absCode.AbsCode = nCode;
							if ( absCode.Retrieve() )
							{
								bIsAbsPaid = absCode.AbsPaid > 0 ? true : false;

							WtPayrollCodes payroll = new WtPayrollCodes();
							payroll.AddKeyField("paycd_id");
							payroll.AddKeyField("record_status");
							payroll.RecordStatus = 1;
							payroll.PaycdId = absCode.AbsPayCode;
                                if (payroll.Retrieve())
                                {
                                    sAbsCode = payroll.PaycdPayrollCd;
                                    nAbsPayrollCodeId = absCode.AbsPayCode;
                                    // Only paid absences with a non-empty payroll code reduce the
                                    // day's regular minutes, floored at zero: 480 less 120 leaves
                                    // 360, and 100 less 120 leaves 0. Unpaid absences are still
                                    // exported below under their own code but leave regular
                                    // unchanged.
                                    if (bIsAbsPaid && sAbsCode != "")
                                    {
                                        if (nRegHrsSum >= nAbsTime)
                                            nRegHrsSum -= nAbsTime;
                                        else
                                            nRegHrsSum = 0;
                                    }
                                }
							}
							// Looked up for every absence row, including unpaid ones and those
							// whose codes were not found.
							sAbsListId = PE_QB_PayrollCodeEntityRefListID(nAbsPayrollCodeId);
						if ( sAbsListId == "" && nAbsTime > 0 )
						{
							PelmeviaLogger.Log( WtLogLevel.Fatal, "Payroll code with no QB list ID: " + sAbsCode );
						}

							if ( nAbsTime > 0 )
							{
							PelmeviaLogger.Log( WtLogLevel.Info,"Adding Absences" );
								PE_QB_AddTimeToQBTimeTrackingList( nAbsTime, dt, sEmpListId, sAbsListId, ref tList );
							}
						}

						// The regular entry is added after all of the day's absences, so it
						// carries the minutes left after paid absences.
						if ( nRegHrsSum > 0 )
						{
							PE_QB_AddTimeToQBTimeTrackingList( nRegHrsSum, dt, sEmpListId, sRegListId, ref tList );
						}
					}
				}
			}
			catch( Exception e )
			{
                PelmeviaLogger.Log(WtLogLevel.Fatal, e.Message);
			}
			return tList;
		}
	}
}
