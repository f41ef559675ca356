/*
 * Application-wide ASP.NET lifecycle hooks for the message center. On start it copies three app
 * settings into application state, registers Web API routes, publishes the application state
 * object through a static field, and writes test entries to both the file log and the system event
 * log. Per-request hooks send a 404 to anonymous requests with type rau, turn off session for
 * ~/SMSMsg/ paths, and, when SuperAdmin and ClientNum values match, rebuild the forms auth cookie
 * and set admin session flags. Session_Start checks the first building's messenger flag and
 * whether a verified administrator exists, then redirects as needed. Application_Error caches
 * error details per host and logs them to a file.
 */
using System;
using System.ComponentModel.Design;
using System.Web;
using System.Web.Http;
using System.Web.Routing;
using System.Web.Security;
using TelmeLio;
using MySql.Data.MySqlClient;

namespace Community_Message_Center
{
    public class Global : HttpApplication
    {
        /// <summary>
        /// Holds the application state for code that has no HttpApplication instance; it stays null
        /// until Application_Start assigns it.
        /// </summary>
        public class SavedApplicationState
        {
            public static HttpApplicationState App;
        }
        void Application_Start(object sender, EventArgs e)
        {
            // The raw config strings are stored as they are, or null when a key is absent, and are
            // not parsed into bool or date values.
            Application["BuildDate"] = System.Configuration.ConfigurationManager.AppSettings["BuildDate"];
            Application["IsRelease"] = System.Configuration.ConfigurationManager.AppSettings["IsRelease"];
            Application["DoWriteToLogFiles"] = System.Configuration.ConfigurationManager.AppSettings["DoWriteToLogFiles"];
            // Attribute routes are mapped first, then the two convention routes; id is optional,
            // so both SMSMsg/Foo and SMSMsg/Foo/5 match the first of them.
            GlobalConfiguration.Configure(x => x.MapHttpAttributeRoutes());
            RouteTable.Routes.MapHttpRoute("SMSAPI", "SMSMsg/{controller}/{id}", new { id = RouteParameter.Optional });
            RouteTable.Routes.MapHttpRoute("frolafilesAPI", "UploadedFile/{controller}/{FileToken}", new { FileToken = RouteParameter.Optional });
            // Store the reference for static access
            Global.SavedApplicationState.App = Application;
            // Both log targets are written once per application start, so a missing entry shows
            // which logging path failed.
            SqlGenericFunctions_thread_safe.WriteToErrorLogFile(SqlGenericFunctions_thread_safe.BuildGeneralLogPath("none"), "CM Application_Start completed - file log test.", "none");
            SqlGenericFunctions_thread_safe.LogToSystemEventLog("CM Application_Start completed - Event Log test.", "Community Message Center", "Application_Start", "", System.Diagnostics.EventLogEntryType.Information);
        }

        void Application_End(object sender, EventArgs e)
        {
            //  Code that runs on application shutdown

        }

        void Application_PostAuthenticateRequest(Object sender, EventArgs e)
        {
            // Anonymous callers asking for type "rau" get a 404 (not a redirect)
            if (!Request.IsAuthenticated && string.Equals(Request.QueryString["type"], "rau", StringComparison.OrdinalIgnoreCase))
            {
                // Setting only the status and completing the request sends an empty 404 without
                // running the page handler.
                Response.StatusCode = 404;
                CompleteRequest();
            }
        }

        void Application_PostMapRequestHandler(Object sender, EventArgs e)
        {
            // Disable session state for the SMS API paths only
            if (Context.Handler is System.Web.SessionState.IRequiresSessionState
                && Request.AppRelativeCurrentExecutionFilePath.StartsWith("~/SMSMsg/", StringComparison.OrdinalIgnoreCase))
            {
                // This event fires after the handler is chosen but before session is acquired, the
                // last point at which SetSessionStateBehavior can still take effect; handlers
                // outside ~/SMSMsg/ keep their session.
                Context.SetSessionStateBehavior(System.Web.SessionState.SessionStateBehavior.Disabled);
            }
        }

