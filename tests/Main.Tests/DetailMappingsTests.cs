using System;
using System.Linq;
using DevExpress.XtraEditors;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Main;

namespace Main.Tests
{
	// The extensions catalogue as the plug-in builds it, without configured tabs: a PlugInForm reads those from the
	// database when it is built, so it is built without a session, as its master grid is (with one, the grid's
	// constructor ends at the licence check of the icon list fill). The macros and viewers catalogues cannot be
	// built either way: their grids read their object type's columns from the database when they are built.
	[DisableAttachDetailForm]
	public class ExtensionsFormWithoutConfiguredTabs : ExtensionsForm
	{
		public ExtensionsFormWithoutConfiguredTabs(IExtensibleApplication app) : base(app) { }
	}

	public partial class MainTests
	{
		// The extensions catalogue's used-in-catalogues tab is mapped from its master's row. The tab's form is a
		// PlugInForm too, whose configured tabs cannot be read here, so its master grid is sent what the catalogue's
		// master sends an opened tab (DataForm.ProcessDetailFormOpening): a scroll with the row and the tab's
		// mappings. The grid takes the row's ID as its ObjectID and fetches its list for it, which needs the
		// database. A row is one of its list as the list's Open leaves it (the fill begins with the licence check).
		// The events grid's edit form binds an event's notation and its description.
		[Fact]
		public void ExtensionsUsedInCataloguesTab_GetsTheExtensionsId_AndTheEventEditFormBindsTheEvent()
		{
			IExtensibleForms main = PlugIn();
			var app = (IExtensibleApplication)main;

			var host = new ExtensionsFormWithoutConfiguredTabs(app);
			IPlugInDetailForms details = ((IPlugInMultiForm)host).DetailForms;
			IPlugInDetailForm tab = Enumerable.Range(0, details.Count).Select(i => details[i])
				.Single(d => d.FormType == typeof(UseInCategoriesForm).ToString());
			var grid = (IPlugInFormEvents)main.GetNewForm(typeof(UseInCategoriesGridForm).FullName);
			var scroll = new PlugInFormEventArgsCode(PlugInFormEventType.Scroll, Stored(new Extensions(), "ID", 100051L)[0]);
			scroll.FormParams[FormParamsConst.Mappings].Value = tab.Mappings;
			Exception end = Record.Exception(() => grid.NotifyPlugInForm(host.MasterForm, scroll))?.GetBaseException();
			Assert.Equal(((object)100051L, typeof(NotConnectedException)), (((IPlugInForm)grid).FormParams["ObjectID"].Value, end?.GetType()));

			// Built outside the plug-in's form list, which closes its forms with the session: under Mono the memo's
			// unbind writes back into the read-only event (AccessDeniedException), as with MembershipEditForm.
			var edit = new EventEditForm(app);
			edit.DataSource = Stored(new Events(), "ID", 100041L, "EventTypeNotation", "Login")[0];
			Assert.Equal(("EventTypeNotation", "Login", "Description"),
				(Descendants(edit).OfType<TextEditCtrl>().Single().Property.Name,
					Descendants(edit).OfType<ButtonEdit>().Single().Text, Descendants(edit).OfType<MemoEditCtrl>().Single().Property.Name));
		}
	}
}
