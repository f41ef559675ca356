/*
 * Reads from and writes to an MN API through SDK clients, and logs every call as a row appended to
 * the shared dt_detail table, which each method receives by ref and extends through
 * AddCountableRowToRalvoBexReportWithDefaults. QueryPrograms pages through programs and returns
 * them. RequestNewWISEid posts one identity. The SendAll* methods read the year's building table
 * from MySQL and hand each building to a matching per-building sender. SendAllParents builds
 * parent records from a MySQL join and posts them one at a time. Progress reaches the caller
 * through the ref progressmsg and progress2 arguments, and a timestamp is stored once a send pass
 * has work.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;

using ZENRETIXShared;
using BririVio;
using SolviVex;
using ZENRETIXDealer;
using ZENRETIXProjectSupport;
using TelmeLioLoader;
using GalmeNia;
using static IxteZa.Reporting;
using static ZENRETIX.RalvoBexDescriptors;

using DalmeVia;

using DormeRel.Sdk.Models.Resources.WiCalendar;

using RalvoBex.MN.Sdk;
using RalvoBex.MN.Sdk.Client;
using RalvoBex.MN.Sdk.Apis.Mnprofile;
using RalvoBex.MN.Sdk.Models.Resources;
using RalvoBex.MN.Sdk.Models.Exceptions;
using RalvoBex.MN.Sdk.Models.Resources.MnStudentAcademicPrograms;
using RalvoBex.MN.Sdk.Models.Resources.WiStudentPrograms;
using RalvoBex.MN.Sdk.Models.Resources.WiSiteConfiguration;
using RalvoBex.MN.Sdk.Models.Resources.WiSchoolEducationOrganizations;
using RalvoBex.MN.Sdk.Models.Resources.MnStudentTransportation;
using RalvoBex.MN.Sdk.Models.Exceptions;
using RalvoBex.MN.Sdk.Models.Resources.WiStaffEducationOrganizationResult;
using RalvoBex.MN.Sdk.Apis.Identity;
using RalvoBex.MN.Sdk.Models.Identity;
using System.Diagnostics;
using Configuration = RalvoBex.MN.Sdk.Client.Configuration;



public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
    /// <summary>
    /// Fetches programs page by page, passing the current offset and apiLimit with the optional
    /// filters, until offset reaches totalCount. One detail row is added per page and a summary row
    /// at the end. totalCount comes from the Total-Count header. Without that header it is set one
    /// past what has been gathered, so another page is always requested. Example: a first page of
    /// 100 gives totalCount 101 and offset 100. An empty second page then trips the guard below,
    /// whose exception ends the loop and leaves its message on that last row.
    /// </summary>
    public static List<RalvoBexProgram> QueryPrograms(Configuration clientConfigV7, ref DataTable dt_detail, string programTypeDescriptor = null, string programName = null, int? educationOrganizationId = null, string id = null)
    {
        Stopwatch sw = Stopwatch.StartNew();
        ProgramsApi apiCalls = new ProgramsApi(clientConfigV7);
        // Stays -1 when the very first request fails before any response is read, so that value
        // marks "no response" in ERROR_CODE.
        int status = -1;
        int offset = 0;
        string count = "";
        int totalCount = 0;
        Dictionary<string, string> h = new Dictionary<string, string>();
        List<RalvoBexProgram> records = new List<RalvoBexProgram>();
        string elapsedms = "";
        string retry = "";string httpStatus = "";
        int totalElapsedms = 0;
        int totalRetry = 0;

        do
        {
            DataRow dr_detail = dt_detail.NewRow();
            try
            {
                var result = apiCalls.GetProgramsWithHttpInfo(offset, apiLimit, null, null, requestTotalCount, programTypeDescriptor, programName, educationOrganizationId, id);
                status = result.StatusCode;
                var headers = (Dictionary<string, string>)result.Headers;
                // The fallback count is one more than the records held after this page, which
                // keeps the loop going until a page comes back empty.
                totalCount = headers.TryGetValue("Total-Count", out count) ? Int32.Parse(count) : (records.Count + result.Data.Count + 1);
                // These timing and retry headers are strings. Any value that is missing or not a
                // number makes the Int32.Parse calls below throw, and the catch ends paging.
                headers?.TryGetValue("ElapsedMilliseconds", out elapsedms);
                headers?.TryGetValue("RetriesInvoked", out retry);
                headers?.TryGetValue("HttpStatusCodes", out httpStatus);
                totalElapsedms += Int32.Parse(elapsedms);
                totalRetry += Int32.Parse(retry);
                records.AddRange(result.Data);
                // The next request starts after every record received so far, so the page size
                // returned by the server drives the offset rather than apiLimit.
                offset = records.Count;
                // If the server claims more records but returns none, offset would not advance and
                // the loop would repeat forever. Throwing sends control to the catch, which ends
                // it.
                if(offset<totalCount && result.Data.Count == 0)
                {
                    throw new Exception("Total Count Header cannot be trusted.");
                }
            }
            catch (Exception ex)
            {
                dr_detail["ERROR"] = ex.Message;
                // Setting offset to totalCount makes the while condition false, so any failure
                // stops paging with no retry. On a first-page failure both are 0.
                offset = totalCount;
            }
            finally
            {
                // Runs on success and failure alike, so each page row carries the last status
                // seen, or -1.
                dr_detail["ERROR_CODE"] = status.ToString();

            }
            // Only filters that were supplied appear. With programName "X" and nothing else, the
            // text is "QueryPrograms: for programName: X".
            dr_detail["ERROR_STU"] = "QueryPrograms:" +
                (string.IsNullOrEmpty(programTypeDescriptor) ? "" : " for programTypeDescriptor: " + programTypeDescriptor) +
                (string.IsNullOrEmpty(programName) ? "" : " for programName: " + programName) +
                (!educationOrganizationId.HasValue ? "" : " for educationOrganizationId: " + educationOrganizationId.ToString()) +
                (string.IsNullOrEmpty(id) ? "" : " for id: " + id);
            dr_detail["API_RunDuration"] = elapsedms;
            dr_detail["RetriesInvoked"] = retry;
            dr_detail["HttpStatusCodes"] = httpStatus;
            // The stopwatch is restarted after each row, so this is the local time spent on this
            // page alone, not a running total.
            dr_detail["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
            sw.Restart();
            AddCountableRowToRalvoBexReportWithDefaults(dr_detail, RalvoBexResourceTypes.Programs, "Get", ref dt_detail, "QueryPrograms");
        } while (offset < totalCount);

        // do summary row
        addSummaryLineToDetail("Total " + programTypeDescriptor + " Programs Found :" + records.Count.ToString(),
              ref dt_detail, RalvoBexResourceTypes.Programs, "004", true, totalElapsedms.ToString(), totalRetry.ToString(), "", sw.ElapsedMilliseconds.ToString());

        // After an error the list holds only the pages read before it; callers get partial data
        // with the error recorded in dt_detail.
        return records;
    }
    /// <summary>
    /// Asks the identity service to create an identity and returns the response body as a string.
    /// It returns null without any call when birthdate, first name, last name or gender is blank,
    /// and also when the API raises ApiException. Only ApiException is caught, so a birthdate
    /// Convert.ToDateTime cannot parse throws out of the method.
    /// </summary>
    public static string RequestNewWISEid(MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY, Configuration clientConfigV7, string lastname, string firstname, string middlename, string suffix, string birthdate, string gender, string birthCity, string birthCountry, ref DataTable dt_detail)
    {
        if (birthdate.Trim().Length == 0 || firstname.Trim().Length == 0 || lastname.Trim().Length == 0 || gender.Trim().Length == 0)
            return null;

        IdentitiesApi identitiesApi = new IdentitiesApi(clientConfigV7);
        var newIdentity = new IdentityCreateRequest(
            null,
            null,
            Convert.ToDateTime(birthdate),
            new RalvoBex.MN.Sdk.Models.Identity.Location(birthCity, birthCountry, null, null),
            null,
            firstname,
            suffix,
            lastname,
            middlename,
            (gender.Trim() == "M") ? "M" : "F"
        );

        // Call the API
        string error_code=""; string error_message=""; string jsonToSend = null;
        try
        {
            var result = identitiesApi.IdentitiesCreateWithHttpInfo(newIdentity);
            error_code = result.StatusCode.ToString();
            jsonToSend = result.Data;
        }
        catch (ApiException e)
        {
            error_code = e.ErrorCode.ToString();
            error_message = e.Message;
        }

        DataRow dr_detail = dt_detail.NewRow();
        dr_detail["ERROR_STU"] = "Student: " + lastname + ", " + firstname;
        // On success error_message is empty, so ERROR holds just the status code and a trailing
        // space.
        dr_detail["ERROR"] = error_code.ToString() + " " + error_message;
        dr_detail["ERROR_CODE"] = error_code.ToString();
        // JSON_SENT is filled only when a response body came back; after an ApiException the
        // column keeps its default.
        if (jsonToSend != null)
            dr_detail["JSON_SENT"] = jsonToSend.ToString();
        AddCountableRowToRalvoBexReportWithDefaults(dr_detail, RalvoBexResourceTypes.StudentIdentity, "Get", ref dt_detail, "RequestNewWISEid");

        return jsonToSend;
    }
    /// <summary>
    /// The true argument makes any call to this method a compile-time error; the body does nothing.
    /// </summary>
    [Obsolete("Not Used in MN YET", true)]
    public static void SendAllCalendarDates(MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        return;
    }

    /// <summary>
    /// Works in two passes over the year's buildings. The first deletes calendars for every
    /// building's SchoolId. Only then does the second send each building's calendars. Because of
    /// this order, no delete call for a SchoolId comes after a send for that same SchoolId.
    /// Buildings with no SchoolId are handled as school 0. The timestamp is written only when at
    /// least one building exists.
    /// </summary>
    public static void SendAllCalendars(MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail, ref string progressmsg, ref int progress2)
    {
        // The caller's message on entry is kept as a prefix, so each building's status replaces
        // the last one instead of piling up.
        string dateOnAllCalendars = progressmsg;
        // Builds the four-digit start year from the first two characters of yearXXYY: "2324" gives
        // 2023.
        short year = Int16.Parse("20" + yearXXYY.Substring(0, 2));
        string tblBuildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        // IFNULL makes dbBldgNum fall back to BuildingNumber when no separate database building
        // number is stored.
        DataTable dt_buildings = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS dbBldgNum , IFNULL(b.SchoolId, 0) AS SchoolId " +
                                                                                    " FROM " + tblBuildings + " b ", myConnection);
        int i_cobuildings = dt_buildings.Rows.Count;
        if (i_cobuildings > 0)
        {
            for (int i = 0; i < i_cobuildings; i++)
            {
                int i_bldgbdrole = Convert.ToInt16(dt_buildings.Rows[i]["dbBldgNum"]);
                int i_bldgstdrole = Convert.ToInt16(dt_buildings.Rows[i]["BuildingNumber"]);
                int schoolId = Convert.ToInt32(dt_buildings.Rows[i]["SchoolId"]);
                DeleteOneBuildingCalendars(clientConfigV7, ref dt_detail, schoolId);
            }
            for (int i = 0; i < i_cobuildings; i++)
            {
                int i_bldgbdrole = Convert.ToInt16(dt_buildings.Rows[i]["dbBldgNum"]);
                int i_bldgstdrole = Convert.ToInt16(dt_buildings.Rows[i]["BuildingNumber"]);
                int schoolId = Convert.ToInt32(dt_buildings.Rows[i]["SchoolId"]);
                // Per-building status. The called method receives progressmsg by ref and may
                // overwrite it.
                progressmsg = dateOnAllCalendars + " - SendAllCalendars: Working on Building " + i_bldgstdrole.ToString();
                SendOneBuildingCalendars(myConnection, i_bldgstdrole, i_bldgbdrole, schoolId, yearXXYY, clientConfigV7, ref dt_detail, ref progressmsg, ref progress2);
            }
            UpdateTimeStamp(year, "lbl_RalvoBex_send_calendar_timestamp", myConnection);
        }

    }

    /// <summary>
    /// Sends class periods for every building of the year. Before sending, it logs one row with
    /// code "001" giving the building count, even when that count is zero.
    /// </summary>
    public static void SendAllClassPeriods(MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        string tblBuildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        DataTable dt_buildings = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS dbBldgNum " +
                " FROM " + tblBuildings + " b;", myConnection);
        int i_cobuildings = dt_buildings.Rows.Count;

        DataRow dr_detail = dt_detail.NewRow();
        dr_detail["ERROR_CODE"] = "001";
        dr_detail["ERROR"] = "SendAllClassPeriods found " + i_cobuildings.ToString() + " buildings to send";
        AddCountableRowToRalvoBexReportWithDefaults(dr_detail, RalvoBexResourceTypes.ClassPeriod, "Send", ref dt_detail, "SendAllClassPeriods");

        if (i_cobuildings > 0)
        {
            for (int i = 0; i < i_cobuildings; i++)
            {
                // dbBldgNum is the stored database building number, or BuildingNumber when none is
                // set. Both are passed so the per-building method can use either.
                int i_bldgbdrole = Convert.ToInt16(dt_buildings.Rows[i]["dbBldgNum"]);
                int i_bldgstdrole = Convert.ToInt16(dt_buildings.Rows[i]["BuildingNumber"]);
                SendOneBuildingClassPeriods(myConnection, i_bldgstdrole, i_bldgbdrole, yearXXYY, clientConfigV7, ref dt_detail);
            }
        }
    }
    /// <summary>
    /// Calling this is a compile-time error because of the true argument to Obsolete.
    /// </summary>
    [Obsolete("Not Used in MN Yet", true)]
    public static void SendAllCohorts(MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY, string login_user, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        return;
    }

    /// <summary>
    /// Sends course-to-course associations one building at a time. It logs nothing itself, and it
    /// does nothing when the building table is empty.
    /// </summary>
    public static void SendAllCourseCourseAssociations(MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        string tblBuildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        DataTable dt_buildings = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS dbBldgNum " +
                                                                                " FROM " + tblBuildings + " b;", myConnection);
        int i_cobuildings = dt_buildings.Rows.Count;
        if (i_cobuildings > 0)
        {
            for (int i = 0; i < i_cobuildings; i++)
            {
                int i_bldgbdrole = Convert.ToInt16(dt_buildings.Rows[i]["dbBldgNum"]);
                int i_bldgstdrole = Convert.ToInt16(dt_buildings.Rows[i]["BuildingNumber"]);
                SendOneBuildingCourseCourseAssociations(myConnection, i_bldgstdrole, i_bldgbdrole, yearXXYY, clientConfigV7, ref dt_detail);
            }
        }      
    }

    /// <summary>
    /// Sends course offerings for each building while reporting which building is in progress.
    /// progress2 is reset to 0 so the per-building method starts its percentage from scratch. The
    /// offerings timestamp is set only when buildings exist.
    /// </summary>
    public static void SendAllCourseOfferings(MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail, ref string progressmsg, ref int progress2)
    {
        Stopwatch sw = Stopwatch.StartNew();

        progress2 = 0;
        string msg = progressmsg;
        progressmsg = msg + " - Sending Courses: Gathering Buildings";
        string tblBuildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        DataTable dt_buildings = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS dbBldgNum " +
                                                                                " FROM " + tblBuildings + " b;", myConnection);
        int i_cobuildings = dt_buildings.Rows.Count;

        if (i_cobuildings > 0)
        {
            for (int i = 0; i < i_cobuildings; i++)
            {
                int i_bldgbdrole = Convert.ToInt16(dt_buildings.Rows[i]["dbBldgNum"]);
                int i_bldgstdrole = Convert.ToInt16(dt_buildings.Rows[i]["BuildingNumber"]);
                progressmsg = msg + " - SendAllCourseOfferings: Working on Building " + i_bldgstdrole.ToString();
                SendOneBuildingCourseOfferings(myConnection, i_bldgstdrole, i_bldgbdrole, yearXXYY, clientConfigV7, ref dt_detail, ref progressmsg, ref progress2);
            }
            // The year is derived from yearXXYY in the same way as in the other methods: "2324"
            // gives 2023.
            SetTimeStamp(Int16.Parse("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_send_course_offerings_timestamp", myConnection);
        }
    }

    /// <summary>
    /// Sends courses for each building of the year. No timestamp is written and no row is logged
    /// here.
    /// </summary>
    public static void SendAllCourses(MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        string tblBuildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        DataTable dt_buildings = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS dbBldgNum " +
                                                                                " FROM " + tblBuildings + " b;", myConnection);
        int i_cobuildings = dt_buildings.Rows.Count;

        if (i_cobuildings > 0)
        {
            for (int i = 0; i < i_cobuildings; i++)
            {
                int i_bldgbdrole = Convert.ToInt16(dt_buildings.Rows[i]["dbBldgNum"]);
                int i_bldgstdrole = Convert.ToInt16(dt_buildings.Rows[i]["BuildingNumber"]);
                SendOneBuildingCourses(myConnection, i_bldgstdrole, i_bldgbdrole, yearXXYY, clientConfigV7, ref dt_detail);
            }
        }

    }
        
    /// <summary>
    /// Sends grading periods for each building of the year. It works like SendAllCourses and has no
    /// progress or timestamp handling.
    /// </summary>
    public static void SendAllGradingPeriods(MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        string tblBuildings = SqlTableDefinitions_Thread_Safe.GetAYearTablename("static_buildings", yearXXYY);
        DataTable dt_buildings = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT b.BuildingNumber, IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS dbBldgNum " +
                                                                        " FROM " + tblBuildings + " b;", myConnection);
        int i_cobuildings = dt_buildings.Rows.Count;

        if (i_cobuildings > 0)
        {
            for (int i = 0; i < i_cobuildings; i++)
            {
                int i_bldgbdrole = Convert.ToInt16(dt_buildings.Rows[i]["dbBldgNum"]);
                int i_bldgstdrole = Convert.ToInt16(dt_buildings.Rows[i]["BuildingNumber"]);
                SendOneBuildingGradingPeriods(myConnection, i_bldgstdrole, i_bldgbdrole, yearXXYY, clientConfigV7, ref dt_detail);
            }
        }
    }

    /// <summary>
    /// Empty and marked obsolete with true, so any call to it fails at compile time.
    /// </summary>
    [Obsolete("Not Used in MN Yet",true)]
    public static void SendAllLocations(MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
    }

    /// <summary>
    /// Overload for callers that track no progress. It loads the descriptor cache itself and passes
    /// throwaway progress variables to the full version, with no state-ID filter.
    /// </summary>
    public static void SendAllParents(MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Not threadinig
        string crap = null;
        int one = 0;
        DataTable dt_AllDescriptors = LoadDescriptorsCache(yearXXYY, myConnection);
        SendAllParents(myConnection, ref dt_AllDescriptors, yearXXYY, clientConfigV7, ref dt_detail, ref crap, ref one);
    }

    /// <summary>
    /// Reads up to two registering persons per early-education row for the year, builds a parent
    /// record for each person with both names present, and posts the records one by one. Each post
    /// produces a detail row. The parents timestamp is updated only when the query returned rows.
    /// progress2 runs 0 to 100 once while building and again while sending. It ends at 100 with a
    /// "Done." message even when nothing was found.
    /// </summary>
    public static void SendAllParents(MySql.Data.MySqlClient.MySqlConnection myConnection, ref DataTable dt_AllDescriptors, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail, ref string progressmsg, ref int progress2, string selected_stateIds_filter = null)
    {
        Stopwatch sw = Stopwatch.StartNew();
        short year = Int16.Parse("20" + yearXXYY.Substring(0, 2));
        string tblStudents      = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        string tbl_allparents   = "earlyeducation_mn";
        string tbl_ecrpeb       = "static_educationbackground_sif";
        short intyear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        // Get state ID column name
        string studentstateids = string.Empty;
        // The text returned here is appended right after the student join condition, so it has to
        // be valid SQL continuing that ON clause, or empty.
        Utilities.getStateIDColumn(statePostalAbreviation, ref studentstateids);
        // The filter is appended after the WHERE condition, so it must be empty or begin with a
        // connective such as AND.
        if (selected_stateIds_filter == null)
            selected_stateIds_filter = string.Empty;
        
        string msg = progressmsg;
        progressmsg = msg + " - Fetching Parents.";

        // The LEA id is the prefix of every localized person id built below.
        int leaid = Common_thread_safe.GetLeaId(myConnection, yearXXYY);

        // Dates come back as mm/dd/yyyy text. Income and household size default to 0. The LEFT
        // JOINs keep persons whose background code has no descriptor, and such a descriptor reads
        // as an empty string below. Only students flagged for state reporting, in the matching
        // Year, are included.
        DataTable dt_allparents = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT ees.AutoSequenceID " +
                    ", ees.RegisteringPerson1_LastName" +
                    ", ees.RegisteringPerson1_FirstName" +
                    ", Date_Format(ees.RegisteringPerson1_DateOfBirth, '%m/%d/%Y') AS RegisteringPerson1_DateOfBirth " +
                    ", ees.RegisteringPerson1_EducationBackground" +
                    ", ecrpeb1.Descriptor as RegisteringPerson1_EducationBackgroundDescriptor" +
                    ", IFNULL(ees.RegisteringPerson1_HouseholdIncome, 0) AS RegisteringPerson1_HouseholdIncome " +
                    ", IFNULL(ees.RegisteringPerson1_NumPeopleInHousehold, 0) AS RegisteringPerson1_NumPeopleInHousehold " +
                    ", ees.RegisteringPerson1_ReceiveInterpretAssist" +
                    ", ees.RegisteringPerson1_ClassroomVolunteerDescriptor" +
                    ", ees.RegisteringPerson2_LastName" +
                    ", ees.RegisteringPerson2_FirstName" +
                    ", Date_Format(ees.RegisteringPerson2_DateOfBirth, '%m/%d/%Y') AS RegisteringPerson2_DateOfBirth " +
                    ", ees.RegisteringPerson2_EducationBackground" +
                    ", ecrpeb2.Descriptor as RegisteringPerson2_EducationBackgroundDescriptor" +
                    ", IFNULL(ees.RegisteringPerson2_HouseholdIncome, 0) AS RegisteringPerson2_HouseholdIncome " +
                    ", IFNULL(ees.RegisteringPerson2_NumPeopleInHousehold, 0) AS RegisteringPerson2_NumPeopleInHousehold " +
                    ", ees.RegisteringPerson2_ReceiveInterpretAssist" +
                    ", ees.RegisteringPerson2_ClassroomVolunteerDescriptor" +
                    " FROM " + tbl_allparents + " ees " +
                    " JOIN " + tblStudents + " s ON s.StuRefNum = ees.StuRefNum " + studentstateids +
                    " LEFT JOIN " + tbl_ecrpeb + " ecrpeb1 " +
                    " ON ees.RegisteringPerson1_EducationBackground = ecrpeb1.BackgroundCode " +
                    " LEFT JOIN " + tbl_ecrpeb + " ecrpeb2 " +
                    " ON ees.RegisteringPerson2_EducationBackground = ecrpeb2.BackgroundCode " +
                    " WHERE s.IsIncludeInStateReporting != 0 " + selected_stateIds_filter +
                    " AND ees.Year = " + intyear.ToString() + ";", myConnection);
        if (dt_allparents.Rows.Count > 0)
        {
            // Build List
            progressmsg = msg + " - Found " + dt_allparents.Rows.Count.ToString() + " records. Building Records to Send.";
            progress2 = 0;
            List<RalvoBexParent> records = new List<RalvoBexParent>();
            for (int i = 0; i < dt_allparents.Rows.Count; i++)
            {
                // A percentage of source rows processed. With 4 rows, the first row gives
                // floor(1/4*100) = 25.
                progress2 = (int)Math.Floor(Convert.ToDouble(i + 1) / Convert.ToDouble(dt_allparents.Rows.Count) * 100);
                string lastname = dt_allparents.Rows[i]["RegisteringPerson1_LastName"].ToString().Trim();
                string firstname = dt_allparents.Rows[i]["RegisteringPerson1_FirstName"].ToString().Trim();
                string studentidseq = dt_allparents.Rows[i]["AutoSequenceID"].ToString();
                // Person 1 gets suffix "1" and person 2 suffix "2" appended to the sequence id.
                // LEA 1234 with AutoSequenceID 56 gives "1234-561" and "1234-562".
                string localizedspid1 = leaid.ToString() + "-" + studentidseq + "1";
                // Each person is added independently, so a row can yield zero, one or two parents.
                if (lastname != "" && firstname != "")
                {
                    RalvoBexParent thisrecord = new RalvoBexParent(
                        id: new Guid().ToString(),
                        localizedPersonId: localizedspid1,
                        firstName: firstname,
                        lastSurname: lastname,
                        ext: null
                    );
                    // MN Extension includes
                    MnParentExtension mnparent = new MnParentExtension();
                    string thisBD = dt_allparents.Rows[i]["RegisteringPerson1_DateOfBirth"].ToString().Trim();
                    string thisVol = dt_allparents.Rows[i]["RegisteringPerson1_ClassroomVolunteerDescriptor"].ToString().Trim();
                    string thisEd = dt_allparents.Rows[i]["RegisteringPerson1_EducationBackgroundDescriptor"].ToString().Trim();
                    string thisHHI = dt_allparents.Rows[i]["RegisteringPerson1_HouseholdIncome"].ToString();
                    // Blank and "9999" background descriptors are left off the record; any other
                    // value is appended to the descriptor URI.
                    if (thisEd != "" && thisEd != "9999")
                        thisrecord.HighestCompletedLevelOfEducationDescriptor = "uri://education.mn.gov/LevelOfEducationDescriptor#" + thisEd;
                    // A value that fails to convert leaves HouseholdIncome unset instead of
                    // failing the record. A null from the database already arrives as 0 through
                    // IFNULL.
                    try
                    {
                        double d_hhi = Convert.ToDouble(thisHHI);
                        mnparent.HouseholdIncome = d_hhi;
                    }
                    catch
                    {
                    }
                    try
                    {
                        int i_hhs = Convert.ToInt32(dt_allparents.Rows[i]["RegisteringPerson1_NumPeopleInHousehold"]);
                        mnparent.HouseholdSize = i_hhs;
                    }
                    catch
                    {
                    }
                    bool ria = Convert.ToBoolean(dt_allparents.Rows[i]["RegisteringPerson1_ReceiveInterpretAssist"]);
                    mnparent.ReceivingInterpreterAssistance = ria;
                    // The date text arrives in mm/dd/yyyy form. DateTime.Parse reads it with the
                    // current culture, and a parse failure leaves BirthDate unset.
                    if (thisBD != "")
                    {
                        try
                        {
                            mnparent.BirthDate = DateTime.Parse(thisBD);
                        }
                        catch
                        {
                        }
                    }
                    // Blank, "00" and "NotParticipating" values send no volunteer descriptor.
                    if (thisVol != "" && thisVol != "00" && thisVol != "NotParticipating")
                        mnparent.ClassroomVolunteerDescriptor = "uri://education.mn.gov/ClassroomVolunteerDescriptor#" + thisVol;
                    // The MN extension is attached only after all of its fields are set, replacing
                    // the null ext given to the constructor.
                    thisrecord.Ext = new ParentExtensions {
                                        MN = mnparent
                                        };
                    records.Add(thisrecord);
                }
                // Person 2 follows the same rules as person 1 and reads the RegisteringPerson2
                // columns.
                string lastname2 = dt_allparents.Rows[i]["RegisteringPerson2_LastName"].ToString().Trim();
                string firstname2 = dt_allparents.Rows[i]["RegisteringPerson2_FirstName"].ToString().Trim();
                string localizedspid2 = leaid.ToString() + "-" + studentidseq + "2";
                if (lastname2 != "" && firstname2 != "")
                {
                    RalvoBexParent thisParent2 = new RalvoBexParent(
                        id: new Guid().ToString(),
                        localizedPersonId: localizedspid2,
                        firstName: firstname2,
                        lastSurname: lastname2,
                        ext: null
                    );
                    // MN Extension includes
                    MnParentExtension mnparent = new MnParentExtension();
                    string thisBD = dt_allparents.Rows[i]["RegisteringPerson2_DateOfBirth"].ToString().Trim();
                    string thisVol = dt_allparents.Rows[i]["RegisteringPerson2_ClassroomVolunteerDescriptor"].ToString().Trim();
                    string thisEd = dt_allparents.Rows[i]["RegisteringPerson2_EducationBackgroundDescriptor"].ToString().Trim();
                    string thisHHI = dt_allparents.Rows[i]["RegisteringPerson2_HouseholdIncome"].ToString();
                    if (thisEd != "" && thisEd != "9999")
                        thisParent2.HighestCompletedLevelOfEducationDescriptor = "uri://education.mn.gov/LevelOfEducationDescriptor#" + thisEd;
                    try
                    {
                        double d_hhi = Convert.ToDouble(thisHHI);
                        mnparent.HouseholdIncome = d_hhi;
                    }
                    catch
                    {
                    }
                    try
                    {
                        int i_hhs = Convert.ToInt32(dt_allparents.Rows[i]["RegisteringPerson2_NumPeopleInHousehold"]);
                        mnparent.HouseholdSize = i_hhs;
                    }
                    catch
                    {
                    }
                    bool ria = Convert.ToBoolean(dt_allparents.Rows[i]["RegisteringPerson2_ReceiveInterpretAssist"]);
                    mnparent.ReceivingInterpreterAssistance = ria;
                    if (thisBD != "")
                    {
                        try
                        {
                            mnparent.BirthDate = DateTime.Parse(thisBD);
                        }
                        catch
                        {
                        }
                    }
                    if (thisVol != "" && thisVol != "00" && thisVol != "NotParticipating")
                        mnparent.ClassroomVolunteerDescriptor = "uri://education.mn.gov/ClassroomVolunteerDescriptor#" + thisVol;
                    thisParent2.Ext = new ParentExtensions {
                                        MN = mnparent
                                        };
                    records.Add(thisParent2);
                }
            }
            
            progressmsg = msg + " - Found " + dt_allparents.Rows.Count.ToString() + " records. Building Records to Send.";
            // Resets the percentage for the sending phase.
            progress2 = 0;
            var apiCalls = new ParentsApi(clientConfigV7);
            Dictionary<string, string> h = new Dictionary<string, string>();
            string elapsedms = "";
            string retry=""; string httpStatus = "";
            int i_records = 0;
            // Posts each parent separately. A failure affects only that record's row and does not
            // stop the loop.
            foreach (var thisParent in records)
            {
                progress2 = (int)Math.Floor(Convert.ToDouble(i_records + 1) / Convert.ToDouble(records.Count) * 100);
                int status = 0;
                string error = "";
                h.Clear();
                // Cleared for each record, so a failed post does not report the previous record's
                // timing, retries or status codes.
                elapsedms=""; retry=""; httpStatus="";
                try
                {
                    var result = apiCalls.PostparentWithHttpInfo(thisParent);
                    status = result.StatusCode;
                    h = (Dictionary<string, string>)result.Headers;
                    h?.TryGetValue("ElapsedMilliseconds", out elapsedms);
                    h?.TryGetValue("RetriesInvoked", out retry);
                    h?.TryGetValue("HttpStatusCodes", out httpStatus);
                }
                catch (ApiException e)
                {
                    status = e.ErrorCode;
                    error = e.Message;
                }
                DataRow dr_detail = dt_detail.NewRow();
                dr_detail["ERROR_STU"] = "Parent: " + thisParent.LastSurname + ", " + thisParent.FirstName;
                dr_detail["ERROR"] = status.ToString() + " " + error;
                dr_detail["ERROR_CODE"] = status.ToString();
                // The serialized record is logged whether the post succeeded or failed.
                dr_detail["JSON_SENT"] = thisParent.ToJson();
                dr_detail["API_RunDuration"] = elapsedms;
                dr_detail["RetriesInvoked"] = retry;
                dr_detail["HttpStatusCodes"] = httpStatus;
                // For the first parent this time also covers the query and record building, since
                // the stopwatch has run since the method started.
                dr_detail["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                sw.Restart();
                AddCountableRowToRalvoBexReportWithDefaults(dr_detail, RalvoBexResourceTypes.Parent, "Send", ref dt_detail, "SendAllParents");
                i_records++;
            }
            
            // Update TimeStamp
            UpdateTimeStamp(year, "lbl_RalvoBex_send_parents_timestamp", myConnection);
        }
        // Reached whether or not any rows were found, so callers always see a finished state.
        progressmsg = msg + " - Done.";
        progress2 = 100;
    }

}
