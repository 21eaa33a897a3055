using System;
using System.Linq;
using DevExpress.XtraEditors;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Main;
using WinForms = System.Windows.Forms;

namespace Main.Tests
{
    public partial class MainTests
    {
        // The components tree and grid open ComponentEditForm on a row, as their EditFormType: ShowItemEditDlg takes
        // the form from the plug-in (GetForm, hidden) and hands it the row. The lists' forms end in their constructors
        // at the licence check, so the row is made here as the collection's component list leaves it after Open (its
        // fill begins with the licence check), with the notations and names its lookups point at. Each lookup editor is
        // bound to the row's ID property and shows the notation of what it points at.
        [Fact]
        public void ComponentEditForm_BindsItsLookupsToTheRowsIdsAndShowsTheirNotations()
        {
            IExtensibleForms main = PlugIn();
            object[] fields =
            {
                "ID", 100021L, "Number", "1.", "Quantity", 2m, "NomenclatureID", 100022L, "NomenclatureNotation", "N-1",
                "NomenclatureName", "Bolt", "LinkTypeID", 100023L, "LinkTypeNotation", "P", "LinkTypeComment", "Part",
                "MeasureID", 100024L, "MeasureNotation", "pc", "MeasureName", "piece",
            };
            InSession(() =>
            {
                BizObject component = Stored(new Components(), fields)[0];

                var form = (BaseEditForm)main.GetForm(typeof(ComponentEditForm).FullName, true);
                form.DataSource = component;
                var lookups = Descendants(form).OfType<LookupEditCtrl>().ToList();
                Assert.All(lookups, lookup => Assert.Same(component, lookup.Property.Owner));
                Assert.Equal(new[] { "LinkTypeID=100023:P", "MeasureID=100024:pc", "NomenclatureID=100022:N-1" },
                    lookups.Select(lookup => lookup.Property.Name + "=" + lookup.Property.AsLongInt + ":"
                        + lookup.Controls.OfType<PopupContainerEdit>().Single().Text).OrderBy(text => text));
            });
        }

        // The supplier specification grid opens a row's Properties in its item edit form, which takes the row; the edit
        // form's binding then reads a serial number parameter that the list does not declare, and ends there.
        [Fact]
        public void SupplierSpecificationGrid_OpensARowInTheItemEditForm()
        {
            IExtensibleForms main = PlugIn();
            var grid = (IPlugInDataForm)main.GetNewForm(typeof(SupplierAccountingSpecificationGridForm).FullName);
            InSession(() =>
            {
                grid.DataSource = Stored(new SupplierAccountingSpecification(), "ID", 100101L);
                grid.CurrentItem = grid.DataSource[0];
                Exception end = Record.Exception(() => ((IBarManager)grid).BarCommands[ButtonConst.Properties].Execute());
                Assert.Contains(typeof(BaseEditForm).FullName + ".set_DataSource", end?.ToString() ?? "");
            });
        }

        private static System.Collections.Generic.IEnumerable<WinForms.Control> Descendants(WinForms.Control control) =>
            control.Controls.Cast<WinForms.Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
    }
}
