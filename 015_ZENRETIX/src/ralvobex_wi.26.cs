/*
 * Sends one student's course transcripts to the state API and records each outcome in a shared
 * report table. Each method builds table names and filters from the year and building, then runs
 * one joined query for the student's transcript rows. For each row where the building setting is
 * "1", it maps flags, grades and grade level to API values and descriptors, then posts a
 * CourseTranscript resource. Every post, skipped row or empty result adds a row to dt_detail
 * through the reporting helper. The two methods share all of this logic but use different SDK
 * namespaces, and only the _v6 method sends the local course code as alternativeCourseCode.
 */
using System;
using System.Data;


// RalvoBex 

using DormeRel.Sdk;
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models;
using DormeRel.Sdk.Models.Resources;


using RalvoBex.MN.Sdk;
using RalvoBex.MN.Sdk.Api.Resources;
using RalvoBex.MN.Sdk.Models.Resources;
using GalmeNia;
using IxteZa;
using BririVio;




public partial class ralvobex_wi : ralvobex_zenretix {



    /// <summary>
    /// Posts one CourseTranscript per qualifying transcript row for stuRefNum and reports every
    /// attempt into dt_detail. Both DataTables are passed by ref so descriptor lookups and report
    /// rows work on the tables the caller holds. yearXXYY must have at least four digit characters,
    /// or the Substring and Convert.ToInt16 calls throw before any query runs.
    /// </summary>
    public static void SendOneStudentCourseTranscripts(MySql.Data.MySqlClient.MySqlConnection myConnection, string stuRefNum, string grade_level_cutoff, int db_bldgNum, ref DataTable dt_AllDescriptors, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail) {

        //http://techdocs.ralvobex.org/display/ETKB23/BuildTranscriptModel
        //https://github.com/ralvobex/interchanges/blob/master/data/2.3/transcript/StudentTranscriptTranscriptForSectionBasedTranscriptOutput.xml
        //  https://github.com/ralvobex/interchanges/blob/master/data/2.3/transcript/StudentTranscriptCourseTranscriptForSectionBasedTranscriptOutput.xml



        #region settings


        string tblStudents;
        string tblStudentContacts = "StuContactRefOther";
        string tblTranscriptCourses;
        string tblTranscriptGrades;
        string tblTranscriptStudent;
        string tblTerms = "Static_Terms";
        string tblTermCrosswalk = "static_GradingTermCrosswalk";
        string tblBuilding = "building_settings"; 




        // Students is resolved by school year, while the three transcript tables are resolved by
        // building number, so transcript history can span years within one building.
        tblStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        tblTranscriptCourses = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", db_bldgNum);
        tblTranscriptGrades = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", db_bldgNum);
        tblTranscriptStudent = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", db_bldgNum);

        // yearXXYY is read as two two-digit years: for "2324", schoolYearAsOfSchoolYearEnd becomes
        // 2023 and year_end_yyyy becomes 2024.
        Int16 schoolYearAsOfSchoolYearEnd = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        Int16 year_end_yyyy = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));


        // Only a value that parses as an integer adds a filter. "9" appends " AND ts.GradeLevel >=
        // 9", while "ALL", empty or non-numeric text leaves every grade level in.
        string sqlGradeLevelCutoff = "";
        if (grade_level_cutoff != "ALL")
        {
            int gradeLevelCutoff;
            if (int.TryParse(grade_level_cutoff, out gradeLevelCutoff)) {
                sqlGradeLevelCutoff = " AND ts.GradeLevel >= " + gradeLevelCutoff;
            }
        }

        #endregion


        // The WHERE clause requires a non-empty StateId, GradeName and state course code. The
        // building setting is joined with YearAsOfSpring = schoolYearAsOfSchoolYearEnd + 1, so
        // "2324" looks up 2024. When no setting row exists, IFNULL turns DoStudentTranscriptSend
        // into '0'. The CASE folds both YR(S) and YR(T) into YR. Only stuRefNum is escaped, and
        // null becomes an empty string.
        DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("" +
        "SELECT " +
        "  s.LastName " +
        ", s.FirstName " +
        ", s.BuildingNumber " +
        ", s.DbBuildingNumber " +

        ", ts.AutoSequenceID" +

        ", ts.CourseNum as LocalCourseCode " +
        ", tc.UserCourseID as LocalCourseCode_21 " +

        ", tc.Year AS TranscriptCourseYearAsOfSpring " +

        ", ts.TermNumber" +
        ", tcc.RalvoBexTermDescriptorName" +
        ", tcc.RalvoBexTermDescriptor_NE_V3" +
        ", tcc.RalvoBexTermDescriptor_V3" +

        ", ts.GradeNumber" +
        ", ts.Year" +
        ", ts.GradeLevel" +


        ", (CASE WHEN term.TermCodeDescShort = 'YR(S)' THEN 'YR' WHEN term.TermCodeDescShort = 'YR(T)' THEN 'YR' ELSE term.TermCodeDescShort END) AS Term" +
        ", tc.CourseNum" +
        ", tc.CourseName" +
        ", tc.RalvoBexCourseCode AS StateCourseCode" +
        ", IFNULL(tc.IsCourseInGCR,0) AS IsCourseInGCR" +
        ", tg.GradeName" +
        ", IFNULL(tg.IsGradeInGCR,0) AS IsGradeInGCR" +
        ", Format(tc.CourseWeight/tc.Divisor,3) AS CourseWeight" +
        ", ts.Comment" +
        ", ts.IsTransferGrade AS IsTransfer" +
        ", ts.IsStudentInGPA AS IsGPA" +
        ", ts.IsStudentInGCR AS IsCredit" +
        ", IFNULL(bst.value, '0') as DoStudentTranscriptSend" +
        ", scro.StateId" +
        " FROM " + tblTranscriptStudent + " ts " +
        " JOIN " + tblStudents + " s ON s.StuRefNum = ts.StuRefNum and s.DbBuildingNumber = " + db_bldgNum + "" +
        " JOIN " + tblTermCrosswalk + " tcc ON tcc.ZENRETIXTermCode = ts.TermNumber" +
        " LEFT JOIN " + tblTranscriptCourses + " tc ON ts.CourseNum = tc.CourseNum AND ts.Year = tc.Year " +
        " LEFT JOIN " + tblTranscriptGrades + " tg ON ts.GradeNumber = tg.GradeNumber  AND ts.Year = tg.Year " +
        " LEFT JOIN " + tblTerms + " term ON ts.TermNumber = term.TermCode" +
        " LEFT JOIN " + tblBuilding + " bst ON (bst.YearAsOfSpring = " + (schoolYearAsOfSchoolYearEnd + 1) + " AND bst.DbBuildingNumber = " + db_bldgNum + " AND SettingName =  'RalvoBex_Building_DoStudentTranscriptSend' )" +
        " JOIN " + tblStudentContacts + " scro ON s.StuRefNum = scro.StuRefNum " +
        " WHERE ts.StuRefNum='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(stuRefNum ?? "") + "' AND scro.StateId != ''  AND tg.GradeName!= '' " + sqlGradeLevelCutoff + " AND tc.RalvoBexCourseCode!='';", myConnection);


        // Each row is one graded course term for the student, and the rows are handled
        // independently. A failed post is reported and the loop continues with the next row.
        for (int ii = 0; ii < dt.Rows.Count; ii++) {

            #region Send CourseTranscript resource if setting in building was selected

            // Rows whose building setting is not exactly "1" are skipped without adding any report
            // row.
            if (dt.Rows[ii]["DoStudentTranscriptSend"].ToString() == "1") {


                var stateCourseCode = dt.Rows[ii]["StateCourseCode"].ToString();
                var gradeName = dt.Rows[ii]["GradeName"].ToString();

                //Both the course code code and letter grade are required otherwise do not send to the state, just post in the RalvoBex report
                if (stateCourseCode != "" && gradeName != "") {


                    // A new API client is built for each row from the same configuration.
                    DormeRel.Sdk.Api.Resources.CourseTranscriptsApi course_transcripts_api = new DormeRel.Sdk.Api.Resources.CourseTranscriptsApi(clientConfigV7);



                    var student_lastname = dt.Rows[ii]["LastName"].ToString();
                    var student_firstname = dt.Rows[ii]["FirstName"].ToString();
                    string wi_student_studentIdentificationCode = dt.Rows[ii]["StateId"].ToString();
                    // The GCR flags come through IFNULL, so a missing course or grade link reads
                    // as 0, which is false.
                    var isCourseInGCR = Convert.ToBoolean(dt.Rows[ii]["IsCourseInGCR"]);
                    var isGradeInGCR = Convert.ToBoolean(dt.Rows[ii]["IsGradeInGCR"]);
                    var isCredit = Convert.ToBoolean(dt.Rows[ii]["IsCredit"]);
                    // CourseWeight arrives as text from MySQL FORMAT, rounded to three decimals. A
                    // weight of 1 with a divisor of 2 gives "0.500", which converts to 0.5.
                    var course_weight = Convert.ToDouble(dt.Rows[ii]["CourseWeight"]);

                    //Required by Wisconsin: (but depending on which option in building settings is chosen the value sent might actually be blank) 

                    double earned_additional_credits = 0;
                    // Credit is earned only when all three flags are true. With a weight of 0.5
                    // and all flags set, 0.5 is sent; if any flag is false, 0 is sent.
                    if (isCourseInGCR && isGradeInGCR && isCredit) {
                        earned_additional_credits = course_weight;
                    }
                    else {
                        earned_additional_credits = 0;
                    }


                    //"Passing" flag that can be used to signify whether a student passed or failed a course
                    //Handles Withdrawn, Incomplete, Pass and Fail
                    string course_attempt_result;
                    
                    if (gradeName == "W" || gradeName == "WD") { //2021-11-29 revised with support for first W and then, later, the selection of WD
                        course_attempt_result = GetDescriptorURLandValue("CourseAttemptResultDescriptor", "Withdrawn", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");
                    }
                    else if (gradeName == "I") {
                        course_attempt_result = GetDescriptorURLandValue("CourseAttemptResultDescriptor", "Incomplete", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");
                    }
                    else if (isGradeInGCR) {
                        course_attempt_result = GetDescriptorURLandValue("CourseAttemptResultDescriptor", "Pass", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");
                    }
                    else {
                        course_attempt_result = GetDescriptorURLandValue("CourseAttemptResultDescriptor", "Fail", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");
                    }

                    // The school id is looked up for each row from BuildingNumber, not from the
                    // db_bldgNum parameter.
                    int schoolId = GalmeNia.Common_thread_safe.GetSchoolId(dt.Rows[ii]["BuildingNumber"].ToString(), myConnection, yearXXYY);



                    short transcriptCourseYearAsOfSpring = Convert.ToInt16(dt.Rows[ii]["TranscriptCourseYearAsOfSpring"]);

                    string localCourseCode = "";

                    // Courses dated before 2022 use the course number from the student row; 2022
                    // and later use the course's UserCourseID. In this method the result appears
                    // only in the report text.
                    if(transcriptCourseYearAsOfSpring < 2022) {

                        localCourseCode = dt.Rows[ii]["LocalCourseCode"].ToString();
                    }
                    else {

                        localCourseCode = dt.Rows[ii]["LocalCourseCode_21"].ToString();
                    }


                    var courseTitle = dt.Rows[ii]["CourseName"].ToString();


                    // Term holds the short term description after the YR folding, and it is used
                    // only in the report text.
                    var term = dt.Rows[ii]["Term"].ToString(); //2016 change to exclude ZENRETIX-specific codes
                    var year = Convert.ToInt16(dt.Rows[ii]["Year"]);
                    var termCode = dt.Rows[ii]["TermNumber"].ToString();
                    var wiTermCode = dt.Rows[ii]["RalvoBexTermDescriptor_V3"].ToString();


                    // The state course code is paired with the courseCode_system value 48856
                    // exactly as given.
                    DormeRel.Sdk.Models.Resources.RalvoBexCourseReference course_reference = new DormeRel.Sdk.Models.Resources.RalvoBexCourseReference(stateCourseCode, courseCode_system: 48856);
                    // The term descriptor switches on schoolYearAsOfSchoolYearEnd: "2526" gives
                    // 2025 and uses "A", while "2627" gives 2026 and uses "Annual". schoolYear is
                    // year_end_yyyy, the second half of yearXXYY.
                    DormeRel.Sdk.Models.Resources.RalvoBexStudentAcademicRecordReference student_acad_ref = new DormeRel.Sdk.Models.Resources.RalvoBexStudentAcademicRecordReference(schoolId: schoolId, schoolYear: year_end_yyyy, studentUSI: wi_student_studentIdentificationCode, termDescriptor: GetDescriptorURLandValue("TermDescriptor", (schoolYearAsOfSchoolYearEnd < 2026 ? "A" : "Annual"), DateTime.Now, ref dt_AllDescriptors, ref dt_detail, ""));
                    // earnedCredits receives the value computed above, and the attempt result is
                    // the descriptor string chosen by the grade name.
                    DormeRel.Sdk.Models.Resources.RalvoBexCourseTranscript transcript = new DormeRel.Sdk.Models.Resources.RalvoBexCourseTranscript(id: (new Guid()).ToString(), courseAttemptResultDescriptor: course_attempt_result, courseReference: course_reference, studentAcademicRecordReference: student_acad_ref, courseTitle: courseTitle, earnedCredits: earned_additional_credits);

                    // A grade that IsNumeric accepts fills only the numeric field, and anything
                    // else fills only the letter field, so exactly one of the two is set.
                    if (IsNumeric(gradeName)) {
                        transcript.FinalNumericGradeEarned = Convert.ToDouble(gradeName);
                    }
                    else {
                        transcript.FinalLetterGradeEarned = gradeName;
                    }


                    //Grade level description format depends on the school year
                    string gradeLevelDesc = dt.Rows[ii]["GradeLevel"].ToString();
                    // Before 2026 the grade level is zero-padded to two characters, so "8" becomes
                    // "08" and "12" stays "12". From 2026 on, the raw value is passed to
                    // ConvertWiGradeLevelToFullTextDescriptorValue instead.
                    if (schoolYearAsOfSchoolYearEnd < 2026) {
                        gradeLevelDesc = gradeLevelDesc.PadLeft(2, '0'); //e.g., change to 08 as necessary
                    }
                    else {
                        gradeLevelDesc = ConvertWiGradeLevelToFullTextDescriptorValue(gradeLevelDesc);
                    }

                    // The formatted grade level must match a value known to
                    // GetDescriptorURLandValue under GradeLevelDescriptors.
                    transcript.WhenTakenGradeLevelDescriptor = GetDescriptorURLandValue("GradeLevelDescriptors", gradeLevelDesc, DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");


                    var result = 0;
                    var response = "";
                    try {

                        // On success, result holds the HTTP status code returned by the post and
                        // response stays empty.
                        result = course_transcripts_api.PostCourseTranscriptWithHttpInfo(transcript).StatusCode;

                    }
                    catch (DormeRel.Sdk.Client.ApiException apiEx) {


                        // Only an ApiException is caught; its error code and message replace the
                        // status code. Any other exception leaves the method and stops the
                        // remaining rows.
                        result = apiEx.ErrorCode;
                        response = apiEx.Message;

                    }


                    //==================================================================================
                    //HTTP CODE BLOCK
                    DataRow row_detail = dt_detail.NewRow();
                    // The report row is filled whether the post succeeded or failed, and JSON_SENT
                    // keeps the exact payload for later checking.
                    row_detail["ERROR_STU"] = "Student: " + student_lastname + ", " + student_firstname + "  Course: " + courseTitle + "(" + localCourseCode + ") Term: " + term + "  School Year as of Spring: " + year.ToString();
                    row_detail["ERROR"] = "  HTTP code: " + result + " " + response;
                    row_detail["ERROR_CODE"] = result.ToString();
                    row_detail["JSON_SENT"] = transcript.ToJson();
                                                                   
                    // Each post adds one countable row, tagged with the transcript resource type
                    // and the "post" action.
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentTranscriptCourseTranscript, "post", ref dt_detail);
                    //END HTTP CODE BLOCK
                    //====================================================================================

                }
                else {
                    // This branch runs when the state course code or the grade name is empty. It
                    // posts nothing and logs code 000 with the student, building and year.
                    DataRow row_detail = dt_detail.NewRow();
                    row_detail["ERROR_STU"] = "StudentRefNum: " + stuRefNum.ToString() + " Building Number: " + db_bldgNum.ToString() + " Year XXYY: " + yearXXYY.ToString();
                    row_detail["ERROR"] = "Sending of Transcripts disabled for building";
                    row_detail["ERROR_CODE"] = "000";

                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentTranscriptCourseTranscript, "post", ref dt_detail);


                }



            }
            #endregion

        }

        // An empty query result is reported as a single row with code 003. A result whose rows all
        // have the setting off adds nothing.
        if (dt.Rows.Count == 0) {
            //NO DATA
            DataRow row_detail = dt_detail.NewRow();
            row_detail["ERROR_STU"] = "StudentRefNum: " + stuRefNum.ToString() + " Building Number: " + db_bldgNum.ToString() + " Year XXYY: " + yearXXYY.ToString();
            row_detail["ERROR"] = "No Transcript Data Found";
            row_detail["ERROR_CODE"] = "003";
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentTranscriptCourseTranscript, "post", ref dt_detail);
            // --END NO DATA--

        }


    }




    /// <summary>
    /// Follows the same query, filters and mapping as SendOneStudentCourseTranscripts, but builds
    /// its client and models from the DormeRel.Sdk.v6 namespaces. It also sends the local course
    /// code as alternativeCourseCode. Callers choose between the two methods; neither calls the
    /// other.
    /// </summary>
    public static void SendOneStudentCourseTranscripts_v6(MySql.Data.MySqlClient.MySqlConnection myConnection, string stuRefNum, string grade_level_cutoff, int db_bldgNum, ref DataTable dt_AllDescriptors, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail) {

        //http://techdocs.ralvobex.org/display/ETKB23/BuildTranscriptModel
        //https://github.com/ralvobex/interchanges/blob/master/data/2.3/transcript/StudentTranscriptTranscriptForSectionBasedTranscriptOutput.xml
        //  https://github.com/ralvobex/interchanges/blob/master/data/2.3/transcript/StudentTranscriptCourseTranscriptForSectionBasedTranscriptOutput.xml



        #region settings

        string tblStudents;
        string tblStudentContacts = "StuContactRefOther";
        string tblTranscriptCourses;
        string tblTranscriptGrades;
        string tblTranscriptStudent;
        string tblTerms = "Static_Terms";
        string tblTermCrosswalk = "static_GradingTermCrosswalk";
        string tblBuilding = "building_settings"; 

        // Table names are resolved the same way as in the other method: Students by yearXXYY and
        // the transcript tables by db_bldgNum.
        tblStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        tblTranscriptCourses = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", db_bldgNum);
        tblTranscriptGrades = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", db_bldgNum);
        tblTranscriptStudent = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", db_bldgNum);

        // For "2526", schoolYearAsOfSchoolYearEnd is 2025, which selects the padded grade level
        // and the "A" term descriptor later; year_end_yyyy is 2026.
        Int16 schoolYearAsOfSchoolYearEnd = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        Int16 year_end_yyyy = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));


        // Only an integer cutoff adds a GradeLevel lower bound; any other text applies no grade
        // filter.
        string sqlGradeLevelCutoff = "";
        if (grade_level_cutoff != "ALL")
        {
            int gradeLevelCutoff;
            if (int.TryParse(grade_level_cutoff, out gradeLevelCutoff)) {
                sqlGradeLevelCutoff = " AND ts.GradeLevel >= " + gradeLevelCutoff;
            }
        }

        #endregion


        // This query is identical to the one in SendOneStudentCourseTranscripts, so a change to
        // the selected columns or filters should be made in both. Later code reads rows by these
        // column aliases.
        DataTable dt = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("" +
        "SELECT " +
        "  s.LastName " +
        ", s.FirstName " +
        ", s.BuildingNumber " +
        ", s.DbBuildingNumber " +

        ", ts.AutoSequenceID" +

        ", ts.CourseNum as LocalCourseCode " +
        ", tc.UserCourseID as LocalCourseCode_21 " +

        ", tc.Year AS TranscriptCourseYearAsOfSpring " +

        ", ts.TermNumber" +
        ", tcc.RalvoBexTermDescriptorName" +
        ", tcc.RalvoBexTermDescriptor_NE_V3" + //newer
        ", tcc.RalvoBexTermDescriptor_V3" +

        ", ts.GradeNumber" +
        ", ts.Year" +
        ", ts.GradeLevel" +


        ", (CASE WHEN term.TermCodeDescShort = 'YR(S)' THEN 'YR' WHEN term.TermCodeDescShort = 'YR(T)' THEN 'YR' ELSE term.TermCodeDescShort END) AS Term" +
        ", tc.CourseNum" +
        ", tc.CourseName" +
        ", tc.RalvoBexCourseCode AS StateCourseCode" +
        ", IFNULL(tc.IsCourseInGCR,0) AS IsCourseInGCR" +
        ", tg.GradeName" +
        ", IFNULL(tg.IsGradeInGCR,0) AS IsGradeInGCR" +
        ", Format(tc.CourseWeight/tc.Divisor,3) AS CourseWeight" +
        ", ts.Comment" +
        ", ts.IsTransferGrade AS IsTransfer" +
        ", ts.IsStudentInGPA AS IsGPA" +
        ", ts.IsStudentInGCR AS IsCredit" +
        ", IFNULL(bst.value, '0') as DoStudentTranscriptSend" +
        ", scro.StateId" +
        " FROM " + tblTranscriptStudent + " ts " +
        " JOIN " + tblStudents + " s ON s.StuRefNum = ts.StuRefNum and s.DbBuildingNumber = " + db_bldgNum + "" +
        " JOIN " + tblTermCrosswalk + " tcc ON tcc.ZENRETIXTermCode = ts.TermNumber" +
        " LEFT JOIN " + tblTranscriptCourses + " tc ON ts.CourseNum = tc.CourseNum AND ts.Year = tc.Year " +
        " LEFT JOIN " + tblTranscriptGrades + " tg ON ts.GradeNumber = tg.GradeNumber  AND ts.Year = tg.Year " +
        " LEFT JOIN " + tblTerms + " term ON ts.TermNumber = term.TermCode" +
        " LEFT JOIN " + tblBuilding + " bst ON (bst.YearAsOfSpring = " + (schoolYearAsOfSchoolYearEnd + 1) + " AND bst.DbBuildingNumber = " + db_bldgNum + " AND SettingName =  'RalvoBex_Building_DoStudentTranscriptSend' )" +
        " JOIN " + tblStudentContacts + " scro ON s.StuRefNum = scro.StuRefNum " +
        " WHERE ts.StuRefNum='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(stuRefNum ?? "") + "' AND scro.StateId != ''  AND tg.GradeName!= '' " + sqlGradeLevelCutoff + " AND tc.RalvoBexCourseCode!='';", myConnection);


        // Rows are posted one at a time in query order, with no batching.
        for (int ii = 0; ii < dt.Rows.Count; ii++) {

            #region Send CourseTranscript resource if setting in building was selected

            // A building with no setting row reads as '0' here, so none of its rows are posted or
            // reported.
            if (dt.Rows[ii]["DoStudentTranscriptSend"].ToString() == "1") {


                var stateCourseCode = dt.Rows[ii]["StateCourseCode"].ToString();
                var gradeName = dt.Rows[ii]["GradeName"].ToString();

                //Both the course code code and letter grade are required otherwise do not send to the state, just post in the RalvoBex report
                if (stateCourseCode != "" && gradeName != "") {


                    // CourseTranscript API is V6 - 202211, at least for now
                    DormeRel.Sdk.v6.Api.Resources.CourseTranscriptsApi course_transcripts_api = new DormeRel.Sdk.v6.Api.Resources.CourseTranscriptsApi(clientConfigV7);



                    var student_lastname = dt.Rows[ii]["LastName"].ToString();
                    var student_firstname = dt.Rows[ii]["FirstName"].ToString();
                    string wi_student_studentIdentificationCode = dt.Rows[ii]["StateId"].ToString();
                    // Missing GCR links arrive as 0 from IFNULL and convert to false.
                    var isCourseInGCR = Convert.ToBoolean(dt.Rows[ii]["IsCourseInGCR"]);
                    var isGradeInGCR = Convert.ToBoolean(dt.Rows[ii]["IsGradeInGCR"]);
                    var isCredit = Convert.ToBoolean(dt.Rows[ii]["IsCredit"]);
                    var course_weight = Convert.ToDouble(dt.Rows[ii]["CourseWeight"]);

                    //Required by Wisconsin: (but depending on which option in building settings is chosen the value sent might actually be blank) 

                    double earned_additional_credits = 0;
                    // Credits equal the rounded course weight only when the course, the grade and
                    // the student row all count toward credit; otherwise 0 is sent.
                    if (isCourseInGCR && isGradeInGCR && isCredit) {
                        earned_additional_credits = course_weight;
                    }
                    else {
                        earned_additional_credits = 0;
                    }


                    //"Passing" flag that can be used to signify whether a student passed or failed a course
                    //Handles Withdrawn, Incomplete, Pass and Fail
                    string course_attempt_result;
                    
                    // The withdrawn and incomplete checks come before the credit check so that
                    // those grades keep their own result even when the grade counts toward credit.
                    if (gradeName == "W" || gradeName == "WD") { //2021-11-29 revised with support for first W and then, later, the selection of WD
                        course_attempt_result = GetDescriptorURLandValue("CourseAttemptResultDescriptor", "Withdrawn", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");
                    }
                    else if (gradeName == "I") {
                        course_attempt_result = GetDescriptorURLandValue("CourseAttemptResultDescriptor", "Incomplete", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");
                    }
                    else if (isGradeInGCR) {
                        course_attempt_result = GetDescriptorURLandValue("CourseAttemptResultDescriptor", "Pass", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");
                    }
                    else {
                        course_attempt_result = GetDescriptorURLandValue("CourseAttemptResultDescriptor", "Fail", DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");
                    }

                    // The school id is resolved for each row from the student's BuildingNumber and
                    // yearXXYY.
                    int schoolId = GalmeNia.Common_thread_safe.GetSchoolId(dt.Rows[ii]["BuildingNumber"].ToString(), myConnection, yearXXYY);



                    short transcriptCourseYearAsOfSpring = Convert.ToInt16(dt.Rows[ii]["TranscriptCourseYearAsOfSpring"]);

                    string localCourseCode = "";

                    // The year cutoff picks the course code column. For example, 2021 uses
                    // LocalCourseCode and 2022 uses LocalCourseCode_21.
                    if(transcriptCourseYearAsOfSpring < 2022) {

                        localCourseCode = dt.Rows[ii]["LocalCourseCode"].ToString();
                    }
                    else {

                        localCourseCode = dt.Rows[ii]["LocalCourseCode_21"].ToString();
                    }


                    var courseTitle = dt.Rows[ii]["CourseName"].ToString();


                    var term = dt.Rows[ii]["Term"].ToString(); //2016 change to exclude ZENRETIX-specific codes
                    var year = Convert.ToInt16(dt.Rows[ii]["Year"]);
                    var termCode = dt.Rows[ii]["TermNumber"].ToString();
                    var wiTermCode = dt.Rows[ii]["RalvoBexTermDescriptor_V3"].ToString();


                    // The course reference takes the state course code and the fixed system value
                    // 48856.
                    DormeRel.Sdk.v6.Models.Resources.RalvoBexCourseReference course_reference = new DormeRel.Sdk.v6.Models.Resources.RalvoBexCourseReference(stateCourseCode, courseCode_system: 48856);
                    DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentAcademicRecordReference student_acad_ref = new DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentAcademicRecordReference(schoolId: schoolId, schoolYear: year_end_yyyy, studentUSI: wi_student_studentIdentificationCode, termDescriptor: GetDescriptorURLandValue("TermDescriptor", (schoolYearAsOfSchoolYearEnd < 2026 ? "A" : "Annual"), DateTime.Now, ref dt_AllDescriptors, ref dt_detail, ""));
                    // Unlike the other method, localCourseCode is sent as alternativeCourseCode,
                    // so the year-based column choice above changes the payload.
                    DormeRel.Sdk.v6.Models.Resources.RalvoBexCourseTranscript transcript = new DormeRel.Sdk.v6.Models.Resources.RalvoBexCourseTranscript(id: (new Guid()).ToString(), courseAttemptResultDescriptor: course_attempt_result, courseReference: course_reference, studentAcademicRecordReference: student_acad_ref, alternativeCourseCode: localCourseCode, courseTitle: courseTitle, earnedCredits: earned_additional_credits);

                    // Numeric grades go to FinalNumericGradeEarned and all others to
                    // FinalLetterGradeEarned.
                    if (IsNumeric(gradeName)) {
                        transcript.FinalNumericGradeEarned = Convert.ToDouble(gradeName);
                    }
                    else {
                        transcript.FinalLetterGradeEarned = gradeName;
                    }


                    //Grade level description format depends on the school year
                    string gradeLevelDesc = dt.Rows[ii]["GradeLevel"].ToString();
                    // Padding applies only before 2026, turning "9" into "09"; later years use the
                    // full-text conversion.
                    if (schoolYearAsOfSchoolYearEnd < 2026) {
                        gradeLevelDesc = gradeLevelDesc.PadLeft(2, '0'); //e.g., change to 08 as necessary
                    }
                    else {
                        gradeLevelDesc = ConvertWiGradeLevelToFullTextDescriptorValue(gradeLevelDesc);
                    }

                    // The grade level descriptor is resolved through the same shared descriptor
                    // table as the other descriptors.
                    transcript.WhenTakenGradeLevelDescriptor = GetDescriptorURLandValue("GradeLevelDescriptors", gradeLevelDesc, DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");


                    var result = 0;
                    var response = "";
                    try {

                        // The status code of a successful post becomes the reported code.
                        result = course_transcripts_api.PostCourseTranscriptWithHttpInfo(transcript).StatusCode;

                    }
                    catch (DormeRel.Sdk.Client.ApiException apiEx) {


                        // A caught ApiException turns into a report row instead of ending the
                        // loop.
                        result = apiEx.ErrorCode;
                        response = apiEx.Message;

                    }


                    //==================================================================================
                    //HTTP CODE BLOCK
                    DataRow row_detail = dt_detail.NewRow();
                    // The course label pairs the title with the local course code chosen above.
                    row_detail["ERROR_STU"] = "Student: " + student_lastname + ", " + student_firstname + "  Course: " + courseTitle + "(" + localCourseCode + ") Term: " + term + "  School Year as of Spring: " + year.ToString();
                    row_detail["ERROR"] = "  HTTP code: " + result + " " + response;
                    row_detail["ERROR_CODE"] = result.ToString();
                    row_detail["JSON_SENT"] = transcript.ToJson();
                                                                   
                    // One report row is added per posted transcript, whether the post succeeded or
                    // not.
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentTranscriptCourseTranscript, "post", ref dt_detail);
                    //END HTTP CODE BLOCK
                    //====================================================================================

                }
                else {
                    // Rows lacking a state course code or grade name are logged with code 000 and
                    // are not posted.
                    DataRow row_detail = dt_detail.NewRow();
                    row_detail["ERROR_STU"] = "StudentRefNum: " + stuRefNum.ToString() + " Building Number: " + db_bldgNum.ToString() + " Year XXYY: " + yearXXYY.ToString();
                    row_detail["ERROR"] = "Sending of Transcripts disabled for building";
                    row_detail["ERROR_CODE"] = "000";

                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentTranscriptCourseTranscript, "post", ref dt_detail);


                }



            }
            #endregion

        }

        // Code 003 is reported only when the query returned no rows at all.
        if (dt.Rows.Count == 0) {
            //NO DATA
            DataRow row_detail = dt_detail.NewRow();
            row_detail["ERROR_STU"] = "StudentRefNum: " + stuRefNum.ToString() + " Building Number: " + db_bldgNum.ToString() + " Year XXYY: " + yearXXYY.ToString();
            row_detail["ERROR"] = "No Transcript Data Found";
            row_detail["ERROR_CODE"] = "003";
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail, IxteZa.Reporting.RalvoBexResourceTypes.StudentTranscriptCourseTranscript, "post", ref dt_detail);
            // --END NO DATA--

        }


    }




}
