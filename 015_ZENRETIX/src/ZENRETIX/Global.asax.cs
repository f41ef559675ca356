/*
 * Application-level lifecycle handling for the web site. At start it copies app settings into
 * Application state, decides which named background jobs may run, registers the Web API routes and
 * JSON-only output, and publishes the Application object through SavedApplicationState.App so
 * static code can read those flags. Per request it hands the application to
 * FirstRequestInitialization and turns off session state for the SMS and health endpoints.
 * TasksAtInitTimeAfterPossibleDBUpdate then walks every non-sandbox database, starts the enabled
 * workers with their own MySqlConnection objects, caches beta tests and starts Hangfire. It also
 * starts a self-restarting keep-alive ping thread.
 */
using System;
using System.Configuration;
using System.Web.Configuration;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.SessionState;
using System.Net;
using MySql.Data.MySqlClient;
using ZENRETIX;
using BririVio;
using BririVio.Attendance;
using System.Threading;
using GarlaVik;
using System.Configuration.Assemblies;
using System.Linq;
using System.Web.Http;
using System.Web.Routing;
using BririVio.Attendance.CAD;
using System.Reflection;
using BririVio.Helpers;
using Newtonsoft.Json;
using System.Web.UI.WebControls;

namespace ZENRETIX
{
    public partial class Global : System.Web.HttpApplication
    {
        private const string NE_BackgroundProcessUsername = "Bkg Process";