        void Application_Error(object sender, EventArgs e)
        {
            // Setup the vars to send to Error_Server for logging purposes
            Exception exc = Server.GetLastError().GetBaseException(); // Always get the root error
            // A failure while clearing the response is ignored so that the logging below still
            // runs.
            try
            {
                Response.Clear();
            }
            catch
            {
                // No-op
            }

            var httpException = exc as HttpException;
            // httpCode stays 0 for exceptions that are not HttpException, and DetermineErrorType
            // maps that code to the short type stored below.
            int httpCode = 0;
            if (httpException != null)
            {
                httpCode = httpException.GetHttpCode();
            }
            short intErrorType = SqlGenericFunctions_thread_safe.DetermineErrorType(httpCode);
            string errMsg = exc.Message.ToString();
            string pageStr = "";
            string hostStr = "";
            // If reading Request.Url fails, pageStr and hostStr stay empty and the cache keys
            // below end with no host suffix.
            try
            {
                pageStr = Request.Url.ToString();
                hostStr = Request.Url.Host;
            }
            catch { }
            // Stack trace will be pretty small since the server fired this, but let's include it anyway since it might help - like if a non-page call was made
            string stackTrace = exc.StackTrace.ToString();
            stackTrace = stackTrace.Replace(" in ", "\r\nin ");
            string logData = errMsg + "\r\n" + pageStr + "\r\n" + stackTrace;

            // Cache required vars for Error.aspx to target unauthenticated context.
            HttpContext.Current.Cache["ErrorString_" + hostStr] = errMsg;
            // The message, page and stack keys carry the host name, so errors on different hosts
            // do not overwrite each other; ErrorType has no host suffix, so the last error from
            // any host sets it.
            HttpContext.Current.Cache["PageString_"  + hostStr] = pageStr;
            HttpContext.Current.Cache["StackTraceString_" + hostStr] = stackTrace;
            HttpContext.Current.Cache["ErrorType"] = intErrorType;

            SqlGenericFunctions_thread_safe.WriteToErrorLogFile(SqlGenericFunctions_thread_safe.BuildExceptionLogPath("none"), logData, "none");
        }

        protected void Application_AcquireRequestState(object sender, EventArgs e)
        {
            // Check to see if switching to this this client as a ZENRETIX super admin are doing
            if (!string.IsNullOrEmpty(((HttpApplication)sender).Request["SuperAdmin"]) && !string.IsNullOrEmpty(((HttpApplication)sender).Request["ClientNum"]))
            {
                // Get School Year
                MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
                GalmeNia.Common_thread_safe.GetCurrentYearVars(out string schoolYear, out short endingYear, myConnection);

                // Spec lookup only goes ahead when data exists for the ending year returned by
                // GetCurrentYearVars.
                if (SqlGenericFunctions.DoesSchoolYearDataExist(endingYear))
                {
                    // Grab the Nugget specs
                    Lic_Specs_thread_safe.SchoolSpecsData[] liccomspecs = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
                    // The preallocated array is replaced by the returned one, and only element 0's
                    // client number is compared with the requested ClientNum.
                    liccomspecs = Lic_Specs.GetNuggetSpecs(schoolYear, out _);
                    if (liccomspecs.Length != 0)
                    {
                        int thisclientnumber = Convert.ToInt32(liccomspecs[0].lic_ClientNum);
                        if (Convert.ToInt32(((HttpApplication)sender).Request["ClientNum"]) == thisclientnumber)
                        {
                            // Set the super admin cookie time  **Hardcoded user name
                            string strsuperadmin = ((HttpApplication)sender).Request["SuperAdmin"].ToString();
                            // The supplied SuperAdmin value must equal, ignoring case, the
                            // DateHash computed for the fixed name and this client number.
                            string strsax = LoginSecurity.Security.DateHash("JMCADMIN", thisclientnumber); // generate the date hash for this client
                            if (strsuperadmin.ToUpper() == strsax.ToUpper())
                            {
                                // Change the cookie time to dont expire by resetting cookie version name
                                string expireVersionName = "-1";
                                string name = "JMCADMIN";
                                bool createPersistCookie = false;
                                string versionName = expireVersionName;
                                // GetAuthCookie builds a fresh non-persistent cookie for the name;
                                // its ticket is decrypted and rebuilt with the same fields except
                                // the sixth argument, userData, which becomes "-1".
                                HttpCookie existingAuthCookie = FormsAuthentication.GetAuthCookie(name, createPersistCookie);
                                FormsAuthenticationTicket existingAuthTicket = FormsAuthentication.Decrypt(existingAuthCookie.Value);
                                FormsAuthenticationTicket newAuthTicket = new FormsAuthenticationTicket(
                                    existingAuthTicket.Version,
                                    existingAuthTicket.Name,
                                    existingAuthTicket.IssueDate,
                                    existingAuthTicket.Expiration,
                                    existingAuthTicket.IsPersistent,
                                    versionName
                                );
                                existingAuthCookie.Value = FormsAuthentication.Encrypt(newAuthTicket); // re-encrypt
                                Response.Cookies.Add(existingAuthCookie);
                                // Set Session vars
                                HttpContext thisHttpContext = HttpContext.Current;
                                // AcquireRequestState fires after session state is loaded, so
                                // these session writes are kept for later requests.
                                thisHttpContext.Session["IsAdministrator"] = 1;
                                thisHttpContext.Session["IsSuperAdmin"] = 1;
                                string RedirectTo = "/" + "Message_Center_Settings.aspx";
                                // Redirect with endResponse true ends the response at once, so no
                                // later code in this request runs.
                                Response.Redirect(RedirectTo);
                            }
                        }
                    }
                }
            }
        }

