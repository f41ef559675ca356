using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.SessionState;
using System.Threading;
using System.Net.Http;
using System.Transactions;
using System.Security.Principal;
using Microsoft.Owin;
using Microsoft.Owin.Security.Cookies;
using Owin;
using MySql.Data.MySqlClient;
using Hangfire;
using Hangfire.MySql;
using System.Diagnostics;
using System.ServiceProcess;
using HtmlAgilityPack;
using BririVio;
using Iowa_thread_safe = CalroLin.Iowa_thread_safe;

namespace ZENRETIX
{
    /// <summary>
    /// Logic that can be attached to the application's lifecycle events
    /// </summary>
    public partial class Global : System.Web.HttpApplication
    {
        /// <summary>
        /// Builds the attendance alert footer for a building client number. Only client number 1036
        /// gets a notice; every other value, including 0 or a negative number, yields an empty
        /// string.
        /// </summary>
        private static string GetClientSpecificAttendanceAlertFooter(int current_building_client_number)
        {
            string clientSpecificAlert = "";

            if (current_building_client_number == 1036)
            {
                clientSpecificAlert = "PLEASE NOTE:  The final editing of attendance is NOT complete until 4 p.m. today.";
            }

            // The two HTML breaks are appended only when a notice was set, so callers can
            // concatenate the result without checking it. For 1036 the text ends in "<br><br>";
            // for 1037 the result is "".
            if (clientSpecificAlert.Length > 0)
            {
                clientSpecificAlert += "<br><br>";
            }

            return clientSpecificAlert;
        }

        /// <summary>
        /// Returns a replacement attendance reason for a client number: "Absent" for 1286 and an
        /// empty string for every other number, so an empty result means there is no override.
        /// </summary>
        private static string GetClientSpecificAttendanceReasonOverride(int current_building_client_number)
        {
            string clientSpecificReason = "";

            if (current_building_client_number == 1286)
            {
                clientSpecificReason = "Absent";
            }

            return clientSpecificReason;
        }

        /// <summary>
        /// Creates the phone message worker for one database, registers it and starts it. The
        /// application key is "workerMessage_Center_" plus the database name, so each database has
        /// its own entry; storing under an existing key only overwrites the reference. The
        /// connection and the connection string are passed in that order, because the handler reads
        /// them as arguments[0] and arguments[1].
        /// </summary>
        static void StartBackgroundThread_Phone_MessageCenter(HttpApplication app, MySqlConnection myConnection, string connection_string)
        {
            GarlaVik.BackgroundWorker backgroundWorker = new GarlaVik.BackgroundWorker();
            app.Application["workerMessage_Center_" + myConnection.Database] = backgroundWorker;

            backgroundWorker.DoWork += new GarlaVik.BackgroundWorker.DoWorkEventHandler(worker_Run_Phone_Message_Center);

            backgroundWorker.RunWorker(myConnection, connection_string);
        }

        /// <summary>
        /// SMS message worker starter, keyed "workerSMSMessage_Center_" plus the database name.
        /// Only the connection is passed, which matches the handler reading just arguments[0].
        /// </summary>
        static void StartBackgroundThread_SMS_MessageCenter(HttpApplication app, MySqlConnection myConnection)
        {
            GarlaVik.BackgroundWorker backgroundWorker = new GarlaVik.BackgroundWorker();
            app.Application["workerSMSMessage_Center_" + myConnection.Database] = backgroundWorker;

            backgroundWorker.DoWork += new GarlaVik.BackgroundWorker.DoWorkEventHandler(worker_Run_SMS_Message_Center);

            backgroundWorker.RunWorker(myConnection);
        }

        /// <summary>
        /// Email message worker starter, keyed "workerEmail_Message_Center_" plus the database
        /// name. Only the connection is passed to the handler.
        /// </summary>
        static void StartBackgroundThread_Email_MessageCenter(HttpApplication app, MySqlConnection myConnection)
        {
            GarlaVik.BackgroundWorker backgroundWorker = new GarlaVik.BackgroundWorker();
            app.Application["workerEmail_Message_Center_" + myConnection.Database] = backgroundWorker;

            backgroundWorker.DoWork += new GarlaVik.BackgroundWorker.DoWorkEventHandler(worker_Run_Email_Message_Center);

            backgroundWorker.RunWorker(myConnection);
        }

