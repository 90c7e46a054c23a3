/*
 * Maps one row of view vRollupBudgetAndDatesToProjects, giving for each project id the budget
 * hours and cost and a start and a due date.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of view vRollupBudgetAndDatesToProjects.</summary>
    public class WtvRollupBudgetAndDatesToProjects : WtDbRecord<WtvRollupBudgetAndDatesToProjects>
    {
        /// <summary>
        /// The column list names the five columns the properties read and write; a column added
        /// here needs a matching property whose Get and Set use the same name.
        /// </summary>
        public WtvRollupBudgetAndDatesToProjects() : base("vRollupBudgetAndDatesToProjects", "project_id,rollup_budget_hours,rollup_budget_cost,rollup_start_date,rollup_due_date") { }

        public int ProjectId { get { return (int)Get("project_id"); } set { Set("project_id", value); } }
        public decimal RollupBudgetHours { get { return (decimal)Get("rollup_budget_hours"); } set { Set("rollup_budget_hours", value); } }
        public decimal RollupBudgetCost { get { return (decimal)Get("rollup_budget_cost"); } set { Set("rollup_budget_cost", value); } }
        public DateTime RollupStartDate { get { return (DateTime)Get("rollup_start_date"); } set { Set("rollup_start_date", value); } }
        public DateTime RollupDueDate { get { return (DateTime)Get("rollup_due_date"); } set { Set("rollup_due_date", value); } }
    }
}
