using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace GarlaVik
{
    /// <summary>
    /// Summary description for BackgroundWorker.
    /// </summary>
    public class BackgroundWorker
    {
        /// <summary>
        /// DoWork writes progress and result straight into this worker's fields through the ref
        /// parameters, so Progress and Result show them while the work runs.
        /// </summary>
        public delegate void DoWorkEventHandler(ref int progress, ref object _result, params object[] arguments);    // first is progress from 0 to 100, second is an object that is any result of the process  ------- then any additional values may be returned
        public event DoWorkEventHandler DoWork;

        private Thread _innerThread;

        // ---- what this worker is, for the diagnostics page ----
        // optional friendly name; otherwise it is derived from DoWork.
        private string _name;
        public string Name
        {
            // Without a set name this is worked out on each read from the first handler, e.g. a
            // handler named worker_X_Tax_X gives "X Tax X".
            get { return _name ?? FriendlyName(DoWork); }
            set { _name = value; }
        }

        // the newest error that stopped it, and how many times it has been started again.
        private volatile Exception _lastError;
        public Exception LastError { get { return _lastError; } }
        private readonly object _healthLock = new object();    // get/set of _lastErrorUtc, _workingSinceUtc, _pausedUntilUtc
        private DateTime? _lastErrorUtc;
        public DateTime? LastErrorUtc { get { lock (_healthLock) return _lastErrorUtc; } }
        private int _restarts;
        public int Restarts { get { return _restarts; } }

        // set once the worker has been started by RunWorkerAndKeepRunning
        private volatile bool _keepsRunning;

        // A worker that is paused is NOT stuck. So the pause is stated explicitly here:
        // DoWork calls BackgroundWorker.Pause(ms) instead of Thread.Sleep(ms).
        private DateTime _workingSinceUtc = DateTime.UtcNow;
        private DateTime? _pausedUntilUtc;

        // the worker running on the current thread, if any
        [ThreadStatic]
        private static BackgroundWorker t_current;

        private int _progress;
        private object _result;

        // how long this work has been running without a pause. null if the
        // worker is not running at all; zero while paused on purpose (by Pause() below,
        // or by the restart pause between runs)
        public TimeSpan? BusyFor(DateTime nowUtc)
        {
            // A worker started by RunWorker is never reported here, even while it runs, because
            // only RunWorkerAndKeepRunning sets _keepsRunning.
            if (!_keepsRunning || !IsRunning) return null;
            lock (_healthLock)
            {
                // Paused on purpose counts as zero busy time, so the diagnostics page never
                // reports a waiting worker as stuck.
                if (_pausedUntilUtc != null) return TimeSpan.Zero;
                // The clock check keeps the result from going negative when the caller's time is
                // earlier than the last start or resume.
                return nowUtc > _workingSinceUtc ? nowUtc - _workingSinceUtc : TimeSpan.Zero;
            }
        }

        /// <summary>
        /// Instead of Thread.Sleep(ms) inside DoWork: waits exactly as long, but tells the
        /// diagnostics that it is waiting rather than stuck. Only does that while
        /// running under a worker - anywhere else it is a plain sleep.
        /// </summary>
        public static void Pause(int millisecondsTimeout)
        {
            // t_current is thread-static, so a worker is found only when Pause is called on that
            // worker's own thread.
            BackgroundWorker worker = t_current;
            if (worker == null)
            {
                Thread.Sleep(millisecondsTimeout);
                return;
            }
            lock (worker._healthLock)
            {
                // A negative timeout is stored as now, so the pause still reads as under way while
                // Thread.Sleep runs.
                worker._pausedUntilUtc = DateTime.UtcNow.AddMilliseconds(Math.Max(0, millisecondsTimeout));
            }
            try
            {
                Thread.Sleep(millisecondsTimeout);
            }
            finally
            {
                // the work counts as busy again from here
                lock (worker._healthLock)
                {
                    // The finally clears the pause even when the sleep ends in a thread abort, so
                    // the worker is not left marked paused for good.
                    worker._pausedUntilUtc = null;
                    worker._workingSinceUtc = DateTime.UtcNow;
                }
            }
        }
        public static void Pause(TimeSpan timeout)
        {
            // an int of milliseconds overflows at about 25 days
            double ms = timeout.TotalMilliseconds;
            // Clamped to 0..int.MaxValue milliseconds. A negative span becomes 0 rather than the
            // infinite wait of -1, and anything from about 24.8 days up is cut to int.MaxValue.
            Pause(ms <= 0 ? 0 : (ms >= int.MaxValue ? int.MaxValue : (int)ms));
        }

        // arguments of the current start of the work, for the log line that says where it was
        private object[] _arguments;

        /// <summary>
        /// Runs the work on a background thread and starts it again whenever an error stops it.
        /// The pause before a restart grows with the errors in a row, up to
        /// MaxRestartPauseSeconds; a run that lasted HealthyRunSeconds resets the count.
        /// A run that ends without an error is not started again.
        /// On an error the database connections the arguments carry are closed first,
        /// so the run that follows opens clean ones.
        /// </summary>
        public void RunWorkerAndKeepRunning(params object[] arguments)
        {
            // A second call while the thread is alive returns without starting anything, so only
            // one loop ever runs per worker.
            if (DoWork == null || IsRunning) return;        // same check RunWorker uses

            _keepsRunning = true;
            _arguments = arguments;
            // Add skips duplicates, so starting the same worker again after it ended does not list
            // it twice.
            WorkerHealth.Add(this);

            _innerThread = new Thread(() =>
            {
                // Set inside the new thread, because the field is per thread and setting it on the
                // caller's thread would not reach this one.
                t_current = this;                   // so Pause() on this worker can tell when it is sleeping on purpose
                int errorsInARow = 0;
                while (true)                        // keep going until the work ends without an error
                {
                    // Progress resets to 0 only at the start of each run, so between runs it stays
                    // at the 100 set after the last one.
                    _progress = 0;

                    DateTime started = DateTime.UtcNow;
                    lock (_healthLock)
                    {
                        // Each run's busy time counts from its own start and not from the end of
                        // the restart pause before it.
                        _workingSinceUtc = started;
                        _pausedUntilUtc = null;
                    }
                    Exception error = Invoke(arguments);
                    _progress = 100;

                    if (error == null)
                    {
                        WorkerLog.Note(this, "ended (its work does not apply here or is finished); not started again");
                        return;
                    }

                    // A run of at least HealthyRunSeconds sets the count back to 1 instead of
                    // adding to it. With the defaults the pauses go 60, 120, 180 s up to 900 s
                    // from the 15th error in a row.
                    errorsInARow = ((DateTime.UtcNow - started).TotalSeconds >= HealthyRunSeconds) ? 1 : errorsInARow + 1;
                    // RestartPauseSeconds is raised to at least 1, so a zero or negative setting
                    // still gives a pause of one second per error.
                    int pauseSeconds = Math.Min(MaxRestartPauseSeconds, Math.Max(1, RestartPauseSeconds) * errorsInARow);
                    WorkerLog.Note(this, "stopped by an error (" + error.GetType().Name + "); starting it again in " + pauseSeconds.ToString() + " s" + (errorsInARow > 1 ? " (" + errorsInARow.ToString() + " errors in a row)" : ""));
                    // Connections are closed before the pause, so they are not held open during
                    // it.
                    CloseConnections(arguments);
                    Pause(pauseSeconds * 1000);     // wait before trying again, and do not call it "stuck" while waiting
                    // The count goes up only after the pause, so Restarts does not yet include a
                    // restart that is still waiting.
                    Interlocked.Increment(ref _restarts);
                    WorkerHealth.NoteRestart(this, error, DateTime.UtcNow);
                }
            });
            _innerThread.IsBackground = true;
            _innerThread.Start();
        }

        /// <summary>
        /// Runs the work once; an error that stops it is recorded, logged and returned
        /// rather than re-thrown.
        /// </summary>
        private Exception Invoke(object[] arguments)
        {
            try
            {
                DoWork(ref _progress, ref _result, arguments);
                return null;
            }
            catch (ThreadAbortException)
            {
                // Rethrown so the abort ends the thread rather than being logged as the work's
                // error and restarted.
                throw;       // not one of ours - pass it through untouched
            }
            catch (Exception ex)
            {
                _lastError = ex;
                lock (_healthLock) _lastErrorUtc = DateTime.UtcNow;
                WorkerLog.Error(this, ex);
                return ex;
            }
        }

        // closes the database connections among the arguments
        private static void CloseConnections(object[] arguments)
        {
            if (arguments == null) return;
            foreach (object a in arguments)
            {
                // Only arguments that are IDbConnection are closed. Any failure on Close is
                // swallowed so it cannot break the restart loop.
                System.Data.IDbConnection c = a as System.Data.IDbConnection;
                if (c == null) continue;
                try
                {
                    if (c.State != System.Data.ConnectionState.Closed) c.Close();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// The work's method name, tidied up, for when the worker has no name of its own.
        /// worker_X_Tax_X -&gt; "X Tax X".
        /// </summary>
        internal static string FriendlyName(Delegate work)
        {
            try
            {
                Delegate[] list = (work == null) ? null : work.GetInvocationList();
                // Without a handler the name falls back to "Background work", as it does for a
                // name that ends up empty or any failure while reading it.
                if (list == null || list.Length == 0) return "Background work";
                string method = list[0].Method.Name;
                if (method.StartsWith("worker_", StringComparison.OrdinalIgnoreCase)) method = method.Substring(7);
                if (method.StartsWith("Run_", StringComparison.OrdinalIgnoreCase)) method = method.Substring(4);
                else if (method.StartsWith("Run", StringComparison.Ordinal) && method.Length > 3 && char.IsUpper(method[3])) method = method.Substring(3);
                method = method.Replace('_', ' ').Trim();
                return method.Length == 0 ? "Background work" : method;
            }
            catch (Exception) { return "Background work"; }
        }

        // the server and database of the first connection the work was started with, for the log
        public void GetDatabase(out string server, out string database)
        {
            server = null;
            database = null;
            object[] arguments = _arguments;
            if (arguments == null) return;
            foreach (object a in arguments)
            {
                System.Data.IDbConnection c = a as System.Data.IDbConnection;
                if (c == null) continue;
                try
                {
                    database = c.Database;
                    System.Data.Common.DbConnection dc = c as System.Data.Common.DbConnection;
                    server = dc == null ? null : dc.DataSource;
                }
                catch (Exception) { }
                // Only the first connection among the arguments is used, even when reading its
                // names fails.
                return;
            }
        }

        // The pause before a restart, per error in a row
        public static int RestartPauseSeconds = 60;

        // The restart pause grows, a minute per error in a row, to this maximum
        public static int MaxRestartPauseSeconds = 900;

        // A run as long as this, before it stops, counts as proper work - so the restart
        // pause length does not grow between isolated failures. A run shorter than this
        // means it did not survive, whatever the cause.
        public static int HealthyRunSeconds = 3600;

        public bool KeepsRunning { get { return _keepsRunning; } }

        public void RunWorker(params object[] arguments)
        {
            if (DoWork != null)            // at least one listener has been added
            {
                _arguments = arguments;
                _innerThread = new Thread(() =>
                {
                    // Progress resets to 0 on each run. _result keeps the value from any earlier
                    // run unless DoWork sets it again.
                    _progress = 0;  //make sure start at 0 - but not for BackgroundWorkerAndKeepRunning - see Main_BackgroundWorkerAndKeepRunning - where just this one function is ongoing
                    Invoke(arguments);
                    _progress = 100;
                });
                // This thread is not marked as a background thread, so a run still under way keeps
                // the process alive.
                _innerThread.Start();
            }
        }

        public int Progress
        {
            get
            {
                return _progress;
            }
        }
        public object Result
        {
            get
            {
                return _result;
            }
        }
        public bool IsRunning
        {
            get
            {
                return (_innerThread != null) && _innerThread.IsAlive;
            }
        }
    }
}
