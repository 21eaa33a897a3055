/*
 * Each class below describes one security table to the query builder. Its constructor passes the
 * owning query and alias to TableBase, then registers every column through AddColumn with a name
 * from StringTable.Get and a PropertyType, and keeps each returned SourceColumn in a readonly
 * field. Read-only properties hand those same column objects to query code, so all columns exist
 * as soon as the table object is built and no later setup call is needed. Tables reuse the same
 * name key wherever their property names match. For example, key 31818 always backs ID and is
 * always the first column added.
 */
using System;
using System.Xml.Serialization;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.QB.Schema.Security {
	/// <summary>
	/// Table of per-object permission entries with eight columns: six typed Identifier and two,
	/// Denied and Allowed, typed Boolean. The attribute keeps the class hidden from COM clients.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public sealed class ObjectPermissions : TableBase {
		
		/// <summary>
		/// Fields bzz through cag are each set exactly once, in the constructor, and readonly stops
		/// any later reassignment, so every getter returns the same SourceColumn instance for the
		/// life of the table.
		/// </summary>
		private readonly SourceColumn bzz;
		
		private readonly SourceColumn caa;
		
		private readonly SourceColumn cab;
		
		private readonly SourceColumn cac;
		
		private readonly SourceColumn cad;
		
		private readonly SourceColumn cae;
		
		private readonly SourceColumn caf;
		
		private readonly SourceColumn cag;
		
		/// <summary>
		/// The base constructor call runs before the body, so every AddColumn call happens after
		/// TableBase has received owner and alias. Columns are added in the same order the fields
		/// are declared. NoInlining keeps the JIT from inlining this method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ObjectPermissions(SelectQueryBase owner, string @alias) : 
				base(owner, @alias) {
			// Key 31818 is the same key used for the ID column of every table in this file.
			this.bzz = this.AddColumn(StringTable.Get(31818), PropertyType.Identifier);
			this.caa = this.AddColumn(StringTable.Get(33236), PropertyType.Identifier);
			this.cab = this.AddColumn(StringTable.Get(39832), PropertyType.Identifier);
			this.cac = this.AddColumn(StringTable.Get(39858), PropertyType.Identifier);
			this.cad = this.AddColumn(StringTable.Get(43212), PropertyType.Identifier);
			// Denied and Allowed are registered as two independent Boolean columns with their own
			// name keys, 40016 and 39998, so a query can test each flag separately.
			this.cae = this.AddColumn(StringTable.Get(40016), PropertyType.Boolean);
			this.caf = this.AddColumn(StringTable.Get(39998), PropertyType.Boolean);
			// Key 40032 also backs DetailTypeID in ObjectTypeDetails, so both tables expose a
			// DetailTypeID column registered under the same name key and type.
			this.cag = this.AddColumn(StringTable.Get(40032), PropertyType.Identifier);
		}
		
		/// <summary>
		/// The getter only returns the stored field and registers nothing. Reading it repeatedly
		/// from query code therefore always yields the same column object and adds no further
		/// columns.
		/// </summary>
		public SourceColumn ID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.bzz;
			}
		}
		
		public SourceColumn ObjectID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.caa;
			}
		}
		
		public SourceColumn PrincipalID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cab;
			}
		}
		
		public SourceColumn PermissionTypeID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cac;
			}
		}
		
		public SourceColumn GrantorID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cad;
			}
		}
		
		/// <summary>
		/// Denied reads the Boolean column cae, which was added just before Allowed.
		/// </summary>
		public SourceColumn Denied {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cae;
			}
		}
		
		public SourceColumn Allowed {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.caf;
			}
		}
		
		/// <summary>
		/// DetailTypeID is the last column added to this table.
		/// </summary>
		public SourceColumn DetailTypeID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cag;
			}
		}
	}
}
namespace Zenvidex.Fenvolin.QB.Schema.Security {
	/// <summary>
	/// Smallest table in the file, with three Identifier columns: ID, ObjectTypeID and
	/// DetailTypeID.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public sealed class ObjectTypeDetails : TableBase {
		
		private readonly SourceColumn cah;
		
		private readonly SourceColumn cai;
		
