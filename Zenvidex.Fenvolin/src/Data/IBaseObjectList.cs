/*
 * COM-visible list contract exposing only the object type id.
 */
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data
{
	[ComVisible(true)]
	public interface IBaseObjectList
	{
		long ObjectTypeID
		{
			get;
		}
	}
}
