/*
 * COM-visible list property that offers its items both as an untyped ArrayList and as a
 * KeyValueList.
 */
using Zenvidex.Fenvolin.Tools;
using System.Collections;
using Zenvidex.Fenvolin.Data;
using System.Runtime.InteropServices;

namespace Zenvidex.Fenvolin.Data {
	[ComVisible(true)]
	[Guid("A46BB696-E572-4df9-B099-B9E64331B997")]
	/// <summary>
	/// Свойство - список
	/// </summary>
	public interface IValueListProperty {
		ArrayList Items {
			get;
		}

		KeyValueList KeyValueItems {
			get;
		}
	}
}
