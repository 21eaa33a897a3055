/*
 * Translates the grid's EditorShowingStyle into the app's ShowButtonModeEnum and back. Each of the
 * four named modes maps to the member of the same name, so converting there and back returns the
 * starting value. Any other value becomes ShowOnlyInEditor.
 */
using Zenvidex.Fenvolin.Base;
using DevExpress.XtraGrid.Views.Base;

namespace Zenvidex.Fenvolin.Forms
{
    internal static class EditorShowingStyleExtensions
    {
        /// <summary>
        /// 编辑器显示样式转换为 编辑器显示模式
        /// </summary>
        /// <param name="editorShowingStyle">前</param>
        /// <returns>后</returns>
        public static ShowButtonModeEnum ToShowButtonMode(this EditorShowingStyle editorShowingStyle)
        {
            switch (editorShowingStyle)
            {
                case EditorShowingStyle.Always:
                    return ShowButtonModeEnum.ShowAlways;
                case EditorShowingStyle.FocusedRow:
                    return ShowButtonModeEnum.ShowForFocusedRow;
                case EditorShowingStyle.FocusedCell:
                    return ShowButtonModeEnum.ShowForFocusedCell;
                case EditorShowingStyle.InEditor:
                    return ShowButtonModeEnum.ShowOnlyInEditor;
                // Values outside the four named ones fall back to ShowOnlyInEditor, giving the
                // same result as ShowOnlyInEditor itself, so the conversion never throws.
                default:
                    return ShowButtonModeEnum.ShowOnlyInEditor;
            }
        }

        /// <summary>
        /// 编辑器显示模式转换为 编辑器显示样式
        /// </summary>
        /// <param name="showButtonMode">前</param>
        /// <returns>后</returns>
        public static EditorShowingStyle ToEditorShowingStyle(this ShowButtonModeEnum showButtonMode)
        {
            switch (showButtonMode)
            {
                case ShowButtonModeEnum.ShowAlways:
                    return EditorShowingStyle.Always;
                case ShowButtonModeEnum.ShowForFocusedRow:
                    return EditorShowingStyle.FocusedRow;
                case ShowButtonModeEnum.ShowForFocusedCell:
                    return EditorShowingStyle.FocusedCell;
                case ShowButtonModeEnum.ShowOnlyInEditor:
                    return EditorShowingStyle.InEditor;
                // Same fallback in the reverse direction: an unlisted ShowButtonModeEnum value,
                // for example one cast from an integer, yields ShowOnlyInEditor.
                default:
                    return EditorShowingStyle.InEditor;
            }
        }
    }
}
