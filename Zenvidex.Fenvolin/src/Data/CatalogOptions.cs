/*
 * Bit flags for catalog requests; Recursive (1) and FolderFields (2) combine, so 3 asks for both.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Zenvidex.Fenvolin.Data
{
	[Flags]
	[Guid("6FDE19D8-36EB-4a9d-8DE2-715A0209FAA2")]
	[ComVisible(true)]
	public enum CatalogOptions
	{
		None = 0,
		Recursive = 1,
		FolderFields = 2,
		// Options the object and report forms ask for.
		AttributeFilter = 4,
		DataAssign = 8,
		CompanyAllowed = 16
	}
}
