/*
 * Holds one schedules_email_settings row, two int codes and three text columns, each read and
 * written by column name through the base record.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table schedules_email_settings.</summary>
    public class WtSchedulesEmailSettings : WtDbRecord<WtSchedulesEmailSettings>
    {
        public WtSchedulesEmailSettings() : base("schedules_email_settings", "schedule_type,schedule_code,subject,fixedtext,customtext") { }

        /// <summary>
        /// ScheduleType and ScheduleCode are unboxed directly as int, so each must be stored as a
        /// boxed int; a stored null throws on read.
        /// </summary>
        public int ScheduleType { get { return (int)Get("schedule_type"); } set { Set("schedule_type", value); } }
        public int ScheduleCode { get { return (int)Get("schedule_code"); } set { Set("schedule_code", value); } }
        public string Subject { get { return (string)Get("subject"); } set { Set("subject", value); } }
        public string Fixedtext { get { return (string)Get("fixedtext"); } set { Set("fixedtext", value); } }
        public string Customtext { get { return (string)Get("customtext"); } set { Set("customtext", value); } }
    }
}
