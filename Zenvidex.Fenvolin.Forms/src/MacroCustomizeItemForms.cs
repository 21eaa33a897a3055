/*
 * The editors MacroCustomizeTreeForm opens for one MacroCustomizeFormsItem: a script entry edits
 * its macro and method names, a menu entry its menu caption and macro name. Each field is a text
 * box bound to the item's property of that name. MacroCustomizeStrings holds the captions of the
 * tree form's extra commands, each the text of its key.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	public class ScriptCustomizeItemForm : BaseEditForm
	{
		private readonly string[] _propertyNames;

		public ScriptCustomizeItemForm() : this(null) { }

		public ScriptCustomizeItemForm(IExtensibleApplication app) : this(app, "MacroName", "MethodName") { }

		protected ScriptCustomizeItemForm(IExtensibleApplication app, params string[] propertyNames) : base(app)
		{
			_propertyNames = propertyNames;
		}

		protected override void BindControls()
		{
			base.BindControls();
			foreach (string name in _propertyNames)
			{
				var edit = new TextEditCtrl();
				layoutControl.Controls.Add(edit);
				Root.AddItem(name, edit);
				edit.Bind(DataSource[name]);
			}
		}
	}

	public class MenuCustomizeItemForm : ScriptCustomizeItemForm
	{
		public MenuCustomizeItemForm() : this(null) { }

		public MenuCustomizeItemForm(IExtensibleApplication app) : base(app, "MenuCaption", "MacroName") { }
	}

	internal static class MacroCustomizeStrings
	{
		public const string MacroCustomizeTreeForm_NewChild = "MacroCustomizeTreeForm_NewChild";
		public const string MacroCustomizeTreeForm_NewMenuItem = "MacroCustomizeTreeForm_NewMenuItem";
		public const string MacroCustomizeTreeForm_NewChildMenuItem = "MacroCustomizeTreeForm_NewChildMenuItem";
		public const string MacroCustomizeTreeForm_MoveRight = "MacroCustomizeTreeForm_MoveRight";
		public const string MacroCustomizeTreeForm_MoveLeft = "MacroCustomizeTreeForm_MoveLeft";
		public const string MacroCustomizeTreeForm_MoveDown = "MacroCustomizeTreeForm_MoveDown";
		public const string MacroCustomizeTreeForm_MoveUp = "MacroCustomizeTreeForm_MoveUp";
	}
}
