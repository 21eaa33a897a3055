/*
 * Contract for one wizard page. It is bound to the application and its sequence item, reports its
 * title, description and button flags, and answers Activate, Deactivate and Cancel with a bool.
 */
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Installer
{
	public interface IDialog
	{
		IApplication Application { get; set; }

		ISequenceItem SequenceItem { get; set; }

		string Title { get; }

		string Description { get; }

		/// <summary>
		/// Visible and enabled are separate flag sets, so a page can show Cancel but leave it
		/// disabled.
		/// </summary>
		DialogButtons VisibleButtons { get; }

		DialogButtons EnabledButtons { get; }

		void Initialize();

		bool Activate();

		bool Deactivate();

		bool Cancel();

		void Close();

		void SetParentControl(Control parentControl);

		void UpdateView();
	}
}
