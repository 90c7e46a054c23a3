/*
 * Pushes a new date and time to a physical clock through the shared remote time object.
 */
using System;
using System.Windows.Forms;
using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.Utility;


namespace ClockSetup
{
    class ClockSetupUtils
    {
        #region "A u x  F U N C T I O N S"

        public static bool UpdateClockTime(Pelmevia.Generated.WtClock clock, DateTime dtNewDateTime)
        {
            // Set the clock's time to the new date and time.

            PelmeviaTime.ClockInfo clockInfo = new PelmeviaTime.ClockInfo();
            // The connection details come from the clock record, and the port is the default for
            // its clock type.
            clockInfo.IpAddress = clock.ClockIpAddress;
            clockInfo.MacAddress = clock.ClockAddress;
            clockInfo.Port = PelmeviaTime.ClockUtils.GetDefaultClockPort(clock.ClockType);
            clockInfo.ClockType = clock.ClockType;
            
            // A negative result from SyncClockTime counts as failure: the user sees an error box
            // and the method returns false.
            if (PelmeviaTime.Members.m_RemoteObject.SyncClockTime(clockInfo, dtNewDateTime) < 0)
            {
                System.Windows.Forms.MessageBox.Show(PelviRix.WtLanguageStrings.MSG_SET_CLOCK_TIME_FAILED,
                       PelviRix.WtLanguageStrings.ERROR_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            
            return true;
        }

        #endregion
    }
}
