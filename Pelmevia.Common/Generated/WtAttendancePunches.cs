/*
 * Maps one row of attendance_punches; tc_PunchId carries letter i and has no property.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table attendance_punches.</summary>
    public class WtAttendancePunches : WtDbRecord<WtAttendancePunches>
    {
        /// <summary>
        /// Column lookups ignore case, so AddKeyField("tc_punchid") also finds tc_PunchId.
        /// </summary>
        public WtAttendancePunches() : base("attendance_punches", "tc_emp,tc_date,tc_time,tc_type,tc_PunchId:i") { }

        public int TcEmp { get { return (int)Get("tc_emp"); } set { Set("tc_emp", value); } }
        public DateTime TcDate { get { return (DateTime)Get("tc_date"); } set { Set("tc_date", value); } }
        public DateTime TcTime { get { return (DateTime)Get("tc_time"); } set { Set("tc_time", value); } }
        public int TcType { get { return (int)Get("tc_type"); } set { Set("tc_type", value); } }
    }
}
