/*
 * Represents one timecard_edits row. The constructor hands the base record the table name and nine
 * columns, and each property converts one column between its stored object and a typed value.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table timecard_edits.</summary>
    public class WtTimecardEdits : WtDbRecord<WtTimecardEdits>
    {
        public WtTimecardEdits() : base("timecard_edits",
            "tc_edit_emp,tc_edit_date,tc_edit_time,tc_prev_time,tc_edit_code,tc_edit_name," +
            "tc_edit_change_date,tc_edit_change_time,changed_by_emp_key") { }

        public int TcEditEmp { get { return (int)Get("tc_edit_emp"); } set { Set("tc_edit_emp", value); } }
        public DateTime TcEditDate { get { return (DateTime)Get("tc_edit_date"); } set { Set("tc_edit_date", value); } }
        /// <summary>
        /// Edit time, previous time, change date and change time are four separate DateTime
        /// columns; each getter throws on a stored null, because DateTime is a value type.
        /// </summary>
        public DateTime TcEditTime { get { return (DateTime)Get("tc_edit_time"); } set { Set("tc_edit_time", value); } }
        public DateTime TcPrevTime { get { return (DateTime)Get("tc_prev_time"); } set { Set("tc_prev_time", value); } }
        public string TcEditCode { get { return (string)Get("tc_edit_code"); } set { Set("tc_edit_code", value); } }
        public string TcEditName { get { return (string)Get("tc_edit_name"); } set { Set("tc_edit_name", value); } }
        public DateTime TcEditChangeDate { get { return (DateTime)Get("tc_edit_change_date"); } set { Set("tc_edit_change_date", value); } }
        public DateTime TcEditChangeTime { get { return (DateTime)Get("tc_edit_change_time"); } set { Set("tc_edit_change_time", value); } }
        public int ChangedByEmpKey { get { return (int)Get("changed_by_emp_key"); } set { Set("changed_by_emp_key", value); } }
    }
}
