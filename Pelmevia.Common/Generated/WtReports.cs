/*
 * Wraps one reports row, an id, a file name, a name and a group, in typed properties that read and
 * write those four columns by name through the base record's Get and Set.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table reports.</summary>
    public class WtReports : WtDbRecord<WtReports>
    {
        public WtReports() : base("reports", "report_id,report_filename,report_name,report_group") { }

        public int ReportId { get { return (int)Get("report_id"); } set { Set("report_id", value); } }
        public string ReportFilename { get { return (string)Get("report_filename"); } set { Set("report_filename", value); } }
        public string ReportName { get { return (string)Get("report_name"); } set { Set("report_name", value); } }
        public string ReportGroup { get { return (string)Get("report_group"); } set { Set("report_group", value); } }
    }
}
