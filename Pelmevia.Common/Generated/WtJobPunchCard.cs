using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of view vJobPunchCard.</summary>
    public class WtJobPunchCard : WtDbRecord<WtJobPunchCard>
    {
        /// <summary>
        /// This record is backed by the view vJobPunchCard. time_in and time_out unbox as DateTime,
        /// and job_number unboxes as decimal, not int.
        /// </summary>
        public WtJobPunchCard() : base("vJobPunchCard", "emp_key,punch_day,time_in,time_out,job_number") { }

        public int EmpKey { get { return (int)Get("emp_key"); } set { Set("emp_key", value); } }
        public DateTime PunchDay { get { return (DateTime)Get("punch_day"); } set { Set("punch_day", value); } }
        public DateTime TimeIn { get { return (DateTime)Get("time_in"); } set { Set("time_in", value); } }
        public DateTime TimeOut { get { return (DateTime)Get("time_out"); } set { Set("time_out", value); } }
        public decimal JobNumber { get { return (decimal)Get("job_number"); } set { Set("job_number", value); } }
    }
}
