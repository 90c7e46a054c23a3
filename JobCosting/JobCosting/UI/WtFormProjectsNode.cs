/*
 * Controls one project in the projects and subprojects tree: it holds the WtProjects record, the
 * TreeNode showing it and the FormProjects editor panel. A save runs OnSave, then CopyFromUI,
 * which checks the form, copies its fields into the record and moves the node between status
 * groups, then SubmitToDatabase, which updates the row if it exists and otherwise inserts it, all
 * in one transaction. OnNewNode, OnCopy and OnDelete manage child subprojects through the
 * WtFormSubProjectsNode kept in each child TreeNode.Tag. Most methods pass exceptions to
 * PelmeviaMisc.HandleException, so callers see failure through CopyFromUI's return value or
 * SubmitFailed.
 */
namespace Pelmevia.JobCosting.UI
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Collections;
	using System.Globalization;
	using System.Resources;

	using Pelmevia.Utility;
	using Pelmevia.DataAccess;

	using Pelmevia.Generated;

	using Pelmevia.JobCostingCommon;

	using PelviRix;

	public class WtFormProjectsNode: IWtFormProjectTreeNode
	{
		#region member variables
		private WtProjects m_wtProjects;
		private TreeNode m_tnSource;
		private FormProjects m_frmProjects;
		/// <summary>
		/// SubmitToDatabase resets this to false on entry and sets it true when its try block
		/// catches. OnSave reads it to decide whether to clear the form's dirty flag.
		/// </summary>
		private bool m_bSubmitFailed;
		#endregion
		#region accessors
		public WtProjects Project
		{	
			get{return m_wtProjects;}
			set{m_wtProjects=value;}
		}
		public TreeNode TreeNodeSource
		{
			get{return m_tnSource;}
			set{m_tnSource=value;}
		}
		public FormProjects formProjects
		{
			get{return m_frmProjects;}
			set{m_frmProjects=value;}
		}
		public bool SubmitFailed
		{
			get{return m_bSubmitFailed;}
			set{m_bSubmitFailed=value;}
		}
		/// <summary>
		/// Returns false when no editor form is attached, as after the parameterless constructor.
		/// </summary>
		public bool IsFormDirty()
		{
			bool bReturnVal = false;
			if(formProjects != null)
			{				
				bReturnVal = formProjects.IsFormDirty();					
			}
			return bReturnVal;
		}
		#endregion
		#region virtual methods
		/// <summary>
		/// Nothing is written when CopyFromUI returns false. The dirty flag is cleared only after a
		/// submit that did not fail, so a failed write leaves the form marked as changed.
		/// </summary>
		public void OnSave()
		{
			try
			{
				if (CopyFromUI())
				{
					SubmitToDatabase();
					if(formProjects!=null && !m_bSubmitFailed)
					{
						formProjects.SetDirtyBit(false);
					}
				}
			}
			catch(Exception e)
			{
				PelmeviaMisc.HandleException(e,false);
			}
		}
		/// <summary>
		/// Requires formProjects to be set; unlike IsFormDirty there is no null check.
		/// </summary>
		public void SetDirtyBit(bool bValue)
		{
			formProjects.SetDirtyBit(bValue);
		}
		public virtual void SetContextMenu(FormTreeProjSubProj f)
		{
			try
			{
				
				// For a project node the project context menu is shown and the copy, delete and
				// manage-subprojects commands are enabled.
				f.treeViewProjects.ContextMenu = f.contextMenuProjects; 
				f.btnCopy.Enabled = true;
				f.btnDelete.Enabled = true;
				f.menuItemManageSubprojects.Enabled = true;
				f.m_wtContextMenu.SetMenuImage(f.menuItemManageSubprojects,0);
				f.m_wtContextMenu.SetMenuImage(f.menuItemCopyProjects, 1);
				f.m_wtContextMenu.SetMenuImage(f.menuItemDeleteProjects, 2);
			}
			catch(Exception e)
			{
				PelmeviaMisc.HandleException(e,false);
			}
		}
		public virtual void LoadNodePanel(Panel panelSupport)
		{
			try
			{
				WtFormProjectsNode m_oProjectNode = this;
				// A new FormProjects is built from this node on each call, and the host panel is
				// emptied first so only one editor panel is shown.
				FormProjects m_frmProj = new FormProjects(m_oProjectNode);
				panelSupport.Controls.Clear();
				panelSupport.Controls.Add(m_frmProj.panel1);
				// The editor panel is made 16 wider and 32 taller than the host, e.g. a 600x400
				// host gives 616x432.
				m_frmProj.panel1.Size = new Size(panelSupport.Size.Width + 16, panelSupport.Size.Height + 32);
				panelSupport.Refresh();
			}
			catch(Exception e)
			{
				PelmeviaMisc.HandleException(e,false);
			}
		}
		public bool OnEditLabel(Panel panelSupport, NodeLabelEditEventArgs e)
		{
			try
			{
				WtFormProjectsNode m_oProjectNode = this;
				// The edited label goes into the record before the panel is rebuilt, so the form
				// shows the new name; nothing is written to the database here, and the method
				// returns true even after an exception.
				m_oProjectNode.Project.ProjectName = e.Label;
				FormProjects m_frmProj = new FormProjects(m_oProjectNode);
				panelSupport.Controls.Clear();
				panelSupport.Controls.Add(m_frmProj.panel1);
				panelSupport.Refresh();
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex,false);
			}
			return true;
		}
		public virtual void SubmitToDatabase()
		{
			using(System.Data.SqlClient.SqlConnection cn = WtDbConnectionMgr.GetSqlConnection())
			{
				System.Data.SqlClient.SqlTransaction tx = null;
				m_bSubmitFailed = false;
				try
				{
					// A separate record keyed on project_id is read inside the transaction;
					// whether a row is found decides update or insert.
					WtProjects wtProj = new WtProjects();
					wtProj.ClearKeys();
					wtProj.AddKeyField("project_id");
					wtProj.ProjectId = this.Project.ProjectId;
					tx = cn.BeginTransaction();
					if (wtProj.Retrieve(cn,tx))
					{						
						this.Project.ClearKeys();
						this.Project.AddKeyField("project_id");
						this.Project.DateUpdated = PelmeviaMisc.GetServerTime();
						this.Project.Update(cn,tx);
						//save notes												

						//delete if it exists
						FormCommon.DeleteNotes(2000,Project.ProjectNotesId,cn,tx);
						//store notes
						formProjects.StoreNotes(formProjects.txtNotes,2000,Project.ProjectNotesId,cn,tx);
					}
					else
					{	
						this.Project.DateUpdated = PelmeviaMisc.GetServerTime();
						// A project number of 0 counts as unset, and the next value from
						// projects.project_number is taken.
						if (this.Project.ProjectNumber == 0)
						{
							this.Project.ProjectNumber = FormCommon.GetNextAutoId("projects","project_number",true,100);
						}					
						this.Project.ProjectNotesId = FormCommon.GetAvailableNotesId(2000);						
						this.Project.ProjectStatusId=(int)WtProjects.ProjectStatus.Active;
						this.Project.RecordStatus=(int)RecordStatus.Active;
						this.Project.DateUpdated = PelmeviaMisc.GetServerTime();
						// project_id is cleared from the dirty set before the insert and again
						// after the new identity is written back into the record.
						Project.ClearDirty("project_id");
						WtSqlResults res = this.Project.Insert(cn,tx);
						// The insert result's "Identity" value in row 0 becomes ProjectId, e.g.
						// "57" becomes 57.
						this.Project.ProjectId = Convert.ToInt32(res.GetValueAsString("Identity",0),CultureInfo.CurrentCulture);
						Project.ClearDirty("project_id");
					}
					tx.Commit();
				}
				catch (Exception f)
				{
					// The transaction is rolled back only if it was begun; the connection is
					// closed in finally either way.
					m_bSubmitFailed = true;
					if (tx != null)
						tx.Rollback();
					PelmeviaMisc.HandleException(f,false);	
				}
				finally
				{
					cn.Close();
				}
			}
		}
		#endregion
		#region default methods
		public bool CanEdit()
		{
			return true;
		}

		/// <summary>
		/// Active gives image 3, Closed gives 6, and any other status falls back to 3.
		/// </summary>
		public int GetNodeImage()
		{
			switch(Project.ProjectStatusId)
			{
				case (int) WtProjects.ProjectStatus.Active:
					return 3;
				case (int) WtProjects.ProjectStatus.Closed:
					return 6;
				default:
					return 3;
			}
		}

		/// <summary>
		/// parent is the project's tree node. The dialog opens with the existing subprojects
		/// checked; on OK, unchecked ones are deleted and newly checked templates are inserted.
		/// </summary>
		public void OnNewNode(TreeNode parent)
		{
			try
			{
				DialogListSubprojects m_dlgSubprojList = new DialogListSubprojects();				
				m_dlgSubprojList.LoadSelectedSubprojectsAsChecked(parent);
				DialogResult m_diagRes = m_dlgSubprojList.ShowDialog();
				if (m_diagRes.Equals(DialogResult.OK))
				{
					ArrayList arSubprojectNodesToBeDeleted = m_dlgSubprojList.GetSubprojectsToBeDeleted(parent);
					foreach(TreeNode node in arSubprojectNodesToBeDeleted)
					{
						WtFormSubProjectsNode subProjectNode = (WtFormSubProjectsNode)node.Tag;
						subProjectNode.OnDelete(node);
					}

					ArrayList arSubprojectsToBeInserted = m_dlgSubprojList.GetSubprojectsToBeInserted(parent);
					foreach(object obj in arSubprojectsToBeInserted)
					{
						WtSubprojectTemplates subprojTemp = (WtSubprojectTemplates)obj;
						TreeNode tn = new TreeNode(WtLanguageStrings.FORM_PROJECTSSUBPROJECTS_TREENODENEWSUBPROJECT);
						WtFormSubProjectsNode sn = new WtFormSubProjectsNode();		
						WtFormProjectsNode n = (WtFormProjectsNode) parent.Tag;

						sn.TreeNodeSource = tn;
						sn.SubProject.ProjectId = n.Project.ProjectId;
						sn.SubProject.SubprojectName = subprojTemp.SubprojectTemplateName;
						sn.SubProject.DateUpdated = PelmeviaMisc.GetServerTime();
						// The job number joins the two numbers as text, e.g. project 105 and
						// template 2 give "1052".
						sn.SubProject.JobNumber = n.Project.ProjectNumber.ToString() + subprojTemp.SubprojectTemplateNumber.ToString();
						sn.SubProject.SubprojectTemplateNumber = subprojTemp.SubprojectTemplateNumber;
						sn.SubProject.SubprojectTemplateId = subprojTemp.SubprojectTemplateId;
						sn.SubProject.SubprojectStatusId=(int)WtSubProjects.SubprojectStatus.Active;
						sn.SubProject.SubprojectNotesId = FormCommon.GetAvailableNotesId(3000);
						sn.SubmitToDatabase();
						
						tn.Tag = sn;					
						// Image 2 marks subproject nodes.
						tn.ImageIndex = 2;
						tn.Text = sn.SubProject.SubprojectName;
						parent.Nodes.Add(tn);
					}
				}
				else
				{
					//user clicked cancel.
					WtFormProjectsNode n = (WtFormProjectsNode)parent.Tag;
					// On cancel, a project with no saved subprojects is deleted through OnDelete,
					// which may still prompt the user.
					WtvSubprojects m_subList = new WtvSubprojects();
					m_subList.AddKeyField("project_id");
					m_subList.ProjectId = n.Project.ProjectId;
					if (m_subList.RetrieveArray().Length == 0)
					{
						//No subprojects - delete node
						OnDelete(parent);
					}					
				}
			}
			catch (Exception e)
			{
				PelmeviaMisc.HandleException(e,false);
			}
		}
		public virtual void OnCopy(TreeNode node)
		{
			try
			{
				WtFormProjectsNode n = (WtFormProjectsNode)node.Tag;
				TreeNode tn = new TreeNode(WtLanguageStrings.FORM_PROJECTSSUBPROJECTS_TREENODECOPYOFPROJECT + n.Project.ProjectName);
				// The copy constructor clones the record with project_id cleared, so the submit
				// below is expected to take the insert path.
				WtFormProjectsNode sn = new WtFormProjectsNode(n);
				sn.Project.ProjectName = WtLanguageStrings.FORM_PROJECTSSUBPROJECTS_TREENODECOPYOFPROJECT + n.Project.ProjectName;
				sn.Project.ProjectNumber = FormCommon.GetNextAutoId("projects","project_number",true,100);
				sn.TreeNodeSource = tn;
				tn.Tag = sn;
				tn.ImageIndex = 3;
				// The new node is added under the same parent as the source node before its record
				// is saved.
				node.Parent.Nodes.Add(tn);				
				sn.SubmitToDatabase();
				foreach(TreeNode n2 in node.Nodes)
				{
					WtFormSubProjectsNode sn2 = (WtFormSubProjectsNode)n2.Tag;
					// Each child subproject is copied under the new project node tn.
					sn2.OnCopy(n2,tn);
				}
			}
			catch (Exception e)
			{
				PelmeviaMisc.HandleException(e,false);
			}
		}
		public void OnDelete(TreeNode node)
		{ 
			using (System.Data.SqlClient.SqlConnection cn = WtDbConnectionMgr.GetSqlConnection())
			{
				System.Data.SqlClient.SqlTransaction tx =null;
				try
				{
					tx=cn.BeginTransaction();
                    // A user who is not an admin cannot delete a project that still has
                    // subprojects.
                    if (node.Nodes.Count>0 && !JobCostingMainForm.IsAdminLoggedOn())
					{
                        MessageBox.Show(WtLanguageStrings.FORM_PROJECT_SUBPROJECTS_MSG_CANNOT_DELETE_PROJECT_NOTADMIN, WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						tx.Rollback();
						return;
					}
						
					WtFormProjectsNode n1 = (WtFormProjectsNode) node.Tag;                    	
						
					WtvProjectActualCost projectActualCost = new WtvProjectActualCost();
					projectActualCost.AddKeyField("project_id");
					projectActualCost.ProjectId = n1.Project.ProjectId;
					projectActualCost.Retrieve(cn,tx);	
								
					// When the project has recorded cost, the user must confirm; answering No
					// rolls back and keeps everything.
					if (projectActualCost.ProjectTotalCost > 0)
					{
						if (MessageBox.Show(WtLanguageStrings.FORM_PROJECT_MSG_WARNING_PROJECTHASCOST, WtLanguageStrings.JOBTRACKING_PRODUCT_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.No))
						{
							tx.Rollback();
							return;
						}
					} 
					
					WtFormProjectsNode n = (WtFormProjectsNode) node.Tag;
					
					ArrayList a1 = new ArrayList();
					ArrayList a2 = new ArrayList();
					foreach(TreeNode n2 in node.Nodes)
					{
						WtFormSubProjectsNode sn2 = (WtFormSubProjectsNode)n2.Tag;				
						WtSubProjects sp = new WtSubProjects();
						sp.ClearKeys();
						sp.AddKeyField("subproject_id");
						sp.SubprojectId = Convert.ToInt32(sn2.SubProject.SubprojectId);
						// Only subprojects whose records are still found in the database are
						// collected for deletion.
						if (sp.Retrieve(cn,tx))
						{
							a2.Add(n2);
							a1.Add(sp);
						}
					}
					// Tree nodes are removed before the database deletes run.
					for(int i = 0; i < a2.Count; i++)
					{
						((TreeNode) a2[i]).Remove();
					}
					node.Remove();
					for (int i = 0; i < a1.Count; i++)
					{
						((WtSubProjects)a1[i]).Delete(cn,tx);
						// Each subproject's notes are removed under the 3000 code used for
						// subproject notes.
						FormCommon.DeleteNotes(3000,((WtSubProjects)a1[i]).SubprojectNotesId,cn,tx);
					}
					WtProjects proj = new WtProjects();
					proj.ClearKeys();
					proj.AddKeyField("project_id");
					proj.ProjectId = n.Project.ProjectId;
					// The project row and its notes are deleted only if the row is still found.
					if(proj.Retrieve(cn,tx))
					{
						proj.Delete(cn,tx);
						FormCommon.DeleteNotes(2000,proj.ProjectNotesId,cn,tx);
					}
					tx.Commit();
				}
				catch (Exception e)
				{
					tx.Rollback();					
					PelmeviaMisc.HandleException(e,false);
				}
			}
		}
		#endregion
		#region constructor methods
		/// <summary>
		/// The copy shares the source's tree node and form but gets a cloned record whose
		/// project_id is cleared and removed from the dirty set, so it saves as a new project.
		/// </summary>
		public WtFormProjectsNode(WtFormProjectsNode p)
		{
			this.TreeNodeSource = p.TreeNodeSource;
			this.formProjects = p.formProjects;
			this.Project = p.Project.Clone();				
														
			//reset the primary key
			this.Project.SetFieldValue("project_id",null);
			this.Project.ClearDirty("project_id");						
		}

		/// <summary>
		/// Starts with an empty record, a detached TreeNode and no editor form.
		/// </summary>
		public WtFormProjectsNode()
		{
			this.Project = new WtProjects();
			this.TreeNodeSource = new TreeNode();
			this.formProjects = null;
		}
		
		#endregion
			
		public bool CopyFromUI()
		//this method should only be used save change in the UI thru the formProjects object into the WtPoject classed object.
		{

			try
			{						
				FormProjects frm = this.formProjects;
				// The numeric and duplicate checks run only while the project number box is
				// visible.
				if(frm.txtProjectNumber.Visible)
				{
					if (!ProjectRules.IsNumberFormat(frm.txtProjectNumber.Text))
					{
						MessageBox.Show(WtLanguageStrings.FORM_PROJECT_MSG_PROJECTNUMBERMUSTBENUMERIC,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME,MessageBoxButtons.OK,MessageBoxIcon.Error);
						return false;
					}
				
					//if exists, then either load new instance or copy over
					//1. if the existing projectId!=0 and this projectId!=0 then remove new instance with frm.init
					WtProjects[] wtPar = ProjectRules.FindProject(frm.txtProjectNumber.Text);
					// This is a conflict only when another saved project already has this number
					// and this project is itself saved. OK aborts and keeps the edits; Cancel
					// reloads the form from this node and clears its dirty flag. Either way the
					// save is stopped.
					if (wtPar.Length >0 && (Project.ProjectId!=0 && this.Project.ProjectId!=wtPar[0].ProjectId ))
					{
						if (MessageBox.Show(WtLanguageStrings.FORM_PROJECT_MSG_PROJECTEXISTSALREADY,WtLanguageStrings.JOBTRACKING_PRODUCT_NAME,MessageBoxButtons.OKCancel,MessageBoxIcon.Warning).Equals(DialogResult.OK))
						{
							return false;
						}
						else
						{
							frm.Init(this);
							frm.SetDirtyBit(false);
							return false;
						}
					}
				}
				//2. else copy over instance

				//copy fields one by one, and leave the UI (formProjects) instance fields intact. so cannot use instance = formSubProjects.CreateSubProject();
				this.Project.ProjectName = frm.txtProjName.Text;
				// If the box is hidden and holds text that cannot be parsed, this throws and the
				// method returns false.
				this.Project.ProjectNumber = Convert.ToDecimal(frm.txtProjectNumber.Text,CultureInfo.CurrentCulture);
				this.Project.AltProjectNumber = frm.txtAltProjectNumber.Text;
				
				int iField = frm.cboManager.SelectedIndex;
				// A SelectedIndex of -1 means no selection, so the previous manager or client is
				// kept.
				if(iField >=0)
				{
					WtEmployee m = frm.arManagers[iField];
					this.Project.ProjectManagerKey = m.EmpKey;
				}
				iField = frm.cboClient.SelectedIndex;
				if (iField >= 0)
				{
					WtClients c = frm.arClients[iField];
					this.Project.ProjectClientId = c.ClientId;
				}
				
				// The lock is held while nodes move and is reset here and again in finally, so an
				// exception cannot leave it set.
				FormTreeProjSubProj.LockProjectNodeSwitch = true;
				iField = frm.cboStatus.SelectedIndex;
				// The status box has no -1 guard; with no selection this throws and the method
				// returns false.
				WtProjectStatus stat = frm.arProjectStatus[iField];
				this.Project.ProjectStatusId = stat.ProjectStatusId;
				
				// This uses the nested enum below (Closed = 4). A closed project moves under the
				// group node after its current parent, and any other status moves it under the
				// group before; with no such group the node stays where it is.
				if (this.Project.ProjectStatusId == (int)ProjectStatus.Closed)
				{
					TreeNode node = frm.TreeNodeSource;
					TreeNode poppedNode = frm.TreeNodeSource.Parent.NextNode;
					if (poppedNode != null)
					{						
						node.Remove();
						poppedNode.Nodes.Add(node);
					}
					frm.Refresh();
				}
				else
				{
					//based on status - move nodes 
					TreeNode node = frm.TreeNodeSource;
					TreeNode poppedNode = frm.TreeNodeSource.Parent.PrevNode;
					if (poppedNode != null)
					{						
						node.Remove();
						poppedNode.Nodes.Add(node);
					}
					frm.Refresh();
				}
				FormTreeProjSubProj.LockProjectNodeSwitch = false;
				this.formProjects = frm;
				this.TreeNodeSource = frm.TreeNodeSource;
				// The node's text and both image indices are refreshed from the saved record.
				this.TreeNodeSource.Text = this.Project.ProjectName;
				this.TreeNodeSource.ImageIndex = GetNodeImage();
				this.TreeNodeSource.SelectedImageIndex = GetNodeImage();
			}
			catch (Exception f)
			{
				// After an exception this method returns false, so OnSave does not write
				// whatever fields were copied before the failure.
				PelmeviaMisc.HandleException(f,false);
				return false;
			}
			finally
			{
				FormTreeProjSubProj.LockProjectNodeSwitch=false;
			}
			return true;
		}
		#region enumerators
		/// <summary>
		/// CopyFromUI compares the selected status with these values.
		/// </summary>
		public enum ProjectStatus:int {Active=1, Closed=4};	
		#endregion
		
	}
}
