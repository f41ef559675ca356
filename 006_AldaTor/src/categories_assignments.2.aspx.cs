/*
 * Copies gradebook categories, assignments and, on import, student scores from one course section
 * to others, using the page's dropdowns, list box and grid for the source and targets. Both
 * handlers turn each selected course value into a course number, section and grade term with
 * ObtainTeacherCourseIDs, then look up that section's teacher number. They write into per-year,
 * per-building tables named by SqlTableDefinitions. The per-course import copies rows with INSERT
 * ... SELECT statements one at a time. The copy handler reads rows into memory, builds batches of
 * SQL text and recalculates assignment weights afterwards.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

using TelmeLio;
using AldaTor;
using GalmeNia;
public partial class categories_assignments : System.Web.UI.Page
{
    /// <summary>
    /// Copies every category of the prior-course selection into the current-course selection, with
    /// each category's assignments and each matching score. It also carries the source
    /// grade-calculation type across. The work runs only when both dropdowns have a value. Either
    /// way it writes the counts to the result label, clears the import grid's checkboxes, reloads
    /// the page data and reopens the import dialog.
    /// </summary>
    protected void btn_ok_import_per_course_Click(object sender, EventArgs e)
    {
        // Table names are resolved for the current year and building. ScheduleGrades is the
        // exception and uses a year-only name, so the score joins below mix both kinds of table.
        string sqltablename_categories = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");
        string sqltablename_assignments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments");
        string sqltablename_scores = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Scores");
        string sqltablename_coursesections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string sqltablename_schedulegrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string sqltablename_gradecalculations = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");

        // Each dropdown value is a packed course/section/term key that ObtainTeacherCourseIDs
        // splits. An empty value on either side skips all copying and logging, but the UI reset
        // below still runs.
        string source_course_section_termcode = ddl_courses_prior.SelectedValue;
        string dest_course_section_termcode = ddl_courses_current.SelectedValue;

        // These counters feed both the log line and the result label. They stay 0 when nothing is
        // selected or the source has no categories.
        int total_categories_copied = 0;
        int total_assignments_copied = 0;
        int total_scores_copied = 0;

        if (source_course_section_termcode != "" && dest_course_section_termcode != "")
        {
            string source_course_number = "";
            string source_section_id = "";
            string source_grade_term_code = "";

            string dest_course_number = "";
            string dest_section_id = "";
            string dest_grade_term_code = "";

            // The term code goes through Convert.ToInt32 and back to text, so a value such as "03"
            // becomes "3" before it is used in SQL and the log. A non-numeric value throws here.
            ObtainTeacherCourseIDs(source_course_section_termcode, out source_course_number, out source_section_id, out source_grade_term_code);
            source_grade_term_code = Convert.ToInt32(source_grade_term_code).ToString();
            // The teacher number comes from the course section itself, not from the logged-in
            // user, so the copy is keyed to whoever owns each section.
            int source_teacher_number = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(source_course_number), Convert.ToInt32(source_section_id));

            ObtainTeacherCourseIDs(dest_course_section_termcode, out dest_course_number, out dest_section_id, out dest_grade_term_code);
            dest_grade_term_code = Convert.ToInt32(dest_grade_term_code).ToString();
            int dest_teacher_number = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(dest_course_number), Convert.ToInt32(dest_section_id));

            // Only categories that match the source teacher, course, section and term on all four
            // keys are copied.
            DataTable dt_categories = DataAccess.RunSqlQuerywithDataTable("SELECT CategoryID FROM " + sqltablename_categories + " WHERE CourseNumber = " + source_course_number + " AND SectionID = " + source_section_id + " AND GradeTermCode = " + source_grade_term_code + " AND TeacherNumber = " + source_teacher_number.ToString() + ";");
            if (dt_categories.Rows.Count > 0)
            {
                string sql_updates = "";
                // Defaults to 1 when the source section has no grade-calculation row, so the
                // destination still gets a type.
                int current_totalpoints_type = 1;

                // take over the grade calculation type of the source course
                DataTable dt_GradeCalculations = DataAccess.RunSqlQuerywithDataTable("SELECT GradeCalculationType FROM " + sqltablename_gradecalculations + " WHERE TeacherNumber = " + source_teacher_number.ToString() + " AND CourseNumber = " + source_course_number + " AND SectionID = " + source_section_id + " AND GradeTermCode = " + source_grade_term_code + ";");
                if (dt_GradeCalculations.Rows.Count > 0)
                {
                    current_totalpoints_type = Convert.ToInt32(dt_GradeCalculations.Rows[0]["GradeCalculationType"]);
                }

                // The destination row is inserted when missing and otherwise overwritten with the
                // source type. This runs before any category is copied, so it sticks even if no
                // category copy succeeds.
                DataTable dt_GradeCalculations_dest = DataAccess.RunSqlQuerywithDataTable("SELECT GradeCalculationType FROM " + sqltablename_gradecalculations + " WHERE TeacherNumber = " + dest_teacher_number.ToString() + " AND CourseNumber = " + dest_course_number + " AND SectionID = " + dest_section_id + " AND GradeTermCode = " + dest_grade_term_code + ";");
                if (dt_GradeCalculations_dest.Rows.Count == 0)
                {
                    sql_updates = "INSERT INTO " + sqltablename_gradecalculations + " (TeacherNumber, CourseNumber, SectionID, GradeTermCode, GradeCalculationType, IsGradeScaleBased, GradeScaleMax)";
                    sql_updates += "VALUES (" + dest_teacher_number.ToString() + ", " + dest_course_number + ", " + dest_section_id + ", " + dest_grade_term_code + ", " + current_totalpoints_type.ToString() + ", 0, 0);";
                }
                else
                {
                    sql_updates = "UPDATE " + sqltablename_gradecalculations + " SET GradeCalculationType = " + current_totalpoints_type.ToString() + " WHERE TeacherNumber = " + dest_teacher_number.ToString() + " AND CourseNumber = " + dest_course_number + " AND SectionID = " + dest_section_id + " AND GradeTermCode = " + dest_grade_term_code + ";";
                }

                if (sql_updates != "")
                {
                    DataAccess.RunNonQueryTransaction(sql_updates);
                }

                #region copy categories and assignments
                // Each source category is duplicated into the destination section by an INSERT ...
                // SELECT that keeps its settings and CopyOfCategoryID but resets the color to
                // '#FFFFFF'. The new identity is used to re-parent its children.
                for (int i = 0; i < dt_categories.Rows.Count; i++)
                {
                    int source_category_id = Convert.ToInt32(dt_categories.Rows[i]["CategoryID"]);
                    int new_category_id = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + sqltablename_categories + " ( CategoryName , CategoryDescription , CategoryDate , TeacherNumber , CourseNumber , SectionID , GradeTermCode , CategoryPoints , CategoryWeight , AssignmentWeights , CalculateOption , LowScoresToDrop , RecentScores , DecayingAverage , IsSingleAssignmentCategory , IsExtraCredit , SortOrder , CopyOfCategoryID , CategoryColor) SELECT  CategoryName , CategoryDescription , CategoryDate , " + dest_teacher_number.ToString() + ", " + dest_course_number + ", " + dest_section_id + ", " + dest_grade_term_code + ", CategoryPoints , CategoryWeight , AssignmentWeights , CalculateOption , LowScoresToDrop , RecentScores , DecayingAverage , IsSingleAssignmentCategory , IsExtraCredit , SortOrder , CopyOfCategoryID , '#FFFFFF' FROM " + sqltablename_categories + " WHERE CategoryID = " + source_category_id.ToString() + ";");
                    // Counted for every insert attempt, including one whose returned identity is
                    // not positive.
                    total_categories_copied++;

                    // Assignments and scores are copied only when the category insert returned a
                    // positive identity.
                    if (new_category_id > 0)
                    {
                        // look for assignments
                        DataTable dt_assignments = DataAccess.RunSqlQuerywithDataTable("SELECT AssignmentID FROM " + sqltablename_assignments + " WHERE CategoryID = " + source_category_id.ToString() + ";");
                        if (dt_assignments.Rows.Count > 0)
                        {
                            // copy assignments
                            for (int j = 0; j < dt_assignments.Rows.Count; j++)
                            {
                                int source_assignment_id = Convert.ToInt32(dt_assignments.Rows[j]["AssignmentID"]);
                                // The copied assignment is attached to the new category ID. All
                                // its other columns come from the source row.
                                int new_assignment_id = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + sqltablename_assignments + " ( CategoryID , AssignmentName , AssignmentDescription , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight  ) SELECT  " + new_category_id.ToString() + ", AssignmentName , AssignmentDescription , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight FROM " + sqltablename_assignments + " WHERE AssignmentID=" + source_assignment_id.ToString() + ";");
                                total_assignments_copied++;

                                if (new_assignment_id > 0)
                                {
                                    // Only scores of students whose ScheduleGrades row joins to a
                                    // course section matching the destination course, section and
                                    // teacher are selected, so students not enrolled in the target
                                    // section are left out.
                                    DataTable dt_scores = DataAccess.RunSqlQuerywithDataTable("SELECT sco.ScoresID FROM " + sqltablename_scores + " sco JOIN " + sqltablename_schedulegrades + " schgr ON schgr.StuRefNum = sco.StuRefNum JOIN " + sqltablename_coursesections + " crssec ON crssec.CourseNum = schgr.Courses AND crssec.SectionID = schgr.Sections WHERE sco.AssignmentID = " + source_assignment_id.ToString() + " AND crssec.CourseNum = " + dest_course_number + " AND crssec.SectionID = " + dest_section_id + " AND crssec.Teacher = " + dest_teacher_number.ToString() + ";");
                                    if (dt_scores.Rows.Count > 0)
                                    {
                                        for (int k = 0; k < dt_scores.Rows.Count; k++)
                                        {
                                            int current_scoreid = Convert.ToInt32(dt_scores.Rows[k]["ScoresID"]);
                                            // The copy keeps the student, score and note but
                                            // points at the new category and new assignment IDs.
                                            DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + sqltablename_scores + " ( StuRefNum , CategoryID , AssignmentID, Score , ScoreNote  ) SELECT  StuRefNum , " + new_category_id.ToString() + ", " + new_assignment_id.ToString() + ", Score , ScoreNote FROM " + sqltablename_scores + " WHERE ScoresID = " + current_scoreid.ToString() + ";");
                                            total_scores_copied++;
                                        }
                                    }
                                }

                            }
                        }
                        else
                        {
                            // A category with no assignments can still hold scores keyed by
                            // CategoryID. These are copied with AssignmentID 0, the value held in
                            // this local.
                            int source_assignment_id = 0;
                            DataTable dt_scores = DataAccess.RunSqlQuerywithDataTable("SELECT sco.ScoresID FROM " + sqltablename_scores + " sco JOIN " + sqltablename_schedulegrades + " schgr ON schgr.StuRefNum = sco.StuRefNum JOIN " + sqltablename_coursesections + " crssec ON crssec.CourseNum = schgr.Courses AND crssec.SectionID = schgr.Sections WHERE sco.CategoryID = " + source_category_id.ToString() + " AND crssec.CourseNum = " + dest_course_number + " AND crssec.SectionID = " + dest_section_id + " AND crssec.Teacher = " + dest_teacher_number.ToString() + ";");
                            if (dt_scores.Rows.Count > 0)
                            {
                                for (int k = 0; k < dt_scores.Rows.Count; k++)
                                {
                                    int current_scoreid = Convert.ToInt32(dt_scores.Rows[k]["ScoresID"]);
                                    DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + sqltablename_scores + " ( StuRefNum , CategoryID , AssignmentID, Score , ScoreNote  ) SELECT  StuRefNum , " + new_category_id.ToString() + ", " + source_assignment_id.ToString() + ", Score , ScoreNote FROM " + sqltablename_scores + " WHERE ScoresID = " + current_scoreid.ToString() + ";");
                                    total_scores_copied++;
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            // Written whenever both selections exist, even when the source had no categories and
            // every count is 0.
            string logmsg = "Copied CAS's (" + total_categories_copied.ToString() + "," + total_assignments_copied.ToString() + "," + total_scores_copied.ToString() + ") from Course, Section, GradeTerm (" + source_course_number + "," + source_section_id + "," + source_grade_term_code + ") to (" + dest_course_number + "," + dest_section_id + "," + dest_grade_term_code + ")";
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), logmsg);
        }

        // Shows the same three counts as the log. The checkbox resets below clear the prior-course
        // grid so a second import starts unselected.
        lbl_import_results.Text = "Copied Categories (" + total_categories_copied.ToString() + "), Assignments (" + total_assignments_copied.ToString() + "), and Scores (" + total_scores_copied.ToString() + ")";
        cb_select_all_categories_import_prior.Checked = false;
        for (int i = 0; i < gv_category_import_prior.Rows.Count; i++)
        {
            ((CheckBox)gv_category_import_prior.Rows[i].FindControl("cb_selected")).Checked = false;
        }

        // The data is reloaded before the update panel refresh and Show, so the reopened import
        // dialog shows the newly copied current-course categories.
        LoadData();
        LoadCategoriesAndAssignmentsCurrent();
        EnableImportButton_Per_Course();

        update_panel_import.Update();
        mpe_import.Show();
    }
    /// <summary>
    /// Copies the checked categories and assignments from the copy grid into every course selected
    /// in the list box. The target can be in another building chosen in ddl_buildings. Category
    /// rows are inserted first; assignments are then matched to the new categories by name.
    /// Categories that received assignments get recalculated points and assignment weights. An
    /// alert reports whether anything was copied, then the selections are cleared and the dialog is
    /// hidden.
    /// </summary>
    protected void btn_save_copy_Click(object sender, EventArgs e)
    {
        int current_teacher_num = Gradebook.GetCurrentTeacherNum();
        // Source tables use the current building, while destination tables use the building picked
        // in the dropdown. The two numbers are also compared later to decide how CopyOfCategoryID
        // is set.
        int current_school_num = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        int destination_school_num = Convert.ToInt32(ddl_buildings.SelectedValue);

        string sqltablename_categories = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories", current_school_num);
        string sqltablename_assignments = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments", current_school_num);

        string sqltablename_categories_new = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories", destination_school_num);
        string sqltablename_assignments_new = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Assignments", destination_school_num);
        string sqltablename_gradecalculations = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation", destination_school_num);
        // CourseSections is read from the source building, because it is only joined to source
        // categories to test the teacher's access.
        string sqltablename_coursesections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", current_school_num);

        // Loads every category the teacher can see, either owned outright or on sections where the
        // teacher is AdditionalTeacher1 with Teacher2GradebookAccess equal to 2. DISTINCT
        // collapses duplicates that the course-section join can produce.
        DataTable check_for_categories = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT cat.CategoryID , cat.CategoryName , cat.CategoryDescription , cat.CategoryDate , cat.CourseNumber , cat.SectionID , cat.GradeTermCode , cat.TeacherNumber , cat.CategoryPoints , cat.CategoryWeight , cat.AssignmentWeights , cat.CalculateOption , cat.LowScoresToDrop , cat.RecentScores , cat.DecayingAverage , cat.IsSingleAssignmentCategory , cat.IsExtraCredit , cat.SortOrder , cat.CategoryColor , cat.TeacherNumber FROM " + sqltablename_categories + " cat JOIN " + sqltablename_coursesections + " cs ON cat.CourseNumber = cs.CourseNum AND cat.SectionID = cs.SectionID WHERE (cat.TeacherNumber = " + current_teacher_num.ToString() + " OR (cs.AdditionalTeacher1 = " + current_teacher_num.ToString() + " AND cs.Teacher2GradebookAccess = 2));");
        DataTable check_for_assignments = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT a.AssignmentID , a.AssignmentName , a.AssignmentDescription , a.AssignmentDate , a.AssignmentPoints , a.AssignmentWeight , a.SortOrder , a.SubjectAreaID , a.StandardID , a.BenchmarkGroupID , a.BenchmarkID , a.InstanceID , IFNULL(a.BenchmarkAssignmentWeight, 0) AS BenchmarkAssignmentWeight , cat.TeacherNumber FROM " + sqltablename_categories + " cat JOIN " + sqltablename_assignments + " a ON cat.CategoryID = a.CategoryID JOIN " + sqltablename_coursesections + " cs ON cat.CourseNumber = cs.CourseNum AND cat.SectionID = cs.SectionID WHERE (cat.TeacherNumber = " + current_teacher_num.ToString() + " OR (cs.AdditionalTeacher1 = " + current_teacher_num.ToString() + " AND cs.Teacher2GradebookAccess = 2));");

        #region Create Source DataTable
        // Holds one row per checked grid line. A row whose AssignmentID is 0 stands for a whole
        // category and any other row for one assignment, as the two Select filters below rely on.
        // The category name is kept so assignments can be matched to copied categories later.
        DataTable source_dt = new DataTable();
        DataColumn dc_new = new DataColumn();
        dc_new.DataType = System.Type.GetType("System.Int32");
        dc_new.ColumnName = "CategoryID";
        source_dt.Columns.Add(dc_new);

        dc_new = new DataColumn();
        dc_new.DataType = System.Type.GetType("System.String");
        dc_new.ColumnName = "CategoryName";
        source_dt.Columns.Add(dc_new);

        dc_new = new DataColumn();
        dc_new.DataType = System.Type.GetType("System.Int32");
        dc_new.ColumnName = "AssignmentID";
        source_dt.Columns.Add(dc_new);

        dc_new = new DataColumn();
        dc_new.DataType = System.Type.GetType("System.String");
        dc_new.ColumnName = "AssignmentName";
        source_dt.Columns.Add(dc_new);

        // Reads the checked grid rows. The ID labels are parsed with Convert.ToInt32, so a
        // non-numeric label throws before anything is written.
        for (int i = 0; i < gv_category_copy.Rows.Count; i++)
        {
            if (((CheckBox)gv_category_copy.Rows[i].FindControl("cb_selected")).Checked)
            {
                int current_categoryid = Convert.ToInt32(((Label)gv_category_copy.Rows[i].FindControl("lbl_category_id")).Text);
                string current_category_name = ((Label)gv_category_copy.Rows[i].FindControl("lbl_category_name_copy")).Text;

                int current_assignmentid = Convert.ToInt32(((Label)gv_category_copy.Rows[i].FindControl("lbl_assignment_id")).Text);
                string current_assignment_name = ((Label)gv_category_copy.Rows[i].FindControl("lbl_assignment_name")).Text;

                DataRow dr = source_dt.NewRow();
                dr["CategoryID"] = current_categoryid;
                dr["CategoryName"] = current_category_name;
                dr["AssignmentID"] = current_assignmentid;
                dr["AssignmentName"] = current_assignment_name;

                source_dt.Rows.Add(dr);
            }
        }
        #endregion

        // sql_updates collects grade-calculation inserts for all target courses and is executed
        // only once, after every course has been processed. update_sql is reset and reused for
        // each category batch and each assignment batch.
        string sql_updates = "";
        string update_sql = "";

        int total_categories_copied = 0;
        int total_assignments_copied = 0;

        if (lbox_courses_copy.Items.Count > 0)
        {
            // Everything below repeats once per selected target course, so one category checked
            // with three courses selected produces three inserted categories.
            for (int i = 0; i < lbox_courses_copy.Items.Count; i++)
            {
                if (lbox_courses_copy.Items[i].Selected == true)
                {
                    string new_course_number = "";
                    string new_section_id = "";
                    string new_grade_term_code = "";
                    ObtainTeacherCourseIDs(lbox_courses_copy.Items[i].Value, out new_course_number, out new_section_id, out new_grade_term_code);
                    // The term is normalized the same way as in the import handler, for example
                    // "03" becomes "3".
                    new_grade_term_code = Convert.ToInt32(new_grade_term_code).ToString();
                    int new_teacher_number = Gradebook.GetCourseSectionTeacherNumber(Convert.ToInt32(new_course_number), Convert.ToInt32(new_section_id));

                    DataTable dt_GradeCalculations = DataAccess.RunSqlQuerywithDataTable("SELECT GradeCalculationType FROM " + sqltablename_gradecalculations + " WHERE TeacherNumber = " + new_teacher_number.ToString() + " AND CourseNumber = " + new_course_number + " AND SectionID = " + new_section_id + " AND GradeTermCode = " + new_grade_term_code + ";");
                    // A missing destination grade-calculation row is queued with type 1. Unlike
                    // the import handler, an existing row is left unchanged.
                    if (dt_GradeCalculations.Rows.Count == 0)
                    {
                        int current_totalpoints_type = 1;

                        sql_updates += "INSERT INTO " + sqltablename_gradecalculations + " (TeacherNumber, CourseNumber, SectionID, GradeTermCode, GradeCalculationType, IsGradeScaleBased, GradeScaleMax)";
                        sql_updates += "VALUES (" + new_teacher_number.ToString() + ", " + new_course_number + ", " + new_section_id + ", " + new_grade_term_code + ", " + current_totalpoints_type.ToString() + ", 0, 0);";
                    }

                    string select_str = "AssignmentID = 0";

                    // Copy All Categories
                    DataRow[] selectDR = source_dt.Select(select_str);
                    if (selectDR.Length > 0)
                    {
                        update_sql = "";
                        foreach (DataRow hi in selectDR)
                        {
                            int current_categoryid = Convert.ToInt32(hi["CategoryID"]);

                            // The full category settings come from check_for_categories by ID. The
                            // grid supplies only the ID and name.
                            DataRow[] SubSelectDR = check_for_categories.Select("CategoryID = " + current_categoryid.ToString());
                            string new_category_name = SubSelectDR[0]["CategoryName"].ToString();
                            // The name goes through StringCleaner before it is wrapped in quotes.
                            // Description and date become the literal NULL when empty and quoted
                            // text otherwise.
                            new_category_name = Common_thread_safe.StringCleaner(new_category_name);

                            string new_category_description = SubSelectDR[0]["CategoryDescription"].ToString();
                            if (new_category_description != "")
                            {
                                new_category_description = "'" + Common_thread_safe.StringCleaner(new_category_description) + "'";
                            }
                            else
                            {
                                new_category_description = "NULL";
                            }

                            string new_category_date = SubSelectDR[0]["CategoryDate"].ToString();
                            if (new_category_date != "")
                            {
                                // The date is reformatted by ReformatDateForMySQL before quoting,
                                // because the row value is first turned into display text by
                                // ToString.
                                new_category_date = "'" + Common_thread_safe.ReformatDateForMySQL(new_category_date) + "'";
                            }
                            else
                            {
                                new_category_date = "NULL";
                            }

                            double new_category_weight = Convert.ToDouble(SubSelectDR[0]["CategoryWeight"]);
                            int new_assignment_weights = Convert.ToInt32(SubSelectDR[0]["AssignmentWeights"]);
                            int new_calc_optn = Convert.ToInt32(SubSelectDR[0]["CalculateOption"]);
                            int new_low_sc_drop = Convert.ToInt32(SubSelectDR[0]["LowScoresToDrop"]);
                            int new_recent_scr = Convert.ToInt32(SubSelectDR[0]["RecentScores"]);
                            double new_decaying_avg = Convert.ToDouble(SubSelectDR[0]["DecayingAverage"]);
                            bool new_single_assignment_cat = Convert.ToBoolean(SubSelectDR[0]["IsSingleAssignmentCategory"]);
                            bool new_extra_credit_cat = Convert.ToBoolean(SubSelectDR[0]["IsExtraCredit"]);
                            int new_sort_order = Convert.ToInt32(SubSelectDR[0]["SortOrder"]);

                            // Category points are copied only for single-assignment categories.
                            // Others start at 0 and are recomputed through
                            // Gradebook.UpdateCategoryPoints only if assignments are added to them
                            // below.
                            double new_category_points = 0;
                            if (new_single_assignment_cat == true)
                            {
                                new_category_points = Convert.ToDouble(SubSelectDR[0]["CategoryPoints"]);
                            }

                            update_sql += "INSERT INTO " + sqltablename_categories_new + " (CategoryName , CategoryDescription , CategoryDate , TeacherNumber , CourseNumber , SectionID , GradeTermCode , CategoryPoints , CategoryWeight , AssignmentWeights , CalculateOption , LowScoresToDrop , RecentScores , DecayingAverage , IsSingleAssignmentCategory , IsExtraCredit , SortOrder , CopyOfCategoryID , CategoryColor) VALUES( ";
                            // The two bools are written through bool.ToString, so the SQL text
                            // holds True or False.
                            update_sql += "'" + new_category_name + "', " + new_category_description + ", " + new_category_date + ", " + new_teacher_number.ToString() + ", " + new_course_number + ", " + new_section_id + ", " + new_grade_term_code + ", " + new_category_points.ToString() + ", " + new_category_weight.ToString() + ", " + new_assignment_weights.ToString() + ", " + new_calc_optn.ToString() + ", " + new_low_sc_drop.ToString() + ", " + new_recent_scr.ToString() + ", " + new_decaying_avg.ToString() + ", " + new_single_assignment_cat.ToString() + ", " + new_extra_credit_cat.ToString() + ", " + new_sort_order.ToString();

                            // CopyOfCategoryID keeps a link to the source category only within the
                            // same building. Across buildings it is NULL, because the source ID
                            // belongs to another building's table.
                            if (current_school_num != destination_school_num)
                            {
                                update_sql += ", NULL ";
                            }
                            else
                            {
                                update_sql += ", " + current_categoryid.ToString();
                            }

                            update_sql += ", '#FFFFFF');";

                            // Counted per target course, so 2 categories copied to 3 courses gives
                            // 6.
                            total_categories_copied++;
                        }

                        if (update_sql != "")
                        {
                            // The whole batch of category INSERTs for this course is sent in one
                            // call.
                            DataAccess.RunSqlQuerywithDataTable(update_sql);
                        }
                    }

                    // Reread after the inserts so the new category IDs can be found. It returns
                    // every category of the destination teacher in the destination table, and the
                    // Select below narrows it to this course.
                    DataTable get_categories_copied = DataAccess.RunSqlQuerywithDataTable("SELECT CategoryID , CategoryName , CategoryDescription , CategoryDate , CourseNumber , SectionID , GradeTermCode , TeacherNumber , CategoryPoints , CategoryWeight , AssignmentWeights , CalculateOption , LowScoresToDrop , RecentScores , DecayingAverage , IsSingleAssignmentCategory , IsExtraCredit , SortOrder FROM " + sqltablename_categories_new + " WHERE TeacherNumber = " + new_teacher_number.ToString() + ";");

                    // These are the assignment-level rows, the entries whose AssignmentID is not
                    // 0.
                    DataRow[] check_for_assignments_2 = source_dt.Select("AssignmentID <> 0");
                    if (check_for_assignments_2.Length > 0)
                    {
                        update_sql = "";

                        // Collects the category ID each copied assignment lands in, so weights and
                        // points can be recalculated once per category afterwards.
                        DataTable dt_newcategoryids_update = new DataTable();
                        DataColumn dc_dt_newcategoryids_update = new DataColumn();
                        dc_dt_newcategoryids_update.DataType = System.Type.GetType("System.Int32");
                        dc_dt_newcategoryids_update.ColumnName = "CategoryID";
                        dt_newcategoryids_update.Columns.Add(dc_dt_newcategoryids_update);

                        foreach (DataRow hi in check_for_assignments_2)
                        {
                            // The name is escaped for the DataTable.Select expression below, which
                            // quotes it.
                            string source_category_name = Common_thread_safe.CleanDataTableSelectLiterals(hi["CategoryName"].ToString());
                            int current_assignmentid = Convert.ToInt32(hi["AssignmentID"]);

                            // The target category is found by name, course, section and term among
                            // categories whose IsSingleAssignmentCategory is 0. The first match
                            // wins, so an existing category with the same name can receive the
                            // assignment. With no match the assignment is skipped and not counted.
                            DataRow[] find_new_categoryid = get_categories_copied.Select("CategoryName = '" + source_category_name + "' AND CourseNumber = " + new_course_number + " AND SectionID = " + new_section_id + " AND GradeTermCode = " + new_grade_term_code + " AND IsSingleAssignmentCategory = 0");
                            if (find_new_categoryid.Length > 0)
                            {
                                int new_categoryid = Convert.ToInt32(find_new_categoryid[0]["CategoryID"]);

                                // Full assignment data comes from check_for_assignments by ID. The
                                // grid supplies only the ID and name.
                                DataRow[] SubSelectDR_A = check_for_assignments.Select("AssignmentID = " + current_assignmentid.ToString());
                                string new_assignment_name = SubSelectDR_A[0]["AssignmentName"].ToString(); ;
                                new_assignment_name = Common_thread_safe.StringCleaner(new_assignment_name);

                                string new_assignment_description = SubSelectDR_A[0]["AssignmentDescription"].ToString();
                                if (new_assignment_description != "")
                                {
                                    new_assignment_description = "'" + Common_thread_safe.StringCleaner(new_assignment_description) + "'";
                                }
                                else
                                {
                                    new_assignment_description = "NULL";
                                }

                                string new_assignment_date = SubSelectDR_A[0]["AssignmentDate"].ToString();
                                if (new_assignment_date != "")
                                {
                                    new_assignment_date = "'" + Common_thread_safe.ReformatDateForMySQL(new_assignment_date) + "'";
                                }
                                else
                                {
                                    new_assignment_date = "NULL";
                                }

                                double new_assignment_points = Convert.ToDouble(SubSelectDR_A[0]["AssignmentPoints"]);
                                double new_assignment_weight = Convert.ToDouble(SubSelectDR_A[0]["AssignmentWeight"]);
                                int new_assignment_sort_order = Convert.ToInt32(SubSelectDR_A[0]["SortOrder"]);
                                // The four ID columns are cleaned and then either quoted or turned
                                // into NULL when empty, just like the description and date.
                                string new_subject_area_id = Common_thread_safe.StringCleaner(SubSelectDR_A[0]["SubjectAreaID"].ToString());
                                string new_standard_id = Common_thread_safe.StringCleaner(SubSelectDR_A[0]["StandardID"].ToString());
                                string new_benchmark_group_id = Common_thread_safe.StringCleaner(SubSelectDR_A[0]["BenchmarkGroupID"].ToString());
                                string new_benchmark_id = Common_thread_safe.StringCleaner(SubSelectDR_A[0]["BenchmarkID"].ToString());
                                string new_instance_id = SubSelectDR_A[0]["InstanceID"].ToString();
                                double new_benchmark_assignment_weight = Convert.ToDouble(SubSelectDR_A[0]["BenchmarkAssignmentWeight"]);

                                if (new_subject_area_id != "")
                                {
                                    new_subject_area_id = "'" + new_subject_area_id + "'";
                                }
                                else
                                {
                                    new_subject_area_id = "NULL";
                                }

                                if (new_standard_id != "")
                                {
                                    new_standard_id = "'" + new_standard_id + "'";
                                }
                                else
                                {
                                    new_standard_id = "NULL";
                                }

                                if (new_benchmark_group_id != "")
                                {
                                    new_benchmark_group_id = "'" + new_benchmark_group_id + "'";
                                }
                                else
                                {
                                    new_benchmark_group_id = "NULL";
                                }

                                if (new_benchmark_id != "")
                                {
                                    new_benchmark_id = "'" + new_benchmark_id + "'";
                                }
                                else
                                {
                                    new_benchmark_id = "NULL";
                                }

                                // Only a non-empty InstanceID is kept, and it is rebuilt from the
                                // target course number. When the session year is 2021 or later,
                                // course "7" gives 'C7'; for earlier years it is padded to 'C007'.
                                if (new_instance_id != "")
                                {
                                    if (Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) >= 2021)
                                    {
                                        new_instance_id = "'C" + new_course_number + "'";
                                    }
                                    else
                                    {
                                        new_instance_id = "'C" + new_course_number.PadLeft(3, '0') + "'";
                                    }
                                }
                                else
                                {
                                    new_instance_id = "NULL";
                                }

                                update_sql += "INSERT INTO " + sqltablename_assignments_new + " (CategoryID , AssignmentName , AssignmentDescription , AssignmentDate , AssignmentPoints , AssignmentWeight , SortOrder , SubjectAreaID , StandardID , BenchmarkGroupID , BenchmarkID , InstanceID , BenchmarkAssignmentWeight) VALUES(";
                                update_sql += new_categoryid.ToString() + ",'" + new_assignment_name + "' , " + new_assignment_description + " , " + new_assignment_date + ", " + new_assignment_points.ToString() + ", " + new_assignment_weight.ToString() + ", " + new_assignment_sort_order.ToString() + ", " + new_subject_area_id + " , " + new_standard_id + " , " + new_benchmark_group_id + " , " + new_benchmark_id + " , " + new_instance_id + " , " + new_benchmark_assignment_weight.ToString() + ");";

                                // The target category ID is recorded once per copied assignment,
                                // so a category that receives 3 assignments is listed 3 times
                                // until the distinct step.
                                DataRow dr_newcategoryids_update = dt_newcategoryids_update.NewRow();
                                dr_newcategoryids_update["CategoryID"] = new_categoryid;
                                dt_newcategoryids_update.Rows.Add(dr_newcategoryids_update);

                                total_assignments_copied++;
                            }
                        }

                        if (update_sql != "")
                        {
                            // Assignment INSERTs must run before the recalculation, because the
                            // weights are computed from the rows read back from the destination
                            // tables.
                            DataAccess.RunSqlQuerywithDataTable(update_sql);

                            // Duplicates are removed so each receiving category is recalculated
                            // once.
                            DataTable dt_newcategoryids_update_2 = Common_thread_safe.SelectDistinct(dt_newcategoryids_update, new string[] { "CategoryID" });

                            string update_sql_2 = "";

                            for (int i2 = 0; i2 < dt_newcategoryids_update_2.Rows.Count; i2++)
                            {
                                int current_catid = Convert.ToInt32(dt_newcategoryids_update_2.Rows[i2]["CategoryID"]);

                                // Runs before the read-back so the CategoryPoints used for the
                                // type 2 weights reflect whatever UpdateCategoryPoints stored.
                                Gradebook.UpdateCategoryPoints(current_catid, destination_school_num);

                                DataTable calculate_assignment_weights = DataAccess.RunSqlQuerywithDataTable("SELECT a.AssignmentID , a.AssignmentName , a.AssignmentDescription , a.AssignmentPoints , a.AssignmentWeight , c.CategoryPoints , c.AssignmentWeights FROM " + sqltablename_categories_new + " c JOIN " + sqltablename_assignments_new + " a ON c.CategoryID = a.CategoryID WHERE a.CategoryID = " + current_catid.ToString() + ";");

                                // The count is held as a double so 100 / totalassignments divides
                                // in floating point rather than as integers.
                                double totalassignments = calculate_assignment_weights.Rows.Count;

                                for (int ii = 0; ii < calculate_assignment_weights.Rows.Count; ii++)
                                {
                                    int new_assignment_weights = Convert.ToInt32(calculate_assignment_weights.Rows[ii]["AssignmentWeights"]);
                                    double cat_points = Convert.ToDouble(calculate_assignment_weights.Rows[ii]["CategoryPoints"]);
                                    int assignment_id = Convert.ToInt32(calculate_assignment_weights.Rows[ii]["AssignmentID"]);
                                    double assignment_points = Convert.ToDouble(calculate_assignment_weights.Rows[ii]["AssignmentPoints"]);
                                    double assignment_weight = Convert.ToDouble(calculate_assignment_weights.Rows[ii]["AssignmentWeight"]);

                                    // With AssignmentWeights 1, the category's assignments split
                                    // 100 evenly, rounded to one decimal. For example, 3
                                    // assignments give 33.3 each and 4 give 25. The same
                                    // category-wide UPDATE is appended once per assignment row.
                                    if (new_assignment_weights == 1)
                                    {
                                        double new_assignmentweight = 0;
                                        if (totalassignments > 0)
                                        {
                                            new_assignmentweight = Math.Round((100 / totalassignments), 1, MidpointRounding.AwayFromZero);
                                        }

                                        update_sql_2 += "UPDATE " + sqltablename_assignments_new + " SET AssignmentWeight = " + new_assignmentweight.ToString() + " WHERE CategoryID = " + current_catid.ToString() + ";";
                                    }

                                    // With AssignmentWeights 2, each weight is the assignment's
                                    // share of the category points. For example, 15 of 40 gives
                                    // (15 / 40) * 100 = 37.5. A category with 0 points gets weight
                                    // 0.
                                    if (new_assignment_weights == 2)
                                    {
                                        double new_assignmentweight = 0;
                                        if (cat_points > 0)
                                        {
                                            new_assignmentweight = Math.Round(((assignment_points / cat_points) * 100), 1, MidpointRounding.AwayFromZero);
                                        }

                                        update_sql_2 += "UPDATE " + sqltablename_assignments_new + " SET AssignmentWeight = " + new_assignmentweight.ToString() + " WHERE AssignmentID = " + assignment_id.ToString() + ";";
                                    }

                                    // With AssignmentWeights 3, the copied weight is written back
                                    // unchanged. Any other value produces no UPDATE.
                                    if (new_assignment_weights == 3)
                                    {
                                        double new_assignmentweight = assignment_weight;
                                        update_sql_2 += "UPDATE " + sqltablename_assignments_new + " SET AssignmentWeight = " + new_assignmentweight.ToString() + " WHERE AssignmentID = " + assignment_id.ToString() + ";";
                                    }
                                }
                            }

                            // All weight updates for this target course run together in one
                            // transaction call.
                            if (update_sql_2.Length > 0)
                            {
                                DataAccess.RunNonQueryTransaction(update_sql_2);
                            }
                        }
                    }
                }
            }

            // The queued grade-calculation inserts for every target course run here, after all
            // category and assignment writes.
            if (sql_updates != "")
            {
                DataAccess.RunNonQueryTransaction(sql_updates);
            }
        }

        // The alert reports success when at least one category or assignment was counted. Scores
        // are never copied by this handler.
        if ((total_categories_copied + total_assignments_copied) > 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CategoriesAndAssignmentsCopied", "<script language='javascript'>alert('Categories/Assignments have been copied.'); </script>", false);
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "CategoriesAndAssignmentsCopied", "<script language='javascript'>alert('Categories/Assignments have NOT been copied.'); </script>", false);
        }

        // Clears all grid checkboxes and list selections so the next copy starts from nothing
        // selected.
        cb_select_all_categories.Checked = false;
        for (int i = 0; i < gv_category_copy.Rows.Count; i++)
        {
            ((CheckBox)gv_category_copy.Rows[i].FindControl("cb_selected")).Checked = false;
        }

        cb_select_all_courses.Checked = false;
        lbox_courses_copy.SelectedIndex = -1;

        // The data is reloaded, and then the copy dialog is closed.
        LoadData();
        mpe_copy.Hide();
    }
}
