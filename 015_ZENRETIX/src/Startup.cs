/*
 * Serves the Hangfire dashboard at /utilities/hangfire, backed by MySQL storage, but only when
 * "hangfire" appears among the connection string names returned by
 * SolviVex.DataAccess_thread_safe.LoadConnectionStrings. A middleware turns on ASP.NET session
 * state for dashboard requests, so ZENRETIXDashboardAuthorizationFilter can read the session flag.
 * When the IsRelease setting is "1", cookie authentication is added and only sessions with
 * USER_IS_ZENRETIX equal to "1" may view the dashboard.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Transactions;
using Hangfire;
using Hangfire.MySql;
using Microsoft.Owin;
using Microsoft.Owin.Security;
using Microsoft.Owin.Security.Cookies;
using Owin;
using System.Data;
using System.Configuration;
using System.Web.SessionState;
using Hangfire.Dashboard;
using Microsoft.Owin.Extensions;

public class Startup {
    public void Configuration(IAppBuilder app)
    {
        List<String> connList = new List<String>();
        connList = SolviVex.DataAccess_thread_safe.LoadConnectionStrings();
        // No change if no "hangfire" database is defined
        if (!String.IsNullOrEmpty(connList.Find(x => x == "hangfire")))
        {
            String hangFireConn = ConfigurationManager.ConnectionStrings["hangfire"].ToString();

            var options = new DashboardOptions
            {
                Authorization = new List<IDashboardAuthorizationFilter>
                {
                    new ZENRETIXDashboardAuthorizationFilter()
                }
            };
            // Registered before the dashboard, so session state is already required by the time
            // the dashboard handler runs its authorization filter.
            app.RequireAspNetSession();


            try
            {
                // With PrepareSchemaIfNecessary off, the schema is not created here, so a missing
                // database shows up as an exception in the catch below.
                var storage = new MySqlStorage(hangFireConn, new MySqlStorageOptions
                {
                    TransactionIsolationLevel = System.Transactions.IsolationLevel.ReadCommitted,
                    QueuePollInterval = TimeSpan.FromSeconds(15),
                    JobExpirationCheckInterval = TimeSpan.FromHours(1),
                    CountersAggregateInterval = TimeSpan.FromMinutes(5),
                    PrepareSchemaIfNecessary = false,
                    DashboardJobListLimit = 50000,
                    TransactionTimeout = TimeSpan.FromMinutes(1)
                });

                if (ConfigurationManager.AppSettings["IsRelease"].ToString().Equals("1"))
                {
                    app.SetDefaultSignInAsAuthenticationType(CookieAuthenticationDefaults.AuthenticationType);
                    app.UseCookieAuthentication(new CookieAuthenticationOptions
                    {
                        LoginPath = new PathString("/utilities/PrepareForNextYear.aspx")
                    });
                }

                // The storage is passed in directly, so the dashboard reads from this MySQL
                // instance.
                app.UseHangfireDashboard("/utilities/hangfire", options, storage);
            }
            catch (Exception ex)
            {
                // Only this exact message is rethrown; any other exception is swallowed and the
                // app starts without the dashboard.
                if (ex.Message == "Unknown database 'hangfire'")
                {
                    throw new ApplicationException("Hangfire Database Connection is defined while hangfire Database/schema has not been created.");
                }
            }
        }
    }

}

public class ZENRETIXDashboardAuthorizationFilter : IDashboardAuthorizationFilter
{
    /// <summary>
    /// Outside release mode every request is allowed; in release mode both a missing flag and any
    /// value other than "1" deny access.
    /// </summary>
    public bool Authorize(DashboardContext context)
    {
        if (ConfigurationManager.AppSettings["IsRelease"].ToString().Equals("1"))
        {
            if (HttpContext.Current.Session["USER_IS_ZENRETIX"] == null)
            {
                return false;
            }
            else
            {
                if (HttpContext.Current.Session["USER_IS_ZENRETIX"].ToString() != "1")
                {
                    return false;
                }
            }
        }

        return true;
    }
}

public static class AspNetSessionExtensions
{
    public static IAppBuilder RequireAspNetSession(this IAppBuilder app)
    {
        app.Use((context, next) =>
        {
            // Reads the System.Web context that OWIN stores under the HttpContextBase type name in
            // its environment.
            var ctx = context.Get<HttpContextBase>(typeof(HttpContextBase).FullName);

            if (ctx.Request.AppRelativeCurrentExecutionFilePath.StartsWith("~/utilities/hangfire",
                StringComparison.OrdinalIgnoreCase))
            {
                // Have to authenticate users here, otherwise session will not be
                // available due to the stage marker defined below
                ctx.SetSessionStateBehavior(SessionStateBehavior.Required);

            }
            return next();
        });
        // Runs the middleware above at the MapHandler stage, early enough for the session behavior
        // change to take effect.
        app.UseStageMarker(PipelineStage.MapHandler);
        return app;
    }

}
