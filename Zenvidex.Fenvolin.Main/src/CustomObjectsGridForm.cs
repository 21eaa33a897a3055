/*
 * Grid of the entries of one custom object type, with notation, name and comment columns and
 * CustomObjectEditForm as the row editor. GetDataSource chooses the list from the form parameters.
 * An ID loads a single object. A complete set of type, category and options loads a filtered
 * catalog. Anything else falls back to the base list. A non-null result then sets the tab text,
 * the caption and the icon.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Main;

namespace Zenvidex.Fenvolin.Main
{
    /// <summary>
    /// Form for edit the custom objects list.
    /// </summary>
    public class CustomObjectsGridForm : ObjectDataViewForm
    {
        public CustomObjectsGridForm(IExtensibleApplication app)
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
            this.EditFormType = typeof(CustomObjectEditForm);

            var customObjects = (CustomObjects)module;
            this.DataControl.Columns.Add(customObjects.Notation);
            this.DataControl.Columns.Add(customObjects.Name);
            this.DataControl.Columns.Add(customObjects.Comment);
        }

        protected override BizObjectList GetDataSource()
        {
            CustomObjects res;
            // ID takes precedence; when it is present, the other parameters are ignored.
            if (this.FormParams.NotAssigned("ID"))
            {
                // All three of ObjectTypeID, CategoryID and CatalogOptions must be assigned, and
                // any one missing falls back to the common catalog.
                if (this.FormParams.NotAssigned("ObjectTypeID") ||
                    this.FormParams.NotAssigned("CategoryID") ||
                    this.FormParams.NotAssigned("CatalogOptions"))
                {
                    // Common catalog
                    res = (CustomObjects)base.GetDataSource();
                }
                else
                {
                    // Parameterized catalog

                    long objectTypeId = this.FormParams["ObjectTypeID"].AsLongInt;
                    long categoryId = this.FormParams["CategoryID"].AsLongInt;
                    // Options are read from the form parameters by the shared ObjectDataViewForm
                    // helper.
                    CatalogOptions options = ObjectDataViewForm.GetCatalogOptions(this.FormParams);
                    res = this.DataApplication.Custom.CustomObjects(objectTypeId, categoryId, options);                    
                }                
            }
            else
                res = (CustomObjects)this.DataApplication.General.GetObjectByID(this.FormParams["ID"].AsLongInt);

            // A cast result is null only when the source was null; an object of another type would
            // already have thrown at the cast.
            if (res != null)
            {
                this.TabText = res.CustomObjectName;
                this.Caption = this.TabText;

                // Zero or a negative index keeps the default icon; index 3, for example, takes
                // image 3 from the application image list.
                if (res.CustomObjectIconIndex > 0)
                    this.Icon = new PlugInFormIcon(((IExtensibleImageList)this.ExtensibleApplication)[res.CustomObjectIconIndex]);
            }

            return res;
        }

        #endregion
    }
}
