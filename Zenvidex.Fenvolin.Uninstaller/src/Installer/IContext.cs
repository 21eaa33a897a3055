/*
 * Wizard-wide state: silent mode, the licence file and whether it was accepted, the language, the
 * product name and the last error. Initialize takes an argument array.
 */
using System;

namespace Zenvidex.Fenvolin.Installer
{
	public interface IContext
	{
		bool SilentMode { get; }

		string LicenseFile { get; }

		bool AcceptLicense { get; set; }

		Exception LastError { get; set; }

		void Initialize(string[] args);

		Language Language { get; set; }

		string ProductName { get; }
	}
}
