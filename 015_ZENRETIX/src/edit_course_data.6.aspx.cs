/*
 * Loads one course record into the course edit form and decides which state-reporting fields
 * appear and which can be edited. LoadCourseInfo builds a single SELECT whose extra columns and
 * joins depend on the building's lic_StateRpting value, runs it for pCourseNumber, and copies the
 * first row into the page controls. Two session-wide inputs drive it: the "schoolSpecsYear"
 * session value and the current building license specs. The other methods support that load:
 * DoesCourseHaveStudentGrade can lock the name and user ID,
 * ShowOrHideMcccDataCourseDataElementsBasedOnRecordTypeAndCourseLevel toggles placeholders from
 * two dropdowns that must already be set, GetMaxBlockLength gives a fallback block length, and the
 * term-exam handler reloads grading schemes.
 */
using System;
using BririVio;
using System.Data;
using TelmeLio;
using System.Linq;
using static BririVio.SqlGenericFunctions;
using static PrireTia.Common;
using System.Web.UI;
using static BririVio.ApiManager;
using Newtonsoft.Json;
using System.Web.UI.WebControls;
using static PrireTia.Courses;
using static PrireTia.WebFormStaticClass;
using static ZENRETIX.HomeFunctions;
using Telerik.Web.UI;


public partial class edit_course_data : System.Web.UI.Page
{
    /// <summary>
    /// Fills the form from one course row, then ends by refreshing the update panels. Every value
    /// is read from dt.Rows[0] only. Setup order matters in places. The record-type and
    /// course-level dropdowns are set before the MN visibility pass, which reads them. The common
    /// fields after the state branches are set last.
    /// </summary>
    protected void LoadCourseInfo()
    {
        // Course rows come from a table name that depends on both the year and the building. The
        // grade check further down uses year-only tables for grades and students.
        string yearAndBuildingNumCoursesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename(Courses.CoursesTableName.tablename);

        string mcccStateCourseCodeCrosswalkTableName = "static_RalvobexToCwcsCourseCodeCrosswalk";
        string mcccProgramsCteCareerPathwayRalvobexSchema = "static_programs_cte_careerPathway_ralvobex_wi";
        string mcccRalvoBexCoursesTableName = "static_RalvobexCourses_MN";
        string mcccPostSecondaryInstitutionsTableName = "static_RalvoBex_PostSecondaryInstitutions";
        // This state-reporting code picks both the extra columns and joins in the query and the
        // control branch used when filling the form. The values 1, 4, 5, 6, 7, 8 and 99 are
        // handled; any other value loads only the common fields.
        int customerID = Common.Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;
        // The start year stays numeric because the WI branch switches on it. The end year is kept
        // as a string for splicing into SQL. For example, a session year of 2023 gives 2023 and
        // "2024".
        short yearSpanStartYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string yearSpanEndYear = (Convert.ToInt16(Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1)).ToString();
        string tableName_static_RalvobexCourses = "static_RalvobexCourses";
        string tableName_static_wi_daw_mathcourses = "static_wi_daw_mathcourses";
        long courseNumberValue;
        // If pCourseNumber does not parse, courseNumberValue stays 0, so the query filters on
        // CourseNum = 0.
        long.TryParse(pCourseNumber, out courseNumberValue);
        string courseNumberTXT = courseNumberValue.ToString();

        string querySelect;
        // These are the columns every customer gets. BlockLength is returned one higher than
        // stored, so its values line up with the ddl_block_length items. The same offset appears
        // in GetMaxBlockLength, which returns SchoolPeriods + 1.
        querySelect = "SELECT " +
                "c.CourseNum " +
                ", c.UserCourseID " +
                ", c.CourseName " +
                ", c.Weight " +
                ", c.GradCreditVal " +
                ", c.GpaVal " +
                ", c.RequiredStatus " +
                ", c.IsHonorRoll " +
                ", c.IsReportCard " +
                ", c.IsTermExam " +
                ", c.BlockLength+1 AS BlockLength " +
                ", c.GradingScale " +
                ", c.CourseTermType " +
                ", c.ScedCode " +
                ", c.RalvoBexCourseCode " +
                ", c.AltCourseID " +
                ", c.CourseComment " +
                ", c.LongCourseName " +
                ", c.IsFlagWhenRepeated " +
                ", c.IsTeacherConferenceSchedule ";

        // Adds the extra course columns only; this branch needs no joins.
        if (customerID == 4)//NE
        {
            querySelect +=
                ", c.CommonCourseNumber " +
                ", c.AccredProgramArea " +
                ", c.EmbeddedWorkBasedLearning " +
                ", c.CreditRecoveryCourse " +
                ", c.CourseType " +
                ", c.IncludeInStateReporting ";
        }
        else if (customerID == 1)//MN
        {
            // These columns come from three aliases. psi and ecm are added by the joins in the
            // customerID 1 branch further down. ecm's flag columns are aliased with a _MN suffix,
            // and the form code later tests that suffix to tell whether the join found a row.
            querySelect +=
                ", c.Calendar " +
                ", c.AcademicYear " +
                ", c.SequenceNumber " +
                ", c.SequenceLimit " +
                ", c.CollegeCode " +
                ", psi.NameOfInstitution AS CollegeName " +
                ", c.PostSecondaryInstitution " +
                ", c.CollegeCourseCode " +
                ", c.CollegeCreditEarned " +
                ", c.RubricLevels " +
                ", c.IsGradRequirement " +
                ", c.EarlyEducationLocation " +
                ", c.IsEarlyEducationStateProgram " +
                ", c.IsEarlyEducationFederalProgram " +
                ", c.IsEarlyEducationAbeIndicator " +
                ", c.IsEndOfCourse " +
                ", c.SubjectArea " +
                ", c.CourseLevel " +
                ", c.PerkinsTSA " +
                ", c.RecordType " +
                ", c.StandardAddressed " +
                ", ecm.IsAdvancedPlacement AS IsAdvancedPlacement_MN" +
                ", ecm.IsInternationalBaccalaureate AS IsInternationalBaccalaureate_MN" +
                ", ecm.IsBilingual " +
                ", ecm.IsIndependentStudy " +
                ", ecm.IsMultipleMark " +
                ", ecm.IsProjectBasedLearning " +
                ", ecm.IsProjectLeadTheWay " +
                ", ecm.IsRigorousCourse " +
                ", ecm.IsUnclassifiedCourse " +
                ", ecm.Title " +
                ", ecm.Title AS RalvoBexTitle " +
                ", ecm.Comment AS Comment_MN " +
                "";
        }
        else if (customerID == 5)//WI
        {
            // The IFNULL wrappers turn a missing crosswalk row into 0 for the four flags, so
            // Convert.ToBoolean in the fill step gets false instead of DBNull. The other ccw
            // columns come back as DBNull and are read through ToString.
            querySelect +=
                ", c.Equivalency " +
                ", c.WorldLanguage " +
                ", c.AlternativeEducationProgram " +
                ", c.IsAcademicServiceLearning " +
                ", c.CollegeCreditEarned " +
                ", dawm.CourseName AS DAW_CourseName " +
                ", ccw.Code" +
                ", ccw.RalvoBexTitle " +
                ", ccw.Description " +
                ", ccw.Rigor " +
                ", IFNULL(ccw.IsAdvancedPlacement,0) AS IsAdvancedPlacement " +
                ", IFNULL(ccw.IsInternationalBaccalaureate,0) AS IsInternationalBaccalaureate " +
                ", IFNULL(ccw.IsCareerTechnical,0) AS IsCareerTechnical " +
                ", IFNULL(ccw.IsWorldLanguage,0) AS IsWorldLanguage " +
                ", ccw.CwcsCode " +
                ", ccw.Sced5Code " +
                ", ccw.Sced6Code " +
                ", ccw.Sced7Code " +
                ", ccw.Sced8Code " +
                ", ccw.Sced9Code " +
                ", ccw.Sced10Code " +
                ", ccw.CteCareerPathwayType1 " +
                ", ccw.CteCareerPathwayType2 " +
                ", ccw.CteCareerPathwayType3 " +
                ", ccw.ActiveYear " +
                ", ccw.Comment " +
                ", path1.CareerPathwayDescription AS CareerPathwayDescription1 " +
                ", path2.CareerPathwayDescription AS CareerPathwayDescription2 " +
                ", path3.CareerPathwayDescription AS CareerPathwayDescription3 ";

            // Appended separately, but it still belongs to the same customerID 5 column list.
            querySelect +=
                ", ccw.UnMappedLevelCharacteristics " +
                ", ccw.cteDepartments ";
        }
        else if (customerID == 7 || customerID == 8 || customerID == 99)//TX, OK, or AR
        {
            // These columns feed the description, subject and details controls of the 7/8/99 fill
            // branch.
            querySelect +=
                ", ralvobex_c.Subject " +
                ", ralvobex_c.Description " +
                ", ralvobex_c.Title " +
                ", ralvobex_c.CareerPathway " +
                ", ralvobex_c.Details ";
        }

        // IsInGPA is computed in SQL rather than stored: a GpaVal in the range 0 to 13 gives 1.
        // For example, 9 gives 1, while -1 or 14 give 0. This common tail also closes the column
        // list and adds the FROM clause, so every branch addition above must come before it.
        querySelect +=
                ", (CASE WHEN c.GpaVal >= 0 AND c.GpaVal < 14 THEN 1 ELSE 0 END) AS IsInGPA " +
                ", c.GradingSchemeID " +
                ", c.UpdateDate " +

                "" +
                " FROM " + yearAndBuildingNumCoursesTablename + " c " +
                "";

        // Matches the course's ScedCode against the static course list for the spring end year.
        // For session 2023, that means rows with YearAsOfSpring = 2024.
        if (customerID == 7 || customerID == 8 || customerID == 99)//TX, OK, or AR
        {
            querySelect +=
                " LEFT JOIN " + tableName_static_RalvobexCourses + " ralvobex_c " +
                " ON ralvobex_c.Code = c.ScedCode " +
                " AND ralvobex_c.YearAsOfSpring = " + yearSpanEndYear + " ";
        }

        if (customerID == 1)//MN
        {
            // Both lookups are matched on the spring end year. RPAD brings CollegeCode to exactly
            // 8 characters by padding with '0' on the right, or cutting it if longer, before
            // comparing with OpeID. For example, "123456" becomes "12345600".
            querySelect +=
                " LEFT JOIN " + mcccRalvoBexCoursesTableName + " ecm " +
                " ON ecm.Code = c.ScedCode " +
                " AND ecm.YearAsOfSpring = " + yearSpanEndYear + " " +
                " LEFT JOIN " + mcccPostSecondaryInstitutionsTableName + " psi " +
                " ON psi.OpeID = RPAD(c.CollegeCode, 8, '0') " +
                " AND psi.YearAsOfSpring = " + yearSpanEndYear + " " +
                "";
        }

        if (customerID == 5)//WI
        {
            // These joins key on the fall start year, unlike the spring-year joins of the other
            // branches. Each of the three pathway joins reuses the crosswalk row's own
            // YearAsOfFall. The dawm join accepts a row whose start and end spring years bound the
            // end year, and treats a NULL bound as open.
            querySelect +=
                " LEFT JOIN " + mcccStateCourseCodeCrosswalkTableName + " ccw " +
                " ON c.RalvoBexCourseCode = ccw.Code " +
                " AND ccw.YearAsOfFall = " + yearSpanStartYear.ToString() + " " +
                " LEFT JOIN " + mcccProgramsCteCareerPathwayRalvobexSchema + " path1 " +
                " ON ccw.CteCareerPathwayType1 = path1.CareerPathwayTypeId " +
                " AND path1.YearAsOfFall =  ccw.YearAsOfFall " +
                " LEFT JOIN " + mcccProgramsCteCareerPathwayRalvobexSchema + " path2 " +
                " ON ccw.CteCareerPathwayType2 = path2.CareerPathwayTypeId " +
                " AND path2.YearAsOfFall =  ccw.YearAsOfFall " +
                " LEFT JOIN " + mcccProgramsCteCareerPathwayRalvobexSchema + " path3 " +
                " ON ccw.CteCareerPathwayType3 = path3.CareerPathwayTypeId " +
                " AND path3.YearAsOfFall =  ccw.YearAsOfFall " +
                " LEFT JOIN " + tableName_static_wi_daw_mathcourses + " dawm " +
                " ON dawm.StateRosterCode = c.RalvoBexCourseCode " +
                " AND (dawm.StartYearAsOfSpring IS NULL OR dawm.StartYearAsOfSpring <= " + yearSpanEndYear + ") " +
                " AND (dawm.EndYearAsOfSpring IS NULL OR dawm.EndYearAsOfSpring >= " + yearSpanEndYear + ") " +
                "";
        }

        // The course number is spliced in after going through long.TryParse and back, so the text
        // is always a plain integer.
        querySelect +=
                " WHERE " +
                " c.CourseNum = " + courseNumberTXT + ";" +
        "";


        DataTable dt;
        // All control assignments below read from the first row of this result.
        dt = DataAccess.RunSqlQuerywithDataTable(querySelect);

        lbl_course_number_txt.Text = dt.Rows[0]["CourseNum"].ToString();
        txt_user_course_id.Text = dt.Rows[0]["UserCourseID"].ToString();
        // The user course ID and grading scheme are each stored twice, once for display and once
        // in an "original" control. This keeps the value as loaded, beside any later edit of the
        // visible control.
        txt_user_course_id_original.Text = dt.Rows[0]["UserCourseID"].ToString();
        txt_course_name.Text = dt.Rows[0]["CourseName"].ToString();
        lbl_grading_scheme_id.Text = dt.Rows[0]["GradingSchemeID"].ToString();
        hdn_grading_scheme_id_original.Value = dt.Rows[0]["GradingSchemeID"].ToString();
        ddl_term_type.SelectedValue = dt.Rows[0]["CourseTermType"].ToString();
        // The term type also goes into a hidden field, which keeps the loaded value separate from
        // whatever the dropdown shows.
        hdn_term_type.Value = dt.Rows[0]["CourseTermType"].ToString();
        cb_honor_roll.Checked = Convert.ToBoolean(dt.Rows[0]["IsHonorRoll"]);
        ddl_grade_scale.SelectedValue = dt.Rows[0]["GradingScale"].ToString();
        txt_alt_course_ID.Text = dt.Rows[0]["AltCourseID"].ToString();
        txt_alt_course_name.Text = dt.Rows[0]["LongCourseName"].ToString();
        txt_description.Text = dt.Rows[0]["CourseComment"].ToString();
        cb_Flag_Repeating_Students.Checked = Convert.ToBoolean(dt.Rows[0]["IsFlagWhenRepeated"]);
        cb_teacher_conference_schedules.Checked = Convert.ToBoolean(dt.Rows[0]["IsTeacherConferenceSchedule"]);

        // This branch fills the extra fields selected by the customerID 4 branch of the query.
        if (customerID == 4)//NE
        {
            txt_sced_code.Text = dt.Rows[0]["ScedCode"].ToString();

            ddl_accreditation_program_area.SelectedValue = dt.Rows[0]["AccredProgramArea"].ToString();
            ddl_embedded_work_based_learning.SelectedValue = dt.Rows[0]["EmbeddedWorkBasedLearning"].ToString();
            cb_credit_recovery_course.Checked = Convert.ToBoolean(dt.Rows[0]["CreditRecoveryCourse"]);
            txt_common_course_number.Text = dt.Rows[0]["CommonCourseNumber"].ToString();

            cb_include_in_sr_ia.Checked = Convert.ToBoolean(dt.Rows[0]["IncludeInStateReporting"]);
        }
        else if (customerID == 1)//MN
        {
            // The state course code is shown in a text box and a combo box. Its original value is
            // recorded in a hidden field, which the DBNull check just below sets again: a NULL
            // ScedCode becomes "0".
            txt_stateCourseCode_MN.Text = dt.Rows[0]["ScedCode"].ToString();
            //ScedCode
            rcb_stateCourseCode_MN.SelectedValue = dt.Rows[0]["ScedCode"].ToString();
            rcb_stateCourseCode_MN.Text = dt.Rows[0]["ScedCode"].ToString();
            hdn_rcb_stateCourseCode_MN_orig_value.Value = rcb_stateCourseCode_MN.SelectedValue;

            // The title is fetched after the combo box is set.
            lbl_state_course_title.Text = GetStateCourseTitle();

            //Set the original value in the specialized State course code control 
            if (Convert.IsDBNull(dt.Rows[0]["ScedCode"]))
            {
                hdn_rcb_stateCourseCode_MN_orig_value.Value = "0";
            }
            else
            {
                hdn_rcb_stateCourseCode_MN_orig_value.Value = dt.Rows[0]["ScedCode"].ToString();
            }

            // An empty IsAdvancedPlacement_MN means the ecm join found no row, since
            // DBNull.ToString() gives "". In that case all ten ecm-derived labels are blanked
            // instead of converted. Only this one column is tested before the other flags go
            // through Convert.ToBoolean.
            if (dt.Rows[0]["IsAdvancedPlacement_MN"].ToString() != "")
            {
                bool dt_isAdvancedPlacement = Convert.ToBoolean(dt.Rows[0]["IsAdvancedPlacement_MN"]);
                lbl_ap_mn.Text = dt_isAdvancedPlacement ? "Y" : "N";

                bool dt_high_quality_pathway = Convert.ToBoolean(dt.Rows[0]["IsInternationalBaccalaureate_MN"]);
                lbl_ib_mn.Text = dt_high_quality_pathway ? "Y" : "N";

                bool dt_isBilingual = Convert.ToBoolean(dt.Rows[0]["IsBilingual"]);
                lbl_bilingual.Text = dt_isBilingual ? "Y" : "N";

                bool dt_isIndependentStudy = Convert.ToBoolean(dt.Rows[0]["IsIndependentStudy"]);
                lbl_ind_study.Text = dt_isIndependentStudy ? "Y" : "N";

                bool dt_isMultipleMark = Convert.ToBoolean(dt.Rows[0]["IsMultipleMark"]);
                lbl_mult_mark.Text = dt_isMultipleMark ? "Y" : "N";

                bool dt_isProjectBasedLearning = Convert.ToBoolean(dt.Rows[0]["IsProjectBasedLearning"]);
                lbl_project_based.Text = dt_isProjectBasedLearning ? "Y" : "N";

                bool dt_isProjectLeadTheWay = Convert.ToBoolean(dt.Rows[0]["IsProjectLeadTheWay"]);
                lbl_project_ltw.Text = dt_isProjectLeadTheWay ? "Y" : "N";

                bool dt_isRigorousCourse = Convert.ToBoolean(dt.Rows[0]["IsRigorousCourse"]);
                lbl_rigorous.Text = dt_isRigorousCourse ? "Y" : "N";

                bool dt_isUnclassifiedCourse = Convert.ToBoolean(dt.Rows[0]["IsUnclassifiedCourse"]);
                lbl_unclassified.Text = dt_isUnclassifiedCourse ? "Y" : "N";

                string dt_comment = dt.Rows[0]["Comment_MN"].ToString();
                lbl_comment_mn.Text = dt_comment;
            }
            else
            {
                lbl_ap_mn.Text = "";
                lbl_ib_mn.Text = "";
                lbl_bilingual.Text = "";
                lbl_ind_study.Text = "";
                lbl_mult_mark.Text = "";
                lbl_project_based.Text = "";
                lbl_project_ltw.Text = "";
                lbl_rigorous.Text = "";
                lbl_unclassified.Text = "";
                lbl_comment_mn.Text = "";
            }

            // The star assignment text box is read right after LoadStarAssignment, and its value
            // seeds both the combo box and the hidden original value.
            LoadStarAssignment();
            rcb_star_assignment_code.SelectedValue = txt_star_assignment_code.Text;
            hdn_rcb_star_assignment_code_orig_value.Value = rcb_star_assignment_code.SelectedValue;
            rcb_star_assignment_code.Text = rcb_star_assignment_code.SelectedValue;

            lbl_star_assignment_description.Text = GetStarAssignmentDescription();

            //Set the original value in the specialized State course code control 
            if (Convert.IsDBNull(txt_star_assignment_code.Text))
            {
                hdn_rcb_star_assignment_code_orig_value.Value = "0";
            }
            else
            {
                hdn_rcb_star_assignment_code_orig_value.Value = txt_star_assignment_code.Text;
            }



            txt_calendar.Text = dt.Rows[0]["Calendar"].ToString();
            txt_academic_year.Text = dt.Rows[0]["AcademicYear"].ToString();
            txt_sequence_number.Text = dt.Rows[0]["SequenceNumber"].ToString();
            txt_sequence_limit.Text = dt.Rows[0]["SequenceLimit"].ToString();
            txt_college_code.Text = dt.Rows[0]["CollegeCode"].ToString();
            string dt_CollegeName = dt.Rows[0]["CollegeName"].ToString();
            // A long college name is cut to 40 characters: the first 37 plus "...". A 45-character
            // name shows as 37 characters followed by "...", while a 40-character name is left as
            // it is.
            if (dt_CollegeName.Length > 40)
            {
                dt_CollegeName = dt_CollegeName.Substring(0, 37) + "...";
            }
            lbl_college_code.Text = dt_CollegeName;
            txt_college_course_code.Text = dt.Rows[0]["CollegeCourseCode"].ToString();
            ddl_post_secondary_institutions.SelectedValue = dt.Rows[0]["PostSecondaryInstitution"].ToString();
            txt_rubric_levels.Text = dt.Rows[0]["RubricLevels"].ToString();
            // The "N3" format gives three decimals with culture group separators. For example, 3
            // shows as "3.000", and in en-US 1234.5 shows as "1,234.500".
            decimal dt_collegeCreditEarned = Convert.ToDecimal(dt.Rows[0]["CollegeCreditEarned"]);
            txt_college_course_credits.Text = dt_collegeCreditEarned.ToString("N3");
            cb_grad_requirement_indicator.Checked = Convert.ToBoolean(dt.Rows[0]["IsGradRequirement"]);
            cb_end_of_course_indicator.Checked = Convert.ToBoolean(dt.Rows[0]["IsEndOfCourse"]);
            cb_ee_state_program.Checked = Convert.ToBoolean(dt.Rows[0]["IsEarlyEducationStateProgram"]);
            cb_ee_federal_program.Checked = Convert.ToBoolean(dt.Rows[0]["IsEarlyEducationFederalProgram"]);
            cb_abe_indicator.Checked = Convert.ToBoolean(dt.Rows[0]["IsEarlyEducationAbeIndicator"]);
            ddl_course_level.SelectedValue = dt.Rows[0]["CourseLevel"].ToString();
            ddl_standard_addressed.SelectedValue = dt.Rows[0]["StandardAddressed"].ToString();
            ddl_perkins_tsa.SelectedValue = dt.Rows[0]["PerkinsTSA"].ToString();
            ddl_record_type.SelectedValue = dt.Rows[0]["RecordType"].ToString();
            ddl_ee_location_code.SelectedValue = dt.Rows[0]["EarlyEducationLocation"].ToString();

            // Must run after ddl_record_type, ddl_course_level and ddl_standard_addressed are set
            // above. It reads the first two, and for early-education courses it overwrites the
            // third with "2".
            ShowOrHideMcccDataCourseDataElementsBasedOnRecordTypeAndCourseLevel();

            txt_state_course_description.Text = GetMcccCourseDescription();
            // Each early-education list is loaded first and then passed to its matching Show call,
            // in that order.
            LoadEarlyEducationCurriculumList();
            ShowCheckedItemsInCurriculumImplementationList();
            LoadEarlyEducationAssessmentList();
            ShowCheckedItemsInAssessmentImplementationList();
            LoadEarlyEducationInstructionalApproachList();
            ShowCheckedItemsInInstructionalApproachImplementationList();
            LoadEarlyEducationSiteBasedInitiativesList();
            ShowCheckedItemsInSiteBasedInitiativesImplementationList();
            LoadEarlyEducationProgramTypes();
            LoadEarlyEducationStandardCodes();
        }
        else if (customerID == 6)
        {
            // Unlike 7/8/99, customerID 6 selects no extra columns in the query. Its description
            // and subject labels come from the two Get calls instead.
            txt_course_code.Text = dt.Rows[0]["ScedCode"].ToString();
            //ScedCode
            rcb_stateCourseCode_NE.SelectedValue = dt.Rows[0]["ScedCode"].ToString();
            rcb_stateCourseCode_NE.Text = dt.Rows[0]["ScedCode"].ToString();
            hdn_rcb_stateCourseCode_NE_orig_value.Value = rcb_stateCourseCode_NE.SelectedValue;

            lbl_state_course_description.Text = GetStateCourseDescription();
            lbl_subject_description.Text = GetSubjectDescription();

            //Set the original value in the specialized State course code control
            if (Convert.IsDBNull(dt.Rows[0]["ScedCode"]))
            {
                hdn_rcb_stateCourseCode_NE_orig_value.Value = "0";
            }
            else
            {
                hdn_rcb_stateCourseCode_NE_orig_value.Value = dt.Rows[0]["ScedCode"].ToString();
            }
        }
        else if (customerID == 7 || customerID == 8 || customerID == 99)//TX, OK, or AR
        {
            // This branch uses the same controls as customerID 6. The description, subject and
            // details come straight from the ralvobex_c columns joined in the query.
            txt_course_code.Text = dt.Rows[0]["ScedCode"].ToString();
            //ScedCode
            rcb_stateCourseCode_NE.SelectedValue = dt.Rows[0]["ScedCode"].ToString();
            rcb_stateCourseCode_NE.Text = dt.Rows[0]["ScedCode"].ToString();
            hdn_rcb_stateCourseCode_NE_orig_value.Value = rcb_stateCourseCode_NE.SelectedValue;

            lbl_state_course_description.Text = dt.Rows[0]["Description"].ToString();
            lbl_subject_description.Text = dt.Rows[0]["Subject"].ToString();
            txt_details.Text = dt.Rows[0]["Details"].ToString();

            //Set the original value in the specialized State course code control
            if (Convert.IsDBNull(dt.Rows[0]["ScedCode"]))
            {
                hdn_rcb_stateCourseCode_NE_orig_value.Value = "0";
            }
            else
            {
                hdn_rcb_stateCourseCode_NE_orig_value.Value = dt.Rows[0]["ScedCode"].ToString();
            }
        }
        else if (customerID == 5)
        {
            txt_cwcs_course_code.Text = dt.Rows[0]["ScedCode"].ToString();


            // The start year picks which SCED crosswalk column to show. 2019 through 2022 map to
            // Sced6Code through Sced9Code. Every other year, earlier or later, falls to
            // Sced10Code.
            switch (yearSpanStartYear)
            {
                case 2019:
                    lbl_wi_sced_code.Text = dt.Rows[0]["Sced6Code"].ToString();
                    break;
                case 2020:
                    lbl_wi_sced_code.Text = dt.Rows[0]["Sced7Code"].ToString();
                    break;
                case 2021:
                    lbl_wi_sced_code.Text = dt.Rows[0]["Sced8Code"].ToString();
                    break;
                case 2022:
                    lbl_wi_sced_code.Text = dt.Rows[0]["Sced9Code"].ToString();
                    break;
                default:
                    lbl_wi_sced_code.Text = dt.Rows[0]["Sced10Code"].ToString();
                    break;
            }

            // CollegeCreditEarned is converted with Convert.ToDecimal, which has no DBNull
            // handling here. The value is shown with three decimals, as in the MN branch.
            decimal dt_collegeCreditEarned = Convert.ToDecimal(dt.Rows[0]["CollegeCreditEarned"]);
            txt_college_credits.Text = dt_collegeCreditEarned.ToString("N3");

            lbl_state_course_title_wi.Text = dt.Rows[0]["RalvoBexTitle"].ToString();
            lbl_rigor.Text = dt.Rows[0]["Rigor"].ToString();

            // These four flags are wrapped in IFNULL in the query, so they convert to false when
            // no crosswalk row matched.
            bool dt_ap = Convert.ToBoolean(dt.Rows[0]["IsAdvancedPlacement"]);
            lbl_ap.Text = dt_ap ? "Y" : "N";

            bool dt_ib = Convert.ToBoolean(dt.Rows[0]["IsInternationalBaccalaureate"]);
            lbl_ib.Text = dt_ib ? "Y" : "N";

            bool dt_cte = Convert.ToBoolean(dt.Rows[0]["IsCareerTechnical"]);
            lbl_cte.Text = dt_cte ? "Y" : "N";

            bool dt_world_language = Convert.ToBoolean(dt.Rows[0]["IsWorldLanguage"]);
            lbl_world_language_wi.Text = dt_world_language ? "Y" : "N";

            // An empty ActiveYear shows as "ALL", and the comment part is added only when present.
            // For example, ActiveYear 2022 with comment "x" gives "Active Year: 2022   Comment:
            // x", and no values give "Active Year: ALL".
            bool activeYear = dt.Rows[0]["ActiveYear"].ToString() != "";
            bool comment = dt.Rows[0]["Comment"].ToString() != "";

            lbl_info_wi.Text = (activeYear ?
                "Active Year: " + dt.Rows[0]["ActiveYear"].ToString() :
                "Active Year: ALL") +
                (comment ?
                "   Comment: " + dt.Rows[0]["Comment"].ToString() :
                "");

            // A pathway description is included only when its type ID is non-empty. The second and
            // third each carry a leading "; ". For example, types 1 and 3 present give "Desc1;
            // Desc3".
            bool path1 = dt.Rows[0]["CteCareerPathwayType1"].ToString() != "";
            bool path2 = dt.Rows[0]["CteCareerPathwayType2"].ToString() != "";
            bool path3 = dt.Rows[0]["CteCareerPathwayType3"].ToString() != "";

            lbl_cte_pathways.Text = (path1 ? dt.Rows[0]["CareerPathwayDescription1"].ToString() : "") +
                (path2 ? "; " + dt.Rows[0]["CareerPathwayDescription2"].ToString() : "") +
                (path3 ? "; " + dt.Rows[0]["CareerPathwayDescription3"].ToString() : "");

            lbl_UnMapped_level_characteristics.Text = dt.Rows[0]["UnMappedLevelCharacteristics"].ToString();
            lbl_direct_admit_wisc_course_name.Text = dt.Rows[0]["DAW_CourseName"].ToString();
            lbl_cteDepartments.Text = dt.Rows[0]["cteDepartments"].ToString();

            txt_state_course_description.Text = dt.Rows[0]["Description"].ToString();
            cb_academic_service_learning.Checked = Convert.ToBoolean(dt.Rows[0]["IsAcademicServiceLearning"]);

            ddl_equivalency.SelectedValue = dt.Rows[0]["Equivalency"].ToString();
            ddl_world_language.SelectedValue = dt.Rows[0]["WorldLanguage"].ToString();
            ddl_alternative_education_program.SelectedValue = dt.Rows[0]["AlternativeEducationProgram"].ToString();


            // The raw code also goes into a plain text box, which is set before the combo box
            // assignment that may throw.
            txt_wiNoApiStateCourseCode.Text = dt.Rows[0]["RalvoBexCourseCode"].ToString();
            // If setting the combo box to the stored code throws, it is reset to "0" with the text
            // "Not Specified".
            try
            {
                rcb_stateCourseCode_WI.SelectedValue = dt.Rows[0]["RalvoBexCourseCode"].ToString();
                rcb_stateCourseCode_WI.Text = dt.Rows[0]["RalvoBexCourseCode"].ToString();
            }
            catch
            {
                rcb_stateCourseCode_WI.SelectedValue = "0";
                rcb_stateCourseCode_WI.Text = "Not Specified";
            }
            // The hidden original value first takes the combo box's value, then is overwritten
            // below: "0" for a NULL code, otherwise the raw column text.
            hdn_rcb_stateCourseCode_orig_value.Value = rcb_stateCourseCode_WI.SelectedValue;

            //Set the original value in the specialized State course code control
            if (Convert.IsDBNull(dt.Rows[0]["RalvoBexCourseCode"]))
            {
                hdn_rcb_stateCourseCode_orig_value.Value = "0";
            }
            else
            {
                hdn_rcb_stateCourseCode_orig_value.Value = dt.Rows[0]["RalvoBexCourseCode"].ToString();
            }

            // The CTE flag from the crosswalk is passed along with the start year.
            LoadCareerPathwaysList(yearSpanStartYear, dt_cte);
        }


        // These common fields are set for every customerID after the state branches.
        decimal dt_weight = Convert.ToDecimal(dt.Rows[0]["Weight"]);
        txt_weight.Text = dt_weight.ToString("N3");
        cb_report_card.Checked = Convert.ToBoolean(dt.Rows[0]["IsReportCard"]);
        ddl_grad_credit_grade.SelectedValue = dt.Rows[0]["GradCreditVal"].ToString();
        // A BlockLength that the dropdown rejects falls back to GetMaxBlockLength. For example,
        // with SchoolPeriods 7, the fallback selects "8".
        try
        {
            ddl_block_length.SelectedValue = dt.Rows[0]["BlockLength"].ToString();
        }
        catch
        {
            ddl_block_length.SelectedValue = (GetMaxBlockLength()).ToString();
        }
        // This checkbox reflects the SQL-computed IsInGPA, not a stored column.
        cb_counts_in_gpa.Checked = Convert.ToBoolean(dt.Rows[0]["IsInGPA"]);
        ddl_cumulative_start_grade.SelectedValue = dt.Rows[0]["GpaVal"].ToString();

        // The starting-grade dropdown is disabled when the course is not in GPA. When it is in
        // GPA, the dropdown is enabled only if edit_allowed; otherwise its Enabled state is left
        // as it was.
        if (cb_counts_in_gpa.Checked)
        {
            if (edit_allowed)
            {
                ddl_cumulative_start_grade.Enabled = true;
            }
        }
        else
        {
            ddl_cumulative_start_grade.Enabled = false;
        }
        ddl_requiredorelective.SelectedValue = dt.Rows[0]["RequiredStatus"].ToString();
        txt_update_date.Text = dt.Rows[0]["UpdateDate"].ToString();
        cb_term_exam.Checked = Convert.ToBoolean(dt.Rows[0]["IsTermExam"]);



        //If only one year has elapsed since a building move has occurred and the students might have grades from another district, course name 
        //and user course code can't be changed because they are managed stast build respectively.

        Int16 currentBuildingSpecYearEndYear = Convert.ToInt16(Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1);

        // The course name and user course ID are locked only when both conditions hold. Because &&
        // short-circuits, the grade query runs only after a building move is found. The year
        // passed is the end year, for example 2024 for session 2023.
        if ((HasBuildingMoveUpOccurred(Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number), currentBuildingSpecYearEndYear)) && (DoesCourseHaveStudentGrade() == true))
        {
            txt_course_name.Enabled = false;
            txt_user_course_id.Enabled = false;
        }
        else
        {
            txt_course_name.Enabled = true;
            txt_user_course_id.Enabled = true;
        }


