/*
 * Binds one subproject record in the project tree to its editing panel and to the database. A tree
 * node's Tag holds an instance of this class. LoadNodePanel builds a FormSubProjects panel for the
 * node, CopyFromUI reads that panel's controls back into SubProject, and SubmitToDatabase either
 * updates the existing row or inserts a new one, all inside one transaction. OnSave runs these
 * steps with the form's dirty bit set around them. OnCopy clones a subproject under another
 * project node and saves the clone, and OnDelete removes the row after an admin check and a cost
 * warning. Most operations pass exceptions to PelmeviaMisc.HandleException instead of rethrowing
 * them.
 */
using System;
using System.Collections.Generic;
using Pelmevia.Generated;
using System.Windows.Forms;
using Pelmevia.DataAccess;
using Pelmevia.Utility;
using System.Data.SqlClient;
using PelviRix;
using System.Globalization;
using System.Drawing;

namespace Pelmevia.JobCosting.UI
{
    public class WtFormSubProjectsNode : IWtFormProjectTreeNode
    {
        #region Private Member Variables
        /// <summary>
        /// The record being edited; SubmitSubprojectToDatabase writes its fields to the subprojects
        /// table.
        /// </summary>
        private WtvSubprojects m_WtSubProject;
        private TreeNode m_tnSource;
        /// <summary>
        /// Null after the default constructor; IsFormDirty, OnSave and SetDirtyBit skip the form
        /// when it is null.
        /// </summary>
        private FormSubProjects m_frmSubprojects;
        #endregion

        #region Public Properties
        public WtvSubprojects SubProject
        {
            get
            {
                return m_WtSubProject;
            }
            set
            {
                m_WtSubProject = value;
            }
        }


        public TreeNode TreeNodeSource
        {
            get
            {
                return m_tnSource;
            }
            set
            {
                m_tnSource = value;
            }
        }

