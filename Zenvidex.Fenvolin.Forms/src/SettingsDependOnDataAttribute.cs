/*
 * Marks a class with a read-only flag that code inspecting the attribute reads through Dependent;
 * applying it with no arguments sets the flag to true.
 */
using System;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using DevExpress.Utils;
using DevExpress.Utils.Serializing;
using DevExpress.Data;

namespace Zenvidex.Fenvolin.Forms
{
	[AttributeUsage(AttributeTargets.Class)]
	[ComVisible(false)]
	public class SettingsDependOnDataAttribute : Attribute
	{
		private readonly bool _dependent;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SettingsDependOnDataAttribute(bool Dependent)
		{
			this._dependent = Dependent;
		}

		/// <summary>
		/// The parameterless form means dependent, so [SettingsDependOnData] alone equals
		/// [SettingsDependOnData(true)].
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SettingsDependOnDataAttribute()
		{
			this._dependent = true;
		}

		public bool Dependent
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._dependent;
			}
		}
	}
}
