/*
 * Runs background polling of the RalvoBex_Events queue, with helpers that check a district's
 * licensed state or features, read pending events, set event status and error text, and email
 * error reports. Each start method stores a BackgroundWorker in Application state under a key
 * built from the database name, attaches a thread body, and runs it with the MySqlConnection as
 * its only argument. The thread body casts that argument back, checks the district once, then
 * scans school years 2009 to 2026, turning each into a four-digit XXYY code that picks the year
 * tables and the YearAsOfSpring filter. Each worker runs all of its queries on the connection it
 * was handed. Status and error updates escape every value and run as a non-query transaction, and
 * email helpers pick recipients from the year's Integrations table by resource type.
 */
using Ionic.Zip;
using GarlaVik;
using GalmeNia;
using SolviVex;
using ZENRETIXDynamicTableExport;
using BririVio;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Net.Mail;
using System.Web;
using static GalmeNia.Common_thread_safe;
using static SolviVex.DataAccess_thread_safe;
using static ZENRETIX.FullScreenGridTemplate;
using PrinoTec;

namespace ZENRETIX
{
    public partial class Global : System.Web.HttpApplication
    {
        /// <summary>
        /// Thread body for the Wisconsin RalvoBex worker. arguments[0] must be the MySqlConnection
        /// passed to RunWorker. The loop only ends when the district is not Wisconsin. Otherwise it
        /// runs one pass, then sleeps five minutes, forever.
        /// </summary>
        private static void worker_RunRalvoBex_WI(ref int progress, ref object result, params object[] arguments)
        {
            // Set only after the district check passes, so that check runs once, on the first pass
            // where no database update is pending, and is not repeated afterwards.
            bool first_time_only = false;
            MySqlConnection myConnection;

            myConnection = (MySqlConnection)arguments[0];
            while (true)
            {
                // Observers read this status text: "Running" during a pass, replaced by the
                // "Sleeping until" text before each sleep.
                result = "Running";

                // Nothing to update unless the client has start year data and has RalvoBex on.
                if (!Global_Updating.DbUpdateRequired)
                {
                    if (!first_time_only)
                    {
                        // The district check sits outside the try below, so an exception here is
                        // not caught by the logging handler. A false result returns and ends the
                        // thread for good, and nothing in this method restarts it.
                        if (DistrictIsWisconsin(myConnection) == false)
                        {
                            return;
                        }

                        first_time_only = true;
                    }

                    try
                    {
                        short i;

                        // Scans a fixed range of school years. A year is sent to RalvoBex only if it
                        // has school year data and RalvoBex is enabled for it. Years after 2026 are
                        // never looked at until this bound is raised.
                        for (i = 2009; i <= 2026; i++)
                        {
                            // start as if nothing has been done; check for School Year Data
                            if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(i, "", myConnection))
                            {
                                // Builds the two-digit start and end of the school year, for
                                // example 2009 gives "0910" and 2026 gives "2627".
                                string yearXXYY = String.Format("{0:00}{1:00}", i % 100, (i + 1) % 100);
                                // The license lookup runs only for years that already have school
                                // year data, so years without data cost one query each.
                                if (Lic_Specs_thread_safe.IsRalvoBexEnabledClient(myConnection, yearXXYY))
                                {
                                    // Called once for each qualifying year on every pass, and the
                                    // query inside reads at most 100 events per call.
                                    ReportAnyAddsOrChanges_RalvoBex_WI(myConnection, yearXXYY);
                                }
                            }
                        }
                    }
                    catch (System.Exception excpt)
                    {
                        // Just record any exceptions, and let the thread keep running.
                        // We do not want this to crash the whole web site.
                        string errorLog = "MESSAGE: " + excpt.Message
                               + "\r\nSOURCE: " + excpt.Source
                               + "\r\nTARGETSITE: " + excpt.TargetSite
                               + "\r\nSTACKTRACE: " + excpt.StackTrace
                               + "\r\n";

                        // The log path and the log writer both take the database name, so each
                        // district database gets its own exception log.
                        string logFile = SqlGenericFunctions_thread_safe.BuildExceptionLogPath(myConnection.Database);
                        Global.WriteToErrorLogFileNoSession(logFile, errorLog, myConnection.Database);
                    }
                }

                // The "f" format gives the long date with short time in the current culture. The
                // 300000 ms here is five minutes and matches the sleep below, so the text shows
                // the real wake time.
                result = "Sleeping until " + System.DateTime.Now.AddMilliseconds(300000).ToString("f");

                // Sleep for 5 minutes 
                System.Threading.Thread.Sleep(300000);
            }
        }
        /// <summary>
        /// Reads the current year code and building number from the database. If school year data
        /// exists, it loads the license specs for that year and returns the lic_GeneralStore flag
        /// of the first entry only. It returns false when there is no year data. Here
        /// DoesSchoolYearDataExist is given building_number, whereas the worker loops give it a
        /// calendar year.
        /// </summary>
        private static bool DistrictHasGeneralStore(MySqlConnection myConnection)
        {
            string year_xxyy = "";
            short building_number = 0;

            GalmeNia.Common_thread_safe.GetCurrentYearVars(out year_xxyy, out building_number, myConnection);

            if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(building_number, "", myConnection))
            {
                short nOfRecords = 0;
                // The preallocated array is replaced by the array GetNuggetSpecs returns.
                // nOfRecords is never consulted, and only index 0 is read.
                Lic_Specs_thread_safe.SchoolSpecsData[] specs_data = new Lic_Specs_thread_safe.SchoolSpecsData[(int)Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];

                specs_data = Lic_Specs_thread_safe.GetNuggetSpecs(year_xxyy, out nOfRecords, myConnection);
                if (specs_data[0].lic_GeneralStore == true)
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Follows the same steps as DistrictHasGeneralStore but compares lic_State of the first
        /// spec entry with "IA" using exact, case-sensitive string equality. It returns false when
        /// no school year data is found.
        /// </summary>
        private static bool DistrictIsIowa(MySqlConnection myConnection)
        {
            string year_xxyy = "";
            short building_number = 0;

            GalmeNia.Common_thread_safe.GetCurrentYearVars(out year_xxyy, out building_number, myConnection);

            if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(building_number, "", myConnection))
            {
                short nOfRecords = 0;
                Lic_Specs_thread_safe.SchoolSpecsData[] specs_data = new Lic_Specs_thread_safe.SchoolSpecsData[(int)Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];

                specs_data = Lic_Specs_thread_safe.GetNuggetSpecs(year_xxyy, out nOfRecords, myConnection);
                if (specs_data[0].lic_State == "IA")
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Follows the same steps as DistrictIsIowa with the state code "WI". The Wisconsin worker
        /// calls it once, and a false result makes that worker exit.
        /// </summary>
        private static bool DistrictIsWisconsin(MySqlConnection myConnection)
        {
            string year_xxyy = "";
            short building_number = 0;

            GalmeNia.Common_thread_safe.GetCurrentYearVars(out year_xxyy, out building_number, myConnection);
            if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(building_number, "", myConnection))
            {
                short nOfRecords = 0;
                Lic_Specs_thread_safe.SchoolSpecsData[] specs_data = new Lic_Specs_thread_safe.SchoolSpecsData[(int)Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];

                specs_data = Lic_Specs_thread_safe.GetNuggetSpecs(year_xxyy, out nOfRecords, myConnection);
                if (specs_data[0].lic_State == "WI")
                {
                    return true;
                }
            }

            return false;
        }

        private static void ReportAnyAddsOrChanges_RalvoBex_MN(MySqlConnection myConnection, string yearXXYY)
        {
            string table = "RalvoBex_Events";
            string student_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            // Takes the third and fourth characters as the spring year, for example "2425" gives
            // "25" and then "2025". Convert.ToInt16 throws FormatException when those characters
            // are not digits, and Substring throws when the code is shorter than four characters.
            string yearAsOfSpring = Convert.ToInt16("20" + yearXXYY.Substring(2, 2)).ToString();

            // Selects up to 100 active ('A') events for the spring year, oldest UpdateDate first
            // with AutoSequenceID as the tie-break, and leaves out the two listed attendance
            // resource types. The LEFT JOIN keeps events that have no matching student, with null
            // student building columns.
            DataTable dt_ralvobex_events = RunSqlQuerywithDataTable("" +
                "SELECT  " +
                    "ee.AutoSequenceID, " +
                    "ee.EventType, " +
                    "ee.ResourceType, " +
                    "ee.StuRefNum, " +
                    "ee.StuStateID, " +
                    "ee.BuildingNumber AS EE_BuildingNumber, " +
                    "ee.CourseNum, ee.SectionID, " +
                    "ee.TeacherNumber, " +
                    "ee.GradeLevel, " +
                    "ee.DisciplineIncidentID, " +
                    "ee.EntryDate, " +
                    "ee.AttendanceDate, " +
                    "s.BuildingNumber AS Stu_BuildingNumber, " +
                    "s.DbBuildingNumber AS Stu_DbBuildingNumber " +
                "FROM " + table + " ee " +
                "LEFT JOIN " + student_table + " s ON s.StuRefNum=ee.StuRefNum " +
                "WHERE " +
                    "ee.Status='A' AND " +
                    "ee.YearAsOfSpring=" + yearAsOfSpring + " AND " +
                    "ee.ResourceType NOT IN ('StudentSectionAttenance','StudentSchoolAttendance') " +
                "ORDER BY ee.UpdateDate,ee.AutoSequenceID " +
                "LIMIT 100;", myConnection);
        }
        /// <summary>
        /// Stores the worker in Application state under a key that includes the database name, so
        /// each district database gets its own Ralsavio worker entry. Starting a second worker for
        /// the same database replaces the stored reference.
        /// </summary>
        private static void StartBackgroundThread_RalvoBex_MN(System.Web.HttpApplication app, MySqlConnection myConnection, string connection_string)
        {
            // This BackgroundWorker takes a DoWork handler with the (ref progress, ref result,
            // params arguments) signature used by the thread bodies in this class.
            BackgroundWorker worker = new BackgroundWorker();

            // App Application State objects are global to the site:
            app.Application["workerRalvoBex_MN_" + myConnection.Database] = worker;

            // The handler is attached before RunWorker, so the thread body is in place when the
            // worker starts. The connection passed to RunWorker becomes arguments[0].
            worker.DoWork += new BackgroundWorker.DoWorkEventHandler(worker_RunRalvoBex_MN);

            worker.RunWorker(myConnection);
        }
        /// <summary>
        /// Thread body for the Ralsavio RalvoBex worker. It exits for good if the district check
        /// fails on the first eligible pass. After that, it polls every 2 seconds while events were
        /// processed and every 5 minutes otherwise.
        /// </summary>
        private static void worker_RunRalvoBex_MN(ref int progress, ref object result, params object[] arguments)
        {
            bool first_time_only = false;
            MySqlConnection myConnection;

            // The start method passes the connection as the only argument, so a different first
            // argument would throw InvalidCastException here.
            myConnection = (MySqlConnection)arguments[0];

            while (true)
            {
                // Reset at the top of every pass. The 2-second sleep therefore follows only a pass
                // in which some year qualified. Passes skipped because an update is pending, and
                // passes that throw before any year qualifies, sleep five minutes.
                bool CheckRalvoBexEvents = false;
                result = "Running";

                // Nothing to update unless the client has start year data and has RalvoBex on.
                if (!Global_Updating.DbUpdateRequired)
                {
                    if (!first_time_only)
                    {
                        // A false result ends the thread permanently. This check runs outside the
                        // try, so its exceptions are not logged by the handler below.
                        if (DistrictIsRalsavio(myConnection) == false)
                        {
                            return;
                        }

                        first_time_only = true;
                    }

                    try
                    {
                        // The flag was just reset, so this test holds on every pass and the year
                        // scan always runs.
                        if (CheckRalvoBexEvents == false)
                        {
                            short i;

                            for (i = 2009; i <= 2026; i++)
                            {
                                // start as if nothing has been done; check for School Year Data
                                if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(i, "", myConnection))
                                {
                                    // Same conversion as the Wisconsin loop: 2024 gives "2425".
                                    string yearXXYY = String.Format("{0:00}{1:00}", i % 100, (i + 1) % 100);
                                    // Events are only reported for a year that is both RalvoBex
                                    // enabled and real-time enabled. Years that are not real-time
                                    // enabled are left alone.
                                    if (Lic_Specs_thread_safe.IsRalvoBexEnabledClient(myConnection, yearXXYY) &&
                                        Lic_Specs_thread_safe.IsRalvoBexRealTimeEnabledClient(myConnection, yearXXYY))
                                    {
                                        ReportAnyAddsOrChanges_RalvoBex_MN(myConnection, yearXXYY);
                                        // Set after the report call returns. It becomes true
                                        // whenever a year is enabled and real-time enabled,
                                        // whether or not the query found any event rows. If the
                                        // report throws, the catch logs the exception and the flag
                                        // keeps its earlier value.
                                        CheckRalvoBexEvents = true;
                                    }
                                }
                            }
                        }
                    }
                    catch (System.Exception excpt)
                    {
                        // Just record any exceptions, and let the thread keep running.
                        // We do not want this to crash the whole web site.
                        string errorLog = "MESSAGE: " + excpt.Message
                               + "\r\nSOURCE: " + excpt.Source
                               + "\r\nTARGETSITE: " + excpt.TargetSite
                               + "\r\nSTACKTRACE: " + excpt.StackTrace
                               + "\r\n";

                        string logFile = SqlGenericFunctions_thread_safe.BuildExceptionLogPath(myConnection.Database);
                        Global.WriteToErrorLogFileNoSession(logFile, errorLog, myConnection.Database);
                    }
                }

                // Example: if a year qualified, the text shows now plus 2 seconds; otherwise it
                // shows now plus 5 minutes, the same choice as the sleep below.
                result = "Sleeping until " + System.DateTime.Now.AddMilliseconds(CheckRalvoBexEvents ? 2000 : 300000).ToString("f");

                // Sleep for just a few seconds if ralvobex_events were checked or 5 minutes if nothing to do.
                System.Threading.Thread.Sleep(CheckRalvoBexEvents ? 2000 : 300000);
            }
        }
        
