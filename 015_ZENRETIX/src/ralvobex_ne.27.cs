/*
 * Sends one Nebraska student's data to a remote API through the MelbeLix SDK client. Each method
 * reads student, transcript or contact rows from MySQL, builds a student academic record or
 * student-contact association for each row, posts it, and appends one report row per post to the
 * shared dt_detail table. The three academic-record senders share the same post-and-report loop
 * and differ only in their query and term source. The _v6 variant groups rows by term and year and
 * takes each term from a grading-term crosswalk; the other two group by year and always send "Year
 * Round". Descriptor URLs come from GetDescriptorURLandValue, which receives dt_AllDescriptors and
 * dt_detail by ref.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Diagnostics;
using ZENRETIX;
using GalmeNia;
using SolviVex;
using TelmeLioReadingWriting;
using IxteZa;
using DalmeVia;
using DalmeVia.Common;
using MySql.Data.MySqlClient;
using ZENRETIXFiona.Logging.Models;
using static ZENRETIXFiona.API.JMCAPI_v1;
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;

/// <summary>
/// Summary description for ralvoBex
/// This specific LEA is Nebraska
/// </summary>
public partial class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// Posts one academic record for each distinct transcript year of a student in grade 9 or
    /// above. For example, transcript rows in 2021, 2022 and 2023 give three query rows, three
    /// posts and three report rows.
    /// </summary>
    public static void SendOneStudentAcademicRecord_v7(MySqlConnection myConnection, string stateId, string stuRefNum, string grade_level_cutoff, int dbBldgNum, ref DataTable dt_AllDescriptors, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Started before the queries, so the first report row's ZENRETIX_RunDuration also includes
        // the query and lookup time.
        System.Diagnostics.Stopwatch _stopwatch = System.Diagnostics.Stopwatch.StartNew();

        // The student table is chosen by school year, while the transcript table below is chosen
        // by building number.
        string studentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string transcriptStudentsTablename = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", dbBldgNum);

        string temp_TCjoin = string.Empty;
        // The returned state-ID column expression is used in both SELECT and WHERE, and whatever
        // is left in temp_TCjoin is spliced into the query right after the transcript join.
        string stateIdVar = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref temp_TCjoin);

        // Builds a four-digit year from characters 2 and 3 of yearXXYY; for "2324" this gives "20"
        // + "24" = 2024. A string shorter than four characters makes Substring throw.
        var year4d = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        // The state ID is looked up from the reference number with the state code "NE", and this
        // value, not the stateId argument, goes into the student reference.
        var stateID_ = DalmeVia.Utilities.GetStateIdFromRefNum(myConnection, stuRefNum, yearXXYY, "NE");
        // The query left-joins students to transcript rows, filtered by the escaped stuRefNum, the
        // building and a non-empty state ID, then grouped by ts.Year so each row is one year.
        // Because the WHERE clause tests ts.GradeLevel, a student with no transcript rows yields
        // NULL there and drops out, so that student gets no rows.
        string grade_level_cutoff_sql = "";
        // The current-grade filter is fixed at grade 9 or above and is combined with the
        // transcript's own GradeLevel >= 9 condition.
        grade_level_cutoff_sql = " AND s.Grade >= 9";

        /// student and transcript */
        DataTable dt_ts = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT  s.LastName " + ", s.FirstName " + ", s.BuildingNumber " + ", s.DbBuildingNumber " + ", " + stateIdVar + " AS StateID " + ", ts.Year" + ", ts.GradeLevel" + " FROM " + studentsTablename + " s " + " LEFT JOIN " + transcriptStudentsTablename + " ts " + " ON s.StuRefNum = ts.StuRefNum " + temp_TCjoin + " WHERE " + stateIdVar + "!= ''" + " AND s.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum) + "'" + " AND s.DbBuildingNumber = " + dbBldgNum + " AND ts.GradeLevel >= 9 " + grade_level_cutoff_sql + " GROUP BY ts.Year;", myConnection);

        // One API client built from clientConfigV7 is reused for every post in the loop.
        StudentAcademicRecordsApi studentAcademicRecordsApi = new StudentAcademicRecordsApi(clientConfigV7);
        Dictionary<string, string> headers = new Dictionary<string, string>();
        string v_ElapsedMilliseconds = "";
        string v_RetriesInvoked = "";
        string v_HttpStatusCodes = "";

        // With no rows nothing is posted and no report row is added for this student.
        if (dt_ts.Rows.Count > 0)
        {
            for (int i = 0; i < dt_ts.Rows.Count; i++)
            {
                string lastName = dt_ts.Rows[i]["LastName"].ToString();
                string firstName = dt_ts.Rows[i]["FirstName"].ToString();
                string bldgNum = dt_ts.Rows[i]["BuildingNumber"].ToString();
                // The same fixed term text is used both for the descriptor lookup and for the
                // report's student line.
                string term = "Year Round";
                // The transcript row's year, not year4d, becomes the school-year reference sent
                // for this record.
                var Year = Convert.ToInt16(dt_ts.Rows[i]["Year"]);



                RalvoBexSchoolYearTypeReference _schoolYearTypeReference = new RalvoBexSchoolYearTypeReference(Year);
                int _schoolId = GalmeNia.Common_thread_safe.GetSchoolId(bldgNum, myConnection, yearXXYY);
                // The education organization reference holds the LEA id, looked up again on every
                // iteration from the connection and year.
                RalvoBexEducationOrganizationReference _EducationOrganizationReference = new RalvoBexEducationOrganizationReference(GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY));
                RalvoBexStudentReference _studentReference = new RalvoBexStudentReference(stateID_);


                // The record combines an id string, the TermDescriptor URL resolved for the term,
                // the LEA, the school year and the student.
                RalvoBexStudentAcademicRecord studentAcademicRecord = new RalvoBexStudentAcademicRecord(new Guid().ToString()
                    , GetDescriptorURLandValue("TermDescriptor", term, DateTime.Now, ref dt_AllDescriptors, ref dt_detail)
                    , _EducationOrganizationReference, _schoolYearTypeReference, _studentReference);

                // These values are reset on each pass so that when a post throws, the report row
                // does not carry the previous iteration's status or header values.
                int _StatusCode = 0;
                string _Message = "";
                headers.Clear();
                v_ElapsedMilliseconds = "";
                v_RetriesInvoked = "";
                v_HttpStatusCodes = "";
                try
                {
                    // The WithHttpInfo variant returns the status code and headers along with the
                    // body.
                    ApiResponse<object> response = studentAcademicRecordsApi.PostStudentAcademicRecordWithHttpInfo(studentAcademicRecord); //Using generated method with *WithHttpInfo, returning https status code
                    _StatusCode = response.StatusCode;

                    // If the cast yields null, the ?. calls are skipped and the values stay "". If
                    // a header is missing, TryGetValue sets that value to null.
                    headers = (Dictionary<string, string>)response.Headers;
                    headers?.TryGetValue("ElapsedMilliseconds", out v_ElapsedMilliseconds);
                    headers?.TryGetValue("RetriesInvoked", out v_RetriesInvoked);
                    headers?.TryGetValue("HttpStatusCodes", out v_HttpStatusCodes);
                }
                catch (ApiException e)
                {
                    // Only ApiException is caught here; any other exception leaves the method and
                    // stops the remaining years.
                    _StatusCode = e.ErrorCode;
                    _Message = e.Message;
                }
                // A report row is written for every post, whether it succeeded or failed; on
                // success ERROR holds just the status code with an empty message.
                var htmlReportRow = dt_detail.NewRow();
                htmlReportRow["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  Term: " + term + "  Year: " + Year;
                htmlReportRow["ERROR"] = "  HTTP code: " + _StatusCode.ToString() + " " + _Message;
                htmlReportRow["ERROR_CODE"] = _StatusCode.ToString();
                htmlReportRow["JSON_SENT"] = studentAcademicRecord.ToJson();
                htmlReportRow["API_RunDuration"] = v_ElapsedMilliseconds;
                htmlReportRow["RetriesInvoked"] = v_RetriesInvoked;
                htmlReportRow["HttpStatusCodes"] = v_HttpStatusCodes;
                // Records the time since the last restart, then restarts, so each row times only
                // its own iteration.
                htmlReportRow["ZENRETIX_RunDuration"] = _stopwatch.ElapsedMilliseconds.ToString();
                _stopwatch.Restart();
                // The row is filed under the academic-records resource as a Send record, and
                // dt_detail is passed by ref to receive it.
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(htmlReportRow, Reporting.RalvoBexResourceTypes.API_AcademsicRecords, Reporting.RalvoBexReportRecordType.Send, ref dt_detail);
            }
        }

    }
    /// <summary>
    /// Posts one academic record per term and year of the student's transcript, taking the term
    /// descriptor name from the Nebraska crosswalk column. It also adds a warning row when the
    /// first query row has no transcript reference number.
    /// </summary>
    public static void SendOneStudentAcademicRecord_v6(MySqlConnection myConnection, string stateId, string stuRefNum, string grade_level_cutoff, int dbBldgNum, ref DataTable dt_AllDescriptors, string yearXXYY,
        MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        System.Diagnostics.Stopwatch _stopwatch = System.Diagnostics.Stopwatch.StartNew();
        string studentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string transcriptCoursesTablename = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", dbBldgNum);
        string transcriptGradesTablename = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", dbBldgNum);
        string transcriptStudentsTablename = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", dbBldgNum);

        // The term lookup and term crosswalk are fixed shared tables, not per-year or per-building
        // ones.
        string transcriptTermsTablename = "Static_Terms";
        string transcriptTermCrosswalkTablename = "static_GradingTermCrosswalk";


        // getStateIDColumn supplies the state-ID column expression, plus any extra join text left
        // in temp_TCjoin, which is placed after the crosswalk join.
        string temp_TCjoin = string.Empty;
        string stateIdVar = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref temp_TCjoin);

        var stateID_ = DalmeVia.Utilities.GetStateIdFromRefNum(myConnection, stuRefNum, yearXXYY, "NE");

        /// student and transcript */
        string grade_level_cutoff_sql = "";
        // "ALL" or any non-numeric value adds no grade filter; "10" adds " AND s.Grade >= 10". In
        // the query that follows, the crosswalk is an inner JOIN, so terms without a crosswalk
        // entry drop out. Rows also need a grade name and a SCED code, and GROUP BY TermNumber,
        // Year yields one row per term per year.
        if (grade_level_cutoff != "ALL" && int.TryParse(grade_level_cutoff, out int gradeCutoff))
            grade_level_cutoff_sql = " AND s.Grade >= " + gradeCutoff;

        /// student and transcript */
        DataTable dt_ts = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
              "SELECT  s.LastName " +
            ", ts.StuRefNum as TranscriptStuRefNum" +
            ", s.FirstName " +
            ", s.BuildingNumber " +
            ", s.DbBuildingNumber " +
            ", " + stateIdVar + " AS StateID " +
            ", ts.AutoSequenceID" +
            ", ts.TermNumber" +
            ", tcc.RalvoBexTermDescriptorName" +
            ", tcc.RalvoBexTermDescriptor_NE_V3" +
            ", ts.GradeNumber" +
            ", ts.Year" +
            ", ts.GradeLevel" +
            ",(CASE WHEN d.TermCodeDescShort = 'YR(S)' THEN 'YR' WHEN d.TermCodeDescShort = 'YR(T)' THEN 'YR' ELSE d.TermCodeDescShort END) AS Term" +
            ", tc.CourseNum" +
            ", tc.CourseName" +
            ", ts.ScedCode " +
            ", IFNULL(tc.IsCourseInGCR,0) AS IsCourseInGCR" +
            ", b.GradeName" +
            ", IFNULL(b.IsGradeInGCR,0) AS IsGradeInGCR" +
            ", Format(tc.CourseWeight/tc.Divisor,3) AS CourseWeight" +
            ", ts.Comment" +
            ", ts.IsTransferGrade AS IsTransfer" +
            ", ts.IsStudentInGPA AS IsGPA" +
            ", ts.IsStudentInGCR AS IsCredit" +
            " FROM " + studentsTablename + " s " +
            " LEFT JOIN " + transcriptStudentsTablename + " ts " +
            " ON s.StuRefNum = ts.StuRefNum " +
            " LEFT JOIN " + transcriptGradesTablename + " b " +
            " ON ts.GradeNumber = b.GradeNumber " +
            " AND ts.Year = b.Year" +
            " LEFT JOIN " + transcriptCoursesTablename + " tc " +
            " ON ts.CourseNum = tc.CourseNum " +
            " AND ts.Year = tc.Year" +
            " LEFT JOIN " + transcriptTermsTablename + " d " +
            " ON ts.TermNumber = d.TermCode" + " " +
            " JOIN " + transcriptTermCrosswalkTablename + " tcc " +
            " ON tcc.ZENRETIXTermCode = ts.TermNumber " + " " +
            temp_TCjoin +
            " WHERE ts.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum) + "'" +
            " AND " + stateIdVar + "!= ''" +
            " AND s.DbBuildingNumber = " + dbBldgNum +
            " AND b.GradeName!= ''" +
            " AND ts.ScedCode!=''" +
       grade_level_cutoff_sql +
            " GROUP BY ts.TermNumber, ts.Year;", myConnection);
        // Same derivation as elsewhere ("2324" gives 2024); here it is used only in the
        // no-transcript warning row.
        short year4d = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        StudentAcademicRecordsApi studentAcademicRecordsApi = new StudentAcademicRecordsApi(clientConfigV7);
        Dictionary<string, string> headers = new Dictionary<string, string>();
        string v_ElapsedMilliseconds = "";
        string v_RetriesInvoked = "";
        string v_HttpStatusCodes = "";

        if (dt_ts.Rows.Count > 0)
        {
            // Computed once from the first row only, so the flag holds for every iteration of this
            // call.
            bool transcriptIsePopulated = !string.IsNullOrEmpty(dt_ts.Rows[0]["TranscriptStuRefNum"].ToString());
            for (int i = 0; i < dt_ts.Rows.Count; i++)
            {
                string lastName = dt_ts.Rows[i]["LastName"].ToString();
                string firstName = dt_ts.Rows[i]["FirstName"].ToString();
                string bldgNum = dt_ts.Rows[i]["BuildingNumber"].ToString();
                // The crosswalk's NE term name drives both the TermDescriptor lookup and the
                // report text.
                string term = dt_ts.Rows[i]["RalvoBexTermDescriptor_NE_V3"].ToString();
                var Year = Convert.ToInt16(dt_ts.Rows[i]["Year"]);

                RalvoBexSchoolYearTypeReference _schoolYearTypeReference = new RalvoBexSchoolYearTypeReference(Year);
                int _schoolId = GalmeNia.Common_thread_safe.GetSchoolId(bldgNum, myConnection, yearXXYY);
                RalvoBexEducationOrganizationReference _EducationOrganizationReference = new RalvoBexEducationOrganizationReference(GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY));
                RalvoBexStudentReference _studentReference = new RalvoBexStudentReference(stateID_);

                RalvoBexStudentAcademicRecord studentAcademicRecord = new RalvoBexStudentAcademicRecord(new Guid().ToString()
                    , GetDescriptorURLandValue("TermDescriptor", term, DateTime.Now, ref dt_AllDescriptors, ref dt_detail)
                    , _EducationOrganizationReference, _schoolYearTypeReference, _studentReference);

                int _StatusCode = 0;
                string _Message = "";
                headers.Clear();
                v_ElapsedMilliseconds = "";
                v_RetriesInvoked = "";
                v_HttpStatusCodes = "";
                try
                {
                    ApiResponse<object> response = studentAcademicRecordsApi.PostStudentAcademicRecordWithHttpInfo(studentAcademicRecord); //Using generated method with *WithHttpInfo, returning https status code
                    _StatusCode = response.StatusCode;

                    headers = (Dictionary<string, string>)response.Headers;
                    headers?.TryGetValue("ElapsedMilliseconds", out v_ElapsedMilliseconds);
                    headers?.TryGetValue("RetriesInvoked", out v_RetriesInvoked);
                    headers?.TryGetValue("HttpStatusCodes", out v_HttpStatusCodes);
                }
                catch (ApiException e)
                {
                    _StatusCode = e.ErrorCode;
                    _Message = e.Message;
                }
                // One report row per post, in the same layout as the other academic-record
                // senders.
                var htmlReportRow = dt_detail.NewRow();
                htmlReportRow["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  Term: " + term + "  Year: " + Year;
                htmlReportRow["ERROR"] = "  HTTP code: " + _StatusCode.ToString() + " " + _Message;
                htmlReportRow["ERROR_CODE"] = _StatusCode.ToString();
                htmlReportRow["JSON_SENT"] = studentAcademicRecord.ToJson();
                htmlReportRow["API_RunDuration"] = v_ElapsedMilliseconds;
                htmlReportRow["RetriesInvoked"] = v_RetriesInvoked;
                htmlReportRow["HttpStatusCodes"] = v_HttpStatusCodes;
                // Records the time since the last restart, then restarts, so each report row
                // covers only the time since the previous row.
                htmlReportRow["ZENRETIX_RunDuration"] = _stopwatch.ElapsedMilliseconds.ToString(); ;
                _stopwatch.Restart();
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(htmlReportRow, Reporting.RalvoBexResourceTypes.API_AcademsicRecords, Reporting.RalvoBexReportRecordType.Send, ref dt_detail);


                // Because the flag is fixed for the whole call, either every posted row is
                // followed by this warning row or none is.
                if (!transcriptIsePopulated)
                {
                    htmlReportRow = dt_detail.NewRow();
                    // The warning names the stateId argument and year4d, not the row's student
                    // name and transcript year.
                    htmlReportRow["ERROR_STU"] = "Student: " + stateId + "  Year: " + year4d;
                    htmlReportRow["ERROR"] = " No transcript records for this student.  Please use Grades - Transcripts - Bring Up To Date";
                    // "000" marks a locally raised condition rather than an HTTP status.
                    htmlReportRow["ERROR_CODE"] = "000";

                    // Times only the short gap since the row just above was recorded.
                    htmlReportRow["ZENRETIX_RunDuration"] = _stopwatch.ElapsedMilliseconds.ToString(); ;
                    _stopwatch.Restart();
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(htmlReportRow, Reporting.RalvoBexResourceTypes.API_AcademsicRecords, Reporting.RalvoBexReportRecordType.Send, ref dt_detail);
                }
            }
        }

    }
    /// <summary>
    /// Follows the same steps as SendOneStudentAcademicRecord_v7: one record per grade 9+
    /// transcript year, with the term fixed at "Year Round".
    /// </summary>
    public static void SendOneStudentAcademicRecord(MySqlConnection myConnection, string stateId, string stuRefNum, string grade_level_cutoff, int dbBldgNum, ref DataTable dt_AllDescriptors, string yearXXYY,
        MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        System.Diagnostics.Stopwatch _stopwatch = System.Diagnostics.Stopwatch.StartNew();

        string studentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string transcriptStudentsTablename = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", dbBldgNum);

        string temp_TCjoin = string.Empty;
        string stateIdVar = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref temp_TCjoin);

        // Turns yearXXYY into a four-digit year, for example "2324" to 2024.
        var year4d = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        var stateID_ = DalmeVia.Utilities.GetStateIdFromRefNum(myConnection, stuRefNum, yearXXYY, "NE");
        string grade_level_cutoff_sql = "";
        // Fixed at grade 9 or above, on top of the query's ts.GradeLevel >= 9 condition.
        grade_level_cutoff_sql = " AND s.Grade >= 9";

        /// student and transcript */
        DataTable dt_ts = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT  s.LastName " + ", s.FirstName " + ", s.BuildingNumber " + ", s.DbBuildingNumber " + ", " + stateIdVar + " AS StateID " + ", ts.Year" + ", ts.GradeLevel" + " FROM " + studentsTablename + " s " + " LEFT JOIN " + transcriptStudentsTablename + " ts " + " ON s.StuRefNum = ts.StuRefNum " + temp_TCjoin + " WHERE " + stateIdVar + "!= ''" + " AND s.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum) + "'" + " AND s.DbBuildingNumber = " + dbBldgNum + " AND ts.GradeLevel >= 9 " + grade_level_cutoff_sql + " GROUP BY ts.Year;", myConnection);

        StudentAcademicRecordsApi studentAcademicRecordsApi = new StudentAcademicRecordsApi(clientConfigV7);
        Dictionary<string, string> headers = new Dictionary<string, string>();
        string v_ElapsedMilliseconds = "";
        string v_RetriesInvoked = "";
        string v_HttpStatusCodes = "";

        // A student with no matching rows gets no post and no report row.
        if (dt_ts.Rows.Count > 0)
        {
            for (int i = 0; i < dt_ts.Rows.Count; i++)
            {
                string lastName = dt_ts.Rows[i]["LastName"].ToString();
                string firstName = dt_ts.Rows[i]["FirstName"].ToString();
                string bldgNum = dt_ts.Rows[i]["BuildingNumber"].ToString();
                // This fixed term is resolved to a TermDescriptor URL and also shown in the
                // report.
                string term = "Year Round";
                var Year = Convert.ToInt16(dt_ts.Rows[i]["Year"]);



                RalvoBexSchoolYearTypeReference _schoolYearTypeReference = new RalvoBexSchoolYearTypeReference(Year);
                int _schoolId = GalmeNia.Common_thread_safe.GetSchoolId(bldgNum, myConnection, yearXXYY);
                RalvoBexEducationOrganizationReference _EducationOrganizationReference = new RalvoBexEducationOrganizationReference(GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY));
                RalvoBexStudentReference _studentReference = new RalvoBexStudentReference(stateID_);


                RalvoBexStudentAcademicRecord studentAcademicRecord = new RalvoBexStudentAcademicRecord(new Guid().ToString()
                    , GetDescriptorURLandValue("TermDescriptor", term, DateTime.Now, ref dt_AllDescriptors, ref dt_detail)
                    , _EducationOrganizationReference, _schoolYearTypeReference, _studentReference);

                // Reset on each pass so a thrown ApiException does not leave the previous
                // iteration's status or header values in this row.
                int _StatusCode = 0;
                string _Message = "";
                headers.Clear();
                v_ElapsedMilliseconds = "";
                v_RetriesInvoked = "";
                v_HttpStatusCodes = "";
                try
                {
                    ApiResponse<object> response = studentAcademicRecordsApi.PostStudentAcademicRecordWithHttpInfo(studentAcademicRecord); //Using generated method with *WithHttpInfo, returning https status code
                    _StatusCode = response.StatusCode;

                    headers = (Dictionary<string, string>)response.Headers;
                    headers?.TryGetValue("ElapsedMilliseconds", out v_ElapsedMilliseconds);
                    headers?.TryGetValue("RetriesInvoked", out v_RetriesInvoked);
                    headers?.TryGetValue("HttpStatusCodes", out v_HttpStatusCodes);
                }
                catch (ApiException e)
                {
                    _StatusCode = e.ErrorCode;
                    _Message = e.Message;
                }
                // Each posted year adds one report row carrying the JSON that was sent and the
                // timing headers.
                var htmlReportRow = dt_detail.NewRow();
                htmlReportRow["ERROR_STU"] = "Student: " + lastName + ", " + firstName + "  Term: " + term + "  Year: " + Year;
                htmlReportRow["ERROR"] = "  HTTP code: " + _StatusCode.ToString() + " " + _Message;
                htmlReportRow["ERROR_CODE"] = _StatusCode.ToString();
                htmlReportRow["JSON_SENT"] = studentAcademicRecord.ToJson();
                htmlReportRow["API_RunDuration"] = v_ElapsedMilliseconds;
                htmlReportRow["RetriesInvoked"] = v_RetriesInvoked;
                htmlReportRow["HttpStatusCodes"] = v_HttpStatusCodes;
                htmlReportRow["ZENRETIX_RunDuration"] = _stopwatch.ElapsedMilliseconds.ToString();
                _stopwatch.Restart();
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(htmlReportRow, Reporting.RalvoBexResourceTypes.API_AcademsicRecords, Reporting.RalvoBexReportRecordType.Send, ref dt_detail);
            }
        }

    }

    /// <summary>
    /// Posts one student-contact association per qualifying contact of a student. An empty or "0"
    /// reference number or state ID instead adds a single error row with code "000".
    /// </summary>
    public static void SendOneStudentContactAssociations(MySqlConnection myConnection, string stuRefNum, string stateId_str, ref DataTable dt_AllDescriptors, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // A stuRefNum of "" or "0" skips straight to the "No StuRefNum" row at the end of the
        // method.
        if (stuRefNum != "" && stuRefNum != "0")
        {
            // A missing state ID leads to a lookup of the student's name and a "no state ID" row.
            if (stateId_str != "" && stateId_str != "0")
            {
                // Despite the variable name, this holds the LEA id, which becomes the prefix of
                // every contact id below.
                int _schoolId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);
                string sTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
                string scTableName = "StuContactRef";
                string cTableName2 = "Contacts";
                // Selects contacts with RecordType 1, and RecordType 2 contacts who live with the
                // student or are legal guardians, and leaves out rows with Grade 98. FamRefNum is
                // cast to an unsigned integer, so a stored "0045" comes back as 45.
                DataTable dt_ContactAssoc = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT CAST(c.FamRefNum AS UNSIGNED INTEGER) AS FamRefNum , s.StuRefNum , scf.FamilyNumber , scf.RecordType , scf.IsLivesWith , scf.IsLegalGuardian , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , CONCAT(IFNULL(c.FirstName, ''), ' ', IFNULL(c.LastName, '')) AS ContactName , c.FirstName , c.LastName FROM " + sTableName + " s " + " JOIN " + scTableName + " scf ON s.StuRefNum = scf.StuRefNum " + " JOIN " + cTableName2 + " c ON c.FamRefNum = scf.FamRefNum WHERE ((scf.RecordType=1) OR (scf.RecordType=2 AND (scf.IsLivesWith=1 OR scf.IsLegalGuardian=1))) AND s.StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum) + "' AND s.Grade!=98;", myConnection);


                StudentContactAssociationsApi studentContactAssociationsApi = new StudentContactAssociationsApi(clientConfigV7);

                // With no matching contacts the loop posts nothing and adds no report row, and the
                // method still returns below.
                for (int i = 0; i < dt_ContactAssoc.Rows.Count; i++)
                {

                    string stuName = dt_ContactAssoc.Rows[i]["StudentName"].ToString();
                    RalvoBexStudentReference _studentReference = new RalvoBexStudentReference(stateId_str);
                    string lastName = dt_ContactAssoc.Rows[i]["LastName"].ToString();
                    string firstName = dt_ContactAssoc.Rows[i]["FirstName"].ToString();
                    string famRefNum = dt_ContactAssoc.Rows[i]["FamRefNum"].ToString();
                    int RecordType = Convert.ToInt32(dt_ContactAssoc.Rows[i]["RecordType"]);
                    // Convert.ToBoolean turns a numeric column into true for any non-zero value
                    // and false for zero.
                    bool isLivesWith = Convert.ToBoolean(dt_ContactAssoc.Rows[i]["IsLivesWith"]);
                    bool isLegalGuardian = Convert.ToBoolean(dt_ContactAssoc.Rows[i]["IsLegalGuardian"]);

                    // The contact id is the LEA id and family number joined by a hyphen; LEA 123
                    // and FamRefNum 45 give "123-45".
                    RalvoBexContactReference _contactReference = new RalvoBexContactReference(_schoolId + "-" + famRefNum);


                    // The emergency-contact flag is true only for RecordType 1, and the relation
                    // descriptor is always resolved from "Other".
                    var secondaryObject = new RalvoBexStudentContactAssociation(
                            new Guid().ToString(),
                            _contactReference,
                            _studentReference,
                            1,
                            null,  // NEV3 removed
                            null,    // NEV3 removed
                            isLegalGuardian,
                            isLivesWith,
                            RecordType == 1, //emergencyContact,
                            GetDescriptorURLandValue("RelationDescriptor", "Other", DateTime.Now, ref dt_AllDescriptors, ref dt_detail));

                    // Reset for each contact so a failed post reports its own ApiException code
                    // and message.
                    int _StatusCode = 0;
                    string _Message = "";
                    try
                    {
                        ApiResponse<object> response = studentContactAssociationsApi.PostStudentContactAssociationWithHttpInfo(secondaryObject); //Using generated method with *WithHttpInfo, returning https status code
                        _StatusCode = response.StatusCode;
                    }
                    catch (ApiException e)
                    {
                        _StatusCode = e.ErrorCode;
                        _Message = e.Message;
                    }

                    // Unlike the academic-record rows, ERROR has no "HTTP code:" prefix and no
                    // timing columns are filled.
                    var htmlReportRow = dt_detail.NewRow();
                    htmlReportRow["ERROR_STU"] = "Student: " + stuName + "  Contact: " + lastName + ", " + firstName;
                    htmlReportRow["ERROR"] = _StatusCode.ToString() + " " + _Message;
                    htmlReportRow["ERROR_CODE"] = _StatusCode.ToString();
                    htmlReportRow["JSON_SENT"] = secondaryObject.ToJson();
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(htmlReportRow, Reporting.RalvoBexResourceTypes.API_StudentContactAssociations, Reporting.RalvoBexReportRecordType.Send, ref dt_detail);
                }
                // Returning here keeps the two fallback error rows below from being added after a
                // normal run.
                return;
            }
            // The student name is looked up separately, since no contact query ran in this branch.
            string _stuName = GetStudentNameFromStuRefNum(myConnection, stuRefNum, yearXXYY);


            var htmlReportRow2 = dt_detail.NewRow();
            htmlReportRow2["ERROR_STU"] = "Student: " + _stuName;
            htmlReportRow2["ERROR"] = "Student has no state ID assigned.";
            htmlReportRow2["ERROR_CODE"] = "000";
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(htmlReportRow2, Reporting.RalvoBexResourceTypes.API_StudentContactAssociations, Reporting.RalvoBexReportRecordType.Send, ref dt_detail);

            return;
        }


        // Reached only when stuRefNum is "" or "0", so the student cannot be named in the row.
        var htmlReportRow3 = dt_detail.NewRow();
        htmlReportRow3["ERROR_STU"] = "Student: unknown ";
        htmlReportRow3["ERROR"] = "No StuRefNum assigned to this record.";
        htmlReportRow3["ERROR_CODE"] = "000";
        Reporting.AddCountableRowToRalvoBexReportWithDefaults(htmlReportRow3, Reporting.RalvoBexResourceTypes.API_StudentContactAssociations, Reporting.RalvoBexReportRecordType.Send, ref dt_detail);
    }

}
