/*
 * Holds the event handlers and helpers behind a Windows Forms screen that edits a group's
 * seven-day punch schedule, overtime rules and punch-in settings. A dirty flag (m_bDirty), set by
 * every edit handler and tied to the Save button, decides whether a save or prompt is needed.
 * Schedule in and out boxes are moved onto one reference week before each Validating check, so a
 * day's in time can be compared against the previous day's out time to detect overlap. After
 * settings change, Recalc pushes the group's schedule and timecard updates to the rules layer, and
 * ScheduleChanged compares the boxes against the loaded copy in m_FirstScheduleI.
 */
using System;
using Pelmevia.NorlaNor.Rules; //GroupRules and TimecardRules
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.Data.SqlClient;
using Pelmevia.Utility;
using PelmeviaTime;

#region Groups Code

namespace Pelmevia.NorlaNor 
{
	public partial class Groups : System.Windows.Forms.Form
	{
        /// <summary>
        /// Checks that the overtime fields on the form fit the calculation method in nType, and
        /// returns false after showing one message for the first missing piece. From the messages,
        /// 0 is Daily Only, 1 is Weekly Only and any other value is Best Method. Three facts are
        /// gathered first and then tested per method: whether any day failed CheckValidOTSetup,
        /// whether a weekly total is set, and whether any day has a daily overtime value.
        /// </summary>
        private bool CheckValidOvertimeSetup(int nType)
        {
            bool bRet = true;
            bool bOTAfterError = false;

            // The chain stops at the first day that CheckValidOTSetup rejects, so later days are
            // not checked once one fails; only the yes/no result is kept, not which day failed.
            if (!CheckValidOTSetup(wtScheduleIn1, wtTimeOTDay1, cbOTOverDay1, wtTimeOT2Day1, cbOT2OverDay1))
                bOTAfterError = true;
            else if (!CheckValidOTSetup(wtScheduleIn2, wtTimeOTDay2, cbOTOverDay2, wtTimeOT2Day2, cbOT2OverDay2))
                bOTAfterError = true;
            else if (!CheckValidOTSetup(wtScheduleIn3, wtTimeOTDay3, cbOTOverDay3, wtTimeOT2Day3, cbOT2OverDay3))
                bOTAfterError = true;
            else if (!CheckValidOTSetup(wtScheduleIn4, wtTimeOTDay4, cbOTOverDay4, wtTimeOT2Day4, cbOT2OverDay4))
                bOTAfterError = true;
            else if (!CheckValidOTSetup(wtScheduleIn5, wtTimeOTDay5, cbOTOverDay5, wtTimeOT2Day5, cbOT2OverDay5))
                bOTAfterError = true;
            else if (!CheckValidOTSetup(wtScheduleIn6, wtTimeOTDay6, cbOTOverDay6, wtTimeOT2Day6, cbOT2OverDay6))
                bOTAfterError = true;
            else if (!CheckValidOTSetup(wtScheduleIn7, wtTimeOTDay7, cbOTOverDay7, wtTimeOT2Day7, cbOT2OverDay7))
                bOTAfterError = true;

            bool bHasOTWeekly = false;
            // Any positive weekly total counts; zero means no weekly overtime.
            if (numOTTotal.Value > 0)
                bHasOTWeekly = true;

            bool bHasOTDaily = false;
            // A day counts as having daily overtime when its overtime-after time has a time of day
            // later than that of MinSqlDateTime, or when its combo box is off index 0. For
            // example, a time of 08:00 on day 3 or a combo at index 1 on day 5 each sets the flag,
            // and the chain stops at the first day that does.
            if (wtTimeOTDay1.Value.TimeOfDay > Members.MinSqlDateTime.TimeOfDay || cbOTOverDay1.SelectedIndex != 0)
                bHasOTDaily = true;
            else if (wtTimeOTDay2.Value.TimeOfDay > Members.MinSqlDateTime.TimeOfDay || cbOTOverDay2.SelectedIndex != 0)
                bHasOTDaily = true;
            else if (wtTimeOTDay3.Value.TimeOfDay > Members.MinSqlDateTime.TimeOfDay || cbOTOverDay3.SelectedIndex != 0)
                bHasOTDaily = true;
            else if (wtTimeOTDay4.Value.TimeOfDay > Members.MinSqlDateTime.TimeOfDay || cbOTOverDay4.SelectedIndex != 0)
                bHasOTDaily = true;
            else if (wtTimeOTDay5.Value.TimeOfDay > Members.MinSqlDateTime.TimeOfDay || cbOTOverDay5.SelectedIndex != 0)
                bHasOTDaily = true;
            else if (wtTimeOTDay6.Value.TimeOfDay > Members.MinSqlDateTime.TimeOfDay || cbOTOverDay6.SelectedIndex != 0)
                bHasOTDaily = true;
            else if (wtTimeOTDay7.Value.TimeOfDay > Members.MinSqlDateTime.TimeOfDay || cbOTOverDay7.SelectedIndex != 0)
                bHasOTDaily = true;


            // Daily Only needs every scheduled day to pass and at least one daily value; the
            // weekly total is not looked at in this branch.
            if (nType == 0)
            {
                if (bOTAfterError)
                {
                    MessageBox.Show("You selected Daily Only as your overtime calculation method. Overtime after must be set up for each day that has a schedule.", "Overtime Setup Not Complete");
                    bRet = false;
                }
                else if (!bHasOTDaily)
                {
                    MessageBox.Show("You selected Daily Only as your overtime calculation method. At least one day must have an overtime after time set.", "Overtime Setup Not Complete");
                    bRet = false;
                }
            }
            else if (nType == 1)
            {
                // Weekly Only tests just the weekly total; per-day setup errors are ignored for
                // this method.
                if (!bHasOTWeekly)
                {
                    MessageBox.Show("You selected Weekly Only as your overtime calculation method. Weekly Total must be set before overtime can be calculated.", "Overtime Setup Not Complete");
                    bRet = false;
                }

            }
            else
            {
                // Best Method needs all three conditions, checked in the order per-day setup,
                // weekly total, daily value, so the user sees only the first problem and must try
                // again to learn of the next.
                if (bOTAfterError)
                {
                    bRet = false;
                    MessageBox.Show("You selected Best Method as your overtime calculation method. Overtime after must be set up for each day that has a schedule.", "Overtime Setup Not Complete");
                }
                else if (!bHasOTWeekly)
                {
                    MessageBox.Show("You selected Best Method as your overtime calculation method. Weekly Total must be set before overtime can be calculated.", "Overtime Setup Not Complete");
                    bRet = false;
                }
                else if (!bHasOTDaily)
                {
                    MessageBox.Show("You selected Best Method as your overtime calculation method. At least one day must have an overtime after time set.", "Overtime Setup Not Complete");
                    bRet = false;
                }
            }

            // Stays true only when no branch above found a problem.
            return bRet;
        }
	
