/*
 * Shows a run of weeks as a grid of Label cells and keeps the week/day/punch lists given to
 * PopulateData as the state that editing changes. A double click or Enter opens the one WtTime
 * editor over a cell. CommitEdit turns its text into an added, changed or deleted punch, and
 * ChangePunch redraws the day, reselects the punch and raises HistoryChanged. With Recalculate on,
 * ForceUpdateTCTotals then writes the punches under the negative m_nTempID, has the time server
 * recompute each week and reads the totals back into the summary lists; with it off, NeedsRecalc
 * is raised instead. PopulateData must run before any selection or edit, since it builds the cell
 * arrays those use, and TimecardClosing removes the temporary rows.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Pelmevia.DataAccess;
using Pelmevia.Generated;
using Pelmevia.Utility;

namespace Pelmevia.NorlaNor
{
    /// <summary>
    /// The punch editor of the Timecard form: 8 columns a week (the 7 days and the week's total),
    /// two header rows (day and date), m_nMaxRows punch rows and 7 summary rows in the order of the
    /// form's row labels (punch, absences, regular, OT after, overtime, OT2 after, overtime 2).
    /// Each punch cell's Tag is a Members.PunchData: the punch itself, or for an empty cell one
    /// that carries only the day. A punch is added in an empty cell, changed or deleted (empty
    /// text) in the WtTime editor that a double click or Enter opens over the cell. The punches of
    /// the working copy are stored under m_nTempID when the totals are computed.
    /// </summary>
    public class WtTimecard : System.Windows.Forms.UserControl
    {
        #region Vars
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel pnlHeaderCells;
        private System.Windows.Forms.Panel pnlPunches;
        private System.Windows.Forms.Panel pnlSummary;
        private System.Windows.Forms.Panel pnlSummaryCells;
        /// <summary>
        /// The single editor, a child of pnlPunches like the punch cells, so a cell's Location
        /// places it; it is hidden whenever no edit is open.
        /// </summary>
        private WtTime wtTimeEditor;
        #endregion

        #region Public Vars
        /// <summary>The key the working copy's rows are kept under.</summary>
        public int m_nTempID;
        /// <summary>
        /// Passed with the temporary key to UpdateTimecards for each recomputed week.
        /// </summary>
        public int m_nEmpKey;
        /// <summary>
        /// Neighbouring cells overlap by one pixel, so each column takes m_nCellWidth - 1 pixels:
        /// with 51, one week's 8 columns span 8 * 50 + 1 = 401 pixels.
        /// </summary>
        public int m_nCellWidth = 51;
        /// <summary>
        /// Read by InitializeComponent when the control is constructed, so changing it later
        /// resizes new cells but not the header and summary panels or the editor.
        /// </summary>
        public int m_nCellHeight = 20;
        /// <summary>
        /// A day with more punches keeps them all in its list and in the stored copy, but only this
        /// many are shown; a new value applies from the next PopulateData.
        /// </summary>
        public int m_nMaxRows = 20;
        public WtGroups m_CurrentGroup;
        /// <summary>The pay period itself; the days of the shown weeks outside it are grayed.</summary>
        public DateTime m_dtDisplayPeriodStart;
        /// <summary>
        /// Compared by date only and inclusive, like the start.
        /// </summary>
        public DateTime m_dtDisplayPeriodEnd;
        /// <summary>Week, then day, then the day's punches (Members.PunchData) in time order.</summary>
        public ArrayList m_alPunches = new ArrayList();
        /// <summary>
        /// The selected punch cell, whose Tag is a PunchData; null from BuildCells until a cell is
        /// selected.
        /// </summary>
        public Control m_CurrentCell;
        #endregion

        #region Private Vars
        private const int HEADER_ROWS = 2;
        private const int SUMMARY_ROWS = 7;
        private static readonly Color ERROR_COLOR = Color.Red;
        private static readonly Color OUTSIDE_COLOR = Color.DarkGray;
        private bool m_bRecalculate;
        /// <summary>
        /// True only while the editor is open; CommitEdit does nothing when it is false.
        /// </summary>
        private bool m_bEditing;
        /// <summary>Week, then day, then the 7 summary values (see Timecard.PopulateData).</summary>
        private ArrayList m_alSummaries = new ArrayList();
        /// <summary>
        /// The first shown day, with the time dropped; every column date is counted from it.
        /// </summary>
        private DateTime m_dtStart;
        /// <summary>
        /// Taken from the punch list's count; each week adds 8 grid columns.
        /// </summary>
        private int m_nWeeks;
        /// <summary>
        /// Indexed [grid column, row]; grid columns include each week's total column.
        /// </summary>
        private Label[,] m_aHeaderCells;
        private Label[,] m_aPunchCells;
        private Label[,] m_aSummaryCells;
        #endregion

        #region Events
        public delegate void UpdateTotalsHandler(object sender);
        public delegate void RecalculateingHandler(object sender, bool bRecalculating);
        public delegate void NextDayHandler(object sender, int nNextDay);
        public delegate void NeedsRecalcHandler(object sender);
        public delegate void HistoryChangeHandler(object sender, DateTime dtOld, DateTime dtNew);
        /// <summary>The totals of the working copy were computed again.</summary>
        public event UpdateTotalsHandler UpdateTotals;
        /// <summary>
        /// Raised with true before ForceUpdateTCTotals works and with false after, also when it
        /// fails.
        /// </summary>
        public event RecalculateingHandler Recalculating;
        /// <summary>0: no punch selected; 1: the punch can move to the next day; 2: it can be made current.</summary>
        public event NextDayHandler NextDayUpdate;
        /// <summary>A punch changed while Recalculate is off.</summary>
        public event NeedsRecalcHandler NeedsRecalc;
        /// <summary>A punch was added (old is MinSqlDateTime), changed, or deleted (new is MinSqlDateTime).</summary>
        public event HistoryChangeHandler HistoryChanged;
        #endregion

        #region Initialization
        public WtTimecard()
        {
            InitializeComponent();
            // A working copy's key is negative, so it is never an employee's key.
            m_nTempID = -new Random().Next(1, int.MaxValue);
        }

        /// <summary>
        /// Panel heights use the same one-pixel overlap: 2 header rows of 20 pixels give 2 * 19 + 1
        /// = 39 and 7 summary rows give 7 * 19 + 1 = 134. Only pnlPunches scrolls; the header and
        /// summary cell panels are moved sideways by SyncScroll.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlPunches = new System.Windows.Forms.Panel();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlHeaderCells = new System.Windows.Forms.Panel();
            this.pnlSummary = new System.Windows.Forms.Panel();
            this.pnlSummaryCells = new System.Windows.Forms.Panel();
            this.wtTimeEditor = new Pelmevia.NorlaNor.WtTime();
            this.pnlPunches.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlSummary.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPunches
            // 
            this.pnlPunches.AutoScroll = true;
            this.pnlPunches.Controls.Add(this.wtTimeEditor);
            this.pnlPunches.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPunches.Name = "pnlPunches";
            this.pnlPunches.TabIndex = 1;
            this.pnlPunches.Scroll += new System.Windows.Forms.ScrollEventHandler(this.pnlPunches_Scroll);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.pnlHeaderCells);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Height = HEADER_ROWS * (m_nCellHeight - 1) + 1;
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.TabIndex = 0;
            // 
            // pnlHeaderCells
            // 
            this.pnlHeaderCells.Location = new System.Drawing.Point(0, 0);
            this.pnlHeaderCells.Name = "pnlHeaderCells";
            // 
            // pnlSummary
            // 
            this.pnlSummary.Controls.Add(this.pnlSummaryCells);
            this.pnlSummary.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSummary.Height = SUMMARY_ROWS * (m_nCellHeight - 1) + 1;
            this.pnlSummary.Name = "pnlSummary";
            this.pnlSummary.TabIndex = 2;
            // 
            // pnlSummaryCells
            // 
            this.pnlSummaryCells.Location = new System.Drawing.Point(0, 0);
            this.pnlSummaryCells.Name = "pnlSummaryCells";
            // 
            // wtTimeEditor
            // 
            this.wtTimeEditor.IsHours = false;
            this.wtTimeEditor.Name = "wtTimeEditor";
            this.wtTimeEditor.Size = new System.Drawing.Size(2 * m_nCellWidth, m_nCellHeight);
            this.wtTimeEditor.TabIndex = 0;
            this.wtTimeEditor.Visible = false;
            this.wtTimeEditor.LeaveWtTime += new Pelmevia.NorlaNor.WtTime.EnterHandler(this.wtTimeEditor_LeaveWtTime);
            // 
            // WtTimecard
            // 
            this.Controls.Add(this.pnlPunches);
            this.Controls.Add(this.pnlSummary);
            this.Controls.Add(this.pnlHeader);
            this.Name = "WtTimecard";
            this.Size = new System.Drawing.Size(739, 365);
            this.pnlPunches.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlSummary.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>When set, each change to a punch computes the totals again at once.</summary>
        public bool Recalculate
        {
            get { return m_bRecalculate; }
            set { m_bRecalculate = value; }
        }

        #region Load
        /// <summary>
        /// Shows the punches (week, day, PunchData) and the daily summaries (week, day, 7 values)
        /// of the weeks from dtStart, and selects the first day of the pay period.
        /// </summary>
        public void PopulateData(ArrayList alPunches, ArrayList alSummaries, DateTime dtStart)
        {
            // An open edit is dropped, not committed, because the cells it belongs to are about to
            // be replaced.
            CancelEdit();
            // The lists are kept by reference, not copied, so punch edits and ReadSummaries change
            // the caller's lists in place.
            m_alPunches = alPunches;
            m_alSummaries = alSummaries;
            m_dtStart = dtStart.Date;
            m_nWeeks = alPunches.Count;
            // The working copy's punches are stored when the totals are computed.
            DeleteTempRows("attendance_punches", "tc_emp");

            SuspendLayout();
            BuildCells();
            for (int nCol = 0; nCol < m_nWeeks * 7; nCol++)
            {
                ShowDay(nCol);
            }
            ShowSummaries();
            ResumeLayout();

            // The pay period's first day as an offset from the first shown day, clamped to the
            // shown days: a period beginning on the third shown day gives 2, one beginning before
            // them gives 0.
            int nFirst = (m_dtDisplayPeriodStart.Date - m_dtStart).Days;
            SelectCell(m_aPunchCells[GridColumn(Math.Max(0, Math.Min(nFirst, m_nWeeks * 7 - 1))), 0]);
            // Raised for the loaded summaries as they are; nothing is computed here.
            OnUpdateTotals();
        }

        private void BuildCells()
        {
            // Cleared before the old labels are disposed, so no selection points at a removed
            // cell.
            m_CurrentCell = null;
            ClearCells(pnlHeaderCells);
            ClearCells(pnlSummaryCells);
            ClearCells(pnlPunches);
            int nCols = m_nWeeks * 8;
            m_aHeaderCells = new Label[nCols, HEADER_ROWS];
            m_aPunchCells = new Label[nCols, m_nMaxRows];
            m_aSummaryCells = new Label[nCols, SUMMARY_ROWS];
            // With the default width, two weeks give 16 * 50 + 1 = 801 pixels.
            pnlHeaderCells.Size = new Size(nCols * (m_nCellWidth - 1) + 1, pnlHeader.Height);
            pnlSummaryCells.Size = new Size(nCols * (m_nCellWidth - 1) + 1, pnlSummary.Height);
            // Scrolling is reset before the new cells are placed, as their locations are counted
            // from the panel's top-left corner.
            pnlPunches.AutoScrollPosition = new Point(0, 0);
            for (int nCol = 0; nCol < nCols; nCol++)
            {
                // Columns 7, 15, 23 and so on hold each week's totals.
                bool bWeekCol = nCol % 8 == 7;
                // For a week column this is the week's last day, as ColumnDate caps the day at 6.
                DateTime dtDay = ColumnDate(nCol);
                for (int nRow = 0; nRow < HEADER_ROWS; nRow++)
                {
                    Label cell = NewCell(pnlHeaderCells, nCol, nRow);
                    cell.BackColor = SystemColors.Control;
                    if (bWeekCol)
                    {
                        cell.Text = nRow == 0 ? PelviRix.WtLanguageStrings.GetString("LBL_WEEK_TOTAL") : "";
                    }
                    else
                    {
                        cell.Text = nRow == 0 ? dtDay.ToString("ddd") : dtDay.ToString("M/d");
                    }
                    m_aHeaderCells[nCol, nRow] = cell;
                }
                for (int nRow = 0; nRow < m_nMaxRows; nRow++)
                {
                    Label cell = NewCell(pnlPunches, nCol, nRow);
                    // Week columns get no click handlers, so they can never be selected or edited;
                    // days outside the pay period are grayed but stay editable.
                    if (bWeekCol)
                    {
                        cell.BackColor = SystemColors.Control;
                    }
                    else
                    {
                        if (dtDay < m_dtDisplayPeriodStart.Date || dtDay > m_dtDisplayPeriodEnd.Date)
                        {
                            cell.BackColor = OUTSIDE_COLOR;
                        }
                        cell.Click += new System.EventHandler(this.Cell_Click);
                        cell.DoubleClick += new System.EventHandler(this.Cell_DoubleClick);
                    }
                    m_aPunchCells[nCol, nRow] = cell;
                }
                for (int nRow = 0; nRow < SUMMARY_ROWS; nRow++)
                {
                    Label cell = NewCell(pnlSummaryCells, nCol, nRow);
                    cell.BackColor = bWeekCol ? SystemColors.Control : SystemColors.Window;
                    m_aSummaryCells[nCol, nRow] = cell;
                }
            }
            // The editor stays on top of the cells.
            wtTimeEditor.BringToFront();
        }

        private void ClearCells(Control oParent)
        {
            // Runs backwards so RemoveAt leaves the unvisited indexes valid; only labels go, so
            // the editor inside pnlPunches survives.
            for (int i = oParent.Controls.Count - 1; i >= 0; i--)
            {
                Control c = oParent.Controls[i];
                if (c is Label)
                {
                    oParent.Controls.RemoveAt(i);
                    c.Dispose();
                }
            }
        }

        /// <summary>Neighbouring cells share a one-pixel border.</summary>
        private Label NewCell(Control oParent, int nCol, int nRow)
        {
            Label cell = new Label();
            cell.BorderStyle = BorderStyle.FixedSingle;
            cell.Font = new Font("Courier New", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            cell.TextAlign = ContentAlignment.MiddleCenter;
            cell.BackColor = SystemColors.Window;
            // With the defaults, column 3 and row 2 sit at (150, 38).
            cell.Location = new Point(nCol * (m_nCellWidth - 1), nRow * (m_nCellHeight - 1));
            cell.Size = new Size(m_nCellWidth, m_nCellHeight);
            oParent.Controls.Add(cell);
            return cell;
        }
        #endregion

        #region Columns and days
        /// <summary>The grid column of a day (PunchData.Col counts the days of the whole period).</summary>
        private static int GridColumn(int nDayCol)
        {
            // Inserts the week-total column after every 7 days: day 9, the third day of the second
            // week, gives 9 / 7 * 8 + 9 % 7 = 10.
            return nDayCol / 7 * 8 + nDayCol % 7;
        }

        private DateTime ColumnDate(int nGridCol)
        {
            // The reverse of GridColumn: grid column 10 gives 7 + 2 = 9 days after the start, and
            // week column 7 gives day 6.
            return m_dtStart.AddDays(nGridCol / 8 * 7 + Math.Min(nGridCol % 8, 6));
        }

        private ArrayList DayPunches(int nDayCol)
        {
            // Takes a day index (0 to 7 * weeks - 1), not a grid column.
            return (ArrayList)((ArrayList)m_alPunches[nDayCol / 7])[nDayCol % 7];
        }

        /// <summary>Shows a day's punches in time order, the rows of PunchData following; an odd count marks the day in error.</summary>
        private void ShowDay(int nDayCol)
        {
            ArrayList alDay = DayPunches(nDayCol);
            // Sorted in place in the shared list, so each row number equals the punch's index
            // there, which SelectedPunch and ChangePunch rely on.
            alDay.Sort(new PunchComparer());
            int nGridCol = GridColumn(nDayCol);
            DateTime dtDay = ColumnDate(nGridCol);
            for (int nRow = 0; nRow < m_nMaxRows; nRow++)
            {
                Label cell = m_aPunchCells[nGridCol, nRow];
                if (nRow < alDay.Count)
                {
                    global::PelmeviaTime.Members.PunchData oPunch = (global::PelmeviaTime.Members.PunchData)alDay[nRow];
                    // Row, Col and nWeek are rewritten at each showing so they follow the sort.
                    oPunch.Row = nRow;
                    oPunch.Col = nDayCol;
                    oPunch.nWeek = nDayCol / 7;
                    cell.Tag = oPunch;
                    cell.Text = FormatTime(oPunch.dtDate);
                    // A changed punch is red, a punch on the next day's date blue.
                    cell.ForeColor = oPunch.bDirty ? Color.Red : oPunch.dtDate.Date > oPunch.dtPunchDate.Date ? Color.Blue : SystemColors.ControlText;
                }
                else
                {
                    // The placeholder carries the day so CommitEdit knows which day gains a new
                    // punch and CellColor can gray it.
                    global::PelmeviaTime.Members.PunchData oEmpty = new global::PelmeviaTime.Members.PunchData();
                    oEmpty.Col = nDayCol;
                    oEmpty.Row = nRow;
                    oEmpty.nWeek = nDayCol / 7;
                    oEmpty.dtDate = dtDay;
                    oEmpty.dtPunchDate = dtDay;
                    cell.Tag = oEmpty;
                    cell.Text = "";
                }
            }
            m_aHeaderCells[nGridCol, 0].BackColor = m_aHeaderCells[nGridCol, 1].BackColor =
                global::PelmeviaTime.Members.IsOdd(alDay.Count) ? ERROR_COLOR : SystemColors.Control;
        }

        private static string FormatTime(DateTime dt)
        {
            if (global::PelmeviaTime.Members.Military)
            {
                // 13:05 shows as "13:05" here and as "1:05pm" below.
                return dt.ToString("HH:mm", CultureInfo.InvariantCulture);
            }
            return dt.ToString("h:mmtt", CultureInfo.InvariantCulture).ToLower(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Rows: total, absences (other), regular, OT after, overtime, OT2 after, overtime 2. The
        /// week's column sums the minutes of its days; the OT after rows show the group's marks.
        /// </summary>
        private void ShowSummaries()
        {
            // Bounded by both counts, so weeks without summaries keep blank cells.
            for (int nWeek = 0; nWeek < m_nWeeks && nWeek < m_alSummaries.Count; nWeek++)
            {
                ArrayList alWeek = (ArrayList)m_alSummaries[nWeek];
                int[] anWeek = new int[SUMMARY_ROWS];
                for (int nDay = 0; nDay < 7 && nDay < alWeek.Count; nDay++)
                {
                    ArrayList alDay = (ArrayList)alWeek[nDay];
                    for (int nRow = 0; nRow < SUMMARY_ROWS; nRow++)
                    {
                        // Each value must be a boxed int, as the (int) unboxing throws on any
                        // other type; ReadSummaries stores ints.
                        int nValue = (int)alDay[nRow];
                        // Rows 3 and 5 hold the group's marks, shown as plain numbers and left out
                        // of the week's sums.
                        bool bMark = nRow == 3 || nRow == 5;
                        m_aSummaryCells[nWeek * 8 + nDay, nRow].Text = nValue == 0 ? "" : bMark ? nValue.ToString() : global::PelmeviaTime.Members.GetTimeFromMinutes(nValue);
                        if (!bMark)
                        {
                            anWeek[nRow] += nValue;
                        }
                    }
                }
                for (int nRow = 0; nRow < SUMMARY_ROWS; nRow++)
                {
                    bool bMark = nRow == 3 || nRow == 5;
                    // Unlike a day cell, a week cell shows its sum even when it is zero.
                    m_aSummaryCells[nWeek * 8 + 7, nRow].Text = bMark ? "" : global::PelmeviaTime.Members.GetTimeFromMinutes(anWeek[nRow]);
                }
            }
        }
        #endregion

        #region Selection and editing
        private void Cell_Click(object sender, EventArgs e)
        {
            // Committed before the selection moves, because CommitEdit works on m_CurrentCell,
            // which is still the edited cell here.
            CommitEdit();
            SelectCell((Control)sender);
        }

        private void Cell_DoubleClick(object sender, EventArgs e)
        {
            // No commit here: the first click of a double click has already raised Click, which
            // committed.
            SelectCell((Control)sender);
            BeginEdit();
        }

        private void SelectCell(Control cell)
        {
            // The old cell gets its normal color back from CellColor, gray when its day is outside
            // the pay period.
            if (m_CurrentCell != null && !m_CurrentCell.IsDisposed)
            {
                m_CurrentCell.BackColor = CellColor(m_CurrentCell);
            }
            m_CurrentCell = cell;
            cell.BackColor = SystemColors.Highlight;
            pnlPunches.ScrollControlIntoView(cell);
            // Scrolling the cell into view can move pnlPunches, so the header and summary panels
            // are lined up again.
            SyncScroll();
            // Focus lets ProcessCmdKey's ContainsFocus check pass, so Enter and Delete work on the
            // new cell.
            Focus();
            global::PelmeviaTime.Members.PunchData oPunch = SelectedPunch();
            int nNextDay = 0;
            if (oPunch != null)
            {
                // A punch whose time carries a later date than its own day reports 2; any other
                // punch reports 1.
                nNextDay = oPunch.dtDate.Date > oPunch.dtPunchDate.Date ? 2 : 1;
            }
            if (NextDayUpdate != null)
            {
                NextDayUpdate(this, nNextDay);
            }
        }

        private Color CellColor(Control cell)
        {
            DateTime dtDay = ((global::PelmeviaTime.Members.PunchData)cell.Tag).dtPunchDate.Date;
            return dtDay < m_dtDisplayPeriodStart.Date || dtDay > m_dtDisplayPeriodEnd.Date ? OUTSIDE_COLOR : SystemColors.Window;
        }

        /// <summary>The punch of the selected cell; null when the cell is empty.</summary>
        private global::PelmeviaTime.Members.PunchData SelectedPunch()
        {
            if (m_CurrentCell == null)
            {
                return null;
            }
            global::PelmeviaTime.Members.PunchData oPunch = (global::PelmeviaTime.Members.PunchData)m_CurrentCell.Tag;
            // A tag that is not in its day's list, such as an empty cell's placeholder, counts as
            // no punch.
            return DayPunches(oPunch.Col).Contains(oPunch) ? oPunch : null;
        }

        private void BeginEdit()
        {
            if (m_CurrentCell == null)
            {
                return;
            }
            global::PelmeviaTime.Members.PunchData oPunch = SelectedPunch();
            wtTimeEditor.IsMilitary = global::PelmeviaTime.Members.Military;
            wtTimeEditor.Location = m_CurrentCell.Location;
            if (oPunch != null)
            {
                wtTimeEditor.Value = oPunch.dtDate;
            }
            else
            {
                // An empty cell opens with a blank editor, so leaving it blank adds nothing.
                wtTimeEditor.Clear();
            }
            m_bEditing = true;
            wtTimeEditor.Visible = true;
            wtTimeEditor.BringToFront();
            wtTimeEditor.Focus();
        }

        private void CancelEdit()
        {
            m_bEditing = false;
            wtTimeEditor.Visible = false;
        }

        private void wtTimeEditor_LeaveWtTime(object sender)
        {
            CommitEdit();
        }

        /// <summary>
        /// Ends an edit: an empty cell's time adds a punch, a punch's new time changes it, and an
        /// emptied editor deletes the punch.
        /// </summary>
        private void CommitEdit()
        {
            if (!m_bEditing)
            {
                return;
            }
            // Hiding the editor first clears m_bEditing, so a LeaveWtTime raised as the editor
            // loses focus returns at once instead of committing a second time.
            CancelEdit();
            global::PelmeviaTime.Members.PunchData oCell = (global::PelmeviaTime.Members.PunchData)m_CurrentCell.Tag;
            global::PelmeviaTime.Members.PunchData oPunch = SelectedPunch();
            bool bEmpty = wtTimeEditor.Text.Trim().Length == 0;
            if (oPunch == null)
            {
                if (bEmpty)
                {
                    return;
                }
                oPunch = new global::PelmeviaTime.Members.PunchData();
                oPunch.bDirty = true;
                oPunch.Col = oCell.Col;
                oPunch.nWeek = oCell.nWeek;
                oPunch.nPunchType = 1;
                oPunch.dtPunchDate = oCell.dtPunchDate.Date;
                // The new punch takes the cell's day and the editor's time, and is appended;
                // ShowDay in ChangePunch sorts it into place.
                oPunch.dtDate = global::PelmeviaTime.Members.DateTimeCombine(oCell.dtPunchDate, wtTimeEditor.Value);
                DayPunches(oCell.Col).Add(oPunch);
                ChangePunch(oPunch, global::PelmeviaTime.Members.MinSqlDateTime, oPunch.dtDate);
            }
            else if (bEmpty)
            {
                DeletePunch();
            }
            else
            {
                DateTime dtNew = global::PelmeviaTime.Members.DateTimeCombine(oPunch.dtDate, wtTimeEditor.Value);
                // An unchanged time leaves the punch clean and raises nothing.
                if (dtNew != oPunch.dtDate)
                {
                    DateTime dtOld = oPunch.dtDate;
                    oPunch.dtDate = dtNew;
                    oPunch.bDirty = true;
                    ChangePunch(oPunch, dtOld, dtNew);
                }
            }
        }

        private void DeletePunch()
        {
            global::PelmeviaTime.Members.PunchData oPunch = SelectedPunch();
            if (oPunch != null)
            {
                // After removal ShowDay moves the later punches up one row.
                DayPunches(oPunch.Col).Remove(oPunch);
                ChangePunch(oPunch, oPunch.dtDate, global::PelmeviaTime.Members.MinSqlDateTime);
            }
        }

        /// <summary>Shows the changed day with the punch selected, tells of the change and computes or asks for the totals.</summary>
        private void ChangePunch(global::PelmeviaTime.Members.PunchData oPunch, DateTime dtOld, DateTime dtNew)
        {
            ShowDay(oPunch.Col);
            ArrayList alDay = DayPunches(oPunch.Col);
            // A kept punch is selected at its index after the sort; a deleted one leaves the first
            // empty row selected: a day left with 2 punches selects row 2.
            int nRow = alDay.Contains(oPunch) ? alDay.IndexOf(oPunch) : Math.Min(alDay.Count, m_nMaxRows - 1);
            // Clamped again, as a punch sorted past the last shown row has an index of m_nMaxRows
            // or more.
            SelectCell(m_aPunchCells[GridColumn(oPunch.Col), Math.Min(nRow, m_nMaxRows - 1)]);
            if (HistoryChanged != null)
            {
                HistoryChanged(this, dtOld, dtNew);
            }
            if (m_bRecalculate)
            {
                ForceUpdateTCTotals(m_dtStart, m_nWeeks);
            }
            else if (NeedsRecalc != null)
            {
                NeedsRecalc(this);
            }
        }

        /// <summary>
        /// Moves the selected punch's time to the next day's date, so that it counts for the day it
        /// is shown in; on a punch already moved it gives the punch back its own day's date.
        /// </summary>
        public void NextDay()
        {
            CommitEdit();
            global::PelmeviaTime.Members.PunchData oPunch = SelectedPunch();
            if (oPunch == null)
            {
                return;
            }
            DateTime dtOld = oPunch.dtDate;
            // A punch at 00:30 on its own day moves to 00:30 on the next date; a second call gives
            // 0 days and sets it back.
            int nDays = oPunch.dtDate.Date > oPunch.dtPunchDate.Date ? 0 : 1;
            oPunch.dtDate = global::PelmeviaTime.Members.DateTimeCombine(oPunch.dtPunchDate.AddDays(nDays), oPunch.dtDate);
            oPunch.bDirty = true;
            ChangePunch(oPunch, dtOld, oPunch.dtDate);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // While editing, Enter commits and Escape cancels, both giving focus back to the grid;
            // returning true keeps the key from the editor and the form.
            if (m_bEditing && keyData == Keys.Enter)
            {
                CommitEdit();
                Focus();
                return true;
            }
            if (m_bEditing && keyData == Keys.Escape)
            {
                CancelEdit();
                Focus();
                return true;
            }
            // Only with focus inside this control, so Enter and Delete pressed elsewhere on the
            // form are left alone.
            if (!m_bEditing && m_CurrentCell != null && ContainsFocus)
            {
                if (keyData == Keys.Enter)
                {
                    BeginEdit();
                    return true;
                }
                if (keyData == Keys.Delete)
                {
                    DeletePunch();
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>The header and summary rows follow the punches' horizontal scrolling.</summary>
        private void pnlPunches_Scroll(object sender, ScrollEventArgs e)
        {
            SyncScroll();
        }

        private void SyncScroll()
        {
            // AutoScrollPosition.X is zero or negative, so the cell panels shift left by as much
            // as the punches have scrolled.
            pnlHeaderCells.Left = pnlPunches.AutoScrollPosition.X;
            pnlSummaryCells.Left = pnlPunches.AutoScrollPosition.X;
        }
        #endregion

        #region Totals
        /// <summary>
        /// Stores the working copy's punches under m_nTempID and has the time server compute the
        /// timecards and totals of the copy for nWeeks weeks from dtStart, by the employee's group;
        /// then shows the copy's daily totals.
        /// </summary>
        public void ForceUpdateTCTotals(DateTime dtStart, int nWeeks)
        {
            // An open edit is committed first, so its change is part of the stored copy.
            CommitEdit();
            if (Recalculating != null)
            {
                Recalculating(this, true);
            }
            try
            {
                // The previous copy is removed first, so deleted punches leave no rows behind.
                DeleteTempRows("attendance_punches", "tc_emp");
                foreach (ArrayList alDays in m_alPunches)
                {
                    foreach (ArrayList alEntries in alDays)
                    {
                        foreach (global::PelmeviaTime.Members.PunchData oPunch in alEntries)
                        {
                            WtAttendancePunches oAp = new WtAttendancePunches();
                            oAp.TcEmp = m_nTempID;
                            // Each punch is stored under its own day, even when its time carries
                            // the next day's date.
                            oAp.TcDate = oPunch.dtPunchDate.Date;
                            oAp.TcTime = oPunch.dtDate;
                            oAp.TcType = oPunch.nPunchType;
                            oAp.SetFieldValue("tc_PunchId", oPunch.nPunchID);
                            oAp.Insert();
                        }
                    }
                }
                // One call per week, covering that week's 7 days.
                for (int nWeek = 0; nWeek < nWeeks; nWeek++)
                {
                    DateTime dtWeek = dtStart.Date.AddDays(7 * nWeek);
                    global::PelmeviaTime.Members.m_RemoteObject.UpdateTimecards(m_nTempID, dtWeek, dtWeek.AddDays(6), m_nEmpKey);
                }
                // Uses the dtStart given, not m_dtStart; ChangePunch passes m_dtStart.
                ReadSummaries(dtStart.Date, nWeeks);
                ShowSummaries();
            }
            catch (Exception ex)
            {
                // On failure the summaries keep what they held or what was read so far, and
                // UpdateTotals is still raised.
                PelmeviaLogger.Log(WtLogLevel.Error, "ForceUpdateTCTotals: " + ex.Message);
            }
            finally
            {
                if (Recalculating != null)
                {
                    Recalculating(this, false);
                }
            }
            OnUpdateTotals();
        }

        /// <summary>Reads the minutes of the copy's timecards into the daily summaries; the OT after marks stay.</summary>
        private void ReadSummaries(DateTime dtStart, int nWeeks)
        {
            WtSqlSelect oSql = new WtSqlSelect();
            oSql.AddFromTable("timecards");
            oSql.AddSelectColumn("tc_date");
            oSql.AddSelectColumn("tc_hours");
            oSql.AddSelectColumn("tc_oth_hrs");
            oSql.AddSelectColumn("tc_reg_hrs");
            oSql.AddSelectColumn("tc_ovt_hrs");
            oSql.AddSelectColumn("tc_ovt2_hrs");
            oSql.AddWhereCriteria("tc_emp", "=", m_nTempID);
            oSql.AddWhereCriteria("tc_date", ">=", global::PelmeviaTime.Members.DateTimeToTcDate(dtStart), true);
            // nWeeks weeks from dtStart: with 2 weeks, days 0 to 13.
            oSql.AddWhereCriteria("tc_date", "<=", global::PelmeviaTime.Members.DateTimeToTcDate(dtStart.AddDays(7 * nWeeks - 1)), true);
            WtSqlResults oResults = oSql.ExecuteSql();
            foreach (ArrayList alWeek in m_alSummaries)
            {
                foreach (ArrayList alDay in alWeek)
                {
                    // Computed rows are reset, so days without a timecard show blank; the marks in
                    // rows 3 and 5 are not touched.
                    alDay[0] = alDay[1] = alDay[2] = alDay[4] = alDay[6] = 0;
                }
            }
            for (int n = 0; n < oResults.RowCount; n++)
            {
                // Days past the last summary week are skipped below.
                int nDay = (global::PelmeviaTime.Members.TcDateToDateTime(oResults.GetValueAsString("tc_date", n)) - dtStart).Days;
                if (nDay / 7 >= m_alSummaries.Count)
                {
                    continue;
                }
                ArrayList alDay = (ArrayList)((ArrayList)m_alSummaries[nDay / 7])[nDay % 7];
                alDay[0] = oResults.GetValueAsInt("tc_hours", n);
                alDay[1] = oResults.GetValueAsInt("tc_oth_hrs", n);
                alDay[2] = oResults.GetValueAsInt("tc_reg_hrs", n);
                alDay[4] = oResults.GetValueAsInt("tc_ovt_hrs", n);
                alDay[6] = oResults.GetValueAsInt("tc_ovt2_hrs", n);
            }
        }

        private void OnUpdateTotals()
        {
            if (UpdateTotals != null)
            {
                UpdateTotals(this);
            }
        }
        #endregion

        /// <summary>Removes the working copy's punches and overtime report rows when the timecard closes.</summary>
        public void TimecardClosing()
        {
            // Both tables are cleared by the same temporary key.
            CancelEdit();
            DeleteTempRows("attendance_punches", "tc_emp");
            DeleteTempRows("daily_weekly_ovt_rpt", "dw_emp");
        }

        private void DeleteTempRows(string sTable, string sKeyColumn)
        {
            try
            {
                WtSqlDelete oDelete = new WtSqlDelete();
                oDelete.SetTableName(sTable);
                oDelete.AddWhereCriteria(sKeyColumn, "=", m_nTempID);
                oDelete.ExecuteSql();
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so a failed cleanup does not stop loading, recalculating
                // or closing.
                PelmeviaLogger.Log(WtLogLevel.Error, "Error deleting temp data: " + ex.Message);
            }
        }

        /// <summary>Orders a day's punches by time.</summary>
        private class PunchComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                // Compares full date-times, so a punch moved to the next day's date sorts after
                // every punch of its own day.
                return ((global::PelmeviaTime.Members.PunchData)x).dtDate.CompareTo(((global::PelmeviaTime.Members.PunchData)y).dtDate);
            }
        }
    }
}
