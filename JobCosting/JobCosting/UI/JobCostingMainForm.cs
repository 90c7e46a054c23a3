/*
 * Runs the job costing main window. A task pane on the left builds a child form for each item and
 * moves that form's panel1 into panelSupport, a report list opens .rpt files from a Reports
 * folder, and the menu bar handles logout, exit, help and clock setup. Load calls OnLoadForm,
 * which shows the modal login, stores the security level and current employee in static fields,
 * reloads texts, images and report names, and shows or hides the administration expando. The view
 * handlers call OnLeaveDataForm before they replace panelSupport's contents, and OnSelectTaskItem
 * moves the highlight and the window title. Static members let other forms reach this form, the
 * logged-on user and the centring helper.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.JobCostingCommon;
using Pelmevia.Menus.UI;
using PelviRix;
using Pelmevia.Utility;
using Pelmevia.PelmeviaTime;
using Pelmevia.PelmeviaTime.Shared;
using Pelmevia.NorlaNor;
using Pelmevia.XPUIUtility;
using WtMenu = System.Windows.Forms.MenuItem;

namespace Pelmevia.JobCosting.UI
{
    /// <summary>
    /// The static fields here (the main form, the form used for centring, the logged-on employee
    /// and the security level) are shared by every instance. OnLoadForm assigns them, so until the
    /// first login they are null or hold their initial values.
    /// </summary>
    public class JobCostingMainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the three expandos in the order time management, administration and reports. The
        /// designer stacks them vertically at fixed points, at Y 12, 234 and 401.
        /// </summary>
        private XPExplorerBar.TaskPane MainPane;
        /// <summary>
        /// Several task items point ImageList at this list with ImageIndex 0. LoadImages later
        /// assigns each item's Image directly from WtImages.
        /// </summary>
        private System.Windows.Forms.ImageList imageListMenu;
        /// <summary>
        /// Public, unlike several other task items, so code outside this form can reach it.
        /// </summary>
        public XPExplorerBar.TaskItem taskItemViewDaysInError;
        public XPExplorerBar.TaskItem taskItemSubprojects;
        /// <summary>
        /// Private, while most time management items are public. It is reachable only from this
        /// form's own handlers.
        /// </summary>
        private XPExplorerBar.TaskItem taskItemEmployees;
        private XPExplorerBar.Expando expReport;
        private System.Windows.Forms.Panel panel1;
        private XPExplorerBar.Expando expTimeMgmt;
        private XPExplorerBar.Expando expAdmin;
        private System.Windows.Forms.ListBox reportListBox;
        private XPExplorerBar.TaskItem taskItemExport;
        private XPExplorerBar.TaskItem taskItemImport;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem menuItemHelpContents;
        private System.Windows.Forms.MenuItem menuItemHelpIndex;
        private System.Windows.Forms.MenuItem menuItemHelpSearch;
        public XPExplorerBar.TaskItem taskItemBackup;
        public XPExplorerBar.TaskItem taskItemRestore;
        /// <summary>
        /// Shows the logged-on employee's login name, which OnLoadForm writes after it retrieves
        /// the employee record.
        /// </summary>
        private System.Windows.Forms.StatusBar statusBar;
        /// <summary>
        /// Attached to reportListBox as its context menu. Its first item is retitled with the
        /// selected report each time the menu pops up.
        /// </summary>
        private System.Windows.Forms.ContextMenu ReportContextMenu;
        private System.Windows.Forms.MenuItem ReportMenuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem ReportMenuItem3;
        private System.Windows.Forms.MenuItem ReportMenuItem4;
        private System.Windows.Forms.MenuItem menuDebug;
        private System.Windows.Forms.MenuItem menuItemDebug;
        private System.Windows.Forms.MainMenu mnuMain;
        /// <summary>
        /// Hosts the current view. The view handlers clear its Controls and add a child form's
        /// panel1, and most size that panel from panelSupport's own size.
        /// </summary>
        public System.Windows.Forms.Panel panelSupport;
        private System.Windows.Forms.MenuItem menuItemFile;
        private System.Windows.Forms.MenuItem menuItemFileLogout;
        private System.Windows.Forms.MenuItem menuItemFileExit;
        private System.Windows.Forms.MenuItem menuItemTools;
        private System.Windows.Forms.MenuItem menuItemManageClocks;
        private System.Windows.Forms.MenuItem menuItemHelp;
        private System.Windows.Forms.MenuItem menuItemHelpAbout;
        public XPExplorerBar.TaskItem taskItemEditPunches;
        public XPExplorerBar.TaskItem taskItemProjects;
        private XPExplorerBar.TaskItem taskItemDiscrepancies;
        public XPExplorerBar.TaskItem taskItemClients;
        public XPExplorerBar.TaskItem taskItemViewJobEmployeeTotals;
        /// <summary>
        /// Shares imageMenu with m_wtMenu. The constructor maps the three contextMenu1 options to
        /// images 0, 1 and 2.
        /// </summary>
        private WtMenuImage m_wtContextMenu;
        /// <summary>
        /// The form that CenterChildForm centres against. It stays null until OnLoadForm assigns
        /// it, and while it is null CenterChildForm leaves the child where it is.
        /// </summary>
        private static Form m_formInstance = null;
        /// <summary>
        /// Backing field for CurrentLoggedOnUser. Because it is static, every caller in the process
        /// reads the same employee record.
        /// </summary>
        private static Pelmevia.Generated.WtEmployee m_empLoggedIn = null;
        /// <summary>
        /// Starts as the Employee role and is shared across instances. Only a successful login
        /// changes it.
        /// </summary>
        private static int m_empSecurityLevel = 3; // user is a employee by default
        /// <summary>
        /// Guards ProcessDialogKey against re-entry. It is false only while the base class is
        /// handling a key that this form did not consume.
        /// </summary>
        private bool m_bProcessKeys = true;
        /// <summary>
        /// -1 means no help topic, and F1 then does nothing.
        /// </summary>
        private int m_HelpID = -1;
        /// <summary>
        /// Taken from taskItemProjects in OnLoadForm. It is used to reset a deselected task item's
        /// back colour, and it stays white only until the first login captures it.
        /// </summary>
        private System.Drawing.Color m_ColorTaskItemOriginal = Color.White;
        /// <summary>
        /// Captured from the same item at the same time as the back colour.
        /// </summary>
        private System.Drawing.Color m_ColorTaskItemOriginalFore = Color.White;
        /// <summary>
        /// Backing field for ApplicationMainForm. OnLoadForm sets it to this form, so other forms
        /// can find the main window.
        /// </summary>
        private static JobCostingMainForm m_MainFormInstance = null;

        /// <summary>
        /// These values are compared with the integer security level returned by the login. The
        /// numbers must match the levels it produces.
        /// </summary>
        public enum EmployeeRoles
        {
            /// <summary>
            /// The only level compared by IsAdminLoggedOn, so it alone makes the administration
            /// expando visible.
            /// </summary>
            Admin = 1,
            /// <summary>
            /// Gets no special treatment anywhere in this form, because only Admin is tested; a
            /// manager sees the same menus as an employee.
            /// </summary>
            Manager = 2,
            Employee = 3
        }

        /// <summary>
        /// Current employee logged in
        /// </summary> 
        public static Pelmevia.Generated.WtEmployee CurrentLoggedOnUser
        {
            get
            {
                return m_empLoggedIn;
            }
            set
            {
                // OnLoadForm replaces this on each login with a newly built and retrieved employee
                // record.
                m_empLoggedIn = value;
            }
        }

        /// <summary>
        /// Indicator if Admin is logged in
        /// </summary>     
        /// <returns>true if admin</returns>
        public static bool IsAdminLoggedOn()
        {
            // Starts false, so if the check throws the caller still sees a non-admin user.
            bool bReturn = false;
            try
            {
                // A plain integer compare with 1. Levels 2 and 3, and any other value the login
                // returns, give false.
                if (m_empSecurityLevel == (int)EmployeeRoles.Admin)
                {
                    bReturn = true;
                }
            }
            catch (Exception Ex)
            {
                PelmeviaMisc.HandleException(Ex, false);
            }
            return bReturn;
        }

        /// <summary>
        /// For F1 help
        /// </summary>
        public int CurrentHelpID
        {
            get
            {
                return m_HelpID;
            }
            set
            {
                // Each view handler sets this to its JobTrackingHelp.HELP value, and
                // ProcessDialogKey reads it when F1 is pressed.
                m_HelpID = value;
            }
        }

        /// <summary>
        /// This places the child's centre on the main form's centre, using integer division. For
        /// example, with the main form at (100,50) and size 1024x768 and a child of 400x300, the
        /// child goes to (412,284). The child's size must be set before this call.
        /// </summary>
        public static void CenterChildForm(Form frmChild)
        {
            try
            {
                // Before the first login sets m_formInstance there is no main form to centre on,
                // so the child keeps its existing location.
                if (m_formInstance != null)
                {
                    int iXPos = m_formInstance.Location.X + (m_formInstance.Size.Width / 2) - (frmChild.Size.Width / 2);
                    int iYPos = m_formInstance.Location.Y + (m_formInstance.Size.Height / 2) - (frmChild.Size.Height / 2);
                    frmChild.Location = new System.Drawing.Point(iXPos, iYPos);
                    // Refresh repaints the child at its new position at once.
                    frmChild.Refresh();
                }
            }
            catch (Exception Ex)
            {
                PelmeviaMisc.HandleException(Ex, false);
            }
        }

        /// <summary>
        /// Only the screen's width and height are used, and the screen's own X and Y offset is not
        /// added. For example, with a 1920x1080 screen and a 1024x768 form, the form goes to
        /// (448,156).
        /// </summary>
        private void CenterForm()
        {
            try
            {
                // Screen.GetBounds returns the bounds of the display that holds the largest part
                // of this form's rectangle.
                Rectangle rctBounds = Screen.GetBounds(this.Bounds);
                System.Drawing.Point startPoint = new System.Drawing.Point();
                startPoint.X = rctBounds.Width / 2 - this.Width / 2;
                startPoint.Y = rctBounds.Height / 2 - this.Height / 2;
                // Assigning Location moves the form immediately; the result can be negative if the
                // form is larger than the screen.
                Location = startPoint;
            }
            catch (Exception Ex)
            {
                PelmeviaMisc.HandleException(Ex, false);
            }
        }

        /// <summary>
        /// Application main form
        /// </summary>     
        public static JobCostingMainForm ApplicationMainForm
        {
            get
            {
                return m_MainFormInstance;
            }
            set
            {
                m_MainFormInstance = value;
            }
        }

        /// <summary>
        /// The form owns this container. The two image lists, the main menu and both WtMenuImage
        /// components are added to it, and Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageMenu;
        /// <summary>
        /// Holds three option items whose images the constructor sets through m_wtContextMenu.
        /// </summary>
        private System.Windows.Forms.ContextMenu contextMenu1;
        /// <summary>
        /// Draws images beside main menu items from imageMenu. The constructor binds Logout, Exit
        /// and Manage Clocks to it.
        /// </summary>
        private WtMenuImage m_wtMenu;
        private System.Windows.Forms.MenuItem ctxmenu_option1;
        private System.Windows.Forms.MenuItem ctxmenu_option2;
        private System.Windows.Forms.MenuItem ctxmenu_option3;

        /// <summary>
        /// The SetMenuImage indexes point into imageMenu. They must stay in step with the order of
        /// the images added in LoadImages.
        /// </summary>
        public JobCostingMainForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Set images for menus
            m_wtMenu.SetMenuImage(menuItemFileLogout, 0);
            m_wtMenu.SetMenuImage(menuItemFileExit, 1);
            m_wtMenu.SetMenuImage(menuItemManageClocks, 3);
            // The context menu uses the same imageMenu, so its indexes also follow the LoadImages
            // order. Index 2, used for option 3, is one of the spacer images there.
            m_wtContextMenu.SetMenuImage(ctxmenu_option1, 0);
            m_wtContextMenu.SetMenuImage(ctxmenu_option2, 1);
            m_wtContextMenu.SetMenuImage(ctxmenu_option3, 2);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is null only if InitializeComponent never ran, so this check keeps
                // Dispose from throwing in that case.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base call runs whether disposing is true or false, so the form's own handle is
            // released on both paths.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pelmevia.JobCosting.UI.JobCostingMainForm));
            this.MainPane = new XPExplorerBar.TaskPane();
            this.expTimeMgmt = new XPExplorerBar.Expando();
            this.taskItemProjects = new XPExplorerBar.TaskItem();
            this.imageListMenu = new System.Windows.Forms.ImageList(this.components);
            this.taskItemDiscrepancies = new XPExplorerBar.TaskItem();
            this.taskItemEditPunches = new XPExplorerBar.TaskItem();
            this.taskItemClients = new XPExplorerBar.TaskItem();
            this.taskItemViewJobEmployeeTotals = new XPExplorerBar.TaskItem();
            this.taskItemViewDaysInError = new XPExplorerBar.TaskItem();
            this.taskItemSubprojects = new XPExplorerBar.TaskItem();
            this.expAdmin = new XPExplorerBar.Expando();
            this.taskItemBackup = new XPExplorerBar.TaskItem();
            this.taskItemExport = new XPExplorerBar.TaskItem();
            this.taskItemEmployees = new XPExplorerBar.TaskItem();
            this.taskItemImport = new XPExplorerBar.TaskItem();
            this.taskItemRestore = new XPExplorerBar.TaskItem();
            this.expReport = new XPExplorerBar.Expando();
            this.reportListBox = new System.Windows.Forms.ListBox();
            this.ReportContextMenu = new System.Windows.Forms.ContextMenu();
            this.ReportMenuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.ReportMenuItem3 = new System.Windows.Forms.MenuItem();
            this.ReportMenuItem4 = new System.Windows.Forms.MenuItem();
            this.imageMenu = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelSupport = new System.Windows.Forms.Panel();
            this.mnuMain = new System.Windows.Forms.MainMenu(this.components);
            this.menuItemFile = new System.Windows.Forms.MenuItem();
            this.menuItemFileLogout = new System.Windows.Forms.MenuItem();
            this.menuItemFileExit = new System.Windows.Forms.MenuItem();
            this.menuItemTools = new System.Windows.Forms.MenuItem();
            this.menuItemManageClocks = new System.Windows.Forms.MenuItem();
            this.menuItemHelp = new System.Windows.Forms.MenuItem();
            this.menuItemHelpContents = new System.Windows.Forms.MenuItem();
            this.menuItemHelpIndex = new System.Windows.Forms.MenuItem();
            this.menuItemHelpSearch = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItemHelpAbout = new System.Windows.Forms.MenuItem();
            this.menuDebug = new System.Windows.Forms.MenuItem();
            this.menuItemDebug = new System.Windows.Forms.MenuItem();
            this.m_wtMenu = new Pelmevia.Menus.UI.WtMenuImage(this.components);
            this.m_wtContextMenu = new Pelmevia.Menus.UI.WtMenuImage(this.components);
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.ctxmenu_option1 = new System.Windows.Forms.MenuItem();
            this.ctxmenu_option2 = new System.Windows.Forms.MenuItem();
            this.ctxmenu_option3 = new System.Windows.Forms.MenuItem();
            this.statusBar = new System.Windows.Forms.StatusBar();
            ((System.ComponentModel.ISupportInitialize)(this.MainPane)).BeginInit();
            this.MainPane.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expTimeMgmt)).BeginInit();
            this.expTimeMgmt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expAdmin)).BeginInit();
            this.expAdmin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expReport)).BeginInit();
            this.expReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainPane
            // 
            this.MainPane.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.MainPane.AutoScrollMargin = new System.Drawing.Size(12, 12);
            this.MainPane.CustomSettings.GradientEndColor = System.Drawing.SystemColors.ActiveCaption;
            this.MainPane.CustomSettings.GradientStartColor = System.Drawing.SystemColors.InactiveCaption;
            this.MainPane.Expandos.AddRange(new XPExplorerBar.Expando[] {
                                                                            this.expTimeMgmt,
                                                                            this.expAdmin,
                                                                            this.expReport});
            this.MainPane.Location = new System.Drawing.Point(1, 1);
            this.MainPane.Name = "MainPane";
            this.MainPane.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.MainPane.Size = new System.Drawing.Size(240, 707);
            this.MainPane.TabIndex = 0;
            this.MainPane.Text = "MainPane";
            // 
            // expTimeMgmt
            // 
            this.expTimeMgmt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.expTimeMgmt.Animate = true;
            this.expTimeMgmt.CustomSettings.NormalBackColor = System.Drawing.Color.WhiteSmoke;
            this.expTimeMgmt.CustomSettings.SpecialBackColor = System.Drawing.Color.White;
            this.expTimeMgmt.ExpandedHeight = 210;
            this.expTimeMgmt.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.expTimeMgmt.Items.AddRange(new System.Windows.Forms.Control[] {
                                                                                   this.taskItemProjects,
                                                                                   this.taskItemDiscrepancies,
                                                                                   this.taskItemEditPunches,
                                                                                   this.taskItemClients,
                                                                                   this.taskItemViewJobEmployeeTotals,
                                                                                   this.taskItemViewDaysInError,
                                                                                   this.taskItemSubprojects});
            this.expTimeMgmt.Location = new System.Drawing.Point(12, 12);
            this.expTimeMgmt.Name = "expTimeMgmt";
            this.expTimeMgmt.Size = new System.Drawing.Size(216, 210);
            this.expTimeMgmt.TabIndex = 0;
            this.expTimeMgmt.Text = "**Time Management";
            this.expTimeMgmt.TitleImage = ((System.Drawing.Image)(resources.GetObject("expTimeMgmt.TitleImage")));
            this.expTimeMgmt.StateChanged += new XPExplorerBar.ExpandoEventHandler(this.Expando_StateChanged);
            // 
            // taskItemProjects
            // 
            this.taskItemProjects.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.taskItemProjects.BackColor = System.Drawing.Color.Transparent;
            this.taskItemProjects.Image = ((System.Drawing.Image)(resources.GetObject("taskItemProjects.Image")));
            this.taskItemProjects.ImageIndex = 0;
            this.taskItemProjects.ImageList = this.imageListMenu;
            this.taskItemProjects.Location = new System.Drawing.Point(8, 96);
            this.taskItemProjects.Name = "taskItemProjects";
            this.taskItemProjects.Size = new System.Drawing.Size(200, 16);
            this.taskItemProjects.TabIndex = 0;
            this.taskItemProjects.Text = "**Projects";
            this.taskItemProjects.UseVisualStyleBackColor = false;
            this.taskItemProjects.Click += new System.EventHandler(this.OnClickProjects);
            // 
            // imageListMenu
            // 
            this.imageListMenu.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMenu.ImageStream")));
            this.imageListMenu.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListMenu.Images.SetKeyName(0, "");
            this.imageListMenu.Images.SetKeyName(1, "");
            this.imageListMenu.Images.SetKeyName(2, "");
            this.imageListMenu.Images.SetKeyName(3, "");
            // 
            // taskItemDiscrepancies
            // 
            this.taskItemDiscrepancies.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.taskItemDiscrepancies.BackColor = System.Drawing.Color.Transparent;
            this.taskItemDiscrepancies.Image = ((System.Drawing.Image)(resources.GetObject("taskItemDiscrepancies.Image")));
            this.taskItemDiscrepancies.ImageIndex = 0;
            this.taskItemDiscrepancies.ImageList = this.imageListMenu;
            this.taskItemDiscrepancies.Location = new System.Drawing.Point(8, 168);
            this.taskItemDiscrepancies.Name = "taskItemDiscrepancies";
            this.taskItemDiscrepancies.Size = new System.Drawing.Size(200, 16);
            this.taskItemDiscrepancies.TabIndex = 2;
            this.taskItemDiscrepancies.Text = "**Discrepancies";
            this.taskItemDiscrepancies.UseVisualStyleBackColor = false;
            this.taskItemDiscrepancies.Click += new System.EventHandler(this.OnClickDiscrepancies);
            // 
            // taskItemEditPunches
            // 
            this.taskItemEditPunches.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.taskItemEditPunches.BackColor = System.Drawing.Color.Transparent;
            this.taskItemEditPunches.Image = ((System.Drawing.Image)(resources.GetObject("taskItemEditPunches.Image")));
            this.taskItemEditPunches.ImageIndex = 0;
            this.taskItemEditPunches.ImageList = this.imageListMenu;
            this.taskItemEditPunches.Location = new System.Drawing.Point(8, 120);
            this.taskItemEditPunches.Name = "taskItemEditPunches";
            this.taskItemEditPunches.Size = new System.Drawing.Size(200, 16);
            this.taskItemEditPunches.TabIndex = 3;
            this.taskItemEditPunches.Text = "**Edit Time Punches";
            this.taskItemEditPunches.UseVisualStyleBackColor = false;
            this.taskItemEditPunches.Click += new System.EventHandler(this.OnClickEditPunches);
            // 
            // taskItemClients
            // 
            this.taskItemClients.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.taskItemClients.BackColor = System.Drawing.Color.Transparent;
            this.taskItemClients.Image = ((System.Drawing.Image)(resources.GetObject("taskItemClients.Image")));
            this.taskItemClients.ImageIndex = 0;
            this.taskItemClients.ImageList = this.imageListMenu;
            this.taskItemClients.Location = new System.Drawing.Point(8, 48);
            this.taskItemClients.Name = "taskItemClients";
            this.taskItemClients.Size = new System.Drawing.Size(200, 16);
            this.taskItemClients.TabIndex = 2;
            this.taskItemClients.Text = "**Clients";
            this.taskItemClients.UseVisualStyleBackColor = false;
            this.taskItemClients.Click += new System.EventHandler(this.OnClickClients);
            // 
            // taskItemViewJobEmployeeTotals
            // 
            this.taskItemViewJobEmployeeTotals.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.taskItemViewJobEmployeeTotals.BackColor = System.Drawing.Color.Transparent;
            this.taskItemViewJobEmployeeTotals.Image = ((System.Drawing.Image)(resources.GetObject("taskItemViewJobEmployeeTotals.Image")));
            this.taskItemViewJobEmployeeTotals.ImageIndex = 0;
            this.taskItemViewJobEmployeeTotals.ImageList = this.imageListMenu;
            this.taskItemViewJobEmployeeTotals.Location = new System.Drawing.Point(8, 144);
            this.taskItemViewJobEmployeeTotals.Name = "taskItemViewJobEmployeeTotals";
            this.taskItemViewJobEmployeeTotals.Size = new System.Drawing.Size(200, 16);
            this.taskItemViewJobEmployeeTotals.TabIndex = 4;
            this.taskItemViewJobEmployeeTotals.Text = "**View Employee Time Totals";
            this.taskItemViewJobEmployeeTotals.UseVisualStyleBackColor = false;
            this.taskItemViewJobEmployeeTotals.Click += new System.EventHandler(this.OnClickViewEmployeeTotals);
            // 
            // taskItemViewDaysInError
            // 
            this.taskItemViewDaysInError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.taskItemViewDaysInError.BackColor = System.Drawing.Color.Transparent;
            this.taskItemViewDaysInError.Image = ((System.Drawing.Image)(resources.GetObject("taskItemViewDaysInError.Image")));
            this.taskItemViewDaysInError.Location = new System.Drawing.Point(8, 192);
            this.taskItemViewDaysInError.Name = "taskItemViewDaysInError";
            this.taskItemViewDaysInError.Size = new System.Drawing.Size(200, 16);
            this.taskItemViewDaysInError.TabIndex = 5;
            this.taskItemViewDaysInError.Text = "**View Days in error";
            this.taskItemViewDaysInError.UseVisualStyleBackColor = false;
            this.taskItemViewDaysInError.Click += new System.EventHandler(this.OnClickViewDaysInError);
            // 
            // taskItemSubprojects
            // 
            this.taskItemSubprojects.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.taskItemSubprojects.BackColor = System.Drawing.Color.Transparent;
            this.taskItemSubprojects.Image = ((System.Drawing.Image)(resources.GetObject("taskItemSubprojects.Image")));
            this.taskItemSubprojects.ImageIndex = 0;
            this.taskItemSubprojects.ImageList = this.imageListMenu;
            this.taskItemSubprojects.Location = new System.Drawing.Point(8, 72);
            this.taskItemSubprojects.Name = "taskItemSubprojects";
            this.taskItemSubprojects.Size = new System.Drawing.Size(200, 16);
            this.taskItemSubprojects.TabIndex = 6;
            this.taskItemSubprojects.Text = "**Subprojects";
            this.taskItemSubprojects.UseVisualStyleBackColor = false;
            this.taskItemSubprojects.Click += new System.EventHandler(this.OnClickSubProjects);
            // 
            // expAdmin
            // 
            this.expAdmin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.expAdmin.Animate = true;
            this.expAdmin.CustomSettings.NormalBackColor = System.Drawing.Color.WhiteSmoke;
            this.expAdmin.ExpandedHeight = 155;
            this.expAdmin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.expAdmin.Items.AddRange(new System.Windows.Forms.Control[] {
                                                                                this.taskItemBackup,
                                                                                this.taskItemExport,
                                                                                this.taskItemEmployees,
                                                                                this.taskItemImport,
                                                                                this.taskItemRestore});
            this.expAdmin.Location = new System.Drawing.Point(12, 234);
            this.expAdmin.Name = "expAdmin";
            this.expAdmin.Size = new System.Drawing.Size(216, 155);
            this.expAdmin.TabIndex = 2;
            this.expAdmin.Text = "**Administration Menu";
            this.expAdmin.TitleImage = ((System.Drawing.Image)(resources.GetObject("expAdmin.TitleImage")));
            this.expAdmin.StateChanged += new XPExplorerBar.ExpandoEventHandler(this.Expando_StateChanged);
            // 
            // taskItemBackup
            // 
            this.taskItemBackup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.taskItemBackup.BackColor = System.Drawing.Color.Transparent;
            this.taskItemBackup.Image = ((System.Drawing.Image)(resources.GetObject("taskItemBackup.Image")));
            this.taskItemBackup.Location = new System.Drawing.Point(8, 40);
            this.taskItemBackup.Name = "taskItemBackup";
            this.taskItemBackup.Size = new System.Drawing.Size(198, 16);
            this.taskItemBackup.TabIndex = 0;
            this.taskItemBackup.Text = "**Backup Database";
            this.taskItemBackup.UseVisualStyleBackColor = false;
            this.taskItemBackup.Click += new System.EventHandler(this.OnClickBackupDatabase);
            // 
            // taskItemExport
            // 
            this.taskItemExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.taskItemExport.BackColor = System.Drawing.Color.Transparent;
            this.taskItemExport.Image = ((System.Drawing.Image)(resources.GetObject("taskItemExport.Image")));
            this.taskItemExport.ImageIndex = 0;
            this.taskItemExport.ImageList = this.imageListMenu;
            this.taskItemExport.Location = new System.Drawing.Point(8, 88);
            this.taskItemExport.Name = "taskItemExport";
            this.taskItemExport.Size = new System.Drawing.Size(200, 16);
            this.taskItemExport.TabIndex = 3;
            this.taskItemExport.Text = "**Export";
            this.taskItemExport.UseVisualStyleBackColor = false;
            this.taskItemExport.Click += new System.EventHandler(this.OnClickExport);
            // 
            // taskItemEmployees
            // 
            this.taskItemEmployees.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.taskItemEmployees.BackColor = System.Drawing.Color.Transparent;
            this.taskItemEmployees.Image = ((System.Drawing.Image)(resources.GetObject("taskItemEmployees.Image")));
            this.taskItemEmployees.ImageIndex = 0;
            this.taskItemEmployees.ImageList = this.imageListMenu;
            this.taskItemEmployees.Location = new System.Drawing.Point(8, 136);
            this.taskItemEmployees.Name = "taskItemEmployees";
            this.taskItemEmployees.Size = new System.Drawing.Size(200, 16);
            this.taskItemEmployees.TabIndex = 4;
            this.taskItemEmployees.Text = "**Employees";
            this.taskItemEmployees.UseVisualStyleBackColor = false;
            this.taskItemEmployees.Click += new System.EventHandler(this.OnClickEmployees);
            // 
            // taskItemImport
            // 
            this.taskItemImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.taskItemImport.BackColor = System.Drawing.Color.Transparent;
            this.taskItemImport.Image = ((System.Drawing.Image)(resources.GetObject("taskItemImport.Image")));
            this.taskItemImport.ImageIndex = 0;
            this.taskItemImport.ImageList = this.imageListMenu;
            this.taskItemImport.Location = new System.Drawing.Point(8, 112);
            this.taskItemImport.Name = "taskItemImport";
            this.taskItemImport.Size = new System.Drawing.Size(200, 16);
            this.taskItemImport.TabIndex = 5;
            this.taskItemImport.Text = "**Import";
            this.taskItemImport.UseVisualStyleBackColor = false;
            this.taskItemImport.Click += new System.EventHandler(this.OnClickImport);
            // 
            // taskItemRestore
            // 
            this.taskItemRestore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.taskItemRestore.BackColor = System.Drawing.Color.Transparent;
            this.taskItemRestore.Image = ((System.Drawing.Image)(resources.GetObject("taskItemRestore.Image")));
            this.taskItemRestore.Location = new System.Drawing.Point(9, 64);
            this.taskItemRestore.Name = "taskItemRestore";
            this.taskItemRestore.Size = new System.Drawing.Size(198, 16);
            this.taskItemRestore.TabIndex = 6;
            this.taskItemRestore.Text = "**Restore Database";
            this.taskItemRestore.UseVisualStyleBackColor = false;
            this.taskItemRestore.Click += new System.EventHandler(this.OnClickRestoreDatabase);
            // 
            // expReport
            // 
            this.expReport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.expReport.Animate = true;
            this.expReport.Collapsed = true;
            this.expReport.CustomSettings.NormalBackColor = System.Drawing.Color.WhiteSmoke;
            this.expReport.ExpandedHeight = 300;
            this.expReport.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.expReport.Items.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.reportListBox});
            this.expReport.Location = new System.Drawing.Point(12, 401);
            this.expReport.Name = "expReport";
            this.expReport.Size = new System.Drawing.Size(216, 40);
            this.expReport.TabIndex = 2;
            this.expReport.Text = "**Report Menu";
            this.expReport.TitleImage = ((System.Drawing.Image)(resources.GetObject("expReport.TitleImage")));
            this.expReport.StateChanged += new XPExplorerBar.ExpandoEventHandler(this.Expando_StateChanged);
            // 
            // reportListBox
            // 
            this.reportListBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.reportListBox.ContextMenu = this.ReportContextMenu;
            this.reportListBox.Location = new System.Drawing.Point(0, 40);
            this.reportListBox.Name = "reportListBox";
            this.reportListBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.reportListBox.Size = new System.Drawing.Size(216, 264);
            this.reportListBox.TabIndex = 0;
            this.reportListBox.DoubleClick += new System.EventHandler(this.reportListBox_DoubleClick);
            this.reportListBox.SelectedIndexChanged += new System.EventHandler(this.reportListBox_SelectedIndexChanged);
            // 
            // ReportContextMenu
            // 
            this.ReportContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                              this.ReportMenuItem1,
                                                                                              this.menuItem2,
                                                                                              this.ReportMenuItem3,
                                                                                              this.ReportMenuItem4});
            this.ReportContextMenu.Popup += new System.EventHandler(this.ReportContextMenu_Popup);
            // 
            // ReportMenuItem1
            // 
            this.ReportMenuItem1.Enabled = false;
            this.ReportMenuItem1.Index = 0;
            this.ReportMenuItem1.Text = "**Report Name";
            this.ReportMenuItem1.Click += new System.EventHandler(this.ReportMenuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "-";
            // 
            // ReportMenuItem3
            // 
            this.ReportMenuItem3.Index = 2;
            this.ReportMenuItem3.Text = "**Open Report";
            this.ReportMenuItem3.Click += new System.EventHandler(this.ReportMenuItem3_Click);
            // 
            // ReportMenuItem4
            // 
            this.ReportMenuItem4.Index = 3;
            this.ReportMenuItem4.Text = "**Setup Filter && Open Report";
            this.ReportMenuItem4.Click += new System.EventHandler(this.ReportMenuItem4_Click);
            // 
            // imageMenu
            // 
            this.imageMenu.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageMenu.ImageStream")));
            this.imageMenu.TransparentColor = System.Drawing.Color.Transparent;
            this.imageMenu.Images.SetKeyName(0, "");
            this.imageMenu.Images.SetKeyName(1, "");
            this.imageMenu.Images.SetKeyName(2, "");
            this.imageMenu.Images.SetKeyName(3, "");
            this.imageMenu.Images.SetKeyName(4, "");
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Location = new System.Drawing.Point(240, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(536, 840);
            this.panel1.TabIndex = 1;
            // 
            // panelSupport
            // 
            this.panelSupport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSupport.BackColor = System.Drawing.Color.White;
            this.panelSupport.Location = new System.Drawing.Point(240, 0);
            this.panelSupport.Name = "panelSupport";
            this.panelSupport.Size = new System.Drawing.Size(784, 859);
            this.panelSupport.TabIndex = 2;
            this.panelSupport.Paint += new System.Windows.Forms.PaintEventHandler(this.panelSupport_Paint);
            // 
            // mnuMain
            // 
            this.mnuMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                    this.menuItemFile,
                                                                                    this.menuItemTools,
                                                                                    this.menuItemHelp,
                                                                                    this.menuDebug});
            // 
            // menuItemFile
            // 
            this.menuItemFile.Index = 0;
            this.menuItemFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                         this.menuItemFileLogout,
                                                                                         this.menuItemFileExit});
            this.menuItemFile.Text = "**File";
            this.menuItemFile.Click += new System.EventHandler(this.menuClickHandler);
            // 
            // menuItemFileLogout
            // 
            this.menuItemFileLogout.Index = 0;
            this.menuItemFileLogout.Text = "**&Logout";
            this.menuItemFileLogout.Click += new System.EventHandler(this.menuFileLogout_Click);
            // 
            // menuItemFileExit
            // 
            this.menuItemFileExit.Index = 1;
            this.menuItemFileExit.Text = "**E&xit";
            this.menuItemFileExit.Click += new System.EventHandler(this.menuFileExit_Click);
            // 
            // menuItemTools
            // 
            this.menuItemTools.Index = 1;
            this.menuItemTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                          this.menuItemManageClocks});
            this.menuItemTools.Text = "**Tools";
            this.menuItemTools.Visible = false;
            // 
            // menuItemManageClocks
            // 
            this.menuItemManageClocks.Index = 0;
            this.menuItemManageClocks.Text = "**Manage Clocks";
            this.menuItemManageClocks.Click += new System.EventHandler(this.menuItemManageClocks_Click);
            // 
            // menuItemHelp
            // 
            this.menuItemHelp.Index = 2;
            this.menuItemHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                         this.menuItemHelpContents,
                                                                                         this.menuItemHelpIndex,
                                                                                         this.menuItemHelpSearch,
                                                                                         this.menuItem5,
                                                                                         this.menuItemHelpAbout});
            this.menuItemHelp.Text = "**Help";
            // 
            // menuItemHelpContents
            // 
            this.menuItemHelpContents.Index = 0;
            this.menuItemHelpContents.Text = "**&Contents";
            this.menuItemHelpContents.Click += new System.EventHandler(this.menuItemHelpContents_Click);
            // 
            // menuItemHelpIndex
            // 
            this.menuItemHelpIndex.Index = 1;
            this.menuItemHelpIndex.Text = "**&Index";
            this.menuItemHelpIndex.Click += new System.EventHandler(this.menuItemHelpIndex_Click);
            // 
            // menuItemHelpSearch
            // 
            this.menuItemHelpSearch.Index = 2;
            this.menuItemHelpSearch.Text = "**&Search";
            this.menuItemHelpSearch.Click += new System.EventHandler(this.menuItemHelpSearch_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 3;
            this.menuItem5.Text = "-";
            // 
            // menuItemHelpAbout
            // 
            this.menuItemHelpAbout.Index = 4;
            this.menuItemHelpAbout.Text = "**&About";
            this.menuItemHelpAbout.Click += new System.EventHandler(this.menuHelpAbout_Click);
            // 
            // menuDebug
            // 
            this.menuDebug.Index = 3;
            this.menuDebug.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.menuItemDebug});
            this.menuDebug.Text = "Debug";
            // 
            // menuItemDebug
            // 
            this.menuItemDebug.Index = 0;
            this.menuItemDebug.Text = "Run JobTracking Rules";
            this.menuItemDebug.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // m_wtMenu
            // 
            this.m_wtMenu.ImageList = this.imageMenu;
            // 
            // m_wtContextMenu
            // 
            this.m_wtContextMenu.ImageList = this.imageMenu;
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                         this.ctxmenu_option1,
                                                                                         this.ctxmenu_option2,
                                                                                         this.ctxmenu_option3});
            // 
            // ctxmenu_option1
            // 
            this.ctxmenu_option1.Index = 0;
            this.ctxmenu_option1.Text = "Option 1";
            this.ctxmenu_option1.Click += new System.EventHandler(this.contextMenu1_Option1_Click);
            // 
            // ctxmenu_option2
            // 
            this.ctxmenu_option2.Index = 1;
            this.ctxmenu_option2.Text = "Option 2";
            this.ctxmenu_option2.Click += new System.EventHandler(this.contextMenu1_Option2_Click);
            // 
            // ctxmenu_option3
            // 
            this.ctxmenu_option3.Index = 2;
            this.ctxmenu_option3.Text = "Option 3";
            // 
            // statusBar
            // 
            this.statusBar.Location = new System.Drawing.Point(0, 708);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(1012, 22);
            this.statusBar.TabIndex = 3;
            this.statusBar.Text = "statusBar1";
            // 
            // JobCostingMainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(1012, 730);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.MainPane);
            this.Controls.Add(this.panelSupport);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mnuMain;
            this.MinimumSize = new System.Drawing.Size(1020, 764);
            this.Name = "JobCostingMainForm";
            this.Text = "PelmeviaTime Job Costing";
            this.Click += new System.EventHandler(this.taskItem_Click);
            this.Load += new System.EventHandler(this.JobCostingMainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MainPane)).EndInit();
            this.MainPane.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.expTimeMgmt)).EndInit();
            this.expTimeMgmt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.expAdmin)).EndInit();
            this.expAdmin.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.expReport)).EndInit();
            this.expReport.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Replaces the designer images with images from WtIcons and WtImages, then rebuilds
        /// imageMenu. OnLoadForm calls it on each login. If any assignment throws, the remaining
        /// ones are skipped and the error goes to HandleException.
        /// </summary>
        private void LoadImages()
        {
            try
            {
                // The window icon is replaced here as well as the pane images.
                this.Icon = WtIcons.App;
                this.expTimeMgmt.TitleImage = WtImages.tracking_icon;
                this.taskItemClients.Image = WtImages.clients;
                this.taskItemProjects.Image = WtImages.projects;
                this.taskItemSubprojects.Image = WtImages.subprojects;
                this.taskItemEditPunches.Image = WtImages.project_totals;
                this.taskItemViewJobEmployeeTotals.Image = WtImages.employee_totals;
                this.taskItemDiscrepancies.Image = WtImages.punches_in_error;
                this.taskItemViewDaysInError.Image = WtImages.imgDaysInError;

                this.expAdmin.TitleImage = WtImages.admin_icon;
                this.taskItemBackup.Image = WtImages.imgBackup;
                this.taskItemRestore.Image = WtImages.imgRestore;
                this.taskItemExport.Image = WtImages.exportJT;
                this.taskItemImport.Image = WtImages.import;
                this.taskItemEmployees.Image = WtImages.employeesJT;

                // The report expando gets only a title image, because its single item is the list
                // box.
                this.expReport.TitleImage = WtImages.report_icon;

                // The order of these additions fixes the indexes used by SetMenuImage in the
                // constructor. Logout is 0, Exit is 1 and Manage Clocks is 3; the spacers hold
                // places 2 and 4. Reordering these shifts the menu icons.
                imageMenu.Images.Clear();
                imageMenu.Images.Add(WtIcons.Logout);
                imageMenu.Images.Add(WtIcons.Exit);
                imageMenu.Images.Add(WtImages.spacer);
                imageMenu.Images.Add(WtIcons.Manage_clocks);
                imageMenu.Images.Add(WtImages.spacer);


            }
            catch (Exception Ex)
            {
                PelmeviaMisc.HandleException(Ex, false);
            }
        }

        /// <summary>
        /// Overwrites the placeholder designer texts, which start with two asterisks, with
        /// localized strings from WtLanguageStrings. Items not set here, such as the debug menu,
        /// the first report context item and the three context options, keep their designer text.
        /// </summary>
        private void LoadLanguageStrings()
        {
            try
            {
                this.menuItemFile.Text = WtLanguageStrings.FORM_JOBCOSTING_MENU_FILE;
                this.menuItemFileLogout.Text = WtLanguageStrings.FORM_JOBCOSTING_MENU_FILE_LOGOUT;
                this.menuItemFileExit.Text = WtLanguageStrings.FORM_JOBCOSTING_MENU_FILE_EXIT;
                this.menuItemTools.Text = WtLanguageStrings.FORM_JOBCOSTING_MENU_TOOLS;
                this.menuItemManageClocks.Text = WtLanguageStrings.FORM_JOBCOSTING_MENU_TOOLS_MANAGECLOCKS;
                this.menuItemHelp.Text = WtLanguageStrings.FORM_JOBCOSTING_MENU_HELP;
                this.menuItemHelpAbout.Text = WtLanguageStrings.FORM_JOBCOSTING_MENU_HELP_ABOUT;
                this.menuItemHelpContents.Text = WtLanguageStrings.FORM_JOBCOSTING_MENU_HELP_CONTENTS;
                this.menuItemHelpIndex.Text = WtLanguageStrings.FORM_JOBCOSTING_MENU_HELP_INDEX;
                this.menuItemHelpSearch.Text = WtLanguageStrings.FORM_JOBCOSTING_MENU_HELP_SEARCH;
                // Only the two report actions are localized. The first report context item has its
                // text set at popup time instead.
                this.ReportMenuItem3.Text = WtLanguageStrings.OPEN_REPORT;
                this.ReportMenuItem4.Text = WtLanguageStrings.SETUP_FILTER;

                this.expTimeMgmt.Text = WtLanguageStrings.FORM_JOBCOSTING_EXPANDO_TIMEMANAGEMENT;
                this.taskItemEditPunches.Text = WtLanguageStrings.FORM_JOBCOSTING_EXPANDO_EDITTIMEPUNCHES;
                this.taskItemProjects.Text = WtLanguageStrings.FORM_JOBCOSTING_EXPANDO_PROJECTS;
                this.taskItemSubprojects.Text = WtLanguageStrings.FORM_JOBCOSTING_EXPANDO_SUBPROJECTS;
                this.taskItemDiscrepancies.Text = WtLanguageStrings.FORM_JOBCOSTING_EXPANDO_DISCREPANCIES;
                this.taskItemEmployees.Text = WtLanguageStrings.FORM_JOBCOSTING_EXPANDO_EMPLOYEES;
                this.taskItemClients.Text = WtLanguageStrings.FORM_JOBCOSTING_EXPANDO_CLIENTS;

                this.expAdmin.Text = WtLanguageStrings.FORM_JOBCOSTING_EXPANDO_ADMINISTRATIONMENU;
                this.taskItemBackup.Text = WtLanguageStrings.FORM_JOBCOSTING_EXPANDO_BACKUP;
                this.taskItemRestore.Text = WtLanguageStrings.FORM_JOBCOSTING_EXPANDO_RESTORE;
                this.taskItemExport.Text = WtLanguageStrings.FORM_JOBCOSTING_EXPANDO_EXPORT;
                this.taskItemImport.Text = WtLanguageStrings.FORM_JOBCOSTING_EXPANDO_IMPORT;

                this.expReport.Text = WtLanguageStrings.FORM_JOBCOSTING_EXPANDO_REPORTMENU;

                this.taskItemViewJobEmployeeTotals.Text = WtLanguageStrings.FORM_JOBCOSTING_EXPANDO_VIEWJOBEMPLOYEETOTALS;
                this.taskItemViewDaysInError.Text = WtLanguageStrings.FORM_JOBCOSTING_EXPANDO_VIEWDAYSINERROR;


                // OnSelectTaskItem later extends this title with " - " and the selected item's
                // text, and resets it to this plain name when the selection is cleared.
                this.Text = WtLanguageStrings.JOBTRACKING_PRODUCT_NAME;

            }
            catch (Exception Ex)
            {
                PelmeviaMisc.HandleException(Ex, false);
            }
        }

        /// <summary>
        /// The debug menu is hidden before the login appears. Help is initialised before OnLoadForm
        /// sets help IDs.
        /// </summary>
        private void JobCostingMainForm_Load(object sender, System.EventArgs e)
        {
            menuDebug.Visible = false;
            menuItemDebug.Visible = false;

            JobTrackingHelp.InitHelp();
            CenterForm();
            // Blocks inside the modal login dialog. The form is shown from within OnLoadForm only
            // after a successful login.
            OnLoadForm();
        }

        /// <summary>
        /// Replaces the gradient and expando colours set in the designer. This runs after the
        /// original task item colours have been captured.
        /// </summary>
        private void UseDefaultColorScheme()
        {
            try
            {
                this.MainPane.CustomSettings.GradientEndColor = System.Drawing.Color.FromArgb(255, 79, 143, 249);
                this.MainPane.CustomSettings.GradientStartColor = System.Drawing.Color.FromArgb(255, 123, 151, 198);

                this.expTimeMgmt.BackColor = System.Drawing.Color.FromArgb(255, 199, 213, 238);
                this.expAdmin.BackColor = System.Drawing.Color.FromArgb(255, 199, 213, 238);
                this.expReport.BackColor = System.Drawing.Color.FromArgb(255, 199, 213, 238);
                MainPane.UseClassicTheme();
            }
            catch (Exception Ex)
            {
                PelmeviaMisc.HandleException(Ex, false);
            }
        }

        /// <summary>
        /// Runs from Load and again on every logout. The login dialog is modal, so nothing below
        /// runs until it closes. The security level is replaced only after a successful login, and
        /// otherwise keeps its previous value.
        /// </summary>
        private void OnLoadForm()
        {
            try
            {
                Pelmevia.PelmeviaTime.Login login = new Pelmevia.PelmeviaTime.Login(Pelmevia.PelmeviaTime.Login.CallingForm.JobCosting);
                // ShowDialog returns only after the login dialog closes, and the outcome is read
                // from LoginOK rather than from the dialog result.
                login.ShowDialog();
                if (login.LoginOK == true)
                {
                    m_empSecurityLevel = login.EmployeeSecurityLevel;
                    // Show is needed on later logins, because menuFileLogout_Click hides the form
                    // before it calls here.
                    this.Show();
                }
                else
                {
                    this.Close();
                }
                // The current user is loaded by two key fields, the badge number from the login
                // and record_status 1. Anything that reads CurrentLoggedOnUser before this point
                // sees the previous session's user, or null on the first run.
                CurrentLoggedOnUser = new Pelmevia.Generated.WtEmployee();
                CurrentLoggedOnUser.AddKeyField("badge_no");
                CurrentLoggedOnUser.BadgeNo = login.BadgeNumber;
                CurrentLoggedOnUser.AddKeyField("record_status");
                CurrentLoggedOnUser.RecordStatus = (int)RecordStatus.Active;
                // Retrieve fills this record from the row matching both keys. EmpLogin, shown in
                // the status bar below, comes from that retrieved row.
                CurrentLoggedOnUser.Retrieve();

                // A second, separate record is used only to count active employees. Its sole key
                // is record_status, so every active row matches.
                Pelmevia.Generated.WtEmployee emp = new Pelmevia.Generated.WtEmployee();
                emp.AddKeyField("record_status");
                emp.RecordStatus = (int)RecordStatus.Active;
                // Logout is enabled only when at least one employee row with record_status 1
                // exists.
                if (emp.RetrieveArray().Length > 0)
                    this.menuItemFileLogout.Enabled = true;
                else
                    this.menuItemFileLogout.Enabled = false;
                // Shows the login name of the employee just retrieved for this session.
                this.statusBar.Text = CurrentLoggedOnUser.EmpLogin;

                // Strings, images and report names are reloaded on every login, so each call must
                // tolerate running again. LoadReportNames clears the list first and LoadImages
                // clears imageMenu first.
                LoadLanguageStrings();
                LoadImages();
                LoadReportNames();

                // These are captured once per login, before any item is highlighted.
                // OnSelectTaskItem restores a deselected item to this back colour.
                m_ColorTaskItemOriginal = this.taskItemProjects.BackColor;
                m_ColorTaskItemOriginalFore = this.taskItemProjects.ForeColor;

                // CenterForm already ran in Load with the designer size, so the form is not
                // re-centred after this resize.
                this.Height = 768;
                this.Width = 1024;

                // use default color scheme for main form
                UseDefaultColorScheme();

                //for centering chid forms                 
                m_formInstance = this;

                // Visibility is set on every login, so the admin menu is hidden again when an
                // admin logs out and an employee logs in.
                if (!IsAdminLoggedOn())
                {
                    expAdmin.Visible = false;
                }
                else
                {
                    expAdmin.Visible = true;
                }

                // From this point other forms can reach this instance through ApplicationMainForm.
                ApplicationMainForm = this;

                // Each session starts on the tutor view. On first load no item is highlighted yet,
                // and a logout has already cleared the highlight through OnClickClose.
                OnClickTutor();
                CurrentHelpID = (int)JobTrackingHelp.HELP.MAIN;
            }
            catch (Exception Ex)
            {
                PelmeviaMisc.HandleException(Ex, false);
            }
        }

        /// <summary>
        /// The list is cleared before it is filled, so repeated logins do not add duplicates. Names
        /// come back sorted by rpt_name, and the first one is selected when any exist.
        /// </summary>
        private void LoadReportNames()
        {
            // This method has no exception handler, so a query failure goes to OnLoadForm's catch.
            // The steps after that call, such as colour capture, resizing and admin visibility,
            // are then skipped.
            WtSqlSelect sql = new WtSqlSelect();
            sql.AddFromTable("report_names");
            sql.AddSelectColumn("rpt_name");
            sql.SetOrderBy("rpt_name");
            WtSqlResults results = sql.ExecuteSql();
            reportListBox.Items.Clear();
            if (results.RowCount > 0)
            {
                for (int iCount = 0; iCount < results.RowCount; iCount++)
                {
                    // Values are read by column name and row index, giving one list entry per
                    // returned row in the query's sorted order.
                    reportListBox.Items.Add(results.GetValueAsString("rpt_name", iCount));
                }
            }

            //select first 
            if (reportListBox.Items.Count > 0)
                reportListBox.SelectedIndex = 0;

        }

        /// <summary>
        /// Each channel moves from the window colour toward the other colour by a fixed fraction,
        /// using integer division. For example, with window R 255 and back R 240, the result is 255
        /// - 15*2/5 = 249. The frame and selection offsets can push a channel past 255, and
        /// FromArgb then throws ArgumentException. The inputs must therefore keep every result
        /// within 0 to 255.
        /// </summary>
        private void UpdateColors(ref Color window, ref Color backcolor,
            ref Color barcolor, ref Color selectioncolor, ref Color framecolor,
            ref Color selectionLight)
        {
            // Each ref argument is first overwritten from SystemColors, so the results depend only
            // on the current system colours, not on what the caller passed in.
            window = SystemColors.Window;
            backcolor = SystemColors.ControlLightLight;
            barcolor = SystemColors.Control;
            selectioncolor = SystemColors.Highlight;
            selectionLight = SystemColors.Highlight;
            framecolor = SystemColors.Highlight;

            // window
            int wa = window.A;
            // The alpha values are read, but the FromArgb calls below take only red, green and
            // blue, so every colour produced is fully opaque.
            int wr = window.R;
            int wg = window.G;
            int wb = window.B;

            //backcolor
            int ba = backcolor.A;
            int br = backcolor.R;
            int bg = backcolor.G;
            int bb = backcolor.B;


            //barcolor
            int labela = barcolor.A;
            int labelr = barcolor.R;
            int labelg = barcolor.G;
            int labelb = barcolor.B;

            //selectioncolor
            int selectiona = selectioncolor.A;
            int selectionr = selectioncolor.R;
            int selectiong = selectioncolor.G;
            int selectionb = selectioncolor.B;


            // selection light color
            int linea = selectionLight.A;
            int liner = selectionLight.R;
            int lineg = selectionLight.G;
            int lineb = selectionLight.B;


            //frame
            int framea = framecolor.A;
            int framer = framecolor.R;
            int frameg = framecolor.G;
            int frameb = framecolor.B;

            backcolor = System.Drawing.Color.FromArgb(wr - (wr - br) * 2 / 5,
                                                        wg - (wg - bg) * 2 / 5,
                                                        wb - (wb - bb) * 2 / 5);


            // The bar colour moves three fifths of the way from the window colour toward the
            // control colour. With window R 255 and control R 240, R is 255 - 15*3/5 = 246.
            barcolor = System.Drawing.Color.FromArgb(wr - (wr - labelr) * 3 / 5,
                                                    wg - (wg - labelg) * 3 / 5,
                                                    wb - (wb - labelb) * 3 / 5);



            // The selection colour moves six tenths of the way toward the highlight colour, then
            // red gets +5 and green +2. With window R 255 and highlight R 0, R is 255 - 153 + 5 =
            // 107.
            selectioncolor = System.Drawing.Color.FromArgb(wr - (wr - selectionr) * 6 / 10 + 5,
                                                        wg - (wg - selectiong) * 6 / 10 + 2,
                                                        wb - (wb - selectionb) * 6 / 10);
            // The light selection colour uses the same offsets but moves only three tenths of the
            // way. With window R 255 and highlight R 0, R is 255 - 76 + 5 = 184.
            selectionLight = System.Drawing.Color.FromArgb(wr - (wr - liner) * 3 / 10 + 5,
                                                            wg - (wg - lineg) * 3 / 10 + 2,
                                                            wb - (wb - lineb) * 3 / 10);

            // adjust the frame colors
            framecolor = System.Drawing.Color.FromArgb(framer - (framer - selectionr) * 7 / 10 + 5 + 25,
                                                        frameg - (frameg - selectiong) * 7 / 10 + 12 + 25,
                                                        frameb - (frameb - selectionb) * 7 / 10 + 12 + 40);

        }

        /// <summary>
        /// Wired to the form's Click event in InitializeComponent. Removing this method means
        /// removing that hookup too.
        /// </summary>
        private void taskItem_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Wired to all three expandos' StateChanged events in InitializeComponent.
        /// </summary>
        private void Expando_StateChanged(object sender, XPExplorerBar.ExpandoEventArgs e)
        {
        }

        /// <summary>
        /// Unlike the data view handlers, this one neither calls OnLeaveDataForm nor sets
        /// CurrentHelpID, so the earlier delegate and help topic stay in place.
        /// </summary>
        private void OnClickOptions(object sender, System.EventArgs e)
        {
            try
            {
                // The cast requires a TaskItem sender or null. Any other type throws here, before
                // panelSupport changes, and the exception goes to HandleException.
                OnSelectTaskItem((XPExplorerBar.TaskItem)sender);

                FormOptions frmOpt = new FormOptions();

                panelSupport.Controls.Clear();
                panelSupport.Controls.Add(frmOpt.panel1);

                this.panelSupport.Refresh();
            }
            catch (Exception Ex)
            {
                PelmeviaMisc.HandleException(Ex, false);
            }
        }

        /// <summary>
        /// Clears the current view and any highlighted item, resets the title, and shows the tutor
        /// panel.
        /// </summary>
        public void OnClickClose()
        {
            try
            {
                // Null removes the highlight from the previous item and resets the window title to
                // the plain product name.
                OnSelectTaskItem(null);

                this.panelSupport.BackColor = Color.White;

                this.panelSupport.Controls.Clear();
                this.panelSupport.Refresh();

                OnClickTutor();
            }
            catch (Exception Ex)
            {
                PelmeviaMisc.HandleException(Ex, false);
            }
        }

        /// <summary>
        /// Every view switch calls this before the support panel is cleared. A dirty data form gets
        /// its leave handling while it is still shown. OnBeforeSelect is then reset so the removed
        /// form's delegate is never called. Each data view assigns its own delegate afterwards.
        /// </summary>
        private void OnLeaveDataForm()
        {
            // Only a form flagged dirty gets OnLeaveForm. A clean form is simply replaced when the
            // panel is cleared.
            if (FormCommon.GbFormDirty)
            {
                FormCommon.OnLeaveForm();
            }
            FormCommon.OnBeforeSelect = null;
        }

        public void OnClickProjects(object sender, System.EventArgs e)
        {
            try
            {
                OnLeaveDataForm();

                // The sender may be null because this method is public. The cast then yields null
                // and no item is highlighted. A sender of any other non-TaskItem type throws here
                // and is passed to HandleException.
                OnSelectTaskItem((XPExplorerBar.TaskItem)sender);
                // The delegate is assigned before the panel is shown, so selection changes in the
                // new view go through this form's handler from the start.
                FormTreeProjSubProj frmProj = new FormTreeProjSubProj();
                FormCommon.OnBeforeSelect = new FormCommon.OnBeforeSelectDelegate(frmProj.OnBeforeSelectionChanged);

                frmProj.CallerForm = this;

                // The panel size is taken from the current support panel size. For example, with
                // panelSupport at 784 by 859, the panel becomes 796 by 696.
                frmProj.panel1.Size = new System.Drawing.Size(this.panelSupport.Size.Width + 12, this.panelSupport.Height - 163);
                // Clearing first removes the previous view's panel, so panelSupport hosts a single
                // view at a time.
                panelSupport.Controls.Clear();
                panelSupport.Controls.Add(frmProj.panel1);

                CurrentHelpID = (int)JobTrackingHelp.HELP.PROJECTS;
                // Loaded after its panel is placed and sized. The discrepancy, totals, export and
                // import views load before their panel is added instead.
                frmProj.OnLoadForm();
            }
            catch (Exception Ex)
            {
                PelmeviaMisc.HandleException(Ex, false);
            }
        }

        /// <summary>
        /// Follows the same order as OnClickProjects but sets no CallerForm, and uses different
        /// size offsets.
        /// </summary>
        public void OnClickSubProjects(object sender, System.EventArgs e)
        {
            try
            {
                OnLeaveDataForm();
                OnSelectTaskItem((XPExplorerBar.TaskItem)sender);
                FormSubProjectsTemplate frmSubProj = new FormSubProjectsTemplate();
                FormCommon.OnBeforeSelect = new FormCommon.OnBeforeSelectDelegate(frmSubProj.OnBeforeSelectionChanged);

                // Widened by 20 and shortened by 139. With panelSupport at 784 by 859, the panel
                // becomes 804 by 720.
                frmSubProj.panel1.Size = new System.Drawing.Size(this.panelSupport.Size.Width + 20, this.panelSupport.Height - 139);
                panelSupport.Controls.Clear();
                panelSupport.Controls.Add(frmSubProj.panel1);

                CurrentHelpID = (int)JobTrackingHelp.HELP.SUBPROJECTS;
                frmSubProj.OnLoadForm();
            }
            catch (Exception Ex)
            {
                PelmeviaMisc.HandleException(Ex, false);
            }
        }

        public void OnClickClients(object sender, System.EventArgs e)
        {
            try
            {
                OnLeaveDataForm();

                OnSelectTaskItem((XPExplorerBar.TaskItem)sender);
                FormClients frmClients = new FormClients();
                FormCommon.OnBeforeSelect = new FormCommon.OnBeforeSelectDelegate(frmClients.OnBeforeSelectionChanged);

                // Uses the same offsets as the subprojects view: with panelSupport at 784 by 859
                // the panel is 804 by 720.
                frmClients.panel1.Size = new System.Drawing.Size(this.panelSupport.Size.Width + 20, this.panelSupport.Height - 139);
                panelSupport.Controls.Clear();
                panelSupport.Controls.Add(frmClients.panel1);

                CurrentHelpID = (int)JobTrackingHelp.HELP.CLIENTS;
                frmClients.OnFormLoad();
            }
            catch (Exception Ex)
            {
                PelmeviaMisc.HandleException(Ex, false);
            }
        }

        private void OnClickEmployees(object sender, System.EventArgs e)
        {
            try
            {
                OnLeaveDataForm();

                OnSelectTaskItem((XPExplorerBar.TaskItem)sender);
                FormEmployees frmEmployees = new FormEmployees();

                // Sized before the delegate is assigned. With panelSupport at 784 by 859, the
                // panel is 772 by 696.
                frmEmployees.panel1.Size = new System.Drawing.Size(this.panelSupport.Size.Width - 12, this.panelSupport.Height - 163);
                FormCommon.OnBeforeSelect = new FormCommon.OnBeforeSelectDelegate(frmEmployees.OnBeforeSelectionChanged);

                frmEmployees.CallerForm = this;
                panelSupport.Controls.Clear();
                panelSupport.Controls.Add(frmEmployees.panel1);
                CurrentHelpID = (int)JobTrackingHelp.HELP.EMPLOYEES;
                // Unlike the other views, the employees form is given panelSupport itself when it
                // loads.
                frmEmployees.OnLoadForm(panelSupport);
            }
            catch (Exception Ex)
            {
                PelmeviaMisc.HandleException(Ex, false);
            }
        }

        /// <summary>
        /// OnLeaveDataForm is called here as well, so returning to the tutor view from login or
        /// close also runs the dirty-form handling. No task item is highlighted by this method.
        /// </summary>
        private void OnClickTutor()
        {
            try
            {
                OnLeaveDataForm();

                // A new tutor form is built on each call, and its panel replaces whatever
                // panelSupport holds.
                FormTutor frmTutor = new FormTutor();

                CurrentHelpID = (int)JobTrackingHelp.HELP.MAIN;
                frmTutor.OnLoadForm();

                panelSupport.Controls.Clear();
                panelSupport.Controls.Add(frmTutor.panel1);
                panelSupport.Refresh();
            }
            catch (Exception Ex)
            {
                PelmeviaMisc.HandleException(Ex, false);
            }
        }

        /// <summary>
        /// The form is loaded before its panel is added, and sized only after it has been placed in
        /// panelSupport.
        /// </summary>
        private void OnClickDiscrepancies(object sender, System.EventArgs e)
        {
            try
            {
                OnLeaveDataForm();

                OnSelectTaskItem((XPExplorerBar.TaskItem)sender);
                FormDiscrepancies frmDiscr = new FormDiscrepancies();

                CurrentHelpID = (int)JobTrackingHelp.HELP.DISCREPANCIES;
                frmDiscr.OnFormLoad();

                panelSupport.Controls.Clear();
                panelSupport.Controls.Add(frmDiscr.panel1);
                // The size is computed from panelSupport after the Add. With panelSupport at 784
                // by 859 the panel is 764 by 696.
                frmDiscr.panel1.Size = new System.Drawing.Size(this.panelSupport.Size.Width - 20, this.panelSupport.Height - 163);
                panelSupport.Refresh();
            }
            catch (Exception Ex)
            {
                PelmeviaMisc.HandleException(Ex, false);
            }
        }

        public void OnClickEditPunches(object sender, System.EventArgs e)
        {
            try
            {
                OnLeaveDataForm();

                OnSelectTaskItem((XPExplorerBar.TaskItem)sender);
                // The Edit Time Punches item opens the project totals form, which is handed this
                // form as CallerForm.
                FormViewProjectTotals frmProjTotals = new FormViewProjectTotals();
                frmProjTotals.CallerForm = this;

                CurrentHelpID = (int)JobTrackingHelp.HELP.EDITTIMEPUNCHES;
                frmProjTotals.OnLoadForm();

                panelSupport.Controls.Clear();
                panelSupport.Controls.Add(frmProjTotals.panel1);
                // With panelSupport at 784 by 859 this gives 772 by 712.
                frmProjTotals.panel1.Size = new System.Drawing.Size(this.panelSupport.Size.Width - 12, this.panelSupport.Height - 147);
                panelSupport.Refresh();
            }
            catch (Exception Ex)
            {
                PelmeviaMisc.HandleException(Ex, false);
            }
        }

        /// <summary>
        /// The caller supplies an already built totals form. CallerForm is not set on it here.
        /// </summary>
        public void OnClickViewEmployeeTotals(FormViewJobEmployeeTotals fEmpTotals, object sender, System.EventArgs e)
        {
            try
            {
                // Apart from using the supplied form and not setting CallerForm, this runs the
                // same steps as the overload that builds its own form.
                OnLeaveDataForm();

                // The sender is still cast to a TaskItem, so callers must pass a task item or
                // null.
                OnSelectTaskItem((XPExplorerBar.TaskItem)sender);

                CurrentHelpID = (int)JobTrackingHelp.HELP.VIEWEMPLOYEETOTALS;
                fEmpTotals.OnFormLoad();

                panelSupport.Controls.Clear();
                panelSupport.Controls.Add(fEmpTotals.panel1);
                // With panelSupport at 784 by 859 this gives 764 by 712.
                fEmpTotals.panel1.Size = new System.Drawing.Size(this.panelSupport.Size.Width - 20, this.panelSupport.Height - 147);
                panelSupport.Refresh();
            }
            catch (Exception Ex)
            {
                PelmeviaMisc.HandleException(Ex, false);
            }
        }

        public void OnClickViewDaysInError(object sender, System.EventArgs e)
        {
            try
            {
                OnLeaveDataForm();

                OnSelectTaskItem((XPExplorerBar.TaskItem)sender);
                FormViewDaysInError frmDailyEmp = new FormViewDaysInError();
                frmDailyEmp.CallerForm = this;

                CurrentHelpID = (int)JobTrackingHelp.HELP.VIEWDAYSINERROR;
                frmDailyEmp.OnLoadForm();

                panelSupport.Controls.Clear();
                panelSupport.Controls.Add(frmDailyEmp.panel1);
                // With panelSupport at 784 by 859 this gives 772 by 712, the same as the punches
                // view.
                frmDailyEmp.panel1.Size = new System.Drawing.Size(this.panelSupport.Size.Width - 12, this.panelSupport.Height - 147);
                panelSupport.Refresh();
            }
            catch (Exception Ex)
            {
                PelmeviaMisc.HandleException(Ex, false);
            }
        }

        /// <summary>
        /// This overload is the one wired to the task item's Click, and it builds a new totals form
        /// on every click.
        /// </summary>
        public void OnClickViewEmployeeTotals(object sender, System.EventArgs e)
        {
            try
            {
                OnLeaveDataForm();

                OnSelectTaskItem((XPExplorerBar.TaskItem)sender);
                FormViewJobEmployeeTotals frmDailyEmp = new FormViewJobEmployeeTotals();
                frmDailyEmp.CallerForm = this;

                CurrentHelpID = (int)JobTrackingHelp.HELP.VIEWEMPLOYEETOTALS;
                frmDailyEmp.OnFormLoad();

                panelSupport.Controls.Clear();
                panelSupport.Controls.Add(frmDailyEmp.panel1);
                frmDailyEmp.panel1.Size = new System.Drawing.Size(this.panelSupport.Size.Width - 20, this.panelSupport.Height - 147);
                panelSupport.Refresh();
            }
            catch (Exception Ex)
            {
                PelmeviaMisc.HandleException(Ex, false);
            }
        }

        /// <summary>
        /// OnClickClose runs first, so the previous view is gone and its highlight is reset. The
        /// backup item then stays highlighted while the modal dialog is open, and the closing call
        /// returns to the tutor view.
        /// </summary>
        public void OnClickBackupDatabase(object sender, System.EventArgs e)
        {
            try
            {
                // OnLeaveDataForm runs before OnClickClose, so a dirty form is handled while it is
                // still on screen, before the panel is cleared.
                OnLeaveDataForm();

                OnClickClose();
                OnSelectTaskItem((XPExplorerBar.TaskItem)sender);

                BackupDlg dlg = new BackupDlg(BackupDlg.DialogType.Backup);
                // ShowDialog blocks until the backup dialog closes, and only then does the view
                // return to the tutor page.
                dlg.ShowDialog();


                OnClickClose();
            }
            catch (Exception Ex)
            {
                PelmeviaMisc.HandleException(Ex, false);
            }
        }

        private void OnClickRestoreDatabase(object sender, System.EventArgs e)
        {
            try
            {
                // Uses the same leave, close and highlight order as the backup handler before it
                // checks connections.
                OnLeaveDataForm();

                OnClickClose();
                OnSelectTaskItem((XPExplorerBar.TaskItem)sender);
                // The restore goes ahead only when GetConnectionCount returns 0 or 1. Otherwise a
                // warning is shown and the tutor view comes back.
                if (WtSpWho.GetConnectionCount() > 1)
                {
                    MessageBox.Show(WtLanguageStrings.MESSAGE_RESTORE_NOT_ALLOWED_MULTIPLEUSERSCONNECTED,
                        WtLanguageStrings.JOBTRACKING_PRODUCT_NAME,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    OnClickClose();
                    return;

                }
                // Reached only when the connection count is 0 or 1; the dialog is then opened in
                // restore mode.
                BackupDlg dlg = new BackupDlg(BackupDlg.DialogType.Restore);
                dlg.ShowDialog();

                OnClickClose();
            }
            catch (Exception Ex)
            {
                PelmeviaMisc.HandleException(Ex, false);
            }
        }
        private void OnClickExport(object sender, System.EventArgs e)
        {
            try
            {
                OnLeaveDataForm();

                OnSelectTaskItem((XPExplorerBar.TaskItem)sender);
                FormExportData frmExportData = new FormExportData();

                CurrentHelpID = (int)JobTrackingHelp.HELP.EXPORTDATA;
                // The export view is loaded before it is placed and sized, as the discrepancy view
                // is.
                frmExportData.OnFormLoad();

                panelSupport.Controls.Clear();
                panelSupport.Controls.Add(frmExportData.panel1);
                // With panelSupport at 784 by 859 this gives 764 by 712.
                frmExportData.panel1.Size = new System.Drawing.Size(this.panelSupport.Size.Width - 20, this.panelSupport.Height - 147);
                panelSupport.Refresh();
            }
            catch (Exception Ex)
            {
                PelmeviaMisc.HandleException(Ex, false);
            }
        }

        private void OnClickImport(object sender, System.EventArgs e)
        {
            try
            {
                OnLeaveDataForm();

                OnSelectTaskItem((XPExplorerBar.TaskItem)sender);
                // Mirrors the export handler, with the import form and help topic.
                FormImportData frmImportData = new FormImportData();

                CurrentHelpID = (int)JobTrackingHelp.HELP.IMPORTDATA;
                frmImportData.OnFormLoad();

                panelSupport.Controls.Clear();
                panelSupport.Controls.Add(frmImportData.panel1);
                frmImportData.panel1.Size = new System.Drawing.Size(this.panelSupport.Size.Width - 20, this.panelSupport.Height - 147);
                panelSupport.Refresh();
            }
            catch (Exception Ex)
            {
                PelmeviaMisc.HandleException(Ex, false);
            }
        }

        /// <summary>
        /// Keys are filtered here before normal dialog handling. Escape is always consumed. F1
        /// opens the topic for CurrentHelpID only when it is above zero. Enter, and any key not
        /// consumed, goes on to the base class.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            bool bProcessed = false;
            if (m_bProcessKeys)
            {
                // TabOrEnter takes keyData by ref, so the checks below see the key as it may have
                // been rewritten, not necessarily the key that was pressed.
                UIHelpers.TabOrEnter(this.Controls, ref keyData);

                // Escape is marked processed, so the base class never sees it and cannot apply a
                // CancelButton or close anything from it.
                if (keyData == Keys.Escape)
                {
                    bProcessed = true;
                }
                else if (keyData == Keys.F1)
                {
                    bProcessed = true;
                    // Zero or the default -1 means no topic, so F1 is still consumed but shows
                    // nothing.
                    if (CurrentHelpID > 0)
                    {
                        PelmeviaHelp.ShowHelpTopic((int)CurrentHelpID);
                    }
                }
                else if (keyData == Keys.Enter)
                {
                    // Enter is left unprocessed so the base class handles it, for example through
                    // an AcceptButton.
                    bProcessed = false;
                }
            }

            if (!bProcessed)
            {
                //prevent this event from being called again from within itself
                m_bProcessKeys = false;
                // The flag is cleared only for the length of the base call. While it is false, any
                // nested call skips the filtering above and goes straight to the base class.
                bProcessed = base.ProcessDialogKey(keyData);
                m_bProcessKeys = true;
            }
            // True tells Windows Forms the key was handled and stops further processing of it.
            return bProcessed;

        }
        /// <summary>
        /// The item currently shown as selected, or null when the tutor view is shown.
        /// </summary>
        private XPExplorerBar.TaskItem m_oldSelection = null;

        /// <summary>
        /// Highlights the chosen item and puts its text in the title. The previously chosen item is
        /// reset to the captured original colour and a regular font, but only when the selection
        /// actually changes. Passing null clears the title suffix and leaves no item marked.
        /// </summary>
        private void OnSelectTaskItem(XPExplorerBar.TaskItem ti)
        {
            try
            {
                // This sets the colour for data views. OnClickClose sets white again after calling
                // here, for the tutor view.
                this.panelSupport.BackColor = SystemColors.Control;
                if (ti != null)
                {
                    // AddLight works from the item's current back colour, and the captured
                    // original colour is what undoes it when another item is chosen.
                    ti.BackColor = WtColorUtils.AddLight(ti.BackColor, 5, 10);
                    ti.Font = new Font(this.Font.FontFamily, this.Font.Size, FontStyle.Bold);
                    this.Text = WtLanguageStrings.JOBTRACKING_PRODUCT_NAME + " - " + ti.Text;
                }
                else
                {
                    this.Text = WtLanguageStrings.JOBTRACKING_PRODUCT_NAME;
                }
                // When the same item is chosen again it is not reset, so it keeps its bold font.
                if ((m_oldSelection != null) && (m_oldSelection != ti))
                {
                    m_oldSelection.BackColor = m_ColorTaskItemOriginal;
                    m_oldSelection.Font = new Font(this.Font.FontFamily, this.Font.Size, FontStyle.Regular);
                }
                // Records the new selection, or null, so the next call knows which item to reset.
                this.m_oldSelection = ti;
            }
            catch (Exception Ex)
            {
                PelmeviaMisc.HandleException(Ex, false);
            }
        }

        /// <summary>
        /// Wired to the File menu's Click. The sender is cast to a menu item, and a sender of
        /// another type throws into HandleException.
        /// </summary>
        private void menuClickHandler(object sender, System.EventArgs e)
        {
            try
            {
                WtMenu menu = (WtMenu)sender;
            }
            catch (Exception Ex)
            {
                PelmeviaMisc.HandleException(Ex, false);
            }
        }

        private void panelSupport_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        /// <summary>
        /// The form is hidden during the new login and shown again only if that login succeeds.
        /// </summary>
        private void menuFileLogout_Click(object sender, System.EventArgs e)
        {
            // Clears the view and runs the leave handling while the form is still visible.
            OnClickClose();
            this.Hide();
            // Reuses the startup path, so language strings, images, report names, colours and
            // admin visibility are rebuilt for the new user.
            OnLoadForm();
        }

        private void menuFileExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void menuToolsOptions_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show("**Options");
        }

        private void menuHelpAbout_Click(object sender, System.EventArgs e)
        {
            // Shown modally with this form as owner, so the main window is blocked until the
            // dialog closes.
            Pelmevia.PelmeviaTime.Shared.DialogAbout about = new Pelmevia.PelmeviaTime.Shared.DialogAbout(Pelmevia.PelmeviaTime.Shared.DialogAbout.CallingForm.JobCosting);
            about.ShowDialog(this);
        }

        private void contextMenu1_Option1_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show("**Context one click");
        }

        private void contextMenu1_Option2_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show("**Context two click");
        }

        private void reportListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void ReportMenuItem1_Click(object sender, System.EventArgs e)
        {

        }

        private void reportListBox_DoubleClick(object sender, System.EventArgs e)
        {
            // Double-clicking opens the selected report directly and does not change its
            // RptShowDialog flag.
            OpenReport();
        }


        /// <summary>
        /// The report file is the executable's folder plus "Reports\" plus the list text plus
        /// ".rpt". For Tool.exe in folder F and the report Weekly, that is F\Reports\Weekly.rpt. If
        /// the executable path has no backslash, the name is resolved against the current
        /// directory.
        /// </summary>
        private void OpenReport()
        {
            try
            {
                // SelectedItem is null when nothing is selected; calling ToString on it then
                // throws, and HandleException reports it.
                string sReportName = reportListBox.SelectedItem.ToString();
                string sPath = "";
                // LastIndexOf finds the final separator. For F\Tool.exe, iIndex points at that
                // backslash and Substring keeps F\ with the backslash included.
                int iIndex = Application.ExecutablePath.LastIndexOf(Path.DirectorySeparatorChar);
                if (iIndex != -1)
                {
                    sPath = Application.ExecutablePath.Substring(0, iIndex + 1) + @"Reports\";
                }

                // FileInfo checks whether the file exists without opening it, so a missing report
                // is reported before the viewer is created.
                FileInfo fInfo = new FileInfo(sPath + sReportName + ".rpt");
                if (!fInfo.Exists)
                {
                    // The message includes the full path that was tried, so the user can see where
                    // the file was expected.
                    MessageBox.Show(WtLanguageStrings.FORM_JOBCOSTING_MSG_SELECTED_REPORT_DOESNTEXIST + "\n" + sPath + sReportName + ".rpt",
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                MiviTor.ShowReport objRptViewer = new MiviTor.ShowReport();
                objRptViewer.ShowFilterCheckBox = true;

                // The viewer's server, database and login settings are copied from the startup
                // packet, so the report runs against the same database as the application.
                objRptViewer.Server = global::PelmeviaTime.Members.m_StartupPacket.sDatabaseServer;
                objRptViewer.Database = global::PelmeviaTime.Members.m_StartupPacket.sDatabaseName;
                objRptViewer.User = global::PelmeviaTime.Members.m_StartupPacket.sDatabaseUser;
                objRptViewer.Password = global::PelmeviaTime.Members.m_StartupPacket.sDatbasePassword;

                objRptViewer.ShowReportViewer(sPath + sReportName + ".rpt");
            }
            catch (Exception Ex)
            {
                PelmeviaMisc.HandleException(Ex, false);
            }
        }

        /// <summary>
        /// The RptShowDialog flag is stored on the report_names row whose rpt_name matches the
        /// selection. OpenReport runs whether or not that update succeeds.
        /// </summary>
        private void ReportMenuItem3_Click(object sender, System.EventArgs e)
        {
            try
            {
                WtReportNames names = new WtReportNames();
                // ClearKeys followed by AddKeyField makes rpt_name the only key, so Update
                // addresses the row by report name.
                names.ClearKeys();
                names.AddKeyField("rpt_name");
                names.RptName = reportListBox.SelectedItem.ToString();
                names.RptShowDialog = false;
                names.Update();
            }
            catch (Exception)
            {
            }
            OpenReport();
        }

        /// <summary>
        /// Same as Open Report, except the flag is stored as true.
        /// </summary>
        private void ReportMenuItem4_Click(object sender, System.EventArgs e)
        {
            try
            {
                WtReportNames names = new WtReportNames();
                // Uses the same key setup as Open Report; only the stored flag differs.
                names.ClearKeys();
                names.AddKeyField("rpt_name");
                names.RptName = reportListBox.SelectedItem.ToString();
                names.RptShowDialog = true;
                names.Update();
            }
            catch (Exception)
            {
            }
            OpenReport();
        }

        /// <summary>
        /// The first context item is disabled and only shows the selected report's name. When
        /// nothing is selected it keeps its previous text.
        /// </summary>
        private void ReportContextMenu_Popup(object sender, System.EventArgs e)
        {
            if (reportListBox.SelectedItem != null)
                ReportMenuItem1.Text = reportListBox.SelectedItem.ToString();
        }



        private void menuItemHelpContents_Click(object sender, System.EventArgs e)
        {
            Pelmevia.Utility.PelmeviaHelp.ShowHelpTableOfContents(panelSupport);
        }


        private void menuItemHelpIndex_Click(object sender, System.EventArgs e)
        {
            Pelmevia.Utility.PelmeviaHelp.ShowHelpIndex(panelSupport);
        }

        private void menuItemHelpSearch_Click(object sender, System.EventArgs e)
        {
            Pelmevia.Utility.PelmeviaHelp.ShowHelpSearch(panelSupport);
        }

        /// <summary>
        /// The existence check and the launch both use a relative name, so clocksetup.exe is looked
        /// up in the current directory, not in the executable's folder.
        /// </summary>
        private void menuItemManageClocks_Click(object sender, System.EventArgs e)
        {
            try
            {
                FileInfo fInfo = new FileInfo("clocksetup.exe");
                if (fInfo.Exists)
                {
                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    p.StartInfo.FileName = "clocksetup.exe";
                    // Process.Start with only a file name launches clocksetup.exe and returns
                    // without waiting for it to exit.
                    p.Start();
                }
                else
                {
                    MessageBox.Show(PelviRix.WtLanguageStrings.FORM_JOBCOSTING_MSG_CLOCKSETUPNOTFOUND,
                        WtLanguageStrings.JOBTRACKING_PRODUCT_NAME,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception Ex)
            {
                PelmeviaMisc.HandleException(Ex, false);
            }
        }

        /// <summary>
        /// Runs the punch rules from the debug menu, which Load hides. The wait cursor is reset in
        /// finally, even when processing throws.
        /// </summary>
        private void menuItem3_Click(object sender, System.EventArgs e)
        {
            try
            {
                try
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    PunchDataRules punchrules = new PunchDataRules();
                    // ProcessNewPunches runs on the UI thread, so the window does not respond
                    // until it returns.
                    punchrules.ProcessNewPunches();
                }
                catch (Exception Ex)
                {
                    // The inner catch reports the error, and the outer finally restores the cursor
                    // afterwards.
                    PelmeviaMisc.HandleException(Ex, false);
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }

        }

    }
}
