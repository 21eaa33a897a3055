/*
 * Exposes a property value read and written as a TimeSpan.
 */
namespace Zenvidex.Fenvolin.Data {
	using System;
	using Tools;

	public interface IDurationProperty {
		TimeSpan AsTimeSpan { get; set; }
	}
}
