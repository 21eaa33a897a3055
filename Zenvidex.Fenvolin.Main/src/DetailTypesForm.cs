/*
 * Declares the detail types window, a plain plug-in form whose content is the DetailTypesGridForm
 * list named as its master form.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [Caption("Fenvolin_DetailTypes_DetailTypesCaption")]
    [MasterForm(typeof(DetailTypesGridForm))]
    public class DetailTypesForm : PlugInForm
    {
        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        /// <param name="app">приложение, которому принадлежит данный объект</param>
        public DetailTypesForm(IExtensibleApplication app) : base(app)
        {
        }
    }
}
