/*
 * Maps one schedules row to twelve typed properties. The constructor gives the base record the
 * table name and column list, and each property reads or writes its column through Get and Set
 * with a fixed cast.
 */
using System;

namespace Pelmevia.Generated
{
    /// <summary>A row of table schedules.</summary>
    public class WtSchedules : WtDbRecord<WtSchedules>
    {
        public WtSchedules() : base("schedules",
            "schedule_id,clock_id,type,description,frequency,schedule_time,last_run,service_run,active," +
            "error,trys,file_name") { }

        public int ScheduleId { get { return (int)Get("schedule_id"); } set { Set("schedule_id", value); } }
        public int ClockId { get { return (int)Get("clock_id"); } set { Set("clock_id", value); } }
        public int Type { get { return (int)Get("type"); } set { Set("type", value); } }
        public string Description { get { return (string)Get("description"); } set { Set("description", value); } }
        public int Frequency { get { return (int)Get("frequency"); } set { Set("frequency", value); } }
        /// <summary>
        /// The three time columns unbox to DateTime, a value type, so a stored null throws on read
        /// instead of returning a default.
        /// </summary>
        public DateTime ScheduleTime { get { return (DateTime)Get("schedule_time"); } set { Set("schedule_time", value); } }
        public DateTime LastRun { get { return (DateTime)Get("last_run"); } set { Set("last_run", value); } }
        public DateTime ServiceRun { get { return (DateTime)Get("service_run"); } set { Set("service_run", value); } }
        public int Active { get { return (int)Get("active"); } set { Set("active", value); } }
        public int Error { get { return (int)Get("error"); } set { Set("error", value); } }
        public int Trys { get { return (int)Get("trys"); } set { Set("trys", value); } }
        public string FileName { get { return (string)Get("file_name"); } set { Set("file_name", value); } }
    }
}
