using Hangfire;
using Hangfire.MySql;
using Hangfire.Storage;
using System;
using System.Configuration;
using System.Transactions;
using System.Web;
using System.Web.Configuration;
using System.Web.Hosting;

public class HangfireBootstrapper : IRegisteredObject
{
    public static readonly HangfireBootstrapper Instance = new HangfireBootstrapper();

    private readonly object _lockObject = new object();
    private bool _started;

    private BackgroundJobServer _backgroundJobServer;

    private HangfireBootstrapper()
    {
    }

    // The connection string is passed in because the "hangfire" connection string was not visible through ConfigurationManager here.
    public void Start(string myconnectionstring)
    {
        //
        // Only use Hangfire for background functions when the concurrency wrapper is enabled.             
        //
        if (!Convert.ToBoolean((ZENRETIX.Global.SavedApplicationState.App["StartBackgroundThread_Hangfire"])))
        {
            return;
        }

        lock (_lockObject)
        {
            if (_started) return;
            _started = true;

            HostingEnvironment.RegisterObject(this);

            GlobalConfiguration.Configuration.UseStorage(new MySqlStorage(myconnectionstring, new MySqlStorageOptions
            {
                TransactionIsolationLevel = IsolationLevel.ReadCommitted,
                QueuePollInterval = TimeSpan.FromSeconds(15),                   //- Recommended production setting: 00:00:15
                JobExpirationCheckInterval = TimeSpan.FromHours(1),             //- Default value: 00:30:00
                CountersAggregateInterval = TimeSpan.FromMinutes(5),            //- Default value: 00:05:00
                PrepareSchemaIfNecessary = false,                               //- Default value: true MUST SET TO FALSE OR CANNOT USE A ADMIN/REDUCED-PERMISSION ACCOUNT
                DashboardJobListLimit = 50000,                                  //- Default value: 50000
                TransactionTimeout = TimeSpan.FromMinutes(1),                   //- Default value: 00:01:00
            }));

            //
            // If this is a non-release debug build then we want to clear out the recurring tasks that depend on jobs being executed.
            //

            //
            // Load the Web.Config Compilation Key
            //
            CompilationSection compilation = ((CompilationSection)ConfigurationManager.GetSection("system.web/compilation"));

            if (ConfigurationManager.AppSettings["IsRelease"].ToString() == "0" && compilation.Debug)
            {
                using(var connection = JobStorage.Current.GetConnection())
                {
                    //
                    // Make sure we clear all existing jobs.
                    //
                    foreach (var recurringJob in connection.GetRecurringJobs())
                    {
                        RecurringJob.RemoveIfExists(recurringJob.Id);
                    }
                }
            }

            _backgroundJobServer = new BackgroundJobServer();
        }

    }

    public void Stop()
    {
        lock (_lockObject)
        {
            if (_backgroundJobServer != null)
            {
                _backgroundJobServer.Dispose();

                _started = false;
            }

            HostingEnvironment.UnregisterObject(this);
        }
    }

    public bool running()
    {
        lock (_lockObject)
        {
            return _started;
        }
    }

    void IRegisteredObject.Stop(bool immediate)
    {
        Stop();
    }
}
