/*
 * Passes each clock call on to the plug-in for one clock type. GetClock makes a new plug-in for
 * every call, so the only state kept between calls is WaspClockType, which the caller sets for the
 * calls that take an address and a port. Calls that take a ClockInfo use its own type. When no
 * plug-in exists for a type, each method returns a failure value instead: null, false, -1, an
 * empty list, a default DateTime, or nothing at all. The static constructor gives each of the
 * three plug-in classes the shared logger once.
 */
using System;
using System.Collections;

using PelmeviaTime;
using Pelmevia.Utility;
using WaspClockSetup;

namespace Pelmevia.Clocks
{
    /// <summary>
    /// The time server's clock manager. Each call goes to the plug-in for the clock's type: the
    /// type in the ClockInfo, or WaspClockType for the calls that take an address and a port.
    /// DetermineClockType and SearchForClocks ask every plug-in. A type with no plug-in (the
    /// biometric clock, 2) gets the failure result each call's callers check for.
    /// </summary>
    public class WtClockMgr : WaspTimeClockSetupInterface
    {
        /// <summary>
        /// -1 means that no type has been set, and GetClock(-1) returns null. IsPropertySupported
        /// and StartRealtimePunchCollection handle -1 themselves.
        /// </summary>
        private int m_nClockType = -1;

        static WtClockMgr()
        {
            // The static constructor runs once before the class is first used, so each plug-in
            // class logs through PelmeviaLogger.Log from its first call.
            PelmeviaLoggerDelegate logger = new PelmeviaLoggerDelegate(PelmeviaLogger.Log);
            CipherLabClockSetup.SetLogger(logger);
            LORRITORClockSetup.SetLogger(logger);
            WaspTimeClockSetup.SetLogger(logger);
        }

        public int WaspClockType
        {
            get { return m_nClockType; }
            set { m_nClockType = value; }
        }

        /// <summary>
        /// The plug-in for a clock type, or null when the tree has none for it.
        /// </summary>
        private static WaspTimeClockSetupInterface GetClock(int nClockType)
        {
            // A new instance is made on each call, so a plug-in keeps nothing between calls of
            // this manager.
            switch (nClockType)
            {
                case (int)ClockType.Flash_STD:
                    return new WaspTimeClockSetup();
                case (int)ClockType.Velocity:
                    return new CipherLabClockSetup();
                case (int)ClockType.Flash_LORRITOR:
                    return new LORRITORClockSetup();
                default:
                    // An unknown type is logged on every call that asks for it.
                    PelmeviaLogger.Log(WtLogLevel.Error, "WtClockMgr: no plug-in for clock type " + nClockType);
                    return null;
            }
        }

        private static WaspTimeClockSetupInterface GetClock(ClockInfo clockInfo)
        {
            // A null ClockInfo is treated as type -1, so the call gets no plug-in and returns its
            // failure value.
            return GetClock(clockInfo == null ? -1 : clockInfo.ClockType);
        }

        /// <summary>
        /// The port-specific TCP clock is asked first, as the two UDP clocks answer on fixed ports
        /// whatever port is given.
        /// </summary>
        private static readonly int[] m_ClockTypes = { (int)ClockType.Velocity, (int)ClockType.Flash_STD, (int)ClockType.Flash_LORRITOR };

        public int DetermineClockType(string sIpAddress, int nTcpPort)
        {
            // Tries the types in m_ClockTypes order, and the first non-negative answer wins. For
            // example, if Velocity answers -1 and Flash_STD answers its type, Flash_STD's answer
            // is returned and LORRITOR is never asked.
            foreach (int nClockType in m_ClockTypes)
            {
                try
                {
                    int nFound = GetClock(nClockType).DetermineClockType(sIpAddress, nTcpPort);
                    if (nFound >= 0)
                        return nFound;
                }
                catch (Exception ex)
                {
                    // A plug-in that throws is logged and skipped, and the next type is still
                    // tried.
                    PelmeviaLogger.Log(WtLogLevel.Error, "WtClockMgr.DetermineClockType (" + nClockType + "): " + ex.Message);
                }
            }
            return -1;
        }

        public ArrayList SearchForClocks()
        {
            ArrayList clocks = new ArrayList();
            foreach (int nClockType in m_ClockTypes)
            {
                try
                {
                    // Joins the results in m_ClockTypes order. A plug-in that throws adds nothing,
                    // and the later plug-ins are still asked.
                    clocks.AddRange(GetClock(nClockType).SearchForClocks());
                }
                catch (Exception ex)
                {
                    PelmeviaLogger.Log(WtLogLevel.Error, "WtClockMgr.SearchForClocks (" + nClockType + "): " + ex.Message);
                }
            }
            return clocks;
        }

