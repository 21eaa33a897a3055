/*
 * Categories view with no behaviour of its own; its attributes supply the caption resource key and
 * make the folders tree form its master.
 */
namespace Zenvidex.Fenvolin.Main
{
    using Zenvidex.Fenvolin.Base;
    using Zenvidex.Fenvolin.Data;
    using Zenvidex.Fenvolin.Forms;
    using System.Runtime.CompilerServices;

    [Caption("Fenvolin_Main_CategoriesGridForm_Categories"), MasterForm(typeof(ObjectFoldersTreeForm))]
    internal class ObjectCategoriesForm : PlugInForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectCategoriesForm(IExtensibleApplication app) : base(app)
        {
        }
    }
}
