/*
 * Sends one student's parent associations, post-graduate activity and program associations to a
 * RalvoBex ODS/API 6.0 service, building each payload from rows read from the MySQL student tables
 * for the school year. Each sender runs a SQL query for the student, builds SDK reference and
 * resource objects, POSTs them one at a time, and logs one row per attempt into the caller's
 * dt_detail table through Reporting.AddCountableRowToRalvoBexReportWithDefaults. Failures that
 * stop a payload from being built (no StuRefNum, no state id, bad program dates) are logged with
 * ERROR_CODE "000" and no API call. The bool program-association wrapper collects rows into a
 * private table first, scans them for HTTP errors, and then merges them into dt_detail. Each
 * sender keeps its own Stopwatch, and the restarts make ZENRETIX_RunDuration time each logged item
 * separately.
 */
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using MelbeLix.Sdk.Api.Resources;
using GalmeNia;
using SolviVex;
using JMCEAScheduling;
using PrinoTec;
using IxteZa;
using ZENRETIXJobMonitor;
using PelvoDex;
using ZENRETIXSchedulingGlobals;
using DalmeVia;
using ZENRETIXTeacherNumbers;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.Web;

/// <summary>
/// This module holds all the RalvoBex related methods for Nebraska (NE).
/// 
/// </summary>
public partial class ralvobex_ne : ralvobex_zenretix
{