		private readonly SourceColumn caj;
		
		/// <summary>
		/// Same pattern as the other constructors: base call first, then three AddColumn calls in
		/// field order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ObjectTypeDetails(SelectQueryBase owner, string @alias) : 
				base(owner, @alias) {
			this.cah = this.AddColumn(StringTable.Get(31818), PropertyType.Identifier);
			// Key 34772 backs every ObjectTypeID column in this file: here, in ObjectTypeRules and
			// in PermissionTypes, always as Identifier.
			this.cai = this.AddColumn(StringTable.Get(34772), PropertyType.Identifier);
			this.caj = this.AddColumn(StringTable.Get(40032), PropertyType.Identifier);
		}
		
		public SourceColumn ID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cah;
			}
		}
		
		public SourceColumn ObjectTypeID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cai;
			}
		}
		
		public SourceColumn DetailTypeID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.caj;
			}
		}
	}
}
namespace Zenvidex.Fenvolin.QB.Schema.Security {
	/// <summary>
	/// Table with three Identifier columns and one Boolean column, IsActive.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public sealed class ObjectTypeRules : TableBase {
		
		private readonly SourceColumn cak;
		
		private readonly SourceColumn cal;
		
		private readonly SourceColumn cam;
		
		private readonly SourceColumn can;
		
		/// <summary>
		/// The four columns are registered in field order, cak through can, after the base
		/// constructor has run.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ObjectTypeRules(SelectQueryBase owner, string @alias) : 
				base(owner, @alias) {
			this.cak = this.AddColumn(StringTable.Get(31818), PropertyType.Identifier);
			this.cal = this.AddColumn(StringTable.Get(34772), PropertyType.Identifier);
			// Key 43234 is used by no other table in this file.
			this.cam = this.AddColumn(StringTable.Get(43234), PropertyType.Identifier);
			this.can = this.AddColumn(StringTable.Get(37054), PropertyType.Boolean);
		}
		
		public SourceColumn ID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cak;
			}
		}
		
		public SourceColumn ObjectTypeID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cal;
			}
		}
		
		public SourceColumn PermissionRuleID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cam;
			}
		}
		
		/// <summary>
		/// IsActive returns the only Boolean column of this table.
		/// </summary>
		public SourceColumn IsActive {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.can;
			}
		}
	}
}
namespace Zenvidex.Fenvolin.QB.Schema.Security {
	/// <summary>
	/// Six columns: an Identifier ID, one Integer column, Priority, and four Text columns.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public sealed class PermissionRules : TableBase {
		
		private readonly SourceColumn cao;
		
		private readonly SourceColumn cap;
		
		private readonly SourceColumn caq;
		
		private readonly SourceColumn car;
		
		private readonly SourceColumn cas;
		
		private readonly SourceColumn cat;
		
		/// <summary>
		/// Owner and alias go unchanged to TableBase, and then the six columns are added in field
		/// order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PermissionRules(SelectQueryBase owner, string @alias) : 
				base(owner, @alias) {
			this.cao = this.AddColumn(StringTable.Get(31818), PropertyType.Identifier);
			// Keys 34848 (Notation), 34760 (Name) and 34800 (UID) are shared with Roles, where
			// they are registered with the same Text type.
			this.cap = this.AddColumn(StringTable.Get(34848), PropertyType.Text);
			this.caq = this.AddColumn(StringTable.Get(34760), PropertyType.Text);
			this.car = this.AddColumn(StringTable.Get(43270), PropertyType.Text);
			// Priority is the only Integer column here. Every other column apart from ID is Text.
			this.cas = this.AddColumn(StringTable.Get(38488), PropertyType.Integer);
			this.cat = this.AddColumn(StringTable.Get(34800), PropertyType.Text);
		}
		
		public SourceColumn ID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cao;
			}
		}
		
		public SourceColumn Notation {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cap;
			}
		}
		
		public SourceColumn Name {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.caq;
			}
		}
		
		public SourceColumn ProcedureName {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.car;
			}
		}
		
		public SourceColumn Priority {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cas;
			}
		}
		
		/// <summary>
		/// UID is registered as Text rather than Identifier, both here and in Roles.
		/// </summary>
		public SourceColumn UID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cat;
			}
		}
	}
}
namespace Zenvidex.Fenvolin.QB.Schema.Security {
	/// <summary>
	/// Widest table in the file, with eleven columns that mix Identifier, Text, Integer, LongInt
	/// and Boolean types.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public sealed class PermissionTypes : TableBase {
		
