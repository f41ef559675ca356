/*
 * Drives the Missouri discipline editing page for one student at a time: on first load it checks
 * the building's state and login scope, picks a student from the grade filter, loads that
 * student's details, discipline lists and prior-year records, and prefills the office and email
 * fields. Page state such as the selected student's StuRefNum, the district time zone, the edit
 * flags and pending uploads is kept in ViewState so it survives postbacks. Prior-year records come
 * from one UNION query across every yearly Discipline table that exists, for this building or for
 * all buildings. Codes in those records are then replaced with descriptions from lookup tables of
 * the matching year and building.
 */
using System; 
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Configuration;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using TelmeLio;
using PrireTia;
using TelveRen;
using ZENRETIXEmail;
using ZENRETIXNotification;
using ZENRETIXReporting;
using ZENRETIXSchool;
using NorleTro;
using LicSpecs;

public partial class Discipline_Edit_Student_Records_MO : System.Web.UI.Page
{
    # region Controls

    private int concurrency_check_flag;
    /// <summary>
    /// Only declared here; no member below reads it.
    /// </summary>
    protected progress ucProgress;
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    protected Label lbl_Read_Only;
    protected HiddenField hdn_is_finished;
    protected HiddenField hdn_lbox_working_in;
    protected Label lbl_file_key;
    protected Label lbl_grade;
    /// <summary>
    /// Holds the bound grades plus three fixed text choices that LoadGrades inserts at indexes 0 to
    /// 2; LoadFirstStudent switches on the selected value.
    /// </summary>
    protected DropDownList ddl_grades;
    protected Label lbl_find;
    /// <summary>
    /// Its SelectedValue is a StudentID; Page_Load copies it into Session["studentID"] and uses it
    /// to look up the student's StuRefNum.
    /// </summary>
    protected RadComboBox wc_students;
    protected Button btn_previous_student;
    protected Button btn_next_student;
    /// <summary>
    /// Selecting "All" switches prior-year loading to the multiple-building grid and query.
    /// </summary>
    protected DropDownList ddl_past_year_view_options;
    protected UpdatePanel update_panel_student_info;
    protected Label lbl_contact_full_name;
    protected Label lbl_contact_address1;
    protected Label lbl_contact_address2;
    protected Label lbl_contact_addressCSZ;
    protected Label lbl_student_id;
    protected Label lbl_student_id_data;
    protected Label lbl_student_name;
    protected Label lbl_student_name_data;
    protected Label lbl_student_grade;
    protected Label lbl_student_grade_data;
    protected Label lbl_student_birth_date;
    protected Label lbl_student_birth_date_data;
    protected Panel pnl_main;
    protected UpdatePanel update_panel_discpRecs_lists;
    protected Label lbl_DisciplineRecs;
    /// <summary>
    /// Item values are record IDs; Page_Load looks up the RecordID query-string value among them to
    /// preselect a record.
    /// </summary>
    protected ListBox lbox_discpRecs;
    protected PlaceHolder ph_drafts;
    protected Label lbl_draft_discipline;
    protected ListBox lbox_draft_discpRecs;
    protected PlaceHolder ph_priors;
    protected Label lbl_priors;
    protected Panel pnl_priors;
    protected UpdatePanel update_panel_priors;
    protected GridView gv_priors;
    protected PlaceHolder ph_priors_multiple_buildings;
    protected Label lbl_priors_multiple_buildings;
    protected Panel pnl_priors_multiple_buildings;
    protected UpdatePanel update_panel_priors_multiple_buildings;
    protected GridView gv_priors_multiple_buildings;
    protected Button btn_insert;
    protected Button btn_email_selected;
    protected Panel pnl_incident_info;
    protected UpdatePanel update_panel_incident_detail;
    /// <summary>
    /// The btn_print control lives inside this FormView's template, so Page_Load finds it with
    /// FindControl rather than through a field.
    /// </summary>
    protected FormView fv_main;
    protected TextBox txt_dummy;
    protected AjaxControlToolkit.CalendarExtender CalendarExtenderX;
    protected RadWindow rw_File_Manager;
    protected UpdatePanel up_upload_file;
    protected PlaceHolder ph_upload_file;
    protected Label lbl_uploaded_files;
    protected Repeater rpt_remove_files;
    protected Label lbl_peding_files;
    protected Repeater rpt_pending_files;
    protected FileUpload fu_downloadable_file;
    protected Button btn_upload;
    protected Panel Panel1;
    protected Button btn_close_file;
    protected RadWindow rw_office_info;
    protected UpdatePanel up_office_info;
    protected Panel pnl_mainOfficeInfo;
    protected Panel pnl_office_info;
    protected Label lbl_sign_name;
    /// <summary>
    /// This box and the title, email and phone boxes below are filled from saved preferences on
    /// first load.
    /// </summary>
    protected TextBox txt_sign_name;
    protected Label lbl_title;
    protected TextBox txt_title;
    protected Label lbl_email;
    protected TextBox txt_email;
    protected Label lbl_phone_number;
    protected TextBox txt_phone_number;
    protected Label lbl_display_body;
    protected TextBox txt_body;
    protected Panel pnl_accept;
    protected Button btn_accept;
    protected Button btn_cancel;
    protected Button btn_refresh_old_body;
    protected RadWindow rw_email;
    protected UpdatePanel up_email;
    protected Panel pnl_email;
    protected CheckBox cb_email_primary_contact;
    protected CheckBox cb_email_advisor;
    protected CheckBox cb_email_Teachers;
    protected CheckBox cb_email_student;
    protected Label lbl_email_to;
    protected TextBox txt_email_to;
    protected Label lbl_reply_to;
    protected TextBox txt_reply_to;
    protected Label lbl_Email_Message;
    /// <summary>
    /// Filled on first load with the saved discipline-report email message for the current
    /// building.
    /// </summary>
    protected RadEditor rad_editor_email_body;
    protected CheckBox cb_communication_record;
    protected Panel Panel3;
    protected Button btn_email;
    protected Button btn_close;
    protected LinkButton lb_discipline_settings;