    /// <summary>
    /// Posts one StudentParentAssociation per contact row linked to the student. It logs exactly
    /// one report row per contact, or one error row when the StuRefNum or the state id is missing
    /// or "0". If the query finds no contacts, nothing is posted and nothing is logged.
    /// </summary>
    public static void SendOneStudentParentAssociations_v6(MySqlConnection myConnection, string stuRefNum, string stateId_str, ref DataTable dt_AllDescriptors, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        Stopwatch ZENRETIX_Stopwatch = Stopwatch.StartNew();

        // An empty or "0" StuRefNum falls through to the final else, which logs "Student: unknown"
        // because no name can be looked up without it.
        if (stuRefNum != "" && stuRefNum != "0")
        {
            // The state id becomes the studentUniqueId of every association, so without it the
            // student is only reported, not sent.
            if (stateId_str != "" && stateId_str != "0")
            {
                // The LEA id is used only as the prefix of each parent's unique id below.
                int lea_id = Common_thread_safe.GetLeaId(myConnection, yearXXYY);

                // Only the students table is year-specific; the contact link and contact tables
                // use fixed names shared across years.
                string studentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
                string studentContactRefTableName = "StuContactRef";
                string contactsTablename = "Contacts";

                // Only links with RecordType 1 are read, and grade 98 students are excluded.
                // FamRefNum is cast to an unsigned integer, so leading zeros are dropped, for
                // example '0042' becomes 42. stuRefNum is escaped before it is spliced into the
                // SQL text.
                DataTable myParentRelationships = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT CAST(c.FamRefNum AS UNSIGNED INTEGER) AS FamRefNum , s.StuRefNum , scf.FamilyNumber , CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , CONCAT(IFNULL(c.FirstName, ''), ' ', IFNULL(c.LastName, '')) AS ContactName , c.FirstName , c.LastName FROM " + studentsTablename + " s JOIN " + 
                                                                                                                    studentContactRefTableName + " scf ON s.StuRefNum = scf.StuRefNum JOIN " + 
                                                                                                                    contactsTablename + " c ON c.FamRefNum = scf.FamRefNum WHERE scf.RecordType = 1 AND s.StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum) + "' AND s.Grade!=98;", myConnection);

                #region RalvoBex ODS/API 6.0 Parent Associations ----------------------

                // One proxy and one set of header holders are reused for all rows, so they are
                // reset at the top of each iteration.
                MelbeLix.Sdk.v6.Api.Resources.StudentParentAssociationsApi proxyStudentParentAssociationsApi = new MelbeLix.Sdk.v6.Api.Resources.StudentParentAssociationsApi(clientConfigV7);
                Dictionary<string, string> headers = new Dictionary<string, string>();
                string ElapsedMilliseconds = "";
                string RetriesInvoked = "";
                string HttpStatusCodes = "";


                // Each contact row produces one POST and one report row, and the stopwatch is
                // restarted after each.
                for (int i = 0; i < myParentRelationships.Rows.Count; i++)
                {
                    string studentName = myParentRelationships.Rows[i]["StudentName"].ToString();

                    // The student reference is keyed by the state id, not by the local StuRefNum.
                    MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentReference edfistudrefEdReadyPAA = new MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentReference(studentUniqueId: stateId_str);

                    string parentFirstName = myParentRelationships.Rows[i]["FirstName"].ToString();
                    string parentLastName = myParentRelationships.Rows[i]["LastName"].ToString();
                    string FamRefNum = myParentRelationships.Rows[i]["FamRefNum"].ToString();
                    // Parent unique id is "<lea_id>-<FamRefNum>", for example LEA 12345 and
                    // FamRefNum 42 give "12345-42". This must match the id the parent was sent
                    // with.
                    MelbeLix.Sdk.v6.Models.Resources.RalvoBexParentReference edfiparentrefEdReadyPAA = new MelbeLix.Sdk.v6.Models.Resources.RalvoBexParentReference(parentUniqueId: lea_id.ToString() + "-" + FamRefNum);
                    // The constructor takes positional arguments, so their order must match the v6
                    // model's constructor exactly.
                    MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentParentAssociation edfistudentparentassociationEdReady = new MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentParentAssociation(new Guid().ToString(), edfiparentrefEdReadyPAA, edfistudrefEdReadyPAA, 1, null, null, true, true, null, null, null);
                    int http_code = 0;
                    string err_msg = "";

                    // Clearing these first stops a failed call from reporting the previous row's
                    // timing and retry headers.
                    headers.Clear();
                    ElapsedMilliseconds = "";
                    RetriesInvoked = "";
                    HttpStatusCodes = "";

                    try
                    {
                        // The WithHttpInfo variant is used so that the status code and response
                        // headers are available, not just the body.
                        var apiResponse = proxyStudentParentAssociationsApi.PostStudentParentAssociationWithHttpInfo(edfistudentparentassociationEdReady);
                        http_code = apiResponse.StatusCode;
                        headers = (Dictionary<string, string>)apiResponse.Headers;
                        // If a header is absent, TryGetValue sets the out value to null. If
                        // headers itself is null, the ?. skips the call and the value stays "".
                        headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                        headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                        headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                    }
                    catch (MelbeLix.Sdk.Client.ApiException eFex)
                    {
                        // Only ApiException is caught; the SDK's error code and message go into
                        // the report, and the header fields stay empty. Any other exception leaves
                        // the method.
                        http_code = eFex.ErrorCode;
                        err_msg = eFex.Message;
                    }

                    // NewRow only creates a row with dt_detail's schema; the row is added to the
                    // table by the Reporting call below.
                    DataRow myRow = dt_detail.NewRow();
                    myRow["ERROR_STU"] = "Student: " + studentName + "  Parent: " + parentLastName + ", " + parentFirstName;
                    // On success err_msg is empty, so ERROR holds just the status code followed by
                    // a space, for example "201 ".
                    myRow["ERROR"] = http_code.ToString() + " " + err_msg;
                    myRow["ERROR_CODE"] = http_code.ToString();
                    myRow["JSON_SENT"] = edfistudentparentassociationEdReady.ToJson();

                    myRow["API_RunDuration"] = ElapsedMilliseconds;
                    myRow["RetriesInvoked"] = RetriesInvoked;
                    myRow["HttpStatusCodes"] = HttpStatusCodes;
                    myRow["ZENRETIX_RunDuration"] = ZENRETIX_Stopwatch.ElapsedMilliseconds.ToString();
                    // The stopwatch restarts after each row, so ZENRETIX_RunDuration measures each
                    // item separately rather than the total time.
                    ZENRETIX_Stopwatch.Restart();
                    // Tags the row as a StudentParentAssociations "Send" so the report can count
                    // it by resource type.
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(myRow, 
                                                                     Reporting.RalvoBexResourceTypes.StudentParentAssociations, 
                                                                     "Send", ref dt_detail
                                                                        );
                }
                #endregion
            }
            else
            {
                // The name is fetched only for the message; no association is posted for this
                // student.
                string studName = ralvobex_zenretix.GetStudentNameFromStuRefNum(myConnection, stuRefNum, yearXXYY);
                DataRow myRow = dt_detail.NewRow();
                myRow["ERROR_STU"] = "Student: " + studName;
                myRow["ERROR"] = "Student has no state ID assigned.";
                myRow["ERROR_CODE"] = "000";
                myRow["ZENRETIX_RunDuration"] = ZENRETIX_Stopwatch.ElapsedMilliseconds.ToString();
                ZENRETIX_Stopwatch.Restart();
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(myRow, 
                                                                 Reporting.RalvoBexResourceTypes.StudentParentAssociations, 
                                                                 "Send", ref dt_detail
                                                                 );
            }
        }
        else
        {
            // This path does not restart the stopwatch, since nothing else is timed after it.
            DataRow myRow = dt_detail.NewRow();
            myRow["ERROR_STU"] = "Student: unknown ";
            myRow["ERROR"] = "No StuRefNum assigned to this record.";
            myRow["ERROR_CODE"] = "000";
            myRow["ZENRETIX_RunDuration"] = ZENRETIX_Stopwatch.ElapsedMilliseconds.ToString();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(myRow, 
                                                             Reporting.RalvoBexResourceTypes.StudentParentAssociations, 
                                                             "Send", ref dt_detail
                                                             );
        }
    }

