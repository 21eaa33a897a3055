/*
 * Keeps a right-aligned status-bar text section showing the signed-in user and process number
 * while the data application is active. Prepare creates the section once with a placeholder
 * caption. DoUpdate then refreshes its caption and visibility from DataApp on each update.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms;

internal sealed class UserStatusSectionCommand : BaseStatusSectionCommand<ITextStaticSection>
{
	public UserStatusSectionCommand(IStatusSectionCommandManager commandManager) : base(commandManager, StatusBarSection.User) { }
    public override CommandLifetime Lifetime => CommandLifetime.Connect;

    public override void Prepare()
    {
        var translate = (Translate)Words.W26536;
        var uiSection = (IStatusSection)StatusBar.AddTextStatusSection(SectionId, StatusBarSection.Culture, (string)translate, true, false);
        uiSection.Alignment = Alignment.Right;
        uiSection.Caption = (string)translate;
        uiSection.BeginGroup = true;
    }

    protected override void DoUpdate(IStatusSection section)
    {
        var dataApp = DataApp;
        // A ProcessID of -1 falls back to the placeholder caption. Visibility depends only on
        // DataApp being non-null and active, so an active app with ProcessID -1 still shows the
        // placeholder.
        var caption = dataApp != null && dataApp.IsActive && dataApp.ProcessID != -1
            ? string.Format(Words.W26602, dataApp.UserName, dataApp.ProcessID)
            : (string)(Translate)Words.W26536;
        section.Caption = caption;
        section.Visible = dataApp != null && dataApp.IsActive;
    }
}