        private void Application_Start(object sender, EventArgs e)
        {
            // Copies these values as strings (or null when absent) so later code reads Application
            // state instead of configuration. IsRelease must exist in appSettings, because the
            // check below calls ToString on it and a missing key would throw.
            Application["BuildDate"] = ConfigurationManager.AppSettings["BuildDate"];
            Application["Mobile_API_Ver"] = ConfigurationManager.AppSettings["Mobile_API_Ver"];
            Application["Mobile_Parent_API_Ver"] = ConfigurationManager.AppSettings["Mobile_Parent_API_Ver"];
            Application["Coach_Mobile_API_Ver"] = ConfigurationManager.AppSettings["Coach_Mobile_API_Ver"];
            Application["IsRelease"] = ConfigurationManager.AppSettings["IsRelease"];
            Application["DoWriteToLogFiles"] = ConfigurationManager.AppSettings["DoWriteToLogFiles"];
            // Every background job defaults to enabled. Only a non-release deployment can switch
            // one off, and only through the matching appSettings key; release deployments ignore
            // those keys entirely.
            Application["StartBackgroundThread_Hangfire"] = true;
            Application["StartBackgroundThread_Alerts"] = true;
            Application["StartBackgroundThread_Integrations"] = true;
            Application["StartBackgroundThread_OnlinePayments"] = true;
            Application["StartBackgroundThread_Phone_MessageCenter"] = true;
            Application["StartBackgroundThread_SMS_MessageCenter"] = true;
            Application["StartBackgroundThread_Email_MessageCenter"] = true;
            Application["StartBackgroundThread_RalvoBex_NE_attendance"] = true;
            Application["StartBackgroundThread_TaskManager"] = true;
            Application["StartBackgroundThread_AttendanceAlertTask"] = true;
            Application["StartBackgroundThread_PushNotificationsTask"] = true;
            Application["StartBackgroundThread_Community_Email_MessageCenter"] = true;
            Application["StartBackgroundThread_Phone_Community_MessageCenter"] = true;
            Application["StartBackgroundThread_Community_SMS_MessageCenter"] = true;
            Application["StartBackgroundThread_Community_MessageCenter_Result_Emails"] = true;
            Application["StartBackgroundThread_MoveUp_Enrollment_History"] = true;
            Application["StartBackgroundThread_GeneralStore_Event_Reminder_Emails"] = true;
            Application["StartBackgroundThread_Auto_Import_ELL_IA"] = true;
            Application["StartBackgroundThread_Auto_Import_SpEd_IA"] = true;

            // Both features default off and can only become on in a debug, non-release build.
            Application["ParticipateInAllBetaTests"] = false;
            Application["DisableIntercom"] = false;

            // Only the exact string "0" counts as non-release. Any other value, such as "1" or
            // "false", keeps every job enabled and skips the debug section.
            if (Application["IsRelease"].ToString() == "0")
            {
                // Each job key follows the same rule: a missing key or any value other than "0"
                // leaves the job enabled. For example, StartBackgroundThread_Alerts="0" disables
                // alerts, while "false" or an empty value does not.
                if (ConfigurationManager.AppSettings["StartBackgroundThread_Hangfire"] != null && ConfigurationManager.AppSettings["StartBackgroundThread_Hangfire"].ToString() == "0")
                {
                    Application["StartBackgroundThread_Hangfire"] = false;
                }
                if (ConfigurationManager.AppSettings["StartBackgroundThread_Alerts"] != null && ConfigurationManager.AppSettings["StartBackgroundThread_Alerts"].ToString() == "0")
                {
                    Application["StartBackgroundThread_Alerts"] = false;
                }
                if (ConfigurationManager.AppSettings["StartBackgroundThread_Integrations"] != null && ConfigurationManager.AppSettings["StartBackgroundThread_Integrations"].ToString() == "0")
                {
                    Application["StartBackgroundThread_Integrations"] = false;
                }
                if (ConfigurationManager.AppSettings["StartBackgroundThread_OnlinePayments"] != null && ConfigurationManager.AppSettings["StartBackgroundThread_OnlinePayments"].ToString() == "0")
                {
                    Application["StartBackgroundThread_OnlinePayments"] = false;
                }
                if (ConfigurationManager.AppSettings["StartBackgroundThread_Phone_MessageCenter"] != null && ConfigurationManager.AppSettings["StartBackgroundThread_Phone_MessageCenter"].ToString() == "0")
                {
                    Application["StartBackgroundThread_Phone_MessageCenter"] = false;
                }
                if (ConfigurationManager.AppSettings["StartBackgroundThread_SMS_MessageCenter"] != null && ConfigurationManager.AppSettings["StartBackgroundThread_SMS_MessageCenter"].ToString() == "0")
                {
                    Application["StartBackgroundThread_SMS_MessageCenter"] = false;
                }
                if (ConfigurationManager.AppSettings["StartBackgroundThread_Email_MessageCenter"] != null && ConfigurationManager.AppSettings["StartBackgroundThread_Email_MessageCenter"].ToString() == "0")
                {
                    Application["StartBackgroundThread_Email_MessageCenter"] = false;
                }
                if (ConfigurationManager.AppSettings["StartBackgroundThread_RalvoBex_NE_attendance"] != null && ConfigurationManager.AppSettings["StartBackgroundThread_RalvoBex_NE_attendance"].ToString() == "0")
                {
                    Application["StartBackgroundThread_RalvoBex_NE_attendance"] = false;
                }
                if (ConfigurationManager.AppSettings["StartBackgroundThread_TaskManager"] != null && ConfigurationManager.AppSettings["StartBackgroundThread_TaskManager"].ToString() == "0")
                {
                    Application["StartBackgroundThread_TaskManager"] = false;
                }
                if (ConfigurationManager.AppSettings["StartBackgroundThread_AttendanceAlertTask"] != null && ConfigurationManager.AppSettings["StartBackgroundThread_AttendanceAlertTask"].ToString() == "0")
                {
                    Application["StartBackgroundThread_AttendanceAlertTask"] = false;
                }
                if (ConfigurationManager.AppSettings["StartBackgroundThread_PushNotificationsTask"] != null && ConfigurationManager.AppSettings["StartBackgroundThread_PushNotificationsTask"].ToString() == "0")
                {
                    Application["StartBackgroundThread_PushNotificationsTask"] = false;
                }
                if (ConfigurationManager.AppSettings["StartBackgroundThread_Community_Email_MessageCenter"] != null && ConfigurationManager.AppSettings["StartBackgroundThread_Community_Email_MessageCenter"].ToString() == "0")
                {
                    Application["StartBackgroundThread_Community_Email_MessageCenter"] = false;
                }
                if (ConfigurationManager.AppSettings["StartBackgroundThread_Phone_Community_MessageCenter"] != null && ConfigurationManager.AppSettings["StartBackgroundThread_Phone_Community_MessageCenter"].ToString() == "0")
                {
                    Application["StartBackgroundThread_Phone_Community_MessageCenter"] = false;
                }
                if (ConfigurationManager.AppSettings["StartBackgroundThread_Community_SMS_MessageCenter"] != null && ConfigurationManager.AppSettings["StartBackgroundThread_Community_SMS_MessageCenter"].ToString() == "0")
                {
                    Application["StartBackgroundThread_Community_SMS_MessageCenter"] = false;
                }
                if (ConfigurationManager.AppSettings["StartBackgroundThread_Community_MessageCenter_Result_Emails"] != null && ConfigurationManager.AppSettings["StartBackgroundThread_Community_MessageCenter_Result_Emails"].ToString() == "0")
                {
                    Application["StartBackgroundThread_Community_MessageCenter_Result_Emails"] = false;
                }
                if (ConfigurationManager.AppSettings["StartBackgroundThread_MoveUp_Enrollment_History"] != null && ConfigurationManager.AppSettings["StartBackgroundThread_MoveUp_Enrollment_History"].ToString() == "0")
                {
                    Application["StartBackgroundThread_MoveUp_Enrollment_History"] = false;
                }
                if (ConfigurationManager.AppSettings["StartBackgroundThread_Auto_Import_ELL_IA"] != null && ConfigurationManager.AppSettings["StartBackgroundThread_Auto_Import_ELL_IA"].ToString() == "0")
                {
                    Application["StartBackgroundThread_Auto_Import_ELL_IA"] = false;
                }
                if (ConfigurationManager.AppSettings["StartBackgroundThread_Auto_Import_SpEd_IA"] != null && ConfigurationManager.AppSettings["StartBackgroundThread_Auto_Import_SpEd_IA"].ToString() == "0")
                {
                    Application["StartBackgroundThread_Auto_Import_SpEd_IA"] = false;
                }
                if (ConfigurationManager.AppSettings["StartBackgroundThread_GeneralStore_Event_Reminder_Emails"] != null && ConfigurationManager.AppSettings["StartBackgroundThread_GeneralStore_Event_Reminder_Emails"].ToString() == "0")
                {
                    Application["StartBackgroundThread_GeneralStore_Event_Reminder_Emails"] = false;
                }

                #region code related to debug mode

                // Reads the debug attribute of the compilation element in system.web, so this
                // block only runs when the site is compiled in debug mode as well as being
                // non-release.
                if (((CompilationSection)ConfigurationManager.GetSection("system.web/compilation")).Debug)
                {
                    // The opposite default from the job keys: a missing key enables the setting,
                    // and only an explicit value other than "1" (for example "0") keeps it off.
                    if (ConfigurationManager.AppSettings["ParticipateInAllBetaTests"] == null || ConfigurationManager.AppSettings["ParticipateInAllBetaTests"].ToString() == "1")
                    {
                        Application["ParticipateInAllBetaTests"] = true;
                    }
                    // Same rule as above: absent or "1" sets DisableIntercom to true, and any
                    // other value leaves it false.
                    if (ConfigurationManager.AppSettings["DisableIntercom"] == null || ConfigurationManager.AppSettings["DisableIntercom"].ToString() == "1")
                    {   
                        Application["DisableIntercom"] = true;
                    }
                }

                #endregion

            }

            // Clears both database-update flags on every application start, so a restarted process
            // never sees an earlier update as still required or in progress.
            Global_Updating.DbUpdateRequired = false;
            Global_Updating.UpdatingDB = false;

            // Attribute-routed controllers are mapped first, so their routes take priority over
            // the convention routes added below.
            GlobalConfiguration.Configure(x => x.MapHttpAttributeRoutes());

            // Convention route for the main API. For example, "api/v1/students/5" selects the
            // students controller with id "5", and "api/v1/students" matches too because id is
            // optional.
            RouteTable.Routes.MapHttpRoute(name: "DefaultApi", routeTemplate: "api/v1/{controller}/{id}", defaults: new { id = RouteParameter.Optional });

            RouteTable.Routes.MapHttpRoute(name: "SMSAPI", routeTemplate: "SMSMsg/{controller}/{id}", defaults: new { id = RouteParameter.Optional });

            RouteTable.Routes.MapHttpRoute(name: "MobileFilesAPI", routeTemplate: "mobileFiles/{controller}/{id}", defaults: new { id = RouteParameter.Optional });

            // Removing the XML formatter means clients that ask for XML still get JSON, the only
            // remaining text formatter.
            GlobalConfiguration.Configuration.Formatters.Remove(GlobalConfiguration.Configuration.Formatters.XmlFormatter);
            // Replaces the JSON formatter's serializer settings with a fresh default instance, so
            // no settings configured earlier carry over.
            GlobalConfiguration.Configuration.Formatters.JsonFormatter.SerializerSettings = new Newtonsoft.Json.JsonSerializerSettings();

            // Static code has no instance Application property, so this shared reference is how
            // TasksAtInitTimeAfterPossibleDBUpdate and other static members read the
            // StartBackgroundThread flags. It must be set before any of them run.
            SavedApplicationState.App = Application;

            // Writes one entry to the file log and one to the system event log so that both
            // logging paths are exercised at startup.
            SqlGenericFunctions_thread_safe.WriteToErrorLogFile(SqlGenericFunctions_thread_safe.BuildGeneralLogPath("none"), "ZENRETIX Application_Start completed - file log test.", "none");
            SqlGenericFunctions_thread_safe.LogToSystemEventLog("ZENRETIX Application_Start completed - Event Log test.", "ZENRETIX Office", "Application_Start", "", EventLogEntryType.Information);

            //Register app with Site Monitor
            ZENRETIXSiteMonitor.SiteMonitor.StartRegistration(typeof(Global).Assembly);
        }

