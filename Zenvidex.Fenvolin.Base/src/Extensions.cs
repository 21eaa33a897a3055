/*
 * Holds the enumerations that the interfaces above take as values. Two of them are [Flags] with
 * power-of-two members, so view styles combine with bitwise OR. The others are plain enums
 * numbered from zero in declaration order, so inserting or reordering members changes their
 * integer values.
 */
using System;

namespace Zenvidex.Fenvolin.Base
{
    public enum Alignment
    {
        Default,
        Left,
        Right
    }

    /// <summary>
    /// Bit flags: GridView | PivotGridView gives 1 + 16 = 17. The bit values match
    /// DataControlStyle, so a value can be cast between the two without remapping. This enum is
    /// also COM-visible under a fixed GUID.
    /// </summary>
    [Flags]
    [System.Runtime.InteropServices.Guid("6FDE19D8-36EB-4a9d-8DE2-715A0209FAA2")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public enum AllowedDataControlStyle
    {
        // No style: the value the forms test for an unset style.
        None = 0,
        GridView = 1,
        CardView = 2,
        TreeView = 4,
        BandedGridView = 8,
        PivotGridView = 16
    }

    /// <summary>
    /// Value of IExtensibleApplication.Style.
    /// </summary>
    public enum ApplicationStyle
    {
        Tabbed,
        MDI
    }

    /// <summary>
    /// Value of IExtensibleApplication.Usage; Regular is 0.
    /// </summary>
    public enum ApplicationUsage
    {
        Regular,
        FirstTime,
        NewVersion
    }

    public enum BarCommandEventType
    {
        Click,
        DoubleClick,
        Press,
        Popup,
        CloseUp
    }

    public enum BarCommandPaintStyle
    {
        Standard,
        Caption,
        CaptionInMenu,
        CaptionGlyph
    }

    public enum BarManagerEventType
    {
        Custom,
        Reset
    }

    /// <summary>
    /// Value of IButtonBarCommand.ButtonStyle. Check goes with that command's Checked property.
    /// </summary>
    public enum ButtonCommandStyle
    {
        Default,
        DropDown,
        Check
    }

    /// <summary>
    /// Value of IDataColumn.EditorStyle. Text is 0 and Shortcut is 12.
    /// </summary>
    public enum ColumnEditorStyle
    {
        Text,
        Integer,
        Time,
        Date,
        DateTime,
        Numeric,
        CheckBox,
        ComboBox,
        Lookup,
        ProgressBar,
        Memo,
        Image,
        Shortcut,
        // A date editor showing month and year (DataViewForm).
        DateEditMmyy
    }

    /// <summary>
    /// Zero-based in declaration order: MouseDoubleClick is 0, DragEnter is 3 and CustomRowFilter
    /// is 25. Inserting a member shifts every value after it.
    /// </summary>
    public enum DataControlEventType
    {
        MouseDoubleClick,
        MouseUp,
        KeyDown,
        DragEnter,
        DragDrop,
        DragOver,
        DragLeave,
        FocusedRowChanged,
        FocusedColumnChanged,
        BeforeLeaveRow,
        RowUpdated,
        CustomFilterDialog,
        CustomDrawCell,
        CustomColumnDisplayText,
        Scroll,
        SaveItemException,
        GetCellParams,
        CustomControlEdit,
        InitializeColumnEdit,
        ErrorOccured,
        DragGetDragObject,
        CellValueChanging,
        MissedImageIndex,
        CustomColumnSort,
        LeaveFocus,
        CustomRowFilter
    }

    public enum DataControlOperation
    {
        SavingItem,
        InvalidValue,
        InvalidRow
    }

    /// <summary>
    /// Same bit values as AllowedDataControlStyle: CardView | TreeView gives 6.
    /// </summary>
    [Flags]
    public enum DataControlStyle
    {
        // No style: the value the forms test for an unset style.
        None = 0,
        GridView = 1,
        CardView = 2,
        TreeView = 4,
        BandedGridView = 8,
        PivotGridView = 16
    }

    /// <summary>
    /// Value of IDataOptions.FindBehavior.
    /// </summary>
    public enum DataFindBehavior
    {
        Default,
        Filter,
        Search
    }

    public enum DetailFormsEventType
    {
        Refresh,
        ItemAdded,
        ItemDeleted,
        ItemMoved,
        ItemChanged
    }

    /// <summary>
    /// Used by IDragEngine.CreateDragObject, IDragObject.ChangeAction and IDragInfo.Action; None is
    /// 0.
    /// </summary>
    public enum DragAction
    {
        None,
        Copy,
        Cut
    }

    public enum EditMode
    {
        Undefined,
        Locked,
        UnLocked
    }

    /// <summary>
    /// Value of IDataOptions.EditorShowingStyle.
    /// </summary>
    public enum EditorShowingStyle
    {
        InEditor,
        FocusedCell,
        FocusedRow,
        Always
    }

    /// <summary>
    /// Format passed to IDataExport. IsFormatSupported tests a value before ExportTo writes the
    /// file.
    /// </summary>
    public enum ExportFormat
    {
        Xml,
        Csv,
        Html,
        Image,
        Mht,
        Pdf,
        Rtf,
        Text,
        Xls,
        Xlsx
    }

    public enum ExtensibleApplicationEventType
    {
        Custom,
        LoadingRibbonCommands,
        LoadedRibbonCommands,
        LoadingFavoriteCommands,
        LoadedFavoriteCommands,
        StartingMessageEngine,
        StartedMessageEngine
    }

    /// <summary>
    /// Kinds of form-manager events; Custom is 0.
    /// </summary>
    public enum ExtensibleFormsEventType
    {
        Custom,
        NewForm,
        CloseForm,
        HideForm
    }

    public enum FilterMode
    {
        Auto,
        DataSource,
        Form
    }

    public enum GridControlEventType
    {
        None,
        LeavingRow
    }
}
