/*
 * Shows the keys of ListAvailable as a check list, pre-checking those also in ListSelected. On OK
 * it rebuilds ListSelected from the checked texts, looking up each id in ListAvailable.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Pelmevia.Bio
{
    /// <summary>
    /// Check list of items, each a text and an id. The caller fills ListAvailable with every item
    /// and ListSelected with the ones checked at the start; after OK, ListSelected holds the
    /// checked items.
    /// </summary>
    public class WtMultiPick : System.Windows.Forms.Form
    {
        public Dictionary<string, int> ListAvailable = new Dictionary<string, int>();
        public Dictionary<string, int> ListSelected = new Dictionary<string, int>();
        public Label labelInstructions;
        private CheckedListBox checkedList;
        private Button btnOK;
        private Button btnCancel;

        public WtMultiPick()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelInstructions = new System.Windows.Forms.Label();
            this.checkedList = new System.Windows.Forms.CheckedListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelInstructions
            // 
            this.labelInstructions.Location = new System.Drawing.Point(12, 9);
            this.labelInstructions.Name = "labelInstructions";
            this.labelInstructions.Size = new System.Drawing.Size(300, 30);
            // 
            // checkedList
            // 
            this.checkedList.CheckOnClick = true;
            this.checkedList.Location = new System.Drawing.Point(12, 42);
            this.checkedList.Name = "checkedList";
            this.checkedList.Size = new System.Drawing.Size(300, 184);
            this.checkedList.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(156, 236);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(237, 236);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            // 
            // WtMultiPick
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 271);
            this.Controls.Add(this.labelInstructions);
            this.Controls.Add(this.checkedList);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WtMultiPick";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select";
            this.Load += new System.EventHandler(this.WtMultiPick_Load);
            this.ResumeLayout(false);
        }

        private void WtMultiPick_Load(object sender, EventArgs e)
        {
            checkedList.Items.Clear();
            // Only keys of ListAvailable are listed, so entries of ListSelected missing from it
            // are dropped on OK.
            foreach (string sItem in ListAvailable.Keys)
                checkedList.Items.Add(sItem, ListSelected.ContainsKey(sItem));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // OK's DialogResult closes the dialog after this handler runs. Cancel leaves
            // ListSelected as the caller set it.
            ListSelected.Clear();
            foreach (string sItem in checkedList.CheckedItems)
                ListSelected.Add(sItem, ListAvailable[sItem]);
        }
    }
}