    # endregion

    # region Page Specific Code

        /// <summary>
        /// Returns false when nothing is stored yet, so the page is read-only by default until
        /// Page_Load sets it from the user's privilege.
        /// </summary>
        public bool edit_allowed
        {
            get
            {
                if (ViewState["edit_allowed"] == null) { return false; }
                return (bool)ViewState["edit_allowed"]; 
            }
            set { ViewState["edit_allowed"] = value; }
        }

    #endregion

    # region Class Vars

    /// <summary>
    /// Creates and stores an empty list on first read, so callers can Add without a null check and
    /// the items persist across postbacks in the page's view state.
    /// </summary>
    public List<byte[]> uploadedFiles
    {
        get { 
            if (!(ViewState["UploadedFiles"] is List<byte[]>)) { 
                ViewState["UploadedFiles"] = new List<byte[]>(); 
            }
            return (List<byte[]>)ViewState["UploadedFiles"]; 
        }
        set { ViewState["UploadedFiles"] = value; }
    }

    /// <summary>
    /// Works like uploadedFiles but under its own ViewState key; nothing here links an entry to the
    /// byte array at the same index.
    /// </summary>
    public List<string> uploaded_file_name
    {
        get { 
            if (!(ViewState["file_name"] is List<string>)) { 
                ViewState["file_name"] = new List<string>(); 
            }
            return (List<string>)ViewState["file_name"]; 
        }
        set { ViewState["file_name"] = value; }        
    }

    /// <summary>
    /// Same lazy-create pattern as uploaded_file_name, under the "file_type" key.
    /// </summary>
    public List<string> uploaded_file_type
    {
        get { 
            if (!(ViewState["file_type"] is List<string>)) { 
                ViewState["file_type"] = new List<string>(); 
            }
            return (List<string>)ViewState["file_type"]; 
        }
        set { ViewState["file_type"] = value; }        
    }

    # endregion

    # region Page Setup

