using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table job_punches.</summary>
    public class WtJobPunches : WtDbRecord<WtJobPunches>
    {
        /// <summary>
        /// The list spans two literal pieces; the first ends in a comma so that "total_hours" and
        /// "source" stay separate names.
        /// </summary>
        public WtJobPunches() : base("job_punches",
            "punch_key,emp_key,subproject_id,job_number,punch_date,punch_type,job_start,total_hours," +
            "source,date_updated") { }

        public int PunchKey { get { return (int)Get("punch_key"); } set { Set("punch_key", value); } }
        public int EmpKey { get { return (int)Get("emp_key"); } set { Set("emp_key", value); } }
        public int SubprojectId { get { return (int)Get("subproject_id"); } set { Set("subproject_id", value); } }
        public decimal JobNumber { get { return (decimal)Get("job_number"); } set { Set("job_number", value); } }
        public DateTime PunchDate { get { return (DateTime)Get("punch_date"); } set { Set("punch_date", value); } }
        public int PunchType { get { return (int)Get("punch_type"); } set { Set("punch_type", value); } }
        public DateTime JobStart { get { return (DateTime)Get("job_start"); } set { Set("job_start", value); } }
        /// <summary>
        /// TotalHours is decimal, so fractions of an hour survive; a null column makes the cast
        /// throw.
        /// </summary>
        public decimal TotalHours { get { return (decimal)Get("total_hours"); } set { Set("total_hours", value); } }
        public string Source { get { return (string)Get("source"); } set { Set("source", value); } }
        public DateTime DateUpdated { get { return (DateTime)Get("date_updated"); } set { Set("date_updated", value); } }
    }
}
