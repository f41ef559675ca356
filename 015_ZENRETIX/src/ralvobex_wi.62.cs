/*
 * Builds grade and discipline-incident resources from local school data and posts them one at a
 * time through the DormeRel SDK APIs, recording each outcome as a row in the caller's detail
 * DataTable, which is passed by ref. The grade sender works in two phases. First it walks the
 * student-section rows, checks the state course code, picks the final grades that belong to the
 * section's own term, and looks up the student's section enrollment start date. It keeps each
 * grade that passes these checks in a list, and only after the whole loop does it post them. The
 * incident sender builds one UNION query across all buildings, filters its rows through
 * IsReportableDisciplineIncident, posts each incident, and then writes a summary line and, on
 * unfiltered runs, a timestamp. A Stopwatch is read into each report row, so the logged run
 * duration shows the time spent since the previous row where it is restarted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.IO.Compression;
using MySql.Data.MySqlClient;
using HtmlAgilityPack;
using FileHelpers;
using RestSharp;
using System.Security.Cryptography;
using Ionic.Zip;

using Google.Apis.Auth.OAuth2;
using Google.Apis.Classroom.v1;
using Google.Apis.Classroom.v1.Data;
using Google.Apis.Services;
using Google.Apis.Util.Store;



using SolviVex;
using ZENRETIXShared_thread_safe;
using GalmeNia;

using AjaxControlToolkit;
using System.Security.AccessControl;
using Google.Apis.Discovery;
using DormeRel.Sdk.Models.Resources;
using DormeRel.Sdk.Api.Resources;
using DormeRel.Sdk.v6.Models.Resources;
using System.Web.UI.HtmlControls;

using Telerik.Web.UI;


public partial class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// Phase one turns each student-section row into zero or more grades. Phase two posts them.
    /// Rejected rows get an error row in dt_detail: no state ID, no valid or an outdated course
    /// code, missing start date, day number or cutoff. Grades that are zero, blank, withdrawn, not
    /// final or outside the section's term are dropped with no row. dt_detail is shared with the
    /// helper methods, which also add rows to it.
    /// </summary>
    private static void send_grades_base_v6(MySqlConnection myConnection, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string yearXXYY, int school_id, string grades_cutoff,
            DataTable dt_student_section, DataTable dt_gradingTermColumns, DataTable dt_termDates, DataTable dt_grade_names, DataTable dt_gradingSchemesDetail, DataTable dt_grade_values, DataTable dt_AllDescriptors)
        {
            // Most report rows store ElapsedMilliseconds and then restart the watch, so each value
            // is the time since the last restart; the archived and deprecated course rows neither
            // store nor restart it.
            System.Diagnostics.Stopwatch swTimeline = System.Diagnostics.Stopwatch.StartNew();

            // yearXXYY must be four digits, start year then end year; for example "2324" gives
            // iDbYear 2023 and iDbYear22 2024, and Substring throws on a shorter string.
            short iDbYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
            short iDbYear22 = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

            // Grades are only collected here; no request goes out until every student-section row
            // has been processed.
            System.Collections.Generic.List<DormeRel.Sdk.v6.Models.Resources.RalvoBexGrade> RalvoBexGrades = new System.Collections.Generic.List<DormeRel.Sdk.v6.Models.Resources.RalvoBexGrade>();

            int debug_max = dt_student_section.Rows.Count;
            for (int j = 0; j < debug_max; j++)
            {

                string studentFullName = dt_student_section.Rows[j]["FullName"].ToString();
                string studentId = dt_student_section.Rows[j]["StateId"].ToString();
                // A row with an empty StateId is reported as "Student with no State ID" in the
                // final else branch and produces no grades.
                if (studentId != "")
                {
                    string ralvobexTeacherCourseCode = dt_student_section.Rows[j]["RalvoBexCourseCode"].ToString();
                    string ralvobexCourseCodeOK = dt_student_section.Rows[j]["RalvoBexCourseCodeCheck"].ToString();

                    string localCourseCodeToUse = "";
                    // Rows from before the 2021 start year use the LocalCourseCode column and
                    // later years use LocalCourseCode_21; for example "2021" gives 2020 and the
                    // old column, while "2122" gives 2021 and the new one.
                    if (iDbYear < 2021)
                    {
                        localCourseCodeToUse = dt_student_section.Rows[j]["LocalCourseCode"].ToString();
                    }
                    else
                    {
                        localCourseCodeToUse = dt_student_section.Rows[j]["LocalCourseCode_21"].ToString();
                    }


                    // A row only goes on to grade processing when it has a course code and its
                    // check flag is neither "0" nor empty; otherwise the else branch reports a
                    // missing or invalid state course code.
                    if ((ralvobexTeacherCourseCode != "") && (ralvobexCourseCodeOK != "0") && (ralvobexCourseCodeOK != ""))
                    {
                        string ralvobexCourseCodeStatus = dt_student_section.Rows[j]["CourseCodeStatus"].ToString();


                        // A status containing "Replaced By" counts as archived and any status
                        // beginning with "D" counts as deprecated; either one reports the course
                        // once and skips every term column for that row.
                        if (ralvobexCourseCodeStatus.Contains("Replaced By"))
                        {
                            DataRow drCatagory = dt_detail.NewRow();
                            drCatagory["ERROR"] = "Course: "
                                              + localCourseCodeToUse
                                              + " - State Course Code has been archived.  Please edit on Schedules - Course - Edit Course Data in State Specific - Course tab.";

                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drCatagory, IxteZa.Reporting.RalvoBexResourceTypes.Grades, "Send", ref dt_detail, "send_grades_base_v6");
                        }
                        else if (ralvobexCourseCodeStatus.StartsWith("D"))
                        {
                            DataRow drCatagory = dt_detail.NewRow();
                            drCatagory["ERROR"] = "Course: "
                                              + localCourseCodeToUse
                                              + " - State Course Code has been deprecated.  Please edit on Schedules - Course - Edit Course Data in State Specific - Course tab.";

                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drCatagory, IxteZa.Reporting.RalvoBexResourceTypes.Grades, "Send", ref dt_detail, "send_grades_base_v6");
                        }
                        else
                        {
                            // Convert.ToInt64 requires a numeric StateId, so a non-numeric ID
                            // throws here and stops the whole method; the value is only turned
                            // back into a string when passed on.
                            Int64 studentIdToUse = Convert.ToInt64(studentId);
                            // Convert.ToBoolean expects a real boolean-compatible value in these
                            // columns; a DBNull value would throw.
                            bool bIsInvertedScheme = Convert.ToBoolean(dt_student_section.Rows[j]["IsInvertedScheme"]);
                            string studLastName = dt_student_section.Rows[j]["LastName"].ToString();
                            string studFirstName = dt_student_section.Rows[j]["FirstName"].ToString();
                            string studGradeLevel = dt_student_section.Rows[j]["GradeLevel"].ToString();
                            string localCourseTitle = dt_student_section.Rows[j]["CourseName"].ToString();
                            string localCoursePeriod = dt_student_section.Rows[j]["Period"].ToString();
                            string localCourseRoomNumber = dt_student_section.Rows[j]["Classroom"].ToString();
                            string localCourseInitialTermCode = dt_student_section.Rows[j]["TermCode"].ToString();
                            string localCourseTermName = dt_student_section.Rows[j]["RalvoBexTermDescriptorName_Alt"].ToString();
                            string localCourseTermType = dt_student_section.Rows[j]["RalvoBexTermDescriptorName_Alt"].ToString();
                            string localGradingSchemaId = dt_student_section.Rows[j]["GradingScheme"].ToString();
                            string localSectionId = dt_student_section.Rows[j]["SectionID"].ToString();
                            string localCourseTermCodeDescription = dt_student_section.Rows[j]["CourseTermType"].ToString();

                            string localCourseTermCodeDescriptionShort = dt_student_section.Rows[j]["TermCodeDescShort"].ToString();
                            string certProgramStatus = dt_student_section.Rows[j]["CertificatedProgramStatus"].ToString();

                            string tempCourseTermColumnName = dt_student_section.Rows[j]["ColumnNameShort"].ToString();

                            bool bIsCareerTechnical = Convert.ToBoolean(dt_student_section.Rows[j]["IsCareerTechnical"]);

                            // This is overwritten on each pass of the term loop, so the error rows
                            // below name the term column currently being processed rather than the
                            // section's own column.
                            string tempStudentTermColumnNameShort = dt_student_section.Rows[j]["ColumnNameShort"].ToString();


                            // Each row of dt_gradingTermColumns names a column in the
                            // student-section row that holds a grade id for that term, together
                            // with the term code and descriptor it maps to.
                            for (int k = 0; k < dt_gradingTermColumns.Rows.Count; k++)
                            {
                                string tempGradeColName = dt_gradingTermColumns.Rows[k]["ColumnName"].ToString();
                                string tempZENRETIXTermCode = dt_gradingTermColumns.Rows[k]["ZENRETIXTermCode"].ToString();
                                // The grade id cell must convert to a 16-bit value; an id of 0
                                // means the student has no grade for this term and the column is
                                // skipped.
                                int tempGradeId = Convert.ToInt16(dt_student_section.Rows[j][tempGradeColName]);
                                tempStudentTermColumnNameShort = dt_gradingTermColumns.Rows[k]["ColumnNameShort"].ToString();
                                string tempRalvoBexTermDescriptor = dt_gradingTermColumns.Rows[k]["RalvoBexTermDescriptor_V3"].ToString();
                                if (tempGradeId != 0) //no grade
                                {
                                    bool bIsPassFailId = false;
                                    // GetGradeName resolves the grade id against dt_grade_names; a
                                    // blank or whitespace name is skipped with no report row.
                                    string tempGrade = ralvobex_zenretix.GetGradeName(dt_grade_names, tempGradeId, out bIsPassFailId);
                                    if (tempGrade.Trim() != "")
                                    {
                                        // Grade names that start with "W" are treated as
                                        // withdrawals and skipped silently.
                                        if (tempGrade.StartsWith("W"))//dont't send withdraws
                                        {
                                        }
                                        else
                                        {
                                            // A fresh single-column table is built for each term
                                            // so that start dates from an earlier term cannot
                                            // carry into this lookup; the helper called below
                                            // fills it.
                                            DataTable dt_temp = new DataTable();
                                            DataColumn column = new DataColumn();
                                            column = new DataColumn();
                                            column.DataType = System.Type.GetType("System.String");
                                            column.ColumnName = "StartDate";
                                            dt_temp.Columns.Add(column);


                                            string columnDefinitionName = "";
                                            DataRow[] foundRows;
                                            // The filter is built by string concatenation, so
                                            // GradingScheme must hold a numeric literal for the
                                            // DataTable expression to parse.
                                            foundRows = dt_gradingSchemesDetail.Select("GradingSchemeID=" + localGradingSchemaId); //only grab rows with correct way
                                            if (foundRows.Length > 0)
                                            {
                                                // In the first matching scheme row, the column named
                                                // by the term's short name gives that term's kind of
                                                // grade, such as "Final"; if no scheme row matches,
                                                // the name stays empty and the term is skipped.
                                                columnDefinitionName = foundRows[0][tempStudentTermColumnNameShort].ToString(); //daily/weekly...              
                                            }

                                            // Both conditions must hold: the scheme must call this
                                            // column a Final, and the term column's code must
                                            // equal the section's own TermCode; for example, a
                                            // section whose TermCode is S1 only sends grades from
                                            // columns whose ZENRETIXTermCode is S1.
                                            if (columnDefinitionName == "Final" && localCourseInitialTermCode == tempZENRETIXTermCode) //only send finals grades for sections for this term (ex. dont submit s2 section grades for this child grade)
                                            {
                                                DataRow[] foundRowsTermDate;
                                                // The term code is also concatenated straight into
                                                // the filter; if no term date row matches, the grade
                                                // is skipped with no report row.
                                                foundRowsTermDate = dt_termDates.Select("TermCode=" + tempZENRETIXTermCode);
                                                if (foundRowsTermDate.Length > 0)
                                                {
                                                    // This term's StartDate is what GetDayNumber checks
                                                    // further down.
                                                    string endTermDate = foundRowsTermDate[0]["StartDate"].ToString();
                                                    // The section identifier is built from zero-padded
                                                    // parts; for example, course "123", section "7" and
                                                    // short term "S1" give "C00123_S007_S1", and longer
                                                    // values are kept whole because PadLeft never
                                                    // truncates.
                                                    string SectionId = "C" + localCourseCodeToUse.PadLeft(5, '0') + "_S" + localSectionId.PadLeft(3, '0') + "_" + localCourseTermCodeDescriptionShort;

                                                    // The helper fills dt_temp with StartDate values for
                                                    // this student and section and may add its own rows
                                                    // to dt_detail.
                                                    GetOneStudentsSectionAssociationsForACourse(studentIdToUse.ToString(), localCourseCodeToUse, SectionId, school_id, clientConfigV7, ref dt_detail, ref dt_temp);

                                                    //now sort to get max date
                                                    var sortedDt2 = dt_temp.AsDataView();
                                                    // StartDate is a string column, so the descending
                                                    // sort compares text, and the first row after
                                                    // ToTable holds the greatest string.
                                                    sortedDt2.Sort = "StartDate DESC";
                                                    dt_temp = sortedDt2.ToTable();

                                                    string studentSectionAssociationBeginDate = "";

                                                    if (dt_temp.Rows.Count > 0)
                                                    {
                                                        // An empty date in the top row is reported as
                                                        // "Section Start Date not set", and an empty table
                                                        // is reported as no StudentSectionAssociation;
                                                        // DateTime.Parse below reads the date in the current
                                                        // culture.
                                                        studentSectionAssociationBeginDate = dt_temp.Rows[0]["StartDate"].ToString();
                                                        if (studentSectionAssociationBeginDate != "")
                                                        {
                                                            //now send grade
                                                            var studentSectionAssociationReference = new DormeRel.Sdk.v6.Models.Resources.RalvoBexStudentSectionAssociationReference(
                                                                    DateTime.Parse(studentSectionAssociationBeginDate),
                                                                    localCourseCodeToUse,
                                                                    school_id,
                                                                    iDbYear22,
                                                                    SectionId,
                                                                    localCourseTermName,
                                                                    studentId
                                                                );

                                                            // A day number of 0 is taken to mean that the term
                                                            // start date has no school day defined, which is
                                                            // reported and blocks the grade.
                                                            int gradesToSendDayNum = ralvobex_zenretix.GetDayNumber(myConnection, yearXXYY, endTermDate);
                                                            if (gradesToSendDayNum != 0)
                                                            {

                                                                // When the cutoff check fails, the else branch tells
                                                                // an unset cutoff (empty grades_cutoff) apart from a
                                                                // student whose grade level is below the cutoff.
                                                                if (StudentMeetsGradingCutoff(grades_cutoff, studGradeLevel))
                                                                {
                                                                    // The grade type descriptor URI is resolved from the
                                                                    // column definition name, which at this point is
                                                                    // always "Final".
                                                                    string gradeTypeDescriptor = ralvobex_zenretix.GetDescriptorURLandValue("GradeTypeDescriptor", columnDefinitionName, DateTime.Now, ref dt_AllDescriptors, ref dt_detail);

                                                                    string RalvoBexGradingPeriodDescriptorValue = dt_gradingTermColumns.Rows[k]["RalvoBexGradingPeriodDescriptorCode"].ToString();
                                                                    // From the 2026 start year onward, the grading
                                                                    // period code comes from the alternate column
                                                                    // instead of the standard one.
                                                                    if (iDbYear >= 2026)
                                                                    {
                                                                        RalvoBexGradingPeriodDescriptorValue = dt_gradingTermColumns.Rows[k]["RalvoBexGradingPeriodDescriptorCode_WI_alt"].ToString();
                                                                    }
                                                                    string gradingPeriodDescriptor = ralvobex_zenretix.GetDescriptorURLandValue("GradingPeriodDescriptor", RalvoBexGradingPeriodDescriptorValue, DateTime.Now, ref dt_AllDescriptors, ref dt_detail); //"uri://ralvobex.org/GradingPeriodDescriptor#Quarter"

                                                                    //they want the number of quarter/semester etc - example: q4 = 4
                                                                    int periodSequence = 1;
                                                                    // "A" and "SU" both map to sequence 1; any other
                                                                    // descriptor must have a digit as its second
                                                                    // character, so "Q4" gives 4 and "S2" gives 2, while
                                                                    // a one-character value or a non-digit second
                                                                    // character throws.
                                                                    if (tempRalvoBexTermDescriptor == "A" || tempRalvoBexTermDescriptor == "SU")
                                                                    {
                                                                        periodSequence = 1;
                                                                    }
                                                                    else
                                                                    {
                                                                        periodSequence = Convert.ToInt16(tempRalvoBexTermDescriptor.Substring(1, 1));
                                                                    }

                                                                    var gradingPeriodReference = new DormeRel.Sdk.v6.Models.Resources.RalvoBexGradingPeriodReference(
                                                                              gradingPeriodDescriptor,
                                                                              Convert.ToInt16(periodSequence),
                                                                              school_id,
                                                                              iDbYear22
                                                                          );

                                                                    int num = 0;
                                                                    // A positive result from My_atol makes the grade
                                                                    // numeric, with the letter value left null; zero or
                                                                    // a negative result keeps the grade name as the
                                                                    // letter value, with the numeric value at 0.
                                                                    num = ralvobex_zenretix.My_atol(tempGrade);

                                                                    double numericGradeValue = 0;
                                                                    string letterGradeValue = null;

                                                                    if (num > 0)
                                                                    {
                                                                        numericGradeValue = num;
                                                                    }
                                                                    else
                                                                    {
                                                                        letterGradeValue = tempGrade;
                                                                    }


                                                                    // The performance-based conversion code is looked up
                                                                    // by grade id in dt_grade_values and then resolved
                                                                    // to its descriptor URI in the same way as the other
                                                                    // descriptors.
                                                                    string s_performanceBaseConversionDescriptor = GetPerformanceBasedConversionForGrade(tempGradeId, dt_grade_values);
                                                                    string performanceBaseConversionDescriptorValue = ralvobex_zenretix.GetDescriptorURLandValue("PerformanceBaseConversionDescriptor", s_performanceBaseConversionDescriptor, DateTime.Now, ref dt_AllDescriptors, ref dt_detail);


                                                                    // This id is passed to the grade constructor as a
                                                                    // string.
                                                                    System.Nullable<Guid> id = new Guid();

                                                                    DormeRel.Sdk.v6.Models.Resources.RalvoBexGrade RalvoBexGrade;
                                                                    RalvoBexGrade = new DormeRel.Sdk.v6.Models.Resources.RalvoBexGrade(id.ToString(), gradeTypeDescriptor, gradingPeriodReference, studentSectionAssociationReference, null, null, null, null, letterGradeValue, numericGradeValue, performanceBaseConversionDescriptorValue, null, null);

                                                                    // The Wisconsin extension is attached only for start
                                                                    // years up to 2020 and only when the status is not
                                                                    // "0"; the status is upper-cased and appended to the
                                                                    // fixed descriptor URI.
                                                                    if ((certProgramStatus != "0") && (iDbYear <= 2020))
                                                                    {
                                                                        DormeRel.Sdk.v6.Models.Resources.GradeExtensions jsonExt = new DormeRel.Sdk.v6.Models.Resources.GradeExtensions();
                                                                        jsonExt.Wi = new DormeRel.Sdk.v6.Models.Resources.WiGradeExtension();
                                                                        jsonExt.Wi.CertificatedProgramStatusDescriptor = "uri://dpi.wi.gov/CertificatedProgramStatusDescriptor#" + certProgramStatus.ToUpper();
                                                                        RalvoBexGrade.Ext = jsonExt;
                                                                    }

                                                                    // Every grade that reaches this point is posted in
                                                                    // the second phase, including those of students
                                                                    // whose later rows fail.
                                                                    RalvoBexGrades.Add(RalvoBexGrade);
                                                                }
                                                                else
                                                                {
                                                                    // An empty cutoff means the setting is missing,
                                                                    // which is reported as a configuration error rather
                                                                    // than as a student below the cutoff.
                                                                    if (grades_cutoff == "")
                                                                    {
                                                                        DataRow drCatagory = dt_detail.NewRow();
                                                                        drCatagory["ERROR_STU"] = "Student: " + studLastName + ", " + studFirstName
                                                                              + "  SchoolID: " + school_id.ToString()
                                                                              + "  Course: " + localCourseCodeToUse + "  Term: " + tempStudentTermColumnNameShort + "  Period: " + localCoursePeriod
                                                                              + "  Grade: " + tempGrade;
                                                                        drCatagory["ERROR"] = "Grade Cutoff not set in RalvoBex Settings.  Please use File - Administrator Options to edit your RalvoBex Settings.";
                                                                        drCatagory["ZENRETIX_RunDuration"] = swTimeline.ElapsedMilliseconds.ToString();
                                                                        swTimeline.Restart();
                                                                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drCatagory, IxteZa.Reporting.RalvoBexResourceTypes.Grades, "Post", ref dt_detail, "send_grades_base_v6");
                                                                    }
                                                                    else
                                                                    {
                                                                        DataRow drCatagory = dt_detail.NewRow();
                                                                        drCatagory["ERROR_STU"] = "Student: " + studLastName + ", " + studFirstName
                                                                                          + "  SchoolID: " + school_id.ToString()
                                                                                          + "  Course: " + localCourseCodeToUse + "  Term: " + tempStudentTermColumnNameShort + "  Period: " + localCoursePeriod
                                                                                          + "  Grade: " + tempGrade;
                                                                        drCatagory["ERROR"] = "Student " + studentFullName + " is below the grade level cutoff for submitting grades resource/endpoint.";
                                                                        drCatagory["ZENRETIX_RunDuration"] = swTimeline.ElapsedMilliseconds.ToString();
                                                                        swTimeline.Restart();
                                                                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drCatagory, IxteZa.Reporting.RalvoBexResourceTypes.Grades, "Post", ref dt_detail, "send_grades_base_v6");
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                DataRow drCatagory = dt_detail.NewRow();
                                                                drCatagory["ERROR_STU"] = "Student: " + studLastName + ", " + studFirstName
                                                                                 + "  SchoolID: " + school_id.ToString()
                                                                                 + "  Course: " + localCourseCodeToUse + "  Term: " + tempStudentTermColumnNameShort + "  Period: " + localCoursePeriod
                                                                                 + "  Grade: " + tempGrade;
                                                                drCatagory["ERROR"] = "Day Number not defined for " + tempStudentTermColumnNameShort + " start date.";
                                                                drCatagory["ZENRETIX_RunDuration"] = swTimeline.ElapsedMilliseconds.ToString();
                                                                swTimeline.Restart();
                                                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drCatagory, IxteZa.Reporting.RalvoBexResourceTypes.Grades, "Post", ref dt_detail, "send_grades_base_v6");
                                                            }
                                                        }
                                                        else
                                                        {
                                                            DataRow drCatagory = dt_detail.NewRow();
                                                            drCatagory["ERROR_STU"] = "Student: " + studLastName + ", " + studFirstName
                                                                              + "  SchoolID: " + school_id.ToString()
                                                                              + "  Course: " + localCourseCodeToUse + "  Term: " + tempStudentTermColumnNameShort + "  Period: " + localCoursePeriod
                                                                              + "  Grade: " + tempGrade;
                                                            drCatagory["ERROR"] = "Section Start Date not set for term: " + localCourseTermName;
                                                            drCatagory["ZENRETIX_RunDuration"] = swTimeline.ElapsedMilliseconds.ToString();
                                                            swTimeline.Restart();
                                                            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drCatagory, IxteZa.Reporting.RalvoBexResourceTypes.Grades, "Post", ref dt_detail, "send_grades_base_v6");
                                                        }
                                                    }
                                                    else // no rows in sortedDt2
                                                    {
                                                        DataRow drCatagory = dt_detail.NewRow();
                                                        drCatagory["ERROR_STU"] = "Student: " + studLastName + ", " + studFirstName
                                                                          + "  SchoolID: " + school_id.ToString()
                                                                          + "  Course: " + localCourseCodeToUse + "  Term: " + tempStudentTermColumnNameShort + "  Period: " + localCoursePeriod
                                                                          + "  Grade: " + tempGrade;
                                                        drCatagory["ERROR"] = "No StudentSectionAssociation submitted to " + stateDataSystemBrandname + " for this student for SectionID: " + SectionId + " term: " + localCourseTermName;
                                                        drCatagory["ZENRETIX_RunDuration"] = swTimeline.ElapsedMilliseconds.ToString();
                                                        swTimeline.Restart();
                                                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drCatagory, IxteZa.Reporting.RalvoBexResourceTypes.Grades, "Post", ref dt_detail, "send_grades_base_v6");
                                                    }


                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // This branch covers a course with no state course code, or with a check
                        // flag of "0" or empty.
                        DataRow drCatagory = dt_detail.NewRow();
                        drCatagory["ERROR_STU"] = "Course: " + localCourseCodeToUse;
                        drCatagory["ERROR"] = "Course does not have a state course code assigned OR is not set to a valid state course code.";
                        drCatagory["ZENRETIX_RunDuration"] = swTimeline.ElapsedMilliseconds.ToString();
                        swTimeline.Restart();
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drCatagory, IxteZa.Reporting.RalvoBexResourceTypes.Grades, "Post", ref dt_detail, "send_grades_base_v6");
                    }
                }
                else
                {
                    //student with no id
                    DataRow drCatagory = dt_detail.NewRow();
                    drCatagory["ERROR_STU"] = "Student: " + studentFullName;
                    drCatagory["ERROR"] = "Student with no State ID";
                    drCatagory["ZENRETIX_RunDuration"] = swTimeline.ElapsedMilliseconds.ToString();
                    swTimeline.Restart();
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drCatagory, IxteZa.Reporting.RalvoBexResourceTypes.Grades, "Post", ref dt_detail, "send_grades_base_v6");
                }

            }

            // Phase two reuses one GradesApi instance for every collected grade.
            if (RalvoBexGrades.Count > 0)
            {
                var gradesApi = new DormeRel.Sdk.v6.Api.Resources.GradesApi(clientConfigV7);
                Dictionary<string, string> jJMChndShkMetricsTxt = new Dictionary<String, String>();
                String sApiExecutionDuration = "";
                String sRetriesTotal = "";
                String sHttpStatusCodesAll = "";

                foreach (DormeRel.Sdk.v6.Models.Resources.RalvoBexGrade ZENRETIXRalvoBexGrade in RalvoBexGrades)
                {
                    int response_code = 0;
                    String response_msg = "";
                    // The metrics are reset for each grade so that a failed call does not record
                    // the previous grade's duration, retries or status codes.
                    jJMChndShkMetricsTxt.Clear();
                    sApiExecutionDuration = "";
                    sRetriesTotal = "";
                    sHttpStatusCodesAll = "";

                    try
                    {
                        // The response headers carry the client-side metrics; if a key is missing,
                        // TryGetValue sets its output to null.
                        DormeRel.Sdk.Client.ApiResponse<Object> startTermGradesApiResponse = gradesApi.PostGradeWithHttpInfo(ZENRETIXRalvoBexGrade);
                        response_code = startTermGradesApiResponse.StatusCode;
                        jJMChndShkMetricsTxt = (Dictionary<String, String>)startTermGradesApiResponse.Headers;
                        jJMChndShkMetricsTxt?.TryGetValue("ElapsedMilliseconds", out sApiExecutionDuration);
                        jJMChndShkMetricsTxt?.TryGetValue("RetriesInvoked", out sRetriesTotal);
                        jJMChndShkMetricsTxt?.TryGetValue("HttpStatusCodes", out sHttpStatusCodesAll);

                    }
                    catch (DormeRel.Sdk.Client.ApiException e)
                    {
                        response_code = e.ErrorCode;
                        response_msg = e.Message;
                    }
                    // A row is written for every grade, whether it succeeded or failed, and ERROR
                    // starts with the status code in both cases.
                    DataRow drCatagory = dt_detail.NewRow();
                    drCatagory["ERROR_STU"] = "Student: " + ZENRETIXRalvoBexGrade.StudentSectionAssociationReference.StudentUniqueId
                                          + "  SchoolID: " + school_id.ToString()
                                          + "  Course: " + ZENRETIXRalvoBexGrade.StudentSectionAssociationReference.LocalCourseCode
                                          + "  Section: " + ZENRETIXRalvoBexGrade.StudentSectionAssociationReference.SectionIdentifier
                                          + " Term:" + ZENRETIXRalvoBexGrade.StudentSectionAssociationReference.SessionName;
                    drCatagory["ERROR"] = response_code + " " + "SendOneStudentGrade" + "  " + response_msg;
                    drCatagory["ERROR_CODE"] = response_code.ToString();
                    // The exact JSON payload is kept with the row so that a failed post can be
                    // inspected later.
                    drCatagory["JSON_SENT"] = ZENRETIXRalvoBexGrade.ToJson().ToString();
                    drCatagory["API_RunDuration"] = sApiExecutionDuration;
                    drCatagory["RetriesInvoked"] = sRetriesTotal;
                    drCatagory["HttpStatusCodes"] = sHttpStatusCodesAll;
                    drCatagory["ZENRETIX_RunDuration"] = swTimeline.ElapsedMilliseconds.ToString();
                    swTimeline.Restart();
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drCatagory, IxteZa.Reporting.RalvoBexResourceTypes.Grades, "Post", ref dt_detail, "send_grades_base_v6");
                }
            }
        }

/// <summary>
/// Forwards to SendOneStudentSchoolAttendanceEvents with the same arguments reordered; the by-ref
/// descriptor table, detail table and progress values are shared with that method.
/// </summary>
private static void SendAllStudentSchoolAttendanceEvents_ForAStudentAndSchool(MySqlConnection myConnection, string stu_ref_num, string buildingNumber, int school_id, ref DataTable dt_AllDescriptors,
            string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, ref string progressmsg, ref int progress2)
        {
            SendOneStudentSchoolAttendanceEvents(myConnection, stu_ref_num, buildingNumber, school_id, yearXXYY, ref dt_AllDescriptors, clientConfigV7, ref dt_detail, ref progressmsg, ref progress2);
        }

/// <summary>
/// Gathers the finished discipline incidents of every building in one query, posts each reportable
/// one, and updates progress through the ref progress values for the caller to display.
/// </summary>
private static void SendDisciplineIncidents(MySqlConnection myConnection, string selected_stateIds_filter, string yearXXYY, DormeRel.Sdk.Client.Configuration clientV3, ref DataTable dt_detail, ref string progressmsg, ref int progress2)
        {
System.Diagnostics.Stopwatch swTimeline = System.Diagnostics.Stopwatch.StartNew();
progress2 = 0;

// The caller's message is saved so that each progress update replaces only the suffix instead of
// appending to it.
string save_progressmsg = progressmsg;
progressmsg = save_progressmsg + " - Gathering DisciplineIncidents: ";
// One SELECT is added to the UNION for each building returned here.
DataTable dt_Buildings = Lic_Specs_thread_safe.GetBuildings(yearXXYY, myConnection);
string sql = "";

for (int i = 0; i < dt_Buildings.Rows.Count; i++)
{
    Int16 iBuildingNumber = Convert.ToInt16(dt_Buildings.Rows[i]["BuildingNumber"]);
    string buildingName = dt_Buildings.Rows[i]["BuildingName"] + " (" + iBuildingNumber.ToString() + ")";
    Int16 iDbYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
    // Each building has its own discipline table for the year, while the student table is shared
    // across the year.
    string yearBuildingTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearXXYY, iBuildingNumber);
    string studentTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
    string contactTableName = "StuContactRefOther";

    string disciplineDetailTable = "";
    string diciplineDetailDescriptionFieldName = "";
    string disciplineDetailIdFieldName = "";
    string disciplineDetailTableConceName = "";
    string disciplineDetailFlagName = "";
    string disciplineDetailExpModsActServedColumnName = "";
    string asofDate = "";
    // The WI behavior lookup table and its id column depend on the year, and they decide which
    // violation codes join in the query.
    TelveRen.Discipline.GetBehaviorTableAndFieldNames("WI", iDbYear, ref disciplineDetailTable, ref disciplineDetailIdFieldName, ref diciplineDetailDescriptionFieldName, ref disciplineDetailTableConceName, ref disciplineDetailFlagName, ref disciplineDetailExpModsActServedColumnName, ref asofDate);

    string disciplineActionTableName = "";
    string disciplineActionColConseCode = "";
    string disciplineActionColDefDate = "";
    string disciplineActionMadeUp = "";
    string actionAsofDate = "";
    // The action table and its consequence column are also chosen by year, and they require
    // ConsequenceCode1 to match a known action.
    TelveRen.Discipline.GetActionTableAndFieldNames("WI", iDbYear, ref disciplineActionTableName, ref disciplineActionColConseCode,
                                             ref disciplineActionColDefDate,  ref disciplineActionMadeUp, ref actionAsofDate);


    // The SQL stays empty until the first building is added, so only later SELECTs get a " UNION "
    // prefix.
    if (sql.Length > 6)
    {
        sql += " UNION ";
    }
    // Each SELECT stamps its building number as inc_db_bldgNum so that later checks know which
    // building table the incident came from. selected_stateIds_filter is appended as raw SQL, so
    // it must be empty or begin with " AND". GROUP BY collapses the duplicate rows that the joins
    // can produce into one row per incident number and building.
    sql += " SELECT  d.StuRefNum " +
            " , s.DbBuildingNumber " +
            " , s.BuildingNumber " +
            " , Date_Format(d.DateAndTime, '%m/%d/%Y') AS IncidentDate " +
            " , Date_Format(d.RemovalDate, '%m/%d/%Y') AS RemovalDate " +
            " , Date_Format(d.Removal2Date, '%m/%d/%Y') AS Removal2Date " +
            " , d.ConsequenceCode1 " +
            " , d.ConsequenceCode2 " +
            " , d.LengthInDays " +
            " , d.LengthInDaysRemoval2 " +
            " , d.BehaviorIncidentNumber" +
            ", '" + iBuildingNumber.ToString() + "' AS inc_db_bldgNum " +
            " FROM " + yearBuildingTableName + " d " +
            " JOIN " + studentTableName + " s ON s.StuRefNum = d.StuRefNum " +
            " JOIN " + disciplineDetailTable + " beh ON d.ViolationCode = beh." + disciplineDetailIdFieldName +
            " JOIN " + disciplineActionTableName + " act ON d.ConsequenceCode1 = act." + disciplineActionColConseCode +
            " JOIN " + contactTableName + " scro ON s.StuRefNum = scro.StuRefNum " +
            " WHERE d.BehaviorIncidentNumber!=''" +
            " AND d.IsFinished = 1" + selected_stateIds_filter +
            " GROUP BY d.BehaviorIncidentNumber, s.BuildingNumber" +
            "";
}
// All buildings are read in a single round trip.
DataTable dt_incidents = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);
progressmsg = save_progressmsg + " - Found " + dt_incidents.Rows.Count.ToString() + " DisciplineIncidents";
var disciplineIncidentsApi = new DisciplineIncidentsApi(clientV3);

String sApiExecutionDuration = "";
String sRetriesTotal = "";
String sHttpStatusCodesAll = "";
string httpStatusCodesTotal = "";
int apiRunDurationTotal = 0;
int retriesTotal = 0;
Dictionary<string, string> jJMChndShkMetricsTxt = new Dictionary<String, String>();
for (int i = 0; i < dt_incidents.Rows.Count; i++)
{
    // Progress is the share of rows handled so far, rounded down; for example, with 4 rows the
    // passes give 25, 50, 75 and 100.
    progress2 = (int)Math.Floor((Convert.ToDouble(i + 1)) / Convert.ToDouble(dt_incidents.Rows.Count) * 100d);
    progressmsg = save_progressmsg + " - Found " + dt_incidents.Rows.Count.ToString() + " DisciplineIncidents, Sending record: " + (i + 1).ToString();
    string incidentId = dt_incidents.Rows[i]["BehaviorIncidentNumber"].ToString();
    // The student's BuildingNumber picks the school reference, while inc_db_bldgNum picks the
    // building whose table is checked for reportability.
    string iBuildingNumber = dt_incidents.Rows[i]["BuildingNumber"].ToString();
    int inc_iBuildingNumber = Convert.ToInt32(dt_incidents.Rows[i]["inc_db_bldgNum"]);


    if (incidentId != "")
    {
        Int16 iDifferenceTen = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));
        int iYearTen = Convert.ToInt32(yearXXYY.Substring(0, 2));
        string incident_date = "";
        string student_id = "";
        // The reportability check also returns the incident date and student ID, which appear in
        // both the posted and the not-reportable rows.
        if (IsReportableDisciplineIncident(myConnection, yearXXYY, incidentId, inc_iBuildingNumber, ref dt_detail, out incident_date, out student_id))
        {
            // The school id is looked up by the student's building number for the year.
            var schoolReference = new DormeRel.Sdk.Models.Resources.RalvoBexSchoolReference(Common_thread_safe.GetSchoolId(iBuildingNumber, myConnection, yearXXYY));
            // DateTime.Parse reads incident_date in the current culture.
            var disciplineIncident = new DormeRel.Sdk.Models.Resources.RalvoBexDisciplineIncident(new Guid().ToString(), incidentId, schoolReference, null, null, null, null, DateTime.Parse(incident_date), null, null, null, null, null, null, null, null, null);
            int response_code_2 = -1;

        String response_msg2 = "";
        sApiExecutionDuration = "";
        sRetriesTotal = "";
        sHttpStatusCodesAll = "";


        try
        {
            DormeRel.Sdk.Client.ApiResponse<Object> startTermGradesApiResponse = disciplineIncidentsApi.PostDisciplineIncidentWithHttpInfo(disciplineIncident);
            response_code_2 = startTermGradesApiResponse.StatusCode;
            jJMChndShkMetricsTxt = (Dictionary<String, String>)startTermGradesApiResponse.Headers;
            jJMChndShkMetricsTxt?.TryGetValue("ElapsedMilliseconds", out sApiExecutionDuration);
            jJMChndShkMetricsTxt?.TryGetValue("RetriesInvoked", out sRetriesTotal);
            jJMChndShkMetricsTxt?.TryGetValue("HttpStatusCodes", out sHttpStatusCodesAll);
            // The totals only grow after a successful post, and they require both metric headers
            // to be present as integers for int.Parse to succeed.
            apiRunDurationTotal += int.Parse(sApiExecutionDuration);
            retriesTotal += int.Parse(sRetriesTotal);
            httpStatusCodesTotal += sHttpStatusCodesAll;

        }
        catch (DormeRel.Sdk.Client.ApiException e)
        {
            response_code_2 = e.ErrorCode;
            response_msg2 = e.Message;
        }

        // Each incident that reaches the post gets one row, whether it succeeded or failed.
        DataRow drCatagory = dt_detail.NewRow();
        drCatagory["ERROR_STU"] = "Incident ID: " + incidentId + "  Date: " + incident_date;
        drCatagory["ERROR"] = response_code_2.ToString() + " " + response_msg2;
        drCatagory["ERROR_CODE"] = response_code_2.ToString();
            drCatagory["JSON_SENT"] = disciplineIncident.ToJson().ToString();
            drCatagory["API_RunDuration"] = sApiExecutionDuration;
            drCatagory["RetriesInvoked"] = sRetriesTotal;
            drCatagory["HttpStatusCodes"] = sHttpStatusCodesAll;
            // The watch is not restarted in this method, so this value is the time elapsed since
            // the method began.
            drCatagory["ZENRETIX_RunDuration"] = swTimeline.ElapsedMilliseconds.ToString();
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drCatagory, IxteZa.Reporting.RalvoBexResourceTypes.DisciplineIncidents, "Post", ref dt_detail, "SendDisciplineIncidents");
        }
        else
        {
            DataRow drCatagory = dt_detail.NewRow();
        drCatagory["ERROR"] = "Incident was not a reportable incident - Incident ID: " + incidentId + "  Date: " + incident_date + "  Student Involved: " + student_id;
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drCatagory, IxteZa.Reporting.RalvoBexResourceTypes.DisciplineIncidents, "Post", ref dt_detail, "SendDisciplineIncidents");
        }
    }
    else
    {
        DataRow drCatagory = dt_detail.NewRow();
        drCatagory["ERROR"] = "No Incident ID specified";
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(drCatagory, IxteZa.Reporting.RalvoBexResourceTypes.DisciplineIncidents, "Post", ref dt_detail, "SendDisciplineIncidents");
    }
}
// The summary line carries the summed API time, the summed retries, the concatenated status codes
// and the total elapsed time.
IxteZa.Reporting.addSummaryLineToDetail("Sending Discipline Incidents finished.", ref dt_detail, IxteZa.Reporting.RalvoBexResourceTypes.DisciplineIncidents, "001", true, apiRunDurationTotal.ToString(), retriesTotal.ToString(), httpStatusCodesTotal, swTimeline.ElapsedMilliseconds.ToString());



// The last-update timestamp is written only on an unfiltered run, so a send for selected students
// leaves it unchanged.
if (string.IsNullOrEmpty(selected_stateIds_filter))
{
    ralvobex_zenretix.SetTimeStamp(Convert.ToInt16("20" + yearXXYY.Substring(0, 2)), "lbl_ralvobex_update_discipline_incidents_timestamp", myConnection);
}
// The message goes back to the caller's saved prefix plus " - Done.", and progress is set to 100
// even when no incidents were found.
progressmsg = save_progressmsg + " - Done.";
progress2 = 100;
}
}
