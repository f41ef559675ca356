/*
 * Fills a course's per-student grade grid and saves the grade weights for a course section.
 * LoadGradeRows goes through every row of gv_main. It binds each grading-period dropdown to one
 * shared list of grade values and the comment dropdown to the system comments. It then copies the
 * stored grade and lock state from hidden text boxes in the same row into those dropdowns and
 * checkboxes. Changing the course and saving weights both run LoadStudentGrades, then
 * LoadGradeRows, then CalculateGradesByCourseSection, so the dropdowns are always rebound after
 * the student grades are loaded. btn_ok_weights_Click takes one integer weight per grading period
 * from the weight boxes shown for the section's term type and writes them all in one UPDATE keyed
 * by teacher, course and section.
 */
using System.Data;
using System.Web.UI.WebControls;


public partial class course_grades : System.Web.UI.Page {

    /// <summary>
    /// Works on whatever rows gv_main holds when it is called, so both handlers call it after
    /// LoadStudentGrades. With zero rows the loop does nothing and the sidebar link is left as it
    /// was.
    /// </summary>
    protected void LoadGradeRows()
    {
        // Both lookup tables are fetched once per call and shared by every dropdown in every row,
        // not queried again per row. Every grade dropdown shows the same GradeName and GradeNumber
        // list.
        DataTable gradeValues = AldaTor.Gradebook.LoadGradeValues();
        DataTable systemComments = AldaTor.Gradebook.LoadSystemComments();

        // Each pass handles one student row. It looks up the row's controls by their template IDs.
        // A missing ID makes FindControl return null, and the next property access on that control
        // throws.
        for (int i = 0; i < gv_main.Rows.Count; i++)
        {
            // Load exam grade 1
            DropDownList ddl_exam_grade_s1_t1 = (DropDownList)gv_main.Rows[i].FindControl("ddl_exam_grade_s1_t1");
            // Binding has to happen before SelectedValue is set below. If the list is still empty,
            // setting a value only caches it; once the list has items, a value not in the list is
            // rejected.
            ddl_exam_grade_s1_t1.DataSource = gradeValues;
            ddl_exam_grade_s1_t1.DataTextField = "GradeName";
            ddl_exam_grade_s1_t1.DataValueField = "GradeNumber";
            // DataBind fills the items from gradeValues, with GradeName as the visible text and
            // GradeNumber as the item value.
            ddl_exam_grade_s1_t1.DataBind();

            TextBox txt_exam_grade_s1_t1 = (TextBox)gv_main.Rows[i].FindControl("txt_exam_grade_s1_t1");
            // The hidden text box carries the stored grade number for this period. After binding,
            // a number that matches no GradeNumber in gradeValues makes the SelectedValue setter
            // throw ArgumentOutOfRangeException, and the whole page load fails.
            ddl_exam_grade_s1_t1.SelectedValue = txt_exam_grade_s1_t1.Text;

            TextBox txt_exam_grade_s1_t1_locked = (TextBox)gv_main.Rows[i].FindControl("txt_exam_grade_s1_t1_locked");
            CheckBox cb_exam_grade_s1_t1_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_exam_grade_s1_t1_locked");
            // Convert.ToBoolean on a string accepts only "True" or "False", in any case and with
            // surrounding spaces. An empty box or any other text throws FormatException, so every
            // row must carry one of those two words for every lock box.
            cb_exam_grade_s1_t1_locked.Checked = System.Convert.ToBoolean(txt_exam_grade_s1_t1_locked.Text);

            // Load exam grade 2
            DropDownList ddl_exam_grade_t2 = (DropDownList)gv_main.Rows[i].FindControl("ddl_exam_grade_t2");
            // Same four steps as the first exam grade: bind, select the stored number, then read
            // the lock flag. The same gradeValues table is reused, so all periods offer the same
            // choices.
            ddl_exam_grade_t2.DataSource = gradeValues;
            ddl_exam_grade_t2.DataTextField = "GradeName";
            ddl_exam_grade_t2.DataValueField = "GradeNumber";
            ddl_exam_grade_t2.DataBind();

            TextBox txt_exam_grade_t2 = (TextBox)gv_main.Rows[i].FindControl("txt_exam_grade_t2");
            // The stored value must be one of the bound GradeNumber values, as for exam grade 1.
            ddl_exam_grade_t2.SelectedValue = txt_exam_grade_t2.Text;

            TextBox txt_exam_grade_t2_locked = (TextBox)gv_main.Rows[i].FindControl("txt_exam_grade_t2_locked");
            CheckBox cb_exam_grade_t2_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_exam_grade_t2_locked");
            // Lock text must be "True" or "False" here too, or the row throws.
            cb_exam_grade_t2_locked.Checked = System.Convert.ToBoolean(txt_exam_grade_t2_locked.Text);

            // Load exam grade 3
            DropDownList ddl_exam_grade_s2_t3 = (DropDownList)gv_main.Rows[i].FindControl("ddl_exam_grade_s2_t3");
            // Third exam grade, bound the same way from the shared table.
            ddl_exam_grade_s2_t3.DataSource = gradeValues;
            ddl_exam_grade_s2_t3.DataTextField = "GradeName";
            ddl_exam_grade_s2_t3.DataValueField = "GradeNumber";
            ddl_exam_grade_s2_t3.DataBind();

            TextBox txt_exam_grade_s2_t3 = (TextBox)gv_main.Rows[i].FindControl("txt_exam_grade_s2_t3");
            // Selection copied from the row's hidden grade box, with the same match rule.
            ddl_exam_grade_s2_t3.SelectedValue = txt_exam_grade_s2_t3.Text;

            TextBox txt_exam_grade_s2_t3_locked = (TextBox)gv_main.Rows[i].FindControl("txt_exam_grade_s2_t3_locked");
            CheckBox cb_exam_grade_s2_t3_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_exam_grade_s2_t3_locked");
            // Lock state for the third exam grade, read with the same strict parse.
            cb_exam_grade_s2_t3_locked.Checked = System.Convert.ToBoolean(txt_exam_grade_s2_t3_locked.Text);

            // Load exam grade year
            DropDownList ddl_exam_grade_year = (DropDownList)gv_main.Rows[i].FindControl("ddl_exam_grade_year");
            // The yearly exam grade uses the same grade list and the same selection and lock
            // steps.
            ddl_exam_grade_year.DataSource = gradeValues;
            ddl_exam_grade_year.DataTextField = "GradeName";
            ddl_exam_grade_year.DataValueField = "GradeNumber";
            ddl_exam_grade_year.DataBind();

            TextBox txt_exam_grade_year = (TextBox)gv_main.Rows[i].FindControl("txt_exam_grade_year");
            // Selection for the yearly exam grade; it must match a bound GradeNumber.
            ddl_exam_grade_year.SelectedValue = txt_exam_grade_year.Text;

            TextBox txt_exam_grade_year_locked = (TextBox)gv_main.Rows[i].FindControl("txt_exam_grade_year_locked");
            CheckBox cb_exam_grade_year_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_exam_grade_year_locked");
            // Strict "True"/"False" parse again; anything else stops the load.
            cb_exam_grade_year_locked.Checked = System.Convert.ToBoolean(txt_exam_grade_year_locked.Text);

            // Load year grade
            DropDownList ddl_year_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_year_grade");
            // The year grade dropdown is filled from gradeValues like the exam dropdowns.
            ddl_year_grade.DataSource = gradeValues;
            ddl_year_grade.DataTextField = "GradeName";
            ddl_year_grade.DataValueField = "GradeNumber";
            ddl_year_grade.DataBind();

            TextBox txt_year_grade = (TextBox)gv_main.Rows[i].FindControl("txt_year_grade");
            // The stored year grade must be present in the bound list.
            ddl_year_grade.SelectedValue = txt_year_grade.Text;

            TextBox txt_year_grade_locked = (TextBox)gv_main.Rows[i].FindControl("txt_year_grade_locked");
            CheckBox cb_year_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_year_grade_locked");
            // Lock flag for the year grade.
            cb_year_grade_locked.Checked = System.Convert.ToBoolean(txt_year_grade_locked.Text);

            // Load qtr1 grade
            DropDownList ddl_qtr1_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_qtr1_grade");
            // Quarter 1 grade; the four quarter blocks differ only in their control IDs.
            ddl_qtr1_grade.DataSource = gradeValues;
            ddl_qtr1_grade.DataTextField = "GradeName";
            ddl_qtr1_grade.DataValueField = "GradeNumber";
            ddl_qtr1_grade.DataBind();
            TextBox txt_qtr1_grade = (TextBox)gv_main.Rows[i].FindControl("txt_qtr1_grade");
            // Quarter 1 stored grade selected after binding.
            ddl_qtr1_grade.SelectedValue = txt_qtr1_grade.Text;
            TextBox txt_qtr1_grade_locked = (TextBox)gv_main.Rows[i].FindControl("txt_qtr1_grade_locked");
            CheckBox cb_qtr1_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_qtr1_grade_locked");
            // Quarter 1 lock flag.
            cb_qtr1_grade_locked.Checked = System.Convert.ToBoolean(txt_qtr1_grade_locked.Text);

            // Load qtr2 grade
            DropDownList ddl_qtr2_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_qtr2_grade");
            // Quarter 2 grade bound from the shared table.
            ddl_qtr2_grade.DataSource = gradeValues;
            ddl_qtr2_grade.DataTextField = "GradeName";
            ddl_qtr2_grade.DataValueField = "GradeNumber";
            ddl_qtr2_grade.DataBind();
            TextBox txt_qtr2_grade = (TextBox)gv_main.Rows[i].FindControl("txt_qtr2_grade");
            // Quarter 2 selection; it throws on a number not in the list.
            ddl_qtr2_grade.SelectedValue = txt_qtr2_grade.Text;
            TextBox txt_qtr2_grade_locked = (TextBox)gv_main.Rows[i].FindControl("txt_qtr2_grade_locked");
            CheckBox cb_qtr2_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_qtr2_grade_locked");
            // Quarter 2 lock flag.
            cb_qtr2_grade_locked.Checked = System.Convert.ToBoolean(txt_qtr2_grade_locked.Text);

            // Load qtr3 grade
            DropDownList ddl_qtr3_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_qtr3_grade");
            // Quarter 3 grade bound from the shared table.
            ddl_qtr3_grade.DataSource = gradeValues;
            ddl_qtr3_grade.DataTextField = "GradeName";
            ddl_qtr3_grade.DataValueField = "GradeNumber";
            ddl_qtr3_grade.DataBind();
            TextBox txt_qtr3_grade = (TextBox)gv_main.Rows[i].FindControl("txt_qtr3_grade");
            // Quarter 3 selection from the hidden box.
            ddl_qtr3_grade.SelectedValue = txt_qtr3_grade.Text;
            TextBox txt_qtr3_grade_locked = (TextBox)gv_main.Rows[i].FindControl("txt_qtr3_grade_locked");
            CheckBox cb_qtr3_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_qtr3_grade_locked");
            // Quarter 3 lock flag, strict parse.
            cb_qtr3_grade_locked.Checked = System.Convert.ToBoolean(txt_qtr3_grade_locked.Text);

            // Load qtr4 grade
            DropDownList ddl_qtr4_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_qtr4_grade");
            // Quarter 4 grade bound from the shared table.
            ddl_qtr4_grade.DataSource = gradeValues;
            ddl_qtr4_grade.DataTextField = "GradeName";
            ddl_qtr4_grade.DataValueField = "GradeNumber";
            ddl_qtr4_grade.DataBind();
            TextBox txt_qtr4_grade = (TextBox)gv_main.Rows[i].FindControl("txt_qtr4_grade");
            // Quarter 4 selection from the hidden box.
            ddl_qtr4_grade.SelectedValue = txt_qtr4_grade.Text;
            TextBox txt_qtr4_grade_locked = (TextBox)gv_main.Rows[i].FindControl("txt_qtr4_grade_locked");
            CheckBox cb_qtr4_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_qtr4_grade_locked");
            // Quarter 4 lock flag.
            cb_qtr4_grade_locked.Checked = System.Convert.ToBoolean(txt_qtr4_grade_locked.Text);

            // Load sem1 grade
            DropDownList ddl_sem1_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_sem1_grade");
            // Semester 1 grade, same pattern.
            ddl_sem1_grade.DataSource = gradeValues;
            ddl_sem1_grade.DataTextField = "GradeName";
            ddl_sem1_grade.DataValueField = "GradeNumber";
            ddl_sem1_grade.DataBind();
            TextBox txt_sem1_grade = (TextBox)gv_main.Rows[i].FindControl("txt_sem1_grade");
            // Semester 1 stored grade selected after binding.
            ddl_sem1_grade.SelectedValue = txt_sem1_grade.Text;
            TextBox txt_sem1_grade_locked = (TextBox)gv_main.Rows[i].FindControl("txt_sem1_grade_locked");
            CheckBox cb_sem1_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_sem1_grade_locked");
            // Semester 1 lock flag.
            cb_sem1_grade_locked.Checked = System.Convert.ToBoolean(txt_sem1_grade_locked.Text);

            // Load sem2 grade
            DropDownList ddl_sem2_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_sem2_grade");
            // Semester 2 grade, same pattern.
            ddl_sem2_grade.DataSource = gradeValues;
            ddl_sem2_grade.DataTextField = "GradeName";
            ddl_sem2_grade.DataValueField = "GradeNumber";
            ddl_sem2_grade.DataBind();
            TextBox txt_sem2_grade = (TextBox)gv_main.Rows[i].FindControl("txt_sem2_grade");
            // Semester 2 stored grade selected.
            ddl_sem2_grade.SelectedValue = txt_sem2_grade.Text;
            TextBox txt_sem2_grade_locked = (TextBox)gv_main.Rows[i].FindControl("txt_sem2_grade_locked");
            CheckBox cb_sem2_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_sem2_grade_locked");
            // Semester 2 lock flag.
            cb_sem2_grade_locked.Checked = System.Convert.ToBoolean(txt_sem2_grade_locked.Text);

            // Load tri1 grade
            DropDownList ddl_tri1_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_tri1_grade");
            // Trimester 1 grade; the three trimester blocks use the same grade list as the
            // semesters.
            ddl_tri1_grade.DataSource = gradeValues;
            ddl_tri1_grade.DataTextField = "GradeName";
            ddl_tri1_grade.DataValueField = "GradeNumber";
            ddl_tri1_grade.DataBind();
            TextBox txt_tri1_grade = (TextBox)gv_main.Rows[i].FindControl("txt_tri1_grade");
            // Trimester 1 stored grade selected.
            ddl_tri1_grade.SelectedValue = txt_tri1_grade.Text;
            TextBox txt_tri1_grade_locked = (TextBox)gv_main.Rows[i].FindControl("txt_tri1_grade_locked");
            CheckBox cb_tri1_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_tri1_grade_locked");
            // Trimester 1 lock flag.
            cb_tri1_grade_locked.Checked = System.Convert.ToBoolean(txt_tri1_grade_locked.Text);

            // Load tri2 grade
            DropDownList ddl_tri2_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_tri2_grade");
            // Trimester 2 grade bound from the shared table.
            ddl_tri2_grade.DataSource = gradeValues;
            ddl_tri2_grade.DataTextField = "GradeName";
            ddl_tri2_grade.DataValueField = "GradeNumber";
            ddl_tri2_grade.DataBind();
            TextBox txt_tri2_grade = (TextBox)gv_main.Rows[i].FindControl("txt_tri2_grade");
            // Trimester 2 stored grade selected.
            ddl_tri2_grade.SelectedValue = txt_tri2_grade.Text;
            TextBox txt_tri2_grade_locked = (TextBox)gv_main.Rows[i].FindControl("txt_tri2_grade_locked");
            CheckBox cb_tri2_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_tri2_grade_locked");
            // Trimester 2 lock flag.
            cb_tri2_grade_locked.Checked = System.Convert.ToBoolean(txt_tri2_grade_locked.Text);

            // Load tri3 grade
            DropDownList ddl_tri3_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_tri3_grade");
            // Trimester 3 grade bound from the shared table.
            ddl_tri3_grade.DataSource = gradeValues;
            ddl_tri3_grade.DataTextField = "GradeName";
            ddl_tri3_grade.DataValueField = "GradeNumber";
            ddl_tri3_grade.DataBind();
            TextBox txt_tri3_grade = (TextBox)gv_main.Rows[i].FindControl("txt_tri3_grade");
            // Trimester 3 stored grade selected.
            ddl_tri3_grade.SelectedValue = txt_tri3_grade.Text;
            TextBox txt_tri3_grade_locked = (TextBox)gv_main.Rows[i].FindControl("txt_tri3_grade_locked");
            CheckBox cb_tri3_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_tri3_grade_locked");
            // Trimester 3 lock flag.
            cb_tri3_grade_locked.Checked = System.Convert.ToBoolean(txt_tri3_grade_locked.Text);

            // Load hex1 grade
            DropDownList ddl_hex1_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex1_grade");
            // hex1 to hex6 follow the same bind, select and lock steps, one block each.
            ddl_hex1_grade.DataSource = gradeValues;
            ddl_hex1_grade.DataTextField = "GradeName";
            ddl_hex1_grade.DataValueField = "GradeNumber";
            ddl_hex1_grade.DataBind();
            TextBox txt_hex1_grade = (TextBox)gv_main.Rows[i].FindControl("txt_hex1_grade");
            // hex1 stored grade selected.
            ddl_hex1_grade.SelectedValue = txt_hex1_grade.Text;
            TextBox txt_hex1_grade_locked = (TextBox)gv_main.Rows[i].FindControl("txt_hex1_grade_locked");
            CheckBox cb_hex1_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_hex1_grade_locked");
            // hex1 lock flag.
            cb_hex1_grade_locked.Checked = System.Convert.ToBoolean(txt_hex1_grade_locked.Text);

            // Load hex2 grade
            DropDownList ddl_hex2_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex2_grade");
            // hex2 grade bound.
            ddl_hex2_grade.DataSource = gradeValues;
            ddl_hex2_grade.DataTextField = "GradeName";
            ddl_hex2_grade.DataValueField = "GradeNumber";
            ddl_hex2_grade.DataBind();
            TextBox txt_hex2_grade = (TextBox)gv_main.Rows[i].FindControl("txt_hex2_grade");
            // hex2 stored grade selected.
            ddl_hex2_grade.SelectedValue = txt_hex2_grade.Text;
            TextBox txt_hex2_grade_locked = (TextBox)gv_main.Rows[i].FindControl("txt_hex2_grade_locked");
            CheckBox cb_hex2_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_hex2_grade_locked");
            // hex2 lock flag.
            cb_hex2_grade_locked.Checked = System.Convert.ToBoolean(txt_hex2_grade_locked.Text);

            // Load hex3 grade
            DropDownList ddl_hex3_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex3_grade");
            // hex3 grade bound.
            ddl_hex3_grade.DataSource = gradeValues;
            ddl_hex3_grade.DataTextField = "GradeName";
            ddl_hex3_grade.DataValueField = "GradeNumber";
            ddl_hex3_grade.DataBind();
            TextBox txt_hex3_grade = (TextBox)gv_main.Rows[i].FindControl("txt_hex3_grade");
            // hex3 stored grade selected.
            ddl_hex3_grade.SelectedValue = txt_hex3_grade.Text;
            TextBox txt_hex3_grade_locked = (TextBox)gv_main.Rows[i].FindControl("txt_hex3_grade_locked");
            CheckBox cb_hex3_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_hex3_grade_locked");
            // hex3 lock flag.
            cb_hex3_grade_locked.Checked = System.Convert.ToBoolean(txt_hex3_grade_locked.Text);

            // Load hex4 grade
            DropDownList ddl_hex4_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex4_grade");
            // hex4 grade bound.
            ddl_hex4_grade.DataSource = gradeValues;
            ddl_hex4_grade.DataTextField = "GradeName";
            ddl_hex4_grade.DataValueField = "GradeNumber";
            ddl_hex4_grade.DataBind();
            TextBox txt_hex4_grade = (TextBox)gv_main.Rows[i].FindControl("txt_hex4_grade");
            // hex4 stored grade selected.
            ddl_hex4_grade.SelectedValue = txt_hex4_grade.Text;
            TextBox txt_hex4_grade_locked = (TextBox)gv_main.Rows[i].FindControl("txt_hex4_grade_locked");
            CheckBox cb_hex4_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_hex4_grade_locked");
            // hex4 lock flag.
            cb_hex4_grade_locked.Checked = System.Convert.ToBoolean(txt_hex4_grade_locked.Text);

            // Load hex5 grade
            DropDownList ddl_hex5_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex5_grade");
            // hex5 grade bound.
            ddl_hex5_grade.DataSource = gradeValues;
            ddl_hex5_grade.DataTextField = "GradeName";
            ddl_hex5_grade.DataValueField = "GradeNumber";
            ddl_hex5_grade.DataBind();
            TextBox txt_hex5_grade = (TextBox)gv_main.Rows[i].FindControl("txt_hex5_grade");
            // hex5 stored grade selected.
            ddl_hex5_grade.SelectedValue = txt_hex5_grade.Text;
            TextBox txt_hex5_grade_locked = (TextBox)gv_main.Rows[i].FindControl("txt_hex5_grade_locked");
            CheckBox cb_hex5_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_hex5_grade_locked");
            // hex5 lock flag.
            cb_hex5_grade_locked.Checked = System.Convert.ToBoolean(txt_hex5_grade_locked.Text);

            // Load hex6 grade
            DropDownList ddl_hex6_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_hex6_grade");
            // hex6 grade bound.
            ddl_hex6_grade.DataSource = gradeValues;
            ddl_hex6_grade.DataTextField = "GradeName";
            ddl_hex6_grade.DataValueField = "GradeNumber";
            ddl_hex6_grade.DataBind();
            TextBox txt_hex6_grade = (TextBox)gv_main.Rows[i].FindControl("txt_hex6_grade");
            // hex6 stored grade selected.
            ddl_hex6_grade.SelectedValue = txt_hex6_grade.Text;
            TextBox txt_hex6_grade_locked = (TextBox)gv_main.Rows[i].FindControl("txt_hex6_grade_locked");
            CheckBox cb_hex6_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_hex6_grade_locked");
            // hex6 lock flag.
            cb_hex6_grade_locked.Checked = System.Convert.ToBoolean(txt_hex6_grade_locked.Text);


            // Load summer grade
            DropDownList ddl_summer_grade = (DropDownList)gv_main.Rows[i].FindControl("ddl_summer_grade");
            // The summer grade is the last grade dropdown in the row and uses the same list.
            ddl_summer_grade.DataSource = gradeValues;
            ddl_summer_grade.DataTextField = "GradeName";
            ddl_summer_grade.DataValueField = "GradeNumber";

            ddl_summer_grade.DataBind();
            TextBox txt_summer_grade = (TextBox)gv_main.Rows[i].FindControl("txt_summer_grade");
            // Summer stored grade selected.
            ddl_summer_grade.SelectedValue = txt_summer_grade.Text;
            TextBox txt_summer_grade_locked = (TextBox)gv_main.Rows[i].FindControl("txt_summer_grade_locked");
            CheckBox cb_summer_grade_locked = (CheckBox)gv_main.Rows[i].FindControl("cb_summer_grade_locked");
            // Summer lock flag. No lock box is read for the comment below.
            cb_summer_grade_locked.Checked = System.Convert.ToBoolean(txt_summer_grade_locked.Text);

            // Load comments
            DropDownList ddl_comment = (DropDownList)gv_main.Rows[i].FindControl("ddl_comment");
            // Comments come from the second table, with Comment as the text and CommentNumber as
            // the value. There is no lock flag for comments.
            ddl_comment.DataSource = systemComments;
            ddl_comment.DataTextField = "Comment";
            ddl_comment.DataValueField = "CommentNumber";
            ddl_comment.DataBind();
            // Inserted after DataBind, because binding replaces the item list by default and would
            // drop this entry. The blank item with value "0" sits at the top, so a stored comment
            // number of 0 selects an empty choice.
            ddl_comment.Items.Insert(0, new ListItem("", "0"));
            TextBox txt_comment = (TextBox)gv_main.Rows[i].FindControl("txt_comment");
            // For example, a hidden value of "0" selects the blank first item. Any other value
            // must match a CommentNumber from systemComments, or the setter throws.
            ddl_comment.SelectedValue = txt_comment.Text;
        }

        // The office link is only shown or hidden when the grid has at least one row. With an
        // empty grid, ph_teacher_to_office keeps its earlier visibility.
        if (gv_main.Rows.Count > 0) {

            //---------- if teacher set to use link, show in sidebar
            if (DorneNia.Grades.DisplayTeacherToOfficeLink("Grades"))
            {
                // Shown only when the teacher setting for "Grades" asks for the link.
                ph_teacher_to_office.Visible = true;

                // The label text names the grade periods that the office is accepting, as returned
                // by the gradebook helper.
                string officeGradeAcceptanceGrades = AldaTor.Gradebook.GetGradeAcceptanceGrades();

                // The Label writes its text as-is, so the "<br>" in the string becomes a line
                // break in the sidebar.
                lb_teacher_to_office.Text = "Send Grades: " + officeGradeAcceptanceGrades + 
                                            " <br> for All Courses to Office.";
            }
            else
            {
                // Hidden when the setting is off, so the sidebar does not offer the send link.
                ph_teacher_to_office.Visible = false;
            }
            // Asks the links UpdatePanel to re-render during this partial postback, so the
            // visibility and label change reach the browser.
            update_panel_links.Update();
        }
 
    }
    /// <summary>
    /// Runs when a different course is picked. It reloads grades, rebinds the row dropdowns,
    /// recalculates, then records the choice.
    /// </summary>
    protected void ddl_courses_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        // Grades are loaded first, so LoadGradeRows sees this course's rows.
        LoadStudentGrades();
        LoadGradeRows();
        // Calculation runs after the dropdowns are rebound.
        CalculateGradesByCourseSection();
        // Stores the course now on screen in a hidden field for later postbacks.
        hdn_course_Orig.Value = ddl_courses.SelectedValue;

