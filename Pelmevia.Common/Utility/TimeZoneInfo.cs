using System;
using System.Collections.Generic;

namespace Pelmevia.Utility
{
    /// <summary>
    /// The time zones a clock, an employee or the server may be set to, each known by its key (the
    /// system's zone id) and shown by its display name.
    /// </summary>
    public static class TimeZoneInfo
    {
        /// <summary>A struct, as the Windows API's TIME_ZONE_INFORMATION it mirrors: a zone not yet set has null names.</summary>
        public struct TimeZoneInformation
        {
            public string Key;
            public string DisplayName;
            public System.TimeZoneInfo Zone;
            public string StandardName;
            public string DaylightName;
        }

        public static IDictionary<string, TimeZoneInformation> m_TimeZones = LoadTimeZones();

        private static IDictionary<string, TimeZoneInformation> LoadTimeZones()
        {
            Dictionary<string, TimeZoneInformation> zones = new Dictionary<string, TimeZoneInformation>();
            List<System.TimeZoneInfo> all = new List<System.TimeZoneInfo>(System.TimeZoneInfo.GetSystemTimeZones());
            all.Add(System.TimeZoneInfo.Local);
            foreach (System.TimeZoneInfo zone in all)
            {
                // Mono's display name is the zone's abbreviation ("EST", "+00"), which many zones share: those are shown by offset and id
                string sName = all.Exists(z => z.Id != zone.Id && z.DisplayName == zone.DisplayName) ? string.Format("(UTC{0}{1:hh\\:mm}) {2}", zone.BaseUtcOffset < TimeSpan.Zero ? "-" : "+", zone.BaseUtcOffset, zone.Id) : zone.DisplayName;
                if (!zones.ContainsKey(zone.Id))
                    zones.Add(zone.Id, new TimeZoneInformation { Key = zone.Id, DisplayName = sName, Zone = zone, StandardName = zone.StandardName, DaylightName = zone.DaylightName });
            }
            return zones;
        }

        public static IDictionary<string, TimeZoneInformation> GetStaticTimeZones()
        {
            return m_TimeZones;
        }

        public static string LocalTimeZoneKey
        {
            get { return System.TimeZoneInfo.Local.Id; }
        }

        public static TimeZoneInformation GetTimeZoneFromKey(string sKey)
        {
            return m_TimeZones[sKey];
        }

        public static string GetTimeZoneDisplayName(string sKey)
        {
            return m_TimeZones[sKey].DisplayName;
        }

        /// <summary>The key of the zone with the display name given, or null when none has it.</summary>
        public static string GetTimeZoneFromName(string sDisplayName)
        {
            foreach (TimeZoneInformation zone in m_TimeZones.Values)
            {
                if (zone.DisplayName == sDisplayName)
                    return zone.Key;
            }
            return null;
        }

        public static DateTime ConvertTimeZoneToTimeZone(DateTime time, TimeZoneInformation from, TimeZoneInformation to)
        {
            return System.TimeZoneInfo.ConvertTime(DateTime.SpecifyKind(time, DateTimeKind.Unspecified), from.Zone, to.Zone);
        }

        public static TimeSpan GetUtcOffsetFromLocal(DateTime localTime, TimeZoneInformation zone)
        {
            return zone.Zone.GetUtcOffset(localTime);
        }

        public static bool GetIsDalightSavingsFromLocal(DateTime localTime, TimeZoneInformation zone)
        {
            return zone.Zone.IsDaylightSavingTime(localTime);
        }
    }
}