		private readonly SourceColumn cau;
		
		private readonly SourceColumn cav;
		
		private readonly SourceColumn caw;
		
		private readonly SourceColumn cax;
		
		private readonly SourceColumn cay;
		
		private readonly SourceColumn caz;
		
		private readonly SourceColumn cba;
		
		private readonly SourceColumn cbb;
		
		private readonly SourceColumn cbc;
		
		private readonly SourceColumn cbd;
		
		private readonly SourceColumn cbe;
		
		/// <summary>
		/// The eleven AddColumn calls run in field order, cau through cbe, once the base
		/// constructor has returned.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PermissionTypes(SelectQueryBase owner, string @alias) : 
				base(owner, @alias) {
			this.cau = this.AddColumn(StringTable.Get(31818), PropertyType.Identifier);
			this.cav = this.AddColumn(StringTable.Get(34772), PropertyType.Identifier);
			this.caw = this.AddColumn(StringTable.Get(34848), PropertyType.Text);
			// Key 31842 backs Comment here and in Roles, in both cases as Text.
			this.cax = this.AddColumn(StringTable.Get(31842), PropertyType.Text);
			this.cay = this.AddColumn(StringTable.Get(36586), PropertyType.Text);
			this.caz = this.AddColumn(StringTable.Get(40682), PropertyType.Integer);
			// Mask is the only LongInt column in the file. BitNumber and DefaultValue, the next
			// two columns, are Integer.
			this.cba = this.AddColumn(StringTable.Get(40620), PropertyType.LongInt);
			this.cbb = this.AddColumn(StringTable.Get(40632), PropertyType.Integer);
			this.cbc = this.AddColumn(StringTable.Get(40654), PropertyType.Integer);
			// IsCalculated and IsCollective are the two Boolean columns, added last and in that
			// order.
			this.cbd = this.AddColumn(StringTable.Get(40708), PropertyType.Boolean);
			this.cbe = this.AddColumn(StringTable.Get(40736), PropertyType.Boolean);
		}
		
		public SourceColumn ID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cau;
			}
		}
		
		public SourceColumn ObjectTypeID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cav;
			}
		}
		
		public SourceColumn Notation {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.caw;
			}
		}
		
		public SourceColumn Comment {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cax;
			}
		}
		
		public SourceColumn InternalName {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cay;
			}
		}
		
		public SourceColumn OrderNumber {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.caz;
			}
		}
		
		public SourceColumn Mask {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cba;
			}
		}
		
		public SourceColumn BitNumber {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cbb;
			}
		}
		
		public SourceColumn DefaultValue {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cbc;
			}
		}
		
		public SourceColumn IsCalculated {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cbd;
			}
		}
		
		public SourceColumn IsCollective {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cbe;
			}
		}
	}
}
namespace Zenvidex.Fenvolin.QB.Schema.Security {
	/// <summary>
	/// Role table with six columns. ID, Notation, Name and UID use the same keys and types as in
	/// PermissionRules, while Comment and IsSystem sit in the positions that ProcedureName and
	/// Priority hold there.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public sealed class Roles : TableBase {
		
		private readonly SourceColumn cbf;
		
		private readonly SourceColumn cbg;
		
		private readonly SourceColumn cbh;
		
		private readonly SourceColumn cbi;
		
		private readonly SourceColumn cbj;
		
		private readonly SourceColumn cbk;
		
