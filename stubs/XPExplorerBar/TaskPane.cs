// Stand-in for XPExplorerBar.TaskPane: a scrolling pane that stacks its expandos top to bottom over a
// gradient, with only the members the suite calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace XPExplorerBar
{
    public class TaskPane : ScrollableControl, ISupportInitialize
    {
        private readonly TaskPaneSettings m_Settings;
        private readonly ExpandoCollection m_Expandos;
        private bool m_bInitializing;
        private bool m_bLayingOut;

        public TaskPane()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            m_Settings = new TaskPaneSettings(this);
            m_Expandos = new ExpandoCollection(this);
            AutoScroll = true;
        }

        public TaskPaneSettings CustomSettings
        {
            get { return m_Settings; }
        }

        public ExpandoCollection Expandos
        {
            get { return m_Expandos; }
        }

        /// <summary>Paints the pane with the custom gradient instead of a system theme.</summary>
        public void UseClassicTheme()
        {
            // Only repaints here, whereas XPExplorerBar's UseClassicTheme replaces the theme
            // settings the pane draws with by those of the classic theme.
            Invalidate(true);
        }

        public void BeginInit()
        {
            m_bInitializing = true;
        }

        public void EndInit()
        {
            m_bInitializing = false;
            LayoutExpandos();
        }

        /// <summary>Puts the visible expandos one under another, AutoScrollMargin apart.</summary>
        internal void LayoutExpandos()
        {
            if (m_bInitializing || m_bLayingOut)
                return;
            m_bLayingOut = true;
            try
            {
                Size margin = AutoScrollMargin;
                int y = margin.Height + AutoScrollPosition.Y;
                foreach (Expando exp in m_Expandos)
                {
                    if (!exp.Visible)
                        continue;
                    exp.SetBounds(margin.Width, y, Math.Max(0, ClientSize.Width - 2 * margin.Width), exp.Height);
                    y += exp.Height + margin.Height;
                }
            }
            finally
            {
                m_bLayingOut = false;
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            LayoutExpandos();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (e.Control is Expando)
                m_Expandos.Forget((Expando)e.Control);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (ClientRectangle.Width <= 0 || ClientRectangle.Height <= 0)
                return;
            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, m_Settings.GradientStartColor, m_Settings.GradientEndColor, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(brush, ClientRectangle);
        }

        public class ExpandoCollection : IEnumerable<Expando>
        {
            private readonly TaskPane m_Owner;
            private readonly List<Expando> m_List = new List<Expando>();

            internal ExpandoCollection(TaskPane owner)
            {
                m_Owner = owner;
            }

            public void AddRange(Expando[] expandos)
            {
                foreach (Expando exp in expandos)
                {
                    m_List.Add(exp);
                    m_Owner.Controls.Add(exp);
                }
                m_Owner.LayoutExpandos();
            }

            internal void Forget(Expando exp)
            {
                m_List.Remove(exp);
            }

            public IEnumerator<Expando> GetEnumerator()
            {
                return m_List.GetEnumerator();
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return m_List.GetEnumerator();
            }
        }
    }

    /// <summary>The pane's colours.</summary>
    public class TaskPaneSettings
    {
        private readonly Control m_Owner;
        private Color m_GradientStart = SystemColors.InactiveCaption;
        private Color m_GradientEnd = SystemColors.ActiveCaption;

        internal TaskPaneSettings(Control owner)
        {
            m_Owner = owner;
        }

        public Color GradientStartColor
        {
            get { return m_GradientStart; }
            set { m_GradientStart = value; m_Owner.Invalidate(); }
        }

        public Color GradientEndColor
        {
            get { return m_GradientEnd; }
            set { m_GradientEnd = value; m_Owner.Invalidate(); }
        }
    }
}
