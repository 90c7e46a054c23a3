/*
 * Represents one subprojects row. The constructor registers the table name and eleven columns with
 * the base record, and each property reads or writes one column by name with a fixed cast. The
 * nested enum names two values of SubprojectStatusId.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table subprojects.</summary>
    public class WtSubProjects : WtDbRecord<WtSubProjects>
    {
        /// <summary>
        /// SubprojectStatusId is an int, so it is compared with (int)SubprojectStatus.Active or
        /// cast to the enum; an id the enum doesn't name still casts, as an unnamed value.
        /// </summary>
        public enum SubprojectStatus { Active = 1, SubProjectClosed = 2 }

        public WtSubProjects() : base("subprojects",
            "subproject_id,project_id,subproject_template_id,subproject_status_id," +
            "subproject_start_date,subproject_due_date,subproject_budget_hours,subproject_budget_cost," +
            "subproject_notes_id,date_updated,record_status") { }

        public int SubprojectId { get { return (int)Get("subproject_id"); } set { Set("subproject_id", value); } }
        public int ProjectId { get { return (int)Get("project_id"); } set { Set("project_id", value); } }
        public int SubprojectTemplateId { get { return (int)Get("subproject_template_id"); } set { Set("subproject_template_id", value); } }
        public int SubprojectStatusId { get { return (int)Get("subproject_status_id"); } set { Set("subproject_status_id", value); } }
        public DateTime SubprojectStartDate { get { return (DateTime)Get("subproject_start_date"); } set { Set("subproject_start_date", value); } }
        public DateTime SubprojectDueDate { get { return (DateTime)Get("subproject_due_date"); } set { Set("subproject_due_date", value); } }
        /// <summary>
        /// Budget hours and cost unbox to decimal, so the stored object must be a boxed decimal; a
        /// boxed double or int fails the cast.
        /// </summary>
        public decimal SubprojectBudgetHours { get { return (decimal)Get("subproject_budget_hours"); } set { Set("subproject_budget_hours", value); } }
        public decimal SubprojectBudgetCost { get { return (decimal)Get("subproject_budget_cost"); } set { Set("subproject_budget_cost", value); } }
        public int SubprojectNotesId { get { return (int)Get("subproject_notes_id"); } set { Set("subproject_notes_id", value); } }
        public DateTime DateUpdated { get { return (DateTime)Get("date_updated"); } set { Set("date_updated", value); } }
        public int RecordStatus { get { return (int)Get("record_status"); } set { Set("record_status", value); } }
    }
}
