/*
 * Registers, when the plug-in connects, which catalog form and which single-item form open for
 * each system object type. Connect runs the base connection step first and then AssignForms.
 * AssignObjectTypeForms writes both form types into the parameters that ObjectTypeParamList
 * returns for a given type.
 */
using System;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Main.Properties;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Подключаемый модуль оболочки на базовых объектах.
    /// </summary>
    [LangResource("Zenvidex.Fenvolin.Main.Lang.MainStrings")]
    [Resources(typeof(Resources))]
	[ID("19F50A9A-2FFE-467e-8D8C-96734084412A")]
    public partial class PlugIn : PlugInBase
    {
        #region Методы

        /// <summary>
        /// Установка соединения с сервером.
        /// </summary>
        protected override void Connect()
        {
            // The base connection step runs first, so forms are assigned only after it completes;
            // if it throws, no forms are assigned.
            base.Connect();
            AssignForms();
        }

        /// <summary>
        /// Устанавливает формы указанному типу объекта.
        /// </summary>
        private static void AssignObjectTypeForms(SystemObjectTypes objectTypeId, Type catalogForm, Type singleItemForm)
        {
            // Both form types are stored on the object returned for this type, so a later call for
            // the same type replaces the earlier pair.
            ObjectTypeParams objectTypeParams = ObjectTypeParamList.GetObjectTypeParams(objectTypeId);
            objectTypeParams.CatalogForm = catalogForm;
            objectTypeParams.SingleItemForm = singleItemForm;
        }

        #endregion
	}
}
