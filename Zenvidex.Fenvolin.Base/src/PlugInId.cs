/*
 * Holds fixed identifiers and event data shared by the host and its plug-ins. PlugInId holds GUID
 * strings as constants, the form that IconResourceAttribute and LargeIconResourceAttribute take.
 * PlugInCategory, PlugInCommand and StatusBarSection hold Guid values that static constructors
 * build once, identifying menu categories, standard commands and status bar sections. The
 * remaining classes carry event data for bars, popup menus and plug-in forms.
 */
namespace Zenvidex.Fenvolin.Base
{
    using System;
    using System.Runtime.CompilerServices;

    public sealed class PlugInId
    {
        /// <summary>
        /// Because these are const, callers get the strings copied in at compile time, so changing
        /// one means rebuilding dependent assemblies; attribute arguments need such constants.
        /// </summary>
        public const string VogbitClient = "{D6D253FF-113F-4db1-A2E4-54292374E41A}";
        public const string VogbitCustomPlugIn = "{A0987AD4-60B4-4dd8-9B8A-54E44C98E8C7}";
        public const string VogbitLangUtil = "{387750D3-955D-48d8-8809-8FE4BADDC73A}";
        public const string VogbitMain = "{3EFA2987-49A4-44e1-AB6B-EA6EE158D3CD}";

        /// <summary>
        /// PlugInId has only constants, so an instance carries no data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlugInId()
        {
        }
    }

    /// <summary>
    /// Abstract base for bar command event data; each subclass reports its BarCommandEventType.
    /// </summary>
    public abstract class BarCommandEventArgs : EventArgs
    {
        public abstract BarCommandEventType EventType { get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BarCommandEventArgs()
        {
        }
    }

    /// <summary>
    /// Carries only the kind of bar manager event, fixed at construction.
    /// </summary>
    public class BarManagerEventArgs : EventArgs
    {
        private BarManagerEventType _eventType;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BarManagerEventArgs(BarManagerEventType eventType)
        {
            _eventType = eventType;
        }

