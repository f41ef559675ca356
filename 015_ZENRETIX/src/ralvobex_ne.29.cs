/*
 * Reads one student's records from MySQL, turns them into request models for a remote API, posts
 * each one and logs the result. It does this for two kinds of records: course transcripts and CTE
 * program associations. Both methods follow the same path. They build table names from the school
 * year or building, run one query filtered to the student, and then loop over the rows. Each row
 * is validated, has its descriptor values resolved through GetDescriptorURLandValue, is posted
 * with the SDK, and gets a report row appended to dt_detail through IxteZa.Reporting. A stopwatch
 * restarted after each report row gives per-row local timing, and the inherited
 * statePostalAbreviation picks the state ID column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using MelbeLix.Sdk.Models.Resources;
using MelbeLix.Sdk.Api.Resources;

public partial class ralvobex_ne : ralvobex_zenretix
{
    #region Course Transcripts

    /// <summary>
    /// Posts every qualifying transcript row for one student in one building and school year,
    /// adding one report row to dt_detail per row that is logged or posted. dt_AllDescriptors is
    /// passed by reference to every descriptor lookup, and dt_detail is also passed to them, so
    /// lookups can add their own rows to the report.
    /// </summary>
    public static void SendOneStudentCourseTranscripts(MySql.Data.MySqlClient.MySqlConnection myConnection, string stuRefNum, string grade_level_cutoff, int db_bldgNum, ref DataTable dt_AllDescriptors, string yearXXYY,  MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {

        // Started before the query, so the first report row's ZENRETIX_RunDuration includes query
        // time as well as row building.
        Stopwatch stopwatch = Stopwatch.StartNew();

        // The student table depends on the school year, while the three transcript tables depend
        // on the building number, so one call reads one year's student list against one building's
        // transcript history.
        string sqltbl_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string sqltbl_transcript_courses = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", db_bldgNum);
        string sqltbl_transcript_grades = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", db_bldgNum);
        string sqltbl_transcript_students = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", db_bldgNum);
        string sqltbl_terms = "Static_Terms";

        string sqltbl_GradingTermDescriptorCrosswalk = "static_GradingTermCrosswalk";
        string sql_ralvoBex_coursecodes = "static_RalvobexCourses";

        short schoolYearFall = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        // yearXXYY must hold at least four characters, or Substring throws. For example, "2223"
        // gives fall 2022 and spring 2023. The spring year selects the course-code rows used in
        // the sec join.
        short schoolYearSpring = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        int schoolYearStart = Convert.ToInt32(yearXXYY.Substring(0, 2));

        String sAddlFrom = String.Empty;

        // Returns the SQL expression for the state ID and can fill sAddlFrom with extra join text,
        // which is appended after the other joins. The expression is used both as the selected
        // StateID and in the non-empty filter.
        string StateIDColumn = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref sAddlFrom);
        // The LEA id keys the student academic record reference built for every posted row.
        int leaId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);

        string sqlQualifyGradeLevel = "";
        int gradeLevelCutoff;
        // "ALL" or any non-numeric value adds no grade filter. For example, "9" appends " AND
        // ts.GradeLevel >= 9".
        if (grade_level_cutoff != "ALL" && int.TryParse(grade_level_cutoff, out gradeLevelCutoff))
        {
            sqlQualifyGradeLevel = " AND ts.GradeLevel >= " + gradeLevelCutoff.ToString();
        }

        long stuRefNumValue;
        // Parsing normalizes the number, so "007" becomes 7. A non-numeric value becomes the SQL
        // literal NULL, and because ts.StuRefNum=NULL is never true the query returns no rows,
        // which leads to the "No Transcript Data Found" row below.
        string sqlStuRefNum = long.TryParse(stuRefNum, out stuRefNumValue) ? stuRefNumValue.ToString() : "NULL";

        // The inner joins drop transcript rows that have no student in this building or no term
        // crosswalk entry. Course, grade, term and course-code data come through left joins, but
        // the tg.GradeName!= '' filter also removes rows with no grade match, because a NULL
        // comparison is not true. The CASE folds both YR(S) and YR(T) into YR. CourseWeight is
        // weight divided by divisor, formatted to three decimals.
        DataTable dt_AYearTranscripts = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT "
            + " s.LastName "
            + ", s.FirstName "
            + ", s.BuildingNumber "
            + ", s.DbBuildingNumber "
            + ", ts.AutoSequenceID" // this is the ZENRETIX identifier for the tranascript row for this course in this term and year. 
            + ", ts.CourseNum "
            + ", tc.UserCourseID "
            + ", tc.Year AS TranscriptCourseYearAsOfSpring "
            + ", ts.TermNumber"
            + ", tcc.RalvoBexTermDescriptorName"
            + ", tcc.RalvoBexTermDescriptor_NE_V3"
            + ", ts.GradeNumber"
            + ", ts.Year"
            + ", ts.GradeLevel"
            + ", (CASE WHEN term.TermCodeDescShort = 'YR(S)' THEN 'YR' WHEN term.TermCodeDescShort = 'YR(T)' THEN 'YR' ELSE term.TermCodeDescShort END) AS Term"
            + ", tc.CourseName "
            + ", ts.ScedCode "
            + ", IFNULL(tc.IsCourseInGCR,0) AS IsCourseInGCR"
            + ", tg.GradeName"
            + ", IFNULL(tg.IsGradeInGCR,0) AS IsGradeInGCR"
            + ", Format(tc.CourseWeight/tc.Divisor,3) AS CourseWeight"
            + ", ts.Comment"
            + ", ts.IsTransferGrade AS IsTransfer"
            + ", ts.IsStudentInGPA AS IsGPA"
            + ", ts.IsStudentInGCR AS IsCredit"
            + ", sec.Title AS CurrentYearTitle"
            + ", " + StateIDColumn + " AS StateID "
            + " FROM " + sqltbl_transcript_students + " ts "
            + "JOIN " + sqltbl_students + " s "
            + "ON s.StuRefNum = ts.StuRefNum and s.DbBuildingNumber = " + db_bldgNum.ToString() + " " // added because some students have records in more than one building
            + "JOIN " + sqltbl_GradingTermDescriptorCrosswalk + " tcc ON tcc.ZENRETIXTermCode=ts.TermNumber "
            + "LEFT JOIN " + sqltbl_transcript_courses + " tc ON ts.CourseNum=tc.CourseNum AND ts.Year=tc.Year "
            + "LEFT JOIN " + sqltbl_transcript_grades + " tg ON ts.GradeNumber=tg.GradeNumber "
            + " AND ts.Year=tg.Year "
            + "LEFT JOIN " + sqltbl_terms + " term ON ts.TermNumber = term.TermCode "
            + "LEFT JOIN " + sql_ralvoBex_coursecodes + " sec ON ( ts.ScedCode = sec.code AND sec.YearAsOfSpring = " + schoolYearSpring.ToString() + " ) "
            + sAddlFrom
            + " WHERE ts.StuRefNum=" + sqlStuRefNum + " AND s.DbBuildingNumber = " + db_bldgNum.ToString() + " " // added because some students have records in more than one building
            + " AND " + StateIDColumn + "!= ''"
            + " AND tg.GradeName!= ''"
            + sqlQualifyGradeLevel
            + " AND ts.ScedCode!=''", myConnection);
        

        // loop through student's transcript data
        var apiInstance_ctr = new CourseTranscriptsApi(clientConfigV7);

        // Shared across loop iterations and reset before each post, so header values from one row
        // are not reported for the next.
        Dictionary<string, string> detail_headers = new Dictionary<string, string>();
        string ApiElapsedMilliseconds = "";
        string RetriesInvoked = "";
        string HttpStatusCodes = "";
       
        // One pass per transcript row. Each row either is skipped silently, is logged with code
        // 004 without posting, or is posted and logged with its HTTP status.
        for (int j = 0; j < dt_AYearTranscripts.Rows.Count; j++)
        {
            // The state course code is left-padded with zeros to six characters, so "1234" becomes
            // "001234". The padded code is used both in the course reference and in the 004 error
            // text.
            string tsCode = dt_AYearTranscripts.Rows[j]["ScedCode"].ToString().PadLeft(6, '0');
            string tsGradeName = dt_AYearTranscripts.Rows[j]["GradeName"].ToString();
            // Empty when the left join found no course-code row for this SCED code and spring
            // year, since DBNull.ToString() gives an empty string.
            string tsCurrentYearTitle = dt_AYearTranscripts.Rows[j]["CurrentYearTitle"].ToString();
           
           
            string sRefCourse = "";
            // Courses whose transcript year as of spring is before 2022 are identified by their
            // internal course number, and later ones by the user course ID. This reference appears
            // in report text and in the alternative course identification code.
            if (Convert.ToInt16(dt_AYearTranscripts.Rows[j]["TranscriptCourseYearAsOfSpring"]) < 2022)
            {
                sRefCourse = dt_AYearTranscripts.Rows[j]["CourseNum"].ToString();
            }
            else
            {
                sRefCourse = dt_AYearTranscripts.Rows[j]["UserCourseID"].ToString();
            }

            // Rows failing this test are skipped with no report row at all.
            if (tsCode != "" && tsGradeName != "")
            {
                string tsLastName = dt_AYearTranscripts.Rows[j]["LastName"].ToString();
                string tsFirstName = dt_AYearTranscripts.Rows[j]["FirstName"].ToString();
                // The query aliases the column as StateID; DataRow lookup by column name is
                // case-insensitive, so "StateId" finds it.
                string tsstateID = dt_AYearTranscripts.Rows[j]["StateId"].ToString();
                string tsCourseName = dt_AYearTranscripts.Rows[j]["CourseName"].ToString();
                string tsTerm = dt_AYearTranscripts.Rows[j]["Term"].ToString();
                // The transcript row's own year, not the yearXXYY argument, becomes the school
                // year of the academic record reference.
                short tsYear = Convert.ToInt16((dt_AYearTranscripts.Rows[j]["Year"]));

                
                // A SCED code with no course-code entry for the spring year cannot be reported, so
                // the row is logged with code 004 and nothing is posted for it.
                if (string.IsNullOrEmpty(tsCurrentYearTitle))
                {


                    // -------------------------------
                    DataRow myrow_detail = dt_detail.NewRow();
                    myrow_detail["ERROR_STU"] = "Student: " + tsLastName + ", " + tsFirstName + "  Course: " + tsCourseName + "(" + sRefCourse + ")" + " Term: " + tsTerm +
                        "  School Year as of Spring: " + tsYear.ToString();
                    myrow_detail["ERROR"] = " Transcript Record cannot be reported in the current year with State Course code: " + tsCode;
                    myrow_detail["ERROR_CODE"] = "004";
                    myrow_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
                    // The stopwatch restarts after each report row, so ZENRETIX_RunDuration is the
                    // local time spent since the previous row was logged.
                    stopwatch.Restart();
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(myrow_detail, IxteZa.Reporting.RalvoBexResourceTypes.CourseTranscripts, "post", ref dt_detail, "SendOneStudentCourseTranscripts");
                    // -------------------------------
                   
                    continue;
                }
                // All three flags come from IFNULL-guarded or direct columns and decide the earned
                // credit together.
                bool isCourseInGcr = Convert.ToBoolean(dt_AYearTranscripts.Rows[j]["IsCourseInGCR"]);
                bool isGradeInGcr = Convert.ToBoolean(dt_AYearTranscripts.Rows[j]["IsGradeInGCR"]);
                bool isCredit = Convert.ToBoolean(dt_AYearTranscripts.Rows[j]["IsCredit"]);
                double courseWeight = Convert.ToDouble(dt_AYearTranscripts.Rows[j]["CourseWeight"]);
                // data work item 287
                double creditValue = 0.0;
                // Credit is earned only when the course counts toward GCR, the grade counts toward
                // GCR and the student row is marked for credit. For example, weight 0.500 with all
                // three true gives 0.5, and any false flag gives 0.0.
                if (isCourseInGcr && isGradeInGcr && isCredit)
                {
                    creditValue = courseWeight;
                }
                else
                {
                    creditValue = 0.0;
                }

                string resultValue = "";

                if (tsGradeName == "W" || tsGradeName == "WD")
                {
                    resultValue = GetDescriptorURLandValue("CourseAttemptResultDescriptor", "Withdrawn", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                }
                else if (tsGradeName == "I")
                {
                    resultValue = GetDescriptorURLandValue("CourseAttemptResultDescriptor", "Incomplete", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                }
                else if (isGradeInGcr)
                {
                    resultValue = GetDescriptorURLandValue("CourseAttemptResultDescriptor", "Pass", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                }
                else
                {
                    resultValue = GetDescriptorURLandValue("CourseAttemptResultDescriptor", "Fail", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                }

                string tsTermNum = dt_AYearTranscripts.Rows[j]["TermNumber"].ToString();

                // Every academic record reference uses the "Year Round" term descriptor, whatever
                // term the transcript row has.
                string term = "Year Round";

                // The course is referenced by the padded six-character state code.
                RalvoBexCourseReference courseRef = new RalvoBexCourseReference(tsCode, 1, null);

                // The academic record is keyed by LEA id, the row's school year, the student's
                // state ID and the term descriptor resolved from "Year Round".
                RalvoBexStudentAcademicRecordReference sarRef = new RalvoBexStudentAcademicRecordReference(leaId, tsYear, tsstateID, GetDescriptorURLandValue("TermDescriptor", term, DateTime.Now, ref dt_AllDescriptors, ref dt_detail), null);

                RalvoBexEducationOrganizationReference EdOrgReference = new RalvoBexEducationOrganizationReference(leaId, link: null);
                List<RalvoBexCourseTranscriptAlternativeCourseIdentificationCode> altCourseIDCodeList = new List<RalvoBexCourseTranscriptAlternativeCourseIdentificationCode>() { };

                // Sends the local course reference (CourseNum or UserCourseID, chosen by year
                // above) as a "School course code" alternative identifier.
                RalvoBexCourseTranscriptAlternativeCourseIdentificationCode altCourseIDCode =
                    new RalvoBexCourseTranscriptAlternativeCourseIdentificationCode(
                        GetDescriptorURLandValue("CourseIdentificationSystemDescriptor", "School course code", DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                        null,
                        null,
                        sRefCourse
                        );

                    
                    altCourseIDCodeList.Add(altCourseIDCode);


                List<RalvoBexCourseTranscriptCreditCategory> ralvoBexCourseTranscriptCreditCategoryList = new List<RalvoBexCourseTranscriptCreditCategory> { };

                // Every transcript gets a single credit category, resolved from the "General"
                // descriptor.
                RalvoBexCourseTranscriptCreditCategory ralvoBexCourseTranscriptCreditCategory = new RalvoBexCourseTranscriptCreditCategory(
                     GetDescriptorURLandValue("CreditCategoryDescriptors", "General", DateTime.Now, ref dt_AllDescriptors, ref dt_detail));
                ralvoBexCourseTranscriptCreditCategoryList.Add(ralvoBexCourseTranscriptCreditCategory);
                

                bool bIsTransfer = Convert.ToBoolean(dt_AYearTranscripts.Rows[j]["IsTransfer"]);
                // The transfer flag picks which method-credit-earned descriptor is looked up for
                // the transcript.
                string sMethodCreditEarned = (bIsTransfer ? "Transfer credit" : "Classroom credit");



                // Arguments are positional, so their order must match the SDK constructor. The
                // model carries the result descriptor, course and record references, the
                // alternative code list, the course name in two positions, the credit category
                // list, creditValue and the method-credit-earned descriptor.
                var RalvoBex_Transcript = new RalvoBexCourseTranscript(
                       Guid.Empty.ToString(),
                       resultValue,
                       courseRef,
                       null,
                       null,
                       sarRef,
                       null,
                       altCourseIDCodeList,
                       tsCourseName,
                       null,
                       null,
                       null,
                       null,
                       null,
                       null,
                       null,
                       tsCourseName,
                       ralvoBexCourseTranscriptCreditCategoryList,
                       null,
                       null,
                       creditValue,
                       null,
                       null,
                       null,
                       null,
                       GetDescriptorURLandValue("MethodCreditEarnedDescriptors", sMethodCreditEarned, DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                       null,
                       null,
                       null,
                       null,
                       null
                       );

                // POST the most recent grade
                if (IsNumeric(tsGradeName))
                    RalvoBex_Transcript.FinalNumericGradeEarned = Convert.ToDouble(tsGradeName);// else is a letter grade
                else
                    RalvoBex_Transcript.FinalLetterGradeEarned = tsGradeName;

                // For transfer rows, a non-empty transcript comment is sent as the external
                // institution name. Non-transfer rows never send the comment.
                if (bIsTransfer)
                {
                    string tsComment = dt_AYearTranscripts.Rows[j]["Comment"].ToString();
                    if (!string.IsNullOrEmpty(tsComment))
                    {
                        RalvoBex_Transcript.ExternalEducationOrganizationNameOfInstitution = tsComment;
                    }
                }
                
              

                // Reset for every row so that a failed post reports its own status and empty
                // timing values, not the previous row's.
                int iStatusCode = 0;
                string sApiError = "";
                detail_headers.Clear();
                ApiElapsedMilliseconds = "";
                RetriesInvoked = "";
                HttpStatusCodes = "";
                try
                {
                   
                    // WithHttpInfo returns the status code and response headers along with the
                    // body. Only ApiException is caught below, so any other exception leaves the
                    // method and stops the remaining rows for this student.
                    var response = ((MelbeLix.Sdk.Client.ApiResponse<dynamic>) apiInstance_ctr.PostCourseTranscriptWithHttpInfo(RalvoBex_Transcript));
                    iStatusCode = (int)response.StatusCode;

                    // TryGetValue sets its out value to null when a header is missing, so absent
                    // headers leave null rather than "" in the report fields.
                    detail_headers = (Dictionary<string, string>)response.Headers;

                    detail_headers?.TryGetValue("ElapsedMilliseconds", out ApiElapsedMilliseconds);

                    detail_headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);

                    detail_headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                }
                catch (MelbeLix.Sdk.Client.ApiException ex)
                {
                    // On an API error, the status comes from the exception's error code and the
                    // message is appended to the report text.
                    iStatusCode = (int)ex.ErrorCode;
                    sApiError = ex.Message;
                }
                // -------------------------------
                DataRow myrow_detail2 = dt_detail.NewRow();
                // One report row is written for each posted transcript, success or failure.
                // ERROR_CODE holds the HTTP status, and JSON_SENT holds the serialized request for
                // comparison with the server's answer.
                myrow_detail2["ERROR_STU"] = "Student: " + tsLastName + ", " + tsFirstName + "  Course: " + tsCourseName + "(" + sRefCourse + ")" + " Term: " + tsTerm +
                    "  School Year as of Spring: " + tsYear.ToString();
                myrow_detail2["ERROR"] = "  HTTP code: " + iStatusCode.ToString() + " " + sApiError;
                myrow_detail2["ERROR_CODE"] = iStatusCode.ToString();
                myrow_detail2["JSON_SENT"] = RalvoBex_Transcript.ToJson();
                myrow_detail2["API_RunDuration"] = ApiElapsedMilliseconds;
                myrow_detail2["RetriesInvoked"] = RetriesInvoked;
                myrow_detail2["HttpStatusCodes"] = HttpStatusCodes;
                myrow_detail2["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
                stopwatch.Restart();
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(myrow_detail2, IxteZa.Reporting.RalvoBexResourceTypes.CourseTranscripts, "post", ref dt_detail, "SendOneStudentCourseTranscripts");
                // -------------------------------
            }
        }

        // Only an empty query result writes this row. A result whose rows were all skipped or
        // logged individually does not add it.
        if (dt_AYearTranscripts.Rows.Count == 0)
        {
            DataRow myrow_detail3 = dt_detail.NewRow();
            myrow_detail3["ERROR_STU"] = "StudentRefNum: " + stuRefNum.ToString() + " Building Number: " + db_bldgNum.ToString() + " Year XXYY: " + yearXXYY.ToString();
            myrow_detail3["ERROR"] = "No Transcript Data Found";
            myrow_detail3["ERROR_CODE"] = "004";
            myrow_detail3["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(myrow_detail3, IxteZa.Reporting.RalvoBexResourceTypes.CourseTranscripts, "post", ref dt_detail, "SendOneStudentCourseTranscripts");
            
        }
        

    }

    #endregion Course Transcripts



    #region Secondary Data Objects

    /// <summary>
    /// Posts one student's CTE program associations for the fall year derived from yearXXYY,
    /// validating each program's dates against the school calendar first. The v6 SDK models are
    /// used with the configuration passed in. The stateId argument, not the queried state ID
    /// column, identifies the student in each request.
    /// </summary>
    public static void SendOneStudentCTEProgramAssociations_v6(MySql.Data.MySqlClient.MySqlConnection myConnection, string stateId, string stuRefNum, string DbBuildingNumber, ref DataTable dt_AllDescriptors, string yearXXYY,  MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        Stopwatch stopwatch = Stopwatch.StartNew();


        string sqltbl_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // These two table names are fixed, unlike the year-specific student table.
        string sqltbl_programhistory = "ProgramHistory";
        string sqltbl_ActiveCTEPrograms = "static_programs_ralvobex_ne";
        // For example, "2223" gives 2022, which filters h.YearAsOfFall so that only that fall's
        // program history is read.
        short schoolYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        string sAddlFrom = string.Empty;

        string StateIDColumn = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref sAddlFrom);
        // The calendar days table is loaded once per call and passed to both date validators, so
        // each row is checked against the same first and last school days.
        DataTable dt_Bell = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);

        long stuRefNumValue;
        // A non-numeric value becomes SQL NULL, which matches no rows, so nothing is posted or
        // logged.
        string sqlStuRefNum = long.TryParse(stuRefNum, out stuRefNumValue) ? stuRefNumValue.ToString() : "NULL";

        // The begin and end dates use %c/%e/%Y (month and day without leading zeros), while birth
        // date uses padded %m/%d/%Y. The program table is a left join, so ProgramType and
        // ProgramDescription can be empty for an unmatched code.
        DataTable dt_resultset = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("Select "
                                + "s.StuRefNum "
                                + " ,s.IsMember "
                                + " ,Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate "
                                + " ,s.BuildingNumber "
                                + " ,s.DbBuildingNumber "
                                + " ,s.Grade "
                                + " ,s.LastName "
                                + " ,s.FirstName "
                                + " ,IFNULL(s.MiddleName, '') AS MiddleName "
                                + " ,IFNULL(s.SuffixName, '') AS SuffixName "
                                + " ,s.StudentID AS LocalId "
                                + " ," + StateIDColumn + " AS StateId "
                                + " ,h.AutoSequenceID "
                                + " ,h.ProgramCode "
                                + " ,p.ProgramDescription "
                                + " ,p.ProgramType "
                                + " ,Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate "
                                + " ,Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate "

                                + " ,h.CareerPathway "
                                + " ,h.TechnicalSkillAttainment "
                                + " ,h.ProgramParticpationLevel "
                                + " ,h.CTEProgramCompletionIndicator" // new for v6.0.0
                                + " ,h.PrimaryCTEProgramIndicator" // new for v6.0.0

                                + " FROM " + sqltbl_programhistory + " h "
                                + " JOIN " + sqltbl_students + " s "
                                + " ON h.StuRefNum = s.StuRefNum "
                                + " LEFT JOIN " + sqltbl_ActiveCTEPrograms + " p ON p.ProgramCode=h.ProgramCode "
                                + sAddlFrom
                                + " WHERE h.StuRefNum=" + sqlStuRefNum
                                + " AND h.ProgramCode IN (6) "// NE DoE doesn't want (10) Highly Able GT Programs 
                                + " AND s.Grade!=98 "
                                + " AND h.YearAsOfFall=" + schoolYear.ToString()
                                + ";", myConnection);
        short schoolYearSpring = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));



        // The v6 association API is built from the same client configuration used for the
        // transcript API.
        var apiInstance_stucteprog = new MelbeLix.Sdk.v6.Api.Resources.StudentCTEProgramAssociationsApi(clientConfigV7);

        Dictionary<string, string> detail_headers = new Dictionary<string, string>();
        string ApiElapsedMilliseconds = "";
        string RetriesInvoked = "";
        string HttpStatusCodes = "";

        // The LEA id keys the program reference of every association.
        int leaId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);
        for (int j = 0; j < dt_resultset.Rows.Count; j++)
        {
            string sLastName = dt_resultset.Rows[j]["LastName"].ToString();
            string sFirstName = dt_resultset.Rows[j]["FirstName"].ToString();

            string sBeginDate = dt_resultset.Rows[j]["BeginDate"].ToString();
            string sEndDate = dt_resultset.Rows[j]["EndDate"].ToString().Trim();

            // The school id is looked up per row from the student's building number and becomes
            // the education organization reference.
            int iSchoolID = GalmeNia.Common_thread_safe.GetSchoolId(dt_resultset.Rows[j]["BuildingNumber"].ToString(), myConnection, yearXXYY);

            // The begin date is validated first. An invalid begin date is logged with code 000 and
            // the end date is never checked.
            if (PelvoDex.ProgramHistory.IsValidProgramAssociationBeginDate(sBeginDate, dt_Bell, yearXXYY, myConnection))
            {
                // A valid begin date still needs a valid end date. The validator's message allows
                // blank or a date within the school year.
                if (PelvoDex.ProgramHistory.IsValidProgramAssociationEndDate(sEndDate, dt_Bell, yearXXYY, myConnection))
                {

                    MelbeLix.Sdk.v6.Models.Resources.RalvoBexEducationOrganizationReference edOrgRef = new MelbeLix.Sdk.v6.Models.Resources.RalvoBexEducationOrganizationReference(iSchoolID, null);
                    MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentReference edStuRef = new MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentReference(stateId, null);

                    // Rows with program code N are skipped with no report row.
                    if (dt_resultset.Rows[j]["ProgramCode"].ToString() != "N")
                    {
                        string tsType = dt_resultset.Rows[j]["ProgramType"].ToString();
                        string tsDesc = dt_resultset.Rows[j]["ProgramDescription"].ToString();

                        // The program is referenced by LEA id, its description and the
                        // ProgramTypeDescriptor resolved from its type.
                        MelbeLix.Sdk.v6.Models.Resources.RalvoBexProgramReference edProgRef = new MelbeLix.Sdk.v6.Models.Resources.RalvoBexProgramReference(leaId, tsDesc, GetDescriptorURLandValue("ProgramTypeDescriptor", tsType, DateTime.Now, ref dt_AllDescriptors, ref dt_detail), null);

                        // The begin date string from the query is parsed into the required begin
                        // date; optional fields are passed as null and some are set after
                        // construction.
                        MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentCTEProgramAssociation RalvoBexStuCTEProgAssoc = new MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentCTEProgramAssociation(
                            Guid.Empty.ToString(), // id
                             DateTime.Parse(sBeginDate),
                             edOrgRef,
                             edProgRef,
                             edStuRef,
                             null,
                             null,
                             null,
                             null,
                             null,
                             null,
                             null,
                             null,
                             null,
                             null,
                             null,
                             null
                             );

                        // --------------------------
                        List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentCTEProgramAssociationCTEProgram> cteProgramList = new List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentCTEProgramAssociationCTEProgram> { };
                        // These values are read only for posted rows. A "0" technical skill
                        // attainment means no assessment descriptor is sent.
                        string carpth = dt_resultset.Rows[j]["CareerPathway"].ToString();

                        string pp = dt_resultset.Rows[j]["ProgramParticpationLevel"].ToString();

                        string tskillatt = dt_resultset.Rows[j]["TechnicalSkillAttainment"].ToString();

                        bool CTEProgramCompletionIndicator = Convert.ToBoolean(dt_resultset.Rows[j]["CTEProgramCompletionIndicator"]);
                        bool PrimaryCTEProgramIndicator = Convert.ToBoolean(dt_resultset.Rows[j]["PrimaryCTEProgramIndicator"]);

                        // new for v6.0.0
                        MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentCTEProgramAssociationCTEProgram cteCarPath
                            = new MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentCTEProgramAssociationCTEProgram(
                                GetDescriptorURLandValue("CareerPathwayDescriptor", carpth, DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                                null,
                                CTEProgramCompletionIndicator,
                                PrimaryCTEProgramIndicator
                                );
                        cteProgramList.Add(cteCarPath);
                        RalvoBexStuCTEProgAssoc.CtePrograms = cteProgramList;


                        // Only a non-"0" attainment value is looked up and sent as the technical
                        // skills assessment descriptor.
                        if (tskillatt != "0")
                        {
                            RalvoBexStuCTEProgAssoc.TechnicalSkillsAssessmentDescriptor = GetDescriptorURLandValue("TechnicalSkillsAssessmentDescriptor", tskillatt, DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                        }
                        // A blank end date leaves EndDate unset; otherwise the trimmed string is
                        // converted.
                        if (sEndDate != "")
                            RalvoBexStuCTEProgAssoc.EndDate = Convert.ToDateTime(sEndDate);


                        // Reset per row, as in the transcript loop, so values from a previous post
                        // never reach this row's report.
                        int iStatusCode = 0;
                        string sApiError = "";
                        detail_headers.Clear();
                        ApiElapsedMilliseconds = "";
                        RetriesInvoked = "";
                        HttpStatusCodes = "";
                        try
                        {
                            // Only ApiException is caught, so any other failure ends the loop for
                            // this student.
                            var response = ((MelbeLix.Sdk.Client.ApiResponse<dynamic>) apiInstance_stucteprog.PostStudentCTEProgramAssociationWithHttpInfo(RalvoBexStuCTEProgAssoc));
                            iStatusCode = (int)response.StatusCode;

                            detail_headers = (Dictionary<string, string>)response.Headers;

                            detail_headers?.TryGetValue("ElapsedMilliseconds", out ApiElapsedMilliseconds);

                            detail_headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);

                            detail_headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                        }
                        catch (MelbeLix.Sdk.Client.ApiException ex)
                        {
                            iStatusCode = (int)ex.ErrorCode;
                            sApiError = ex.Message;
                        }
                        // -------------------------------
                        DataRow myrow_detail = dt_detail.NewRow();
                        myrow_detail["ERROR_STU"] = "Student: " + sLastName + ", " + sFirstName;
                        // When type and description differ, the description is appended and the
                        // API error text is left out. For example, status 201, type "CTE" and
                        // description "Welding" give "201 SendOneStuCteProgAssoc CTE: Welding".
                        // When they match, the API message follows instead.
                        myrow_detail["ERROR"] = iStatusCode.ToString() + " SendOneStuCteProgAssoc " + tsType + (tsType != tsDesc ? ": " + tsDesc : " " + sApiError);
                        myrow_detail["ERROR_CODE"] = iStatusCode.ToString();
                        myrow_detail["JSON_SENT"] = RalvoBexStuCTEProgAssoc.ToJson();
                        myrow_detail["API_RunDuration"] = ApiElapsedMilliseconds;
                        myrow_detail["RetriesInvoked"] = RetriesInvoked;
                        myrow_detail["HttpStatusCodes"] = HttpStatusCodes;
                        myrow_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
                        stopwatch.Restart();
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(myrow_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentCTEProgramAssociations, "Post", ref dt_detail, "SendOneStudentCTEProgramAssociations_v6");
                        // -------------------------------
                    }
                }
                else
                {
                    // -------------------------------
                    DataRow myrow_detail = dt_detail.NewRow();
                    // An invalid end date is logged with code 000 and the association is not
                    // posted.
                    myrow_detail["ERROR_STU"] = "Student: " + sLastName + ", " + sFirstName + "  End Date: " + sEndDate + "";
                    myrow_detail["ERROR"] = "Not a valid end date for this program. Must be blank or have a valid date on or between the First Day of School and the Last Day of School. ";
                    myrow_detail["ERROR_CODE"] = "000";
                    myrow_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
                    stopwatch.Restart();
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(myrow_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentCTEProgramAssociations, "Post", ref dt_detail, "SendOneStudentCTEProgramAssociations_v6");
                    // -------------------------------
                }
            }
            else
            {
                // -------------------------------
                DataRow myrow_detail = dt_detail.NewRow();
                // An invalid begin date is logged with code 000 and the association is not posted.
                myrow_detail["ERROR_STU"] = "Student: " + sLastName + ", " + sFirstName + "  Begin Date: " + sBeginDate + "";
                myrow_detail["ERROR"] = "Not a valid begin date for this program. Must have a valid date on or between the First Day of School and the Last Day of School. ";
                myrow_detail["ERROR_CODE"] = "000";
                myrow_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
                stopwatch.Restart();
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(myrow_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentCTEProgramAssociations, "Post", ref dt_detail, "SendOneStudentCTEProgramAssociations_v6");
                // -------------------------------
            }
        } // END FOR LOOP
    }

    #endregion
}
