using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Pelmevia.Generated;
using Pelmevia.Utility;

namespace Pelmevia.MiviTor
{
	/// <summary>
	/// Shows one report file in the report engine's viewer control, its tables pointed at the
	/// given database. With ShowFilter, the report's filter setup (ReportFilter) comes first when
	/// the report's row in report_names asks for it (rpt_show_dialog); Cancel there closes the
	/// viewer without showing the report. The parameters and formula filters are kept for the
	/// report engine.
	/// </summary>
	public class ReportViewer : System.Windows.Forms.Form
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer;
		private ReportDocument m_Report;

		public string ReportSource;
		public bool ShowFilter;
		public string User = "";
		public string Password = "";
		public string Database = "";
		public string Server = "";
		public string Integrated = "NO";
		public Hashtable ReportParameters = new Hashtable();
		public string FormulaFilter0 = "";
		public string FormulaFilter1 = "";
		public string FormulaFilter2 = "";
		public string FormulaFilter3 = "";
		public string FormulaFilter4 = "";
		public string FormulaFilter5 = "";
		public string FormulaFilter6 = "";
		public string FormulaFilter7 = "";
		public string FormulaFilter8 = "";
		public string FormulaFilter9 = "";

		public ReportViewer()
		{
			this.crystalReportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.SuspendLayout();
			this.crystalReportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.crystalReportViewer.Name = "crystalReportViewer";
			this.ClientSize = new System.Drawing.Size(800, 600);
			this.Controls.Add(this.crystalReportViewer);
			this.Name = "ReportViewer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.ReportViewer_Load);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The report shown, once the viewer has loaded.
		/// </summary>
		public ReportDocument Report
		{
			get { return m_Report; }
		}

		private void ReportViewer_Load(object sender, System.EventArgs e)
		{
			if (PelmeviaMembers.AppIcon != null)
				this.Icon = PelmeviaMembers.AppIcon;

			m_Report = new ReportDocument();
			m_Report.Load(ReportSource);
			ShowReport.SetConnectionInfo(m_Report, Server, Database, User, Password, Integrated);
			ShowReport.SetConnectionInfo4SubReports(m_Report, Server, Database, User, Password, Integrated);
			this.Text = m_Report.Name;

			if (ShowFilter && AsksForFilter(m_Report.Name))
			{
				ReportFilter filter = new ReportFilter();
				filter.ReportSource = ReportSource;
				filter.ReportName = m_Report.Name;
				filter.crReport = m_Report;
				if (filter.ShowDialog(this) != DialogResult.OK)
				{
					this.DialogResult = DialogResult.Cancel;
					return;
				}
			}
			crystalReportViewer.ReportSource = m_Report;
		}

		/// <summary>
		/// Whether the report's row in report_names (by file name) asks for the filter setup.
		/// </summary>
		private static bool AsksForFilter(string sReportFileName)
		{
			try
			{
				WtReportNames names = new WtReportNames();
				names.AddKeyField("rpt_file_name");
				names.RptFileName = sReportFileName;
				return names.Retrieve() && names.RptShowDialog;
			}
			catch (Exception ex)
			{
				PelmeviaLogger.Log(WtLogLevel.Error, "Report names: " + ex.Message);
				return false;
			}
		}
	}
}
