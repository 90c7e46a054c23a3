using System;
using System.Collections.Generic;
using PelmeviaTime;

namespace Pelmevia.Clocks
{
    /// <summary>
    /// The time server's way to its clocks: the plug-in of each clock type (Clocks) and the calls
    /// the schedules make on the plug-in of WaspClockType. A type without a plug-in gives no
    /// punches, no deletion and no time.
    /// </summary>
    public class WtClockMgr
    {
        /// <summary>The clock plug-ins by clock type. The plug-ins (001, 006, 014) are not yet in the build, so none is listed.</summary>
        public static readonly Dictionary<int, WaspTimeClockSetupInterface> Clocks = new Dictionary<int, WaspTimeClockSetupInterface>();

        private int m_nClockType;

        public int WaspClockType
        {
            get { return m_nClockType; }
            set { m_nClockType = value; }
        }

        public static WaspTimeClockSetupInterface GetClock(int nClockType)
        {
            WaspTimeClockSetupInterface clock;
            return Clocks.TryGetValue(nClockType, out clock) ? clock : null;
        }

        public ClockPunchRecord[] GetPunchesFromClock(string sIpAddress, int nPort)
        {
            WaspTimeClockSetupInterface clock = GetClock(m_nClockType);
            return clock == null ? null : clock.GetPunchesFromClock(sIpAddress, nPort);
        }

        public bool DeletePunchesFromClock(string sIpAddress, int nPort)
        {
            WaspTimeClockSetupInterface clock = GetClock(m_nClockType);
            return clock != null && clock.DeletePunchesFromClock(sIpAddress, nPort);
        }

        public DateTime GetClockTime(ClockInfo clockInfo)
        {
            WaspTimeClockSetupInterface clock = GetClock(clockInfo.ClockType);
            return clock == null ? DateTime.MinValue : clock.GetClockTime(clockInfo);
        }
    }
}
