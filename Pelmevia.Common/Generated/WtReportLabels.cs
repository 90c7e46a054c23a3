/*
 * Gives typed access to one report_labels row. The constructor passes the table and its seven
 * columns to the base record, and each property reads or writes one of them by its column name.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table report_labels.</summary>
    public class WtReportLabels : WtDbRecord<WtReportLabels>
    {
        public WtReportLabels() : base("report_labels", "rpt_id,form_id,field,db_field,db_field_report,rpt_label,rpt_label2") { }

        /// <summary>
        /// RptId and FormId are the only int columns. The other five are strings, whose getters
        /// return a stored null as null.
        /// </summary>
        public int RptId { get { return (int)Get("rpt_id"); } set { Set("rpt_id", value); } }
        public int FormId { get { return (int)Get("form_id"); } set { Set("form_id", value); } }
        public string Field { get { return (string)Get("field"); } set { Set("field", value); } }
        public string DbField { get { return (string)Get("db_field"); } set { Set("db_field", value); } }
        public string DbFieldReport { get { return (string)Get("db_field_report"); } set { Set("db_field_report", value); } }
        public string RptLabel { get { return (string)Get("rpt_label"); } set { Set("rpt_label", value); } }
        public string RptLabel2 { get { return (string)Get("rpt_label2"); } set { Set("rpt_label2", value); } }
    }
}
