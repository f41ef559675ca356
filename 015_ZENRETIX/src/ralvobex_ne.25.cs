/*
 * Posts a single staff member's assignment associations for one building and school year to a
 * remote API. The member is chosen by state id, and one association is posted for each non-empty
 * staff-type slot, up to five. Each post, and each data problem that blocks a post, is written as
 * a row into the caller's dt_detail report table. The flow loads the year's first calendar day,
 * then the school and LEA ids, then queries the teacher row. For each filled slot it sets the
 * shared organization reference, builds and posts the association, and records the status and
 * timing headers. One stopwatch and one reused organization reference object are shared by every
 * slot and every teacher row.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using MySql.Data.MySqlClient;
using System.Configuration;
using System.Diagnostics;
using Newtonsoft.Json;
using Telerik.Web.UI;
using Microsoft.IdentityModel.JsonWebTokens;
using RestSharp;
using System.Web.UI;
using IxteZa;


using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Models.Resources;
using MelbeLix.Sdk.Model;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Interfaces;
using JMCSIS2020.Classes;


using System.Transactions;
using System.Web.Security;
using System.Globalization;
using System.Data.OleDb;
using System.Web.Script.Serialization;
using System.Linq.Expressions;
using System.Net.Http;
using System.Net.Mail;
using KellermanSoftware.NetEmailValidation;

public partial class ralvobex_ne : ralvobex_zenretix
{
    // 41 - StaffEducationOrganizationAssignmentAssociationsApi - WORKS
    public static void SendOneStaffEdOrgAssignmentAssociations(MySqlConnection myConnection, string stateId, int bldgNum, int dbBldgNum, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // Measures time spent locally between report rows; it is restarted after each row so every
        // ZENRETIX_RunDuration covers only the work since the previous row.
        Stopwatch oSw = Stopwatch.StartNew();

        // The calendar rows for the year decide the outer branch. With no rows, the method writes
        // only the "Day 1 is not defined" report row and posts nothing.
        DataTable dtDay1 = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);
        // This takes characters 2–3 of yearXXYY, prefixes "20" and subtracts one. For example,
        // "2324" gives 2024 - 1 = 2023. yearXXYY must be at least four characters with digits in
        // those positions, or Substring or Convert.ToInt16 throws before anything is reported.
        string endingYear = (Convert.ToInt16("20" + yearXXYY.Substring(2, 2)) - Convert.ToInt16(1)).ToString();

        // Get SchoolId of the current Building
        int SchoolId_iResult = GalmeNia.Common_thread_safe.GetSchoolId(bldgNum.ToString(), myConnection, yearXXYY);

        // Get LEA ID of the current BUilding
        int leaId = GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);

        // A single reference object is created once and reused for every post. Each slot below
        // overwrites its EducationOrganizationId just before building, posting and serializing
        // that slot's association.
        RalvoBexEducationOrganizationReference ralvoBexEducationOrganizationReference = new RalvoBexEducationOrganizationReference(SchoolId_iResult);

        // The teacher tables are per year, so their names are resolved from yearXXYY. The
        // classification lookup table below has a fixed name.
        String TableName_Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        String TableName_teachersBld = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);
        String TableName_SC = "static_staffclassifications_ne";

        // Only the presence of at least one calendar row is checked here. The first row's DayDate
        // becomes the begin date used for every association.
        if (dtDay1.Rows.Count > 0)
        {
            
            // Get last school day of year for the building
            string schoolDaysList = QuaneNia.Calendar.GetLastSchoolDayOfYearDayNumberForBuilding(myConnection, dbBldgNum, yearXXYY);
            // The end date is September 1 of the year formed from the same two digits. For
            // example, "2324" gives "09/01/2024", which each association's EndDate is later parsed
            // from.
            string endDate = "09/01/20" + yearXXYY.Substring(2, 2);

            // Only the emptiness of the last-school-day lookup matters here. An empty result sends
            // the flow to the "End of Year Day Number is not defined" row, and no teacher is
            // queried.
            if (schoolDaysList != "" && endDate != "")
            {
                // A DBNull DayDate turns into "" through ToString. That empty value is then caught
                // per teacher at the begin-date check, so every teacher row gets the "No Begin
                // Date" report row.
                String beginDate = dtDay1.Rows[0]["DayDate"].ToString();

                long stateIdNumber;
                // The state id enters the SQL text only as a re-rendered integer.
                // NumberStyles.Integer accepts surrounding whitespace and a sign, so " 0042 "
                // becomes "42". Any non-integer becomes the literal NULL, and "FileFolder = NULL"
                // matches no row in SQL, so the loop below runs zero times and no report row is
                // written.
                string stateIdSql = long.TryParse(stateId, NumberStyles.Integer, CultureInfo.InvariantCulture, out stateIdNumber) ? stateIdNumber.ToString(CultureInfo.InvariantCulture) : "NULL";

                // This joins teachers to their row for this building and left-joins the
                // classification table once per slot to get each slot's title. An unknown or empty
                // code yields a NULL title, which later becomes an empty position. Rows with
                // TeacherNumber 0 or an empty Teacher name are excluded, and GROUP BY
                // TeacherNumber keeps one row per teacher.
                DataTable dtTeachers = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(" SELECT t.TeacherID AS StaffID, t.FileFolder AS FileFolderNumber, t.LastName, t.Firstname, t.Teacher AS DisplayName, t.Email AS EmailAddress, t.Username, t.TeacherPassword, tb.StaffType1 , tb.StaffType2 , tb.StaffType3 , tb.StaffType4 , tb.StaffType5 , sc1.StaffClassificationDescription AS Position1Title , sc2.StaffClassificationDescription AS Position2Title , sc3.StaffClassificationDescription AS Position3Title , sc4.StaffClassificationDescription AS Position4Title , sc5.StaffClassificationDescription AS Position5Title  FROM " + TableName_Teachers + " t  JOIN " + TableName_teachersBld + " tb ON t.TeacherNumber = tb.TeacherNumber AND tb.BuildingNumber = " + dbBldgNum.ToString() + "  LEFT JOIN " + TableName_SC + " sc1 ON tb.StaffType1 = sc1.StaffClassificationCode LEFT JOIN " + TableName_SC + " sc2 ON tb.StaffType2 = sc2.StaffClassificationCode LEFT JOIN " + TableName_SC + " sc3 ON tb.StaffType3 = sc3.StaffClassificationCode LEFT JOIN " + TableName_SC + " sc4 ON tb.StaffType4 = sc4.StaffClassificationCode LEFT JOIN " + TableName_SC + " sc5 ON tb.StaffType5 = sc5.StaffClassificationCode WHERE t.TeacherNumber>0 AND t.Teacher!=''  AND t.FileFolder = " + stateIdSql + " GROUP BY t.TeacherNumber; ", myConnection);

                // One API client, built from the caller's configuration, serves every post in this
                // call.
                StaffEducationOrganizationAssignmentAssociationsApi StaffEducationOrganizationAssignmentAssociationsApi = new StaffEducationOrganizationAssignmentAssociationsApi(clientConfigV7);

                // This dictionary is cleared before each post and then replaced by the response's
                // header dictionary after a successful post.
                Dictionary<string, string> headers = new Dictionary<string, string>(); //Dictionary
                // These three strings carry the API's timing, retry and status headers into each
                // report row. They are reset before every post.
                string ElapsedMilliseconds, RetriesInvoked, HttpStatusCodes;
                // Normally the state-id filter yields at most one teacher per TeacherNumber. Each
                // row still runs through the same slot logic.
                for (int iRow = 0; iRow < dtTeachers.Rows.Count; iRow++)
                {
                    // DataRow values go through ToString, so NULL columns become "" rather than
                    // null. The emptiness tests below depend on this.
                    string teacherNameLFM = dtTeachers.Rows[iRow]["DisplayName"].ToString();
                    string lastName = dtTeachers.Rows[iRow]["LastName"].ToString();
                    string firstName = dtTeachers.Rows[iRow]["FirstName"].ToString();
                    string staffId = dtTeachers.Rows[iRow]["StaffID"].ToString();
                    string fileFolderNo = dtTeachers.Rows[iRow]["FileFolderNumber"].ToString();
                    // This holds the organization id that was actually posted, either the LEA or
                    // the school. It starts empty for each teacher and is overwritten by each
                    // slot, so every report row shows the value used for its own post.
                    string schoolLea = "";


                    // beginDate is computed once before the loop, so this test gives the same
                    // answer for every teacher row.
                    if (beginDate != "")
                    {
                        // Create the RalvoBexStaffReference Class Object to populate.
                        RalvoBexStaffReference ralvoBexStaffReference = new RalvoBexStaffReference(fileFolderNo);

                        // The five slots are read up front so one combined test can decide between
                        // posting and the "no reportable classifications" row.
                        String staffType1 = dtTeachers.Rows[iRow]["StaffType1"].ToString();
                        String staffType2 = dtTeachers.Rows[iRow]["StaffType2"].ToString();
                        String staffType3 = dtTeachers.Rows[iRow]["StaffType3"].ToString();
                        String staffType4 = dtTeachers.Rows[iRow]["StaffType4"].ToString();
                        String staffType5 = dtTeachers.Rows[iRow]["StaffType5"].ToString();

                        // This is true when at least one slot is non-empty. For example, slots ""
                        // , "X", "", "", "" pass this test, and only the second slot block posts.
                        // If all five are empty, the single "000" row below is written instead.
                        if (!string.IsNullOrEmpty(staffType1) || !string.IsNullOrEmpty(staffType2) || !string.IsNullOrEmpty(staffType3) || !string.IsNullOrEmpty(staffType4) || !string.IsNullOrEmpty(staffType5))
                        {
                            // staffPosition is shared by the slot blocks. Each block overwrites it
                            // with its own title before building its association and report row.
                            string staffPosition = "";
                            if (staffType1 != "")
                            {
                                // The slot code decides the organization. A district-level code
                                // points the association at the LEA id, and any other code points
                                // it at this building's school id.
                                if (IsDistrictLevelStaff(staffType1))
                                {
                                    ralvoBexEducationOrganizationReference.EducationOrganizationId = leaId;
                                    schoolLea = leaId.ToString();
                                }
                                else
                                {
                                    ralvoBexEducationOrganizationReference.EducationOrganizationId = SchoolId_iResult;
                                    schoolLea = SchoolId_iResult.ToString();
                                }

                                // This is the title from the first classification join. It is
                                // empty when the code has no match in the lookup table.
                                staffPosition = dtTeachers.Rows[iRow]["Position1Title"].ToString();
                                // The id is passed as the empty-Guid string. The begin date is
                                // parsed from the first calendar day, and the classification
                                // descriptor is the fixed descriptor URI prefix followed by "#"
                                // and the slot's raw code. The organization and staff references
                                // are the shared objects set above.
                                RalvoBexStaffEducationOrganizationAssignmentAssociation ralvoBexStaffEaa = new RalvoBexStaffEducationOrganizationAssignmentAssociation(Guid.Empty.ToString(), DateTime.Parse(beginDate), "uri://education.ne.gov/StaffClassificationDescriptor#" + staffType1, null, ralvoBexEducationOrganizationReference, null, ralvoBexStaffReference, null, null, null, staffPosition, null, null);

                                if (endDate != "")
                                {
                                    // Every association posted by this method gets the September 1
                                    // end date computed before the loop.
                                    ralvoBexStaffEaa.EndDate = DateTime.Parse(endDate);
                                }
                                // Status, message and header values are reset before each post, so
                                // a failed or header-less post never reports the values from the
                                // previous slot.
                                int iResult = 0;
                                string sResponse = "";
                                headers.Clear();
                                ElapsedMilliseconds = "";
                                RetriesInvoked = "";
                                HttpStatusCodes = "";


                                try
                                {
                                    // The WithHttpInfo variant returns the status code and headers
                                    // as well as the body, and both are used for the report row.
                                    var response = StaffEducationOrganizationAssignmentAssociationsApi.PostStaffEducationOrganizationAssignmentAssociationWithHttpInfo(ralvoBexStaffEaa);
                                    // On success, the HTTP status code becomes both the ERROR text
                                    // prefix and ERROR_CODE. sResponse stays empty in this case.
                                    iResult = response.StatusCode;
                                    //get headers
                                    headers = (Dictionary<string, string>)response.Headers;
                                    // If the header dictionary is null, the ?. skips the lookups
                                    // and the values stay "". A missing key sets the out variable
                                    // to null, because TryGetValue writes the default value on a
                                    // miss.
                                    headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                                    headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                                    headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                                }
                                catch (MelbeLix.Sdk.Client.ApiException ex)
                                {
                                    // Only ApiException is caught. Its ErrorCode and Message take
                                    // the place of the status and body text, so a failed post
                                    // still produces a report row. Any other exception ends the
                                    // whole method with no further rows.
                                    iResult = ex.ErrorCode;
                                    sResponse = ex.Message;
                                }


                                // NewRow only creates a row with dt_detail's columns. The row is
                                // handed to the reporting helper together with the table below.
                                DataRow dr1 = dt_detail.NewRow();
                                // The identifying text names the teacher, the organization id
                                // actually posted and the position title. For example: "Teacher:
                                // Doe, Ann  School/LEA: 12 Position: ".
                                dr1["ERROR_STU"] = "Teacher: " + lastName + ", " + firstName + "  School/LEA: " + schoolLea + " Position: " + staffPosition;
                                // This is the status and message joined by a space. For example, a
                                // status of 200 with no exception gives "200 ", and a caught error
                                // gives its code followed by the exception message.
                                dr1["ERROR"] = iResult + " " + sResponse;
                                dr1["ERROR_CODE"] = iResult.ToString();
                                // The association is serialized after the post and before the next
                                // slot changes the shared organization reference. So JSON_SENT
                                // shows the organization id this slot actually used.
                                dr1["JSON_SENT"] = ralvoBexStaffEaa.ToJson();
                                dr1["API_RunDuration"] = ElapsedMilliseconds;
                                dr1["RetriesInvoked"] = RetriesInvoked;
                                dr1["HttpStatusCodes"] = HttpStatusCodes;
                                // This is the local time in milliseconds since the last restart.
                                // It includes the HTTP call and the previous row's reporting work.
                                dr1["ZENRETIX_RunDuration"] = oSw.ElapsedMilliseconds.ToString();

                                // The stopwatch is restarted before the report row is written, so
                                // the time spent in the reporting helper is counted in the next
                                // row's duration.
                                oSw.Restart();
                                // Every outcome is reported under the same resource type with the
                                // "post" action, whether it is a successful post, an API error or
                                // a data problem.
                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr1,
                                IxteZa.Reporting.RalvoBexResourceTypes.StaffEducationOrganizationAssignmentAssociations,
                                "post",
                                ref dt_detail);
                            }

                            // The second slot repeats the first slot's steps with its own code and
                            // Position2Title. Slots are independent, so a failure here does not
                            // stop slots 3–5.
                            if (staffType2 != "")
                            {
                                // The organization choice is made per slot. A teacher can
                                // therefore get associations posted to both the LEA and the school
                                // in one run.
                                if (IsDistrictLevelStaff(staffType2))
                                {
                                    ralvoBexEducationOrganizationReference.EducationOrganizationId = leaId;
                                    schoolLea = leaId.ToString();
                                }
                                else
                                {
                                    ralvoBexEducationOrganizationReference.EducationOrganizationId = SchoolId_iResult;
                                    schoolLea = SchoolId_iResult.ToString();
                                }

                                staffPosition = dtTeachers.Rows[iRow]["Position2Title"].ToString();
                                RalvoBexStaffEducationOrganizationAssignmentAssociation ralvoBexStaffEaa = new RalvoBexStaffEducationOrganizationAssignmentAssociation(Guid.Empty.ToString(), DateTime.Parse(beginDate), "uri://education.ne.gov/StaffClassificationDescriptor#" + staffType2, null, ralvoBexEducationOrganizationReference, null, ralvoBexStaffReference, null, null, null, staffPosition, null, null);

                                if (endDate != "")
                                {
                                    ralvoBexStaffEaa.EndDate = DateTime.Parse(endDate);
                                }

                                int iResult = 0;
                                string sResponse = "";
                                // Clearing headers also empties the dictionary object returned by
                                // the previous post, because the variable still refers to it.
                                headers.Clear();
                                ElapsedMilliseconds = "";
                                RetriesInvoked = "";
                                HttpStatusCodes = "";
                                try
                                {
                                    var response = StaffEducationOrganizationAssignmentAssociationsApi.PostStaffEducationOrganizationAssignmentAssociationWithHttpInfo(ralvoBexStaffEaa);
                                    iResult = response.StatusCode;
                                    //get headers
                                    headers = (Dictionary<string, string>)response.Headers;
                                    headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                                    headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                                    headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                                }
                                catch (MelbeLix.Sdk.Client.ApiException ex)
                                {
                                    iResult = ex.ErrorCode;
                                    sResponse = ex.Message;
                                }
                                DataRow dr1 = dt_detail.NewRow();
                                // The schoolLea value shown here is the one just chosen for slot
                                // 2, not the one left over from slot 1.
                                dr1["ERROR_STU"] = "Teacher: " + lastName + ", " + firstName + "  School/LEA: " + schoolLea + " Position: " + staffPosition;
                                dr1["ERROR"] = iResult + " " + sResponse;
                                dr1["ERROR_CODE"] = iResult.ToString();
                                dr1["JSON_SENT"] = ralvoBexStaffEaa.ToJson();
                                dr1["API_RunDuration"] = ElapsedMilliseconds;
                                dr1["RetriesInvoked"] = RetriesInvoked;
                                dr1["HttpStatusCodes"] = HttpStatusCodes;
                                dr1["ZENRETIX_RunDuration"] = oSw.ElapsedMilliseconds.ToString();

                                // This restart and the following restart happen back to back, so
                                // the stopwatch starts from zero either way before the reporting
                                // call.
                                oSw.Restart();

                                oSw.Restart();
                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr1,
                                IxteZa.Reporting.RalvoBexResourceTypes.StaffEducationOrganizationAssignmentAssociations,
                                "post",
                                ref dt_detail);
                            }

                            // The third slot posts with its own code and Position3Title. It
                            // follows the same order: set the organization, build the association,
                            // post, serialize and report.
                            if (staffType3 != "")
                            {
                                if (IsDistrictLevelStaff(staffType3))
                                {
                                    ralvoBexEducationOrganizationReference.EducationOrganizationId = leaId;
                                    schoolLea = leaId.ToString();
                                }
                                else
                                {
                                    ralvoBexEducationOrganizationReference.EducationOrganizationId = SchoolId_iResult;
                                    schoolLea = SchoolId_iResult.ToString();
                                }

                                staffPosition = dtTeachers.Rows[iRow]["Position3Title"].ToString();
                                // Only the descriptor suffix and the position title differ from
                                // the other slots. The begin date, end date and staff reference
                                // are the same for all slots of a teacher.
                                RalvoBexStaffEducationOrganizationAssignmentAssociation ralvoBexStaffEaa = new RalvoBexStaffEducationOrganizationAssignmentAssociation(Guid.Empty.ToString(), DateTime.Parse(beginDate), "uri://education.ne.gov/StaffClassificationDescriptor#" + staffType3, null, ralvoBexEducationOrganizationReference, null, ralvoBexStaffReference, null, null, null, staffPosition, null, null);

                                if (endDate != "")
                                {
                                    ralvoBexStaffEaa.EndDate = DateTime.Parse(endDate);
                                }
                                int iResult = 0;
                                string sResponse = "";
                                headers.Clear();
                                ElapsedMilliseconds = "";
                                RetriesInvoked = "";
                                HttpStatusCodes = "";
                                try
                                {
                                    var response = StaffEducationOrganizationAssignmentAssociationsApi.PostStaffEducationOrganizationAssignmentAssociationWithHttpInfo(ralvoBexStaffEaa);
                                    iResult = response.StatusCode;
                                    //get headers
                                    headers = (Dictionary<string, string>)response.Headers;
                                    headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                                    headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                                    headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                                }
                                catch (MelbeLix.Sdk.Client.ApiException ex)
                                {
                                    // An API failure on this slot is recorded in this slot's row
                                    // only. Processing goes on to slots 4 and 5.
                                    iResult = ex.ErrorCode;
                                    sResponse = ex.Message;
                                }
                                DataRow dr1 = dt_detail.NewRow();
                                dr1["ERROR_STU"] = "Teacher: " + lastName + ", " + firstName + "  School/LEA: " + schoolLea + " Position: " + staffPosition;
                                dr1["ERROR"] = iResult + " " + sResponse;
                                dr1["ERROR_CODE"] = iResult.ToString();
                                dr1["JSON_SENT"] = ralvoBexStaffEaa.ToJson();
                                dr1["API_RunDuration"] = ElapsedMilliseconds;
                                dr1["RetriesInvoked"] = RetriesInvoked;
                                dr1["HttpStatusCodes"] = HttpStatusCodes;
                                dr1["ZENRETIX_RunDuration"] = oSw.ElapsedMilliseconds.ToString();

                                oSw.Restart();
                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr1,
                                IxteZa.Reporting.RalvoBexResourceTypes.StaffEducationOrganizationAssignmentAssociations,
                                "post",
                                ref dt_detail);
                            }

                            // The fourth slot uses Position4Title and the same district-or-school
                            // choice for its organization id.
                            if (staffType4 != "")
                            {
                                if (IsDistrictLevelStaff(staffType4))
                                {
                                    ralvoBexEducationOrganizationReference.EducationOrganizationId = leaId;
                                    schoolLea = leaId.ToString();
                                }
                                else
                                {
                                    ralvoBexEducationOrganizationReference.EducationOrganizationId = SchoolId_iResult;
                                    schoolLea = SchoolId_iResult.ToString();
                                }

                                staffPosition = dtTeachers.Rows[iRow]["Position4Title"].ToString();
                                RalvoBexStaffEducationOrganizationAssignmentAssociation ralvoBexStaffEaa = new RalvoBexStaffEducationOrganizationAssignmentAssociation(Guid.Empty.ToString(), DateTime.Parse(beginDate), "uri://education.ne.gov/StaffClassificationDescriptor#" + staffType4, null, ralvoBexEducationOrganizationReference, null, ralvoBexStaffReference, null, null, null, staffPosition, null, null);

                                if (endDate != "")
                                {
                                    ralvoBexStaffEaa.EndDate = DateTime.Parse(endDate);
                                }
                                int iResult = 0;
                                string sResponse = "";
                                headers.Clear();
                                ElapsedMilliseconds = "";
                                RetriesInvoked = "";
                                HttpStatusCodes = "";
                                try
                                {
                                    // Each slot makes its own POST, so a teacher with all five
                                    // slots filled produces five requests and five report rows.
                                    var response = StaffEducationOrganizationAssignmentAssociationsApi.PostStaffEducationOrganizationAssignmentAssociationWithHttpInfo(ralvoBexStaffEaa);
                                    iResult = response.StatusCode;
                                    //get headers
                                    headers = (Dictionary<string, string>)response.Headers;
                                    headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                                    headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                                    headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                                }
                                catch (MelbeLix.Sdk.Client.ApiException ex)
                                {
                                    iResult = ex.ErrorCode;
                                    sResponse = ex.Message;
                                }
                                DataRow dr1 = dt_detail.NewRow();
                                dr1["ERROR_STU"] = "Teacher: " + lastName + ", " + firstName + "  School/LEA: " + schoolLea + " Position: " + staffPosition;
                                dr1["ERROR"] = iResult + " " + sResponse;
                                dr1["ERROR_CODE"] = iResult.ToString();
                                dr1["JSON_SENT"] = ralvoBexStaffEaa.ToJson();
                                dr1["API_RunDuration"] = ElapsedMilliseconds;
                                dr1["RetriesInvoked"] = RetriesInvoked;
                                dr1["HttpStatusCodes"] = HttpStatusCodes;
                                dr1["ZENRETIX_RunDuration"] = oSw.ElapsedMilliseconds.ToString();

                                oSw.Restart();

                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr1,
                                IxteZa.Reporting.RalvoBexResourceTypes.StaffEducationOrganizationAssignmentAssociations,
                                "post",
                                ref dt_detail);
                            }

                            // The fifth and last slot follows the same pattern with
                            // Position5Title. After it, the loop moves to the next teacher row.
                            if (staffType5 != "")
                            {
                                if (IsDistrictLevelStaff(staffType5))
                                {
                                    ralvoBexEducationOrganizationReference.EducationOrganizationId = leaId;
                                    schoolLea = leaId.ToString();
                                }
                                else
                                {
                                    ralvoBexEducationOrganizationReference.EducationOrganizationId = SchoolId_iResult;
                                    schoolLea = SchoolId_iResult.ToString();
                                }

                                staffPosition = dtTeachers.Rows[iRow]["Position5Title"].ToString();
                                RalvoBexStaffEducationOrganizationAssignmentAssociation ralvoBexStaffEaa = new RalvoBexStaffEducationOrganizationAssignmentAssociation(Guid.Empty.ToString(), DateTime.Parse(beginDate), "uri://education.ne.gov/StaffClassificationDescriptor#" + staffType5, null, ralvoBexEducationOrganizationReference, null, ralvoBexStaffReference, null, null, null, staffPosition, null, null);

                                if (endDate != "")
                                {
                                    ralvoBexStaffEaa.EndDate = DateTime.Parse(endDate);
                                }
                                int iResult = 0;
                                string sResponse = "";
                                headers.Clear();
                                ElapsedMilliseconds = "";
                                RetriesInvoked = "";
                                HttpStatusCodes = "";

                                try
                                {
                                    // The association for this last slot is posted the same way,
                                    // and its status and headers feed the report row below.
                                    var response = StaffEducationOrganizationAssignmentAssociationsApi.PostStaffEducationOrganizationAssignmentAssociationWithHttpInfo(ralvoBexStaffEaa);
                                    iResult = response.StatusCode;
                                    //get headers
                                    headers = (Dictionary<string, string>)response.Headers;
                                    headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                                    headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                                    headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                                }
                                catch (MelbeLix.Sdk.Client.ApiException ex)
                                {
                                    iResult = ex.ErrorCode;
                                    sResponse = ex.Message;
                                }

                                DataRow dr1 = dt_detail.NewRow();
                                dr1["ERROR_STU"] = "Teacher: " + lastName + ", " + firstName + "  School/LEA: " + schoolLea + " Position: " + staffPosition;
                                dr1["ERROR"] = iResult + " " + sResponse;
                                dr1["ERROR_CODE"] = iResult.ToString();
                                // JSON_SENT records the exact payload for the last slot, including
                                // the organization id chosen just above.
                                dr1["JSON_SENT"] = ralvoBexStaffEaa.ToJson();
                                dr1["API_RunDuration"] = ElapsedMilliseconds;
                                dr1["RetriesInvoked"] = RetriesInvoked;
                                dr1["HttpStatusCodes"] = HttpStatusCodes;
                                dr1["ZENRETIX_RunDuration"] = oSw.ElapsedMilliseconds.ToString();

                                oSw.Restart();

                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr1,
                                IxteZa.Reporting.RalvoBexResourceTypes.StaffEducationOrganizationAssignmentAssociations,
                                "post",
                                ref dt_detail);


                            }
                        }
                        else
                        {
                            // This row is reached when all five staff-type slots are empty. No API
                            // call is made for the teacher.
                            DataRow dr1a = dt_detail.NewRow();
                            dr1a["ERROR_STU"] = "Teacher: " + lastName + ", " + firstName;
                            dr1a["ERROR"] = "No reportable Staff Classifications have been set on Attendance - Staff - Teachers for this teacher.";
                            // The code "000" marks a local data problem, so these rows can be told
                            // apart from rows that hold an HTTP status from a post.
                            dr1a["ERROR_CODE"] = "000";
                            dr1a["ZENRETIX_RunDuration"] = oSw.ElapsedMilliseconds.ToString();

                            // The restart keeps the next teacher's duration measuring only its own
                            // work.
                            oSw.Restart();

                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr1a,
                            IxteZa.Reporting.RalvoBexResourceTypes.StaffEducationOrganizationAssignmentAssociations,
                            "post",
                            ref dt_detail);
                        }
                    }
                    else
                    {
                        // This is reached when the first calendar day has no date text. Each
                        // teacher in the result gets this row, and nothing is posted for them.
                        DataRow dr1c = dt_detail.NewRow();
                        dr1c["ERROR_STU"] = "Teacher: " + lastName + ", " + firstName;
                        dr1c["ERROR"] = "No Begin Date.  Must set on Attendance - Staff - Teachers.";
                        // As in the missing-classification case, "000" marks a row where no
                        // request was sent.
                        dr1c["ERROR_CODE"] = "000";
                        dr1c["ZENRETIX_RunDuration"] = oSw.ElapsedMilliseconds.ToString();

                        oSw.Restart();

                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr1c,
                        IxteZa.Reporting.RalvoBexResourceTypes.StaffEducationOrganizationAssignmentAssociations,
                        "post",
                        ref dt_detail);
                    }
                }
            }
            else
            {
                // This is the branch for an empty last-school-day lookup. The teacher query is
                // skipped and a single building-level row is written, with no ERROR_CODE set.
                DataRow dr1b = dt_detail.NewRow();
                dr1b["ERROR_STU"] = "RalvoBex Process - Send One Building Staff Ed Org Assignment Associations: End of Year Day Number is not defined";
                dr1b["ZENRETIX_RunDuration"] = oSw.ElapsedMilliseconds.ToString();

                // Restarting here has no effect on later rows, because this branch ends the
                // method's work after the reporting call.
                oSw.Restart();

                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr1b,
                IxteZa.Reporting.RalvoBexResourceTypes.StaffEducationOrganizationAssignmentAssociations,
                "post",
                ref dt_detail);
            }
        }
        else
        {
            // This is the branch where the calendar has no rows for the year. It writes one
            // building-level row with no ERROR_CODE and makes no API calls.
            DataRow dr2 = dt_detail.NewRow();
            dr2["ERROR_STU"] = "RalvoBex Process - Send One Building Staff Ed Org Assignment Associations: Day 1 is not defined";
            dr2["ZENRETIX_RunDuration"] = oSw.ElapsedMilliseconds.ToString();

            // This is the last report call on this path, so the stopwatch is not restarted before
            // it.
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr2,
                IxteZa.Reporting.RalvoBexResourceTypes.StaffEducationOrganizationAssignmentAssociations,
                "post",
                ref dt_detail);
        }


    }
}
