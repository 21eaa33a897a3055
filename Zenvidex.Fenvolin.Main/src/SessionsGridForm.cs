/*
 * Lists user sessions and gives administrators commands to set the server logging level and to
 * close orphaned sessions. The current logging level and the administrator flag are cached in two
 * fields. RefreshLoggingLevel fills them when the toolbar is built, on every data refresh and
 * after each level change, and the ActionUpdate handlers read only these cached values. Three
 * standard commands are turned off by DisableCommand attributes.
 */
namespace Zenvidex.Fenvolin.Main
{
  using Zenvidex.Fenvolin.Base;
  using Zenvidex.Fenvolin.Data;
  using Zenvidex.Fenvolin.Forms;
  using System;

  [DisableCommand("386500BF-985B-449a-BC41-71533293B22D"), DisableCommand("1AE786F7-A28C-40f8-A6FB-4228C9F482B2"), DisableCommand("FA2FDED4-361C-44b8-8A52-4DEC2ACBE687"), Caption("Fenvolin_Main_SessionsForm_Sessions"), DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
  public class SessionsGridForm : DataViewForm
  {
    /// <summary>
    /// Cached by RefreshLoggingLevel; it controls whether every added command is visible and
    /// enabled, so a user who is not an administrator sees none of them.
    /// </summary>
    private bool _isCurrentUserAdministrator;
    /// <summary>
    /// The cached level decides which of the None, Errors and Full commands is shown as checked.
    /// </summary>
    private LoggingLevel _loggingLevel;

    public SessionsGridForm(IExtensibleApplication app) : base(app)
    {
    }

    protected override void InitializeColumns(BizObjectList bizObjectList)
    {
      base.InitializeColumns(bizObjectList);
      // Rows open in SessionsForm, and every property except SessionID becomes a column.
      base.EditFormType = typeof(SessionsForm);
      foreach (PropertyDef def in bizObjectList.PropertyDefs)
      {
        if (def.Name != "SessionID")
        {
          base.DataControl.Columns.Add(def);
        }
      }
      // Hooks the grid's cell event so that Note cells show their raw string.
      base.DataControl.Events.GetCellParams += new EventHandler<DataControlGetCellParamsEventArgs>(this.SessionsGridForm_GetCellParams);
    }

    private void RefreshLoggingLevel()
    {
      this._loggingLevel = base.DataApplication.LoggingLevel;
      this._isCurrentUserAdministrator = base.DataApplication.IsCurrentUserAdministrator;
    }

    protected override void InitializeToolBar()
    {
      base.InitializeToolBar();
      // Filled before the commands are created, so their first update already sees the level and
      // the administrator flag.
      this.RefreshLoggingLevel();
      IBarCategory dataCategory = this.BarCategories[CategoryConst.Data];
      // The logging level menu sits in the main toolbar at LogLevelPosition and holds the three
      // level buttons added below; each button sets a level and then reads it back.
      IMenuBarCommand command = this.BarCommands.AddMenuCommand("Fenvolin_Main_FormSessionsForm_LogLevel", dataCategory, "Run", false);
      command.PaintStyle = BarCommandPaintStyle.CaptionInMenu;
      command.Visible = true;
      command.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.barCommand1_ActionUpdate);
      this.MainToolBar.AddCommand(command.ItemId, "LogLevelPosition", true);
      IButtonBarCommand logLevelNoneCommand = this.BarCommands.AddButtonCommand("Fenvolin_Main_FormSessionsForm_LogLevelNone", dataCategory, "StopOutline", false);
      logLevelNoneCommand.ButtonStyle = ButtonCommandStyle.Default;
      logLevelNoneCommand.ActionExecute += new EventHandler<ActionExecuteEventArgs>(this.barCommand3_ActionExecute);
      logLevelNoneCommand.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.barCommand3_ActionUpdate);
      command.AddCommand(logLevelNoneCommand.ItemId, Guid.Empty, false);
      IButtonBarCommand logLevelErrorsCommand = this.BarCommands.AddButtonCommand("Fenvolin_Main_FormSessionsForm_LogLevelErrors", dataCategory, "Feedback", false);
      logLevelErrorsCommand.ButtonStyle = ButtonCommandStyle.Default;
      logLevelErrorsCommand.ActionExecute += new EventHandler<ActionExecuteEventArgs>(this.barCommand4_ActionExecute);
      logLevelErrorsCommand.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.barCommand4_ActionUpdate);
      command.AddCommand(logLevelErrorsCommand.ItemId, Guid.Empty, false);
      IButtonBarCommand logLevelFullCommand = this.BarCommands.AddButtonCommand("Fenvolin_Main_FormSessionsForm_LogLevelFull", dataCategory, "Debug", false);
      logLevelFullCommand.ButtonStyle = ButtonCommandStyle.Default;
      logLevelFullCommand.ActionExecute += new EventHandler<ActionExecuteEventArgs>(this.barCommand5_ActionExecute);
      logLevelFullCommand.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.barCommand5_ActionUpdate);
      command.AddCommand(logLevelFullCommand.ItemId, Guid.Empty, false);
      // Close orphaned sessions goes into the popup menu, placed next to the Export item rather
      // than in the toolbar.
      IBarCommand closeOrphanedSessionsCommand = base.BarCommands.AddButtonCommand("Fenvolin_Main_FormSessionsForm_CloseOrphanedSessions", dataCategory, "Alert", false);
      closeOrphanedSessionsCommand.ToolTip = closeOrphanedSessionsCommand.Caption;
      closeOrphanedSessionsCommand.ActionExecute += new EventHandler<ActionExecuteEventArgs>(this.barCommand6_ActionExecute);
      closeOrphanedSessionsCommand.ActionUpdate += new EventHandler<ActionUpdateEventArgs>(this.barCommand6_ActionUpdate);
      base.BarPopupMenu.AddCommand(closeOrphanedSessionsCommand.ItemId, "Export", true);
    }

    protected override void RefreshData(BizObjectList bizObjectList)
    {
      base.RefreshData(bizObjectList);
      this.RefreshLoggingLevel();
    }

    /// <summary>
    /// Note cells display the property's string value unchanged; all other cells keep the default
    /// painting.
    /// </summary>
    private void SessionsGridForm_GetCellParams(object sender, DataControlGetCellParamsEventArgs e)
    {
      if (e.Column.Name == "Note")
      {
        e.DisplayText = e.Property.AsString;
        e.Handled = true;
      }
      else
      {
        e.Handled = false;
      }
    }

    protected override BizObjectList GetDataSource()
    {
      // An existing list is reused, so sessions are queried only when there is no list yet; the
      // range from SystemConst's minimum to maximum date asks for sessions of any date.
      if (base.DataSource != null)
      {
        return base.DataSource;
      }
      return base.ExtensibleApplication.Application.Security.Sessions(SystemConst.DateTime.MinValue, SystemConst.DateTime.MaxValue);
    }

    private void barCommand1_ActionUpdate(object sender, ActionUpdateEventArgs e)
    {
      e.Action.Enabled = this._isCurrentUserAdministrator;
      e.Action.Visible = this._isCurrentUserAdministrator;
    }

    private void barCommand3_ActionExecute(object sender, ActionExecuteEventArgs args)
    {
      // The level is read back after being set, so the checked item shows what DataApplication
      // reports rather than the button that was pressed; the Errors and Full handlers below do the
      // same.
      base.DataApplication.LoggingLevel = LoggingLevel.None;
      this.RefreshLoggingLevel();
    }

    private void barCommand3_ActionUpdate(object sender, ActionUpdateEventArgs args)
    {
      args.Action.Checked = this._loggingLevel == LoggingLevel.None;
      args.Action.Visible = this._isCurrentUserAdministrator;
      args.Action.Enabled = this._isCurrentUserAdministrator;
    }

    private void barCommand4_ActionExecute(object sender, ActionExecuteEventArgs args)
    {
      base.DataApplication.LoggingLevel = LoggingLevel.EventsOnly;
      this.RefreshLoggingLevel();
    }

    private void barCommand4_ActionUpdate(object sender, ActionUpdateEventArgs args)
    {
      args.Action.Checked = this._loggingLevel == LoggingLevel.EventsOnly;
      args.Action.Visible = this._isCurrentUserAdministrator;
      args.Action.Enabled = this._isCurrentUserAdministrator;
    }

    private void barCommand5_ActionExecute(object sender, ActionExecuteEventArgs args)
    {
      base.DataApplication.LoggingLevel = LoggingLevel.Full;
      this.RefreshLoggingLevel();
    }

    private void barCommand5_ActionUpdate(object sender, ActionUpdateEventArgs args)
    {
      args.Action.Checked = this._loggingLevel == LoggingLevel.Full;
      args.Action.Visible = this._isCurrentUserAdministrator;
      args.Action.Enabled = this._isCurrentUserAdministrator;
    }

    private void barCommand6_ActionExecute(object sender, ActionExecuteEventArgs args)
    {
      // The wait cursor is restored in finally even if closing or refreshing fails; the refresh
      // makes the grid show the sessions as they are after the close.
      base.ExtensibleApplication.SetWaitCursor(true);
      try
      {
        base.DataApplication.Security.CloseOrphanedSessions();
        base.DataSource.Refresh();
      }
      finally
      {
        base.ExtensibleApplication.SetWaitCursor(false);
      }
    }

    private void barCommand6_ActionUpdate(object sender, ActionUpdateEventArgs args)
    {
      args.Action.Visible = this._isCurrentUserAdministrator;
      args.Action.Enabled = this._isCurrentUserAdministrator;
    }
  }
}
