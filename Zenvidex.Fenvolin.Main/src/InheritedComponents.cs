/*
 * Declares a detail form that lists the components inheriting from a given component, with a grid
 * view as its master form. The grid view reads the NomenclatureBatchID form parameter and asks
 * ExplosionSystem for the inherited components of that batch. It shows them with extra columns for
 * quantity per entry, number, numerator and denominator units, styles and comment. With no batch
 * parameter the grid gets no data, and the owner caption falls back to the base one.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
    #region class InheritedComponents

    /// <summary>
    /// Множество наследников компонента.
    /// </summary>
    [MasterForm(typeof(InheritedComponentsGridForm))]
    [DetailForm]
    [DetailFormParameter("ComponentID", PropertyType.LongInt)]
    [IconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "InheritedComponent")]
    [LargeIconResource("{D6D253FF-113F-4db1-A2E4-54292374E41A}", "InheritedComponent32")]
    [Caption("Fenvolin_Main_InheritedComponents")]
    public class InheritedComponentsForm : ComponentsForm
    {
        /// <summary>
        /// Инициализировать экземпляр.
        /// </summary>
        public InheritedComponentsForm(IExtensibleApplication app)
            : base(app)
        {
        }
    }

    #endregion class InheritedComponents

    #region class InheritedComponentsGridForm

    /// <summary>
    /// Вид множества наследников компонента.
    /// </summary>
    [DataControlStyle(DataControlStyle.GridView, AllowedDataControlStyle.GridView)]
    [Caption("Fenvolin_Main_InheritedComponents")]
    public class InheritedComponentsGridForm : DataViewForm
    {
        /// <summary>
        /// Инициализировать экземпляр.
        /// </summary>
        public InheritedComponentsGridForm(IExtensibleApplication app)
            : base(app)
        {
        }

        /// <summary>
        /// Runs the base setup first, then appends this view's own columns after the base ones.
        /// </summary>
        protected override void InitializeColumns(Data.BizObjectList bizObjectList)
        {
            base.InitializeColumns(bizObjectList);
            // Rows edited from this grid open InheritedComponentsForm, which is the same class
            // that names this grid as its master form.
            EditFormType = typeof(InheritedComponentsForm);

            // Each column is looked up by property name in the list's PropertyDefs, using name
            // constants from ComponentsForm; the order of these calls is the order the columns are
            // added.
            DataControl.Columns.Add(bizObjectList.PropertyDefs[ComponentsForm.BatchUsageConstants.QuantityPerEntryPropName]);
            DataControl.Columns.Add(bizObjectList.PropertyDefs[ComponentsForm.BatchUsageConstants.NumberPropName]);
            DataControl.Columns.Add(bizObjectList.PropertyDefs[ComponentsForm.QuantityUnitConstants.NumeratorUnitDescriptionPropName]);
            DataControl.Columns.Add(bizObjectList.PropertyDefs[ComponentsForm.QuantityUnitConstants.NumeratorUnitNotationPropName]);
            DataControl.Columns.Add(bizObjectList.PropertyDefs[ComponentsForm.QuantityUnitConstants.DenominatorUnitDescriptionPropName]);
            DataControl.Columns.Add(bizObjectList.PropertyDefs[ComponentsForm.QuantityUnitConstants.DenominatorUnitNotationPropName]);
            DataControl.Columns.Add(bizObjectList.PropertyDefs[ComponentsForm.ExpandedStyle.StyleNotationPropName]);
            DataControl.Columns.Add(bizObjectList.PropertyDefs[ComponentsForm.ExpandedStyle.StyleNamePropName]);
            DataControl.Columns.Add(bizObjectList.PropertyDefs[ComponentsForm.ExpandedStyle.StyleNotationCalculatedPropName]);
            DataControl.Columns.Add(bizObjectList.PropertyDefs[ComponentsForm.ExpandedStyle.StyleCalculatedNamePropName]);
            DataControl.Columns.Add(bizObjectList.PropertyDefs[ComponentsForm.BatchUsageConstants.CommentPropName]);

        }

        /// <summary>
        /// Returns null, giving an empty view, until the NomenclatureBatchID parameter is assigned;
        /// otherwise its value is read as a long id and passed to ExplosionSystem along with
        /// DataApplication.
        /// </summary>
        protected override BizObjectList GetDataSource()
        {
            if (FormParams.NotAssigned("NomenclatureBatchID"))
                return null;
            return ExplosionSystem.GetInheritedComponents(DataApplication, FormParams["NomenclatureBatchID"].AsLongInt);
        }

        protected override string OwnerCaption
        {
            get
            {
                // The caption comes from the base class while no batch id is set; once it is set,
                // CachedOwnerCaption resolves a caption from that id.
                if (FormParams.NotAssigned(ComponentsForm.BatchUsageConstants.NomenclatureBatchIDParName))
                    return base.OwnerCaption;
                return CachedOwnerCaption(FormParams[ComponentsForm.BatchUsageConstants.NomenclatureBatchIDParName].AsLongInt);
            }
        }
    }

    #endregion class InheritedComponentsGridForm
}
