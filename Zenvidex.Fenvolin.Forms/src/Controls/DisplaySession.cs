/*
 * Creates a scaler that fixes the display factor once at creation, so its Scale calls do not query
 * the DPI again.
 */
using System;
using System.Drawing;

namespace Zenvidex.Fenvolin.Forms.Controls
{
	public static class DisplaySession
	{
		public static IDisplaySession Create()
		{
			var scale = Display.GetDisplayScaleFactor();
			// Factors within 0.01 of 1 are treated as unscaled.
			if (scale is > 0.99F and < 1.01F)
				return new NoScaleDisplaySession();

			return new HighDpiDisplaySession(scale);
		}

		private readonly struct HighDpiDisplaySession : IDisplaySession
		{
			private readonly float _scaleFactor;

			public HighDpiDisplaySession(float scaleFactor)
			{
				_scaleFactor = scaleFactor;
			}

			public int Scale(int value)
			{
				// Math.Round rounds halves to even, so 10 at 1.25 gives 12.
				return (int)Math.Round(value * _scaleFactor);
			}

			public Size Scale(Size size)
			{
				return new Size(Scale(size.Width), Scale(size.Height));
			}
		}

		private readonly struct NoScaleDisplaySession : IDisplaySession
		{
			public int Scale(int value)
			{
				return value;
			}

			public Size Scale(Size size)
			{
				return size;
			}
		}
	}
}
