/*
 * Maps one row of the department table to typed properties: the base receives the table name and a
 * comma-separated column list, and each property reads or writes one column by that name.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table department.</summary>
    public class WtDepartment : WtDbRecord<WtDepartment>
    {
        public WtDepartment() : base("department", "dept_id,dept_name:s,dept_ext_code,record_status") { }

        public int DeptId { get { return (int)Get("dept_id"); } set { Set("dept_id", value); } }
        public string DeptExtCode { get { return (string)Get("dept_ext_code"); } set { Set("dept_ext_code", value); } }
        public int RecordStatus { get { return (int)Get("record_status"); } set { Set("record_status", value); } }
    }
}
