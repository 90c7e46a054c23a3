/*
 * Represents one report_names row. The constructor hands nine column names to the base record;
 * each getter casts the object Get returns to int, string or bool, and each setter passes its
 * value to Set.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table report_names.</summary>
    public class WtReportNames : WtDbRecord<WtReportNames>
    {
        public WtReportNames() : base("report_names",
            "rpt_id,rpt_name,rpt_default_name,rpt_file_name,rpt_type,rpt_display_order,rpt_filter," +
            "rpt_show_dialog,rpt_tool_tips") { }

        public int RptId { get { return (int)Get("rpt_id"); } set { Set("rpt_id", value); } }
        public string RptName { get { return (string)Get("rpt_name"); } set { Set("rpt_name", value); } }
        public string RptDefaultName { get { return (string)Get("rpt_default_name"); } set { Set("rpt_default_name", value); } }
        public string RptFileName { get { return (string)Get("rpt_file_name"); } set { Set("rpt_file_name", value); } }
        public int RptType { get { return (int)Get("rpt_type"); } set { Set("rpt_type", value); } }
        public int RptDisplayOrder { get { return (int)Get("rpt_display_order"); } set { Set("rpt_display_order", value); } }
        /// <summary>
        /// RptFilter and RptShowDialog unbox to bool, so the stored object must be a boxed bool; a
        /// boxed int such as 1 throws InvalidCastException.
        /// </summary>
        public bool RptFilter { get { return (bool)Get("rpt_filter"); } set { Set("rpt_filter", value); } }
        public bool RptShowDialog { get { return (bool)Get("rpt_show_dialog"); } set { Set("rpt_show_dialog", value); } }
        public string RptToolTips { get { return (string)Get("rpt_tool_tips"); } set { Set("rpt_tool_tips", value); } }
    }
}
