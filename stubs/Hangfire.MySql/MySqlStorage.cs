// Stand-in for Hangfire.MySql: MySqlStorage takes the connection string and options the code
// gives and hands all job storage to Hangfire.InMemory, so jobs, queues, recurring jobs and the
// dashboard's monitoring work in this process (they are not kept across restarts).
using System;
using System.Collections.Generic;
using System.Transactions;
using Hangfire.InMemory;
using Hangfire.Server;
using Hangfire.States;
using Hangfire.Storage;

namespace Hangfire.MySql
{
    public class MySqlStorageOptions
    {
        public IsolationLevel? TransactionIsolationLevel { get; set; }
        public TimeSpan QueuePollInterval { get; set; } = TimeSpan.FromSeconds(15);
        public TimeSpan JobExpirationCheckInterval { get; set; } = TimeSpan.FromHours(1);
        public TimeSpan CountersAggregateInterval { get; set; } = TimeSpan.FromMinutes(5);
        public bool PrepareSchemaIfNecessary { get; set; } = true;
        public int? DashboardJobListLimit { get; set; } = 50000;
        public TimeSpan TransactionTimeout { get; set; } = TimeSpan.FromMinutes(1);
    }

    public class MySqlStorage : JobStorage, IDisposable
    {
        private readonly InMemoryStorage storage;
        private readonly string connectionString;

        public MySqlStorage(string connectionString, MySqlStorageOptions options)
        {
            if (connectionString == null)
            {
                throw new ArgumentNullException(nameof(connectionString));
            }
            if (options == null)
            {
                throw new ArgumentNullException(nameof(options));
            }
            this.connectionString = connectionString;
            // Only TransactionTimeout is read from the options, as the in-memory command timeout;
            // PrepareSchemaIfNecessary, QueuePollInterval and the other settings are ignored and
            // no MySQL connection is opened, whereas Hangfire.MySql keeps jobs in MySQL tables and
            // creates them when PrepareSchemaIfNecessary is set.
            storage = new InMemoryStorage(new InMemoryStorageOptions
            {
                CommandTimeout = options.TransactionTimeout
            });
        }

        public override bool LinearizableReads
        {
            get { return storage.LinearizableReads; }
        }

        public override IMonitoringApi GetMonitoringApi()
        {
            return storage.GetMonitoringApi();
        }

        public override IStorageConnection GetConnection()
        {
            return storage.GetConnection();
        }

        public override bool HasFeature(string featureId)
        {
            return storage.HasFeature(featureId);
        }

#pragma warning disable 618
        public override IEnumerable<IServerComponent> GetComponents()
        {
            return storage.GetComponents();
        }
#pragma warning restore 618

        public override IEnumerable<IStateHandler> GetStateHandlers()
        {
            return storage.GetStateHandlers();
        }

        public void Dispose()
        {
            storage.Dispose();
        }

        public override string ToString()
        {
            // The connection string's password is not shown; only where it would have pointed.
            var builder = new System.Data.Common.DbConnectionStringBuilder { ConnectionString = connectionString };
            object server;
            builder.TryGetValue("server", out server);
            return "MySQL Server (held in memory): " + server;
        }
    }
}
