/*
 * Maps one row of clock, holding a clock's description, addresses, indicator flags and last
 * download state, onto typed properties.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table clock.</summary>
    public class WtClock : WtDbRecord<WtClock>
    {
        public WtClock() : base("clock",
            "clock_id,clock_description,clock_type,clock_address,clock_ip_address,clock_active_ind," +
            "clock_master_ind,clock_auto_poll,clock_time_format,clock_time_zone,clock_last_download," +
            "clock_last_download_status") { }

        public int ClockId { get { return (int)Get("clock_id"); } set { Set("clock_id", value); } }
        public string ClockDescription { get { return (string)Get("clock_description"); } set { Set("clock_description", value); } }
        public int ClockType { get { return (int)Get("clock_type"); } set { Set("clock_type", value); } }
        public string ClockAddress { get { return (string)Get("clock_address"); } set { Set("clock_address", value); } }
        public string ClockIpAddress { get { return (string)Get("clock_ip_address"); } set { Set("clock_ip_address", value); } }
        /// <summary>
        /// The indicator flags are ints, not bools, so they get no "T" conversion; a loaded value
        /// of another type goes through Convert.ChangeType.
        /// </summary>
        public int ClockActiveInd { get { return (int)Get("clock_active_ind"); } set { Set("clock_active_ind", value); } }
        /// <summary>
        /// ClockMasterIndValues names 0 as None and 1 as Clock; a NULL clock_master_ind reads as 0,
        /// the same as None.
        /// </summary>
        public int ClockMasterInd { get { return (int)Get("clock_master_ind"); } set { Set("clock_master_ind", value); } }
        public int ClockAutoPoll { get { return (int)Get("clock_auto_poll"); } set { Set("clock_auto_poll", value); } }
        public int ClockTimeFormat { get { return (int)Get("clock_time_format"); } set { Set("clock_time_format", value); } }
        public string ClockTimeZone { get { return (string)Get("clock_time_zone"); } set { Set("clock_time_zone", value); } }
        /// <summary>
        /// Loaded through WtSqlResults.ToDateTime; a NULL reads as DateTime.MinValue.
        /// </summary>
        public DateTime ClockLastDownload { get { return (DateTime)Get("clock_last_download"); } set { Set("clock_last_download", value); } }
        /// <summary>
        /// A loaded value counts as true when, trimmed and upper-cased, it is "T", so "T", "t" and
        /// " T" give true and anything else gives false; a value that is already a bool is kept.
        /// </summary>
        public bool ClockLastDownloadStatus { get { return (bool)Get("clock_last_download_status"); } set { Set("clock_last_download_status", value); } }
    }
}
