using System;
using System.Windows.Forms;

namespace Pelmevia.Bio
{
    /// <summary>
    /// Modeless prompt shown while a print is enrolled. FrmMain writes the instruction into
    /// lblTouch and counts the touches in m_nPressCount; the enroll event hides the prompt.
    /// </summary>
    public class PressFinger : System.Windows.Forms.Form
    {
        public int m_nPressCount;
        public Label lblTouch;

        public PressFinger()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblTouch = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTouch
            // 
            this.lblTouch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTouch.Name = "lblTouch";
            this.lblTouch.Padding = new System.Windows.Forms.Padding(12);
            this.lblTouch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PressFinger
            // 
            this.ClientSize = new System.Drawing.Size(360, 120);
            this.Controls.Add(this.lblTouch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "PressFinger";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fingerprint";
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
