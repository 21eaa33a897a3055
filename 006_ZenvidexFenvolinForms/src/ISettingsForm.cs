namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>
	/// The form the host creates (by this interface's name) to edit a shell settings group.
	/// </summary>
	internal interface ISettingsForm : Zenvidex.Fenvolin.Base.IPlugInEditForm
	{
	}
}
