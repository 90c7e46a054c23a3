/*
 * Maps one row of view vAllActiveSubprojects, which pairs a job number with its project and
 * subproject ids and names. PunchDataRules.BookJobTime keys it on job_number, using the trimmed
 * punch job code, and books the punch time on the SubprojectId it gets back.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of view vAllActiveSubprojects.</summary>
    public class WtvAllActiveSubprojects : WtDbRecord<WtvAllActiveSubprojects>
    {
        public WtvAllActiveSubprojects() : base("vAllActiveSubprojects", "project_id,subproject_id,job_number,project_name,subproject_name") { }

        public int ProjectId { get { return (int)Get("project_id"); } set { Set("project_id", value); } }
        public int SubprojectId { get { return (int)Get("subproject_id"); } set { Set("subproject_id", value); } }
        public string JobNumber { get { return (string)Get("job_number"); } set { Set("job_number", value); } }
        public string ProjectName { get { return (string)Get("project_name"); } set { Set("project_name", value); } }
        public string SubprojectName { get { return (string)Get("subproject_name"); } set { Set("subproject_name", value); } }
    }
}
