/*
 * Application-wide event handlers for the POS site. At startup, three appSettings values are
 * copied into application state, and a static reference to that state is kept in
 * SavedApplicationState.App. When an error goes unhandled, the root exception's message, the
 * request URL and the stack trace are stored in the cache under keys suffixed with the request
 * host, and are also written to an error log file. When a session starts, it gets a default
 * building index. For an authenticated forms user, the school-year and building cookies are then
 * read, and year-specific settings are loaded before the user is sent to the login page.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.SessionState;
using TelmeLio.WhereParameter.Operand;
using TelmeLio.WhereParameter.Operator;
using TelmeLio.WhereParameter;
using TelmeLio;
using TelmeLioControlsThread_safe;

using System.Web.Security;

using MySql.Data;
using MySql.Data.MySqlClient;

namespace POS
{
    public partial class Global : System.Web.HttpApplication
    {
        void Application_Start(object sender, EventArgs e)
        {
            Application["BuildDate"] = ConfigurationManager.AppSettings["BuildDate"];

            Application["IsRelease"] = ConfigurationManager.AppSettings["IsRelease"];

            Application["DoWriteToLogFiles"] = ConfigurationManager.AppSettings["DoWriteToLogFiles"];

            // The static reference lets code without an HttpContext reach the same application
            // state; it is set only here, so it stays null until Application_Start has run.
            SavedApplicationState.App = Application;
        }

        void Application_End(object sender, EventArgs e)
        {
            //  Code that runs on application shutdown
        }

        void Application_Error(object sender, EventArgs e)
        {

          // GetBaseException walks to the innermost exception, so the logged message and stack
          // trace are those of the root cause rather than a wrapping exception.
          Exception exc = Server.GetLastError().GetBaseException();

          // Clearing discards any partial page output; a failure here is swallowed so the error
          // still gets recorded below.
          try {
            Response.Clear();
          }
          catch (Exception ex)
          {

          }

          HttpException httpException = exc as HttpException;
          // Set the default error code
          int httpCode = 0;
          if (httpException != null)
          {
            // For exceptions that are not HttpExceptions, httpCode stays 0, and that 0 is what
            // DetermineErrorType receives.
            httpCode = httpException.GetHttpCode();
          }

          short errorTypeProvided = SqlGenericFunctions_thread_safe.DetermineErrorType(httpCode);

          string ErrorMessage = exc.Message.ToString();
          string PageName = "";
          string ServerName = "";

          // Reading Request is guarded so that an error raised without a usable request is still
          // logged, just with empty page and server names.
          try
          {
            PageName = this.Request.Url.ToString();
            ServerName = this.Request.Url.Host;
          }
          catch (Exception) 
          {

          }

          string StackTrace = exc.StackTrace.ToString();

          StackTrace = StackTrace.Replace(" in ", "\r\nin ");

          // The log text is built before the next step turns line breaks into <br>, so the log
          // file keeps plain line breaks while the cached copy gets HTML breaks.
          string exceptionString = ErrorMessage+"\r\n"+PageName+"\r\n"+StackTrace;

          StackTrace = StackTrace.Replace("\r\n", "<br>");

          // Keys are suffixed with the host, so each host name keeps only its latest error and a
          // new error overwrites the old one; the ErrorType key has no suffix and is shared by all
          // hosts.
          HttpContext.Current.Cache["ErrorString_" + ServerName] =  ErrorMessage;
          HttpContext.Current.Cache["PageString_" + ServerName] =  PageName;
          HttpContext.Current.Cache["StackTraceString_" + ServerName] = StackTrace;
          HttpContext.Current.Cache["ErrorType"] =  errorTypeProvided;

          SqlGenericFunctions_thread_safe.WriteToErrorLogFile(SqlGenericFunctions_thread_safe.BuildExceptionLogPath("none"),exceptionString, "none");

        }

        void Session_Start(object sender, EventArgs e)
        {
            // Code that runs when a new session is started
            Session["buildingIndex"] = 1; //Set the default

            if (HttpContext.Current.Request.IsAuthenticated)
            {
                string myBldDBCookie = "";
                string myDefaultBuilding = "";
                string schoolyear = "";

                // Only a FormsIdentity carries ticket UserData; any other identity type leaves all
                // three strings empty and falls to the else branch.
                FormsIdentity f = User.Identity as FormsIdentity;
                if (f != null)
                {
                    myBldDBCookie = f.Ticket.UserData;

                    // Let's Check to see if we had a building set
                    if (Request.Cookies["Default_Event_GATE_School_Year_Cookie"] != null)
                    {
                        // The building cookie is read only when the school-year cookie exists, so
                        // a building cookie on its own is ignored.
                        schoolyear = Request.Cookies["Default_Event_GATE_School_Year_Cookie"].Value;

                        if (Request.Cookies["Default_Event_GATE_Building_cookie"] != null)
                        {
                            myDefaultBuilding = Request.Cookies["Default_Event_GATE_Building_cookie"].Value;
                        }
                    }
                }
                // All three values must be non-empty; Convert.ToInt16 throws on non-numeric text
                // or on a value outside the short range, such as "40000".
                if (myBldDBCookie != "" && myDefaultBuilding != "" && schoolyear != "")
                {
                    GalmeNia.Common_thread_safe.RetryOnConnectionPoolRace(() => {

                        // Year-specific settings are loaded before buildingIndex replaces the
                        // default of 1 set at the top of this method.
                        Lic_Specs.SetSessionSchoolSpecsForYear(Convert.ToInt16(schoolyear));

                    });

                    Session["buildingIndex"] = Convert.ToInt16(myDefaultBuilding);

                    // Both branches redirect to the login page, so an authenticated user starting
                    // a new session always goes there; the session values set above remain in
                    // place.
                    FormsAuthentication.RedirectToLoginPage();
                }
                else
                {
                    FormsAuthentication.RedirectToLoginPage();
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

        /// <summary>
        /// The static field is shared by all requests and threads in the application domain.
        /// </summary>
        public class SavedApplicationState
        {
            // Declare various application-level params--begin
            public static HttpApplicationState App;
        }
    }
}
