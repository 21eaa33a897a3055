/*
 * Models a table source whose SQL name comes from the concrete subclass: the class name is the
 * table and the last namespace segment is the schema. Columns are stored in a named collection
 * keyed by this source and filled by subclasses through AddColumn. Cloning and XML loading both
 * rebuild the instance through its (SelectQueryBase, string) constructor, so whatever that
 * constructor sets up runs again, and then they restore AliasSetByUser. XML stores only the type
 * name and schema, and loading rebuilds the full type name from them.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB
{
	[XmlSurrogate(typeof(TableBase))]
	public abstract class TableBase : SourceBase, ICloneableInternal
	{
		#region Fields

		/// <summary>
		/// Fixed at construction from the runtime type, so it names the concrete subclass rather
		/// than TableBase.
		/// </summary>
		private readonly string _typeName;
		/// <summary>
		/// Last segment of the runtime type's namespace; for a subclass in namespace A.B.Sales this
		/// is "Sales".
		/// </summary>
		private readonly string _schema;
		readonly NamedObjectCollection<SourceColumn,SourceBase> _columns;

		#endregion

		#region Constructors

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected TableBase(SelectQueryBase owner, string alias) : base(owner, alias)
		{
			// For a subclass Orders in namespace A.B.Sales, this and the next two lines give
			// _typeName "Orders" and _schema "Sales".
			_typeName     = this.GetType().Name;
			string[] ns  = this.GetType().Namespace.Split('.');
			_schema       = ns[ns.Length-1];
			_columns      = new NamedObjectCollection<SourceColumn,SourceBase>(this);
		}

		#endregion

		#region TableBase members

		protected override System.Collections.Generic.IDictionary<string,SourceColumn> InnerColumns
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _columns;  }
		}

		public override string SourceName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return Alias ?? this.Schema + "." + _typeName; }
		}

		
		/// <summary>
		/// Wraps the new column in a TableColumn owned by this table, so each column knows its
		/// source.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected SourceColumn AddColumn(string name, PropertyType propType)
		{
			SourceColumn column = new TableColumn(this, name, propType);
			_columns.Add(column);
			return column;
		}

		/// <summary>
		/// The column name given by a hidden-string id, whose text is the id's decimal form.
		/// </summary>
		protected SourceColumn AddColumn(int nameId, PropertyType propType)
		{
			return AddColumn(nameId.ToString(), propType);
		}

		public string Schema
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _schema; }
		}

		public override string BracketedName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string alias = this.Alias;
				if(alias == null)
					return "[" + _schema + "." + _typeName + "]";
				else
					return "[" + alias+ "]";
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			string alias = this.Alias;
			if(alias == null)
				return this.BracketedName;
			else
				return this.SqlObjectName + " AS [" + alias + "]";
		}

		/// <summary>
		/// Virtual so a subclass can render a different object name in ToString; BracketedName does
		/// not use it.
		/// </summary>
		public virtual string SqlObjectName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return "[" + Schema + "." + _typeName + "]";  }
		}

		#endregion

		#region ICloneableInternal Members

		[MethodImpl(MethodImplOptions.NoInlining)]
		object ICloneableInternal.Clone(object ownerClone)
		{
			// Finds the (SelectQueryBase, string) constructor whether it is public or not, and
			// runs it with the cloned owner and the same alias. Columns are not copied here; the
			// clone has only what that constructor builds.
			TableBase clone = (TableBase) GetType().GetConstructor( 
				BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, 
				null,
				new Type[] {typeof(SelectQueryBase), typeof(string)},
				null).Invoke(new object[] {ownerClone, this.Alias});

			// The constructor takes only the alias string, so the user-set flag has to be copied
			// afterwards.
			clone.AliasSetByUser = this.AliasSetByUser;
			return clone;
		}

		#endregion

		#region XmlSerialization Members

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void ToXml(XmlInfo info)
		{
			// Only the schema segment is written, not the full namespace; FromXml rebuilds the
			// namespace from it.
			info.AddString(_typeName, "TypeName");
			info.AddString(_schema,   "Schema");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal new static object FromXml(XmlInfo info)
		{
			// Get the type name.
			string typeName = info.GetString("TypeName");

			// The namespace is rebuilt as TableBase's namespace, Schema, and the schema, where the
			// table and view classes stand (Zenvidex.Fenvolin.QB.Schema.General and the like).
			Type   type = XmlInfo.GetTypeByName(
				typeof(TableBase).Namespace + ".Schema." + info.GetString("Schema"), typeName);

			SelectQueryBase owner     = (SelectQueryBase) info.GetValue("owner");
			string          alias     = info.GetString("alias");
			bool            setByUser = info.GetBool("aliasSet");
            // Stops a stored type name from building any type that is not a TableBase subclass.
            if (!type.IsSubclassOf(typeof(TableBase)))
            {
                throw new InvalidOperationException(string.Format((string)(Translate)
                    "The Type \"{0}\" cannot be loaded as it isn't a subclass of \"{1}\"",
                    typeName, typeof(TableBase).FullName));
            }

			// No binding flags are passed, so only a public constructor is found here, while Clone
			// also accepts a non-public one.
			ConstructorInfo cons = type.GetConstructor(new Type[] {typeof(SelectQueryBase), typeof(string)});
			if(cons == null)
			{
				throw new InvalidOperationException(string.Format((string)(Translate)
					"The Type \"{0}\" has no suitable constructor for loading an instance from XML", type.FullName));
			}

			TableBase table;
			try
			{
				table = (TableBase) cons.Invoke(new object[] {owner, alias});
			}
			catch(TargetInvocationException ex)
			{
				// Reflection wraps constructor exceptions in TargetInvocationException; the real
				// exception becomes the inner exception of the one thrown here.
				throw new InvalidOperationException(string.Format((string)(Translate)
					"There was a fatal exception in the \"{0}\" constructor whilst loading the Type from XML", type.FullName), ex.InnerException);
			}
			table.AliasSetByUser = setByUser;
			return table;
		}

		#endregion
	}
}
