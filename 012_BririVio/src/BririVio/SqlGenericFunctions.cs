using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.IO;
using System.Web.Hosting;
using System.Reflection;
using System.Net;
using System.Data;

using MySql.Data.MySqlClient;
using GalmeNia;
using SolviVex;
using System.Net.Sockets;

using BririVio; // the classes below are called unqualified by every part: they stand in the global namespace
    public class SqlGenericFunctions_thread_safe
    {
        protected const bool DO_LOG_SQL_STATEMENTS_TO_CONSOLE = false;
        public const uint mysql_default_max_allowed_packet = 1048576;

        // App_Data will lowercase if the system lowercases all directories!!!!  Fine, no capital letters anymore!
        public const string logsFolderName_hop1 = "App_Data";

        // Eg "App_Data/Logs". 
        public const string logsFolderName_hop2 = "Logs";
        public const string logsFolderName = "App_Data/Logs";

        // Eg "App_Data/Logs/DatabaseVersions". 
        public const string versionsFolderName = "DatabaseVersions";

        public const string importFolderName = "Import";
        public const string exceptionLogFileName = "Exception.txt";
        public const string generalLogFileName = "General.txt";
        public const string warningLogFileName = "Warning.txt";
        public const string securityLogFileName = "Security.txt";
        public const string logListFileName = "LogList.txt";
        public const string EmailLogFileName = "Email_log.txt";
        public const string GoogleClassroomFileName = "Google_Classroom_Log.txt";
        public const string writingText = "Writing ";
        public const string appdataFolderName = "App_Data";

        // File Import related
        public const string exportsMFolderName = "Exports";
        public const string exportsMPathName = appdataFolderName + "/" + exportsMFolderName;

        // Keys related
        public const string KeysFolderName = "Keys";
        public const string KeysPathName = appdataFolderName + "/" + KeysFolderName;

        // Google Classroom related
        public const string googleClassroomFolder = "Google_Classroom";
        public const string gClassroomPathName = appdataFolderName + "/" + googleClassroomFolder;
        //Google Classroom Log file locations
        public const string googleClassroomLogFolder = "Google_Classroom_Logs";
        public const string gClassroomLogLocation = gClassroomPathName + "/" + googleClassroomLogFolder;

        // Error types
        public const short ErrorType_Generic = 11;
        public const short ErrorType_404 = 12;
        public const short ErrorType_DatabaseUpdate = 13;

        private static object s_logfile_lock = new object();

        /// <summary>
        /// Writes the message with the caller's class and method to the database's Exception.txt,
        /// then to the system event log. Frame 1 is the immediate caller of this method.
        /// </summary>
        public static void PromptProgrammer(string errorMessage, string dbname)
        {

            string methodName;

            string writeMessage = "";

            // To help with troubleshooting if possible
            string stack_trace_as_string = "";

            // If stack inspection fails, writeMessage and the stack text stay empty, and the
            // message is still logged.
            try
            {
                StackTrace trace = new StackTrace();
                string last_method = trace.GetFrame(1).GetMethod().Name;
                StackFrame stackFrame = new StackFrame(1);
                methodName = stackFrame.GetMethod().Name; // Write out the name of the calling method.
                string calling_class = stackFrame.GetMethod().DeclaringType.Name;
                writeMessage = "[" + calling_class + "][" + methodName + "] ";

                WriteToConsole(writeMessage + errorMessage, dbname);

                StackFrame[] ss = trace.GetFrames(); // Write out the entire call stack (all methods that led up to this PromptProgrammer() call.
                for (short i = 0; i < ss.Count(); i++)
                {
                    stack_trace_as_string = stack_trace_as_string + ss[i].ToString();
                }
            }
            catch
            {
                // Don't do anything if it fails, although that call failing is never expected.
            }

            string log_message = errorMessage + "\r\n" + stack_trace_as_string;


            WriteToErrorLogFile(BuildExceptionLogPath(dbname), log_message, dbname);

            // Fix the message for email/the actual event log
            stack_trace_as_string = stack_trace_as_string.Replace("\r\n", "<br>");

            // Log to the system Event Log so that an error will appear in the System Event Log, then watch for email to inbox from the Event Log via Application
            LogToSystemEventLog(errorMessage, writeMessage, dbname, stack_trace_as_string);
        }

        /// <summary>
        /// Formats the execution time, with uuuus microsec precision.
        /// </summary>
        public static void LogSqlToConsole(string message, TimeSpan timeToExecute, string dbname)
        {
            bool force = false;
            string ttx = "";

            if (timeToExecute.Days > 0 | force)
            {
                ttx = ttx + timeToExecute.Days.ToString() + "d";
                force = true;
            }
            if (timeToExecute.Hours > 0 | force)
            {
                ttx = ttx + timeToExecute.Hours.ToString() + "h";
                force = true;
            }
            if (timeToExecute.Minutes > 0 | force)
            {
                ttx = ttx + timeToExecute.Minutes.ToString() + "m";
                force = true;
            }
            if (timeToExecute.Seconds > 0 | force)
            {
                ttx = ttx + timeToExecute.Seconds.ToString() + "s";
                force = true;
            }
            if (timeToExecute.Milliseconds > 0 | force)
            {
                ttx = ttx + timeToExecute.Milliseconds.ToString() + "ms";
                force = true;
            }

            if (timeToExecute.Ticks > 0 | force)
            {
                // https://stackoverflow.com/questions/9769328/timespan-microseconds  /  show them all!
                short usecs = Convert.ToInt16((timeToExecute.Ticks / 10) % 1000);
                ttx = ttx + usecs.ToString() + "us";
                force = true;
            }

            // Append the SQL that was executed
            ttx = ttx + "  " + message;
        }

        public static void WriteToConsole(string message, string dbname)
        {
            try
            {
            }
            catch
            {
                PromptProgrammer("Error in WriteToConsole().", dbname);
            }
        }

        /// <summary>
        /// Appends one entry, with a header of time, build, user and client IP, to the given log
        /// file under App_Data/Logs/&lt;db_name&gt;. Errors are sent to the system event log and
        /// never thrown, so logging cannot fail the caller.
        /// </summary>
        public static void WriteToErrorLogFile(string directoryAndLogFilePath, string message,string db_name)
        {
            if ("1".Equals("1"))
            {
                bool loggingErrorsInMethod = true;
                // Read/find/create the log_list to check if the file exists.  If its not there, lets start it and log the creation to itself.

                // Build the header of the log file, usually just the Date, Build, UserName and IP.
                string log_header = "";

                // Create the Logs folder if needed.
                try
                {
                    string dir_appdata_path = HostingEnvironment.MapPath("~/" + appdataFolderName);
                    if (!Directory.Exists(dir_appdata_path))
                    {
                        Directory.CreateDirectory(dir_appdata_path);
                    }

                    string log_dir_path = HostingEnvironment.MapPath("~/" + logsFolderName);
                    if (!Directory.Exists(log_dir_path))
                    {
                        Directory.CreateDirectory(log_dir_path);
                    }

                    string log_dir_path_dbname = HostingEnvironment.MapPath("~/" + logsFolderName + "/" + db_name);
                    if (!Directory.Exists(log_dir_path_dbname))
                    {
                        Directory.CreateDirectory(log_dir_path_dbname);
                    }

                    string log_dir_path_versions = HostingEnvironment.MapPath("~/" + logsFolderName + "/" + db_name + "/" + versionsFolderName);
                    if (!Directory.Exists(log_dir_path_versions))
                    {
                        Directory.CreateDirectory(log_dir_path_versions);
                    }
                }
                catch (Exception ex)
                {
                    // If the creation of the App_Data or Logs folder fails, we don't want to throw an exception
                    // because trying to write to a log file (which would call this method) will cause an infinite loop.
                    // Therefore, just put this in the event log and return (don't write to logs).
                    LogToSystemEventLog(ex);

                    loggingErrorsInMethod = false;
                }

                if (loggingErrorsInMethod)
                {
                    // Setup our body of the log file
                    string modifieringUserNameI = "";

                    // With no HTTP context or no session, as in background work, the user is
                    // logged as "Unknown user".
                    if (HttpContext.Current != null && HttpContext.Current.Session != null)
                    {
                        CurrentUserSettings currCurrentUserSettings = (CurrentUserSettings)(HttpContext.Current.Session["currUserObject"]);

                        if (currCurrentUserSettings != null)
                        {
                            modifieringUserNameI = currCurrentUserSettings.UserName;
                        }
                        else
                        {
                            // Where is this user's session object?!
                            modifieringUserNameI = "Unknown User";
                        }
                    }
                    else
                    {
                        // Where is this user's session object?!
                        modifieringUserNameI = "Unknown user";
                    }

                    string ipAddressInfo;

                    string clientIpAddressInfo = "";

                    if (GetClientIpAddress(out ipAddressInfo))
                    {
                        clientIpAddressInfo = ipAddressInfo;
                    }
                    else
                    {
                        clientIpAddressInfo = "Unknown IP Address";
                    }

                    // Find out the Build Date
                    string buildDateI = (HttpContext.Current != null) ? Convert.ToString((HttpContext.Current.Application["BuildDate"])) : System.Configuration.ConfigurationManager.AppSettings.Get("BuildDate");

                    // And the current date
                    string nowDateI = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                    log_header = nowDateI + "\t" +
                    "Build " + buildDateI + "\t" +
                    modifieringUserNameI + "\t" +
                    clientIpAddressInfo + "\r\n";
                }


                if (loggingErrorsInMethod)
                {
                    try
                    {
                        string identified_log_list_name = HostingEnvironment.MapPath(BuildLogListPath(db_name));
                        string identified_log_file_name = HostingEnvironment.MapPath(directoryAndLogFilePath);

                        // If the log_list.txt doesn't exist, just make it now.
                        if (!File.Exists(identified_log_list_name))
                        {
                            // Create the file if it doesn't already exist.
                            File.Create(identified_log_list_name).Close();

                            if (File.Exists(identified_log_list_name))
                            {
                                // Log the creation of our Log List itself.
                                WriteToErrorLogFile(BuildLogListPath(db_name), writingText + identified_log_list_name, db_name);
                            }
                        }

                        // If the Log file doesn't exist, just make it now.
                        if (!File.Exists(identified_log_file_name))
                        {
                            // Log to the logList our file's creation
                            WriteToErrorLogFile(BuildLogListPath(db_name), writingText + identified_log_file_name, db_name);

                            // Create the file if it doesn't already exist.
                            File.Create(identified_log_file_name).Close();
                        }

                        // The lock covers only the append. Two threads can both see a file as
                        // missing and both create it, but writes to the same file never interleave
                        // within this process.
                        lock (s_logfile_lock)
                        {
                            // Write to it
                            using (StreamWriter sw = File.AppendText(identified_log_file_name))
                            {
                                // Create a string with our rows 
                                message = message + "\r\n";
                                // Add the body to the header
                                sw.WriteLine(log_header + message);
                                sw.Flush();

                                // The last step is to formally close the StreamWriter instance.
                                sw.Close();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogToSystemEventLog(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Inserts one row into ExternalCommunicationDetailLog and, in the same command, deletes
        /// rows whose SendDateTime or QueuedDateTime is more than a year old. Values are passed as
        /// parameters after StringCleaner has been applied.
        /// </summary>
        public static void WriteToExternalCommunicationDetailLogTable(short MessageType, string building_number, string school_year, string log_details, short send_location, string send_username, MySqlConnection myConnection)
        {
            string ExternalCommunicationDetailLogTablename = "ExternalCommunicationDetailLog";

            // clean out any single quotes or double qutoes from string(s)
            log_details = Common_thread_safe.StringCleaner(log_details);
            send_username = Common_thread_safe.StringCleaner(send_username);
            building_number = Common_thread_safe.StringCleaner(building_number);
            school_year = Common_thread_safe.StringCleaner(school_year);

            // add value details to query string execute an update
            string addQuery = "INSERT INTO " + ExternalCommunicationDetailLogTablename + 
                " (MessageType , BuildingNumber , SchoolYear , LogDetails , SendLocation , SendUserName , SendDateTime , QueuedDateTime)" +
                " VALUES (@MessageType , @BuildingNumber , @SchoolYear , @LogDetails , @SendLocation , @SendUserName ";

            // send_location 4 counts as sent now, so it sets SendDateTime and leaves
            // QueuedDateTime null. Any other value records the row as queued now with no send
            // time.
            if (send_location == 4)
            {
                addQuery = addQuery + ", NOW() , NULL);";
            }
            else
            {
                addQuery = addQuery + ", NULL , NOW());";
            }

            // add command to deleted rows over a year and add new one into the table
            string deleteQuery = " DELETE FROM " + ExternalCommunicationDetailLogTablename + " " +
                                 " WHERE SendDateTime < DATE_SUB(NOW(), INTERVAL 1 YEAR) " + 
                                 " OR QueuedDateTime < DATE_SUB(NOW(), INTERVAL 1 YEAR) ; ";

            // Execute the query
            // This function deletes 1 year old and inserts a new report
            using (MySqlCommand cmd = new MySqlCommand(addQuery + deleteQuery, myConnection))
            {
                cmd.Parameters.AddWithValue("@MessageType", MessageType);
                cmd.Parameters.AddWithValue("@BuildingNumber", building_number);
                cmd.Parameters.AddWithValue("@SchoolYear", school_year);
                cmd.Parameters.AddWithValue("@LogDetails", log_details);
                cmd.Parameters.AddWithValue("@SendLocation", send_location);
                cmd.Parameters.AddWithValue("@SendUserName", send_username);
                ExecuteExternalCommunicationLogCommand(cmd, myConnection);
            }
        }

        /// <summary>
        /// Opens the connection only if it is closed and closes it only if it was opened here, so a
        /// caller's open connection stays open. Errors go to the event log and are not rethrown.
        /// </summary>
        private static void ExecuteExternalCommunicationLogCommand(MySqlCommand cmd, MySqlConnection myConnection)
        {
            bool openedHere = false;
            try
            {
                if (myConnection.State != ConnectionState.Open)
                {
                    myConnection.Open();
                    openedHere = true;
                }
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                LogToSystemEventLog(ex);
            }
            finally
            {
                if (openedHere)
                {
                    myConnection.Close();
                }
            }
        }

        /// <summary>
        /// Like the overload above, but for queued rows SendDateTime takes the scheduled time. An
        /// empty scheduledTime stores NULL, and a null scheduledTime throws on Length.
        /// </summary>
        public static void WriteToExternalCommunicationDetailLogTable(short MessageType, string building_number, string school_year, string log_details, short send_location, string send_username, string scheduledTime, MySqlConnection myConnection)
        {
            string ExternalCommunicationDetailLogTablename = "ExternalCommunicationDetailLog";

            // clean out any single quotes or double qutoes from string(s)
            object datetimeNow = DBNull.Value;

            // Sometimes we don't send the scheduledTime value, so set it to NULL if 0 length string
            if (scheduledTime.Length > 0)
            {
                datetimeNow = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(scheduledTime);
            }

            log_details = Common_thread_safe.StringCleaner(log_details);
            send_username = Common_thread_safe.StringCleaner(send_username);
            building_number = Common_thread_safe.StringCleaner(building_number);
            school_year = Common_thread_safe.StringCleaner(school_year);

            // add value details to query string execute an update
            string addQuery = "INSERT INTO " + ExternalCommunicationDetailLogTablename + 
                " (MessageType , BuildingNumber , SchoolYear , LogDetails , SendLocation , SendUserName , SendDateTime , QueuedDateTime)" +
                " VALUES (@MessageType , @BuildingNumber , @SchoolYear , @LogDetails , @SendLocation , @SendUserName ";

            if (send_location == 4)
            {
                addQuery = addQuery + ", NOW() , NULL);";
            }
            else
            {
                addQuery = addQuery + ", @SendDateTime , NOW());";
            }

            // add command to deleted rows over a year and add new one into the table
            string deleteQuery = " DELETE FROM " + ExternalCommunicationDetailLogTablename + " " +
                                 " WHERE SendDateTime < DATE_SUB(NOW(), INTERVAL 1 YEAR) " +
                                 " OR QueuedDateTime < DATE_SUB(NOW(), INTERVAL 1 YEAR) ; ";

            // Execute the query
            // This function deletes 1 year old and inserts a new report
            using (MySqlCommand cmd = new MySqlCommand(addQuery + deleteQuery, myConnection))
            {
                cmd.Parameters.AddWithValue("@MessageType", MessageType);
                cmd.Parameters.AddWithValue("@BuildingNumber", building_number);
                cmd.Parameters.AddWithValue("@SchoolYear", school_year);
                cmd.Parameters.AddWithValue("@LogDetails", log_details);
                cmd.Parameters.AddWithValue("@SendLocation", send_location);
                cmd.Parameters.AddWithValue("@SendUserName", send_username);
                cmd.Parameters.AddWithValue("@SendDateTime", datetimeNow);
                ExecuteExternalCommunicationLogCommand(cmd, myConnection);
            }
        }

        /// <summary>
        /// Writes to the "ZENRETIXApp" source. Any failure, such as the source not being registered
        /// or no rights to write, is swallowed.
        /// </summary>
        public static void LogToSystemEventLog(Exception ex)
        {
            try
            {
                EventLog eventLog = new EventLog();

                eventLog.Source = "ZENRETIXApp";
                eventLog.WriteEntry(string.Format("\r\n\r\nApplication Error\r\n\r\nMESSAGE: {0}\r\nSOURCE: {1}\r\nTARGETSITE: {2}\r\nSTACKTRACE: {3}\r\n", ex.Message, ex.Source, ex.TargetSite, ex.StackTrace), EventLogEntryType.Error);
            }
            catch
            {
                // lol just ignore it
            }
        }

        public static void LogToSystemEventLog(string message, string source, string targetSite, string stackTrace, EventLogEntryType entryType = EventLogEntryType.Error)
        {
            try
            {
                EventLog eventLog = new EventLog();

                eventLog.Source = "ZENRETIXApp";
                eventLog.WriteEntry(string.Format("\r\n\r\nApplication Error\r\n\r\nMESSAGE: {0}\r\nSOURCE: {1}\r\nTARGETSITE: {2}\r\nSTACKTRACE: {3}\r\n", message, source, targetSite, stackTrace), entryType);
            }
            catch
            {
                // lol just ignore it
            }
        }

        /// <summary>
        /// Maps 404 to ErrorType_404; every other code, including 500, maps to ErrorType_Generic.
        /// </summary>
        public static short DetermineErrorType(int httpErrorCode)
        {
            short errorType = ErrorType_Generic;

            switch (httpErrorCode)
            {
                case 404: errorType = ErrorType_404; break;
            }

            return errorType;
        }

        /// <summary>
        /// Returns false only when there is no HTTP context or session. The forwarded header is
        /// preferred and returned as sent, so it can hold several comma-separated addresses.
        /// </summary>
        public static bool GetClientIpAddress(out string clientIpAddress)
        {
            clientIpAddress = "";

            // If this is the server, then the session won't exist.  The updater tool on the web server calls this method to update the database
            // and we don't want to do anything if the updater tool is updating the databases.
            if (HttpContext.Current!=null && HttpContext.Current.Session != null)
            {
                // First see if the IP address is hidden behind a Proxy
                clientIpAddress = HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"];

                if (string.IsNullOrEmpty(clientIpAddress))
                {
                    // If this is empty, then the IP address isn't forwarded (meaning they aren't using a Proxy)
                    clientIpAddress = HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];

                    if ("::1".Equals(clientIpAddress) || "localhost".Equals(clientIpAddress) || "127.0.0.1".Equals(clientIpAddress))
                    {
                        string serverIpAddress = "";
                        if (GetServerIpAddress(out serverIpAddress))
                        {
                            clientIpAddress = serverIpAddress + " (" + clientIpAddress + ")";
                        }
                    }
                }
            }
            else
            {
                clientIpAddress = "Unknown IP Address";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the first IPv4 address of the host; with none, or on any error, it returns false
        /// and an empty string.
        /// </summary>
        public static bool GetServerIpAddress(out string ipAddress)
        {
            bool success = false;

            ipAddress = "";
            try
            {
                IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());

                for (int i = 0; i < host.AddressList.Count(); i++)
                {
                    if (host.AddressList[i].AddressFamily == AddressFamily.InterNetwork)
                    {
                        ipAddress = host.AddressList[i].ToString();
                        success = true;
                        break;
                    }
                }
            }
            catch // with no exception parameter means catch everything, which is what we want in this case.
            {
                ipAddress = "";
                success = false;
                // who cares if we can't get this information.
            }

            return success;
        }

        public static string BuildEmailLogPath(string db_name)
        {
            return "~/" + logsFolderName + "/" + db_name + "/" + EmailLogFileName;
        }

        public static string BuildExceptionLogPath(string db_name)
        {
            return "~/" + logsFolderName + "/" + db_name + "/" + exceptionLogFileName;
        }
        public static string BuildGeneralLogPath(string db_name)
        {
            return "~/" + logsFolderName + "/" + db_name + "/" + generalLogFileName;
        }
        public static string BuildLogListPath(string db_name)
        {
            return "~/" + logsFolderName + "/" + db_name + "/" + logListFileName;
        }
        public static string BuildWarningLogPath(string db_name)
        {
            return "~/" + logsFolderName + "/" + db_name + "/" + warningLogFileName;
        }
        public static string BuildSecurityLogPath(string db_name)
        {
            return "~/" + logsFolderName + "/" + db_name + "/" + securityLogFileName;
        }

        public static bool TableExists(string table_to_check, MySqlConnection myConnection)
        {
            return TableExists("", table_to_check, myConnection);
        }

        public static bool TableExists(string database_to_check, string table_to_check, MySqlConnection myConnection)
        {
            // what if we're inside another database?

            if (database_to_check != "")
            {
                // Make sure the database_to_check value is valid.
                string invalidCharacters = "";
                if (!Common_thread_safe.IsValidIdentifierName(database_to_check, out invalidCharacters))
                {
                    PromptProgrammer(invalidCharacters + " not allowed in a database name.", database_to_check);
                    return false;
                }

            }
            else
            {
                database_to_check = myConnection.Database;
            }

            // Tablenames can't have apostrophes in MySql, so no need for injection testing here.
            // But they can't be sent with a Character Replace statement either, at least not how I wrote it.

            // Sometimes we go place-to-place and someone doesn't use the db prefix, then we shouldn't limit them 
            // to just the current db.  This is a little bit of a hack, but it works to only grab the table where and if it exists.
            string strSQL = "";
            // database_to_check is never empty here, since it was filled from the connection
            // above, so only the information_schema query runs and the SHOW TABLES branch is not
            // used.
            if (database_to_check != "")
            {
                // database_to_check has passed IsValidIdentifierName or comes from the connection,
                // and the table name goes through StringCleaner, before both are put into the SQL
                // text.
                strSQL = "SELECT TABLE_NAME FROM information_schema.tables WHERE TABLE_SCHEMA='" + database_to_check + "' AND TABLE_NAME='" + Common_thread_safe.StringCleaner(table_to_check) + "' LIMIT 1;";
            }
            else
            {
                strSQL = "SHOW TABLES LIKE '" + Common_thread_safe.StringCleaner(table_to_check) + "';";
            }

            DataTable dbTables = DataAccess_thread_safe.RunSqlQuerywithDataTable(strSQL, myConnection);

            // Should only return 0 or 1 row ever.
            if (dbTables.Rows.Count == 1)
            {
                return true;
            }
            else if (dbTables.Rows.Count == 0)
            {
                return false;
            }
            else
            {
                // This is really a logic issue and the programmer should be informed!!!
                PromptProgrammer("This method should only return 0 or 1 row. Something is wrong with our logic here. Using " + myConnection.Database + " Connection.", database_to_check);
                return false;
            }
        }

        /// <summary>
        /// Returns true only when the table exists and DESC lists a column whose name matches
        /// exactly, including case. An invalid table name is reported to the programmer and gives
        /// false.
        /// </summary>
        public static bool ColumnExistsInTable(string column_to_check, string table_to_check, MySqlConnection myConnection)
        {
            // Tablenames can't have apostrophes in MySql, so no need for injection testing here.
            // But they can't be sent with a Character Replace statement either, at least not how I wrote it.

            // Make sure the table_to_check value is valid.
            string invalidCharacters = "";
            if (Common_thread_safe.IsValidIdentifierName(table_to_check, out invalidCharacters))
            {
                if (TableExists(table_to_check, myConnection))
                {
                    // Lets look at the column names...  It'd be faster if i had used a select field_name from information_schema ...., but this method is designed
                    // to pre-test tables that could be missing so I can't trust information_schema.  I don't even know if information_schema MySQL could return false to 
                    // 'if a column exists' due to a missing table.
                    DataTable dtSHOWFULLCOLUMNS = DataAccess_thread_safe.RunSqlQuerywithDataTable("DESC `" + table_to_check + "`;", myConnection);

                    // Column 0 of DESC output is Field, the column name.
                    short col_index_field_name = 0; // e.g. Field = School
                    for (short rowi = 0; rowi < dtSHOWFULLCOLUMNS.Rows.Count; rowi++)
                    {
                        if (dtSHOWFULLCOLUMNS.Rows[rowi][col_index_field_name].ToString().Equals(column_to_check))
                        {
                            return true;
                        }
                    }
                }
            }
            else
            {
                // Somebody is stepping on this method!  Mitigate and prompt the programmer.
                PromptProgrammer(invalidCharacters + " not allowed in a table name.", myConnection.Database);
                return false;
            }

            return false;
        }

        public static bool DoesSchoolYearDataExist(Int16 yearAsOfFall, MySqlConnection myConnection)
        {
            return DoesSchoolYearDataExist(yearAsOfFall, "", myConnection);
        }

        /// <summary>
        /// Clears the cache of positive results so the next check queries the database again, for
        /// use after tables are dropped.
        /// </summary>
        public static void ForgetSchoolYearDataExists()
        {
            schoolYearDataFound.Clear();
        }

        private static readonly ConcurrentDictionary<string, DateTime> schoolYearDataFound = new ConcurrentDictionary<string, DateTime>();
        /// <summary>
        /// Data for a year counts as present when both the yy yy-prefixed Nugget and Students
        /// tables exist. Positive results are cached per database and year for 10 minutes, while
        /// negative results are never cached, so data that is added shows up at once but dropped
        /// tables may still read as present until the cache expires.
        /// </summary>
        public static bool DoesSchoolYearDataExist(Int16 yearAsOfFall, string database_name, MySqlConnection myConnection)
        {
            // 2024 gives "2425" and 1999 gives "9900"; each part is taken mod 100 and zero-padded
            // to two digits.
            string yearXXYY = string.Format("{0:00}{1:00}", yearAsOfFall % 100, (yearAsOfFall + 1) % 100);
            string tablename_nugget = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Nugget", yearXXYY);
            string tablename_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

            // Check if we've recently found the data, to avoid so many checks...
            string currkeyname = (database_name=="" ? myConnection.Database : database_name) + "|" + yearXXYY;
            if (schoolYearDataFound.TryGetValue(currkeyname, out DateTime lastdt))
            {
                // Only trust it if it's been less than 10 minutes since the last check.
                if(lastdt > DateTime.Now.AddMinutes(-10))
                {
                    return true;
                }
            }

            if (database_name=="") {
                if (TableExists(tablename_nugget, myConnection) && TableExists(tablename_students, myConnection))
                {
                    schoolYearDataFound[currkeyname] = DateTime.Now;
                    return true;
                }
            }
            else
            {
                if (TableExists(database_name, tablename_nugget, myConnection) && TableExists(database_name, tablename_students, myConnection))
                {
                    schoolYearDataFound[currkeyname] = DateTime.Now;
                    return true;
                }
            }

            return false;
        }
    }


    public class SqlProjectCompleter_thread_safe
    {
        public static short FEATURE_REQUEST_1 = 1;
        public static short FEATURE_REQUEST_2 = 2;
        public static short FEATURE_REQUEST_3 = 3;
        public static short FEATURE_REQUEST_4 = 4;
        public static short FEATURE_REQUEST_5 = 5;
        public static short FEATURE_REQUEST_6 = 6;
        public static short FEATURE_REQUEST_7 = 7;
        public static short FEATURE_REQUEST_8 = 8;
        public static short FEATURE_REQUEST_9 = 9;
        public static short FEATURE_REQUEST_10 = 10;

        // For clarity and readability in place of numerical SFF

        public static short FEATURE_REQUEST_WI = FEATURE_REQUEST_2;
        public static short FEATURE_REQUEST_NE = FEATURE_REQUEST_3;


       
    }

    public class SqlTableDefinitions : SqlTableDefinitions_Thread_Safe
    {
        /// <summary>
        /// The table type (SqlDatabaseVersionUpdates.TableType_*) of each table the update steps change: by
        /// year and building as GetYearAndBuildingNumTablename names it, by year as GetAYearTablename, else plain.
        /// </summary>
        public const short TABLE_BeginningOfYearChecklist = SqlDatabaseVersionUpdates.TableType_BaseNamePlusYear;
        public const short TABLE_Contacts = SqlDatabaseVersionUpdates.TableType_PlainName;
        public const short TABLE_CourseSections = SqlDatabaseVersionUpdates.TableType_BaseNamePlusYearAndBuilding;
        public const short TABLE_FlexSchedule = SqlDatabaseVersionUpdates.TableType_BaseNamePlusYearAndBuilding;
        public const short TABLE_FlexSchedule_Offerings = SqlDatabaseVersionUpdates.TableType_BaseNamePlusYearAndBuilding;
        public const short TABLE_FlexSchedule_Offerings_Students = SqlDatabaseVersionUpdates.TableType_BaseNamePlusYearAndBuilding;
        public const short TABLE_Gradebook_SB_BenchmarkResults = SqlDatabaseVersionUpdates.TableType_BaseNamePlusYearAndBuilding;
        public const short TABLE_Gradebook_SB_StandardResults = SqlDatabaseVersionUpdates.TableType_BaseNamePlusYearAndBuilding;
        public const short TABLE_GraduationRequirements = SqlDatabaseVersionUpdates.TableType_PlainName;
        public const short TABLE_Incoming_BenchmarkResults = SqlDatabaseVersionUpdates.TableType_BaseNamePlusYearAndBuilding;
        public const short TABLE_Incoming_BenchmarkResultsCalculated = SqlDatabaseVersionUpdates.TableType_BaseNamePlusYearAndBuilding;
        public const short TABLE_Incoming_StandardResults = SqlDatabaseVersionUpdates.TableType_BaseNamePlusYearAndBuilding;
        public const short TABLE_Incoming_StandardResultsCalculated = SqlDatabaseVersionUpdates.TableType_BaseNamePlusYearAndBuilding;
        public const short TABLE_mobile_parent_deviceids = SqlDatabaseVersionUpdates.TableType_PlainName;
        public const short TABLE_parent_downloadable_links = SqlDatabaseVersionUpdates.TableType_PlainName;
        public const short TABLE_Preferences = SqlDatabaseVersionUpdates.TableType_PlainName;
        public const short TABLE_PreferencesTeacher = SqlDatabaseVersionUpdates.TableType_PlainName;
        public const short TABLE_Privs = SqlDatabaseVersionUpdates.TableType_PlainName;
        public const short TABLE_RalvoBex_Events = SqlDatabaseVersionUpdates.TableType_PlainName;
        public const short TABLE_static_crisis_event_types_NE = SqlDatabaseVersionUpdates.TableType_PlainName;
        public const short TABLE_static_dualenrollmentcreditcodes_XX = SqlDatabaseVersionUpdates.TableType_PlainName;
        public const short TABLE_static_languages_ia_biliteracy_seal = SqlDatabaseVersionUpdates.TableType_PlainName;
        public const short TABLE_static_LunchDeterminationCutoffs = SqlDatabaseVersionUpdates.TableType_PlainName;
        public const short TABLE_static_programs_ralvobex = SqlDatabaseVersionUpdates.TableType_PlainName;
        public const short TABLE_static_programs_ralvobex_ne = SqlDatabaseVersionUpdates.TableType_PlainName;
        public const short TABLE_static_SpecialEdSettings_RalvoBex = SqlDatabaseVersionUpdates.TableType_PlainName;
        public const short TABLE_SysInfo_AdminInfo = SqlDatabaseVersionUpdates.TableType_BaseNamePlusYearAndBuilding;
        public const short TABLE_SysInfo_ParentMobileApp = SqlDatabaseVersionUpdates.TableType_BaseNamePlusYearAndBuilding;
        public const short TABLE_SysInfo_SpecialAtt = SqlDatabaseVersionUpdates.TableType_BaseNamePlusYearAndBuilding;

        /// <summary>
        /// Prefixes the name with the session's currentSQLYear and an underscore. A missing session
        /// or key throws NullReferenceException before the guard below is reached; the guard only
        /// catches an empty value.
        /// </summary>
        public static string GetAYearTablename(string in_baseTableName)
        {
            string semioptimal_way = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString() + "_" + in_baseTableName;

            if (string.IsNullOrEmpty(semioptimal_way) || semioptimal_way.Equals("_" + in_baseTableName) )
            {
                throw new System.ApplicationException("GetAYearTablename could not get currentSQLYear from Session");
            }

            return semioptimal_way;
        }

        // Returns the table name prefixed with the last school year from the Session
        public static string GetALastYearTablename(string in_baseTableName)
        {
            return System.Web.HttpContext.Current.Session["lastSQLYear"].ToString() + "_" + in_baseTableName;
        }

        // Returns the table name prefixed with the next school year from the Session
        public static string GetANextYearTablename(string in_baseTableName)
        {
            return System.Web.HttpContext.Current.Session["nextSQLYear"].ToString() + "_" + in_baseTableName;
        }

        /// <summary>
        /// The building number is zero-padded to three digits, so building 7 and "Fees" give
        /// "007_Fees". It must fit in an Int16.
        /// </summary>
        public static string GetABuildingNumTablename(string in_baseTableName)
        {
            return Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString().PadLeft(3, '0') + "_" + in_baseTableName;
        }

        /// <summary>
        /// The year prefix goes inside the building prefix, so the result looks like
        /// "007_2425_Fees" when currentSQLYear is "2425".
        /// </summary>
        public static string GetYearAndBuildingNumTablename(string in_baseTableName)
        {
            return GetABuildingNumTablename(GetAYearTablename(in_baseTableName));
        }
        public static string GetYearAndBuildingNumTablename(string in_baseTableName, int dbBldgNum)
        {
            return SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename(GetAYearTablename(in_baseTableName), dbBldgNum);
        }

        public static string GetLastYearAndBuildingNumTablename(string in_baseTableName)
        {
            return GetABuildingNumTablename(GetALastYearTablename(in_baseTableName));
        }

        public static string GetLastYearAndBuildingNumTablename(string in_baseTableName, int dbBldgNum)
        {
            return SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename(GetALastYearTablename(in_baseTableName), dbBldgNum);
        }

        public static string GetNextYearAndBuildingNumTablename(string in_baseTableName, int dbBldgNum)
        {
            return SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename(GetANextYearTablename(in_baseTableName), dbBldgNum);
        }
    }
