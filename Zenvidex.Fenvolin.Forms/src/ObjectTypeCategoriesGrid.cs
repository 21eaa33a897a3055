/*
 * Grid of categories that loads the categories of the object type given in its ObjectType
 * parameter and shows only their Name column; without that parameter it falls back to the base
 * data source. Editing goes through IPlugInDataForm.
 */
using DevExpress.XtraEditors;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
    [Caption("Fenvolin_Forms_Categories")]
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    public class ObjectTypeCategoriesGrid : DataViewForm
    {
        /// <summary>
        /// Container for designer components; disposed with the form when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Unlike the other constructor, this one does not pass an application to the base.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ObjectTypeCategoriesGrid()
        {
            InitializeComponent();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ObjectTypeCategoriesGrid(IExtensibleApplication app) : base(app)
        {
            InitializeComponent();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void InitializeColumns(BizObjectList bizObjectList)
        {
            // Set before base.InitializeColumns runs, so the base already sees the edit form type.
            EditFormType = typeof(IPlugInDataForm);

            base.InitializeColumns(bizObjectList);
            DataControl.Columns.Add(bizObjectList.PropertyDefs["Name"]);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override BizObjectList GetDataSource()
        {
            // An assigned ObjectType selects Categories for that type, e.g. ObjectType 7 loads
            // Categories(7).
            if (!FormParams.NotAssigned("ObjectType"))
            {
                return DataApplication.General.Categories(FormParams["ObjectType"].AsLongInt);
            }

            return base.GetDataSource();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Empty: the grid has no designer-created components.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }
    }
}
