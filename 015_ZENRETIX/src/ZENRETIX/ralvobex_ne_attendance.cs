/*
 * Runs a background worker that, inside a daily time window, queues and sends one day's student
 * school or section attendance at a time and records each day's outcome in RalvoBex_Events. Each
 * pass walks school years from newest to oldest. For each enabled year it inserts 'A' rows for
 * school days that have no event, turns 'P' rows back to 'A' when attendance changed after they
 * were reported, then picks one 'A' day (school attendance before section attendance) and sends
 * it. The Process methods read credentials, build an API configuration, call the ralvobex_ne
 * senders that fill a detail DataTable, and count errors in it to choose 'P' or 'E'. A failed day
 * also emails the configured address.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using MySql.Data.MySqlClient;
using System.Net.Mail;

namespace ZENRETIX
{
    /// <summary>
    /// Nightly RalvoBex attendance worker. RalvoBex_Events rows with EventType 'UPDATE' and UpdateUser
    /// 'Bkg Process' form the queue: 'A' waits to be sent, 'P' was sent cleanly, and 'E' failed.
    /// </summary>
    public class ralvobex_ne_attendance
    {
        //These are constant. Do not change them.
        private const string NE_BackgroundProcessUsername = "Bkg Process";

        /// <summary>
        /// String-typed overload that closes one queued day. It maps the day number to a calendar
        /// date through the year's DayNames table, then updates the matching 'A' rows for this
        /// building and resource type to the given status, stores the escaped comment and stamps
        /// UpdateDate. Unlike the int overload below, it does not run StripForeignChars on the
        /// comment. CheckForModifiedAttendance later compares the UpdateDate stamped here against
        /// attendance edit times.
        /// </summary>
        public static void MarkAttendanceDayAsReported(string yearXXYY, string db_bldg_num, MySqlConnection myConnection, string resourceType, string dayNum, string status, string comment)
        {
            string DAYNAMES = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            GalmeNia.Common_thread_safe.LoadDaysAll(yearXXYY, myConnection);
            // Several formatted columns are selected, but GetDateFromDayNumber reads only
            // DayNumber and DayDate, which is in MM/DD/YYYY form here before ReformatDateForMySQL
            // converts it.
            DataTable dt_days = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT d.DayNumber , DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS DayDate , CAST(CONCAT(Month(d.DayDate), '/', Day(d.DayDate), '/', Year(d.DayDate)) AS CHAR) AS DayDateString , CAST(CONCAT(Year(d.DayDate), '/', Month(d.DayDate), '/', Day(d.DayDate)) AS CHAR) AS DayDateString_YYYYsMMsDD , DATE_FORMAT(d.DayDate, '%Y%m%d') AS DayDateMARSS , DATE(DayDate) AS DayDateSort FROM " + DAYNAMES + " d;", myConnection);
            // If the day number is not in the table, the lookup yields an empty string, and the
            // WHERE clause below then matches only rows whose AttendanceDate equals whatever the
            // reformatter returns for it.
            string dayDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(GetDateFromDayNumber(dayNum, dt_days));

            string sqlTableName = "RalvoBex_Events";
            // Turns the four-digit school-year code into the spring calendar year. For example,
            // "2425" gives Substring(2,2) = "25" and then "2025". The code must be at least four
            // characters long or Substring throws.
            string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);

            // Only rows still in status 'A' are touched, so a day already marked 'P' or 'E' keeps
            // its status and comment. The date must equal the stored AttendanceDate exactly,
            // because it is compared without DATE().
            string sql = "UPDATE " + sqlTableName + " SET Status='" + status + "' ,CommentWhenProcessed='" + MySqlHelper.EscapeString(comment ?? "") + "' ,UpdateDate=NOW() WHERE EventType='UPDATE' AND ResourceType='" + resourceType + "' AND YearAsOfSpring=" + yearAsOfSpring + " AND BuildingNumber=" + db_bldg_num + " AND UpdateUser='Bkg Process' AND Status='A' AND AttendanceDate='" + dayDate + "' ;";
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sql, myConnection);
        }
        /// <summary>
        /// Scans every row and compares DayNumber as text. It returns the DayDate of the last
        /// matching row, or an empty string when nothing matches. For example, day_num "12" matches
        /// only a row whose DayNumber renders as "12".
        /// </summary>
        private static string GetDateFromDayNumber(string day_num, DataTable dt_days)
        {
            string the_date = "";
            for (int i = 0; i < dt_days.Rows.Count; i++)
            {
                if (dt_days.Rows[i]["DayNumber"].ToString() == day_num && dt_days.Rows[i]["DayNumber"].ToString() != null)
                {
                    the_date = dt_days.Rows[i]["DayDate"].ToString();
                }
            }
            return the_date;
        }
        #region School Attendance

        /// <summary>
        /// Sends one building's school attendance for one day and reports whether the day can be
        /// marked processed. It first checks that the enabled integration row has all four
        /// connection settings, and in debug builds that the API URL points at an allowed test
        /// host. It then builds a version-3 API configuration, calls the sender, which adds rows to
        /// dt_Detail, and counts those rows. Every early return sets markAsProcessed to false, so
        /// the caller records the day as 'E'.
        /// </summary>
        public static string ProcessStudentSchoolAttendance(MySqlConnection myConnection, string yearXXYY, int dbBldgNum, int dayNum, ref System.Data.DataTable dt_AllDescriptors, string attendance_date, ref System.Data.DataTable dt_Summary, ref System.Data.DataTable dt_Detail, out bool markAsProcessed)
        {
            string personStudentMessages = "";
            int personQ = -1;
            string integrations_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
            // Reads only enabled integration rows with VendorID 5, and only the first returned row
            // is used. When nothing is enabled, all four settings stay empty.
            DataTable IntegrationsSettings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret FROM " + integrations_table_name + " WHERE IsEnabled=1 AND VendorID=" + 5.ToString() + ";", myConnection);
            string oauthUrl = "";
            string apiUrl = "";
            string clientKey = "";
            string clientSecret = "";
            if (IntegrationsSettings.Rows.Count > 0)
            {
                apiUrl = IntegrationsSettings.Rows[0]["ApiUrl"].ToString();
                oauthUrl = IntegrationsSettings.Rows[0]["OauthUrl"].ToString();
                clientKey = IntegrationsSettings.Rows[0]["ClientKey"].ToString();
                clientSecret = IntegrationsSettings.Rows[0]["ClientSecret"].ToString();
            }
            // A missing or blank URL, key or secret stops the send here, before any API call is
            // made.
            if (apiUrl == "" || oauthUrl == "" || clientKey == "" || clientSecret == "")
            {
                markAsProcessed = false;
                return "Please set your RalvoBex Settings on the Administrator Options page.";
            }
            // A debug compilation alone does not restrict the target. The URL check runs only when
            // the IsRelease app setting is "0" and the compilation section has debug enabled. The
            // IsRelease key must exist, because ToString on a missing app setting throws
            // NullReferenceException.
            System.Web.Configuration.CompilationSection cs = (System.Web.Configuration.CompilationSection)ConfigurationManager.GetSection("system.web/compilation");
            if (ConfigurationManager.AppSettings["IsRelease"].ToString() == "0")
            {
                if (cs.Debug)
                {
                    // The API URL must start with one of the three allowed test hosts. Otherwise
                    // the day is left unsent and returned as not processed, with the message
                    // below.
                    if
                        (apiUrl.ToString().StartsWith("https://adviserstaging.nebraskacloud.org") == false
                        && apiUrl.ToString().StartsWith("https://edfisandbox.nebraskacloud.org") == false
                        && apiUrl.ToString().StartsWith("https://app-adviser-api-vendor-2024.azurewebsites.net") == false
                        )
                    {
                        markAsProcessed = false;
                        return "in Dev Mode: Skipping Nebraska School Attendance send as API URL is not pointed either to https://adviserstaging.nebraskacloud.org or https://edfisandbox.nebraskacloud.org or https://app-adviser-api-vendor-2024.azurewebsites.net";
                    }
                }
            }

            MelbeLix.Sdk.Client.Configuration apiConfig = null;
            // A configuration is built only for years on RalvoBex version 3. For other years
            // apiConfig stays null and the settings message is returned.
            if (ralvobex_zenretix.UseRalvoBexVersion3(yearXXYY))
            {
                apiConfig = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, yearXXYY, ralvobex_ne_configuration.apiModes.dataManagementApi);
            }
            if (apiConfig == null)
            {
                markAsProcessed = false;
                return "Please set your RalvoBex Settings on the Administrator Options page.";
            }

            if (ralvobex_zenretix.UseRalvoBexVersion3(yearXXYY) == true)
            {
                // The sender fills dt_Detail with one row per result. personStudentMessages and
                // personQ are passed by reference but are not read after the call.
                ralvobex_ne.SendOneBuildingStudentSchoolAttendanceEvents(myConnection, dayNum.ToString(), attendance_date, dbBldgNum.ToString(), ref dt_AllDescriptors, yearXXYY, apiConfig, ref dt_Detail, ref personStudentMessages, ref personQ);
            }

            // Every detail row is counted exactly once, as an error or as a record. The count
            // covers all rows in dt_Detail, including any the caller put there before this call.
            int errorsCount = 0;
            int recordCount = 0;
            for (int i = 0; i < dt_Detail.Rows.Count; i++)
            {
                string error_code = dt_Detail.Rows[i]["ERROR_CODE"].ToString();
                // Rows are split by whether IsHttpError accepts their ERROR_CODE. For example, 10
                // rows of which 2 carry HTTP error codes give "Record Count: 8  Error count: 2"
                // plus the reprocess hint, and markAsProcessed becomes false.
                if (PrinoTec.RalvoBexEvents.IsHttpError(error_code))
                {
                    errorsCount++;
                }
                else
                {
                    recordCount++;
                }
            }

            string returnMessage = "";
            if (errorsCount > 0)
            {
                returnMessage = "Record Count: " + recordCount.ToString() + "  Error count: " + errorsCount.ToString() + " For more details use Nebraska - ADVISER - Update Attendance to reprocess attendance for this day.";
            }
            else
            {
                returnMessage = "Record Count: " + recordCount.ToString() + "  Error count: " + errorsCount.ToString();
            }

            // The day counts as processed only when no error rows were found. An empty detail
            // table gives "Record Count: 0  Error count: 0" and true.
            markAsProcessed = errorsCount == 0;
            return returnMessage;
        }

        #endregion

        #region Section Attendance

        /// <summary>
        /// Sends one building's section attendance for one day. The settings, debug-host and
        /// configuration checks match the school variant. The sender writes into an empty copy of
        /// dt_Detail, so the counts cover only this send. Error rows are de-duplicated by message
        /// text, only rows that PrinoTec classes as nightly attendance records are counted as
        /// records, and the new rows are merged back into dt_Detail at the end. progressmsg and
        /// progress2 are passed through for the sender to update.
        /// </summary>
        public static string ProcessStudentSectionAttendance(MySqlConnection myConnection, string yearXXYY, int dbBldgNum, ref System.Data.DataTable dt_AllDescriptors, string dayNum, string attendance_date, ref System.Data.DataTable dt_Summary, ref System.Data.DataTable dt_Detail, out bool markAsProcessed, ref string progressmsg, ref int progress2)
        {
            string integrations_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
            DataTable IntegrationsSettings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret FROM " + integrations_table_name + " WHERE IsEnabled=1 AND VendorID=" + 5.ToString() + ";", myConnection);
            string oauthUrl = "";
            string apiUrl = "";
            string clientKey = "";
            string clientSecret = "";
            if (IntegrationsSettings.Rows.Count > 0)
            {
                apiUrl = IntegrationsSettings.Rows[0]["ApiUrl"].ToString();
                oauthUrl = IntegrationsSettings.Rows[0]["OauthUrl"].ToString();
                clientKey = IntegrationsSettings.Rows[0]["ClientKey"].ToString();
                clientSecret = IntegrationsSettings.Rows[0]["ClientSecret"].ToString();
            }
            // A missing or blank URL, key or secret returns the settings message with
            // markAsProcessed false, before any API call is made.
            if (apiUrl == "" || oauthUrl == "" || clientKey == "" || clientSecret == "")
            {
                markAsProcessed = false;
                return "Please set your RalvoBex Settings on the Administrator Options page.";
            }
            System.Web.Configuration.CompilationSection cs = (System.Web.Configuration.CompilationSection)ConfigurationManager.GetSection("system.web/compilation");
            // The IsRelease key must exist, because ToString on a missing app setting throws. The
            // host check applies only when IsRelease is "0" and the compilation section has debug
            // enabled.
            if (ConfigurationManager.AppSettings["IsRelease"].ToString() == "0")
            {
                if (cs.Debug)
                {
                    if
                        (apiUrl.ToString().StartsWith("https://adviserstaging.nebraskacloud.org") == false
                        && apiUrl.ToString().StartsWith("https://edfisandbox.nebraskacloud.org") == false
                        && apiUrl.ToString().StartsWith("https://app-adviser-api-vendor-2024.azurewebsites.net") == false
                        )
                    {
                        markAsProcessed = false;
                        return "in Dev Mode: Skipping Nebraska School Attendance send as API URL is not pointed either to https://adviserstaging.nebraskacloud.org or https://edfisandbox.nebraskacloud.org or https://app-adviser-api-vendor-2024.azurewebsites.net";
                    }
                }
            }

            MelbeLix.Sdk.Client.Configuration apiConfig = null;
            // A configuration is built only for years on version 3. For any other year apiConfig
            // stays null and the settings message is returned.
            if (ralvobex_zenretix.UseRalvoBexVersion3(yearXXYY))
            {
                apiConfig = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, yearXXYY, ralvobex_ne_configuration.apiModes.dataManagementApi);
            }
            if (apiConfig == null)
            {
                markAsProcessed = false;
                return "Please set your RalvoBex Settings on the Administrator Options page.";
            }

            // Clone copies the columns but no rows. Rows already in dt_Detail therefore do not
            // affect this day's counts or error text.
            DataTable dt_Detail_new = dt_Detail.Clone();

            if (ralvobex_zenretix.UseRalvoBexVersion3(yearXXYY) == true)
            {
                ralvobex_ne.SendOneBuildingStudentSectionAttendanceEvents(myConnection, dayNum, attendance_date, dbBldgNum.ToString(), ref dt_AllDescriptors, yearXXYY, apiConfig, ref dt_Detail_new, ref progressmsg, ref progress2);
            }

            // Sorting by ERROR_STU groups the error text by that column in the returned message.
            // ToTable produces a new table in the sorted order, replacing the reference to the
            // unsorted one.
            System.Data.DataView dv = dt_Detail_new.AsDataView();
            dv.Sort = "ERROR_STU Asc";
            dt_Detail_new = dv.ToTable();

            int errorsCount = 0;
            int recordCount = 0;
            string errors_all_recent = "";
            for (int i = 0; i < dt_Detail_new.Rows.Count; i++)
            {
                string error_code = dt_Detail_new.Rows[i]["ERROR_CODE"].ToString();
                string resource_type = dt_Detail_new.Rows[i]["RESOURCE_TYPE"].ToString();
                string api_action = dt_Detail_new.Rows[i]["API_ACTION"].ToString();
                string error = dt_Detail_new.Rows[i]["ERROR"].ToString();
                // The de-duplication key is ERROR_STU followed by ERROR. Two rows with the same
                // student value and message therefore produce one entry.
                error = dt_Detail_new.Rows[i]["ERROR_STU"].ToString() + error;
                // Each row is an error, a record, or neither. Rows that neither PrinoTec test
                // accepts are left out of both counts.
                if (PrinoTec.RalvoBexEvents.IsNightlyAttendanceRelatedError(error_code, resource_type))
                {
                    // The test is a substring search on the accumulated text. A message that
                    // already appears inside an earlier one is skipped too, so errorsCount counts
                    // distinct messages, not rows. For example, three rows with the same key add
                    // one entry and a count of 1.
                    if (!errors_all_recent.Contains(error))
                    {
                        errors_all_recent += error + ";  ";
                        errorsCount++;
                    }
                }
                else if (PrinoTec.RalvoBexEvents.IsNightlyAttendanceRelatedRecord(error_code, resource_type, api_action))
                {
                    recordCount++;
                }
            }

            string returnMessage = "";
            if (errorsCount > 0)
            {
                // The message lists every distinct error, separated by ";  ", so it can grow
                // large. The worker cuts it to 65535 characters before storing it.
                returnMessage = "Record Count: " + recordCount.ToString() + "  Error count: " + errorsCount.ToString() + "  Error Detail: " + errors_all_recent + "";
            }
            else
            {
                returnMessage = "Record Count: " + recordCount.ToString() + "  Error count: " + errorsCount.ToString();
            }

            // Copies this send's rows into the caller's table so they sit alongside any other
            // results the caller collects.
            dt_Detail.Merge(dt_Detail_new);
            markAsProcessed = errorsCount == 0;
            return returnMessage;
        }

        #endregion

        #region MainWorker

        /// <summary>
        /// Long-running worker body. arguments[0] must be an open MySqlConnection. progress and
        /// result are updated by reference so the host can show status. The loop never ends on its
        /// own: it returns only when the database is not a Nebraska district, and otherwise sleeps
        /// at the end of each pass for a period chosen by the branch taken.
        /// </summary>
        public static void worker_RunRalvoBex_NE_Attendance(ref int progress, ref object result, params object[] arguments)
        {
            // Caches a successful district check so DistrictIsNebraska runs only until it first
            // returns true.
            bool is_nebraska_district = false;
            MySqlConnection myConnection = (MySqlConnection)arguments[0];

            while (true)
            {
                result = "Running";
                bool foundMoreWork = false;

                progress = 1;

                result = "Entered Infinite Loop";

                TimeSpan ts = new TimeSpan();
                // While Global_Updating reports that a database update is required, no work is
                // done and the worker checks again in 2.5 minutes, using the else branch at the
                // end.
                if (Global_Updating.DbUpdateRequired == false)
                {
                    if (!is_nebraska_district)
                    {
                        if (!GalmeNia.Common_thread_safe.DistrictIsNebraska(myConnection))
                        {
                            result = "Not a Nebraska DB - Ending Worker";
                            progress = 100;
                            return;
                        }
                        else
                            is_nebraska_district = true;
                    }

                    // eg.: "19:00:00";
                    string runTime = "19:00:00";
                    // The run window is 19:00 up to 23:00 local time. In dev mode it widens to
                    // almost the whole day.
                    string runTimeEnd = "23:00:00";

                    if (ConfigurationManager.AppSettings["IsRelease"].ToString() == "0") //Dev mode
                    {
                        runTime = "00:00:01";
                        runTimeEnd = "23:59:59";
                    }
                    // Builds today's date plus the window time as text such as "2025-3-7 19:00:00"
                    // and parses it with Convert.ToDateTime under the current culture.
                    DateTime EnabledRunDateTime = Convert.ToDateTime(System.DateTime.Now.Date.Year.ToString() + "-" + System.DateTime.Now.Date.Month.ToString() + "-" + System.DateTime.Now.Date.Day.ToString() + " " + runTime);
                    DateTime EnabledRunDateTimeEnd = Convert.ToDateTime(System.DateTime.Now.Date.Year.ToString() + "-" + System.DateTime.Now.Date.Month.ToString() + "-" + System.DateTime.Now.Date.Day.ToString() + " " + runTimeEnd);
                    // The start is inclusive and the end exclusive. A pass that starts at 22:59
                    // still runs to completion, even past 23:00.
                    if (System.DateTime.Now >= EnabledRunDateTime && System.DateTime.Now < EnabledRunDateTimeEnd)
                    {
                        try
                        {
                            short earliest_year = 2009;
                            short latest_year = 2026;
                            // Integer division: 100 / (2026 - 2009) = 100 / 17 = 5. The loop
                            // visits 18 years, so progress climbs from 1 to 91 in steps of 5.
                            int progress_step = 100 / (latest_year - earliest_year);
                            // Years run newest first. Within each pass, a later school year's
                            // queue is handled before an earlier one's.
                            for (short this_start_year = latest_year; this_start_year >= earliest_year; this_start_year--)
                            {
                                if (SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(this_start_year, "", myConnection))
                                {
                                    // Builds the four-digit year code from two two-digit parts.
                                    // For example, 2024 gives "24" and 2025 % 100 = 25, so "2425".
                                    // 2099 would give "9900".
                                    string year = string.Format("{0:00}{1:00}", this_start_year % 100, (this_start_year + 1) % 100);

                                    //1. if years and buildings enabled for attendance
                                    if (Lic_Specs_thread_safe.IsRalvoBexEnabledClient(myConnection, year) == true && YearIsEnabledForRalvoBexAttendance(myConnection, year))
                                    {
                                        //2. Check for days that are missing trigger event(s)
                                        if (CheckForMissingTriggers("StudentSectionAttendance", year, myConnection) == true)
                                        {
                                            // Inserting new 'A' rows counts as work, which
                                            // shortens the next sleep to 2 seconds so the new rows
                                            // are sent soon.
                                            foundMoreWork = true;
                                        }
                                        if (CheckForMissingTriggers("StudentSchoolAttendance", year, myConnection) == true)
                                        {
                                            foundMoreWork = true;
                                        }
                                        //3. Check for a modified day
                                        if (CheckForModifiedAttendance("StudentSectionAttendance", year, myConnection) == true)
                                        {
                                            foundMoreWork = true;
                                        }
                                        if (CheckForModifiedAttendance("StudentSchoolAttendance", year, myConnection) == true)
                                        {
                                            foundMoreWork = true;
                                        }

                                        int dayNum;
                                        string attendance_date = "";
                                        string resourceType;
                                        int db_bldg_num;
                                        bool haveRow = false;

                                        // Both log tables are created fresh for each year, so the
                                        // error counts and emails for one year never include
                                        // another year's rows.
                                        DataTable dt_summary_Merged = IxteZa.Reporting.createRalvoBexErrorLogDT();
                                        DataTable dt_detail_Merged = IxteZa.Reporting.createRalvoBexErrorLogDT();

                                        // The days returned here decide whether a queued day can
                                        // be sent. NeedToReportAttendanceForADay checks the queued
                                        // DayNumber against this table.
                                        DataTable dt_days = GalmeNia.Common_thread_safe.LoadDays(year, myConnection);
                                        DataTable dt_allDescriptors = ralvobex_zenretix.LoadDescriptorsCache(year, myConnection);

                                        //4. Check for a day that needs attendance processed OR a day to retry
                                        if (NeedToReportAttendanceForADay(year, myConnection, out dayNum, out attendance_date, out resourceType, out db_bldg_num, out haveRow, ref dt_days))
                                        {
                                            string building_name = db_bldg_num.ToString();
                                            bool markAsProcessed = false;

                                            if (resourceType.Equals("StudentSchoolAttendance", StringComparison.OrdinalIgnoreCase))
                                            {
                                                // The school path records 'P' when the send had no
                                                // errors. Otherwise it records 'E' with the summary
                                                // message and emails the attendance error address.
                                                // An 'E' row drops out of the 'A' queue and is not
                                                // retried automatically.
                                                string message = SendSchoolAttendanceForADay_Alt(year, db_bldg_num, building_name, ref dt_allDescriptors, myConnection, dayNum, attendance_date, ref dt_summary_Merged, ref dt_detail_Merged, out markAsProcessed);
                                                if (markAsProcessed == true)
                                                {
                                                    MarkAttendanceDayAsReported(year, db_bldg_num, myConnection, "StudentSchoolAttendance", dayNum, "P", message);
                                                }
                                                else
                                                {
                                                    MarkAttendanceDayAsReported(year, db_bldg_num, myConnection, "StudentSchoolAttendance", dayNum, "E", message);
                                                    EmailErrorsToClient_Attendance(myConnection, year, attendance_date, ref dt_detail_Merged, ref dt_summary_Merged, resourceType);
                                                }
                                            }
                                            else if (resourceType.Equals("StudentSectionAttendance", StringComparison.OrdinalIgnoreCase))
                                            {
                                                string progressmsg = "";
                                                string message = SendSectionAttendanceForADay_Alt(year, db_bldg_num, building_name, ref dt_allDescriptors, myConnection, dayNum.ToString(), attendance_date, ref dt_summary_Merged, ref dt_detail_Merged, out markAsProcessed, ref progressmsg, ref progress);
                                                // Truncates long section messages to fit the comment
                                                // column. For example, a 70000-character message
                                                // keeps its first 65531 characters plus "...", which
                                                // is 65534 in total.
                                                if (message.Length > 65535)
                                                {
                                                    message = message.Substring(0, (65535 - 4)) + "...";
                                                }
                                                if (markAsProcessed == true)
                                                {
                                                    MarkAttendanceDayAsReported(year, db_bldg_num, myConnection, "StudentSectionAttendance", dayNum, "P", message);
                                                }
                                                else
                                                {
                                                    MarkAttendanceDayAsReported(year, db_bldg_num, myConnection, "StudentSectionAttendance", dayNum, "E", message);
                                                    EmailErrorsToClient_Attendance(myConnection, year, attendance_date, ref dt_detail_Merged, ref dt_summary_Merged, resourceType);
                                                }
                                            }

                                            // Any processed day, whether successful or failed,
                                            // sets foundMoreWork so the next pass starts after 2
                                            // seconds instead of 5 minutes.
                                            foundMoreWork = true;
                                        }
                                        else
                                        {
                                            // A queued row exists, but its day number is not among
                                            // the loaded days. It is marked 'P' with an
                                            // explanation. Otherwise the same newest 'A' row would
                                            // be picked first on every pass and hold up the older
                                            // days behind it.
                                            if (dayNum != 0 && haveRow)
                                            {
                                                MarkAttendanceDayAsReported(year, db_bldg_num, myConnection, resourceType, dayNum, "P", "Day number was not in the school calendar: Date " + attendance_date);
                                            }
                                        }
                                    }
                                }
                                // Progress advances for every year visited, including years with
                                // no data or no RalvoBex setup.
                                progress = progress + progress_step;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception ends the remaining years of this pass and is written
                            // to the database's exception log. The outer loop then sleeps and
                            // tries again.
                            Global.WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(myConnection.Database), string.Format("MESSAGE: {0}\r\nSOURCE: {1}\r\nTARGETSITE: {2}\r\nSTACKTRACE: {3}\r\n", ex.Message, ex.Source, ex.TargetSite, ex.StackTrace), myConnection.Database);
                        }
                        // Sleeps 2 seconds when work was found, so queued days are sent quickly,
                        // and 5 minutes otherwise.
                        ts = TimeSpan.FromMilliseconds(foundMoreWork ? 2000 : 5 * 60 * 1000);
                        result = @"Sleeping until " + DateTime.Now.Add(ts).ToString(@"f") + (foundMoreWork ? ". I Expect to find more work." : ". I Did not find any work recently.");
                    }
                    else
                    {
                        progress = 0;
                        ///excuting outside of Run Window
                        ts = EnabledRunDateTime.TimeOfDay - System.DateTime.Now.TimeOfDay;
                        if (ts.TotalMilliseconds < 0)
                        {
                            ts = ts.Add(TimeSpan.FromHours(24));
                            // Thread.Sleep(TimeSpan) accepts at most int.MaxValue milliseconds, so
                            // the value is clamped to that limit.
                            if (ts.TotalMilliseconds > int.MaxValue)
                            {
                                ts = TimeSpan.FromMilliseconds(int.MaxValue);
                            }
                            // A non-positive wait falls back to a 2.5-minute recheck so the thread
                            // never sleeps for zero or a negative time.
                            if (ts.TotalMilliseconds <= 0)
                            {
                                ts = TimeSpan.FromMilliseconds(150000); // 2.5 minutes
                            }
                        }
                        result = @"Sleeping until " + DateTime.Now.Add(ts).ToString(@"f") + @". Currently outside of Run Window: " + runTime + " - " + runTimeEnd + ")";
                    }
                }
                else
                {
                    progress = 0;
                    ts = TimeSpan.FromMilliseconds(150000); // 2.5 minutes
                    result = @"Sleeping until DB updates finish. Next check at" + DateTime.Now.Add(ts).ToString(@"f");
                }
                System.Threading.Thread.Sleep(ts);
            }
        }

        /// <summary>
        /// For each building of the year, finds calendar dates between the first and last school
        /// day that have no Bkg Process UPDATE event of this resource type in any status. It only
        /// does so while the building's matching RalvoBex_Building setting is 1. Each weekday found
        /// gets a new 'A' row. Dates after today are inserted too, but
        /// NeedToReportAttendanceForADay only selects dates up to today. The method returns true if
        /// at least one row was inserted.
        /// </summary>
        private static bool CheckForMissingTriggers(string resourceType, string yearXXYY, MySqlConnection myConnection)
        {
            bool foundWork = false;

            string sqlNightlyEventsTableName = "RalvoBex_Events";
            string sqlDayNamesTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            string sqlBuildingSettingsTableName = "building_settings";
            string sqlTableName_SchoolInfoDates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0);
            // Gives the spring calendar year, for example "2425" becomes "2025", which is the
            // value stored in YearAsOfSpring.
            string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);

            DataTable dt_buildings = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);
            for (short building_counter = 0; building_counter < dt_buildings.Rows.Count; building_counter++)
            {
                int db_bldg_num = Convert.ToInt32(dt_buildings.Rows[building_counter]["BuildingNumber"]);
                //Check for missing 'days'
                //1. get dates  for StudentSectionAttendance  or StudentSchoolAttendance that is missing ralvobex event for Date in yearXXYY
                string sql = @" SELECT d.DayDate " +
                @" FROM " + sqlDayNamesTableName + " d " +
                @" LEFT JOIN " + sqlNightlyEventsTableName + " ralvobex ON DATE(ralvobex.AttendanceDate) = d.DayDate " +
                @"  AND ralvobex.EventType='UPDATE'" +
                @"  AND ralvobex.ResourceType='" + resourceType + @"'" +
                @"  AND ralvobex.YearAsOfSpring=" + yearAsOfSpring +
                @"  AND ralvobex.BuildingNumber=" + db_bldg_num.ToString() +
                @"  AND ralvobex.UpdateUser='Bkg Process' " +
                @" JOIN " + sqlBuildingSettingsTableName + " bs ON bs.YearAsOfSpring = " + yearAsOfSpring +
                @"  AND bs.DbBuildingNumber =  " + db_bldg_num.ToString() +
                @"  AND bs.SettingName = 'RalvoBex_Building_" + resourceType + @"'" +
                @"  AND bs.Value = 1 " +
/* IMPORTANT. We don't create daily events during non-school weeks but do still report week ends. list school days here. */
                @" JOIN " + sqlTableName_SchoolInfoDates + " a1 ON d.DayNumber >= a1.FirstSchoolDayNumber AND d.DayNumber <= a1.LastSchoolDayNumber " +
                @" WHERE ralvobex.AutoSequenceID IS NULL " +
                @"  AND d.DayDate IS NOT NULL " +
                @" GROUP BY d.DayDate " +
                @" ORDER BY d.DayNumber;";
                // The event filters sit in the LEFT JOIN condition and WHERE keeps only unmatched
                // days, so a date with an event in any status ('A', 'P' or 'E') is not returned
                // again. GROUP BY DayDate returns each date once even if several admin rows
                // overlap.
                DataTable dt_missing_days = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
                for (short miss_day_counter = 0; miss_day_counter < dt_missing_days.Rows.Count; miss_day_counter++)
                {
                    // Weekend dates are skipped here rather than in SQL. DayOfWeek enum names do
                    // not depend on culture, so the string tests are stable.
                    if (Convert.ToDateTime(dt_missing_days.Rows[miss_day_counter]["DayDate"]).DayOfWeek.ToString() == "Saturday")
                        continue;
                    if (Convert.ToDateTime(dt_missing_days.Rows[miss_day_counter]["DayDate"]).DayOfWeek.ToString() == "Sunday")
                        continue;

                    // The DataRow value is rendered as text and converted to the MySQL datetime
                    // form that AttendanceDate stores, which MarkAttendanceDayAsReported later
                    // matches against.
                    string the_day_date = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(dt_missing_days.Rows[miss_day_counter]["DayDate"].ToString());

                    //2. add row(s) for updated date
                    sql = @"INSERT INTO " + sqlNightlyEventsTableName +
                    " SET EventType = 'UPDATE'" +
                    @",ResourceType = '" + resourceType + "'" +
                    @",AttendanceDate = '" + the_day_date + "'" +
                    @",YearAsOfSpring = " + yearAsOfSpring +
                    @",BuildingNumber = " + db_bldg_num.ToString() +
                    @",Status = 'A'" +
                    @",UpdateUser = 'Bkg Process'" +
                    @",UpdateDate = NOW();";
                    // Each insert runs as its own call, so a failure partway leaves the earlier
                    // days queued. On the next pass those days are excluded by the LEFT JOIN and
                    // only the missing ones are inserted.
                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sql, myConnection);
                    foundWork = true;
                }
            } //loop buildings
            return foundWork;
        }// CheckForMissingTriggers()

        /// <summary>
        /// Puts reported days back in the queue when attendance changed after they were reported.
        /// For each building it reads the 'P' events with their UpdateDate, the time
        /// MarkAttendanceDayAsReported stamped. It then reads the latest UpdateDate per date from
        /// period attendance (section) or from Attendance_View joined to this building's students
        /// (school). Any reported date with a later change goes back to 'A'. 'E' rows are not
        /// considered here.
        /// </summary>
        private static bool CheckForModifiedAttendance(string resourceType, string yearXXYY, MySqlConnection myConnection)
        {
            bool foundWork = false;

            string sqlNightlyEventsTableName = "RalvoBex_Events";
            string sqlStudentsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
            string sqlDayNamesTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);

            string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);

            DataTable dt_buildings = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);
            for (short building_counter = 0; building_counter < dt_buildings.Rows.Count; building_counter++)
            {
                int db_bldg_num = Convert.ToInt32(dt_buildings.Rows[building_counter]["BuildingNumber"]);
                //2. Get all dates, sorted ascending  where there exists
                //      a. one or more ralvobex events with Status = 'P' for resource of StudentSectionAttendance (or StudentSchoolAttendance) 
                string sql = @" SELECT DATE_FORMAT(ralvobex.AttendanceDate,'%Y%m%d') AS DateToReport " +
                @" , ralvobex.UpdateDate AS LastReportedTime " +
                @" FROM " + sqlNightlyEventsTableName + " ralvobex " +
                @" WHERE ralvobex.EventType='UPDATE'" +
                @" AND ralvobex.ResourceType='" + resourceType + @"'" +
                @" AND ralvobex.YearAsOfSpring=" + yearAsOfSpring +
                @" AND ralvobex.BuildingNumber=" + db_bldg_num.ToString() +
                @" AND ralvobex.UpdateUser='Bkg Process' " +
                @" AND ralvobex.Status = 'P'" +
                @" ORDER BY DateToReport;";
                // The rows come out in yyyyMMdd order. That text form is the key used for matching
                // dates against the changed-days table below.
                DataTable dt_days_reported = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
                if (dt_days_reported.Rows.Count > 0)
                {
                    DataTable dt_days_changed = null;
                    {
                        //      b. and dates in the attendance table that is for the same date(s) as found for the events, with a corresponding 
                        //      c. MaxUpdateDate (of the table that gets data seeded to it from /GrabPrevDayStoreHistory.aspx) > ralvobex event's updateDate
                        //if StudentSectionAttendance
                        if (resourceType == "StudentSectionAttendance")
                        {
                            // Period attendance is kept in a separate table per building, so no
                            // student join is needed. School attendance uses a year-wide view and
                            // is limited to the building through Students.
                            string sqlPeriodAttendanceTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("PeriodAttendance", yearXXYY, db_bldg_num);

                            sql = @" SELECT DATE_FORMAT(d.DayDate, '%Y%m%d') AS DateToReport " +
                            @" , MAX(p.UpdateDate) AS LastChangedDate " +
                            @" FROM " + sqlPeriodAttendanceTableName + " p " +
                            @" JOIN " + sqlDayNamesTableName + " d ON d.DayNumber = p.DayNum " +
                            @" WHERE d.DayDate IS NOT NULL " +
                            @" GROUP BY d.DayDate " +
                            @" ORDER BY d.DayDate;";
                            dt_days_changed = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
                        }
                        //if StudentSchoolAttendance
                        else if (resourceType == "StudentSchoolAttendance")
                        {
                            string sqlAttendanceViewTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);

                            sql = @" SELECT DATE_FORMAT(d.DayDate, '%Y%m%d') AS DateToReport " +
                            @" , MAX(a.UpdateDate) AS LastChangedDate " +
                            @" FROM " + sqlAttendanceViewTableName + " a " +
                            @" JOIN " + sqlStudentsTableName + " s ON s.StuRefNum = a.StuRefNum AND s.DbBuildingNumber = " + db_bldg_num.ToString() +
                            @" JOIN " + sqlDayNamesTableName + " d ON d.DayNumber = a.DayNumber " +
                            @" WHERE d.DayDate IS NOT NULL " +
                            @" GROUP BY d.DayDate " +
                            @" ORDER BY d.DayDate;";
                            dt_days_changed = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
                        }
                        // Any resource type other than the two named leaves dt_days_changed null,
                        // so no rows are reset for it.
                        if (dt_days_changed != null && dt_days_changed.Rows.Count > 0)
                        {
                            for (short reported_counter = 0; reported_counter < dt_days_reported.Rows.Count; reported_counter++)
                            {
                                string date_to_report = dt_days_reported.Rows[reported_counter]["DateToReport"].ToString();
                                DateTime last_reported_time = Convert.ToDateTime(dt_days_reported.Rows[reported_counter]["LastReportedTime"]);
                                // DataTable.Select with a text filter. For example, "DateToReport
                                // = '20250307'" returns the changed-day row for that date. A
                                // reported date with no attendance rows is skipped.
                                DataRow[] days = dt_days_changed.Select("DateToReport = '" + date_to_report + "'");
                                if (days.Length == 0)
                                    continue;
                                // Defaults to the reported time so that the strict greater-than
                                // test below fails. A zero-date value is therefore treated as "no
                                // change".
                                DateTime LastChangedDate = last_reported_time;
                                if (days[0]["LastChangedDate"].ToString() != "0000-00-00 00:00:00")
                                {
                                    LastChangedDate = Convert.ToDateTime(days[0]["LastChangedDate"]);
                                }

                                //      c. MaxUpdateDate (of the table that gets data seeded to it from /GrabPrevDayStoreHistory.aspx) > ralvobex event's updateDate
                                if (LastChangedDate.CompareTo(last_reported_time) > 0)
                                {
                                    //3. If there are ANY cases in step 2, set the found status for each event by changing 'P' to 'A', where there is another event row that has changed attendance, for each resource type.
                                    sql = @"UPDATE " + sqlNightlyEventsTableName +
                                    @" SET Status='A'" +
                                    @" WHERE EventType='UPDATE'" +
                                    @" AND ResourceType='" + resourceType + @"'" +
                                    @" AND YearAsOfSpring=" + yearAsOfSpring +
                                    @" AND BuildingNumber=" + db_bldg_num.ToString() +
                                    @" AND UpdateUser='Bkg Process' " +
                                    @" AND Status='P' " +
                                    @" AND DATE_FORMAT(AttendanceDate,'%Y%m%d')='" + date_to_report + @"' ;";
                                    SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sql, myConnection);
                                    foundWork = true;
                                }//c
                            }
                        } //b
                    }
                }//a
            }
            return foundWork;
        }

        /// <summary>
        /// Int overload that the worker calls. It maps the day number to its date through DayNames,
        /// strips foreign characters from the comment and then escapes it. It changes only this
        /// building's 'A' rows for the resource type and date, setting the new status and comment
        /// and stamping UpdateDate with NOW().
        /// </summary>
        private static void MarkAttendanceDayAsReported(string yearXXYY, int db_bldg_num, MySqlConnection myConnection, string resourceType, int dayNum, string status, string comment)
        {
            string DAYNAMES = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            GalmeNia.Common_thread_safe.LoadDaysAll(yearXXYY, myConnection);
            DataTable dt_days = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT d.DayNumber , DATE_FORMAT(d.DayDate, '%m/%d/%Y') AS DayDate , CAST(CONCAT(Month(d.DayDate), '/', Day(d.DayDate), '/', Year(d.DayDate)) AS CHAR) AS DayDateString , CAST(CONCAT(Year(d.DayDate), '/', Month(d.DayDate), '/', Day(d.DayDate)) AS CHAR) AS DayDateString_YYYYsMMsDD , DATE_FORMAT(d.DayDate, '%Y%m%d') AS DayDateMARSS , DATE(DayDate) AS DayDateSort FROM " + DAYNAMES + " d;", myConnection);
            string dayDate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(GetDateFromDayNumber(dayNum.ToString(), dt_days));

            string sqlTableName = "RalvoBex_Events";
            string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);

            comment = GalmeNia.Common_thread_safe.StripForeignChars(comment);

            string sql = "UPDATE " + sqlTableName + " SET Status='" + status + "' ,CommentWhenProcessed='" + MySqlHelper.EscapeString(comment ?? "") + "' ,UpdateDate=NOW() WHERE EventType='UPDATE' AND ResourceType='" + resourceType + "' AND YearAsOfSpring=" + yearAsOfSpring + " AND BuildingNumber=" + db_bldg_num.ToString() + " AND UpdateUser='Bkg Process' AND Status='A' AND AttendanceDate='" + dayDate + "' ;";
            SolviVex.DataAccess_thread_safe.RunNonQueryTransaction(sql, myConnection);
        }

        /// <summary>
        /// Returns true when at least one building in the spring year has either attendance setting
        /// equal to 1. Building-level filtering happens later in the trigger and selection queries.
        /// </summary>
        private static bool YearIsEnabledForRalvoBexAttendance(MySqlConnection myConnection, string yearXXYY)
        {
            string sqlBuildingTableName = "building_settings";
            string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);
            DataTable dtEnabledBuildings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"SELECT bs.DbBuildingNumber 
                        FROM " + sqlBuildingTableName + @" bs
                        WHERE bs.YearAsOfSpring = " + yearAsOfSpring + @"
                        AND bs.SettingName IN ('RalvoBex_Building_StudentSectionAttendance','RalvoBex_Building_StudentSchoolAttendance') 
                        AND bs.Value = 1;", myConnection);
            return (dtEnabledBuildings.Rows.Count > 0);
        }

        /// <summary>
        /// Chooses the next queued day for the year. It takes the newest 'A' school-attendance row
        /// dated up to today in an enabled building. Only when there is none does it take the
        /// newest 'A' section-attendance row. All outputs default to 0 or empty. haveRow says
        /// whether a row was found, and the return value is true only when that row's day number
        /// also exists in dt_days.
        /// </summary>
        private static bool NeedToReportAttendanceForADay(string yearXXYY, MySqlConnection myConnection, out int dayNum, out string attendance_date, out string resourceType, out int db_bldg_num, out bool haveRow, ref DataTable dt_days)
        {
            bool can_process = false;
            haveRow = false;
            dayNum = 0;
            resourceType = "";
            db_bldg_num = 0;
            attendance_date = "";
            string sqlNightlyEventsTableName = "RalvoBex_Events";
            string sqlTableDayNames = SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
            string sqlBuildingSettingsTableName = "building_settings";
            string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);

            // Joining building_settings drops 'A' rows for buildings whose setting was later
            // turned off. Those rows stay queued but are never picked while the setting is off.
            DataTable dt_days_to_process_with_day_number = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"SELECT d.DayNumber, ralvobex.ResourceType, ralvobex.BuildingNumber, ralvobex.AttendanceDate 
                    FROM " + sqlNightlyEventsTableName + @" ralvobex
                    JOIN " + sqlTableDayNames + @" d ON d.DayDate = DATE(ralvobex.AttendanceDate)
                    JOIN " + sqlBuildingSettingsTableName + @" bs ON bs.YearAsOfSpring = ralvobex.YearAsOfSpring
                        AND bs.DbBuildingNumber = ralvobex.BuildingNumber
                        AND bs.SettingName = 'RalvoBex_Building_StudentSchoolAttendance'
                        AND bs.Value = 1
                    WHERE ralvobex.EventType='UPDATE'
                    AND ralvobex.ResourceType='StudentSchoolAttendance'
                    AND ralvobex.YearAsOfSpring=" + yearAsOfSpring + @"
                    AND ralvobex.UpdateUser='Bkg Process'
                    AND ralvobex.Status='A'
                    AND DATE(d.DayDate) <= DATE(NOW())
                    ORDER BY ralvobex.AttendanceDate DESC
                    LIMIT 1;", myConnection);
            if (dt_days_to_process_with_day_number.Rows.Count > 0)
            {
                dayNum = Convert.ToInt32(dt_days_to_process_with_day_number.Rows[0]["DayNumber"]);
                // DataTable.Select on the numeric column, for example "DayNumber = 12". Any match
                // allows the send.
                can_process = dt_days.Select("DayNumber = " + dayNum.ToString()).Length > 0;
                haveRow = true;
                // AttendanceDate is read through DataRow.ToString, so its text form follows the
                // current culture. It is used in the email body and the fallback comment.
                attendance_date = dt_days_to_process_with_day_number.Rows[0]["AttendanceDate"].ToString();
                resourceType = dt_days_to_process_with_day_number.Rows[0]["ResourceType"].ToString();
                db_bldg_num = Convert.ToInt32(dt_days_to_process_with_day_number.Rows[0]["BuildingNumber"]);
            }
            else
            {
                DataTable dt_days_to_process_with_day_number2 = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(@"SELECT d.DayNumber, ralvobex.ResourceType, ralvobex.BuildingNumber, ralvobex.AttendanceDate 
                    FROM " + sqlNightlyEventsTableName + @" ralvobex
                    JOIN " + sqlTableDayNames + @" d ON d.DayDate = DATE(ralvobex.AttendanceDate)
                    JOIN " + sqlBuildingSettingsTableName + @" bs ON bs.YearAsOfSpring = ralvobex.YearAsOfSpring
                        AND bs.DbBuildingNumber = ralvobex.BuildingNumber
                        AND bs.SettingName = 'RalvoBex_Building_StudentSectionAttendance'
                        AND bs.Value = 1
                    WHERE ralvobex.EventType='UPDATE'
                    AND ralvobex.ResourceType='StudentSectionAttendance'
                    AND ralvobex.YearAsOfSpring=" + yearAsOfSpring + @"
                    AND ralvobex.UpdateUser='Bkg Process'
                    AND ralvobex.Status='A'
                    AND DATE(d.DayDate) <= DATE(NOW())
                    ORDER BY ralvobex.AttendanceDate DESC
                    LIMIT 1;", myConnection);
                // Reached only when no school-attendance day is waiting. Section days are
                // therefore sent only after every eligible school day for the year has been
                // handled.
                if (dt_days_to_process_with_day_number2.Rows.Count > 0)
                {
                    dayNum = Convert.ToInt32(dt_days_to_process_with_day_number2.Rows[0]["DayNumber"]);
                    can_process = dt_days.Select("DayNumber = " + dayNum.ToString()).Length > 0;
                    haveRow = true;
                    attendance_date = dt_days_to_process_with_day_number2.Rows[0]["AttendanceDate"].ToString();
                    resourceType = dt_days_to_process_with_day_number2.Rows[0]["ResourceType"].ToString();
                    db_bldg_num = Convert.ToInt32(dt_days_to_process_with_day_number2.Rows[0]["BuildingNumber"]);
                }
            }
            return can_process;
        }

        public class ralvobex_response_message
        {
            public string Message { get; set; }
        }

        /// <summary>
        /// Passes straight through to ProcessStudentSchoolAttendance. building_name is not
        /// forwarded.
        /// </summary>
        private static string SendSchoolAttendanceForADay_Alt(string yearXXYY, int db_building_number, string building_name, ref System.Data.DataTable dt_allDescriptors, MySqlConnection myConnection, int dayNum, string attendance_date, ref DataTable dt_summary, ref DataTable dt_detail, out bool markAsProcessed)
        {
            string returnMessage = ProcessStudentSchoolAttendance(myConnection, yearXXYY, db_building_number, dayNum, ref dt_allDescriptors, attendance_date, ref dt_summary, ref dt_detail, out markAsProcessed);
            return returnMessage;
        }

        /// <summary>
        /// Emails the notification address for the resource type when a nightly send fails. It
        /// reads the VendorID 5 integration row whether or not it is enabled, picks an address
        /// column by resourceType, and uses that same address as sender, reply-to and recipient.
        /// Nothing is sent when no row exists or the address fails validation. A failed send is
        /// logged, not thrown. The building number is fixed at 0, so mail settings come from
        /// building 0's SysInfo_AdminInfo table.
        /// </summary>
        private static void EmailErrorsToClient_Attendance(MySqlConnection myConnection, string yearXXYY, string attendance_date, ref DataTable dt_details, ref DataTable dt_summary, string resourceType)
        {
            int dbBldgNum = 0;
            string IntegrationsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
            string SysInfoTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, dbBldgNum);
            DataTable dt_settings = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsRealTimeEnabled, RealTimeErrorNotificationEmail, RealTimeStudentErrorNotificationEmail, RealTimeParentErrorNotificationEmail, RealTimeStaffErrorNotificationEmail, RealTimeCourseErrorNotificationEmail, RealTimeDisciplineErrorNotificationEmail, RealTimeAttendanceErrorNotificationEmail, IsSpecialEdEnabled, ApiUrl, OauthUrl, ClientKey, ClientSecret, IFNULL(Profile, 'NotSet') AS Profile FROM " + IntegrationsTableName + " WHERE VendorID=" + 5.ToString() + ";", myConnection);

            string RealTimeErrorNotificationEmail = "";
            if (dt_settings.Rows.Count > 0)
            {
                // Within this worker only StudentSectionAttendance and StudentSchoolAttendance are
                // passed, so the attendance address column is the one used here.
                switch (resourceType)
                {
                    case "Course":
                    case "Calendar":
                    case "CourseSection":
                    case "CourseExtra":
                    case "StudentSectionAssociation":
                    case "StudentSectionAssociationAll":
                        RealTimeErrorNotificationEmail = dt_settings.Rows[0]["RealTimeCourseErrorNotificationEmail"].ToString();
                        break;
                    case "Parent":
                    case "StudentParentAssociation":
                        RealTimeErrorNotificationEmail = dt_settings.Rows[0]["RealTimeParentErrorNotificationEmail"].ToString();
                        break;
                    case "Staff":
                        RealTimeErrorNotificationEmail = dt_settings.Rows[0]["RealTimeParentErrorNotificationEmail"].ToString();
                        break;
                    case "SEOA":
                    case "Student":
                    case "SPA":
                    case "SSA":
                    case "SSEPA":
                    case "SSEPA207":
                    case "StudentEdOrgAssociation":
                    case "StudentAcademicRecordOld":
                    case "StudentAcademicRecord":
                    case "StudentEducationOrganizationAssociation":
                    case "StudentExpanded":
                    case "StudentSchoolAssociation":
                    case "StudentsExpanded":
                    case "StudentSchoolAssociationWiscExt":
                        RealTimeErrorNotificationEmail = dt_settings.Rows[0]["RealTimeStudentErrorNotificationEmail"].ToString();
                        break;
                    case "StudentSectionAttendance":
                    case "StudentSchoolAttendance":
                        RealTimeErrorNotificationEmail = dt_settings.Rows[0]["RealTimeAttendanceErrorNotificationEmail"].ToString();
                        break;
                    default:
                        RealTimeErrorNotificationEmail = dt_settings.Rows[0]["RealTimeErrorNotificationEmail"].ToString();
                        break;
                }
                bool isActive = Convert.ToBoolean(dt_settings.Rows[0]["IsEnabled"]);
                bool isRealTimeActive = Convert.ToBoolean(dt_settings.Rows[0]["IsRealTimeEnabled"]);
            }
            string Email_From = RealTimeErrorNotificationEmail;
            string Email_Reply = RealTimeErrorNotificationEmail;
            string error = "";
            // An empty or invalid address skips the email silently. The failed day is still
            // recorded as 'E' by the caller.
            if (GalmeNia.Common_thread_safe.IsValidEmailAddress(RealTimeErrorNotificationEmail) == true)
            {
                bool ishtml = true;
                System.Net.Mail.MailMessage mail = new System.Net.Mail.MailMessage();
                // The body is HTML with <br> separators. It includes the attendance date but none
                // of the error rows.
                string body = "RalvoBex Nightly Attendance " + resourceType + " error(s):";
                body += "<br>";
                body += "Suggested fix is to use Nebraska - ADVISER - Start Year and submit all items in the General tab from top to bottom, making sure to fix all errors for any one button before proceeding to the next.";
                body += "<br>";
                body += "If you are unable to fix errors you see here, contact zenretix technical support for assistance.";
                body += "<br>";
                body += "Once you have been able to submit all of that data error free, then you may use Nebraska - ADVISER - Update Attendance for date: " + attendance_date;
                body += "<br>";
                mail.To.Add(RealTimeErrorNotificationEmail);
                mail.From = new System.Net.Mail.MailAddress(Email_From);
                mail.ReplyToList.Add(Email_Reply);
                mail.Subject = "RalvoBex Nightly Attendance " + resourceType + " Errors";
                mail.Body = body;
                mail.IsBodyHtml = ishtml;
                mail.Priority = System.Net.Mail.MailPriority.Normal;
                // SendEmailByBuildingYear reports failure through its return value and the error
                // text. Only a generic line is written to the exception log.
                if (!GalmeNia.Common_thread_safe.SendEmailByBuildingYear(mail, SysInfoTableName, yearXXYY, dbBldgNum, myConnection, ref error))
                {
                    Global.WriteToErrorLogFileNoSession(SqlGenericFunctions_thread_safe.BuildExceptionLogPath(myConnection.Database), "An email for an RalvoBex Nightly Attendance Submission failed.", myConnection.Database);
                }
            }
        }

        #endregion MainWorker

        #region Section Attendance

        /// <summary>
        /// Passes straight through to ProcessStudentSectionAttendance, forwarding the progress
        /// references. building_name is not forwarded.
        /// </summary>
        private static string SendSectionAttendanceForADay_Alt(string yearXXYY, int db_building_number, string building_name, ref System.Data.DataTable dt_AllDescriptors, MySqlConnection myConnection, string dayNum, string attendance_date, ref DataTable dt_summary, ref DataTable dt_detail, out bool markAsProcessed, ref string progressmsg, ref int progress2)
        {
            string returnMessage = ProcessStudentSectionAttendance(myConnection, yearXXYY, db_building_number, ref dt_AllDescriptors, dayNum, attendance_date, ref dt_summary, ref dt_detail, out markAsProcessed, ref progressmsg, ref progress2);
            return returnMessage;
        }

        #endregion
    }
}
