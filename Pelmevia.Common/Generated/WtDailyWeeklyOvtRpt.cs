/*
 * Maps one row of daily_weekly_ovt_rpt: dw_emp, dw_date and dw_payroll_week, the regular and
 * overtime amounts as ints, and dw_ovt_used as text.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table daily_weekly_ovt_rpt.</summary>
    public class WtDailyWeeklyOvtRpt : WtDbRecord<WtDailyWeeklyOvtRpt>
    {
        public WtDailyWeeklyOvtRpt() : base("daily_weekly_ovt_rpt",
            "dw_emp,dw_date,dw_payroll_week,dw_reg_hrs,dw_daily_ovt,dw_daily_ovt2,dw_weekly_ovt," +
            "dw_weekly_ovt2,dw_ovt_used") { }

        public int DwEmp { get { return (int)Get("dw_emp"); } set { Set("dw_emp", value); } }
        public DateTime DwDate { get { return (DateTime)Get("dw_date"); } set { Set("dw_date", value); } }
        public int DwPayrollWeek { get { return (int)Get("dw_payroll_week"); } set { Set("dw_payroll_week", value); } }
        /// <summary>
        /// The amounts are ints; if the database returns a decimal, Convert.ChangeType rounds half
        /// to even, so 7.5 loads as 8 and 6.5 as 6.
        /// </summary>
        public int DwRegHrs { get { return (int)Get("dw_reg_hrs"); } set { Set("dw_reg_hrs", value); } }
        public int DwDailyOvt { get { return (int)Get("dw_daily_ovt"); } set { Set("dw_daily_ovt", value); } }
        public int DwDailyOvt2 { get { return (int)Get("dw_daily_ovt2"); } set { Set("dw_daily_ovt2", value); } }
        public int DwWeeklyOvt { get { return (int)Get("dw_weekly_ovt"); } set { Set("dw_weekly_ovt", value); } }
        public int DwWeeklyOvt2 { get { return (int)Get("dw_weekly_ovt2"); } set { Set("dw_weekly_ovt2", value); } }
        /// <summary>
        /// A NULL dw_ovt_used reads as "", not null.
        /// </summary>
        public string DwOvtUsed { get { return (string)Get("dw_ovt_used"); } set { Set("dw_ovt_used", value); } }
    }
}
