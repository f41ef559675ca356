/*
 * Copies one earlier school year of transcript data for one grade level from another building into
 * the logged-in building's transcript tables: courses, grades, student transcript rows and
 * attendance. On first load the year, building and grade dropdowns are filled in cascade, and each
 * selection handler rebuilds the lists below it and rechecks whether the import button may be
 * used. The import click first puts per-building table names into instance fields, then copies the
 * source rows into timestamped working tables and checks that the live tables exist. It then backs
 * up the destination, merges duplicate grades and courses in both buildings, and renumbers source
 * grades and courses in the working tables so they match or fill destination slots. Last, it
 * merges student and attendance rows with one UPDATE and one INSERT each. Entries added to
 * lbox_error_list by earlier steps stop the student and attendance merges.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using MySql.Data.MySqlClient;
using ZENRETIX;

public partial class import_transcripts_2nd_building : System.Web.UI.Page
{
    /// <summary>
    /// Working grade rows renumbered to a destination number are parked at that number plus this
    /// offset, so they cannot collide with source numbers not yet processed; FinalizeGradeNumbers
    /// subtracts it again. For example, destination number 7 is first written as 1007 into the
    /// working grade and student tables and becomes 7 once all grades are handled.
    /// </summary>
    private int GRADE_OFFSET = 1000;	// keep it so we can output "WHERE GradeNumber < 1000"
    /// <summary>
    /// Same parking scheme for course numbers: a source course matched to destination course 42 is
    /// written as 10042 in the working course and student tables until FinalizeCourseNumbers
    /// subtracts 10000. The offset is larger than any course number PopulateMissingCourses creates
    /// (at most 2999), so parked and unparked numbers stay apart.
    /// </summary>
    private int COURSE_OFFSET = 10000;	// keep it so we can output "WHERE CourseNum < 10000"
    /// <summary>
    /// Grade slots per year: PopulateMissingGrades fills numbers 1 through 100 inclusive, and
    /// AddGradeNumber tops a year up when it holds fewer than 100 rows. Parked numbers start at
    /// 1001, which is clear of that slot range.
    /// </summary>
    private int GRADES_PER_YEAR = 100;
    /// <summary>
    /// Course slot limit for years before 2022: PopulateMissingCourses fills numbers 1 to 999
    /// except 600, which is 998 slots, and AddCourseNumber tops a year up when it holds fewer than
    /// COURSES_PER_YEAR - 2 rows. Years from 2022 use a fixed 3000 in both methods instead.
    /// </summary>
    private int COURSES_PER_YEAR = 1000;
    /// <summary>
    /// Batch size for the SQL that UnifyTranscriptGrades and UnifyTranscriptCourses accumulate:
    /// pending statements are sent in one RunNonQueryTransaction call whenever the count of queued
    /// changes reaches a multiple of 10, and any remainder is sent after the loop.
    /// </summary>
    private int RECORDS_PER_EXECUTION = 10;

    /// <summary>
    /// Live tables of the building picked in ddl_buildings, named by PopulateTableNames. They are
    /// the copy source for the working tables. MergeDuplicateSourceGrades and
    /// MergeDuplicateSourceCourses also rewrite them in place.
    /// </summary>
    private string tablename_transcript_courses_source_requested = "";
    private string tablename_transcript_grades_source_requested = "";
    private string tablename_transcript_students_source_requested = "";
    private string tablename_transcript_attendance_source_requested = "";

    /// <summary>
    /// Working copies named Transcript_Courses_import_ and so on, followed by the timestamp taken
    /// when PopulateTableNames ran. PopulateTemporaryTables creates and fills them, the unify steps
    /// renumber courses and grades inside them, and DropTemporaryTables removes them at the end of
    /// a completed import.
    /// </summary>
    private string tablename_transcript_courses_source_temporary = "";	// this one will be temporary
    private string tablename_transcript_grades_source_temporary = "";	// this one will be temporary
    private string tablename_transcript_students_source_temporary = "";	// this one will be temporary
    private string tablename_transcript_attendance_source_temporary = "";	// this one will be temporary

    /// <summary>
    /// Live tables of the building the user is logged into. BackupTranscriptTables copies these
    /// before the import. Every destination change lands here: new grade and course slots, student
    /// and attendance updates, and inserts.
    /// </summary>
    private string tablename_transcript_courses_destination_requested = "";
    private string tablename_transcript_grades_destination_requested = "";
    private string tablename_transcript_students_destination_requested = "";
    private string tablename_transcript_attendance_destination_requested = "";

    /// <summary>
    /// On the first request the page shows one of two panels depending on district login, checks
    /// the edit-transcripts privilege, fills the year, building and grade dropdowns in that order
    /// (each depends on the selection of the one before), and sets the button and result labels. On
    /// every request, postbacks included, the code after that block shows the placeholder matching
    /// rbl_import_source: S for the within-district section, W for the other-district section,
    /// neither for any other value.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            // For a district login the in-district panel is shown and the method returns at once.
            // The privilege check, the dropdown building and the placeholder toggling below
            // therefore do not run on that first request; only a non-district login continues.
            if (!Lic_Specs.LoggedIntoDistrict())
			{
				pnl_notindistrict.Visible = true;
				pnl_indistrict.Visible = false;
			}
            else // logged into district
            {
				pnl_notindistrict.Visible = false;
				pnl_indistrict.Visible = true;
				return;
            }

            // Response.Redirect with a single argument ends the current response, so a user
            // without the StudentTranscripts_EditTrans privilege never reaches the dropdown setup.
            if (CurrentUserSettings.GetCurrentUserPriv((short) SecuritySystemCommon_thread_safe.ModuleNamesUsedWithSecuritySystem.StudentTranscripts_EditTrans) == false)
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");

            // The starting year is one more than the session's schoolSpecsYear, and
            // BuildYearListDDL walks back from it. If the session value is missing,
            // Convert.ToInt16 gives 0 and the year passed is 1.
            BuildYearListDDL(Convert.ToInt16(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1));
            // Buildings depend on the chosen year and grades on the chosen building, so each list
            // is built only when the list above it has an entry. Otherwise it stays empty, and
            // ValidateImportButton reports the gap.
            if (ddl_school_years.Items.Count > 0)
            {
                BuildBuildingListDDL(Convert.ToInt16(ddl_school_years.SelectedValue));
                if (ddl_buildings.Items.Count > 0)
                    BuildGradeListDDL(Convert.ToInt16(ddl_buildings.SelectedValue));
            }

            // The destination is always the current building, so it is shown as a fixed label
            // rather than a list.
            lbl_destination_building_text.Text = Lic_Specs.CurrentBuildingSpecs().lic_Name + " (" + Lic_Specs.CurrentBuildingSpecs().lic_Number + ")";

            ValidateImportButton();
            ClearImportResultsStatus();
        }
        // Both placeholders are hidden first, so that after the checks below exactly one is
        // visible, or none for any other value.
        ph_import_within_district.Visible = false;	// default
        ph_import_from_other_district.Visible = false;
        if(rbl_import_source.SelectedValue == "S")
            ph_import_within_district.Visible = true;
		else if(rbl_import_source.SelectedValue == "W")
			ph_import_from_other_district.Visible = true;
    }
    /// <summary>
    /// Offers up to six earlier school years, checking each with DoesSchoolYearDataExist on its
    /// fall year and skipping years without data. Each item shows fall-spring text and carries the
    /// spring year as its value. The rest of the page uses that value both as the building-list
    /// year and as the Year value in transcript queries. Values outside 1..9999 go to
    /// PromptProgrammer and leave the list empty.
    /// </summary>
    private void BuildYearListDDL(short school_year_as_of_spring)
    {
        string yearstring;	//  just a temp variable
        short school_year_as_of_fall;
        short school_year_as_of_spring_plus_one;

        ddl_school_years.Items.Clear();			// in case we are re-building it or something

        // The range check keeps the subtractions below within short range for Convert.ToInt16.
        if ((school_year_as_of_spring > 0) && (school_year_as_of_spring <= 9999))
            {
                for (int i = 1; i <= 6; ++i)
                {
                    // For spring 2024, i = 1 gives fall 2022 and value 2023 (text 2022-2023), and
                    // i = 6 gives fall 2017 and value 2018. The year passed in is therefore never
                    // itself listed.
                    school_year_as_of_fall = Convert.ToInt16(school_year_as_of_spring - 1 - i);
                    school_year_as_of_spring_plus_one = Convert.ToInt16(school_year_as_of_spring - i);
                    if (SqlGenericFunctions.DoesSchoolYearDataExist(school_year_as_of_fall))
                    {
                        yearstring = school_year_as_of_fall.ToString() + "-" + school_year_as_of_spring_plus_one.ToString();
                        ddl_school_years.Items.Add(new ListItem(yearstring, school_year_as_of_spring_plus_one.ToString()));
                    }
                }
            }
        else
        {
            SqlGenericFunctions.PromptProgrammer("Invalid school year " + school_year_as_of_spring.ToString() + " in BuildYearListDDL().");
        }
        if (ddl_school_years.Items.Count > 0)
        {
            ddl_school_years.SelectedValue = school_year_as_of_spring.ToString();
            // The label mirrors the selected value as fall-spring; for example, value 2023 shows
            // 2022-2023.
            lbl_destination_year_text.Text = Convert.ToInt16(Convert.ToInt16(ddl_school_years.SelectedValue) - 1).ToString() + "-" + Convert.ToInt16(ddl_school_years.SelectedValue).ToString();
        }
    }
    /// <summary>
    /// Lists every building licensed for the given year except the one the user is logged into, so
    /// the source of an import is never the destination. Buildings come from Lic_Specs.GetBuildings
    /// keyed by a four-digit year code, and each item carries the building number as its value.
    /// </summary>
    private void BuildBuildingListDDL(short school_year_as_of_spring)
    {
        DataTable Buildings;
        string building_name_and_number;
        short building_number;

        short school_year_as_of_fall;

        short current_building_number = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        ddl_buildings.Items.Clear();			// in case we are re-building it or something

        if ((school_year_as_of_spring > 0) && (school_year_as_of_spring <= 9999))
        {
            school_year_as_of_fall = Convert.ToInt16(school_year_as_of_spring - 1);
            // Joins the two-digit fall and spring years: spring 2023 gives fall 2022 and the code
            // 2223, and spring 2009 gives 0809 because of the 00 format.
            string year_any_2_digit_string = string.Format("{0:00}{1:00}", school_year_as_of_fall % 100, school_year_as_of_spring % 100);
            Buildings = Lic_Specs.GetBuildings(year_any_2_digit_string);
            for (int i = 0; i < Buildings.Rows.Count; i++)
            {
                building_number = Convert.ToInt16(Buildings.Rows[i]["BuildingNumber"]);
                building_name_and_number = Buildings.Rows[i]["BuildingName"].ToString() + " (" + building_number.ToString() + ")";

                // Skipping the logged-in building keeps the source and destination tables of an
                // import apart.
                if(current_building_number != building_number)
                {
                    ddl_buildings.Items.Add(new ListItem(building_name_and_number, building_number.ToString()));
                }
            }
        }
        else
        {
            SqlGenericFunctions.PromptProgrammer("Invalid school year " + school_year_as_of_spring.ToString() + " in BuildBuildingListDDL().");
        }
    }
    /// <summary>
    /// Fills the grade-level list from the distinct GradeLevel values in the chosen building's
    /// Transcript_Students table, highest first. The query has no Year filter, so a level listed
    /// here may have no rows in the selected year; in that case the import copies no student rows.
    /// The level label is then set to the list's selected value, which is empty when the list is
    /// empty.
    /// </summary>
    private void BuildGradeListDDL(short building_number)
    {
        short grade;
        string gradestring;	//  just a temp variable

        string Students_table_name = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", building_number);
        DataTable grades = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT GradeLevel FROM " + Students_table_name + " ORDER BY GradeLevel DESC;");

        ddl_grades.Items.Clear();			// in case we are re-building it or something

        if ((building_number > 0) && (building_number <= 9999))
        {
            for (short i = 0; i < grades.Rows.Count; i++)
            {
                grade = Convert.ToInt16(grades.Rows[i]["GradeLevel"]);
                gradestring = grade.ToString();
                ddl_grades.Items.Add(new ListItem(gradestring, grade.ToString()));
            }
        }
        else
        {
            SqlGenericFunctions.PromptProgrammer("Invalid building number " + building_number.ToString() + " in BuildGradeListDDL().");
        }

        // With items present and nothing chosen yet, a DropDownList reports its first item, so the
        // label shows the highest grade level.
        lbl_destination_grade_text.Text = ddl_grades.SelectedValue;
    }
    /// <summary>
    /// A year change invalidates both lower lists: the building list is rebuilt for the new year,
    /// and the grade list for whichever building ends up selected. The label is updated before the
    /// rebuild because it depends only on the year.
    /// </summary>
    protected void ddl_school_years_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddl_school_years.Items.Count > 0)
        {
            lbl_destination_year_text.Text = Convert.ToInt16(Convert.ToInt16(ddl_school_years.SelectedValue) - 1).ToString() + "-" + Convert.ToInt16(ddl_school_years.SelectedValue).ToString();
            BuildBuildingListDDL(Convert.ToInt16(ddl_school_years.SelectedValue));
            if (ddl_buildings.Items.Count > 0)
                BuildGradeListDDL(Convert.ToInt16(ddl_buildings.SelectedValue));
        }
        ValidateImportButton();
        ClearImportResultsStatus();
    }
    /// <summary>
    /// Only the grade list depends on the building, so it alone is rebuilt; the outer year check
    /// mirrors the nesting in Page_Load.
    /// </summary>
    protected void ddl_buildings_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddl_school_years.Items.Count > 0)
        {
            if (ddl_buildings.Items.Count > 0)
                BuildGradeListDDL(Convert.ToInt16(ddl_buildings.SelectedValue));
        }
        ValidateImportButton();
        ClearImportResultsStatus();
    }
    /// <summary>
    /// Changing the grade only updates the label and resets validation and results, because no list
    /// depends on the grade.
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        lbl_destination_grade_text.Text = ddl_grades.SelectedValue;
        ValidateImportButton();
        ClearImportResultsStatus();
    }

    // makes it so either the okay button is active, or there is nothing to import so why try.
    protected void ValidateImportButton()
    {
        // The button starts disabled on every call and is enabled only when all three lists have
        // items. The message names the first empty list, checked from year down to grade, because
        // an empty upper list leaves the ones below it unbuilt.
        btn_import.Enabled = false;
        lbl_validation_status.Text = "";
        if (ddl_school_years.Items.Count == 0)
        {
            lbl_validation_status.Text = "No prior year available to import from.";
        }
        else if (ddl_buildings.Items.Count == 0)
        {
            lbl_validation_status.Text = "No building available to import from in selected year.";
        }
        else if (ddl_grades.Items.Count == 0)
        {
            lbl_validation_status.Text = "No grade selected. Transcript records may not exist in the selected building.";
        }
        else
        {
            btn_import.Enabled = true;
        }
    }

    /// <summary>
    /// Blanks every result label and hides the skipped-records section, so counts from an earlier
    /// import are not shown against a new selection. The error list is not reset here; OK_OnClick
    /// clears it at its start.
    /// </summary>
    private void ClearImportResultsStatus()
    {
        lbl_import_status.Text = "";
        lbl_results_courses_created.Text = "";
        lbl_results_grades_created.Text = "";
        lbl_results_students_updated.Text = "";
        lbl_results_students_created.Text = "";
        lbl_results_students_skipped.Text = "";
        lbl_results_attendance_updated.Text = "";
        lbl_results_attendance_created.Text = "";
        ph_records_skipped_during_import.Visible = false;
    }

    /// <summary>
    /// Sets all twelve table-name fields for one import. Page fields do not survive between
    /// requests, so OK_OnClick calls this first on every click, and every later step builds its SQL
    /// from these fields. The four working names share one timestamp tag, so all working tables of
    /// one import end in the same suffix.
    /// </summary>
    private void PopulateTableNames(int building_number_source, int building_number_destination)
    {
        // The tag has one-second resolution. Two imports started in the same second would get the
        // same working names, and PopulateTemporaryTables then refuses to continue because the
        // first table already exists.
        string temporary_table_tags = "_import" + System.DateTime.Now.ToString("_yyMMdd_HHmmss");

        // for the source building table names
        tablename_transcript_courses_source_requested = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", building_number_source);
        tablename_transcript_grades_source_requested = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", building_number_source);
        tablename_transcript_students_source_requested = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", building_number_source);
tablename_transcript_attendance_source_requested = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Attendance", building_number_source);

        // Working names carry no building number; only the timestamp keeps them distinct.
        tablename_transcript_courses_source_temporary = "Transcript_Courses" + temporary_table_tags;
        tablename_transcript_grades_source_temporary = "Transcript_Grades" + temporary_table_tags;
        tablename_transcript_students_source_temporary = "Transcript_Students" + temporary_table_tags;
        tablename_transcript_attendance_source_temporary = "Transcript_Attendance" + temporary_table_tags;
        // for the destination building table names
        tablename_transcript_courses_destination_requested = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", building_number_destination);
        tablename_transcript_grades_destination_requested = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", building_number_destination);
        tablename_transcript_students_destination_requested = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", building_number_destination);
        tablename_transcript_attendance_destination_requested = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Attendance", building_number_destination);
    }
    /// <summary>
    /// Runs the whole import in a fixed order: name tables, build working copies, verify the live
    /// tables, back up the destination, and merge duplicate grades and courses in both buildings.
    /// It then loads the source and destination course and grade lists, renumbers and adds grades
    /// then courses, merges student then attendance rows, drops the working tables and reports.
    /// Each unify step relies on the one before it, and errors listed by earlier steps make the
    /// student and attendance steps skip their work.
    /// </summary>
    protected void OK_OnClick(object sender, EventArgs e)
    {
        // Errors are collected per import. UnifyTranscriptStudents and UnifyTranscriptAttendance
        // test this list's count, so stale entries from a previous click would block them.
        lbox_error_list.Items.Clear();

        // The source is the building chosen in the dropdown, and the destination is the logged-in
        // building.
        PopulateTableNames(Convert.ToInt32(ddl_buildings.SelectedValue), Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number)); // current school / building being imported into

        // PopulateTemporaryTables returns false only when a working table name is already taken;
        // the reason is already in lbl_import_status.
        if (PopulateTemporaryTables() == false)	// copy the active tables into temporary tables and start modifing there
            return;	// don't proceed forward

        // This check runs after the working tables are created, so returning here skips
        // DropTemporaryTables and those tables remain.
        if (CheckOkayToProceed() == false)	// are the final target tables in place?
            return;	// don't proceed forward

        // Backups cover the four destination tables and are taken before any merge touches them.
        BackupTranscriptTables();
        SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Started importing transcripts from building " + ddl_buildings.SelectedItem.Text + " from grade " + ddl_grades.SelectedValue + " into building " + lbl_destination_building_text.Text + ".");

        // Duplicate merging runs on the live source and destination tables, not on the working
        // copies, and only for the selected year.
        MergeDuplicateSourceGrades();
        MergeDuplicateDestinationGrades();

        MergeDuplicateSourceCourses();
        MergeDuplicateDestinationCourses();

        DataTable dt_courses_source = null;
        DataTable dt_grades_source = null;

        DataTable dt_courses_destination = null;
        DataTable dt_grades_destination = null;

        // Source courses are limited to those the working student rows use, matched on Year and
        // CourseNum, and DISTINCT collapses the one-row-per-student join back to one row per
        // course. IFNULL turns missing CourseArea, CourseTitle, CourseSite and AccredProgArea into
        // 0, because AddCourseNumber reads them with Convert.ToInt32, which throws on DBNull.
        dt_courses_source = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT tc.CourseNum, tc.UserCourseID , tc.Year, tc.CourseName, tc.CourseWeight, tc.Divisor, tc.IsCourseInGPA, tc.IsCourseInGCR, tc.IsCourseOnReportCard, tc.GradingScaleType, IFNULL(tc.CourseArea, 0) AS CourseArea, IFNULL(tc.CourseTitle, 0) AS CourseTitle, IFNULL(tc.CourseSite, 0) AS CourseSite, IFNULL(tc.AccredProgArea, 0) AS AccredProgArea, tc.InstitutionProvidingCourse, tc.NcesCode, tc.UpdateDate FROM " + tablename_transcript_courses_source_temporary + " tc JOIN " + tablename_transcript_students_source_temporary + " ts ON ts.Year = tc.Year AND ts.CourseNum = tc.CourseNum;");
        
        // With the credit-only box checked, a source course is removed from the list before
        // unification unless its CourseNum appears in the source building's Courses table with a
        // GradCreditVal other than 13.
        if(cb_grad_credit_only.Checked)
        {
            int Building = Convert.ToInt32(ddl_buildings.SelectedValue);
            // fall takes the last two digits of the selected value, and last_school_year puts the
            // number one lower in front of them. For example, value 2023 gives 23, then 22, then
            // 2223, which is the year key GetYearAndBuildingNumTablename receives.
            string fall = ddl_school_years.SelectedValue.Substring(2, 2);
            int prev_year = (Convert.ToInt32(fall) - 1);
            string last_school_year = prev_year.ToString() + fall;
            string Courses_table_name = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Courses", last_school_year, Building);
            DataTable CreditOnlyCourses = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum FROM " + Courses_table_name + " WHERE GradCreditVal <> 13;");
            for(int i = 0; i < dt_courses_source.Rows.Count; ++i)
            {
                int courseNum = Convert.ToInt32(dt_courses_source.Rows[i]["CourseNum"]);
                // DataTable.Select with a CourseNum filter tells whether the course qualifies.
                // Delete only marks the row, so the indexes of later rows stay valid for the rest
                // of the loop, and each row is read before it can be marked.
                if (CreditOnlyCourses.Select("CourseNum = " + courseNum).Length == 0)
                {
                    dt_courses_source.Rows[i].Delete();
                }
            }
            // AcceptChanges removes the marked rows, so UnifyTranscriptCourses sees only
            // qualifying courses. Working student rows for removed courses stay in the working
            // table.
            dt_courses_source.AcceptChanges();
        }
        // Grades are limited the same way, to those the working student rows reference.
        dt_grades_source = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT tg.Year, tg.GradeNumber, tg.GradeName, tg.GradeValue, tg.IsGradeInGPA, tg.IsGradeInGCR, tg.RaisedValue, tg.LoweredValue FROM " + tablename_transcript_grades_source_temporary + " tg JOIN " + tablename_transcript_students_source_temporary + " ts ON ts.Year = tg.Year AND ts.GradeNumber = tg.GradeNumber;");
        // The destination lists load every year of the destination tables. The unify steps filter
        // them by Year per source row and update these DataTables in memory as slots are claimed.
        dt_courses_destination = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum, UserCourseID , Year, CourseName, CourseWeight, Divisor, IsCourseInGPA, IsCourseInGCR, IsCourseOnReportCard, GradingScaleType, CourseArea, CourseTitle, CourseSite, AccredProgArea, InstitutionProvidingCourse, NcesCode, UpdateDate FROM " + tablename_transcript_courses_destination_requested + ";");
        dt_grades_destination = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Year, GradeNumber, GradeName, GradeValue, IsGradeInGPA, IsGradeInGCR, RaisedValue, LoweredValue FROM " + tablename_transcript_grades_destination_requested + ";");

        // Grades and courses are renumbered in the working tables before the student merge.
        // UnifyTranscriptStudents joins working student rows to destination rows by CourseNum and
        // copies GradeNumber directly, so both numbers must already be aligned.
        UnifyTranscriptGrades(dt_grades_source, ref dt_grades_destination);	// modify the transcript_grade_destination table with the source grade informaiton
        UnifyTranscriptCourses(dt_courses_source, ref dt_courses_destination);	// modify the transcript_courses_destination table with the source course informaiton
        UnifyTranscriptStudents();	// update the transcript_students_destination table with the source student informaiton
        UnifyTranscriptAttendance();	// update the transcript_attendance_destination table with the source attendance informaiton

        // Reached only when every earlier step returned; the working tables are dropped even if
        // errors were listed.
        DropTemporaryTables();	// discard the temporary tables
        SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Finished importing transcripts from building " + ddl_buildings.SelectedItem.Text + " from grade " + ddl_grades.SelectedValue + " into building " + lbl_destination_building_text.Text + ".");
        // Shows the time of completion, for example 14:05 09s.
        lbl_import_status.Text = "Import completed at " + String.Format("{0:00}:{1:00} {2:00}s", System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second);
        // The error section is shown only when some step added an entry.
        if (lbox_error_list.Items.Count > 0)
            ph_error_list.Visible = true;
        else
            ph_error_list.Visible = false;
    }
    /// <summary>
    /// For each source grade with a non-blank name, looks in the destination rows of the same Year
    /// for the same name, compared trimmed and case-insensitively. A match on a different number
    /// queues UpdateGradeNumber, so the working tables carry the destination number plus
    /// GRADE_OFFSET. No match asks AddGradeNumber to claim a blank destination slot. Queued SQL
    /// runs in batches, then FinalizeGradeNumbers resolves the offsets. dt_grades_destination is
    /// passed on by reference, so slots claimed for one source grade are seen by the next.
    /// </summary>
    private void UnifyTranscriptGrades(DataTable dt_grades_source, ref DataTable dt_grades_destination)
    {
        // need to feed the routine a table without any duplicate grades and skip over the duplicate grades later

        int num_source_grades = 0;		// how many grade records in the source
        int num_destination_grades = 0;		// how many grade records match the year of the source record we are inspecting
        string mass_changes_string = "";
        string temp_mass_changes_string = "";
        int source_year = 0;
        int source_grade_number = 0, destination_grade_number = 0;
        string source_grade_name = "", destination_grade_name = "";
        int destination_grade_counter = 0;

        int consecutive_num_grades_updated_count = 0;
        int consecutive_num_grades_added_count = 0;

        DataRow[] records_of_that_year_in_destination;

        num_source_grades = dt_grades_source.Rows.Count;
        for (int source_grade_counter = 0; source_grade_counter < num_source_grades; ++source_grade_counter)
        {
            // The flush runs before the next row is handled, once the number of queued changes is
            // a multiple of RECORDS_PER_EXECUTION: after the tenth change, the eleventh row
            // triggers it. Rows that change nothing leave the counts unchanged, and the Length
            // test keeps an empty string from being sent while the count is still a multiple after
            // a flush.
            if (mass_changes_string.Length > 0 && (consecutive_num_grades_updated_count + consecutive_num_grades_added_count) % RECORDS_PER_EXECUTION == 0)
            {
                TelmeLio.DataAccess.RunNonQueryTransaction(mass_changes_string);
                mass_changes_string = "";
            }

            source_year = Convert.ToInt32(dt_grades_source.Rows[source_grade_counter]["Year"]);
            source_grade_number = Convert.ToInt32(dt_grades_source.Rows[source_grade_counter]["GradeNumber"]);
            source_grade_name = dt_grades_source.Rows[source_grade_counter]["GradeName"].ToString();

            // Blank names include the single-space names PopulateMissingGrades writes, so
            // placeholder slots are never imported or matched.
            if (source_grade_name.Trim() == "") continue;	// skip over SOURCE grade records with empty names, as we do not want to import empty grades

            // Select returns rows sorted by number, so a name present more than once in that year
            // matches its lowest number.
            records_of_that_year_in_destination = dt_grades_destination.Select("Year = " + source_year.ToString(), "GradeNumber ASC");
            num_destination_grades = records_of_that_year_in_destination.Count();
            for (destination_grade_counter = 0; destination_grade_counter < num_destination_grades; ++destination_grade_counter)	// looking for a matching name in destination grade table for every record in the source grade table
            {
                destination_grade_number = Convert.ToInt32(records_of_that_year_in_destination[destination_grade_counter]["GradeNumber"]);
                destination_grade_name = records_of_that_year_in_destination[destination_grade_counter]["GradeName"].ToString();

                // For example, source ' A+ ' matches destination 'a+'.
                if (source_grade_name.Trim().ToLower() == destination_grade_name.Trim().ToLower())	// if grades match up then need to check if they also match in grade number, important for following transcript import process
                {
                    if (source_grade_number != destination_grade_number)	// force the source grade number to be the same as the destination table
                    {
                        // For example, source grade 3 matching destination 5 in year 2023 queues
                        // SQL that sets GradeNumber 1005 on the working grade and student rows
                        // that held 3.
                        UpdateGradeNumber(source_grade_number, destination_grade_number, source_year, out temp_mass_changes_string);
                        mass_changes_string += temp_mass_changes_string;	// add the mass changes string to the SQL command we are planning to execute
                        ++consecutive_num_grades_updated_count;				// we dont execute the SQL command yet. we keep stacking them until we reach RECORDS_PER_EXECUTION
                    }
                    // The break leaves destination_grade_counter below num_destination_grades,
                    // which tells the test below that a match was found.
                    break;	// we found matching grade name, so we need to break out of the destination loop
                }
            }
            // This also covers a year with no destination grades at all: the loop does not run and
            // both values are 0.
            if (destination_grade_counter == num_destination_grades)	// we reached the end of the loop without finding a matching grade name from the source grade table in the destination grade table
            {
                DataRow source_grade_record = dt_grades_source.Rows[source_grade_counter];
                // AddGradeNumber also writes the source values into dt_grades_destination, so a
                // later source grade with the same name matches that slot instead of claiming
                // another.
                if (AddGradeNumber(source_grade_record, ref dt_grades_destination, out temp_mass_changes_string))	// need to create a new grade number using the source table, appending the destination grading system unless it is full
                {
                    mass_changes_string += temp_mass_changes_string;
                    ++consecutive_num_grades_added_count;
                }
                else
                {
                    // Any entry here keeps UnifyTranscriptStudents and UnifyTranscriptAttendance
                    // from running their merges.
                    lbox_error_list.Items.Add("Need to add a new grade (" + source_grade_number.ToString() + ") to the destination grade table but we are out of room.");
                }
            }
        }
        if (mass_changes_string.Length > 0)	// run whatever is left over that never reached RECORDS_PER_EXECUTION
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(mass_changes_string);	// run the SQL commands and modify the destination grade table the way we planned
            mass_changes_string = "";
        }
        // FinalizeGradeNumbers reads the working tables from the database, so all queued SQL must
        // have run before this call.
        FinalizeGradeNumbers();	// make sure the grade numbers end up not too high or empty unnecessary slots inbetween numbers
        lbl_results_grades_created.Text = consecutive_num_grades_added_count.ToString() + " grade values created";
    }
    /// <summary>
    /// Same flow as UnifyTranscriptGrades, but a destination course matches only when all of these
    /// are equal: the trimmed, case-insensitive name, the weight text, the divisor, the three flags
    /// and the grading scale type. A course whose name matches but whose weight differs is
    /// therefore added as a separate destination course. Renumbering parks working course numbers
    /// at the destination number plus COURSE_OFFSET, and FinalizeCourseNumbers removes the offset
    /// afterwards.
    /// </summary>
    private void UnifyTranscriptCourses(DataTable dt_courses_source, ref DataTable dt_courses_destination)
    {
        // need to feed the routine a table without any duplicate courses and skip over the duplicate courses later

        int num_source_courses = 0;
        int num_destination_courses = 0;
        string mass_changes_string = "";
        string temp_mass_changes_string = "";
        int source_year = 0;
        int source_course_number = 0, destination_course_number = 0;
        string user_source_course_number = "", user_destination_course_number = "";
        string source_course_name = "", destination_course_name = "";
        string source_course_weight = "", destination_course_weight = "";
        int source_divisor = 0, destination_divisor = 0;
        bool source_is_course_in_gpa = false, destination_is_course_in_gpa = false;
        bool source_is_course_in_gcr = false, destination_is_course_in_gcr = false;
        bool source_is_course_on_report_card = false, destination_is_course_on_report_card = false;
        int source_grading_scale_type = 0, destination_grading_scale_type = 0;
        int destination_course_counter = 0;

        int consecutive_num_courses_updated_count = 0;
        int consecutive_num_courses_added_count = 0;

        DataRow[] records_of_that_year_in_destination;

        num_source_courses = dt_courses_source.Rows.Count;
        for (int source_course_counter = 0; source_course_counter < num_source_courses; ++source_course_counter)
        {
            // Batches flush on the same rule as in UnifyTranscriptGrades: before the next row,
            // when queued SQL exists and the change count is a multiple of RECORDS_PER_EXECUTION.
            if (mass_changes_string.Length > 0 && (consecutive_num_courses_updated_count + consecutive_num_courses_added_count) % RECORDS_PER_EXECUTION == 0)
            {
                TelmeLio.DataAccess.RunNonQueryTransaction(mass_changes_string);
                mass_changes_string = "";
            }

            source_year = Convert.ToInt32(dt_courses_source.Rows[source_course_counter]["Year"]);
            source_course_number = Convert.ToInt32(dt_courses_source.Rows[source_course_counter]["CourseNum"]);
            user_source_course_number = dt_courses_source.Rows[source_course_counter]["UserCourseID"].ToString();
            source_course_name = dt_courses_source.Rows[source_course_counter]["CourseName"].ToString();
            source_course_weight = dt_courses_source.Rows[source_course_counter]["CourseWeight"].ToString();
            source_divisor = Convert.ToInt32(dt_courses_source.Rows[source_course_counter]["Divisor"]);
            source_is_course_in_gpa = Convert.ToBoolean(dt_courses_source.Rows[source_course_counter]["IsCourseInGPA"]);
            source_is_course_in_gcr = Convert.ToBoolean(dt_courses_source.Rows[source_course_counter]["IsCourseInGCR"]);
            source_is_course_on_report_card = Convert.ToBoolean(dt_courses_source.Rows[source_course_counter]["IsCourseOnReportCard"]);
            source_grading_scale_type = Convert.ToInt32(dt_courses_source.Rows[source_course_counter]["GradingScaleType"]);

            // Blank-named rows, including the empty-name slots PopulateMissingCourses writes, are
            // neither imported nor matched.
            if (source_course_name.Trim() == "") continue;	// skip over SOURCE course records with empty names, as we do not want to import empty courses

            // Destination rows are sorted by number, so among equal courses the lowest number
            // wins.
            records_of_that_year_in_destination = dt_courses_destination.Select("Year = " + source_year.ToString(), "CourseNum ASC");
            num_destination_courses = records_of_that_year_in_destination.Count();
            for (destination_course_counter = 0; destination_course_counter < num_destination_courses; ++destination_course_counter)	// looking for a matching course in destination course table for every record in the source course table
            {
                destination_course_number = Convert.ToInt32(records_of_that_year_in_destination[destination_course_counter]["CourseNum"]);
                user_destination_course_number = records_of_that_year_in_destination[destination_course_counter]["UserCourseID"].ToString();
                destination_course_name = records_of_that_year_in_destination[destination_course_counter]["CourseName"].ToString();
                destination_course_weight = records_of_that_year_in_destination[destination_course_counter]["CourseWeight"].ToString();
                destination_divisor = Convert.ToInt32(records_of_that_year_in_destination[destination_course_counter]["Divisor"]);
                destination_is_course_in_gpa = Convert.ToBoolean(records_of_that_year_in_destination[destination_course_counter]["IsCourseInGPA"]);
                destination_is_course_in_gcr = Convert.ToBoolean(records_of_that_year_in_destination[destination_course_counter]["IsCourseInGCR"]);
                destination_is_course_on_report_card = Convert.ToBoolean(records_of_that_year_in_destination[destination_course_counter]["IsCourseOnReportCard"]);
                destination_grading_scale_type = Convert.ToInt32(records_of_that_year_in_destination[destination_course_counter]["GradingScaleType"]);

                // CourseWeight is compared as its ToString text on both sides rather than as a
                // number; all other fields must match exactly except the name, which ignores case
                // and surrounding spaces.
                if (source_course_name.Trim().ToLower() == destination_course_name.Trim().ToLower() &&
                    source_course_weight == destination_course_weight &&
                    source_divisor == destination_divisor &&
                    source_is_course_in_gpa == destination_is_course_in_gpa &&
                    source_is_course_in_gcr == destination_is_course_in_gcr &&
                    source_is_course_on_report_card == destination_is_course_on_report_card &&
                    source_grading_scale_type == destination_grading_scale_type)
                { 
                    if (source_course_number != destination_course_number)	// force the source course number to be the same as the destination table
                    {
                        // For example, source course 17 matching destination course 230 in year
                        // 2023 queues SQL setting CourseNum 10230 on the working course and
                        // student rows that held 17.
                        UpdateCourseNumber(source_course_number, destination_course_number, source_year, out temp_mass_changes_string);
                        mass_changes_string += temp_mass_changes_string;	// add the mass changes string to the SQL command we are planning to execute
                        ++consecutive_num_courses_updated_count;				// we dont execute the SQL command yet. we keep stacking them until we reach RECORDS_PER_EXECUTION
                    }
                    break;	// we found a matching course, so we need to break out of the destination loop
                }
            }
            // An empty destination year reaches here directly, with both values 0.
            if (destination_course_counter == num_destination_courses)	// we reached the end of the loop without finding a matching course from the source course table in the destination course table
            {
                DataRow source_course_record = dt_courses_source.Rows[source_course_counter];
                // AddCourseNumber records the claimed slot in dt_courses_destination, so later
                // equal source courses match it instead of claiming another.
                if (AddCourseNumber(source_course_record, ref dt_courses_destination, out temp_mass_changes_string))	// need to create a new course number using the source table, appending the destination course system unless it is full
                {
                    mass_changes_string += temp_mass_changes_string;
                    ++consecutive_num_courses_added_count;
                }
                else
                {
                    // As with grades, any entry here blocks the student and attendance merges.
                    lbox_error_list.Items.Add("Need to add a new course (" + source_course_number.ToString() + ") to the destination course table but we are out of room.");
                }
            }
        }
        if (mass_changes_string.Length > 0)	// run whatever is left over that never reached RECORDS_PER_EXECUTION
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(mass_changes_string);	// run the SQL commands and modify the destination course table the way we planned
            mass_changes_string = "";
        }
        // FinalizeCourseNumbers reads the working tables from the database, so it must follow the
        // final flush above.
        FinalizeCourseNumbers();	// make sure the course numbers end up not too high or empty unnecessary slots inbetween numbers
        lbl_results_courses_created.Text = consecutive_num_courses_added_count.ToString() + " course records created";
    }
    /// <summary>
    /// Merges working student transcript rows into the destination only when no errors have been
    /// listed. Both tables lose AutoSequenceID and their primary key and get plain indexes for the
    /// join columns. One UPDATE then changes existing destination rows and one INSERT adds the
    /// rest. Afterwards the destination's indexes are removed and AutoSequenceID is re-added as the
    /// first column of a composite key. The two counts shown are the RunNonQueryTransaction return
    /// values.
    /// </summary>
    private void UnifyTranscriptStudents()
    {
        int num_student_records_changed = 0;
        if (lbox_error_list.Items.Count == 0)	// would not want to go any further if there is a pile of errors up to this point
        {
            // need to drop the auto sequence column before we can merge in the modified transcript records
            TelmeLio.DataAccess.RunNonQueryTransaction("ALTER TABLE " + tablename_transcript_students_source_temporary + " DROP COLUMN AutoSequenceID, DROP PRIMARY KEY;");	// drop auto seq column and remove primary key setting
            // The INSERT below supplies sixteen values per row with no column list, so the
            // destination must have no AutoSequenceID column when it runs; the working table is
            // changed the same way.
            TelmeLio.DataAccess.RunNonQueryTransaction("ALTER TABLE " + tablename_transcript_students_destination_requested + " DROP COLUMN AutoSequenceID, DROP PRIMARY KEY;");	// drop auto seq column and remove primary key
            // Indexes on CourseNum, Year, StuRefNum and TermNumber support the joins in the UPDATE
            // and INSERT. The working table keeps its indexes until it is dropped.
            TelmeLio.DataAccess.RunNonQueryTransaction("ALTER TABLE " + tablename_transcript_students_source_temporary + " ADD INDEX CourseNum(`CourseNum`), ADD INDEX Year(`Year`), ADD INDEX StuRefNum(`StuRefNum`), ADD INDEX TermNumber(`TermNumber`);");
            TelmeLio.DataAccess.RunNonQueryTransaction("ALTER TABLE " + tablename_transcript_students_destination_requested + " ADD INDEX CourseNum(`CourseNum`), ADD INDEX Year(`Year`), ADD INDEX StuRefNum(`StuRefNum`), ADD INDEX TermNumber(`TermNumber`);");

            // A working row updates a destination row when both sides, joined through their own
            // course tables, share the trimmed course name, Year, StuRefNum and TermNumber in the
            // selected year. In addition, the trimmed grade name or any of IsStudentInGPA,
            // IsStudentInGCR, IsTransferGrade, Comment or InstitutionProviding must differ. The
            // outer join also needs equal CourseNum, which holds once UnifyTranscriptCourses
            // renumbered the working course. A difference involving NULL on either side is not
            // seen, because != with NULL is not true in SQL.
            num_student_records_changed = TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tablename_transcript_students_destination_requested + " existing_trans_stu INNER JOIN ( SELECT ts1.* FROM " + tablename_transcript_students_source_temporary + " ts1 INNER JOIN " + tablename_transcript_courses_source_temporary + " tc1 ON tc1.Year = ts1.Year AND tc1.CourseNum = ts1.CourseNum INNER JOIN " + tablename_transcript_grades_source_temporary + " tg1 ON tg1.Year = ts1.Year AND tg1.GradeNumber = ts1.GradeNumber INNER JOIN ( SELECT tc2.CourseName, tg2.GradeName, ts2.* FROM " + tablename_transcript_students_destination_requested + " ts2 INNER JOIN " + tablename_transcript_courses_destination_requested + " tc2 ON tc2.Year = ts2.Year AND tc2.CourseNum = ts2.CourseNum INNER JOIN " + tablename_transcript_grades_destination_requested + " tg2 ON tg2.Year = ts2.Year AND tg2.GradeNumber = ts2.GradeNumber WHERE ts2.Year = " + ddl_school_years.SelectedValue + " ) tab ON TRIM(tab.CourseName) = TRIM(tc1.CourseName) AND tab.Year = ts1.Year AND tab.StuRefNum = ts1.StuRefNum AND tab.TermNumber = ts1.TermNumber WHERE ( TRIM(tab.GradeName) != TRIM(tg1.GradeName) OR tab.IsStudentInGPA != ts1.IsStudentInGPA OR tab.IsStudentInGCR != ts1.IsStudentInGCR OR tab.IsTransferGrade != ts1.IsTransferGrade OR tab.Comment != ts1.Comment OR tab.InstitutionProviding != ts1.InstitutionProviding ) AND ts1.Year = " + ddl_school_years.SelectedValue + " ) matching_trans_stu ON matching_trans_stu.CourseNum = existing_trans_stu.CourseNum AND matching_trans_stu.Year = existing_trans_stu.Year AND matching_trans_stu.StuRefNum = existing_trans_stu.StuRefNum AND matching_trans_stu.TermNumber = existing_trans_stu.TermNumber SET existing_trans_stu.GradeNumber = matching_trans_stu.GradeNumber, existing_trans_stu.IsStudentInGPA = matching_trans_stu.IsStudentInGPA, existing_trans_stu.IsStudentInGCR = matching_trans_stu.IsStudentInGCR, existing_trans_stu.IsTransferGrade = matching_trans_stu.IsTransferGrade, existing_trans_stu.Comment = matching_trans_stu.Comment, existing_trans_stu.InstitutionProviding = matching_trans_stu.InstitutionProviding , existing_trans_stu.UpdateUsername = '2ndBuildingImport', existing_trans_stu.UpdateDate = NOW();");
            lbl_results_students_updated.Text = num_student_records_changed.ToString() + " student transcript records updated";

            // Inserts working rows that have no destination row with the same trimmed course name,
            // Year, StuRefNum and TermNumber in the selected year; the LEFT JOIN with IS NULL
            // keeps only those. The inner join to the working course table drops rows whose
            // CourseNum has no working course row. The value order must match the destination's
            // column order after AutoSequenceID was dropped, and each new row is stamped
            // 2ndBuildingImport with the current time.
            num_student_records_changed = TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename_transcript_students_destination_requested + " SELECT ts1.CourseNum, ts1.Year, ts1.StuRefNum, ts1.TermNumber, ts1.GradeNumber, ts1.IsStudentInGPA , ts1.IsStudentInGCR, ts1.IsTransferGrade, ts1.GradeLevel, ts1.Comment, ts1.InstitutionProviding, ts1.CreditsAttemptedOverride , ts1.CreditsEarnedOverride, ts1.ScedCode, '2ndBuildingImport', NOW() FROM " + tablename_transcript_students_source_temporary + " ts1 JOIN " + tablename_transcript_courses_source_temporary + " tc1 ON tc1.Year = ts1.Year AND tc1.CourseNum = ts1.CourseNum LEFT JOIN ( SELECT DISTINCT tc2.CourseName, ts2.Year, ts2.StuRefNum, ts2.TermNumber FROM " + tablename_transcript_students_destination_requested + " ts2 JOIN " + tablename_transcript_courses_destination_requested + " tc2 ON tc2.Year = ts2.Year AND tc2.CourseNum = ts2.CourseNum WHERE ts2.Year = " + ddl_school_years.SelectedValue + " ) tab ON TRIM(tab.CourseName) = TRIM(tc1.CourseName) AND tab.Year = ts1.Year AND tab.StuRefNum = ts1.StuRefNum AND tab.TermNumber = ts1.TermNumber WHERE tab.StuRefNum IS NULL;");
            lbl_results_students_created.Text = num_student_records_changed.ToString() + " student transcript records created";

            // The indexes added above are removed, so the destination keeps only the restored key.
            TelmeLio.DataAccess.RunNonQueryTransaction("ALTER TABLE " + tablename_transcript_students_destination_requested + " DROP INDEX CourseNum, DROP INDEX Year, DROP INDEX StuRefNum, DROP INDEX TermNumber;");
            // AUTO_INCREMENT assigns fresh AutoSequenceID values to every row, existing ones
            // included, and the key is rebuilt over AutoSequenceID, CourseNum, Year, StuRefNum and
            // TermNumber.
            TelmeLio.DataAccess.RunNonQueryTransaction("ALTER TABLE " + tablename_transcript_students_destination_requested + " ADD COLUMN AutoSequenceID INTEGER NOT NULL AUTO_INCREMENT FIRST, ADD PRIMARY KEY (`AutoSequenceID`,`CourseNum`,`Year`,`StuRefNum`,`TermNumber`);");
        }
        else
        {
            // Recorded in the same list, so the error section shown by OK_OnClick also reports the
            // skipped student merge.
            lbox_error_list.Items.Add("Student transcript information was not imported.");
        }
    }
    /// <summary>
    /// Same pattern as UnifyTranscriptStudents for attendance, keyed on Year and StuRefNum only.
    /// The UPDATE copies the eight day counts and IsTransferAttendance when any of them differ in
    /// the selected year, without an update user or date stamp. The INSERT adds working rows whose
    /// student has no destination row for that year.
    /// </summary>
    private void UnifyTranscriptAttendance()
    {
        int num_student_records_changed = 0;
        if (lbox_error_list.Items.Count == 0)	// would not want to go any further if there is a pile of errors up to this point
        {
            // need to drop the auto sequence column before we can merge in the modified transcript records
            TelmeLio.DataAccess.RunNonQueryTransaction("ALTER TABLE " + tablename_transcript_attendance_source_temporary + " DROP COLUMN AutoSequenceID, DROP PRIMARY KEY;");
            // The INSERT uses ts1.*, so once AutoSequenceID is gone from both tables they must
            // have the same columns in the same order.
            TelmeLio.DataAccess.RunNonQueryTransaction("ALTER TABLE " + tablename_transcript_attendance_destination_requested + " DROP COLUMN AutoSequenceID, DROP PRIMARY KEY;");
            // Indexes on StuRefNum and Year back the joins below.
            TelmeLio.DataAccess.RunNonQueryTransaction("ALTER TABLE " + tablename_transcript_attendance_source_temporary + " ADD INDEX StuRefNum(`StuRefNum`), ADD INDEX Year(`Year`);");
            TelmeLio.DataAccess.RunNonQueryTransaction("ALTER TABLE " + tablename_transcript_attendance_destination_requested + " ADD INDEX StuRefNum(`StuRefNum`), ADD INDEX Year(`Year`);");

            // NULL differences are not detected here either, for the same SQL reason as in the
            // student UPDATE.
            num_student_records_changed = TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tablename_transcript_attendance_destination_requested + " existing_trans_att JOIN ( SELECT ts1.* FROM " + tablename_transcript_attendance_source_temporary + " ts1 JOIN ( SELECT ts2.* FROM " + tablename_transcript_attendance_destination_requested + " ts2 WHERE ts2.Year = " + ddl_school_years.SelectedValue + " ) tab ON tab.Year = ts1.Year AND tab.StuRefNum = ts1.StuRefNum WHERE ( tab.DaysAbsent != ts1.DaysAbsent  OR tab.DaysAbsentExcused != ts1.DaysAbsentExcused OR tab.DaysAbsentUnexcused != ts1.DaysAbsentUnexcused OR tab.DaysTardy != ts1.DaysTardy OR tab.DaysTardyExcused != ts1.DaysTardyExcused OR tab.DaysTardyUnexcused != ts1.DaysTardyUnexcused OR tab.DaysPresent != ts1.DaysPresent OR tab.DaysEnrolled != ts1.DaysEnrolled OR tab.IsTransferAttendance != ts1.IsTransferAttendance ) AND ts1.Year = " + ddl_school_years.SelectedValue + " ) matching_trans_att ON matching_trans_att.Year = existing_trans_att.Year AND matching_trans_att.StuRefNum = existing_trans_att.StuRefNum SET existing_trans_att.DaysAbsent = matching_trans_att.DaysAbsent, existing_trans_att.DaysAbsentExcused = matching_trans_att.DaysAbsentExcused, existing_trans_att.DaysAbsentUnexcused = matching_trans_att.DaysAbsentUnexcused, existing_trans_att.DaysTardy = matching_trans_att.DaysTardy, existing_trans_att.DaysTardyExcused = matching_trans_att.DaysTardyExcused, existing_trans_att.DaysTardyUnexcused = matching_trans_att.DaysTardyUnexcused, existing_trans_att.DaysPresent = matching_trans_att.DaysPresent, existing_trans_att.DaysEnrolled = matching_trans_att.DaysEnrolled, existing_trans_att.IsTransferAttendance = matching_trans_att.IsTransferAttendance;");
            lbl_results_attendance_updated.Text = num_student_records_changed.ToString() + " attendance transcript records updated";

            // Anti-join: a working row is inserted only when no destination row for that Year and
            // StuRefNum exists in the selected year.
            num_student_records_changed = TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename_transcript_attendance_destination_requested + " SELECT ts1.* FROM " + tablename_transcript_attendance_source_temporary + " ts1 LEFT JOIN ( SELECT ts2.* FROM " + tablename_transcript_attendance_destination_requested + " ts2 WHERE ts2.Year = " + ddl_school_years.SelectedValue + " ) tab ON tab.Year = ts1.Year AND tab.StuRefNum = ts1.StuRefNum WHERE tab.StuRefNum IS NULL;");
            lbl_results_attendance_created.Text = num_student_records_changed.ToString() + " attendance transcript records created";

            TelmeLio.DataAccess.RunNonQueryTransaction("ALTER TABLE " + tablename_transcript_attendance_destination_requested + " DROP INDEX StuRefNum, DROP INDEX Year;");
            // Restores the key over AutoSequenceID, StuRefNum and Year, numbering every row
            // afresh.
            TelmeLio.DataAccess.RunNonQueryTransaction("ALTER TABLE " + tablename_transcript_attendance_destination_requested + " ADD COLUMN AutoSequenceID INTEGER NOT NULL AUTO_INCREMENT FIRST, ADD PRIMARY KEY (`AutoSequenceID`,`StuRefNum`,`Year`);");
        }
        else
        {
            // Recorded in the error list, so the error section also reports the skipped attendance
            // merge.
            lbox_error_list.Items.Add("Attendance transcript information was not imported.");
        }
    }
    /// <summary>
    /// Resolves duplicate grade names inside the source building's live tables for the selected
    /// year.
    /// </summary>
    private void MergeDuplicateSourceGrades()
    {
        MergeDuplicateGrades(tablename_transcript_grades_source_requested, tablename_transcript_students_source_requested);
    }
    /// <summary>
    /// Resolves duplicate grade names inside the destination building's live tables for the
    /// selected year.
    /// </summary>
    private void MergeDuplicateDestinationGrades()
    {
        MergeDuplicateGrades(tablename_transcript_grades_destination_requested, tablename_transcript_students_destination_requested);
    }
    /// <summary>
    /// Within the selected year, each grade name used by more than one grade row is collapsed onto
    /// one number. The kept number is the one referenced by the most student rows of that year, or
    /// the first candidate's number when none are referenced. Student rows on the other numbers are
    /// repointed to it, and those grade rows get a single-space name, which later steps treat as an
    /// empty slot. One name group is handled per pass before the query reruns; a pass that leaves
    /// the row count unchanged stops the loop with an error entry.
    /// </summary>
    private void MergeDuplicateGrades(string tablename_transcript_grades_to_modify, string tablename_transcript_students_to_modify)
    {
        // Returns rows whose exact name occurs more than once in a year, empty names excluded,
        // limited to the selected year. For example, 2023 rows (4,'A'), (9,'A') and (12,'B')
        // return the two 'A' rows. After 9 is merged into 4 and renamed ' ', the rerun returns
        // none.
        string s = "SELECT tg1.Year,tg1.GradeNumber,tg1.GradeName FROM " + tablename_transcript_grades_to_modify + " tg1 JOIN (SELECT Year,GradeName FROM " + tablename_transcript_grades_to_modify + " WHERE GradeName!='' GROUP BY Year,GradeName HAVING COUNT(GradeName) > 1) tg2 ON tg2.Year=tg1.Year AND tg2.GradeName=tg1.GradeName WHERE tg2.Year=" + ddl_school_years.SelectedValue + ";";
        DataTable distinct_duplicates_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable(s);
        //prepping grade name match variables for loop to process the next block of grade names;
        short target_year = 0;
        string target_name = "";

        // prepping handling the matching grade names loop
        short source_year = 0;
        short source_grade_number = 0;
        string source_grade_name = "";

        int num_duplicates = 0;
        bool removed_some = false;
        while (distinct_duplicates_table.Rows.Count > 0)
        {
            num_duplicates = distinct_duplicates_table.Rows.Count;
            // Student rows are reloaded on every pass because the previous pass changed their
            // GradeNumber values.
            DataTable student_record_where = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT AutoSequenceID, CourseNum, Year, StuRefNum, TermNumber, GradeNumber, IsStudentInGPA, IsStudentInGCR, IsTransferGrade, GradeLevel, Comment, InstitutionProviding FROM " + tablename_transcript_students_to_modify + " WHERE Year = " + ddl_school_years.SelectedValue + ";");
            // setting up the next duplicate grade name match, if any
            target_year = Convert.ToInt16(distinct_duplicates_table.Rows[0]["Year"]);
            // The first remaining row decides which name group this pass handles.
            target_name = distinct_duplicates_table.Rows[0]["GradeName"].ToString();

            // only do it once for a given name, that resolves all duplicates of that name first
            DataRow[] dr_duplicate_set = distinct_duplicates_table.Select("Year=" + target_year.ToString() + " AND GradeName='" + target_name + "'");

            // Counting keeps the first number with the highest count: numbers used by 5, 8 and 8
            // student rows resolve to the one with the first 8.
            short most_used_grade_number = 0;
            int max_consecutive_count = 0;
            for (short grade_name_iterator = 0; grade_name_iterator < dr_duplicate_set.Count(); ++grade_name_iterator)
            {
                source_year = Convert.ToInt16(dr_duplicate_set[grade_name_iterator]["Year"]);
                source_grade_number = Convert.ToInt16(dr_duplicate_set[grade_name_iterator]["GradeNumber"]);
                source_grade_name = dr_duplicate_set[grade_name_iterator]["GradeName"].ToString();

                int most_used_current_count = student_record_where.Select("Year=" + source_year.ToString() + " AND GradeNumber=" + source_grade_number.ToString()).Count();
                if (most_used_current_count > max_consecutive_count)
                {
                    max_consecutive_count = most_used_current_count;
                    most_used_grade_number = source_grade_number;
                }
            }
            // No candidate is used by any student row, so the first row's number is kept; that row
            // belongs to this group by construction.
            if (max_consecutive_count == 0)
            {
                most_used_grade_number = Convert.ToInt16(distinct_duplicates_table.Rows[0]["GradeNumber"]);
            }
            for (short grade_name_iterator = 0; grade_name_iterator < dr_duplicate_set.Count(); ++grade_name_iterator)
            {
                source_year = Convert.ToInt16(dr_duplicate_set[grade_name_iterator]["Year"]);
                source_grade_number = Convert.ToInt16(dr_duplicate_set[grade_name_iterator]["GradeNumber"]);
                source_grade_name = dr_duplicate_set[grade_name_iterator]["GradeName"].ToString();

                // Rows of the group whose number differs from the kept one are folded into it.
                if (source_year == target_year && source_grade_name.Trim().ToLower() == target_name.Trim().ToLower() && source_grade_number != most_used_grade_number)	// found one that needs fixing
                {
                    // fixing the student and grades tables
                    TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tablename_transcript_students_to_modify + " SET GradeNumber='" + most_used_grade_number.ToString() + "' WHERE Year='" + target_year.ToString() + "' AND GradeNumber='" + source_grade_number.ToString() + "';");
                    // The students were repointed just before this, so the grade row being renamed
                    // has no student rows left in that year.
                    TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tablename_transcript_grades_to_modify + " SET GradeName=' ' WHERE Year='" + target_year.ToString() + "' AND GradeNumber='" + source_grade_number.ToString() + "';");
                }
            }

            //cull the distinct_duplicates_table from the records that were just handled as duplicates...if any were
            removed_some = false;
            // Every row of the handled group is marked and then removed by AcceptChanges before
            // the table is replaced by the requery.
            for(int i = 0; i < distinct_duplicates_table.Rows.Count; ++i)
            {
                source_year = Convert.ToInt16(distinct_duplicates_table.Rows[i]["Year"]);
                source_grade_name = distinct_duplicates_table.Rows[i]["GradeName"].ToString();
                if (source_year == target_year && source_grade_name.Trim().ToLower() == target_name.Trim().ToLower())
                {
                    distinct_duplicates_table.Rows[i].Delete();
                    removed_some = true;
                }
            }
            if (removed_some == true)
                distinct_duplicates_table.AcceptChanges();

            // The requery no longer returns the renamed rows, so the next pass starts from the
            // first group still duplicated.
            distinct_duplicates_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable(s);	//  restarting the loop
            // An unchanged row count means this pass resolved nothing. Breaking avoids repeating
            // the same group forever, and the error entry blocks the later student and attendance
            // merges.
            if (distinct_duplicates_table.Rows.Count == num_duplicates)
            {
                lbox_error_list.Items.Add("An iteration of the major loop in MergeDuplicateSourceGrades() did not process a match.");
                break;
            }
        }
    }
    private void MergeDuplicateSourceCourses()
    {
        MergeDuplicateCourses(tablename_transcript_courses_source_requested, tablename_transcript_students_source_requested);
    }
    private void MergeDuplicateDestinationCourses()
    {
        MergeDuplicateCourses(tablename_transcript_courses_destination_requested, tablename_transcript_students_destination_requested);
    }
    /// <summary>
    /// Course version of MergeDuplicateGrades: rows count as duplicates only when Year, CourseName,
    /// CourseWeight, Divisor, the three flags and GradingScaleType are all equal. The number with
    /// the most student rows in the selected year is kept. The others have their student rows
    /// repointed and their name set to an empty string. The loop reruns the query until no group
    /// remains or a pass changes nothing.
    /// </summary>
    private void MergeDuplicateCourses(string tablename_transcript_courses_to_modify, string tablename_transcript_students_to_modify)
    {
        // For example, two 2023 rows named Algebra with weight 1 and equal settings are returned
        // together. A third Algebra row with weight 2 forms its own group, or none if it is alone.
        string s = "SELECT tc1.Year, tc1.CourseNum, tc1.CourseName, tc1.CourseWeight, tc1.Divisor, tc1.IsCourseInGPA, tc1.IsCourseInGCR, tc1.IsCourseOnReportCard, tc1.GradingScaleType FROM " + tablename_transcript_courses_to_modify + " tc1 JOIN (SELECT Year ,CourseName ,CourseWeight ,Divisor ,IsCourseInGPA ,IsCourseInGCR ,IsCourseOnReportCard ,GradingScaleType FROM " + tablename_transcript_courses_to_modify + " WHERE CourseName!='' GROUP BY Year, CourseName, CourseWeight, Divisor, IsCourseInGPA, IsCourseInGCR, IsCourseOnReportCard, GradingScaleType HAVING COUNT(CourseName) > 1 ) tc2 ON tc2.Year = tc1.Year AND tc2.CourseName = tc1.CourseName AND tc2.CourseWeight = tc1.CourseWeight AND tc2.Divisor = tc1.Divisor AND tc2.IsCourseInGPA = tc1.IsCourseInGPA AND tc2.IsCourseInGCR = tc1.IsCourseInGCR AND tc2.IsCourseOnReportCard = tc1.IsCourseOnReportCard AND tc2.GradingScaleType = tc1.GradingScaleType WHERE tc1.Year = " + ddl_school_years.SelectedValue + ";";
        DataTable distinct_duplicates_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable(s);

        //prepping course name match variables for loop to process the next block of course names;
        short target_year = 0;
        string target_name = "";
        string target_course_weight = "";
        int target_divisor = 0;
        bool target_is_course_in_gpa = false;
        bool target_is_course_in_gcr = false;
        bool target_is_course_on_report_card = false;
        int target_grading_scale_type = 0;

        // prepping handling the matching course names loop
        short source_year = 0;
        short source_course_number = 0;
        string source_course_name = "";
        string source_course_weight = "";
        int source_divisor = 0;
        bool source_is_course_in_gpa = false;
        bool source_is_course_in_gcr = false;
        bool source_is_course_on_report_card = false;
        int source_grading_scale_type = 0;

        int num_duplicates = 0;
        bool removed_some = false;
        while (distinct_duplicates_table.Rows.Count > 0)
        {
            num_duplicates = distinct_duplicates_table.Rows.Count;
            // Reloaded on each pass so the counts reflect the repointing done by earlier passes.
            DataTable student_record_where = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT AutoSequenceID, CourseNum, Year, StuRefNum, TermNumber, GradeNumber, IsStudentInGPA, IsStudentInGCR, IsTransferGrade, GradeLevel, Comment, InstitutionProviding FROM " + tablename_transcript_students_to_modify + " WHERE Year = " + ddl_school_years.SelectedValue + ";");
            // setting up the next duplicate course name match, if any

            target_year = Convert.ToInt16(distinct_duplicates_table.Rows[0]["Year"]);
            target_name = distinct_duplicates_table.Rows[0]["CourseName"].ToString();
            target_course_weight = distinct_duplicates_table.Rows[0]["CourseWeight"].ToString();
            target_divisor = Convert.ToInt32(distinct_duplicates_table.Rows[0]["Divisor"]);
            target_is_course_in_gpa = Convert.ToBoolean(distinct_duplicates_table.Rows[0]["IsCourseInGPA"]);
            target_is_course_in_gcr = Convert.ToBoolean(distinct_duplicates_table.Rows[0]["IsCourseInGCR"]);
            target_is_course_on_report_card = Convert.ToBoolean(distinct_duplicates_table.Rows[0]["IsCourseOnReportCard"]);
            // The filter built next doubles single quotes in the name for DataTable expression
            // syntax and writes the flags as True or False, which that syntax reads as booleans.
            target_grading_scale_type = Convert.ToInt32(distinct_duplicates_table.Rows[0]["GradingScaleType"]);

            // only do it once for a given name, that resolves all duplicates of that name first
            DataRow[] dr_duplicate_set = distinct_duplicates_table.Select("Year=" + target_year.ToString() + " AND CourseName='" + target_name.Replace("'", "''") + "' AND CourseWeight='" + target_course_weight + "' AND Divisor='" + target_divisor.ToString() + "' AND IsCourseInGPA=" + target_is_course_in_gpa.ToString() + " AND IsCourseInGCR=" + target_is_course_in_gcr.ToString() + " AND IsCourseOnReportCard=" + target_is_course_on_report_card.ToString() + " AND GradingScaleType='" + target_grading_scale_type.ToString() + "'");

            short most_used_course_number = 0;
            int max_consecutive_count = 0;
            for (short course_name_iterator = 0; course_name_iterator < dr_duplicate_set.Count(); ++course_name_iterator)
            {
                source_year = Convert.ToInt16(dr_duplicate_set[course_name_iterator]["Year"]);
                source_course_number = Convert.ToInt16(dr_duplicate_set[course_name_iterator]["CourseNum"]);
                source_course_name = dr_duplicate_set[course_name_iterator]["CourseName"].ToString();
                source_course_weight = dr_duplicate_set[course_name_iterator]["CourseWeight"].ToString();
                source_divisor = Convert.ToInt32(dr_duplicate_set[course_name_iterator]["Divisor"]);
                source_is_course_in_gpa = Convert.ToBoolean(dr_duplicate_set[course_name_iterator]["IsCourseInGPA"]);
                source_is_course_in_gcr = Convert.ToBoolean(dr_duplicate_set[course_name_iterator]["IsCourseInGCR"]);
                source_is_course_on_report_card = Convert.ToBoolean(dr_duplicate_set[course_name_iterator]["IsCourseOnReportCard"]);
                source_grading_scale_type = Convert.ToInt32(dr_duplicate_set[course_name_iterator]["GradingScaleType"]);

                // Counts student rows per candidate; ties keep the earlier candidate because the
                // comparison is strict.
                int most_used_current_count = student_record_where.Select("Year=" + source_year.ToString() + " AND CourseNum=" + source_course_number.ToString()).Count();
                if (most_used_current_count > max_consecutive_count)
                {
                    max_consecutive_count = most_used_current_count;
                    most_used_course_number = source_course_number;
                }
            }
            // With no student rows on any candidate, the first row's number is kept.
            if (max_consecutive_count == 0)
            {
                most_used_course_number = Convert.ToInt16(distinct_duplicates_table.Rows[0]["CourseNum"]);
            }

            for (short course_name_iterator = 0; course_name_iterator < dr_duplicate_set.Count(); ++course_name_iterator)
            {
                source_year = Convert.ToInt16(dr_duplicate_set[course_name_iterator]["Year"]);
                source_course_number = Convert.ToInt16(dr_duplicate_set[course_name_iterator]["CourseNum"]);
                source_course_name = dr_duplicate_set[course_name_iterator]["CourseName"].ToString();
                source_course_weight = dr_duplicate_set[course_name_iterator]["CourseWeight"].ToString();
                source_divisor = Convert.ToInt32(dr_duplicate_set[course_name_iterator]["Divisor"]);
                source_is_course_in_gpa = Convert.ToBoolean(dr_duplicate_set[course_name_iterator]["IsCourseInGPA"]);
                source_is_course_in_gcr = Convert.ToBoolean(dr_duplicate_set[course_name_iterator]["IsCourseInGCR"]);
                source_is_course_on_report_card = Convert.ToBoolean(dr_duplicate_set[course_name_iterator]["IsCourseOnReportCard"]);
                source_grading_scale_type = Convert.ToInt32(dr_duplicate_set[course_name_iterator]["GradingScaleType"]);

                // A row is folded into the kept course only if every key field equals the target's
                // and its number differs.
                if (source_year == target_year &&
                    source_course_name.Trim().ToLower() == target_name.Trim().ToLower() &&
                    source_course_weight == target_course_weight &&
                    source_divisor == target_divisor &&
                    source_is_course_in_gpa == target_is_course_in_gpa &&
                    source_is_course_in_gcr == target_is_course_in_gcr &&
                    source_is_course_on_report_card == target_is_course_on_report_card &&
                    source_grading_scale_type == target_grading_scale_type &&
                    source_course_number != most_used_course_number) // found one that needs fixing
                {
                    //fixing the student and courses tables
                    TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tablename_transcript_students_to_modify + " SET CourseNum='" + most_used_course_number.ToString() + "' WHERE Year='" + target_year.ToString() + "' AND CourseNum='" + source_course_number.ToString() + "';");
                    // The emptied name makes this row look like a free slot to AddCourseNumber and
                    // keeps it out of later duplicate groups, which exclude empty names.
                    TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tablename_transcript_courses_to_modify + " SET CourseName='' WHERE Year='" + target_year.ToString() + "' AND CourseNum='" + source_course_number.ToString() + "';");
                }
            }

            //cull the distinct_duplicates_table from the records that were just handled as duplicates...if any were
            removed_some = false;
            // Marks every row of the handled group, using the same key comparison as above.
            for (int i = 0; i < distinct_duplicates_table.Rows.Count; ++i)
            {
                source_year = Convert.ToInt16(distinct_duplicates_table.Rows[i]["Year"]);
                source_course_name = distinct_duplicates_table.Rows[i]["CourseName"].ToString();
                source_course_weight = distinct_duplicates_table.Rows[i]["CourseWeight"].ToString();
                source_divisor = Convert.ToInt32(distinct_duplicates_table.Rows[i]["Divisor"]);
                source_is_course_in_gpa = Convert.ToBoolean(distinct_duplicates_table.Rows[i]["IsCourseInGPA"]);
                source_is_course_in_gcr = Convert.ToBoolean(distinct_duplicates_table.Rows[i]["IsCourseInGCR"]);
                source_is_course_on_report_card = Convert.ToBoolean(distinct_duplicates_table.Rows[i]["IsCourseOnReportCard"]);
                source_grading_scale_type = Convert.ToInt32(distinct_duplicates_table.Rows[i]["GradingScaleType"]);

                if (source_year == target_year &&
                    source_course_name.Trim().ToLower() == target_name.Trim().ToLower() &&
                    source_course_weight == target_course_weight &&
                    source_divisor == target_divisor &&
                    source_is_course_in_gpa == target_is_course_in_gpa &&
                    source_is_course_in_gcr == target_is_course_in_gcr &&
                    source_is_course_on_report_card == target_is_course_on_report_card &&
                    source_grading_scale_type == target_grading_scale_type)
                {
                    distinct_duplicates_table.Rows[i].Delete();
                    removed_some = true;
                }
            }
            if (removed_some == true)
                distinct_duplicates_table.AcceptChanges();

            // The requery no longer returns the emptied rows, so the next pass takes the first
            // group still duplicated.
            distinct_duplicates_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable(s);	//  restarting the duplicate checking loop
            // The loop breaks when a pass removes nothing the query can see, adding an entry that
            // blocks the student and attendance merges.
            if (distinct_duplicates_table.Rows.Count == num_duplicates)
            {
                lbox_error_list.Items.Add("An iteration of the major loop in MergeDuplicateSourceCourses() did not process a match.");
                break;
            }
        }
    }
    /// <summary>
    /// Confirms that all eight live tables exist, four per building, checking the source before the
    /// destination. The first missing one is named in lbl_import_status and stops the import; the
    /// working tables are not checked here.
    /// </summary>
    private bool CheckOkayToProceed()
    {
        if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SHOW TABLES LIKE '" + tablename_transcript_courses_source_requested + "';").Rows.Count == 0)
        {
            lbl_import_status.Text = "Unable to proceed. Missing table " + tablename_transcript_courses_source_requested + ".";
            return false;
        }
        if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SHOW TABLES LIKE '" + tablename_transcript_grades_source_requested + "';").Rows.Count == 0)
        {
            lbl_import_status.Text = "Unable to proceed. Missing table " + tablename_transcript_grades_source_requested + ".";
            return false;
        }
        if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SHOW TABLES LIKE '" + tablename_transcript_students_source_requested + "';").Rows.Count == 0)
        {
            lbl_import_status.Text = "Unable to proceed. Missing table " + tablename_transcript_students_source_requested + ".";
            return false;
        }
        if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SHOW TABLES LIKE '" + tablename_transcript_attendance_source_requested + "';").Rows.Count == 0)
        {
            lbl_import_status.Text = "Unable to proceed. Missing table " + tablename_transcript_attendance_source_requested + ".";
            return false;
        }

        if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SHOW TABLES LIKE '" + tablename_transcript_courses_destination_requested + "';").Rows.Count == 0)
        {
            lbl_import_status.Text = "Unable to proceed. Missing table " + tablename_transcript_courses_destination_requested + ".";
            return false;
        }
        if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SHOW TABLES LIKE '" + tablename_transcript_grades_destination_requested + "';").Rows.Count == 0)
        {
            lbl_import_status.Text = "Unable to proceed. Missing table " + tablename_transcript_grades_destination_requested + ".";
            return false;
        }
        if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SHOW TABLES LIKE '" + tablename_transcript_students_destination_requested + "';").Rows.Count == 0)
        {
            lbl_import_status.Text = "Unable to proceed. Missing table " + tablename_transcript_students_destination_requested + ".";
            return false;
        }
        if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SHOW TABLES LIKE '" + tablename_transcript_attendance_destination_requested + "';").Rows.Count == 0)
        {
            lbl_import_status.Text = "Unable to proceed. Missing table " + tablename_transcript_attendance_destination_requested + ".";
            return false;
        }

        return true;
    }
    /// <summary>
    /// Hands each of the four destination table names to SqlGenericFunctions.CreateTableBackup
    /// before any duplicate merge or import changes them.
    /// </summary>
    private void BackupTranscriptTables()
    {
        SqlGenericFunctions.CreateTableBackup(tablename_transcript_courses_destination_requested);
        SqlGenericFunctions.CreateTableBackup(tablename_transcript_grades_destination_requested);
        SqlGenericFunctions.CreateTableBackup(tablename_transcript_students_destination_requested);
        SqlGenericFunctions.CreateTableBackup(tablename_transcript_attendance_destination_requested);
    }
    /// <summary>
    /// Builds the four working tables for one import. Each is refused if its name already exists,
    /// then created with CREATE TABLE LIKE and filled from the source building: courses and grades
    /// for the selected year, student rows for that year and grade level, and attendance rows of
    /// those students. Student keys (CourseNum, Year, StuRefNum, TermNumber) that occur more than
    /// once in the source are removed from the working students and listed in a repeater. Returns
    /// false only on an existing name; tables already created in the same call stay in place.
    /// </summary>
    private bool PopulateTemporaryTables()
    {
        // The current-year Students table only supplies names for the skipped-records report.
        string students_tablename_current_year = SqlTableDefinitions.GetAYearTablename("Students");

        // we need to make working copies we can modify at our pleasure without hurting the actual production stuff

        // Transcript_Courses
        if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SHOW TABLES LIKE '" + tablename_transcript_courses_source_temporary + "';").Rows.Count >= 1)
        {
            lbl_import_status.Text = "Unable to proceed. Temporary table already exists " + tablename_transcript_courses_source_temporary + ".";
            return false;	// we dont expect the table to exist with this temporary_table_tags
        }

        // CREATE TABLE LIKE copies the column layout and indexes of the live table, so the working
        // table matches it column for column.
        TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + tablename_transcript_courses_source_temporary + " LIKE " + tablename_transcript_courses_source_requested + ";");	// replicating
        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename_transcript_courses_source_temporary + " SELECT * FROM " + tablename_transcript_courses_source_requested + " WHERE Year=" + ddl_school_years.SelectedValue + ";");	// so we wind up with a table that looks like the active one, but only for the year we chose

        // Transcript_Grades
        if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SHOW TABLES LIKE '" + tablename_transcript_grades_source_temporary + "';").Rows.Count >= 1)
        {
            lbl_import_status.Text = "Unable to proceed. Temporary table already exists " + tablename_transcript_grades_source_temporary + ".";
            return false;
        }

        TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + tablename_transcript_grades_source_temporary + " LIKE " + tablename_transcript_grades_source_requested + ";");
        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename_transcript_grades_source_temporary + " SELECT * FROM " + tablename_transcript_grades_source_requested + " WHERE Year=" + ddl_school_years.SelectedValue + ";");

        // Transcript_Students
        if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SHOW TABLES LIKE '" + tablename_transcript_students_source_temporary + "';").Rows.Count >= 1)
        {
            lbl_import_status.Text = "Unable to proceed. Temporary table already exists " + tablename_transcript_students_source_temporary + ".";
            return false;	// we dont expect the table to exist with this temporary_table_tags
        }

        TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + tablename_transcript_students_source_temporary + " LIKE " + tablename_transcript_students_source_requested + ";");
        // Only students at the chosen grade level are copied. Courses and grades above are copied
        // for all levels and are narrowed later by the joins in OK_OnClick.
        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename_transcript_students_source_temporary + " SELECT * FROM " + tablename_transcript_students_source_requested + " WHERE Year=" + ddl_school_years.SelectedValue + " AND GradeLevel=" + ddl_grades.SelectedValue + ";");

        // Transcript_Attendance
        if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SHOW TABLES LIKE '" + tablename_transcript_attendance_source_temporary + "';").Rows.Count >= 1)
        {
            lbl_import_status.Text = "Unable to proceed. Temporary table already exists " + tablename_transcript_attendance_source_temporary + ".";
            return false;	// we dont expect the table to exist with this temporary_table_tags
        }

        TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + tablename_transcript_attendance_source_temporary + " LIKE " + tablename_transcript_attendance_source_requested + ";");
        // An attendance row joins once per student transcript row, so DISTINCT keeps one copy per
        // attendance row.
        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename_transcript_attendance_source_temporary + " SELECT DISTINCT a.* FROM " + tablename_transcript_attendance_source_requested + " a JOIN " + tablename_transcript_students_source_requested + " s ON a.StuRefNum = s.StuRefNum AND a.Year = s.Year WHERE s.Year = " + ddl_school_years.SelectedValue + " AND s.GradeLevel = " + ddl_grades.SelectedValue + ";");

        // dropping the student course/term collisions so the import doesn't fail
        string query_string = "SELECT" +
                            " ts_source.CourseNum" +
                            " , ts_source.Year" +
                            " , ts_source.StuRefNum" +
                            " , ts_source.TermNumber" +
                            " , COUNT(ts_source.Year) AS DuplicateCount" +
                            " , IF" +
                            "(" +
                            "CONCAT(IFNULL(stu.LastName,''),IFNULL(stu.FirstName,''))=''" +
                            ", ''" +
                            ", CONCAT(IFNULL(stu.LastName,''), ', ', IFNULL(stu.FirstName,''))" +
                            ") AS StudentName" +
                            " , IFNULL(tc_source.CourseName,'') AS CourseName ";
                            // From 2022 the report shows UserCourseID as the course number;
                            // earlier years show CourseNum.
                            if (Convert.ToInt32(ddl_school_years.SelectedValue) >= 2022)
                            {
                                query_string += ", tc_source.UserCourseID AS CourseNumDisplay ";
                            }
                            else
                            {
                                query_string += ", tc_source.CourseNum AS CourseNumDisplay ";
                            }
                            query_string += ", s_terms.TermCodeDesc AS TermValue" +
                            " FROM " + tablename_transcript_students_source_requested + " ts_source" +
                            " LEFT JOIN " + tablename_transcript_courses_source_requested + " tc_source ON tc_source.Year = ts_source.Year AND tc_source.CourseNum = ts_source.CourseNum" +
                            " LEFT JOIN " + students_tablename_current_year + " stu ON stu.StuRefNum = ts_source.StuRefNum" +
                            " JOIN Static_Terms s_terms ON s_terms.TermCode = ts_source.TermNumber" +
                            " WHERE ts_source.Year = " + ddl_school_years.SelectedValue + "" +
                            " GROUP BY ts_source.CourseNum,ts_source.Year,ts_source.StuRefNum,ts_source.TermNumber" +
                            " HAVING COUNT(ts_source.Year) > 1" +
                            " ORDER BY ts_source.CourseNum,ts_source.TermNumber,StudentName;";
        // The report groups the live source student rows of the selected year by CourseNum, Year,
        // StuRefNum and TermNumber and lists groups with more than one row, across all grade
        // levels. StudentName is "Last, First", or empty when both parts are missing. The inner
        // join to Static_Terms leaves out groups whose TermNumber has no term entry, so the listed
        // count can differ from the number of rows deleted below.
        DataTable dt_skipped_records_import = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query_string);
        if (dt_skipped_records_import.Rows.Count > 0)
        {
            // Deletes every working row that shares a duplicated key, not only the extra copies: a
            // student with two rows for the same course and term in the source imports neither.
            int numberAffected = TelmeLio.DataAccess.RunNonQueryTransaction("DELETE ts " +
                                                                            "FROM " + tablename_transcript_students_source_temporary + " ts " +
                                                                            "INNER JOIN ( " +
                                                                            "SELECT CourseNum,Year,StuRefNum,TermNumber,COUNT(Year) AS DuplicateCount " +
                                                                            "FROM " + tablename_transcript_students_source_requested + " " +
                                                                            "WHERE Year=" + ddl_school_years.SelectedValue + " " +
                                                                            "GROUP BY CourseNum,Year,StuRefNum,TermNumber " +
                                                                            "HAVING COUNT(Year)>1 " +
                                                                            ") rem ON rem.CourseNum=ts.CourseNum AND rem.Year=ts.Year AND rem.StuRefNum=ts.StuRefNum AND rem.TermNumber=ts.TermNumber;");
            lbl_results_students_skipped.Text = dt_skipped_records_import.Rows.Count.ToString() + " student transcript records skipped";

			// Both the deleted count and the reported count go to the warning log because they can
			// differ, as described above.
			string tempString = numberAffected.ToString() + " student transcript records skipped. " + dt_skipped_records_import.Rows.Count.ToString() + " records reported skipped to the user.";
			SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), tempString);

            // The repeater shows the rows the report query returned, and its section is made
            // visible.
            rpt_records_skipped_during_import.DataSource = dt_skipped_records_import;
            rpt_records_skipped_during_import.DataBind();
            ph_records_skipped_during_import.Visible = true;
        }
        else
        {
            lbl_results_students_skipped.Text = "0 student transcript records skipped";
            ph_records_skipped_during_import.Visible = false;
        }

        // Reached once all four tables are built; an empty working student table still returns
        // true.
        return true;
    }
    /// <summary>
    /// Builds, but does not run, two UPDATE statements that move one grade number to
    /// new_grade_number plus GRADE_OFFSET in the working grade and working student tables of one
    /// year. Parking at the offset keeps a moved grade apart from a source grade still holding the
    /// destination number, which UnifyTranscriptGrades may process later. FinalizeGradeNumbers
    /// removes the offset. For example, old 3, new 5 and year 2023 set rows holding 3 to 1005 in
    /// both tables.
    /// </summary>
    private void UpdateGradeNumber(int old_grade_number, int new_grade_number, int transcript_year, out string append_to_mass_changes_string)
    {
        new_grade_number += GRADE_OFFSET; // give the source grade table something to work with
        string change_grade_number_query = "UPDATE " + tablename_transcript_grades_source_temporary + " SET GradeNumber='" + new_grade_number.ToString() + "' WHERE Year='" + transcript_year.ToString() + "' AND GradeNumber='" + old_grade_number.ToString() + "';";
        string change_grades_query = "UPDATE " + tablename_transcript_students_source_temporary + " SET GradeNumber='" + new_grade_number.ToString() + "' WHERE Year='" + transcript_year.ToString() + "' AND GradeNumber='" + old_grade_number.ToString() + "';";
        append_to_mass_changes_string = change_grade_number_query + change_grades_query;
    }
    /// <summary>
    /// Course counterpart of UpdateGradeNumber: for old 17, new 230 and year 2023, the two
    /// statements set CourseNum 10230 on working course and student rows holding 17.
    /// </summary>
    private void UpdateCourseNumber(int old_course_number, int new_course_number, int transcript_year, out string append_to_mass_changes_string)
    {
        new_course_number += COURSE_OFFSET; // give the source course table something to work with
        string change_course_number_query = "UPDATE " + tablename_transcript_courses_source_temporary + " SET CourseNum = '" + new_course_number.ToString() + "' WHERE Year = '" + transcript_year.ToString() + "' AND CourseNum = '" + old_course_number.ToString() + "';";
        string change_students_query = "UPDATE " + tablename_transcript_students_source_temporary + " SET CourseNum = '" + new_course_number.ToString() + "' WHERE Year = '" + transcript_year.ToString() + "' AND CourseNum = '" + old_course_number.ToString() + "';";
        append_to_mass_changes_string = change_course_number_query + change_students_query;
    }
    /// <summary>
    /// Turns parked grade numbers back into real ones in the working tables. The first query
    /// subtracts GRADE_OFFSET from parked numbers and finds year and number pairs held by both an
    /// unparked row and a parked one. On each such pair the unparked grade row is deleted, since
    /// the parked row is about to take that number. Then every number above the offset is lowered
    /// in the grade and student tables, and each year that had a clash is filled up to 100 slots
    /// with PopulateMissingGrades on the working table.
    /// </summary>
    private void FinalizeGradeNumbers()
    {
        System.Data.DataTable there_were_duplicates = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Year,GradeNumber FROM ( SELECT Year,GradeNumber FROM " + tablename_transcript_grades_source_temporary + " WHERE GradeNumber < '" + GRADE_OFFSET.ToString() + "' UNION ALL SELECT Year,GradeNumber-" + GRADE_OFFSET.ToString() + " AS GradeNumber FROM " + tablename_transcript_grades_source_temporary + " WHERE GradeNumber > '" + GRADE_OFFSET.ToString() + "' ) tg3 GROUP BY Year, GradeNumber HAVING COUNT(GradeNumber) > '1';");
        short duplicate_year; short duplicate_grade_number;
        for (short i = 0; i < there_were_duplicates.Rows.Count; i++)
        {
            duplicate_year = Convert.ToInt16(there_were_duplicates.Rows[i]["Year"]);
            duplicate_grade_number = Convert.ToInt16(there_were_duplicates.Rows[i]["GradeNumber"]);
            // Only the unparked row matches, because the parked one still carries the number plus
            // 1000. For example, unparked 5 and parked 1005 in 2023 clash: row 5 is deleted and
            // 1005 becomes 5. Student rows are not touched by this delete.
            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename_transcript_grades_source_temporary + " WHERE Year = '" + duplicate_year.ToString() + "' AND GradeNumber = '" + duplicate_grade_number.ToString() + "';");
        }

        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tablename_transcript_grades_source_temporary + " SET GradeNumber = GradeNumber-" + GRADE_OFFSET.ToString() + " WHERE GradeNumber > " + GRADE_OFFSET.ToString() + ";");	// convert the temporary grade table using new numbers, eliminating the offset
        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tablename_transcript_students_source_temporary + " SET GradeNumber=GradeNumber-" + GRADE_OFFSET.ToString() + " WHERE GradeNumber > " + GRADE_OFFSET.ToString() + ";");	// convert the temporary student table using new numbers, eliminating the offset

        // there may be missing grade slots now, repopulating missing grade numbers for each year that had duplicates
        System.Data.DataTable dt_grades_destination = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Year, GradeNumber, GradeName, GradeValue, IsGradeInGPA, IsGradeInGCR, RaisedValue, LoweredValue FROM " + tablename_transcript_grades_source_temporary + ";");
        // Filling is limited to years with a clash. The DataTable is reloaded after the
        // renumbering, so PopulateMissingGrades sees the final numbers.
        for (short i = 0; i < there_were_duplicates.Rows.Count; i++)
        {
            duplicate_year = Convert.ToInt16(there_were_duplicates.Rows[i]["Year"]);
            PopulateMissingGrades(duplicate_year, ref dt_grades_destination, tablename_transcript_grades_source_temporary);
        }
    }
    /// <summary>
    /// Course counterpart of FinalizeGradeNumbers, using COURSE_OFFSET and PopulateMissingCourses
    /// on the working course table. For example, unparked 230 and parked 10230 in 2023 clash: row
    /// 230 is deleted and 10230 becomes 230.
    /// </summary>
    private void FinalizeCourseNumbers()
    {
        System.Data.DataTable there_were_duplicates = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Year, CourseNum FROM ( SELECT Year, CourseNum FROM " + tablename_transcript_courses_source_temporary + " WHERE CourseNum < '" + COURSE_OFFSET.ToString() + "' UNION ALL SELECT Year, CourseNum-" + COURSE_OFFSET.ToString() + " AS CourseNum FROM " + tablename_transcript_courses_source_temporary + " WHERE CourseNum > '" + COURSE_OFFSET.ToString() + "') tg3  GROUP BY Year, CourseNum HAVING COUNT(CourseNum) > '1';");
        short duplicate_year; short duplicate_course_number;
        for (short i = 0; i < there_were_duplicates.Rows.Count; i++)
        {
            duplicate_year = Convert.ToInt16(there_were_duplicates.Rows[i]["Year"]);
            duplicate_course_number = Convert.ToInt16(there_were_duplicates.Rows[i]["CourseNum"]);
            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename_transcript_courses_source_temporary + " WHERE Year = '" + duplicate_year.ToString() + "' AND CourseNum = '" + duplicate_course_number.ToString() + "';");
        }

        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tablename_transcript_courses_source_temporary + " SET CourseNum = CourseNum-" + COURSE_OFFSET.ToString() + " WHERE CourseNum > " + COURSE_OFFSET.ToString() + ";");	// convert the temporary course table using new numbers, eliminating the offset
        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tablename_transcript_students_source_temporary + " SET CourseNum = CourseNum-" + COURSE_OFFSET.ToString() + " WHERE CourseNum > " + COURSE_OFFSET.ToString() + ";");	// convert the temporary student table using new numbers, eliminating the offset

        // there may be missing course slots now, repopulating missing course numbers for each year that had duplicates
        System.Data.DataTable dt_courses_destination = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum, UserCourseID , Year, CourseName, CourseWeight, Divisor, IsCourseInGPA, IsCourseInGCR, IsCourseOnReportCard, GradingScaleType, CourseArea, CourseTitle, CourseSite, AccredProgArea, InstitutionProvidingCourse, NcesCode, UpdateDate FROM " + tablename_transcript_courses_source_temporary + ";");
        for (short i = 0; i < there_were_duplicates.Rows.Count; i++)
        {
            duplicate_year = Convert.ToInt16(there_were_duplicates.Rows[i]["Year"]);
            // PopulateMissingCourses fills the working course table of that year up to its slot
            // limit: numbers 1 to 2999 from 2022, or 998 slots before 2022.
            PopulateMissingCourses(duplicate_year, ref dt_courses_destination, tablename_transcript_courses_source_temporary);
        }
    }
    /// <summary>
    /// Claims a blank slot in the destination grade table of the source row's year for a source
    /// grade with no name match, first topping the year up to 100 slots if it has fewer rows. The
    /// lowest slot above 1 with a blank name is filled in dt_grades_destination in memory, and an
    /// UPDATE for the live destination row is returned through the out parameter. If the slot
    /// number differs from the source number, the working rows are also queued for renumbering.
    /// Returns false when the year has no blank slot.
    /// </summary>
    private bool AddGradeNumber(DataRow source_grade_record, ref DataTable dt_grades_destination, out string append_to_mass_changes_string)	// we are always going to be updating one record, so will always provide the proper query text for GradeNumber change
    {
        int source_grade_year = Convert.ToInt32(source_grade_record["Year"]);
        int source_grade_number = Convert.ToInt32(source_grade_record["GradeNumber"]);
        string source_grade_name = source_grade_record["GradeName"].ToString();
        string source_grade_value = source_grade_record["GradeValue"].ToString();
        bool source_is_grade_in_gpa = Convert.ToBoolean(source_grade_record["IsGradeInGPA"]);
        bool source_is_grade_in_gcr = Convert.ToBoolean(source_grade_record["IsGradeInGCR"]);
        string source_raised_value = source_grade_record["RaisedValue"].ToString();
        string source_lowered_value = source_grade_record["LoweredValue"].ToString();

        append_to_mass_changes_string = "";

        DataRow[] records_of_that_year_in_destination;
        records_of_that_year_in_destination = dt_grades_destination.Select("Year = " + source_grade_year.ToString(), "GradeNumber ASC");
        // For example, a destination year with 37 grade rows gets the missing numbers up to 100
        // inserted right away into both the DataTable and the live destination table, not through
        // the batched SQL, before the search starts.
        if (records_of_that_year_in_destination.Count() < GRADES_PER_YEAR)	// need to make sure the year we are looking at has a complete grade table, populating missing grade numbers if they do not already exist
        {
            PopulateMissingGrades(source_grade_year, ref dt_grades_destination, tablename_transcript_grades_destination_requested);

            // and now we have more datarecords than we had
            records_of_that_year_in_destination = dt_grades_destination.Select("Year = " + source_grade_year.ToString(), "GradeNumber ASC");
        }
        // we will start with the record with the lowest grade number that has an open name slot
        {
            int destination_grade_counter = 0;
            int source_grade_records_in_destination = 0;
            int checking_destination_grade_number = 0;
            string checking_destination_grade_name = "";
            int destination_datarow_loop_counter = 0;
            int destination_datarows_in_destination = 0;
            int checking_destination_year = 0, checking_destination_grade_number_of_existing_slot = 0;
            string mass_changes_string = "";

            source_grade_records_in_destination = records_of_that_year_in_destination.Count();
            // Rows are in ascending number order, so the first blank slot found is the lowest.
            for (destination_grade_counter = 0; destination_grade_counter < source_grade_records_in_destination; ++destination_grade_counter)
            {
                checking_destination_grade_number = Convert.ToInt32(records_of_that_year_in_destination[destination_grade_counter]["GradeNumber"]);
                checking_destination_grade_name = records_of_that_year_in_destination[destination_grade_counter]["GradeName"].ToString();
                if (checking_destination_grade_number > 1 && checking_destination_grade_name.Trim() == "")	// this grade number stuff has to exclude 1 since the transcript_grades table is supposed to start with a grade record number of 1
                {
                    destination_datarows_in_destination = dt_grades_destination.Rows.Count;
                    // The matching row is looked up again in the full table by Year and number,
                    // and the source values are written into it so later calls see the slot as
                    // used.
                    for (destination_datarow_loop_counter = 0; destination_datarow_loop_counter < destination_datarows_in_destination; ++destination_datarow_loop_counter)
                    {
                        checking_destination_year = Convert.ToInt32(dt_grades_destination.Rows[destination_datarow_loop_counter]["Year"]);
                        checking_destination_grade_number_of_existing_slot = Convert.ToInt32(dt_grades_destination.Rows[destination_datarow_loop_counter]["GradeNumber"]);
                        if (checking_destination_year == source_grade_year && checking_destination_grade_number_of_existing_slot == checking_destination_grade_number)
                        {
                            dt_grades_destination.Rows[destination_datarow_loop_counter]["Year"] = checking_destination_year;
                            dt_grades_destination.Rows[destination_datarow_loop_counter]["GradeNumber"] = checking_destination_grade_number_of_existing_slot;
                            dt_grades_destination.Rows[destination_datarow_loop_counter]["GradeName"] = source_grade_name;
                            dt_grades_destination.Rows[destination_datarow_loop_counter]["GradeValue"] = source_grade_value;
                            dt_grades_destination.Rows[destination_datarow_loop_counter]["IsGradeInGPA"] = source_is_grade_in_gpa;
                            dt_grades_destination.Rows[destination_datarow_loop_counter]["IsGradeInGCR"] = source_is_grade_in_gcr;
                            dt_grades_destination.Rows[destination_datarow_loop_counter]["RaisedValue"] = source_raised_value;
                            dt_grades_destination.Rows[destination_datarow_loop_counter]["LoweredValue"] = source_lowered_value;
                            break; // this datarow is who we need to be since the year and grade number matches
                        }
                    }
                    if (destination_datarow_loop_counter == destination_datarows_in_destination)	// we found our record in the year list, but cannot find it in the full table
                    {
                        lbox_error_list.Items.Add("Unable to find grade record " + destination_datarow_loop_counter.ToString() + " that we previously found.");
                        break;
                    }
                    // The name goes through GalmeNia.Common_thread_safe.StringCleaner and the
                    // other text values through MySqlHelper.EscapeString before being quoted, and
                    // the flags are written as 0 or 1. The statement targets the live destination
                    // table at the claimed slot number.
                    string change_grade_name_query = "UPDATE " + tablename_transcript_grades_destination_requested + " SET GradeName='" + GalmeNia.Common_thread_safe.StringCleaner(source_grade_name) + "', GradeValue='" + MySqlHelper.EscapeString(source_grade_value) + "', IsGradeInGPA='" + Convert.ToInt16(source_is_grade_in_gpa).ToString() + "', IsGradeInGCR='" + Convert.ToInt16(source_is_grade_in_gcr).ToString() + "', RaisedValue='" + MySqlHelper.EscapeString(source_raised_value) + "', LoweredValue='" + MySqlHelper.EscapeString(source_lowered_value) + "', UpdateUsername = '2ndBuildingImport', UpdateDate = NOW() WHERE Year = '" + source_grade_year.ToString() + "' AND GradeNumber = '" + checking_destination_grade_number.ToString() + "';";
                    append_to_mass_changes_string = change_grade_name_query;
                    if (source_grade_number == checking_destination_grade_number)	// if the grade numbers are the same in both tables, they are now in lockstep
                        break;
                    UpdateGradeNumber(source_grade_number, checking_destination_grade_number, source_grade_year, out mass_changes_string);	// otherwise the source grade number has to be moved as well
                    append_to_mass_changes_string += mass_changes_string;
                    break;
                }
            }
            // The counter reaches the row count only when no blank slot was found; any break
            // leaves it smaller.
            if (destination_grade_counter == source_grade_records_in_destination)	// we didnt find an empty grade name in the year we looked into
                return false;
            else
                return true;
        }
    }
    /// <summary>
    /// Course counterpart of AddGradeNumber, with two differences: destination rows are scanned
    /// from the highest number down, and the slot limits depend on the year (3000 rows from 2022,
    /// 998 before, where number 600 is also never claimed). The matching row in
    /// dt_courses_destination takes the source values so later calls see the slot as used. The
    /// returned UPDATE writes them, including the source UserCourseID, to the live destination
    /// table.
    /// </summary>
    private bool AddCourseNumber(DataRow source_course_record, ref DataTable dt_courses_destination, out string append_to_mass_changes_string)	// we are always going to be updating one record, so will always provide the proper query text for CourseNumber change
    {
        int source_course_year = Convert.ToInt32(source_course_record["Year"]);
        int source_course_number = Convert.ToInt32(source_course_record["CourseNum"]);
        string source_user_course_number = source_course_record["UserCourseID"].ToString();
        string source_course_name = source_course_record["CourseName"].ToString();
        string source_course_weight = source_course_record["CourseWeight"].ToString();
        int source_divisor = Convert.ToInt32(source_course_record["Divisor"]);
        bool source_is_course_in_gpa = Convert.ToBoolean(source_course_record["IsCourseInGPA"]);
        bool source_is_course_in_gcr = Convert.ToBoolean(source_course_record["IsCourseInGCR"]);
        bool source_is_course_on_report_card = Convert.ToBoolean(source_course_record["IsCourseOnReportCard"]);
        int source_grading_scale_type = Convert.ToInt32(source_course_record["GradingScaleType"]);
        int source_course_area = Convert.ToInt32(source_course_record["CourseArea"]);
        int source_course_title = Convert.ToInt32(source_course_record["CourseTitle"]);
        int source_course_site = Convert.ToInt32(source_course_record["CourseSite"]);
        int source_app_program_area = Convert.ToInt32(source_course_record["AccredProgArea"]);
        string source_institution_providing_course = source_course_record["InstitutionProvidingCourse"].ToString();
        string source_nces_code = source_course_record["NcesCode"].ToString();

        append_to_mass_changes_string = "";

        DataRow[] records_of_that_year_in_destination;
        // Descending order means the highest blank number is claimed first: after a 2023 year is
        // topped up, the first candidate is 2999 if it is blank.
        records_of_that_year_in_destination = dt_courses_destination.Select("Year = " + source_course_year.ToString(), "CourseNum DESC");
        // For example, a 2021 year with 500 rows is below 998 and is topped up.
        // PopulateMissingCourses creates at most 2999 numbers, so a year from 2022 stays below
        // 3000 rows unless it has numbers outside that range, and the top-up runs on every call
        // for such years.
        if (source_course_year >= 2022)
        {
            if (records_of_that_year_in_destination.Count() < 3000)	// need to make sure the year we are looking at has a complete course table, populating missing course numbers if they do not already exist
            {
                PopulateMissingCourses(source_course_year, ref dt_courses_destination, tablename_transcript_courses_destination_requested);

                // and now we have more datarecords than we had
                records_of_that_year_in_destination = dt_courses_destination.Select("Year = " + source_course_year.ToString(), "CourseNum DESC");
            }
        }
        else if (records_of_that_year_in_destination.Count() < COURSES_PER_YEAR - 2)	// need to make sure the year we are looking at has a complete course table, populating missing course numbers if they do not already exist
        {
            PopulateMissingCourses(source_course_year, ref dt_courses_destination, tablename_transcript_courses_destination_requested);

            // and now we have more datarecords than we had
            records_of_that_year_in_destination = dt_courses_destination.Select("Year = " + source_course_year.ToString(), "CourseNum DESC");
        }
        // we will look for a course number that has an open name slot
        {
            int destination_course_counter = 0;
            int source_course_records_in_destination = 0;
            int checking_destination_course_number = 0;
            string checking_destination_course_name = "";
            int destination_datarow_loop_counter = 0;
            int destination_datarows_in_destination = 0;
            int checking_destination_year = 0, checking_destination_course_number_of_existing_slot = 0;
            string mass_changes_string = "";

            string user_destination_course_number = "";

            source_course_records_in_destination = records_of_that_year_in_destination.Count();
            for (destination_course_counter = 0; destination_course_counter < source_course_records_in_destination; ++destination_course_counter)
            {
                checking_destination_course_number = Convert.ToInt32(records_of_that_year_in_destination[destination_course_counter]["CourseNum"]);
                checking_destination_course_name = records_of_that_year_in_destination[destination_course_counter]["CourseName"].ToString();
                // From 2022 on, every number is eligible, 600 included.
                if ((checking_destination_course_number != 600 && source_course_year <= 2021) || source_course_year >= 2022) // before 2022 course number 600 is reserved for the "attendance" class
                {
                    if (checking_destination_course_name.Trim() == "")
                    {
                        destination_datarows_in_destination = dt_courses_destination.Rows.Count;
                        // The matching row is found again in the full table by Year and number and
                        // receives the source values in memory.
                        for (destination_datarow_loop_counter = 0; destination_datarow_loop_counter < destination_datarows_in_destination; ++destination_datarow_loop_counter)
                        {
                            checking_destination_year = Convert.ToInt32(dt_courses_destination.Rows[destination_datarow_loop_counter]["Year"]);
                            checking_destination_course_number_of_existing_slot = Convert.ToInt32(dt_courses_destination.Rows[destination_datarow_loop_counter]["CourseNum"]);
                            if (checking_destination_year == source_course_year && checking_destination_course_number_of_existing_slot == checking_destination_course_number)
                            {
                                dt_courses_destination.Rows[destination_datarow_loop_counter]["Year"] = checking_destination_year;
                                dt_courses_destination.Rows[destination_datarow_loop_counter]["CourseNum"] = checking_destination_course_number_of_existing_slot;
                                dt_courses_destination.Rows[destination_datarow_loop_counter]["UserCourseID"] = user_destination_course_number;
                                dt_courses_destination.Rows[destination_datarow_loop_counter]["CourseName"] = source_course_name;
                                dt_courses_destination.Rows[destination_datarow_loop_counter]["CourseWeight"] = source_course_weight;
                                dt_courses_destination.Rows[destination_datarow_loop_counter]["Divisor"] = source_divisor;
                                dt_courses_destination.Rows[destination_datarow_loop_counter]["IsCourseInGPA"] = source_is_course_in_gpa;
                                dt_courses_destination.Rows[destination_datarow_loop_counter]["IsCourseInGCR"] = source_is_course_in_gcr;
                                dt_courses_destination.Rows[destination_datarow_loop_counter]["IsCourseOnReportCard"] = source_is_course_on_report_card;
                                dt_courses_destination.Rows[destination_datarow_loop_counter]["GradingScaleType"] = source_grading_scale_type;
                                dt_courses_destination.Rows[destination_datarow_loop_counter]["CourseArea"] = source_course_area;
                                dt_courses_destination.Rows[destination_datarow_loop_counter]["CourseTitle"] = source_course_title;
                                dt_courses_destination.Rows[destination_datarow_loop_counter]["CourseSite"] = source_course_site;
                                dt_courses_destination.Rows[destination_datarow_loop_counter]["AccredProgArea"] = source_app_program_area;
                                dt_courses_destination.Rows[destination_datarow_loop_counter]["InstitutionProvidingCourse"] = source_institution_providing_course;
                                dt_courses_destination.Rows[destination_datarow_loop_counter]["NcesCode"] = source_nces_code;
                                break; // this datarow is who we need to be since the year and course number matches
                            }
                        }
                        if (destination_datarow_loop_counter == destination_datarows_in_destination)	// we found our record in the year list, but cannot find it in the full table
                        {
                            lbox_error_list.Items.Add("Unable to find course record " + destination_datarow_loop_counter.ToString() + " that we previously found.");
                            break;
                        }
                        // The live UPDATE writes the source UserCourseID and all other source
                        // values at the claimed number. Text values are escaped with
                        // MySqlHelper.EscapeString, the name is passed through
                        // GalmeNia.Common_thread_safe.StringCleaner, and the flags are written as
                        // 0 or 1.
                        string change_course_name_query = "UPDATE " + tablename_transcript_courses_destination_requested + " SET UserCourseID = '" + MySqlHelper.EscapeString(source_user_course_number) + "' , CourseName = '" + GalmeNia.Common_thread_safe.StringCleaner(source_course_name) + "', CourseWeight = '" + MySqlHelper.EscapeString(source_course_weight) + "', Divisor = '" + source_divisor.ToString() + "', IsCourseInGPA = '" + Convert.ToInt16(source_is_course_in_gpa).ToString() + "', IsCourseInGCR = '" + Convert.ToInt16(source_is_course_in_gcr).ToString() + "', IsCourseOnReportCard = '" + Convert.ToInt16(source_is_course_on_report_card).ToString() + "', GradingScaleType = '" + source_grading_scale_type.ToString() + "', CourseArea = '" + source_course_area.ToString() + "', CourseTitle = '" + source_course_title.ToString() + "', CourseSite = '" + source_course_site.ToString() + "', AccredProgArea = '" + source_app_program_area.ToString() + "', InstitutionProvidingCourse = '" + MySqlHelper.EscapeString(source_institution_providing_course) + "', NcesCode = '" + MySqlHelper.EscapeString(source_nces_code) + "', UpdateUsername = '2ndBuildingImport', UpdateDate = NOW() WHERE Year = '" + source_course_year.ToString() + "' AND CourseNum = '" + checking_destination_course_number.ToString() + "';";
                        append_to_mass_changes_string = change_course_name_query;
                        if (source_course_number == checking_destination_course_number)	// if the course numbers are the same in both tables, they are now in lockstep
                            break;
                        UpdateCourseNumber(source_course_number, checking_destination_course_number, source_course_year, out mass_changes_string);	// otherwise the source course number has to be moved as well
                        append_to_mass_changes_string += mass_changes_string;
                        break;
                    }
                }
            }
            // The counter reaches the row count only when no blank, eligible slot was found.
            if (destination_course_counter == source_course_records_in_destination)	// we didnt find an empty course name in the year we looked into
                return false;
            else
                return true;
        }
    }
    /// <summary>
    /// Makes sure every grade number from 1 to GRADES_PER_YEAR exists for one year, both in the
    /// DataTable and in the given database table. Each missing number gets a placeholder row with a
    /// single-space name and zero values, and all placeholders go into one multi-row INSERT;
    /// nothing is sent when no number is missing. The table argument is the live destination table
    /// when called from AddGradeNumber and the working source table when called from
    /// FinalizeGradeNumbers.
    /// </summary>
    private void PopulateMissingGrades(int source_year, ref DataTable dt_grades_destination, string transcript_grades_table_to_update)
    {
        DataRow[] records_of_that_year_in_destination;
        // The rows found here are a fixed snapshot. Rows added below are not rechecked, which is
        // enough because each number is tested only once.
        records_of_that_year_in_destination = dt_grades_destination.Select("Year = " + source_year.ToString(), "GradeNumber");
        int eligible_grades_found = 0;
        int required_grades = 1;
        DataRow new_thing_grade;

        // plug each missing entry from the beginning through the grade per year limit into the datatable and the database table
        string append_to_new_grades = "";
        bool need_to_save_new_grades = false;
        // Each number is looked up with a linear scan of the snapshot, so one year costs up to 100
        // scans.
        for (required_grades = 1; required_grades <= GRADES_PER_YEAR; ++required_grades)
        {
            for (eligible_grades_found = 0; eligible_grades_found < records_of_that_year_in_destination.Count(); ++eligible_grades_found)
            {
                if (Convert.ToInt32(records_of_that_year_in_destination[eligible_grades_found]["GradeNumber"]) == required_grades)
                    break;
            }
            if (eligible_grades_found == records_of_that_year_in_destination.Count())	// this grade number does not exist in the year yet, so we need to fill it in
            {
                new_thing_grade = dt_grades_destination.NewRow();
                new_thing_grade["Year"] = source_year;
                new_thing_grade["GradeNumber"] = required_grades;
                new_thing_grade["GradeName"] = " ";
                new_thing_grade["GradeValue"] = "0";
                new_thing_grade["IsGradeInGPA"] = false;
                new_thing_grade["IsGradeInGCR"] = false;
                new_thing_grade["RaisedValue"] = "0";
                new_thing_grade["LoweredValue"] = "0";
                dt_grades_destination.Rows.Add(new_thing_grade);
                // Commas go only between value groups: missing numbers 3 and 7 in 2023 give
                // (2023,3,...),(2023,7,...).
                if (need_to_save_new_grades)
                    append_to_new_grades += ",";
                // The values follow the INSERT column list: Year, GradeNumber, name ' ',
                // GradeValue 0, IsGradeInGPA 0, IsGradeInGCR 0, RaisedValue 0, LoweredValue 0,
                // then user and time.
                append_to_new_grades += "(" + source_year.ToString() + "," + required_grades.ToString() + ",' ','0','0','0','0','0','2ndBuildingImport',NOW())";

                need_to_save_new_grades = true;
            }
        }
        if (need_to_save_new_grades)
        {
            // AcceptChanges marks the new rows as unchanged in memory; only the INSERT that
            // follows changes the database.
            dt_grades_destination.AcceptChanges();
            TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + transcript_grades_table_to_update + " ( Year, GradeNumber, GradeName, GradeValue, IsGradeInGPA, IsGradeInGCR, RaisedValue, LoweredValue, UpdateUsername , UpdateDate ) VALUES " + append_to_new_grades + ";");

        }
    }
    /// <summary>
    /// Course counterpart of PopulateMissingGrades, with two ranges. From 2022, numbers 1 to 2999
    /// are filled and each placeholder gets a generated UserCourseID; before 2022, numbers 1 to 999
    /// except 600 are filled with an empty UserCourseID. Placeholders have an empty name, weight 0,
    /// divisor 1, all three flags on, CourseSite 1 and the other codes 0. All of them go to the
    /// database in one multi-row INSERT.
    /// </summary>
    private void PopulateMissingCourses(int source_course_year, ref DataTable dt_courses_destination, string transcript_courses_table_to_update)
    {
        DataRow[] records_of_that_year_in_destination;
        records_of_that_year_in_destination = dt_courses_destination.Select("Year = " + source_course_year.ToString(), "CourseNum");
        int eligible_courses_found = 0;
        int required_courses = 1;
        DataRow new_thing_course;

        // plug each missing entry from the beginning through the course per year limit into the datatable and the database table
        string append_to_new_courses = "";
        bool need_to_save_new_courses = false;
        if (source_course_year >= 2022)
        {
            // The bound is exclusive, so numbers 1 to 2999 are filled.
            for (required_courses = 1; required_courses < 3000; ++required_courses)
            {
                for (eligible_courses_found = 0; eligible_courses_found < records_of_that_year_in_destination.Count(); ++eligible_courses_found)
                {
                    if (Convert.ToInt32(records_of_that_year_in_destination[eligible_courses_found]["CourseNum"]) == required_courses)
                        break;
                }
                if (eligible_courses_found == records_of_that_year_in_destination.Count())	// this course number does not exist in the year yet, so we need to fill it in
                {
                    new_thing_course = dt_courses_destination.NewRow();
                    new_thing_course["CourseNum"] = required_courses;
                    int tempUserID = 0;
                    // For example, number 12 gets UserCourseID 5412, number 1000 gets 1, and 2999
                    // gets 2000.
                    if (required_courses < 1000)
                    {
                        tempUserID = required_courses + 5400;
                        new_thing_course["UserCourseID"] = tempUserID;
                    }
                    else
                    {
                        tempUserID = required_courses - 999;
                        new_thing_course["UserCourseID"] = tempUserID;
                    }
                    new_thing_course["Year"] = source_course_year;
                    new_thing_course["CourseName"] = "";
                    new_thing_course["CourseWeight"] = "0";
                    new_thing_course["Divisor"] = "1";
                    new_thing_course["IsCourseInGPA"] = true;
                    new_thing_course["IsCourseInGCR"] = true;
                    new_thing_course["IsCourseOnReportCard"] = true;
                    new_thing_course["GradingScaleType"] = "0";
                    new_thing_course["CourseArea"] = "0";
                    new_thing_course["CourseTitle"] = "0";
                    new_thing_course["CourseSite"] = "1";
                    new_thing_course["AccredProgArea"] = "0";
                    new_thing_course["InstitutionProvidingCourse"] = "";
                    new_thing_course["NcesCode"] = "NULL";
                    dt_courses_destination.Rows.Add(new_thing_course);
                    if (need_to_save_new_courses)
                        append_to_new_courses += ",";
                    // The values follow the INSERT column list: CourseNum, UserCourseID, Year,
                    // empty name, weight 0, divisor 1, three flags 1, GradingScaleType 0,
                    // CourseArea 0, CourseTitle 0, CourseSite 1, AccredProgArea 0, empty
                    // institution, NULL NcesCode, then user and time.
                    append_to_new_courses += "(" + required_courses.ToString() + ", '" + tempUserID + "', " + source_course_year.ToString() + ",'','0','1','1','1','1','0','0','0','1','0','', NULL,'2ndBuildingImport', NOW())";

                    need_to_save_new_courses = true;
                }
            }
            if (need_to_save_new_courses)
            {
                dt_courses_destination.AcceptChanges();
                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + transcript_courses_table_to_update + " ( CourseNum, UserCourseID , Year, CourseName, CourseWeight, Divisor, IsCourseInGPA, IsCourseInGCR, IsCourseOnReportCard, GradingScaleType, CourseArea, CourseTitle, CourseSite, AccredProgArea, InstitutionProvidingCourse, NcesCode, UpdateUsername, UpdateDate ) VALUES " + append_to_new_courses + ";");

            }
        }
        else
        {
            // Before 2022 the loop stops at 999, because COURSES_PER_YEAR is 1000 and the bound is
            // exclusive.
            for (required_courses = 1; required_courses < COURSES_PER_YEAR; ++required_courses)
            {
                if (required_courses != 600)	// course number 600 is reserved, so dont wedge it in the middle of the normal slots
                {
                    for (eligible_courses_found = 0; eligible_courses_found < records_of_that_year_in_destination.Count(); ++eligible_courses_found)
                    {
                        if (Convert.ToInt32(records_of_that_year_in_destination[eligible_courses_found]["CourseNum"]) == required_courses)
                            break;
                    }
                    if (eligible_courses_found == records_of_that_year_in_destination.Count())	// this course number does not exist in the year yet, so we need to fill it in
                    {
                        new_thing_course = dt_courses_destination.NewRow();
                        new_thing_course["CourseNum"] = required_courses;
                        new_thing_course["UserCourseID"] = "";
                        new_thing_course["Year"] = source_course_year;
                        new_thing_course["CourseName"] = "";
                        new_thing_course["CourseWeight"] = "0";
                        new_thing_course["Divisor"] = "1";
                        new_thing_course["IsCourseInGPA"] = true;
                        new_thing_course["IsCourseInGCR"] = true;
                        new_thing_course["IsCourseOnReportCard"] = true;
                        new_thing_course["GradingScaleType"] = "0";
                        new_thing_course["CourseArea"] = "0";
                        new_thing_course["CourseTitle"] = "0";
                        new_thing_course["CourseSite"] = "1";
                        new_thing_course["AccredProgArea"] = "0";
                        new_thing_course["InstitutionProvidingCourse"] = "";
                        new_thing_course["NcesCode"] = "NULL";
                        dt_courses_destination.Rows.Add(new_thing_course);
                        if (need_to_save_new_courses)
                            append_to_new_courses += ",";
                        // Same column order as in the 2022 branch, with an empty UserCourseID.
                        append_to_new_courses += "(" + required_courses.ToString() + ", '', " + source_course_year.ToString() + ",'','0','1','1','1','1','0','0','0','1','0','', NULL, '2ndBuildingImport', NOW())";

                        need_to_save_new_courses = true;
                    }
                }
            }
            if (need_to_save_new_courses)
            {
                dt_courses_destination.AcceptChanges();
                TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + transcript_courses_table_to_update + " ( CourseNum, UserCourseID , Year, CourseName, CourseWeight, Divisor, IsCourseInGPA, IsCourseInGCR, IsCourseOnReportCard, GradingScaleType, CourseArea, CourseTitle, CourseSite, AccredProgArea, InstitutionProvidingCourse, NcesCode, UpdateUsername, UpdateDate ) VALUES " + append_to_new_courses + ";");
            }
        }
    }
    /// <summary>
    /// IF EXISTS lets each drop succeed whichever working tables were actually created. This is
    /// called only at the end of OK_OnClick, after the student and attendance merges have read the
    /// working tables.
    /// </summary>
    private void DropTemporaryTables()
    {
        TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + tablename_transcript_courses_source_temporary + ";");	// toss the temporary table away since we are done manipulating it and it has merged
        TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + tablename_transcript_grades_source_temporary + ";");	// toss the temporary table away since we are done manipulating it and it has merged
        TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + tablename_transcript_students_source_temporary + ";");	// toss the temporary table away since we are done manipulating it and it has merged
        TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + tablename_transcript_attendance_source_temporary + ";");	// toss the temporary table away since we are done manipulating it and it has merged
    }

}
