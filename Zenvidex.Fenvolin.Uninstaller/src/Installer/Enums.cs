/*
 * Defines the value sets shared by the wizard contracts. DialogButtons and Shortcut are bit flags
 * whose members can be combined, while every other enum holds exactly one value.
 */
using System;

namespace Zenvidex.Fenvolin.Installer
{
	public enum ClientLicenseType
	{
		Local = 0,
		Cloud = 1
	}

	public enum DatabaseAction
	{
		Create = 0,
		Upgrade = 1
	}

	/// <summary>
	/// Each value is a power of two, so Next | Back | Cancel equals 7 and each button can be tested
	/// on its own.
	/// </summary>
	[Flags]
	public enum DialogButtons
	{
		None = 0,
		Next = 1,
		Back = 2,
		Cancel = 4,
		Finish = 8,
		Close = 16
	}

	/// <summary>
	/// Cancel is 0, so an unset ExecuteResult reads as Cancel.
	/// </summary>
	public enum ExecuteResult
	{
		Cancel = 0,
		Back = 1,
		Next = 2,
		Error = 3,
		Finish = 4,
		Start = 5
	}

	public enum FeatureAction
	{
		None = 0,
		Install = 1,
		Remove = 2,
		Repair = 3
	}

	public enum FeatureStatus
	{
		Undefined = 0,
		Preparing = 1,
		Installing = 2,
		Installed = 3,
		Failed = 4,
		Uninstalling = 5,
		Uninstalled = 6
	}

	public enum Language
	{
		English = 0,
		Russian = 1
	}

	[Flags]
	public enum Shortcut
	{
		None = 0,
		Desktop = 1,
		StartMenu = 2,
		QuickLaunch = 4,
		Tile = 8
	}

	internal enum SpecialFolderId
	{
		UserPrograms = 2,
		CommonPrograms = 23,
		UserDesktop = 16,
		CommonDesktop = 25
	}
}
