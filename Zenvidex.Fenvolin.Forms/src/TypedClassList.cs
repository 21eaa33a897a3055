/*
 * Hides ArrayList's indexer so reads return entries already cast to ItemClass.
 */
using System.Collections;

namespace Zenvidex.Fenvolin.Forms
{
	public class TypedClassList<ItemClass> : System.Collections.ArrayList
	{
		new public ItemClass this[int index] {
			// Add accepts any object, so a wrongly typed entry throws here.
			get { return (ItemClass)base[index]; }
		}
	}
}
