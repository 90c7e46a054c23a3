/*
 * Shows projects and subprojects as a tree under two root nodes, one for active projects and one
 * for closed ones, and rebuilds that tree from the database each time OnLoadForm runs. The
 * constructor only builds the controls, so OnLoadForm must be called before the tree has any
 * content. Every tree node's Tag holds an IWtFormProjectTreeNode handler, and the form hands
 * almost all real work to it: drawing its editing panel into panelSupport, choosing its context
 * menu, and creating, copying, deleting, renaming and saving. Before the selection moves, or when
 * the form closes, the handler that was selected last is asked whether it has unsaved changes, and
 * the user is prompted to save them. The New, Copy and Delete buttons and menu items all act on
 * TreeNodeCaller, which is the node most recently clicked, selected or reset by a load or delete.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Pelmevia.Menus.UI;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using PelviRix;
using Pelmevia.Utility;

namespace Pelmevia.JobCosting.UI
{
	/// <summary>
	/// This will be the forms used for the Projects and Subproject
	/// </summary>
	public class FormTreeProjSubProj : System.Windows.Forms.Form
	{
        #region Designer Variables

        /// <summary>
        /// Image positions in this list are the ProjectTreeImages values, so LoadImages must add
        /// the images in that exact order.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Host panel whose contents are supplied by the selected node's handler through
		/// LoadNodePanel and OnEditLabel.
		/// </summary>
		private System.Windows.Forms.Panel panelSupport;
		/// <summary>
		/// Code throughout this form casts every node's Tag to IWtFormProjectTreeNode without
		/// checking, so every node added must carry such a handler.
		/// </summary>
		public System.Windows.Forms.TreeView treeViewProjects;
		
		private System.Windows.Forms.Button btnHelp;
		/// <summary>
		/// Starts disabled after OnLoadForm for everyone, admins included, and is disabled again
		/// after each delete.
		/// </summary>
		public System.Windows.Forms.Button btnDelete;
		public System.Windows.Forms.Button btnCopy;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Positions 0, 1 and 2 supply the New, Copy and Delete icons that OnLoadForm assigns
        /// through m_wtContextMenu.
        /// </summary>
        private ImageList imageMenu;
        private MenuItem menuItemNew;
        private MenuItem menuItemCopy;
        private MenuItem menuItemDelete;
        /// <summary>
        /// The designer attaches this menu to the tree, but OnLoadForm detaches it again. After
        /// that, the tree's menu comes from each node's SetContextMenu.
        /// </summary>
        private ContextMenu m_contextMenu;
        private GroupBox groupProjects;
        private Button btnClose;
        public WtMenuImage m_wtContextMenu;
        /// <summary>
        /// These menus are public, so they can be reached through the form reference that
        /// treeViewProjects_MouseDown passes to SetContextMenu.
        /// </summary>
        public ContextMenu contextMenuRootLevel;
        public MenuItem menuItemNewProject;
        public MenuItem menuItemManageSubprojects;
        public MenuItem menuItemCopyProjects;
        public MenuItem menuItemDeleteProjects;
        public ContextMenu contextMenuProjects;
        public ContextMenu contextMenuSubprojects;
        public MenuItem menuItemManageSubprojects2;
        public MenuItem menuItemDeleteSubprojects;

        #endregion

#region Form Variables

        /// <summary>
        /// Each value is a position in imageList1 as LoadImages fills it. RootProject 0 and
        /// RootProjectOther 1 show active_projects, SubProject 2, Other 4 and InactiveSubProject 5
        /// show subprojects, Project 3 shows projects, and InactiveProject 6 and ClosedProjects 7
        /// show closed_projects. Project and SubProject are declared out of numeric order.
        /// </summary>
        public enum ProjectTreeImages {RootProject = 0, RootProjectOther = 1,  Project = 3, SubProject = 2, Other= 4,InactiveSubProject = 5,InactiveProject = 6, ClosedProjects = 7  } 
        
        Form m_fCaller;

        /// <summary>
        /// Handler of the last node whose selection finished loading. It is null until the first
        /// AfterSelect, and it is the handler checked for unsaved changes on the next selection and
        /// on close.
        /// </summary>
        private IWtFormProjectTreeNode m_CurrentTreeSelection;
        /// <summary>
        /// Static, so the value is shared by every instance of this form. While it is true,
        /// OnBeforeSelectionChanged returns without prompting or saving.
        /// </summary>
        static private bool m_bLockProjectNodeSwitch = false;

        /// <summary>
        /// Backing field for TreeNodeCaller. It is written on mouse down, after a selection, at the
        /// end of a load and after a delete.
        /// </summary>
        private TreeNode m_tnRightClicked;

        public Form CallerForm
        {
            set
            {
                m_fCaller = value;
            }
            get 
            {
                return m_fCaller;
            }
        }

        private IWtFormProjectTreeNode CurrentTreeSelection
        {
            set
            {
                m_CurrentTreeSelection = value;
            }
            get
            {
                return m_CurrentTreeSelection;
            }
        }
		
		
#endregion
/*_______________________________ General Section _______________________________*/
/*_______________________________ Designer Section _______________________________*/
		
		public FormTreeProjSubProj()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormTreeProjSubProj));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelSupport = new System.Windows.Forms.Panel();
            this.groupProjects = new System.Windows.Forms.GroupBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.treeViewProjects = new System.Windows.Forms.TreeView();
            this.m_contextMenu = new System.Windows.Forms.ContextMenu();
            this.menuItemNew = new System.Windows.Forms.MenuItem();
            this.menuItemCopy = new System.Windows.Forms.MenuItem();
            this.menuItemDelete = new System.Windows.Forms.MenuItem();
            this.imageMenu = new System.Windows.Forms.ImageList(this.components);
            this.m_wtContextMenu = new Pelmevia.Menus.UI.WtMenuImage(this.components);
            this.contextMenuRootLevel = new System.Windows.Forms.ContextMenu();
            this.menuItemNewProject = new System.Windows.Forms.MenuItem();
            this.contextMenuProjects = new System.Windows.Forms.ContextMenu();
            this.menuItemManageSubprojects = new System.Windows.Forms.MenuItem();
            this.menuItemCopyProjects = new System.Windows.Forms.MenuItem();
            this.menuItemDeleteProjects = new System.Windows.Forms.MenuItem();
            this.contextMenuSubprojects = new System.Windows.Forms.ContextMenu();
            this.menuItemManageSubprojects2 = new System.Windows.Forms.MenuItem();
            this.menuItemDeleteSubprojects = new System.Windows.Forms.MenuItem();
            this.panel1.SuspendLayout();
            this.groupProjects.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.btnHelp);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.panelSupport);
            this.panel1.Controls.Add(this.groupProjects);
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 680);
            this.panel1.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Location = new System.Drawing.Point(16, 632);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(736, 8);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.Location = new System.Drawing.Point(16, 656);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.TabIndex = 3;
            this.btnHelp.Text = "**Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClose.Location = new System.Drawing.Point(680, 656);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "**Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelSupport
            // 
            this.panelSupport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSupport.Location = new System.Drawing.Point(288, 8);
            this.panelSupport.Name = "panelSupport";
            this.panelSupport.Size = new System.Drawing.Size(464, 608);
            this.panelSupport.TabIndex = 1;
            // 
            // groupProjects
            // 
            this.groupProjects.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupProjects.Controls.Add(this.btnDelete);
            this.groupProjects.Controls.Add(this.btnCopy);
            this.groupProjects.Controls.Add(this.btnNew);
            this.groupProjects.Controls.Add(this.treeViewProjects);
            this.groupProjects.Location = new System.Drawing.Point(16, 16);
            this.groupProjects.Name = "groupProjects";
            this.groupProjects.Size = new System.Drawing.Size(264, 600);
            this.groupProjects.TabIndex = 0;
            this.groupProjects.TabStop = false;
            this.groupProjects.Text = "**Project / Subproject";
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDelete.Location = new System.Drawing.Point(184, 568);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "**Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCopy.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCopy.Location = new System.Drawing.Point(96, 568);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.TabIndex = 2;
            this.btnCopy.Text = "**Copy";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnNew.Location = new System.Drawing.Point(8, 568);
            this.btnNew.Name = "btnNew";
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "**New";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // treeViewProjects
            // 
            this.treeViewProjects.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeViewProjects.ContextMenu = this.m_contextMenu;
            this.treeViewProjects.HideSelection = false;
            this.treeViewProjects.ImageList = this.imageList1;
            this.treeViewProjects.Location = new System.Drawing.Point(16, 24);
            this.treeViewProjects.Name = "treeViewProjects";
            this.treeViewProjects.Size = new System.Drawing.Size(232, 536);
            this.treeViewProjects.TabIndex = 0;
            this.treeViewProjects.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewProjects_MouseDown);
            this.treeViewProjects.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeViewProjects.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeViewProjects_AfterLabelEdit);
            this.treeViewProjects.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeViewProjects_BeforeLabelEdit);
            // 
            // m_contextMenu
            // 
            this.m_contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemNew,
            this.menuItemCopy,
            this.menuItemDelete});
            // 
            // menuItemNew
            // 
            this.menuItemNew.Index = 0;
            this.menuItemNew.Text = "**New";
            // 
            // menuItemCopy
            // 
            this.menuItemCopy.Index = 1;
            this.menuItemCopy.Text = "**Copy";
            // 
            // menuItemDelete
            // 
            this.menuItemDelete.Index = 2;
            this.menuItemDelete.Text = "**Delete";
            // 
            // imageMenu
            // 
            this.imageMenu.ImageSize = new System.Drawing.Size(16, 16);
            this.imageMenu.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageMenu.ImageStream")));
            this.imageMenu.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // m_wtContextMenu
            // 
            this.m_wtContextMenu.ImageList = this.imageMenu;
            // 
            // contextMenuRootLevel
            // 
            this.contextMenuRootLevel.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemNewProject});
            // 
            // menuItemNewProject
            // 
            this.menuItemNewProject.Index = 0;
            this.menuItemNewProject.Text = "**New Project";
            this.menuItemNewProject.Click += new System.EventHandler(this.menuItemNewProject_Click);
            // 
            // contextMenuProjects
            // 
            this.contextMenuProjects.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemManageSubprojects,
            this.menuItemCopyProjects,
            this.menuItemDeleteProjects});
            // 
            // menuItemManageSubprojects
            // 
            this.menuItemManageSubprojects.Index = 0;
            this.menuItemManageSubprojects.Text = "**Manage Subprojects";
            this.menuItemManageSubprojects.Click += new System.EventHandler(this.menuItemManageSubprojects_Click);
            // 
            // menuItemCopyProjects
            // 
            this.menuItemCopyProjects.Index = 1;
            this.menuItemCopyProjects.Text = "**Copy Projects";
            this.menuItemCopyProjects.Click += new System.EventHandler(this.menuItemCopyProjects_Click);
            // 
            // menuItemDeleteProjects
            // 
            this.menuItemDeleteProjects.Index = 2;
            this.menuItemDeleteProjects.Text = "**Delete Projects";
            this.menuItemDeleteProjects.Click += new System.EventHandler(this.menuItemDeleteProjects_Click);
            // 
            // contextMenuSubprojects
            // 
            this.contextMenuSubprojects.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemManageSubprojects2,
            this.menuItemDeleteSubprojects});
            // 
            // menuItemManageSubprojects2
            // 
            this.menuItemManageSubprojects2.Index = 0;
            this.menuItemManageSubprojects2.Text = "**Manage Subprojects";
            this.menuItemManageSubprojects2.Click += new System.EventHandler(this.menuItemManageSubprojects2_Click);
            // 
            // menuItemDeleteSubprojects
            // 
            this.menuItemDeleteSubprojects.Index = 1;
            this.menuItemDeleteSubprojects.Text = "**Delete Subprojects";
            this.menuItemDeleteSubprojects.Click += new System.EventHandler(this.menuItemDeleteSubprojects_Click);
            // 
            // FormTreeProjSubProj
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(816, 694);
            this.Controls.Add(this.panel1);
            this.Name = "FormTreeProjSubProj";
            this.Text = "FormTreeProjSubProj";
            this.panel1.ResumeLayout(false);
            this.groupProjects.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
