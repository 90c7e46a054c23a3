/*
 * Gives typed access to one punch_data_errors row, pairing an int error id with its description
 * through the base record's Get and Set.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table punch_data_errors.</summary>
    public class WtPunchDataErrors : WtDbRecord<WtPunchDataErrors>
    {
        public WtPunchDataErrors() : base("punch_data_errors", "punch_err_id,punch_err_desc") { }

        public int PunchErrId { get { return (int)Get("punch_err_id"); } set { Set("punch_err_id", value); } }
        public string PunchErrDesc { get { return (string)Get("punch_err_desc"); } set { Set("punch_err_desc", value); } }
    }
}
