/*
 * Maps one row of view vSubprojectTotalHoursDate: an employee key, the project and subproject with
 * job number and names, a punch date and the hours for that date.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of view vSubprojectTotalHoursDate.</summary>
    public class WtvSubprojectTotalHoursDate : WtDbRecord<WtvSubprojectTotalHoursDate>
    {
        /// <summary>
        /// The view name and the seven comma-separated column names go to the base class, and each
        /// property below uses one of those names for both Get and Set.
        /// </summary>
        public WtvSubprojectTotalHoursDate() : base("vSubprojectTotalHoursDate", "emp_key,project_id,project_name,job_number,subproject_name,punch_date,total_hours") { }

        public int EmpKey { get { return (int)Get("emp_key"); } set { Set("emp_key", value); } }
        public int ProjectId { get { return (int)Get("project_id"); } set { Set("project_id", value); } }
        public string ProjectName { get { return (string)Get("project_name"); } set { Set("project_name", value); } }
        public string JobNumber { get { return (string)Get("job_number"); } set { Set("job_number", value); } }
        public string SubprojectName { get { return (string)Get("subproject_name"); } set { Set("subproject_name", value); } }
        public DateTime PunchDate { get { return (DateTime)Get("punch_date"); } set { Set("punch_date", value); } }
        public decimal TotalHours { get { return (decimal)Get("total_hours"); } set { Set("total_hours", value); } }
    }
}