/*_______________________________ Program Section _______________________________*/



		private void SetFunctionAccessRights()
		{
			// Admin status switches the three delete actions on or off together. Any exception is
			// passed to HandleException, and the form carries on loading.
			try
			{

                if (!JobCostingMainForm.IsAdminLoggedOn())
                {
                    btnDelete.Enabled = false;
                    menuItemDeleteProjects.Enabled = false; 
                    menuItemDeleteSubprojects.Enabled = false;
                }
                else
                {
                    btnDelete.Enabled = true;
                    menuItemDeleteProjects.Enabled = true; 
                    menuItemDeleteSubprojects.Enabled = true;
                }

                
			}
			catch (Exception ex)
			{
                PelmeviaMisc.HandleException(ex, false);
				return; 
			}
		}
		private void LoadImages()
		{
			try
			{
                // Clearing first stops a repeated load from appending a second set, which would
                // shift every position away from its ProjectTreeImages value.
                imageList1.Images.Clear();
                imageList1.Images.Add(WtImages.active_projects);
                imageList1.Images.Add(WtImages.active_projects);
                imageList1.Images.Add(WtImages.subprojects);
                imageList1.Images.Add(WtImages.projects);
                imageList1.Images.Add(WtImages.subprojects);
                imageList1.Images.Add(WtImages.subprojects);
                imageList1.Images.Add(WtImages.closed_projects);
                imageList1.Images.Add(WtImages.closed_projects);

                // The fourth image, clients at position 3, is not referenced anywhere in this
                // form.
                imageMenu.Images.Clear();
                imageMenu.Images.Add(WtIcons.New_icon);
                imageMenu.Images.Add(WtIcons.CopyIco);
                imageMenu.Images.Add(WtIcons.DeleteIco);
                imageMenu.Images.Add(WtImages.clients);
   
			}
			catch (Exception ex)
			{
                PelmeviaMisc.HandleException(ex, false);
			}
		}

		private void LoadLanguageStrings()
		{
			try
			{
                // Replaces the designer's "**" placeholder texts. menuItemNew, menuItemCopy and
                // menuItemDelete keep their designer texts, because they belong to m_contextMenu,
                // which the tree no longer uses.
                groupProjects.Text = WtLanguageStrings.FORM_PROJECTSSUBPROJECTS_GROUPPROJECTS;
                btnNew.Text = WtLanguageStrings.BUTTON_NEW;
                btnCopy.Text = WtLanguageStrings.BUTTON_COPY;
                btnDelete.Text = WtLanguageStrings.BUTTON_DELETE;

                btnClose.Text = WtLanguageStrings.BUTTON_CLOSE;
                btnHelp.Text = WtLanguageStrings.BTNHELP;

                menuItemNewProject.Text = WtLanguageStrings.FORM_PROJECT_SUBPROJECTS_TREEMENU_NEWPROJECT;
                menuItemManageSubprojects.Text = WtLanguageStrings.FORM_PROJECT_SUBPROJECTS_TREEMENU_MANAGESUBPROJECTS;
                menuItemCopyProjects.Text = WtLanguageStrings.FORM_PROJECT_SUBPROJECTS_TREEMENU_COPYPROJECTS;
                menuItemDeleteProjects.Text = WtLanguageStrings.FORM_PROJECT_SUBPROJECTS_TREEMENU_DELETEPROJECTS;

                // The second Manage Subprojects item reuses the same string as the project-level
                // one.
                menuItemManageSubprojects2.Text = WtLanguageStrings.FORM_PROJECT_SUBPROJECTS_TREEMENU_MANAGESUBPROJECTS;
                menuItemDeleteSubprojects.Text = WtLanguageStrings.FORM_PROJECT_SUBPROJECTS_TREEMENU_DELETESUBPROJECTS;
			}
			catch (Exception ex)
			{
                PelmeviaMisc.HandleException(ex, false);
			}
		}
