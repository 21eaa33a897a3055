/*
 * Button form of the plug-in ribbon command, which adds the check state and the button style of
 * the wrapped command.
 */
using Zenvidex.Fenvolin.Base;
namespace Zenvidex.Fenvolin.Forms;

public class PlugInRibbonCommand : BasePlugInRibbonCommand, IPlugInRibbonButtonCommand, IPlugInRibbonCommand
{
    internal PlugInRibbonCommand(PlugInRibbonCommands plugInRibbonCommands, BaseRibbonCommand mainRibbonCommand,
        bool thisPlugIn)
        : base(plugInRibbonCommands, mainRibbonCommand, thisPlugIn)
    {
    }

    /// <summary>
    /// Casts the wrapped command to MainRibbonButton on every access, so any other command type
    /// throws InvalidCastException; neither property checks ownership.
    /// </summary>
    public bool Checked
    {
        get => ((MainRibbonButton)BaseRibbonCommand).Checked;
        set => ((MainRibbonButton)BaseRibbonCommand).Checked = value;
    }

    public ButtonCommandStyle ButtonStyle
    {
        get => ((MainRibbonButton)BaseRibbonCommand).ButtonStyle;
        set => ((MainRibbonButton)BaseRibbonCommand).ButtonStyle = value;
    }
}
