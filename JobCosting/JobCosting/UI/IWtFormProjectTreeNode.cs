using System.Windows.Forms;

namespace Pelmevia.JobCosting.UI
{
	  /// <summary>
		/// An interface to be implemented by all WtFormProjectTreeNode classes;
		/// contains all the methods required by FormProjTreeProjSubProj to perform actions
		/// on the currently selected node.
		/// </summary>
		public interface IWtFormProjectTreeNode
		{
			/// <summary>
			/// Loads the information from the node into the node panel.
			/// </summary>
			void LoadNodePanel( Panel holder);
			/// <summary>
			/// Performs the operations necessary to save changes made to a node.
			/// </summary>
			/// <param name="e"> The NodeLabelEditEventArgs passed to the 
			/// AfterLabelEdit event.</param>
			bool OnEditLabel(Panel holder,NodeLabelEditEventArgs e);
			/// <summary>
			/// Performs creation of a new node.
			/// </summary>
			/// <param name="parent">Value of the SelectedNode for the tree</param>
			void OnNewNode(TreeNode parent);
			/// <summary>
			/// Performs a copy operation when the form sends a node.
			/// </summary>
			/// <param name="node">The node populated with a copy of the node you will leave</param>
			void OnCopy(TreeNode node);
			/// <summary>
			/// Performs a delete operation for the node
			/// </summary>
			void OnDelete(TreeNode node);
			/// <summary>
			/// prompts for security check and returns true if edit is allowed.
			/// </summary>
			bool CanEdit();
			/// <summary>
			/// Returns the node image for this node.
			/// </summary>
			int GetNodeImage();
			/// <summary>
			/// Makes an alter or insert database calls to save the information in the node to the database
			/// </summary>
			void SubmitToDatabase();
			/// <summary>
			/// Sets a context menu specific to the node type.
			/// </summary>
			void SetContextMenu(FormTreeProjSubProj f);
			/// <summary>
			/// Determines if the current node is dirty, that is, has been modified.
			/// </summary>
			bool IsFormDirty();
			/// <summary>
			/// Sets the dirty bit for the node; true if node has been modified.
			/// </summary>
			void SetDirtyBit(bool bValue);
			/// <summary>
			/// Called to save the node information.
			/// </summary>
			void OnSave();
		}
	
}