        public FormSubProjects formSubprojects
        {
            get
            {
                return m_frmSubprojects;
            }
            set
            {
                m_frmSubprojects = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns false when no form is attached, otherwise the form's own dirty state.
        /// </summary>
        public bool IsFormDirty()
        {
            bool bDirty = false;

            if (formSubprojects != null)
                bDirty =formSubprojects.IsFormDirty();

            return bDirty;
        }


        public void OnSave()
        {	// it's possible that no one has clicked the form and thus during the time of
			// CopyFromUI, it didn't have a valid node entry
			// When you save, we need to force a form dirty state
			// so that we can copy the data from UI level 
            try
            {
                if (formSubprojects != null)
                    formSubprojects.SetDirtyBit(true);

                CopyFromUI();
                SubmitToDatabase();

                // This line is reached even when copying or saving failed, because CopyFromUI and
                // SubmitToDatabase handle their own exceptions, so the form ends up marked clean
                // either way.
                if (formSubprojects != null)
                    formSubprojects.SetDirtyBit(false);
            }
            catch (Exception ex)
            {
                PelmeviaMisc.HandleException(ex, false);
            }

        }

        public void SetDirtyBit(bool bValue)
        {
            if (formSubprojects != null)
                formSubprojects.SetDirtyBit(bValue);
        }

        /// <summary>
        /// Makes the tree use the subprojects context menu, enables Delete, disables Copy for this
        /// node type, and sets images 0 and 1 on the manage and delete menu items.
        /// </summary>
        public virtual void SetContextMenu(FormTreeProjSubProj f)
        {
            try
            {
                f.treeViewProjects.ContextMenu = f.contextMenuSubprojects;
                f.btnDelete.Enabled = true;
                f.btnCopy.Enabled = false;
                f.m_wtContextMenu.SetMenuImage(f.menuItemManageSubprojects2, 0);
                f.m_wtContextMenu.SetMenuImage(f.menuItemDeleteSubprojects, 1);
            }
            catch (Exception ex)
            {
                PelmeviaMisc.HandleException(ex, false);
            }
        }
        public virtual void LoadNodePanel(Panel panelSupport)
        {
            try
            {
                WtFormSubProjectsNode p = this;
                // A new FormSubProjects is built on every call, bound to this node, and only its
                // panel1 is hosted in panelSupport.
                FormSubProjects ctrl = new FormSubProjects(p);
                panelSupport.Controls.Clear();
                panelSupport.Controls.Add(ctrl.panel1);

                // The hosted panel is made 16 pixels wider and 32 taller than the host, so a
                // 400x300 host gets a 416x332 panel.
                ctrl.panel1.Size = new System.Drawing.Size(panelSupport.Size.Width + 16, panelSupport.Size.Height + 32);
                panelSupport.Refresh();

            }
            catch (Exception ex)
            {
                PelmeviaMisc.HandleException(ex, false);
            }

        }


        /// <summary>
        /// Stores the edited label as SubprojectName and rebuilds the panel so it shows the new
        /// name. Returns true even when an exception was handled.
        /// </summary>
        public bool OnEditLabel(Panel panelSupport, NodeLabelEditEventArgs e)
        {
            try
            {
                WtFormSubProjectsNode p = this;
                p.SubProject.SubprojectName = e.Label;
                FormSubProjects ctrl = new FormSubProjects(p);
                panelSupport.Controls.Clear();
                panelSupport.Controls.Add(ctrl.panel1);
                panelSupport.Refresh();
            }
            catch (Exception ex)
            {
                PelmeviaMisc.HandleException(ex, false);
            }

            return true;
        }
        /// <summary>
        /// Looks the row up by subproject_id. If Retrieve finds it, the fields are updated and the
        /// notes replaced; otherwise a new row is inserted. On an exception the transaction is
        /// rolled back and the error handled here, so callers are not told that the save failed;
        /// the connection is closed in every case.
        /// </summary>
        private void SubmitSubprojectToDatabase()
        {
            SqlConnection cnn = null;
            SqlTransaction trans = null;

            try
            {
                WtSubProjects oProjects = new WtSubProjects();
                // Keys are cleared first so that Retrieve matches on subproject_id alone.
                oProjects.ClearKeys();
                oProjects.AddKeyField("subproject_id");
                oProjects.SubprojectId = Convert.ToInt32(this.SubProject.SubprojectId);
                cnn = WtDbConnectionMgr.GetSqlConnection();
                trans = cnn.BeginTransaction();

                if (oProjects.Retrieve(cnn, trans) == true)
                {
                    oProjects.DateUpdated = PelmeviaMisc.GetServerTime();
                    oProjects.ProjectId = Convert.ToInt32(this.SubProject.ProjectId);
                    oProjects.SubprojectBudgetCost = this.SubProject.SubprojectBudgetCost;
                    oProjects.SubprojectBudgetHours = this.SubProject.SubprojectBudgetHours;
                    oProjects.SubprojectStartDate = this.SubProject.SubprojectStartDate;
                    oProjects.SubprojectDueDate = this.SubProject.SubprojectDueDate;
                    oProjects.SubprojectStatusId = Convert.ToInt32(this.SubProject.SubprojectStatusId);
                    oProjects.SubprojectTemplateId = this.SubProject.SubprojectTemplateId;
                    oProjects.Update(cnn, trans);

                    // Notes are replaced: any notes under the subproject's notes id are deleted,
                    // and the notes text box is then stored under the same id.
                    FormCommon.DeleteNotes((int)WtVinfo.VinfoTableId.VinfoSubprojects, this.SubProject.SubprojectNotesId, cnn, trans);
                    this.formSubprojects.StoreNotes(formSubprojects.txtNotes, (int)WtVinfo.VinfoTableId.VinfoSubprojects, this.SubProject.SubprojectNotesId, cnn, trans);
                }
                else
                {
                    WtSubProjects oProject = new WtSubProjects();
                    oProject.DateUpdated = PelmeviaMisc.GetServerTime();
                    oProject.ProjectId = Convert.ToInt32(this.SubProject.ProjectId);
                    oProject.SubprojectBudgetCost = this.SubProject.SubprojectBudgetCost;
                    oProject.SubprojectBudgetHours = this.SubProject.SubprojectBudgetHours;
                    // Dates before 1753-01-01, the earliest value SQL Server's datetime type
                    // accepts, are replaced with the server time. For example, DateTime.MinValue
                    // from an empty WtDateTimePicker becomes the current server time.
                    oProject.SubprojectStartDate = this.SubProject.SubprojectStartDate < new DateTime(1753, 1, 1) ? PelmeviaMisc.GetServerTime() : this.SubProject.SubprojectStartDate;
                    oProject.SubprojectDueDate = this.SubProject.SubprojectDueDate < new DateTime(1753, 1, 1) ? PelmeviaMisc.GetServerTime() : this.SubProject.SubprojectDueDate;
                    oProject.SubprojectStatusId = Convert.ToInt32(this.SubProject.SubprojectStatusId);
                    oProject.SubprojectTemplateId = this.SubProject.SubprojectTemplateId;
                    // Every inserted row gets status id 1 and an active record status, whatever
                    // SubProject held.
                    oProject.SubprojectStatusId = 1;
                    oProject.RecordStatus = (int)RecordStatus.Active;
                    // A notes id is reserved before the insert; after the insert, the record takes
                    // this id and an empty note is created under it, once any notes already under
                    // it are deleted.
                    oProject.SubprojectNotesId = FormCommon.GetAvailableNotesId((int)WtVinfo.VinfoTableId.VinfoSubprojects);
                    WtSqlResults res = oProject.Insert(cnn, trans);
                    // The new identity is read from the "Identity" value in result row 0 and
                    // written back into SubProject, so the next save finds the row and updates it
                    // instead of inserting again.
                    this.SubProject.SubprojectId = Convert.ToInt32(res.GetValueAsString("Identity", 0), CultureInfo.CurrentCulture);
                    this.SubProject.ClearDirty("subproject_id");


                    this.SubProject.SubprojectNotesId = oProject.SubprojectNotesId;
                    FormCommon.DeleteNotes((int)WtVinfo.VinfoTableId.VinfoSubprojects, oProject.SubprojectNotesId, cnn, trans);
                    FormCommon.AddEmptyNote((int)WtVinfo.VinfoTableId.VinfoSubprojects, oProject.SubprojectNotesId, cnn, trans);
                }
                trans.Commit();
            }
            catch (Exception ex)
            {
                if (trans != null)
                    trans.Rollback();
                PelmeviaMisc.HandleException(ex, false);
            }
            finally
            {
                if (cnn != null)
                    cnn.Close();    // release connection
            }
        }
        #endregion
        #region ITreeNode Members

        public void SubmitToDatabase()
        {
            this.SubmitSubprojectToDatabase();
        }

        public bool CanEdit()
        {
            return true;    // sub projects are always editable
        }

        /// <summary>
        /// Returns image 5 for a closed subproject and image 2 for an active one or for any other
        /// status.
        /// </summary>
        public int GetNodeImage()
        {
            int i = SubProject.SubprojectStatusId;
            switch (i)
            {
                case (int)WtSubProjects.SubprojectStatus.Active:
                    return 2;
                case (int)WtSubProjects.SubprojectStatus.SubProjectClosed:
                    return 5;
                default:
                    return 2;
            }

        }



        /// <summary>
        /// The passed node's parent is the project node, so a new node requested from a subproject
        /// is created through that project's WtFormProjectsNode. If the Tag is not of that type,
        /// the cast throws and the exception is handled here.
        /// </summary>
        public void OnNewNode(TreeNode parent)
        {
            try
            {
                TreeNode tnParent = parent.Parent;
                WtFormProjectsNode parentNode = (WtFormProjectsNode)tnParent.Tag;
                parentNode.OnNewNode(tnParent);
            }
            catch (Exception ex)
            {
                PelmeviaMisc.HandleException(ex, false);
            }
        }

        public void OnCopy(TreeNode node) // not implemented
        {
        }

        #region IWtFormProjectTreeNode Members

        /// <summary>
        /// The Tag of node supplies the source. The copy constructor clones its record with
        /// subproject_id cleared, the project id is taken from the target parent's project, and the
        /// clone is added to the tree with image 2 before it is saved.
        /// </summary>
        public virtual void OnCopy(TreeNode node, TreeNode parent)
        {
            try
            {
                WtFormSubProjectsNode p = (WtFormSubProjectsNode)node.Tag;
                TreeNode newNode = new TreeNode(p.SubProject.SubprojectName);
                WtFormSubProjectsNode n = new WtFormSubProjectsNode(p);
                WtFormProjectsNode pf = (WtFormProjectsNode)parent.Tag;
                n.SubProject.ProjectId = pf.Project.ProjectId;
                n.TreeNodeSource = newNode;
                newNode.Tag = n;
                newNode.ImageIndex = 2;
                parent.Nodes.Add(newNode);
                n.SubmitToDatabase();
            }
            catch (Exception ex)
            {
                PelmeviaMisc.HandleException(ex, false);
            }

        }

        /// <summary>
        /// The transaction opens before the admin check, so each early return rolls it back. Cost
        /// is looked up by job number, and a positive TotalCost asks for confirmation, where No
        /// cancels the delete. The row is then re-read by id; if it is found, the tree node, the
        /// row and its notes are removed. The transaction is committed whether or not the row was
        /// found.
        /// </summary>
        public void OnDelete(TreeNode node)
        {
            SqlConnection cnn = null;
            SqlTransaction trans = null;


            try
            {
                cnn = WtDbConnectionMgr.GetSqlConnection();
                trans = cnn.BeginTransaction();
                if (JobCostingMainForm.IsAdminLoggedOn() == false)
                {
                    MessageBox.Show(WtLanguageStrings.FORM_PROJECT_SUBPROJECTS_MSG_CANNOT_DELETE_SUBPROJECT_NOTADMIN,
                        WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    trans.Rollback();
                    return;
                }
                
                WtFormSubProjectsNode p = (WtFormSubProjectsNode)node.Tag;
                WtvSubprojectsActualCost pi = new WtvSubprojectsActualCost();
                pi.AddKeyField("job_number");
                pi.JobNumber = p.SubProject.JobNumber;
                pi.Retrieve(cnn, trans);

                if (pi.TotalCost > 0)
                {
                    if (MessageBox.Show(WtLanguageStrings.FORM_PROJECT_MSG_WARNING_SUBPROJECTHASCOST, WtLanguageStrings.JOBTRACKING_PRODUCT_NAME,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.No))
                    {
                        trans.Rollback();
                        return;
                    }
                }
                WtFormSubProjectsNode pp = (WtFormSubProjectsNode)node.Tag;
                WtSubProjects pr = new WtSubProjects();
                pr.ClearKeys();
                pr.AddKeyField("subproject_id");
                pr.SubprojectId = Convert.ToInt32(pp.SubProject.SubprojectId);
                if (pr.Retrieve(cnn, trans) == true)
                {
                    node.Remove();
                    pr.Delete(cnn, trans);
                    FormCommon.DeleteNotes((int)WtVinfo.VinfoTableId.VinfoSubprojects, pr.SubprojectNotesId, cnn, trans);
                }
                trans.Commit();
            }
            catch (Exception ex)
            {
                if (trans != null)
                    trans.Rollback();
                PelmeviaMisc.HandleException(ex, false);
            }
            finally
            {
                if(cnn != null)
                    cnn.Close();
            }
        }

        /// <summary>
        /// Starts with an empty record, a detached tree node and no form.
        /// </summary>
        public WtFormSubProjectsNode()
        {
            this.SubProject = new WtvSubprojects();
            this.TreeNodeSource = new TreeNode();
            this.formSubprojects = null;
        }
        /// <summary>
        /// The copy shares the source's tree node and form references, takes a cloned record, and
        /// clears subproject_id and its dirty flag.
        /// </summary>
        public WtFormSubProjectsNode(WtFormSubProjectsNode p)
        {
            // make a copy
            this.TreeNodeSource = p.TreeNodeSource;
            this.formSubprojects = p.formSubprojects;
            this.SubProject = p.SubProject.Clone();
            this.SubProject.SetFieldValue("subproject_id", null);
            this.SubProject.ClearDirty("subproject_id");
        }

        /// <summary>
        /// Takes the tree node from the form and the project id from the parent node's project,
        /// then the budget, dates and status from the controls. The budgets are parsed in the
        /// current culture, so "1,5" reads as 1.5 where the comma is the decimal separator. An
        /// empty or invalid budget text throws a FormatException, which is handled here, and the
        /// fields after it are not copied.
        /// </summary>
        public void CopyFromUI()
        {
            try
            {
                FormSubProjects f = formSubprojects;
                this.TreeNodeSource = f.TreeNodeSource;
                TreeNode parent = this.TreeNodeSource.Parent;
                WtFormProjectsNode n = (WtFormProjectsNode)parent.Tag;
                this.SubProject.ProjectId = n.Project.ProjectId;

                this.SubProject.SubprojectBudgetCost = Convert.ToDecimal(f.txtBudgetCost.Text, CultureInfo.CurrentCulture);
                this.SubProject.SubprojectBudgetHours = Convert.ToDecimal(f.txtBudgetHours.Text, CultureInfo.CurrentCulture);
                this.SubProject.SubprojectStartDate = f.dtStartDate.Value;
                this.SubProject.SubprojectDueDate = f.dtDueDate.Value;
                int iStatusIndex = f.cboStatus.SelectedIndex;
                // A SelectedIndex of -1 means nothing is selected and leaves the status unchanged.
                // Otherwise the index is used directly into arSubProjectStatus, so that list must
                // be in the same order as the combo items.
                if (iStatusIndex >= 0)
                {
                    WtSubprojectStatus pStatus = f.arSubProjectStatus[iStatusIndex];
                    this.SubProject.SubprojectStatusId = pStatus.SubprojectStatusId;
                }

                // update the node images
                this.TreeNodeSource.ImageIndex = this.GetNodeImage();
                // The images are set after the status is copied, so they reflect the new status.
                this.TreeNodeSource.SelectedImageIndex = this.GetNodeImage();
            }
            catch (Exception ex)
            {
                PelmeviaMisc.HandleException(ex, false);
            }

        }
        #endregion

        #endregion
    }

}