        public ClockPunchRecord[] GetPunchesFromClock(string sIpAddress, int nTcpPort)
        {
            WaspTimeClockSetupInterface clock = GetClock(m_nClockType);
            return clock == null ? null : clock.GetPunchesFromClock(sIpAddress, nTcpPort);
        }

        public bool DeletePunchesFromClock(string sIpAddress, int nTcpPort)
        {
            WaspTimeClockSetupInterface clock = GetClock(m_nClockType);
            return clock == null ? false : clock.DeletePunchesFromClock(sIpAddress, nTcpPort);
        }

        public DateTime GetClockTime(ClockInfo clockInfo)
        {
            WaspTimeClockSetupInterface clock = GetClock(clockInfo);
            // With no plug-in, the result is new DateTime(), which is DateTime.MinValue.
            return clock == null ? new DateTime() : clock.GetClockTime(clockInfo);
        }

        public int SyncClockTime(ClockInfo clockInfo, DateTime dtDateTime)
        {
            WaspTimeClockSetupInterface clock = GetClock(clockInfo);
            return clock == null ? -1 : clock.SyncClockTime(clockInfo, dtDateTime);
        }

        public int SetIpAddress(ClockInfo clockInfo, string sNewIpAddress)
        {
            WaspTimeClockSetupInterface clock = GetClock(clockInfo);
            return clock == null ? -1 : clock.SetIpAddress(clockInfo, sNewIpAddress);
        }

        public int SetTimeFormat(ClockInfo clockInfo, int nNewTimeFormat)
        {
            WaspTimeClockSetupInterface clock = GetClock(clockInfo);
            return clock == null ? -1 : clock.SetTimeFormat(clockInfo, nNewTimeFormat);
        }

        public ArrayList GetUserList(ClockInfo clockInfo)
        {
            WaspTimeClockSetupInterface clock = GetClock(clockInfo);
            return clock == null ? new ArrayList() : clock.GetUserList(clockInfo);
        }

        public int TransferFingerPrints(ClockInfo sourceClock, ClockInfo destinationClock, ArrayList userList)
        {
            WaspTimeClockSetupInterface clock = GetClock(sourceClock);
            // Only the source clock's type chooses the plug-in; the destination clock's type is
            // not checked.
            return clock == null ? -1 : clock.TransferFingerPrints(sourceClock, destinationClock, userList);
        }

        public bool SaveFingerPrints(ClockInfo clockInfo)
        {
            WaspTimeClockSetupInterface clock = GetClock(clockInfo);
            return clock == null ? false : clock.SaveFingerPrints(clockInfo);
        }

        public bool RestoreFingerPrints(ClockInfo clockInfo)
        {
            WaspTimeClockSetupInterface clock = GetClock(clockInfo);
            return clock == null ? false : clock.RestoreFingerPrints(clockInfo);
        }

        public void ResetClockToDefault(ClockInfo clockInfo, string sIpAddress)
        {
            WaspTimeClockSetupInterface clock = GetClock(clockInfo);
            if (clock != null)
                clock.ResetClockToDefault(clockInfo, sIpAddress);
        }

        /// <summary>
        /// With no clock type set, true only when every plug-in supports the property.
        /// </summary>
        public bool IsPropertySupported(int nPropIndex)
        {
            if (m_nClockType == -1)
            {
                // With no type set, one false answer from any plug-in makes the result false.
                foreach (int nClockType in m_ClockTypes)
                {
                    if (!GetClock(nClockType).IsPropertySupported(nPropIndex))
                        return false;
                }
                return true;
            }
            WaspTimeClockSetupInterface clock = GetClock(m_nClockType);
            return clock == null ? false : clock.IsPropertySupported(nPropIndex);
        }

        /// <summary>
        /// With no plug-in for the clock type (the remote call gives none), the first plug-in that
        /// starts a collection.
        /// </summary>
        public bool StartRealtimePunchCollection(string sIpAddress, int nPort)
        {
            WaspTimeClockSetupInterface clock = GetClock(m_nClockType);
            // With a type set, that plug-in's answer is returned even when it is false, and no
            // other plug-in is tried.
            if (clock != null)
                return clock.StartRealtimePunchCollection(sIpAddress, nPort);
            foreach (int nClockType in m_ClockTypes)
            {
                // Tries the plug-ins in order until one starts a collection. An exception is not
                // caught here, so it stops the loop and reaches the caller.
                if (GetClock(nClockType).StartRealtimePunchCollection(sIpAddress, nPort))
                    return true;
            }
            return false;
        }
    }
}
