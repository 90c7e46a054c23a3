/*
 * Shown with ShowDialog, the dialog closes with OK only after btnOK_Click finds some non-blank
 * text. Cancel closes it through its preset DialogResult, and the caller reads GetNote afterwards.
 */
using System;
using System.Windows.Forms;
using Pelmevia.Utility;
using PelviRix;

namespace Pelmevia.NorlaNor
{
	/// <summary>
	/// Asks for the text of a new note on the employee form; OK gives it to the caller through
	/// GetNote, which the employee form stores in notes when it saves.
	/// </summary>
	public class NewNote : Form
	{
		private Label lblNoteInfo;
		private TextBox tbNote;
		private GroupBox gbSeperator;
		private Button btnOK;
		private Button btnCancel;
		private Button btnHelp;

		public NewNote()
		{
			InitializeComponent();
		}

		#region Windows Designer Generated Code
		private void InitializeComponent()
		{
			this.lblNoteInfo = new System.Windows.Forms.Label();
			this.tbNote = new System.Windows.Forms.TextBox();
			this.gbSeperator = new System.Windows.Forms.GroupBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblNoteInfo
			// 
			this.lblNoteInfo.Location = new System.Drawing.Point(8, 8);
			this.lblNoteInfo.Name = "lblNoteInfo";
			this.lblNoteInfo.Size = new System.Drawing.Size(376, 16);
			this.lblNoteInfo.TabIndex = 0;
			this.lblNoteInfo.Text = "**Note:";
			// 
			// tbNote
			// 
			this.tbNote.Location = new System.Drawing.Point(8, 28);
			this.tbNote.Multiline = true;
			this.tbNote.Name = "tbNote";
			this.tbNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbNote.Size = new System.Drawing.Size(376, 120);
			this.tbNote.TabIndex = 1;
			// 
			// gbSeperator
			// 
			this.gbSeperator.Location = new System.Drawing.Point(8, 156);
			this.gbSeperator.Name = "gbSeperator";
			this.gbSeperator.Size = new System.Drawing.Size(376, 4);
			this.gbSeperator.TabIndex = 2;
			this.gbSeperator.TabStop = false;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(148, 168);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "**&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(229, 168);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "**&Cancel";
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(309, 168);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 5;
			this.btnHelp.Text = "**&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// NewNote
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(392, 200);
			this.Controls.Add(this.lblNoteInfo);
			this.Controls.Add(this.tbNote);
			this.Controls.Add(this.gbSeperator);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnHelp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewNote";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "**Add Note";
			this.Load += new System.EventHandler(this.NewNote_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>The note as typed.</summary>
		public string GetNote()
		{
			return this.tbNote.Text;
		}

		private void NewNote_Load(object sender, System.EventArgs e)
		{
			PelmeviaLanguageStringBuilder.GetLanguageStrings(this.Controls, "NOTES");
			// This is set after the lookup, which is given only the child controls, so the window
			// title comes from NOTES_ADD_TITLE.
			this.Text = WtLanguageStrings.NOTES_ADD_TITLE;
			this.Icon = WtIcons.App;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Trim makes a note of only spaces or line breaks count as empty, which keeps the
			// dialog open; GetNote still returns the untrimmed text.
			if(this.tbNote.Text.Trim().Length == 0)
			{
				MessageBox.Show(WtLanguageStrings.NOTES_ADD_TEXT, this.Text);
				this.tbNote.Focus();
				return;
			}
			this.DialogResult = DialogResult.OK;
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			PelmeviaHelp.ShowHelpTopic(16);
		}
	}
}
