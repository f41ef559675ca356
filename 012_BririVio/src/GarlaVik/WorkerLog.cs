using System;
using System.Collections.Concurrent;
using System.Data;
using System.Diagnostics;
using ThreadAbortExceptionAlias = System.Threading.ThreadAbortException;

namespace GarlaVik
{
    /// <summary>
    /// Writes a background worker's errors, skipped queue rows and notes to the log
    /// files, or to Sink when a test sets one. None of it throws: a failure here must
    /// cost a line of the log, not the worker.
    /// </summary>
    public static class WorkerLog
    {
        public static Action<string> Sink;

        private const int RowErrorLogMinutes = 60;

        /// <summary>Runs the work, logging rather than re-throwing an error that stops it.</summary>
        public static void Guard(string name, Action work)
        {
            try
            {
                work();
            }
            catch (ThreadAbortExceptionAlias)
            {
                // A thread abort passes through so the thread still ends, rather than being logged
                // as an error.
                throw;
            }
            catch (Exception ex)
            {
                Error(name, ex);
            }
        }

        internal static void Error(BackgroundWorker worker, Exception ex)
        {
            string server, database;
            // The first connection among the worker's arguments decides which database's log the
            // error is written to.
            worker.GetDatabase(out server, out database);
            Write(database, true, "Background job " + worker.Name + " stopped by an error."
                + "\r\n" + Describe(ex));
        }

        internal static void Error(string name, Exception ex)
        {
            Write(null, true, "Background job " + name + " stopped by an error." + "\r\n" + Describe(ex));
        }

        /// <summary>
        /// A queued row that failed: the rest of the queue goes on, and the row is tried
        /// again next pass. Logged at most once an hour per row.
        /// </summary>
        public static void QueueRowError(string queue, string database, DataRow row, Exception ex, string idColumn = "AutoSequenceID")
        {
            // Indexer, not Field<T>: the id column may be of any type
            object id = null;
            // A missing column or a failed read leaves the id as null, so the row is still logged
            // under an empty id.
            try { id = (row == null ? null : row[idColumn]); } catch (Exception) { }
            QueueRowError(queue, database, id, ex);
        }

        public static void QueueRowError(string queue, string database, object rowId, Exception ex)
        {
            try
            {
                DateTime utc = DateTime.UtcNow;
                // Rows are throttled by queue, database and id together. A null part counts as
                // empty, so every row without an id shares one slot.
                string key = queue + "|" + database + "|" + Convert.ToString(rowId);
                DateTime seen;
                // A repeat inside the hour returns without writing anything. Because the key is
                // only updated when a row is logged, the hour always counts from the last line
                // written for that row.
                if (rowErrorsLogged.TryGetValue(key, out seen) && seen > utc.AddMinutes(-RowErrorLogMinutes)) return;
                rowErrorsLogged[key] = utc;
                // once the store grows large, drop the entries older than the log interval
                if (rowErrorsLogged.Count > 5000)
                {
                    // ConcurrentDictionary allows removing entries while it is enumerated. Rows
                    // still inside the hour are kept, so the store can stay above 5000.
                    foreach (var pair in rowErrorsLogged)
                    {
                        DateTime older;
                        if (pair.Value < utc.AddMinutes(-RowErrorLogMinutes)) rowErrorsLogged.TryRemove(pair.Key, out older);
                    }
                }
                Write(database, true, queue + ": queued row " + Convert.ToString(rowId) + " skipped (the rest of the queue goes on; this row is tried again next pass, logged at most once an hour)."
                    + "\r\n" + Describe(ex));
            }
            catch (Exception) { }       // never over a worker's own failure
        }

        /// <summary>A note about the worker, in the general log.</summary>
        internal static void Note(BackgroundWorker worker, string what)
        {
            string server, database;
            worker.GetDatabase(out server, out database);
            Write(null, false, "Background job " + worker.Name + (String.IsNullOrEmpty(database) ? "" : " (" + database + ")") + ": " + what);
        }

        // when each failing queued row was last logged
        private static readonly ConcurrentDictionary<string, DateTime> rowErrorsLogged = new ConcurrentDictionary<string, DateTime>(StringComparer.Ordinal);

        private static string Describe(Exception ex)
        {
            // Message, source, target site and stack trace of the outer exception only. Inner
            // exceptions are not written.
            return string.Format("MESSAGE: {0}\r\nSOURCE: {1}\r\nTARGETSITE: {2}\r\nSTACKTRACE: {3}\r\n",
                ex.Message, ex.Source, ex.TargetSite, ex.StackTrace);
        }

        // with no database named, the write goes to the "none" log
        private static void Write(string database, bool exception, string text)
        {
            try
            {
                // a test redirects the write to its own sink
                Action<string> sink = Sink;
                // With a sink set, every line goes to the sink and nothing goes to the files,
                // whatever database is named.
                if (sink != null)
                {
                    sink(text);
                    return;
                }

                // A null or empty database writes to the "none" log.
                string tenancy = (string.IsNullOrEmpty(database) ? "none" : database);
                SqlGenericFunctions_thread_safe.WriteToErrorLogFile(
                    exception
                        ? SqlGenericFunctions_thread_safe.BuildExceptionLogPath(tenancy)
                        : SqlGenericFunctions_thread_safe.BuildGeneralLogPath(tenancy), text, tenancy);
            }
            catch (Exception) { }       // never over a worker's own failure
        }
    }
}
