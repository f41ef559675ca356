/*
 * Copies one building's transcript data from a source MySQL database into a building's transcript
 * tables in a destination database. The user enters both building numbers and both database names,
 * and may pick a single year. The import button copies the source tables into timestamped
 * temporary tables and checks versions and tables. It then backs up the destination, collapses
 * repeated grades and courses, and renumbers each source grade and course to the matching
 * destination number or to a free placeholder slot. Student rows are then appended wherever the
 * destination has no row with the same course, year, student and term. Every step reads the
 * table-name fields filled by PopulateTableNames, so that method must run first in each request.
 */
using BririVio;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class import_transcripts : System.Web.UI.Page
{
    /// <summary>
    /// Runs on every request; the access check and the default selections below apply only to the
    /// first GET, not to postbacks from the buttons or the radio list.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        Title = "Import Transcripts";

        if (!IsPostBack)
        {
            // Users without privilege 3 are sent to the not-authorised page. Response.Redirect
            // with only a URL ends the response, so the defaults below are not set for them.
            if (!CurrentUserSettings.GetCurrentUserPriv(3))
            {
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // "A" means all years. Only "O" changes behaviour elsewhere: it adds a Year filter to
            // the temporary copies and to the duplicate merges, and it shows the year drop-down
            // held in ph_select.
            rbl_import_years_select.SelectedValue = "A";
            ph_select.Visible = false;
        }
    }

    //------------

    private bool CHECK_DATABASE_VERSION = true;
    /// <summary>
    /// Grade numbers that have been renumbered are parked at destination number plus this offset
    /// until FinalizeGradeNumbers subtracts it again. Because it is larger than GRADES_PER_YEAR, a
    /// moved row cannot be mistaken for a grade that is still waiting to be renumbered.
    /// </summary>
    private int GRADE_OFFSET = 1000;
    /// <summary>
    /// Course counterpart of GRADE_OFFSET. It is larger than every number PopulateMissingCourses
    /// creates (at most 999), so parked course numbers stay distinct from unmoved ones until
    /// FinalizeCourseNumbers removes the offset.
    /// </summary>
    private int COURSE_OFFSET = 10000;
    /// <summary>
    /// Grade slots per year run from 1 to this value. PopulateMissingGrades fills any gaps in that
    /// range with placeholder rows, and AddGradeNumber treats fewer than this many rows for a year
    /// as a sign that gaps exist.
    /// </summary>
    private int GRADES_PER_YEAR = 100;
    /// <summary>
    /// Course slots per year run from 1 up to but not including this value, with 600 skipped, so
    /// 998 usable numbers exist. That is why AddCourseNumber compares against COURSES_PER_YEAR - 2.
    /// </summary>
    private int COURSES_PER_YEAR = 1000;
    /// <summary>
    /// Batch size for queued SQL in the unify loops. Once the count of queued renumbers plus
    /// additions reaches a multiple of this, the pending text is sent as one RunNonQueryTransaction
    /// call. With 10, the 10th change is sent at the start of the next source row.
    /// </summary>
    private int RECORDS_PER_EXECUTION = 10;

    /// <summary>
    /// Fully qualified "database.table" names that are shared by nearly every method. A page object
    /// lives for one request, so these start empty on every postback until PopulateTableNames fills
    /// them.
    /// </summary>
    string tablename_transcript_courses_source_requested = "";
    string tablename_transcript_grades_source_requested = "";
    string tablename_transcript_students_source_requested = "";
    string tablename_transcript_courses_source_temporary = "";
    string tablename_transcript_grades_source_temporary = "";
    string tablename_transcript_students_source_temporary = "";
    string tablename_transcript_courses_destination_requested = "";
    string tablename_transcript_grades_destination_requested = "";
    string tablename_transcript_students_destination_requested = "";

    //------------

    private void PopulateTableNames(int dbBldgNum_source, int dbBldgNum_destination)
    {
        // The suffix has the form "_import_yyMMdd_HHmmss". Two imports started in the same second
        // would build the same temporary names, and PopulateTemporaryTables stops when it finds an
        // existing one.
        string timestamp = "_import" + System.DateTime.Now.ToString("_yyMMdd_HHmmss");
        // The "requested" names are the real building tables, built from the database text box and
        // the building-numbered table name returned by GetABuildingNumTablename.
        tablename_transcript_courses_source_requested = txt_source_db.Text + "." + SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", dbBldgNum_source);
        tablename_transcript_grades_source_requested = txt_source_db.Text + "." + SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", dbBldgNum_source);
        tablename_transcript_students_source_requested = txt_source_db.Text + "." + SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", dbBldgNum_source);
        // The temporary copies live in the source database under the fixed base name plus the
        // timestamp, so they do not depend on the building number. All renumbering happens in
        // these copies.
        tablename_transcript_courses_source_temporary = txt_source_db.Text + ".Transcript_Courses" + timestamp;
        tablename_transcript_grades_source_temporary = txt_source_db.Text + ".Transcript_Grades" + timestamp;
        tablename_transcript_students_source_temporary = txt_source_db.Text + ".Transcript_Students" + timestamp;

        // The destination tables are the real building tables. They are backed up, have
        // placeholder rows added and updated, and receive the new student rows.
        tablename_transcript_courses_destination_requested = txt_destination_db.Text + "." + SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", dbBldgNum_destination);
        tablename_transcript_grades_destination_requested = txt_destination_db.Text + "." + SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", dbBldgNum_destination);
        tablename_transcript_students_destination_requested = txt_destination_db.Text + "." + SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", dbBldgNum_destination);
    }

    /// <summary>
    /// Runs the whole import in a fixed order. Any later step relies on the earlier ones: numbering
    /// assumes the duplicates are already merged, and the student copy assumes the course and grade
    /// numbers in the temporary copies already match the destination.
    /// </summary>
    protected void OK_OnClick(Object sender, EventArgs e)
    {
        // Clears the previous run's count so that a failed run does not show a stale result.
        lbl_results_students_created.Text = "";

        // Validation must come first, because the Convert.ToInt32 calls below would throw on an
        // empty or non-numeric building number.
        if (!InputFieldsValidated())
        {
            return;
        }

        PopulateTableNames(Convert.ToInt32(txt_source_building.Text), Convert.ToInt32(txt_destination_building.Text));

        // Creates and fills the temporary copies and checks database versions. It returns false
        // after writing its reason to lbl_import_status. On a false return, any temporary table
        // already created stays in place, because DropTemporaryTables is only reached at the end.
        if (!PopulateTemporaryTables())
        {
            return;
        }
        // Checks that both databases and all six building tables exist, and reports the first one
        // missing.
        if (!CheckOkayToProceed())
        {
            return;
        }
        // Backs up the three destination tables before anything in them is changed.
        BackupTranscriptTables();

        // log import start
        SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(),"Started importing transcripts from database " + txt_source_db.Text + " (bldg " + txt_source_building.Text + ") into database " + txt_destination_db.Text + " (bldg " + txt_destination_building.Text + ").");

        // These four merges work on the requested source and destination tables, not on the
        // temporary copies. Grades are merged before courses, and source before destination.
        MergeDuplicateSourceGrades();
        MergeDuplicateDestinationGrades();
        MergeDuplicateSourceCourses();
        MergeDuplicateDestinationCourses();

        // Only courses with at least one student row in the temporary student copy are imported.
        // DISTINCT together with the join keeps one row per course even when many students took
        // it.
        DataTable dt_courses_source = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT " +
                "tc.CourseNum, " +
                "tc.UserCourseID , " +
                "tc.Year, " +
                "tc.CourseName, " +
                "tc.CourseWeight, " +
                "tc.Divisor, " +
                "tc.IsCourseInGPA, " +
                "tc.IsCourseInGCR, " +
                "tc.IsCourseOnReportCard, " +
                "tc.GradingScaleType, " +
                "tc.CourseArea, " +
                "tc.CourseTitle, " +
                "tc.CourseSite, " +
                "tc.AccredProgArea, " +
                "tc.InstitutionProvidingCourse, " +
                "tc.NcesCode, " +
                "tc.UpdateDate " +
            "FROM " + tablename_transcript_courses_source_temporary + " tc " +
            "JOIN " + tablename_transcript_students_source_temporary + " ts " +
                "ON ts.Year = tc.Year " +
                "AND ts.CourseNum = tc.CourseNum;");

        // All temporary grade rows are loaded, including those with blank names;
        // UnifyTranscriptGrades skips the blank ones.
        DataTable dt_grades_source = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT Year, GradeNumber, GradeName, GradeValue, IsGradeInGPA, IsGradeInGCR, RaisedValue, LoweredValue " +
            "FROM " + tablename_transcript_grades_source_temporary + ";");

        // The destination tables are read in full, not filtered by year. The unify methods filter
        // by year with DataTable.Select for each source row.
        DataTable dt_courses_destination = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CourseNum, UserCourseID , Year, CourseName, CourseWeight, Divisor, IsCourseInGPA, IsCourseInGCR, IsCourseOnReportCard, GradingScaleType, CourseArea, CourseTitle, CourseSite, AccredProgArea, InstitutionProvidingCourse, NcesCode, UpdateDate " +
            "FROM " + tablename_transcript_courses_destination_requested + " tc ;");

        DataTable dt_grades_destination = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Year, GradeNumber, GradeName, GradeValue, IsGradeInGPA, IsGradeInGCR, RaisedValue, LoweredValue " +
            "FROM " + tablename_transcript_grades_destination_requested + ";");

        // Grades are unified before courses, and both before students. Their renumbering rewrites
        // GradeNumber and CourseNum in the temporary student copy, which UnifyTranscriptStudents
        // then inserts into the destination.
        UnifyTranscriptGrades(dt_grades_source, ref dt_grades_destination);
        UnifyTranscriptCourses(dt_courses_source, ref dt_courses_destination);
        UnifyTranscriptStudents();

        // Removes the three temporary copies only after the student rows have been copied out of
        // them.
        DropTemporaryTables();

        // log import finish
        SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "Finished importing transcripts from database " + txt_source_db.Text + " (bldg " + txt_source_building.Text + ") into database " + txt_destination_db.Text + " (bldg " + txt_destination_building.Text + ").");

        // Shows the local finish time as hours, minutes and seconds, padded to two digits; for
        // example, 9:05:03 shows as "Import completed 09:05 03s".
        lbl_import_status.Text = string.Format("Import completed {0:00}:{1:00} {2:00}s", System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second);
    }

    /// <summary>
    /// For each named source grade, looks for a destination grade in the same year whose trimmed,
    /// lower-cased name is equal. If the numbers already agree, nothing is queued. If they differ,
    /// the source copy is queued for renumbering. If no name matches, AddGradeNumber claims a free
    /// destination slot. The queued SQL is sent in batches, and FinalizeGradeNumbers then removes
    /// the offset.
    /// </summary>
    void UnifyTranscriptGrades(DataTable dt_grades_source, ref DataTable dt_grades_destination)
    {
        string massChangesString = "";
        string massChangesAppendString = "";

        int source_grades_row_count = 0;
        int destination_grades_row_count = 0;

        int tg_sourceGradesRowIndex = 0;
        int tg_destinationGradesRowIndex = 0;
        DataRow[] selectedGrades;

        int grade_name_modifications_count = 0;
        int grade_name_additions_count = 0;

        int source_year = 0;
        int source_grade_number = 0;
        string source_grade_name = "";

        int tg_destination_grade_number = 0;
        string tg_destination_grade_name = "";

        source_grades_row_count = dt_grades_source.Rows.Count;
        for (tg_sourceGradesRowIndex = 0; tg_sourceGradesRowIndex < source_grades_row_count; tg_sourceGradesRowIndex++)
        {
            // Sends the queued statements before handling the next row once the change count is a
            // positive multiple of RECORDS_PER_EXECUTION. A non-empty string is required, so rows
            // that change nothing do not send an empty batch.
            if ((massChangesString.Length > 0) && ((grade_name_modifications_count + grade_name_additions_count) % RECORDS_PER_EXECUTION == 0))
            {
                TelmeLio.DataAccess.RunNonQueryTransaction(massChangesString);
                massChangesString = "";
            }

            source_year = Convert.ToInt32(dt_grades_source.Rows[tg_sourceGradesRowIndex]["Year"]);
            source_grade_number = Convert.ToInt32(dt_grades_source.Rows[tg_sourceGradesRowIndex]["GradeNumber"]);
            source_grade_name = dt_grades_source.Rows[tg_sourceGradesRowIndex]["GradeName"].ToString();
            // Rows with a blank or whitespace-only name are never matched or added. These include
            // the ' ' placeholders and the names MergeDuplicateGrades blanked.
            if (source_grade_name.Trim() == "")
            {
                continue;
            }

            // Only destination grades of the same year are candidates, sorted by number, so the
            // lowest-numbered name match wins.
            selectedGrades = dt_grades_destination.Select("Year = " + source_year.ToString(), "GradeNumber ASC");

            destination_grades_row_count = selectedGrades.Count();
            for (tg_destinationGradesRowIndex = 0; tg_destinationGradesRowIndex < destination_grades_row_count; tg_destinationGradesRowIndex++)
            {
                tg_destination_grade_number = Convert.ToInt32(selectedGrades[tg_destinationGradesRowIndex]["GradeNumber"]);
                tg_destination_grade_name = selectedGrades[tg_destinationGradesRowIndex]["GradeName"].ToString();
                if (source_grade_name.Trim().ToLower() == tg_destination_grade_name.Trim().ToLower())
                {
                    if (source_grade_number == tg_destination_grade_number)
                    {
                        break;
                    }
                    else
                    {
                        // Queues a move of source number to destination number plus GRADE_OFFSET
                        // in both temporary tables. For example, source 3 matching destination 5
                        // becomes 1005, so a later source grade 5 can still be moved without
                        // touching the former 3s.
                        UpdateGradeNumber(source_grade_number, tg_destination_grade_number, source_year, out massChangesAppendString);
                        massChangesString += massChangesAppendString;
                        grade_name_modifications_count++;
                        break;
                    }
                }
            }
            // The inner loop reaches its end only when no name matched. An empty year selection
            // also lands here, because both values are then 0.
            if (tg_destinationGradesRowIndex == destination_grades_row_count)
            {
                DataRow sourceGradeRecord = dt_grades_source.Rows[tg_sourceGradesRowIndex];
                // AddGradeNumber writes the new name into the in-memory destination table as well.
                // A later source row with the same name in the same year then takes the name-match
                // branch instead of using a second slot.
                if (AddGradeNumber(sourceGradeRecord, ref dt_grades_destination, out massChangesAppendString))
                {
                    massChangesString += massChangesAppendString;
                    grade_name_additions_count++;
                }
                else
                {
                    // No placeholder slot above grade number 1 was free for this year, so this
                    // grade is left unmapped and the loop continues.
                    SqlGenericFunctions.PromptProgrammer("Need to add a new grade to the destination grade table but we are out of room.");
                }
            }
        }
        // Sends whatever remains after the last source row, because the in-loop check only fires
        // at multiples of the batch size.
        if (massChangesString.Length > 0)
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(massChangesString);
            massChangesString = "";
        }

        // Must run after the final batch, since the rows it looks for carry GRADE_OFFSET only
        // after those statements have run.
        FinalizeGradeNumbers();
    }

    /// <summary>
    /// Works like UnifyTranscriptGrades, but a course matches only when the trimmed,
    /// case-insensitive name and the weight, divisor, three inclusion flags and grading scale type
    /// are all equal. A course with the same name but a different weight is therefore treated as a
    /// new course and gets its own destination slot.
    /// </summary>
    void UnifyTranscriptCourses(DataTable dt_courses_source, ref DataTable dt_courses_destination)
    {
        string massChangesString = "";
        string massChangesAppendString = "";

        int source_courses_row_count = 0;
        int destination_courses_row_count = 0;

        int tc_sourceCoursesRowIndex = 0;
        int tc_destinationCoursesRowIndex = 0;
        DataRow[] selectedCourses;

        int course_name_modifications_count = 0;
        int course_name_additions_count = 0;

        int source_year = 0;
        int source_course_number = 0;
        string source_course_name = "";
        string source_course_weight = "";
        int source_course_divisor = 0;
        bool source_course_is_in_gpa = false;
        bool source_course_is_in_gcr = false;
        bool source_course_is_on_report_card = false;
        int source_course_grading_scale_type = 0;

        int tc_destination_course_number = 0;
        string tc_destination_course_name = "";
        string tc_destination_course_weight = "";
        int tc_destination_course_divisor = 0;
        bool tc_destination_course_is_in_gpa = false;
        bool tc_destination_course_is_in_gcr = false;
        bool tc_destination_course_is_on_report_card = false;
        int tc_destination_course_grading_scale_type = 0;

        source_courses_row_count = dt_courses_source.Rows.Count;
        for (tc_sourceCoursesRowIndex = 0; tc_sourceCoursesRowIndex < source_courses_row_count; tc_sourceCoursesRowIndex++)
        {
            if ((massChangesString.Length > 0) && ((course_name_modifications_count + course_name_additions_count) % RECORDS_PER_EXECUTION == 0))
            {
                TelmeLio.DataAccess.RunNonQueryTransaction(massChangesString);
                massChangesString = "";
            }

            source_year = Convert.ToInt32(dt_courses_source.Rows[tc_sourceCoursesRowIndex]["Year"]);
            source_course_number = Convert.ToInt32(dt_courses_source.Rows[tc_sourceCoursesRowIndex]["CourseNum"]);
            string source_course_user_course_id = dt_courses_source.Rows[tc_sourceCoursesRowIndex]["UserCourseID"].ToString();
            source_course_name = dt_courses_source.Rows[tc_sourceCoursesRowIndex]["CourseName"].ToString();
            source_course_weight = dt_courses_source.Rows[tc_sourceCoursesRowIndex]["CourseWeight"].ToString();
            source_course_divisor = Convert.ToInt32(dt_courses_source.Rows[tc_sourceCoursesRowIndex]["Divisor"]);
            source_course_is_in_gpa = Convert.ToBoolean(dt_courses_source.Rows[tc_sourceCoursesRowIndex]["IsCourseInGPA"]);
            source_course_is_in_gcr = Convert.ToBoolean(dt_courses_source.Rows[tc_sourceCoursesRowIndex]["IsCourseInGCR"]);
            source_course_is_on_report_card = Convert.ToBoolean(dt_courses_source.Rows[tc_sourceCoursesRowIndex]["IsCourseOnReportCard"]);
            source_course_grading_scale_type = Convert.ToInt32(dt_courses_source.Rows[tc_sourceCoursesRowIndex]["GradingScaleType"]);

            if (source_course_name.Trim() == "")
            {
                continue;
            }

            selectedCourses = dt_courses_destination.Select("Year = " + source_year.ToString(), "CourseNum ASC");

            destination_courses_row_count = selectedCourses.Count();
            for (tc_destinationCoursesRowIndex = 0; tc_destinationCoursesRowIndex < destination_courses_row_count; tc_destinationCoursesRowIndex++)
            {
                tc_destination_course_number = Convert.ToInt32(selectedCourses[tc_destinationCoursesRowIndex]["CourseNum"]);
                string tc_destination_course_user_course_id = selectedCourses[tc_destinationCoursesRowIndex]["UserCourseID"].ToString();
                tc_destination_course_name = selectedCourses[tc_destinationCoursesRowIndex]["CourseName"].ToString();
                tc_destination_course_weight = selectedCourses[tc_destinationCoursesRowIndex]["CourseWeight"].ToString();
                tc_destination_course_divisor = Convert.ToInt32(selectedCourses[tc_destinationCoursesRowIndex]["Divisor"]);
                tc_destination_course_is_in_gpa = Convert.ToBoolean(selectedCourses[tc_destinationCoursesRowIndex]["IsCourseInGPA"]);
                tc_destination_course_is_in_gcr = Convert.ToBoolean(selectedCourses[tc_destinationCoursesRowIndex]["IsCourseInGCR"]);
                tc_destination_course_is_on_report_card = Convert.ToBoolean(selectedCourses[tc_destinationCoursesRowIndex]["IsCourseOnReportCard"]);
                tc_destination_course_grading_scale_type = Convert.ToInt32(selectedCourses[tc_destinationCoursesRowIndex]["GradingScaleType"]);

                // CourseWeight is compared as exact text, so values that differ only in format do
                // not match; only the name is trimmed and lower-cased.
                bool variablesMatch =
                    source_course_name.Trim().ToLower() == tc_destination_course_name.Trim().ToLower() &&
                    source_course_weight == tc_destination_course_weight &&
                    source_course_divisor == tc_destination_course_divisor &&
                    source_course_is_in_gpa == tc_destination_course_is_in_gpa &&
                    source_course_is_in_gcr == tc_destination_course_is_in_gcr &&
                    source_course_is_on_report_card == tc_destination_course_is_on_report_card &&
                    source_course_grading_scale_type == tc_destination_course_grading_scale_type;

                if (variablesMatch)
                {
                    if (source_course_number == tc_destination_course_number)
                    {
                        break;
                    }
                    else
                    {
                        UpdateCourseNumber(source_course_number, tc_destination_course_number, source_year, out massChangesAppendString);
                        massChangesString += massChangesAppendString;
                        course_name_modifications_count++;
                        break;
                    }
                }
            }
            // Reached when no destination course of that year matched on every field, or when the
            // year has no destination rows.
            if (tc_destinationCoursesRowIndex == destination_courses_row_count)
            {
                DataRow sourceCourseRecord = dt_courses_source.Rows[tc_sourceCoursesRowIndex];
                // AddCourseNumber fills the chosen placeholder in the in-memory table, so
                // identical source courses later in the loop match it instead of taking another
                // slot.
                if (AddCourseNumber(sourceCourseRecord, ref dt_courses_destination, out massChangesAppendString))
                {
                    massChangesString += massChangesAppendString;
                    course_name_additions_count++;
                }
                else
                {
                    SqlGenericFunctions.PromptProgrammer("Need to add a new course to the destination course table but we are out of room.");
                }
            }

        }
        if (massChangesString.Length > 0)
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(massChangesString);
            massChangesString = "";
        }

        // Removes COURSE_OFFSET from the parked numbers in the temporary course and student
        // copies; it must come after the final batch above.
        FinalizeCourseNumbers();
    }

    /// <summary>
    /// Appends source student rows whose course, year, student reference and term combination is
    /// not already in the destination. It then rebuilds the destination's AutoSequenceID column and
    /// primary key, and reports how many rows were inserted.
    /// </summary>
    void UnifyTranscriptStudents()
    {
        int students_created = 0;

        // AutoSequenceID and the primary key are dropped from both tables so that ts1.* lists the
        // same remaining columns the destination has, and so source sequence values are not copied
        // into it.
        TelmeLio.DataAccess.RunNonQueryTransaction($"ALTER TABLE {tablename_transcript_students_source_temporary} DROP COLUMN AutoSequenceID, DROP PRIMARY KEY;");
        TelmeLio.DataAccess.RunNonQueryTransaction($"ALTER TABLE {tablename_transcript_students_destination_requested} DROP COLUMN AutoSequenceID, DROP PRIMARY KEY;");

        // Indexes on the four join columns serve the LEFT JOIN below. The source copy's indexes
        // are not dropped, because that table is removed later.
        TelmeLio.DataAccess.RunNonQueryTransaction($"ALTER TABLE {tablename_transcript_students_source_temporary} ADD INDEX CourseNum(`CourseNum`), ADD INDEX Year(`Year`), ADD INDEX StuRefNum(`StuRefNum`), ADD INDEX TermNumber(`TermNumber`);");
        TelmeLio.DataAccess.RunNonQueryTransaction($"ALTER TABLE {tablename_transcript_students_destination_requested} ADD INDEX CourseNum(`CourseNum`), ADD INDEX Year(`Year`), ADD INDEX StuRefNum(`StuRefNum`), ADD INDEX TermNumber(`TermNumber`);");

        // This is an anti-join: a source row is inserted only when the LEFT JOIN finds no
        // destination row with equal CourseNum, Year, StuRefNum and TermNumber, which leaves
        // ts2.StuRefNum NULL. Running the import twice therefore does not duplicate students with
        // those same four values.
        students_created = TelmeLio.DataAccess.RunNonQueryTransaction(
            $"INSERT INTO {tablename_transcript_students_destination_requested} " +
            $"SELECT ts1.* FROM {tablename_transcript_students_source_temporary} ts1 " +
            $"LEFT JOIN {tablename_transcript_students_destination_requested} ts2 " +
            $"ON ts2.CourseNum=ts1.CourseNum " +
            $"AND ts2.Year=ts1.Year " +
            $"AND ts2.StuRefNum=ts1.StuRefNum " +
            $"AND ts2.TermNumber=ts1.TermNumber " +
            $"WHERE ts2.StuRefNum IS NULL;"
            );

        // The value returned by RunNonQueryTransaction for the INSERT is shown as the number of
        // records created.
        lbl_results_students_created.Text = students_created.ToString() + " student transcript records created";

        // The temporary indexes on the destination are removed so that only the rebuilt key below
        // remains.
        TelmeLio.DataAccess.RunNonQueryTransaction($"ALTER TABLE {tablename_transcript_students_destination_requested} DROP INDEX CourseNum, DROP INDEX Year, DROP INDEX StuRefNum, DROP INDEX TermNumber;");
        // Re-adding an AUTO_INCREMENT column as the first column gives every destination row, old
        // and new, a fresh sequence value. The key then combines it with the four matching
        // columns.
        TelmeLio.DataAccess.RunNonQueryTransaction($"ALTER TABLE {tablename_transcript_students_destination_requested} ADD COLUMN AutoSequenceID INTEGER NOT NULL AUTO_INCREMENT FIRST, ADD PRIMARY KEY (`AutoSequenceID`,`CourseNum`,`Year`,`StuRefNum`,`TermNumber`);");
    }

    /// <summary>
    /// Merges repeated grade names inside the requested source building tables.
    /// </summary>
    void MergeDuplicateSourceGrades()
    {
        MergeDuplicateGrades(tablename_transcript_grades_source_requested, tablename_transcript_students_source_requested);
    }

    /// <summary>
    /// The same merge applied to the requested destination building tables.
    /// </summary>
    void MergeDuplicateDestinationGrades()
    {
        MergeDuplicateGrades(tablename_transcript_grades_destination_requested, tablename_transcript_students_destination_requested);
    }

    /// <summary>
    /// Collapses grades that share a year and exact GradeName onto one grade number. Student rows
    /// using the other numbers are moved to the kept number, and the other grade rows get the name
    /// ' '. The duplicate query is run again after each group until no groups remain.
    /// </summary>
    void MergeDuplicateGrades(string tablename_transcript_grades_to_modify, string tablename_transcript_students_to_modify)
    {
        string yearSelectString;
        // In single-year mode only duplicates in the chosen year are merged; otherwise all years
        // are.
        if (rbl_import_years_select.SelectedValue == "O")
        {
            yearSelectString = " AND Year=" + ddl_year_select.SelectedValue;
        }
        else
        {
            yearSelectString = "";
        }

        // Returns every row of each (Year, GradeName) group that appears more than once with a
        // non-empty name. Each group is handled in one pass of the loop below.
        string query = $"SELECT tg1.Year,tg1.GradeNumber,tg1.GradeName FROM {tablename_transcript_grades_to_modify} tg1 JOIN (SELECT Year,GradeName FROM {tablename_transcript_grades_to_modify} WHERE GradeName!=''{yearSelectString} GROUP BY Year,GradeName HAVING COUNT(GradeName)>1) tg2 ON tg2.Year=tg1.Year AND tg2.GradeName=tg1.GradeName;";
        DataTable dtGrades = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

        short source_year = 0;
        string source_grade_name = "";

        short tg_destination_year = 0;
        short tg_destination_grade_number = 0;
        string tg_destination_grade_name = "";

        short correctGradeNumberToUse = 0;
        var remove_duplicate_string = "";

        short destination_year = 0;

        int iterationRowCount = 0;
        int x = 0;

        // Each pass handles the group of the first remaining row and then re-runs the query, so
        // the loop ends when the query finds no groups.
        while (dtGrades.Rows.Count > 0)
        {
            iterationRowCount = dtGrades.Rows.Count;

            // Student rows are reloaded on each pass so that counts reflect the grade numbers
            // already moved in earlier passes.
            DataTable dt_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable($"SELECT DISTINCT AutoSequenceID, CourseNum, Year, StuRefNum, TermNumber, GradeNumber, IsStudentInGPA, IsStudentInGCR, IsTransferGrade, GradeLevel, Comment, InstitutionProviding FROM {tablename_transcript_students_to_modify};");

            source_year = Convert.ToInt16(dtGrades.Rows[0]["Year"]);
            source_grade_name = dtGrades.Rows[0]["GradeName"].ToString();

            short count_max_value = 0;
            int count_occurances = 0;
            short count_i = 0;

            // Picks every row in the current group. Select compares GradeName exactly, while the
            // checks below compare trimmed, lower-cased names.
            DataRow[] dt_grades_sameYear_sameName = dtGrades.Select($"Year={source_year.ToString()} AND GradeName='{source_grade_name}'");
            for (count_i = 0; count_i < dt_grades_sameYear_sameName.Count(); count_i++)
            {
                tg_destination_year = Convert.ToInt16(dt_grades_sameYear_sameName[count_i]["Year"]);
                tg_destination_grade_number = Convert.ToInt16(dt_grades_sameYear_sameName[count_i]["GradeNumber"]);
                tg_destination_grade_name = dt_grades_sameYear_sameName[count_i]["GradeName"].ToString();

                int value_count = dt_students.Select($"Year={tg_destination_year} AND GradeNumber={tg_destination_grade_number}").Count();
                if (value_count > count_max_value)
                {
                    count_occurances = value_count;
                    count_max_value = tg_destination_grade_number;
                }
            }
            // When count_occurances stays 0, for example when no student row uses any number in
            // the group, the number of the query's first row is kept.
            if (count_occurances == 0)
            {
                count_max_value = Convert.ToInt16(dtGrades.Rows[0]["GradeNumber"]);
            }
            correctGradeNumberToUse = count_max_value;

            for (count_i = 0; count_i < dt_grades_sameYear_sameName.Count(); count_i++)
            {
                tg_destination_year = Convert.ToInt16(dt_grades_sameYear_sameName[count_i]["Year"]);
                tg_destination_grade_number = Convert.ToInt16(dt_grades_sameYear_sameName[count_i]["GradeNumber"]);
                tg_destination_grade_name = dt_grades_sameYear_sameName[count_i]["GradeName"].ToString();
                // For each duplicate except the kept number, students are moved and the grade's
                // name is blanked. For example, with "A" at numbers 4 and 9 and 4 kept, students
                // on 9 move to 4 and grade 9 is renamed ' '.
                if (tg_destination_year == source_year && tg_destination_grade_name.Trim().ToLower() == source_grade_name.Trim().ToLower() && tg_destination_grade_number != correctGradeNumberToUse)
                {
                    // The move is limited to the same year, because grade numbers are only unique
                    // within a year.
                    TelmeLio.DataAccess.RunNonQueryTransaction($"UPDATE {tablename_transcript_students_to_modify} SET GradeNumber='" + correctGradeNumberToUse.ToString() + "' WHERE Year='" + source_year.ToString() + "' AND GradeNumber='" + tg_destination_grade_number.ToString() + "';");
                    // A blanked name no longer equals the group name, so the rescan below stops
                    // counting that row and the group falls under the HAVING threshold.
                    TelmeLio.DataAccess.RunNonQueryTransaction($"UPDATE {tablename_transcript_grades_to_modify} SET GradeName=' ' WHERE Year='" + source_year.ToString() + "' AND GradeNumber='" + tg_destination_grade_number.ToString() + "';");
                }
            }


            bool required_rescan = false;
            // Deletes the handled group's rows from the local table; the following query then
            // replaces the table entirely.
            for (x = 0; x < dtGrades.Rows.Count; x++)
            {
                destination_year = Convert.ToInt16(dtGrades.Rows[x]["Year"]);
                remove_duplicate_string = dtGrades.Rows[x]["GradeName"].ToString();

                if (destination_year == source_year && remove_duplicate_string.Trim().ToLower() == source_grade_name.Trim().ToLower())
                {
                    dtGrades.Rows[x].Delete();
                    required_rescan = true;
                }
            }
            if (required_rescan)
            {
                dtGrades.AcceptChanges();
            }

            dtGrades = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
            // Guards against an endless loop. If the rescan returns as many rows as this pass
            // started with, the pass is taken to have changed nothing, and the method prompts and
            // returns with the duplicates left in place.
            if (dtGrades.Rows.Count == iterationRowCount)
            {
                SqlGenericFunctions.PromptProgrammer("An iteration of the major loop in MergeDuplicateSourceGrades() did not process a match.");
                return;
            }
        }
    }

    void MergeDuplicateSourceCourses()
    {
        MergeDuplicateCourses(tablename_transcript_courses_source_requested, tablename_transcript_students_source_requested);
    }

    void MergeDuplicateDestinationCourses()
    {
        MergeDuplicateCourses(tablename_transcript_courses_destination_requested, tablename_transcript_students_destination_requested);
    }

    /// <summary>
    /// Course counterpart of MergeDuplicateGrades. A duplicate group must agree on year, name,
    /// weight, divisor, the three flags and grading scale type, so same-named courses with
    /// different settings are left separate. Blanked courses get an empty name instead of ' '.
    /// </summary>
    void MergeDuplicateCourses(string tablename_transcript_courses_to_modify, string tablename_transcript_students_to_modify)
    {
        string yearSelectString;
        if (rbl_import_years_select.SelectedValue == "O")
        {
            yearSelectString = " AND Year=" + ddl_year_select.SelectedValue;
        }
        else
        {
            yearSelectString = "";
        }

        // The inner query groups on all eight matching fields, and the join returns every member
        // row of each group that occurs more than once.
        string query =
            $"SELECT tc1.Year, tc1.CourseNum, tc1.CourseName, tc1.CourseWeight, tc1.Divisor, tc1.IsCourseInGPA, tc1.IsCourseInGCR, tc1.IsCourseOnReportCard, tc1.GradingScaleType " +
            $"FROM {tablename_transcript_courses_to_modify} tc1 " +
            $"JOIN (SELECT Year ,CourseName ,CourseWeight ,Divisor ,IsCourseInGPA ,IsCourseInGCR ,IsCourseOnReportCard ,GradingScaleType FROM {tablename_transcript_courses_to_modify} WHERE CourseName!=''{yearSelectString} GROUP BY Year, CourseName, CourseWeight, Divisor, IsCourseInGPA, IsCourseInGCR, IsCourseOnReportCard, GradingScaleType HAVING COUNT(CourseName)>1) tc2 " +
                $"ON tc2.Year=tc1.Year " +
                $"AND tc2.CourseName=tc1.CourseName " +
                $"AND tc2.CourseWeight=tc1.CourseWeight " +
                $"AND tc2.Divisor=tc1.Divisor " +
                $"AND tc2.IsCourseInGPA=tc1.IsCourseInGPA " +
                $"AND tc2.IsCourseInGCR=tc1.IsCourseInGCR " +
                $"AND tc2.IsCourseOnReportCard=tc1.IsCourseOnReportCard " +
                $"AND tc2.GradingScaleType=tc1.GradingScaleType;";

        DataTable dtCourses = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);

        short source_year = 0;
        string source_course_name = "";
        string source_course_weight = "";
        int source_course_divisor = 0;
        bool source_course_is_in_gpa = false;
        bool source_course_is_in_gcr = false;
        bool source_course_is_on_report_card = false;
        int source_course_grading_scale_type = 0;

        short tc_destination_year = 0;
        short tc_destination_course_number = 0;
        string tc_destination_course_name = "";
        string tc_destination_course_weight = "";
        int tc_destination_course_divisor = 0;
        bool tc_destination_course_is_in_gpa = false;
        bool tc_destination_course_is_in_gcr = false;
        bool tc_destination_course_is_on_report_card = false;
        int tc_destination_course_grading_scale_type = 0;

        short correctCourseNumberToUse = 0;
        var remove_duplicate_string = "";
        string remove_duplicate_course_weight = "";
        int remove_duplicate_course_divisor = 0;
        bool remove_duplicate_course_is_in_gpa = false;
        bool remove_duplicate_course_is_in_gcr = false;
        bool remove_duplicate_course_is_on_report_card = false;
        int remove_duplicate_course_grading_scale_type = 0;

        short x = 0;

        DataTable dt_students;
        int iterationRowCount = 0;
        while (dtCourses.Rows.Count > 0)
        {
            iterationRowCount = dtCourses.Rows.Count;

            dt_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT AutoSequenceID, CourseNum, Year, StuRefNum, TermNumber, GradeNumber, IsStudentInGPA, IsStudentInGCR, IsTransferGrade, GradeLevel, Comment, InstitutionProviding FROM " + tablename_transcript_students_to_modify + ";");

            source_year = Convert.ToInt16(dtCourses.Rows[0]["Year"]);
            source_course_name = dtCourses.Rows[0]["CourseName"].ToString();
            source_course_weight = dtCourses.Rows[0]["CourseWeight"].ToString();
            source_course_divisor = Convert.ToInt32(dtCourses.Rows[0]["Divisor"]);
            source_course_is_in_gpa = Convert.ToBoolean(dtCourses.Rows[0]["IsCourseInGPA"]);
            source_course_is_in_gcr = Convert.ToBoolean(dtCourses.Rows[0]["IsCourseInGCR"]);
            source_course_is_on_report_card = Convert.ToBoolean(dtCourses.Rows[0]["IsCourseOnReportCard"]);
            source_course_grading_scale_type = Convert.ToInt32(dtCourses.Rows[0]["GradingScaleType"]);

            short count_max_value = 0;
            int count_occurances = 0;
            short count_i = 0;

            // Selects the current group's rows in the local table by all eight fields. Divisor and
            // GradingScaleType are written as quoted text in the filter.
            DataRow[] dt_courses_sameVariables = dtCourses.Select($"Year={source_year.ToString()} AND CourseName='{source_course_name}' AND CourseWeight='{source_course_weight}' AND Divisor='{source_course_divisor.ToString()}' AND IsCourseInGPA={source_course_is_in_gpa.ToString()} AND IsCourseInGCR={source_course_is_in_gcr.ToString()} AND IsCourseOnReportCard={source_course_is_on_report_card.ToString()} AND GradingScaleType='{source_course_grading_scale_type.ToString()}'");
            for (count_i = 0; count_i < dt_courses_sameVariables.Count(); count_i++)
            {
                tc_destination_year = Convert.ToInt16(dt_courses_sameVariables[count_i]["Year"]);
                tc_destination_course_number = Convert.ToInt16(dt_courses_sameVariables[count_i]["CourseNum"]);
                tc_destination_course_name = dt_courses_sameVariables[count_i]["CourseName"].ToString();
                tc_destination_course_weight = dt_courses_sameVariables[count_i]["CourseWeight"].ToString();
                tc_destination_course_divisor = Convert.ToInt32(dt_courses_sameVariables[count_i]["Divisor"]);
                tc_destination_course_is_in_gpa = Convert.ToBoolean(dt_courses_sameVariables[count_i]["IsCourseInGPA"]);
                tc_destination_course_is_in_gcr = Convert.ToBoolean(dt_courses_sameVariables[count_i]["IsCourseInGCR"]);
                tc_destination_course_is_on_report_card = Convert.ToBoolean(dt_courses_sameVariables[count_i]["IsCourseOnReportCard"]);
                tc_destination_course_grading_scale_type = Convert.ToInt32(dt_courses_sameVariables[count_i]["GradingScaleType"]);

                int value_count = dt_students.Select($"Year={tc_destination_year} AND CourseNum={tc_destination_course_number}").Count();
                if (value_count > count_max_value)
                {
                    count_occurances = value_count;
                    count_max_value = tc_destination_course_number;
                }
            }
            // When count_occurances stays 0, the first row's course number is the one kept.
            if (count_occurances == 0)
            {
                count_max_value = Convert.ToInt16(dtCourses.Rows[0]["CourseNum"]);
            }
            correctCourseNumberToUse = count_max_value;

            for (count_i = 0; count_i < dt_courses_sameVariables.Count(); count_i++)
            {
                tc_destination_year = Convert.ToInt16(dt_courses_sameVariables[count_i]["Year"]);
                tc_destination_course_number = Convert.ToInt16(dt_courses_sameVariables[count_i]["CourseNum"]);
                tc_destination_course_name = dt_courses_sameVariables[count_i]["CourseName"].ToString();
                tc_destination_course_weight = dt_courses_sameVariables[count_i]["CourseWeight"].ToString();
                tc_destination_course_divisor = Convert.ToInt32(dt_courses_sameVariables[count_i]["Divisor"]);
                tc_destination_course_is_in_gpa = Convert.ToBoolean(dt_courses_sameVariables[count_i]["IsCourseInGPA"]);
                tc_destination_course_is_in_gcr = Convert.ToBoolean(dt_courses_sameVariables[count_i]["IsCourseInGCR"]);
                tc_destination_course_is_on_report_card = Convert.ToBoolean(dt_courses_sameVariables[count_i]["IsCourseOnReportCard"]);
                tc_destination_course_grading_scale_type = Convert.ToInt32(dt_courses_sameVariables[count_i]["GradingScaleType"]);

                // Only rows equal to the group on every field except the kept number are merged.
                if (tc_destination_year == source_year &&
                    tc_destination_course_name.Trim().ToLower() == source_course_name.Trim().ToLower() &&
                    tc_destination_course_weight == source_course_weight &&
                    tc_destination_course_divisor == source_course_divisor &&
                    tc_destination_course_is_in_gpa == source_course_is_in_gpa &&
                    tc_destination_course_is_in_gcr == source_course_is_in_gcr &&
                    tc_destination_course_is_on_report_card == source_course_is_on_report_card &&
                    tc_destination_course_grading_scale_type == source_course_grading_scale_type &&
                    tc_destination_course_number != correctCourseNumberToUse)
                {
                    // Student rows of that year move from the duplicate course number to the kept
                    // one.
                    TelmeLio.DataAccess.RunNonQueryTransaction($"UPDATE {tablename_transcript_students_to_modify} SET CourseNum='" + correctCourseNumberToUse.ToString() + "' WHERE Year='" + source_year.ToString() + "' AND CourseNum='" + tc_destination_course_number.ToString() + "';");
                    // Emptying the name takes this row out of the CourseName!='' filter, so the
                    // rescan no longer sees it.
                    TelmeLio.DataAccess.RunNonQueryTransaction($"UPDATE {tablename_transcript_courses_to_modify} SET CourseName='' WHERE Year='" + source_year.ToString() + "' AND CourseNum='" + tc_destination_course_number.ToString() + "';");
                }
            }

            bool required_rescan = false;
            for (x = 0; x < dtCourses.Rows.Count; x++)
            {
                tc_destination_year = Convert.ToInt16(dtCourses.Rows[x]["Year"]);
                remove_duplicate_string = dtCourses.Rows[x]["CourseName"].ToString();
                remove_duplicate_course_weight = dtCourses.Rows[x]["CourseWeight"].ToString();
                remove_duplicate_course_divisor = Convert.ToInt32(dtCourses.Rows[x]["Divisor"]);
                remove_duplicate_course_is_in_gpa = Convert.ToBoolean(dtCourses.Rows[x]["IsCourseInGPA"]);
                remove_duplicate_course_is_in_gcr = Convert.ToBoolean(dtCourses.Rows[x]["IsCourseInGCR"]);
                remove_duplicate_course_is_on_report_card = Convert.ToBoolean(dtCourses.Rows[x]["IsCourseOnReportCard"]);
                remove_duplicate_course_grading_scale_type = Convert.ToInt32(dtCourses.Rows[x]["GradingScaleType"]);

                if (tc_destination_year == source_year && remove_duplicate_string.Trim().ToLower() == source_course_name.Trim().ToLower() && remove_duplicate_course_weight == source_course_weight && remove_duplicate_course_divisor == source_course_divisor && remove_duplicate_course_is_in_gpa == source_course_is_in_gpa && remove_duplicate_course_is_in_gcr == source_course_is_in_gcr && remove_duplicate_course_is_on_report_card == source_course_is_on_report_card && remove_duplicate_course_grading_scale_type == source_course_grading_scale_type)
                {
                    dtCourses.Rows[x].Delete();
                    required_rescan = true;
                }
            }
            if (required_rescan)
            {
                dtCourses.AcceptChanges();
            }

            dtCourses = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
            // Stops with a prompt if the rescan returned the same number of rows, so the while
            // loop cannot repeat forever on a group it cannot reduce.
            if (dtCourses.Rows.Count == iterationRowCount)
            {
                SqlGenericFunctions.PromptProgrammer("An iteration of the major loop in MergeDuplicateSourceCourses() did not process a match.");
                return;
            }
        }
    }

    /// <summary>
    /// Runs the checks in a fixed order: source database, destination database, then the source
    /// courses, grades and students tables, then the destination ones. The first missing item is
    /// reported in lbl_import_status and false is returned.
    /// </summary>
    bool CheckOkayToProceed()
    {
        string schema;
        // These are bare table names without the database prefix, because TableExists takes the
        // schema as a separate argument.
        string tablename_transcript_courses_source = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", Convert.ToInt32(txt_source_building.Text));
        string tablename_transcript_grades_source = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", Convert.ToInt32(txt_source_building.Text));
        string tablename_transcript_students_source = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", Convert.ToInt32(txt_source_building.Text));
        string tablename_transcript_courses_destination = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", Convert.ToInt32(txt_destination_building.Text));
        string tablename_transcript_grades_destination = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", Convert.ToInt32(txt_destination_building.Text));
        string tablename_transcript_students_destination = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", Convert.ToInt32(txt_destination_building.Text));

        // Check to see if databases exist
        if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SHOW DATABASES LIKE '" + txt_source_db.Text + "';").Rows.Count == 0)
        {
            lbl_import_status.Text = "Unable to proceed. Missing database " + txt_source_db.Text + ".";
            return false;
        }
        if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SHOW DATABASES LIKE '" + txt_destination_db.Text + "';").Rows.Count == 0)
        {
            lbl_import_status.Text = "Unable to proceed. Missing database " + txt_destination_db.Text + ".";
            return false;
        }

        // Check to see if source tables exist
        schema = txt_source_db.Text;
        if (!SqlGenericFunctions.TableExists(schema, tablename_transcript_courses_source))
        {
            lbl_import_status.Text = "Unable to proceed. Missing table " + schema + "." + tablename_transcript_courses_source + ".";
            return false;
        }
        if (!SqlGenericFunctions.TableExists(schema, tablename_transcript_grades_source))
        {
            lbl_import_status.Text = "Unable to proceed. Missing table " + schema + "." + tablename_transcript_grades_source + ".";
            return false;
        }
        if (!SqlGenericFunctions.TableExists(schema, tablename_transcript_students_source))
        {
            lbl_import_status.Text = "Unable to proceed. Missing table " + schema + "." + tablename_transcript_students_source + ".";
            return false;
        }

        // Check to see if destination tables exist
        schema = txt_destination_db.Text;
        if (!SqlGenericFunctions.TableExists(schema, tablename_transcript_courses_destination))
        {
            lbl_import_status.Text = "Unable to proceed. Missing table " + schema + "." + tablename_transcript_courses_destination + ".";
            return false;
        }
        if (!SqlGenericFunctions.TableExists(schema, tablename_transcript_grades_destination))
        {
            lbl_import_status.Text = "Unable to proceed. Missing table " + schema + "." + tablename_transcript_grades_destination + ".";
            return false;
        }
        if (!SqlGenericFunctions.TableExists(schema, tablename_transcript_students_destination))
        {
            lbl_import_status.Text = "Unable to proceed. Missing table " + schema + "." + tablename_transcript_students_destination+ ".";
            return false;
        }

        return true;
    }

    /// <summary>
    /// Backs up only the destination tables; the source tables merged by MergeDuplicateSource* are
    /// not backed up here.
    /// </summary>
    void BackupTranscriptTables()
    {
        SqlGenericFunctions.CreateTableBackup(tablename_transcript_courses_destination_requested);
        SqlGenericFunctions.CreateTableBackup(tablename_transcript_grades_destination_requested);
        SqlGenericFunctions.CreateTableBackup(tablename_transcript_students_destination_requested);
    }

    /// <summary>
    /// Makes the temporary source copies and, when the databases differ, checks that both report
    /// the same version. Each copy uses CREATE TABLE ... LIKE for structure, then INSERT ... SELECT
    /// * for rows, filtered to one year in "O" mode. The six bare names computed here are not used
    /// below.
    /// </summary>
    bool PopulateTemporaryTables()
    {
        string tablename_transcript_courses_source;
        string tablename_transcript_grades_source;
        string tablename_transcript_students_source;
        string tablename_transcript_courses_destination;
        string tablename_transcript_grades_destination;
        string tablename_transcript_students_destination;
        tablename_transcript_courses_source = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", Convert.ToInt32(txt_source_building.Text));
        tablename_transcript_grades_source = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", Convert.ToInt32(txt_source_building.Text));
        tablename_transcript_students_source = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", Convert.ToInt32(txt_source_building.Text));
        tablename_transcript_courses_destination = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Courses", Convert.ToInt32(txt_destination_building.Text));
        tablename_transcript_grades_destination = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Grades", Convert.ToInt32(txt_destination_building.Text));
        tablename_transcript_students_destination = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", Convert.ToInt32(txt_destination_building.Text));

        string appVersion_tablename = "DatabaseVersion";
        string whereStmt;

        // The same Year filter is applied to courses, grades and students, so the copies stay
        // consistent with one another.
        if (rbl_import_years_select.SelectedValue == "O")
        {
            whereStmt = " WHERE Year=" + ddl_year_select.SelectedValue;
        }
        else
        {
            whereStmt = "";
        }

        // Sends the qualified name to SHOW TABLES LIKE and stops if any row comes back. A stop on
        // a later table leaves the earlier copies in place.
        if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SHOW TABLES LIKE '" + tablename_transcript_courses_source_temporary + "';").Rows.Count >= 1)
        {
            lbl_import_status.Text = "Unable to proceed. Temporary table already exists " + tablename_transcript_courses_source_temporary + ".";
            return false;
        }
        TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + tablename_transcript_courses_source_temporary + " LIKE " + tablename_transcript_courses_source_requested + ";");
        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename_transcript_courses_source_temporary + " SELECT * FROM " + tablename_transcript_courses_source_requested + whereStmt + ";");

        if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SHOW TABLES LIKE '" + tablename_transcript_grades_source_temporary + "';").Rows.Count >= 1)
        {
            lbl_import_status.Text = "Unable to proceed. Temporary table already exists " + tablename_transcript_grades_source_temporary + ".";
            return false;
        }
        TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + tablename_transcript_grades_source_temporary + " LIKE " + tablename_transcript_grades_source_requested + ";");
        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename_transcript_grades_source_temporary + " SELECT * FROM " + tablename_transcript_grades_source_requested + whereStmt + ";");

        if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SHOW TABLES LIKE '" + tablename_transcript_students_source_temporary + "';").Rows.Count >= 1)
        {
            lbl_import_status.Text = "Unable to proceed. Temporary table already exists " + tablename_transcript_students_source_temporary + ".";
            return false;
        }
        TelmeLio.DataAccess.RunNonQueryTransaction("CREATE TABLE " + tablename_transcript_students_source_temporary + " LIKE " + tablename_transcript_students_source_requested + ";");
        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tablename_transcript_students_source_temporary + " SELECT * FROM " + tablename_transcript_students_source_requested + whereStmt + ";");

        // The version check is skipped when both text boxes name the same database, where the
        // versions would be equal anyway.
        if (CHECK_DATABASE_VERSION)
        {
            if (!txt_source_db.Text.Equals(txt_destination_db.Text))
            {
                DataTable dt_appversion_source = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Year,MajorVersion,MinorVersion FROM " + txt_source_db.Text + "." + appVersion_tablename + " WHERE Year='ALL';");
                DataTable dt_appversion_destination = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Year,MajorVersion,MinorVersion FROM " + txt_destination_db.Text + "." + appVersion_tablename + " WHERE Year='ALL';");

                // Each database must have exactly one DatabaseVersion row for Year 'ALL'; zero or
                // several rows stop the import.
                if (dt_appversion_source.Rows.Count == 1)
                {
                    if (dt_appversion_destination.Rows.Count == 1)
                    {
                        short v_source_major = Convert.ToInt16(dt_appversion_source.Rows[0]["MajorVersion"]);
                        short v_source_minor = Convert.ToInt16(dt_appversion_source.Rows[0]["MinorVersion"]);
                        short v_destination_major = Convert.ToInt16(dt_appversion_destination.Rows[0]["MajorVersion"]);
                        short v_destination_minor = Convert.ToInt16(dt_appversion_destination.Rows[0]["MinorVersion"]);
                        // Both the major and the minor numbers must match.
                        if ((v_source_major != v_destination_major) || (v_source_minor != v_destination_minor))
                        {
                            lbl_import_status.Text = "Unable to proceed. Version mismatch between databases.";
                            return false;
                        }
                    }
                    else
                    {
                        lbl_import_status.Text = "Unable to proceed. Unknown version for year ALL in database " + txt_destination_db.Text + ".";
                        return false;
                    }
                }
                else
                {
                    lbl_import_status.Text = "Unable to proceed. Unknown version for year ALL in database " + txt_source_db.Text + ".";
                    return false;
                }
            }
        }
        
        return true;
    }

    /// <summary>
    /// Only builds SQL text, which the caller queues. The new number is parked at GRADE_OFFSET plus
    /// the destination number in both the temporary grades and temporary students copies, for one
    /// year only. For example, old 3 and new 5 give "SET GradeNumber='1005' WHERE ...
    /// GradeNumber='3'".
    /// </summary>
    void UpdateGradeNumber(int old_grade_number, int new_grade_number, int transcript_year, out string append_to_mass_changes_string)
    {
        new_grade_number = new_grade_number + GRADE_OFFSET;

        string tg_string = "UPDATE " + tablename_transcript_grades_source_temporary + " SET GradeNumber='" + new_grade_number.ToString() + "' WHERE Year='" + transcript_year.ToString() + "' AND GradeNumber='" + old_grade_number.ToString() + "';";
        string ts_string = "UPDATE " + tablename_transcript_students_source_temporary + " SET GradeNumber='" + new_grade_number.ToString() + "' WHERE Year='" + transcript_year.ToString() + "' AND GradeNumber='" + old_grade_number.ToString() + "';";

        // The grade statement comes before the student statement, and both are appended to the
        // caller's batch string.
        append_to_mass_changes_string = tg_string + ts_string;
    }

    /// <summary>
    /// Course counterpart of UpdateGradeNumber. For example, old 12 and new 40 park the course at
    /// 10040 in the temporary courses and students copies for that year.
    /// </summary>
    void UpdateCourseNumber(int old_course_number, int new_course_number, int transcript_year, out string append_to_mass_changes_string)
    {
        new_course_number = new_course_number + COURSE_OFFSET;

        string tg_string = "UPDATE " + tablename_transcript_courses_source_temporary + " SET CourseNum='" + new_course_number.ToString() + "' WHERE Year='" + transcript_year.ToString() + "' AND CourseNum='" + old_course_number.ToString() + "';";
        string ts_string = "UPDATE " + tablename_transcript_students_source_temporary + " SET CourseNum='" + new_course_number.ToString() + "' WHERE Year='" + transcript_year.ToString() + "' AND CourseNum='" + old_course_number.ToString() + "';";

        append_to_mass_changes_string = tg_string + ts_string;
    }

    /// <summary>
    /// After renumbering, finds (Year, number) pairs where a parked row, with the offset removed,
    /// would share a number with an unparked row. It deletes the unparked grade row for each such
    /// pair, subtracts GRADE_OFFSET in both temporary tables, and then refills the gaps of each
    /// affected year with placeholders.
    /// </summary>
    void FinalizeGradeNumbers()
    {
        DataTable dt_grades_source_modified_grade_number;
        // The UNION ALL puts unparked numbers and offset-removed parked numbers together; HAVING
        // keeps pairs that occur more than once. For example, an untouched 5 and a parked 1005
        // both show as 5.
        dt_grades_source_modified_grade_number = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Year,GradeNumber FROM " +
                            "(SELECT Year,GradeNumber FROM " + tablename_transcript_grades_source_temporary + " WHERE GradeNumber<'" + GRADE_OFFSET.ToString() + "' UNION ALL " +
                            "SELECT Year,GradeNumber-" + GRADE_OFFSET.ToString() + " " +
                            "AS GradeNumber FROM " + tablename_transcript_grades_source_temporary + " WHERE GradeNumber>'" + GRADE_OFFSET.ToString() + "') tg3 " +
                        "GROUP BY Year,GradeNumber HAVING COUNT(GradeNumber)>'1';");

        short year = 0;
        short grade_number = 0;

        for (short i = 0; i < dt_grades_source_modified_grade_number.Rows.Count; i++)
        {
            year = Convert.ToInt16(dt_grades_source_modified_grade_number.Rows[i]["Year"]);
            grade_number = Convert.ToInt16(dt_grades_source_modified_grade_number.Rows[i]["GradeNumber"]);

            // Deletes the grade rows that still hold the bare number, so the parked row takes that
            // number after the subtraction below. Student rows are not deleted here.
            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename_transcript_grades_source_temporary + " WHERE Year='" + year.ToString() + "' AND GradeNumber='" + grade_number.ToString() + "';");


        }
        // Grades and students are shifted by the same amount, so student references stay aligned
        // with their grade rows.
        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tablename_transcript_grades_source_temporary + " SET GradeNumber=GradeNumber-" + GRADE_OFFSET.ToString() + " WHERE GradeNumber>" + GRADE_OFFSET.ToString() + ";");
        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tablename_transcript_students_source_temporary + " SET GradeNumber=GradeNumber-" + GRADE_OFFSET.ToString() + " WHERE GradeNumber>" + GRADE_OFFSET.ToString() + ";");

        DataTable dt_grades_destination = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Year, GradeNumber, GradeName, GradeValue, IsGradeInGPA, IsGradeInGCR, RaisedValue, LoweredValue " +
        "FROM " + tablename_transcript_grades_source_temporary + ";");

        // Placeholders go into the temporary source grade table, using the table just reloaded to
        // see which numbers already exist.
        for (short i = 0; i < dt_grades_source_modified_grade_number.Rows.Count; i++)
        {
            year = Convert.ToInt16(dt_grades_source_modified_grade_number.Rows[i]["Year"]);
            PopulateMissingGrades(year, ref dt_grades_destination, tablename_transcript_grades_source_temporary);
        }
    }

    /// <summary>
    /// Course counterpart of FinalizeGradeNumbers, using COURSE_OFFSET. It deletes colliding
    /// unparked course rows, shifts the parked numbers back in both temporary tables, and refills
    /// gaps in the affected years.
    /// </summary>
    void FinalizeCourseNumbers()
    {
        DataTable dt_courses_source_modified_course_number;
        dt_courses_source_modified_course_number = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Year,CourseNum FROM " +
                            "(SELECT Year,CourseNum FROM " + tablename_transcript_courses_source_temporary + " WHERE CourseNum<'" + COURSE_OFFSET.ToString() + "' UNION ALL " +
                            "SELECT Year,CourseNum-" + COURSE_OFFSET.ToString() + " " +
                            "AS CourseNum FROM " + tablename_transcript_courses_source_temporary + " WHERE CourseNum>'" + COURSE_OFFSET.ToString() + "') tg3 " +
                        "GROUP BY Year,CourseNum HAVING COUNT(CourseNum)>'1';");

        short year = 0;
        short course_number = 0;

        for (short i = 0; i < dt_courses_source_modified_course_number.Rows.Count; i++)
        {
            year = Convert.ToInt16(dt_courses_source_modified_course_number.Rows[i]["Year"]);
            course_number = Convert.ToInt16(dt_courses_source_modified_course_number.Rows[i]["CourseNum"]);

            // Removes the unparked course row whose number a parked course takes once the offset
            // is removed.
            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tablename_transcript_courses_source_temporary + " WHERE Year='" + year.ToString() + "' AND CourseNum='" + course_number.ToString() + "';");


        }
        // Courses and student rows are shifted together so that their CourseNum values stay
        // paired.
        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tablename_transcript_courses_source_temporary + " SET CourseNum=CourseNum-" + COURSE_OFFSET.ToString() + " WHERE CourseNum>" + COURSE_OFFSET.ToString() + ";");
        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tablename_transcript_students_source_temporary + " SET CourseNum=CourseNum-" + COURSE_OFFSET.ToString() + " WHERE CourseNum>" + COURSE_OFFSET.ToString() + ";");

        DataTable dt_courses_destination = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " +
                "tc.CourseNum, " +
                "tc.Year, " +
                "tc.CourseName, " +
                "tc.CourseWeight, " +
                "tc.Divisor, " +
                "tc.IsCourseInGPA, " +
                "tc.IsCourseInGCR, " +
                "tc.IsCourseOnReportCard, " +
                "tc.GradingScaleType, " +
                "tc.CourseArea, " +
                "tc.CourseTitle, " +
                "tc.CourseSite, " +
                "tc.AccredProgArea, " +
                "tc.InstitutionProvidingCourse, " +
                "tc.NcesCode, " +
                "tc.UpdateDate " +
            "FROM " + tablename_transcript_courses_source_temporary + " tc;");
        
        for (short i = 0; i < dt_courses_source_modified_course_number.Rows.Count; i++)
        {
            year = Convert.ToInt16(dt_courses_source_modified_course_number.Rows[i]["Year"]);
            // Fills missing numbers in the temporary source course table for each year that had a
            // collision.
            PopulateMissingCourses(year, ref dt_courses_destination, tablename_transcript_courses_source_temporary);
        }
    }

    /// <summary>
    /// Claims the lowest-numbered destination grade slot above 1 with a blank name for a source
    /// grade that has no name match. It copies the source values into the in-memory row and queues
    /// an UPDATE of the real destination row. If the numbers differ, it also queues renumbering of
    /// the source copy. It returns false when no blank slot exists.
    /// </summary>
    bool AddGradeNumber(DataRow source_grade_record, ref DataTable dt_grades_destination, out string append_to_mass_changes_string)
    {
        int source_year = Convert.ToInt32(source_grade_record["Year"]);
        int source_grade_number = Convert.ToInt32(source_grade_record["GradeNumber"]);
        string source_grade_name = source_grade_record["GradeName"].ToString();
        string source_grade_value = source_grade_record["GradeValue"].ToString();
        bool source_is_grade_in_gpa = Convert.ToBoolean(source_grade_record["IsGradeInGPA"]);
        bool source_is_grade_in_gcr = Convert.ToBoolean(source_grade_record["IsGradeInGCR"]);
        string source_raised_value = source_grade_record["RaisedValue"].ToString();
        string source_lowered_value = source_grade_record["LoweredValue"].ToString();
        append_to_mass_changes_string = "";

        DataRow[] selectedGrades = dt_grades_destination.Select("Year = " + source_year.ToString(), "GradeNumber ASC");
        // Fewer than 100 rows for the year means some numbers from 1 to 100 are missing.
        // Placeholders are inserted directly into the destination table and the year's rows are
        // selected again.
        if (selectedGrades.Count() < GRADES_PER_YEAR)
        {
            PopulateMissingGrades(source_year, ref dt_grades_destination, tablename_transcript_grades_destination_requested);
            selectedGrades = dt_grades_destination.Select("Year = " + source_year.ToString(), "GradeNumber ASC");
        }

        int index_i = 0;
        int index_j = 0;

        int destination_row_count = 0;

        int destination_year = 0;
        int destination_grade_number = 0;
        int destination_row_grade_number = 0;
        string destination_grade_name = "";

        int total_record_count = selectedGrades.Count();
        for (index_i = 0; index_i < total_record_count; index_i++)
        {
            destination_grade_number = Convert.ToInt32(selectedGrades[index_i]["GradeNumber"]);
            destination_grade_name = selectedGrades[index_i]["GradeName"].ToString();

            // Grade numbers 0 and 1 are never handed out as new slots, even when their names are
            // blank.
            if (destination_grade_number <= 1)
            {
                continue;
            }

            // A blank or space-only name marks a free slot, which covers the ' ' written by
            // PopulateMissingGrades and by MergeDuplicateGrades.
            if (destination_grade_name.Trim() == "")
            {
                /*sort through data records based on poperties of Year and GradeNumber*/
                destination_row_count = dt_grades_destination.Rows.Count;
                // Searches the whole in-memory table for the same year and number, so that later
                // Select calls in UnifyTranscriptGrades see this slot as taken under the new name.
                for (index_j = 0; index_j < destination_row_count; index_j++)
                {
                    destination_year = Convert.ToInt32(dt_grades_destination.Rows[index_j]["Year"]);
                    destination_row_grade_number = Convert.ToInt32(dt_grades_destination.Rows[index_j]["GradeNumber"]);
                    if (destination_year == source_year && destination_row_grade_number == destination_grade_number)
                    {
                        dt_grades_destination.Rows[index_j]["Year"] = destination_year;
                        dt_grades_destination.Rows[index_j]["GradeNumber"] = destination_row_grade_number;
                        dt_grades_destination.Rows[index_j]["GradeName"] = source_grade_name;
                        dt_grades_destination.Rows[index_j]["GradeValue"] = source_grade_value;
                        dt_grades_destination.Rows[index_j]["IsGradeInGPA"] = source_is_grade_in_gpa;
                        dt_grades_destination.Rows[index_j]["IsGradeInGCR"] = source_is_grade_in_gcr;
                        dt_grades_destination.Rows[index_j]["RaisedValue"] = source_raised_value;
                        dt_grades_destination.Rows[index_j]["LoweredValue"] = source_lowered_value;
                        break;
                    }
                }
                // The loop reaches its end only if the row found by Select is missing from Rows,
                // which is reported but does not stop the SQL below from being queued.
                if (index_j == destination_row_count)
                {
                    SqlGenericFunctions.PromptProgrammer("Unable to find grade record " + index_j.ToString() + " that we previously found.");
                }

                // The UPDATE targets the real destination table by year and slot number and sets
                // UpdateDate to the server time. The booleans are written as 0 or 1.
                string mySQL_string_1 = "UPDATE " + tablename_transcript_grades_destination_requested + " SET GradeName='" + GalmeNia.Common_thread_safe.StringCleaner(source_grade_name) +
                    "', GradeValue='" + source_grade_value +
                    "', IsGradeInGPA='" + Convert.ToInt16(source_is_grade_in_gpa).ToString() +
                    "', IsGradeInGCR='" + Convert.ToInt16(source_is_grade_in_gcr).ToString() +
                    "', RaisedValue='" + source_raised_value +
                    "', LoweredValue='" + source_lowered_value +
                    "', UpdateDate=NOW()" +
                    " WHERE Year='" + source_year.ToString() + "' AND GradeNumber='" + destination_grade_number.ToString() + "';";

                append_to_mass_changes_string = mySQL_string_1;

                // Either way the loop ends after the first free slot; the renumber is added only
                // when the source number differs from the slot.
                if (source_grade_number == destination_grade_number)
                {
                    break;
                }
                else
                {
                    //ALSO RENUMBER THE SOURCE DB BECAUSE IT MIGHT NOT MATCH BECAUSE IT HASN'T BEEN RENUMBERED YET
                    string mySQL_string_2;
                    UpdateGradeNumber(source_grade_number, destination_grade_number, source_year, out mySQL_string_2);
                    append_to_mass_changes_string += mySQL_string_2;
                    break;
                }

            }
        }
        // index_i equals the count only when no break happened, meaning no free slot, or no rows
        // at all.
        if (index_i == total_record_count)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Course counterpart of AddGradeNumber. The year's rows are sorted by descending number, so
    /// the highest free slot is claimed first. Number 600 is never used, and all fifteen course
    /// fields are copied from the source row.
    /// </summary>
    bool AddCourseNumber(DataRow source_course_record, ref DataTable dt_courses_destination, out string append_to_mass_changes_string)
    {
        int source_year = Convert.ToInt32(source_course_record["Year"]);
        int source_course_number = Convert.ToInt32(source_course_record["CourseNum"]);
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
        int source_accredited_program_area = Convert.ToInt32(source_course_record["AccredProgArea"]);
        string source_institution_providing_course = source_course_record["InstitutionProvidingCourse"].ToString();
        string source_nces_code = source_course_record["NcesCode"].ToString();
        append_to_mass_changes_string = "";

        DataRow[] selectedCourses = dt_courses_destination.Select("Year = " + source_year.ToString(), "CourseNum DESC");
        // 998 is the number of slots PopulateMissingCourses can make (1 to 999 without 600), so a
        // smaller count means gaps are filled before a slot is chosen.
        if (selectedCourses.Count() < COURSES_PER_YEAR - 2)
        {
            PopulateMissingCourses(source_year, ref dt_courses_destination, tablename_transcript_courses_destination_requested);
            selectedCourses = dt_courses_destination.Select("Year = " + source_year.ToString(), "CourseNum DESC");
        }

        int index_i = 0;
        int index_j = 0;

        int destination_row_count = 0;

        int destination_year = 0;
        int destination_course_number = 0;
        int destination_row_course_number = 0;
        string destination_course_name = "";

        int total_record_count = selectedCourses.Count();
        for (index_i = 0; index_i < total_record_count; index_i++)
        {
            destination_course_number = Convert.ToInt32(selectedCourses[index_i]["CourseNum"]);
            destination_course_name = selectedCourses[index_i]["CourseName"].ToString();
            // Slot 600 is skipped here just as PopulateMissingCourses skips it, so it is never
            // claimed for a new course.
            if (destination_course_number == 600)
            {
                continue;
            }
            if (destination_course_name.Trim() == "")
            {
                /*sort through data records based on poperties of Year and CourseNum*/
                destination_row_count = dt_courses_destination.Rows.Count;
                for (index_j = 0; index_j < destination_row_count; index_j++)
                {
                    destination_year = Convert.ToInt32(dt_courses_destination.Rows[index_j]["Year"]);
                    destination_row_course_number = Convert.ToInt32(dt_courses_destination.Rows[index_j]["CourseNum"]);
                    if (destination_year == source_year && destination_row_course_number == destination_course_number)
                    {
                        dt_courses_destination.Rows[index_j]["Year"] = destination_year;
                        dt_courses_destination.Rows[index_j]["CourseNum"] = destination_row_course_number;
                        dt_courses_destination.Rows[index_j]["CourseName"] = source_course_name;
                        dt_courses_destination.Rows[index_j]["CourseWeight"] = source_course_weight;
                        dt_courses_destination.Rows[index_j]["Divisor"] = source_divisor;
                        dt_courses_destination.Rows[index_j]["IsCourseInGPA"] = source_is_course_in_gpa;
                        dt_courses_destination.Rows[index_j]["IsCourseInGCR"] = source_is_course_in_gcr;
                        dt_courses_destination.Rows[index_j]["IsCourseOnReportCard"] = source_is_course_on_report_card;
                        dt_courses_destination.Rows[index_j]["GradingScaleType"] = source_grading_scale_type;
                        dt_courses_destination.Rows[index_j]["CourseArea"] = source_course_area;
                        dt_courses_destination.Rows[index_j]["CourseTitle"] = source_course_title;
                        dt_courses_destination.Rows[index_j]["CourseSite"] = source_course_site;
                        dt_courses_destination.Rows[index_j]["AccredProgArea"] = source_accredited_program_area;
                        dt_courses_destination.Rows[index_j]["InstitutionProvidingCourse"] = source_institution_providing_course;
                        dt_courses_destination.Rows[index_j]["NcesCode"] = source_nces_code;
                        break;
                    }
                }
                if (index_j == destination_row_count)
                {
                    SqlGenericFunctions.PromptProgrammer("Unable to find course record " + index_j.ToString() + " that we previously found.");
                }
                // Writes every descriptive field into the chosen destination slot.
                // InstitutionProvidingCourse and NcesCode pass through MySqlHelper.EscapeString
                // before being quoted, and the name passes through StringCleaner.
                string mySQL_string_1 = "UPDATE " + tablename_transcript_courses_destination_requested + " tc " +
                        " SET " +
                        "tc.CourseName='" + GalmeNia.Common_thread_safe.StringCleaner(source_course_name) + "', " +
                        "tc.CourseWeight='" + source_course_weight + "', " +
                        "tc.Divisor='" + source_divisor.ToString() + "', " +
                        "tc.IsCourseInGPA='" + Convert.ToInt16(source_is_course_in_gpa).ToString() + "', " +
                        "tc.IsCourseInGCR='" + Convert.ToInt16(source_is_course_in_gcr).ToString() + "', " +
                        "tc.IsCourseOnReportCard='" + Convert.ToInt16(source_is_course_on_report_card).ToString() + "', " +
                        "tc.GradingScaleType='" + source_grading_scale_type.ToString() + "', " +
                        "tc.CourseArea='" + source_course_area.ToString() + "', " +
                        "tc.CourseTitle='" + source_course_title.ToString() + "', " +
                        "tc.CourseSite='" + source_course_site.ToString() + "', " +
                        "tc.AccredProgArea='" + source_accredited_program_area.ToString() + "', " +
                        "tc.InstitutionProvidingCourse='" + MySqlHelper.EscapeString(source_institution_providing_course) + "', " +
                        "tc.NcesCode='" + MySqlHelper.EscapeString(source_nces_code) + "', " +
                        "tc.UpdateDate=NOW()" +
                        " WHERE " +
                        "tc.Year='" + source_year.ToString() + "' AND tc.CourseNum='" + destination_course_number.ToString() + "';";

                append_to_mass_changes_string = mySQL_string_1;

                // When the claimed slot already has the source's number, no renumber is needed;
                // otherwise the source copy is parked at the slot plus COURSE_OFFSET.
                if (source_course_number == destination_course_number)
                {
                    break;
                }
                else
                {
                    string mySQL_string_2;
                    UpdateCourseNumber(source_course_number, destination_course_number, source_year, out mySQL_string_2);
                    append_to_mass_changes_string += mySQL_string_2;
                    break;
                }

            }
        }
        if (index_i == total_record_count)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Ensures the year has a row for every grade number from 1 to GRADES_PER_YEAR. Each missing
    /// number gets a placeholder row with name ' ' and zero values, added both to the given
    /// DataTable and, in one multi-row INSERT, to the named table.
    /// </summary>
    void PopulateMissingGrades(int source_year, ref DataTable dt_grades_destination, string transcript_grades_table_to_update)
    {
        DataRow[] existingGradeNumbers = dt_grades_destination.Select("Year = " + source_year.ToString(), "GradeNumber");
        int existing_tg_number;
        int tg = 1;
        DataRow cloneTarget;
        bool rowCloned = false;

        string appendRowsToSQLList = "";

        // Each candidate number is checked against the rows found at entry, which takes up to 100
        // times that many comparisons. For example, existing numbers 1, 2 and 5 lead to 97
        // inserted rows: 3, 4 and 6 through 100.
        for (tg = 1; tg <= GRADES_PER_YEAR; tg++)
        {
            for (existing_tg_number = 0; existing_tg_number < existingGradeNumbers.Count(); existing_tg_number++)
            {
                if (Convert.ToInt32(existingGradeNumbers[existing_tg_number]["GradeNumber"]) == tg)
                {
                    break;
                }
            }
            // The inner loop ran to its end, so no existing row has this number.
            if (existing_tg_number == existingGradeNumbers.Count())
            {
                //we did not discover an existing clone-worthy grade number entry
                cloneTarget = dt_grades_destination.NewRow();

                cloneTarget["Year"] = source_year;
                cloneTarget["GradeNumber"] = tg;
                cloneTarget["GradeName"] = " ";
                cloneTarget["GradeValue"] = "0";
                cloneTarget["IsGradeInGPA"] = false;
                cloneTarget["IsGradeInGCR"] = false;
                cloneTarget["RaisedValue"] = "0";
                cloneTarget["LoweredValue"] = "0";
                dt_grades_destination.Rows.Add(cloneTarget);

                if (rowCloned)
                {
                    appendRowsToSQLList += ",";
                }
                // The values must follow the INSERT column list below: Year, GradeNumber, name '
                // ', GradeValue, two flags, RaisedValue, LoweredValue, UpdateDate.
                appendRowsToSQLList += "(" + source_year.ToString() +
                                            "," + tg.ToString() +
                                            ",' '" +
                                            ",'0'" +
                                            ",'0'" +
                                            ",'0'" +
                                            ",'0'" +
                                            ",'0'" +
                                            ",NOW()" +
                                            ")";
                rowCloned = true;
            }
        }

        // When no number was missing, nothing is inserted, so an empty VALUES list is never sent.
        if (rowCloned)
        {
            dt_grades_destination.AcceptChanges();
            TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + transcript_grades_table_to_update + " ( Year, GradeNumber, GradeName, GradeValue, IsGradeInGPA, IsGradeInGCR, RaisedValue, LoweredValue, UpdateDate ) VALUES " + appendRowsToSQLList + ";");
        }

    }

    /// <summary>
    /// Ensures the year has a course row for every number from 1 to 999 except 600. Missing numbers
    /// get placeholder rows with an empty name, added to the DataTable and inserted in one
    /// statement into the named table.
    /// </summary>
    void PopulateMissingCourses(int source_course_year, ref DataTable dt_courses_destination, string transcript_courses_table_to_update)
    {
        DataRow[] existingCourseNumbers = dt_courses_destination.Select("Year = " + source_course_year.ToString(), "CourseNum");
        int existing_tc_number;
        int tc = 1;
        DataRow cloneTarget;
        bool rowCloned = false;

        string appendRowsToSQLList = "";

        // The bound is strictly less than COURSES_PER_YEAR, so 999 is the highest number created.
        for (tc = 1; tc < COURSES_PER_YEAR; tc++)
        {
            // Number 600 is never created as a placeholder.
            if (tc == 600)
            {
                continue;
            }

            for (existing_tc_number = 0; existing_tc_number < existingCourseNumbers.Count(); existing_tc_number++)
            {
                if (Convert.ToInt32(existingCourseNumbers[existing_tc_number]["CourseNum"]) == tc)
                {
                    break;
                }
            }
            if (existing_tc_number == existingCourseNumbers.Count())
            {
                //we did not discover an existing clone-worthy course number entry
                cloneTarget = dt_courses_destination.NewRow();

                cloneTarget["CourseNum"] = tc;
                cloneTarget["Year"] = source_course_year;
                cloneTarget["CourseName"] = "";
                cloneTarget["CourseWeight"] = "0";
                cloneTarget["Divisor"] = "1";
                cloneTarget["IsCourseInGPA"] = true;
                cloneTarget["IsCourseInGCR"] = true;
                cloneTarget["IsCourseOnReportCard"] = true;
                cloneTarget["GradingScaleType"] = "0";
                cloneTarget["CourseArea"] = "0";
                cloneTarget["CourseTitle"] = "0";
                cloneTarget["CourseSite"] = "1";
                cloneTarget["AccredProgArea"] = "0";
                cloneTarget["InstitutionProvidingCourse"] = "";
                cloneTarget["NcesCode"] = "NULL";
                dt_courses_destination.Rows.Add(cloneTarget);

                if (rowCloned)
                {
                    appendRowsToSQLList += ",";
                }
                // The order must follow the column list in the INSERT: CourseNum first, then Year,
                // and NcesCode as SQL NULL before UpdateDate.
                appendRowsToSQLList += "(" + tc.ToString() +
                                            "," + source_course_year.ToString() +
                                            ",''" +
                                            ",'0'" +
                                            ",'1'" +
                                            ",'1'" +
                                            ",'1'" +
                                            ",'1'" +
                                            ",'0'" +
                                            ",'0'" +
                                            ",'0'" +
                                            ",'1'" +
                                            ",'0'" +
                                            ",''" +
                                            ",NULL" +
                                            ",NOW()" +
                                            ")";
                rowCloned = true;
            }
        }

        // The INSERT is only sent when at least one placeholder was built.
        if (rowCloned)
        {
            dt_courses_destination.AcceptChanges();
            TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + transcript_courses_table_to_update + " ( CourseNum, Year, CourseName, CourseWeight, Divisor, IsCourseInGPA, IsCourseInGCR, IsCourseOnReportCard, GradingScaleType, CourseArea, CourseTitle, CourseSite, AccredProgArea, InstitutionProvidingCourse, NcesCode, UpdateDate ) VALUES " + appendRowsToSQLList + ";");
        }
    }

    /// <summary>
    /// IF EXISTS makes each drop succeed even when that copy was never created.
    /// </summary>
    void DropTemporaryTables()
    {
        TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + tablename_transcript_courses_source_temporary + ";");
        TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + tablename_transcript_grades_source_temporary + ";");
        TelmeLio.DataAccess.RunNonQueryTransaction("DROP TABLE IF EXISTS " + tablename_transcript_students_source_temporary + ";");
    }

    /// <summary>
    /// Fills the year drop-down from the source students table. It first checks that the source
    /// database and table exist, and returns false with a status message if either is missing.
    /// </summary>
    protected bool LoadTranscriptYears(int building_number_source)
    {
        string schema;
        string tablename_transcript_students_source;

        // Check to see if databases exist
        if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SHOW DATABASES LIKE '" + txt_source_db.Text + "';").Rows.Count == 0)
        {
            lbl_import_status.Text = "Unable to proceed. Missing database " + txt_source_db.Text + ".";
            return false;
        }

        tablename_transcript_students_source = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("Transcript_Students", building_number_source);
        // Check to see if source tables exist
        schema = txt_source_db.Text;
        if (!SqlGenericFunctions.TableExists(schema, tablename_transcript_students_source))
        {
            lbl_import_status.Text = "Unable to proceed. Missing table " + schema + "." + tablename_transcript_students_source + ".";
            return false;
        }

        // Each Year gets a label of the form "<Year-1>-<Year> (<count> records exist)", newest
        // first. The query reads a table-name field, so PopulateTableNames must run before this.
        DataTable dt_years_existing = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT Year,CAST(CONCAT((Year-1),'-',Year,' (',COUNT(Year),' records exist)') AS CHAR) AS YearDescription FROM " + tablename_transcript_students_source_requested + " GROUP BY Year ORDER BY Year DESC;");

        ddl_year_select.DataTextField = "YearDescription";
        ddl_year_select.DataValueField = "Year";
        ddl_year_select.DataSource = dt_years_existing;
        ddl_year_select.DataBind();

        return true;
    }

    /// <summary>
    /// Switching to "O" shows the year list only if the inputs validate and the years load; any
    /// failure switches back to "A" with the list hidden.
    /// </summary>
    protected void rbl_import_years_select_index_changed(Object sender, EventArgs e)
    {
        lbl_import_status.Text = "";
        lbl_results_students_created.Text = "";

        if (rbl_import_years_select.SelectedValue == "O")
        {
            if (!InputFieldsValidated())
            {
                rbl_import_years_select.SelectedValue = "A";
                ph_select.Visible = false;
                return;
            }

            // Must run before LoadTranscriptYears, whose query reads
            // tablename_transcript_students_source_requested.
            PopulateTableNames(Convert.ToInt32(txt_source_building.Text), Convert.ToInt32(txt_destination_building.Text));

            if (!LoadTranscriptYears(Convert.ToInt32(txt_source_building.Text)))
            {
                rbl_import_years_select.SelectedValue = "A";
                ph_select.Visible = false;
                return;
            }
            ph_select.Visible = true;
        }
        else
        {
            rbl_import_years_select.SelectedValue = "A";
            ph_select.Visible = false;
        }
    }

    /// <summary>
    /// Checks that all four boxes are non-empty, that both building numbers parse as Int32, and
    /// that both database names contain only letters, digits, underscore or dollar sign. The first
    /// failure sets lbl_import_status and returns false.
    /// </summary>
    protected bool InputFieldsValidated()
    {
        //Test for missing input
        if (txt_source_building.Text.Length == 0)
        {
            lbl_import_status.Text = "Please enter a source building number.";
            return false;
        }
        if (txt_destination_building.Text.Length == 0)
        {
            lbl_import_status.Text = "Please enter a destination building number.";
            return false;
        }
        if (txt_source_db.Text.Length == 0)
        {
            lbl_import_status.Text = "Please enter a source database name.";
            return false;
        }
        if (txt_destination_db.Text.Length == 0)
        {
            lbl_import_status.Text = "Please enter a destination database name.";
            return false;
        }

        //Test for garbage input
        try
        {
            // Convert.ToInt32 throws on non-numeric or out-of-range text, which the catch turns
            // into a status message.
            Convert.ToInt32(txt_source_building.Text);
        }
        catch
        {
            lbl_import_status.Text = "Source building number (" + txt_source_building.Text + ") is not valid.";
            return false;
        }

        try
        {
            Convert.ToInt32(txt_destination_building.Text);
        }
        catch
        {
            lbl_import_status.Text = "Destination building number (" + txt_destination_building.Text + ") is not valid.";
            return false;
        }

        // Database names are joined straight into SQL text elsewhere, and this pattern limits them
        // to characters usable in an unquoted MySQL name.
        if (!System.Text.RegularExpressions.Regex.IsMatch(txt_source_db.Text, "^[A-Za-z0-9_$]+$"))
        {
            lbl_import_status.Text = "Source database name (" + txt_source_db.Text + ") is not valid.";
            return false;
        }
        if (!System.Text.RegularExpressions.Regex.IsMatch(txt_destination_db.Text, "^[A-Za-z0-9_$]+$"))
        {
            lbl_import_status.Text = "Destination database name (" + txt_destination_db.Text + ") is not valid.";
            return false;
        }
        return true;
    }
}
