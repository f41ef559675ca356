/*
 * Builds Session and StaffCohortAssociation payloads for one building from the district's MySQL
 * tables and posts each one through the SDK resource clients. Every post, skipped case or empty
 * result becomes a report row passed to the reporting helper. Both session methods follow one
 * path: query the term dates joined to the static term and crosswalk tables, resolve the school
 * ID, name and year, then build and post a session with its grading periods for each term that has
 * a crosswalk descriptor. They differ in the SDK model namespace and in how a grading period
 * reference is built. The cohort method reads the active, state-reportable activities for the
 * year, then the coaches linked to each, and posts one association per coach. All three share
 * dt_detail and a Stopwatch that times the local work between report rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

using MySql.Data.MySqlClient;

using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;


public partial class ralvobex_ne : ralvobex_zenretix
{


    /// <summary>
    /// Posts one session per joined term row of the building's term dates table for yearXXYY,
    /// attaching the grading periods in use for that term. BuildingNumber drives the school ID and
    /// name lookups, while DbBuildingNumber picks the per-building term table and the
    /// instructional-day lookup. dt_AllDescriptors is passed by reference to every descriptor
    /// lookup. dt_detail gets one row per posted term, one per term whose dates do not resolve, or
    /// a single row when no term rows come back.
    /// </summary>
    public static void SendOneBuildingSessions(MySqlConnection myConnection,
     Int32 BuildingNumber, int DbBuildingNumber,
          ref System.Data.DataTable dt_AllDescriptors,
           string yearXXYY, Configuration clientConfigV7,
           ref System.Data.DataTable dt_detail
    )
    {
        // Started once and restarted after each report row, so each row's local run time covers
        // only the work done since the previous row.
        Stopwatch timestamp = Stopwatch.StartNew();


        // Term dates live in a per-year, per-building table, so its name is derived from yearXXYY
        // and DbBuildingNumber. The two static tables below have one fixed name for every
        // building.
        string sqlTermDatesTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, DbBuildingNumber);
        string sqlTermCodesTableName_Static_Terms = "Static_Terms";
        string sqlGradingPeriodsCrosswalkTableName = "static_GradingTermCrosswalk";

        // build the term crosswalk from our static tables and then use this to assign the right descriptors for each type
        DataTable dt_termCodes = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT td.TermCode "
            + ", tc.TermCodeDesc "
            + ", Date_Format(td.StartDate, '%c/%e/%Y') AS StartDate"
            + ", Date_Format(td.EndDate, '%c/%e/%Y') AS EndDate"
            + ", tcc.RalvoBexGradingPeriodDescriptorCode"
            + ", tcc.RalvoBexTermDescriptor_NE_V3"
            + ", tcc.RalvoBexTermDescriptor_V3"
            + ", tcc.RalvoBexTermDescriptorName "

            + " FROM " + sqlTermDatesTableName + " td"
            + " JOIN " + sqlTermCodesTableName_Static_Terms + " tc ON tc.TermCode = td.TermCode"
            + " JOIN " + sqlGradingPeriodsCrosswalkTableName + " tcc ON tcc.ZENRETIXTermCode = td.TermCode"

            + " WHERE DATE_FORMAT(td.StartDate, '%c/%e/%Y') != ''"
            + "  AND DATE_FORMAT(td.EndDate, '%c/%e/%Y') != ''"
            + "  ORDER BY td.TermCode"
        , myConnection);


        // Takes the last two characters of yearXXYY, so "2223" gives "2023" and then 2023.
        // yearXXYY needs at least four characters or Substring throws.
        short schoolYear = (Convert.ToInt16("20" + yearXXYY.Substring(2, 2)));

        string WhichBuildingNumber = BuildingNumber.ToString();
        // This school ID goes into the school reference, every grading period reference and each
        // report row's label.
        int theSchoolId = GalmeNia.Common_thread_safe.GetSchoolId(WhichBuildingNumber, myConnection, yearXXYY);

        string schoolName = GetSchoolName(myConnection, WhichBuildingNumber, yearXXYY);

        // The school reference and the school-year reference are built once and shared by every
        // session payload posted in the loop below.
        RalvoBexSchoolReference ralvoBexSchool =
                new RalvoBexSchoolReference(
                    schoolId: theSchoolId,   // school ID in ZENRETIX ods
                    link: null
                );

        RalvoBexSchoolYearTypeReference schoolYearType =
                new RalvoBexSchoolYearTypeReference(
                    schoolYear: schoolYear,  // school year in ZENRETIX ods
                    link: null
                );

        // With no joined term rows nothing is posted, and the else branch writes one report row.
        // The WHERE clause above drops rows whose formatted dates are NULL or empty, because a
        // comparison with NULL is never true in MySQL.
        if (dt_termCodes.Rows.Count > 0)
        {
            // One client is created per call and reused for every term's post.
            SessionsApi clientApi7 = new SessionsApi(clientConfigV7);

            // for accessing the returned HTTPS headers with ZENRETIX-specific duration and other info
            Dictionary<string, string> hdrOptions = new Dictionary<string, string>();
            // These hold the timing, retry and status-code header values for the current post.
            // They are reset before each post, so a post that throws reports them empty instead of
            // carrying the previous term's values.
            string apiDuration = "";
            string apiRetries = "";
            string apiHttpStatusCodes = "";

            // Rows arrive ordered by TermCode, so sessions are posted and reported in that order.
            for (int ii_code = 0; ii_code < dt_termCodes.Rows.Count; ii_code++)
            {
                string termCodeDesc = dt_termCodes.Rows[ii_code]["TermCodeDesc"].ToString();
                string termCode = dt_termCodes.Rows[ii_code]["TermCode"].ToString();

                string nE_TermDescriptor = dt_termCodes.Rows[ii_code]["RalvoBexTermDescriptor_NE_V3"].ToString();

                // Terms whose crosswalk row has no NE descriptor are skipped and get no report
                // row. A DBNull column also reads as an empty string here, because DBNull.ToString
                // returns "".
                if (nE_TermDescriptor != "")  // got a good term descriptor from the crosswalk table
                {
                    string ralvoBexTermDescriptor_NE_V3 = dt_termCodes.Rows[ii_code]["RalvoBexTermDescriptor_NE_V3"].ToString();

                    // should only be one for each
                    string thisBeginDate = dt_termCodes.Rows[ii_code]["StartDate"].ToString();
                    // Dates are text in month/day/year form without leading zeros, for example
                    // 8/5/2022, as produced by the query's Date_Format pattern. The same strings
                    // go to GetDayNumber and later to DateTime.Parse, which reads them under the
                    // current culture.
                    string thisEndDate = dt_termCodes.Rows[ii_code]["EndDate"].ToString();


                    // need to convert start and end dates to zenretix day numbers
                    int beginDayNum = GetDayNumber(myConnection, yearXXYY, thisBeginDate);
                    int endDayNum = GetDayNumber(myConnection, yearXXYY, thisEndDate);

                    // Computed before the day-number check, so the instructional-day lookup also
                    // runs for a term that is about to be logged as unresolved. Convert.ToInt16
                    // throws if the result falls outside the short range.
                    int instructDaysForTerm = Convert.ToInt16(GetInstructionalDaysForTerm(yearXXYY, DbBuildingNumber, beginDayNum, endDayNum, myConnection));

                    // A day number of 0 counts as unresolved. If either date fails, the term goes
                    // to the else branch, which logs it instead of posting.
                    if ((beginDayNum != 0) && (endDayNum != 0))
                    {
                        // The session name is the NE term descriptor code itself. The term
                        // descriptor is resolved by GetDescriptorURLandValue from the shared
                        // descriptor table, which also receives dt_detail and the class-level
                        // logger session ID.
                        RalvoBexSession sessionPayload =
                            new RalvoBexSession(
                                sessionName: ralvoBexTermDescriptor_NE_V3,    // unique label for this session
                                schoolReference: ralvoBexSchool,   // from above block
                                schoolYearTypeReference: schoolYearType,  // from above zenretix ods "school year" - e.g., 2020
                                academicWeeks: null,        // can set but not using here
                                beginDate: DateTime.Parse(thisBeginDate),   // from the ZENRETIX ods
                                endDate: DateTime.Parse(thisEndDate),     // from the ZENRETIX ods - often end of year for a School Year
                                gradingPeriods: null,       // assigned below
                                termDescriptor:
                                            GetDescriptorURLandValue("TermDescriptor", nE_TermDescriptor, DateTime.Now,
                                                    ref dt_AllDescriptors, ref dt_detail, dt_loggerSessionId),
                                totalInstructionalDays: instructDaysForTerm,      // from the ZENRETIX ods
                                id: new Guid().ToString()
                                ); ;

                        // for the list of grading in this session
                        List<RalvoBexSessionGradingPeriod> gradingPeriods = new List<RalvoBexSessionGradingPeriod>();

                        // get the grading periods that are used for this term
                        System.Data.DataTable dt_gradingPeriodsInUse = GetAllGradingPeriodsInUseForTermType(myConnection, termCode,
                                        sqlTermDatesTableName);

                        // Declared outside the loop, so after it they keep the values of the last
                        // grading-period row that had both dates.
                        string thisRalvoBexGradingPeriodDescriptorCode = "";
                        string gradingPeriodName = "";

                        // if we get back some grading periods that are defined, they are taken from Static_GradingTermCrosswalk
                        for (int jj_grading = 0; jj_grading < dt_gradingPeriodsInUse.Rows.Count; jj_grading++)
                        {
                            // Rows from GetAllGradingPeriodsInUseForTermType are read by the same
                            // column names as the term query: StartDate, EndDate, TermCode,
                            // TermCodeDesc and the crosswalk codes.
                            string thisGP_BeginDate = dt_gradingPeriodsInUse.Rows[jj_grading]["StartDate"].ToString();
                            string thisGP_EndDate = dt_gradingPeriodsInUse.Rows[jj_grading]["EndDate"].ToString();

                            // A grading period is attached only when both its dates are non-empty.
                            // Other rows are skipped with no report row, and a term with no
                            // accepted rows is posted with an empty grading-period list.
                            if ((thisGP_BeginDate != "") && (thisGP_EndDate != ""))
                            {
                                string thisTermCode = dt_gradingPeriodsInUse.Rows[jj_grading]["TermCode"].ToString();
                                gradingPeriodName = dt_gradingPeriodsInUse.Rows[jj_grading]["TermCodeDesc"].ToString();
                                // This code is left-padded to two digits before the descriptor
                                // lookup below, so "3" is looked up as "03" while "12" is
                                // unchanged.
                                thisRalvoBexGradingPeriodDescriptorCode = dt_gradingPeriodsInUse.Rows[jj_grading]["RalvoBexGradingPeriodDescriptorCode"].ToString();
                                string thisRalvoBexTermDescriptor_V3 = dt_gradingPeriodsInUse.Rows[jj_grading]["RalvoBexTermDescriptor_V3"].ToString();

                                if ((thisRalvoBexTermDescriptor_V3 != "A") && (thisRalvoBexTermDescriptor_V3 != "SU"))
                                    Convert.ToInt16(thisRalvoBexTermDescriptor_V3.Substring(1, 1));



                                // Each grading period reference carries the period's name, the
                                // same school ID and school year as the session, and a descriptor
                                // resolved through the shared lookup table.
                                RalvoBexSessionGradingPeriod sessionGradingPeriod =
                                       new RalvoBexSessionGradingPeriod(gradingPeriodReference:
                                                                new RalvoBexGradingPeriodReference(
                                                                    gradingPeriodName: gradingPeriodName,
                                                                    schoolId: theSchoolId,
                                                                    schoolYear: schoolYear,
                                                                    gradingPeriodDescriptor:
                                                                            GetDescriptorURLandValue("GradingPeriodDescriptor", thisRalvoBexGradingPeriodDescriptorCode.PadLeft(2, '0'), DateTime.Now,
                                                                                    ref dt_AllDescriptors, ref dt_detail, dt_loggerSessionId)
                                                                         )
                                                                 );

                                // Collected in row order and assigned to the session after the
                                // loop, so the payload built above is complete before it is
                                // posted.
                                gradingPeriods.Add(sessionGradingPeriod);
                            }
                        }

                        // assign the grading period object(s) to the session object
                        sessionPayload.GradingPeriods = gradingPeriods;

                        // These capture the outcome of the post. On success the message stays
                        // empty, so the error column holds only the status code followed by a
                        // space.
                        Int32 responseStatusCode = 0;
                        string responseStatusMessage = "";

                        // Cleared and reset for every post so header values from an earlier term
                        // cannot appear in this term's row.
                        hdrOptions.Clear();

                        apiDuration = "";
                        apiRetries = "";
                        apiHttpStatusCodes = "";

                        // Only ApiException is caught. The report row below is written whether the
                        // post succeeds or fails with that exception, while any other exception
                        // leaves the method.
                        try
                        {
                            // attempt to create
                            ApiResponse<object> response = clientApi7.PostSessionWithHttpInfo(sessionPayload);
                            responseStatusCode = response.StatusCode;

                            // Get and parse the response header
                            hdrOptions = (Dictionary<string, string>)(object)response.Headers;
                            // The null-conditional calls read headers only when the dictionary
                            // exists. A missing key sets its out variable to null.
                            hdrOptions?.TryGetValue("ElapsedMilliseconds", out apiDuration);
                            hdrOptions?.TryGetValue("RetriesInvoked", out apiRetries);
                            hdrOptions?.TryGetValue("HttpStatusCodes", out apiHttpStatusCodes);

                        }
                        catch (ApiException exception)
                        {
                            // On an API error, the exception's ErrorCode and Message fill the same
                            // status and message fields a successful response would.
                            responseStatusCode = exception.ErrorCode;
                            responseStatusMessage = exception.Message;
                        }

                        // NewRow only creates a row with the table's schema; it is not in
                        // dt_detail until the reporting helper below handles it.
                        DataRow dr2 = dt_detail.NewRow();
                        // The label names the school and term so each posted session can be
                        // matched to its term in the report.
                        dr2[dt_err_tid] = "School: " + schoolName + " " + theSchoolId.ToString() + "  Term: " + termCodeDesc;
                        dr2[dt_err_err] = responseStatusCode.ToString() + " " + responseStatusMessage;
                        dr2[dt_err_errCode] = responseStatusCode.ToString();
                        // The serialized payload is stored with the row, so the report shows
                        // exactly what was sent, including the grading periods assigned after
                        // construction.
                        dr2[dt_err_json_sent] = sessionPayload.ToJson();
                        dr2[dt_err_api_run] = apiDuration;
                        dr2[dt_err_retriesInvoked] = apiRetries;
                        dr2[dt_err_httpStatusCodes] = apiHttpStatusCodes;
                        // Read before the restart, so this value covers the day-number lookups,
                        // descriptor lookups, grading-period query and the post for this term.
                        dr2[dt_err_zenretix_run] = timestamp.ElapsedMilliseconds.ToString();
                        timestamp.Restart();


                        // Passed with the Sessions resource type and "post", together with
                        // dt_detail by reference.
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr2, IxteZa.Reporting.RalvoBexResourceTypes.Sessions,
                                                "post", ref dt_detail);

                    }
                    else
                    {
                        // An unresolved date yields a row with only the message and the local run
                        // time. No status code or JSON is set, and nothing is posted for this
                        // term.
                        DataRow dr2 = dt_detail.NewRow();
                        dr2[dt_err_err] = "School: " + schoolName + " " + theSchoolId.ToString() + "  Term: " + termCodeDesc
                            + " - start and/or end date does not resolve to a day number.";
                        dr2[dt_err_zenretix_run] = timestamp.ElapsedMilliseconds.ToString();
                        timestamp.Restart();

                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr2, IxteZa.Reporting.RalvoBexResourceTypes.Sessions, "post", ref dt_detail);

                    }

                }
            }
        }
        else
        {
            // Reached only when the term query returned no rows. This message gives the school ID
            // without the school name, and the stopwatch is not restarted because the method ends
            // here.
            DataRow dr2 = dt_detail.NewRow();
            dr2[dt_err_err] = "School: " + theSchoolId.ToString() + " - no term dates defined. Please select Attendance - Calendar - Term Dates to edit your term dates.";
            dr2[dt_err_zenretix_run] = timestamp.ElapsedMilliseconds.ToString();

            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr2, IxteZa.Reporting.RalvoBexResourceTypes.Sessions, "post", ref dt_detail);
        }
    }




    /// <summary>
    /// Same flow and report rows as SendOneBuildingSessions, with three differences. It builds
    /// models and the client from the v6 SDK namespace while taking the same Configuration. It
    /// filters term dates with IS NOT NULL instead of comparing formatted dates to an empty string.
    /// It builds each grading period reference from a fixed descriptor prefix and a period sequence
    /// instead of the descriptor lookup.
    /// </summary>
    public static void SendOneBuildingSessions_v6(MySqlConnection myConnection,
         Int32 BuildingNumber, int DbBuildingNumber,
         ref System.Data.DataTable dt_AllDescriptors,
           string yearXXYY, Configuration clientConfigV7,
           ref System.Data.DataTable dt_detail
    )
    {
        Stopwatch timestamp = Stopwatch.StartNew();

        // Same per-year, per-building term table as the other session method, derived from
        // yearXXYY and DbBuildingNumber.
        string sqlTermDatesTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, DbBuildingNumber);
        string sqlTermCodesTableName_Static_Terms = "Static_Terms";
        string sqlGradingPeriodsCrosswalkTableName = "static_GradingTermCrosswalk";

        // build the term crosswalk from our static tables and then use this to assign the right descriptors for each type
        DataTable dt_termCodes = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT td.TermCode "
            + ", tc.TermCodeDesc "
            + ", Date_Format(td.StartDate, '%c/%e/%Y') AS StartDate"
            + ", Date_Format(td.EndDate, '%c/%e/%Y') AS EndDate"
            + ", tcc.RalvoBexGradingPeriodDescriptorCode"
            + ", tcc.RalvoBexTermDescriptor_NE_V3"
            + ", tcc.RalvoBexTermDescriptor_V3"
            + ", tcc.RalvoBexTermDescriptorName "

            + " FROM " + sqlTermDatesTableName + " td"
            + " JOIN " + sqlTermCodesTableName_Static_Terms + " tc ON tc.TermCode = td.TermCode"
            + " JOIN " + sqlGradingPeriodsCrosswalkTableName + " tcc ON tcc.ZENRETIXTermCode = td.TermCode"

            + " WHERE StartDate IS NOT NULL"
            + " AND EndDate IS NOT NULL"

            + " ORDER BY td.TermCode"
        , myConnection);


        // As in the other method, "2223" gives school year 2023.
        short schoolYear = (Convert.ToInt16("20" + yearXXYY.Substring(2, 2)));

        string WhichBuildingNumber = BuildingNumber.ToString();
        int theSchoolId = GalmeNia.Common_thread_safe.GetSchoolId(WhichBuildingNumber, myConnection, yearXXYY);

        string schoolName = GetSchoolName(myConnection, WhichBuildingNumber, yearXXYY);

        // The v6 reference types are distinct from the classes imported at the top, so the fully
        // qualified names are needed to build a payload the v6 SessionsApi accepts.
        MelbeLix.Sdk.v6.Models.Resources.RalvoBexSchoolReference ralvoBexSchool =
                new MelbeLix.Sdk.v6.Models.Resources.RalvoBexSchoolReference(
                    schoolId: theSchoolId,   // school ID in ZENRETIX ods
                    link: null
                );

        MelbeLix.Sdk.v6.Models.Resources.RalvoBexSchoolYearTypeReference schoolYearType =
                new MelbeLix.Sdk.v6.Models.Resources.RalvoBexSchoolYearTypeReference(
                    schoolYear: schoolYear,  // school year in ZENRETIX ods
                    link: null
                );

        // An empty term query again produces one report row and no posts.
        if (dt_termCodes.Rows.Count > 0)
        {
            // The v6 client is created once per call from the same Configuration passed in, and
            // reused for every term.
            MelbeLix.Sdk.v6.Api.Resources.SessionsApi clientApi7 = new MelbeLix.Sdk.v6.Api.Resources.SessionsApi(clientConfigV7);

            // for accessing the returned HTTPS headers with ZENRETIX-specific duration and other info
            Dictionary<string, string> hdrOptions = new Dictionary<string, string>();
            string apiDuration = "";
            string apiRetries = "";
            string apiHttpStatusCodes = "";

            // Each qualifying term goes through the same steps as the earlier method: descriptor
            // check, day-number resolution, payload, grading periods, post and one report row.
            for (int ii_code = 0; ii_code < dt_termCodes.Rows.Count; ii_code++)
            {
                string termCodeDesc = dt_termCodes.Rows[ii_code]["TermCodeDesc"].ToString();
                string termCode = dt_termCodes.Rows[ii_code]["TermCode"].ToString();

                string nE_TermDescriptor = dt_termCodes.Rows[ii_code]["RalvoBexTermDescriptor_NE_V3"].ToString();

                // Terms with an empty NE descriptor are again skipped without a report row.
                if (nE_TermDescriptor != "")  // got a good term descriptor from the crosswalk table
                {
                    string ralvoBexTermDescriptor_NE_V3 = dt_termCodes.Rows[ii_code]["RalvoBexTermDescriptor_NE_V3"].ToString();

                    // should only be one for each
                    string thisBeginDate = dt_termCodes.Rows[ii_code]["StartDate"].ToString();
                    string thisEndDate = dt_termCodes.Rows[ii_code]["EndDate"].ToString();


                    // need to convert start and end dates to zenretix day numbers
                    int beginDayNum = GetDayNumber(myConnection, yearXXYY, thisBeginDate);
                    int endDayNum = GetDayNumber(myConnection, yearXXYY, thisEndDate);

                    // As before, this runs before the day-number check, and Convert.ToInt16 throws
                    // on a value outside the short range.
                    int instructDaysForTerm = Convert.ToInt16(GetInstructionalDaysForTerm(yearXXYY, DbBuildingNumber, beginDayNum, endDayNum, myConnection));

                    if ((beginDayNum != 0) && (endDayNum != 0))
                    {
                        // The term descriptor still comes from GetDescriptorURLandValue; only the
                        // grading period descriptors below are built as literal strings.
                        MelbeLix.Sdk.v6.Models.Resources.RalvoBexSession sessionPayload =
                                            new MelbeLix.Sdk.v6.Models.Resources.RalvoBexSession(
                                                sessionName: ralvoBexTermDescriptor_NE_V3,    // unique label for this session
                                                schoolReference: ralvoBexSchool,   // from above block
                                                schoolYearTypeReference: schoolYearType,  // from above zenretix ods "school year" - e.g., 2020
                                                academicWeeks: null,        // can set but not using here
                                                beginDate: DateTime.Parse(thisBeginDate),   // from the ZENRETIX ods
                                                endDate: DateTime.Parse(thisEndDate),     // from the ZENRETIX ods - often end of year for a School Year
                                                gradingPeriods: null,       // assigned below
                                                termDescriptor:
                                                            GetDescriptorURLandValue("TermDescriptor", nE_TermDescriptor, DateTime.Now,
                                                                    ref dt_AllDescriptors, ref dt_detail, dt_loggerSessionId),
                                                totalInstructionalDays: instructDaysForTerm,       // from the ZENRETIX ods
                                                id: new Guid().ToString()
                                                );

                        // for the list of grading in this session
                        List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexSessionGradingPeriod> gradingPeriods = new List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexSessionGradingPeriod>();

                        // get the grading periods that are used for this term
                        System.Data.DataTable dt_gradingPeriodsInUse = GetAllGradingPeriodsInUseForTermType(myConnection, termCode,
                                        sqlTermDatesTableName);

                        // Only the descriptor code is declared outside the loop here. After the
                        // loop it holds the last accepted row's code.
                        string thisRalvoBexGradingPeriodDescriptorCode = "";

                        // if we get back some grading periods that are defined, they are taken from Static_GradingTermCrosswalk
                        for (int jj_grading = 0; jj_grading < dt_gradingPeriodsInUse.Rows.Count; jj_grading++)
                        {
                            string thisGP_BeginDate = dt_gradingPeriodsInUse.Rows[jj_grading]["StartDate"].ToString();
                            string thisGP_EndDate = dt_gradingPeriodsInUse.Rows[jj_grading]["EndDate"].ToString();

                            // Grading-period rows lacking either date are skipped, as in the other
                            // method.
                            if ((thisGP_BeginDate != "") && (thisGP_EndDate != ""))
                            {
                                string thisTermCode = dt_gradingPeriodsInUse.Rows[jj_grading]["TermCode"].ToString();
                                string thisTermCodeDest = dt_gradingPeriodsInUse.Rows[jj_grading]["TermCodeDesc"].ToString();
                                thisRalvoBexGradingPeriodDescriptorCode = dt_gradingPeriodsInUse.Rows[jj_grading]["RalvoBexGradingPeriodDescriptorCode"].ToString();
                                string thisRalvoBexTermDescriptor_V3 = dt_gradingPeriodsInUse.Rows[jj_grading]["RalvoBexTermDescriptor_V3"].ToString();

                                // The period sequence comes from the V3 term descriptor. "A" or
                                // "SU" give 1. Any other value must have a digit as its second
                                // character, so a two-character value ending in 2 gives 2. A
                                // shorter or non-numeric value makes Substring or Convert.ToInt16
                                // throw and ends the method.
                                int periodNum = 1;
                                if ((thisRalvoBexTermDescriptor_V3 == "A") || (thisRalvoBexTermDescriptor_V3 == "SU"))
                                    periodNum = 1;
                                else
                                    periodNum = Convert.ToInt16(thisRalvoBexTermDescriptor_V3.Substring(1, 1));


                                // The descriptor is a fixed namespace prefix plus the code padded
                                // to two digits, so code 4 ends in #04. Together with the period
                                // sequence, school ID and school year it identifies the grading
                                // period without reading dt_AllDescriptors.
                                MelbeLix.Sdk.v6.Models.Resources.RalvoBexSessionGradingPeriod sessionGradingPeriod =
                                       new MelbeLix.Sdk.v6.Models.Resources.RalvoBexSessionGradingPeriod(gradingPeriodReference:
                                                                new MelbeLix.Sdk.v6.Models.Resources.RalvoBexGradingPeriodReference(
                                                                    gradingPeriodDescriptor: "uri://education.ne.gov/GradingPeriodDescriptor#" + thisRalvoBexGradingPeriodDescriptorCode.PadLeft(2, '0'),
                                                                    periodSequence: periodNum,
                                                                    schoolId: theSchoolId,
                                                                    schoolYear: schoolYear,
                                                                    link: null
                                                                     )
                                                                 );

                                gradingPeriods.Add(sessionGradingPeriod);

                            }
                        }

                        // assign the grading period object(s) to the session object
                        sessionPayload.GradingPeriods = gradingPeriods;

                        Int32 responseStatusCode = 0;
                        string responseStatusMessage = "";

                        // Reset before each post so an exception leaves these header values empty
                        // for this term.
                        hdrOptions.Clear();

                        apiDuration = "";
                        apiRetries = "";
                        apiHttpStatusCodes = "";

                        // Only ApiException is caught, so the row below is written for success and
                        // for API errors alike.
                        try
                        {
                            // attempt to create
                            ApiResponse<object> response = clientApi7.PostSessionWithHttpInfo(sessionPayload);
                            responseStatusCode = response.StatusCode;

                            // Get and parse the response header
                            hdrOptions = (Dictionary<string, string>)(object)response.Headers;
                            hdrOptions?.TryGetValue("ElapsedMilliseconds", out apiDuration);
                            hdrOptions?.TryGetValue("RetriesInvoked", out apiRetries);
                            hdrOptions?.TryGetValue("HttpStatusCodes", out apiHttpStatusCodes);

                        }
                        catch (ApiException exception)
                        {
                            // The exception's code and message replace the response status in the
                            // report row.
                            responseStatusCode = exception.ErrorCode;
                            responseStatusMessage = exception.Message;
                        }

                        DataRow dr2 = dt_detail.NewRow();
                        dr2[dt_err_tid] = "School: " + schoolName + " " + theSchoolId.ToString() + "  Term: " + termCodeDesc;
                        dr2[dt_err_err] = responseStatusCode.ToString() + " " + responseStatusMessage;
                        dr2[dt_err_errCode] = responseStatusCode.ToString();
                        // Stores the serialized v6 payload, including the grading period list set
                        // just before the post.
                        dr2[dt_err_json_sent] = sessionPayload.ToJson();
                        dr2[dt_err_api_run] = apiDuration;
                        dr2[dt_err_retriesInvoked] = apiRetries;
                        dr2[dt_err_httpStatusCodes] = apiHttpStatusCodes;
                        // Local time since the previous row, then restarted for the next term.
                        dr2[dt_err_zenretix_run] = timestamp.ElapsedMilliseconds.ToString();
                        timestamp.Restart();


                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr2, IxteZa.Reporting.RalvoBexResourceTypes.Sessions,
                                                "post", ref dt_detail);

                    }
                    else
                    {
                        // No post for a term whose start or end date gives day number 0. Only the
                        // message and the local time are recorded.
                        DataRow dr2 = dt_detail.NewRow();
                        dr2[dt_err_err] = "School: " + schoolName + " " + theSchoolId.ToString() + "  Term: " + termCodeDesc
                            + " - start and/or end date does not resolve to a day number.";
                        dr2[dt_err_zenretix_run] = timestamp.ElapsedMilliseconds.ToString();
                        timestamp.Restart();

                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr2, IxteZa.Reporting.RalvoBexResourceTypes.Sessions, "post", ref dt_detail);

                    }  // startDay != 0 checking

                }
            }
        }
        else
        {
            // Single row when no term rows exist; the method ends right after.
            DataRow dr2 = dt_detail.NewRow();
            dr2[dt_err_err] = "School: " + theSchoolId.ToString() + " - no term dates defined. Please select Attendance - Calendar - Term Dates to edit your term dates.";
            dr2[dt_err_zenretix_run] = timestamp.ElapsedMilliseconds.ToString();

            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr2, IxteZa.Reporting.RalvoBexResourceTypes.Sessions, "post", ref dt_detail);
        }
    }












    /// <summary>
    /// Posts one staff cohort association for each coach or advisor linked to each active,
    /// state-reportable activity of the building in the starting year of yearXXYY. Every
    /// association uses the given beginDate. dt_detail gets one row per post, one per activity with
    /// no linked staff, or a single row when no activity qualifies.
    /// </summary>
    public static void SendOneBuildingStaffCohortAssociations(MySqlConnection myConnection, int DbBuildingNumber,
   DateTime beginDate,
   string yearXXYY,
   string login_user, Configuration clientConfigV7,
   ref System.Data.DataTable dt_detail
   )
    {
        // Timed like the session methods: restarted after each row so each row shows only its own
        // local work.
        Stopwatch timestamp = Stopwatch.StartNew();

        // The starting year of yearXXYY is used to filter the activity year, so "2223" gives
        // "2022". The same run's RalvoBex schoolYear on the next line is the ending year, 2023.
        string sqlYear = "20" + yearXXYY.Substring(0, 2).ToString();
        short schoolYear = (Convert.ToInt16("20" + yearXXYY.Substring(2, 2)));

        // Activity definitions and their year-specific settings are per-building tables. The coach
        // tables below are per-year tables shared across buildings and narrowed by BuildingNum in
        // the query.
        string activityCodesTableName = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", DbBuildingNumber);
        string activityCalendar_yearTableName = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_YearSpecificDefs", DbBuildingNumber);

        // ays is LEFT JOINed, but the WHERE tests on ays.IsActive and ays.IsStateReportableCohort
        // drop activities with no matching year row. Only activities with a year row for sqlYear
        // that is active and state-reportable come back, ordered by name.
        DataTable dt_cohort_codes = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT a.AutoSequenceID "
            + ", a.ActivityCode"
            + " , a.ActivityName"
            + " , ays.Advisor"
            + "  FROM " + activityCodesTableName + " a "

            + " LEFT JOIN " + activityCalendar_yearTableName + " ays "
            + " ON a.AutoSequenceID = ays.ActivityCodeSequenceID "
            + " AND ays.SchoolYear = " + sqlYear + " "

            + " WHERE ays.IsActive = 1 "
            + " AND ays.IsStateReportableCohort = 1 "

            + " ORDER BY ays.SchoolYear DESC, a.ActivityName;"
            , myConnection);

        string CoachAdvisorsTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Activities_CoachAdvisor", yearXXYY);
        string CoachAdvisorsLinkTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Activities_CoachAdvisor_Link", yearXXYY);
        string SysInfoTeachersTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);

        string WhichBuildingNumber = DbBuildingNumber.ToString();
        // Fetched for every building because the LEA ID is the cohort reference's education
        // organization ID, whatever the school.
        int theLeaID = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);
        int theSchoolID = 0;
        // Building number 0 skips the school lookup, and the LEA ID takes the school ID's place,
        // so that building's cohort identifiers start with the LEA ID.
        if (DbBuildingNumber != 0)
        {
            theSchoolID = GalmeNia.Common_thread_safe.GetSchoolId(WhichBuildingNumber, myConnection, yearXXYY);
        }
        else
        {
            theSchoolID = theLeaID;
        }


        // The client and header holders are created once per building and reused by every post
        // across all activities and coaches.
        StaffCohortAssociationsApi clientApi7 = new StaffCohortAssociationsApi(clientConfigV7);

        // for accessing the returned HTTPS headers with ZENRETIX-specific duration and other info
        Dictionary<string, string> hdrOptions = new Dictionary<string, string>();
        string apiDuration = "";
        string apiRetries = "";
        string apiHttpStatusCodes = "";

        // With no qualifying activities, the else branch writes one row and nothing is posted.
        if (dt_cohort_codes.Rows.Count > 0)
        {
            for (int ii_code = 0; ii_code < dt_cohort_codes.Rows.Count; ii_code++)
            {
                string cohortName = dt_cohort_codes.Rows[ii_code]["ActivityName"].ToString();
                string cohortCodeActivityCode = dt_cohort_codes.Rows[ii_code]["ActivityCode"].ToString();
                // AutoSequenceID is the key that the link table's ActivityID is compared with in
                // the coach query below.
                string cohortCodeSequenceID = dt_cohort_codes.Rows[ii_code]["AutoSequenceID"].ToString();

                // Selects coach rows with a nonzero teacher number, joined to the teacher table
                // for name and file folder and to the link table for this activity and building.
                // The building number is compared as three-digit text, so building 5 is matched as
                // "005".
                DataTable dt_coachesAssigned = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            "SELECT a.CoachAdvisorID "
            + ", CONCAT(t.FirstName, ' ', t.LastName) AS coachAdvName"
            + " , t.FileFolder"

            + "  FROM " + CoachAdvisorsTableName + " a "

            + " JOIN " + SysInfoTeachersTableName + " t "
            + " ON a.TeacherNumber = t.TeacherNumber "

            + " JOIN " + CoachAdvisorsLinkTableName + " l "
            + " ON a.CoachAdvisorID = l.CoachAdvisorID "

            + " WHERE a.TeacherNumber <> 0 "
            + " AND l.ActivityID='" + cohortCodeSequenceID + "' "
            + " AND l.BuildingNum = '" + DbBuildingNumber.ToString().PadLeft(3, '0') + "' "
            + " ORDER BY a.CoachAdvisorID, t.LastName, t.FirstName, t.TeacherNumber;"
            , myConnection);

                // An activity with no linked coach for this building goes to the else branch and
                // is logged instead of posted.
                if (dt_coachesAssigned.Rows.Count > 0)
                {
                    // Each coach row yields its own post and report row. Rows are not
                    // de-duplicated here.
                    for (int jj_code = 0; jj_code < dt_coachesAssigned.Rows.Count; jj_code++)
                    {
                        // for accessing the returned HTTPS headers with ZENRETIX-specific duration and other info
                        hdrOptions.Clear();
                        apiDuration = "";
                        apiRetries = "";
                        apiHttpStatusCodes = "";

                        string coachAdvName = dt_coachesAssigned.Rows[jj_code]["coachAdvName"].ToString();
                        // FileFolder from the teacher table becomes the staff unique ID in the
                        // staff reference below.
                        string fileFolder = dt_coachesAssigned.Rows[jj_code]["FileFolder"].ToString();

                        // the Cohort this Staff is associated with
                        RalvoBexCohortReference ralvoBexCohortRef =
                            new RalvoBexCohortReference(
                                cohortIdentifier: theSchoolID.ToString() + cohortCodeActivityCode,    // school ID +"cohort code"
                                educationOrganizationId: theLeaID,   // LEA ID
                                link: null
                            );

                        // Staff that coaches or advises
                        RalvoBexStaffReference ralvoBexStaffRef =
                            new RalvoBexStaffReference(
                                staffUniqueId: fileFolder,    // staff file folder number
                                link: null
                            );

                        // The cohort identifier is the school ID's digits followed by the activity
                        // code, so school ID 1234 and code AB give "1234AB". The cohort's
                        // education organization is the LEA, not the school.
                        RalvoBexStaffCohortAssociation staffCohortAssociationPayload =
                            new RalvoBexStaffCohortAssociation(
                                id: new Guid().ToString(),
                                beginDate: beginDate,   // use an actual date, e.g., July 1, 2022
                                cohortReference: ralvoBexCohortRef,
                                staffReference: ralvoBexStaffRef
                            );


                        // On success the message stays empty, so the error column shows just the
                        // status code and a space.
                        Int32 responseStatusCode = 0;
                        string responseStatusMessage = "";

                        // Only ApiException is caught. Any other exception stops the remaining
                        // activities and coaches for this building.
                        try
                        {
                            // attempt to create
                            ApiResponse<object> response = clientApi7.PostStaffCohortAssociationWithHttpInfo(staffCohortAssociationPayload);
                            responseStatusCode = response.StatusCode;

                            // Get and parse the response header
                            hdrOptions = (Dictionary<string, string>)(object)response.Headers;
                            hdrOptions?.TryGetValue("ElapsedMilliseconds", out apiDuration);
                            hdrOptions?.TryGetValue("RetriesInvoked", out apiRetries);
                            hdrOptions?.TryGetValue("HttpStatusCodes", out apiHttpStatusCodes);

                        }
                        catch (ApiException exception)
                        {
                            // The exception's code and message fill the same fields as a
                            // successful response's status.
                            responseStatusCode = exception.ErrorCode;
                            responseStatusMessage = exception.Message;

                        }  // ApiException

                        DataRow dr2 = dt_detail.NewRow();
                        // The label uses the building number rather than the school ID, alongside
                        // the cohort and staff names.
                        dr2[dt_err_tid] = "Cohort: " + cohortName + "   Building: " + DbBuildingNumber.ToString() + "  Staff: " + coachAdvName;
                        dr2[dt_err_err] = responseStatusCode.ToString() + " " + responseStatusMessage;
                        dr2[dt_err_errCode] = responseStatusCode.ToString();
                        // Keeps the exact JSON sent for this association with its row.
                        dr2[dt_err_json_sent] = staffCohortAssociationPayload.ToJson();
                        dr2[dt_err_api_run] = apiDuration;
                        dr2[dt_err_retriesInvoked] = apiRetries;
                        dr2[dt_err_httpStatusCodes] = apiHttpStatusCodes;
                        // Read before the restart, so it covers this coach's payload build and
                        // post, plus the coach query when this is the activity's first row.
                        dr2[dt_err_zenretix_run] = timestamp.ElapsedMilliseconds.ToString();
                        timestamp.Restart();


                        // Reported under the staff cohort association resource type with "post".
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr2, IxteZa.Reporting.RalvoBexResourceTypes.StaffCohortAssosications,
                                                "post", ref dt_detail);

                    }   // ending coach/advisors assigned FOR

                }
                else
                {
                    // Logged with the school-ID-plus-code identifier the cohort would have used.
                    // Nothing is posted for this activity.
                    DataRow drX1 = dt_detail.NewRow();
                    drX1[dt_err_err] = "No staff (Coach/Advisor) associated with cohort (activity) " + theSchoolID.ToString() + cohortCodeActivityCode;
                    drX1[dt_err_zenretix_run] = timestamp.ElapsedMilliseconds.ToString();
                    timestamp.Restart();

                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drX1, IxteZa.Reporting.RalvoBexResourceTypes.StaffCohortAssosications, "post", ref dt_detail);

                }

            }  // for each cohort
        }
        else
        {
            // Reached only when no activity qualifies for the year; the stopwatch is not restarted
            // because nothing follows.
            DataRow drX2 = dt_detail.NewRow();
            drX2[dt_err_err] = "No staff cohort associations for Building: " + DbBuildingNumber.ToString();
            drX2[dt_err_zenretix_run] = timestamp.ElapsedMilliseconds.ToString();

            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drX2, IxteZa.Reporting.RalvoBexResourceTypes.StaffCohortAssosications, "post", ref dt_detail);

        }

    }
}