/*_______________________________ Form Buttons Section _______________________________*/
		/// <summary>
		/// This will add a new node onto the tree
		/// This will call the node's OnNewNode function to do the work
		/// </summary>
		private void OnNew()
		{
			try
			{
				// When no node has been clicked or selected yet, nothing happens. Otherwise the
				// node's handler decides what New means at its own level, using the tree node it
				// is given.
				if (TreeNodeCaller != null)
				{
					
					// Layout is suspended while the handler may add nodes or controls, and resumed
					// once it returns. An exception from the handler skips ResumeLayout.
					this.SuspendLayout();
					//call the treenode to add
					IWtFormProjectTreeNode projNode = (IWtFormProjectTreeNode)TreeNodeCaller.Tag;
					projNode.OnNewNode(TreeNodeCaller);
					this.ResumeLayout();
				}

			}
			catch (Exception ex)
			{
                PelmeviaMisc.HandleException(ex, false);
			}
		}

		/// <summary>
		/// This will copy a new node onto the tree it will copy all the data into that node
		/// </summary>
		private void OnCopy()
		{
			try
			{
				// Same null guard and handler delegation as OnNew, with the node's handler
				// choosing what a copy means for it.
				if (TreeNodeCaller != null)
				{
					this.SuspendLayout();
					IWtFormProjectTreeNode projNode = (IWtFormProjectTreeNode)TreeNodeCaller.Tag;
					projNode.OnCopy(TreeNodeCaller);

					this.ResumeLayout();
				}

			}
			catch (Exception ex)
			{
                PelmeviaMisc.HandleException(ex, false);
			}
		}


		/// <summary>
		/// This will delete a node
		/// </summary>
		private void OnDelete()
		{
			try
			{
				if (TreeNodeCaller != null)
				{
					this.SuspendLayout();
					IWtFormProjectTreeNode projNode = (IWtFormProjectTreeNode)TreeNodeCaller.Tag;
					projNode.OnDelete(TreeNodeCaller);
                    // After the handler deletes, the target falls back to Nodes[0].
                    // LoadProjectsFromDatabase always adds the active-projects root first, so that
                    // is the node chosen here. TreeNodeCaller is also set directly, so the next
                    // action targets the root, and Copy and Delete are disabled because they do
                    // not apply to the root.
                    treeViewProjects.SelectedNode = treeViewProjects.Nodes[0];  //at this level will will select the projects level node
                    TreeNodeCaller = treeViewProjects.Nodes[0];
                    btnDelete.Enabled = false;
                    btnCopy.Enabled = false; 
					this.ResumeLayout();
				}

			}
			catch (Exception ex)
			{
                PelmeviaMisc.HandleException(ex, false);
			}
		}


