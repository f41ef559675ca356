/*
 * Pushes one building's cohort, staff and student data from local MySQL tables to the RalvoBex
 * API, and logs each outcome as a row in the caller's dt_detail table. Each method builds its
 * table names for the building or year and queries the caller's open connection. It turns each row
 * into an SDK model and posts it, catching ApiException so that a failed post becomes a report row
 * instead of stopping the run. In all three cohort methods the cohort key is the school ID
 * followed by the activity code, so the associations point at the cohorts that SendOneCohort
 * posts. The attendance methods delete a day's existing events for each student before sending
 * fresh ones, and update the ref progress text and percentage as they go.
 */
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using BririVioV7;
using SolviVex;
using GalmeNia;
using DalmeVia;
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using System.Web;
using IxteZa;
using RalraTo;
using System.Diagnostics;
using HtmlAgilityPack;
using System.Configuration;
using RestSharp;
using Newtonsoft.Json;

public partial class ralvobex_ne: ralvobex_zenretix
{
    #region Student cohort associations and school attendance - start coming from control panel 2021-12-20

    /// <summary>
    /// This function posts one set of student-cohort-associations to the API at a time
    /// </summary>
    /// <param name="beginDate"></param>
    /// <param name="yearXXYY"></param>
    /// <param name="login_user"></param>
    /// <param name="clientConfigV7"></param>
    /// <param name="dt_detail"></param>
    public static void SendOneBuildingStudentCohortAssociations(
        MySqlConnection myConnection,
        int DbBuildingNumber,
        DateTime beginDate,
        string yearXXYY,
        string login_user,
        MelbeLix.Sdk.Client.Configuration clientConfigV7,
        ref DataTable dt_detail)

