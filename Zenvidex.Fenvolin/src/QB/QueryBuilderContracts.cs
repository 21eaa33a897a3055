/*
 * Declares the enumerations and interfaces of the SQL query builder: aggregate, date part, join,
 * sort, top, union and SQL function kinds, FOR XML options, and contracts for named and owned
 * parts, joins, sorting, unions, table-valued parameters and visitors. Public interfaces expose
 * read-only views. Internal ones such as ISortableEx, IUnitableEx and IWrapper add setters and
 * hooks. Each FOR XML interface shares the common directives and adds only the options of its own
 * mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.QB
{
	public enum AggregateFunction
	{
		None = 0,
		Count = 1,
		/// <summary>
		/// The values skip 2, so Avg is 3, and code casting integers to this enum must not assume a
		/// dense range.
		/// </summary>
		Avg = 3,
		Sum = 4,
		Min = 5,
		Max = 6,
		StDev = 7,
		Var = 8
	}

	public enum DatePart
	{
		Year = 0,
		Quarter = 1,
		/// <summary>
		/// Value 2 is unused, so Month is 3.
		/// </summary>
		Month = 3,
		DayOfYear = 4,
		Day = 5,
		Week = 6,
		WeekDay = 7,
		Hour = 8,
		Minute = 9,
		Second = 10,
		Millisecond = 11
	}

	public enum ForXmlColumnReturnType
	{
		Attributes = 0,
		ElementsXsiNil = 1,
		ElementsAbsent = 2
	}

	public enum ForXmlInlineSchema
	{
		None = 0,
		Xdr = 1,
		Xsd = 2
	}

	/// <summary>
	/// The Flags attribute and power-of-two values let a mode be tested with a bitwise AND, and
	/// Disabled, being 0, is the empty set.
	/// </summary>
	[Flags]
	public enum ForXmlMode
	{
		Disabled = 0,
		Raw = 1,
		Auto = 2,
		Explicit = 4,
		Path = 8
	}

	internal interface ICloneableInternal
	{
		object Clone(object ownerClone);
	}

	public interface IColumn : INamed
	{
		Zenvidex.Fenvolin.Data.PropertyType PropType { get; }
	}

	public interface IForXmlAuto : IForXmlCommonDirectives
	{
		ForXmlInlineSchema InlineSchema { get; set; }
		string TargetNamespaceUri { get; set; }
		ForXmlColumnReturnType ColumnReturnType { get; set; }
	}

	public interface IForXmlCommonDirectives
	{
		bool BinaryBase64 { get; set; }
		bool ReturnXmlType { get; set; }
		string RootName { get; set; }
	}

	public interface IForXmlExplicit : IForXmlCommonDirectives
	{
		ForXmlInlineSchema InlineSchema { get; set; }
	}

	public interface IForXmlPath : IForXmlCommonDirectives
	{
		string RowElementName { get; set; }
		ForXmlColumnReturnType ColumnReturnType { get; set; }
	}

	public interface IForXmlRaw : IForXmlCommonDirectives
	{
		string RowElementName { get; set; }
		ForXmlInlineSchema InlineSchema { get; set; }
		string TargetNamespaceUri { get; set; }
		ForXmlColumnReturnType ColumnReturnType { get; set; }
	}

	public interface IJoinable : IOwned<SelectQueryBase>
	{
		/// <summary>
		/// The obsolete overloads take the condition directly and return a Join, while the newer
		/// ones return a JoinCondition; an empty Obsolete message makes calls to them compile with
		/// a warning rather than an error.
		/// </summary>
		[Obsolete("")]
		Join InnerJoin(IJoinable join, Condition condition);
		[Obsolete("")]
		Join LeftJoin(IJoinable join, Condition condition);
		[Obsolete("")]
		Join RightJoin(IJoinable join, Condition condition);
		[Obsolete("")]
		Join FullOuterJoin(IJoinable join, Condition condition);

		JoinCondition InnerJoin(IJoinable join);
		JoinCondition LeftJoin(IJoinable join);
		JoinCondition RightJoin(IJoinable join);
		JoinCondition FullOuterJoin(IJoinable join);
	}

	public interface INamed
	{
		string Name { get; }
	}

	/// <summary>
	/// Hidden from COM, which cannot expose generic interfaces.
	/// </summary>
	[ComVisible(false)]
	public interface IOwned<TOwner>
	{
		TOwner Owner { get; }
	}

	[ComVisible(false)]
	public interface ISortable
	{
		IList<IColumn> Columns { get; }
		OrderByCollection OrderBy { get; }
	}

	[ComVisible(false)]
	internal interface ISortableEx : ISortable
	{
		void OnOrderByItemValidate(OrderByItem item);

		SelectQueryBase FirstQuery { get; }
	}

	/// <summary>
	/// A row of a table-valued parameter; the row classes carry their own columns.
	/// </summary>
	public interface ITableParameterRow
	{
	}

	/// <summary>
	/// A keyed collection that is also an ordered list of the same items.
	/// </summary>
	public interface IListDictionary<TKey, TValue> : IDictionary<TKey, TValue>, IList<TValue>
	{
	}

	public interface ITableQueryParameter
	{
		string DatabaseTypeName { get; }
		DataTable ValueAsDataTable { get; }
	}

	public interface IUnitable
	{
		UnionInfo UnionInfo { get; }
	}

	internal interface IUnitableEx : IUnitable
	{
		/// <summary>
		/// Hides the read-only UnionInfo with a settable one, so internal code can assign it while
		/// public callers see only the getter.
		/// </summary>
		new UnionInfo UnionInfo { get; set; }

		void Accept(Zenvidex.Fenvolin.Data.Visitor visitor);
	}

	internal interface IVisitorInSubQuery
	{
		bool IsInSubQuery { get; set; }
	}

	internal interface IWrapper<TWrappee>
	{
		TWrappee Wrappee { get; set; }
	}

	public enum JoinType
	{
		Inner = 0,
		Left = 1,
		Right = 2,
		FullOuter = 3
	}

	public enum SortOrder
	{
		/// <summary>
		/// Starts at 1, so default(SortOrder) is 0 and matches no member.
		/// </summary>
		Ascending = 1,
		Descending = 2
	}

	internal enum SqlFunction
	{
		Ltrim = 0,
		Rtrim = 1,
		/// <summary>
		/// Value 2 is unused, so Left is 3.
		/// </summary>
		Left = 3,
		Right = 4,
		PatIndex = 5,
		CharIndex = 6,
		SubString = 7,
		Abs = 8,
		Round = 9,
		DataLength = 10,
		DateAdd = 11,
		DateDiff = 12,
		DatePart = 13,
		Month = 14,
		Year = 15,
		Day = 16,
		IsNumeric = 17,
		IsNull = 18,
		NewId = 19,
		IsDate = 20,
		Len = 21
	}

	public enum TopType
	{
		Records = 0,
		Percent = 1
	}

	public enum UnionChangeAction
	{
		ColumnCollectionChange = 0,
		AddQuery = 1,
		RemoveQuery = 2,
		Clear = 3
	}

	public enum UnionType
	{
		Union = 0,
		UnionAll = 1,
		Except = 2,
		Intersect = 3
	}
}
