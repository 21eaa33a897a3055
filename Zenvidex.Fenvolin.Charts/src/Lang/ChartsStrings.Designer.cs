namespace Zenvidex.Fenvolin.Charts.Lang
{
	using System.Globalization;
	using System.Resources;

	[System.Diagnostics.DebuggerNonUserCodeAttribute]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
	internal class ChartsStrings
	{
		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		internal ChartsStrings()
		{
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new global::System.Resources.ResourceManager("Zenvidex.Fenvolin.Charts.Lang.ChartsStrings", typeof(ChartsStrings).Assembly);
				}
				return resourceMan;
			}
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static string Fenvolin_Charts_GanttChartForm_ShowLabel
		{
			get
			{
				return ResourceManager.GetString("Fenvolin_Charts_GanttChartForm_ShowLabel", resourceCulture);
			}
		}
	}
}
