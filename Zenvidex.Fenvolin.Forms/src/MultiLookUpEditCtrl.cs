/*
 * Lookup edit control whose host supplies the lookup form's parameters and the field's display
 * text through one event. Setting ConstObjectType picks the default lookup form from the object
 * type's parameters. PrepareFormParams and DisplayText each raise LookUpEventHandler with a
 * MultiLookUpEventArgs whose EventType tells the subscriber what to fill in. The control then
 * copies the subscriber's parameters into the form, or returns its text.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>
	/// 管理对象型编辑控件的代理类。
	/// </summary>
	public class MultiLookUpEditCtrl : LookupEditCtrl
	{
		private EventHandler<MultiLookUpEventArgs> _lookUpHandler;
		private SystemObjectTypes _objectType;

		public MultiLookUpEditCtrl()
		{
		}

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public SystemObjectTypes ConstObjectType
        {
            get { return _objectType; }
            set
            {
                _objectType = value;
                // In design mode only the type is stored, so no catalog form lookup runs.
                if (this.DesignMode)
                {
                    // 不根据对象型设置默认的管理窗体。
                    return;
                }

                ObjectTypeParams paramInfo =
                    ObjectTypeParamList.GetObjectTypeParams(this.ConstObjectType);
                // With no parameters or no catalog form, LookupFormType keeps its previous value.
                if (paramInfo != null && paramInfo.CatalogForm != null)
                {
                    // 设置缺省管理窗体。
                    this.LookupFormType = paramInfo.CatalogForm.FullName;
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string LookupFormTypeName
        {
            get { return this.LookupFormType; }
            set { this.LookupFormType = value; }
        }

		protected override void PrepareFormParams(IPlugInFormParams formParams)
		{
			base.PrepareFormParams(formParams);

			MultiLookUpEventArgs e = new MultiLookUpEventArgs(MultiLookUpEventType.FormParams);
			RaiseLookUpEventHandler(e);
			
			// Runs after the base has filled formParams, so each name the handler supplies
			// overwrites that entry; with no subscriber the list is empty and nothing changes.
			for (int i = 0; i < e.FormParams.Count; i++) 
			{
				formParams[e.FormParams[i].Name].Value = e.FormParams[i].Value;
			}
		}
		
		public override string DisplayText 
		{
			get
			{
				BizObject bizObject = null;
				// In virtual mode the owner is a LookupVirtualObject, so the real object is
				// fetched by its ID and the first object of the returned list is used; a null list
				// leaves bizObject null.
				if(this.VirtualMode)
				{
                    BizObjectList list =
                        Application.CurrentInstance.General.GetObjectByID(((LookupVirtualObject) Property.Owner).ID.AsLongInt);
                    if (list != null)
                        bizObject = list[0];
				}
				else
				{
					bizObject = Property.Owner;
				}
				
				MultiLookUpEventArgs e = new MultiLookUpEventArgs(MultiLookUpEventType.DisplayText, bizObject);
				// Seeding the base text means that text is returned when no handler is attached or
				// the handler leaves it unchanged.
				e.DisplayText = base.DisplayText;
				RaiseLookUpEventHandler(e);
				return e.DisplayText;
			}
		}
		
		private void RaiseLookUpEventHandler(MultiLookUpEventArgs e)
		{
			if (_lookUpHandler != null)
				_lookUpHandler(this, e);
		}
		
		public event EventHandler<MultiLookUpEventArgs> LookUpEventHandler
		{
			add
			{
				// Removing before adding keeps each handler in the list at most once, so
				// subscribing twice still raises it only once.
				this._lookUpHandler -= value;
				this._lookUpHandler += value;
			}
			remove
			{
				this._lookUpHandler -= value;
			}
		}
	}
	
	[ComVisible(false)]
	public class MultiLookUpEventArgs : EventArgs
	{
		private readonly MultiLookUpEventType _type;
		private readonly IPlugInFormParams _formParams;
		private readonly BizObject _bizObject;
		private string _displayText;
		
		/// <summary>
		/// The parameter collection is always created, so a handler can add to it without a null
		/// check.
		/// </summary>
		public MultiLookUpEventArgs(MultiLookUpEventType type) 
        {
			this._formParams = new PlugInFormParams();
			this._type = type;
		}
		
		public MultiLookUpEventArgs(MultiLookUpEventType type, BizObject BizObject) 
        {
			this._formParams = new PlugInFormParams();
			this._type = type;
			this._bizObject = BizObject;
		}
		
		public MultiLookUpEventType EventType {
			get { return _type; }
		}
		
		public string DisplayText {
			get { return _displayText; }
			set { _displayText = value; }
		}
		
		public BizObject BizObject
		{
			get { return _bizObject; }
		}
		
		public IPlugInFormParams FormParams
		{
			get { return _formParams; }
		}
	}
}
