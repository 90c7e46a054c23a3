/*
 * Maps one subprojects_templates row to six typed properties over the base record's Get and Set.
 * Three column names are also published as constants, so other code can refer to those columns
 * without writing the literals.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table subprojects_templates.</summary>
    public class WtSubprojectTemplates : WtDbRecord<WtSubprojectTemplates>
    {
        /// <summary>
        /// The text of each constant equals the string its matching property passes to Get and Set,
        /// so a rename has to change both to keep them on one column.
        /// </summary>
        public const string FIELD_subproject_template_id = "subproject_template_id";
        public const string FIELD_subproject_template_number = "subproject_template_number";
        public const string FIELD_subproject_flag = "subproject_flag";

        public WtSubprojectTemplates() : base("subprojects_templates",
            "subproject_template_id,subproject_template_number,subproject_template_name," +
            "subproject_flag,date_updated,record_status") { }

        public int SubprojectTemplateId { get { return (int)Get("subproject_template_id"); } set { Set("subproject_template_id", value); } }
        public int SubprojectTemplateNumber { get { return (int)Get("subproject_template_number"); } set { Set("subproject_template_number", value); } }
        public string SubprojectTemplateName { get { return (string)Get("subproject_template_name"); } set { Set("subproject_template_name", value); } }
        public int SubprojectFlag { get { return (int)Get("subproject_flag"); } set { Set("subproject_flag", value); } }
        public DateTime DateUpdated { get { return (DateTime)Get("date_updated"); } set { Set("date_updated", value); } }
        public int RecordStatus { get { return (int)Get("record_status"); } set { Set("record_status", value); } }
    }
}
