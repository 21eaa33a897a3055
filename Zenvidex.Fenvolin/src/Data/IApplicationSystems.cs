/*
 * Dual COM interface returning the subsystems, with DispIds from the 4097 block of DispIdConst;
 * Macro takes 4103, the IApplicationSystemsScripts slot.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("A0B5204B-3B52-4a09-AE93-99786F428CD5")]
	[ComVisible(true)]
	public interface IApplicationSystems
	{
		[DispId(4098)]
		IGeneralSystem General
		{
			get;
		}

		[DispId(4100)]
		ISecuritySystem Security
		{
			get;
		}

		[DispId(4102)]
		IWorkflowSystem Workflow
		{
			get;
		}

		[DispId(4103)]
		IMacroSystem Macro
		{
			get;
		}

		[DispId(4105)]
		IInventorySystem Inventory
		{
			get;
		}

		/// <summary>
		/// Reports is declared after Inventory but keeps the lower id 4104.
		/// </summary>
		[DispId(4104)]
		IReportSystem Reports
		{
			get;
		}
	}
}
