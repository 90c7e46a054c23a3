using System;
using System.Collections;
using Pelmevia.Utility;

namespace PelmeviaTime
{
    /// <summary>
    /// What a clock plug-in (CipherLab, LORRITOR, Wx100) does for the time server's
    /// clock manager.
    /// </summary>
    public interface WaspTimeClockSetupInterface
    {
        ArrayList SearchForClocks();
        int DetermineClockType(string sIpAddress, int nTcpPort);
        ClockPunchRecord[] GetPunchesFromClock(string sIpAddress, int nTcpPort);
        bool DeletePunchesFromClock(string sIpAddress, int nTcpPort);
        DateTime GetClockTime(ClockInfo clockInfo);
        int SyncClockTime(ClockInfo clockInfo, DateTime dtDateTime);
        int SetIpAddress(ClockInfo clockInfo, string sNewIpAddress);
        int SetTimeFormat(ClockInfo clockInfo, int nNewTimeFormat);
        ArrayList GetUserList(ClockInfo clockInfo);
        int TransferFingerPrints(ClockInfo sourceClock, ClockInfo destinationClock, ArrayList userList);
        bool SaveFingerPrints(ClockInfo clockInfo);
        bool RestoreFingerPrints(ClockInfo clockInfo);
        void ResetClockToDefault(ClockInfo clockInfo, string sIpAddress);
        bool IsPropertySupported(int nPropIndex);
        bool StartRealtimePunchCollection(string sIpAddress, int nPort);
    }

    /// <summary>The properties IsPropertySupported is asked about.</summary>
    public enum WaspTimeClockProperty
    {
        SyncClockTime = 0,
        DeletePunches = 1,
        DetermineClockType = 2,
        GetClockTime = 3,
        SearchForClock = 4,
        GetPunches = 5
    }

    /// <summary>
    /// Clock settings that the time server and its clients share, kept with the time server's
    /// options in the registry.
    /// </summary>
    public class ClockUtils
    {
        private const string REGISTRY_KEY_O = "Software\\Wasp Technologies\\WaspTime5\\Options\\";

        /// <summary>
        /// The port a clock of the type listens on: the setting "Clock Port &lt;type&gt;", else 1001.
        /// </summary>
        public static int GetDefaultClockPort(int nClockType)
        {
            return PelmeviaRegistry.GetRegistryValueAsInt(REGISTRY_KEY_O, "Clock Port " + nClockType, 1001);
        }

        /// <summary>
        /// Where the plug-ins send a clock search or a new IP address: the setting "Clock Broadcast
        /// Address", else the broadcast address.
        /// </summary>
        public static string BroadcastAddress
        {
            get { return PelmeviaRegistry.GetRegistryValueAsString(REGISTRY_KEY_O, "Clock Broadcast Address", "255.255.255.255"); }
        }
    }
}
