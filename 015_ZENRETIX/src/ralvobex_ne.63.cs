/*
 * Fetches and sends education records through a generated API client and logs its steps as rows in
 * the shared detail table dt_detail. The two query methods page through student program
 * associations by offset until the collected count reaches a total taken from response headers,
 * writing one row per page plus a summary line, and return the full list. The attendance method
 * reads one student's period attendance and per-grade period settings from MySQL and passes both
 * on. The staff section method checks each section row, builds one association per listed teacher,
 * then posts them one at a time and logs each response.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Web.SessionState;
using System.Web.Security;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using ED = BririVio.Enumerations_Definitions;
using ZenretixSdkExtensionsPlease.NE;

using IxteZa;
using DalmeVia;
using JMCLMSIntegration;
using Google.Apis.Util;
using Ical.Net.DataTypes;
using System.Web;
using ZENRETIXTranscript;
using DormeRel.Sdk.v53.Models.Common.Types;
using DalmeVia.ne;
using RalraTo;
using MelbeLix.Sdk.Models.Resources;
using MelbeLix.Sdk.Api.Resources;
using ZenretixSdkExtensionsPlease.NE.Definition;
using RalvoBexResourceTypes = IxteZa.Reporting.RalvoBexResourceTypes;

public partial class ralvobex_ne : ralvobex_zenretix
{
	/// <summary>
	/// Returns the special education program associations matching the given filters, collected
	/// page by page. Each call asks for apiLimit records at the current offset; offset then becomes
	/// the number collected so far, and the loop runs while offset is below countTotal. Example
	/// with apiLimit 100 and a Total-Count of 250: pages return 100, 100 and 50, offset moves to
	/// 100 and then 200, and the short page sets offset and countTotal to 250, ending the loop.
	/// student_name only appears in the log title and is not a filter.
	/// </summary>
	private static List<MelbeLix.Sdk.v7.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociation> QueryStudentSpecialEducationProgramAssociations_v7(MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail,  string stateId = null, string student_name = null, int? educationOrganizationId = null, int? programEducationOrganizationId = null, string programName = null, string programTypeDescriptor = null){
            Stopwatch sw = Stopwatch.StartNew();
            var StudentSpecialEducationProgramAssociationsApi = new MelbeLix.Sdk.v7.Api.Resources.StudentSpecialEducationProgramAssociationsApi(clientConfigV7);
            // returnValue keeps the status of the latest successful call across pages; it stays -1
            // if the first call throws, and that is what ERROR_CODE then shows.
            int returnValue = -1;
            int offset = 0;
            string totalCount = "";
            int countTotal = 0;
            var Header = new Dictionary<string, string>();
            
            List<MelbeLix.Sdk.v7.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociation> studentSpecialEducationProgramAssociationsList = new List<MelbeLix.Sdk.v7.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociation>();
            string ElapsedMilliseconds = "";
            string RetriesInvoked = "";
            string HttpStatusCodes = "";
            // Per-page header values are summed into these two totals for the summary line after
            // the loop.
            int api_time_total = 0;
            int retries_invoked_total = 0;

            do {
                // Every page, successful or not, gets its own detail row.
                DataRow dr_detail = dt_detail.NewRow();
                int count = 0;
                try
                {
                    // Only the offset, page size, total-count flag and the five filters are set;
                    // the remaining parameters are passed as null.
                    var result = StudentSpecialEducationProgramAssociationsApi.GetStudentSpecialEducationProgramAssociationsWithHttpInfo(offset, apiLimit, null, null, null, null, requestTotalCount, null, educationOrganizationId, programEducationOrganizationId, programName, programTypeDescriptor, stateId, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
                    returnValue = result.StatusCode;
                    Header = (Dictionary<string, string>)result.Headers;
                    count = result.Data.Count;

                    // TryGetValue writes into totalCount itself. When the header is missing, the
                    // fallback is the collected count plus this page, which equals the offset set
                    // below, so the loop stops after this page unless the full-page branch raises
                    // countTotal. Example: 100 already collected and 100 received with no header
                    // gives 200.
                    totalCount = Header.TryGetValue("Total-Count", out totalCount) ? totalCount : (studentSpecialEducationProgramAssociationsList.Count + count).ToString();
                    // int.Parse throws on a non-numeric total; the catch then ends paging before
                    // this page's data is added to the list.
                    countTotal = int.Parse(totalCount);
                    Header?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                    Header?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                    Header?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);

                    // These parses need the timing and retry headers to be present and numeric. A
                    // missing header leaves the string null, int.Parse throws, and the page is
                    // dropped through the catch.
                    api_time_total += int.Parse(ElapsedMilliseconds);
                    retries_invoked_total += int.Parse(RetriesInvoked);
                    studentSpecialEducationProgramAssociationsList.AddRange(result.Data);
                    offset = studentSpecialEducationProgramAssociationsList.Count;
                    if (count > 0 && count < apiLimit)//if we have less than 500 then we're all done!
                    {
                        // A short page is treated as the last one, so both counters are pinned to
                        // the collected count and the loop ends even if Total-Count said more.
                        offset = countTotal = studentSpecialEducationProgramAssociationsList.Count;
                    }
                    else if (!requestTotalCount && count > 0 && count == apiLimit)//if we have 500 and didn't request the total count, then just increment appropriately
                    {
                        // Without a requested total, countTotal is kept one past the offset so a
                        // full page always triggers another request; the loop then ends only on a
                        // short or empty page, or on an error.
                        countTotal = offset + 1;
                    }
                    else if (count == 0) //if we have no error and no records, we're done no matter what
                    {
                        if (requestTotalCount)
                        {
                            //if we requested the count, that means we definitely didn't get any results back.  We must have gotten an error regarding the header.  Just report and exit.
                            throw new Exception("Total Count Header cannot be trusted.");
                        }
                        else
                        {
                            //this scenario may never actually happen, but just to be careful
                            offset = countTotal = studentSpecialEducationProgramAssociationsList.Count;
                        }

                    }
                }
                catch (Exception e)
                {
                    // Any failure, including the deliberate throw above, is logged on this page's
                    // row. Setting offset to countTotal makes the loop condition false, so no
                    // further pages are requested; on a first-page failure both are 0.
                    dr_detail["ERROR"] = e.Message;
                    offset = countTotal;
                }
                finally
                {
                    // Runs whether or not the call failed, so every page row carries a status
                    // code.
                    dr_detail["ERROR_CODE"] = returnValue.ToString();
                }

                // searchMessage starts null, and C# concatenation treats null as empty, so with no
                // filters it adds nothing to the title. Example: stateId A and programName B give
                // " for stateId: A for programName: B".
                string searchMessage = null;
                if (!string.IsNullOrEmpty(stateId))
                {
                    searchMessage += $" for stateId: {stateId}";
                }

                if (!string.IsNullOrEmpty(programName))
                {
                    searchMessage += $" for programName: {programName}";
                }

                if (!string.IsNullOrEmpty(programTypeDescriptor))
                {
                    searchMessage += $" for programTypeDescriptor: {programTypeDescriptor}";
                }

                if (educationOrganizationId.HasValue)
                {
                    searchMessage += $" for educationOrganizationId: {educationOrganizationId}";
                }

                if (programEducationOrganizationId.HasValue)
                {
                    searchMessage += $" for programEducationOrganizationId: {programEducationOrganizationId}";
                }

                // The title names the query, then the student when one is given, then the filters,
                // and goes into ERROR_STU for every page row.
                string title = $"QueryStudentSpecialEducationProgramAssociations:{(string.IsNullOrEmpty(student_name) ? "" : $" for student: {student_name}")}{searchMessage}";
                dr_detail["ERROR_STU"] = title;
                // These are the raw header strings of the latest page; they are not reset per
                // iteration, so on a page whose call throws they can still hold the previous
                // page's values.
                dr_detail["API_RunDuration"] = ElapsedMilliseconds;
                dr_detail["RetriesInvoked"] = RetriesInvoked;
                dr_detail["HttpStatusCodes"] = HttpStatusCodes;
                dr_detail["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                // Restarting here makes each row's ZENRETIX_RunDuration the local time spent since
                // the previous row, not a running total.
                sw.Restart();
                // Hands the row to the reporting helper with this resource type, the Get action
                // and this page's record count.
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, RalvoBexResourceTypes.StudentSpecialEducationProgramAssociations, "Get", ref dt_detail, count: count);
            } while (offset < countTotal);

            // The last timing argument is the stopwatch time since the final page row, while
            // api_time_total is the sum of every page's ElapsedMilliseconds header.
            IxteZa.Reporting.addSummaryLineToDetail("Query of Student SpecialEducation Program Association results count:" + studentSpecialEducationProgramAssociationsList.Count.ToString(), ref dt_detail, RalvoBexResourceTypes.StudentSpecialEducationProgramAssociations, "004", false, api_time_total.ToString(), retries_invoked_total.ToString(), "", sw.ElapsedMilliseconds.ToString());
            return studentSpecialEducationProgramAssociationsList;
        }

        /// <summary>
        /// Same offset paging, header handling, error rows and summary as
        /// QueryStudentSpecialEducationProgramAssociations_v7, with four filters instead of five.
        /// The client here comes from the non-v7 Resources namespace but is built from the same
        /// clientConfigV7.
        /// </summary>
        private static List<RalvoBexStudentTitleIPartAProgramAssociation> QueryStudentTitleIPartAProgramAssociations(MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string stateId = null, string student_name = null, string programName = null, string programTypeDescriptor = null, int? educationOrganizationId = null)
        {
            Stopwatch sw = Stopwatch.StartNew();
            var StudentTitleIPartAProgramAssociationsApi = new MelbeLix.Sdk.Api.Resources.StudentTitleIPartAProgramAssociationsApi(clientConfigV7);
            int returnValue = -1;
            int offset = 0;
            string totalCount = "";
            int countTotal = 0;
            var Header = new Dictionary<string, string>();
            List<RalvoBexStudentTitleIPartAProgramAssociation> studentTitleIPartAProgramAssociationsList = new List<RalvoBexStudentTitleIPartAProgramAssociation>();
            string ElapsedMilliseconds = "";
            string RetriesInvoked = "";
            string HttpStatusCodes = "";
            int api_time_total = 0;
            int retries_invoked_total = 0;
            do
            {
                DataRow dr_detail = dt_detail.NewRow();
                int count = 0;
                try
                {
                    // As above, only offset, limit, the total-count flag and the four filters are
                    // given; the rest are null.
                    var result = StudentTitleIPartAProgramAssociationsApi.GetStudentTitleIPartAProgramAssociationsWithHttpInfo(offset, apiLimit, null, null, null, null, requestTotalCount, null, educationOrganizationId, null, programName, programTypeDescriptor, stateId, null, null, null, null, null, null);
                    returnValue = result.StatusCode;
                    Header = (Dictionary<string, string>)result.Headers;
                    count = result.Data.Count;
                    // Same fallback: a missing Total-Count header yields the running count after
                    // this page, which stops the loop unless the full-page branch below raises it.
                    totalCount = Header.TryGetValue("Total-Count", out totalCount) ? totalCount : (studentTitleIPartAProgramAssociationsList.Count + count).ToString();
                    countTotal = int.Parse(totalCount);

                    Header?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                    Header?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                    Header?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);

                    // Missing or non-numeric timing headers make these parses throw, which ends
                    // paging through the catch without keeping this page.
                    api_time_total += int.Parse(ElapsedMilliseconds);
                    retries_invoked_total += int.Parse(RetriesInvoked);

                    studentTitleIPartAProgramAssociationsList.AddRange(result.Data);
                    offset = studentTitleIPartAProgramAssociationsList.Count;
                    if (count > 0 && count < apiLimit)//if we have less than 500 then we're all done!
                    {
                        offset = countTotal = studentTitleIPartAProgramAssociationsList.Count;
                    }
                    else if (!requestTotalCount && count > 0 && count == apiLimit)//if we have 500 and didn't request the total count, then just increment appropriately
                    {
                        // Keeps countTotal one past the offset so full pages keep the loop going
                        // when no total was requested.
                        countTotal = offset + 1;
                    }
                    else if (count == 0) //if we have no error and no records, we're done no matter what
                    {
                        if (requestTotalCount)
                        {
                            //if we requested the count, that means we definitely didn't get any results back.  We must have gotten an error regarding the header.  Just report and exit.
                            throw new Exception("Total Count Header cannot be trusted.");
                        }
                        else
                        {
                            //this scenario may never actually happen, but just to be careful
                            offset = countTotal = studentTitleIPartAProgramAssociationsList.Count;
                        }

                    }
                }
                catch (Exception e)
                {
                    dr_detail["ERROR"] = e.Message;
                    // Stops the loop after the error is logged.
                    offset = countTotal;
                }
                finally
                {
                    dr_detail["ERROR_CODE"] = returnValue.ToString();

                }

                // Built the same way as in the special education query; a null result prints as
                // nothing in the title.
                string searchMessage = null;
                if (!string.IsNullOrEmpty(stateId))
                {
                    searchMessage += $" for stateId: {stateId}";
                }

                if (!string.IsNullOrEmpty(programName))
                {
                    searchMessage += $" for programName: {programName}";
                }

                if (!string.IsNullOrEmpty(programTypeDescriptor))
                {
                    searchMessage += $" for programTypeDescriptor: {programTypeDescriptor}";
                }

                if (educationOrganizationId.HasValue)
                {
                    searchMessage += $" for educationOrganizationId: {educationOrganizationId}";
                }

                string title = $"QueryStudentTitleIPartAProgramAssociations:{(string.IsNullOrEmpty(student_name) ? "" : $" for student: {student_name}")}{searchMessage}";

                dr_detail["ERROR_STU"] = title;
                dr_detail["API_RunDuration"] = ElapsedMilliseconds;
                dr_detail["RetriesInvoked"] = RetriesInvoked;
                dr_detail["HttpStatusCodes"] = HttpStatusCodes;
                dr_detail["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                sw.Restart();
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, RalvoBexResourceTypes.StudentTitleIPartAProgramAssociations, "Get", ref dt_detail, count: count);
            } while (offset < countTotal);

            // The summary carries the collected count, the summed API time and retries, and the
            // stopwatch time since the last page row.
            IxteZa.Reporting.addSummaryLineToDetail("Query of Student TitleI PartA Program Associations results count:" + studentTitleIPartAProgramAssociationsList.Count.ToString(), ref dt_detail, RalvoBexResourceTypes.StudentTitleIPartAProgramAssociations, "004", false, api_time_total.ToString(), retries_invoked_total.ToString(), "", sw.ElapsedMilliseconds.ToString());
            return studentTitleIPartAProgramAssociationsList;
        }

	/// <summary>
	/// Works from one student's period attendance in the given building and year. The open MySQL
	/// connection is used for both reads and is handed on, together with the descriptors, client
	/// configuration and detail table, to
	/// SendAllStudentSchoolAttendanceEvents_CalculatedFromPeriodAttendance.
	/// </summary>
	private static void SendAllStudentSchoolAttendanceEvents_ForAStudent(MySql.Data.MySqlClient.MySqlConnection myConnection, string stu_ref_num, int dbBldgNum, ref DataTable dt_AllDescriptors, string yearXXYY,  MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
        {
            string stateIDColumn = string.Empty;
            DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref stateIDColumn);
            DataTable dt_student_attendance_period = RalraTo.Attendance_thread_safe.GetPeriodAttendanceForAStudent_NE(stu_ref_num,
                dbBldgNum, yearXXYY, myConnection);
            // The cutoff table name depends on year and building; dbBldgNum must fit in a short
            // for Convert.ToInt16.
            string sysInfocutoff_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_Cutoffs", yearXXYY, Convert.ToInt16(dbBldgNum));
            // Reads the period settings for all grades in that table, not only the student's
            // grade.
            DataTable dt_cutoffs_pull = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT Grade, RalvoBex_NumPeriods, RalvoBex_PeriodsString, RalvoBex_EnableStudentSectionAttendance " +
                " FROM " + sysInfocutoff_tablename + ";", myConnection);

            SendAllStudentSchoolAttendanceEvents_CalculatedFromPeriodAttendance(myConnection, ref dt_AllDescriptors, yearXXYY, clientConfigV7, ref dt_student_attendance_period, ref dt_cutoffs_pull, ref dt_detail);
        }

		/// <summary>
		/// Builds and posts staff-to-section associations for each row of dt_staff_sections, where
		/// a row is a course section with up to four teacher slots. Each row must have a state
		/// course code, a classroom, a course code that is neither archived nor deprecated, and a
		/// term that matches exactly one schedule term for the building. Each teacher then needs a
		/// staff file number and a classroom position. Problems become detail rows; valid
		/// associations are collected and posted after the loop.
		/// </summary>
		private static void SendStaffSectionAssociation_base(
            DataTable dt_staff_sections, DataTable dt_gradingSchemesDetail, ref DataTable dt_AllDescriptors, ref DataTable dt_days, ref DataTable dt_allScheduledTermDetails, string yearXXYY, DateTime lastCalendar_day_date, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
        {
            //NO UPDATING HERE - POST ONLY

            Stopwatch sw = Stopwatch.StartNew();
            // yearXXYY holds two two-digit years: for digits AABB this gives 20AA here and 20BB
            // below. It needs at least four digit characters, or Substring or ToInt16 throws.
            short buildingYearIwantValuesFrom1 = Convert.ToInt16("20" + yearXXYY.Substring(0, 2)); //will always be stu starts and end year
            // The end year is the school year placed in each section reference.
            short buildingYearIwantValuesFrom2 = Convert.ToInt16("20" + yearXXYY.Substring(2, 2)); //will always be stu starts and end year

            // Scratch table of the current row's teachers, cleared and refilled for each section
            // row.
            DataTable dt_staff = new DataTable();
            dt_staff.Columns.Add("FileFolderNumber");
            dt_staff.Columns.Add("Name");
            dt_staff.Columns.Add("classroom_position");
            dt_staff.AcceptChanges();

            if (dt_staff_sections.Rows.Count > 0)
            {
                // Associations that pass every check are gathered here and posted only after all
                // rows are processed.
                List<RalvoBexStaffSectionAssociation> massPost_StaffSectionAssociationsList = new List<RalvoBexStaffSectionAssociation>();

                for (int i = 0; i < dt_staff_sections.Rows.Count; i++)
                {
                    int schoolID = Convert.ToInt32(dt_staff_sections.Rows[i]["SchoolId"]);
                    int dbBldgNum = Convert.ToInt32(dt_staff_sections.Rows[i]["dbBldgNum"]);
                    int buildingNumber = Convert.ToInt32(dt_staff_sections.Rows[i]["BuildingNumber"]);
                    string coursenum = dt_staff_sections.Rows[i]["CourseNum"].ToString();

                    // Cleared first so teachers from the previous section row never carry over.
                    dt_staff.Clear();
                    // A slot is used when its Teacher column is not DBNull. The file folder number
                    // is trimmed, and empty numbers are still added here; they produce an error
                    // row in the teacher loop.
                    if (dt_staff_sections.Rows[i]["Teacher1"] != DBNull.Value)
                    {
                        dt_staff.Rows.Add(
                        new object[] {
                            dt_staff_sections.Rows[i]["Teacher1_FileFolderNumber"].ToString().Trim(),
                            dt_staff_sections.Rows[i]["Teacher1DisplayName"].ToString(),
                            dt_staff_sections.Rows[i]["Teacher1ClassroomPosition"].ToString()});
                    }
                    if (dt_staff_sections.Rows[i]["Teacher2"] != DBNull.Value)
                    {
                        dt_staff.Rows.Add(
                        new object[] {
                            dt_staff_sections.Rows[i]["Teacher2_FileFolderNumber"].ToString().Trim(),
                            dt_staff_sections.Rows[i]["Teacher2DisplayName"].ToString(),
                            dt_staff_sections.Rows[i]["Teacher2ClassroomPosition"].ToString()});
                    }
                    if (dt_staff_sections.Rows[i]["Teacher3"] != DBNull.Value)
                    {
                        dt_staff.Rows.Add(
                        new object[] {
                            dt_staff_sections.Rows[i]["Teacher3_FileFolderNumber"].ToString().Trim(),
                            dt_staff_sections.Rows[i]["Teacher3DisplayName"].ToString(),
                            dt_staff_sections.Rows[i]["Teacher3ClassroomPosition"].ToString()});
                    }
                    if (dt_staff_sections.Rows[i]["Teacher4"] != DBNull.Value)
                    {
                        dt_staff.Rows.Add(
                        new object[] {
                            dt_staff_sections.Rows[i]["Teacher4_FileFolderNumber"].ToString().Trim(),
                            dt_staff_sections.Rows[i]["Teacher4DisplayName"].ToString(),
                            dt_staff_sections.Rows[i]["Teacher4ClassroomPosition"].ToString()});
                    }
                    dt_staff.AcceptChanges();
                    string CourseCode = dt_staff_sections.Rows[i]["ScedCode"].ToString();
                    string termDescriptor = dt_staff_sections.Rows[i]["RalvoBexTermDescriptor_NE_V3"].ToString();
                    string sectionid = dt_staff_sections.Rows[i]["ColumnNameShort"].ToString();
                    string gradingScheme = dt_staff_sections.Rows[i]["GradingScheme"].ToString();
                    string course_number = dt_staff_sections.Rows[i]["UserCourseID"].ToString();
                    // For start years before 2021 the course number sent is CourseNum; otherwise
                    // it is UserCourseID.
                    if (buildingYearIwantValuesFrom1 < 2021)
                    {
                        course_number = dt_staff_sections.Rows[i]["CourseNum"].ToString();
                    }
                    // The section code below uses UserCourseID regardless of the year rule above.
                    string local_course_code = dt_staff_sections.Rows[i]["UserCourseID"].ToString();
                    // Rows without a state course code go straight to the error row at the end of
                    // this loop body.
                    if (CourseCode != "")
                    {
                        var long_course = dt_staff_sections.Rows[i]["CourseName"].ToString();
                        string ralvobex_section_string = dt_staff_sections.Rows[i]["SectionID"].ToString();
                        int termCode = Convert.ToInt32(dt_staff_sections.Rows[i]["TermCode"]);
                        string terlDescriptorShrot = dt_staff_sections.Rows[i]["TermCodeDescShort"].ToString();
                        string locationPosition = dt_staff_sections.Rows[i]["Classroom"].ToString();
                        string periods = dt_staff_sections.Rows[i]["Period"].ToString();

                        // A row with no classroom is skipped entirely; unlike the other checks, it
                        // adds no detail row.
                        if (locationPosition != "")
                        {
                            // A DBNull status becomes an empty string through ToString, so it
                            // passes both checks below.
                            string CourseCodeStatus = dt_staff_sections.Rows[i]["CourseCodeStatus"] != null ? dt_staff_sections.Rows[i]["CourseCodeStatus"]?.ToString() : "";
                            // Archived is tested before deprecated, so a status containing
                            // "Replaced By" is reported as archived even if it also starts with D.
                            if (CourseCodeStatus.Contains("Replaced By"))
                            {
                                DataRow dr_detail_replaced = dt_detail.NewRow();
                                dr_detail_replaced["ERROR"] = "Course: " + course_number + " - State Course Code has been archived.  Please edit on Schedules - Course - Edit Course Data in State Specific - Course tab.";
                                dr_detail_replaced["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                                sw.Restart();
                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail_replaced, RalvoBexResourceTypes.StaffSectionAssociations, "Send", ref dt_detail);
                            }
                            else if (CourseCodeStatus.StartsWith("D"))
                            {
                                DataRow dr_detail_deprecated = dt_detail.NewRow();
                                dr_detail_deprecated["ERROR"] = "Course: " + course_number + " - State Course Code has been deprecated.  Please edit on Schedules - Course - Edit Course Data in State Specific - Course tab.";
                                dr_detail_deprecated["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                                sw.Restart();
                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail_deprecated, RalvoBexResourceTypes.StaffSectionAssociations, "Send", ref dt_detail);
                            }
                            else
                            {
                                // GradingScheme and CourseTermType must convert to int here;
                                // Convert.ToInt32 throws on DBNull or text, and nothing in this
                                // method catches it.
                                var u_grading_schemeid = Convert.ToInt32(dt_staff_sections.Rows[i]["GradingScheme"]);
                                var tempgs = dt_gradingSchemesDetail.Select("GradingSchemeID=" + u_grading_schemeid);
                                var courseTermType = Convert.ToInt32(dt_staff_sections.Rows[i]["CourseTermType"]);
                                int search_termCode = -1;
                                search_termCode = termCode;
                                // Term details are matched on both term code and building, and the
                                // values are written into the Select filter text unquoted, so both
                                // must be numeric.
                                var scheduleTermDetails = dt_allScheduledTermDetails.Select("termCode = " + search_termCode + " AND DbBuildingNumber =" + dbBldgNum);
                                // Exactly one match is required; zero or several matches fall
                                // through to the not-reportable row in the else branch.
                                if (scheduleTermDetails.Length == 1)
                                {
                                    var tyt = scheduleTermDetails[0]["RalvoBexTermDescriptor_NE_V3"].ToString();
                                    var st_a = scheduleTermDetails[0]["TermCodeDesc"].ToString();
                                    // Example: UserCourseID 123, SectionID 7 and short term S1
                                    // give C00123_S007_S1. PadLeft only adds zeros, so longer
                                    // values are kept whole.
                                    var uniqueSectionCode = "C" + local_course_code.PadLeft(5, '0') + "_S" + ralvobex_section_string.PadLeft(3, '0') + "_" + terlDescriptorShrot;
                                    // The date columns must hold MySqlDateTime values or the cast
                                    // throws; a null date is detected through IsNull below.
                                    MySql.Data.Types.MySqlDateTime date_beginning = (MySql.Data.Types.MySqlDateTime)scheduleTermDetails[0]["StartDate"];
                                    MySql.Data.Types.MySqlDateTime date_endingTermDates = (MySql.Data.Types.MySqlDateTime)scheduleTermDetails[0]["EndDate"];

                                    // One section reference is built per row and shared by every
                                    // teacher's association; its term descriptor comes from the
                                    // matched schedule term, not from the section row.
                                    RalvoBexSectionReference sectionReference_temp = new RalvoBexSectionReference(course_number, schoolID, buildingYearIwantValuesFrom2, uniqueSectionCode, tyt);
                                    int local1 = 0;

                                    foreach (DataRow dr_inside in dt_staff.Rows)
                                    {
                                        // local1 is the teacher's position among the filled slots,
                                        // not the slot number: if Teacher1 is empty, the Teacher2
                                        // entry is reported as teacher 1.
                                        local1++;

                                        // A teacher needs both a file folder number and a
                                        // classroom position; each missing value produces its own
                                        // error row, and that teacher is left out of the post.
                                        if (dr_inside["FileFolderNumber"].ToString() != "")
                                        {
                                            if (dr_inside["classroom_position"].ToString() != "")
                                            {
                                                RalvoBexStaffReference staffReference_temp = new RalvoBexStaffReference(dr_inside["FileFolderNumber"].ToString());
                                                var ralvobex_id = new Guid();
                                                DateTime? temp_date1 = null;
                                                // The begin date is the term's start date, or null
                                                // when the database value is null.
                                                if (!date_beginning.IsNull)
                                                {
                                                    temp_date1 = date_beginning.Value;
                                                }
                                                RalvoBexSectionReference sectionReference_new = sectionReference_temp;
                                                RalvoBexStaffReference staffReference_new = staffReference_temp;
                                                // The classroom position code is turned into a
                                                // descriptor string through the shared descriptor
                                                // table, with the current time passed as the date;
                                                // dt_detail is handed over as well.
                                                string staff_classroom_position_temp_descriptor_local = GetDescriptorURLandValue("ClassroomPositionDescriptor", dr_inside["classroom_position"].ToString(), DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                                                DateTime? beginDate = null;
                                                bool? percentageContribution = null;
                                                double? classroomPositionofficialPercentage = null;
                                                bool? teacherOfRecord = null;
                                                teacherOfRecord = null;

                                                DateTime? endDate = null;
                                                string Guid_to_use = ralvobex_id.ToString();
                                                DateTime? begin_date_finalLast = temp_date1;
                                                // Apart from the ID string, term start, the two
                                                // references and the descriptor, the remaining
                                                // constructor values are passed as null.
                                                RalvoBexStaffSectionAssociation temp_class_to_post = new RalvoBexStaffSectionAssociation(Guid_to_use, begin_date_finalLast, sectionReference_new, staffReference_new, staff_classroom_position_temp_descriptor_local, beginDate, percentageContribution, classroomPositionofficialPercentage, teacherOfRecord, null, endDate);

                                                massPost_StaffSectionAssociationsList.Add(temp_class_to_post);
                                            }
                                            else
                                            {
                                                DataRow dr_detail_inner_namecheck = dt_detail.NewRow();
                                                dr_detail_inner_namecheck["ERROR"] = "Teacher: " + dr_inside["Name"].ToString() + ": No Classroom Position specified for teacher " + local1 + ": " + dr_inside["Name"].ToString() + " , of course: " + course_number + " Building: " + dbBldgNum + ".";
                                                dr_detail_inner_namecheck["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                                                sw.Restart();
                                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail_inner_namecheck, RalvoBexResourceTypes.StaffSectionAssociations, "Post", ref dt_detail);
                                            }
                                        }
                                        else
                                        {
                                            DataRow dr_detail_noTech = dt_detail.NewRow();
                                            dr_detail_noTech["ERROR"] = "Teacher: " + dr_inside["Name"].ToString() + ": No NDE State ID specified for teacher " + local1 + " of course: " + course_number + " Building: " + dbBldgNum + ".";
                                            dr_detail_noTech["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                                            sw.Restart();
                                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail_noTech, RalvoBexResourceTypes.StaffSectionAssociations, "Post", ref dt_detail);
                                        }
                                    }//end of foreach teacher in course

                                }//end of if term found 
                                else
                                {
                                    // Logged with ERROR_CODE "0" and the school and course in
                                    // ERROR_STU, so the row points to the course rather than a
                                    // teacher.
                                    DataRow dr_detail_notreportable = dt_detail.NewRow();
                                    dr_detail_notreportable["ERROR_STU"] = "School: " + schoolID + " Course: " + course_number;
                                    dr_detail_notreportable["ERROR"] = "Course does not have any reportable Staff section Associations.";
                                    dr_detail_notreportable["ERROR_CODE"] = "0";
                                    dr_detail_notreportable["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                                    sw.Restart();
                                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail_notreportable, RalvoBexResourceTypes.StaffSectionAssociations, "Post", ref dt_detail);
                                }
                            }

                        }
                    }
                    else
                    {
                        // Missing SCED code: the course is logged and none of its teachers are
                        // considered.
                        DataRow dr_detail = dt_detail.NewRow();
                        dr_detail["ERROR_STU"] = "Course: " + course_number;
                        dr_detail["ERROR"] = "Course does not have a state course code (SCED) assigned.";
                        dr_detail["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail, RalvoBexResourceTypes.StaffSectionAssociations, "Post", ref dt_detail);
                    }
                }//end of foreach row in staff section table

                // Posting happens only when at least one association was built; an empty list
                // sends nothing and adds no rows here.
                if (massPost_StaffSectionAssociationsList.Count > 0)
                {
                    var StaffSectionAssociationsApi_post = new MelbeLix.Sdk.Api.Resources.StaffSectionAssociationsApi(clientConfigV7);
                    //one at a time I'm afraid..
                    int returnValue = 0;
                    string ErrorMessage = "";
                    var Header = new Dictionary<string, string>();
                    string ElapsedMilliseconds = "";
                    string RetriesInvoked = "";
                    string HttpStatusCodes = "";

                    foreach (var api_post in massPost_StaffSectionAssociationsList)
                    {
                        // Reset for each post so that a failed call's row never shows the previous
                        // call's status, message or header values.
                        returnValue = 0;
                        ErrorMessage = "";
                        Header.Clear();
                        ElapsedMilliseconds = "";
                        RetriesInvoked = "";
                        HttpStatusCodes = "";

                        try
                        {
                            // Only ApiException is caught; any other exception leaves this loop
                            // and the method, and the remaining associations are not posted.
                            var result = StaffSectionAssociationsApi_post.PostStaffSectionAssociationWithHttpInfo(api_post);
                            returnValue = result.StatusCode;
                            Header = (Dictionary<string, string>)result.Headers;
                            Header?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                            Header?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                            Header?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);

                        }
                        catch (MelbeLix.Sdk.Client.ApiException e)
                        {
                            // On an API error the status comes from the exception's ErrorCode, and
                            // the header strings stay empty.
                            returnValue = e.ErrorCode;
                            ErrorMessage = e.Message; //using this instead of toString in case we need to truncate it later, also it removes the "tons of data" that is included when calling toString on the error
                        }

                        DateTime? temp_date1 = api_post.BeginDate;
                        if (temp_date1 != null)
                        {
                            temp_date1 = api_post.BeginDate;
                            var local_date = temp_date1.Value;
                            var altered_date = local_date.ToString("d");
                        }
                        DateTime? temp_date2 = api_post.EndDate;
                        if (temp_date2 != null)
                        {
                            temp_date2 = api_post.EndDate;
                            var altered_date2 = temp_date2.Value.ToString("d");
                        }
                        DataRow cleanrow = dt_detail.NewRow();
                        // The title identifies the post by staff ID, school, local course code and
                        // section identifier, all taken from the object sent.
                        string title = "Staff: " + api_post.StaffReference.StaffUniqueId + " SchoolID: " + api_post.SectionReference.SchoolId.ToString() + " Course: " + api_post.SectionReference.LocalCourseCode + "  Section: " + api_post.SectionReference.SectionIdentifier;
                        cleanrow["ERROR_STU"] = title;
                        // ERROR is filled for every post, successes included, with the status
                        // code, the method name and any message; ERROR_CODE holds the status
                        // alone.
                        cleanrow["ERROR"] = returnValue.ToString() + " SendStaffSectionAssociation_base " + ErrorMessage;
                        cleanrow["ERROR_CODE"] = returnValue.ToString();
                        // The serialized request body is stored with the row.
                        cleanrow["JSON_SENT"] = api_post.ToJson();
                        cleanrow["API_RunDuration"] = ElapsedMilliseconds;
                        cleanrow["RetriesInvoked"] = RetriesInvoked;
                        cleanrow["HttpStatusCodes"] = HttpStatusCodes;
                        cleanrow["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                        sw.Restart();
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(cleanrow, RalvoBexResourceTypes.StaffSectionAssociations, "Post", ref dt_detail);

                    }
                }
            }
        }
    }
