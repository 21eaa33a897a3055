/*
 * Describes a boolean field and the stored values that stand for true and false. The class-level
 * attributes give 1 and 0. PreprocessAttributes resets both values to the attributes' defaults.
 * ProcessAttribute replaces them whenever it meets a BooleanTrueValue or BooleanFalseValue
 * attribute and passes all other attributes to the base class.
 */
#region Using directives



using Zenvidex.Fenvolin.Tools;
using Zenvidex.Fenvolin.QB;

#endregion

namespace Zenvidex.Fenvolin.Data
{
	/// <summary>
	/// Свойство, предоставляющее доступ к описанию поля логического типа.
	/// </summary>
	[BooleanTrueValue(1)]
	[BooleanFalseValue(0)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public class BoolFieldPropertyDef : FieldPropertyDef
	{
		/// <summary>
		/// Both values are kept as strings, even though the class attributes are written with the
		/// numbers 1 and 0.
		/// </summary>
		private string _trueValue;
		private string _falseValue;

		/// <summary>
		/// Создает экземпляр класса <see cref="Zenvidex.Vogbit.Data.BoolFieldPropertyDef"/>
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="isDynamic"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public BoolFieldPropertyDef(PropertyDefList owner, bool isDynamic)
			: base(owner, isDynamic)
		{
		}

		/// <summary>
		/// Выполняет обработку атрибутов, заявленных для существующего свойства.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void PreprocessAttributes()
		{
			// The base step runs first and the defaults are set after it, so a later
			// ProcessAttribute call overrides them rather than being overwritten.
			base.PreprocessAttributes();
			_trueValue = BooleanTrueValueAttribute.DefaultValue;
			_falseValue = BooleanFalseValueAttribute.DefaultValue;
		}

		/// <summary>
		/// Выполняет обработку и разбор атрибутов заявленных для свойства.
		/// </summary>
		/// <param name="attr"></param>
		/// <param name="classAttribute"></param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void ProcessAttribute(CustomAttribute attr, bool classAttribute)
		{
			// When a class attribute and a property attribute of the same kind are both processed,
			// the last one wins, since each case simply assigns the field.
			switch(attr.ID)
			{
				case CustomAttributeID.BooleanTrueValue:
					_trueValue = ((BooleanTrueValueAttribute)attr).Value;
					break;
				case CustomAttributeID.BooleanFalseValue:
					_falseValue = ((BooleanFalseValueAttribute)attr).Value;
					break;
				default:
					base.ProcessAttribute(attr, classAttribute);
					break;
			}
		}

		/// <summary>
		/// Возвращает Правду.
		/// </summary>
		public string TrueValue
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get 
			{
				return _trueValue;
			}
		}
		/// <summary>
		/// Возвращает Неправду.
		/// </summary>
		public string FalseValue
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get 
			{ 
				return _falseValue;
			}
		}

	}
}
