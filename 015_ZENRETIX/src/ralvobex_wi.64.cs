/*
 * Builds student section associations for one school year from scheduled student-course rows and
 * posts each one to the RalvoBex API, recording every outcome and every skipped row as a countable
 * row in the shared dt_detail report. Each row of dt_student_sections is matched to the student's
 * cached school associations, then checked for a state course code, course status, room and term
 * setup. A row that passes is cut into date spans lying inside the section's term. A row that
 * fails a check is logged and skipped, while the remaining rows are still built. Descriptor
 * lookups go through GetDescriptorURLandValue and day numbers through GetDayNumber. All
 * associations are built first and posted afterwards in one pass.
 */
using DormeRel.Sdk.Api;
using DormeRel.Sdk.Api.Data.Ods    ;
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models;
using DormeRel.Sdk.Models.Resources;
using FileHelpers;
using Ionic.Zip;
using ZENRETIX.Comm;
using IxteZa;
using BririVio;
using Microsoft.IdentityModel.JsonWebTokens;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using DormeRel.Sdk.Api.Data.Ods;
using static BririVio.ScheduleUtils_thread_safe;
using Telerik.Web.UI;
using System.Security.Cryptography;
using System.Web.UI;
using System.IO.Compression;

public partial class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// dt_detail is passed by reference, so every error row and post result lands in the caller's
    /// table. Nothing is posted when dt_student_sections is empty or when no row survives the
    /// checks.
    /// </summary>
    private static void SendStudentSectionAssociation_base(DataTable dt_student_sections, List<RalvoBexStudentSchoolAssociation> lst_StuSchoolAssociations_cache, DataTable dt_grade_names, DataTable dt_gradingSchemesDetail, ref DataTable dt_AllDescriptors, DataTable dt_AllSectionPrograms, ref DataTable dt_days, DataTable dt_allScheduledTermDetails, string yearXXYY, DateTime lastCalendar_day_date, Configuration clientConfigV7, ref DataTable dt_detail, bool doExtraChecks = false)
    {
        // Times the build phase and then each post, and is restarted after every result row, so
        // each ZENRETIX_RunDuration covers the work since the previous post.
        Stopwatch sw = Stopwatch.StartNew();
        // yearXXYY needs at least four characters; each pair is prefixed with "20", so "2425"
        // gives schoolYearEnd 2024 and schoolYear 2025. schoolYearEnd only gates the program
        // lookup, while schoolYear goes into every section reference.
        Int16 schoolYearEnd = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        Int16 schoolYear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));


        if (dt_student_sections.Rows.Count > 0)
        {
            // Collects the associations built from every row; none are posted until the row loop
            // has finished.
            List<RalvoBexStudentSectionAssociation> ralvobex_StuSecAssociations = new List<RalvoBexStudentSectionAssociation>();

            for (int row = 0; row < dt_student_sections.Rows.Count; row++)
            {
                // StuRefNum is the key used in the program filter, while StateId is matched
                // against the cached school associations and sent as the student reference.
                var student_id = dt_student_sections.Rows[row]["StuRefNum"].ToString();
                string stateId_str = dt_student_sections.Rows[row]["StateId"].ToString();
                var lastName = dt_student_sections.Rows[row]["LastName"].ToString();
                var firstName = dt_student_sections.Rows[row]["FirstName"].ToString();
                // The homeroom flag is copied onto every association built from this row.
                var isHomeroom = Convert.ToBoolean(dt_student_sections.Rows[row]["IsHomeroom"]);

                // school_id goes into the section reference and messages, while dbBldgNum filters
                // the program and term tables.
                Int32 school_id = Convert.ToInt32(dt_student_sections.Rows[row]["school_id"]);
                Int32 dbBldgNum = Convert.ToInt32(dt_student_sections.Rows[row]["dbBldgNum"]);
                var course_code_completeset = dt_student_sections.Rows[row]["CourseNum"].ToString();
                // Every cached school association for this StateId is kept, and each becomes a
                // separate candidate span below, so a student who left and re-entered can yield
                // several associations for the same section.
                var lst_StuSchoolAssociations = lst_StuSchoolAssociations_cache.FindAll(ssa => ssa.StudentReference.StudentUniqueId == stateId_str);
                if (lst_StuSchoolAssociations.Count > 0)
                {
                    // UserCourseID is the course code used in messages, section references and the
                    // padded section code, while CourseNum is what the program filter matches on.
                    var course_code = dt_student_sections.Rows[row]["UserCourseID"].ToString();
                    var ralvobexStateCourseCode = dt_student_sections.Rows[row]["RalvoBexCourseCode"].ToString();
                    var ralvobex_company_course_code = dt_student_sections.Rows[row]["CourseName"].ToString();

                    // A blank state course code sends the row to the error at the bottom of this
                    // branch and nothing is built for it.
                    if (ralvobexStateCourseCode != "")
                    {
                        var section_id = dt_student_sections.Rows[row]["SectionID"].ToString();
                        var courseTermTypeCode = Convert.ToInt32(dt_student_sections.Rows[row]["TermCode"]);
                        var termDescriptor = dt_student_sections.Rows[row]["TermCodeDescShort"].ToString();
                        var period = dt_student_sections.Rows[row]["Period"].ToString();

                        var classroom = dt_student_sections.Rows[row]["Classroom"].ToString();
                        // CourseCodeStatus drives the archived and deprecated checks below.
                        var courseCodeStatus = dt_student_sections.Rows[row]["CourseCodeStatus"]?.ToString() ?? null;

                        // ------------------------------------------------------------------------
                        // Get the programs associated with this StudentSectionAssociation
                        // ------------------------------------------------------------------------
                        List<RalvoBexStudentSectionAssociationProgram> lst_prog = new List<RalvoBexStudentSectionAssociationProgram>();

                        // Programs are attached only when schoolYearEnd is 2021 through 2025;
                        // otherwise lst_prog stays empty and no Programs value is set.
                        if (schoolYearEnd >= 2021 && schoolYearEnd < 2026)
                        {
                            // Matches the student, full course number, section and building; each
                            // matching row adds one program reference.
                            DataRow[] rows_withprogram = dt_AllSectionPrograms.Select("StuRefNum = '" + student_id + "' AND CourseNum = '" + course_code_completeset + "' AND SectionID = '" + section_id + "' AND DbBuildingNumber = '" + dbBldgNum + "'");
                            if (rows_withprogram.Length > 0)
                            {
                                foreach (DataRow row_withprogram in rows_withprogram)
                                {
                                    var name = row_withprogram["ProgramName"].ToString() ?? null;
                                    var descriptor = row_withprogram["ProgramTypeDescriptor"].ToString() ?? null;
                                    // Each program type descriptor is resolved as of today's date.
                                    var program = new RalvoBexStudentSectionAssociationProgram(new RalvoBexProgramReference(48856, name, GetDescriptorURLandValue("programTypeDescriptor", descriptor, DateTime.Now.Date, ref dt_AllDescriptors, ref dt_detail)));
                                    lst_prog.Add(program);
                                }
                            }
                        }

                        // START - CHANGED FOR TERM DETAILS
                        if (courseCodeStatus.Contains("Replaced By"))
                        {
                            // A status containing "Replaced By" is reported under the "Send"
                            // action and the row is skipped; this test runs before the "D" prefix
                            // test, so a status matching both is reported as archived.
                            DataRow dr_detail2 = dt_detail.NewRow();
                            dr_detail2["ERROR"] = "Course: " + course_code + " - State Course Code has been archived.  Please edit on Schedules - Course - Edit Course Data in State Specific - Course tab.";
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail2, IxteZa.Reporting.RalvoBexResourceTypes.StudentSectionAssociations, "Send", ref dt_detail);
                        }
                        else if (courseCodeStatus.StartsWith("D"))
                        {
                            // Any status starting with a capital "D" is reported as deprecated;
                            // the comparison is case-sensitive, so a lower-case "d" does not
                            // match.
                            DataRow dr_detail2 = dt_detail.NewRow();
                            dr_detail2["ERROR"] = "Course: " + course_code + " - State Course Code has been deprecated.  Please edit on Schedules - Course - Edit Course Data in State Specific - Course tab.";
                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail2, IxteZa.Reporting.RalvoBexResourceTypes.StudentSectionAssociations, "Send", ref dt_detail);
                        }
                        else
                        {
                            // The student reference carries only the state id and is shared by
                            // every association built for this row.
                            var ralvobex_student = new RalvoBexStudentReference(stateId_str);

                            if (classroom.Trim() != "")  // if they don't have a location, then they don't need an section to be sent.  however lets record it to the log to keep tabs.
                            {
                                // The grading scheme row holds, per term column, whether that
                                // term's grade is final; only the first matching row is read
                                // later.
                                int gradingSchemeID = Convert.ToInt32(dt_student_sections.Rows[row]["GradingSchemeID"]);
                                DataRow[] dr_gradingSchemesDetail = dt_gradingSchemesDetail.Select("GradingSchemeID=" + gradingSchemeID);

                                int courseTermType = Convert.ToInt32(dt_student_sections.Rows[row]["CourseTermType"]);
                                // All term rows for the building are kept for the final-grade
                                // scan, which compares each term's descriptor with this section's
                                // term.
                                DataRow[] dr_allScheduledTermDetails = dt_allScheduledTermDetails.Select("DbBuildingNumber =" + dbBldgNum);

                                // check to see if they've dropped, and if so, grab the first report that includes all the studnets active dates.
                                // split the course into it's pieces if dropped.
                                DataTable dt_dates = new DataTable();

                                // SSAEntryDate is the span's start before clipping and is used
                                // only for ordering; SectEntryDate and SectExitDate are the span
                                // clipped to the term.
                                DataColumn column = new DataColumn();
                                column.DataType = System.Type.GetType("System.DateTime");
                                column.ColumnName = "SSAEntryDate";
                                dt_dates.Columns.Add(column);

                                column = new DataColumn();
                                column.DataType = System.Type.GetType("System.DateTime");
                                column.ColumnName = "SectEntryDate";
                                dt_dates.Columns.Add(column);

                                column = new DataColumn();
                                column.DataType = System.Type.GetType("System.DateTime");
                                column.ColumnName = "SectExitDate";
                                dt_dates.Columns.Add(column);

                                int termCode = -1;

                                // termCode is always replaced by the row's TermCode before use,
                                // including in the missing-term message below.
                                termCode = courseTermTypeCode;

                                // Looks up this section's term in this building; if several rows
                                // match, only the first supplies the descriptor name and dates.
                                DataRow[] dr_scheduledTermDetails = dt_allScheduledTermDetails.Select("termCode = " + termCode + " AND DbBuildingNumber =" + dbBldgNum);
                                if (dr_scheduledTermDetails.Length > 0)
                                {
                                    var termDescriptorValue = dr_scheduledTermDetails[0]["RalvoBexTermDescriptorName_Alt"].ToString();
                                    var termDesc_scheduled = dr_scheduledTermDetails[0]["TermCodeDesc"].ToString();

                                    // Example: course_code "123", section_id "4" and
                                    // termDescriptor "S1" give "C00123_S004_S1"; PadLeft never
                                    // shortens, so longer codes pass through unchanged.
                                    string localCourseSectionCode = "C" + course_code.PadLeft(5, '0') + "_S" + section_id.PadLeft(3, '0') + "_" + termDescriptor;
                                    // The StartDate and EndDate columns must hold MySqlDateTime
                                    // values for these casts to succeed.
                                    DateTime termStartDate = ((MySqlDateTime)dr_scheduledTermDetails[0]["StartDate"]).Value;
                                    DateTime termEndDate = ((MySqlDateTime)dr_scheduledTermDetails[0]["EndDate"]).Value;


                                    dt_dates.Clear();

                                    // Each school association yields up to two spans: one from the
                                    // school dates or the row's StartDate/EndDate, and one from
                                    // StartDate2/EndDate2 when that is filled.
                                    for (int i = 0; i < lst_StuSchoolAssociations.Count; i++)
                                    {
                                        // If they have a start date in the course list grid use it, with exit date, otherwise
                                        // go through and fill in multiple course sections with the SSA field.
                                        DateTime schEntryDate = lst_StuSchoolAssociations[i].EntryDate.Value;
                                        // An enrollment with no exit date is treated as running to
                                        // lastCalendar_day_date.
                                        DateTime schExitDate;
                                        if (lst_StuSchoolAssociations[i].ExitWithdrawDate.HasValue)
                                        {
                                            schExitDate = lst_StuSchoolAssociations[i].ExitWithdrawDate.Value;
                                        }
                                        else
                                        {
                                            schExitDate = lastCalendar_day_date;
                                        }

                                        // A non-blank StartDate overrides the school dates in
                                        // every pass of this loop, so with two school associations
                                        // the same course span is evaluated twice. A database null
                                        // turns into an empty string here, which keeps the school
                                        // dates.
                                        if (!string.IsNullOrEmpty(dt_student_sections.Rows[row]["StartDate"].ToString().Trim()))
                                        {
                                            schEntryDate = Convert.ToDateTime(dt_student_sections.Rows[row]["StartDate"]);
                                            schExitDate = Convert.ToDateTime(dt_student_sections.Rows[row]["EndDate"]);
                                        }
                                        // A span whose start comes after its end is dropped
                                        // without a report row.
                                        if (DateTime.Compare(schEntryDate, schExitDate) <= 0)
                                        {
                                            // Span wholly inside the term is kept as is. With a
                                            // term of Sep 1 to Jan 15, Sep 20 to Dec 1 stays Sep
                                            // 20 to Dec 1.
                                            if (DateTime.Compare(schEntryDate, termStartDate) >= 0 && DateTime.Compare(schExitDate, termEndDate) <= 0)
                                            {
                                                DataRow dr = dt_dates.NewRow();
                                                dr["SSAEntryDate"] = schEntryDate;
                                                dr["SectEntryDate"] = schEntryDate;
                                                dr["SectExitDate"] = schExitDate;
                                                dt_dates.Rows.Add(dr);
                                            }
                                            else if (DateTime.Compare(schEntryDate, termStartDate) <= 0 && DateTime.Compare(schExitDate, termEndDate) >= 0)
                                            {
                                                // Span covering the whole term is clipped to the
                                                // term, so Aug 20 to Jun 1 becomes Sep 1 to Jan 15.
                                                DataRow dr = dt_dates.NewRow();
                                                dr["SSAEntryDate"] = schEntryDate;
                                                dr["SectEntryDate"] = termStartDate;
                                                dr["SectExitDate"] = termEndDate;
                                                dt_dates.Rows.Add(dr);
                                            }
                                            else if (DateTime.Compare(schEntryDate, termStartDate) >= 0 || DateTime.Compare(schExitDate, termStartDate) >= 0)
                                            {
                                                // Partial overlap. A span lying wholly before the
                                                // term start, or wholly after the term end, fails
                                                // one of the two outer tests and adds no row.
                                                if (DateTime.Compare(schEntryDate, termEndDate) <= 0 || DateTime.Compare(schExitDate, termEndDate) <= 0)
                                                {
                                                    // Started inside the term and left after it: Oct 10
                                                    // to Jun 1 becomes Oct 10 to Jan 15.
                                                    if (DateTime.Compare(schEntryDate, termStartDate) >= 0 && DateTime.Compare(schExitDate, termEndDate) > 0)
                                                    {
                                                        DataRow dr = dt_dates.NewRow();
                                                        dr["SSAEntryDate"] = schEntryDate;
                                                        dr["SectEntryDate"] = schEntryDate;
                                                        dr["SectExitDate"] = termEndDate;
                                                        dt_dates.Rows.Add(dr);
                                                    }
                                                    else if (DateTime.Compare(schEntryDate, termStartDate) <= 0 && DateTime.Compare(schExitDate, termEndDate) < 0)
                                                    {
                                                        // Started before the term and left inside it: Aug 20
                                                        // to Nov 30 becomes Sep 1 to Nov 30.
                                                        DataRow dr = dt_dates.NewRow();
                                                        dr["SSAEntryDate"] = schEntryDate;
                                                        dr["SectEntryDate"] = termStartDate;
                                                        dr["SectExitDate"] = schExitDate;
                                                        dt_dates.Rows.Add(dr);
                                                    }
                                                }
                                            }
                                        }

                                        // Repeats the same four cases for StartDate2/EndDate2. The
                                        // test sits inside the school association loop, so this
                                        // span is added once per school association.
                                        if (!string.IsNullOrEmpty(dt_student_sections.Rows[row]["StartDate2"].ToString().Trim()))
                                        {
                                            schEntryDate = Convert.ToDateTime(dt_student_sections.Rows[row]["StartDate2"]);
                                            schExitDate = Convert.ToDateTime(dt_student_sections.Rows[row]["EndDate2"]);

                                            if (DateTime.Compare(schEntryDate, schExitDate) <= 0)
                                            {
                                                if (DateTime.Compare(schEntryDate, termStartDate) >= 0 && DateTime.Compare(schExitDate, termEndDate) <= 0)
                                                {
                                                    DataRow dr = dt_dates.NewRow();
                                                    dr["SSAEntryDate"] = schEntryDate;
                                                    dr["SectEntryDate"] = schEntryDate;
                                                    dr["SectExitDate"] = schExitDate;
                                                    dt_dates.Rows.Add(dr);
                                                }
                                                else if (DateTime.Compare(schEntryDate, termStartDate) <= 0 && DateTime.Compare(schExitDate, termEndDate) >= 0)
                                                {
                                                    DataRow dr = dt_dates.NewRow();
                                                    dr["SSAEntryDate"] = schEntryDate;
                                                    dr["SectEntryDate"] = termStartDate;
                                                    dr["SectExitDate"] = termEndDate;
                                                    dt_dates.Rows.Add(dr);
                                                }
                                                else if (DateTime.Compare(schEntryDate, termStartDate) >= 0 || DateTime.Compare(schExitDate, termStartDate) >= 0)
                                                {
                                                    if (DateTime.Compare(schEntryDate, termEndDate) <= 0 || DateTime.Compare(schExitDate, termEndDate) <= 0)
                                                    {
                                                        if (DateTime.Compare(schEntryDate, termStartDate) >= 0 && DateTime.Compare(schExitDate, termEndDate) > 0)
                                                        {
                                                            DataRow dr = dt_dates.NewRow();
                                                            dr["SSAEntryDate"] = schEntryDate;
                                                            dr["SectEntryDate"] = schEntryDate;
                                                            dr["SectExitDate"] = termEndDate;
                                                            dt_dates.Rows.Add(dr);
                                                        }
                                                        else if (DateTime.Compare(schEntryDate, termStartDate) <= 0 && DateTime.Compare(schExitDate, termEndDate) < 0)
                                                        {
                                                            DataRow dr = dt_dates.NewRow();
                                                            dr["SSAEntryDate"] = schEntryDate;
                                                            dr["SectEntryDate"] = termStartDate;
                                                            dr["SectExitDate"] = schExitDate;
                                                            dt_dates.Rows.Add(dr);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Sorting puts the spans in time order, so the last row in the
                                    // view is the latest span; identical spans are not merged and
                                    // each becomes its own association.
                                    DataView dv_dates = new DataView(dt_dates);
                                    dv_dates.Sort = "SSAEntryDate, SectEntryDate, SectExitDate";

                                    int dv_dates_count = dv_dates.Count;
                                    for (int i = 0; i < dv_dates_count; i++)
                                    {
                                        // Only the last span may take the attempt status mapped
                                        // from the grade; earlier spans get status "I" below.
                                        bool islast = (i == dv_dates_count - 1) ? true : false;

                                        var SSAEntryDate = (DateTime)dv_dates[i].Row["SSAEntryDate"];
                                        var SectEntryDate = (DateTime)dv_dates[i].Row["SectEntryDate"];
                                        var SectExitDate = (DateTime)dv_dates[i].Row["SectExitDate"];


                                        // Every span of this row shares one section reference
                                        // built from course code, school id, schoolYear, the
                                        // padded section code and the term descriptor name.
                                        RalvoBexSectionReference ralvobex_section = new RalvoBexSectionReference(course_code, school_id, schoolYear, localCourseSectionCode, termDescriptorValue);
                                        // Each association gets Guid.Empty as its id, with the
                                        // term start date and the term end date as exit date
                                        // passed to the constructor.
                                        RalvoBexStudentSectionAssociation ralvobex_StudentSectionAssociation = new RalvoBexStudentSectionAssociation
                                            (Guid.Empty.ToString(), termStartDate, section_ed_org: null, section: ralvobex_section, student: ralvobex_student, homeroomIndicator: isHomeroom, exitWithdrawDate: termEndDate);
                                        // A zero from either GetDayNumber call leaves BeginDate
                                        // and EndDate as the constructor set them; only when both
                                        // dates map to nonzero day numbers are the clipped span
                                        // dates used.
                                        int day_number_start = GetDayNumber(ref dt_days, SectEntryDate);
                                        int day_number_end = GetDayNumber(ref dt_days, SectExitDate);

                                        if ((day_number_start != 0) && (day_number_end != 0))
                                        {
                                            ralvobex_StudentSectionAssociation.BeginDate = SectEntryDate;
                                            ralvobex_StudentSectionAssociation.EndDate = SectExitDate;
                                        }

                                        // Set final grades.
                                        string gradeDescriptor = null;
                                        bool savegradenumber;

                                        // Scans every term of the building; a term whose
                                        // RalvoBexTermDescriptor_V3 equals this section's
                                        // TermCodeDescShort is the one whose grade column is
                                        // checked. A later matching term that produces a
                                        // descriptor overwrites an earlier one.
                                        for (int i_sch = 0; i_sch < dr_allScheduledTermDetails.Length; i_sch++)
                                        {
                                            var termDescriptor_colname = dr_allScheduledTermDetails[i_sch]["ColumnName"].ToString();
                                            var termDescriptor_colname_short = dr_allScheduledTermDetails[i_sch]["ColumnNameShort"].ToString();
                                            var termDescriptor_v3 = dr_allScheduledTermDetails[i_sch]["RalvoBexTermDescriptor_V3"].ToString();
                                            if (termDescriptor_v3 == termDescriptor)
                                            {
                                                string finalizedGrade = "";
                                                if (dr_gradingSchemesDetail.Length > 0)
                                                {
                                                    // ColumnNameShort names this term's column in the
                                                    // grading scheme; with no grading scheme row,
                                                    // finalizedGrade stays empty and no attempt status
                                                    // is set.
                                                    finalizedGrade = dr_gradingSchemesDetail[0][termDescriptor_colname_short].ToString();
                                                }
                                                if (finalizedGrade == "Final")
                                                {
                                                    // ColumnName names the grade column in the student
                                                    // row; its value is the grade number looked up in
                                                    // dt_grade_names.
                                                    int gradenumber = Convert.ToInt16(dt_student_sections.Rows[row][termDescriptor_colname]);

                                                    // A grade number whose name is blank leaves the
                                                    // attempt status unset; savegradenumber is filled by
                                                    // the call but not read here.
                                                    if (GetGradeName(dt_grade_names, gradenumber, out savegradenumber).Trim() != "")
                                                    {
                                                        if (!islast)
                                                        {
                                                            // Spans before the last one get the "I" attempt
                                                            // status, resolved with the current time.
                                                            gradeDescriptor = GetDescriptorURLandValue("attemptStatusDescriptor", "I", DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                                                        }
                                                        else
                                                        {
                                                            // An empty status from the grade mapping leaves
                                                            // gradeDescriptor unset for the last span.
                                                            string attemptStatus = GetAttempStatusFromGradeName(dt_grade_names, gradenumber);
                                                            if (attemptStatus != "")
                                                            {
                                                                gradeDescriptor = GetDescriptorURLandValue("attemptStatusDescriptor", attemptStatus, DateTime.Now, ref dt_AllDescriptors, ref dt_detail);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // When no final-grade term matched, the association is
                                        // sent without an attempt status.
                                        if (gradeDescriptor != null)
                                        {
                                            ralvobex_StudentSectionAssociation.AttemptStatusDescriptor = gradeDescriptor;
                                        }

                                        // ------------------------------------------------------------------------
                                        // Add the program(s) associated with this StudentSectionAssociation
                                        // ------------------------------------------------------------------------
                                        if (lst_prog.Count > 0)
                                        {
                                            // The same program list instance is assigned to every
                                            // association built from this row.
                                            ralvobex_StudentSectionAssociation.Programs = lst_prog;
                                        }

                                        ralvobex_StuSecAssociations.Add(ralvobex_StudentSectionAssociation);
                                    }
                                }
                                else
                                {
                                    //error since we didn't find the term details.
                                    DataRow dr_detail2 = dt_detail.NewRow();
                                    // Reached when the building has no term row for this TermCode;
                                    // the message names the term through ZenretixTerms and no
                                    // association is built for this row.
                                    dr_detail2["ERROR"] = "Building: " + dbBldgNum.ToString() + "Course: " + course_code + "  SectionID: " + section_id + " is configured for term " + Enum.GetName(typeof(ZenretixTerms), termCode) + " which is missing a start or end date.";
                                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail2, IxteZa.Reporting.RalvoBexResourceTypes.StudentSectionAssociations, "Post", ref dt_detail);
                                }

                                // END - CHANGED FOR TERM DETAILS
                            }
                            else
                            {
                                DataRow dr_detail2 = dt_detail.NewRow();
                                // A blank or whitespace-only classroom skips the row, with a
                                // report row under the "Post" action.
                                dr_detail2["ERROR"] = "No location (room) assigned for Course: " + course_code + "  SectionID: " + section_id;
                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail2, IxteZa.Reporting.RalvoBexResourceTypes.StudentSectionAssociations, "Post", ref dt_detail);
                            }
                        }
                    }
                    else
                    {
                        DataRow dr_detail2 = dt_detail.NewRow();
                        // Here ERROR_STU carries the course, while the archived and deprecated
                        // messages above set only ERROR.
                        dr_detail2["ERROR_STU"] = "Course: " + course_code;
                        dr_detail2["ERROR"] = "Course does not have a state course code assigned.";
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail2, IxteZa.Reporting.RalvoBexResourceTypes.StudentSectionAssociations, "Post", ref dt_detail);
                    }
                }
                else
                {
                    DataRow dr_detail2 = dt_detail.NewRow();
                    // Reached when the cache has no school association for this StateId; no other
                    // check on the row runs.
                    dr_detail2["ERROR_STU"] = "School: " + school_id + "  Student: " + stateId_str + " " + lastName + ", " + firstName;
                    dr_detail2["ERROR"] = "No Student School Associations (SSAs) have been submitted for this student.";
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail2, IxteZa.Reporting.RalvoBexResourceTypes.StudentSectionAssociations, "Post", ref dt_detail);
                }
            }

            // Posting starts only after every row has been built, and only when at least one
            // association was produced.
            if (ralvobex_StuSecAssociations.Count > 0)
            {
                // ---------------------------------
                // init API
                // ---------------------------------
                StudentSectionAssociationsApi stuSectionApi = new StudentSectionAssociationsApi(clientConfigV7);
                // These fields carry one post's result into its report row.
                int return_value = 0;
                string error_msg = "";
                Dictionary<string, string> headers = new Dictionary<string, string>();
                string ElapsedMilliseconds = "";
                string RetriesInvoked = "";
                string HttpStatusCodes = "";


                // upload student section associations
                foreach (RalvoBexStudentSectionAssociation ralvobex_stuSecAssoc in ralvobex_StuSecAssociations)
                {
                    // Reset before each post so a failed call does not report values left from the
                    // previous association.
                    return_value = 0;
                    error_msg = "";
                    headers.Clear();
                    ElapsedMilliseconds = "";
                    RetriesInvoked = "";
                    HttpStatusCodes = "";

                    try
                    {
                        // Associations are posted one at a time; on success the status code comes
                        // from the response.
                        ApiResponse<object> api_rVal = stuSectionApi.PostStudentSectionAssociationWithHttpInfo(ralvobex_stuSecAssoc);
                        return_value = api_rVal.StatusCode;
                        // The header values are read only when the response headers are a
                        // Dictionary<string,string>; otherwise headers is null and the timing
                        // fields stay empty.
                        headers = api_rVal.Headers as Dictionary<string, string>;
                        headers?.TryGetValue("ElapsedMilliseconds", out ElapsedMilliseconds);
                        headers?.TryGetValue("RetriesInvoked", out RetriesInvoked);
                        headers?.TryGetValue("HttpStatusCodes", out HttpStatusCodes);
                    }
                    catch (ApiException ex)
                    {
                        // An ApiException becomes its error code and message; any other exception
                        // type is not caught here and leaves the method.
                        return_value = ex.ErrorCode;
                        error_msg = ex.Message;
                    }

                    // Dates use the current culture's short date pattern, and a missing date gives
                    // an empty string.
                    var sent_beginDateStr = ralvobex_stuSecAssoc.BeginDate.HasValue ? ralvobex_stuSecAssoc.BeginDate.Value.ToString("d") : "";
                    var sent_endDateStr = ralvobex_stuSecAssoc.EndDate.HasValue ? ralvobex_stuSecAssoc.EndDate.Value.ToString("d") : "";
                    // Every post, successful or failed, adds one report row with the status code,
                    // the JSON sent and the timing values.
                    DataRow dr_detail2 = dt_detail.NewRow();
                    dr_detail2["ERROR_STU"] = "Student: " + ralvobex_stuSecAssoc.StudentReference.StudentUniqueId + " SchoolID: " + ralvobex_stuSecAssoc.SectionReference.SchoolId.ToString() + " Course: " + ralvobex_stuSecAssoc.SectionReference.LocalCourseCode + "  Section: " + ralvobex_stuSecAssoc.SectionReference.SectionIdentifier;
                    dr_detail2["ERROR"] = return_value.ToString() + " SendStudentSectionAssociation_base " + error_msg;
                    dr_detail2["ERROR_CODE"] = return_value.ToString();
                    dr_detail2["JSON_SENT"] = ralvobex_stuSecAssoc.ToJson();
                    dr_detail2["API_RunDuration"] = ElapsedMilliseconds;
                    dr_detail2["RetriesInvoked"] = RetriesInvoked;
                    dr_detail2["HttpStatusCodes"] = HttpStatusCodes;
                    // Read before Restart, so the value is the time since the previous report row
                    // or, for the first one, since the method began.
                    dr_detail2["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                    sw.Restart();

                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(dr_detail2, IxteZa.Reporting.RalvoBexResourceTypes.StudentSectionAssociations, "Post", ref dt_detail);
                }
            }
        }
    }
}
