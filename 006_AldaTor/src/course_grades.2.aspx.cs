/*
 * Recomputes one grading-term grade for each student row in the gv_main grid from assignment
 * scores, and writes the result into that row's grade dropdown. CalculateGradeFromScores takes a
 * term code. It loads the section's assignment scores and grade cutoffs for that code, then the
 * section's calculation settings from the Gradebook_GradeCalculation table, and then walks the
 * grid. For each row it builds a one-row student table and passes it, with the loaded data, to
 * AldaTor.Gradebook.CalculateToDate. It turns the returned percentage and grade into a dropdown
 * value, either through a cutoff lookup or by taking the returned grade as it is. A row whose lock
 * checkbox for the target column is ticked keeps its current selection. The hidden fields
 * hdn_course_number and hdn_course_section_id must already hold the section when the method runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Telerik.Web.UI;


/// <summary>
/// course_grades is the class behind the web page course_grades
/// </summary>
public partial class course_grades : System.Web.UI.Page {

    /// <summary>
    /// Takes a grading-term code and refreshes the matching grade dropdown in every grid row. Codes
    /// 1–16 and 18–36 have load cases. Code 17 and any code outside 1–36 leave both lookup tables
    /// empty and also miss every case of the per-row switch, so no dropdown changes, although the
    /// settings query and the grid walk still run. Code 36 loads data but has no per-row case, so
    /// it also changes nothing. The term code is also the GradeTermCode key of the settings query.
    /// </summary>
    protected void CalculateGradeFromScores(int grade_to_calc) {
        // Both hidden fields are parsed with Convert.ToInt32. An empty or non-numeric value throws
        // a FormatException here, before any lookup or query runs.
        int course_number = Convert.ToInt32(hdn_course_number.Value);
        int course_section_id = Convert.ToInt32(hdn_course_section_id.Value);
        // The teacher number is not read from the page. It is looked up from the course and
        // section, and then serves as the third key, alongside course and section, for the score,
        // cutoff and settings reads below.
        int teacher_number = AldaTor.Gradebook.GetCourseSectionTeacherNumber(course_number, course_section_id);

        // Both tables start out empty rather than null. For a code with no case below they stay
        // empty and are never read, because the per-row switch has no matching case for such a
        // code either.
        DataTable dt_assign = new DataTable();
        DataTable assignment_results = new DataTable();

        // Every case makes the same two calls with its own code as the last argument.
        // GetAssignmentScoreInfo fills assignment_results, the scores handed to CalculateToDate.
        // LoadCourseGradeCutoffs fills dt_assign, which also goes to CalculateToDate and is the
        // cutoff table searched by FindTheGrade and FindTheGradeUsingScale. A new term code needs
        // a case here and a matching case in the per-row switch; without both it changes nothing.
        switch (grade_to_calc) {
            // Code 1 loads the scores and cutoffs whose result the per-row switch writes into
            // ddl_year_grade.
            case 1:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 1);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 1);
                 break;
            // Code 2 feeds ddl_sem1_grade and code 3 feeds ddl_sem2_grade in the per-row switch.
            // The reads here are the same apart from the code passed.
            case 2:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 2);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 2);
                 break;
            case 3:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 3);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 3);
                 break;
            // Codes 4 to 7 feed the qtr1 to qtr4 dropdowns, one code per dropdown in that order.
            case 4:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 4);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 4);
                 break;
            case 5:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 5);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 5);
                 break;
            case 6:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 6);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 6);
                 break;
            case 7:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 7);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 7);
                 break;
            // Codes 8 to 10 feed tri1 to tri3, and codes 11 to 16 feed hex1 to hex6.
            case 8:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 8);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 8);
                 break;
            case 9:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 9);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 9);
                 break;
            case 10:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 10);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 10);
                 break;
            case 11:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 11);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 11);
                 break;
            case 12:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 12);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 12);
                 break;
            case 13:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 13);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 13);
                 break;
            case 14:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 14);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 14);
                 break;
            case 15:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 15);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 15);
                 break;
            case 16:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 16);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 16);
                 break;
            // Code 17 has no case here or in the per-row switch, so the cases jump from 16 to 19.
            // Code 18 is handled further down, after 33.
            case 19:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 19);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 19);
                 break;
            // Codes 19 to 33 all feed one of the three exam dropdowns s1_t1, t2 and s2_t3. Several
            // codes therefore share a dropdown, and only the last code calculated stays selected
            // in it.
            case 20:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 20);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 20);
                 break;
            case 21:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 21);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 21);
                 break;
            case 22:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 22);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 22);
                 break;
            case 23:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 23);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 23);
                 break;
            case 24:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 24);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 24);
                 break;
            case 25:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 25);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 25);
                 break;
            case 26:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 26);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 26);
                 break;
            case 27:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 27);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 27);
                 break;
            case 28:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 28);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 28);
                 break;
            case 29:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 29);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 29);
                 break;
            case 30:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 30);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 30);
                 break;
            case 31:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 31);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 31);
                 break;
            case 32:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 32);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 32);
                 break;
            case 33:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 33);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 33);
                 break;
            // Code 18 sits out of numeric order between 33 and 34. Case order does not change
            // which case runs. In the per-row switch, code 18 and code 34 both target
            // ddl_exam_grade_year.
            case 18:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 18);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 18);
                 break;
            case 34:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 34);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 34);
                 break;
            // Code 35 feeds ddl_summer_grade, guarded by the summer lock checkbox.
            case 35:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 35);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 35);
                 break;
            // Code 36 loads scores and cutoffs like the other codes, but the per-row switch has no
            // case 36. After these reads the grid is walked without any dropdown changing.
            case 36:
                 assignment_results = AldaTor.Gradebook.GetAssignmentScoreInfo(teacher_number, course_number, course_section_id, 36);
                 dt_assign = AldaTor.Gradebook.LoadCourseGradeCutoffs(  teacher_number, course_number,  course_section_id, 36);
                 break;
        }
        // The rounding flag comes from session state. It is passed to every CalculateToDate,
        // FindTheGrade and FindTheGradeUsingScale call below, so one setting governs both the
        // percentage calculation and the cutoff lookup. Convert.ToBoolean turns a missing (null)
        // session value into false.
        bool round = Convert.ToBoolean(AldaTor.Gradebook.GetSessionObj("IsRoundToDetermineGrades"));

        // The settings table name is built at run time by
        // SqlTableDefinitions.GetYearAndBuildingNumTablename from the base name
        // Gradebook_GradeCalculation. The result is joined directly into the query text.
        string grade_calc_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_GradeCalculation");
        // Reads the calculation type, the scale flag and the scale maximum for this course,
        // section, teacher and term code. All four filter values are integers parsed or looked up
        // above, turned back into text with ToString and joined into the statement. Only the first
        // returned row is used; any further rows are ignored.
        DataTable dt_calc = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT GradeCalculationType "
              + " , IsGradeScaleBased , GradeScaleMax "
              + " FROM " + grade_calc_table + " WHERE CourseNumber = " + course_number.ToString()
              + " AND SectionID = " + course_section_id.ToString()
              + " AND TeacherNumber = " + teacher_number.ToString()
              + " AND GradeTermCode = " + grade_to_calc.ToString() + ";");

        // Defaults apply when no settings row exists for the term: calculation type 1, no grade
        // scale and a scale maximum of 0.0. With these defaults, each unlocked row whose
        // CalculateToDate grade is above zero goes through the plain cutoff lookup, FindTheGrade.
        int CalcType = 1;
        bool IsGradeScaleBased = false;
        double GradeScaleMax = 0.0;
        // If a row exists but any of the three columns holds DBNull, the matching Convert call
        // throws InvalidCastException. A settings row must therefore carry all three values.
        if (dt_calc.Rows.Count > 0) {
            CalcType = Convert.ToInt32(dt_calc.Rows[0]["GradeCalculationType"]);
            IsGradeScaleBased = Convert.ToBoolean(dt_calc.Rows[0]["IsGradeScaleBased"]);
            GradeScaleMax = Convert.ToDouble(dt_calc.Rows[0]["GradeScaleMax"]);
        }

        // dt_cat_rules receives the out table of each CalculateToDate call below, and each call
        // replaces the table from the previous one.
        DataTable dt_cat_rules = new DataTable();
        string branch_name = "";
        // dt_con is the input table for CalculateToDate. It has one schema of eight typed columns
        // (GradesID, StuRefNum, Student, PercentageDisplay, Percentage, Grade, Locked, Points),
        // built once before the loop and refilled with a single student on every pass. These
        // column names and types are what CalculateToDate receives, so renaming or retyping one
        // changes what that method sees.
        DataTable dt_con = new DataTable();
        DataColumn dc = new DataColumn();
        dc = new DataColumn();
        // Type.GetType with the full name of a core type such as System.Int32 resolves to that
        // type, which sets the column's storage type.
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "GradesID";
        dt_con.Columns.Add(dc);
        // Each column gets a new DataColumn instance because a DataColumn belongs to one table.
        // Adding the same instance to dt_con a second time throws ArgumentException.
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int64");
        // StuRefNum is Int64 to match the long parsed from lbl_sturefnum for each row.
        dc.ColumnName = "StuRefNum";
        dt_con.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Student";
        dt_con.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        // PercentageDisplay is a string column and Percentage a double column. Both are filled
        // with a zero placeholder before the calculation.
        dc.ColumnName = "PercentageDisplay";
        dt_con.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Double");
        dc.ColumnName = "Percentage";
        dt_con.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Grade";
        dt_con.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Boolean");
        // Locked is a Boolean column, but the row gets 0 rather than the grid's lock checkbox, so
        // CalculateToDate never sees the page's lock state. Locks are applied only in the per-row
        // switch.
        dc.ColumnName = "Locked";
        dt_con.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Points";
        dt_con.Columns.Add(dc);
        // Walks every row of gv_main in display order, handling one student per pass. An exception
        // in one row ends the loop there. Dropdowns of earlier rows are already changed in the
        // page and later rows are left untouched.
        for (int i = 0; i < gv_main.Rows.Count; ++i) {
            string log_changes = "";
            // Clearing dt_con at the start of each pass keeps exactly one row in it, so the only
            // student CalculateToDate receives is the current one. Without the clear, earlier
            // students' rows would pile up and be sent again with every later row.
            dt_con.Clear();

            // Each grid row must contain the labels lbl_grades_id, lbl_sturefnum and lbl_student.
            // FindControl returns null for a missing control, and reading Text on the cast result
            // then throws NullReferenceException. The two id labels must hold numeric text for
            // Convert.ToInt32 and Convert.ToInt64.
            int grades_id = Convert.ToInt32(((Label)gv_main.Rows[i].FindControl("lbl_grades_id")).Text);
            long stu_refnum = Convert.ToInt64(((Label)gv_main.Rows[i].FindControl("lbl_sturefnum")).Text);
            string student = Convert.ToString(((Label)gv_main.Rows[i].FindControl("lbl_student")).Text);

            // Every term's dropdown and lock checkbox is fetched for every row, although one call
            // updates only the column that matches grade_to_calc. Each row must therefore contain
            // all of these controls, whatever term is being calculated.
            DropDownList ddl_qtr1_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_qtr1_grade");
            // A ticked lock checkbox protects its dropdown. The per-row switch then skips the
            // calculation for that column and selects the old value again.
            bool is_qtr1_g_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_qtr1_grade_locked")).Checked;

            DropDownList ddl_qtr2_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_qtr2_grade");
            bool is_qtr2_g_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_qtr2_grade_locked")).Checked;

            DropDownList ddl_qtr3_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_qtr3_grade");
            bool is_qtr3_g_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_qtr3_grade_locked")).Checked;

            DropDownList ddl_qtr4_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_qtr4_grade");
            bool is_qtr4_g_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_qtr4_grade_locked")).Checked;

            DropDownList ddl_sem1_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_sem1_grade");
            bool is_sem1_g_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_sem1_grade_locked")).Checked;

            DropDownList ddl_sem2_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_sem2_grade");
            bool is_sem2_g_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_sem2_grade_locked")).Checked;

            DropDownList ddl_tri1_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_tri1_grade");
            bool is_tri1_g_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_tri1_grade_locked")).Checked;

            DropDownList ddl_tri2_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_tri2_grade");
            bool is_tri2_g_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_tri2_grade_locked")).Checked;

            DropDownList ddl_tri3_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_tri3_grade");
            bool is_tri3_g_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_tri3_grade_locked")).Checked;

            DropDownList ddl_hex1_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex1_grade");
            bool is_hex1_g_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_hex1_grade_locked")).Checked;

            DropDownList ddl_hex2_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex2_grade");
            bool is_hex2_g_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_hex2_grade_locked")).Checked;

            DropDownList ddl_hex3_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex3_grade");
            bool is_hex3_g_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_hex3_grade_locked")).Checked;

            DropDownList ddl_hex4_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex4_grade");
            bool is_hex4_g_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_hex4_grade_locked")).Checked;

            DropDownList ddl_hex5_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex5_grade");
            bool is_hex5_g_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_hex5_grade_locked")).Checked;

            DropDownList ddl_hex6_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex6_grade");
            bool is_hex6_g_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_hex6_grade_locked")).Checked;

            DropDownList ddl_year_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_year_grade");
            bool is_year_g_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_year_grade_locked")).Checked;

            DropDownList ddl_summer_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_summer_grade");
            bool is_summer_g_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_summer_grade_locked")).Checked;

            // The exam controls use a different id pattern (ddl_exam_grade_… and
            // cb_exam_grade_…_locked) from the term controls (ddl_…_grade and cb_…_grade_locked).
            // Both patterns must match the ids in the row template.
            DropDownList ddl_exam_grade_year = (DropDownList)gv_main.Rows[i].FindControl("ddl_exam_grade_year");
            bool is_exam_year_g_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_exam_grade_year_locked")).Checked;

            DropDownList ddl_exam_grade_s1_t1 = (DropDownList)gv_main.Rows[i].FindControl("ddl_exam_grade_s1_t1");
            bool is_exam_s1_t1_g_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_exam_grade_s1_t1_locked")).Checked;

            DropDownList ddl_exam_grade_t2 = (DropDownList)gv_main.Rows[i].FindControl("ddl_exam_grade_t2");
            bool is_exam_t2_g_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_exam_grade_t2_locked")).Checked;

            DropDownList ddl_exam_grade_s2_t3 = (DropDownList)gv_main.Rows[i].FindControl("ddl_exam_grade_s2_t3");
            int old_exam_s2_t3_g_id = Convert.ToInt32(ddl_exam_grade_s2_t3.SelectedItem.Value);
            string disp_old_exam_s2_t3_g = Convert.ToString(ddl_exam_grade_s2_t3.SelectedItem.Text);
            bool is_exam_s2_t3_g_locked = ((CheckBox)gv_main.Rows[i].FindControl("cb_exam_grade_s2_t3_locked")).Checked;

            // Each old_* value is the grade to select again when its column is locked. It starts
            // as the text of the row's *_current textbox, but a ticked lock replaces it with the
            // dropdown's own SelectedValue. The restore branch runs only for locked columns, so a
            // locked dropdown is re-selected to the value it already had, and the textbox text
            // does not reach it.
            string old_exam_s1_t1_g = ((TextBox)gv_main.Rows[i].FindControl("txt_exam_grade_s1_t1_current")).Text;
            if (is_exam_s1_t1_g_locked) {
                old_exam_s1_t1_g = ddl_exam_grade_s1_t1.SelectedValue;
            }
            string old_exam_t2_g = ((TextBox)gv_main.Rows[i].FindControl("txt_exam_grade_t2_current")).Text;
            if (is_exam_t2_g_locked) {
                old_exam_t2_g = ddl_exam_grade_t2.SelectedValue;
            }
            string old_exam_s2_t3_g = ((TextBox)gv_main.Rows[i].FindControl("txt_exam_grade_s2_t3_current")).Text;
            if (is_exam_s2_t3_g_locked) {
                old_exam_s2_t3_g = ddl_exam_grade_s2_t3.SelectedValue;
            }
            string old_exam_year_g = ((TextBox)gv_main.Rows[i].FindControl("txt_exam_grade_year_current")).Text;
            if (is_exam_year_g_locked) {
                old_exam_year_g = ddl_exam_grade_year.SelectedValue;
            }
            // The year, semester, quarter, trimester, hex and summer grades follow the same rule
            // as the exam grades above: textbox text by default, the dropdown's own value when
            // locked.
            string old_year_g = ((TextBox)gv_main.Rows[i].FindControl("txt_year_grade_current")).Text;
            if (is_year_g_locked) {
                old_year_g = ddl_year_grade.SelectedValue;
            }
            string old_sem1_g = ((TextBox)gv_main.Rows[i].FindControl("txt_sem1_grade_current")).Text;
            if (is_sem1_g_locked) {
                old_sem1_g = ddl_sem1_grade.SelectedValue;
            }
            string old_sem2_g = ((TextBox)gv_main.Rows[i].FindControl("txt_sem2_grade_current")).Text;
            if (is_sem2_g_locked) {
                old_sem2_g = ddl_sem2_grade.SelectedValue;
            }
            string old_qtr1_g = ((TextBox)gv_main.Rows[i].FindControl("txt_qtr1_grade_current")).Text;
            if (is_qtr1_g_locked) {
                old_qtr1_g = ddl_qtr1_grade.SelectedValue;
            }
            string old_qtr2_g = ((TextBox)gv_main.Rows[i].FindControl("txt_qtr2_grade_current")).Text;
            if (is_qtr2_g_locked) {
                old_qtr2_g = ddl_qtr2_grade.SelectedValue;
            }
            string old_qtr3_g = ((TextBox)gv_main.Rows[i].FindControl("txt_qtr3_grade_current")).Text;
            if (is_qtr3_g_locked) {
                old_qtr3_g = ddl_qtr3_grade.SelectedValue;
            }
            string old_qtr4_g = ((TextBox)gv_main.Rows[i].FindControl("txt_qtr4_grade_current")).Text;
            if (is_qtr4_g_locked) {
                old_qtr4_g = ddl_qtr4_grade.SelectedValue;
            }
            string old_tri1_g = ((TextBox)gv_main.Rows[i].FindControl("txt_tri1_grade_current")).Text;
            if (is_tri1_g_locked) {
                old_tri1_g = ddl_tri1_grade.SelectedValue;
            }
            string old_tri2_g = ((TextBox)gv_main.Rows[i].FindControl("txt_tri2_grade_current")).Text;
            if (is_tri2_g_locked) {
                old_tri2_g = ddl_tri2_grade.SelectedValue;
            }
            string old_tri3_g = ((TextBox)gv_main.Rows[i].FindControl("txt_tri3_grade_current")).Text;
            if (is_tri3_g_locked) {
                old_tri3_g = ddl_tri3_grade.SelectedValue;
            }
            string old_hex1_g = ((TextBox)gv_main.Rows[i].FindControl("txt_hex1_grade_current")).Text;
            if (is_hex1_g_locked) {
                old_hex1_g = ddl_hex1_grade.SelectedValue;
            }
            string old_hex2_g = ((TextBox)gv_main.Rows[i].FindControl("txt_hex2_grade_current")).Text;
            if (is_hex2_g_locked) {
                old_hex2_g = ddl_hex2_grade.SelectedValue;
            }
            string old_hex3_g = ((TextBox)gv_main.Rows[i].FindControl("txt_hex3_grade_current")).Text;
            if (is_hex3_g_locked) {
                old_hex3_g = ddl_hex3_grade.SelectedValue;
            }
            string old_hex4_g = ((TextBox)gv_main.Rows[i].FindControl("txt_hex4_grade_current")).Text;
            if (is_hex4_g_locked) {
                old_hex4_g = ddl_hex4_grade.SelectedValue;
            }
            string old_hex5_g = ((TextBox)gv_main.Rows[i].FindControl("txt_hex5_grade_current")).Text;
            if (is_hex5_g_locked) {
                old_hex5_g = ddl_hex5_grade.SelectedValue;
            }
            string old_hex6_g = ((TextBox)gv_main.Rows[i].FindControl("txt_hex6_grade_current")).Text;
            if (is_hex6_g_locked) {
                old_hex6_g = ddl_hex6_grade.SelectedValue;
            }
            // The summer value is the last old value gathered. Every value is collected before the
            // switch, whatever term code is being calculated.
            string old_summer_g = ((TextBox)gv_main.Rows[i].FindControl("txt_summer_grade_current")).Text;
            if (is_summer_g_locked) {
                old_summer_g = ddl_summer_grade.SelectedValue;
            }

            // The student row carries the three ids from the labels, plus zero placeholders in the
            // grade, lock, points and percentage columns. CalculateToDate receives these zeros,
            // not the grid's current grade for the student.
            DataRow dr = dt_con.NewRow();
            dr["GradesID"] = grades_id;
            dr["StuRefNum"] = stu_refnum;
            dr["Student"] = student;
            dr["Grade"] = 0;
            dr["Locked"] = 0;
            dr["Points"] = 0;
            dr["PercentageDisplay"] = 0;
            dr["Percentage"] = 0;
            // After this Add the row is the only row of dt_con for this pass.
            dt_con.Rows.Add(dr);

            // Chooses the target dropdown and its lock from the term code. Term codes map one to
            // one: 1 year, 2 and 3 sem1 and sem2, 4–7 qtr1–qtr4, 8–10 tri1–tri3, 11–16 hex1–hex6,
            // 35 summer. The exam dropdowns are shared: 19, 21, 22, 25, 28, 29 and 30 target
            // s1_t1; 20, 23, 24, 27, 31, 32 and 33 target s2_t3; 26 targets t2; 18 and 34 target
            // the exam year dropdown.
            switch (grade_to_calc) {
                // Code 1 writes ddl_year_grade, guarded by cb_year_grade_locked. This case shows
                // the flow shared by all cases below; only the dropdown, its lock and its old
                // value differ between cases.
                case 1:
                    if (!is_year_g_locked) {
                        // CalculateToDate receives the one-row student table, the loaded scores
                        // and cutoffs, and the settings read earlier; its out table goes into
                        // dt_cat_rules. The same arguments are passed in every case below.
                        DataTable dt_grade_results_qtr1 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        // Only the first row of the returned table is read, so CalculateToDate
                        // must return at least one row. Percentage and Grade go through Convert,
                        // so a DBNull in either column throws.
                        double new_avg_qtr1 = Convert.ToDouble(dt_grade_results_qtr1.Rows[0]["Percentage"]);
                        int new_g_qtr1 = Convert.ToInt32(dt_grade_results_qtr1.Rows[0]["Grade"]);
                        // A returned grade of zero or below means no grade, and the dropdown is
                        // set to "0" whatever the percentage. Above zero, the calculation type
                        // decides how the selected value is found.
                        if (new_g_qtr1 > 0) {
                            // For calculation types 1 and 2, the returned grade only signals that
                            // a grade exists, and the selected value is looked up again from the
                            // percentage in dt_assign. Example: Percentage 87.5, Grade 4, CalcType
                            // 1, not scale-based. FindTheGrade(87.5, dt_assign, round) supplies
                            // the value, say 7, and "7" is selected. With CalcType 3, the same
                            // result selects "4" directly.
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                // IsGradeScaleBased picks the lookup: FindTheGradeUsingScale when
                                // the settings row marks the section as scale-based, FindTheGrade
                                // otherwise. Both lookups get the same percentage, cutoff table
                                // and rounding flag. GradeScaleMax goes only to CalculateToDate,
                                // not to either lookup.
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr1, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr1, dt_assign, round);
                                }
                                // Setting SelectedValue selects the list item with that value.
                                // ASP.NET throws ArgumentOutOfRangeException when a filled list
                                // has no such item, so every id the lookups can return must exist
                                // in the dropdown.
                                ddl_year_grade.SelectedValue = new_grade_id.ToString();
                            } else {
                                // For any calculation type other than 1 or 2, CalculateToDate's
                                // own grade value becomes the selected value.
                                ddl_year_grade.SelectedValue = new_g_qtr1.ToString();
                            }
                        } else {
                            // "0" is selected for a row with no grade above zero, so this item
                            // must also exist in the dropdown.
                            ddl_year_grade.SelectedValue = "0";
                        }
                    } else {
                        // For a locked year grade, old_year_g already holds the dropdown's own
                        // value, so the selection stays as it was and no calculation runs for this
                        // student.
                        ddl_year_grade.SelectedValue = old_year_g.ToString();
                    }
                    break;
                // Code 2 writes ddl_sem1_grade, guarded by cb_sem1_grade_locked. When unlocked, it
                // runs the same calculate-then-lookup flow as code 1.
                case 2:
                    if (!is_sem1_g_locked) {
                        DataTable dt_grade_results_qtr2 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr2 = Convert.ToDouble(dt_grade_results_qtr2.Rows[0]["Percentage"]);
                        int new_g_qtr2 = Convert.ToInt32(dt_grade_results_qtr2.Rows[0]["Grade"]);
                        if (new_g_qtr2 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr2, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr2, dt_assign, round);
                                }
                                ddl_sem1_grade.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_sem1_grade.SelectedValue = new_g_qtr2.ToString();
                            }
                        } else {
                            // With no grade above zero, semester 1 is reset to "0", which replaces
                            // any grade selected before.
                            ddl_sem1_grade.SelectedValue = "0";
                        }
                    } else {
                        ddl_sem1_grade.SelectedValue = old_sem1_g.ToString();
                    }
                    break;
                // Code 3 writes ddl_sem2_grade, guarded by cb_sem2_grade_locked. When locked,
                // old_sem2_g holds the dropdown's current value and is selected again.
                case 3:
                    if (!is_sem2_g_locked) {
                        DataTable dt_grade_results_qtr3 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr3 = Convert.ToDouble(dt_grade_results_qtr3.Rows[0]["Percentage"]);
                        int new_g_qtr3 = Convert.ToInt32(dt_grade_results_qtr3.Rows[0]["Grade"]);
                        if (new_g_qtr3 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr3, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr3, dt_assign, round);
                                }
                                ddl_sem2_grade.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_sem2_grade.SelectedValue = new_g_qtr3.ToString();
                            }
                        } else {
                            ddl_sem2_grade.SelectedValue = "0";
                        }
                    } else {
                        ddl_sem2_grade.SelectedValue = old_sem2_g.ToString();
                    }
                    break;
                // Code 4 writes ddl_qtr1_grade, guarded by cb_qtr1_grade_locked. Its local
                // variables carry the suffix qtr4 after the case number, but the dropdown written
                // is the first quarter one.
                case 4:
                    if (!is_qtr1_g_locked) {
                        DataTable dt_grade_results_qtr4 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr4 = Convert.ToDouble(dt_grade_results_qtr4.Rows[0]["Percentage"]);
                        int new_g_qtr4 = Convert.ToInt32(dt_grade_results_qtr4.Rows[0]["Grade"]);
                        // Example: with CalcType 2 and a scale-based section, a result of
                        // Percentage 92.0 and Grade 3 sends 92.0 to FindTheGradeUsingScale, and
                        // that method's return value is selected in ddl_qtr1_grade.
                        if (new_g_qtr4 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr4, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr4, dt_assign, round);
                                }
                                ddl_qtr1_grade.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_qtr1_grade.SelectedValue = new_g_qtr4.ToString();
                            }
                        } else {
                            ddl_qtr1_grade.SelectedValue = "0";
                        }
                    } else {
                        ddl_qtr1_grade.SelectedValue = old_qtr1_g.ToString();
                    }
                    break;
                // Code 5 writes ddl_qtr2_grade, guarded by cb_qtr2_grade_locked. Its unlocked path
                // uses the same settings as every other code in this call.
                case 5:
                    if (!is_qtr2_g_locked) {
                        DataTable dt_grade_results_qtr5 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr5 = Convert.ToDouble(dt_grade_results_qtr5.Rows[0]["Percentage"]);
                        int new_g_qtr5 = Convert.ToInt32(dt_grade_results_qtr5.Rows[0]["Grade"]);
                        if (new_g_qtr5 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr5, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr5, dt_assign, round);
                                }
                                ddl_qtr2_grade.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_qtr2_grade.SelectedValue = new_g_qtr5.ToString();
                            }
                        } else {
                            ddl_qtr2_grade.SelectedValue = "0";
                        }
                    } else {
                        ddl_qtr2_grade.SelectedValue = old_qtr2_g.ToString();
                    }
                    break;
                // Code 6 writes ddl_qtr3_grade, guarded by cb_qtr3_grade_locked. Its locked path
                // selects old_qtr3_g again.
                case 6:
                    if (!is_qtr3_g_locked) {
                        DataTable dt_grade_results_qtr6 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr6 = Convert.ToDouble(dt_grade_results_qtr6.Rows[0]["Percentage"]);
                        int new_g_qtr6 = Convert.ToInt32(dt_grade_results_qtr6.Rows[0]["Grade"]);
                        if (new_g_qtr6 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr6, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr6, dt_assign, round);
                                }
                                ddl_qtr3_grade.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_qtr3_grade.SelectedValue = new_g_qtr6.ToString();
                            }
                        } else {
                            ddl_qtr3_grade.SelectedValue = "0";
                        }
                    } else {
                        ddl_qtr3_grade.SelectedValue = old_qtr3_g.ToString();
                    }
                    break;
                // Code 7 writes ddl_qtr4_grade, guarded by cb_qtr4_grade_locked, the last of the
                // quarter codes.
                case 7:
                    if (!is_qtr4_g_locked) {
                        DataTable dt_grade_results_qtr7 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr7 = Convert.ToDouble(dt_grade_results_qtr7.Rows[0]["Percentage"]);
                        int new_g_qtr7 = Convert.ToInt32(dt_grade_results_qtr7.Rows[0]["Grade"]);
                        if (new_g_qtr7 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr7, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr7, dt_assign, round);
                                }
                                ddl_qtr4_grade.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_qtr4_grade.SelectedValue = new_g_qtr7.ToString();
                            }
                        } else {
                            ddl_qtr4_grade.SelectedValue = "0";
                        }
                    } else {
                        ddl_qtr4_grade.SelectedValue = old_qtr4_g.ToString();
                    }
                    break;
                // Code 8 writes ddl_tri1_grade, guarded by cb_tri1_grade_locked, the first of the
                // three trimester codes.
                case 8:
                    if (!is_tri1_g_locked) {
                        DataTable dt_grade_results_qtr8 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr8 = Convert.ToDouble(dt_grade_results_qtr8.Rows[0]["Percentage"]);
                        int new_g_qtr8 = Convert.ToInt32(dt_grade_results_qtr8.Rows[0]["Grade"]);
                        // With a returned grade of 0, ddl_tri1_grade is set to "0" even if
                        // CalculateToDate also returned a non-zero percentage. The percentage is
                        // looked up only when the grade is above zero.
                        if (new_g_qtr8 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr8, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr8, dt_assign, round);
                                }
                                ddl_tri1_grade.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_tri1_grade.SelectedValue = new_g_qtr8.ToString();
                            }
                        } else {
                            ddl_tri1_grade.SelectedValue = "0";
                        }
                    } else {
                        ddl_tri1_grade.SelectedValue = old_tri1_g.ToString();
                    }
                    break;
                // Code 9 writes ddl_tri2_grade, guarded by cb_tri2_grade_locked.
                case 9:
                    if (!is_tri2_g_locked) {
                        DataTable dt_grade_results_qtr9 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr9 = Convert.ToDouble(dt_grade_results_qtr9.Rows[0]["Percentage"]);
                        int new_g_qtr9 = Convert.ToInt32(dt_grade_results_qtr9.Rows[0]["Grade"]);
                        if (new_g_qtr9 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr9, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr9, dt_assign, round);
                                }
                                ddl_tri2_grade.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_tri2_grade.SelectedValue = new_g_qtr9.ToString();
                            }
                        } else {
                            ddl_tri2_grade.SelectedValue = "0";
                        }
                    } else {
                        ddl_tri2_grade.SelectedValue = old_tri2_g.ToString();
                    }
                    break;
                // Code 10 writes ddl_tri3_grade, guarded by cb_tri3_grade_locked.
                case 10:
                    if (!is_tri3_g_locked) {
                        DataTable dt_grade_results_qtr10 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr10 = Convert.ToDouble(dt_grade_results_qtr10.Rows[0]["Percentage"]);
                        int new_g_qtr10 = Convert.ToInt32(dt_grade_results_qtr10.Rows[0]["Grade"]);
                        if (new_g_qtr10 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr10, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr10, dt_assign, round);
                                }
                                ddl_tri3_grade.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_tri3_grade.SelectedValue = new_g_qtr10.ToString();
                            }
                        } else {
                            ddl_tri3_grade.SelectedValue = "0";
                        }
                    } else {
                        ddl_tri3_grade.SelectedValue = old_tri3_g.ToString();
                    }
                    break;
                // Code 11 writes ddl_hex1_grade, guarded by cb_hex1_grade_locked. Codes 11 to 16
                // cover the six hex columns in order.
                case 11:
                    if (!is_hex1_g_locked) {
                        DataTable dt_grade_results_qtr11 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr11 = Convert.ToDouble(dt_grade_results_qtr11.Rows[0]["Percentage"]);
                        int new_g_qtr11 = Convert.ToInt32(dt_grade_results_qtr11.Rows[0]["Grade"]);
                        if (new_g_qtr11 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr11, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr11, dt_assign, round);
                                }
                                ddl_hex1_grade.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_hex1_grade.SelectedValue = new_g_qtr11.ToString();
                            }
                        } else {
                            ddl_hex1_grade.SelectedValue = "0";
                        }
                    } else {
                        ddl_hex1_grade.SelectedValue = old_hex1_g.ToString();
                    }
                    break;
                // Code 12 writes ddl_hex2_grade, guarded by cb_hex2_grade_locked.
                case 12:
                    if (!is_hex2_g_locked) {
                        DataTable dt_grade_results_qtr12 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr12 = Convert.ToDouble(dt_grade_results_qtr12.Rows[0]["Percentage"]);
                        int new_g_qtr12 = Convert.ToInt32(dt_grade_results_qtr12.Rows[0]["Grade"]);
                        if (new_g_qtr12 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr12, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr12, dt_assign, round);
                                }
                                ddl_hex2_grade.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_hex2_grade.SelectedValue = new_g_qtr12.ToString();
                            }
                        } else {
                            ddl_hex2_grade.SelectedValue = "0";
                        }
                    } else {
                        ddl_hex2_grade.SelectedValue = old_hex2_g.ToString();
                    }
                    break;
                // Code 13 writes ddl_hex3_grade, guarded by cb_hex3_grade_locked.
                case 13:
                    if (!is_hex3_g_locked) {
                        DataTable dt_grade_results_qtr13 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr13 = Convert.ToDouble(dt_grade_results_qtr13.Rows[0]["Percentage"]);
                        int new_g_qtr13 = Convert.ToInt32(dt_grade_results_qtr13.Rows[0]["Grade"]);
                        if (new_g_qtr13 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr13, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr13, dt_assign, round);
                                }
                                ddl_hex3_grade.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_hex3_grade.SelectedValue = new_g_qtr13.ToString();
                            }
                        } else {
                            ddl_hex3_grade.SelectedValue = "0";
                        }
                    } else {
                        ddl_hex3_grade.SelectedValue = old_hex3_g.ToString();
                    }
                    break;
                // Code 14 writes ddl_hex4_grade, guarded by cb_hex4_grade_locked.
                case 14:
                    if (!is_hex4_g_locked) {
                        DataTable dt_grade_results_qtr14 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr14 = Convert.ToDouble(dt_grade_results_qtr14.Rows[0]["Percentage"]);
                        int new_g_qtr14 = Convert.ToInt32(dt_grade_results_qtr14.Rows[0]["Grade"]);
                        if (new_g_qtr14 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr14, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr14, dt_assign, round);
                                }
                                ddl_hex4_grade.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_hex4_grade.SelectedValue = new_g_qtr14.ToString();
                            }
                        } else {
                            ddl_hex4_grade.SelectedValue = "0";
                        }
                    } else {
                        ddl_hex4_grade.SelectedValue = old_hex4_g.ToString();
                    }
                    break;
                // Code 15 writes ddl_hex5_grade, guarded by cb_hex5_grade_locked.
                case 15:
                    if (!is_hex5_g_locked) {
                        DataTable dt_grade_results_qtr15 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr15 = Convert.ToDouble(dt_grade_results_qtr15.Rows[0]["Percentage"]);
                        int new_g_qtr15 = Convert.ToInt32(dt_grade_results_qtr15.Rows[0]["Grade"]);
                        if (new_g_qtr15 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr15, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr15, dt_assign, round);
                                }
                                ddl_hex5_grade.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_hex5_grade.SelectedValue = new_g_qtr15.ToString();
                            }
                        } else {
                            ddl_hex5_grade.SelectedValue = "0";
                        }
                    } else {
                        ddl_hex5_grade.SelectedValue = old_hex5_g.ToString();
                    }
                    break;
                // Code 16 writes ddl_hex6_grade, guarded by cb_hex6_grade_locked, the last of the
                // hex codes.
                case 16:
                    if (!is_hex6_g_locked) {
                        DataTable dt_grade_results_qtr16 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr16 = Convert.ToDouble(dt_grade_results_qtr16.Rows[0]["Percentage"]);
                        int new_g_qtr16 = Convert.ToInt32(dt_grade_results_qtr16.Rows[0]["Grade"]);
                        if (new_g_qtr16 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr16, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr16, dt_assign, round);
                                }
                                // As in every case, the looked-up id is converted to text with
                                // ToString before selection, because SelectedValue is matched
                                // against the item's string value.
                                ddl_hex6_grade.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_hex6_grade.SelectedValue = new_g_qtr16.ToString();
                            }
                        } else {
                            ddl_hex6_grade.SelectedValue = "0";
                        }
                    } else {
                        ddl_hex6_grade.SelectedValue = old_hex6_g.ToString();
                    }
                    break;
                // Code 19 writes ddl_exam_grade_s1_t1, guarded by cb_exam_grade_s1_t1_locked. The
                // same lock also guards codes 21, 22, 25, 28, 29 and 30, so ticking it freezes
                // that exam dropdown for all seven codes.
                case 19:
                    if (!is_exam_s1_t1_g_locked) {
                        // The exam codes use the same CalculateToDate call as the term codes. What
                        // separates one exam code's result from another's is only the scores and
                        // cutoffs loaded for that code in the first switch.
                        DataTable dt_grade_results_qtr19 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr19 = Convert.ToDouble(dt_grade_results_qtr19.Rows[0]["Percentage"]);
                        int new_g_qtr19 = Convert.ToInt32(dt_grade_results_qtr19.Rows[0]["Grade"]);
                        if (new_g_qtr19 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr19, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr19, dt_assign, round);
                                }
                                ddl_exam_grade_s1_t1.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_exam_grade_s1_t1.SelectedValue = new_g_qtr19.ToString();
                            }
                        } else {
                            ddl_exam_grade_s1_t1.SelectedValue = "0";
                        }
                    } else {
                        ddl_exam_grade_s1_t1.SelectedValue = old_exam_s1_t1_g.ToString();
                    }
                    break;
                // Code 20 writes ddl_exam_grade_s2_t3, guarded by cb_exam_grade_s2_t3_locked. That
                // lock also guards codes 23, 24, 27, 31, 32 and 33.
                case 20:
                    if (!is_exam_s2_t3_g_locked) {
                        DataTable dt_grade_results_qtr20 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr20 = Convert.ToDouble(dt_grade_results_qtr20.Rows[0]["Percentage"]);
                        int new_g_qtr20 = Convert.ToInt32(dt_grade_results_qtr20.Rows[0]["Grade"]);
                        if (new_g_qtr20 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr20, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr20, dt_assign, round);
                                }
                                ddl_exam_grade_s2_t3.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_exam_grade_s2_t3.SelectedValue = new_g_qtr20.ToString();
                            }
                        } else {
                            ddl_exam_grade_s2_t3.SelectedValue = "0";
                        }
                    } else {
                        // When locked, old_exam_s2_t3_g is the exam dropdown's own SelectedValue,
                        // so the selection stays unchanged for this student.
                        ddl_exam_grade_s2_t3.SelectedValue = old_exam_s2_t3_g.ToString();
                    }
                    break;
                // Code 21 writes the same s1_t1 exam dropdown as code 19 under the same lock.
                // Running code 21 replaces whatever an earlier code-19 calculation selected there.
                case 21:
                    if (!is_exam_s1_t1_g_locked) {
                        DataTable dt_grade_results_qtr21 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr21 = Convert.ToDouble(dt_grade_results_qtr21.Rows[0]["Percentage"]);
                        int new_g_qtr21 = Convert.ToInt32(dt_grade_results_qtr21.Rows[0]["Grade"]);
                        if (new_g_qtr21 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr21, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr21, dt_assign, round);
                                }
                                ddl_exam_grade_s1_t1.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_exam_grade_s1_t1.SelectedValue = new_g_qtr21.ToString();
                            }
                        } else {
                            ddl_exam_grade_s1_t1.SelectedValue = "0";
                        }
                    } else {
                        ddl_exam_grade_s1_t1.SelectedValue = old_exam_s1_t1_g.ToString();
                    }
                    break;
                // Code 22 also targets ddl_exam_grade_s1_t1, again under
                // cb_exam_grade_s1_t1_locked.
                case 22:
                    if (!is_exam_s1_t1_g_locked) {
                        DataTable dt_grade_results_qtr22 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr22 = Convert.ToDouble(dt_grade_results_qtr22.Rows[0]["Percentage"]);
                        int new_g_qtr22 = Convert.ToInt32(dt_grade_results_qtr22.Rows[0]["Grade"]);
                        if (new_g_qtr22 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr22, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr22, dt_assign, round);
                                }
                                ddl_exam_grade_s1_t1.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_exam_grade_s1_t1.SelectedValue = new_g_qtr22.ToString();
                            }
                        } else {
                            ddl_exam_grade_s1_t1.SelectedValue = "0";
                        }
                    } else {
                        ddl_exam_grade_s1_t1.SelectedValue = old_exam_s1_t1_g.ToString();
                    }
                    break;
                // Code 23 targets ddl_exam_grade_s2_t3 under cb_exam_grade_s2_t3_locked, sharing
                // that dropdown with code 20.
                case 23:
                    if (!is_exam_s2_t3_g_locked) {
                        DataTable dt_grade_results_qtr23 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr23 = Convert.ToDouble(dt_grade_results_qtr23.Rows[0]["Percentage"]);
                        int new_g_qtr23 = Convert.ToInt32(dt_grade_results_qtr23.Rows[0]["Grade"]);
                        if (new_g_qtr23 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr23, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr23, dt_assign, round);
                                }
                                ddl_exam_grade_s2_t3.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_exam_grade_s2_t3.SelectedValue = new_g_qtr23.ToString();
                            }
                        } else {
                            ddl_exam_grade_s2_t3.SelectedValue = "0";
                        }
                    } else {
                        ddl_exam_grade_s2_t3.SelectedValue = old_exam_s2_t3_g.ToString();
                    }
                    break;
                // Code 24 also targets ddl_exam_grade_s2_t3 under the same lock.
                case 24:
                    if (!is_exam_s2_t3_g_locked) {
                        DataTable dt_grade_results_qtr24 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr24 = Convert.ToDouble(dt_grade_results_qtr24.Rows[0]["Percentage"]);
                        int new_g_qtr24 = Convert.ToInt32(dt_grade_results_qtr24.Rows[0]["Grade"]);
                        if (new_g_qtr24 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr24, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr24, dt_assign, round);
                                }
                                ddl_exam_grade_s2_t3.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_exam_grade_s2_t3.SelectedValue = new_g_qtr24.ToString();
                            }
                        } else {
                            ddl_exam_grade_s2_t3.SelectedValue = "0";
                        }
                    } else {
                        ddl_exam_grade_s2_t3.SelectedValue = old_exam_s2_t3_g.ToString();
                    }
                    break;
                // Code 25 targets ddl_exam_grade_s1_t1 under cb_exam_grade_s1_t1_locked.
                case 25:
                    if (!is_exam_s1_t1_g_locked) {
                        DataTable dt_grade_results_qtr25 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr25 = Convert.ToDouble(dt_grade_results_qtr25.Rows[0]["Percentage"]);
                        int new_g_qtr25 = Convert.ToInt32(dt_grade_results_qtr25.Rows[0]["Grade"]);
                        if (new_g_qtr25 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr25, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr25, dt_assign, round);
                                }
                                ddl_exam_grade_s1_t1.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_exam_grade_s1_t1.SelectedValue = new_g_qtr25.ToString();
                            }
                        } else {
                            ddl_exam_grade_s1_t1.SelectedValue = "0";
                        }
                    } else {
                        ddl_exam_grade_s1_t1.SelectedValue = old_exam_s1_t1_g.ToString();
                    }
                    break;
                // Code 26 is the only code that writes ddl_exam_grade_t2. It is guarded by
                // cb_exam_grade_t2_locked and restores old_exam_t2_g when locked.
                case 26:
                    if (!is_exam_t2_g_locked) {
                        DataTable dt_grade_results_qtr26 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr26 = Convert.ToDouble(dt_grade_results_qtr26.Rows[0]["Percentage"]);
                        int new_g_qtr26 = Convert.ToInt32(dt_grade_results_qtr26.Rows[0]["Grade"]);
                        if (new_g_qtr26 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr26, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr26, dt_assign, round);
                                }
                                ddl_exam_grade_t2.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_exam_grade_t2.SelectedValue = new_g_qtr26.ToString();
                            }
                        } else {
                            ddl_exam_grade_t2.SelectedValue = "0";
                        }
                    } else {
                        // old_exam_t2_g comes from the dropdown when the lock is ticked, the only
                        // case in which this branch runs, so the t2 selection is left as it was.
                        ddl_exam_grade_t2.SelectedValue = old_exam_t2_g.ToString();
                    }
                    break;
                // Code 27 targets ddl_exam_grade_s2_t3 under cb_exam_grade_s2_t3_locked.
                case 27:
                    if (!is_exam_s2_t3_g_locked) {
                        DataTable dt_grade_results_qtr27 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr27 = Convert.ToDouble(dt_grade_results_qtr27.Rows[0]["Percentage"]);
                        int new_g_qtr27 = Convert.ToInt32(dt_grade_results_qtr27.Rows[0]["Grade"]);
                        if (new_g_qtr27 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr27, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr27, dt_assign, round);
                                }
                                ddl_exam_grade_s2_t3.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_exam_grade_s2_t3.SelectedValue = new_g_qtr27.ToString();
                            }
                        } else {
                            ddl_exam_grade_s2_t3.SelectedValue = "0";
                        }
                    } else {
                        ddl_exam_grade_s2_t3.SelectedValue = old_exam_s2_t3_g.ToString();
                    }
                    break;
                // Code 28 targets ddl_exam_grade_s1_t1 under cb_exam_grade_s1_t1_locked.
                case 28:
                    if (!is_exam_s1_t1_g_locked) {
                        DataTable dt_grade_results_qtr28 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr28 = Convert.ToDouble(dt_grade_results_qtr28.Rows[0]["Percentage"]);
                        int new_g_qtr28 = Convert.ToInt32(dt_grade_results_qtr28.Rows[0]["Grade"]);
                        if (new_g_qtr28 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr28, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr28, dt_assign, round);
                                }
                                ddl_exam_grade_s1_t1.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_exam_grade_s1_t1.SelectedValue = new_g_qtr28.ToString();
                            }
                        } else {
                            ddl_exam_grade_s1_t1.SelectedValue = "0";
                        }
                    } else {
                        ddl_exam_grade_s1_t1.SelectedValue = old_exam_s1_t1_g.ToString();
                    }
                    break;
                // Code 29 targets ddl_exam_grade_s1_t1 under the same lock as code 28.
                case 29:
                    if (!is_exam_s1_t1_g_locked) {
                        DataTable dt_grade_results_qtr29 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr29 = Convert.ToDouble(dt_grade_results_qtr29.Rows[0]["Percentage"]);
                        int new_g_qtr29 = Convert.ToInt32(dt_grade_results_qtr29.Rows[0]["Grade"]);
                        if (new_g_qtr29 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr29, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr29, dt_assign, round);
                                }
                                ddl_exam_grade_s1_t1.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_exam_grade_s1_t1.SelectedValue = new_g_qtr29.ToString();
                            }
                        } else {
                            ddl_exam_grade_s1_t1.SelectedValue = "0";
                        }
                    } else {
                        ddl_exam_grade_s1_t1.SelectedValue = old_exam_s1_t1_g.ToString();
                    }
                    break;
                // Code 30 is the last code that targets ddl_exam_grade_s1_t1.
                case 30:
                    if (!is_exam_s1_t1_g_locked) {
                        DataTable dt_grade_results_qtr30 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr30 = Convert.ToDouble(dt_grade_results_qtr30.Rows[0]["Percentage"]);
                        int new_g_qtr30 = Convert.ToInt32(dt_grade_results_qtr30.Rows[0]["Grade"]);
                        if (new_g_qtr30 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr30, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr30, dt_assign, round);
                                }
                                ddl_exam_grade_s1_t1.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_exam_grade_s1_t1.SelectedValue = new_g_qtr30.ToString();
                            }
                        } else {
                            ddl_exam_grade_s1_t1.SelectedValue = "0";
                        }
                    } else {
                        ddl_exam_grade_s1_t1.SelectedValue = old_exam_s1_t1_g.ToString();
                    }
                    break;
                // Code 31 targets ddl_exam_grade_s2_t3 under cb_exam_grade_s2_t3_locked.
                case 31:
                    if (!is_exam_s2_t3_g_locked) {
                        DataTable dt_grade_results_qtr31 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr31 = Convert.ToDouble(dt_grade_results_qtr31.Rows[0]["Percentage"]);
                        int new_g_qtr31 = Convert.ToInt32(dt_grade_results_qtr31.Rows[0]["Grade"]);
                        if (new_g_qtr31 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr31, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr31, dt_assign, round);
                                }
                                ddl_exam_grade_s2_t3.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_exam_grade_s2_t3.SelectedValue = new_g_qtr31.ToString();
                            }
                        } else {
                            ddl_exam_grade_s2_t3.SelectedValue = "0";
                        }
                    } else {
                        ddl_exam_grade_s2_t3.SelectedValue = old_exam_s2_t3_g.ToString();
                    }
                    break;
                // Code 32 targets ddl_exam_grade_s2_t3 under the same lock.
                case 32:
                    if (!is_exam_s2_t3_g_locked) {
                        DataTable dt_grade_results_qtr32 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr32 = Convert.ToDouble(dt_grade_results_qtr32.Rows[0]["Percentage"]);
                        int new_g_qtr32 = Convert.ToInt32(dt_grade_results_qtr32.Rows[0]["Grade"]);
                        if (new_g_qtr32 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr32, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr32, dt_assign, round);
                                }
                                ddl_exam_grade_s2_t3.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_exam_grade_s2_t3.SelectedValue = new_g_qtr32.ToString();
                            }
                        } else {
                            ddl_exam_grade_s2_t3.SelectedValue = "0";
                        }
                    } else {
                        ddl_exam_grade_s2_t3.SelectedValue = old_exam_s2_t3_g.ToString();
                    }
                    break;
                // Code 33 is the last code that targets ddl_exam_grade_s2_t3.
                case 33:
                    if (!is_exam_s2_t3_g_locked) {
                        DataTable dt_grade_results_qtr33 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr33 = Convert.ToDouble(dt_grade_results_qtr33.Rows[0]["Percentage"]);
                        int new_g_qtr33 = Convert.ToInt32(dt_grade_results_qtr33.Rows[0]["Grade"]);
                        if (new_g_qtr33 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr33, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr33, dt_assign, round);
                                }
                                ddl_exam_grade_s2_t3.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_exam_grade_s2_t3.SelectedValue = new_g_qtr33.ToString();
                            }
                        } else {
                            ddl_exam_grade_s2_t3.SelectedValue = "0";
                        }
                    } else {
                        ddl_exam_grade_s2_t3.SelectedValue = old_exam_s2_t3_g.ToString();
                    }
                    break;
                // Code 18 writes ddl_exam_grade_year, guarded by cb_exam_grade_year_locked. Code
                // 34 shares that dropdown and lock.
                case 18:
                    if (!is_exam_year_g_locked) {
                        // The per-row calculation for code 18 is identical to every other case.
                        // Its position after code 33 does not change when it runs.
                        DataTable dt_grade_results_qtr18 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr18 = Convert.ToDouble(dt_grade_results_qtr18.Rows[0]["Percentage"]);
                        int new_g_qtr18 = Convert.ToInt32(dt_grade_results_qtr18.Rows[0]["Grade"]);
                        if (new_g_qtr18 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr18, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr18, dt_assign, round);
                                }
                                // For calculation types 1 and 2, the exam year dropdown gets the
                                // cutoff-table id found for the percentage, not the grade value
                                // CalculateToDate returned.
                                ddl_exam_grade_year.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_exam_grade_year.SelectedValue = new_g_qtr18.ToString();
                            }
                        } else {
                            ddl_exam_grade_year.SelectedValue = "0";
                        }
                    } else {
                        ddl_exam_grade_year.SelectedValue = old_exam_year_g.ToString();
                    }
                    break;
                // Code 34 writes ddl_exam_grade_year under cb_exam_grade_year_locked, like code
                // 18. When locked, old_exam_year_g, the dropdown's own value, is selected again.
                case 34:
                    if (!is_exam_year_g_locked) {
                        DataTable dt_grade_results_qtr34 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr34 = Convert.ToDouble(dt_grade_results_qtr34.Rows[0]["Percentage"]);
                        int new_g_qtr34 = Convert.ToInt32(dt_grade_results_qtr34.Rows[0]["Grade"]);
                        if (new_g_qtr34 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr34, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr34, dt_assign, round);
                                }
                                ddl_exam_grade_year.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_exam_grade_year.SelectedValue = new_g_qtr34.ToString();
                            }
                        } else {
                            ddl_exam_grade_year.SelectedValue = "0";
                        }
                    } else {
                        ddl_exam_grade_year.SelectedValue = old_exam_year_g.ToString();
                    }
                    break;
                // Code 35 writes ddl_summer_grade, guarded by cb_summer_grade_locked. It is the
                // last code with a per-row case; code 36 has none, so rows are left as they are
                // for it.
                case 35:
                    if (!is_summer_g_locked) {
                        // The summer calculation uses the cutoffs and settings loaded for code 35,
                        // the same per-section settings query keyed on this code.
                        DataTable dt_grade_results_qtr35 = AldaTor.Gradebook.CalculateToDate(dt_con, course_number, assignment_results, dt_assign, CalcType, IsGradeScaleBased, GradeScaleMax, branch_name, round, out dt_cat_rules);

                        double new_avg_qtr35 = Convert.ToDouble(dt_grade_results_qtr35.Rows[0]["Percentage"]);
                        int new_g_qtr35 = Convert.ToInt32(dt_grade_results_qtr35.Rows[0]["Grade"]);
                        if (new_g_qtr35 > 0) {
                            if (CalcType == 1 || CalcType == 2) {
                                int new_grade_id = 0;
                                if (IsGradeScaleBased) {
                                    new_grade_id = AldaTor.Gradebook.FindTheGradeUsingScale(new_avg_qtr35, dt_assign, round);
                                } else {
                                    new_grade_id = AldaTor.Gradebook.FindTheGrade(new_avg_qtr35, dt_assign, round);
                                }
                                // The summer dropdown must contain every id the lookup can return,
                                // or the SelectedValue assignment throws.
                                ddl_summer_grade.SelectedValue = new_grade_id.ToString();
                            } else {
                                ddl_summer_grade.SelectedValue = new_g_qtr35.ToString();
                            }
                        } else {
                            // A student with no grade above zero gets "0" in the summer column.
                            ddl_summer_grade.SelectedValue = "0";
                        }
                    } else {
                        // When the summer lock is ticked, old_summer_g is the dropdown's own
                        // value, so the summer selection is left unchanged.
                        ddl_summer_grade.SelectedValue = old_summer_g.ToString();
                    }
                    break;
            }

            if (log_changes != "") {
                TelmeLio.DataAccess.RunNonQueryTransaction(log_changes);
            }
        }
    }
}
