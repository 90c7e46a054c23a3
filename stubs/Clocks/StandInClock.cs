// Stand-in for a time clock's own state, shared by the three protocol stand-ins: the clock's time
// (kept as an offset from the machine's time, so it runs on) and its list of stored punches.
using System;
using System.Collections.Generic;

namespace ClockStandIn
{
    public class StandInPunch
    {
        public string Badge;
        public string JobCode = "";
        public int Event;
        public DateTime Time;

        public StandInPunch(string sBadge, DateTime dtTime, int nEvent)
        {
            Badge = sBadge;
            Time = dtTime;
            Event = nEvent;
        }
    }

    public abstract class StandInClock : IDisposable
    {
        private TimeSpan m_Offset = TimeSpan.Zero;
        private readonly List<StandInPunch> m_Punches = new List<StandInPunch>();

        public DateTime ClockTime
        {
            get { lock (m_Punches) return DateTime.Now + m_Offset; }
            set { lock (m_Punches) m_Offset = value - DateTime.Now; }
        }

        public void AddPunch(StandInPunch punch)
        {
            lock (m_Punches) m_Punches.Add(punch);
        }

        public StandInPunch[] Punches
        {
            get { lock (m_Punches) return m_Punches.ToArray(); }
        }

        public void ClearPunches()
        {
            lock (m_Punches) m_Punches.Clear();
        }

        public abstract void Start();
        public abstract void Dispose();

        // "yyyyMMddHHmmss" as the clocks send and take it; null when the text is no such time.
        protected static DateTime? ParseTime(string s)
        {
            DateTime dt;
            if (s != null && s.Length >= 14 && DateTime.TryParseExact(s.Substring(0, 14), "yyyyMMddHHmmss",
                System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dt))
                return dt;
            return null;
        }
    }
}
