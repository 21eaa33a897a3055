/*
 * Scales toolbar, tab and editor glyphs to the display's DPI as Display measures it: at a scale
 * factor of 1 or less an image is returned as it is, above that a copy enlarged by the factor.
 */
using System.Drawing;

namespace Zenvidex.Fenvolin.Forms
{
	public static class ImageExtensions
	{
		public static Image ScaleImage(this Image image)
		{
			if (image == null)
				return null;

			float factor = Controls.Display.GetDisplayScaleFactor();

			if (factor <= 1f)
				return image;

			return new Bitmap(image, new Size((int)(image.Width * factor), (int)(image.Height * factor)));
		}
	}
}
