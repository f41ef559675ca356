/*
 * Handles the progress-report page's postbacks. These choose which students of a course section go
 * into a report, attach stock comments to a student, open, start or delete saved reports, and
 * write each student's rendered report HTML to a temporary table. The working selection is kept in
 * session DataTables keyed by course number, section ID, grade term code and student reference
 * number. Each selection handler first removes the current section's rows and then adds rows back
 * from the grid, so the table never holds stale entries for that section. The current section key
 * is read from the hdn_course_number, hdn_course_section_id and hdn_grade_term_code hidden fields,
 * which must be filled before these handlers run.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using Telerik.Web.UI;
using MySql.Data;
using MySql.Data.MySqlClient;
using TelmeLio;
using AldaTor;
using PrireTia;
using GalmeNia;
using ZENRETIXGenericFunctions;
using JMCSS_Attendance;
using JMCSS_Common;
using JMCSS_Common_Dal;
using JMCSS_Demographics;
using JMCSS_TeacherAssignments;
using JMCSS_Security;

public partial class progress_report : System.Web.UI.Page
{

    /// <summary>
    /// Rebuilds the current section's part of dt_course_students from the select-all box. All of
    /// that section's rows are dropped first. When the box is checked, one row is added for each
    /// grid row; when it is unchecked, the section keeps no rows. The above/below threshold filters
    /// are cleared first, because a manual select-all replaces any threshold selection.
    /// </summary>
    protected void cb_select_all_CheckedChanged(object sender, EventArgs e)
    {

        int pCourseNumber = Convert.ToInt32(hdn_course_number.Value);
        int pSectionID = Convert.ToInt32(hdn_course_section_id.Value);
        int pTermCode = Convert.ToInt32(hdn_grade_term_code.Value);

        cb_select_above.Checked = false;
        txt_select_above.Text = "";
        txt_select_above.Visible = false;

        cb_select_below.Checked = false;
        txt_select_below.Text = "";
        txt_select_below.Visible = false;

        DataTable dt_course_students = (DataTable)(Gradebook.GetSessionObj("dt_course_students"));

        // Accepting first makes every row Unchanged, so Delete only marks a row Deleted and leaves
        // indexes fixed during the loop. A row still in the Added state would be removed at once.
        // For example, with two Added matches at indexes 0 and 1, deleting index 0 would shift the
        // other row to 0, and the loop would then skip it at i = 1.
        dt_course_students.AcceptChanges();
        for (int cur_row_num=0;cur_row_num<dt_course_students.Rows.Count;cur_row_num++)
        {
            int dt_course_number = Convert.ToInt32(dt_course_students.Rows[cur_row_num]["CourseNumber"]);
            int dt_section_id = Convert.ToInt32(dt_course_students.Rows[cur_row_num]["CourseSectionID"]);
            int dt_term_code = Convert.ToInt32(dt_course_students.Rows[cur_row_num]["GradeTermCode"]);

            if (dt_course_number == pCourseNumber && dt_section_id == pSectionID && dt_term_code == pTermCode)
            {
                dt_course_students.Rows[cur_row_num].Delete();
            }
        }
        // This second accept removes the rows marked Deleted, so later counts and index loops see
        // only live rows.
        dt_course_students.AcceptChanges();

        if (cb_select_all.Checked)
        {
            for (int i = 0; i < gv_students.Rows.Count; i++)
            {
                // The student key comes from the lbl_sturefnum label in each grid row. The fourth
                // cell's first control is cast to the row's LinkButton, which is enabled only
                // while that student is selected.
                long stu_ref_num = Convert.ToInt64(((Label)(gv_students.Rows[i].FindControl("lbl_sturefnum"))).Text);
                ((CheckBox)(gv_students.Rows[i].FindControl("cb_selected"))).Checked = true;
                ((LinkButton)(gv_students.Rows[i].Cells[3].Controls[0])).Enabled = true;

                DataRow dr = dt_course_students.NewRow();
                dr["CourseNumber"] = pCourseNumber;
                dr["CourseSectionID"] = pSectionID;
                dr["GradeTermCode"] = pTermCode;
                dr["StuRefNum"] = stu_ref_num;
                dt_course_students.Rows.Add(dr);
            }
        }
        else
        {
            for (int i = 0; i < gv_students.Rows.Count; i++)
            {
                long stu_ref_num = Convert.ToInt64(((Label)(gv_students.Rows[i].FindControl("lbl_sturefnum"))).Text);
                ((CheckBox)(gv_students.Rows[i].FindControl("cb_selected"))).Checked = false;
                ((LinkButton)(gv_students.Rows[i].Cells[3].Controls[0])).Enabled = false;
            }
        }

        // Accepting the new rows leaves them Unchanged, so the delete loop of the next handler can
        // mark them without shifting indexes.
        dt_course_students.AcceptChanges();
        Session["dt_course_students"] = dt_course_students;

        // The count covers rows for every section stored in the session table, not only this one.
        // The buttons therefore stay enabled while any section has students selected.
        if (dt_course_students.Rows.Count > 0)
        {
            btn_search.Enabled = true;
            btn_save_report.Enabled = true;
            btn_calculate.Enabled = true;
        }
        else
        {
            btn_search.Enabled = false;
            btn_save_report.Enabled = false;
            btn_calculate.Enabled = false;
        }

        // When the section has no grade categories, the threshold boxes, the third grid column and
        // the calculate button are hidden again.
        CheckCategoryExists();

        update_panel_search.Update();

        // A nonzero office user ID runs DisableControls last, so its settings override the button
        // enabling done above.
        if (Convert.ToInt32(Session["OfficeUserID"]) != 0) { DisableControls(); }

    }

    /// <summary>
    /// Turns the "above" threshold mode on or off. Turning it on clears the "below" mode and
    /// select-all. It also shows the textbox with a default of 3.00 on a grade-scale course or 80
    /// otherwise. No students are selected here; btn_go applies the threshold later.
    /// </summary>
    protected void cb_select_above_CheckedChanged(object sender, EventArgs e)
    {

        bool IsGradeScaleBased = Convert.ToBoolean(hdn_IsGradeScaleBased.Value);

        if (cb_select_above.Checked)
        {
            cb_select_below.Checked = false;
            txt_select_above.Visible = true;
            txt_select_below.Visible = false;

            if (IsGradeScaleBased)
            {
                txt_select_above.Text = "3.00";
            }
            else
            {
                txt_select_above.Text = "80";
            }

            txt_select_below.Text = "";

            cb_select_all.Checked = false;
        }
        else
        {
            cb_select_below.Checked = false;
            txt_select_above.Visible = false;
            txt_select_below.Visible = false;

            txt_select_above.Text = "";
            txt_select_below.Text = "";

            cb_select_all.Checked = false;
        }

        // The go button appears only while one of the two threshold modes is on, because
        // btn_go_Click has nothing to apply otherwise.
        if (!cb_select_above.Checked && !cb_select_below.Checked) { btn_go.Visible = false; }
        else { btn_go.Visible = true; }

        update_panel_search.Update();

    }

    /// <summary>
    /// Mirrors the "above" handler for the "below" mode. The defaults are 1.00 on a grade scale and
    /// 60 otherwise. The two modes and select-all are kept mutually exclusive.
    /// </summary>
    protected void cb_select_below_CheckedChanged(object sender, EventArgs e)
    {

        bool IsGradeScaleBased = Convert.ToBoolean(hdn_IsGradeScaleBased.Value);

        if (cb_select_below.Checked)
        {
            cb_select_above.Checked = false;
            txt_select_below.Visible = true;
            txt_select_above.Visible = false;

            if (IsGradeScaleBased)
            {
                txt_select_below.Text = "1.00";
            }
            else
            {
                txt_select_below.Text = "60";
            }

            txt_select_above.Text = "";

            cb_select_all.Checked = false;
        }
        else
        {
            cb_select_above.Checked = false;
            txt_select_below.Visible = false;
            txt_select_above.Visible = false;

            txt_select_below.Text = "";
            txt_select_above.Text = "";

            cb_select_all.Checked = false;
        }

        if (!cb_select_above.Checked && !cb_select_below.Checked) { btn_go.Visible = false; }
        else { btn_go.Visible = true; }

        update_panel_search.Update();

    }

    /// <summary>
    /// Updates one student's selection. The student's row for the current section is removed and is
    /// added back only if the box is now checked. The whole grid is then rescanned so that
    /// select-all and each row's link button match the checkboxes.
    /// </summary>
    protected void cb_selected_CheckedChanged(object sender, EventArgs e)
    {

        CheckBox ctrl_cb = (CheckBox)sender;
        // A checkbox in a GridView template has the GridViewRow as its naming container, which
        // gives access to that row's student label.
        GridViewRow row = (GridViewRow)ctrl_cb.NamingContainer;

        int pCourseNumber = Convert.ToInt32(hdn_course_number.Value);
        int pSectionID = Convert.ToInt32(hdn_course_section_id.Value);
        int pTermCode = Convert.ToInt32(hdn_grade_term_code.Value);
        int pProgressReportId = 0;
        if (hdn_progress_report_id.Value != "") { pProgressReportId = Convert.ToInt32(hdn_progress_report_id.Value); }
        long StuRefNum = Convert.ToInt64(((Label)(row.FindControl("lbl_sturefnum"))).Text);

        DataTable dt_course_students = (DataTable)(Gradebook.GetSessionObj("dt_course_students"));
        // The same accept, mark and accept pattern as in the select-all handler keeps indexes
        // stable while deleting. At most one row per student is expected for this section, but
        // every match is removed.
        dt_course_students.AcceptChanges();
        for (int cur_row_num = 0; cur_row_num < dt_course_students.Rows.Count; cur_row_num++)
        {
            int dt_course_number = Convert.ToInt32(dt_course_students.Rows[cur_row_num]["CourseNumber"]);
            int dt_section_id = Convert.ToInt32(dt_course_students.Rows[cur_row_num]["CourseSectionID"]);
            int dt_term_code = Convert.ToInt32(dt_course_students.Rows[cur_row_num]["GradeTermCode"]);
            long dt_stu_ref_num = Convert.ToInt64(dt_course_students.Rows[cur_row_num]["StuRefNum"]);

            if (dt_stu_ref_num == StuRefNum && dt_course_number == pCourseNumber && dt_section_id == pSectionID && dt_term_code == pTermCode)
            {
                dt_course_students.Rows[cur_row_num].Delete();
            }
        }
        dt_course_students.AcceptChanges();

        if (ctrl_cb.Checked)
        {
            DataRow dr = dt_course_students.NewRow();
            dr["CourseNumber"] = pCourseNumber;
            dr["CourseSectionID"] = pSectionID;
            dr["GradeTermCode"] = pTermCode;
            dr["StuRefNum"] = StuRefNum;
            dt_course_students.Rows.Add(dr);
        }
        else
        {
            // Unchecking a student clears the comment list box and the additional comments
            // textbox. The student's rows in the comment session tables are not touched here.
            lbox_comments.SelectedIndex = -1;
            txt_additional_comments.Text = "";
        }

        // Select-all starts checked and is cleared by the first unchecked row found. An empty grid
        // therefore leaves it checked.
        cb_select_all.Checked = true;
        for (int i = 0; i < gv_students.Rows.Count; i++)
        {
            CheckBox ctrl_cb_check = (CheckBox)(gv_students.Rows[i].FindControl("cb_selected"));
            LinkButton ctrl_lb = (LinkButton)(gv_students.Rows[i].Cells[3].Controls[0]);

            if (ctrl_cb_check.Checked == false)
            {
                cb_select_all.Checked = false;
                ctrl_lb.Enabled = false;
            }
            else
            {
                ctrl_lb.Enabled = true;
            }
        }

        Session["dt_course_students"] = dt_course_students;

        if (dt_course_students.Rows.Count > 0)
        {
            btn_search.Enabled = true;
            btn_save_report.Enabled = true;
            btn_calculate.Enabled = true;
        }
        else
        {
            btn_search.Enabled = false;
            btn_save_report.Enabled = false;
            btn_calculate.Enabled = false;
        }

        update_panel_search.Update();

        if (Convert.ToInt32(Session["OfficeUserID"]) != 0) { DisableControls(); }

    }

    /// <summary>
    /// Replaces the comment rows of the student shown in lbl_sturefnum_data, for the current
    /// section, with one row for each item selected in lbox_comments. Selecting nothing leaves that
    /// student with no comment rows.
    /// </summary>
    protected void lbox_comments_SelectedIndexChanged(object sender, EventArgs e)
    {

        int pCourseNumber = Convert.ToInt32(hdn_course_number.Value);
        int pSectionID = Convert.ToInt32(hdn_course_section_id.Value);
        int pTermCode = Convert.ToInt32(hdn_grade_term_code.Value);
        long pStuRefNum = Convert.ToInt64(lbl_sturefnum_data.Text);

        DataTable dt_student_comments = (DataTable)Gradebook.GetSessionObj("dt_student_comments");

        // The Select filter only tests whether the student has any rows, so the delete pass runs
        // only when there is something to remove. All four keys are numeric, so the filter needs
        // no quoting.
        DataRow[] dr_rows = dt_student_comments.Select("CourseNumber = " + pCourseNumber.ToString() + " AND CourseSectionID = " + pSectionID.ToString() + " AND GradeTermCode = " + pTermCode.ToString() + " AND StuRefNum = " + pStuRefNum.ToString());
        if (dr_rows.Length != 0)
        {
            int origCount = dt_student_comments.Rows.Count;
            // The accept before deleting follows the same pattern as the course-students handlers,
            // so Delete marks rows instead of removing them mid-loop.
            dt_student_comments.AcceptChanges();
            for (int cur_row_num = 0; cur_row_num < origCount; cur_row_num++)
            {
                int dt_course_number = Convert.ToInt32(dt_student_comments.Rows[cur_row_num]["CourseNumber"]);
                int dt_section_id = Convert.ToInt32(dt_student_comments.Rows[cur_row_num]["CourseSectionID"]);
                int dt_term_code = Convert.ToInt32(dt_student_comments.Rows[cur_row_num]["GradeTermCode"]);
                long dt_stu_ref_num = Convert.ToInt64(dt_student_comments.Rows[cur_row_num]["StuRefNum"]);

                if (dt_stu_ref_num == pStuRefNum && dt_course_number == pCourseNumber && dt_section_id == pSectionID && dt_term_code == pTermCode)
                {
                    dt_student_comments.Rows[cur_row_num].Delete();
                }
            }
            dt_student_comments.AcceptChanges();
        }

        // Each selected item becomes one row. The item's Value is parsed as the CommentNumber, and
        // its display text is copied as the Comment.
        for (int i = 0; i < lbox_comments.Items.Count; i++)
        {
            if (lbox_comments.Items[i].Selected)
            {
                DataRow dr = dt_student_comments.NewRow();
                dr["CourseNumber"] = pCourseNumber;
                dr["CourseSectionID"] = pSectionID;
                dr["GradeTermCode"] = pTermCode;
                dr["StuRefNum"] = pStuRefNum;
                dr["CommentNumber"] = Convert.ToInt32(lbox_comments.Items[i].Value);
                dr["Comment"] = lbox_comments.Items[i].Text;
                dt_student_comments.Rows.Add(dr);
            }
        }

        // The table is written back to session so that a later save can read the current comment
        // choices.
        Session["dt_student_comments"] = dt_student_comments;

        update_panel_search.Update();

    }

    /// <summary>
    /// Lists the current teacher's saved reports. If any exist, they are bound to both report list
    /// boxes, with the first item preselected in one and none in the other, and the report popup is
    /// shown. With no saved reports, it goes straight to a new report using the default term.
    /// </summary>
    protected void LoadProgressReports()
    {

        string ProgressReportsTblName;
        ProgressReportsTblName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports");

        int pTeacherNumber = Gradebook.GetCurrentTeacherNum();

        // The table name is resolved per year and building by SqlTableDefinitions. A row whose
        // name is exactly 'xTEMPxREPORTx999x' is left out of the list.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT ProgressReportId, ProgressReportName FROM " + ProgressReportsTblName + " WHERE TeacherNumber = " + pTeacherNumber.ToString() + " AND ProgressReportName <> 'xTEMPxREPORTx999x';");

        if (dt.Rows.Count > 0)
        {
            lbox_progress_reports.DataTextField = "ProgressReportName";
            lbox_progress_reports.DataValueField = "ProgressReportId";
            lbox_progress_reports.DataSource = dt;
            lbox_progress_reports.DataBind();
            lbox_progress_reports.SelectedIndex = 0;

            lbox_progress_reports_saved.DataTextField = "ProgressReportName";
            lbox_progress_reports_saved.DataValueField = "ProgressReportId";
            lbox_progress_reports_saved.DataSource = dt;
            lbox_progress_reports_saved.DataBind();
            lbox_progress_reports_saved.SelectedIndex = -1;

            mpe_reports.Show();
            update_panel_reports.Update();
        }
        else
        {
            cb_present_grade.Checked = true;
            cb_score_summary.Checked = true;
            // The date is built as month/day/year without zero padding. For example, month 3 and
            // day 7 give "3/7/" followed by the four-digit year.
            txt_report_date.Text = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();

            int pTermCode;
            pTermCode = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));
            // A report ID of "0" marks the page as working on a report that has not been saved.
            hdn_progress_report_id.Value = "0";
            LoadTeacherCourseSections(pTermCode);

            // With no course sections in ddl_courses, the "not loaded" panel is shown and no
            // students or comments are loaded.
            if (ddl_courses.Items.Count < 1)
            {
                pnl_courses_loaded_NOT.Visible = true;
                pnl_courses_loaded.Visible = false;
            }
            else
            {
                pnl_courses_loaded_NOT.Visible = false;
                pnl_courses_loaded.Visible = true;
                string CurCourseNumberAndSectionID;
                // When this session value is not empty, it must match one of ddl_courses' item
                // values, because it is assigned straight to SelectedValue to preselect the
                // course.
                CurCourseNumberAndSectionID = Session["CourseNumberSection"].ToString();
                if (CurCourseNumberAndSectionID != "")
                {
                    ddl_courses.SelectedValue = CurCourseNumberAndSectionID;
                }
                LoadStudents();
                LoadStudentComments();
                mpe_reports.Hide();

                // Sending to the office is disabled for this freshly started report.
                btn_send_to_office.Enabled = false;
            }
        }

        update_panel_search.Update();

    }

    /// <summary>
    /// Applies the threshold typed in the visible box. The current section's rows are cleared, and
    /// then only the students whose lbl_percentage value is strictly beyond the threshold are
    /// selected. Students outside the threshold are unchecked and their link buttons disabled.
    /// </summary>
    protected void btn_go_Click(object sender, EventArgs e)
    {

        int pCourseNumber = Convert.ToInt32(hdn_course_number.Value);
        int pSectionID = Convert.ToInt32(hdn_course_section_id.Value);
        int pTermCode = Convert.ToInt32(hdn_grade_term_code.Value);

        bool IsGradeScaleBased = Convert.ToBoolean(hdn_IsGradeScaleBased.Value);

        DataTable dt_course_students = (DataTable)(Gradebook.GetSessionObj("dt_course_students"));

        dt_course_students.AcceptChanges();

        //remove existing entries for this course/section/term
        for (int cur_row_num = 0; cur_row_num < dt_course_students.Rows.Count; cur_row_num++)
        {
            int dt_course_number = Convert.ToInt32(dt_course_students.Rows[cur_row_num]["CourseNumber"]);
            int dt_section_id = Convert.ToInt32(dt_course_students.Rows[cur_row_num]["CourseSectionID"]);
            int dt_term_code = Convert.ToInt32(dt_course_students.Rows[cur_row_num]["GradeTermCode"]);

            if (dt_course_number == pCourseNumber && dt_section_id == pSectionID && dt_term_code == pTermCode)
            {
                dt_course_students.Rows[cur_row_num].Delete();
            }
        }
        dt_course_students.AcceptChanges();


        if (cb_select_above.Checked)
        {
            double txt_value;

            // On a non-grade-scale course, the typed value is divided by 100 to match the
            // fractional percentage label. For example, 80 becomes 0.80, so a label of 0.85 is
            // selected and a label of exactly 0.80 is not.
            if (IsGradeScaleBased) { txt_value = Convert.ToDouble(txt_select_above.Text); }
            else { txt_value = Convert.ToDouble(txt_select_above.Text) / 100; }

            for (int i = 0; i < gv_students.Rows.Count; i++)
            {

                long stu_ref_num = Convert.ToInt64(((Label)(gv_students.Rows[i].FindControl("lbl_sturefnum"))).Text);
                double cur_value = Convert.ToDouble(((Label)(gv_students.Rows[i].FindControl("lbl_percentage"))).Text);

                CheckBox ctrl_cb = (CheckBox)(gv_students.Rows[i].FindControl("cb_selected"));
                LinkButton ctrl_lb = (LinkButton)(gv_students.Rows[i].Cells[3].Controls[0]);

                // The strict comparison leaves students exactly at the threshold unselected.
                if (txt_value < cur_value)
                {
                    ctrl_cb.Checked = true;
                    ctrl_lb.Enabled = true;

                    DataRow dr = dt_course_students.NewRow();
                    dr["CourseNumber"] = pCourseNumber;
                    dr["CourseSectionID"] = pSectionID;
                    dr["GradeTermCode"] = pTermCode;
                    dr["StuRefNum"] = stu_ref_num;
                    dt_course_students.Rows.Add(dr);
                }
                else
                {
                    ctrl_cb.Checked = false;
                    ctrl_lb.Enabled = false;
                }
            }
        }

        // The checkbox handlers keep the above and below modes exclusive, so at most one of these
        // two blocks runs on a click.
        if (cb_select_below.Checked)
        {
            double txt_value;

            if (IsGradeScaleBased) { txt_value = Convert.ToDouble(txt_select_below.Text); }
            else { txt_value = Convert.ToDouble(txt_select_below.Text) / 100; }

            for (int i = 0; i < gv_students.Rows.Count; i++)
            {

                long stu_ref_num = Convert.ToInt64(((Label)(gv_students.Rows[i].FindControl("lbl_sturefnum"))).Text);
                double cur_value = Convert.ToDouble(((Label)(gv_students.Rows[i].FindControl("lbl_percentage"))).Text);

                CheckBox ctrl_cb = (CheckBox)(gv_students.Rows[i].FindControl("cb_selected"));
                LinkButton ctrl_lb = (LinkButton)(gv_students.Rows[i].Cells[3].Controls[0]);

                if (txt_value > cur_value)
                {
                    ctrl_cb.Checked = true;
                    ctrl_lb.Enabled = true;

                    DataRow dr = dt_course_students.NewRow();
                    dr["CourseNumber"] = pCourseNumber;
                    dr["CourseSectionID"] = pSectionID;
                    dr["GradeTermCode"] = pTermCode;
                    dr["StuRefNum"] = stu_ref_num;
                    dt_course_students.Rows.Add(dr);
                }
                else
                {
                    ctrl_cb.Checked = false;
                    ctrl_lb.Enabled = false;
                }
            }
        }

        Session["dt_course_students"] = dt_course_students;

        // Only search and save are toggled here; btn_calculate keeps the state it had.
        if (dt_course_students.Rows.Count > 0)
        {
            btn_search.Enabled = true;
            btn_save_report.Enabled = true;
        }
        else
        {
            btn_search.Enabled = false;
            btn_save_report.Enabled = false;
        }

        update_panel_search.Update();

        if (Convert.ToInt32(Session["OfficeUserID"]) != 0) { DisableControls(); }

    }

    /// <summary>
    /// Deletes the report selected in lbox_progress_reports together with its comment,
    /// additional-comment and course-student rows. All four deletes run in one transaction, and the
    /// report list is rebuilt afterwards.
    /// </summary>
    protected void btn_delete_reports_Click(object sender, EventArgs e)
    {

        string ProgressReportsTblName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports");
        string ProgressReportsCourseStudentsTblName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReport_CourseStudents");
        string ProgressReportsCommentsTblName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReport_Comments");
        string ProgressReportsAdditionalCommentsTblName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReport_AdditionalComments");

        int rem_row = lbox_progress_reports.SelectedIndex;
        if (rem_row >= 0)
        {
            int selected_id = Convert.ToInt32(lbox_progress_reports.SelectedValue);

            // The child tables are cleared before the parent report row, so no child rows point at
            // a report that no longer exists.
            DataAccess.RunNonQueryTransaction("DELETE FROM " + ProgressReportsAdditionalCommentsTblName + " WHERE ProgressReportID = " + selected_id.ToString() + ";" +
                    "DELETE FROM " + ProgressReportsCommentsTblName + " WHERE ProgressReportID = " + selected_id.ToString() + ";" +
                    "DELETE FROM " + ProgressReportsCourseStudentsTblName + " WHERE ProgressReportID = " + selected_id.ToString() + ";" +
                    "DELETE FROM " + ProgressReportsTblName + " WHERE ProgressReportID = " + selected_id.ToString() + ";");

            lbox_progress_reports.SelectedIndex = rem_row - 1;
        }

        // The reload runs even when nothing was selected. If the teacher has no reports left,
        // LoadProgressReports starts a new report instead of showing the list.
        LoadProgressReports();

    }

    /// <summary>
    /// Starts a new, unsaved report with default options and today's date for the default term.
    /// Search and save stay disabled until students are selected.
    /// </summary>
    protected void btn_new_reports_Click(object sender, EventArgs e)
    {

        cb_present_grade.Checked = true;
        cb_score_summary.Checked = true;
        txt_report_date.Text = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        lbl_report_name_data.Text = "** New Report **";

        int pTermCode;
        pTermCode = Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));
        LoadTeacherCourseSections(pTermCode);

        LoadStudents();
        LoadStudentComments();

        // The ID is set to "0" after the loads, which marks the report as unsaved for later
        // saving.
        hdn_progress_report_id.Value = "0";

        mpe_reports.Hide();

        btn_save_report.Enabled = false;
        btn_search.Enabled = false;

        update_panel_search.Update();

    }

    /// <summary>
    /// Opens the report selected in the list. Its header row sets the option checkboxes, the date
    /// and the term. The three session tables are refilled from the report's child tables, and the
    /// page is then rebuilt for the report's default term.
    /// </summary>
    protected void btn_ok_reports_Click(object sender, EventArgs e)
    {

        string ProgressReportsTblName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports");
        string ProgressReportsCourseStudentsTblName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReport_CourseStudents");
        string ProgressReportsCommentsTblName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReport_Comments");
        string ProgressReportsAdditionalCommentsTblName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReport_AdditionalComments");
        string TeacherCommentsTblName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_TeacherComments");
        string GradesTblName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        int pTeacherNumber = Gradebook.GetCurrentTeacherNum();

        int nProgressReportID = Convert.ToInt32(lbox_progress_reports.SelectedItem.Value);
        string rep_name = lbox_progress_reports.SelectedItem.Text;
        lbl_report_name_data.Text = rep_name;

        // DATE_FORMAT returns the dates already as mm/dd/yyyy text, so ReportDate can go straight
        // into the textbox.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT ProgressReportId " +
                ", ProgressReportName " +
                ", DATE_FORMAT(ReportDate, '%m/%d/%Y') AS ReportDate " +
                ", IncludePresentGrade " +
                ", IncludeScoreSummary " +
                ", IsConsolidated " +
                ", DefaultTermCode " +
                ", DATE_FORMAT(UpdateDate, '%m/%d/%Y') AS UpdateDate " +
                "FROM " + ProgressReportsTblName + " WHERE ProgressReportId = " + nProgressReportID.ToString() + ";");

        cb_present_grade.Checked = Convert.ToBoolean(dt.Rows[0]["IncludePresentGrade"]);
        cb_score_summary.Checked = Convert.ToBoolean(dt.Rows[0]["IncludeScoreSummary"]);
        cb_consolidate.Checked = Convert.ToBoolean(dt.Rows[0]["IsConsolidated"]);
        txt_report_date.Text = Convert.ToString(dt.Rows[0]["ReportDate"]);
        int nDefaultSectionTerm = Convert.ToInt32(dt.Rows[0]["DefaultTermCode"]);

        hdn_progress_report_id.Value = nProgressReportID.ToString();

        // The join with the grades table keeps only students still in the class, so students who
        // left are dropped from a reopened report. DISTINCT keeps one row per key even if several
        // grade rows match, because the join does not include the term.
        DataTable dt_course_students = DataAccess.RunSqlQuerywithDataTable(
            "SELECT DISTINCT r.CourseNumber" +
                ", r.CourseSectionID" +
                ", r.GradeTermCode" +
                ", r.StuRefNum " +
            "FROM " + ProgressReportsCourseStudentsTblName + " r " +
            "JOIN " + GradesTblName + " g" +
                " ON (r.CourseNumber = g.CourseNumber AND r.CourseSectionID = g.SectionID AND r.StuRefNum = g.StuRefNum) " +
            "WHERE r.ProgressReportId = " + nProgressReportID.ToString() +
            " AND g.IsStudentStillInClass = 1;");

        Session["dt_course_students"] = dt_course_students;

        // The join with the teacher comments table supplies the comment text and keeps only
        // comments owned by the current teacher.
        DataTable dt_student_comments = DataAccess.RunSqlQuerywithDataTable(
            "SELECT DISTINCT rc.CourseNumber" +
                ", rc.CourseSectionID" +
                ", rc.GradeTermCode" +
                ", rc.StuRefNum" +
                ", c.CommentNumber" +
                ", c.Comment " +
            "FROM " + ProgressReportsCommentsTblName + " rc " +
            "JOIN " + TeacherCommentsTblName + " c" +
                " ON (rc.CommentNumber = c.CommentNumber) " +
            "JOIN " + GradesTblName + " g" +
                " ON (rc.CourseNumber = g.CourseNumber AND rc.CourseSectionID = g.SectionID AND rc.StuRefNum = g.StuRefNum) " +
            "WHERE rc.ProgressReportId = " + nProgressReportID.ToString() +
            " AND c.TeacherNumber = " + pTeacherNumber.ToString() +
            " AND g.IsStudentStillInClass = 1;");

        Session["dt_student_comments"] = dt_student_comments;

        // Additional free-text comments are filtered the same way, so they follow only the
        // students still enrolled.
        DataTable dt_student_additional_comments = DataAccess.RunSqlQuerywithDataTable(
            "SELECT DISTINCT r.CourseNumber" +
                ", r.CourseSectionID" +
                ", r.GradeTermCode" +
                ", r.StuRefNum" +
                ", r.AdditionalComments " +
            "FROM " + ProgressReportsAdditionalCommentsTblName + " r " +
            "JOIN " + GradesTblName + " g" +
                " ON (r.CourseNumber = g.CourseNumber AND r.CourseSectionID = g.SectionID AND r.StuRefNum = g.StuRefNum) " +
            "WHERE r.ProgressReportId = " + nProgressReportID.ToString() +
            " AND g.IsStudentStillInClass = 1;");

        Session["dt_student_additional_comments"] = dt_student_additional_comments;

        // The session tables are stored before these loads run, and the sections are loaded for
        // the term saved with the report rather than the session default.
        LoadTeacherCourseSections(nDefaultSectionTerm);
        LoadStudents();
        LoadStudentComments();

        // As in the selection handlers, the buttons depend on whether the reopened report has any
        // students left after the enrollment filter.
        if (dt_course_students.Rows.Count > 0)
        {
            btn_search.Enabled = true;
            btn_save_report.Enabled = true;
            btn_calculate.Enabled = true;
        }
        else
        {
            btn_search.Enabled = false;
            btn_save_report.Enabled = false;
            btn_calculate.Enabled = false;
        }

        mpe_reports.Hide();
        update_panel_search.Update();

    }

    /// <summary>
    /// Binds each standard's nested benchmark repeater to the child rows of the
    /// "StandardsBenchmarks" relation. Header and footer items are skipped because they have no
    /// data row. The bound DataSet must define a relation with that name.
    /// </summary>
    protected void rpt_standards_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {

        if (e.Item.ItemType == ListItemType.Item ||
            e.Item.ItemType == ListItemType.AlternatingItem)
        {

            Repeater rpt_benchmarks = e.Item.FindControl("rpt_benchmarks") as Repeater;
            rpt_benchmarks.DataSource = ((System.Data.DataRowView)e.Item.DataItem).CreateChildView("StandardsBenchmarks");
            rpt_benchmarks.DataBind();

        }

    }

    /// <summary>
    /// Binds each benchmark's nested results repeater through the "BenchmarksResults" relation, one
    /// level below the standards repeater.
    /// </summary>
    protected void rpt_benchmarks_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {

        if (e.Item.ItemType == ListItemType.Item ||
            e.Item.ItemType == ListItemType.AlternatingItem)
        {

            Repeater rpt_results = e.Item.FindControl("rpt_results") as Repeater;
            rpt_results.DataSource = ((System.Data.DataRowView)e.Item.DataItem).CreateChildView("BenchmarksResults");
            rpt_results.DataBind();

        }

    }

    /// <summary>
    /// Binds the assignment results for a benchmark through "AssignmentsBenchmarksResults" and sets
    /// two placeholders. A calculation type of 0 hides the calculated result.
    /// </summary>
    protected void rpt_benchmarks_assignments_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {

        if (e.Item.ItemType == ListItemType.Item ||
            e.Item.ItemType == ListItemType.AlternatingItem)
        {

            Repeater rpt_results_assignments = e.Item.FindControl("rpt_results_assignments") as Repeater;
            rpt_results_assignments.DataSource = ((System.Data.DataRowView)e.Item.DataItem).CreateChildView("AssignmentsBenchmarksResults");
            rpt_results_assignments.DataBind();

            PlaceHolder ph_show_calculated_result = (PlaceHolder)e.Item.FindControl("ph_show_calculated_result");
            PlaceHolder ph_assessment_calculation = (PlaceHolder)e.Item.FindControl("ph_assessment_calculation");
            int BenchmarkCalculationType = Convert.ToInt32(((Label)e.Item.FindControl("lbl_assessment_calculation_type")).Text);
            if (BenchmarkCalculationType == 0) { ph_show_calculated_result.Visible = false; }
            else { ph_show_calculated_result.Visible = true; }

            // At or after the school year tested here, the calculation section is shown and the
            // calculated result follows the calculation type. For earlier years, both placeholders
            // are hidden whatever the type.
            if (pSchoolYearAsOfFall >= 2019)
            {
                if (BenchmarkCalculationType == 0) { ph_show_calculated_result.Visible = false; }
                else { ph_show_calculated_result.Visible = true; }
                ph_assessment_calculation.Visible = true;
            }
            else
            {
                ph_show_calculated_result.Visible = false;
                ph_assessment_calculation.Visible = false;
            }
        }

    }

    /// <summary>
    /// Returns true only for the three client numbers listed in the switch; every other client
    /// number returns false.
    /// </summary>
    public static bool IsHideRoundedAverageClient()
    {
        bool HideRoundedAverageClient = false;

        long clientNumber = Lic_Specs.GetClientNumAsLong();

        switch (clientNumber)
        {
            case 1519:
            case 2410:
            case 2412:
                HideRoundedAverageClient = true;
                break;
            default:
                break;
        }

        return HideRoundedAverageClient;
    }

    /// <summary>
    /// Looks up grade categories for the current section, term and the section's teacher. With
    /// none, the threshold checkboxes, the third grid column and the calculate button are hidden.
    /// Otherwise they are shown again.
    /// </summary>
    public void CheckCategoryExists()
    {

        string CategoriesTblName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Categories");

        int pCourseNumber = Convert.ToInt32(hdn_course_number.Value);
        int pSectionID = Convert.ToInt32(hdn_course_section_id.Value);
        // The teacher number comes from the section's hidden field rather than the signed-in
        // teacher, so the lookup uses the section's own teacher.
        int pTeacherNumber = Convert.ToInt32(hdn_course_section_teacher_number.Value);
        int pTermCode = Convert.ToInt32(hdn_grade_term_code.Value);

        DataTable cat_dt = DataAccess.RunSqlQuerywithDataTable("SELECT CategoryID FROM " + CategoriesTblName +
            " WHERE CourseNumber = " + pCourseNumber.ToString() +
            " AND SectionID = " + pSectionID.ToString() +
            " AND TeacherNumber = " + pTeacherNumber.ToString() +
            " AND GradeTermCode = " + pTermCode.ToString() + ";");

        if (cat_dt.Rows.Count == 0)
        {
            cb_select_above.Checked = false;
            cb_select_above.Visible = false;
            cb_select_below.Checked = false;
            cb_select_below.Visible = false;

            gv_students.Columns[2].Visible = false;
            btn_calculate.Visible = false;
        }
        else
        {
            cb_select_above.Visible = true;
            cb_select_below.Visible = true;

            gv_students.Columns[2].Visible = true;
            btn_calculate.Visible = true;
        }

        update_panel_search.Update();

    }

    /// <summary>
    /// Renders the report repeater to an HTML string and cuts it into one record per student using
    /// marker divs. Each record's key is read from its attributes, and the record is inserted into
    /// the temporary report table. Consolidated reports render rpt_students_main; the others render
    /// rpt_courses.
    /// </summary>
    protected void CreateHtmlForTempTable()
    {

        string pReportTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_ProgressReports_Temp");

        // The date is reformatted for MySQL and escaped, because it is spliced into the INSERT
        // inside quotes. A null result becomes an empty string before escaping.
        string pReportDate = Common_thread_safe.ReformatDateForMySQL(txt_report_date.Text);
        pReportDate = MySqlHelper.EscapeString(pReportDate ?? "");

        int pTeacherNum = Gradebook.GetCurrentTeacherNum();

        bool pIsConsolidated = cb_consolidate.Checked;

        /********************************************/

        string html_output = "";
        if (!pIsConsolidated)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.IO.TextWriter tw = new System.IO.StringWriter(sb);
            HtmlTextWriter hw = new HtmlTextWriter(tw);

            rpt_courses.RenderControl(hw);

            html_output = sb.ToString();
        }
        else
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            System.IO.TextWriter tw = new System.IO.StringWriter(sb);
            HtmlTextWriter hw = new HtmlTextWriter(tw);

            rpt_students_main.RenderControl(hw);

            html_output = sb.ToString();
        }

        /********************************************/

        string pReportTextStart = "<div id=\"div_start_record\"";
        string pReportTextEnd = "<div id=\"div_end_record\" style=\"display:none\"></div>";

        // Both markers act as separators and empty pieces are dropped. For example, text before
        // the first start marker, a record body, and text after an end marker become separate
        // pieces. Only the pieces that carry the key attributes are used further.
        var cur_result_rows = html_output.Split(new string[] { pReportTextStart, pReportTextEnd }, StringSplitOptions.RemoveEmptyEntries);

        foreach (string cur_row in cur_result_rows)
        {
            string ct_val1 = cur_row.ToString();

            // The attributes must appear in exactly this order, separated by single spaces and
            // with single-quoted digits, or that piece is skipped.
            System.Text.RegularExpressions.Regex rex = new System.Text.RegularExpressions.Regex(@"CourseNumber='(?<CourseNumber>[0-9]+)' CourseSectionID='(?<CourseSectionID>[0-9]+)' GradeTermCode='(?<GradeTermCode>[0-9]+)' StuRefNum='(?<StuRefNum>[0-9]+)'", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            System.Text.RegularExpressions.Match m = rex.Match(ct_val1);

            string mtch_CourseNumber = m.Groups["CourseNumber"].ToString();
            string mtch_CourseSectionID = m.Groups["CourseSectionID"].ToString();
            string mtch_GradeTermCode = m.Groups["GradeTermCode"].ToString();
            string mtch_StuRefNum = m.Groups["StuRefNum"].ToString();

            // When the match fails, the group values are empty strings, so markup between records
            // fails this test and is not inserted.
            if (mtch_CourseNumber != "" && mtch_CourseSectionID != "" && mtch_GradeTermCode != "" && mtch_StuRefNum != "")
            {

                int reportnum_CourseNumber = Convert.ToInt32(mtch_CourseNumber);
                int reportnum_CourseSectionID = Convert.ToInt32(mtch_CourseSectionID);
                int reportnum_GradeTermCode = Convert.ToInt32(mtch_GradeTermCode);
                long reportnum_StuRefNum = Convert.ToInt64(mtch_StuRefNum);

                // The record is rebuilt with its start and end marker divs. It is escaped before
                // being placed in a quoted SQL literal.
                string reportnum_ReportHTML = pReportTextStart + " " + cur_row + pReportTextEnd;
                reportnum_ReportHTML = MySqlHelper.EscapeString(reportnum_ReportHTML);

                // When compression is enabled, the literal is wrapped in MySQL's COMPRESS, so the
                // server stores the HTML compressed.
                if (SqlGenericFunctions.IsCompressionEnabled()) { reportnum_ReportHTML = "COMPRESS('" + reportnum_ReportHTML + "')"; }
                else { reportnum_ReportHTML = "'" + reportnum_ReportHTML + "'"; }

                // Each record is inserted in its own transaction with UpdateDate set to the
                // server's current time, so a failure partway leaves the earlier records stored.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + pReportTableName + " (" +
                    "TeacherNumber, CourseNumber, CourseSectionID, GradeTermCode, ReportDate, StuRefNum, reportHTML, UpdateDate" +
                    ") VALUES (" + pTeacherNum.ToString() + ", " + reportnum_CourseNumber.ToString() + ", " +
                    reportnum_CourseSectionID.ToString() + ", " + reportnum_GradeTermCode.ToString() + ", '" + pReportDate + "', " + reportnum_StuRefNum.ToString() +
                    ", " + reportnum_ReportHTML + ", NOW());");

            }
        }

    }

}
