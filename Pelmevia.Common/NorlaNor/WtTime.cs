/*
 * Time-of-day entry control built from a WtTimeEdit text field and a narrow NumericUpDown used
 * only as spin buttons. Arrow keys are suppressed on KeyDown and acted on in KeyUp. WhereIsCursor
 * re-parses the text and reports whether the caret is in the hour, minute or AM/PM part, and
 * UpArrow or DownArrow then steps that part and reselects it. The spin buttons feed the same two
 * methods by comparing the spinner's new value with the last one seen. Text changes set a dirty
 * flag and raise TimeChanged, and focus changes in the inner edit are passed on as EnterWtTime and
 * LeaveWtTime.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Pelmevia.NorlaNor;

namespace Pelmevia.NorlaNor
{
	public class WtTime : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
        private WtTimeEdit wtTimeEdit;
        private System.Windows.Forms.NumericUpDown numericUpDown;
        private decimal m_dNumericValue;
        /// <summary>
        /// Set by any text change and never cleared here; callers reset it through IsModified.
        /// </summary>
        private bool m_bDirty;
        private string m_sLastValue;
        public string TimeString;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.wtTimeEdit = new Pelmevia.NorlaNor.WtTimeEdit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDown
            // 
            this.numericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.numericUpDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown.InterceptArrowKeys = false;
            this.numericUpDown.Location = new System.Drawing.Point(106, 0);
            this.numericUpDown.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericUpDown.Minimum = new decimal(new int[] {
            32767,
            0,
            0,
            -2147483648});
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new System.Drawing.Size(18, 20);
            this.numericUpDown.TabIndex = 3;
            this.numericUpDown.TabStop = false;
            this.numericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // wtTimeEdit
            // 
            this.wtTimeEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wtTimeEdit.Hours = false;
            this.wtTimeEdit.Location = new System.Drawing.Point(1, 0);
            this.wtTimeEdit.Military = false;
            this.wtTimeEdit.Name = "wtTimeEdit";
            this.wtTimeEdit.Size = new System.Drawing.Size(106, 20);
            this.wtTimeEdit.TabIndex = 2;
            this.wtTimeEdit.Enter += new System.EventHandler(this.wtTimeEdit_Enter);
            this.wtTimeEdit.Leave += new System.EventHandler(this.wtTimeEdit_Leave);
            this.wtTimeEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.wtTimeEdit_KeyUp);
            this.wtTimeEdit.TextChanged += new System.EventHandler(this.wtTimeEdit_TextChanged);
            this.wtTimeEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.wtTimeEdit_KeyDown);
            // 
            // WtTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.numericUpDown);
            this.Controls.Add(this.wtTimeEdit);
            this.MaximumSize = new System.Drawing.Size(500, 20);
            this.MinimumSize = new System.Drawing.Size(40, 20);
            this.Name = "WtTime";
            this.Size = new System.Drawing.Size(126, 20);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        public bool IsMilitary
        {
            get { return wtTimeEdit.Military; }
            set { wtTimeEdit.Military = value; }
        }

        public bool IsHours
        {
            get { return wtTimeEdit.Hours; }
            set { wtTimeEdit.Hours = value; }
        }

        public bool IsModified
        {
            get { return m_bDirty; }
            set { m_bDirty = value; }
        }

		public WtTime()
		{
			InitializeComponent();
            // Seeds the comparison value, so the first spinner click is read as a step up or down
            // from the designer's starting value.
            m_dNumericValue = numericUpDown.Value;
		} // WtTime

        public DateTime Value
        {
            get
            {
                // get the property
                return wtTimeEdit.ToDateTime();
            }
            set
            {
                // set the property
                wtTimeEdit.SetFromDateTime(value);
                
            }
        }

        public string Text
        {
            get
            {
                // get the property
                return wtTimeEdit.Text;
            }
        }

        public string ValueString
        {
            set
            {
                // set the property
                wtTimeEdit.Parse(value);
            }
        }

        public int ValueMinutes
        {
            get
            {
                // get the property
                return wtTimeEdit.GetMinutes;
            }
            // Splits minutes since midnight into hours and minutes and builds zero-padded text for
            // Parse. For example, 750 gives 12 and 30 and becomes 12:30 pm, because only hour 12
            // gets a suffix; 65 becomes 01:05.
            set
            {
                // set the property
                int nHour = value / 60;
                int nMinutes = value - ( nHour * 60);
                string sTime = "";
                if (nHour < 10)
                    sTime += "0";
                sTime += nHour.ToString() + ":";
                if (nMinutes < 10)
                    sTime += "0";
                sTime += nMinutes.ToString();
                if (nHour == 12)
                    sTime += " pm";
                wtTimeEdit.Parse(sTime);
               
            }
        }

        // used to determine where the cursor is positioned in the edit control
        private int WhereIsCursor()
        {
            // 0 means the hour part, 1 the minutes and 2 the AM/PM marker. Callers reselect with
            // fixed offsets 0, 3 and 6, two characters each, which fit text laid out as hh:mm, a
            // space and the marker.
            int nReturn = 0;

            // Parse the value first, as this will cause it to be valid if it is not.
            wtTimeEdit.Parse(wtTimeEdit.Text);

            //Now, get the cursor position
            int nStart = wtTimeEdit.SelectionStart;

            // Find the minute position
            int nMinutesIndex = wtTimeEdit.Text.IndexOf(":", 0);

            // Find the AmPm position
            int nAmPmIndex = wtTimeEdit.Text.IndexOf(" ", 0);

            // With no space, the end of the text stands in for the marker position, so a caret
            // anywhere after the colon counts as minutes.
            if ( nAmPmIndex == -1 )
                nAmPmIndex = wtTimeEdit.Text.Length;

            // For 09:30 am the colon is at 2 and the space at 5. A caret at 0 to 2 gives 0, at 3
            // to 5 gives 1, and at 6 or later gives 2.
            if (nStart > nMinutesIndex && nStart <= nAmPmIndex)
                nReturn = 1;
            else if ( nStart >= nAmPmIndex && nAmPmIndex > 0)
            {
                nReturn = 2;

                // In 24-hour or hours mode the marker is never stepped; a caret past a space is
                // treated as minutes.
                if (IsHours || IsMilitary)
                    nReturn = 1;
                                   
            
            }
            

            return nReturn;

        }

        private void wtTimeEdit_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Left moves the selection one part back only when text is already selected: hours
            // stay on hours, minutes go to hours and the marker goes to minutes.
            if (e.KeyData == Keys.Left)
            {
                if ( wtTimeEdit.SelectionLength > 0 )
                {
                    if ( WhereIsCursor() == 0 )
                    {
                        wtTimeEdit.SelectionStart = 0;
                        wtTimeEdit.SelectionLength = 2;
                    }
                    else if ( WhereIsCursor() == 1 )
                    {
                        wtTimeEdit.SelectionStart = 0;
                        wtTimeEdit.SelectionLength = 2;
                    }
                    else
                    {
                        wtTimeEdit.SelectionStart = 3;
                        wtTimeEdit.SelectionLength = 2;
                    }

                }
                e.SuppressKeyPress = true;
            }
            else if ( e.KeyData == Keys.Right )
            {
                // Right moves one part forward: hours go to minutes, minutes go to the marker at
                // offset 6, and the marker stays put.
                if ( wtTimeEdit.SelectionLength > 0 )
                {

                    if ( WhereIsCursor() == 0 )
                    {
                        wtTimeEdit.SelectionStart = 3;
                        wtTimeEdit.SelectionLength = 2;
                    }
                    else if ( WhereIsCursor() == 1 )
                    {
                        wtTimeEdit.SelectionStart = 6;
                        wtTimeEdit.SelectionLength = 2;
                    }
                    else if ( WhereIsCursor() == 2 )
                    {
                        wtTimeEdit.SelectionStart = 6;
                        wtTimeEdit.SelectionLength = 2;
                    }

                }
                e.SuppressKeyPress = true;
            }
			else if ( e.KeyData == Keys.Down )
			{
				DownArrow(1);
				e.SuppressKeyPress = true;
			}
			else if ( e.KeyData == Keys.Up )
			{
				UpArrow(1);
				e.SuppressKeyPress = true;
			}
            else if (e.KeyData == Keys.PageUp)
            {
                // A step of 15 only takes effect on minutes; UpArrow and DownArrow always move
                // hours by one and toggle the marker.
                UpArrow(15);
                e.SuppressKeyPress = true;
            }
            else if (e.KeyData == Keys.PageDown)
            {
                DownArrow(15);
                e.SuppressKeyPress = true;
            }
        }

		/// <summary>
		/// nSteps applies to minutes only. The hour part always moves by one and the marker is
		/// flipped whatever the count. The part is reselected afterwards so repeated presses keep
		/// acting on it.
		/// </summary>
		private void DownArrow(int nSteps)
        {
            // is the cursor positioned in the Hour or Minute
            if (WhereIsCursor() == 0)
            {
                wtTimeEdit.AddHour(-1);
                wtTimeEdit.Focus();
                wtTimeEdit.SelectionStart = 0;
                wtTimeEdit.SelectionLength = 2;
            }
            else if (WhereIsCursor() == 1)
            {
                wtTimeEdit.AddMintue(-nSteps);
                wtTimeEdit.SelectionStart = 3;
                wtTimeEdit.SelectionLength = 2;
            }
            else if (WhereIsCursor() == 2)
            {
                wtTimeEdit.ChangeAMPM();
                wtTimeEdit.SelectionStart = 6;
                wtTimeEdit.SelectionLength = 2;
            }
            
        }

        private void UpArrow(int nSteps)
        {
            // is the cursor positioned in the Hour or Minute
            if (WhereIsCursor() == 0)
            {
                wtTimeEdit.AddHour(1);
                wtTimeEdit.Focus();
                wtTimeEdit.SelectionStart = 0;
                wtTimeEdit.SelectionLength = 2;
                wtTimeEdit.Focus();
            }
            else if (WhereIsCursor() == 1)
            {
                wtTimeEdit.AddMintue(nSteps);
                wtTimeEdit.SelectionStart = 3;
                wtTimeEdit.SelectionLength = 2;
            }
            else if (WhereIsCursor() == 2)
            {
                wtTimeEdit.ChangeAMPM();
                wtTimeEdit.SelectionStart = 6;
                wtTimeEdit.SelectionLength = 2;
            }
            
        }


        private void wtTimeEdit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
			// Suppressing the arrows here leaves all arrow handling to wtTimeEdit_KeyUp.
			if (e.KeyData == Keys.Up )
			{		
				e.SuppressKeyPress = true;
			}
			else if (e.KeyData == Keys.Down)
			{
				e.SuppressKeyPress = true;
			}
			else if (e.KeyData == Keys.Left)
			{
				e.SuppressKeyPress = true;
			}
			else if (e.KeyData == Keys.Right)
			{
				e.SuppressKeyPress = true;
			}
        }

        private void numericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            // Only the direction of change is used: going from 0 to 1 calls UpArrow(1), and from 1
            // to 0 calls DownArrow(1).
            if (numericUpDown.Value != m_dNumericValue)
            { 
                if (numericUpDown.Value > m_dNumericValue)
                {
                    UpArrow(1);
                }
                else
                {
                    DownArrow(1);
                }

                m_dNumericValue = numericUpDown.Value;
            }
        }

		public void Clear()
		{
			// When the edit reports the change, clearing non-empty text goes through
			// wtTimeEdit_TextChanged like any edit, so the control is marked modified and
			// TimeChanged is raised.
			wtTimeEdit.Text = "";
		}

        public void wtTimeEdit_TextChanged(object sender, System.EventArgs e)
        {
            // m_sLastValue starts null, so the first TextChanged counts as a change even when the
            // text is empty.
            if (m_sLastValue != wtTimeEdit.Text)
            {
                m_bDirty = true;
                m_sLastValue = wtTimeEdit.Text;

                OnTimeChanged();
            }
        }

        public delegate void TimeChangedHandler(object sender);
        public event TimeChangedHandler TimeChanged;
        /// <summary>
        /// Raised with this control as sender after the dirty flag and last text are updated, so
        /// handlers already see the current Value and IsModified.
        /// </summary>
        protected virtual void OnTimeChanged()
        {
            if (TimeChanged != null)
                TimeChanged(this);
        }

        /// <summary>
        /// EnterWtTime event and function <c>WtTimeEdit._Enter</c>
        /// </summary>
        public delegate void EnterHandler(object sender);
        public event EnterHandler EnterWtTime;
        protected virtual void OnEnterWtTime()
        {
            if (EnterWtTime != null)
                EnterWtTime(this);
        }
        /// <summary>
        /// Focus entering the inner edit is reported as entering this control; leaving is handled
        /// the same way below.
        /// </summary>
        private void wtTimeEdit_Enter(object sender, System.EventArgs e)
        {
			OnEnterWtTime();
        }

        /// <summary>
        /// LeaveWtTime event and function <c>WtTimeEdit._Leave</c>
        /// </summary>
        public delegate void LeaveHandler(object sender);
        public event EnterHandler LeaveWtTime;
        protected virtual void OnLeaveWtTime()
        {
            if (LeaveWtTime != null)
                LeaveWtTime(this);
        }
        private void wtTimeEdit_Leave(object sender, System.EventArgs e)
        {
			OnLeaveWtTime();
        }
    } // end of class WtTime
} // end namespace
