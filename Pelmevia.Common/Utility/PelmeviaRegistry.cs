/*
 * Reads and writes named values in the machine or user hive. Each public call resolves its key
 * through FullKey. GetValue opens the key read-only and falls back to the caller's default when
 * the key or value is missing, while SetValue creates the key as needed. Integers are stored as
 * DWORD values and everything else as text, and AsInt turns a read value back into a number.
 * BaseProductKey must be set, ending in a backslash, before relative keys are used.
 */
using System;
using Microsoft.Win32;

namespace Pelmevia.Utility
{
    /// <summary>
    /// The programs' settings in the registry. Machine values live under HKEY_LOCAL_MACHINE, the
    /// user's own under HKEY_CURRENT_USER. A key is taken relative to BaseProductKey ("Options" is
    /// BaseProductKey + "Options"), unless it is absolute, i.e. starts with "Software\".
    /// </summary>
    public static class PelmeviaRegistry
    {
        public static string BaseKey = "";
        public static string BaseProductKey = "";

        /// <summary>
        /// With BaseProductKey "Software\A\B\", the key "Options" becomes "Software\A\B\Options",
        /// while null stands for BaseProductKey itself. The test for an absolute key ignores case.
        /// </summary>
        private static string FullKey(string sKey)
        {
            if (sKey == null)
                sKey = "";
            if (sKey.StartsWith("Software\\", StringComparison.OrdinalIgnoreCase))
                return sKey;
            return BaseProductKey + sKey;
        }

        private static object GetValue(RegistryKey hive, string sKey, string sName, object oDefault)
        {
            using (RegistryKey key = hive.OpenSubKey(FullKey(sKey).TrimEnd('\\')))
            {
                return key == null ? oDefault : key.GetValue(sName, oDefault);
            }
        }

        private static void SetValue(RegistryKey hive, string sKey, string sName, object oValue)
        {
            using (RegistryKey key = hive.CreateSubKey(FullKey(sKey).TrimEnd('\\')))
            {
                // A boxed int is written as DWORD so the int getters read it back unchanged. Null
                // is written as an empty string and any other value as its ToString text, e.g.
                // true as "True".
                if (oValue is int)
                    key.SetValue(sName, oValue, RegistryValueKind.DWord);
                else
                    key.SetValue(sName, oValue == null ? "" : oValue.ToString());
            }
        }

        private static string AsString(object oValue, string sDefault)
        {
            return oValue == null ? sDefault : oValue.ToString();
        }

        private static int AsInt(object oValue, int nDefault)
        {
            try
            {
                // A text value such as "15" converts to 15, and text that is not a number falls
                // back to the default.
                return oValue == null ? nDefault : Convert.ToInt32(oValue);
            }
            catch (FormatException)
            {
                return nDefault;
            }
        }

        public static string GetRegistryValueAsString(string sKey, string sName, string sDefault)
        {
            return AsString(GetValue(Registry.LocalMachine, sKey, sName, sDefault), sDefault);
        }

        public static string GetRegistryValueAsString(string sBaseKey, string sSubKey, string sName, string sDefault)
        {
            // The two parts are joined with no separator, so sBaseKey must end in a backslash.
            return GetRegistryValueAsString(sBaseKey + sSubKey, sName, sDefault);
        }

        public static int GetRegistryValueAsInt(string sKey, string sName, int nDefault)
        {
            return AsInt(GetValue(Registry.LocalMachine, sKey, sName, nDefault), nDefault);
        }

        public static void SetRegistryValue(string sKey, string sName, object oValue)
        {
            SetValue(Registry.LocalMachine, sKey, sName, oValue);
        }

        public static string GetCurrentUserRegistryValueAsString(string sKey, string sName, string sDefault)
        {
            return AsString(GetValue(Registry.CurrentUser, sKey, sName, sDefault), sDefault);
        }

        public static int GetCurrentUserRegistryValueAsInt(string sKey, string sName, int nDefault)
        {
            return AsInt(GetValue(Registry.CurrentUser, sKey, sName, nDefault), nDefault);
        }

        public static void SetCurrentUserRegistryValue(string sKey, string sName, object oValue)
        {
            SetValue(Registry.CurrentUser, sKey, sName, oValue);
        }
    }
}
