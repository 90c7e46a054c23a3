/*
 * Maps one row of view vSubprojectsActualCost, keyed by the job number text rather than an id,
 * with the total hours and total cost for that job as decimals.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of view vSubprojectsActualCost.</summary>
    public class WtvSubprojectsActualCost : WtDbRecord<WtvSubprojectsActualCost>
    {
        public WtvSubprojectsActualCost() : base("vSubprojectsActualCost", "job_number,total_hours,total_cost") { }

        public string JobNumber { get { return (string)Get("job_number"); } set { Set("job_number", value); } }
        public decimal TotalHours { get { return (decimal)Get("total_hours"); } set { Set("total_hours", value); } }
        public decimal TotalCost { get { return (decimal)Get("total_cost"); } set { Set("total_cost", value); } }
    }
}
