/*
 * Runs a dialog that edits one schedule record. On Load it fills the frequency, weekday and clock
 * combos and then copies ScheduleRecord into the controls. buttonSave_Click checks the choices,
 * writes them back into that record and passes it to AutomaticRules.Update. Every control's change
 * handler goes through OnUIChanged, which sets IsDirty and reruns RefreshUILayout, so the Save
 * button follows unsaved changes. comboBoxFreq_SelectedIndexChanged picks which date controls
 * show: the date picker for Once and Daily, the weekday combo for Weekly, and the day spinner with
 * its linked text box for Monthly.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Pelmevia.Utility;
using System.Data.OleDb;
using Pelmevia.Generated;
using PelviRix;
using WaspInt32 = System.Int32;

namespace ClockSetup
{
	/// <summary>
	/// Dialog that creates or edits one automatic schedule record (download, time sync or backup).
	/// Set AutomaticScheduleType, EditMode and, when editing, ScheduleRecord before showing it.
	/// </summary>
	public class EditAutomatic : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stored as an int in ScheduleRecord.Type, so the numeric values must not change.
		/// </summary>
		public enum AutomaticScheduleTypes : int
		{ 
            /// <summary>
            /// None has no case in LoadLanguageStrings or buttonHelp_Click. A form left at None
            /// keeps the designer captions, F1 shows no help, and Save stores Type 0.
            /// </summary>
            None = 0,
			Download = 1,
            Sync = 2,
			Backup = 3
		}

		/// <summary>
		/// Values double as comboBoxFreq indexes and are saved as ScheduleRecord.Frequency, so they
		/// must match the order LoadFreqCombo adds items.
		/// </summary>
		public enum Frequencies : int
		{
			Once = 0,
			Daily = 1,
			Weekly = 2,
			Monthly = 3
		}

		/// <summary>
		/// None goes to the default branch of LoadLanguageStrings and gets the OK caption like New.
		/// RefreshUILayout treats it like Edit: the Enabled checkbox stays visible and IsDirty is
		/// not forced on.
		/// </summary>
		public enum Mode : int
		{
			None = 0,
			Edit = 1,
			New = 2
		}
        

		#region Member Variables
		/// <summary>
		/// Kept as an int rather than the enum, so every comparison casts AutomaticScheduleTypes to
		/// int.
		/// </summary>
		private int m_AutomaticScheduleType;
		private Mode m_editMode;
		/// <summary>
		/// Null for a new schedule until buttonSave_Click creates one. Save fills and passes this
		/// same object, so after the dialog closes the caller can read the saved values through
		/// ScheduleRecord.
		/// </summary>
		private WtSchedules m_recSchedules;
		/// <summary>
		/// Set by every control change through OnUIChanged and cleared once near the end of Load.
		/// buttonCancel_Click reads it to decide whether to ask about saving.
		/// </summary>
		private bool m_bDirty;
        #endregion Member Variables

        #region Properties
		public int AutomaticScheduleType
		{
			get{ return m_AutomaticScheduleType; }
			set{ m_AutomaticScheduleType = value; }
		}

		public Mode EditMode
		{
			get{ return m_editMode; }
			set{ m_editMode = value; }
		}

		public WtSchedules ScheduleRecord
		{
			get{ return m_recSchedules; }
			set{ m_recSchedules = value; }
		}

		/// <summary>
		/// Setting this does not update the Save button by itself. Only the next RefreshUILayout
		/// call reads it to enable Save.
		/// </summary>
		public bool IsDirty
		{
			get{ return m_bDirty; }
			set{ m_bDirty = value; }
		}
        #endregion Properties

        /// <summary>
        /// Maps combo display text ("description , ip") to ClockId. Save looks the id up by
        /// comboBoxClocks.Text, so keys must match the combo items exactly.
        /// </summary>
        private System.Collections.Hashtable m_htClocks = new System.Collections.Hashtable();

        #region constructors
		public EditAutomatic()
		{
			InitializeComponent();
		}
        #endregion constructors

        #region event handlers
		/// <summary>
		/// Runs once when the form is first shown. An exception from the language or combo loading
		/// is logged, shown in a message box and closes the form. ScheduleRec2UI catches its own
		/// errors and closes the form without a message.
		/// </summary>
		private void AutomaticDownload_Load(object sender, System.EventArgs e)
		{
            try
            {
                wtTime.IsHours = false;
                
                // Paired with ResumeLayout in the finally block, so layout resumes even when
                // loading throws.
                this.SuspendLayout();
	            this.Cursor = Cursors.WaitCursor;
                // Reads EditMode and AutomaticScheduleType, so both must already hold their final
                // values when the form loads.
                LoadLanguageStrings();
	            // Combos are filled before ScheduleRec2UI, which selects items in them by index
	            // and text.
	            LoadFreqCombo();
	            LoadDaysOfWeekCombo();
     	        LoadClockCombo();
                this.Icon = WtIcons.App;
				// Replaces the prompt text set in LoadLanguageStrings.
				this.comboBoxFreq.Text = WtLanguageStrings.CBO_CHOICE_SELECT;

				// Stays hidden until a frequency is picked; comboBoxFreq_SelectedIndexChanged
				// shows it.
				this.panelDateTime.Visible = false;
 
                ScheduleRec2UI();


                // Filling the controls fires change handlers that set IsDirty, so it is cleared
                // only after loading is done.
                this.IsDirty = false;
                // Runs after IsDirty is cleared, so an existing schedule opens with Save disabled.
                // For a new schedule RefreshUILayout sets IsDirty back to true.
                RefreshUILayout();
                this.textBoxDescription.Focus();
            } // try...
            catch(Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
                MessageBox.Show(ex.Message, WtLanguageStrings.ERROR_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            } // catch
			finally
            {
                this.Cursor = Cursors.Default;
                this.ResumeLayout();
            }
		}

		private void LoadLanguageStrings()
		{
			// Only Edit gets the Save caption. New, None and any other value get OK.
			switch(this.EditMode)
			{
				case Mode.Edit:
					buttonSave.Text = WtLanguageStrings.BTN_SAVE;
					break;
				case Mode.New:
				default:
					buttonSave.Text = WtLanguageStrings.BTN_OK;
					break;
			} // switch

			switch(this.AutomaticScheduleType)
			{
				// Sync uses fixed English text. Backup changes only the title, so the clock and
				// frequency labels keep their designer text.
				case (int)AutomaticScheduleTypes.Sync:
					this.Text = "Automatic Clock Time Sync Setup";
					this.labelPickClock.Text = "Pick the clock this automatic time sync is for:";
					this.labelFrequency.Text = "Frequency that you want this time sync to repeat:";
					break;
                case (int)AutomaticScheduleTypes.Download:
					this.Text = WtLanguageStrings.TITLE_AUTOMATICDOWNLOAD;
					this.labelPickClock.Text = WtLanguageStrings.PICK_CLOCK_DOWNLOAD;
					this.labelFrequency.Text = WtLanguageStrings.PICK_FREQ_DOWNLOAD;
					break;
				case (int)AutomaticScheduleTypes.Backup:
					this.Text = WtLanguageStrings.TITLE_AUTOMATICBACKUP;
					break;
			} // switch

			buttonHelp.Text = WtLanguageStrings.BTNHELP;
			buttonCancel.Text = WtLanguageStrings.BTN_CANCEL;
			lblTime.Text = WtLanguageStrings.LABEL_TIME;
			lblDate.Text = WtLanguageStrings.LABEL_DATE;
			checkBoxEnabled.Text = WtLanguageStrings.LABEL_ENABLED;
			labelDescription.Text = WtLanguageStrings.LABEL_DESCRIPTION;
			groupBox1.Text = WtLanguageStrings.GROUP_TIMEFREQUENCY;

			comboBoxClocks.Text = WtLanguageStrings.PROMPT_SELECTCLOCK;
			comboBoxFreq.Text = WtLanguageStrings.PROMPT_SELECT;
		}

		/// <summary>
		/// Escape closes with Cancel without the unsaved-changes prompt that the Cancel button
		/// shows. F1 opens the same help as the Help button.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			bool ret = false;
			switch(keyData)
			{
				case Keys.Escape:
					this.DialogResult = DialogResult.Cancel;
					this.Close();
					ret = true;
					break;
				case Keys.F1:
					ret = true;
					// Passes null for both the sender and the event arguments. buttonHelp_Click
					// reads neither.
					this.buttonHelp_Click(null, null);
					break;
			} // switch

			//since we're not processing it, let's pass it along...
			if(ret == false)
				ret = base.ProcessDialogKey(keyData);

			return ret;
		}

		/// <summary>
		/// Called from Load and again after every control change, so everything here reruns each
		/// time, including the repositioning and, in New mode, the checkbox reset.
		/// </summary>
		private void RefreshUILayout()
		{
			// Save is enabled only while there are changes. A new record always counts as changed.
			buttonSave.Enabled = false;

			//move and resize
			this.txtMonthlyDay.Width = this.wtTime.Width - this.updnDay.Width; 
			// txtMonthlyDay and updnDay sit side by side where dtDate is, with a combined width
			// equal to wtTime's. comboDaysOfWeek takes the same spot and labelDay takes lblDate's.
			// comboBoxFreq_SelectedIndexChanged shows only one of these sets at a time.
			this.txtMonthlyDay.Location = this.dtDate.Location;
			this.updnDay.Location = new Point(this.dtDate.Location.X + this.txtMonthlyDay.Width, this.dtDate.Location.Y);
			this.labelDay.Location = this.lblDate.Location;
			this.comboDaysOfWeek.Location = this.dtDate.Location;
			this.comboDaysOfWeek.Size = this.comboBoxFreq.Size;

			switch(this.AutomaticScheduleType)
			{
				// Backup schedules have no clock. buttonSave_Click stores ClockId 0 for them, and
				// ScheduleRec2UI skips the clock lookup.
				case (int)AutomaticScheduleTypes.Backup:
					this.comboBoxClocks.Visible = false;
					this.labelPickClock.Visible = false;
					break;
				case (int)AutomaticScheduleTypes.None:
					break;
				case (int)AutomaticScheduleTypes.Download:
					break;
				case (int)AutomaticScheduleTypes.Sync:
					break;
			} // switch

			if(this.EditMode == Mode.New)
			{
				// New schedules are always saved enabled, so the checkbox is hidden.
				this.checkBoxEnabled.Checked = true;
				this.checkBoxEnabled.Visible = false;
				this.IsDirty = true;
			} // if

			if(this.IsDirty)
				buttonSave.Enabled = true;
		}

		/// <summary>
		/// Copies ScheduleRecord into the controls. With a null record (a new schedule) it does
		/// nothing, and the designer defaults stay. It must run after all three combos are filled.
		/// Any exception is logged and the form closes with no message.
		/// </summary>
		private void ScheduleRec2UI()
		{
			try
			{
				if(this.ScheduleRecord != null)
				{
					WtClock recClock = null;

					if(this.AutomaticScheduleType != (int)AutomaticScheduleTypes.Backup)
					{
						// When no clock record is found, the clock combo stays unselected and Save
						// then asks the user to pick a clock.
						if(AutomaticRules.RetrieveClockRecord(this.ScheduleRecord.ClockId, ref recClock))
						{
							// Must build the same "description , ip" text as LoadClockCombo, or
							// FindStringExact finds nothing and no clock is selected.
							string strClockCombo = recClock.ClockDescription;
							if(recClock.ClockIpAddress.Trim() != "")
                                strClockCombo += " , " + recClock.ClockIpAddress;

							int nClockSetting = this.comboBoxClocks.FindStringExact(strClockCombo);
							if(nClockSetting >= 0)
								this.comboBoxClocks.SelectedIndex = nClockSetting;
						} // if
					} // if

					// A stored value of 4 or more is outside the four combo items. Setting
					// SelectedIndex then throws, and the catch below closes the form.
					int nFrequency = this.ScheduleRecord.Frequency;
					// A negative stored frequency leaves the combo unselected.
					if(nFrequency >= 0)
						this.comboBoxFreq.SelectedIndex = this.ScheduleRecord.Frequency;

					// Runs after the frequency is set, because selecting Weekly resets the day
					// combo to index 0.
					if(this.ScheduleRecord.Frequency == (int)Frequencies.Weekly)
					{
						// Days since the week's first day give the combo index, since
						// LoadDaysOfWeekCombo lists days starting there. Anything 7 or more falls
						// back to the first day.
						TimeSpan span = this.ScheduleRecord.ScheduleTime - PelmeviaTime.Members.GetFirstDayOfThisWeek(this.ScheduleRecord.ScheduleTime);
						// TimeSpan.Days drops the partial day. For example, a span of 3 days 14
						// hours gives 3, which selects the fourth listed day.
						int nDayOfWeek = span.Days;
						this.comboDaysOfWeek.SelectedIndex = (nDayOfWeek < 7) ? nDayOfWeek : 0;
					}

					this.textBoxDescription.Text = this.ScheduleRecord.Description;
					// Any Active value other than 1 shows the checkbox unchecked.
					this.checkBoxEnabled.Checked = (this.ScheduleRecord.Active == 1);
                    DateTime dt = this.ScheduleRecord.ScheduleTime;
					wtTime.Value = dt;
					this.dtDate.Value = dt;
					// The spinner tops out at 29, which means end of month. A stored 30th or 31st
					// shows as "End of month".
					this.updnDay.Value = (dt.Day >= 29) ? 29 : dt.Day;
				} // if
			} // try
			catch(Exception ex)
			{
				Pelmevia.Utility.PelmeviaLogger.Log(Pelmevia.Utility.WtLogLevel.Error, "could not load record value to ui" + ex.Message);
				this.Close();
			} // catch
		}

		/// <summary>
		/// Clearing also removes the designer's placeholder items, which list no Weekly entry. The
		/// four items added here then line up with the Frequencies values.
		/// </summary>
		private void LoadFreqCombo()
		{
			//always start out with a new one
			comboBoxFreq.Items.Clear();
			comboBoxFreq.Items.Add(WtLanguageStrings.VALUE_ONCE);
			comboBoxFreq.Items.Add(WtLanguageStrings.VALUE_DAILY);
			comboBoxFreq.Items.Add(WtLanguageStrings.VALUE_WEEKLY);
			comboBoxFreq.Items.Add(WtLanguageStrings.VALUE_MONTHLY);
		}

		private void LoadDaysOfWeekCombo()
		{
			//always start out with a new one
			this.comboDaysOfWeek.Items.Clear();

			// Item order starts at the week's first day, so an item's index is its day offset from
			// that day.
			DateTime dtFirstDayOfWeek = PelmeviaTime.Members.GetFirstDayOfThisWeek();

			// A MinSqlDateTime result means the first day was not found, and the combo stays
			// empty.
			if(dtFirstDayOfWeek != PelmeviaTime.Members.MinSqlDateTime)
			{
				// DayOfWeek.ToString gives the enum's English day names, whatever language strings
				// the rest of the form uses.
				this.comboDaysOfWeek.Items.Add(dtFirstDayOfWeek.DayOfWeek.ToString());
				this.comboDaysOfWeek.Items.Add(dtFirstDayOfWeek.AddDays(1).DayOfWeek.ToString());
				this.comboDaysOfWeek.Items.Add(dtFirstDayOfWeek.AddDays(2).DayOfWeek.ToString());
                this.comboDaysOfWeek.Items.Add(dtFirstDayOfWeek.AddDays(3).DayOfWeek.ToString());
				this.comboDaysOfWeek.Items.Add(dtFirstDayOfWeek.AddDays(4).DayOfWeek.ToString());
				this.comboDaysOfWeek.Items.Add(dtFirstDayOfWeek.AddDays(5).DayOfWeek.ToString());
				this.comboDaysOfWeek.Items.Add(dtFirstDayOfWeek.AddDays(6).DayOfWeek.ToString());
			} // if first day not min asql date time
			else
			{
				MessageBox.Show("Error determine first day of the week.", "Error Loading Group");
				Pelmevia.Utility.PelmeviaLogger.Log(Pelmevia.Utility.WtLogLevel.Error, "Error setting up first day.");
			} // else first day of week not determined
		} // LoadDaysOfWeekCombo()

		/// <summary>
		/// Each entry is the description, plus " , " and the IP address when the address is not
		/// blank. ScheduleRec2UI rebuilds exactly this text to find a clock, and buttonSave_Click
		/// uses it as the m_htClocks key. The combo is cleared here but m_htClocks is not, so a
		/// second call would re-add existing keys, and Hashtable.Add throws on those.
		/// </summary>
		private void LoadClockCombo()
		{
			WtClock recClock = new WtClock();
			WtClock[] recs = recClock.RetrieveArray();
		
			this.comboBoxClocks.Items.Clear();

                // Two passes list battery-operated clocks first, then all others.
                foreach (WtClock clock in recs)
                {
                    if (clock.ClockType == (int)PelmeviaTime.ClockType.Velocity)
                    { 
                        string strClockDesc = clock.ClockDescription;
                        if (clock.ClockIpAddress.Trim() != "")
                            strClockDesc += " , " + clock.ClockIpAddress;
                        comboBoxClocks.Items.Add(strClockDesc);
                        // Hashtable.Add throws on a duplicate key. Two clocks with the same
                        // description and IP address would raise here, and the Load handler then
                        // closes the form.
                        this.m_htClocks.Add(strClockDesc, clock.ClockId);
                    } // if

                }// foreach
			
			// Same text building as the first pass. Both loops must keep producing the same text
			// as ScheduleRec2UI.
			foreach(WtClock clock in recs)
                if (clock.ClockType != (int)PelmeviaTime.ClockType.Velocity)
                {
					string strClockDesc = clock.ClockDescription;
					if(clock.ClockIpAddress.Trim() != "")
                        strClockDesc += " , " + clock.ClockIpAddress;
					comboBoxClocks.Items.Add(strClockDesc);
					this.m_htClocks.Add(strClockDesc, clock.ClockId);
				} // if
		} // LoadClockCombo()

        #endregion event handlers

        #region command button handlers
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// The button's DialogResult is Cancel, so a form shown with ShowDialog closes after
			// this handler on either answer.
			if(this.IsDirty)
			{
				if(DialogResult.Yes == MessageBox.Show(WtLanguageStrings.MSG_SCHEDULE_CHANGE_DOYOUSAVE, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
				{
					buttonSave.PerformClick();
				} // if
			} // if
			else
				this.Close();
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			// Also reached from F1 through ProcessDialogKey. Each of the three schedule types
			// opens its own topic.
			switch(this.AutomaticScheduleType)
			{
				case (int)AutomaticScheduleTypes.Sync:
					PelmeviaHelp.ShowHelpTopic(PelmeviaHelp.HelpTopics.CreatingTimeSyncTask); 
					break;
				case (int)AutomaticScheduleTypes.Download:
					PelmeviaHelp.ShowHelpTopic(PelmeviaHelp.HelpTopics.CreatingDownloadTask);
					break;
				case (int)AutomaticScheduleTypes.Backup:
					PelmeviaHelp.ShowHelpTopic(PelmeviaHelp.HelpTopics.CreateABackupTask);
					break;
			} // switch
		} // buttonHelp_Click()

		/// <summary>
		/// Checks the input, fills ScheduleRecord from the controls and saves it with
		/// AutomaticRules.Update. The form closes only when Update returns true. On a false result
		/// or a caught exception it stays open with the edits still in place.
		/// </summary>
		private void buttonSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Backup schedules skip both checks. With no frequency chosen, Frequency is saved
				// as -1 and the date picker's date is used.
				if(this.AutomaticScheduleType != (int)AutomaticScheduleTypes.Backup && this.comboBoxClocks.SelectedIndex < 0)
				{
					MessageBox.Show(WtLanguageStrings.MSG_PLEASE_SELECTACLOCK, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				} // if

				if(this.AutomaticScheduleType != (int)AutomaticScheduleTypes.Backup && this.comboBoxFreq.SelectedIndex < 0)
				{
					MessageBox.Show(WtLanguageStrings.MSG_PLEASE_SELECTAFREQ, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				} // if

				if(this.ScheduleRecord == null)
					this.ScheduleRecord = new WtSchedules();

				ScheduleRecord.Active = this.checkBoxEnabled.Checked ? 1 : 0;
				// ClockId comes from m_htClocks using the combo's text, which LoadClockCombo used
				// as the key. If that text is missing from the table, the lookup gives null, the
				// unboxing cast throws, and the outer catch shows the error.
				if(this.AutomaticScheduleType != (int)AutomaticScheduleTypes.Backup)
					ScheduleRecord.ClockId = (WaspInt32)this.m_htClocks[this.comboBoxClocks.Text];
				else
					ScheduleRecord.ClockId = 0;

				ScheduleRecord.Description = this.textBoxDescription.Text;
				ScheduleRecord.Frequency = this.comboBoxFreq.SelectedIndex;
				// Every save, including an edit, clears LastRun.
				ScheduleRecord.LastRun = DateTime.MinValue;

	
				if(this.comboBoxFreq.SelectedIndex == (int)Frequencies.Monthly)
				{
					// Month and year come from the server clock, not the local one.
					DateTime dtCurrent = PelmeviaTime.Members.GetServerTime();
					// Starts at 1 and keeps that value only if the conversion throws. Otherwise
					// updnDay's range of 1 to 29 bounds it.
					int monthlyDay = 1;
					try
					{
						monthlyDay = Convert.ToInt32(this.updnDay.Value);
					} // try
					catch(Exception ex)
					{
						PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
					} // catch
					// 29 means the last day of the current month. For example, 30 in April or 28
					// in February 2023. Day 29 itself cannot be chosen.
					if(monthlyDay == 29)						
						monthlyDay = DateTime.DaysInMonth(dtCurrent.Year, dtCurrent.Month);
					// For example, a server date in June with the spinner at 15 and wtTime at
					// 08:30 stores June 15 of that year at 08:30:00, even when that day has
					// already passed this month.
					DateTime dtNew = new DateTime(dtCurrent.Year, dtCurrent.Month, monthlyDay);
					// Seconds are always zero, and only hour and minute are taken from wtTime.
					ScheduleRecord.ScheduleTime = dtNew.Date + new TimeSpan(this.wtTime.Value.Hour, this.wtTime.Value.Minute, 0);
				} // if
				else if(this.comboBoxFreq.SelectedIndex == (int)Frequencies.Weekly)
				{
					// No day picked means the week's first day.
					int nIndex = (this.comboDaysOfWeek.SelectedIndex < 0) ? 0 : this.comboDaysOfWeek.SelectedIndex;
					// For example, index 2 in a week that starts on Sunday gives Tuesday of the
					// current week.
					DateTime dtFirstDayOfThisWeek = PelmeviaTime.Members.GetFirstDayOfThisWeek();
					// Anchored in the current week, so the stored time may already be past.
					DateTime dt = dtFirstDayOfThisWeek.AddDays(nIndex);
					ScheduleRecord.ScheduleTime = dt.Date + new TimeSpan(wtTime.Value.Hour, wtTime.Value.Minute, 0);
				}
				else
				{
					// Once and Daily both take dtDate's date. For Daily the picker is disabled but
					// its value is still stored.
					ScheduleRecord.ScheduleTime = dtDate.Value.Date + new TimeSpan(this.wtTime.Value.Hour, this.wtTime.Value.Minute, 0);
				}

				// Stores the caller's int unchanged, so the AutomaticScheduleTypes values are what
				// the record keeps.
				ScheduleRecord.Type = this.AutomaticScheduleType;

				if(AutomaticRules.Update(ScheduleRecord))
				{	
					MessageBox.Show(WtLanguageStrings.MSG_SCHEDULESAVEOK, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
					this.Close();
				} // if
			} // try
            catch (Pelmevia.DataAccess.WtDbException wex)
			{
                // Error 1010 gets the timeout message; other database errors show their own text.
                if (wex.GetErrorNumber() == Pelmevia.DataAccess.WtDbException.WT_DBERROR_SQL_TIMEOUT)
                {
                    Pelmevia.Utility.PelmeviaLogger.Log(WtLogLevel.Error, "Exception on save schedule: " + wex.Message);
                    MessageBox.Show(WtLanguageStrings.MSG_OPERATION_TIMEOUT, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    Pelmevia.Utility.PelmeviaLogger.Log(WtLogLevel.Error, "Exception on save schedule: " + wex.Message);
                    MessageBox.Show(wex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
			} // catch
			catch(Exception ex)
			{
				PelmeviaLogger.Log(WtLogLevel.Error, ex.Message);
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			} // catch
		} // buttonSave_Click()

		private void buttonBrowseFiles_Click(object sender, System.EventArgs e)
		{
		}
        #endregion command button handlers

        #region control handlers
		/// <summary>
		/// Every control change handler ends up here. Because IsDirty is now true, RefreshUILayout
		/// enables Save.
		/// </summary>
		private void OnUIChanged()
		{
			this.IsDirty = true;
			RefreshUILayout();
		} // OnUIChanged()

		//control handlers
		private void textBoxDescription_TextChanged(object sender, System.EventArgs e)
		{
			OnUIChanged();
		}

		private void comboBoxClocks_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			OnUIChanged();
		}

		/// <summary>
		/// InitializeComponent wires this to dtDate's ValueChanged event.
		/// </summary>
		private void timePickerSchedule_ValueChanged(object sender, System.EventArgs e)
		{
			OnUIChanged();
		}

		private void comboDaysOfWeek_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			OnUIChanged();
		}

		/// <summary>
		/// OnUIChanged runs first, so RefreshUILayout repositions the controls before this switch
		/// sets which ones are visible. An index of -1 skips both the panel reveal and the switch,
		/// and the controls stay as they were.
		/// </summary>
		private void comboBoxFreq_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			OnUIChanged();
			if(this.comboBoxFreq.SelectedIndex >= 0)
			{
				this.panelDateTime.Visible = true;
			} // if

			switch(this.comboBoxFreq.SelectedIndex)
			{
				//once
				case (int)Frequencies.Once:
					this.dtDate.Enabled = true;
					this.dtDate.Visible = true;
					this.lblDate.Enabled = true;
					this.wtTime.Enabled = true;
					this.lblTime.Enabled = true;

					this.txtMonthlyDay.Visible = false;
					this.updnDay.Visible = false;
					this.labelDay.Visible = false;
					this.lblDate.Visible = true;
					this.comboDaysOfWeek.Visible = false;
					break;
				//daily
				case (int)Frequencies.Daily:
					// Daily keeps dtDate visible but disabled, so its date still shows and is
					// still what Save stores.
					this.dtDate.Enabled = false;
					this.lblDate.Enabled = false;
					this.dtDate.Visible = true;
					this.wtTime.Enabled = true;
					this.lblTime.Enabled = true;
					
					this.txtMonthlyDay.Visible = false;
					this.updnDay.Visible = false;
					this.labelDay.Visible = false;
					this.lblDate.Visible = true;
					this.comboDaysOfWeek.Visible = false;
					break;
				//weekly
				case (int)Frequencies.Weekly:
					this.lblDate.Enabled = false;
					this.dtDate.Visible = false;
					this.dtDate.Enabled = false;
					this.wtTime.Enabled = true;
					this.lblTime.Enabled = true;
					
					this.txtMonthlyDay.Visible = false;
					this.updnDay.Visible = false;
					this.labelDay.Visible = true;
					this.comboDaysOfWeek.Visible = true;
					// Switching to Weekly always resets the day to the week's first day.
					this.comboDaysOfWeek.SelectedIndex = 0;
					break;
				//monthly
				case (int)Frequencies.Monthly:
					// Monthly hides lblDate and shows labelDay in the same spot, where
					// RefreshUILayout placed it.
					this.lblDate.Enabled = true;
					this.wtTime.Enabled = true;
					this.lblTime.Enabled = true;

					this.txtMonthlyDay.Visible = true;
					this.updnDay.Visible = true;
					this.dtDate.Enabled = false;
					this.dtDate.Visible = false;
					this.labelDay.Visible = true;
					this.lblDate.Visible = false;
					this.comboDaysOfWeek.Visible = false;
					break;
				default:
					break;
			} // switch
		}

		private void textBoxBackupFile_TextChanged(object sender, System.EventArgs e)
		{
			OnUIChanged();
		}

		private void checkBoxEnabled_CheckStateChanged(object sender, System.EventArgs e)
		{
			OnUIChanged();
		}

		private void dtTime_ValueChanged(object sender, System.EventArgs e)
		{
			OnUIChanged();
		}

		/// <summary>
		/// WtTime's TimeChanged uses its own handler type, which passes only the sender, hence this
		/// signature.
		/// </summary>
		private void wtTime_TimeChanged(object sender)
		{
			this.OnUIChanged();
		}

		private void labelFrequency_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Writing txtMonthlyDay.Text fires txtMonthlyDay_TextChanged, which sets the spinner to
		/// the value it already has. NumericUpDown raises ValueChanged only when the value changes,
		/// so the round trip stops there. For example, the spinner at 12 writes "12", which
		/// converts back to the unchanged 12.
		/// </summary>
		private void updnDay_ValueChanged(object sender, System.EventArgs e)
		{
			OnUIChanged();
			// The text shows 1 to 28 as numbers and 29 as "End of month".
			if(updnDay.Value < 29)
				txtMonthlyDay.Text = updnDay.Value.ToString();
			else
				txtMonthlyDay.Text = "End of month";
		}

		private void txtMonthlyDay_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				OnUIChanged();
				// Stops the loop with updnDay_ValueChanged, which writes this text.
				if(txtMonthlyDay.Text == "End of month")
					return;

				// Any text starting or ending with "e" means end of month. Empty text throws in
				// Substring and only gets logged below.
				if(txtMonthlyDay.Text.ToLower().EndsWith("e") || txtMonthlyDay.Text.ToLower().Substring(0, 1).EndsWith("e"))				
				{
					txtMonthlyDay.Text = "End of month";
					updnDay.Value = 29;
				} // if
				else
				{
					try
					{
						// Values above 29 become end of month. Non-numbers, and numbers below 1
						// (which the spinner rejects), reset to 1. For example, "45" shows "End of
						// month" and "0" shows "1".
						int nMonthDay = Convert.ToInt32(txtMonthlyDay.Text);
						if(nMonthDay > 29)
							nMonthDay = 29;
						updnDay.Value = nMonthDay;
					} // try
					catch(Exception)
					{
						// Writing "1" re-enters this handler once, and it converts to 1 without
						// error.
						txtMonthlyDay.Text = "1";
						updnDay.Value = 1;
					} // catch
				} // else
			} // try
			catch(Exception ex)
			{
				Pelmevia.Utility.PelmeviaLogger.Log(Pelmevia.Utility.WtLogLevel.Error, ex.Message);
			} // catch
		}
        #endregion control handlers

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox comboBoxClocks;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Label labelPickClock;		
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.DateTimePicker dtDate;
		private System.Windows.Forms.CheckBox checkBoxEnabled;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.ComboBox comboBoxFreq;
		private System.Windows.Forms.Label labelFrequency;
		private System.Windows.Forms.GroupBox WtSeparator;
		private System.Windows.Forms.TextBox textBoxDescription;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.OpenFileDialog openFileBackup;
		private System.Windows.Forms.Label lblTime;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.Panel panelDateTime;
		private System.Windows.Forms.NumericUpDown updnDay;
		private System.Windows.Forms.TextBox txtMonthlyDay;
		private System.Windows.Forms.Label labelDay;
		private System.Windows.Forms.ComboBox comboDaysOfWeek;
        /// <summary>
        /// Only the hour and minute of its value reach a saved schedule. buttonSave_Click takes the
        /// date from dtDate, the weekday combo or the server clock.
        /// </summary>
        private Pelmevia.NorlaNor.WtTime wtTime;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // The components container holds toolTip1. The controls added to the form are
                // disposed by base.Dispose through the Controls collection.
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.comboBoxClocks = new System.Windows.Forms.ComboBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.labelPickClock = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dtDate = new System.Windows.Forms.DateTimePicker();
            this.checkBoxEnabled = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.comboBoxFreq = new System.Windows.Forms.ComboBox();
            this.labelFrequency = new System.Windows.Forms.Label();
            this.WtSeparator = new System.Windows.Forms.GroupBox();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panelDateTime = new System.Windows.Forms.Panel();
            this.comboDaysOfWeek = new System.Windows.Forms.ComboBox();
            this.labelDay = new System.Windows.Forms.Label();
            this.txtMonthlyDay = new System.Windows.Forms.TextBox();
            this.updnDay = new System.Windows.Forms.NumericUpDown();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.openFileBackup = new System.Windows.Forms.OpenFileDialog();
            this.wtTime = new Pelmevia.NorlaNor.WtTime();
            this.groupBox1.SuspendLayout();
            this.panelDateTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updnDay)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxClocks
            // 
            this.comboBoxClocks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxClocks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxClocks.FormattingEnabled = true;
            this.comboBoxClocks.Location = new System.Drawing.Point(9, 69);
            this.comboBoxClocks.Name = "comboBoxClocks";
            this.comboBoxClocks.Size = new System.Drawing.Size(326, 21);
            this.comboBoxClocks.TabIndex = 1;
            this.comboBoxClocks.SelectedIndexChanged += new System.EventHandler(this.comboBoxClocks_SelectedIndexChanged);
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(178, 308);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 5;
            this.buttonSave.Text = "**Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // labelPickClock
            // 
            this.labelPickClock.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPickClock.AutoSize = true;
            this.labelPickClock.Location = new System.Drawing.Point(9, 52);
            this.labelPickClock.Name = "labelPickClock";
            this.labelPickClock.Size = new System.Drawing.Size(229, 13);
            this.labelPickClock.TabIndex = 1;
            this.labelPickClock.Text = "**Pick the Clock this automatic download is for:";
            // 
            // dtDate
            // 
            this.dtDate.CustomFormat = "";
            this.dtDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDate.Location = new System.Drawing.Point(7, 23);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new System.Drawing.Size(93, 20);
            this.dtDate.TabIndex = 1;
            this.dtDate.ValueChanged += new System.EventHandler(this.timePickerSchedule_ValueChanged);
            // 
            // checkBoxEnabled
            // 
            this.checkBoxEnabled.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxEnabled.AutoSize = true;
            this.checkBoxEnabled.Checked = true;
            this.checkBoxEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEnabled.Location = new System.Drawing.Point(9, 274);
            this.checkBoxEnabled.Name = "checkBoxEnabled";
            this.checkBoxEnabled.Size = new System.Drawing.Size(73, 17);
            this.checkBoxEnabled.TabIndex = 3;
            this.checkBoxEnabled.Text = "**Enabled";
            this.checkBoxEnabled.UseVisualStyleBackColor = true;
            this.checkBoxEnabled.CheckStateChanged += new System.EventHandler(this.checkBoxEnabled_CheckStateChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(259, 308);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "**Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonHelp.Location = new System.Drawing.Point(9, 308);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 7;
            this.buttonHelp.Text = "**Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // comboBoxFreq
            // 
            this.comboBoxFreq.FormattingEnabled = true;
            this.comboBoxFreq.Items.AddRange(new object[] {
            "**Once",
            "**Daily",
            "**Monthly"});
            this.comboBoxFreq.Location = new System.Drawing.Point(13, 42);
            this.comboBoxFreq.Name = "comboBoxFreq";
            this.comboBoxFreq.Size = new System.Drawing.Size(93, 21);
            this.comboBoxFreq.TabIndex = 1;
            this.comboBoxFreq.SelectedIndexChanged += new System.EventHandler(this.comboBoxFreq_SelectedIndexChanged);
            // 
            // labelFrequency
            // 
            this.labelFrequency.Location = new System.Drawing.Point(10, 16);
            this.labelFrequency.Name = "labelFrequency";
            this.labelFrequency.Size = new System.Drawing.Size(300, 23);
            this.labelFrequency.TabIndex = 0;
            this.labelFrequency.Text = "Frequency that you want this automatic backup to repeat:";
            this.labelFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelFrequency.Click += new System.EventHandler(this.labelFrequency_Click);
            // 
            // WtSeparator
            // 
            this.WtSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.WtSeparator.Location = new System.Drawing.Point(9, 297);
            this.WtSeparator.Name = "WtSeparator";
            this.WtSeparator.Size = new System.Drawing.Size(325, 2);
            this.WtSeparator.TabIndex = 4;
            this.WtSeparator.TabStop = false;
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxDescription.Location = new System.Drawing.Point(9, 29);
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(326, 20);
            this.textBoxDescription.TabIndex = 0;
            this.textBoxDescription.TextChanged += new System.EventHandler(this.textBoxDescription_TextChanged);
            // 
            // labelDescription
            // 
            this.labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(9, 11);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(68, 13);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "**Description";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.panelDateTime);
            this.groupBox1.Controls.Add(this.comboBoxFreq);
            this.groupBox1.Controls.Add(this.labelFrequency);
            this.groupBox1.Location = new System.Drawing.Point(9, 104);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(326, 164);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "**Date/Time and Frequency";
            // 
            // panelDateTime
            // 
            this.panelDateTime.Controls.Add(this.wtTime);
            this.panelDateTime.Controls.Add(this.comboDaysOfWeek);
            this.panelDateTime.Controls.Add(this.labelDay);
            this.panelDateTime.Controls.Add(this.txtMonthlyDay);
            this.panelDateTime.Controls.Add(this.updnDay);
            this.panelDateTime.Controls.Add(this.lblDate);
            this.panelDateTime.Controls.Add(this.lblTime);
            this.panelDateTime.Controls.Add(this.dtDate);
            this.panelDateTime.Location = new System.Drawing.Point(6, 69);
            this.panelDateTime.Name = "panelDateTime";
            this.panelDateTime.Size = new System.Drawing.Size(294, 89);
            this.panelDateTime.TabIndex = 14;
            // 
            // comboDaysOfWeek
            // 
            this.comboDaysOfWeek.FormattingEnabled = true;
            this.comboDaysOfWeek.Location = new System.Drawing.Point(177, 50);
            this.comboDaysOfWeek.Name = "comboDaysOfWeek";
            this.comboDaysOfWeek.Size = new System.Drawing.Size(99, 21);
            this.comboDaysOfWeek.TabIndex = 7;
            this.comboDaysOfWeek.SelectedIndexChanged += new System.EventHandler(this.comboDaysOfWeek_SelectedIndexChanged);
            // 
            // labelDay
            // 
            this.labelDay.AutoSize = true;
            this.labelDay.Location = new System.Drawing.Point(172, 6);
            this.labelDay.Name = "labelDay";
            this.labelDay.Size = new System.Drawing.Size(29, 13);
            this.labelDay.TabIndex = 6;
            this.labelDay.Text = "Day:";
            // 
            // txtMonthlyDay
            // 
            this.txtMonthlyDay.Location = new System.Drawing.Point(175, 22);
            this.txtMonthlyDay.Name = "txtMonthlyDay";
            this.txtMonthlyDay.Size = new System.Drawing.Size(83, 20);
            this.txtMonthlyDay.TabIndex = 5;
            this.txtMonthlyDay.Text = "1";
            this.txtMonthlyDay.TextChanged += new System.EventHandler(this.txtMonthlyDay_TextChanged);
            // 
            // updnDay
            // 
            this.updnDay.Location = new System.Drawing.Point(259, 22);
            this.updnDay.Maximum = new decimal(new int[] {
            29,
            0,
            0,
            0});
            this.updnDay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.updnDay.Name = "updnDay";
            this.updnDay.Size = new System.Drawing.Size(18, 20);
            this.updnDay.TabIndex = 4;
            this.updnDay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.updnDay.ValueChanged += new System.EventHandler(this.updnDay_ValueChanged);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(4, 6);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(33, 13);
            this.lblDate.TabIndex = 0;
            this.lblDate.Text = "Date:";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(4, 47);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(33, 13);
            this.lblTime.TabIndex = 2;
            this.lblTime.Text = "Time:";
            // 
            // wtTime
            // 
            this.wtTime.IsHours = false;
            this.wtTime.IsMilitary = false;
            this.wtTime.IsModified = true;
            this.wtTime.Location = new System.Drawing.Point(7, 66);
            this.wtTime.MaximumSize = new System.Drawing.Size(500, 20);
            this.wtTime.MinimumSize = new System.Drawing.Size(40, 20);
            this.wtTime.Name = "wtTime";
            this.wtTime.Size = new System.Drawing.Size(93, 20);
            this.wtTime.TabIndex = 8;
            this.wtTime.Value = new System.DateTime(1900, 1, 2, 12, 0, 0, 0);
            this.wtTime.ValueMinutes = 720;
            this.wtTime.TimeChanged += new Pelmevia.NorlaNor.WtTime.TimeChangedHandler(this.wtTime_TimeChanged);
            // 
            // EditAutomatic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(347, 343);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.WtSeparator);
            this.Controls.Add(this.checkBoxEnabled);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelPickClock);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.comboBoxClocks);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditAutomatic";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "** New Automatic Download";
            this.Load += new System.EventHandler(this.AutomaticDownload_Load);
            this.groupBox1.ResumeLayout(false);
            this.panelDateTime.ResumeLayout(false);
            this.panelDateTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.updnDay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		} //InitializeComponent()
        #endregion Windows Form Designer generated code
        #endregion Windows Form Designer generated code
    } //class
} //namespace
