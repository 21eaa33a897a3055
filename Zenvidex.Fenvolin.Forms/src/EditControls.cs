/*
 * Sends cut, copy, paste, delete and select-all for any control to the first clipboard handler
 * that applies, and reports whether each action is possible now. The handler list is searched in
 * order under a reader-writer lock. If nothing matches, a reflection-based handler is built for
 * the control's type, added, and the list is sorted again. Types that cannot be handled are
 * recorded, so later lookups for them end after the handler search.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;

namespace Zenvidex.Fenvolin.Forms;

internal static class EditControls {
	/// <summary>
	/// Used as a concurrent set, because the byte values are never read. A type found here gets no
	/// reflection handler when no handler in the list applies to it, and types the reflection
	/// handler cannot serve are added at run time. The check is by exact type.
	/// </summary>
	private static readonly ConcurrentDictionary<Type, byte> _notSupportedClipboard
		= new ConcurrentDictionary<Type, byte> {
			[typeof(RichTextBox)] = 0,
			[typeof(MaskedTextBox)] = 0,
			[typeof(System.Windows.Forms.TextBox)] = 0,
			[typeof(TextBoxBase)] = 0,
			[typeof(MemoEdit)] = 0,
			[typeof(RichTextBoxMaskBox)] = 0,
			[typeof(RichEditControl)] = 0,
			[typeof(MemoExEdit)] = 0,
			[typeof(ContentContainer)] = 0,
			[typeof(DevExpress.XtraEditors.PopupContainerControl)] = 0
		};

	/// <summary>
	/// Cut needs handler support and a non-empty selection; copy below needs only the selection.
	/// </summary>
	internal static bool CanCut(Control ctrl) => ExecuteCanCheck(ctrl, h => h.SupportsCut && !String.IsNullOrEmpty(h.GetSelectedText(ctrl)));
	internal static bool CanCopy(Control ctrl) => ExecuteCanCheck(ctrl, h => !String.IsNullOrEmpty(h.GetSelectedText(ctrl)));
	/// <summary>
	/// Paste depends on the system clipboard holding text, not on the control's own content.
	/// </summary>
	internal static bool CanPaste(Control ctrl) => ExecuteCanCheck(ctrl, h => h.SupportsPaste && Clipboard.ContainsText());
	internal static bool CanDelete(Control ctrl) => ExecuteCanCheck(ctrl, h => h.SupportsDelete && !String.IsNullOrEmpty(h.GetSelectedText(ctrl)));
	internal static bool CanSelectAll(Control ctrl) => ExecuteCanCheck(ctrl, h => h.HasText(ctrl));

	internal static void DoCut(Control ctrl) => ExecuteClipboardAction(ctrl, (handler, c) => handler.Cut(c));
	internal static void DoCopy(Control ctrl) => ExecuteClipboardAction(ctrl, (handler, c) => handler.Copy(c));
	internal static void DoPaste(Control ctrl) => ExecuteClipboardAction(ctrl, (handler, c) => handler.Paste(c));
	internal static void DoDelete(Control ctrl) => ExecuteClipboardAction(ctrl, (handler, c) => handler.Delete(c));
	/// <summary>
	/// Unlike the Do methods above, select-all skips the Enabled check and returns whether a
	/// handler was found.
	/// </summary>
	internal static bool DoSelectAll(Control ctrl) => ExecuteAction(ctrl, h => { h.SelectAll(ctrl); return true; });

	private static bool ExecuteCanCheck(Control ctrl, Func<ITextControlClipboardHandler, bool> check) => ExecuteFunc(ctrl, check, checkEnabled: true);
	private static bool ExecuteAction(Control ctrl, Func<ITextControlClipboardHandler, bool> action) => ExecuteFunc(ctrl, action, checkEnabled: false);

	private static readonly ReaderWriterLockSlim _handlersLock = new ReaderWriterLockSlim();
	/// <summary>
	/// Lookup takes the first applicable handler, so the order matters; the list is sorted in the
	/// static constructor and after every addition.
	/// </summary>
	private static readonly List<ITextControlClipboardHandler> _handlers = new List<ITextControlClipboardHandler> {
		new RichEditClipboardHandler(),
		new TextBoxMaskBoxClipboardHandler(),
		new TextEditClipboardHandler(),
		new TextBoxBaseClipboardHandler(),
		new HyperLinkEditClipboardHandler()
	};
	static EditControls() => SortHandlersByInheritance();

	private static string SelectedText(Control ctrl) => ExecuteFunc(ctrl, h => h.GetSelectedText(ctrl));

	/// <summary>
	/// The search first holds only a read lock, so concurrent lookups do not block each other. That
	/// lock is released before the reflection fallback, which takes its own locks.
	/// </summary>
	private static bool TryFindHandler(Control control, out ITextControlClipboardHandler handler) {
		Type controlType = control.GetType();
		_handlersLock.EnterReadLock();
		try {
			if(TryFindHandlerNoLock(control, out handler))
				return true;
		} finally {
			_handlersLock.ExitReadLock();
		}
		if(_notSupportedClipboard.ContainsKey(controlType))
			return false;
		return TryCreateReflectionHandlerWithLock(control, controlType, out handler);
	}
	/// <summary>
	/// Only one thread at a time can hold the upgradeable lock, so the search is repeated in case
	/// another thread added a handler in between. The write lock is needed to add to the list and
	/// re-sort it.
	/// </summary>
	private static bool TryCreateReflectionHandlerWithLock(Control control, Type controlType, out ITextControlClipboardHandler handler) {
		handler = null;
		_handlersLock.EnterUpgradeableReadLock();
		try {
			if(TryFindHandlerNoLock(control, out handler))
				return true;
			if(!ReflectionClipboardHandler.CanHandle(controlType)) {
				_notSupportedClipboard.TryAdd(controlType, 0);
				return false;
			}
			_handlersLock.EnterWriteLock();
			try {
				handler = new ReflectionClipboardHandler(controlType);
				_handlers.Add(handler);
				SortHandlersByInheritance();
				return true;
			} finally {
				_handlersLock.ExitWriteLock();
			}
		} finally {
			_handlersLock.ExitUpgradeableReadLock();
		}
	}
	private static bool TryFindHandlerNoLock(Control control, out ITextControlClipboardHandler handler) {
		foreach(var h in _handlers) {
			if(h.IsApplicable(control)) {
				handler = h;
				return true;
			}
		}
		handler = null;
		return false;
	}
	
	/// <summary>
	/// A handler that applies to another handler's target type is placed after it, so the narrower
	/// one is found first by the in-order search. Unrelated pairs compare as equal.
	/// </summary>
	private static void SortHandlersByInheritance() => _handlers.Sort((a, b) => a.IsApplicable(b.TargetType) ? 1 : (b.IsApplicable(a.TargetType) ? -1 : 0));

	/// <summary>
	/// Returns default(T), which is false or null, for a null control, for a disabled control when
	/// checkEnabled is set, or when no handler fits.
	/// </summary>
	private static T ExecuteFunc<T>(Control ctrl, Func<ITextControlClipboardHandler, T> func, bool checkEnabled = false) {
		if(ctrl == null) return default(T);
		if(checkEnabled && !ctrl.Enabled) return default(T);
		ITextControlClipboardHandler handler;
		if(TryFindHandler(ctrl, out handler))
			return func(handler);
		return default(T);
	}

	private static void ExecuteClipboardAction(Control ctrl, Action<ITextControlClipboardHandler, Control> action) {
		if(ctrl == null || !ctrl.Enabled) return;
		ITextControlClipboardHandler handler;
		if(TryFindHandler(ctrl, out handler)) {
			action(handler, ctrl);
			return;
		}
		Type controlType = ctrl.GetType();
		if(_notSupportedClipboard.ContainsKey(controlType)) return;
		ITextControlClipboardHandler reflectionHandler;
		if(TryCreateReflectionHandlerWithLock(ctrl, controlType, out reflectionHandler) && reflectionHandler != null)
			action(reflectionHandler, ctrl);
	}
}
