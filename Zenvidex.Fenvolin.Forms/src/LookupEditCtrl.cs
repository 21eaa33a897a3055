/*
 * Edits a reference from one business record to another and shows it as "code: name". The editor's
 * text is bound to this control's AdvancedDisplayText rather than to the property itself, so what
 * it shows is worked out from a pair of sibling properties on the owning record. A new value can
 * come from the popup list (opened by the ellipsis button or Space), the search dialog (opened by
 * the combo button or Ctrl+F), or a clear (the delete button or the Delete key). ReadOnly and
 * UpdateView decide which buttons are visible and whether the popup can open.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	/// <summary>
	/// LookupEditCtrl 引用弹出编辑控件。
	/// </summary>
	public class LookupEditCtrl : BaseLookupEditCtrl
	{
		private IContainer components = null;

		protected PopupContainerEdit popupEdit;
		protected PopupContainerControl popupCtrl;

		public LookupEditCtrl() : base()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
			((RepositoryItemButtonEdit)this.popupEdit.Properties).Buttons[1].Image = (System.Drawing.Image)CommonResources.Resources["Calendar_16x16.png"];
			// Stretches the editor from its left edge to the control's right edge.
			this.popupEdit.Width = this.Width - this.popupEdit.Left;            
		}

		protected override Control MainControl
		{
			get
			{
				return this.popupEdit;
			}
		}

        /// <summary>
        /// The search button is offered only when the runtime type carries a nonzero ObjectType.
        /// </summary>
        protected virtual bool CanSearch
        {
            get
            {
                return (ObjectType != 0);
            }
        }

		public override bool ReadOnly
		{
			get
			{
				return this.popupEdit.Properties.ReadOnly;
			}
			set
			{
				this.popupEdit.Properties.ReadOnly = value;
				// The combo (search) button also needs CanSearch, while every other button just
				// follows the editable state.
				foreach (EditorButton btn in this.popupEdit.Properties.Buttons)
				{
					if (btn.Kind == ButtonPredefines.Combo)
                        btn.Visible = CanSearch && !value;
					else
						btn.Visible = !value;
				}
				// With no popup control attached, the dropdown cannot open while the control is
				// read-only.
				this.popupEdit.Properties.PopupControl = value ? null : this.popupCtrl;
				this.btnChoose.Visible = false;
				this.btnChoose.Enabled = false;
			}
		}

		protected virtual long ObjectType
		{
			get
			{
				// Reads the attribute from the runtime subclass, with inheritance, and returns 0
				// when there is none.
				object[] attrs = this.GetType().GetCustomAttributes(typeof(ObjectTypeAttribute),true);
				if(attrs.Length  > 0)
					return (long)((ObjectTypeAttribute)attrs[0]).ObjectType;
				return 0;
			}
		}

		protected override string DynamicCaption
		{
			get
			{
				if(VirtualMode)
					return base.DynamicCaption;
				if(this.DisplayProperty != null)
					return this.DisplayProperty.Caption;
				return base.DynamicCaption;
			}
		}

		public string AdvancedDisplayText
		{
			get
			{
                // Returns null once the owning record is disposed, so the binding shows nothing.
                if (DisplayProperty != null && DisplayProperty.Owner.Disposed) 
                    return null;
                if (DisplayProperty == null)
                    return base.DisplayText;
                string name1, name2;
                // For example, "DeptID." gives name1 "Dept." and name2 "DeptID.", and "Dept."
                // gives the same pair. Any other name falls back to the base DisplayText.
                if (DisplayProperty.Name.EndsWith("ID."))
                {
                    name2 = DisplayProperty.Name;
                    name1 = name2.Substring(0, name2.Length - "ID.".Length) + ".";
                }
                else if (DisplayProperty.Name.EndsWith("."))
                {
                    name1 = DisplayProperty.Name;
                    name2 = name1.Substring(0, name1.Length - ".".Length) + "ID.";
                }
                else
                    return base.DisplayText;
                Property p1 = DisplayProperty.Owner[name1];
                if (p1 == null)
                    return base.DisplayText;
                Property p2 = DisplayProperty.Owner[name2];
                if (p2 == null)
                    return base.DisplayText;
                // With an empty code only the name is shown; otherwise the result is "code: name".
                if (string.IsNullOrEmpty(p2.AsString))
                    return p1.AsString;
                return p2.AsString + ": " + p1.AsString;
			}
		}
	

		/// <summary> 
		/// 绑定属性数据。
		/// </summary>
		/// <param name="prop">要绑定的属性。</param>
		public override void Bind(Property prop)
		{
			base.Bind (prop);
			this.popupEdit.DataBindings.Clear();
			// Binds to this control's own display property, so the shown text is rebuilt from the
			// record on each ReadValue.
			this.popupEdit.DataBindings.Add("Text", this, "AdvancedDisplayText");//The string value in the format ID: DisplayValue.
			this.popupEdit.Enabled = true;
		}

		/// <summary>
		/// 解除数据绑定。
		/// </summary>
		public override void UnBind()
		{
			base.UnBind();
			this.popupEdit.DataBindings.Clear();
			this.popupEdit.Enabled = false;
			this.popupEdit.EditValue = string.Empty;
		}

		public override void ReadValue()
		{
			// Only the first binding is used, and nothing happens after UnBind has cleared the
			// bindings.
			if(this.popupEdit.DataBindings.Count > 0)
				this.popupEdit.DataBindings[0].ReadValue();
		}

		public override void WriteValue()
		{
			if(this.popupEdit.DataBindings.Count > 0)
				this.popupEdit.DataBindings[0].WriteValue();
		}

		private void popupEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// The buttons can still raise clicks, so the read-only state is checked again here.
			if(ReadOnly)
				return;
			switch (e.Button.Kind) 
			{
				case ButtonPredefines.Ellipsis :
					ChooseNewBizObject();
					break;
				case ButtonPredefines.Combo :
					SearchNewBizObject();
					break;
				case ButtonPredefines.Delete :			
					ResetLookUpValue();
					break;
			}
		}

		private void popupEdit_Closed(object sender, ClosedEventArgs e)
		{            
			// Only a normal close or close-by-key commits the picked value; any other close mode
			// discards it.
			if(e.CloseMode == PopupCloseMode.Normal || e.CloseMode == PopupCloseMode.CloseUpKey)
			{
                ReadNewValue(PlugInForm as IPlugInDataForm, MappingName);							
            }
		}

		private void popupEdit_Popup(object sender, System.EventArgs e)
		{
			// The popup container is filled again every time the dropdown opens.
			ShowChooseForm(this.popupCtrl);
		}

		private void popupEdit_KeyDown(object sender, KeyEventArgs e)
		{
            // Property must be bound here. SuppressKeyPress stops the key from also reaching the
            // text editor.
            if (e.KeyCode == Keys.Delete && !ReadOnly && Property.AllowEdit)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
                ResetLookUpValue();
            }
			if(e.KeyCode == Keys.F && e.Control && !e.Alt && !e.Shift && !ReadOnly && Property.AllowEdit)
			{
				e.SuppressKeyPress = true;
				e.Handled = true;
				SearchNewBizObject();
			}
            if (e.KeyCode == Keys.Space && !e.Control && !e.Alt && !e.Shift && !ReadOnly && Property.AllowEdit)
			{
				e.SuppressKeyPress = true;
				e.Handled = true;
				ChooseNewBizObject();
			}
		}

		private void ResetLookUpValue()
		{
			// In virtual mode the value is reset through ResetVirtualValue rather than by nulling
			// the bound property.
			if(VirtualMode)
				this.ResetVirtualValue();
			else 
				this.Property.SetNull();
        }
		
		protected virtual void SearchNewBizObject()
		{
            BizObject bo = null ;
            // A lookup property with its own candidate list limits the search to that list;
            // otherwise the search covers every object of ObjectType.
            if (Property is LookupFieldProperty && ((LookupFieldProperty)Property).LookupBizObjectList != null)
            {
                LookupFieldProperty lookupProp = Property as LookupFieldProperty;
                bo = SearchForm.ShowSearchDialog(ExtApplication, lookupProp.LookupBizObjectList);
            }
            else
            {
                bo = SearchForm.ShowSearchDialog(ExtApplication, ObjectType);
            }
			if(bo != null)
			{
                // Stores only the chosen record's Id. A cancelled search returns null and leaves
                // the property unchanged.
                Property.AsLongInt = bo[PropertyRole.ID].AsLongInt;

			}
		}


		private EditorButton GetSetNullButton()
		{
			// Index 2 is the Delete ("清空") button added in InitializeComponent.
			return popupEdit.Properties.Buttons[2];
		}

		public override void UpdateView()
		{
			base.UpdateView ();
			EditorButton btn = this.GetSetNullButton();
			// The clear button appears only when the property is bound, optional, editable and
			// currently has a value.
			bool btnEnabled = 
				this.Property != null 
				&& !this.Property.IsRequired 
				&& this.Property.AllowEdit
				&& !this.Property.IsNull;
			// Enabled and Visible are written only when either one differs from the computed
			// state.
			if(btnEnabled != btn.Enabled
				||btnEnabled != btn.Visible)
			{
				btn.Enabled = btn.Visible = btnEnabled;
			}
		}

		public override int FixedHeight
		{
			get{ return this.popupEdit.Height + 2;}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.popupEdit = new DevExpress.XtraEditors.PopupContainerEdit();
			this.popupCtrl = new DevExpress.XtraEditors.PopupContainerControl();
			((System.ComponentModel.ISupportInitialize)(this.picLock)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picEdited)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupCtrl)).BeginInit();
			this.SuspendLayout();
			// 
			// btnChoose
			// 
			this.btnChoose.Location = new System.Drawing.Point(214, 0);
			// 
			// popupEdit
			// 
			this.popupEdit.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right);
			this.popupEdit.Location = new System.Drawing.Point(0, 0);
			this.popupEdit.Name = "popupEdit";
			this.popupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											  new DevExpress.XtraEditors.Controls.EditorButton(),
																											  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
																											  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "清空")});
			this.popupEdit.Properties.PopupControl = this.popupCtrl;
			this.popupEdit.Properties.ReadOnly = true;
			this.popupEdit.Size = new System.Drawing.Size(208, 20);
			this.popupEdit.TabIndex = 0;
			this.popupEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.popupEdit_ButtonClick);
			this.popupEdit.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.popupEdit_Closed);
			this.popupEdit.Popup += new System.EventHandler(this.popupEdit_Popup);
			this.popupEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.popupEdit_KeyDown);
			// 
			// popupCtrl
			// 
			this.popupCtrl.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right);
			this.popupCtrl.Location = new System.Drawing.Point(10, 46);
			this.popupCtrl.Name = "popupCtrl";
			this.popupCtrl.Size = new System.Drawing.Size(229, 256);
			this.popupCtrl.TabIndex = 1;
			// 
			// OwnerEditCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.popupEdit);
			this.Controls.Add(this.popupCtrl);
			this.MinimumSize = new System.Drawing.Size(0, 23);
			this.Name = "OwnerEditCtrl";
			this.Size = new System.Drawing.Size(239, 23);
			this.Controls.SetChildIndex(this.picEdited, 0);
			this.Controls.SetChildIndex(this.picLock, 0);
			this.Controls.SetChildIndex(this.btnChoose, 0);
			this.Controls.SetChildIndex(this.popupCtrl, 0);
			this.Controls.SetChildIndex(this.popupEdit, 0);
			((System.ComponentModel.ISupportInitialize)(this.picLock)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picEdited)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupCtrl)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
