/*
 * Sends one school building's setup resources from MySQL tables to a RalvoBex API through the
 * MelbeLix SDK: calendars, class periods, cohorts, grading periods and locations. Each method
 * queries its source rows, builds an SDK model with an empty-GUID id, and posts it with a
 * WithHttpInfo call. An ApiException is turned into a status code and message. Each attempt
 * becomes a row in the caller's dt_detail table, which is handed to Reporting together with timing
 * and retry values read from the response headers. dt_detail, and in two methods
 * dt_AllDescriptors, are shared with the caller by ref and accumulate across calls.
 */
using System;
using System.Collections.Generic;
using System.Data;

using MySql.Data.MySqlClient;
using SolviVex;
using GalmeNia;
using Ionic.Zip;
using System.Linq;
using System.Dynamic;
using System.Net.Http;
using Hangfire;
using System.Diagnostics;
using IxteZa;
using RestSharp;
using System.Net.Http.Headers;
using static System.Net.Mime.MediaTypeNames;

/// <summary>
/// Holds only static methods and no fields, so nothing carries between calls except the tables
/// passed in by ref; it derives from ralvobex_zenretix, whose GetDescriptorURLandValue resolves
/// descriptor codes.
/// </summary>
public class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// Posts one RalvoBex calendar for each grade level that has reportable students in the building,
    /// and logs each attempt into dt_detail. Descriptor lookups go through dt_AllDescriptors, which
    /// is passed by ref to GetDescriptorURLandValue.
    /// </summary>
    public static void SendOneBuildingCalendars(MySqlConnection myConnection, ref DataTable? dt_AllDescriptors, int BuildingNumber, int DbBuildingNumber, string calendar_code_suffix, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable? dt_detail, ref string progressmsg, ref int progress2)
    {
        Stopwatch zenretixTimer = Stopwatch.StartNew();
        string table_Grade_definitions = "static_marssgradelevels";
        DataTable dt_gradebuildings =
DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + table_Grade_definitions + ";", myConnection);
        // Takes the last two characters of the four-character year code as the ending year, e.g.
        // "2324" gives "2024" and so 2024.
        int yyyyID = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        string table_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        MelbeLix.Sdk.Api.Resources.CalendarsApi whirlApi = new(clientConfigV7);
        var schoolId = Common_thread_safe.GetSchoolId(BuildingNumber.ToString(), myConnection, yearXXYY);
        MelbeLix.Sdk.Models.Resources.RalvoBexSchoolReference schoolReference = new(schoolId);
        var schoolYearTypeReference = new MelbeLix.Sdk.Models.Resources.RalvoBexSchoolYearTypeReference(yyyyID);
        string s = progressmsg; progressmsg = s + " - SendOneBuildingCalendars"; progress2 = 0;
        Dictionary<string, string> responseHeaders = new();
        string elapsedMilliseconds = "";
        string retriesInvoked = "";
        string statusCodes = "";
        string allStatusCodes = "";
        int totalElapsedMilliseconds = 0;
        int totalRetries = 0;
        // Walks the grade-definition rows and posts a calendar only for a grade that has at least
        // one matching student row.
        for (int ijk = 0; ijk < dt_gradebuildings.Rows.Count - 1; ijk++)
        {
            // Percentage of grade rows reached, rounded down, e.g. the first of 15 rows gives
            // floor(1/15*100) = 6.
            progress2 = (int)Math.Floor(Convert.ToDouble(ijk + 1) / Convert.ToDouble(dt_gradebuildings.Rows.Count) * 100);
            string gradeLabel = dt_gradebuildings.Rows[ijk]["MarssGradeDescription"].ToString();
            if (!string.IsNullOrEmpty(calendar_code_suffix)) { gradeLabel = gradeLabel + " " + calendar_code_suffix; }
            int marssGradeType = Convert.ToInt32(dt_gradebuildings.Rows[ijk]["MarssGradeType"]);
            // The grade type is offset by 6 from the student Grade column, e.g. type 7 matches
            // Grade 1 and type 18 matches Grade 12.
            int grade_recode_to_real_value = marssGradeType - 6;
            string markGradeDescriptor = dt_gradebuildings.Rows[ijk]["MarssGradeDescriptor"].ToString();

            // This query does not depend on the current grade row. It lists each distinct Grade
            // and KindergartenGroup pair of state-reported students in the building, excluding
            // Grade 98, and the per-grade match is then done in memory.
            string get_gradelevel = "SELECT s.Grade, s.KindergartenGroup "
                                           + " FROM " + table_students + " s "
                                           + " WHERE s.DbBuildingNumber = " + DbBuildingNumber + " AND s.BuildingNumber = " + BuildingNumber
                                           + " AND s.IsIncludeInStateReporting = 1 "
                                           + " AND s.Grade <> 98 "
                                           + " GROUP BY s.Grade, s.KindergartenGroup;";
            DataTable dt_students = DataAccess_thread_safe.RunSqlQuerywithDataTable(get_gradelevel, myConnection);
            // Grades above zero match on the recoded value, while kindergarten rows (Grade 0)
            // match when their KindergartenGroup equals the grade type itself, without the offset
            // of 6.
            string filter_grade = "Grade > 0 AND Grade = " + grade_recode_to_real_value;
            string filter_kindergarten = "Grade = 0 AND KindergartenGroup = " + marssGradeType;
            // DataTable.Select applies the combined filter to the in-memory rows, e.g. type 7
            // yields "Grade > 0 AND Grade = 1 OR Grade = 0 AND KindergartenGroup = 7".
            DataRow[] foundRows = dt_students.Select(filter_grade + " OR " + filter_kindergarten);
            if (foundRows.Length > 0)
            {
                // The calendar uses the grade label, plus the suffix when one was given, as its
                // code, and the "Student Specific" calendar type descriptor. The descriptor is
                // looked up anew for each grade that has students.
                MelbeLix.Sdk.Models.Resources.RalvoBexCalendar
                whirlCalendar = new(Guid.Empty.ToString(),
                        gradeLabel,
                        schoolReference,
                        schoolYearTypeReference,
                        ralvobex_zenretix.GetDescriptorURLandValue("CalendarTypeDescriptor", "Student Specific", System.DateTime.Now, ref dt_AllDescriptors, ref dt_detail));
                int StatusCode = 0;
                string wer = "";
                try
                { //THE CREATION HERE
                    // Only MelbeLix ApiException is caught below, so any other exception from the
                    // post leaves the method before a log row is written.
                    var response = whirlApi.PostCalendarWithHttpInfo(whirlCalendar);
                    StatusCode = response.StatusCode;
                    responseHeaders = response.Headers;
                    // The three header values are logged as strings. When a key is missing,
                    // TryGetValue sets the out variable to null.
                    responseHeaders?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
                    responseHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);
                    responseHeaders?.TryGetValue("HttpStatusCodes", out statusCodes);
                    // int.Parse needs both headers to be present and to hold integers; a null or
                    // non-numeric value throws an exception that the ApiException handler does not
                    // catch.
                    totalElapsedMilliseconds += int.Parse(elapsedMilliseconds);
                    totalRetries += int.Parse(retriesInvoked);
                    allStatusCodes += statusCodes;
                }

                catch (MelbeLix.Sdk.Client.ApiException ex5)
                {
                    // A failed post keeps the API's error code and message, so the logged row
                    // shows that code and the message text in place of a success status.
                    StatusCode = ex5.ErrorCode;
                    wer = ex5.Message;
                }
                // One log row is written per grade that was posted, whether the post succeeded or
                // failed.
                DataRow dr = dt_detail.NewRow();
                dr["ERROR_STU"] = "Calendar: School ID: " + schoolId + "  Grade/CalendarCode: " + gradeLabel;
                dr["ERROR"] = "    HTTP code: " + StatusCode + " " + wer;
                dr["ERROR_CODE"] = StatusCode.ToString();
                // The serialized calendar is logged even when the post failed, so the exact
                // payload can be compared with the error.
                dr["JSON_SENT"] = whirlCalendar.ToJson();
                dr["API_RunDuration"] = elapsedMilliseconds;
                dr["RetriesInvoked"] = retriesInvoked;
                dr["HttpStatusCodes"] = statusCodes;
                dr["ZENRETIX_RunDuration"] = zenretixTimer.ElapsedMilliseconds.ToString();
                // Restarting here makes ZENRETIX_RunDuration the local time since the previous
                // logged row. The first row also includes the setup queries.
                zenretixTimer.Restart();
                // Rows for this resource go to Reporting under the Calendars type with the action
                // "post".
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(
                dr, Reporting.RalvoBexResourceTypes.Calendars, "post", ref dt_detail);
            } //if grade found
        }

    } //SendOneBuildingCalendars

    /// <summary>
    /// Posts class periods numbered from 0 up to the building's SchoolPeriods value, each named by
    /// its number. It first logs one advisory row with the count, then one row per attempt.
    /// </summary>
    public static void SendOneBuildingClassPeriods(MySqlConnection myConnection, int bldgNum, int dbBldgNum, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable? dt_detail)
    {
        // The advisory row logged before the loop carries the time spent on the setup calls and
        // the period-count query.
        Stopwatch zenretixTimer = Stopwatch.StartNew();
        Common_thread_safe.LoadDays(yearXXYY, myConnection);
        int yyyyID = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        int schoolId = Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);
        MelbeLix.Sdk.Models.Resources.RalvoBexSchoolReference schoolReference = new(schoolId);
        string table_adminInfo = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, dbBldgNum);
        string query_to_get_num_Periods = "SELECT  SchoolPeriods FROM " + table_adminInfo + ";";
        // Only the first row of the admin-info table is read; an empty table makes Rows[0] throw
        // before anything is posted.
        int max_periods = Convert.ToInt16(DataAccess_thread_safe.RunSqlQuerywithDataTable(query_to_get_num_Periods, myConnection).Rows[0]["SchoolPeriods"]);

        MelbeLix.Sdk.Api.Resources.ClassPeriodsApi whirlApi = new(clientConfigV7);
        // This advisory row has the fixed code "001" and the action "Send". Reporting receives it
        // before any post, unlike the per-period rows.
        DataRow dr = dt_detail.NewRow();
        Dictionary<string, string> responseHeaders = new();
        string elapsedMilliseconds = "";
        string retriesInvoked = "";
        string statusCodes = "";
        dr["ERROR_CODE"] = "001";
        // The count reported is SchoolPeriods + 1 because the loop below includes both 0 and the
        // maximum.
        dr["ERROR"] = "ADVISER SendOneBuildingClassPeriods found " + (max_periods + 1).ToString() + " for school_id " + schoolId.ToString() + " to send";
        dr["ZENRETIX_RunDuration"] = zenretixTimer.ElapsedMilliseconds.ToString();
        zenretixTimer.Restart();
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(
        dr, Reporting.RalvoBexResourceTypes.ClassPeriods, "Send", ref dt_detail);

        // For example, SchoolPeriods = 7 posts the periods "0" through "7", which is eight posts.
        for (int iper = 0; iper <= max_periods; iper++)
        {
            // Resetting the header strings means a failed post logs empty timing values instead of
            // those from the previous period.
            responseHeaders.Clear();
            elapsedMilliseconds = "";
            retriesInvoked = "";
            statusCodes = "";

            // The period name is just the loop number as text, so the same names are sent for
            // every building and are told apart by the school reference.
            string period_name = iper.ToString();
            MelbeLix.Sdk.Models.Resources.RalvoBexClassPeriod classPeriod = new(Guid.Empty.ToString(),
                period_name, schoolReference);
            int StatusCode = 0;
            string wer = "";
            try
            {
                var response = whirlApi.PostClassPeriodWithHttpInfo(classPeriod);
                StatusCode = response.StatusCode;
                responseHeaders = response.Headers;
                responseHeaders?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
                responseHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);
                responseHeaders?.TryGetValue("HttpStatusCodes", out statusCodes);

            }
            catch (MelbeLix.Sdk.Client.ApiException ex5)
            {
                StatusCode = ex5.ErrorCode;
                wer = ex5.Message;
            }
            // These rows record no JSON_SENT, and their ERROR text is the status code followed by
            // the message.
            dr = dt_detail.NewRow();
            dr["ERROR_STU"] = "Period: " + period_name + "  Building: " + bldgNum;
            dr["ERROR"] = StatusCode + " " + wer;
            dr["ERROR_CODE"] = StatusCode.ToString();
            dr["API_RunDuration"] = elapsedMilliseconds;
            dr["RetriesInvoked"] = retriesInvoked;
            dr["HttpStatusCodes"] = statusCodes;
            dr["ZENRETIX_RunDuration"] = zenretixTimer.ElapsedMilliseconds.ToString();
            zenretixTimer.Restart();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(
            dr, Reporting.RalvoBexResourceTypes.ClassPeriods, "post", ref dt_detail);
        }
    }

    /// <summary>
    /// Posts each active, state-reportable activity for the starting school year as an RalvoBex cohort
    /// owned by the LEA. It logs one row per cohort, or a single row when there are none.
    /// </summary>
    public static void SendOneBuildingCohorts(MySqlConnection myConnection, int DbBuildingNumber, string yearXXYY, string login_user, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable? dt_detail)
    {
        Stopwatch zenretixTimer = Stopwatch.StartNew();
        // fullYear is the starting year of the code, e.g. "2324" gives "2023". It filters the
        // year-specific activity rows, while yyyyID gives 2024.
        var fullYear = "20" + yearXXYY.Substring(0, 2).ToString();
        int yyyyID = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        string table_Definitons = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", DbBuildingNumber);
        string table_YearSpecificDefs = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_YearSpecificDefs", DbBuildingNumber);
        // The WHERE conditions test columns of the joined year-specific table, so only activities
        // with a matching year row that is active and state-reportable are returned.
        string getCohorts = "SELECT a.AutoSequenceID , a.ActivityCode , a.ActivityName , ays.Advisor " +
            " FROM " + table_Definitons + " a " +
            " LEFT JOIN " + table_YearSpecificDefs + " ays " +
            " ON a.AutoSequenceID = ays.ActivityCodeSequenceID " +
            " AND ays.SchoolYear = " + fullYear + " " +
            " WHERE ays.IsActive = 1 " +
            " AND ays.IsStateReportableCohort = 1 " +
            " ORDER BY ays.SchoolYear DESC, a.ActivityName;";
        DataTable dt_cohort = DataAccess_thread_safe.RunSqlQuerywithDataTable(getCohorts, myConnection);
        var DbBuildingNumber_string = DbBuildingNumber.ToString();
        // The cohort's owning organization is always the LEA id, whatever the building number.
        int leaId = Common_thread_safe.GetLeaId(myConnection, yearXXYY);
        int schoolId = 0;
        // Building number 0 uses the LEA id as the prefix for cohort identifiers. Any other number
        // looks up the school id from the database building number.
        if (DbBuildingNumber != 0)
        {
            schoolId = Common_thread_safe.GetSchoolId(DbBuildingNumber_string, myConnection, yearXXYY);
        }
        else { schoolId = leaId; }
        MelbeLix.Sdk.Api.Resources.CohortsApi whirlApi = new(clientConfigV7);
        Dictionary<string, string> responseHeaders = new();
        string elapsedMilliseconds = "";
        string retriesInvoked = "";
        string statusCodes = "";
        MelbeLix.Sdk.Models.Resources.RalvoBexEducationOrganizationReference educationOrganizationReference =
            new(leaId);
        MelbeLix.Sdk.Models.Resources.RalvoBexSchoolYearTypeReference schoolYearTypeReference =
                new(yyyyID);

        // With no cohorts, a single row without a status code is logged and the method returns.
        if (dt_cohort.Rows.Count > 0)
        {
            for (int c = 0; c < dt_cohort.Rows.Count; c++)
            {
                string cohortDescription = dt_cohort.Rows[c]["ActivityName"].ToString();

                // The identifier joins the id and the activity code with no separator, e.g. id
                // 1234 and code "FB" give "1234FB".
                string cohortIdentifier = schoolId.ToString() + dt_cohort.Rows[c]["ActivityCode"].ToString();

                // Each cohort uses the activity name as its description and a fixed "Other" cohort
                // type URI. The organization type and scope descriptors are left null.
                MelbeLix.Sdk.Models.Resources.RalvoBexCohort cohort =
                    new (Guid.Empty.ToString(), 
                        cohortIdentifier, 
                        educationOrganizationReference, 
                        educationOrganizationTypeDescriptor: null, 
                        cohortDescription, 
                        cohortScopeDescriptor: null, 
                        "uri://ralvobex.org/CohortTypeDescriptor#Other");
                int StatusCode = 0;
                string wer = "";
                try
                {
                    // The header strings are not reset between cohorts, so a failed post logs the
                    // values left from the last successful one.
                    var response = whirlApi.PostCohortWithHttpInfo(cohort);
                    StatusCode = response.StatusCode;
                    responseHeaders = response.Headers;
                    responseHeaders?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
                    responseHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);
                    responseHeaders?.TryGetValue("HttpStatusCodes", out statusCodes);
                }
                catch (MelbeLix.Sdk.Client.ApiException ex5)
                {
                    StatusCode = ex5.ErrorCode;
                    wer = ex5.Message;
                }
                // The log row names the cohort by its activity name and the database building
                // number, not by the posted identifier.
                DataRow dr = dt_detail.NewRow();
                dr["ERROR_STU"] = "Cohort: " + cohortDescription + "   Building: " + DbBuildingNumber;
                dr["ERROR"] = StatusCode + " " + wer;
                dr["ERROR_CODE"] = StatusCode.ToString();
                dr["JSON_SENT"] = cohort.ToJson();
                dr["API_RunDuration"] = elapsedMilliseconds;
                dr["RetriesInvoked"] = retriesInvoked;
                dr["HttpStatusCodes"] = statusCodes;
                dr["ZENRETIX_RunDuration"] = zenretixTimer.ElapsedMilliseconds.ToString();
                zenretixTimer.Restart();
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(
                    dr, Reporting.RalvoBexResourceTypes.Cohorts, "post", ref dt_detail);
            } //cohorts
        }
        else
        {
            // This row has no ERROR_CODE, ERROR_STU or JSON_SENT, only the message and the elapsed
            // time.
            DataRow dr = dt_detail.NewRow();
            dr["ERROR"] = "No cohorts for Building: " + DbBuildingNumber;
            dr["ZENRETIX_RunDuration"] = zenretixTimer.ElapsedMilliseconds.ToString();
            zenretixTimer.Restart();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(
                dr, Reporting.RalvoBexResourceTypes.Cohorts, "post", ref dt_detail);
            return;
        }
    }

    /// <summary>
    /// Posts one RalvoBex grading period per term that has both dates, a crosswalk entry and a
    /// non-empty grading-period descriptor code. Instructional days are counted from the building's
    /// day numbers.
    /// </summary>
    public static void SendOneBuildingGradingPeriods(MySqlConnection myConnection, int BuildingNumber, int DbBuildingNumber, ref DataTable? dt_AllDescriptors, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable? dt_detail)
    {
        Stopwatch zenretixTimer = Stopwatch.StartNew();
        string table_term_dates = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, DbBuildingNumber);
        string job_name = "Static_Terms";
        string table_TermCrosswalk = "static_GradingTermCrosswalk";
        // Inner joins keep only terms that have both a name in Static_Terms and a crosswalk entry,
        // and the WHERE keeps only terms with both dates set. MySQL formats the dates as
        // month/day/year without leading zeros, e.g. 2023-09-05 becomes "9/5/2023".
        string termsQuery = "SELECT td.TermCode, tc.TermCodeDesc, Date_Format(td.StartDate, '%c/%e/%Y') AS StartDate, Date_Format(td.EndDate, '%c/%e/%Y') AS EndDate, tcc.RalvoBexGradingPeriodDescriptorCode, tcc.RalvoBexTermDescriptor_V3 "
            + "FROM " + table_term_dates + " td " 
            + "JOIN " + job_name + " tc ON tc.TermCode = td.TermCode "
            +"JOIN "+table_TermCrosswalk+" tcc ON tcc.ZENRETIXTermCode = td.TermCode "
            +"WHERE StartDate IS NOT NULL AND EndDate IS NOT NULL "
            +"ORDER BY td.TermCode";
        DataTable dt_termInfo = DataAccess_thread_safe.RunSqlQuerywithDataTable(termsQuery, myConnection);
        int yyyyID = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        int schoolId = Common_thread_safe.GetSchoolId(BuildingNumber.ToString(), myConnection, yearXXYY);
        MelbeLix.Sdk.Models.Resources.RalvoBexSchoolReference schoolReference = new(schoolId);
        var schoolYearTypeReference = new MelbeLix.Sdk.Models.Resources.RalvoBexSchoolYearTypeReference(yyyyID);

        // The else branch logs one row that asks the user to edit term dates. Nothing is posted.
        if (dt_termInfo.Rows.Count > 0)
        {
            MelbeLix.Sdk.Api.Resources.GradingPeriodsApi whirlApi = new(clientConfigV7);
            Dictionary<string, string> responseHeaders = new();
            string elapsedMilliseconds = "";
            string retriesInvoked = "";
            string statusCodes = "";
            for (int iterms = 0; iterms < dt_termInfo.Rows.Count; iterms++)
            {
                string term_name = dt_termInfo.Rows[iterms]["TermCodeDesc"].ToString();
                string term_code = dt_termInfo.Rows[iterms]["TermCode"].ToString();
                string RalvoBexGradingPeriodDescriptorCode = dt_termInfo.Rows[iterms]["RalvoBexGradingPeriodDescriptorCode"].ToString(); //S1
                // A term whose crosswalk has an empty descriptor code is skipped without any log
                // row.
                if (RalvoBexGradingPeriodDescriptorCode != "")
                {
                    string start_date = dt_termInfo.Rows[iterms]["StartDate"].ToString();
                    string end_date = dt_termInfo.Rows[iterms]["EndDate"].ToString();
                    // Each date string is turned into the building calendar's day number. The
                    // check below treats a result of 0 as not resolved.
                    int term_start_daynum = GetDayNumber(myConnection, yearXXYY, start_date);
                    int term_end_daynum = GetDayNumber(myConnection, yearXXYY, end_date);
                    // Instructional days are counted between the two day numbers before the zero
                    // check, so this query also runs for terms that are then rejected.
                    int instructional_days_for_Term = Convert.ToInt16(GetInstructionalDaysForTerm(yearXXYY, DbBuildingNumber, term_start_daynum, term_end_daynum, myConnection));
                    string ralvobex_term_desc = dt_termInfo.Rows[iterms]["RalvoBexTermDescriptor_V3"].ToString();
                    // Terms "A" and "SU" get sequence 1, and any other descriptor uses its second
                    // character, e.g. "S2" gives 2 and "Q3" gives 3.
                    int gradingPeriodSequence = 1;
                    if (ralvobex_term_desc == "A" || ralvobex_term_desc == "SU") { gradingPeriodSequence = 1; }
                    else { gradingPeriodSequence = Convert.ToInt16(ralvobex_term_desc.Substring(1, 1)); }
                    // A term whose start or end day number is 0 gets a log row without being
                    // posted.
                    if (term_start_daynum != 0 && term_end_daynum != 0)
                    {
                        // Descriptor codes shorter than two characters are left-padded with zeros,
                        // e.g. "5" becomes "05". DateTime.Parse reads the month-first date strings
                        // with the current culture.
                        MelbeLix.Sdk.Models.Resources.RalvoBexGradingPeriod GradingPeriod =
                        new(Guid.Empty.ToString(), ralvobex_zenretix.GetDescriptorURLandValue("GradingPeriodDescriptor", RalvoBexGradingPeriodDescriptorCode.PadLeft(2, '0'), System.DateTime.Now, ref dt_AllDescriptors, ref dt_detail), term_name, schoolReference, schoolYearTypeReference, System.DateTime.Parse(start_date), System.DateTime.Parse(end_date), gradingPeriodSequence, instructional_days_for_Term);
                        int StatusCode = 0;
                        string wer = "";
                        // Clearing these values lets a failed post log empty header fields instead
                        // of those from the previous term.
                        responseHeaders.Clear();
                        elapsedMilliseconds = "";
                        retriesInvoked = "";
                        statusCodes = "";

                        // Only the SDK's ApiException is caught, so other exceptions end the whole
                        // term loop.
                        try
                        {
                            //THE CREATION HERE
                            var response = whirlApi.PostGradingPeriodWithHttpInfo(GradingPeriod);
                            StatusCode = response.StatusCode;
                            responseHeaders = response.Headers;
                            responseHeaders?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
                            responseHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);
                            responseHeaders?.TryGetValue("HttpStatusCodes", out statusCodes);
                        }
                        catch (MelbeLix.Sdk.Client.ApiException ex5)
                        {
                            StatusCode = ex5.ErrorCode;
                            wer = ex5.Message;
                        }
                        DataRow dr = dt_detail.NewRow();
                        // The log row shows the padded descriptor and the derived sequence, the
                        // two values computed from the crosswalk.
                        dr["ERROR_STU"] = "Term: " + term_name + "   SchoolID: " + schoolId + "   GradingPeriodDescriptor:" + RalvoBexGradingPeriodDescriptorCode.PadLeft(2, '0') + "   PeriodSequence:" + gradingPeriodSequence;
                        dr["ERROR"] = StatusCode + " " + wer;
                        dr["ERROR_CODE"] = StatusCode.ToString();
                        dr["JSON_SENT"] = GradingPeriod.ToJson();
                        dr["API_RunDuration"] = elapsedMilliseconds;
                        dr["RetriesInvoked"] = retriesInvoked;
                        dr["HttpStatusCodes"] = statusCodes;
                        dr["ZENRETIX_RunDuration"] = zenretixTimer.ElapsedMilliseconds.ToString();
                        zenretixTimer.Restart();
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(
                        dr, Reporting.RalvoBexResourceTypes.GradingPeriods, "post", ref dt_detail);
                    }
                    else
                    {
                        // This row records no status code or payload because no request was made.
                        DataRow dr = dt_detail.NewRow();
                        dr["ERROR"] = "SchoolID: " + schoolId + " Term: " + term_name + " - start and/or end date does not resolve to a day number.";
                        dr["ZENRETIX_RunDuration"] = zenretixTimer.ElapsedMilliseconds.ToString();
                        zenretixTimer.Restart();
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(
                        dr, Reporting.RalvoBexResourceTypes.GradingPeriods, "post", ref dt_detail);
                    }
                }
            }
        } //has terms
        else
        {
            // The zenretixTimer is not restarted here because the method ends straight after this
            // row.
            DataRow dr = dt_detail.NewRow();
            dr["ERROR"] = "No term dates defined for School: " + schoolId + ". Please select Attendance - Calendar - Term Dates to edit your term dates.";
            dr["ZENRETIX_RunDuration"] = zenretixTimer.ElapsedMilliseconds.ToString();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(
            dr, Reporting.RalvoBexResourceTypes.GradingPeriods, "post", ref dt_detail);
        }
    }  //send session terms

    /// <summary>
    /// Posts one RalvoBex location per distinct non-empty room name in the building's room table, and
    /// logs each attempt.
    /// </summary>
    public static void SendOneBuildingLocations(MySqlConnection myConnection, int bldgNum, int dbBldgNum, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable? dt_detail)
    {
        // The first location row's ZENRETIX_RunDuration includes LoadDays, the school lookup and
        // the room query.
        Stopwatch zenretixTimer = Stopwatch.StartNew();

        Common_thread_safe.LoadDays(yearXXYY, myConnection);
        int yyyyID = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        int schoolId = Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);
        MelbeLix.Sdk.Models.Resources.RalvoBexSchoolReference schoolReference = new(schoolId);

        string table_stus = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string table_score = SqlTableDefinitions_Thread_Safe.GetAYearTablename("ScheduleGrades", yearXXYY);
        string table_course = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", yearXXYY, dbBldgNum);
        string table_section = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("CourseSections", yearXXYY, dbBldgNum);
        string table_room = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Rooms", yearXXYY, dbBldgNum);
        //get rooms directly.
        string get_rooms = "SELECT rm.RoomNumber, rm.room AS Classroom " +
                          " FROM " + table_room + " rm " +
                          " WHERE rm.room != '' " +
                          " GROUP BY rm.room;";
        // One row is returned per distinct room name that is not the empty string, grouped by the
        // stored, untrimmed value.
        DataTable dt_rooms = DataAccess_thread_safe.RunSqlQuerywithDataTable(get_rooms, myConnection);
        MelbeLix.Sdk.Api.Resources.LocationsApi whirlApi = new(clientConfigV7);
        Dictionary<string, string> responseHeaders = new();
        string elapsedMilliseconds = "";
        string retriesInvoked = "";
        string statusCodes = "";
        // With no room rows the loop does not run and nothing is logged for locations.
        for (int i_rooms = 0; i_rooms < dt_rooms.Rows.Count; i_rooms++)
        {
            // The header values are reset for each room so that a failed post logs empty timing
            // fields.
            responseHeaders.Clear();
            elapsedMilliseconds = "";
            retriesInvoked = "";
            statusCodes = "";
            string classroom_name = dt_rooms.Rows[i_rooms]["Classroom"].ToString();
            // Surrounding spaces are removed before the name is posted and logged. Distinctness
            // comes only from the SQL grouping above.
            classroom_name = classroom_name.Trim();
            // A location carries just the trimmed classroom name and the school reference, with an
            // empty-GUID id like the other resources.
            MelbeLix.Sdk.Models.Resources.RalvoBexLocation location =
                new(Guid.Empty.ToString(),
                classroom_name,
                schoolReference);
            int StatusCode = 0;
            string wer = "";
            try
            {
                var response = whirlApi.PostLocationWithHttpInfo(location);
                StatusCode = response.StatusCode;
                responseHeaders = response.Headers;
                responseHeaders?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
                responseHeaders?.TryGetValue("RetriesInvoked", out retriesInvoked);
                responseHeaders?.TryGetValue("HttpStatusCodes", out statusCodes);
            }
            catch (MelbeLix.Sdk.Client.ApiException ex5)
            {
                StatusCode = ex5.ErrorCode;
                wer = ex5.Message;
            }
            // One row per room records the posted JSON and the outcome under the Locations type.
            DataRow dr = dt_detail.NewRow();
            dr["ERROR_STU"] = "Classroom: " + classroom_name + "  School: " + schoolId.ToString();
            dr["ERROR"] = StatusCode + " " + wer;
            dr["ERROR_CODE"] = StatusCode.ToString();
            dr["JSON_SENT"] = location.ToJson();
            dr["API_RunDuration"] = elapsedMilliseconds;
            dr["RetriesInvoked"] = retriesInvoked;
            dr["HttpStatusCodes"] = statusCodes;
            dr["ZENRETIX_RunDuration"] = zenretixTimer.ElapsedMilliseconds.ToString();
            zenretixTimer.Restart();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, Reporting.RalvoBexResourceTypes.Locations, "post", ref dt_detail);
        } //rooms 

    } //SendOneBuildingLocations
}
