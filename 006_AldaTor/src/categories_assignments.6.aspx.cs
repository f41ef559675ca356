using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Data.SqlClient;
using GalmeNia;
using TelmeLio;
using NorleTro;
using ZENRETIXRequests;
using AldaTor;

using ZENRETIXSchool;
public partial class categories_assignments : System.Web.UI.Page
{

    /// <summary>
    /// Fills ddl_courses_current with the current teacher's sections and secondary sections for the
    /// default term from session, exams included when the session flag says so, after dropping the
    /// restricted secondary rows.
    /// </summary>
    protected void LoadTeacherCourseSectionsCurrent()
    {
        int teacherNumber = Gradebook.GetCurrentTeacherNum();
        bool includeExams = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        bool useGivenTeacherNumber = false;
        int defaultTermCode = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));
        DataTable teacherCourses = Gradebook.LoadTeacherCourseSectionsAndSecondarySections(teacherNumber, useGivenTeacherNumber, defaultTermCode, includeExams, 0);

        // Remove all secondary teacher assignments where the teacher is not allowed to access the course.
        teacherCourses.AcceptChanges();
        // AcceptChanges above puts every row in the Unchanged state, so Delete here only marks a
        // row as Deleted and leaves it in Rows; the indexes stay stable and the loop needs no i--
        // after a deletion.
        for (int i = 0; i < teacherCourses.Rows.Count; i++)
        {
            int sectionTeacherNumber = Convert.ToInt32(teacherCourses.Rows[i]["TeacherNumber"]);
            int secondaryTeacherGradebookAccess = Convert.ToInt32(teacherCourses.Rows[i]["Teacher2GradebookAccess"]);
            // Example: with teacherNumber 12, a row with TeacherNumber 30 and
            // Teacher2GradebookAccess 1 is removed, the same row with any other access value is
            // kept, and a row with TeacherNumber 12 is kept whatever its access value.
            if (teacherNumber != sectionTeacherNumber && secondaryTeacherGradebookAccess == 1)
            {
                teacherCourses.Rows[i].Delete();
            }
        }
        // This second AcceptChanges takes the rows marked Deleted out of the table, so they are
        // gone before the data binding.
        teacherCourses.AcceptChanges();
        // Item values keep the packed "<course>X<section>Y<term>" string, which later handlers
        // split with ObtainTeacherCourseIDs.
        ddl_courses_current.DataSource = teacherCourses;
        ddl_courses_current.DataValueField = "CourseNumberSection";
        ddl_courses_current.DataTextField = "CourseSectionName";
        ddl_courses_current.DataBind();
    }

    /// <summary>
    /// Fills ddl_courses_prior with the sections of the teacher picked in ddl_teachers_prior, taken
    /// from the current year or from last year depending on rbl_year_import. Convert.ToInt32 throws
    /// if the teacher drop-down has no selected value, so the teacher list has to be loaded first.
    /// </summary>
    protected void LoadTeacherCourseSectionsPrior()
    {
        string datasourceChoice = rbl_year_import.SelectedValue;
        int priorTeacher = Convert.ToInt32(ddl_teachers_prior.SelectedValue);
        bool includeExams = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        bool useGivenTeacherNumber = false;
        int defaultTermCode = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));
        DataTable teacherCourses = new DataTable();
        // "C" picks the current-year source; any other value of the radio list, including an empty
        // one, reads last year's sections.
        if (datasourceChoice == "C")
        {
            teacherCourses = Gradebook.LoadTeacherCourseSectionsAndSecondarySections(priorTeacher, useGivenTeacherNumber, defaultTermCode, includeExams, 0);
        }
        else
        {
            teacherCourses = Gradebook.LoadTeacherCourseSectionsLastYear(priorTeacher, useGivenTeacherNumber, defaultTermCode, includeExams);
        }

        // Remove all secondary teacher assignments where the teacher is not allowed to access the course.
        teacherCourses.AcceptChanges();
        // Same restricted-row filter as for the current list, compared here against the chosen
        // prior teacher rather than the logged-in teacher.
        for (int i = 0; i < teacherCourses.Rows.Count; i++)
        {
            int sectionTeacherNumber = Convert.ToInt32(teacherCourses.Rows[i]["TeacherNumber"]);
            int secondaryTeacherGradebookAccess = Convert.ToInt32(teacherCourses.Rows[i]["Teacher2GradebookAccess"]);
            if (priorTeacher != sectionTeacherNumber && secondaryTeacherGradebookAccess == 1)
            {
                teacherCourses.Rows[i].Delete();
            }
        }
        teacherCourses.AcceptChanges();
        ddl_courses_prior.DataSource = teacherCourses;
        ddl_courses_prior.DataValueField = "CourseNumberSection";
        ddl_courses_prior.DataTextField = "CourseSectionName";
        ddl_courses_prior.DataBind();
    }

    /// <summary>
    /// Per-course-source mode: fills ddl_courses_prior with those of the current teacher's own
    /// sections that share the course number and the primary teacher of the section selected in
    /// ddl_courses_current. The section chosen in the current drop-down is one of the candidates,
    /// so it can end up in the list.
    /// </summary>
    protected void LoadTeacherCourseSectionsPerCourseSource()
    {
        string courseNumber = "";
        string courseSectionID = "";
        string gradeTermCode = "";
        int currTeacherNum = Gradebook.GetCurrentTeacherNum();
        bool includeExams = Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));

        // First get the teacher number of the course section being imported from.
        ObtainTeacherCourseIDs(ddl_courses_current.SelectedValue, out courseNumber, out courseSectionID, out gradeTermCode);
        // The primary teacher of the selected section is the reference that each candidate row is
        // checked against below.
        int origTeacherNumber = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(courseNumber), Convert.ToInt32(courseSectionID));

        // Get all available course sections.
        bool useGivenTeacherNumber = false;
        int defaultTermCode = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));
        // The candidates are the logged-in teacher's sections, not the prior teacher's, so this
        // mode only offers sections of the current teacher.
        DataTable teacherCourses = Gradebook.LoadTeacherCourseSectionsAndSecondarySections(currTeacherNum, useGivenTeacherNumber, defaultTermCode, includeExams, 0);

        // Remove all secondary teacher assignments where the teacher is not allowed to access the course.
        teacherCourses.AcceptChanges();
        for (int i = 0; i < teacherCourses.Rows.Count; i++)
        {
            int sectionTeacherNumber = Convert.ToInt32(teacherCourses.Rows[i]["TeacherNumber"]);
            int secondaryTeacherGradebookAccess = Convert.ToInt32(teacherCourses.Rows[i]["Teacher2GradebookAccess"]);
            if (currTeacherNum != sectionTeacherNumber && secondaryTeacherGradebookAccess == 1)
            {
                teacherCourses.Rows[i].Delete();
            }
        }
        teacherCourses.AcceptChanges();

        // Determine the available course sections by verifying course section teacher numbers against the
        // original teacher number of the course being imported from.
        for (int i = 0; i < teacherCourses.Rows.Count; i++)
        {
            string loopCourseNumber = "";
            string loopCourseSectionID = "";
            string loopGradeTermCode = "";
            // Each candidate costs one GetCourseSectionTeacherNumber call, so building the list
            // takes one lookup per row.
            string rowCourseNumberSection = Convert.ToString(teacherCourses.Rows[i]["CourseNumberSection"]);
            ObtainTeacherCourseIDs(rowCourseNumberSection, out loopCourseNumber, out loopCourseSectionID, out loopGradeTermCode);
            int loopOrigTeacherNumber = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(loopCourseNumber), Convert.ToInt32(loopCourseSectionID));
            // The condition is true unless both course number and primary teacher match. Example:
            // selected "101X2Y5" taught by teacher 12; "101X3Y5" taught by 12 stays, "101X4Y5"
            // taught by 30 goes, "205X1Y5" goes. Course numbers are compared as strings.
            if (!courseNumber.Equals(loopCourseNumber) || (courseNumber.Equals(loopCourseNumber) && !origTeacherNumber.Equals(loopOrigTeacherNumber)))
            {
                // RemoveAt takes the row out at once, unlike Delete above, so i-- makes the loop
                // look again at the row that slid into slot i.
                teacherCourses.Rows.RemoveAt(i);
                i--;
            }
        }
        // The rows dropped by RemoveAt never reach the drop-down; the data source is not passed
        // through AcceptChanges again, so any row state left by RemoveAt is not reset before
        // binding.
        ddl_courses_prior.DataSource = teacherCourses;
        ddl_courses_prior.DataValueField = "CourseNumberSection";
        ddl_courses_prior.DataTextField = "CourseSectionName";
        ddl_courses_prior.DataBind();
    }

    /// <summary>
    /// Preselects a source section in ddl_courses_prior for the section chosen in
    /// ddl_courses_current. A single period-and-term match from ObtainMatchingCourses wins;
    /// otherwise an item with the same course, section and term is looked for, and index 0 is the
    /// last resort.
    /// </summary>
    protected void SelectBestMatchingCourseSection()
    {
        string courseNumberSection = ddl_courses_current.SelectedValue;
        string courseNumber = "";
        string courseSectionID = "";
        string gradeTermCode = "";
        ObtainTeacherCourseIDs(courseNumberSection, out courseNumber, out courseSectionID, out gradeTermCode);
        // The grade term is mapped through DeterminePreviousTerm before matching, so the period
        // match looks for prior items in the mapped term, not in the current section's own term.
        short termCode = DeterminePreviousTerm(Convert.ToInt16(gradeTermCode));
        DataTable matchingCourses = ObtainMatchingCourses(courseNumber, courseSectionID, termCode);
        // Only an unambiguous result is used. DDLIndex is the item position written into the query
        // by ObtainMatchingCourses, so it indexes ddl_courses_prior directly. Zero rows or two or
        // more rows fall through to the scan.
        if (matchingCourses.Rows.Count == 1)
        {
            ddl_courses_prior.SelectedIndex = Convert.ToInt32(matchingCourses.Rows[0]["DDLIndex"]);
        }
        else
        {
            short i;
            // Fallback scan for an item whose course, section and unmapped term code equal the
            // current selection; the comparison is on the strings split from the packed values.
            for (i = 0; i < ddl_courses_prior.Items.Count; i++)
            {
                string covNum = "";
                string covSecID = "";
                string covGrmTermCode = "";
                string ddlCorSecValue = ddl_courses_prior.Items[i].Value;
                ObtainTeacherCourseIDs(ddlCorSecValue, out covNum, out covSecID, out covGrmTermCode);
                if (covNum.Equals(courseNumber) && covSecID.Equals(courseSectionID) && covGrmTermCode.Equals(gradeTermCode))
                {
                    ddl_courses_prior.SelectedIndex = i;
                    break;
                }
            }
            // The loop only stops early on a match, so i equal to Items.Count means no item
            // matched.
            if (i == ddl_courses_prior.Items.Count)
            {
                ddl_courses_prior.SelectedIndex = 0;
            }
        }
    }

    /// <summary>
    /// Returns the ddl_courses_prior items that meet in the same period as the given course section
    /// and whose grade term equals grade_term. Each row carries CourseNum, SectionID, GradeTerm,
    /// Period and DDLIndex, the item's position in the drop-down.
    /// </summary>
    protected DataTable ObtainMatchingCourses(string course_number, string course_section_id, short grade_term)
    {
        string sqlTableCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string inlineTableSQL = "";
        for (int i = 0; i < ddl_courses_prior.Items.Count; i++)
        {
            string covNum = "";
            string covSecID = "";
            string covGrmTermCode = "";
            string ddlCorSecValue = ddl_courses_prior.Items[i].Value;
            ObtainTeacherCourseIDs(ddlCorSecValue, out covNum, out covSecID, out covGrmTermCode);
            // Round-tripping through Convert.ToInt32 reduces each part to a plain integer ("007"
            // becomes "7") and throws FormatException on anything non-numeric, so only digits
            // reach the SQL text.
            string covNumValue = Convert.ToInt32(covNum).ToString();
            string covSecIDValue = Convert.ToInt32(covSecID).ToString();
            string covGrmTermCodeValue = Convert.ToInt32(covGrmTermCode).ToString();
            // Only the first SELECT names the columns; UNION ALL rows take their names from it.
            // Example: items "101X2Y5" and "205X1Y5" give "SELECT 101 AS CourseNum, 2 AS
            // SectionID, 5 AS GradeTerm, 0 AS DDLIndex UNION ALL SELECT 205, 1, 5, 1".
            if (i == 0)
            {
                inlineTableSQL = "SELECT " + covNumValue + " AS CourseNum, " + covSecIDValue + " AS SectionID, " + covGrmTermCodeValue + " AS GradeTerm, " + i.ToString() + " AS DDLIndex";
            }
            else
            {
                inlineTableSQL += " UNION ALL SELECT " + covNumValue + ", " + covSecIDValue + ", " + covGrmTermCodeValue + ", " + i.ToString();
            }
        }
        string courseNumberValue = Convert.ToInt32(course_number).ToString();
        string courseSectionIDValue = Convert.ToInt32(course_section_id).ToString();
        // The inner join attaches each item's Period from the course-sections table; the outer
        // join keeps the items whose Period equals that of course_number/course_section_id and
        // whose GradeTerm equals grade_term. An item whose course section has no row in the table
        // drops out of the result.
        string SQL = "SELECT ddl_with_period.CourseNum, ddl_with_period.SectionID, ddl_with_period.GradeTerm, ddl_with_period.Period, ddl_with_period.DDLIndex " +
            "FROM " +
            "( " +
                "SELECT ddl.CourseNum, ddl.SectionID, ddl.GradeTerm, cs.Period, ddl.DDLIndex " +
                "FROM (" + inlineTableSQL + " ) AS ddl " +
                "INNER JOIN " + sqlTableCourseSections + " cs " +
                "ON cs.CourseNum=ddl.CourseNum AND cs.SectionID=ddl.SectionID " +
            ") AS ddl_with_period " +
            "INNER JOIN " + sqlTableCourseSections + " cs " +
            "ON cs.Period=ddl_with_period.Period " +
            "WHERE cs.CourseNum=" + courseNumberValue + " AND cs.SectionID=" + courseSectionIDValue + " AND ddl_with_period.GradeTerm=" + grade_term.ToString() + ";";
        DataTable matchingCourses = DataAccess.RunSqlQuerywithDataTable(SQL);
        return matchingCourses;
    }

    /// <summary>
    /// Maps a grade term code to the code used for matching. Codes 1, 2, 4, 8, 11, 17, 18, 19, 21,
    /// 25, 28, 34, 35 and 36 map to themselves; the other listed codes map to a smaller one, for
    /// example 3 to 2, 7 to 6 and 16 to 15.
    /// </summary>
    protected short DeterminePreviousTerm(short grade_term_code)
    {
        short previousNumber = 0;
        switch (grade_term_code)
        {
            case 1:
                previousNumber = 1;
                break;

            case 2:
                previousNumber = 2;
                break;

            case 3:
                previousNumber = 2;
                break;

            case 4:
                previousNumber = 4;
                break;

            case 5:
                previousNumber = 4;
                break;

            case 6:
                previousNumber = 5;
                break;

            case 7:
                previousNumber = 6;
                break;

            case 8:
                previousNumber = 8;
                break;

            case 9:
                previousNumber = 8;
                break;

            case 10:
                previousNumber = 9;
                break;

            case 11:
                previousNumber = 11;
                break;

            case 12:
                previousNumber = 11;
                break;

            case 13:
                previousNumber = 12;
                break;

            case 14:
                previousNumber = 13;
                break;

            case 15:
                previousNumber = 14;
                break;

            case 16:
                previousNumber = 15;
                break;

            case 17:
                previousNumber = 17;
                break;

            case 18:
                previousNumber = 18;
                break;

            case 19:
                previousNumber = 19;
                break;

            case 20:
                previousNumber = 19;
                break;

            case 21:
                previousNumber = 21;
                break;

            case 22:
                previousNumber = 21;
                break;

            case 23:
                previousNumber = 22;
                break;

            case 24:
                previousNumber = 23;
                break;

            case 25:
                previousNumber = 25;
                break;

            case 26:
                previousNumber = 25;
                break;

            case 27:
                previousNumber = 26;
                break;

            case 28:
                previousNumber = 28;
                break;

            case 29:
                previousNumber = 28;
                break;

            case 30:
                previousNumber = 29;
                break;

            case 31:
                previousNumber = 30;
                break;

            case 32:
                previousNumber = 31;
                break;

            case 33:
                previousNumber = 32;
                break;

            case 34:
                previousNumber = 34;
                break;

            case 35:
                previousNumber = 35;
                break;

            case 36:
                previousNumber = 36;
                break;

            // Codes outside 1 to 36, including zero and negatives, come back unchanged.
            default:
                previousNumber = grade_term_code;
                break;
        }
        return previousNumber;
    }

    /// <summary>
    /// A new current section invalidates both the current category list and, in per-course-source
    /// mode, the list of sources, which is rebuilt in this order: sections, best match, source
    /// categories, import button state.
    /// </summary>
    protected void ddl_courses_current_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadCategoriesAndAssignmentsCurrent();
        // The visibility of lbl_teacher_name_prior marks per-course-source mode; only in that mode
        // does the source list depend on the current selection.
        if (lbl_teacher_name_prior.Visible)
        {
            LoadTeacherCourseSectionsPerCourseSource();
            SelectBestMatchingCourseSection();
            LoadCategoriesAndAssignmentsPerCourseSource();
            EnableImportButton_Per_Course();
            lbl_import_results.Text = "";
        }
        // The UpdatePanel is refreshed and mpe_import.Show is called again, so the import dialog
        // is open after this postback.
        update_panel_import.Update();
        mpe_import.Show();
    }

    /// <summary>
    /// Two modes are told apart by which control is visible: the teacher drop-down means a free
    /// choice of prior teacher, the teacher-name label means per-course-source mode. If neither is
    /// visible, only the reset and refresh below run.
    /// </summary>
    protected void ddl_courses_prior_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddl_teachers_prior.Visible)
        {
            LoadCategoriesAndAssignmentsPrior();
        }
        else if (lbl_teacher_name_prior.Visible)
        {
            LoadCategoriesAndAssignmentsCurrent();
            LoadCategoriesAndAssignmentsPerCourseSource();
            EnableImportButton_Per_Course();
            lbl_import_results.Text = "";
        }
        // A new source course means earlier category selections no longer apply, so the select-all
        // box is cleared in every mode.
        cb_select_all_categories_import_prior.Checked = false;
        update_panel_import.Update();
        mpe_import.Show();
    }

    /// <summary>
    /// LoadTeacherCourseSectionsPrior runs first because the prior categories load after the prior
    /// course list has been rebuilt for the new teacher.
    /// </summary>
    protected void ddl_teachers_prior_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadTeacherCourseSectionsPrior();
        LoadCategoriesAndAssignmentsPrior();
        cb_select_all_categories_import_prior.Checked = false;
        update_panel_import.Update();
        mpe_import.Show();
    }

    /// <summary>
    /// Splits a packed drop-down value of the form "&lt;course&gt;X&lt;section&gt;Y&lt;term&gt;".
    /// Example: "101X2Y5" gives "101", "2" and "5". Only the first "X" and the first "Y" count as
    /// separators, and the parts are returned as strings.
    /// </summary>
    protected void ObtainTeacherCourseIDs(string in_course_information,
        out string course_number, out string course_section_id, out string grade_term_code)
    {
        int firstSepIndex = in_course_information.IndexOf("X");
        int firstSepIndexPlus = firstSepIndex + 1;
        int secondSepIndex = in_course_information.IndexOf("Y");
        int secondSepIndexPlus = secondSepIndex + 1;
        int length = in_course_information.Length;
        // If "X" or "Y" is absent, IndexOf returns -1 and Substring throws
        // ArgumentOutOfRangeException; a "Y" before the "X" gives a negative length and throws
        // too.
        course_number = in_course_information.Substring(0, firstSepIndex);
        course_section_id = in_course_information.Substring(firstSepIndexPlus, (secondSepIndex - firstSepIndexPlus));
        grade_term_code = in_course_information.Substring(secondSepIndexPlus, (length - secondSepIndexPlus));
    }

    /// <summary>
    /// Abandons an open add form, resets the placeholders so that only the add-category link shows,
    /// and reloads the page data.
    /// </summary>
    protected void btn_Cancel_Click(object sender, EventArgs e)
    {
        string courseSection = ddl_courses.SelectedValue;
        // The selected course is put into session before LoadData runs.
        Session["CourseNumberSection"] = courseSection;
        ph_assignment_add_items.Visible = false;
        ph_category_add_items.Visible = false;
        ph_add_category_link.Visible = true;
        ph_add_assignment_link.Visible = false;
        ph_delete_assignment_link.Visible = false;
        ph_delete_category_link.Visible = false;
        LoadData();
    }

    protected void rbl_calculate_average_options_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        ManageCalculateOptions();
    }

    /// <summary>
    /// Keeps the three averaging text boxes in step with the chosen calculation option: option "0"
    /// disables all of them, and options "1", "2" and "3" enable just the low-drop, recent-scores
    /// or decaying-average box. A disabled box is greyed with "textbox_readonly" and reset to "0";
    /// an enabled box keeps its text.
    /// </summary>
    protected void ManageCalculateOptions()
    {
        switch (rbl_calculate_average_options.SelectedValue)
        {
            // Any value other than "0" to "3" matches no case and leaves the boxes as they are,
            // but the panel is still refreshed.
            case "0":
                txt_low_drop_scores.Enabled = false;
                txt_low_drop_scores.CssClass = "textbox_readonly";
                txt_low_drop_scores.Text = "0";

                txt_calculate_average_recent_scores.Enabled = false;
                txt_calculate_average_recent_scores.CssClass = "textbox_readonly";
                txt_calculate_average_recent_scores.Text = "0";

                txt_decaying_average.Enabled = false;
                txt_decaying_average.CssClass = "textbox_readonly";
                txt_decaying_average.Text = "0";
                break;

            case "1":
                txt_low_drop_scores.Enabled = true;
                txt_low_drop_scores.CssClass = "textbox";

                txt_calculate_average_recent_scores.Enabled = false;
                txt_calculate_average_recent_scores.CssClass = "textbox_readonly";
                txt_calculate_average_recent_scores.Text = "0";

                txt_decaying_average.Enabled = false;
                txt_decaying_average.CssClass = "textbox_readonly";
                txt_decaying_average.Text = "0";
                break;

            case "2":
                txt_low_drop_scores.Enabled = false;
                txt_low_drop_scores.CssClass = "textbox_readonly";
                txt_low_drop_scores.Text = "0";

                txt_calculate_average_recent_scores.Enabled = true;
                txt_calculate_average_recent_scores.CssClass = "textbox";

                txt_decaying_average.Enabled = false;
                txt_decaying_average.CssClass = "textbox_readonly";
                txt_decaying_average.Text = "0";
                break;

            case "3":
                txt_low_drop_scores.Enabled = false;
                txt_low_drop_scores.CssClass = "textbox_readonly";
                txt_low_drop_scores.Text = "0";

                txt_calculate_average_recent_scores.Enabled = false;
                txt_calculate_average_recent_scores.CssClass = "textbox_readonly";
                txt_calculate_average_recent_scores.Text = "0";

                txt_decaying_average.Enabled = true;
                txt_decaying_average.CssClass = "textbox";
                break;
        }
        // The UpdatePanel is refreshed so the changed enabled states and texts reach the browser
        // after the partial postback.
        update_panel_main.Update();
    }

    /// <summary>
    /// Binds ddl_category_change to the categories in the given table, one entry per distinct
    /// category, leaving out categories with an empty name and those with
    /// IsSingleAssignmentCategory equal to '1'.
    /// </summary>
    protected void ConnectCategoriesToDropDownList(DataTable dt_CategoriesAndAssignments)
    {
        string[] categoryColumns = new string[3] { "CategoryID", "CategoryName", "IsSingleAssignmentCategory" };
        // ToTable(true, ...) keeps one row per distinct combination of the three columns, so a
        // category listed once per assignment in the input shows up once.
        DataTable dt_Categories = dt_CategoriesAndAssignments.DefaultView.ToTable(true, categoryColumns);

        DataRow[] dr_deleteList = dt_Categories.Select("CategoryName = ''");
        DataRow[] dr_deleteList2 = dt_Categories.Select("IsSingleAssignmentCategory = '1'");

        // Both lists of rows are collected by Select before anything is deleted; the deleted rows
        // do not appear in the bound list.
        for (int i = 0; i < dr_deleteList.Length; i++)
        {
            dr_deleteList[i].Delete();
        }

        for (int i = 0; i < dr_deleteList2.Length; i++)
        {
            dr_deleteList2[i].Delete();
        }

        ddl_category_change.DataTextField = "CategoryName";
        ddl_category_change.DataValueField = "CategoryID";
        // Text shows the category name and the value is CategoryID, which updateAssignmentCategory
        // and ddl_category_change_SelectedIndexChanged read back.
        ddl_category_change.DataSource = dt_Categories;
        ddl_category_change.DataBind();
    }

    /// <summary>
    /// Moves an assignment from oldCategoryID to newCategoryID, then reweights the assignments of
    /// both categories, refreshes benchmark weights when a benchmark code is held in the hidden
    /// field, and updates the old category's points. Every UPDATE also requires CategoryID =
    /// oldCategoryID, so a wrong old ID changes no rows.
    /// </summary>
    protected void updateAssignmentCategory(int assignmentID, int newCategoryID, int oldCategoryID)
    {
        int ThisLicenseNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string SQLTableAssignments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string SQLTableCategories = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string SQLTableScores = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
        string SQLTableCompetencyStandards = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_standards");
        string SQLTableCompetencyBenchmarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_benchmarks");

        // The hidden field takes the new category at once, before any database work.
        hdn_category_id.Value = newCategoryID.ToString();
        double assignment_max_score = Convert.ToDouble(txt_assignment_max_score.Text);

        // The same move is applied to the assignment row, its scores, its competency standards and
        // its competency benchmarks, so all four tables keep the same CategoryID for the
        // assignment.
        string SQL_updt_assignment_category = "UPDATE " + SQLTableAssignments + " SET CategoryID = " + newCategoryID.ToString() + " WHERE AssignmentID = " + assignmentID.ToString() + " AND CategoryID = " + oldCategoryID.ToString() + ";";
        string SQL_updt_assignment_scores = "UPDATE " + SQLTableScores + " SET CategoryID = " + newCategoryID.ToString() + " WHERE AssignmentID = " + assignmentID.ToString() + " AND CategoryID = " + oldCategoryID.ToString() + ";";
        string SQL_updt_competency_standards = "UPDATE " + SQLTableCompetencyStandards + " SET CategoryID = " + newCategoryID.ToString() + " WHERE AssignmentID = " + assignmentID.ToString() + " AND CategoryID = " + oldCategoryID.ToString() + ";";
        string SQL_updt_competency_benchmarks = "UPDATE " + SQLTableCompetencyBenchmarks + " SET CategoryID = " + newCategoryID.ToString() + " WHERE AssignmentID = " + assignmentID.ToString() + " AND CategoryID = " + oldCategoryID.ToString() + ";";

        // The four statements are joined into one string and sent in one RunNonQueryTransaction
        // call.
        DataAccess.RunNonQueryTransaction(SQL_updt_assignment_category + SQL_updt_assignment_scores + SQL_updt_competency_standards + SQL_updt_competency_benchmarks);

        // The new category is reweighted after the move, so its query already includes the moved
        // assignment.
        updateCategoryAssignmentWeights(newCategoryID, assignment_max_score, assignmentID);

        double assignment_count = Gradebook.GetCategoryAssignmentCount(oldCategoryID);


        // The old category is reweighted only if it still has assignments; when it is left empty,
        // the benchmark block below is skipped as well.
        if (assignment_count > 0)
        {
            string SQL_updt_assignment_weight = "";

            // The join yields one row per remaining assignment, each with the category's
            // CategoryPoints and AssignmentWeights mode, so the category values are read from the
            // first row.
            DataTable dt_CategoryAssignments = DataAccess.RunSqlQuerywithDataTable("SELECT a.AssignmentID , a.AssignmentName , a.AssignmentDescription , a.AssignmentPoints , a.AssignmentWeight , c.CategoryPoints , c.AssignmentWeights FROM " + SQLTableCategories + " c JOIN " + SQLTableAssignments + " a ON c.CategoryID = a.CategoryID WHERE a.CategoryID = " + oldCategoryID.ToString() + ";");

            int categoryWeights = Convert.ToInt32(dt_CategoryAssignments.Rows[0]["AssignmentWeights"]);
            double categoryPoints = Convert.ToDouble(dt_CategoryAssignments.Rows[0]["CategoryPoints"]);

            if (categoryWeights == 1)
            {
                double updt_assignment_weight = 0.0;
                if (assignment_count > 0.0)
                {
                    // Mode 1 gives every remaining assignment the same weight, 100 divided by
                    // their count and rounded to one decimal, halves away from zero. Example: 3
                    // assignments give 33.3 each, 8 give 12.5 each.
                    updt_assignment_weight = (Math.Round((100.0 / assignment_count), 1, MidpointRounding.AwayFromZero));
                }
                SQL_updt_assignment_weight = "UPDATE " + SQLTableAssignments + " SET AssignmentWeight = " + updt_assignment_weight.ToString() + " WHERE CategoryID = " + oldCategoryID.ToString() + ";";
            }

            if (categoryWeights == 2)
            {

                for (int i = 0; i < dt_CategoryAssignments.Rows.Count; i++)
                {
                    int assignment_ID = Convert.ToInt32(dt_CategoryAssignments.Rows[i]["AssignmentID"]);
                    double assignmentPoints = Convert.ToDouble(dt_CategoryAssignments.Rows[i]["AssignmentPoints"]);
                    double updt_AssignmentWeight = 0.0;
                    // Mode 2 weighs each remaining assignment by its points against the stored
                    // category total less the moved assignment's maximum score. Example:
                    // CategoryPoints 100, moved score 20, AssignmentPoints 40 gives 40 / 80 * 100
                    // = 50.0. If the difference is zero or less, the weight is 0.
                    if ((categoryPoints - assignment_max_score) > 0.0)
                    {
                        updt_AssignmentWeight = (Math.Round(((assignmentPoints / (categoryPoints - assignment_max_score)) * 100.0), 1, MidpointRounding.AwayFromZero));
                    }
                   
                    SQL_updt_assignment_weight += "UPDATE " + SQLTableAssignments + " SET AssignmentWeight = " + updt_AssignmentWeight.ToString() + " WHERE AssignmentID = " + assignment_ID.ToString() + ";";
                }
            }

            // Mode 3 leaves the weights as they are; any other mode value also produces no
            // statement.
            if (categoryWeights == 3)
            {
                SQL_updt_assignment_weight = "";
            }

            if (SQL_updt_assignment_weight != "")
            {
                DataAccess.RunNonQueryTransaction(SQL_updt_assignment_weight);
            }


            // The hidden field holds a benchmark code of the form
            // "<subject>@<standard>&<group>$<benchmark>"; an empty field skips the benchmark
            // refresh.
            string updt_benchmarkChange = hdn_selected_benchmark_code_current.Value;
            if (updt_benchmarkChange != "")
            {
                int at1 = updt_benchmarkChange.IndexOf("@");
                int at1Plus = at1 + 1;
                int and1 = updt_benchmarkChange.IndexOf("&");
                int and1Plus = and1 + 1;
                int dol1 = updt_benchmarkChange.IndexOf("$");
                int dol1Plus = dol1 + 1;
                int l1 = updt_benchmarkChange.Length;
                // Each part is passed through StringCleaner and wrapped in single quotes, so it
                // goes into the SQL below as a string literal.
                string subject_area_code = "'" + Common_thread_safe.StringCleaner(updt_benchmarkChange.Substring(0, at1)) + "'";
                string standard_id = "'" + Common_thread_safe.StringCleaner(updt_benchmarkChange.Substring(at1Plus, (and1 - at1Plus))) + "'";
                string benchmark_group_id = "'" + Common_thread_safe.StringCleaner(updt_benchmarkChange.Substring(and1Plus, (dol1 - and1Plus))) + "'";
                string benchmark_id = "'" + Common_thread_safe.StringCleaner(updt_benchmarkChange.Substring(dol1Plus, (l1 - dol1Plus))) + "'";
                string instance_id = "";
                int benchmarkTer = Convert.ToInt16(Session["schoolSpecsYear"]);
                string CourseNumber = hdn_course_number.Value;
                string CourseSectionID = hdn_course_section_id.Value;
                string GradeTermCode = hdn_grade_term_code.Value;
                // The school year from session decides the instance ID format: from 2021 on it is
                // "C" plus the course number as stored; before that the number is zero-padded to
                // three digits, so "7" becomes "C007" and "42" becomes "C042".
                if (benchmarkTer >= 2021)
                {
                    instance_id = "C" + CourseNumber;
                }
                else
                {
                    // A course number longer than three characters, or empty, matches no case and
                    // leaves instance_id empty, so the SQL gets ''.
                    switch (CourseNumber.Length)
                    {
                        case 1:
                            instance_id = "C00" + CourseNumber;
                            break;

                        case 2:
                            instance_id = "C0" + CourseNumber;
                            break;

                        case 3:
                            instance_id = "C" + CourseNumber;
                            break;
                    }
                }
                instance_id = "'" + instance_id + "'";
                int courseNumberValue = Convert.ToInt32(CourseNumber);
                int courseSectionIDValue = Convert.ToInt32(CourseSectionID);
                int gradeTermCodeValue = Convert.ToInt32(GradeTermCode);
                // The benchmark's points are updated before the count and weight mode are read, so
                // the weights below are worked out from the refreshed values.
                Gradebook.UpdateBenchmarkPoints(subject_area_code, standard_id, benchmark_group_id, benchmark_id, instance_id, courseNumberValue, courseSectionIDValue, gradeTermCodeValue);


                string SQLTableCalculate = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_SB_BenchmarkCalculation");
                double benchmark_assignments = Gradebook.GetBenchmarkAssignmentCount(subject_area_code, standard_id, benchmark_group_id, benchmark_id, instance_id, courseNumberValue, courseSectionIDValue, gradeTermCodeValue);

                DataTable dt_benefits1 = DataAccess.RunSqlQuerywithDataTable("SELECT BenchmarkWeight , BenchmarkPoints , AssignmentWeights FROM " + SQLTableCalculate + " WHERE SubjectAreaID = " + subject_area_code + " AND StandardID = " + standard_id + " AND BenchmarkGroupID = " + benchmark_group_id + " AND BenchmarkID = " + benchmark_id + " AND InstanceID = " + instance_id + " AND CourseNumber = " + courseNumberValue.ToString() + " AND SectionID = " + courseSectionIDValue.ToString() + " AND GradeTermCode = " + gradeTermCodeValue.ToString() + ";");
                // When no calculation row exists for the benchmark in this course section and
                // term, mode 1, equal weights, is used.
                int assignmentWeights = 1;
                if (dt_benefits1.Rows.Count > 0)
                {
                    assignmentWeights = Convert.ToInt32(dt_benefits1.Rows[0]["AssignmentWeights"]);
                }

                string Updt_BenchmarkAssignmentWeights = "";
                if (assignmentWeights == 1)
                {
                    double updtBenchmarkAssignmentWeight = 0.0;
                    if (benchmark_assignments > 0.0)
                    {
                        // Mode 1 sets BenchmarkAssignmentWeight to 100 divided by the count,
                        // rounded to one decimal, on every assignment of this benchmark in this
                        // course section and term. Example: 4 assignments give 25.0 each; a count
                        // of 0 writes 0.
                        updtBenchmarkAssignmentWeight = (Math.Round((100.0 / benchmark_assignments), 1, MidpointRounding.AwayFromZero));
                    }

                    Updt_BenchmarkAssignmentWeights = "UPDATE " + SQLTableAssignments + " a, " + SQLTableCategories + " c SET a.BenchmarkAssignmentWeight = " + updtBenchmarkAssignmentWeight.ToString() + " WHERE c.CategoryID = a.CategoryID AND a.SubjectAreaID = " + subject_area_code + " AND a.StandardID = " + standard_id + " AND a.BenchmarkGroupID = " + benchmark_group_id + " AND a.BenchmarkID = " + benchmark_id + " AND a.InstanceID = " + instance_id + " AND c.CourseNumber = " + courseNumberValue.ToString() + " AND c.SectionID = " + courseSectionIDValue.ToString() + " AND c.GradeTermCode = " + gradeTermCodeValue.ToString() + ";";

                }//end if assignmentWeights == 1


                if (assignmentWeights == 2)
                {
                    // Mode 2 lets the database divide each assignment's points by the benchmark's
                    // points, using 1 where BenchmarkPoints is 0, so the division never has a zero
                    // divisor. Other mode values produce no statement.
                    Updt_BenchmarkAssignmentWeights = "UPDATE " + SQLTableAssignments + " a, " + SQLTableCalculate + " b, " + SQLTableCategories + " c SET a.BenchmarkAssignmentWeight = (a.AssignmentPoints / (CASE WHEN b.BenchmarkPoints = 0 THEN 1 ELSE b.BenchmarkPoints END)) * 100 WHERE a.SubjectAreaID = b.SubjectAreaID AND a.StandardID = b.StandardID AND a.BenchmarkGroupID = b.BenchmarkGroupID AND a.BenchmarkID = b.BenchmarkID AND a.InstanceID = b.InstanceID AND a.CategoryID = c.CategoryID AND c.CourseNumber = b.CourseNumber AND c.SectionID = b.SectionID AND c.GradeTermCode = b.GradeTermCode AND a.SubjectAreaID = " + subject_area_code + " AND a.StandardID = " + standard_id + " AND a.BenchmarkGroupID = " + benchmark_group_id + " AND a.BenchmarkID = " + benchmark_id + " AND a.InstanceID = " + instance_id + " AND c.CourseNumber = " + courseNumberValue.ToString() + " AND c.SectionID = " + courseSectionIDValue.ToString() + " AND c.GradeTermCode = " + gradeTermCodeValue.ToString() + ";";
                }
                if (Updt_BenchmarkAssignmentWeights != "")
                {
                    DataAccess.RunNonQueryTransaction(Updt_BenchmarkAssignmentWeights);
                }    //end if Updt_BenchmarkAssignmentWeights != "" 

            }//end if updt_benchmarkChange != ""

        }

        // The old category's points are updated last, after its weights were worked out from the
        // stored total.
        AldaTor.Gradebook.UpdateCategoryPoints(oldCategoryID, ThisLicenseNumber);

        // After the move the page shows the category panel with the new category selected and the
        // delete-category link, and hides the assignment form.
        ddl_category_change.SelectedValue = newCategoryID.ToString();
        ph_assignment_add_items.Visible = false;
        ph_delete_assignment_link.Visible = false;
        ph_add_assignment_link.Visible = true;
        ph_category_add_items.Visible = true;
        ph_add_category_link.Visible = false;
        ph_delete_category_link.Visible = true;
        update_panel_main.Update();
    }

    /// <summary>
    /// Reweights the category categoryID after the assignment assignmentID, worth maxPoints, has
    /// been put into it. The AssignmentWeights mode from the category decides how: mode 1 writes an
    /// equal-share weight for the given assignment only, mode 2 rewrites every assignment in the
    /// category, and other modes change nothing.
    /// </summary>
    protected void updateCategoryAssignmentWeights(int categoryID, double maxPoints, int assignmentID)
    {
        string SQLTableAssignments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string SQLTableCategories = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        // The LEFT JOIN returns one row for a category with no assignments, so Rows[0] can be
        // read; an unknown category ID gives no rows, and Rows[0] then throws.
        string SQL_categoryAssignments = "SELECT a.AssignmentID , a.AssignmentName , a.AssignmentDescription , a.AssignmentPoints , a.AssignmentWeight , c.CategoryPoints , c.AssignmentWeights , c.CategoryID FROM " + SQLTableCategories + " c LEFT JOIN " + SQLTableAssignments + " a ON c.CategoryID = a.CategoryID WHERE c.CategoryID = " + categoryID.ToString() + ";";
        DataTable dt_CategoryAssignments = DataAccess.RunSqlQuerywithDataTable(SQL_categoryAssignments);
        int categoryWeights = Convert.ToInt32(dt_CategoryAssignments.Rows[0]["AssignmentWeights"]);
        double categoryPoints = Convert.ToDouble(dt_CategoryAssignments.Rows[0]["CategoryPoints"]);
        // The assignment count is the row count, so an empty category still counts as 1.
        double assignment_count = dt_CategoryAssignments.Rows.Count;
        string SQL_updt_assignment_weight = "";

        if (categoryWeights == 1)
        {
            double updt_assignment_weight = 0.0;
            if (assignment_count > 0.0)
            {
                // Example for mode 1: 4 rows give 25.0, written to the given assignment only; the
                // other assignments keep their weights.
                updt_assignment_weight = (Math.Round((100.0 / assignment_count), 1, MidpointRounding.AwayFromZero));
            }
            string Updt_assignmentWeight = "UPDATE " + SQLTableAssignments + " SET AssignmentWeight = " + updt_assignment_weight.ToString() + " WHERE AssignmentID = " + assignmentID.ToString() + ";";
            DataAccess.RunNonQueryTransaction(Updt_assignmentWeight);
        }

        if (categoryWeights == 2)
        {
            // In mode 2 the stored category total is raised by maxPoints, and this raised total is
            // the divisor for every assignment.
            categoryPoints = categoryPoints + maxPoints;

            double assignment_weight = 0.0;

            if (categoryPoints > 0.0)
            {
                // Example: CategoryPoints 80 and maxPoints 20 give a total of 100, so the moved
                // assignment gets 20 / 100 * 100 = 20.0.
                assignment_weight = (Math.Round(((maxPoints / categoryPoints) * 100.0), 1, MidpointRounding.AwayFromZero));
            }

            string Updt_assignmentWeight = "UPDATE " + SQLTableAssignments + " SET AssignmentWeight = " + assignment_weight.ToString() + " WHERE AssignmentID = " + assignmentID.ToString() + ";";
            DataAccess.RunNonQueryTransaction(Updt_assignmentWeight);


            // The category is read again after the first UPDATE, and every assignment, including
            // the moved one, is reweighted against the same raised total.
            DataTable dt_categoryAssignments = DataAccess.RunSqlQuerywithDataTable(SQL_categoryAssignments);

            for (int i = 0; i < dt_categoryAssignments.Rows.Count; i++)
            {
                int assignment_ID = Convert.ToInt32(dt_categoryAssignments.Rows[i]["AssignmentID"]);
                double assignmentPoints = Convert.ToDouble(dt_categoryAssignments.Rows[i]["AssignmentPoints"]);
                double updt_AssignmentWeight = 0.0;

                if (categoryPoints > 0.0)
                {
                    updt_AssignmentWeight = (Math.Round(((assignmentPoints / categoryPoints) * 100.0), 1, MidpointRounding.AwayFromZero));
                }
                SQL_updt_assignment_weight = SQL_updt_assignment_weight + "UPDATE " + SQLTableAssignments + " SET AssignmentWeight = " + updt_AssignmentWeight.ToString() + " WHERE AssignmentID = " + assignment_ID.ToString() + ";";
                // The form's weight box shows the moved assignment's freshly computed weight.
                if (assignmentID.Equals(assignment_ID))
                {
                    txt_assignment_weight.Text = updt_AssignmentWeight.ToString();
                }
            }
            if (SQL_updt_assignment_weight != "")
            {
                DataAccess.RunNonQueryTransaction(SQL_updt_assignment_weight);
            }
        }
    }

    /// <summary>
    /// Warns the user when the category chosen in ddl_category_change has rows in the competency
    /// standards table; the selection itself is not undone.
    /// </summary>
    protected void ddl_category_change_SelectedIndexChanged(object sender, EventArgs e)
    {
        string SQLTableCompetencyStandards = SqlTableDefinitions.GetYearAndBuildingNumTablename("gradebook_competency_standards");
        int selectedCategoryID;
        // A value that does not parse leaves selectedCategoryID at 0, so only an integer reaches
        // the SQL text.
        int.TryParse(ddl_category_change.SelectedValue, out selectedCategoryID);
        string ddl_SelectedValue = selectedCategoryID.ToString();
        DataTable dt_value = DataAccess.RunSqlQuerywithDataTable("SELECT CategoryID FROM " + SQLTableCompetencyStandards + " WHERE CategoryID = " + ddl_SelectedValue + ";");
        // The script block is registered under the key "concurrencyScript", so a second
        // registration under the same key and type on the same request adds no second alert.
        if (dt_value.Rows.Count != 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript",
                        "<script language='javascript'>alert('You are moving this assignment into a Competency Based Graded category, this will not show up in Competency Based Grading.'); </script>", false); return;
        }
    }

    protected void txt_assignment_max_score_logic_rule_TextChanged(object sender, EventArgs e)
    {
       
    }

    protected void gv_logic_rule_scores_RowDataBound(object sender, GridViewRowEventArgs e)
    {
    }

    /// <summary>
    /// Stores both arguments in hidden fields, the bool as "True" or "False" and the maximum as its
    /// number text, and returns a new DataTable with no columns or rows.
    /// </summary>
    protected DataTable LoadLogicRule(bool IsGradeScaleBased, int grade_scale_max)
    {
        hdn_IsGradeScaleBased.Value = IsGradeScaleBased.ToString();
        hdn_grade_scale_max.Value = grade_scale_max.ToString();
        DataTable dt_gradeCutoffs = new DataTable();
        return dt_gradeCutoffs;
    }

    /// <summary>
    /// Returns the grade cutoffs of the current teacher for the course section and term held in
    /// hidden fields, each with its grade name, highest cutoff first.
    /// </summary>
    protected DataTable LoadGradeValueData()
    {
        string SQLTableMarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCutoffs");
        string SQLTableSchoolMarks = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues");
        int parsedCourseNumber, parsedCourseSectionID, parsedGradeTermCode;
        // A hidden field that does not parse becomes 0, so the query then looks up course 0,
        // section 0 or term 0 and returns no rows for it unless such rows exist.
        int.TryParse(hdn_course_number.Value, out parsedCourseNumber);
        int.TryParse(hdn_course_section_id.Value, out parsedCourseSectionID);
        int.TryParse(hdn_grade_term_code.Value, out parsedGradeTermCode);
        string courseNumber = parsedCourseNumber.ToString();
        string courseSectionID = parsedCourseSectionID.ToString();
        string gradeTermCode = parsedGradeTermCode.ToString();

        // GradeNumber is joined to the school's grade value lines by LineNumber to supply
        // GradeName; a cutoff with no matching line is left out.
        DataTable dt_marks_ddl = DataAccess.RunSqlQuerywithDataTable(
            "SELECT gc.GradeNumber , gv.Name AS GradeName , gc.CutoffNumber , gc.TeacherNumber , gc.CourseNumber , gc.SectionID , gc.GradeTermCode FROM " + SQLTableMarks + " gc JOIN " + SQLTableSchoolMarks + " gv ON gc.GradeNumber = gv.LineNumber WHERE gc.TeacherNumber = " + Gradebook.GetCurrentTeacherNum().ToString() + " AND gc.CourseNumber = " + courseNumber + " AND gc.SectionID = " + courseSectionID + " AND gc.GradeTermCode = " + gradeTermCode + " ORDER BY gc.CutoffNumber DESC;");

        return dt_marks_ddl;
    }

    protected void gv_logic_rule_percentage_RowEditing(object sender, GridViewEditEventArgs e)
    {

    }

    protected void gv_logic_rule_percentage_RowUpdating(object sender, GridViewUpdateEventArgs e)
    {

    }
    /// <summary>
    /// Refreshes the logic-rule panel and hides its popup.
    /// </summary>
    protected void btn_ok_logic_rule_Click(object sender, EventArgs e)
    {
        update_panel_logic_rule.Update();
        mpe_logic_rule.Hide();
    }

    /// <summary>
    /// Refreshes the logic-rule panel and shows its popup.
    /// </summary>
    protected void btn_logic_rule_Click(object sender, EventArgs e)
    {
        update_panel_logic_rule.Update();
        mpe_logic_rule.Show();
    }

    /// <summary>
    /// A new building clears both select-all boxes, then the copy data and the copy course list are
    /// reloaded for it before the popup is shown again.
    /// </summary>
    protected void ddl_buildings_SelectedIndexChanged(object sender, EventArgs e)
    {
        cb_select_all_categories.Checked = false;
        cb_select_all_courses.Checked = false;
        LoadCopyData();
        LoadTeacherCourseSectionsCopy();

        // Remove the currently selected course from the list.
        string crs_sect = ddl_courses.SelectedValue;
        // FindByValue returns null when the selected course is not in the list.
        lbox_courses_copy.Items.Remove(lbox_courses_copy.Items.FindByValue(crs_sect));

        mpe_copy.Show();
    }

    /// <summary>
    /// Switches the import source between the current year ("C") and the prior year, relabels the
    /// dialog to match, and reloads the teachers, source sections, source categories and course
    /// sections.
    /// </summary>
    protected void rbl_year_import_SelectedIndexChanged(object sender, EventArgs e)
    {
        string datasourceChoice = rbl_year_import.SelectedValue;
        cb_select_all_categories_import_prior.Checked = false;
        if (datasourceChoice == "C")
        {
            lbl_instructions1.Text = "This is for importing Categories and Assignments from a course in the current year.";
            pnl_prior.GroupingText = "Current Year";
        }
        else
        {
            lbl_instructions1.Text = "This is for importing Categories and Assignments from a course in the prior year.";
            pnl_prior.GroupingText = "Prior Year";
        }
        // LoadTeacherCourseSectionsPrior reads ddl_teachers_prior.SelectedValue, so the teacher
        // list has to be loaded before the source sections are.
        LoadTeachersPrior();
        LoadTeacherCourseSectionsPrior();
        LoadCategoriesAndAssignmentsPrior();
        LoadTeacherCourseSections();
        update_panel_import.Update();
        mpe_import.Show();
    }
}
