/*
 * Handles the application-wide ASP.NET lifecycle events. At start it copies three appSettings
 * values into application state, keeps a static reference to that state, and writes a test entry
 * to both the file log and the system event log. On an unhandled error it takes the innermost
 * exception and derives an error type from its HTTP status code. It stores the message, URL and an
 * HTML-formatted stack trace in the cache and writes a plain-text copy to an exception log file.
 * On session start it sets a default building index and, for authenticated forms users, loads
 * school-year settings and a user-settings object built from ticket data and two cookies.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Diagnostics;
using MySql.Data.MySqlClient;
using BririVio;

namespace POS {
    /// <summary>
    /// Summary description for Global.
    /// </summary>
    public class Global : System.Web.HttpApplication {
        /// <summary>
        /// Holds the application state captured in Application_Start; App stays null until that
        /// event has run.
        /// </summary>
        public class SavedApplicationState {
            public static HttpApplicationState App;
        }

        private void Application_Start(object sender, EventArgs e) {
            // Fires when the application is started
            HttpContext.Current.Application["BuildDate"] = System.Configuration.ConfigurationManager.AppSettings["BuildDate"];
            HttpContext.Current.Application["IsRelease"] = System.Configuration.ConfigurationManager.AppSettings["IsRelease"];
            HttpContext.Current.Application["DoWriteToLogFiles"] = System.Configuration.ConfigurationManager.AppSettings["DoWriteToLogFiles"];
            // Assigned after the three settings are stored, so the saved reference already carries
            // BuildDate, IsRelease and DoWriteToLogFiles.
            Global.SavedApplicationState.App = HttpContext.Current.Application;

            SqlGenericFunctions_thread_safe.WriteToErrorLogFile(SqlGenericFunctions_thread_safe.BuildGeneralLogPath("none"), "POS Application_Start completed - file log test.", "none");
            SqlGenericFunctions_thread_safe.LogToSystemEventLog("POS Application_Start completed - Event Log test.", "POS", "Application_Start", "", EventLogEntryType.Information);
        }

        private void Application_End(object sender, EventArgs e) {
            // Fires when the application ends
        }

        private void Application_Error(object sender, EventArgs e) {
            // GetBaseException walks to the innermost exception, so the logged message and stack
            // trace belong to the root cause rather than to a wrapping exception.
            Exception exc = Server.GetLastError().GetBaseException();
            try {
                // A failure to clear the response is swallowed so the error still gets cached and
                // logged.
                Response.Clear();
            } catch(Exception error) {
            }
            System.Web.HttpException httpEx = exc as System.Web.HttpException;
            // Stays 0 for any exception that is not an HttpException; a 404 HttpException gives
            // 404, and either value goes to DetermineErrorType.
            int pageErrorHttpCode = 0;
            if(httpEx != null) {
                pageErrorHttpCode = httpEx.GetHttpCode();
            }
            short ErrorType = SqlGenericFunctions_thread_safe.DetermineErrorType(pageErrorHttpCode);


            string PageErrorMessageStack = exc.Message.ToString();
            // Both default to empty so that, if reading the request URL throws, the cache keys
            // below become plain "ErrorString_" and "PageString_" with no host suffix.
            string pageLocation = "";
            string ServerName = "";
            try {
                pageLocation = HttpContext.Current.Request.Url.ToString();
                ServerName = HttpContext.Current.Request.Url.Host;
            } catch(Exception error) {
            }
            string errorString = "";

            string tempString = exc.StackTrace.ToString();
            // Putting a line break before each " in " moves the source-file part of every stack
            // frame onto its own line.
            tempString = tempString.Replace(" in ", "\r\nin ");
            // errorString is built before the breaks become <br>, so the file log gets plain CRLF
            // text while the cache gets the HTML form.
            errorString = PageErrorMessageStack + "\r\n" + pageLocation + "\r\n" + tempString;

            tempString = tempString.Replace("\r\n", "<br>");

            // The three text entries are keyed per host, but ErrorType has no host suffix, so the
            // latest error from any host sets it.
            HttpContext.Current.Cache["ErrorString_" + ServerName] = PageErrorMessageStack;
            HttpContext.Current.Cache["PageString_" + ServerName] = pageLocation;
            HttpContext.Current.Cache["StackTraceString_" + ServerName] = tempString;
            HttpContext.Current.Cache["ErrorType"] = ErrorType;

            SqlGenericFunctions_thread_safe.WriteToErrorLogFile(SqlGenericFunctions_thread_safe.BuildExceptionLogPath("none"), errorString, "none");
        }

        private void Session_Start(object sender, EventArgs e) {
            // Fires when the session is started
            Session["buildingIndex"] = 1;
            if(Request.IsAuthenticated) {
                string CurrUserID = "";
                string CurrBuild = "";
                string schoolyear = "";

                // Retrieve user data from auth cookie
                FormsIdentity formsIdentity = User.Identity as FormsIdentity;
                if(formsIdentity != null) {
                    // Retrieve user Id from authentication ticket.
                    CurrUserID = formsIdentity.Ticket.UserData;
                    // The building cookie is only read when the school-year cookie exists, so a
                    // missing year also leaves CurrBuild empty.
                    if(Request.Cookies["Default_POS_School_Year_Cookie"] != null) {
                        schoolyear = Request.Cookies["Default_POS_School_Year_Cookie"].Value.ToString();
                        if(Request.Cookies["Default_POS_Building_cookie"] != null) {
                            CurrBuild = Request.Cookies["Default_POS_Building_cookie"].Value.ToString();
                        }
                    }
                    
                }

                // All three values are needed; an authenticated user missing any of them (for
                // example, with no school-year cookie) goes to the else branch and is sent to the
                // login page.
                if(CurrUserID != "" && CurrBuild != "" && schoolyear != "") {
                    //BASED ON SCHOOL YEAR SET ALL THE CURRENT SCHOOL_YEAR SETTINGS

                    GalmeNia.Common_thread_safe.RetryOnConnectionPoolRace( () => {
                        // Convert.ToInt16 throws on a non-numeric cookie value or one outside the
                        // short range, and the same conversion is repeated at 108 and 111.
                        Lic_Specs.SetSessionSchoolSpecsForYear(Convert.ToInt16(schoolyear));
                    });

                    Session["buildingIndex"] = Convert.ToInt16(CurrBuild);

                    CurrentUserSettings objUserSettings = new CurrentUserSettings();
                    // The user is redirected to login when LoadNewUser reports failure for this
                    // user ID and school year.
                    if(!objUserSettings.LoadNewUser(Convert.ToInt32(CurrUserID), Convert.ToInt16(schoolyear))) {
                        FormsAuthentication.RedirectToLoginPage();
                    }
                    Session.Add("currUserObject", objUserSettings);
                } else {
                    FormsAuthentication.RedirectToLoginPage();
                }
            }
        }

        private void Session_End(object sender, EventArgs e) {
            // Fires when the session ends
        }
    }
}
