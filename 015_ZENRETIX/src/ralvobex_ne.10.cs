/*
 * Pages through the Programs resource of the RalvoBex API, builds grade records from local
 * student-section rows and posts them, and runs per-building calendar and calendar-date sends.
 * QueryPrograms and QueryPrograms_v7 run the same offset loop against two SDK generations. Each
 * adds one detail row per page to dt_detail and a summary line at the end. send_grades_base checks
 * the student-section rows against the grading term columns, looks up each student's section
 * association and descriptors, collects RalvoBexGrade objects, and then posts each one and logs
 * the result. SendAllCalendarDates and SendAllCalendars read the year's building table, pass each
 * building to a per-building sender, and then record a timestamp. All of them report through the
 * shared dt_detail table passed by ref, where the ZENRETIX_RunDuration column holds the time since
 * the stopwatch was last restarted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using MySql.Data.MySqlClient;
using IxteZa;
using SolviVex;

public partial class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// Returns the programs matching the optional filters by asking for pages of apiLimit records,
    /// starting at offset 0, until offset reaches totalCount. How totalCount is set depends on
    /// requestTotalCount and on the Total-Count header, as the branches after each page show.
    /// Exceptions are not passed to the caller: each one is written to that page's detail row and
    /// ends the loop, so the caller gets the records gathered before the failure.
    /// </summary>
    public static List<RalvoBexProgram> QueryPrograms(Configuration clientConfigV7, ref DataTable dt_detail,
        string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null,
        string id = null, string programId = null)
    {
        var call_start = System.Diagnostics.Stopwatch.StartNew(); // Start our stop watch before we call the RalvoBex API in order to measure our Begin to End time

        // One API client serves every page of the loop.
        ProgramsApi programApi = new(clientConfigV7);
        // Stays -1 until a call returns and is not reset between pages, so a failing page reports
        // the status of the last page that succeeded, or -1 if the first call fails.
        var status = -1;
        var offset = 0;
        var totalCount = 0;
        var headerTotalCount = "";
        var headers = new Dictionary<string, string>();
        // Holds the records from all pages; its Count becomes the next offset.
        List<RalvoBexProgram> programsResults = [];

        // These header values carry over between pages, so the row for a failed page shows the
        // last values that were read.
        var ElapsedMilliseconds = "";
        var RetriesInvoked = "";
        var HttpStatusCodes = "";
        // Running totals that feed the summary line after the loop.
        var total__API_RunDuration = 0;
        var total__RetriesInvoked = 0;

        do
        {
            // One detail row per page, filled whether the call succeeds or fails.
            var row = dt_detail.NewRow();
            var recordCount = 0;
            try
            {
                // Offset is the number of records already collected, so pages follow on without
                // overlap; with apiLimit 100 the calls ask for offsets 0, 100, 200 and so on.
                var response = programApi.GetProgramsWithHttpInfo(offset, apiLimit,
                    programTypeDescriptor: programTypeDescriptor, programName: programName,
                    educationOrganizationId: educationOrganizationId, id: id, programId: programId,
                    totalCount: requestTotalCount); // When set to true totalCount parameter may decrease performance
                status = response.StatusCode;

                // The headers are cast to a concrete dictionary; if the SDK supplies another type,
                // the cast throws and the catch ends the loop.
                var headers_ZENRETIX = (Dictionary<string,string>)response.Headers;
                recordCount = response.Data.Count;

                // The Total-Count header is used when present. Without it, the total is the
                // records already held plus this page, for example 100 held plus 40 received gives
                // 140.
                totalCount = headers_ZENRETIX.TryGetValue("Total-Count", out headerTotalCount)
                    ? int.Parse(headerTotalCount)
                    : programsResults.Count + recordCount;
                
               // ralvobex rest core "v4.0.1"
                // notes:  ElapsedMilliseconds and RetriesInvoked were added to the response header by Tradition API
                headers_ZENRETIX?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                headers_ZENRETIX?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                headers_ZENRETIX?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                
                // If ElapsedMilliseconds or RetriesInvoked is absent, TryGetValue sets the
                // variable to null and int.Parse throws, so the catch ends the loop before this
                // page's data is added to the results.
                total__API_RunDuration = total__API_RunDuration + int.Parse(ElapsedMilliseconds); 
                total__RetriesInvoked = total__RetriesInvoked + int.Parse(RetriesInvoked);
              
                
                // Data is appended only after all header parsing has succeeded.
                programsResults.AddRange(response.Data);
                // Default next offset; the branches below can stop the loop by making offset equal
                // to totalCount.
                offset = programsResults.Count;
                // A short page is taken as the last one, so the total is set to what was collected
                // and the loop ends. With apiLimit 100, pages of 100 and 40 leave both offset and
                // totalCount at 140.
                if (recordCount > 0 && recordCount < apiLimit)
                {
                    offset = totalCount = programsResults.Count;
                }
                else if (!requestTotalCount && recordCount > 0 && recordCount == apiLimit)
                {
                    // When no total was requested, a full page gives no end signal, so totalCount
                    // is set one past offset to force another request. With apiLimit 100, one full
                    // page leaves offset at 100 and totalCount at 101.
                    totalCount = offset + 1;
                }
                else if (recordCount == 0)
                {
                    // When requestTotalCount is set, any empty page throws; the catch writes the
                    // message to the row and ends the loop.
                    if (requestTotalCount)
                    {
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    // When no total was requested, an empty page simply ends the loop. After one
                    // full page of 100 and an empty follow-up, both values become 100.
                    offset = totalCount = programsResults.Count;
                }
            }
            catch (Exception e)
            {
                // The message is written to the page's row and the exception is not rethrown.
                row["ERROR"] = e.Message;
                // Setting offset to totalCount is what ends the do-while; if the first call fails,
                // both are 0.
                offset = totalCount;
            }
            finally
            {
                // Runs on success and on failure, so every page row carries a status code.
                row["ERROR_CODE"] = status.ToString();
            }

            // Describes the filters in use and leaves out the empty ones; passing only programName
            // "Art" gives "QueryPrograms: for programName: Art".
            row["ERROR_STU"] = "QueryPrograms:"
                                + (string.IsNullOrEmpty(programTypeDescriptor) ? "" :
                                    " for programTypeDescriptor: " + programTypeDescriptor)
                                + (string.IsNullOrEmpty(programName) ? "" : " for programName: " + programName)
                                + (educationOrganizationId != null
                                    ? " for educationOrganizationId: " + educationOrganizationId
                                    : "")
                                + (string.IsNullOrEmpty(id) ? "" : " for id: " + id)
                                + (string.IsNullOrEmpty(programId) ? "" : " for programId: " + programId);

            // These strings come from this page's headers, or from an earlier page if this call
            // failed.
            row["API_RunDuration"] = ElapsedMilliseconds;
            row["RetriesInvoked"] = RetriesInvoked;
            row["HttpStatusCodes"] = HttpStatusCodes;
            row["ZENRETIX_RunDuration"] = call_start.ElapsedMilliseconds.ToString(); // Return the elapsed time from timer to milliseconds;
            // Restarting here makes each row's ZENRETIX_RunDuration the time spent on that page
            // alone, including building the row.
            call_start.Restart();

            // Resource - RalvoBexPrograms
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row,
                Reporting.RalvoBexResourceTypes.Program, Reporting.RalvoBex_operations_we_wrote.Get.ToString(),
                ref dt_detail, recordCount: recordCount);
        } while (offset < totalCount);

        // After we leave the loop, add the final summary line to the  Education Organizations
        Reporting.addSummaryLineToDetail(("Total " + programTypeDescriptor + " Programs Found :") + programsResults.Count,
            ref dt_detail, Reporting.RalvoBexResourceTypes.Program, Translation_Sequence: "004", ok: true,
            API_RunDuration: total__API_RunDuration.ToString(), RetriesInvoked: total__RetriesInvoked.ToString(),
            ZENRETIX_RunDuration: call_start.ElapsedMilliseconds.ToString());



        // The summary line above reads the stopwatch after its last restart, so its
        // ZENRETIX_RunDuration covers only the time since the final page row, while
        // API_RunDuration and RetriesInvoked are totals over all pages. A null
        // programTypeDescriptor leaves a double space in "Total  Programs Found :".
        return programsResults;
    }


    /// <summary>
    /// Uses the same paging loop, error handling and reporting as QueryPrograms, but with the v7
    /// SDK's ProgramsApi and program model. The two loops have the same logic, so a change to the
    /// paging rules in one usually belongs in the other too.
    /// </summary>
    public static List<MelbeLix.Sdk.v7.Models.Resources.RalvoBexProgram> QueryPrograms_v7(Configuration clientConfigV7, ref DataTable dt_detail,
    string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null,
    string id = null, string programId = null)
    {
        var call_start = System.Diagnostics.Stopwatch.StartNew(); // Start our stop watch before we call the RalvoBex API in order to measure our Begin to End time

        // The v7 client type is the only difference in the request; the arguments match
        // QueryPrograms.
        MelbeLix.Sdk.v7.Api.Resources.ProgramsApi programApi = new(clientConfigV7);
        var status = -1;
        var offset = 0;
        var totalCount = 0;
        var headerTotalCount = "";
        var headers = new Dictionary<string, string>();
        // Results use the v7 RalvoBexProgram model, so callers of the two methods get different
        // list types.
        List<MelbeLix.Sdk.v7.Models.Resources.RalvoBexProgram> programsResults = [];

        var ElapsedMilliseconds = "";
        var RetriesInvoked = "";
        var HttpStatusCodes = "";
        var total__API_RunDuration = 0;
        var total__RetriesInvoked = 0;
        // Ends when offset reaches totalCount, which the branches below or the catch arrange.
        do
        {
            var row = dt_detail.NewRow();
            var recordCount = 0;
            try
            {
                // As in QueryPrograms, offset is the count already collected, so each page starts
                // where the previous one ended.
                var response = programApi.GetProgramsWithHttpInfo(offset, apiLimit,
                    programTypeDescriptor: programTypeDescriptor, programName: programName,
                    educationOrganizationId: educationOrganizationId, id: id, programId: programId,
                    totalCount: requestTotalCount); // When set to true totalCount parameter may decrease performance
                status = response.StatusCode;
                
                var headers_ZENRETIX = (Dictionary<string,string>)response.Headers;

                recordCount = response.Data.Count;

                // The Total-Count header wins when present; otherwise the total is the records
                // held plus the records just received.
                totalCount = headers_ZENRETIX.TryGetValue("Total-Count", out headerTotalCount)
                    ? int.Parse(headerTotalCount)
                    : programsResults.Count + recordCount;
                
                
                // ralvobex rest core "v4.0.1"
                // notes:  ElapsedMilliseconds and RetriesInvoked were added to the response header by Tradition API
                headers_ZENRETIX?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                headers_ZENRETIX?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                headers_ZENRETIX?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                
                // A missing timing header leaves a null string, so int.Parse throws and the loop
                // ends before this page is kept.
                total__API_RunDuration = total__API_RunDuration + int.Parse(ElapsedMilliseconds); 
                total__RetriesInvoked = total__RetriesInvoked + int.Parse(RetriesInvoked);
                
                // Appending before setting offset makes offset equal to the number of records
                // held.
                programsResults.AddRange(response.Data);
                offset = programsResults.Count;
                // A short page ends the loop, with totalCount equal to the records held.
                if (recordCount > 0 && recordCount < apiLimit)
                {
                    offset = totalCount = programsResults.Count;
                }
                else if (!requestTotalCount && recordCount > 0 && recordCount == apiLimit)
                {
                    // Setting totalCount one past offset keeps the loop going after a full page
                    // when no total was requested.
                    totalCount = offset + 1;
                }
                else if (recordCount == 0)
                {
                    // With a requested total, any empty page throws; the catch records it and
                    // stops.
                    if (requestTotalCount)
                    {
                        throw new Exception("Total Count Header cannot be trusted.");
                    }
                    offset = totalCount = programsResults.Count;
                }
            }
            catch (Exception e)
            {
                row["ERROR"] = e.Message;
                // Forces the while condition false after any failure.
                offset = totalCount;
            }
            finally
            {
                // Always written, holding -1 until some call has returned.
                row["ERROR_CODE"] = status.ToString();
            }

            // Lists the filters that are not empty, as in QueryPrograms.
            row["ERROR_STU"] = "QueryPrograms:"
                                + (string.IsNullOrEmpty(programTypeDescriptor) ? "" :
                                    " for programTypeDescriptor: " + programTypeDescriptor)
                                + (string.IsNullOrEmpty(programName) ? "" : " for programName: " + programName)
                                + (educationOrganizationId != null
                                    ? " for educationOrganizationId: " + educationOrganizationId
                                    : "")
                                + (string.IsNullOrEmpty(id) ? "" : " for id: " + id)
                                + (string.IsNullOrEmpty(programId) ? "" : " for programId: " + programId);

            row["API_RunDuration"] = ElapsedMilliseconds;
            row["RetriesInvoked"] = RetriesInvoked;
            row["HttpStatusCodes"] = HttpStatusCodes;
            row["ZENRETIX_RunDuration"] = call_start.ElapsedMilliseconds.ToString(); // Return the elapsed time from timer to milliseconds;
            // Each page row gets its own duration, as in QueryPrograms.
            call_start.Restart();
            // Resource - RalvoBexPrograms
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row,
                Reporting.RalvoBexResourceTypes.Program, Reporting.RalvoBex_operations_we_wrote.Get.ToString(),
                ref dt_detail, recordCount: recordCount);
        } while (offset < totalCount);
        // After we leave the loop, add the final summary line to the  Education Organizations
        Reporting.addSummaryLineToDetail(("Total " + programTypeDescriptor + " Programs Found :") + programsResults.Count,
            ref dt_detail, Reporting.RalvoBexResourceTypes.Program, Translation_Sequence: "004", ok: true,
            API_RunDuration: total__API_RunDuration.ToString(), RetriesInvoked: total__RetriesInvoked.ToString(),
            ZENRETIX_RunDuration: call_start.ElapsedMilliseconds.ToString());

        // The summary line above uses the same wording as QueryPrograms, with API totals summed
        // across all pages.
        return programsResults;
    }

    /// <summary>
    /// Builds one grade for each student, course section and grading term column where a
    /// submittable grade is set, and posts them one at a time after the whole table is scanned.
    /// Student rows without a StateId or ScedCode get an error row. Grades whose section
    /// association, start date or day number can't be found also get an error row and are not sent.
    /// yearXXYY is a four-digit school year such as "2324".
    /// </summary>
    public static void send_grades_base(MySqlConnection myConnection, Configuration clientConfigV7, ref DataTable dt_detail, string yearXXYY, int school_id, DataTable dt_student_section, DataTable dt_gradingTermColumns, DataTable dt_termDates,
        DataTable dt_grade_names, DataTable dt_gradingSchemesDetail, DataTable dt_grade_values, DataTable dt_AllDescriptors)
    {
        //new version, sends grades
        var call_start = System.Diagnostics.Stopwatch.StartNew(); // Start our stop watch before we call the RalvoBex API in order to measure our Begin to End time

        // "2324" gives YY1 "2023" and YY2 "2024"; YY2 is used as the school year in the
        // references.
        string YY1 = "20" + yearXXYY.Substring(0, 2);
        string YY2 = "20" + yearXXYY.Substring(2, 2);


        var YYInt1 = Convert.ToInt16(YY1);
        var YYInt2 = Convert.ToInt16(YY2);


        List<RalvoBexGrade> edGrades = new List<RalvoBexGrade>();
        for (int j = 0; j < dt_student_section.Rows.Count; j++)
        {
            var stu_name = dt_student_section.Rows[j]["FullName"].ToString();

            var stuID = dt_student_section.Rows[j]["StateId"].ToString();
            if (stuID != "")
            {
                var scedCode = dt_student_section.Rows[j]["ScedCode"].ToString();
                var localCourseCode = "";

                // Years before 2021 use the course number and later years use the user course id,
                // so "1920" gives 2019 and reads CourseNum.
                if (YYInt1 < 2021)
                {
                    localCourseCode = dt_student_section.Rows[j]["CourseNum"].ToString();
                }
                else
                {
                    localCourseCode = dt_student_section.Rows[j]["UserCourseID"].ToString();
                }

                // Rows without a state course code are not graded; each one gets an error row in
                // the else branch.
                if (scedCode != "")
                {
                    var LastName = dt_student_section.Rows[j]["LastName"].ToString();
                    var FirstName = dt_student_section.Rows[j]["FirstName"].ToString();

                    var GradeLevel = dt_student_section.Rows[j]["GradeLevel"].ToString();
                    var Period = dt_student_section.Rows[j]["Period"].ToString();
                    var CourseName = dt_student_section.Rows[j]["CourseName"].ToString();
                    var Classroom = dt_student_section.Rows[j]["Classroom"].ToString();
                    var TermCode = dt_student_section.Rows[j]["TermCode"].ToString();
                    var RalvoBexTermDescriptor = dt_student_section.Rows[j]["RalvoBexTermDescriptor_NE_V3"].ToString();
                    var RalvoBexTermDescriptorV1 = dt_student_section.Rows[j]["RalvoBexTermDescriptor_NE_V3"].ToString();
                    // Convert.ToInt32 throws on a DBNull GradingScheme, and nothing in this method
                    // catches it.
                    int gradingScheme = Convert.ToInt32(dt_student_section.Rows[j]["GradingScheme"]);
                    var SectionID = dt_student_section.Rows[j]["SectionID"].ToString();
                    var CourseTermType = dt_student_section.Rows[j]["CourseTermType"].ToString();
                    var TermCodeDescShort = dt_student_section.Rows[j]["TermCodeDescShort"].ToString();
                    var TermCodeDesc = dt_student_section.Rows[j]["TermCodeDesc"].ToString();
                    var IsInvertedScheme = Convert.ToBoolean(dt_student_section.Rows[j]["IsInvertedScheme"]);
                    var ColumnNameShort = dt_student_section.Rows[j]["ColumnNameShort"].ToString();
                    var ColumnNameShortX = dt_student_section.Rows[j]["ColumnNameShort"].ToString(); // ColumnNameShortX is added to avoid a warning of " value is never read, so it can be removed."
				
                    // Each grading term column names a column of the student row that holds the
                    // grade id for that term.
                    for (int jj = 0; jj < dt_gradingTermColumns.Rows.Count; jj++)
                    {
                        var ColumnName = dt_gradingTermColumns.Rows[jj]["ColumnName"].ToString();
                        var termCode = dt_gradingTermColumns.Rows[jj]["ZENRETIXTermCode"].ToString();
                        // Reads the grade id from the student row column named by this term
                        // column; 0 means no grade for the term.
                        var gradeID = Convert.ToInt16(dt_student_section.Rows[j][ColumnName]);
                        // Overwritten for each term column, so from here on ColumnNameShort refers
                        // to the term column, not to the student row.
                        ColumnNameShort = dt_gradingTermColumns.Rows[jj]["ColumnNameShort"].ToString();
                        var RalvoBexTermDescriptorV2 = dt_gradingTermColumns.Rows[jj]["RalvoBexTermDescriptor_V3"].ToString();
                        var termDesc = dt_gradingTermColumns.Rows[jj]["TermCodeDesc"].ToString();

                        if (gradeID != 0)
                        {
                            bool foundGrade = false;
                            // Looks the grade id up in dt_grade_names to get the grade text that
                            // is sent.
                            var gradename = GetGradeName(dt_grade_names, gradeID, out foundGrade); 
                            // trim spaces from the front/back of the grade name
                            gradename = gradename.Trim();
                            // Blank names and names starting with "W" are skipped without a detail
                            // row.
                            if (gradename != "" && !gradename.StartsWith("W"))
                            {
                                //look to see if term is open for grading

                                DataTable dt_open_dates = new DataTable();
                                // A one-column string table that the section association lookup
                                // below fills with start dates.
                                var date_column = new DataColumn();
                                date_column = new DataColumn();
                                date_column.DataType = System.Type.GetType("System.String");
                                date_column.ColumnName = "StartDate";
                                dt_open_dates.Columns.Add(date_column);

                                string FinalOrProgressRpt = "";

                                var gradeSchemeRow = dt_gradingSchemesDetail;
                                // The scheme's detail row holds a value under each term column's
                                // short name; an empty value means the term isn't reported for
                                // this scheme.
                                var gradeSchemeDetailRow = gradeSchemeRow.Select("GradingSchemeID=" + gradingScheme);
                                if (gradeSchemeDetailRow.Length != 0)
                                {
                                    FinalOrProgressRpt = gradeSchemeDetailRow[0][ColumnNameShort].ToString();
                                }

                                // Only the term column matching the student's own TermCode goes
                                // on; the other columns are skipped without a row.
                                if (FinalOrProgressRpt != "" && TermCode == termCode)
                                {
                                    var termsRow = dt_termDates;
                                    // A term with no row in dt_termDates is skipped without a
                                    // detail row.
                                    var resultTermRow = termsRow.Select("TermCode=" + termCode);
                                    if (resultTermRow.Length != 0)
                                    {
                                        var startDate = resultTermRow[0]["StartDate"].ToString();
                                        // A course code "123", section "4" and short term "S1"
                                        // give "C00123_S004_S1"; PadLeft only adds zeros, so
                                        // longer values pass unchanged.
                                        var sectionId = "C" + localCourseCode.PadLeft(5, '0') + "_S" + SectionID.PadLeft(3, '0') + "_" + TermCodeDescShort;

                                        // The lookup receives dt_open_dates by ref and fills it
                                        // with section start dates for this student, course and
                                        // section.
                                        GetOneStudentsSectionAssociationsForACourse(stuID, localCourseCode, sectionId,
                                            school_id, clientConfigV7, ref dt_detail, ref dt_open_dates);

                                        var dv_date_Grid = new DataView(dt_open_dates);
                                        // StartDate is a string column, so the descending sort is
                                        // by text; the first row after sorting supplies the start
                                        // date.
                                        dv_date_Grid.Sort = "StartDate DESC";
                                        dt_open_dates = dv_date_Grid.ToTable();

                                        var student_section_startdate = "";
                                        if (dt_open_dates.Rows.Count > 0)
                                        {
                                            student_section_startdate = dt_open_dates.Rows[0]["StartDate"].ToString().Trim();

                                            // There must be Section Open Date to proceed.  Otherwise, NSDS does not have a section for the student to use in grade submission.

                                            if (student_section_startdate != "")
                                            {
                                                // References the section association by the chosen
                                                // start date, course, school, spring year, section
                                                // id and term descriptor; DateTime.Parse throws on
                                                // start date text it cannot read.
                                                var studentSectionAssociationReference = new RalvoBexStudentSectionAssociationReference(
                                                    (DateTime.Parse(student_section_startdate)),
                                                    localCourseCode,
                                                    school_id,
                                                    YYInt2, // schoolYear,
                                                    sectionId,
                                                    RalvoBexTermDescriptorV1,
                                                    stuID,
                                                    null
                                                );

                                                // The day number is looked up for the term's start
                                                // date from dt_termDates, not the section start
                                                // date; a result of 0 stops this grade with an error
                                                // row.
                                                var DaysMarkedPresent = GetDayNumber(myConnection, yearXXYY, startDate);

                                                if (DaysMarkedPresent != 0)
                                                {
                                                    // Any scheme value other than "Final" is sent as the
                                                    // "Grading Period" grade type.
                                                    if (FinalOrProgressRpt != "Final")
                                                        FinalOrProgressRpt = "Grading Period";

                                                    string StateCode_GradeTypeDescriptor_URL_CODE =
                                                        GetDescriptorURLandValue("GradeTypeDescriptor",
                                                            FinalOrProgressRpt, DateTime.Now, ref dt_AllDescriptors, ref dt_detail);

                                                    if (RalvoBexTermDescriptorV2 != "A" && RalvoBexTermDescriptorV2 != "SU" &&
                                                        ColumnNameShort != "Year")
                                                    {
                                                        var TermNumber = Convert.ToInt16(ColumnNameShort.Substring(ColumnNameShort.Length - 1, 1));
                                                    }

                                                    // The grading period descriptor code is padded to
                                                    // two digits, so "3" becomes "03", before the
                                                    // descriptor lookup; the period is then identified
                                                    // by term description, school and spring year.
                                                    var gradingPeriodRefrence = new RalvoBexGradingPeriodReference(
                                                        GetDescriptorURLandValue("GradingPeriodDescriptor",
                                                            dt_gradingTermColumns.Rows[jj]["RalvoBexGradingPeriodDescriptorCode"]
                                                                .ToString().PadLeft(2, '0'), DateTime.Now,
                                                            ref dt_AllDescriptors, ref dt_detail), termDesc,
                                                        school_id,
                                                        YYInt2);

                                                    // New API 3.1 code
                                                    string letterGradeValue = null;

                                                    // A positive result sends the grade as a numeric
                                                    // value and leaves the letter null; any other result
                                                    // sends the grade text as the letter value with a
                                                    // numeric value of 0.
                                                    int gradenumber = My_atol(gradename);
                                                    double numericGradeValue = 0;
                                                    if (gradenumber > 0)
                                                    {
                                                        numericGradeValue = gradenumber;
                                                    }
                                                    else
                                                    {
                                                        letterGradeValue = gradename;
                                                    }

                                                    // Positional arguments follow the grade model's
                                                    // constructor; only the grade type, grading period,
                                                    // section association and the letter or numeric
                                                    // value are filled.
                                                    var p_edgrade = new RalvoBexGrade(
                                                        new Guid().ToString(),
                                                        StateCode_GradeTypeDescriptor_URL_CODE,
                                                        gradingPeriodRefrence,
                                                        studentSectionAssociationReference,
                                                        null,
                                                        null,
                                                        null,
                                                        null,
                                                        null,
                                                        letterGradeValue,
                                                        numericGradeValue,
                                                        null,
                                                        null,
                                                        null
                                                    );

                                                    // Grades are only collected here; posting happens
                                                    // after the scan.
                                                    edGrades.Add(p_edgrade);
                                                }
                                                else
                                                {
                                                    // Reached when the term start date has no day
                                                    // number, so the grade is reported as an error and
                                                    // not posted.
                                                    var row = dt_detail.NewRow();
                                                    row["ERROR_STU"] = "Student: " + LastName + ", " + FirstName + "  SchoolID: " +
                                                                       school_id + "  Course: " + localCourseCode +
                                                                       "  Term: " + ColumnNameShort + "  Period: " +
                                                                       Period + "  Grade: " + gradename;
                                                    row["ERROR"] = "Day Number not defined for " + ColumnNameShort + " start date.";
                                                    row["ZENRETIX_RunDuration"] = call_start.ElapsedMilliseconds.ToString(); // Return the elapsed time from timer to milliseconds;
                                                    call_start.Restart();
                                                    // Resource - RalvoBexGrades
                                                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row,
                                                        Reporting.RalvoBexResourceTypes.OrgReportCard,
                                                        Reporting.RalvoBex_operations_we_wrote.Post.ToString(),
                                                        ref dt_detail);
                                                }
                                            }
                                            else
                                            {
                                                // Reached when the newest section start date is
                                                // blank after trimming.
                                                var row = dt_detail.NewRow();
                                                row["ERROR_STU"] = "Student: " + LastName + ", " + FirstName + "  SchoolID: " +
                                                                   school_id + "  Course: " + localCourseCode +
                                                                   "  Term: " + ColumnNameShort + "  Period: " + Period +
                                                                   "  Grade: " + gradename;
                                                row["ERROR"] = "Section Start Date not set for term: " + RalvoBexTermDescriptorV1;
                                                row["ZENRETIX_RunDuration"] = call_start.ElapsedMilliseconds.ToString(); // Return the elapsed time from timer to milliseconds;
                                                call_start.Restart();
                                                // Resource - RalvoBexGrades
                                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row,
                                                    Reporting.RalvoBexResourceTypes.OrgReportCard,
                                                    Reporting.RalvoBex_operations_we_wrote.Post.ToString(), ref dt_detail);
                                            }
                                        }
                                        else
                                        {
                                            // Reached when the association lookup returned no
                                            // start dates for this section.
                                            var row = dt_detail.NewRow();
                                            row["ERROR_STU"] = "Student: " + LastName + ", " + FirstName + "  SchoolID: " +
                                                               school_id + "  Course: " + localCourseCode + "  Term: " +
                                                               ColumnNameShort + "  Period: " + Period + "  Grade: " +
                                                               gradename;
                                            row["ERROR"] = "No StudentsSectionAssociation submitted to " + stateDataSystemBrandname + " for this student for SectionID: " + sectionId + " term: " + RalvoBexTermDescriptorV1;
                                            row["ZENRETIX_RunDuration"] = call_start.ElapsedMilliseconds.ToString(); // Return the elapsed time from timer to milliseconds;
                                            call_start.Restart();
                                            // Resource - RalvoBexGrades
                                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row,
                                                Reporting.RalvoBexResourceTypes.OrgReportCard,
                                                Reporting.RalvoBex_operations_we_wrote.Post.ToString(), ref dt_detail);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // One row per student-section row that lacks a ScedCode, covering all of its
                    // terms.
                    var row = dt_detail.NewRow();
                    row["ERROR_STU"] = "Course: " + localCourseCode;
                    row["ERROR"] = "Course does not have a state course code assigned OR is not set to a valid state course code.";
                    row["ZENRETIX_RunDuration"] = call_start.ElapsedMilliseconds.ToString(); // Return the elapsed time from timer to milliseconds;
                    call_start.Restart();
                    // Resource - RalvoBexGrades
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row,
                        Reporting.RalvoBexResourceTypes.OrgReportCard, Reporting.RalvoBex_operations_we_wrote.Post.ToString(),
                        ref dt_detail);
                }
            }
            else
            {
                // Students without a state id are reported once and none of their grades are
                // built.
                var row = dt_detail.NewRow();
                row["ERROR_STU"] = "Student: " + stu_name;
                row["ERROR"] = "Student with no State ID";
                row["ZENRETIX_RunDuration"] = call_start.ElapsedMilliseconds.ToString(); // Return the elapsed time from timer to milliseconds;
                call_start.Restart();
                // Resource - RalvoBexGrades
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row,
                    Reporting.RalvoBexResourceTypes.OrgReportCard, Reporting.RalvoBex_operations_we_wrote.Post.ToString(),
                    ref dt_detail);
            }
        }

        // Each grade gets its own call and its own detail row, whether it succeeds or fails.
        if (edGrades.Count > 0)
        {
            var gradesApi = new GradesApi(clientConfigV7);
            Dictionary<string, string> headers = new Dictionary<string, string>();

            var ElapsedMilliseconds = "";
            var RetriesInvoked = "";
            var HttpStatusCodes = "";
            foreach (var edGrade in edGrades)
            {
                // Status and message start fresh for each grade.
                var status = 0;
                var errorMsg = "";
                headers.Clear();

                // Reset for each grade so that a failed post does not show the previous post's
                // header values.
                ElapsedMilliseconds = "";
                RetriesInvoked = "";
                HttpStatusCodes = "";

                try
                {
                    // Only ApiException is caught; any other exception leaves the method, and the
                    // grades not yet posted stay unsent.
                    var response = gradesApi.PostGradeWithHttpInfo(edGrade);
                    status = response.StatusCode;
                    headers = (Dictionary<string, string>)response.Headers;
                    headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                    headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                    headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                }
                catch (ApiException e)
                {
                    // The API error code and message take the place of the status.
                    status = e.ErrorCode;
                    errorMsg = e.Message;
                }

                var row = dt_detail.NewRow();
                row["ERROR_STU"] = "Student: "
                                   + edGrade.StudentSectionAssociationReference.StudentUniqueId + "  SchoolID: "
                                   + school_id
                                   + "  Course: " + edGrade.StudentSectionAssociationReference.LocalCourseCode
                                   + "  Section: " + edGrade.StudentSectionAssociationReference.SectionIdentifier
                                   + " Term:" + edGrade.StudentSectionAssociationReference.SessionName;
                // ERROR is filled for every post, successes included, so the status number at its
                // start is what tells them apart.
                row["ERROR"] = status + " SendOneStudentGrade  " + errorMsg;
                row["ERROR_CODE"] = status.ToString();
                // Stores the JSON sent, so a rejected grade can be checked against its payload.
                row["JSON_SENT"] = edGrade.ToJson();

                row["API_RunDuration"] = ElapsedMilliseconds;
                row["RetriesInvoked"] = RetriesInvoked;
                row["HttpStatusCodes"] = HttpStatusCodes;
                row["ZENRETIX_RunDuration"] = call_start.ElapsedMilliseconds.ToString(); // Return the elapsed time from timer to milliseconds;
                call_start.Restart();

                // Resource - RalvoBexGrades
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row,
                    Reporting.RalvoBexResourceTypes.OrgReportCard, Reporting.RalvoBex_operations_we_wrote.Post.ToString(),
                    ref dt_detail);
            }
        }
    }

    /// <summary>
    /// Sends calendar dates building by building from the year's static_buildings table and reports
    /// progress as the share of buildings done. Cancellation is checked before each building and
    /// returns at once, which skips the preference cleanup and the timestamp. When an
    /// idempotenceKey is given, the matching stored preference rows for the spring year are deleted
    /// after all buildings are processed.
    /// </summary>
    public static void SendAllCalendarDates(MySqlConnection myConnection, string yearXXYY,
        Configuration clientConfigV7, ref DataTable dt_detail, ref string progressmsg, ref int progress,
        ref int progress2, CancellationToken cancellationToken, string p_grade_level = "", int idempotenceKey = -1,
        bool doDeletes = false, int? p_dayNumber = null)
    {
        // Each building's message is built from the caller's original message, so the messages
        // don't pile up.
        string old_msg = progressmsg;
        progress = 0;
        progress2 = 0;

            // Resolves the name of the year's copy of static_buildings.
            string static_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

            // NEDOE Stores the RalvoBex school ID as the building code, which is a 4 character string.
            // The local district school ID is preferred for sending JSON payloads.
            // ZENRETIX districts store the local school ID in the DbBuildingNumber field.
            var dt_buildings = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, " +
                                                                               "IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber , " +
                                                                               "IFNULL(b.SchoolId, 0) AS SchoolId " +
                                                                               $", b.CalendarCodeSuffix " +
                                                                               $"FROM {static_buildings} b;"
                , myConnection);

            // With no buildings, nothing is sent, no preferences are deleted and no timestamp is
            // written.
            var buildingsCount = dt_buildings.Rows.Count;
            if (buildingsCount > 0)
            {
                for (int i = 0; i < buildingsCount; i++)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return;
                    }

                    // IFNULL makes DbBuildingNumber fall back to BuildingNumber and SchoolId fall
                    // back to 0; Convert.ToInt32 throws if a value is not numeric.
                    var dbSchoolId = Convert.ToInt32( dt_buildings.Rows[i]["DbBuildingNumber"] );
                    var buildingNumber = Convert.ToInt32( dt_buildings.Rows[i]["BuildingNumber"] );
                    var schoolId = Convert.ToInt32( dt_buildings.Rows[i]["SchoolId"] );
                    var calendarCodeSuffix = dt_buildings.Rows[i]["CalendarCodeSuffix"].ToString();

                    progressmsg = old_msg + " - SendAllCalendarDates: Working on Building " + buildingNumber;
                    SendOneBuildingCalendarDates(myConnection, buildingNumber, dbSchoolId, schoolId, calendarCodeSuffix, doDeletes,
                        yearXXYY, clientConfigV7, ref dt_detail, ref progressmsg, ref progress2, p_grade_level, p_dayNumber,
                        cancellationToken, idempotenceKey);
                    // Percentage of buildings finished, rounded down: after the first of 3
                    // buildings it is floor(33.3) = 33, and after the third it is 100.
                    progress = (int)System.Math.Floor(Convert.ToDouble(i + 1) / Convert.ToDouble(dt_buildings.Rows.Count) * 100);
                }

                // -1, the default, means no key was given, so no preference rows are removed.
                if (idempotenceKey > -1)
                {
                    // "2324" gives 2024, the spring year used to match the stored rows.
                    var YY2 = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

                    string Preferences = "Preferences";
                    
                    DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM " + Preferences + " WHERE " +
                                                                  $"PreferenceKey LIKE '{idempotenceKey}_RalvoBex_SendCalendarDates_%'" +
                                                                  $" AND YearAsOfSpring={YY2}" +
                                                                  " AND UserRecordNumber='-1'" +
                                                                  ";"
                        , myConnection);
                }

                // && binds tighter than ||, so the timestamp is updated when not cancelled and
                // either no grade level was given (whatever p_dayNumber is) or the level is "ALL"
                // in any letter case with no day number. A level of "09" never updates it.
                if (!cancellationToken.IsCancellationRequested &&
               (string.IsNullOrEmpty(p_grade_level) ||
                 p_grade_level.ToUpperInvariant() == "ALL" && p_dayNumber == null)
               )
                {
                    // The timestamp uses the fall year, 2023 for "2324", while the delete above
                    // uses the spring year.
                    UpdateTimeStamp(Convert.ToInt16("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_send_calendar_dates_timestamp", myConnection);
                }
            }
    }

    /// <summary>
    /// Sends calendars for every building in the year's static_buildings table through
    /// SendOneBuildingCalendars, then records the calendar timestamp. It has no cancellation check
    /// and no percentage of its own; progress2 is passed through to the per-building sender.
    /// </summary>
    public static void SendAllCalendars(MySqlConnection myConnection, ref DataTable dt_AllDescriptors, string yearXXYY,
        Configuration clientConfigV7, ref DataTable dt_detail, ref string progressmsg, ref int progress2)
    {
        string old_msg = progressmsg;

        // The fall year, 2023 for "2324", used for the timestamp.
        short YY = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        string static_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        var dt_buildings = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, " +
                                                                           "IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber , " +
                                                                           "b.CalendarCodeSuffix " +
                                                                           $", b.IsPrivateSchool " +
                                                                           $"FROM {static_buildings} b;"
            , myConnection);
        // An empty building table sends nothing and writes no timestamp.
        if (dt_buildings.Rows.Count > 0)
        {
            for (int i = 0; i < dt_buildings.Rows.Count; i++)
            {
                // Convert.ToInt16 keeps both building numbers within the short range; values above
                // 32767 throw.
                var dbSchoolId = Convert.ToInt16(dt_buildings.Rows[i]["DbBuildingNumber"]);
                var buildingNumber = Convert.ToInt16(dt_buildings.Rows[i]["BuildingNumber"]);
                var CalendarCodeSuffix = dt_buildings.Rows[i]["CalendarCodeSuffix"].ToString();

                // Built from the original message, so each building replaces the previous one's
                // text.
                progressmsg = old_msg + " - SendAllCalendars: Working on Building " + buildingNumber;
                SendOneBuildingCalendars(myConnection, ref dt_AllDescriptors, buildingNumber, dbSchoolId, CalendarCodeSuffix,
                    yearXXYY, clientConfigV7, ref dt_detail, ref progressmsg, ref progress2);
            }

            // Written once every building has been handed to the per-building sender, whatever
            // those calls reported.
            UpdateTimeStamp(YY, "lbl_RalvoBex_send_calendar_timestamp", myConnection);
        }
    }
}
