/*
 * Pushes one student's records to a remote REST API through the DormeRel SDK and logs each outcome
 * as a row in a shared detail DataTable. The data comes from a local MySQL database and from
 * values the caller passes in. Each method builds an SDK model and sends it with a *WithHttpInfo
 * call, turning an ApiException into a status code and message. It then passes a new row to
 * Reporting.AddCountableRowToRalvoBexReportWithDefaults. The dt_detail and dt_AllDescriptors
 * tables are passed by ref through every call, including the GetDescriptorURLandValue lookups that
 * fill descriptor fields. Missing keys such as an empty state ID are reported as rows instead of
 * being sent, and the three methods do not call each other, so the caller decides their order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using DormeRel.Sdk;
using DormeRel.Sdk.Api;
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models;
using DormeRel.Sdk.Models.Resources;
using MySql.Data.MySqlClient;
using SolviVex;
using IxteZa;
using GalmeNia;

public partial class ralvobex_wi : ralvobex_zenretix
{

    /// <summary>
    /// Searches the API for the student by stateId, then posts a Student built from the arguments
    /// when the search answered 200 or 404. It writes a report row for the search, one for the post
    /// or the failure, and a closing debug line. A blank stateId or a birth_date equal to
    /// DateTime.MinValue stops before any API call and only adds an error row; stuRefNum_array is
    /// used only in report texts.
    /// </summary>
    public static void SendOneStudent(string[] stuRefNum_array,
       string stateId,
       string last_name,
       string first_name,
       string middle_name,
       string suffix_name,
       string legal_last_name,
       string legal_first_name,
       string legal_middle_name,
       string legal_suffix_name,
       DateTime birth_date,
       DateTime? date_entered_US,
       Boolean multiple_birth,
     string visa_code,
     string birth_city,
     string birth_state,
     string birth_country,
        ref DataTable dt_AllDescriptors,
        string profile,
         Configuration clientConfigV7,
         ref DataTable dt_detail)
    {


        // The stopwatch spans the whole call, so each ZENRETIX_RunDuration value is cumulative:
        // the post row's time includes the search time before it.
        Stopwatch stopwatch = new Stopwatch();
        stopwatch.Start();

        StudentsApi StudentsInstanceV7 = new StudentsApi(clientConfigV7);


        // Only the exact empty string counts as missing here; a null stateId passes this test.
        if (stateId != "")
        {
            // DateTime.MinValue is the marker for a missing or invalid birth date, as the error
            // text in the matching else branch shows.
            if (birth_date != DateTime.MinValue)
            {
                string http_result_code = "";
                string exception_result = "";
                List<RalvoBexStudent> studentsApiSearchResult = new List<RalvoBexStudent>();
                // These defaults survive only when the search throws ApiException, since the catch
                // leaves them untouched.
                Dictionary<string, string> headers = new Dictionary<string, string>();


                try
                {

                    // Asks for at most one record (offset 0, limit 1) filtered by stateId. The
                    // search result only feeds the report and the branch choice; the post below is
                    // built from the arguments, not from what was found.
                    var StudentsApiSearchResultV7 = StudentsInstanceV7.GetStudentsWithHttpInfo(offset: 0,
                                                limit: 1, null,
                                                null, null, null,
                                                false,
                                                stateId,
                                                null, null, null, null, null, null,
                                                null,
                                                null,
                                                null,
                                                null, null, null, null, null, null,
                                                null,
                                                null, null, null,
                                                null);


                    // StatusCode is an int rendered as its number, so the branches further down
                    // compare strings such as "200".
                    http_result_code = StudentsApiSearchResultV7.StatusCode.ToString();
                    studentsApiSearchResult = StudentsApiSearchResultV7.Data;
                    headers = (Dictionary<string, String>)StudentsApiSearchResultV7.Headers;


                }
                catch (ApiException ex)
                {
                    // Only ApiException is caught; any other exception leaves the method without a
                    // report row or debug line.
                    http_result_code = ex.ErrorCode.ToString();
                    exception_result = ex.Message;
                }



                DataRow row_detail;
                row_detail = dt_detail.NewRow();

                // PERSON and ERROR_STU are both set for the search row, while the post row below
                // puts the student name in ERROR_STU instead.
                row_detail["PERSON"] = "Student: " + last_name + ", " + first_name;
                row_detail["ERROR_STU"] = stateIdentificationSystemBrandname + ": " + stateId;
                row_detail["ERROR"] = http_result_code + " " + exception_result;
                row_detail["ERROR_CODE"] = http_result_code;

                // JSON_SENT here holds the first student the search returned, not a payload that
                // was sent.
                if (studentsApiSearchResult.Count > 0)
                {
                    row_detail["JSON_SENT"] = studentsApiSearchResult[0].ToJson();
                }


                string api_ms = "";
                string retries_invoked = "";
                string http_statuses = "";




                // With a non-null headers, TryGetValue sets the variable to null when the key is
                // missing, so the empty-string defaults only last when headers itself is null.
                headers?.TryGetValue("ElapsedMilliseconds", out api_ms);
                headers?.TryGetValue("RetriesInvoked", out retries_invoked);
                headers?.TryGetValue("HttpStatusCodes", out http_statuses);


                row_detail["API_RunDuration"] = api_ms;
                row_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
                row_detail["RetriesInvoked"] = retries_invoked;
                row_detail["HttpStatusCodes"] = http_statuses;


                // The last argument counts the rows the search returned, 0 or 1 when the server
                // honours the limit.
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail,
                Reporting.RalvoBexResourceTypes.Student_Bulk, "Get", ref dt_detail, "SendOneStudent", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs", 22100, studentsApiSearchResult.Count);



                // A successful search and a 404 both lead to posting the whole Student; 403, 400
                // and every other code only add an explanatory row and send nothing.
                if ((http_result_code == "200") || (http_result_code == "404"))
                {

                    string studentLastName;
                    string studentFirstName;
                    string studentMiddleName;
                    string studentSuffixName;
                    // Legal names win only when both legal last and legal first names are
                    // non-empty, and then all four parts come from the legal set, so the two sets
                    // are never mixed. Example: legal_last "Ng" with legal_first "" falls back to
                    // the regular names.
                    if ((legal_last_name != "") && (legal_first_name != ""))
                    {
                        studentFirstName = legal_first_name;
                        studentLastName = legal_last_name;
                        studentMiddleName = legal_middle_name;
                        studentSuffixName = legal_suffix_name;
                    }
                    else
                    {
                        studentFirstName = first_name;
                        studentLastName = last_name;
                        studentMiddleName = middle_name;
                        studentSuffixName = suffix_name;
                    }

                    // Empty middle and suffix names become null so the model does not carry empty
                    // strings for these optional parts.
                    if (studentMiddleName == "")
                    {
                        studentMiddleName = null;
                    }
                    if (studentSuffixName == "")
                    {
                        studentSuffixName = null;
                    }

                    // A new random GUID is passed as the id on every call; birth_date and the
                    // chosen name parts fill their positional slots.
                    var student = new RalvoBexStudent(Guid.NewGuid().ToString(), stateId, null, null, null,
                      birth_date, null, null, null, null, null, studentFirstName,
                      studentSuffixName, null, studentLastName, null, studentMiddleName);

                    student.DateEnteredUS = date_entered_US;
                    student.MultipleBirthStatus = multiple_birth;


                    // Visas are attached only for the exact profile "Public" and only when
                    // visa_code is non-empty; otherwise Visas is left unset.
                    if (profile == "Public")
                    {
                        List<RalvoBexStudentVisa> temp_list_of_stu_visa = new List<RalvoBexStudentVisa>();

                        if (!string.IsNullOrEmpty(visa_code))
                        {
                            RalvoBexStudentVisa this_visa = new RalvoBexStudentVisa(
                            GetDescriptorURLandValue("VisaDescriptor",
                            visa_code, System.DateTime.Now,
                           ref dt_AllDescriptors, ref dt_detail, ""));

                            temp_list_of_stu_visa.Add(this_visa);
                            student.Visas = temp_list_of_stu_visa;
                        }
                    }

                    // Trim throws on null, so callers must pass at least an empty birth_city
                    // whenever the post path is reached.
                    student.BirthCity = birth_city.Trim();

                    // The birth-state descriptor is set only when the helper accepts birth_state
                    // as a US state code; other values leave the field unset.
                    if (GalmeNia.Common_thread_safe.IsStateCode_A_US_State(birth_state))
                    {

                        student.BirthStateAbbreviationDescriptor = GetDescriptorURLandValue("StateAbbreviationDescriptor",
                                        birth_state, DateTime.Now,
                                        ref dt_AllDescriptors, ref dt_detail, "");

                    }

                    // birth_country is trimmed before the descriptor lookup, while birth_state is
                    // passed as given.
                    if (!string.IsNullOrEmpty(birth_country))
                    {
                        student.BirthCountryDescriptor = GetDescriptorURLandValue("CountryDescriptor",
                          birth_country.Trim(), DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");
                    }

                    int result_code = 0;

                    string exception_result_post = "";


                    // Resetting headers keeps the search's timing headers out of the post row when
                    // the post throws.
                    headers = new Dictionary<string, string>();

                    try
                    {
                        // Only ApiException is caught; its ErrorCode and Message replace the
                        // response fields.
                        var post_result = StudentsInstanceV7.PostStudentWithHttpInfo(student);
                        result_code = post_result.StatusCode;
                        headers = (Dictionary<string, String>)post_result.Headers;
                    }
                    catch (ApiException ex)
                    {
                        result_code = ex.ErrorCode;
                        exception_result_post = ex.Message;

                    }

                    // A fresh row is needed because the search row was already handed to
                    // Reporting.
                    row_detail = dt_detail.NewRow();

                    row_detail["ERROR_STU"] = "Student: " + last_name + ", " + first_name;
                    row_detail["ERROR"] = result_code + " " + exception_result_post;
                    row_detail["ERROR_CODE"] = result_code.ToString();
                    // The full student JSON is logged whether or not the post succeeded.
                    row_detail["JSON_SENT"] = student.ToJson();


                    api_ms = "";
                    retries_invoked = "";
                    http_statuses = "";




                    headers?.TryGetValue("ElapsedMilliseconds", out api_ms);
                    headers?.TryGetValue("RetriesInvoked", out retries_invoked);
                    headers?.TryGetValue("HttpStatusCodes", out http_statuses);


                    row_detail["API_RunDuration"] = api_ms;
                    row_detail["ZENRETIX_RunDuration"] = stopwatch.ElapsedMilliseconds.ToString();
                    row_detail["RetriesInvoked"] = retries_invoked;
                    row_detail["HttpStatusCodes"] = http_statuses;

                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail,
                   Reporting.RalvoBexResourceTypes.Student_Bulk, "Post", ref dt_detail, "SendOneStudent", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs", 22224);

                }
                else if (http_result_code == "403")
                {
                    // On a 403 search result no post is tried; this row names the student and
                    // state ID and sets no ERROR_CODE itself.
                    DataRow row_detail_forbidden;
                    row_detail_forbidden = dt_detail.NewRow();

                    row_detail_forbidden["ERROR_STU"] = "Student: " + last_name + ", " + first_name
                      + "; StateID: " + stateId;

                    row_detail_forbidden["ERROR"] = "Unauthorized for updating this student's Student resource.";

                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail_forbidden,
                    Reporting.RalvoBexResourceTypes.Student_Bulk, "Post", ref dt_detail, "SendOneStudent", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs", 22231);
                }
                else if (http_result_code == "400")
                {
                    // A 400 from the search also skips the post and reports the student with the
                    // state ID.
                    DataRow row_detail_baddata;
                    row_detail_baddata = dt_detail.NewRow();

                    row_detail_baddata["ERROR_STU"] = "Student: " + last_name + ", " + first_name
                      + "; StateID: " + stateId;

                    row_detail_baddata["ERROR"] = "Bad Request for updating this student's Student resource.";

                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail_baddata,
                    Reporting.RalvoBexResourceTypes.Student_Bulk, "Post", ref dt_detail, "SendOneStudent", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs", 22238);

                }
                else
                {
                    // Every other search result code ends here without a post.
                    DataRow row_detail_unable;
                    row_detail_unable = dt_detail.NewRow();

                    row_detail_unable["ERROR_STU"] = "Student: " + last_name + ", " + first_name + "; StateID: " + stateId;

                    row_detail_unable["ERROR"] = "Unable to  this student's Student resource.";

                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail_unable,
                    Reporting.RalvoBexResourceTypes.Student_Bulk, "Post", ref dt_detail, "SendOneStudent", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs", 22245);
                }

            }
            else
            {
                // This branch and the no-stateId branch below list all StuRefNums joined by commas
                // so the record can be traced; e.g. {"101","207"} gives "StuRefNum(s):101,207".
                DataRow row_detail_nobirthdate;
                row_detail_nobirthdate = dt_detail.NewRow();

                row_detail_nobirthdate["ERROR_STU"] = "Student: " + last_name + ", " + first_name
                     + "; StateID: " + stateId + "; StuRefNum(s):" + string.Join(",", stuRefNum_array);

                row_detail_nobirthdate["ERROR"] = "No Birth Date / Invalid Birth Date";

                Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail_nobirthdate,
                    Reporting.RalvoBexResourceTypes.Student_Bulk, "Send", ref dt_detail, "SendOneStudent", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs", 22253);
            }

        }
        else
        {

            DataRow row_detail_nostateid;
            row_detail_nostateid = dt_detail.NewRow();

            row_detail_nostateid["ERROR_STU"] = "StuRefNum(s):" + string.Join(",", stuRefNum_array);
            row_detail_nostateid["PERSON"] = "Student: " + last_name + ", " + first_name;
            row_detail_nostateid["ERROR"] = "No " + stateIdentificationSystemBrandname;

            Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail_nostateid,
                    Reporting.RalvoBexResourceTypes.Student_Bulk, "Send", ref dt_detail, "SendOneStudent", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs", 22262);


        }

        // Written on every path that does not throw, after the report rows, with the total elapsed
        // milliseconds.
        Reporting.addDebugLineToDetail("StuRefNum(s):" + string.Join(", ", stuRefNum_array) + "; " + stateIdentificationSystemBrandname
            + ": " + stateId, "SendOneStudent Completed",
            Reporting.RalvoBexResourceTypes.Student, "None",
            ref dt_detail, stopwatch.ElapsedMilliseconds, null);
        stopwatch.Stop();

    }

    /// <summary>
    /// Loads one student's transcript, graduation and credential data with a single query. It then
    /// posts one StudentAcademicRecord per result row that has something to report, logging each
    /// response. Afterwards it reports when the building setting asks for transcripts but none
    /// exist. yearXXYY must start with four digit characters, as both year values are cut from it.
    /// Nothing is reported when the query finds no row, for example when the student has no
    /// non-empty StateId.
    /// </summary>
    public static void SendOneStudentAcademicRecord(MySqlConnection myConnection, string stateId, string stuRefNum,
        string grade_level_cutoff, int db_bldgNum,
        ref DataTable dt_AllDescriptors, string yearXXYY, Configuration clientConfigV7,
        ref DataTable dt_detail)
    {
        // Students come from a per-year table and transcripts from a per-building table, so
        // yearXXYY and db_bldgNum must match existing tables.
        string studentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string studentTranscriptTable = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", db_bldgNum);
        string stuContactRefTable = "StuContactRefOther";

        // Worked example: yearXXYY "2425" gives year 2025 from the last two digits and yearBandSAY
        // 2024 from the first two; Convert.ToInt16 throws on non-digit input.
        short year = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        string building_settings_table_name = "building_settings";



        short yearBandSAY = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        string gradeFilter = "";


        // "ALL" or a value that is not an integer leaves the filter empty, while "9" yields " AND
        // s.Grade >= 9". The text lands inside the LEFT JOIN condition for the transcript table,
        // so it limits whether a transcript row matches, not which students are returned.
        if (grade_level_cutoff != "ALL" && int.TryParse(grade_level_cutoff, out int gradeCutoff))
        {

            gradeFilter = " AND s.Grade >= " + gradeCutoff.ToString();
        }

        // The WHERE keeps only the given StuRefNum in the given building with a non-empty StateId,
        // which also drops rows where the StuContactRefOther join found nothing, since NULL != ''
        // is not true. Transcripts are limited to ts.year <= year. The building setting is matched
        // on YearAsOfSpring = yearBandSAY + 1, which is 2025 for "2425". GROUP BY ts.StuRefNum
        // folds the transcript matches into one row. StuRefNum is escaped with
        // MySqlHelper.EscapeString, and null becomes an empty string.
        DataTable dt_students = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT  s.StuRefNum "
            + " , ts.StuRefNum AS TranscriptStuRefNum, s.LastName "
            + " , s.FirstName "
            + " , s.BuildingNumber "
            + " , s.DbBuildingNumber "
            + " , IFNULL(s.MiddleName, '') AS MiddleName "
            + " , IFNULL(s.SuffixName, '') AS SuffixName "
            + " , s.StudentID AS LocalId "
            + " , s.Credential "
            + " , s.GradStatusOptOut "
            + " , DATE_Format(scro.GraduationDate, '%m/%d/%Y') AS GraduationDate"
            + " , (CASE WHEN  bst.value = 1 THEN 'True' ELSE 'False' END ) AS DoStudentTranscriptSend"
            + " , scro.StateId"
            + "  FROM " + studentTable + " s "
            + " LEFT JOIN " + studentTranscriptTable + " ts "
            + " ON s.StuRefNum = ts.StuRefNum "

            + " AND ts.year <= " + year.ToString()
            + gradeFilter
            + " LEFT JOIN " + stuContactRefTable + " scro "
            + " ON s.StuRefNum = scro.StuRefNum "


            + " LEFT JOIN " + building_settings_table_name + "    bst "
             + "  ON (bst.YearAsOfSpring = " + (yearBandSAY + 1).ToString()
            + ""
            + " AND bst.DbBuildingNumber = " + db_bldgNum.ToString()
             + " AND SettingName =  'RalvoBex_Building_DoStudentTranscriptSend' ) "

        + " WHERE s.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'"
        + " AND scro.StateId != '' "
        + " AND s.DbBuildingNumber = " + db_bldgNum.ToString() + " "
        + " GROUP BY  ts.StuRefNum;", myConnection);



        StudentAcademicRecordsApi StudentAcademicRecordInstance = new StudentAcademicRecordsApi(clientConfigV7);



        if (dt_students.Rows.Count > 0)
        {

            // The CASE in the query yields 'True' only when the setting value is 1; a missing
            // setting row gives NULL there and so 'False'.
            bool doTranscript = Convert.ToBoolean(dt_students.Rows[0]["DoStudentTranscriptSend"]);

            // A LEFT JOIN miss leaves TranscriptStuRefNum as DBNull, whose ToString is empty, so
            // this is true only when a transcript row matched. Both flags come from the first row
            // and hold for the whole loop.
            bool hasTranscriptature_code_as_prefixtRecord = !string.IsNullOrEmpty(dt_students.Rows[0]["TranscriptStuRefNum"].ToString());





            for (int i = 0; i < dt_students.Rows.Count; i++)
            {



                string stuLastName = dt_students.Rows[i]["LastName"].ToString();
                string stuFirstName = dt_students.Rows[i]["FirstName"].ToString();
                string bn = dt_students.Rows[i]["BuildingNumber"].ToString();

                // "A" is used before 2026 and "Annual" from 2026 on, and the same year test
                // decides below whether a diploma or the extension is attached. Example: "2526"
                // gives yearBandSAY 2025 and "A"; "2627" gives 2026 and "Annual".
                string TermDescriptor_prefix = "A";

                if (yearBandSAY >= 2026)
                {
                    TermDescriptor_prefix = "Annual";
                }


                var schoolYear = new RalvoBexSchoolYearTypeReference(year, null);

                // The school id is looked up per row from the row's BuildingNumber, not from
                // db_bldgNum.
                int schoolId = GalmeNia.Common_thread_safe.GetSchoolId(bn, myConnection, yearXXYY);

                string sqlGradDate = dt_students.Rows[i]["GraduationDate"].ToString();
                string credential = dt_students.Rows[i]["Credential"].ToString();

                // Both helpers map the credential for the school year; an empty diploma type later
                // means no diploma is attached.
                string diplomaType = GetDiplomaTypeFromCredential(credential, yearXXYY);
                string achievementCategoryDescriptor = GetAchievementCategoryDescriptorFromCredential(credential, yearXXYY);



                // && binds tighter than ||, so a record is sent when transcripts are wanted and
                // exist, or when a graduation date is present, or when a credential is present. A
                // student with none of these gets no row from this loop.
                if (doTranscript && hasTranscriptature_code_as_prefixtRecord || !string.IsNullOrEmpty(sqlGradDate)
                   || !string.IsNullOrEmpty(credential))
                {






                    RalvoBexEducationOrganizationReference ralvoBexEduOrgRef = new RalvoBexEducationOrganizationReference(schoolId, null);

                    // The student reference uses the stateId argument, not the StateId column the
                    // query returned.
                    RalvoBexStudentReference ralvobexStudentRef = new RalvoBexStudentReference(stateId, null);

                    // A fresh GUID is the id for each post, and the term descriptor is looked up
                    // from the prefix chosen above.
                    var ralvoBexStudentAcedemicRecord = new RalvoBexStudentAcademicRecord(Guid.NewGuid().ToString(),
                        GetDescriptorURLandValue("TermDescriptor",
                        TermDescriptor_prefix, System.DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "")
                        , ralvoBexEduOrgRef, schoolYear, ralvobexStudentRef);


                    // A mapped diploma type and a graduation date are both needed before the date
                    // is parsed.
                    if (diplomaType != "" && sqlGradDate != "")
                    {

                        // DateTime.Parse reads the mm/dd/yyyy text produced by DATE_Format in the
                        // query.
                        DateTime this_valid_grad_date = DateTime.Parse(sqlGradDate);


                        // Diplomas are attached only under the "A" prefix, that is before 2026,
                        // and only when IsValidDateForSchoolYear accepts the date; otherwise the
                        // record goes out without Diplomas.
                        if (TermDescriptor_prefix == "A" && Common_thread_safe.IsValidDateForSchoolYear(yearXXYY, this_valid_grad_date))
                        {


                            // The list holds exactly one diploma built from the diploma type, the
                            // parsed date and the achievement category descriptor.
                            List<RalvoBexStudentAcademicRecordDiploma> diplomas_temp = new List<RalvoBexStudentAcademicRecordDiploma>();

                            RalvoBexStudentAcademicRecordDiploma this_diploma = new RalvoBexStudentAcademicRecordDiploma(
                              GetDescriptorURLandValue("DiplomaTypeDescriptor",
                              diplomaType, System.DateTime.Now,
                              ref dt_AllDescriptors, ref dt_detail, ""),
                              this_valid_grad_date,
                              GetDescriptorURLandValue("AchievementCategoryDescriptor",
                              achievementCategoryDescriptor, System.DateTime.Now,
                              ref dt_AllDescriptors, ref dt_detail, ""));

                            diplomas_temp.Add(this_diploma);

                            ralvoBexStudentAcedemicRecord.Diplomas = diplomas_temp;
                        }


                    }



                    // From 2026 the record carries the Wi extension instead of a diploma.
                    // GraduationStatusOptOut stays null when the column is DBNull and otherwise
                    // takes its boolean value, read from the first result row.
                    if (yearBandSAY >= 2026)
                    {
                        var extensions = new StudentAcademicRecordExtensions(wi: null);
                        extensions.Wi = new WiStudentAcademicRecordExtension(null);
                        extensions.Wi.GraduationStatusOptOut = null;
                        if (!Convert.IsDBNull(dt_students.Rows[0]["GradStatusOptOut"]))
                        {
                            extensions.Wi.GraduationStatusOptOut = Convert.ToBoolean(dt_students.Rows[0]["GradStatusOptOut"]);
                        }
                        ralvoBexStudentAcedemicRecord.Ext = extensions;
                    }

                    int http_result_code = 0;

                    string exception_result = "";



                    try
                    {
                        // Only ApiException is caught; its code and message go into the row, and
                        // the record JSON is logged whatever the outcome.
                        var result = StudentAcademicRecordInstance.PostStudentAcademicRecordWithHttpInfo(ralvoBexStudentAcedemicRecord);
                        http_result_code = result.StatusCode;
                    }
                    catch (ApiException ex)
                    {
                        http_result_code = ex.ErrorCode;
                        exception_result = ex.Message;

                    }


                    DataRow row_detail;
                    row_detail = dt_detail.NewRow();


                    row_detail["ERROR_STU"] = "Student: " + stuLastName + ", " + stuFirstName;
                    row_detail["ERROR"] = "  HTTP code: " + http_result_code.ToString() + " " + exception_result;
                    row_detail["ERROR_CODE"] = http_result_code.ToString();
                    row_detail["JSON_SENT"] = ralvoBexStudentAcedemicRecord.ToJson();

                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail, Reporting.RalvoBexResourceTypes.Student_Academic_Record, "Send", ref dt_detail, "SendOneStudentAcademicRecord", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs", 22429);

                }
            }


            // Checked once after the loop: the building wants transcripts but the join found none,
            // so a row with code "000" is added. It can appear next to a record already sent for a
            // graduation date or credential.
            if (doTranscript && !hasTranscriptature_code_as_prefixtRecord)
            {

                DataRow row_detail;
                row_detail = dt_detail.NewRow();

                row_detail["ERROR_STU"] = "Student: " + stateId + "  Year: " + year.ToString() + "";
                row_detail["ERROR"] = " No transcript records for this student. "
                    + "If student should have transcripts then please use Grades - Transcripts - Bring Up To Date";
                row_detail["ERROR_CODE"] = "000";

                Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail, Reporting.RalvoBexResourceTypes.Student_Academic_Record, "Send", ref dt_detail, "SendOneStudentAcademicRecord", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs", 22447);

            }
        }

    }


    /// <summary>
    /// Posts one StudentContactAssociation per contact linked to the student and logs each
    /// response. Each contact id is built from the LEA id and the family reference number. A blank
    /// or "0" stuRefNum or stateId_str gives a single "000" row instead; for a missing state ID the
    /// student's name is looked up for that row. A student with no matching contacts produces no
    /// rows.
    /// </summary>
    public static void SendOneStudentContactAssociations(MySqlConnection myConnection,
    string stuRefNum, string stateId_str,
    ref DataTable dt_AllDescriptors, string yearXXYY, Configuration clientConfigV7,
    ref DataTable dt_detail)
    {

        // "0" is treated like an empty value for both keys; a null stuRefNum passes this check and
        // is then queried as an empty string.
        if (stuRefNum != "" && stuRefNum != "0")
        {
            if (stateId_str != "" && stateId_str != "0")
            {
                // The LEA id is fetched once and reused for every contact id in the loop.
                int leaid = Common_thread_safe.GetLeaId(myConnection, yearXXYY);



                string stuTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

                string stuContactRefTable = "StuContactRef";

                string contactTable = "Contacts";



                // Rows are kept for RecordType 1 contacts, and for RecordType 2 contacts only when
                // they live with the student or are legal guardians; students with Grade 98 are
                // excluded. FamRefNum is cast to an unsigned integer in SQL, so it comes back as a
                // number.
                string sql = "SELECT CAST(c.FamRefNum AS UNSIGNED INTEGER) AS FamRefNum"
                + " , s.StuRefNum"
                + " , scf.FamilyNumber"
                + " , scf.RecordType"
                + " , scf.IsLivesWith"
                + " , scf.IsLegalGuardian"
                + " , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName"
                + " , CONCAT(IFNULL(c.FirstName, ''), ' ', IFNULL(c.LastName, '')) AS ContactName"
                + " , c.FirstName"
                + " , c.LastName"
                + " FROM "
                + stuTable
                + " s"
                 + " JOIN "
                + stuContactRefTable
                + " scf"
                + " ON s.StuRefNum = scf.StuRefNum"
                + " JOIN "
                + contactTable
                + " c"
                + " ON c.FamRefNum = scf.FamRefNum"
                + " WHERE ((scf.RecordType=1)"
                + " OR (scf.RecordType=2"
                      + " AND (scf.IsLivesWith=1 OR scf.IsLegalGuardian=1)))"
                + " AND s.StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'"
                + " AND s.Grade!=98;";

                DataTable dt_students = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);


                StudentContactAssociationsApi StudentContactAssociationInstance = new StudentContactAssociationsApi(clientConfigV7);


                // Each matching contact gets its own post and report row, and an ApiException on
                // one does not stop the rest.
                for (int i = 0; i < dt_students.Rows.Count; i++)
                {

                    string stuName = dt_students.Rows[i]["StudentName"].ToString();

                    RalvoBexStudentReference ralvoBexStudentReference = new RalvoBexStudentReference(stateId_str, null);

                    string contactLastName = dt_students.Rows[i]["LastName"].ToString();
                    string contactFirstName = dt_students.Rows[i]["FirstName"].ToString();

                    string famRefNum = dt_students.Rows[i]["FamRefNum"].ToString();

                    int recTypeNum = Convert.ToInt32(dt_students.Rows[i]["RecordType"]);

                    Boolean recIsLivesWith = Convert.ToBoolean(dt_students.Rows[i]["IsLivesWith"]);

                    Boolean recIsLegalGuardian = Convert.ToBoolean(dt_students.Rows[i]["IsLegalGuardian"]);

                    // The contact id joins the LEA id and FamRefNum with a hyphen, e.g. leaid 3000
                    // and FamRefNum 42 give "3000-42".
                    RalvoBexContactReference ralvoBexContactReference = new RalvoBexContactReference(leaid.ToString() + "-" + famRefNum, null);


                    // Unlike the other posts in this file, the id passed here is the empty GUID in
                    // string form rather than a new one.
                    string guid_uuid = Guid.Empty.ToString();

                    // The boolean after recIsLivesWith is true only for RecordType 1 rows, and the
                    // relation descriptor is always looked up from the code "O".
                    var StudentApiCreationOrUpdateInstance = new RalvoBexStudentContactAssociation(
                                                                      guid_uuid,
                                                                               ralvoBexContactReference,
                                                                               ralvoBexStudentReference,
                                                                               1,
                                                                               null,
                                                                               null,
                                                                               recIsLegalGuardian,
                                                                               recIsLivesWith,
                                                                               recTypeNum == 1,
                                                                               GetDescriptorURLandValue("RelationDescriptor",
                                                                               "O", System.DateTime.Now,
                                                                               ref dt_AllDescriptors, ref dt_detail, ""),
                                                                               null,
                                                                               null);

                    int http_result_code = 0;

                    string exception_result = "";

                    try
                    {
                        // Only ApiException is caught; its code and message go into the report
                        // row.
                        var result = StudentContactAssociationInstance.PostStudentContactAssociationWithHttpInfo(StudentApiCreationOrUpdateInstance);
                        http_result_code = result.StatusCode;
                    }
                    catch (ApiException ex)
                    {

                        http_result_code = ex.ErrorCode;
                        exception_result = ex.Message;

                    }

                    DataRow row_detail;
                    row_detail = dt_detail.NewRow();



                    // The row names both student and contact so each association can be told apart
                    // in the report.
                    row_detail["ERROR_STU"] = "Student: " + stuName + "  Contact: " + contactLastName + ", " + contactFirstName;
                    row_detail["ERROR"] = http_result_code.ToString() + " " + exception_result;
                    row_detail["ERROR_CODE"] = http_result_code.ToString();
                    row_detail["JSON_SENT"] = StudentApiCreationOrUpdateInstance.ToJson();

                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail, Reporting.RalvoBexResourceTypes.Student_Contact_Association, "Send", ref dt_detail, "SendOneStudentContactAssociations", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs", 22534);
                }
                // Ends the method after the contacts loop; the branches below only run when a key
                // was missing.
                return;
            }
            else
            {
                // With no state ID no association can reference the student, so the name is looked
                // up only to label the error row.
                string a_studentName = GetStudentNameFromStuRefNum(myConnection, stuRefNum, yearXXYY);

                DataRow row_detail;
                row_detail = dt_detail.NewRow();


                row_detail["ERROR_STU"] = "Student: " + a_studentName;
                row_detail["ERROR"] = "Student has no state ID assigned.";
                row_detail["ERROR_CODE"] = "000";

                Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail,
                    Reporting.RalvoBexResourceTypes.Student_Contact_Association, "Send", ref dt_detail, "SendOneStudentContactAssociations", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs", 22545);



            }
        }
        else
        {
            // With no usable StuRefNum the student cannot be looked up, so the row says "unknown".
            DataRow row_detail;
            row_detail = dt_detail.NewRow();

            row_detail["ERROR_STU"] = "Student: unknown ";
            row_detail["ERROR"] = "No StuRefNum assigned to this record.";
            row_detail["ERROR_CODE"] = "000";

            Reporting.AddCountableRowToRalvoBexReportWithDefaults(row_detail,
                Reporting.RalvoBexResourceTypes.Student_Contact_Association, "Send", ref dt_detail, "SendOneStudentContactAssociations", "C:\\Users\\Administrator\\Documents\\Visual Studio 2022\\Projects\\Release\\ZENRETIX\\ZENRETIX\\ralvobex_wi.cs", 22555);
        }
    }


}
