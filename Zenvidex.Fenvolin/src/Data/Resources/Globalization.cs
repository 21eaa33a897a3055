/*
 * Culture names the Application class reads.
 */
namespace Zenvidex.Fenvolin.Data
{
	internal static partial class Resources
	{
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
		internal class Globalization
		{
			private static global::System.Resources.ResourceManager resourceMan;

			private static global::System.Globalization.CultureInfo resourceCulture;

			internal static global::System.Resources.ResourceManager ResourceManager
			{
				get
				{
					if (object.ReferenceEquals(resourceMan, null))
						resourceMan = new global::System.Resources.ResourceManager("Zenvidex.Fenvolin.Data.Resources.Globalization", typeof(Globalization).Assembly);
					return resourceMan;
				}
			}

			internal static global::System.Globalization.CultureInfo Culture
			{
				get { return resourceCulture; }
				set { resourceCulture = value; }
			}

			internal static string Application_Culture_RU => ResourceManager.GetString("Application_Culture_RU", resourceCulture);
		}
	}
}
