/*
 * Maps one report_filters row, a report id, a filter index and two filter names, onto typed
 * properties that read and write each column by name through the base record.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table report_filters.</summary>
    public class WtReportFilters : WtDbRecord<WtReportFilters>
    {
        public WtReportFilters() : base("report_filters", "rpt_id,rpt_filter_index,rpt_filter_name,rpt_filter_name_show") { }

        public int RptId { get { return (int)Get("rpt_id"); } set { Set("rpt_id", value); } }
        public int RptFilterIndex { get { return (int)Get("rpt_filter_index"); } set { Set("rpt_filter_index", value); } }
        public string RptFilterName { get { return (string)Get("rpt_filter_name"); } set { Set("rpt_filter_name", value); } }
        public string RptFilterNameShow { get { return (string)Get("rpt_filter_name_show"); } set { Set("rpt_filter_name_show", value); } }
    }
}
