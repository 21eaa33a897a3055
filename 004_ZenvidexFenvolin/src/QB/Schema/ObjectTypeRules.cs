/*
 * Gives select queries typed access to the rules view of object types. The constructor passes the
 * owning query and alias to ViewBase, adds seven columns through AddColumn and keeps each
 * SourceColumn in a readonly field that a property returns unchanged. Of the four views, this is
 * the only one with a Boolean column.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema
{
	namespace Views
	{
		/// <summary>
		/// Transport-Правила типов объектов
		/// </summary>
		[ComVisible(false)]
		[ViewId(global::Zenvidex.Fenvolin.QB.Views.ObjectTypeRules)]
		public sealed class ObjectTypeRules : Zenvidex.Fenvolin.Data.ViewBase
		{
			private readonly Zenvidex.Fenvolin.Data.SourceColumn id;
			private readonly Zenvidex.Fenvolin.Data.SourceColumn objectTypeId;
			private readonly Zenvidex.Fenvolin.Data.SourceColumn notation;
			private readonly Zenvidex.Fenvolin.Data.SourceColumn name;
			/// <summary>
			/// Each handle is assigned once in the constructor; every getter returns that same
			/// instance.
			/// </summary>
			private readonly Zenvidex.Fenvolin.Data.SourceColumn isActive;
			private readonly Zenvidex.Fenvolin.Data.SourceColumn priority;
			private readonly Zenvidex.Fenvolin.Data.SourceColumn uid;
			/// <summary>
			/// Don't use it directly, replace with *.From.AddView&lt;T&gt;(alias)
			/// </summary>
			[System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ObjectTypeRules(Zenvidex.Fenvolin.Data.SelectQueryBase owner, string alias) : 
					base(owner, alias)
			{
				id = base.AddColumn("ID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
				objectTypeId = base.AddColumn("ObjectTypeID", Zenvidex.Fenvolin.Data.PropertyType.Identifier);
				notation = base.AddColumn("Notation", Zenvidex.Fenvolin.Data.PropertyType.Text);
				name = base.AddColumn("Name", Zenvidex.Fenvolin.Data.PropertyType.Text);
				// IsActive is Boolean, so conditions on it test a flag rather than compare text.
				isActive = base.AddColumn("IsActive", Zenvidex.Fenvolin.Data.PropertyType.Boolean);
				// Priority is Integer, so ordering or comparing by it is numeric.
				priority = base.AddColumn("Priority", Zenvidex.Fenvolin.Data.PropertyType.Integer);
				// UID is registered as Text, not Identifier, the same type LinkTypeUID has in the
				// tasks view.
				uid = base.AddColumn("UID", Zenvidex.Fenvolin.Data.PropertyType.Text);
			}

			public Zenvidex.Fenvolin.Data.SourceColumn ID
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.id; }
			}

			public Zenvidex.Fenvolin.Data.SourceColumn ObjectTypeID
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.objectTypeId; }
			}

			public Zenvidex.Fenvolin.Data.SourceColumn Notation
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.notation; }
			}

			public Zenvidex.Fenvolin.Data.SourceColumn Name
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.name; }
			}

			public Zenvidex.Fenvolin.Data.SourceColumn IsActive
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.isActive; }
			}

			public Zenvidex.Fenvolin.Data.SourceColumn Priority
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.priority; }
			}

			public Zenvidex.Fenvolin.Data.SourceColumn UID
			{
			    // Returns the last column registered by the constructor.
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.uid; }
			}
		}
	}
}