        private void btnSave_Click(object sender, System.EventArgs e)
		{
            // The dirty flag is cleared and the next group loaded only when Save reports success;
            // on failure the form keeps its edits and the Save button stays enabled.
            if (Save())
            {
                ClearDirty();
                LoadGroupNext();
            }
		}

        /// <summary>
        /// Turns the combo box choice into a sentinel DateTime: index 1 gives MinSqlDateTime plus
        /// one minute, index 2 gives plus two minutes, and index 0, -1 or any other index gives
        /// MinSqlDateTime itself. For example, a selected index of 2 returns MinSqlDateTime +
        /// 00:02. The result depends only on cbCheck.
        /// </summary>
        DateTime SaveOvertime(ComboBox cbCheck, WtTime wtTime)
        {
            DateTime dtEmptyTime = Members.MinSqlDateTime;
            if (cbCheck.SelectedIndex == 1)
                dtEmptyTime = Members.MinSqlDateTime.AddMinutes(1);
            else if (cbCheck.SelectedIndex == 2)
                dtEmptyTime = Members.MinSqlDateTime.AddMinutes(2);
            else
                dtEmptyTime = Members.MinSqlDateTime;

            return dtEmptyTime;
        }

       	private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// The help handler ignores both arguments, so passing nulls is enough to reuse it from
			// the button.
			Groups_HelpRequested(null, null);
		}