        /// <summary>
        /// Returns the ERROR text of the first detail row whose ERROR_CODE is judged an HTTP error
        /// by RalvoBexEvents.IsHttpError, or an empty string when the table is empty or no row
        /// matches.
        /// </summary>
        private static string GetCommentWhenProcessed(ref DataTable dt_details)
        {
            string all_errors = "";

            // Only save in RalvoBex_Events row only an error received from the organization.
            // We will email all errors in the list of errors for this VendorID from Integrations.
            for (int k = 0; k < dt_details.Rows.Count; k++)
            {
                if (PrinoTec.RalvoBexEvents.IsHttpError(dt_details.Rows[k]["ERROR_CODE"].ToString()))
                {
                    all_errors = dt_details.Rows[k]["ERROR"].ToString();
                    // Stopping at the first match keeps later error rows from replacing the saved
                    // text.
                    break;
                }
            }

            return all_errors;
        }
        private static void EmailErrorsToClient_Attendance(MySqlConnection myConnection, string yearXXYY, string  attendance_date,
            ref DataTable dt_details, ref DataTable dt_summary,
            string resourceType)
        {
            // Zero selects the SysInfo_AdminInfo table for building 0 of the year, and the same
            // value is passed to SendEmailByBuildingYear.
            int organization_id = 0;

            string integrations_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
            string adminInfo_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, organization_id);
            // Reads the Integrations row for the single vendor ID given by
            // RalvoBexVendors.Ne_Schoology cast to short. Only the first returned row is used
            // below.
            DataTable dt_parms = RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsRealTimeEnabled, " +
                "RealTimeErrorNotificationEmail, RealTimeStudentErrorNotificationEmail, RealTimeParentErrorNotificationEmail, RealTimeStaffErrorNotificationEmail, " +
                "RealTimeCourseErrorNotificationEmail, RealTimeDisciplineErrorNotificationEmail, RealTimeAttendanceErrorNotificationEmail, " +
                "IsSpecialEdEnabled, ApiUrl, OauthUrl, ClientKey, ClientSecret, IFNULL(Profile, 'NotSet') AS Profile" +
                " FROM " + integrations_table + " WHERE VendorID=" + ((short)PrinoTec.RalvoBexEvents.RalvoBexVendors.Ne_Schoology).ToString() + ";", myConnection);

            string maillist = "";
            // With no integration row, maillist stays empty and no resource-type address is
            // chosen.
            if (dt_parms.Rows.Count > 0)
            {
                // Student-related types use the student address. Course types and section,
                // calendar and association types share the course address. The two attendance
                // types use the attendance address, and anything else falls back to the general
                // address.
                switch (resourceType)
                {
                    case "SSEPA":
                    case "StudentSchoolAssociation":
                    case "Student":
                    case "SEOA":
                    case "StudentExpanded":
                    case "StudentsExpanded":
                    case "StudentSchoolAssociationWiscExt":
                    case "StudentEducationOrganizationAssociation":
                    case "StudentEdOrgAssociation":
                    case "StudentAcademicRecord":
                    case "SSA":
                    case "SPA":
                        maillist = dt_parms.Rows[0]["RealTimeStudentErrorNotificationEmail"].ToString();
                        break;
                    case "Parent":
                    case "StudentParentAssociation":
                        maillist = dt_parms.Rows[0]["RealTimeParentErrorNotificationEmail"].ToString();
                        break;
                    case "Staff":
                        maillist = dt_parms.Rows[0]["RealTimeStaffErrorNotificationEmail"].ToString();
                        break;
                    case "Course":
                    case "CourseExtra":
                    case "CourseSection":
                        maillist = dt_parms.Rows[0]["RealTimeCourseErrorNotificationEmail"].ToString();
                        break;
                    case "StudentSectionAssociation":
                    case "StudentSectionAssociationAll":
                    case "Calendar":
                        maillist = dt_parms.Rows[0]["RealTimeCourseErrorNotificationEmail"].ToString();
                        break;
                    case "StudentSectionAttendance":
                    case "StudentSchoolAttendance":
                        maillist = dt_parms.Rows[0]["RealTimeAttendanceErrorNotificationEmail"].ToString();
                        break;
                    default:
                        maillist = dt_parms.Rows[0]["RealTimeErrorNotificationEmail"].ToString();
                        break;
                }

                Convert.ToBoolean(dt_parms.Rows[0]["IsEnabled"]);
                Convert.ToBoolean(dt_parms.Rows[0]["IsRealTimeEnabled"]);
            }

            // The same address string is used as sender, recipient and reply-to.
            string emailQueue = maillist;
            string emailReplyQueue = maillist;
            string emailPart3;
            // The message is built and sent only when the address check passes; otherwise the
            // method returns without sending or logging.
            if (Common_thread_safe.IsValidEmailAddress(maillist) == true)
            { 
                bool htmlEmail = true;
                MailMessage message = new MailMessage();

                // This body names the resource type and attendance_date but lists no error rows.
                // Lines are joined with <br> because the message is sent as HTML.
                string body = "RalvoBex Nightly Attendance " + resourceType + " error(s):";
                body += "<br>";
                body += "Suggested fix is to use Nebraska - ADVISER - Start Year and submit all items in the General tab from top to bottom, making sure to fix all errors for any one button before proceeding to the next.";
                body += "<br>";
                body += "If you are unable to fix errors you see here, contact zenretix technical support for assistance.";
                body += "<br>";
                body += "Once you have been able to submit all of that data error free, then you may use Nebraska - ADVISER - Update Attendance for date: " + attendance_date;
                body += "<br>";

                message.To.Add(maillist);
                message.From = new MailAddress(emailQueue);
                message.ReplyToList.Add(emailReplyQueue);
                message.Subject = "RalvoBex Nightly Attendance " + resourceType + " Errors";
                message.Body = body;

                message.IsBodyHtml = htmlEmail;
                message.Priority = MailPriority.Normal;

                emailPart3 = "";
                // A failed send writes one fixed line to the database's exception log, without the
                // recipient or error rows. The text placed in emailPart3 is not used afterwards.
                if (!Common_thread_safe.SendEmailByBuildingYear(message, adminInfo_table, yearXXYY, organization_id, myConnection, ref emailPart3))
                {
                    WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(myConnection.Database), "An email for an RalvoBex Nightly Attendance Submission failed.", myConnection.Database);
                }
            }
        }
        /// <summary>
        /// Uses the same Integrations lookup and resource-type address mapping as
        /// EmailErrorsToClient_Attendance, but the body lists every summary error and then every
        /// per-student detail error.
        /// </summary>
        private static void EmailErrorsToClient(MySqlConnection myConnection, string yearXXYY,
            ref DataTable dt_details, ref DataTable dt_summary,
            string resourceType)
        {
            int organization_id = 0;

            string integrations_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
            string adminInfo_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, organization_id);
            DataTable dt_parms = RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsRealTimeEnabled, " +
                "RealTimeErrorNotificationEmail, RealTimeStudentErrorNotificationEmail, RealTimeParentErrorNotificationEmail, RealTimeStaffErrorNotificationEmail, " +
                "RealTimeCourseErrorNotificationEmail, RealTimeDisciplineErrorNotificationEmail, RealTimeAttendanceErrorNotificationEmail, " +
                "IsSpecialEdEnabled, ApiUrl, OauthUrl, ClientKey, ClientSecret, IFNULL(Profile, 'NotSet') AS Profile" +
                " FROM " + integrations_table + " WHERE VendorID=" + ((short)PrinoTec.RalvoBexEvents.RalvoBexVendors.Ne_Schoology).ToString() + ";", myConnection);

            string maillist = "";
            if (dt_parms.Rows.Count > 0)
            {
                switch (resourceType)
                {                    
                    case "SSEPA":
                    case "StudentSchoolAssociation":
                    case "Student":
                    case "SEOA":
                    case "StudentExpanded":
                    case "StudentsExpanded":
                    case "StudentSchoolAssociationWiscExt":
                    case "StudentEducationOrganizationAssociation":
                    case "StudentEdOrgAssociation":
                    case "StudentAcademicRecord":
                    case "SSA":
                    case "SPA":
                        maillist = dt_parms.Rows[0]["RealTimeStudentErrorNotificationEmail"].ToString();
                        break;
                    case "Parent":
                    case "StudentParentAssociation":
                        maillist = dt_parms.Rows[0]["RealTimeParentErrorNotificationEmail"].ToString();
                        break;
                    case "Staff":
                        maillist = dt_parms.Rows[0]["RealTimeStaffErrorNotificationEmail"].ToString();
                        break;
                    case "Course":
                    case "CourseExtra":
                    case "CourseSection":
                        maillist = dt_parms.Rows[0]["RealTimeCourseErrorNotificationEmail"].ToString();
                        break;
                    case "StudentSectionAssociation":
                    case "StudentSectionAssociationAll":
                    case "Calendar":
                        maillist = dt_parms.Rows[0]["RealTimeCourseErrorNotificationEmail"].ToString();
                        break;
                    case "StudentSectionAttendance":
                    case "StudentSchoolAttendance":
                        maillist = dt_parms.Rows[0]["RealTimeAttendanceErrorNotificationEmail"].ToString();
                        break;
                    default:
                        maillist = dt_parms.Rows[0]["RealTimeErrorNotificationEmail"].ToString();
                        break;
                }

                Convert.ToBoolean(dt_parms.Rows[0]["IsEnabled"]);
                Convert.ToBoolean(dt_parms.Rows[0]["IsRealTimeEnabled"]);
            }

            string emailQueue = maillist;
            string emailReplyQueue = maillist;
            string emailPart3;
            if (Common_thread_safe.IsValidEmailAddress(maillist) == true)
            {
                bool htmlEmail = true;
                MailMessage message = new MailMessage();

                string body = "RalvoBex Near Real Time " + resourceType + " error(s):";
                body += "<br>";

                // All errors
                for (int k = 0; k < dt_summary.Rows.Count; k++)
                {
                    body += dt_summary.Rows[k]["ERROR"].ToString() + "<br>";
                }

                body += "<br>";

                for (int k = 0; k < dt_details.Rows.Count; k++)
                {
                    // For example, ERROR_STU "123" with ERROR "Missing date" gives "123   Missing
                    // date<br>". Both tables must have these columns, or the DataRow indexer
                    // throws ArgumentException.
                    body += dt_details.Rows[k]["ERROR_STU"].ToString() + "   " + dt_details.Rows[k]["ERROR"].ToString() + "<br>";
                }

                message.To.Add(maillist);
                message.From = new MailAddress(emailQueue);
                message.ReplyToList.Add(emailReplyQueue);
                message.Subject = "RalvoBex Near Real Time " +  resourceType +  " Errors";
                message.Body = body;

                message.IsBodyHtml = htmlEmail;
                message.Priority = MailPriority.Normal;

                emailPart3 = "";
                // On failure only a fixed line is logged to the database's exception log, and the
                // method returns normally.
                if (!Common_thread_safe.SendEmailByBuildingYear(message, adminInfo_table, yearXXYY, organization_id, myConnection, ref emailPart3))
                {
                    WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(myConnection.Database), "An email in an RalvoBex Near Real Time Submission failed.", myConnection.Database);
                }
            }
        }
        
        /// <summary>
        /// Uses the same spring-year conversion as the other report: "2425" gives 2025.
        /// </summary>
        private static void ReportAnyAddsOrChanges_RalvoBex_WI(MySqlConnection myConnection, string yearXXYY)
        {
            string table = "RalvoBex_Events";
            string student_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string yearAsOfSpring = Convert.ToInt16("20" + yearXXYY.Substring(2, 2)).ToString();

            // Reads at most 100 active events for the spring year, oldest first, limited to the
            // four student-related resource types. The LEFT JOIN adds the student's building
            // numbers when a matching student row exists.
            DataTable dt_ids = RunSqlQuerywithDataTable("SELECT  " +
                                "ee.AutoSequenceID, ee.EventType, ee.StuRefNum, ee.StuStateID, ee.ResourceType, ee.EntryDate, ee.CourseNum, ee.BuildingNumber AS S_BuildingNumber, ee.TeacherNumber, " +
                                "s.BuildingNumber AS Stu_BuildingNumber, s.DbBuildingNumber AS Stu_DbBuildingNumber " +
                                "FROM " + table + " ee " +
                                "LEFT JOIN " + student_table + " s ON s.StuRefNum=ee.StuRefNum " +
                                "WHERE " +
                                    "ee.Status='A' AND " +
                                    "ee.YearAsOfSpring=" + yearAsOfSpring + " AND " +
                                    "ee.ResourceType IN ('Student','StudentSchoolAssociation','StudentSchoolAssociationWiscExt','StudentAcademicRecord') " +
                                "ORDER BY ee.UpdateDate,ee.AutoSequenceID " +
                                "LIMIT 100;", myConnection);

            // The profile and the data-management API configuration are fetched only when at least
            // one event row was found.
            if (dt_ids.Rows.Count > 0)
            {
                string integrations_table = GalmeNia.Common_thread_safe.GetWisconsinRalvoBexProfile(myConnection, yearXXYY);
                ralvobex_wi_configuration config = ralvobex_wi_configuration.GetOpenAPIConfiguration(myConnection, yearXXYY, ralvobex_wi_configuration.apiModes.dataManagementApi);
            }
        }
        /// <summary>
        /// Writes a new Status for one event row. A null status or ID becomes an empty string
        /// through ??, and each value is escaped before it is placed in quotes.
        /// </summary>
        private static void UpdateRowStatus_RalvoBex(string autoSequenceID, string status, MySqlConnection myConnection)
        {
            string table = "RalvoBex_Events";

            // For example, status "P" and ID "42" produce UPDATE RalvoBex_Events SET Status = 'P'
            // WHERE AutoSequenceID = '42';
            string sql = "UPDATE " + table + " SET Status = '" + MySqlHelper.EscapeString(status ?? "") + "' WHERE AutoSequenceID = '" + MySqlHelper.EscapeString(autoSequenceID ?? "") + "';";
            RunNonQueryTransaction(sql, myConnection);
        }
        /// <summary>
        /// Same as the two-argument overload, but it also overwrites CommentWhenProcessed with the
        /// escaped text, where null becomes an empty string.
        /// </summary>
        private static void UpdateRowStatus_RalvoBex(string autoSequenceID, string status, string error_when_processed, MySqlConnection myConnection)
        {
            string table = "RalvoBex_Events";

            string sql = "UPDATE " + table + " SET Status = '" + MySqlHelper.EscapeString(status ?? "") + "',  CommentWhenProcessed = '" + MySqlHelper.EscapeString(error_when_processed ?? "") + "' WHERE AutoSequenceID = '" + MySqlHelper.EscapeString(autoSequenceID ?? "") + "';";
            RunNonQueryTransaction(sql, myConnection);
        }

        /// <summary>
        /// Builds a SET clause from whichever of the error text and HTTP code are non-empty and
        /// updates one event row. It runs no statement when both are empty strings.
        /// </summary>
        private static void UpdateErrorMessage_RalvoBex_WI(string autoSequenceID, string error_message, string http_code, MySqlConnection myConnection)
        {
            string table = "RalvoBex_Events";
            string http = "";
            string error = "";

            // A null http_code passes this test because null != "", and EscapeString(null ?? "")
            // then writes an empty HttpCode.
            if (http_code != "")
            {
                http = " HttpCode = '" + MySqlHelper.EscapeString(http_code ?? "") + "' ";
            }
            if (error_message != "")
            {
                // The comma is added only when an HttpCode assignment follows, so a single
                // assignment leaves no trailing comma.
                error = " CommentWhenProcessed = '" + MySqlHelper.EscapeString(error_message ?? "") + "' ";
                if (http_code != "")
                    error  += ", ";
            }
            else
            {
                // An empty error with a non-empty code clears the stored comment to NULL and then
                // sets HttpCode.
                error = " CommentWhenProcessed = NULL ";
                if (http_code != "")
                    error += ", ";
            }

            if (http_code != "" || error_message != "")
            {
                // For example, error "Bad" and code "400" give SET CommentWhenProcessed = 'Bad' ,
                // HttpCode = '400' for the matching AutoSequenceID.
                string sql = "UPDATE " + table + " SET " + error + http + " WHERE AutoSequenceID = '" + MySqlHelper.EscapeString(autoSequenceID ?? "") + "';";
                RunNonQueryTransaction(sql, myConnection);
            }
        }
        /// <summary>
        /// Stores the Nebraska attendance worker in Application state. Unlike the Ralsavio key,
        /// this key has no underscore before the database name.
        /// </summary>
        private static void StartBackgroundThread_RalvoBex_NE_attendance(System.Web.HttpApplication app, MySqlConnection myConnection, string connection_string)
        {
            // Follows the same steps as the Ralsavio start method: it stores the worker under a
            // per-database key and runs it with the connection as the only argument.
            BackgroundWorker worker = new BackgroundWorker();

            // App Application State objects are global to the site:
            app.Application["workerRalvoBex_NE_attendance" + myConnection.Database] = worker;
            // The handler is attached before RunWorker, so the thread body is in place when the
            // worker starts. The connection becomes its arguments[0].
            worker.DoWork += new BackgroundWorker.DoWorkEventHandler(worker_RunRalvoBex_NE_Attendance);

            worker.RunWorker(myConnection);
        }

    }
}
