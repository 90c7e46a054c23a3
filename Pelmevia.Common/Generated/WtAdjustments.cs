/*
 * Maps one row of the Adjustments table; with no key set, RetrieveArray reads every row, and
 * Update or Delete throw WT_DBERROR_NO_WHERE_CLAUSE until AddKeyField names one.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table Adjustments.</summary>
    public class WtAdjustments : WtDbRecord<WtAdjustments>
    {
        public WtAdjustments() : base("Adjustments", "emp_key,adj_date,adjust_time,adjustment_type") { }

        public int EmpKey { get { return (int)Get("emp_key"); } set { Set("emp_key", value); } }
        public DateTime AdjDate { get { return (DateTime)Get("adj_date"); } set { Set("adj_date", value); } }
        /// <summary>
        /// adjust_time is a DateTime like adj_date, and each is loaded through
        /// WtSqlResults.ToDateTime.
        /// </summary>
        public DateTime AdjustTime { get { return (DateTime)Get("adjust_time"); } set { Set("adjust_time", value); } }
        public int AdjustmentType { get { return (int)Get("adjustment_type"); } set { Set("adjustment_type", value); } }
    }
}
