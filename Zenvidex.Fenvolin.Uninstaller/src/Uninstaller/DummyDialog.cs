/*
 * An empty page without buttons for a step that only does work, such as reading the uninstall
 * record, and moves on by itself.
 */
using Zenvidex.Fenvolin.Installer;
namespace Zenvidex.Fenvolin.Uninstaller;

internal class DummyDialog : BaseDialog
{
	protected override void Initialize()
	{
		base.Initialize();
		VisibleButtons = DialogButtons.None;
		EnabledButtons = DialogButtons.None;
	}
}
