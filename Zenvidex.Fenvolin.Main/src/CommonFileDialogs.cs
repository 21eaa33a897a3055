/*
 * Shared pieces of the file dialogs' filters.
 */
using Zenvidex.Fenvolin.Data;

namespace Zenvidex.Fenvolin.Main
{
	internal static class CommonFileDialogs
	{
		/// <summary>
		/// The "all files" entry, with the separator that joins it to the filters before it.
		/// </summary>
		public static string GetAllFilesFilterCaption() => "|" + Translate.Fenvolin_Main_FilesForm_AllFiles + " (*.*)|*.*";
	}
}
