using System;
using System.Globalization;

namespace PelmeviaTime
{
    /// <summary>A time clock as the server and the clock plug-ins address it.</summary>
    [Serializable]
    public class ClockInfo
    {
        public string IpAddress = "";
        public string MacAddress = "";
        public string TimeZone = "";
        public string Description = "";
        public int Port;
        public int ClockType;
    }

    /// <summary>
    /// One punch as a clock (or the PC punch) reports it. The date is "yyyy/MM/dd", the time
    /// "HH:mm:ss"; PunchEvent is the clock's in/out code as text.
    /// </summary>
    [Serializable]
    public class ClockPunchRecord
    {
        public string RecordNumber = "";
        public string PunchID = "";
        public string PunchEvent = "";
        public string PunchDate = "";
        public string PunchTime = "";
        public string JobCode = "";
        public string IpAddress = "";
        public string TimeZone = "";
        /// <summary>True when the server stamps the punch with its own time (PunchDate and PunchTime are then ignored).</summary>
        public bool UseServerTime;

        public DateTime PunchDateAsDate
        {
            get
            {
                DateTime dt;
                string sStamp = PunchDate + " " + PunchTime;
                if (DateTime.TryParseExact(sStamp, new string[] { "yyyy/MM/dd HH:mm:ss", "yyyyMMdd HHmmss" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                    return dt;
                return DateTime.Parse(sStamp, CultureInfo.InvariantCulture);
            }
        }

        public int PunchEventAsInt
        {
            get
            {
                int nEvent;
                return int.TryParse(PunchEvent, out nEvent) ? nEvent : 0;
            }
        }
    }

    /// <summary>The server's clock polling settings.</summary>
    [Serializable]
    public class ServerProperties
    {
        public int nPunchReadIntervalMinutes;
        public bool bPollingClocks;
    }
}