        // Each update panel is refreshed explicitly, so the values loaded above reach the page in
        // a partial postback.
        update_panel_course.Update();
        update_panel_grading_schemes.Update();
        update_panel_state_specific_course.Update();
        update_panel_state_specific_course_mccc.Update();
        update_panel_teachers.Update();
        update_panel_description.Update();

        // The wc_courses text is cleared as the last step of every load.
        wc_courses.Text = string.Empty;


    }


    /// <summary>
    /// Returns true when at least one student in the current building has a nonzero grade of any
    /// kind in this course. Only values above 0 count, so a row holding only zero or NULL grades
    /// does not count. An unparsable course number is searched as 0.
    /// </summary>
    protected bool DoesCourseHaveStudentGrade()
    {
        string yearAndBuildingNumCoursesTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename(Courses.CoursesTableName.tablename);
        // Grades and students use year-only tables. The student join is limited to rows whose
        // DbBuildingNumber matches the current building.
        string yearAndBuildingNumScheduleGradesTablename = SqlTableDefinitions.GetAYearTablename(ScheduleGrades.ScheduleGradesTableName.tablename);
        string yearAndBuildingNumStudentsTablename = SqlTableDefinitions.GetAYearTablename(Students.StudentTableName.tablename);
        int dbBuildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        long courseNumberValue;
        long.TryParse(pCourseNumber, out courseNumberValue);



        string querySelect;
        querySelect = "SELECT " +
                "c.CourseNum " +
                ", c.UserCourseID " +
                ", c.CourseName " +
            "" +
        "";

        // A row qualifies if any term, mid-term, exam, year or summer grade column is above 0. The
        // course filter is ANDed outside the grouped OR conditions.
        querySelect +=
            "FROM " + yearAndBuildingNumScheduleGradesTablename + " sg " +
            "JOIN " + yearAndBuildingNumCoursesTablename + " c " +
            "ON sg.Courses = c.CourseNum " +
            "JOIN " + yearAndBuildingNumStudentsTablename + " s " +
            "ON sg.Sturefnum = s.Sturefnum " +
            "AND s.DbBuildingNumber = " + dbBuildingNumber + " " +
            "WHERE (" +
            "(sg.ExamGrade > 0 OR sg.ExamGradeMid > 0) " +

            "OR (sg.YearGrade > 0 OR sg.YearGradeMid > 0) " +
            "OR (sg.Qtr1Grade > 0 OR sg.Qtr1GradeMid > 0 OR sg.Qtr2Grade > 0 OR sg.Qtr2GradeMid > 0) " +
            "OR (sg.Qtr3Grade > 0 OR sg.Qtr3GradeMid > 0 OR sg.Qtr4Grade > 0 OR sg.Qtr4GradeMid > 0) " +
            "OR (sg.Sem1Grade > 0 OR sg.Sem1GradeMid > 0 OR sg.Sem2Grade > 0 OR sg.Sem2GradeMid > 0) " +
            "OR (sg.Tri1Grade > 0 OR sg.Tri1GradeMid > 0 OR sg.Tri2Grade > 0 OR sg.Tri2GradeMid > 0 OR sg.Tri3Grade > 0 OR sg.Tri3GradeMid > 0) " +
            "OR (sg.Hex1Grade > 0 OR sg.Hex1GradeMid > 0 OR sg.Hex2Grade > 0 OR sg.Hex2GradeMid > 0 OR sg.Hex3Grade > 0 OR sg.Hex3GradeMid > 0 OR sg.Hex4Grade > 0 OR sg.Hex4GradeMid > 0 OR sg.Hex5Grade > 0 OR sg.Hex5GradeMid > 0 OR sg.Hex6Grade > 0 OR sg.Hex6GradeMid > 0) " +

            "OR (sg.SummerGrade > 0 OR sg.SummerGradeMid > 0) " +

            ") " +
            "AND c.CourseNum = " + courseNumberValue.ToString() + ";" +
        "";


        DataTable dt;
        dt = DataAccess.RunSqlQuerywithDataTable(querySelect);

        bool returnValue = false;

        // Only whether any row came back matters; the selected columns are not read.
        if (dt.Rows.Count > 0)
        {
            returnValue = true;
        }

        return returnValue;
    }


    /// <summary>
    /// Sets which postsecondary, early-education and indicator placeholders are visible, based on
    /// the record-type and course-level dropdowns. Callers must set those dropdowns first, and this
    /// method can overwrite ddl_standard_addressed.
    /// </summary>
    protected void ShowOrHideMcccDataCourseDataElementsBasedOnRecordTypeAndCourseLevel()
    {
        short currentCollectionDataYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        string recordTypeSelectedValue = ddl_record_type.SelectedValue;
        string courseLevelSelectedValue = ddl_course_level.SelectedValue;


        bool isPostsecondaryEnrollmentOption;

        // && binds tighter than ||, so the test is (record type 1 with course level 4 or 5) or
        // record type 4. For example, record 4 with any level is true, record 1 with level 5 is
        // true, and record 1 with level 3 is false.
        if (recordTypeSelectedValue == "1" && (courseLevelSelectedValue == "5" || courseLevelSelectedValue == "4") || recordTypeSelectedValue == "4") //Course level data elements are for the postsecondary enrollment options program
        {
            isPostsecondaryEnrollmentOption = true;
        }
        else
        {
            isPostsecondaryEnrollmentOption = false;
        }

        bool isEarlyEducationOption;

        // Only record type 1 with course level 14 counts as early education. Such a course cannot
        // also be postsecondary under the test above.
        if (recordTypeSelectedValue == "1" && courseLevelSelectedValue == "14") //Course level data elements are for the early education programs
        {
            isEarlyEducationOption = true;
        }
        else
        {
            isEarlyEducationOption = false;
        }

        // Sequence fields are hidden for record type 4 only.
        ph_sequence_number.Visible = ph_sequence_limit.Visible = recordTypeSelectedValue == "4" ? false : true;
        // The graduation-requirement and end-of-course indicators are hidden for record type 4 and
        // for early-education courses.
        ph_grad_requirement_indicator.Visible = ph_end_of_course_indicator.Visible = recordTypeSelectedValue == "4" || isEarlyEducationOption ? false : true;

        //Hide or show the Post Seondary Institution and other data elements based on if the record type is 2 and 3 data
        //the college code is not longer used in MN and is replaced with the OPEID of the Post secondary Institution 

        ph_post_secondary_institutions.Visible = (isPostsecondaryEnrollmentOption && (BririVio.BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-6496") != true));
        // This pairs with the line above through the same beta-test check. For a postsecondary
        // course, exactly one of the two is shown: the college code box when the building
        // participates in the test, the institution dropdown when it does not.
        ph_college_code.Visible = (isPostsecondaryEnrollmentOption && (BririVio.BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-6496")));
        // The tooltip is set only for collection years 2023 and later; earlier years clear it.
        txt_college_code.ToolTip = (currentCollectionDataYear >= 2023) ? "Please enter the 8-digit OPE ID of the college." : "";


        ph_college_course_code.Visible = (isPostsecondaryEnrollmentOption);

        ph_ralsavio_course_early_education.Visible = isEarlyEducationOption;
        // Standard Addressed is hidden whenever the postsecondary test is true.
        ph_standard_addressed.Visible = !isPostsecondaryEnrollmentOption;

        if (isEarlyEducationOption)
        {
            //If it is set to one then the Standard Addressed indicator will be
            //yes when rendered, which is not what it should be in this case because
            //all early education courses flag this indicator as No "2"
            ddl_standard_addressed.SelectedValue = "2";
        }

    }

    /// <summary>
    /// Returns the admin setting SchoolPeriods plus one, using the first row of LoadAdminSettings.
    /// For example, 7 periods give 8. LoadCourseInfo uses it when the stored block length cannot be
    /// selected.
    /// </summary>
    protected short GetMaxBlockLength()
    {
        // The value is converted to short twice, once for SchoolPeriods and once after adding 1,
        // so the result fits the short return type.
        short returnValue = Convert.ToInt16(Convert.ToInt16((LoadAdminSettings().Rows[0]["SchoolPeriods"])) + 1);

        return returnValue;
    }





    /// <summary>
    /// Changing the term-exam checkbox reloads the grading schemes by term type.
    /// </summary>
    protected void cb_term_exam_OnCheckChanged(object sender, EventArgs e)
    {
        LoadGradingSchemesByTermType();
    }




}
