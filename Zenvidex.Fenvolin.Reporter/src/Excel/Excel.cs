/*
 * Declares internal, COM-hidden copies of a few Excel and Office enumerations, along with a Name
 * interface exposing a name, the range it refers to, and deletion.
 */
using System;
using System.Runtime.InteropServices;
namespace Zenvidex.Fenvolin.Reporter.Excel
{
    #region MsoTriState
    /// <summary>
    /// 复合类型
    /// </summary>
    [ComVisible(false)]
    internal enum MsoTriState
    {
        /// <summary>
        /// msoCTrue is 1 while msoTrue is -1, so a comparison against one true value misses the
        /// other.
        /// </summary>
        msoCTrue = 1,
        msoFalse = 0,
        msoTriStateMixed = -2,
        msoTriStateToggle = -3,
        msoTrue = -1
    }
    #endregion 

    #region XlCommentDisplayMode

    /// <summary>
    /// 复合类型
    /// </summary>
    [ComVisible(false)]
    internal enum XlCommentDisplayMode
    {
        /// <summary>
        /// The numbers do not follow the order of meaning: indicator only is -1 and no indicator is
        /// 0.
        /// </summary>
        xlCommentAndIndicator = 1,
        xlCommentIndicatorOnly = -1,
        xlNoIndicator = 0
    }
    #endregion 

    #region Name
    [ComVisible(false)]
    internal interface Name
    {
        #region Name
        /// <summary>
        /// 名字
        /// </summary>
        String Name
        {
            get;
        }
        #endregion

        #region RefersToRange
		Range RefersToRange
        {
            get;
        }
        #endregion

        void Delete();
    }

    [ComVisible(false)]
    internal enum XlSheetVisibility
    {
        /// <summary>
        /// Very hidden is 2 and visible is -1, so this value cannot be treated as a boolean.
        /// </summary>
        xlSheetHidden = 0,
        xlSheetVeryHidden = 2,
        xlSheetVisible = -1
    }
    #endregion

    #region XlDeleteShiftDirection
    /// <summary>
    /// 复合类型 等值替换
    /// </summary>
    [ComVisible(false)]
    internal enum XlDeleteShiftDirection
    {
        xlShiftToLeft = -4159,
        xlShiftUp = -4162
    }
    #endregion

    #region XlCellType
    /// <summary>
    /// 复合类型 等值替换
    /// </summary>
    [ComVisible(false)]
    internal enum XlCellType
    {
        /// <summary>
        /// Only the last-cell type is listed, with the number 11.
        /// </summary>
        xlCellTypeLastCell = 11
    }
    #endregion

    #region MsoAutoShapeType
    /// <summary>
    /// 等值替换
    /// </summary>
    [ComVisible(false)]
    internal enum MsoAutoShapeType
    {
        msoShapeRectangle = 1
    }
    #endregion
}
