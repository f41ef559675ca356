/*
 * Page code for viewing and editing one KS student's discipline records, with prior-year records
 * shown underneath. On the first request Page_Load checks the building's state, reads the district
 * time zone and picks the student from the query string, the session or the first student of the
 * selected grade filter. It then turns that StudentID into a StuRefNum and hands it to
 * LoadStudentData, LoadPriors and LoadDisciplineList. ViewState-backed properties carry the
 * selected student, record numbers, edit permission and upload lists across postbacks. Prior
 * records are read with one UNION query over each existing per-year Discipline table, and their
 * codes are then swapped for descriptions from each year's lookup tables.
 */
using PrireTia;
using TelmeLio;
using NorleTro;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class Discipline_Edit_Student_Records_KS : System.Web.UI.Page
{
    private int concurrency_check_flag;
    protected progress ucProgress;

    /// <summary>
    /// Page_Load toggles this pair on the first request. When not logged into the district,
    /// pnl_notindistrict is shown and this panel is hidden. When logged into the district it is the
    /// other way round, and loading stops there.
    /// </summary>
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    /// <summary>
    /// Made visible on the first request when the user lacks privilege 6, which is the value
    /// edit_allowed holds.
    /// </summary>
    protected System.Web.UI.WebControls.Label lbl_Read_Only;

    protected System.Web.UI.WebControls.HiddenField hdn_is_finished;
    protected System.Web.UI.WebControls.HiddenField hdn_lbox_working_in;

    protected System.Web.UI.WebControls.Label lbl_file_key;
    protected System.Web.UI.WebControls.Label lbl_grade;
    /// <summary>
    /// LoadGrades binds this list to grade rows and then inserts All Active, All Inactive and All
    /// at indexes 0 to 2. LoadFirstStudent switches on the selected value, and Page_Load moves it
    /// to index 2 for inactive students.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddl_grades;
    protected System.Web.UI.WebControls.Label lbl_find;
    /// <summary>
    /// Its SelectedValue is a StudentID. Page_Load writes it to Session["studentID"] and looks it
    /// up in the Students table to get the StuRefNum kept in pStuRefNum.
    /// </summary>
    protected Telerik.Web.UI.RadComboBox wc_students;
    protected System.Web.UI.WebControls.Button btn_previous_student;
    protected System.Web.UI.WebControls.Button btn_next_student;
    /// <summary>
    /// When its selected value is exactly All, prior records go to the multiple-buildings grid and
    /// placeholder. Any other value uses the current-building grid.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddl_past_year_view_options;

    protected System.Web.UI.UpdatePanel update_panel_student_info;
    protected System.Web.UI.WebControls.Label lbl_contact_full_name;
    protected System.Web.UI.WebControls.Label lbl_contact_address1;
    protected System.Web.UI.WebControls.Label lbl_contact_address2;
    protected System.Web.UI.WebControls.Label lbl_contact_addressCSZ;
    protected System.Web.UI.WebControls.Label lbl_student_id;
    protected System.Web.UI.WebControls.Label lbl_student_id_data;
    protected System.Web.UI.WebControls.Label lbl_student_name;
    protected System.Web.UI.WebControls.Label lbl_student_name_data;
    protected System.Web.UI.WebControls.Label lbl_student_grade;
    protected System.Web.UI.WebControls.Label lbl_student_grade_data;
    protected System.Web.UI.WebControls.Label lbl_student_birth_date;
    protected System.Web.UI.WebControls.Label lbl_student_birth_date_data;

    protected System.Web.UI.WebControls.Panel pnl_main;

    //Discipline Records

    protected System.Web.UI.UpdatePanel update_panel_discpRecs_lists;
    protected System.Web.UI.WebControls.Label lbl_DisciplineRecs;
    /// <summary>
    /// Item values are discipline record IDs. Page_Load selects the one named by the RecordID query
    /// string value and passes it on as a number.
    /// </summary>
    protected System.Web.UI.WebControls.ListBox lbox_discpRecs;

    protected System.Web.UI.WebControls.PlaceHolder ph_drafts;
    protected System.Web.UI.WebControls.Label lbl_draft_discipline;
    protected System.Web.UI.WebControls.ListBox lbox_draft_discpRecs;



    //Past Records(priors)

    protected System.Web.UI.WebControls.PlaceHolder ph_priors;
    protected System.Web.UI.WebControls.Label lbl_priors;
    protected System.Web.UI.WebControls.Panel pnl_priors;
    protected System.Web.UI.UpdatePanel update_panel_priors;
    /// <summary>
    /// Bound by LoadPriors_CurrentBuildingOnly to the current building's prior-year rows, with
    /// description columns filled from lookups.
    /// </summary>
    protected System.Web.UI.WebControls.GridView gv_priors;

    protected System.Web.UI.WebControls.PlaceHolder ph_priors_multiple_buildings;
    protected System.Web.UI.WebControls.Label lbl_priors_multiple_buildings;
    protected System.Web.UI.WebControls.Panel pnl_priors_multiple_buildings;
    protected System.Web.UI.UpdatePanel update_panel_priors_multiple_buildings;
    /// <summary>
    /// Bound by LoadPriors_MultipleBuildings. Its rows also carry Building and BuildingName, which
    /// tell which building each prior came from.
    /// </summary>
    protected System.Web.UI.WebControls.GridView gv_priors_multiple_buildings;

    /// <summary>
    /// Shown on the first request only when EditAllowed() returns true.
    /// </summary>
    protected System.Web.UI.WebControls.Button btn_insert;
    protected System.Web.UI.WebControls.Button btn_email_selected;

    //Discipline Report
    protected System.Web.UI.WebControls.Panel pnl_incident_info;
    protected System.Web.UI.UpdatePanel update_panel_incident_detail;
    /// <summary>
    /// Page_Load looks for a btn_print control inside this FormView on every request and registers
    /// it for full postback when FindControl finds it.
    /// </summary>
    protected System.Web.UI.WebControls.FormView fv_main;
    protected System.Web.UI.WebControls.TextBox txt_dummy;
    protected AjaxControlToolkit.CalendarExtender CalendarExtenderX;

    //File Manager
    protected Telerik.Web.UI.RadWindow rw_File_Manager;
    protected System.Web.UI.UpdatePanel up_upload_file;
    protected System.Web.UI.WebControls.PlaceHolder ph_upload_file;
    protected System.Web.UI.WebControls.Label lbl_uploaded_files;
    protected System.Web.UI.WebControls.Repeater rpt_remove_files;
    protected System.Web.UI.WebControls.Label lbl_peding_files;
    protected System.Web.UI.WebControls.Repeater rpt_pending_files;
    protected System.Web.UI.WebControls.FileUpload fu_downloadable_file;
    protected System.Web.UI.WebControls.Button btn_upload;
    protected System.Web.UI.WebControls.Panel Panel1;
    protected System.Web.UI.WebControls.Button btn_close_file;

    //Office Info
    protected Telerik.Web.UI.RadWindow rw_office_info;
    protected System.Web.UI.UpdatePanel up_office_info;
    protected System.Web.UI.WebControls.Panel pnl_mainOfficeInfo;
    protected System.Web.UI.WebControls.Panel pnl_office_info;
    protected System.Web.UI.WebControls.Label lbl_sign_name;
    /// <summary>
    /// Filled on the first request from the saved preferences Principal_Name, Title, Office_Email
    /// and Office_Phone. Each falls back to an empty string.
    /// </summary>
    protected System.Web.UI.WebControls.TextBox txt_sign_name;
    protected System.Web.UI.WebControls.Label lbl_title;
    protected System.Web.UI.WebControls.TextBox txt_title;
    protected System.Web.UI.WebControls.Label lbl_email;
    protected System.Web.UI.WebControls.TextBox txt_email;
    protected System.Web.UI.WebControls.Label lbl_phone_number;
    protected System.Web.UI.WebControls.TextBox txt_phone_number;
    protected System.Web.UI.WebControls.Label lbl_display_body;
    protected System.Web.UI.WebControls.TextBox txt_body;
    protected System.Web.UI.WebControls.Panel pnl_accept;
    /// <summary>
    /// Registered with the script manager as a full postback control on every request, outside the
    /// IsPostBack check, so its click is posted as a whole page.
    /// </summary>
    protected System.Web.UI.WebControls.Button btn_accept;
    protected System.Web.UI.WebControls.Button btn_cancel;
    protected System.Web.UI.WebControls.Button btn_refresh_old_body;

    //Email
    protected Telerik.Web.UI.RadWindow rw_email;
    protected System.Web.UI.UpdatePanel up_email;
    protected System.Web.UI.WebControls.Panel pnl_email;
    protected System.Web.UI.WebControls.CheckBox cb_email_primary_contact;
    protected System.Web.UI.WebControls.CheckBox cb_email_advisor;
    protected System.Web.UI.WebControls.CheckBox cb_email_Teachers;
    protected System.Web.UI.WebControls.CheckBox cb_email_student;
    protected System.Web.UI.WebControls.Label lbl_email_to;
    protected System.Web.UI.WebControls.TextBox txt_email_to;
    protected System.Web.UI.WebControls.Label lbl_reply_to;
    protected System.Web.UI.WebControls.TextBox txt_reply_to;
    protected System.Web.UI.WebControls.Label lbl_Email_Message;
    /// <summary>
    /// Preloaded on the first request with the saved report message selected by the building number
    /// and the Print_Discipline_Report report ID.
    /// </summary>
    protected Telerik.Web.UI.RadEditor rad_editor_email_body;
    protected System.Web.UI.WebControls.CheckBox cb_communication_record;
    protected System.Web.UI.WebControls.Panel Panel3;
    protected System.Web.UI.WebControls.Button btn_email;
    protected System.Web.UI.WebControls.Button btn_close;

    //Discipline Settings
    protected System.Web.UI.WebControls.LinkButton lb_discipline_settings;

    /// <summary>
    /// Kept in ViewState so it survives postbacks. It reads as false until set, which Page_Load
    /// does once from user privilege 6.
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
        set
        {
            ViewState["edit_allowed"] = value;
        }
    }

    public List<byte[]> uploadedFiles
    {
        get
        {
            // The as-cast treats both a missing entry and an entry of another type as absent, and
            // replaces it with a new empty list.
            if (ViewState["UploadedFiles"] as List<byte[]> == null)
            {
                // The new list is stored before it is returned, so callers can Add to the returned
                // list and the change stays in ViewState without assigning the property back.
                ViewState["UploadedFiles"] = new List<byte[]>();
            }

            return ViewState["UploadedFiles"] as List<byte[]>;
        }
        set
        {
            ViewState["UploadedFiles"] = value;
        }
    }

    /// <summary>
    /// Same lazy-create pattern as uploadedFiles, under the ViewState key file_name. It never
    /// returns null.
    /// </summary>
    public List<string> uploaded_file_name
    {
        get
        {
            if (ViewState["file_name"] as List<string> == null)
            {
                ViewState["file_name"] = new List<string>();
            }

            return ViewState["file_name"] as List<string>;
        }
        set
        {
            ViewState["file_name"] = value;
        }
    }

    /// <summary>
    /// Same lazy-create pattern again, under the key file_type. Each of the three upload lists
    /// lives in its own ViewState entry.
    /// </summary>
    public List<string> uploaded_file_type
    {
        get
        {
            if (ViewState["file_type"] as List<string> == null)
            {
                ViewState["file_type"] = new List<string>();
            }

            return ViewState["file_type"] as List<string>;
        }
        set
        {
            ViewState["file_type"] = value;
        }
    }

    //Public variable to store the currect selected student's StuRefNum value.
    public string pStuRefNum
    {
        get
        {
            // An unset entry reads as an empty string, so this getter never returns null.
            string status = (string)ViewState["StuRefNum"];
            if (status != null)
            {
                return status;
            }

            return string.Empty;
        }
        set
        {
            ViewState["StuRefNum"] = value;

        }
    }

    //Public variable to store the currect selected discipline record.
    public int pStuRecNumDisc
    {

        get
        {
            // The value is unboxed directly, so the entry must already be set when this is read.
            // Page_Load sets it to 0 on the first request.
            int status = (int)ViewState["pStuRecNumDisc"];

            return status;
        }
        set
        {
            ViewState["pStuRecNumDisc"] = value;

        }
    }

    //Public variable to store the remove selected discipline record.
    public int pStuRecNumRemove
    {

        get
        {
            // Like pStuRecNumDisc, this must have been set before it is read. Page_Load sets it to
            // 0 on the first request.
            int status = (int)ViewState["pStuRecNumRemove"];

            return status;
        }
        set
        {
            ViewState["pStuRecNumRemove"] = value;

        }
    }



    //isEditing
    public bool isEditing
    {

        get
        {
            // Unboxed directly as well. Page_Load sets it to false on the first request, before
            // anything reads it.
            bool status = (bool)ViewState["isEditing"];

            return status;
        }
        set
        {
            ViewState["isEditing"] = value;

        }
    }

    /// <summary>
    /// Returns true only when ddl_past_year_view_options has the exact value All. Any other value,
    /// an empty selection included, returns false.
    /// </summary>
    protected bool IsViewMultipleBuildingsDisciplineClient()
    {
        bool bResult = false;
        if (ddl_past_year_view_options.SelectedValue == "All")
        {
            bResult = true;
        }
        return bResult;
    }

    //Variables for holding the district's timezone setting values on the currently initialized date of the current school year
    public string pDistrictTimeZoneValue
    {
        get
        {
            // Set once on the first request from the district's TimeZoneValue. Both prior-record
            // queries use it as the target zone of CONVERT_TZ, and it comes back empty if never
            // set.
            string district_timezone_value = (string)ViewState["pDistrictTimeZoneValue"];
            if (district_timezone_value != null)
            {
                return district_timezone_value;
            }

            return string.Empty;
        }
        set
        {
            ViewState["pDistrictTimeZoneValue"] = value;
        }
    }

    /// <summary>
    /// The display text from the same SysInfo_AdminInfo row as pDistrictTimeZoneValue. It is kept
    /// in ViewState and reads as an empty string until set.
    /// </summary>
    public string pDistrictTimeZoneText
    {
        get
        {
            string district_timezone_text = (string)ViewState["pDistrictTimeZoneText"];
            if (district_timezone_text != null)
            {
                return district_timezone_text;
            }

            return string.Empty;
        }
        set
        {
            ViewState["pDistrictTimeZoneText"] = value;
        }
    }

    /// <summary>
    /// Runs on every request. It registers btn_accept, and fv_main's btn_print when present, as
    /// full postback controls. Everything from the state check to the initial data load runs only
    /// when the page is not posting back.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        var myScriptManager = System.Web.UI.ScriptManager.GetCurrent(Page);
        myScriptManager.RegisterPostBackControl(this.btn_accept);

        // The year-specific Students table. The IsMember check and the StudentID-to-StuRefNum
        // lookup below both read it.
        string tablename_Student = SqlTableDefinitions.GetAYearTablename("Students");
        // The session's school year as a number, for example 2016. It is passed to the redirect
        // helper and later compared with 2015 to decide whether prior records are shown.
        short nYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        if (!Page.IsPostBack)
        {
            // If this building is NOT Kansas.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State != "KS")
            {
                // A non-KS building gets a log line with the user name and that building's state.
                // The user is then redirected to the URL the helper returns for that state and
                // year.
                SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), CurrentUserSettings.GetCurrentUserSettings().UserName + " was redirected to " + Lic_Specs.CurrentBuildingSpecs().lic_State + "'s discipline page after attempting to access KS' discipline page.");
                // Redirect that person to the correct state Discipline UI. KS.
                Response.Redirect(TelveRen.Discipline.GetDisciplineRedirect(Lic_Specs.CurrentBuildingSpecs().lic_State, nYear));
            }
            // The district's SysInfo_AdminInfo table is requested with building number 0.
            int nDistrictNumber = 0;

            //Get the district's timezone settings to aid in displaying discipline incident times
            string district_tablename_sys_info_admininfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", nDistrictNumber);
            var dt_district_timezone_data = DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + district_tablename_sys_info_admininfo + ";");
            // Only the first row is read. The query has no WHERE clause, so the table must hold at
            // least one row for Rows[0] to exist.
            pDistrictTimeZoneValue = dt_district_timezone_data.Rows[0]["TimeZoneValue"].ToString();
            pDistrictTimeZoneText = dt_district_timezone_data.Rows[0]["TimeZoneText"].ToString();

            //if not logged into district, show the notInDistrict panel
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                // For district logins the method returns here, after showing pnl_indistrict. None
                // of the student, list or prior-record loading below runs in that case.
                return;
            }

            // Width is the viewport width minus 160px: 120px plus 20px on each side. For a
            // 1440px-wide viewport that leaves 1280px.
            pnl_main.Style.Add("width", "calc(100vw - 120px - (20px * 2))");

            ClearOutOldFiles();

            //set Current Selected Discpipline Number and Removed Discipline Number value to 0
            pStuRecNumDisc = 0;
            pStuRecNumRemove = 0;
            isEditing = false;

            int nSelectedDiscRecordID = 0;
            // The link is used only when both RecordID and StudentID are present. With just one of
            // them, the session's student is used and no record is preselected.
            if (Request.QueryString["RecordID"] != null && Request.QueryString["StudentID"] != null)
            {
                Session["studentID"] = (string)Request.QueryString["StudentID"].ToString();
                // Convert.ToInt16 limits record IDs to the short range, so a RecordID above 32767
                // throws OverflowException. A non-numeric one throws FormatException.
                nSelectedDiscRecordID = Convert.ToInt16(Request.QueryString["RecordID"]);
            }

            //set edit allowed
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(6);

            // Read-only users still see the page. Only the label is shown here, and btn_insert is
            // hidden further down through EditAllowed().
            if (!edit_allowed)
            {
                lbl_Read_Only.Visible = true;
            }

            // Grades must be bound before LoadFirstStudent, which reads ddl_grades.SelectedValue.
            // Right after binding, index 0, All Active, is the selection.
            LoadGrades();
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            // Loaded up front because it is the fallback both when no student is in the session
            // and when the stored student is not in the combo list.
            string firstStudent = LoadFirstStudent();
            string selection;
            if (Session["studentID"] == null)
            {
                selection = "0";
            }
            else
            {
                selection = Session["studentID"].ToString();
            }

            if (selection == "0")
            {
                wc_students.SelectedValue = firstStudent;
            }
            else
            {
                wc_students.SelectedValue = selection;

                //this happens if they click on a link leading here, but the student doesn't exist (anymore?)
                if (wc_students.SelectedValue == "")
                {
                    wc_students.SelectedValue = firstStudent;
                }
                else
                {
                    DataTable dt_isMember = DataAccess.RunSqlQuerywithDataTable("SELECT IsMember FROM " + tablename_Student + " WHERE StudentID = '" + MySqlHelper.EscapeString(wc_students.SelectedValue) + "';");
                    // No Students row for this ID. The session value is cleared and the page
                    // reloads at the same URL, so this response ends here.
                    if (dt_isMember.Rows.Count == 0)
                    {
                        Session["studentID"] = null;
                        Response.Redirect(Request.Url.AbsoluteUri);
                    }
                    else
                    {
                        // An inactive student is only listed under All, so the grade filter moves
                        // to index 2 (All), as laid out by LoadGrades.
                        if (Convert.ToBoolean(dt_isMember.Rows[0]["IsMember"]) == false)
                        {
                            ddl_grades.SelectedIndex = 2;
                            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
                        }
                    }
                }
            }
            // Stores whichever student ended up selected, so the next first load of this page
            // reopens the same student.
            Session["studentID"] = wc_students.SelectedValue;

            //translate the studentid to return as the stuRefNum.
            string selectedStudentID = wc_students.SelectedValue;
            // Rows[0] needs a Students row for the selected ID. The resulting StuRefNum is the key
            // every later loader filters on.
            string refnum = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + tablename_Student + " WHERE StudentID = '" + MySqlHelper.EscapeString(selectedStudentID) + "';").Rows[0]["StuRefNum"].ToString();

            pStuRefNum = refnum;

            // Called before LoadPriors and before the placeholder visibility checks below, because
            // both read ddl_past_year_view_options.
            LoadPastYearsDisciplineRecordViewSettings();

            LoadStudentData(refnum);
            // LoadPriors reads pStuRefNum instead of taking a parameter, so pStuRefNum has to be
            // assigned first, as it is above.
            LoadPriors();
            LoadDisciplineList(pStuRefNum);
            if (nSelectedDiscRecordID != 0)
            {
                // Clears any existing selection first so that only the requested record ends up
                // selected. The record has to be among the items LoadDisciplineList just loaded.
                lbox_discpRecs.SelectedIndex = -1;
                lbox_discpRecs.Items.FindByValue(nSelectedDiscRecordID.ToString()).Selected = true;
                // The selected value is the record ID from the query string, converted to short
                // again before it is handed to the loader.
                LoadStudentDiscipline(refnum, Convert.ToInt16(lbox_discpRecs.SelectedValue)); //aka, discpRecID
                // The incident detail panel is refreshed explicitly so that it shows the record
                // just loaded.
                update_panel_incident_detail.Update();
            }

            btn_insert.Visible = EditAllowed();

            // Prior-record areas appear only for session years 2015 and later, and only one of the
            // two is visible. For example, year 2016 with option All shows only the
            // multiple-buildings placeholder, and year 2014 shows neither.
            ph_priors.Visible = (nYear >= 2015 && !IsViewMultipleBuildingsDisciplineClient());
            ph_priors_multiple_buildings.Visible = (nYear >= 2015 && IsViewMultipleBuildingsDisciplineClient());

            txt_sign_name.Text = Common.LoadPreference("Principal_Name", "");
            txt_email.Text = Common.LoadPreference("Office_Email", "");
            txt_phone_number.Text = Common.LoadPreference("Office_Phone", "");
            txt_title.Text = Common.LoadPreference("Title", "");
            // The Print_Discipline_Report enum value is converted to short and, together with the
            // building number, picks the saved message for the email editor.
            rad_editor_email_body.Content = Email_reports_preferences.LoadReportMessage(Lic_Specs.CurrentBuildingSpecs().lic_Number, Convert.ToInt16(Email_reports_preferences.Email_Report_IDs.Print_Discipline_Report));

            wc_students.Focus();
        }
        // This check runs on every request. FindControl returns null when the FormView's current
        // content holds no btn_print, and then nothing is registered.
        if (fv_main.FindControl("btn_print") != null)
        {
            myScriptManager.RegisterPostBackControl(fv_main.FindControl("btn_print"));
        }
    }

    /// <summary>
    /// Fills ddl_grades from the district-wide grade list when logged into the district, otherwise
    /// from the building list. Both calls pass true to include all grade levels.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt;
        bool includeAllGradeLevels = true;
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt = Student.LoadGradesAllDistrict(includeAllGradeLevels);
        }
        else //we're logged into a building
        {
            dt = Student.LoadGradesAllBuilding(includeAllGradeLevels);
        }

        // Grade is shown and GradeNumber is the item value, so LoadFirstStudent's default case
        // receives a GradeNumber.
        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "GradeNumber";
        ddl_grades.DataSource = dt;
        ddl_grades.DataBind();
        // These inserts put All Active, All Inactive and All ahead of the bound grades at indexes
        // 0, 1 and 2. Each is text-only, so its value equals its text, which is what
        // LoadFirstStudent's switch cases match.
        ddl_grades.Items.Insert(0, "All Active");
        ddl_grades.Items.Insert(1, "All Inactive");
        ddl_grades.Items.Insert(2, "All");
    }

    /// <summary>
    /// Returns the StudentID of the first student in the list for the selected grade filter, or an
    /// empty string when that list is empty. The All Active and All Inactive branches may switch
    /// ddl_grades to All when they find no students, so the visible filter matches the list that
    /// was used.
    /// </summary>
    protected string LoadFirstStudent()
    {
        string currentSelectedGrade = ddl_grades.SelectedValue;
        DataTable dt;

        // Adults are included in every district or building name list requested below.
        bool bIncludeAdults = true;
        switch (currentSelectedGrade)
        {
            // All: both flags are true, and the district or building list is chosen by login type.
            case "All":
                {
                    bool bIncludeAllStudents = true;
                    bool bIncludeOnlyInactiveStudents = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                        dt = Student.LoadStudentNamesDistrict(bIncludeAdults, bIncludeAllStudents, bIncludeOnlyInactiveStudents);
                    else
                        dt = Student.LoadStudentNamesBuilding(bIncludeAdults, bIncludeAllStudents, bIncludeOnlyInactiveStudents);

                    //if there is no students in the building then go to the next one that has students
                    if (dt.Rows.Count == 0)
                    {
                        // An empty list falls back to grade value 98 with false, the same call the
                        // Adults entry makes in the default case.
                        dt = Student.LoadStudentNamesByGrade("98", false);
                    }

                    break;
                }
            case "All Active":
                {
                    bool bIncludeAllStudents = true;
                    bool bIncludeOnlyInactiveStudents = false;
                    // The same district-or-building choice as the All case, with the condition
                    // written negated.
                    if (!Lic_Specs.LoggedIntoDistrict())
                        dt = Student.LoadStudentNamesBuilding(bIncludeAdults, bIncludeAllStudents, bIncludeOnlyInactiveStudents);
                    else
                        dt = Student.LoadStudentNamesDistrict(bIncludeAdults, bIncludeAllStudents, bIncludeOnlyInactiveStudents);

                    // \if there is no active students in the building then at least move the drilldown to the correct grade level
                    if (dt.Rows.Count == 0)
                    {
                        //if there are no active students in the current grade then check to see
                        //if there are active students in the next grade level, if so, then take the user
                        //to that grade level's list of students
                        dt = Student.LoadStudentNamesByGrade("98", false);

                        //if there are no active students in the district then go to the select all option
                        if (dt.Rows.Count == 0)
                        {
                            // Setting SelectedValue changes what the user sees in ddl_grades, so
                            // the displayed filter and the returned student agree. The flags are
                            // then reset to the All combination before the list is reloaded.
                            ddl_grades.SelectedValue = "All";
                            bIncludeAllStudents = true;
                            bIncludeOnlyInactiveStudents = true;
                            if (Lic_Specs.LoggedIntoDistrict())
                                dt = Student.LoadStudentNamesDistrict(bIncludeAdults, bIncludeAllStudents, bIncludeOnlyInactiveStudents);
                            else
                                dt = Student.LoadStudentNamesBuilding(bIncludeAdults, bIncludeAllStudents, bIncludeOnlyInactiveStudents);
                        }
                    }


                    break;
                }
            case "All Inactive":
                {
                    // All Inactive passes false and true, against true and false for All Active
                    // and true and true for All.
                    bool bIncludeAllStudents = false;
                    bool bIncludeOnlyInactiveStudents = true;
                    if (!Lic_Specs.LoggedIntoDistrict())
                        dt = Student.LoadStudentNamesBuilding(bIncludeAdults, bIncludeAllStudents, bIncludeOnlyInactiveStudents);
                    else
                        dt = Student.LoadStudentNamesDistrict(bIncludeAdults, bIncludeAllStudents, bIncludeOnlyInactiveStudents);

                    //if there are no inactive students in the current grade then check to see
                    //if there are inactive students in the next grade level, if so, then take the user
                    //to that grade level's list of students
                    if (dt.Rows.Count == 0)
                    {
                        dt = Student.LoadStudentNamesByGrade("98", false);

                        //if there are no inactive students in the district then go to the select all option
                        if (dt.Rows.Count == 0)
                        {
                            // Same last fallback as All Active: with no inactive students and
                            // nothing at grade 98, the filter becomes All and that full list is
                            // loaded.
                            ddl_grades.SelectedValue = "All";
                            bIncludeAllStudents = true;
                            bIncludeOnlyInactiveStudents = true;
                            if (Lic_Specs.LoggedIntoDistrict())
                                dt = Student.LoadStudentNamesDistrict(bIncludeAdults, bIncludeAllStudents, bIncludeOnlyInactiveStudents);
                            else
                                dt = Student.LoadStudentNamesBuilding(bIncludeAdults, bIncludeAllStudents, bIncludeOnlyInactiveStudents);
                        }
                    }
                    break;
                }
            default:
                {
                    bool bIncludeAllStudents = true;
                    // For a specific grade, the Adults text maps to grade value 98 with false. Any
                    // other value, a GradeNumber, is passed through unchanged with true.
                    if (currentSelectedGrade == "Adults")
                        dt = Student.LoadStudentNamesByGrade("98", false);
                    else
                        dt = Student.LoadStudentNamesByGrade(currentSelectedGrade, bIncludeAllStudents);
                    break;
                }
        }

        // Only the first row's StudentID is used. An empty list returns an empty string, which
        // Page_Load still assigns to wc_students.
        if (dt.Rows.Count > 0)
        {
            return dt.Rows[0]["StudentID"].ToString();
        }
        else
        { return ""; }

    }

    /// <summary>
    /// Sends All to LoadPriors_MultipleBuildings and every other option value to
    /// LoadPriors_CurrentBuildingOnly.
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
    /// Builds one UNION query over every existing Discipline table of the current building, from
    /// the 2009-10 school year up to the year before the session year, filtered to pStuRefNum. It
    /// runs the query once, fills the description columns from each year's lookup tables, and binds
    /// gv_priors. For session years up to 2009 nothing is queried or bound, but the update panel is
    /// still refreshed.
    /// </summary>
    protected void LoadPriors_CurrentBuildingOnly()
    {
        int nBuildingNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        short nYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        //Since TableDefinitions class has a SchoolYears collection on this app's file chace (per user session), this loop will help eliminate the error log files written when trying to reference something like 2015-16
        int nHardCodedSchoolYearStart = 2009;
        // Years run from 2009 to nYear - 1. For example, nYear 2012 covers the school years
        // starting in 2009, 2010 and 2011.
        if (nYear > nHardCodedSchoolYearStart)
        {
            string Priors_query_stringBuilder = "";

            for (int yearSelect = nHardCodedSchoolYearStart; yearSelect < nYear; yearSelect++)
            {
                // Two two-digit years joined: 2009 gives 0910, 2015 gives 1516, and 2099 gives
                // 9900 because 2100 % 100 is 0.
                string sSchoolYear = String.Format("{0:00}{1:00}", (yearSelect % 100), ((yearSelect + 1) % 100));

                string districtCurrentBuildingsNonDrafts = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", sSchoolYear, nBuildingNum);
                // A year whose table does not exist adds nothing to the query, so gaps in the
                // years are skipped without error.
                if (SqlGenericFunctions.TableExists(districtCurrentBuildingsNonDrafts))
                {
                    // UNION goes only between parts, never before the first one. UNION also drops
                    // rows that are identical across every selected column.
                    if (Priors_query_stringBuilder.Length > 0)
                        Priors_query_stringBuilder += " UNION ";

                    //Get the defined timezone environment variables to be used in the sql to convert values to collect accurate data
                    string environment_timezone_value = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
                    // The ' ' columns PriorsProblemBehavior, PriorsAction1 and PriorsAction2
                    // reserve slots that the lookup pass overwrites. dTime is tested on the stored
                    // value: a stored midnight shows no time, and any other time is converted from
                    // SystemTimeZoneDefault to the district zone as HH:mm. Dates use %c/%e/%Y, so
                    // 2016-03-07 shows as 3/7/2016.
                    Priors_query_stringBuilder += "SELECT AutoSequenceID " +
                                                                                            ", StuRefNum " +
                                                                                            ", DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS PriorsDate " +
                                                            ", (CASE WHEN TIME(DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + environment_timezone_value + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime " +
                                                                                            ", ViolationCode " +
                                                                                            ", ' ' AS PriorsProblemBehavior " +
                                                                                            ", ConsequenceCode1 " +
                                                                                            ", ' ' AS PriorsAction1 " +
                                                                                            ", ConsequenceCode2 " +
                                                                                            ", ' ' AS PriorsAction2 " +
                                                                                            ", Locations " +
                                                                                            ", IncidentLocation " +
                                                                                            ", ReportingPerson " +
                                                                                            ", Comment1 " +
                                                                                            ", Comment2 " +
                                                                                            ", DATE_FORMAT(RemovalDate, '%c/%e/%Y') AS RemovalDate " +
                                                                                            ", BehaviorIncidentNumber" +
                                                                                            ", LengthInDays"  + //LengthInDays
                                                                                            ", WeaponType"  + //add new fields 
                                                                                            ", UnSafeChoice"  + //add new fields  
                                                                                            ", Severity"  + //add new fields  
                                                                                            ", Motivation"  + //add new fields   
                                                                                            ", SeclusionRestraint"  + //add new fields 
                                                                                            ", ExpulsionZeroTolerance"  + //add new fields
                                                                                            ", UpdateDate " +
                                                                                            ", " + sSchoolYear + " AS Year " +
                                                                                            " FROM " + districtCurrentBuildingsNonDrafts + " WHERE StuRefNum = " + pStuRefNum + " ";
                }
            }

            // Starts as an empty table with no columns, so when no year table exists gv_priors is
            // bound to an empty source.
            DataTable dt_priors = new DataTable();
            if (Priors_query_stringBuilder.Length > 0)
                dt_priors = DataAccess.RunSqlQuerywithDataTable(Priors_query_stringBuilder + ";");

            // The second pass walks the same years again, because codes are turned into text using
            // that year's own Violations and Consequences tables.
            for (int yearSelect = nHardCodedSchoolYearStart; yearSelect < nYear; yearSelect++)
            {
                string sSchoolYear = String.Format("{0:00}{1:00}", (yearSelect % 100), ((yearSelect + 1) % 100));

                //if the table for the current school year does exist... Let's select the behavior and action descriptions
                if (SqlGenericFunctions.TableExists(SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", sSchoolYear, nBuildingNum)))
                {
                    // Per-year tables are paired with two fixed static tables. The behavior query
                    // unions static codes whose start and end years bracket the session year
                    // nYear, with NULL meaning unbounded, and this year's violations that have
                    // text. The action query unions every static action with this year's
                    // consequences that have text.
                    string consequenceTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Consequences", sSchoolYear, nBuildingNum);
                    string action_taken_tablename_static = "static_discipline_action_taken";
                    string violationsTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Violations", sSchoolYear, nBuildingNum);
                    string problem_behavior_tablename_static = "static_discipline_problem_behavior";

                    //problem behaviors
                    var dt_behaviorLookupTables = DataAccess.RunSqlQuerywithDataTable("SELECT BehaviorCode AS dvalue " +
                                                                                      ", BehaviorType AS dtext " +
                                                                                            "FROM " + problem_behavior_tablename_static + "  " +
                                                                                            "WHERE " +
                                                                                            "(StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + nYear.ToString() + ") " +
                                                                                            "AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + nYear.ToString() + ") " +
                                                                                            "UNION " +
                                                                                            "SELECT ViolationNumber AS dvalue " +
                                                                                                ", Violation AS dtext " +
                                                                                            "FROM " + violationsTableName + " WHERE Violation <> '';"
                                                                                            );

                    //actions
                    var dt_actionLookupTables = DataAccess.RunSqlQuerywithDataTable("SELECT ActionCode AS dvalue " +
                                                                                     ", ActionType AS dtext " +
                                                                                            "FROM " + action_taken_tablename_static + " " +
                                                                                     "UNION " +
                                                                                     "SELECT ConsequenceNumber AS dvalue " +
                                                                                        ", Consequence AS dtext " +
                                                                                            "FROM " + consequenceTableName + " WHERE Consequence <> '';"
                                                                                            );

                    //bind values to the two different grid views
                    for (int row = 0; row < dt_priors.Rows.Count; row++)
                    {
                        // Only rows whose Year matches this pass's school year are filled, so each
                        // prior is described with the lookups of the year it came from.
                        if (dt_priors.Rows[row]["Year"].ToString() == sSchoolYear)
                        {
                            // DataTable.Select filter text: ViolationCode 12 gives dvalue = 12.
                            // When several lookup rows match, the first one's dtext is used, and
                            // with no match the ' ' placeholder stays.
                            string condition1 = "dvalue = " + dt_priors.Rows[row]["ViolationCode"].ToString();
                            DataRow[] dr1 = dt_behaviorLookupTables.Select(condition1);
                            if (dr1.Length != 0)
                            {
                                dt_priors.Rows[row]["PriorsProblemBehavior"] = dr1[0]["dtext"].ToString();
                            }

                            // The same lookup, run twice against the action table: once for
                            // ConsequenceCode1 into PriorsAction1, and once for ConsequenceCode2
                            // into PriorsAction2.
                            string condition2 = "dvalue = " + dt_priors.Rows[row]["ConsequenceCode1"].ToString();
                            DataRow[] dr2 = dt_actionLookupTables.Select(condition2);
                            if (dr2.Length != 0)
                            {
                                dt_priors.Rows[row]["PriorsAction1"] = dr2[0]["dtext"].ToString();
                            }

                            string condition3 = "dvalue = " + dt_priors.Rows[row]["ConsequenceCode2"].ToString();
                            DataRow[] dr3 = dt_actionLookupTables.Select(condition3);
                            if (dr3.Length != 0)
                            {
                                dt_priors.Rows[row]["PriorsAction2"] = dr3[0]["dtext"].ToString();
                            }

                        }
                    }

                }
            }

            gv_priors.DataSource = dt_priors;
            gv_priors.DataBind();
        }
        // Refreshed unconditionally, so the panel also updates when no years were queried.
        update_panel_priors.Update();
    }

    /// <summary>
    /// Works like LoadPriors_CurrentBuildingOnly but across every building index up to the
    /// session's building count, skipping building number 0. Each row gets Building and
    /// BuildingName, and lookups are matched by both year and building before
    /// gv_priors_multiple_buildings is bound. As in the single-building version, session years up
    /// to 2009 bind nothing but still refresh the panel.
    /// </summary>
    protected void LoadPriors_MultipleBuildings()
    {
        DataTable dt_priors_concatenated = new DataTable();
        System.Data.DataColumn newColumn = new System.Data.DataColumn();
        newColumn.DataType = System.Type.GetType("System.String");
        newColumn.ColumnName = "building_number";
        dt_priors_concatenated.Columns.Add(newColumn);

        short nYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        //Since TableDefinitions class has a SchoolYears collection on this app's file chace (per user session), this loop will help eliminate the error log files written when trying to reference something like 2015-16
        int nHardCodedSchoolYearStart = 2009;
        if (nYear > nHardCodedSchoolYearStart)
        {
            string Priors_query_stringBuilder = "";

            // The session value is unboxed directly as a short, so it must be stored as a short.
            // Buildings are then read by index from 0 to count - 1.
            short numOfZENRETIX_Buildings = (short)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            for (short building = 0; building < numOfZENRETIX_Buildings; building++)
            {
                int nBuildingNum = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(building).lic_Number);
                string building_name = Lic_Specs.GetABuildingSpecsByIndex(building).lic_Name.ToString();

                for (int yearSelect = nHardCodedSchoolYearStart; yearSelect < nYear; yearSelect++)
                {
                    // Building number 0 is skipped in both passes. The test sits inside the year
                    // loop, so it is repeated once per year.
                    if (nBuildingNum != 0)
                    {
                        string sSchoolYear = String.Format("{0:00}{1:00}", (yearSelect % 100), ((yearSelect + 1) % 100));

                        string districtCurrentBuildingsNonDrafts = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", sSchoolYear, nBuildingNum);
                        if (SqlGenericFunctions.TableExists(districtCurrentBuildingsNonDrafts))
                        {
                            if (Priors_query_stringBuilder.Length > 0)
                                Priors_query_stringBuilder += " UNION ";


                            //Get the defined timezone environment variables to be used in the sql to convert values to collect accurate data
                            string environment_timezone_value = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
                            // Same columns as the single-building query, plus Building and
                            // BuildingName. The name is passed through MySqlHelper.EscapeString
                            // because it is embedded as a quoted literal. Because Building
                            // differs, UNION keeps two otherwise identical rows from different
                            // buildings apart.
                            Priors_query_stringBuilder += "SELECT AutoSequenceID " +
                                                                                                    ", StuRefNum " +
                                                                                                    ", DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS PriorsDate " +
                                                                    ", (CASE WHEN TIME(DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + environment_timezone_value + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime " +
                                                                                                    ", ViolationCode " +
                                                                                                    ", ' ' AS PriorsProblemBehavior " +
                                                                                                    ", ConsequenceCode1 " +
                                                                                                    ", ' ' AS PriorsAction1 " +
                                                                                                    ", ConsequenceCode2 " +
                                                                                                    ", ' ' AS PriorsAction2 " +
                                                                                                    ", Locations " +
                                                                                                    ", IncidentLocation " +
                                                                                                    ", ReportingPerson " +
                                                                                                    ", Comment1 " +
                                                                                                    ", Comment2 " +
                                                                                                    ", DATE_FORMAT(RemovalDate, '%c/%e/%Y') AS RemovalDate " +
                                                                                            ", BehaviorIncidentNumber" +
                                                                                            ", LengthInDays" +
                                                                                            ", WeaponType" +
                                                                                            ", UnSafeChoice" +
                                                                                            ", Severity" +
                                                                                            ", Motivation" +
                                                                                            ", SeclusionRestraint" +
                                                                                            ", ExpulsionZeroTolerance" +
                                                                                                    ", UpdateDate " +
                                                                                                    ", " + sSchoolYear + " AS Year " +
                                                                                                    ", " + nBuildingNum.ToString() + " AS Building " +
                                                                                                    ", '" + MySqlHelper.EscapeString(building_name) + "' AS BuildingName " +
                                                                                                    " FROM " + districtCurrentBuildingsNonDrafts + " WHERE StuRefNum = " + pStuRefNum + " ";
                        }
                    }
                }
            }

            // Without any existing table for any building and year this stays an empty table, and
            // the grid is bound to it.
            DataTable dt_priors = new DataTable();
            if (Priors_query_stringBuilder.Length > 0)
                dt_priors = DataAccess.RunSqlQuerywithDataTable(Priors_query_stringBuilder + ";");

            // The second pass runs building by building and year by year, loading the lookups for
            // each existing Discipline table it meets.
            for (short building = 0; building < numOfZENRETIX_Buildings; building++)
            {
                int nBuildingNum = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(building).lic_Number);
                for (int yearSelect = nHardCodedSchoolYearStart; yearSelect < nYear; yearSelect++)
                {
                    if (nBuildingNum != 0)
                    {
                        string sSchoolYear = String.Format("{0:00}{1:00}", (yearSelect % 100), ((yearSelect + 1) % 100));

                        //if the table for the current school year does exist... Let's select the behavior and action descriptions
                        if (SqlGenericFunctions.TableExists(SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", sSchoolYear, nBuildingNum)))
                        {
                            string consequenceTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Consequences", sSchoolYear, nBuildingNum);
                            string action_taken_tablename_static = "static_discipline_action_taken";
                            string violationsTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Violations", sSchoolYear, nBuildingNum);
                            string problem_behavior_tablename_static = "static_discipline_problem_behavior";

                            //problem behaviors
                            var dt_behaviorLookupTables = DataAccess.RunSqlQuerywithDataTable("SELECT BehaviorCode AS dvalue " +
                                                                                              ", BehaviorType AS dtext " +
                                                                                                    "FROM " + problem_behavior_tablename_static + "  " +
                                                                                                    "WHERE " +
                                                                                                    "(StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + nYear.ToString() + ") " +
                                                                                                    "AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + nYear.ToString() + ") " +
                                                                                                    "UNION " +
                                                                                                    "SELECT ViolationNumber AS dvalue " +
                                                                                                        ", Violation AS dtext " +
                                                                                                    "FROM " + violationsTableName + " WHERE Violation <> '';"
                                                                                                    );

                            //actions
                            var dt_actionLookupTables = DataAccess.RunSqlQuerywithDataTable("SELECT ActionCode AS dvalue " +
                                                                                             ", ActionType AS dtext " +
                                                                                                    "FROM " + action_taken_tablename_static + " " +
                                                                                             "UNION " +
                                                                                             "SELECT ConsequenceNumber AS dvalue " +
                                                                                                ", Consequence AS dtext " +
                                                                                                    "FROM " + consequenceTableName + " WHERE Consequence <> '';"
                                                                                                    );

                            //bind values to the two different grid views
                            for (int row = 0; row < dt_priors.Rows.Count; row++)
                            {
                                string sCurrentSchoolYearFormatted = dt_priors.Rows[row]["Year"].ToString();
                                // A row is filled only when both its Year and its Building match
                                // this pass. For example, a 1516 row from building 3 gets its text
                                // from building 3's 1516 Violations and Consequences tables.
                                int nCurrentBuildingNum = Convert.ToInt32(dt_priors.Rows[row]["Building"]);
                                if (sCurrentSchoolYearFormatted == sSchoolYear && nCurrentBuildingNum == nBuildingNum)
                                {
                                    // Same first-match rule as the single-building loader: the
                                    // first matching dtext wins, and an unmatched code keeps the '
                                    // ' placeholder.
                                    string condition1 = "dvalue = " + dt_priors.Rows[row]["ViolationCode"].ToString();
                                    DataRow[] dr1 = dt_behaviorLookupTables.Select(condition1);
                                    if (dr1.Length != 0)
                                    {
                                        dt_priors.Rows[row]["PriorsProblemBehavior"] = dr1[0]["dtext"].ToString();
                                    }

                                    string condition2 = "dvalue = " + dt_priors.Rows[row]["ConsequenceCode1"].ToString();
                                    DataRow[] dr2 = dt_actionLookupTables.Select(condition2);
                                    if (dr2.Length != 0)
                                    {
                                        dt_priors.Rows[row]["PriorsAction1"] = dr2[0]["dtext"].ToString();
                                    }

                                    string condition3 = "dvalue = " + dt_priors.Rows[row]["ConsequenceCode2"].ToString();
                                    DataRow[] dr3 = dt_actionLookupTables.Select(condition3);
                                    if (dr3.Length != 0)
                                    {
                                        dt_priors.Rows[row]["PriorsAction2"] = dr3[0]["dtext"].ToString();
                                    }

                                }
                            }
                        }
                    }
                }
            }

            gv_priors_multiple_buildings.DataSource = dt_priors;
            gv_priors_multiple_buildings.DataBind();
        }
        // Refreshed unconditionally, so the panel also updates when no years were queried.
        update_panel_priors_multiple_buildings.Update();
    }
}
