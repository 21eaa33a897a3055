/*
 * Provides a lookup editor whose picking form is PermissionTypesGridForm. The object type set
 * through ObjectTypeId is passed to that form as a parameter each time its parameters are
 * prepared.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	public class ObjectTypePermissionLookupControl : LookupEditCtrl
	{
		private SystemObjectTypes _objectTypeId;
		private System.ComponentModel.IContainer components;
		
		public ObjectTypePermissionLookupControl()
		{
			// This call is required by the Windows.Forms Designer.
			this.InitializeComponent();
		}
		
		protected override void InitializeLookup()
		{
			base.InitializeLookup();
			// The lookup form is named by the type's full name as a string rather than by a Type
			// object.
			LookupFormType = typeof(PermissionTypesGridForm).ToString();
		}
		
		/// <summary>
		/// Set within the assembly before the lookup opens, because PrepareFormParams reads it at
		/// that point.
		/// </summary>
		internal SystemObjectTypes ObjectTypeId
		{
			get { return _objectTypeId; }
			set { _objectTypeId = value; }
		}
		
		protected override void PrepareFormParams(IPlugInFormParams formParams)
		{
			base.PrepareFormParams(formParams);
			// The enum is stored under the key the grid reads as its numeric value, cast to long.
			formParams[ ParamConsts.PrincipalEntity ].AsLongInt = (long)_objectTypeId;
		}
		
		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}
}
