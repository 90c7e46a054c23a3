/*
 * Lets the user pick one entry from a Hashtable given to the constructor. The Load handler shows
 * each key as an address row with its value as the port column. OK copies the selected row into
 * fields that SelectedIpAddress and SelectedPort return, sets DialogResult to OK and closes. Close
 * resets those fields and returns Cancel. Row order follows Hashtable enumeration, which is not
 * sorted.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

using PelviRix;
using Pelmevia.Utility;

namespace Pelmevia.Utility
{
    public class DlgSelectList : Form
    {
        /// <summary>
        /// The empty string and zero are what callers read if the dialog closes without a
        /// successful OK.
        /// </summary>
        string m_sSelectedIpAddress = "";
        int    m_nSelectedPort = 0;
        /// <summary>
        /// Each key fills the first column. Each value fills the second column and must later parse
        /// as an int.
        /// </summary>
        Hashtable m_htList = new Hashtable();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label InstructionLabel;
        private XPExplorerBar.XPListView ServiceListView;
        private System.Windows.Forms.GroupBox WtSeparator;
        private System.Windows.Forms.Button WtCancelButton;
        private System.Windows.Forms.Button WtOkButton;

        public string SelectedIpAddress
        {
            get
            {
                return m_sSelectedIpAddress;
            }
        }

        public int SelectedPort
        {
            get
            {
                return m_nSelectedPort;
            }
        }

        public DlgSelectList(Hashtable htServiceStack)
        {
            InitializeComponent();
            // Only the reference is stored, so the Load handler reads the table as it is when the
            // form is shown, not as it was at construction.
            m_htList = htServiceStack;
        }

        private void DlgSelectList_Load(object sender, EventArgs e)
        {
            this.Icon = PelmeviaMembers.AppIcon;
            LoadStrings();

            this.ServiceListView.Items.Clear();
            this.ServiceListView.View = View.Details;
            this.ServiceListView.AllowColumnReorder = false;
            this.ServiceListView.FullRowSelect = true;
            this.ServiceListView.MultiSelect = false;
            this.ServiceListView.GridLines = true;

            this.ServiceListView.Columns.Clear();
            this.ServiceListView.Columns.Add(WtLanguageStrings.COLUMN_HEADER_IP_ADDRESS);
            this.ServiceListView.Columns.Add(WtLanguageStrings.COLUMN_HEADER_PORT);
            this.ServiceListView.Columns[0].Width = Convert.ToInt32(this.ServiceListView.Width * .6);
            this.ServiceListView.Columns[1].Width = this.ServiceListView.Width - this.ServiceListView.Columns[0].Width;


            ListViewItem listItem = new ListViewItem();

            foreach (DictionaryEntry entry in m_htList)
            {
                listItem = new ListViewItem(entry.Key.ToString());
                listItem.SubItems.Add(entry.Value.ToString());
                this.ServiceListView.Items.Add(listItem);
            }

            // Preselects the first row so OK works without a click. This needs at least one entry,
            // because Items[0] on an empty list throws.
            this.ServiceListView.Items[0].Selected =  true;
        }  

        // Called at Form Load
        private void LoadStrings()
        {
            // Put strings on controls
            Text                     = WtLanguageStrings.TITLE_DIALOG;
            // These overwrite the "**" placeholder texts set in InitializeComponent.
            this.WtOkButton.Text     = WtLanguageStrings.BUTTON_OK;
            this.WtCancelButton.Text = WtLanguageStrings.BUTTON_CLOSE;            
            InstructionLabel.Text    = WtLanguageStrings.LABEL_INSTRUCTION;
        }

        
        // Close form without saving
        private void WtCancelButton_Click(object sender, EventArgs e)
        {
            // Resets the fields because a failed OK attempt may already have set the address.
            this.m_sSelectedIpAddress = "";
            this.m_nSelectedPort = 0;

            DialogResult = DialogResult.Cancel;
            Close();
        }

        
        // Save record if valid, then close form
        private void WtOkButton_Click(object sender, EventArgs e)
        {
            // With MultiSelect off, the count is either 0 or 1, so the else branch covers the case
            // where no row is selected.
            if (this.ServiceListView.SelectedItems.Count == 1)
            {
                try
                {
                    this.m_sSelectedIpAddress = this.ServiceListView.SelectedItems[0].SubItems[0].Text;
                    // If the port text is not numeric, this throws after the address has already
                    // been assigned. The dialog then stays open with no DialogResult.
                    this.m_nSelectedPort      = Convert.ToInt32(this.ServiceListView.SelectedItems[0].SubItems[1].Text);

                    DialogResult = DialogResult.OK;
                    Close();
                }
                catch (Exception ex)
                {
                    // The full exception text is logged and also shown to the user, and the dialog
                    // remains open for another try.
                    PelmeviaLogger.Log(WtLogLevel.Warning, ex.ToString());
                    MessageBox.Show(ex.ToString(), WtLanguageStrings.TITILE_ERROR);
                }
            }
            else
            {
                 MessageBox.Show(WtLanguageStrings.MSG_SELECT_A_RECORD, WtLanguageStrings.TITLE_DIALOG);
            }
        }

        
        private void DlgSelectList_FormClosing (object sender, FormClosingEventArgs e)
        {
            //Currently (and intentionally) performing no actions to saved data on closing
        }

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
            this.InstructionLabel = new System.Windows.Forms.Label();
            this.ServiceListView = new XPExplorerBar.XPListView();
            this.WtSeparator = new System.Windows.Forms.GroupBox();
            this.WtCancelButton = new System.Windows.Forms.Button();
            this.WtOkButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // InstructionLabel
            // 
            this.InstructionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.InstructionLabel.Location = new System.Drawing.Point(9, 9);
            this.InstructionLabel.Name = "InstructionLabel";
            this.InstructionLabel.Size = new System.Drawing.Size(507, 45);
            this.InstructionLabel.TabIndex = 1;
            this.InstructionLabel.Text = "** The application has detected several WaspTime services running on your network. Please select a valid one from the list below:";
            // 
            // ServiceListView
            // 
            this.ServiceListView.Location = new System.Drawing.Point(12, 57);
            this.ServiceListView.Name = "ServiceListView";
            this.ServiceListView.Size = new System.Drawing.Size(504, 233);
            this.ServiceListView.TabIndex = 2;
            this.ServiceListView.UseCompatibleStateImageBehavior = false;
            // 
            // WtSeparator
            // 
            this.WtSeparator.Location = new System.Drawing.Point(4, 305);
            this.WtSeparator.Name = "WtSeparator";
            this.WtSeparator.Size = new System.Drawing.Size(520, 3);
            this.WtSeparator.TabIndex = 18;
            this.WtSeparator.TabStop = false;
            // 
            // WtCancelButton
            // 
            this.WtCancelButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.WtCancelButton.Location = new System.Drawing.Point(444, 314);
            this.WtCancelButton.Name = "WtCancelButton";
            this.WtCancelButton.Size = new System.Drawing.Size(75, 23);
            this.WtCancelButton.TabIndex = 17;
            this.WtCancelButton.Text = "** &Close";
            this.WtCancelButton.Click += new System.EventHandler(this.WtCancelButton_Click);
            // 
            // WtOkButton
            // 
            this.WtOkButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.WtOkButton.Location = new System.Drawing.Point(356, 314);
            this.WtOkButton.Name = "WtOkButton";
            this.WtOkButton.Size = new System.Drawing.Size(75, 23);
            this.WtOkButton.TabIndex = 16;
            this.WtOkButton.Text = "** &OK";
            this.WtOkButton.Click += new System.EventHandler(this.WtOkButton_Click);
            // 
            // DlgSelectList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(528, 349);
            this.Controls.Add(this.WtSeparator);
            this.Controls.Add(this.WtCancelButton);
            this.Controls.Add(this.WtOkButton);
            this.Controls.Add(this.ServiceListView);
            this.Controls.Add(this.InstructionLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgSelectList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "** Select A Service";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgSelectList_FormClosing);
            this.Load += new System.EventHandler(this.DlgSelectList_Load);
            this.ResumeLayout(false);

        }

     }

}