#region On Events



		/// <summary>
		/// This is the main routine for the load
		/// This will load all the images,
		/// language strings and fill the tree structure
		/// </summary>
		public void OnLoadForm()
		{
			try
			{
				// Strings, images and access rights are set before the tree is built, so the nodes
				// created in LoadProjectsFromDatabase pick up the freshly filled imageList1.
				LoadLanguageStrings();
				LoadImages();
                SetFunctionAccessRights();
				
                m_wtContextMenu.SetMenuImage(menuItemNew, 0);
                m_wtContextMenu.SetMenuImage(menuItemCopy , 1); 
                m_wtContextMenu.SetMenuImage(menuItemDelete , 2);

                // With the shared menu removed, right-clicking shows only the menu that the
                // clicked node's handler installs in treeViewProjects_MouseDown.
                treeViewProjects.ContextMenu = null;

                // The load ends with the root node selected, where Copy and Delete have no target.
                // This also overrides the Delete state that SetFunctionAccessRights just set.
                btnDelete.Enabled = false;
                btnCopy.Enabled = false; 
				LoadProjectsFromDatabase();

			}
			catch (Exception ex)
			{
                PelmeviaMisc.HandleException(ex, false);
			}
		}

		/// <summary>
		/// Load projects from the database 
		/// </summary>
		private void LoadProjectsFromDatabase()
		{
			try
			{

                // The whole tree is rebuilt from scratch, and each node gets a new handler object.
                treeViewProjects.Nodes.Clear();
				TreeNode projectNode = new TreeNode(WtLanguageStrings.FORM_PROJECTSSUBPROJECTS_TREENODEPROJECT); 
				WtProjectsRootLevelNode projectNodeHandle=new WtProjectsRootLevelNode();
				projectNode.Tag = projectNodeHandle;
                projectNode.ImageIndex = (int)ProjectTreeImages.RootProject;
				if (!treeViewProjects.Nodes.Contains(projectNode))
				{
					treeViewProjects.Nodes.Add(projectNode);
				}

                // The closed root is added second, which keeps the active root at Nodes[0] for
                // OnDelete.
                TreeNode closedProjectNode = new TreeNode(WtLanguageStrings.FORM_PROJECTSSUBPROJECTS_TREENODECLOSEDPROJECTS);
                WtClosedProjectsRootLevelNode closedProjectNodeHandle = new WtClosedProjectsRootLevelNode();
                closedProjectNode.Tag = closedProjectNodeHandle;
                closedProjectNode.ImageIndex = (int)ProjectTreeImages.ClosedProjects;
                if (!treeViewProjects.Nodes.Contains(closedProjectNode))
                {
                    treeViewProjects.Nodes.Add(closedProjectNode);
                }



				WtProjects projectsDb = new WtProjects();
				WtProjects[] projects = projectsDb.RetrieveArray();
				foreach(WtProjects pi in projects)
				{
                    // The view is keyed on project_id and given this project's id, so
                    // SubProjectArray holds that project's subproject rows.
                    WtvSubprojects subprojectVw = new WtvSubprojects();
                    subprojectVw.ClearKeys();
                    subprojectVw.AddKeyField("project_id");
					subprojectVw.ProjectId = pi.ProjectId;
                    WtvSubprojects[] SubProjectArray = subprojectVw.RetrieveArray(); 

                    // A project whose only row has template number 0 gets NoTask handlers for both
                    // the project and its single child. Any other result, such as one row with
                    // template 5, three rows or no rows at all, goes to the else branch. With no
                    // rows, the project node has no children.
                    if (SubProjectArray.Length == 1 && SubProjectArray[0].SubprojectTemplateNumber == 0)
                    {
                        //then there was only a project row and no sub project , we need to add a subproject row by default since we always having
                        //at lease one subproject per project 
                        TreeNode projectSubprojectNode = new TreeNode(pi.ProjectName);
                        WtFormProjectsNodeNoTask projectNodeSubprojectHandle = new WtFormProjectsNodeNoTask();
                        projectNodeSubprojectHandle.Project = pi;
                        projectNodeSubprojectHandle.TreeNodeSource = projectSubprojectNode;
                        projectSubprojectNode.Tag = projectNodeSubprojectHandle;
                        projectSubprojectNode.ImageIndex = projectNodeSubprojectHandle.GetNodeImage()  ;
                        
                        // Status 1 files the project under the active root, and every other status
                        // value files it under the closed root.
                        if (pi.ProjectStatusId == 1)
                            projectNode.Nodes.Add(projectSubprojectNode);
                        else    //must be an archived project
                            closedProjectNode.Nodes.Add(projectSubprojectNode);

                        TreeNode newSubProjectSubprojectNode = new TreeNode(SubProjectArray[0].SubprojectName);
                        WtFormSubProjectsNodeNoTask subprojectNodeSubprojectHandle = new WtFormSubProjectsNodeNoTask();
                        subprojectNodeSubprojectHandle.SubProject = SubProjectArray[0];
                        subprojectNodeSubprojectHandle.TreeNodeSource = newSubProjectSubprojectNode;
                        newSubProjectSubprojectNode.Tag = subprojectNodeSubprojectHandle;
                        newSubProjectSubprojectNode.ImageIndex = subprojectNodeSubprojectHandle.GetNodeImage();
                        projectSubprojectNode.Nodes.Add(newSubProjectSubprojectNode);
                    
                    }
                    else
                    {
                        TreeNode projectNameNode = new TreeNode(pi.ProjectName);
                        WtFormProjectsNode projectNodeHandleLevel1 = new WtFormProjectsNode();
                        projectNodeHandleLevel1.Project = pi;
                        projectNodeHandleLevel1.TreeNodeSource = projectNameNode;
                        projectNameNode.Tag = projectNodeHandleLevel1;
                        projectNameNode.ImageIndex = projectNodeHandleLevel1.GetNodeImage()  ;

                        // Same rule as the NoTask branch: status 1 goes under the active root and
                        // every other value under the closed root.
                        if (pi.ProjectStatusId == 1)
                            projectNode.Nodes.Add(projectNameNode);
                        else    //must be an archived project
                            closedProjectNode.Nodes.Add(projectNameNode);

                        //get the subprojects of the current projects so they can be added to the tree also 
                         
                        foreach(WtvSubprojects spi in SubProjectArray)
                        {
	                        // Each view row becomes a child node in the order RetrieveArray
	                        // returned it, each with its own WtFormSubProjectsNode handler.
	                        TreeNode newTreeNode = new TreeNode(spi.SubprojectName);
	                        WtFormSubProjectsNode subprojectNodeHandle = new WtFormSubProjectsNode();
	                        subprojectNodeHandle.SubProject = spi;
	                        subprojectNodeHandle.TreeNodeSource = newTreeNode;
	                        newTreeNode.Tag = subprojectNodeHandle;
	                        newTreeNode.ImageIndex = subprojectNodeHandle.GetNodeImage();
	                        projectNameNode.Nodes.Add(newTreeNode);
                        }
                    }
				}
				// Selecting the root raises AfterSelect, which loads the root's panel.
				// TreeNodeCaller is also set directly afterwards, so it ends up on the root either
				// way.
				projectNode.Expand();
				treeViewProjects.SelectedNode = projectNode;
                TreeNodeCaller = projectNode;
			}
			catch (Exception ex)
			{
                PelmeviaMisc.HandleException(ex, false);
			}
		}


        /// <summary>
        /// This was put in place so we can call this function from reports and other screens to save in progress information
        /// Before generaging a report on the selected information 
        /// </summary>
        public void OnBeforeSelectionChanged()
        {
            // Public entry that runs the save prompt for the current selection without any change
            // of selection. It does nothing if nothing has been selected yet.
            OnBeforeSelectionChanged(CurrentTreeSelection);
        }

        public static bool LockProjectNodeSwitch { get { return m_bLockProjectNodeSwitch; } set { m_bLockProjectNodeSwitch = value; } }
        
        #endregion //On Events


		/// <summary>
		/// This routine is called before leaving the old node to ensure it is saved 
		/// </summary>
		/// <param name="p"></param>
		private void OnBeforeSelectionChanged(IWtFormProjectTreeNode p)
		{
            // While the lock is set, unsaved changes stay in the node with no prompt, and they are
            // checked again at the next selection change or close.
            if (LockProjectNodeSwitch)  //don't save yet a report is being previewed
                return;

			try
			{
				if (p != null)
				{
                    // The type test is exact, so only WtFormProjectsNodeNoTask itself calls
                    // IsFormDirty and OnSave through its concrete type. Every other handler,
                    // including any subclass, goes through the interface.
                    if (p.GetType() == typeof(WtFormProjectsNodeNoTask))
                    {
                        WtFormProjectsNodeNoTask wtFormProjectsNodeNoTask = (WtFormProjectsNodeNoTask)p;
                        if (wtFormProjectsNodeNoTask.IsFormDirty())
                        {
                            // If the user declines, nothing is saved and the node stays dirty.
                            if (FormCommon.PromptDoYouWantToSave())
                                wtFormProjectsNodeNoTask.OnSave();
                        }
                    }
                    else
                    {
                        if (p.IsFormDirty())
                        {
                            if (FormCommon.PromptDoYouWantToSave())
                                p.OnSave();
                        }
                    }
				}
			}
			catch (Exception ex)
			{
                PelmeviaMisc.HandleException(ex, false);
				return;
			}
		}

