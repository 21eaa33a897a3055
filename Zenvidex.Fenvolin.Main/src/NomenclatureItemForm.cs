/*
 * Defines the detail plug-in form for a single nomenclature item, opened from NomenclatureGridForm
 * with the item ID as its parameter. It adds a linked-files viewer to the detail forms that the
 * base class sets up.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.Main
{
    #region NomenclatureItemForm

    /// <summary>
    /// Form for the nomenclature item (Single Nomenclature)
    /// </summary>
    [ObjectPlugInForm(ObjectPlugInFormStyle.MultiArranged)]
    [MasterForm(typeof(NomenclatureGridForm))]
    [DetailForm]
    [DetailFormParameter("ID", PropertyType.LongInt)]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Nomenclature")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Nomenclature32")]
    [ObjectType(SystemObjectTypes.Nomenclature)]
    [Caption("Fenvolin_Main_SingleNomenclatureForm_NomenclatureItem")]
    public partial class NomenclatureItemForm : ObjectPlugInForm
    {
        #region DetailFormInitialize

        /// <summary>
        /// Registers the linked-files viewer source, then lets the base class carry out its own
        /// detail-form setup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InitDetailForms()
        {
            // The viewer source is built with FenvolinApplication and added before the base call,
            // so it is already registered when base.InitDetailForms runs.
            base.AddViewerSource(new LinkedFilesViewerSource(FenvolinApplication), "NomenclatureItemForm_LinkedFilesViewerSourceCaption", true);

            base.InitDetailForms();
        }
        
        #endregion

        /// <summary>
        /// Needs only the application reference, which it passes on to the base form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NomenclatureItemForm(IExtensibleApplication app)
            : base(app)
        {
        }
    }
    #endregion
}
