/*
 * Maps one punch_data row to twelve typed properties over the base record's Get and Set. It also
 * exposes the name of its punch_key column as a constant, so other code can name that column
 * without a literal.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table punch_data.</summary>
    public class WtPunchData : WtDbRecord<WtPunchData>
    {
        /// <summary>
        /// Holds the same text as the string PunchKey passes to Get and Set, so the constant and
        /// the property address one column; renaming one without the other splits them.
        /// </summary>
        public const string sPUNCH_KEY = "punch_key";

        public WtPunchData() : base("punch_data",
            "punch_key,badge_no,punch_timestamp,record_timestamp,in_out,source,job_code,status," +
            "has_error,error_code,job_costing_status,wasptime_status") { }

        public int PunchKey { get { return (int)Get("punch_key"); } set { Set("punch_key", value); } }
        public string BadgeNo { get { return (string)Get("badge_no"); } set { Set("badge_no", value); } }
        public DateTime PunchTimestamp { get { return (DateTime)Get("punch_timestamp"); } set { Set("punch_timestamp", value); } }
        public DateTime RecordTimestamp { get { return (DateTime)Get("record_timestamp"); } set { Set("record_timestamp", value); } }
        /// <summary>
        /// InOut, HasError, ErrorCode and the two status columns are plain ints, and no enum in
        /// this class names their values.
        /// </summary>
        public int InOut { get { return (int)Get("in_out"); } set { Set("in_out", value); } }
        public string Source { get { return (string)Get("source"); } set { Set("source", value); } }
        public string JobCode { get { return (string)Get("job_code"); } set { Set("job_code", value); } }
        public string Status { get { return (string)Get("status"); } set { Set("status", value); } }
        public int HasError { get { return (int)Get("has_error"); } set { Set("has_error", value); } }
        public int ErrorCode { get { return (int)Get("error_code"); } set { Set("error_code", value); } }
        public int JobCostingStatus { get { return (int)Get("job_costing_status"); } set { Set("job_costing_status", value); } }
        public int WasptimeStatus { get { return (int)Get("wasptime_status"); } set { Set("wasptime_status", value); } }
    }
}
