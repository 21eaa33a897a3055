/*
 * Keeps the calculated values of a blank, each an ExpressionItem that also carries a display
 * condition and its current value. The list is bound to a BlankItem through its base constructor,
 * and the items are restored from and written to XmlInfo.
 */
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Reporter {
	/// <summary>
	/// Коллекция вычисляемых значений.
	/// </summary>
	[ComVisible(false)]
	#region ObfuscationAttribute
	[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
	#endregion
	internal class CalculatedValueList : BaseCollection<CalculatedValueItem> {
		#region ObfuscationAttribute
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		#endregion
		public CalculatedValueList( BlankItem blank ) : base( blank ) { }

		#region ObfuscationAttribute
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		#endregion
		private CalculatedValueList( XmlInfo info ) : base( info ) { }
	}

	/// <summary>
	/// Элемент коллекции вычисляемых значений.
	/// </summary>
	[ComVisible(false)]
	#region ObfuscationAttribute
	[global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
	#endregion
	internal class CalculatedValueItem : ExpressionItem, IXmlAware {
		/// <summary>
		/// Текущее значение.
		/// </summary>
		public string CurCalcValue;

		/// <summary>
		/// Условие для вычисляемого поля.
		/// </summary>
		public ExpressionItem CalcValueCondition;

		#region ObfuscationAttribute
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		#endregion
		public CalculatedValueItem( CalculatedValueList values ) : base( values.Blank ) {
			CurCalcValue = "";
			CalcValueCondition = new ExpressionItem( values.Blank );
			values.Add( this );
		}

		private CalculatedValueItem( XmlInfo info ) : base( info ) {
			// The current value is never written out, so every restored item starts with an empty
			// value; only the condition is read back, under "CalcValueCondition".
			CurCalcValue = "";
			CalcValueCondition = (ExpressionItem)info.GetValue( "CalcValueCondition" );
		}

		#region ObfuscationAttribute
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		#endregion
		void IXmlAware.ToXml( XmlInfo info ) {
			// Writes the state inherited from ExpressionItem first, matching base(info) in the
			// restoring constructor, then the condition under the same key it is read from.
			ToXml( info ) ;
			info.AddValue( CalcValueCondition, "CalcValueCondition" ) ;
		}
	}
}
