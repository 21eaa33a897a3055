/*
 * Hosts the editor for whichever query part is selected in the designer tree. A shared table maps
 * part types to editor form types. When the data source is set to a tree item, any previous
 * embedded editor is applied and disposed. Then either a matching editor is created and docked
 * over the form, or the built-in property grid shows the part. Apply and Cancel are passed on to
 * the embedded editor when there is one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Forms;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.QB;

namespace Zenvidex.Fenvolin.QueryDesigner {
	[DetailForm]
	[FixHiDpiLayout]
	[Caption("Fenvolin_QueryDesigner_QdEditForm_QueryObjectProperties")]
	public partial class QdEditForm 
		:
		BaseEditForm,
		IPlugInEditForm {

		/// <summary>
		/// Pairs an editor form type with an insert flag for one part type.
		/// </summary>
		internal class TypeEditInfo {
			#region Private Fields

			private readonly Type _editFormType;
			private readonly bool _canInsert;

			#endregion

			#region Internal Properties

			internal bool CanInsert {
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get {
					return _canInsert;
				}
			}

			internal Type EditFormType {
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get {
					return _editFormType;
				}
			}

			#endregion

			#region Constructor
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal TypeEditInfo(Type t, bool i) {
				_editFormType = t;
				_canInsert = i;
			}
			#endregion //Constructor
		}

		/// <summary>
		/// Shared by all instances, created lazily by AddEditType, and keyed by the exact runtime
		/// type of a part.
		/// </summary>
		private static Dictionary<Type, TypeEditInfo> _dictionary;

		private BizObject _dataSource;
		private object _object;
		/// <summary>
		/// Currently embedded editor, or null while the property grid is shown; Apply and Cancel
		/// depend on it.
		/// </summary>
		private BaseEditForm _editForm;

		#region Constructors

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public QdEditForm() {
			InitializeComponent();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public QdEditForm(IExtensibleApplication app)
			: base(app) {
			InitializeComponent();

			((IPlugInForm)this).Buttons = PlugInFormButtons.OK | PlugInFormButtons.Cancel | PlugInFormButtons.Apply;

			AddTypes();

			_editForm = null;
		}

		#endregion

		#region Public Methods

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void AddTypes() {
			// Conditions (where, having, join conditions) get the filter editor and temporary tables
			// their name editor; every other part type falls back to the property grid.
			AddEditType(typeof(Condition), typeof(Edit.ConditionEditForm));
			AddEditType(typeof(TempTable), typeof(Edit.TempTableEditForm));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool CanInsert(Type t)
		{
			// Ensures the table exists before the lookup. Every entry is registered with the
			// insert flag false, so this returns false for all types, listed or not.
			AddTypes();

			if(_dictionary.ContainsKey(t)) {
				return _dictionary[t].CanInsert;
			}
			else {
				return false;
			}
		}

		#endregion

		#region Private Methods

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void AddEditType(Type objectType, Type editFormType)
		{
			if(_dictionary == null) {
				_dictionary = new Dictionary<Type, QdEditForm.TypeEditInfo>();
			}

			// First registration wins; a later call for the same part type is ignored rather than
			// throwing.
			if(!_dictionary.ContainsKey(objectType)) {
				_dictionary.Add(objectType, new TypeEditInfo(editFormType, false));
			}
	
		}

		#endregion

		#region Explicit IPlugInEditForm Member

		BizObject IPlugInEditForm.DataSource
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return _dataSource; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set {
				_dataSource = value;
				
				if(_dataSource != null) {
					QdTreeItem treeItem = value as QdTreeItem;
					if(treeItem != null) {
						// Edits left in the previous embedded editor are applied before it is
						// removed, so switching tree items keeps them.
						ClearEditControls();

						_object = treeItem.Object;
						Type t = _object.GetType();

						// Only an exact type match counts: an unlisted type, even a subclass of a
						// listed one, falls back to the property grid.
						if(_dictionary.ContainsKey(t)) {
							ApplyEditType(treeItem, t);
						}
						else {
							propertyGrid1.SelectedObject = _object;
							propertyGrid1.Visible = true;
							layoutControl.Visible = true;
						}
					}
				}

				base.DataSource = value;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ApplyEditType(BizObject treeItem, Type t)
		{
			// The editor is created by full type name through the host's form factory and bound to
			// the same tree item. It is docked to fill the form while the grid and layout are
			// hidden.
			Type editFormType = _dictionary[t].EditFormType;

			IPlugInForm form = ExtensibleForms.GetNewForm(editFormType.FullName);
			_editForm = form as BaseEditForm;

			((IPlugInEditForm)_editForm).DataSource = treeItem;
			Controls.Add(_editForm);
			_editForm.Dock = DockStyle.Fill;

			propertyGrid1.Visible = false;
			layoutControl.Visible = false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ClearEditControls() {
			// The index advances only when nothing is removed, because RemoveAt shifts later
			// controls down. With controls [layout, editor], the editor at index 1 is removed and
			// the loop ends at count 1.
			for(int i = 0; i < Controls.Count; ) {
                if (Controls[i] is BaseEditForm) {
					BaseEditForm f = (BaseEditForm) Controls[i];
					if(f.Modified) {
						f.Apply();
					}
                    Controls.RemoveAt(i);
					f.Dispose();
				}
				else {
					i++;
				}
			}
			_editForm = null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		bool IPlugInEditForm.Apply()
		{
			// With no embedded editor there is nothing to apply, so success is reported.
			if(_editForm == null) {
				return true;
			}
			else {
				return _editForm.Apply();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IPlugInEditForm.Cancel()
		{
			if(_editForm != null) {
				_editForm.Cancel();
			}
		}

		#endregion
	}
}