    /// <summary>
    /// Posts at most one PostGraduateActivity for the student, built from the first row of the
    /// query. If no row qualifies, nothing is sent and nothing is logged.
    /// </summary>
    public static void SendOneStudentPostGraduateActivities(MySqlConnection myConnection, string stuRefNum, ref DataTable dt_AllDescriptors, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        Stopwatch ZENRETIX_Stopwatch = Stopwatch.StartNew();

        string studentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string studentContactRefOtherTableName = "StuContactRefOther";
        string ralvoBex_codesTableName = "static_postgraduateactivity_ne";
        string determinations_codesTableName = "static_postgraduateactivitydetermination_ne";
        // The state-id column differs by state, so its name is looked up from
        // statePostalAbreviation and spliced into the SELECT.
        string stateColumnName = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation);
        // Although scro is LEFT JOINed, the WHERE test on scro.PostGraduateActivity drops students
        // without a contact-other row. The inner join on pga also requires the activity code to
        // exist in the code table. The determination is LEFT JOINed, so a missing determination
        // gives an empty description.
        DataTable students = DataAccess_thread_safe.RunSqlQuerywithDataTable("Select s.StuRefNum " +
                                                                ", s.IsMember " +
                                                                ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
                                                                ", s.BuildingNumber " +
                                                                ", s.DbBuildingNumber " +
                                                                ", s.Grade " +
                                                                ", s.LastName " +
                                                                ", s.FirstName " +
                                                                ", IFNULL(s.MiddleName, '') AS MiddleName " +
                                                                ", IFNULL(s.SuffixName, '') AS SuffixName " +
                                                                ", s.StudentID AS LocalId " +
                                                                ", " + stateColumnName + " AS StateId " +
                                                                ", scro.PostGraduateActivity " +
                                                                ", pga.ActivityDescription " +
                                                                ", scro.PostGraduateActivityDetermination " +
                                                                ", pgad.DeterminationDescription " +
                                                                " FROM " + studentsTablename + " s " +
                                                                " LEFT JOIN " + studentContactRefOtherTableName + " scro " +
                                                                " ON s.StuRefNum = scro.StuRefNum " +
                                                                " JOIN " + ralvoBex_codesTableName + " pga " +
                                                                " ON pga.ActivityCode = scro.PostGraduateActivity " +
                                                                " LEFT JOIN " + determinations_codesTableName + " pgad " +
                                                                " ON pgad.DeterminationCode = scro.PostGraduateActivityDetermination " +
                                                                " WHERE s.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum) + "' AND scro.PostGraduateActivity!=0 " +
                                                                " AND s.Grade!=98;", myConnection);
        // Uses the last two digits of yearXXYY, so "2324" gives 2024. The program-association
        // sender below uses the first two digits instead.
        short schoolYearAsShort = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        #region RalvoBex ODS/API 6.0 PostGraduateActivities ----------------------
        var proxy = new PostGraduateActivitiesApi(clientConfigV7);
        Dictionary<string, string> headers = new Dictionary<string, string>();
        string ElapsedMilliseconds = "";
        string RetriesInvoked = "";
        string HttpStatusCodes = "";
        // The LEA id becomes the educationOrganizationId of the activity's local education agency
        // reference.
        int lea_id = Common_thread_safe.GetLeaId(myConnection, yearXXYY);

