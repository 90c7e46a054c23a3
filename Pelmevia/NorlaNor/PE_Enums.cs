namespace Pelmevia.NorlaNor
{
	/// <summary>The days of a group's schedule (grp_start1..7): Mon is the system's first day of the week.</summary>
	public enum UserDayOfWeek
	{
		Mon,
		Tue,
		Wed,
		Thu,
		Fri,
		Sat,
		Sun
	}

	/// <summary>A yes/no flag stored as a number (absent_codes.abs_paid).</summary>
	public enum BoolYN
	{
		No = 0,
		Yes = 1
	}

	/// <summary>What a group's payroll export reports (groups.grp_exp_sch_or_act): the actual hours, or at most the scheduled ones.</summary>
	public enum ScheduleExport
	{
		ActualHoursUsed = 0,
		SchedHoursUsed = 1
	}
}
