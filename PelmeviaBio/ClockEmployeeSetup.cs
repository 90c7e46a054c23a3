/*
 * Loads the active clocks of type 2 into an array and a check list kept in the same order, so a
 * checked index is also an index into the array. Both action buttons share one loop that builds a
 * ClockInfo for each checked clock and calls the remote time-server object. A successful save sets
 * a flag that turns the Close button's result into OK.
 */
using System;
using System.Windows.Forms;
using Pelmevia.Utility;
using Pelmevia.Generated;
using PelmeviaTime;

namespace Pelmevia.Bio
{
    /// <summary>
    /// Lists the active biometric clocks (type 2). Update Clock asks the time server to restore
    /// the users and prints of bioscan_fingerprints onto each checked clock; Save From Clock asks
    /// it to save a clock's users and prints into the database. The dialog ends with OK when the
    /// database may have changed, so FrmMain reloads its list.
    /// </summary>
    public class ClockEmployeeSetup : System.Windows.Forms.Form
    {
        /// <summary>
        /// Used as the clock_type filter value, so only clocks of this type are listed.
        /// </summary>
        private const int BIO_CLOCK_TYPE = 2;
        /// <summary>
        /// Starts empty so Load can test Length even when the query throws; its order matches the
        /// items of checkedClocks.
        /// </summary>
        private WtClock[] m_aClocks = new WtClock[0];
        /// <summary>
        /// Set only by a successful save from a clock; once set it stays set while the dialog is
        /// open.
        /// </summary>
        private bool m_bDatabaseChanged;
        private Label lblInstructions;
        private CheckedListBox checkedClocks;
        private Button btnUpdateClock;
        private Button btnSaveFromClock;
        private Button btnClose;

        public ClockEmployeeSetup()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblInstructions = new System.Windows.Forms.Label();
            this.checkedClocks = new System.Windows.Forms.CheckedListBox();
            this.btnUpdateClock = new System.Windows.Forms.Button();
            this.btnSaveFromClock = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInstructions
            // 
            this.lblInstructions.Location = new System.Drawing.Point(12, 9);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(360, 30);
            this.lblInstructions.Text = "Check the clocks to update with the users and fingerprints of the database, or to save to the database.";
            // 
            // checkedClocks
            // 
            this.checkedClocks.CheckOnClick = true;
            this.checkedClocks.Location = new System.Drawing.Point(12, 42);
            this.checkedClocks.Name = "checkedClocks";
            this.checkedClocks.Size = new System.Drawing.Size(360, 154);
            this.checkedClocks.TabIndex = 0;
            // 
            // btnUpdateClock
            // 
            this.btnUpdateClock.Location = new System.Drawing.Point(12, 206);
            this.btnUpdateClock.Name = "btnUpdateClock";
            this.btnUpdateClock.Size = new System.Drawing.Size(110, 23);
            this.btnUpdateClock.TabIndex = 1;
            this.btnUpdateClock.Text = "&Update Clock";
            this.btnUpdateClock.Click += new System.EventHandler(this.btnUpdateClock_Click);
            // 
            // btnSaveFromClock
            // 
            this.btnSaveFromClock.Location = new System.Drawing.Point(128, 206);
            this.btnSaveFromClock.Name = "btnSaveFromClock";
            this.btnSaveFromClock.Size = new System.Drawing.Size(110, 23);
            this.btnSaveFromClock.TabIndex = 2;
            this.btnSaveFromClock.Text = "&Save From Clock";
            this.btnSaveFromClock.Click += new System.EventHandler(this.btnSaveFromClock_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(297, 206);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "&Close";
            // 
            // ClockEmployeeSetup
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(384, 241);
            this.Controls.Add(this.lblInstructions);
            this.Controls.Add(this.checkedClocks);
            this.Controls.Add(this.btnUpdateClock);
            this.Controls.Add(this.btnSaveFromClock);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClockEmployeeSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Update Clock";
            this.Load += new System.EventHandler(this.ClockEmployeeSetup_Load);
            this.ResumeLayout(false);
        }

