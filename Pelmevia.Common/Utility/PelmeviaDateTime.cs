using System;

namespace Pelmevia.Utility
{
    /// <summary>
    /// The date that stands for "no date": what a clock read gives when the clock does not answer,
    /// and what a NULL date column reads as.
    /// </summary>
    public static class PelmeviaDateTime
    {
        /// <summary>The first day SQL Server's smalldatetime holds; an earlier date is no real date here.</summary>
        private static readonly DateTime FirstDate = new DateTime(1900, 1, 1);

        public static DateTime GetNullDate()
        {
            return DateTime.MinValue;
        }

        /// <summary>
        /// True for the null date and any date before 1900, as the clock plug-ins give on a failed
        /// read (DateTime.MinValue, or 1800-01-01 from the LORRITOR plug-in).
        /// </summary>
        public static bool IsNullDate(DateTime dt)
        {
            return dt < FirstDate;
        }
    }
}
