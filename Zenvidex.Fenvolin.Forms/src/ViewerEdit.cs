/*
 * Grid cell editor for the viewer; beyond carrying the extensible application and the repository
 * item, it adds no behaviour of its own.
 */
using Zenvidex.Fenvolin.Base;
using DevExpress.XtraEditors;

using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Forms
{
    /// <summary>
    ///     Собственно, "несущий" контрол для ячейки грида, способный нарисовать просмотрщик в любой ячейке грида.
    /// </summary>
    public class ViewerEdit : BaseEdit
    {
        private IExtensibleApplication _app;
        readonly ViewerRepositoryItem _item;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewerEdit(ViewerRepositoryItem item)
        {
            // Copies the application from the passed item onto this editor's own Properties
            // object.
            _app = item.ExtensibleApplication;
            ((ViewerRepositoryItem) Properties).ExtensibleApplication = _app;
            _item = item;
        }

        public override string EditorTypeName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return typeof(ViewerRepositoryItem).Name; }
        }

      
    }
}
