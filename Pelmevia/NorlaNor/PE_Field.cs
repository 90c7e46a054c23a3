using System.Collections.Generic;

namespace Pelmevia.NorlaNor
{
	/// <summary>
	/// The properties of a field of a payroll export type; an unset property reads as "".
	/// </summary>
	public class PE_PropList
	{
		public enum PEProperties
		{
			FieldName,
			FixedWidth,
			FixedWidthFill,
			FixedWidth1,
			FixedWidthFill1,
			FixedWidth2,
			FixedWidthFill2
		}

		private Dictionary<PEProperties, string> m_Values = new Dictionary<PEProperties, string>();

		public string this[PEProperties prop]
		{
			get
			{
				string sValue;
				return m_Values.TryGetValue(prop, out sValue) ? sValue : "";
			}
			set { m_Values[prop] = value; }
		}
	}

	/// <summary>
	/// A field of a payroll export record: what it holds (FieldName, one of PE_FieldList.PEFields)
	/// and how it is written (its fixed width and fill; a pair field, code and hours, has one of
	/// each per half).
	/// </summary>
	public class PE_Field
	{
		public PE_PropList Properties = new PE_PropList();
	}
}
