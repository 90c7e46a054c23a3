using System;
using PelmeviaTime;

namespace Pelmevia.NorlaNor.Rules
{
	/// <summary>
	/// A group's week of scheduled ins and outs, days 1 to 7 counted from the system's first day of
	/// the week, and the work day that each day spans: the time from which punches belong to that
	/// day. When no shift crosses midnight the work days are the calendar days; otherwise a work
	/// day starts halfway between the previous day's scheduled out and its own scheduled in.
	/// </summary>
	public class GroupFuncs
	{
		// ins of days 1-7 at 0-6, outs at 7-13
		private DateTime[] m_adtSchedule = new DateTime[14];
		private bool m_bAllInOneDay = true;
		private DateTime m_dtWeekStart = Members.MinSqlDateTime;

		/// <summary>A time is set when it has a time of day past midnight; 00:00 and empty (year 1) are not set.</summary>
		public static bool IsTimeSet(DateTime dtTime)
		{
			return dtTime.Year > 1 && dtTime.TimeOfDay > TimeSpan.Zero;
		}

		public void LoadScheduleIntoArray(DateTime dtIn1, DateTime dtIn2, DateTime dtIn3, DateTime dtIn4, DateTime dtIn5, DateTime dtIn6, DateTime dtIn7,
			DateTime dtOut1, DateTime dtOut2, DateTime dtOut3, DateTime dtOut4, DateTime dtOut5, DateTime dtOut6, DateTime dtOut7)
		{
			m_adtSchedule = new DateTime[] { dtIn1, dtIn2, dtIn3, dtIn4, dtIn5, dtIn6, dtIn7, dtOut1, dtOut2, dtOut3, dtOut4, dtOut5, dtOut6, dtOut7 };
			for (int i = 0; i < 14; i++)
				m_adtSchedule[i] = IsTimeSet(m_adtSchedule[i]) ? Members.EqualizeDate(m_adtSchedule[i]) : Members.MinSqlDateTime;
		}

		/// <summary>True when every scheduled day's out comes after its in on the same day.</summary>
		public bool IsAllInOneDay()
		{
			m_bAllInOneDay = true;
			for (int i = 0; i < 7; i++)
			{
				if (IsTimeSet(m_adtSchedule[i]) && IsTimeSet(m_adtSchedule[i + 7]) && m_adtSchedule[i + 7] <= m_adtSchedule[i])
					m_bAllInOneDay = false;
			}
			return m_bAllInOneDay;
		}

		/// <summary>
		/// A day without a schedule takes the ins and outs of the scheduled day before it (of the
		/// last one for the first days), so that its work day lies where the others do; with no
		/// overnight shift, or no schedule at all, it spans the calendar day (00:00 to 00:00).
		/// </summary>
		public void SetDefaultValuesScheduleArray()
		{
			int nLast = -1;
			for (int i = 0; i < 7; i++)
			{
				if (IsTimeSet(m_adtSchedule[i]) && IsTimeSet(m_adtSchedule[i + 7]))
					nLast = i;
			}
			DateTime[] adtLoaded = (DateTime[])m_adtSchedule.Clone();
			for (int i = 0; i < 7; i++)
			{
				if (IsTimeSet(adtLoaded[i]) && IsTimeSet(adtLoaded[i + 7]))
				{
					nLast = i;
				}
				else if (m_bAllInOneDay || nLast < 0)
				{
					m_adtSchedule[i] = Members.MinSqlDateTime;
					m_adtSchedule[i + 7] = Members.MinSqlDateTime;
				}
				else
				{
					m_adtSchedule[i] = adtLoaded[nLast];
					m_adtSchedule[i + 7] = adtLoaded[nLast + 7];
				}
			}
		}

		/// <summary>Puts the schedule on the dates of the week starting on dtWeekStart; an out not after its in falls on the next day.</summary>
		public void AdjustScheduleToPayPeriodWeek(DateTime dtWeekStart)
		{
			m_dtWeekStart = dtWeekStart.Date;
			for (int i = 0; i < 7; i++)
			{
				DateTime dtDay = m_dtWeekStart.AddDays(i);
				m_adtSchedule[i] = Members.DateTimeCombine(dtDay, m_adtSchedule[i]);
				m_adtSchedule[i + 7] = Members.DateTimeCombine(dtDay, m_adtSchedule[i + 7]);
				if (m_adtSchedule[i + 7] <= m_adtSchedule[i])
					m_adtSchedule[i + 7] = m_adtSchedule[i + 7].AddDays(1);
			}
		}

		/// <summary>The time from which punches belong to day nDay (1 to 7) of the week.</summary>
		public DateTime GetStartOfWorkDay(int nDay)
		{
			int i = (nDay - 1) % 7;
			int nWeeks = (nDay - 1) / 7;
			if (m_bAllInOneDay)
				return m_dtWeekStart.AddDays(nDay - 1);
			DateTime dtIn = m_adtSchedule[i].AddDays(7 * nWeeks);
			DateTime dtPrevOut = i == 0 ? m_adtSchedule[13].AddDays(7 * nWeeks - 7) : m_adtSchedule[i + 6].AddDays(7 * nWeeks);
			return dtPrevOut.AddMinutes((int)((dtIn - dtPrevOut).TotalMinutes / 2));
		}

		/// <summary>The time from which punches belong to the next day: the end of day nDay's work day.</summary>
		public DateTime GetEndOfWorkDay(int nDay)
		{
			return GetStartOfWorkDay(nDay + 1);
		}
	}
}
