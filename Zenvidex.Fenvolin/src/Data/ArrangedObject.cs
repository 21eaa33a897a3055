/*
 * Supplies a folder lookup for objects whose owner list defines a FolderID property, and adds
 * required Name and Notation fields for named objects. At initialization a handler is attached to
 * FolderID. The handler limits the folder list it opens or creates to the owner's folder root. The
 * owner must implement IArrangedObjects, because the handler casts it to read FolderRootId.
 */
using System;

namespace Zenvidex.Fenvolin.Data
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public abstract class ArrangedObject : Zenvidex.Fenvolin.Data.BaseObject, Zenvidex.Fenvolin.Data.IArrangedObject
	{
		private void FolderPropertyEventHandler(object sender, PropertyEventArgs e)
		{
			// An existing lookup list being opened is pointed at the owner's current folder root.
			if (e.EventType == PropertyEventType.OpeningBizObjectList)
			{
				e.BizObjectList.Params[Constants.RootFolderId].AsLongInt = ((IArrangedObjects)this.Owner).FolderRootId;
			}
			// When no lookup list exists yet, a new Folders list is created. It is owned by this
			// object and limited to the same root, then handed back through the event args.
			if (e.EventType == PropertyEventType.CreatingBizObjectList)
			{
				Folders lookupFolders = new Folders();
				lookupFolders.SetCreateParams(this.Application, this);
				lookupFolders.Params[Constants.RootFolderId].AsLongInt = ((IArrangedObjects)this.Owner).FolderRootId;
				e.BizObjectList = lookupFolders;
			}
		}

		protected internal override void InitializeInternal()
		{
			base.InitializeInternal();
			// The handler is attached only when the owner's definitions include FolderID. Objects
			// without folders skip the lookup entirely.
			if (this.Owner.PropertyDefs.Contains(Constants.FolderID))
			{
				this[Constants.FolderID].EventHandler += new EventHandler<PropertyEventArgs>(FolderPropertyEventHandler);
			}
		}

		/// <summary>
		/// Files the object in another folder through its FolderID field and saves it at once.
		/// </summary>
		public void ChangeFolder(long newFolderId)
		{
			this[Constants.FolderID].AsLongInt = newFolderId;
			Save();
		}
	}

	[System.Runtime.InteropServices.ComVisible(false)]
	public abstract class NamedArrangedObject : Zenvidex.Fenvolin.Data.ArrangedObject
	{
		/// <summary>
		/// The fields are created in the constructor and bound to the Name and Notation columns.
		/// Both are required and editable on insert and edit.
		/// </summary>
		private readonly StringFieldProperty _name;

		private readonly StringFieldProperty _notation;

		protected NamedArrangedObject()
			: base()
		{
			_name = new StringFieldProperty(this);
			_notation = new StringFieldProperty(this);
		}

		[Zenvidex.Fenvolin.Data.Description("Fenvolin_ClassifiedObjects_NameDescription")]
		[Zenvidex.Fenvolin.Data.Caption("Fenvolin_Name")]
		[Zenvidex.Fenvolin.Data.IsRequired]
		[Zenvidex.Fenvolin.Data.PropertyRole(Zenvidex.Fenvolin.Data.PropertyRole.Caption)]
		[Zenvidex.Fenvolin.Data.PropertyAccess(Zenvidex.Fenvolin.Data.PropertyAccess.InsertEdit)]
		[Zenvidex.Fenvolin.Data.FieldName("Name")]
		public StringFieldProperty Name
		{
			get
			{
				return _name;
			}
		}

		[Zenvidex.Fenvolin.Data.Description("Fenvolin_ClassifiedObjects_ObjectNotationDescription")]
		[Zenvidex.Fenvolin.Data.Caption("Fenvolin_Notation")]
		[Zenvidex.Fenvolin.Data.IsRequired]
		[Zenvidex.Fenvolin.Data.PropertyRole(Zenvidex.Fenvolin.Data.PropertyRole.Notation)]
		[Zenvidex.Fenvolin.Data.PropertyAccess(Zenvidex.Fenvolin.Data.PropertyAccess.InsertEdit)]
		[Zenvidex.Fenvolin.Data.FieldName("Notation")]
		public StringFieldProperty Notation
		{
			get
			{
				return _notation;
			}
		}
	}
}
