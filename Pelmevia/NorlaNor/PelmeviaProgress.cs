/*
 * The window is modeless. The caller sets the public fields, calls ProgressInit once and then
 * calls ProgressIncrement for each item. Application.DoEvents after each update lets the window
 * handle pending paint messages between the caller's steps.
 */
using System.Windows.Forms;
using Pelmevia.Utility;

namespace Pelmevia.NorlaNor
{
    /// <summary>
    /// The progress window of the main program (called WaspProgress and Progress by its callers):
    /// a title, a bar from ProgressStart to ProgressMax and "n of max"; it hides itself when the
    /// count reaches the maximum.
    /// </summary>
    public class PelmeviaProgress : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lblProgress;

        public string ProgressTitle = "";
        public int ProgressStart = 0;
        public string ProgressOfText = "of";
        public int ProgressMax = 100;

        public PelmeviaProgress()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblProgress = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 12);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(328, 23);
            this.progressBar.TabIndex = 0;
            // 
            // lblProgress
            // 
            this.lblProgress.Location = new System.Drawing.Point(12, 44);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(328, 20);
            this.lblProgress.TabIndex = 1;
            this.lblProgress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PelmeviaProgress
            // 
            this.ClientSize = new System.Drawing.Size(352, 74);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PelmeviaProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        /// <summary>Shows the window with the bar at ProgressStart.</summary>
        public void ProgressInit()
        {
            this.Text = ProgressTitle;
            this.Icon = PelmeviaMembers.AppIcon;
            progressBar.Minimum = ProgressStart;
            // Maximum is raised to at least ProgressStart so that Minimum never exceeds it; with a
            // start of 5 and a max of 3, the range is 5..5.
            progressBar.Maximum = System.Math.Max(ProgressStart, ProgressMax);
            progressBar.Value = ProgressStart;
            ShowCount();
            Show();
            Application.DoEvents();
        }

        /// <summary>One more done; at the maximum the window hides.</summary>
        public void ProgressIncrement()
        {
            // Value stops at Maximum, since a ProgressBar throws above it; any further calls only
            // redraw the count and hide the window again.
            if (progressBar.Value < progressBar.Maximum)
                progressBar.Value++;
            ShowCount();
            Application.DoEvents();
            if (progressBar.Value >= progressBar.Maximum)
                Hide();
        }

        private void ShowCount()
        {
            // This shows the bar's value, not the number of items done: with ProgressStart 2 and
            // ProgressMax 10, the first text is "2 of 10".
            lblProgress.Text = progressBar.Value + " " + ProgressOfText + " " + progressBar.Maximum;
        }
    }
}