    {
        // Restarted after each report row, so every ZENRETIX_RunDuration is the time since the
        // previous row was logged, not since the method began.
        Stopwatch stopWatch = Stopwatch.StartNew();

        // schoolYear is "20" plus the first two digits of yearXXYY, so "2324" gives "2023". It is
        // spliced into the SQL unquoted and compared with ays.SchoolYear.
        string schoolYear = "20" + yearXXYY.Substring(0, 2).ToString();
        Int16 TwoDigitYear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        string activityDefs = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", DbBuildingNumber);
        string ActivityYSDefs = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_YearSpecificDefs", DbBuildingNumber);
        string StateIDCol = "";
        // tab receives the SQL expression selected as the student's state ID. StateIDCol is set to
        // text that the student query splices in after its joins. Both depend on the class-level
        // statePostalAbreviation, not on any argument of this method.
        string tab = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref StateIDCol);
        // Because the WHERE clause tests ays columns, activities with no matching year row drop
        // out despite the LEFT JOIN. Only activities that are active and flagged state-reportable
        // for schoolYear come back, newest year first and then by name.
        DataTable activityTable = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT a.AutoSequenceID , " +
                                                                                          "a.ActivityCode , " +
                                                                                          "a.ActivityName , " +
                                                                                          "ays.Advisor " +
                                                                                  "FROM " + activityDefs + " a " + 
                                                                                  "LEFT JOIN " + ActivityYSDefs + " ays " +
                                                                                    "ON a.AutoSequenceID = ays.ActivityCodeSequenceID " +
                                                                                   "AND ays.SchoolYear =  " + schoolYear + " " +
                                                                                  "WHERE ays.IsActive = 1 " +
                                                                                  "AND ays.IsStateReportableCohort = 1 " +  
                                                                                  "ORDER BY ays.SchoolYear DESC, " +
                                                                                        "a.ActivityName;", myConnection);

        string building = DbBuildingNumber.ToString();
        Int32 LeaId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);
        Int32 schoolId = 0;
        // Building number 0 stands for the district, so the LEA ID takes the place of a school ID.
        // Otherwise the building's school ID is looked up for the year. Either value becomes the
        // prefix of every cohort key below.
        if (DbBuildingNumber != 0)    
        {
            schoolId = GalmeNia.Common_thread_safe.GetSchoolId(building, myConnection, yearXXYY);
        }
        else
        {
            schoolId = LeaId;
        }
        String studentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string ActivityCommendationDefs = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Commendations", DbBuildingNumber);
        string activityStudent = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_Student", DbBuildingNumber);
        string activityDefs_building = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", DbBuildingNumber);
        string activityRefDefs_building = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsRef", DbBuildingNumber);

        // The year used to filter student activity rows comes from the web session, not from
        // yearXXYY. This method therefore needs HttpContext.Current with session state, and
        // Convert.ToInt32 turns a missing session value into 0.
        int school_year_int = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]);

        StudentCohortAssociationsApi studentCohortAssociationsApi = new StudentCohortAssociationsApi(clientConfigV7);
        Dictionary<string, string> headers = new Dictionary<string, string>();
        string sRunDuration = "";
        string sRetriesInvoked = "";
        string sHttpStatusCode = "";

        // An empty activity list still produces one report row, so a building with nothing to send
        // still shows up in the report.
        if (activityTable.Rows.Count > 0)
        {

            // One cohort per activity row, and each cohort runs its own student query.
            for (int i = 0; i < activityTable.Rows.Count; i ++)
            {   
                string cohortName = activityTable.Rows[i]["ActivityName"].ToString();
                
                string cohortId = activityTable.Rows[i]["ActivityCode"].ToString();
                
                // Lists the students linked to this activity for the session year, joined to the
                // year's student table. Grade 98 is shown as 'A' and other grades as text. The
                // activity code is escaped with MySqlHelper before it is quoted into the WHERE
                // clause. Sorting ignores apostrophes in last names, then uses first name, then
                // numeric grade in descending order.
                DataTable studentAssocTable = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , " + tab + " as stateId, " +
                                                                                                                 "a.StuRefNum , " +
                                                                                                                 "CAST((CASE WHEN a.Grade = 98 THEN 'A' ELSE a.Grade END) AS CHAR) AS Grade " +
                                                                                                        "FROM " + activityStudent + " a " +
                                                                                                        "JOIN " + studentTable + " s ON a.StuRefNum = s.StuRefNum " +
                                                                                                                                   "AND a.Year = " + school_year_int.ToString() + " " +
                                                                                                        "JOIN " + activityDefs_building + " d ON d.AutoSequenceID = a.ActivityCodeSequenceID " +
                                                                                                        "LEFT JOIN " + ActivityCommendationDefs + " c " +
                                                                                                         " ON c.AutoSequenceID = a.CommendationCodeSequenceID " +
                                                                                                             StateIDCol + " " +
                                                                                                       " where d.ActivityCode = '" + MySqlHelper.EscapeString(cohortId) + "' " +
                                                                                                        "ORDER BY REPLACE(s.LastName, '''', ''), " +
                                                                                                                "s.FirstName, " +
                                                                                                                "CAST(a.Grade AS SIGNED) DESC;", myConnection);


                // A cohort with no students gets one explanatory row in the else branch instead of
                // any posts.
                if (studentAssocTable.Rows.Count > 0)
                {
                    for (int rowIdx = 0; rowIdx < studentAssocTable.Rows.Count; rowIdx++)
                    {
                        // DataTable column lookup falls back to a case-insensitive match, so
                        // "Fullname" and "StateId" find the FullName and stateId aliases from the
                        // query.
                        string fullName = studentAssocTable.Rows[rowIdx]["Fullname"].ToString();
                        string StateId = studentAssocTable.Rows[rowIdx]["StateId"].ToString();
                        
                        // The cohort key is the school ID followed by the activity code: school
                        // 4501 with code "BB" gives "4501BB", the same string SendOneCohort posts.
                        // LeaId is passed as the second argument.
                        RalvoBexCohortReference cohortRef = new RalvoBexCohortReference(schoolId.ToString() + cohortId, LeaId, null);

                        // The student is referenced only by the state ID returned by the query. An
                        // empty state ID is still sent, and the API decides whether to accept it.
                        RalvoBexStudentReference studentRef = new MelbeLix.Sdk.Models.Resources.RalvoBexStudentReference(StateId, null);

                        // Each association carries the caller's beginDate, the cohort reference
                        // and the student reference, with the four trailing optional values left
                        // null.
                        RalvoBexStudentCohortAssociation ralvoBexStudentCohortAssociation = new RalvoBexStudentCohortAssociation(new Guid().ToString(), beginDate, cohortRef, studentRef, null, null, null, null);

                        int sStatusCode = 0;
                        string sErrorMessage = "";

                        // These values are reset before every post because the catch path never
                        // assigns them. Without the reset, a failed post would report the previous
                        // student's timing, retries and status history.
                        headers.Clear();
                        sRunDuration = "";
                        sRetriesInvoked = "";
                        sHttpStatusCode = "";

                        try
                        {
                            // Only ApiException is caught, so any other exception leaves the
                            // method and abandons the remaining students and cohorts.
                            var student_cohort_assoc_response = studentCohortAssociationsApi.PostStudentCohortAssociationWithHttpInfo(ralvoBexStudentCohortAssociation);
                            sStatusCode = student_cohort_assoc_response.StatusCode;
                            headers = (System.Collections.Generic.Dictionary<string, string>)student_cohort_assoc_response.Headers;
                            if (headers != null) {
                                // The API duration, retry count and status history are read from
                                // response headers. TryGetValue sets its out variable to null when
                                // a header is missing, so that report cell stays null.
                                headers.TryGetValue("ElapsedMilliseconds", out sRunDuration);
                                headers.TryGetValue("RetriesInvoked", out sRetriesInvoked);
                                headers.TryGetValue("HttpStatusCodes", out sHttpStatusCode);
                            }

                        }
                        catch (MelbeLix.Sdk.Client.ApiException ex)
                        {
                            // On an API error, ErrorCode takes the place of the HTTP status and
                            // the message is kept for the report. The loop then carries on with
                            // the next student.
                            sStatusCode = ex.ErrorCode;
                            sErrorMessage = ex.Message;
                            
                        }

                        // Every post gets one row, whether it succeeded or failed. ERROR is the
                        // status code, a space and the message, so a success reads as just the
                        // code and a trailing space.
                        DataRow eachRow = dt_detail.NewRow();
                            eachRow["ERROR_STU"] = "Cohort: " + cohortName + "   Building: " + DbBuildingNumber.ToString() + "  Student: " + fullName;
                            eachRow["ERROR"] = sStatusCode + " " + sErrorMessage;
                            eachRow["ERROR_CODE"] = sStatusCode.ToString();
                            eachRow["JSON_SENT"] = ralvoBexStudentCohortAssociation.ToJson();
                            eachRow["API_RunDuration"] = sRunDuration;
                            eachRow["RetriesInvoked"] = sRetriesInvoked;
                            eachRow["HttpStatusCodes"] = sHttpStatusCode;
                            eachRow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                            stopWatch.Restart();
                            // The row goes to the reporting helper together with dt_detail by ref,
                            // tagged as a StudentCohortAssociation with the action "post".
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(
                                eachRow,
                                IxteZa.Reporting.RalvoBexResourceTypes.StudentCohortAssociation,
                                "post",
                                ref dt_detail);
                    }

                }
                else
                {
                    // The row names the cohort by its full key, such as "4501BB". The stopwatch is
                    // not restarted here, so the next logged row's duration also includes this
                    // time.
                    DataRow noRow = dt_detail.NewRow();
                    noRow["ERROR"] = "No students associated with cohort (activity) " + schoolId.ToString() + cohortId;
                    noRow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(
                        noRow,
                        IxteZa.Reporting.RalvoBexResourceTypes.StudentCohortAssociation,
                        "post",
                        ref dt_detail);
                }
            }
        }
        else
        {
            // Reached only when the activity query found no active, state-reportable cohort for
            // the year. The message names the building number.
            DataRow noRow = dt_detail.NewRow();
            noRow["ERROR"] = "No student cohort associations for Building: " + DbBuildingNumber.ToString();
            noRow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(
                noRow,
                IxteZa.Reporting.RalvoBexResourceTypes.StudentCohortAssociation,
                "post",
                ref dt_detail);
        }
    }

    /// <summary>
    /// Sends one day's school attendance events for a building in two passes. First it deletes that
    /// day's events for every qualifying student, then it hands the whole building to the
    /// calculator that derives school events from period attendance. progressmsg gets a new step
    /// label at each stage, and progress2 tracks the percent of students cleaned up.
    /// </summary>
    public static void SendOneBuildingStudentSchoolAttendanceEvents(
        MySqlConnection myConnection,
        string day_num,
        string attendance_date,
        string dbBldgNumStr,
        ref DataTable dt_AllDescriptors,
        string yearXXYY,
        MelbeLix.Sdk.Client.Configuration clientConfigV7,
        ref DataTable dt_detail,
        ref string progressmsg,
        ref int progress2)
    {

        Stopwatch stopWatch = Stopwatch.StartNew();
        // saveMasterMsg keeps the caller's prefix, so each later stage replaces only the text
        // after it.
        string saveMasterMsg = progressmsg + ": Student School Attendance Events - ";
        progressmsg = saveMasterMsg;

        string studentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string buildingSetTable = "building_settings";
        // This year is "20" plus the last two digits of yearXXYY, so "2324" gives "2024". The
        // student query matches it against building_settings.YearAsOfSpring.
        string schoolYear = "20" + yearXXYY.Substring(2, 2);
        // dbBldgNumStr must be numeric, or Convert.ToInt32 throws before any query runs.
        Int32 building_int = Convert.ToInt32(dbBldgNumStr);

        progressmsg = saveMasterMsg + "Building Student List .";
        string StateIDCol = "";
        string tab = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref StateIDCol);


        // Returns no students unless the building has RalvoBex_Building_StudentSchoolAttendance set to
        // 1 for this spring year. Grade 98 and students flagged out of state reporting are
        // excluded.
        DataTable ddt_many_students = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum , " +
                                                                                                   "" + tab + " AS StateId , " +
                                                                                                   "CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
                                                                                          "FROM " + studentTable + " s " +
                                                                                          "JOIN " + buildingSetTable + " bs " +
                                                                                           " ON bs.DbBuildingNumber = s.DbBuildingNumber " +
                                                                                           " AND bs.YearAsOfSpring = " + schoolYear + " " +
                                                                                           " AND bs.DbBuildingNumber = " + building_int.ToString() + " " +
                                                                                           " AND bs.SettingName = 'RalvoBex_Building_StudentSchoolAttendance' " +
                                                                                           " AND bs.Value = 1 " +
                                                                                           StateIDCol + " " +
                                                                                        "WHERE s.IsIncludeInStateReporting = 1 " +
                                                                                         " AND s.Grade!=98 " +
                                                                                         " AND s.DbBuildingNumber=" + building_int.ToString() + " " +
                                                                                        "ORDER BY s.LastName, " +
                                                                                                "s.FirstName, " +
                                                                                                "s.MiddleName;", myConnection);

        progressmsg = saveMasterMsg + "Finding School Days.";

        GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);

        progressmsg = saveMasterMsg + "Gathering Attendance Records.";
        // Period attendance rows for day_num in this building. The whole table is passed by ref to
        // the calculator at the end.
        DataTable ddt_period_attendance_records = RalraTo.Attendance_thread_safe.GetPeriodAttendanceForDayData_NE(day_num, Convert.ToInt32(dbBldgNumStr), yearXXYY, myConnection);

        //Get the # of sections for each grade to be able to determine schedules 
        //and type of attendance.
        string cutoffsTableY = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Cutoffs", yearXXYY, Convert.ToInt16(dbBldgNumStr));
        // One row per grade with its RalvoBex period count, period string and section-attendance
        // flag, read from the cutoffs table named for both year and building.
        DataTable gradePeriodsTable = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT Grade, " +
                                                                                             "RalvoBex_NumPeriods, " +
                                                                                             "RalvoBex_PeriodsString, " +
                                                                                             "RalvoBex_EnableStudentSectionAttendance " +
                                                                                      "FROM " + cutoffsTableY + ";", myConnection);

        // An empty attendance_date means the day is not on the school calendar. Nothing is deleted
        // or sent, and a single row with code 004 is reported instead.
        if (attendance_date != "")
        {
            // First step is to get rid of what's in the database (prob not all will be overwritten)
            for (Int16 stuIdx = 0; stuIdx < ddt_many_students.Rows.Count; stuIdx++)
            {
                // The progress text is rebuilt for each student on top of the saved prefix.
                progressmsg = saveMasterMsg + "Cleaning up API data for student " + stuIdx.ToString() + " of " + ddt_many_students.Rows.Count.ToString();

                string curr_StuRefNum = ddt_many_students.Rows[stuIdx]["StuRefNum"].ToString();
                string curr_StateID = ddt_many_students.Rows[stuIdx]["StateId"].ToString();
                string curr_StudentName = ddt_many_students.Rows[stuIdx]["StudentName"].ToString();

                // Every existing event for this student and date is deleted before any new event
                // is sent. The student is identified to the API by state ID, and the last argument
                // is passed as null.
                DeleteAllStudentSchoolAttendanceEvents_ForOneDayAndStudent(curr_StateID, attendance_date, clientConfigV7, ref dt_detail, null);
                // Percent of students cleaned up, rounded down: the 3rd of 8 students gives
                // floor(37.5) = 37, and the last student gives 100. The loop never runs for an
                // empty list, so there is no division by zero.
                progress2 = (int)Math.Floor((Convert.ToDouble(stuIdx + 1) / Convert.ToDouble(ddt_many_students.Rows.Count)) * 100);


            }

            // The suffix is cleared back to the bare prefix before the calculator, which receives
            // progressmsg and progress2 by ref.
            progressmsg = saveMasterMsg;

            // Sending happens once for the whole building, after every student has been cleaned
            // up. The calculator gets the period attendance, the grade period settings and the
            // descriptor table, all by ref.
            SendOneStudentSchoolAttendanceEvents_CalculatedFromPeriodAttendance(myConnection,
                                                                                day_num,
                                                                                attendance_date,
                                                                                dbBldgNumStr,
                                                                                ref dt_AllDescriptors,
                                                                                yearXXYY,
                                                                                clientConfigV7,
                                                                                ref ddt_period_attendance_records,
                                                                                ref gradePeriodsTable,
                                                                                ref dt_detail,
                                                                                ref progressmsg,
                                                                                ref progress2);
        }
        else
        {
            // Only ERROR_STU and ERROR_CODE are set. The day number appears exactly as passed in.
            DataRow noRow = dt_detail.NewRow();
            noRow["ERROR_STU"] = "Date is not part of school calendar: Day " + day_num;
            noRow["ERROR_CODE"] = "004";
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(
                noRow,
                IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAttendanceEvent,
                "post",
                ref dt_detail);
        }
    }

    /// <summary>
    /// Sends one day's section attendance for a building one student at a time. For each qualifying
    /// student it deletes that day's section events and then posts new ones before moving on.
    /// Unlike the school attendance method, cleanup and sending are interleaved instead of done in
    /// two passes.
    /// </summary>
    public static void SendOneBuildingStudentSectionAttendanceEvents(
        MySqlConnection myConnection,
        string day_num,
        string attendance_date,
        string dbBldgNumStr,
        ref DataTable dt_AllDescriptors,
        string yearXXYY,
        MelbeLix.Sdk.Client.Configuration clientConfigV7,
        ref DataTable dt_detail,
        ref string progressmsg,
        ref int progress2)
    {

        Stopwatch stopWatch = Stopwatch.StartNew();
        string saveMasterMsg = progressmsg + ": Student Section Attendance Events - ";
        progressmsg = saveMasterMsg;
        string studentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string buildingSetTable = "building_settings";
        Int32 building_int = Convert.ToInt32(dbBldgNumStr);
        string cutoffsTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Cutoffs", yearXXYY, building_int);
        string kindergartenDefs = "static_kindergartengroups";

        // The school-day table is kept and passed to every per-student send.
        DataTable ddt_days = GalmeNia.Common_thread_safe.LoadDays(yearXXYY,myConnection);

        // As in the school attendance method, the building setting is matched on "20" plus the
        // last two digits of yearXXYY.
        string schoolYear = "20" + yearXXYY.Substring(2, 2);
        string StateIDCol = "";
        string tab = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref StateIDCol);

        progressmsg = saveMasterMsg + "Building Student List .";
        // Gated by the RalvoBex_Building_StudentSectionAttendance building setting. GradeName is the
        // kindergarten group description for grade 0, and otherwise the grade padded to two
        // digits, e.g. 5 gives "05".
        DataTable ddt_many_students = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum , " +
                                                                                            "" + tab + " as stateId , " +
                                                                                            "s.BuildingNumber , " +
                                                                                            "s.DbBuildingNumber , " +
                                                                                            "s.Grade , " +
                                                                                            "CONCAT(s.LastName, ', ', s.FirstName) AS StudentName , " +
                                                                                             "CASE " +
                                                                                                    "WHEN s.Grade=0 THEN skg.KindergartenGroupTypeDescription ELSE LPAD(CAST( s.Grade AS CHAR), 2, '0') END AS GradeName " +
                                                                                             "FROM " + studentTable + " s " +
                                                                                             "JOIN " + buildingSetTable + " bs " +
                                                                                             " ON bs.DbBuildingNumber = s.DbBuildingNumber " +
                                                                                             "LEFT JOIN " + kindergartenDefs + " skg " +
                                                                                              "on(s.KindergartenGroup = skg.KindergartenGroupType) " + StateIDCol + " " +
                                                                                             "WHERE bs.YearAsOfSpring = " + schoolYear + " " +
                                                                                               "AND bs.DbBuildingNumber = " + building_int.ToString() + " " +
                                                                                               "AND bs.SettingName = 'RalvoBex_Building_StudentSectionAttendance' " +
                                                                                               "AND bs.Value = 1 " +
                                                                                               "AND s.IsIncludeInStateReporting=1 " +
                                                                                               "AND s.Grade!=98 " +
                                                                                               "AND s.DbBuildingNumber=" + building_int.ToString() + " " +
                                                                                              "ORDER BY s.LastName, " +
                                                                                                     "s.FirstName;", myConnection);

        //Get the # of sections for each grade to be able to determine schedules 
        //and type of attendance.
        string cutoffsTableY = cutoffsTable;
        // The same per-grade period settings as in the school attendance method. The table is
        // passed by ref to each student's send.
        DataTable gradePeriodsTable = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT Grade, " +
                                                                                            "RalvoBex_NumPeriods, " +
                                                                                            "RalvoBex_PeriodsString, " +
                                                                                            "RalvoBex_EnableStudentSectionAttendance " +
                                                                                       "FROM " + cutoffsTableY + ";", myConnection);
        // An empty attendance_date skips the whole student loop and reports one row with code 004.
        if (attendance_date != "")
        {
            for (Int16 stuIdx = 0; stuIdx < ddt_many_students.Rows.Count; stuIdx++)
            {
                progressmsg = saveMasterMsg + "Cleaning up API data for student " + stuIdx.ToString() + " of " + ddt_many_students.Rows.Count.ToString();

                string curr_StuRefNum = ddt_many_students.Rows[stuIdx]["StuRefNum"].ToString();
                string curr_StateID = ddt_many_students.Rows[stuIdx]["StateId"].ToString();
                // Convert.ToInt32 throws if BuildingNumber comes back as NULL, which stops the
                // remaining students.
                Int32 curr_BuildingNumber = Convert.ToInt32(ddt_many_students.Rows[stuIdx]["BuildingNumber"]);
                Int32 curr_DbBuildingNumber = Convert.ToInt32(ddt_many_students.Rows[stuIdx]["DbBuildingNumber"]);

                string curr_StuGrade_Name = ddt_many_students.Rows[stuIdx]["GradeName"].ToString();
                Int32 curr_Building_SchoolId = 0;
                // The school ID is looked up once per student from that student's own
                // BuildingNumber, not from dbBldgNumStr.
                curr_Building_SchoolId = GalmeNia.Common_thread_safe.GetSchoolId(curr_BuildingNumber.ToString(), myConnection, yearXXYY);
                string curr_StudentName = ddt_many_students.Rows[stuIdx]["StudentName"].ToString();

                // The student's section events for the date are deleted at that student's school,
                // identified by state ID, with the name passed along for the report.
                DeleteOneStudentSectionAttendanceEvents_ForOneDay(
                    curr_StateID,
                    curr_StudentName,
                    curr_Building_SchoolId,
                    attendance_date,
                    yearXXYY,
                    clientConfigV7,
                    ref dt_detail);

                // Loop through each student and send attendance for the day
                SendOneStudentSectionAttendanceEvents(myConnection, curr_StateID, curr_StuRefNum, day_num, attendance_date, ddt_days, curr_BuildingNumber, System.Convert.ToInt32(dbBldgNumStr),
                                                        ref dt_AllDescriptors, yearXXYY, clientConfigV7, ref gradePeriodsTable, ref dt_detail);
                
                // The percentage is updated only after both the delete and the send for this
                // student have finished, using the same floor formula as the school attendance
                // method.
                progress2 = (int)Math.Floor((Convert.ToDouble(stuIdx + 1) / Convert.ToDouble(ddt_many_students.Rows.Count)) * 100);
                
            }
        }
        else
        {
            // The row matches the school attendance one: code 004 and the day number, logged under
            // the StudentSchoolAttendanceEvent resource type.
            DataRow noRow = dt_detail.NewRow();
            noRow["ERROR_STU"] = "Date is not part of school calendar: Day " + day_num.ToString();
            noRow["ERROR_CODE"] = "004";
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(
                noRow,
                IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAttendanceEvent,
                "post",
                ref dt_detail);

        }
    }
    #endregion Student-Cohort Associations

    #region All cohorts and staff-cohort-associations
    /// <summary>
    /// This function POSTs one Building cohort to the API
    /// </summary>
    /// <param name="DbBuildingNumber"></param>
    /// <param name="yearXXYY"></param>
    public static void SendOneCohort(
        MySqlConnection myConnection,
        int DbBuildingNumber,
        string activity_id,
        string yearXXYY,
        MelbeLix.Sdk.Client.Configuration clientConfigV7,
        ref DataTable dt_detail)

    {
        // Times the whole method up to its single report row.
        Stopwatch stopWatch = Stopwatch.StartNew();

        // An empty activity_id skips every query and API call and writes one error row.
        if (activity_id != "")
        {

            MelbeLix.Sdk.Api.Resources.CohortsApi cohortCohortsApi = new MelbeLix.Sdk.Api.Resources.CohortsApi(clientConfigV7);

            Int16 TwoDigitYear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
            // FourDigitYear is 2000 plus the first two digits of yearXXYY, so "2324" gives 2023.
            // That is the same year the cohort association queries build as a string.
            Int32 FourDigitYear = Convert.ToInt32(yearXXYY.Substring(0, 2)) + 2000;

            string activityDefs = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", DbBuildingNumber);
            string ActivityYSDefs = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_YearSpecificDefs", DbBuildingNumber);
            
            // Looks up the activity by its escaped code among activities active for that year.
            // DISTINCT collapses duplicate rows from the join. Unlike the association queries,
            // IsStateReportableCohort is not tested here.
            DataTable activityTable = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT DISTINCT a.AutoSequenceID , " +
                                                                                                    "a.ActivityCode , " +
                                                                                                    "a.ActivityName " +
                                                                                          "FROM " + activityDefs + " a " +
                                                                                          "LEFT JOIN " + ActivityYSDefs + " ays " +
                                                                                          " ON a.AutoSequenceID = ays.ActivityCodeSequenceID " +
                                                                                          " AND ays.SchoolYear = " + FourDigitYear + " " +
                                                                                          "WHERE ays.IsActive=1 " +
                                                                                          "AND a.ActivityCode='" + MySqlHelper.EscapeString(activity_id ?? "") + "' " +
                                                                                          "ORDER BY a.ActivityName;", myConnection);

            Int32 LeaId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);
            Int32 schoolId = 0;
            string building = DbBuildingNumber.ToString();

            // Building 0 uses the LEA ID as the school part of the cohort key, as in the
            // association methods.
            if (DbBuildingNumber != 0)    //really this school's number
            {
                schoolId = GalmeNia.Common_thread_safe.GetSchoolId(building, myConnection, yearXXYY);
            }
            else
            {
                schoolId = LeaId;
            }

            if (activity_id != "")
            {
                // The cohort's education organization is always the LEA, even when the key starts
                // with a school ID.
                RalvoBexEducationOrganizationReference educationOrganization = new RalvoBexEducationOrganizationReference(LeaId, null);

                string schoolIdS = schoolId.ToString();

                // Cohort key is school ID plus activity code, for example 812 and "CHOIR" give
                // "812CHOIR". The association methods rebuild exactly this string to reference the
                // cohort.
                string cohortId = schoolIdS+activity_id;

                // The cohort name comes from the first row returned by the activity query.
                string temp = activityTable.Rows[0]["ActivityName"].ToString();
                
                // The cohort type is posted as the Other descriptor URI, and the remaining
                // optional values are null.
                RalvoBexCohort cohortMsg = new RalvoBexCohort(
                    new Guid().ToString(),
                    cohortId,
                    educationOrganization,
                    null,
                    temp,
                    null,
                    "uri://ralvobex.org/CohortTypeDescriptor#Other",
                    null,
                    null,
                    null);

                int sStatusCode = 0;
                string sErrorMessage = "";
                Dictionary<string, string> headers = new Dictionary<string, string>();
                string sRunDuration = "";
                string sRetriesInvoked = "";
                string sHttpStatusCode = "";

                try
                {                    
                    // Only ApiException is caught, so any other exception leaves the method
                    // without writing a report row.
                    var cohortResponse = cohortCohortsApi.PostCohortWithHttpInfo(cohortMsg);                     
                    sStatusCode = cohortResponse.StatusCode;
                    headers = (System.Collections.Generic.Dictionary<string, string>)cohortResponse.Headers;
                    if (headers != null) {
                        // A missing header leaves its value null in the report row.
                        headers.TryGetValue("ElapsedMilliseconds", out sRunDuration);
                        headers.TryGetValue("RetriesInvoked", out sRetriesInvoked);
                        headers.TryGetValue("HttpStatusCodes", out sHttpStatusCode);
                    }
                    
                }
                catch (MelbeLix.Sdk.Client.ApiException ex)
                {
                    // On an API error, the error code replaces the HTTP status in ERROR_CODE.
                    sStatusCode = ex.ErrorCode;
                    
                    sErrorMessage = ex.Message;

                }
                // Here ERROR holds only the exception message, so a successful post leaves it
                // empty and the status sits in ERROR_CODE alone. The action label is "Send", not
                // "post".
                DataRow eachRow = dt_detail.NewRow();
                eachRow["ERROR_STU"] = "Cohort ID: " + cohortId + "  Cohort Name: " + temp;
                eachRow["ERROR"] = sErrorMessage;
                eachRow["ERROR_CODE"] = sStatusCode.ToString();
                eachRow["JSON_SENT"] = cohortMsg.ToJson();
                eachRow["API_RunDuration"] = sRunDuration;
                eachRow["RetriesInvoked"] = sRetriesInvoked;
                eachRow["HttpStatusCodes"] = sHttpStatusCode;
                eachRow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                stopWatch.Restart();
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(
                    eachRow,
                    IxteZa.Reporting.RalvoBexResourceTypes.Cohort,
                    "Send",
                    ref dt_detail);
            }
        }
        else
        {
            // This row is added to dt_detail directly, not through the reporting helper.
            DataRow noRow = dt_detail.NewRow();
            noRow["ERROR"] = "No Building or Cohort (activity) ID specified";
            noRow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString(); 
            dt_detail.Rows.Add(noRow);
        }
    }

    /// <summary>
    /// This one gets a cohort and uploads all the different Staff-Cohort assocations for it to the API
    /// </summary>
    /// <param name="DbBuildingNumber"></param>
    /// <param name="activity_id"></param>
    /// <param name="beginDate"></param>
    /// <param name="yearXXYY"></param>
    /// <param name="clientConfigV7"></param>
    /// <param name="dt_detail"></param>
    public static void SendOneCohortStaffCohortAssociations(
        MySqlConnection myConnection,
        int DbBuildingNumber,
        string activity_id,
        DateTime beginDate,
        string yearXXYY,
        MelbeLix.Sdk.Client.Configuration clientConfigV7,
        ref DataTable dt_detail)
    {
        // Restarted after each posted association, so each logged duration covers one staff post.
        Stopwatch stopWatch = Stopwatch.StartNew();

        // An empty activity_id writes one error row and skips the queries and posts.
        if (activity_id != "")
        {

            StaffCohortAssociationsApi StaffCohortAssociationsApi = new StaffCohortAssociationsApi(clientConfigV7);

            // schoolYear is "20" plus the first two digits of yearXXYY, matching the year used by
            // the student cohort query.
            string schoolYear = "20" + yearXXYY.Substring(0, 2).ToString();
            Int16 TwoDigitYear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
            Int32 FourDigitYear = Convert.ToInt32(yearXXYY.Substring(0, 2));

            Int32 DbBuilding = Convert.ToInt32(DbBuildingNumber);
            string activityDefs = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_DefsMain", DbBuildingNumber);
            string ActivityYSDefs = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Activities_YearSpecificDefs", DbBuildingNumber);

            Int32 LeaId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);
            Int32 schoolId = 0;
            string building = DbBuildingNumber.ToString();
            // Building 0 falls back to the LEA ID, which keeps the cohort key consistent with
            // SendOneCohort.
            if (DbBuilding != 0)    //really this school's number
            {
                schoolId = GalmeNia.Common_thread_safe.GetSchoolId(DbBuildingNumber.ToString(), myConnection, yearXXYY);
            }
            else
            {
                schoolId = LeaId;
            }

            // Same active, state-reportable filter as the student cohort query, narrowed to one
            // escaped activity code.
            DataTable activityTable = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT a.AutoSequenceID , " +
                                                                                              "a.ActivityCode , " +
                                                                                              "a.ActivityName , " +
                                                                                              "ays.Advisor " +
                                                                                       "FROM " + activityDefs + " a " +
                                                                                       "LEFT JOIN " + ActivityYSDefs + " ays " +
                                                                                       "ON a.AutoSequenceID = ays.ActivityCodeSequenceID " +
                                                                                       "AND ays.SchoolYear = " + schoolYear + " " +
                                                                                       "WHERE ays.IsActive = 1 " +
                                                                                       "AND ays.IsStateReportableCohort = 1 " +
                                                                                       "AND a.ActivityCode = '" + MySqlHelper.EscapeString(activity_id ?? "") + "' " +
                                                                                       "ORDER BY ays.SchoolYear DESC,a.ActivityName;", myConnection);
            
            // With no matching activity, nothing is posted and no report row is added.
            if (activityTable.Rows.Count > 0)
            {

                // The key is rebuilt as school ID plus activity code, so it names the cohort
                // posted by SendOneCohort.
                string cohortId = schoolId.ToString() + activity_id;
                string cohortName = activityTable.Rows[0]["ActivityName"].ToString();
                // The AutoSequenceID of the first match is what the link table uses to tie coaches
                // and advisors to this activity.
                string ourActivityIDSeq = activityTable.Rows[0]["AutoSequenceID"].ToString();
                // The coach, link and teacher tables are named per year, while the activity tables
                // above are named per building.
                string ActivityCoachAdvisorDefs = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Activities_CoachAdvisor", yearXXYY);
                string ActivityCoachAdvisor_LinkDefs = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Activities_CoachAdvisor_Link", yearXXYY);
                string sysInfoTeacherDefs = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
                // Finds each coach or advisor linked to this activity in this building, joined to
                // the year's teacher table, leaving out teacher number 0. The building is matched
                // as three zero-padded characters, so 7 becomes "007".
                DataTable activityCoachTable = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT a.CoachAdvisorID , " +
                                                                                                      "CONCAT(t.FirstName, ' ', t.LastName) AS coachAdvName , " +
                                                                                                       "t.FileFolder " +
                                                                                               "FROM " + ActivityCoachAdvisorDefs + " a " +
                                                                                               "JOIN " + sysInfoTeacherDefs + " t ON a.TeacherNumber = t.TeacherNumber " +
                                                                                               "JOIN " + ActivityCoachAdvisor_LinkDefs + " l ON a.CoachAdvisorID = l.CoachAdvisorID " +
                                                                                               "WHERE a.TeacherNumber <> 0 " +
                                                                                               "AND l.ActivityID='" + ourActivityIDSeq + "' " +
                                                                                               "AND l.BuildingNum = '" + DbBuildingNumber.ToString().PadLeft(3, '0') + "' " +
                                                                                        "ORDER BY a.CoachAdvisorID, " +
                                                                                                 "t.LastName, " +
                                                                                                 "t.FirstName, " +
                                                                                                 "t.TeacherNumber;", myConnection);


                Dictionary<string, string> headers = new Dictionary<string, string>();
                string sRunDuration = "";
                string sRetriesInvoked = "";
                string sHttpStatusCode = "";
                // With no coaches or advisors, nothing is posted and no report row is added.
                if (activityCoachTable.Rows.Count > 0)
                {
                    for (int i = 0; i < activityCoachTable.Rows.Count; i++)
                    {
                        string coachAdvName = activityCoachTable.Rows[i]["coachAdvName"].ToString();
                        string coachFileFolder = activityCoachTable.Rows[i]["FileFolder"].ToString();

                        RalvoBexCohortReference cohortRef = new RalvoBexCohortReference(cohortId, LeaId, null);

                        // Staff are referenced by the teacher's FileFolder value, not by teacher
                        // number.
                        RalvoBexStaffReference staffRef = new RalvoBexStaffReference(coachFileFolder, null);

                        RalvoBexStaffCohortAssociation staffCohortAssociation = new RalvoBexStaffCohortAssociation(new Guid().ToString(), beginDate, cohortRef, staffRef, null, null, null, null);

                        int sStatusCode = 0;
                        string sErrorMessage = "";

                        // Reset before every post because the catch path never assigns these
                        // values, which would otherwise carry the previous coach's timing into
                        // this row.
                        headers.Clear();
                        sRunDuration = "";
                        sRetriesInvoked = "";
                        sHttpStatusCode = "";

                        try
                        {
                            // Only ApiException is caught, so any other exception abandons the
                            // remaining coaches.
                            var staff_cohort_assoc_response = StaffCohortAssociationsApi.PostStaffCohortAssociationWithHttpInfo(staffCohortAssociation);
                            sStatusCode = staff_cohort_assoc_response.StatusCode;
                            headers = (System.Collections.Generic.Dictionary<string, string>)staff_cohort_assoc_response.Headers;
                            if (headers != null) {
                                headers.TryGetValue("ElapsedMilliseconds", out sRunDuration);
                                headers.TryGetValue("RetriesInvoked", out sRetriesInvoked);
                                headers.TryGetValue("HttpStatusCodes", out sHttpStatusCode);
                            }
                        }
                        catch (MelbeLix.Sdk.Client.ApiException ex)
                        {
                            // On an API error, the error code replaces the HTTP status and the
                            // message is kept for the report.
                            sStatusCode = ex.ErrorCode;
                            sErrorMessage = ex.Message;

                        }

                        // One row per coach or advisor. ERROR is the status code, a space and the
                        // message, as in the student cohort associations.
                        DataRow eachRow = dt_detail.NewRow();
                        eachRow["ERROR_STU"] = "Cohort ID: " + cohortId + "  Cohort Name: " + cohortName + "  Staff: " + coachAdvName;
                        eachRow["ERROR"] = sStatusCode + " " + sErrorMessage;
                        eachRow["ERROR_CODE"] = sStatusCode.ToString();
                        eachRow["JSON_SENT"] = staffCohortAssociation.ToJson();
                        eachRow["API_RunDuration"] = sRunDuration;
                        eachRow["RetriesInvoked"] = sRetriesInvoked;
                        eachRow["HttpStatusCodes"] = sHttpStatusCode;
                        eachRow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
                        stopWatch.Restart();
                        // Logged as a StaffCohortAssociation with the action "Send".
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(
                            eachRow,
                            IxteZa.Reporting.RalvoBexResourceTypes.StaffCohortAssociation,
                            "Send",
                            ref dt_detail);
                    }
                }
            }
        }
        else
        {
            // Added straight to dt_detail, not through the reporting helper.
            DataRow noRow = dt_detail.NewRow();
            noRow["ERROR"] = "No Building or Cohort (activity) ID specified";
            noRow["ZENRETIX_RunDuration"] = stopWatch.ElapsedMilliseconds.ToString();
            dt_detail.Rows.Add(noRow);
        }
    }
    #endregion


}
