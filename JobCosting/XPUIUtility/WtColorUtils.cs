using System;
using System.Drawing;

namespace Pelmevia.XPUIUtility
{
	/// <summary>
	/// Colour helpers for the explorer-bar style views.
	/// </summary>
	public class WtColorUtils
	{
		/// <summary>
		/// Lightens a colour: each of red, green and blue moves nPart/nParts of its distance toward
		/// white (5 of 10 gives half way). The alpha value is kept.
		/// </summary>
		public static Color AddLight(Color color, int nPart, int nParts)
		{
			if (nParts <= 0)
				return color;
			nPart = Math.Max(0, Math.Min(nPart, nParts));
			return Color.FromArgb(color.A,
				color.R + (255 - color.R) * nPart / nParts,
				color.G + (255 - color.G) * nPart / nParts,
				color.B + (255 - color.B) * nPart / nParts);
		}
	}
}