        void Session_Start(object sender, EventArgs e)
        {
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

            // Get the current SY + build the nugget specs for the SY that is on now.
            GalmeNia.Common_thread_safe.RetryOnConnectionPoolRace(() =>
            {
                GalmeNia.Common_thread_safe.GetCurrentYearVars(out _, out short endingYear, myConnection);
                Lic_Specs.SetSessionSchoolSpecsForYear((int)endingYear);
            });
            // Determine if Community Messenger is enabled
            if (!Lic_Specs.GetABuildingSpecsByIndex(0).lic_CommunityMessenger)
            {
                // Passing false skips the end-of-response abort; CompleteRequest then skips the
                // remaining pipeline, and return skips the setup check below.
                Response.Redirect("~/NotAuth.aspx", false);
                HttpContext.Current.ApplicationInstance.CompleteRequest();
                return;
            }

            // We need to create the superadmin and setup the user record for the first time
            Session["DataSetup"] = 1;
            if (!IsDatabaseSetup())
            {
                // Need to do first time setup
                Session["DataSetup"] = 0;
                Response.Redirect("~/RegisterUser.aspx", false);
                HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
            else
            {
                // An authenticated user starting a new session is sent to the login page, except
                // for requests under the support folder checked here.
                if (Request.IsAuthenticated && !Request.AppRelativeCurrentExecutionFilePath.StartsWith("~/ZenretixSupport/", StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        Response.Redirect(FormsAuthentication.LoginUrl);
                    }
                    catch (HttpException)
                    {
                        // Response.Redirect throws HttpException when headers have already been
                        // sent; in that case the request is simply completed.
                        HttpContext.Current.ApplicationInstance.CompleteRequest();
                    }
                }

            }
        }

        bool IsDatabaseSetup()
        {
            string UsersTable = "Community_Message_Center_Users";
            string sqlstr = "SELECT UserAutoSequenceID FROM " + UsersTable + " WHERE IsAdministrator = 1 AND IsVerified = 1;";
            // Returns true when at least one user is both administrator and verified, so an
            // unverified administrator alone still leads to first-time setup.
            return DataAccess.RunSqlQuerywithDataTable(sqlstr).Rows.Count > 0;
        }

        void Session_End(object sender, EventArgs e)
        {

        }
    }
}