        private void Groups_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // 22 is the help topic number passed to PelmeviaHelp for this form.
            PelmeviaHelp.ShowHelpTopic(22);
        }

        /// <summary>
        /// Pushes the current group's settings out to timecards through the rules layer, keyed by
        /// m_CurrentGroup.GrpId. Counts passed are 1 plus the value of numPrior where used; for
        /// example, numPrior at 2 gives 3.
        /// </summary>
        private void Recalc()
        {
            // The schedule update runs only when a schedule box differs from the loaded copy, and
            // it uses 1 + numPrior whether or not cbPrior is checked.
            if (ScheduleChanged())
            {
                GroupRules.UpdateTimecardSchedule((int)m_CurrentGroup.GrpId, 1 + (int)numPrior.Value, null, null);
            }

            // Timecards are updated with the larger count only when cbPrior is checked and
            // numPrior is above zero; otherwise the count is 1.
            if (cbPrior.Checked && numPrior.Value > 0)
            {
                TimecardUpdateRules.UpdateTimecardsGroup((int)m_CurrentGroup.GrpId, 1 + (int)numPrior.Value);
            }
            else
            {
                TimecardUpdateRules.UpdateTimecardsGroup((int)m_CurrentGroup.GrpId, 1);
            }
        }

        /// <summary>
        /// Returns true as soon as any of the seven in/out pairs differs from m_FirstScheduleI,
        /// which is read with in times at indexes 0 to 6 and out times at 7 to 13, both indexed by
        /// DayOfWeek. Row 1 of the form maps to the weekday of the first day of this week, and each
        /// later row moves one weekday on. For example, if the week starts on Wednesday (3), rows 1
        /// to 7 compare indexes 3, 4, 5, 6, 0, 1, 2 and their out times at those indexes plus 7.
        /// </summary>
        private bool ScheduleChanged()
        {
            DateTime dtWeekStart = Members.GetFirstDayOfThisWeek();

            int nDay = (int)dtWeekStart.DayOfWeek;

            // The comparison is exact DateTime equality, so the date part must match as well as
            // the time; each element must hold a boxed DateTime or the cast throws.
            if (wtScheduleIn1.Value != (DateTime)m_FirstScheduleI[nDay] || wtScheduleOut1.Value != (DateTime)m_FirstScheduleI[nDay + 7])
                return true;

            // Wrap from Saturday (6) to Sunday (0) so the seven rows cover one full week in order.
            nDay++;
            if (nDay > 6)
                nDay = 0;

            if (wtScheduleIn2.Value != (DateTime)m_FirstScheduleI[nDay] || wtScheduleOut2.Value != (DateTime)m_FirstScheduleI[nDay + 7])
                return true;

            nDay++;
            if (nDay > 6)
                nDay = 0;

            if (wtScheduleIn3.Value != (DateTime)m_FirstScheduleI[nDay] || wtScheduleOut3.Value != (DateTime)m_FirstScheduleI[nDay + 7])
                return true;

            nDay++;
            if (nDay > 6)
                nDay = 0;

            if (wtScheduleIn4.Value != (DateTime)m_FirstScheduleI[nDay] || wtScheduleOut4.Value != (DateTime)m_FirstScheduleI[nDay + 7])
                return true;

            nDay++;
            if (nDay > 6)
                nDay = 0;

            if (wtScheduleIn5.Value != (DateTime)m_FirstScheduleI[nDay] || wtScheduleOut5.Value != (DateTime)m_FirstScheduleI[nDay + 7])
                return true;

            nDay++;
            if (nDay > 6)
                nDay = 0;

            if (wtScheduleIn6.Value != (DateTime)m_FirstScheduleI[nDay] || wtScheduleOut6.Value != (DateTime)m_FirstScheduleI[nDay + 7])
                return true;

            nDay++;
            if (nDay > 6)
                nDay = 0;

            if (wtScheduleIn7.Value != (DateTime)m_FirstScheduleI[nDay] || wtScheduleOut7.Value != (DateTime)m_FirstScheduleI[nDay + 7])
                return true;
            
            return false;
        }

        /// <summary>
        /// Returns false when the user picks Cancel, or picks Yes and Save fails. No discards
        /// and returns true, so the caller may move on.
        /// </summary>
        private bool CheckDirty()
        {
            bool bRet = true;
            // When nothing is dirty, no prompt appears and true is returned at once.
            if (m_bDirty)
            {
                DialogResult Result = MessageBox.Show("Some of the settings for this group have changed. Choose Yes to save the changes, no to discard them and cancel to keep editing this group.",
                    "Save?", MessageBoxButtons.YesNoCancel);

                // Neither the Yes nor the No answer clears m_bDirty here.
                if (Result == DialogResult.Cancel)
                    bRet = false;
                else if (Result == DialogResult.Yes)
                    bRet = Save();
            }
            return bRet;
        }

        /// <summary>
        /// MakeDirty and ClearDirty keep the Save button's Enabled state in step with m_bDirty;
        /// every edit handler below calls MakeDirty, and btnSave_Click calls ClearDirty after a
        /// successful save.
        /// </summary>
        private void MakeDirty()
        {
            m_bDirty = true;
            btnSave.Enabled = true;
        }

        private void ClearDirty()
        {
            m_bDirty = false;
            btnSave.Enabled = false;
        }

        /// <summary>
        /// Writes abbreviated weekday names into lblIn and lblOut for schedule row nDay (1 to 7)
        /// when that row's in day or out day is a different weekday from the row itself; when they
        /// match, the label text is left as it was. Dates come from a reference week, so only the
        /// weekday name matters.
        /// </summary>
        private void SetDayScheduleDays(int nInDay, Label lblIn, int nOutDay, Label lblOut, int nDay)
        {
            int nFirstDay = Members.m_Globals.Sys1stDay;
            // 6 January 2008 fell on a Sunday; adding Sys1stDay days moves to the weekday of row
            // 1, so Sys1stDay 2 gives Tuesday 8 January.
            DateTime dtFirst = new DateTime(2008, 1, 6, 0, 0, 0, 0);
            dtFirst = dtFirst.AddDays(nFirstDay);

            DateTime dtCurrentDay = dtFirst;
            // Row nDay sits nDay - 1 days after row 1; for example, with Sys1stDay 2 and nDay 3,
            // dtCurrentDay is Thursday 10 January.
            if (nDay > 1)
                dtCurrentDay = dtFirst.AddDays(nDay - 1);

            // For rows after the first, the in label shows the weekday nInDay - nDay days away;
            // for row 1, any in day other than 1 is shown as the day before row 1, whatever nInDay
            // is.
            if (nDay > 1)
            {
                // For example, row 3 on Thursday with nInDay 2 gives nDif -1 and "Wed." in an
                // English culture, since "ddd" is the culture's abbreviated day name and the
                // period is copied as text.
                int nDif = nInDay - nDay;
                
                if (nInDay < nDay)
                    lblIn.Text = dtCurrentDay.AddDays(nDif).ToString("ddd.");
                else if (nInDay > nDay)
                    lblIn.Text = dtCurrentDay.AddDays(nDif).ToString("ddd.");
            }
			else if (nInDay != nDay)
                lblIn.Text = dtCurrentDay.AddDays(-1).ToString("ddd.");


            // Out labels use the same offset for rows 1 to 6, so row 6 with nOutDay 7 adds one
            // day; row 7 (or any row above 6) takes the second branch, which applies the same
            // offset whenever nOutDay differs.
            if (nDay < 7)
            {
                int nDif = nOutDay - nDay; // how many days to add to the current day to get to the out day

                if (nOutDay < nDay)
                    lblOut.Text = dtCurrentDay.AddDays(nDif).ToString("ddd.");
                else if (nOutDay > nDay)
                    lblOut.Text = dtCurrentDay.AddDays(nDif).ToString("ddd.");
            }
			else if (nOutDay != nDay)
			{
                int nDif = nOutDay - nDay; // how many days to add to the current day to get to the out day
                lblOut.Text = dtCurrentDay.AddDays(nDif).ToString("ddd.");
            }


        }

        /// <summary>
        /// Feeds the fourteen schedule boxes into a GroupFuncs instance and shows the work-day
        /// start and end it computes for each of the seven days in the tbDayStart and tbDayEnd
        /// boxes. The calls run in a fixed order: load, IsAllInOneDay, defaults, then adjust to the
        /// week holding the date picked in dtPickPunch, and only after that are the results read.
        /// </summary>
        void UpdateTestData()
        {
            // load schedule 
            GroupFuncs grp = new GroupFuncs();
            // In times are passed first for days 1 to 7, then out times in the same order.
            grp.LoadScheduleIntoArray(wtScheduleIn1.Value, wtScheduleIn2.Value, wtScheduleIn3.Value, wtScheduleIn4.Value,
                wtScheduleIn5.Value, wtScheduleIn6.Value, wtScheduleIn7.Value,
                wtScheduleOut1.Value, wtScheduleOut2.Value, wtScheduleOut3.Value, wtScheduleOut4.Value,
                wtScheduleOut5.Value, wtScheduleOut6.Value, wtScheduleOut7.Value);

            grp.IsAllInOneDay();

            grp.SetDefaultValuesScheduleArray();
            // The week start is taken from dtPickPunch rather than today, so the displayed bounds
            // follow the picked punch date.
            DateTime dtStart = Members.GetFirstDayOfThisWeek(dtPickPunch.Value);
            grp.AdjustScheduleToPayPeriodWeek(dtStart);

            // Days are numbered 1 to 7 as in the form rows, and each value is shown with its
            // default ToString.
            tbDayStart1.Text = grp.GetStartOfWorkDay(1).ToString();
            tbDayEnd1.Text = grp.GetEndOfWorkDay(1).ToString();
            tbDayStart2.Text = grp.GetStartOfWorkDay(2).ToString();
            tbDayEnd2.Text = grp.GetEndOfWorkDay(2).ToString();
            tbDayStart3.Text = grp.GetStartOfWorkDay(3).ToString();
            tbDayEnd3.Text = grp.GetEndOfWorkDay(3).ToString();
            tbDayStart4.Text = grp.GetStartOfWorkDay(4).ToString();
            tbDayEnd4.Text = grp.GetEndOfWorkDay(4).ToString();
            tbDayStart5.Text = grp.GetStartOfWorkDay(5).ToString();
            tbDayEnd5.Text = grp.GetEndOfWorkDay(5).ToString();
            tbDayStart6.Text = grp.GetStartOfWorkDay(6).ToString();
            tbDayEnd6.Text = grp.GetEndOfWorkDay(6).ToString();
            tbDayStart7.Text = grp.GetStartOfWorkDay(7).ToString();
            tbDayEnd7.Text = grp.GetEndOfWorkDay(7).ToString();
        }

        private void ResetScheduleDisplay()
        {
        }

        private void EnterSchedule(int nDay)
        {
			int nTD = nDay;
			switch(nTD) {
				case 1:
					if (lblDay1.Text != null) {
					}
					break;	
				case 2:
					if (lblDay2.Text != null) {
					}
					break;	
				case 3:
					if (lblDay3.Text != null) {
					}
					break;	
				case 4:
					if (lblDay4.Text != null) {
					}
					break;	
				case 5:
					if (lblDay5.Text != null) {
					}
					break;	
				case 6:
					if (lblDay6.Text != null) {
					}
					break;	
				case 7:
					if (lblDay7.Text != null) {
					}
					break;	
			}
        }

        private void wtScheduleIn1_Enter(object sender, System.EventArgs e)
        {
            EnterSchedule(1);
        }

        private void wtScheduleOut1_Enter(object sender, System.EventArgs e)
        {
            EnterSchedule(1);
        }

        private void wtScheduleIn2_Enter(object sender, System.EventArgs e)
        {
            EnterSchedule(2);
        }

        private void wtScheduleOut2_Enter(object sender, System.EventArgs e)
        {
            EnterSchedule(2);
        }

        private void wtScheduleIn3_Enter(object sender, System.EventArgs e)
        {
            EnterSchedule(3);
        }

        private void wtScheduleOut3_Enter(object sender, System.EventArgs e)
        {
            EnterSchedule(3);
        }

        private void wtScheduleIn4_Enter(object sender, System.EventArgs e)
        {
            EnterSchedule(4);
        }

        private void wtScheduleOut4_Enter(object sender, System.EventArgs e)
        {
            EnterSchedule(4);
        }

        private void wtScheduleIn5_Enter(object sender, System.EventArgs e)
        {
            EnterSchedule(5);
        }

        private void wtScheduleOut5_Enter(object sender, System.EventArgs e)
        {
            EnterSchedule(5);
        }

        private void wtScheduleIn6_Enter(object sender, System.EventArgs e)
        {
            EnterSchedule(6);
        }

        private void wtScheduleOut6_Enter(object sender, System.EventArgs e)
        {
            EnterSchedule(6);
        }

        private void wtScheduleIn7_Enter(object sender, System.EventArgs e)
        {
            EnterSchedule(7);
        }

        private void wtScheduleOut7_Enter(object sender, System.EventArgs e)
        {
            EnterSchedule(7);
        }

        /// <summary>
        /// Moves both boxes of schedule row nDay onto day nDay of January 2006, keeping hour and
        /// minute and dropping seconds, so all rows share one reference week and can be compared as
        /// plain DateTimes.
        /// </summary>
        private void SetRelativeDates(WtTime dtIn, WtTime  dtOut, int nDay)
        {
            // dtins should be before dtouts or we get issues
            if (dtIn.Value >= Members.MinSqlDateTime)
                dtIn.Value = new DateTime(2006, 1, nDay, dtIn.Value.Hour, dtIn.Value.Minute, 0);
            // The out box is treated the same as the in box; values below MinSqlDateTime are left
            // as they were.
            if (dtOut.Value >= Members.MinSqlDateTime)
                dtOut.Value = new DateTime(2006, 1, nDay, dtOut.Value.Hour, dtOut.Value.Minute, 0);

            // When both are set and the in time is not before the out time (as compared after
            // EqualizeDate), the shift crosses midnight, so the out time moves to the next day of
            // the reference week. For example, row 3 with in 22:00 and out 06:00 becomes 3 Jan
            // 22:00 to 4 Jan 06:00.
            if (dtIn.Value > Members.MinSqlDateTime && dtOut.Value > Members.MinSqlDateTime)
            {
                if (Members.EqualizeDate(dtIn.Value) >= Members.EqualizeDate(dtOut.Value))
                {
                    dtIn.Value = new DateTime(2006, 1, nDay, dtIn.Value.Hour, dtIn.Value.Minute, 0);

					// Row 7 wraps: its overnight out time lands on 1 January, the date used by row
					// 1, so in 23:00 and out 07:00 give 7 Jan 23:00 and 1 Jan 07:00.
					if (nDay == 7) {
						nDay = 0;
					}

					dtOut.Value = new DateTime(2006, 1, nDay + 1, dtOut.Value.Hour, dtOut.Value.Minute, 0);
                }
            }
        }
        /// <summary>
        /// Returns true, after showing an overlap message, when wtOne (a day's in time) is on or
        /// before wtTwo (the previous row's out time) once both are set. Callers write the result
        /// straight into e.Cancel, which keeps focus in the control. sDay1 and sDay2 are used only
        /// in the message text.
        /// </summary>
        private bool ValidateScheduleChange(WtTime wtOne, WtTime wtTwo, string sDay1, string sDay2, bool bIn)
        {
            bool bRet = false;
            ClearTestData();

            if (wtOne.Value > Members.MinSqlDateTime && wtTwo.Value > Members.MinSqlDateTime)
            {
                if (bIn)
                {
                    // With both times on the reference week, an overlap is an in time not after
                    // the previous out time; for example, row 2 in at 2 Jan 05:00 against row 1
                    // out at 2 Jan 06:00 is flagged.
                    if (wtOne.Value <= wtTwo.Value)
                    {
                        bRet = true;
						// An out time on the 7th is not treated as an overlap here, whether it
						// stays on day 7 or crosses into it from row 6.
						if (wtTwo.Value.Day ==7)
							bRet = false;
                    }
                }
                else
                {
                    // The out-side check applies the same comparison and the same exception for
                    // the 7th.
                    if (wtOne.Value <= wtTwo.Value)
                    {
                        bRet = true;
						if (wtTwo.Value.Day == 7)
							bRet = false;
                    }
                }

                if (bRet)
                {
                    MessageBox.Show("This schedule overlaps. The schedule can not have a day where an employee is scheduled to come in before he is scheduled to leave on the previous day. (" +
                        sDay1 + ", " + sDay2 + ")", "Schedule Overlap");
                }
            }

            return bRet;
        }
        /// <summary>
        /// Normalizes all seven rows; the Validating handlers call this first so that
        /// ValidateScheduleChange compares dates that share the reference week.
        /// </summary>
        private void SetAllRelativeDates()
        {
            SetRelativeDates(wtScheduleIn1, wtScheduleOut1, 1);
            SetRelativeDates(wtScheduleIn2, wtScheduleOut2, 2);
            SetRelativeDates(wtScheduleIn3, wtScheduleOut3, 3);
            SetRelativeDates(wtScheduleIn4, wtScheduleOut4, 4);
            SetRelativeDates(wtScheduleIn5, wtScheduleOut5, 5);
            SetRelativeDates(wtScheduleIn6, wtScheduleOut6, 6);
            SetRelativeDates(wtScheduleIn7, wtScheduleOut7, 7);
        }

        /// <summary>
        /// Each in box is checked against the previous row's out time, and each out box against the
        /// next row's in time; row 1 pairs with row 7, closing the week. The label texts supply the
        /// day names for the message.
        /// </summary>
        private void wtScheduleIn1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SetAllRelativeDates();
            e.Cancel = ValidateScheduleChange(wtScheduleIn1, wtScheduleOut7, lblDay1.Text, lblDay7.Text, true);
        }

        /// <summary>
        /// After row 1's out time is edited, row 2's in time must still come after it.
        /// </summary>
        private void wtScheduleOut1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SetAllRelativeDates();
            e.Cancel = ValidateScheduleChange(wtScheduleIn2, wtScheduleOut1, lblDay2.Text, lblDay1.Text, false);
        }

        private void wtScheduleIn2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SetAllRelativeDates();
            e.Cancel = ValidateScheduleChange(wtScheduleIn2, wtScheduleOut1, lblDay2.Text, lblDay1.Text, true);
        }

        private void wtScheduleOut2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SetAllRelativeDates();
            e.Cancel = ValidateScheduleChange(wtScheduleIn3, wtScheduleOut2, lblDay3.Text, lblDay2.Text, false);
        }

        private void wtScheduleIn3_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SetAllRelativeDates();
            e.Cancel = ValidateScheduleChange(wtScheduleIn3, wtScheduleOut2, lblDay3.Text, lblDay2.Text, true);
        }

        private void wtScheduleOut3_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SetAllRelativeDates();
            e.Cancel = ValidateScheduleChange(wtScheduleIn4, wtScheduleOut3, lblDay4.Text, lblDay3.Text, false);
        }

        private void wtScheduleIn4_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SetAllRelativeDates();
            e.Cancel = ValidateScheduleChange(wtScheduleIn4, wtScheduleOut3, lblDay4.Text, lblDay3.Text, true);
        }

        private void wtScheduleOut4_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SetAllRelativeDates();
            e.Cancel = ValidateScheduleChange(wtScheduleIn5, wtScheduleOut4, lblDay5.Text, lblDay4.Text, false);
        }

        private void wtScheduleIn5_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SetAllRelativeDates();
            e.Cancel = ValidateScheduleChange(wtScheduleIn5, wtScheduleOut4, lblDay5.Text, lblDay4.Text, true);
        }

        private void wtScheduleOut5_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SetAllRelativeDates();
            e.Cancel = ValidateScheduleChange(wtScheduleIn6, wtScheduleOut5, lblDay6.Text, lblDay5.Text, false);
        }

        private void wtScheduleIn6_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SetAllRelativeDates();
            e.Cancel = ValidateScheduleChange(wtScheduleIn6, wtScheduleOut5, lblDay6.Text, lblDay5.Text, true);
        }

        private void wtScheduleOut6_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SetAllRelativeDates();
            e.Cancel = ValidateScheduleChange(wtScheduleIn7, wtScheduleOut6, lblDay7.Text, lblDay6.Text, false);
        }

        private void wtScheduleIn7_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SetAllRelativeDates();
            e.Cancel = ValidateScheduleChange(wtScheduleIn7, wtScheduleOut6, lblDay7.Text, lblDay6.Text, true);
        }

        /// <summary>
        /// Row 7's out time is checked against row 1's in time, the same pair that
        /// wtScheduleIn1_Validating checks.
        /// </summary>
        private void wtScheduleOut7_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SetAllRelativeDates();
            e.Cancel = ValidateScheduleChange(wtScheduleIn1, wtScheduleOut7, lblDay1.Text, lblDay7.Text, false);
        }

        private void tbGroupName_TextChanged(object sender, System.EventArgs e)
        {
            MakeDirty();
        }
        private void cbPayrollCode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            MakeDirty();
        }

        private void cbReportTardyEmployees_CheckedChanged(object sender, System.EventArgs e)
        {
            MakeDirty();
        }

        /// <summary>
        /// In/out only mode disables all fourteen schedule boxes and the break, meal and rounding
        /// controls; their values are kept, and unchecking enables them all again.
        /// </summary>
        private void cbInOutOnly_CheckedChanged(object sender, System.EventArgs e)
        {
            MakeDirty();
            if (cbInOutOnly.Checked)
            {
                wtScheduleIn1.Enabled = false;
                wtScheduleIn2.Enabled = false;
                wtScheduleIn3.Enabled = false;
                wtScheduleIn4.Enabled = false;
                wtScheduleIn5.Enabled = false;
                wtScheduleIn6.Enabled = false;
                wtScheduleIn7.Enabled = false;
                wtScheduleOut1.Enabled = false;
                wtScheduleOut2.Enabled = false;
                wtScheduleOut3.Enabled = false;
                wtScheduleOut4.Enabled = false;
                wtScheduleOut5.Enabled = false;
                wtScheduleOut6.Enabled = false;
                wtScheduleOut7.Enabled = false;

                gbBreak1.Enabled = false;
                cbBreak1.Enabled = false;
                gbRounding.Enabled = false;
                gbBreak2.Enabled = false;
                cbBreak2.Enabled = false;
                gbMeal1.Enabled = false;
                cbMeal1.Enabled = false;
                gbMealRounding.Enabled = false;
                gbMeal2.Enabled = false;
                cbMeal2.Enabled = false;
            }
            else
            {
                wtScheduleIn1.Enabled = true;
                wtScheduleIn2.Enabled = true;
                wtScheduleIn3.Enabled = true;
                wtScheduleIn4.Enabled = true;
                wtScheduleIn5.Enabled = true;
                wtScheduleIn6.Enabled = true;
                wtScheduleIn7.Enabled = true;
                wtScheduleOut1.Enabled = true;
                wtScheduleOut2.Enabled = true;
                wtScheduleOut3.Enabled = true;
                wtScheduleOut4.Enabled = true;
                wtScheduleOut5.Enabled = true;
                wtScheduleOut6.Enabled = true;
                wtScheduleOut7.Enabled = true;

                gbBreak1.Enabled = true;
                cbBreak1.Enabled = true;
                gbRounding.Enabled = true;
                gbBreak2.Enabled = true;
                cbBreak2.Enabled = true;
                gbMeal1.Enabled = true;
                cbMeal1.Enabled = true;
                gbMealRounding.Enabled = true;
                gbMeal2.Enabled = true;
                cbMeal2.Enabled = true;
            }
        }

        private void wtScheduleIn1_TimeChanged(object sender)
        {
            MakeDirty();
        }

        private void wtScheduleIn2_TimeChanged(object sender)
        {
            MakeDirty();
        }

        private void wtScheduleIn3_TimeChanged(object sender)
        {
            MakeDirty();
        }

        private void wtScheduleIn4_TimeChanged(object sender)
        {
            MakeDirty();
        }

        private void wtScheduleIn5_TimeChanged(object sender)
        {
            MakeDirty();
        }

        private void wtScheduleIn6_TimeChanged(object sender)
        {
            MakeDirty();
        }

        private void wtScheduleIn7_TimeChanged(object sender)
        {
            MakeDirty();
        }

        private void wtScheduleOut1_TimeChanged(object sender)
        {
            MakeDirty();
        }

        private void wtScheduleOut2_TimeChanged(object sender)
        {
            MakeDirty();
        }

        private void wtScheduleOut3_TimeChanged(object sender)
        {
            MakeDirty();
        }

        private void wtScheduleOut4_TimeChanged(object sender)
        {
            MakeDirty();
        }

        private void wtScheduleOut5_TimeChanged(object sender)
        {
            MakeDirty();
        }

        private void wtScheduleOut6_TimeChanged(object sender)
        {
            MakeDirty();
        }

        private void wtScheduleOut7_TimeChanged(object sender)
        {
            MakeDirty();
        }

        /// <summary>
        /// Rebuilds the three help labels for the punch-in settings from the current grace,
        /// rounding and preliminary values, showing a worked example of the chosen settings.
        /// </summary>
        private void UpdateInLabel()
        {
                

            if (numInGrace.Value > 0)
            {
				string sMinute;
                // With rbInGrace checked, the text says the punch counts as the scheduled 7:00;
                // otherwise it says the punch counts as the later time.
                if (rbInGrace.Checked)
                {
					sMinute = numInGrace.Value.ToString();
					// Minutes below 10 get a leading zero, so 5 shows as 7:05.
					if (numInGrace.Value < 10)
					{
						sMinute = "0" + numInGrace.Value.ToString();
					}

                    
                    lblInGraceInfo.Text = "A Schedule In at 7:00\nPunch in before 7:" + sMinute + "\nCounts as In at 7:00";
                }
                else
                {
					sMinute = numInGrace.Value.ToString();
					if (numInGrace.Value < 10)
					{
						sMinute = "0" + numInGrace.Value.ToString();
					}

                    lblInGraceInfo.Text = "A Schedule In at 7:00\nPunch in before 7:" + sMinute + "\nCounts as In at 7:" + sMinute;
                }
            }
            else
                lblInGraceInfo.Text = "If you want to allow employees extra time to punch in or penalize them for being late. Specify a grace or penalty period.";

            // Rounding above zero enables the round-after and grace boxes; a round-to of exactly 1
            // keeps the default message about needing more than 1.
            if (numInRoundTo.Value > 0)
            {
                string str = "The round to number must be greater than 1 for rounding.";
                numInRoundAfter.Enabled = true;
                numInGrace.Enabled = true;

                if (numInRoundTo.Value > 1)
                {
					string sMinuteIn = numInRoundAfter.Value.ToString();
					if (numInRoundAfter.Value < 10) {
						sMinuteIn = "0" + numInRoundAfter.Value.ToString();
					}

					// The example punches sit one minute apart around the round-after value; for
					// example, round-after 7 with round-to 15 gives "8:07 rounds down to 8:00" and
					// "8:08 rounds up to 8:15".
					int nMinuteOut = (int)numInRoundAfter.Value + 1;
					string sMinuteOut = nMinuteOut.ToString();
					if (nMinuteOut < 10) {
						sMinuteOut = "0" + nMinuteOut.ToString();
					}

					string sExampleEnd = "9:00";
					// A round-to of 60 or more shows the next hour, 9:00, as the rounded-up time;
					// values under 10 are padded, so 5 gives 8:05.
					if (numInRoundTo.Value < 60) {
						sExampleEnd = "8:" + numInRoundTo.Value.ToString();

						if (numInRoundTo.Value < 10) {
							sExampleEnd = "8:0" + numInRoundTo.Value.ToString();
						}
					}

                    str = "Example using the selected settings:\n\n8:" + sMinuteIn + " rounds down to 8:00";
                    str += "\n\n8:" + sMinuteOut + " rounds up to " + sExampleEnd;
                }

                lblInRoundInfo.Text = str;
            }
            else
            {
                // Turning rounding off also resets round-after to zero and disables it; numInGrace
                // is not changed in this branch.
                numInRoundAfter.Value = 0;
                numInRoundAfter.Enabled = false;
                lblInRoundInfo.Text = "If the punch in times for this group are to be rounded enter the number of minutes they are to be rounded to.";
            }

            // Without early in, the label explains preliminary pay and names the minutes once
            // numPrelim is above zero. With early in, it describes an unpaid buffer only when
            // checkInShiftBuffer is checked, and is blank otherwise.
            if (!cbEarlyIn.Checked)
            {
                lblPrelimInfo.Text = "To allow employees to punch in and get paid for a limited number of minutes before their scheduled in time specify a Preliminary Period.";
                if (numPrelim.Value > 0)
                    lblPrelimInfo.Text = "Employees who punch in within " + numPrelim.Value.ToString() +
                        " minutes before their scheduled in time will be paid for that time.";
            }
            else
            {
                if (checkInShiftBuffer.Checked)
                    lblPrelimInfo.Text = "Employees who punch in within " + numPrelim.Value.ToString() +
                        " minutes before their shift will not get paid for that time.";
                else
                    lblPrelimInfo.Text = "";
            }
        }
    }
}
#endregion Groups Code
