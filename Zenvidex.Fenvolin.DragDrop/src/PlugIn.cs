using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.DragDrop
{
	/// <summary>
	/// Подключаемый модуль реализующий поведение
	/// перетаскивания записей из справочников
	/// </summary>
	[ID("F47B2EDF-BC9E-45a1-A8A9-EBD0C8B4430B")]
    [LangResource("Zenvidex.Fenvolin.DragDrop.Lang.DragDropStrings")]
    public class PlugIn : PlugInBase
	{
	}
}
