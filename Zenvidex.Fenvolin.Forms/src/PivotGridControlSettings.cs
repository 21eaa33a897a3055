/*
 * Saves and restores whether a pivot grid shows row and column totals and grand totals. Each of
 * the four options is bound to a Boolean setting of the same name, and the settings dialog edits
 * it through that name.
 */
using System;
using Zenvidex.Fenvolin.Base;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	// 【类】 PivotGridControlSettingName
	// 【说明】 定义 PivotGridControl 的总计参数配置项常量名

	internal sealed class PivotGridControlSettingName
	{
		public PivotGridControlSettingName() { }
	}

	// 【类】 PivotGridControlSettings
	// 【说明】 用于保存/恢复 PivotGridControl 的总计参数设置

	internal sealed class PivotGridControlSettings : BaseDataControlSettings<PivotGridControl, PivotGridSettingsForm>
	{
		#region 构造函数和方法

		internal PivotGridControlSettings(IExtensibleApplication app, IPlugInDataViewForm ownerForm)
			: base(app, ownerForm) { }

		/// <summary>
		/// The base bindings run first, then one binding is added per option. Each setting name
		/// must equal the DataSource key used in PivotGridSettingsForm.BindControls, or that
		/// checkbox is not tied to the option.
		/// </summary>
		protected override void BindProperties()
		{
			base.BindProperties();

			// The options object is reached through a lambda, so DataControl.PivotGridOptions is
			// read each time the lambda is invoked, rather than once here.
			this.Bind(() => DataControl.PivotGridOptions, "ShowRowTotals").ToProperty(
				"ShowRowTotals", "PivotGridOptions.ShowRowTotals", PropertyType.Boolean, true);
			this.Bind(() => DataControl.PivotGridOptions, "ShowRowGrandTotals").ToProperty(
				"ShowRowGrandTotals", "PivotGridOptions.ShowRowGrandTotals", PropertyType.Boolean, true);

			this.Bind(() => DataControl.PivotGridOptions, "ShowColumnTotals").ToProperty(
				"ShowColumnTotals", "PivotGridOptions.ShowColumnTotals", PropertyType.Boolean, true);
			this.Bind(() => DataControl.PivotGridOptions, "ShowColumnGrandTotals").ToProperty(
				"ShowColumnGrandTotals", "PivotGridOptions.ShowColumnGrandTotals", PropertyType.Boolean, true);
		}

		#endregion
	}
}
