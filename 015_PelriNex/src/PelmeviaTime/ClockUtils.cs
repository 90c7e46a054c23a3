using Pelmevia.Utility;

namespace PelmeviaTime
{
    /// <summary>
    /// Clock settings that the time server and its clients share, kept with the time server's
    /// options in the registry.
    /// </summary>
    public static class ClockUtils
    {
        private const string REGISTRY_KEY_O = "Software\\Wasp Technologies\\WaspTime5\\Options\\";
        private const int CLOCK_TCP_PORT = 1001;

        /// <summary>
        /// The port a clock of this type answers on: "Clock Port &lt;type&gt;", else 1001.
        /// </summary>
        public static int GetDefaultClockPort(int nClockType)
        {
            return PelmeviaRegistry.GetRegistryValueAsInt(REGISTRY_KEY_O, "Clock Port " + nClockType, CLOCK_TCP_PORT);
        }

        /// <summary>
        /// Where the plug-ins send a clock search or a new IP address: "Clock Broadcast Address",
        /// else the broadcast address.
        /// </summary>
        public static string BroadcastAddress
        {
            get { return PelmeviaRegistry.GetRegistryValueAsString(REGISTRY_KEY_O, "Clock Broadcast Address", "255.255.255.255"); }
        }
    }
}
