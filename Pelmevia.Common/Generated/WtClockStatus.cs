/*
 * Maps one row of clock_status, an id with its description.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table clock_status.</summary>
    public class WtClockStatus : WtDbRecord<WtClockStatus>
    {
        /// <summary>
        /// Both columns have properties, so their types come from those properties and need no
        /// letters.
        /// </summary>
        public WtClockStatus() : base("clock_status", "clock_status_id,clock_status_description") { }

        public int ClockStatusId { get { return (int)Get("clock_status_id"); } set { Set("clock_status_id", value); } }
        public string ClockStatusDescription { get { return (string)Get("clock_status_description"); } set { Set("clock_status_description", value); } }
    }
}
