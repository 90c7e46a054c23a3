/*
 * Holds report settings on an instance: server, database, credentials, ten formula filter strings,
 * a parameter table and a filter-checkbox flag. ShowReportViewer hands these settings to a
 * ReportViewer form, first asking for an .rpt file if no name was given. The settings are read
 * only at that moment, so they must be set before the call. The two static methods work on a
 * loaded Crystal ReportDocument instead: SetConnectionInfo gives every table of one report the
 * same logon and rewrites dotted table locations to the chosen database, and
 * SetConnectionInfo4SubReports runs it on each subreport. InitializeDatabase builds a connection
 * string from the same instance settings for the DataAccess connection manager.
 */
using System;
using System.Data.Common;
using System.Collections;
using System.Windows.Forms;
using System.IO;

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;


namespace Pelmevia.MiviTor
{
    /// <summary>
    /// Created with the empty constructor and configured through properties; every field has a
    /// non-null default, so an unset property passes an empty string or an empty table to the
    /// viewer.
    /// </summary>
    public class ShowReport
    {
        /// <summary>
        /// Copied to the viewer's ShowFilter; true unless changed.
        /// </summary>
        public bool ShowFilterCheckBox
        {
            set
            {
                m_bShowFilterCheckBox = value;
            }
            get
            {
                return m_bShowFilterCheckBox;
            }
        }
        public string User
        {
            set
            {
                m_strUser = value;
            }
            get
            {
                return m_strUser;
            }
        }
        public string Password
        {
            set
            {
                m_strPassword = value;
            }
            get
            {
                return m_strPassword;
            }
        }
        public string Database
        {
            set
            {
                m_strDatabase = value;
            }
            get
            {
                return m_strDatabase;
            }
        }
        public string Server
        {
            set
            {
                m_strServer = value;
            }
            get
            {
                return m_strServer;
            }
        }
        /// <summary>
        /// FormulaFilter0 to FormulaFilter9 are opaque strings here: ShowReportViewer copies each
        /// to the viewer property of the same number without checking or combining them.
        /// </summary>
        public string FormulaFilter0
        {
            set
            {
                m_strFormulaFilter0 = value;
            }
            get
            {
                return m_strFormulaFilter0;
            }
        }
        public string FormulaFilter1
        {
            set
            {
                m_strFormulaFilter1 = value;
            }
            get
            {
                return m_strFormulaFilter1;
            }
        }
        public string FormulaFilter2
        {
            set
            {
                m_strFormulaFilter2 = value;
            }
            get
            {
                return m_strFormulaFilter2;
            }
        }
        public string FormulaFilter3
        {
            set
            {
                m_strFormulaFilter3 = value;
            }
            get
            {
                return m_strFormulaFilter3;
            }
        }
        public string FormulaFilter4
        {
            set
            {
                m_strFormulaFilter4 = value;
            }
            get
            {
                return m_strFormulaFilter4;
            }
        }
        public string FormulaFilter5
        {
            set
            {
                m_strFormulaFilter5 = value;
            }
            get
            {
                return m_strFormulaFilter5;
            }
        }
        public string FormulaFilter6
        {
            set
            {
                m_strFormulaFilter6 = value;
            }
            get
            {
                return m_strFormulaFilter6;
            }
        }
        public string FormulaFilter7
        {
            set
            {
                m_strFormulaFilter7 = value;
            }
            get
            {
                return m_strFormulaFilter7;
            }
        }
        public string FormulaFilter8
        {
            set
            {
                m_strFormulaFilter8 = value;
            }
            get
            {
                return m_strFormulaFilter8;
            }
        }
        public string FormulaFilter9
        {
            set
            {
                m_strFormulaFilter9 = value;
            }
            get
            {
                return m_strFormulaFilter9;
            }
        }
        /// <summary>
        /// The table object itself is handed to the viewer, so entries added through this getter
        /// are seen by the next viewer; assigning null replaces the default empty table, and null
        /// is then passed on.
        /// </summary>
        public Hashtable ReportParameters
        {
            set
            {
                m_htParameters = value;
            }
            get
            {
                return m_htParameters;
            }
        }
    