        public BarManagerEventType EventType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _eventType; }
        }
    }

    /// <summary>
    /// Follows the same pattern for popup menus, with a PopupMenuEvent value.
    /// </summary>
    public class PopupMenuEventArgs : EventArgs
    {
        private readonly PopupMenuEvent _eventType;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PopupMenuEventArgs(PopupMenuEvent eventType)
        {
            _eventType = eventType;
        }

        public PopupMenuEvent EventType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _eventType; }
        }
    }

    /// <summary>
    /// Abstract event data for plug-in form events. The kind, the selected item and the form
    /// parameters are read-only, while PlugInForm, Processed and the four Can flags, named for the
    /// OK, Apply, Cancel and Help actions, are writable for handlers to set.
    /// </summary>
    public abstract class PlugInFormEventArgs : EventArgs
    {
        public abstract PlugInFormEventType Event { get; }
        public abstract Zenvidex.Fenvolin.Data.BizObject SelectedItem { get; }
        public abstract IPlugInForm PlugInForm { get; set; }
        public abstract IPlugInFormParams FormParams { get; }
        public abstract bool Processed { get; set; }
        public abstract bool CanOk { get; set; }
        public abstract bool CanApply { get; set; }
        public abstract bool CanCancel { get; set; }
        public abstract bool CanHelp { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected PlugInFormEventArgs()
        {
        }
    }

    /// <summary>
    /// These fields are static readonly: the static constructor parses them once, before any member
    /// is first used, and they cannot be reassigned. Unlike const strings they are read at run
    /// time, so callers see the values of the loaded assembly.
    /// </summary>
    public static class PlugInCategory
    {
        public static readonly System.Guid File;
        public static readonly System.Guid Edit;
        public static readonly System.Guid Tools;
        public static readonly System.Guid Windows;
        public static readonly System.Guid Reports;
        public static readonly System.Guid Help;

        /// <summary>
        /// Every literal here must parse as a GUID; a parse failure would surface as a
        /// TypeInitializationException on the first and every later access to the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static PlugInCategory()
        {
            File = new System.Guid("{381AEDE0-30EA-4a54-862C-685EA2023BCB}");
            Edit = new System.Guid("{3CB72F77-E420-437e-BFE8-0731402805B5}");
            Tools = new System.Guid("{0F3E9B51-62D3-430d-B18E-A2978B22FD12}");
            Windows = new System.Guid("{98D4DA0B-8B00-4b9f-8516-C9FD1D00B8D8}");
            Reports = new System.Guid("{09576582-3DA9-4d64-B212-588081C23638}");
            Help = new System.Guid("{29353E50-FA78-4c2f-8E55-4E2F38BBFA20}");
        }
    }

    /// <summary>
    /// Unlike PlugInCategory, this is a sealed class with a public constructor, but every
    /// identifier is static, so its instances hold nothing.
    /// </summary>
    public sealed class PlugInCommand
    {
        public static readonly System.Guid Connect;
        public static readonly System.Guid Disconnect;
        public static readonly System.Guid Exit;
        public static readonly System.Guid Cut;
        public static readonly System.Guid Copy;
        public static readonly System.Guid Paste;
        public static readonly System.Guid Delete;
        public static readonly System.Guid Settings;
        public static readonly System.Guid Help;
        public static readonly System.Guid Support;
        public static readonly System.Guid About;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlugInCommand()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static PlugInCommand()
        {
            Connect = new System.Guid("{53EDA7AB-ECE4-4cb4-83BD-3F150660F959}");
            Disconnect = new System.Guid("{36C1E854-DFB3-4332-AECD-3403E6CB5344}");
            Exit = new System.Guid("{255D49A6-0272-4a5b-89BC-A5CF265DD297}");
            Cut = new System.Guid("{A4231DF4-9576-4db6-A29F-0F61DE0FCD93}");
            Copy = new System.Guid("{F37AC05F-0909-40c7-B0ED-F0DDEB7B3C62}");
            Paste = new System.Guid("{B90852BC-1A0E-433f-930A-FB25643CB27F}");
            Delete = new System.Guid("{BB3FDE55-C5D0-45c9-93A1-E6D4D01DF44A}");
            Settings = new System.Guid("{E887DFDE-82CE-46a8-B24E-E699215B774C}");
            Help = new System.Guid("{C11101A1-8B7E-49cd-8829-B91D17998BB0}");
            Support = new System.Guid("{11243CD9-F24B-4e6a-B291-8437A091677E}");
            About = new System.Guid("{05304365-33A7-4985-B961-0F6783B8F0E8}");
        }
    }

    /// <summary>
    /// Identifiers for status bar sections, set up in the same static-constructor way as
    /// PlugInCommand.
    /// </summary>
    public sealed class StatusBarSection
    {
        public static readonly System.Guid Common;
        public static readonly System.Guid Server;
        public static readonly System.Guid Database;
        public static readonly System.Guid User;
        public static readonly System.Guid Culture;
        public static readonly System.Guid Memory;
        public static readonly System.Guid QueryPlan;
        public static readonly System.Guid LicenseExpiration;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatusBarSection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static StatusBarSection()
        {
            Common = new System.Guid("{F97A8D23-12DE-4042-A194-CDDBB4B569D1}");
            Server = new System.Guid("{63D00251-A758-483b-8648-DA08420DCD0A}");
            Database = new System.Guid("{2066E9C9-BC1C-4750-A9D7-2DFB21E8F479}");
            User = new System.Guid("{EE3F1872-D53B-4e5e-9848-F6E172A35C24}");
            Culture = new System.Guid("{2ACD2259-396C-4036-BE9D-874050FA374A}");
            Memory = new System.Guid("{EB136F26-5822-40c7-A046-21609EEDC24F}");
            QueryPlan = new System.Guid("{0A5D714A-4E23-42f9-B5E9-C93986E416C9}");
            LicenseExpiration = new System.Guid("{74BBC026-5507-4870-A63F-902A3011E444}");
        }
    }

    /// <summary>
    /// PlugInMenu declares no members, so it holds nothing beyond what object provides.
    /// </summary>
    public sealed class PlugInMenu
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlugInMenu()
        {
        }
    }

    /// <summary>
    /// Internal, so only this assembly sees it; all its members come from CommonProductInfo.
    /// </summary>
    internal class ProductInfo : Zenvidex.Fenvolin.Data.CommonProductInfo
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProductInfo()
        {
        }
    }
}
