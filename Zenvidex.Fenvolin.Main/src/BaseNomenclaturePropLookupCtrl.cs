/*
 * Provides a lookup editor bound to a value property and tied to a second property, _priteriaProp. The
 * value of _priteriaProp is sent to the lookup form as the nomenclature id. Whenever _priteriaProp becomes
 * null, whether at bind time or through its property event, the bound value is cleared and the
 * editor is made read-only.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;

namespace Zenvidex.Fenvolin.Main
{
	public class BaseNomenclaturePropLookupCtrl : LookupEditCtrl
	{
		private Property _priteriaProp;
		private System.ComponentModel.IContainer components;

		public BaseNomenclaturePropLookupCtrl()
		{
			// This call is required by the Windows.Forms Designer.
			this.InitializeComponent();
		}

		/// <summary>
		/// priteriaProp must not be null, because its IsNull is read right away. It is stored before
		/// base.Bind so that ResetProperty and PrepareFormParams can already use it.
		/// </summary>
		public void Bind(Property prop, Property priteriaProp)
		{
			_priteriaProp = priteriaProp;
			
			base.Bind(prop);
			
			if (_priteriaProp.IsNull)
			{
				ResetProperty();
			}
			
			// The handler stays attached until UnBind removes it. Removing a new delegate with the
			// same target and method detaches the original one.
			_priteriaProp.EventHandler += new EventHandler<PropertyEventArgs>(NomenclaturePropEventHandler);
		}

		public override void UnBind()
		{
			base.UnBind();
			
			if (_priteriaProp != null)
			{
				_priteriaProp.EventHandler -= new EventHandler<PropertyEventArgs>(NomenclaturePropEventHandler);
			}
		}

		protected override void PrepareFormParams(IPlugInFormParams formParams)
		{
			base.PrepareFormParams(formParams);

			formParams[ Constants.Common.PlugInFormParamKeys.NOMENCLATURE_ID ].AsLongInt = _priteriaProp.AsLongInt;
		}

		private void NomenclaturePropEventHandler(object sender, PropertyEventArgs e)
		{
			// Only the Null event type triggers a reset; every other property event is ignored.
			if (e.EventType == PropertyEventType.Reset)
			{
				ResetProperty();
			}
		}
		
		/// <summary>
		/// Clears the bound value only when it is set, then makes the editor read-only exactly when
		/// _priteriaProp is null. Subclasses can override this to change what happens on reset.
		/// </summary>
		protected virtual void ResetProperty()
		{
			if (!Property.IsNull)
			{
				Property.SetNull();
			}
			ReadOnly = _priteriaProp.IsNull;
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
