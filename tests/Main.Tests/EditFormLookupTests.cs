using System.Data;
using System.Linq;
using System.Reflection;
using DevExpress.XtraEditors;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Main;
using Application = Zenvidex.Fenvolin.Forms.Application;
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
            const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic;
            object[] fields =
            {
                "ID", 100021L, "Number", "1.", "Quantity", 2m, "NomenclatureID", 100022L, "NomenclatureNotation", "N-1",
                "NomenclatureName", "Bolt", "LinkTypeID", 100023L, "LinkTypeNotation", "P", "LinkTypeComment", "Part",
                "MeasureID", 100024L, "MeasureNotation", "pc", "MeasureName", "piece",
            };
            InSession(() =>
            {
                var components = new Components();
                typeof(BizObjectList).GetMethod("SetCreateParams", Members).Invoke(components, new object[] { Application.CurrentInstance, null });
                MethodInfo allocate = typeof(BizObjectList).GetMethod("AllocateList", Members);
                allocate.Invoke(components, new object[] { 0 });
                var table = (DataTable)typeof(DataObjectList).GetProperty("DataTable", Members).GetValue(components);
                for (int i = 0; i < fields.Length; i += 2)
                    table.Columns.Add((string)fields[i], fields[i + 1].GetType());
                table.Rows.Add(Enumerable.Range(0, fields.Length / 2).Select(i => fields[2 * i + 1]).ToArray());
                table.AcceptChanges();
                allocate.Invoke(components, new object[] { 1 });
                BizObject component = components[0];

                var form = (BaseEditForm)main.GetForm(typeof(ComponentEditForm).FullName, true);
                form.DataSource = component;
                var lookups = Descendants(form).OfType<LookupEditCtrl>().ToList();
                Assert.All(lookups, lookup => Assert.Same(component, lookup.Property.Owner));
                Assert.Equal(new[] { "LinkTypeID=100023:P", "MeasureID=100024:pc", "NomenclatureID=100022:N-1" },
                    lookups.Select(lookup => lookup.Property.Name + "=" + lookup.Property.AsLongInt + ":"
                        + lookup.Controls.OfType<PopupContainerEdit>().Single().Text).OrderBy(text => text));
            });
        }

        private static System.Collections.Generic.IEnumerable<WinForms.Control> Descendants(WinForms.Control control) =>
            control.Controls.Cast<WinForms.Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
    }
}