        private void Application_BeginRequest(Object source, EventArgs e)
        {
            // Runs on every request and passes the current application instance, so the
            // initialization code can reach its Context and Application state.
            FirstRequestInitialization.Initialize((System.Web.HttpApplication)source);
        }

        /// <summary>
        /// Runs after a handler has been chosen but before session state is acquired, which is the
        /// point where SetSessionStateBehavior can still take effect.
        /// </summary>
        private void Application_PostMapRequestHandler(object sender, EventArgs e)
        {
            // Case-insensitive prefix match, so "~/smsmsg/inbound" also runs without a session.
            if (Request.AppRelativeCurrentExecutionFilePath.StartsWith("~/SMSMsg/", StringComparison.OrdinalIgnoreCase))
                Context.SetSessionStateBehavior(SessionStateBehavior.Disabled);

            // Exact match only: "~/api/v1/health" runs without a session, but
            // "~/api/v1/health/detail" keeps the normal behaviour.
            if (Request.AppRelativeCurrentExecutionFilePath.Equals("~/api/v1/health", StringComparison.OrdinalIgnoreCase))
                Context.SetSessionStateBehavior(SessionStateBehavior.Disabled);
        }

        /// <summary>
        /// Starts the enabled workers once for each non-sandbox database, then starts the
        /// keep-alive thread. It reads its flags from SavedApplicationState.App, so
        /// Application_Start must have run first.
        /// </summary>
        private static void TasksAtInitTimeAfterPossibleDBUpdate(System.Web.HttpApplication app)
        {
            string hfdbconstr = string.Empty;
            List<string> dblist = new List<string>();
            // Returns connection string names. Each name must exist in the connectionStrings
            // section, because the loop calls ToString on the lookup result.
            dblist = SolviVex.DataAccess_thread_safe.LoadConnectionStrings();

            // List.Find returns null when "hangfire" is absent, so this branch only runs when that
            // name is present. The entry is then removed so the Hangfire database is never treated
            // as a tenant database.
            if (string.IsNullOrEmpty(dblist.Find(x => x == "hangfire")) == false)
            {
                hfdbconstr = System.Configuration.ConfigurationManager.ConnectionStrings["hangfire"].ToString();
                dblist.RemoveAll(x => x == "hangfire");
            }

            foreach (string con_string in dblist)
            {
                string tmp_append_connStr = con_string.ToString();
                // Maps a connection string name to its full connection string. For example, a name
                // of "main" yields the connectionStrings entry called "main".
                string tmp_connStr = System.Configuration.ConfigurationManager.ConnectionStrings[tmp_append_connStr].ToString();

                // ToUpper makes the match case-insensitive, so any connection string containing
                // "sandbox" in any casing gets no workers, no beta-test cache and no Hangfire
                // start.
                if (tmp_connStr.ToUpper().Contains("SANDBOX") == false)
                {
                    // Each worker gets its own MySqlConnection object built from the same string,
                    // so no two workers share a connection instance. Some objects are created even
                    // when their job is disabled.
                    MySqlConnection myConnection_Alerts = new MySqlConnection(tmp_connStr);
                    MySqlConnection myConnection_Integrations = new MySqlConnection(tmp_connStr);
                    MySqlConnection myConnection_OnlinePayments = new MySqlConnection(tmp_connStr);
                    MySqlConnection myConnection_Phone_MessageCenter = new MySqlConnection(tmp_connStr);
                    MySqlConnection myConnection_SMS_MessageCenter = new MySqlConnection(tmp_connStr);
                    MySqlConnection myConnection_Email_MessageCenter = new MySqlConnection(tmp_connStr);

                    MySqlConnection myConnection_E_NE_Attend = new MySqlConnection(tmp_connStr);

                    MySqlConnection myConnection_Tasks = new MySqlConnection(tmp_connStr);
                    MySqlConnection myConnection_Tasks_Alerts = new MySqlConnection(tmp_connStr);
                    MySqlConnection myConnection_Tasks_AttendanceAlert = new MySqlConnection(tmp_connStr);
                    MySqlConnection myConnection_Tasks_PushNotifications = new MySqlConnection(tmp_connStr);
                    MySqlConnection myConnection_Community_Email_MessageCenter = new MySqlConnection(tmp_connStr);
                    MySqlConnection myConnection_Phone_Community_MessageCenter = new MySqlConnection(tmp_connStr);
                    MySqlConnection myConnection_Community_SMS_MessageCenter = new MySqlConnection(tmp_connStr);
                    MySqlConnection myConnection_Community_MessageCenter_Result_Emails = new MySqlConnection(tmp_connStr);
                    MySqlConnection myConnection_MoveUp_Enrollment_History = new MySqlConnection(tmp_connStr);

                    MySqlConnection myConnection_ELL_IA = new MySqlConnection(tmp_connStr);
                    MySqlConnection myConnection_SpEd_IA = new MySqlConnection(tmp_connStr);

                    MySqlConnection myConnection_GeneralStore_Event_Reminder_Emails = new MySqlConnection(tmp_connStr);

                    // Convert.ToBoolean unboxes the bool stored at start. A disabled job is
                    // skipped for this database only, and the loop moves on to the next flag.
                    if (System.Convert.ToBoolean(ZENRETIX.Global.SavedApplicationState.App["StartBackgroundThread_Alerts"]) == true)
                    {
                        StartBackgroundThread_Alerts(app, myConnection_Alerts);
                    }

                    if (System.Convert.ToBoolean(ZENRETIX.Global.SavedApplicationState.App["StartBackgroundThread_Integrations"]) == true)
                    {
                        StartBackgroundThread_Integrations(app, myConnection_Integrations);
                    }

                    if (System.Convert.ToBoolean(ZENRETIX.Global.SavedApplicationState.App["StartBackgroundThread_OnlinePayments"]) == true)
                    {
                        StartBackgroundThread_OnlinePayments(app, myConnection_OnlinePayments);
                    }

                    if (System.Convert.ToBoolean(ZENRETIX.Global.SavedApplicationState.App["StartBackgroundThread_Phone_MessageCenter"]) == true)
                    {
                        // This job and two others below also receive the raw connection string
                        // alongside their connection object.
                        StartBackgroundThread_Phone_MessageCenter(app, myConnection_Phone_MessageCenter, tmp_connStr);
                    }

                    if (System.Convert.ToBoolean(ZENRETIX.Global.SavedApplicationState.App["StartBackgroundThread_SMS_MessageCenter"]) == true)
                    {
                        StartBackgroundThread_SMS_MessageCenter(app, myConnection_SMS_MessageCenter);
                    }

                    if (System.Convert.ToBoolean(ZENRETIX.Global.SavedApplicationState.App["StartBackgroundThread_Email_MessageCenter"]) == true)
                    {
                        StartBackgroundThread_Email_MessageCenter(app, myConnection_Email_MessageCenter);
                    }

                    #region NE RALVOBEX

                    if (System.Convert.ToBoolean(ZENRETIX.Global.SavedApplicationState.App["StartBackgroundThread_RalvoBex_NE_attendance"]) == true)
                    {
                        StartBackgroundThread_RalvoBex_NE_attendance(app, myConnection_E_NE_Attend, tmp_connStr);
                    }
                    #endregion

                    if (System.Convert.ToBoolean(ZENRETIX.Global.SavedApplicationState.App["StartBackgroundThread_TaskManager"]) == true)
                    {
                        StartBackgroundThread_TaskManager(app, myConnection_Tasks);
                    }

                    if (System.Convert.ToBoolean(ZENRETIX.Global.SavedApplicationState.App["StartBackgroundThread_AttendanceAlertTask"]) == true)
                    {
                        StartBackgroundThread_AttendanceAlertTask(app, myConnection_Tasks_AttendanceAlert);
                    }

                    if (System.Convert.ToBoolean(ZENRETIX.Global.SavedApplicationState.App["StartBackgroundThread_PushNotificationsTask"]) == true)
                    {
                        StartBackgroundThread_PushNotificationsTask(app, myConnection_Tasks_PushNotifications);
                    }

                    if (System.Convert.ToBoolean(ZENRETIX.Global.SavedApplicationState.App["StartBackgroundThread_Community_Email_MessageCenter"]) == true)
                    {
                        StartBackgroundThread_Community_Email_MessageCenter(app, myConnection_Community_Email_MessageCenter);
                    }

                    if (System.Convert.ToBoolean(ZENRETIX.Global.SavedApplicationState.App["StartBackgroundThread_Phone_Community_MessageCenter"]) == true)
                    {
                        StartBackgroundThread_Phone_Community_MessageCenter(app, myConnection_Phone_Community_MessageCenter, tmp_connStr);
                    }

                    if (System.Convert.ToBoolean(ZENRETIX.Global.SavedApplicationState.App["StartBackgroundThread_Community_SMS_MessageCenter"]) == true)
                    {
                        StartBackgroundThread_Community_SMS_MessageCenter(app, myConnection_Community_SMS_MessageCenter);
                    }

                    if (System.Convert.ToBoolean(ZENRETIX.Global.SavedApplicationState.App["StartBackgroundThread_Community_MessageCenter_Result_Emails"]) == true)
                    {
                        StartBackgroundThread_Community_MessageCenter_Result_Emails(app, myConnection_Community_MessageCenter_Result_Emails);
                    }

                    if (System.Convert.ToBoolean(ZENRETIX.Global.SavedApplicationState.App["StartBackgroundThread_MoveUp_Enrollment_History"]) == true)
                    {
                        StartBackgroundThread_MoveUp_Enrollment_History(app, myConnection_MoveUp_Enrollment_History);
                    }

                    if (System.Convert.ToBoolean(ZENRETIX.Global.SavedApplicationState.App["StartBackgroundThread_Auto_Import_ELL_IA"]) == true)
                    {
                        StartBackgroundThread_Auto_Import_ELL_IA(app, myConnection_ELL_IA);
                    }

                    if (System.Convert.ToBoolean(ZENRETIX.Global.SavedApplicationState.App["StartBackgroundThread_Auto_Import_SpEd_IA"]) == true)
                    {
                        StartBackgroundThread_Auto_Import_SpEd_IA(app, myConnection_SpEd_IA);
                    }

                    if (System.Convert.ToBoolean(ZENRETIX.Global.SavedApplicationState.App["StartBackgroundThread_GeneralStore_Event_Reminder_Emails"]) == true)
                    {
                        StartBackgroundThread_GeneralStore_Event_Reminder_Emails(app, myConnection_GeneralStore_Event_Reminder_Emails);
                    }

                    // Load the BetaTests table and cache into Application Memory
                    BetaTesting.SaveBetaTests_to_applicationMem(ZENRETIX.Global.SavedApplicationState.App, myConnection_Tasks_Alerts);

                    // Sits inside the per-database loop. With three non-sandbox databases, Start
                    // is called three times with the same Hangfire connection string. With no
                    // Hangfire entry, or only sandbox databases, it is never called.
                    if (string.IsNullOrEmpty(hfdbconstr) == false)
                    {
                        //Register
                        HangfireBootstrapper.Instance.Start(hfdbconstr);
                    }
                }
            }

            //Keep alive keeps the ZENRETIX from getting recycled by the site host by pinging it periodically
            BuildKeepAliveThread(app.Context);
        }

