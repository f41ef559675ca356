/*
 * Synchronizes one school year of student data from the local MySQL tables to a remote API,
 * reporting progress through ref counters and outcomes as rows in the detail and summary tables.
 * It first requires an enabled integration row and district first and last school days. It then
 * refreshes shared code tables (descriptors, schools, calendars, courses, sections, staff
 * associations) whose stored timestamps are missing or stale, and sends parents or contacts and
 * discipline incidents in bulk. Next it walks the state IDs in its work list, optionally deleting
 * each student's remote records and then re-sending enrollments, programs, attendance, grades,
 * transcripts and discipline data, with the school year choosing among versioned senders. A
 * positive idempotence key lets a cancelled run save the state IDs it has not reached, so a later
 * call with the same key resumes from there.
 */
using RalvoBex.MN.Sdk.Resources;
using RalvoBex.MN.Sdk.Resources.Ralsavio.RalsavioExtension;
using RalvoBex.MN.Sdk.Resources.Models;
using MelbeLix.Sdk;
using MelbeLix.Sdk.Api;
using MelbeLix.Sdk.Api.v6;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Extensions.Extension;
using MelbeLix.Sdk.Extensions.Extension.Models;
using MelbeLix.Sdk.Models;
using MelbeLix.Sdk.Models.Common;
using MelbeLix.Sdk.v6.Models;
using MelbeLix.Sdk.v6.Models.Common;
using MelbeLix.Sdk.v6.Models.Resources;
using RalvoBex.Sdk.Common.Infrastructure.v5;
using RalvoBex.Sdk.Common.Models.v6;
using DormeRel.Sdk.Data;
using DormeRel.Sdk.Resources;
using DormeRel.Sdk.Resources.Models;
using DormeRel.Sdk.Resources.Wisconsin.WisconsinExtension;
using FileHelpers;
using HtmlAgilityPack;
using Ionic.Zip;
using QuaneNia;
using PrinoTec;
using IxteZa;
using ZENRETIXRalvoBexMigraate;
using ZENRETIXSharedApiMessages;
using DalmeVia;
using Microsoft.IdentityModel.Tokens;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;

