using System;
using System.Collections;
using System.Globalization;
using System.IO;
using Pelmevia.Utility;
using Pelmevia.Generated;

namespace Pelmevia.Bio
{
    /// <summary>
    /// Imports the punch file a biometric clock writes to a USB stick into punch_data. Each line
    /// is one punch: badge number, punch time "yyyy-MM-dd HH:mm:ss" and optionally the punch
    /// event (0 when absent), separated by tabs; further fields are ignored. A punch already
    /// stored (same source, time, badge and event) is not inserted again.
    /// </summary>
    public class UsbData
    {
        public enum ErrorCodes
        {
            NoError,
            FileNotFound,
            ErrorReadingFile,
            CompletedWithErrors,
            DuplicateRecord,
            DatabaseInsertError
        }

        /// <summary>The source stamped on imported punches.</summary>
        public const string PUNCH_SOURCE = "USB";

        public int TotalRecords;
        public int TotalInserted;
        public int TotalErrors;
        /// <summary>One text per line that was not imported.</summary>
        public ArrayList ErrorItems = new ArrayList();

        public ErrorCodes ProcessFile(string sFileName)
        {
            TotalRecords = TotalInserted = TotalErrors = 0;
            ErrorItems.Clear();
            if (!File.Exists(sFileName))
                return ErrorCodes.FileNotFound;

            string[] asLines;
            try
            {
                asLines = File.ReadAllLines(sFileName);
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, "UsbData: " + ex.Message);
                return ErrorCodes.ErrorReadingFile;
            }

            // One kind of error gives its own code; errors of several kinds give CompletedWithErrors.
            ErrorCodes result = ErrorCodes.NoError;
            DateTime dtNow = DateTime.Now;
            for (int i = 0; i < asLines.Length; i++)
            {
                if (asLines[i].Trim().Length == 0)
                    continue;
                TotalRecords++;
                ErrorCodes lineResult = ProcessLine(asLines[i], dtNow);
                if (lineResult == ErrorCodes.NoError)
                {
                    TotalInserted++;
                    continue;
                }
                TotalErrors++;
                ErrorItems.Add(string.Format("Line {0}: {1}: {2}", i + 1, lineResult, asLines[i]));
                result = (result == ErrorCodes.NoError || result == lineResult) ? lineResult : ErrorCodes.CompletedWithErrors;
            }
            return result;
        }

        private ErrorCodes ProcessLine(string sLine, DateTime dtNow)
        {
            string[] asFields = sLine.Split('\t');
            int nBadge, nEvent = 0;
            DateTime dtPunch;
            if (asFields.Length < 2
                || !int.TryParse(asFields[0].Trim(), out nBadge)
                || !DateTime.TryParseExact(asFields[1].Trim(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtPunch)
                || (asFields.Length > 2 && asFields[2].Trim().Length > 0 && !int.TryParse(asFields[2].Trim(), out nEvent)))
            {
                return ErrorCodes.CompletedWithErrors;
            }

            try
            {
                WtPunchData punch = new WtPunchData();
                punch.Source = PUNCH_SOURCE;
                punch.RecordTimestamp = dtNow;
                punch.PunchTimestamp = dtPunch;
                punch.InOut = nEvent;
                punch.BadgeNo = nBadge.ToString();
                punch.JobCode = "";
                punch.JobCostingStatus = 0;
                punch.WasptimeStatus = 0;
                punch.Status = "1";

                punch.AddKeyField("source");
                punch.AddKeyField("punch_timestamp");
                punch.AddKeyField("badge_no");
                punch.AddKeyField("in_out");
                punch.ShouldThrowRetrieveError = false;
                if (punch.Retrieve())
                    return ErrorCodes.DuplicateRecord;
                punch.Insert();
                return ErrorCodes.NoError;
            }
            catch (Exception ex)
            {
                PelmeviaLogger.Log(WtLogLevel.Error, "UsbData: " + ex.Message);
                return ErrorCodes.DatabaseInsertError;
            }
        }
    }
}
