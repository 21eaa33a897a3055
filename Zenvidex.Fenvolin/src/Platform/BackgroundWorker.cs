/*
 * Runs an asynchronous loop supplied by a subclass on a thread-pool task, and tracks it through a
 * Stopped, Running and Paused status. Every status change goes through _status.Update with a
 * function from the current status to the next one: HandleStart, HandlePause and HandleResume for
 * the public methods, and an inline function for Stop. Start creates the cancellation source and
 * the task, Stop detaches them, cancels the source and waits for the task, and Dispose ends in
 * Stop. Subclasses implement ProcessLoop and can use Logger; each step is written to both the
 * console and the logger.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Zenvidex.Fenvolin.Tools;

namespace Zenvidex.Fenvolin.Platform
{
    public abstract class BackgroundWorker : IBackgroundWorker, IDisposable
    {
        private readonly string _workerName;
        protected readonly ILogger Logger;
        /// <summary>
        /// _cts and _backgroundTask are set together in HandleStart and cleared together in Stop,
        /// so both are null before the first Start and after every Stop.
        /// </summary>
        private CancellationTokenSource _cts;
        private Task _backgroundTask;
        /// <summary>
        /// Starts as Stopped, and the shown code changes it only through Update, never by direct
        /// assignment.
        /// </summary>
        private readonly Volatile<WorkerStatus> _status;
        private bool _disposed;

        public WorkerStatus Status
        {
            get { return _status.Value; }
        }

        protected BackgroundWorker(string workerName, ILogger logger)
        {
            _status = new Volatile<WorkerStatus>(WorkerStatus.Stopped);
            _workerName = workerName;
            Logger = logger;
        }

        /// <summary>
        /// Throws InvalidOperationException when the status is Running or Paused. HandleStart logs
        /// that exception, this catch logs it again, and it is then rethrown unchanged.
        /// </summary>
        public void Start()
        {
            Console.WriteLine("保存线程状态到" + _workerName);
            try
            {
                Logger.Info("开启线程" + _workerName + "更新");
            Console.WriteLine("开启线程." + _workerName);
            _status.Update(HandleStart);
            Console.WriteLine("修改线程的状态");
            Logger.Info("开启线程" + _workerName + "成功");
            }
            catch (Exception ex)
            {
                Console.WriteLine("WCU 开启线程异常: " + ex.Message);
                Logger.Error("开启线程" + _workerName + "开启异常", ex);
                throw;
            }
        }
        public void Stop()
        {
            // These locals carry the old source and task out of the update function, so the cancel
            // and the wait can run after Update has returned.
            CancellationTokenSource ctsToCancel = null;
            Task taskToWait = null;

            _status.Update(s =>
            {
                // A Stop on an already stopped worker changes nothing and returns, which lets
                // Dispose call Stop without checking first.
                if (s == WorkerStatus.Stopped)
                {
                    // 如果已经停止，则不做任何操作
                    return s;
                }

                ctsToCancel = _cts;
                taskToWait = _backgroundTask;
                // The fields are cleared inside the update so that a later Start begins from null
                // fields. By the time the cancel and the wait below run, Status already reads
                // Stopped.
                _cts = null;
                _backgroundTask = null;

                Logger.Info("中断线程" + _workerName + "更新");
                return WorkerStatus.Stopped;
            });

            if (ctsToCancel != null)
            {
                ctsToCancel.Cancel();
                if (taskToWait != null)
                {
                    try
                    {
                        // Blocks the caller until ProcessLoop returns. A task that ended as
                        // canceled surfaces here as an AggregateException holding
                        // TaskCanceledException, and that case is swallowed.
                        taskToWait.Wait(); //等待任务被正常取消，然后结束
                    }
                    catch (AggregateException ex)
                    {
                        foreach (Exception e in ex.InnerExceptions)
                        {
                            // If any inner exception is of another kind, including a fault
                            // rethrown by the task body, the whole AggregateException is rethrown
                            // to the caller of Stop.
                            if (!(e is TaskCanceledException))
                            {
                                ctsToCancel.Dispose();
                                throw;
                            }
                        }
                    }
                }
                ctsToCancel.Dispose();
            }
        }

        public void Pause()
        {
            // Only the status changes here and the token is not cancelled, so a running
            // ProcessLoop learns of the pause only by reading Status.
            _status.Update(HandlePause);
        }

        public void Resume()
        {
            _status.Update(HandleResume);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Receives the token of the current run. The run ends when this returns or throws, and
        /// Status is not changed when that happens: it stays Running or Paused until Stop.
        /// </summary>
        protected abstract Task ProcessLoop(CancellationToken token);

        protected virtual void Dispose(bool disposing)
        {
            // A repeated Dispose returns here without calling Stop again.
            if (_disposed) return;

            // Stop runs only for an explicit Dispose; Dispose(false) only marks the object as
            // disposed.
            if (disposing)
            {
                Stop();
            }

            _disposed = true;
        }

        private WorkerStatus HandleStart(WorkerStatus state)
        {
            Console.WriteLine(string.Format("当前状态 {0}", state));
            Logger.Info(string.Format("{0} 线程开启，当前状态 {1}", _workerName, state));
            // Start is accepted only from Stopped. From Running or Paused it throws before any
            // source or task is created, so the current run is left untouched.
            if (state != WorkerStatus.Stopped)
            {
                Console.WriteLine(string.Format("无法启动:.{0}", state));
                var exception = new InvalidOperationException(string.Format("处理线程 {0} 启动异常，当前状态为 {1}", _workerName, state));
                Logger.Error(string.Format("处理线程 {0} 启动异常，当前状态为 {1}", _workerName, state), exception);
                throw exception;
            }
            
            Console.WriteLine("保存线程版本到");
            Logger.Info("保存线程" + _workerName+"的版本到变量");
            var cancellationTokenSource = new CancellationTokenSource();
            // The source is also kept in a local, so the task body uses this run's token even
            // after Stop clears _cts.
            _cts = cancellationTokenSource;
            
            Logger.Info("保存线程" + _workerName + "版本");
            Console.WriteLine("开启线程................");
            // The task is created with the same token, so if Stop cancels before the task begins,
            // the task ends Canceled without ProcessLoop ever running.
            Logger.Info("开启线程" + _workerName + "执行功能");
            //执行子线程
            _backgroundTask = Task.Run(async () =>
            {
                Console.WriteLine("线程ID: "+ Thread.CurrentThread.ManagedThreadId);
                Logger.Info(string.Format("线程{0}的线程ID:{1}", _workerName, Thread.CurrentThread.ManagedThreadId));
                try
                {
                    await ProcessLoop(cancellationTokenSource.Token);
                    Console.WriteLine("线程状态:完成");
                    Logger.Info("处理线程" + _workerName + "状态:完成");
                }
                catch (Exception ex)
                {
                    Console.WriteLine("执行功能出现异常: " + ex.Message);
                    Logger.Error("处理线程" + _workerName + "执行异常", ex);
                    // Rethrowing faults the task, so the exception reaches whoever waits on it; in
                    // this class that is Stop.
                    throw;
                }
                
            }, cancellationTokenSource.Token);
            
            Console.WriteLine("开始线程: ");
            Logger.Info("开始线程" + _workerName + "...");

            // Returned only after the task has been scheduled, as the next status handed back to
            // Update.
            return WorkerStatus.Running;
        }

        private WorkerStatus HandlePause(WorkerStatus state)
        {
            // Pause from Paused returns Paused unchanged; only Stopped is rejected.
            if(state == WorkerStatus.Stopped) throw new InvalidOperationException("线程已经是停止状态，无法暂停");
            if (state == WorkerStatus.Running)
            {
                Logger.Info("处理线程 " + _workerName + " 准备暂停");
            }

            return state == WorkerStatus.Running ? WorkerStatus.Paused : state;
        }

        private WorkerStatus HandleResume(WorkerStatus state)
        {
            // Resume mirrors Pause: Stopped throws, Paused becomes Running, and Running is
            // returned unchanged.
            if (state == WorkerStatus.Stopped)
                throw new InvalidOperationException("处理线程" + _workerName + "已经是停止，无法继续");
            if (state == WorkerStatus.Paused)
            {
                Logger.Info("处理线程 " + _workerName + " 准备继续");
            }

            return state == WorkerStatus.Paused ? WorkerStatus.Running : state;
        }
    }
}
