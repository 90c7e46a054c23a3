/*
 * Maps one row of clock_type, an id with its description.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table clock_type.</summary>
    public class WtClockType : WtDbRecord<WtClockType>
    {
        /// <summary>
        /// Both columns have properties, so their types come from those properties.
        /// </summary>
        public WtClockType() : base("clock_type", "clock_type_id,clock_type_description") { }

        public int ClockTypeId { get { return (int)Get("clock_type_id"); } set { Set("clock_type_id", value); } }
        public string ClockTypeDescription { get { return (string)Get("clock_type_description"); } set { Set("clock_type_description", value); } }
    }
}
