// Stand-in for XPExplorerBar.Expando: a titled group inside a TaskPane that collapses to its title bar
// when the title is clicked, with only the members the suite calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace XPExplorerBar
{
    public delegate void ExpandoEventHandler(object sender, ExpandoEventArgs e);

    /// <summary>
    /// Carries no data in this stub, whereas XPExplorerBar's ExpandoEventArgs gives the expando and
    /// its collapsed state.
    /// </summary>
    public class ExpandoEventArgs : EventArgs
    {
    }

    public class Expando : Control, ISupportInitialize
    {
        private const int TitleHeight = 32;

        private readonly ExpandoSettings m_Settings;
        private readonly ItemCollection m_Items;
        private bool m_bCollapsed;
        private bool m_bInitializing;
        private int m_nExpandedHeight = 100;
        private Image m_TitleImage;

        public event ExpandoEventHandler StateChanged;

        public Expando()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            m_Settings = new ExpandoSettings(this);
            m_Items = new ItemCollection(this);
            // Item positions in the designer are left to right, whatever the pane's direction.
            RightToLeft = RightToLeft.No;
        }

        /// <summary>Kept for the designer; the stand-in changes height at once.</summary>
        public bool Animate { get; set; }

        public ExpandoSettings CustomSettings
        {
            get { return m_Settings; }
        }

        public ItemCollection Items
        {
            get { return m_Items; }
        }

        public int ExpandedHeight
        {
            get { return m_nExpandedHeight; }
            set
            {
                m_nExpandedHeight = value;
                if (!m_bCollapsed && !m_bInitializing)
                    Height = value;
            }
        }

        public bool Collapsed
        {
            get { return m_bCollapsed; }
            set
            {
                if (m_bCollapsed == value)
                    return;
                m_bCollapsed = value;
                if (m_bInitializing)
                    return;
                ApplyHeight();
                if (StateChanged != null)
                    StateChanged(this, new ExpandoEventArgs());
            }
        }

        public Image TitleImage
        {
            get { return m_TitleImage; }
            set { m_TitleImage = value; Invalidate(); }
        }

        public void BeginInit()
        {
            m_bInitializing = true;
        }

        public void EndInit()
        {
            m_bInitializing = false;
            ApplyHeight();
        }

        private void ApplyHeight()
        {
            Height = m_bCollapsed ? TitleHeight : m_nExpandedHeight;
            if (Parent != null)
                Parent.PerformLayout();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && e.Y < TitleHeight)
                Collapsed = !Collapsed;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle title = new Rectangle(0, 0, Width, TitleHeight);
            if (title.Width <= 0)
                return;
            using (LinearGradientBrush brush = new LinearGradientBrush(title, m_Settings.SpecialBackColor, SystemColors.ActiveCaption, LinearGradientMode.Horizontal))
                g.FillRectangle(brush, title);
            int x = 6;
            if (m_TitleImage != null)
            {
                int side = Math.Min(TitleHeight - 4, m_TitleImage.Height);
                g.DrawImage(m_TitleImage, new Rectangle(x, (TitleHeight - side) / 2, side, side));
                x += side + 6;
            }
            using (Font bold = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(g, Text, bold, new Rectangle(x, 0, Width - x - 20, TitleHeight), SystemColors.ActiveCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            TextRenderer.DrawText(g, m_bCollapsed ? "v" : "^", Font, new Rectangle(Width - 20, 0, 16, TitleHeight), SystemColors.ActiveCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }

        public class ItemCollection
        {
            private readonly Expando m_Owner;

            internal ItemCollection(Expando owner)
            {
                m_Owner = owner;
            }

            public void AddRange(Control[] controls)
            {
                m_Owner.Controls.AddRange(controls);
            }
        }
    }

    /// <summary>The expando's colours: the body takes NormalBackColor, the title bar starts from SpecialBackColor.</summary>
    public class ExpandoSettings
    {
        private readonly Control m_Owner;
        private Color m_SpecialBackColor = SystemColors.InactiveCaption;

        internal ExpandoSettings(Control owner)
        {
            m_Owner = owner;
        }

        public Color NormalBackColor
        {
            get { return m_Owner.BackColor; }
            set { m_Owner.BackColor = value; }
        }

        public Color SpecialBackColor
        {
            get { return m_SpecialBackColor; }
            set { m_SpecialBackColor = value; m_Owner.Invalidate(); }
        }
    }
}
