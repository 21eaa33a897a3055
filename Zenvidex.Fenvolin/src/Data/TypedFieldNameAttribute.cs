/*
 * Declares the attributes that name the typed value columns of a parameter field: one for the
 * parameter type, and one each for int, float, date-time, string and bool values. Each sealed
 * subclass only stores the column name through the shared base and reports its own
 * CustomAttributeID. ParamFieldPropertyDef switches on that ID to copy the name into the matching
 * field.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	[SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
	[ComVisible(false)]
	[AttributeUsage(AttributeTargets.Property)]
	public abstract class TypedFieldNameAttribute : CustomAttribute
	{
		protected TypedFieldNameAttribute(string fieldName)
		{
			_fieldName = fieldName;
		}

		public string FieldName
		{
			get { return _fieldName; }
		}

		/// <summary>
		/// Hides the base DefaultValue with null. ParamFieldPropertyDef assigns this to every
		/// column name before attributes are read, so a column without an attribute stays null.
		/// </summary>
		public static new string DefaultValue
		{
			get { return null; }
		}

		private readonly string _fieldName;
	}

	[SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
	[ComVisible(false)]
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class ParamTypeFieldNameAttribute : TypedFieldNameAttribute
	{
		public ParamTypeFieldNameAttribute(string fieldName)
			: base(fieldName)
		{
		}

		public override CustomAttributeID ID
		{
			get { return CustomAttributeID.ParamTypeFieldName; }
		}
	}

	[SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
	[ComVisible(false)]
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class IntFieldNameAttribute : TypedFieldNameAttribute
	{
		public IntFieldNameAttribute(string fieldName)
			: base(fieldName)
		{
		}

		/// <summary>
		/// This column receives int and uint values in filter conditions.
		/// </summary>
		public override CustomAttributeID ID
		{
			get { return CustomAttributeID.IntFieldName; }
		}
	}

	[SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
	[ComVisible(false)]
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class FloatFieldNameAttribute : TypedFieldNameAttribute
	{
		public FloatFieldNameAttribute(string fieldName)
			: base(fieldName)
		{
		}

		/// <summary>
		/// This column receives decimal values in filter conditions.
		/// </summary>
		public override CustomAttributeID ID
		{
			get { return CustomAttributeID.FloatFieldName; }
		}
	}

	[SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
	[ComVisible(false)]
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class DateTimeFieldNameAttribute : TypedFieldNameAttribute
	{
		public DateTimeFieldNameAttribute(string fieldName)
			: base(fieldName)
		{
		}

		/// <summary>
		/// This column receives DateTime values in filter conditions.
		/// </summary>
		public override CustomAttributeID ID
		{
			get { return CustomAttributeID.DateTimeFieldName; }
		}
	}

	[SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
	[ComVisible(false)]
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class StringFieldNameAttribute : TypedFieldNameAttribute
	{
		public StringFieldNameAttribute(string fieldName)
			: base(fieldName)
		{
		}

		/// <summary>
		/// This column receives string and char values, and also the condition built for a null or
		/// DBNull value.
		/// </summary>
		public override CustomAttributeID ID
		{
			get { return CustomAttributeID.StringFieldName; }
		}
	}

	[SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
	[ComVisible(false)]
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class BoolFieldNameAttribute : TypedFieldNameAttribute
	{
		public BoolFieldNameAttribute(string fieldName)
			: base(fieldName)
		{
		}

		/// <summary>
		/// This column receives bool values, written as true or false.
		/// </summary>
		public override CustomAttributeID ID
		{
			get { return CustomAttributeID.BoolFieldName; }
		}
	}
}
