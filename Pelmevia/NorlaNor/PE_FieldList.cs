using System;
using System.Collections.Generic;
using System.IO;

namespace Pelmevia.NorlaNor
{
	/// <summary>
	/// A payroll export type: its code (which PE_UtilFunc formats by), name, record kind, field
	/// separator, date format and fields in the order they are written. The types are kept in
	/// PayrollExport.txt beside the program (see its head for the format).
	/// </summary>
	public class PE_FieldList : List<PE_Field>
	{
		public enum PEFields
		{
			CompanyId,
			EmployeeId,
			EmployeeName,
			DepartmentCode,
			Date,
			Sch_Hrs_PP,
			Sch_Hrs_Day,
			PayrollCode_Reg,
			PayrollCode_OT,
			PayrollCode_OT2,
			Reg_Hrs_PP,
			OT_Hrs_PP,
			OT2_Hrs_PP,
			Abs_Hrs_PP,
			Reg_Hrs_Day,
			OT_Hrs_Day,
			OT2_Hrs_Day,
			Abs_Hrs_Day,
			Abs_PayrollCode,
			IteratorElem_CodeHours,
			AbsencesPerPayPeriod,
			EZPayAbsencesPerPayPeriod,
			PaidAbsencesPerPayPeriod,
			GenericAbsencePerPayPeriod
		}

		/// <summary>The record kinds: one per employee, per employee and day, per employee and payroll code (from the timecards or from the pay period's totals); Accounting: time entries into the accounting package.</summary>
		public const string RECORD_EMPLOYEE = "Employee", RECORD_DAY = "Day", RECORD_CODE = "Code", RECORD_CODE_PP = "CodePP", RECORD_ACCOUNTING = "Accounting";

		public string Code = "";
		public string Name = "";
		public string Record = "";
		public string Separator = "";
		public string DateFormat = "";

		public static PEFields PEFieldFromString(string sField)
		{
			return (PEFields)Enum.Parse(typeof(PEFields), sField, true);
		}

		/// <summary>Whether a field of the type holds one of these.</summary>
		public bool Has(params PEFields[] fields)
		{
			return Exists(f => Array.IndexOf(fields, PEFieldFromString(f.Properties[PE_PropList.PEProperties.FieldName])) >= 0);
		}

		/// <summary>The export types of PayrollExport.txt, in its order.</summary>
		public static List<PE_FieldList> ExportTypes()
		{
			List<PE_FieldList> types = new List<PE_FieldList>();
			string sFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PayrollExport.txt");
			foreach (string sLine in File.ReadAllLines(sFile))
			{
				string s = sLine.Trim();
				if (s == "" || s.StartsWith("#"))
					continue;
				if (s.StartsWith("["))
				{
					types.Add(new PE_FieldList());
					types[types.Count - 1].Code = s.Trim('[', ']');
					continue;
				}
				PE_FieldList type = types[types.Count - 1];
				string sName = s.Substring(0, s.IndexOf('='));
				string sValue = s.Substring(sName.Length + 1);
				switch (sName)
				{
					case "Name": type.Name = sValue; break;
					case "Record": type.Record = sValue; break;
					case "Separator": type.Separator = sValue; break;
					case "DateFormat": type.DateFormat = sValue; break;
					case "Field":
						PE_Field fld = new PE_Field();
						foreach (string sProp in sValue.Split(';'))
							fld.Properties[(PE_PropList.PEProperties)Enum.Parse(typeof(PE_PropList.PEProperties), sProp.Substring(0, sProp.IndexOf('=')))] = sProp.Substring(sProp.IndexOf('=') + 1);
						type.Add(fld);
						break;
				}
			}
			return types;
		}

		/// <summary>The export type of the code, or null.</summary>
		public static PE_FieldList FromCode(string sCode)
		{
			return ExportTypes().Find(t => t.Code == sCode);
		}
	}
}
