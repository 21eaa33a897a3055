/*
 * Messages of the report objects.
 */
namespace Zenvidex.Fenvolin.Data
{
	internal static partial class Resources
	{
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
		internal class Captions
		{
			private static global::System.Resources.ResourceManager resourceMan;

			private static global::System.Globalization.CultureInfo resourceCulture;

			internal static global::System.Resources.ResourceManager ResourceManager
			{
				get
				{
					if (object.ReferenceEquals(resourceMan, null))
						resourceMan = new global::System.Resources.ResourceManager("Zenvidex.Fenvolin.Data.Resources.Captions", typeof(Captions).Assembly);
					return resourceMan;
				}
			}

			internal static global::System.Globalization.CultureInfo Culture
			{
				get { return resourceCulture; }
				set { resourceCulture = value; }
			}

			internal static string NO_ASSOCIATE_EXCEL_TEMPLATE => ResourceManager.GetString("NO_ASSOCIATE_EXCEL_TEMPLATE", resourceCulture);

			internal static string REPORT_TEMPLATE_REQUIED_DATA => ResourceManager.GetString("REPORT_TEMPLATE_REQUIED_DATA", resourceCulture);
		}
	}
}
