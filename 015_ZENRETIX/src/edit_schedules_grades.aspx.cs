/*
 * Loads and drives a page for viewing and editing one student's course schedule and grades. On the
 * first request, Page_Load checks the login scope, the session user and the user's privileges. It
 * then caches grading schemes in Session, fills the grade filter and the student combo, and
 * chooses a student from Session["studentID"] or the first student returned. Inside the schedule
 * grids, picking a course fills that row's section and section-lock lists, and picking a section
 * looks up its grading scheme and term code to decide which grade dropdowns the row shows. Sort
 * order, term filter and a student number are kept in ViewState between postbacks, and two static
 * page methods return section lists to client script.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TelmeLio;
using ZENRETIXSection;
using NorleTro;
using MySql.Data.MySqlClient;
using AjaxControlToolkit;
using Telerik.Web.UI;
using System.Web.Services;
using Newtonsoft.Json;

public partial class edit_schedules_grades : System.Web.UI.Page
{
    /// <summary>
    /// Control references that ASP.NET binds by ID to the page's markup. Page_Load switches
    /// pnl_indistrict and pnl_notindistrict so that only one of them is visible, and the grid row
    /// handlers look up their per-row controls by ID inside gv_main or gv_main_midterm rather than
    /// through these fields.
    /// </summary>
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected System.Web.UI.WebControls.Label lbl_Read_Only;
    protected System.Web.UI.UpdatePanel update_panel_student_section_details_and_overrides;
    protected System.Web.UI.WebControls.HiddenField hdn_term_start_date;
    protected System.Web.UI.WebControls.HiddenField hdn_term_end_date;
    protected System.Web.UI.WebControls.HiddenField hdn_can_save_start;
    protected System.Web.UI.WebControls.HiddenField hdn_can_save_end;
    protected System.Web.UI.WebControls.Panel pnl_student_section_details_and_overrides;
    protected System.Web.UI.WebControls.GridView gv_student_section_details_and_overrides;
    protected System.Web.UI.WebControls.Button btn_close_override;
    protected System.Web.UI.UpdatePanel update_panel_ScheduleCopy;
    protected System.Web.UI.WebControls.Label lbl_Copy_Find;
    protected Telerik.Web.UI.RadComboBox wc_copy_student;
    protected System.Web.UI.WebControls.Button btn_ok_copy_copy;
    protected System.Web.UI.WebControls.Button btn_close_copy_schedule;
    protected System.Web.UI.HtmlControls.HtmlGenericControl pnl_courses;
    protected System.Web.UI.UpdatePanel update_panel_courses;
    protected AjaxControlToolkit.ModalPopupExtender mpe_courses;
    protected System.Web.UI.WebControls.Button btn_dummy;
    protected System.Web.UI.WebControls.Panel Courses_Panel;
    protected System.Web.UI.WebControls.GridView gv_courses;
    protected System.Web.UI.WebControls.CheckBox cb_show_all;
    protected System.Web.UI.WebControls.Button btn_close_courses;
    protected System.Web.UI.HtmlControls.HtmlGenericControl pnl_email_teachers;
    protected System.Web.UI.UpdatePanel up_email_teachers;
    protected AjaxControlToolkit.ModalPopupExtender mpe_email_teachers;
    protected System.Web.UI.WebControls.Button btn_dummy2;
    protected System.Web.UI.WebControls.HiddenField hdn_email_to;
    protected System.Web.UI.WebControls.Label lbl_teachers;
    protected System.Web.UI.WebControls.Label lbl_teachers_data;
    protected System.Web.UI.WebControls.Label lbl_reply_to_address;
    protected System.Web.UI.WebControls.TextBox txt_reply_to_address;
    protected System.Web.UI.WebControls.Label lbl_cc;
    protected System.Web.UI.WebControls.TextBox txt_cc;
    protected System.Web.UI.WebControls.Label lbl_bcc;
    protected System.Web.UI.WebControls.TextBox txt_bcc;
    protected System.Web.UI.WebControls.Label lbl_email_subject;
    protected System.Web.UI.WebControls.TextBox txt_email_subject;
    protected System.Web.UI.WebControls.Label lbl_email_attachments;
    protected System.Web.UI.WebControls.FileUpload FileUpload1;
    protected System.Web.UI.WebControls.FileUpload FileUpload2;
    protected System.Web.UI.WebControls.Label lbl_email_message;
    protected System.Web.UI.WebControls.TextBox txt_email_body;
    protected System.Web.UI.WebControls.Button btn_send_email_teachers;
    protected System.Web.UI.WebControls.Button btn_close_email_teachers;
    protected progress ucProgress;
    protected System.Web.UI.UpdatePanel update_panel_search;
    protected System.Web.UI.WebControls.HiddenField hdn_sort_schedule_by;
    protected System.Web.UI.WebControls.HiddenField hdn_empty_row_counter;
    protected System.Web.UI.WebControls.Label lbl_grades;
    protected System.Web.UI.WebControls.DropDownList ddl_grades;
    protected System.Web.UI.WebControls.Label lbl_find;
    protected Telerik.Web.UI.RadComboBox wc_students;
    protected System.Web.UI.WebControls.Button btn_previous_student;
    protected System.Web.UI.WebControls.Button btn_next_student;
    protected System.Web.UI.WebControls.Panel pnl_student;
    protected System.Web.UI.WebControls.Label lbl_student_id;
    protected System.Web.UI.WebControls.Label lbl_student_id_data;
    protected System.Web.UI.WebControls.Label lbl_student_name;
    protected System.Web.UI.WebControls.Label lbl_student_name_data;
    protected System.Web.UI.WebControls.Image img_confidential;
    protected System.Web.UI.WebControls.Label lbl_grade;
    protected System.Web.UI.WebControls.Label lbl_grade_data;
    protected System.Web.UI.WebControls.Button btn_add;
    protected System.Web.UI.WebControls.Button btn_print;
    protected System.Web.UI.WebControls.Button btn_save;
    protected System.Web.UI.WebControls.Button btn_delete_course;
    protected System.Web.UI.WebControls.Label lbl_TermFilter;
    protected System.Web.UI.WebControls.DropDownList ddl_DisplayTerm;
    protected System.Web.UI.WebControls.CheckBox cb_midterms;
    protected System.Web.UI.UpdatePanel update_panel_data;
    protected System.Web.UI.WebControls.HiddenField hdn_scroll_position;
    protected System.Web.UI.WebControls.HiddenField hdn_specific_selected_course;
    protected System.Web.UI.WebControls.DropDownList ddl_Course_Main;
    protected System.Web.UI.WebControls.Panel pnl_main;
    protected System.Web.UI.WebControls.Panel pnl_Schedule;
    protected System.Web.UI.WebControls.GridView gv_main;
    protected System.Web.UI.WebControls.GridView gv_main_midterm;
    protected System.Web.UI.UpdatePanel update_panel_gpa_calc;
    protected System.Web.UI.WebControls.Panel pnl_gpa_calc;
    protected System.Web.UI.WebControls.TextBox txt_previous_earned;
    protected System.Web.UI.WebControls.TextBox txt_previous_attempted;
    protected System.Web.UI.WebControls.TextBox txt_previous_grade_points;
    protected System.Web.UI.WebControls.TextBox txt_previous_cum_gpa;
    protected System.Web.UI.WebControls.TextBox txt_year_earned;
    protected System.Web.UI.WebControls.TextBox txt_year_attempted;
    protected System.Web.UI.WebControls.TextBox txt_year_grade_points;
    protected System.Web.UI.WebControls.TextBox txt_year_cum_gpa;
    protected System.Web.UI.WebControls.TextBox txt_total_earned;
    protected System.Web.UI.WebControls.TextBox txt_total_attempted;
    protected System.Web.UI.WebControls.TextBox txt_total_grade_points;
    protected System.Web.UI.WebControls.TextBox txt_total_cum_gpa;
    protected System.Web.UI.WebControls.Button btn_save_bottom;
    protected System.Web.UI.UpdatePanel update_panel_links;
    protected System.Web.UI.WebControls.LinkButton lb_student_data;
    protected System.Web.UI.WebControls.LinkButton lb_student_scope;
    protected System.Web.UI.WebControls.LinkButton lb_print_schedule;
    protected System.Web.UI.WebControls.LinkButton lb_print_transcript;
    protected System.Web.UI.WebControls.LinkButton lb_delete_All_Courses;
    protected System.Web.UI.WebControls.LinkButton lb_Copy_Schedule;
    protected System.Web.UI.WebControls.LinkButton lb_email_teachers;
    protected System.Web.UI.WebControls.LinkButton lb_override;

    /// <summary>
    /// A student number kept in ViewState, so it survives postbacks of this page but not a fresh
    /// request. The getter returns an empty string, not null, when nothing has been stored yet.
    /// </summary>
    public
     string
        pStuIDNum
    {
        get
        {
            object v = ViewState["pStuIDNum"];
            if (v != null) return (string)v; else return string.Empty;
        }
        set { ViewState["pStuIDNum"] = value; }
    }

    /// <summary>
    /// Schedule sort preference kept in ViewState, defaulting to 0 when unset. The getter unboxes
    /// with (int), which works because the setter only ever stores an int.
    /// </summary>
    public int SortSchedulesBy
    {
        get
        {
            if (ViewState["SortSchedulesBy"] == null)
                return 0;
            return (int)ViewState["SortSchedulesBy"];
        }
        set { ViewState["SortSchedulesBy"] = value; }
    }

    /// <summary>
    /// Term display filter kept in ViewState, defaulting to 0 when unset. Page_Load assigns it from
    /// a Convert.ToInt16 result, but that short is widened to int before it is stored, so the (int)
    /// unboxing in the getter still matches.
    /// </summary>
    public int TermFilter
    {
        get
        {
            if (ViewState["TermFilter"] == null)
                return 0;
            return (int)ViewState["TermFilter"];
        }
        set { ViewState["TermFilter"] = value; }
    }

    /// <summary>
    /// On the first request this builds the whole page state in a fixed order: scope check, user
    /// and privilege check, settings, grade list, student list, student selection, and finally
    /// print links. Later postbacks only get the district redirect check.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // When LoggedIntoDistrict is true, the in-district panel is shown and the method
            // returns at once. In that case no settings, grades or students are loaded, and none
            // of the steps below run.
            if (Lic_Specs.LoggedIntoDistrict())
            {
                // do not load the page
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }
            else
            {
                // load the page
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }


            // The user object is expected in Session under currUserObject.
            // Response.Redirect(string) ends the response, so a missing object never reaches the
            // privilege check on the next line.
            CurrentUserSettings currUser = (CurrentUserSettings)HttpContext.Current.Session["currUserObject"];
            if (currUser == null)
            {
                HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
            }
            // A privilege value of 3 on either grades or schedules is enough to send the user to
            // the not-authorized page. Both privileges have to differ from 3 for loading to
            // continue.
            if ((currUser.GradesPriv == 3) || (currUser.SchedulesPriv == 3)) HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            Dictionary<string, int> user_privs = CurrentUserSettings.GetCurrentUserPriv(2);

            // Only the first row of the admin settings table is read, so the table must contain at
            // least one row. Otherwise Rows[0] throws before anything else loads.
            DataTable dt_admin_settings = PrireTia.Common.LoadAdminSettings();
            DataTable dtGradingSchemes = LoadGradingSchemes();
            // The grading schemes are cached in Session so that ddl_sections_SelectedIndexChanged
            // can decide year courses without querying again. That handler reloads the cache if it
            // has gone missing.
            Session["GradingSchemes"] = dtGradingSchemes;
            int sort_by = Convert.ToInt32(dt_admin_settings.Rows[0]["SortScheduleByPreference"]);
            hdn_sort_schedule_by.Value = sort_by.ToString(); // used in Javascript
            SortSchedulesBy = sort_by;
            // Preferences are read under the key year schoolSpecsYear + 1. For example, a session
            // year of 5 reads preferences stored under 6. "0" is used when no preference is saved.
            TermFilter = Convert.ToInt16(PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "Schedules_DisplayTerms", "0"));

            // BuildDisplayTerm runs after TermFilter is set, and LoadGrades has to fill ddl_grades
            // before the next line picks a value from its items.
            BuildDisplayTerm();
            LoadGrades();
            // The fallback value is the first item's value. Because LoadGrades inserts "All
            // Active" at index 0 as text only, its value is also "All Active", and that value is
            // used when no preference exists.
            ddl_grades.SelectedValue = PrireTia.Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "DefaultGrades_CurrentGrade", ddl_grades.Items[0].Value);
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            // LoadStudents fills the student combo and returns a combo value. That value is used
            // as the selection whenever no usable student is carried over in Session.
            string student_combo_id = LoadStudents();

            // should_we_load holds either "0" for no remembered student or the student ID
            // remembered in Session. A stored ID that is literally "0" is treated the same as no
            // student.
            string should_we_load = "0";
            if (Session["studentID"] == null)
            {
                should_we_load = "0";
            }
            else
            {
                should_we_load = Session["studentID"].ToString();
            }

            if (should_we_load == "0")
            {
                wc_students.SelectedValue = student_combo_id; // student_combo_id;
            }
            else
            {
                // The remembered student is tried first. If the current grade filter does not list
                // that student, the combo's SelectedValue comes back empty, and the branch below
                // falls back.
                wc_students.SelectedValue = should_we_load;

                pnl_student.Visible = true;
                if (wc_students.SelectedValue == "")
                {
                    // could be that they have changed buildings to a building that does not
                    // have the previous student in it.
                    wc_students.SelectedValue = student_combo_id; // student_combo_id;
                }
                else
                {
                    // Only reached when the remembered student is in the combo. The lookup must
                    // return at least one row, because Rows[0] is read directly and IsMember is
                    // converted to a boolean.
                    DataTable dt_student = Student.LoadStudentInfoByID(should_we_load);
                    bool isActive = Convert.ToBoolean(dt_student.Rows[0]["IsMember"]);
                    if (!isActive)
                    {
                        // change the selection to All
                        ddl_grades.SelectedIndex = 2;
                        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
                    }
                }
            }

            // The final combo value is written back to Session. A later first request of the page
            // therefore reselects the same student, and an emptied value is replaced by the
            // fallback chosen above.
            Session["studentID"] = wc_students.SelectedValue;

            // ChangingStudents receives the settled selection, so it runs exactly once on the
            // first request, after every fallback has been applied.
            ChangingStudents(wc_students.SelectedValue);

            // The empty row counter restarts at "0" on each first request, and the three update
            // panels are flagged for refresh.
            hdn_empty_row_counter.Value = "0";
            update_panel_search.Update();
            update_panel_ScheduleCopy.Update();
            update_panel_gpa_calc.Update();

            // The ID and name labels are read only after ChangingStudents has run. Both print
            // links carry the currently shown student as esg=1, StudentID and StudentName query
            // values.
            string StudentID = lbl_student_id_data.Text;
            string StudentName = lbl_student_name_data.Text;
            lb_print_schedule.PostBackUrl = "print_schedules.aspx?esg=1&StudentID=" + StudentID + "&StudentName=" + StudentName;
            lb_print_transcript.PostBackUrl = "print_transcripts.aspx?esg=1&StudentID=" + StudentID + "&StudentName=" + StudentName;

            // put the cursor in the student search box
            wc_students.Focus();
        }
        else
        {
            // Postbacks that are callbacks skip this check entirely. Other postbacks in district
            // mode are checked by their __EVENTTARGET form value, which Page.postEventSourceID
            // names.
            if (!Page.IsCallback)
            {
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    // An empty event target, or one such as
                    // ctl00$ContentPlaceHolder_main$btn_save, causes a redirect to the same URL.
                    // That turns the postback into a fresh first request, which then shows the
                    // in-district panel. Event targets outside that prefix continue without a
                    // redirect.
                    if (string.IsNullOrEmpty(Request.Form[postEventSourceID]) || (Request.Form[postEventSourceID].StartsWith("ctl00$ContentPlaceHolder_main$")))
                    {
                        Response.Redirect(Request.RawUrl);
                    }
                    // otherwise, don't redirect (for telerik events)
                }
            }
        }
    }

    /// <summary>
    /// Returns the course's term type, exam flag, grading scheme, section, period and term code for
    /// one course and section. The table names come from GetYearAndBuildingNumTablename, so the
    /// lookup stays within the current year and building.
    /// </summary>
    protected DataTable LoadCourseSectionInfo(int course_number, int course_section_id)
    {
        string courses_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string course_sections_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");
        // IFNULL turns a missing grading scheme or term code into 0. The caller's Convert.ToInt32
        // then gets a number instead of DBNull, and a scheme of 0 falls to the default branch of
        // the visibility switch.
        string query = "SELECT c.CourseNum  " +
                    ", c.CourseTermType " +
                    ", c.IsTermExam " +
                    ", IFNULL(c.GradingSchemeID, 0) AS GradingSchemeID " +
                    ", cs.SectionID " +
                    ", cs.Period " +
                    ", IFNULL(cs.TermCode, 0) AS TermCode " +
                "FROM " + courses_tablename + " c " +
                "JOIN " + course_sections_tablename + " cs " +
                    "ON c.CourseNum = cs.CourseNum " +
                "WHERE c.CourseNum = " + course_number.ToString() +
                    " AND cs.SectionID = " + course_section_id.ToString() + ";";
        // A course and section that do not match give an empty table. The caller reads Rows[0], so
        // it expects exactly this pair to exist.
        DataTable dtCourseSection = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query);
        return dtCourseSection;
    }

    /// <summary>
    /// Runs when a row's section dropdown changes, in either grid. It makes visible only the grade
    /// dropdowns that fit the section's grading scheme and term code, and a section value of 0 or
    /// less leaves the row untouched.
    /// </summary>
    protected void ddl_sections_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddl_sections = (DropDownList)sender;
        bool is_year_course = false;

        // The dropdown's naming container is its GridViewRow, and the row's parent is the grid's
        // inner table, whose naming container is the GridView itself. This is why one handler
        // serves both gv_main and gv_main_midterm.
        GridViewRow row = (GridViewRow)ddl_sections.NamingContainer;
        GridView gv = (GridView)row.Parent.NamingContainer;
        int row_index = row.RowIndex;
        int selected_section = Convert.ToInt32(ddl_sections.SelectedValue);
        if (selected_section > 0)
        {
            // The course comes from the row's course dropdown. When that dropdown's value is 0,
            // the course number is read from the row's lbl_course_number label instead.
            int course_number = Convert.ToInt32(((DropDownList)gv.Rows[row_index].FindControl("ddl_courses")).SelectedValue);
            if (course_number == 0)
            {
                course_number = Convert.ToInt32(((Label)gv.Rows[row_index].FindControl("lbl_course_number")).Text);
            }

            // Select the info from the new section
            DataTable course_section_info = LoadCourseSectionInfo(course_number, selected_section);
            // Both values default to 0 through IFNULL in LoadCourseSectionInfo, so these
            // conversions do not meet DBNull.
            int grading_scheme_id = Convert.ToInt32(course_section_info.Rows[0]["GradingSchemeID"]);
            int term_code = Convert.ToInt32(course_section_info.Rows[0]["TermCode"]);


            // find out whether this is a year course
            DataTable dt;
            // Session may have lost the cached schemes, so they are reloaded and stored again
            // before use. The line after the if then reads from Session in both cases.
            if (Session["GradingSchemes"] == null)
            {
                dt = LoadGradingSchemes();
                Session["GradingSchemes"] = dt;
            }
            dt = (DataTable)Session["GradingSchemes"];
            // The result of IsThisAYearCourse is converted to bool. Several scheme branches below
            // use it to decide whether the exam dropdown or the year dropdown appears.
            is_year_course = Convert.ToBoolean(IsThisAYearCourse(dt, grading_scheme_id));

            // make a lot of dropdowns invisible
            DropDownList ddl_year_grade = (DropDownList)gv.Rows[row_index].FindControl("ddl_year_grade");
            DropDownList ddl_exam_grade = (DropDownList)gv.Rows[row_index].FindControl("ddl_exam_grade");
            DropDownList ddl_sem1_grade = (DropDownList)gv.Rows[row_index].FindControl("ddl_sem1_grade");
            DropDownList ddl_sem2_grade = (DropDownList)gv.Rows[row_index].FindControl("ddl_sem2_grade");
            DropDownList ddl_qtr1_grade = (DropDownList)gv.Rows[row_index].FindControl("ddl_qtr1_grade");
            DropDownList ddl_qtr2_grade = (DropDownList)gv.Rows[row_index].FindControl("ddl_qtr2_grade");
            DropDownList ddl_qtr3_grade = (DropDownList)gv.Rows[row_index].FindControl("ddl_qtr3_grade");
            DropDownList ddl_qtr4_grade = (DropDownList)gv.Rows[row_index].FindControl("ddl_qtr4_grade");
            DropDownList ddl_tri1_grade = (DropDownList)gv.Rows[row_index].FindControl("ddl_tri1_grade");
            DropDownList ddl_tri2_grade = (DropDownList)gv.Rows[row_index].FindControl("ddl_tri2_grade");
            DropDownList ddl_tri3_grade = (DropDownList)gv.Rows[row_index].FindControl("ddl_tri3_grade");
            DropDownList ddl_hex1_grade = (DropDownList)gv.Rows[row_index].FindControl("ddl_hex1_grade");
            DropDownList ddl_hex2_grade = (DropDownList)gv.Rows[row_index].FindControl("ddl_hex2_grade");
            DropDownList ddl_hex3_grade = (DropDownList)gv.Rows[row_index].FindControl("ddl_hex3_grade");
            DropDownList ddl_hex4_grade = (DropDownList)gv.Rows[row_index].FindControl("ddl_hex4_grade");
            DropDownList ddl_hex5_grade = (DropDownList)gv.Rows[row_index].FindControl("ddl_hex5_grade");
            DropDownList ddl_hex6_grade = (DropDownList)gv.Rows[row_index].FindControl("ddl_hex6_grade");
            DropDownList ddl_summer_grade = (DropDownList)gv.Rows[row_index].FindControl("ddl_summer_grade");
            DropDownList ddl_comment = (DropDownList)gv.Rows[row_index].FindControl("ddl_comment");

            // Every dropdown is hidden first, so that a row switched from one section to another
            // keeps none of the dropdowns the earlier section had shown.
            ddl_year_grade.Visible = false;
            ddl_exam_grade.Visible = false;
            ddl_sem1_grade.Visible = false;
            ddl_sem2_grade.Visible = false;
            ddl_qtr1_grade.Visible = false;
            ddl_qtr2_grade.Visible = false;
            ddl_qtr3_grade.Visible = false;
            ddl_qtr4_grade.Visible = false;
            ddl_tri1_grade.Visible = false;
            ddl_tri2_grade.Visible = false;
            ddl_tri3_grade.Visible = false;
            ddl_hex1_grade.Visible = false;
            ddl_hex2_grade.Visible = false;
            ddl_hex3_grade.Visible = false;
            ddl_hex4_grade.Visible = false;
            ddl_hex5_grade.Visible = false;
            ddl_hex6_grade.Visible = false;
            ddl_summer_grade.Visible = false;
            ddl_comment.Visible = false;

            // The outer switch picks the grading scheme and the inner switch picks the term code.
            // For example, scheme 1 with term 2 and no year course shows qtr1, qtr2, sem1, exam
            // and comment. Scheme 1 with term 3 as a year course shows qtr3, qtr4, sem2, exam,
            // year and comment. An unlisted term code leaves only the dropdowns set after the
            // inner switch.
            switch (grading_scheme_id)
            {
                // In schemes 1 to 10, the exam dropdown for term 2 appears only when the course is
                // not a year course. For term 3 the exam always appears, and the year dropdown is
                // added for year courses.
                case 1:
                case 2:
                    switch (term_code)
                    {
                        case 2:
                            ddl_qtr1_grade.Visible = true;
                            ddl_qtr2_grade.Visible = true;
                            ddl_sem1_grade.Visible = true;
                            if (!is_year_course)
                            {
                                ddl_exam_grade.Visible = true;
                            }
                            break;
                        case 3:
                            ddl_qtr3_grade.Visible = true;
                            ddl_qtr4_grade.Visible = true;
                            ddl_sem2_grade.Visible = true;
                            ddl_exam_grade.Visible = true;
                            if (is_year_course)
                            {
                                ddl_year_grade.Visible = true;
                            }
                            break;
                    }
                    ddl_comment.Visible = true;
                    break;

                // Schemes 3 and 4 follow the same term rules as 1 and 2 but show no semester
                // dropdown.
                case 3:
                case 4:
                    switch (term_code)
                    {
                        case 2:
                            ddl_qtr1_grade.Visible = true;
                            ddl_qtr2_grade.Visible = true;
                            if (!is_year_course)
                            {
                                ddl_exam_grade.Visible = true;
                            }
                            break;
                        case 3:
                            ddl_qtr3_grade.Visible = true;
                            ddl_qtr4_grade.Visible = true;
                            ddl_exam_grade.Visible = true;
                            if (is_year_course)
                            {
                                ddl_year_grade.Visible = true;
                            }
                            break;
                    }
                    ddl_comment.Visible = true;
                    break;

                // Schemes 5 and 6 use hex1 to hex3 with sem1 for term 2, and hex4 to hex6 with
                // sem2 for term 3. The year course rules are the same as for schemes 1 and 2.
                case 5:
                case 6:
                    switch (term_code)
                    {
                        case 2:
                            ddl_hex1_grade.Visible = true;
                            ddl_hex2_grade.Visible = true;
                            ddl_hex3_grade.Visible = true;
                            ddl_sem1_grade.Visible = true;
                            if (!is_year_course)
                            {
                                ddl_exam_grade.Visible = true;
                            }
                            break;
                        case 3:
                            ddl_hex4_grade.Visible = true;
                            ddl_hex5_grade.Visible = true;
                            ddl_hex6_grade.Visible = true;
                            ddl_sem2_grade.Visible = true;
                            ddl_exam_grade.Visible = true;
                            if (is_year_course)
                            {
                                ddl_year_grade.Visible = true;
                            }
                            break;
                    }
                    ddl_comment.Visible = true;
                    break;

                // Schemes 7 and 8 show the same hex dropdowns as 5 and 6 without the semester
                // ones.
                case 7:
                case 8:
                    switch (term_code)
                    {
                        case 2:
                            ddl_hex1_grade.Visible = true;
                            ddl_hex2_grade.Visible = true;
                            ddl_hex3_grade.Visible = true;
                            if (!is_year_course)
                            {
                                ddl_exam_grade.Visible = true;
                            }
                            break;
                        case 3:
                            ddl_hex4_grade.Visible = true;
                            ddl_hex5_grade.Visible = true;
                            ddl_hex6_grade.Visible = true;
                            ddl_exam_grade.Visible = true;
                            if (is_year_course)
                            {
                                ddl_year_grade.Visible = true;
                            }
                            break;
                    }
                    ddl_comment.Visible = true;
                    break;

                // Schemes 9 and 10 show only one semester dropdown per term code, plus the shared
                // exam and year rules.
                case 9:
                case 10:
                    switch (term_code)
                    {
                        case 2:
                            ddl_sem1_grade.Visible = true;
                            if (!is_year_course)
                            {
                                ddl_exam_grade.Visible = true;
                            }
                            break;
                        case 3:
                            ddl_sem2_grade.Visible = true;
                            ddl_exam_grade.Visible = true;
                            if (is_year_course)
                            {
                                ddl_year_grade.Visible = true;
                            }
                            break;
                    }
                    ddl_comment.Visible = true;
                    break;

                // Scheme 11 ignores the term code and always shows exam, year and comment.
                case 11:
                    ddl_exam_grade.Visible = true;
                    ddl_year_grade.Visible = true;
                    ddl_comment.Visible = true;
                    break;

                // Schemes 12 to 16 show the same term sets as schemes 1, 3, 5, 7 and 9 in that
                // order. Here the exam dropdown always appears after the inner switch, whatever
                // the year course flag, and the year dropdown never appears.
                case 12:
                    switch (term_code)
                    {
                        case 2:
                            ddl_qtr1_grade.Visible = true;
                            ddl_qtr2_grade.Visible = true;
                            ddl_sem1_grade.Visible = true;
                            break;
                        case 3:
                            ddl_qtr3_grade.Visible = true;
                            ddl_qtr4_grade.Visible = true;
                            ddl_sem2_grade.Visible = true;
                            break;
                    }
                    ddl_exam_grade.Visible = true;
                    ddl_comment.Visible = true;
                    break;

                case 13:
                    switch (term_code)
                    {
                        case 2:
                            ddl_qtr1_grade.Visible = true;
                            ddl_qtr2_grade.Visible = true;
                            break;
                        case 3:
                            ddl_qtr3_grade.Visible = true;
                            ddl_qtr4_grade.Visible = true;
                            break;
                    }
                    ddl_exam_grade.Visible = true;
                    ddl_comment.Visible = true;
                    break;

                case 14:
                    switch (term_code)
                    {
                        case 2:
                            ddl_hex1_grade.Visible = true;
                            ddl_hex2_grade.Visible = true;
                            ddl_hex3_grade.Visible = true;
                            ddl_sem1_grade.Visible = true;
                            break;
                        case 3:
                            ddl_hex4_grade.Visible = true;
                            ddl_hex5_grade.Visible = true;
                            ddl_hex6_grade.Visible = true;
                            ddl_sem2_grade.Visible = true;
                            break;
                    }
                    ddl_exam_grade.Visible = true;
                    ddl_comment.Visible = true;
                    break;

                case 15:
                    switch (term_code)
                    {
                        case 2:
                            ddl_hex1_grade.Visible = true;
                            ddl_hex2_grade.Visible = true;
                            ddl_hex3_grade.Visible = true;
                            break;
                        case 3:
                            ddl_hex4_grade.Visible = true;
                            ddl_hex5_grade.Visible = true;
                            ddl_hex6_grade.Visible = true;
                            break;
                    }
                    ddl_exam_grade.Visible = true;
                    ddl_comment.Visible = true;
                    break;

                case 16:
                    switch (term_code)
                    {
                        case 2:
                            ddl_sem1_grade.Visible = true;
                            break;
                        case 3:
                            ddl_sem2_grade.Visible = true;
                            break;
                    }
                    ddl_exam_grade.Visible = true;
                    ddl_comment.Visible = true;
                    break;

                // Scheme 17 maps term codes 4 to 7 to one quarter each. For example, term 6 shows
                // qtr3, exam and comment.
                case 17:
                    switch (term_code)
                    {
                        case 4:
                            ddl_qtr1_grade.Visible = true;
                            break;
                        case 5:
                            ddl_qtr2_grade.Visible = true;
                            break;
                        case 6:
                            ddl_qtr3_grade.Visible = true;
                            break;
                        case 7:
                            ddl_qtr4_grade.Visible = true;
                            break;
                    }
                    ddl_exam_grade.Visible = true;
                    ddl_comment.Visible = true;
                    break;

                // Scheme 18 maps term codes 8, 9 and 10 to one trimester plus two hex dropdowns
                // each. For example, term 9 shows tri2, hex3 and hex4, plus exam and comment.
                case 18:
                    switch (term_code)
                    {
                        case 8:
                            ddl_tri1_grade.Visible = true;
                            ddl_hex1_grade.Visible = true;
                            ddl_hex2_grade.Visible = true;
                            break;
                        case 9:
                            ddl_tri2_grade.Visible = true;
                            ddl_hex3_grade.Visible = true;
                            ddl_hex4_grade.Visible = true;
                            break;
                        case 10:
                            ddl_tri3_grade.Visible = true;
                            ddl_hex5_grade.Visible = true;
                            ddl_hex6_grade.Visible = true;
                            break;
                    }
                    ddl_exam_grade.Visible = true;
                    ddl_comment.Visible = true;
                    break;

                // Scheme 19 keeps the hex pairs of scheme 18 for term codes 8 to 10 without the
                // trimester dropdowns.
                case 19:
                    switch (term_code)
                    {
                        case 8:
                            ddl_hex1_grade.Visible = true;
                            ddl_hex2_grade.Visible = true;
                            break;
                        case 9:
                            ddl_hex3_grade.Visible = true;
                            ddl_hex4_grade.Visible = true;
                            break;
                        case 10:
                            ddl_hex5_grade.Visible = true;
                            ddl_hex6_grade.Visible = true;
                            break;
                    }
                    ddl_exam_grade.Visible = true;
                    ddl_comment.Visible = true;
                    break;

                // Scheme 20 shows only the trimester dropdown matching term code 8, 9 or 10.
                case 20:
                    switch (term_code)
                    {
                        case 8:
                            ddl_tri1_grade.Visible = true;
                            break;
                        case 9:
                            ddl_tri2_grade.Visible = true;
                            break;
                        case 10:
                            ddl_tri3_grade.Visible = true;
                            break;
                    }
                    ddl_exam_grade.Visible = true;
                    ddl_comment.Visible = true;
                    break;

                // Scheme 21 maps term codes 11 to 16 to hex1 to hex6 one to one. For example, term
                // 14 shows hex4, exam and comment.
                case 21:
                    switch (term_code)
                    {
                        case 11:
                            ddl_hex1_grade.Visible = true;
                            break;
                        case 12:
                            ddl_hex2_grade.Visible = true;
                            break;
                        case 13:
                            ddl_hex3_grade.Visible = true;
                            break;
                        case 14:
                            ddl_hex4_grade.Visible = true;
                            break;
                        case 15:
                            ddl_hex5_grade.Visible = true;
                            break;
                        case 16:
                            ddl_hex6_grade.Visible = true;
                            break;
                    }
                    ddl_exam_grade.Visible = true;
                    ddl_comment.Visible = true;
                    break;

                // Schemes 22 and 23 use the term sets of scheme 18. For terms 8 and 9, exam
                // appears only when the course is not a year course. Term 10 always shows exam and
                // adds year for year courses.
                case 22:
                case 23:
                    switch (term_code)
                    {
                        case 8:
                            ddl_tri1_grade.Visible = true;
                            ddl_hex1_grade.Visible = true;
                            ddl_hex2_grade.Visible = true;
                            if (!is_year_course)
                            {
                                ddl_exam_grade.Visible = true;
                            }
                            break;
                        case 9:
                            ddl_tri2_grade.Visible = true;
                            ddl_hex3_grade.Visible = true;
                            ddl_hex4_grade.Visible = true;
                            if (!is_year_course)
                            {
                                ddl_exam_grade.Visible = true;
                            }
                            break;
                        case 10:
                            ddl_tri3_grade.Visible = true;
                            ddl_hex5_grade.Visible = true;
                            ddl_hex6_grade.Visible = true;
                            ddl_exam_grade.Visible = true;
                            if (is_year_course)
                            {
                                ddl_year_grade.Visible = true;
                            }
                            break;
                    }
                    ddl_comment.Visible = true;
                    break;

                // Schemes 24 and 25 apply the year course rules of schemes 22 and 23 to the hex
                // pairs of scheme 19.
                case 24:
                case 25:
                    switch (term_code)
                    {
                        case 8:
                            ddl_hex1_grade.Visible = true;
                            ddl_hex2_grade.Visible = true;
                            if (!is_year_course)
                            {
                                ddl_exam_grade.Visible = true;
                            }
                            break;
                        case 9:
                            ddl_hex3_grade.Visible = true;
                            ddl_hex4_grade.Visible = true;
                            if (!is_year_course)
                            {
                                ddl_exam_grade.Visible = true;
                            }
                            break;
                        case 10:
                            ddl_hex5_grade.Visible = true;
                            ddl_hex6_grade.Visible = true;
                            ddl_exam_grade.Visible = true;
                            if (is_year_course)
                            {
                                ddl_year_grade.Visible = true;
                            }
                            break;
                    }
                    ddl_comment.Visible = true;
                    break;

                // Schemes 26 and 27 apply the same year course rules to the single trimester
                // dropdowns of scheme 20.
                case 26:
                case 27:
                    switch (term_code)
                    {
                        case 8:
                            ddl_tri1_grade.Visible = true;
                            if (!is_year_course)
                            {
                                ddl_exam_grade.Visible = true;
                            }
                            break;
                        case 9:
                            ddl_tri2_grade.Visible = true;
                            if (!is_year_course)
                            {
                                ddl_exam_grade.Visible = true;
                            }
                            break;
                        case 10:
                            ddl_tri3_grade.Visible = true;
                            ddl_exam_grade.Visible = true;
                            if (is_year_course)
                            {
                                ddl_year_grade.Visible = true;
                            }
                            break;
                    }
                    ddl_comment.Visible = true;
                    break;

                // Scheme 28 matches scheme 11 and ignores the term code.
                case 28:
                    ddl_exam_grade.Visible = true;
                    ddl_year_grade.Visible = true;
                    ddl_comment.Visible = true;
                    break;

                // Scheme 29 shows only the summer dropdown and the comment.
                case 29:
                    ddl_summer_grade.Visible = true;
                    ddl_comment.Visible = true;
                    break;

                // Any other scheme, including 0 from a null GradingSchemeID, shows only the exam
                // dropdown and hides the comment.
                default:
                    ddl_exam_grade.Visible = true;
                    ddl_comment.Visible = false;
                    break;
            }
        }
    }

    /// <summary>
    /// A static page method, so client script can request a course's sections without a full
    /// postback. Being static, it has no access to this page's controls, ViewState or instance
    /// state, and it only passes the ID on to a new CourseSections object.
    /// </summary>
    [WebMethod]
    public static List<CourseSections> FetchCourseSections(int id)
    {
        CourseSections objSection = new CourseSections();

        return objSection.FetchCourseSections(id);
    }

    /// <summary>
    /// Counterpart of FetchCourseSections for section locks, forwarding the ID to a new
    /// CourseSectionsLock object in the same way.
    /// </summary>
    [WebMethod]
    public static List<CourseSectionsLock> FetchCourseSectionsLock(int id)
    {
        CourseSectionsLock objSection = new CourseSectionsLock();

        return objSection.FetchCourseSectionsLock(id);
    }

    /// <summary>
    /// Runs when a row's course dropdown changes. A positive course number refills that row's
    /// section and section-lock lists. A value of 0 or less leaves both lists as they were.
    /// </summary>
    protected void ddl_courses_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddl_courses = (DropDownList)sender;

        GridViewRow row = (GridViewRow)ddl_courses.NamingContainer;
        // The grid is found through the row's parent, as in the section handler, so either
        // schedule grid can host this dropdown.
        GridView gv = (GridView)row.Parent.NamingContainer;
        int row_index = row.RowIndex;
        int row_selection = Convert.ToInt32(ddl_courses.SelectedValue);
        if (row_selection > 0)
        {
            DropDownList ddl_section = (DropDownList)gv.Rows[row_index].FindControl("ddl_section");
            // The table from LoadCourseSections must contain SectionText and SectionID columns,
            // otherwise DataBind fails. The section list is made visible once it has been bound.
            DataTable dt = LoadCourseSections(row_selection);
            ddl_section.DataSource = dt;
            ddl_section.DataTextField = "SectionText";
            ddl_section.DataValueField = "SectionID";
            ddl_section.DataBind();
            ddl_section.Visible = true;

            DropDownList ddl_section_lock = (DropDownList)gv.Rows[row_index].FindControl("ddl_section_lock");
            DataTable dtLock = new DataTable();
            // LoadSectionLocks is called with the selected course and "0". Its result must contain
            // SectionLockText and SectionLockValue columns for the binding below.
            dtLock = LoadSectionLocks(row_selection, "0");
            ddl_section_lock.DataSource = dtLock;
            ddl_section_lock.DataTextField = "SectionLockText";
            ddl_section_lock.DataValueField = "SectionLockValue";
            ddl_section_lock.DataBind();
            ddl_section_lock.Visible = true;

            // Focus moves to the section list, which is the next choice the user makes in that
            // row.
            ddl_section.Focus();
        }
    }

    /// <summary>
    /// Reloads the student list for the newly chosen grade filter. The value LoadStudents returns
    /// becomes the shown student, so changing the filter always moves to that student rather than
    /// keeping the previous one.
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        // find the list of Ids that fit the grade(s)
        string student_combo_id = LoadStudents();

        ChangingStudents(student_combo_id);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        // put the cursor in the student search box
        wc_students.Focus();
    }

    /// <summary>
    /// Colors each item of the grade list by its text, then colors the closed box according to the
    /// grade passed in. "All Active" gets #00FFFF, "All Inactive" gets #FF6347, and everything
    /// else, including "All" and the real grades, gets white.
    /// </summary>
    protected void ChangeGradeDropdownColor(string grade)
    {
        // Each item gets a style attribute on every call, so the item colors match the list as it
        // is bound at that moment.
        foreach (ListItem li in ddl_grades.Items)
        {
            switch (li.Text)
            {
                case "All Active":
                    li.Attributes.Add("style", "background-color:#00FFFF");
                    break;
                case "All Inactive":
                    li.Attributes.Add("style", "background-color:#FF6347");
                    break;
                default:
                    li.Attributes.Add("style", "background-color:#FFFFFF");
                    break;
            }
        }

        // The box color depends only on the text passed in. For example, passing "All Inactive"
        // gives a #FF6347 background whatever the item styles are.
        switch (grade)
        {
            case "All Active":
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#00FFFF");
                break;
            case "All Inactive":
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF6347");
                break;
            default:
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
                break;
        }

    }

    /// <summary>
    /// Fills the grade filter from district-wide or building grades, inactive grades included,
    /// depending on the login scope. It then puts the three catch-all choices at the top.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt = new DataTable();
        bool include_inactive_grades = true;
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt = Student.LoadGradesAllDistrict(include_inactive_grades);
        }
        else
        {
            dt = Student.LoadGradesAllBuilding(include_inactive_grades);
        }
        
        // Items are bound from the table's Grade text and GradeNumber value before the inserts,
        // because DataBind replaces the existing items.
        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "GradeNumber";
        ddl_grades.DataSource = dt;
        ddl_grades.DataBind();
        // The inserts produce a fixed order: index 0 "All Active", 1 "All Inactive", 2 "All".
        // Page_Load relies on index 2 being "All", and each item's value equals its text.
        ddl_grades.Items.Insert(0, "All Active");
        ddl_grades.Items.Insert(1, "All Inactive");
        ddl_grades.Items.Insert(2, "All");
    }
};
