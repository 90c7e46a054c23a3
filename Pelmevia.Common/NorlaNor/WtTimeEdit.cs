using System;
using System.Globalization;
using System.Windows.Forms;

namespace Pelmevia.NorlaNor
{
	/// <summary>
	/// Text box holding a time of day as "hh:mm AM" (fields at offsets 0, 3 and 6), or "HH:mm" when
	/// Military (24-hour clock) or Hours (a number of hours and minutes) is set. Any typed text is
	/// made valid by Parse; WtTime steps the fields.
	/// </summary>
	public class WtTimeEdit : System.Windows.Forms.TextBox
	{
		private bool m_bMilitary;
		private bool m_bHours;
		private DateTime m_dtDate = new DateTime(1900, 1, 1);

		public WtTimeEdit()
		{
			Parse("");
		}

		public bool Military
		{
			get { return m_bMilitary; }
			set { m_bMilitary = value; SetMinutes(GetMinutes); }
		}

		public bool Hours
		{
			get { return m_bHours; }
			set { m_bHours = value; SetMinutes(GetMinutes); }
		}

		/// <summary>The minutes since midnight (or the hours and minutes in Hours mode) of the text.</summary>
		public int GetMinutes
		{
			get { return ReadMinutes(Text); }
		}

		/// <summary>
		/// The time on the day last set (at first the first day SQL Server stores, 1900-01-01);
		/// DateTime.MinValue while the text is empty (cleared, or set from a date before 1900).
		/// </summary>
		public DateTime ToDateTime()
		{
			return Text.Length == 0 ? DateTime.MinValue : m_dtDate.AddMinutes(GetMinutes);
		}

		public void SetFromDateTime(DateTime dt)
		{
			if (dt.Year < 1900)
			{
				Text = "";
				return;
			}
			m_dtDate = dt.Date;
			SetMinutes(dt.Hour * 60 + dt.Minute);
		}

		/// <summary>
		/// Reads "8", "8:5", "0830", "8:30p", "12:00 pm" and the like and writes the text in the
		/// control's own layout; text without a time gives 12:00 AM (00:00).
		/// </summary>
		public void Parse(string sText)
		{
			SetMinutes(ReadMinutes(sText));
		}

		public void AddHour(int nHours)
		{
			SetMinutes(GetMinutes + nHours * 60);
		}

		public void AddMintue(int nMinutes)
		{
			SetMinutes(GetMinutes + nMinutes);
		}

		public void ChangeAMPM()
		{
			SetMinutes(GetMinutes + 12 * 60);
		}

		private int ReadMinutes(string sText)
		{
			string s = (sText ?? "").Trim().ToUpper(CultureInfo.InvariantCulture);
			bool bPM = s.Contains("P");
			bool bAM = s.Contains("A");
			string sDigits = "";
			int nColon = -1;
			foreach (char c in s)
			{
				if (char.IsDigit(c))
					sDigits += c;
				else if ((c == ':' || c == '.') && nColon < 0)
					nColon = sDigits.Length;
			}
			if (sDigits.Length == 0)
				return 0;
			if (nColon < 0)
				nColon = sDigits.Length > 2 ? sDigits.Length - 2 : sDigits.Length;
			int nHour = nColon == 0 ? 0 : int.Parse(sDigits.Substring(0, Math.Min(nColon, 4)), CultureInfo.InvariantCulture);
			string sMinutes = sDigits.Substring(nColon);
			int nMinute = sMinutes.Length == 0 ? 0 : int.Parse(sMinutes.Substring(0, Math.Min(2, sMinutes.Length)), CultureInfo.InvariantCulture);
			if (nMinute > 59)
				nMinute = 59;
			if (!m_bHours && !m_bMilitary)
			{
				if (bPM && nHour < 12)
					nHour += 12;
				else if (bAM && nHour == 12)
					nHour = 0;
			}
			return nHour * 60 + nMinute;
		}

		private void SetMinutes(int nMinutes)
		{
			int nDay = 24 * 60;
			nMinutes = ((nMinutes % nDay) + nDay) % nDay;
			int nHour = nMinutes / 60;
			int nMinute = nMinutes % 60;
			string sText;
			if (m_bHours || m_bMilitary)
				sText = string.Format("{0:00}:{1:00}", nHour, nMinute);
			else
				sText = string.Format("{0:00}:{1:00} {2}", nHour % 12 == 0 ? 12 : nHour % 12, nMinute, nHour < 12 ? "AM" : "PM");
			if (Text != sText)
				Text = sText;
		}
	}
}
