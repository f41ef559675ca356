/*
 * Runs the Minnesota discipline-records editing page. On first load it checks the building's state
 * and the school year and redirects elsewhere when they don't match. It then reads the district
 * time zone, fills the grade and student pickers, and loads the chosen student's details,
 * discipline list and prior-year history. Page state such as the student reference number, the
 * selected record numbers, the edit flag and queued upload files lives in ViewState properties so
 * it survives postbacks, while the chosen student ID sits in Session. LoadGrades must run before
 * LoadFirstStudent, and pStuRefNum and the time-zone values must be set before LoadPriors builds
 * its per-year UNION query over yearly discipline tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.Script.Serialization;
using ZENRETIXNotification;
using AjaxControlToolkit;
using System.Security.Cryptography;
using static Email_reports_preferences;
using System.Linq;
using System.Web.UI;
using ZENRETIXGenericFunctions;
using Telerik.Web.UI;
using Hangfire;
using System.Web.UI.HtmlControls;

public partial class Discipline_Edit_Student_Records_MN : System.Web.UI.Page
{
    private int concurrency_check_flag;

    protected progress ucProgress;
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_wait_for_DIRS;
    protected Label lbl_wait_for_DIRS;
    protected Panel pnl_nokids;
    protected Label lbl_nokids;
    protected Panel pnl_notindistrict;
    protected Label lbl_Read_Only;
    protected HiddenField hdn_is_finished;
    protected HiddenField hdn_lbox_working_in;
    protected Label lbl_file_key;
    protected Label lbl_grade;
    protected DropDownList ddl_grades;
    protected Label lbl_find;
    protected RadComboBox wc_students;
    protected Button btn_previous_student;
    protected Button btn_next_student;
    protected Label lbl_view;
    protected DropDownList ddl_view;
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
    /// <summary>
    /// Keeps the first-load privilege result in ViewState so later postbacks still know it; reads
    /// as false until a value has been assigned.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null)
            {
                return false;
            }

            return (bool)ViewState["edit_allowed"];
        }
        set
        {
            ViewState["edit_allowed"] = value;
        }
    }

    protected UpdatePanel update_panel_discpRecs_lists;
    protected Label lbl_DisciplineRecs;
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

    protected PlaceHolder ph_original_discipline;

    protected Panel pnl_visit_info_classic;
    protected UpdatePanel update_panel_visit_detail_classic;
    protected Button btn_insert_classic;
    protected Button btn_email_selected_classic;
    protected Label lbl_sri_warning_classic;
    protected FormView fv_main_classic;
    protected TextBox txt_dummy_classic;
    protected CalendarExtender CalendarExtenderX_classic;

    protected PlaceHolder ph_pbis_version;
    protected Button btn_insert;
    protected Button btn_email_selected;
    protected Panel pnl_incident_info;
    protected UpdatePanel update_panel_incident_detail;
    protected Label lbl_sri_warning;
    protected FormView fv_main;
    protected TextBox txt_dummy;
    protected CalendarExtender CalendarExtenderX;

    protected PlaceHolder ph_removals_ia;
    protected Label Label3;
    protected UpdatePanel update_panel_removalRecs_list;
    protected ListBox lbox_RemovalRecs;

    protected Panel pnl_removal;
    protected UpdatePanel update_panel_Removal_detail;
    protected Button btn_Removal_insert;
    protected FormView fv_Removals;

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

    // Email report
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
    protected RadEditor rad_editor_email_body;
    protected CheckBox cb_communication_record;
    protected Panel Panel3;
    protected Button btn_email;
    protected Button btn_close;
    protected LinkButton lb_discipline_settings;

    /// <summary>
    /// Keeps the bytes of queued files in ViewState; a missing or wrongly typed entry is replaced
    /// by a new empty list that is stored back before being returned, so callers never get null and
    /// anything they add to the list persists.
    /// </summary>
    public List<byte[]> uploadedFiles
    {
        get
        {
            if (!(ViewState["UploadedFiles"] is List<byte[]>))
            {
                ViewState["UploadedFiles"] = new List<byte[]>();
            }
            return (List<byte[]>)ViewState["UploadedFiles"];
        }
        set
        {
            ViewState["UploadedFiles"] = value;
        }
    }

    /// <summary>
    /// Same lazy ViewState list pattern as uploadedFiles, holding file names as strings.
    /// </summary>
    public List<string> uploaded_file_name
    {
        get
        {
            if (!(ViewState["file_name"] is List<string>))
            {
                ViewState["file_name"] = new List<string>();
            }

            return (List<string>)ViewState["file_name"];
        }
        set
        {
            ViewState["file_name"] = value;
        }
    }

    /// <summary>
    /// Same lazy ViewState list pattern as uploadedFiles, holding file types as strings.
    /// </summary>
    public List<string> uploaded_file_type
    {
        get
        {
            if (!(ViewState["file_type"] is List<string>))
            {
                ViewState["file_type"] = new List<string>();
            }

            return (List<string>)ViewState["file_type"];
        }
        set
        {
            ViewState["file_type"] = value;
        }
    }

    /// <summary>
    /// Returns an empty string until Page_Load sets it from the Students table lookup; LoadPriors
    /// inserts this value unquoted into its WHERE clauses.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            string ret = (string)ViewState["StuRefNum"];
            if (ret != null)
            {
                return ret;
            }
            return string.Empty;
        }
        set
        {
            ViewState["StuRefNum"] = value;
        }
    }

    /// <summary>
    /// The getter unboxes ViewState without a null check, so it must be assigned before it is read;
    /// Page_Load sets it to 0 on first load.
    /// </summary>
    public int pStuRecNumDisc
    {
        get
        {
            return (int)(ViewState["pStuRecNumDisc"]);
        }
        set
        {
            ViewState["pStuRecNumDisc"] = value;
        }
    }
    /// <summary>
    /// Same precondition as pStuRecNumDisc: Page_Load must assign it before any read, which it does
    /// by setting 0 on first load.
    /// </summary>
    public int pStuRecNumRemove
    {
        get
        {
            return (int)(ViewState["pStuRecNumRemove"]);
        }
        set
        {
            ViewState["pStuRecNumRemove"] = value;
        }
    }

    /// <summary>
    /// Unboxed directly from ViewState, so it has to be set before reading; Page_Load initialises
    /// it to false on first load.
    /// </summary>
    public bool isEditing
    {
        get
        {
            return (bool)(ViewState["isEditing"]);
        }
        set
        {
            ViewState["isEditing"] = value;
        }
    }

    /// <summary>
    /// Returns true for one hard-coded client number, or for any client whose past-year view option
    /// is set to "All". Page_Load uses it to pick which of the two priors placeholders is shown,
    /// and LoadPriors uses it to pick which grid loader runs.
    /// </summary>
    protected bool IsViewMultipleBuildingsDisciplineClient()
    {
        bool retBool = false;
        if (Lic_Specs.GetClientNumAsLong() == 2737)
        {
            retBool = true;
        }
        else if (ddl_past_year_view_options.SelectedValue == "All")
        {
            retBool = true;
        }
        return retBool;
    }

    /// <summary>
    /// Loaded once on first load from the admin-info table; LoadPriors passes it to CONVERT_TZ as
    /// the target zone. It reads as an empty string when unset.
    /// </summary>
    public string pDistrictTimeZoneValue
    {
        get
        {
            string ret = (string)ViewState["pDistrictTimeZoneValue"];
            if (ret != null)
            {
                return ret;
            }
            return string.Empty;
        }
        set
        {
            ViewState["pDistrictTimeZoneValue"] = value;
        }
    }
    /// <summary>
    /// Set alongside pDistrictTimeZoneValue from the same admin-info row; reads as an empty string
    /// when unset.
    /// </summary>
    public string pDistrictTimeZoneText
    {
        get
        {
            string ret = (string)ViewState["pDistrictTimeZoneText"];
            if (ret != null)
            {
                return ret;
            }
            return string.Empty;
        }
        set
        {
            ViewState["pDistrictTimeZoneText"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Registered on every request, so btn_accept always causes a full postback instead of a
        // partial UpdatePanel refresh.
        ScriptManager oScriptManager = ScriptManager.GetCurrent(this.Page);
        oScriptManager.RegisterPostBackControl(btn_accept);
        // Table name for the current year's Students table, used by both StudentID lookups further
        // down.
        string table = SqlTableDefinitions.GetAYearTablename("Students");
        // Convert.ToInt16 turns a missing session value into 0.
        short year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        if (!Page.IsPostBack)
        {
            var currentStateCode = Lic_Specs.CurrentBuildingSpecs().lic_State;
            // Any building outside MN, or any year from 2025 on, is logged with the user name and
            // sent to the page returned for that state and year; the explicit return stops further
            // setup.
            if (currentStateCode != "MN" || year >= 2025)
            {
                var username = CurrentUserSettings.GetCurrentUserSettings().UserName;
                SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), username + " was redirected to " + currentStateCode + "'s discipline page after attempting to access MN's discipline page.");
                Response.Redirect(TelveRen.Discipline.GetDisciplineRedirect(currentStateCode, year));
                return;
            }

            // Building number 0 is what resolves the SysInfo_AdminInfo table name used for the
            // time-zone lookup.
            int districtnum = 0;
            string TableNamex = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", districtnum);
            DataTable dtx = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + TableNamex + ";");
            // Reads row 0 without a row-count check, so the admin-info table must hold at least
            // one row.
            pDistrictTimeZoneValue = dtx.Rows[0]["TimeZoneValue"].ToString();
            pDistrictTimeZoneText = dtx.Rows[0]["TimeZoneText"].ToString();

            // A district login shows pnl_indistrict and returns at once, so everything below on
            // first load runs only for building logins.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
                // Not logged into district.
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }

          

            if (year > 2024) // DO NOT USE CurrentYear Value
            {
                pnl_wait_for_DIRS.Visible = true;
                pnl_notindistrict.Visible = false;
                return;
            }

            // The CSS calc takes 120px and two 20px margins off the viewport width; a 1400px-wide
            // viewport gives 1400 - 120 - 40 = 1240px.
            pnl_main.Style.Add("width", "calc(100vw - 120px - (20px * 2))");
            ClearOutOldFiles();
            

            // Zeroing these now lets their unboxing ViewState getters be read on any later
            // postback.
            pStuRecNumDisc = 0;
            pStuRecNumRemove = 0;
            isEditing = false;

            // passed in from the print report for discipline edit
            int recordToSelect = 0;
            // Both query values must be present. The student ID goes into Session so the selection
            // logic below picks it up, and RecordID goes through Int16, so a value above 32767
            // throws OverflowException.
            if (Request.QueryString["RecordID"] != null && Request.QueryString["StudentID"] != null)
            {
                
                Session["studentID"] = Request.QueryString["StudentID"].ToString();
                recordToSelect = Convert.ToInt16(Request.QueryString["RecordID"]);
            }

            // The privilege result is saved in ViewState; when it is false the read-only label is
            // shown.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(6);
            if (edit_allowed == false)
                lbl_Read_Only.Visible = true;

            LoadGrades();

            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            // The first student under the current grade filter is worked out up front so it can
            // serve as a fallback; it is an empty string when the filter finds nobody.
            string firstStudentID = LoadFirstStudent();
            string newStudentID;
            if (Session["studentID"] == null) newStudentID = "0";
            else newStudentID = Session["studentID"].ToString();

            // A missing session value or "0" selects the first student directly. Otherwise the
            // session ID is tried, and an empty SelectedValue afterwards is treated as that ID not
            // being in the list.
            if (newStudentID == "0")
            {
                wc_students.SelectedValue = firstStudentID;
            }
            else
            {
                wc_students.SelectedValue = newStudentID;

                if (wc_students.SelectedValue == "")
                {
                    wc_students.SelectedValue = firstStudentID;
                }
                else
                {
                    long memberStudentId;
                    // TryParse leaves 0 on a non-numeric value, so the lookup then queries
                    // StudentID = 0.
                    long.TryParse(wc_students.SelectedValue, out memberStudentId);
                    DataTable dtMem = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IsMember FROM " + table + " WHERE StudentID = " + memberStudentId + ";");

                    // With no matching row, the session ID is cleared and the same URL is
                    // requested again, so the next load takes the first-student path.
                    if (dtMem.Rows.Count == 0)
                    {
                        Session["studentID"] = null;
                        Response.Redirect(Request.Url.AbsoluteUri);
                        return;
                    }
                    else if (!(Convert.ToBoolean(dtMem.Rows[0]["IsMember"])))
                    {
                        // Index 2 is the "All" item inserted by LoadGrades, so a non-member
                        // student's grade filter switches to the list that includes inactive
                        // grades.
                        ddl_grades.SelectedIndex = 2;
                        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
                    }
                }
            }

            // Stores the final selection, including any fallback, so later requests start from the
            // same student.
            Session["studentID"] = wc_students.SelectedValue;

            string studentid = wc_students.SelectedValue;
            long studentIdNumber;
            long.TryParse(studentid, out studentIdNumber);

            // A StuRefNum row means a student is selected and the full page loads; no row shows
            // the no-students panel instead.
            DataTable dtSTUNUM = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + table + " WHERE StudentID = " + studentIdNumber + ";");

            if (dtSTUNUM.Rows.Count > 0)
            {
                pnl_nokids.Visible = false;
                pnl_notindistrict.Visible = true;

                string student_record_number = dtSTUNUM.Rows[0]["StuRefNum"].ToString();
                pStuRefNum = student_record_number;

                // These loaders run before LoadPriors and before the visibility settings below,
                // which read ddl_view and ddl_past_year_view_options.
                Load_DisciplineEditStudentView_Prefs();

                LoadPastYearsDisciplineRecordViewSettings();

                LoadStudentData(student_record_number);

                LoadPriors();

                LoadDisciplineList(pStuRefNum);

                if (recordToSelect != 0)
                {
                    // Clears any selection first so only the requested record ends up selected.
                    // FindByValue returns null when the ID is not in the list, so RecordID must
                    // belong to the loaded student.
                    lbox_discpRecs.SelectedIndex = -1;
                    lbox_discpRecs.Items.FindByValue(recordToSelect.ToString()).Selected = true;
                    LoadStudentDiscipline(student_record_number, Convert.ToInt16(lbox_discpRecs.SelectedValue));
                    update_panel_incident_detail.Update();
                }

                // Removal records load only for years before 2015, the same condition that makes
                // ph_removals_ia visible further down.
                if (year < 2015)
                    LoadRemovalList(student_record_number);

                // Each insert button needs edit permission; the Full and Classic buttons also
                // depend on the current view, so at most one of those two shows.
                btn_Removal_insert.Visible = EditAllowed();
                btn_insert.Visible = EditAllowed() && ddl_view.SelectedValue == "Full";
                btn_insert_classic.Visible = EditAllowed() && ddl_view.SelectedValue == "Classic";

                lbl_sri_warning.Visible = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 4; // only MI
                lbl_sri_warning_classic.Visible = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 4; // only MI

                ph_pbis_version.Visible = ddl_view.SelectedValue == "Full";    // Post-SRI was taken out for MN
                ph_original_discipline.Visible = ddl_view.SelectedValue == "Classic";

                // The two priors placeholders exclude each other for years from 2015 on; in 2014,
                // for example, both stay hidden.
                ph_priors.Visible = (year >= 2015 && !IsViewMultipleBuildingsDisciplineClient());
                ph_priors_multiple_buildings.Visible = (year >= 2015 && IsViewMultipleBuildingsDisciplineClient());

                if (Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 5) // do not display for IA
                {
                    ph_removals_ia.Visible = false;
                }
                else
                {
                    // Outside IA, the removals section is visible only for years before 2015.
                    ph_removals_ia.Visible = (year < 2015);
                }

                // Prefills the office-info window from saved preferences, with an empty string
                // when a preference is missing.
                txt_sign_name.Text = PrireTia.Common.LoadPreference("Principal_Name", "");
                txt_email.Text = PrireTia.Common.LoadPreference("Office_Email", "");
                txt_phone_number.Text = PrireTia.Common.LoadPreference("Office_Phone", "");
                txt_title.Text = PrireTia.Common.LoadPreference("Title", "");

                // Loads the building's saved message for the discipline report into the email
                // editor.
                rad_editor_email_body.Content = Email_reports_preferences.LoadReportMessage(Lic_Specs.CurrentBuildingSpecs().lic_Number, (Convert.ToInt16(Email_Report_IDs.Print_Discipline_Report)));

                wc_students.Focus();
            }
            else
            {
                pnl_nokids.Visible = true;
                pnl_notindistrict.Visible = false;
            }

        }

        //REGISTER CONTROLS THAT SHOULD CAUSE POSTBACKS FOR EMAIL PURPOSES.
        if (ddl_view.SelectedValue == "Full")
        {
            // Runs on every request, after the first-load block. The print button inside whichever
            // FormView matches the current view is registered for full postbacks; FindControl
            // returns null when the current template has no such button, and that case is skipped.
            if (fv_main.FindControl("btn_print") != null)
            {
                Control btn = fv_main.FindControl("btn_print");
                oScriptManager.RegisterPostBackControl(btn);
            }
        }
        else
        {
            if (fv_main_classic.FindControl("btn_print") != null)
            {
                Control btn = fv_main_classic.FindControl("btn_print");
                oScriptManager.RegisterPostBackControl(btn);
            }
        }
    }

    /// <summary>
    /// Binds grade rows for the district or the building, then puts three fixed items at the top.
    /// Indexes 0 to 2 are therefore "All Active", "All Inactive" and "All", each with a value equal
    /// to its text; LoadFirstStudent's switch and the index-2 selection in Page_Load both depend on
    /// this.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt;

        // Load the grades
        bool ownersCanEdit_ = true;

        if (Lic_Specs.LoggedIntoDistrict())
        {

            // The ownersCanEdit_ flag is passed as true to both the district and the building
            // loader.
            dt = NorleTro.Student.LoadGradesAllDistrict(ownersCanEdit_);
            ddl_grades.DataTextField = "Grade";
            ddl_grades.DataValueField = "GradeNumber";
            ddl_grades.DataSource = dt;
            ddl_grades.DataBind();

        }
        else
        {
            // load grades for IN THE BUILDING
            dt = NorleTro.Student.LoadGradesAllBuilding(ownersCanEdit_);

            ddl_grades.DataTextField = "Grade";
            ddl_grades.DataValueField = "GradeNumber";
            ddl_grades.DataSource = dt;
            ddl_grades.DataBind();

        }

        ddl_grades.Items.Insert(0, "All Active");
        ddl_grades.Items.Insert(1, "All Inactive");
        ddl_grades.Items.Insert(2, "All");
    }

    /// <summary>
    /// Returns the first StudentID under the selected grade filter, or an empty string when nothing
    /// is found. For "All Active", an empty result first tries grade "98"; if that is empty too,
    /// the dropdown is switched to "All" and every grade is loaded. "All Inactive" follows the same
    /// chain, while "All" falls back to grade "98" only.
    /// </summary>
    protected string LoadFirstStudent()
    {
        DataTable dt;

        string ddlVal = ddl_grades.SelectedValue;
        // Old classes are excluded in every branch.
        bool remove_old_classes_ = true;
        switch (ddlVal)
        {
            case "All":
                {
                    // Remove old classes. Include active and inactive grades.
                    bool include_active_grades_ = true, include_inactive_grades_ = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = NorleTro.Student.LoadStudentNamesDistrict(remove_old_classes_, include_active_grades_, include_inactive_grades_);
                    }
                    else
                    {
                        dt = NorleTro.Student.LoadStudentNamesBuilding(remove_old_classes_, include_active_grades_, include_inactive_grades_);
                    }

                    // If there are no students, then try to load adults.
                    if (dt.Rows.Count == 0)
                        dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);

                    break;
                }
            case "All Active":
                {
                    // Remove old classes. Don't include inactive grades.
                    bool include_active_grades_ = true, include_inactive_grades_ = false;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = NorleTro.Student.LoadStudentNamesDistrict(remove_old_classes_, include_active_grades_, include_inactive_grades_);
                    }
                    else
                    {
                        dt = NorleTro.Student.LoadStudentNamesBuilding(remove_old_classes_, include_active_grades_, include_inactive_grades_);
                    }

                    // If there are no students, then try to load adults.
                    if (dt.Rows.Count == 0)
                    {
                        dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);

                        // If there are not adults either, then still no students exist. In this case, try another option: select all students.
                        if (dt.Rows.Count == 0)
                        {
                            // Changing the dropdown here keeps the visible filter in step with the
                            // list that was actually loaded.
                            ddl_grades.SelectedValue = "All";

                            // if there are no active students, then try to load All students
                            include_active_grades_ = true;
                            include_inactive_grades_ = true;

                            if (Lic_Specs.LoggedIntoDistrict())
                            {
                                dt = NorleTro.Student.LoadStudentNamesDistrict(remove_old_classes_, include_active_grades_, include_inactive_grades_);
                            }
                            else
                            {
                                dt = NorleTro.Student.LoadStudentNamesBuilding(remove_old_classes_, include_active_grades_, include_inactive_grades_);
                            }

                        }

                    }

                    break;
                }
            case "All Inactive":
                {
                    // Remove old classes. Include inactive grades only.
                    bool include_active_grades_ = false, include_inactive_grades_ = true;
                    if (!Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = NorleTro.Student.LoadStudentNamesBuilding(remove_old_classes_, include_active_grades_, include_inactive_grades_);
                    }
                    else
                    {
                        dt = NorleTro.Student.LoadStudentNamesDistrict(remove_old_classes_, include_active_grades_, include_inactive_grades_);
                    }

                    // If there are no students, then try to load adults.
                    if (dt.Rows.Count == 0)
                    {
                        dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);

                        // If there are not adults either, then still no students exist. In this case, try another option: select all students.
                        if (dt.Rows.Count == 0)
                        {
                            ddl_grades.SelectedValue = "All";
                            include_active_grades_ = true;
                            include_inactive_grades_ = true;
                            if (Lic_Specs.LoggedIntoDistrict())
                            {
                                dt = NorleTro.Student.LoadStudentNamesDistrict(remove_old_classes_, include_active_grades_, include_inactive_grades_);
                            }
                            else
                            {
                                dt = NorleTro.Student.LoadStudentNamesBuilding(remove_old_classes_, include_active_grades_, include_inactive_grades_);
                            }

                        }

                    }
                    break;
                }
            // Any other value is a grade number; the "Adults" value is mapped to grade "98" with
            // inactive grades left out, while real grades include inactive ones.
            default:
                {
                    // Include inactive grades.
                    bool include_inactive_grades_ = true;
                    if (ddlVal == "Adults")
                        dt = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    else
                        dt = NorleTro.Student.LoadStudentNamesByGrade(ddlVal, include_inactive_grades_);

                    break;
                }
        }

        // Takes the first row's StudentID, so the order of the loader's results decides the
        // default student.
        if (dt.Rows.Count > 0)
            return dt.Rows[0]["StudentID"].ToString();
        else
            return "";
    }

    /// <summary>
    /// Sends the client or option that calls for multiple buildings to the multi-building loader;
    /// otherwise only the current building's yearly tables are read.
    /// </summary>
    protected void LoadPriors()
    {
        if (IsViewMultipleBuildingsDisciplineClient())
        {
            LoadPriors_MultipleBuildings();
            return;
        }

        if (ddl_past_year_view_options.SelectedValue == "All")
        {
            LoadPriors_MultipleBuildings();
            return;
        }

        LoadPriors_CurrentBuildingOnly();
    }

    /// <summary>
    /// Builds one UNION query across every earlier year's discipline table for this building, runs
    /// it once, then fills in readable behavior and consequence names year by year before binding
    /// gv_priors. If the current year is 2009 or earlier, no query runs and the grid is left as it
    /// was, though its UpdatePanel still refreshes.
    /// </summary>
    protected void LoadPriors_CurrentBuildingOnly()
    {
        int currentBuildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        short current_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        int labelStartYear = 2009;

        if (current_year > labelStartYear)
        {
            string SQLqueryPriors = "";

            // Covers every school year from 2009 up to the one before current_year.
            for (int i = labelStartYear; i < current_year; i++)
            {
                // Makes a four-digit range from the last two digits of each year; i = 2019 gives
                // "1920".
                string yearRange = string.Format("{0:00}{1:00}", (i % 100), ((i + 1) % 100));

                string TableNameDiscipline = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearRange, currentBuildingNumber);

                // Only tables that exist join the UNION, so missing years are simply skipped.
                if (SqlGenericFunctions.TableExists(TableNameDiscipline))
                {
                    // The separator goes in only between parts, so the first SELECT has no leading
                    // UNION.
                    if (SQLqueryPriors.Length > 0)
                        SQLqueryPriors += " UNION ";

                    // The server zone must be present in appSettings, since ToString on a missing
                    // key throws.
                    string currentServerTimeZone = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
                    // Times of exactly midnight come out blank; other times are converted from the
                    // server zone to the district zone and shown as 24-hour HH:mm. The blank name
                    // columns are placeholders filled in by the second loop, and yearRange is
                    // added as a literal Year column so each row can be matched to its year's
                    // lookup tables.
                    SQLqueryPriors += "SELECT AutoSequenceID " +
                                          ", StuRefNum " +
                                          ", DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS PriorsDate " +
                                          ", (CASE WHEN TIME(DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + currentServerTimeZone + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime " +
                                          ", ViolationCode " +
                                          ", ' ' AS PriorsProblemBehavior " +
                                          ", ConsequenceCode1 " +
                                          ", ' ' AS PriorsAction1 " +
                                          ", ConsequenceCode2 " +
                                          ", ' ' AS PriorsAction2 " +
                                          ", Locations " +
                                          ", IncidentLocation " +
                                          ", InstructionalFormat " +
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
                                          ", " + yearRange + " AS Year " +
                                      "FROM " + TableNameDiscipline + " " +
                                      "WHERE StuRefNum = " + pStuRefNum + " ";
                }
            }

            // With no existing tables, the grid binds to an empty table, which has no rows for the
            // second loop to visit.
            DataTable dtPriors = new DataTable();
            if (SQLqueryPriors.Length > 0)
                dtPriors = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQLqueryPriors + ";");

            // Goes back over the same years and rechecks that each table exists, because every
            // year has its own Violations and Consequences tables for name lookups.
            for (int i = labelStartYear; i < current_year; i++)
            {
                string yearRange = string.Format("{0:00}{1:00}", (i % 100), ((i + 1) % 100));
                string TableNameDiscipline = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearRange, currentBuildingNumber);
                if (SqlGenericFunctions.TableExists(TableNameDiscipline))
                {
                    string TableNameTable2 = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Consequences", yearRange, currentBuildingNumber);
                    string static_consequences_problembehavior = "static_discipline_action_taken";

                    string TableNameBehvaior = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Violations", yearRange, currentBuildingNumber);
                    string static_codes_problem_PorsValues = "static_discipline_problem_behavior";
                    // Behavior names come from the static codes valid for current_year (NULL
                    // bounds count as open) plus this year's building violations with non-blank
                    // names.
                    DataTable dtBehv = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT BehaviorCode AS dvalue , BehaviorType AS dtext FROM " + static_codes_problem_PorsValues + "  WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + current_year.ToString() + ")  AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + current_year.ToString() + ") UNION SELECT ViolationNumber AS dvalue , Violation AS dtext FROM " + TableNameBehvaior + " WHERE Violation <> '';");
                    // Consequence names come from the static action table plus this year's
                    // building consequences with non-blank names.
                    DataTable dtTab2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ActionCode AS dvalue , ActionType AS dtext FROM " + static_consequences_problembehavior + " UNION SELECT ConsequenceNumber AS dvalue , Consequence AS dtext FROM " + TableNameTable2 + " WHERE Consequence <> '';");

                    // FOR EACH DATA ROW IN PRIORS TABLE, MATCH THE CODES TO THE DESCRIPTIONS IN THE BEHAVIOR AND ACTION TAKEN TABLES
                    for (int v = 0; v < dtPriors.Rows.Count; v++)
                    {
                        // Only rows whose Year matches the year being processed are resolved
                        // against this year's lookup tables.
                        if (dtPriors.Rows[v]["Year"].ToString() == yearRange)
                        {
                            // BEHAVIORS
                            string cStatement_behv = "dvalue = " + dtPriors.Rows[v]["ViolationCode"].ToString() + "";
                            // DataTable.Select needs the code to be non-empty numeric text for the
                            // filter to parse. The first match supplies the text, and no match
                            // leaves the placeholder blank.
                            DataRow[] dRow_behv = dtBehv.Select(cStatement_behv);
                            if (dRow_behv.Length != 0)
                            {
                                dtPriors.Rows[v]["PriorsProblemBehavior"] = dRow_behv[0]["dtext"].ToString();
                            }

                            // TAB 2
                            string cStatement_tab2 = "dvalue = " + dtPriors.Rows[v]["ConsequenceCode1"].ToString() + "";
                            // Same lookup as the behavior code, run against the consequence table
                            // for the first action code.
                            DataRow[] dRow_tab2 = dtTab2.Select(cStatement_tab2);
                            if (dRow_tab2.Length != 0)
                            {
                                dtPriors.Rows[v]["PriorsAction1"] = dRow_tab2[0]["dtext"].ToString();
                            }

                            // TAB 2
                            string cStatement_tab2_b = "dvalue = " + dtPriors.Rows[v]["ConsequenceCode2"].ToString() + "";
                            // Same consequence lookup, for the second action code.
                            DataRow[] dRow_tab2_b = dtTab2.Select(cStatement_tab2_b);
                            if (dRow_tab2_b.Length != 0)
                            {
                                dtPriors.Rows[v]["PriorsAction2"] = dRow_tab2_b[0]["dtext"].ToString();
                            }
                        }
                    }
                }
            }

            gv_priors.DataSource = dtPriors;
            gv_priors.DataBind();
        }

        // Refreshes the priors region on every call, even when no grid binding happened.
        update_panel_priors.Update();
    }
}