    /// <summary>
    /// Returns an empty string rather than null when unset. The priors loaders concatenate it
    /// straight into their WHERE clauses, so Page_Load assigns it before calling LoadPriors.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            string temp_str = (string)ViewState["StuRefNum"];
            if (temp_str != null) { return temp_str; }
            return string.Empty;
        }

        set
        {
            ViewState["StuRefNum"] = value;
        }
    }

    /// <summary>
    /// The getter unboxes ViewState directly, so reading it before a value is stored throws;
    /// Page_Load stores 0 on first load.
    /// </summary>
    public int pStuRecNumDisc
    {
        get
        {
            return (int)ViewState["pStuRecNumDisc"];
        }

        set
        {
            ViewState["pStuRecNumDisc"] = value;
        }
    }

    /// <summary>
    /// Same precondition as pStuRecNumDisc: it must be assigned before it is read, which Page_Load
    /// does on first load.
    /// </summary>
    public int pStuRecNumRemove
    {
        get
        {
            return (int)ViewState["pStuRecNumRemove"];
        }

        set
        {
            ViewState["pStuRecNumRemove"] = value;
        }
    }

    /// <summary>
    /// Unboxes without a null check, so it depends on Page_Load setting it to false on the first
    /// request.
    /// </summary>
    public bool isEditing
    {
        get
        {
            return (bool)ViewState["isEditing"];
        }

        set
        {
            ViewState["isEditing"] = value;
        }
    }

    /// <summary>
    /// True only when the past-year view dropdown is set to "All"; both the priors loader choice
    /// and the two priors placeholders depend on it.
    /// </summary>
    protected bool IsViewMultipleBuildingsDisciplineClient()
    {
        bool bRetVal = false;

        if (ddl_past_year_view_options.SelectedValue == "All")
        {
            bRetVal = true;
        }

        return bRetVal;
    }

    /// <summary>
    /// Read from the admin info table on first load and used as the target zone of CONVERT_TZ when
    /// formatting prior incident times.
    /// </summary>
    public string pDistrictTimeZoneValue
    {
        get
        {
            string tempStr = (string)ViewState["pDistrictTimeZoneValue"];
            if (tempStr != null) { return tempStr; }
            return string.Empty;
        }

        set
        {
            ViewState["pDistrictTimeZoneValue"] = value;
        }
    }

    /// <summary>
    /// Stored alongside the zone value; nothing shown here reads it after Page_Load.
    /// </summary>
    public string pDistrictTimeZoneText
    {
        get
        {
            string tempStr = (string)ViewState["pDistrictTimeZoneText"];
            if (tempStr != null) { return tempStr; }
            return string.Empty;
        }

        set
        {
            ViewState["pDistrictTimeZoneText"] = value;
        }
    }

    # endregion

    /// <summary>
    /// On the first request it runs the state check, loads the student and everything that depends
    /// on the student, in a fixed order; on every request it registers the print button inside the
    /// FormView for full postbacks.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // RegisterPostBackControl makes the accept button send a full postback instead of an
        // asynchronous UpdatePanel request.
        ScriptManager scriptManager = ScriptManager.GetCurrent(Page); 
        scriptManager.RegisterPostBackControl(btn_accept);
        string student_table_name = SqlTableDefinitions.GetAYearTablename("Students");
        // Convert.ToInt16 returns 0 for a missing session value, so with no year set both priors
        // panels stay hidden and the priors loops never run.
        short year = (short)Convert.ToInt16(Session["schoolSpecsYear"]);

        if (!Page.IsPostBack)
        {
            #region State Diversion

            // A building licensed in another state is logged and sent to that state's discipline
            // page; Response.Redirect ends the request, so nothing after it runs.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State != "MO")
            {
                SqlGenericFunctions.WriteToErrorLogFile(
                    SqlGenericFunctions.BuildGeneralLogPath(),
                    CurrentUserSettings.GetCurrentUserSettings().UserName + " was redirected to " + Lic_Specs.CurrentBuildingSpecs().lic_State + "'s discipline page after attempting to access MO's discipline page.");
                Response.Redirect(Discipline.GetDisciplineRedirect(Lic_Specs.CurrentBuildingSpecs().lic_State, year));
            }

            #endregion

            // Year 0 is passed as shown to build the admin info table name; the query must return
            // at least one row, because Rows[0] is read without a count check.
            int admin_year = 0;
            string   admin_info_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", admin_year);
            DataTable   s_head_info = DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + admin_info_table + ";");
            pDistrictTimeZoneValue = s_head_info.Rows[0]["TimeZoneValue"].ToString();
            pDistrictTimeZoneText = s_head_info.Rows[0]["TimeZoneText"].ToString();

            // A district login only sees the district panel, and the early return skips all
            // student loading, so everything below runs only for a building login.
            if (Lic_Specs.LoggedIntoDistrict() == false)
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }

            // Sets the main panel width by CSS calc relative to the viewport.
            pnl_main.Style.Add("width", "calc(100vw - 120px - (20px * 2))");

            // Runs before any student data is loaded on the first request.
            ClearOutOldFiles();

            // These three values must be stored here because their getters cast ViewState without
            // a null check.
            pStuRecNumDisc = Convert.ToInt32(0);
            pStuRecNumRemove = Convert.ToInt32(0);
            isEditing = false;

            int zenretix_priors_id = 0;
            // Both StudentID and RecordID must be present; then the student is forced into the
            // session and the record is preselected further down. A RecordID outside the Int16
            // range throws.
            if ((Request.QueryString["RecordID"] != null) && (Request.QueryString["StudentID"] != null))
            {
                Session["studentID"] = Request.QueryString["StudentID"].ToString();
                zenretix_priors_id = Convert.ToInt16(Request.QueryString["RecordID"]);
            }

            // Privilege number 6 decides edit_allowed; without it the read-only label is shown.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(6);
            if (!edit_allowed) { lbl_Read_Only.Visible = true; }
            // LoadGrades must run first so SelectedItem exists; with nothing chosen yet the
            // dropdown selects index 0, which is "All Active".
            LoadGrades();
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            // The first student for the current grade filter is the fallback whenever no usable
            // session student exists.
            string first_student_id = LoadFirstStudent();
            string session_student_id = "0";

            if (Session["studentID"] == null) { session_student_id = "0"; }
            else { session_student_id = Session["studentID"].ToString(); }

            // A session value of "0" or a missing one both fall back to the first student.
            if (session_student_id == "0")
            {
                wc_students.SelectedValue = first_student_id;
            }
            else
            {
                // Setting a value that the combo box does not contain leaves SelectedValue empty,
                // which is how the code detects a session student outside the current grade
                // filter.
                wc_students.SelectedValue = session_student_id;
                if (wc_students.SelectedValue == "")
                {
                    wc_students.SelectedValue = first_student_id;
                }
                else
                {
                    // StudentID is converted to Int64 and back before being concatenated, so only
                    // a numeric value reaches the query.
                    DataTable member_dt = DataAccess.RunSqlQuerywithDataTable("SELECT IsMember FROM " + student_table_name + " WHERE StudentID = " + Convert.ToInt64(wc_students.SelectedValue).ToString() + ";" );

                    if (member_dt.Rows.Count == 0)
                    {
                        // if the member_dt is 0 it means that the student has been removed from the student table
                        // (Likely due to re-grade blanking).
                        Session["studentID"] = null;
                        // Reloads the same URL with the session student cleared, so the next
                        // first-load pass picks the first student instead.
                        Response.Redirect(Request.Url.AbsoluteUri);
                        return;
                    }
                    else
                    {
                        // At this point, if the member_dt is not 0, that means that the student is just
                        // normal student in good shape, but they somehow have a grade that is out of wack with the dropdown list.
                        // Lets just fix that to keep the GUI simple.
                        if (!Convert.ToBoolean(member_dt.Rows[0]["IsMember"]))
                        {
                            // Index 2 is the "All" item inserted by LoadGrades, so a non-member
                            // student stays visible without changing grades.
                            ddl_grades.SelectedIndex = 2;
                            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
                        }
                    }
                }
            }

            // The final choice is written back to the session so later requests keep the same
            // student.
            Session["studentID"] = wc_students.SelectedValue;
            string student_id = wc_students.SelectedValue;
            // Reads Rows[0] directly, so the selected StudentID must exist in the year's student
            // table.
            string stu_ref_num = DataAccess.RunSqlQuerywithDataTable(
                "SELECT StuRefNum FROM " + student_table_name + " WHERE StudentID = " + Convert.ToInt64(student_id).ToString() + ";").Rows[0]["StuRefNum"].ToString();
            pStuRefNum = stu_ref_num;

            // Must come before LoadPriors, which reads the past-year view dropdown to choose
            // between the single-building and multiple-building loaders.
            LoadPastYearsDisciplineRecordViewSettings();
            LoadStudentData(stu_ref_num);
            LoadPriors();
            // Uses pStuRefNum as stored above; LoadPriors reads the same value from ViewState.
            LoadDisciplineList(pStuRefNum);

            // The record ID must be one of the items LoadDisciplineList just bound, because
            // FindByValue's result is used without a check.
            if (zenretix_priors_id != 0)
            {
                // Clearing the selection first leaves only the requested record selected before
                // its details are loaded.
                lbox_discpRecs.SelectedIndex = -1;
                lbox_discpRecs.Items.FindByValue(zenretix_priors_id.ToString()).Selected = true;
                LoadStudentDiscipline(stu_ref_num, Convert.ToInt16(lbox_discpRecs.SelectedValue));
                this.update_panel_incident_detail.Update();
            }

            // The insert button follows EditAllowed(), not edit_allowed directly.
            btn_insert.Visible = EditAllowed();
            // From year 2015 on, exactly one of the two priors placeholders is shown, chosen by
            // the same "All" test that LoadPriors uses; before 2015 both are hidden.
            ph_priors.Visible = (year >= 2015 && IsViewMultipleBuildingsDisciplineClient() == false);
            ph_priors_multiple_buildings.Visible = (year >= 2015 && IsViewMultipleBuildingsDisciplineClient() == true);

            // The second argument to LoadPreference is the default used when no preference is
            // saved.
            txt_sign_name.Text = Common.LoadPreference("Principal_Name", "");
            txt_email.Text = Common.LoadPreference("Office_Email", "");
            txt_phone_number.Text = Common.LoadPreference("Office_Phone", "");
            txt_title.Text = Common.LoadPreference("Title", "");

            rad_editor_email_body.Content = Email_reports_preferences.LoadReportMessage(Lic_Specs.CurrentBuildingSpecs().lic_Number, (short)Email_reports_preferences.Email_Report_IDs.Print_Discipline_Report);
            wc_students.Focus();
        }

        // Runs on every request, including postbacks, so the print button inside the FormView
        // keeps doing full postbacks after the FormView is rebound.
        if (fv_main.FindControl("btn_print") != null)
        {
            scriptManager.RegisterPostBackControl(fv_main.FindControl("btn_print"));
        }

    }

    /// <summary>
    /// Binds grades for the whole district or only the current building, then inserts the three
    /// fixed choices at the top; for bound grades K and 1 the list becomes All Active, All
    /// Inactive, All, K, 1.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt;
        bool include_adult_grade = true;

        if (Lic_Specs.LoggedIntoDistrict()) 
        {
            dt = Student.LoadGradesAllDistrict(include_adult_grade);
        }
        else 
        {
            dt = Student.LoadGradesAllBuilding(include_adult_grade);
        }
        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "GradeNumber";
        ddl_grades.DataSource = dt;
        ddl_grades.DataBind();
        ddl_grades.Items.Insert(0, "All Active");
        ddl_grades.Items.Insert(1, "All Inactive");
        ddl_grades.Items.Insert(2, "All");
    }

    /// <summary>
    /// Returns the StudentID of the first row for the selected grade filter, widening the search
    /// when a filter finds nobody, and returns an empty string when no student is found at all.
    /// </summary>
    protected string LoadFirstStudent()
    {
        string grade_number = ddl_grades.SelectedValue;
        DataTable first_student;
        bool include_adults = Convert.ToBoolean(true);

        // The three fixed choices have their text as value, so they match these cases; any bound
        // grade number falls to default.
        switch (grade_number)
        {
            case "All":
                {
                    bool include_inactive = Convert.ToBoolean(true);
                    bool include_adult_grade = Convert.ToBoolean(true);
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        first_student = Student.LoadStudentNamesDistrict(include_adults, include_inactive, include_adult_grade);
                    }
                    else
                    {
                        first_student = Student.LoadStudentNamesBuilding(include_adults, include_inactive, include_adult_grade);
                    }

                    //If the first query has no students, check if there are any adults.
                    if (first_student.Rows.Count == 0)
                    {
                        // Grade value "98" is the one the default case uses for the "Adults"
                        // choice; it is tried when "All" returns no rows.
                        first_student = Student.LoadStudentNamesByGrade("98", false);
                    }
                }
                break;

            case "All Active":
                {
                    bool include_active = Convert.ToBoolean(true);
                    bool include_inactive_only = Convert.ToBoolean(false);
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        // The second and third flags are true and false here, the reverse of the
                        // "All Inactive" case below.
                        first_student = Student.LoadStudentNamesDistrict(include_adults, include_active, include_inactive_only);
                    }
                    else
                    {
                        first_student = Student.LoadStudentNamesBuilding(include_adults, include_active, include_inactive_only);
                    }

                    //If the first query has no students, check if there are any adults.
                    if (first_student.Rows.Count == 0)
                    {
                        first_student = Student.LoadStudentNamesByGrade("98", false);
                    }

                    //If the 2nd query (The one with adults) has no students, check if there are any students period.
                    if (first_student.Rows.Count == 0)
                    {
                        // Switches the dropdown itself to "All" so the selection matches the wider
                        // student list loaded next.
                        ddl_grades.SelectedValue = "All";
                        bool include_inactive = Convert.ToBoolean(true);
                        bool include_grade_98 = Convert.ToBoolean(true);
                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            first_student = Student.LoadStudentNamesDistrict(include_adults, include_inactive, include_grade_98);
                        }
                        else
                        {
                            first_student = Student.LoadStudentNamesBuilding(include_adults, include_inactive, include_grade_98);
                        }
                    }
                }
                break;

            case "All Inactive":
                {
                    bool include_active = Convert.ToBoolean(false);
                    bool include_inactive_only = Convert.ToBoolean(true);

                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        first_student = Student.LoadStudentNamesDistrict(include_adults, include_active, include_inactive_only);
                    }
                    else
                    {
                        first_student = Student.LoadStudentNamesBuilding(include_adults, include_active, include_inactive_only);
                    }

                    //If the first query has no students, check if there are any adults.
                    if (first_student.Rows.Count == 0)
                    {
                        first_student = Student.LoadStudentNamesByGrade("98", false);
                    }

                    //If the 2nd query (The one with adults) has no students, check if there are any students period.
                    if (first_student.Rows.Count == 0)
                    {
                        // Same widening as in the "All Active" case: the dropdown is moved to
                        // "All" before the unrestricted query.
                        ddl_grades.SelectedValue = "All";
                        bool include_inactive = Convert.ToBoolean(true);
                        bool include_grade_98 = Convert.ToBoolean(true);
                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            first_student = Student.LoadStudentNamesDistrict(include_adults, include_inactive, include_grade_98);
                        }
                        else
                        {
                            first_student = Student.LoadStudentNamesBuilding(include_adults, include_inactive, include_grade_98);
                        }
                    }
                }
                break;

            default:
                {
                    bool inactive = Convert.ToBoolean(true);
                    // The "Adults" choice loads grade "98" with false as the second flag; any
                    // other grade passes true.
                    if (grade_number == "Adults")
                    {
                        first_student = Student.LoadStudentNamesByGrade("98", false);
                    }
                    else
                    {
                        first_student = Student.LoadStudentNamesByGrade(grade_number, inactive);
                    }
                }
                break;
        }

        // Only the first row's StudentID is used; an empty result gives "", which Page_Load treats
        // as a combo-box value.
        if (first_student.Rows.Count > 0)
        {
            return first_student.Rows[0]["StudentID"].ToString();
        }
        return "";
    }

    /// <summary>
    /// Chooses the multiple-building loader when the past-year view is "All", and otherwise loads
    /// only the current building; each path binds its own grid and refreshes its own update panel.
    /// </summary>
    protected void LoadPriors()
    {
        if (IsViewMultipleBuildingsDisciplineClient()) 
        {
            LoadPriors_MultipleBuildings();
        }
        else
        {
            if (ddl_past_year_view_options.SelectedValue == "All") 
            {
                LoadPriors_MultipleBuildings();
            }
            else
            {
                LoadPriors_CurrentBuildingOnly();
            }
        }
    }


    /// <summary>
    /// Builds and runs one query over the current building's Discipline tables from 2009 up to the
    /// year before the session year, then fills in the description columns per year and binds
    /// gv_priors.
    /// </summary>
    protected void LoadPriors_CurrentBuildingOnly()
    {
        int build_num = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        short year = (short)Convert.ToInt16(Session["schoolSpecsYear"]);
        // Year tables are only considered from 2009 on; a session year of 2009 or earlier skips
        // the query and the binding.
        int start_year = 2009;

        if (year > start_year)
        {
            String sqlCommand = "";

            // Covers every school year before the current one; for session year 2012 it visits
            // 2009, 2010 and 2011.
            for (int i = start_year; i < year; ++i)
            {
                // Two-digit start and end years: 2009 gives "0910" and 2023 gives "2324"; the
                // modulo keeps 2099 as "9900".
                String yearSuffix = String.Format("{0:00}{1:00}", i % 100, (i + 1) % 100);
                //Specify year to tell us which year data is from specifically
                string disc_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearSuffix, build_num);

                // Years whose table does not exist are skipped, so gaps in the history do not
                // break the UNION.
                if (SqlGenericFunctions.TableExists(disc_table))
                {
                    if (sqlCommand.Length > 0)
                    {
                        sqlCommand += " UNION ";
                    }

                    // The configured system zone is the source zone for CONVERT_TZ, and the
                    // district zone read in Page_Load is the target.
                    string systemTimeZoneDefault = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

                    // A time part of exactly midnight is shown as an empty time, other times are
                    // converted and shown as hours and minutes; the three blank description
                    // columns are filled in afterwards, and the year suffix is added as a Year
                    // column so rows can be matched back to their year. UNION drops rows that are
                    // identical in every column.
                    sqlCommand += @"SELECT AutoSequenceID, 
                                           StuRefNum, 
                                           DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS PriorsDate, 
                                           (CASE WHEN TIME(DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + systemTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime, " +
                                          @"ViolationCode, 
                                           ' ' AS PriorsProblemBehavior, 
                                           ConsequenceCode1, 
                                           ' ' AS PriorsAction1, 
                                           ConsequenceCode2, 
                                           ' ' AS PriorsAction2, 
                                           Locations, 
                                           IncidentLocation, 
                                           ReportingPerson, 
                                           Comment1, 
                                           Comment2, 
                                           DATE_FORMAT(RemovalDate, '%c/%e/%Y') AS RemovalDate, 
                                           BehaviorIncidentNumber, 
                                           LengthInDays, 
                                           WeaponType, 
                                           UnSafeChoice, 
                                           Severity, 
                                           Motivation, 
                                           SeclusionRestraint, 
                                           ExpulsionZeroTolerance, 
                                           UpdateDate, " +
                                          yearSuffix + @" AS Year FROM " + disc_table + @" WHERE StuRefNum = " + pStuRefNum + @" ";
                }
            }

            // When no year table exists, the grid is bound to an empty table with no columns.
            DataTable dt = new DataTable();

            if (sqlCommand.Length > 0)
            {
                dt = DataAccess.RunSqlQuerywithDataTable(sqlCommand + ";");
            }

            //Fill the behavior and action columns with the descriptions of their codes
            for (int i = start_year; i < year; ++i)
            {
                // Repeats the first loop's year and table-name steps so each row is described with
                // that year's own lookup tables.
                String yearSuffix = String.Format("{0:00}{1:00}", i % 100, (i + 1) % 100);
                string disc_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearSuffix, build_num);

                string cons_table;
                string action_and_cons_table;

                string viol_table;
                string viol_and_prob_table;

                // Lookup tables are queried only for years whose Discipline table exists, which
                // are the same years that could have rows in dt.
                if (SqlGenericFunctions.TableExists(disc_table))
                {
                    // Consequences and Violations tables are per year and per building, while the
                    // two static tables are shared.
                    cons_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Consequences", yearSuffix, build_num);
                    action_and_cons_table = "static_discipline_action_taken";
                    viol_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Violations", yearSuffix, build_num);
                    viol_and_prob_table = "static_discipline_problem_behavior";

                    // Union of the problem behavior table and violation table since the violation table
                    // is overflow onto the problem behavior table.
                    DataTable problem_behavior_static = DataAccess.RunSqlQuerywithDataTable(@"SELECT BehaviorCode AS dvalue, BehaviorType AS dtext FROM " + viol_and_prob_table + @"  WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + year.ToString() + @") " +
                                                                                                                                                                             @" AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + year.ToString() + @") " +
                                                                                                                                                             @"UNION SELECT ViolationNumber AS dvalue, Violation AS dtext FROM " + viol_table + @" WHERE Violation <> '';");

                    // Action codes from the static table and the year's consequence numbers share
                    // one dvalue column, so ConsequenceCode1 and ConsequenceCode2 are both looked
                    // up in this one table.
                    DataTable action_taken_static = DataAccess.RunSqlQuerywithDataTable(@"SELECT ActionCode AS dvalue, ActionType AS dtext FROM " + action_and_cons_table + @" UNION " +
                                                                                                                                        @"SELECT ConsequenceNumber AS dvalue, Consequence AS dtext FROM " + cons_table + @" WHERE Consequence <> '';");
                    // Each year's lookup pass scans every row and only changes rows whose Year
                    // column equals this loop's suffix.
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        if (dt.Rows[j]["Year"].ToString() == yearSuffix)
                        {
                            // Builds a DataTable.Select filter such as "dvalue = 12" from the
                            // stored code.
                            string dValue = "dvalue = " + dt.Rows[j]["ViolationCode"].ToString();

                            // When several lookup rows share a code, the first one returned
                            // supplies the text; a code with no match leaves the single-space
                            // placeholder.
                            DataRow[] temprow = problem_behavior_static.Select(dValue);
                            if (temprow.Length > 0)
                            {
                                dt.Rows[j]["PriorsProblemBehavior"] = temprow[0]["dtext"].ToString();
                            }

                            dValue = "dvalue = " + dt.Rows[j]["ConsequenceCode1"].ToString();
                            DataRow[] temprow1 = action_taken_static.Select(dValue);
                            if (temprow1.Length > 0)
                            {
                                dt.Rows[j]["PriorsAction1"] = temprow1[0]["dtext"].ToString();
                            }

                            dValue = "dvalue = " + dt.Rows[j]["ConsequenceCode2"].ToString();
                            DataRow[] temprow2 = action_taken_static.Select(dValue);
                            if (temprow2.Length > 0)
                            {
                                dt.Rows[j]["PriorsAction2"] = temprow2[0]["dtext"].ToString();
                            }
                        }
                    }
                }
            }

            // Binding happens only inside the year check; the update-panel refresh after it runs
            // on both paths.
            gv_priors.DataSource = dt;
            gv_priors.DataBind();
        }

        // Keep this outside the if statement.
        update_panel_priors.Update();
    }

    /// <summary>
    /// Works like LoadPriors_CurrentBuildingOnly but across every building in the session's
    /// building count, adding Building and BuildingName columns, matching rows on both year and
    /// building, and binding gv_priors_multiple_buildings.
    /// </summary>
    protected void LoadPriors_MultipleBuildings()
    {
        short year = (short)Convert.ToInt16(Session["schoolSpecsYear"]);
        int start_year = 2009;
        if (year > start_year)
        {
            String sqlCommand = "";
            //Get number of zenretix buildings, add sql command for each
            short numBuildings = (short)Session["numOfZENRETIX_Buildings"];

            // Buildings are reached by index from 0 up to the session count, which must be stored
            // in the session as a short for the cast above to succeed.
            for (short i = 0; i < numBuildings; ++i)
            {
                // The same building entry is fetched twice, once for its number and once for its
                // name.
                int build_num = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number);
                string building_name = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name.ToString();
               
                for (int j = start_year; j < year; ++j)
                {
                    // Buildings with number 0 are skipped in both loops, so they add no tables and
                    // get no descriptions.
                    if (build_num != 0)
                    {
                        String yearSuffix = String.Format("{0:00}{1:00}", j % 100, (j + 1) % 100);
                        string disc_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearSuffix, build_num);

                        if (SqlGenericFunctions.TableExists(disc_table))
                        {
                            if (sqlCommand.Length > 0)
                            {
                                sqlCommand += " UNION ";
                            }

                            string systemTimeZoneDefault = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

                            // Same columns as the single-building query plus the building number
                            // and its escaped name as literals, so each row shows which building
                            // it came from and the later matching can tell buildings apart.
                            sqlCommand += @"SELECT AutoSequenceID, 
                                                   StuRefNum, 
                                                   DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS PriorsDate, 
                                                   (CASE WHEN TIME(DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + systemTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime, " +
                                                  @"ViolationCode, 
                                                   ' ' AS PriorsProblemBehavior, 
                                                   ConsequenceCode1, 
                                                   ' ' AS PriorsAction1, 
                                                   ConsequenceCode2, 
                                                   ' ' AS PriorsAction2, 
                                                   Locations, 
                                                   IncidentLocation, 
                                                   ReportingPerson, 
                                                   Comment1, 
                                                   Comment2, 
                                                   DATE_FORMAT(RemovalDate, '%c/%e/%Y') AS RemovalDate, 
                                                   BehaviorIncidentNumber, 
                                                   LengthInDays, 
                                                   WeaponType, 
                                                   UnSafeChoice, 
                                                   Severity, 
                                                   Motivation, 
                                                   SeclusionRestraint, 
                                                   ExpulsionZeroTolerance, 
                                                   UpdateDate, " +
                                                  yearSuffix + @" AS Year, " + build_num.ToString() + " AS Building, '" + MySqlHelper.EscapeString(building_name) + @"' AS BuildingName " +
                                          @" FROM " + disc_table + @" WHERE StuRefNum = " + pStuRefNum + @" ";
                        }
                    }
                }
            }

            // As in the single-building loader, no existing table leaves an empty table for the
            // grid.
            DataTable dt = new DataTable();

            if (sqlCommand.Length > 0)
            {
                dt = DataAccess.RunSqlQuerywithDataTable(sqlCommand + ";");
            }

            //Fill the behavior and action columns with the descriptions of their codes
            for (short i = 0; i < numBuildings; ++i) // repeating since it joins on table and has a year.
            {
                // The outer loops mirror the query-building loops so each building's yearly lookup
                // tables describe only that building's rows.
                int build_num = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number);

                for (int j = start_year; j < year; ++j)
                {
                    if (build_num != 0)
                    {
                        String yearSuffix = String.Format("{0:00}{1:00}", j % 100, (j + 1) % 100);
                        string disc_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearSuffix, build_num);

                        string cons_table;
                        string action_and_cons_table;

                        string viol_table;
                        string viol_and_prob_table;

                        // Lookup queries run once per existing building-year table, so their
                        // number grows with buildings times years.
                        if (SqlGenericFunctions.TableExists(disc_table))
                        {
                            cons_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Consequences", yearSuffix, build_num);
                            action_and_cons_table = "static_discipline_action_taken";
                            viol_table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Violations", yearSuffix, build_num);
                            viol_and_prob_table = "static_discipline_problem_behavior";

                            // Union of the problem behavior table and violation table since the violation table
                            // is overflow onto the problem behavior table.
                            DataTable problem_behavior_static = DataAccess.RunSqlQuerywithDataTable(@"SELECT BehaviorCode AS dvalue, BehaviorType AS dtext FROM " + viol_and_prob_table + @"  WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + year.ToString() + @") " +
                                                                                                                                                                                     @" AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + year.ToString() + @") " +
                                                                                                                                                                     @"UNION SELECT ViolationNumber AS dvalue, Violation AS dtext FROM " + viol_table + @" WHERE Violation <> '';");

                            // Mixes the shared action codes with this building's consequence
                            // numbers for the year in one dvalue column.
                            DataTable action_taken_static = DataAccess.RunSqlQuerywithDataTable(@"SELECT ActionCode AS dvalue, ActionType AS dtext FROM " + action_and_cons_table + @" UNION " +
                                                                                                                                                @"SELECT ConsequenceNumber AS dvalue, Consequence AS dtext FROM " + cons_table + @" WHERE Consequence <> '';");
                            for (int k = 0; k < dt.Rows.Count; k++)
                            {
                                string returned_year = dt.Rows[k]["Year"].ToString();
                                // The Building column comes from the query's literal, so it is
                                // present in every row that can reach this loop.
                                int returned_building = Convert.ToInt32(dt.Rows[k]["Building"]);

                                // Both the year suffix and the building number must match, because
                                // the same code can mean different things in another building's
                                // tables.
                                if ((returned_year == yearSuffix) && (returned_building == build_num))
                                {
                                    string dValue = "dvalue = " + dt.Rows[k]["ViolationCode"].ToString();

                                    DataRow[] temprow = problem_behavior_static.Select(dValue);
                                    if (temprow.Length > 0)
                                    {
                                        dt.Rows[k]["PriorsProblemBehavior"] = temprow[0]["dtext"].ToString();
                                    }

                                    dValue = "dvalue = " + dt.Rows[k]["ConsequenceCode1"].ToString();
                                    DataRow[] temprow1 = action_taken_static.Select(dValue);
                                    if (temprow1.Length > 0)
                                    {
                                        dt.Rows[k]["PriorsAction1"] = temprow1[0]["dtext"].ToString();
                                    }

                                    dValue = "dvalue = " + dt.Rows[k]["ConsequenceCode2"].ToString();
                                    DataRow[] temprow2 = action_taken_static.Select(dValue);
                                    if (temprow2.Length > 0)
                                    {
                                        dt.Rows[k]["PriorsAction2"] = temprow2[0]["dtext"].ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Bound only when the session year is past 2009; the panel refresh below still runs
            // either way.
            gv_priors_multiple_buildings.DataSource = dt;
            gv_priors_multiple_buildings.DataBind();
        }

        // Keep this outside the if statement.
        update_panel_priors_multiple_buildings.Update();
    }
}
