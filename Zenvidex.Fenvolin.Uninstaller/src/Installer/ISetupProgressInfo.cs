/*
 * Progress state: text, description, position against a maximum, and a cancel flag.
 */
namespace Zenvidex.Fenvolin.Installer
{
	internal interface ISetupProgressInfo
	{
		string Text { get; set; }

		string Description { get; set; }

		int Position { get; set; }

		int Maximum { get; set; }

		bool Cancel { get; set; }
	}
}
