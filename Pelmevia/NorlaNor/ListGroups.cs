/*
 * Shows the active rows of table groups in a read-only grid and lets the user add, edit, copy or
 * retire them. Each action finds the selected row through SelectedIndex, which matches the row's
 * grp_id against the grid's rows. New, Edit and Copy open the Groups form with a row position and
 * the current rows, then reload the grid with LoadGroups once the form closes. Delete first counts
 * the employees in the group, asks for confirmation, and then sets record_status to 0 instead of
 * removing the row. Print, Export, Filter and Group act only on the grid.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.Utility;
using Pelmevia.WtListGridHelper;
using PelviRix;

namespace Pelmevia.NorlaNor
{
	/// <summary>
	/// The list of the active groups (table groups, record_status 1). New, Edit and Copy open the
	/// group form (a copy is a new group with the copied settings); Delete takes a group that no
	/// employee belongs to off the list (record_status 0); Print and Export print the list or write
	/// it to a CSV file; Filter and Group show the grid's filter row and group box.
	/// </summary>
	public class ListGroups : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolNew;
		private System.Windows.Forms.ToolStripButton toolEdit;
		private System.Windows.Forms.ToolStripButton toolCopy;
		private System.Windows.Forms.ToolStripButton toolDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolPrint;
		private System.Windows.Forms.ToolStripButton toolExport;
		private System.Windows.Forms.ToolStripButton toolFilter;
		private System.Windows.Forms.ToolStripButton toolGroup;
		/// <summary>
		/// The grid is not editable (AllowEdit False), and a double-click runs toolEdit_Click, so
		/// it opens the form for the selected row.
		/// </summary>
		private WtListGrid.WtListGrid gridGroups;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnExit;

		public ListGroups()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolNew = new System.Windows.Forms.ToolStripButton();
			this.toolEdit = new System.Windows.Forms.ToolStripButton();
			this.toolCopy = new System.Windows.Forms.ToolStripButton();
			this.toolDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolPrint = new System.Windows.Forms.ToolStripButton();
			this.toolExport = new System.Windows.Forms.ToolStripButton();
			this.toolFilter = new System.Windows.Forms.ToolStripButton();
			this.toolGroup = new System.Windows.Forms.ToolStripButton();
			this.gridGroups = new WtListGrid.WtListGrid();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.gridGroups)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// toolStrip1
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolNew, this.toolEdit, this.toolCopy, this.toolDelete, this.toolStripSeparator1,
			this.toolPrint, this.toolExport, this.toolFilter, this.toolGroup});
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.TabIndex = 0;
			// toolNew
			this.toolNew.Name = "toolNew";
			this.toolNew.Text = "New";
			this.toolNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolNew.Click += new System.EventHandler(this.toolNew_Click);
			// toolEdit
			this.toolEdit.Name = "toolEdit";
			this.toolEdit.Text = "Edit";
			this.toolEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolEdit.Click += new System.EventHandler(this.toolEdit_Click);
			// toolCopy
			this.toolCopy.Name = "toolCopy";
			this.toolCopy.Text = "Copy";
			this.toolCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolCopy.Click += new System.EventHandler(this.toolCopy_Click);
			// toolDelete
			this.toolDelete.Name = "toolDelete";
			this.toolDelete.Text = "Delete";
			this.toolDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolDelete.Click += new System.EventHandler(this.toolDelete_Click);
			// toolStripSeparator1
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// toolPrint
			this.toolPrint.Name = "toolPrint";
			this.toolPrint.Text = "Print";
			this.toolPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolPrint.Click += new System.EventHandler(this.toolPrint_Click);
			// toolExport
			this.toolExport.Name = "toolExport";
			this.toolExport.Text = "Export";
			this.toolExport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolExport.Click += new System.EventHandler(this.toolExport_Click);
			// toolFilter
			this.toolFilter.CheckOnClick = true;
			this.toolFilter.Name = "toolFilter";
			this.toolFilter.Text = "Filter";
			this.toolFilter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolFilter.Click += new System.EventHandler(this.toolFilter_Click);
			// toolGroup
			this.toolGroup.CheckOnClick = true;
			this.toolGroup.Name = "toolGroup";
			this.toolGroup.Text = "Group";
			this.toolGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolGroup.Click += new System.EventHandler(this.toolGroup_Click);
			// gridGroups
			this.gridGroups.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gridGroups.Location = new System.Drawing.Point(8, 58);
			this.gridGroups.Name = "gridGroups";
			this.gridGroups.Size = new System.Drawing.Size(624, 296);
			this.gridGroups.TabIndex = 1;
			this.gridGroups.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.gridGroups.DoubleClick += new System.EventHandler(this.toolEdit_Click);
			// btnHelp
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnHelp.Location = new System.Drawing.Point(8, 362);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// btnExit
			this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Location = new System.Drawing.Point(557, 362);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(75, 23);
			this.btnExit.TabIndex = 3;
			this.btnExit.Text = "Close";
			// ListGroups
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(640, 393);
			this.Controls.Add(this.gridGroups);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.toolStrip1);
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ListGroups";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Groups";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ListGroups_HelpRequested);
			this.Load += new System.EventHandler(this.ListGroups_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridGroups)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void ListGroups_Load(object sender, System.EventArgs e)
		{
			// Language strings are applied first; grid defaults must be set before LoadGroups so
			// the loaded data uses them.
			PelmeviaLanguageStringBuilder.GetLanguageStrings(this, "GRLIST");
			this.Icon = WtIcons.App;
			this.toolNew.Image = WtImages.New;
			this.toolEdit.Image = WtImages.Edit;
			this.toolCopy.Image = WtImages.copy;
			this.toolDelete.Image = WtImages.Delete;
			this.toolPrint.Image = WtImages.print;
			this.toolExport.Image = WtImages.Export;
			this.toolFilter.Image = WtImages.filter;
			this.toolGroup.Image = WtImages.Show_group_data;
			GridHelper.SetDefaultGridSettings(this.gridGroups);
			LoadGroups();
		}

		/// <summary>Fills the list: the key (grp_id, hidden) and the name, with the labels of label group Groups.</summary>
		private void LoadGroups()
		{
			WtSqlSelect sqlGroups = new WtSqlSelect();
			sqlGroups.AddFromTable("groups");
			sqlGroups.AddSelectColumn("grp_id");
			sqlGroups.AddSelectColumn("grp_name");
			// Only rows with record_status 1 are listed, so a group retired by Delete (status 0)
			// drops out on the next reload.
			sqlGroups.AddWhereCriteria("record_status", "=", 1);
			sqlGroups.SetOrderBy("grp_name");
			WtSqlResults results = sqlGroups.ExecuteSql();
			GridHelper.LoadGridWithWtSqlResults(this.gridGroups, results);
			GridHelper.LoadColumnHeaderFromGroupLabels(this.gridGroups, WtLabels.ht_Labels, (int)WtLabels.WtEnumLabelGroups.Groups, results);
			this.gridGroups.ReportTitle = this.Text;
			// After every reload the first row is selected, so the row chosen before an edit is
			// not kept.
			GridHelper.SelectFirstDataRow(this.gridGroups);
		}

		/// <summary>The selected group's row among the list's rows, -1 for none.</summary>
		private int SelectedIndex()
		{
			decimal dGrpId = 0;
			// Returns -1 when no row is selected or its grp_id cannot be read; otherwise FindIndex
			// gives the first row whose grp_id equals it, or -1 if none matches.
			if (!GridHelper.GetSelectedRowColumnValue(this.gridGroups, "grp_id", ref dGrpId))
				return -1;
			return Array.FindIndex(this.gridGroups.GetRows(), r => Convert.ToDecimal(r.Cells["grp_id"].Value) == dGrpId);
		}

		private void toolNew_Click(object sender, System.EventArgs e)
		{
			// Index -1 opens the form for a new group; the list is reloaded whatever the dialog
			// result.
			new Groups(-1, this.gridGroups.GetRows(), null).ShowDialog(this);
			LoadGroups();
		}

		private void toolEdit_Click(object sender, System.EventArgs e)
		{
			int nIndex = SelectedIndex();
			if (nIndex < 0)
				return;
			// Modal, so LoadGroups runs only after the form closes.
			new Groups(nIndex, this.gridGroups.GetRows(), null).ShowDialog(this);
			LoadGroups();
		}

		/// <summary>A new group with the selected group's settings (its name, which the form wants changed before it saves).</summary>
		private void toolCopy_Click(object sender, System.EventArgs e)
		{
			int nIndex = SelectedIndex();
			if (nIndex < 0)
				return;
			WtGroups grp = new WtGroups();
			grp.AddKeyField("grp_id");
			// Retrieve loads the full record by its key; GrpId is then set to 0 so the copy is not
			// bound to the original's key, and index -1 makes the form treat it as new.
			grp.GrpId = Convert.ToDecimal(this.gridGroups.GetRows()[nIndex].Cells["grp_id"].Value);
			grp.Retrieve();
			grp.GrpId = 0;
			new Groups(-1, this.gridGroups.GetRows(), grp).ShowDialog(this);
			LoadGroups();
		}

		/// <summary>Refused while an employee (of any status) belongs to the group; asked before.</summary>
		private void toolDelete_Click(object sender, System.EventArgs e)
		{
			int nIndex = SelectedIndex();
			if (nIndex < 0)
				return;
			GridEXRow row = this.gridGroups.GetRows()[nIndex];
			decimal dGrpId = Convert.ToDecimal(row.Cells["grp_id"].Value);
			WtSqlSelect sqlEmployees = new WtSqlSelect();
			sqlEmployees.AddFromTable("employee");
			// Counts employees with this group_id without any status filter, so inactive employees
			// also block the delete; row 0 of the result holds the count.
			sqlEmployees.AddSelectColumn("count(emp_key) as 'employees'");
			sqlEmployees.AddWhereCriteria("group_id", "=", dGrpId);
			int nEmployees = sqlEmployees.ExecuteSql().GetValueAsInt("employees", 0);
			if (nEmployees > 0)
			{
				MessageBox.Show("The group " + row.Cells["grp_name"].Value + " can not be deleted: " + nEmployees +
					" employee(s) belong to it. Move them to another group first.", "Delete Group", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (MessageBox.Show("Delete the group " + row.Cells["grp_name"].Value + "?", "Delete Group", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			try
			{
				WtGroups grp = new WtGroups();
				grp.AddKeyField("grp_id");
				grp.GrpId = dGrpId;
				// Retires the group by setting its status to 0; the row itself stays in the table.
				grp.RecordStatus = 0;
				grp.Update();
			}
			catch (Exception ex)
			{
				// A failure is logged and shown, and the grid is still reloaded afterwards.
				PelmeviaLogger.Log(WtLogLevel.Error, "Error deleting group: " + ex.Message);
				MessageBox.Show(ex.Message, WtLanguageStrings.ERROR_ERROR);
			}
			LoadGroups();
		}

		private void toolPrint_Click(object sender, System.EventArgs e)
		{
			this.gridGroups.PrintGrid();
		}

		private void toolExport_Click(object sender, System.EventArgs e)
		{
			GridHelper.ExportGridToCSV(this.gridGroups);
		}

		private void toolFilter_Click(object sender, System.EventArgs e)
		{
			// With CheckOnClick the button is already toggled when Click fires, so Checked holds
			// the new state.
			this.gridGroups.EnableFilter = this.toolFilter.Checked;
			this.gridGroups.FilterMode = this.toolFilter.Checked ? FilterMode.Automatic : FilterMode.None;
		}

		private void toolGroup_Click(object sender, System.EventArgs e)
		{
			this.gridGroups.GroupByBoxVisible = this.toolGroup.Checked;
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// The Help button reuses the F1 handler, passing null arguments that the handler does
			// not read.
			ListGroups_HelpRequested(null, null);
		}

		private void ListGroups_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			PelmeviaHelp.ShowHelpTopic(22);
		}
	}
}
