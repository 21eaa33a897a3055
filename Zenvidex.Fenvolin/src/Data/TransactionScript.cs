/*
 * Base class for transaction scripts. It holds the Application a script runs in and gives
 * defaults: Prepare, Cancel and Dispose do nothing, and WithReadLock is false. A subclass
 * therefore only has to implement Execute and override the rest when it needs them.
 */
using System;

namespace Zenvidex.Fenvolin.Data
{
    /// <summary>
    /// Базовый класс скрипта транзакции.
    /// </summary>
    public abstract class TransactionScript: ITransactionScript, IDisposable
    {
        /// <summary>
        /// Set once in the constructor and never replaced, so DataApp always returns the instance
        /// passed in.
        /// </summary>
        private readonly Application _dataApp;

        /// <summary>
        /// Конструктор базового класса сценария транзакции.
        /// </summary>
        /// <param name="dataApp">Приложение, в котором выполняется скрипт.</param>
        protected TransactionScript(Application dataApp) { _dataApp = dataApp; }

        /// <summary>
        /// Приложение, в котором выполняется скрипт.
        /// </summary>
        public Application DataApp { get { return _dataApp; } }

        /// <summary>
        /// Подготавливает скрипт к выполнению.
        /// </summary>
        public virtual void Prepare()
        {
        }

        /// <summary>
        /// Признак выполнения транзакции с блокировкой на чтение. По умолчанию <c>False</c>.
        /// </summary>
        public virtual bool WithReadLock { get { return false; } }

        /// <summary>
        /// Отменить выполнение тразакции вручную.
        /// </summary>
        public virtual void Cancel() { }

        #region IDisposable Members
        /// <summary>
        /// Освобождение ресурсов, используемых классом.
        /// </summary>
        public virtual void Dispose() { }
        #endregion

        /// <summary>
        /// Выполнить транзакцию.
        /// </summary>
        public abstract void Execute();
    }
}
