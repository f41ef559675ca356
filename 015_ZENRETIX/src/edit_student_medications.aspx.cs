/*
 * Drives a health-room page on which a user chooses a student and works with that student's
 * medications, medication transactions and appointments. On the first request Page_Load reads the
 * district time zone, the user's privileges and saved preferences, and picks a student from
 * Session["studentID"] or else the first student of the grade filter. It then resolves that
 * student's StuRefNum and calls the loaders that fill each panel, and
 * wc_students_SelectedIndexChanged repeats the same lookup and reload when the user picks another
 * student. Student and medication combos fill on demand as the user types, through the
 * ItemsRequested handlers backed by LoadStudents and LoadMedications. Values that must survive
 * postbacks live in ViewState-backed properties, while the chosen student and a refresh token live
 * in Session, and Page_PreRender checks that token on every request.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;
using TelmeLio;
using PrireTia;
using GalmeNia;
using ZENRETIXSchoolInfo;
using NorleTro;
using Ionic.Zip;

public partial class edit_student_medications : System.Web.UI.Page
{
    public string todays_date;

    /// <summary>
    /// Control fields for the page's markup; ASP.NET assigns each one to the markup control whose
    /// ID matches the field name, so renaming either side breaks the link.
    /// </summary>
    protected global::System.Web.UI.WebControls.Label lbl_Read_Only;
    protected global::System.Web.UI.UpdatePanel update_panel_top;
    /// <summary>
    /// Filled in Page_Load on the first request: the Fall field gets the session school year and
    /// this Spring field gets that year plus one.
    /// </summary>
    protected global::System.Web.UI.WebControls.HiddenField hdn_SchoolYearAsOfSpring;
    protected global::System.Web.UI.WebControls.HiddenField hdn_SchoolYearAsOfFall;
    protected global::System.Web.UI.WebControls.Label lbl_grade;
    /// <summary>
    /// Its SelectedValue ("All", "All Active", "All Inactive", "Adults" or a grade value) picks the
    /// branch taken in LoadFirstStudent and LoadStudents, and LoadFirstStudent may itself switch it
    /// to "All".
    /// </summary>
    protected global::System.Web.UI.WebControls.DropDownList ddl_grades;
    protected global::System.Web.UI.WebControls.Label lbl_find;
    /// <summary>
    /// Fills on demand through wc_student_ItemsRequested; its SelectedValue is the StudentID that
    /// gets written to Session["studentID"].
    /// </summary>
    protected global::Telerik.Web.UI.RadComboBox wc_students;
    protected global::System.Web.UI.WebControls.Button btn_previous_student;
    protected global::System.Web.UI.WebControls.Button btn_next_student;
    protected global::System.Web.UI.WebControls.Label lbl_time;
    /// <summary>
    /// Its SelectedValue "12", "24" or "MIL" chooses the time format used by both CurrTime
    /// overloads; any other value falls back to the 12-hour form.
    /// </summary>
    protected global::System.Web.UI.WebControls.DropDownList ddl_time;
    protected global::System.Web.UI.WebControls.Panel pnl_student_info;
    protected global::System.Web.UI.WebControls.Label lbl_student_id;
    protected global::System.Web.UI.WebControls.Label lbl_student_id_data;
    protected global::System.Web.UI.WebControls.Label lbl_student_name;
    protected global::System.Web.UI.WebControls.Label lbl_student_name_data;
    protected global::System.Web.UI.WebControls.Label lbl_student_grade;
    protected global::System.Web.UI.WebControls.Label lbl_student_grade_data;
    protected global::System.Web.UI.WebControls.Label lbl_student_birth_date;
    protected global::System.Web.UI.WebControls.Label lbl_student_birth_date_data;
    protected global::AjaxControlToolkit.TabContainer tb_meds;
    protected global::AjaxControlToolkit.TabPanel tb_pnl_meds;
    protected global::System.Web.UI.WebControls.Panel pnl_student_medications;
    protected global::System.Web.UI.UpdatePanel update_panel_student_medications;
    protected global::System.Web.UI.WebControls.Button btn_add_row;
    protected global::System.Web.UI.WebControls.Button btn_print_meds;
    protected global::System.Web.UI.WebControls.Button btn_export_meds;
    protected global::System.Web.UI.WebControls.CheckBox cb_display_optional_fields;
    protected global::System.Web.UI.WebControls.HiddenField hdn_concurrency_student_medications;
    protected global::Telerik.Web.UI.RadListView rlv_student_medications;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl pnl_print_meds;
    protected global::System.Web.UI.WebControls.Label lbl_print_meds;
    protected global::System.Web.UI.WebControls.Panel Panel_PrintMeds;
    protected global::System.Web.UI.UpdatePanel Update_Print_Meds_Panel;
    protected global::Telerik.Web.UI.RadListView rlv_print_meds;
    protected global::System.Web.UI.WebControls.Button btn_ok_print_meds;
    protected global::System.Web.UI.WebControls.Button btn_close_print_meds;
    protected global::AjaxControlToolkit.TabPanel tb_pnl_inventory;
    protected global::System.Web.UI.WebControls.Panel pnl_inventory;
    protected global::System.Web.UI.UpdatePanel update_panel_inventory;
    protected global::AjaxControlToolkit.ModalPopupExtender mpe_print_Trans;
    protected global::System.Web.UI.WebControls.Button btn_submit_doses;
    protected global::System.Web.UI.WebControls.Button btn_treatment;
    protected global::System.Web.UI.WebControls.Button btn_other;
    protected global::System.Web.UI.WebControls.Label lbl_sort_options;
    protected global::System.Web.UI.WebControls.DropDownList ddl_inventory_sort_options;
    protected global::System.Web.UI.WebControls.Label lbl_view_options;
    protected global::System.Web.UI.WebControls.DropDownList ddl_inventory_view_options;
    protected global::System.Web.UI.WebControls.Button btn_print;
    protected global::System.Web.UI.WebControls.Button btn_export_inventory_records;
    protected global::Telerik.Web.UI.RadGrid Rad_gv_inventory;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl pnl_print_trans;
    protected global::System.Web.UI.WebControls.Label lbl;
    protected global::System.Web.UI.WebControls.Label lbl_FromDate;
    protected global::System.Web.UI.WebControls.TextBox txt_Trans_From;
    protected global::System.Web.UI.WebControls.ImageButton imb_Trans_from;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected global::System.Web.UI.WebControls.Label lbl_ToDate;
    protected global::System.Web.UI.WebControls.TextBox txt_Trans_To;
    protected global::System.Web.UI.WebControls.ImageButton imb_Trans_To;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtender2;
    protected global::System.Web.UI.WebControls.Panel Panel_PrintTrans;
    protected global::System.Web.UI.UpdatePanel Update_Print_Trans_Panel;
    protected global::System.Web.UI.WebControls.Label lbl_From_p;
    protected global::System.Web.UI.WebControls.Label lbl_FromDate_p;
    protected global::System.Web.UI.WebControls.Label lbl_To_p;
    protected global::System.Web.UI.WebControls.Label lbl_ToDate_p;
    protected global::System.Web.UI.WebControls.GridView gv_Print;
    protected global::System.Web.UI.WebControls.Button btn_print_trans;
    protected global::System.Web.UI.WebControls.Button btn_close_Print_Trans;
    protected global::Telerik.Web.UI.RadWindow WDB_Submit;
    protected global::System.Web.UI.WebControls.Label lbl_submit_date;
    protected global::System.Web.UI.WebControls.TextBox txt_submit_date;
    protected global::System.Web.UI.WebControls.ImageButton img_btn_submit;
    protected global::AjaxControlToolkit.CalendarExtender cal_extender_submit;
    protected global::System.Web.UI.WebControls.Label lbl_submit_time;
    protected global::System.Web.UI.WebControls.TextBox txt_submit_time;
    protected global::System.Web.UI.WebControls.Label lbl_medication_list_submit;
    protected global::System.Web.UI.WebControls.DropDownList ddl_medication_list_submit;
    protected global::System.Web.UI.WebControls.Label lbl_submit_amount;
    protected global::System.Web.UI.WebControls.TextBox txt_submit_amount;
    protected global::System.Web.UI.WebControls.Label lbl_submit_comment;
    protected global::System.Web.UI.WebControls.TextBox txt_submit_comment;
    protected global::System.Web.UI.WebControls.Button btn_ok_submit;
    protected global::System.Web.UI.WebControls.Button btn_close_submit;
    protected global::Telerik.Web.UI.RadWindow WDB_Treatment;
    protected global::System.Web.UI.WebControls.Label lbl_treatment_date;
    protected global::System.Web.UI.WebControls.TextBox txt_treatment_date;
    protected global::System.Web.UI.WebControls.ImageButton img_btn_treatment;
    protected global::AjaxControlToolkit.CalendarExtender cal_extender_treatment;
    protected global::System.Web.UI.WebControls.Label lbl_treatment_time;
    protected global::System.Web.UI.WebControls.TextBox txt_treatment_time;
    protected global::System.Web.UI.WebControls.Label lbl_medication_list_treatment;
    protected global::System.Web.UI.WebControls.DropDownList ddl_medication_list_treatment;
    protected global::System.Web.UI.WebControls.Label lbl_treatment_amount;
    protected global::System.Web.UI.WebControls.TextBox txt_treatment_amount;
    protected global::System.Web.UI.WebControls.Label lbl_treatment_comment;
    protected global::System.Web.UI.WebControls.TextBox txt_treatment_comment;
    protected global::System.Web.UI.WebControls.Button btn_ok_treatment;
    protected global::System.Web.UI.WebControls.Button btn_close_treatment;
    protected global::Telerik.Web.UI.RadWindow WDB_New;
    protected global::System.Web.UI.WebControls.Label lbl_new_date;
    protected global::System.Web.UI.WebControls.TextBox txt_new_date;
    protected global::System.Web.UI.WebControls.ImageButton img_btn_new;
    protected global::AjaxControlToolkit.CalendarExtender cal_extender_new;
    protected global::System.Web.UI.WebControls.Label lbl_new_time;
    protected global::System.Web.UI.WebControls.TextBox txt_new_time;
    protected global::System.Web.UI.WebControls.Label lbl_medication_list_new;
    protected global::System.Web.UI.WebControls.DropDownList ddl_medication_list_new;
    protected global::System.Web.UI.WebControls.Label lbl_transaction_type;
    protected global::System.Web.UI.WebControls.DropDownList ddl_transaction_type;
    protected global::System.Web.UI.WebControls.Label lbl_new_amount;
    protected global::System.Web.UI.WebControls.TextBox txt_new_amount;
    protected global::System.Web.UI.WebControls.Label lbl_new_comment;
    protected global::System.Web.UI.WebControls.TextBox txt_new_comment;
    protected global::System.Web.UI.WebControls.Button btn_ok_new_transaction;
    protected global::System.Web.UI.WebControls.Button btn_close_new;
    protected global::AjaxControlToolkit.TabPanel tb_pnl_appointments;
    protected global::System.Web.UI.WebControls.Panel pnl_student_appointments;
    protected global::System.Web.UI.UpdatePanel update_panel_student_appointments;
    protected global::System.Web.UI.WebControls.Button btn_add_appointment_row;
    protected global::System.Web.UI.WebControls.Button btn_print_appointments;
    protected global::System.Web.UI.WebControls.Button btn_export_appointments;
    protected global::System.Web.UI.WebControls.HiddenField hdn_concurrency_student_appointments;
    protected global::Telerik.Web.UI.RadListView rlv_student_appointments;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl pnl_print_appointments;
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.Panel Panel_PrintAppointments;
    protected global::System.Web.UI.UpdatePanel Update_Print_Appointments_Panel;
    protected global::Telerik.Web.UI.RadListView rlv_print_appointments;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button Button2;
    protected global::AjaxControlToolkit.TabPanel tb_pnl_daily_appointments;
    protected global::System.Web.UI.WebControls.Panel pnl_daily_appointments;
    protected global::System.Web.UI.UpdatePanel update_panel_daily_appointments;
    protected global::Telerik.Web.UI.RadGrid Rad_gv_daily_appointments;
    protected global::System.Web.UI.WebControls.LinkButton lb_health_history;
    protected global::System.Web.UI.WebControls.LinkButton lb_immunizations;
    protected global::System.Web.UI.WebControls.LinkButton lb_medical_emergency_plan;
    protected global::System.Web.UI.WebControls.LinkButton lb_visit_log;
    protected global::System.Web.UI.WebControls.LinkButton lb_health_settings;
    protected global::System.Web.UI.WebControls.LinkButton lb_health_custom_fields;

    /// <summary>
    /// Stored in ViewState so the privilege check made on the first request still applies on later
    /// postbacks; reads false when nothing has been stored. Page_Load uses it to show lbl_Read_Only
    /// and to enable or disable the buttons that change data.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null)
            {
                return false;
            }
            else
            {
                return (bool)ViewState["edit_allowed"];
            }
        }
        set { ViewState["edit_allowed"] = value; }
    }

    /// <summary>
    /// StuRefNum of the selected student, looked up from its StudentID and used as the key in the
    /// medication queries; an empty string until a student has been resolved.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            if (ViewState["StuRefNum"] != null)
                return (string)ViewState["StuRefNum"];
            else
                return string.Empty;
        }
        set { ViewState["StuRefNum"] = value; }
    }

    /// <summary>
    /// Returns the current date and time as a string
    /// </summary>
    /// <returns></returns>
    protected string CurrDateTime()
    {
        // Both parts follow the current culture's short date and short time patterns and are
        // joined by one space.
        return DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
    }

    /// <summary>
    /// Returns the current date as a string
    /// </summary>
    /// <returns></returns>
    protected string CurrDate()
    {
        return DateTime.Now.ToShortDateString();
    }

    /// <summary>
    /// Returns the current time as a string
    /// </summary>
    /// <returns></returns>
    protected string CurrTime()
    {
        string t = "";
        // Worked example for five past two in the afternoon: "12" gives "02:05PM" (the designator
        // comes from the current culture), "24" gives "14:05" and "MIL" gives "1405".
        if (ddl_time.SelectedValue == "12")
        {
            t = DateTime.Now.ToString("hh:mmtt");
        }
        else if(ddl_time.SelectedValue == "24")
        {
            t = DateTime.Now.ToString("HH:mm");
        }
        else if (ddl_time.SelectedValue == "MIL")
        {
            t = DateTime.Now.ToString("HHmm");
        }
        else
        {
            t = DateTime.Now.ToString("hh:mmtt");
        }

        return t;
    }

    /// <summary>
    /// Returns the time of the given DateTime as a string
    /// in the format selected in the ddl_time dropdown.
    /// </summary>
    /// <param name="datetime_now">The DateTime to format</param>
    /// <returns>The formatted time string</returns>
    protected string CurrTime(DateTime datetime_now)
    {
        string t = "";
        // Same choice of format as the parameterless overload, but applied to the given value, so
        // a stored time shows in the user's chosen style; half past nine in the morning under
        // "MIL" becomes "0930".
        if (ddl_time.SelectedValue == "12")
        {
            t = datetime_now.ToString("hh:mmtt");
        }
        else if(ddl_time.SelectedValue == "24")
        {
            t = datetime_now.ToString("HH:mm");
        }
        else if (ddl_time.SelectedValue == "MIL")
        {
            t = datetime_now.ToString("HHmm");
        }
        else
        {
            t = datetime_now.ToString("hh:mmtt");
        }

        return t;
    }

    /// <summary>
    /// Health privilege level copied from the user's settings on the first request and kept in
    /// ViewState; reads 0 when nothing has been stored.
    /// </summary>
    public int health_Privs
    {
        get
        {
            if (ViewState["health_Privs"] == null)
            {
                return 0;
            }
            else
            {
                return (int)ViewState["health_Privs"];
            }
        }
        set { ViewState["health_Privs"] = value; }
    }


    /// <summary>
    /// Runs after Page_Load and the control events on every request, so on the first request it
    /// already sees the token Page_Load has just put in Session. When the session has expired and
    /// the token is gone, the user is redirected to the session time-out page instead of the page
    /// rendering.
    /// </summary>
    protected void Page_PreRender(object sender, EventArgs e)
    {
        if(Session["CheckRefreshStudentMed"] != null)
        {
            // Copying the token into ViewState makes each rendered page carry the value that was
            // current when it was rendered.
            ViewState["CheckRefreshStudentMed"] = Session["CheckRefreshStudentMed"];
        }
        else
        {
            Context.Response.Redirect("~/Session_Time_out.aspx");
        }
    }

    /// <summary>
    /// District time zone value, read once from the admin settings table on the first request and
    /// kept in ViewState; empty until then.
    /// </summary>
    public string pDistrictTimeZoneValue
    {
        get
        {
            if (ViewState["pDistrictTimeZoneValue"] != null)
                return (string)ViewState["pDistrictTimeZoneValue"];
            else
                return string.Empty;
        }
        set { ViewState["pDistrictTimeZoneValue"] = value; }
    }

    /// <summary>
    /// Display text of the district time zone, loaded together with pDistrictTimeZoneValue from the
    /// same row.
    /// </summary>
    public string pDistrictTimeZoneText
    {
        get
        {
            if (ViewState["pDistrictTimeZoneText"] != null)
                return (string)ViewState["pDistrictTimeZoneText"];
            else
                return string.Empty;
        }
        set { ViewState["pDistrictTimeZoneText"] = value; }
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        // Registering the export buttons as full-postback controls makes them skip partial
        // UpdatePanel postbacks, which cannot deliver a file download to the browser. This runs on
        // every request because the registration does not carry over between requests.
        ScriptManager sm = ScriptManager.GetCurrent(this.Page);
        sm.RegisterPostBackControl(btn_export_meds);
        sm.RegisterPostBackControl(btn_export_inventory_records);
        sm.RegisterPostBackControl(btn_export_appointments);

        // Year-specific Students table name, used below by the membership lookup and the StuRefNum
        // lookup.
        string student_year = SqlTableDefinitions.GetAYearTablename("Students");

        if (!Page.IsPostBack)
        {
            // load the current page district time zones
            int building = 0;
            var school_settings_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", building);
            var str_query = "SELECT TimeZoneValue, TimeZoneText FROM " + school_settings_tablename + ";";
            DataTable dt_district_time_zone = DataAccess.RunSqlQuerywithDataTable(str_query);
            // Only the first row of the settings table is read, so that table must hold at least
            // one row; an empty result throws here.
            pDistrictTimeZoneValue = dt_district_time_zone.Rows[0]["TimeZoneValue"].ToString();
            pDistrictTimeZoneText = dt_district_time_zone.Rows[0]["TimeZoneText"].ToString();
            // *** end

            Session["CheckRefreshStudentMed"] =  Server.UrlDecode(DateTime.Now.ToString());

            // Set the "edit_allowed" variable to True/False
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv((int)Priv_AnAdStu.HealthRoom);
            // Read-only users see lbl_Read_Only, and further down the data-changing buttons follow
            // this same flag.
            if (edit_allowed == false)
            {
                lbl_Read_Only.Visible = true;
            }
            // Set the health privileges of the user
            health_Privs = CurrentUserSettings.GetCurrentUserSettings().HealthPriv;

            // Load advanced inventory options
            ddl_inventory_sort_options.SelectedValue = Common.LoadPreference("StudentMedInventory_SortOptionExpanded", "DA_M");
            // Each preference falls back to the default given here when none is stored; the value
            // must match an item in the dropdown, because DropDownList rejects a SelectedValue
            // that has no matching item.
            ddl_inventory_view_options.SelectedValue = Common.LoadPreference("StudentMedInventory_ViewOption", "Current");

            LoadMedicationLogTimeFormatPrefs();

            // LoadGrades must run before LoadFirstStudent, which reads ddl_grades.SelectedValue,
            // and before the colour call, which reads its selected text.
            LoadGrades();
            //Grade for First Student
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
            //Fist Student in the student name filter box
            string first_StudentID = LoadFirstStudent();

            
            //See if there is a currently selected student
            string current_StudentID;
            // "0" marks that no student was carried over in the session.
            if (Session["studentID"] == null)
            {
                current_StudentID = "0";
            }
            else
            {
                current_StudentID = Session["studentID"].ToString();
            }

            string str_query_StudTable = "";

            if (current_StudentID == "0")
            {
                wc_students.SelectedValue = first_StudentID;
            }
            else
            {
                wc_students.SelectedValue = current_StudentID;

                // When the combo reports an empty value after being given the carried-over
                // StudentID, the first student of the grade filter is used instead.
                if (wc_students.SelectedValue == "")
                {
                    wc_students.SelectedValue = first_StudentID;
                }
                else
                {
                    // Determine if this student is a member
                    str_query_StudTable = "SELECT IsMember " +
                                          "FROM " + student_year + 
                                          " WHERE StudentID = '" + MySqlHelper.EscapeString(wc_students.SelectedValue) + "';";
                    
                    // Checks the carried-over student's membership in the current year's Students
                    // table before its data is shown.
                    DataTable dt_StudentMembership = DataAccess.RunSqlQuerywithDataTable(str_query_StudTable);
                    
                    // if no rows are returned, assume this is in-active student
                    if (dt_StudentMembership.Rows.Count == 0)
                    {
                        // A student missing from this year's table is removed from the session and
                        // the page reloads itself, so the next first request falls back to the
                        // first student.
                        Session["studentID"] = null;
                        Response.Redirect(Request.Url.AbsoluteUri);
                        return;
                    }
                    else if (!Convert.ToBoolean(dt_StudentMembership.Rows[0]["IsMember"]))
                    {
                        // This is in-activet student. Select all in-active
                        ddl_grades.SelectedIndex = 2;
                        // The colour is redrawn after the index change so it matches the newly
                        // selected filter entry.
                        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
                    }
                }
            }

            // Stores the final choice, which may be the first student of the filter, or an empty
            // string when the filter found nobody.
            Session["studentID"] = wc_students.SelectedValue;

            // Transaction types are bound whether or not a student is selected.
            LoadMedicationTransactionTypes();
            string studentID_str = "";
            studentID_str = wc_students.SelectedValue;

            // Any value other than "0" is looked up, and its StuRefNum row is read with Rows[0]
            // without a count check, so the StudentID must exist in the table.
            if (studentID_str != "0")
            {
                str_query_StudTable = "SELECT StuRefNum FROM " + student_year + " WHERE StudentID = '" + MySqlHelper.EscapeString(studentID_str) + "';";
                DataTable dt_stuRefNum = DataAccess.RunSqlQuerywithDataTable(str_query_StudTable);
                string studuRefNum_str = dt_stuRefNum.Rows[0]["StuRefNum"].ToString();


                // Kept in ViewState so postback handlers and LoadMedicationsForThisStudent can
                // reach the student without repeating this lookup.
                pStuRefNum = studuRefNum_str;


                // This load order matches the one in wc_students_SelectedIndexChanged; keep the
                // two in step when a panel is added.
                LoadStudentData(studuRefNum_str);
                LoadStudentMedications(false);
                LoadStudentMedicationTransactions();

                LoadStudentAppointments(false);
                LoadStudentDailyAppointments();
                LoadMedicationLists();

                // With a student shown, each data-changing button follows the user's edit
                // privilege.
                btn_add_row.Enabled = edit_allowed;
                btn_submit_doses.Enabled = edit_allowed;
                btn_treatment.Enabled = edit_allowed;
                btn_other.Enabled = edit_allowed;
                btn_add_appointment_row.Enabled = edit_allowed;

            }
            else
            {
                // With no student selected, these buttons are disabled for every user, whatever
                // their privilege.
                btn_add_row.Enabled = false;
                btn_submit_doses.Enabled = false;
                btn_treatment.Enabled = false;
                btn_other.Enabled = false;
                btn_add_appointment_row.Enabled = false;
            }

            short schoolYear;
            // Convert.ToInt16 turns a missing session year into 0, which gives 0 and 1 in the
            // hidden fields; a value outside the short range throws OverflowException. A session
            // year N gives N for Fall and N+1 for Spring.
            schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            hdn_SchoolYearAsOfFall.Value = schoolYear.ToString();
            short nextYear;
            nextYear = Convert.ToInt16(schoolYear + 1);
            hdn_SchoolYearAsOfSpring.Value = nextYear.ToString();

            // Each dialog's date box starts at today's short date with an empty comment, and the
            // transaction print range starts and ends today.
            txt_submit_date.Text = CurrDate();
            txt_submit_comment.Text = "";

            txt_treatment_date.Text = CurrDate();
            txt_treatment_comment.Text = "";

            txt_new_date.Text = CurrDate();
            txt_new_comment.Text = "";

            txt_Trans_From.Text = CurrDate();
            txt_Trans_To.Text = CurrDate();

            wc_students.Focus();
        }
    }

    /// <summary>
    /// Loads the medications that a student has
    /// </summary>
    /// <param name="include_discontinued_meds_for_this_student">Whether discontinued medications are included</param>
    protected DataTable LoadMedicationsForThisStudent(bool include_discontinued_meds_for_this_student)
    {
        var student_medications_tablename = SqlTableDefinitions.GetAYearTablename("student_medications");
        var student_year = SqlTableDefinitions.GetAYearTablename("Students");

        var static_medications = "static_medications";
        var user_defined_medications = "medications_user_defined";
        var currentUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        string where_include_discontinued_meds = "";
        string where_include_discontinued_user_defined_meds = "";

        // The StuRefNum is escaped once and reused in both WHERE clauses of the union.
        string stu_ref_num = MySqlHelper.EscapeString(pStuRefNum);

        // The first SELECT joins the student's rows to static_medications by ProductNdc. The
        // second joins to medications_user_defined by comparing the text form of its
        // AutoSequenceID with ProductNdc, so a user-defined medication is stored under its id.
        // Rows flagged IsBeenDeleted are left out of both halves. Discontinued rows get a "No
        // longer taking" prefix followed by the discontinued date. For example, name "A", suffix
        // "B", substance "C", strength "5" and unit "mg" give "A B - C - 5mg - " followed by
        // DateSubmitted as mm/dd/yy.
        string str_query = "SELECT DISTINCT " +
                                    "sm.ProductNdc AS ProductNdc, " +
                                    "sm.AutoSequenceID AS AutoSequenceID, " +
                                       "CONCAT( meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS ProprietaryName, " +
                                       "" +
                                       "(CASE " +
                                       "   WHEN sm.Discontinued = 1 " +
                                       "    THEN CONCAT( 'No longer taking ', sm.DiscontinuedDate, ' ', meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.SubstanceName, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit, ' - ', DATE_FORMAT(sm.DateSubmitted, '%m/%d/%y')) " +
                                       "    ELSE CONCAT( meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.SubstanceName, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit, ' - ', DATE_FORMAT(sm.DateSubmitted, '%m/%d/%y')) " +
                                       "   END) " +
                                       "  AS MedicationName " +
                                    "FROM " + student_medications_tablename + " sm " +
                                       "JOIN " + static_medications + " meds ON meds.ProductNdc = sm.ProductNdc " +
                                    "WHERE sm.StuRefNum = '" + stu_ref_num + "' AND sm.IsBeenDeleted = 0 " + where_include_discontinued_meds +
                                    " UNION " +
                                    "SELECT DISTINCT " +
                                    "sm2.ProductNdc as ProductNdc, " +
                                    "sm2.AutoSequenceID AS AutoSequenceID, " +
                                      "udm.ProductName AS ProprietaryName, " +
                                      "" +
                                      "(CASE " +
                                      "   WHEN sm2.Discontinued = 1 " +
                                      "    THEN CONCAT( 'No longer taking ', sm2.DiscontinuedDate, ' ', udm.ProductName,' - ', DATE_FORMAT(sm2.DateSubmitted, '%m/%d/%y')) " +
                                      "    ELSE udm.ProductName " +
                                      "   END) " +
                                      "  AS MedicationName " +
                                    "FROM " + student_medications_tablename + " sm2 " +
                                      "JOIN " + user_defined_medications + " udm ON CAST(udm.AutoSequenceID AS char) = sm2.ProductNdc " +
                                    "WHERE sm2.StuRefNum = '" + stu_ref_num + "' AND sm2.IsBeenDeleted = 0 " + where_include_discontinued_user_defined_meds + //To view the meds added manually by user and Not in the static table
                                    "ORDER BY MedicationName;";

        // MySQL CONCAT returns NULL when any part is NULL, so a missing suffix or unit empties
        // that label. The ORDER BY sorts the whole union by MedicationName, and UNION also drops
        // rows that are equal in every column.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(str_query);

        // The "Unspecified" row is appended after the sorted result, so it always comes last, and
        // it is added even when the query returns nothing; its ProprietaryName stays DBNull.
        DataRow empty_row = dt.NewRow();
        empty_row["ProductNdc"] = "0000-0000";
        empty_row["AutoSequenceID"] = "0";
        empty_row["MedicationName"] = "Unspecified";
        dt.Rows.Add(empty_row);

        return dt;

    }

    /// <summary>
    /// Loads the possible medication transaction types
    /// </summary>
    protected void LoadMedicationTransactionTypes()
    {
        var static_medtransactiontypes = "static_medtransactiontypes";

        // Types 0 and 1 are excluded, so they never appear in ddl_transaction_type; DISTINCT
        // removes repeated type and description pairs. The description is shown and the type
        // number becomes the item value.
        string str_query = "SELECT DISTINCT TransactionType, TransactionTypeDescription FROM " +
                                    static_medtransactiontypes + " mtt " +
                                    "WHERE TransactionType NOT IN (0,1);";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(str_query);

        ddl_transaction_type.DataTextField = "TransactionTypeDescription";
        ddl_transaction_type.DataValueField = "TransactionType";

        ddl_transaction_type.DataSource = dt;

        ddl_transaction_type.DataBind();

    }

    /// <summary>
    /// Loads the first student in the list for the page.
    /// 
    /// This is used primarily, when a user comes to the page not from
    /// a student home page, so we need to load something
    /// </summary>
    /// <returns>The StudentID of the first student, or an empty string if there is none</returns>
    protected string LoadFirstStudent()
    {
        // Limit holds the grade filter's value, not a row count.
        string Limit = ddl_grades.SelectedValue;
        DataTable dt = new DataTable();
        // lic_specs_isMember is true in every call this method makes; with_isMember and with_junk
        // change per branch.
        bool lic_specs_isMember = true;
        bool with_junk = true;
        bool with_isMember = true;

        switch (Limit)
        {
            // Everyone, members and flagged rows alike; if the district or building list comes
            // back empty, the adult list is used instead.
            case "All":
                with_isMember = true;
                with_junk = true;

                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(lic_specs_isMember, with_isMember, with_junk);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(lic_specs_isMember, with_isMember, with_junk);
                }

                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false); // 98 = Adults
                }

                break;
            // Active members only, with with_junk false.
            case "All Active":
                with_isMember = true;
                with_junk = false;

                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(lic_specs_isMember, with_isMember, with_junk);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(lic_specs_isMember, with_isMember, with_junk);
                }

                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false); // 98 = Adults

                    // When even the adult list is empty, the filter dropdown itself is switched to
                    // "All" and the full list is loaded, so the user sees the filter change along
                    // with the chosen student.
                    if (dt.Rows.Count == 0)
                    {
                        ddl_grades.SelectedValue = "All";
                        with_isMember = true;
                        with_junk = true;

                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            dt = Student.LoadStudentNamesDistrict(lic_specs_isMember, with_isMember, with_junk);
                        }
                        else
                        {
                            dt = Student.LoadStudentNamesBuilding(lic_specs_isMember, with_isMember, with_junk);
                        }
                    }
                }
                break;
            // Non-members, with with_junk true; the fallbacks below match the "All Active" branch.
            case "All Inactive":
                with_isMember = false;
                with_junk = true;

                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(lic_specs_isMember, with_isMember, with_junk);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(lic_specs_isMember, with_isMember, with_junk);
                }

                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false); // 98 = Adults

                    // Same last resort as the active branch: the filter switches to "All" and the
                    // full list is loaded.
                    if (dt.Rows.Count == 0)
                    {
                        ddl_grades.SelectedValue = "All";
                        with_isMember = true;
                        with_junk = true;

                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            dt = Student.LoadStudentNamesDistrict(lic_specs_isMember, with_isMember, with_junk);
                        }
                        else
                        {
                            dt = Student.LoadStudentNamesBuilding(lic_specs_isMember, with_isMember, with_junk);
                        }
                    }
                }
                break;

            case "Adults":
                with_isMember = true;

                dt = Student.LoadStudentNamesByGrade("98", false); // 98 = Adults
                break;

            // Any other value is passed to LoadStudentNamesByGrade as a grade, with the membership
            // flag set to true.
            default:

                with_isMember = true;
                dt = Student.LoadStudentNamesByGrade(Limit, with_isMember);
                break;
        }
        // Returns the StudentID of the first row, in whatever order the loader returned them; an
        // empty string when every attempt came back empty.
        if (dt.Rows.Count > 0)
        {
            return dt.Rows[0]["StudentID"].ToString();
        }
        return "";
    }

    /// <summary>
    /// Used to find Students in the wc_students by their name and grade
    /// </summary>
    /// <param name="limit">The amount of results to limit the query by</param>
    /// <param name="expression">The name to filter the query by</param>
    /// <param name="grade">Filters by grade if set, pass in "" to not select</param>
    /// <returns>A datatable contains the first LIMIT from the query here</returns>
    protected System.Data.DataTable LoadStudents(string limit, string expression, string grade)
    {
        // limit arrives as a whole clause such as "LIMIT 150", and expression is the cleaned
        // search text; only the district and building loaders receive them.
        DataTable dt = new DataTable();
        bool lic_specs_isMember = true;
        bool with_isMember = true;
        bool with_junk = true;

        switch (grade)
        {
            case "All":
                with_isMember = true;
                with_junk = true;

                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(lic_specs_isMember, limit, expression, with_isMember, with_junk);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(lic_specs_isMember, limit, expression, with_isMember, with_junk);
                }

                // The fallback takes neither limit nor search text, so when nothing matches the
                // typed name, the whole grade-98 list comes back. Unlike LoadFirstStudent, no
                // branch here changes the grade filter.
                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false); // 98 = Adults
                }

                break;
            case "All Active":
                with_isMember = true;
                with_junk = false;

                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(lic_specs_isMember, limit, expression, with_isMember, with_junk);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(lic_specs_isMember, limit, expression, with_isMember, with_junk);
                }

                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false); // 98 = Adults
                }
                break;
            case "All Inactive":
                with_isMember = false;
                with_junk = true;

                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(lic_specs_isMember, limit, expression, with_isMember, with_junk);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(lic_specs_isMember, limit, expression, with_isMember, with_junk);
                }

                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false); // 98 = Adults
                }
                break;

            case "Adults":
                with_isMember = true;
                dt = Student.LoadStudentNamesByGrade("98", false); // 98 = Adults
                break;

            default:
                with_isMember = true;
                dt = Student.LoadStudentNamesByGrade(grade, with_isMember);
                break;
        }

        return dt;
    }

    /// <summary>
    /// Used if the filter string is 2 or longer. Filter by the meds table
    /// </summary>
    /// <param name="filterString"></param>
    protected System.Data.DataTable LoadMedications(string filterString)
    {
        var static_medications = "static_medications";
        var user_defined_medications = "medications_user_defined";

        string limit = "LIMIT 150"; // The row limit 
        DataTable dt = new DataTable();

        string filterMeds = "";
        string filterMedsUserDefined = "";

        // Fewer than two non-blank characters set LIMIT 0, so the query still runs but returns no
        // rows: "a" gives nothing, while "as" gives up to 150 matches.
        if (filterString.Trim().Length < 2)
        {
            limit = "LIMIT 0";
        }

        string escaped_filter = MySqlHelper.EscapeString(filterString);

        // The text may match anywhere in a static medication's proprietary or substance name, or
        // in a user-defined product name.
        filterMeds = "WHERE meds.ProprietaryName LIKE '%" + escaped_filter + "%' " +
                        "OR meds.SubstanceName LIKE '%" + escaped_filter + "%' ";
        filterMedsUserDefined = "WHERE udm.ProductName LIKE '%" + escaped_filter + "%' ";
        
        // The user-defined half reports its AutoSequenceID as ProductNdc, the same id that
        // LoadMedicationsForThisStudent joins on, and fills SubstanceName and LabelerName with
        // empty strings so both halves have eight matching columns. In MySQL the GROUP BY belongs
        // to the second SELECT only, while ORDER BY and LIMIT apply to the combined result.
        string str_query = "SELECT " +
                                "meds.ProductNdc " +
                                ", meds.NonproprietaryName " +
                                ", meds.SubstanceName " +
                                ", meds.LabelerName " +
                                ", CONCAT(meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS Strength " +
                                ", meds.ProprietaryName " +
                                ", CONCAT(meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS ProprietaryNameWithSuffix " +
                                ", CONCAT(meds.ProprietaryName, ' ', meds.ProprietaryNameSuffix, ' - ', meds.SubstanceName, ' - ', meds.ActiveNumeratorStrength,meds.ActiveIngredUnit) AS MedicationName " +
                            "FROM " + static_medications + " meds " + filterMeds +
                             " UNION SELECT " +
                                " udm.AutoSequenceID as ProductNdc " +
                                ", udm.ProductName as NonproprietaryName" +
                                ", '' as SubstanceName" +
                                ", '' as LabelerName" +
                                ", udm.ProductStrength as Strength" +
                                ", udm.ProductName as ProprietaryName" +
                                ", udm.ProductName as ProprietaryNameWithSuffix" +
                                ", udm.ProductName as MedicationName " +
                            "FROM " + user_defined_medications + " udm " + filterMedsUserDefined + //To show the meds to user Specfied
                            "GROUP BY ProprietaryName,SubstanceName,Strength " +
                            " ORDER BY MedicationName " + limit + ";";

        return DataAccess.RunSqlQuerywithDataTable(str_query);
    }

    /// <summary>
    /// Loads the students to put into the wc_students client-side combo box.
    /// Loads items from the text entered in the widget as you type it
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // Student search is capped at 150 rows and follows the current grade filter; the typed
        // text goes through StringCleaner first.
        string limits = "LIMIT " + "150";
        DataTable dt = LoadStudents(limits, Common_thread_safe.StringCleaner(e.Text), ddl_grades.SelectedValue);

        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt;
        wc_students.DataBind();
    }

    /// <summary>
    /// Loads the meds to put into the RadComboBox which is used for adding new medication rows
    /// Loads items from the text entered in the widget as you type it
    /// </summary>
    protected void wc_medication_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // Binding to the sender fills whichever medication combo raised the request, rather than
        // one fixed control.
        RadComboBox c = (RadComboBox)sender;
        DataTable dt = LoadMedications(Common_thread_safe.StringCleaner(e.Text));

        c.DataTextField = "MedicationName";
        // Item values are ProductNdc, which for user-defined medications is their AutoSequenceID.
        c.DataValueField = "ProductNdc";
        c.DataSource = dt;
        c.DataBind();
    }

    /// <summary>
    /// Handles when the user selects a new student from the student selection dropdown
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        var student_year = SqlTableDefinitions.GetAYearTablename("Students");

        string studentID_str = "";

        studentID_str = wc_students.SelectedValue;

        // An empty selection leaves the session, pStuRefNum and every panel unchanged; only the
        // focus returns to the combo.
        if (studentID_str != "")
        {
            Session["studentID"] = studentID_str;
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
            // The StuRefNum lookup expects a matching row, since Rows[0] is read directly.
            string str_query_StudTable = "SELECT StuRefNum FROM " + student_year + " WHERE StudentID = '" + MySqlHelper.EscapeString(studentID_str) + "';";
            DataTable dt_stuRefNum = DataAccess.RunSqlQuerywithDataTable(str_query_StudTable);
            string studuRefNum_str = dt_stuRefNum.Rows[0]["StuRefNum"].ToString();
            
            pStuRefNum = studuRefNum_str;
            
            // Same reload order as the first request in Page_Load, now keyed on the freshly stored
            // pStuRefNum.
            LoadStudentData(pStuRefNum);
            LoadStudentMedications(false);
            LoadStudentMedicationTransactions();

            LoadStudentAppointments(false);
            LoadStudentDailyAppointments();
            LoadMedicationLists();
        }
        wc_students.Focus();
    }

    /// <summary>
    /// Handles when the user selects a new medication from the RadComboBox used for selecting meds
    /// </summary>
    protected void wc_medication_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        var student_year = SqlTableDefinitions.GetAYearTablename("Students");

        RadComboBox combo = (RadComboBox)o;
        // The combo must sit directly inside an editable RadListView item, whose txt_medication
        // box in the same row receives the chosen ProductNdc; otherwise the cast throws.
        TextBox txt_medication = (TextBox)((Telerik.Web.UI.RadListViewEditableItem)combo.NamingContainer).FindControl("txt_medication");

        // Clearing the combo leaves the text box holding its previous value.
        if (combo.SelectedValue != "")
        {
            txt_medication.Text = combo.SelectedValue;
        }
        combo.Focus();
    }

}