/*_______________________________ Node Events _______________________________*/

		private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{
            

			// The prompt runs against the previous handler before the new node's panel is loaded
			// into panelSupport.
			try
			{
				//This event is Fired after the node selection node 
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                //before we leave the old node we need to save
                OnBeforeSelectionChanged(CurrentTreeSelection);
				TreeView tv = (TreeView)sender;
				TreeNode node = tv.SelectedNode;

                //then we move to the new node
				IWtFormProjectTreeNode projectNode = (IWtFormProjectTreeNode)node.Tag;
                // Setting this keeps the selected node showing its handler's image, rather than
                // the tree's default selected image.
                node.SelectedImageIndex = projectNode.GetNodeImage();
				projectNode.LoadNodePanel(panelSupport);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                // These are updated only after LoadNodePanel succeeds. If it throws,
                // CurrentTreeSelection still points at the previous handler.
                CurrentTreeSelection = projectNode; //remember the current node for the next time
                TreeNodeCaller = node; // remember where the last node clicked on came from 
			}
			catch (Exception ex)
			{
                PelmeviaMisc.HandleException(ex, false);
				return;
			}
		}

		/// <summary>
		/// TreeViewProjects BeforeLabelEdit event.
		/// </summary>
		private void treeViewProjects_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
		{


		}

		/// <summary>
		/// End label Edit set the text back to what it 
		/// If there is nothing in the text box then we want the name to revert back to what it was
		/// </summary>
		private void treeViewProjects_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			try
			{
				//get the new label
				TreeView tv = (TreeView)sender;
				// The edit is applied to the selected node, not to e.Node. The event args are
				// passed to the handler so that it can decide what happens to the new label.
				TreeNode node = tv.SelectedNode;
					
				IWtFormProjectTreeNode projectNode = (IWtFormProjectTreeNode)node.Tag;
				projectNode.OnEditLabel( panelSupport ,  e);

			}
			catch (Exception ex)
			{
                PelmeviaMisc.HandleException(ex, false);
				return;
			}
		}
		/// <summary>
		/// Target node for every New, Copy and Delete action, whether it came from a button or a
		/// menu item.
		/// </summary>
		private TreeNode TreeNodeCaller
		{
			set
			{
			    m_tnRightClicked = value;
			}
			get
			{
				return m_tnRightClicked;
			}
		}
        /// <summary>
        /// Sets the context menu for the node under the mouse and remembers that node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewProjects_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {

                // Handles every mouse button. The cursor position is turned into tree coordinates
                // instead of using e.X and e.Y.
                TreeView tv = (TreeView)sender;
                //get node at mouse position
                TreeNode node = tv.GetNodeAt(tv.PointToClient(Cursor.Position));
                // Clicking empty space leaves both the previous target and the previous context
                // menu in place.
                if(node != null) 
                {
                    TreeNode temp = node;
                    IWtFormProjectTreeNode projectNode = (IWtFormProjectTreeNode)temp.Tag;
                    // The clicked node installs its own context menu and becomes the action target
                    // without being selected. A right-click on an unselected node therefore makes
                    // New, Copy and Delete act on that node while the panel still shows the
                    // selected one.
                    projectNode.SetContextMenu(this);
                    TreeNodeCaller = temp; 
                }
            }
            catch (Exception ex)
            {
                PelmeviaMisc.HandleException(ex, false);
                return;
            }
        }
        /*_______________________________ Form Buttons _______________________________*/


        private void menuItemNewProject_Click(object sender, EventArgs e)
        {
            OnNew();
        }

        /// <summary>
        /// Manage Subprojects runs OnNew, so what happens is decided by the clicked node's handler
        /// in OnNewNode.
        /// </summary>
        private void menuItemManageSubprojects_Click(object sender, EventArgs e)
        {
            OnNew();
        }

        private void menuItemCopyProjects_Click(object sender, EventArgs e)
        {
            OnCopy();
        }

        private void menuItemDeleteProjects_Click(object sender, EventArgs e)
        {
            OnDelete();
        }

        /// <summary>
        /// Subproject-level copy of the Manage Subprojects action, which also goes through OnNew.
        /// </summary>
        private void menuItemManageSubprojects2_Click(object sender, EventArgs e)
        {
            OnNew();
        }

        /// <summary>
        /// Goes through the same delete path as projects, including the reset to the active root.
        /// </summary>
        private void menuItemDeleteSubprojects_Click(object sender, EventArgs e)
        {
            OnDelete();
        }

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			OnNew();
		}
		private void btnCopy_Click(object sender, System.EventArgs e)
		{
			OnCopy();
		}
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			OnDelete();
		}
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			//prompt them about updating the current information 
            OnBeforeSelectionChanged(CurrentTreeSelection);
            //now set the dirty bit to false so that the main form does not prompt again, since we just did it above 
            if (CurrentTreeSelection == null)
            {
                // Nothing was selected yet, so there is no dirty state to clear.
            }
            else if (CurrentTreeSelection.GetType() == typeof(WtFormProjectsNodeNoTask))
            {
                WtFormProjectsNodeNoTask wtFormProjectsNodeNoTask = (WtFormProjectsNodeNoTask)CurrentTreeSelection;
                wtFormProjectsNodeNoTask.SetDirtyBit(false);
            }
            else if (CurrentTreeSelection.GetType() == typeof(WtFormSubProjectsNodeNoTask))
            {
                WtFormSubProjectsNodeNoTask wtFormSubProjectsNodeNoTask= (WtFormSubProjectsNodeNoTask)CurrentTreeSelection;
                wtFormSubProjectsNodeNoTask.SetDirtyBit(false);
            }
            else
            {
                CurrentTreeSelection.SetDirtyBit(false);
            }

            // Closing is handed to the main application form instead of closing this form
            // directly.
            JobCostingMainForm.ApplicationMainForm.OnClickClose();
		}


        private void btnHelp_Click(object sender, EventArgs e)
        {
            PelmeviaHelp.ShowHelpTopic(9); 
		}
	}
}