        private void ClockEmployeeSetup_Load(object sender, EventArgs e)
        {
            try
            {
                WtClock clock = new WtClock();
                // The key fields named here, with the values set after them, choose which clocks
                // RetrieveArray returns: clock_type 2 and clock_active_ind 1.
                clock.AddKeyField("clock_type");
                clock.ClockType = BIO_CLOCK_TYPE;
                clock.AddKeyField("clock_active_ind");
                clock.ClockActiveInd = 1;
                m_aClocks = clock.RetrieveArray();
                // Items are added in array order, which RunOnCheckedClocks relies on when it
                // indexes m_aClocks by checked index.
                foreach (WtClock c in m_aClocks)
                    checkedClocks.Items.Add(c.ClockDescription + " " + c.ClockIpAddress);
            }
            catch (Exception ex)
            {
                // If the query throws, m_aClocks stays the empty array and both action buttons end
                // up disabled.
                PelmeviaLogger.Log(WtLogLevel.Error, "ClockEmployeeSetup: " + ex.Message);
            }
            // With no clocks, both actions are disabled and only Close can be used.
            btnUpdateClock.Enabled = btnSaveFromClock.Enabled = m_aClocks.Length > 0;
        }

        private void btnUpdateClock_Click(object sender, EventArgs e)
        {
            RunOnCheckedClocks(true);
        }

        private void btnSaveFromClock_Click(object sender, EventArgs e)
        {
            RunOnCheckedClocks(false);
        }

        /// <summary>Sends every checked clock to the time server, one request at a time, and reports each failure.</summary>
        private void RunOnCheckedClocks(bool bToClock)
        {
            // With nothing checked, the method warns and returns before the cursor changes or any
            // request is sent.
            if (checkedClocks.CheckedIndices.Count == 0)
            {
                MessageBox.Show("Please check at least one clock.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int nFailed = 0;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Requests run one after another on the UI thread, and the wait cursor stays until
                // the last one returns.
                foreach (int i in checkedClocks.CheckedIndices)
                {
                    ClockInfo info = new ClockInfo();
                    info.IpAddress = m_aClocks[i].ClockIpAddress;
                    info.MacAddress = m_aClocks[i].ClockAddress;
                    info.Description = m_aClocks[i].ClockDescription;
                    info.ClockType = m_aClocks[i].ClockType;
                    // The port is derived from the clock type and is not read from the clock
                    // record.
                    info.Port = ClockUtils.GetDefaultClockPort(info.ClockType);
                    bool bOK = false;
                    try
                    {
                        // bToClock picks the direction: true pushes the database prints to the
                        // clock, and false pulls the clock's prints into the database. An
                        // exception leaves bOK false, so it counts as a failure.
                        bOK = bToClock ? global::PelmeviaTime.Members.m_RemoteObject.RestoreFingerPrints(info)
                                       : global::PelmeviaTime.Members.m_RemoteObject.SaveFingerPrints(info);
                    }
                    catch (Exception ex)
                    {
                        PelmeviaLogger.Log(WtLogLevel.Error, "ClockEmployeeSetup: " + ex.Message);
                    }
                    if (!bOK)
                    {
                        nFailed++;
                        PelmeviaLogger.Log(WtLogLevel.Error, "ClockEmployeeSetup: the time server failed on clock " + info.IpAddress);
                    }
                    else if (!bToClock)
                    {
                        // Only a save writes to the database, so only a successful save sets the
                        // flag.
                        m_bDatabaseChanged = true;
                    }
                }
            }
            finally
            {
                // Runs in finally, so the cursor is restored even if building a ClockInfo throws.
                this.Cursor = Cursors.Default;
            }
            // For example, with 3 clocks checked and 1 failing, the message says the server could
            // not reach 1 of the checked clocks.
            if (nFailed > 0)
                MessageBox.Show(string.Format("The time server could not reach {0} of the checked clocks.", nFailed), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                MessageBox.Show("Done.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Close defaults to Cancel, and OK tells the caller to reload. The flag persists, so a
            // later failed run still ends with OK.
            if (m_bDatabaseChanged)
                btnClose.DialogResult = DialogResult.OK;
        }
    }
}