        /// <summary>
        /// The ping URL comes from the current request's server variables, so this must be called
        /// while a request context is available.
        /// </summary>
        private static void BuildKeepAliveThread(HttpContext context)
        {
            string appurl = GetSiteRoot(context);

            // The thread starts unless both conditions hold: the site root contains the host name
            // checked here, and IsRelease is not "0". A non-release build always gets the thread.
            if (!appurl.Contains("schoolportal.example") || ConfigurationManager.AppSettings["IsRelease"].ToString().Equals("0"))
            {
                ThreadStart KeepAliveThreadStart = delegate
                {
                    KeepAlive(appurl);
                };

                // A background thread does not keep the process alive, so it ends when the
                // application domain shuts down.
                Thread KeepAliveThread = new Thread(KeepAliveThreadStart);
                KeepAliveThread.IsBackground = true;
                KeepAliveThread.Start();
            }
        }

        /// <summary>
        /// Builds the absolute root URL of the application from server variables, without a
        /// trailing slash.
        /// </summary>
        static string GetSiteRoot(HttpContext context)
        {
            // Default ports are dropped so the URL stays canonical. For example, "80" or "443"
            // become "" and "8080" becomes ":8080". Only 80 and 443 are dropped, whatever the
            // protocol.
            string port = context.Request.ServerVariables["SERVER_PORT"];

            if (port == null || port == "80" || port == "443")
            {
                port = "";
            }
            else
            {
                port = ":" + port;
            }

            // A missing variable or "0" means plain HTTP, and any other value means HTTPS.
            string protocol = context.Request.ServerVariables["SERVER_PORT_SECURE"];

            if (protocol == null || protocol == "0")
            {
                protocol = "http://";
            }
            else
            {
                protocol = "https://";
            }

            string sOut = protocol + context.Request.ServerVariables["SERVER_NAME"] + port + context.Request.ApplicationPath;

            //remove an ending '/' if there is one
            if (sOut.EndsWith("/"))
            {
                // Removes exactly one trailing slash, so the "/KeepAlive.aspx" suffix added later
                // never produces a double slash.
                sOut = sOut.Substring(0, sOut.Length - 1);
            }

            return sOut;
        } // GetSiteRoot

