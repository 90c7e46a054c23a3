/*
 * Represents one totalsweek row with nineteen columns passed to the base record by name, and one
 * typed property for each. Its columns are those of WtTotals without days_in_pay_period, pay_type,
 * total_type and pay_rate. The shared properties carry the same names and casts, so values can be
 * copied across the two classes one property at a time.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table totalsweek.</summary>
    public class WtTotalsWeek : WtDbRecord<WtTotalsWeek>
    {
        /// <summary>
        /// The names in this list have to match the strings the properties below pass to Get and
        /// Set, since the list and the properties are tied only by that text.
        /// </summary>
        public WtTotalsWeek() : base("totalsweek",
            "emp_key,first_day,regular,ot,ot2,raw,ca_plus,auto_deduct,absence_paid," +
            "absence_paid_included,absence_unpaid,days_worked,days_time,ot_calc_method,pay_regular," +
            "pay_overtime,pay_overtime2,last_updated,record_status") { }

        public int EmpKey { get { return (int)Get("emp_key"); } set { Set("emp_key", value); } }
        public DateTime FirstDay { get { return (DateTime)Get("first_day"); } set { Set("first_day", value); } }
        public int Regular { get { return (int)Get("regular"); } set { Set("regular", value); } }
        public int Ot { get { return (int)Get("ot"); } set { Set("ot", value); } }
        public int Ot2 { get { return (int)Get("ot2"); } set { Set("ot2", value); } }
        public int Raw { get { return (int)Get("raw"); } set { Set("raw", value); } }
        public int CaPlus { get { return (int)Get("ca_plus"); } set { Set("ca_plus", value); } }
        public int AutoDeduct { get { return (int)Get("auto_deduct"); } set { Set("auto_deduct", value); } }
        public int AbsencePaid { get { return (int)Get("absence_paid"); } set { Set("absence_paid", value); } }
        public int AbsencePaidIncluded { get { return (int)Get("absence_paid_included"); } set { Set("absence_paid_included", value); } }
        public int AbsenceUnpaid { get { return (int)Get("absence_unpaid"); } set { Set("absence_unpaid", value); } }
        public int DaysWorked { get { return (int)Get("days_worked"); } set { Set("days_worked", value); } }
        public int DaysTime { get { return (int)Get("days_time"); } set { Set("days_time", value); } }
        /// <summary>
        /// OtCalcMethod is an int here, as in WtTotals, and no enum names its values.
        /// </summary>
        public int OtCalcMethod { get { return (int)Get("ot_calc_method"); } set { Set("ot_calc_method", value); } }
        /// <summary>
        /// The three pay amounts unbox to decimal; a boxed double fails the cast.
        /// </summary>
        public decimal PayRegular { get { return (decimal)Get("pay_regular"); } set { Set("pay_regular", value); } }
        public decimal PayOvertime { get { return (decimal)Get("pay_overtime"); } set { Set("pay_overtime", value); } }
        public decimal PayOvertime2 { get { return (decimal)Get("pay_overtime2"); } set { Set("pay_overtime2", value); } }
        public DateTime LastUpdated { get { return (DateTime)Get("last_updated"); } set { Set("last_updated", value); } }
        public int RecordStatus { get { return (int)Get("record_status"); } set { Set("record_status", value); } }
    }
}
