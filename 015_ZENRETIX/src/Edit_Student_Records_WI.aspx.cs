/*
 * Drives a discipline editing page that serves only Wisconsin buildings. On first load it
 * redirects users from other states, reads the district time zone, picks a student from the grade
 * filter, query string or session, and fills student details, discipline lists and a grid of
 * prior-year incidents. Page state such as edit rights, the current student reference number, time
 * zone values and pending uploads is kept in ViewState through the properties, so it survives
 * postbacks. The prior-year grids come from one UNION of a SELECT per existing yearly discipline
 * table, followed by a second pass that swaps behavior and action codes for descriptions from
 * per-year lookup tables. Call order matters: the past-year view setting must be loaded before the
 * priors loaders, because the multi-building test reads that dropdown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.OleDb;
using System.Data.Odbc;
using MySql.Data.MySqlClient;

public partial class Discipline_Edit_Student_Records_WI : System.Web.UI.Page
{
    int concurrency_check_flag;

    /// <summary>
    /// Control fields from here down are matched by ID to controls in the page markup, so each name
    /// must stay in step with the markup.
    /// </summary>
    protected progress ucProgress;
    protected Panel pnl_indistrict, pnl_nokids, pnl_notindistrict;
    protected Label lbl_indistrict, lbl_nokids, lbl_Read_Only;
    protected HiddenField hdn_is_finished;
    protected HiddenField hdn_lbox_working_in;
    protected Label lbl_file_key, lbl_grade;
    protected DropDownList ddl_grades;
    protected Label lbl_find;
    protected Telerik.Web.UI.RadComboBox wc_students;
    protected Button btn_previous_student, btn_next_student;
    protected Label lbl_view;
    protected DropDownList ddl_past_year_view_options;
    protected UpdatePanel update_panel_student_info;
    protected Label lbl_contact_full_name, lbl_contact_address1, lbl_contact_address2,
        lbl_contact_addressCSZ, lbl_student_id, lbl_student_id_data, lbl_student_name,
        lbl_student_name_data, lbl_student_grade, lbl_student_grade_data,
        lbl_student_birth_date, lbl_student_birth_date_data, lbl_student_idea_eligible;
    protected Panel pnl_main;
    protected UpdatePanel update_panel_discpRecs_lists;
    protected Label lbl_DisciplineRecs;
    protected ListBox lbox_discpRecs;
    protected PlaceHolder ph_drafts;
    protected Label lbl_draft_discipline;
    protected UpdatePanel up_draft_discpRecs_list;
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
    protected Button btn_insert, btn_email_selected;
    protected Panel pnl_incident_info;
    protected UpdatePanel update_panel_incident_detail;
    protected Label lbl_inclusion_info, Label1, Label2;
    protected FormView fv_main;
    protected TextBox txt_dummy;
    protected AjaxControlToolkit.CalendarExtender CalendarExtenderX;

    protected Telerik.Web.UI.RadWindow rw_File_Manager;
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

    protected Telerik.Web.UI.RadWindow rw_office_info;
    protected UpdatePanel up_office_info;
    protected Panel pnl_mainOfficeInfo, pnl_office_info;
    protected Label lbl_sign_name, lbl_title, lbl_email, lbl_phone_number, lbl_display_body;
    protected TextBox txt_sign_name, txt_title, txt_email, txt_phone_number, txt_body;
    protected Panel pnl_accept;
    protected Button btn_accept, btn_cancel, btn_refresh_old_body;

    protected Telerik.Web.UI.RadWindow rw_email;
    protected UpdatePanel up_email;
    protected Panel pnl_email;
    protected CheckBox cb_email_primary_contact, cb_email_advisor, cb_email_Teachers, cb_email_student;
    protected Label lbl_email_to;
    protected TextBox txt_email_to;
    protected Label lbl_reply_to;
    protected TextBox txt_reply_to;
    protected Label lbl_Email_Message;
    protected Telerik.Web.UI.RadEditor rad_editor_email_body;
    protected CheckBox cb_communication_record;
    protected Panel Panel3;
    protected Button btn_email, btn_close;

    protected LinkButton lb_discipline_settings;

    /// <summary>
    /// Kept in ViewState so the privilege check made on first load carries across postbacks; before
    /// it is set the getter reports false, which leaves the page read-only by default.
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

    /// <summary>
    /// The getter creates and stores an empty list whenever ViewState holds nothing of this type,
    /// so callers can add to the returned list directly and the additions stay in ViewState.
    /// </summary>
    public List<byte[]> uploadedFiles
    {
        get
        {
            // The type test also replaces a value of any other type with a fresh empty list, not
            // just a missing one.
            if (!(ViewState["UploadedFiles"] is List<byte[]>))
                    ViewState["UploadedFiles"] = new List<byte[]>();
            return (List<byte[]>)ViewState["UploadedFiles"];
        }
        set
        {
            ViewState["UploadedFiles"] = value;
        }
    }

    /// <summary>
    /// Same lazy-create pattern as uploadedFiles, holding file names.
    /// </summary>
    public List<string> uploaded_file_name
    {
        get
        {
            if (!(ViewState["file_name"] is List<string>))
                ViewState["file_name"] = new List<string>();
            return (List<string>)ViewState["file_name"];
        }
        set
        {
            ViewState["file_name"] = value;
        }
    }


    /// <summary>
    /// Same lazy-create pattern again, holding file types.
    /// </summary>
    public List<string> uploaded_file_type
    {
        get
        {
            if (!(ViewState["file_type"] is List<string>))
                ViewState["file_type"] = new List<string>();
            return (List<string>)ViewState["file_type"];
        }
        set
        {
            ViewState["file_type"] = value;
        }
    }

    /// <summary>
    /// Returns an empty string rather than null until a student is chosen; both priors loaders
    /// splice this value straight into their WHERE clauses, so it must be set before they run.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            string argSkinID = (string)ViewState["StuRefNum"];
            if (argSkinID != null)
                return argSkinID;
            return String.Empty;
        }
        set
        {
            ViewState["StuRefNum"] = value;
        }
    }

    /// <summary>
    /// Unlike the string properties, this getter and the next two unbox directly and throw if the
    /// key was never set; Page_Load sets all three (0, 0 and false) on first load, before any
    /// postback can read them.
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
    /// Filled from the admin table on first load and used as the target zone of CONVERT_TZ in the
    /// priors queries; empty until then.
    /// </summary>
    public string pDistrictTimeZoneValue
    {
        get
        {
            string argSkinID = (string)ViewState["pDistrictTimeZoneValue"];
            if (argSkinID != null)
                return argSkinID;
            return String.Empty;
        }
        set
        {
            ViewState["pDistrictTimeZoneValue"] = value;
        }
    }

    /// <summary>
    /// Stored alongside the zone value on first load; empty until then.
    /// </summary>
    public string pDistrictTimeZoneText
    {
        get
        {
            string argSkinID = (string)ViewState["pDistrictTimeZoneText"];
            if (argSkinID != null)
                return argSkinID;
            return String.Empty;
        }
        set
        {
            ViewState["pDistrictTimeZoneText"] = value;
        }
    }

    /// <summary>
    /// True when the licensed client number is 2737 or when the past-year view dropdown is set to
    /// "All"; Page_Load and LoadPriors both use it to choose between the single-building and
    /// multi-building priors grids, so the dropdown must already hold its value.
    /// </summary>
    protected bool IsViewMultipleBuildingsDisciplineClient()
    {
        Boolean isViewMultipleBuildingsDisciplineClient = false;

        if (Lic_Specs.GetClientNumAsLong() == 2737)
        {
            isViewMultipleBuildingsDisciplineClient = true;
        }
        else if (ddl_past_year_view_options.SelectedValue == "All")
        {
            isViewMultipleBuildingsDisciplineClient = true;
        }

        return isViewMultipleBuildingsDisciplineClient;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // RegisterPostBackControl makes btn_accept perform a full postback instead of a partial
        // UpdatePanel postback; the registration lasts one request, so it is repeated on every
        // load.
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        scriptManager.RegisterPostBackControl(btn_accept);
        // Load frequently used fields
        String referenceStudent = SqlTableDefinitions.GetAYearTablename("Students");
        // Convert.ToInt16 turns a missing session entry into 0, which also keeps both
        // 2015-or-later priors placeholders hidden further down.
        Int16 schoolSpecsYear = System.Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        if (!Page.IsPostBack)
        {
            //Redirect to the correct page

            if (Lic_Specs.CurrentBuildingSpecs().lic_State != "WI")
            {
                // Logs the user name and the building's state before leaving; Response.Redirect
                // ends the request, so none of the setup below runs for buildings outside
                // Wisconsin.
                SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(), CurrentUserSettings.GetCurrentUserSettings().UserName + " was redirected to " + Lic_Specs.CurrentBuildingSpecs().lic_State + "'s discipline page after attempting to access WI's discipline page.");
                Response.Redirect(TelveRen.Discipline.GetDisciplineRedirect(Lic_Specs.CurrentBuildingSpecs().lic_State, schoolSpecsYear));
            }

            int building;
            // Building number 0 is used to build the admin table name for the time zone read
            // below.
            building = 0;

            string districtRecords = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", building);
            String districtRecordsQuery = "SELECT TimeZoneValue, TimeZoneText FROM " + districtRecords + ";";
            System.Data.DataTable districtRecordsQueryResult = TelmeLio.DataAccess.RunSqlQuerywithDataTable(districtRecordsQuery);

            // Only the first row is read; the query must return at least one row, or Rows[0]
            // throws.
            pDistrictTimeZoneValue = districtRecordsQueryResult.Rows[0]["TimeZoneValue"].ToString();
            pDistrictTimeZoneText = districtRecordsQueryResult.Rows[0]["TimeZoneText"].ToString();

            // When logged into the district, only the in-district panel is shown and the return
            // skips the rest of first-load setup; only the building-level path continues.
            if (!Lic_Specs.LoggedIntoDistrict())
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

            // panel width
            pnl_main.Style.Add("width", "calc(100vw - 120px - (20px * 2))");

            ClearOutOldFiles();
            // These starting values are required because the int and bool ViewState getters throw
            // when their keys are missing.
            pStuRecNumDisc = 0;
            pStuRecNumRemove = 0;
            isEditing = false;
            int qsRecordID;

            qsRecordID = 0;
            // Both query-string values must be present for either to be used; StudentID then
            // replaces the session's student, and RecordID picks an incident once the discipline
            // list is loaded.
            if (Request.QueryString["RecordID"] != null && Request.QueryString["StudentID"] != null)
            {
                // The id is kept in session, so a later first load without a query string opens
                // the same student again.
                Session["studentID"] = Request.QueryString["StudentID"].ToString();
                // Convert.ToInt16 throws for a RecordID that is not numeric or falls outside
                // -32768 to 32767.
                qsRecordID = Convert.ToInt16(Request.QueryString["RecordID"]);
            }

            // see if current user has full edit privileges
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(6); // Discipline
            if (edit_allowed == false)
            {
                lbl_Read_Only.Visible = true;
            }

            // Grades must be bound first because LoadFirstStudent reads the grade dropdown's
            // selection, which right after binding is the first inserted item, "All Active".
            LoadGrades();
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            // The first student for the current grade filter is the fallback whenever no usable
            // student is requested; it is an empty string when the filter finds no students.
            String firstStudentReferenceNumber = LoadFirstStudent();
            String requestedStudentReferenceNumber;

            // A missing session entry and the value "0" both mean that no student was requested.
            if (Session["studentID"] == null)
            {
                requestedStudentReferenceNumber = "0";
            }
            else
            {
                requestedStudentReferenceNumber = Session["studentID"].ToString();
            }

            if (requestedStudentReferenceNumber == "0")
            {
                wc_students.SelectedValue = firstStudentReferenceNumber;
            }
            else
            {
                wc_students.SelectedValue = requestedStudentReferenceNumber;
                long requestedStudentID;
                // An empty or non-numeric selection falls back to the first student, so only a
                // parsed whole number reaches the membership query below.
                if (wc_students.SelectedValue == "" || !long.TryParse(wc_students.SelectedValue, out requestedStudentID))
                {
                    wc_students.SelectedValue = firstStudentReferenceNumber;
                }
                else
                {
                    //if students isn't member of the building (anymore), set the grade drop down value accordingly
                    String StudentsMemberQuery = "SELECT IsMember FROM " + referenceStudent + " WHERE StudentID = " + requestedStudentID + ";";
                    // The parsed long, not the raw session text, is spliced into the query.
                    System.Data.DataTable StudentsMemberQueryResult = TelmeLio.DataAccess.RunSqlQuerywithDataTable(StudentsMemberQuery);
                    // When no row matches, the session id is cleared and the same URL is requested
                    // again, so the reload falls back to the first student.
                    if (StudentsMemberQueryResult.Rows.Count == 0)
                    {
                        Session["studentID"] = null;
                        Response.Redirect(Request.Url.AbsoluteUri);
                        return;
                    }
                    else
                    {
                        if (!Convert.ToBoolean(StudentsMemberQueryResult.Rows[0]["IsMember"]))
                        {
                            // Index 2 is the "All" item inserted by LoadGrades after "All Active"
                            // and "All Inactive", so a student who is no longer a member stays
                            // reachable; the dropdown color is then refreshed to match the new
                            // text.
                            ddl_grades.SelectedIndex = 2;
                            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
                        }
                    }
                }
            }

            // From here on, the combo box selection decides which student is shown, whether it
            // came from the session or the fallback.
            String studentID = wc_students.SelectedValue;

            // kid record nonzero
            String studentsQuery = "SELECT StuRefNum FROM " + referenceStudent + " WHERE StudentID = " + studentID + ";";
            System.Data.DataTable studentsQueryResult = TelmeLio.DataAccess.RunSqlQuerywithDataTable(studentsQuery);

            // A row means the student exists and the page loads fully; with no row, only the
            // no-students panel is shown and nothing else is loaded.
            if (studentsQueryResult.Rows.Count > 0)
            {
                pnl_nokids.Visible = false;
                pnl_notindistrict.Visible = true;

                String studentReferenceNumber = studentsQueryResult.Rows[0]["StuRefNum"].ToString();
                // Stored before the loaders run, because LoadPriors and LoadDisciplineList read
                // pStuRefNum from ViewState.
                pStuRefNum = studentReferenceNumber;

                // Load past year's record view options dropdown control first, so that it's set before detail/priors/draft loads rely on it
                LoadPastYearsDisciplineRecordViewSettings();

                LoadStudentData(studentReferenceNumber);
                // Fills whichever priors grid matches the view option; the placeholders that show
                // those grids are set a few lines below by the same test.
                LoadPriors();

                // Must load Discipline List before Student Discipline because we will set record in list to autoselect on page load when a value is sent in querystring
                LoadDisciplineList(pStuRefNum);

                // Auto-select detail record in list
                if (qsRecordID != 0)
                {
                    // Clears any earlier selection so only the requested record ends up selected;
                    // FindByValue returns null when the RecordID is not in the list, and setting
                    // Selected on it then throws.
                    lbox_discpRecs.SelectedIndex = -1;
                    lbox_discpRecs.Items.FindByValue(qsRecordID + "").Selected = true;
                    // The selected value goes through Convert.ToInt16, so record ids must fit in a
                    // 16-bit integer.
                    LoadStudentDiscipline(studentReferenceNumber, Convert.ToInt16(lbox_discpRecs.SelectedValue));
                    update_panel_incident_detail.Update();
                }

                btn_insert.Visible = EditAllowed();
                // From school year 2015 on, exactly one of the two priors placeholders is visible;
                // before 2015 both stay hidden. Example: year 2016 with view option "All" shows
                // only the multi-building placeholder.
                ph_priors.Visible = schoolSpecsYear >= 2015 && this.IsViewMultipleBuildingsDisciplineClient() == false;
                ph_priors_multiple_buildings.Visible = schoolSpecsYear >= 2015 && this.IsViewMultipleBuildingsDisciplineClient() == true;
                // Office contact text boxes are prefilled from stored preferences on each first
                // load.
                txt_sign_name.Text = PrireTia.Common.LoadPreference("Principal_Name", "");
                txt_email.Text = PrireTia.Common.LoadPreference("Office_Email", "");
                txt_phone_number.Text = PrireTia.Common.LoadPreference("Office_Phone", "");
                txt_title.Text = PrireTia.Common.LoadPreference("Title", "");


                // The email editor starts with the saved report message for this building's
                // license number and the discipline-report id.
                rad_editor_email_body.Content = Email_reports_preferences.LoadReportMessage(Lic_Specs.CurrentBuildingSpecs().lic_Number, Convert.ToInt16(Email_reports_preferences.Email_Report_IDs.Print_Discipline_Report));
                wc_students.Focus();

            }
            else
            {
                pnl_nokids.Visible = true;
                pnl_notindistrict.Visible = false;
            }
        }
        // Runs on every request, including postbacks, because the FormView rebuilds its template
        // controls; btn_print is registered for a full postback only when the current template
        // contains it.
        if (fv_main.FindControl("btn_print") != null)
        {
            scriptManager.RegisterPostBackControl(fv_main.FindControl("btn_print"));
        }
    }

    /// <summary>
    /// Binds the active grades for the district or the building, then puts three filter items at
    /// the top; their positions 0, 1 and 2 are relied on elsewhere, such as the index 2 used for
    /// students who are no longer members.
    /// </summary>
    protected void LoadGrades()
    {
        System.Data.DataTable gradeTable;
        Boolean activeGradesOnly = true;
        if (Lic_Specs.LoggedIntoDistrict())
        {
            gradeTable = NorleTro.Student.LoadGradesAllDistrict(activeGradesOnly);
        }
        else
        {
            gradeTable = NorleTro.Student.LoadGradesAllBuilding(activeGradesOnly);
        }

        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "GradeNumber";
        ddl_grades.DataSource = gradeTable;
        ddl_grades.DataBind();
        // Items inserted as plain strings use their text as their value, so SelectedValue returns
        // "All Active", "All Inactive" or "All", the cases LoadFirstStudent switches on.
        ddl_grades.Items.Insert(0, "All Active");
        ddl_grades.Items.Insert(1, "All Inactive");
        ddl_grades.Items.Insert(2, "All");
    }

    /// <summary>
    /// Loads the students matching the grade filter and returns the first row's StudentID as a
    /// string, or an empty string when every attempt finds no rows; a narrow filter that finds
    /// nobody may also switch the grade dropdown to "All".
    /// </summary>
    protected string LoadFirstStudent()
    {
        string selectedValue = ddl_grades.SelectedValue;
        System.Data.DataTable studentTable;
        Boolean districtOrBuildingLevel = true;

        switch (selectedValue)
        {
            // Licensed and non-licensed building students are both included; if that list is
            // empty, grade "98" is the only fallback tried.
            case "All":
                Boolean showLicensedBuildingStudentsOnly;
                Boolean showNonLicensedBuildingStudents;
                showLicensedBuildingStudentsOnly = true;
                showNonLicensedBuildingStudents = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    studentTable = NorleTro.Student.LoadStudentNamesDistrict(districtOrBuildingLevel, showLicensedBuildingStudentsOnly, showNonLicensedBuildingStudents);
                }
                else
                {
                    studentTable = NorleTro.Student.LoadStudentNamesBuilding(districtOrBuildingLevel, showLicensedBuildingStudentsOnly, showNonLicensedBuildingStudents);
                }
                if (studentTable.Rows.Count == 0)
                {
                    studentTable = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;

            // Active only: falls back to grade "98", and if that is also empty, switches the
            // dropdown to "All" and reloads with both flags true.
            case "All Active":
                showLicensedBuildingStudentsOnly = true;
                showNonLicensedBuildingStudents = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    studentTable = NorleTro.Student.LoadStudentNamesDistrict(districtOrBuildingLevel, showLicensedBuildingStudentsOnly, showNonLicensedBuildingStudents);
                }
                else
                {
                    studentTable = NorleTro.Student.LoadStudentNamesBuilding(districtOrBuildingLevel, showLicensedBuildingStudentsOnly, showNonLicensedBuildingStudents);
                }
                if (studentTable.Rows.Count == 0)
                {
                    studentTable = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    if (studentTable.Rows.Count == 0)
                    {
                        ddl_grades.SelectedValue = "All";

                        showLicensedBuildingStudentsOnly = true;
                        showNonLicensedBuildingStudents = true;
                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            studentTable = NorleTro.Student.LoadStudentNamesDistrict(districtOrBuildingLevel, showLicensedBuildingStudentsOnly, showNonLicensedBuildingStudents);
                        }
                        else
                        {
                            studentTable = NorleTro.Student.LoadStudentNamesBuilding(districtOrBuildingLevel, showLicensedBuildingStudentsOnly, showNonLicensedBuildingStudents);
                        }
                    }
                }
                break;

            // Inactive only (licensed-only false, non-licensed true), with the same fallback chain
            // as "All Active", ending on the "All" filter.
            case "All Inactive":
                showLicensedBuildingStudentsOnly = false;
                showNonLicensedBuildingStudents = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    studentTable = NorleTro.Student.LoadStudentNamesDistrict(districtOrBuildingLevel, showLicensedBuildingStudentsOnly, showNonLicensedBuildingStudents);
                }
                else
                {
                    studentTable = NorleTro.Student.LoadStudentNamesBuilding(districtOrBuildingLevel, showLicensedBuildingStudentsOnly, showNonLicensedBuildingStudents);
                }
                if (studentTable.Rows.Count == 0)
                {
                    studentTable = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    if (studentTable.Rows.Count == 0)
                    {
                        ddl_grades.SelectedValue = "All";

                        showLicensedBuildingStudentsOnly = true;
                        showNonLicensedBuildingStudents = true;
                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            studentTable = NorleTro.Student.LoadStudentNamesDistrict(districtOrBuildingLevel, showLicensedBuildingStudentsOnly, showNonLicensedBuildingStudents);
                        }
                        else
                        {
                            studentTable = NorleTro.Student.LoadStudentNamesBuilding(districtOrBuildingLevel, showLicensedBuildingStudentsOnly, showNonLicensedBuildingStudents);
                        }
                    }
                }
                break;

            // A specific grade: "Adults" maps to grade "98" with the licensed-only flag false, and
            // any other value is passed through as the grade with the flag true.
            default:
                showLicensedBuildingStudentsOnly = true;
                if (selectedValue=="Adults"){
                    studentTable = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }else{
                    studentTable = NorleTro.Student.LoadStudentNamesByGrade(selectedValue, showLicensedBuildingStudentsOnly);
                }
                break;
        }

        // Callers treat an empty string as no student found; Page_Load uses the returned value as
        // the combo box selection.
        if (studentTable.Rows.Count > 0)
        {
            return studentTable.Rows[0]["StudentID"].ToString();
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Sends the load to the multi-building loader when IsViewMultipleBuildingsDisciplineClient is
    /// true and to the current-building loader otherwise.
    /// </summary>
    protected void LoadPriors()
    {
        if (this.IsViewMultipleBuildingsDisciplineClient() == true)
        {
            this.LoadPriors_MultipleBuildings();
        }
        else 
        { 
            if (ddl_past_year_view_options.SelectedValue == "All")
            {
                this.LoadPriors_MultipleBuildings();
            }
            else
            {
                this.LoadPriors_CurrentBuildingOnly();
            }
        }
    }

    /// <summary>
    /// Builds one SELECT per past school year whose discipline table exists for this building and
    /// runs them as a single UNION. A second pass over the same years replaces behavior and action
    /// codes with descriptions before gv_priors is bound.
    /// </summary>
    protected void LoadPriors_CurrentBuildingOnly()
    {
        int building;
        building = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        // Same session year as Page_Load; it is 0 when absent, which fails the year check below.
        Int16 schoolSpecsYear = System.Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        int minimumSchoolYear = 2009; // A decent guess for a start date of any peristed discipline data across all clients...

        // With a school year of 2009 or earlier nothing is queried or rebound, but the panel is
        // still updated at the end.
        if (schoolSpecsYear > minimumSchoolYear)
        {
            string individualSelectStatement;
            string unionedSelectStatements = "";
            for (int i = minimumSchoolYear; i < schoolSpecsYear; i++)
            {
                // Two-digit year pair used in table names; for i = 2014 this gives "1415", and for
                // i = 2099 the modulo gives "9900".
                string yearAndSeq = String.Format("{0:00}{1:00}", i % 100, (i + 1) % 100);
                string disciplineTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearAndSeq, building);

                // Years with no table for this building are skipped, so gaps in history leave the
                // union intact.
                if (SqlGenericFunctions.TableExists(disciplineTable))
                {
                    if (unionedSelectStatements.Length > 0)
                    {
                        // The UNION keyword is only added between SELECTs, never before the first
                        // one.
                        unionedSelectStatements = unionedSelectStatements + " UNION ";
                    }

                    // The app setting must exist, since calling ToString on a missing key throws.
                    string systemTimeZone = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
                    // Dates are formatted month/day/year without leading zeros. The time is blank
                    // for midnight entries and otherwise converted from the system default zone to
                    // the district zone as hours:minutes. The three ' ' columns are placeholders
                    // for descriptions filled later, and the literal Year column tags each row
                    // with its source table.
                    unionedSelectStatements = unionedSelectStatements + 
                        " SELECT AutoSequenceID " + 
                        " , StuRefNum " + 
                        " , DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS PriorsDate " + 
                        " , (CASE WHEN TIME(DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + systemTimeZone + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime " +
                        " , ViolationCode " +
                        " , ' ' AS PriorsProblemBehavior " +
                        " , ConsequenceCode1 " +
                        " , ' ' AS PriorsAction1 " +
                        " , ConsequenceCode2 " +
                        " , ' ' AS PriorsAction2 " +

                        " , Locations " +
                        " , IncidentLocation " +
                        " , ReportingPerson " +
                        " , Comment1 " +
                        " , Comment2 " +
                        " , DATE_FORMAT(RemovalDate, '%c/%e/%Y') AS RemovalDate " + 
                        " , BehaviorIncidentNumber " +
                        " , LengthInDays " +
                        " , ActualRemovalLength " +
                        " , ActualRemoval2Length " +
                        " , WeaponType " +
                        " , SeriousBodilyInjury " +
                        " , ModifiedTerm " +
                        " , EarlyReinstatementCondition " +
                        " , UpdateDate " +
                        " , " + yearAndSeq + " AS Year " +
                        " FROM " + disciplineTable + " WHERE StuRefNum = " + pStuRefNum + " ";
                }
            }

            System.Data.DataTable priorsResult;
            priorsResult = new System.Data.DataTable();
            
            // When no table exists, the empty DataTable, which has no columns, is bound instead.
            if (unionedSelectStatements.Length > 0)
            {
                individualSelectStatement = unionedSelectStatements + ";";
                priorsResult = TelmeLio.DataAccess.RunSqlQuerywithDataTable(individualSelectStatement);
            }

            // Second pass over the same years; lookups are built per year because the Violations
            // and Consequences tables are per year and building.
            for (int i = minimumSchoolYear; i < schoolSpecsYear; i++)
            {
                string yearAndSeq = String.Format("{0:00}{1:00}", i % 100, (i + 1) % 100);
                if (SqlGenericFunctions.TableExists(SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearAndSeq, building)))
                {
                    string consequenceTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Consequences", yearAndSeq, building);
                    string violationTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Violations", yearAndSeq, building);
                    // The state comes from the building at index 0, and the master code tables are
                    // chosen for the current school year rather than the year being processed.
                    string build_state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

                    string BehaviorTableName = "";
                    string BehaviorWhereClause = "";

                    string BehaviorCodeValue = "";
                    string BehaviorDescriptionValue = "";
                    string BehaviorColumnOrdinal = "";
                    string BehaviorMasterFileName = "";

                    // Fills the ref strings with the state master behavior table, its code and
                    // description columns and a WHERE clause; only the table, columns and clause
                    // are used here.
                    TelveRen.Discipline.GetBehaviorTableAndFieldNames(build_state, schoolSpecsYear, ref BehaviorTableName, ref BehaviorCodeValue, ref BehaviorDescriptionValue, ref BehaviorWhereClause, ref BehaviorColumnOrdinal, ref BehaviorMasterFileName, "");


                    string ActionTableName = "";
                    string ActionWhereClause = "";

                    string ActionCodeValue = "";
                    string ActionDescriptionValue = "";
                    string ActionColumnOrdinal = "";

                    TelveRen.Discipline.GetActionTableAndFieldNames(build_state, schoolSpecsYear, ref ActionTableName, ref ActionCodeValue, ref ActionDescriptionValue, ref ActionWhereClause, ref ActionColumnOrdinal, "");


                    // Lookup rows come from the state master list unioned with this year's
                    // building Violations table, both shaped as dvalue and dtext; violations with
                    // blank names are left out.
                    String violationQuery = "SELECT " + BehaviorCodeValue + " AS dvalue , " + BehaviorDescriptionValue + " AS dtext FROM " + BehaviorTableName + " " + BehaviorWhereClause + " UNION SELECT ViolationNumber AS dvalue , Violation AS dtext FROM " + violationTable + " WHERE Violation <> ''; ";
                    System.Data.DataTable violationLookup = TelmeLio.DataAccess.RunSqlQuerywithDataTable(violationQuery);

                    String consequencesQuery = "SELECT " + ActionCodeValue + " AS dvalue , " + ActionDescriptionValue + " AS dtext FROM " + ActionTableName + " " + ActionWhereClause + " UNION SELECT ConsequenceNumber AS dvalue , Consequence AS dtext FROM " + consequenceTable + " WHERE Consequence <> '';";
                    System.Data.DataTable consequenceLookup = TelmeLio.DataAccess.RunSqlQuerywithDataTable(consequencesQuery);

                    // Only rows whose Year matches this pass's year are changed, so each row gets
                    // descriptions from its own year's tables.
                    for (int gvPRow = 0; gvPRow < priorsResult.Rows.Count; gvPRow++)
                    {
                        if (priorsResult.Rows[gvPRow]["Year"].ToString() == yearAndSeq.ToString())
                        {

                            // DataTable.Select compares dvalue as text against the row's code; the
                            // first match's dtext replaces the placeholder, and a code with no
                            // match keeps the single space.
                            var violationFilterClause = "dvalue = '" + priorsResult.Rows[gvPRow]["ViolationCode"].ToString() + "'";
                            DataRow[] violationLookupResult = violationLookup.Select(violationFilterClause);
                            if (violationLookupResult.Length != 0)
                            {
                                priorsResult.Rows[gvPRow]["PriorsProblemBehavior"] = violationLookupResult[0]["dtext"].ToString();
                            }

                            // Both consequence codes are looked up in the same consequence table
                            // and fill PriorsAction1 and PriorsAction2 independently.
                            var consequenceFilterClause1 = "dvalue = '" + priorsResult.Rows[gvPRow]["ConsequenceCode1"].ToString() + "'";
                            DataRow[] consequenceLookupResult1 = consequenceLookup.Select(consequenceFilterClause1);
                            if (consequenceLookupResult1.Length != 0)
                            {
                                priorsResult.Rows[gvPRow]["PriorsAction1"] = consequenceLookupResult1[0]["dtext"].ToString();
                            }

                            var consequenceFilterClause2 = "dvalue = '" + priorsResult.Rows[gvPRow]["ConsequenceCode2"].ToString() + "'";
                            DataRow[] consequenceLookupResult2 = consequenceLookup.Select(consequenceFilterClause2);
                            if (consequenceLookupResult2.Length != 0)
                            {
                                priorsResult.Rows[gvPRow]["PriorsAction2"] = consequenceLookupResult2[0]["dtext"].ToString();
                            }
                        }
                    }
                }
            }

            gv_priors.DataSource = priorsResult;
            gv_priors.DataBind();
        }
        // Called even when the year check skipped the query, so the priors panel is refreshed
        // either way.
        update_panel_priors.Update();
    }

    /// <summary>
    /// Uses the same two-pass approach as LoadPriors_CurrentBuildingOnly, but across every licensed
    /// building by index. It adds Building and BuildingName columns and matches lookups on both
    /// year and building before binding gv_priors_multiple_buildings.
    /// </summary>
    protected void LoadPriors_MultipleBuildings()
    {
        System.Data.DataTable priorsResult = new System.Data.DataTable();
        DataColumn col1 = new DataColumn();
        col1.DataType = System.Type.GetType("System.String");
        col1.ColumnName = "building_number";

        priorsResult.Columns.Add(col1);
        Int16 schoolSpecsYear = System.Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        int minimumSchoolYear = 2009; // A decent guess for a start date of any peristed discipline data across all clients...

        if (schoolSpecsYear > minimumSchoolYear)
        {


            string individualSelectStatement;
            string unionedSelectStatements = "";

            // The session value is unboxed straight to short, so it must have been stored as a
            // short; a boxed int or other type throws InvalidCastException.
            short number_of_buildings = (short)(System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"]);
            for (Int16 building_index = 0; building_index < number_of_buildings; building_index++)
            {
                Int32 current_building_number = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(building_index).lic_Number);
                string current_building_name = Lic_Specs.GetABuildingSpecsByIndex(building_index).lic_Name.ToString();

                for (int i = minimumSchoolYear; i < schoolSpecsYear; i++)
                {
                    // Building number 0 is skipped; IsInterestingBuilding accepts every building
                    // and year, so beyond that only table existence filters the loop.
                    if (current_building_number != 0 && IsInterestingBuilding(current_building_number, i))
                    {
                        string yearAndSeq = String.Format("{0:00}{1:00}", i % 100, (i + 1) % 100);
                        string disciplineTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearAndSeq, current_building_number);

                        if (SqlGenericFunctions.TableExists(disciplineTable))
                        {
                            if (unionedSelectStatements.Length > 0)
                            {
                                unionedSelectStatements = unionedSelectStatements + " UNION ";
                            }

                            string systemTimeZone = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
                            // Same columns as the single-building SELECT, plus a numeric Building
                            // and a quoted BuildingName; MySqlHelper.EscapeString escapes quotes
                            // in the name so the string literal stays intact.
                            unionedSelectStatements = unionedSelectStatements + 
                                " SELECT AutoSequenceID " + 
                                " , StuRefNum " + 
                                " , DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS PriorsDate " +
                                " , (CASE WHEN TIME(DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + systemTimeZone + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime " +
                                " , ViolationCode " +
                                " , ' ' AS PriorsProblemBehavior " +
                                " , ConsequenceCode1 " +
                                " , ' ' AS PriorsAction1 " +
                                " , ConsequenceCode2 " +
                                " , ' ' AS PriorsAction2 " +

                                " , Locations " +
                                " , IncidentLocation " +
                                " , ReportingPerson " +
                                " , Comment1 " +
                                " , Comment2 " +
                                " , DATE_FORMAT(RemovalDate, '%c/%e/%Y') AS RemovalDate " + 
                                " , BehaviorIncidentNumber " +
                                " , LengthInDays " +
                                " , ActualRemovalLength " +
                                " , ActualRemoval2Length " +
                                " , WeaponType " +
                                " , SeriousBodilyInjury " +
                                " , ModifiedTerm " +
                                " , EarlyReinstatementCondition " +
                                " , UpdateDate " +
                                " , " + yearAndSeq + " AS Year " +
                                " , " + current_building_number.ToString() + " AS Building " +
                                " , '" + MySqlHelper.EscapeString(current_building_name) + "' AS BuildingName " +
                                " FROM " + disciplineTable + " WHERE StuRefNum = " + pStuRefNum + " ";
                        }
                    }

                }
            }

            System.Data.DataTable priorsResult_RawDataFromSql;
            priorsResult_RawDataFromSql = new System.Data.DataTable();
            // With no matching tables, the result stays an empty table with no columns.
            if (unionedSelectStatements.Length > 0)
            {
                individualSelectStatement = unionedSelectStatements + ";";


                priorsResult_RawDataFromSql = TelmeLio.DataAccess.RunSqlQuerywithDataTable(individualSelectStatement);
            }

            // The second pass repeats the building and year loops so lookup tables are built for
            // each building and year pair.
            for (int number_of_buildings_index = 0; number_of_buildings_index < number_of_buildings; number_of_buildings_index++)
            {
                Int32 current_building_number = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(number_of_buildings_index).lic_Number);
                for (int i = minimumSchoolYear; i < schoolSpecsYear; i++)
                {
                    if (current_building_number != 0 && IsInterestingBuilding(current_building_number, i))
                    {
                        string yearAndSeq = String.Format("{0:00}{1:00}", i % 100, (i + 1) % 100);
                        if (SqlGenericFunctions.TableExists(SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", yearAndSeq, current_building_number)))
                        {
                            string consequenceTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Consequences", yearAndSeq, current_building_number);
                            string violationTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Violations", yearAndSeq, current_building_number);
                            // The master-table state is taken from building index 0 for every
                            // building, as in the single-building loader.
                            string build_state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

                            string BehaviorTableName = "";
                            string BehaviorWhereClause = "";

                            string BehaviorCodeValue = "";
                            string BehaviorDescriptionValue = "";
                            string BehaviorColumnOrdinal = "";
                            string BehaviorMasterFileName = "";

                            TelveRen.Discipline.GetBehaviorTableAndFieldNames(build_state, schoolSpecsYear, ref BehaviorTableName, ref BehaviorCodeValue, ref BehaviorDescriptionValue, ref BehaviorWhereClause, ref BehaviorColumnOrdinal, ref BehaviorMasterFileName, "");


                            string ActionTableName = "";
                            string ActionWhereClause = "";

                            string ActionCodeValue = "";
                            string ActionDescriptionValue = "";
                            string ActionColumnOrdinal = "";

                            TelveRen.Discipline.GetActionTableAndFieldNames(build_state, schoolSpecsYear, ref ActionTableName, ref ActionCodeValue, ref ActionDescriptionValue, ref ActionWhereClause, ref ActionColumnOrdinal, "");


                            String violationLookupQuery = "SELECT " + BehaviorCodeValue + " AS dvalue , " + BehaviorDescriptionValue + " AS dtext FROM " + BehaviorTableName + " " + BehaviorWhereClause + " UNION SELECT ViolationNumber AS dvalue , Violation AS dtext FROM " + violationTable + " WHERE Violation <> '';";
                            System.Data.DataTable violationLookup = TelmeLio.DataAccess.RunSqlQuerywithDataTable(violationLookupQuery);

                            String consequencesLookupQuery = "SELECT " + ActionCodeValue + " AS dvalue , " + ActionDescriptionValue + " AS dtext FROM " + ActionTableName + " " + ActionWhereClause + " UNION SELECT ConsequenceNumber AS dvalue , Consequence AS dtext FROM " + consequenceTable + " WHERE Consequence <> '';";
                            System.Data.DataTable consequenceLookup = TelmeLio.DataAccess.RunSqlQuerywithDataTable(consequencesLookupQuery);

                            for (int gvPRow = 0; gvPRow < priorsResult_RawDataFromSql.Rows.Count; gvPRow++)
                            {
                                string row_yearAndSeq = priorsResult_RawDataFromSql.Rows[gvPRow]["Year"].ToString();
                                // Rows are updated only when both Year and Building match the
                                // current pass, since the same year's local codes come from a
                                // different table for each building.
                                Int32 row_Building = Convert.ToInt32(priorsResult_RawDataFromSql.Rows[gvPRow]["Building"]);
                                if (row_yearAndSeq == yearAndSeq.ToString() && row_Building == current_building_number)
                                {

                                    var violationFilterClause = "dvalue = '" + priorsResult_RawDataFromSql.Rows[gvPRow]["ViolationCode"].ToString() + "'";
                                    DataRow[] violationLookupResult = violationLookup.Select(violationFilterClause);
                                    if (violationLookupResult.Length != 0)
                                    {
                                        priorsResult_RawDataFromSql.Rows[gvPRow]["PriorsProblemBehavior"] = violationLookupResult[0]["dtext"].ToString();
                                    }

                                    var consequenceFilterClause1 = "dvalue = '" + priorsResult_RawDataFromSql.Rows[gvPRow]["ConsequenceCode1"].ToString() + "'";
                                    DataRow[] consequenceLookupResult1 = consequenceLookup.Select(consequenceFilterClause1);
                                    if (consequenceLookupResult1.Length != 0)
                                    {
                                        priorsResult_RawDataFromSql.Rows[gvPRow]["PriorsAction1"] = consequenceLookupResult1[0]["dtext"].ToString();
                                    }

                                    var consequenceFilterClause2 = "dvalue = '" + priorsResult_RawDataFromSql.Rows[gvPRow]["ConsequenceCode2"].ToString() + "'";
                                    DataRow[] consequenceLookupResult2 = consequenceLookup.Select(consequenceFilterClause2);
                                    if (consequenceLookupResult2.Length != 0)
                                    {
                                        priorsResult_RawDataFromSql.Rows[gvPRow]["PriorsAction2"] = consequenceLookupResult2[0]["dtext"].ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            gv_priors_multiple_buildings.DataSource = priorsResult_RawDataFromSql;
            gv_priors_multiple_buildings.DataBind();
        }
        update_panel_priors_multiple_buildings.Update();
    }


    /// <summary>
    /// Filter hook called by both multi-building loops; it returns true for any building and year.
    /// </summary>
    protected Boolean IsInterestingBuilding(int current_building_number, int year)
    {
        return true;
    }
}
