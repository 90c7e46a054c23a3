/*
 * Draws chosen menu items with an image column beside their text. SetMenuImage hooks the measure
 * and draw handlers only the first time it sees an item; later calls only change its image index.
 * Measuring reserves ImageWidth for the image, and drawing fills the background, draws the image
 * when the index is within the ImageList, then the text to the right in the colour of the item's
 * state.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pelmevia.Menus.UI
{
    /// <summary>
    /// Draws menu items with an image from its ImageList beside their text: each item given to
    /// SetMenuImage is owner-drawn, and shows the image at its index once the list holds it.
    /// </summary>
    public class WtMenuImage : Component
    {
        /// <summary>
        /// Width of the column left of the text; the text begins at ImageWidth + 4.
        /// </summary>
        private const int ImageWidth = 20;
        /// <summary>
        /// A key's presence marks an item whose handlers are already attached.
        /// </summary>
        private readonly Dictionary<MenuItem, int> m_ImageIndexes = new Dictionary<MenuItem, int>();

        public ImageList ImageList { get; set; }

        public WtMenuImage()
        {
        }

        public WtMenuImage(IContainer container)
        {
            // Joining the container lets it dispose this component with the rest.
            container.Add(this);
        }

        public void SetMenuImage(MenuItem item, int nImageIndex)
        {
            // Attaching once keeps a second call from running each handler twice per item.
            if (!m_ImageIndexes.ContainsKey(item))
            {
                item.OwnerDraw = true;
                item.MeasureItem += OnMeasureItem;
                item.DrawItem += OnDrawItem;
            }
            m_ImageIndexes[item] = nImageIndex;
        }

        private void OnMeasureItem(object sender, MeasureItemEventArgs e)
        {
            MenuItem item = (MenuItem)sender;
            // The mnemonic "&" is taken out before measuring; "&Open" measures as "Open", and with
            // a text width of 30 the item is 20 + 30 + 8 = 58 wide.
            Size text = TextRenderer.MeasureText(item.Text.Replace("&", ""), SystemInformation.MenuFont);
            e.ItemWidth = ImageWidth + text.Width + 8;
            e.ItemHeight = System.Math.Max(SystemInformation.MenuHeight, text.Height + 4);
        }

        private void OnDrawItem(object sender, DrawItemEventArgs e)
        {
            MenuItem item = (MenuItem)sender;
            bool bSelected = (e.State & DrawItemState.Selected) != 0;
            e.Graphics.FillRectangle(bSelected ? SystemBrushes.Highlight : SystemBrushes.Menu, e.Bounds);
            int nIndex = m_ImageIndexes[item];
            // A missing list or an index out of range leaves the image space blank but still draws
            // the text, so an image added to the list later shows on the next draw.
            if (ImageList != null && nIndex >= 0 && nIndex < ImageList.Images.Count)
                e.Graphics.DrawImage(ImageList.Images[nIndex], e.Bounds.Left + 2, e.Bounds.Top + (e.Bounds.Height - 16) / 2, 16, 16);
            // Disabled wins over selected: a disabled item under the highlight still draws grey.
            Color color = !item.Enabled ? SystemColors.GrayText : bSelected ? SystemColors.HighlightText : SystemColors.MenuText;
            Rectangle textBounds = new Rectangle(e.Bounds.Left + ImageWidth + 4, e.Bounds.Top, e.Bounds.Width - ImageWidth - 4, e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, item.Text, SystemInformation.MenuFont, textBounds, color, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }
}