        /// <summary>
        /// Polls once a minute and sends queued phone messages when the phone/SMS settings are
        /// enabled, passing a building client number that is looked up once from the license specs.
        /// </summary>
        static private void worker_Run_Phone_Message_Center(ref int progress, ref object result, params object[] arguments)
        {
            MySqlConnection databaseConnection = (MySqlConnection)arguments[0];
            string connection_string = (string)arguments[1];

            // bldg_client is looked up only while it is still 0, so once a non-zero client number
            // is found it is kept for the worker's lifetime. If the current year has no data, or
            // the spec lookup returns no entries, the value stays 0 and the lookup repeats on the
            // next pass; meanwhile 0 is what SendThePhoneMessages receives.
            int bldg_client = 0;

            while (true)
            {
                // The status is written through the ref result parameter on every pass,
                // alternating between "Running" and the "Sleeping until ..." text set at the
                // bottom of the loop.
                result = "Running";

                // While a database update is flagged, the whole block is skipped, but the loop
                // still sleeps and checks again, so work resumes on its own once the flag clears.
                if (Global_Updating.DbUpdateRequired == false)
                {
                    // Settings are reloaded on each pass, so a change to IsEnabled in the database
                    // takes effect within about a minute without restarting the worker.
                    PhoneSMSSettings settings = PhoneSMS.LoadSettings(databaseConnection);

                    if (bldg_client == 0)
                    {
                        string current_year_fall_code = "";
                        short current_school_year;

                        GalmeNia.Common_thread_safe.GetCurrentYearVars(out current_year_fall_code, out current_school_year, databaseConnection);

                        // The client number is read only when the current school year has data. It
                        // comes from the first entry returned for the current fall code; the
                        // Length check keeps an empty result from being indexed.
                        if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(current_school_year, "", databaseConnection))
                        {
                            Lic_Specs_thread_safe.SchoolSpecsData[] SchoolSpecsData;
                            SchoolSpecsData = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
                            short current_building_bldgnum;
                            SchoolSpecsData = Lic_Specs_thread_safe.GetNuggetSpecs(current_year_fall_code, out current_building_bldgnum, databaseConnection);
                            if (SchoolSpecsData.Length != 0)
                            {
                                bldg_client = SchoolSpecsData[0].lic_ClientNum;
                            }
                        }
                    }

                    // When IsEnabled converts to false, nothing is sent, but the client-number
                    // lookup above has still run on this pass.
                    if (Convert.ToBoolean(settings.IsEnabled))
                    {
                        try
                        {
                            // Send failures are caught so that one bad pass does not end the loop;
                            // the worker logs the failure and still waits its minute before
                            // retrying.
                            PhoneSMS.SendThePhoneMessages(settings, databaseConnection, connection_string, bldg_client);
                        }
                        catch (Exception ex)
                        {
                            string log_path = SqlGenericFunctions_thread_safe.BuildExceptionLogPath(databaseConnection.Database);
                            // The log entry combines the exception message, source, target method
                            // and stack trace, each on its own CRLF-terminated line.
                            string expanded_exception_msg = String.Format("MESSAGE: {0}\r\nSOURCE: {1}\r\nTARGETSITE: {2}\r\nSTACKTRACE: {3}\r\n",
                                                                            ex.Message,
                                                                            ex.Source,
                                                                            ex.TargetSite,
                                                                            ex.StackTrace);
                            // The log path is built from the database name, so each database's
                            // worker writes to its own exception log.
                            WriteToErrorLogFileNoSession(log_path, expanded_exception_msg, databaseConnection.Database);
                        }
                    }
                } // not Global_Updating.DbUpdateRequired

                // The status gives the wake time one minute ahead, in the "f" format (full date,
                // short time). For example, a pass that finishes at 10:15 reports the same day at
                // 10:16. The text is computed before sleeping, so it stays accurate for the whole
                // wait.
                result = "Sleeping until " + DateTime.Now.AddMilliseconds(60 * 1000.0).ToString("f");
                Thread.Sleep(60 * 1000);  // Sleep for one minute
            }
        }

