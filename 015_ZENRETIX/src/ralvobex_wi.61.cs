/*
 * Builds grade records for one school's student sections and posts them to the state API, logging
 * one report row per problem or posting. The first pass loops over every student-section row and
 * then over every grading-term column in dt_gradingTermColumns. Each grade that passes all checks
 * becomes a RalvoBexGrade in a local list. Each check that fails instead adds an error row to
 * dt_detail, which is passed by ref and collects every report row. After the loop, each queued
 * grade is posted one at a time through GradesApi. A single stopwatch is restarted after most
 * report rows, so ZENRETIX_RunDuration holds the time since the previous timed row.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using System.ServiceProcess;
using System.Security.Cryptography;
using System.Data;
using System.Net.Http; //for sending to API
using System.Security.Cryptography.X509Certificates;
using DormeRel.Sdk; //for WI
using DormeRel.Sdk.Api; //for WI
using DormeRel.Sdk.Models; //for WI
using DormeRel.Sdk.Models.Resources;
using DormeRel.Sdk.Api.Resources;
using Newtonsoft.Json; //for parsing JSON
using System.Diagnostics; //for stopwatch

public partial class ralvobex_wi : ralvobex_zenretix
{
    #region Grade Posting

    /// <summary>
    /// gets grades for one school and sends them to the API
    /// </summary>
    /// <param name="myConnection"></param>
    /// <param name="clientConfigV7"></param>
    /// <param name="dt_detail"></param>
    /// <param name="yearXXYY"></param>
    /// <param name="school_id"></param>
    /// <param name="grades_cutoff"></param>
    /// <param name="dt_student_section"></param>
    /// <param name="dt_gradingTermColumns"></param>
    /// <param name="dt_termDates"></param>
    /// <param name="dt_grade_names"></param>
    /// <param name="dt_gradingSchemesDetail"></param>
    /// <param name="dt_grade_values"></param>
    /// <param name="dt_AllDescriptors"></param>
    private static void send_grades_base(MySqlConnection myConnection, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, string yearXXYY,
        int school_id, string grades_cutoff, DataTable dt_student_section, DataTable dt_gradingTermColumns,
        DataTable dt_termDates, DataTable dt_grade_names, DataTable dt_gradingSchemesDetail, DataTable dt_grade_values, DataTable dt_AllDescriptors)

    {
        // Each timed report row stores ElapsedMilliseconds and then calls Restart, so the
        // durations are slices between rows, not running totals. The two course-status rows near
        // the top carry no duration and do not restart the stopwatch, so their time counts toward
        // the next timed row.
        Stopwatch sw = Stopwatch.StartNew();
        
        // yearXXYY holds two two-digit years, so "2526" gives ralvobexSchoolYear 2025 and wiSchoolYear
        // 2026. Both conversions throw if the string is shorter than four characters or is not
        // numeric. ralvobexSchoolYear decides the year-dependent branches below, and wiSchoolYear goes
        // into the references sent to the API.
        Int16 ralvobexSchoolYear = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));
        Int16 wiSchoolYear = Convert.ToInt16("20" + yearXXYY.Substring(2, 2));

        // Grades are only queued here during the loop, so no API call is made until every section
        // row has been examined.
        List<RalvoBexGrade> myList_posts = new List<RalvoBexGrade>();

        //loop through every section for all active students at this school
        for (int ss = 0; ss < dt_student_section.Rows.Count; ss++)
        {
            // FullName appears only in report messages; it is not sent to the API.
            string FullName = dt_student_section.Rows[ss]["FullName"].ToString();
            // StateId becomes the student's unique id in the section association reference. A
            // blank value skips every grade column for the row and reports "Student with no State
            // ID" at the bottom of the loop.
            string this_studentUniqueId = dt_student_section.Rows[ss]["StateId"].ToString();
            if (this_studentUniqueId != "")
            {
                string ralvobexCourseCode = dt_student_section.Rows[ss]["RalvoBexCourseCode"].ToString();
                string this_course_code = "";
                // The local course code column depends on the first year in yearXXYY. For example,
                // "2021" gives ralvobexSchoolYear 2020 and reads LocalCourseCode, while "2122"
                // gives 2021 and reads LocalCourseCode_21.
                if (ralvobexSchoolYear < 2021) {
                    this_course_code = dt_student_section.Rows[ss]["LocalCourseCode"].ToString();
                } else {
                    this_course_code = dt_student_section.Rows[ss]["LocalCourseCode_21"].ToString();
                }
                string ralvobexCourseCodeCheck = dt_student_section.Rows[ss]["RalvoBexCourseCodeCheck"].ToString();

                // A usable state course code needs a non-empty RalvoBexCourseCode and a check
                // value that is neither empty nor "0". Anything else falls to the "does not have a
                // state course code" report row, which names only the local course code.
                if (ralvobexCourseCode != "" && ralvobexCourseCodeCheck != "0" && ralvobexCourseCodeCheck != "") //proper state course code imported ()
                {
                    string ralvoBexCourseCodeStatus = dt_student_section.Rows[ss]["CourseCodeStatus"].ToString();
                    // "Replaced By" is tested before the leading "D", so a status that matches
                    // both is reported as archived. Both of these rows use the "Send" action,
                    // while every other row in this method uses "Post".
                    if (ralvoBexCourseCodeStatus.Contains("Replaced By"))
                    {
                        DataRow error = dt_detail.NewRow();
                        error["ERROR"] = "Course: " + this_course_code + " - State Course Code has been archived.  Please edit on Schedules - Course - Edit Course Data in State Specific - Course tab.";
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(error, IxteZa.Reporting.RalvoBexResourceTypes.grade, "Send",
                            ref dt_detail, "send_grades_base");
                    }
                    else if (ralvoBexCourseCodeStatus.StartsWith("D"))
                    {
                        DataRow error = dt_detail.NewRow();
                        error["ERROR"] = "Course: " + this_course_code + " - State Course Code has been deprecated.  Please edit on Schedules - Course - Edit Course Data in State Specific - Course tab.";
                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(error, IxteZa.Reporting.RalvoBexResourceTypes.grade, "Send",
                            ref dt_detail, "send_grades_base");
                    }
                    else
                    {
                        // These fields are read once per section row and shared by every grading
                        // column that the inner loop visits.
                        string last_name = dt_student_section.Rows[ss]["LastName"].ToString();
                        string first_name = dt_student_section.Rows[ss]["FirstName"].ToString();
                        string grade_level = dt_student_section.Rows[ss]["GradeLevel"].ToString();
                        string period = dt_student_section.Rows[ss]["Period"].ToString();
                        string course_name = dt_student_section.Rows[ss]["CourseName"].ToString();
                        string classroom = dt_student_section.Rows[ss]["Classroom"].ToString();
                        string termCode = dt_student_section.Rows[ss]["TermCode"].ToString();
                        string RalvoBexTermDescriptorName_Alt = dt_student_section.Rows[ss]["RalvoBexTermDescriptorName_Alt"].ToString();
                        string RalvoBexTermDescriptorName = dt_student_section.Rows[ss]["RalvoBexTermDescriptorName_Alt"].ToString(); //assigned here for warning
                        string gradingSchemeId = dt_student_section.Rows[ss]["GradingScheme"].ToString();
                        string SectionID = dt_student_section.Rows[ss]["SectionID"].ToString();
                        string courseTermType = dt_student_section.Rows[ss]["CourseTermType"].ToString();
                        string termCodeDescShort = dt_student_section.Rows[ss]["TermCodeDescShort"].ToString();
                        string certProgramStatus_gifted = dt_student_section.Rows[ss]["CertificatedProgramStatus"].ToString();
                        // IsInvertedScheme and IsCareerTechnical must hold values that
                        // Convert.ToBoolean accepts. Otherwise the conversion throws and the whole
                        // method stops before anything is posted.
                        bool IsInvertedScheme_gifted = Convert.ToBoolean(dt_student_section.Rows[ss]["IsInvertedScheme"]);
                        string columnLettersDesc = dt_student_section.Rows[ss]["ColumnNameShort"].ToString();
                        bool IsCareerTechnical = Convert.ToBoolean(dt_student_section.Rows[ss]["IsCareerTechnical"]);  //not needed here

                        // The value read here is replaced on every pass of the inner loop, so
                        // inside the loop it names the current grading column, not the section's
                        // own column.
                        string columnLettersDescShort = dt_student_section.Rows[ss]["ColumnNameShort"].ToString();
                        // Each row of dt_gradingTermColumns names a column of dt_student_section
                        // that holds a grade id for one term. It also gives that term's code,
                        // short name, state term, description and grading-period codes.
                        for (int r = 0; r < dt_gradingTermColumns.Rows.Count; r++)
                        {
                            string columnName = dt_gradingTermColumns.Rows[r]["ColumnName"].ToString();
                            string columnTermCode = dt_gradingTermColumns.Rows[r]["ZENRETIXTermCode"].ToString();
                            // Every ColumnName listed must exist in dt_student_section and hold a
                            // number in the Int16 range, or the conversion throws. A grade id of 0
                            // means no grade, and the column is skipped without a report row.
                            int gradeId = Convert.ToInt16(dt_student_section.Rows[ss][columnName]);
                            columnLettersDescShort = dt_gradingTermColumns.Rows[r]["ColumnNameShort"].ToString();
                            string columnRalvobexTerm = dt_gradingTermColumns.Rows[r]["RalvoBexTermDescriptor_V3"].ToString();
                            string columnTermCodeDesc = dt_gradingTermColumns.Rows[r]["TermCodeDesc"].ToString();

                            if (gradeId != 0)
                            {
                                Boolean isGPA = false;
                                // The name is trimmed before the test below. Names that are blank
                                // or begin with "W" are skipped without a report row.
                                string gradeName = GetGradeName(dt_grade_names, gradeId, out isGPA);
                                gradeName = gradeName.Trim();

                                if (gradeName != "" && !gradeName.StartsWith("W"))
                                {
                                    // A fresh one-column table is built for each grade.
                                    // GetOneStudentsSectionAssociationsForACourse fills it by ref
                                    // with the start dates of this student's matching section
                                    // associations.
                                    DataTable dt_local_sectionAssociationStartdates_List = new DataTable();
                                    DataColumn lsd = new DataColumn();
                                    lsd = new DataColumn();
                                    lsd.DataType = System.Type.GetType("System.String");
                                    lsd.ColumnName = "StartDate";
                                    dt_local_sectionAssociationStartdates_List.Columns.Add(lsd);

                                    //get grade type - final_grade, final_exam, semester_grade, semester_exam
                                    string gradeType = "";
                                    // The scheme id is placed unquoted into the filter, so it must
                                    // be numeric for Select to parse it. The grade type is read
                                    // from the scheme column named after the current term, and if
                                    // no scheme matches, gradeType stays empty and the grade is
                                    // skipped at the next test.
                                    DataRow[] dr_gradeType = dt_gradingSchemesDetail.Select("GradingSchemeID=" + gradingSchemeId);
                                    if (dr_gradeType.Length > 0) { gradeType = dr_gradeType[0][columnLettersDescShort].ToString(); }

                                    // Only "Final" grade types whose column term code equals the
                                    // section's own term code go on; every other combination is
                                    // skipped silently. For example, a section in one semester
                                    // posts only the column whose ZENRETIXTermCode equals that
                                    // semester's code.
                                    if (gradeType == "Final" && termCode == columnTermCode)
                                    {
                                        // The term start date comes from dt_termDates. If no row
                                        // matches, the grade is skipped with no report row,
                                        // because this test has no else branch.
                                        DataRow[] dr_StartDate = dt_termDates.Select("TermCode=" + columnTermCode);

                                        if (dr_StartDate.Length > 0)
                                        {
                                            // The term start date is used only for the day-number
                                            // check below. The section start date, not this one,
                                            // goes into the reference.
                                            string gradeStartDate = dr_StartDate[0]["StartDate"].ToString();
                                            // The section identifier is "C" plus the course code
                                            // padded to five digits, "_S" plus the SectionID
                                            // padded to three, then "_" and the short term code.
                                            // For example, course "123", section "4" and term "S1"
                                            // give "C00123_S004_S1". PadLeft never cuts longer
                                            // values.
                                            string SectionIDString = "C" + this_course_code.PadLeft(5, '0') + "_S" + SectionID.PadLeft(3, '0') + "_" + termCodeDescShort;

                                            //get Section Association Start Date - USE THIS DATE & course id & section id
                                            GetOneStudentsSectionAssociationsForACourse(this_studentUniqueId, this_course_code, SectionIDString,
                                              school_id, clientConfigV7, ref dt_detail, ref dt_local_sectionAssociationStartdates_List);
                                            // Sorting descending and then taking row 0 picks the
                                            // greatest StartDate. Because the column is a string,
                                            // this is a text sort, and it finds the latest date
                                            // only when the strings sort in date order, such as
                                            // yyyy-MM-dd.
                                            DataView view = dt_local_sectionAssociationStartdates_List.AsDataView();
                                            view.Sort = "StartDate" + " " + "DESC";
                                            dt_local_sectionAssociationStartdates_List = view.ToTable();
                                            String sectionStartDate = "";
                                            // There are two failure cases here. No association
                                            // rows at all gives the "No StudentSectionAssociation
                                            // submitted" report, while a row with a blank date
                                            // gives "Section Start Date not set".
                                            if (dt_local_sectionAssociationStartdates_List.Rows.Count > 0)
                                            {
                                                sectionStartDate = dt_local_sectionAssociationStartdates_List.Rows[0]["StartDate"].ToString().Trim();
                                                if (sectionStartDate != "")
                                                {
                                                    //reference
                                                    RalvoBexStudentSectionAssociationReference thisReference2 = new RalvoBexStudentSectionAssociationReference(
                                                        Convert.ToDateTime(sectionStartDate), this_course_code, school_id, wiSchoolYear,
                                                        SectionIDString, RalvoBexTermDescriptorName_Alt, this_studentUniqueId, null);

                                                    // GetDayNumber looks up the term start date for this
                                                    // school year. A result of 0 means the day is not
                                                    // defined and is reported instead of posting the
                                                    // grade.
                                                    int gradeNo = ralvobex_zenretix.GetDayNumber(myConnection, yearXXYY, gradeStartDate);
                                                    if (gradeNo != 0)
                                                    {
                                                        //locally check student grade cutoff
                                                        if (StudentMeetsGradingCutoff(grades_cutoff, grade_level))
                                                        {
                                                            // The grade type text is turned into a descriptor
                                                            // URI. dt_AllDescriptors and dt_detail are passed by
                                                            // ref, so the lookup shares the descriptor table and
                                                            // can add its own report rows.
                                                            string URI_gradeType = GetDescriptorURLandValue("GradeTypeDescriptor", gradeType, DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");

                                                            //grade term descriptor
                                                            if (columnRalvobexTerm != "A" && columnRalvobexTerm != "SU" && columnLettersDescShort != "Year") //does NOT have a value and is NOT the year term window
                                                            {
                                                                int originalTerm = Convert.ToInt16(columnRalvobexTerm.Substring(1, 1));
                                                            }

                                                            // The grading period descriptor code switches
                                                            // columns by year: from a ralvobexSchoolYear of 2026
                                                            // on, such as yearXXYY "2627", the _WI_alt column is
                                                            // used instead.
                                                            string gradingPeriodName = dt_gradingTermColumns.Rows[r]["RalvoBexGradingPeriodDescriptorCode"].ToString(); //old model - before the Q or T for term, or S for semester
                                                            if(ralvobexSchoolYear >= 2026) {
                                                                gradingPeriodName = dt_gradingTermColumns.Rows[r]["RalvoBexGradingPeriodDescriptorCode_WI_alt"].ToString(); //new model 2026
                                                            }

                                                            // The grading period reference combines the
                                                            // descriptor URI, the term description, the school
                                                            // and wiSchoolYear, the second year in yearXXYY.
                                                            RalvoBexGradingPeriodReference thisGradeReference = new RalvoBexGradingPeriodReference(
                                                                GetDescriptorURLandValue("GradingPeriodDescriptor", gradingPeriodName, DateTime.Now, ref dt_AllDescriptors, ref dt_detail, ""),
                                                                columnTermCodeDesc, school_id, wiSchoolYear, null);

                                                            string gradeLetter = null;
                                                            // When My_atol returns a positive number, the grade
                                                            // is sent as a numeric score and the letter stays
                                                            // null. Otherwise the trimmed name is sent as the
                                                            // letter and the score stays 0. For example, if
                                                            // My_atol returns 93 for "93", the score is 93.0 and
                                                            // no letter is sent.
                                                            int gpa = My_atol(gradeName);
                                                            double gradeScore = 0;

                                                            if (gpa > 0)
                                                            {
                                                                gradeScore = Convert.ToDouble(gpa);
                                                            }
                                                            else
                                                            {
                                                                gradeLetter = gradeName;
                                                            }

                                                            //get performance conversion                                        
                                                            string performanceBaseGrade = GetPerformanceBasedConversionForGrade(gradeId, dt_grade_values);
                                                            // The performance-based conversion text for this
                                                            // grade id comes from dt_grade_values and is then
                                                            // turned into a descriptor URI, in the same way as
                                                            // the grade type.
                                                            string URI_performanceBaseGrade = GetDescriptorURLandValue("PerformanceBaseConversionDescriptor", performanceBaseGrade, DateTime.Now, ref dt_AllDescriptors,
                                                               ref dt_detail, "");

                                                            //grades posting does NOT have a listuri or fileid
                                                            RalvoBexGrade thisGrade = new RalvoBexGrade(
                                                                Guid.Empty.ToString(),
                                                                URI_gradeType,
                                                                thisGradeReference,
                                                                thisReference2,
                                                                null,
                                                                null,
                                                                null,
                                                                null,
                                                                null,
                                                                gradeLetter,
                                                                gradeScore,
                                                                URI_performanceBaseGrade,
                                                                null,
                                                                null,
                                                                null
                                                                );

                                                            // The WI extension is attached only for a
                                                            // ralvobexSchoolYear of 2020 or earlier when the
                                                            // status is not "0"; an empty status also passes
                                                            // this test. The status is upper-cased before the
                                                            // descriptor lookup.
                                                            if (certProgramStatus_gifted != "0" && ralvobexSchoolYear <= 2020) {
                                                                GradeExtensions Ext = new GradeExtensions(null);

                                                                WiGradeExtension Wi = new WiGradeExtension(null);
                                                                Wi.CertificatedProgramStatusDescriptor = ralvobex_zenretix.GetDescriptorURLandValue("CertificatedProgramStatusDescriptor", certProgramStatus_gifted.ToUpper(),
                                                                    System.DateTime.Now, ref dt_AllDescriptors, ref dt_detail, "");
                                                                Ext.Wi = Wi;

                                                                thisGrade.Ext = Ext;
                                                            }

                                                            // Only grades that passed the state ID, course code,
                                                            // grade, term, start date, day number and cutoff
                                                            // checks reach the list.
                                                            myList_posts.Add(thisGrade);
                                                        }
                                                        else
                                                        {
                                                            // Both cutoff failures produce the same student
                                                            // line. An empty grades_cutoff points the user to
                                                            // the settings, and any other value reports the
                                                            // student as below the cutoff.
                                                            if (grades_cutoff == "")
                                                            {
                                                                DataRow error = dt_detail.NewRow();
                                                                error["ERROR_STU"] = "Student: " + last_name + ", " + first_name + "  SchoolID: " + school_id.ToString() + "  Course: " + this_course_code + "  Term: " + columnLettersDescShort + "  " +
                                                                    "Period: " + period + "  Grade: " + gradeName;
                                                                error["ERROR"] = "Grade Cutoff not set in RalvoBex Settings.  Please use File - Administrator Options to edit your RalvoBex Settings.";
                                                                error["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                                                                sw.Restart();

                                                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(error, IxteZa.Reporting.RalvoBexResourceTypes.grade, "Post",
                                                                    ref dt_detail, "send_grades_base");
                                                            }
                                                            else
                                                            {
                                                                DataRow error = dt_detail.NewRow();
                                                                error["ERROR_STU"] = "Student: " + last_name + ", " + first_name + "  SchoolID: " + school_id.ToString() + "  Course: " + this_course_code + "  Term: " + columnLettersDescShort + "  " +
                                                                    "Period: " + period + "  Grade: " + gradeName;
                                                                error["ERROR"] = "Student " + FullName + " is below the grade level cutoff for submitting grades resource/endpoint.";
                                                                error["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                                                                sw.Restart();

                                                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(error, IxteZa.Reporting.RalvoBexResourceTypes.grade, "Post",
                                                                    ref dt_detail, "send_grades_base");
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // This row is written when GetDayNumber returned 0
                                                        // for the term start date.
                                                        DataRow error = dt_detail.NewRow();
                                                        error["ERROR_STU"] = "Student: " + last_name + ", " + first_name + "  SchoolID: " + school_id.ToString() + "  Course: " + this_course_code + "  Term: " + columnLettersDescShort + "  " +
                                                            "Period: " + period + "  Grade: " + gradeName;
                                                        error["ERROR"] = "Day Number not defined for " + columnLettersDescShort + " start date.";
                                                        error["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                                                        sw.Restart();

                                                        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(error, IxteZa.Reporting.RalvoBexResourceTypes.grade, "Post",
                                                            ref dt_detail, "send_grades_base");
                                                    }
                                                }
                                                else
                                                {
                                                    // This row is written when an association was found
                                                    // but its latest StartDate is blank after trimming.
                                                    DataRow error = dt_detail.NewRow();
                                                    error["ERROR_STU"] = "Student: " + last_name + ", " + first_name + "  SchoolID: " + school_id.ToString() + "  Course: " + this_course_code + "  Term: " + columnLettersDescShort + "  " +
                                                        "Period: " + period + "  Grade: " + gradeName;
                                                    error["ERROR"] = "Section Start Date not set for term: " + RalvoBexTermDescriptorName;
                                                    error["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                                                    sw.Restart();

                                                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(error, IxteZa.Reporting.RalvoBexResourceTypes.grade, "Post",
                                                        ref dt_detail, "send_grades_base");
                                                }
                                            }
                                            else
                                            {
                                                // This row is written when the lookup returned no
                                                // associations for this student, course and section
                                                // identifier.
                                                DataRow error = dt_detail.NewRow();
                                                error["ERROR_STU"] = "Student: " + last_name + ", " + first_name + "  SchoolID: " + school_id.ToString() + "  Course: " + this_course_code + "  Term: " + columnLettersDescShort + "  " +
                                                    "Period: " + period + "  Grade: " + gradeName;
                                                error["ERROR"] = "No StudentSectionAssociation submitted to " + stateDataSystemBrandname + " for this student for SectionID: " + SectionIDString + " term: " + RalvoBexTermDescriptorName;
                                                error["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                                                sw.Restart();

                                                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(error, IxteZa.Reporting.RalvoBexResourceTypes.grade, "Post",
                                                    ref dt_detail, "send_grades_base");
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
                    // The message carries the local course code chosen above, not the state code,
                    // since the state code is the missing or invalid one.
                    DataRow error = dt_detail.NewRow();
                    error["ERROR_STU"] = "Course: " + this_course_code;
                    error["ERROR"] = "Course does not have a state course code assigned OR is not set to a valid state course code.";
                    error["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                    sw.Restart();

                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(error, IxteZa.Reporting.RalvoBexResourceTypes.grade, "Post",
                        ref dt_detail, "send_grades_base");
                }
            }
            else
            {
                // No grade columns are read for a student without a State ID; one row is written
                // for the whole section row.
                DataRow error = dt_detail.NewRow();
                error["ERROR_STU"] = "Student: " + FullName;
                error["ERROR"] = "Student with no State ID";
                error["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                sw.Restart();

                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(error, IxteZa.Reporting.RalvoBexResourceTypes.grade, "Post",
                    ref dt_detail, "send_grades_base");
            }
        }//final loop to create list

        //Post new ("upsert") to endpoint
        if (myList_posts.Count > 0)
        {
            // One API client is built from clientConfigV7 and reused, and grades are posted one
            // per call in the order they were queued.
            GradesApi gradesApi = new GradesApi(clientConfigV7);
            Dictionary<string, string> resultCodes = new Dictionary<string, string>();

            String recordElapsedMilliseconds = "";
            String recordRetriesInvoked = "";
            String recordRetriesHttpStatusCodes = "";

            foreach (RalvoBexGrade item in myList_posts)
            {
                Int32 intApiResponseCode = 0;
                String careText = "";
                // These values are reset for each grade, so a post that throws does not report
                // header values left over from the previous grade.
                resultCodes.Clear(); 
                recordElapsedMilliseconds = "";
                recordRetriesInvoked = "";
                recordRetriesHttpStatusCodes = "";

                try
                {
                    // The HTTP status and headers are kept. Each TryGetValue sets its string to
                    // null when the header is missing, and the null-conditional skips all three
                    // lookups when the headers are null.
                    var response = gradesApi.PostGradeWithHttpInfo(item);
                    intApiResponseCode = response.StatusCode;
                    resultCodes = (Dictionary<string, string>)(object)response.Headers;
                    resultCodes?.TryGetValue("ElapsedMilliseconds", out recordElapsedMilliseconds);
                    resultCodes?.TryGetValue("RetriesInvoked", out recordRetriesInvoked);
                    resultCodes?.TryGetValue("HttpStatusCodes", out recordRetriesHttpStatusCodes); 
                }
                catch (DormeRel.Sdk.Client.ApiException x)
                {
                    // Only ApiException is caught, and it supplies the error code and message for
                    // the report. Any other exception leaves the method, so the remaining grades
                    // in the list are not posted.
                    intApiResponseCode = x.ErrorCode; //show in next error field
                    careText = x.Message;
                }

                // A row is added for every posted grade, whether it succeeded or failed. ERROR
                // starts with the status code, and JSON_SENT keeps the exact body so a rejected
                // grade can be traced.
                DataRow error = dt_detail.NewRow();
                error["ERROR_STU"] = "Student: " + item.StudentSectionAssociationReference.StudentUniqueId + "  SchoolID: " + school_id.ToString() + "  Course: " + item.StudentSectionAssociationReference.LocalCourseCode + "  Section: " + item.StudentSectionAssociationReference.SectionIdentifier + " Term:" + item.StudentSectionAssociationReference.SessionName;
                error["ERROR"] = intApiResponseCode.ToString() + " SendOneStudentGrade  " + careText;
                error["ERROR_CODE"] = intApiResponseCode.ToString();
                error["JSON_SENT"] = item.ToJson();
                error["API_RunDuration"] = recordElapsedMilliseconds;
                error["RetriesInvoked"] = recordRetriesInvoked;
                error["HttpStatusCodes"] = recordRetriesHttpStatusCodes;
                error["ZENRETIX_RunDuration"] = sw.ElapsedMilliseconds.ToString();
                sw.Restart();

                // Posting rows, like the validation rows above, are counted under the grade
                // resource type with the "Post" action.
                IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(error, IxteZa.Reporting.RalvoBexResourceTypes.grade, "Post",
                    ref dt_detail, "send_grades_base");
            }
        }
    }
    #endregion


}
