/*
 * Gives one project_status row, an int id and a text description, typed access through the base
 * record, keyed by the two column names passed in the constructor.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table project_status.</summary>
    public class WtProjectStatus : WtDbRecord<WtProjectStatus>
    {
        public WtProjectStatus() : base("project_status", "project_status_id,project_status_desc") { }

        public int ProjectStatusId { get { return (int)Get("project_status_id"); } set { Set("project_status_id", value); } }
        public string ProjectStatusDesc { get { return (string)Get("project_status_desc"); } set { Set("project_status_desc", value); } }
    }
}
