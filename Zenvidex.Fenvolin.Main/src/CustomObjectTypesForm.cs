/*
 * Shows the list of custom object types. The shell form only carries attributes that name its
 * caption and point to the grid form as its master. The grid builds its columns from the list's
 * property definitions and opens CustomObjectTypeForm to edit a row. Its rows always come straight
 * from the data application, whatever the form parameters are.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Main;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Form for edit the custom object types list.
    /// </summary>
    [Caption("Fenvolin_Main_CustomObjectTypesForm_CustomObjectTypes")]
    [MasterForm(typeof (CustomObjectTypesGridForm))]
    public class CustomObjectTypesForm : PlugInForm
    {
        /// <summary>
        /// Caption and master grid come from the attributes; the constructor only passes the
        /// application to the base.
        /// </summary>
        public CustomObjectTypesForm(IExtensibleApplication app)
            : base(app)
        {
        }
    }


    /// <summary>
    /// Form for edit the custom object types list.
    /// </summary>
    [Caption("Fenvolin_Main_CustomObjectTypesForm_CustomObjectTypes")]
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView | AllowedDataControlStyle.GridView)]
    public class CustomObjectTypesGridForm : DataViewForm
    {
        public CustomObjectTypesGridForm(IExtensibleApplication app)
            : base(app)
        {
        }

        #region Initialize control

        /// <summary>
        /// Initialize columns of grid.
        /// </summary>
        /// <param name="module"></param>
        protected override void InitializeColumns(BizObjectList module)
        {
            base.InitializeColumns(module);
            // Row editing opens the type editor rather than a default one.
            this.EditFormType = typeof(CustomObjectTypeForm);

            // Property definitions are looked up by name, so renaming a property in the data layer
            // means renaming it here too.
            this.DataControl.Columns.Add(module.PropertyDefs["Name"]);
            this.DataControl.Columns.Add(module.PropertyDefs["OwnerName"]);
            this.DataControl.Columns.Add(module.PropertyDefs["ItemCount"]);
            this.DataControl.Columns.Add(module.PropertyDefs["Link"]);
            this.DataControl.Columns.Add(module.PropertyDefs["LinkName"]);
            this.DataControl.Columns.Add(module.PropertyDefs["Category"]);
            this.DataControl.Columns.Add(module.PropertyDefs["CategoryCaption"]);             
        }

        /// <summary>
        /// Returns the universum of the bound object.
        /// </summary>
        /// <returns>The universum of the bound object.</returns>
        protected override BizObjectList GetDataSource()
        {
            // Form parameters are never read, so every opening lists the same set: -1 is passed as
            // the first argument, with no catalog options.
            return this.DataApplication.General.CustomObjectTypes(-1, CatalogOptions.None);
        }

        #endregion
    }
}
