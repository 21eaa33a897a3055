using System;
using System.Linq;
using System.Reflection;
using Xunit;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Tools;
using Application = Zenvidex.Fenvolin.Forms.Application;

namespace Forms.Tests
{
	// A data form that hooks lists it is handed, as a refresh does before the form's own list is set.
	public class ListHookingForm : DataForm
	{
		public ListHookingForm(IExtensibleApplication app) : base(app) { }

		public void Hook(bool set, BizObjectList list) => SetDataSourceEventHandler(set, list);
	}

	public partial class ShellTests
	{
		// With no list of its own, the form unhooks its macro handler from the list it is given, and hooks it on the
		// next list.
		[Fact]
		public void DataFormMovesItsMacroHandlerToTheNextList()
		{
			using var form = new ListHookingForm(PlugIns[0]);
			BizObjectList first = NewRows(), second = NewRows();
			form.Hook(true, first);
			form.Hook(false, first);
			form.Hook(true, second);
			Assert.Empty(ListHandlers(first));
			Assert.Contains("ScriptEvents_EventHandler", ListHandlers(second));
		}

		// In-memory rows, one a form: a master, and with withDetail a detail under it.
		static FormJoinTypeObjects NewRows(bool withDetail = false)
		{
			var root = new TreeNode<FormQueryData>(null, new FormQueryData("Master", (SqlQuery)SqlQuery.CreateSelectQuery(), null, null));
			if (withDetail)
				root.ChildNodes.Add(new TreeNode<FormQueryData>(root, new FormQueryData("Detail", root.Data.Query, null, null)));
			var rows = new FormJoinTypeObjects(Application.CurrentInstance, root);
			rows.Open();
			return rows;
		}

		static string[] ListHandlers(BizObjectList list) =>
			((Delegate)typeof(BizObjectList).GetField("_handler", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list))
				?.GetInvocationList().Select(d => d.Method.Name).ToArray() ?? new string[0];
	}
}
