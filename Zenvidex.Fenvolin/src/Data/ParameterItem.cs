/*
 * Defines one stored item of a parameter's value set and the rules for reordering it. The item
 * carries an ID, a parameter reference, a sort position and a value that may sit in an integer,
 * float, date or string column. Its value type is not fixed; it is read from the owning
 * ParameterItems list's ParamType through ItemParamFieldProperty. Moves are checked by AllowMove,
 * done in SQL, and then the owning list is reloaded.
 */
#region Using directives

using System;

using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Tools;


#endregion

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// The type of this value property follows the list: each read converts the ParamType string of
	/// the ParameterItems list that owns the item, so all items of one list share one value type.
	/// </summary>
	internal class ItemParamFieldProperty : ParamFieldProperty
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ItemParamFieldProperty(BizObject item)
			: base(item)
		{
		}

		public override PropertyType PropType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{ 
				// Owner is the item and Owner.Owner is its list; the cast throws if the item sits
				// in any list other than ParameterItems.
				return ParamTypeConverter.GetPropertyType(((ParameterItems)Owner.Owner).ParamType);
			}
		}
	}

	/// <summary>
	/// Элемент коллекции параметра
	/// </summary>
	[Caption("Vogbit_ParameterItems_ParameterItem")]
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class ParameterItem : DataObject, IParameterItem, ISupportOrdering
	{
		private readonly IdentityFieldProperty _ID;
		private readonly IdFieldProperty _ParameterID;
		private readonly IntFieldProperty _SortOrder;
		private readonly ParamFieldProperty _ItemValue;

		/// <summary>
		/// Создает экземпляр класса <see cref="Zenvidex.Vogbit.Data.ParameterItem"/>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ParameterItem()
			: base()
		{
			_ID = new IdentityFieldProperty(this);
			_ParameterID = new IdFieldProperty(this);
			_SortOrder = new IntFieldProperty(this);
			// Only ItemValue uses the list-aware property class; the other fields use fixed-type
			// properties.
			_ItemValue = new ItemParamFieldProperty(this);
		}

		/// <summary>
		/// Уникальный идентификатор
		/// </summary>
		[Caption("Vogbit_IDSTRING")]
		[Description("Vogbit_ParameterItems_ParameterItemIdentifierDescription")]
		[ObjectType(SystemObjectTypes.NotObjects)]
		[IsRequired]
		[IsKeyProperty]
		[PropertyRole(PropertyRole.ID)]
		[Generator("object_gen")]
		[FieldName("ID")]
		public IdentityFieldProperty ID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get 
			{ 
				return _ID;
			}
		}

		/// <summary>
		/// Парматер.
		/// </summary>
		[Caption("Vogbit_ParameterItems_ParameterID")]
		[Description("Vogbit_ParameterItems_ParameterIdentifierDescription")]
		[ObjectType(SystemObjectTypes.Parameters)]
		[IsRequired]
		[FieldName("ParameterID")]
		[BindParam("@ParameterID")]
		public IdFieldProperty ParameterID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get 
			{ 
				return _ParameterID;
			}
		}
		/// <summary>
		/// Порядок сортировки.
		/// </summary>
		[Caption("Vogbit_AccountingSpecifications_SortOrder")]
		[Description("Vogbit_LangId_SortOrder")]
		[PropertyRole(PropertyRole.OrderNumber)]
		[FieldName("SortOrder")]
		public IntFieldProperty SortOrder
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get 
			{ 
				return _SortOrder;
			}
		}
		/// <summary>
		/// Значение.
		/// </summary>
		[Caption("Vogbit_ParameterItems_Value")]
		[Description("Vogbit_ParameterItems_ItemValueDescription")]
		[DateTimeFieldName("DateValue")]
		[IntFieldName("IntValue")]
		[FloatFieldName("FloatValue")]
		[StringFieldName("StringValue")]
		[ParamTypeFieldName("ParamType")]
		[IsRequired]
		[FieldName("StringValue")]
		[PropertyAccess(PropertyAccess.InsertEdit)]
		public ParamFieldProperty ItemValue
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get 
			{ 
				return _ItemValue;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Move(MoveDirection direction)
		{
			// Every move that AllowMove rejects, including Left and Right, throws
			// NotSupportedException before any SQL runs.
			if(!AllowMove(direction))
				throw new NotSupportedException();

			string arg;
			// Up puts "<" and Down puts ">" into the update statement; any other direction returns
			// here, though AllowMove has already rejected those.
			switch(direction)
			{
				case MoveDirection.Up:
					arg = "<";
					break;
				case MoveDirection.Down:
					arg = ">";
					break;
				default:
					return;
			}

			string current = "(select c.SortOrder from Prm_ParameterItems c where c.ID = @ID)";
			string neighbour = "(select " + (arg == "<" ? "max" : "min") + "(n.SortOrder) from Prm_ParameterItems n, Prm_ParameterItems c" +
				" where c.ID = @ID and n.ParameterID = c.ParameterID and n.SortOrder " + arg + " c.SortOrder)";

			Application.SqlExec(
				"update Prm_ParameterItems set SortOrder = case when ID = @ID then " + neighbour + " else " + current + " end" +
				" where ParameterID = (select c.ParameterID from Prm_ParameterItems c where c.ID = @ID)" +
				" and (ID = @ID or SortOrder = " + neighbour + ")",
				true,
				"@ID", ID.AsLongInt);
			// The update goes to the database directly, so the owning list is refreshed to reread
			// SortOrder and reorder its items.
			Owner.Refresh();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool AllowMove(MoveDirection direction)
		{
			switch(direction)
			{
				case MoveDirection.Left:
				case MoveDirection.Right:
					return false;
				case MoveDirection.Up:
					// A move needs a saved item, edit rights and a neighbour on that side: the
					// first item cannot go up and the last item cannot go down.
					return !IsNewItem && AllowEdit && !IsFirstItem;
				case MoveDirection.Down:
					return !IsNewItem && AllowEdit && !IsLastItem;
				default:
					return false;
			}
		}
	}
}
