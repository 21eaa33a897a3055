/*
 * Messages and SQL statements of the data layer, read by name.
 */
namespace Zenvidex.Fenvolin.Data.Properties
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
					resourceMan = new global::System.Resources.ResourceManager("Zenvidex.Fenvolin.Data.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		internal static global::System.Globalization.CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		internal static string Error_AddFolderByRootSelected => ResourceManager.GetString("Error_AddFolderByRootSelected", resourceCulture);

		internal static string UnknownHost => ResourceManager.GetString("UnknownHost", resourceCulture);

		internal static string UnknownDatabase => ResourceManager.GetString("UnknownDatabase", resourceCulture);

		internal static string UnknownSqlServerInstance => ResourceManager.GetString("UnknownSqlServerInstance", resourceCulture);

		internal static string AlterTrustworthyOnLicense => ResourceManager.GetString("AlterTrustworthyOnLicense", resourceCulture);

		internal static string CheckLicenseSerialNumber => ResourceManager.GetString("CheckLicenseSerialNumber", resourceCulture);
	}

	/// <summary>
	/// Reads a string of these resources by its name; a name with no entry gives null.
	/// </summary>
	internal static class ResourceLoader
	{
		internal static string LoadString(string name) => Resources.ResourceManager.GetString(name, Resources.Culture);
	}
}
