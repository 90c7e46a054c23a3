/*
 * Represents the closed-projects root of the project tree as a node that does nothing. It reports
 * itself as never dirty and never editable, and leaves save, copy, delete, new-node and database
 * calls empty. When it is selected, it only clears the support panel and turns off the tree's
 * context menu and the Delete and Copy buttons.
 */
using System;
using System.Windows.Forms;

namespace Pelmevia.JobCosting.UI
{
	public class WtClosedProjectsRootLevelNode : IWtFormProjectTreeNode
	{
        public bool IsFormDirty()
        {
            return false;
        }
        public void OnSave()
        {
        }
        public void SetDirtyBit(bool bValue)
        {
        }

        public void LoadNodePanel(Panel holder)
		{
            holder.Controls.Clear();

            holder.Refresh();
        }
		public bool OnEditLabel(Panel holder, NodeLabelEditEventArgs e)
		{
			return false;
		}
		public void OnNewNode(TreeNode parent)
		{

		}
		public void OnCopy(TreeNode node)
		{
		}
		public void OnDelete(TreeNode node)
		{
		}
		public bool CanEdit()
		{
			return false;
		}
		public int GetNodeImage()
		{
			return 7;
		}

        public void SubmitToDatabase()
        {
        }


        public void SetContextMenu(FormTreeProjSubProj f)
        {
            try
            {
                // A null menu, unlike the open-projects root's menu, means right-clicking here
                // offers no way to create a project.
                f.treeViewProjects.ContextMenu = null;
                
                // can't edit
                f.btnDelete.Enabled = false;
                f.btnCopy.Enabled = false;

            }
            catch (Exception oException)
            {
                Pelmevia.Utility.PelmeviaMisc.HandleException(oException, false);
            }
        }

	}
}
