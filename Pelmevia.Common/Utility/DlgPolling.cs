/*
 * Shows a small fixed-border dialog with no control box, titled as a search for a server, whose
 * only content is one label.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net.NetworkInformation;

namespace Pelmevia.Utility
{
    public class DlgPolling : System.Windows.Forms.Form 
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Public so the code that opens the dialog can replace the placeholder text.
        /// </summary>
        public System.Windows.Forms.Label lblPollingInfo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblPollingInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblPollingInfo
            // 
            this.lblPollingInfo.Location = new System.Drawing.Point(12, 9);
            this.lblPollingInfo.Name = "lblPollingInfo";
            this.lblPollingInfo.Size = new System.Drawing.Size(268, 74);
            this.lblPollingInfo.TabIndex = 0;
            this.lblPollingInfo.Text = "Put Info Text Here";
            // 
            // DlgPolling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 92);
            this.ControlBox = false;
            this.Controls.Add(this.lblPollingInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DlgPolling";
            this.Text = "Looking for Server...";
            this.ResumeLayout(false);

        }

        public DlgPolling()
        {
            InitializeComponent();
        }
    }

}