		/// <summary>
		/// Owner and alias pass through to TableBase before the six columns are registered in field
		/// order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Roles(SelectQueryBase owner, string @alias) : 
				base(owner, @alias) {
			this.cbf = this.AddColumn(StringTable.Get(31818), PropertyType.Identifier);
			this.cbg = this.AddColumn(StringTable.Get(34848), PropertyType.Text);
			this.cbh = this.AddColumn(StringTable.Get(34760), PropertyType.Text);
			this.cbi = this.AddColumn(StringTable.Get(31842), PropertyType.Text);
			// IsSystem is the only Boolean column in this table.
			this.cbj = this.AddColumn(StringTable.Get(36876), PropertyType.Boolean);
			this.cbk = this.AddColumn(StringTable.Get(34800), PropertyType.Text);
		}
		
		public SourceColumn ID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cbf;
			}
		}
		
		public SourceColumn Notation {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cbg;
			}
		}
		
		public SourceColumn Name {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cbh;
			}
		}
		
		public SourceColumn Comment {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cbi;
			}
		}
		
		public SourceColumn IsSystem {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cbj;
			}
		}
		
		public SourceColumn UID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cbk;
			}
		}
	}
}
namespace Zenvidex.Fenvolin.QB.Schema.Security {
	/// <summary>
	/// Session table with eleven columns: Identifier columns for the session, user and application;
	/// Text for host, user name and serial number; three DateTime columns; an Integer spid; and a
	/// Boolean Completed.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	public sealed class Sessions : TableBase {
		
		private readonly SourceColumn cbl;
		
		private readonly SourceColumn cbm;
		
		private readonly SourceColumn cbn;
		
		private readonly SourceColumn cbo;
		
		private readonly SourceColumn cbp;
		
		private readonly SourceColumn cbq;
		
		private readonly SourceColumn cbr;
		
		private readonly SourceColumn cbs;
		
		private readonly SourceColumn cbt;
		
		private readonly SourceColumn cbu;
		
		private readonly SourceColumn cbv;
		
		/// <summary>
		/// The base constructor runs first. The columns are then added in field order, cbl through
		/// cbv, matching the order of the properties below.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Sessions(SelectQueryBase owner, string @alias) : 
				base(owner, @alias) {
			// As in every other table, ID comes first under key 31818 and is typed Identifier.
			this.cbl = this.AddColumn(StringTable.Get(31818), PropertyType.Identifier);
			this.cbm = this.AddColumn(StringTable.Get(41782), PropertyType.Integer);
			this.cbn = this.AddColumn(StringTable.Get(37480), PropertyType.Text);
			this.cbo = this.AddColumn(StringTable.Get(37378), PropertyType.Identifier);
			this.cbp = this.AddColumn(StringTable.Get(41794), PropertyType.Text);
			this.cbq = this.AddColumn(StringTable.Get(43300), PropertyType.Identifier);
			// LogonTime, LogoutTime and Duration are the three DateTime columns, registered
			// consecutively in that order.
			this.cbr = this.AddColumn(StringTable.Get(41884), PropertyType.DateTime);
			this.cbs = this.AddColumn(StringTable.Get(41906), PropertyType.DateTime);
			this.cbt = this.AddColumn(StringTable.Get(41930), PropertyType.DateTime);
			// Completed is the only Boolean column of this table.
			this.cbu = this.AddColumn(StringTable.Get(41950), PropertyType.Boolean);
			this.cbv = this.AddColumn(StringTable.Get(32906), PropertyType.Text);
		}
		
		public SourceColumn ID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cbl;
			}
		}
		
		/// <summary>
		/// The property keeps the lowercase name spid as it stands and returns the Integer column
		/// cbm.
		/// </summary>
		public SourceColumn spid {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cbm;
			}
		}
		
		public SourceColumn HostName {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cbn;
			}
		}
		
		public SourceColumn UserID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cbo;
			}
		}
		
		public SourceColumn UserName {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cbp;
			}
		}
		
		public SourceColumn ApplicationID {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cbq;
			}
		}
		
		public SourceColumn LogonTime {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cbr;
			}
		}
		
		public SourceColumn LogoutTime {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cbs;
			}
		}
		
		public SourceColumn Duration {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cbt;
			}
		}
		
		public SourceColumn Completed {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cbu;
			}
		}
		
		/// <summary>
		/// SerialNumber, the last column, uses key 32906, which no other table in this file uses.
		/// </summary>
		public SourceColumn SerialNumber {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return this.cbv;
			}
		}
	}
}
