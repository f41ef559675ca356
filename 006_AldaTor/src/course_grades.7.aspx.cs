/*
 * Saves the grade grid for one course section by turning each row of gv_main into one UPDATE
 * statement against a per-year, per-building gradebook table and sending all of them as a single
 * batch to TelmeLio.DataAccess.RunNonQueryTransaction. A grading period is written only when its
 * grid column is visible and that row's lock checkbox is enabled; locking a period also copies the
 * chosen grade into its Current field. Percentage columns are read from labels, and the comment is
 * always written. Each statement matches on GradesID, StuRefNum, CourseNumber and SectionID. After
 * the batch runs, LoadStudentGrades and then LoadGradeRows refresh the page from the database.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class course_grades : System.Web.UI.Page
{
    #region Save / Calculate Buttons

    /// <summary>
    /// Handler for the save button. It hands off to CalculateGradesByCourseSection rather than
    /// calling SaveGrades itself, so any save work on this click goes through that method.
    /// </summary>
    protected void btn_save_Click(object sender, EventArgs e)
    {
        // Whatever recalculation or saving happens on this button runs inside this call; nothing
        // else follows it in the handler.
        CalculateGradesByCourseSection();
    }

    /// <summary>
    /// Builds the batch by appending to one string, row by row. Each period block adds clauses that
    /// begin with ", ", so every row first produces "UPDATE table SET , ..." and the leading comma
    /// is removed after the loop. The hidden fields and every row control must hold parseable
    /// values, because a conversion failure throws before anything reaches the database.
    /// </summary>
    protected void SaveGrades()
    {
        // Table name comes from SqlTableDefinitions for the base name "Gradebook_Grades"; every
        // UPDATE in the batch targets this one table.
        string gradebook_grades_tbl = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");

        // Course and section come from hidden fields rather than the grid. A non-numeric or empty
        // value makes Convert.ToInt32 throw a FormatException, so no row is saved.
        int course_number = Convert.ToInt32(hdn_course_number.Value);
        // Used only in each WHERE clause as SectionID, together with course_number, so a row whose
        // keys belong to another section matches nothing.
        int section_number = Convert.ToInt32(hdn_course_section_id.Value);

        // Accumulates every row's statement. It stays empty only when the grid has no rows, and
        // the check after the loop relies on that.
        string grades_update_sql_insert = "";

        // Visits every rendered grid row; one statement ending in ";" is added for each.
        for (int i = 0; i < gv_main.Rows.Count; i++)
        {
            // The SET keyword is written with no assignment after it; the first period block
            // appends ", X = ...", giving "SET , X = ..." until the Replace after the loop.
            grades_update_sql_insert += "UPDATE " + gradebook_grades_tbl + " SET ";

            // Row keys are read from labels in the row template. A missing label gives a
            // NullReferenceException, and non-numeric text gives a FormatException.
            int grades_id = Convert.ToInt32(((Label)gv_main.Rows[i].FindControl("lbl_grades_id")).Text);
            // Parsed as 64-bit because the student reference number may exceed the int range; it
            // goes into the WHERE clause as a bare number.
            Int64 stu_refnum = Convert.ToInt64(((Label)gv_main.Rows[i].FindControl("lbl_sturefnum")).Text);

            // Quarter Grades

            if (gv_main.Columns[2].Visible == true)
            {
                // The dropdown value is parsed before the Enabled check below, so a non-numeric
                // SelectedValue throws even when the lock checkbox is disabled and nothing would
                // be written for this period.
                int qtr1_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_qtr1_grade")).SelectedValue);
                // The lock checkbox serves two purposes: Enabled decides whether the period is
                // written at all, and Checked decides whether the grade is also copied to the
                // Current field.
                CheckBox locked_check = (CheckBox)gv_main.Rows[i].FindControl("cb_qtr1_grade_locked");
                bool qtr1_locked = locked_check.Checked;
                // A disabled checkbox skips the whole period, so neither its Final grade nor its
                // lock flag changes, whatever the dropdown shows.
                if (locked_check.Enabled)
                {
                    // Locked case. Example: grade 3 and checked gives ", Qtr1GradeFinal = 3,
                    // Qtr1GradeCurrent = 3, IsLockedQtr1GradeFinal = True". The bool is written
                    // through its ToString, giving "True" or "False".
                    if (qtr1_locked)
                    {
                        grades_update_sql_insert += ", Qtr1GradeFinal = " + qtr1_grade + ", Qtr1GradeCurrent = " + qtr1_grade + ", IsLockedQtr1GradeFinal = " + qtr1_locked;
                    }
                    else
                    {
                        // Unlocked case. Final and the lock flag ("False") are written, and
                        // Qtr1GradeCurrent keeps whatever value it already held.
                        grades_update_sql_insert += ", Qtr1GradeFinal = " + qtr1_grade + ", IsLockedQtr1GradeFinal = " + qtr1_locked;
                    }
                }
            }

            // Quarter 2 repeats the quarter 1 pattern. Column indexes are not in period order
            // (quarters use 2, 3, 12 and 13), so a change to the grid's column layout must be
            // mirrored in every index check here.
            if (gv_main.Columns[3].Visible == true)
            {
                int qtr2_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_qtr2_grade")).SelectedValue);
                CheckBox locked_check = (CheckBox)gv_main.Rows[i].FindControl("cb_qtr2_grade_locked");
                bool qtr2_locked = locked_check.Checked;
                if (locked_check.Enabled)
                {
                    if (qtr2_locked)
                    {
                        grades_update_sql_insert += ", Qtr2GradeFinal = " + qtr2_grade + ", Qtr2GradeCurrent = " + qtr2_grade + ", IsLockedQtr2GradeFinal = " + qtr2_locked;
                    }
                    else
                    {
                        grades_update_sql_insert += ", Qtr2GradeFinal = " + qtr2_grade + ", IsLockedQtr2GradeFinal = " + qtr2_locked;
                    }
                }
            }

            // Quarter 3 is column 12, placed after semester, trimester and hexmester columns in
            // the grid.
            if (gv_main.Columns[12].Visible == true)
            {
                int qtr3_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_qtr3_grade")).SelectedValue);
                CheckBox locked_check = (CheckBox)gv_main.Rows[i].FindControl("cb_qtr3_grade_locked");
                bool qtr3_locked = locked_check.Checked;
                if (locked_check.Enabled)
                {
                    if (qtr3_locked)
                    {
                        grades_update_sql_insert += ", Qtr3GradeFinal = " + qtr3_grade + ", Qtr3GradeCurrent = " + qtr3_grade + ", IsLockedQtr3GradeFinal = " + qtr3_locked;
                    }
                    else
                    {
                        grades_update_sql_insert += ", Qtr3GradeFinal = " + qtr3_grade + ", IsLockedQtr3GradeFinal = " + qtr3_locked;
                    }
                }
            }

            // Quarter 4 is column 13. As with every period, a row whose checkbox is disabled adds
            // nothing here.
            if (gv_main.Columns[13].Visible == true)
            {
                int qtr4_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_qtr4_grade")).SelectedValue);
                CheckBox locked_check = (CheckBox)gv_main.Rows[i].FindControl("cb_qtr4_grade_locked");
                bool qtr4_locked = locked_check.Checked;
                if (locked_check.Enabled)
                {
                    if (qtr4_locked)
                    {
                        grades_update_sql_insert += ", Qtr4GradeFinal = " + qtr4_grade + ", Qtr4GradeCurrent = " + qtr4_grade + ", IsLockedQtr4GradeFinal = " + qtr4_locked;
                    }
                    else
                    {
                        grades_update_sql_insert += ", Qtr4GradeFinal = " + qtr4_grade + ", IsLockedQtr4GradeFinal = " + qtr4_locked;
                    }
                }
            }

            // Semester Grades

            if(gv_main.Columns[8].Visible == true)
            {
                // Semester 1 (column 8) uses the same enabled/locked rules; when locked,
                // Sem1GradeCurrent is overwritten with the dropdown value.
                int sem1_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_sem1_grade")).SelectedValue);
                CheckBox locked_check = (CheckBox)gv_main.Rows[i].FindControl("cb_sem1_grade_locked");
                bool sem1_locked = locked_check.Checked;
                if (locked_check.Enabled)
                {
                    if (sem1_locked)
                    {
                        grades_update_sql_insert += ", Sem1GradeFinal = " + sem1_grade + ", Sem1GradeCurrent = " + sem1_grade + ", IsLockedSem1GradeFinal = " + sem1_locked;
                    }
                    else
                    {
                        grades_update_sql_insert += ", Sem1GradeFinal = " + sem1_grade + ", IsLockedSem1GradeFinal = " + sem1_locked;
                    }
                }
                    
            }


            // Semester 2 lives in column 18, far from semester 1, so the index pairs cannot be
            // derived from one another.
            if (gv_main.Columns[18].Visible == true)
            {
                int sem2_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_sem2_grade")).SelectedValue);
                CheckBox locked_check = (CheckBox)gv_main.Rows[i].FindControl("cb_sem2_grade_locked");
                bool sem2_locked = locked_check.Checked;
                if (locked_check.Enabled)
                {
                    if (sem2_locked)
                    {
                        grades_update_sql_insert += ", Sem2GradeFinal = " + sem2_grade + ", Sem2GradeCurrent = " + sem2_grade + ", IsLockedSem2GradeFinal = " + sem2_locked;
                    }
                    else
                    {
                        grades_update_sql_insert += ", Sem2GradeFinal = " + sem2_grade + ", IsLockedSem2GradeFinal = " + sem2_locked;
                    }
                }
            }

            // Trimester Grades

            if (gv_main.Columns[6].Visible == true)
            {
                // Trimester 1 (column 6), with the same rules: written only if the checkbox is
                // enabled, and Current is copied only when it is checked.
                int tri1_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_tri1_grade")).SelectedValue);
                CheckBox locked_check = (CheckBox)gv_main.Rows[i].FindControl("cb_tri1_grade_locked");
                bool tri1_locked = locked_check.Checked;
                if (locked_check.Enabled)
                {
                    if (tri1_locked)
                    {
                        grades_update_sql_insert += ", Tri1GradeFinal = " + tri1_grade + ", Tri1GradeCurrent = " + tri1_grade + ", IsLockedTri1GradeFinal = " + tri1_locked;
                    }
                    else
                    {
                        grades_update_sql_insert += ", Tri1GradeFinal = " + tri1_grade + ", IsLockedTri1GradeFinal = " + tri1_locked;
                    }
                }
                    
            }


            // Trimester 2 is column 11.
            if (gv_main.Columns[11].Visible == true)
            {
                int tri2_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_tri2_grade")).SelectedValue);
                CheckBox locked_check = (CheckBox)gv_main.Rows[i].FindControl("cb_tri2_grade_locked");
                bool tri2_locked = locked_check.Checked;
                if (locked_check.Enabled)
                {
                    if (tri2_locked)
                    {
                        grades_update_sql_insert += ", Tri2GradeFinal = " + tri2_grade + ", Tri2GradeCurrent = " + tri2_grade + ", IsLockedTri2GradeFinal = " + tri2_locked;
                    }
                    else
                    {
                        grades_update_sql_insert += ", Tri2GradeFinal = " + tri2_grade + ", IsLockedTri2GradeFinal = " + tri2_locked;
                    }
                }
            }

            // Trimester 3 is column 17.
            if (gv_main.Columns[17].Visible == true)
            {
                int tri3_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_tri3_grade")).SelectedValue);
                CheckBox locked_check = (CheckBox)gv_main.Rows[i].FindControl("cb_tri3_grade_locked");
                bool tri3_locked = locked_check.Checked;
                if (locked_check.Enabled)
                {
                    if (tri3_locked)
                    {
                        grades_update_sql_insert += ", Tri3GradeFinal = " + tri3_grade + ", Tri3GradeCurrent = " + tri3_grade + ", IsLockedTri3GradeFinal = " + tri3_locked;
                    }
                    else
                    {
                        grades_update_sql_insert += ", Tri3GradeFinal = " + tri3_grade + ", IsLockedTri3GradeFinal = " + tri3_locked;
                    }
                }
            }                

            // Final Hexmester Grades

            if (gv_main.Columns[4].Visible == true)
            {
                // Hexmester periods use columns 4, 5, 7, 9, 14 and 15, each with the same
                // enabled/locked handling as the quarters.
                int hex1_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_hex1_grade")).SelectedValue);
                CheckBox locked_check = (CheckBox)gv_main.Rows[i].FindControl("cb_hex1_grade_locked");
                bool hex1_locked = locked_check.Checked;
                if (locked_check.Enabled)
                {
                    if (hex1_locked)
                    {
                        grades_update_sql_insert += ", Hex1GradeFinal = " + hex1_grade + ", Hex1GradeCurrent = " + hex1_grade + ", IsLockedHex1GradeFinal = " + hex1_locked;
                    }
                    else
                    {
                        grades_update_sql_insert += ", Hex1GradeFinal = " + hex1_grade + ", IsLockedHex1GradeFinal = " + hex1_locked;
                    }
                }
            }


            // Hexmester 2, column 5.
            if (gv_main.Columns[5].Visible == true)
            {
                int hex2_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_hex2_grade")).SelectedValue);
                CheckBox locked_check = (CheckBox)gv_main.Rows[i].FindControl("cb_hex2_grade_locked");
                bool hex2_locked = locked_check.Checked;
                if (locked_check.Enabled)
                {
                    if (hex2_locked)
                    {
                        grades_update_sql_insert += ", Hex2GradeFinal = " + hex2_grade + ", Hex2GradeCurrent = " + hex2_grade + ", IsLockedHex2GradeFinal = " + hex2_locked;
                    }
                    else
                    {
                        grades_update_sql_insert += ", Hex2GradeFinal = " + hex2_grade + ", IsLockedHex2GradeFinal = " + hex2_locked;
                    }
                }
            }


            // Hexmester 3, column 7.
            if (gv_main.Columns[7].Visible == true)
            {
                int hex3_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_hex3_grade")).SelectedValue);
                CheckBox locked_check = (CheckBox)gv_main.Rows[i].FindControl("cb_hex3_grade_locked");
                bool hex3_locked = locked_check.Checked;
                if (locked_check.Enabled)
                {
                    if (hex3_locked)
                    {
                        grades_update_sql_insert += ", Hex3GradeFinal = " + hex3_grade + ", Hex3GradeCurrent = " + hex3_grade + ", IsLockedHex3GradeFinal = " + hex3_locked;
                    }
                    else
                    {
                        grades_update_sql_insert += ", Hex3GradeFinal = " + hex3_grade + ", IsLockedHex3GradeFinal = " + hex3_locked;
                    }
                }
            }


            // Hexmester 4, column 9.
            if (gv_main.Columns[9].Visible == true)
            {
                int hex4_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_hex4_grade")).SelectedValue);
                CheckBox locked_check = (CheckBox)gv_main.Rows[i].FindControl("cb_hex4_grade_locked");
                bool hex4_locked = locked_check.Checked;
                if (locked_check.Enabled)
                {
                    if (hex4_locked)
                    {
                        grades_update_sql_insert += ", Hex4GradeFinal = " + hex4_grade + ", Hex4GradeCurrent = " + hex4_grade + ", IsLockedHex4GradeFinal = " + hex4_locked;
                    }
                    else
                    {
                        grades_update_sql_insert += ", Hex4GradeFinal = " + hex4_grade + ", IsLockedHex4GradeFinal = " + hex4_locked;
                    }
                }

            }

            // Hexmester 5, column 14.
            if (gv_main.Columns[14].Visible == true)
            {
                int hex5_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_hex5_grade")).SelectedValue);
                CheckBox locked_check = (CheckBox)gv_main.Rows[i].FindControl("cb_hex5_grade_locked");
                bool hex5_locked = locked_check.Checked;
                if (locked_check.Enabled)
                {
                    if (hex5_locked)
                    {
                        grades_update_sql_insert += ", Hex5GradeFinal = " + hex5_grade + ", Hex5GradeCurrent = " + hex5_grade + ", IsLockedHex5GradeFinal = " + hex5_locked;
                    }
                    else
                    {
                        grades_update_sql_insert += ", Hex5GradeFinal = " + hex5_grade + ", IsLockedHex5GradeFinal = " + hex5_locked;
                    }
                }
            }


            // Hexmester 6, column 15.
            if (gv_main.Columns[15].Visible == true)
            {
                int hex6_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_hex6_grade")).SelectedValue);
                CheckBox locked_check = (CheckBox)gv_main.Rows[i].FindControl("cb_hex6_grade_locked");
                bool hex6_locked = locked_check.Checked;
                if (locked_check.Enabled)
                {
                    if (hex6_locked)
                    {
                        grades_update_sql_insert += ", Hex6GradeFinal = " + hex6_grade + ", Hex6GradeCurrent = " + hex6_grade + ", IsLockedHex6GradeFinal = " + hex6_locked;
                    }
                    else
                    {
                        grades_update_sql_insert += ", Hex6GradeFinal = " + hex6_grade + ", IsLockedHex6GradeFinal = " + hex6_locked;
                    }
                }
            }


            // Exam columns 1, 10, 16 and 19 each read their own dropdown and checkbox, but all
            // four write the same ExamGradeFinal, ExamGradeCurrent and IsLockedExamGradeFinal
            // fields.
            if (gv_main.Columns[1].Visible == true)
            {
                int exam_grade_s1_t1 = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_exam_grade_s1_t1")).SelectedValue);
                CheckBox locked_check = (CheckBox)gv_main.Rows[i].FindControl("cb_exam_grade_s1_t1_locked");
                bool exam_grade_s1_t1_locked = locked_check.Checked;
                if (locked_check.Enabled)
                {
                    if (exam_grade_s1_t1_locked)
                    {
                        grades_update_sql_insert += ", ExamGradeFinal = " + exam_grade_s1_t1 + ", ExamGradeCurrent = " + exam_grade_s1_t1 + ", IsLockedExamGradeFinal = " + exam_grade_s1_t1_locked;
                    }
                    else
                    {
                        grades_update_sql_insert += ", ExamGradeFinal = " + exam_grade_s1_t1 + ", IsLockedExamGradeFinal = " + exam_grade_s1_t1_locked;
                    }
                }

            }


            // Exam for trimester 2 (column 10) writes the same exam fields as column 1.
            if (gv_main.Columns[10].Visible == true)
            {
                int exam_grade_t2 = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_exam_grade_t2")).SelectedValue);
                CheckBox locked_check = (CheckBox)gv_main.Rows[i].FindControl("cb_exam_grade_t2_locked");
                bool exam_grade_t2_locked = locked_check.Checked;
                if (locked_check.Enabled)
                {
                    if (exam_grade_t2_locked)
                    {
                        grades_update_sql_insert += ", ExamGradeFinal = " + exam_grade_t2 + ", ExamGradeCurrent = " + exam_grade_t2 + ", IsLockedExamGradeFinal = " + exam_grade_t2_locked;
                    }
                    else
                    {
                        grades_update_sql_insert += ", ExamGradeFinal = " + exam_grade_t2 + ", IsLockedExamGradeFinal = " + exam_grade_t2_locked;
                    }
                }
            }

            // Exam for semester 2 or trimester 3 (column 16), again into the shared exam fields.
            if (gv_main.Columns[16].Visible == true)
            {
                int exam_grade_s2_t3 = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_exam_grade_s2_t3")).SelectedValue);
                CheckBox locked_check = (CheckBox)gv_main.Rows[i].FindControl("cb_exam_grade_s2_t3_locked");
                bool exam_grade_s2_t3_locked = locked_check.Checked;
                if (locked_check.Enabled)
                {
                    if (exam_grade_s2_t3_locked)
                    {
                        grades_update_sql_insert += ", ExamGradeFinal = " + exam_grade_s2_t3 + ", ExamGradeCurrent = " + exam_grade_s2_t3 + ", IsLockedExamGradeFinal = " + exam_grade_s2_t3_locked;
                    }
                    else
                    {
                        grades_update_sql_insert += ", ExamGradeFinal = " + exam_grade_s2_t3 + ", IsLockedExamGradeFinal = " + exam_grade_s2_t3_locked;
                    }
                }
            }

            // Final Year Grades

            if (gv_main.Columns[19].Visible == true)
            {
                // Year exam (column 19), also into the shared exam fields, with the same lock
                // handling.
                int exam_grade_year = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_exam_grade_year")).SelectedValue);
                CheckBox locked_check = (CheckBox)gv_main.Rows[i].FindControl("cb_exam_grade_year_locked");
                bool exam_grade_year_locked = locked_check.Checked;
                if (locked_check.Enabled)
                {
                    if (exam_grade_year_locked)
                    {
                        grades_update_sql_insert += ", ExamGradeFinal = " + exam_grade_year + ", ExamGradeCurrent = " + exam_grade_year + ", IsLockedExamGradeFinal = " + exam_grade_year_locked;
                    }
                    else
                    {
                        grades_update_sql_insert += ", ExamGradeFinal = " + exam_grade_year + ", IsLockedExamGradeFinal = " + exam_grade_year_locked;
                    }
                }
            }

            if (gv_main.Columns[20].Visible == true)
            {
                // Year grade (column 20) has its own YearGrade fields; locking copies the grade to
                // YearGradeCurrent.
                int year_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_year_grade")).SelectedValue);
                CheckBox locked_check = (CheckBox)gv_main.Rows[i].FindControl("cb_year_grade_locked");
                bool year_grade_locked = locked_check.Checked;
                if (locked_check.Enabled)
                {
                    if (year_grade_locked)
                    {
                        grades_update_sql_insert += ", YearGradeFinal = " + year_grade + ", YearGradeCurrent = " + year_grade + ", IsLockedYearGradeFinal = " + year_grade_locked;
                    }
                    else
                    {
                        grades_update_sql_insert += ", YearGradeFinal = " + year_grade + ", IsLockedYearGradeFinal = " + year_grade_locked;
                    }
                }
            }

            // Summer School Grade

            if (gv_main.Columns[21].Visible == true)
            {
                // Summer grade (column 21) follows the same enabled/locked rules as the other
                // periods.
                int summer_grade = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_summer_grade")).SelectedValue);
                CheckBox locked_check = (CheckBox)gv_main.Rows[i].FindControl("cb_summer_grade_locked");
                bool summer_locked = locked_check.Checked;
                if (locked_check.Enabled)
                {
                    if (summer_locked)
                    {
                        grades_update_sql_insert += ", SummerGradeFinal = " + summer_grade + ", SummerGradeCurrent = " + summer_grade + ", IsLockedSummerGradeFinal = " + summer_locked;
                    }
                    else
                    {
                        grades_update_sql_insert += ", SummerGradeFinal = " + summer_grade + ", IsLockedSummerGradeFinal = " + summer_locked;
                    }
                }
            }

            // Grade Percentages

            if (gv_main.Columns[22].Visible == true)
            {
                // Percentages (columns 22 to 26) come from label text, not from editable controls,
                // and carry no lock check. Visibility alone decides whether they are written, and
                // empty or non-numeric label text throws a FormatException.
                double sem1_percentage = Convert.ToDouble(((Label)gv_main.Rows[i].FindControl("lbl_sem1_current_percentage")).Text);
                grades_update_sql_insert += ", Sem1CurrentPercentage = " + sem1_percentage;
            }

            if (gv_main.Columns[23].Visible == true)
            {
                // Semester 2 percentage, column 23.
                double sem2_percentage = Convert.ToDouble(((Label)gv_main.Rows[i].FindControl("lbl_sem2_current_percentage")).Text);
                grades_update_sql_insert += ", Sem2CurrentPercentage = " + sem2_percentage;
            }

            if (gv_main.Columns[24].Visible == true)
            {
                // Trimester 1 percentage, column 24.
                double tri1_percentage = Convert.ToDouble(((Label)gv_main.Rows[i].FindControl("lbl_tri1_current_percentage")).Text);
                grades_update_sql_insert += ", Tri1CurrentPercentage = " + tri1_percentage;
            }

            if (gv_main.Columns[25].Visible == true)
            {
                // Trimester 2 percentage, column 25.
                double tri2_percentage = Convert.ToDouble(((Label)gv_main.Rows[i].FindControl("lbl_tri2_current_percentage")).Text);
                grades_update_sql_insert += ", Tri2CurrentPercentage = " + tri2_percentage;
            }

            if (gv_main.Columns[26].Visible == true)
            {
                // Trimester 3 percentage, column 26.
                double tri3_percentage = Convert.ToDouble(((Label)gv_main.Rows[i].FindControl("lbl_tri3_current_percentage")).Text);
                grades_update_sql_insert += ", Tri3CurrentPercentage = " + tri3_percentage;
            }

            // Comment

            int comment_id = Convert.ToInt32(((DropDownList)gv_main.Rows[i].FindControl("ddl_comment")).SelectedValue);

            // The comment is written for every row regardless of column visibility. That keeps
            // each SET clause non-empty: a row with no visible periods becomes "SET , CommentFinal
            // = n", which the Replace below turns into "SET CommentFinal = n".
            grades_update_sql_insert += ", CommentFinal = " + comment_id;

            // All four keys must match for the row to update. Each statement ends with ";" so the
            // whole batch can be sent as one command string.
            grades_update_sql_insert += " WHERE GradesID = " + grades_id + " AND StuRefNum = " + stu_refnum + " AND CourseNumber = " + course_number + " AND SectionID = " + section_number + ";";
        }

        // Fix and complete the SQL update statement and execute it

        grades_update_sql_insert = grades_update_sql_insert.Replace("SET , ", "SET ");

        // True only when the grid had no rows. Any row yields a full statement even after the
        // Replace.
        if (grades_update_sql_insert != "")
        {
            // The whole batch is sent in one RunNonQueryTransaction call rather than one call per
            // row.
            TelmeLio.DataAccess.RunNonQueryTransaction(grades_update_sql_insert);
        }

        // Runs even when nothing was sent, so the page always reloads its grade data after a save
        // attempt.
        LoadStudentGrades();

        // Called after LoadStudentGrades, so the grade rows are rebuilt from the freshly loaded
        // data.
        LoadGradeRows();
    }

    #endregion

}
