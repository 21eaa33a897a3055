/*
 * Represents one component set of a catalogue item, with its order changeable through stored
 * commands. Move first asks AllowMove and throws NotSupportedException when that returns false. It
 * then runs the stored text with an offset of -1 for Up or 1 for Down, passing the item's ID, and
 * afterwards refreshes the owner so the list shows the new order. NomenclatureID is the key, bound
 * to @OwnerID, and it is never editable.
 */
namespace Zenvidex.Fenvolin.Data
{
	using System;
	using System.Runtime.InteropServices;
	
	using Zenvidex.Fenvolin.QB;
	using Zenvidex.Fenvolin.QB.Schema;
	using Zenvidex.Fenvolin.QB.Schema.Views;
	
	[ComVisible(false)]
	public sealed class ComponentCollection : BaseComponentCollection, ISupportOrdering
	{ 
		public void Move(MoveDirection direction)
		{
			if (!AllowMove(direction))
				throw new NotSupportedException();
			switch (direction)
			{
				case MoveDirection.Up:
					// The offset is spliced between the two stored text parts: -1 moves the item
					// up and 1 moves it down.
					this.Application.SqlExec(Schema.Stored.LogicalItemMove + "-1" + Schema.Stored.LogicalItemMove2, true,
						"ID", ID.AsLongInt);
					break;
				case MoveDirection.Down:
					this.Application.SqlExec(Schema.Stored.LogicalItemMove + "1" + Schema.Stored.LogicalItemMove2, true,
						"ID", ID.AsLongInt);
					break;
				default:
					return;
			}
			// Without the refresh the owner would keep showing the old positions.
			Owner.Refresh();
		}
		public bool AllowMove(MoveDirection direction)
		{
			switch (direction)
			{
				case MoveDirection.Left:
				case MoveDirection.Right:
					return false;
				case MoveDirection.Up:
					// Worked example: a saved, editable item in first place gets false for Up but
					// can still move Down, and an unsaved item can move in neither direction.
					return (!IsNewItem) && (AllowEdit) && (!IsFirstItem);
				case MoveDirection.Down:
					return (!IsNewItem) && (AllowEdit) && (!IsLastItem);
			}
			return false;
		}
		protected internal override bool InternalPropAllowEdit(Property prop, bool allow)
		{
			// This returns false whatever the allow value is.
			if (prop == NomenclatureID)
				return false;
			return base.InternalPropAllowEdit(prop, allow);
		}
		[IsKeyProperty]
		[IsRequired]
		[FieldName("NomenclatureID")]
		[PropertyRole(PropertyRole.OwnerID)]
		[BindParam("@OwnerID")]
		[Caption("Fenvolin_OwnerID")]
		[Description("Fenvolin_ComponentCollections_ObjectIdDescription")]
		public override NomenclatureLookupProperty NomenclatureID { get { return base.NomenclatureID; } }

		
		//Конструктор по умолчанию.
		public ComponentCollection()
		{}
	}
}
