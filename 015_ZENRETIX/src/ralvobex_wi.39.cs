/*
 * Posts one student's daily attendance events and school food service program associations to a
 * remote API, recording every post in the shared dt_detail table. For attendance, a three-branch
 * UNION query sorts each attendance day into AM, PM or FULL rows, and each row becomes one event
 * with a duration of 0.5 or 1. For food service, each enrollment history record is split into
 * periods at the student's lunch transaction dates. Neighbouring periods with the same status are
 * then merged, and each period is posted. Both senders take their year values from the
 * four-character yearXXYY, depend on switches in building_settings, and pass dt_allDescriptors and
 * dt_detail by ref to the descriptor lookups.
 */
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;
using SolviVex;
using GalmeNia;
using IxteZa;
using ZENRETIXSharedFunctions;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

public partial class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// Maps a grade code to its full-text descriptor value. Any code that matches no case, null
    /// included, returns the empty string.
    /// </summary>
    public static string ConvertWiGradeLevelToFullTextDescriptorValue(string code)
    {
        // Starts empty so that an unmatched code falls through the switch and returns "".
        var full_text = "";
        switch (code)
        {
            case "K4":
                full_text = "4-year old Kindergarten";
                break;
            case "PK":
                full_text = "Prekindergarten";
                break;
            case "KG":
                full_text = "5-year old Kindergarten";
                break;
            // For grades 1 to 9, the zero-padded and bare forms share a case, so "01" and "1" give
            // the same text. Grades 10 to 12 have only the two-digit form.
            case "01":
            case "1":
                full_text = "First Grade";
                break;
            case "02":
            case "2":
                full_text = "Second Grade";
                break;
            case "03":
            case "3":
                full_text = "Third Grade";
                break;
            case "04":
            case "4":
                full_text = "Fourth Grade";
                break;
            case "05":
            case "5":
                full_text = "Fifth Grade";
                break;
            case "06":
            case "6":
                full_text = "Sixth Grade";
                break;
            case "07":
            case "7":
                full_text = "Seventh Grade";
                break;
            case "08":
            case "8":
                full_text = "Eighth Grade";
                break;
            case "09":
            case "9":
                full_text = "Ninth Grade";
                break;
            case "10":
                full_text = "Tenth Grade";
                break;
            case "11":
                full_text = "Eleventh Grade";
                break;
            case "12":
                full_text = "Twelfth Grade";
                break;
        }

        return full_text;
    }

    /// <summary>
    /// Posts one attendance event per qualifying attendance row for stuRefNum in building_number,
    /// optionally limited to the single day day_num. Each attempt adds a row to dt_detail.
    /// progressmsg and progress2 are passed by ref and report progress back to the caller.
    /// </summary>
    public static void SendOneStudentSchoolAttendanceEvents(MySqlConnection myConnection, string stuRefNum, string building_number, int school_id, string yearXXYY, ref DataTable dt_allDescriptors, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, ref string progressmsg, ref int progress2, string day_num = "")
    {
        var stopwatchZenretixTotal = Stopwatch.StartNew();
        // progress2 is reset, and the caller's message is saved so it can be put back once every
        // post is done.
        progress2 = 0;
        string progress_old = progressmsg;
        progressmsg = "Sending Student Attendance Events";
        // Spring year from the last two digits: yearXXYY "2324" gives "20" + "24" = 2024. It
        // filters building_settings and goes into the session reference.
        short iYear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        // statusCode and the three header strings hold values from the latest post. The Total and
        // All variables add up across every post in this call.
        int statusCode = -1;
        Dictionary<string, string> Headers = new Dictionary<string, string>();
        string ElapsedMilliseconds = "";
        string RetriesInvoked = "";
        string HttpStatusCodes = "";
        int TotalElapsedMilliseconds = 0;
        int TotalRetriesInvoked = 0;
        string AllHttpStatusCodes = "";

        string sql = "";

        // The student, attendance and day-name tables have a name per school year, resolved from
        // yearXXYY.
        string sStudentTable = ZENRETIXSharedFunctions.SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string sAttendanceView = ZENRETIXSharedFunctions.SqlTableDefinitions_Thread_Safe.GetAYearTablename("Attendance_View", yearXXYY);
        string sDayNameTable = ZENRETIXSharedFunctions.SqlTableDefinitions_Thread_Safe.GetAYearTablename("DayNames", yearXXYY);
        string StudentStateIdJoin = "";
        // Returns the select expression for the state id and fills StudentStateIdJoin with the
        // join that expression needs. That join is appended after the day-names join in each
        // branch.
        var StudentStateIdSelect = DalmeVia.Utilities.getStateIDColumn("WI", ref StudentStateIdJoin);

        // building_settings is one table for all years, so each query filters it by
        // YearAsOfSpring.
        string sBuildingSetting = "building_settings";

        // An empty day_num adds no filter, so every day is sent. Otherwise the rows are limited to
        // that escaped day number.
        string HIDWhereClause = string.IsNullOrEmpty(day_num) ? "" : " AND a.DayNumber = '" + MySqlHelper.EscapeString(day_num) + "' ";


        // UNION b/c both select AM and PM codes. Data won't be duplicated because we group the results by type.
        if (sql.Length > 0)
        {
            // sql is still empty at this point, so this first check adds no UNION.
            sql = sql + " UNION ";
        }

        // AM half-day branch. A row comes out when the AM code is 1 or 2 and the PM code is not,
        // or when the AM code is 3 or 4. Example: AmCode 1, PmCode 0 gives one AM row. AmCode 3,
        // PmCode 3 gives an AM row here and a PM row in the next branch. The building_settings
        // join keeps only buildings whose attendance switch is 1 for iYear. The inner join to day
        // names needs a matching attendance day number.
        sql = sql + "SELECT " +
              "s.StuRefNum " +
              ", 'AM' AS Type " +
              ", '0.5' AS Value " +
              ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
              ", s.Grade " +
              ", " + StudentStateIdSelect + " AS StateID " +
              ", s.BuildingNumber " +
              ", (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber " +
              ", (CASE WHEN a.AmCode IS NULL THEN 0 ELSE a.AmCode END) AS AttendanceCode " +
              ", day.DayDate " +
              "FROM " + sStudentTable + " s " +
                    " JOIN " + sBuildingSetting + " bs " +
                     " ON bs.DbBuildingNumber = s.DbBuildingNumber " +
                    " AND bs.YearAsOfSpring = " + iYear.ToString() +
                    " AND bs.SettingName = 'RalvoBex_Building_StudentSchoolAttendance' " +
                    " AND bs.Value = 1 " +
              " LEFT JOIN " + sAttendanceView + " a ON s.StuRefNum = a.StuRefNum " +
              " JOIN " + sDayNameTable + " day on day.DayNumber = a.DayNumber " +
              StudentStateIdJoin +
                  " WHERE s.Grade<>98 " +
                    " AND ( a.AmCode IN (1, 2) AND a.PmCode NOT IN (1,2) " +
                    " OR a.AmCode IN (3, 4) ) " +
                    HIDWhereClause +
                    " AND s.BuildingNumber = '" + MySqlHelper.EscapeString(building_number ?? "") + "'" +
                    " AND s.StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'" +
                    " AND s.IsIncludeInStateReporting=1 ";

        // UNION b/c both select AM and PM codes. Data won't be duplicated because we group the results by type.
        if (sql.Length > 0)
        {
            sql = sql + " UNION ";
        }

        // PM half-day branch, the mirror of the AM branch. Example: AmCode 0, PmCode 2 gives one
        // PM row. AmCode 3, PmCode 1 gives both an AM row and a PM row.
        sql = sql + "SELECT " +
               "s.StuRefNum " +
              ", 'PM' AS Type " +
              ", '0.5' AS Value " +
              ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
              ", s.Grade " +
              ", " + StudentStateIdSelect + " AS StateID " +
              ", s.BuildingNumber " +
              ", (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber " +
              ", (CASE WHEN a.PmCode IS NULL THEN 0 ELSE a.PmCode END) AS AttendanceCode " +
              ", day.DayDate " +
              "FROM " + sStudentTable + " s " +
                    " JOIN " + sBuildingSetting + " bs " +
                     " ON bs.DbBuildingNumber = s.DbBuildingNumber " +
                    " AND bs.YearAsOfSpring = " + iYear.ToString() +
                    " AND bs.SettingName = 'RalvoBex_Building_StudentSchoolAttendance' " +
                    " AND bs.Value = 1 " +
              " LEFT JOIN " + sAttendanceView + " a ON s.StuRefNum = a.StuRefNum " +
              " JOIN " + sDayNameTable + " day on day.DayNumber = a.DayNumber " +
              StudentStateIdJoin +
                  " WHERE s.Grade<>98 " +
                    " AND ( a.AmCode NOT IN (1, 2) AND a.PmCode IN (1,2) " +
                    " OR a.PmCode IN (3, 4) ) " +
                    HIDWhereClause +
                    " AND s.BuildingNumber = '" + MySqlHelper.EscapeString(building_number ?? "") + "'" +
                    " AND s.StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'" +
                    " AND s.IsIncludeInStateReporting=1 ";

        // UNION b/c both select AM and PM codes. Data won't be duplicated because we group the results by type.
        if (sql.Length > 0)
        {
            sql = sql + " UNION ";
        }

        // FULL branch: both codes are in 1 or 2. AttendanceCode comes from PmCode. Example: AmCode
        // 1, PmCode 2 gives one FULL row with code 2 and no half-day rows, because neither half
        // branch matches that pair.
        sql = sql + "SELECT " +
              "s.StuRefNum " +
              ", 'FULL' AS Type " +
              ", '1.0' AS Value " +
              ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName " +
              ", s.Grade " +
              ", " + StudentStateIdSelect + " AS StateID " +
              ", s.BuildingNumber " +
              ", (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber " +
              ", (CASE WHEN a.PmCode IS NULL THEN 0 ELSE a.PmCode END) AS AttendanceCode " +
              ", day.DayDate " +
              "FROM " + sStudentTable + " s " +
                    " JOIN " + sBuildingSetting + " bs " +
                     " ON bs.DbBuildingNumber = s.DbBuildingNumber " +
                    " AND bs.YearAsOfSpring = " + iYear.ToString() +
                    " AND bs.SettingName = 'RalvoBex_Building_StudentSchoolAttendance' " +
                    " AND bs.Value = 1 " +
              " LEFT JOIN " + sAttendanceView + " a ON s.StuRefNum = a.StuRefNum " +
              " JOIN " + sDayNameTable + " day on day.DayNumber = a.DayNumber " +
              StudentStateIdJoin +
                  " WHERE s.Grade<>98 " +
                    " AND a.AmCode IN (1, 2) AND a.PmCode IN (1,2) " +
                    HIDWhereClause +
                    " AND s.BuildingNumber = '" + MySqlHelper.EscapeString(building_number ?? "") + "'" +
                    " AND s.StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'" +
                    " AND s.IsIncludeInStateReporting=1 ";

        sql = sql + ";";

        // When this returns no rows, nothing is posted or logged and only the progress message is
        // restored.
        DataTable dt_studs = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);

        if (dt_studs.Rows.Count > 0)
        {
            // A single API client, built from clientConfigV7, serves every post in this loop.
            StudentSchoolAttendanceEventsApi apiInstance = new StudentSchoolAttendanceEventsApi(clientConfigV7);

            // Name and state id come from the first row. Every row belongs to the same student
            // because the query filters on StuRefNum.
            string StudentName = dt_studs.Rows[0]["StudentName"].ToString();
            string StudentStateId = dt_studs.Rows[0]["StateID"].ToString();

            RalvoBexStudentReference studRef = new RalvoBexStudentReference(StudentStateId);

            // Read from the first row and then overwritten for each row in the loop. The cast
            // expects DayDate to arrive as MySqlDateTime.
            DateTime schoolDate = ((MySql.Data.Types.MySqlDateTime)dt_studs.Rows[0]["DayDate"]).Value;

            // With an empty state id, no event is posted. A single "No State ID" row is added
            // straight to dt_detail instead of going through the reporting helper.
            if (StudentStateId != "")
            {
                for (int j = 0; j < dt_studs.Rows.Count; j++)
                {
                    string thisDayNumber = dt_studs.Rows[j]["DayNumber"].ToString();
                    schoolDate = ((MySql.Data.Types.MySqlDateTime)dt_studs.Rows[j]["DayDate"]).Value;

                    // Rows whose date converts to DateTime.MinValue are skipped without a log row.
                    if (schoolDate != DateTime.MinValue)
                    {
                        RalvoBexSchoolReference schoolRef = new RalvoBexSchoolReference(school_id);
                        // Each event is tied to the school and to an "Annual" session for
                        // school_id and iYear.
                        RalvoBexSessionReference sessionRef = new RalvoBexSessionReference(school_id, iYear, "Annual");

                        // The numeric code becomes a category name through
                        // GetAttendanceEventCategoryDescriptor. GetDescriptorURLandValue, dated
                        // today, then turns that name into the descriptor value sent.
                        string attEventCatId = dt_studs.Rows[j]["AttendanceCode"].ToString();
                        string attCategory = GetAttendanceEventCategoryDescriptor(attEventCatId);
                        string attCategoryUrl = GetDescriptorURLandValue("AttendanceEventCategoryDescriptor", attCategory, DateTime.Today, ref dt_allDescriptors, ref dt_detail);

                        string attType = dt_studs.Rows[j]["Type"].ToString();
                        double attValue = 0;
                        // The duration is worked out again from Type, not read from the Value
                        // column: FULL gives 1, and AM or PM gives 0.5.
                        if (attType == "FULL")
                        {
                            attValue = 1;
                        }
                        else
                        {
                            attValue = 0.5;
                        }

                        // The constructor takes arguments by position. The nulls leave optional
                        // fields such as reason and comment unset.
                        RalvoBexStudentSchoolAttendanceEvent attEvent = new RalvoBexStudentSchoolAttendanceEvent
                        (
                            null,
                            attCategoryUrl,
                            schoolDate,
                            schoolRef,
                            sessionRef,
                            studRef,
                            null, //AttendanceEventReason
                            null, //Comment
                            null, // EducationalEnvironmentDescriptor
                            null,
                            attValue, // EventDuration
                            null,
                            null,
                            null
                        );

                        string error_code = "";
                        try
                        {
                            // The WithHttpInfo variant returns the status code and response
                            // headers as well as the body.
                            var response = apiInstance.PostStudentSchoolAttendanceEventWithHttpInfo(attEvent);

                            statusCode = response.StatusCode;
                            Headers = (Dictionary<string, string>)(object)response.Headers;

                            // Each header value found is copied into the matching string. The
                            // null-conditional skips all three reads when the headers cast gives
                            // null.
                            Headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                            Headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                            Headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);

                            // Accumulate "ElapsedMilliseconds" and "RetriesInvoked" values as int
                            TotalElapsedMilliseconds += int.Parse(ElapsedMilliseconds);
                            TotalRetriesInvoked += int.Parse(RetriesInvoked);
                            AllHttpStatusCodes += HttpStatusCodes;
                        }
                        catch (ApiException ex)
                        {
                            // A failed post keeps the API's error code and message for the log
                            // row. Any other exception type leaves the method.
                            statusCode = ex.ErrorCode;
                            error_code = ex.Message;
                        }

                        // One detail row per event, on success or failure, carrying the serialized
                        // JSON that was sent.
                        DataRow stuRow = dt_detail.NewRow();
                        stuRow["ERROR_STU"] = "Student : " + stuRefNum + "  Date: " + schoolDate.ToString();
                        stuRow["ERROR"] = statusCode.ToString() + " " + error_code;
                        stuRow["ERROR_CODE"] = statusCode.ToString();
                        stuRow["JSON_SENT"] = attEvent.ToJson();
                        stuRow["API_RunDuration"] = ElapsedMilliseconds;
                        stuRow["RetriesInvoked"] = RetriesInvoked;
                        stuRow["HttpStatusCodes"] = HttpStatusCodes;
                        // Milliseconds since the method started, so the value grows with each row
                        // rather than timing a single post.
                        stuRow["ZENRETIX_RunDuration"] = stopwatchZenretixTotal.ElapsedMilliseconds.ToString();

                        // The row goes to the reporting helper together with dt_detail, tagged
                        // with the attendance resource type and the verb "Post".
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(
                            stuRow,
                            Reporting.RalvoBexResourceTypes.StudentSchoolAttendanceEvents,
                            "Post",
                            ref dt_detail);
                    }
                }
            }
            else
            {
                DataRow noIdRow = dt_detail.NewRow();
                noIdRow["ERROR_STU"] = "Student: " + StudentName;
                noIdRow["ERROR"] = "No State ID";
                dt_detail.Rows.Add(noIdRow);
            }
        }

        // Puts back the progress message the caller had on entry.
        progressmsg = progress_old;
    }

    /// <summary>
    /// Builds food service periods from the student's enrollment history and lunch transactions,
    /// then posts one association per period. Problems are logged to dt_detail.
    /// </summary>
    public static void SendOneStudentSchoolFoodServiceProgramAssociations
    (
          MySqlConnection myConnection,
          string stuRefNum,
          string DbBuildingNumber,
          ref DataTable dt_AllDescriptors,
          string yearXXYY,
          DormeRel.Sdk.Client.Configuration clientConfigV7,
          ref DataTable dt_detail
    )
    {
        string t_studs =
            SqlTableDefinitions_Thread_Safe.GetAYearTablename
            (
                "Students",
                yearXXYY
            );
        string t_contact = "StuContactRefOther";
        string t_lunch =
            SqlTableDefinitions_Thread_Safe.GetAYearTablename
            (
                "StudentLunchTransactions",
                yearXXYY
            );
        // Spring year from the first two digits: "2324" gives 2023. It is used only for the
        // program-type label cutoff below. iYear uses the last two digits and gives 2024.
        short schoolYearAsOfSpring = 
            Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        string t_hist =
            SqlTableDefinitions_Thread_Safe.GetAYearTablename
            (
                "EnrollmentHistory_WI",
                yearXXYY
            );
        short iYear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        string lea = Common_thread_safe.GetLeaId(myConnection, yearXXYY);

        // The day list is only checked for rows. When it is empty, one "Day 1 is not defined" row
        // is logged and nothing is posted.
        DataTable dt_days = Common_thread_safe.LoadDays(yearXXYY, myConnection);

        if (dt_days.Rows.Count > 0)
        {
            // Disposed right after the check because its rows are never read.
            dt_days.Dispose();

            // One row per enrollment record. A NULL exit date becomes today. The blank BeginDate,
            // EndDate and LunchStatus columns exist so that Clone gives dt_status_1 and
            // dt_status_2 the columns filled later. Records whose contact StateId is empty are
            // excluded, so a student without one gets nothing posted and nothing logged.
            DataTable dt_rec = DataAccess_thread_safe.RunSqlQuerywithDataTable
            (
                @" SELECT 
                      e.StuRefNum 
                    , s.LastName 
                    , s.FirstName 
                    , Date_Format(e.EntryDate , '%m/%d/%Y') AS EntryDate 
                    , Date_Format(IFNULL(e.ExitDate, NOW()) , '%m/%d/%Y') AS ExitDate 
                    , s.BuildingNumber
                    , '' AS BeginDate 
                    , '' AS EndDate 
                    , '' AS LunchStatus 
                    , scro.StateId 
                FROM " + t_hist + @" e
                JOIN " + t_studs + @" s ON  s.StuRefNum = e.StuRefNum
                JOIN " + t_contact + @" scro ON s.StuRefNum = scro.StuRefNum
                WHERE s.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + @"' 
                AND IsIncludeInStateReporting = 1 
                AND s.Grade != 98 
                AND scro.StateId <> ''
                ORDER BY e.EntryDate ASC, SequenceID ASC;",
                myConnection
            );

            // dt_status_2 collects the merged periods across every enrollment record. dt_status_1
            // is rebuilt for each record.
            DataTable dt_status_1 = new DataTable();
            DataTable dt_status_2 = dt_rec.Clone();

            for (int i = 0; i < dt_rec.Rows.Count; i++)
            {
                string stuRefNnum = dt_rec.Rows[i]["StuRefNum"].ToString();
                string beginDate = dt_rec.Rows[i]["EntryDate"].ToString();
                string endDate = dt_rec.Rows[i]["ExitDate"].ToString();
                string StateId = dt_rec.Rows[i]["StateId"].ToString();
                string lastName = dt_rec.Rows[i]["LastName"].ToString();
                string firstName = dt_rec.Rows[i]["FirstName"].ToString();
                string thisDbBuildingNumber = dt_rec.Rows[i]["BuildingNumber"].ToString();


                // Date_Format of a NULL entry date comes back as DBNull, which turns into "" and
                // leads to the else branch.
                if (beginDate != "")
                {
                    DateTime zBeginDate = DateTime.Parse(beginDate);

                    // Type 2 transactions that are not deleted and fall before the enrollment exit
                    // date, oldest first. There is no lower bound. Transactions dated before entry
                    // are moved to the entry date further down.
                    DataTable dt_tr = DataAccess_thread_safe.RunSqlQuerywithDataTable
                    (
                        @"Select 
                              Date_Format(t.TransactionDate, '%m/%d/%Y') AS BeginDate 
                            , IFNULL(t.LunchStatus, 'N') AS LunchStatus 
                          FROM " + t_lunch + @" t
                          WHERE t.StuRefNum= '" + MySqlHelper.EscapeString(stuRefNum ?? "") + @"' 
                            AND t.TransactionType = 2 
                            AND t.IsBeenDeleted = 0 
                            AND t.TransactionDate < '" + Common_thread_safe.ReformatDateForMySQL(endDate) + @"' 
                          ORDER BY t.TransactionDate asc;",
                        myConnection
                    );

                    dt_status_1 = dt_rec.Clone();

                    if (dt_tr.Rows.Count > 0)
                    {
                        // Each transaction opens a period that starts on its date and ends the day
                        // before the next transaction.
                        for (int j = 0; j < dt_tr.Rows.Count; j++)
                        {
                            string LunchStatus = dt_tr.Rows[j]["LunchStatus"].ToString();
                            string zDbBuildingNumber = dt_tr.Rows[j]["BeginDate"].ToString();
                            DateTime dt_Begin = DateTime.Parse(zDbBuildingNumber);
                            // Example: entry 09/01/2023 and first transaction 09/05/2023 give an
                            // "N" gap row from 09/01 to 09/04 before the transaction's own row.
                            if (j == 0 && dt_Begin.Date.CompareTo(zBeginDate.Date) > 0)
                            {
                                /// No matter what, if student school food service program association doesn't
                                /// include an open enrollment from the first date to the first lunch date,
                                /// include that date range and give it an "unknown" status.
                                DataRow dr = dt_status_1.NewRow();
                                dr["StuRefNum"] = stuRefNnum;
                                dr["LastName"] = lastName;
                                dr["FirstName"] = firstName;
                                dr["StateId"] = StateId;
                                dr["EntryDate"] = beginDate;
                                dr["ExitDate"] = endDate;
                                dr["BuildingNumber"] = thisDbBuildingNumber;
                                dr["LunchStatus"] = "N";
                                dr["BeginDate"] = Common_thread_safe.ReformatDateForMySQL(beginDate);
                                // dt_Begin is moved back a day here. It stays on or after the
                                // entry date, so the test below does not move the begin date.
                                dt_Begin = dt_Begin.AddDays(-1);

                                string snEndDate = dt_Begin.ToString("MM/dd/yyyy");
                                dr["EndDate"] = Common_thread_safe.ReformatDateForMySQL(snEndDate);
                                dt_status_1.Rows.Add(dr);
                            }

                            // Example: a transaction on 08/20/2023 with entry 09/01/2023 gives a
                            // period that begins on 09/01/2023.
                            if (dt_Begin.Date.CompareTo(zBeginDate.Date) < 0)
                            {
                                zDbBuildingNumber = beginDate;
                            }

                            DataRow dr1 = dt_status_1.NewRow();
                            dr1["StuRefNum"] = stuRefNnum;
                            dr1["LastName"] = lastName;
                            dr1["FirstName"] = firstName;
                            dr1["StateId"] = StateId;
                            dr1["EntryDate"] = beginDate;
                            dr1["ExitDate"] = endDate;
                            dr1["BuildingNumber"] = thisDbBuildingNumber;
                            dr1["BeginDate"] = Common_thread_safe.ReformatDateForMySQL(zDbBuildingNumber);
                            dr1["LunchStatus"] = LunchStatus;
                            // The last transaction gets no EndDate here. It is filled from the
                            // exit date during the merge, or left open.
                            if (j < dt_tr.Rows.Count - 1)
                            {
                                // Next transaction 01/10/2024 gives an EndDate of 01/09/2024.
                                // Convert.ToString produces the current culture's date-time text
                                // before it is reformatted.
                                string InitialTime = dt_tr.Rows[(j + 1)]["BeginDate"].ToString();
                                if (InitialTime != "")
                                {
                                    DateTime Initial = Convert.ToDateTime(InitialTime);
                                    string Original = Convert.ToString(Initial.AddDays(-1));
                                    if (Original != "")
                                    {
                                        dr1["EndDate"] = Common_thread_safe.ReformatDateForMySQL(Original);
                                    }
                                }
                            }

                            dr1["EntryDate"] = beginDate;
                            dr1["ExitDate"] = endDate;
                            dt_status_1.Rows.Add(dr1);
                        }
                    }
                    else
                    {
                        /// No lunch data entered yet.
                        /// We still need the enrollment date range so give the whole
                        /// - set status to None for now
                        DataRow dr = dt_status_1.NewRow();
                        // This single row leaves EntryDate, ExitDate and EndDate unset, so its
                        // period runs from entry onward.
                        dr["StateId"] = StateId;
                        dr["StuRefNum"] = stuRefNnum;
                        dr["LastName"] = lastName;
                        dr["FirstName"] = firstName;
                        dr["BuildingNumber"] = thisDbBuildingNumber;
                        dr["LunchStatus"] = "N";
                        dr["BeginDate"] = Common_thread_safe.ReformatDateForMySQL(beginDate);
                        dt_status_1.Rows.Add(dr);
                    }

                    /// Replace any ProcessOnly (P) codes with N.
                    /// They are needless for this reporting.
                    for (int j = 0; j < dt_status_1.Rows.Count; j++)
                    {
                        // The replacement happens before the merge, so a "P" period can join a
                        // neighbouring "N" period.
                        if (dt_status_1.Rows[j]["LunchStatus"].ToString() == "P")
                        {
                            dt_status_1.Rows[j]["LunchStatus"] = "N";
                        }
                    }

                    /// Finally, combine the final table with its previous record if they have the 
                    /// same lunch status
                    int ctrl = dt_status_2.Rows.Count;
                    string Previousid = "";
                    for (int j = 0; j < dt_status_1.Rows.Count; j++)
                    {
                        DataRow dr = dt_status_2.NewRow();
                        dr["StuRefNum"] = dt_status_1.Rows[j]["StuRefNum"].ToString();
                        dr["StateId"] = dt_status_1.Rows[j]["StateId"].ToString();
                        dr["LastName"] = dt_status_1.Rows[j]["LastName"].ToString();
                        dr["FirstName"] = dt_status_1.Rows[j]["FirstName"].ToString();
                        dr["BuildingNumber"] = dt_status_1.Rows[j]["BuildingNumber"].ToString();
                        dr["LunchStatus"] = dt_status_1.Rows[j]["LunchStatus"].ToString();
                        dr["BeginDate"] = dt_status_1.Rows[j]["BeginDate"].ToString();
                        dr["EndDate"] = dt_status_1.Rows[j]["EndDate"].ToString();
                        dr["EntryDate"] = dt_status_1.Rows[j]["EntryDate"].ToString();
                        dr["ExitDate"] = dt_status_1.Rows[j]["ExitDate"].ToString();

                        // An open period closes at the enrollment exit date only if that date is
                        // before today. A NULL exit became today in the query, so such a period
                        // stays open. Example: exit 06/05/2024 with today later gives EndDate
                        // 06/05/2024.
                        if (dr["EndDate"].ToString() == "")
                        {
                            DateTime td_BeginDate = DateTime.Parse(endDate);

                            td_BeginDate = td_BeginDate.Date;

                            if (td_BeginDate.CompareTo(DateTime.Now.Date) < 0)
                            {
                                dr["EndDate"] = Common_thread_safe.ReformatDateForMySQL(endDate);
                            }
                        }

                        // Example: an "N" gap from 09/01 to 09/04 followed by a "P" to "N" period
                        // from 09/05 to 01/09 merge into one "N" row from 09/01 to 01/09.
                        if (j != 0 && dr["LunchStatus"].ToString() == Previousid)
                        {
                            // The earlier row takes this row's EndDate, which can be empty and so
                            // leave the merged period open.
                            dt_status_2.Rows[ctrl - 1]["EndDate"] = dr["EndDate"].ToString();
                            dr.Delete();
                        }
                        else
                        {
                            dt_status_2.Rows.Add(dr);
                            ctrl++;
                            Previousid = dr["LunchStatus"].ToString();
                        }
                    }
                }
                else
                {
                    /// Student may have a missing entry date which would cause the code below to fail
                    /// and the student would have no information reported to RalvoBex.
                    /// Create a simple log entry for now.
                    DataRow dr = dt_detail.NewRow();
                    // Logs the missing entry date and returns at once. Periods already built from
                    // earlier records are not posted.
                    dr["ERROR_STU"] = "RalvoBex Process - Send One Student School Food Service Program Association";
                    dr["ERROR"] = "Student has missing entry date in an enrollment history record.";
                    dr["ERROR_CODE"] = "000";

                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(
                        dr, 
                        Reporting.RalvoBexResourceTypes.StudentSchoolFoodServiceProgramAssociation, 
                        "POST",
                        ref dt_detail);
                    return;
                }
            }


            StudentSchoolFoodServiceProgramAssociationsApi apiInstance = new StudentSchoolFoodServiceProgramAssociationsApi(clientConfigV7);

            bool SFSP_UNKNOWN_STATUS_SETTING = false;
            string sBuildingSetting = "building_settings";

            // The per-building switch for iYear uses the DbBuildingNumber argument, not each
            // period's building.
            string sql = @"SELECT value " +
                               " FROM " + sBuildingSetting + @" bst " +
                                   " WHERE bst.YearAsOfSpring = " + iYear + @" " +
                                   " AND bst.DbBuildingNumber = '" + MySqlHelper.EscapeString(DbBuildingNumber ?? "") + @"' " +
                                   " AND SettingName = " +
                                   " 'RalvoBex_Building_SSFSPA_unknown' " +
                               " AND bst.value = 1";
            try
            {
                // Any query failure is swallowed and leaves the switch false.
                SFSP_UNKNOWN_STATUS_SETTING = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection).Rows.Count > 0;
            }
            catch (Exception) { }

            for (int i = 0; i < dt_status_2.Rows.Count; i++)
            {

                // When neighbouring rows share a BeginDate, only the last of them is posted.
                // Example: two transactions dated before entry both move to 09/01, so the first of
                // the two is skipped.
                if (i + 1 < dt_status_2.Rows.Count && dt_status_2.Rows[i]["BeginDate"].ToString() == dt_status_2.Rows[i + 1]["BeginDate"].ToString())
                {
                    continue;
                }

                string StateId = dt_status_2.Rows[i]["StateId"].ToString();
                string lastName = dt_status_2.Rows[i]["LastName"].ToString();
                string firstName = dt_status_2.Rows[i]["FirstName"].ToString();
                string zDbBuildingNumber = dt_status_2.Rows[i]["BuildingNumber"].ToString();
                string lunchStatus = dt_status_2.Rows[i]["LunchStatus"].ToString();

                // The school id is looked up for each period from that row's building number.
                int schoolId = Common_thread_safe.GetSchoolId(zDbBuildingNumber, myConnection, yearXXYY);

                RalvoBexEducationOrganizationReference educationOrganizationReference = new RalvoBexEducationOrganizationReference(schoolId);
                RalvoBexSchoolReference schoolRef = new RalvoBexSchoolReference(schoolId);
                RalvoBexStudentReference studRef = new RalvoBexStudentReference(StateId);

                var beginDate = dt_status_2.Rows[i]["BeginDate"].ToString();
                var endDate = dt_status_2.Rows[i]["EndDate"].ToString();

                // Spring year 2023 gives "SFS". 2026 and later give "Student School Food Service".
                // This value is the ProgramTypeDescriptor name.
                string status = schoolYearAsOfSpring < 2026 ? "SFS" : "Student School Food Service";
                RalvoBexProgramReference programRef = new RalvoBexProgramReference
                (
                    48856,
                    "School Food Service Eligibility",
                    GetDescriptorURLandValue("ProgramTypeDescriptor", status, DateTime.Now, ref dt_AllDescriptors, ref dt_detail)
                );

                Guid g = new Guid();

                // The constructor already receives the begin date and the references. The lines
                // below set those properties again.
                RalvoBexStudentSchoolFoodServiceProgramAssociation studentSchoolFoodServiceProgramAssociation = new RalvoBexStudentSchoolFoodServiceProgramAssociation
                (
                    g.ToString(),
                    DateTime.Parse(beginDate),
                    educationOrganizationReference,
                    programRef,
                    studRef
                );

                studentSchoolFoodServiceProgramAssociation.EducationOrganizationReference = educationOrganizationReference;
                studentSchoolFoodServiceProgramAssociation.StudentReference = studRef;
                studentSchoolFoodServiceProgramAssociation.ProgramReference = programRef;

                if (beginDate != "")
                {
                    studentSchoolFoodServiceProgramAssociation.BeginDate = DateTime.Parse(beginDate);
                }
                else
                {
                    beginDate = null;
                }

                // An empty end date leaves EndDate unset on the association.
                if (endDate != "")
                {
                    studentSchoolFoodServiceProgramAssociation.EndDate = DateTime.Parse(endDate);
                }
                else
                {
                    endDate = null;
                }

                // With the building switch on, every period is posted with status "U" in place of
                // its lunch status.
                if (SFSP_UNKNOWN_STATUS_SETTING)
                {
                    lunchStatus = "U";
                }

                // A single service entry: the descriptor for the lunch status, the flag true, and
                // the period's begin date.
                var schoolFoodServicePrograms = new List<RalvoBexStudentSchoolFoodServiceProgramAssociationSchoolFoodServiceProgramService>();
                var program = new RalvoBexStudentSchoolFoodServiceProgramAssociationSchoolFoodServiceProgramService
                (
                        GetDescriptorURLandValue("SchoolFoodServiceProgramServiceDescriptor", lunchStatus, DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                        true,
                        DateTime.Parse(beginDate)
                );
                schoolFoodServicePrograms.Add(program);
                studentSchoolFoodServiceProgramAssociation.SchoolFoodServiceProgramServices = schoolFoodServicePrograms;

                int statusCode = 0;
                string error_code = "";

                // Only an ApiException is caught. statusCode then comes from either the response
                // or the exception.
                try
                {
                    var response = apiInstance.PostStudentSchoolFoodServiceProgramAssociationWithHttpInfo(studentSchoolFoodServiceProgramAssociation);

                    statusCode = response.StatusCode;
                }
                catch (ApiException ex)
                {
                    statusCode = ex.ErrorCode;
                    error_code = ex.Message;
                }

                // One log row per posted period, giving the student name, status, begin date and
                // the JSON sent.
                DataRow stuRow = dt_detail.NewRow();
                stuRow["ERROR_STU"] = "Student: " + lastName + ", " + firstName + " Status: " + lunchStatus + " Begin date: " + beginDate;
                stuRow["ERROR"] = statusCode.ToString() + " " + error_code;
                stuRow["ERROR_CODE"] = statusCode.ToString();
                stuRow["JSON_SENT"] = studentSchoolFoodServiceProgramAssociation.ToJson();

                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(
                    stuRow,
                    Reporting.RalvoBexResourceTypes.StudentSchoolFoodServiceProgramAssociation,
                    "POST",
                    ref dt_detail);
            }
        }
        else
        {
            // Logged without an ERROR or ERROR_CODE value. Only the message text is set.
            DataRow dr = dt_detail.NewRow();
            dr["ERROR_STU"] = "RalvoBex Process - Send One Student School Food Service Program Association: " +
                              "Day 1 is not defined";

            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(
                dr,
                Reporting.RalvoBexResourceTypes.StudentSchoolFoodServiceProgramAssociation,
                "POST",
                ref dt_detail);
        }
    }
}
