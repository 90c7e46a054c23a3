/*
 * Maps one row of makeup_timeoff to typed properties. The constructor gives the base record the
 * table name and its five columns, and each property reads or writes one column by name through
 * Get and Set, casting the stored object to a fixed type.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table makeup_timeoff.</summary>
    public class WtMakeupTimeoff : WtDbRecord<WtMakeupTimeoff>
    {
        public WtMakeupTimeoff() : base("makeup_timeoff", "mk_emp,mk_date,mk_tcdate,mk_makeup_hrs,mk_makeup_flag") { }

        public int MkEmp { get { return (int)Get("mk_emp"); } set { Set("mk_emp", value); } }
        public DateTime MkDate { get { return (DateTime)Get("mk_date"); } set { Set("mk_date", value); } }
        public string MkTcdate { get { return (string)Get("mk_tcdate"); } set { Set("mk_tcdate", value); } }
        public DateTime MkMakeupHrs { get { return (DateTime)Get("mk_makeup_hrs"); } set { Set("mk_makeup_hrs", value); } }
        public string MkMakeupFlag { get { return (string)Get("mk_makeup_flag"); } set { Set("mk_makeup_flag", value); } }
    }
}
