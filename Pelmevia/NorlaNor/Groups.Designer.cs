namespace Pelmevia.NorlaNor
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Pelmevia.Utility;
	
	public partial class Groups : System.Windows.Forms.Form
	{
		private void UpdateOutLabel()
		{
			if(numOutGrace.Value > 0)
			{
				if(this.rbOutGrace.Checked)
				{
					int min = 60 - (int)numOutGrace.Value;
					string s = min.ToString();
					if(min < 10)
						s = "0" + min.ToString();
					lblOutGraceInfo.Text = 
						"Schedule Out at 5:00 pm\n" +
						"Punch out after 4:" + s + "\nbut before 5:00\n" +
						"Counts as out at 5:00";
				}
				else
				{
					int min = 60 - (int)numOutGrace.Value;
					string s = min.ToString();
					if(min < 10)
						s = "0" + min.ToString(); 
					lblOutGraceInfo.Text = 
						"Schedule Out at 5:00 pm\n" +
						"Punch out after 4:" + s + "\nbut before 5:00\n" +
						"Counts as out at 4:" + s;
				}
			}
			else
			{
				lblOutGraceInfo.Text = "If you want to allow employees to punch out early or penalize them for leaving early. Specify a grace or penalty period.";
			}
			if(numOutRoundTo.Value > 0)
			{
				string s = "The round to number must be greater than 1 for rounding.";
				numOutRoundAfter.Enabled = true;
				if(numOutRoundTo.Value > 1)
				{
					string m1 = (numOutRoundAfter.Value).ToString();
					if(numOutRoundAfter.Value < 10)
						m1 = "0" + numOutRoundAfter.Value.ToString();
					int m2 = (int)numOutRoundAfter.Value + 1;
					string m2s = m2.ToString();
					if(m2 < 10)
						m2s = "0" + m2.ToString();
					string rto = "9:00";
					if(numOutRoundTo.Value < 60)
					{
						rto = "8:" + numOutRoundTo.Value.ToString();
						if(numOutRoundTo.Value < 10)
							rto = "8:0" + numOutRoundTo.Value.ToString();
					}
					s = "Example using the selected settings:\n\n" + 
						"8:" + m1 + " rounds down to 8:00" +
						"\n\n8:" + m2s + " rounds up to " + rto; 
				}
				lblOutRoundInfo.Text = s;
			}
			else
			{
				numOutRoundAfter.Value = 0;
				numOutRoundAfter.Enabled = false;
				lblOutRoundInfo.Text = "If the punch out times for this group are to be rounded enter the number of minutes they are to be rounded to.";
			}

			if(!cbLateOut.Checked)
			{
				lblConcludeInfo.Text = "To allow employees to punch out and get paid for a limited number of minutes after their scheduled out time specify a Concluding Period.";
				if(numConclude.Value > 0)
				{
					lblConcludeInfo.Text = "Employees who punch out within " + numConclude.Value.ToString() + " minutes after their scheduled out time will be paid for that time.";
				}
			}
			else
			{
				if(this.checkOutShiftBuffer.Checked)
				{
					lblConcludeInfo.Text = "Employees who punch out within " + numConclude.Value.ToString() + " minutes after their shift will not get paid for that time.";
				}
				else
				{
					lblConcludeInfo.Text = "";
				}
			}
		}

		private void numInRoundTo_ValueChanged(object sender, System.EventArgs e)
		{
			MakeDirty();
			if(numInRoundTo.Value > 0)
			{
				if(numInRoundTo.Value <= numInRoundAfter.Value)
					numInRoundAfter.Value = (int)numInRoundTo.Value / 2;
				numInRoundAfter.Maximum = numInRoundTo.Value - 1;
				cbInSchedule.Enabled = true;
			}
			else
			{
				numInRoundAfter.Value = 0;
				numInGrace.Value = 0;
				cbInSchedule.Enabled = false;
				cbInSchedule.Checked = false;
			}
			UpdateInLabel();
		}

		private void numInRoundAfter_ValueChanged(object sender, System.EventArgs e)
		{
			MakeDirty();
			UpdateInLabel();		
		}

		private void numInGrace_ValueChanged(object sender, System.EventArgs e)
		{
			MakeDirty();
			UpdateInLabel();				
		}

		private void cbEarlyIn_CheckedChanged(object sender, System.EventArgs e)
		{
			MakeDirty();
			if(cbEarlyIn.Checked)
			{
				this.lblInEarlyInInfo.Text = "Employees who punch in before their scheduled In time WILL be paid starting at the early punch time.";
				lblInEarlyInInfo.ForeColor = Color.Green;
				numPrelim.Enabled = false;
				checkInShiftBuffer.Enabled = true;
			}
			else
			{
				this.lblInEarlyInInfo.Text = "Employees who punch in before their scheduled In time will be paid starting at the scheduled time.";
				lblInEarlyInInfo.ForeColor = Color.Red;
				numPrelim.Enabled = true;
				checkInShiftBuffer.Checked = false;
				checkInShiftBuffer.Enabled = false;
			}
			UpdateInLabel();
		}

		private void checkInShiftBuffer_CheckedChanged(object sender, System.EventArgs e)
		{
			MakeDirty();
			if(checkInShiftBuffer.Checked)
			{
				lblPrelim.Text = "Preliminary Buffer:";
				numPrelim.Enabled = true;
			}
			else
			{
				lblPrelim.Text = "Preliminary Period";
				numPrelim.Enabled = false;
				numPrelim.Value = 0;
			}
			UpdateInLabel();
		}

		private void checkOutShiftBuffer_CheckedChanged(object sender, System.EventArgs e)
		{
			MakeDirty();
			if(checkOutShiftBuffer.Checked)
			{
				lblConclude.Text = "Concluding Buffer:";
				numConclude.Enabled = true;
			}
			else
			{
				lblConclude.Text = "Concluding Period";
				numConclude.Enabled = false;
				numConclude.Value = 0;
			}
			UpdateOutLabel();
		}

		private void cbInSchedule_CheckedChanged(object sender, System.EventArgs e)
		{
			MakeDirty();
		}

		private void rbInGrace_CheckedChanged(object sender, System.EventArgs e)
		{
			MakeDirty();
			if(rbInGrace.Checked)
				rbInPenalty.Checked = false;
			UpdateInLabel();
		}

		private void rbInPenalty_CheckedChanged(object sender, System.EventArgs e)
		{
			MakeDirty();
			if(rbInPenalty.Checked)
				rbInGrace.Checked = false;
			UpdateInLabel();
		}

		private void rbOutGrace_CheckedChanged(object sender, System.EventArgs e)
		{
			MakeDirty();
			if(rbOutGrace.Checked)
				rbOutPenalty.Checked = false;
			UpdateOutLabel();
		}

		private void rbOutPenalty_CheckedChanged(object sender, System.EventArgs e)
		{
			MakeDirty();
			if(rbOutPenalty.Checked)
				rbOutGrace.Checked = false;
			UpdateOutLabel();
		}

		private void numInGrace_Enter(object sender, System.EventArgs e)
		{
			lblInGraceInfo.BorderStyle = BorderStyle.FixedSingle;
			lblInGraceInfo.ForeColor = System.Drawing.Color.Blue;
		}

		private void numInGrace_Leave(object sender, System.EventArgs e)
		{
			this.lblInGraceInfo.BorderStyle = BorderStyle.None;
			lblInGraceInfo.ForeColor = System.Drawing.Color.Black;
		}

		private void numInRoundAfter_Enter(object sender, System.EventArgs e)
		{
			lblInRoundInfo.BorderStyle = BorderStyle.FixedSingle;
			lblInRoundInfo.ForeColor = System.Drawing.Color.Blue;		
		}

		private void numInRoundAfter_Leave(object sender, System.EventArgs e)
		{
			this.lblInRoundInfo.BorderStyle = BorderStyle.None;
			lblInRoundInfo.ForeColor = System.Drawing.Color.Black;
		}

		private void numInRoundTo_Enter(object sender, System.EventArgs e)
		{
			this.lblInRoundInfo.BorderStyle = BorderStyle.FixedSingle;
			lblInRoundInfo.ForeColor = System.Drawing.Color.Blue;
		}

		private void numInRoundTo_Leave(object sender, System.EventArgs e)
		{
			this.lblInRoundInfo.BorderStyle = BorderStyle.None;
			lblInRoundInfo.ForeColor = System.Drawing.Color.Black;
		}

		private void numPrelim_Enter(object sender, System.EventArgs e)
		{
			this.lblPrelimInfo.BorderStyle = BorderStyle.FixedSingle;
			lblPrelimInfo.ForeColor = System.Drawing.Color.Blue;		
		}

		private void numPrelim_Leave(object sender, System.EventArgs e)
		{
			this.lblPrelimInfo.BorderStyle = BorderStyle.None;
			lblPrelimInfo.ForeColor = System.Drawing.Color.Black;						
		}

		private void numConclude_Enter(object sender, System.EventArgs e)
		{
			this.lblConcludeInfo.BorderStyle = BorderStyle.FixedSingle;
			lblConcludeInfo.ForeColor = System.Drawing.Color.Blue;		
		}

		private void numConclude_Leave(object sender, System.EventArgs e)
		{
			this.lblConcludeInfo.BorderStyle = BorderStyle.None;
			lblConcludeInfo.ForeColor = System.Drawing.Color.Black;										
		}

		private void numOutRoundTo_ValueChanged(object sender, System.EventArgs e)
		{
			MakeDirty();
			if(numOutRoundTo.Value > 0)
			{
				if(numOutRoundTo.Value <= numOutRoundAfter.Value)
					numOutRoundAfter.Value = (int)numOutRoundTo.Value / 2;
				numOutRoundAfter.Maximum = numOutRoundTo.Value - 1;
				cbOutSchedule.Enabled = true;
			}
			else
			{
				numOutRoundAfter.Value = 0;
				numOutGrace.Value = 0;
				cbOutSchedule.Enabled = false;
				cbOutSchedule.Checked = false;
			}
			UpdateOutLabel();		
		}

		private void numOutRoundAfter_ValueChanged(object sender, System.EventArgs e)
		{
			MakeDirty();
			UpdateOutLabel();								
		}

		private void numOutGrace_ValueChanged(object sender, System.EventArgs e)
		{
			MakeDirty();
			UpdateOutLabel();								
		}

		private void cbLateOut_CheckedChanged(object sender, System.EventArgs e)
		{
			MakeDirty();
			if(cbLateOut.Checked)
			{
				this.lblOutLateOutInfo.Text = "Employees who punch out after their scheduled Out time WILL be paid up to the late punch time.";
				lblOutLateOutInfo.ForeColor = Color.Green;
				numConclude.Enabled = false;
				checkOutShiftBuffer.Enabled = true;
			}
			else
			{
				this.lblOutLateOutInfo.Text = "Employees who punch out after their scheduled Out time will be paid up to the scheduled time only.";
				lblOutLateOutInfo.ForeColor = Color.Red;
				numConclude.Enabled = true;
				checkOutShiftBuffer.Checked = false;
				checkOutShiftBuffer.Enabled = false;
			}
			UpdateOutLabel();		
		}

		private void numPrelim_ValueChanged(object sender, System.EventArgs e)
		{
			MakeDirty();
			UpdateInLabel();		
		}

		private void numConclude_ValueChanged(object sender, System.EventArgs e)
		{
			MakeDirty();	
			UpdateOutLabel();					
		}

		private void cbOutSchedule_CheckedChanged(object sender, System.EventArgs e)
		{
			MakeDirty();	
		}

		private void numOutRoundTo_Enter(object sender, System.EventArgs e)
		{
			this.lblOutRoundInfo.BorderStyle = BorderStyle.FixedSingle;
			lblOutRoundInfo.ForeColor = System.Drawing.Color.Blue;		
		}

		private void numOutRoundTo_Leave(object sender, System.EventArgs e)
		{
			lblOutRoundInfo.BorderStyle = BorderStyle.None;
			lblOutRoundInfo.ForeColor = System.Drawing.Color.Black;		
		}
	
		private void numOutRoundAfter_Enter(object sender, System.EventArgs e)
		{
			this.lblOutRoundInfo.BorderStyle = BorderStyle.FixedSingle;
			lblOutRoundInfo.ForeColor = System.Drawing.Color.Blue;		

		}

		private void numOutRoundAfter_Leave(object sender, System.EventArgs e)
		{
			this.lblOutRoundInfo.BorderStyle = BorderStyle.None;
			this.lblOutRoundInfo.ForeColor = System.Drawing.Color.Black;
		}

		private void numOutGrace_Enter(object sender, System.EventArgs e)
		{
			this.lblOutGraceInfo.BorderStyle = BorderStyle.FixedSingle;
			lblOutGraceInfo.ForeColor = System.Drawing.Color.Blue;		
		}

		private void numOutGrace_Leave(object sender, System.EventArgs e)
		{
			this.lblOutGraceInfo.BorderStyle = BorderStyle.None;
			lblOutGraceInfo.ForeColor = System.Drawing.Color.Black;
		}

		private void BreakMealTypeChangedNoValueReset(
			int nType, 
			WtTime wtTimeDuration, 
			CheckBox cbAuto, 
			WtTime wtTimeRequired,
			RadioButton rbPrior,
			RadioButton rbDaily)
		{
			switch(nType)
			{
				default:
					break;
				case 0:
					wtTimeDuration.Enabled = false;
					cbAuto.Enabled = false;
					wtTimeRequired.Enabled = true;
					rbPrior.Enabled = true;
					rbDaily.Enabled = true;
					break;
				case 1: // unpaid limited
					wtTimeDuration.Enabled = true;
					cbAuto.Enabled = true;
					wtTimeRequired.Enabled = true;
					rbPrior.Enabled = true;
					rbDaily.Enabled = true;
					break;
				case 2: // paid  limited
					wtTimeDuration.Enabled = true;
					cbAuto.Enabled = false;
					wtTimeRequired.Enabled = true;
					rbPrior.Enabled = true;
					rbDaily.Enabled = true;
					break;
				case 3: // paid in
					wtTimeDuration.Enabled = true;
					cbAuto.Enabled = true;
					wtTimeRequired.Enabled = true;
					rbPrior.Enabled = true;
					rbDaily.Enabled = true;
					break;
				case 4: // paid
					wtTimeDuration.Enabled = true;
					cbAuto.Enabled = true;
					wtTimeRequired.Enabled = true;
					rbPrior.Enabled = true;
					rbDaily.Enabled = true;
					break;
			}
		}
		private void BreakMealTypeChanged(
				int nType, 
				WtTime wtTimeDuration, 
				CheckBox cbAuto, 
				WtTime wtTimeRequired,
				RadioButton rbPrior,
				RadioButton rbDaily)
		{
			switch(nType)
			{
				default:
					break;
				case 0:
					wtTimeDuration.Enabled = false;
					wtTimeDuration.ValueMinutes = 0;
					cbAuto.Enabled = false;
					cbAuto.Checked = false;
					wtTimeDuration.Value = System.DateTime.MinValue;
					wtTimeRequired.Value = System.DateTime.MinValue;
					wtTimeRequired.Enabled = true;
					rbPrior.Enabled = true;
					rbPrior.Checked = true;
					rbDaily.Enabled = true;
					rbDaily.Checked = false;
					break;
				case 1: // unpaid limited
					wtTimeDuration.Enabled = true;
					wtTimeDuration.ValueMinutes = 0;
					cbAuto.Enabled = true;
					cbAuto.Checked = false;
					wtTimeDuration.Value = System.DateTime.MinValue;
					wtTimeRequired.Value = System.DateTime.MinValue;
					wtTimeRequired.Enabled = true;
					rbPrior.Checked = true;
					rbPrior.Enabled = true;
					rbDaily.Checked = false;
					rbDaily.Enabled = true;
					break;
				case 2: // paid  limited
					wtTimeDuration.Enabled = true;
					wtTimeDuration.ValueMinutes = 0;
					cbAuto.Enabled = false;
					cbAuto.Checked = false;
					wtTimeDuration.Value = System.DateTime.MinValue;
					wtTimeRequired.Value = System.DateTime.MinValue;
					rbPrior.Checked = true;
					rbDaily.Checked = false;
					wtTimeRequired.Enabled = true;
					rbPrior.Enabled = true;
					rbDaily.Enabled = true;
					break;
				case 3: // paid in
					wtTimeDuration.Enabled = true;
					wtTimeDuration.ValueMinutes = 0;
					cbAuto.Enabled = true;
					cbAuto.Checked = true;
					wtTimeDuration.Value = System.DateTime.MinValue;
					wtTimeRequired.Value = System.DateTime.MinValue;
					rbPrior.Checked = true;
					rbDaily.Checked = false;
					wtTimeRequired.Enabled = true;
					rbPrior.Enabled = true;
					rbDaily.Enabled = true;
					break;
				case 4: // paid
					wtTimeDuration.Enabled = true;
					wtTimeDuration.ValueMinutes = 0;
					cbAuto.Enabled = true;
					cbAuto.Checked = true;
					wtTimeDuration.Value = System.DateTime.MinValue;
					wtTimeRequired.Value = System.DateTime.MinValue;
					rbPrior.Checked = true;
					rbDaily.Checked = false;
					wtTimeRequired.Enabled = true;
					rbPrior.Enabled = true;
					rbDaily.Enabled = true;
					break;
			}
		}

		private void BreakMealInfoChanged(
					Label lblInfo,
					int nType, 
					WtTime wtTimeDuration, 
					CheckBox cbAuto, 
					WtTime wtTimeRequired,
					RadioButton rbPrior,
					RadioButton rbDaily,
					bool bMeal)
		{
			MakeDirty();
			lblInfo.Text = "";
			bool bApplied = false;
			string sBM = "break";
			if(bMeal)
				sBM = "meal";
			switch(nType)
			{
				default:
					break;
				case 0:
					lblInfo.Text += "All time recorded for this " + sBM + " will be paid";
					bApplied = true;
					break;
				case 1: // unpaid limited
					lblInfo.Text += "All time recorded for this " + sBM + " will be unpaid";
					if(cbAuto.Checked)
					{
						bApplied = true;
						lblInfo.Text += ". " + 
							"If no time is recorded, " + wtTimeDuration.ValueMinutes.ToString() + " minutes will be deducted automatically";
					}
					else
					{
						lblInfo.Text += ". Eligibility and duration are ignored because automatic deduction is off.";
					}
					break;
				case 2: // paid  limited
					if(wtTimeDuration.ValueMinutes > 0)
					{
						lblInfo.Text += "Up to " + wtTimeDuration.ValueMinutes.ToString() + " minutes recorded for this " + sBM + " will be paid";
						bApplied = true;
					}
					else
					{
						lblInfo.Text += "Paid Limited requires a duration to be set.";
					}
					break;
				case 3: // paid in
					lblInfo.Text += "At least " + wtTimeDuration.ValueMinutes.ToString() + " minutes recorded for this " + sBM + " will be deducted from the employees time";
					if(cbAuto.Checked)
					{
						lblInfo.Text += " automatically even if the " + sBM + " recorded is shorter than the duration";
						bApplied = true;
					}
					else
					{
						lblInfo.Text += " if the employee punches out for this " + sBM + ". If more than the duration is recorded all of it will be unpaid.";
					}
					break;
				case 4: // paid
					lblInfo.Text += "At least " + wtTimeDuration.ValueMinutes.ToString() + " minutes recorded for this " + sBM + " will be deducted from the employees time";
					if(cbAuto.Checked)
					{
						lblInfo.Text += " automatically even if the " + sBM + " recorded is shorter than the duration. ";
						bApplied = true;
					}
					else
					{
						lblInfo.Text += " if the employee punches out for this " + sBM + ". If more than the duration is recorded all of it will be unpaid.";
						bApplied = true;
					}
					break;
			}
			if(wtTimeRequired.ValueMinutes > 0)
			{
				if(bApplied)
				{
					if(nType == 4) //paid
					{
						lblInfo.Text += " Unless the employee works " + wtTimeRequired.ValueMinutes.ToString() + " minutes ";
						if(rbPrior.Checked)
							lblInfo.Text += "prior to this " + sBM + ". If eligibility is met he will be paid for the time.";
						else 
							lblInfo.Text += "by the end of the day. If eligibility is met he will be paid for the time.";
					}
					else
					{
						lblInfo.Text += " if the employee works " + wtTimeRequired.ValueMinutes.ToString() + " minutes ";
						if(rbPrior.Checked)
							lblInfo.Text += "prior to this " + sBM + ".";
						else 
							lblInfo.Text += "by the end of the day.";
					}
				}
			}
			else
			{
				if(bApplied)
					lblInfo.Text += " always.";
			}
		}
		private void BreakMealRoundInfo(
					Label lblInfo,
					NumericUpDown numTo, 
					NumericUpDown numAfter,
					bool bMeal)
		{
			MakeDirty();
			string sBM = "break";
			string sBMP = "Break";
			if(bMeal)
			{
				sBM = "meal";
				sBMP = "Meal";
			}
			lblInfo.Text = sBMP + "s are rounded by taking the total elapsed time of the " + sBM + " and rounding it. Not by rounding the time of each punch.";
			if(numTo.Value > 0)
			{
				lblInfo.Text += "\nTime categorized as a " + sBM + " will be rounded up to multiples of " + numTo.Value.ToString();
				lblInfo.Text += " after " + numAfter.Value.ToString() + ".";
				// first lets try to pretty it with example
				int nThreshold = 2;
				int nAfter = (int)numAfter.Value;
				int nTo = (int)numTo.Value;
				if(((nTo * 2) + nAfter) > 60)
					nThreshold = 1;
				int nRoundDown = nTo * (nThreshold - 1);
				int nRoundUp = nTo * nThreshold;
				int nCritical = (nTo * (nThreshold - 1)) + nAfter + 1;
				int nCritical2 = (nTo * (nThreshold - 1)) + nAfter;
				if(numAfter.Value == 0)
				{
					lblInfo.Text += "\nFor example:\nA " + nCritical2.ToString() + " minute " + sBM + " not change.";
				}
				else
				{
					lblInfo.Text += "\nFor example:\nA " + nCritical2.ToString() + " minute " + sBM + " will round down to " + nRoundDown.ToString() + " minutes.";
				}
				lblInfo.Text += "\nA " + nCritical.ToString() + " minute " + sBM + " round up to " + nRoundUp.ToString() + " minutes.";
			}
			else
			{
				lblInfo.Text += "\n\nRound To must be greater than 0 for rounding to be enabled.";
			}
		}
		private bool BreakMealRoundToValidate(
				NumericUpDown numTo, 
				NumericUpDown numAfter)
		{
			bool bValid = true;
			if(numTo.Value > 0)
			{
				numAfter.Enabled = true;
				numAfter.Maximum = numTo.Value - 1;
			}
			else
			{
				numAfter.Enabled = false;
			}
			return bValid;
		}
		private void Break1Setup()
		{
			cbBreak1.Enabled = true;

			if(cbInOutOnly.Checked)
			{
				cbBreak1.Checked = true;
				cbB1Type.SelectedIndex = 1;
				cbB1Auto.Checked = false;
				wtTimeB1Duration.Value = System.DateTime.MinValue;
				wtTimeB1Required.Value = System.DateTime.MinValue;
				rbB1Prior.Checked = true;
				rbB1Daily.Checked = false;
				cbB1Type.Enabled = false;
				cbB1Auto.Enabled = false;
				wtTimeB1Duration.Enabled = false;
				wtTimeB1Required.Enabled = false;
				rbB1Prior.Enabled = false;
				rbB1Daily.Enabled = false;
				lblB1TypeInfo.Visible = false;
			}
			else
			{
				if(cbBreak1.Checked)
				{
					cbB1Type.Enabled = true;
					cbB1Auto.Enabled = true;
					wtTimeB1Duration.Enabled = true;
					wtTimeB1Required.Enabled = true;
					rbB1Prior.Enabled = true;
					rbB1Daily.Enabled = true;
					lblB1TypeInfo.Visible = true;
				}
				else
				{
					cbB1Type.Enabled = false;
					cbB1Auto.Enabled = false;
					wtTimeB1Duration.Enabled = false;
					wtTimeB1Required.Enabled = false;
					rbB1Prior.Enabled = false;
					rbB1Daily.Enabled = false;
					lblB1TypeInfo.Visible = false;
				}
			}
		}

		private void cbBreak1_CheckedChanged(object sender, System.EventArgs e)
		{
			Break1Setup();
			BreakMealInfoChanged( lblB1TypeInfo, cbB1Type.SelectedIndex, wtTimeB1Duration, cbB1Auto, wtTimeB1Required, rbB1Prior, rbB1Daily, false);
			if(!cbInOutOnly.Checked)
				BreakMealTypeChangedNoValueReset(cbB1Type.SelectedIndex, wtTimeB1Duration, cbB1Auto, wtTimeB1Required, rbB1Prior, rbB1Daily);
			this.gbBreak1.Enabled = this.cbBreak1.Checked;
		}

		private void cbB1Type_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			BreakMealTypeChanged(cbB1Type.SelectedIndex, wtTimeB1Duration, cbB1Auto, wtTimeB1Required, rbB1Prior, rbB1Daily);
			BreakMealInfoChanged( lblB1TypeInfo, cbB1Type.SelectedIndex, wtTimeB1Duration, cbB1Auto, wtTimeB1Required, rbB1Prior, rbB1Daily, false);
		}

		private void wtTimeB1Duration_TimeChanged(object sender)
		{
			BreakMealInfoChanged( lblB1TypeInfo, cbB1Type.SelectedIndex, wtTimeB1Duration, cbB1Auto, wtTimeB1Required, rbB1Prior, rbB1Daily, false);	
		}

		private void wtTimeB1Required_TimeChanged(object sender)
		{
			BreakMealInfoChanged( lblB1TypeInfo, cbB1Type.SelectedIndex, wtTimeB1Duration, cbB1Auto, wtTimeB1Required, rbB1Prior, rbB1Daily, false);	
		}

		private void rbB1Prior_CheckedChanged(object sender, System.EventArgs e)
		{
			BreakMealInfoChanged( lblB1TypeInfo, cbB1Type.SelectedIndex, wtTimeB1Duration, cbB1Auto, wtTimeB1Required, rbB1Prior, rbB1Daily, false);	
		}

		private void rbB1Daily_CheckedChanged(object sender, System.EventArgs e)
		{
			BreakMealInfoChanged( lblB1TypeInfo, cbB1Type.SelectedIndex, wtTimeB1Duration, cbB1Auto, wtTimeB1Required, rbB1Prior, rbB1Daily, false);	
		}

		private void cbB1Auto_CheckedChanged(object sender, System.EventArgs e)
		{
			BreakMealInfoChanged( lblB1TypeInfo, cbB1Type.SelectedIndex, wtTimeB1Duration, cbB1Auto, wtTimeB1Required, rbB1Prior, rbB1Daily, false);	
		}

		private void gbBreak1_Enter(object sender, System.EventArgs e)
		{
			lblB1TypeInfo.BorderStyle = BorderStyle.FixedSingle;
			lblB1TypeInfo.ForeColor = System.Drawing.Color.Blue;
		}

		private void gbBreak1_Leave(object sender, System.EventArgs e)
		{
			lblB1TypeInfo.BorderStyle = BorderStyle.None;
			lblB1TypeInfo.ForeColor = System.Drawing.Color.Black;		
		}

		private void gbRounding_Enter(object sender, System.EventArgs e)
		{
			lblBreakRoundInfo.BorderStyle = BorderStyle.FixedSingle;
			lblBreakRoundInfo.ForeColor = System.Drawing.Color.Blue;		
		}

		private void gbRounding_Leave(object sender, System.EventArgs e)
		{
			lblBreakRoundInfo.BorderStyle = BorderStyle.None;
			lblBreakRoundInfo.ForeColor = System.Drawing.Color.Black;		
		}

		private void numBreakRoundTo_ValueChanged(object sender, System.EventArgs e)
		{
			if(!BreakMealRoundToValidate(numBreakRoundTo, numBreakRoundAfter))
			{
				numBreakRoundTo.Focus();
				return;
			}
			BreakMealRoundInfo(lblBreakRoundInfo, numBreakRoundTo, numBreakRoundAfter, false);
		}

		private void numBreakRoundAfter_ValueChanged(object sender, System.EventArgs e)
		{
			if(!BreakMealRoundToValidate(numBreakRoundTo, numBreakRoundAfter))
			{
				numBreakRoundAfter.Focus();
				return;
			}
			BreakMealRoundInfo(lblBreakRoundInfo, numBreakRoundTo, numBreakRoundAfter, false);	
		}

		private void Break2Setup()
		{
			cbBreak2.Enabled = true;

			if(cbInOutOnly.Checked)
			{
				cbBreak2.Checked = true;
				cbB2Type.SelectedIndex = 1;
				cbB2Auto.Checked = false;
				wtTimeB2Duration.Value = System.DateTime.MinValue;
				wtTimeB2Required.Value = System.DateTime.MinValue;
				rbB2Prior.Checked = true;
				rbB2Daily.Checked = false;
				cbB2Type.Enabled = false;
				cbB2Auto.Enabled = false;
				wtTimeB2Duration.Enabled = false;
				wtTimeB2Required.Enabled = false;
				rbB2Prior.Enabled = false;
				rbB2Daily.Enabled = false;
				lblB2TypeInfo.Visible = false;
			}
			else
			{
				if(cbBreak2.Checked)
				{
					cbB2Type.Enabled = true;
					cbB2Auto.Enabled = true;
					wtTimeB2Duration.Enabled = true;
					wtTimeB2Required.Enabled = true;
					rbB2Prior.Enabled = true;
					rbB2Daily.Enabled = true;
					lblB2TypeInfo.Visible = true;
				}
				else
				{
					cbB2Type.Enabled = false;
					cbB2Auto.Enabled = false;
					wtTimeB2Duration.Enabled = false;
					wtTimeB2Required.Enabled = false;
					rbB2Prior.Enabled = false;
					rbB2Daily.Enabled = false;
					lblB2TypeInfo.Visible = false;
				}
			}		
		}
	}
}
