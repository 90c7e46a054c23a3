/*
 * Gives typed access to one subproject_status row, an int id and its description, read and written
 * through the base record by the column names set in the constructor.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table subproject_status.</summary>
    public class WtSubprojectStatus : WtDbRecord<WtSubprojectStatus>
    {
        public WtSubprojectStatus() : base("subproject_status", "subproject_status_id,subproject_status_desc") { }

        public int SubprojectStatusId { get { return (int)Get("subproject_status_id"); } set { Set("subproject_status_id", value); } }
        public string SubprojectStatusDesc { get { return (string)Get("subproject_status_desc"); } set { Set("subproject_status_desc", value); } }
    }
}
