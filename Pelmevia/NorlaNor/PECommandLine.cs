using System;
using System.Globalization;
using System.Windows.Forms;
using Pelmevia.Utility;
using PelviRix;

namespace Pelmevia.NorlaNor
{
	/// <summary>
	/// The main program started with arguments: the payroll export of FormPayrollExport without its
	/// window, of every employee it exports, in the export type, file and company id system setup
	/// keeps. The arguments:
	///     /period:current or /period:previous   the pay period (previous when no dates are given)
	///     /from:yyyy-MM-dd /to:yyyy-MM-dd       dates of one's own instead
	///     /file:path                            the export file instead of the stored one
	/// A wrong argument is reported and nothing is written.
	/// </summary>
	public class PECommandLine
	{
		public static void ParseCommandLine(string[] args)
		{
			string sType = "", sFile = "", sCompanyId = "";
			FormPayrollExport.ReadSettings(ref sType, ref sFile, ref sCompanyId);
			int nPeriod = -1;
			DateTime dtFrom = DateTime.MinValue, dtTo = DateTime.MinValue;
			foreach (string sArg in args)
			{
				int nColon = sArg.IndexOf(':');
				string sName = nColon > 0 ? sArg.Substring(0, nColon).ToLower() : sArg;
				string sValue = nColon > 0 ? sArg.Substring(nColon + 1) : "";
				bool bOk = true;
				if (sName == "/period" && (sValue == "current" || sValue == "previous"))
					nPeriod = sValue == "current" ? 0 : -1;
				else if (sName == "/from")
					bOk = DateTime.TryParseExact(sValue, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtFrom);
				else if (sName == "/to")
					bOk = DateTime.TryParseExact(sValue, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtTo);
				else if (sName == "/file" && sValue != "")
					sFile = sValue;
				else
					bOk = false;
				if (!bOk)
				{
					Report(sArg);
					return;
				}
			}
			if ((dtFrom == DateTime.MinValue) != (dtTo == DateTime.MinValue))
			{
				Report(dtFrom == DateTime.MinValue ? "/from" : "/to");
				return;
			}
			bool bCustomPP = dtFrom != DateTime.MinValue;
			if (!bCustomPP)
				PE_UtilFunc.PE_PayrollPP(nPeriod, ref dtFrom, ref dtTo);
			FormPayrollExport.ExportPayroll(sType, sFile, sCompanyId, dtFrom, dtTo, bCustomPP, FormPayrollExport.GetEmployees(0, 0));
		}

		private static void Report(string sArg)
		{
			PelmeviaLogger.Log(WtLogLevel.Error, "Payroll export: wrong argument " + sArg);
			MessageBox.Show(WtLanguageStrings.PAYROLLEXPORT_MSG_INVALIDDATA + "\n" + sArg, WtLanguageStrings.PAYEX_FORMPAYROLLEXPORT_TITLE,
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
	}
}
