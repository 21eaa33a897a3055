/*
 * Describes one parameter type as a row of two columns, ID and Name, each bound by its FieldName
 * attribute. ID is the key property and Name has the caption role. ParameterTypes loads these rows
 * sorted by Name.
 */
#region Using directives


using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Tools;


#endregion

namespace Zenvidex.Fenvolin.Data
{ 
	/// <summary>
	/// Тип параметра
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public sealed class ParameterType : DataObject, IParameterType
	{
		private readonly IdFieldProperty _ID;
		private readonly StringFieldProperty _Name;

		/// <summary>
		/// Создает экземпляр класса <see cref="Zenvidex.Vogbit.Data.ParameterType"/>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ParameterType()
			: base()
		{
			// Both properties are created once and held in readonly fields, so the getters always
			// return the same instances.
			_ID = new IdFieldProperty(this);
			_Name = new StringFieldProperty(this);
		}

		/// <summary>
		/// Уникальный идентификатор.
		/// </summary>
		[Caption("Vogbit_IDSTRING")]
		[Description("Vogbit_ParameterTypes_ParameterIdentifierDescription")]
		[FieldName("ID")]
		[ObjectType(SystemObjectTypes.NotObjects)]
		[IsKeyProperty]
		[PropertyAccess(PropertyAccess.None)]
		[IsRequired]
		public IdFieldProperty ID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get 
			{ 
				return _ID;
			}
		}

		/// <summary>
		/// Наименование типа.
		/// </summary>
		[Caption("Vogbit_Name")]
		[Description("Vogbit_ParameterTypes_ParameterNameDescription")]
		[FieldName("Name")]
		[PropertyAccess(PropertyAccess.None)]
		[PropertyRole(PropertyRole.Caption)]
		[IsRequired]
		public StringFieldProperty Name
		{
			// Name carries the Caption role and, like ID, PropertyAccess.None; ParameterTypes
			// sorts its list by this field.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get 
			{ 
				return _Name;
			}
		}
	}
}
