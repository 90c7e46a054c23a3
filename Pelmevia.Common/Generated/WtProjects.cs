/*
 * Represents one projects row. The constructor passes the table name and ten column names to the
 * base record, and each property converts between one column and a typed value with Get and Set;
 * the nested enum names two values of ProjectStatusId.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table projects.</summary>
    public class WtProjects : WtDbRecord<WtProjects>
    {
        /// <summary>
        /// ProjectStatusId is a plain int, so it is compared with (int)ProjectStatus.Active; an id
        /// such as 2 or 3 still casts to this enum, just as an unnamed value.
        /// </summary>
        public enum ProjectStatus { Active = 1, Closed = 4 }

        public WtProjects() : base("projects",
            "project_id,project_number,alt_project_number,project_name,project_client_id," +
            "project_manager_key,project_status_id,project_notes_id,date_updated,record_status") { }

        public int ProjectId { get { return (int)Get("project_id"); } set { Set("project_id", value); } }
        /// <summary>
        /// The getter unboxes to decimal, so the stored object must be a boxed decimal, not an int
        /// or a double.
        /// </summary>
        public decimal ProjectNumber { get { return (decimal)Get("project_number"); } set { Set("project_number", value); } }
        public string AltProjectNumber { get { return (string)Get("alt_project_number"); } set { Set("alt_project_number", value); } }
        public string ProjectName { get { return (string)Get("project_name"); } set { Set("project_name", value); } }
        public int ProjectClientId { get { return (int)Get("project_client_id"); } set { Set("project_client_id", value); } }
        public int ProjectManagerKey { get { return (int)Get("project_manager_key"); } set { Set("project_manager_key", value); } }
        public int ProjectStatusId { get { return (int)Get("project_status_id"); } set { Set("project_status_id", value); } }
        public int ProjectNotesId { get { return (int)Get("project_notes_id"); } set { Set("project_notes_id", value); } }
        public DateTime DateUpdated { get { return (DateTime)Get("date_updated"); } set { Set("date_updated", value); } }
        public int RecordStatus { get { return (int)Get("record_status"); } set { Set("record_status", value); } }
    }
}
