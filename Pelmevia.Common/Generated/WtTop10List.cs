/*
 * Holds one employee_top10_list row, linking an employee key with a project id, a subproject id
 * and an access date, with typed properties that read and write each column by name through the
 * base record.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table employee_top10_list.</summary>
    public class WtTop10List : WtDbRecord<WtTop10List>
    {
        public WtTop10List() : base("employee_top10_list", "emp_key,project_id,subproject_id,access_date,record_status") { }

        public int EmpKey { get { return (int)Get("emp_key"); } set { Set("emp_key", value); } }
        public int ProjectId { get { return (int)Get("project_id"); } set { Set("project_id", value); } }
        public int SubprojectId { get { return (int)Get("subproject_id"); } set { Set("subproject_id", value); } }
        public DateTime AccessDate { get { return (DateTime)Get("access_date"); } set { Set("access_date", value); } }
        public int RecordStatus { get { return (int)Get("record_status"); } set { Set("record_status", value); } }
    }
}
