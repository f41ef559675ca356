/*
 * Saves the course edit form. It reads the shared course fields and then the extra fields for the
 * building's stateRpting value. The save goes ahead only if the UpdateDate the page loaded still
 * matches the database. In that case it builds one batch that writes the course row, next year's
 * transcript course rows and, if needed, a swapped user course ID on another course, and runs it.
 * It then syncs the per-course code tables with the checked combo box items, reloads the page
 * controls, and, when the term type changed, rebuilds each section's TermCode and
 * CourseSectionsTerms rows. If the UpdateDate differs, it shows an alert and reloads without
 * writing anything.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public partial class edit_course_data : System.Web.UI.Page
{
    /// <summary>
    /// Runs on the save postback, and the order of its steps matters. Form values are read first.
    /// Then come the concurrency test and the user course ID checks, which can return before any
    /// write. Next the course batch runs, then the per-state code tables, the page reload, and last
    /// the section term rebuild, which reads the sections after the course row already holds the
    /// new term type.
    /// </summary>
    protected void btn_save_course_Click(object sender, EventArgs e)
    {
        //get the necessary course tables - used in update
        string courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        // Courses, CourseSections and CourseSectionsTerms resolve to year-and-building specific
        // table names, so every query on them below is already limited to the selected year and
        // building without further filters.
        string courseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string courseSectionsTerms = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsTerms");
        // Transcript_Courses is only building specific, so each query on it adds Year =
        // selSchoolYear + 1 to pick the transcript rows of the following school year; a selected
        // fall year N matches transcript rows with Year N+1.
        string transcriptCourses = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Courses");

        //get license specs - for updates, if Ralsavio check that dropdown
        int stateRpting = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;
        // Convert.ToInt16 returns 0 when the session entry is missing, which sends every year
        // comparison below to its lower branch. The value is used as YearAsOfFall in the code
        // tables and, plus one, as the transcript Year.
        Int16 selSchoolYear = System.Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // bldgNum goes to the data mart lookup and the real-time event as text, and is later
        // parsed to a short for the per-state code tables, so it must be numeric and fit in an
        // Int16.
        string bldgNum = Lic_Specs.CurrentBuildingSpecs().lic_Number;

        //get course num from page
        string courseNum = lbl_course_number_txt.Text;

        //process user input
        string cName = txt_course_name.Text.Trim();
        // courseID is the ID typed now and courseID_original the ID the page loaded. Both are
        // escaped because they are placed inside single quotes, and the original is what another
        // course receives when it already holds the new ID.
        string courseID = MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_user_course_id.Text.Trim());
        string courseID_original = MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_user_course_id_original.Text.Trim());

        // The course name, and below the description and alternate name, are trimmed and then
        // passed through StringCleaner; whatever it returns is quoted into the UPDATE as given.
        cName = GalmeNia.Common_thread_safe.StringCleaner(cName);

        int termType = System.Convert.ToInt32(ddl_term_type.SelectedValue);
        // Comparing the dropdown with this hidden value tells whether the user changed the term
        // type in this postback. Both the grading scheme override and the section term rebuild
        // depend on that difference.
        int orig_termType = System.Convert.ToInt32(hdn_term_type.Value); //hidden variable contains the original
        // Convert.ToInt32 throws FormatException if the list box has no numeric selection, which
        // ends the save before any database call.
        int gradingScheme = System.Convert.ToInt32(lbox_schemes.SelectedValue);

        // The scheme is forced to 29 only on the save that changes the term type to 35; a course
        // that was already on 35 keeps whatever scheme the list box shows.
        if (termType == 35 && termType != orig_termType)
        { gradingScheme = 29;  } //for student based terms define grading scheme type as standards based

        bool honorRoll = cb_honor_roll.Checked;
        int gradingScale = System.Convert.ToInt32(ddl_grade_scale.SelectedValue);
        double weight = System.Convert.ToDouble(txt_weight.Text);
        bool reportCard = cb_report_card.Checked;
        int credVal = System.Convert.ToInt32(ddl_grad_credit_grade.SelectedValue);
        // The stored BlockLength is one less than the dropdown value; for example a selected value
        // of 3 is written as BlockLength 2.
        int blockLength = System.Convert.ToInt32(ddl_block_length.SelectedValue) - 1;
        int startGrade = System.Convert.ToInt32(ddl_cumulative_start_grade.SelectedValue);
        // The required or elective value is escaped because it is written inside quotes as
        // RequiredStatus; startGrade above goes bare into GpaVal.
        string reqOrElec = MySql.Data.MySqlClient.MySqlHelper.EscapeString(ddl_requiredorelective.SelectedValue);
        // upDate is the UpdateDate text the page held when it was loaded. It is the page's side of
        // the concurrency test below and is compared as a plain string.
        string upDate = txt_update_date.Text;

        // The alternate course ID is escaped for quoting; the alternate name is cleaned instead,
        // after trimming, a few steps further down.
        string altCourseID = MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_alt_course_ID.Text);
        string altCourseName = txt_alt_course_name.Text;
        string descr = txt_description.Text;
        descr = descr.Trim();
        descr = GalmeNia.Common_thread_safe.StringCleaner(descr);
        // Both flags are written as bool.ToString() values into IsFlagWhenRepeated and
        // IsTeacherConferenceSchedule for every state.
        bool flagRepeated = cb_Flag_Repeating_Students.Checked;
        bool includeConfSchedule = cb_teacher_conference_schedules.Checked;
        altCourseName = altCourseName.Trim();
        altCourseName = GalmeNia.Common_thread_safe.StringCleaner(altCourseName);

        // fields that are not state specific and would otherwise not be set get defaults 
        string scedCode = "";
        string commonCourseNumber = "0";
        bool creditRecoveryNYCourse = false;
        short embeddedWorkBasedLearn = 0;
        // includeInStateReporting defaults to true, but it is only written to the database by the
        // stateRpting 4 clause, which replaces it with the checkbox value.
        bool includeInStateReporting = true;
        string starAssignCode = "";
        string calendarVal = "";
        string academicYrVal = "";
        string seqNum = "";
        string seqLimit = "";
        string collegeCode = "";
        string collegeCourseCode;
        int postSecondary = 0;
        double collegeCredits;
        short rubricLevels = 0;
        bool gradRequirement = false;
        bool endOfCourse = false;
        int courseLevel = 0;
        int standardAddressed = 0;
        int perkinsTSA = 0;
        int subjectArea = 0;
        int recordType = 0;
        string eeLocationCode = "";
        bool eeStateProgram = false;
        bool eeFederalProgram = false;
        bool eeAbeIndicator = false;
        string selStateCourseCode = "";
        // collegeCourseCode and collegeCredits are declared without a value above and given one
        // here, which satisfies C# definite assignment before the SET clauses read them.
        collegeCourseCode = "";
        collegeCredits = 0;
        // "NA" is the default for Equivalency, WorldLanguage and AlternativeEducationProgram; only
        // the stateRpting 5 block replaces it and only that branch writes these columns.
        string equivalency = "NA";
        string worldLanguage = "NA";
        string alternativeEdProgram = "NA";
        bool academicServiceLearning = false;
        // ralvoBexCourseValue starts as "0", and the stateRpting 5 block keeps that form by
        // turning an empty selection back into "0".
        string ralvoBexCourseValue = "0";
        
        //Pull specific fields from the screen based on the state of the building.
        if (stateRpting == 4)
        {
            // For stateRpting 4 the SCED code and common course number come from free text boxes
            // and are escaped because the UPDATE quotes them; checkbox and dropdown values are
            // converted instead.
            scedCode = MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_sced_code.Text);
            commonCourseNumber = MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_common_course_number.Text);
            creditRecoveryNYCourse = cb_credit_recovery_course.Checked;
            // subjectArea is parsed to int from the dropdown and then written inside quotes as
            // AccredProgramArea; a non-numeric SelectedValue throws FormatException here.
            subjectArea = System.Convert.ToInt32(ddl_accreditation_program_area.SelectedValue);
            embeddedWorkBasedLearn = System.Convert.ToInt16(ddl_embedded_work_based_learning.SelectedValue);
            // The checkbox value overrides the true default, so an unchecked box writes
            // IncludeInStateReporting as False.
            includeInStateReporting = cb_include_in_sr_ia.Checked;
        }
        else if (stateRpting == 1)
        {
            // For stateRpting 1 the state course code comes from this combo box and is written to
            // the ScedCode column; the scedCode variable stays at its default in this branch.
            selStateCourseCode = MySql.Data.MySqlClient.MySqlHelper.EscapeString(rcb_stateCourseCode_MN.SelectedValue);
            // starAssignCode is not part of the course UPDATE; after the batch runs it is written
            // to the StarCodes table by a separate statement.
            starAssignCode = MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_star_assignment_code.Text);
            calendarVal = MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_calendar.Text);
            academicYrVal = MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_academic_year.Text);
            seqNum = MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_sequence_number.Text);
            seqLimit = MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_sequence_limit.Text);
            collegeCode = MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_college_code.Text);
            collegeCourseCode = MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_college_course_code.Text);
            // postSecondary is parsed to int and written unquoted as PostSecondaryInstitution, so
            // the dropdown must hold a numeric value.
            postSecondary = System.Convert.ToInt32(ddl_post_secondary_institutions.SelectedValue);
            if (txt_college_course_credits.Text != "")
            { collegeCredits = System.Convert.ToDouble(txt_college_course_credits.Text); }
            else
            { collegeCredits = 0; }
            // Convert.ToInt16 throws on empty or non-numeric rubric text and on values outside
            // -32768 to 32767, ending the save before the concurrency test.
            rubricLevels = System.Convert.ToInt16(txt_rubric_levels.Text);
            gradRequirement = cb_grad_requirement_indicator.Checked;
            endOfCourse = cb_end_of_course_indicator.Checked;
            // The four codes read next are parsed to int but written inside quotes in the UPDATE,
            // so they must be numeric dropdown values.
            courseLevel = System.Convert.ToInt32(ddl_course_level.SelectedValue);
            standardAddressed = System.Convert.ToInt32(ddl_standard_addressed.SelectedValue);
            perkinsTSA = System.Convert.ToInt32(ddl_perkins_tsa.SelectedValue);
            recordType = System.Convert.ToInt32(ddl_record_type.SelectedValue);
            // The location code is escaped because it is written quoted into
            // EarlyEducationLocation; the three early education flags that follow are written as
            // True or False.
            eeLocationCode = MySql.Data.MySqlClient.MySqlHelper.EscapeString(ddl_ee_location_code.SelectedValue);
            eeStateProgram = cb_ee_state_program.Checked;
            eeFederalProgram = cb_ee_federal_program.Checked;
            eeAbeIndicator = cb_abe_indicator.Checked;
        }
        else if (stateRpting == 6 || stateRpting == 7 || stateRpting == 8 || stateRpting == 99)
        {
            // For stateRpting 6, 7, 8 and 99 only this combo box is read, and its value is the
            // only extra column these buildings write, as ScedCode.
            selStateCourseCode = MySql.Data.MySqlClient.MySqlHelper.EscapeString(rcb_stateCourseCode_NE.SelectedValue);

            if (selStateCourseCode == "0")
            { selStateCourseCode = ""; } //use blank for not set rather than 0
        }
        else if (stateRpting == 5)
        {
            // For stateRpting 5 this text box feeds ScedCode, while ralvoBexCourseValue below goes
            // to a separate RalvoBexCourseCode column.
            selStateCourseCode = MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_cwcs_course_code.Text);
            collegeCredits = System.Convert.ToDouble(txt_college_credits.Text);
            // The three dropdown values replace the "NA" defaults and are escaped because each is
            // quoted in the UPDATE.
            equivalency = MySql.Data.MySqlClient.MySqlHelper.EscapeString(ddl_equivalency.SelectedValue.ToString());
            worldLanguage = MySql.Data.MySqlClient.MySqlHelper.EscapeString(ddl_world_language.SelectedValue.ToString());
            alternativeEdProgram = MySql.Data.MySqlClient.MySqlHelper.EscapeString(ddl_alternative_education_program.SelectedValue.ToString());
            academicServiceLearning = cb_academic_service_learning.Checked;

            // 2018 changes CourseRalvoBexCode Values to string(3) -- RALVOBEX CODES
            if (selSchoolYear < 2018)
            {
                // Which control supplies the code depends on the selected school year: years
                // before the cutoff read the trimmed free text box, later years the combo box
                // selection.
                ralvoBexCourseValue = MySql.Data.MySqlClient.MySqlHelper.EscapeString(txt_wiNoApiStateCourseCode.Text.Trim());
            }
            else
            {
                ralvoBexCourseValue = MySql.Data.MySqlClient.MySqlHelper.EscapeString(rcb_stateCourseCode_WI.SelectedValue);
            }

            // The check runs after either source, so an empty text box and an empty combo box
            // selection both end up as "0".
            if (ralvoBexCourseValue == "")
            { ralvoBexCourseValue = "0";} //use 0 for not set rather than blank
        }

        //check update date of user - if different, induce error signaling the user that another user has updated the data they have been looking at
        DataTable dt_userDate = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT UpdateDate FROM " + courses + " WHERE CourseNum = " + courseNum + ";");
        // Rows[0] needs the course row to exist; with no row DataRowCollection throws
        // IndexOutOfRangeException before anything is written. The database value is turned into
        // text with ToString, so the test below passes only when that text matches the page's copy
        // character for character.
        string updateDate = dt_userDate.Rows[0]["UpdateDate"].ToString();

        // This is an optimistic concurrency test. The course UPDATE below sets UpdateDate = NOW(),
        // so any other open page still holding the earlier stamp fails this test on its next save
        // and lands in the alert branch instead.
        if (upDate == updateDate)
        {
            //need to update the appropriate tables
            //if the courseID is different - need to update ALL records that have the original course ID value

            string xactionQueriesUpdateRelatedTablebyCourseID = "";
            // From the cutoff school year on, this block finds another course that already holds
            // the ID being entered, so that course can take over this course's old ID. Earlier
            // years skip it and leave the swap string empty.
            if (System.Convert.ToInt16(selSchoolYear) >= 2021) //a course that already uses the new course ID gets the original course ID
            {
                // UNION merges this year's courses with next year's transcript courses and drops
                // duplicates, so a CourseNum found in both appears once. CourseNum <> courseNum
                // keeps this course out of the result.
                string qRel = "SELECT c.CourseNum FROM " + courses + " c WHERE c.UserCourseID = '"+ courseID + "' AND c.CourseNum  <> " + courseNum +
                    " UNION SELECT tc.CourseNum FROM " + transcriptCourses + " tc WHERE tc.UserCourseID = '" + courseID + "' AND tc.CourseNum  <> " + courseNum +
                    " AND tc.Year  = " + Convert.ToString(selSchoolYear + 1) + ";";
                // When the ID was not changed, this can still match other courses sharing it;
                // courseID_original then equals courseID, so the swap writes back the same value.
                DataTable dt_rel = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qRel);

                if (dt_rel.Rows.Count > 0)
                {
                    // Only the first matching CourseNum is used; if several other courses hold the
                    // ID, only that one is rewritten.
                    Int32 olc = Convert.ToInt32(dt_rel.Rows[0]["CourseNum"]);

                    // Worked example: this course loaded with ID 'A', the user types 'B', and
                    // course 77 already has 'B'. The statements built here set course 77 to 'A' in
                    // Courses and in next year's transcript courses, so the two courses trade IDs.
                    // The string is only built here and runs last in the batch, after this
                    // course's own updates.
                    xactionQueriesUpdateRelatedTablebyCourseID = "UPDATE " + courses + " SET UserCourseID = '" + courseID_original + "' " +
                            "WHERE CourseNum = " + olc + ";" +
                            "UPDATE " + transcriptCourses + " SET UserCourseID = '" + courseID_original + "' " +
                            "WHERE CourseNum = " + olc + " AND Year = " + Convert.ToString(selSchoolYear + 1) + ";";
                }
            }

            //added 2/24/21 - ensure updating the grad course isn't to a courseID that is in use in the RalvoBexODSDataMart
            string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
            // This guard runs before any write, so a refused ID change leaves the database exactly
            // as it was.
            if (System.Convert.ToInt16(selSchoolYear) >= 2021)
            {
                // Reads the ID this course has stored now, trimmed, from Courses and from next
                // year's transcript courses; only the first row of the union is compared.
                string qCIDchk = "SELECT TRIM(c.UserCourseID) AS UserCourseID, c.CourseNum FROM " + courses + " c WHERE c.CourseNum  = " + courseNum +
                                " UNION SELECT TRIM(tc.UserCourseID) AS UserCourseID, tc.CourseNum FROM " + transcriptCourses + " tc WHERE tc.CourseNum  = " + courseNum +
                                " AND tc.Year = " + Convert.ToString(selSchoolYear + 1) + ";";
                DataTable dt_CIDchk = TelmeLio.DataAccess.RunSqlQuerywithDataTable(qCIDchk);
                // With no stored row in either table the check is skipped and the save goes on.
                if (dt_CIDchk.Rows.Count > 0)
                {
                    //compare the selected value
                    string oldCID = dt_CIDchk.Rows[0]["UserCourseID"].ToString();
                    // The data mart lookup runs only when the ID is really changing, and it tests
                    // the stored old ID, so the change is refused while the data mart still uses
                    // that old ID for this building, state and school year.
                    if (oldCID.Trim() != courseID.Trim())
                    {
                        string sErr = "";
                        // Builds the four-digit school year from the last two digits of the year
                        // and of the next year, each zero-padded. A year ending in 09 gives
                        // "0910", and one ending in 99 gives "9900" because (99 + 1) % 100 is 0.
                        string schoolYear = String.Format("{0:00}{1:00}", selSchoolYear % 100, (selSchoolYear + 1) % 100);
                        // A new connection object is built from the general connection string and
                        // handed to the lookup; the lookup returns its message in sErr.
                        MySql.Data.MySqlClient.MySqlConnection conn_RalvoBexODSDatamart = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

                        bool conflict = ralvobex_zenretix.UserCourseID_inUseInRalvoBexODS(oldCID, bldgNum, state, schoolYear, out sErr, conn_RalvoBexODSDatamart);

                        // On conflict the sErr message is shown in a browser alert, focus returns
                        // to the ID box and the handler returns. The course, the transcript rows
                        // and the code tables are not written, and the page is not reloaded.
                        if (conflict)
                        {
                            System.Web.UI.ScriptManager.RegisterClientScriptBlock(Page, typeof(Page), "SameUserCourseID", "<script language='javascript'>" + "alert('" + sErr + "'); " + "</script>", false);

                            txt_user_course_id.Focus();
                            return;
                        }
                    }
                }
            }

            // Builds the common part of the course UPDATE. Text values go inside single quotes and
            // numbers go in bare. Bools are written with bool.ToString(), giving True or False,
            // which MySQL reads as boolean literals. Nothing runs yet: state clauses are appended
            // next, then the WHERE.
            string xactionQueriesCourses = "UPDATE " + courses + " SET UserCourseID = '" + courseID + "' , CourseName = '" + cName + "' , Weight = " +
                weight.ToString() + " , GradCreditVal = " + credVal.ToString() + " , GpaVal = " + startGrade.ToString() + " , RequiredStatus = '" + reqOrElec +
                "' , IsHonorRoll = " + honorRoll.ToString() + " , IsReportCard = " + reportCard.ToString() + " , BlockLength = " + blockLength.ToString() +
                " , GradingScale = " + gradingScale.ToString() + " , CourseTermType = " + termType.ToString() + " , AltCourseID = '" + altCourseID +
                "' , LongCourseName = '" + altCourseName + "' , CourseComment = '" + descr + "' , GradingSchemeID = " + gradingScheme.ToString() + 
                " , IsFlagWhenRepeated = " + flagRepeated.ToString() + " , IsTeacherConferenceSchedule = " + includeConfSchedule.ToString() + " ";
            //fields that are state specific or not set for all states
            if (stateRpting == 4)
            {
                // Each state clause starts with a comma so it continues the SET list, and each
                // must stay in step with the input block for the same stateRpting, because it
                // writes the variables that block filled.
                xactionQueriesCourses = xactionQueriesCourses + ", ScedCode = '" + scedCode + "' , CommonCourseNumber = '" + commonCourseNumber +
                    "' , CreditRecoveryCourse = " + creditRecoveryNYCourse.ToString() + " , EmbeddedWorkBasedLearning = " + embeddedWorkBasedLearn.ToString() + 
                    " , AccredProgramArea = '" + subjectArea.ToString() + "' , IncludeInStateReporting = " + includeInStateReporting.ToString();
            }
            else if (stateRpting == 1)
            {
                // For stateRpting 1 selStateCourseCode goes into ScedCode. CollegeCreditEarned is
                // written bare, so collegeCredits must be a number, which the empty-to-0 rule
                // above ensures for empty text.
                xactionQueriesCourses = xactionQueriesCourses + ", ScedCode = '" + selStateCourseCode + "' , Calendar = '" + calendarVal +
                    "' , AcademicYear = '" + academicYrVal + "' , SequenceNumber = '" + seqNum + "' , SequenceLimit = '" + seqLimit + "' , CollegeCode = '" + collegeCode +
                    "' , PostSecondaryInstitution = " + postSecondary.ToString() + ", CollegeCourseCode = '" + collegeCourseCode + "' , CollegeCreditEarned = " + collegeCredits.ToString() +
                    " , RubricLevels = " + rubricLevels.ToString() + " , IsGradRequirement = " + gradRequirement.ToString() +
                    " , IsEndOfCourse = " + endOfCourse.ToString() + " , SubjectArea = '" + subjectArea.ToString() + "' , CourseLevel = '" + courseLevel.ToString() +
                    "' , PerkinsTSA = '" + perkinsTSA.ToString() + "' , RecordType = '" + recordType.ToString() + "' , StandardAddressed = '" + standardAddressed.ToString() +
                    "' , EarlyEducationLocation = '" + eeLocationCode + "' , IsEarlyEducationStateProgram = " + eeStateProgram.ToString() +
                    " , IsEarlyEducationFederalProgram = " + eeFederalProgram.ToString() + " , IsEarlyEducationAbeIndicator = " + eeAbeIndicator.ToString() + " ";
            }
            else if (stateRpting == 6 || stateRpting == 7 || stateRpting == 8 || stateRpting == 99)
            {
                // These buildings add only ScedCode, which is '' when the combo box was left on
                // "0".
                xactionQueriesCourses = xactionQueriesCourses + ", ScedCode = '" + selStateCourseCode + "'  ";
            }
            else if (stateRpting == 5)
            {
                // stateRpting 5 writes the text box code to ScedCode and the year-dependent code
                // to RalvoBexCourseCode, plus the credits, the three dropdown values and the
                // service learning flag.
                xactionQueriesCourses = xactionQueriesCourses + ", ScedCode = '" + selStateCourseCode + "' , RalvoBexCourseCode = '" + ralvoBexCourseValue +
                    "' , CollegeCreditEarned = " + collegeCredits.ToString() + " , Equivalency = '" + equivalency + "' , WorldLanguage = '" + worldLanguage +
                    "' , AlternativeEducationProgram = '" + alternativeEdProgram + "' , IsAcademicServiceLearning = " + academicServiceLearning.ToString() + " ";
            }
            // Closes the statement. UpdateDate = NOW() refreshes the concurrency stamp, and the
            // WHERE limits the change to this course. A building whose stateRpting matches no
            // branch writes only the common columns.
            xactionQueriesCourses = xactionQueriesCourses + ", UpdateDate = NOW() WHERE CourseNum = " + courseNum + ";";
            
            // after finished updating add the MN data mart integration to the queue
            if (Lic_Specs.IsSIFEnabledClient())
            {
                PrireTia.Common.Insert_SIF_Course_Event(courseNum, "UPDATE", "SchoolCourseInfo", "A", "Update Course");
            }
            else if (Lic_Specs.IsRalvoBexRealTimeEnabledClient())
            {
                //queue the real time events
                MySql.Data.MySqlClient.MySqlConnection conn_RalvoBexODSDatamart = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
				// Same four-digit school year format as in the ID conflict check above.
				String schoolYear = String.Format("{0:00}{1:00}", selSchoolYear % 100, (selSchoolYear + 1) % 100);  //RalvoBex school year is 4 number concatenated
                // The cast requires Session["currUserObject"] to hold a CurrentUserSettings
                // instance; the user name from it is logged with the course event.
                string currUsername = ((CurrentUserSettings)Session["currUserObject"]).UserName;

                //Queue GRAD Course update for RALVOBEX system
                PrinoTec.RalvoBexEvents.LogRalvoBexCourseEvent_realTime(conn_RalvoBexODSDatamart, "UPDATE", "Course", true, courseNum, bldgNum, currUsername, schoolYear, "Edit Course Data (save): ");
            }

			// Assemble other transaction queries
			string xactionQueriesUpdateRelatedTable = "";
            // From the cutoff year on, next year's transcript course rows for this course also
            // take the new user course ID, so they match Courses after the batch.
            if (System.Convert.ToInt16(selSchoolYear) >= 2021)
            {
                // y is the transcript Year, one past the selected fall year.
                var y = System.Convert.ToInt32(selSchoolYear) + 1;
                xactionQueriesUpdateRelatedTable = "UPDATE " + transcriptCourses + " tc SET tc.UserCourseID = '" + courseID + "' " +
                    "WHERE tc.CourseNum = " + courseNum + " AND tc.Year = "+ y +";";
            }

            //run the queries
            TelmeLio.DataAccess.RunNonQueryTransaction(xactionQueriesCourses + xactionQueriesUpdateRelatedTable + xactionQueriesUpdateRelatedTablebyCourseID);

            // for cwcs - after a course saves it without problems - update the career pathways table
            short stateBuildingNumberShortValue = System.Convert.ToInt16(bldgNum);
            // Career pathway rows are kept in step only for stateRpting 5 and school years before
            // the cutoff; later years skip this sync.
            if (stateRpting == 5 && System.Convert.ToInt16(selSchoolYear) < 2026)
            {
                // This table name carries no year or building suffix, so every query on it filters
                // by YearAsOfFall and BuildingNumber itself.
                string tblCourseCareerPathway = "CourseCareerPathways_WI";
                // This loop and the six early education loops below use the same sync. For each
                // combo box item, look up its row; delete it if the item is unchecked, insert it
                // if the item is checked and no row exists, otherwise leave it. Rows whose code is
                // not an item in the list are never touched.
                foreach (RadComboBoxItem nextCareerPathwayItem in rcb_career_pathway.Items) //check all of the track codes to see what's checked
                {
                    // The item value is escaped because it is quoted as CareerPathwayCode in the
                    // SELECT, DELETE and INSERT.
                    string nextTrackItemCode = MySql.Data.MySqlClient.MySqlHelper.EscapeString(nextCareerPathwayItem.Value);
                    // Each item costs one SELECT plus at most one DELETE or INSERT, each as its
                    // own call. A list of n items makes up to 2n round trips, and these steps do
                    // not share a batch with the course update.
                    DataTable dt_careerPathwaysItem = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tblCourseCareerPathway + " WHERE YearAsOfFall = " + Convert.ToString(selSchoolYear) +
                            " AND BuildingNumber = " + stateBuildingNumberShortValue + " AND CourseNum = " + courseNum + " AND CareerPathwayCode = '" + nextTrackItemCode + "';");

                    // An unchecked item only matters when a row exists; with no row there is
                    // nothing to remove.
                    if (!nextCareerPathwayItem.Checked)
                    {
                        if (dt_careerPathwaysItem.Rows.Count != 0)  //requirement should be removed from tbl CourseCareerPathways_WI
                        {
                            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tblCourseCareerPathway + " WHERE YearAsOfFall = " + Convert.ToString(selSchoolYear) +
                                " AND BuildingNumber = " + stateBuildingNumberShortValue + " AND CourseNum = " + courseNum + " AND CareerPathwayCode = '" + nextTrackItemCode + "';");
                        }
                    }
                    else
                    {
                        // A checked item that already has a row is left as is, so saving twice
                        // does not create duplicate rows.
                        if (dt_careerPathwaysItem.Rows.Count == 0) //requirement is not in tbl CourseCareerPathways_WI and needs to be added
                        {
                            TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tblCourseCareerPathway + " (YearAsOfFall, BuildingNumber, CourseNum, CareerPathwayCode) VALUES " +
                                " (" + Convert.ToString(selSchoolYear) + ", " + stateBuildingNumberShortValue + ", " + courseNum + ", '" + nextTrackItemCode + "');");
                        }
                    }
                }

            }
            else if (stateRpting == 1) //MN - add the values to the database
            {
                // For stateRpting 1 the early education selections are kept in six per-course
                // tables. Each is keyed by YearAsOfFall, BuildingNumber, CourseNum and one code
                // column, and the names carry no year or building suffix.
                string tblCourseEarlyEducationCurriculum = "CourseEarlyEducationCurriculum_MN";
                string tblCourseEarlyEducationAssessement = "CourseEarlyEducationAssessment_MN";
                string tblCourseEarlyEducationPrograms = "CourseEarlyEducationPrograms_MN";
                string tblCourseEarlyEducationStandards = "CourseEarlyEducationStandards_MN";
                string tblCourseEarlyEducationInstructionalApproach = "CourseEarlyEducationInstructionalApproach_MN";
                string tblCourseEarlyEducationSiteBasedInitiatives = "CourseEarlyEducationSiteBasedInitiatives_MN";

                // star assignment code is only in the StarCodes.toStarCode table - all other MN early education elements are
                // stored in their own custom tables
                string tblStarCodes = SqlTableDefinitions.GetYearAndBuildingNumTablename("StarCodes");
                // Writes the star assignment code into StarCodes. If no StarCodes row exists for
                // this course, the UPDATE changes nothing and no row is created here.
                TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tblStarCodes + " SET AssignCode = '" + starAssignCode + "' , UpdateDate = NOW() WHERE CourseNum = " + courseNum + ";");


                // Curriculum codes follow the same sync; on insert the row also gets an
                // ImplementationCode.
                foreach (RadComboBoxItem nextCurriculumItem in rcb_early_education_curriculum.Items) //check all of the curriculum codes to see what's checked
                {
                    string nextCurriculumItemCode = MySql.Data.MySqlClient.MySqlHelper.EscapeString(nextCurriculumItem.Value);
                    // Lookup by the four key columns; any row found counts as present.
                    DataTable dt_early_education_curr_item = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tblCourseEarlyEducationCurriculum + " WHERE YearAsOfFall = " + Convert.ToString(selSchoolYear) +
                        " AND BuildingNumber = " + stateBuildingNumberShortValue + " AND CourseNum = " + courseNum + " AND CurriculumCode = '" + nextCurriculumItemCode + "';");

                    if (!nextCurriculumItem.Checked)
                    {
                        if (dt_early_education_curr_item.Rows.Count != 0)  //requirement should be removed from tbl CourseEarlyEducationCurriculum_MN
                            {
                            // Deletes by the same four key columns the lookup used, so all
                            // matching rows are removed.
                            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tblCourseEarlyEducationCurriculum + " WHERE YearAsOfFall = " + Convert.ToString(selSchoolYear) +
                                " AND BuildingNumber = " + stateBuildingNumberShortValue + " AND CourseNum = " + courseNum + " AND CurriculumCode = '" + nextCurriculumItemCode + "';");
                        }
                    }
                    else
                    {
                        // no imaplementation requirement in the app currently so default is x
                        if (dt_early_education_curr_item.Rows.Count == 0) //requirement is not in tbl CourseEarlyEducationCurriculum_MN
                        {
                            // implementationCode starts empty and is replaced right away, so every
                            // inserted row gets "X". The same steps repeat in the assessment,
                            // instructional approach and site-based loops.
                            string implementationCode = "";
                            if (implementationCode == "")
                            {
                                implementationCode = "X";
                            }
                            TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tblCourseEarlyEducationCurriculum + " (YearAsOfFall, BuildingNumber, CourseNum, CurriculumCode, ImplementationCode) VALUES " +
                                " (" + Convert.ToString(selSchoolYear) + ", " + stateBuildingNumberShortValue + ", " + courseNum + ", '" + nextCurriculumItemCode + "', '" + implementationCode + "');");
                        }
                    }
                }

                // Assessment codes use the same sync, also with ImplementationCode on insert.
                foreach (RadComboBoxItem nextAssessmentItem in rcb_early_education_assessment.Items) //check all of the assessment codes to see what's checked
                {
                    // Escaped because the code is quoted as AssessmentCode in each statement.
                    string nextAssessmentItemCode = MySql.Data.MySqlClient.MySqlHelper.EscapeString(nextAssessmentItem.Value);
                    DataTable dt_early_education_assess_item = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tblCourseEarlyEducationAssessement + " WHERE YearAsOfFall = " + Convert.ToString(selSchoolYear) +
                        " AND BuildingNumber = " + stateBuildingNumberShortValue + " AND CourseNum = " + courseNum + " AND AssessmentCode = '" + nextAssessmentItemCode + "';");

                    if (!nextAssessmentItem.Checked)
                    {
                        if (dt_early_education_assess_item.Rows.Count != 0)  //requirement should be removed from tbl CourseEarlyEducationAssessment_MN
                        {
                            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tblCourseEarlyEducationAssessement + " WHERE YearAsOfFall = " + Convert.ToString(selSchoolYear) +
                                " AND BuildingNumber = " + stateBuildingNumberShortValue + " AND CourseNum = " + courseNum + " AND AssessmentCode = '" + nextAssessmentItemCode + "';");
                        }
                    }
                    else
                    {
                        // no imaplementation requirement in the app currently so default is x
                        if (dt_early_education_assess_item.Rows.Count == 0) //requirement is not in tbl CourseEarlyEducationAssessment_MN
                        {
                            string implementationCode = "";
                            if (implementationCode == "")
                            {
                                implementationCode = "X";
                            }
                            TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tblCourseEarlyEducationAssessement + " (YearAsOfFall, BuildingNumber, CourseNum, AssessmentCode, ImplementationCode) VALUES " +
                                " (" + Convert.ToString(selSchoolYear) + ", " + stateBuildingNumberShortValue + ", " + courseNum + ", '" + nextAssessmentItemCode + "', '" + implementationCode + "');");
                        }
                    }
                }
                // Program codes use the same sync, but the INSERT has no ImplementationCode
                // column.
                foreach (RadComboBoxItem nextEducationProgramItem in rcb_early_education_programs.Items) //check all of the program codes to see what's checked
                {
                    string nextEducationalProgramItemCode = MySql.Data.MySqlClient.MySqlHelper.EscapeString(nextEducationProgramItem.Value);
                    DataTable dt_early_education_program_item = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tblCourseEarlyEducationPrograms + " WHERE YearAsOfFall = " + Convert.ToString(selSchoolYear) +
                        " AND BuildingNumber = " + stateBuildingNumberShortValue + " AND CourseNum = " + courseNum + " AND ProgramCode = '" + nextEducationalProgramItemCode + "';");

                    if (!nextEducationProgramItem.Checked)
                    {
                        if (dt_early_education_program_item.Rows.Count != 0)  //requirement should be removed from tbl CourseEarlyEducationPrograms_MN
                        {
                            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tblCourseEarlyEducationPrograms + " WHERE YearAsOfFall = " + Convert.ToString(selSchoolYear) +
                                " AND BuildingNumber = " + stateBuildingNumberShortValue + " AND CourseNum = " + courseNum + " AND ProgramCode = '" + nextEducationalProgramItemCode + "';");
                        }
                    }
                    else
                    {
                        if (dt_early_education_program_item.Rows.Count == 0) //requirement is not in tbl CourseEarlyEducationPrograms_MN
                        {
                            // The insert lists only the four key columns.
                            TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tblCourseEarlyEducationPrograms + " (YearAsOfFall, BuildingNumber, CourseNum, ProgramCode) VALUES " +
                                " (" + Convert.ToString(selSchoolYear) + ", " + stateBuildingNumberShortValue + ", " + courseNum + ", '" + nextEducationalProgramItemCode + "');");
                        }
                    }
                }
                // Standard codes use the same sync, and like programs the INSERT has no
                // ImplementationCode column.
                foreach (RadComboBoxItem nextStandardItem in rcb_early_education_standards.Items) //check all of the standard codes to see what's checked
                {
                    string nextStandardsItemCode = MySql.Data.MySqlClient.MySqlHelper.EscapeString(nextStandardItem.Value);
                    DataTable dt_early_education_standard_item = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tblCourseEarlyEducationStandards + " WHERE YearAsOfFall = " + Convert.ToString(selSchoolYear) +
                        " AND BuildingNumber = " + stateBuildingNumberShortValue + " AND CourseNum = " + courseNum + " AND StandardCode = '" + nextStandardsItemCode + "';");

                    if (!nextStandardItem.Checked)
                    {
                        if (dt_early_education_standard_item.Rows.Count != 0)  //requirement should be removed from tbl CourseEarlyEducationStandards_MN
                        {
                            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tblCourseEarlyEducationStandards + " WHERE YearAsOfFall = " + Convert.ToString(selSchoolYear) +
                                " AND BuildingNumber = " + stateBuildingNumberShortValue + " AND CourseNum = " + courseNum + " AND StandardCode = '" + nextStandardsItemCode + "';");
                        }
                    }
                    else
                    {
                        if (dt_early_education_standard_item.Rows.Count == 0) 
                        {
                            TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tblCourseEarlyEducationStandards + " (YearAsOfFall, BuildingNumber, CourseNum, StandardCode) VALUES " +
                                " (" + Convert.ToString(selSchoolYear) + ", " + stateBuildingNumberShortValue + ", " + courseNum + ", '" + nextStandardsItemCode + "');");
                        }
                    }
                }
                // Instructional approach codes use the same sync with ImplementationCode on
                // insert.
                foreach (RadComboBoxItem nextInstructionalApproachItem in rcb_early_education_instructional_approach.Items) //check all of the approach codes to see what's checked
                {
                    string nextInstructionalApproachItemCode = MySql.Data.MySqlClient.MySqlHelper.EscapeString(nextInstructionalApproachItem.Value);

                    DataTable dt_early_education_instruction_item = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tblCourseEarlyEducationInstructionalApproach + " WHERE YearAsOfFall = " + Convert.ToString(selSchoolYear) +
                        " AND BuildingNumber = " + stateBuildingNumberShortValue + " AND CourseNum = " + courseNum + " AND InstructionalApproachCode = '" + nextInstructionalApproachItemCode + "';");

                    if (!nextInstructionalApproachItem.Checked)
                    {
                        if (dt_early_education_instruction_item.Rows.Count != 0)  //requirement should be removed from tbl CourseEarlyEducationInstructionalApproach_MN
                        {
                            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tblCourseEarlyEducationInstructionalApproach + " WHERE YearAsOfFall = " + Convert.ToString(selSchoolYear) +
                                " AND BuildingNumber = " + stateBuildingNumberShortValue + " AND CourseNum = " + courseNum + " AND InstructionalApproachCode = '" + nextInstructionalApproachItemCode + "';");
                        }
                    }
                    else
                    {
                        // no imaplementation requirement in the app currently so default is x
                        if (dt_early_education_instruction_item.Rows.Count == 0) //requirement is not in tbl CourseEarlyEducationInstructionalApproach_MN
                        {
                            string implementationCode = "";
                            if (implementationCode == "")
                            {
                                implementationCode = "X";
                            }

                            TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tblCourseEarlyEducationInstructionalApproach + " (YearAsOfFall, BuildingNumber, CourseNum, InstructionalApproachCode, ImplementationCode) VALUES " +
                                " (" + Convert.ToString(selSchoolYear) + ", " + stateBuildingNumberShortValue + ", " + courseNum + ", '" + nextInstructionalApproachItemCode + "', '" + implementationCode + "');");
                        }
                    }
                }
                // Site-based initiative codes are the last of the six tables; they use the same
                // sync with ImplementationCode on insert.
                foreach (RadComboBoxItem nextSiteBasedItem in rcb_early_education_site_based_initiatives.Items) //check all of the approach codes to see what's checked
                {
                    string nextSiteBasedItemCode = MySql.Data.MySqlClient.MySqlHelper.EscapeString(nextSiteBasedItem.Value);

                    DataTable dt_early_education_initiative_item = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tblCourseEarlyEducationSiteBasedInitiatives + " WHERE YearAsOfFall = " + Convert.ToString(selSchoolYear) +
                        " AND BuildingNumber = " + stateBuildingNumberShortValue + " AND CourseNum = " + courseNum + " AND SiteBasedInitiativesCode = '" + nextSiteBasedItemCode + "';");

                    if (!nextSiteBasedItem.Checked)
                    {
                        if (dt_early_education_initiative_item.Rows.Count != 0)  //requirement should be removed from tbl CourseEarlyEducationSiteBasedInitiatives_MN
                        {
                            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tblCourseEarlyEducationSiteBasedInitiatives + " WHERE YearAsOfFall = " + Convert.ToString(selSchoolYear) +
                                " AND BuildingNumber = " + stateBuildingNumberShortValue + " AND CourseNum = " + courseNum + " AND SiteBasedInitiativesCode = '" + nextSiteBasedItemCode + "';");
                        }
                    }
                    else
                    {
                        // no implementation requirement in the app currently so default is x
                        if (dt_early_education_initiative_item.Rows.Count == 0) //requirement is not in tbl CourseEarlyEducationSiteBasedInitiatives_MN
                        {
                            string implementationCode = "";
                            if (implementationCode == "")
                            {
                                implementationCode = "X";
                            }
                            TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tblCourseEarlyEducationSiteBasedInitiatives + " (YearAsOfFall, BuildingNumber, CourseNum, SiteBasedInitiativesCode, ImplementationCode) VALUES " +
                                " (" + Convert.ToString(selSchoolYear) + ", " + stateBuildingNumberShortValue + ", " + courseNum + ", '" + nextSiteBasedItemCode + "', '" + implementationCode + "');");
                        }
                    }
                }
            }

            // Reloads the controls from the saved data before the term rebuild, so the form shows
            // what was written.
            LoadCourseInfo();
            // called a second time to skip the logic that occurs in this function for
            // the instance of the page after the page has been through
            // LoadCourseInfo and the early education values have not changed nor is
            // the SelectedValue for course_level equal to 14 (early education)
            ph_ralsavio_course_early_education.Visible = (ddl_course_level.SelectedValue == "14"); //if it had already been EE dont turn off skipping section above
            // Refills the grading scheme list for the term type that was just reloaded.
            LoadGradingSchemesByTermType();

            //if the old termType has changed - then the difference in the termTypes involves the secondary schedule
            //the term codes of the sections are moved to the new term type and the courseSectionsTerms entries are rebuilt
            DataTable dt_sections = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum, SectionID, TermCode FROM " + courseSections + " WHERE CourseNum = " + courseNum + ";");

            // Three separate strings are built so they can run in a fixed order: section TermCode
            // updates, then deletion of each section's CourseSectionsTerms rows, then the new term
            // rows.
            string xactionQueriesCourseSectionsTerms_Alter = "";
            string xactionQueriesCourseSectionsTerms_Delete = "";
            string xactionQueriesCourseSectionsTerms_Insert = "";
            // The rebuild happens only when the term type changed in this save and the course has
            // at least one section; otherwise no section data is touched.
            if (termType != orig_termType)
            {
                if (dt_sections.Rows.Count > 0) //ONLY if there are any course sections defined if old termType != new termType alter TermCodes
                {
                    // newTermCode starts at 0 and is not reset for each section. A section whose
                    // old TermCode matches no case below therefore gets no new term rows and is
                    // updated with the previous section's value, or 0 for the first section, while
                    // its old rows are still deleted.
                    int newTermCode = 0;
                    // alter_secondary decides whether sections are rewritten at all. The four
                    // pairs below turn it off, and then the three strings stay empty.
                    bool alter_secondary = true;

                    //switching between Semester and Quarter/Semester keeps the term codes
                    if (orig_termType == 1 && termType == 2)
                    {
                        // Term types 1 and 2 share one mapping in the switch below, so moving
                        // between them in either direction keeps the existing term codes.
                        alter_secondary = false;
                    }
                    if (orig_termType == 2 && termType == 1)
                    {
                        alter_secondary = false;
                    }
                    //switching between the two Quarter/Semester/Full Year term types keeps the term codes
                    if (orig_termType == 17 && termType == 8)
                    {
                        // Term types 8 and 17 also share one mapping below, so switching between
                        // them keeps the codes too.
                        alter_secondary = false;
                    }
                    if (orig_termType == 8 && termType == 17)
                    {
                        alter_secondary = false;
                    }
                    
                    //otherwise for every section replace its courseSectionsTerms entries
                    //and alter its term code to the newTermCode
                    if (alter_secondary)
                    {
                        // For each section: queue a DELETE of all its term rows, pick the new
                        // TermCode from the target term type and the old TermCode, queue the
                        // matching term rows, and queue an UPDATE of its TermCode.
                        for (int i = 0; i < dt_sections.Rows.Count; i++)
                        {
                            // The row values are parsed with Convert.ToInt32 and then written back
                            // as text into the SQL strings.
                            int secondary_courseNum = Convert.ToInt32(dt_sections.Rows[i]["CourseNum"]);
                            int secondary_sectionID = Convert.ToInt32(dt_sections.Rows[i]["SectionID"]);
                            int secondary_TermCode = Convert.ToInt32(dt_sections.Rows[i]["TermCode"]);

                            // The delete removes every term row of the section, whatever term type
                            // it belonged to, so the inserts below make up the section's complete
                            // new set.
                            xactionQueriesCourseSectionsTerms_Delete = xactionQueriesCourseSectionsTerms_Delete + "DELETE FROM " + courseSectionsTerms +
                                    " WHERE CourseNum = " + secondary_courseNum.ToString() + " AND SectionID = " + secondary_sectionID.ToString() + ";";
                            // Each case writes one row per term of the target type, with flag 1 on
                            // the term the section now sits in and 0 on the rest; in every case
                            // the flagged term equals newTermCode.
                            switch (termType)
                            {
                                case 1: // "Semester":
                                case 2: // "Quarter/Semester":
                                    // Example: target 1 with old TermCode 12 gives newTermCode 2
                                    // and the rows (term 2, flag 1) and (term 3, flag 0).
                                    switch (secondary_TermCode)
                                    {
                                        case 4:
                                        case 5:
                                        case 8:
                                        case 11:
                                        case 12:
                                        case 13:
                                            newTermCode = 2;
                                            // VALUES is positional, so CourseSectionsTerms must
                                            // have its columns in the order CourseNum, SectionID,
                                            // term code, flag for these inserts to fill the right
                                            // fields.
                                            xactionQueriesCourseSectionsTerms_Insert = xactionQueriesCourseSectionsTerms_Insert + "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                    secondary_courseNum.ToString() + ", " +
                                                    secondary_sectionID.ToString() + ", " +
                                                    Convert.ToString(2) + ", " +
                                                    Convert.ToString(1) + "); " + //On S1 scheduled below
                                                    "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                    secondary_courseNum.ToString() + ", " +
                                                    secondary_sectionID.ToString() + ", " +
                                                    Convert.ToString(3) + ", " +
                                                    Convert.ToString(0) + "); "; //Not on S2 scheduled below
                                            break;
                                        case 6:
                                        case 7:
                                        case 9:
                                        case 10:
                                        case 14:
                                        case 15:
                                        case 16:
                                            newTermCode = 3;
                                            // The mirror of the case above: term 3 is flagged, so
                                            // the section moves to the second half.
                                            xactionQueriesCourseSectionsTerms_Insert = xactionQueriesCourseSectionsTerms_Insert + "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                    secondary_courseNum.ToString() + ", " +
                                                    secondary_sectionID.ToString() + ", " +
                                                    Convert.ToString(2) + ", " +
                                                    Convert.ToString(0) + "); " + //NOT on S1 scheduled below
                                                    "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                    secondary_courseNum.ToString() + ", " +
                                                    secondary_sectionID.ToString() + ", " +
                                                    Convert.ToString(3) + ", " +
                                                    Convert.ToString(1) + "); "; //On S2 scheduled below

                                            break;
                                    }
                                    break;
                                case 4: //"Quarter/Trimester":
                                    // Example: target 4 with old TermCode 13 gives newTermCode 5
                                    // and four rows, terms 4 to 7, with only term 5 flagged 1.
                                    switch (secondary_TermCode)
                                    {
                                        case 2:
                                        case 8:
                                        case 11:
                                        case 12:
                                            newTermCode = 4;
                                            xactionQueriesCourseSectionsTerms_Insert = xactionQueriesCourseSectionsTerms_Insert + "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(4) + ", " +
                                                Convert.ToString(1) + "); " + //On Q1 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(5) + ", " +
                                                Convert.ToString(0) + "); " + //Not on Q2 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(6) + ", " +
                                                Convert.ToString(0) + "); " + //Not on Q3 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(7) + ", " +
                                                Convert.ToString(0) + "); "; //Not on Q4 scheduled below
                                            break;
                                        case 9:
                                        case 13:
                                            newTermCode = 5;
                                            xactionQueriesCourseSectionsTerms_Insert = xactionQueriesCourseSectionsTerms_Insert + "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(4) + ", " +
                                                Convert.ToString(0) + "); " + //NOT on Q1 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(5) + ", " +
                                                Convert.ToString(1) + "); " + //ON Q2 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(6) + ", " +
                                                Convert.ToString(0) + "); " + //NOT on Q3 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(7) + ", " +
                                                Convert.ToString(0) + "); "; //Not on Q4 scheduled below
                                            break;
                                        case 3:
                                        case 14:
                                            // Old codes 3 and 14 land on term 6, the third of the
                                            // four rows.
                                            newTermCode = 6;
                                            xactionQueriesCourseSectionsTerms_Insert = xactionQueriesCourseSectionsTerms_Insert + "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(4) + ", " +
                                                Convert.ToString(0) + "); " + //NOT on Q1 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(5) + ", " +
                                                Convert.ToString(0) + "); " + //Not on Q2 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(6) + ", " +
                                                Convert.ToString(1) + "); " + //ON Q3 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(7) + ", " +
                                                Convert.ToString(0) + "); "; //Not on Q4 scheduled below
                                            break;
                                        case 10:
                                        case 15:
                                        case 16:
                                            // Old codes 10, 15 and 16 land on term 7, the last of
                                            // the four rows.
                                            newTermCode = 7;
                                            xactionQueriesCourseSectionsTerms_Insert = xactionQueriesCourseSectionsTerms_Insert + "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(4) + ", " +
                                                Convert.ToString(0) + "); " + //NOT on Q1 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(5) + ", " +
                                                Convert.ToString(0) + "); " + //Not on Q2 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(6) + ", " +
                                                Convert.ToString(0) + "); " + //NOT on Q3 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(7) + ", " +
                                                Convert.ToString(1) + "); "; //ON Q4 scheduled below
                                            break;
                                    }
                                    break;
                                case 8: // "Quarter/Semester/Full Year":
                                case 17: // "Three Quarter/Semester/Full Year - Applications":
                                    // Example: target 8 or 17 with old TermCode 6 gives
                                    // newTermCode 9 and rows for terms 8, 9 and 10, flagged 0, 1,
                                    // 0.
                                    switch (secondary_TermCode)
                                    {
                                        case 2:
                                        case 4:
                                        case 5:
                                        case 11:
                                        case 12:
                                            newTermCode = 8;
                                            xactionQueriesCourseSectionsTerms_Insert = xactionQueriesCourseSectionsTerms_Insert + "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(8) + ", " +
                                                Convert.ToString(1) + "); " + //On QF1 scheduled below 
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(9) + ", " +
                                                Convert.ToString(0) + "); " + //Not on QF2 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(10) + ", " +
                                                 Convert.ToString(0) + "); "; //Not on Full Year scheduled below

                                            break;
                                        case 3:
                                        case 6:
                                        case 13:
                                        case 14:
                                            newTermCode = 9;
                                                xactionQueriesCourseSectionsTerms_Insert = xactionQueriesCourseSectionsTerms_Insert + "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(8) + ", " +
                                                Convert.ToString(0) + "); " + //NOT on QF1 scheduled below 
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(9) + ", " +
                                                Convert.ToString(1) + "); " + //ON QF2 scheduled below 
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(10) + ", " +
                                                Convert.ToString(0) + "); "; //Not on Full Year scheduled below

                                            break;
                                        case 7:
                                        case 15:
                                        case 16:
                                            // Old codes 7, 15 and 16 move the section onto term
                                            // 10, the third row of this term type.
                                            newTermCode = 10;
                                            xactionQueriesCourseSectionsTerms_Insert = xactionQueriesCourseSectionsTerms_Insert + "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(8) + ", " +
                                                Convert.ToString(0) + "); " + //NOT on QF1 scheduled below 
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(9) + ", " +
                                                Convert.ToString(0) + "); " + //Not on QF2 scheduled below 
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(10) + ", " +
                                                Convert.ToString(1) + "); "; //On Full Year scheduled below
                                            break;
                                    }
                                    break;
                                case 11: //"Four Quarters":
                                    // Target 11 writes six rows, terms 11 to 16. No case flags
                                    // term 16, so no section is moved onto it here.
                                    switch (secondary_TermCode)
                                    {
                                        case 2:
                                        case 4:
                                        case 8:
                                            newTermCode = 11;
                                            // Example: target 11 with old TermCode 4 gives
                                            // newTermCode 11 and six rows with only term 11
                                            // flagged.
                                            xactionQueriesCourseSectionsTerms_Insert = xactionQueriesCourseSectionsTerms_Insert + "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(11) + ", " +
                                                Convert.ToString(1) + "); " + //On Q1 scheduled below
                                                 "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(12) + ", " +
                                                Convert.ToString(0) + "); " + //Not on Q2 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(13) + ", " +
                                                Convert.ToString(0) + "); "+ //Not on Q3 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(14) + ", " +
                                                Convert.ToString(0) + "); " + //Not on Q4 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(15) + ", " +
                                                Convert.ToString(0) + "); " + //Not on F1 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(16) + ", " +
                                                Convert.ToString(0) + "); "; //Not on F2 scheduled below
                                            break;
                                        case 5: 
                                            newTermCode = 12;
                                            xactionQueriesCourseSectionsTerms_Insert = xactionQueriesCourseSectionsTerms_Insert + "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(11) + ", " +
                                                Convert.ToString(0) + "); " + //Not on Q1 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(12) + ", " +
                                                Convert.ToString(1) + "); " + //ON Q2 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(13) + ", " +
                                                Convert.ToString(0) + "); " + //Not on Q3 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(14) + ", " +
                                                Convert.ToString(0) + "); " + //Not on Q4 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(15) + ", " +
                                                Convert.ToString(0) + "); " + //Not on F1 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(16) + ", " +
                                                Convert.ToString(0) + "); "; //Not on F2 scheduled below
                                            break;
                                        case 9: 
                                            // Old code 9 is the only code mapped onto term 13.
                                            newTermCode = 13;
                                            xactionQueriesCourseSectionsTerms_Insert = xactionQueriesCourseSectionsTerms_Insert + "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(11) + ", " +
                                                Convert.ToString(0) + "); " + //Not on Q1 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(12) + ", " +
                                                Convert.ToString(0) + "); " + //Not on Q2 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(13) + ", " +
                                                Convert.ToString(1) + "); " + //ON Q3 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(14) + ", " +
                                                Convert.ToString(0) + "); " + //Not on Q4 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(15) + ", " +
                                                Convert.ToString(0) + "); " + //Not on F1 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(16) + ", " +
                                                Convert.ToString(0) + "); "; //Not on F2 scheduled below
                                            break;
                                        case 3:
                                        case 6:
                                            // Old codes 3 and 6 both land on term 14.
                                            newTermCode = 14;
                                            xactionQueriesCourseSectionsTerms_Insert = xactionQueriesCourseSectionsTerms_Insert + "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(11) + ", " +
                                                Convert.ToString(0) + "); " + //Not on Q1 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(12) + ", " +
                                                Convert.ToString(0) + "); " + //Not on Q2 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(13) + ", " +
                                                Convert.ToString(0) + "); " + //Not on Q3 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(14) + ", " +
                                                Convert.ToString(1) + "); " + //ON Q4 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(15) + ", " +
                                                Convert.ToString(0) + "); " + //Not on F1 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(16) + ", " +
                                                Convert.ToString(0) + "); "; //Not on F2 scheduled below
                                            break;
                                        case 7:
                                        case 10:
                                            // Old codes 7 and 10 both land on term 15, the fifth
                                            // row.
                                            newTermCode = 15;
                                            xactionQueriesCourseSectionsTerms_Insert = xactionQueriesCourseSectionsTerms_Insert + "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(11) + ", " +
                                                Convert.ToString(0) + "); " + //Not on Q1 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(12) + ", " +
                                                Convert.ToString(0) + "); " + //Not on Q2 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(13) + ", " +
                                                Convert.ToString(0) + "); " + //Not on Q3 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(14) + ", " +
                                                Convert.ToString(0) + "); " + //Not on Q4 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(15) + ", " +
                                                Convert.ToString(1) + "); " + //ON F1 scheduled below
                                                "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                                secondary_courseNum.ToString() + ", " +
                                                secondary_sectionID.ToString() + ", " +
                                                Convert.ToString(16) + ", " +
                                                Convert.ToString(0) + "); "; //Not on F2 scheduled below
                                            break;
                                    }
                                    break;
                                // Moving to term type 35 ignores the old TermCode: every section
                                // becomes 35, with a single row for term 35 flagged 1.
                                case 35:  //No one changes to student based terms - from one of the other terms
                                    newTermCode = 35;
                                    xactionQueriesCourseSectionsTerms_Insert = xactionQueriesCourseSectionsTerms_Insert + "INSERT INTO " + courseSectionsTerms + " VALUES (" +
                                         secondary_courseNum.ToString() + ", " +
                                         secondary_sectionID.ToString() + ", " +
                                         Convert.ToString(35) + ", " +
                                         Convert.ToString(1) + "); ";
                                    break;
                            }

                            // The WHERE also requires the old TermCode, so a section whose code
                            // changed after it was read is not updated.
                            xactionQueriesCourseSectionsTerms_Alter = xactionQueriesCourseSectionsTerms_Alter + "UPDATE " + courseSections + " SET TermCode = " + newTermCode.ToString() +
                                    " WHERE CourseNum = " + secondary_courseNum.ToString() + " AND SectionID = " + secondary_sectionID.ToString() +
                                    " AND TermCode = " + secondary_TermCode.ToString() + ";";
                        }
                    }

                    // Runs the three strings in one call, in this order: TermCode updates, then
                    // deletes, then inserts. When alter_secondary is off, the call receives an
                    // empty string.
                    TelmeLio.DataAccess.RunNonQueryTransaction(xactionQueriesCourseSectionsTerms_Alter + xactionQueriesCourseSectionsTerms_Delete + xactionQueriesCourseSectionsTerms_Insert);

                    // Reloads the sections so the page shows the new term codes.
                    LoadCourseSections();
                }
            }
        }
        else
        {
            // The stale-data branch writes nothing. It shows the alert and reloads the course from
            // the database, so the form then shows the values the other user saved.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(Page, typeof(Page), "concurrencyScript", "<script language='javascript'>" + "alert('The data has already been updated by another user.'); " + "</script>", false);
            LoadCourseInfo();
            // called a second time to skip the logic that occurs in this function for
            // the instance of the page after the page has been through
            // LoadCourseInfo and the early education values have not changed nor is
            // the SelectedValue for course_level equal to 14 (early education)
            ph_ralsavio_course_early_education.Visible = (ddl_course_level.SelectedValue == "14"); //if it had already been EE dont turn off skipping section above
            // Refills the grading schemes for the reloaded term type, the same as on the success
            // path.
            LoadGradingSchemesByTermType();
        }
    }
}
