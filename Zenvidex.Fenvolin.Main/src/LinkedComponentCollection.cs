using System;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    #region class LinkedComponentCollection

    /// <summary>
    /// Множество объединяемых компонентов.
    /// </summary>
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LinkedComponentCollection32")]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "LinkedComponentCollection")]
    [Caption("Fenvolin_Main_ComponentCollectionForm_LinkedCollection")]
    [MasterForm(typeof(LinkedCollectionsGridForm))]
    [DetailForm]
    [DetailFormParameter("ID", PropertyType.LongInt)]
    public class LinkedComponentCollectionForm : PlugInForm
    {
        /// <summary>
        /// Инициализировать экземпляр.
        /// </summary>
        public LinkedComponentCollectionForm(IExtensibleApplication app)
            : base(app)
        {
        }
    }

    #endregion
}
