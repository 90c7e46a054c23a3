using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Pelmevia.Generated;
using Pelmevia.DataAccess;
using Pelmevia.Utility;

namespace Pelmevia.JobCosting.UI
{
	/// <summary>
	/// This is the form that displays when the employee clicks on a subproject node that has no tasks.
	/// It displays a description label
	/// </summary>
	public class FormSubProjectsNoTask : FormCommon
	{
		public System.Windows.Forms.Panel panel1;
		private System.ComponentModel.Container components;
		/// <summary>
		/// a holder for form the tree node 
		/// </summary>
		private TreeNode m_tnSource;
		private WtSubprojectStatus[] m_arSubProjectStatus;
		private System.Windows.Forms.Label lblNoTaskDescription;
		private WtFormSubProjectsNodeNoTask m_WtvSubprojectsNode;

		/// <summary>
		/// Accessor for the tree node associated with this form
		/// </summary>
		public TreeNode TreeNodeSource
		{
			get {return m_tnSource;}
			set {m_tnSource = value;}
		}

		public WtSubprojectStatus[] arSubProjectStatus
		{
			get {return m_arSubProjectStatus;}
		}

		/// <summary>
		/// Accessor for the node containing this form
		/// </summary>
		public WtFormSubProjectsNodeNoTask WtvSubprojectsNode
		{
			get {return m_WtvSubprojectsNode;}
			set {m_WtvSubprojectsNode = value;}
		}

		/// <summary>
		/// This function applies the language strings to the labels on the form.
		/// The language strings are pulled from the WtLanguageStrings file
		/// </summary>
		private void LoadLanguageStrings()
		{
			try
			{
				lblNoTaskDescription.Text = PelviRix.WtLanguageStrings.FORM_SUBPROJECTS_NOTASKS_LABEL_DESCRIPTION;
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}

		private void AddDirtyBitProcessing()
		{

		}

		/// <summary>
		/// This function holds the initializations which rely on the node passed in
		/// </summary>
		/// <param name="p">the containing node of this form</param>
		public void Init(WtFormSubProjectsNodeNoTask p)
		{
			try
			{
				LoadLanguageStrings();
				AddDirtyBitProcessing();
				
				// Clears the passed node's form link; this form is never stored back into it, so
				// the node keeps no reference to it.
				p.formSubprojects = null;
				// The tree node is taken from the containing node, so both refer to the same
				// TreeNode instance.
				TreeNodeSource = p.TreeNodeSource;
				WtvSubprojectsNode = p;
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}

		/// <summary>
		/// The default constructor
		/// </summary>
		public FormSubProjectsNoTask()
		{
			InitializeComponent();
			// The default constructor builds a fresh empty node so the accessors are never left
			// null.
			Init(new WtFormSubProjectsNodeNoTask());
		}

		/// <summary>
		/// The constructor which takes the containing node as a parameter
		/// </summary>
		/// <param name="f">the containing node</param>
		public FormSubProjectsNoTask(WtFormSubProjectsNodeNoTask f)
		{
			InitializeComponent();
			Init(f);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblNoTaskDescription = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Controls.Add(this.lblNoTaskDescription);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(480, 640);
			this.panel1.TabIndex = 1;
			// 
			// lblNoTaskDescription
			// 
			this.lblNoTaskDescription.Location = new System.Drawing.Point(16, 16);
			this.lblNoTaskDescription.Name = "lblNoTaskDescription";
			this.lblNoTaskDescription.Size = new System.Drawing.Size(416, 384);
			this.lblNoTaskDescription.TabIndex = 0;
			this.lblNoTaskDescription.Text = "label1";
			// 
			// FormSubProjectsNoTask
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(496, 654);
			this.Controls.Add(this.panel1);
			this.Name = "FormSubProjectsNoTask";
			this.Text = "FormSubProjectsNoTask";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}

	public class WtFormSubProjectsNodeNoTask : WtFormSubProjectsNode
	{
		public override void SetContextMenu(FormTreeProjSubProj f)
		{
			try
			{
				// Remove the context menu from ths tree and disable the delete and copy buttons
				f.treeViewProjects.ContextMenu = null;
				f.btnDelete.Enabled = false;
				f.btnCopy.Enabled = false;
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}

		public override void LoadNodePanel(Panel panelSupport)
		{
			try
			{
				WtFormSubProjectsNodeNoTask p = this;
				FormSubProjectsNoTask ff = new FormSubProjectsNoTask(p);
				// Clearing first removes the previous node's panel so only one panel shows at a
				// time.
				panelSupport.Controls.Clear();

				panelSupport.Controls.Add(ff.panel1);
				// Only panel1 is moved into the host panel; it is sized 16 wider and 32 taller
				// than the host, so a 400 by 300 host gives a 416 by 332 panel.
				ff.panel1.Size = new Size(panelSupport.Size.Width + 16, panelSupport.Size.Height + 32);

				panelSupport.Refresh();
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}

		public override void OnCopy(TreeNode node, TreeNode parent)
		{
			try
			{
				// Assumes the copied node's Tag holds a WtFormSubProjectsNodeNoTask; any other Tag
				// throws and goes to the handler.
				WtFormSubProjectsNodeNoTask p = (WtFormSubProjectsNodeNoTask)node.Tag;
				TreeNode n = new TreeNode(p.SubProject.SubprojectName);
			
				WtFormSubProjectsNodeNoTask newP = new WtFormSubProjectsNodeNoTask(p);
				// The parent node's Tag must be a WtFormProjectsNodeNoTask, and its project id
				// replaces the copied one.
				WtFormProjectsNodeNoTask parentP = (WtFormProjectsNodeNoTask)parent.Tag;

				newP.SubProject.ProjectId = parentP.Project.ProjectId;
				
				// The new node data and the new TreeNode point at each other before the node is
				// added to the tree.
				newP.TreeNodeSource = n;
				n.Tag = newP;
				n.ImageIndex = 2;
			
				parent.Nodes.Add(n);

				// The row is written only after the node is in the tree, so a failed submit still
				// leaves the node visible.
				newP.SubmitToDatabase();
			}
			catch (Exception ex)
			{
				PelmeviaMisc.HandleException(ex, false);
			}
		}

		public WtFormSubProjectsNodeNoTask()
		{
			SubProject = new WtvSubprojects();
			TreeNodeSource = new TreeNode();
			formSubprojects = null;
			
		}

		public WtFormSubProjectsNodeNoTask(WtFormSubProjectsNodeNoTask p)
		{
			// The tree node and form link are shared with the source until OnCopy reassigns
			// TreeNodeSource.
			TreeNodeSource = p.TreeNodeSource;
			formSubprojects = p.formSubprojects;

			// The copy clones the subproject and blanks subproject_id, then clears its dirty flag,
			// so the copy carries no id of its own.
			SubProject = p.SubProject.Clone();
			SubProject.SetFieldValue("subproject_id", null);
			SubProject.ClearDirty("subproject_id");
		}
	}
}