        /// <summary>pings the site to keep it alive.</summary>
        private static void KeepAlive(string appurl)
        {
            // Loops for the life of the thread. It only leaves the loop after handing its work to
            // a replacement thread.
            while (true)
            {
                try
                {
                    // The sleep comes before the request, so the first ping goes out about 19
                    // minutes after the thread starts (1,140,000 ms / 60,000 = 19).
                    Thread.Sleep(1140000);  //19 minutes                 

                    WebRequest webRequest = WebRequest.Create(appurl + "/KeepAlive.aspx");
                    webRequest.GetResponse();
                }
                catch (Exception ex)
                {
                    // Any failure, whether in the request, the response or the sleep, lands here
                    // and is written to the console.
                    System.Console.Write(ex.ToString());

                    //Restart Thread
                    ThreadStart KeepAliveThreadStart = delegate
                    {
                        KeepAlive(appurl);
                    };

                    // A fresh thread restarts the whole loop, including the 19-minute wait, so a
                    // failing ping is retried one interval later.
                    Thread KeepAliveThread = new Thread(KeepAliveThreadStart);
                    KeepAliveThread.IsBackground = true;
                    KeepAliveThread.Start();

                    // Ends the loop so the old thread exits once the replacement is running,
                    // leaving one keep-alive loop per chain.
                    break;
                }
            }
        }

        /// <summary>
        /// Creates one alerts worker for the given database, records it in Application state, wires
        /// its work handler and starts it with the connection.
        /// </summary>
        private static void StartBackgroundThread_Alerts(System.Web.HttpApplication app, MySqlConnection myConnection)
        {
            //Alerts
            BackgroundWorker worker_alerts = new BackgroundWorker();
            // The key is built from the database named in the connection. For example, database
            // "district1" gives "workerAlerts_district1", so each database has its own entry and a
            // second start for the same database replaces the stored reference.
            app.Application["workerAlerts_" + myConnection.Database] = worker_alerts;
            worker_alerts.DoWork += new BackgroundWorker.DoWorkEventHandler(worker_RunAlerts);
            // The handler is attached before the worker is started, so worker_RunAlerts is
            // subscribed when the worker runs. It receives the connection passed here as its
            // argument.
            worker_alerts.RunWorker(myConnection);
        }
    }
}
