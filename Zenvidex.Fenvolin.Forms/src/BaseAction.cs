/*
 * Supplies the shared base for main-window commands and the fixed Guid identifiers under which the
 * caption menus and their items are registered. BaseCommand turns a string id into a Guid once, in
 * its constructor. It also gives defaults for the command contract: always executable, a Connect
 * lifetime, and a tooltip equal to the text. The CaptionCommandId fields are set by its static
 * constructor before first use. Every menu builder shares them, registering commands under them
 * and later looking the commands up again by the same value.
 */
using System;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    /// Базовый класс для команд вызова соответствующих действий главного окна приложения.
    /// </summary>
    abstract class BaseCommand : ICommand
    {
        private readonly Guid fId;
        public abstract string Text { get; }
        public abstract System.Drawing.Image Image { get; }
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BaseCommand(string id)
        {
            // The id is Guid text or a command name (MainRibbonCommands.ToId); a null id fails when
            // the command is constructed, not when it runs.
            fId = MainRibbonCommands.ToId(id);
        }

        #region ICommand Members

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool CanExecute()
        {
            // By default the command is always enabled; an override can add a condition.
            return true;
        }

        public virtual CommandLifetime Lifetime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return CommandLifetime.Connect; }
        }

        public Guid Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return fId; }
        }

        public virtual string Tooltip
        {
            // Falls back to the abstract Text, so a subclass that supplies only Text gets a
            // matching tooltip.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Text; }
        }

        public abstract void Execute();

        #endregion
    }

    /// <summary>
    /// Идентификаторы команд.
    /// </summary>
    static class CaptionCommandId
    {
        public static readonly Guid Support; 
        public static readonly Guid Forum; 
        public static readonly Guid Max; 
        public static readonly Guid Telegram; 
        public static readonly Guid Youtube; 
        public static readonly Guid Rutube; 
        public static readonly Guid HelpMenu;
        public static readonly Guid WindowMenu;
        public static readonly Guid CloseAllTabsButThis;
        public static readonly Guid CloseAllTabs;
        public static readonly Guid CloseTab;
        public static readonly Guid DuplicateWindow;
        public static readonly Guid MakeFloat;
        public static readonly Guid MakeTop;
        public static readonly Guid SettingsMenu;
        public static readonly Guid SaveState;
        public static readonly Guid LoadState;
        public static readonly Guid Start;
        public static readonly Guid Root;
        // The common (application) settings group of the client plug-in.
        public const string Settings = "9C4F2A17-6B3E-4D85-A0F1-7E2C5B8D3A64";

        [MethodImpl(MethodImplOptions.NoInlining)]
        static CaptionCommandId()
        {
            // Each id must stay distinct, because menu code finds commands again by id. For
            // example, a theme change refreshes the Help and Settings icons through these values.
            Support = new Guid("F4B7A3C1-D6E2-4B8F-8E9A-1C2D3E4F5678");
	        Forum = new Guid("E5C6F7D8-A1B2-4C3D-9E8F-7A6B5C4D3E2F");
	        Max = new Guid("D7A8B9C0-F1E2-4D3C-B5A6-9F8E7D6C5B4A");
	        Telegram = new Guid("C9B8A7F6-E5D4-4C3B-A2F1-6E5D4C3B2A19");
	        Youtube = new Guid("A1B2C3D4-E5F6-4A3B-9C8D-F1E2D3C4B5A6");
	        Rutube = new Guid("B2C3D4E5-F6A1-4B2C-8D9E-F1E2D3C4B5A7");
            HelpMenu = new Guid("A1B2C3D4-E5F6-7A8B-9C0D-E1F2A3B4C5D6");
            WindowMenu = new Guid("F6B6050E-9501-4E68-8E32-50A42841283F");
            CloseAllTabsButThis = new Guid("FF1A00DD-6DEF-4039-ACF2-2EB76DE1C118");
            CloseAllTabs = new Guid("6E24D1A2-59F9-4F5C-A059-E3A329EAD369");
            CloseTab = new Guid("1AA12C68-6959-498F-979A-1AE451EA792A");
            DuplicateWindow = new Guid("349A033B-A913-4B66-8D02-4175868C31E8");
            MakeFloat = new Guid("C9C002C1-B192-47AB-9758-E73BA4BDB59F");
            MakeTop = new Guid("14EA4CA6-F73B-4900-B37D-3432F800B0B1");
            SettingsMenu = new Guid("AD8AB73B-396C-464B-AF8F-5C0DEBEA85C0");
            SaveState = new Guid("3977B259-9CB3-4EAD-A64E-FE5730830E7C");
            LoadState = new Guid("5172BC89-BBF3-4085-819A-E712E2F0F671");
            Start = new Guid("2B8E5D71-4C0A-4F63-9A1E-6D3B7C8F0A52");
            Root = new Guid("7F1C3A94-E2B6-4D08-8C5F-1A9E4B6D2C37");
        }
    }
}