public partial class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// The first two characters of runfor_school_yearXXYY give the start year, and a grade filter
    /// of "A" means all grades. DoDeletes clears a student's remote records before re-sending and
    /// deletes surplus enrollments. SendAttendance, or DoDeletes, allows attendance sends.
    /// skipTableUpdates suppresses code-table refreshes unless a timestamp is missing or a Sunday
    /// refresh is due. progress tracks the position in the student list and progress2 the step
    /// within the current phase. A non-null selected_stateIds limits the run to those IDs, and an
    /// idempotenceKey above 0 turns on resume data.
    /// </summary>
    public static void SyncAllStudents(MySqlConnection myConnection, string runfor_school_yearXXYY, string p_grade_level_filter,
    bool DoDeletes, bool SendAttendance, bool skipTableUpdates, ref DataTable dt_detail, ref DataTable dt_summary, ref int progress, ref string progressmsg, ref int progress2,
    string login_user, CancellationToken cancellationToken, List<string> selected_stateIds = null, int idempotenceKey = -1)
    {
        // Only the first two characters are read: "2425" becomes "20" + "24" = "2024" and then the
        // number 2024. That value drives every year-gated branch below, so a string shorter than
        // two characters, or one whose first two characters are not digits, throws here before any
        // work starts.
        short thisschoolyearXXYY = Convert.ToInt16("20" + runfor_school_yearXXYY.Substring(0, 2));
        string theyear = runfor_school_yearXXYY;
        DataTable dt_cloned_records = new DataTable();
        // Declared outside the student loop so that, after a cancellation break, it still holds
        // the index of the first state ID not yet started. It stays -1 if the loop never runs, and
        // the cancellation log checks for that.
        short i = -1;
        // Decides whether staff contact associations count toward the code-table freshness check.
        // When it is false, their flag is forced true without reading any timestamp.
        bool needMemberStatusForCrdc = Is_CRDC_ReportingYear(thisschoolyearXXYY);
        string stateJoinStr = string.Empty;
        // Returns the SQL expression for the student's state ID column and fills stateJoinStr
        // through ref with the join that expression needs. The student queries below splice both
        // into the same statement, and the expression would not resolve without the join.
        string stateIdCol = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref stateJoinStr);


        // These two header lines are written before the early return below, so even a run with no
        // enabled integration leaves them in the summary.
        IxteZa.Reporting.addLineToSummary(stateDataSystemBrandname + " SyncAll", ref dt_summary, true);
        IxteZa.Reporting.addLineToSummary("School Year: " + runfor_school_yearXXYY + " Grades: " + p_grade_level_filter, ref dt_summary, true);

        // One configuration for the data management API is built for the requested year and handed
        // to every remote call that follows.
        MelbeLix.Sdk.Client.Configuration myConfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, runfor_school_yearXXYY, ralvobex_ne_configuration.apiModes.dataManagementApi);

        string theintegrationtablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", runfor_school_yearXXYY);

        // Only enabled rows with VendorID 5 are read, and only the first row's flags are used.
        DataTable dt_integration = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT IsSpecialEdEnabled , IsIDEAEventsEnabled , Profile FROM " + theintegrationtablename + " "
                                                                               + "WHERE IsEnabled=1 AND VendorID=5;", myConnection);
        string ralvobex_prf = "Public";
        bool isSpecialEdEnabled = false;
        bool isIDEAEventsEnabled = false;
        // With no matching row, the method returns at once, after only the two summary headers and
        // without any detail line or remote call.
        if (dt_integration.Rows.Count > 0)
        {
            // Convert.ToBoolean accepts the column's numeric or boolean value. A DBNull in either
            // flag column would throw here.
            isSpecialEdEnabled = Convert.ToBoolean(dt_integration.Rows[0]["IsSpecialEdEnabled"]);
            isIDEAEventsEnabled = Convert.ToBoolean(dt_integration.Rows[0]["IsIDEAEventsEnabled"]);
        }
        else { return; }
        // A disabled flag is only noted in the summary and the run continues. Later, the
        // special-education flag drops the SSEPA steps from each student and the IDEA flag drops
        // the IDEA steps. A disabled special-education flag is also one condition for the final
        // pull of special-education history.
        if (!isSpecialEdEnabled) { IxteZa.Reporting.addLineToSummary("SSEPA disabled in RalvoBex Settings", ref dt_summary, false); }
        if (!isIDEAEventsEnabled) { IxteZa.Reporting.addLineToSummary("IDEA Events disabled in RalvoBex Settings", ref dt_summary, false); }

        // Building number 0 selects the district-level admin table, which holds the first and last
        // school day numbers checked before any sync work.
        string thesysinfotablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", theyear, 0);

        DataTable dt_firstlast = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + thesysinfotablename + ";", myConnection);
        string studentPostsqlStr = "";
        // Example: ["A1","B2"] is joined to "A1,B2", escaped, and matched with FIND_IN_SET, so
        // only students whose state ID is in that set pass. An empty but non-null list gives an
        // empty set, which matches no student. The fragment is appended to the parents or
        // contacts, discipline-incident, work-list and attribute queries.
        if (selected_stateIds != null)
        {
            studentPostsqlStr = " AND FIND_IN_SET(" + stateIdCol + ", '" + MySqlHelper.EscapeString(String.Join(",", selected_stateIds)) + "') != 0 ";
        }
        // Both caches are loaded before the code-table loop. The descriptor cache is passed by ref
        // to most senders and replaced after the descriptor refresh, so later steps see new
        // descriptors. The building-settings cache is read per enrollment to decide whether
        // attendance is sent.
        DataTable dt_descriptors_cached = ralvobex_zenretix.LoadDescriptorsCache(theyear, myConnection);
        DataTable dt_building_settings_cached = ralvobex_zenretix.LoadBuildingSettingsCache(theyear, myConnection);
        // The district id is passed only to the per-student deletes of emergency exclusions and
        // IDEA events.
        int currobshuenumpublic =
            GalmeNia.Common_thread_safe.GetLeaId(myConnection, theyear);
        // Three nested guards require a row with non-zero first and last school day numbers. Each
        // failing guard writes its own detail message at the end of the method, and nothing is
        // synced.
        if (dt_firstlast.Rows.Count > 0)
        {
            if (Convert.ToInt16(dt_firstlast.Rows[0]["FirstSchoolDayNumber"]) != 0)
            {
                if (Convert.ToInt16(dt_firstlast.Rows[0]["LastSchoolDayNumber"]) != 0)
                {
                    string gradelevel_filter = "";
                    // Grade "A" leaves the filter empty. Any other value is escaped and compared
                    // with s.Grade, and a null filter is compared against an empty string. An
                    // empty filter, together with a null state-ID list, is what marks the run as
                    // district-wide for the parents timestamp.
                    if (p_grade_level_filter != "A")
                    {
                        gradelevel_filter = " AND s.Grade='" + MySqlHelper.EscapeString(p_grade_level_filter ?? "") + "' ";
                    }

                    // The division is integer before the floor: 100 / 22 is 4, so the 22
                    // code-table iterations move progress2 by 4 each and end at 88 rather than
                    // 100.
                    int progIncrement = (int)Math.Floor((decimal)(100 / 22));
                    progress = 0;
                    progress2 = 0;
                    // Check if today is Sunday
                    bool isSunday = DateTime.Now.DayOfWeek == DayOfWeek.Sunday;

                    // Each timestamp starts at now, but TryParse always assigns its out argument.
                    // After the reads below, a missing or unparsable stamp holds DateTime.MinValue
                    // and its flag is false.
                    progressmsg = "Looking for code-table Updates";
                    DateTime dt_last_update_all_descriptors_timestamp = DateTime.Now;
                    DateTime dt_last_update_all_academic_subjects_timestamp = DateTime.Now;
                    DateTime dt_last_update_all_academic_LocalEducationAgencies_timestamp = DateTime.Now;
                    DateTime dt_last_update_all_academic_Schools_timestamp = DateTime.Now;
                    DateTime dt_last_update_all_calendars_timestamp = DateTime.Now;
                    DateTime dt_last_update_all_ClassPeriods_timestamp = DateTime.Now;
                    DateTime dt_last_update_all_GradingPeriods_timestamp = DateTime.Now;
                    DateTime dt_last_update_all_Locations_timestamp = DateTime.Now;
                    DateTime dt_last_update_all_CalendarDates_timestamp = DateTime.Now;
                    DateTime dt_last_update_all_Sessions_timestamp = DateTime.Now;
                    DateTime dt_last_update_all_Courses_timestamp = DateTime.Now;
                    DateTime dt_last_update_all_CourseOfferings_timestamp = DateTime.Now;
                    DateTime dt_last_update_all_Sections_timestamp = DateTime.Now;
                    DateTime dt_last_update_all_SEOAs_timestamp = DateTime.Now;
                    DateTime dt_last_update_all_SSAs_timestamp = DateTime.Now;
                    DateTime dt_last_update_all_SSAssocs_timestamp = DateTime.Now;
                    DateTime dt_last_update_all_SECAs_timestamp = DateTime.Now;



                    // Descriptors also count as stale when the cache is empty, even with a valid
                    // timestamp, because the cache is what later steps read.
                    bool descriptors_up_to_date = DateTime.TryParse(ralvobex_zenretix.GetTimeStamp(thisschoolyearXXYY, "lbl_RalvoBex_update_all_descriptors_timestamp", myConnection), out dt_last_update_all_descriptors_timestamp) && dt_descriptors_cached.Rows.Count > 0;
                    bool academic_subjects_up_to_date = DateTime.TryParse(ralvobex_zenretix.GetTimeStamp(thisschoolyearXXYY, "lbl_RalvoBex_update_academic_subjects_timestamp", myConnection), out dt_last_update_all_academic_subjects_timestamp);
                    bool local_education_agencies_up_to_date = DateTime.TryParse(ralvobex_zenretix.GetTimeStamp(thisschoolyearXXYY, "lbl_RalvoBex_update_all_local_education_agencies_timestamp", myConnection), out dt_last_update_all_academic_LocalEducationAgencies_timestamp);
                    bool schools_up_to_date = DateTime.TryParse(ralvobex_zenretix.GetTimeStamp(thisschoolyearXXYY, "lbl_RalvoBex_update_all_schools_timestamp", myConnection), out dt_last_update_all_academic_Schools_timestamp);
                    bool calendars_up_to_date = DateTime.TryParse(ralvobex_zenretix.GetTimeStamp(thisschoolyearXXYY, "lbl_RalvoBex_send_calendar_timestamp", myConnection), out dt_last_update_all_calendars_timestamp);
                    bool class_periods_up_to_date = DateTime.TryParse(ralvobex_zenretix.GetTimeStamp(thisschoolyearXXYY, "lbl_RalvoBex_send_class_periods_timestamp", myConnection), out dt_last_update_all_ClassPeriods_timestamp);
                    bool grading_periods_up_to_date = DateTime.TryParse(ralvobex_zenretix.GetTimeStamp(thisschoolyearXXYY, "lbl_RalvoBex_send_grading_periods_timestamp", myConnection), out dt_last_update_all_GradingPeriods_timestamp);
                    bool locations_up_to_date = DateTime.TryParse(ralvobex_zenretix.GetTimeStamp(thisschoolyearXXYY, "lbl_RalvoBex_send_locations_timestamp", myConnection), out dt_last_update_all_Locations_timestamp);
                    bool calendar_dates_up_to_date = DateTime.TryParse(ralvobex_zenretix.GetTimeStamp(thisschoolyearXXYY, "lbl_RalvoBex_send_calendar_dates_timestamp", myConnection), out dt_last_update_all_CalendarDates_timestamp);
                    bool sessions_up_to_date = DateTime.TryParse(ralvobex_zenretix.GetTimeStamp(thisschoolyearXXYY, "lbl_RalvoBex_send_sessions_timestamp", myConnection), out dt_last_update_all_Sessions_timestamp);
                    bool courses_up_to_date = DateTime.TryParse(ralvobex_zenretix.GetTimeStamp(thisschoolyearXXYY, "lbl_RalvoBex_update_all_courses_timestamp", myConnection), out dt_last_update_all_Courses_timestamp);
                    bool course_offerings_up_to_date = DateTime.TryParse(ralvobex_zenretix.GetTimeStamp(thisschoolyearXXYY, "lbl_RalvoBex_send_course_offerings_timestamp", myConnection), out dt_last_update_all_CourseOfferings_timestamp);
                    bool sections_up_to_date = DateTime.TryParse(ralvobex_zenretix.GetTimeStamp(thisschoolyearXXYY, "lbl_RalvoBex_send_sections_timestamp", myConnection), out dt_last_update_all_Sections_timestamp);
                    bool seoas_up_to_date = DateTime.TryParse(ralvobex_zenretix.GetTimeStamp(thisschoolyearXXYY, "lbl_RalvoBex_send_staff_ed_org_assignment_associations_timestamp", myConnection), out dt_last_update_all_SEOAs_timestamp);
                    bool ssas_up_to_date = DateTime.TryParse(ralvobex_zenretix.GetTimeStamp(thisschoolyearXXYY, "lbl_RalvoBex_send_staff_school_associations_timestamp", myConnection), out dt_last_update_all_SSAs_timestamp);
                    bool ssassocs_up_to_date = DateTime.TryParse(ralvobex_zenretix.GetTimeStamp(thisschoolyearXXYY, "lbl_RalvoBex_send_staff_section_associations_timestamp", myConnection), out dt_last_update_all_SSAssocs_timestamp);
                    // When the year does not need member status, the flag is true and the out
                    // variable keeps DateTime.Now. In the contact-association step that stamp is
                    // today, so the Sunday test (stamp before today) fails and the seven-day test
                    // (today + 7 > today) succeeds, and the step is skipped.
                    bool secas_up_to_date = !needMemberStatusForCrdc || DateTime.TryParse(ralvobex_zenretix.GetTimeStamp(thisschoolyearXXYY, "lbl_RalvoBex_send_staff_ed_org_contact_associations_timestamp", myConnection), out dt_last_update_all_SECAs_timestamp);
                    // The non-short-circuit & evaluates every flag. The result matters only when
                    // skipTableUpdates is set, where any unstamped table forces the loop to run.
                    bool all_code_tables_up_to_date = descriptors_up_to_date & academic_subjects_up_to_date & local_education_agencies_up_to_date & schools_up_to_date & calendars_up_to_date
                        & class_periods_up_to_date & grading_periods_up_to_date & locations_up_to_date & calendar_dates_up_to_date & sessions_up_to_date & courses_up_to_date
                        & course_offerings_up_to_date & sections_up_to_date & seoas_up_to_date & ssas_up_to_date & ssassocs_up_to_date & secas_up_to_date;



                    // The loop is skipped only when skipTableUpdates is set and every timestamp
                    // parsed. Example: with skipTableUpdates true and the schools stamp missing,
                    // the loop runs. Every other table with a valid stamp still hits its skip
                    // test, so only schools and any Sunday refresh run.
                    if (!skipTableUpdates || !all_code_tables_up_to_date)
                    {
                        // u runs from 1 to 22. Values without a case (2 to 6 and 16) only advance
                        // progress2, so the progress scale counts all 22 slots.
                        for (short u = 1; u <= 22; u++)
                        {
                            progressmsg = "Looking for code-table Updates";
                            progress2 = 0;

                            // Cancellation here returns before any student work and writes no
                            // resume data for the idempotence key.
                            if (cancellationToken.IsCancellationRequested)
                            {
                                progressmsg = "Cancellation Requested.";
                                IxteZa.Reporting.addAttemptLineToDetail("Job Cancelled", "SyncAll Job has been cancelled and is shutting down during Agency / SchoolLevel Gets, lOOP: " + u, IxteZa.Reporting.RalvoBexResourceTypes.ZENRETIX, "None", ref dt_detail);
                                return;
                            }
                            switch (u)
                            {
                                case 1:
                                    // Every table step uses the same three-way gate. A valid stamp
                                    // from an earlier day on a Sunday falls through the empty
                                    // block and refreshes, even with skipTableUpdates. Otherwise a
                                    // valid stamp skips when skipTableUpdates is set or the stamp
                                    // is under seven days old, and a missing stamp always
                                    // refreshes. Example on Wednesday the 5th: a stamp on the 3rd
                                    // gives 3 + 7 = 10 > 5, so skip. A stamp on the 28th of a
                                    // 31-day prior month gives the 4th, which is not after the
                                    // 5th, so refresh.
                                    if (descriptors_up_to_date && isSunday && dt_last_update_all_descriptors_timestamp.Date < DateTime.Now.Date)
                                    {

                                    }
                                    else if (descriptors_up_to_date)
                                    {
                                        if (skipTableUpdates || dt_last_update_all_descriptors_timestamp.Date.AddDays(7) > DateTime.Now.Date)
                                        {
                                            break;
                                        }
                                    }
                                    // A break inside the gate leaves the whole switch, so the
                                    // update and the cache reload below are skipped together.
                                    progressmsg = "Updating Descriptors";
                                    UpdateAllDescriptors(myConnection, theyear, myConfiguration, ref dt_detail, ref progressmsg, ref progress2);
                                    // Reloaded right after the update, so the calendar, grading
                                    // period, session, course and staff steps in later iterations
                                    // read the refreshed descriptors.
                                    dt_descriptors_cached = ralvobex_zenretix.LoadDescriptorsCache(theyear, myConnection);
                                    break;

                                case 7:
                                    // Agencies and schools are refreshed without the descriptor
                                    // cache, unlike the calendar step and most steps after it.
                                    if (local_education_agencies_up_to_date && isSunday && dt_last_update_all_academic_LocalEducationAgencies_timestamp.Date < DateTime.Now.Date)
                                    {

                                    }
                                    else if (local_education_agencies_up_to_date)
                                    {
                                        if (skipTableUpdates || dt_last_update_all_academic_LocalEducationAgencies_timestamp.Date.AddDays(7) > DateTime.Now.Date)
                                        {
                                            break;
                                        }
                                    }
                                    progressmsg = "Updating Local Education Agencies";
                                    UpdateAllLocalEducationAgencies(myConnection, theyear, myConfiguration, ref dt_detail, ref progressmsg, ref progress2);
                                    break;
                                case 8:
                                    // The extra parentheses do not change the test, which matches
                                    // the other steps' gate.
                                    if (schools_up_to_date && (isSunday && dt_last_update_all_academic_Schools_timestamp.Date < DateTime.Now.Date))
                                    {

                                    }
                                    else if (schools_up_to_date)
                                    {
                                        if (skipTableUpdates || dt_last_update_all_academic_Schools_timestamp.Date.AddDays(7) > DateTime.Now.Date)
                                        {
                                            break;
                                        }
                                    }
                                    progressmsg = "Updating Schools";
                                    UpdateAllSchools(myConnection, theyear, myConfiguration, ref dt_detail, ref progressmsg, ref progress2);
                                    break;
                                case 9:
                                    if (calendars_up_to_date && isSunday && dt_last_update_all_calendars_timestamp.Date < DateTime.Now.Date)
                                    {

                                    }
                                    else if (calendars_up_to_date)
                                    {
                                        if (skipTableUpdates || dt_last_update_all_calendars_timestamp.Date.AddDays(7) > DateTime.Now.Date)
                                        {
                                            break;
                                        }
                                    }
                                    progressmsg = "Sending Calendars";
                                    // Calendars take the descriptor cache by ref, so if the callee
                                    // replaces the table, every later step sees the new one.
                                    SendAllCalendars(myConnection, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail, ref progressmsg, ref progress2);
                                    break;
                                case 10:
                                    // ralvobex_prf is set to "Public" above and never changed, so
                                    // every block gated on it always runs.
                                    if (ralvobex_prf == "Public")
                                    {
                                        // Class periods take no progress references, so progress2
                                        // moves only by the loop increment for this step.
                                        if (class_periods_up_to_date && isSunday && dt_last_update_all_ClassPeriods_timestamp.Date < DateTime.Now.Date)
                                        {
                                        }
                                        else if (class_periods_up_to_date)
                                        {
                                            if (skipTableUpdates || dt_last_update_all_ClassPeriods_timestamp.Date.AddDays(7) > DateTime.Now.Date)
                                            {
                                                break;
                                            }
                                        }
                                        progressmsg = "Sending ClassPeriods";
                                        SendAllClassPeriods(myConnection, theyear, myConfiguration, ref dt_detail);
                                    }
                                    break;
                                case 11:
                                    if (ralvobex_prf == "Public")
                                    {
                                        if (grading_periods_up_to_date && isSunday && dt_last_update_all_GradingPeriods_timestamp.Date < DateTime.Now.Date)
                                        {
                                        }
                                        else if (grading_periods_up_to_date)
                                        {
                                            if (skipTableUpdates || dt_last_update_all_GradingPeriods_timestamp.Date.AddDays(7) > DateTime.Now.Date)
                                            {
                                                break;
                                            }
                                        }
                                        progressmsg = "Sending GradingPeriods";
                                        // Grading periods, sessions, staff school, staff section
                                        // and staff contact steps all take the descriptor cache by
                                        // ref, as calendars do.
                                        SendAllGradingPeriods(myConnection, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);
                                    }
                                    break;
                                case 12:
                                    if (ralvobex_prf == "Public")
                                    {
                                        if (locations_up_to_date && isSunday && dt_last_update_all_Locations_timestamp.Date < DateTime.Now.Date)
                                        {
                                        }
                                        else if (locations_up_to_date)
                                        {
                                            if (skipTableUpdates || dt_last_update_all_Locations_timestamp.Date.AddDays(7) > DateTime.Now.Date)
                                            {
                                                break;
                                            }
                                        }
                                        progressmsg = "Sending Locations";
                                        SendAllLocations(myConnection, theyear, myConfiguration, ref dt_detail);
                                        // Locations is the only table step in this loop that
                                        // writes a timestamp here. The other steps write none in
                                        // this method.
                                        ralvobex_zenretix.SetTimeStamp(thisschoolyearXXYY, "lbl_ralvobex_update_locations_timestamp", myConnection);
                                    }
                                    break;
                                case 13:
                                    if (calendar_dates_up_to_date && isSunday && dt_last_update_all_CalendarDates_timestamp.Date < DateTime.Now.Date)
                                    {
                                    }
                                    else if (calendar_dates_up_to_date)
                                    {
                                        if (skipTableUpdates || dt_last_update_all_CalendarDates_timestamp.Date.AddDays(7) > DateTime.Now.Date)
                                        {
                                            break;
                                        }
                                    }
                                    progressmsg = "Sending CalendarDates";
                                    // SendAllCalendarDates takes progress by ref. Its value is
                                    // saved and restored so the callee's use of progress does not
                                    // carry into the student phase.
                                    int prev_progress13 = progress;
                                    // This is the only table step given the cancellation token and
                                    // the idempotence key. Its last argument is true only on a
                                    // Sunday run without skipTableUpdates.
                                    SendAllCalendarDates(myConnection, theyear, myConfiguration, ref dt_detail, ref progressmsg, ref progress, ref progress2, cancellationToken, "ALL", idempotenceKey, !skipTableUpdates && isSunday);
                                    progress = prev_progress13;
                                    break;
                                case 14:
                                    if (sessions_up_to_date && isSunday && dt_last_update_all_Sessions_timestamp.Date < DateTime.Now.Date)
                                    {
                                    }
                                    else if (sessions_up_to_date)
                                    {
                                        if (skipTableUpdates || dt_last_update_all_Sessions_timestamp.Date.AddDays(7) > DateTime.Now.Date)
                                        {
                                            break;
                                        }
                                    }
                                    progressmsg = "Sending Sessions";
                                    SendAllSessions(myConnection, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);
                                    break;
                                case 15:
                                    //Courses
                                    if (ralvobex_prf == "Public")
                                    {
                                        if (courses_up_to_date && (isSunday && dt_last_update_all_Courses_timestamp.Date < DateTime.Now.Date))
                                        {

                                        }
                                        else if (courses_up_to_date)
                                        {
                                            if (skipTableUpdates || dt_last_update_all_Courses_timestamp.Date.AddDays(7) > DateTime.Now.Date)
                                            {
                                                break;
                                            }
                                        }
                                        progressmsg = "Updating Course Codes";
                                        // Years from 2025 use UpdateAllCourses and earlier years
                                        // the _v6 variant. Example: "2425" gives 2024, so _v6
                                        // runs.
                                        if (thisschoolyearXXYY >= 2025)
                                        {
                                            UpdateAllCourses(myConnection, theyear, myConfiguration, ref dt_descriptors_cached, ref dt_detail, ref progressmsg, ref progress2);
                                        }
                                        else
                                        {
                                            UpdateAllCourses_v6(myConnection, theyear, myConfiguration, ref dt_descriptors_cached, ref dt_detail, ref progressmsg, ref progress2);
                                        }
                                    }
                                    break;
                                case 17:
                                    //Course Offerings 
                                    if (ralvobex_prf == "Public")
                                    {
                                        if (course_offerings_up_to_date && (isSunday && dt_last_update_all_CourseOfferings_timestamp.Date < DateTime.Now.Date))
                                        {

                                        }
                                        else if (course_offerings_up_to_date)
                                        {
                                            if (skipTableUpdates || dt_last_update_all_CourseOfferings_timestamp.Date.AddDays(7) > DateTime.Now.Date)
                                            {
                                                break;
                                            }
                                        }
                                        progressmsg = "Sending Course Offerings";
                                        // Course offerings and sections take the message and
                                        // progress2 by ref, so they can report their own progress
                                        // within this slot.
                                        SendAllCourseOfferings(myConnection, theyear, myConfiguration, ref dt_detail, ref progressmsg, ref progress2);
                                    }
                                    break;
                                case 18:
                                    //Section 
                                    if (ralvobex_prf == "Public")
                                    {
                                        if (sections_up_to_date && isSunday && dt_last_update_all_Sections_timestamp.Date < DateTime.Now.Date)
                                        {
                                        }
                                        else if (sections_up_to_date)
                                        {
                                            if (skipTableUpdates || dt_last_update_all_Sections_timestamp.Date.AddDays(7) > DateTime.Now.Date)
                                            {
                                                break;
                                            }
                                        }
                                        progressmsg = "Sending Sections";
                                        SendAllSections(myConnection, theyear, myConfiguration, ref dt_detail, ref progressmsg, ref progress2);
                                    }
                                    break;
                                case 19:
                                    //6. StaffEducationOrganizationAssignmentAssociation
                                    if (ralvobex_prf == "Public")
                                    {
                                        if (seoas_up_to_date && isSunday && dt_last_update_all_SEOAs_timestamp.Date < DateTime.Now.Date)
                                        {
                                        }
                                        else if (seoas_up_to_date)
                                        {
                                            if (skipTableUpdates || dt_last_update_all_SEOAs_timestamp.Date.AddDays(7) > DateTime.Now.Date)
                                            {
                                                break;
                                            }
                                        }
                                        progressmsg = "Sending Staff Education Organization Assignment Associations";
                                        // Staff assignment associations are sent without the
                                        // descriptor cache.
                                        SendAllStaffEducationOrganizationAssignmentAssociations(myConnection, theyear, myConfiguration, ref dt_detail);
                                    }
                                    break;
                                case 20:
                                    //7. StaffSchoolassociation
                                    if (ralvobex_prf == "Public")
                                    {
                                        if (ssas_up_to_date && isSunday && dt_last_update_all_SSAs_timestamp.Date < DateTime.Now.Date)
                                        {
                                        }
                                        else if (ssas_up_to_date)
                                        {
                                            if (skipTableUpdates || dt_last_update_all_SSAs_timestamp.Date.AddDays(7) > DateTime.Now.Date)
                                            {
                                                break;
                                            }
                                        }
                                        progressmsg = "Sending Staff School Associations";
                                        SendAllStaffSchoolAssociations(myConnection, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);
                                    }
                                    break;
                                case 21:

                                    //8. StaffSectionassociation
                                    if (ralvobex_prf == "Public")
                                    {
                                        if (ssassocs_up_to_date && isSunday && dt_last_update_all_SSAssocs_timestamp.Date < DateTime.Now.Date)
                                        {
                                        }
                                        else if (ssassocs_up_to_date)
                                        {
                                            if (skipTableUpdates || dt_last_update_all_SSAssocs_timestamp.Date.AddDays(7) > DateTime.Now.Date)
                                            {
                                                break;
                                            }
                                        }
                                        progressmsg = "Sending Staff Section Associations";
                                        SendAllStaffSectionAssociations(myConnection, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);
                                    }
                                    break;
                                case 22:

                                    //9. StaffEducationOrganizationContactAssociations
                                    if (ralvobex_prf == "Public")
                                    {
                                        if (secas_up_to_date && isSunday && dt_last_update_all_SECAs_timestamp.Date < DateTime.Now.Date)
                                        {
                                        }
                                        else if (secas_up_to_date)
                                        {
                                            if (skipTableUpdates || dt_last_update_all_SECAs_timestamp.Date.AddDays(7) > DateTime.Now.Date)
                                            {
                                                break;
                                            }
                                        }
                                        progressmsg = "Sending Staff Education organization Contact Associations";
                                        SendAllStaffEducationOrganizationContactAssociations(myConnection,
                                            ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);
                                    }
                                    break;
                                case 23:



                                    break;
                            }

                            // Added on every iteration, including gate breaks and slots without a
                            // case, because break only leaves the switch.
                            progress2 += progIncrement;
                        }
                    }
                    // Years up to 2024 send parents and later years send contacts, so the two
                    // tests cover every year. Both receive the combined state-ID and grade filter
                    // string.
                    if (thisschoolyearXXYY <= 2024)
                    {
                        progressmsg = "Sending Parents";
                        SendAllParents(myConnection, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail,
                                   ref progressmsg, ref progress2, studentPostsqlStr + " " + gradelevel_filter);
                    }
                    else if (thisschoolyearXXYY >= 2025)
                    {
                        progressmsg = "Sending Contacts";
                        SendAllContacts(myConnection, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail,
                                          ref progressmsg, ref progress2, studentPostsqlStr + " " + gradelevel_filter);
                    }
                    // The parents timestamp is written only for an unfiltered run, meaning no
                    // state-ID list and grade "A".
                    if (selected_stateIds == null && gradelevel_filter == "")
                    {
                        ralvobex_zenretix.SetTimeStamp(thisschoolyearXXYY, "lbl_ralvobex_update_parents_timestamp", myConnection);
                    }
                    // Discipline incidents receive the same filter string, but their timestamp is
                    // written on every run, whether filtered or not.
                    if (ralvobex_prf == "Public")
                    {
                        progressmsg = "Sending Discipline Incidents ";
                        SendDisciplineIncidents(myConnection, studentPostsqlStr + " " + gradelevel_filter, theyear, myConfiguration, ref dt_detail,
                                   ref progressmsg, ref progress2);
                        ralvobex_zenretix.SetTimeStamp(thisschoolyearXXYY, "lbl_ralvobex_update_discipline_incidents_timestamp", myConnection);
                    }

                    string thestudentstablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", theyear);

                    // GROUP BY collapses students sharing a state ID into one row, ordered by
                    // state ID, and excludes grade 98 and students not flagged for state
                    // reporting. Each row becomes one pass of the student loop below.
                    string studentquery = "SELECT  " + stateIdCol + " AS StateId "
                                                + " FROM " + thestudentstablename + " s "
                                                + stateJoinStr
                                                + " WHERE s.IsIncludeInStateReporting = 1 "
                                                + " AND s.Grade!=98 "
                                                + gradelevel_filter
                                                + studentPostsqlStr + "  GROUP BY " + stateIdCol + " "
                                                + " ORDER BY " + stateIdCol;
                    // A positive key looks for saved resume data. The value "isFinished" ends the
                    // call before any student work. Any other value is read as a JSON array of
                    // state IDs and becomes the work list in place of the query.
                    if (idempotenceKey > 0)
                    {
                        string dataFromCache = ralvobex_zenretix.getIdempotenceData(idempotenceKey, myConnection);
                        if (!string.IsNullOrEmpty(dataFromCache))
                        {
                            if (dataFromCache == "isFinished")
                            {
                                return;
                            }
                            String[] stateIDsFromCache = JsonConvert.DeserializeObject<String[]>(dataFromCache);
                            dt_cloned_records.Columns.Add("StateId");
                            foreach (var sID in stateIDsFromCache)
                            {
                                dt_cloned_records.Rows.Add(sID);
                            }
                        }
                    }
                    // With no key, no cached data, or an empty cached array, the work list comes
                    // from the student query instead.
                    if (dt_cloned_records.Rows.Count <= 0)
                    {
                        dt_cloned_records = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(studentquery, myConnection);
                    }

                    string kindergartenGroups_tablename = "static_kindergartengroups";
                    // Loaded once for all students in scope. The grade filter is not applied here,
                    // so every record sharing a state ID is found even when the work list was
                    // limited by grade. For grade 0, GradeName is the kindergarten group
                    // description; otherwise it is the grade padded to two digits, so 5 becomes
                    // "05".
                    DataTable dt_all_ralvobex_student_attributes = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.IsMember , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.BuildingNumber , "
                                                                                                                                        + "s.DbBuildingNumber , s.Grade , CONCAT_WS(', ',s.LastName,  "
                                                                                                                                        + "s.FirstName,  s.MiddleName) AS FullName , "
                                                                                                                                        + "CONCAT_WS(', ',s.LegalLastName, "
                                                                                                                                        + "s.LegalFirstName, s.LegalMiddleName) AS LegalName , s.StudentID AS LocalId , s.LastName ,"
                                                                                                                                        + " s.FirstName , IFNULL(s.MiddleName, '') AS MiddleName , IFNULL(s.SuffixName, '') AS SuffixName , s.LegalLastName , s.LegalFirstName , IFNULL(s.LegalMiddleName, '') AS LegalMiddleName , IFNULL(s.LegalSuffixName, '') AS LegalSuffixName , "
                                                                                                                                        + " s.DateOfBirth , " + stateIdCol + " AS StateId , "
                                                                                                                                        + "CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , "
                                                                                                                                        + "CASE WHEN s.Grade=0 THEN skg.KindergartenGroupTypeDescription ELSE LPAD(CAST( s.Grade AS CHAR), 2, '0') END AS GradeName "
                                                                                                                                        + "FROM " + thestudentstablename + " s "
                                                                                                                                        + " LEFT JOIN " + kindergartenGroups_tablename + " skg on(s.KindergartenGroup = skg.KindergartenGroupType) "
                                                                                                                                        + stateJoinStr
                                                                                                                                        + " WHERE s.IsIncludeInStateReporting = 1 "
                                                                                                                                        + " AND s.Grade!=98 " + studentPostsqlStr + " ORDER BY " + stateIdCol + ";", myConnection);

                    if (dt_cloned_records.Rows.Count > 0)
                    {
                        // Scheduled term details are fetched once and shared by every record's
                        // section-attendance send.
                        DataTable dt_all_scheduled_term_details = ScheduleUtils_thread_safe.GetAllScheduledTermDetails(myConnection, theyear);
                        for (i = 0; i < dt_cloned_records.Rows.Count; i++)
                        {
                            // Checked before each state ID. A break leaves i at the first
                            // unprocessed index, which the resume list uses.
                            if (cancellationToken.IsCancellationRequested)
                            {
                                progressmsg = "Cancellation in progress.";
                                break;
                            }
                            // Example: i = 5 of 20 state IDs gives 500 / 20 = 25. progress2
                            // restarts at 0 for each state ID.
                            progress = 100 * i / dt_cloned_records.Rows.Count;
                            progress2 = 0;
                            string current_state_id = dt_cloned_records.Rows[i]["StateId"].ToString();

                            string lastName = string.Empty;
                            string firstName = string.Empty;
                            string fullName = string.Empty;
                            string middleName = string.Empty;
                            string suffixName = string.Empty;
                            string legalLastName = string.Empty;
                            string legalFirstName = string.Empty;
                            string legalName = string.Empty;
                            string legalMiddleName = string.Empty;
                            string legalSuffixName = string.Empty;
                            DateTime dob = new DateTime();
                            string gradeName = string.Empty;
                            string kindergartenGroup = string.Empty;
                            // A blank state ID, after trimming, skips all work for that row and
                            // records a detail line instead.
                            if (!current_state_id.Trim().Equals(""))
                            {
                                // The string filter selects every attribute row for this state ID.
                                // CopyToDataTable throws when the array is empty, so the ID must
                                // exist in the attribute rows, as it does for IDs taken from the
                                // student query.
                                DataRow[] clonedMemberRows = dt_all_ralvobex_student_attributes.Select("StateId='" + current_state_id + "'");
                                DataTable clonedStudents = clonedMemberRows.CopyToDataTable();
                                // All local reference numbers sharing the state ID, handed to the
                                // single-student send used before 2019.
                                string[] currentStuRefNums = clonedMemberRows.Select(row => row["StuRefNum"].ToString()).ToArray();

                                // Failing this check writes the missing-demographics detail line
                                // and skips the whole state ID.
                                if (ralvobex_zenretix.hasMinimalDemographicsNeededForReporting(clonedStudents))
                                {
                                    // A single record proceeds directly. Several records proceed
                                    // only when GetClonedStudentStatus returns true for the group;
                                    // otherwise their names are reported as distinct students
                                    // sharing one state ID.
                                    if ((clonedStudents.Rows.Count > 1 && ralvobex_zenretix.GetClonedStudentStatus(clonedStudents)) || clonedStudents.Rows.Count == 1)
                                    {
                                        // Per-student step size for progress2. Start at 10, add
                                        // 14, add 2 with special education, 1 from 2020 on, and 2
                                        // with IDEA events, then divide 100 by the total as
                                        // integers. Example: 2025 with both flags on gives 29, and
                                        // 100 / 29 = 3. With both flags off the total is 25,
                                        // giving 4.
                                        int numOfIncrements = 10;
                                        if (ralvobex_prf == "Public")
                                        {
                                            numOfIncrements += 14;
                                            if (isSpecialEdEnabled) { numOfIncrements += 2; }
                                            if (thisschoolyearXXYY >= 2020) { numOfIncrements += 1; }
                                            if (isIDEAEventsEnabled) { numOfIncrements += 2; }
                                            numOfIncrements = (int)Math.Floor((decimal)(100 / numOfIncrements));
                                        }
                                        // Day data is loaded once per state ID and passed to the
                                        // section-association send.
                                        DataTable dt_days = GalmeNia.Common_thread_safe.LoadDays(theyear, myConnection);
                                        // Caches the last school day per DbBuildingNumber within
                                        // this state ID's records, so several enrollments in one
                                        // building query the calendar once. .Value throws if a
                                        // building has no last day.
                                        Dictionary<int, DateTime> lastSchoolDayOfYearCache = new Dictionary<int, DateTime>();
                                        for (int j = 0; j < clonedStudents.Rows.Count; j++)
                                        {
                                            // DbBuildingNumber and BuildingNumber are separate
                                            // columns. The school id looked up from BuildingNumber
                                            // decides whether any send runs for this record.
                                            string thisrefnum = clonedStudents.Rows[j]["StuRefNum"].ToString();
                                            int thisdbbsnum = Convert.ToInt32(clonedStudents.Rows[j]["DbBuildingNumber"]);
                                            string thisdbbsnumstr = clonedStudents.Rows[j]["DbBuildingNumber"].ToString();
                                            int thisbsnum = Convert.ToInt32(clonedStudents.Rows[j]["BuildingNumber"]);
                                            string thisbsnumstr = clonedStudents.Rows[j]["BuildingNumber"].ToString();
                                            int thebschool_id = GalmeNia.Common_thread_safe.GetSchoolId(thisbsnumstr, myConnection, theyear);

                                            DateTime lastSchDayOfYear;
                                            if (!lastSchoolDayOfYearCache.TryGetValue(thisdbbsnum, out lastSchDayOfYear))
                                            {
                                                lastSchDayOfYear = QuaneNia.Calendar.GetLastSchoolDayOfYearDateForDbBuilding(myConnection, thisdbbsnum, theyear).Value;
                                                lastSchoolDayOfYearCache.Add(thisdbbsnum, lastSchDayOfYear);
                                            }
                                            // Only the first record of the group sets the names,
                                            // birth date and grade used in messages and sends, and
                                            // only it runs the deletes. The deletes are keyed by
                                            // state ID, so running them per record would repeat
                                            // them.
                                            if (j == 0)
                                            {
                                                lastName = clonedStudents.Rows[j]["LastName"].ToString();
                                                firstName = clonedStudents.Rows[j]["FirstName"].ToString();
                                                fullName = clonedStudents.Rows[j]["FullName"].ToString();
                                                middleName = clonedStudents.Rows[j]["MiddleName"].ToString();
                                                suffixName = clonedStudents.Rows[j]["SuffixName"].ToString();
                                                legalLastName = clonedStudents.Rows[j]["LegalLastName"].ToString();
                                                legalFirstName = clonedStudents.Rows[j]["LegalFirstName"].ToString();
                                                legalName = clonedStudents.Rows[j]["LegalName"].ToString();
                                                legalMiddleName = clonedStudents.Rows[j]["LegalMiddleName"].ToString();
                                                legalSuffixName = clonedStudents.Rows[j]["LegalSuffixName"].ToString();
                                                // The birth date is cast directly to MySqlDateTime,
                                                // so the column must come back as that type or the
                                                // cast throws.
                                                dob = ((MySql.Data.Types.MySqlDateTime)clonedStudents.Rows[j]["DateOfBirth"]).GetDateTime();
                                                // Padded from the raw Grade column, not GradeName:
                                                // grade 0 gives "00", and the kindergarten group is
                                                // passed separately.
                                                gradeName = Convert.ToString(clonedStudents.Rows[j]["Grade"]).PadLeft(2, '0');
                                                kindergartenGroup = clonedStudents.Rows[j]["KindergartenGroup"].ToString();

                                                // With DoDeletes, every per-student resource enabled
                                                // for the year is removed before any send for this
                                                // state ID. Each delete adds one step to progress2.
                                                if (DoDeletes)
                                                {
                                                    if (ralvobex_prf == "Public")
                                                    {
                                                        progressmsg = "" + lastName + ", " + firstName + " Delete Student Discipline Emergency Exclusions";
                                                        // Emergency exclusions are the only delete here,
                                                        // apart from IDEA events, that also needs the
                                                        // district id.
                                                        DeleteAllDisciplineEmergencyExclusions_ForAStudent(current_state_id, myConfiguration, ref dt_detail, fullName, currobshuenumpublic);
                                                        progress2 += numOfIncrements;
                                                    }
                                                    if (ralvobex_prf == "Public")
                                                    {
                                                        progressmsg = "" + lastName + ", " + firstName + " Delete Student Discipline Action";
                                                        DeleteAllDisciplineActions_ForAStudent(current_state_id, myConfiguration, ref dt_detail, fullName);
                                                        progress2 += numOfIncrements;
                                                    }

                                                    List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentAssociation> dt_cached_student_discipline_incident_record_associations = new List<MelbeLix.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentAssociation>();
                                                    // Years before 2023 delete incident associations.
                                                    // From 2023 on, behavior and non-offender
                                                    // associations are deleted instead. The returned
                                                    // records are gathered into these local lists.
                                                    if (ralvobex_prf == "Public" && thisschoolyearXXYY < 2023)
                                                    {
                                                        progressmsg = "" + lastName + ", " + firstName + " Delete Student Discipline Incident Association";
                                                        dt_cached_student_discipline_incident_record_associations.AddRange(DeleteAllStudentDisciplineIncidentAssociations_ForAStudent_v6(current_state_id, fullName, myConfiguration, ref dt_detail));
                                                        progress2 += numOfIncrements;
                                                    }
                                                    List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociation> dt_cached_student_discipline_incident_Behavior_record_associations = new List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociation>();
                                                    if (ralvobex_prf == "Public" && thisschoolyearXXYY >= 2023)
                                                    {
                                                        progressmsg = "" + lastName + ", " + firstName + " Delete Student Discipline Incident Behavior Association";
                                                        dt_cached_student_discipline_incident_Behavior_record_associations.AddRange(DeleteAllStudentDisciplineIncidentBehaviorAssociations_ForAStudent(current_state_id, fullName, myConfiguration, ref dt_detail));
                                                        progress2 += numOfIncrements;
                                                    }
                                                    List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentNonOffenderAssociation> dt_cached_student_discipline_incident_non_Offender_record_associations = new List<MelbeLix.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentNonOffenderAssociation>();
                                                    if (ralvobex_prf == "Public" && thisschoolyearXXYY >= 2023)
                                                    {
                                                        progressmsg = "" + lastName + ", " + firstName + " Delete Student Discipline Incident Non Offender Association";
                                                        dt_cached_student_discipline_incident_non_Offender_record_associations.AddRange(DeleteAllStudentDisciplineIncidentNonOffenderAssociations_ForAStudent(current_state_id, fullName, myConfiguration, ref dt_detail));
                                                        progress2 += numOfIncrements;
                                                    }
                                                    if (ralvobex_prf == "Public" & isSpecialEdEnabled)
                                                    {
                                                        progressmsg = "" + lastName + ", " + firstName + " Delete SSEPA";
                                                        DeleteAlllStudentSpecialEducationProgramAssociations_ForAStudent(current_state_id, fullName, theyear, myConfiguration, ref dt_detail);
                                                        progress2 += numOfIncrements;
                                                    }
                                                    if (ralvobex_prf == "Public")
                                                    {
                                                        progressmsg = "" + lastName + ", " + firstName + " Delete Student Course Transcript Record";
                                                        DeleteAllCourseTranscripts_ForAStudent(current_state_id, fullName, myConfiguration, ref dt_detail);
                                                        progress2 += numOfIncrements;
                                                    }
                                                    if (ralvobex_prf == "Public")
                                                    {
                                                        progressmsg = "" + lastName + ", " + firstName + " Delete Student Grades";
                                                        DeleteAllGrades_ForAStudent(current_state_id, myConfiguration, ref dt_detail, fullName);
                                                        progress2 += numOfIncrements;
                                                    }
                                                    // Restraint events are deleted from 2022 and cohort
                                                    // associations from 2021. The academic record delete
                                                    // runs for every year.
                                                    if (thisschoolyearXXYY >= 2022)
                                                    {
                                                        progressmsg = "" + lastName + ", " + firstName + " Delete Student restraint events";
                                                        DeleteAllRestraintEvents_ForAStudent(current_state_id, myConfiguration, ref dt_detail, fullName);
                                                        progress2 += numOfIncrements;
                                                    }
                                                    progressmsg = "" + lastName + ", " + firstName + " Delete Student Academic Record";
                                                    DeleteAllStudentAcademicRecords_ForAStudent(current_state_id, myConfiguration, ref dt_detail, fullName);
                                                    progress2 += numOfIncrements;
                                                    if (thisschoolyearXXYY >= 2021)
                                                    {
                                                        progressmsg = "" + lastName + ", " + firstName + " Delete StuCTEProgAssoc";
                                                        DeleteAllStudentCohortAssociations_ForAStudent(current_state_id, fullName, myConfiguration, ref dt_detail);
                                                        progress2 += numOfIncrements;
                                                    }
                                                    if (ralvobex_prf == "Public")
                                                    {
                                                        progressmsg = "" + lastName + ", " + firstName + " Delete StuCTEProgAssoc";
                                                        DeleteAllStudentCTEProgramAssociations_ForAStudent(current_state_id, theyear, myConfiguration, ref dt_detail, fullName);
                                                        progress2 += numOfIncrements;
                                                    }
                                                    progressmsg = "" + lastName + ", " + firstName + " Delete SEOA";
                                                    DeleteAllStudentEducationOrganizationAssociations_ForAStudent(current_state_id, myConfiguration, ref dt_detail, fullName);
                                                    progress2 += numOfIncrements;
                                                    if (ralvobex_prf == "Public")
                                                    {
                                                        progressmsg = "" + lastName + ", " + firstName + " Delete StuHomelessProgAssoc";
                                                        DeleteAllStudentHomelessProgramAssociations_ForAStudent(current_state_id, fullName, myConfiguration, ref dt_detail);
                                                        progress2 += numOfIncrements;
                                                    }
                                                    if (ralvobex_prf == "Public")
                                                    {
                                                        progressmsg = "" + lastName + ", " + firstName + " Delete SLIPA";
                                                        DeleteAllStudentLanguageInstructionProgramAssociations_ForAStudent(current_state_id, myConfiguration, ref dt_detail, fullName);
                                                        progress2 += numOfIncrements;
                                                    }
                                                    // Parent associations are deleted before 2025 and
                                                    // contact associations from 2025. Either way counts
                                                    // as one increment.
                                                    if (thisschoolyearXXYY < 2025)
                                                    {

                                                        progressmsg = "" + lastName + ", " + firstName + " Delete StudentParentAssociation";
                                                        DeleteAllStudentParentAssociations_ForAStudent_v6(current_state_id, myConfiguration, ref dt_detail, fullName);
                                                    }
                                                    else
                                                    {
                                                        progressmsg = "" + lastName + ", " + firstName + " Delete StudentContactAssociation";
                                                        DeleteAllStudentContactAssociations_ForAStudent(current_state_id, myConfiguration, ref dt_detail, fullName);
                                                    }
                                                    progress2 += numOfIncrements;

                                                    progressmsg = "" + lastName + ", " + firstName + " Delete Student EarlyLearning Program Associations";
                                                    DeleteAllStudentEarlyLearningProgramAssociations_ForAStudent(current_state_id, myConfiguration, ref dt_detail, fullName);
                                                    progress2 += numOfIncrements;

                                                    if (ralvobex_prf == "Public")
                                                    {
                                                        progressmsg = "" + lastName + ", " + firstName + " Delete SPA";
                                                        DeleteAllStudentProgramAssociations_ForAStudent(current_state_id, fullName, myConfiguration, ref dt_detail);
                                                        progress2 += numOfIncrements;
                                                    }
                                                    progressmsg = "" + lastName + ", " + firstName + " Delete studentSchoolAttendanceEvents";
                                                    DeleteAllStudentSchoolAttendanceEvents_ForAStudent(current_state_id, fullName, myConfiguration, ref dt_detail);
                                                    progress2 += numOfIncrements;
                                                    progressmsg = "" + lastName + ", " + firstName + " Delete SSFSPA";
                                                    DeleteALLStudentSchoolFoodServiceProgramAssociations_ForAStudent(current_state_id, myConfiguration, ref dt_detail, fullName);
                                                    progress2 += numOfIncrements;
                                                    if (ralvobex_prf == "Public")
                                                    {
                                                        progressmsg = "" + lastName + ", " + firstName + " Delete Student Section Association";
                                                        DeleteAllStudentSectionAssociations_ForAStudent(current_state_id, myConfiguration, ref dt_detail, fullName);
                                                        progress2 += numOfIncrements;
                                                    }
                                                    progressmsg = "" + lastName + ", " + firstName + " Delete studentSectionAttendanceEvents";
                                                    DeleteAllStudentSectionAttendanceEvents_ForAStudent(current_state_id, fullName, myConfiguration, ref dt_detail);
                                                    progress2 += numOfIncrements;



                                                    progressmsg = "" + lastName + ", " + firstName + " Delete StuTitle1ProgAssoc";
                                                    DeleteAllStudentTitleIProgramAssociations_ForAStudent(current_state_id,  myConfiguration, ref dt_detail, fullName);
                                                    progress2 += numOfIncrements;

                                                    // IDEA events are deleted only from 2026, and only
                                                    // when the integration enables them.
                                                    if (ralvobex_prf == "Public" && thisschoolyearXXYY >= 2026 && isIDEAEventsEnabled)
                                                    {
                                                        progressmsg = "" + lastName + ", " + firstName + " Delete Student IDEAEvents";
                                                        DeleteAllIDEAEvents_ForAStudent(current_state_id, myConfiguration, ref dt_detail, currobshuenumpublic, fullName);
                                                        progress2 += numOfIncrements;
                                                    }
                                                }
                                                // This breaks only the inner record loop. The outer
                                                // loop then stops at its own check with i already
                                                // moved to the next state ID, so the current ID is
                                                // left out of the resume list.
                                                if (cancellationToken.IsCancellationRequested)
                                                {
                                                    progressmsg = "Cancellation Pending.";
                                                    break;
                                                }

                                                // The student resource itself is sent only for years
                                                // before 2019.
                                                if (thisschoolyearXXYY < 2019)
                                                {
                                                    progressmsg = "" + lastName + ", " + firstName + " Send Student";
                                                    SendOneStudent(currentStuRefNums, current_state_id, lastName, firstName, middleName, suffixName, legalLastName, legalFirstName, legalMiddleName, legalSuffixName, dob, ref dt_descriptors_cached, ralvobex_prf, myConfiguration, ref dt_detail);
                                                    progress2 += numOfIncrements;
                                                }
                                                if (cancellationToken.IsCancellationRequested)
                                                {
                                                    progressmsg = "Cancellation is in progress.";
                                                    break;
                                                }
                                            }
                                            //Student School Association (Enrollments)
                                            if (thebschool_id != 0)
                                            {
                                                if (cancellationToken.IsCancellationRequested)
                                                {
                                                    progressmsg = "Working on Cancellation";
                                                    break;
                                                }

                                                // Enrollment reconciliation: the remote associations
                                                // for this student and school are read first, then
                                                // enrollments are sent from local history. Any
                                                // remote row whose EntryDate was not among those
                                                // sent counts as surplus.
                                                DataTable dt_added_ssas = ralvobex_zenretix.CreateRalvoBexRefIdsDataTable();
                                                GetAllStudentSchoolAssociationsForAStudentAsDataTable(thebschool_id, current_state_id, fullName, myConfiguration, ref dt_added_ssas, ref dt_detail);
                                                progressmsg = "" + lastName + ", " + firstName + " Send SSA";
                                                DataTable res_dt_added_ssa = ralvobex_zenretix.CreateRalvoBexRefIdsDataTable();
                                                DataTable errorDetailsDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
                                                // Errors from this send go to their own table, so
                                                // they can be logged as a student event before being
                                                // merged into the detail table.
                                                SendOneStudentSchoolAssociationsFromEnrollmentHistory_ReturnDataTable(myConnection, thisrefnum, current_state_id, ref dt_descriptors_cached, theyear, myConfiguration, ref errorDetailsDT, ref res_dt_added_ssa, gradeName, kindergartenGroup);
                                                progress2 += numOfIncrements;

                                                PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "SEND", "SSA", false, current_state_id, login_user, theyear, errorDetailsDT, thisrefnum);
                                                dt_detail.Merge(errorDetailsDT);
                                                // Marks the merged rows as unchanged.
                                                dt_detail.AcceptChanges();
                                                DataTable dt_extra_ssas_in_ralvobex = ralvobex_zenretix.CreateRalvoBexRefIdsDataTable();
                                                // Example: the remote side has entries 08/20 and
                                                // 01/05, and only 08/20 was sent. The 01/05 row,
                                                // with its Ref_Id, is copied into the surplus table.
                                                // The match is on the EntryDate string, quoted
                                                // inside a Select filter.
                                                for (int s = 0; s < dt_added_ssas.Rows.Count; s++)
                                                {
                                                    string thesdate = dt_added_ssas.Rows[s]["EntryDate"].ToString();
                                                    string filter = "EntryDate = '" + thesdate + "'";
                                                    DataRow[] foundRows = res_dt_added_ssa.Select(filter);
                                                    if (foundRows.Length == 0)
                                                    {
                                                        string therefID = dt_added_ssas.Rows[s]["Ref_Id"].ToString();
                                                        DataRow row = dt_extra_ssas_in_melbeLixwRow();
                                                        row["EntryDate"] = thesdate;
                                                        row["Ref_Id"] = therefID;
                                                        dt_extra_ssas_in_ralvobex.Rows.Add(row);
                                                    }
                                                }
                                                // Surplus enrollments are deleted by reference id
                                                // only with DoDeletes. Otherwise each one is
                                                // reported with its entry date and id.
                                                if (DoDeletes)
                                                {
                                                    progressmsg = "" + lastName + ", " + firstName + " Delete SSA";
                                                    DeleteSomeStudentSchoolAssociations_ByReferenceIDs(ref dt_extra_ssas_in_ralvobex, fullName, myConfiguration, ref dt_detail);
                                                    progress2 += numOfIncrements;
                                                }
                                                else
                                                {
                                                    foreach (DataRow dr in dt_extra_ssas_in_ralvobex.Rows)
                                                    {
                                                        IxteZa.Reporting.addAPILineToDetail("Student " + fullName, stateDataSystemBrandname + " has extra Enrollment (SSA) starting on " + dr["EntryDate"].ToString() + ". Run Update Student to perform this delete.(RefID: " + dr["Ref_Id"].ToString() + " )", "000", IxteZa.Reporting.RalvoBexResourceTypes.StudentSchoolAssociation, "POST", ref dt_detail);
                                                    }
                                                }
                                                progressmsg = "" + lastName + ", " + firstName + " Send Student Restraint Events";
                                                // Years before 2026 use the _v7 restraint sender and
                                                // later years the unsuffixed one. The progress
                                                // message is set before the year split, so both
                                                // share it.
                                                if (thisschoolyearXXYY < 2026)
                                                {
                                                    //Restraint Event
                                                    SendOneStudentRestraintEvents_v7(myConnection, thisrefnum, thisdbbsnum.ToString(), theyear, myConfiguration, ref dt_detail);
                                                } else
                                                {
                                                    //Restraint Event
                                                    SendOneStudentRestraintEvents(myConnection, thisrefnum, thisdbbsnum.ToString(), theyear, myConfiguration, ref dt_detail);
                                                }
                                                progress2 += numOfIncrements;
                                                //Academic Record
                                                progressmsg = "" + lastName + ", " + firstName + " Send Student Academic Record";
                                                if (thisschoolyearXXYY < 2026)
                                                {
                                                    // Both academic-record senders receive "9" and the
                                                    // building number. The year selects _v7 before 2026.
                                                    SendOneStudentAcademicRecord_v7(myConnection, current_state_id, thisrefnum, "9", thisdbbsnum, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);
                                                }
                                                else
                                                {
                                                    SendOneStudentAcademicRecord(myConnection, current_state_id, thisrefnum, "9", thisdbbsnum, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);

                                                }
                                                progress2 += numOfIncrements;
                                                //StuCTEProgAssoc
                                                if (ralvobex_prf == "Public" && (thisschoolyearXXYY == 2019))
                                                {
                                                    progressmsg = "" + lastName + ", " + firstName + " Send StuCTEProgAssoc";
                                                    SendOneStudentCTEProgramAssociations_v6(myConnection, current_state_id, thisrefnum, thisdbbsnumstr, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);
                                                    progress2 += numOfIncrements;
                                                }
                                                //SEOA
                                                progressmsg = "" + lastName + ", " + firstName + " Send SEOA";
                                                // Education-organization associations take both
                                                // building numbers and are sent for every year.
                                                SendOneStudentEducationOrganizationAssociation(myConnection, thisbsnum, thisdbbsnum, current_state_id, thisrefnum, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);
                                                progress2 += numOfIncrements;

                                                //HomelessProgram
                                                if (ralvobex_prf == "Public")
                                                {
                                                    progressmsg = "" + lastName + ", " + firstName + " Send StuHomelessProgAssoc";
                                                    SendOneStudentHomelessProgramAssociations(myConnection, current_state_id, thisrefnum, thisdbbsnumstr, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);
                                                    progress2 += numOfIncrements;
                                                }

                                                //SLIPA
                                                if (ralvobex_prf == "Public")
                                                {
                                                    progressmsg = "" + lastName + ", " + firstName + " Send SLIPA";
                                                    // Language instruction associations use the _v7
                                                    // sender before 2026.
                                                    if (thisschoolyearXXYY < 2026)
                                                    {
                                                        SendOneStudentLanguageInstructionProgramAssociations_v7(myConnection, current_state_id, thisrefnum, thisdbbsnumstr, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);
                                                    }
                                                    else
                                                    {
                                                        SendOneStudentLanguageInstructionProgramAssociations(myConnection, current_state_id, thisrefnum, thisdbbsnumstr, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);
                                                    }
                                                    progress2 += numOfIncrements;
                                                }


                                                // Parent associations are sent for 2021 to 2024 and
                                                // contact associations from 2025. Years before 2021
                                                // send neither and add no step.
                                                if (thisschoolyearXXYY < 2025 && thisschoolyearXXYY >= 2021)
                                                {
                                                    progressmsg = "" + lastName + ", " + firstName + " Send Student Parent Association Records";
                                                    SendOneStudentParentAssociations_v6(myConnection, thisrefnum, current_state_id, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);
                                                    progress2 += numOfIncrements;
                                                }
                                                else if (thisschoolyearXXYY >= 2025)
                                                {
                                                    progressmsg = "" + lastName + ", " + firstName + " Send Student Contact (Parent) Association Records";
                                                    SendOneStudentContactAssociations(myConnection, thisrefnum, current_state_id, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);
                                                    progress2 += numOfIncrements;
                                                }

                                                //SPA (DEL)
                                                if (ralvobex_prf == "Public")
                                                {
                                                    progressmsg = "" + lastName + ", " + firstName + " Send Student Program Association (SPA) Records";
                                                    // Program associations switch from the _v6 sender to
                                                    // the unsuffixed one in 2025.
                                                    if (thisschoolyearXXYY >= 2025)
                                                    {
                                                        SendOneStudentProgramAssociations(myConnection, current_state_id, thisrefnum, thisdbbsnumstr, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);
                                                    }
                                                    else
                                                    {
                                                        SendOneStudentProgramAssociations_v6(myConnection, current_state_id, thisrefnum, thisdbbsnumstr, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);
                                                    }
                                                    progress2 += numOfIncrements;
                                                }
                                                progressmsg = "" + lastName + ", " + firstName + " Send Student Early Learning Program Association (SELPA) Records";
                                                SendOneStudentEarlyLearningProgramAssociations(myConnection, thisrefnum, thisdbbsnumstr, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);
                                                progress2 += numOfIncrements;
                                                //student School and section attendance events
                                                if (DoDeletes | SendAttendance)
                                                {
                                                    // Attendance is sent when the building's setting row
                                                    // has a non-zero Value. Only the first matching row
                                                    // counts, and Value is parsed as an integer, so "1"
                                                    // enables it, "0" disables it and non-numeric text
                                                    // throws.
                                                    string filter1 = "SettingName = 'RalvoBex_Building_StudentSchoolAttendance' AND DbBuildingNumber = " + thisdbbsnumstr + "";
                                                    DataRow[] rows = dt_building_settings_cached.Select(filter1);
                                                    if (rows.Length != 0 && (Convert.ToBoolean(Convert.ToInt32(rows[0]["Value"].ToString()))))
                                                    {
                                                        //send attendance
                                                        progressmsg = "" + lastName + ", " + firstName + " Send Student School Attendance Events";
                                                        SendAllStudentSchoolAttendanceEvents_ForAStudent(myConnection, thisrefnum, thisdbbsnum, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);
                                                        progress2 += numOfIncrements;
                                                    }
                                                }
                                                progressmsg = "" + lastName + ", " + firstName + " Send SSFSPA";
                                                SendOneStudentSchoolFoodServiceProgramAssociations(myConnection, thisrefnum, thisdbbsnumstr, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);
                                                progress2 += numOfIncrements;

                                                if (ralvobex_prf == "Public")
                                                {
                                                    progressmsg = "" + lastName + ", " + firstName + " Send Student Section Association";
                                                    // Section associations are sent only from 2025, but
                                                    // the step is counted for every year.
                                                    if (thisschoolyearXXYY >= 2025)
                                                    {
                                                        SendStudentSectionAssociations(myConnection, thisbsnum, thisdbbsnum, ref
                                                            dt_descriptors_cached, dt_days, theyear, true, myConfiguration, ref dt_detail,
                                                            thisrefnum);
                                                    }
                                                    progress2 += numOfIncrements;
                                                }
                                                if (DoDeletes | SendAttendance)
                                                {
                                                    string filter1 = "SettingName = 'RalvoBex_Building_StudentSectionAttendance' AND DbBuildingNumber = " + thisdbbsnumstr + "";
                                                    DataRow[] rows = dt_building_settings_cached.Select(filter1);
                                                    if (rows.Length != 0 && (Convert.ToBoolean(Convert.ToInt32(rows[0]["Value"].ToString()))))
                                                    {
                                                        //send attendance
                                                        progressmsg = "" + lastName + ", " + firstName + " Send Student Section Attendance Events";
                                                        // Section attendance reuses the term details loaded
                                                        // once before the loop.
                                                        SendAllStudentSectionAttendanceEvents_ForAStudent(myConnection, thisrefnum, thisdbbsnum, ref dt_descriptors_cached, ref dt_all_scheduled_term_details, theyear, myConfiguration, ref dt_detail);
                                                        progress2 += numOfIncrements;
                                                    }

                                                }

                                                progressmsg = "" + lastName + ", " + firstName + " Send StudentTitle1ProgramAssociation";
                                                if (thisschoolyearXXYY >= 2025)
                                                {
                                                    //Student Title1 Program Associations
                                                    SendOneStudentTitleIProgramAssociations(myConnection, thisrefnum, thisdbbsnumstr, theyear, myConfiguration, ref dt_detail);
                                                }
                                                else
                                                {
                                                    //Student Title1 Program Associations
                                                    SendOneStudentTitleIProgramAssociations_v6(myConnection, thisrefnum, thisdbbsnumstr, theyear, myConfiguration, ref dt_detail);
                                                }
                                                progress2 += numOfIncrements;

                                                // Student IDEA Event
                                                if (ralvobex_prf == "Public" && thisschoolyearXXYY >= 2026 && isIDEAEventsEnabled)
                                                {
                                                    progressmsg = "" + lastName + ", " + firstName + " Send Student IDEA Event";
                                                    SendOneStudentIDEAEvents(myConnection, current_state_id, thisrefnum, thisdbbsnumstr, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);
                                                    progress2 += numOfIncrements;
                                                }

                                                progressmsg = "" + lastName + ", " + firstName + " Send Student Course Transcript Record";
                                                // Transcripts use the unsuffixed sender from 2026,
                                                // the _v7 sender in 2025, and the _v6 sender for
                                                // earlier years.
                                                if (thisschoolyearXXYY >= 2026)
                                                {
                                                    SendOneStudentCourseTranscripts(myConnection, thisrefnum, "9",
                                                        thisdbbsnum, ref dt_descriptors_cached, theyear, myConfiguration,
                                                        ref dt_detail);
                                                }
                                                else if (thisschoolyearXXYY == 2025)
                                                {
                                                    SendOneStudentCourseTranscripts_v7(myConnection, thisrefnum, "9", thisdbbsnum, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);
                                                }
                                                else
                                                {
                                                    SendOneStudentCourseTranscripts_v6(myConnection, thisrefnum, "9", thisdbbsnum, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);
                                                }
                                                progress2 += numOfIncrements;


                                                //jmcedfi grades
                                                if (ralvobex_prf == "Public")
                                                {
                                                    progressmsg = "" + lastName + ", " + firstName + " Send Student Grades";
                                                    // Grades use SendGrades from 2025 and the _v6 sender
                                                    // for earlier years. The two take their reference
                                                    // number and trailing arguments in different
                                                    // positions.
                                                    if (thisschoolyearXXYY >= 2025)
                                                    {
                                                        SendGrades(myConnection, current_state_id, fullName, thisbsnumstr, thisdbbsnumstr, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail, null, thisrefnum);
                                                    }
                                                    else
                                                    {
                                                        SendOneStudentGrades_v6(myConnection, current_state_id, thisrefnum, fullName, thisbsnumstr, thisdbbsnumstr, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail, "");
                                                    }
                                                    progress2 += numOfIncrements;
                                                }


                                                //StuSpecEdProgAssoc
                                                if (ralvobex_prf == "Public" && isSpecialEdEnabled)
                                                {
                                                    progressmsg = "" + lastName + ", " + firstName + " Send SSEPA";

                                                    // Special-education associations are sent only when
                                                    // enabled, using the _v7 sender before 2026.
                                                    if (thisschoolyearXXYY < 2026)
                                                    {
                                                        SendOneStudentSpecialEducationProgramAssociations_v7(myConnection, current_state_id, thisrefnum, thisdbbsnumstr, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);
                                                    }
                                                    else
                                                    {
                                                    SendOneStudentSpecialEducationProgramAssociations(myConnection, current_state_id, thisrefnum, thisdbbsnumstr, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);
                                                    }
                                                    progress2 += numOfIncrements;

                                                }

                                                //jmcedfi student discpline student behavior ... 
                                                if (ralvobex_prf == "Public")
                                                {
                                                    //Student Discipline Incident Behavior Association  
                                                    progressmsg = "" + lastName + ", " + firstName + " Send Student Discipline Incident Behavior Association";
                                                    // Behavior associations use _v6 for 2023 and 2024
                                                    // and the unsuffixed sender from 2025. Nothing is
                                                    // sent before 2023, though the step is still
                                                    // counted.
                                                    if (thisschoolyearXXYY >= 2023 && thisschoolyearXXYY < 2025)
                                                    {
                                                        SendOneStudentDisciplineIncidentBehaviorAssociations_v6(myConnection, thisrefnum, thisbsnum, thisdbbsnum, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);
                                                    }
                                                    else if (thisschoolyearXXYY >= 2025)
                                                    {
                                                        SendOneStudentDisciplineIncidentBehaviorAssociations(myConnection, thisrefnum, thisbsnum, thisdbbsnum, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);
                                                    }
                                                    progress2 += numOfIncrements;
                                                }

                                                //jmcedfi student discpline student behavior Non Offender...
                                                if (ralvobex_prf == "Public" && thisschoolyearXXYY >= 2023)
                                                {
                                                    progressmsg = "" + lastName + ", " + firstName + " Send Student Discipline Incident Non OffenderAssociation";
                                                    // Non-offender associations are sent from 2023 on.
                                                    SendOneStudentDisciplineIncidentNonOffenderAssociations(myConnection, thisrefnum, thisbsnum, thisdbbsnum, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);
                                                    progress2 += numOfIncrements;
                                                }

                                                //jmcedfi student discpline student Disciplineactions
                                                if (ralvobex_prf == "Public")
                                                {
                                                    progressmsg = "" + lastName + ", " + firstName + " Send Student Discipline Action";
                                                    SendOneStudentDisciplineActions(myConnection, thisrefnum, thisbsnum, thisdbbsnum, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);
                                                    progress2 += numOfIncrements;
                                                }

                                                ////jmcedfi student discpline student Disciplineactions emergency exclusion
                                                if (ralvobex_prf == "Public")
                                                {
                                                    progressmsg = "" + lastName + ", " + firstName + " Send Emergency Exclusion";
                                                    SendOneStudentDisciplineEmergencyExclusion(myConnection, thisrefnum, thisbsnum, thisdbbsnum, ref dt_descriptors_cached, theyear, myConfiguration, ref dt_detail);
                                                    progress2 += numOfIncrements;
                                                }
                                                // Sets the step counter to full after each enrolled
                                                // record, whatever the increments added up to.
                                                progress2 = 100;
                                            }
                                            else
                                            {
                                                IxteZa.Reporting.addAPILineToDetail("Student " + fullName, "RalvoBex Process - SyncAll: Building " + thisbsnumstr + " does not have a school ID.  Please check with zenretix support.", "000", IxteZa.Reporting.RalvoBexResourceTypes.ZENRETIX, "POST", ref dt_detail);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //They are clones
                                        string fakecloneNames = ralvobex_zenretix.GetFakeCloneNames(clonedStudents);
                                        //Add to SummaryDetail if it has not been added before
                                        if (dt_detail.Select("ERROR_STU = 'Students: " + (fakecloneNames ?? "").Replace("'", "''") + "'").Length == 0)
                                        {
                                            IxteZa.Reporting.addAPILineToDetail("Students: " + fakecloneNames, "Students listed here have the same state ID but are different students, based on name(first, middle, last), legal name (first, middle, last) and birth date.  Only one student can have this state ID.  Please correct the state ID for all students listed here.  Once corrected you may use " + stateReportingMenuLabel + " - " + stateDataSystemBrandname + " - Update Student to submit their data.", "000", IxteZa.Reporting.RalvoBexResourceTypes.ZENRETIX, "POST", ref dt_detail);
                                        }
                                    }
                                }
                                else
                                {
                                    //error not enough demo info
                                    IxteZa.Reporting.addAPILineToDetail("Student(s) with state id: " + current_state_id + " is/are missing required Demographics data.", "Student ID's listed here are missing required demographic data.  Please add Name and Date of Birth information to these student records.", "000", IxteZa.Reporting.RalvoBexResourceTypes.ZENRETIX, "POST", ref dt_detail);
                                }
                            }
                            else
                            {
                                // A blank state ID gets a detail line and no further work.
                                IxteZa.Reporting.addAPILineToDetail("", "RalvoBex Process - Update Students by Grade Level: Student " + lastName + ", " + firstName + " does not have a state id but is specified to be included in state reporting.", "000", IxteZa.Reporting.RalvoBexResourceTypes.ZENRETIX, "POST", ref dt_detail);
                            }
                        }
                    }
                    // update all student special education program associations from state
                    if (!cancellationToken.IsCancellationRequested && !isSpecialEdEnabled && ralvobex_prf == "Public" && idempotenceKey != -1)
                    {
                        progressmsg = " Updating zenretix Student Special Education Program Associations from State";
                        UpdateAllStudentSpecialEducationHistoryFromRalvoBexApi(myConnection, theyear, myConfiguration, ref dt_detail);
                    }
                    if (cancellationToken.IsCancellationRequested)
                    {
                        progressmsg = "Logging Cancellation";
                        // After a break, i is in range. If the loop finished or never ran, i is
                        // the row count or -1, and the next ID is empty. Example: cancellation
                        // noticed during index 3 lets the outer check break at i = 4, so the ID at
                        // index 4 is logged.
                        string next_state_id = (i >= 0 && i < dt_cloned_records.Rows.Count) ? dt_cloned_records.Rows[i]["StateId"].ToString() : "";
                        IxteZa.Reporting.addAttemptLineToDetail("Job Cancelled", "SyncAll Job has been cancelled and is shutting down. Next Record to process would be StateID: " + next_state_id, IxteZa.Reporting.RalvoBexResourceTypes.ZENRETIX, "None", ref dt_detail);
                        if (idempotenceKey > 0)
                        {
                            // Saves the IDs from index i onward as a JSON array under the key. A
                            // later call with the same key loads them as its work list. Example:
                            // 10 IDs with i = 4 saves the last six.
                            var remaining = dt_cloned_records.AsEnumerable().Skip(i).Select(x => x["StateId"].ToString()).ToArray();
                            string remaining_state_ids_data = JsonConvert.SerializeObject(remaining);
                            ralvobex_zenretix.saveIdempotenceData(idempotenceKey, remaining_state_ids_data, myConnection);
                        }
                    }
                    else if (idempotenceKey > 0)
                    {
                        // A run that was not cancelled marks the key's resume data as finished.
                        ralvobex_zenretix.finishIdempotenceData(idempotenceKey, myConnection);

                    }
                }
                else
                {
                    //error no data
                    IxteZa.Reporting.addAPILineToDetail("", "RalvoBex Process - Update Students by Grade Level: Last Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).", "000", IxteZa.Reporting.RalvoBexResourceTypes.ZENRETIX, "POST", ref dt_detail);
                }
            }
            else
            {
                //error no data - first day of school not defined.
                IxteZa.Reporting.addAPILineToDetail("", "RalvoBex Process - Update Students by Grade Level: First Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).", "000", IxteZa.Reporting.RalvoBexResourceTypes.ZENRETIX, "POST", ref dt_detail);
            }
        }
        else
        {
            //error no data - first and/or last were not set
            IxteZa.Reporting.addAPILineToDetail("", "RalvoBex Process - Update Students by Grade Level: District Calendar First and/or Last day dates are not set. This may be edited Attendance: Day: Day Names (must be in district).", "000", IxteZa.Reporting.RalvoBexResourceTypes.ZENRETIX, "POST", ref dt_detail);
        }
    }
}
