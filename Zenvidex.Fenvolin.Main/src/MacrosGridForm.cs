/*
 * Supplies the vertical grid of macros that serves as the master list of the macro catalog.
 * GetDataSource builds the Macros list from the form parameters. InitializeColumns takes its
 * columns from that same list, and OpenForm reloads the list each time the form is opened.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using System.Collections.Specialized;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Main
{
    [ComVisible(false)]
    [DisableCustomizeMacro]
    [Caption("Fenvolin_Main_MacrosForm_MacrosCatalog")]
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "Script")]
    public class MacrosGridForm : ObjectDataViewForm
    {
        /// <summary>
        /// Конструктор по умолчанию.
        /// </summary>
        /// <param name="app">Приложение, которому принадлежит данный объект</param>
        public MacrosGridForm(IExtensibleApplication app) : base(app)
        {
        }


        /// <summary>
        /// Заполняет колонки на вкладке представления значений.
        /// </summary>
        /// <param name="module">Множество.</param>
        protected override void InitializeColumns(BizObjectList module)
        {
            // Rows are edited in ObjectPropertiesForm, the same form whose parameter keys
            // GetDataSource reads.
            EditFormType = typeof(ObjectPropertiesForm);
            base.InitializeColumns(module);

            // The cast relies on the list coming from GetDataSource, and any other BizObjectList
            // type would throw here.
            Macros macros = (Macros)module;
            DataControl.Columns.Add(macros.Name);
            DataControl.Columns.Add(macros.UID);
            DataControl.Columns.Add(macros.MethodName);
            DataControl.Columns.Add(macros.Shortcut);
        }

        /// <summary>
        /// Возвращает множество.
        /// </summary>
        protected override BizObjectList GetDataSource()
        {
            // -1 is the value passed to the macro system when no OBJECT_ID parameter was given.
            long id = -1;
            if (!FormParams.NotAssigned(ObjectPropertiesForm.OBJECT_ID))
            {
                id = FormParams[ObjectPropertiesForm.OBJECT_ID].AsLongInt;
            }
            // This stays null when the caller gave no POSSIBLE_OBJECTUIDS, and that null is still
            // written to the list's parameter below.
            StringCollection propDefValueUIDs = null;
            if (!FormParams.NotAssigned(ObjectPropertiesForm.POSSIBLE_OBJECTUIDS))
            {
                propDefValueUIDs = (StringCollection)FormParams[ObjectPropertiesForm.POSSIBLE_OBJECTUIDS].Value;
            }

            Macros macros = DataApplication.MacroSystem.Macros(id, GetCatalogOptions(FormParams));
            macros.Params[ObjectPropertiesForm.POSSIBLE_OBJECTUIDS].Value = propDefValueUIDs;
            // The parameter is assigned before Refresh so that the loaded rows use it.
            macros.Refresh();
            return macros;
        }

        /// <summary>
        /// Открывает форму.
        /// </summary>
        /// <param name="formParams">Параметры для открытия формы.</param>
        protected override void OpenForm(IPlugInFormParams formParams)
        {
            base.OpenForm(formParams);
            if (DataSource != null)
            {
                // Data is reloaded after the base opens the form, so a reopened form shows current
                // macros; the reload is skipped when no list has been built yet.
                DataSource.Refresh();
            }
        }

    }

}
