/*
 * Posts staff education-organization assignment associations for one building to the API and
 * writes a report row into dt_detail for every post and every teacher or building that cannot be
 * sent. The method loads the year's school days and takes the begin date from the first day row
 * and a fixed end-date string. It then queries the teachers linked to the building, with up to
 * five staff type codes and their classification titles. For each non-empty type it points one
 * shared edOrg reference at either the district id or the building id, builds and posts the
 * association, and records the status, response headers, sent JSON and timing. When calendar data
 * is missing, the method writes a single building-level row and posts nothing.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using MySql.Data.MySqlClient;
using NorlaNix = MelbeLix.Sdk;
using GalmeNia;
using SolviVex;
using Ionic.Zip;
using HtmlAgilityPack;
using PrireTia;
using Common = PrireTia.Common;
using Newtonsoft.Json;
using System.Diagnostics;
using RestSharp;
using ZENRETIXRalvoBexAPI;
using System.Web.UI;
using MelbeLix.Sdk.Api.Resources;
using System.Net.Http;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Models.Resources;
using Configuration = MelbeLix.Sdk.Client.Configuration;

public partial class ralvobex_ne: ralvobex_zenretix
{
    /// <summary>
    /// Sends one association per non-empty StaffType column for each teacher joined to dbBldgNum,
    /// and adds a report row for each post and for each teacher or building that is skipped.
    /// bldgNum is used to look up the school id and in messages, while dbBldgNum filters the
    /// teacher-building join and finds the last school day. Only ApiException from the posts is
    /// caught; a failing query, parse or cast leaves the method.
    /// </summary>
    public static void SendOneBuildingStaffEdOrgAssignmentAssociations(MySqlConnection myConnection, int bldgNum, int dbBldgNum, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Timer for the ZENRETIX_RunDuration column. It is restarted after each report row, so
        // every row holds only the milliseconds since the row before it, not a running total.
        var watch_overall = System.Diagnostics.Stopwatch.StartNew();

        // Day table for the school year. Row 0's DayDate becomes the begin date of every
        // association, so at least one row is needed; with none, only the "Day 1 is not defined"
        // row at the end is written.
        DataTable dt_Days = Common_thread_safe.LoadDays(yearXXYY, myConnection);
        // Takes the last two characters of the four-character year code, prefixes "20" and
        // subtracts one, so "2425" gives "25", then "2025", then 2025, and finally 2024. A
        // yearXXYY shorter than four characters throws at Substring, and non-digit characters
        // throw at Convert.ToInt16.
        int yearFromYearXXYY = Convert.ToInt16("20" + yearXXYY.Substring(2, 2)) - 1;
        string year = yearFromYearXXYY.ToString();

        // Reporting level schoolId (i.e. the school the student(s) report to).
        // Generally, the same as the building Id, but will be an itinerate school for itinerate students.
        // Generally, an itinerate school for local programs serving itinerate students (but, may not be).
        int schoolId = Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);  

        // edOrg Id will be the buildingId
        int edOrgIdBuilding = schoolId;

        // District-Level Admins Reporting Level should be the district edOrg id
        int edOrgIdLEA = Common_thread_safe.GetLeaId(myConnection, yearXXYY);

        // Only one reference object is built, and every post in the method reuses it. Its
        // EducationOrganizationId is overwritten before each post, so each association's JSON
        // shows the right id only because the post and ToJson run before the next staff type
        // reassigns it.
        MelbeLix.Sdk.Models.Resources.RalvoBexEducationOrganizationReference edOrg = new MelbeLix.Sdk.Models.Resources.RalvoBexEducationOrganizationReference(schoolId, (MelbeLix.Sdk.Models.Resources.Link)null);

        // Both year-specific table names are built from the same yearXXYY, so teacher rows and
        // their building links come from the same school year.
        string teacher_basic_information_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        string teacher_buildings_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
        // This table name has no year suffix, so the code-to-description mapping for positions is
        // the same for every year.
        string classifications_table = "static_staffclassifications_ne";

        // With no calendar days, nothing is queried or posted, and one building-level error row is
        // written in the final else.
        if (dt_Days.Rows.Count > 0)
        {           
            // set end of year day number as last day in the calendar
            string endDayNumber = QuaneNia.Calendar.GetLastSchoolDayOfYearDayNumberForBuilding(myConnection, dbBldgNum, yearXXYY);
            // Turns the building's last-school-day number into a date string by looking it up in
            // dt_Days; the string's length is checked next.
            string endDateFromDB = GetDateFromDayNumber(endDayNumber, ref dt_Days);

            // A date written as a two-digit month, two-digit day and four-digit year has ten
            // characters. A shorter result sends the method to the end-of-year error row for the
            // building.
            if (endDateFromDB.Length >= 10)
            {
                // The looked-up date only decides whether this branch runs. The end date that is
                // actually sent is "09/01/20" plus the last two characters of yearXXYY, so "2425"
                // yields "09/01/2025" for every association in the run.
                endDateFromDB = "09/01/20" + yearXXYY.Substring(2, 2);

                // After the assignment above, endDateFromDB is never empty, so this test depends
                // on endDayNumber. An empty day number leads to the same end-of-year message as
                // the length check.
                if (endDayNumber != "" && endDateFromDB != "")
                {
                    // Row 0 is treated as day one, so the begin date depends on the order in which
                    // LoadDays returns the days. An empty DayDate sends every teacher to the "No
                    // Begin Date" branch.
                    string dayDateForDayNumberOne = dt_Days.Rows[0]["DayDate"].ToString();

                    // Returns one row per TeacherNumber (GROUP BY) for teachers linked to this
                    // building with a number above zero, a non-empty name and a non-empty file
                    // folder. The inner JOIN drops teachers with no row for dbBldgNum. The five
                    // LEFT JOINs keep a teacher even when a StaffType code has no classification;
                    // that title comes back null, and ToString later turns it into an empty
                    // string.
                    DataTable dt_staff = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                        " SELECT t.TeacherID AS StaffID, " +
                        " t.FileFolder AS FileFolderNumber, " +
                        " t.LastName, " +
                        " t.Firstname, " +
                        " t.Teacher AS DisplayName, " +
                        " t.Email AS EmailAddress, " +
                        " t.Username,  " +
                        " t.TeacherPassword, " +

                        " tb.StaffType1 , " +
                        " tb.StaffType2 , " +
                        " tb.StaffType3 , " +
                        " tb.StaffType4 , " +
                        " tb.StaffType5 , " +

                        " sc1.StaffClassificationDescription AS Position1Title , " +
                        " sc2.StaffClassificationDescription AS Position2Title , " +
                        " sc3.StaffClassificationDescription AS Position3Title , " +
                        " sc4.StaffClassificationDescription AS Position4Title , " +
                        " sc5.StaffClassificationDescription AS Position5Title " +

                        " FROM " + teacher_basic_information_table + " t " +
                        " JOIN " + teacher_buildings_table + " tb " +
                        " ON t.TeacherNumber = tb.TeacherNumber AND tb.BuildingNumber = " + dbBldgNum.ToString() + " " +

                        " LEFT JOIN " + classifications_table + " sc1 " +
                        " ON tb.StaffType1 = sc1.StaffClassificationCode " +
                        " LEFT JOIN " + classifications_table + " sc2 " +
                        " ON tb.StaffType2 = sc2.StaffClassificationCode " +
                        " LEFT JOIN " + classifications_table + " sc3 " +
                        " ON tb.StaffType3 = sc3.StaffClassificationCode " +
                        " LEFT JOIN " + classifications_table + " sc4 " +
                        " ON tb.StaffType4 = sc4.StaffClassificationCode " +
                        " LEFT JOIN " + classifications_table + " sc5 " +
                        " ON tb.StaffType5 = sc5.StaffClassificationCode " +
                        " WHERE " +
                        " t.TeacherNumber > 0 AND t.Teacher != '' " +
                        " AND t.FileFolder != '' " +
                        " GROUP BY t.TeacherNumber; ",
                        myConnection);

                    // One API client for the whole building, built from the caller's configuration
                    // and shared by every post below.
                    var staffEdOrgAssignmentAssociationApi = new StaffEducationOrganizationAssignmentAssociationsApi(clientConfigV7);

                    // Declared outside the loop and reset before each post. After a successful
                    // call, this variable refers to the header dictionary of that response.
                    Dictionary<string, string> headers = new Dictionary<string, string>();
                    // These three hold header values copied into each report row. TryGetValue sets
                    // a variable to null when its header is missing, and the catch leaves all
                    // three at the empty strings assigned before the call.
                    string httpElapsedMs = "";
                    string httpRetriesInvoked = "";
                    string httpStatusCodes = "";

                    // Each teacher row produces between zero and five posts and at least one
                    // report row: one per posted type, or one explanatory row when nothing is
                    // posted.
                    for (int i = 0; i < dt_staff.Rows.Count; i++)
                    {
                        string displayName = dt_staff.Rows[i]["DisplayName"].ToString();
                        string lastName = dt_staff.Rows[i]["LastName"].ToString();
                        // DataRow column lookup falls back to a case-insensitive match, so
                        // "FirstName" finds the query's t.Firstname column.
                        string firstName = dt_staff.Rows[i]["FirstName"].ToString();
                        string staffId = dt_staff.Rows[i]["StaffID"].ToString();
                        // The staff reference below identifies the staff member by this file
                        // folder number, not by the teacher id.
                        string fileFolderNumber = dt_staff.Rows[i]["FileFolderNumber"].ToString();

                        // Reset for each teacher. It holds the district or building id chosen for
                        // the most recent posted type and is used only in the report text.
                        string clientIdLevel = "";

                        // dayDateForDayNumberOne is the same for every teacher. Either every
                        // teacher takes this branch, or every teacher gets the "No Begin Date"
                        // row.
                        if (dayDateForDayNumberOne != "")  
                        {
                            // Built once per teacher and shared by all of that teacher's posts,
                            // with the file folder number as the staff identifier.
                            MelbeLix.Sdk.Models.Resources.RalvoBexStaffReference staffReference = new MelbeLix.Sdk.Models.Resources.RalvoBexStaffReference(fileFolderNumber, (MelbeLix.Sdk.Models.Resources.Link)null);

                            // A NULL StaffType comes back from ToString as an empty string, so the
                            // empty-string tests below also cover NULL columns.
                            string staffType1 = dt_staff.Rows[i]["StaffType1"].ToString();
                            string staffType2 = dt_staff.Rows[i]["StaffType2"].ToString();
                            string staffType3 = dt_staff.Rows[i]["StaffType3"].ToString();
                            string staffType4 = dt_staff.Rows[i]["StaffType4"].ToString();
                            string staffType5 = dt_staff.Rows[i]["StaffType5"].ToString();

                            // A teacher with all five types empty gets one row with code "000" and
                            // no post. Otherwise the `!= ""` tests inside decide which of the five
                            // types are sent, in order from 1 to 5.
                            if (!String.IsNullOrEmpty(staffType1) || !String.IsNullOrEmpty(staffType2) || !String.IsNullOrEmpty(staffType3) || !String.IsNullOrEmpty(staffType4) || !String.IsNullOrEmpty(staffType5))
                            {

                                //
                                // If staff has a position1 (staff type 1) that should be proper for District-Level Employment
                                // then place the staffClassification on the LEA/DISTRICT edOrg assignment rather than on the School (building) edOrg assignment
                                //


                                // AP1040 - (staffType1) - POSTS TO CHOOSE FROM - Position1Title
                                if (staffType1 != "")
                                {
                                    // AP1040 - (staffType1) - POSTS TO CHOOSE FROM - IF a District-Level OR ADMINISTRATIVE POSITION, then place edOrg edOrgIdLEA
                                    if (IsDistrictLevelStaff(staffType1) == true)
                                    {
                                        // IsDistrictLevelStaff decides for each type separately,
                                        // so one teacher can have a type 1 post on the district
                                        // and a type 2 post on the building.
                                        edOrg.EducationOrganizationId = edOrgIdLEA;
                                        // Kept in step with the chosen id so the report's
                                        // "School/LEA" text names the organization actually
                                        // posted.
                                        clientIdLevel = edOrgIdLEA.ToString();
                                    }
                                    else
                                    {
                                        // Types that are not district-level go to schoolId, which
                                        // can be an itinerate school rather than the building
                                        // itself, as noted where schoolId is loaded.
                                        edOrg.EducationOrganizationId = edOrgIdBuilding;
                                        clientIdLevel = edOrgIdBuilding.ToString();
                                    }

                                    // Comes from the sc1 LEFT JOIN. It is empty when the code has
                                    // no match in the classifications table, and it is still
                                    // posted as the position title.
                                    string position1Title = dt_staff.Rows[i]["Position1Title"].ToString();

                                    MelbeLix.Sdk.Models.Resources.RalvoBexStaffEducationOrganizationAssignmentAssociation staffEdOrgAssignmentAssociation 
                                        = new MelbeLix.Sdk.Models.Resources.RalvoBexStaffEducationOrganizationAssignmentAssociation(
                                        Guid.Empty.ToString(),
                                        DateTime.Parse(dayDateForDayNumberOne), // BeginDate
                                        "uri://education.ne.gov/StaffClassificationDescriptor#" + staffType1, //StaffClassificationDescriptor
                                        (MelbeLix.Sdk.Models.Resources.RalvoBexCredentialReference)null,
                                        edOrg, // EdOrg
                                        (MelbeLix.Sdk.Models.Resources.RalvoBexStaffEducationOrganizationEmploymentAssociationReference)null,
                                        staffReference, // Staff
                                        (DateTime?)null,
                                        (double?)null,
                                        (int?)null,
                                        position1Title, //PositionTitle
                                        (string)null,
                                        (DateTime?)null);

                                    // endDateFromDB was set to a fixed string before the loop, so
                                    // every association gets the same EndDate.
                                    if (endDateFromDB != "")
                                    {
                                        // Parsed with the current culture: "09/01/2025" reads as 1
                                        // September under a month-first culture and as 9 January
                                        // under a day-first one.
                                        staffEdOrgAssignmentAssociation.EndDate = DateTime.Parse(endDateFromDB);
                                    }

                                    // Set either from the response or from ApiException.ErrorCode
                                    // before the report row is written. Any other exception leaves
                                    // the method before the row is built.
                                    int httpStatusCode = 0;
                                    string httpErrorMessage = "";

                                    // Cleared before each post so that a failed call cannot show
                                    // the elapsed time, retries or status list of an earlier
                                    // successful call.
                                    headers.Clear();
                                    httpElapsedMs = "";
                                    httpRetriesInvoked = "";
                                    httpStatusCodes = "";

                                    try
                                    {
                                        // Any ApiException from this call is caught below and
                                        // becomes the row's status and message. Other exceptions
                                        // propagate out of the method.
                                        var response = staffEdOrgAssignmentAssociationApi.PostStaffEducationOrganizationAssignmentAssociationWithHttpInfo(staffEdOrgAssignmentAssociation);

                                        httpStatusCode = response.StatusCode;
                                        // An explicit cast: a header collection of another type
                                        // would throw InvalidCastException here. That happens
                                        // inside the try, but the catch handles only ApiException.
                                        headers = (Dictionary<string, string>)response.Headers;
                                        // With null headers, the three header fields keep the
                                        // empty strings set before the call.
                                        if (headers != null)
                                        {
                                            // Header names are matched as written. An absent
                                            // header leaves its variable null rather than the
                                            // empty string it was reset to.
                                            headers.TryGetValue("ElapsedMilliseconds", out httpElapsedMs);
                                            headers.TryGetValue("RetriesInvoked", out httpRetriesInvoked);
                                            headers.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                                        }
                                    }
                                    catch (ApiException ex)
                                    {
                                        // On failure, the row records the exception's code and
                                        // message, and the header fields keep their reset empty
                                        // values.
                                        httpStatusCode = ex.ErrorCode;
                                        httpErrorMessage = ex.Message;
                                    }

                                    // A row is written for every post, successful or not. ERROR
                                    // holds the status followed by a space and the message, so a
                                    // status of 201 with no message gives "201 ".
                                    DataRow dr_staffEdOrgAssignmentAssociation_Error_Report = dt_detail.NewRow();
                                    // Label format: "Teacher: <last>, <first>  School/LEA: <chosen
                                    // id> Position: <title>", with two spaces before "School/LEA".
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["ERROR_STU"] = "Teacher: " + lastName + ", " + firstName + "  School/LEA: " + clientIdLevel + " Position: " + position1Title;
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["ERROR"] = httpStatusCode.ToString() + " " + httpErrorMessage;
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["ERROR_CODE"] = httpStatusCode.ToString();
                                    // Serialised right after the post, while the shared edOrg
                                    // still holds the id used for this type.
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["JSON_SENT"] = staffEdOrgAssignmentAssociation.ToJson();

                                    // API_RunDuration comes from the response header, not from
                                    // local timing. The local figure goes in ZENRETIX_RunDuration.
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["API_RunDuration"] = httpElapsedMs;
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["RetriesInvoked"] = httpRetriesInvoked;
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["HttpStatusCodes"] = httpStatusCodes;

                                    dr_staffEdOrgAssignmentAssociation_Error_Report["ZENRETIX_RunDuration"] = watch_overall.ElapsedMilliseconds.ToString();
                                    watch_overall.Restart();

                                    // log debug
                                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_staffEdOrgAssignmentAssociation_Error_Report, 
                                        IxteZa.Reporting.RalvoBexResourceTypes.api_staffEducationOrganizationAssignmentAssociations, 
                                        "post", 
                                        ref dt_detail);

                                }

                                // AP1040 - (staffType2) - POSTS TO CHOOSE FROM
                                if (staffType2 != "")
                                {
                                    // AP1040 - (staffType2) - POSTS TO CHOOSE FROM - IF a District-Level OR ADMINISTRATIVE POSITION, then place edOrg edOrgIdLEA
                                    if (IsDistrictLevelStaff(staffType2) == true)
                                    {
                                        // Until this assignment, edOrg still holds the id chosen
                                        // for type 1. Reassigning it here keeps a type 2 post from
                                        // going to the previous organization.
                                        edOrg.EducationOrganizationId = edOrgIdLEA;
                                        clientIdLevel = edOrgIdLEA.ToString();
                                    }
                                    else
                                    {
                                        // Same building-level fallback as type 1. The type 2 post
                                        // reuses the teacher's staffReference.
                                        edOrg.EducationOrganizationId = edOrgIdBuilding;
                                        clientIdLevel = edOrgIdBuilding.ToString();
                                    }

                                    // Comes from the sc2 join, with the same empty-title behaviour
                                    // as type 1.
                                    string position2Title = dt_staff.Rows[i]["Position2Title"].ToString();

                                    // Same shape as the type 1 association except for the
                                    // StaffType2 code and the title. A change to one of the five
                                    // blocks has to be repeated in the others to keep the posts
                                    // consistent.
                                    MelbeLix.Sdk.Models.Resources.RalvoBexStaffEducationOrganizationAssignmentAssociation staffEdOrgAssignmentAssociation
                                        = new MelbeLix.Sdk.Models.Resources.RalvoBexStaffEducationOrganizationAssignmentAssociation(
                                        Guid.Empty.ToString(),
                                        DateTime.Parse(dayDateForDayNumberOne), // BeginDate
                                        "uri://education.ne.gov/StaffClassificationDescriptor#" + staffType2, //StaffClassificationDescriptor
                                        (MelbeLix.Sdk.Models.Resources.RalvoBexCredentialReference)null,
                                        edOrg,
                                        (MelbeLix.Sdk.Models.Resources.RalvoBexStaffEducationOrganizationEmploymentAssociationReference)null,
                                        staffReference,
                                        (DateTime?)null,
                                        (double?)null,
                                        (int?)null,
                                        position2Title, //PositionTitle
                                        (string)null,
                                        (DateTime?)null);

                                    // Gives the same fixed EndDate as every other association in
                                    // the run.
                                    if (endDateFromDB != "")
                                    {
                                        staffEdOrgAssignmentAssociation.EndDate = DateTime.Parse(endDateFromDB);
                                    }

                                    int httpStatusCode = 0;
                                    string httpErrorMessage = "";

                                    // Reset again for this post. Without it, a failed type 2 post
                                    // would report the headers of the type 1 call.
                                    headers.Clear();
                                    httpElapsedMs = "";
                                    httpRetriesInvoked = "";
                                    httpStatusCodes = "";

                                    try
                                    {
                                        // Separate HTTP call for type 2, so a failure on type 1
                                        // does not stop this one from being sent.
                                        var response = staffEdOrgAssignmentAssociationApi.PostStaffEducationOrganizationAssignmentAssociationWithHttpInfo(staffEdOrgAssignmentAssociation);

                                        httpStatusCode = response.StatusCode;
                                        // Replaces the header reference left over from any earlier
                                        // post.
                                        headers = (Dictionary<string, string>)response.Headers;
                                        if (headers != null)
                                        {
                                            headers.TryGetValue("ElapsedMilliseconds", out httpElapsedMs);
                                            headers.TryGetValue("RetriesInvoked", out httpRetriesInvoked);
                                            headers.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                                        }
                                    }
                                    catch (ApiException ex)
                                    {
                                        // Status and message of this type's failure only, since
                                        // both are fresh locals in this block.
                                        httpStatusCode = ex.ErrorCode;
                                        httpErrorMessage = ex.Message;
                                    }

                                    // One row per type, so a teacher with three types has three
                                    // rows, each with its own status.
                                    DataRow dr_staffEdOrgAssignmentAssociation_Error_Report = dt_detail.NewRow();
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["ERROR_STU"] = "Teacher: " + lastName + ", " + firstName + "  School/LEA: " + clientIdLevel + " Position: " + position2Title;
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["ERROR"] = httpStatusCode.ToString() + " " + httpErrorMessage;
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["ERROR_CODE"] = httpStatusCode.ToString();
                                    // Captured before type 3 can reassign edOrg.
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["JSON_SENT"] = staffEdOrgAssignmentAssociation.ToJson();

                                    dr_staffEdOrgAssignmentAssociation_Error_Report["API_RunDuration"] = httpElapsedMs;
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["RetriesInvoked"] = httpRetriesInvoked;
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["HttpStatusCodes"] = httpStatusCodes;

                                    // Measures only the time since the type 1 row, or since the
                                    // previous teacher's last row.
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["ZENRETIX_RunDuration"] = watch_overall.ElapsedMilliseconds.ToString();
                                    watch_overall.Restart();

                                    // log debug
                                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_staffEdOrgAssignmentAssociation_Error_Report, 
                                        IxteZa.Reporting.RalvoBexResourceTypes.api_staffEducationOrganizationAssignmentAssociations, 
                                        "post", 
                                        ref dt_detail);
                                }


                                // AP1040 - (staffType3) - POSTS TO CHOOSE FROM
                                if (staffType3 != "")
                                {
                                    // AP1040 - (staffType3) - POSTS TO CHOOSE FROM - IF a District-Level OR ADMINISTRATIVE POSITION, then place edOrg edOrgIdLEA
                                    if (IsDistrictLevelStaff(staffType3) == true)
                                    {
                                        // The district-or-building choice for type 3 is
                                        // independent of types 1 and 2.
                                        edOrg.EducationOrganizationId = edOrgIdLEA;
                                        clientIdLevel = edOrgIdLEA.ToString();
                                    }
                                    else
                                    {
                                        // Sets the building id explicitly, because edOrg may still
                                        // hold the district id from an earlier type.
                                        edOrg.EducationOrganizationId = edOrgIdBuilding;
                                        clientIdLevel = edOrgIdBuilding.ToString();
                                    }

                                    // Comes from the sc3 join; an unmatched code gives an empty
                                    // title.
                                    string position3Title = dt_staff.Rows[i]["Position3Title"].ToString();

                                    // Built with the same begin date and staff reference as the
                                    // teacher's other posts.
                                    MelbeLix.Sdk.Models.Resources.RalvoBexStaffEducationOrganizationAssignmentAssociation staffEdOrgAssignmentAssociation
                                        = new MelbeLix.Sdk.Models.Resources.RalvoBexStaffEducationOrganizationAssignmentAssociation(
                                        Guid.Empty.ToString(),
                                        DateTime.Parse(dayDateForDayNumberOne), // BeginDate
                                        "uri://education.ne.gov/StaffClassificationDescriptor#" + staffType3, //StaffClassificationDescriptor
                                        (MelbeLix.Sdk.Models.Resources.RalvoBexCredentialReference)null,
                                        edOrg,
                                        (MelbeLix.Sdk.Models.Resources.RalvoBexStaffEducationOrganizationEmploymentAssociationReference)null,
                                        staffReference,
                                        (DateTime?)null,
                                        (double?)null,
                                        (int?)null,
                                        position3Title, //PositionTitle
                                        (string)null,
                                        (DateTime?)null);

                                    // Same parse of the fixed end-date string; an unreadable value
                                    // would throw here, outside the try.
                                    if (endDateFromDB != "")
                                    {
                                        staffEdOrgAssignmentAssociation.EndDate = DateTime.Parse(endDateFromDB);
                                    }

                                    int httpStatusCode = 0;
                                    string httpErrorMessage = "";

                                    // Reset so this row shows only the type 3 call's header
                                    // values.
                                    headers.Clear();
                                    httpElapsedMs = "";
                                    httpRetriesInvoked = "";
                                    httpStatusCodes = "";

                                    try
                                    {
                                        // Third possible post for the teacher, sent through the
                                        // same shared client.
                                        var response = staffEdOrgAssignmentAssociationApi.PostStaffEducationOrganizationAssignmentAssociationWithHttpInfo(staffEdOrgAssignmentAssociation);

                                        httpStatusCode = response.StatusCode;
                                        headers = (Dictionary<string, string>)response.Headers;
                                        if (headers != null)
                                        {
                                            headers.TryGetValue("ElapsedMilliseconds", out httpElapsedMs);
                                            headers.TryGetValue("RetriesInvoked", out httpRetriesInvoked);
                                            headers.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                                        }
                                    }
                                    catch (ApiException ex)
                                    {
                                        // ErrorCode from the exception goes into both ERROR and
                                        // ERROR_CODE.
                                        httpStatusCode = ex.ErrorCode;
                                        httpErrorMessage = ex.Message;
                                    }

                                    // The label shows the id chosen for type 3, which may differ
                                    // from the ids in the same teacher's earlier rows.
                                    DataRow dr_staffEdOrgAssignmentAssociation_Error_Report = dt_detail.NewRow();
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["ERROR_STU"] = "Teacher: " + lastName + ", " + firstName + "  School/LEA: " + clientIdLevel + " Position: " + position3Title;
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["ERROR"] = httpStatusCode.ToString() + " " + httpErrorMessage;
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["ERROR_CODE"] = httpStatusCode.ToString();
                                    // The JSON shows the edOrg id of this post, because type 4 has
                                    // not run yet.
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["JSON_SENT"] = staffEdOrgAssignmentAssociation.ToJson();

                                    dr_staffEdOrgAssignmentAssociation_Error_Report["API_RunDuration"] = httpElapsedMs;
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["RetriesInvoked"] = httpRetriesInvoked;
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["HttpStatusCodes"] = httpStatusCodes;

                                    // Restarted so the next row's figure starts from here.
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["ZENRETIX_RunDuration"] = watch_overall.ElapsedMilliseconds.ToString();
                                    watch_overall.Restart();

                                    // log debug
                                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_staffEdOrgAssignmentAssociation_Error_Report, 
                                        IxteZa.Reporting.RalvoBexResourceTypes.api_staffEducationOrganizationAssignmentAssociations, 
                                        "post", 
                                        ref dt_detail);
                                }




                                // AP1040 - (staffType4) - POSTS TO CHOOSE FROM
                                if (staffType4 != "")
                                {
                                    // AP1040 - (staffType4) - POSTS TO CHOOSE FROM - IF a District-Level OR ADMINISTRATIVE POSITION, then place edOrg edOrgIdLEA
                                    if (IsDistrictLevelStaff(staffType4) == true)
                                    {
                                        // Type 4 follows the same rule: district id when
                                        // IsDistrictLevelStaff is true, otherwise the reporting
                                        // school id.
                                        edOrg.EducationOrganizationId = edOrgIdLEA;
                                        clientIdLevel = edOrgIdLEA.ToString();
                                    }
                                    else
                                    {
                                        // Explicit reset to the building id, for the same reason
                                        // as in the earlier types.
                                        edOrg.EducationOrganizationId = edOrgIdBuilding;
                                        clientIdLevel = edOrgIdBuilding.ToString();
                                    }

                                    // Comes from the sc4 join; an unmatched code gives an empty
                                    // title.
                                    string position4Title = dt_staff.Rows[i]["Position4Title"].ToString();

                                    // The descriptor carries the raw StaffType4 code after the
                                    // fixed prefix.
                                    MelbeLix.Sdk.Models.Resources.RalvoBexStaffEducationOrganizationAssignmentAssociation staffEdOrgAssignmentAssociation
                                        = new MelbeLix.Sdk.Models.Resources.RalvoBexStaffEducationOrganizationAssignmentAssociation(
                                        Guid.Empty.ToString(),
                                        DateTime.Parse(dayDateForDayNumberOne), // BeginDate
                                        "uri://education.ne.gov/StaffClassificationDescriptor#" + staffType4, //StaffClassificationDescriptor
                                        (MelbeLix.Sdk.Models.Resources.RalvoBexCredentialReference)null,
                                        edOrg,
                                        (MelbeLix.Sdk.Models.Resources.RalvoBexStaffEducationOrganizationEmploymentAssociationReference)null,
                                        staffReference,
                                        (DateTime?)null,
                                        (double?)null,
                                        (int?)null,
                                        position4Title, //PositionTitle
                                        (string)null,
                                        (DateTime?)null);

                                    // Same fixed EndDate.
                                    if (endDateFromDB != "")
                                    {
                                        staffEdOrgAssignmentAssociation.EndDate = DateTime.Parse(endDateFromDB);
                                    }

                                    int httpStatusCode = 0;
                                    string httpErrorMessage = "";

                                    // Reset before the fourth possible post.
                                    headers.Clear();
                                    httpElapsedMs = "";
                                    httpRetriesInvoked = "";
                                    httpStatusCodes = "";

                                    try
                                    {
                                        // Independent call; the outcomes of earlier types do not
                                        // affect whether it is sent.
                                        var response = staffEdOrgAssignmentAssociationApi.PostStaffEducationOrganizationAssignmentAssociationWithHttpInfo(staffEdOrgAssignmentAssociation);

                                        httpStatusCode = response.StatusCode;
                                        headers = (Dictionary<string, string>)response.Headers;
                                        if (headers != null)
                                        {
                                            headers.TryGetValue("ElapsedMilliseconds", out httpElapsedMs);
                                            headers.TryGetValue("RetriesInvoked", out httpRetriesInvoked);
                                            headers.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                                        }
                                    }
                                    catch (ApiException ex)
                                    {
                                        // Failure details for type 4 only.
                                        httpStatusCode = ex.ErrorCode;
                                        httpErrorMessage = ex.Message;
                                    }

                                    // Its own report row for type 4.
                                    DataRow dr_staffEdOrgAssignmentAssociation_Error_Report = dt_detail.NewRow();
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["ERROR_STU"] = "Teacher: " + lastName + ", " + firstName + "  School/LEA: " + clientIdLevel + " Position: " + position4Title;
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["ERROR"] = httpStatusCode.ToString() + " " + httpErrorMessage;
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["ERROR_CODE"] = httpStatusCode.ToString();
                                    // Serialised while edOrg still holds the type 4 id.
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["JSON_SENT"] = staffEdOrgAssignmentAssociation.ToJson();

                                    dr_staffEdOrgAssignmentAssociation_Error_Report["API_RunDuration"] = httpElapsedMs;
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["RetriesInvoked"] = httpRetriesInvoked;
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["HttpStatusCodes"] = httpStatusCodes;

                                    // Elapsed time since the previous report row.
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["ZENRETIX_RunDuration"] = watch_overall.ElapsedMilliseconds.ToString();
                                    watch_overall.Restart();

                                    // log debug
                                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_staffEdOrgAssignmentAssociation_Error_Report, 
                                        IxteZa.Reporting.RalvoBexResourceTypes.api_staffEducationOrganizationAssignmentAssociations, 
                                        "post", 
                                        ref dt_detail);
                                }




                                // AP1040 - (staffType5) - POSTS TO CHOOSE FROM
                                if (staffType5 != "")
                                {
                                    // AP1040 - (staffType5) - POSTS TO CHOOSE FROM - IF a District-Level OR ADMINISTRATIVE POSITION, then place edOrg edOrgIdLEA
                                    if (IsDistrictLevelStaff(staffType5) == true)
                                    {
                                        // The last of the five types, checked and placed the same
                                        // way.
                                        edOrg.EducationOrganizationId = edOrgIdLEA;
                                        clientIdLevel = edOrgIdLEA.ToString();
                                    }
                                    else
                                    {
                                        // Building id for a type 5 that is not district-level.
                                        edOrg.EducationOrganizationId = edOrgIdBuilding;
                                        clientIdLevel = edOrgIdBuilding.ToString();
                                    }

                                    // Comes from the sc5 join; an unmatched code gives an empty
                                    // title.
                                    string position5Title = dt_staff.Rows[i]["Position5Title"].ToString();

                                    // Final association for the teacher, sharing staffReference
                                    // and edOrg with the earlier types.
                                    MelbeLix.Sdk.Models.Resources.RalvoBexStaffEducationOrganizationAssignmentAssociation staffEdOrgAssignmentAssociation
                                        = new MelbeLix.Sdk.Models.Resources.RalvoBexStaffEducationOrganizationAssignmentAssociation(
                                        Guid.Empty.ToString(),
                                        DateTime.Parse(dayDateForDayNumberOne), // BeginDate
                                        "uri://education.ne.gov/StaffClassificationDescriptor#" + staffType5, //StaffClassificationDescriptor
                                        (MelbeLix.Sdk.Models.Resources.RalvoBexCredentialReference)null,
                                        edOrg,
                                        (MelbeLix.Sdk.Models.Resources.RalvoBexStaffEducationOrganizationEmploymentAssociationReference)null,
                                        staffReference,
                                        (DateTime?)null,
                                        (double?)null,
                                        (int?)null,
                                        position5Title, //PositionTitle
                                        (string)null,
                                        (DateTime?)null);

                                    // Same fixed EndDate.
                                    if (endDateFromDB != "")
                                    {
                                        staffEdOrgAssignmentAssociation.EndDate = DateTime.Parse(endDateFromDB);
                                    }

                                    int httpStatusCode = 0;
                                    string httpErrorMessage = "";

                                    // Reset before the fifth possible post.
                                    headers.Clear();
                                    httpElapsedMs = "";
                                    httpRetriesInvoked = "";
                                    httpStatusCodes = "";

                                    try
                                    {
                                        // Fifth and last possible call for this teacher row.
                                        var response = staffEdOrgAssignmentAssociationApi.PostStaffEducationOrganizationAssignmentAssociationWithHttpInfo(staffEdOrgAssignmentAssociation);

                                        httpStatusCode = response.StatusCode;
                                        headers = (Dictionary<string, string>)response.Headers;
                                        if (headers != null)
                                        {
                                            headers.TryGetValue("ElapsedMilliseconds", out httpElapsedMs);
                                            headers.TryGetValue("RetriesInvoked", out httpRetriesInvoked);
                                            headers.TryGetValue("HttpStatusCodes", out httpStatusCodes);
                                        }
                                    }
                                    catch (ApiException ex)
                                    {
                                        // Failure details for type 5 only.
                                        httpStatusCode = ex.ErrorCode;
                                        httpErrorMessage = ex.Message;
                                    }

                                    // Its own report row for type 5.
                                    DataRow dr_staffEdOrgAssignmentAssociation_Error_Report = dt_detail.NewRow();
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["ERROR_STU"] = "Teacher: " + lastName + ", " + firstName + "  School/LEA: " + clientIdLevel + " Position: " + position5Title;
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["ERROR"] = httpStatusCode.ToString() + " " + httpErrorMessage;
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["ERROR_CODE"] = httpStatusCode.ToString();
                                    // Last serialisation of edOrg for this teacher; the next
                                    // teacher's first type reassigns it.
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["JSON_SENT"] = staffEdOrgAssignmentAssociation.ToJson();

                                    dr_staffEdOrgAssignmentAssociation_Error_Report["API_RunDuration"] = httpElapsedMs;
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["RetriesInvoked"] = httpRetriesInvoked;
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["HttpStatusCodes"] = httpStatusCodes;

                                    // Elapsed time since the previous report row.
                                    dr_staffEdOrgAssignmentAssociation_Error_Report["ZENRETIX_RunDuration"] = watch_overall.ElapsedMilliseconds.ToString();
                                    watch_overall.Restart();

                                    // log debug
                                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_staffEdOrgAssignmentAssociation_Error_Report, 
                                        IxteZa.Reporting.RalvoBexResourceTypes.api_staffEducationOrganizationAssignmentAssociations, 
                                        "post", 
                                        ref dt_detail);
                                }




                            }
                            else
                            {
                                // Reached only when all five StaffType columns are empty or NULL.
                                // No HTTP call is made, so the JSON, header and API duration
                                // columns are left unset.
                                DataRow dr_staffEdOrgAssignmentAssociation_Error_Report = dt_detail.NewRow();
                                dr_staffEdOrgAssignmentAssociation_Error_Report["ERROR_STU"] = "Teacher: " + lastName + ", " + firstName;
                                dr_staffEdOrgAssignmentAssociation_Error_Report["ERROR"] = "No reportable Staff Classifications have been set on Attendance > Staff > Teachers for this teacher.";
                                // "000" marks a row written without any HTTP call, as opposed to a
                                // real status code.
                                dr_staffEdOrgAssignmentAssociation_Error_Report["ERROR_CODE"] = "000";
                                dr_staffEdOrgAssignmentAssociation_Error_Report["ZENRETIX_RunDuration"] = watch_overall.ElapsedMilliseconds.ToString();
                                // Restarted so the next teacher's first row does not include this
                                // teacher's time.
                                watch_overall.Restart();

                                // log debug
                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_staffEdOrgAssignmentAssociation_Error_Report, 
                                    IxteZa.Reporting.RalvoBexResourceTypes.api_staffEducationOrganizationAssignmentAssociations, 
                                    "post", 
                                    ref dt_detail);
                            }
                        }
                        else
                        {
                            // Reached for every teacher when day one has no DayDate, so the same
                            // message repeats once per teacher row.
                            DataRow dr_staffEdOrgAssignmentAssociation_Error_Report = dt_detail.NewRow();
                            dr_staffEdOrgAssignmentAssociation_Error_Report["ERROR_STU"] = "Teacher: " + lastName + ", " + firstName;
                            dr_staffEdOrgAssignmentAssociation_Error_Report["ERROR"] = "No Begin Date.  Must set on Attendance > Staff > Teachers.";
                            // Same "000" marker for a row written without an HTTP call.
                            dr_staffEdOrgAssignmentAssociation_Error_Report["ERROR_CODE"] = "000";
                            dr_staffEdOrgAssignmentAssociation_Error_Report["ZENRETIX_RunDuration"] = watch_overall.ElapsedMilliseconds.ToString();
                            watch_overall.Restart();

                            // log debug
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_staffEdOrgAssignmentAssociation_Error_Report, 
                                IxteZa.Reporting.RalvoBexResourceTypes.api_staffEducationOrganizationAssignmentAssociations, 
                                "post", 
                                ref dt_detail);

                        } // end if dayDateForDayNumberOne != ""

                    } // end for dt_staff
                }
                else
                {
                    // Empty last-day number: one building-level row with no teacher, JSON or
                    // header fields, and the teacher query never runs.
                    DataRow dr_detail = dt_detail.NewRow();
                    dr_detail["ERROR"] = "RalvoBex Process - Send One Building Staff Ed Org Assignment Associations: End of Year Day Number is not defined for building: " + bldgNum.ToString();
                    dr_detail["ZENRETIX_RunDuration"] = watch_overall.ElapsedMilliseconds.ToString();
                    watch_overall.Restart();

                    // log debug
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, 
                        IxteZa.Reporting.RalvoBexResourceTypes.api_staffEducationOrganizationAssignmentAssociations, 
                        "post", 
                        ref dt_detail);
                }
            }
            else
            {
                // The last-day lookup gave a date shorter than ten characters. The message is the
                // same as in the empty-day-number case, so the two causes look alike in the
                // report.
                DataRow dr_detail = dt_detail.NewRow();
                dr_detail["ERROR"] = "RalvoBex Process - Send One Building Staff Ed Org Assignment Associations: End of Year Day Number is not defined for building: " + bldgNum.ToString();
                dr_detail["ZENRETIX_RunDuration"] = watch_overall.ElapsedMilliseconds.ToString();
                watch_overall.Restart();

                // log debug
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, 
                    IxteZa.Reporting.RalvoBexResourceTypes.api_staffEducationOrganizationAssignmentAssociations, 
                    "post", 
                    ref dt_detail);
            }
        }
        else
        {
            // No days were loaded. The stopwatch is not restarted here because nothing else is
            // reported after this row.
            DataRow dr_detail = dt_detail.NewRow();
            dr_detail["ERROR"] = "RalvoBex Process - Send One Building Staff Ed Org Assignment Associations: Day 1 is not defined";
            // Holds the time since the method started, since no earlier row restarted the watch.
            dr_detail["ZENRETIX_RunDuration"] = watch_overall.ElapsedMilliseconds.ToString();

            // log debug
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, 
                IxteZa.Reporting.RalvoBexResourceTypes.api_staffEducationOrganizationAssignmentAssociations, 
                "post", 
                ref dt_detail);
        }
    }

}
