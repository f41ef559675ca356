using System;
using System.Threading;

namespace GarlaVik {
    /// <summary>
    /// Summary description for BackgroundWorker.
    /// </summary>
    public class BackgroundWorker_DoubleProgress_withCancel {
        public delegate void DoWorkEventHandlerCancelable(ref int progress, ref string progressmsg, ref int progress2, ref object _result, CancellationToken ct, params object[] arguments);    // first is progress from 0 to 100, second string message then any additional values may be returned
                                                                                                                                                                                                           // last is an object that is any result of the process
        public event DoWorkEventHandlerCancelable DoWork;

        private Thread _innerThread;
        /// <summary>
        /// A new source is made on each RunWorker, and only the last one is disposed by the
        /// finalizer.
        /// </summary>
        private CancellationTokenSource _cts; //dispose when finished

        private int _progress;
        private int _progress2;
        private object _result;

        private string _progressmsg = "";

        public void CancelWorker() {
            // This fails on a worker that has never been started, because _cts is still null until
            // RunWorker runs.
            _cts.Cancel();
        }

        public void RunWorker(params object[] arguments) {
            if (DoWork != null)            // at least one listener has been added
            {
                _cts = new CancellationTokenSource();
                _innerThread = new Thread(() =>
                {
                    _progress = 0;  //make sure start at 0 - but not for BackgroundWorkerAndKeepRunning - see Main_BackgroundWorkerAndKeepRunning - where just this one function is ongoing
                    _progressmsg = "";
                    _progress2 = 0;
                    try
                    {
                        // DoWork must check the token itself. The thread is never stopped from
                        // outside.
                        DoWork(ref _progress, ref _progressmsg, ref _progress2, ref _result, _cts.Token, arguments);
                    }
                    catch (ThreadAbortException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        WorkerLog.Error(BackgroundWorker.FriendlyName(DoWork), ex);
                    }
                    // After a cancellation, progress is left where the work stopped and only the
                    // message changes. This also applies when DoWork returns normally after
                    // cancelling.
                    if (_cts.Token.IsCancellationRequested) _progressmsg = "Cancellation Complete";
                    else
                    {   //only when not cancelled
                        _progress = 100;
                        _progressmsg = "";
                        _progress2 = 100;
                    }
                });
                _innerThread.Start();
            }
        }
        ~BackgroundWorker_DoubleProgress_withCancel() {
            if (_cts != null) _cts.Dispose();
        }

        public int Progress {
            get {
                return _progress;
            }
        }
        public string ProgressMsg {
            get {
                return _progressmsg;
            }
        }
        public int Progress2 {
            get {
                return _progress2;
            }
        }
        public object Result {
            get {
                return _result;
            }
        }
        public bool IsRunning {
            get {
                return (_innerThread != null) && _innerThread.IsAlive;
            }
        }
    }
}
