using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
namespace Zenvidex.Fenvolin.Uninstaller.Properties;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[DebuggerNonUserCode]
internal class Resources
{
	private static System.Resources.ResourceManager resourceMan;

	private static CultureInfo resourceCulture;

	internal Resources()
	{
	}

	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	internal static System.Resources.ResourceManager ResourceManager
	{
		get
		{
			if (resourceMan == null)
			{
				System.Resources.ResourceManager resourceManager = new global::System.Resources.ResourceManager("Zenvidex.Fenvolin.Uninstaller.Properties.Resources", typeof(Resources).Assembly);
				resourceMan = resourceManager;
			}
			return resourceMan;
		}
	}

	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	internal static CultureInfo Culture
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

	internal static global::System.Drawing.Bitmap InstallerBackground => (global::System.Drawing.Bitmap)ResourceManager.GetObject("InstallerBackground", resourceCulture);

	internal static global::System.Drawing.Bitmap Fenvolin_Setup_Title => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Fenvolin_Setup_Title", resourceCulture);
}
