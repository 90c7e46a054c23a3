namespace Pelmevia.JobCosting.UI
{
	/// <summary>
	/// Notes form ids under which the import stores new notes (the same ids as FormCommon.NoteForms).
	/// Plain int constants, because the callers pass them to int parameters.
	/// </summary>
	public class DataTypes
	{
		public const int ClientNotes = 1000;
		public const int ProjectSubprojectNotes = 2000;
		public const int TaskNotes = 3000;
	}

	/// <summary>
	/// record_status values.
	/// </summary>
	public enum RecordStatus
	{
		Active = 1
	}

	/// <summary>
	/// Form numbers under which the views keep their user preferences (FormCommon.UserPrefsForms).
	/// </summary>
	public enum Forms
	{
		FormViewDaysInError = 3
	}
}
