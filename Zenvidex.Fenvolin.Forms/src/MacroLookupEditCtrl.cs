using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{

	/// <summary>
	/// 通过供给目录码ID，提供目录码管理窗体的代理类。
	/// </summary>  
	public class MacroLookupEditCtrl: LookupEditCtrl
	{
		private readonly StringCollection _availableTypes;
#if !DESIGNER_VER
		private System.ComponentModel.IContainer components;
#endif

        public MacroLookupEditCtrl()
		{
			_availableTypes = new StringCollection();

#if !DESIGNER_VER
			InitializeComponent();
#endif
			
			if (this.DesignMode)
			{
				return;
			}

            // 设置缺省管理窗体。
            if (CommonRepository.MacrosForm != null)
            {
                this.LookupFormType = CommonRepository.MacrosForm.ToString();
            }
		}
		
		internal void SetDataSource(Type dataSourceType)
		{
			this._availableTypes.Clear();

			Type type = dataSourceType;
			this._availableTypes.Add(type.FullName);
			
			while (type.BaseType != typeof(object))
			{
                if (!type.BaseType.IsGenericType)
                {
                    this._availableTypes.Add(type.BaseType.FullName);
                }
				type = type.BaseType;
			}
		}
		
		protected override void PrepareFormParams(IPlugInFormParams formParams)
		{
			base.PrepareFormParams(formParams);
			
            formParams["AvailableTypes"].Value = _availableTypes;
		}

		#region 资源处理
		/// <summary>
		/// 释放所有使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			components = new System.ComponentModel.Container();
		}
		#endregion
		#endregion
	}
}
