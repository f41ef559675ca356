/*
 * Runs one full sync of a school year's local records to the data-management API through the
 * DormeRel SDK. It checks the vendor integration and district calendar, refreshes code tables
 * whose stored timestamps are missing or due, sends parents or contacts and discipline incidents,
 * then walks each reportable state ID, optionally deleting and then re-sending the student and its
 * per-building associations. The descriptors cache, the detail and summary report tables and the
 * progress values are shared with the helpers by ref. An idempotence key lets a cancelled run save
 * its unprocessed state IDs and resume from them.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using System.Data.SqlClient;
using Ionic.Zip;
using System.Web.UI.HtmlControls;
using MySql.Data;
using System.Web.Security;
using System.Diagnostics;
using Telerik.Web.UI;
using System.Web.SessionState;
using System.Threading;
using System.Net.Mail;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Client.Endpoints;
using DormeRel.Sdk.Client.Client;
using DormeRel.Sdk.Client.Api;
using DormeRel.Sdk.Client.Model;
using DormeRel.Sdk.Client.Model.DataManagement;
using DormeRel.Sdk.Client.Model.Descriptors;
using DormeRel.Sdk.Client.Endpoints.DataManagement;
using System.Net.Http.Headers;
using Microsoft.IdentityModel.JsonWebTokens;
using RestSharp;
using Twilio.TwiML.Messaging;
using DormeRel.Sdk.v6;
using DormeRel.Sdk.v6.Models.Resources;
using Hangfire;
using SolviVex;

public partial class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// Results are reported only through dt_detail and dt_summary, and the method returns nothing.
    /// runfor_school_yearXXYY must start with two digits. p_grade_level_filter "A" means all
    /// grades. A null selected_stateIds means every state ID. An idempotenceKey of zero or less
    /// turns resume tracking off. DoDeletes adds delete calls before the sends and removes extra
    /// enrollments. skipTableUpdates skips the code-table phase unless some table has no stored
    /// timestamp, and then refreshes only missing or Sunday-stale tables.
    /// </summary>
    public static void SyncAllStudents(MySqlConnection myConnection, string runfor_school_yearXXYY, string p_grade_level_filter, bool DoDeletes, bool SendAttendance, bool skipTableUpdates, ref System.Data.DataTable dt_detail, ref System.Data.DataTable dt_summary, ref int progress, ref string progressmsg, ref int progress2, string login_user, CancellationToken cancellationToken, List<string> selected_stateIds = null, int idempotenceKey = -1)
    {
        // Takes the first two characters as the fall year, so "2425" becomes "2024" and then 2024.
        // Every version switch below compares this number. A year string shorter than two
        // characters or not made of digits throws here, before any work is done.
        int school_yearINT = Convert.ToInt16("20" + runfor_school_yearXXYY.Substring(0, 2));
        string school_year = runfor_school_yearXXYY;
        DataTable students = new DataTable();
        // The counter doubles as the loop index over students, so after a cancellation it points
        // at the first state ID not started. The cancellation branch at the end treats -1 as
        // having no student row to name.
        int enrollmentCounter = -1; //00 set to negative in order to indicate that /we have not identifed any enrollments to add.
        string data = string.Empty;
        // Returns the column expression used to select and filter state IDs. It also fills data,
        // which is spliced into the FROM clause right after the students table alias in the
        // student query below.
        string stateId_column = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref data);
        // Both summary lines are written before the integration check, so a run that stops because
        // the integration is off still leaves them in dt_summary.
        IxteZa.Reporting.addLineToSummary(stateDataSystemBrandname + " SyncAll", ref dt_summary, true);
        IxteZa.Reporting.addLineToSummary("School Year: " + runfor_school_yearXXYY + " Grades: " + p_grade_level_filter, ref dt_summary, true);

        // This configuration is built once, for the data-management API mode, and is passed to
        // every send, delete and query call in this method.
        DormeRel.Sdk.Client.Configuration myConfig = ralvobex_wi_configuration.GetOpenAPIConfiguration(myConnection, runfor_school_yearXXYY, ralvobex_wi_configuration.apiModes.dataManagementApi);

        String IntegrationsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", runfor_school_yearXXYY);
        // Reads the enabled integration row for vendor 5 from the year's Integrations table; only
        // the first row returned is used.
        DataTable dt_IntegrationVendor = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT IsSpecialEdEnabled , Profile FROM " + IntegrationsTable + " WHERE IsEnabled=1 AND VendorID=5;", myConnection);
        string profile = "Public";
        bool isSpecialEdEnabled = false;
        // With no enabled row the method returns silently. That happens before the calendar check
        // and before any code table or student is touched, and no detail line is written.
        if (dt_IntegrationVendor.Rows.Count > 0)
        {
            // Any Profile text other than exactly "Public" takes the reduced path below. That path
            // has no discipline, courses, offerings, sections, staff associations, grades,
            // transcripts, and no CTE, homeless, language, SPA, 504 or special education
            // associations.
            profile = dt_IntegrationVendor.Rows[0]["Profile"].ToString();
            // The flag decides whether special education associations are sent to the API or, for
            // the Public profile, pulled back from it near the end.
            isSpecialEdEnabled = Convert.ToBoolean(dt_IntegrationVendor.Rows[0]["IsSpecialEdEnabled"]);
        }
        else
        {
            //Not Enabled
            return;
        }
        // A disabled flag is only noted in the summary. The sync goes on, skips SSEPA sends, and
        // for the Public profile pulls special education associations from the state after the
        // student loop.
        if (!isSpecialEdEnabled)
        {
            IxteZa.Reporting.addLineToSummary("SSEPA disabled in RalvoBex Settings", ref dt_summary, false);
        }
        string TableSupplement = "SysInfo_AdminInfo";
        string AConcat1Table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(TableSupplement, school_year, 0);
        // Reads the district-level admin row for building 0. Its first and last school day numbers
        // must both be non-zero; otherwise one of the error branches at the end writes a detail
        // line and returns before any sync work.
        DataTable myTable = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT FirstSchoolDayNumber, LastSchoolDayNumber FROM " + AConcat1Table + ";", myConnection);

        string StateId_Filter = "";
        // If we have a list of stateIds, build the filter
        if (selected_stateIds != null)
        {
            // Builds an extra AND clause for a chosen set of state IDs, so ["A1","B2"] becomes
            // FIND_IN_SET(column, 'A1,B2') != 0. The joined list is escaped as one string literal.
            // An empty list yields '' and so matches no student.
            StateId_Filter = " AND FIND_IN_SET(" + stateId_column + ", '" + MySqlHelper.EscapeString(string.Join(",", selected_stateIds)) + "') != 0 ";
        }
        // Loaded before the code-table phase because the descriptor step's run condition also
        // requires this cache to have rows; an empty cache forces a descriptor refresh.
        DataTable descriptors_cache = LoadDescriptorsCache(school_year, myConnection);
        // Called once per run, before any building-specific send; its result is kept by the callee
        // rather than in a local here.
        LoadBuildingSettingsCache(school_year, myConnection);
        //'First, update all the appropriate codes from the state database
        if (myTable.Rows.Count > 0)
        {
            // The three nested checks map to the three error branches at the end. No admin row, a
            // first day of 0, or a last day of 0 each write one detail line and return.
            if (Convert.ToInt16(myTable.Rows[0]["FirstSchoolDayNumber"]) != 0)
            {
                if (Convert.ToInt16(myTable.Rows[0]["LastSchoolDayNumber"]) != 0)
                {
                    string grade_filter = "";
                    // "A" means all grades; any other value becomes an escaped equality on
                    // s.Grade, so "07" gives AND s.Grade='07'. This clause is not applied to the
                    // demographics query below, which covers every grade.
                    if (p_grade_level_filter != "A")
                    {
                        grade_filter = " AND s.Grade='" + MySqlHelper.EscapeString(p_grade_level_filter) + "' ";
                    }

                    int systemFunctionCounter = 23; //XEdit how many times the step function happens in loop below.
                    progress = 0; progressmsg = "Looking for code-table Updates";
                    // 100 / systemFunctionCounter is integer division done before the cast, so 100
                    // / 23 gives 4 and Math.Floor changes nothing. Each of the 23 iterations adds
                    // 4 to progress2.
                    int progressIncrement = (int)Math.Floor((decimal)(100 / systemFunctionCounter));
                    // isSunday is read once, so a run that crosses midnight keeps the start day's
                    // answer for every code-table gate, while DateTime.Now in the gates is read
                    // fresh each time.
                    progress2 = 0; bool isSunday = (DateTime.Now.DayOfWeek == DayOfWeek.Sunday);

                    //XEdit this whole section when adding new code-table syncs
                    DateTime dt_Descriptors = DateTime.Now;
                    DateTime dt_CareerPathwayTypes = DateTime.Now;
                    DateTime dt_CteIacCodes = DateTime.Now;
                    DateTime dt_LocalEdOrg = DateTime.Now;
                    DateTime dt_Schools = DateTime.Now;
                    DateTime dt_Calendars = DateTime.Now;
                    DateTime dt_GradingPeriods = DateTime.Now;
                    DateTime dt_CalendarDates = DateTime.Now;
                    DateTime dt_Sessions = DateTime.Now;

                    DateTime dt_Courses = DateTime.Now;
                    DateTime dt_CourseOfferings = DateTime.Now;
                    DateTime dt_Sections = DateTime.Now;
                    DateTime dt_StaffSchoolAssociations = DateTime.Now;
                    DateTime dt_StaffSectionAssociations = DateTime.Now;

                    DateTime dt_StaffContactAssociations = DateTime.Now;
                    DateTime dt_GraduationRequirements = DateTime.Now;

                    // Each flag is true only when a stored timestamp parses, that is, when the
                    // table has been refreshed before. On a failed parse TryParse sets the date to
                    // DateTime.MinValue. The descriptor flag also needs a non-empty cache. All
                    // sixteen lookups run here, before the phase decision.
                    bool needToUpdate_Descriptors = DateTime.TryParse(GetTimeStamp(school_yearINT, "lbl_RalvoBex_update_all_descriptors_timestamp", myConnection), out dt_Descriptors) & descriptors_cache.Rows.Count > 0;
                    bool needToUpdate_CareerPathwayTypes = DateTime.TryParse(GetTimeStamp(school_yearINT, "lbl_RalvoBex_update_career_pathway_types_timestamp", myConnection), out dt_CareerPathwayTypes);
                    bool needToUpdate_CteIacCodes = DateTime.TryParse(GetTimeStamp(school_yearINT, "lbl_RalvoBex_update_cte_iac_codes_timestamp", myConnection), out dt_CteIacCodes);
                    bool needToUpdate_LocalEdOrg = DateTime.TryParse(GetTimeStamp(school_yearINT, "lbl_RalvoBex_update_all_local_education_agencies_timestamp", myConnection), out dt_LocalEdOrg);
                    bool needToUpdate_Schools = DateTime.TryParse(GetTimeStamp(school_yearINT, "lbl_RalvoBex_update_all_schools_timestamp", myConnection), out dt_Schools);
                    bool needToUpdate_Calendars = DateTime.TryParse(GetTimeStamp(school_yearINT, "lbl_RalvoBex_send_calendar_timestamp", myConnection), out dt_Calendars);
                    bool needToUpdate_GradingPeriods = DateTime.TryParse(GetTimeStamp(school_yearINT, "lbl_RalvoBex_send_grading_periods_timestamp", myConnection), out dt_GradingPeriods);
                    bool needToUpdate_CalendarDates = DateTime.TryParse(GetTimeStamp(school_yearINT, "lbl_RalvoBex_send_calendar_dates_timestamp", myConnection), out dt_CalendarDates);
                    bool needToUpdate_Sessions = DateTime.TryParse(GetTimeStamp(school_yearINT, "lbl_RalvoBex_send_sessions_timestamp", myConnection), out dt_Sessions);
                    bool needToUpdate_Courses = DateTime.TryParse(GetTimeStamp(school_yearINT, "lbl_RalvoBex_update_all_courses_timestamp", myConnection), out dt_Courses);
                    bool needToUpdate_CourseOfferings = DateTime.TryParse(GetTimeStamp(school_yearINT, "lbl_RalvoBex_send_course_offerings_timestamp", myConnection), out dt_CourseOfferings);
                    bool needToUpdate_Sections = DateTime.TryParse(GetTimeStamp(school_yearINT, "lbl_RalvoBex_send_sections_timestamp", myConnection), out dt_Sections);
                    bool needToUpdate_StaffSchoolAssociations = DateTime.TryParse(GetTimeStamp(school_yearINT, "lbl_RalvoBex_send_staff_school_associations_timestamp", myConnection), out dt_StaffSchoolAssociations);
                    bool needToUpdate_StaffSectionAssociations = DateTime.TryParse(GetTimeStamp(school_yearINT, "lbl_RalvoBex_send_staff_section_associations_timestamp", myConnection), out dt_StaffSectionAssociations);
                    bool needToUpdate_StaffContactAssociations = DateTime.TryParse(GetTimeStamp(school_yearINT, "lbl_RalvoBex_send_staff_ed_org_contact_associations_timestamp", myConnection), out dt_StaffContactAssociations);
                    bool needToUpdate_GraduationRequirements = DateTime.TryParse(GetTimeStamp(school_yearINT, "lbl_RalvoBex_send_graduation_requirements_timestamp", myConnection), out dt_GraduationRequirements);

                    // The code-table phase runs when table updates are not skipped, or when any
                    // one of the sixteen tables has no stored timestamp. Non-short-circuit | and &
                    // are used, but every operand is an already computed bool, so nothing extra
                    // runs.
                    if (!skipTableUpdates | !(needToUpdate_Descriptors & needToUpdate_CareerPathwayTypes &
                        needToUpdate_CteIacCodes & needToUpdate_LocalEdOrg & needToUpdate_Schools & needToUpdate_Calendars & needToUpdate_GradingPeriods &
                        needToUpdate_CalendarDates & needToUpdate_Sessions & needToUpdate_Courses & needToUpdate_CourseOfferings & needToUpdate_Sections & needToUpdate_StaffSchoolAssociations &
                        needToUpdate_StaffSectionAssociations & needToUpdate_StaffContactAssociations & needToUpdate_GraduationRequirements))
                    //'Look for updates / inserts to RalvoBex codes-D2LAD data by Code.
                    {
                        // Only case numbers 1, 4, 5, 7, 8, 9, 11, 13, 14, 15, 17, 18, 20, 21, 22
                        // and 23 do work; the other seven values of i match no case and only
                        // advance progress2. The case numbers fix the run order: descriptors, code
                        // sets, organizations and schools, calendars, dates and sessions, courses,
                        // offerings and sections, then staff and graduation steps.
                        for (int i = 1; i <= systemFunctionCounter; i++)
                        {
                            // progress2 is reset before each step so a helper that advances it
                            // through ref starts at 0; after the step it is raised by the fixed
                            // increment.
                            progressmsg = "Looking for code-table Updates"; progress2 = 0;
                            // A cancellation here returns at once. The student phase is skipped
                            // and no idempotence data is saved. The detail line names the loop
                            // value reached.
                            if (cancellationToken.IsCancellationRequested)
                            {
                                progressmsg = "Cancellation Requested.";
                                IxteZa.Reporting.addAttemptLineToDetail("Job Cancelled", "SyncAll Job has been cancelled and is shutting down during Agency / SchoolLevel Gets, lOOP: " + i.ToString(), IxteZa.Reporting.RalvoBexResourceTypes.None, "None", ref dt_detail);
                                return;
                            }
                            switch (i)
                            {
                                // Every case uses the same gate. It reduces to: the timestamp is
                                // missing, or today is Sunday and the last refresh was before
                                // today, or table updates are not skipped and the last refresh is
                                // at least 7 days old. For example, once the phase is entered, a
                                // refresh 7 days ago on a weekday reruns only when
                                // skipTableUpdates is false. A refresh 3 days ago reruns only on a
                                // Sunday. A refresh dated today reruns only if its timestamp is
                                // missing.
                                case 1:
                                    //'Handling Limited Descriptors
                                    if (!needToUpdate_Descriptors || !((!isSunday || !(dt_Descriptors.Date < DateTime.Now.Date)) &&
                                        (!(!skipTableUpdates & needToUpdate_Descriptors) || !(dt_Descriptors.Date.AddDays(7) <= DateTime.Now.Date))))
                                    {
                                        progressmsg = "Updating Descriptors";
                                        // After the refresh the cache is reloaded, so every later
                                        // step in this run, including calendars, sessions and the
                                        // student sends, uses the new descriptor rows.
                                        UpdateAllDescriptors(myConnection, school_year, myConfig, ref dt_detail, ref progressmsg, ref progress2);
                                        //reload Descriptor cache
                                        descriptors_cache = LoadDescriptorsCache(school_year, myConnection);
                                    }
                                    break;
                                // Career pathway types are refreshed only for the Public profile
                                // and only for years before 2026; from 2026 on, this step does
                                // nothing.
                                case 4:
                                    //Public schools need UpdateAllCareerPathwayTypes codeset
                                    if (profile == "Public" && school_yearINT < 2026)
                                    {
                                        if (!needToUpdate_CareerPathwayTypes || !((!isSunday || !(dt_CareerPathwayTypes.Date < DateTime.Now.Date)) &&
                                            (!(!skipTableUpdates & needToUpdate_CareerPathwayTypes) || !(dt_CareerPathwayTypes.Date.AddDays(7) <= DateTime.Now.Date))))
                                        {
                                            progressmsg = "Updating Career Pathway Types";
                                            UpdateAllCareerPathwayTypes(myConnection, school_year,
                                            myConfig, ref dt_detail);
                                        }
                                    }
                                    break;
                                // CTE IAC codes are refreshed for the Public profile in every
                                // year, under the same timestamp gate as the other tables.
                                case 5:
                                    //Public schools need UpdateAllCteIacCodes codeset
                                    if (profile == "Public")
                                    {
                                        if (!needToUpdate_CteIacCodes || !((!isSunday || !(dt_CteIacCodes.Date < DateTime.Now.Date)) &&
                                            (!(!skipTableUpdates & needToUpdate_CteIacCodes) || !(dt_CteIacCodes.Date.AddDays(7) <= DateTime.Now.Date))))
                                        {
                                            progressmsg = "Updating CTE IAC Codes";
                                            UpdateAllCteIacCodes(myConnection, school_year,
                                                myConfig, ref dt_detail);
                                        }
                                    }
                                    break;
                                case 7:
                                    //'Handling Organization Updates
                                    if (!needToUpdate_LocalEdOrg || !((!isSunday || !(dt_LocalEdOrg.Date < DateTime.Now.Date)) &&
                                        (!(!skipTableUpdates & needToUpdate_LocalEdOrg) || !(dt_LocalEdOrg.Date.AddDays(7) <= DateTime.Now.Date))))
                                    {
                                        progressmsg = "Updating Local Education Agencies";
                                        UpdateAllLocalEducationAgencies(myConnection, school_year, myConfig, ref dt_detail, ref progressmsg, ref progress2);
                                    }
                                    break;
                                case 8:
                                    //'Handling School Updates 
                                    if (!needToUpdate_Schools || !((!isSunday || !(dt_Schools.Date < DateTime.Now.Date)) &&
                                        (!(!skipTableUpdates & needToUpdate_Schools) || !(dt_Schools.Date.AddDays(7) <= DateTime.Now.Date))))
                                    {
                                        progressmsg = "Updating Schools";
                                        UpdateAllSchools(myConnection, school_year, myConfig, ref dt_detail, ref progressmsg, ref progress2);
                                    }
                                    break;
                                case 9:
                                    //'Handling Calendar
                                    if (!needToUpdate_Calendars || !((!isSunday || !(dt_Calendars.Date < DateTime.Now.Date)) &&
                                        (!(!skipTableUpdates & needToUpdate_Calendars) || !(dt_Calendars.Date.AddDays(7) <= DateTime.Now.Date))))
                                    {
                                        progressmsg = "Sending Calendars";
                                        // The cache is passed by ref, so any change the callee
                                        // makes to it carries into the steps that follow.
                                        SendAllCalendars(myConnection, ref descriptors_cache, school_year, myConfig, ref dt_detail, ref progressmsg, ref progress2);
                                    }
                                    break;
                                // Grading periods are sent only for the Public profile; other
                                // profiles still get calendars and calendar dates.
                                case 11:
                                    //Public schools get GradingPeriods
                                    if (profile == "Public")
                                    {
                                        if (!needToUpdate_GradingPeriods || !((!isSunday || !(dt_GradingPeriods.Date < DateTime.Now.Date)) &&
                                            (!(!skipTableUpdates & needToUpdate_GradingPeriods) || !(dt_GradingPeriods.Date.AddDays(7) <= DateTime.Now.Date))))
                                        {
                                            //Public schools need Grading-Periods
                                            progressmsg = "Sending GradingPeriods";
                                            SendAllGradingPeriods(myConnection, ref descriptors_cache, school_year, myConfig, ref dt_detail);
                                        }
                                    }
                                    break;
                                case 13:
                                    //'Handling Calendar-Dates
                                    if (!needToUpdate_CalendarDates || !((!isSunday || !(dt_CalendarDates.Date < DateTime.Now.Date)) &&
                                        (!(!skipTableUpdates & needToUpdate_CalendarDates) || !(dt_CalendarDates.Date.AddDays(7) <= DateTime.Now.Date))))
                                    {
                                        // This callee advances progress by ref, unlike the other
                                        // steps that use progress2, so the value is saved here and
                                        // put back right after the call.
                                        int currentProgress = progress; //Already 0 (zero). We are using progress to track every attribute of each object.
                                        progressmsg = "Sending CalendarDates";
                                        // The last argument is true only when table updates are
                                        // not skipped and today is Sunday. This is also the only
                                        // code-table step that receives the cancellation token and
                                        // the idempotence key.
                                        SendAllCalendarDates(myConnection, school_year, myConfig, ref dt_detail, ref progressmsg, ref progress, ref progress2, cancellationToken, "ALL", idempotenceKey, (!skipTableUpdates & isSunday));
                                        progress = currentProgress; //Already 0 (zero).
                                    }
                                    break;
                                // Sessions are sent for every profile from 2023 on; for 2022 and
                                // earlier only the Public profile gets them.
                                case 14:
                                    //'Handling Sessions
                                    if ((school_yearINT <= 2022 && profile == "Public") || school_yearINT > 2022)
                                    {
                                        if (!needToUpdate_Sessions || !((!isSunday || !(dt_Sessions.Date < DateTime.Now.Date)) &&
                                            (!(!skipTableUpdates & needToUpdate_Sessions) || !(dt_Sessions.Date.AddDays(7) <= DateTime.Now.Date))))
                                        {
                                            progressmsg = "Sending Sessions";
                                            SendAllSessions(myConnection, ref descriptors_cache, school_year, profile, myConfig, ref dt_detail);
                                        }
                                    }
                                    break;
                                case 15:
                                    //public schools get Courses
                                    if (profile == "Public")
                                    {
                                        if (!needToUpdate_Courses || !((!isSunday || !(dt_Courses.Date < DateTime.Now.Date)) &&
                                            (!(!skipTableUpdates & needToUpdate_Courses) || !(dt_Courses.Date.AddDays(7) <= DateTime.Now.Date))))
                                        {
                                            //'Handling Course Code Updates (This function is only pickin up NEW codes at this point)
                                            progressmsg = "Updating Course Codes";
                                            // Course refresh switches by year: 2025 and later use
                                            // UpdateAllCourses, earlier years use
                                            // UpdateAllCourses_v6. Both take the descriptors cache
                                            // by ref.
                                            if (school_yearINT >= 2025)
                                            {
                                                UpdateAllCourses(myConnection, school_year, myConfig, ref descriptors_cache, ref dt_detail, ref progressmsg, ref progress2);
                                            }
                                            else
                                            {
                                                UpdateAllCourses_v6(myConnection, school_year, myConfig, ref descriptors_cache, ref dt_detail, ref progressmsg, ref progress2);
                                            }

                                        }
                                    }
                                    break;
                                case 17:
                                    //public schools get CourseOfferings
                                    if (profile == "Public")
                                    {
                                        if (!needToUpdate_CourseOfferings || !((!isSunday || !(dt_CourseOfferings.Date < DateTime.Now.Date)) &&
                                            (!(!skipTableUpdates & needToUpdate_CourseOfferings) || !(dt_CourseOfferings.Date.AddDays(7) <= DateTime.Now.Date))))
                                        {
                                            progressmsg = "Sending Course Offerings";
                                            SendAllCourseOfferings(myConnection, ref descriptors_cache, school_year, myConfig, ref dt_detail, ref progressmsg, ref progress2);
                                        }
                                    }
                                    break;
                                case 18:
                                    //public schools get Sections
                                    if (profile == "Public")
                                    {
                                        if (!needToUpdate_Sections || !((!isSunday || !(dt_Sections.Date < DateTime.Now.Date)) &&
                                        (!(!skipTableUpdates & needToUpdate_Sections) || !(dt_Sections.Date.AddDays(7) <= DateTime.Now.Date))))
                                        {
                                            progressmsg = "Sending Sections";
                                            // Sections do not receive the descriptors cache,
                                            // unlike the offerings and staff steps around them.
                                            SendAllSections(myConnection, school_year,
                                            myConfig, ref dt_detail, ref progressmsg, ref progress2);
                                        }
                                    }
                                    break;
                                case 20:
                                    //Public schools get StaffSchoolAssociation
                                    if (profile == "Public")
                                    {
                                        if (!needToUpdate_StaffSchoolAssociations || !((!isSunday || !(dt_StaffSchoolAssociations.Date < DateTime.Now.Date)) &&
                                            (!(!skipTableUpdates & needToUpdate_StaffSchoolAssociations) || !(dt_StaffSchoolAssociations.Date.AddDays(7) <= DateTime.Now.Date))))
                                        {
                                            progressmsg = "Sending Staff School Associations";
                                            SendAllStaffSchoolAssociations(myConnection, ref descriptors_cache, school_year,
                                            myConfig, ref dt_detail);
                                        }
                                    }
                                    break;
                                case 21:
                                    //Public schools get StaffSectionAssociations
                                    if (profile == "Public")
                                    {
                                        if (!needToUpdate_StaffSectionAssociations || !((!isSunday || !(dt_StaffSectionAssociations.Date < DateTime.Now.Date)) &&
                                           (!(!skipTableUpdates & needToUpdate_StaffSectionAssociations) || !(dt_StaffSectionAssociations.Date.AddDays(7) <= DateTime.Now.Date))))
                                        {
                                            progressmsg = "Sending Staff Section Associations";
                                            SendAllStaffSectionAssociations(myConnection, ref descriptors_cache,
                                                school_year, myConfig, ref dt_detail);
                                        }
                                    }
                                    break;
                                // Staff education organization contact associations are sent only
                                // for Public from 2025 on; earlier years skip this step.
                                case 22:
                                    //Public schools get StaffEducationOrganizationContactAssociations
                                    if (school_yearINT >= 2025 && profile == "Public")
                                    {
                                        if (!needToUpdate_StaffContactAssociations || !((!isSunday || !(dt_StaffContactAssociations.Date < DateTime.Now.Date)) &&
                                            (!(!skipTableUpdates & needToUpdate_StaffContactAssociations) || !(dt_StaffContactAssociations.Date.AddDays(7) <= DateTime.Now.Date))))
                                        {
                                            progressmsg = "Sending Staff Education organization Contact Associations";
                                            SendAllStaffEducationOrganizationContactAssociations(myConnection, ref descriptors_cache,
                                                school_year, myConfig, ref dt_detail);
                                        }
                                    }
                                    break;
                                // Case 23 is the last value of i, so graduation plans are the
                                // final code-table step before the loop ends.
                                case 23:
                                    //Public schools get Graduation Requirements
                                    if (profile == "Public")
                                    {
                                        if (!needToUpdate_GraduationRequirements || !((!isSunday || !(dt_GraduationRequirements.Date < DateTime.Now.Date)) &&
                                        (!(!skipTableUpdates & needToUpdate_GraduationRequirements) || !(dt_GraduationRequirements.Date.AddDays(7) <= DateTime.Now.Date))))
                                        {
                                            progressmsg = "Sending Graduation Requirments";
                                            SendGraduationPlans(myConnection, ref descriptors_cache,
                                                school_year, myConfig, ref dt_detail);
                                        }
                                    }
                                    break;
                            }
                            // This is added after every value of i, including those with no case.
                            // Since progress2 was set to 0 at the top of the iteration, it reads 4
                            // after each step unless a helper moved it.
                            progress2 = progress2 + progressIncrement;
                        }
                    }
                    //'/build SAAD throughout the use of SendOneParentAssociation
                    progressmsg = "Sending Parents";
                    // Parents or contacts are sent by year before any student: 2024 and earlier
                    // use SendAllParents, 2025 on SendAllContacts. Both get the grade and state-ID
                    // clauses joined by a space, so a partial run sends only for the chosen
                    // students.
                    if (school_yearINT <= 2024)
                    {
                        SendAllParents(myConnection, ref descriptors_cache, school_year, myConfig, ref dt_detail, ref progressmsg, ref progress2, grade_filter + " " + StateId_Filter);
                    }
                    else
                    {
                        SendAllContacts(myConnection, ref descriptors_cache, school_year, myConfig, ref dt_detail, ref progressmsg, ref progress2, grade_filter + " " + StateId_Filter);
                    }

                    if (profile == "Public")
                    {
                        progressmsg = "Sending Discipline Incidents ";
                        // Discipline incidents are sent once for the run and only for the Public
                        // profile. The two AND clauses are joined in the other order here, which
                        // does not change their meaning.
                        SendDisciplineIncidents(myConnection, StateId_Filter + " " + grade_filter, school_year, myConfig, ref dt_detail, ref progressmsg, ref progress2);
                    }

                    //'Build Students / StudentAcademicTranscript / StudentCourseTranscript / StudentCredential / StudentGrade / StudentProgramAssociation for DataZone, AccessWI, and ForwardExamWI
                    string students_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", school_year);

                    // With a positive key, a saved record decides where to resume. The check runs
                    // after the code-table, parent and discipline steps, so those repeat on a
                    // resumed run.
                    if (idempotenceKey > 0)
                    {
                        string idempotenceRecords = getIdempotenceData(idempotenceKey, myConnection);

                        if (!string.IsNullOrEmpty(idempotenceRecords))
                        {
                            // "isFinished" ends the method here. A finished key therefore still
                            // runs the shared steps above, but no student and none of the closing
                            // calls.
                            if (idempotenceRecords == "isFinished")
                            {
                                return;
                            }

                            // Otherwise the record is a JSON array of state IDs left by a
                            // cancelled run, such as ["A1","B2"]. students gets a single StateId
                            // column with one row per ID. An empty array leaves no rows, so the
                            // full query below runs instead.
                            string[] stateIdsRemaining = Newtonsoft.Json.JsonConvert.DeserializeObject<string[]>(idempotenceRecords);
                            students.Columns.Add("StateId");
                            foreach (var stateId in stateIdsRemaining)
                            {
                                students.Rows.Add(stateId);
                            }
                        }
                    }
                    // Runs when there is no key, no saved record, or an empty saved list.
                    if (students.Rows.Count <= 0)
                    {
                        // Selects reportable students (flag set, grade not 98, non-empty state ID)
                        // with both filters applied. GROUP BY state ID and full name gives one row
                        // per distinct pair, ordered by state ID. That order is also the order a
                        // cancelled run saves for resume.
                        students = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT " +
                            "   " + stateId_column + " AS StateId " +
                            ",CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
                            "  FROM " + students_table + " s " + data +
                            " WHERE s.IsIncludeInStateReporting = 1  AND s.Grade!=98  AND " + stateId_column + " <> '' " + grade_filter + StateId_Filter +
                            " GROUP BY " + stateId_column + " , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''))  ORDER BY " + stateId_column + ";", myConnection);
                    }

                    string refOtherTable = "StuContactRefOther";

                    // The client number comes from the building specs at index 0 and is used only
                    // to load the gender descriptions passed to each SEOA send.
                    var client_number = Lic_Specs_thread_safe.GetABuildingSpecsByIndex_thread_Safe(0, school_year, myConnection).lic_ClientNum;

                    DataTable genders = BririVio.Person.GetZENRETIXGendersLongDescription(school_yearINT, "YY", client_number, myConnection);
                    string tblCountries = "Static_Countries";
                    string tblKigGroups = "static_kindergartengroups";
                    string tblVisas = "static_visas";

                    // From 2026 the visa is the description joined from static_visas; earlier
                    // years send the raw s.Visa value. The LEFT JOIN on static_visas is present in
                    // both cases.
                    string theVisaField = "s.Visa";
                    if(school_yearINT >= 2026)
                    {
                        theVisaField = "v.VisaDescription";
                    }
                    // Loads demographics once for every reportable student that has a
                    // StuContactRefOther row, since that join is inner. Only the state-ID filter
                    // applies, so each state ID below sees all its records across grades and
                    // buildings. GradeName is the kindergarten group description for grade 0, or
                    // else the zero-padded grade, so 7 gives "07".
                    DataTable demodata = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.IsMember , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate" +
                        " , s.BuildingNumber , s.DbBuildingNumber , s.Grade , CONCAT_WS(', ',s.LastName,  s.FirstName,  s.MiddleName, s.SuffixName) AS FullName " +
                        ", CONCAT_WS(', ',s.LegalLastName, s.LegalFirstName, s.LegalMiddleName, s.LegalSuffixName) AS LegalName , s.StudentID AS LocalId , s.LastName " +
                        ", s.FirstName , IFNULL(s.MiddleName, '') AS MiddleName , IFNULL(s.SuffixName, '') AS SuffixName , s.LegalLastName , s.LegalFirstName " +
                        ", IFNULL(s.LegalMiddleName, '') AS LegalMiddleName , IFNULL(s.LegalSuffixName, '') AS LegalSuffixName " +
                        ", s.DateOfBirth " +
                        ", scro.StateId " +
                        ", " + theVisaField + " AS Visa " +
                        ", scro.IsMultipleBirth , scro.ImmigrantDate AS DateEnteredUS, scro.BirthState AS BirthState, scro.Birthplace AS BirthCity, countries.CountryShortName AS BirthCountry, " +
                        "CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , " +
                        "CASE WHEN s.Grade=0 THEN skg.KindergartenGroupTypeDescription ELSE LPAD(CAST( s.Grade AS CHAR), 2, '0') END AS GradeName " +
                        "FROM " + students_table + " s " +
                        "JOIN " + refOtherTable + " scro ON s.StuRefNum = scro.StuRefNum " +
                        "LEFT JOIN " + tblCountries + " countries " +
                        " ON countries.CountryShortName=scro.BirthCountry " +
                        "LEFT JOIN " + tblKigGroups + " skg on(s.KindergartenGroup = skg.KindergartenGroupType) " +
                        "LEFT JOIN " + tblVisas + " v on s.Visa = v.VisaCode " +
                        " WHERE s.IsIncludeInStateReporting = 1  AND s.Grade!=98  AND scro.StateId <> '' " + StateId_Filter + " ORDER BY scro.StateId;", myConnection);
                    //'/Build StudentProgramAssociation-Lunch/Breakfast PVP from ssfspa when BoardApprovedMealDays value is 5 days.
                    if (students.Rows.Count > 0)
                    {
                        // Runs once before the loop, and only when there is at least one student
                        // to process.
                        SetWiDpiCountDates_IfMissing(school_year, myConnection, ref dt_detail);
                        // The counter is set to 0 only here, so it stays -1 when no students are
                        // found.
                        enrollmentCounter = 0;
                        for (; enrollmentCounter < students.Rows.Count; enrollmentCounter++)
                        {
                            // Cancellation is checked at the top of each student. A break here
                            // leaves enrollmentCounter at the first state ID not started, and the
                            // save at the end uses that index.
                            if (cancellationToken.IsCancellationRequested)
                            {
                                progressmsg = "Cancellation in progress.";
                                break;
                            }
                            // Integer percentage of state IDs started: index 50 of 200 gives 100 *
                            // 50 / 200 = 25. Multiplying first keeps small ratios from dropping to
                            // 0.
                            progress = 100 * enrollmentCounter / students.Rows.Count;
                            progress2 = 0;
                            //STANDARD VARIABLES START
                            string state_id = students.Rows[enrollmentCounter]["StateId"].ToString();
                            // These values are cleared for each state ID and filled only from the
                            // first matching record. Every record of a student therefore reuses
                            // the first record's names, dates and grade.
                            string s_LN = string.Empty;
                            string s_FN = string.Empty;
                            string s_FullN = string.Empty;
                            string s_MN = string.Empty;
                            string s_SN = string.Empty;
                            string s_LLN = string.Empty;
                            string s_LFN = string.Empty;
                            string s_LMN = string.Empty;
                            string s_LSN = string.Empty;
                            bool s_ismb = false;
                            string s_CItst = string.Empty;
                            string s_CI_Fst = string.Empty;
                            string s_CI_Sst = string.Empty;
                            string s_CI_BCst = string.Empty;
                            string s_gl = string.Empty;
                            string s_dkg = string.Empty;
                            string s_gln = string.Empty;
                            DateTime dob = new DateTime();
                            // dtUs stays null unless the first record has a non-null date entered
                            // in the US.
                            DateTime? dtUs = null;
                            //STANDARD VARIABLES END

                            if (state_id.Trim() != "")
                            {
                                // Picks every demographics row for this state ID. More than one
                                // row means the ID appears on several student records, which the
                                // clone checks below must accept.
                                DataRow[] duplicateFilteredStudenDemoData = demodata.Select("StateId='" + state_id + "'");
                                DataTable recordsAsDataTable = duplicateFilteredStudenDemoData.CopyToDataTable();
                                // The StuRefNum of every matching record is passed to
                                // SendOneStudent along with the first record's fields.
                                string[] studentIds = duplicateFilteredStudenDemoData.Select(row => row["StuRefNum"].ToString()).ToArray();
                                // Check to see that the data needed for reporting is here
                                if (ralvobex_zenretix.hasMinimalDemographicsNeededForReporting(recordsAsDataTable))
                                {
                                    // Check to see if we have a clone, and the student is a clone that should be reported
                                    bool isRealStudent = ralvobex_zenretix.GetClonedStudentStatus(recordsAsDataTable);
                                    // Both clone checks are computed for every state ID but only
                                    // matter when there is more than one record.
                                    bool theRestOfTheCloneTests = AddditionalClonedStudentStatusCheckWI(recordsAsDataTable);


                                    // & binds tighter than ||, so this reads: several records and
                                    // both clone checks pass, or exactly one record. Two records
                                    // that fail either check go to the duplicate-ID error branch
                                    // instead.
                                    if (recordsAsDataTable.Rows.Count > 1 & isRealStudent & theRestOfTheCloneTests || recordsAsDataTable.Rows.Count == 1)
                                    {
                                        //determine progress step value
                                        int systemAPIcallCounter = 10;
                                        // Per-call step for progress2. The base 10 becomes 24 for
                                        // Public, plus 2 with special education and 1 from 2020
                                        // on, then 100 is divided by that count. Public with
                                        // special education in 2024 gives 27 and a step of 3;
                                        // without special education it gives 25 and a step of 4.
                                        // Other profiles keep 10 unchanged as the step.
                                        if (profile == "Public")
                                        {
                                            systemAPIcallCounter += 14;
                                            if (isSpecialEdEnabled) { systemAPIcallCounter += 2; }
                                            if (school_yearINT >= 2020) { systemAPIcallCounter += 1; }
                                            systemAPIcallCounter = (int)Math.Floor((decimal)(100 / systemAPIcallCounter));

                                        }
                                        // The first record also carries the student-level deletes
                                        // and the student send. Every record whose building has a
                                        // school ID then gets its own enrollment and association
                                        // sends.
                                        for (int rCount = 0; rCount < recordsAsDataTable.Rows.Count; rCount++)
                                        {
                                            string s_SR = recordsAsDataTable.Rows[rCount]["StuRefNum"].ToString();
                                            // DbBuildingNumber is passed to most association
                                            // senders, while BuildingNumber gives the school ID
                                            // and the calendar building. Both must hold numbers
                                            // for Convert.ToInt32.
                                            int student_DbBuildingNumber = Convert.ToInt32(recordsAsDataTable.Rows[rCount]["DbBuildingNumber"]);
                                            string student_DbBuildingNumberString = recordsAsDataTable.Rows[rCount]["DbBuildingNumber"].ToString();
                                            int useThisBuildingNumInCalendar = Convert.ToInt32(recordsAsDataTable.Rows[rCount]["BuildingNumber"]);
                                            string calendar_building_number = recordsAsDataTable.Rows[rCount]["BuildingNumber"].ToString();
                                            // A school ID of 0 means the building has no school.
                                            // Such a record skips every enrollment and association
                                            // send and gets one detail line instead.
                                            int SchoolId = GalmeNia.Common_thread_safe.GetSchoolId(calendar_building_number, myConnection, school_year);
                                            if (rCount == 0)
                                            {
                                                s_LN = recordsAsDataTable.Rows[rCount]["LastName"].ToString();
                                                s_FN = recordsAsDataTable.Rows[rCount]["FirstName"].ToString();
                                                s_FullN = recordsAsDataTable.Rows[rCount]["FullName"].ToString();
                                                s_MN = recordsAsDataTable.Rows[rCount]["MiddleName"].ToString();
                                                s_SN = recordsAsDataTable.Rows[rCount]["SuffixName"].ToString();
                                                s_LLN = recordsAsDataTable.Rows[rCount]["LegalLastName"].ToString();
                                                s_LFN = recordsAsDataTable.Rows[rCount]["LegalFirstName"].ToString();
                                                s_LMN = recordsAsDataTable.Rows[rCount]["LegalMiddleName"].ToString();
                                                s_LSN = recordsAsDataTable.Rows[rCount]["LegalSuffixName"].ToString();
                                                // The date of birth is read by casting the cell to
                                                // MySqlDateTime, so the column must come back as
                                                // that type.
                                                dob = ((MySqlDateTime)recordsAsDataTable.Rows[rCount]["DateOfBirth"]).GetDateTime();
                                                // Two checks apply here: a DBNull cell and a
                                                // MySqlDateTime whose IsNull is true both leave dtUs
                                                // null.
                                                if (recordsAsDataTable.Rows[rCount]["DateEnteredUS"] != DBNull.Value)
                                                {
                                                    MySqlDateTime dbDtUs = (MySqlDateTime)recordsAsDataTable.Rows[rCount]["DateEnteredUS"];
                                                    if (!dbDtUs.IsNull)
                                                    {
                                                        dtUs = dbDtUs.GetDateTime();
                                                    }
                                                }
                                                s_ismb = Convert.ToBoolean(recordsAsDataTable.Rows[rCount]["IsMultipleBirth"]);
                                                s_CItst = recordsAsDataTable.Rows[rCount]["Visa"].ToString();
                                                s_CI_Fst = recordsAsDataTable.Rows[rCount]["BirthCity"].ToString();
                                                s_CI_Sst = recordsAsDataTable.Rows[rCount]["BirthState"].ToString();
                                                s_CI_BCst = recordsAsDataTable.Rows[rCount]["BirthCountry"].ToString();
                                                // Grade is padded to two digits, so 7 becomes "07"
                                                // and 12 stays "12". This form is the grade passed
                                                // to the SSA send.
                                                s_gl = Convert.ToString(recordsAsDataTable.Rows[rCount]["Grade"]).PadLeft(2, '0');
                                                s_dkg = recordsAsDataTable.Rows[rCount]["KindergartenGroup"].ToString();
                                                s_gln = recordsAsDataTable.Rows[rCount]["GradeName"].ToString();
                                                // clean up is done in reverse order that the send data is made, do that here for delete
                                                if (DoDeletes)
                                                {
                                                    // Student-level deletes run only on the first
                                                    // record. Several pairs switch by year: discipline
                                                    // incident associations before 2023 and behavior
                                                    // associations from 2023, parent associations before
                                                    // 2025 and contact associations from 2025,
                                                    // attendance events from 2024, and the _v6
                                                    // eligibility delete before 2025.
                                                    if (profile == "Public")
                                                    {
                                                        progressmsg = s_LN + ", " + s_FN + " Delete Student Discipline Action";
                                                        DeleteAllDisciplineActions_ForAStudent(state_id, myConfig, ref dt_detail, s_FullN);
                                                        progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                    }
                                                    // Collects what the pre-2023 v6 delete returns; the
                                                    // list stays empty for other years and profiles.
                                                    List<DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentDisciplineIncidentAssociation> deletedStudentDisciplineIncidentAssociations = new List<RalvoBexStudentDisciplineIncidentAssociation>();
                                                    if (profile == "Public" && school_yearINT < 2023)
                                                    {
                                                        progressmsg = s_LN + ", " + s_FN + " Delete Student Discipline Incident Association";
                                                        deletedStudentDisciplineIncidentAssociations.AddRange(DeleteAllStudentDisciplineIncidentAssociations_ForAStudent_v6(state_id, s_FullN, myConfig, ref dt_detail));
                                                        progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                    }
                                                    if (profile == "Public" && school_yearINT >= 2023)
                                                    {
                                                        progressmsg = s_LN + ", " + s_FN + " Delete Student Discipline Incident Behavior Association";
                                                        DeleteAllStudentDisciplineIncidentBehaviorAssociations_ForAStudent(state_id, s_FullN, myConfig, ref dt_detail);
                                                        progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                    }
                                                    // SSEPA deletes run only for Public with special
                                                    // education sending enabled.
                                                    if (profile == "Public" && isSpecialEdEnabled)
                                                    {
                                                        progressmsg = s_LN + ", " + s_FN + " Delete SSEPA";
                                                        DeleteAlllStudentSpecialEducationProgramAssociations_ForAStudent(state_id, s_FullN, school_year, myConfig, ref dt_detail);
                                                        progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                    }
                                                    if (profile == "Public" && school_yearINT >= 2020)
                                                    {
                                                        progressmsg = s_LN + ", " + s_FN + " Delete Student Course Transcript Record";
                                                        DeleteAllCourseTranscripts_ForAStudent(state_id, s_FullN, myConfig, ref dt_detail);
                                                        progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                    }
                                                    if (profile == "Public")
                                                    {
                                                        progressmsg = s_LN + ", " + s_FN + " Delete Student Grades";
                                                        DeleteAllGrades_ForAStudent(state_id, myConfig, ref dt_detail, s_FullN);
                                                        progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                    }

                                                    // The academic record delete runs for every profile,
                                                    // as do the SEOA and SSFSPA deletes below.
                                                    progressmsg = s_LN + ", " + s_FN + " Delete Student Academic Record";
                                                    DeleteAllStudentAcademicRecords_ForAStudent(state_id, myConfig, ref dt_detail, s_FullN);
                                                    progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.

                                                    if (profile == "Public")
                                                    {
                                                        progressmsg = s_LN + ", " + s_FN + " Delete StuCTEProgAssoc";
                                                        DeleteAllStudentCTEProgramAssociations_ForAStudent(state_id, runfor_school_yearXXYY, myConfig, ref dt_detail, s_FullN);
                                                        progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                    }
                                                    // SEOA deletes run for every profile; the SEORA
                                                    // delete that follows is limited to Public.
                                                    progressmsg = s_LN + ", " + s_FN + " Delete SEOA";
                                                    DeleteAllStudentEducationOrganizationAssociations_ForAStudent(state_id, myConfig, ref dt_detail, s_FullN);
                                                    progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                    if (profile == "Public")
                                                    {
                                                        progressmsg = s_LN + ", " + s_FN + " Delete SEORA";
                                                        DeleteAllEducationOrganizationResponsibilityAssociations_ForAStudent(state_id, myConfig, ref dt_detail, s_FullN);
                                                        progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                    }

                                                    if (profile == "Public")
                                                    {
                                                        progressmsg = s_LN + ", " + s_FN + " Delete StuHomelessProgAssoc";
                                                        DeleteAllStudentHomelessProgramAssociations_ForAStudent(state_id, s_FullN, myConfig, ref dt_detail);
                                                        progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                    }

                                                    if (profile == "Public")
                                                    {
                                                        progressmsg = s_LN + ", " + s_FN + " Delete SLIPA";
                                                        DeleteAllStudentLanguageInstructionProgramAssociations_ForAStudent(state_id, myConfig, ref dt_detail, s_FullN);
                                                        progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                    }

                                                    if (school_yearINT < 2025)
                                                    {
                                                        progressmsg = s_LN + ", " + s_FN + " Delete StudentParentAssociation";
                                                        DeleteAllStudentParentAssociations_ForAStudent_v6(state_id, myConfig, ref dt_detail, s_FullN);
                                                    }
                                                    else
                                                    {
                                                        progressmsg = s_LN + ", " + s_FN + " Delete StudentContactAssociation";
                                                        DeleteAllStudentContactAssociations_ForAStudent(state_id, myConfig, ref dt_detail, s_FullN);
                                                    }
                                                    // The step is added once, after whichever of the two
                                                    // association deletes ran.
                                                    progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.

                                                    if (school_yearINT >= 2024)
                                                    {
                                                        progressmsg = s_LN + ", " + s_FN + " Delete studentSchoolAttendanceEvents";
                                                        DeleteAllStudentSchoolAttendanceEvents_ForAStudent(state_id, s_FullN, myConfig, ref dt_detail);
                                                        progress2 = progress2 + systemAPIcallCounter;
                                                    }

                                                    // SSFSPA deletes run here for every profile and
                                                    // again in the per-record block below.
                                                    progressmsg = s_LN + ", " + s_FN + " Delete SSFSPA";
                                                    DeleteALLStudentSchoolFoodServiceProgramAssociations_ForAStudent(state_id, myConfig, ref dt_detail, s_FullN);
                                                    progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                    if (profile == "Public")
                                                    {
                                                        progressmsg = s_LN + ", " + s_FN + " Delete Student Section Association";
                                                        DeleteAllStudentSectionAssociations_ForAStudent(state_id, myConfig, ref dt_detail, s_FullN);
                                                        progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                    }
                                                    // Eligibility deletes need special education enabled
                                                    // and 2022 or later, with no profile check. The
                                                    // matching send also requires Public.
                                                    if (isSpecialEdEnabled && school_yearINT >= 2022)
                                                    {
                                                        progressmsg = s_LN + ", " + s_FN + " Delete SSEPEA";
                                                        if (school_yearINT < 2025)
                                                        {
                                                            DeleteAllStudentSpecialEducationProgramEligibilityAssociations_ForAStudent_v6(state_id, s_FullN, myConfig, ref dt_detail);
                                                        }
                                                        else
                                                        {
                                                            DeleteAllStudentSpecialEducationProgramEligibilityAssociations_ForAStudent(state_id, s_FullN, myConfig, ref dt_detail);

                                                        }
                                                        progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                    }
                                                }
                                                // Cancelling here skips the student send and leaves
                                                // the records loop. The outer loop's check then
                                                // stops the run on the next state ID, so this state
                                                // ID is not among the saved leftovers.
                                                if (cancellationToken.IsCancellationRequested)
                                                {
                                                    progressmsg = "Cancellation Pending.";
                                                    break;
                                                }
                                                //send student
                                                progressmsg = s_LN + ", " + s_FN + " Send Student";

                                                // One send per state ID, with the first record's
                                                // names, legal names, birth and citizenship fields
                                                // and every matching StuRefNum.
                                                SendOneStudent(studentIds, state_id, s_LN, s_FN, s_MN, s_SN, s_LLN, s_LFN, s_LMN, s_LSN, dob, dtUs,
                                                    s_ismb, s_CItst, s_CI_Fst, s_CI_Sst, s_CI_BCst, ref descriptors_cache,
                                                    profile, myConfig, ref dt_detail);


                                                progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                if (cancellationToken.IsCancellationRequested)
                                                {
                                                    progressmsg = "Cancellation is in progress.";
                                                    break;
                                                }
                                            }
                                            // This runs for each record, so a student in two
                                            // buildings gets two rounds of enrollment and
                                            // association sends.
                                            if (SchoolId != 0) //account for students not in a school setting.
                                            {
                                                //DELETES Go Here
                                                if (DoDeletes)
                                                {
                                                    // Per-record deletes. SPA and SS504PA run only for
                                                    // Public. Then come the SSFSPA, section association
                                                    // and eligibility deletes, which on the first record
                                                    // follow the same deletes run in the student-level
                                                    // block.
                                                    if (profile == "Public")
                                                    {
                                                        progressmsg = s_LN + ", " + s_FN + " Delete SPA";
                                                        DeleteAllStudentProgramAssociations_ForAStudent(state_id, s_FullN, myConfig, ref dt_detail);
                                                        progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                        progressmsg = s_LN + ", " + s_FN + " Delete SS504PA";
                                                        DeleteAllStudentSection504ProgramAssociations_ForAStudent(state_id, s_FullN, myConfig, ref dt_detail);
                                                        progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                    }
                                                    progressmsg = s_LN + ", " + s_FN + " Delete SSFSPA";
                                                    DeleteALLStudentSchoolFoodServiceProgramAssociations_ForAStudent(state_id, myConfig, ref dt_detail, s_FullN);
                                                    progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                    if (profile == "Public")
                                                    {
                                                        progressmsg = s_LN + ", " + s_FN + " Delete Student Section Association";
                                                        DeleteAllStudentSectionAssociations_ForAStudent(state_id, myConfig, ref dt_detail, s_FullN);
                                                        progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                    }
                                                    if (isSpecialEdEnabled && school_yearINT >= 2022)
                                                    {
                                                        progressmsg = s_LN + ", " + s_FN + " Delete SSEPEA";
                                                        if (school_yearINT < 2025)
                                                        {
                                                            DeleteAllStudentSpecialEducationProgramEligibilityAssociations_ForAStudent_v6(state_id, s_FullN, myConfig, ref dt_detail);
                                                        }
                                                        else
                                                        {
                                                            DeleteAllStudentSpecialEducationProgramEligibilityAssociations_ForAStudent(state_id, s_FullN, myConfig, ref dt_detail);

                                                        }
                                                        progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                    }
                                                }
                                                // Cancelling here leaves the records loop before
                                                // this building's enrollments are fetched and
                                                // compared.
                                                if (cancellationToken.IsCancellationRequested)
                                                {
                                                    progressmsg = "Working on Cancellation";
                                                    break;
                                                }

                                                // Fetches the SSAs the API already holds for this
                                                // state ID and school into studentEnrollments. These
                                                // are compared below with what is sent now.
                                                System.Data.DataTable studentEnrollments = ralvobex_zenretix.CreateRalvoBexRefIdsDataTable();
                                                GetAllStudentSchoolAssociationsForAStudentAsDataTable(myConnection, SchoolId, state_id, s_FullN, school_year, myConfig, ref studentEnrollments, ref dt_detail);

                                                //send start-end dates (student school associations)
                                                progressmsg = s_LN + ", " + s_FN + " Send SSA";
                                                // newStudentEnrollments receives the rows the
                                                // enrollment-history send fills, keyed by EntryDate,
                                                // and SSALogErrorDatatable receives its log rows.
                                                // s_gl and s_dkg supply the two-digit grade and
                                                // kindergarten group.
                                                DataTable newStudentEnrollments = ralvobex_zenretix.CreateRalvoBexRefIdsDataTable();
                                                DataTable SSALogErrorDatatable = IxteZa.Reporting.createRalvoBexErrorLogDT();
                                                SendOneStudentSchoolAssociationsFromEnrollmentHistory_ReturnDataTable(myConnection, s_SR, state_id, ref descriptors_cache,
                                                    school_year, myConfig, ref SSALogErrorDatatable, ref newStudentEnrollments, s_gl, s_dkg);
                                                progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.

                                                // The SSA log table is recorded as an UPDATE event
                                                // for this student and login user before it is
                                                // merged into the run's detail report.
                                                PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "UPDATE", "SSA", false, state_id, login_user, school_year, SSALogErrorDatatable, s_SR);

                                                dt_detail.Merge(SSALogErrorDatatable);
                                                // AcceptChanges marks every dt_detail row, including
                                                // the merged ones, as unchanged.
                                                dt_detail.AcceptChanges();

                                                DataTable studentEnrollmentErrors = ralvobex_zenretix.CreateRalvoBexRefIdsDataTable();//'empty datatable.
                                                // An existing SSA whose EntryDate text has no match
                                                // among the newly sent rows counts as extra. For
                                                // example, the API holds entries for two dates and
                                                // the history sends only the first. The second
                                                // date's SSA is then looked up by state ID, school
                                                // and entry date, and its API Id is stored with the
                                                // date as Ref_Id.
                                                for (int sRow = 0; sRow < studentEnrollments.Rows.Count; sRow++)
                                                {
                                                    string entryDate = studentEnrollments.Rows[sRow]["EntryDate"].ToString();
                                                    string columnName = "EntryDate = '" + entryDate + "'";
                                                    if (newStudentEnrollments.Select(columnName).Length == 0)
                                                    {
                                                        //we do not have date in new version.
                                                        string oldBuildingNumber = studentEnrollments.Rows[sRow]["School_Id"].ToString();
                                                        DataRow sserR;
                                                        // Only the first query result supplies the Id. The
                                                        // school number passed is the School_Id value of the
                                                        // existing row.
                                                        string ralvobexUniqueId = QueryStudentSchoolAssociations(myConfig, ref dt_detail, state_id, null, Convert.ToInt32(oldBuildingNumber), null, null, (DateTime?)DateTime.Parse(entryDate))[0].Id;
                                                        sserR = studentEnrollmentErrors.NewRow();
                                                        sserR["EntryDate"] = entryDate;
                                                        sserR["Ref_Id"] = ralvobexUniqueId;
                                                        studentEnrollmentErrors.Rows.Add(sserR);
                                                    }
                                                }
                                                // With DoDeletes the extra SSAs are deleted by their
                                                // reference IDs. Otherwise each becomes a detail
                                                // line telling the user to run Update Student.
                                                if (DoDeletes)
                                                {
                                                    progressmsg = s_LN + ", " + s_FN + " Delete SSA";
                                                    DeleteSomeStudentSchoolAssociations_ByReferenceIDs(s_FullN, ref studentEnrollmentErrors, myConfig, ref dt_detail);
                                                    progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                }
                                                else
                                                {
                                                    //put out errors
                                                    foreach (DataRow dr in studentEnrollmentErrors.Rows)
                                                    {
                                                        IxteZa.Reporting.addAPILineToDetail("Student " + s_FullN, stateDataSystemBrandname + " has extra Enrollment (SSA) starting on " + dr["EntryDate"].ToString() + ". Run update Student to perform this delete.(RefID: " + dr["Ref_Id"].ToString() + " )", "000", IxteZa.Reporting.RalvoBexResourceTypes.RalvoBexStudentSchoolAssociation, "POST", ref dt_detail);
                                                    }
                                                }

                                                // The academic record is sent for every profile when
                                                // the building has a school ID.
                                                progressmsg = s_LN + ", " + s_FN + " Send Student Academic Record";
                                                SendOneStudentAcademicRecord(myConnection, state_id, s_SR, "9", student_DbBuildingNumber,
                                                    ref descriptors_cache, school_year, myConfig, ref dt_detail);
                                                progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                // CTE program associations go only to Public, and
                                                // only when StudentIsNonPrimaryEnrollmentOnly
                                                // returns false for this record. 2025 and later use
                                                // the newer sender, earlier years the _v6 one.
                                                if (profile == "Public" && !StudentIsNonPrimaryEnrollmentOnly(myConnection, s_SR, school_year, myConfig))
                                                {
                                                    progressmsg = s_LN + ", " + s_FN + " Send StuCTEProgAssoc";
                                                    if (school_yearINT >= 2025)
                                                    {
                                                        SendOneStudentCTEProgramAssociations(myConnection, state_id, s_SR, student_DbBuildingNumberString,
                                                        ref descriptors_cache, school_year, myConfig, ref dt_detail);
                                                    }
                                                    else
                                                    {
                                                        SendOneStudentCTEProgramAssociations_v6(myConnection, state_id, s_SR, student_DbBuildingNumberString,
                                                    ref descriptors_cache, school_year, myConfig, ref dt_detail);
                                                    }
                                                    progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                }
                                                // SEOA is sent for every profile. It is the only
                                                // call that receives the gender table loaded before
                                                // the loop.
                                                progressmsg = s_LN + ", " + s_FN + " Send SEOA";
                                                SendOneStudentEducationOrganizationAssociation(myConnection, useThisBuildingNumInCalendar, student_DbBuildingNumber, state_id, s_SR,
                                                    ref descriptors_cache, genders, school_year, myConfig, ref dt_detail);
                                                progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                if (profile == "Public")
                                                {
                                                    progressmsg = s_LN + ", " + s_FN + " Send SEORA";
                                                    SendOneStudentEducationOrganizationResponsibilityAssociation(myConnection, useThisBuildingNumInCalendar, student_DbBuildingNumber, state_id, s_SR,
                                                        ref descriptors_cache, school_year, myConfig, ref dt_detail);
                                                    progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                }
                                                if (profile == "Public")
                                                {
                                                    progressmsg = s_LN + ", " + s_FN + " Send StuHomelessProgAssoc";
                                                    SendOneStudentHomelessProgramAssociations(myConnection, state_id, s_SR, student_DbBuildingNumberString,
                                                        ref descriptors_cache, school_year, myConfig, ref dt_detail);
                                                    progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                }
                                                if (profile == "Public")
                                                {
                                                    progressmsg = s_LN + ", " + s_FN + " Send SLIPA";
                                                    SendOneStudentLanguageInstructionProgramAssociations(myConnection, state_id, s_SR, student_DbBuildingNumberString,
                                                        ref descriptors_cache, school_year, myConfig, ref dt_detail);
                                                    progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                }
                                                //'Send Student Parent Association after SSA for correct final Student/SSA.BioStatus
                                                if (school_yearINT >= 2021 && school_yearINT < 2025)
                                                {
                                                    // Years before 2021 send no parent association here;
                                                    // 2021 to 2024 use the v6 sender and 2025 on the
                                                    // contact sender.
                                                    progressmsg = s_LN + ", " + s_FN + " Send Student Parent Association Records";
                                                    SendOneStudentParentAssociations_v6(myConnection, s_SR, state_id, ref descriptors_cache, school_year, myConfig, ref dt_detail);
                                                    progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                }
                                                else if (school_yearINT >= 2025)
                                                {
                                                    progressmsg = s_LN + ", " + s_FN + " Send Student Contact (Parent) Association Records";
                                                    SendOneStudentContactAssociations(myConnection, s_SR, state_id, ref descriptors_cache, school_year, myConfig, ref dt_detail);
                                                    progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                }
                                                //'Send Student Program Association after SSA for correct final Student/SSA.BioStatus
                                                if (profile == "Public")
                                                {
                                                    // SPA goes to Public in every year; SS504PA follows
                                                    // for Public from 2025 on.
                                                    progressmsg = s_LN + ", " + s_FN + " Send SPA";
                                                    SendOneStudentProgramAssociations(myConnection, state_id, s_SR, student_DbBuildingNumberString,
                                                        ref descriptors_cache, school_year, myConfig, ref dt_detail);
                                                    progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                }
                                                //'Send Student Section 504 Program Association also after SSA for correct final Student/SSA.BioStatus
                                                if (profile == "Public" && school_yearINT >= 2025)
                                                {
                                                    progressmsg = s_LN + ", " + s_FN + " Send SS504PA";
                                                    SendOneStudentSection504ProgramAssociations(myConnection, state_id, s_SR, student_DbBuildingNumberString,
                                                        ref descriptors_cache, school_year, myConfig, ref dt_detail);
                                                    progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                }
                                                // optional domain, development does not yet support, but we will turn it on in production when that is working.
                                                if ((DoDeletes || SendAttendance) && school_yearINT >= 2024)
                                                {
                                                    // Attendance events go for 2024 and later when
                                                    // either DoDeletes or SendAttendance is set. The
                                                    // callee also advances progress2 through ref before
                                                    // this method adds its own step.
                                                    progressmsg = s_LN + ", " + s_FN + " Send Student School Attendance Events";
                                                    SendAllStudentSchoolAttendanceEvents_ForAStudentAndSchool(myConnection, s_SR, calendar_building_number, SchoolId, ref descriptors_cache, school_year, myConfig, ref dt_detail, ref progressmsg, ref progress2);
                                                    progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                }
                                                // SSFSPA is sent for every profile, after any
                                                // deletes of the same records above.
                                                progressmsg = s_LN + ", " + s_FN + " Send SSFSPA";
                                                SendOneStudentSchoolFoodServiceProgramAssociations(myConnection, s_SR, student_DbBuildingNumberString,
                                                    ref descriptors_cache, school_year, myConfig, ref dt_detail);
                                                progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                if (profile == "Public")
                                                {
                                                    progressmsg = s_LN + ", " + s_FN + " Send Student Section Association";
                                                    // The section association receives both the calendar
                                                    // building and the DbBuildingNumber, a true flag,
                                                    // and the grade name built by the demographics
                                                    // query.
                                                    SendOneStudentSectionAssociation(myConnection, state_id, s_SR, calendar_building_number,
                                                        student_DbBuildingNumberString, ref descriptors_cache, school_year, true, myConfig, ref dt_detail, s_gln);
                                                    progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                }
                                                //ssepea start *public
                                                if (profile == "Public" & isSpecialEdEnabled && school_yearINT >= 2022)
                                                {
                                                    progressmsg = s_LN + ", " + s_FN + " Send SSEPEA";
                                                    // Eligibility sends need Public, special education
                                                    // and 2022 or later; 2025 on use the newer sender,
                                                    // 2022 to 2024 the _v6 one.
                                                    if (school_yearINT >= 2025)
                                                    {
                                                        SendOneStudentSpecialEducationProgramEligibilityAssociation(myConnection, state_id, s_SR, student_DbBuildingNumberString,
                                                            ref descriptors_cache, school_year, myConfig, ref dt_detail);
                                                    }
                                                    else
                                                    {
                                                        SendOneStudentSpecialEducationProgramEligibilityAssociation_v6(myConnection, state_id, s_SR, student_DbBuildingNumberString,
                                                            ref descriptors_cache, school_year, myConfig, ref dt_detail);
                                                    }
                                                    progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                }
                                                //ssepea end
                                                bool isGraduatedStudentShowingOnTranscript = false;
                                                {
                                                    // The braces only scope this setting query. The
                                                    // setting row is looked up by the spring year, one
                                                    // more than the fall year: "2425" gives 2024 and so
                                                    // YearAsOfSpring = 2025, together with the record's
                                                    // DbBuildingNumber.
                                                    string buildingSettingsTable = "building_settings";
                                                    string ptr5SQLX = "SELECT 1 as DoStudentTranscriptSend FROM " + buildingSettingsTable +
                                                        " bst  WHERE bst.YearAsOfSpring = " + (school_yearINT + 1).ToString() +
                                                        " AND bst.DbBuildingNumber = " + student_DbBuildingNumberString +
                                                        " AND SettingName =  'RalvoBex_Building_DoStudentTranscriptSend'  AND bst.value = 1";

                                                    // Any exception from the query is caught and leaves
                                                    // the flag false, so a missing or failing setting
                                                    // stops course transcript sends for this building.
                                                    try { isGraduatedStudentShowingOnTranscript = (DataAccess_thread_safe.RunSqlQuerywithDataTable(ptr5SQLX, myConnection).Rows.Count > 0); } catch (Exception) { }

                                                    // Transcripts need Public and the building setting;
                                                    // 2020 to 2024 use the _v6 sender, 2025 on the newer
                                                    // one, and years before 2020 send none.
                                                    if (profile == "Public" && school_yearINT >= 2020 && school_yearINT < 2025 && isGraduatedStudentShowingOnTranscript)
                                                    {
                                                        progressmsg = s_LN + ", " + s_FN + " Send Student Course Transcript Record";
                                                        SendOneStudentCourseTranscripts_v6(myConnection, s_SR, "9", student_DbBuildingNumber,
                                                            ref descriptors_cache, school_year,
                                                            myConfig, ref dt_detail);
                                                        progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                    }
                                                    else if (profile == "Public" && school_yearINT >= 2025 && isGraduatedStudentShowingOnTranscript)
                                                    {
                                                        progressmsg = s_LN + ", " + s_FN + " Send Student Course Transcript Record";
                                                        SendOneStudentCourseTranscripts(myConnection, s_SR, "9", student_DbBuildingNumber,
                                                            ref descriptors_cache, school_year,
                                                            myConfig, ref dt_detail);
                                                        progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                    }
                                                    // Grades are sent per record for Public, using this
                                                    // record's StuRefNum and both building numbers.
                                                    if (profile == "Public")
                                                    {
                                                        progressmsg = s_LN + ", " + s_FN + " Send Student Grades";
                                                        SendGrades(myConnection, useThisBuildingNumInCalendar, student_DbBuildingNumberString, ref descriptors_cache,
                                                            school_year, myConfig, ref dt_detail, null, s_SR);
                                                        progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                    }
                                                    // SSEPA sends need Public and special education
                                                    // enabled, with no year floor; the year only picks
                                                    // the newer or the _v6 sender at 2025.
                                                    if (profile == "Public" & isSpecialEdEnabled)
                                                    {
                                                        progressmsg = s_LN + ", " + s_FN + " Send SSEPA";
                                                        if (school_yearINT >= 2025)
                                                        {
                                                            SendOneStudentSpecialEducationProgramAssociations(myConnection, state_id, s_SR, student_DbBuildingNumberString,
                                                            ref descriptors_cache, school_year, myConfig, ref dt_detail);
                                                        }
                                                        else
                                                        {
                                                            SendOneStudentSpecialEducationProgramAssociations_v6(myConnection, state_id, s_SR, student_DbBuildingNumberString,
                                                            ref descriptors_cache, school_year, myConfig, ref dt_detail);
                                                        }
                                                        progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                    }
                                                    if (profile == "Public")
                                                    {
                                                        // Discipline follows the same year split as the
                                                        // deletes: incident associations before 2023,
                                                        // incident behavior associations from 2023.
                                                        // Discipline actions use the _v6 sender in every
                                                        // year.
                                                        if (school_yearINT < 2023)
                                                        {
                                                            progressmsg = s_LN + ", " + s_FN + " Send Student Discipline Incident Association";
                                                            SendOneStudentDisciplineIncidentAssociations(myConnection, s_SR, useThisBuildingNumInCalendar, student_DbBuildingNumber,
                                                            ref descriptors_cache, school_year, myConfig, ref dt_detail);
                                                            progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                        }
                                                        else
                                                        {
                                                            progressmsg = s_LN + ", " + s_FN + " Send Student Discipline Incident Behavior Association";
                                                            SendOneStudentDisciplineIncidentBehaviorAssociation(myConnection, s_SR, useThisBuildingNumInCalendar, student_DbBuildingNumber,
                                                            ref descriptors_cache, school_year, myConfig, ref dt_detail);
                                                            progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                        }
                                                    }
                                                    if (profile == "Public")
                                                    {
                                                        progressmsg = s_LN + ", " + s_FN + " Send Student Discipline Action";
                                                        SendOneStudentDisciplineActions_v6(myConnection, s_SR, useThisBuildingNumInCalendar, student_DbBuildingNumber,
                                                        ref descriptors_cache, school_year, myConfig, ref dt_detail);
                                                        progress2 = progress2 + systemAPIcallCounter; //XEdit how many times the step function happens in loop above.
                                                    }
                                                    // After a record's sends progress2 is set to 100,
                                                    // whatever the summed steps reached.
                                                    progress2 = 100;
                                                }
                                            }
                                            else
                                            {
                                                // Written once per record whose building has no
                                                // school ID. That record's sends are skipped, but
                                                // the next record still runs.
                                                IxteZa.Reporting.addAPILineToDetail("Student " + s_FullN, "RalvoBex Process - SyncAll: Building " + calendar_building_number + " does not have a school ID.  Please check with zenretix support.", "000", IxteZa.Reporting.RalvoBexResourceTypes.None, "POST", ref dt_detail);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // check to see if it is only a "fake students" problem
                                        string fakeNames = ralvobex_zenretix.GetFakeCloneNames(recordsAsDataTable);
                                        // The same set of clashing names is reported only once.
                                        // The detail table is searched for an ERROR_STU value
                                        // equal to the text about to be written.
                                        if (dt_detail.Select("ERROR_STU = 'Students: " + fakeNames + "'").Length == 0)
                                        {
                                            IxteZa.Reporting.addAPILineToDetail("Students: " + fakeNames,
                                                "Students listed here have the same state ID but are different students, based on name(first, middle, last), legal name (first, middle, last) and birth date.  Only one student can have this state ID.  Please correct the state ID for all students listed here.  Once corrected you may use " + stateReportingMenuLabel + " - " + stateDataSystemBrandname + " - Update Student to submit their data.",
                                                "000", IxteZa.Reporting.RalvoBexResourceTypes.None, "POST", ref dt_detail);
                                        }
                                    }
                                }
                                else
                                {
                                    // Records that fail the minimal demographics check are
                                    // reported by state ID, and nothing is sent for them.
                                    IxteZa.Reporting.addAPILineToDetail("Student(s) with state id: " + state_id + " is/are missing required Demographics data.",
                                        "Student ID's listed here are missing required demographic data.  Please add Name and Date of Birth information to these student records.",
                                        "000", IxteZa.Reporting.RalvoBexResourceTypes.None, "POST", ref dt_detail);
                                }
                            }
                            else
                            {
                                // Reached when the state ID is blank after trimming; nothing is
                                // sent for that row.
                                IxteZa.Reporting.addAPILineToDetail("", "RalvoBex Process - Update Students by Grade Level: Student " + s_LN + ", " + s_FN + " does not have a state id but is specified to be included in state reporting.", "000",
                                    IxteZa.Reporting.RalvoBexResourceTypes.None, "POST", ref dt_detail);
                            }
                        }

                        //Update TimeStamps of StudentParentAssociations table only if job is for ALL Grades.
                        if (p_grade_level_filter == "A" && school_yearINT >= 2021)
                        {
                            // The parent-association timestamp is updated only after a run for all
                            // grades from 2021 on, and only when there were students. A
                            // grade-limited run leaves it as it was.
                            ralvobex_zenretix.UpdateTimeStamp(school_yearINT, "lbl_RalvoBex_send_student_parent_associations_timestamp", myConnection);
                        }
                    }

                    //STRT Additional Calls ONLY for Sync All.
                    //For Certified Migrant Program Association
                    if (school_yearINT >= 2021)
                    {
                        // The closing calls run once after the student loop and before the
                        // cancellation check. Migrant program associations are updated from 2021
                        // on and receive DoDeletes.
                        progressmsg = " Updating zenretix records with Certified Migrant Program Associations for all students";
                        UpdateStudentMigrantEducationProgramAssociations(myConnection, school_year, myConfig, DoDeletes, ref dt_detail);
                    }
                    //For Special Education Program Associations
                    if (!isSpecialEdEnabled && profile == "Public")
                    {
                        // With special education sending off and the Public profile, local records
                        // are refreshed from the API instead: first the program associations, then
                        // the eligibility associations.
                        progressmsg = " Updating zenretix Student Special Education Program Associations from State";
                        UpdateAllStudentSpecialEducationHistoryFromRalvoBexDataApi(myConnection, school_year, myConfig, ref dt_detail, ref dt_summary);

                        progressmsg = " Updating zenretix Student Special Education Program Eligibility Associations from State";
                        // Eligibility retrieval picks a version by year: 2025 on uses the newer
                        // method, 2024 the _v6 one, and every earlier year the _v3 one.
                        if (school_yearINT >= 2025)
                        {
                            RetrieveStudentSpecialEducationProgramEligibilityAssociation(myConnection, school_year, myConfig, ref dt_detail);
                        }
                        else if (school_yearINT == 2024)
                        {
                            RetrieveStudentSpecialEducationProgramEligibilityAssociation_v6(myConnection, school_year, myConfig, ref dt_detail);
                        }
                        else
                        {
                            RetrieveStudentSpecialEducationProgramEligibilityAssociation_v3(myConnection, school_year, myConfig, ref dt_detail);
                        }
                    }
                    //END Additional Calls ONLY for Sync All.

                    if (cancellationToken.IsCancellationRequested)
                    {
                        progressmsg = "Logging Cancellation";
                        // nextStateId is the row at enrollmentCounter when that index is in range.
                        // Otherwise it is empty, for example at -1 before any student, or at the
                        // row count after the last student.
                        string nextStateId = (enrollmentCounter >= 0 && enrollmentCounter < students.Rows.Count) ? students.Rows[enrollmentCounter]["StateId"].ToString() : "";
                        IxteZa.Reporting.addAttemptLineToDetail("Job Cancelled", "SyncAll Job has been cancelled and is shutting down. Next Record to process would be StateID: " + nextStateId, IxteZa.Reporting.RalvoBexResourceTypes.None, "None", ref dt_detail);

                        if (idempotenceKey > 0)
                        {
                            // Skip(enrollmentCounter) keeps the rows not started. With 200 state
                            // IDs and a stop at index 57, IDs 57 through 199, 143 in all, are
                            // saved as a JSON array that a later run with the same key reads back
                            // above.
                            string[] leftoverStateIds = students.AsEnumerable().Skip(enrollmentCounter).Select(x => x["StateId"].ToString()).ToArray();

                            ralvobex_zenretix.saveIdempotenceData(idempotenceKey, Newtonsoft.Json.JsonConvert.SerializeObject(leftoverStateIds), myConnection);
                        }

                        // Returns before the key can be marked finished, so the saved list stays
                        // the resume point.
                        return;
                    }
                    else if (idempotenceKey > 0)
                    {
                        // A run that completes without cancellation marks its key finished through
                        // finishIdempotenceData.
                        ralvobex_zenretix.finishIdempotenceData(idempotenceKey, myConnection);
                    }
                }
                else
                {//XEdit 2022112201
                    // Written when the last school day number is 0; the method returns with
                    // nothing sent.
                    IxteZa.Reporting.addAPILineToDetail("", "RalvoBex Process - Update Students by Grade Level: Last Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).", "000", IxteZa.Reporting.RalvoBexResourceTypes.None, "POST", ref dt_detail); return;
                }
            }
            else
            {//XEdit
                // Written when the first school day number is 0; the method returns before the
                // code-table or student phases.
                IxteZa.Reporting.addAPILineToDetail("", "RalvoBex Process - Update Students by Grade Level: First Day of School is not defined. This may be edited Attendance: Day: Day Names (must be in district).", "000", IxteZa.Reporting.RalvoBexResourceTypes.None, "POST", ref dt_detail); return;
            }
        }
        else
        {//XEdit
            // Written when the year has no admin row for building 0, so neither school day number
            // could be read.
            IxteZa.Reporting.addAPILineToDetail("", "RalvoBex Process - Update Students by Grade Level: District Calendar First and/or Last day dates are not set. This may be edited Attendance: Day: Day Names (must be in district).", "000", IxteZa.Reporting.RalvoBexResourceTypes.None, "POST", ref dt_detail); return;
        }
    }
}