        /// <summary>
        /// Once a minute, sends queued SMS messages when the settings are enabled and the current
        /// school year has data. Unlike the phone worker, this one does the year check inside the
        /// try, so failures there are logged too.
        /// </summary>
        static private void worker_Run_SMS_Message_Center(ref int progress, ref object result, params object[] arguments)
        {
            MySqlConnection databaseConnection = (MySqlConnection)arguments[0];

            while (true)
            {
                result = "Running";

                if (Global_Updating.DbUpdateRequired == false)
                {
                    PhoneSMSSettings settings = PhoneSMS.LoadSettings(databaseConnection);

                    if (Convert.ToBoolean(settings.IsEnabled))
                    {
                        try
                        {
                            string current_year_fall_code = "";
                            short current_school_year;

                            GalmeNia.Common_thread_safe.GetCurrentYearVars(out current_year_fall_code, out current_school_year, databaseConnection);

                            // Both conditions are re-evaluated on every pass. A database with no
                            // current-year data sends nothing but keeps polling.
                            if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(current_school_year, "", databaseConnection))
                            {
                                PhoneSMS.SendTheSMSMessages(settings, databaseConnection);
                            }
                        }
                        catch (Exception ex)
                        {
                            string log_path = SqlGenericFunctions_thread_safe.BuildExceptionLogPath(databaseConnection.Database);
                            string expanded_exception_msg = String.Format("MESSAGE: {0}\r\nSOURCE: {1}\r\nTARGETSITE: {2}\r\nSTACKTRACE: {3}\r\n",
                                                                            ex.Message,
                                                                            ex.Source,
                                                                            ex.TargetSite,
                                                                            ex.StackTrace);
                            WriteToErrorLogFileNoSession(log_path, expanded_exception_msg, databaseConnection.Database);
                        }
                    }
                } // not Global_Updating.DbUpdateRequired

                result = "Sleeping until " + DateTime.Now.AddMilliseconds(60 * 1000.0).ToString("f");
                Thread.Sleep(60 * 1000);  // Sleep for one minute
            }
        }

        /// <summary>
        /// Once a minute, sends queued email messages whenever no database update is pending and
        /// the current school year has data. No phone/SMS settings are loaded, so IsEnabled has no
        /// effect on this worker.
        /// </summary>
        static private void worker_Run_Email_Message_Center(ref int progress, ref object result, params object[] arguments)
        {
            MySqlConnection databaseConnection = (MySqlConnection)arguments[0];

            while (true)
            {
                result = "Running";

                if (Global_Updating.DbUpdateRequired == false)
                {
                    try
                    {
                        string current_year_fall_code = "";
                        short current_school_year;

                        // The year lookup sits inside the try, so an exception while resolving the
                        // current year is logged and the loop continues.
                        GalmeNia.Common_thread_safe.GetCurrentYearVars(out current_year_fall_code, out current_school_year, databaseConnection);

                        if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(current_school_year, "", databaseConnection))
                        {
                            PhoneSMS.SendTheEmailMessages(databaseConnection);
                        }
                    }
                    catch (Exception ex)
                    {
                        string log_path = SqlGenericFunctions_thread_safe.BuildExceptionLogPath(databaseConnection.Database);
                        string expanded_exception_msg = String.Format("MESSAGE: {0}\r\nSOURCE: {1}\r\nTARGETSITE: {2}\r\nSTACKTRACE: {3}\r\n",
                                                                        ex.Message,
                                                                        ex.Source,
                                                                        ex.TargetSite,
                                                                        ex.StackTrace);
                        WriteToErrorLogFileNoSession(log_path, expanded_exception_msg, databaseConnection.Database);
                    }
                } // not Global_Updating.DbUpdateRequired

                result = "Sleeping until " + DateTime.Now.AddMilliseconds(60 * 1000.0).ToString("f");
                Thread.Sleep(60 * 1000);  // Sleep for one minute
            }
        }

        /// <summary>
        /// Community phone message worker starter, keyed "worker_Community_Message_Center_" plus
        /// the database name. It passes the connection and then the connection string, matching the
        /// handler's argument order.
        /// </summary>
        static void StartBackgroundThread_Phone_Community_MessageCenter(HttpApplication app, MySqlConnection myConnection, string connection_string)
        {
            GarlaVik.BackgroundWorker backgroundWorker = new GarlaVik.BackgroundWorker();
            app.Application["worker_Community_Message_Center_" + myConnection.Database] = backgroundWorker;

            backgroundWorker.DoWork += new GarlaVik.BackgroundWorker.DoWorkEventHandler(worker_Run_Community_Phone_Message_Center);

            backgroundWorker.RunWorker(myConnection, connection_string);
        }

        /// <summary>
        /// Polls once a minute and sends community phone messages through Community_Message_Center
        /// when the phone/SMS settings are enabled. It makes no school-year data check before
        /// sending.
        /// </summary>
        static private void worker_Run_Community_Phone_Message_Center(ref int progress, ref object result, params object[] arguments)
        {
            MySqlConnection databaseConnection = (MySqlConnection)arguments[0];
            string connection_string = (string)arguments[1];

            int bldg_client = 0;

            while (true)
            {
                result = "Running";

                if (Global_Updating.DbUpdateRequired == false)
                {
                    PhoneSMSSettings settings = PhoneSMS.LoadSettings(databaseConnection);

                    // Settings are reloaded each pass, so enabling or disabling takes effect on
                    // the next minute's pass.
                    if (Convert.ToBoolean(settings.IsEnabled))
                    {
                        try
                        {
                            Community_Message_Center.Message_Center.SendThePhoneMessages(settings, databaseConnection, connection_string, bldg_client);
                        }
                        catch (Exception ex)
                        {
                            string log_path = SqlGenericFunctions_thread_safe.BuildExceptionLogPath(databaseConnection.Database);
                            string expanded_exception_msg = String.Format("MESSAGE: {0}\r\nSOURCE: {1}\r\nTARGETSITE: {2}\r\nSTACKTRACE: {3}\r\n",
                                                                            ex.Message,
                                                                            ex.Source,
                                                                            ex.TargetSite,
                                                                            ex.StackTrace);
                            WriteToErrorLogFileNoSession(log_path, expanded_exception_msg, databaseConnection.Database);
                        }
                    }
                } // not Global_Updating.DbUpdateRequired

                result = "Sleeping until " + DateTime.Now.AddMilliseconds(60 * 1000.0).ToString("f");
                Thread.Sleep(60 * 1000);  // Sleep for one minute
            }
        }

        /// <summary>
        /// Community result-email worker starter, keyed "worker_Community_Center_Result_Email_"
        /// plus the database name, passing only the connection.
        /// </summary>
        static void StartBackgroundThread_Community_MessageCenter_Result_Emails(HttpApplication app, MySqlConnection myConnection)
        {
            GarlaVik.BackgroundWorker backgroundWorker = new GarlaVik.BackgroundWorker();
            app.Application["worker_Community_Center_Result_Email_" + myConnection.Database] = backgroundWorker;

            backgroundWorker.DoWork += new GarlaVik.BackgroundWorker.DoWorkEventHandler(worker_Run_Community_Message_Center_Result_Email);

            backgroundWorker.RunWorker(myConnection);
        }

        /// <summary>
        /// Iowa ELL auto-import worker starter, keyed "workerAutoImportEllIA_" plus the database
        /// name.
        /// </summary>
        static void StartBackgroundThread_Auto_Import_ELL_IA(HttpApplication app, MySqlConnection myConnection)
        {
            GarlaVik.BackgroundWorker backgroundWorker = new GarlaVik.BackgroundWorker();
            app.Application["workerAutoImportEllIA_" + myConnection.Database] = backgroundWorker;

            backgroundWorker.DoWork += new GarlaVik.BackgroundWorker.DoWorkEventHandler(worker_Run_Auto_Import_ELL_IA);

            backgroundWorker.RunWorker(myConnection);
        }

        /// <summary>
        /// Iowa special education auto-import worker starter, keyed "workerAutoImportSpEdIA_" plus
        /// the database name.
        /// </summary>
        static void StartBackgroundThread_Auto_Import_SpEd_IA(HttpApplication app, MySqlConnection myConnection)
        {
            GarlaVik.BackgroundWorker backgroundWorker = new GarlaVik.BackgroundWorker();
            app.Application["workerAutoImportSpEdIA_" + myConnection.Database] = backgroundWorker;

            backgroundWorker.DoWork += new GarlaVik.BackgroundWorker.DoWorkEventHandler(worker_Run_Auto_Import_SpEd_IA);

            backgroundWorker.RunWorker(myConnection);
        }

        /// <summary>
        /// Enrollment history import worker starter, keyed "workerMoveUpEnrollmentHistory_" plus
        /// the database name.
        /// </summary>
        static void StartBackgroundThread_MoveUp_Enrollment_History(HttpApplication app, MySqlConnection myConnection)
        {
            GarlaVik.BackgroundWorker backgroundWorker = new GarlaVik.BackgroundWorker();
            app.Application["workerMoveUpEnrollmentHistory_" + myConnection.Database] = backgroundWorker;

            backgroundWorker.DoWork += new GarlaVik.BackgroundWorker.DoWorkEventHandler(worker_Run_MoveUp_Enrollment_History);

            backgroundWorker.RunWorker(myConnection);
        }

        /// <summary>
        /// General Store reminder-email worker starter, keyed
        /// "workerGeneralStoreEventReminderEmails_" plus the database name.
        /// </summary>
        static void StartBackgroundThread_GeneralStore_Event_Reminder_Emails(HttpApplication app, MySqlConnection myConnection)
        {
            GarlaVik.BackgroundWorker backgroundWorker = new GarlaVik.BackgroundWorker();
            app.Application["workerGeneralStoreEventReminderEmails_" + myConnection.Database] = backgroundWorker;

            backgroundWorker.DoWork += new GarlaVik.BackgroundWorker.DoWorkEventHandler(worker_Run_GeneralStoreEvent_Reminder_Emails);

            backgroundWorker.RunWorker(myConnection);
        }

        /// <summary>
        /// Every five minutes, sends community message center result emails whenever no database
        /// update is pending. There is no settings or school-year check.
        /// </summary>
        static private void worker_Run_Community_Message_Center_Result_Email(ref int progress, ref object result, params object[] arguments)
        {
            MySqlConnection databaseConnection = (MySqlConnection)arguments[0];

            while (true)
            {
                result = "Running";

                if (Global_Updating.DbUpdateRequired == false)
                {
                    try
                    {
                        Community_Message_Center.Message_Center.SendResultEmails(databaseConnection);
                    }
                    catch (Exception ex)
                    {
                        string log_path = SqlGenericFunctions_thread_safe.BuildExceptionLogPath(databaseConnection.Database);
                        string expanded_exception_msg = String.Format("MESSAGE: {0}\r\nSOURCE: {1}\r\nTARGETSITE: {2}\r\nSTACKTRACE: {3}\r\n",
                                                                        ex.Message,
                                                                        ex.Source,
                                                                        ex.TargetSite,
                                                                        ex.StackTrace);
                        WriteToErrorLogFileNoSession(log_path, expanded_exception_msg, databaseConnection.Database);
                    }
                } // not Global_Updating.DbUpdateRequired

                // 300 * 1000 ms is 300,000 ms, so the status reports a wake time five minutes
                // ahead, matching the sleep below.
                result = "Sleeping until " + DateTime.Now.AddMilliseconds(300 * 1000.0).ToString("f");
                Thread.Sleep(300 * 1000);  // Sleep for five minutes
            }
        }

        /// <summary>
        /// Every five minutes, runs the Iowa ELL LIEP prior-year import for the current school
        /// year. It ends early for sandbox connections and for districts that are not Iowa.
        /// </summary>
        static private void worker_Run_Auto_Import_ELL_IA(ref int progress, ref object result, params object[] arguments)
        {
            MySqlConnection databaseConnection = (MySqlConnection)arguments[0];

            string conn_string = databaseConnection.ConnectionString;
            bool verified_iowa_db = false;

            // The sandbox test is a case-insensitive substring match on the whole connection
            // string, so any occurrence such as "sandbox" or "SandBox" ends the worker before its
            // loop starts. The status and progress are left untouched in that case.
            if (conn_string.ToUpper().Contains("SANDBOX"))
            {
                return;
            }

            // license and code_version live outside the loop and are passed by ref to the import,
            // so whatever the import writes into them on one pass is handed back to it on the
            // next.
            int license = 0;
            string code_version = null;
            while (true)
            {
                result = "Running";
                // progress starts each pass at 0. It becomes 1 just before the import, which
                // receives it by ref, and is incremented once after the import returns.
                progress = 0;

                if (Global_Updating.DbUpdateRequired == false)
                {
                    // The district state is checked only until it first succeeds; after that
                    // verified_iowa_db stays true and the check is not repeated for the worker's
                    // lifetime.
                    if (verified_iowa_db == false)
                    {
                        if (DistrictIsIowa(databaseConnection) == false)
                        {
                            // If the DISTRICT.DISTSTATE is not Iowa, this worker thread should not run or update its progress value
                            result = "Not an Iowa DB - Ending Worker";
                            // A non-Iowa district sets progress to 100 and a final status, then
                            // returns, so this worker stops permanently instead of sleeping.
                            progress = 100;

                            return;
                        }

                        verified_iowa_db = true;
                    }

                    try
                    {
                        string current_year_fall_code = "";
                        short current_school_year;

                        GalmeNia.Common_thread_safe.GetCurrentYearVars(out current_year_fall_code, out current_school_year, databaseConnection);

                        // Load the list of school years
                        List<short> school_year_list = new List<short>();
                        // Every year from 2009 through 2026 is probed, and only years that have
                        // school-year data are kept. A year outside this range is never
                        // considered, even if it is the current one.
                        for (int year = 2009; year <= 2026; year++)
                        {
                            if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(Convert.ToInt16(year), databaseConnection))
                            {
                                school_year_list.Add(Convert.ToInt16(year));
                            }
                        }
                        // Reversing puts the newest year first. Only the current year triggers an
                        // import, so the order affects only the sequence of spec lookups.
                        school_year_list.Reverse();

                        foreach (short year in school_year_list)
                        {
                            // The fall code is the last two digits of the year followed by those
                            // of the next year: 2024 gives "2425", 2009 gives "0910", and 2099
                            // gives "9900" because 2100 % 100 is 0.
                            string fall_code = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

                            short temp_bldg_num = 0;
                            Lic_Specs_thread_safe.SchoolSpecsData[] SchoolSpecsData;
                            SchoolSpecsData = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
                            SchoolSpecsData = Lic_Specs_thread_safe.GetNuggetSpecs(fall_code, out temp_bldg_num, databaseConnection);

                            // Only the first spec entry is used. lic_DistType is left-padded to
                            // two characters, so "7" becomes "07". lic_DistNum must parse as an
                            // integer, and lic_ClientNum is converted through its string form.
                            // These fields are read for every listed year before the year test, so
                            // a failure on any year ends the whole pass at the catch below.
                            string sta = SchoolSpecsData[0].lic_State;
                            string dty = SchoolSpecsData[0].lic_DistType.PadLeft(2, '0');
                            int dis = int.Parse(SchoolSpecsData[0].lic_DistNum);
                            int building_client_number = int.Parse((SchoolSpecsData[0].lic_ClientNum).ToString());

                            // The state test ignores case and surrounding spaces, so " ia "
                            // matches. Years other than the current one only go through the
                            // lookups above.
                            if ((year == current_school_year) && (sta.Trim().ToUpper() == "IA"))
                            {
                                result = "Working on AutoImport_ELL_IA for Year as of fall: " + year.ToString();
                                progress = 1;
                                // A default CancellationToken is passed, which never signals
                                // cancellation, so the import runs to completion. progress is
                                // updated by the import through ref while it runs.
                                Iowa_thread_safe.Import_ELL_LIEP_Prior_Year("RunAutoImport_ELL_IA", databaseConnection, fall_code, dty, dis, building_client_number, ref progress, ref code_version, ref license, new System.Threading.CancellationToken(), -1);
                                result = "Completed AutoImport_ELL_IA for Year as of fall: " + year.ToString();
                                // The increment is applied to whatever value the import left in
                                // progress.
                                progress++;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        string log_path = SqlGenericFunctions_thread_safe.BuildExceptionLogPath(databaseConnection.Database);
                        string expanded_exception_msg = String.Format("MESSAGE: {0}\r\nSOURCE: {1}\r\nTARGETSITE: {2}\r\nSTACKTRACE: {3}\r\n",
                                                                        ex.Message,
                                                                        ex.Source,
                                                                        ex.TargetSite,
                                                                        ex.StackTrace);
                        // An exception anywhere in the pass, including the spec reads, is logged
                        // here, and the loop continues to its five-minute sleep.
                        WriteToErrorLogFileNoSession(log_path, expanded_exception_msg, databaseConnection.Database);
                    }
                } // not Global_Updating.DbUpdateRequired

                // Same five-minute interval as the sleep below: 300,000 ms.
                result = "Sleeping until " + DateTime.Now.AddMilliseconds(300 * 1000.0).ToString("f");
                Thread.Sleep(300 * 1000);  // Sleep for five minutes
            }
        }

        /// <summary>
        /// Every five minutes, runs the Iowa special education prior-year import for the current
        /// school year. Its sandbox exit, one-time Iowa check, year scan and progress handling work
        /// exactly as in the ELL worker above.
        /// </summary>
        static private void worker_Run_Auto_Import_SpEd_IA(ref int progress, ref object result, params object[] arguments)
        {
            MySqlConnection databaseConnection = (MySqlConnection)arguments[0];

            string conn_string = databaseConnection.ConnectionString;
            bool verified_iowa_db = false;

            // Any connection string containing "SANDBOX" in any case returns immediately, before
            // the status is ever set.
            if (conn_string.ToUpper().Contains("SANDBOX"))
            {
                return;
            }

            int license = 0;
            string code_version = null;
            while (true)
            {
                result = "Running";
                progress = 0;

                if (Global_Updating.DbUpdateRequired == false)
                {
                    if (verified_iowa_db == false)
                    {
                        // The Iowa check runs only until it first succeeds; a non-Iowa district
                        // sets progress to 100 and ends the worker permanently.
                        if (DistrictIsIowa(databaseConnection) == false)
                        {
                            // If the DISTRICT.DISTSTATE is not Iowa, this worker thread should not run or update its progress value
                            result = "Not an Iowa DB - Ending Worker";
                            progress = 100;

                            return;
                        }

                        verified_iowa_db = true;
                    }

                    try
                    {
                        string current_year_fall_code = "";
                        short current_school_year;

                        GalmeNia.Common_thread_safe.GetCurrentYearVars(out current_year_fall_code, out current_school_year, databaseConnection);

                        // Load the list of school years
                        List<short> school_year_list = new List<short>();
                        // Probes 2009 through 2026 for school-year data, keeping only years that
                        // exist, then reverses the list so the newest comes first.
                        for (int year = 2009; year <= 2026; year++)
                        {
                            if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(Convert.ToInt16(year), databaseConnection))
                            {
                                school_year_list.Add(Convert.ToInt16(year));
                            }
                        }
                        school_year_list.Reverse();

                        foreach (short year in school_year_list)
                        {
                            // For example, 2023 yields the fall code "2324".
                            string fall_code = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

                            short temp_bldg_num = 0;
                            Lic_Specs_thread_safe.SchoolSpecsData[] SchoolSpecsData;
                            SchoolSpecsData = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
                            SchoolSpecsData = Lic_Specs_thread_safe.GetNuggetSpecs(fall_code, out temp_bldg_num, databaseConnection);

                            // Only the first spec entry is read. A failure parsing the district or
                            // client number in any listed year aborts the pass and is logged
                            // below.
                            string sta = SchoolSpecsData[0].lic_State;
                            string dty = SchoolSpecsData[0].lic_DistType.PadLeft(2, '0');
                            int dis = int.Parse(SchoolSpecsData[0].lic_DistNum);
                            int building_client_number = int.Parse((SchoolSpecsData[0].lic_ClientNum).ToString());

                            // Imports only for the current school year and only when the first
                            // building's state is IA, ignoring case and whitespace.
                            if ((year == current_school_year) && (sta.Trim().ToUpper() == "IA"))
                            {
                                result = "Working on AutoImport_SpEd_IA for Year as of fall: " + year.ToString();
                                progress = 1;
                                // The import runs with a non-cancellable default token and reuses
                                // license and code_version by ref across passes.
                                Iowa_thread_safe.Import_Special_Education_Prior_Year("RunAutoImport_SpEd_IA", databaseConnection, fall_code, dty, dis, building_client_number, ref progress, ref code_version, ref license, new System.Threading.CancellationToken(), -1);
                                result = "Completed AutoImport_SpEd_IA for Year as of fall: " + year.ToString();
                                // progress is bumped by one after the import returns.
                                progress++;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        string log_path = SqlGenericFunctions_thread_safe.BuildExceptionLogPath(databaseConnection.Database);
                        string expanded_exception_msg = String.Format("MESSAGE: {0}\r\nSOURCE: {1}\r\nTARGETSITE: {2}\r\nSTACKTRACE: {3}\r\n",
                                                                        ex.Message,
                                                                        ex.Source,
                                                                        ex.TargetSite,
                                                                        ex.StackTrace);
                        WriteToErrorLogFileNoSession(log_path, expanded_exception_msg, databaseConnection.Database);
                    }
                } // not Global_Updating.DbUpdateRequired

                result = "Sleeping until " + DateTime.Now.AddMilliseconds(300 * 1000.0).ToString("f");
                Thread.Sleep(300 * 1000);  // Sleep for five minutes
            }
        }

        /// <summary>
        /// Every five minutes, imports prior-year enrollment history for the current school year.
        /// It uses the Iowa or the Nebraska import depending on the first building's license state.
        /// </summary>
        static private void worker_Run_MoveUp_Enrollment_History(ref int progress, ref object result, params object[] arguments)
        {
            MySqlConnection databaseConnection = (MySqlConnection)arguments[0];

            string conn_string = databaseConnection.ConnectionString;
            // The state check is done only once per worker lifetime; once it passes, this flag
            // stays true.
            bool verified_iowa_or_nebraska_db = false;

            if (conn_string.ToUpper().Contains("SANDBOX"))
            {
                return;
            }

            int license = 0;
            string code_version = null;

            while (true)
            {
                result = "Running";
                progress = 0;

                if (Global_Updating.DbUpdateRequired == false)
                {
                    if (verified_iowa_or_nebraska_db == false)
                    {
                        // The worker continues if the district is either Iowa or Nebraska. Only
                        // when both checks fail does it set progress to 100 and return for good.
                        if ((!DistrictIsIowa(databaseConnection)) && (!DistrictIsNebraska(databaseConnection)))
                        {
                            // If the DISTRICT.DISTSTATE is neither Iowa nor Nebraska, this worker thread should not run or update its progress value
                            result = "Not an Iowa or Nebraska DB - Ending Worker";
                            progress = 100;

                            return;
                        }

                        verified_iowa_or_nebraska_db = true;
                    }

                    try
                    {
                        string current_year_fall_code = "";
                        short current_school_year;

                        GalmeNia.Common_thread_safe.GetCurrentYearVars(out current_year_fall_code, out current_school_year, databaseConnection);

                        // Load the list of school years
                        List<short> school_year_list = new List<short>();
                        // Candidate years are 2009 through 2026; years with no data are dropped
                        // and the rest are processed newest first.
                        for (int year = 2009; year <= 2026; year++)
                        {
                            if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(Convert.ToInt16(year), databaseConnection))
                            {
                                school_year_list.Add(Convert.ToInt16(year));
                            }
                        }
                        school_year_list.Reverse();

                        foreach (short year in school_year_list)
                        {
                            // For example, 2025 gives "2526".
                            string fall_code = string.Format("{0:00}{1:00}", year % 100, (year + 1) % 100);

                            short temp_bldg_num = 0;
                            Lic_Specs_thread_safe.SchoolSpecsData[] SchoolSpecsData;
                            SchoolSpecsData = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
                            SchoolSpecsData = Lic_Specs_thread_safe.GetNuggetSpecs(fall_code, out temp_bldg_num, databaseConnection);

                            // These fields are read from the first spec entry for every listed
                            // year before the state test, so a parse failure in any year ends the
                            // pass in the catch.
                            string sta = SchoolSpecsData[0].lic_State;
                            string dty = SchoolSpecsData[0].lic_DistType.PadLeft(2, '0');
                            int dis = int.Parse(SchoolSpecsData[0].lic_DistNum);
                            int building_client_number = int.Parse((SchoolSpecsData[0].lic_ClientNum).ToString());

                            // The import is chosen by the first building's lic_State and not by
                            // the district check above. A district that passed that check but
                            // whose license state is neither IA nor NE imports nothing and simply
                            // sleeps.
                            if ((year == current_school_year) && (sta.Trim().ToUpper() == "IA"))
                            {
                                result = "Working on Importing Enrollment History for Year as of fall: " + year.ToString();
                                progress = 1;
                                // Iowa variant. progress goes to 1 before the call, is passed by
                                // ref during it, and is incremented afterwards.
                                BririVio.EnrollmentHistory_thread_safe.Import_Prior_Year_IA("RunImportEnrollmentHistory", databaseConnection, fall_code, dty, dis, building_client_number, ref progress, ref code_version, ref license, new System.Threading.CancellationToken(), -1);
                                result = "Completed Importing Enrollment History for Year as of fall: " + year.ToString();
                                progress++;
                            }
                            else if ((year == current_school_year) && (sta.Trim().ToUpper() == "NE"))
                            {
                                result = "Working on Importing Enrollment History for Year as of fall: " + year.ToString();
                                progress = 1;
                                // Nebraska variant, with the same arguments and progress handling
                                // as the Iowa call.
                                BririVio.EnrollmentHistory_thread_safe.Import_Prior_Year_NE("RunImportEnrollmentHistory", databaseConnection, fall_code, dty, dis, building_client_number, ref progress, ref code_version, ref license, new System.Threading.CancellationToken(), -1);
                                result = "Completed Importing Enrollment History for Year as of fall: " + year.ToString();
                                progress++;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        string log_path = SqlGenericFunctions_thread_safe.BuildExceptionLogPath(databaseConnection.Database);
                        string expanded_exception_msg = String.Format("MESSAGE: {0}\r\nSOURCE: {1}\r\nTARGETSITE: {2}\r\nSTACKTRACE: {3}\r\n",
                                                                        ex.Message,
                                                                        ex.Source,
                                                                        ex.TargetSite,
                                                                        ex.StackTrace);
                        WriteToErrorLogFileNoSession(log_path, expanded_exception_msg, databaseConnection.Database);
                    }
                } // not Global_Updating.DbUpdateRequired

                result = "Sleeping until " + DateTime.Now.AddMilliseconds(300 * 1000.0).ToString("f");
                Thread.Sleep(300 * 1000);  // Sleep for five minutes
            }
        }

        /// <summary>
        /// Every thirty minutes, sends General Store class reminder emails when the district has
        /// General Store. Otherwise it adds a note to its sleeping status.
        /// </summary>
        static private void worker_Run_GeneralStoreEvent_Reminder_Emails(ref int progress, ref object result, params object[] arguments)
        {
            MySqlConnection databaseConnection = (MySqlConnection)arguments[0];
            // The note persists across passes, so the status always reflects the last completed
            // license check. If that check throws, the previous pass's note is kept.
            string optional_no_general_store_message = "";

            while (true)
            {
                result = "Running";

                if (Global_Updating.DbUpdateRequired == false)
                {
                    try
                    {
                        // The license is rechecked on every pass, so enabling General Store starts
                        // reminders within thirty minutes without restarting the worker.
                        if (DistrictHasGeneralStore(databaseConnection))
                        {
                            optional_no_general_store_message = "";
                            IxlaRex.GeneralStore.Email.SendClassReminderEmail(databaseConnection);
                        }
                        else
                        {
                            // This suffix is appended to the sleeping status at the bottom of the
                            // loop.
                            optional_no_general_store_message = " (General Store not licensed - no reminders sent)";
                        }
                    }
                    catch (Exception ex)
                    {
                        string log_path = SqlGenericFunctions_thread_safe.BuildExceptionLogPath(databaseConnection.Database);
                        string expanded_exception_msg = String.Format("MESSAGE: {0}\r\nSOURCE: {1}\r\nTARGETSITE: {2}\r\nSTACKTRACE: {3}\r\n",
                                                                        ex.Message,
                                                                        ex.Source,
                                                                        ex.TargetSite,
                                                                        ex.StackTrace);
                        WriteToErrorLogFileNoSession(log_path, expanded_exception_msg, databaseConnection.Database);
                    }
                } // not Global_Updating.DbUpdateRequired

                // The status reports a wake time thirty minutes ahead, followed by the note when
                // General Store is not licensed.
                result = "Sleeping until " + DateTime.Now.AddMinutes(30.0).ToString("f") + optional_no_general_store_message;
                // 30 * 60 * 1000 ms is 1,800,000 ms, thirty minutes, matching the wake time shown
                // in the status.
                Thread.Sleep(30 * 60 * 1000);  // Sleep for 30 minutes
            }
        }

        /// <summary>
        /// Community SMS worker starter, keyed "worker_Community_SMSMessage_Center_" plus the
        /// database name, passing only the connection.
        /// </summary>
        static void StartBackgroundThread_Community_SMS_MessageCenter(HttpApplication app, MySqlConnection myConnection)
        {
            GarlaVik.BackgroundWorker backgroundWorker = new GarlaVik.BackgroundWorker();
            app.Application["worker_Community_SMSMessage_Center_" + myConnection.Database] = backgroundWorker;

            backgroundWorker.DoWork += new GarlaVik.BackgroundWorker.DoWorkEventHandler(worker_Run_Community_SMS_Message_Center);

            backgroundWorker.RunWorker(myConnection);
        }

        /// <summary>
        /// Once a minute, sends community SMS messages when the phone/SMS settings are enabled. It
        /// makes no school-year data check before sending.
        /// </summary>
        static private void worker_Run_Community_SMS_Message_Center(ref int progress, ref object result, params object[] arguments)
        {
            MySqlConnection databaseConnection = (MySqlConnection)arguments[0];

            while (true)
            {
                result = "Running";

                if (Global_Updating.DbUpdateRequired == false)
                {
                    // Settings are loaded outside the try, so only the send itself is covered by
                    // the logging catch.
                    PhoneSMSSettings settings = PhoneSMS.LoadSettings(databaseConnection);

                    if (Convert.ToBoolean(settings.IsEnabled))
                    {
                        try
                        {
                            Community_Message_Center.Message_Center.SendTheSMSMessages(settings, databaseConnection);
                        }
                        catch (Exception ex)
                        {
                            string log_path = SqlGenericFunctions_thread_safe.BuildExceptionLogPath(databaseConnection.Database);
                            string expanded_exception_msg = String.Format("MESSAGE: {0}\r\nSOURCE: {1}\r\nTARGETSITE: {2}\r\nSTACKTRACE: {3}\r\n",
                                                                            ex.Message,
                                                                            ex.Source,
                                                                            ex.TargetSite,
                                                                            ex.StackTrace);
                            WriteToErrorLogFileNoSession(log_path, expanded_exception_msg, databaseConnection.Database);
                        }
                    }
                } // not Global_Updating.DbUpdateRequired

                result = "Sleeping until " + DateTime.Now.AddMilliseconds(60 * 1000.0).ToString("f");
                Thread.Sleep(60 * 1000);  // Sleep for one minute
            }
        }

        /// <summary>
        /// Community email worker starter, keyed "workerEmail_Community_Message_Center_" plus the
        /// database name.
        /// </summary>
        static void StartBackgroundThread_Community_Email_MessageCenter(HttpApplication app, MySqlConnection myConnection)
        {
            GarlaVik.BackgroundWorker backgroundWorker = new GarlaVik.BackgroundWorker();
            app.Application["workerEmail_Community_Message_Center_" + myConnection.Database] = backgroundWorker;

            backgroundWorker.DoWork += new GarlaVik.BackgroundWorker.DoWorkEventHandler(worker_Run_Email_Community_Message_Center);

            backgroundWorker.RunWorker(myConnection);
        }

        /// <summary>
        /// Once a minute, sends community email messages whenever no database update is pending. No
        /// settings or school-year data gate this worker.
        /// </summary>
        static private void worker_Run_Email_Community_Message_Center(ref int progress, ref object result, params object[] arguments)
        {
            MySqlConnection databaseConnection = (MySqlConnection)arguments[0];

            while (true)
            {
                result = "Running";

                if (Global_Updating.DbUpdateRequired == false)
                {
                    try
                    {
                        Community_Message_Center.Message_Center.SendTheEmailMessages(databaseConnection);
                    }
                    catch (Exception ex)
                    {
                        string log_path = SqlGenericFunctions_thread_safe.BuildExceptionLogPath(databaseConnection.Database);
                        string expanded_exception_msg = String.Format("MESSAGE: {0}\r\nSOURCE: {1}\r\nTARGETSITE: {2}\r\nSTACKTRACE: {3}\r\n",
                                                                        ex.Message,
                                                                        ex.Source,
                                                                        ex.TargetSite,
                                                                        ex.StackTrace);
                        WriteToErrorLogFileNoSession(log_path, expanded_exception_msg, databaseConnection.Database);
                    }
                } // not Global_Updating.DbUpdateRequired

                result = "Sleeping until " + DateTime.Now.AddMilliseconds(60 * 1000.0).ToString("f");
                Thread.Sleep(60 * 1000);  // Sleep for one minute
            }
        }

        /// <summary>
        /// Integrations worker starter, keyed "workerIntegrations_" plus the database name. It
        /// attaches worker_RunIntegrations and passes only the connection.
        /// </summary>
        static void StartBackgroundThread_Integrations(HttpApplication app, MySqlConnection myConnection)
        {
            GarlaVik.BackgroundWorker backgroundWorker = new GarlaVik.BackgroundWorker();
            app.Application["workerIntegrations_" + myConnection.Database] = backgroundWorker;

            backgroundWorker.DoWork += new GarlaVik.BackgroundWorker.DoWorkEventHandler(worker_RunIntegrations);

            backgroundWorker.RunWorker(myConnection);
        }

        /// <summary>
        /// Online payments worker starter, keyed "workerOnlinePayments_" plus the database name. It
        /// attaches worker_RunOnlinePayments and passes only the connection.
        /// </summary>
        static void StartBackgroundThread_OnlinePayments(HttpApplication app, MySqlConnection myConnection)
        {
            GarlaVik.BackgroundWorker backgroundWorker = new GarlaVik.BackgroundWorker();
            app.Application["workerOnlinePayments_" + myConnection.Database] = backgroundWorker;

            backgroundWorker.DoWork += new GarlaVik.BackgroundWorker.DoWorkEventHandler(worker_RunOnlinePayments);

            backgroundWorker.RunWorker(myConnection);
        }

        /// <summary>
        /// Registers the worker under "workerRalvoBex_WI_" plus the database name, attaches
        /// worker_RunRalvoBex_WI and starts it with the connection as its only argument.
        /// </summary>
        static void StartBackgroundThread_RalvoBex_WI(HttpApplication app, MySqlConnection myConnection, string connection_string)
        {
            GarlaVik.BackgroundWorker backgroundWorker = new GarlaVik.BackgroundWorker();
            app.Application["workerRalvoBex_WI_" + myConnection.Database] = backgroundWorker;

            backgroundWorker.DoWork += new GarlaVik.BackgroundWorker.DoWorkEventHandler(worker_RunRalvoBex_WI);

            backgroundWorker.RunWorker(myConnection);
        }
    }
}
