/*
 * Maps one timecards row to typed properties. The constructor gives the base record the table name
 * and twenty column names, and each of the nineteen properties reads or writes one of them by name
 * through Get and Set. The column written tc_ovt3_hrs:i is not read by any property here.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table timecards.</summary>
    public class WtTimecards : WtDbRecord<WtTimecards>
    {
        /// <summary>
        /// Only tc_ovt3_hrs carries the :i suffix; how it is treated is decided by the base record,
        /// not here.
        /// </summary>
        public WtTimecards() : base("timecards",
            "tc_emp,tc_date,tc_reg_hrs,tc_ovt_hrs,tc_ovt2_hrs,tc_ovt3_hrs:i,tc_oth_hrs,tc_other," +
            "tc_other_code,tc_hours,tc_sched_hrs,tc_sched_in,tc_sched_out,tc_ot_override," +
            "tc_ot2_override,tc_changed,tc_errors,tc_dept_id,tc_group,tc_last_changed") { }

        public int TcEmp { get { return (int)Get("tc_emp"); } set { Set("tc_emp", value); } }
        /// <summary>
        /// The getter casts to string, so a DateTime stored under tc_date would throw
        /// InvalidCastException on read.
        /// </summary>
        public string TcDate { get { return (string)Get("tc_date"); } set { Set("tc_date", value); } }
        public int TcRegHrs { get { return (int)Get("tc_reg_hrs"); } set { Set("tc_reg_hrs", value); } }
        public int TcOvtHrs { get { return (int)Get("tc_ovt_hrs"); } set { Set("tc_ovt_hrs", value); } }
        public int TcOvt2Hrs { get { return (int)Get("tc_ovt2_hrs"); } set { Set("tc_ovt2_hrs", value); } }
        public int TcOthHrs { get { return (int)Get("tc_oth_hrs"); } set { Set("tc_oth_hrs", value); } }
        public DateTime TcOther { get { return (DateTime)Get("tc_other"); } set { Set("tc_other", value); } }
        public int TcOtherCode { get { return (int)Get("tc_other_code"); } set { Set("tc_other_code", value); } }
        public int TcHours { get { return (int)Get("tc_hours"); } set { Set("tc_hours", value); } }
        public int TcSchedHrs { get { return (int)Get("tc_sched_hrs"); } set { Set("tc_sched_hrs", value); } }
        public DateTime TcSchedIn { get { return (DateTime)Get("tc_sched_in"); } set { Set("tc_sched_in", value); } }
        public DateTime TcSchedOut { get { return (DateTime)Get("tc_sched_out"); } set { Set("tc_sched_out", value); } }
        /// <summary>
        /// TcOtOverride and TcOt2Override are ints, and no enum in this class names their values.
        /// </summary>
        public int TcOtOverride { get { return (int)Get("tc_ot_override"); } set { Set("tc_ot_override", value); } }
        public int TcOt2Override { get { return (int)Get("tc_ot2_override"); } set { Set("tc_ot2_override", value); } }
        public int TcChanged { get { return (int)Get("tc_changed"); } set { Set("tc_changed", value); } }
        public int TcErrors { get { return (int)Get("tc_errors"); } set { Set("tc_errors", value); } }
        public int TcDeptId { get { return (int)Get("tc_dept_id"); } set { Set("tc_dept_id", value); } }
        /// <summary>
        /// TcGroup unboxes to decimal while the hour columns unbox to int; each getter needs the
        /// stored object to be exactly its cast type.
        /// </summary>
        public decimal TcGroup { get { return (decimal)Get("tc_group"); } set { Set("tc_group", value); } }
        public DateTime TcLastChanged { get { return (DateTime)Get("tc_last_changed"); } set { Set("tc_last_changed", value); } }
    }
}
