/*
 * Lets the user pick the time server's zone from the zones Pelmevia.Utility.TimeZoneInfo provides,
 * sorted by display name. On OK, the chosen zone's key is written to the globals row with sys_id
 * 1. The combo holds display names and m_alKeys holds the keys at the same indexes, so the
 * selected index alone maps the choice back to its key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelmevia.Generated;
using Pelmevia.Utility;

namespace Pelmevia.NorlaNor
{
    /// <summary>
    /// Sets the time zone of the time server (File > Set Server Time Zone, and at the first login
    /// while none is set): one of the known time zones, stored by its key in globals
    /// (sys_server_time_zone). OK stores it; Cancel leaves it.
    /// </summary>
    public class ServerTimeZone : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblTimeZone;
        private System.Windows.Forms.ComboBox cbTimeZones;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>The zone keys in the order of the combo's display names.</summary>
        private List<string> m_alKeys = new List<string>();

        public ServerTimeZone()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblTimeZone = new System.Windows.Forms.Label();
            this.cbTimeZones = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTimeZone
            // 
            this.lblTimeZone.Location = new System.Drawing.Point(12, 12);
            this.lblTimeZone.Name = "lblTimeZone";
            this.lblTimeZone.Size = new System.Drawing.Size(376, 16);
            this.lblTimeZone.TabIndex = 0;
            this.lblTimeZone.Text = "Time zone of the time server:";
            // 
            // cbTimeZones
            // 
            this.cbTimeZones.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTimeZones.Location = new System.Drawing.Point(12, 32);
            this.cbTimeZones.Name = "cbTimeZones";
            this.cbTimeZones.Size = new System.Drawing.Size(376, 21);
            this.cbTimeZones.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(232, 68);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(313, 68);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // ServerTimeZone
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 103);
            this.Controls.Add(this.lblTimeZone);
            this.Controls.Add(this.cbTimeZones);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServerTimeZone";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Server Time Zone";
            this.Load += new System.EventHandler(this.ServerTimeZone_Load);
            this.ResumeLayout(false);
        }

        /// <summary>Lists the zones by display name; the server's zone is selected, or this computer's while none is set.</summary>
        private void ServerTimeZone_Load(object sender, System.EventArgs e)
        {
            this.Icon = PelmeviaMembers.AppIcon;
            List<Pelmevia.Utility.TimeZoneInfo.TimeZoneInformation> zones = new List<Pelmevia.Utility.TimeZoneInfo.TimeZoneInformation>(Pelmevia.Utility.TimeZoneInfo.GetStaticTimeZones().Values);
            // Sorting before either list is filled keeps the combo and the key list in the same
            // order.
            zones.Sort((a, b) => string.Compare(a.DisplayName, b.DisplayName));
            foreach (Pelmevia.Utility.TimeZoneInfo.TimeZoneInformation zone in zones)
            {
                m_alKeys.Add(zone.Key);
                cbTimeZones.Items.Add(zone.DisplayName);
            }
            string sKey = global::PelmeviaTime.Members.m_Globals.SysServerTimeZone;
            // A stored key that is not among the listed zones, an unset one included, is replaced
            // by this computer's zone.
            if (!m_alKeys.Contains(sKey))
                sKey = Pelmevia.Utility.TimeZoneInfo.LocalTimeZoneKey;
            // IndexOf gives -1 when the key is not listed, which leaves no zone selected.
            cbTimeZones.SelectedIndex = m_alKeys.IndexOf(sKey);
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                WtGlobals globals = new WtGlobals();
                globals.AddKeyField("sys_id");
                globals.SysId = 1;
                // Only SysId and SysServerTimeZone are set on this object before Update.
                globals.SysServerTimeZone = m_alKeys[cbTimeZones.SelectedIndex];
                globals.Update();
                this.DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // On failure the dialog stays open, so another zone can be tried.
                PelmeviaLogger.Log(WtLogLevel.Warning, "Error saving the server time zone: " + ex.Message);
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
