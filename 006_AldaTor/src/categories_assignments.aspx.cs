/*
 * Handles a gradebook page that copies and imports categories and assignments between course
 * sections. It offers two import modes: a prior-year import, and a per-course import from the same
 * teacher's current year. The import reads the chosen teacher's source categories and assignments.
 * It inserts the checked categories into the target section, then marks them with a placeholder
 * CopyOfCategoryID, reads them back by that marker and attaches the checked assignments by
 * category name. Assignment weights are then recomputed and the grade calculation type is copied.
 * Each statement batch is built as a string and run in a fixed order, so later steps depend on
 * rows written by earlier ones.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class categories_assignments : System.Web.UI.Page
{
    /// <summary>
    /// Fills the copy list box with the current teacher's sections and secondary sections for the
    /// default term and the selected building. It drops sections owned by another teacher whose
    /// Teacher2GradebookAccess is 1.
    /// </summary>
    protected void LoadTeacherCourseSectionsCopy()
    {
        int i_teacher_number;
        bool includeExams = false;
        bool includeData = false;
        int current_term_code;
        int selected_building;
        DataTable dt_table;

        // The teacher number, the session flags and the building all come from session or page
        // state, so this only works after the buildings dropdown holds a numeric selected value.
        i_teacher_number = AldaTor.Gradebook.GetCurrentTeacherNum();
        includeData = Convert.ToBoolean(AldaTor.Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        current_term_code = Convert.ToInt32(AldaTor.Gradebook.GetSessionObj("DefaultTermCode"));
        selected_building = Convert.ToInt32(ddl_buildings.SelectedValue);
        dt_table = AldaTor.Gradebook.LoadTeacherCourseSectionsAndSecondarySections(i_teacher_number, includeExams, current_term_code, includeData, selected_building);
        // Accepting changes first puts every row in the Unchanged state, so Delete below only
        // marks rows as deleted and leaves them in the collection; the loop indexes stay valid
        // while it runs.
        dt_table.AcceptChanges();
        for (int i = 0, loopTo = dt_table.Rows.Count - 1; i <= loopTo; i++)
        {
            int course_teacher_number = Convert.ToInt32(dt_table.Rows[i]["TeacherNumber"]);
            int teacher2_gb_access = Convert.ToInt32(dt_table.Rows[i]["Teacher2GradebookAccess"]);
            // A row is removed only when both conditions hold; the teacher's own sections are
            // always kept, whatever their access value.
            if (i_teacher_number != course_teacher_number && teacher2_gb_access == 1)
            {
                dt_table.Rows[i].Delete();
            }
        }

        // This second AcceptChanges physically removes the rows marked as deleted, so the list box
        // binds only to the surviving sections.
        dt_table.AcceptChanges();
        // Each list item's value is the CourseNumberSection key, which later code splits back into
        // course, section and term.
        lbox_courses_copy.DataSource = dt_table;
        lbox_courses_copy.DataValueField = "CourseNumberSection";
        lbox_courses_copy.DataTextField = "CourseSectionName";
        lbox_courses_copy.DataBind();
        // Refreshes the copy panel so the rebound list reaches the browser on a partial postback.
        update_panel_copy.Update();
    }

    /// <summary>
    /// Sets up the import dialog for prior-year mode: it shows the teacher dropdown and the
    /// prior-year grid, and hides the per-course panels.
    /// </summary>
    protected void btn_import_Click(object sender, EventArgs e)
    {
        ddl_teachers_prior.Visible = true;
        lbl_teacher_name_prior.Visible = false;
        pnl_prior.GroupingText = "Prior Year";
        pnl_category_import_prior.Visible = true;
        pnl_category_import_prior_per_course.Visible = false;
        cb_select_all_categories_import_prior.Enabled = true;
        pnl_select_all_import_prior.Visible = true;
        pnl_select_all_import_prior_per_course.Visible = false;
        pnl_import_i_prior.Visible = true;
        pnl_import_i_prior_per_course.Visible = false;
        lbl_import_results.Text = "";
        lbl_instructions1.Text = "This is for importing Categories and Assignments from a course in the prior year.";
        lbl_instructions2.Text = "";
        // Both grids are unbound before reloading, so no checked rows from an earlier opening of
        // the dialog carry over.
        gv_category_import_prior.DataSource = null;
        gv_category_import_prior.DataBind();
        gv_category_import_current.DataSource = null;
        gv_category_import_current.DataBind();
        cb_select_all_categories_import_prior.Checked = false;
        // The prior side is filled teacher, then sections, then categories and assignments. The
        // current side is then filled for the session teacher, and the popup is shown last.
        LoadTeachersPrior();
        LoadTeacherCourseSectionsPrior();
        LoadCategoriesAndAssignmentsPrior();
        rbl_year_import.Enabled = true;
        lbl_teacher_current_data.Text = AldaTor.Gradebook.GetSessionObj("TeacherName").ToString();
        LoadTeacherCourseSectionsCurrent();
        LoadCategoriesAndAssignmentsCurrent();
        update_panel_import.Update();
        mpe_import.Show();
    }

    /// <summary>
    /// Switches the same import dialog into per-course mode, where the source is a past term of one
    /// of the teacher's current-year courses. Nothing happens when the main courses dropdown is
    /// empty.
    /// </summary>
    protected void lb_import_per_course_Click(object sender, EventArgs e)
    {
        if (ddl_courses.Items.Count > 0)
        {
            ddl_teachers_prior.Visible = false;
            lbl_teacher_name_prior.Visible = true;
            pnl_prior.GroupingText = "Current year";
            pnl_category_import_prior.Visible = false;
            pnl_category_import_prior_per_course.Visible = true;
            cb_select_all_categories_import_prior.Enabled = false;
            pnl_select_all_import_prior.Visible = false;
            pnl_select_all_import_prior_per_course.Visible = true;
            pnl_import_i_prior.Visible = false;
            pnl_import_i_prior_per_course.Visible = true;
            lbl_import_results.Text = "";
            lbl_instructions1.Text = "This is for importing Categories, Assignments and Scores from a past term of a course in the current year.";
            lbl_instructions2.Text = "If you only want to import Categories and Assignments (not Scores) then you may want to use the Copy option instead.";
            gv_category_import_prior_per_course.DataSource = null;
            gv_category_import_prior_per_course.DataBind();
            gv_category_import_current.DataSource = null;
            gv_category_import_current.DataBind();
            cb_select_all_categories_import_prior.Checked = false;
            // The target course follows the course selected on the main page, so the current side
            // loads for that course.
            ddl_courses_current.SelectedValue = ddl_courses.SelectedValue;
            // The year is forced to "C" and locked, so the import later reads from the
            // current-year tables instead of last year's.
            rbl_year_import.SelectedValue = "C";
            rbl_year_import.Enabled = false;
            lbl_teacher_name_prior.Text = AldaTor.Gradebook.GetSessionObj("TeacherName").ToString();
            lbl_teacher_current_data.Text = AldaTor.Gradebook.GetSessionObj("TeacherName").ToString();
            LoadTeacherCourseSectionsCurrent();
            LoadCategoriesAndAssignmentsCurrent();
            LoadTeacherCourseSectionsPerCourseSource();
            // A best matching source section is picked before its categories load, so the source
            // grid opens on that section.
            SelectBestMatchingCourseSection();
            LoadCategoriesAndAssignmentsPerCourseSource();
            EnableImportButton_Per_Course();
            update_panel_import.Update();
            mpe_import.Show();
        }
    }

    /// <summary>
    /// Imports the checked source categories and assignments into the section selected in
    /// ddl_courses_current. It first inserts the categories and then the assignments under them by
    /// name. It then recalculates assignment weights, writes the grade calculation type, and
    /// finally reloads the dialog.
    /// </summary>
    protected void btn_ok_import_Click(object sender, EventArgs e)
    {
        // The source teacher is read from the prior-teacher dropdown in both modes, including when
        // that dropdown is hidden in per-course mode.
        int teacherNum = Convert.ToInt32(ddl_teachers_prior.SelectedValue);
        int building_num = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string year = rbl_year_import.SelectedValue;
        // Table names are resolved per year and building; the first three are the current-year
        // targets and the next three the last-year sources.
        string table_categories = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string table_assignments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string table_gradecalc = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");
        string table_categories_prior = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("Gradebook_Categories");
        string table_assignments_prior = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("Gradebook_Assignments");
        string table_gradecalc_prior = SqlTableDefinitions.GetLastYearAndBuildingNumTablename("Gradebook_GradeCalculation");
        // The date is rebuilt as text from its year, month and day without zero padding; month 3
        // and day 7 give "-3-7" in the result.
        string sql = "SELECT CategoryID , CategoryName , CategoryDescription , " + "CAST(CONCAT(YEAR(CategoryDate), '-', MONTH(CategoryDate), '-', DAY(CategoryDate)) AS CHAR) AS CategoryDate , " + "CourseNumber , SectionID , GradeTermCode , TeacherNumber , CategoryPoints , CategoryWeight , " + "AssignmentWeights , CalculateOption , LowScoresToDrop , RecentScores , DecayingAverage , " + "IsSingleAssignmentCategory , IsExtraCredit , SortOrder ";
        // "P" selects last year's tables; any other value, such as the "C" set in per-course mode,
        // reads the current year's tables.
        if (year == "P")
        {
            sql = sql + "FROM " + table_categories_prior + " ";
        }
        else
        {
            sql = sql + "FROM " + table_categories + " ";
        }

        // This loads every category of the source teacher, not just one course, so the later
        // lookups by CategoryID can find any category shown in the grid.
        sql = sql + "WHERE TeacherNumber = " + teacherNum + ";";
        DataTable dt_categories_prior = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
        sql = "SELECT a.AssignmentID , a.AssignmentName , a.AssignmentDescription , CAST(CONCAT(YEAR(a.AssignmentDate), '-', MONTH(a.AssignmentDate), '-', DAY(a.AssignmentDate)) AS CHAR) AS AssignmentDate , a.AssignmentPoints , a.AssignmentWeight , a.SortOrder , a.SubjectAreaID , a.StandardID , a.BenchmarkGroupID , a.BenchmarkID , a.InstanceID , IFNULL(a.BenchmarkAssignmentWeight, 0) AS BenchmarkAssignmentWeight ";
        if (year == "P")
        {
            sql = sql + "FROM " + table_categories_prior + " c JOIN " + table_assignments_prior + " a ";
        }
        else
        {
            sql = sql + "FROM " + table_categories + " c JOIN " + table_assignments + " a ";
        }

        sql = sql + "ON c.CategoryID = a.CategoryID WHERE c.TeacherNumber = " + teacherNum + ";";
        DataTable dt_assignments_prior = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
        // Holds one row per checked grid line. A row with AssignmentID 0 stands for a category
        // line and any other value for an assignment line, as the filters further down rely on.
        DataTable dt_categories_assignments = new DataTable();
        DataColumn teacherColumn;
        teacherColumn = new DataColumn();
        teacherColumn.DataType = System.Type.GetType("System.Int32");
        teacherColumn.ColumnName = "CategoryID";
        dt_categories_assignments.Columns.Add(teacherColumn);
        teacherColumn = new DataColumn();
        teacherColumn.DataType = System.Type.GetType("System.String");
        teacherColumn.ColumnName = "CategoryName";
        dt_categories_assignments.Columns.Add(teacherColumn);
        teacherColumn = new DataColumn();
        teacherColumn.DataType = System.Type.GetType("System.Int32");
        teacherColumn.ColumnName = "AssignmentID";
        dt_categories_assignments.Columns.Add(teacherColumn);
        teacherColumn = new DataColumn();
        teacherColumn.DataType = System.Type.GetType("System.String");
        teacherColumn.ColumnName = "AssignmentName";
        dt_categories_assignments.Columns.Add(teacherColumn);
        // Only rows whose cb_selected checkbox is ticked are copied; the ids and names are read
        // from the labels in each grid row.
        for (int i = 0, loopTo = gv_category_import_prior.Rows.Count - 1; i <= loopTo; i++)
        {
            if (((CheckBox)gv_category_import_prior.Rows[i].FindControl("cb_selected")).Checked == true)
            {
                int categoryID = Convert.ToInt32(((Label)gv_category_import_prior.Rows[i].FindControl("lbl_category_id")).Text);
                string categoryName = ((Label)gv_category_import_prior.Rows[i].FindControl("lbl_category_name_copy")).Text;
                int assignmentID = Convert.ToInt32(((Label)gv_category_import_prior.Rows[i].FindControl("lbl_assignment_id")).Text);
                string assignmentName = ((Label)gv_category_import_prior.Rows[i].FindControl("lbl_assignment_name")).Text;
                DataRow dr = dt_categories_assignments.NewRow();
                dr["CategoryID"] = categoryID;
                dr["CategoryName"] = categoryName;
                dr["AssignmentID"] = assignmentID;
                dr["AssignmentName"] = assignmentName;
                dt_categories_assignments.Rows.Add(dr);
            }
        }

        string str;
        string str_cc_1;
        string str_cc_2;
        string str_cc_3;
        string str_cc_4;
        string str_gc_2;
        string str_course_number_current;
        string str_course_section_current;
        string str_grade_term_code_current;
        int teacherNum_current;
        string str_course_number_prior;
        string str_course_section_prior;
        string str_grade_term_code_prior;
        int gcType;
        str = "";
        str_cc_1 = "";
        str_cc_2 = "";
        str_cc_3 = "";
        str_cc_4 = "";
        str_gc_2 = "";
        str_course_number_current = "";
        str_course_section_current = "";
        str_grade_term_code_current = "";
        // Splits the selected target value into course number, section and grade term code through
        // out parameters.
        ObtainTeacherCourseIDs(ddl_courses_current.SelectedValue, out str_course_number_current, out str_course_section_current, out str_grade_term_code_current);
        // The owner of the target section is looked up, so the new rows and the grade calculation
        // entry are stamped with that teacher, not the source teacher.
        teacherNum_current = AldaTor.Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(str_course_number_current), Convert.ToInt32(str_course_section_current));
        str_course_number_prior = "";
        str_course_section_prior = "";
        str_grade_term_code_prior = "";
        // The source section comes from ddl_courses_prior and is used only to find its grade
        // calculation type.
        ObtainTeacherCourseIDs(ddl_courses_prior.SelectedValue, out str_course_number_prior, out str_course_section_prior, out str_grade_term_code_prior);
        // Defaults to type 1 when the source section has no grade calculation row.
        gcType = 1;
        string str_gcType;
        str_gcType = "SELECT GradeCalculationType ";
        if (year == "P")
        {
            str_gcType = str_gcType + "FROM " + table_gradecalc_prior + " ";
        }
        else
        {
            str_gcType = str_gcType + "FROM " + table_gradecalc + " ";
        }

        // The source row is matched on teacher, course, section and term; when several rows match,
        // only the first is used.
        str_gcType = str_gcType + "WHERE TeacherNumber = " + teacherNum + " AND CourseNumber = " + str_course_number_prior + " AND SectionID = " + str_course_section_prior + " AND GradeTermCode = " + str_grade_term_code_prior + ";";
        DataTable dt_gctprior;
        dt_gctprior = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_gcType);
        if (dt_gctprior.Rows.Count > 0)
        {
            gcType = Convert.ToInt32(dt_gctprior.Rows[0]["GradeCalculationType"]);
        }

        DataTable dt_gct2;
        str_gc_2 = "SELECT GradeCalculationType FROM " + table_gradecalc + " WHERE TeacherNumber = " + teacherNum_current + " AND CourseNumber = " + str_course_number_current + " AND SectionID = " + str_course_section_current + " AND GradeTermCode = " + str_grade_term_code_current + ";";
        dt_gct2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_gc_2);
        // Both statements are only built here. If the target has no grade calculation row one is
        // inserted with the copied type, and otherwise the existing row is updated. They run at
        // the very end of the method.
        if (dt_gct2.Rows.Count == 0)
        {
            str_cc_2 = "INSERT INTO " + table_gradecalc + " (TeacherNumber, CourseNumber, SectionID, GradeTermCode, GradeCalculationType, IsGradeScaleBased, GradeScaleMax)" + "VALUES (" + teacherNum_current + ", " + str_course_number_current + ", " + str_course_section_current + ", " + str_grade_term_code_current + ", " + gcType + ", 0, 0);";
        }
        else
        {
            str_cc_3 = "UPDATE " + table_gradecalc + " SET GradeCalculationType = " + gcType + " WHERE TeacherNumber = " + teacherNum_current + " AND CourseNumber = " + str_course_number_current + " AND SectionID = " + str_course_section_current + " AND GradeTermCode = " + str_grade_term_code_current + ";";
        }

        string filter;
        filter = "AssignmentID = 0";
        string str_copyOfCategoryID;
        string str_desc;
        string str2;
        DataRow[] rows;
        // Selects the checked category lines, which are the only ones that produce new categories.
        rows = dt_categories_assignments.Select(filter);
        if (rows.Length > 0)
        {
            str = "";
            foreach (DataRow row in rows)
            {
                int categoryID_prior;
                categoryID_prior = Convert.ToInt32(row["CategoryID"]);
                str_copyOfCategoryID = "NULL";
                // A category whose own assignments are also checked gets the placeholder marker,
                // so it can be found again after insert and receive those assignments; other
                // categories get NULL.
                if (dt_categories_assignments.Select("CategoryID = " + categoryID_prior + " AND AssignmentID <> 0").Length > 0)
                {
                    str_copyOfCategoryID = "99999"; // will represent category previously copied in a single assignment category (not NULL)
                }

                DataRow[] rows_cat;
                // Looks up the full source category by id to copy its settings; the grid only
                // supplies id and name.
                rows_cat = dt_categories_prior.Select("CategoryID = " + categoryID_prior);
                string str_cat;
                str_cat = rows_cat[0]["CategoryName"].ToString();
                // Names and descriptions pass through StringCleaner before being placed inside
                // quotes; an empty description becomes SQL NULL instead of an empty string.
                str_cat = GalmeNia.Common_thread_safe.StringCleaner(str_cat);
                str_desc = rows_cat[0]["CategoryDescription"].ToString();
                if (str_desc != "")
                {
                    str_desc = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_desc) + "'";
                }
                else
                {
                    str_desc = "NULL";
                }

                // The new category's date is always written as NULL.
                str2 = "NULL";
                double double_CategoryWeight;
                double_CategoryWeight = Convert.ToDouble(rows_cat[0]["CategoryWeight"]);
                int int_AssignmentWeights;
                int_AssignmentWeights = Convert.ToInt32(rows_cat[0]["AssignmentWeights"]);
                int int_CalculateOption;
                int_CalculateOption = Convert.ToInt32(rows_cat[0]["CalculateOption"]);
                int int_LowScoresToDrop;
                int_LowScoresToDrop = Convert.ToInt32(rows_cat[0]["LowScoresToDrop"]);
                int int_RecentScores;
                int_RecentScores = Convert.ToInt32(rows_cat[0]["RecentScores"]);
                double double_DecayingAverage;
                double_DecayingAverage = Convert.ToDouble(rows_cat[0]["DecayingAverage"]);
                bool bool_IsSingleAssignmentCategory;
                bool_IsSingleAssignmentCategory = Convert.ToBoolean(rows_cat[0]["IsSingleAssignmentCategory"]);
                bool bool_IsExtraCredit;
                bool_IsExtraCredit = Convert.ToBoolean(rows_cat[0]["IsExtraCredit"]);
                int int_SortOrder;
                int_SortOrder = Convert.ToInt32(rows_cat[0]["SortOrder"]);
                double double_CategoryPoints;
                // Ordinary categories start with 0 points; only single-assignment categories keep
                // the source CategoryPoints.
                switch (bool_IsSingleAssignmentCategory)
                {
                    case false:
                        {
                            double_CategoryPoints = 0d;
                            break;
                        }

                    default:
                        {
                            double_CategoryPoints = Convert.ToDouble(rows_cat[0]["CategoryPoints"]);
                            break;
                        }
                }

                // Each category adds one INSERT to a single batch with a fixed CategoryColor. The
                // batch runs once below, and only when it holds anything.
                str = str + "INSERT INTO " + table_categories + " (CategoryName , CategoryDescription , CategoryDate , TeacherNumber , CourseNumber , SectionID , GradeTermCode , CategoryPoints , CategoryWeight , AssignmentWeights , CalculateOption , LowScoresToDrop , RecentScores , DecayingAverage , IsSingleAssignmentCategory , IsExtraCredit , SortOrder , CopyOfCategoryID , CategoryColor) VALUES( '" + str_cat + "', " + str_desc + " , " + str2 + ", " + teacherNum_current + ", " + str_course_number_current + ", " + str_course_section_current + ", " + str_grade_term_code_current + ", " + double_CategoryPoints + ", " + double_CategoryWeight + ", " + int_AssignmentWeights + ", " + int_CalculateOption + ", " + int_LowScoresToDrop + ", " + int_RecentScores + ", " + double_DecayingAverage + ", " + bool_IsSingleAssignmentCategory + ", " + bool_IsExtraCredit + ", " + int_SortOrder + ", " + str_copyOfCategoryID + ", '#FFFFFF');"; // new categories
            }

            if (str != "")
            {
                TelmeLio.DataAccess.RunSqlQuerywithDataTable(str);
            }
        }

        DataTable dt_newcategories;
        // Reads back the target section's categories that still carry the placeholder marker.
        // These are the categories just inserted for checked assignments, and the next step uses
        // them to attach those assignments.
        dt_newcategories = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CategoryID , CategoryName , CategoryDescription , CategoryDate , CourseNumber , SectionID , GradeTermCode , TeacherNumber , CategoryPoints , CategoryWeight , AssignmentWeights , CalculateOption , LowScoresToDrop , RecentScores , DecayingAverage , IsSingleAssignmentCategory , IsExtraCredit , SortOrder , CopyOfCategoryID FROM " + table_categories + " WHERE CourseNumber = " + str_course_number_current + " AND SectionID = " + str_course_section_current + " AND GradeTermCode = " + str_grade_term_code_current + " AND TeacherNumber = " + teacherNum_current + " AND CopyOfCategoryID = 99999;");
        // Every checked assignment line is processed, whether or not its category line was also
        // checked.
        var rows_single = dt_categories_assignments.Select("AssignmentID <> 0");
        if (rows_single.Length > 0)
        {
            str_cc_1 = "";
            // Collects the id of every category that receives an assignment; an id repeats once
            // per assignment and is made distinct later.
            var dt_inserted_cats = new DataTable();
            DataColumn categoryColumn;
            categoryColumn = new DataColumn();
            categoryColumn.DataType = System.Type.GetType("System.Int32");
            categoryColumn.ColumnName = "CategoryID";
            dt_inserted_cats.Columns.Add(categoryColumn);
            foreach (DataRow row in rows_single)
            {
                // The name is escaped for a DataTable.Select literal before being placed inside
                // quotes in the filter expression.
                string catName = GalmeNia.Common_thread_safe.CleanDataTableSelectLiterals(row["CategoryName"].ToString());
                int assgnID = Convert.ToInt32(row["AssignmentID"]);
                // Name matching is case sensitive, so "Tests" and "tests" are different categories
                // here.
                dt_newcategories.CaseSensitive = true;
                DataRow[] row_categories;
                // An assignment is attached only to a marked, non-single-assignment category of
                // the same name in the target section. If there is no such category the assignment
                // is passed over, and if there are several the first one wins.
                row_categories = dt_newcategories.Select("CategoryName = '" + catName + "' AND CourseNumber = " + str_course_number_current + " AND SectionID = " + str_course_section_current + " AND GradeTermCode = " + str_grade_term_code_current + " AND IsSingleAssignmentCategory = 0");
                if (row_categories.Length > 0)
                {
                    int catID = Convert.ToInt32(row_categories[0]["CategoryID"]);
                    DataRow[] rows_assgn;
                    // The source assignment is fetched by id from the teacher-wide assignment
                    // table loaded earlier.
                    rows_assgn = dt_assignments_prior.Select("AssignmentID = " + assgnID);
                    string str_name;
                    str_name = rows_assgn[0]["AssignmentName"].ToString();
                    str_name = GalmeNia.Common_thread_safe.StringCleaner(str_name);
                    var str_desc1 = rows_assgn[0]["AssignmentDescription"].ToString();
                    if (str_desc1 != "")
                    {
                        str_desc1 = "'" + GalmeNia.Common_thread_safe.StringCleaner(str_desc1) + "'";
                    }
                    else
                    {
                        str_desc1 = "NULL";
                    }

                    string str_date2;
                    // The new assignment's date is always written as NULL.
                    str_date2 = "NULL";
                    double double_points;
                    double_points = Convert.ToDouble(rows_assgn[0]["AssignmentPoints"]);
                    double double_weight;
                    double_weight = Convert.ToDouble(rows_assgn[0]["AssignmentWeight"]);
                    int int_sort2;
                    int_sort2 = Convert.ToInt32(rows_assgn[0]["SortOrder"]);
                    string str_sa_id;
                    // Each optional id column is cleaned, then quoted when it has text or written
                    // as NULL when it is empty.
                    str_sa_id = GalmeNia.Common_thread_safe.StringCleaner(rows_assgn[0]["SubjectAreaID"].ToString());
                    string str_st_id;
                    str_st_id = GalmeNia.Common_thread_safe.StringCleaner(rows_assgn[0]["StandardID"].ToString());
                    string str_bg_id;
                    str_bg_id = GalmeNia.Common_thread_safe.StringCleaner(rows_assgn[0]["BenchmarkGroupID"].ToString());
                    string str_bm_id;
                    str_bm_id = GalmeNia.Common_thread_safe.StringCleaner(rows_assgn[0]["BenchmarkID"].ToString());
                    string str_inst_id;
                    str_inst_id = rows_assgn[0]["InstanceID"].ToString();
                    double bm_weight;
                    bm_weight = Convert.ToDouble(rows_assgn[0]["BenchmarkAssignmentWeight"]);
                    if (str_sa_id != "")
                    {
                        str_sa_id = "'" + str_sa_id + "'";
                    }
                    else
                    {
                        str_sa_id = "NULL";
                    }

                    if (str_st_id != "")
                    {
                        str_st_id = "'" + str_st_id + "'";
                    }
                    else
                    {
                        str_st_id = "NULL";
                    }

                    if (str_bg_id != "")
                    {
                        str_bg_id = "'" + str_bg_id + "'";
                    }
                    else
                    {
                        str_bg_id = "NULL";
                    }

                    if (str_bm_id != "")
                    {
                        str_bm_id = "'" + str_bm_id + "'";
                    }
                    else
                    {
                        str_bm_id = "NULL";
                    }

                    // A non-empty InstanceID is not copied. It is rebuilt from the target course
                    // number, left-padded to three digits before school year 2021, so course 7
                    // gives 'C7' from 2021 on and 'C007' before.
                    if (str_inst_id != "")
                    {
                        if (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) >= 2021)
                        {
                            str_inst_id = "'C" + str_course_number_current + "'";
                        }
                        else
                        {
                            str_inst_id = "'C" + str_course_number_current.PadLeft(3, '0') + "'";
                        }
                    }
                    else
                    {
                        str_inst_id = "NULL";
                    }

                    // Appends one INSERT for this assignment to the batch, and records its
                    // category for the recalculation that follows.
                    str_cc_1 = str_cc_1 + "INSERT INTO " + table_assignments + " (CategoryID , AssignmentName , AssignmentDescription , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight) VALUES(" + catID + ",'" + str_name + "', " + str_desc1 + " , " + str_date2 + ", " + double_points + ", " + double_weight + ", " + int_sort2 + ", " + str_sa_id + " , " + str_st_id + " , " + str_bg_id + " , " + str_bm_id + " , " + str_inst_id + " , " + bm_weight + ");";
                    var newRow = dt_inserted_cats.NewRow();
                    newRow["CategoryID"] = catID;
                    dt_inserted_cats.Rows.Add(newRow);
                    // Clears the marker on the matched category, so a later import into the same
                    // section does not treat it as newly copied.
                    str_cc_4 = str_cc_4 + "UPDATE " + table_categories + " SET CopyOfCategoryID = NULL WHERE CategoryID = " + catID + " AND CopyOfCategoryID = 99999;";
                }
            }

            // The marker clears and the assignment inserts each run as a single batch, and only
            // when that batch has statements.
            if (str_cc_4 != "")
            {
                TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_cc_4);
            }

            if (str_cc_1 != "")
            {
                TelmeLio.DataAccess.RunSqlQuerywithDataTable(str_cc_1); // newly imported assignments
                // Each receiving category is processed once, even when several assignments went
                // into it.
                var dt_update_cats = GalmeNia.Common_thread_safe.SelectDistinct(dt_inserted_cats, new[] { "CategoryID" });
                string str_ins;
                str_ins = "";
                for (int h = 0, loopTo1 = dt_update_cats.Rows.Count - 1; h <= loopTo1; h++)
                {
                    int catID;
                    catID = Convert.ToInt32(dt_update_cats.Rows[h]["CategoryID"]);
                    // Category points are recomputed from its new assignments before they are read
                    // back, so points-based weights use the updated total.
                    AldaTor.Gradebook.UpdateCategoryPoints(catID, building_num);
                    DataTable dt_cat;
                    // Reads every assignment of the category for the target teacher, together with
                    // the category's weighting mode and points.
                    dt_cat = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT a.AssignmentID , a.AssignmentName , a.AssignmentDescription , a.AssignmentPoints , a.AssignmentWeight , c.CategoryPoints , c.AssignmentWeights FROM " + table_categories + " c JOIN " + table_assignments + " a ON c.CategoryID = a.CategoryID WHERE a.CategoryID = " + catID + " AND TeacherNumber = " + teacherNum_current + ";");
                    double int_rowCount;
                    // Kept as a double so the equal-share division below is not integer division.
                    int_rowCount = dt_cat.Rows.Count;
                    for (int i = 0, loopTo2 = dt_cat.Rows.Count - 1; i <= loopTo2; i++)
                    {
                        int assignmentWeights;
                        assignmentWeights = Convert.ToInt32(dt_cat.Rows[i]["AssignmentWeights"]);
                        double categoryPoints;
                        categoryPoints = Convert.ToDouble(dt_cat.Rows[i]["CategoryPoints"]);
                        int assgnID;
                        assgnID = Convert.ToInt32(dt_cat.Rows[i]["AssignmentID"]);
                        double assignmentPoints;
                        assignmentPoints = Convert.ToDouble(dt_cat.Rows[i]["AssignmentPoints"]);
                        double assignmentWeight;
                        assignmentWeight = Convert.ToDouble(dt_cat.Rows[i]["AssignmentWeight"]);
                        // Mode 1 gives every assignment an equal share: with 3 assignments, 100 /
                        // 3 = 33.33 rounds to 33.3. The same category-wide UPDATE is appended once
                        // per row.
                        if (assignmentWeights == 1)
                        {
                            double weight;
                            weight = 0;
                            if (int_rowCount > 0)
                            {
                                weight = Math.Round(100d / int_rowCount, 1, MidpointRounding.AwayFromZero);
                            }

                            str_ins = str_ins + "UPDATE " + table_assignments + " SET AssignmentWeight = " + weight + " WHERE CategoryID = " + catID + ";";
                        }

                        // Mode 2 weights an assignment by its share of the category points: 25 of
                        // 80 points gives 31.25, which rounds away from zero to 31.3. A category
                        // with 0 points leaves the weight at 0.
                        if (assignmentWeights == 2)
                        {
                            double weight;
                            weight = 0;
                            if (categoryPoints > 0d)
                            {
                                weight = Math.Round(assignmentPoints / categoryPoints * 100d, 1, MidpointRounding.AwayFromZero);
                            }

                            str_ins = str_ins + "UPDATE " + table_assignments + " SET AssignmentWeight = " + weight + " WHERE AssignmentID = " + assgnID + ";";
                        }

                        // Mode 3 rewrites each assignment with the weight it already has.
                        if (assignmentWeights == 3)
                        {
                            str_ins = str_ins + "UPDATE " + table_assignments + " SET AssignmentWeight = " + assignmentWeight + " WHERE AssignmentID = " + assgnID + ";";
                        }
                    }
                }

                if (str_ins.Length > 0)
                {
                    // All weight updates run together in one transaction, and only when at least
                    // one was built.
                    TelmeLio.DataAccess.RunNonQueryTransaction(str_ins);
                }
            }
        }

        // The grade calculation insert or update runs last; exactly one of the two strings is
        // non-empty, so the concatenation is a single statement.
        if (str_cc_2 != "" || str_cc_3 != "")
        {
            TelmeLio.DataAccess.RunNonQueryTransaction(str_cc_2 + str_cc_3);
        }

        // All source checkboxes are cleared and the page data reloaded, so the reopened dialog
        // shows the new target categories with nothing left selected.
        cb_select_all_categories_import_prior.Checked = false;
        for (int i = 0, loopTo3 = gv_category_import_prior.Rows.Count - 1; i <= loopTo3; i++)
            ((CheckBox)gv_category_import_prior.Rows[i].FindControl("cb_selected")).Checked = false;
        LoadData();
        LoadCategoriesAndAssignmentsCurrent();
        update_panel_import.Update();
        mpe_import.Show();
    }
}
