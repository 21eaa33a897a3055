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
		public sealed class ObjectTypeRules : Zenvidex.Fenvolin.QB.ViewBase
		{
			private readonly Zenvidex.Fenvolin.QB.SourceColumn id;
			private readonly Zenvidex.Fenvolin.QB.SourceColumn objectTypeId;
			private readonly Zenvidex.Fenvolin.QB.SourceColumn notation;
			private readonly Zenvidex.Fenvolin.QB.SourceColumn name;
			/// <summary>
			/// Each handle is assigned once in the constructor; every getter returns that same
			/// instance.
			/// </summary>
			private readonly Zenvidex.Fenvolin.QB.SourceColumn isActive;
			private readonly Zenvidex.Fenvolin.QB.SourceColumn priority;
			private readonly Zenvidex.Fenvolin.QB.SourceColumn uid;
			/// <summary>
			/// Don't use it directly, replace with *.From.AddView&lt;T&gt;(alias)
			/// </summary>
			[System.Obsolete("Don't use it directly, replace with *.From.AddView<T>(alias)")]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ObjectTypeRules(Zenvidex.Fenvolin.QB.SelectQueryBase owner, string alias) : 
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

			public Zenvidex.Fenvolin.QB.SourceColumn ID
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.id; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn ObjectTypeID
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.objectTypeId; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn Notation
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.notation; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn Name
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.name; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn IsActive
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.isActive; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn Priority
			{
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.priority; }
			}

			public Zenvidex.Fenvolin.QB.SourceColumn UID
			{
			    // Returns the last column registered by the constructor.
			    [MethodImpl(MethodImplOptions.NoInlining)]
			    get { return this.uid; }
			}
		}
	}
}
