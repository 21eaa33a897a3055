using System;
using System.Linq;
using System.Windows.Forms;

namespace Tests.Shared
{
	/// <summary>Modal windows, which block the test's thread until closed, answered from a timer on it.</summary>
	public static class Modal
	{
		// Runs `open`, which shows a modal window that the user answers: `answer` gets the first open T (that `which`
		// accepts) once it is open.
		public static void Run<T>(Action open, Action<T> answer, Func<T, bool> which = null) where T : Form
		{
			using var timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				var window = Application.OpenForms.OfType<T>().FirstOrDefault(which ?? (f => true));
				if (window == null) return;
				timer.Stop();
				answer(window);
			};
			timer.Start();
			open();
		}
	}
}
