/*
 * Defines the base for query sources and their columns. A source has an owning query and an alias,
 * and the name it reports defaults to that alias. It exposes its columns through one cached
 * collection built over the subclass's column dictionary. A source starts joins either complete
 * with a condition or as a JoinCondition. It writes its own fields to XML before handing over to
 * the subclass. Columns compare by owner, name and property type, and combine with expressions
 * into arithmetic expression trees.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
	#region Supporting Classes

	public abstract class SourceBase : MarshalByRefObject, IJoinable, IOwned<SelectQueryBase>, INamed, IXmlAware
	{
		#region Private Fields

		private readonly SelectQueryBase _owner;
		private string _alias;
		private bool _aliasSetByUser;
		private SourceColumnCollection _readonlyColumns;
		#endregion

		#region Protected Members

		protected abstract IDictionary<string, SourceColumn> InnerColumns { get; }
		protected abstract void ToXml(XmlInfo info);
		#endregion

		#region Construction

		internal SourceBase(SelectQueryBase owner, string alias)
		{
			_owner = owner;

			_alias = alias;
			// Only a non-null alias counts as chosen by the user. SetAlias later changes the alias
			// without touching this flag.
			_aliasSetByUser = alias != null;
		}
		#endregion

		internal bool AliasSetByUser { get { return _aliasSetByUser; } set { _aliasSetByUser = value; } }

		public string Alias { get { return _alias; } }
		internal void SetAlias(string alias) { _alias = alias; }	// internal method only, not OO-safe
		public SourceColumnCollection Columns
		{
			get
			{
				// Built on first access and cached, so every later call returns the same
				// collection over InnerColumns.
				if (_readonlyColumns == null)
					_readonlyColumns = new SourceColumnCollection(InnerColumns);		// cache the columns converter
				return _readonlyColumns;
			}
		}
		public SelectQueryBase Owner { get { return _owner; } }
		public virtual string SourceName { get { return Alias; } }
		string INamed.Name { get { return SourceName; } }
		/// <summary>
		/// For example, an alias of t gives [t]. Subclasses can override both SourceName and this
		/// property.
		/// </summary>
		public virtual string BracketedName { get { return "[" + SourceName + "]"; } }

		internal virtual string AliasPrefix { get { return "_"; } }

		#region Joinable Members

		/// <summary>
		/// The overloads that take a condition build a finished Join. Those without a condition
		/// return a JoinCondition that holds both sides and the join type.
		/// </summary>
		public Join InnerJoin(IJoinable j, Condition condition) { return new Join(this, j, JoinType.Inner, condition); }
		public Join LeftJoin(IJoinable j, Condition condition) { return new Join(this, j, JoinType.Left, condition); }
		public Join RightJoin(IJoinable j, Condition condition) { return new Join(this, j, JoinType.Right, condition); }
		public Join FullOuterJoin(IJoinable j, Condition condition) { return new Join(this, j, JoinType.FullOuter, condition); }

		public JoinCondition InnerJoin(IJoinable j) { return new JoinCondition(this, j, JoinType.Inner); }
		public JoinCondition LeftJoin(IJoinable j) { return new JoinCondition(this, j, JoinType.Left); }
		public JoinCondition RightJoin(IJoinable j) { return new JoinCondition(this, j, JoinType.Right); }
		public JoinCondition FullOuterJoin(IJoinable j) { return new JoinCondition(this, j, JoinType.FullOuter); }
		#endregion

		#region Copy CTOR

		/// <summary>
		/// Shallow-clones a SourceBase
		/// </summary>
		internal SourceBase(SourceBase original, SelectQueryBase ownerClone)
		{
			// The column cache is not copied, so the clone builds its own from its own
			// InnerColumns on first access.
			_owner = ownerClone;
			_aliasSetByUser = original._aliasSetByUser;
			_alias = original._alias;
		}
		#endregion

		#region IXmlAware

		void IXmlAware.ToXml(XmlInfo info)
		{
			// The base fields are written before the subclass's ToXml, under the keys the reading
			// constructor reads back.
			info.AddValue(_owner, "owner");
			info.AddString(_alias, "alias");
			info.AddBool(_aliasSetByUser, "aliasSet");

			ToXml(info);
		}

		internal SourceBase(XmlInfo info)
		{
			// The instance registers itself with info before any field is read.
			info.AddToDictionary(this);

			_owner = (SelectQueryBase)info.GetValue("owner");
			_alias = info.GetString("alias");
			// aliasSet is read only when an alias was stored; otherwise the flag stays false,
			// matching a null alias in the normal constructor.
			if (_alias != null)
				_aliasSetByUser = info.GetBool("aliasSet");
		}
		#endregion
	}

	/// <summary>
	/// A SourceColumn with a given name and property type
	/// </summary>
	internal class TableColumn : SourceColumn
	{
		private PropertyType _propType;
		private string _name;

		public TableColumn(SourceBase owner, string name, PropertyType propType)
			: base(owner)
		{
			_name = name;
			_propType = propType;
		}

		public override PropertyType PropType { get { return _propType; } }
		public override string Name { get { return _name; } }
	}

	[ComVisible(false)]
	public abstract class SourceColumn : INamed, IOwned<SourceBase>, IEquatable<SourceColumn>
	{
		#region Private Fields

		private readonly SourceBase _source;
		#endregion

		#region Protected Members

		public abstract PropertyType PropType { get; }
		public abstract string Name { get; }
		#endregion

		#region Operators

		/// <summary>
		/// The new column has no owner, so it prints as [name] and equals only other
		/// ownerless columns of the same name and type.
		/// </summary>
		public static explicit operator SourceColumn(PropertyDef f) { return new TableColumn(null, f.Name, f.PropertyType); }
		#endregion

		#region Construction

		internal SourceColumn(SourceBase owner) { _source = owner; }
		#endregion

		public SourceBase Owner { get { return _source; } }

		public override string ToString()
		{
			// This is the column's SQL text: a column Id on a source aliased t prints as [t].[Id],
			// and without an owner as [Id].
			return _source == null ?
					 string.Format(@"[{0}]", Name) :
					 string.Format(@"{0}.[{1}]", _source.BracketedName, Name);
		}

		#region Fun With Equatables!

		public bool Equals(SourceColumn obj)
		{
			if (ReferenceEquals(obj, null)) return false;
			if (ReferenceEquals(this, obj)) return true;

			// Value equality: the owning sources are equal by their Equals, and the name and
			// property type match.
			return Equals(obj._source, _source) &&
					 Equals(obj.Name, Name) &&
					 Equals(obj.PropType, PropType);
		}

		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			// obj is typed object, so this is a reference check, not the overloaded operator.
			if (this == obj) return true;

			SourceColumn col = obj as SourceColumn;

			return col != null && Equals(col);
		}

		public override int GetHashCode()
		{
			// Hashes the same three fields that Equals compares, so equal columns always get equal
			// hashes.
			return (((_source != null ? _source.GetHashCode() : 0) * 397) ^ (Name != null ? Name.GetHashCode() : 0)) * 397 ^ PropType.GetHashCode();
		}
		#endregion

		#region Operator overloads

		public static bool operator ==(SourceColumn x, SourceColumn y)
		{
			if (ReferenceEquals(x, y)) return true;
			// Two nulls were already handled by ReferenceEquals, so here exactly one null means
			// unequal.
			if ((object)x == null || (object)y == null) return false;

			return x.Equals(y);
		}

		public static bool operator !=(SourceColumn x, SourceColumn y)
		{
			return !(x == y);
		}

		public static Expression operator +(SourceColumn a, Expression b)
		{
			// The column is cast to an Expression, and its root becomes the left child of a new
			// arithmetic node whose right child is b's root.
			return new Expression(new Expression.ArithmeticNode(Expression.ArithmeticOp.Plus, ((Expression)a)._root, b._root));
		}

		public static Expression operator -(SourceColumn a, Expression b)
		{
			return new Expression(new Expression.ArithmeticNode(Expression.ArithmeticOp.Minus, ((Expression)a)._root, b._root));
		}

		public static Expression operator *(SourceColumn a, Expression b)
		{
			return new Expression(new Expression.ArithmeticNode(Expression.ArithmeticOp.Multiply, ((Expression)a)._root, b._root));
		}

		public static Expression operator /(SourceColumn a, Expression b)
		{
			return new Expression(new Expression.ArithmeticNode(Expression.ArithmeticOp.Divide, ((Expression)a)._root, b._root));
		}
		#endregion
	}
	#endregion
}
