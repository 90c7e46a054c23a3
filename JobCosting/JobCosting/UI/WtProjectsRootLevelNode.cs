/*
 * Acts as the open-projects root of the project tree. Apart from creating projects, it is an inert
 * node: never dirty or editable, with empty save, copy, delete and submit calls. Selecting it
 * clears the support panel and points the tree's context menu at the root-level menu, with Delete
 * and Copy disabled. OnNewNode asks for a project name through a dialog and builds either a
 * task-based project node or a no-task project node. It tags a new tree node with that object,
 * adds it under the given parent and saves it. The no-task path also creates and saves one default
 * subproject from template number 0 beneath it.
 */
using System;
using System.Windows.Forms;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.Utility;

namespace Pelmevia.JobCosting.UI
{
    public class WtProjectsRootLevelNode : IWtFormProjectTreeNode
    {

        public bool IsFormDirty()
        {
            return false;
        }

        public void SetDirtyBit(bool bValue)
        {

        }
        public void OnSave()
        {
        }

        public void SetContextMenu(FormTreeProjSubProj f)
        {
            try
            {
                f.treeViewProjects.ContextMenu = f.contextMenuRootLevel;
                
                // Can't edit
                f.btnDelete.Enabled = false;
                f.btnCopy.Enabled = false;

                // Set menu image
                f.m_wtContextMenu.SetMenuImage(f.menuItemNewProject, 0);

            }
            catch (Exception oException)
            {
                PelmeviaMisc.HandleException(oException, false);
            }
        }

        public void LoadNodePanel(Panel panelSupport)
        {
            try
            {
                panelSupport.Controls.Clear();
                panelSupport.Refresh();
            }
            catch (Exception oException)
            {
                PelmeviaMisc.HandleException(oException, false);
            }
        }
        public bool OnEditLabel(Panel panelSupport, NodeLabelEditEventArgs e)
        {
            return false;   //nothing changed
        }
        public bool CanEdit()
        {
            return false;
        }
        public void OnNewNode(TreeNode parent)
        {
            try
            {
                //show new project form
                DialogPromptNewProject dlg = new DialogPromptNewProject();
                                // Nothing is created unless the dialog closes with OK, so
                                // cancelling leaves the tree and the database untouched.
                                if(dlg.ShowDialog().Equals(DialogResult.OK))
                {	//make a new tree node
                    TreeNode nodeNew = new TreeNode(dlg.ProjectName);    
                    //new node is a project
                    if(dlg.NewProjectHasTasks)
                    {
                        WtFormProjectsNode oProjectNode = new WtFormProjectsNode();
                        oProjectNode.TreeNodeSource = nodeNew;
                        oProjectNode.Project.ProjectName = dlg.ProjectName;
                        oProjectNode.Project.ProjectStatusId = 1;

                        // Tag links the tree node to its handler object, so later tree events can
                        // reach it; the node is added to the tree before SubmitToDatabase runs.
                        nodeNew.Tag = oProjectNode; 
                        nodeNew.ImageIndex = 3;

                        parent.Nodes.Add(nodeNew); 
                        oProjectNode.SubmitToDatabase();

                        // The task-based project then runs its own new-node logic on the freshly
                        // added node, so it fills in its children itself.
                        oProjectNode.OnNewNode(nodeNew);

                    }
                    else
                    {
                        // Create new project
                        WtFormProjectsNodeNoTask oProjectNode = new WtFormProjectsNodeNoTask();
                        oProjectNode.TreeNodeSource = nodeNew;
                        oProjectNode.Project.ProjectName = dlg.ProjectName;
                        oProjectNode.Project.ProjectStatusId = 1;

                        nodeNew.Tag = oProjectNode; 
                        nodeNew.ImageIndex = 3;

                        parent.Nodes.Add(nodeNew); 
                        oProjectNode.SubmitToDatabase();

                        // Create a new subproject
                        WtSubprojectTemplates oSubProjTemplate = new WtSubprojectTemplates();
                        // The template is fetched by its number as the key field; the number is
                        // set to 0 before Retrieve, so the call loads that template's name and id.
                        oSubProjTemplate.AddKeyField("subproject_template_number");
                        oSubProjTemplate.SubprojectTemplateNumber = 0;
                        oSubProjTemplate.Retrieve();


                        TreeNode nodeNewSubProject = new TreeNode(PelviRix.WtLanguageStrings.FORM_PROJECTSSUBPROJECTS_TREENODENEWSUBPROJECT);
                        WtFormSubProjectsNodeNoTask oSubProjectNode = new WtFormSubProjectsNodeNoTask();
                        WtFormProjectsNode parentProject = (WtFormProjectsNode)nodeNew.Tag;
                        oSubProjectNode.TreeNodeSource = nodeNewSubProject;
                        // Project id and number are read after the project's SubmitToDatabase call
                        // above, so the subproject takes whatever values that save left on the
                        // record.
                        oSubProjectNode.SubProject.ProjectId = parentProject.Project.ProjectId;
                        oSubProjectNode.SubProject.SubprojectName = oSubProjTemplate.SubprojectTemplateName;
                        oSubProjectNode.SubProject.DateUpdated = PelmeviaMisc.GetServerTime();
                        // The job number is the project number followed by four zeros; for
                        // example, project number 57 gives job number 570000.
                        oSubProjectNode.SubProject.JobNumber = parentProject.Project.ProjectNumber.ToString()+"0000";                                                
                        oSubProjectNode.SubProject.SubprojectTemplateNumber = 0;
                        oSubProjectNode.SubProject.SubprojectTemplateId = oSubProjTemplate.SubprojectTemplateId;
                        oSubProjectNode.SubProject.SubprojectStatusId = 1;
                        oSubProjectNode.SubProject.SubprojectNotesId = FormCommon.GetAvailableNotesId(3000);
                        // The subproject is saved before it is tagged and added under the project
                        // node, and its node text is then replaced with the template's name.
                        oSubProjectNode.SubmitToDatabase();                  

                        nodeNewSubProject.Tag = oSubProjectNode; 
                        nodeNewSubProject.ImageIndex = 2;

                        nodeNewSubProject.Text = oSubProjectNode.SubProject.SubprojectName;
                       
                        nodeNew.Nodes.Add(nodeNewSubProject);      
                    }

                    //if the user has expanded this node before
                    //then expand the subtree
                    if(nodeNew.IsVisible)
                        { 	nodeNew.Expand();
                            // The new project becomes the selected node in the tree view.
                            nodeNew.TreeView.SelectedNode = nodeNew;
                        }

                 }

            }
            catch (Exception oException)
            {
                PelmeviaMisc.HandleException(oException, false);
            }
        }
        public void OnCopy(TreeNode node)
        {
        }
        public void OnDelete(TreeNode node)
        {
        }
        public int GetNodeImage()
        {
            return 0;
        }

        public void SubmitToDatabase()
        {
        }

    }
}
