/*
 * Lets the user rename the labels of one report's fields in report_labels. Load fills a two-column
 * list with each field and its label, and keeps the loaded record in the item's Tag. Selecting a
 * row copies its label into the text box, and typing writes the text back into the row. OK
 * compares each row with its record, writes only the labels that differ, then closes with
 * DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pelmevia.DataAccess;
using Pelmevia.Generated;

namespace Pelmevia.MiviTor
{
	/// <summary>
	/// Edits the labels under which a report's fields are offered in the filter setup
	/// (report_labels of report nReportID). A label is changed in the box under the list; OK
	/// stores every label.
	/// </summary>
	public class EditFilterLabels : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be set before the form is shown, since Load and OK both filter report_labels on it.
		/// </summary>
		public int nReportID;

		private System.Windows.Forms.ListView listLabels;
		private System.Windows.Forms.ColumnHeader columnField;
		private System.Windows.Forms.ColumnHeader columnLabel;
		private System.Windows.Forms.TextBox txtLabel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public EditFilterLabels()
		{
			this.listLabels = new System.Windows.Forms.ListView();
			this.columnField = new System.Windows.Forms.ColumnHeader();
			this.columnLabel = new System.Windows.Forms.ColumnHeader();
			this.txtLabel = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.columnField.Text = "Field";
			this.columnField.Width = 180;
			this.columnLabel.Text = "Label";
			this.columnLabel.Width = 200;
			this.listLabels.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnField, this.columnLabel });
			this.listLabels.FullRowSelect = true;
			this.listLabels.HideSelection = false;
			this.listLabels.MultiSelect = false;
			this.listLabels.Location = new System.Drawing.Point(8, 8);
			this.listLabels.Size = new System.Drawing.Size(400, 240);
			this.listLabels.View = System.Windows.Forms.View.Details;
			this.listLabels.SelectedIndexChanged += new System.EventHandler(this.listLabels_SelectedIndexChanged);
			this.txtLabel.Location = new System.Drawing.Point(8, 256);
			this.txtLabel.Size = new System.Drawing.Size(400, 20);
			// Labels longer than 100 characters cannot be typed or pasted into the box.
			this.txtLabel.MaxLength = 100;
			this.txtLabel.TextChanged += new System.EventHandler(this.txtLabel_TextChanged);
			this.btnOK.Location = new System.Drawing.Point(252, 288);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// Cancel closes the dialog through its DialogResult alone, so no label already edited
			// in the list is written.
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(333, 288);
			this.btnCancel.Text = "Cancel";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(416, 320);
			this.Controls.Add(this.listLabels);
			this.Controls.Add(this.txtLabel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Filter labels";
			this.Load += new System.EventHandler(this.EditFilterLabels_Load);
			this.ResumeLayout(false);
		}

		private void EditFilterLabels_Load(object sender, System.EventArgs e)
		{
			try
			{
				WtReportLabels labels = new WtReportLabels();
				labels.AddKeyField("rpt_id");
				labels.RptId = nReportID;
				labels.AddSortByField("rpt_label", SortDirection.Ascending);
				foreach (WtReportLabels label in labels.RetrieveArray())
				{
					ListViewItem item = new ListViewItem(label.DbFieldReport);
					item.SubItems.Add(label.RptLabel);
					// The record keeps the label as loaded while the list cell gets edited;
					// btnOK_Click compares the two.
					item.Tag = label;
					listLabels.Items.Add(item);
				}
			}
			catch (Exception ex)
			{
				// If the read fails, the error is shown and the list keeps whatever rows were
				// added before the failure.
				MessageBox.Show(ex.Message);
			}
		}

		private void listLabels_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// With no row selected the box is disabled and keeps its last text; setting Text below
			// raises txtLabel_TextChanged, which writes the same text back to the row.
			txtLabel.Enabled = listLabels.SelectedItems.Count > 0;
			if (listLabels.SelectedItems.Count > 0)
				txtLabel.Text = listLabels.SelectedItems[0].SubItems[1].Text;
		}

		private void txtLabel_TextChanged(object sender, System.EventArgs e)
		{
			if (listLabels.SelectedItems.Count > 0)
				listLabels.SelectedItems[0].SubItems[1].Text = txtLabel.Text;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				foreach (ListViewItem item in listLabels.Items)
				{
					WtReportLabels label = (WtReportLabels)item.Tag;
					// A row whose text matches the loaded label is skipped; for example, changing
					// Dept to Department and back to Dept writes nothing.
					if (label.RptLabel == item.SubItems[1].Text)
						continue;
					WtSqlUpdate update = new WtSqlUpdate();
					update.SetTableName("report_labels");
					update.AddColumnValue("rpt_label", item.SubItems[1].Text);
					// The row is found by report id and field name, so every report_labels row
					// with both values gets the new label.
					update.AddWhereCriteria("rpt_id", "=", nReportID);
					update.AddWhereCriteria("db_field_report", "=", label.DbFieldReport);
					// Each update runs by itself; if one throws, the message is shown, the updates
					// before it have already been sent, and the dialog stays open without setting
					// OK.
					update.ExecuteSql(null, null);
				}
				this.DialogResult = DialogResult.OK;
				Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
	}
}
