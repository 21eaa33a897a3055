/*
 * Parameter types a macro procedure may declare (see MacroProcedureScaner). A data package is the
 * object or list a form hands to ExecuteMacro; Database and MacroContext are matched by type only.
 */
namespace Zenvidex.Fenvolin.Data
{
	public interface IDataPackage2
	{
	}

	public abstract class Database
	{
	}

	public sealed class MacroContext
	{
		private MacroContext() { }
	}
}
