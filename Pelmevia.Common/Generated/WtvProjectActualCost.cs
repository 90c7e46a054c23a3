/*
 * Maps one row of view vProjectActualCost: a project id with its total hours and total cost as
 * decimals. Each property reads or writes the column of the same name through Get and Set.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of view vProjectActualCost.</summary>
    public class WtvProjectActualCost : WtDbRecord<WtvProjectActualCost>
    {
        public WtvProjectActualCost() : base("vProjectActualCost", "project_id,project_total_hours,project_total_cost") { }

        public int ProjectId { get { return (int)Get("project_id"); } set { Set("project_id", value); } }
        public decimal ProjectTotalHours { get { return (decimal)Get("project_total_hours"); } set { Set("project_total_hours", value); } }
        public decimal ProjectTotalCost { get { return (decimal)Get("project_total_cost"); } set { Set("project_total_cost", value); } }
    }
}
