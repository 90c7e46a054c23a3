using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelmevia.Utility
{
    /// <summary>
    /// Makes a picture (the main window's background) a clock: the time of day is drawn in its
    /// lower right corner and redrawn every second.
    /// </summary>
    public class WtClockenizer
    {
        private PictureBox m_Picture;
        private Timer m_Timer;

        public void Start(PictureBox pbPicture)
        {
            m_Picture = pbPicture;
            m_Picture.Paint += new PaintEventHandler(Picture_Paint);
            m_Timer = new Timer();
            m_Timer.Interval = 1000;
            m_Timer.Tick += new EventHandler(Timer_Tick);
            m_Timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            m_Picture.Invalidate();
        }

        private void Picture_Paint(object sender, PaintEventArgs e)
        {
            TextRenderer.DrawText(e.Graphics, DateTime.Now.ToLongTimeString(), m_Picture.Font, m_Picture.ClientRectangle, m_Picture.ForeColor,
                TextFormatFlags.Right | TextFormatFlags.Bottom | TextFormatFlags.SingleLine);
        }
    }
}
