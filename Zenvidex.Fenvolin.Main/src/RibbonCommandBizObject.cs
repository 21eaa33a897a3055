/*
 * Represents one editable command row that mirrors a RibbonCommand record property by property,
 * matched by index, and keeps a cached form caption that is shown in QueryNotation. SetDetailForm
 * copies a record's values in and then links the row to it. SavingInternal writes the editable
 * values back to the record, saves it, and copies the stored values back into the row with edit
 * checks lifted. Setting FormClassName fetches the new form's caption through the owning
 * RibbonCommandBizObjects and puts it into QueryNotation, and deleting the row also deletes its
 * linked record.
 */
using System;
using System.Resources;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
	/// <summary>
	/// RibbonCommand
	/// </summary>
	[Caption("Fenvolin_MainCommands_Command")]
	internal class RibbonCommandBizObject : BizObject
	{
		/// <summary>
		/// QueryNotation
		/// </summary>
		private readonly StringProperty _queryNotation;

		/// <summary>
		/// ID
		/// </summary>
		private readonly LongProperty _id;

		/// <summary>
		/// QueryID
		/// </summary>
		private readonly LongProperty _queryId;

		/// <summary>
		/// Custom ObjectID
		/// </summary>
		private readonly LongProperty _customObjectId;

		/// <summary>
		/// Custom ObjectType
		/// </summary>
		private readonly StringProperty _customObjectTypeName;

		/// <summary>
		/// AssemblyClassName
		/// </summary>
		private readonly StringProperty _formClassName;

		/// <summary>
		/// GUID
		/// </summary>
		private readonly GUIDProperty _uid;

		/// <summary>
		/// Show form as dialog box
		/// </summary>
		private readonly BoolProperty _showAsDialog;

		/// <summary>
		/// Whether to use function settings
		/// </summary>
		private readonly BoolProperty _useInSystemConfiguration;

		/// <summary>
		/// Temporary form captions
		/// </summary>
		private string _formCaption;

		/// <summary>
		/// Get the corresponding Ribbon link
		/// </summary>
		private RibbonCommand _ribbonCommand;

		/// <summary>
		/// Whether to directly access the target attribute or not
		/// </summary>
		private bool _directAccess;

		/// <summary>
		/// ID
		/// </summary>
		[Description("Fenvolin_BaseObjectList_IdentifierDescription")]
		[PropertyRole(PropertyRole.ID)]
		[PropertyAccess(PropertyAccess.None)]
		[Caption("Fenvolin_IDSTRING")]
		public LongProperty ID => _id;

		/// <summary>
		/// QueryID
		/// </summary>
		[Description("Fenvolin_TemplateQueries_QueryIdentifierDescription")]
		[PropertyAccess(PropertyAccess.Insert)]
		[Caption("Fenvolin_TemplateQueries_QueryIdentifierDescription")]
		public LongProperty QueryID => _queryId;

		/// <summary>
		/// QueryNotation
		/// </summary>
		[Description("Fenvolin_DetailForms_QueryNotation")]
		[PropertyAccess(PropertyAccess.Insert)]
		[Caption("Fenvolin_DetailForms_QueryNotation")]
		public StringProperty QueryNotation => _queryNotation;

		/// <summary>
		/// Custom ObjectID
		/// </summary>
		[Description("Fenvolin_MainCommands_CustomObjectIdentifier")]
		[PropertyAccess(PropertyAccess.Insert)]
		[Caption("Fenvolin_MainCommands_CustomObjectIdentifier")]
		public LongProperty CustomObjectID => _customObjectId;

		/// <summary>
		/// Custom ObjectType
		/// </summary>
		[Description("Fenvolin_MainCommands_CustomObjectTypeName")]
		[PropertyAccess(PropertyAccess.Insert)]
		[Caption("Fenvolin_MainCommands_CustomObjectTypeName")]
		public StringProperty CustomObjectTypeName => _customObjectTypeName;

		/// <summary>
		/// AssemblyClassName
		/// </summary>
		[Description("Fenvolin_DetailForms_FormClassName")]
		[PropertyAccess(PropertyAccess.Insert)]
		[Caption("Fenvolin_DetailForms_FormClassName")]
		[IsRequired]
		public StringProperty FormClassName => _formClassName;

		/// <summary>
		/// GUID
		/// </summary>
		[Description("Fenvolin_GUID")]
		[PropertyAccess(PropertyAccess.None)]
		[Caption("Fenvolin_GUID")]
		public GUIDProperty UID => _uid;

		/// <summary>
		/// Show form as dialog box
		/// </summary>
		[Description("Fenvolin_MainCommands_ShowFormAsDialog")]
		[PropertyAccess(PropertyAccess.None)]
		[Caption("Fenvolin_MainCommands_ShowFormAsDialog")]
		public BoolProperty ShowAsDialog => _showAsDialog;

		/// <summary>
		/// Whether to use function settings
		/// </summary>
		[Description("Fenvolin_MainCommands_ShowFormAsDialog")]
		[PropertyAccess(PropertyAccess.None)]
		[Caption("Fenvolin_RibbonCommands_UseInSystemConfiguration")]
		public BoolProperty UseInSystemConfiguration => _useInSystemConfiguration;

		/// <summary>
		/// Construction Method
		/// </summary>
		public RibbonCommandBizObject()
		{
			_id = new LongProperty(this);
			_queryId = new LongProperty(this);
			_customObjectId = new LongProperty(this);
			_formClassName = new StringProperty(this);
			// FormClassName returns _formClassName, so that property must be created before this
			// subscription.
			FormClassName.EventHandler += FormClassNameEventHandler;
			_uid = new GUIDProperty(this);
			_showAsDialog = new BoolProperty(this);
			_customObjectTypeName = new StringProperty(this);
			_queryNotation = new StringProperty(this);
			_useInSystemConfiguration = new BoolProperty(this);
		}

		/// <summary>
		/// Event handler of FormClassName.EventHandler event
		/// </summary>
		/// <param name="sender">Event source</param>
		/// <param name="e">Event argument</param>
		private void FormClassNameEventHandler(object sender, PropertyEventArgs e)
		{
			// Only Changed events with a non-empty class name refresh the caption; clearing the
			// class name leaves the cached caption and QueryNotation unchanged.
			if (e.EventType == PropertyEventType.Changed && !string.IsNullOrEmpty(FormClassName.AsString))
			{
				// The cast requires the row's owner to be a RibbonCommandBizObjects list.
				_formCaption = ((RibbonCommandBizObjects)base.Owner).GetFormCaption(FormClassName.AsString);
				_queryNotation.AsString = _formCaption;
			}
		}

		/// <summary>
		/// Determine whether the property may be edited
		/// </summary>
		/// <param name="prop"> The relevant properties</param>
		/// <param name="allow">Whether to allow setting the value of the attributes. Normally, it should be consistent with the setting. True means that the attribute is allowed to be modified. False means that the attribute is not allowed to be modified.</param>
		/// <returns>Final AllowEdit of the property</returns>
		protected override bool InternalPropAllowEdit(Property prop, bool allow)
		{
			// While the record's values are copied in, and during the copy-back after a save,
			// every property is editable so values can be written that the base rule would refuse.
			if (_directAccess)
			{
				return true;
			}
			return base.InternalPropAllowEdit(prop, allow);
		}

		/// <summary>
		/// Set form configuration
		/// </summary>
		/// <param name="ribbonCommand">Configuration value</param>
		/// <param name="formCaption">Form caption</param>
		/// <param name="load">Whether to load</param>
		internal void SetDetailForm(RibbonCommand ribbonCommand, string formCaption, bool load)
		{
			_formCaption = formCaption;
			int i = 0;
			// Values are copied by index, so the row and the record must declare their properties
			// in the same order, and the record needs at least as many properties as the row.
			// Direct access lifts the edit checks during the copy, as in the copy-back.
			_directAccess = true;
			try
			{
				while (i < base.Count)
				{
					base[i].Value = ribbonCommand[i].Value;
					i++;
				}
			}
			finally
			{
				_directAccess = false;
			}
			// Example: a record with an empty FormClassName keeps its own QueryNotation text; with
			// a class name set, the notation becomes the passed caption, which is null when the
			// form list had no match.
			_queryNotation.AsString = (string.IsNullOrEmpty(FormClassName.AsString) ? ribbonCommand.QueryNotation.AsString : _formCaption);
			if (load)
			{
				// For a row created during loading, _ribbonCommand is still null during this Save,
				// so SavingInternal writes nothing back to the record.
				Save();
			}
			// Linked last, so later saves and deletes of this row reach this record.
			_ribbonCommand = ribbonCommand;
		}

		/// <summary>
		/// Delete internally
		/// </summary>
		protected override void DeleteInternal()
		{
			// The linked record is deleted before the row itself.
			_ribbonCommand.Delete();
			base.DeleteInternal();
		}

		/// <summary>
		/// Carry out saving operations before the save
		/// </summary>
		protected override void SavingInternal()
		{
			if (_ribbonCommand != null)
			{
				for (int i = 0; i < base.Count; i++)
				{
					// Only properties the record allows to be edited are written back; the others
					// keep their stored values.
					if (_ribbonCommand[i].AllowEdit)
					{
						_ribbonCommand[i].Value = base[i].Value;
					}
				}
				// A row without a cached caption, such as one inserted with a null caption, gets
				// it from the current class name before saving.
				if (string.IsNullOrEmpty(_formCaption))
				{
					_formCaption = ((RibbonCommandBizObjects)base.Owner).GetFormCaption(FormClassName.AsString);
				}
				// The record is saved before the copy-back, so the row then reflects the record's
				// state after its save.
				_ribbonCommand.Save();
				// Direct access lifts the edit checks during the copy-back, and the finally block
				// clears it even if a copy throws.
				_directAccess = true;
				try
				{
					for (int j = 0; j < base.Count; j++)
					{
						base[j].Value = _ribbonCommand[j].Value;
					}
					// The caption replaces the notation only when the saved record names a form;
					// otherwise the record's own notation stays.
					if (!string.IsNullOrEmpty(_ribbonCommand.FormClassName.AsString))
					{
						QueryNotation.AsString = _formCaption;
					}
				}
				finally
				{
					_directAccess = false;
				}
			}
			// The base save runs only after the linked record has been stored and copied back.
			base.SavingInternal();
		}
	}
}
