// Stand-in for Janus.Windows.UI.Tab: UITab and UITabPage on the Windows Forms TabControl, with the
// events and settings the suite uses (only the members it calls).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI.Tab
{
    /// <summary>
    /// Only Top and Right exist here, and they map straight onto the TabControl alignment. The
    /// library's tab strip can also be placed on the other sides.
    /// </summary>
    public enum TabStripAlignment { Top, Right }
    public enum TextOrientation { Horizontal, Rotate270 }

    public class TabEventArgs : EventArgs
    {
        public TabEventArgs(UITabPage page)
        {
            Page = page;
        }

        public UITabPage Page { get; private set; }
    }

    public class TabCancelEventArgs : CancelEventArgs
    {
        public TabCancelEventArgs(UITabPage page)
        {
            Page = page;
        }

        public UITabPage Page { get; private set; }
    }

    public delegate void TabEventHandler(object sender, TabEventArgs e);
    public delegate void TabCancelEventHandler(object sender, TabCancelEventArgs e);

    public class UITabPage : TabPage
    {
    }

    public class UITab : TabControl, ISupportInitialize
    {
        private readonly UITabPageCollection m_Pages;
        private TabStripAlignment m_Alignment = TabStripAlignment.Top;
        private int m_nBefore = -1;
        private int m_nLeaving = -1;

        public event TabEventHandler SelectedTabChanged;
        public event TabCancelEventHandler ChangingSelectedTab;

        public UITab()
        {
            m_Pages = new UITabPageCollection(this);
        }

        public new UITabPageCollection TabPages { get { return m_Pages; } }

        public bool MultiLine
        {
            get { return Multiline; }
            set { Multiline = value; }
        }

        public TabStripAlignment TabStripAlignment
        {
            get { return m_Alignment; }
            set { m_Alignment = value; Alignment = value == TabStripAlignment.Right ? TabAlignment.Right : TabAlignment.Top; }
        }

        /// <summary>Kept; the tab texts are drawn as the TabControl draws them.</summary>
        public TextOrientation TextOrientation { get; set; }
        /// <summary>
        /// UseThemes and ImageSize are stored but never read here, so they change nothing on
        /// screen. The library tab draws its strip and images with them.
        /// </summary>
        public bool UseThemes { get; set; }
        public Size ImageSize { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>The page shown; while ChangingSelectedTab runs, still the page being left.</summary>
        public new UITabPage SelectedTab
        {
            get { return (m_nLeaving >= 0 ? base.TabPages[m_nLeaving] : base.SelectedTab) as UITabPage; }
            set { base.SelectedTab = value; }
        }

        public new int SelectedIndex
        {
            get { return m_nLeaving >= 0 ? m_nLeaving : base.SelectedIndex; }
            set { base.SelectedIndex = value; }
        }

        protected override void OnDeselecting(TabControlCancelEventArgs e)
        {
            base.OnDeselecting(e);
            m_nBefore = base.SelectedIndex;
        }

        /// <summary>ChangingSelectedTab comes before the change: the page asked for is its Page, SelectedTab the page shown.</summary>
        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (ChangingSelectedTab != null && !e.Cancel)
            {
                TabCancelEventArgs args = new TabCancelEventArgs(e.TabPage as UITabPage);
                m_nLeaving = m_nBefore;
                try
                {
                    ChangingSelectedTab(this, args);
                }
                finally
                {
                    m_nLeaving = -1;
                }
                e.Cancel = args.Cancel;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedTabChanged != null)
                SelectedTabChanged(this, new TabEventArgs(SelectedTab as UITabPage));
        }

        public class UITabPageCollection
        {
            private readonly UITab m_Owner;

            internal UITabPageCollection(UITab owner)
            {
                m_Owner = owner;
            }

            /// <summary>Adds the pages not already on the tab control (the designer adds them to Controls too).</summary>
            public void AddRange(UITabPage[] pages)
            {
                TabControl tab = m_Owner;
                foreach (UITabPage page in pages)
                    if (!tab.TabPages.Contains(page))
                        tab.TabPages.Add(page);
            }
        }
    }
}
