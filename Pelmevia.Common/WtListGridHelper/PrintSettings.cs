/*
 * Holds one program's printer name, orientation and four margins, which start at 100.
 * LoadFromRegistry overwrites the fields from the current user's key, a value not stored there
 * keeping the field's current value; SaveToRegistry creates the key when needed and writes all
 * six. RegKey must be set before either call, since the key path is built from it.
 */
using System;
using Microsoft.Win32;

namespace WtListGrid
{
    /// <summary>
    /// The printer and page settings of a program, kept in the current user's registry under
    /// Software\&lt;RegKey&gt;\PrintSettings.
    /// </summary>
    public class PrintSettings
    {
        public string RegKey = "";
        public string PrinterName = "";
        public bool Landscape = false;
        public int MarginTop = 100;
        public int MarginBottom = 100;
        public int MarginLeft = 100;
        public int MarginRight = 100;

        private string KeyPath
        {
            // With RegKey "App" the path is Software\App\PrintSettings.
            get { return @"Software\" + RegKey + @"\PrintSettings"; }
        }

        /// <summary>Reads the settings; false when none were saved yet.</summary>
        public bool LoadFromRegistry()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                // No saved key leaves every field as it was.
                if (key == null)
                {
                    return false;
                }
                // The current field is the default, so a value not in the key keeps what the
                // object held.
                PrinterName = Convert.ToString(key.GetValue("PrinterName", PrinterName));
                // Landscape is stored as 1 or 0; any other stored number reads as portrait.
                Landscape = Convert.ToInt32(key.GetValue("Landscape", Landscape ? 1 : 0)) == 1;
                // A stored value that is not a number makes Convert.ToInt32 throw, leaving the
                // fields before it already loaded.
                MarginTop = Convert.ToInt32(key.GetValue("MarginTop", MarginTop));
                MarginBottom = Convert.ToInt32(key.GetValue("MarginBottom", MarginBottom));
                MarginLeft = Convert.ToInt32(key.GetValue("MarginLeft", MarginLeft));
                MarginRight = Convert.ToInt32(key.GetValue("MarginRight", MarginRight));
                return true;
            }
        }

        public void SaveToRegistry()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                // A null printer name is written as an empty string, as SetValue does not take
                // null.
                key.SetValue("PrinterName", PrinterName ?? "");
                // Written as 1 or 0 to match the read in LoadFromRegistry.
                key.SetValue("Landscape", Landscape ? 1 : 0);
                key.SetValue("MarginTop", MarginTop);
                key.SetValue("MarginBottom", MarginBottom);
                key.SetValue("MarginLeft", MarginLeft);
                key.SetValue("MarginRight", MarginRight);
            }
        }
    }
}
