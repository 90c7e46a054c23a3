using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table holidays.</summary>
    public class WtHolidays : WtDbRecord<WtHolidays>
    {
        /// <summary>
        /// holiday_date unboxes as DateTime, so it must be held as a boxed DateTime, not as a date
        /// string.
        /// </summary>
        public WtHolidays() : base("holidays", "holiday_id,holiday_name,holiday_date") { }

        public int HolidayId { get { return (int)Get("holiday_id"); } set { Set("holiday_id", value); } }
        public string HolidayName { get { return (string)Get("holiday_name"); } set { Set("holiday_name", value); } }
        public DateTime HolidayDate { get { return (DateTime)Get("holiday_date"); } set { Set("holiday_date", value); } }
    }
}
