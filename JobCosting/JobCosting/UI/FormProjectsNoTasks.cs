/*
 * Provides the tree node and the editing form for a project that has no tasks, where the budget
 * and dates live on the subproject row looked up by the project's id. The node holds the Project
 * and Subproject records plus a reference to its form, and FormFormProjectsNoTask.Init links the
 * two both ways, fills the combo lists and fields from the database, then clears the dirty flag. A
 * save runs CopyFromUI, which checks the project number, copies form values into the records and
 * may move the tree node, and then SubmitProjectSubprojectToDatabase, which updates or inserts
 * both rows and their notes in one SQL transaction. Copying a node clones the project, saves it
 * under a new number and has each child node copy itself under the new tree node.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using System.Data.SqlClient;
using Pelmevia.Utility;
using PelviRix;
using Pelmevia.JobCostingCommon;


namespace Pelmevia.JobCosting.UI {	
   public class WtFormProjectsNodeNoTask : WtFormProjectsNode {
      /// <summary>
      /// Subproject whose budget and dates this node edits; the copy constructor and CopyFromUI
      /// reload it by project_id, and its SubprojectId picks update or insert when saving.
      /// </summary>
      private WtSubProjects m_subproject;
      /// <summary>
      /// Form now showing this node; it stays null until a form's Init assigns it, so IsFormDirty
      /// and SetDirtyBit do nothing before then.
      /// </summary>
      private FormFormProjectsNoTask m_frmProjectsNoTasks;      
      
      public WtSubProjects Subproject{
         set{ m_subproject = value;}
         get{ return m_subproject;}         
      }

      /// <summary>
      /// Returns false while no form is attached, so a node that was never displayed never counts
      /// as having unsaved edits.
      /// </summary>
      public bool IsFormDirty(){
         bool bRet = false;
         if (formProjectsNoTasks != null ) {
            bRet =  formProjectsNoTasks.IsFormDirty();
         }
         return bRet;         
      }

      public void SetDirtyBit(bool bValue){
         if ( formProjectsNoTasks != null ) {
            formProjectsNoTasks.SetDirtyBit(bValue);
         }
      }      
      
      public FormFormProjectsNoTask formProjectsNoTasks{
         set { m_frmProjectsNoTasks = value; }
         get { return m_frmProjectsNoTasks; }
      }

      /// <summary>
      /// Copy constructor used by OnCopy: it shares the source's tree node and form references,
      /// which OnCopy then replaces for the copy, and works on a clone of the project.
      /// </summary>
      public WtFormProjectsNodeNoTask(WtFormProjectsNodeNoTask p){
         TreeNodeSource = p.TreeNodeSource; 
			
         formProjectsNoTasks = p.formProjectsNoTasks;
         this.Project = (WtProjects)p.Project.Clone();
         // The key is cleared and its dirty mark removed so the cloned project is not written back
         // under the source project's key.
         this.Project.SetFieldValue("project_id", null);
         this.Project.ClearDirty("project_id");
         this.Subproject = new WtSubProjects();
         // Loads the subproject keyed on the clone's ProjectId, read after the key field was
         // cleared above.
         this.Subproject.AddKeyField("project_id");
         this.Subproject.ProjectId = this.Project.ProjectId;
         this.Subproject.Retrieve();
      }
		
      /// <summary>
      /// Empty node used by the parameterless form constructor; it has no form until Init attaches
      /// one.
      /// </summary>
      public WtFormProjectsNodeNoTask() {
         this.Project = new WtProjects();
         this.Subproject = new WtSubProjects();
         TreeNodeSource = new TreeNode();
         formProjectsNoTasks = null;
      }

      /// <summary>
      /// Exceptions while wiring the menu are passed to HandleException, so menu setup never stops
      /// tree selection.
      /// </summary>
      public override void SetContextMenu( FormTreeProjSubProj f){
         try{
            f.treeViewProjects.ContextMenu        = f.contextMenuProjects;
            f.btnDelete.Enabled                = true;
            f.btnCopy.Enabled                = true;
            // Managing subprojects is turned off for this node type, while copy and delete stay
            // on.
            f.menuItemManageSubprojects.Enabled    = false;

            //set context menu images
            f.m_wtContextMenu.SetMenuImage( f.menuItemManageSubprojects,      0);
            // Image indexes 0, 1 and 2 go to the manage, copy and delete items in that order.
            f.m_wtContextMenu.SetMenuImage( f.menuItemCopyProjects,          1);
            f.m_wtContextMenu.SetMenuImage( f.menuItemDeleteProjects,       2);
         }
         catch( Exception err ) { 
            PelmeviaMisc.HandleException( err, false );
         }
      }

      /// <summary>
      /// Builds a new form for this node on each call and puts that form's panel into the support
      /// panel in place of what was there.
      /// </summary>
      public override void LoadNodePanel(Panel panelSupport) {
         try {
            WtFormProjectsNodeNoTask p = this;
            FormFormProjectsNoTask f;
            // The form constructor runs Init, which sets this node's formProjectsNoTasks, so the
            // node now points at the form shown in the panel.
            f = new FormFormProjectsNoTask    (p);
            panelSupport.Controls.Clear();
            panelSupport.Controls.Add  (f.panel1);
            // The form panel is made 16 wider and 32 taller than the container; for a 600 by 400
            // panel it becomes 616 by 432.
            f.panel1.Size = new Size(panelSupport.Size.Width + 16,panelSupport.Size.Height + 32);
            panelSupport.Refresh();

         }
         catch( Exception err ) { 
            PelmeviaMisc.HandleException( err, false );
         }
      }

      /// <summary>
      /// Copies the clicked project node and its subproject children as new sibling entries under
      /// the same parent node.
      /// </summary>
      public override void OnCopy(TreeNode node){
         try{
            //copy clicked project node
            WtFormProjectsNodeNoTask projectInfo = (WtFormProjectsNodeNoTask)node.Tag;
            // The copy's node text and project name both get the same language-string prefix
            // before the source name.
            TreeNode tn = new TreeNode(WtLanguageStrings.FORM_PROJECTSSUBPROJECTS_TREENODECOPYOFPROJECT+ projectInfo.Project.ProjectName );
            //copy project info data
            WtFormProjectsNodeNoTask item = new WtFormProjectsNodeNoTask(projectInfo);
            //change copied project node text and data  
            //generate unique project ID for copy
            item.Project.ProjectName =  WtLanguageStrings.FORM_PROJECTSSUBPROJECTS_TREENODECOPYOFPROJECT + projectInfo.Project.ProjectName;
            // The copy gets a newly generated project number instead of the source's number.
            item.Project.ProjectNumber = FormCommon.GetNextAutoId("projects", "project_number", true /*generateNew*/, 100);
            item.TreeNodeSource = tn;
            tn.Tag = item;
            //set project node image
            tn.ImageIndex = 3;
            //attach copied project to project tree
            node.Parent.Nodes.Add( tn);            
            item.SubmitToDatabase();

            //copy subproject nodes
            WtFormSubProjectsNodeNoTask subProjectInfo;
            // Each child Tag is cast to the subproject node type and asked to copy itself under
            // the new node tn; an exception stops the loop, leaving children copied so far in
            // place.
            foreach( TreeNode n in node.Nodes){
               //get sub project node
               subProjectInfo = (WtFormSubProjectsNodeNoTask) n.Tag; 
               subProjectInfo.OnCopy(n, tn); 
            }
         }
         catch( Exception err ) { 
            PelmeviaMisc.HandleException( err, false );
         }
      }

      /// <summary>
      /// Saves only when CopyFromUI accepts the input, then clears the form's dirty flag if the
      /// save succeeded.
      /// </summary>
      public void OnSave(){
         try{
            // User may click save button
            if( CopyFromUI() ){   
               // SubmitFailed is set by this call; on failure the dirty flag stays set, so the
               // form still shows unsaved changes.
               SubmitProjectSubprojectToDatabase(); 
               if(formProjectsNoTasks != null && !SubmitFailed) {
                  formProjectsNoTasks.SetDirtyBit(false);
               }
            }
         }
         catch( Exception err ) { 
            PelmeviaMisc.HandleException( err, false );
         }
      }

      /// <summary>
      /// Moves form values into Project and Subproject. It returns false when the project
      /// number is rejected or the form values cannot be copied.
      /// </summary>
      public bool CopyFromUI() {
         // ret is set false only by the exception handlers; the validation exits below return
         // false directly.
         bool ret = true;
         try {
            // The node must already have a form attached; when it is null, the first access throws
            // and the general handler returns false.
            FormFormProjectsNoTask f = formProjectsNoTasks;             
            // The number checks run only while the project number box is visible.
            if(f.txtProjectNumber.Visible) {
               if(!ProjectRules.IsNumberFormat(f.txtProjectNumber.Text)){
                  MessageBox.Show(  WtLanguageStrings.FORM_PROJECT_MSG_PROJECTNUMBERMUSTBENUMERIC,
                     WtLanguageStrings.JOBTRACKING_PRODUCT_NAME,
                     MessageBoxButtons.OK, MessageBoxIcon.Error  );
                  return false;
               }
               //check to see if project number matches any existing projects
               WtProjects[] arrProject = ProjectRules.FindProject(f.txtProjectNumber.Text);
               // Duplicate warning only for a saved project, that is nonzero ProjectId, whose id
               // differs from the first match; with id 12 and first match 30 it warns, with first
               // match 12 it does not.
               if(arrProject.Length > 0 
                  && Project.ProjectId != 0        //new project
                  && Project.ProjectId != arrProject[0].ProjectId){
                  DialogResult r = MessageBox.Show(  WtLanguageStrings.FORM_PROJECT_MSG_PROJECTEXISTSALREADY,
                     WtLanguageStrings.JOBTRACKING_PRODUCT_NAME,
                     MessageBoxButtons.OKCancel, MessageBoxIcon.Warning  );
                  // OK keeps the user's edits and only stops the save; Cancel reloads the form
                  // from this node and clears its dirty flag, and both paths return false.
                  if(r.Equals(DialogResult.OK)){
                     return false;
                  }
                  f.Init(this); 
                  f.SetDirtyBit(false);
                  return false;
               }
            }

            //retrieve project info from UI

            Project.ProjectName = f.txtProjName.Text; 
            // Parsing uses the current culture; a FormatException or OverflowException is caught
            // below and returns false without a message.
            Project.ProjectNumber = Convert.ToDecimal( f.txtProjectNumber.Text, CultureInfo.CurrentCulture ); 
            Project.AltProjectNumber = f.txtAltProjectNumber.Text;
            // SelectedIndex maps straight into arManagers because Init fills the combo box and the
            // array in the same order; -1, nothing selected, leaves the stored manager unchanged.
            int m = f.cboManager.SelectedIndex;
            if(m >= 0){
               WtEmployee t_mgr = f.arManagers[m];  
               Project.ProjectManagerKey = t_mgr.EmpKey;
            }

            // Same index mapping into arClients as for managers; no selection keeps the stored
            // client id.
            int c =  f.cboClient.SelectedIndex;
            if(c >= 0){
               WtClients t_client = f.arClients[c];  
               Project.ProjectClientId = t_client.ClientId;
            }
            // The lock stays on while the node is moved between groups; it is cleared after the
            // move and again in finally, so an exception cannot leave it on.
            FormTreeProjSubProj.LockProjectNodeSwitch = true;
            int s =  f.cboStatus.SelectedIndex;            
            WtProjectStatus t_status = f.arProjectStatus[s];             
            Project.ProjectStatusId = t_status.ProjectStatusId;

            // check if node is archived or should be unarchived
            if( Project.ProjectStatusId == 4){
             TreeNode tempNode = f.TreeNodeSource;
             TreeNode tn = f.TreeNodeSource.Parent.NextNode;
             if( tn != null){
                tempNode.Remove();
                tn.Nodes.Add(tempNode);                  
             }
                f.Refresh();
            }
            else{
               TreeNode tempNode = f.TreeNodeSource;
               TreeNode tn = f.TreeNodeSource.Parent.PrevNode;
               if( tn != null){
                  tempNode.Remove();                    
                  tn.Nodes.Add(tempNode);                                    
               }
            f.Refresh();
            }
            FormTreeProjSubProj.LockProjectNodeSwitch = false;

            // The moves keep the same TreeNode object, so the node can re-read it from the form
            // and update its text and images.
            formProjectsNoTasks = f;
            TreeNodeSource = f.TreeNodeSource;
            // update tree node text item
            TreeNodeSource.Text = Project.ProjectName;
            TreeNodeSource.ImageIndex = GetNodeImage();
            TreeNodeSource.SelectedImageIndex = GetNodeImage(); 
            
            // Reloading by project_id means the form values are applied over the stored row, so
            // columns the form does not show, such as status and template id, keep their stored
            // values.
            this.Subproject.ClearKeys();
            this.Subproject.AddKeyField("project_id");
            this.Subproject.ProjectId = this.Project.ProjectId;
            this.Subproject.Retrieve();

            Subproject.SubprojectStartDate        = f.dtPickStartDate.Value;
            Subproject.SubprojectDueDate        = f.dtPickDueDate.Value;
            //the develeoper may change values, make sure the valeus are correct
            //to call convert functions
            Subproject.SubprojectBudgetCost    = Convert.ToDecimal( f.txtBudgetCost.Text );
            Subproject.SubprojectBudgetHours = Convert.ToDecimal( f.txtBudgetHours.Text );     
            
         }
         catch(System.OverflowException)
         { ret = false; }
         catch(System.FormatException)
         { ret = false; }
         catch( Exception err ) { 
            ret = false;
            PelmeviaMisc.HandleException( err, false );
         }
         finally{
            // Runs on every exit, including the early returns above.
            FormTreeProjSubProj.LockProjectNodeSwitch = false;
         } 
         return ret;
      }
   
      
      /// <summary>
      /// Writes Project and Subproject plus their notes on one connection in one transaction, so a
      /// failure rolls back both rows.
      /// </summary>
      public void SubmitProjectSubprojectToDatabase() {
         SqlConnection connection = null;
         SqlTransaction transaction = null;
         // Cleared at the start so an earlier failure does not linger; OnSave and btnSave_Click
         // read it after this call.
         SubmitFailed = false;
         try {
            // A separate probe record decides update or insert, so Retrieve does not overwrite the
            // values held in this.Project.
            WtProjects t_projects = new WtProjects();
               t_projects.ClearKeys();
            t_projects.AddKeyField( "project_id" );
            t_projects.ProjectId = this.Project.ProjectId;
            
            connection		= WtDbConnectionMgr.GetSqlConnection();
            transaction		= connection.BeginTransaction();

            if( t_projects.Retrieve(connection,  transaction))   { //if this Project.ProjectId already exists: update
               // Keys are reset to project_id alone so Update targets exactly this project's row.
               Project.ClearKeys();
               Project.AddKeyField("project_id");
               Project.DateUpdated    = PelmeviaMisc.GetServerTime();
               Project.Update(connection, transaction );
               // Project notes in category 2000 are replaced: all are deleted, then the text box
               // contents are stored under the same notes id.
               FormCommon.DeleteNotes(2000, Project.ProjectNotesId,
                  connection, transaction);
               formProjectsNoTasks.StoreNotes( formProjectsNoTasks.txtNotes, 2000, 
                  Project.ProjectNotesId, connection, transaction);
            }
            else /* if this Project.ProjectId is new: insert */{
               Project.DateUpdated    = PelmeviaMisc.GetServerTime();
               // A project number of 0 means none has been given yet, so a new one is generated.
               if ( Project.ProjectNumber == 0){
                  Project.ProjectNumber = FormCommon.GetNextAutoId("projects", "project_number", true /*generateNew*/, 100);
               }
               Project.ProjectNotesId = FormCommon.GetAvailableNotesId(2000);
               // New projects are always inserted with status 1 and active record status, whatever
               // status the form shows.
               Project.ProjectStatusId = 1; 
               Project.RecordStatus = (int)RecordStatus.Active;
               Project.DateUpdated = PelmeviaMisc.GetServerTime();
               Project.ClearDirty("project_id");
               WtSqlResults res = Project.Insert(connection, transaction );
               // The identity from the insert is written back so the next save of this node takes
               // the update path.
               Project.ProjectId = Convert.ToInt32(res.GetValueAsString("Identity", 0), CultureInfo.CurrentCulture);
               Project.ClearDirty("project_id");               
            }             
            //post subproject
            WtSubProjects t_subproject = new WtSubProjects();
            t_subproject.ClearKeys();
            t_subproject.AddKeyField("subproject_id");
            t_subproject.SubprojectId = this.Subproject.SubprojectId;
            if( t_subproject.Retrieve(connection, transaction ) ) { //if this ProjectId already exists: update
               t_subproject.DateUpdated         = PelmeviaMisc.GetServerTime();
               // Only the listed fields are copied onto the retrieved row; its other columns keep
               // their stored values.
               t_subproject.ProjectId            = this.Subproject.ProjectId;
               t_subproject.SubprojectBudgetCost   = this.Subproject.SubprojectBudgetCost;
               t_subproject.SubprojectBudgetHours  = this.Subproject.SubprojectBudgetHours;
               t_subproject.SubprojectStartDate    = this.Subproject.SubprojectStartDate;
               t_subproject.SubprojectDueDate      = this.Subproject.SubprojectDueDate;
               t_subproject.SubprojectStatusId      = this.Subproject.SubprojectStatusId;
               t_subproject.SubprojectTemplateId    = this.Subproject.SubprojectTemplateId;               
               t_subproject.Update( connection, transaction );
               // Subproject notes (category 3000) have no box on this form: they are reset to the
               // one empty note that the insert gives them.
               FormCommon.DeleteNotes(3000, Subproject.SubprojectNotesId, connection, transaction );
               FormCommon.AddEmptyNote(3000, Subproject.SubprojectNotesId, connection, transaction );
            }
            else /* if this ProjectId is new: insert */ {
               // The insert uses a fresh record with a newly allocated notes id in category 3000
               // rather than this.Subproject itself.
               WtSubProjects d = new WtSubProjects();
               d.DateUpdated    = PelmeviaMisc.GetServerTime();
               d.ProjectId      = this.Subproject.ProjectId;
               d.SubprojectBudgetCost   = this.Subproject.SubprojectBudgetCost;
               d.SubprojectBudgetHours  = this.Subproject.SubprojectBudgetHours;
               d.SubprojectStartDate    = this.Subproject.SubprojectStartDate;
               d.SubprojectDueDate      = this.Subproject.SubprojectDueDate;
               d.SubprojectStatusId   = Subproject.SubprojectStatusId;
               d.SubprojectTemplateId = Subproject.SubprojectTemplateId;
               d.SubprojectNotesId    = FormCommon.GetAvailableNotesId (3000);               
               WtSqlResults res = d.Insert(   connection, transaction );
               // The new identity is kept on this.Subproject so later saves update this row
               // instead of inserting another one.
               Subproject.SubprojectId = Convert.ToInt32(res.GetValueAsString("Identity", 0 ), CultureInfo.CurrentCulture );
               Subproject.ClearDirty("subproject_id");
//             delete previous notes and add an empty note for this new subproject
               FormCommon.DeleteNotes( 3000, d.SubprojectNotesId, connection, transaction );
               FormCommon.AddEmptyNote(3000, d.SubprojectNotesId, connection, transaction );
            } //end update/insert
            //tell database all updates are complete
            transaction.Commit();
         }
         catch( Exception err ) {            
            // Any failure marks the save failed and rolls back every write made on this
            // transaction before the error is reported.
            SubmitFailed = true;
            if (transaction != null) {
               transaction.Rollback();
            }
            PelmeviaMisc.HandleException( err, false );
         }
         finally {
            // The connection is closed on success and on failure alike.
            if (connection != null) {
               connection.Close();   
            }
         } // end try_finally
      } //end function SubmitProjectSubprojectToDatabase			
   } //end class WtFormProjectsNodeNoTask 

   /// <summary>
   /// Editing form for a project without tasks; it shows editable budget and date fields that its
   /// base class does not provide.
   /// </summary>
   public class FormFormProjectsNoTask :  FormProjects {
      /// <summary>
      /// Back-reference to the node being edited; Init sets it, and the validation and button
      /// handlers go through it.
      /// </summary>
      private WtFormProjectsNodeNoTask m_wtProjectsNodeNoTask;      
      public WtFormProjectsNodeNoTask wtProjectsNodeNoTask{
         get{return m_wtProjectsNodeNoTask; }
         set{m_wtProjectsNodeNoTask = value;}
      }

      //extended version to handle new controls from components inheriting this base class
      public override void AddDirtyBitProcessing(){
         try {
            // The base class watches the shared controls first; the extra budget and date controls
            // are then watched as well.
            base.AddDirtyBitProcessing();
            
            // Budget cost and hours are watched as numeric floats; the date pickers below are
            // watched without a type.
            WatchControl( this.txtBudgetCost,    FormCommon.FieldDataType.NumericFloat);
            WatchControl( this.txtBudgetHours,     FormCommon.FieldDataType.NumericFloat);
            WatchControl( this.dtPickStartDate);
            WatchControl( this.dtPickDueDate);
         }
         catch( Exception err ) { 
            PelmeviaMisc.HandleException( err, false );
         }
      }
      /// <summary>
      /// Both date pickers show dates in the current culture's short date pattern.
      /// </summary>
      private void InitFieldsLayout(){
         try{ 
            dtPickStartDate.Format = DateTimePickerFormat.Custom;
            dtPickStartDate.CustomFormat = DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
            dtPickDueDate.Format = DateTimePickerFormat.Custom;
            dtPickDueDate.CustomFormat = DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
         }
         catch( Exception err ) { 
            PelmeviaMisc.HandleException( err, false );
         }
      } 
      /// <summary>
      /// Shared by both date pickers; it cancels focus change while CheckFromToDates rejects the
      /// start and due pair.
      /// </summary>
      public void OnTextValidate(object sender, CancelEventArgs e ) {              
         if( !FormCommon.CheckFromToDates( dtPickStartDate.Value, dtPickDueDate.Value) ){
            e.Cancel = true;
         }	         
      } 
    

      /// <summary>
      /// Repeats CopyFromUI's number checks when focus leaves the box, using e.Cancel instead of a
      /// return value.
      /// </summary>
      public  void txtNoTaskProjectProjectNumber_Validating(object sender,CancelEventArgs e){ 
         try {
            if(txtProjectNumber.Visible) {
               if(!ProjectRules.IsNumberFormat(txtProjectNumber.Text)){
                  MessageBox.Show(  WtLanguageStrings.FORM_PROJECT_MSG_PROJECTNUMBERMUSTBENUMERIC,
                     WtLanguageStrings.JOBTRACKING_PRODUCT_NAME,
                     MessageBoxButtons.OK, MessageBoxIcon.Error  );
                  //cancel event out
                  e.Cancel = true;
                  // Cancelling keeps focus in the box until the number is numeric.
                  return;
               }
               //check to see if project number matches any existing projects
               WtProjects[] arrProject = ProjectRules.FindProject(txtProjectNumber.Text);
               if(arrProject.Length > 0 
                  && wtProjectsNodeNoTask.Project.ProjectId != 0        //new project
                  && wtProjectsNodeNoTask.Project.ProjectId != arrProject[0].ProjectId){
                  DialogResult r = MessageBox.Show(  WtLanguageStrings.FORM_PROJECT_MSG_PROJECTEXISTSALREADY,
                     WtLanguageStrings.JOBTRACKING_PRODUCT_NAME,
                     MessageBoxButtons.OKCancel, MessageBoxIcon.Warning  );
                  // OK holds focus so the user can change the number; Cancel reloads every field
                  // from the node and clears the dirty flag.
                  if(r.Equals(DialogResult.OK)){
                     e.Cancel = true;
                  }
                  else{
                     Init(wtProjectsNodeNoTask); 
                     SetDirtyBit(false);
                  }
               }
            }
         }
         catch(System.OverflowException)
         {
            // Overflow and format errors only cancel the focus change, with no message.
            e.Cancel = true;}
         catch(System.FormatException)
         {
            e.Cancel = true;}
         catch( Exception err ) { 
            PelmeviaMisc.HandleException( err, false );
            e.Cancel = true;
         }
      }
      /// <summary>
      /// Loads the node's data into the form and links form and node; it is also called to discard
      /// edits, from cancel and from the duplicate-number prompt.
      /// </summary>
      public void Init( WtFormProjectsNodeNoTask p ) {
         //init form
         try {
            // Order matters: language strings, dirty tracking and picker layout are set before
            // values are loaded, and the dirty flag is cleared at the end so loading is not
            // counted as an edit.
            LoadLanguageStrings();
            AddDirtyBitProcessing();
            InitFieldsLayout();            
            //hook up custom event handlders
            dtPickStartDate.Validating += new CancelEventHandler( this.OnTextValidate );
            dtPickDueDate.Validating += new CancelEventHandler( this.OnTextValidate );
            // The base class's number handler is removed so only this form's version runs on
            // validation.
            txtProjectNumber.Validating -= new CancelEventHandler( this.txtProjectNumber_Validating); 
            txtProjectNumber.Validating += new CancelEventHandler( this.txtNoTaskProjectProjectNumber_Validating); 
            
            
            // Links both ways: the node's form reference and this form's node reference now point
            // at each other, and both share the node's tree node.
            p.formProjectsNoTasks = this;
            this.TreeNodeSource = p.TreeNodeSource;
            wtProjectsNodeNoTask = p;

            // The pickers take the place and size of dtStartDate and dtDueDate, which are hidden,
            // so only the pickers are seen and edited.
            dtPickStartDate.Location = dtStartDate.Location;
            dtPickStartDate.Size = dtStartDate.Size;  
            dtPickDueDate.Location = dtDueDate.Location;
            dtPickDueDate.Size = dtDueDate.Size;  

            dtStartDate.Visible = false;
            dtPickStartDate.Visible = true;
            dtDueDate.Visible = false;
            dtPickDueDate.Visible = true;

            //retieve lists of managers abd clients
            WtEmployee t_emp = new WtEmployee();
            t_emp.ClearKeys();
            t_emp.AddKeyField("record_status");
            t_emp.RecordStatus = (int)RecordStatus.Active;
            t_emp.AddSortByField("emp_lname" , SortDirection.Ascending);
            // Only active employees, sorted by last name; arManagers keeps the same order as the
            // combo box items, which CopyFromUI relies on.
            this.arManagers = t_emp.RetrieveArray();
            this.cboManager.Items.Clear();
            foreach( WtEmployee e in arManagers){
               // Each item reads as EmpLname, a comma and space, EmpFname, a space, then EmpMname,
               // the same form later used to find the manager.
               this.cboManager.Items.Add( e.EmpLname+ ", " +e.EmpFname+ " " +e.EmpMname);
            }
            WtClients t_clients = new WtClients();
            t_clients.AddKeyField("client_status");
            // Only clients with status 1 are listed; arClients keeps the combo box order, which
            // CopyFromUI relies on.
            t_clients.ClientStatus = 1;
            this.arClients = t_clients.RetrieveArray();
            this.cboClient.Items.Clear();
            foreach( WtClients c in arClients) {
               this.cboClient.Items.Add(c.ClientName);
            }          
            
            WtProjectStatus t_statuses = new WtProjectStatus();
            // Every project status is listed, with no filter.
            this.arProjectStatus = t_statuses.RetrieveArray();
            this.cboStatus.Items.Clear();
            foreach( WtProjectStatus s in this.arProjectStatus) {
               this.cboStatus.Items.Add( s.ProjectStatusDesc );
            }        	 
            WtProjectStatus t_SelectedStatus = new WtProjectStatus();
            t_SelectedStatus.ClearKeys();
            t_SelectedStatus.AddKeyField( "project_status_id");
            t_SelectedStatus.ProjectStatusId = p.Project.ProjectStatusId;
            t_SelectedStatus.Retrieve();   
            this.cboStatus.Text = t_SelectedStatus.ProjectStatusDesc;
            // FindStringExact returns -1 when no item matches, which leaves no status selected.
            cboStatus.SelectedIndex = cboStatus.FindStringExact(cboStatus.Text );

            //now that we have the lists, dynamically determine the row 
            //that matches the selected manager and client
            WtEmployee t_employee = new WtEmployee();
            t_employee.ClearKeys();
            t_employee.AddKeyField("emp_key");
            t_employee.EmpKey = p.Project.ProjectManagerKey;
            t_employee.Retrieve();
            string managerName = t_employee.EmpLname + ", " + 
               t_employee.EmpFname + " " + 
               t_employee.EmpMname;
            // The name is built the same way as the list items, so a stored manager still in the
            // list matches; FindStringExact takes the first of equal names, and gives -1 for a
            // manager not in the active list.
            cboManager.SelectedIndex = cboManager.FindStringExact( managerName );

            WtClients t_retrievedClient = new WtClients();
            t_retrievedClient.ClearKeys();
            t_retrievedClient.AddKeyField("client_id");
            t_retrievedClient.ClientId = p.Project.ProjectClientId; 
            t_retrievedClient.Retrieve();
            cboClient.Text = t_retrievedClient.ClientName;
            // A client not in the status-1 list gives -1 here, so no client is selected.
            cboClient.SelectedIndex = this.cboClient.FindStringExact( cboClient.Text );
            
            //retrieve rollup budget for this project ID
            WtvRollupBudgetAndDatesToProjects t_rollupBudget = new WtvRollupBudgetAndDatesToProjects();
            t_rollupBudget.ClearKeys();
            t_rollupBudget.AddKeyField( "project_id" );
            t_rollupBudget.ProjectId = p.Project.ProjectId;
            t_rollupBudget.Retrieve();
            txtBudgetCost.Text = FormCommon.getStrFloat2(t_rollupBudget.RollupBudgetCost); 
            txtBudgetHours.Text = FormCommon.getStrFloat2(t_rollupBudget.RollupBudgetHours);  
 
            // Dates below the picker's MinDate cannot be assigned, so start falls back to server
            // time and due to local DateTime.Now.
            dtPickStartDate.Value = (t_rollupBudget.RollupStartDate.Date < dtPickStartDate.MinDate) ? PelmeviaMisc.GetServerTime() : t_rollupBudget.RollupStartDate.Date;
            dtPickDueDate.Value = (t_rollupBudget.RollupDueDate.Date < dtPickDueDate.MinDate) ? DateTime.Now : t_rollupBudget.RollupDueDate.Date;

            // The budget boxes are made editable here; CopyFromUI reads them back into the
            // subproject.
            this.txtBudgetCost.ReadOnly = false;
            this.txtBudgetHours.ReadOnly = false;

            //retrieve actual cost to date for this project ID
            WtvProjectActualCost t_ProjectActualsCost = new WtvProjectActualCost();
            t_ProjectActualsCost.AddKeyField("project_id");
            t_ProjectActualsCost.ProjectId = p.Project.ProjectId;
            t_ProjectActualsCost.Retrieve();

            txtActualCostToDate.Text = FormCommon.getStrFloat2( t_ProjectActualsCost.ProjectTotalCost );  
            txtActualHoursToDate.Text = FormCommon.getStrFloat2( t_ProjectActualsCost.ProjectTotalHours );

            //populate readble controls
            //common to form projects with and without tasks
            txtProjName.Text                =   p.Project.ProjectName;  
            // ToString uses the current culture, the same culture CopyFromUI uses to parse the
            // number back.
            txtProjectNumber.Text            =   p.Project.ProjectNumber.ToString(); 
            txtAltProjectNumber.Text         =     p.Project.AltProjectNumber.ToString(); 
            // Project notes are loaded from category 2000, the category the save deletes and
            // rewrites.
            LoadNotes( 2000, p.Project.ProjectNotesId, txtNotes ); 
            SetDirtyBit(false);
         }
         catch( Exception err ) { 
            PelmeviaMisc.HandleException( err, false );
         }
      }
      /// <summary>
      /// Runs Init with an empty node, so the form starts linked to a new blank project.
      /// </summary>
      public FormFormProjectsNoTask() {          
         Init( new WtFormProjectsNodeNoTask());
      }
      /// <summary>
      /// Runs Init with the given node; LoadNodePanel uses this to show an existing project.
      /// </summary>
      public FormFormProjectsNoTask( WtFormProjectsNodeNoTask fproj ) {
         Init( fproj );
      }

      /// <summary>
      /// Same flow as the node's OnSave: copy and check form values, save, then clear the dirty
      /// flag only when the save did not fail.
      /// </summary>
      public override void btnSave_Click(object sender, System.EventArgs e) {
         try{
            if( wtProjectsNodeNoTask.CopyFromUI() ){   
               wtProjectsNodeNoTask.SubmitProjectSubprojectToDatabase();
               if(!wtProjectsNodeNoTask.SubmitFailed)
                  SetDirtyBit(false);
            }
         }
         catch( Exception err ) { 
             PelmeviaMisc.HandleException( err, false );
         }
      }

      /// <summary>
      /// Discards edits by reloading every field from the node's current records, then clears the
      /// dirty flag.
      /// </summary>
      public override void btnCancel_Click(object sender, System.EventArgs e) {
         try{
            Init(wtProjectsNodeNoTask);
            SetDirtyBit(false);
         }
         catch( Exception err ) { 
             PelmeviaMisc.HandleException( err, false );
         }
      }
   }
}
