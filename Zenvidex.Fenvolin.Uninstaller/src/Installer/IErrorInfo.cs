/*
 * Pairs an exception with a free-text comment about it.
 */
using System;

namespace Zenvidex.Fenvolin.Installer
{
	public interface IErrorInfo
	{
		Exception Exception { get; set; }

		string Comment { get; set; }
	}
}
