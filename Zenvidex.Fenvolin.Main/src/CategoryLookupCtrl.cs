/*
 * Looks up categories and changes its lookup form according to ObjectTypeID. A positive ID selects
 * TypeLookupForm; zero or a negative ID selects CategoryLookupForm. Whatever ID is current is
 * passed to the lookup form in its parameters.
 */
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.Forms;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zenvidex.Fenvolin.Main
{
    [ObjectType(SystemObjectTypes.Categories)]
    public class CategoryLookupCtrl : LookupEditCtrl
    {
        #region  设计器支持成员
        private System.ComponentModel.IContainer components = null;
        private long _objectTypeID;
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
		#endregion 
		public CategoryLookupCtrl()
		{
            // Starts at -2 so that InitializeLookup's assignment of -1 differs from it. The setter
            // therefore runs and sets CategoryLookupForm as the lookup form.
            _objectTypeID = -2;
			InitializeComponent();
		}

        protected override void InitializeLookup()
        {
            base.InitializeLookup();

            ObjectTypeID = -1;
        }

        internal long ObjectTypeID {
            get { return _objectTypeID; }
			set
			{
				// Assigning the current value again returns early and leaves LookupFormType
				// unchanged.
				if (_objectTypeID == value)
                {
                    return;
                }
				_objectTypeID = value;
                LookupFormType = "";
                LookupFormType = _objectTypeID > 0 ? typeof(ObjectTypesForm).ToString() : typeof(CategoriesForm).ToString();
            }
        }

        protected override void PrepareFormParams(IPlugInFormParams formParams)
        {
            base.PrepareFormParams(formParams);

            // The current ID goes into the lookup form's parameters under ObjectTypeID. This
            // happens whichever form type was chosen.
            formParams["ObjectTypeID"].AsLongInt = _objectTypeID;

        }
	}
}
