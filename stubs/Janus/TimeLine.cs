// Stand-in for Janus.Windows.TimeLine.TimeLine: draws a strip of day intervals from FirstDate with the
// tier formats and, below it, its items as bars over the days they span; takes the designer settings the
// suite gives it (only the members it calls).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.TimeLine
{
    /// <summary>
    /// AllowItemDrag, HorizontalScrollBar, VerticalScrollBar and ItemsLineStyle each declare a
    /// single value here. The library's enums offer a choice among several.
    /// </summary>
    public enum AllowItemDrag { DragOnly }
    public enum DayOfWeek { Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday }
    public enum HorizontalScrollBar { Hidden }
    public enum VerticalScrollBar { Hidden }
    public enum ItemsLineStyle { Custom }
    [Flags]
    public enum ThemedArea { None = 0, FirstTierHeader = 1 }

    public class TimeLineTier
    {
        private readonly Control m_Owner;
        private string m_sFormat = "";

        internal TimeLineTier(Control owner)
        {
            m_Owner = owner;
        }

        public string CustomFormat
        {
            get { return m_sFormat; }
            set { m_sFormat = value ?? ""; m_Owner.Invalidate(); }
        }
    }

    /// <summary>An item of the time line: a bar from StartTime to EndTime with its text.</summary>
    public class TimeLineItem
    {
        public TimeLineItem(DateTime startTime, DateTime endTime, string text)
        {
            StartTime = startTime;
            EndTime = endTime;
            Text = text;
        }

        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string Text { get; set; }
    }

    public class TimeLineItemCollection : System.Collections.ObjectModel.Collection<TimeLineItem>
    {
        private readonly Control m_Owner;

        internal TimeLineItemCollection(Control owner)
        {
            m_Owner = owner;
        }

        protected override void InsertItem(int index, TimeLineItem item) { base.InsertItem(index, item); m_Owner.Invalidate(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); m_Owner.Invalidate(); }
        protected override void ClearItems() { base.ClearItems(); m_Owner.Invalidate(); }
    }

    public class TimeLine : Control, ISupportInitialize
    {
        private readonly TimeLineTier m_TopTier, m_MiddleTier, m_BottomTier;
        private readonly Control m_Calendar = new MonthCalendar();
        private readonly TimeLineItemCollection m_Items;
        private DateTime m_FirstDate = DateTime.Today;
        private int m_nIntervalSize = 60;
        private int m_nRowHeaderWidth = 100;

        public TimeLine()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            m_TopTier = new TimeLineTier(this);
            m_MiddleTier = new TimeLineTier(this);
            m_BottomTier = new TimeLineTier(this);
            m_Items = new TimeLineItemCollection(this);
            BackColor = SystemColors.Window;
        }

        public TimeLineTier TopTier { get { return m_TopTier; } }
        public TimeLineTier MiddleTier { get { return m_MiddleTier; } }
        public TimeLineTier BottomTier { get { return m_BottomTier; } }
        public TimeLineItemCollection Items { get { return m_Items; } }

        /// <summary>The date picker the strip would drop down (kept, not shown).</summary>
        public Control DropDownCalendar { get { return m_Calendar; } }

        /// <summary>
        /// These settings are only stored. Nothing in this stub reads them, so editing, item
        /// dragging, selection, scroll bars, the first day of the week, the minimum item width and
        /// themed areas make no difference to drawing or input. The library control acts on them.
        /// </summary>
        public bool AllowEdit { get; set; }
        public bool AllowExpandRowHeader { get; set; }
        public AllowItemDrag AllowItemDrag { get; set; }
        public DayOfWeek FirstDayOfWeek { get; set; }
        public bool ForceDropOnIntervals { get; set; }
        public HorizontalScrollBar HorizontalScrollBar { get; set; }
        public VerticalScrollBar VerticalScrollBar { get; set; }
        public ItemsLineStyle ItemsLineStyle { get; set; }
        public int MinItemWidth { get; set; }
        public bool MultiSelect { get; set; }
        public bool ShowItemsDurationBar { get; set; }
        public bool ShowLabel { get; set; }
        public ThemedArea ThemedAreas { get; set; }

        public DateTime FirstDate
        {
            get { return m_FirstDate; }
            set { m_FirstDate = value; Invalidate(); }
        }

        public int IntervalSize
        {
            get { return m_nIntervalSize; }
            set { m_nIntervalSize = Math.Max(1, value); Invalidate(); }
        }

        public int RowHeaderWidth
        {
            get { return m_nRowHeaderWidth; }
            set { m_nRowHeaderWidth = Math.Max(0, value); Invalidate(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Top line: month of the first date; below it one cell per day with the middle and bottom
        /// formats; at the foot the items, each a bar over its days with its text.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int third = Height / 3;
            Color text = Enabled ? ForeColor : SystemColors.GrayText;
            g.FillRectangle(SystemBrushes.Control, 0, 0, Width, third);
            TextRenderer.DrawText(g, m_FirstDate.ToString(Format(m_TopTier, "Y")), Font, new Rectangle(m_nRowHeaderWidth, 0, Width - m_nRowHeaderWidth, third), text, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            DateTime day = m_FirstDate.Date;
            for (int x = m_nRowHeaderWidth; x < Width; x += m_nIntervalSize, day = day.AddDays(1))
            {
                Rectangle cell = new Rectangle(x, third, m_nIntervalSize, third);
                g.DrawRectangle(SystemPens.ControlDark, cell);
                TextRenderer.DrawText(g, day.ToString(Format(m_MiddleTier, "dd")) + " " + day.ToString(Format(m_BottomTier, "ddd")), Font, cell, text, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
            }
            for (int i = 0; i < m_Items.Count; i++)
            {
                TimeLineItem item = m_Items[i];
                int x1 = m_nRowHeaderWidth + (int)((item.StartTime - m_FirstDate.Date).TotalDays * m_nIntervalSize);
                int x2 = m_nRowHeaderWidth + (int)((item.EndTime - m_FirstDate.Date).TotalDays * m_nIntervalSize);
                Rectangle bar = new Rectangle(x1 + 1, 2 * third + 2, Math.Max(MinItemWidth, x2 - x1 - 2), Height - 2 * third - 4);
                g.FillRectangle(i % 2 == 0 ? SystemBrushes.Highlight : SystemBrushes.ControlDark, bar);
                TextRenderer.DrawText(g, item.Text ?? "", Font, bar, SystemColors.HighlightText, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        private static string Format(TimeLineTier tier, string fallback)
        {
            return tier.CustomFormat.Length > 0 ? tier.CustomFormat : fallback;
        }
    }
}
