/*
 * IUIThreadContext runs an Action through Invoke. ITransactionScript is a unit of work with
 * Execute and Cancel, and WithReadLock says whether it runs under a read lock.
 */
using Zenvidex.Fenvolin.Data;
using System;

namespace Zenvidex.Fenvolin.Data {
	public interface IUIThreadContext {
		void	Invoke (Action action);
	}

	/// <summary>
	/// Сценарий транзакции
	/// </summary>
	public interface ITransactionScript {

		/// <summary>
		/// Блокировать доступ к данный в течение выполнения сценария
		/// </summary>
		bool	WithReadLock { get; }

		/// <summary>
		/// Выполнить сценарий
		/// </summary>
		void	Execute ();

		/// <summary>
		/// Отменить действия выполненные в сценарии
		/// </summary>
		void	Cancel ();
	}
}
