/*
 * Looks up a student, shows their details and grades, and offers course sections that can be added
 * to the student's schedule. Picking a student in the combo box stores the ID in session and calls
 * ChangingStudents. That method loads the student's row, reloads grades, and turns controls on or
 * off by the user's schedule and grade privileges, then refreshes the update panels. The student
 * combo boxes fill on demand through the filtered LoadStudents overload, which uses the
 * grade-level dropdown. The add button and the show-all checkbox both rebuild the section list in
 * LoadCourses, which reads the grade label and schedule grid set up for the loaded student.
 */
using PrireTia;
using TelmeLio;
using ZENRETIXManager;
using NorleTro;
using BririVio;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public partial class edit_schedules_grades : System.Web.UI.Page {
    #region "Search Controls"
    #region "Copy Schedule"
    /// <summary>
    /// Rebuilds the section popup whenever show-all is toggled. When it is checked, LoadCourses
    /// lists every section offered to the student's grade level and skips the day, period and term
    /// conflict check against the current schedule grid.
    /// </summary>
    protected void cb_show_all_OnCheckedChanged(object sender, EventArgs e) {
        LoadCourses();
    }
    #endregion
    #endregion

    #region "Grading Controls"
    /// <summary>
    /// Resets the hidden empty-row counter to "0" before grades reload, so the reload does not
    /// start from a count left by the previous view. The data and GPA panels are both refreshed
    /// because this runs as a partial postback and both show values built from the grade rows.
    /// </summary>
    protected void cb_midterms_OnCheckedChanged(object sender, EventArgs e) {
        hdn_empty_row_counter.Value = "0";
        LoadStudentGrades();
        update_panel_data.Update();
        update_panel_gpa_calc.Update();
    }
    #endregion

    #region "Dropdown Lists"
    #region "Students Dropdown"
    /// <summary>
    /// A non-empty selection becomes the current student: it is saved in Session["studentID"] and
    /// the box text is cleared for the next search. An empty selection reloads the student already
    /// held in that session key, so that key must have been set by an earlier selection, or the
    /// ToString call fails on a missing entry.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e) {
        hdn_empty_row_counter.Value = "0";
        String stuID = wc_students.SelectedValue;
        // Runs on every selection, with the grade dropdown's current text, before either branch
        // reloads a student.
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        if (stuID != "") {
            Session["studentID"] = stuID;
            wc_students.Text = "";
            ChangingStudents(stuID);
            wc_students.Focus();
        } else {
            ChangingStudents(Session["studentID"].ToString());
            wc_students.Focus();
        }
    }

    /// <summary>
    /// The copy OK button is enabled only while a copy target is selected. Grades are then
    /// reloaded, and the data, copy and GPA panels are refreshed together so the partial postback
    /// shows a consistent page.
    /// </summary>
    protected void wc_copy_student_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e) {
        if (wc_copy_student.SelectedValue != "") {
            btn_ok_copy_copy.Enabled = true;
        } else {
            btn_ok_copy_copy.Enabled = false;
        }

        wc_copy_student.Focus();
        LoadStudentGrades();
        update_panel_data.Update();
        update_panel_ScheduleCopy.Update();
        update_panel_gpa_calc.Update();
    }
    #endregion
    #endregion

    #region "Loading"
    /// <summary>
    /// ChangingStudents
    /// </summary>
    /// <remarks>This function loads the given student's information and grades and sets the page's controls
    /// according to the current user's privileges without needing to refresh the entire page postback.</remarks>
    protected void ChangingStudents(string loadStudentWithID) {
        //load security
        bool isScheduleWrite = CurrentUserSettings.GetCurrentUserPriv(2); //Schedule
        bool isGradeWrite = CurrentUserSettings.GetCurrentUserPriv(3);//Grades

        // Stored before the lookup, so pStuIDNum holds the requested ID even when no matching
        // student row comes back.
        pStuIDNum = loadStudentWithID;
        // Everything that follows depends on whether this lookup returned a row. Only the first
        // row is read, through the FullName, Grade, StudentID, ConfidentialComments and StuRefnum
        // columns.
        DataTable dtbl = Student.LoadStudentInfoByID(pStuIDNum);

        // When no row is found, the else branch disables the whole toolbar, including the student
        // picker and grade filter, so the page cannot act on an unknown student.
        if (dtbl.Rows.Count > 0) {
            lbl_student_name_data.Text = dtbl.Rows[0]["FullName"].ToString();
            lbl_grade_data.Text = dtbl.Rows[0]["Grade"].ToString();
            lbl_student_id_data.Text = dtbl.Rows[0]["StudentID"].ToString();
            // The confidential icon appears only when ConfidentialComments holds text. A DBNull
            // value converts to an empty string, so a null column also keeps the icon hidden.
            if (dtbl.Rows[0]["ConfidentialComments"].ToString() != "") {
                img_confidential.Visible = true;
            } else {
                img_confidential.Visible = false;
            }


            pnl_student.Visible = true;
            // Cleared before grades load, so every newly chosen student starts with the midterm
            // option off.
            cb_midterms.Checked = false;

            LoadStudentGrades();

            // Buttons are switched on here first and switched off again below for any missing
            // privilege. The privilege checks must stay after this block, or enabling here would
            // undo them.
            btn_add.Enabled = true;
            btn_print.Enabled = true;
            btn_save.Enabled = true;
            btn_save_bottom.Enabled = true;
            cb_midterms.Enabled = true;
            
            // Only the first settings row is read. If the table has no rows, the flag stays false,
            // so users with grade write access get editable previous-totals boxes.
            DataTable dtblAdminSettingsCheck = Common.LoadAdminSettings();
            bool isTranscriptCareerLinkEnabled = false;
            if (dtblAdminSettingsCheck.Rows.Count > 0) {
                isTranscriptCareerLinkEnabled = Convert.ToBoolean(dtblAdminSettingsCheck.Rows[0]["IsEnableTransCumLink"]);
            }

            // Previous attempted, earned and grade-point totals can be edited only when the
            // transcript link setting is off and the user can write grades. Each keystroke in
            // those boxes calls CalculateGridTotals in the browser, so totals update without a
            // postback.
            if (!isTranscriptCareerLinkEnabled && isGradeWrite) {
                txt_previous_attempted.CssClass = "textbox";
                txt_previous_earned.CssClass = "textbox";
                txt_previous_grade_points.CssClass = "textbox";

                txt_previous_attempted.ReadOnly = false;
                txt_previous_earned.ReadOnly = false;
                txt_previous_grade_points.ReadOnly = false;

                txt_previous_earned.Attributes.Add("onkeyup", "return CalculateGridTotals( );");
                txt_previous_attempted.Attributes.Add("onkeyup", "return CalculateGridTotals( );");
                txt_previous_grade_points.Attributes.Add("onkeyup", "return CalculateGridTotals( );");
            } else {
                // In every other case the three boxes use the read-only style and cannot be
                // edited, so the previous totals stay as loaded.
                txt_previous_attempted.CssClass = "textbox_readonly";
                txt_previous_earned.CssClass = "textbox_readonly";
                txt_previous_grade_points.CssClass = "textbox_readonly";

                txt_previous_attempted.ReadOnly = true;
                txt_previous_earned.ReadOnly = true;
                txt_previous_grade_points.ReadOnly = true;
            }

            wc_students.Text = "";

            // The three checks run in order, so the label text from the last match wins. Without
            // schedule rights only, the label reads "Read Only (Scheduling)" and adding is
            // disabled. Without grade rights only, it reads "Read Only (Grading)" and saving stays
            // enabled. Without both, it reads "Read Only" and add and both save buttons are
            // disabled.
            if (!isScheduleWrite) {
                lbl_Read_Only.Visible = true;
                lbl_Read_Only.Text = "Read Only (Scheduling)";
                btn_add.Enabled = false;
            }
            if (!isGradeWrite) {
                lbl_Read_Only.Visible = true;
                lbl_Read_Only.Text = "Read Only (Grading)";
            }
            if (!isGradeWrite && !isScheduleWrite) {
                lbl_Read_Only.Visible = true;
                lbl_Read_Only.Text = "Read Only";
                btn_add.Enabled = false;
                btn_save.Enabled = false;
                btn_save_bottom.Enabled = false;
            }
            // This method is reached from partial postbacks, so each panel whose controls changed
            // above must be updated explicitly or it keeps its old markup.
            update_panel_search.Update();
            update_panel_ScheduleCopy.Update();
            update_panel_data.Update();
            update_panel_gpa_calc.Update();
            // The student's reference number is kept in session separately from the displayed
            // student ID.
            Session["studentQuickViewRefNum"] = dtbl.Rows[0]["StuRefnum"].ToString();
            String student_id = lbl_student_id_data.Text;
            String student_name = lbl_student_name_data.Text;

            // The print links are rebuilt for each student, so the print pages receive the ID and
            // name currently shown on the labels.
            lb_print_schedule.PostBackUrl = "print_schedules.aspx?esg=1&StudentID=" + student_id + "&StudentName=" + student_name;
            lb_print_transcript.PostBackUrl = "print_transcripts.aspx?esg=1&StudentID=" + student_id + "&StudentName=" + student_name;
        } else {
            // No student matched: every action and link control is disabled.
            wc_students.Enabled = false;
            ddl_grades.Enabled = false;
            btn_add.Enabled = false;
            btn_print.Enabled = false;
            btn_save.Enabled = false;
            btn_save_bottom.Enabled = false;
            cb_midterms.Enabled = false;

            btn_next_student.Enabled = false;
            btn_previous_student.Enabled = false;
            lb_Copy_Schedule.Enabled = false;
            lb_delete_All_Courses.Enabled = false;
            lb_print_schedule.Enabled = false;
            lb_print_transcript.Enabled = false;
            lb_student_scope.Enabled = false;
            lb_student_data.Enabled = false;
        }

        // Runs in both branches, so the link panel always reflects the enabled or disabled state
        // just set.
        update_panel_links.Update();
    }

    /// <summary>
    /// Returns the first StudentID for the grade filter, or "0" when nothing matches, and saves the
    /// filter as a preference. For "All Active" and "All Inactive", an empty result switches the
    /// dropdown to "All" and reloads with both flags on. For example, choosing "All Inactive" when
    /// no inactive students exist leaves the dropdown on "All" and returns the first student from
    /// the full list.
    /// </summary>
    protected string LoadStudents() {
        string gradeLevelChoice = ddl_grades.SelectedValue;
        DataTable dtblStudents = new DataTable();

        // The member-only flag is true in every branch of both overloads. The two status flags
        // choose which active and inactive students are included.
        bool isLoadMemberOnly = true;
        bool isIncludeActive = true;
        bool isIncludeInactive = true;

        switch (gradeLevelChoice) {
            case "All":
                isIncludeActive = true;
                isIncludeInactive = true;

                // A district login loads names district-wide, otherwise only the current
                // building's. The same split repeats in each named case.
                if (Lic_Specs.LoggedIntoDistrict()) {
                    dtblStudents = Student.LoadStudentNamesDistrict(isLoadMemberOnly, isIncludeActive, isIncludeInactive);
                } else {
                    dtblStudents = Student.LoadStudentNamesBuilding(isLoadMemberOnly, isIncludeActive, isIncludeInactive);
                }

                break;
            case "All Active":
                isIncludeActive = true;
                isIncludeInactive = false;

                if (Lic_Specs.LoggedIntoDistrict()) {
                    dtblStudents = Student.LoadStudentNamesDistrict(isLoadMemberOnly, isIncludeActive, isIncludeInactive);
                } else {
                    dtblStudents = Student.LoadStudentNamesBuilding(isLoadMemberOnly, isIncludeActive, isIncludeInactive);
                }

                // Fallback to the full list when no active students are returned. The dropdown
                // change is what gets saved as the preference below.
                if (dtblStudents.Rows.Count == 0) {
                    ddl_grades.SelectedValue = "All";
                    isIncludeActive = true;
                    isIncludeInactive = true;

                    if (Lic_Specs.LoggedIntoDistrict()) {
                        dtblStudents = Student.LoadStudentNamesDistrict(isLoadMemberOnly, isIncludeActive, isIncludeInactive);
                    } else {
                        dtblStudents = Student.LoadStudentNamesBuilding(isLoadMemberOnly, isIncludeActive, isIncludeInactive);
                    }
                }

                break;
            case "All Inactive":
                isIncludeActive = false;
                isIncludeInactive = true;

                if (Lic_Specs.LoggedIntoDistrict()) {
                    dtblStudents = Student.LoadStudentNamesDistrict(isLoadMemberOnly, isIncludeActive, isIncludeInactive);
                } else {
                    dtblStudents = Student.LoadStudentNamesBuilding(isLoadMemberOnly, isIncludeActive, isIncludeInactive);
                }

                // Same fallback as the active case: with no inactive students, the filter becomes
                // "All" and the list is reloaded unfiltered.
                if (dtblStudents.Rows.Count == 0) {
                    ddl_grades.SelectedValue = "All";
                    isIncludeActive = true;
                    isIncludeInactive = true;

                    if (Lic_Specs.LoggedIntoDistrict()) {
                        dtblStudents = Student.LoadStudentNamesDistrict(isLoadMemberOnly, isIncludeActive, isIncludeInactive);
                    } else {
                        dtblStudents = Student.LoadStudentNamesBuilding(isLoadMemberOnly, isIncludeActive, isIncludeInactive);
                    }
                }

                break;
            // Any other dropdown value is passed through as a grade level, with no active or
            // inactive flags and no fallback to "All" when it returns nothing.
            default:
                isLoadMemberOnly = true;
                dtblStudents = Student.LoadStudentNamesByGrade(gradeLevelChoice, isLoadMemberOnly);

                break;
        }

        // Saved after any fallback, so the stored value matches what the dropdown now shows. The
        // year key is the session school year plus one; for example, a session year of 2023 stores
        // the preference under 2024.
        Common.SavePreference((Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1), "DefaultGrades_CurrentGrade", ddl_grades.SelectedValue);

        if (dtblStudents.Rows.Count > 0) {
            return dtblStudents.Rows[0]["StudentID"].ToString();
        } else {
            return "0";
        }
    }

    /// <summary>
    /// Search variant for the combo boxes. It passes the limit clause and search expression through
    /// and returns the whole table. Unlike the other overload, it does not fall back to "All" on an
    /// empty result and saves no preference.
    /// </summary>
    protected DataTable LoadStudents(String limit, String expression) {
        string gradeLevelChoice = ddl_grades.SelectedValue;
        DataTable dtblStudents = new DataTable();

        bool isLoadMemberOnly = true;
        bool isIncludeActive = true;
        bool isIncludeInactive = true;

        switch (gradeLevelChoice) {
            case "All":
                isIncludeActive = true;
                isIncludeInactive = true;

                if (Lic_Specs.LoggedIntoDistrict()) {
                    dtblStudents = Student.LoadStudentNamesDistrict(isLoadMemberOnly, limit, expression, isIncludeActive, isIncludeInactive);
                } else {
                    dtblStudents = Student.LoadStudentNamesBuilding(isLoadMemberOnly, limit, expression, isIncludeActive, isIncludeInactive);
                }

                break;
            case "All Active":
                isIncludeActive = true;
                isIncludeInactive = false;

                if (Lic_Specs.LoggedIntoDistrict()) {
                    dtblStudents = Student.LoadStudentNamesDistrict(isLoadMemberOnly, limit, expression, isIncludeActive, isIncludeInactive);
                } else {
                    dtblStudents = Student.LoadStudentNamesBuilding(isLoadMemberOnly, limit, expression, isIncludeActive, isIncludeInactive);
                }

                break;
            case "All Inactive":
                isIncludeActive = false;
                isIncludeInactive = true;

                if (Lic_Specs.LoggedIntoDistrict()) {
                    dtblStudents = Student.LoadStudentNamesDistrict(isLoadMemberOnly, limit, expression, isIncludeActive, isIncludeInactive);
                } else {
                    dtblStudents = Student.LoadStudentNamesBuilding(isLoadMemberOnly, limit, expression, isIncludeActive, isIncludeInactive);
                }

                break;
            default:
                isLoadMemberOnly = true;
                dtblStudents = Student.LoadStudentNamesByGrade(gradeLevelChoice, limit, expression, isLoadMemberOnly);

                break;
        }

        return dtblStudents;
    }

    /// <summary>
    /// Fills the student combo boxes as the user types. A district login gets only a message and no
    /// items, because searching needs a building.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e) {
        if (Lic_Specs.LoggedIntoDistrict()) {
            e.Message = "Please log into a building.";
            return;
        }
        // The result is capped at 150 rows through a "LIMIT 150" clause handed to the loaders.
        short recordCountLimit = 150;
        string limit = "LIMIT " + recordCountLimit.ToString();
        // The typed text passes through GalmeNia.Common_thread_safe.StringCleaner before it
        // becomes the search expression.
        DataTable dtbl = LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text));
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dtbl;
        wc_students.DataBind();

        // The copy-target box is bound to the same result table, so both student boxes hold the
        // same items after any request.
        wc_copy_student.DataTextField = "FullName";
        wc_copy_student.DataValueField = "StudentID";
        wc_copy_student.DataSource = dtbl;
        wc_copy_student.DataBind();
    }

    #region CopyCourses

    /// <summary>
    /// LoadCourses
    /// </summary>
    /// <remarks>This function loads a list of course sections for the student's grade level for adding courses. Unless all courses are shown,
    /// sections that meet on the same day and period in an overlapping term as an already scheduled course are left out.</remarks>
    protected void LoadCourses() {
        // Course tables are resolved per year and building, and the schedule, teacher and student
        // tables per year. Static_Terms is one fixed table.
        string tableScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string tableCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string tableCourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        string tableCourseSectionsDays = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSectionsDays");
        string tableTeacher = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string tableRoom = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Rooms");
        string tableStaticTerms = "Static_Terms";
        string tableStudents = SqlTableDefinitions.GetAYearTablename("Students");

        // The school year decides which identifier fills UserCourseID in each output row: from
        // 2021 on it is the user-facing ID, before that the internal course number.
        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Read back from the label ChangingStudents fills. It must hold a whole number, so a
        // student has to be loaded before courses can be listed.
        int selectedStudentGradeLevel = Convert.ToInt32(lbl_grade_data.Text);
        bool isLoadAllCourses = cb_show_all.Checked;

        // Output table with one row per offered section. It is filled in query order, by course
        // name and then term code.
        DataTable dtblAvailableCourses = new DataTable();
        DataRow drNewCourse;
        DataColumn dc = new DataColumn();

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "CourseNumber";
        dtblAvailableCourses.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "UserCourseID";
        dtblAvailableCourses.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "SectionID";
        dtblAvailableCourses.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "CourseTermType";
        dtblAvailableCourses.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.Int32");
        dc.ColumnName = "CourseSectionTermCode";
        dtblAvailableCourses.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CourseSectionTermCodeDesc";
        dtblAvailableCourses.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CourseName";
        dtblAvailableCourses.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Period";
        dtblAvailableCourses.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Load";
        dtblAvailableCourses.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "DaysMet";
        dtblAvailableCourses.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Teacher";
        dtblAvailableCourses.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Room";
        dtblAvailableCourses.Columns.Add(dc);

        // Every named course is joined to each of its sections. Teacher and room use left joins,
        // so sections without a match still appear. The term join is inner, so a section whose
        // term code is missing from Static_Terms is dropped. A null period becomes "-", and a
        // teacher or room number of 0 shows as "-".
        DataTable dtblCourses = DataAccess.RunSqlQuerywithDataTable("SELECT c.CourseNum " +
            ", c.UserCourseID , c.CourseName " +
            ", c.Weight " +
            ", c.GradCreditVal " +
            ", c.GpaVal " +
            ", c.IsHonorRoll " +
            ", c.IsReportCard " +
            ", c.IsTermExam " +
            ", c.GradingSchemeID " +
            ", c.CourseTermType " +
            ", c.IsGrade00Checked " +
            ", c.IsGrade01Checked " +
            ", c.IsGrade02Checked " +
            ", c.IsGrade03Checked " +
            ", c.IsGrade04Checked " +
            ", c.IsGrade05Checked " +
            ", c.IsGrade06Checked " +
            ", c.IsGrade07Checked " +
            ", c.IsGrade08Checked " +
            ", c.IsGrade09Checked " +
            ", c.IsGrade10Checked " +
            ", c.IsGrade11Checked " +
            ", c.IsGrade12Checked " +
            ", cs.SectionID " +
            ", cs.TermCode " +
            ", x1.TermCodeDesc " +
            ", CAST(IFNULL(cs.Period, '-') AS CHAR) AS Period " +
            ", cs.Capacity " +
            ", cs.Teacher AS TeacherNumber " +
            ", cs.Room AS RoomNumber " +
            ", (CASE WHEN cs.Teacher = 0 THEN '-' ELSE xt.Teacher END) AS Teacher " +
            ", (CASE WHEN cs.Room = 0 THEN '-' ELSE xr.Room END) AS Room " +
            "FROM " + tableCourses + " c " +
            "JOIN " + tableCourseSections + " cs " +
            "ON c.CourseNum = cs.CourseNum " +
            "LEFT JOIN " + tableTeacher + " xt " +
            "ON cs.Teacher = xt.TeacherNumber " +
            "LEFT JOIN " + tableRoom + " xr " +
            "ON cs.Room = xr.RoomNumber " +
            "JOIN " + tableStaticTerms + " x1 " +
            "ON cs.TermCode = x1.TermCode " +
            "WHERE c.CourseName <> '' " +
            "ORDER BY c.CourseName, cs.TermCode;");

        // Counts enrolled member students of the current building per section, with its capacity.
        // A section with no enrolled students produces no row here.
        DataTable dtblSectionFullData = DataAccess.RunSqlQuerywithDataTable(
            "SELECT sg.Courses " +
            ", sg.Sections " +
            ", cs.Capacity " +
            ", COUNT(sg.StuRefNum) AS StudentCount " +
            "FROM " + tableScheduleGrades + " sg " +
            "JOIN " + tableCourseSections + " cs " +
            "ON sg.Courses = cs.CourseNum AND sg.Sections = cs.SectionID " +
            "JOIN " + tableStudents + " s " +
            "ON s.StuRefNum = sg.StuRefNum " +
            "WHERE s.DbBuildingNumber = " + Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number) +
            " AND s.IsMember > 0 " +
            "GROUP BY sg.Courses, sg.Sections, cs.capacity;");

        // Loaded once, only for days a section meets, and then filtered in memory for each
        // section. This avoids a query per row.
        DataTable dtblCourseSectionDays = DataAccess.RunSqlQuerywithDataTable(
            "SELECT CourseNum, SectionID, DayNumber, IsDayMet FROM " + 
            tableCourseSectionsDays + 
            " WHERE IsDayMet = 1;"
            );

        // Every course-section row is checked against the student's grade level, and only matches
        // can reach the popup.
        for (int i = 0; i < dtblCourses.Rows.Count; i++) {
            string strCourseName = Convert.ToString(dtblCourses.Rows[i]["CourseName"]);
            int intCourseNum = Convert.ToInt32(dtblCourses.Rows[i]["CourseNum"]);
            string strUserCourseID = dtblCourses.Rows[i]["UserCourseID"].ToString();
            int intSectionID = Convert.ToInt32(dtblCourses.Rows[i]["SectionID"]);
            int intCourseTermType = Convert.ToInt32(dtblCourses.Rows[i]["CourseTermType"]);
            int intCourseSectionTermCode = Convert.ToInt32(dtblCourses.Rows[i]["TermCode"]);
            string strCourseSectionTermCodeDesc = Convert.ToString(dtblCourses.Rows[i]["TermCodeDesc"]);
            string strCourseSectionPeriod = dtblCourses.Rows[i]["Period"].ToString();
            string strCourseSectionTeacher = Convert.ToString(dtblCourses.Rows[i]["Teacher"]);
            string strCourseSectionRoom = Convert.ToString(dtblCourses.Rows[i]["Room"]);

            bool isGrade00 = Convert.ToBoolean(dtblCourses.Rows[i]["IsGrade00Checked"]);
            bool isGrade01 = Convert.ToBoolean(dtblCourses.Rows[i]["IsGrade01Checked"]);
            bool isGrade02 = Convert.ToBoolean(dtblCourses.Rows[i]["IsGrade02Checked"]);
            bool isGrade03 = Convert.ToBoolean(dtblCourses.Rows[i]["IsGrade03Checked"]);
            bool isGrade04 = Convert.ToBoolean(dtblCourses.Rows[i]["IsGrade04Checked"]);
            bool isGrade05 = Convert.ToBoolean(dtblCourses.Rows[i]["IsGrade05Checked"]);
            bool isGrade06 = Convert.ToBoolean(dtblCourses.Rows[i]["IsGrade06Checked"]);
            bool isGrade07 = Convert.ToBoolean(dtblCourses.Rows[i]["IsGrade07Checked"]);
            bool isGrade08 = Convert.ToBoolean(dtblCourses.Rows[i]["IsGrade08Checked"]);
            bool isGrade09 = Convert.ToBoolean(dtblCourses.Rows[i]["IsGrade09Checked"]);
            bool isGrade10 = Convert.ToBoolean(dtblCourses.Rows[i]["IsGrade10Checked"]);
            bool isGrade11 = Convert.ToBoolean(dtblCourses.Rows[i]["IsGrade11Checked"]);
            bool isGrade12 = Convert.ToBoolean(dtblCourses.Rows[i]["IsGrade12Checked"]);

            // A section is offered only if its course is flagged for the student's exact grade
            // level. A level outside 0 to 12 matches no flag, so the popup would be empty.
            if ((selectedStudentGradeLevel == 12 && isGrade12 == true) ||
                (selectedStudentGradeLevel == 11 && isGrade11 == true) ||
                (selectedStudentGradeLevel == 10 && isGrade10 == true) ||
                (selectedStudentGradeLevel == 9 && isGrade09 == true) ||
                (selectedStudentGradeLevel == 8 && isGrade08 == true) ||
                (selectedStudentGradeLevel == 7 && isGrade07 == true) ||
                (selectedStudentGradeLevel == 6 && isGrade06 == true) ||
                (selectedStudentGradeLevel == 5 && isGrade05 == true) ||
                (selectedStudentGradeLevel == 4 && isGrade04 == true) ||
                (selectedStudentGradeLevel == 3 && isGrade03 == true) ||
                (selectedStudentGradeLevel == 2 && isGrade02 == true) ||
                (selectedStudentGradeLevel == 1 && isGrade01 == true) ||
                (selectedStudentGradeLevel == 0 && isGrade00 == true)) {
                // Day numbers are joined in ascending order with no separator. For example, a
                // section meeting on days 1, 3 and 5 shows "135".
                string strCourseSectionDaysMet = "";
                DataRow[] foundDaysMet = dtblCourseSectionDays.Select("CourseNum = " + intCourseNum + " AND SectionID = " + intSectionID, "DayNumber");
                foreach (DataRow dayMet in foundDaysMet) {
                    string day = Convert.ToString(dayMet["DayNumber"]);
                    strCourseSectionDaysMet = strCourseSectionDaysMet + day;
                }

                string strCourseSectionLoad = "";
                DataRow[] foundLoad = dtblSectionFullData.Select("Courses = " + intCourseNum + " AND Sections = " + intSectionID);
                int intCourseSectionCapacity = 0;
                int intCourseSectionStudentCount = 0;

                if (foundLoad.Length != 0) {
                    intCourseSectionCapacity = Convert.ToInt32(foundLoad[0]["Capacity"]);
                    intCourseSectionStudentCount = Convert.ToInt32(foundLoad[0]["StudentCount"]);
                }

                // Load text: when capacity is set and enrollment has reached it, the text is the
                // capacity followed by "Full". For example, 25 enrolled with capacity 25 gives
                // "25Full", and 20 of 25 gives "20". A capacity of 0, or a section with no
                // enrollment row, shows just the count, which is "0" when nobody is enrolled.
                if (intCourseSectionCapacity > 0) {
                    if (intCourseSectionStudentCount >= intCourseSectionCapacity) {
                        strCourseSectionLoad = intCourseSectionCapacity + "Full";
                    } else {
                        strCourseSectionLoad = intCourseSectionStudentCount.ToString();
                    }
                } else {
                    strCourseSectionLoad = intCourseSectionStudentCount.ToString();
                }

                // Show-all mode adds every grade-matching section without comparing it to the
                // current schedule.
                if (isLoadAllCourses == true) {
                    drNewCourse = dtblAvailableCourses.NewRow();

                    // Years from 2021 show the stored user course ID; earlier years repeat the
                    // course number.
                    if (schoolYear >= 2021) {
                        drNewCourse["UserCourseID"] = strUserCourseID;
                    } else {
                        drNewCourse["UserCourseID"] = intCourseNum;
                    }

                    drNewCourse["CourseNumber"] = intCourseNum;
                    drNewCourse["SectionID"] = intSectionID;
                    drNewCourse["CourseTermType"] = intCourseTermType;
                    drNewCourse["CourseSectionTermCode"] = intCourseSectionTermCode;
                    drNewCourse["CourseSectionTermCodeDesc"] = strCourseSectionTermCodeDesc;
                    drNewCourse["CourseName"] = strCourseName;
                    drNewCourse["Period"] = strCourseSectionPeriod;
                    drNewCourse["Load"] = strCourseSectionLoad;
                    drNewCourse["DaysMet"] = strCourseSectionDaysMet;
                    drNewCourse["Teacher"] = strCourseSectionTeacher;
                    drNewCourse["Room"] = strCourseSectionRoom;

                    dtblAvailableCourses.Rows.Add(drNewCourse);
                } else {
                    // Conflict check. For each day this section meets, every course row already in
                    // the schedule grid gv_main is compared. One match on any day excludes the
                    // section.
                    bool foundDuplication = false;
                    foreach (DataRow row in foundDaysMet) {
                        int intDays = Convert.ToInt32(row["DayNumber"]);

                        for (int j = 0; j < gv_main.Rows.Count; j++) {
                            // Grid rows whose course number label is 0 or less are not compared.
                            // The label texts read here must parse as integers.
                            int courseNum = Convert.ToInt32(((Label)gv_main.Rows[j].FindControl("lbl_course_number")).Text);
                            if (courseNum > 0) {
                                int termCode = Convert.ToInt32(((Label)gv_main.Rows[j].FindControl("lbl_course_section_term_code")).Text);
                                int sectionId = Convert.ToInt32(((Label)gv_main.Rows[j].FindControl("lbl_course_section_id")).Text);
                                string sectionPeriod = ((Label)gv_main.Rows[j].FindControl("lbl_course_section_period")).Text;
                                // A conflict needs the scheduled section to meet on the same day
                                // number and to have exactly the same period text. Two "-" periods
                                // count as equal. The term codes then decide.
                                if (dtblCourseSectionDays.Select("CourseNum = " + courseNum + " AND SectionID = " + sectionId + " AND DayNumber = " + intDays).Length != 0
                                    && sectionPeriod == strCourseSectionPeriod) {
                                    // Each candidate term code has its own set of scheduled term
                                    // codes that count as overlapping. For example, candidate 4
                                    // conflicts with scheduled 12 but not with 5. Codes 1 and 17
                                    // conflict with any code from 1 to 17, and 35 only with 35.
                                    // Any other candidate code never conflicts.
                                    switch (intCourseSectionTermCode) {
                                        case 1:
                                            if (termCode >= 1 && termCode <= 17) {
                                                foundDuplication = true;
                                            }
                                            break;
                                        case 2:
                                            switch (termCode) {
                                                case 2:
                                                case 4:
                                                case 5:
                                                case 8:
                                                case 9:
                                                case 11:
                                                case 12:
                                                case 13:
                                                    foundDuplication = true;
                                                    break;
                                            }
                                            break;
                                        case 3:
                                            switch (termCode) {
                                                case 3:
                                                case 6:
                                                case 7:
                                                case 9:
                                                case 10:
                                                case 14:
                                                case 15:
                                                case 16:
                                                    foundDuplication = true;
                                                    break;
                                            }
                                            break;
                                        case 4:
                                            switch (termCode) {
                                                case 2:
                                                case 4:
                                                case 8:
                                                case 11:
                                                case 12:
                                                    foundDuplication = true;
                                                    break;
                                            }
                                            break;
                                        case 5:
                                            switch (termCode) {
                                                case 2:
                                                case 5:
                                                case 8:
                                                case 9:
                                                case 12:
                                                case 13:
                                                    foundDuplication = true;
                                                    break;
                                            }
                                            break;
                                        case 6:
                                            switch (termCode) {
                                                case 3:
                                                case 6:
                                                case 9:
                                                case 10:
                                                case 14:
                                                case 15:
                                                    foundDuplication = true;
                                                    break;
                                            }
                                            break;
                                        case 7:
                                            switch (termCode) {
                                                case 3:
                                                case 7:
                                                case 10:
                                                case 15:
                                                case 16:
                                                    foundDuplication = true;
                                                    break;
                                            }
                                            break;
                                        case 8:
                                            switch (termCode) {
                                                case 2:
                                                case 4:
                                                case 5:
                                                case 8:
                                                case 11:
                                                case 12:
                                                    foundDuplication = true;
                                                    break;
                                            }
                                            break;
                                        case 9:
                                            switch (termCode) {
                                                case 2:
                                                case 3:
                                                case 5:
                                                case 6:
                                                case 9:
                                                case 13:
                                                case 14:
                                                    foundDuplication = true;
                                                    break;
                                            }
                                            break;
                                        case 10:
                                            switch (termCode) {
                                                case 3:
                                                case 6:
                                                case 7:
                                                case 10:
                                                case 15:
                                                case 16:
                                                    foundDuplication = true;
                                                    break;
                                            }
                                            break;
                                        case 11:
                                            switch (termCode) {
                                                case 2:
                                                case 4:
                                                case 8:
                                                case 11:
                                                    foundDuplication = true;
                                                    break;
                                            }
                                            break;
                                        case 12:
                                            switch (termCode) {
                                                case 2:
                                                case 4:
                                                case 5:
                                                case 8:
                                                case 12:
                                                    foundDuplication = true;
                                                    break;
                                            }
                                            break;
                                        case 13:
                                            switch (termCode) {
                                                case 2:
                                                case 5:
                                                case 9:
                                                case 13:
                                                    foundDuplication = true;
                                                    break;
                                            }
                                            break;
                                        case 14:
                                            switch (termCode) {
                                                case 3:
                                                case 6:
                                                case 9:
                                                case 14:
                                                    foundDuplication = true;
                                                    break;
                                            }
                                            break;
                                        case 15:
                                            switch (termCode) {
                                                case 3:
                                                case 6:
                                                case 7:
                                                case 10:
                                                case 15:
                                                    foundDuplication = true;
                                                    break;
                                            }
                                            break;
                                        case 16:
                                            switch (termCode) {
                                                case 3:
                                                case 7:
                                                case 10:
                                                case 16:
                                                    foundDuplication = true;
                                                    break;
                                            }
                                            break;
                                        case 17:
                                            switch (termCode) {
                                                case 1:
                                                case 2:
                                                case 3:
                                                case 4:
                                                case 5:
                                                case 6:
                                                case 7:
                                                case 8:
                                                case 9:
                                                case 10:
                                                case 11:
                                                case 12:
                                                case 13:
                                                case 14:
                                                case 15:
                                                case 16:
                                                case 17:
                                                    foundDuplication = true;
                                                    break;
                                            }
                                            break;
                                        case 35:
                                            if (termCode == 35) {
                                                foundDuplication = true;
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                    }

                    // Added only when no day produced a conflict. A section with no met days never
                    // enters the day loop, so it is always offered.
                    if (!foundDuplication) {
                        drNewCourse = dtblAvailableCourses.NewRow();

                        if (schoolYear >= 2021) {
                            drNewCourse["UserCourseID"] = strUserCourseID;
                        } else {
                            drNewCourse["UserCourseID"] = intCourseNum;
                        }

                        drNewCourse["CourseNumber"] = intCourseNum;
                        drNewCourse["SectionID"] = intSectionID;
                        drNewCourse["CourseTermType"] = intCourseTermType;
                        drNewCourse["CourseSectionTermCode"] = intCourseSectionTermCode;
                        drNewCourse["CourseSectionTermCodeDesc"] = strCourseSectionTermCodeDesc;
                        drNewCourse["CourseName"] = strCourseName;
                        drNewCourse["Period"] = strCourseSectionPeriod;
                        drNewCourse["Load"] = strCourseSectionLoad;
                        drNewCourse["DaysMet"] = strCourseSectionDaysMet;
                        drNewCourse["Teacher"] = strCourseSectionTeacher;
                        drNewCourse["Room"] = strCourseSectionRoom;

                        dtblAvailableCourses.Rows.Add(drNewCourse);
                    }
                }
            }
        }

        // The popup is bound and shown in the same call, so each caller of LoadCourses opens the
        // section list.
        gv_courses.DataSource = dtblAvailableCourses;
        gv_courses.DataBind();
        mpe_courses.Show();
    }

    /// <summary>
    /// Fills the main course dropdown. From 2021 the text is "UserCourseID - CourseName", ordered
    /// by UserCourseID; earlier years use "CourseNum - CourseName", ordered by course number. The
    /// item value is always CourseNum, and unnamed courses are left out.
    /// </summary>
    protected void LoadNewCoursesDDL() {
        string tableCourses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string query = "";

        if (schoolYear >= 2021) {
            query = "SELECT CourseNum " +
                ", CAST(UserCourseID AS SIGNED) AS UserCourseID " +
                ", CONCAT(UserCourseID, ' - ', CourseName) AS CourseName " +
                "FROM " + tableCourses + " WHERE CourseName <> '' ORDER BY UserCourseID;";
        } else {
            query = "SELECT CourseNum, CAST(CONCAT(CourseNum, ' - ', CourseName) AS CHAR) AS CourseName FROM " + tableCourses + " WHERE CourseName <> '' ORDER BY CourseNum;";
        }

        DataTable dtblNewCourses = DataAccess.RunSqlQuerywithDataTable(query);

        DropDownList ddl = ddl_Course_Main;
        // Binding is skipped when no dropdown control is available.
        if (ddl != null) {
            ddl.DataSource = dtblNewCourses;
            ddl.DataTextField = "CourseName";
            ddl.DataValueField = "CourseNum";
            ddl.DataBind();
            // The "-" entry with value "0" is inserted after DataBind, because binding replaces
            // the item list; inserting it earlier would lose it.
            ddl.Items.Insert(0, new ListItem("-", "0"));
        }
    }
    #endregion
    #endregion

    #region "OnClick Events"
    /// <summary>
    /// Show-all is cleared first, so pressing add always opens the filtered list that leaves out
    /// conflicting sections.
    /// </summary>
    protected void btn_add_Click(object sender, EventArgs e) {
        cb_show_all.Checked = false;
        LoadCourses();
    }
    #endregion

    #region "gv_courses"
    /// <summary>
    /// The first cell of each section row asks for confirmation; the click goes ahead only if the
    /// user confirms.
    /// </summary>
    protected void gv_courses_RowDataBound(object sender, GridViewRowEventArgs e) {
        if (e.Row.RowType == DataControlRowType.DataRow) {
            e.Row.Cells[0].Attributes.Add("onClick", "return confirm('Are you sure you want to add this course?');");
        }
    }
    #endregion
}
