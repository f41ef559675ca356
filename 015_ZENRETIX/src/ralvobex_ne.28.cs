/*
 * Pushes one student's course transcript records from local MySQL tables to a remote course
 * transcript API. SendOneStudentCourseTranscripts_v6 uses the MelbeLix.Sdk.v6 client and models,
 * and SendOneStudentCourseTranscripts_v7 uses the MelbeLix.Sdk ones. Each method runs one SQL
 * query joining the building's transcript, course and grade tables with the year's student table,
 * a term crosswalk, a term list, a state course list and the state-ID join, then walks the rows in
 * order. A row whose state course code is missing from the current year's list becomes an error
 * report row; every other row becomes a course transcript model that is posted, and the outcome is
 * also reported. Descriptors are resolved through GetDescriptorURLandValue against
 * dt_AllDescriptors, and all report rows go into the caller's dt_detail via
 * Reporting.AddCountableRowToRalvoBexReportWithDefaults.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using MySql.Data.MySqlClient;
using System.Data;
using System.Web;
using MelbeLix.Sdk;
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using System.Diagnostics;
using SolviVex;
using TelmeLio;
using ZENRETIXEducation_thread_safe;
using ZENRETIXLiveStudentData_thread_safe;
using ZENRETIXLiveStudentData;
using ZENRETIXSharedFunctions_thread_safe;
using BririVio.v41;
using RalvoBexMessages = IxteZa;
using DalmeVia;
using MelbeLix.Sdk.v6;
using PushSharp.Core;
using MelbeLix.Sdk.v6.Api.Resources;
using MelbeLix.Sdk.v6.Models.Resources;


public partial class ralvobex_ne : ralvobex_zenretix
{

    /// <summary>
    /// Posts every reportable transcript row of stuRefNum in building db_bldgNum for school year
    /// yearXXYY through the v6 CourseTranscriptsApi, although the configuration parameter has the
    /// MelbeLix.Sdk.Client type. grade_level_cutoff is either "ALL" or a minimum grade level.
    /// Nothing is returned: every result, errors included, ends up as a row in dt_detail.
    /// </summary>
    public static void SendOneStudentCourseTranscripts_v6(MySqlConnection myConnection, string stuRefNum, string grade_level_cutoff, int db_bldgNum, ref DataTable dt_AllDescriptors, string yearXXYY,
       MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)

    {
        // The stopwatch is restarted after each reported row, so ZENRETIX_RunDuration is the time
        // spent since the previous report row, not since the start.
        Stopwatch zenretixStopWatch = Stopwatch.StartNew();
        
        // The student table is chosen per school year, while the three transcript tables below are
        // chosen per building, so the join matches a student on both StuRefNum and
        // DbBuildingNumber.
        string studentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        string CourseDefinitionTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", db_bldgNum);
        string TranscriptGradesTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", db_bldgNum);
        string transcriptTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", db_bldgNum);
        // These three tables carry no year or building suffix; the state course list is instead
        // narrowed to one year by its YearAsOfSpring column in the join.
        string staticTermsTable = "Static_Terms";
        string gerdingTermCrosswalkTable = "static_GradingTermCrosswalk";
        string staticRalvoBexCourses_tablename = "static_RalvobexCourses";

        // yearXXYY must start with four digits. For "2324", year becomes 2023, yearAsOfSpring 2024
        // and yearAsOfFall 23. A shorter string makes Substring throw, and non-digits make the
        // conversion throw, before any query runs.
        Int16 year = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        Int16 yearAsOfSpring = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        Int32 yearAsOfFall = Convert.ToInt32(yearXXYY.Substring(0, 2));

        // 20160713: State Id and student state info enrollment tables
        string stateIDTable = String.Empty;
        // Returns the column expression holding the state ID for the class's
        // statePostalAbreviation. It also writes into stateIDTable the join text that makes that
        // column available, which is spliced verbatim after the other joins in the query.
        string stateid_column = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref stateIDTable);

        // The LEA id is read once per call and reused in every student academic record reference
        // posted below.
        int leaId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);


        // Stays empty when the cutoff is "ALL", so every grade level is kept.
        string grade_levelWhere = "";
        if (grade_level_cutoff != "ALL")
        {
            // The escaped value is quoted and has 0 added so MySQL compares numerically. A cutoff
            // of "09" becomes 9 and keeps grade levels 9 and up; a null cutoff becomes '' + 0,
            // that is 0.
            grade_levelWhere = " AND ts.GradeLevel >= ('" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(grade_level_cutoff ?? "") + "' + 0)";
        }

        // The aliases here are the names read from dt_courses below, so renaming one means
        // changing the matching Rows[i] lookup. The inner join to the term crosswalk drops rows
        // whose TermNumber has no crosswalk entry. tg.GradeName != '' also drops rows with no
        // matching grade, since a NULL comparison is not true. The state course list is joined
        // only for yearAsOfSpring, so CurrentYearTitle is NULL when the SCED code is absent from
        // that year's list. Both yearly YR term codes are shown as 'YR'.
        string sqlStr = @"SELECT " +
        " s.LastName " +
        ", s.FirstName " +
        ", s.BuildingNumber " +
        ", s.DbBuildingNumber " +
        ", ts.AutoSequenceID" +
        ", ts.CourseNum " +
        ", tc.UserCourseID " +
        ", tc.Year AS TranscriptCourseYearAsOfSpring " +
        ", ts.TermNumber" +
        ", tcc.RalvoBexTermDescriptorName" +
        ", tcc.RalvoBexTermDescriptor_NE_V3" +
        ", ts.GradeNumber" +
        ", ts.Year" +
        ", ts.GradeLevel" +
        ", (CASE WHEN term.TermCodeDescShort = 'YR(S)' THEN 'YR' WHEN term.TermCodeDescShort = 'YR(T)' THEN 'YR' ELSE term.TermCodeDescShort END) AS Term" +
        ", tc.CourseName" +
        ", ts.ScedCode " +
        ", IFNULL(tc.IsCourseInGCR,0) AS IsCourseInGCR" +
        ", tg.GradeName" +
        ", IFNULL(tg.IsGradeInGCR,0) AS IsGradeInGCR" +
        ", Format(tc.CourseWeight/tc.Divisor,3) AS CourseWeight" +
        ", ts.Comment" +
        ", ts.IsTransferGrade AS IsTransfer" +
        ", ts.IsStudentInGPA AS IsGPA" +
        ", ts.IsStudentInGCR AS IsCredit" +
        ", sec.Title AS CurrentYearTitle" +
        ", " + stateid_column +
        " AS StateID " +

        " FROM " + transcriptTable + " ts" +
        " JOIN " + studentsTable + " s ON s.StuRefNum = ts.StuRefNum and s.DbBuildingNumber = " + db_bldgNum.ToString() +

        " JOIN " + gerdingTermCrosswalkTable + " tcc ON tcc.ZENRETIXTermCode = ts.TermNumber" +

        " LEFT JOIN " + CourseDefinitionTable + " tc ON ts.CourseNum = tc.CourseNum AND ts.Year = tc.Year" +

        " LEFT JOIN " + TranscriptGradesTable + " tg ON ts.GradeNumber = tg.GradeNumber  AND ts.Year = tg.Year" +

        " LEFT JOIN " + staticTermsTable + " term ON " +
            "ts.TermNumber = term.TermCode" +

         " LEFT JOIN " + staticRalvoBexCourses_tablename + " sec ON ( " +
             "ts.ScedCode = sec.code AND sec.YearAsOfSpring = " + yearAsOfSpring.ToString() + " ) " +

        stateIDTable + // 20160713: State ID and student state info enrollment tables

        " WHERE ts.StuRefNum=('" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(stuRefNum ?? "") + "' + 0)" +
                " AND s.DbBuildingNumber = " + db_bldgNum.ToString() +
        "  AND " + stateid_column + "!= ''" +        // ZENRETIX20130904 Only send it if the student has a state ID (this also check for null values). //
        "  AND tg.GradeName!= '' " +  // only send grades that we have ingcr,ingpa,ismg crosswalked to the grade scale
        grade_levelWhere +
        " AND ts.ScedCode!=''";


        DataTable dt_courses = new DataTable();
        // Runs the whole query on the caller's connection. The query has no ORDER BY, so rows are
        // handled in whatever order MySQL returns them.
        dt_courses = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlStr, myConnection);

        // One API client is built per call and reused for every row of this student.
        MelbeLix.Sdk.v6.Api.Resources.CourseTranscriptsApi clientV6 = new MelbeLix.Sdk.v6.Api.Resources.CourseTranscriptsApi(clientConfigV7);


        // Holds the diagnostic header values of the latest response; declared once per call and
        // reused across rows.
        Dictionary<string, string> responseV6_Headers = new Dictionary<string, string>();
        string responseV6_elapsedMilliseconds = "";
        string responseV6_retries = "";
        string responseV6_httpStatusCodes = "";

        // Each row ends one of three ways: skipped silently, written as an error report row, or
        // posted and then reported.
        for (int i = 0; i < dt_courses.Rows.Count; i++)
        {

            // The SCED code is left-padded with zeros to six characters, so "1234" becomes
            // "001234"; codes already six or longer are unchanged.
            string SUBSTITUTE_ScedCode = dt_courses.Rows[i]["ScedCode"].ToString().PadLeft(6, '0');
            string transcript_GradeName = dt_courses.Rows[i]["GradeName"].ToString();
            string CurrentYearTitle = dt_courses.Rows[i]["CurrentYearTitle"].ToString();
            string courseNum = "";

            // The transcript course year picks which local identifier is reported as the course
            // number. A course year of 2021 uses ts.CourseNum, while 2022 or later uses
            // tc.UserCourseID.
            Int16 thisCourseYear = Convert.ToInt16(dt_courses.Rows[i]["TranscriptCourseYearAsOfSpring"]);
            if (thisCourseYear < 2022)
            {
                courseNum = dt_courses.Rows[i]["CourseNum"].ToString();
            }
            else
            {
                courseNum = dt_courses.Rows[i]["UserCourseID"].ToString();
            }

            // Rows failing this test get no report row at all, unlike the missing-course-title
            // case below.
            if (SUBSTITUTE_ScedCode != "" && transcript_GradeName != "")
            {
                string sLastName = dt_courses.Rows[i]["LastName"].ToString();
                string sFirstName = dt_courses.Rows[i]["FirstName"].ToString();
                string sStateId = dt_courses.Rows[i]["StateId"].ToString();
                string transcript_extra1 = dt_courses.Rows[i]["CourseName"].ToString();
                string transcript_Term = dt_courses.Rows[i]["Term"].ToString();
                // This is the transcript row's own year, sent in the academic record reference and
                // shown in report text. It can differ from yearAsOfSpring, which only matches the
                // state course list.
                Int16 transcript_Year = Convert.ToInt16(dt_courses.Rows[i]["Year"]);


                // An empty title means the left join found no entry for this SCED code in
                // yearAsOfSpring. The row is reported with error code 004 and never posted.
                if (string.IsNullOrEmpty(CurrentYearTitle))
                {
                    //ZENRETIX20130712: If the State Course Code cannot be found in the RalvoBex Course List
                    //Do not report it
                    DataRow dr = dt_detail.NewRow();
                    dr["ERROR_STU"] = "Student: " + sLastName + ", " + sFirstName +
                                "  Course: " + transcript_extra1 + "(" + courseNum + ")" +
                                " Term: " + transcript_Term + "  School Year as of Spring: " + transcript_Year;
                    dr["ERROR"] = " Transcript Record cannot be reported in the current year with State Course code: " + SUBSTITUTE_ScedCode;
                    dr["ERROR_CODE"] = "004";
                    // The elapsed time is stored before the restart, so each report row carries
                    // the time since the previous report row of this call.
                    dr["ZENRETIX_RunDuration"] = zenretixStopWatch.ElapsedMilliseconds.ToString();
                    zenretixStopWatch.Restart();
                    RalvoBexMessages.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexMessages.Reporting.RalvoBexResourceTypes.StudentCourseTranscripts, "post", ref dt_detail);
                }
                else
                { 
                    // The two GCR flags default to 0 through IFNULL. CourseWeight comes back as
                    // text with three decimals: weight 5 and divisor 10 give "0.500", which parses
                    // to 0.5.
                    bool bIsCourseInGCR = Convert.ToBoolean(dt_courses.Rows[i]["IsCourseInGCR"]);
                    bool bIsGradeInGCR = Convert.ToBoolean(dt_courses.Rows[i]["IsGradeInGCR"]);
                    bool bIsCredit = Convert.ToBoolean(dt_courses.Rows[i]["IsCredit"]);
                    double dCourseWeight = Convert.ToDouble(dt_courses.Rows[i]["CourseWeight"]);

                    double dCreditValue = 0.0;
                    // Credit is earned only when the course, grade and student flags all hold.
                    // With weight 0.5 and all three true, the credit is 0.5; if any one is false,
                    // it is 0.
                    if (bIsCourseInGCR && bIsGradeInGCR && bIsCredit)
                        dCreditValue = dCourseWeight;
                    else
                        dCreditValue = 0.0;

                    string fk_CourseAttemptResultDescriptor = "";
                    if (transcript_GradeName == "W" || transcript_GradeName == "WD")
                    {
                        fk_CourseAttemptResultDescriptor =
                            GetDescriptorURLandValue("CourseAttemptResultDescriptor", "Withdrawn", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                    }
                    else if (transcript_GradeName == "I")
                    {
                        fk_CourseAttemptResultDescriptor =
                            GetDescriptorURLandValue("CourseAttemptResultDescriptor", "Incomplete", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                    }
                    else if (bIsGradeInGCR == true)
                    {
                        fk_CourseAttemptResultDescriptor =
                            GetDescriptorURLandValue("CourseAttemptResultDescriptor", "Pass", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                    }
                    else
                    {
                        fk_CourseAttemptResultDescriptor =
                            GetDescriptorURLandValue("CourseAttemptResultDescriptor", "Fail", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);

                    }

                    string transcript_TermNumber = dt_courses.Rows[i]["TermNumber"].ToString();  // e.g. 10 for YR
                    // The term descriptor comes from the crosswalk row matched on TermNumber, so
                    // each term code is posted with its own descriptor value.
                    string transcript_TermDescriptorV6 = dt_courses.Rows[i]["RalvoBexTermDescriptor_NE_V3"].ToString();

                    //*** MAPPING CIDs ***//  
                    var clientCID_V6 = new MelbeLix.Sdk.v6.Models.Resources.RalvoBexCourseReference(SUBSTITUTE_ScedCode, 1, null);

                    // Ties the transcript to the LEA, the transcript's school year, the student's
                    // state ID and the resolved term descriptor.
                    MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentAcademicRecordReference studentAcademicRecordReferenceV6 =
                        new MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentAcademicRecordReference(leaId, transcript_Year, sStateId,
                        GetDescriptorURLandValue("TermDescriptor", transcript_TermDescriptorV6, DateTime.Now, ref dt_AllDescriptors, ref dt_detail), null);

                    //Make Course Transcript Object
                    var eleUpdateV7 = new MelbeLix.Sdk.v6.Models.Resources.RalvoBexCourseTranscript(
                        Guid.Empty.ToString(),
                        fk_CourseAttemptResultDescriptor,
                        clientCID_V6,
                        null,
                        studentAcademicRecordReferenceV6,
                        null,
                        courseNum,
                        null, null, null, null, null, null, null, null,
                        transcript_extra1,
                        null, null, null,
                        dCreditValue,
                        null, null, null, null, null, null, null, null
                    );

                    // FinalLetterGradeEarned or FinalNumericGradeEarned (dependent on string.IsNumeric for input value)
                    bool isNumericTranscriptGrade = IsNumeric(transcript_GradeName);
                    // A numeric grade such as "93" is sent as FinalNumericGradeEarned 93.0.
                    // Anything else, such as "B+", is sent as FinalLetterGradeEarned, so only one
                    // of the two is set per row.
                    if (isNumericTranscriptGrade == true)
                        eleUpdateV7.FinalNumericGradeEarned = Convert.ToDouble(transcript_GradeName);
                    else
                        eleUpdateV7.FinalLetterGradeEarned = transcript_GradeName;


                    // The grade level is padded to two digits before the descriptor lookup, so "9"
                    // looks up "09" while "12" stays "12".
                    string transcript_gradelevel = dt_courses.Rows[i]["GradeLevel"].ToString();
                    eleUpdateV7.WhenTakenGradeLevelDescriptor =
                            GetDescriptorURLandValue("GradeLevelDescriptor", transcript_gradelevel.ToString().PadLeft(2, '0'), DateTime.Now, ref dt_AllDescriptors, ref dt_detail);

                    //Send Post message for Association
                    int httpStatusCode = 0;
                    string exceptionMsg = "";
                    // Clearing and blanking these before each post keeps a previous row's timing
                    // and retry values out of this row's report when the post throws.
                    responseV6_Headers.Clear();
                    responseV6_elapsedMilliseconds = "";
                    responseV6_retries = "";
                    responseV6_httpStatusCodes = "";


                    try
                    {

                        // Only ApiException is caught. Any other exception from the post leaves
                        // the method, and the student's remaining rows are not sent.
                        ApiResponse<object> courseTranscriptV7_ApiResponse = clientV6.PostCourseTranscriptWithHttpInfo(eleUpdateV7);

                        httpStatusCode = courseTranscriptV7_ApiResponse.StatusCode;

                        // A missing header key leaves the matching value null, because TryGetValue
                        // sets its out argument to the default on a miss. The null-conditional
                        // calls skip all three reads when the cast yields null.
                        responseV6_Headers = (Dictionary<string, string>)courseTranscriptV7_ApiResponse.Headers;
                        responseV6_Headers?.TryGetValue("ElapsedMilliseconds", out responseV6_elapsedMilliseconds);
                        responseV6_Headers?.TryGetValue("RetriesInvoked", out responseV6_retries);
                        responseV6_Headers?.TryGetValue("HttpStatusCodes", out responseV6_httpStatusCodes);

                    }
                    catch (ApiException ex)
                    {
                        // On an API error, the status code and message come from the exception,
                        // and the header-based report columns stay empty.
                        httpStatusCode = ex.ErrorCode;
                        exceptionMsg = ex.Message;
                    }

                    // A report row is written for every posted transcript, successful or not.
                    // ERROR_CODE holds the HTTP status, which alone tells success from failure,
                    // and JSON_SENT records the exact body that was posted.
                    DataRow dr = dt_detail.NewRow();
                    dr["ERROR_STU"] = "Student: " + sLastName + ", " + sFirstName +
                               "  Course: " + transcript_extra1 + "(" + courseNum + ")" +
                               " Term: " + transcript_Term + "  School Year as of Spring: " + transcript_Year;
                    dr["ERROR"] = "  HTTP code: " + httpStatusCode.ToString() + " " + exceptionMsg;
                    dr["ERROR_CODE"] = httpStatusCode.ToString();
                    dr["JSON_SENT"] = eleUpdateV7.ToJson();
                    dr["API_RunDuration"] = responseV6_elapsedMilliseconds;
                    dr["RetriesInvoked"] = responseV6_retries;
                    dr["HttpStatusCodes"] = responseV6_httpStatusCodes;
                    // This time includes the post itself, while API_RunDuration holds the timing
                    // value reported in the response header.
                    dr["ZENRETIX_RunDuration"] = zenretixStopWatch.ElapsedMilliseconds.ToString();
                    zenretixStopWatch.Restart();

                    RalvoBexMessages.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexMessages.Reporting.RalvoBexResourceTypes.StudentCourseTranscripts, "post", ref dt_detail);
                }
            }
        }

        // Added only when the query returned nothing; rows skipped or reported as errors in the
        // loop do not trigger it. The stopwatch is not restarted because the method ends here.
        if (dt_courses.Rows.Count == 0)
        {
            DataRow dr = dt_detail.NewRow();
            dr["ERROR_STU"] = "StudentRefNum: " + stuRefNum.ToString() + " Building Number: " + db_bldgNum.ToString() + " Year XXYY: " + yearXXYY.ToString();
            dr["ERROR"] = "No Transcript Data Found";
            dr["ERROR_CODE"] = "004";
            dr["ZENRETIX_RunDuration"] = zenretixStopWatch.ElapsedMilliseconds.ToString();
            RalvoBexMessages.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexMessages.Reporting.RalvoBexResourceTypes.StudentCourseTranscripts, "post", ref dt_detail);
        }
    }
    /// <summary>
    /// Same flow as SendOneStudentCourseTranscripts_v6, but through the MelbeLix.Sdk
    /// CourseTranscriptsApi and models. Every posted transcript uses the fixed "Year Round" term
    /// descriptor, and the school course number is sent as an alternative course identification
    /// code rather than a direct constructor argument.
    /// </summary>
    public static void SendOneStudentCourseTranscripts_v7(MySqlConnection myConnection, string stuRefNum, string grade_level_cutoff, int db_bldgNum, ref DataTable dt_AllDescriptors, string yearXXYY,
       MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)

    {
        // The stopwatch is restarted after each reported row, so ZENRETIX_RunDuration is the time
        // spent since the previous report row.
        Stopwatch zenretixStopWatch = Stopwatch.StartNew();
        
        // As in the v6 method, the student table is chosen per school year and the transcript
        // tables per building.
        string studentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        string CourseDefinitionTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", db_bldgNum);
        string TranscriptGradesTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", db_bldgNum);
        string transcriptTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", db_bldgNum);
        string staticTermsTable = "Static_Terms";
        string gerdingTermCrosswalkTable = "static_GradingTermCrosswalk";
        string staticRalvoBexCourses_tablename = "static_RalvobexCourses";

        // Same year parsing: "2324" gives 2023, 2024 and 23, and at least four leading digits are
        // required.
        Int16 year = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        Int16 yearAsOfSpring = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        Int32 yearAsOfFall = Convert.ToInt32(yearXXYY.Substring(0, 2));

        // 20160713: State Id and student state info enrollment tables
        string stateIDTable = String.Empty;
        // The join text written into stateIDTable only works when appended after the other joins,
        // which is where the query below places it.
        string stateid_column = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref stateIDTable);

        int leaId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);


        string grade_levelWhere = "";
        // "ALL" disables the grade filter. Any other value, including null, filters GradeLevel
        // against that value plus 0.
        if (grade_level_cutoff != "ALL")
        {
            grade_levelWhere = " AND ts.GradeLevel >= ('" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(grade_level_cutoff ?? "") + "' + 0)";
        }

        // Same query as the v6 method, so both report the same rows for the same inputs. A column
        // or join change here must be matched by the row reads below, and in the v6 method to keep
        // them aligned.
        string sqlStr = @"SELECT " +
        " s.LastName " +
        ", s.FirstName " +
        ", s.BuildingNumber " +
        ", s.DbBuildingNumber " +
        ", ts.AutoSequenceID" +
        ", ts.CourseNum " +
        ", tc.UserCourseID " +
        ", tc.Year AS TranscriptCourseYearAsOfSpring " +
        ", ts.TermNumber" +
        ", tcc.RalvoBexTermDescriptorName" +
        ", tcc.RalvoBexTermDescriptor_NE_V3" +
        ", ts.GradeNumber" +
        ", ts.Year" +
        ", ts.GradeLevel" +
        ", (CASE WHEN term.TermCodeDescShort = 'YR(S)' THEN 'YR' WHEN term.TermCodeDescShort = 'YR(T)' THEN 'YR' ELSE term.TermCodeDescShort END) AS Term" +
        ", tc.CourseName" +
        ", ts.ScedCode " +
        ", IFNULL(tc.IsCourseInGCR,0) AS IsCourseInGCR" +
        ", tg.GradeName" +
        ", IFNULL(tg.IsGradeInGCR,0) AS IsGradeInGCR" +
        ", Format(tc.CourseWeight/tc.Divisor,3) AS CourseWeight" +
        ", ts.Comment" +
        ", ts.IsTransferGrade AS IsTransfer" +
        ", ts.IsStudentInGPA AS IsGPA" +
        ", ts.IsStudentInGCR AS IsCredit" +
        ", sec.Title AS CurrentYearTitle" +
        ", " + stateid_column +
        " AS StateID " +

        " FROM " + transcriptTable + " ts" +
        " JOIN " + studentsTable + " s ON s.StuRefNum = ts.StuRefNum and s.DbBuildingNumber = " + db_bldgNum.ToString() +

        " JOIN " + gerdingTermCrosswalkTable + " tcc ON tcc.ZENRETIXTermCode = ts.TermNumber" +

        " LEFT JOIN " + CourseDefinitionTable + " tc ON ts.CourseNum = tc.CourseNum AND ts.Year = tc.Year" +

        " LEFT JOIN " + TranscriptGradesTable + " tg ON ts.GradeNumber = tg.GradeNumber  AND ts.Year = tg.Year" +

        " LEFT JOIN " + staticTermsTable + " term ON " +
            "ts.TermNumber = term.TermCode" +

         " LEFT JOIN " + staticRalvoBexCourses_tablename + " sec ON ( " +
             "ts.ScedCode = sec.code AND sec.YearAsOfSpring = " + yearAsOfSpring.ToString() + " ) " +

        stateIDTable + // 20160713: State ID and student state info enrollment tables

        " WHERE ts.StuRefNum=('" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(stuRefNum ?? "") + "' + 0)" +
                " AND s.DbBuildingNumber = " + db_bldgNum.ToString() +
        "  AND " + stateid_column + "!= ''" +        // ZENRETIX20130904 Only send it if the student has a state ID (this also check for null values). //
        "  AND tg.GradeName!= '' " +  // only send grades that we have ingcr,ingpa,ismg crosswalked to the grade scale
        grade_levelWhere +
        " AND ts.ScedCode!=''";


        DataTable dt_courses = new DataTable();
        // Runs the query on the caller's connection, with rows in MySQL's order since there is no
        // ORDER BY.
        dt_courses = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlStr, myConnection);

        // Built from the non-versioned SDK namespace with the same configuration object, once per
        // call, and reused for all rows.
        MelbeLix.Sdk.Api.Resources.CourseTranscriptsApi clientV7 = new MelbeLix.Sdk.Api.Resources.CourseTranscriptsApi(clientConfigV7);

        // Header values of the latest response, reset before each post below.
        Dictionary<string, string> responseV7_Headers = new Dictionary<string, string>();
        string responseV7_elapsedMilliseconds = "";
        string responseV7_retries = "";
        string responseV7_httpStatusCodes = "";

        for (int i = 0; i < dt_courses.Rows.Count; i++)
        {

            // Zero-padded to six characters, as in the v6 method.
            string SUBSTITUTE_ScedCode = dt_courses.Rows[i]["ScedCode"].ToString().PadLeft(6, '0');
            string transcript_GradeName = dt_courses.Rows[i]["GradeName"].ToString();
            string CurrentYearTitle = dt_courses.Rows[i]["CurrentYearTitle"].ToString();
            string courseNum = "";

            // A course year before 2022 reports CourseNum, otherwise UserCourseID. That value is
            // sent below as the school course code.
            Int16 thisCourseYear = Convert.ToInt16(dt_courses.Rows[i]["TranscriptCourseYearAsOfSpring"]);
            if (thisCourseYear < 2022)
            {
                courseNum = dt_courses.Rows[i]["CourseNum"].ToString();
            }
            else
            {
                courseNum = dt_courses.Rows[i]["UserCourseID"].ToString();
            }

            if (SUBSTITUTE_ScedCode != "" && transcript_GradeName != "")
            {
                string sLastName = dt_courses.Rows[i]["LastName"].ToString();
                string sFirstName = dt_courses.Rows[i]["FirstName"].ToString();
                string sStateId = dt_courses.Rows[i]["StateId"].ToString();
                string transcript_extra1 = dt_courses.Rows[i]["CourseName"].ToString();
                string transcript_Term = dt_courses.Rows[i]["Term"].ToString();
                Int16 transcript_Year = Convert.ToInt16(dt_courses.Rows[i]["Year"]);


                // No state course title for yearAsOfSpring: reported with code 004 and not posted.
                if (string.IsNullOrEmpty(CurrentYearTitle))
                {
                    //ZENRETIX20130712: If the State Course Code cannot be found in the RalvoBex Course List
                    //Do not report it
                    DataRow dr = dt_detail.NewRow();
                    dr["ERROR_STU"] = "Student: " + sLastName + ", " + sFirstName +
                                "  Course: " + transcript_extra1 + "(" + courseNum + ")" +
                                " Term: " + transcript_Term + "  School Year as of Spring: " + transcript_Year;
                    dr["ERROR"] = " Transcript Record cannot be reported in the current year with State Course code: " + SUBSTITUTE_ScedCode;
                    dr["ERROR_CODE"] = "004";
                    // Stores the time since the previous report row, then restarts the stopwatch.
                    dr["ZENRETIX_RunDuration"] = zenretixStopWatch.ElapsedMilliseconds.ToString();
                    zenretixStopWatch.Restart();
                    RalvoBexMessages.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexMessages.Reporting.RalvoBexResourceTypes.StudentCourseTranscripts, "post", ref dt_detail);
                }
                else
                {
                    // Flags and course weight are parsed exactly as in the v6 method.
                    bool bIsCourseInGCR = Convert.ToBoolean(dt_courses.Rows[i]["IsCourseInGCR"]);
                    bool bIsGradeInGCR = Convert.ToBoolean(dt_courses.Rows[i]["IsGradeInGCR"]);
                    bool bIsCredit = Convert.ToBoolean(dt_courses.Rows[i]["IsCredit"]);
                    double dCourseWeight = Convert.ToDouble(dt_courses.Rows[i]["CourseWeight"]);

                    double dCreditValue = 0.0;
                    // Credit equals the course weight only when all three flags hold; otherwise it
                    // is 0.
                    if (bIsCourseInGCR && bIsGradeInGCR && bIsCredit)
                        dCreditValue = dCourseWeight;
                    else
                        dCreditValue = 0.0;

                    string fk_CourseAttemptResultDescriptor = "";
                    if (transcript_GradeName == "W" || transcript_GradeName == "WD")
                    {
                        fk_CourseAttemptResultDescriptor =
                            GetDescriptorURLandValue("CourseAttemptResultDescriptor", "Withdrawn", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                    }
                    else if (transcript_GradeName == "I")
                    {
                        fk_CourseAttemptResultDescriptor =
                            GetDescriptorURLandValue("CourseAttemptResultDescriptor", "Incomplete", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                    }
                    else if (bIsGradeInGCR == true)
                    {
                        fk_CourseAttemptResultDescriptor =
                            GetDescriptorURLandValue("CourseAttemptResultDescriptor", "Pass", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                    }
                    else
                    {
                        fk_CourseAttemptResultDescriptor =
                            GetDescriptorURLandValue("CourseAttemptResultDescriptor", "Fail", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);

                    }

                    string transcript_TermNumber = dt_courses.Rows[i]["TermNumber"].ToString();  // e.g. 10 for YR
                    // Every row here uses "Year Round", regardless of its TermNumber or the
                    // crosswalk's descriptor column. A semester row is therefore posted with the
                    // same term descriptor as a full-year row.
                    string transcript_TermDescriptorV7 = "Year Round";

                    //*** MAPPING CIDs ***//  
                    var clientCID_V7 = new MelbeLix.Sdk.Models.Resources.RalvoBexCourseReference(SUBSTITUTE_ScedCode, 1, null);

                    // The academic record reference is keyed by LEA, school year, state ID and the
                    // single Year Round term.
                    MelbeLix.Sdk.Models.Resources.RalvoBexStudentAcademicRecordReference studentAcademicRecordReferenceV7 =
                        new MelbeLix.Sdk.Models.Resources.RalvoBexStudentAcademicRecordReference(leaId, transcript_Year, sStateId,
                        GetDescriptorURLandValue("TermDescriptor", transcript_TermDescriptorV7, DateTime.Now, ref dt_AllDescriptors, ref dt_detail), null);

                    // School course code sent as alternative course identification
                    List<MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscriptAlternativeCourseIdentificationCode> alternativeCourseCodesV7 =
                        new List<MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscriptAlternativeCourseIdentificationCode>();
                    // Wraps the course number chosen above with the "School course code"
                    // identification system descriptor; the list holds exactly this one entry.
                    MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscriptAlternativeCourseIdentificationCode schoolCourseCodeV7 =
                        new MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscriptAlternativeCourseIdentificationCode(
                        GetDescriptorURLandValue("CourseIdentificationSystemDescriptor", "School course code", DateTime.Now, ref dt_AllDescriptors, ref dt_detail), null, null, courseNum);
                    alternativeCourseCodesV7.Add(schoolCourseCodeV7);

                    //Make Course Transcript Object
                    var eleUpdateV7 = new MelbeLix.Sdk.Models.Resources.RalvoBexCourseTranscript(
                        Guid.Empty.ToString(),
                        fk_CourseAttemptResultDescriptor,
                        clientCID_V7,
                        null, null,
                        studentAcademicRecordReferenceV7,
                        null,
                        alternativeCourseCodesV7,
                        null, null, null, null, null, null, null, null,
                        transcript_extra1,
                        null, null, null,
                        dCreditValue,
                        null, null, null, null, null, null, null, null, null, null
                    );

                    // FinalLetterGradeEarned or FinalNumericGradeEarned (dependent on string.IsNumeric for input value)
                    bool isNumericTranscriptGrade = IsNumeric(transcript_GradeName);
                    // Numeric grade names go to FinalNumericGradeEarned, all others to
                    // FinalLetterGradeEarned.
                    if (isNumericTranscriptGrade == true)
                        eleUpdateV7.FinalNumericGradeEarned = Convert.ToDouble(transcript_GradeName);
                    else
                        eleUpdateV7.FinalLetterGradeEarned = transcript_GradeName;


                    // Two-digit padding matches the grade level descriptor lookup, for example "9"
                    // to "09".
                    string transcript_gradelevel = dt_courses.Rows[i]["GradeLevel"].ToString();
                    eleUpdateV7.WhenTakenGradeLevelDescriptor =
                            GetDescriptorURLandValue("GradeLevelDescriptor", transcript_gradelevel.ToString().PadLeft(2, '0'), DateTime.Now, ref dt_AllDescriptors, ref dt_detail);

                    //Send Post message for Association
                    int httpStatusCode = 0;
                    string exceptionMsg = "";
                    // Reset per row so a failed post does not reuse the previous response's header
                    // values.
                    responseV7_Headers.Clear();
                    responseV7_elapsedMilliseconds = "";
                    responseV7_retries = "";
                    responseV7_httpStatusCodes = "";


                    try
                    {

                        // Non-ApiException errors escape the loop and stop the remaining rows of
                        // this student.
                        ApiResponse<object> courseTranscriptV7_ApiResponse = clientV7.PostCourseTranscriptWithHttpInfo(eleUpdateV7);

                        httpStatusCode = courseTranscriptV7_ApiResponse.StatusCode;

                        // Missing header keys leave the matching values null.
                        responseV7_Headers = (Dictionary<string, string>)courseTranscriptV7_ApiResponse.Headers;
                        responseV7_Headers?.TryGetValue("ElapsedMilliseconds", out responseV7_elapsedMilliseconds);
                        responseV7_Headers?.TryGetValue("RetriesInvoked", out responseV7_retries);
                        responseV7_Headers?.TryGetValue("HttpStatusCodes", out responseV7_httpStatusCodes);

                    }
                    catch (ApiException ex)
                    {
                        // The exception supplies both the status code and the message written to
                        // the report.
                        httpStatusCode = ex.ErrorCode;
                        exceptionMsg = ex.Message;
                    }

                    // One report row per posted transcript, carrying the status code, timings and
                    // the JSON body sent.
                    DataRow dr = dt_detail.NewRow();
                    dr["ERROR_STU"] = "Student: " + sLastName + ", " + sFirstName +
                               "  Course: " + transcript_extra1 + "(" + courseNum + ")" +
                               " Term: " + transcript_Term + "  School Year as of Spring: " + transcript_Year;
                    dr["ERROR"] = "  HTTP code: " + httpStatusCode.ToString() + " " + exceptionMsg;
                    dr["ERROR_CODE"] = httpStatusCode.ToString();
                    dr["JSON_SENT"] = eleUpdateV7.ToJson();
                    dr["API_RunDuration"] = responseV7_elapsedMilliseconds;
                    dr["RetriesInvoked"] = responseV7_retries;
                    dr["HttpStatusCodes"] = responseV7_httpStatusCodes;
                    dr["ZENRETIX_RunDuration"] = zenretixStopWatch.ElapsedMilliseconds.ToString();
                    zenretixStopWatch.Restart();

                    RalvoBexMessages.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexMessages.Reporting.RalvoBexResourceTypes.StudentCourseTranscripts, "post", ref dt_detail);
                }
            }
        }

        // Only when the query returned no rows at all; the stopwatch is not restarted because the
        // method ends here.
        if (dt_courses.Rows.Count == 0)
        {
            DataRow dr = dt_detail.NewRow();
            dr["ERROR_STU"] = "StudentRefNum: " + stuRefNum.ToString() + " Building Number: " + db_bldgNum.ToString() + " Year XXYY: " + yearXXYY.ToString();
            dr["ERROR"] = "No Transcript Data Found";
            dr["ERROR_CODE"] = "004";
            dr["ZENRETIX_RunDuration"] = zenretixStopWatch.ElapsedMilliseconds.ToString();
            RalvoBexMessages.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr, RalvoBexMessages.Reporting.RalvoBexResourceTypes.StudentCourseTranscripts, "post", ref dt_detail);
        }
    }
}