        private bool m_bShowFilterCheckBox = true;


        private string m_strUser = "";
        private string m_strPassword = "";
        private string m_strDatabase = "";
        private string m_strServer = "";
        /// <summary>
        /// No property sets this field, so on an instance it stays "NO"; it is forwarded to the
        /// viewer and compared with "YES" in InitializeDatabase.
        /// </summary>
        private string m_strIntegrated = "NO";


        private string m_strFormulaFilter0 = "";
        private string m_strFormulaFilter1 = "";
        private string m_strFormulaFilter2 = "";
        private string m_strFormulaFilter3 = "";
        private string m_strFormulaFilter4 = "";
        private string m_strFormulaFilter5 = "";
        private string m_strFormulaFilter6 = "";
        private string m_strFormulaFilter7 = "";
        private string m_strFormulaFilter8 = "";
        private string m_strFormulaFilter9 = "";

        private Hashtable m_htParameters = new Hashtable();



        public ShowReport()
        {
        }

        /// <summary>
        /// An empty name opens a file picker, and the chosen or given file is shown only if it
        /// exists; otherwise the method returns without a message. Any exception raised while
        /// browsing, building or showing the viewer is caught and reported in a message box, so
        /// callers never see it.
        /// </summary>
        public void ShowReportViewer(string sReportFileName)
        {
            try
            {
                // Only the exact empty string triggers browsing; a null name skips this block and
                // fails at the Length check below, landing in the catch.
                if (sReportFileName == "")
                {
                    OpenFileDialog fileDlg = new OpenFileDialog();
                    fileDlg.CheckFileExists = true;
                    fileDlg.CheckPathExists = true;
                    fileDlg.DefaultExt = ".rpt";
                    fileDlg.Filter = PelviRix.WtLanguageStrings.DIALOG_REPORTS_FILTER;
                    fileDlg.Title = "Browse";
                    
                    DialogResult dr = fileDlg.ShowDialog();

                    // Cancelling the dialog leaves the name empty, which the length test below
                    // turns into a silent return.
                    if (dr == DialogResult.OK)
                    {
                        sReportFileName = fileDlg.FileName;
                    }
                    else
                    {
                        sReportFileName = "";
                    }

                }


                if (sReportFileName.Length > 0)
                {
                    FileInfo fInfo = new FileInfo(sReportFileName);

                    // A path that does not exist, such as a file removed after it was picked, is
                    // ignored without notice.
                    if (fInfo.Exists)
                    {

                        // The wait cursor covers construction and loading of the viewer form; it
                        // is reset to the default once the modal dialog returns.
                        Cursor.Current = Cursors.WaitCursor;

                        Pelmevia.MiviTor.ReportViewer oViewer = new ReportViewer();

                        // Every setting is copied before ShowDialog, because the dialog blocks and
                        // the viewer only works with what it was given here.
                        oViewer.ReportSource = sReportFileName;
                        oViewer.ShowFilter = m_bShowFilterCheckBox;
                        oViewer.User = m_strUser;
                        oViewer.Password = m_strPassword;
                        oViewer.Database = m_strDatabase;
                        oViewer.Server = m_strServer;
                        oViewer.Integrated = m_strIntegrated;
                        oViewer.ReportParameters = this.ReportParameters;
                        oViewer.FormulaFilter0 = m_strFormulaFilter0;
                        oViewer.FormulaFilter1 = m_strFormulaFilter1;
                        oViewer.FormulaFilter2 = m_strFormulaFilter2;
                        oViewer.FormulaFilter3 = m_strFormulaFilter3;
                        oViewer.FormulaFilter4 = m_strFormulaFilter4;
                        oViewer.FormulaFilter5 = m_strFormulaFilter5;
                        oViewer.FormulaFilter6 = m_strFormulaFilter6;
                        oViewer.FormulaFilter7 = m_strFormulaFilter7;
                        oViewer.FormulaFilter8 = m_strFormulaFilter8;
                        oViewer.FormulaFilter9 = m_strFormulaFilter9;
                        // ShowDialog blocks until the user closes the viewer; Close and Dispose
                        // then release the form, since a form shown modally is hidden rather than
                        // disposed when closed.
                        oViewer.ShowDialog();
                        oViewer.Close();
                        oViewer.Dispose();

                        Cursor.Current = Cursors.Default;

                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown; the stack trace and inner exceptions are
                // dropped.
                MessageBox.Show("Show Report viewer exception: " + ex.Message);
            }

        }


        /// <summary>
        /// Builds a connection string from this instance's server and credentials for
        /// Pelmevia.DataAccess.WtDbConnectionMgr, then switches its database if one was set.
        /// </summary>
        private void InitializeDatabase()
        {
            DbConnectionStringBuilder constr = new DbConnectionStringBuilder();
            constr["data source"] = m_strServer;
            // The catalog is always master; the target database is applied separately below
            // through DatabaseName, and only when it is non-empty.
            constr["initial catalog"] = "master";
            constr["persist security info"] = "False";
            constr["workstation id"] = "Pelmevia Technologies";
            constr["packet size"] = "4096";


            // String.Equals is ordinal and case-sensitive, so only "YES" selects SSPI; with the
            // default "NO" the user id and pwd keys are written even when they are empty strings.
            if (m_strIntegrated.Equals("YES"))
            {
                constr["Integrated Security"] = "SSPI";
            }
            else
            {
                constr["user id"] = m_strUser;
                constr["pwd"] = m_strPassword;
            }

            // Assigned to a static member of the connection manager, not to an instance.
            Pelmevia.DataAccess.WtDbConnectionMgr.ConnectionString = constr.ConnectionString;

            if (m_strDatabase.Length > 0)
            {
                Pelmevia.DataAccess.WtDbConnectionMgr.DatabaseName = m_strDatabase;
            }
        }




        /// <summary>
        /// Points every table of one loaded report at the given server, database and credentials.
        /// No exception escapes: failures while setting a location are retried, and anything else
        /// is swallowed by the outer catch.
        /// </summary>
        public static void SetConnectionInfo(ReportDocument Report, string m_strServer, string m_strDatabase, string m_strUser, string m_strPassword, string m_strIntegrated)
        {
            TableLogOnInfo crTableLogOnInfo = new TableLogOnInfo();

            try
            {
                bool bReTrySet = false;
                int iRetryCount = 0;




                // Each round does a forward pass over the tables and, if any Location assignment
                // failed, a reverse pass; the loop repeats only when the reverse pass also failed,
                // for at most three rounds. Trace: in round 1 forward fails and reverse fails, the
                // count is 1 so round 2 runs; if round 3's reverse pass still fails, the count of
                // 3 stops the loop.
                do
                {
                    bReTrySet = false;
                    iRetryCount += 1;
                    for (int i = 0; i < Report.Database.Tables.Count; i++)
                    {
                        crTableLogOnInfo = Report.Database.Tables[i].LogOnInfo;

                        ConnectionInfo crConnectionInfo = crTableLogOnInfo.ConnectionInfo;
                        crConnectionInfo.DatabaseName = m_strDatabase;
                        crConnectionInfo.ServerName = m_strServer;
                        crConnectionInfo.UserID = m_strUser;
                        crConnectionInfo.Password = m_strPassword;
                        crTableLogOnInfo.TableName = Report.Database.Tables[i].Name;
                        Report.Database.Tables[i].ApplyLogOnInfo(crTableLogOnInfo);
                        try
                        {
                            // A dot after the first character marks a qualified name, and only its
                            // last segment is kept. Example: database " Sales " and location
                            // "OldDb.dbo.Orders" give "Sales.dbo.Orders". A name with no dot, or
                            // one starting with a dot, goes to the else branch.
                            if (Report.Database.Tables[i].Location.IndexOf(".") > 0)
                            {
                                Report.Database.Tables[i].Location = m_strDatabase.Trim() + ".dbo." + Report.Database.Tables[i].Location.Substring(Report.Database.Tables[i].Location.LastIndexOf(".") + 1);
                            }
                            else
                            {
                                // Reassigning the unchanged location still goes through the
                                // Location setter inside the try, so a failure there also flags a
                                // retry.
                                Report.Database.Tables[i].Location = Report.Database.Tables[i].Location;
                            }
                        }
                        catch (System.Exception)
                        {
                            // A failure on one table does not stop the pass; the remaining tables
                            // are still processed, and the flag only records that a reverse pass
                            // is needed.
                            bReTrySet = true;
                        }
                      
                    }


                    if (bReTrySet)
                    {
                        // Cleared first, so that only failures in the reverse pass decide whether
                        // another round runs.
                        bReTrySet = !bReTrySet;

                        // Same steps as the forward pass, walking from the last table to the
                        // first.
                        for (int p = Report.Database.Tables.Count - 1; p >= 0; p--)
                        {
                            crTableLogOnInfo = Report.Database.Tables[p].LogOnInfo;

                            ConnectionInfo crConnectionInfo = crTableLogOnInfo.ConnectionInfo;
                            crConnectionInfo.DatabaseName = m_strDatabase;
                            crConnectionInfo.ServerName = m_strServer;
                            crConnectionInfo.UserID = m_strUser;
                            crConnectionInfo.Password = m_strPassword;
                            crTableLogOnInfo.TableName = Report.Database.Tables[p].Name;
                            Report.Database.Tables[p].ApplyLogOnInfo(crTableLogOnInfo);
                            try
                            {
                                if (Report.Database.Tables[p].Location.IndexOf(".") > 0)
                                {
                                    Report.Database.Tables[p].Location = m_strDatabase.Trim() + ".dbo." + Report.Database.Tables[p].Location.Substring(Report.Database.Tables[p].Location.LastIndexOf(".") + 1);
                                }
                                else
                                {
                                    Report.Database.Tables[p].Location = Report.Database.Tables[p].Location;
                                }
                            }
                            catch (System.Exception)
                            {
                                bReTrySet = true;
                            }
                        }

                    }




                } while (iRetryCount < 3 && bReTrySet != false);
            }
            catch (System.Exception)
            {
            }
            finally
            {
               
                
                for (int i = Report.Database.Tables.Count - 1; i >= 0 ; i--)
                {
                    crTableLogOnInfo = Report.Database.Tables[i].LogOnInfo;

                    ConnectionInfo crConnectionInfo = crTableLogOnInfo.ConnectionInfo;


                }
            }
        }


     
        /// <summary>
        /// Opens each subreport placed in any section of the report and runs SetConnectionInfo on
        /// it with the same values; the main report's own tables are not changed here.
        /// </summary>
        public static void SetConnectionInfo4SubReports(ReportDocument crReport, string m_strServer, string m_strDatabase, string m_strUser, string m_strPassword, string m_strIntegrated)
        {
            CrystalDecisions.CrystalReports.Engine.Section oSection;
            ReportObject oReportObject;
            SubreportObject oSubReport;

            string sSubReportName = "";
            ReportDocument oSubReportDocument = new ReportDocument();

            for (int i = 0; i < crReport.ReportDefinition.Sections.Count; i++)
            {
                oSection = crReport.ReportDefinition.Sections[i];

                for (int j = 0; j < oSection.ReportObjects.Count; j++)
                {
                    oReportObject = oSection.ReportObjects[j];
                    // Only objects of kind SubreportObject are cast; other report objects are
                    // skipped, and a report with no subreports ends both loops without any call.
                    if (oReportObject.Kind == ReportObjectKind.SubreportObject)
                    {
                        oSubReport = (SubreportObject)oReportObject;
                        sSubReportName = oSubReport.SubreportName;
                        // OpenSubreport looks the subreport up by the name stored on its
                        // placeholder object.
                        oSubReportDocument = crReport.OpenSubreport(sSubReportName);

                        SetConnectionInfo(oSubReportDocument, m_strServer, m_strDatabase, m_strUser, m_strPassword, m_strIntegrated);
                    }
                }
            }
        }
    }


}
