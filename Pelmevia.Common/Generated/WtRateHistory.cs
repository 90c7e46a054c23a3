/*
 * Wraps one rate_history row. The constructor names the table and six columns for the base record,
 * and five properties read and write their columns by name.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table rate_history.</summary>
    public class WtRateHistory : WtDbRecord<WtRateHistory>
    {
        /// <summary>
        /// Only rate_id carries a suffix, :i, and no property here reads it; how the suffix is
        /// treated is decided by the base record.
        /// </summary>
        public WtRateHistory() : base("rate_history", "rate_id:i,emp_key,rate,rate_effective_date,date_updated,record_status") { }

        public int EmpKey { get { return (int)Get("emp_key"); } set { Set("emp_key", value); } }
        public decimal Rate { get { return (decimal)Get("rate"); } set { Set("rate", value); } }
        public DateTime RateEffectiveDate { get { return (DateTime)Get("rate_effective_date"); } set { Set("rate_effective_date", value); } }
        public DateTime DateUpdated { get { return (DateTime)Get("date_updated"); } set { Set("date_updated", value); } }
        public int RecordStatus { get { return (int)Get("record_status"); } set { Set("record_status", value); } }
    }
}
