/*
 * Code-behind handlers for a gradebook scores page. They switch between a one-student view and an
 * all-students view, show or hide inactive students, delete inactive students' records, copy a
 * score or note across a grid column, import one student's scores from other sections of the
 * course, and publish. Most handlers read the course number, section ID and grade term from hidden
 * fields, and read the selected grid cell from hidden row and column index fields. The text of the
 * two toggle link buttons is the view state that the other methods test. Handlers end by
 * rebuilding the grid, so changed data shows at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using System.Web.UI;
using Telerik.Web.UI;
using System.Web;
using PrireTia;
using GalmeNia;
using TelmeLio;
using AldaTor;
using System.Linq;

public partial class Scores_assignment_scores : System.Web.UI.Page
{
    #region page stuff

    /// <summary>
    /// Re-applies the current view after a postback that may have re-rendered the grid. It reads
    /// the state from the toggle button's text, not from a stored flag.
    /// </summary>
    protected void ManageStudentState()
    {
        // The button reads "Show All Students" while the page is in one-student view, so this
        // branch keeps that view.
        if (lb_show_students.Text == "Show All Students")
        {
            ViewOneStudent();
            ph_fill_score_column.Visible = false;
        }
        else
        {
            ViewAllStudents();
            ph_fill_score_column.Visible = true;
        }
        // Refreshes the update panel that holds the links, so the toggled buttons reach the
        // browser in a partial postback.
        update_panel_links.Update();
    }

    /// <summary>
    /// Deletes the selected inactive students' data for this course section from six tables, then
    /// closes the dialog and rebuilds the grid.
    /// </summary>
    protected void btn_ok_remove_inactive_OnClick(object sender, EventArgs e)
    {
        // Table names are resolved per school year and building, so each statement targets that
        // year's and that building's tables.
        string GRADES_TABLE = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string GRADES_PUBLISH_TABLE = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_MissingScores_Publish");
        string PROGRESS_REPORTS_PUBLISH_TABLE = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Publish");
        string SCORES_TABLE = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
        string CATEGORIES_TABLE = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string STUDENT_RESULTS_TABLE = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_assessmentresults");
        string STUDENT_SCORE_TABLE = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarkresults");

        int courseNum = Convert.ToInt32(hdn_course_number.Value);
        int csID = Convert.ToInt32(hdn_course_section_id.Value);
        // The teacher number scopes several of the deletes below, because those tables are keyed
        // by teacher as well as by course and section.
        int teacherNum = Gradebook.GetCourseSectionTeacherNumber(courseNum, csID);

        string selectedList = "";

        // Builds a comma-separated ID list from the selected list items. For example, selecting
        // the items with values 101 and 205 gives "101,205," here.
        for (int i = 0; i < lbox_inactive_students.Items.Count; i++)
        {
            if (lbox_inactive_students.Items[i].Selected)
            {
                // Parsing to Int64 before appending means only numeric text goes into the IN list.
                // A non-numeric value throws instead.
                long stuRefID = Convert.ToInt64(lbox_inactive_students.Items[i].Value);
                selectedList = selectedList + stuRefID.ToString() + ",";
            }
        }
        // Drops the trailing comma, so "101,205," becomes "101,205" and the IN clause is valid.
        if (selectedList.EndsWith(","))
        {
            selectedList = selectedList.Remove(selectedList.Length - 1, 1);
        }

        // If nothing was selected, no SQL runs, but the dialog still closes and the view still
        // reloads.
        if (selectedList != "")
        {
            // Only grade rows still flagged as not in class are removed. The other deletes carry
            // no such flag check.
            string deleteScoreStatement = "DELETE FROM " + GRADES_TABLE + " WHERE " +
                                          "StuRefNum IN (" + selectedList + ") AND " +
                                          "CourseNumber = " + courseNum.ToString() + " AND " +
                                          "SectionID = " + csID.ToString() + " AND " +
                                          "IsStudentStillInClass = 0;";


            // The scores table has no course or section columns, so its rows are matched through
            // the category IDs that belong to this course, section and teacher.
            string deleteScoresforCategoryStatement = "DELETE FROM " + SCORES_TABLE + " WHERE " +
                                                          "StuRefNum IN (" + selectedList + ") AND CategoryID " +
                                                          "IN (" +
                                                            "SELECT CategoryID " +
                                                            "FROM " + CATEGORIES_TABLE + " " +
                                                            "WHERE " +
                                                            "CourseNumber = " + courseNum.ToString() + " AND " +
                                                            "SectionID = " + csID.ToString() + " AND " +
                                                            "TeacherNumber = " + teacherNum.ToString() + "" +
                                                          ");";


            string deleteMissingScorePublishRecords = "DELETE FROM " + GRADES_PUBLISH_TABLE + " WHERE " +
                                                       "StuRefNum IN (" + selectedList + ") AND " +
                                                       "CourseNumber = " + courseNum.ToString() + " AND " +
                                                       "CourseSectionID = " + csID.ToString() + " AND " +
                                                       "TeacherNumber = " + teacherNum.ToString() + ";";

            string deleteProgressReportsPublishRecords = "DELETE FROM " + PROGRESS_REPORTS_PUBLISH_TABLE + " WHERE " +
                                                       "StuRefNum IN (" + selectedList + ") AND " +
                                                       "CourseNumber = " + courseNum.ToString() + " AND " +
                                                       "CourseSectionID = " + csID.ToString() + " AND " +
                                                       "TeacherNumber = " + teacherNum.ToString() + ";";


            string deleteBenchmarkResults = "DELETE FROM " + STUDENT_SCORE_TABLE + " WHERE " +
                                            "StuRefNum IN (" + selectedList + ") AND " +
                                            "CourseNumber = " + courseNum.ToString() + " AND " +
                                            "SectionID = " + csID.ToString() + " AND " +
                                            "TeacherNumber = " + teacherNum.ToString() + ";";

            // Assessment results are matched on course and section only, without the teacher
            // number.
            string deleteAssessmentResults = "DELETE FROM " + STUDENT_RESULTS_TABLE + " WHERE " +
                                            "StuRefNum IN (" + selectedList + ") AND " +
                                            "CourseNumber = " + courseNum.ToString() + " AND " +
                                            "SectionID = " + csID.ToString() + ";";

            // Each statement ends with a semicolon, so the concatenated text is a valid
            // multi-statement batch.
            string query = deleteScoreStatement + deleteScoresforCategoryStatement + deleteMissingScorePublishRecords + deleteProgressReportsPublishRecords + deleteBenchmarkResults + deleteAssessmentResults;

            // The whole batch is sent through one call to the transaction helper.
            DataAccess.RunNonQueryTransaction(query);
        }
        mpe_remove_inactive.Hide();

        // The view state is reapplied before the assignments reload, so the grid is rebuilt with
        // the right footers and placeholders.
        ManageStudentState();
        LoadAssignments();
    }

        
    /// <summary>
    /// Toggles whether inactive students are listed, saves the choice as a teacher preference, and
    /// rebinds the grid and the student dropdown.
    /// </summary>
    protected void lb_show_hide_inactive_students_OnClick(object sender, EventArgs e)
    {
        int selectedTeacherID = Gradebook.GetCurrentTeacherNum();
        // The entry term is 2000 plus the building's fall year plus one. For example, a fall year
        // of 23 gives 2024.
        int entryTerm = 2000 + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1;
        // The building number is left-padded to three digits, so "7" becomes "007".
        string buildingNum = Lic_Specs.CurrentBuildingSpecs().lic_Number.PadLeft(3, '0');
        LinkButton btn = (LinkButton)sender;

        // The button shows the action it will take next, so a click on "Show" switches to showing
        // inactive students and saves HideInactiveStudents as false.
        if (btn.Text == "Show Inactive Students")
        {
            btn.Text = "Hide Inactive Students";
            Common.SavePreferenceTeacher("HideInactiveStudents", false, selectedTeacherID, buildingNum, entryTerm);
        }

        else
        {
            btn.Text = "Show Inactive Students";
            Common.SavePreferenceTeacher("HideInactiveStudents", true, selectedTeacherID, buildingNum, entryTerm);
        }

        ph_publish_info.Visible = false;

        // The button text must change before LoadStudents runs, because LoadStudents reads that
        // text to decide whether to filter out inactive students.
        LoadAssignments();
        DataTable dt = LoadStudents();
        ddl_students.DataTextField = "StudentName";
        ddl_students.DataValueField = "StuRefNum";
        ddl_students.DataSource = dt;
        ddl_students.DataBind();

        // The first student is selected so that one-student view always has a current student when
        // the list is not empty.
        if (ddl_students.Items.Count > 0)
        {
            ddl_students.SelectedIndex = 0;
        }

        // A session value that is not set converts to 0, so controls are disabled only when an
        // office user ID is present.
        if ((Convert.ToInt32(Session["OfficeUserID"])) != 0)
        {
            DisableControls();
        }
    }

    /// <summary>
    /// Switches between all-students and one-student view, using the button text as the current
    /// state, and records the mode in session.
    /// </summary>
    protected void lb_show_students_OnClick(object sender, EventArgs e)
    {
        LinkButton btn = (LinkButton)sender;

        if (btn.Text == "Show All Students")
        {
            
            ph_publish_info.Visible = false;

            // In all-students view no student dropdown is needed, so only the grid is reloaded.
            ViewAllStudents();
            LoadAssignments();

            if ((Convert.ToInt32(Session["OfficeUserID"])) != 0)
            {
                DisableControls();
            }

            btn.Text = "Show One Student";
            // Re-enables the inactive-students toggle when returning to all-students view.
            lb_show_hide_inactive_students.Enabled = true;
            Session["IsViewOneStudent"] = false;
        }
        else
        {
            ph_publish_info.Visible = false;

            ViewOneStudent();
            // The dropdown is rebound and its first item selected before LoadAssignments, so the
            // grid loads for a selected student.
            DataTable dt = LoadStudents();
            ddl_students.DataTextField = "StudentName";
            ddl_students.DataValueField = "StuRefNum";
            ddl_students.DataSource = dt;
            ddl_students.DataBind();

            if (ddl_students.Items.Count > 0)
            {
                ddl_students.SelectedIndex = 0;
            }

            LoadAssignments();
            if ((Convert.ToInt32(Session["OfficeUserID"])) != 0)
            {
                DisableControls();
            }
            btn.Text = "Show All Students";
            Session["IsViewOneStudent"] = true;
            
        }
    }

    /// <summary>
    /// Returns the students enrolled in this course section for the selected grade term, sorted by
    /// name, with columns StuRefNum and StudentName.
    /// </summary>
    protected DataTable LoadStudents()
    {
        string STUDENT_TABLE = SqlTableDefinitions.GetAYearTablename("Students");
        string GRADES_TABLE = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string CATEGORIES_TABLE = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");

        int courseNum = Convert.ToInt32(hdn_course_number.Value);
        int csID = Convert.ToInt32(hdn_course_section_id.Value);
        int selectedTerm = Convert.ToInt32(hdn_grade_term_code.Value);

        // DISTINCT is needed because the join to categories yields one row per category for each
        // student. Inactive students get a leading asterisk, for example "*Lastname, Firstname".
        string queryStudents = "SELECT DISTINCT " +
                                   "s.StuRefNum " +
                                   ", (CASE WHEN g.IsStudentStillInClass = 0 THEN CONCAT('*', s.LastName, ', ', s.FirstName) ELSE CONCAT(s.LastName, ', ', s.FirstName) END) AS StudentName " +
                                "FROM " + STUDENT_TABLE + " s " +
                                   "JOIN " + GRADES_TABLE + " g ON s.StuRefNum = g.StuRefNum " +
                                   "JOIN " + CATEGORIES_TABLE + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                                "WHERE " +
                                   "g.CourseNumber = " + courseNum.ToString() + " AND " +
                                   "g.SectionID = " + csID.ToString() + " AND " +
                                   "cat.GradeTermCode = " + selectedTerm.ToString() + " ";

        // While the button offers to show inactive students, they are currently hidden, so only
        // students still in class are kept.
        if (lb_show_hide_inactive_students.Text == "Show Inactive Students")
        {
            queryStudents += "AND g.IsStudentStillInClass = 1 ";
        }

        // Apostrophes are stripped from last names for sorting only, so a name with an apostrophe
        // sorts as if the apostrophe were absent.
        queryStudents +="ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

        return DataAccess.RunSqlQuerywithDataTable(queryStudents);
    }

    /// <summary>
    /// Switches the layout to a single student: it hides the fill-column link and the grid footers,
    /// shows the student picker, and turns off the tag filter.
    /// </summary>
    protected void ViewOneStudent()
    {
        ph_fill_score_column.Visible = false;
        ph_one_student.Visible = true;
        show_one_student = true;
        gv_main_student.ShowFooter = false;
        gv_main.ShowFooter = false;
        gv_main_grade.ShowFooter = false;
        ddl_tag.Enabled = false;
        // Keeps the current tag filter in a hidden field before forcing it to "All", so
        // ViewAllStudents can restore it later.
        hdn_prior_tag_selection.Value = ddl_tag.SelectedValue;
        ddl_tag.SelectedValue = "All";
        update_panel_main.Update();
    }

    /// <summary>
    /// Reverses ViewOneStudent: it shows the footers and the fill-column link, hides the student
    /// picker, and re-enables the tag filter.
    /// </summary>
    protected void ViewAllStudents()
    {
        ph_fill_score_column.Visible = true;
        ph_one_student.Visible = false;
        show_one_student = false;
        gv_main_student.ShowFooter = true;
        gv_main.ShowFooter = true;
        gv_main_grade.ShowFooter = true;
        ddl_tag.Enabled = true;
        
        // An empty hidden value means no tag was saved. Clearing it after restoring means a later
        // call does not overwrite a newer choice.
        if (hdn_prior_tag_selection.Value != "")
        {
            ddl_tag.SelectedValue = hdn_prior_tag_selection.Value;
            hdn_prior_tag_selection.Value = "";
        }
        
        update_panel_main.Update();


    }

    /// <summary>
    /// Copies the selected cell's score text into the same column's textbox on every row. It only
    /// changes the textboxes; nothing is saved to the database here.
    /// </summary>
    protected void lb_fill_score_column_OnClick(object sender, EventArgs e)
    {
        ph_publish_info.Visible = false;

        string selectedCol = hdn_current_column_index.Value;
        string selectedRow = hdn_current_row_index.Value;

        // Both hidden indexes are set by the client when a cell is chosen. If either is empty, the
        // copy is skipped but the view is still refreshed.
        if ((selectedRow != "") && (selectedCol != ""))
        {
            DataTable dt = (DataTable)gv_main.DataSource;
            int rowIndex = Convert.ToInt32(selectedRow);
            int colIndex = Convert.ToInt32(selectedCol);
            // The textbox ID is derived from the data column name. For example, a column named
            // "score_12" maps to the textbox "txt_score_12" in each row.
            string fieldname = dt.Columns[colIndex].ColumnName;
            string textboxname = "txt_" + fieldname;
            TextBox tb = (TextBox)gv_main.Rows[rowIndex].FindControl(textboxname);

            string textValue = tb.Text;

            // The copy includes the source row itself, which gets its own value back.
            for (int j = 0; j < gv_main.Rows.Count; j++)
            {
                TextBox tbtofill = (TextBox)gv_main.Rows[j].FindControl(textboxname);
                tbtofill.Text = textValue;
            }
        }


        ManageStudentState();
        update_panel_main.Update();

        //set focus on main grid so ctrl +z will work after fill score
        pnl_outside.Focus();
    }

    /// <summary>
    /// Fills the import dialog with every student in this section and term, then opens it. Unlike
    /// LoadStudents, inactive students are always listed here.
    /// </summary>
    protected void lb_import_scores_OnClick(object sender, EventArgs e)
    {
        ph_publish_info.Visible = false;
        string STUDENT_TABLE = SqlTableDefinitions.GetAYearTablename("Students");
        string GRADES_TABLE = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string CATEGORIES_TABLE = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");

        int courseNum = Convert.ToInt32(hdn_course_number.Value);
        int csID = Convert.ToInt32(hdn_course_section_id.Value);
        int selectedTerm = Convert.ToInt32(hdn_grade_term_code.Value);

        //import button
        string query = "SELECT DISTINCT " +
                                    "s.StuRefNum " +
                                    ", (CASE WHEN g.IsStudentStillInClass = 0 THEN CONCAT('*', s.LastName, ', ', s.FirstName) ELSE CONCAT(s.LastName, ', ', s.FirstName) END) AS StudentName " +
                                "FROM " + STUDENT_TABLE + " s " +
                                    "JOIN " + GRADES_TABLE + " g ON s.StuRefNum = g.StuRefNum " +
                                    "JOIN " + CATEGORIES_TABLE + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                                "WHERE " +
                                    "g.CourseNumber = " + courseNum.ToString() + " AND " +
                                    "g.SectionID = " + csID.ToString() + " AND " +
                                    "cat.GradeTermCode = " + selectedTerm.ToString() + " " +
                                "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(query);
        lbox_import_scores.DataTextField = "StudentName";
        lbox_import_scores.DataValueField = "StuRefNum";
        lbox_import_scores.DataSource = dt;
        lbox_import_scores.DataBind();

        if (lbox_import_scores.Items.Count > 0)
        {
            // Preselecting the first student means the OK handler has a selected item whenever the
            // list has entries.
            lbox_import_scores.SelectedIndex = 0;
        }

        mpe_import_scores.Show();
        update_panel_import_scores.Update();
    }

    /// <summary>
    /// Copies the chosen student's scores from other sections of the same course into this section.
    /// Assignments are matched by name, and each match becomes an insert or an update.
    /// </summary>
    protected void btn_ok_import_scores_OnClick(object sender, EventArgs e)
    {
        string CATEGORIES_TABLE = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string ASSIGNMENTS_TABLE = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string GRADES_TABLE = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        string SCORES_TABLE = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");

        int courseNum = Convert.ToInt32(hdn_course_number.Value);
        int csID = Convert.ToInt32(hdn_course_section_id.Value);
        int selectedTerm = Convert.ToInt32(hdn_grade_term_code.Value);
        // The import uses the student picked in the import dialog, not the grid's current student.
        long selectedStudent = Convert.ToInt64(lbox_import_scores.SelectedItem.Value);


        // These are the source scores, taken from every other section of this course (SectionID
        // not equal to this one) in the same term. The first half covers categories with separate
        // assignments. The second half covers single-assignment categories, where the category
        // itself acts as the assignment with ID 0 and the category name as its name.
        string queryTeacherScores = "SELECT DISTINCT " +
                                    " g.GradesID " +
                                    ", cat.CategoryID " +
                                    ", cat.CategoryName " +
                                    ", ass.AssignmentID " +
                                    ", ass.AssignmentName " +
                                    ", s.Score " +
                                    ", s.ScoreNote " +
                                "FROM "  + GRADES_TABLE + " g " + 
                                    "JOIN " + CATEGORIES_TABLE + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " + 
                                    "JOIN " + ASSIGNMENTS_TABLE + " ass ON cat.CategoryID = ass.CategoryID " + 
                                    "JOIN " + SCORES_TABLE + " s ON ass.CategoryID = s.CategoryID AND " + 
                                                    "ass.AssignmentID = s.AssignmentID AND " + 
                                                    "g.StuRefNum = s.StuRefNum " + 
                                "WHERE " + 
                                    "g.CourseNumber = " + courseNum.ToString() + " AND g.SectionID <> " + csID.ToString() + " AND " +
                                    "cat.GradeTermCode = " + selectedTerm.ToString() + " AND cat.IsSingleAssignmentCategory = 0 AND " + 
                                    "g.StuRefNum = " + selectedStudent.ToString() + " " + 
                                 "UNION " +
                                 "SELECT DISTINCT " +
                                    " g.GradesID " +
                                    ", cat.CategoryID " +
                                    ", cat.CategoryName " +
                                    ", IFNULL(s.AssignmentID, 0) as AssignmentID " +
                                    ", cat.CategoryName as AssignmentName " +
                                    ", s.Score " +
                                    ", s.ScoreNote " +
                                "FROM " + GRADES_TABLE + " g " +
                                    "JOIN " + CATEGORIES_TABLE + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                                    "JOIN " + SCORES_TABLE + " s ON cat.CategoryID = s.CategoryID AND " +
                                                    "s.AssignmentID = 0 AND " +
                                                     "g.StuRefNum = s.StuRefNum " +
                                "WHERE " +
                                    "g.CourseNumber = " + courseNum.ToString() + " AND g.SectionID <> " + csID.ToString() + " AND " +
                                    "cat.GradeTermCode = " + selectedTerm.ToString() + " AND cat.IsSingleAssignmentCategory = 1 AND " +
                                    "g.StuRefNum = " + selectedStudent.ToString() + ";";


        DataTable teacherScoresDT = DataAccess.RunSqlQuerywithDataTable(queryTeacherScores);


        //scores to update
        string querySelectTargetScores = "SELECT DISTINCT " +
                                    " s.ScoresID " +
                                    ", g.GradesID " +
                                    ", cat.CategoryID " +
                                    ", cat.CategoryName " +
                                    ", ass.AssignmentID " +
                                    ", ass.AssignmentName " +
                                    ", s.Score " +
                                    ", s.ScoreNote " +
                                "FROM " + GRADES_TABLE + " g " +
                                    "JOIN " + CATEGORIES_TABLE + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                                    "JOIN " + ASSIGNMENTS_TABLE + " ass ON cat.CategoryID = ass.CategoryID " +
                                    "LEFT JOIN " + SCORES_TABLE + " s ON ass.CategoryID = s.CategoryID AND " +
                                                    "ass.AssignmentID = s.AssignmentID AND " +
                                                    "g.StuRefNum = s.StuRefNum " +
                                "WHERE " +
                                    "g.CourseNumber = " + courseNum.ToString() + " AND g.SectionID = " + csID.ToString() + " AND " +
                                    "cat.GradeTermCode = " + selectedTerm.ToString() + " AND cat.IsSingleAssignmentCategory = 0 AND " +
                                    "g.StuRefNum = " + selectedStudent.ToString() + " " +
                                "UNION " +
                                 "SELECT DISTINCT " +
                                    " s.ScoresID " +
                                    ", g.GradesID " +
                                    ", cat.CategoryID " +
                                    ", cat.CategoryName " +
                                    ", IFNULL(s.AssignmentID, 0) as AssignmentID " +
                                    ", cat.CategoryName as AssignmentName " +
                                    ", s.Score " +
                                    ", s.ScoreNote " +
                                "FROM " + GRADES_TABLE + " g " +
                                    "JOIN " + CATEGORIES_TABLE + " cat ON g.CourseNumber = cat.CourseNumber AND g.SectionID = cat.SectionID " +
                                    "LEFT JOIN " + SCORES_TABLE + " s ON cat.CategoryID = s.CategoryID AND " +
                                                    "s.AssignmentID = 0 AND " +
                                                     "g.StuRefNum = s.StuRefNum " +
                                "WHERE " +
                                    "g.CourseNumber = " + courseNum.ToString() + " AND g.SectionID = " + csID.ToString() + " AND " +
                                    "cat.GradeTermCode = " + selectedTerm.ToString() + " AND cat.IsSingleAssignmentCategory = 1 AND " +
                                    "g.StuRefNum = " + selectedStudent.ToString() + ";";


        DataTable targetScoresDT = DataAccess.RunSqlQuerywithDataTable(querySelectTargetScores);
        string noteText = "";
        string updateQuery = "";
        string insertQuery = "";
        int tcount = targetScoresDT.Rows.Count;
        for (int i = 0; i < tcount; i++)
        {

            string tScoresID = targetScoresDT.Rows[i]["ScoresID"].ToString();
            int tCategoryID = Convert.ToInt32(targetScoresDT.Rows[i]["CategoryID"]);
            int tAssignmentID = Convert.ToInt32(targetScoresDT.Rows[i]["AssignmentID"]);
            string tAssignmentName = targetScoresDT.Rows[i]["AssignmentName"].ToString();
            // Doubles any apostrophe for the DataTable.Select filter expression, so a name like
            // Quiz's becomes 'Quiz''s' in the filter.
            tAssignmentName = tAssignmentName.Replace("'", "''");

            // Matching is by assignment name because category and assignment IDs differ between
            // sections. When several source rows share a name, only the first is used.
            DataRow[] row = teacherScoresDT.Select("AssignmentName = '" + tAssignmentName + "'");

            if (row.Length > 0)
            {
                double scoreValue = Convert.ToDouble(row[0]["Score"]);
                string note = row[0]["ScoreNote"].ToString();
                // A blank note is written as SQL NULL. Otherwise the note is cleaned and quoted as
                // a string literal.
                if (note.Trim() == "")
                {
                    note = "NULL";
                }
                else
                {
                   note = "'" + Common_thread_safe.StringCleaner(note) + "'";
                }

                // A null ScoresID from the LEFT JOIN converts to an empty string, which marks a
                // missing score row that must be inserted rather than updated.
                if (tScoresID == "")
                {
                    insertQuery = insertQuery + "INSERT INTO " + SCORES_TABLE + " (StuRefNum, CategoryID, AssignmentID, Score, ScoreNote) VALUES(" + selectedStudent.ToString() + ", " + tCategoryID.ToString() + ", " + tAssignmentID.ToString() + ", " + scoreValue.ToString() + ", " + note + ");";
                }
                else
                {
                    updateQuery = updateQuery + "UPDATE " + SCORES_TABLE + " SET Score = " + scoreValue.ToString() + ", ScoreNote = " + note + " WHERE ScoresID = " + tScoresID + ";";
                }
            }
        }

        // The inserts and updates run in one batch, inserts first, and only when at least one
        // target assignment had a match.
        if ((insertQuery != "") || (updateQuery != ""))
        {
            DataAccess.RunNonQueryTransaction(insertQuery + updateQuery);
        }

        mpe_import_scores.Hide();

        LoadAssignments();
    }

    /// <summary>
    /// Opens the score-note editor for the selected cell. It fills in the score, the student's name
    /// and the existing note, and limits the note length on the client.
    /// </summary>
    protected void lb_edit_score_note_OnClick(object sender, EventArgs e)
    {
        string selectedRow = hdn_current_row_index.Value;
        string selectedCol = hdn_current_column_index.Value;

        if ((selectedRow != "") && (selectedCol != ""))
        {
            DataTable dt = (DataTable)gv_main.DataSource;
            int rowIndex = Convert.ToInt32(selectedRow);
            int colIndex = Convert.ToInt32(selectedCol);
            string fieldname = dt.Columns[colIndex].ColumnName;
            string textboxname = "txt_" + fieldname;
            TextBox tb = (TextBox)gv_main.Rows[rowIndex].FindControl(textboxname);

            string textValue = tb.Text;
            lbl_score_note_score_data.Text = textValue;
            string txtBoxClientID = txt_score_note_note.ClientID.ToString();
            // Each keystroke in the note box calls the client function MaxLengthCheck with the
            // textbox's client ID.
            txt_score_note_note.Attributes.Add("onkeyup", "MaxLengthCheck('" + txtBoxClientID + "');");

            LinkButton lb = (LinkButton)gv_main.Rows[rowIndex].FindControl("lb_student_name");
            string stuname = lb.Text;
            lbl_score_note_student_name_data.Text = stuname;

            // The note lives in a hidden field whose ID comes from the score column name with
            // "score" replaced by "note". For example, "score_12" maps to "hdn_note_12".
            string notefieldname = fieldname.Replace("score", "note");
            string hdnfieldname = "hdn_" + notefieldname;
            HiddenField hdn = (HiddenField)gv_main.Rows[rowIndex].FindControl(hdnfieldname);
            string currNote = hdn.Value;

            txt_score_note_note.Text = currNote;
            txt_score_note_note.Focus();
        }

        ManageStudentState();
        update_panel_score_note.Update();
    }

    /// <summary>
    /// Applies the edited note to the selected column for every student, then saves the grid and
    /// restores the view.
    /// </summary>
    protected void btn_all_students_score_note_OnClick(object sender, EventArgs e)
    {
        string selectedRow = hdn_current_row_index.Value;
        string selectedCol = hdn_current_column_index.Value;
        string newNote = txt_score_note_note.Text;

        if ((selectedRow != "") && (selectedCol != ""))
        {
            
            
            DataTable dt = (DataTable)gv_main.DataSource;
            int colIndex = Convert.ToInt32(selectedCol);

            string notefieldname = dt.Columns[colIndex].ColumnName.Replace("score", "note");
            string hdnfieldname = "hdn_" + notefieldname;
            txt_score_note_note.Text = newNote;

            // Writes the note into each row's hidden note field for that column. SaveScores then
            // reads these fields when it saves.
            for (int j = 0; j < gv_main.Rows.Count; j++)
            {
                HiddenField hdn = (HiddenField)gv_main.Rows[j].FindControl(hdnfieldname);
                hdn.Value = newNote;
            }
        }

        // SaveScores runs even when no cell was selected, in which case no note fields were
        // changed first.
        SaveScores();
        ManageStudentState();
    }

    /// <summary>
    /// Applies the edited note only to the selected student's cell, then saves and restores the
    /// view.
    /// </summary>
    protected void btn_this_student_score_note_OnClick(object sender, EventArgs e)
    {
        string selectedRow = hdn_current_row_index.Value;
        string selectedCol = hdn_current_column_index.Value;
        string newNote = txt_score_note_note.Text;

        if ((selectedRow != "") && (selectedCol != ""))
        {
            DataTable dt = (DataTable)gv_main.DataSource;
            int rowIndex = Convert.ToInt32(selectedRow);
            int colIndex = Convert.ToInt32(selectedCol);

            string notefieldname = dt.Columns[colIndex].ColumnName.Replace("score", "note");
            string hdnfieldname = "hdn_" + notefieldname;
            txt_score_note_note.Text = newNote;

            HiddenField hdn = (HiddenField)gv_main.Rows[rowIndex].FindControl(hdnfieldname);
            hdn.Value = newNote;

        }

        SaveScores();
        ManageStudentState();
    }

    /// <summary>
    /// Publishes assignments and missing scores with today's date, then refreshes the last-publish
    /// display, the grid and the letter grades. It runs only when vs_DoSave is true.
    /// </summary>
    protected void btn_publish_Click(object sender, EventArgs e)
        {
            if (vs_DoSave)
            {
                int currTermCode = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));
                // The date is built as month/day/year without zero padding, then converted to the
                // format MySQL expects before it is used.
                string publishDt = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
                publishDt = Common_thread_safe.ReformatDateForMySQL(publishDt);
                PublishAssignments(publishDt, currTermCode);
                PublishMissingScores(publishDt);
                LoadLastPublishDate();
                // The grid and letter grades are refreshed only when a course is loaded in the
                // course dropdown.
                if (ddl_courses.Items.Count > 0)
                {
                    LoadAssignments();
                    SaveLetterGrades();

                    // The hidden field holds "0" or "1". "0" hides the competency editor, and any
                    // other number shows it.
                    if (!Convert.ToBoolean(Convert.ToInt32(hdn_is_grade_scale_based.Value)))
                    {
                        ph_edit_competency.Visible = false;
                    }
                    else
                    {
                        ph_edit_competency.Visible = true;
                    }
                }

                update_panel_publish.Update();
            }
        }

    /// <summary>
    /// Binds each standard's nested benchmark repeater to its child rows through the
    /// "StandardsBenchmarks" relation. Header and footer items have no data item, so they are
    /// skipped.
    /// </summary>
    protected void rpt_standards_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt = (Repeater)e.Item.FindControl("rpt_benchmarks");
            rpt.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StandardsBenchmarks");
            rpt.DataBind();
        }
    }

    /// <summary>
    /// One level down, binds each benchmark's result repeater to its child rows through the
    /// "BenchmarksResults" relation. The same item-type check skips rows without data.
    /// </summary>
    protected void rpt_benchmarks_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt = (Repeater)e.Item.FindControl("rpt_results");
            rpt.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("BenchmarksResults");
            rpt.DataBind();
        }
    }

    #endregion page stuff


}
