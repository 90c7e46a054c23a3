using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table import_tables.</summary>
    public class WtImportTables : WtDbRecord<WtImportTables>
    {
        /// <summary>
        /// This is a single-column record: import_table_name is its only field, and it is read as a
        /// string.
        /// </summary>
        public WtImportTables() : base("import_tables", "import_table_name") { }

        public string ImportTableName { get { return (string)Get("import_table_name"); } set { Set("import_table_name", value); } }
    }
}
