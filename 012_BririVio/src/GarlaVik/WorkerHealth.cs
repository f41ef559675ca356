using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace GarlaVik
{
    /// <summary>
    /// What the diagnostics page needs to know about the background workers: those
    /// that have been asked to keep running, and their recent restarts.
    /// </summary>
    public static class WorkerHealth
    {
        // a worker that has not stopped but whose work has run without a pause for this
        // long is reported as stuck, whatever the cause (a hang, or a hot loop) - who
        // looks at the page tells one from the other
        public static int StuckAfterMinutes = 120;

        public class Restart
        {
            public BackgroundWorker Worker;
            public DateTime Utc;
            public string ErrorType;        // what ended it, e.g. OperationCanceledException
        }

        /// <summary>
        /// Pruning happens only when a restart is added, so entries past a day stay until the next
        /// restart is noted.
        /// </summary>
        private const int RestartsKept = 500;       // at most this many restarts are kept, and none older than a day

        /// <summary>
        /// Reads Hangfire's state for the diagnostics page; set by the caller.
        /// </summary>
        public static Func<HangfireState> Hangfire;

        public class HangfireState
        {
            public bool Running;
            public int? Recurring;
            public int? Failed;
        }

        // the workers that have been asked to keep running, and their restarts; all access
        // goes through the lock
        private static readonly object padlock = new object();
        private static readonly List<BackgroundWorker> workers = new List<BackgroundWorker>();
        private static readonly LinkedList<Restart> restarts = new LinkedList<Restart>();

        internal static void Add(BackgroundWorker worker)
        {
            lock (padlock)
            {
                // The check compares references, so each worker is listed once however often it is
                // started.
                if (!workers.Contains(worker)) workers.Add(worker);
            }
        }

        internal static void NoteRestart(BackgroundWorker worker, Exception error, DateTime utc)
        {
            lock (padlock)
            {
                restarts.AddLast(new Restart { Worker = worker, Utc = utc, ErrorType = (error == null ? "" : error.GetType().Name) });
                // Restarts are kept in time order, so pruning only needs to look at the oldest
                // entry, at the front.
                while (restarts.Count > RestartsKept || (restarts.Count > 0 && restarts.First.Value.Utc < utc.AddHours(-24)))
                {
                    restarts.RemoveFirst();
                }
            }
        }

        // a copy: workers and restarts are still being added by background threads while
        // the page works on this
        public static List<BackgroundWorker> Workers()
        {
            // Only the list is copied. The workers in it are the live objects and keep changing
            // while the page reads them.
            lock (padlock) return new List<BackgroundWorker>(workers);
        }

        /// <summary>The restarts at or after the given time, for reporting.</summary>
        public static List<Restart> RestartsSince(DateTime utc)
        {
            lock (padlock)
            {
                List<Restart> found = new List<Restart>();
                foreach (Restart restart in restarts)
                {
                    // The check includes the given time, so a restart at exactly that time is
                    // reported.
                    if (restart.Utc >= utc) found.Add(restart);
                }
                return found;
            }
        }

        // for the tests: empties both, so one test's workers do not show in another's
        public static void Clear()
        {
            lock (padlock)
            {
                workers.Clear();
                restarts.Clear();
            }
        }
    }
}
