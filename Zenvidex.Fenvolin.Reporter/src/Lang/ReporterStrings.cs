using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Zenvidex.Fenvolin.Reporter.Lang;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
[DebuggerNonUserCode]
internal class ReporterStrings
{
	private static ResourceManager resourceMan;

	private static CultureInfo resourceCulture;

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	internal static ResourceManager ResourceManager
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (resourceMan == null)
			{
				resourceMan = new ResourceManager("Zenvidex.Fenvolin.Reporter.Lang.ReporterStrings", typeof(ReporterStrings).Assembly);
			}
			return resourceMan;
		}
	}

	[EditorBrowsable(EditorBrowsableState.Advanced)]
	internal static CultureInfo Culture
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return resourceCulture;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set
		{
			resourceCulture = value;
		}
	}

	internal static string Fenvolin_Reporter_Err001 => ResourceManager.GetString("Fenvolin_Reporter_Err001", resourceCulture);

	internal static string Fenvolin_Reporter_Err002 => ResourceManager.GetString("Fenvolin_Reporter_Err002", resourceCulture);

	internal static string Fenvolin_Reporter_Err003 => ResourceManager.GetString("Fenvolin_Reporter_Err003", resourceCulture);

	internal static string Fenvolin_Reporter_Err004 => ResourceManager.GetString("Fenvolin_Reporter_Err004", resourceCulture);

	internal static string Fenvolin_Reporter_Err005 => ResourceManager.GetString("Fenvolin_Reporter_Err005", resourceCulture);

	internal static string Fenvolin_Reporter_Err006 => ResourceManager.GetString("Fenvolin_Reporter_Err006", resourceCulture);

	internal static string Fenvolin_Reporter_Err007 => ResourceManager.GetString("Fenvolin_Reporter_Err007", resourceCulture);

	internal static string Fenvolin_Reporter_Err008 => ResourceManager.GetString("Fenvolin_Reporter_Err008", resourceCulture);

	internal static string Fenvolin_Reporter_Err009 => ResourceManager.GetString("Fenvolin_Reporter_Err009", resourceCulture);

	internal static string Fenvolin_Reporter_Err010 => ResourceManager.GetString("Fenvolin_Reporter_Err010", resourceCulture);

	internal static string Fenvolin_Reporter_Err011 => ResourceManager.GetString("Fenvolin_Reporter_Err011", resourceCulture);

	internal static string Fenvolin_Reporter_Err012 => ResourceManager.GetString("Fenvolin_Reporter_Err012", resourceCulture);

	internal static string Fenvolin_Reporter_Err013 => ResourceManager.GetString("Fenvolin_Reporter_Err013", resourceCulture);

	internal static string Fenvolin_Reporter_Err014 => ResourceManager.GetString("Fenvolin_Reporter_Err014", resourceCulture);

	internal static string Fenvolin_Reporter_Err015 => ResourceManager.GetString("Fenvolin_Reporter_Err015", resourceCulture);

	internal static string Fenvolin_Reporter_Err016 => ResourceManager.GetString("Fenvolin_Reporter_Err016", resourceCulture);

	internal static string Fenvolin_Reporter_Err017 => ResourceManager.GetString("Fenvolin_Reporter_Err017", resourceCulture);

	internal static string Fenvolin_Reporter_Err018 => ResourceManager.GetString("Fenvolin_Reporter_Err018", resourceCulture);

	internal static string Fenvolin_Reporter_Err019 => ResourceManager.GetString("Fenvolin_Reporter_Err019", resourceCulture);

	internal static string Fenvolin_Reporter_Err020 => ResourceManager.GetString("Fenvolin_Reporter_Err020", resourceCulture);

	internal static string Fenvolin_Reporter_Err021 => ResourceManager.GetString("Fenvolin_Reporter_Err021", resourceCulture);

	internal static string Fenvolin_Reporter_Err022 => ResourceManager.GetString("Fenvolin_Reporter_Err022", resourceCulture);

	internal static string Fenvolin_Reporter_Err023 => ResourceManager.GetString("Fenvolin_Reporter_Err023", resourceCulture);

	internal static string Fenvolin_Reporter_Err024 => ResourceManager.GetString("Fenvolin_Reporter_Err024", resourceCulture);

	internal static string Fenvolin_Reporter_Err025 => ResourceManager.GetString("Fenvolin_Reporter_Err025", resourceCulture);

	internal static string Fenvolin_Reporter_Err026 => ResourceManager.GetString("Fenvolin_Reporter_Err026", resourceCulture);

	internal static string Fenvolin_Reporter_Err027 => ResourceManager.GetString("Fenvolin_Reporter_Err027", resourceCulture);

	internal static string Fenvolin_Reporter_Err028 => ResourceManager.GetString("Fenvolin_Reporter_Err028", resourceCulture);

	internal static string Fenvolin_Reporter_Err029 => ResourceManager.GetString("Fenvolin_Reporter_Err029", resourceCulture);

	internal static string Fenvolin_Reporter_Err030 => ResourceManager.GetString("Fenvolin_Reporter_Err030", resourceCulture);

	internal static string Fenvolin_Reporter_Err031 => ResourceManager.GetString("Fenvolin_Reporter_Err031", resourceCulture);

	internal static string Fenvolin_Reporter_Err032 => ResourceManager.GetString("Fenvolin_Reporter_Err032", resourceCulture);

	internal static string Fenvolin_Reporter_Err033 => ResourceManager.GetString("Fenvolin_Reporter_Err033", resourceCulture);

	internal static string Fenvolin_Reporter_Err034 => ResourceManager.GetString("Fenvolin_Reporter_Err034", resourceCulture);

	internal static string Fenvolin_Reporter_Err035 => ResourceManager.GetString("Fenvolin_Reporter_Err035", resourceCulture);

	internal static string Fenvolin_Reporter_Err036 => ResourceManager.GetString("Fenvolin_Reporter_Err036", resourceCulture);

	internal static string Fenvolin_Reporter_Txt001 => ResourceManager.GetString("Fenvolin_Reporter_Txt001", resourceCulture);

	internal static string Fenvolin_Reporter_Txt002 => ResourceManager.GetString("Fenvolin_Reporter_Txt002", resourceCulture);

	internal static string Fenvolin_Reporter_Txt003 => ResourceManager.GetString("Fenvolin_Reporter_Txt003", resourceCulture);

	internal static string Fenvolin_Reporter_Txt004 => ResourceManager.GetString("Fenvolin_Reporter_Txt004", resourceCulture);

	internal static string Fenvolin_Reporter_Txt005 => ResourceManager.GetString("Fenvolin_Reporter_Txt005", resourceCulture);

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal ReporterStrings()
	{
	}
}
