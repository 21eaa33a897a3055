/*
 * Small layout helpers: UpdateLeft and UpdateWidth assign a control's position or width only when
 * it differs, and ChangeHeight returns a copy of a Size with its width kept.
 */
using System.Drawing;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Forms.Controls;

namespace Zenvidex.Fenvolin.Forms.Editors
{
	public static class ControlExtensions
	{
		public static void UpdateLeft(this Control control, int value)
		{
			if (control.Left != value)
				control.Left = value;
		}

		public static void UpdateWidth(this Control control, int value)
		{
			if (control.Width != value)
				control.Width = value;
		}
	}

	public static class SizeExtensions
	{
		public static Size ChangeHeight(this Size size, int newHeight)
		{
			return new(size.Width, newHeight);
		}
	}
}
