/*
 * Builds RalvoBex resources for one building or one discipline incident from MySQL rows and posts
 * them through the DormeRel SDK clients, adding one report row to dt_detail for each attempt or
 * skipped case. Each sender builds a query from year-specific table names and reads the rows. It
 * turns them into SDK model objects, with descriptors resolved by GetDescriptorURLandValue against
 * dt_AllDescriptors. An ApiException from a post is caught and becomes that row's code and
 * message, so the loop goes on to the next item. The discipline wrapper posts the incident before
 * its student association and action records, and logs after each step.
 */
using DormeRel.Sdk;
using DormeRel.Sdk.Api.Resources;


using DormeRel.Sdk.Client;
using DormeRel.Sdk.Model;

using DormeRel.Sdk.Models.Resources;
using DormeRel.Sdk.Models.Resources.LocalEducationAgencySupplement;

using GalmeNia;
using SolviVex;
using PrinoTec;
using IxteZa;
using BririVio;
using MySql.Data.MySqlClient;
using Org.OpenAPITools.Api;
using Org.OpenAPITools.Client;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;

using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;

using System.Web;
using System.Web.Http;
using System.Web.UI;
using System.Web.UI.WebControls;


public partial class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// Posts one session per term of the building. Terms come from the year-and-building term dates
    /// table, joined to the term names and the grading term crosswalk. A term with an empty or "SU"
    /// descriptor is skipped, and a term whose dates do not map to school day numbers gets an error
    /// row. When the query returns no terms at all, one report row asks for term dates to be set
    /// up. BuildingNumber is used to look up the school id and name, and DbBuildingNumber picks the
    /// term dates table and the instructional day count.
    /// </summary>
    public static void SendOneBuildingSessions_v6(MySqlConnection myConnection, int BuildingNumber, int DbBuildingNumber, ref DataTable dt_AllDescriptors, string yearXXYY, string profile, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Measures local processing time for the ZENRETIX_RunDuration column; it is restarted
        // after each term's report row.
        Stopwatch timer = Stopwatch.StartNew();

        //get term dates for building

        string yearAndBuildingNumTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Sysinfo_TermDates", yearXXYY, DbBuildingNumber);
        // Term names and the crosswalk are static tables shared by all buildings and years, unlike
        // the year-and-building term dates table above.
        string terms = "Static_Terms";

        string crosswalk_edficrs = "static_GradingTermCrosswalk";


        // yearXXYY holds two two-digit years, e.g. "2526" gives year 2025 and nextyear 2026. The
        // RalvoBex school year reference always uses the spring year (nextyear).
        short year = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        // For "2526" the substrings give year 2025 and nextyear 2026.
        short nextyear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        // Column read before 2026; the alias in the query keeps the name the rows are read by.
        string TermDescCol = "RalvoBexTermDescriptor_V3";
        // From the 2026 fall year on, the term descriptor comes from the WI alternate crosswalk
        // column. It is aliased back to RalvoBexTermDescriptor_V3 in the query so the row reading
        // below does not change.
        if (year >= 2026)
        {
            TermDescCol = "RalvoBexTermDescriptor_WI_alt";
        }

        // The inner joins return only terms that have both a name row and a crosswalk row, and the
        // WHERE drops terms lacking either date. Dates come back as month/day/year without leading
        // zeros (e.g. 9/2/2025). These strings go to GetDayNumber and Convert.ToDateTime.
        string query = "SELECT td.TermCode "
                    + ", tc.TermCodeDesc "
                    + ", Date_Format(td.StartDate, '%c/%e/%Y') AS StartDate "
                    + ", Date_Format(td.EndDate, '%c/%e/%Y') AS EndDate"
                    + ", tcc.RalvoBexGradingPeriodDescriptorCode "
                    + ", tcc.RalvoBexGradingPeriodDescriptorCode_WI_alt "
                    + ", tcc." + TermDescCol + " AS RalvoBexTermDescriptor_V3 "
                    + ", tcc.RalvoBexTermDescriptorName_Alt "
                    + " FROM " + yearAndBuildingNumTable + " td "
                    + " JOIN " + terms + " tc "
                    + " ON tc.TermCode = td.TermCode "
                    + " JOIN " + crosswalk_edficrs + " tcc "
                    + " ON tcc.ZENRETIXTermCode = td.TermCode "
                    + " WHERE StartDate is not null "
                    + " AND EndDate is not null "
                    + " ORDER BY td.TermCode";
        DataTable TermsForBuilding = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);

        string buildingNumber = BuildingNumber.ToString();

        // Uses the building number, not the database building number, to find the state school id
        // and name.
        int SchoolId = Common_thread_safe.GetSchoolId(buildingNumber, myConnection, yearXXYY);
        string SchoolName = GetSchoolName(myConnection, buildingNumber, yearXXYY);

        // Both references are built once and shared by every session posted for this building; the
        // school year is the spring year, e.g. 2026 for "2526".
        var SchoolIdReference = new DormeRel.Sdk.v6.Models.Resources.RalvoBexSchoolReference(SchoolId);
        var SchoolYearTypeReference = new DormeRel.Sdk.v6.Models.Resources.RalvoBexSchoolYearTypeReference(nextyear);

        // An empty term list skips the API client entirely and falls to the single error row at
        // the end.
        if (TermsForBuilding.Rows.Count > 0)
        {

            // One Sessions API client, configured by clientConfigV7, serves every term of the
            // building.
            var SessionsOperationsUsage = new DormeRel.Sdk.v6.Api.Resources.SessionsApi(clientConfigV7);

            // Declared outside the loop and cleared before each post, so a failed post reports
            // blank timing instead of the previous term's values.
            Dictionary<string, string> responseHeaders = new Dictionary<string, string>();
            string myTimer = "";
            string myRetries = "";
            string myHttpCodes = "";

            foreach (DataRow termrow in TermsForBuilding.Rows)
            {
                string termDesc = termrow["TermCodeDesc"].ToString(); //TermCodeDesc
                string termCode = termrow["TermCode"].ToString(); //TermCode
                // Holds the crosswalk column aliased in the query, so from 2026 on it carries the
                // WI alternate descriptor.
                string ralvobexTermDescriptor = termrow["RalvoBexTermDescriptor_V3"].ToString(); //RalvoBexTermDescriptor
                // Terms with no RalvoBex descriptor, and summer terms ("SU"), are never posted as
                // sessions and get no report row.
                if (ralvobexTermDescriptor != "" && ralvobexTermDescriptor != "SU")
                {
                    string RalvoBexTermDescriptorName_Alt = termrow["RalvoBexTermDescriptorName_Alt"].ToString(); //RalvoBexTermDescriptorName_Alt
                    string StartDate = termrow["StartDate"].ToString();
                    string EndDate = termrow["EndDate"].ToString();

                    // A day number of 0 is treated below as a date that is not in the school
                    // calendar.
                    int StartDay = GetDayNumber(myConnection, yearXXYY, StartDate);
                    int EndDay = GetDayNumber(myConnection, yearXXYY, EndDate);
                    // Instructional days are counted between the two day numbers for the database
                    // building; Convert.ToInt16 keeps the count within the Int16 range.
                    int InstructionalDays = Convert.ToInt16(ralvobex_zenretix.GetInstructionalDaysForTerm(yearXXYY, DbBuildingNumber, StartDay, EndDay, myConnection));


                    // Both dates must resolve to a nonzero day number; otherwise the term gets the
                    // error row in the else branch and nothing is posted.
                    if (StartDay != 0 && EndDay != 0)
                    {

                        // The empty Guid is sent as the resource id, so the server assigns or
                        // matches the record by its natural key (name, school, year). The session
                        // name comes from RalvoBexTermDescriptorName_Alt, not the local term
                        // description.
                        DormeRel.Sdk.v6.Models.Resources.RalvoBexSession newSession = new DormeRel.Sdk.v6.Models.Resources.RalvoBexSession(default(Guid).ToString(), RalvoBexTermDescriptorName_Alt, SchoolIdReference, SchoolYearTypeReference, null, Convert.ToDateTime(StartDate), Convert.ToDateTime(EndDate), null, GetDescriptorURLandValue("TermDescriptor", ralvobexTermDescriptor, DateTime.Now, ref dt_AllDescriptors, ref dt_detail), InstructionalDays, null);

                        // Grading periods are attached only for the "Public" profile; other
                        // profiles post the session as constructed, with no grading period list.
                        if (profile == "Public")
                        {
                            List<DormeRel.Sdk.v6.Models.Resources.RalvoBexSessionGradingPeriod> sessionGradingPeriods = new List<DormeRel.Sdk.v6.Models.Resources.RalvoBexSessionGradingPeriod>();

                            // Reads the grading periods in use for this term code, with their
                            // dates and both descriptor code columns.
                            DataTable GradingPeriodList = GetAllGradingPeriodsInUseForTermType(myConnection, termCode, yearAndBuildingNumTable);

                            string edfigradingdesc = "";
                            for (int i = 0; i < GradingPeriodList.Rows.Count; i++)
                            {
                                string gpStartDate = GradingPeriodList.Rows[i]["StartDate"].ToString();
                                string gpEndDate = GradingPeriodList.Rows[i]["EndDate"].ToString();

                                // Grading periods lacking either date are left out of the session.
                                if (gpStartDate != "" && gpEndDate != "")
                                {
                                    // Before 2026 the code is padded to two digits, e.g. "3"
                                    // becomes "03"; from 2026 on the WI alternate code replaces it
                                    // as stored, without padding.
                                    edfigradingdesc = GradingPeriodList.Rows[i]["RalvoBexGradingPeriodDescriptorCode"].ToString().PadLeft(2, '0'); //RalvoBexGradingPeriodDescriptorCode
                                    if (year >= 2026)
                                    {
                                        edfigradingdesc = GradingPeriodList.Rows[i]["RalvoBexGradingPeriodDescriptorCode_WI_alt"].ToString();
                                    }
                                    string gpRalvoBexTermDescriptor = GradingPeriodList.Rows[i]["RalvoBexTermDescriptor_V3"].ToString(); //RalvoBexTermDescriptor
                                    // "A" and "SU" descriptors give sequence 1. Any other
                                    // descriptor takes its second character as the sequence, e.g.
                                    // "S2" gives 2 and "Q4" gives 4. Such descriptors therefore
                                    // need at least two characters, with a digit second.
                                    int PeriodSequence = 1;
                                    if (gpRalvoBexTermDescriptor == "A" || gpRalvoBexTermDescriptor == "SU")
                                    {
                                        PeriodSequence = 1;
                                    }
                                    else
                                    {
                                        PeriodSequence = Convert.ToInt16(gpRalvoBexTermDescriptor.Substring(1, 1));
                                    }

                                    // The grading period reference combines the resolved
                                    // descriptor, the sequence, the school id and the spring year.
                                    DormeRel.Sdk.v6.Models.Resources.RalvoBexSessionGradingPeriod newSessionGradingPeriod = new DormeRel.Sdk.v6.Models.Resources.RalvoBexSessionGradingPeriod(new DormeRel.Sdk.v6.Models.Resources.RalvoBexGradingPeriodReference(GetDescriptorURLandValue("GradingPeriodDescriptor", edfigradingdesc, DateTime.Now, ref dt_AllDescriptors, ref dt_detail), PeriodSequence, SchoolId, nextyear));
                                    sessionGradingPeriods.Add(newSessionGradingPeriod);

                                }


                            }
                            // Assigned after the loop, so a term whose grading periods all lack
                            // dates gets an empty list.
                            newSession.GradingPeriods = sessionGradingPeriods;
                        }


                        // Reset per term so each report row reflects only this term's post.
                        int myCode = 0;
                        string myErrorText = "";
                        DormeRel.Sdk.Client.ApiResponse<Object> postedSession;
                        responseHeaders.Clear();

                        myTimer = "";
                        myRetries = "";
                        myHttpCodes = "";
                        try
                        {


                            // The WithHttpInfo call returns the status code and response headers,
                            // not just the body.
                            postedSession = SessionsOperationsUsage.PostSessionWithHttpInfo(newSession);
                            myCode = postedSession.StatusCode;
                            // The RalvoBex client fills these custom headers with its own timing,
                            // retry and status history. Any missing header leaves its value null.
                            responseHeaders = (Dictionary<string, string>)postedSession.Headers;
                            // The cast result is checked for null before the headers are read.
                            if (responseHeaders != null)
                            {
                                responseHeaders.TryGetValue("ElapsedMilliseconds", out myTimer);
                                responseHeaders.TryGetValue("RetriesInvoked", out myRetries);
                                responseHeaders.TryGetValue("HttpStatusCodes", out myHttpCodes);
                            }
                        }
                        catch (DormeRel.Sdk.Client.ApiException ae)
                        {
                            // The exception's code and message take the place of the status code
                            // in the report row.
                            myCode = ae.ErrorCode;
                            myErrorText = ae.Message;
                        }

                        // ERROR_STU names the school and term, so each row can be traced to the
                        // session it reports.
                        DataRow newStuRow = dt_detail.NewRow();
                        newStuRow["ERROR_STU"] = "School: " + SchoolName + " " + SchoolId + "  Term: " + termDesc;
                        // Joins code and message with a space, so a successful post shows the
                        // status code followed by a trailing space.
                        newStuRow["ERROR"] = myCode.ToString() + " " + myErrorText;
                        newStuRow["ERROR_CODE"] = Convert.ToString(myCode);
                        // Serializes the session as it was sent, including grading periods when
                        // the profile added them.
                        newStuRow["JSON_SENT"] = newSession.ToJson();
                        newStuRow["API_RunDuration"] = myTimer;
                        newStuRow["RetriesInvoked"] = myRetries;
                        newStuRow["HttpStatusCodes"] = myHttpCodes;
                        newStuRow["ZENRETIX_RunDuration"] = timer.ElapsedMilliseconds.ToString();
                        // Restarting the timer makes ZENRETIX_RunDuration the local time spent on
                        // this one term, not the running total.
                        timer.Restart();

                        // Adds the row under the Sessions_v6 resource type with action "Post".
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(newStuRow, Reporting.RalvoBexResourceTypes.Sessions_v6, "Post", ref dt_detail);

                    }
                    else
                    {
                        // This row has no ERROR_CODE or JSON_SENT, since no request was built or
                        // sent.
                        DataRow stuRow = dt_detail.NewRow();
                        stuRow["ERROR"] = "School: " + SchoolName + " " + SchoolId + "  Term: " + termDesc + " - start and/or end date does not resolve to a day number.";
                        stuRow["ZENRETIX_RunDuration"] = timer.ElapsedMilliseconds.ToString();
                        timer.Restart();
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(stuRow, Reporting.RalvoBexResourceTypes.Sessions_v6, "Post", ref dt_detail);
                    }
                }

            }
        }
        else
        {
            DataRow stuRow = dt_detail.NewRow();
            // Names the school by id only, because this branch does not use the looked-up school
            // name.
            stuRow["ERROR"] = "School: " + SchoolId + " - no term dates defined. Please select Attendance - Calendar - Term Dates to edit your term dates.";
            stuRow["ZENRETIX_RunDuration"] = timer.ElapsedMilliseconds.ToString();
            // There is no timer restart here, because this is the only row this call writes.
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(stuRow, Reporting.RalvoBexResourceTypes.Sessions_v6, "Post", ref dt_detail);

        }



    }

    /// <summary>
    /// Posts one staff-school association for each staff member linked to the database building.
    /// Each association refers to the staff member by state id (WISEid) and the school by its state
    /// school id, and uses the "Regular Education" program assignment. Every post produces a report
    /// row with the status, the sent JSON and the client's timing headers.
    /// </summary>
    public static void SendOneBuildingStaffSchoolAssociations(MySqlConnection myConnection, ref DataTable dt_AllDescriptors, int bldgNum, int dbBldgNum, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        Stopwatch timer = Stopwatch.StartNew();

        GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);

        // The school id is looked up by building number, while the staff query below filters on
        // the database building number.
        string ScheoolId = GalmeNia.Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY).ToString();
        string db_tablename_teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string db_tablename_teachers_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
        string classifications = "static_staffclassifications_ne";


        // Requires a positive TeacherNumber and a nonblank Teacher and FileFolder. The
        // classification join keeps only staff whose StaffType1 has a classification row. GROUP BY
        // TeacherNumber gives one row per staff member even when the building join matches several
        // rows.
        string query = " SELECT t.TeacherID AS StaffID, t.FileFolder AS FileFolderNumber, t.WISEid AS State_ID "
                    + ", t.LastName "
                    + ", t.Firstname "
                    + ", t.Teacher AS DisplayName "
                    + ", t.Email AS EmailAddress "
                    + ", Date_Format(t.BeginDate, '%c/%e/%Y') AS BeginDate "
                    + ", Date_Format(t.EndDate, '%c/%e/%Y') AS EndDate "
                    + ", t.Username, t.TeacherPassword, tb.StaffType1 "
                    + ", sc.StaffClassificationDescription AS StaffClassification " 
                    + " FROM " + db_tablename_teachers + " t " 
                    + " JOIN " + db_tablename_teachers_buildings + " tb " 
                    + " ON t.TeacherNumber = tb.TeacherNumber AND tb.BuildingNumber = " + dbBldgNum
                    + " JOIN " + classifications + " sc " 
                    + " ON tb.StaffType1 = sc.StaffClassificationCode WHERE t.TeacherNumber>0 " 
                    + " AND t.Teacher!=''  "
                    + " AND t.FileFolder!=''  " 
                    + " GROUP BY t.TeacherNumber; ";

        DataTable StaffList = DataAccess_thread_safe.RunSqlQuerywithDataTable(query, myConnection);

        // These hold the header values of the latest successful post and are reused by the report
        // row of each staff member.
        string RalvoBexRunDuration = "";
        string RetriesInvoked = "";
        string httpStatusCodes = "";

        // Running totals over all staff in the building: durations and retries are summed as
        // integers, and status code strings are concatenated.
        int RalvoBexTotalRunTime = 0;
        int RalvoBexTotalRetries = 0;
        string RalvoBexAllHttpCodes = "";

        var StaffSchoolAssociationsOperationsUsage = new StaffSchoolAssociationsApi(clientConfigV7);

        Dictionary<string, string> responseHeaders = new Dictionary<string, string>();

        // The school id string from above is converted back to int for the reference shared by
        // every association.
        var SchoolIdReference = new RalvoBexSchoolReference(Convert.ToInt32(ScheoolId));

        for (int i = 0; i < StaffList.Rows.Count; i++)
        {
            string tlast = StaffList.Rows[i]["LastName"].ToString();
            string tfirst = StaffList.Rows[i]["FirstName"].ToString();

            // The staff reference uses the WISEid column, aliased State_ID in the query.
            var StaffReference = new RalvoBexStaffReference(StaffList.Rows[i]["State_ID"].ToString());



            // The empty Guid is sent as the id. Every association gets the "Regular Education"
            // program assignment descriptor, resolved through dt_AllDescriptors, and the other
            // optional members are null.
            var FinalizedTeachersRow = new RalvoBexStaffSchoolAssociation(
                                    default(Guid).ToString(),
                                    GetDescriptorURLandValue("ProgramAssignmentDescriptor", "Regular Education", DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                                    null,
                                    SchoolIdReference,
                                    null,
                                    StaffReference,
                                    null,
                                    null,
                                    null,
                                    null);

            int myCode = 0;

            string myErrorText = "";

            try
            {
                var returnData = StaffSchoolAssociationsOperationsUsage.PostStaffSchoolAssociationWithHttpInfo(FinalizedTeachersRow);
                myCode = returnData.StatusCode;

                responseHeaders = (Dictionary<string, string>)returnData.Headers;

                responseHeaders.TryGetValue("ElapsedMilliseconds", out RalvoBexRunDuration);
                responseHeaders.TryGetValue("RetriesInvoked", out RetriesInvoked);
                responseHeaders.TryGetValue("HttpStatusCodes", out httpStatusCodes);

                // E.g. durations "120" and "85" over two staff give a total of 205.
                RalvoBexTotalRunTime += int.Parse(RalvoBexRunDuration);
                RalvoBexTotalRetries += int.Parse(RetriesInvoked);
                RalvoBexAllHttpCodes += httpStatusCodes; 



            }
            catch (DormeRel.Sdk.Client.ApiException ae)
            {
                myCode = ae.ErrorCode;
                myErrorText = ae.Message;
            }

            DataRow newStuRow = dt_detail.NewRow();
            newStuRow["ERROR_STU"] = "Teacher: " + tlast + ", " + tfirst + "  Building: " + bldgNum.ToString();
            newStuRow["ERROR"] = Convert.ToString(myCode) + " " + myErrorText;
            newStuRow["ERROR_CODE"] = Convert.ToString(myCode);
            newStuRow["JSON_SENT"] = FinalizedTeachersRow.ToJson();
            newStuRow["API_RunDuration"] = RalvoBexRunDuration;
            newStuRow["RetriesInvoked"] = RetriesInvoked;
            newStuRow["HttpStatusCodes"] = httpStatusCodes;
            // The timer is never restarted in this method, so this value is the time since the
            // method began and grows with each row.
            newStuRow["ZENRETIX_RunDuration"] = timer.ElapsedMilliseconds.ToString();

            // Adds the row under StaffSchoolAssociation_v6 with action "post".
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(newStuRow, Reporting.RalvoBexResourceTypes.StaffSchoolAssociation_v6, "post", ref dt_detail);
        }
    }

    /// <summary>
    /// Sends attendance events for one school day number for the students of one building. Only
    /// students whose building has the RalvoBex_Building_StudentSchoolAttendance setting enabled
    /// are listed. The day number is turned into a date through the loaded calendar. For each
    /// student, existing events for that date and school are deleted first, then
    /// SendOneStudentSchoolAttendanceEvents sends the day's events. progressmsg and progress2 are
    /// updated through ref for the caller to display.
    /// </summary>
    public static void SendOneBuildingStudentSchoolAttendanceEvents(MySqlConnection myConnection, string day_num, string dbBldgNumStr, string buildingNumber, ref DataTable dt_AllDescriptors, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, ref string progressmsg, ref int progress2)
    {
        Stopwatch timer = Stopwatch.StartNew();


        // The header keeps the caller's text and is the prefix of every progress message set
        // below.
        string progressHeader = progressmsg + ": Student School Attendance Events - ";
        progressmsg = progressHeader;

        //build students for this building...

        string db_tableNameStudents = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        string building_settings = "building_settings";



       
        // The year's static buildings table supplies the state SchoolId for each student's
        // building.
        string db_buildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);

        // The spring year, e.g. "2526" gives "2026", matching the YearAsOfSpring column of
        // building_settings.
        string yearAsOfSpring = "20" + yearXXYY.Substring(2, 2);

        string idfield = string.Empty;
        // Returns the column expression for the state's student id and fills idfield through ref;
        // idfield is inserted into the query between the buildings join and the WHERE clause.
        string statefield = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref idfield);

        int dbBldgNumValue;
        // A value that does not parse leaves 0, so the query then matches building 0.
        int.TryParse(dbBldgNumStr, out dbBldgNumValue);
        int buildingNumberValue;
        int.TryParse(buildingNumber, out buildingNumberValue);

        progressmsg = progressHeader + "Building Student List.";

        // Students are picked only when the building has RalvoBex_Building_StudentSchoolAttendance set
        // to 1 for this spring year. Grade 98 and students not included in state reporting are
        // skipped. A missing state school id becomes 0.
        string query1 = "SELECT s.StuRefNum , " + statefield + " AS StateId "
                       + ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName "
                       + ", IFNULL(sb.SchoolId, 0) AS SchoolId "
                       + " FROM " + db_tableNameStudents + " s "
                       + " JOIN " + building_settings + " bs "
                       + " ON bs.DbBuildingNumber = s.DbBuildingNumber " 
                       + " AND bs.YearAsOfSpring = " + yearAsOfSpring
                       + " AND bs.DbBuildingNumber = " + dbBldgNumValue
                       + " AND bs.SettingName = 'RalvoBex_Building_StudentSchoolAttendance' " 
                       + " AND bs.Value = 1 " 
                       + " JOIN " + db_buildings + " sb ON sb.BuildingNumber = s.BuildingNumber " + 
                       idfield + " WHERE s.IsIncludeInStateReporting = 1 " 
                       + " AND s.Grade!=98 AND s.DbBuildingNumber  = " + dbBldgNumValue
                       + " AND s.BuildingNumber = " + buildingNumberValue + " ORDER BY s.LastName, s.FirstName, s.MiddleName;";
        DataTable buildingStudents = DataAccess_thread_safe.RunSqlQuerywithDataTable(query1, myConnection);

        progressmsg = progressHeader + "Finding School Days."; 
        // The loaded days table maps day numbers to calendar dates for GetDateFromDayNumber.
        DataTable allDaysList = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);
        string test2Date = GetDateFromDayNumber(day_num, ref allDaysList);

        DateTime myDate = default(System.DateTime);
        // A day number with no parsable date gives one error row and no API calls.
        if (DateTime.TryParse(test2Date, out myDate))
        {
            for (short i = 0; i < buildingStudents.Rows.Count; i++)
            {
                progressmsg = progressHeader + "Cleaning up API data for student " + i + " of " + buildingStudents.Rows.Count;

                string studentID = buildingStudents.Rows[i]["StuRefNum"].ToString();
                string studentState = buildingStudents.Rows[i]["StateId"].ToString();

                // 0 here means the student's building had no state school id.
                int studentSchoolId = Convert.ToInt32(buildingStudents.Rows[i]["SchoolId"]);

                //check to make sure this student doesnt have an existing record for this same day. We always wipe these out first when we send.
                //this is cleanup on errors from the API, or on Day0 records (that shouldnt have been sent to RalvoBex in the first place
                DeleteAllStudentSchoolAttendanceEvents_ForOneDayStudentAndSchool(studentState, myDate, studentSchoolId, clientConfigV7, ref dt_detail);

                // Percent of students done, rounded down, e.g. the 3rd of 8 students gives
                // floor(3/8*100) = 37.
                progress2 = (int)System.Math.Floor(Convert.ToDouble(i + 1) / Convert.ToDouble(buildingStudents.Rows.Count) * 100);
                progressmsg = progressHeader;
                // progressHeader is passed by ref, so the callee can change the prefix used for
                // later students.
                SendOneStudentSchoolAttendanceEvents(myConnection, studentID, buildingNumber, studentSchoolId, yearXXYY, ref dt_AllDescriptors, clientConfigV7, ref dt_detail, ref progressHeader, ref progress2, day_num);
            }
        }
        else
        {
            DataRow stuRow = dt_detail.NewRow();
            stuRow["ERROR_STU"] = "Date is not part of school calendar: Day " + day_num;
            // The row carries only ERROR_STU and this code, with no ERROR text.
            stuRow["ERROR_CODE"] = "004";
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(stuRow, Reporting.RalvoBexResourceTypes.StudentSchoolAttendanceEvent_v6, "post", ref dt_detail);
        }

    }
    /// <summary>
    /// Posts one discipline incident, identified by incident_id, for the building's school.
    /// IsReportableDisciplineIncident decides whether it may be sent and supplies the incident date
    /// and the student involved. An empty id and a non-reportable incident each get their own
    /// report row and no post.
    /// </summary>
    public static void SendOneDisciplineIncident(MySqlConnection myConnection, string incident_id, int bldgNum, int db_bldgNum, ref DataTable dt_AllDescriptors, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        if (incident_id != "") //security to prevent single-incident posting of pre-incidents
        {
            int working_db_schoolyear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
            int intWorkingYear = Convert.ToInt32(yearXXYY.Substring(0, 2));

            string incidentDateString = "";
            string studentInvolved = "";

            //before we can send anything, we must check if this incident has any reported actions OR student involvement. If there is no 
            //ncident behaviors (we are reporting no behavior on this record), we cannot send. The other students in an incident may send on different days
            //if there are no reportable actions for their student. So, we can skip students if they have no actions

            if (IsReportableDisciplineIncident(myConnection, yearXXYY, incident_id, db_bldgNum, ref dt_detail, out incidentDateString, out studentInvolved))
            {
                // The client is created only once the incident is known to be reportable.
                var DisciplineIncidentsOperationsUsage = new DisciplineIncidentsApi(clientConfigV7);

                //get building school id
                int SchoolId = Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);

                var SchoolIdReference = new RalvoBexSchoolReference(SchoolId);

                // The empty Guid is sent as the id; the incident carries only its identifier, the
                // school reference and the date from IsReportableDisciplineIncident, and every
                // other member is null.
                var newDisciplineIncident = new RalvoBexDisciplineIncident(
                  default(Guid).ToString(),
                    incident_id,
                    SchoolIdReference,
                    null,
                    null,
                    null,
                    null,
                    Convert.ToDateTime(incidentDateString),
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null);

                int myCode = 0;
                string myErrorText = "";
                try
                {
                    // Response headers are not read here, so this row has no timing, retry or
                    // status history columns.
                    var currentDisciplineIncident = DisciplineIncidentsOperationsUsage.PostDisciplineIncidentWithHttpInfo(newDisciplineIncident);

                    myCode = currentDisciplineIncident.StatusCode;
                }
                catch (DormeRel.Sdk.Client.ApiException ae)
                {
                    myCode = ae.ErrorCode;
                    myErrorText = ae.Message;
                }

                DataRow newStuRow = dt_detail.NewRow();
                newStuRow["ERROR_STU"] = "Incident ID: " + incident_id + "  Date: " + incidentDateString;
                newStuRow["ERROR"] = myCode.ToString() + " " + myErrorText;
                newStuRow["ERROR_CODE"] = Convert.ToString(myCode);
                newStuRow["JSON_SENT"] = newDisciplineIncident.ToJson();

                // Adds the row under SendOneDisciplineIncident_v6 with action "Post".
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(newStuRow, Reporting.RalvoBexResourceTypes.SendOneDisciplineIncident_v6, "Post", ref dt_detail);


            }
            else
            {
                DataRow newStuRow = dt_detail.NewRow();
                // Includes the date and student returned by the check, which may be empty when
                // nothing was found.
                newStuRow["ERROR"] = "Incident was not a reportable incident - Incident ID: " + incident_id + "  Date: " + incidentDateString + "  Student Involved: " + studentInvolved;
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(newStuRow, Reporting.RalvoBexResourceTypes.SendOneDisciplineIncident_v6, "Post", ref dt_detail);
            }
        }
        else
        {
            DataRow newStuRow = dt_detail.NewRow();
            // Reached when incident_id is empty; nothing is queried or posted.
            newStuRow["ERROR"] = "No Incident ID specified";
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(newStuRow, Reporting.RalvoBexResourceTypes.SendOneDisciplineIncident_v6, "Post", ref dt_detail);
        }

    }


    /// <summary>
    /// The order matters: the incident must exist in RalvoBex before the student behaviour and action
    /// records that refer to it. Each step is logged after it is sent.
    /// </summary>
    public static void SendOneDisciplineIncident_andSDIAs_andDAs(MySqlConnection myConnection, string incident_id, string login_user, 
        int bldgNum, int db_bldgNum, ref DataTable dt_AllDescriptors, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // The split below uses the fall year: "2223" gives 2022, which takes the v3 association
        // path, while "2324" gives 2023, which takes the v6 behavior association path.
        int schoolYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));


        //do the incident
        SendOneDisciplineIncident(myConnection, incident_id, bldgNum, db_bldgNum, ref dt_AllDescriptors, yearXXYY, clientConfigV7, ref dt_detail);

        //log it
        RalvoBexEvents.LogRalvoBexDisciplineEvent(myConnection, "UPDATE", "DisciplineIncident", false, incident_id.Trim(), login_user, yearXXYY, dt_detail);

        //do student behaviors
        if (schoolYear < 2023)
        {
            // Before 2023 students are linked to the incident through v3 student discipline
            // incident associations.
            SendOneDisicplineIncidentStudentDisciplineIncidentAssociations_v3(myConnection, incident_id, bldgNum, db_bldgNum, ref dt_AllDescriptors, yearXXYY, clientConfigV7, ref dt_detail);
            RalvoBexEvents.LogRalvoBexDisciplineEvent(myConnection, "UPDATE", "SDIAs", false, incident_id.Trim(), login_user, yearXXYY, dt_detail);
        }
        else
        {
            // From 2023 on students are linked through v6 behavior associations instead.
            SendOneDisicplineIncidentStudentDisciplineIncidentBehaviorAssociations_v6(myConnection, incident_id, bldgNum, db_bldgNum, ref dt_AllDescriptors, yearXXYY, clientConfigV7, ref dt_detail);
            RalvoBexEvents.LogRalvoBexDisciplineEvent(myConnection, "UPDATE", "SDIBAs", false, incident_id.Trim(), login_user, yearXXYY, dt_detail);
        }
            //do student actions
        SendOneDisicplineIncidentDisciplineActions_v6(myConnection, incident_id, bldgNum, db_bldgNum, ref dt_AllDescriptors, yearXXYY, clientConfigV7, ref dt_detail);
        // Actions are sent for every year, after the student links, and each step is logged with
        // the shared dt_detail.
        RalvoBexEvents.LogRalvoBexDisciplineEvent(myConnection, "UPDATE", "StudentDisciplineActions", false, incident_id.Trim(), login_user, yearXXYY, dt_detail);


    }
    /// <summary>
    /// Runs the same sequence as SendOneDisciplineIncident_andSDIAs_andDAs through the Prescan
    /// counterparts, with the same fall-year split at 2023. It takes no login user or descriptor
    /// table and logs no events.
    /// </summary>
    public static void SendOneDisciplineIncident_andSDIAs_andDAs_Prescan(MySqlConnection myConnection, string incident_id,
        int bldgNum, int db_bldgNum, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Fall year, e.g. "2223" gives 2022, so the v3 association prescan is used.
        short schoolYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        //incident
        SendOneDisciplineIncident_Prescan(myConnection, incident_id, bldgNum, db_bldgNum, yearXXYY, clientConfigV7, ref dt_detail);

        //associations
        if (schoolYear < 2023)
        {
            SendOneDisicplineIncidentStudentDisciplineIncidentAssociations_v3_Prescan(myConnection, incident_id, bldgNum, db_bldgNum,  yearXXYY, clientConfigV7, ref dt_detail);
        }
        else
        {
            SendOneDisicplineIncidentStudentDisciplineIncidentBehaviorAssociations_Prescan(myConnection, incident_id, bldgNum, db_bldgNum, yearXXYY, clientConfigV7, ref dt_detail);
        }
        //student actions
        SendOneDisicplineIncidentDisciplineActions_Prescan(myConnection, incident_id, bldgNum, db_bldgNum, yearXXYY, clientConfigV7, ref dt_detail);
    }

    /// <summary>
    /// Runs the same checks as SendOneDisciplineIncident but does not post the incident. A
    /// reportable incident becomes a row with code "004" and action "Send", and the two other cases
    /// get the same error rows as the posting method.
    /// </summary>
    public static void SendOneDisciplineIncident_Prescan(MySqlConnection myConnection, string incident_id, int bldgNum, int db_bldgNum, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        if (incident_id != "") //security to prevent single-incident posting of pre-incidents
        {
            int working_db_schoolyear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
            int intWorkingYear = Convert.ToInt32(yearXXYY.Substring(0, 2));

            string incidentDateString = "";
            string studentInvolved = "";

            //before we can send anything, we must check if this incident has any reported actions OR student involvement. If there is no 
            //ncident behaviors (we are reporting no behavior on this record), we cannot send. The other students in an incident may send on different days
            //if there are no reportable actions for their student. So, we can skip students if they have no actions

            if (IsReportableDisciplineIncident(myConnection, yearXXYY, incident_id, db_bldgNum, ref dt_detail, out incidentDateString, out studentInvolved))
            {
                //get building school id
                Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);

                // The row records the incident id and date that a real send would post.
                DataRow newStuRow = dt_detail.NewRow();
                newStuRow["ERROR_STU"] = "Incident ID: " + incident_id + "  Date: " + incidentDateString;
                newStuRow["ERROR"] = "Discipline Incident - Incident Date: " + incidentDateString;
                newStuRow["ERROR_CODE"] = "004";

                Reporting.AddCountableRowToRalvoBexReportWithDefaults(newStuRow, Reporting.RalvoBexResourceTypes.SendOneDisciplineIncident_v6, "Send", ref dt_detail);
            }
            else
            {
                DataRow newStuRow = dt_detail.NewRow();
                newStuRow["ERROR"] = "Incident was not a reportable incident - Incident ID: " + incident_id + "  Date: " + incidentDateString + "  Student Involved: " + studentInvolved;
                // Uses action "Send", as do the other rows of this method, where the posting
                // method uses "Post".
                Reporting.AddCountableRowToRalvoBexReportWithDefaults(newStuRow, Reporting.RalvoBexResourceTypes.SendOneDisciplineIncident_v6, "Send", ref dt_detail);
            }
        }
        else
        {
            DataRow newStuRow = dt_detail.NewRow();
            // Reached when incident_id is empty, as in the posting method.
            newStuRow["ERROR"] = "No Incident ID specified";
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(newStuRow, Reporting.RalvoBexResourceTypes.SendOneDisciplineIncident_v6, "Send", ref dt_detail);
        }



    }


}
