/*
 * Raised by StartupParameters.Parse for a command-line argument it cannot read: a parameter that is
 * too short or lacks the '-' or '/' prefix, or a switch name it does not know.
 */
using System;
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Forms
{
	public class BadCommandLineParameterException : ApplicationException
	{
		public BadCommandLineParameterException(string parameter)
			: base(string.Format(new TranslateHelper(LangId.BadCommandLineParameter, true, "Bad command line parameter: {0}").Value, parameter))
		{
		}
	}

	public class BadCommandLineSwitchException : ApplicationException
	{
		public BadCommandLineSwitchException(string paramSwitch)
			: base(string.Format(new TranslateHelper(LangId.BadCommandLineSwitch, true, "Bad command line switch: {0}").Value, paramSwitch))
		{
		}
	}
}
