/*
 * Exposes the fifteen columns of one aliased table to the query builder as typed SourceColumn
 * properties. C# runs the base constructor first, so TableBase already holds the owning query and
 * alias before the body calls AddColumn once per column with its name and PropertyType. Each
 * result is saved in a readonly field. Every property getter only returns that stored object.
 * Within one instance, repeated reads give the same column, and a second alias in the same query
 * needs a second Employees.
 */
using System;
using System.Security;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB.Schema;

namespace Zenvidex.Fenvolin.QB.Schema.Security
{
	[ComVisible(false)]
	public sealed class Employees: TableBase
	{
		readonly SourceColumn idColumn;
		readonly SourceColumn regCodeColumn;
		readonly SourceColumn nameColumn;
		readonly SourceColumn firstNameColumn;
		readonly SourceColumn middleNameColumn;
		readonly SourceColumn lastNameColumn;
		readonly SourceColumn loginNameColumn;
		readonly SourceColumn isSystemColumn;
		readonly SourceColumn allowLoginColumn;
		readonly SourceColumn flagsColumn;
		readonly SourceColumn configurationIdColumn;
		readonly SourceColumn isAdministratorColumn;
		readonly SourceColumn commentColumn;
		readonly SourceColumn isSecurityAdministratorColumn;
		readonly SourceColumn isActiveColumn;

		/// <summary>
		/// NoInlining stops the JIT from inlining the call into its caller. Every constructor and
		/// getter in these tables carries it, so each keeps its own stack frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Employees(SelectQueryBase owner, String alias): base(owner, alias)
		{
			// Only the string and the PropertyType reach TableBase. The public property returning
			// the field has the same name, but it is just the C# handle. A change to a column's
			// name or type belongs in this call, and the property can stay as it is.
			idColumn = AddColumn("ID", PropertyType.Identifier);
			regCodeColumn = AddColumn("RegCode", PropertyType.Text);
			nameColumn = AddColumn("Name", PropertyType.Text);
			firstNameColumn = AddColumn("FirstName", PropertyType.Text);
			middleNameColumn = AddColumn("MiddleName", PropertyType.Text);
			lastNameColumn = AddColumn("LastName", PropertyType.Text);
			loginNameColumn = AddColumn("LoginName", PropertyType.Text);
			// IsSystem, AllowLogin, IsAdministrator, IsSecurityAdministrator and IsActive are all
			// registered as Boolean.
			isSystemColumn = AddColumn("IsSystem", PropertyType.Boolean);
			allowLoginColumn = AddColumn("AllowLogin", PropertyType.Boolean);
			// Flags is the only column registered as LongInt in any of these tables.
			flagsColumn = AddColumn("Flags", PropertyType.LongInt);
			// ConfigurationID shares the Identifier type of ID, unlike the Text columns around it.
			configurationIdColumn = AddColumn("ConfigurationID", PropertyType.Identifier);
			isAdministratorColumn = AddColumn("IsAdministrator", PropertyType.Boolean);
			commentColumn = AddColumn("Comment", PropertyType.Text);
			isSecurityAdministratorColumn = AddColumn("IsSecurityAdministrator", PropertyType.Boolean);
			isActiveColumn = AddColumn("IsActive", PropertyType.Boolean);
		}
		
		/// <summary>
		/// The getter returns the object stored by the constructor. No lookup by name happens here,
		/// and every call yields the same instance. For example, new Employees(query,
		/// "e").LoginName is the column registered as "LoginName" with PropertyType.Text.
		/// </summary>
		public SourceColumn ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return idColumn; }
		}

		public SourceColumn RegCode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return regCodeColumn; }
		}

		public SourceColumn Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return nameColumn; }
		}

		public SourceColumn FirstName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return firstNameColumn; }
		}

		public SourceColumn MiddleName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return middleNameColumn; }
		}

		public SourceColumn LastName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return lastNameColumn; }
		}

		public SourceColumn LoginName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return loginNameColumn; }
		}

		public SourceColumn IsSystem
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return isSystemColumn; }
		}

		public SourceColumn AllowLogin
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return allowLoginColumn; }
		}

		public SourceColumn Flags
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return flagsColumn; }
		}

		public SourceColumn ConfigurationID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return configurationIdColumn; }
		}

		public SourceColumn IsAdministrator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return isAdministratorColumn; }
		}

		public SourceColumn Comment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return commentColumn; }
		}

		public SourceColumn IsSecurityAdministrator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return isSecurityAdministratorColumn; }
		}

		public SourceColumn IsActive
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return isActiveColumn; }
		}
	}

}
