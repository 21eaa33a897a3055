/*
 * Converts a window's DPI into a scale factor relative to 96 DPI and uses it to scale pixel sizes.
 * The overloads without a handle measure the main form, else the first open form, and query the
 * factor again on every call.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Forms.Controls
{
	public static class Display
	{
		[DllImport("user32.dll")]
		private static extern int GetDpiForWindow(IntPtr hWnd);

		public static float GetDisplayScaleFactor(IntPtr windowHandle)
		{
			try
			{
				// At 144 DPI this gives 1.5; any exception, such as user32 lacking the function,
				// falls back to 1.
				var dpi = GetDpiForWindow(windowHandle);
				return dpi > 0 ? dpi / 96F : 1F;
			}
			catch (Exception)
			{
				return 1F;
			}
		}

		public static float GetDisplayScaleFactor()
		{
			var mainFormHandle = Application.GetMainFormHandle();
			if (mainFormHandle != IntPtr.Zero)
				return GetDisplayScaleFactor(mainFormHandle);

			var formCollection = System.Windows.Forms.Application.OpenForms;
			if (formCollection.Count > 0)
				return GetDisplayScaleFactor(formCollection[0].Handle);

			return GetDisplayScaleFactor(IntPtr.Zero);
		}

		public static int GetDisplayScaleFactorPercent()
		{
			// The cast truncates, so a factor of 1.5 gives 150.
			return (int)(GetDisplayScaleFactor() * 100);
		}

		public static int Scale(int sourceSize)
		{
			// Rounds to the nearest pixel: 10 at factor 1.5 gives 15.
			return (int)Math.Round(sourceSize * GetDisplayScaleFactor());
		}

		public static int Scale(int sourceSize, IntPtr handle)
		{
			return (int)Math.Round(sourceSize * GetDisplayScaleFactor(handle));
		}

		public static Size Scale(Size size)
		{
			return new Size(Scale(size.Width), Scale(size.Height));
		}

		public static Size Scale(int width, int height)
		{
			return new Size(Scale(width), Scale(height));
		}

		public static Size ScaleToDpi(this Size size)
		{
			return Scale(size);
		}

		public static int ScaleToDpi(this int size)
		{
			return Scale(size);
		}
	}
}
