/*
 * Application event kinds: connection lifecycle, settings changes, query execution, or custom.
 */
namespace Zenvidex.Fenvolin.Data
{
	public enum AppEventType
	{
		Custom,
		Connecting,
		Connected,
		Disconnecting,
		Disconnected,
		ChangeSettings,
		ExecutingQuery,
		// Transaction stages the main window shows in its status bar.
		StartTransaction,
		CommitTransaction,
		CancelTransaction
	}
}
