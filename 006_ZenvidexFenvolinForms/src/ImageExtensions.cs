/*
 * Scales toolbar, tab and editor glyphs to the screen's DPI: at 96 DPI or less an image is returned
 * as it is, above that a copy enlarged by DPI/96 is returned.
 */
using System;
using System.Drawing;

namespace Zenvidex.Fenvolin.Forms
{
	public static class ImageExtensions
	{
		public static Image ScaleImage(this Image image)
		{
			if (image == null)
				return null;

			float factor;
			using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
				factor = graphics.DpiX / 96f;

			if (factor <= 1f)
				return image;

			return new Bitmap(image, new Size((int)(image.Width * factor), (int)(image.Height * factor)));
		}
	}
}