        // Both UpdatePanels are refreshed, so the grid and the sidebar link match the new course.
        update_panel_main.Update();
        update_panel_links.Update();

        // A missing session value converts to 0, like an explicit 0, so controls stay enabled. Any
        // non-zero office user ID disables the page controls after the new rows are built.
        if (System.Convert.ToInt32(Session["OfficeUserID"]) != 0) {
            DisableControls();
        }
    }
    /// <summary>
    /// Saves one weight per grading period for the selected section, then reloads the grid with the
    /// same three calls as a course change.
    /// </summary>
    protected void btn_ok_weights_Click(object sender, System.EventArgs e)
    {
        // The table name comes from the helper for "Gradebook_Courses".
        string gradebookTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");

        // The course, section and term type come from hidden fields. Text that is not a whole
        // number throws FormatException before anything is written.
        int selectedCourseNumber = System.Convert.ToInt32(hdn_course_number.Value);
        int selectedCourseSectionId = System.Convert.ToInt32(hdn_course_section_id.Value);
        int selectedCourseTermType = System.Convert.ToInt32(hdn_course_term_type.Value);

        // The teacher number used in the WHERE clause is looked up from course and section, not
        // taken from the page.
        int teacherNumber = AldaTor.Gradebook.GetCourseSectionTeacherNumber(selectedCourseNumber, selectedCourseSectionId);

        // Quarter weights are read directly. An empty box throws FormatException, so every quarter
        // box must hold a number even when it is not used.
        int intQtr1GradeWeight = System.Convert.ToInt32(txt_qtr1_grade_weight.Text);
        int intQtr2GradeWeight = System.Convert.ToInt32(txt_qtr2_grade_weight.Text);
        int intQtr3GradeWeight = System.Convert.ToInt32(txt_qtr3_grade_weight.Text);
        int intQtr4GradeWeight = System.Convert.ToInt32(txt_qtr4_grade_weight.Text);

        // Final hex weights start at 0. Only the term-type blocks further down fill them, so any
        // other term type stores 0 for all six.
        int intHex1GradeWeight = 0;
        int intHex2GradeWeight = 0;
        int intHex3GradeWeight = 0;
        int intHex4GradeWeight = 0;
        int intHex5GradeWeight = 0;
        int intHex6GradeWeight = 0;

        // The semester-layout hex boxes are all read up front whatever the term type. Term types 1
        // and 2 later copy them into the final hex weights.
        int intHex1GradeWeight_s = System.Convert.ToInt32(txt_hex1_grade_weight_s.Text);
        int intHex2GradeWeight_s = System.Convert.ToInt32(txt_hex2_grade_weight_s.Text);
        int intHex3GradeWeight_s = System.Convert.ToInt32(txt_hex3_grade_weight_s.Text);
        int intHex4GradeWeight_s = System.Convert.ToInt32(txt_hex4_grade_weight_s.Text);
        int intHex5GradeWeight_s = System.Convert.ToInt32(txt_hex5_grade_weight_s.Text);
        int intHex6GradeWeight_s = System.Convert.ToInt32(txt_hex6_grade_weight_s.Text);

        // The trimester-layout hex boxes are read up front too. Term type 17 may replace hex1 to
        // hex4 with yearly values; term types 17 and 8 then copy these into the final weights.
        int intHex1GradeWeight_t = System.Convert.ToInt32(txt_hex1_grade_weight_t.Text);
        int intHex2GradeWeight_t = System.Convert.ToInt32(txt_hex2_grade_weight_t.Text);
        int intHex3GradeWeight_t = System.Convert.ToInt32(txt_hex3_grade_weight_t.Text);
        int intHex4GradeWeight_t = System.Convert.ToInt32(txt_hex4_grade_weight_t.Text);
        int intHex5GradeWeight_t = System.Convert.ToInt32(txt_hex5_grade_weight_t.Text);
        int intHex6GradeWeight_t = System.Convert.ToInt32(txt_hex6_grade_weight_t.Text);

        // Semester, trimester and exam weights default to 0, so any period no branch below sets is
        // written as 0.
        int intSem1GradeWeight = 0;
        int intSem2GradeWeight = 0;
        int intTri1GradeWeight = 0;
        int intTri2GradeWeight = 0;
        int intTri3GradeWeight = 0;
        int intExamGradeWeight = 0;
        // The summer weight is always taken from its box, whatever the term type.
        int intSummerGradeWeight = System.Convert.ToInt32(txt_summer_grade_weight.Text);

        // Later lines win. If both the s1 and t2 exam boxes are visible, the t2 value is kept. For
        // term types 1 and 17, the year_s, year_t and _y exam boxes checked further down can
        // override this again.
        if (txt_exam_grade_weight_s1.Visible) intExamGradeWeight = System.Convert.ToInt32(txt_exam_grade_weight_s1.Text);
        if (txt_exam_grade_weight_s2.Visible) intExamGradeWeight = System.Convert.ToInt32(txt_exam_grade_weight_s2.Text);
        if (txt_exam_grade_weight_year_s.Visible) intExamGradeWeight = System.Convert.ToInt32(txt_exam_grade_weight_year_s.Text);
        if (txt_exam_grade_weight_t1.Visible) intExamGradeWeight = System.Convert.ToInt32(txt_exam_grade_weight_t1.Text);
        if (txt_exam_grade_weight_t2.Visible) intExamGradeWeight = System.Convert.ToInt32(txt_exam_grade_weight_t2.Text);
        if (txt_exam_grade_weight_t3.Visible) intExamGradeWeight = System.Convert.ToInt32(txt_exam_grade_weight_t3.Text);
        if (txt_exam_grade_weight_year_t.Visible) intExamGradeWeight = System.Convert.ToInt32(txt_exam_grade_weight_year_t.Text);

        // If semester or year enable sem1 weight and sem2 weight (year overall weight)
        if (selectedCourseTermType == 1 || selectedCourseTermType == 17) {
            // Term type 1 takes both semester weights from the yearly boxes. The semester 2 weight
            // is replaced by txt_sem2_grade_weight when that box is visible and enabled.
            if (selectedCourseTermType == 1)  // SEMESTER
            {
                // Set overall weight for each semester
                intSem1GradeWeight = System.Convert.ToInt32(txt_sem1_grade_weight_y.Text);
                // Yearly box for semester 2. txt_sem2_grade_weight may replace it further down.
                intSem2GradeWeight = System.Convert.ToInt32(txt_sem2_grade_weight_y.Text);

                // Set the two qtrs in this sem1 weight
                if (txt_sem1_grade_weight.Visible)
                {
                    // With the semester 1 box shown, quarters 1 and 2 keep the values from their
                    // own boxes, the same values read at the top.
                    intQtr1GradeWeight = System.Convert.ToInt32(txt_qtr1_grade_weight.Text);
                    intQtr2GradeWeight = System.Convert.ToInt32(txt_qtr2_grade_weight.Text);
                }
                else
                {
                    // Set to the yearly weights for qtr1/2 since their boxes are disabled
                    intQtr1GradeWeight = System.Convert.ToInt32(txt_qtr1_grade_weight_y.Text);
                    // With the semester 1 box hidden, quarters 1 and 2 take the yearly-layout
                    // boxes instead.
                    intQtr2GradeWeight = System.Convert.ToInt32(txt_qtr2_grade_weight_y.Text);
                }

                if (txt_year_grade_weight_s.Visible)
                {
                    // Use the yearly weights for the 3 hexes not in this sem2 textboxes
                    intHex1GradeWeight = System.Convert.ToInt32(txt_hex1_grade_weight_y.Text);
                    intHex2GradeWeight = System.Convert.ToInt32(txt_hex2_grade_weight_y.Text);
                    intHex3GradeWeight = System.Convert.ToInt32(txt_hex3_grade_weight_y.Text);
                }
                else
                {
                    intHex1GradeWeight = System.Convert.ToInt32(txt_hex1_grade_weight_s.Text);
                    intHex2GradeWeight = System.Convert.ToInt32(txt_hex2_grade_weight_s.Text);
                    intHex3GradeWeight = System.Convert.ToInt32(txt_hex3_grade_weight_s.Text);
                }

                // Set the over all Sem2 grade weight (2nd sem weight overall)
                if (txt_sem2_grade_weight.Visible && txt_sem2_grade_weight.Enabled)
                    intSem2GradeWeight = System.Convert.ToInt32(txt_sem2_grade_weight.Text);

                // Set the exam grade weight
                if (txt_exam_grade_weight_year_s.Visible) intExamGradeWeight = System.Convert.ToInt32(txt_exam_grade_weight_year_s.Text);


            }
            // Term type 17 takes all three trimester weights from the yearly boxes. Trimester 3 is
            // replaced by txt_tri3_grade_weight when that box is visible and enabled.
            if (selectedCourseTermType == 17)  // TRIMESTER
            {
                // Set overall weight for each trimester
                intTri1GradeWeight = System.Convert.ToInt32(txt_tri1_grade_weight_y.Text);
                intTri2GradeWeight = System.Convert.ToInt32(txt_tri2_grade_weight_y.Text);
                // Yearly box for trimester 3. txt_tri3_grade_weight may replace it further down.
                intTri3GradeWeight = System.Convert.ToInt32(txt_tri3_grade_weight_y.Text);

                // Set the three hexes in the trimester weight fields
                if(txt_year_grade_weight_t.Visible)
                {
                    // Only hex1 to hex4 have yearly boxes. hex5 and hex6 keep the trimester-layout
                    // values read at the start, so for example yearly 10, 10, 10, 10 with _t boxes
                    // for hex5 and hex6 of 15 and 15 stores 10, 10, 10, 10, 15, 15.
                    intHex1GradeWeight_t = System.Convert.ToInt32(txt_hex1_grade_weight_y.Text);
                    intHex2GradeWeight_t = System.Convert.ToInt32(txt_hex2_grade_weight_y.Text);
                    intHex3GradeWeight_t = System.Convert.ToInt32(txt_hex3_grade_weight_y.Text);
                    intHex4GradeWeight_t = System.Convert.ToInt32(txt_hex4_grade_weight_y.Text);
                }
                else
                {
                    // With the year box hidden, the trimester-layout boxes are read again for hex1
                    // to hex4, giving the same values as at the start.
                    intHex1GradeWeight_t = System.Convert.ToInt32(txt_hex1_grade_weight_t.Text);
                    intHex2GradeWeight_t = System.Convert.ToInt32(txt_hex2_grade_weight_t.Text);
                    intHex3GradeWeight_t = System.Convert.ToInt32(txt_hex3_grade_weight_t.Text);
                    intHex4GradeWeight_t = System.Convert.ToInt32(txt_hex4_grade_weight_t.Text);
                }

                // Set the over all Trimester 3 grade weight (3rd trimester weight overall)
                if (txt_tri3_grade_weight.Visible && txt_tri3_grade_weight.Enabled)
                    intTri3GradeWeight = System.Convert.ToInt32(txt_tri3_grade_weight.Text);

                // Set the exam grade weight
                if (txt_exam_grade_weight_year_t.Visible) intExamGradeWeight = System.Convert.ToInt32(txt_exam_grade_weight_year_t.Text);

            }
            // Always set the year weight which is enabled by the table being set up correctly
            if (txt_exam_grade_weight_y.Visible) intExamGradeWeight = System.Convert.ToInt32(txt_exam_grade_weight_y.Text);
        }
        // Else use the individual semester and trimester weights that are shown and enabled
        else
        {
            // Other term types take a semester or trimester weight only from a box that is both
            // visible and enabled. A hidden or disabled box leaves that weight at 0.
            if (txt_sem1_grade_weight.Visible && txt_sem1_grade_weight.Enabled) intSem1GradeWeight = System.Convert.ToInt32(txt_sem1_grade_weight.Text);
            if (txt_sem2_grade_weight.Visible && txt_sem2_grade_weight.Enabled) intSem2GradeWeight = System.Convert.ToInt32(txt_sem2_grade_weight.Text);
            if (txt_tri1_grade_weight.Visible && txt_tri1_grade_weight.Enabled) intTri1GradeWeight = System.Convert.ToInt32(txt_tri1_grade_weight.Text);
            if (txt_tri2_grade_weight.Visible && txt_tri2_grade_weight.Enabled) intTri2GradeWeight = System.Convert.ToInt32(txt_tri2_grade_weight.Text);
            if (txt_tri3_grade_weight.Visible && txt_tri3_grade_weight.Enabled) intTri3GradeWeight = System.Convert.ToInt32(txt_tri3_grade_weight.Text);
        }

        // Assign the weights for the rest of the hexes based on semester or trimester weightings
        if (selectedCourseTermType == 1 || selectedCourseTermType == 2)
        {
            // Term types 1 and 2 take all six final hex weights from the semester-layout boxes
            // read at the start.
            intHex1GradeWeight = intHex1GradeWeight_s;
            intHex2GradeWeight = intHex2GradeWeight_s;
            intHex3GradeWeight = intHex3GradeWeight_s;
            intHex4GradeWeight = intHex4GradeWeight_s;
            intHex5GradeWeight = intHex5GradeWeight_s;
            intHex6GradeWeight = intHex6GradeWeight_s;
        }

        if (selectedCourseTermType == 17 || selectedCourseTermType == 8)
        {
            // Term types 17 and 8 take all six final hex weights from the trimester-layout values,
            // including any yearly replacements made above for type 17.
            intHex1GradeWeight = intHex1GradeWeight_t;
            intHex2GradeWeight = intHex2GradeWeight_t;
            intHex3GradeWeight = intHex3GradeWeight_t;
            intHex4GradeWeight = intHex4GradeWeight_t;
            intHex5GradeWeight = intHex5GradeWeight_t;
            intHex6GradeWeight = intHex6GradeWeight_t;
        }

        // Update the weight field
        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + gradebookTablename + " SET ExamGradeWeight = " + intExamGradeWeight + " , "
        + "Qtr1GradeWeight = " + intQtr1GradeWeight + " , Qtr2GradeWeight = " + intQtr2GradeWeight + " , Qtr3GradeWeight = "
        + intQtr3GradeWeight + " , Qtr4GradeWeight = " + intQtr4GradeWeight + " , Sem1GradeWeight = " + intSem1GradeWeight + " , Sem2GradeWeight = "
        + intSem2GradeWeight + " , Tri1GradeWeight = " + intTri1GradeWeight + " , Tri2GradeWeight = " + intTri2GradeWeight + " , Tri3GradeWeight = "
        + intTri3GradeWeight + " , Hex1GradeWeight = " + intHex1GradeWeight + " , Hex2GradeWeight = " + intHex2GradeWeight + " , Hex3GradeWeight = " + intHex3GradeWeight + " , Hex4GradeWeight = "
        + intHex4GradeWeight + " , Hex5GradeWeight = " + intHex5GradeWeight + " , Hex6GradeWeight = " + intHex6GradeWeight + " , SummerGradeWeight = " + intSummerGradeWeight + " WHERE TeacherNumber = " + teacherNumber
        + " AND CourseNumber = " + selectedCourseNumber + " AND SectionID = " + selectedCourseSectionId + ";");

        // Reload the page
        LoadStudentGrades();
        // After the UPDATE, the grid is reloaded with the same three steps as a course change, so
        // it shows grades with the saved weights.
        LoadGradeRows();
        // Recalculation runs last, after the rows and their dropdowns are rebuilt.
        CalculateGradesByCourseSection();
    }
}
