// A plain stand-in for the report engine's viewer control (CrystalDecisions.Windows.Forms): it shows
// the name of the report it is given, since no report is rendered.
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : Control
    {
        private object m_ReportSource;

        public CrystalReportViewer()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.Window;
        }

        /// <summary>A ReportDocument or a report file name.</summary>
        public object ReportSource
        {
            get { return m_ReportSource; }
            set { m_ReportSource = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ReportDocument doc = m_ReportSource as ReportDocument;
            string name = doc != null ? doc.Name : m_ReportSource is string ? Path.GetFileNameWithoutExtension((string)m_ReportSource) : "";
            TextRenderer.DrawText(e.Graphics, name, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