        // Only row 0 is used; any further rows the query returns are ignored.
        if (students.Rows.Count > 0)
        {
            RalvoBexSchoolYearTypeReference ralvobexClassPeriodEdReady = new RalvoBexSchoolYearTypeReference(schoolYear: schoolYearAsShort);

            string studentLastName = students.Rows[0]["LastName"].ToString();
            string studentFirstName = students.Rows[0]["FirstName"].ToString();
            string BuildingNumber = students.Rows[0]["BuildingNumber"].ToString();
            // Despite the variable name, this holds the state-id column and becomes the
            // studentUniqueId.
            string dbBuildingNumber = students.Rows[0]["StateId"].ToString();
            int school_id = Common_thread_safe.GetSchoolId(BuildingNumber, myConnection, yearXXYY);

            RalvoBexLocalEducationAgencyReference localEducationAgencyReferanceEdReady = new RalvoBexLocalEducationAgencyReference(educationOrganizationId: lea_id);

            RalvoBexStudentReference edfistudrefEdReady = new RalvoBexStudentReference(studentUniqueId: dbBuildingNumber);

            string descriptor_activity = students.Rows[0]["ActivityDescription"].ToString();
            string code_activity = students.Rows[0]["PostGraduateActivity"].ToString();
            string descriptor_determ = students.Rows[0]["DeterminationDescription"].ToString();
            string code_determ = students.Rows[0]["PostGraduateActivityDetermination"].ToString();

            // Both descriptors are resolved from dt_AllDescriptors by their stored codes, with the
            // current time passed in, rather than by the descriptions read above.
            SelsaFen ralvobexEnrollment = new SelsaFen(postGraduateActivityId: new Guid().ToString()
                                                                                , localEducationAgency: localEducationAgencyReferanceEdReady
                                                                                , schoolYear: ralvobexClassPeriodEdReady
                                                                                , student: edfistudrefEdReady
                                                                                , postGraduateActivityDescriptor: ralvobex_zenretix.GetDescriptorURLandValue("PostGraduateActivityDescriptor", code_activity, DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "")
                                                                                , postGraduateActivityDeterminationDescriptor: ralvobex_zenretix.GetDescriptorURLandValue("PostGraduateActivityDeterminationDescriptor", code_determ, DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "")
                                                                                );
            int http_code = 0;
            string err_msg = "";
            try
            {
                // Same post-and-capture pattern as the parent sender; an ApiException is turned
                // into a status code and message instead of being thrown.
                var apiResponse = proxy.PostPostGraduateActivityWithHttpInfo(ralvobexEnrollment);
                http_code = apiResponse.StatusCode;
                headers = (Dictionary<string, string>)apiResponse.Headers;
                headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
            }
            catch (MelbeLix.Sdk.Client.ApiException eFex)
            {
                http_code = eFex.ErrorCode;
                err_msg = eFex.Message;
            }

            DataRow myRow = dt_detail.NewRow();
            myRow["ERROR_STU"] = "Student: " + studentLastName + ", " + studentFirstName;
            myRow["ERROR"] = http_code.ToString() + " " + err_msg;
            myRow["ERROR_CODE"] = http_code.ToString();
            myRow["JSON_SENT"] = ralvobexEnrollment.ToJson();

            myRow["API_RunDuration"] = ElapsedMilliseconds;
            myRow["RetriesInvoked"] = RetriesInvoked;
            myRow["HttpStatusCodes"] = HttpStatusCodes;
            // Only one item is timed here, so the stopwatch is read once and not restarted.
            myRow["ZENRETIX_RunDuration"] = ZENRETIX_Stopwatch.ElapsedMilliseconds.ToString();
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(myRow, 
                                                             Reporting.RalvoBexResourceTypes.PostGraduateActivities, 
                                                             "Send", ref dt_detail
                                                             );
        }
        #endregion
    }

    /// <summary>
    /// Runs the program-association send for one student and reports whether any logged row counts
    /// as an HTTP error. It also returns the last row's error code and the message of the last such
    /// error.
    /// </summary>
    public static bool SendOneStudentProgramAssociations(
                                                        MySqlConnection myConnection
                                                        , string stateId
                                                        , string stuRefNum
                                                        , ref DataTable dt_AllDescriptors
                                                        , string yearXXYY
                                                        , Configuration clientConfigV7
                                                        , ref DataTable dt_detail
                                                        , out string http_code
                                                        , out string error_message
                                                        )
    {
        // A fresh table keeps this student's rows apart from earlier ones in dt_detail, so only
        // they are examined before merging.
        DataTable errorsReport = Reporting.createRalvoBexErrorLogDT();

        // The building number is looked up here and passed on, because the caller supplies only
        // the state id and StuRefNum.
        string dbBuildingNumber = ralvobex_zenretix.GetDbBuildingNumberFromStuRefNum(myConnection, stuRefNum, yearXXYY);
        // Rows produced by the send are written into errorsReport, not dt_detail.
        ralvobex_ne.SendOneStudentProgramAssociations_v6(myConnection, stateId
                    , stuRefNum
                    , dbBuildingNumber
                    , ref dt_AllDescriptors
                    , yearXXYY
                    , clientConfigV7
                    , ref errorsReport
                    );

        int numberOfErrors = 0;
        error_message = "";
        // Both out values start empty, so a call that logs no rows returns "" for each and true.
        http_code = "";

        if (errorsReport.Rows.Count > 0)
        {
            // Evaluate errors here... Of any kind.
            for (int i = 0; i < errorsReport.Rows.Count; i++)
            {
                string isErrRow = errorsReport.Rows[i]["IS_ERROR"].ToString();
                string errCode = errorsReport.Rows[i]["ERROR_CODE"].ToString();
                http_code = errCode;
                if (isErrRow.Equals("Y"))
                {
                    // A row counts only when it is flagged "Y" and its code passes
                    // RalvoBexEvents.IsHttpError, so "000" validation rows count only if that
                    // check accepts them.
                    if (RalvoBexEvents.IsHttpError(errCode))
                    {
                        numberOfErrors++;
                        error_message = errorsReport.Rows[i]["ERROR"].ToString();
                    }
                }
            }
        }

        // The rows are merged into the caller's table only after they have been evaluated, so the
        // caller sees every row whether or not it failed.
        dt_detail.Merge(errorsReport);

        // True means no counted HTTP errors, including the case where no rows were logged at all.
        return numberOfErrors == 0;
    }

    /// <summary>
    /// Posts one StudentProgramAssociation for each ProgramHistory row of the student in the fall
    /// year. It validates the begin and end dates against the school calendar first and logs an
    /// error row instead of posting when either fails.
    /// </summary>
    public static void SendOneStudentProgramAssociations(MySqlConnection myConnection, string stateId, string stuRefNum, string DbBuildingNumber, ref DataTable dt_AllDescriptors, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        Stopwatch ZENRETIX_Stopwatch = Stopwatch.StartNew();

        string studentsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string programHistoryTableName = "ProgramHistory";
        string ralvobex_codesTableName = "static_programs_ralvobex_ne";
        string programDefinitionsTableName = "ralvobex_modality_of_learning_program_defs";
        // Uses the first two digits of yearXXYY, which is the fall year, for example "2324" gives
        // 2023. This value drives both the program-code filter and the YearAsOfFall match.
        short schoolYearAsShort = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        // The school-day calendar for the year is passed to both date validators below.
        DataTable fallDays = Common_thread_safe.LoadDays(yearXXYY, myConnection);

        // The set of program codes sent depends on the fall year. For example, 2023 falls in the
        // 2021–2025 band and sends only '37' and 'LM'; 2026 and later add 'IRIP'; 2020 sends '37'
        // only; and earlier years send '37' and '47'.
        string ruleOrM = "";
        if (schoolYearAsShort >= 2026)
        {
            ruleOrM = " AND h.ProgramCode IN ('37','LM','IRIP') ";
        }
        else if (schoolYearAsShort >= 2021 && schoolYearAsShort < 2026)
        {
            ruleOrM = " AND h.ProgramCode IN ('37','LM') ";
        }
        else if (schoolYearAsShort == 2020)
        {
            ruleOrM = " AND h.ProgramCode IN ('37') ";
        }
        else
        {
            ruleOrM = " AND h.ProgramCode IN ('37','47') ";
        }
        // The program code table and the learning modality table are LEFT JOINed, so an unknown
        // code still returns a row, with empty ProgramType and ProgramDescription. BeginDate and
        // EndDate use the month/day/year format without leading zeros, for example 9/5/2023.
        DataTable students = DataAccess_thread_safe.RunSqlQuerywithDataTable("Select s.StuRefNum " +
                                                                ", s.IsMember " +
                                                                ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
                                                                ", s.BuildingNumber " +
                                                                ", s.DbBuildingNumber " +
                                                                ", s.Grade " +
                                                                ", s.LastName " +
                                                                ", s.FirstName " +
                                                                ", IFNULL(s.MiddleName, '') AS MiddleName " +
                                                                ", IFNULL(s.SuffixName, '') AS SuffixName " +
                                                                ", s.StudentID AS LocalId " +
                                                                ", h.AutoSequenceID " +
                                                                ", h.ProgramCode " +
                                                                ", p.ProgramDescription " +
                                                                ", p.ProgramType " +
                                                                ", Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate " +
                                                                ", Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate " +
                                                                ", h.LearningModalityProgramNumber " +
                                                                ", lm.program_name AS LearningModalityProgramName " +
                                                                ", h.Rule18Location " +
                                                                ", h.ReasonExited " +
                                                                " FROM " + programHistoryTableName + " h " +
                                                                " JOIN " + studentsTablename + " s on h.StuRefNum = s.StuRefNum " +
                                                                " LEFT JOIN " + ralvobex_codesTableName + " p " +
                                                                " ON p.ProgramCode=h.ProgramCode " +
                                                                " LEFT JOIN " + programDefinitionsTableName + " lm " +
                                                                " ON lm.program_number = h.LearningModalityProgramNumber " +
                                                                " WHERE h.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum) + "'" + ruleOrM +
                                                                " AND s.Grade!=98 AND h.YearAsOfFall=" + schoolYearAsShort.ToString() + ";", myConnection);
        short schooYearAsShort = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        #region RalvoBex ODS/API 6.0 ProgramAssociations ----------------------
        var proxyStudentProgramAssociationsApi = new StudentProgramAssociationsApi(clientConfigV7);
        Dictionary<string, string> headers = new Dictionary<string, string>();
        string ElapsedMilliseconds = "";
        string RetriesInvoked = "";
        string HttpStatusCodes = "";

        // The LEA id is the default education organization and always keys the program reference.
        int lea_id = Common_thread_safe.GetLeaId(myConnection, yearXXYY);

        for (int i = 0; i < students.Rows.Count; i++)
        {
            string studentLastName = students.Rows[i]["LastName"].ToString();
            string studentFirstName = students.Rows[i]["FirstName"].ToString();
            string BuildingNumber = students.Rows[i]["BuildingNumber"].ToString();
            // The school id is resolved per row from its building number; code 37 falls back to it
            // when it has no Rule18Location.
            int school_id = Common_thread_safe.GetSchoolId(BuildingNumber, myConnection, yearXXYY);

            RalvoBexSchoolReference ralvoBexSchoolRef = new RalvoBexSchoolReference(schoolId: school_id);
            // The student is identified by the state id passed in, not by any column of the query.
            RalvoBexStudentReference edfistudrefEdReady = new RalvoBexStudentReference(studentUniqueId: stateId);


            var programCode = students.Rows[i]["ProgramCode"].ToString();
            if (programCode != "N")
            {
                // Code 37 uses Rule18Location, or the school if that is blank, as the education
                // organization; every other code uses the LEA.
                int eeo_id = lea_id;
                RalvoBexEducationOrganizationReference ralvobexEducationOrgRefReady;
                if (programCode == "37")
                {
                    var rule18Location = students.Rows[i]["Rule18Location"].ToString();
                    if (!string.IsNullOrEmpty(rule18Location))
                    {
                        // A non-numeric Rule18Location makes Convert.ToInt32 throw a
                        // FormatException, which is not caught in this method.
                        eeo_id = Convert.ToInt32(rule18Location);
                    }
                    else
                    {
                        eeo_id = school_id;
                    }
                }
                ralvobexEducationOrgRefReady = new RalvoBexEducationOrganizationReference(educationOrganizationId: eeo_id);
                string progType = students.Rows[i]["ProgramType"].ToString();
                string progTypeDescription = students.Rows[i]["ProgramDescription"].ToString();
                // Learning Modality rows take their program name from the modality definitions
                // table.
                if (progType == "Learning Modality")
                {
                    // We don't want just "Learning Modality", we need to use the more specific program name.
                    progTypeDescription = students.Rows[i]["LearningModalityProgramName"].ToString();
                }

                // The program is referenced by LEA id, program name and type descriptor, so the
                // name and type must match a program already on the ODS.
                RalvoBexProgramReference ralvobexProgrRef = new RalvoBexProgramReference(educationOrganizationId: lea_id, name: progTypeDescription, programTypeDescriptor: ralvobex_zenretix.GetDescriptorURLandValue("ProgramTypeDescriptor", progType, DateTime.Now, ref dt_AllDescriptors, ref dt_detail, ""));

                string beginDate = students.Rows[i]["BeginDate"].ToString();
                // A begin date that is invalid for this year's calendar skips the post and logs
                // the begin-date error row at the else below.
                if (ProgramHistory.IsValidProgramAssociationBeginDate(beginDate, fallDays, yearXXYY, myConnection))
                {
                    RalvoBexStudentProgramAssociation edfistuprogrefEdReady = new RalvoBexStudentProgramAssociation(studentProgramAssociationId: new Guid().ToString(),
                                                                                                  beginDate: DateTime.Parse(beginDate),
                                                                                                  educationOrganizationReference: ralvobexEducationOrgRefReady,
                                                                                                  programReference: ralvobexProgrRef,
                                                                                                  studentReference: edfistudrefEdReady
                                                                                                  );

                    // A NULL EndDate reads as an empty string, and Trim makes a whitespace-only
                    // value empty as well.
                    string endDate = students.Rows[i]["EndDate"].ToString().Trim();
                    if (ProgramHistory.IsValidProgramAssociationEndDate(endDate, fallDays, yearXXYY, myConnection))
                    {
                        // A blank end date leaves EndDate unset, so the association is sent as
                        // open-ended. DateTime.Parse uses the current culture.
                        if (endDate != "") edfistuprogrefEdReady.EndDate = DateTime.Parse(endDate);
                        string reasonExited = students.Rows[i]["ReasonExited"].ToString();
                        // "0" means no exit reason; any other value is assigned unchanged as the
                        // descriptor string.
                        if (reasonExited != "0") edfistuprogrefEdReady.ReasonExitedDescriptor = reasonExited;

                        int http_code = 0;
                        string err_msg = "";

                        // This is reset per row so that a failed call does not inherit the
                        // previous row's headers.
                        headers.Clear();
                        ElapsedMilliseconds = "";
                        RetriesInvoked = "";
                        HttpStatusCodes = "";

                        try
                        {
                            var apiResponse = proxyStudentProgramAssociationsApi.PostStudentProgramAssociationWithHttpInfo(edfistuprogrefEdReady);
                            http_code = apiResponse.StatusCode;
                            headers = (Dictionary<string, string>)apiResponse.Headers;
                            headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                            headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                            headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);

                        }
                        catch (MelbeLix.Sdk.Client.ApiException eFex)
                        {
                            http_code = eFex.ErrorCode;
                            err_msg = eFex.Message;
                        }

                        DataRow myRow = dt_detail.NewRow();
                        myRow["ERROR_STU"] = "Student: " + studentLastName + ", " + studentFirstName;
                        // Unlike the other senders, ERROR also carries the tag " SendOneSPA " and
                        // the program name, so a failure can be traced to its program.
                        myRow["ERROR"] = http_code.ToString() + " SendOneSPA "  + progTypeDescription + " " + err_msg;

                        myRow["ERROR_CODE"] = http_code.ToString();
                        myRow["JSON_SENT"] = edfistuprogrefEdReady.ToJson();

                        myRow["API_RunDuration"] = ElapsedMilliseconds;
                        myRow["RetriesInvoked"] = RetriesInvoked;
                        myRow["HttpStatusCodes"] = HttpStatusCodes;
                        myRow["ZENRETIX_RunDuration"] = ZENRETIX_Stopwatch.ElapsedMilliseconds.ToString();
                        ZENRETIX_Stopwatch.Restart();
                        // These rows use the "Post" action label, whereas the other senders use
                        // "Send".
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(myRow, 
                                                                         Reporting.RalvoBexResourceTypes.StudentProgramAssociations, 
                                                                         "Post", ref dt_detail
                                                                         );

                    }
                    else
                    {
                        // The end date failed validation, so no API call is made. The row reports
                        // code 37 as "Rule 18" and any other code as "Section 504".
                        DataRow myRow = dt_detail.NewRow();
                        myRow["ERROR_STU"] = "Student: " + studentLastName + ", " + studentFirstName + "  Program: " + ((programCode == "37") ? "Rule 18" : "Section 504") + "  End Date: " + endDate;
                        myRow["ERROR"] = "Not a valid end date for this program. Must be blank or have a valid date on or between the First Day of School and the Last Day of School. ";
                        myRow["ERROR_CODE"] = "000";
                        myRow["ZENRETIX_RunDuration"] = ZENRETIX_Stopwatch.ElapsedMilliseconds.ToString();
                        ZENRETIX_Stopwatch.Restart();
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(myRow, 
                                                                         Reporting.RalvoBexResourceTypes.StudentProgramAssociations, 
                                                                         "Post", ref dt_detail
                                                                         );
                    }
                }
                else
                {
                    // An invalid begin date stops the row before the end date is checked, so only
                    // one error row is logged for it.
                    DataRow myRow = dt_detail.NewRow();
                    myRow["ERROR_STU"] = "Student: " + studentLastName + ", " + studentFirstName + "  Program: " + ((programCode == "37") ? "Rule 18" : "Section 504") + "  Begin Date: " + beginDate;
                    myRow["ERROR"] = "Not a valid begin date for this program. Must have a valid date on or between the First Day of School and the Last Day of School. ";
                    myRow["ERROR_CODE"] = "000";
                    myRow["ZENRETIX_RunDuration"] = ZENRETIX_Stopwatch.ElapsedMilliseconds.ToString();
                    ZENRETIX_Stopwatch.Restart();
                    Reporting.AddCountableRowToRalvoBexReportWithDefaults(myRow, 
                                                                     Reporting.RalvoBexResourceTypes.StudentProgramAssociations, 
                                                                     "Post", ref dt_detail
                                                                     );
                }
            }
        }
        #endregion
    }
}
