using Janus.Windows.GridEX;

namespace Pelmevia.NorlaNor
{
	/// <summary>
	/// The list's Edit for the Timecards button: the timecard of the selected row, with the rows in
	/// the order shown. Built with the timecard form (Timecard.cs); without it Edit there opens nothing.
	/// </summary>
	public partial class ListEmployees
	{
		partial void OpenTimecard(int nIndex, GridEXRow[] rows)
		{
			Timecard frmTimecard = new Timecard(nIndex, rows);
			frmTimecard.ShowDialog();
		}
	}
}
