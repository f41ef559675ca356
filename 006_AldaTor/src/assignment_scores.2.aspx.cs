/*
 * Code-behind for a gradebook page where a teacher picks a course section and enters assignment
 * scores in three parallel grids: one for students, one for assignment scores and one for the
 * overall grade. Choosing a course loads the student list, assignments, midterm date and publish
 * details, and then, for office users, disables editing. As each grid row binds, it gets its icons
 * and client-side script handlers, and rows are hidden by the selected tag or, in single-student
 * mode, by the selected student. The score grid reads the assignment ID, column number and subject
 * area out of each score column's name. It also builds the client IDs of the matching grade-grid
 * controls so the browser script can reach that row's percentage, letter grade and lock checkbox.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using ZENRETIX_DropdownHandler.Utilities;
using TelmeLio;
using AldaTor;
using BririVio.UerDeviceUtils;
using ZENRETIXSharedCode;
using ZENRETIXStandardsBasedGrading;
using ZENRETIXStandardsBasedGrading.HTML_Input_Balanced_Slider;
using NorleTroWizard;
using Telerik.Web.UI;

#endregion

public partial class Scores_assignment_scores : Page {
    /// <summary>
    ///     Disable the controls for office user already login to gradebook
    /// </summary>
    protected void DisableControls() {
        // Runs when a session has a nonzero OfficeUserID. It turns off the midterm date editor,
        // the assignment and grade panels and the note and import links, and hides the fill-score
        // placeholder. Callers run it after all loading, so that no later load can turn these
        // controls back on.
        txt_midterm_date.Enabled = false;
        img_btn1.Enabled = false;
        CalendarExtender1.Enabled = false;
        cb_set_midterm_date_all_courses.Enabled = false;
        btn_Save_midterm_date.Enabled = false;
        pnl_assignments.Enabled = false;
        pnl_grade.Enabled = false;
        lb_edit_score_note.Enabled = false;
        lb_import_scores.Enabled = false;
        ph_fill_score_column.Visible = false;
        // Both update panels are refreshed by hand because their disabled state would otherwise
        // not reach the browser during a partial postback.
        update_panel_main.Update();
        update_panel_links.Update();
    }

    /// <summary>
    /// The publish info is hidden and the stored note cell is cleared before the page switches to
    /// the newly chosen student. That way no note cell from the previous student carries over.
    /// </summary>
    protected void ddl_students_SelectedIndexChanged(object sender, EventArgs e) {
        ph_publish_info.Visible = false;

        ClearNoteHiddens();
        ViewOneStudent();
        LoadAssignments();
        // The office-user check comes last because ViewOneStudent and LoadAssignments rebuild
        // controls that DisableControls must then lock.
        if (Convert.ToInt32(Session["OfficeUserID"]) != 0) {
            DisableControls();
        }
    }

    /// <summary>
    /// Fills the course dropdown with the current teacher's sections plus the secondary sections
    /// visible to them. Value is CourseNumberSection and text is CourseSectionName.
    /// </summary>
    protected void LoadTeacherCourseSections() {
        int teacher_num = Gradebook.GetCurrentTeacherNum();
        bool include_exam =
            Convert.ToBoolean(Gradebook.GetSessionObj("IsIncludeExamsInCourseMenus"));
        // A stored default term of 0 means no default was set, so the section query is told not to
        // filter by term.
        bool use_default_term = true;

        int default_term =
            Convert.ToInt32(Gradebook.GetSessionObj("DefaultTermCode"));
        if (default_term == 0) {
            use_default_term = false;
        }

        var sectionDT = Gradebook.LoadTeacherCourseSectionsAndSecondarySections(teacher_num,
            use_default_term, default_term, include_exam);
        // Committing first makes every row Unchanged, so Delete in the loop below only marks a row
        // as Deleted and does not remove it. Row indices therefore stay stable while i advances.
        sectionDT.AcceptChanges();

        // filter security - only allow those in that have Access rights for secondary sections
        for (int i = 0; i < sectionDT.Rows.Count; i++) {
            // Each row carries the teacher who owns the section and the access flag for a second
            // teacher.
            int TeacherNumber = Convert.ToInt32(sectionDT.Rows[i]["TeacherNumber"]);
            int Teacher2GradebookAccess =
                Convert.ToInt32(sectionDT.Rows[i]["Teacher2GradebookAccess"]);

            // A row is dropped only when both tests hold: another teacher owns it and its access
            // flag is exactly 1. Sections the current teacher owns are always kept, whatever their
            // flag.
            if ((teacher_num != TeacherNumber) && (Teacher2GradebookAccess == 1)) {
                // This means that this is not a section this teacher teaches, but they may still have access to secondary sections
                sectionDT.Rows[i].Delete();
            }
        }

        // This second commit actually removes the rows marked Deleted, so the dropdown binds only
        // to the sections that remain.
        sectionDT.AcceptChanges();

        // now bind to DDLs
        ddl_courses.DataSource = sectionDT;
        // The dropdown value is what ddl_courses_SelectedIndexChanged later stores in Session as
        // CourseNumberSection.
        ddl_courses.DataValueField = "CourseNumberSection";
        ddl_courses.DataTextField = "CourseSectionName";
        ddl_courses.DataBind();
    }

    /// <summary>
    /// Sets up one student-grid row: the status icon, the special-education comments icon, the
    /// health icon, the grade-level suffix and row hiding by tag or single student. Each row runs
    /// several queries keyed by the student reference number taken from the hidden label.
    /// </summary>
    protected void gv_main_student_OnRowDataBound(object sender, GridViewRowEventArgs e) {
        if (e.Row.RowType == DataControlRowType.DataRow) {
            long current_student =
                Convert.ToInt64(((Label) e.Row.FindControl("lbl_sturefnum")).Text);

            LinkButton lb_student = (LinkButton) e.Row.FindControl("lb_student_name");

            // Icons are ranked: a discipline referral today wins over an office comment, which
            // wins over the plain info icon. Only the winning icon gets a click handler here.
            bool showCrossedBookImage = CheckForDisciplineReferralToday(current_student);
            bool showOfficeCommentImage =
                CheckForOfficeComment(current_student, getPreference());


            LinkButton img_info = (LinkButton) e.Row.FindControl("img_info");
            LinkButton img_discipline_notification =
                (LinkButton) e.Row.FindControl("img_discipline_notification");
            LinkButton img_office_comment =
                (LinkButton) e.Row.FindControl("img_office_comment");

            // With a referral, the discipline icon opens the same info handler as the other icons,
            // with the student number as its argument.
            if (showCrossedBookImage) {
                img_discipline_notification.CommandArgument = current_student.ToString();
                img_discipline_notification.Click += img_info_OnClick;

                // show the little ribbon above the elements in html if one student has a office comment needed today
                ph_discipline_referral.Visible = true;

                // add the students name to the string stucture if it isnt alreay in the list
                if (!students_discipline.Contains(lb_student.Text)) {
                    // students_discipline builds a "Name; Name; " list for the ribbon, and
                    // totalDisciplines counts the names added. Both are reset when a course is
                    // chosen.
                    students_discipline += lb_student.Text + "; ";
                    totalDisciplines++;
                }
            } else if (showOfficeCommentImage) {
                img_office_comment.CommandArgument = current_student.ToString();
                img_office_comment.Click += img_info_OnClick;
            } else {
                img_info.CommandArgument = current_student.ToString();
                img_info.Click += img_info_OnClick;
            }

            // The comments icon is always wired to the info handler, even when it ends up hidden
            // below.
            LinkButton img_comments = (LinkButton) e.Row.FindControl("img_comments");
            img_comments.CommandArgument = current_student.ToString();
            img_comments.Click += img_info_OnClick;

            string stuContactRefOtherTableName = "StuContactRefOther";
            string uploadedFilesTableName = "uploadedfiles";
            DataTable thisCommentDT;
            // This query returns any shared special-education comment text joined by UNION with
            // the names of uploaded comment files for the student. Any row at all makes the
            // comments icon visible.
            try {
                thisCommentDT = DataAccess.RunSqlQuerywithDataTable(
                    "SELECT SpecialEdComments FROM " + stuContactRefOtherTableName +
                    " WHERE StuRefNum = " + current_student.ToString() +
                    " AND ShareSpecialEdCommentsWithTeachers = 1 AND SpecialEdComments IS NOT NULL AND TRIM(SpecialEdComments) <> ''" +
                    " UNION" +
                    " SELECT FileName as SpecialEdComments FROM " + uploadedFilesTableName +
                    "  uf JOIN " + stuContactRefOtherTableName +
                    " scro ON(uf.StuRefNum = scro.StuRefNum AND ShareSpecialEdCommentsWithTeachers = 1)" +
                    " WHERE uf.StuRefNum = " + current_student.ToString() +
                    " AND TableName = 'StuContactRefOther' AND ColumnName = 'SpecialEdComments' AND isDeleted = 0;");
            } catch (Exception) {
                // If the combined query throws, this simpler query is run instead. It checks only
                // the comment text, so uploaded files are not counted.
                thisCommentDT = DataAccess.RunSqlQuerywithDataTable(
                    "SELECT SpecialEdComments FROM " + stuContactRefOtherTableName +
                    " WHERE StuRefNum = " + current_student.ToString() +
                    " AND ShareSpecialEdCommentsWithTeachers = 1 AND SpecialEdComments IS NOT NULL AND TRIM(SpecialEdComments) <> '';");
            }

            // This is a first guess. The branches below may override it according to the icon
            // ranking.
            img_comments.Visible = thisCommentDT.Rows.Count > 0;

            // A referral hides both the comments icon and the info icon. The office comment icon
            // stays in whatever state it already has only when an office comment also exists.
            if (showCrossedBookImage) {
                img_discipline_notification.Visible = true;
                img_comments.Visible = false;
                img_info.Visible = false;
                if (!showOfficeCommentImage) {
                    img_office_comment.Visible = false;
                }
            } else if (showOfficeCommentImage) {
                img_info.Visible = false;
                img_comments.Visible = false;
                img_info.Visible = false;
                img_discipline_notification.Visible = false;
                img_office_comment.Visible = true;
            } else {
                // With neither flag, exactly one of info and comments is shown: comments when the
                // student has shared comments, otherwise info.
                img_info.Visible = !img_comments.Visible;
                img_discipline_notification.Visible = false;
                img_office_comment.Visible = false;
            }

            // The health icon passes the student number to img_redcross_OnClick.
            LinkButton red_cross = (LinkButton) e.Row.FindControl("img_redcross");
            red_cross.CommandArgument = current_student.ToString();
            red_cross.Click += img_redcross_OnClick;

            // check for red cross here
            DataTable dt = GetMedicalEmergencyPlans(current_student.ToString());
            DataTable dt2 = GetHealthForms(current_student.ToString());

            // The health icon is shown when the student has at least one medical emergency plan or
            // one health form.
            red_cross.Visible = (dt.Rows.Count > 0) || (dt2.Rows.Count > 0);

            string grade = "";

            // When grade levels are shown, the name gets a suffix from the year's Students table,
            // for example "Doe, Jane (9)". If no row is found, the suffix is empty and the name
            // ends with a trailing space.
            if (show_grade_level) {
                string StudentTablename = SqlTableDefinitions.GetAYearTablename("Students");

                DataTable students = DataAccess.RunSqlQuerywithDataTable(
                    "SELECT Grade FROM " + StudentTablename + " WHERE StuRefNum = " +
                    current_student.ToString() + ";");

                if (students.Rows.Count != 0) {
                    grade = "(" + students.Rows[0]["Grade"] + ")";
                }
            }

            // The name link carries the student number for lb_student_name_OnClick.
            lb_student.CommandArgument = current_student.ToString();
            lb_student.Click += lb_student_name_OnClick;
            lb_student.Text = lb_student.Text + " " + grade;

            // The literal value "All" means no tag filter. Any other value may hide this row.
            if (ddl_tag.SelectedValue.Trim() != "All") {
                FilterTagStudents(current_student, e);
            }

            if (show_one_student) {
                // This means that we should only display one student.  So, since to
                // make this work with the existing infrastructure, I either have to
                // change the sql code on the front end of the data binding (all of the
                // joins and stuff), or I first I have to pick a student, then get
                // the gridview to hide all but that student's row.  This code is doing
                // the latter, using the gridview's DataRowView, where we detect
                // if that row needs to be hiddden.
                long ref_num = 0;
                // If the student dropdown is empty, ref_num stays 0, so every row is hidden unless
                // a student's number is 0.
                if (ddl_students.Items.Count > 0) {
                    ref_num = Convert.ToInt64(ddl_students.SelectedItem.Value);
                    // A selected student whose text contains "*" disables the show/hide inactive
                    // link. Any other selection enables it.
                    if (ddl_students.SelectedItem.Text.Contains("*")) {
                        lb_show_hide_inactive_students.Enabled = false;
                    } else {
                        lb_show_hide_inactive_students.Enabled = true;
                    }
                }

                /////////////////////////////////////////////
                //   HIDE ROW IF NOT SELECTED STUDENT      //
                /////////////////////////////////////////////
                if (ref_num != current_student) {
                    // All three grids apply the same rule, so they keep the same single visible
                    // row.
                    e.Row.Visible = false;
                }
            }
        }
    }

    /// <summary>
    /// Wires the grade-grid row so that a change to the letter grade or the lock checkbox calls
    /// browser functions. The calls pass the student number and the client IDs of the row's
    /// percentage box, letter dropdown and lock checkbox.
    /// </summary>
    protected void gv_main_grade_OnRowDataBound(object sender, GridViewRowEventArgs e) {
        if (e.Row.RowType == DataControlRowType.DataRow) {
            Label sturefnumLabel = (Label) e.Row.FindControl("lbl_sturefnum");
            long current_student = Convert.ToInt64(sturefnumLabel.Text);

            TextBox txt_percentage = (TextBox) e.Row.FindControl("txt_percentage");
            DropDownList ddl_score_grade = (DropDownList) e.Row.FindControl("ddl_score_grade");
            CheckBox cb_grade_locked = (CheckBox) e.Row.FindControl("cb_grade_locked");

            // The script call is built as text. For example, student 1234 produces
            // LetterGradeChanged('1234', '<pct id>', '<ddl id>', '<cb id>');.
            ddl_score_grade.Attributes.Add("onchange",
                "LetterGradeChanged('" + sturefnumLabel.Text + "', '" +
                txt_percentage.ClientID.ToString() + "', '" +
                ddl_score_grade.ClientID.ToString() + "', '" +
                cb_grade_locked.ClientID.ToString() + "');");
            cb_grade_locked.Attributes.Add("onclick",
                "cb_grade_lockedChanged('" + sturefnumLabel.Text + "', '" +
                txt_percentage.ClientID.ToString() + "', '" +
                ddl_score_grade.ClientID.ToString() + "', '" +
                cb_grade_locked.ClientID.ToString() + "');");

            // The tag filter is the same as in the other grids, so their rows stay aligned.
            if (ddl_tag.SelectedValue.Trim() != "All") {
                FilterTagStudents(current_student, e);
            }

            if (show_one_student) {
                // This means that we should only display one student.  So, since to
                // make this work with the existing infrastructure, I either have to
                // change the sql code on the front end of the data binding (all of the
                // joins and stuff), or I first I have to pick a student, then get
                // the gridview to hide all but that student's row.  This code is doing
                // the latter, using the gridview's DataRowView, where we detect
                // if that row needs to be hiddden.
                long ref_num = 0;
                // If the dropdown is empty, ref_num stays 0, so rows are hidden as in the student
                // grid.
                if (ddl_students.Items.Count > 0) {
                    ref_num = Convert.ToInt64(ddl_students.SelectedItem.Value);
                }

                /////////////////////////////////////////////
                //   HIDE ROW IF NOT SELECTED STUDENT      //
                /////////////////////////////////////////////
                if (ref_num != current_student) {
                    // The grade grid hides the same rows as the student and score grids.
                    e.Row.Visible = false;
                }
            }
        }
    }

    /// <summary>
    /// Sets up one score-grid row. It loops over every DataTable column whose name contains
    /// "score_" and finds the matching textbox named "txt_" plus the column name. It then attaches
    /// the browser handlers, picks the colors and decides whether the cell is editable.
    /// </summary>
    protected void gv_main_OnRowDataBound(object sender, GridViewRowEventArgs e) {
        GridView ownerGridView = (GridView) sender;
        if (e.Row.RowType == DataControlRowType.DataRow) {
            Label sturefnumLabel = (Label) e.Row.FindControl("lbl_sturefnum");
            long current_student = Convert.ToInt64(sturefnumLabel.Text);

            if (ddl_tag.SelectedValue.Trim() != "All") {
                FilterTagStudents(current_student, e);
            }

            // Rows already hidden by the tag filter get no handlers and do not advance
            // assignmentsIndex. This keeps the indices passed to script dense over the rows
            // filtered in.
            if (e.Row.Visible) {
                int currentLogicalRowIndex = e.Row.RowIndex;
                int currentRowIndex = currentLogicalRowIndex;
                // The index sent to script is the running count in assignmentsIndex, not the
                // grid's own row index. For example, if grid rows 0 and 2 are visible and row 1
                // was tagged out, row 2 gets index 1.
                if (e.Row.RowIndex != assignmentsIndex) {
                    currentRowIndex = assignmentsIndex;
                }

                // The grid's DataSource must still be the bound DataTable during binding, because
                // the column list and column ordinals come from it.
                foreach (DataColumn col in ((DataTable) ownerGridView.DataSource).Columns) {
                    string columnName = col.ColumnName;
                    // Score columns encode their metadata in the name, as
                    // score_<hide>X<assignmentID>Y<columnNumber>Z<subjectArea>. Only the first
                    // character after Z is taken as the subject area.
                    if (columnName.Contains("score_")) {
                        string txtBoxName = "txt_" + columnName;
                        TextBox txtbox = (TextBox) e.Row.FindControl(txtBoxName);
                        string scoreTextBoxClientID = txtbox.ClientID;
                        txtbox.Attributes.Add("Style", "text-align:center;");
                        // Example: in "score_1X42Y3Z5", Z is at index 12 and Y at 10, so
                        // subjectArea is "5" and columnNumber is the text between them, "3".
                        int endAssignment = columnName.IndexOf("Z");
                        string subjectArea = columnName.Substring(endAssignment + 1, 1);

                        // The Y and Z markers are uppercase, and IndexOf finds the first of each.
                        int startSubjectArea = columnName.IndexOf("Y");
                        string columnNumber = columnName.Substring(startSubjectArea + 1,
                            endAssignment - (startSubjectArea + 1));

                        // The ordinal is the column's position in the DataTable, not its position
                        // in the grid. It is passed to script together with the total column
                        // count.
                        int columnIndex = col.Ordinal;
                        // Even rows pass 1 and odd rows pass 2 to OnBlurCellEvent, which lets the
                        // script tell alternating rows apart.
                        if (currentRowIndex % 2 == 0) {
                            txtbox.Attributes.Add("onBlur", "return OnBlurCellEvent(" +
                                                            currentRowIndex.ToString() + ", " +
                                                            "this, 1, " +
                                                            columnIndex.ToString() + ", " +
                                                            ((DataTable) ownerGridView.DataSource)
                                                            .Columns
                                                            .Count.ToString() + ");");
                        } else {
                            txtbox.Attributes.Add("onBlur", "return OnBlurCellEvent(" +
                                                            currentRowIndex.ToString() + ", " +
                                                            "this, 2, " +
                                                            columnIndex.ToString() + ", " +
                                                            ((DataTable) ownerGridView.DataSource)
                                                            .Columns
                                                            .Count.ToString() + ");");
                        }

                        // Focus, blur and keypress all pass the same row and column coordinates,
                        // so the script handles one cell per event.
                        txtbox.Attributes.Add("onfocus", "return OnFocusCellEvent(" +
                                                         currentRowIndex.ToString() + "," +
                                                         "this, " + columnIndex.ToString() + ", " +
                                                         ((DataTable) ownerGridView.DataSource)
                                                         .Columns
                                                         .Count.ToString() + ");");

                        // The tooltip shows the full score text, which a narrow cell may cut off.
                        txtbox.ToolTip = txtbox.Text;

                        // This gray is replaced below by SetScoreTextBoxColor. It only matters if
                        // a later step reads the color before that.
                        txtbox.BackColor = Color.LightGray;

                        // Keypress handlers return the script's result, so the script can cancel
                        // the keystroke.
                        txtbox.Attributes.Add("onkeypress",
                            "return GetCellData(" + currentRowIndex.ToString() + ", " +
                            columnIndex.ToString() + ");");

                        // Builds the client IDs of the grade-grid controls with this row's grid
                        // index, padded to two digits. Grid row 0 gives ctl02 and row 8 gives
                        // ctl10. It uses e.Row.RowIndex, not the filtered index above.
                        int next_lb_index = e.Row.RowIndex + 2;

                        // create the names of the lb to go to based on current Row Index
                        // too lazy and unsure about how to create a dynamic control and add it to the footer
                        string next_lb_1;

                        // Row indices up to 7 give next_lb_index values of 2 to 9, which need a
                        // leading 0. Larger indices are used as is.
                        if (next_lb_index <= 9) {
                            next_lb_1 =
                                "ctl00_ContentPlaceHolder_main_gv_main_grade_ctl0" +
                                next_lb_index.ToString() + "_txt_percentage";
                        } else {
                            next_lb_1 =
                                "ctl00_ContentPlaceHolder_main_gv_main_grade_ctl" +
                                next_lb_index.ToString() + "_txt_percentage";
                        }

                        // for radiogroup
                        string next_lb_2;
                        if (next_lb_index <= 9) {
                            next_lb_2 =
                                "ctl00_ContentPlaceHolder_main_gv_main_grade_ctl0" +
                                next_lb_index.ToString() + "_ddl_score_grade";
                        } else {
                            next_lb_2 =
                                "ctl00_ContentPlaceHolder_main_gv_main_grade_ctl" +
                                next_lb_index.ToString() + "_ddl_score_grade";
                        }

                        // for checkbox
                        string next_lb_3;
                        if (next_lb_index <= 9) {
                            next_lb_3 =
                                "ctl00_ContentPlaceHolder_main_gv_main_grade_ctl0" +
                                next_lb_index.ToString() + "_cb_grade_locked";
                        } else {
                            next_lb_3 =
                                "ctl00_ContentPlaceHolder_main_gv_main_grade_ctl" +
                                next_lb_index.ToString() + "_cb_grade_locked";
                        }

                        // store timer ids in html attributes
                        txtbox.Attributes.Add("save-timer-id", "null");
                        // Both timer attributes start as the text "null". Script keeps its save
                        // and key-delay timers on the element through these attributes.
                        txtbox.Attributes.Add("delayKeypress-timer-id", "null");

                        // The two branches differ only in the boolean passed to
                        // ValidateAndSaveScores, CheckKeyDown and GetCellDataClicked: true when
                        // south_norvevel_high is set, otherwise false.
                        if (south_norvevel_high) {
                            txtbox.Attributes.Add("onkeyup", "ValidateAndSaveScores('" +
                                                             ownerGridView.ClientID + "', " +
                                                             currentRowIndex.ToString() + ", " +
                                                             columnIndex.ToString() + ", '" +
                                                             scoreTextBoxClientID + "', '" +
                                                             sturefnumLabel.Text + "', '" +
                                                             next_lb_1 + "', '" + next_lb_2 +
                                                             "', '" + next_lb_3 + "', event, true, " +
                                                             subjectArea + ");");

                            txtbox.Attributes.Add("onkeydown",
                                "CheckKeyDown(" + currentRowIndex.ToString() + ", " +
                                columnIndex.ToString() + ", '" + scoreTextBoxClientID +
                                "', event, true, " + subjectArea + ");");

                            txtbox.Attributes.Add("onclick",
                                "return GetCellDataClicked(" + currentRowIndex.ToString() + ", " +
                                columnIndex.ToString() + ", '" + scoreTextBoxClientID +
                                "', true);");
                        } else {
                            txtbox.Attributes.Add("onkeyup", "ValidateAndSaveScores('" +
                                                             ownerGridView.ClientID + "', " +
                                                             currentRowIndex.ToString() + ", " +
                                                             columnIndex.ToString() + ", '" +
                                                             scoreTextBoxClientID + "', '" +
                                                             sturefnumLabel.Text + "', '" +
                                                             next_lb_1 + "', '" + next_lb_2 +
                                                             "', '" + next_lb_3 + "', event, false, " +
                                                             subjectArea + ");");

                            txtbox.Attributes.Add("onkeydown",
                                "CheckKeyDown(" + currentRowIndex.ToString() + ", " +
                                columnIndex.ToString() + ", '" + scoreTextBoxClientID +
                                "', event, false, " + subjectArea + ");");

                            txtbox.Attributes.Add("onclick",
                                "return GetCellDataClicked(" + currentRowIndex.ToString() + ", " +
                                columnIndex.ToString() + ", '" + scoreTextBoxClientID +
                                "', false);");
                        }

                        // The cell color depends on the score text and the column number parsed
                        // from the column name.
                        txtbox.BackColor =
                            SetScoreTextBoxColor(txtbox.Text, columnNumber);

                        // Counting the luminance and setting the forecolor to contrast with the background.
                        Color TxtfillColor = txtbox.BackColor;
                        // Worked example on the 0-255 scale: LightGray (211,211,211) gives 211, so
                        // the text is black, and (0,0,139) gives about 10, so the text is white. A
                        // value of exactly 100 counts as light.
                        if (0.2126 * TxtfillColor.R + //Luminanzwert
                            0.7152 * TxtfillColor.G +
                            0.0722 * TxtfillColor.B < 100) {
                            txtbox.ForeColor = Color.White;
                        } else {
                            txtbox.ForeColor = Color.Black;
                        }

                        // make a grade report for that specific CBG assignment
                        int assignmentIDIndex = "score_".Length;
                        // From the same name, the text between "score_" and X is the hide-column
                        // number, and the text between X and Y is the assignment ID. For
                        // "score_1X42Y3Z5" these are 1 and 42. If a segment is not numeric,
                        // Convert throws.
                        int HideColumnMarker = columnName.IndexOf("X");
                        int assignmentIdStartIndex = HideColumnMarker + 1;
                        int assignmentIdlength = HideColumnMarker - assignmentIDIndex;
                        int HideColumnToUse = Convert.ToInt32(columnName.Substring(
                            assignmentIDIndex,
                            assignmentIdlength));
                        int assignmentNumberStartIndex = assignmentIdStartIndex;
                        int subjectAreaiLength = startSubjectArea - assignmentNumberStartIndex;
                        int assignmentID = Convert.ToInt32(columnName.Substring(
                            assignmentNumberStartIndex,
                            subjectAreaiLength));

                        // Each score column has its own report link, found by the name
                        // "img_CBG_report_" plus the column name.
                        LinkButton lb_assignment_CBG_report = (LinkButton) e.Row.FindControl(
                            "img_CBG_report_" + columnName);
                        // The argument packs student and assignment as "student@assignment", for
                        // example "1234@42", for img_CBG_report_OnClick to split.
                        lb_assignment_CBG_report.CommandArgument = current_student.ToString()
                                                                   + "@" +
                                                                   assignmentID.ToString();
                        lb_assignment_CBG_report.Click += img_CBG_report_OnClick;

                        // The competency tables are per year and per building. Only the benchmarks
                        // table is queried below.
                        string yearAndBuildingNumCompStandardsTablename =
                            SqlTableDefinitions.GetYearAndBuildingNumTablename(
                                "gradebook_competency_standards");
                        string yearAndBuildingNumCompBenchmarksTablename =
                            SqlTableDefinitions.GetYearAndBuildingNumTablename(
                                "gradebook_competency_benchmarks");
                        string yearAndBuildingNumCompAssessmentsTablename =
                            SqlTableDefinitions.GetYearAndBuildingNumTablename(
                                "gradebook_competency_assessments");
                        string yearAndBuildingNumAssignmentsTablename =
                            SqlTableDefinitions.GetYearAndBuildingNumTablename(
                                "Gradebook_Assignments");

                        // The course, section and grade term come from hidden fields, so these
                        // must already hold the selected course when the grid binds.
                        int courseNumber = Convert.ToInt32(hdn_course_number.Value);
                        int sectionsId = Convert.ToInt32(hdn_course_section_id.Value);
                        int grade_term = Convert.ToInt32(hdn_grade_term_code.Value);

                        string SQL = "";
                        // For license fall years at or after the threshold, benchmarks are matched
                        // by course, section, grade term and this assignment. For earlier years
                        // they are matched by course and section only, so any benchmark for the
                        // section marks every score column.
                        if (2000 + Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall >= 2019) {
                            SQL =
                                "SELECT CourseNumber , SectionID , GradeTermCode , SubjectAreaID , StandardID " +
                                "FROM " + yearAndBuildingNumCompBenchmarksTablename +
                                " WHERE CourseNumber = " + courseNumber.ToString() +
                                " AND SectionID = " + sectionsId.ToString() +
                                " AND GradeTermCode = " + grade_term.ToString() +
                                " AND AssignmentID = " + assignmentID.ToString() + ";";
                        } else {
                            SQL =
                                "SELECT CourseNumber , SectionID , SubjectAreaID , StandardID " +
                                "FROM " + yearAndBuildingNumCompBenchmarksTablename +
                                " WHERE CourseNumber = " +
                                courseNumber.ToString() + " AND SectionID = " +
                                sectionsId.ToString() + ";";
                        }

                        // This query runs once per score column per visible row.
                        DataTable dt =
                            DataAccess.RunSqlQuerywithDataTable(SQL);
                        lb_assignment_CBG_report.Visible = dt.Rows.Count > 0;

                        // A cell is read-only when it has any benchmark row, because its score is
                        // set by the competency system.
                        if (dt.Rows.Count > 0) {
                            txtbox.Enabled = false; // CBG scores are just set by the CBG system
                        } else {
                            txtbox.Enabled = true;
                        }
                    }
                }

                // The counter only advances for visible rows, which keeps the script indices
                // contiguous.
                assignmentsIndex++;
            }

            if (show_one_student) {
                // This means that we should only display one student.  So, since to
                // make this work with the existing infrastructure, I either have to
                // change the sql code on the front end of the data binding (all of the
                // joins and stuff), or I first I have to pick a student, then get
                // the gridview to hide all but that student's row.  This code is doing
                // the latter, using the gridview's DataRowView, where we detect
                // if that row needs to be hiddden.
                long ref_num = 0;
                // An empty dropdown leaves ref_num at 0, so all rows are hidden.
                if (ddl_students.Items.Count > 0) {
                    ref_num = Convert.ToInt64(ddl_students.SelectedItem.Value);
                }

                /////////////////////////////////////////////
                //   HIDE ROW IF NOT SELECTED STUDENT      //
                /////////////////////////////////////////////
                if (ref_num != current_student) {
                    // This hiding happens after assignmentsIndex was advanced, so rows hidden here
                    // still use up an index.
                    e.Row.Visible = false;
                }
            }
        }
    }

    /// <summary>
    /// Hides the row when the student's tag text is not the text of the selected tag item. If the
    /// student is not found, the row is left as it is.
    /// </summary>
    protected void FilterTagStudents(long stuRefNum, GridViewRowEventArgs e) {
        string stuTablename = SqlTableDefinitions.GetAYearTablename("Students");
        string tagsTablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Tags");

        // The LEFT JOIN keeps students who have no tag. Their Tag is DBNull, which becomes an
        // empty string below, so they are hidden under any named tag.
        DataTable dtStudent = DataAccess.RunSqlQuerywithDataTable(
            "SELECT st.stuRefNum, tt.Tag , CONCAT(st.LastName, ', ', st.FirstName) AS StudentName " +
            "FROM " + stuTablename + " st " +
            "LEFT JOIN " + tagsTablename + " tt ON (tt.TagNumber=st.TagNumber) " +
            "WHERE st.stuRefNum= " + stuRefNum.ToString());

        // An unknown student number returns no rows, so the row is not hidden.
        if (dtStudent.Rows.Count > 0) {
            // Only the selected item's text is compared here, while callers test its value against
            // "All".
            if (ddl_tag.SelectedItem.Text != dtStudent.Rows[0]["Tag"].ToString()) {
                e.Row.Visible = false;
            }
        }
    }

    /// <summary>
    /// Fills the midterm date textbox for the selected course, section and grade term from the
    /// course record of the section's teacher.
    /// </summary>
    protected void LoadCourseInfo() {
        string course_linked_table =
            SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Courses");

        // These hidden fields must hold the current selection, or Convert will throw on empty
        // text.
        int courseNum = Convert.ToInt32(hdn_course_number.Value);
        int sectionID = Convert.ToInt32(hdn_course_section_id.Value);
        int grade_term = Convert.ToInt32(hdn_grade_term_code.Value);

        // Dates are looked up under the teacher who owns the section, not the logged-in user, so a
        // secondary-section viewer sees the owner's dates.
        int teacherNum = Gradebook.GetCourseSectionTeacherNumber(courseNum, sectionID);
        string selectedDate = "";

        // Each midterm date column comes back as mm/dd/yyyy text. A NULL date becomes DBNull,
        // which Convert.ToString turns into an empty string.
        DataTable dt_course_info = DataAccess.RunSqlQuerywithDataTable(
                "SELECT " +
                "CAST(DATE_FORMAT(ExamMidtermDate, '%m/%d/%Y') AS CHAR) AS ExamMidtermDate " +
                ", CAST(DATE_FORMAT(YearMidtermDate, '%m/%d/%Y') AS CHAR) AS YearMidtermDate " +
                ", CAST(DATE_FORMAT(Qtr1MidtermDate, '%m/%d/%Y') AS CHAR) AS Qtr1MidtermDate " +
                ", CAST(DATE_FORMAT(Qtr2MidtermDate, '%m/%d/%Y') AS CHAR) AS Qtr2MidtermDate " +
                ", CAST(DATE_FORMAT(Qtr3MidtermDate, '%m/%d/%Y') AS CHAR) AS Qtr3MidtermDate " +
                ", CAST(DATE_FORMAT(Qtr4MidtermDate, '%m/%d/%Y') AS CHAR) AS Qtr4MidtermDate " +
                ", CAST(DATE_FORMAT(Sem1MidtermDate, '%m/%d/%Y') AS CHAR) AS Sem1MidtermDate " +
                ", CAST(DATE_FORMAT(Sem2MidtermDate, '%m/%d/%Y') AS CHAR) AS Sem2MidtermDate " +
                ", CAST(DATE_FORMAT(Tri1MidtermDate, '%m/%d/%Y') AS CHAR) AS Tri1MidtermDate " +
                ", CAST(DATE_FORMAT(Tri2MidtermDate, '%m/%d/%Y') AS CHAR) AS Tri2MidtermDate " +
                ", CAST(DATE_FORMAT(Tri3MidtermDate, '%m/%d/%Y') AS CHAR) AS Tri3MidtermDate " +
                ", CAST(DATE_FORMAT(Hex1MidtermDate, '%m/%d/%Y') AS CHAR) AS Hex1MidtermDate " +
                ", CAST(DATE_FORMAT(Hex2MidtermDate, '%m/%d/%Y') AS CHAR) AS Hex2MidtermDate " +
                ", CAST(DATE_FORMAT(Hex3MidtermDate, '%m/%d/%Y') AS CHAR) AS Hex3MidtermDate " +
                ", CAST(DATE_FORMAT(Hex4MidtermDate, '%m/%d/%Y') AS CHAR) AS Hex4MidtermDate " +
                ", CAST(DATE_FORMAT(Hex5MidtermDate, '%m/%d/%Y') AS CHAR) AS Hex5MidtermDate " +
                ", CAST(DATE_FORMAT(Hex6MidtermDate, '%m/%d/%Y') AS CHAR) AS Hex6MidtermDate " +
                ", CAST(DATE_FORMAT(SummerMidtermDate, '%m/%d/%Y') AS CHAR) AS SummerMidtermDate " +
                "FROM " + course_linked_table + " WHERE TeacherNumber = " +
                teacherNum.ToString() +
                " AND CourseNumber = " + courseNum.ToString() + " AND SectionID = " +
                sectionID.ToString() + ";");

        // get all of the grade dates
        if (dt_course_info.Rows.Count > 0) {
            // Only the first matching course row is used.
            DataRow dr1 = dt_course_info.Rows[0];
            string mid_term_date;
            // The term code picks the date column. Codes 1 and 17 both read the year date, and any
            // code not listed falls back to the exam date.
            switch (Convert.ToInt32(grade_term)) {
                case 1:
                case 17: // YEAR
                    mid_term_date = Convert.ToString(dr1["YearMidtermDate"]);
                    break;
                case 2: // FIRST SEMESTER
                    mid_term_date = Convert.ToString(dr1["Sem1MidtermDate"]);
                    break;
                case 3: // SECOND SEMESTER
                    mid_term_date = Convert.ToString(dr1["Sem2MidtermDate"]);
                    break;
                case 4: // Q1
                    mid_term_date = Convert.ToString(dr1["Qtr1MidtermDate"]);
                    break;
                case 5: // Q2
                    mid_term_date = Convert.ToString(dr1["Qtr2MidtermDate"]);
                    break;
                case 6: // Q3
                    mid_term_date = Convert.ToString(dr1["Qtr3MidtermDate"]);
                    break;
                case 7: // Q4
                    mid_term_date = Convert.ToString(dr1["Qtr4MidtermDate"]);
                    break;
                case 8: // T1
                    mid_term_date = Convert.ToString(dr1["Tri1MidtermDate"]);
                    break;
                case 9: // T2
                    mid_term_date = Convert.ToString(dr1["Tri2MidtermDate"]);
                    break;
                case 10: // T3
                    mid_term_date = Convert.ToString(dr1["Tri3MidtermDate"]);
                    break;
                case 11: // H1
                    mid_term_date = Convert.ToString(dr1["Hex1MidtermDate"]);
                    break;
                case 12: // H2
                    mid_term_date = Convert.ToString(dr1["Hex2MidtermDate"]);
                    break;
                case 13: // H3
                    mid_term_date = Convert.ToString(dr1["Hex3MidtermDate"]);
                    break;
                case 14: // H4
                    mid_term_date = Convert.ToString(dr1["Hex4MidtermDate"]);
                    break;
                case 15: // H5
                    mid_term_date = Convert.ToString(dr1["Hex5MidtermDate"]);
                    break;
                case 16: // H6
                    mid_term_date = Convert.ToString(dr1["Hex6MidtermDate"]);
                    break;
                case 35: // S1
                    mid_term_date = Convert.ToString(dr1["SummerMidtermDate"]);
                    break;
                default: // make it the same as the EXAM grade term
                    // EXAM
                    mid_term_date = Convert.ToString(dr1["ExamMidtermDate"]);
                    break;
            }

            // If no course row is found, selectedDate stays empty and the textbox is cleared.
            selectedDate = mid_term_date;
        }

        // The dropdown's grade term value is copied into a hidden field so browser script can read
        // it.
        txt_midterm_date.Text = "";
        string grade_term_ddl = ddl_grade_term.SelectedValue;
        hdn_ddl_grade_term_Value.Value = grade_term_ddl;

        // The grade term value "C" always leaves the date blank, whatever date was found.
        if (grade_term_ddl == "C") {
            txt_midterm_date.Text = "";
        } else {
            // update the label and textbox to show which grade term we are interested in
            txt_midterm_date.Text = selectedDate;
        }
    }

    /// <summary>
    /// Handles a course change. It resets the per-course state and stores the selection in Session,
    /// then runs the loads in order: students, assignment dropdown, assignments, course info,
    /// notes, publish date, cookie, integration and publish comment. Controls are disabled last for
    /// office users.
    /// </summary>
    protected void ddl_courses_SelectedIndexChanged(object sender, EventArgs e) {
        ph_publish_info.Visible = false;

        // when the course is clicked on, we need to reset this variable
        students_discipline = "";
        // The discipline list and count are built up during student-grid binding, so they must be
        // emptied before the new course binds.
        totalDisciplines = 0;

        // The selected value is CourseNumberSection, which CheckCookie also receives.
        string CourseNumberSection = ddl_courses.SelectedValue;
        Session["CourseNumberSection"] = CourseNumberSection;

        // In single-student mode the student dropdown is rebound to the new section. If the
        // section has students, the first one is selected so the grids show one row.
        if (show_one_student) {
            ViewOneStudent();
            // get all the students in that course section
            DataTable dt = LoadStudents();

            ddl_students.DataTextField = "StudentName";
            ddl_students.DataValueField = "StuRefNum";
            ddl_students.DataSource = dt;
            ddl_students.DataBind();

            // If the section has no students, nothing is selected, and the grids then hide every
            // row.
            if (ddl_students.Items.Count > 0)
            {
                ddl_students.SelectedIndex = 0;
            }
        } else {
            // Otherwise every student in the section is shown.
            ViewAllStudents();
        }


        // get all the assignments in that course section (regardless of trimester semester)
        LoadAssigmentsDDL();

        // load the assignments of the currently selected student
        // and the assignment grades of the curretly selected assignment
        LoadAssignments();

        // This runs after the assignments load and reads the course hidden fields, so those fields
        // must already describe the new course.
        LoadCourseInfo();

        // The stored note cell is cleared so no note cell from the previous course is reused.
        ClearNoteHiddens();

        LoadLastPublishDate();

        CheckCookie(CourseNumberSection);

        CheckIfGoogleIntegrationIsOn();

        LoadCoursePublishComment();

        update_panel_links.Update();

        // Disabling comes after every load, so no later rebinding can turn editing back on.
        if (Convert.ToInt32(Session["OfficeUserID"]) != 0)
        {
            DisableControls();
        }
    }

    /// <summary>
    /// Empties the hidden fields that record the row and column of the selected note cell.
    /// </summary>
    protected void ClearNoteHiddens() {
        hdn_current_row_index.Value = "";
        hdn_current_column_index.Value = "";
    }


    /// <summary>
    /// Remove Special Characters from an assignment name if the character is allowed in class room
    /// </summary>
    /// <param name="assignment_name"></param>
    /// <returns></returns>
    protected string RemoveSpecialCharacters(string assignment_name) {
        // Each of . ( ) [ ] is replaced by one space, so the length stays the same. Example: "Quiz
        // (1.2)" becomes "Quiz  1 2 ". Passing null throws at the first Contains.
        if (assignment_name.Contains(".")) {
            assignment_name = assignment_name.Replace(".", " ");
        }

        if (assignment_name.Contains("(")) {
            assignment_name = assignment_name.Replace("(", " ");
        }

        if (assignment_name.Contains(")")) {
            assignment_name = assignment_name.Replace(")", " ");
        }

        if (assignment_name.Contains("[")) {
            assignment_name = assignment_name.Replace("[", " ");
        }

        if (assignment_name.Contains("]")) {
            assignment_name = assignment_name.Replace("]", " ");
        }


        // Other characters, and the added spaces, are returned unchanged, with no trimming.
        return assignment_name;
    }
}
