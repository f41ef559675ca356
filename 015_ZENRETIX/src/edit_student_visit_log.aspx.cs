/*
 * Drives a page for viewing and editing one student's health visit log for a chosen school year. A
 * grade filter and a student picker choose the student, whose StudentID is carried in
 * Session["studentID"]. LoadStudentData turns that StudentID into the StuRefNum kept in view
 * state. LoadVisitsList builds the visit list for that StuRefNum, selects the first entry and
 * passes it to LoadStudentVisit, which binds the FormView and its reason and action list boxes.
 * FormView commands switch between read-only, edit and insert modes, and UpdateStudentVisit writes
 * the main row, pending file attachments and reason and action link rows, then reloads the list.
 * Pending uploads sit in three parallel view-state lists that every FormView data bind clears;
 * time format, sort order and the show-deleted choice are loaded from and saved to user
 * preferences.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using MySql.Data.MySqlClient;
using Telerik.Web.UI;

using Common = GalmeNia.Common_thread_safe;
using DataAccess = TelmeLio.DataAccess;

public partial class edit_student_visit_log : System.Web.UI.Page
{

    /// <summary>
    /// Passed to the client-side keyup handler that fv_main_DataBound attaches to the txt_comments
    /// box, as that handler's second argument.
    /// </summary>
    private const int MAX_COMMENT_LENGTH = 2000;
    /// <summary>
    /// Sentinels for HighlightRecordFromVisitsList. Real record numbers are produced as
    /// MAX(RecordNumber)+1 starting from 0, so they are 1 or more and can never equal -1 or -2.
    /// </summary>
    private int kSelectNothing = -1;
    private int kSelectFirstRecord = -2;

    private int concurrency_check_flag = 0;
    protected progress ucProgress;
    protected UpdatePanel update_panel_read_only;
    protected Label lbl_Read_Only;
    protected Label lbl_grade;
    protected DropDownList ddl_grades;
    protected Label lbl_find;
    protected RadComboBox wc_students;
    protected Button btn_previous_student;
    protected Button btn_next_student;
    protected Label lbl_time;
    protected DropDownList ddl_time;
    protected Label lbl_visit_log_sort_order;
    protected DropDownList ddl_visit_log_sort_order;
    protected UpdatePanel update_panel_student_info;
    protected TextBox hdn_txt_current_default_referring_person;
    protected TextBox hdn_txt_current_default_date;
    protected Panel pnl_student_info;
    protected Label lbl_student_name;
    protected Label lbl_full_name;
    protected Label Label4;
    protected Label lbl_grade_level;
    protected Label Label5;
    protected Label lbl_student_id;
    protected Label Label6;
    protected Label lbl_birthdate;
    protected Image img_photo;
    protected Label lbl_school_year;
    protected DropDownList ddl_school_year;
    protected Button btn_print;
    protected CheckBox cb_display_deleted;
    protected Panel pnl_visit_log;
    protected Label lbl_visits;
    protected UpdatePanel update_panel_visit_list;
    protected ListBox lbox_visits;
    protected Panel pnl_visit_info;
    protected UpdatePanel update_panel_visit_detail;
    protected LinkButton btn_insert;
    protected FormView fv_main;
    protected UpdatePanel up_upload_file;
    protected PlaceHolder ph_upload_file;
    protected Label lbl_upload_file;
    protected Label lbl_uploaded_files;
    protected FileUpload fu_downloadable_file;
    protected Button btn_upload;
    protected LinkButton lb_remove_file;
    protected Button btn_remove_pending_file;
    protected HtmlGenericControl div_pending_files;
    protected Repeater rpt_file_names;
    protected PlaceHolder ph_remove_files;
    protected Label lbl_remove_files;
    protected Repeater rpt_remove_files;
    protected LinkButton lb_cancel_remove;
    protected PlaceHolder ph_upload_or_remove_files;
    protected Button btn_load_file_upload;
    protected Button btn_load_file_remove;
    protected LinkButton lb_health_history;
    protected LinkButton lb_immunizations;
    protected LinkButton lb_medical_emergency_plan;
    protected LinkButton lb_medications;
    protected LinkButton lb_health_settings;
    protected LinkButton lb_health_custom_fields;
    /// <summary>
    /// Kept in view state so it survives postbacks, and reads as false until set. Page_Load sets it
    /// from the user's privilege, and ddl_school_year_OnSelectedIndexChanged forces it to false for
    /// any year other than the session's current year.
    /// </summary>
    public bool edit_allowed
    {
        get { return ViewState["edit_allowed"] == null ? false : (bool)ViewState["edit_allowed"]; }
        set { this.ViewState["edit_allowed"] = value; }
    }

    /// <summary>
    /// The student key used by every visit-log, photo and upload query. It differs from the
    /// StudentID that the combo box and Session carry. Reads as an empty string until
    /// LoadStudentData or a navigation handler sets it.
    /// </summary>
    public string pStuRefNum
    {
        get { return ViewState["StuRefNum"] as string ?? String.Empty; }
        set { this.ViewState["StuRefNum"] = value; }
    }

    /// <summary>
    /// Record number of the visit currently selected in lbox_visits. The getter unboxes view state
    /// directly, so reading it before any set throws NullReferenceException. LoadVisitsList sets it
    /// whenever the list has entries.
    /// </summary>
    public int pStuRecNumLog
    {
        get { return (int)ViewState["pStuRecNumLog"]; }
        set { this.ViewState["pStuRecNumLog"] = value; }
    }

    /// <summary>
    /// Created lazily so callers can always Add to it. Entry y is the file content that belongs
    /// with uploaded_file_name[y] and uploaded_file_type[y]. btn_upload_Click appends to all three
    /// lists together, ClearFileUploadVariables resets all three together, and UpdateStudentVisit
    /// reads them by the same index.
    /// </summary>
    public List<byte[]> uploadedFiles
    {
        get
        {
            if (!(this.ViewState["UploadedFiles"] is List<byte[]>))
                this.ViewState["UploadedFiles"] = new List<byte[]>();
            return ((List<byte[]>)this.ViewState["UploadedFiles"]);
        }
        set { this.ViewState["UploadedFiles"] = value; }
    }

    /// <summary>
    /// Cleaned file names of pending uploads, kept index-aligned with uploadedFiles and
    /// uploaded_file_type, and bound to rpt_file_names for display.
    /// </summary>
    public List<string> uploaded_file_name
    {
        get
        {
            if (!(this.ViewState["file_name"] is List<string>))
                this.ViewState["file_name"] = new List<string>();
            return ((List<string>)this.ViewState["file_name"]);
        }
        set { this.ViewState["file_name"] = value; }
    }

    /// <summary>
    /// MIME content types reported by the browser for pending uploads, index-aligned with
    /// uploadedFiles.
    /// </summary>
    public List<string> uploaded_file_type
    {
        get
        {
            if (!(this.ViewState["file_type"] is List<string>))
                this.ViewState["file_type"] = new List<string>();
            return ((List<string>)this.ViewState["file_type"]);
        }
        set { this.ViewState["file_type"] = value; }
    }

    /// <summary>
    /// Zone name handed to MySQL CONVERT_TZ as the target zone when visit times are displayed. The
    /// Text form below goes to TimeZoneInfo.FindSystemTimeZoneById, which throws
    /// TimeZoneNotFoundException when no system zone has that id.
    /// </summary>
    public string pDistrictTimeZoneValue
    {
        get { return ViewState["pDistrictTimeZoneValue"] as string ?? String.Empty; }
        set { this.ViewState["pDistrictTimeZoneValue"] = value; }
    }

    public string pDistrictTimeZoneText
    {
        get { return ViewState["pDistrictTimeZoneText"] as string ?? String.Empty; }
        set { this.ViewState["pDistrictTimeZoneText"] = value; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        string this_year_students_table;

        this_year_students_table = SqlTableDefinitions.GetAYearTablename("Students");

        // Set on every request, postbacks included, so the browser posts file content from
        // fu_downloadable_file as multipart form data.
        this.Page.Form.Attributes.Add("enctype", "multipart/form-data");

        // Everything below runs only on the first GET; later postbacks rely on view state for the
        // dropdowns, flags and keys filled here.
        if (!Page.IsPostBack)
        {
            int id;
            string schoolinfo_table;
            DataTable tbl;

            id = 0;
            schoolinfo_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", id);

            // Reads the district time zone from the SysInfo_AdminInfo table for building number 0.
            // Only the first row is used, and an empty table throws on Rows[0].
            tbl = DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + schoolinfo_table + ";");
            this.pDistrictTimeZoneValue = tbl.Rows[0]["TimeZoneValue"].ToString();
            this.pDistrictTimeZoneText = tbl.Rows[0]["TimeZoneText"].ToString();

            // The privilege decides whether the read-only label shows and whether the insert
            // button is visible at all.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(5);
            if (!this.edit_allowed)
            {
                lbl_Read_Only.Visible = true;
            }
            btn_insert.Visible = this.edit_allowed;

            // Grades must be bound before LoadFirstStudent runs, because that method reads
            // ddl_grades.SelectedValue and may change it to "All".
            LoadGrades();
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            // load grade and first student in grade
            string firststudent = LoadFirstStudent();

            // A missing session entry and the value "0" are treated the same way: both fall back
            // to the first student of the selected grade.
            string StudentIDtoLoad = "0";

            if (Session["studentID"] == null)
            {
                StudentIDtoLoad = "0";
            }
            else
            {
                StudentIDtoLoad = Session["studentID"].ToString();
            }

            if (StudentIDtoLoad == "0")
            {
                wc_students.SelectedValue = firststudent;
            }
            else
            {
                // After the assignment, an empty SelectedValue is taken to mean the combo could
                // not select that id, and the first student is used instead.
                wc_students.SelectedValue = StudentIDtoLoad;

                if (wc_students.SelectedValue == "")
                {
                    wc_students.SelectedValue = firststudent;
                }
                else // make sure student is active or is listed in the Adults grade
                {
                    // Confirms the student exists in this year's Students table. When IsMember is
                    // false, index 2 is chosen, which LoadGrades always fills with "All", so the
                    // grade filter covers that student.
                    DataTable is_student = DataAccess.RunSqlQuerywithDataTable("SELECT IsMember FROM " + this_year_students_table + " WHERE StudentID = " + ToSqlInteger(wc_students.SelectedValue) + ";");
                    // The student is not in this year's table: clearing the session and reloading
                    // the same URL starts the first-request path over with the first student.
                    if (is_student.Rows.Count == 0)
                    {
                        Session["studentID"] = null;
                        Response.Redirect(Request.Url.AbsoluteUri);
                        return;
                    }
                    if (Convert.ToBoolean(is_student.Rows[0]["IsMember"]) == false)
                    {
                        ddl_grades.SelectedIndex = 2;
                        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
                    }
                }
            }

            // Remembered so that a later first request on this page reopens the same student.
            Session["studentID"] = wc_students.SelectedValue;

            // Both preference loads must come before LoadVisitsList, which reads ddl_time,
            // ddl_visit_log_sort_order and cb_display_deleted to build its query.
            LoadVisitLogPrefs();

            Load_Prefs();

            if (wc_students.SelectedValue != "")
            {
                // Adds each year from 2009 to 2026 that has data, for example text "2024-2025"
                // with value "2024". The session's schoolSpecsYear must be one of the added
                // values; assigning a value a DropDownList does not contain throws
                // ArgumentOutOfRangeException.
                for (int i = 2009; i <= 2026; i++)
                {
                    if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(i)))
                    {
                        ddl_school_year.Items.Add(new ListItem(i.ToString() + "-" + (i + 1).ToString(), i.ToString()));
                    }
                }
                ddl_school_year.SelectedValue = HttpContext.Current.Session["schoolSpecsYear"].ToString();
                // LoadStudentData sets pStuRefNum, which the next line reads, so these two calls
                // must stay in this order.
                LoadStudentData(wc_students.SelectedValue);
                LoadVisitsList(pStuRefNum);
                btn_insert.Enabled = true;
            }
            else
            {
                // With no student selected, the school-year list stays empty and no visit can be
                // inserted.
                btn_insert.Enabled = false;
            }

            // Defaults for the next new visit: no referring person and today's date.
            // CurrentReferringPerson and CurrDate read them back.
            hdn_txt_current_default_referring_person.Text = "";
            hdn_txt_current_default_date.Text = DateTime.Today.ToShortDateString();
            wc_students.Focus();
        }
    }

    /// <summary>
    /// Changing the grade jumps to the first student of that grade and reloads the student details
    /// and the visit list.
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        string firststudent;

        firststudent = LoadFirstStudent();
        wc_students.SelectedValue = firststudent;
        Session["studentID"] = firststudent;
        // Colouring runs after LoadFirstStudent because that call can switch the dropdown to
        // "All", and the colour must match the final selection.
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        LoadStudentData(firststudent);
        LoadVisitsList(pStuRefNum);
        wc_students.Focus();
    }


    /// <summary>
    /// Editing is allowed only when the selected year equals the session's schoolSpecsYear and the
    /// user has the privilege; any other year is read-only. For example, choosing 2022 while
    /// schoolSpecsYear is 2024 sets edit_allowed to false.
    /// </summary>
    protected void ddl_school_year_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        short year_selected;
        int current_schedule_year;

        year_selected = Convert.ToInt16(ddl_school_year.SelectedValue);
        current_schedule_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        if (year_selected == current_schedule_year)
        {
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(5);
        }
        else
        {
            edit_allowed = false;
        }

        // Any open edit or insert form is dropped before reloading, so the detail view shows the
        // chosen year's record in read-only mode.
        fv_main.ChangeMode(FormViewMode.ReadOnly);

        LoadVisitsList(pStuRefNum);
        if (lbox_visits.Items.Count > 0)
        {
            pStuRecNumLog = Convert.ToInt32(lbox_visits.SelectedValue);
            LoadStudentVisit(pStuRefNum, pStuRecNumLog);
        }
        btn_insert.Visible = EditAllowed();
        update_panel_visit_detail.Update();
        lbl_Read_Only.Visible = !EditAllowed();
        update_panel_read_only.Update();

    }

    /// <summary>
    /// Saves both the time-format and sort-order preferences, then reloads the list so the new time
    /// format shows.
    /// </summary>
    protected void ddl_time_SelectedIndexChanged(object sender, EventArgs e)
    {
        SaveVisitLogPrefs();
        // The StuRefNum comes from the FormView's hidden text box rather than pStuRefNum. When the
        // current template has no txt_sturefnum, nothing is reloaded.
        TextBox txt_stuRefNum = (TextBox)fv_main.Row.FindControl("txt_sturefnum");

        if (txt_stuRefNum != null)
        {
            string stuRefNum = ToSqlInteger(txt_stuRefNum.Text);
            LoadVisitsList(stuRefNum);
            if (lbox_visits.Items.Count > 0)
            {
                LoadStudentVisit(stuRefNum, Convert.ToInt32(lbox_visits.SelectedValue));
            }
        }
    }

    /// <summary>
    /// Picking a visit abandons any open edit, loads that record read-only and hides the file
    /// upload and remove controls.
    /// </summary>
    protected void lbox_visits_SelectedIndexChanged(object sender, EventArgs e)
    {
        fv_main.ChangeMode(FormViewMode.ReadOnly);
        pStuRecNumLog = Convert.ToInt32(lbox_visits.SelectedValue);
        LoadStudentVisit(pStuRefNum, pStuRecNumLog);
        btn_insert.Visible = EditAllowed();
        update_panel_visit_detail.Update();
        LoadFileUpload(false);
    }

    /// <summary>
    /// Returns the student rows for the picker. The limit clause and filter text reach the query
    /// only for the three "All" choices; a single grade or "Adults" ignores them.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        DataTable tbl = new DataTable();
        bool flag_ordering_by_name = true;
        bool flag_include_active_students = true;
        bool flag_include_inactive_students = true;

        switch (grade)
        {
            case "All":
                flag_include_active_students = true;
                flag_include_inactive_students = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    tbl = NorleTro.Student.LoadStudentNamesDistrict(flag_ordering_by_name, limit, expression, flag_include_active_students, flag_include_inactive_students);
                }
                else
                {
                    tbl = NorleTro.Student.LoadStudentNamesBuilding(flag_ordering_by_name, limit, expression, flag_include_active_students, flag_include_inactive_students);
                }
                // When the district or building query returns nothing, the list falls back to the
                // grade "98" students, the grade that LoadStudentData displays as 'Adult'.
                if (tbl.Rows.Count == 0)
                {
                    // Doesn't get translated into page, no need to use localized version
                    tbl = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Active":
                flag_include_active_students = true;
                flag_include_inactive_students = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    tbl = NorleTro.Student.LoadStudentNamesDistrict(flag_ordering_by_name, limit, expression, flag_include_active_students, flag_include_inactive_students);
                }
                else
                {
                    tbl = NorleTro.Student.LoadStudentNamesBuilding(flag_ordering_by_name, limit, expression, flag_include_active_students, flag_include_inactive_students);
                }
                if (tbl.Rows.Count == 0)
                {
                    // Doesn't get translated into page, no need to use localized version
                    tbl = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Inactive":
                flag_include_active_students = false;
                flag_include_inactive_students = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    tbl = NorleTro.Student.LoadStudentNamesDistrict(flag_ordering_by_name, limit, expression, flag_include_active_students, flag_include_inactive_students);
                }
                else
                {
                    tbl = NorleTro.Student.LoadStudentNamesBuilding(flag_ordering_by_name, limit, expression, flag_include_active_students, flag_include_inactive_students);
                }
                if (tbl.Rows.Count == 0)
                {
                    // Doesn't get translated into page, no need to use localized version
                    tbl = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            // A specific grade loads only active students of that grade, while "Adults" loads
            // grade 98 with the active flag off.
            default:
                flag_include_active_students = true;
                if (grade == "Adults")
                {
                    // Doesn't get translated into page, no need to use localized version
                    tbl = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    tbl = NorleTro.Student.LoadStudentNamesByGrade(grade, flag_include_active_students);
                }
                break;
        }
        return tbl;
    }

    #region -- Grade and student selection controls ---------------------------------------

    /// <summary>
    /// Load-on-demand handler for the RadComboBox: e.Text is what the user has typed, and at most
    /// 150 rows are returned for the current grade filter.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string limit;
        short itemOffset;
        DataTable tbl;

        // Built as the text "LIMIT 150" and handed to the student-loading routines as a SQL
        // fragment.
        limit = "LIMIT ";
        itemOffset = 150;
        limit = limit + itemOffset.ToString();
        tbl = this.LoadStudents(limit, Common.StringCleaner(e.Text), ddl_grades.SelectedValue);

        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = tbl;
        wc_students.DataBind();
    }

    /// <summary>
    /// Selecting a student stores the StudentID in Session and reloads the student details and the
    /// visit list. The new-visit defaults are reset, as on first load.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string this_year_students_table;
        string studentid;
        string sql;

        this_year_students_table = SqlTableDefinitions.GetAYearTablename("Students");

        studentid = wc_students.SelectedValue;
        if (studentid != "")
        {
            string stuRefNum;

            this.Session["studentID"] = studentid;
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            // Translates StudentID into StuRefNum, the key the visit tables use. Rows[0] assumes
            // the student exists in this year's table.
            sql = "SELECT StuRefNum FROM " + this_year_students_table + " WHERE StudentID = " + ToSqlInteger(studentid) + ";";
            stuRefNum = DataAccess.RunSqlQuerywithDataTable(sql).Rows[0]["StuRefNum"].ToString();
            pStuRefNum = stuRefNum;
            LoadStudentData(studentid);
            LoadVisitsList(stuRefNum);
            hdn_txt_current_default_referring_person.Text = "";
            hdn_txt_current_default_date.Text = DateTime.Today.ToShortDateString();
        }
        wc_students.Focus();
        // Both panels are refreshed explicitly so a partial postback re-renders the student header
        // and the visit detail.
        update_panel_student_info.Update();
        update_panel_visit_detail.Update();

    }// end wc_student_selectedindexchanged

    /// <summary>
    /// Moves to the previous student in the full, unfiltered list for the current grade, wrapping
    /// around. With 5 students, index 3 goes to 2 and index 0 goes to 4.
    /// </summary>
    protected void btn_previous_student_Click(object sender, EventArgs e)
    {
        DataTable tbl = LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        int rcnt = tbl.Rows.Count - 1;
        int curr_row = 0;
        string curr_studentRefNum = "";
        // Finds the current student by StuRefNum. If it is not found, curr_row stays 0, so this
        // button goes to the last row.
        for (int i = 0; i < tbl.Rows.Count; i++)
        {
            curr_studentRefNum = tbl.Rows[i]["StuRefNum"].ToString();
            if (pStuRefNum == curr_studentRefNum)
            {
                curr_row = i;
                break;
            }
        }// end for i

        string newStudentRefNum;
        string newStudentID;

        newStudentRefNum = "";
        newStudentID = "";
        // Wrap-around: from the first row the previous student is the last row, rcnt = Count - 1.
        if (curr_row == 0)
        {
            newStudentRefNum = tbl.Rows[rcnt]["StuRefNum"].ToString();
            newStudentID = tbl.Rows[rcnt]["StudentID"].ToString();
        }
        else
        {
            newStudentRefNum = tbl.Rows[curr_row - 1]["StuRefNum"].ToString();
            newStudentID = tbl.Rows[curr_row - 1]["StudentID"].ToString();
        }

        wc_students.SelectedValue = newStudentID;
        this.Session["studentID"] = newStudentID;

        pStuRefNum = newStudentRefNum;
        LoadStudentData(newStudentID);
        LoadVisitsList(pStuRefNum);
        hdn_txt_current_default_referring_person.Text = "";
        hdn_txt_current_default_date.Text = DateTime.Today.ToShortDateString();
        wc_students.Focus();
        update_panel_student_info.Update();
        update_panel_visit_detail.Update();
    }

    /// <summary>
    /// Moves to the next student, wrapping from the last row back to row 0. With 5 students, index
    /// 4 goes to 0. If the current student is not found, curr_row stays 0 and the second row is
    /// chosen.
    /// </summary>
    protected void btn_next_student_Click(object sender, EventArgs e)
    {
        DataTable tbl = LoadStudents("", "", ddl_grades.SelectedValue);
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        int rcnt = tbl.Rows.Count - 1;
        int curr_row = 0;
        string curr_studentRefNum = "";
        for (int i = 0; i < tbl.Rows.Count; i++)
        {
            curr_studentRefNum = tbl.Rows[i]["StuRefNum"].ToString();
            if (pStuRefNum == curr_studentRefNum)
            {
                curr_row = i;
                break;
            }
        }// end for i

        string newStudentRefNum;
        string newStudentID;

        newStudentRefNum = "";
        newStudentID = "";
        if (curr_row == rcnt)
        {
            newStudentRefNum = tbl.Rows[0]["StuRefNum"].ToString();
            newStudentID = tbl.Rows[0]["StudentID"].ToString();
        }
        else
        {
            newStudentRefNum = tbl.Rows[curr_row + 1]["StuRefNum"].ToString();
            newStudentID = tbl.Rows[curr_row + 1]["StudentID"].ToString();
        }

        wc_students.SelectedValue = newStudentID;
        this.Session["studentID"] = newStudentID;

        pStuRefNum = newStudentRefNum;
        LoadStudentData(newStudentID);
        LoadVisitsList(pStuRefNum);
        hdn_txt_current_default_referring_person.Text = "";
        hdn_txt_current_default_date.Text = DateTime.Today.ToShortDateString();
        wc_students.Focus();
        update_panel_student_info.Update();
        update_panel_visit_detail.Update();
    }

    /// <summary>
    /// Binds the grade rows, then puts three fixed choices in front and an optional "Adults" choice
    /// at the end.
    /// </summary>
    protected void LoadGrades()
    {
        bool flag_include_active_students = true;
        DataTable tbl;
        DataTable tbl_adults;

        if (Lic_Specs.LoggedIntoDistrict())
        {
            tbl = NorleTro.Student.LoadGradesAllDistrict(flag_include_active_students);
            tbl_adults = NorleTro.Student.LoadAdultGradeDistrict();
        }
        else
        {
            tbl = NorleTro.Student.LoadGradesAllBuilding(flag_include_active_students);
            tbl_adults = NorleTro.Student.LoadAdultGradeBuilding();
        }
        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "GradeNumber";
        ddl_grades.DataSource = tbl;
        ddl_grades.DataBind();
        // Items inserted by text have a value equal to their text, which lets code compare
        // SelectedValue with "All". After these three inserts "All" is always index 2, the index
        // Page_Load relies on.
        ddl_grades.Items.Insert(0, "All Active");
        ddl_grades.Items.Insert(1, "All Inactive");
        ddl_grades.Items.Insert(2, "All");
        int itemOffset = ddl_grades.Items.Count;
        // "Adults" is appended after the bound grades only when the adult-grade query returns
        // rows.
        if (tbl_adults.Rows.Count > 0)
        {
            ddl_grades.Items.Insert(itemOffset, "Adults");
        }
    }

    /// <summary>
    /// Returns the StudentID of the first student in the current grade filter, or "0" when there is
    /// none. Unlike LoadStudents it uses no limit or filter text.
    /// </summary>
    protected string LoadFirstStudent()
    {
        string grade = ddl_grades.SelectedValue;
        DataTable tbl = new DataTable();
        bool flag_ordering_by_name = true;
        bool flag_include_active_students = true;
        bool flag_include_inactive_students = true;

        switch (grade)
        {
            case "All":
                flag_include_active_students = true;
                flag_include_inactive_students = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    tbl = NorleTro.Student.LoadStudentNamesDistrict(flag_ordering_by_name, flag_include_active_students, flag_include_inactive_students);
                }
                else
                {
                    tbl = NorleTro.Student.LoadStudentNamesBuilding(flag_ordering_by_name, flag_include_active_students, flag_include_inactive_students);
                }
                if (tbl.Rows.Count == 0)
                {
                    // does not get translated into page, no need for localized version
                    tbl = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Active":
                flag_include_active_students = true;
                flag_include_inactive_students = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    tbl = NorleTro.Student.LoadStudentNamesDistrict(flag_ordering_by_name, flag_include_active_students, flag_include_inactive_students);
                }
                else
                {
                    tbl = NorleTro.Student.LoadStudentNamesBuilding(flag_ordering_by_name, flag_include_active_students, flag_include_inactive_students);
                }
                if (tbl.Rows.Count == 0)
                {
                    // does not get translated into page, no need for localized version
                    tbl = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    // When neither the requested group nor grade 98 has students, the dropdown
                    // itself is moved to "All", and callers re-read it to recolour.
                    if (tbl.Rows.Count == 0)
                    {
                        // load 'All' students instead of 'All Active' if there is an issue with current configuration, e.g. the only active grade level is 'Adults'
                        ddl_grades.SelectedValue = "All";
                        flag_include_active_students = true;
                        flag_include_inactive_students = true;
                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            tbl = NorleTro.Student.LoadStudentNamesDistrict(flag_ordering_by_name, flag_include_active_students, flag_include_inactive_students);
                        }
                        else
                        {
                            tbl = NorleTro.Student.LoadStudentNamesBuilding(flag_ordering_by_name, flag_include_active_students, flag_include_inactive_students);
                        }
                    }
                }
                break;
            case "All Inactive":
                flag_include_active_students = false;
                flag_include_inactive_students = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    tbl = NorleTro.Student.LoadStudentNamesDistrict(flag_ordering_by_name, flag_include_active_students, flag_include_inactive_students);
                }
                else
                {
                    tbl = NorleTro.Student.LoadStudentNamesBuilding(flag_ordering_by_name, flag_include_active_students, flag_include_inactive_students);
                }
                if (tbl.Rows.Count == 0)
                {
                    // does not get translated into page, no need for localized version
                    tbl = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    if (tbl.Rows.Count == 0)
                    {
                        // load 'All' students instead of 'All Active' and 'All Inactive' if there is an issue with current configuration, e.g. the only grade level is 'Adults'
                        ddl_grades.SelectedValue = "All";
                        flag_include_active_students = true;
                        flag_include_inactive_students = true;
                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            tbl = NorleTro.Student.LoadStudentNamesDistrict(flag_ordering_by_name, flag_include_active_students, flag_include_inactive_students);
                        }
                        else
                        {
                            tbl = NorleTro.Student.LoadStudentNamesBuilding(flag_ordering_by_name, flag_include_active_students, flag_include_inactive_students);
                        }
                    }
                }
                break;
            default:
                flag_include_active_students = true;
                if (grade == "Adults")
                {
                    tbl = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    tbl = NorleTro.Student.LoadStudentNamesByGrade(grade, flag_include_active_students);
                }
                break;
        }

        // "0" is the no-student marker that Page_Load also treats as "no session student".
        if (tbl.Rows.Count > 0)
        {
            return tbl.Rows[0]["StudentID"].ToString();
        }
        else
        {
            return "0";
        }
    }

    /// <summary>
    /// Fills the student header labels and the photo, and sets pStuRefNum as a side effect that
    /// callers rely on before LoadVisitsList.
    /// </summary>
    protected void LoadStudentData(string StudentID)
    {
        string this_year_students_table;
        string this_year_kindergartengroups_table;
        string sql;
        DataTable tbl;

        this_year_students_table = SqlTableDefinitions.GetAYearTablename("Students");
        this_year_kindergartengroups_table = "static_kindergartengroups";

        sql = "SELECT s.StudentID ";
        sql = sql + ", s.StuRefNum ";
        sql = sql + ", s.LastName ";
        sql = sql + ", s.FirstName ";
        sql = sql + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF ";
        sql = sql + ", s.Grade ";
        // Grade 98 shows as 'Adult', grade 0 shows the kindergarten group's description, and any
        // other grade shows its number as text.
        sql = sql + ", CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade ";
        sql = sql + ", DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS BirthDate ";
        // Age in whole years: days since birth divided by 365.25 and truncated. For example, 3,650
        // days gives 9.99, shown as 9.
        sql = sql + ", TRUNCATE(DATEDIFF(CURDATE(), s.DateOfBirth)/365.25,0) AS CurrAge ";
        sql = sql + "FROM " + this_year_students_table + " s ";
        // This is an inner join, so a student whose KindergartenGroup has no matching row returns
        // no row and takes the redirect below.
        sql = sql + "JOIN " + this_year_kindergartengroups_table + " x ";
        sql = sql + "ON s.KindergartenGroup = x.KindergartenGroupType ";
        sql = sql + "WHERE s.StudentID = " + ToSqlInteger(StudentID) + ";";

        tbl = DataAccess.RunSqlQuerywithDataTable(sql);
        // An unknown student clears the session and reloads the page, which then starts over with
        // the first student of the grade.
        if (tbl.Rows.Count == 0)
        {
            Session["studentID"] = null;
            Response.Redirect(Request.Url.AbsoluteUri);
            return;
        }
        lbl_full_name.Text = tbl.Rows[0]["FullNameLF"].ToString();
        lbl_grade_level.Text = tbl.Rows[0]["DisplayGrade"].ToString();
        lbl_student_id.Text = tbl.Rows[0]["StudentID"].ToString();
        lbl_birthdate.Text = tbl.Rows[0]["BirthDate"].ToString();
        if (tbl.Rows[0]["CurrAge"].ToString().Length > 0)
        {
            // For example, "05/03/14" becomes "05/03/14 (10)" when CurrAge is 10.
            lbl_birthdate.Text = lbl_birthdate.Text + " (" + tbl.Rows[0]["CurrAge"].ToString() + ")";
        }
        pStuRefNum = tbl.Rows[0]["StuRefNum"].ToString();

        LoadStuPhoto(pStuRefNum);

        update_panel_student_info.Update();
        // Clears the typed search text in the combo so the next type-ahead starts empty.
        wc_students.Text = "";
    }  // end LoadStudentData

    #endregion  //============================================================================


    #region -- Routines to load visit log ListBoxes ---------------------------------------
    /// <summary>
    /// Fills a reasons list box for one visit. With ForDisplayOnly above 0, it lists only the
    /// reasons linked to the visit. With 0, it lists the whole catalog of built-in and user-defined
    /// reasons and pre-selects the visit's linked ones for editing.
    /// </summary>
    protected void LoadReasonsList(ListBox lbox, string StuRefNum, int RecordNum, int ForDisplayOnly)
    {
        string table_static_visitlog_reasons;
        string table_userdefined_visitlog_reasons;
        string table_visitlog_reasons;
        short yearNum;
        string yearnum_string;
        string sql;
        DataTable tbl;
        DataTable tbl_visit;
        short yr_num;

        table_static_visitlog_reasons = "static_healthvisitlogreasons";
        table_userdefined_visitlog_reasons = "HealthVisitLogReasons_UserDefined";
        yr_num = Convert.ToInt16(ddl_school_year.SelectedValue);
        yearNum = yr_num;

        // Year-suffix for table names: 2024 becomes "2425", and 2099 becomes "9900" because both
        // parts are taken modulo 100.
        yearnum_string = String.Format("{0:00}{1:00}", yearNum % 100, (yearNum + 1) % 100);

        table_visitlog_reasons = SqlTableDefinitions_Thread_Safe.GetAYearTablename("VisitLog_Reasons", yearnum_string);

        // UNION merges the built-in and user-defined reason tables into one list and drops
        // duplicate id and text pairs. The result is sorted by description.
        if (ForDisplayOnly > 0)
        {
            sql = "SELECT ReasonID as dvalue , ReasonDescription as dtext FROM " + table_static_visitlog_reasons + " v JOIN " + table_visitlog_reasons + " s ON v.ReasonID = s.Reason WHERE s.StuRefNum = " + StuRefNum + " AND s.RecordNumber = " + RecordNum.ToString();
            sql = sql + " UNION SELECT ReasonID as dvalue , ReasonDescription as dtext FROM " + table_userdefined_visitlog_reasons + " v JOIN " + table_visitlog_reasons + " s ON v.ReasonID = s.Reason WHERE s.StuRefNum = " + StuRefNum + " AND s.RecordNumber = " + RecordNum.ToString();
            sql = sql + " ORDER BY dtext;";
        }
        else
        {
            sql = "SELECT ReasonID as dvalue , ReasonDescription as dtext FROM " + table_static_visitlog_reasons;
            sql = sql + " UNION SELECT ReasonID as dvalue , ReasonDescription as dtext FROM " + table_userdefined_visitlog_reasons;
            sql = sql + " ORDER BY dtext;";
        }
        tbl = DataAccess.RunSqlQuerywithDataTable(sql);

        lbox.DataTextField = "dtext";
        lbox.DataValueField = "dvalue";
        lbox.DataSource = tbl;
        lbox.DataBind();

        // In edit mode the existing links are read separately and matched to list items by numeric
        // id, so the saved reasons appear selected.
        if (ForDisplayOnly == 0)
        {
            sql = "SELECT Reason FROM " + table_visitlog_reasons + " WHERE StuRefNum = " + StuRefNum + " AND RecordNumber = " + RecordNum.ToString() + ";";

            tbl_visit = DataAccess.RunSqlQuerywithDataTable(sql);

            if (tbl_visit.Rows.Count > 0)
            {
                for (int i = 0; i < tbl_visit.Rows.Count; i++)
                {
                    // Field<short> requires the Reason column to come back as Int16; any other
                    // type throws InvalidCastException.
                    int visitreasonid = tbl_visit.Rows[i].Field<short>("Reason");

                    for (int j = 0; j < lbox.Items.Count; j++)
                    {
                        if (Convert.ToInt32(lbox.Items[j].Value) == visitreasonid)
                        {
                            lbox.Items[j].Selected = true;
                        }
                    }// end j for
                }// end i for
            }// end if more than 0 rows else do nothing, nothing selected
        }// end if is not display only
    }

    /// <summary>
    /// Same two-mode loading as LoadReasonsList, but over the action catalogs and the year's
    /// VisitLog_Actions table. Action is backtick-quoted as a MySQL identifier.
    /// </summary>
    protected void LoadActionsList(ListBox lbox, string StuRefNum, int RecordNum, int ForDisplayOnly)
    {
        string table_static_visitlog_actions;
        string table_userdefined_visitlog_actions;
        string table_visitlog_actions;
        short yearNum;
        string yearnum_string;
        string sql;
        DataTable tbl;
        DataTable tbl_visit;
        short yr_num;

        table_static_visitlog_actions = "static_healthvisitlogactions";
        table_userdefined_visitlog_actions = "HealthVisitLogActions_UserDefined";
        yr_num = Convert.ToInt16(ddl_school_year.SelectedValue);
        yearNum = yr_num;

        yearnum_string = String.Format("{0:00}{1:00}", yearNum % 100, (yearNum + 1) % 100);

        table_visitlog_actions = SqlTableDefinitions_Thread_Safe.GetAYearTablename("VisitLog_Actions", yearnum_string);

        if (ForDisplayOnly > 0)
        {
            sql = "SELECT ActionID as dvalue , ActionDescription as dtext FROM " + table_static_visitlog_actions + " v JOIN " + table_visitlog_actions + " s ON v.ActionID = s.`Action` WHERE s.StuRefNum = " + StuRefNum + " AND s.RecordNumber = " + RecordNum.ToString();
            sql = sql + " UNION SELECT ActionID as dvalue , ActionDescription as dtext FROM " + table_userdefined_visitlog_actions + " v JOIN " + table_visitlog_actions + " s ON v.ActionID = s.`Action` WHERE s.StuRefNum = " + StuRefNum + " AND s.RecordNumber = " + RecordNum.ToString();
            sql = sql + " ORDER BY dtext;";
        }
        else
        {
            sql = "SELECT ActionID as dvalue , ActionDescription as dtext FROM "
            + table_static_visitlog_actions;
            sql = sql + " UNION SELECT ActionID as dvalue , ActionDescription as dtext FROM " + table_userdefined_visitlog_actions;
            sql = sql + " ORDER BY dtext;";
        }
        tbl = DataAccess.RunSqlQuerywithDataTable(sql);

        lbox.DataTextField = "dtext";
        lbox.DataValueField = "dvalue";
        lbox.DataSource = tbl;
        lbox.DataBind();

        if (ForDisplayOnly == 0)
        {
            // Pre-selects every action already linked to this visit, matching on numeric id.
            // Action ids, like reason ids, are read as Int16.
            sql = "SELECT `Action` FROM " + table_visitlog_actions + " WHERE StuRefNum = " + StuRefNum + " AND RecordNumber = " + RecordNum.ToString() + ";";

            tbl_visit = DataAccess.RunSqlQuerywithDataTable(sql);

            if (tbl_visit.Rows.Count > 0)
            {
                for (int i = 0; i < tbl_visit.Rows.Count; i++)
                {
                    int visitactionid = tbl_visit.Rows[i].Field<short>("Action");

                    for (int j = 0; j < lbox.Items.Count; j++)
                    {
                        if (Convert.ToInt32(lbox.Items[j].Value) == visitactionid)
                        {
                            lbox.Items[j].Selected = true;
                        }
                    }// end j for
                }// end i for
            }// end if more than 0 rows else do nothing, nothing selected
        }// end if not display only
    }



    /// <summary>
    /// Rebuilds lbox_visits for one student from the selected year's tables, then shows the first
    /// entry in the FormView. Each entry's text is the visit date and time followed by its reasons,
    /// with a leading "*" for soft-deleted visits.
    /// </summary>
    protected void LoadVisitsList(string StuRefNum)
    {
        short yearNum;
        string yearnum_string;
        string table_visitlog_main;
        string sql;
        DataTable tbl;

        string table_static_visitlog_reasons;
        string table_userdefined_visitlog_reasons;
        string table_visitlog_reasons;
        string table_static_visitlog_actions;
        string table_userdefined_visitlog_actions;
        string table_visitlog_actions;
        bool bInclDeleted;
        short yr_num;
        string filter_deleted;
        string visit_log_sort_order;
        string sys_timezone;

        string reason_desc;
        string reasonstring;
        string action_desc;
        string actionstring;
        string daterec;
        bool is_deleted;
        int recNum;

        table_static_visitlog_reasons = "static_healthvisitlogreasons";
        table_userdefined_visitlog_reasons = "HealthVisitLogReasons_UserDefined";
        table_static_visitlog_actions = "static_healthvisitlogactions";
        table_userdefined_visitlog_actions = "HealthVisitLogActions_UserDefined";

        yr_num = Convert.ToInt16(ddl_school_year.SelectedValue);
        yearNum = yr_num;
        yearnum_string = String.Format("{0:00}{1:00}", yearNum % 100, (yearNum + 1) % 100);
        table_visitlog_main = SqlTableDefinitions_Thread_Safe.GetAYearTablename("VisitLog_Main", yearnum_string);
        table_visitlog_reasons = SqlTableDefinitions_Thread_Safe.GetAYearTablename("VisitLog_Reasons", yearnum_string);
        table_visitlog_actions = SqlTableDefinitions_Thread_Safe.GetAYearTablename("VisitLog_Actions", yearnum_string);

        bInclDeleted = cb_display_deleted.Checked;

        // Soft-deleted visits are left out unless the show-deleted box is checked.
        filter_deleted = "";
        if (bInclDeleted == false)
        {
            filter_deleted = "AND IsBeenDeleted = 0 ";
        }

        reason_desc = "";
        reasonstring = "";
        action_desc = "";
        actionstring = "";
        is_deleted = false;
        recNum = 0;
        string time_format = "";

        // Maps the time preference to a MySQL format. 14:05 shows as "2:05PM" with "12", "14:05"
        // with "24" and "1405" with "MIL"; any other value falls back to 12-hour.
        if (ddl_time.SelectedValue == "12")
        {
            time_format = "%l:%i%p";
        }
        else if (ddl_time.SelectedValue == "24")
        {
            time_format = "%H:%i";
        }
        else if (ddl_time.SelectedValue == "MIL")
        {
            time_format = "%H%i";
        }
        else
        {
            time_format = "%l:%i%p";
        }

        visit_log_sort_order = GetVisitLogSortOrderString();

        // Stored visit times are in the zone named by the SystemTimeZoneDefault app setting, and
        // CONVERT_TZ shifts them into the district zone for display. A missing setting throws on
        // ToString.
        sys_timezone = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        // ActionString, ReasonString and ReasonAndDate start as SPACE(4) placeholders that the
        // loop below fills. DateInSort is year-first so that its text sorts in date order, and
        // TimeIn is 24-hour for the same reason.
        sql = "SELECT RecordNumber , StuRefNum , DATE_FORMAT(CONVERT_TZ(DateIn, '" + sys_timezone + "', '" + pDistrictTimeZoneValue + "'), '%m/%d/%y " + time_format + "') AS DateIn , DATE_FORMAT(CONVERT_TZ(DateIn, '" + sys_timezone + "', '" + pDistrictTimeZoneValue + "'), '%Y/%m/%d " + time_format + "') AS DateInSort , DATE_FORMAT(CONVERT_TZ(DateIn, '" + sys_timezone + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') AS TimeIn , SPACE(4) AS ActionString , SPACE(4) AS ReasonString , SPACE(4) AS ReasonAndDate , IsBeenDeleted FROM " + table_visitlog_main + " WHERE StuRefNum = " + StuRefNum + " " + filter_deleted + "ORDER BY " + visit_log_sort_order + ";";

        tbl = DataAccess.RunSqlQuerywithDataTable(sql);

        // Every visit costs two more queries, one for its actions and one for its reasons, each
        // joined to both the built-in and user-defined catalogs.
        foreach (DataRow row in tbl.Rows)
        {
            recNum = Convert.ToInt32(row["RecordNumber"].ToString());
            string currstuRefNum = row["StuRefNum"].ToString();
            daterec = row["DateIn"].ToString();
            is_deleted = Convert.ToBoolean(row["IsBeenDeleted"]);

            actionstring = "";
            reasonstring = "";
            string sql2;
            DataTable tbl2;

            #region -- Populate ActionString
            // Action descriptions are joined with ", " in alphabetical order, for example "Called
            // parent, Ice pack". A visit with no actions gets an empty string.
            sql2 = "SELECT ActionID , ActionDescription FROM " + table_static_visitlog_actions + " v JOIN " + table_visitlog_actions + " s ON v.ActionID = s.`Action` WHERE s.StuRefNum = " + currstuRefNum + " AND s.RecordNumber = " + recNum.ToString();
            sql2 = sql2 + " UNION SELECT ActionID , ActionDescription FROM " + table_userdefined_visitlog_actions + " v JOIN " + table_visitlog_actions + " s ON v.ActionID = s.`Action` WHERE s.StuRefNum = " + currstuRefNum + " AND s.RecordNumber = " + recNum.ToString();
            sql2 = sql2 + " ORDER BY ActionDescription;";

            tbl2 = DataAccess.RunSqlQuerywithDataTable(sql2);

            foreach (DataRow row2 in tbl2.Rows)
            {
                action_desc = row2["ActionDescription"].ToString();
                if (actionstring == "")
                {
                    actionstring = action_desc;
                }
                else
                {
                    actionstring = actionstring + ", " + action_desc;
                }
            }
            row["ActionString"] = actionstring;
            #endregion

            #region -- Populate ReasonString
            sql2 = "SELECT ReasonID , ReasonDescription FROM " + table_static_visitlog_reasons + " v JOIN " + table_visitlog_reasons + " s ON v.ReasonID = s.Reason WHERE s.StuRefNum = " + currstuRefNum + " AND s.RecordNumber = " + recNum.ToString();
            sql2 = sql2 + " UNION SELECT ReasonID , ReasonDescription FROM " + table_userdefined_visitlog_reasons + " v JOIN " + table_visitlog_reasons + " s ON v.ReasonID = s.Reason WHERE s.StuRefNum = " + currstuRefNum + " AND s.RecordNumber = " + recNum.ToString();
            sql2 = sql2 + " ORDER BY ReasonDescription;";

            tbl2 = DataAccess.RunSqlQuerywithDataTable(sql2);

            foreach (DataRow row2 in tbl2.Rows)
            {
                reason_desc = row2["ReasonDescription"].ToString();
                if (reasonstring == "")
                {
                    reasonstring = reason_desc;
                }
                else
                {
                    reasonstring = reasonstring + ", " + reason_desc;
                }
            }
            row["ReasonString"] = reasonstring;
            #endregion

            // For example, a deleted visit reads "*03/14/24 9:05AM (Headache, Nausea)", and the
            // same visit not deleted reads the same without the asterisk.
            if (is_deleted == true)
            {
                row["ReasonAndDate"] = "*" + daterec + " (" + reasonstring + ")";
            }
            else
            {
                row["ReasonAndDate"] = daterec + " (" + reasonstring + ")";
            }
        }

        // The SQL ORDER BY ran while ReasonString held only placeholder spaces. Sorting again in
        // memory with the same sort string is what makes the reason-first sort orders work.
        DataView dv = new DataView(tbl);
        dv.Sort = visit_log_sort_order;
        tbl = dv.ToTable();

        int recordcount;

        recordcount = tbl.Rows.Count;
        lbox_visits.DataTextField = "ReasonAndDate";
        lbox_visits.DataValueField = "RecordNumber";
        lbox_visits.DataSource = tbl;
        lbox_visits.DataBind();

        // The first entry after sorting is selected and loaded, and its number becomes
        // pStuRecNumLog.
        if (recordcount > 0)
        {
            lbox_visits.SelectedIndex = 0;
            pStuRecNumLog = Convert.ToInt32(lbox_visits.SelectedValue);

            int recToLoad = Convert.ToInt32(tbl.Rows[0]["RecordNumber"].ToString());
            LoadStudentVisit(StuRefNum, recToLoad);
        }
        else
        {
            // No record 0 is ever created, since new numbers start at 1, so this binds an empty
            // FormView.
            LoadStudentVisit(StuRefNum, 0);
        }
        update_panel_visit_list.Update();
    }

    #endregion //================================================================================


    #region -- FormView routines -----------------------------------------------------
    /// <summary>
    /// Binds the FormView to one visit in the selected year, converting its times to the district
    /// zone in the chosen format. In read-only mode it lists the attached files and shows either
    /// the delete or the undelete link. The reason and action boxes load in select mode when
    /// editing and in display mode otherwise.
    /// </summary>
    protected void LoadStudentVisit(string StuRefNum, int RecordNum)
    {
        short yearNum;
        string yearnum_string;
        string table_visit_log_main;
        string sql;
        DataTable tbl;
        string visit_log_time_format;
        string visit_log_sort_order;
        string sys_timezone;
        string this_year_upload_files_table;

        yearNum = Convert.ToInt16(ddl_school_year.SelectedValue);
        yearnum_string = String.Format("{0:00}{1:00}", yearNum % 100, (yearNum + 1) % 100);
        table_visit_log_main = SqlTableDefinitions_Thread_Safe.GetAYearTablename("VisitLog_Main", yearnum_string);
        this_year_upload_files_table = "uploadedfiles";

        // Same mapping as in LoadVisitsList; both must agree so the list and the detail show times
        // alike.
        if (ddl_time.SelectedValue == "12")
        {
            visit_log_time_format = "%l:%i%p";
        }
        else if (ddl_time.SelectedValue == "24")
        {
            visit_log_time_format = "%H:%i";
        }
        else if (ddl_time.SelectedValue == "MIL")
        {
            visit_log_time_format = "%H%i";
        }
        else
        {
            visit_log_time_format = "%l:%i%p";
        }

        visit_log_sort_order = GetVisitLogSortOrderString();
        sys_timezone = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

        sql = "SELECT v.StuRefNum , v.RecordNumber ";
        sql = sql + ", DATE_FORMAT(v.DateIn, '%Y/%m/%d') AS DateInSort ";
        sql = sql + ", DATE_FORMAT(v.DateIn, '%m/%d/%Y') AS DateIn ";
        sql = sql + ", DATE_FORMAT(CONVERT_TZ(v.DateIn, '" + sys_timezone + "', '" + pDistrictTimeZoneValue + "'), '" + visit_log_time_format + "') AS TimeIn ";
        sql = sql + ", DATE_FORMAT(CONVERT_TZ(v.DateOut, '" + sys_timezone + "', '" + pDistrictTimeZoneValue + "'), '" + visit_log_time_format + "') AS TimeOut ";
        sql = sql + ", SPACE(4) AS ReasonString ";
        sql = sql + ", v.ReasonComment ";
        sql = sql + ", v.ActionComment ";
        sql = sql + ", v.ReferredBy ";
        sql = sql + ", v.SeenBy ";
        sql = sql + ", v.Narrative ";
        sql = sql + ", v.UpdateDate ";
        sql = sql + ", v.IsBeenDeleted ";
        sql = sql + ", u.FileUploadID";
        sql = sql + ", u.FileName";
        sql = sql + " FROM " + table_visit_log_main + " v";
        // The left join yields one row per attached file, or a single row with null file columns
        // when there is none. The FormView shows the first row, and the repeater lists all of
        // them.
        sql = sql + " LEFT JOIN " + this_year_upload_files_table + " u";
        sql = sql + " ON v.StuRefNum = u.StuRefNum AND u.RefTableKey = v.RecordNumber AND u.TableName = '" + table_visit_log_main + "'";
        sql = sql + " WHERE v.StuRefNum = " + StuRefNum + " AND v.RecordNumber = " + RecordNum.ToString();
        sql = sql + " ORDER BY " + visit_log_sort_order + ";";
        tbl = DataAccess.RunSqlQuerywithDataTable(sql);

        // DataBind raises fv_main_DataBound, which loads the list boxes and clears the
        // pending-upload lists, so files uploaded earlier on this page are dropped whenever this
        // runs before a save.
        fv_main.DataSource = tbl;
        fv_main.DataBind();

        // File links exist only in the read-only template; the label text depends on whether the
        // first row has a file name.
        if (fv_main.CurrentMode == FormViewMode.ReadOnly)
        {
            Repeater rpt = (Repeater)fv_main.FindControl("rpt_visit_log_file_attachment");

            if (rpt != null)
            {

                rpt.DataSource = tbl;
                rpt.DataBind();
                Label lbl = (Label)fv_main.Row.FindControl("lbl_attached_file");
                if (tbl.Rows[0]["FileName"].ToString() != "")
                {
                    lbl.Text = "Attached File(s):";
                }
                else
                {
                    lbl.Text = "";
                }
            }
        }
        // With no row, the visit is treated as not deleted.
        bool is_deleted = false;
        if (tbl.Rows.Count > 0)
        {
            is_deleted = Convert.ToBoolean(tbl.Rows[0]["IsBeenDeleted"]);
        }

        FormViewRow R = fv_main.Row;
        int recordNum = RecordNum;
        // The empty-data row has none of these controls, so the list boxes and buttons are touched
        // only when a record is bound.
        if (R.RowType != DataControlRowType.EmptyDataRow)
        {
            ListBox lbox = (ListBox)R.FindControl("lbox_reasons");
            if (fv_main.CurrentMode != FormViewMode.ReadOnly)
            {
                LoadReasonsList(lbox, pStuRefNum, recordNum, 0);
            }
            else
            {
                LoadReasonsList(lbox, pStuRefNum, recordNum, 1);
            }

            ListBox lbox2 = (ListBox)R.FindControl("lb_actions");
            if (fv_main.CurrentMode != FormViewMode.ReadOnly)
            {
                LoadActionsList(lbox2, pStuRefNum, recordNum, 0);
            }
            else
            {
                LoadActionsList(lbox2, pStuRefNum, recordNum, 1);
            }

            // Only one of Delete or Undelete is visible, based on the visit's IsBeenDeleted flag.
            if (fv_main.CurrentMode == FormViewMode.ReadOnly)
            {
                LinkButton btnDelete = (LinkButton)R.FindControl("btn_delete");
                LinkButton btnUndelete = (LinkButton)R.FindControl("btn_undelete");
                btnDelete.Visible = (!is_deleted);
                btnUndelete.Visible = is_deleted;
            }
        }
        update_panel_visit_detail.Update();
    }

    // As long as the FormView are used, the following two subroutines probably need to be included
    protected void fv_main_DataBound(object sender, EventArgs e)
    {
        // Runs after every FormView bind. It repeats the list-box loading for the bound record and
        // wires the comment length check.
        FormView fv = (FormView)sender;
        TextBox txtCtl;

        FormViewRow R = fv.Row;
        if (R.RowType != DataControlRowType.EmptyDataRow)
        {
            // An empty record number, as in a blank insert form, becomes -1, which matches no link
            // rows, so nothing is pre-selected.
            string ID_string = ((TextBox)R.FindControl("txt_recordnumber")).Text;
            int recordNum = -1;
            if (ID_string.Length > 0)
            {
                recordNum = Convert.ToInt32(ID_string);
            }
            ListBox lbox = (ListBox)R.FindControl("lbox_reasons");
            if (fv.CurrentMode != FormViewMode.ReadOnly)
            {
                LoadReasonsList(lbox, pStuRefNum, recordNum, 0);
            }
            else
            {
                LoadReasonsList(lbox, pStuRefNum, recordNum, 1);
            }
            ListBox lbox2 = (ListBox)R.FindControl("lb_actions");
            if (fv.CurrentMode != FormViewMode.ReadOnly)
            {
                LoadActionsList(lbox2, pStuRefNum, recordNum, 0);
            }
            else
            {
                LoadActionsList(lbox2, pStuRefNum, recordNum, 1);
            }

            txtCtl = (TextBox)R.FindControl("txt_comments");
            if (txtCtl != null)
            {
                string textAreaID = txtCtl.ClientID.ToString();
                // The client handler receives the text area's client id and the 2000-character
                // limit.
                txtCtl.Attributes.Add("onkeyup", "return Is65kTextLengthOkay('" + textAreaID + "','" + MAX_COMMENT_LENGTH.ToString() + "');");
            }
        }
        // Every bind resets the pending uploads, so a file must be uploaded after the form reaches
        // the mode in which it will be saved.
        ClearFileUploadVariables();
    }

    /// <summary>
    /// Dispatches FormView buttons by command name. Every template must contain txt_sturefnum and a
    /// numeric txt_recordnumber, because both are read before the switch and Convert.ToInt32 throws
    /// on empty text.
    /// </summary>
    protected void fv_main_ItemCommand(object sender, FormViewCommandEventArgs e)
    {
        TextBox txt_recordnumber = (TextBox)fv_main.Row.FindControl("txt_sturefnum");
        string sturefnum = ToSqlInteger(txt_recordnumber.Text);
        txt_recordnumber = (TextBox)fv_main.Row.FindControl("txt_recordnumber");
        int recordnumber = Convert.ToInt32(txt_recordnumber.Text);
        int retVal = 0;

        switch (e.CommandName)
        {
            // The mode changes first, so LoadStudentVisit loads the full reason and action
            // catalogs with the saved ones pre-selected.
            case "EditData":
                fv_main.ChangeMode(FormViewMode.Edit);
                btn_insert.Visible = false;
                LoadFileUpload(true);
                LoadStudentVisit(sturefnum, recordnumber);
                break;

            case "DeleteData":
                DeleteStudentVisit(sturefnum, recordnumber);
                LoadFileUpload(false);
                break;

            case "UndeleteData":
                UndeleteStudentVisit(sturefnum, recordnumber);
                LoadFileUpload(false);
                break;

            // Saves the record, returns to read-only, re-selects the saved record in the list and
            // reloads it.
            case "UpdateEdit":
                retVal = UpdateStudentVisit(sturefnum, recordnumber);
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = edit_allowed;
                HighlightRecordFromVisitsList(retVal);
                LoadStudentVisit(sturefnum, recordnumber);
                LoadFileUpload(false);
                break;

            case "CancelEdit":
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = edit_allowed;
                LoadStudentVisit(sturefnum, recordnumber);
                LoadFileUpload(false);
                break;

            // The insert form's record number must be 0 or less so UpdateStudentVisit takes its
            // insert branch. The new record is then highlighted in the list and loaded from the
            // list's selection.
            case "UpdateInsert":
                retVal = UpdateStudentVisit(sturefnum, recordnumber);
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = edit_allowed;
                HighlightRecordFromVisitsList(retVal);
                LoadStudentVisit(sturefnum, Convert.ToInt32(lbox_visits.SelectedValue));
                LoadFileUpload(false);
                break;

            // Cancelling an insert goes back to the previously selected visit when the list has
            // any entries.
            case "CancelInsert":
                fv_main.ChangeMode(FormViewMode.ReadOnly);
                btn_insert.Visible = edit_allowed;
                if (lbox_visits.Items.Count > 0)
                {
                    LoadStudentVisit(sturefnum, pStuRecNumLog);
                }
                else
                {
                    LoadStudentVisit(sturefnum, recordnumber);
                }
                LoadFileUpload(false);
                break;

        }
    }


    protected void fv_main_ModeChanging(object sender, FormViewModeEventArgs e)
    {

    }

    /// <summary>
    /// Leaving read-only hides the upload and remove chooser and the insert button; returning to
    /// read-only shows the chooser.
    /// </summary>
    protected void fv_main_ModeChanged(object sender, EventArgs e)
    {
        if (fv_main.CurrentMode != FormViewMode.ReadOnly)
        {
            btn_insert.Visible = false;
            update_panel_visit_detail.Update();
            LoadFileUpload(false);
        }
        else
        {
            LoadFileUpload(true);
        }
    }

    /// <summary>
    /// Inserts a new visit when rnum is 0 or less, otherwise updates it. It then saves pending
    /// files and rewrites the reason and action links, and returns the record number that was
    /// written.
    /// </summary>
    protected int UpdateStudentVisit(string snum, int rnum)
    {
        short yearNum;
        string yearnum_string;
        string table_visitlog_main;
        string table_visitlog_reasons;
        string table_visitlog_actions;
        string sql;
        TextBox txt_input_Date;
        string txt_date;
        TextBox txt_input_ReferredBy;
        string txt_referred_by;
        TextBox txt_input_SeenBy;
        string txt_seen_by;
        TextBox txt_input_TimeIn;
        string txt_time_in;
        TextBox txt_input_TimeOut;
        string txt_time_out;
        TextBox txt_input_Reason;
        string txt_reason;
        TextBox txt_input_Action;
        string txt_action;
        TextBox txt_input_Comments;
        string txt_comments;
        TextBox txt_recordNumber;
        string txt_record_number;
        string dttm_string;
        string dttm_out_string;
        DataTable tbl;
        int newRecordNum;
        int curRecordNum;
        int itemCtr;
        short yr_num;
        string currUserName;
        TextBox txt_updateDate;
        string update_Date;
        string update_date_from_db;

        // Requires a CurrentUserSettings object in Session["currUserObject"]; its UserName is
        // stored as the updating user.
        currUserName = ((CurrentUserSettings)this.Session["currUserObject"]).UserName;

        yr_num = Convert.ToInt16(ddl_school_year.SelectedValue);
        yearNum = yr_num;
        yearnum_string = String.Format("{0:00}{1:00}", yearNum % 100, (yearNum + 1) % 100);
        table_visitlog_main = SqlTableDefinitions_Thread_Safe.GetAYearTablename("VisitLog_Main", yearnum_string);
        table_visitlog_reasons = SqlTableDefinitions_Thread_Safe.GetAYearTablename("VisitLog_Reasons", yearnum_string);
        table_visitlog_actions = SqlTableDefinitions_Thread_Safe.GetAYearTablename("VisitLog_Actions", yearnum_string);

        txt_input_Date = (TextBox)fv_main.Row.FindControl("txt_date");
        txt_date = txt_input_Date.Text;
        txt_input_ReferredBy = (TextBox)fv_main.Row.FindControl("txt_referred_by");
        txt_referred_by = txt_input_ReferredBy.Text;
        txt_input_SeenBy = (TextBox)fv_main.Row.FindControl("txt_seen_by");
        txt_seen_by = txt_input_SeenBy.Text;
        txt_input_TimeIn = (TextBox)fv_main.Row.FindControl("txt_time_in");
        txt_time_in = txt_input_TimeIn.Text;
        txt_input_TimeOut = (TextBox)fv_main.Row.FindControl("txt_time_out");
        txt_time_out = txt_input_TimeOut.Text;
        txt_input_Reason = (TextBox)fv_main.Row.FindControl("txt_reason");
        txt_reason = txt_input_Reason.Text;
        txt_input_Action = (TextBox)fv_main.Row.FindControl("txt_action");
        txt_action = txt_input_Action.Text;
        txt_input_Comments = (TextBox)fv_main.Row.FindControl("txt_comments");
        txt_comments = txt_input_Comments.Text;

        txt_recordNumber = (TextBox)fv_main.Row.FindControl("txt_recordnumber");
        txt_record_number = ToSqlInteger(txt_recordNumber.Text);

        // Date text plus the reformatted time-in is parsed with the server's current culture.
        dttm_string = txt_date + " " + Common.ReformatSubmittedTimeToDatabaseTime(txt_time_in);

        DateTime entered_time = Convert.ToDateTime(dttm_string);
        // The entered time is taken as district-zone time and stored as server local time. For
        // example, if the district is two hours behind the server, 9:00 entered is stored as
        // 11:00.
        DateTime converted_time = TimeZoneInfo.ConvertTime(entered_time, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local);

        dttm_string = Common.ReformatDateTimeForMySQL(converted_time.ToString());

        dttm_out_string = "";
        // An empty time-out is written as an unquoted SQL NULL; otherwise it gets the same zone
        // conversion and is quoted.
        if (txt_time_out != "")
        {
            dttm_out_string = txt_date + " " + Common.ReformatSubmittedTimeToDatabaseTime(txt_time_out);
            dttm_out_string = TimeZoneInfo.ConvertTime(Convert.ToDateTime(dttm_out_string), TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText), TimeZoneInfo.Local).ToString();
            dttm_out_string = "'" + Common.ReformatDateTimeForMySQL(dttm_out_string) + "'";
        }
        else
        {
            dttm_out_string = "NULL";
        }

        txt_updateDate = (TextBox)fv_main.Row.FindControl("txt_update_date");
        update_Date = txt_updateDate.Text;
        curRecordNum = rnum;
        if (rnum <= 0)
        {
            // New record number is the student's current maximum plus one: maximum 4 gives 5, and
            // no visits (NULL maximum) gives 1.
            sql = "SELECT MAX(RecordNumber) AS maxrnum FROM " + table_visitlog_main + " WHERE StuRefNum = " + snum + ";";

            tbl = DataAccess.RunSqlQuerywithDataTable(sql);
            int maxRecordNum;
            if (tbl.Rows.Count < 1)
            {
                maxRecordNum = 0;
            }
            else if (tbl.Rows[0]["maxrnum"].Equals(DBNull.Value))
            {
                maxRecordNum = 0;
            }
            else
            {
                // Field<short> requires MAX(RecordNumber) to come back as Int16.
                maxRecordNum = tbl.Rows[0].Field<short>("maxrnum");

            }
            newRecordNum = maxRecordNum + 1;
            curRecordNum = newRecordNum;

            // Creates new Visit Log
            sql = "INSERT INTO " + table_visitlog_main + " (StuRefNum, RecordNumber, DateIn, DateOut, ReasonComment, ActionComment, Narrative";

            sql = sql + ", ReferredBy, SeenBy, UpdateUserName, UpdateDate)";

            // Field mapping: txt_reason fills ReasonComment, txt_action fills ActionComment, and
            // txt_comments fills Narrative. UpdateDate is taken from the database clock.
            sql = sql + " VALUES (" + snum + " , " + newRecordNum.ToString() + " , '" + dttm_string + "' , " + dttm_out_string + " , '" + Common.StringCleaner(txt_reason) + "' , '" + Common.StringCleaner(txt_action) + "' , '" + Common.StringCleaner(txt_comments) + "'";

            sql = sql + "    , '" + Common.StringCleaner(txt_referred_by) + "' , '" + Common.StringCleaner(txt_seen_by) + "' , '" + Common.StringCleaner(currUserName) + "' , NOW());";

            // The referring person and date just saved become the defaults for the next new visit.
            hdn_txt_current_default_referring_person.Text = txt_referred_by;
            hdn_txt_current_default_date.Text = txt_date;

            // The record number stored is the computed newRecordNum, which is also what
            // curRecordNum and the link rows below use.
            DataAccess.RunInsertTranReturnIdentity(sql);

        }
        else
        {
            if (concurrency_check_flag != 0)
            {
                update_date_from_db = DataAccess.RunSqlQuerywithDataTable("SELECT UpdateDate FROM " + table_visitlog_main + " WHERE StuRefNum = " + pStuRefNum + " AND RecordNumber = " + txt_record_number + ";").Rows[0]["UpdateDate"].ToString();

                if (update_Date.CompareTo(update_date_from_db) != 0)
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                    LoadStudentVisit(pStuRefNum, Convert.ToInt32(txt_record_number));
                    return curRecordNum;
                }
            }

            // Updates existing Visit Log
            sql = "UPDATE " + table_visitlog_main + " SET DateIn = '" + dttm_string + "' , DateOut = " + dttm_out_string;

            // The update's WHERE clause uses pStuRefNum and the form's record number rather than
            // the snum and rnum arguments.
            sql = sql + " , ReasonComment = '" + Common.StringCleaner(txt_reason) + "' , ActionComment = '" + Common.StringCleaner(txt_action) + "' , Narrative = '" + Common.StringCleaner(txt_comments) + "'";

            sql = sql + " , ReferredBy = '" + Common.StringCleaner(txt_referred_by) + "' , SeenBy = '" + Common.StringCleaner(txt_seen_by) + "'";

            sql = sql + " , UpdateUserName = '" + Common.StringCleaner(currUserName) + "', UpdateDate = NOW()";
            sql = sql + " WHERE StuRefNum = " + pStuRefNum + " AND RecordNumber = " + txt_record_number + ";";

            DataAccess.RunNonQueryTransaction(sql);

            Convert.ToInt32(txt_record_number);
        }

        //Save Attached file to DB
        //Only Save if there's files to attach
        if (uploadedFiles != null)
        {
            // Files are saved after the main row so they attach to curRecordNum. Entry y pairs its
            // name, type and bytes from the three parallel lists. A failed save raises an alert
            // and the loop continues with the next file.
            if (uploadedFiles.Count > 0)
            {
                for (int y = 0; y < uploadedFiles.Count; y++)
                {
                    if (LanroVan.FileAttachment.SaveUploadVistLogFile(snum, Common.StringCleaner(currUserName), 0, Common.StringCleaner(uploaded_file_name[y]), uploaded_file_type[y], curRecordNum, yearnum_string, uploadedFiles[y]) == -1)
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an issue saving the file.'); </script>", false);
                    }
                }
            }
        }


        #region -- Take care of ReasonListBox
        ListBox lbox = (ListBox)fv_main.Row.FindControl("lbox_reasons");

        itemCtr = 0;

        // Links are replaced wholesale: all old rows for the visit are deleted, then one row is
        // inserted per selected item. Selecting the 2nd and 5th reasons gives ReasonNumber 1 and
        // 2.
        sql = "DELETE FROM " + table_visitlog_reasons + " WHERE StuRefNum = " + snum + " AND RecordNumber = " + curRecordNum.ToString() + ";";
        DataAccess.RunNonQueryTransaction(sql);

        for (int i = 0; i < lbox.Items.Count; i++)
        {
            if (lbox.Items[i].Selected == true)
            {
                itemCtr = itemCtr + 1;
                sql = "INSERT INTO " + table_visitlog_reasons + " (StuRefNum, RecordNumber, ReasonNumber, Reason) VALUES (" + snum + " , " + curRecordNum.ToString() + " , " + itemCtr.ToString() + " , " + lbox.Items[i].Value + ");";
                DataAccess.RunNonQueryTransaction(sql);
            }
        }// end for i loop
        #endregion


        #region -- Take care of ActionListBox
        ListBox lbox2 = (ListBox)fv_main.Row.FindControl("lb_actions");

        itemCtr = 0;

        // Same delete-then-insert rewrite for actions, with ActionNumber counting selected items
        // from 1.
        sql = "DELETE FROM " + table_visitlog_actions + " WHERE StuRefNum = " + snum + " AND RecordNumber = " + curRecordNum.ToString() + ";";
        DataAccess.RunNonQueryTransaction(sql);

        for (int j = 0; j < lbox2.Items.Count; j++)
        {
            if (lbox2.Items[j].Selected == true)
            {
                itemCtr = itemCtr + 1;
                sql = "INSERT INTO " + table_visitlog_actions + " (StuRefNum, RecordNumber, ActionNumber, `Action`) VALUES (" + snum + " , " + curRecordNum.ToString() + " , " + itemCtr.ToString() + " , " + lbox2.Items[j].Value + ");";
                DataAccess.RunNonQueryTransaction(sql);
            }
        }// end for j loop
        #endregion

        // Pending uploads are cleared once saved, and the visit list is rebuilt, which selects its
        // first entry; callers re-highlight the returned record afterwards.
        ClearFileUploadVariables();

        // load visits listbox again
        LoadVisitsList(snum);
        update_panel_visit_detail.Update();

        return curRecordNum;
    }// end UpdateStudentVisit

    /// <summary>
    /// Soft delete: sets IsBeenDeleted and stamps the user and time, leaving the reason, action and
    /// file rows in place. After the reload the visit drops out of the list unless deleted visits
    /// are shown.
    /// </summary>
    protected void DeleteStudentVisit(string snum, int rnum)
    {
        short yearNum;
        string yearnum_string;
        string table_visitlog_main;
        string table_visitlog_reasons;
        string table_visitlog_actions;
        string account_name;
        string sql;
        short yr_num;

        yr_num = Convert.ToInt16(ddl_school_year.SelectedValue);
        yearNum = yr_num;
        yearnum_string = String.Format("{0:00}{1:00}", yearNum % 100, (yearNum + 1) % 100);
        table_visitlog_main = SqlTableDefinitions_Thread_Safe.GetAYearTablename("VisitLog_Main", yearnum_string);
        table_visitlog_reasons = SqlTableDefinitions_Thread_Safe.GetAYearTablename("VisitLog_Reasons", yearnum_string);
        table_visitlog_actions = SqlTableDefinitions_Thread_Safe.GetAYearTablename("VisitLog_Actions", yearnum_string);
        account_name = ((CurrentUserSettings)this.Session["currUserObject"]).UserName;

        sql = "UPDATE " + table_visitlog_main + "  SET IsBeenDeleted = 1 , UpdateDate = NOW() , UpdateUserName = '" + Common.StringCleaner(account_name) + "' WHERE StuRefNum = " + snum + " AND RecordNumber = " + rnum.ToString() + ";";

        DataAccess.RunNonQueryTransaction(sql);

        LoadVisitsList(snum);

        if (lbox_visits.Items.Count > 0)
        {
            LoadStudentVisit(snum, Convert.ToInt32(lbox_visits.SelectedValue));
        }
        update_panel_visit_detail.Update();
    }// end DeleteStudentVisit

    /// <summary>
    /// Reverses DeleteStudentVisit by clearing IsBeenDeleted, with the same stamping and reload of
    /// the list and the selected visit.
    /// </summary>
    protected void UndeleteStudentVisit(string snum, int rnum)
    {

        short yearNum;
        string yearnum_string;
        string table_visitlog_main;
        string table_visitlog_reasons;
        string table_visitlog_actions;
        string account_name;
        string sql;
        short yr_num;

        yr_num = Convert.ToInt16(ddl_school_year.SelectedValue);
        yearNum = yr_num;
        yearnum_string = String.Format("{0:00}{1:00}", yearNum % 100, (yearNum + 1) % 100);
        table_visitlog_main = SqlTableDefinitions_Thread_Safe.GetAYearTablename("VisitLog_Main", yearnum_string);
        table_visitlog_reasons = SqlTableDefinitions_Thread_Safe.GetAYearTablename("VisitLog_Reasons", yearnum_string);
        table_visitlog_actions = SqlTableDefinitions_Thread_Safe.GetAYearTablename("VisitLog_Actions", yearnum_string);
        account_name = ((CurrentUserSettings)this.Session["currUserObject"]).UserName;

        sql = "UPDATE " + table_visitlog_main + " SET IsBeenDeleted = 0 , UpdateDate = NOW() , UpdateUserName = '" + Common.StringCleaner(account_name) + "' WHERE StuRefNum = " + snum + " AND RecordNumber = " + rnum.ToString() + ";";

        DataAccess.RunNonQueryTransaction(sql);

        LoadVisitsList(snum);

        if (lbox_visits.Items.Count > 0)
        {
            LoadStudentVisit(snum, Convert.ToInt32(lbox_visits.SelectedValue));
        }
        update_panel_visit_detail.Update();
    }// end UndeleteStudentVisit
    #endregion  //===============================================================================


    #region -- Miscellaneous routines ----------------------------------------------

    /// <summary>
    /// Reloads the list with or without deleted visits and stores the choice as a preference.
    /// </summary>
    protected void cb_display_deleted_OnCheckedChanged(object sender, EventArgs e)
    {
        LoadVisitsList(pStuRefNum);
        Save_Prefs();
    }

    protected string CurrDateTime()
    {
        // Server local time, in the current culture's short date and time formats.
        return DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
    }

    /// <summary>
    /// Default date for a new visit: today on student change, or the date of the last inserted
    /// visit.
    /// </summary>
    protected string CurrDate()
    {
        return hdn_txt_current_default_date.Text;
    }

    /// <summary>
    /// Default referring person: empty on student change, or the referrer of the last inserted
    /// visit.
    /// </summary>
    protected string CurrentReferringPerson()
    {
        return hdn_txt_current_default_referring_person.Text;
    }

    /// <summary>
    /// Current time in the district zone as 24-hour text, for example "14:05".
    /// </summary>
    protected string CurrTime()
    {
        DateTime cvtTime = TimeZoneInfo.ConvertTime(DateTime.Now, TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText));
        return cvtTime.ToString("HH:mm");
    }

    protected string CurrStudent()
    {
        return pStuRefNum;
    }

    protected string CurrUserName()
    {
        return ((CurrentUserSettings)this.Session["currUserObject"]).UserName;
    }

    protected bool EditAllowed()
    {
        return edit_allowed;
    }

    /// <summary>
    /// Opens a blank insert form, clears the list selection with the kSelectNothing sentinel and
    /// resets the defaults. The upload panel is shown straight away so files can be attached to the
    /// new visit.
    /// </summary>
    protected void btn_insert_OnClick(object sender, EventArgs e)
    {
        fv_main.ChangeMode(FormViewMode.Insert);
        btn_insert.Visible = false;
        HighlightRecordFromVisitsList(kSelectNothing);
        hdn_txt_current_default_date.Text = DateTime.Today.ToShortDateString();
        hdn_txt_current_default_referring_person.Text = "";
        update_panel_student_info.Update();
        UpdateFileUpload();
    }

    /// <summary>
    /// Selects a list entry by record number. -1 clears the selection, -2 picks the first entry if
    /// any, and an unknown record number leaves the selection unchanged.
    /// </summary>
    protected void HighlightRecordFromVisitsList(int recordID)
    {
        if (recordID == kSelectNothing)
        {
            lbox_visits.SelectedIndex = -1;
        }
        else if (recordID == kSelectFirstRecord)
        {
            if (lbox_visits.Items.Count > 0)
            {
                lbox_visits.SelectedIndex = 0;
            }
            else
            {
                lbox_visits.SelectedIndex = -1;
            }
        }// end if
        else
        {
            for (short i = 0; i < lbox_visits.Items.Count; i++)
            {
                if (Convert.ToInt32(lbox_visits.Items[i].Value) == recordID)
                {
                    lbox_visits.SelectedValue = Convert.ToString(recordID);
                    break;
                }// end if
            }// end i for
        }// end if
        update_panel_visit_list.Update();

    }// end highlight

    /// <summary>
    /// The same string serves as the SQL ORDER BY and as DataView.Sort, so every column named here
    /// must exist in both the list query and the detail query. An unknown choice returns an empty
    /// string.
    /// </summary>
    protected string GetVisitLogSortOrderString()
    {
        string visit_log_sort_order = "";
        switch (ddl_visit_log_sort_order.SelectedValue)
        {
            case "RDT_D":
                visit_log_sort_order = "ReasonString, DateInSort DESC, TimeIn DESC";
                break;
            case "RDT_A":
                visit_log_sort_order = "ReasonString, DateInSort ASC, TimeIn ASC";
                break;
            case "DT_D":
                visit_log_sort_order = "DateInSort DESC, TimeIn DESC";
                break;
            case "DT_A":
                visit_log_sort_order = "DateInSort ASC, TimeIn ASC";
                break;
        }
        return visit_log_sort_order;
    }

    protected void ddl_visit_log_sort_order_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadVisitsList(pStuRefNum);
        SaveVisitLogPrefs();
    }

    protected void LoadVisitLogPrefs()
    {
        // Defaults when no preference is stored: 12-hour time and newest visits first ("DT_D",
        // date and time descending).
        this.ddl_time.SelectedValue = PrireTia.Common.LoadPreference("VisitLogTimeFormat", "12");
        this.ddl_visit_log_sort_order.SelectedValue = PrireTia.Common.LoadPreference("VisitLogSortOrder", "DT_D");
    }

    protected void SaveVisitLogPrefs()
    {
        PrireTia.Common.SavePreference("VisitLogTimeFormat", this.ddl_time.SelectedValue);
        PrireTia.Common.SavePreference("VisitLogSortOrder", this.ddl_visit_log_sort_order.SelectedValue);
    }

    /// <summary>
    /// Shows the student's photo from the stored path, used as the image URL as is. Rows[0] assumes
    /// the student exists, and a NULL path hides the image.
    /// </summary>
    protected void LoadStuPhoto(string in_stuRefNum)
    {
        string this_year_students_table;
        string sql;
        DataTable tbl;

        this_year_students_table = SqlTableDefinitions.GetAYearTablename("Students");

        sql = "SELECT PhotoFilePath FROM " + this_year_students_table + " WHERE StuRefNum = " + in_stuRefNum + ";";
        tbl = DataAccess.RunSqlQuerywithDataTable(sql);

        if (Convert.IsDBNull(tbl.Rows[0]["PhotoFilePath"]))
        {
            img_photo.Visible = false;
        }
        else
        {
            string photo_filename;
            photo_filename = tbl.Rows[0]["PhotoFilePath"].ToString();
            img_photo.ImageUrl = photo_filename;
            img_photo.Visible = true;
        }
    }  // end LoadStuPhoto()

    protected void ChangeGradeDropdownColor(string grade)
    {
        // Styles are re-applied on each call because ListItem attributes are not kept in view
        // state and would otherwise be lost after a postback.
        foreach (ListItem grade_item in ddl_grades.Items)
        {
            switch (grade_item.Text)
            {
                case "All Active":
                    grade_item.Attributes.Add("style", "background-color:#00FFFF"); // cyan
                    break;
                case "All Inactive":
                    grade_item.Attributes.Add("style", "background-color:#FF6347"); // tomato
                    break;
                default:
                    grade_item.Attributes.Add("style", "background-color:#FFFFFF");
                    break;
            }// end switch
        }
        // The closed dropdown takes the colour of the chosen group: cyan for "All Active", tomato
        // for "All Inactive", white for anything else.
        switch (grade)
        {
            case "All Active":
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#00FFFF"); // cyan
                break;
            case "All Inactive":
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF6347"); // tomato
                break;
            default:
                ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
                break;
        }
    }// end ChangeGradeDropdownColor()

    protected void Load_Prefs()
    {
        MySqlConnection this_conn;
        this_conn = new MySqlConnection(DataAccess.ConnectionString());

        // The stored value is parsed with Convert.ToBoolean, so it must be "true" or "false" in
        // any letter case; "false" is the default when nothing is stored.
        cb_display_deleted.Checked = Convert.ToBoolean(Common.LoadKeyValueFromPreference(0, -1, "VisitLog_DisplayDeletedRecords", "false", this_conn));
    }

    protected void Save_Prefs()
    {
        MySqlConnection this_conn;
        this_conn = new MySqlConnection(DataAccess.ConnectionString());

        string account_name;

        account_name = ((CurrentUserSettings)this.Session["currUserObject"]).UserName;

        DateTime currDateTime = DateTime.Now;
        string currDateTimeString = Common.ReformatDateTimeForMySQL(currDateTime.ToString());

        string ckBoxAsString;

        ckBoxAsString = cb_display_deleted.Checked ? "true" : "false";

        // Saved with the current user name and a MySQL-formatted timestamp.
        Common.SaveKeyValueToPreference(0, -1, "VisitLog_DisplayDeletedRecords", ckBoxAsString, account_name, currDateTimeString, this_conn);
    }


    // -- Downloads an attached file
    protected void lb_vist_log_file_attachment_Click(object sender, EventArgs e)
    {
        // The link's CommandArgument holds the FileUploadID; int.Parse throws if it is not
        // numeric.
        short yearNum;
        string yearnum_string;
        string table_visit_log_main;
        string this_year_upload_files_table;
        int curr_FileUploadID;

        string sql;
        DataTable tbl;

        short yr_num;

        yr_num = Convert.ToInt16(ddl_school_year.SelectedValue);
        yearNum = yr_num;
        curr_FileUploadID = int.Parse((sender as LinkButton).CommandArgument);
        yearnum_string = String.Format("{0:00}{1:00}", yearNum % 100, (yearNum + 1) % 100);
        table_visit_log_main = SqlTableDefinitions_Thread_Safe.GetAYearTablename("VisitLog_Main", yearnum_string);
        this_year_upload_files_table = "uploadedfiles";
        string currStuRefNum = pStuRefNum;
        // The lookup also matches the current student and this year's visit table, so only a file
        // attached to this student's visits in the selected year is returned.
        sql = "SELECT FileName, FileContent, FileType FROM " + this_year_upload_files_table + " WHERE StuRefNum = " + currStuRefNum + " AND TableName = '" + table_visit_log_main + "' AND FileUploadID = " + curr_FileUploadID.ToString() + ";";
        tbl = DataAccess.RunSqlQuerywithDataTable(sql);
        if (tbl.Rows.Count != 0)
        {
            string file_name = tbl.Rows[0]["FileName"].ToString();
            string content_type = tbl.Rows[0]["FileType"].ToString();
            Byte[] bytes = (Byte[])tbl.Rows[0]["FileContent"];

            // Clears anything already buffered, sends the bytes as a named attachment, and
            // Response.End stops the rest of the page from rendering.
            Response.Clear();
            Response.Buffer = true;
            Response.AppendHeader("Content-Disposition", "attachment; filename=" + "\"" + file_name + "\"");
            Response.ContentType = content_type;
            Response.BinaryWrite(bytes);
            Response.Flush();
            Response.End();

        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('No file found to download.'); </script>", false);
        }
    }

    #endregion //===============================================================

    #region -- Controls uploaded file

    /// ***** Code for file uploading starts here ***** ///
    protected void btn_upload_Click(object sender, EventArgs e)
    {
        // Adds the posted file to the pending lists without saving it; UpdateStudentVisit writes
        // it to the database later. All three lists get one entry each so their indexes stay
        // aligned.
        Repeater rpt_file_names = (Repeater)ph_upload_file.FindControl("rpt_file_names");
        if (fu_downloadable_file != null)
        {
            if (fu_downloadable_file.HasFile)
            {
                this.uploaded_file_name.Add(Common.StringCleaner(fu_downloadable_file.FileName));
                this.uploaded_file_type.Add(fu_downloadable_file.PostedFile.ContentType);
                // The whole posted stream is read into memory and kept in view state until the
                // visit is saved or the lists are cleared.
                this.uploadedFiles.Add(new BinaryReader(fu_downloadable_file.PostedFile.InputStream).ReadBytes((int)fu_downloadable_file.PostedFile.InputStream.Length));

                // Label reads "Pending File: " for one file and "Pending Files: " for more.
                if (this.uploadedFiles.Count == 1)
                {
                    lbl_uploaded_files.Text = "Pending File: ";
                }
                else
                {
                    lbl_uploaded_files.Text = "Pending Files: ";
                }

                rpt_file_names.Visible = true;
                rpt_file_names.DataSource = this.uploaded_file_name;
                rpt_file_names.DataBind();
            }
        }
    }
    /// <summary>
    /// Shows or hides the choice between uploading and removing files, and always closes both the
    /// upload and remove panels.
    /// </summary>
    protected void LoadFileUpload(bool showPlaceHolder)
    {
        ph_upload_or_remove_files.Visible = showPlaceHolder;
        ph_upload_file.Visible = false;
        ph_remove_files.Visible = false;
        up_upload_file.Update();
    }

    /// <summary>
    /// Opens the upload panel in place of the chooser. With no pending files, the name list is
    /// hidden.
    /// </summary>
    protected void UpdateFileUpload()
    {
        Repeater rpt_file_names = (Repeater)ph_upload_file.FindControl("rpt_file_names");

        ph_upload_file.Visible = true;
        ph_upload_or_remove_files.Visible = false;
        if (this.uploadedFiles.Count <= 0)
        {
            lbl_uploaded_files.Text = "Pending File:";
            rpt_file_names.Visible = false;
        }

        // An insert has no saved files to remove, so the remove link is hidden and the
        // pending-file area is made taller.
        if (this.fv_main.CurrentMode == FormViewMode.Insert)
        {
            ph_upload_file.FindControl("lb_remove_file").Visible = false;
            div_pending_files.Style.Add("height", "200px");
        }
        else
        {
            ph_upload_file.FindControl("lb_remove_file").Visible = true;
            div_pending_files.Style.Add("height", "50px");
        }
        up_upload_file.Update();
    }

    /// <summary>
    /// Each download link is registered as a full-postback control, because a partial postback
    /// response cannot deliver a file download.
    /// </summary>
    protected void rpt_visit_log_file_attachment_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        LinkButton lb_vist_log_file_attachment = e.Item.FindControl("lb_vist_log_file_attachment") as LinkButton;

        if (lb_vist_log_file_attachment != null)
        {
            lb_vist_log_file_attachment.Click += new EventHandler(lb_vist_log_file_attachment_Click);
            scriptManager.RegisterPostBackControl(lb_vist_log_file_attachment);
        }
    }
    // This function clears variables for file uploading and removal
    protected void ClearFileUploadVariables()
    {
        // Fresh empty lists replace all three view-state entries at once, which keeps their
        // indexes aligned.
        this.ViewState["UploadedFiles"] = new List<byte[]>();
        this.ViewState["file_name"] = new List<string>();
        this.ViewState["file_type"] = new List<string>();
    }
    protected void btn_remove_pending_file_Click(object sender, EventArgs e)
    {
        // Discards every pending file, not only one, and redraws the upload panel.
        ClearFileUploadVariables();
        UpdateFileUpload();
    }

    /// <summary>
    /// The clicked link's text is the file name. The FileUploadID is found by joining uploads to
    /// the visit selected in lbox_visits and matching that name, taking the first match; Rows[0]
    /// throws when nothing matches.
    /// </summary>
    protected void lb_remove_file_Click(object sender, EventArgs e)
    {
        LinkButton sender_lb_remove_file = (LinkButton)sender;
        short yearNum;
        string yearnum_string;
        string table_visit_log_main;
        string this_year_upload_files_table;

        this_year_upload_files_table = "uploadedfiles";
        short yr_num = Convert.ToInt16(ddl_school_year.SelectedValue);
        yearNum = yr_num;
        yearnum_string = String.Format("{0:00}{1:00}", yearNum % 100, (yearNum + 1) % 100);
        table_visit_log_main = SqlTableDefinitions_Thread_Safe.GetAYearTablename("VisitLog_Main", yearnum_string);
        string current_file_upload_id = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT FileUploadID FROM " + this_year_upload_files_table + " u LEFT JOIN " + table_visit_log_main + " v ON v.StuRefNum = u.StuRefNum AND u.RefTableKey = v.RecordNumber WHERE v.StuRefNum = " + pStuRefNum + " AND v.RecordNumber = " + ToSqlInteger(lbox_visits.SelectedValue) + " AND u.FileName = '" + sender_lb_remove_file.Text + "';").Rows[0]["FileUploadID"].ToString();

        // The delete matches both the file name and the id found above.
        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + this_year_upload_files_table + " WHERE FileName = '" + sender_lb_remove_file.Text + "' AND FileUploadID = " + current_file_upload_id + ";");

        // need to update the ph and rpt that's shown
        UpdateRemoveFiles();
    }

    protected void lb_back_Click(object sender, EventArgs e)
    {
        LoadFileUpload(true);
    }

    /// <summary>
    /// Lists files attached to the visit selected in lbox_visits. Because the join starts from the
    /// visit, a visit with no files yields one row with null id and name.
    /// </summary>
    protected void UpdateRemoveFiles()
    {
        short yearNum;
        string yearnum_string;
        string table_visit_log_main;
        string this_year_upload_files_table;

        string sql;
        DataTable tbl;

        short yr_num;

        yr_num = Convert.ToInt16(ddl_school_year.SelectedValue);
        yearNum = yr_num;
        yearnum_string = String.Format("{0:00}{1:00}", yearNum % 100, (yearNum + 1) % 100);
        table_visit_log_main = SqlTableDefinitions_Thread_Safe.GetAYearTablename("VisitLog_Main", yearnum_string);
        this_year_upload_files_table = "uploadedfiles";

        sql = "SELECT u.FileUploadID , u.FileName FROM " + table_visit_log_main + " v LEFT JOIN " + this_year_upload_files_table + " u ON v.StuRefNum = u.StuRefNum AND u.RefTableKey = v.RecordNumber WHERE v.StuRefNum = " + pStuRefNum + " AND v.RecordNumber = " + ToSqlInteger(lbox_visits.SelectedValue) + ";";
        tbl = DataAccess.RunSqlQuerywithDataTable(sql);

        Repeater rpt_remove_files = (Repeater)ph_upload_file.FindControl("rpt_remove_files");
        rpt_remove_files.DataSource = tbl;
        rpt_remove_files.DataBind();
    }

    /// <summary>
    /// Switches from the upload-or-remove chooser to the upload panel.
    /// </summary>
    protected void btn_load_file_upload_Click(object sender, EventArgs e)
    {
        ph_upload_or_remove_files.Visible = false;
        UpdateFileUpload();
    }

    /// <summary>
    /// Switches from the chooser to the remove panel and lists the visit's saved files.
    /// </summary>
    protected void btn_load_file_remove_Click(object sender, EventArgs e)
    {
        ph_upload_or_remove_files.Visible = false;
        ph_remove_files.Visible = true;
        UpdateRemoveFiles();
    }

    // Numeric key values are written into SQL text only in their integer form
    private static string ToSqlInteger(string value)
    {
        // Parses with the invariant culture and renders the number back, so " 007 " becomes "7"
        // and "-3" stays "-3". Empty or non-integer text throws FormatException, and values
        // outside Int64 throw OverflowException.
        return Convert.ToInt64(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
    }
    /// ***** Code for file uploading ends here ***** ///
    #endregion Controls uploaded file
}
