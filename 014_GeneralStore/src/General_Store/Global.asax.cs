/*
 * Handles the store site's application and session events. Application_Start copies three settings
 * into application state, keeps that state in a static for code that has no HttpContext, and
 * writes startup test entries to the file log and the system event log. Application_Error collects
 * the innermost exception, the request URL and the stack trace, caches them under host-suffixed
 * keys along with a classified error type, and appends them to an exception log file.
 * Session_Start loads the current school year's specs into the session. For an authenticated
 * request it then reads the district from the forms ticket and the year and building from cookies,
 * and redirects to the login page.
 */
using System;
using System.Web;
using System.Linq;
using System.Web.Services;
using MySql.Data.MySqlClient;
using System.Net.NetworkInformation;
using System.Web.Routing;
using System.Diagnostics;
using System.Configuration;
using Newtonsoft.Json;
using Haley.Models;
using TelmeLio;
using Haley.Services;
using System.Security.Cryptography;
using System.Net.Http.Headers;
using System.Net.Mail;
using System.Net.Http;
using Telerik.Web.UI;
using BririVio;

namespace General_Store
{
    public class Global : System.Web.HttpApplication
    {
        void Application_Start(object sender, EventArgs e)
        {
            // Application state
            Application["BuildDate"] = ConfigurationManager.AppSettings["BuildDate"];
            Application["IsRelease"] = ConfigurationManager.AppSettings["IsRelease"];
            Application["DoWriteToLogFiles"] = ConfigurationManager.AppSettings["DoWriteToLogFiles"];

            // Store a reference to the HttpApplicationState.
            Global.SavedApplicationState.App = Application;

            // Startup sentinel — confirms a fresh worker process loaded under this
            // site's config.
            SqlGenericFunctions_thread_safe.WriteToErrorLogFile(
                SqlGenericFunctions_thread_safe.BuildGeneralLogPath("none"),
                "Store Application_Start completed - file log test.",
                "none");
            SqlGenericFunctions_thread_safe.LogToSystemEventLog(
                "Store Application_Start completed - Event Log test.",
                "Store", "Application_Start", "",
                System.Diagnostics.EventLogEntryType.Information);
        }

        void Application_End(object sender, EventArgs e)
        {
            //  Code that runs on application shutdown

        }

        void Application_Error(object sender, EventArgs e)
        {
            // GetBaseException returns the innermost exception, so the logged message is the root
            // cause rather than any exception wrapping it.
            Exception exc = Server.GetLastError().GetBaseException();
            // Clearing can throw once the response is no longer usable; that failure is ignored so
            // the logging below still runs.
            try { Response.Clear(); } catch { }
            HttpException httpEx = exc as HttpException;
            int httpCode = 0;
            // Exceptions that are not HttpException keep code 0 when they are classified.
            if (httpEx != null) { httpCode = httpEx.GetHttpCode(); }
            short errorType = SqlGenericFunctions_thread_safe.DetermineErrorType(httpCode);

            string errorString = exc.Message.ToString();
            string pageString = "";
            string host = "";
            try
            {
                pageString = Request.Url.ToString();
                host = Request.Url.Host;
            }
            catch { /* Request may be unavailable when streaming a binary file */ }
            string StackTraceString = exc.StackTrace.ToString();
            StackTraceString = StackTraceString.Replace(" in ", "\r\nin ");

            // Cache error details under a host-scoped key so concurrent errors from
            // different sites don't overwrite each other in the shared cache.
            string uniqueString = errorString + "\r\n" + pageString + "\r\n" + StackTraceString;
            HttpContext.Current.Cache["ErrorString_"     + host] = errorString;
            HttpContext.Current.Cache["PageString_"      + host] = pageString;
            HttpContext.Current.Cache["StackTraceString_"+ host] = StackTraceString;
            // ErrorType is stored under one key with no host suffix, unlike the three host-scoped
            // entries above.
            HttpContext.Current.Cache["ErrorType"]               = errorType;

            string logPath = SqlGenericFunctions_thread_safe.BuildExceptionLogPath("none");

            SqlGenericFunctions_thread_safe.WriteToErrorLogFile(logPath, uniqueString, "none");
        }

        void Session_Start(object sender, EventArgs e)
        {
            // Code that runs when a new session is started.
            Session["buildingIndex"] = 1;

            // The lambda captures this single connection object, so each run of it by
            // RetryOnConnectionPoolRace uses the same instance.
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

            GalmeNia.Common_thread_safe.RetryOnConnectionPoolRace(() =>
            {
                string sCurrYearXXYY;
                short nCurrYearXXYY;
                GalmeNia.Common_thread_safe.GetCurrentYearVars(out sCurrYearXXYY, out nCurrYearXXYY, myConnection);

                // The session specs start from the current year; for an authenticated user, a year
                // cookie can replace them below.
                Lic_Specs.SetSessionSchoolSpecsForYear(nCurrYearXXYY);
            });

            if (Request.IsAuthenticated)
            {
                string DistrictName = "";
                string BuildingIndex = "";
                string SchoolYear = "";
                System.Web.Security.FormsIdentity id = User.Identity as System.Web.Security.FormsIdentity;

                if (id != null)
                {
                    DistrictName = id.Ticket.UserData;
                    // The building cookie is read only when the year cookie exists, so a missing
                    // year cookie leaves both values empty.
                    if (Request.Cookies["Default_General_Store_School_Year_Cookie"] != null)
                    {
                        SchoolYear = Request.Cookies["Default_General_Store_School_Year_Cookie"].Value;
                        if (Request.Cookies["Default_General_Store_Building_cookie"] != null)
                        {
                            BuildingIndex = Request.Cookies["Default_General_Store_Building_cookie"].Value;
                        }
                    }
                }
                // Validate auth cookie values.
                if (DistrictName != "" && BuildingIndex != "" && SchoolYear != "")
                {
                    // Convert.ToInt16 throws on cookie text that is not numeric or does not fit in
                    // a short, e.g. "40000".
                    Lic_Specs.SetSessionSchoolSpecsForYear((Int16)Convert.ToInt16(SchoolYear));
                    Session["buildingIndex"] = (Int16)Convert.ToInt16(BuildingIndex);
                    // Both branches redirect to the login page; this branch first stores the
                    // cookie's year specs and building index in the session.
                    System.Web.Security.FormsAuthentication.RedirectToLoginPage();
                    return;
                }
                else
                {
                    System.Web.Security.FormsAuthentication.RedirectToLoginPage();
                }
            }
        }

        void Session_End(object sender, EventArgs e)
        {
            // Code that runs when a session ends. 
            // Note: The Session_End event is raised only when the sessionstate mode
            // is set to InProc in the Web.config file. If session mode is set to StateServer 
            // or SQLServer, the event is not raised.
        }

        public class SavedApplicationState
        {
            /// <summary>
            /// Being static, this field holds the single application state object assigned in
            /// Application_Start, readable without an HttpContext.
            /// </summary>
            public static HttpApplicationState App;
        }
    }
}
