using System;
using System.Threading;

namespace GarlaVik {
    /// <summary>
    /// Summary description for BackgroundWorker.
    /// </summary>
    public class BackgroundWorker_DoubleProgress {
        /// <summary>
        /// DoWork reports through two progress values and a message, all written straight into this
        /// worker's fields by ref.
        /// </summary>
        public delegate void DoWorkEventHandler(ref int progress, ref string progressmsg, ref int progress2, ref object _result, params object[] arguments);    // first is progress from 0 to 100, second string message then any additional values may be returned
                                                                                                                                                               // last is an object that is any result of the process
        public event DoWorkEventHandler DoWork;

        private Thread _innerThread;

        private int _progress;
        private int _progress2;
        private object _result;

        private string _progressmsg = "";

        public void RunWorker(params object[] arguments) {
            if (DoWork != null)            // at least one listener has been added
            {
                _innerThread = new Thread(() =>
                {
                    // Progress, message and second progress are reset at the start of each run, so
                    // a reader does not see the values from the previous run.
                    _progress = 0;  //make sure start at 0 - but not for BackgroundWorkerAndKeepRunning - see Main_BackgroundWorkerAndKeepRunning - where just this one function is ongoing
                    _progressmsg = "";
                    _progress2 = 0;
                    try
                    {
                        DoWork(ref _progress, ref _progressmsg, ref _progress2, ref _result, arguments);
                    }
                    catch (ThreadAbortException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        // The worker has no name of its own, so the log uses the name worked out
                        // from the handler's method and writes to the "none" log.
                        WorkerLog.Error(BackgroundWorker.FriendlyName(DoWork), ex);
                    }
                    // Set to 100 even after an error, so a finished run looks complete whether it
                    // succeeded or not.
                    _progress = 100;
                    _progressmsg = "";
                    _progress2 = 100;
                });
                _innerThread.Start();
            }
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
