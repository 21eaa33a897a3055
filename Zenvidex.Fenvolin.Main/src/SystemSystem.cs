/*
 * Picks where a caller's object types come from: either the list of linkable types or the types of
 * one folder.
 */
using Zenvidex.Fenvolin.Data;
using Zenvidex.Fenvolin.QB;
using Zenvidex.Fenvolin;

namespace Zenvidex.Fenvolin.Main
{
	public class SystemSystem
	{		

		/// <summary>获取可以关联的对象类型(表单类型)。</summary>
        /// <param name="app">参数：app。</param>
        /// <param name="folderId">参数：folderId。</param>
        /// <param name="recursive">参数：recursive。</param>
		/// <param name="canLinkOnly">参数：canLinkOnly。</param>
        /// <returns><c>BizObjectList</c>。</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static BizObjectList ObjectTypesCanLink(Application app, long folderId, bool recursive, bool canLinkOnly)
	    {
	       // When canLinkOnly is true, folderId and recursive are ignored. A new LinkedObjectTypes
	       // with no owner is returned, holding every type with CanLink true.
	       if(canLinkOnly)
	        {
		       return new LinkedObjectTypes(app,null);
	        }else
	        {		
		        // Otherwise recursive chooses between CatalogOptions.Recursive and Normal. For
		        // example, folderId 12 with recursive false asks for folder 12 with Normal
		        // options.
		        return app.General.ObjectTypes(folderId, recursive ? CatalogOptions.Recursive : CatalogOptions.None);
	        }
        }
	}
}
