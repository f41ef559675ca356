/*
 * Shows and edits one student's discipline records on a page that serves only buildings licensed
 * in one state; other states are redirected elsewhere. On first load, Page_Load resolves the
 * district time zone, fills the grade dropdown through LoadGrades, and picks a student from the
 * session, the query string or LoadFirstStudent. It then loads that student's data, prior
 * incidents and discipline list, and prefills the office and email fields. Page state such as the
 * selected student reference, record numbers, edit permission and pending uploads lives in
 * ViewState properties, so it survives postbacks without being loaded again. LoadPriors chooses a
 * single-building or multi-building priors view, and LoadPriors_CurrentBuildingOnly builds one
 * UNION query across past year tables.
 */
using System;
using System.Net.Mail;
using System.Resources;
using System.Web.UI;
using System.Web.UI.WebControls;
using PrireTia;
using TelmeLio;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Data;
using Telerik.Web.UI;
using System.Collections.Generic;
using System.Linq;

public partial class Discipline_Edit_Student_Records_NE : System.Web.UI.Page
{
    int concurrency_check_flag;

    #region DECLARE CONTROLS
    protected progress ucProgress;

    //Panels
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_nokids;
    protected System.Web.UI.WebControls.Label lbl_nokids;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected System.Web.UI.WebControls.Label lbl_Read_Only;
    protected System.Web.UI.WebControls.HiddenField hdn_is_finished;
    protected System.Web.UI.WebControls.HiddenField hdn_lbox_working_in;
    //Grades and student dropdowns
    protected System.Web.UI.WebControls.Label lbl_file_key;
    protected System.Web.UI.WebControls.Label lbl_grade;
    /// <summary>
    /// LoadGrades fills this list with three fixed entries before the bound grades.
    /// LoadFirstStudent switches on its SelectedValue, and Page_Load relies on index 2 being the
    /// "All" entry.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddl_grades;
    protected System.Web.UI.WebControls.Label lbl_find;

    //Previous and student buttons
    protected Telerik.Web.UI.RadComboBox wc_students;
    protected System.Web.UI.WebControls.Button btn_previous_student;
    protected System.Web.UI.WebControls.Button btn_next_student;

    //High School option to view siblings' records
    protected System.Web.UI.WebControls.Label lbl_view;
    /// <summary>
    /// A selected value of "All" makes IsViewMultipleBuildingsDisciplineClient return true, which
    /// changes both the priors loader and the priors placeholder that is shown.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddl_past_year_view_options;

    //Student data update panel
    protected System.Web.UI.UpdatePanel update_panel_student_info;

    //Student and Contact Data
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

    //Main Panel with all data
    protected System.Web.UI.WebControls.Panel pnl_main;


    //Website panel titles
    protected System.Web.UI.UpdatePanel update_panel_discpRecs_lists;
    protected System.Web.UI.WebControls.Label lbl_DisciplineRecs;
    /// <summary>
    /// Item values are discipline record IDs; Page_Load selects an item by the RecordID query value
    /// and passes the selected value on to LoadStudentDiscipline.
    /// </summary>
    protected System.Web.UI.WebControls.ListBox lbox_discpRecs;

    protected System.Web.UI.WebControls.PlaceHolder ph_drafts;
    protected System.Web.UI.WebControls.Label lbl_draft_discipline;
    protected System.Web.UI.WebControls.ListBox lbox_draft_discpRecs;

    /// <summary>
    /// Page_Load shows this placeholder only for school years from 2015 on, and only when the
    /// multi-building view is off; the placeholder below it follows the opposite rule.
    /// </summary>
    protected System.Web.UI.WebControls.PlaceHolder ph_priors;
    protected System.Web.UI.WebControls.Label lbl_priors;
    protected System.Web.UI.WebControls.Panel pnl_priors;
    protected System.Web.UI.UpdatePanel update_panel_priors;
    /// <summary>
    /// Bound by LoadPriors_CurrentBuildingOnly to the merged past-year incident rows, with the
    /// behavior and action codes already turned into text.
    /// </summary>
    protected System.Web.UI.WebControls.GridView gv_priors;

    protected System.Web.UI.WebControls.PlaceHolder ph_priors_multiple_buildings;
    protected System.Web.UI.WebControls.Label lbl_priors_multiple_buildings;
    protected System.Web.UI.WebControls.Panel pnl_priors_multiple_buildings;
    protected System.Web.UI.UpdatePanel update_panel_priors_multiple_buildings;
    protected System.Web.UI.WebControls.GridView gv_priors_multiple_buildings;

    /// <summary>
    /// Page_Load sets its visibility from EditAllowed() on first load.
    /// </summary>
    protected System.Web.UI.WebControls.Button btn_insert;
    protected System.Web.UI.WebControls.Button btn_email_selected;

    protected System.Web.UI.WebControls.Panel pnl_incident_info;
    protected System.Web.UI.UpdatePanel update_panel_incident_detail;
    protected System.Web.UI.WebControls.Label lbl_inclusion_info;
    protected System.Web.UI.WebControls.FormView fv_main;

    //Expulsions start dates and discipline file management
    protected System.Web.UI.WebControls.TextBox txt_dummy;
    protected AjaxControlToolkit.CalendarExtender CalendarExtenderX;
    protected RadWindow rw_File_Manager;

    //Output
    protected System.Web.UI.UpdatePanel up_upload_file;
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
    protected System.Web.UI.UpdatePanel up_office_info;
    protected System.Web.UI.WebControls.Panel pnl_mainOfficeInfo;
    protected System.Web.UI.WebControls.Panel pnl_office_info;
    protected System.Web.UI.WebControls.Label lbl_sign_name;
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
    protected System.Web.UI.WebControls.Button btn_accept;
    protected System.Web.UI.WebControls.Button btn_cancel;
    protected System.Web.UI.WebControls.Button btn_refresh_old_body;

    //email
    protected RadWindow rw_email;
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
    protected Telerik.Web.UI.RadEditor rad_editor_email_body;
    protected System.Web.UI.WebControls.CheckBox cb_communication_record;
    protected System.Web.UI.WebControls.Panel Panel3;
    protected System.Web.UI.WebControls.Button btn_email;
    protected System.Web.UI.WebControls.Button btn_close;
    protected System.Web.UI.WebControls.LinkButton lb_discipline_settings;

    /// <summary>
    /// this bool will tell us if we have edit or read only
    /// </summary>
    public bool edit_allowed
    {
        // Returns false until Page_Load stores the user's Discipline privilege, so the page stays
        // read-only by default.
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

    /// <summary>
    /// these are the files we upload
    /// </summary>

    public List<byte[]> uploadedFiles
    {
        // The list is created lazily and stored back in ViewState, so callers can add to it
        // directly and the additions persist across postbacks; the file name and file type lists
        // below use the same pattern under their own keys.
        get
        {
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
    /// these are the files we upload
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
    /// these are the files we upload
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

    #region STUDENT INFO
    public string pStuRefNum
    {
        get
        {
            // Returns an empty string, never null, before a student has been resolved.
            // LoadPriors_CurrentBuildingOnly places this value unquoted into its WHERE clauses.
            string lReturningValue = (string)ViewState["StuRefNum"];
            if (lReturningValue != null)
                return lReturningValue;
            else
                return string.Empty;
        }

        set { ViewState["StuRefNum"] = value; }
    }
    #endregion


    #region RECORD INFO
    public int pStuRecNumDisc
    {
        // There is no null check here, so reading this before Page_Load sets it to 0 on first load
        // throws when the missing ViewState entry is unboxed.
        get { return (int)ViewState["pStuRecNumDisc"]; }

        set { ViewState["pStuRecNumDisc"] = value; }
    }

    public int pStuRecNumRemove
    {
        get { return (int)ViewState["pStuRecNumRemove"]; }

        set { ViewState["pStuRecNumRemove"] = value; }
    }
    #endregion


    #region EDIT INFO
    public bool isEditing
    {
        // Like the record numbers, this has no default; Page_Load sets it to false on first load,
        // and later postbacks read it back from ViewState.
        get { return (bool)ViewState["isEditing"]; }

        set { ViewState["isEditing"] = value; }
    }
    #endregion


    #endregion

    #region EXPULSION INFORMATION
    //This function will tell us whether the record's current expulsion status is an expulsion of any kind
    protected bool IsExpulsion(string action)
    {
        bool lReturningValue = false;

        // Only these two action codes count; any other string, including null or empty, returns
        // false.
        if (action == "2004" ||
            action == "2005")
        {
            lReturningValue = true;
        }

        return lReturningValue;
    }
    #endregion

    #region VIEW MULTIPLE BUILDINGS
    protected bool IsViewMultipleBuildingsDisciplineClient()
    {
        bool lReturningValue = false;

        // A single client number always gets the multi-building view, whatever the dropdown holds.
        if (Lic_Specs.GetClientNumAsLong() == 2737)
        {
            lReturningValue = true;
        }
        else if (ddl_past_year_view_options.SelectedValue == "All")
        {
            // For other clients, the "All" option of the past-year view dropdown turns the
            // multi-building view on.
            lReturningValue = true;
        }

        return lReturningValue;
    }
    #endregion

    #region TIME ZONES

    #region pDistrictTimeZoneValue
    public string pDistrictTimeZoneValue
    {
        get
        {
            // Returns an empty string when the value has not been loaded; Page_Load fills it from
            // the district admin table before the priors query uses it in CONVERT_TZ.
            string lReturningValue = (string)ViewState["pDistrictTimeZoneValue"];
            if (lReturningValue != null)
                return lReturningValue;
            else
                return string.Empty;
        }

        set { ViewState["pDistrictTimeZoneValue"] = value; }
    }
    #endregion

    #region pDistrictTimeZoneText
    public string pDistrictTimeZoneText
    {
        get
        {
            string lReturningValue = (string)ViewState["pDistrictTimeZoneText"];
            if (lReturningValue != null)
                return lReturningValue;
            else
                return string.Empty;
        }

        set { ViewState["pDistrictTimeZoneText"] = value; }
    }
    #endregion

    #endregion

    //Main Page Load
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registering the button on every request makes it cause a full postback instead of an
        // asynchronous UpdatePanel one; the print button at the end of the method is handled the
        // same way.
        ScriptManager lSM = ScriptManager.GetCurrent(Page);
        lSM.RegisterPostBackControl(btn_accept);

        //*********************************
        //Get the Student's Table for stu ref num
        string tblStudentsName = SqlTableDefinitions.GetAYearTablename(CurrentYearTableTypes.Students);

        //Get the year
        Int16 pYear;
        // Convert.ToInt16 turns a missing session value into 0, which fails the later ">= 2015"
        // checks and leaves the priors placeholders hidden.
        pYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        if (!Page.IsPostBack)
        {
            // Pages for other states are not handled here; the user is sent to the discipline page
            // that matches the building's state and year.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State != "NE")
            {
                Response.Redirect(TelveRen.Discipline.GetDisciplineRedirect(Lic_Specs.CurrentBuildingSpecs().lic_State, pYear));
            }

            // Building 0 is passed so the district-level admin info table is read rather than a
            // building's table.
            int bldg = 0;
            string districtAdminInfoTable = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDefinitions.YearTableTypes.SysInfo_AdminInfo, bldg);
            DataTable timezone = DataAccess.RunSqlQuerywithDataTable(
                "SELECT TimeZoneValue, TimeZoneText " +
                "FROM " + districtAdminInfoTable + ";");
            // Only the first row is used, so the table must hold at least one row or indexing
            // Rows[0] throws.
            pDistrictTimeZoneValue = timezone.Rows[0]["TimeZoneValue"].ToString();
            pDistrictTimeZoneText = timezone.Rows[0]["TimeZoneText"].ToString();

            // Student must be logged into a Building to use this page
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                // When the district check is true the method returns here, so the rest of the
                // first-load setup below runs only when that check is false.
                return;
            }

            // The width leaves 120px plus two 20px margins free from the viewport width.
            pnl_main.Style.Add("width", "calc(100vw - 120px - (20px * 2))");
            ClearOutOldFiles();

            //pStuRecNumDisc 0 so the insert button will work
            pStuRecNumDisc = 0;
            // Both record numbers and the editing flag are set here because their getters have no
            // default and would throw on a later postback otherwise.
            pStuRecNumRemove = 0;
            isEditing = false;

            int lDisciplineRecordIDtoSelect = 0;
            // Both parameters must be present; the StudentID replaces the session student so the
            // linked record's student is shown.
            if (Request.QueryString["RecordID"] != null && Request.QueryString["StudentID"] != null)
            {
                Session["studentID"] = Request.QueryString["StudentID"].ToString();

                // The record ID must fit in a 16-bit integer, or Convert.ToInt16 throws; 0 means
                // no record is preselected.
                lDisciplineRecordIDtoSelect = Convert.ToInt16(Request.QueryString["RecordID"]);
            }

            // This stored flag also decides whether the read-only notice is shown.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(SchoolCommonClient.Discipline);
            if (!edit_allowed)
            {
                lbl_Read_Only.Visible = true;
            }

            //Load Grades
            LoadGrades();

            //Change drodpdown colors according to grade
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            //Load first student available in current/recently selected grade   
            string lFirstStudent = LoadFirstStudent();

            // "0" stands for no session student, and the first student of the selected grade is
            // used instead.
            string SelectedStudent;
            if (Session["studentID"] == null)
            {
                SelectedStudent = "0";
            }
            else
            {
                SelectedStudent = Session["studentID"].ToString();
            }

            if (SelectedStudent == "0")
            {
                // LoadFirstStudent may return an empty string when no student matches, which
                // leaves the combo box without a selection.
                wc_students.SelectedValue = lFirstStudent;
            }
            else
            {
                //we need to set the value of the combobox to the current session
                wc_students.SelectedValue = SelectedStudent;

                //if students is set to null, (because they are no members), then lets just load the first member
                if (wc_students.SelectedValue == "")
                {
                    // The session student is not among the combo box items, so the first student
                    // of the grade is used instead.
                    wc_students.SelectedValue = lFirstStudent;
                }
                else
                {
                    long lCheckStudentIdNumber;
                    // If parsing fails, the ID stays 0 and the membership query runs with
                    // StudentID = 0.
                    long.TryParse(wc_students.SelectedValue, out lCheckStudentIdNumber);

                    DataTable lCheckIsMember = DataAccess.RunSqlQuerywithDataTable("SELECT IsMember FROM " + tblStudentsName + " WHERE StudentID = " + lCheckStudentIdNumber + ";");

                    // A student ID with no row in the students table is dropped from the session,
                    // and the page reloads so the first-student path runs; the return only ends
                    // the method if Redirect does not already end the response.
                    if (lCheckIsMember.Rows.Count == 0)
                    {
                        Session["studentID"] = null;

                        //reload page
                        Response.Redirect(Request.Url.AbsoluteUri);
                        return;
                    }

                    // Index 2 is the "All" entry inserted by LoadGrades, so a student who is not a
                    // member stays visible in the grade selection.
                    if (Convert.ToBoolean(lCheckIsMember.Rows[0]["IsMember"]) == false)
                    {
                        //if the student is not a member, set the dropdownvalue to all then reset the session and wc_students values
                        ddl_grades.SelectedIndex = 2;
                        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
                    }
                }
            }

            //set session to what in wc_students in case it was originally null when checking for members
            Session["studentID"] = wc_students.SelectedValue;

            string SelectedStudentID = wc_students.SelectedValue;

            long lSelectedStudentIdNumber;
            // The chosen student is looked up again here; this time a missing row shows the
            // no-students panel instead of redirecting.
            long.TryParse(SelectedStudentID, out lSelectedStudentIdNumber);

            //lets check if the student comes back as having no ref num, then remove from list
            DataTable lCheck_kid = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + tblStudentsName + " WHERE StudentID = " + lSelectedStudentIdNumber + ";");

            // if there is at least one row in the data tabe, then the student exists
            if (lCheck_kid.Rows.Count > 0)
            {
                // Loading order matters: pStuRefNum must be set before the priors and discipline
                // list load, because both read it.
                pnl_nokids.Visible = false;
                pnl_notindistrict.Visible = true;

                //the student is a student boyyy
                string lStuRefNum = lCheck_kid.Rows[0]["StuRefNum"].ToString();

                //set the reference number
                pStuRefNum = lStuRefNum;

                //view priors for current and old years
                LoadPastYearsDisciplineRecordViewSettings();

                //load the student number from the screen frst
                LoadStudentData(lStuRefNum);

                //Call priors
                LoadPriors();

                //Load incidents
                LoadDisciplineList(pStuRefNum);

                if (lDisciplineRecordIDtoSelect != 0)
                {
                    // Clearing the selection first keeps only one item selected. The record ID
                    // must exist in the list, because FindByValue returns null otherwise and
                    // setting Selected then throws.
                    lbox_discpRecs.SelectedIndex = -1;
                    lbox_discpRecs.Items.FindByValue(lDisciplineRecordIDtoSelect.ToString()).Selected = true;
                    // The selected value is read back as a 16-bit number and passed with the
                    // reference number to load the record's detail, and the detail panel is
                    // refreshed.
                    LoadStudentDiscipline(lStuRefNum, Convert.ToInt16(lbox_discpRecs.SelectedValue));
                    update_panel_incident_detail.Update();
                }


                //Hide or show insert button according to logged in user permissions
                btn_insert.Visible = EditAllowed();

                // The two placeholders have opposite conditions, so for years from 2015 on exactly
                // one priors view is shown; for earlier years neither is shown.
                ph_priors.Visible = pYear >= 2015 && !IsViewMultipleBuildingsDisciplineClient();
                ph_priors_multiple_buildings.Visible = pYear >= 2015 && IsViewMultipleBuildingsDisciplineClient();

                //email
                txt_sign_name.Text = Common.LoadPreference("Principal_Name", "");
                txt_email.Text = Common.LoadPreference("Office_Email", "");
                txt_phone_number.Text = Common.LoadPreference("Office_Phone", "");
                txt_title.Text = Common.LoadPreference("Title", "");


                // The email body starts from the saved report message for this building and the
                // discipline report ID.
                rad_editor_email_body.Content = Email_reports_preferences.LoadReportMessage(
                        Lic_Specs.CurrentBuildingSpecs().lic_Number,
                        Convert.ToInt16(Email_reports_preferences.Email_Report_IDs.Print_Discipline_Report)
                    );
                wc_students.Focus();
            }
            else
            {
                // No student could be resolved, so only the no-students panel is shown.
                pnl_nokids.Visible = true;
                pnl_notindistrict.Visible = false;
            }
        }

        // The print button sits inside the FormView template and exists only when the current mode
        // renders it, so it is looked up and registered on every request, postbacks included.
        if (fv_main.FindControl("btn_print") != null)
        {
            lSM.RegisterPostBackControl(fv_main.FindControl("btn_print"));
        }
    }

    //Load Grades
    protected void LoadGrades()
    {
        //Get value and text info from lookup table
        DataTable lGradesTable;
        // Only member students' grades are loaded; the district or building variant depends on
        // where the user is logged in.
        bool lIsMember = true;

        if (Lic_Specs.LoggedIntoDistrict())
        {
            lGradesTable = NorleTro.Student.LoadGradesAllDistrict(lIsMember);
        }
        else
        {
            lGradesTable = NorleTro.Student.LoadGradesAllBuilding(lIsMember);
        }

        //Set the text and value of (All Grades) control
        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "GradeNumber";

        ddl_grades.DataSource = lGradesTable;
        ddl_grades.DataBind();

        //Insert extra Options to the Grades list Drop Down
        ddl_grades.Items.Insert(0, "All Active");
        // The list items inserted here have a value equal to their text, which is what
        // LoadFirstStudent's switch compares against. Because "All Active" sits at index 0, it is
        // selected by default after a fresh load.
        ddl_grades.Items.Insert(1, "All Inactive");
        ddl_grades.Items.Insert(2, "All");
    }

    //Load first student
    protected string LoadFirstStudent()
    {
        //load the first one availble in the date set from the grade
        String gradeSelection = ddl_grades.SelectedValue;

        DataTable StudentsDataTable;
        bool isMemberBool = true;
        bool isAllDistrictBool;
        bool allInactive;

        // Each "All" choice passes a different pair of district and inactive flags; empty results
        // fall back to grade "98" without the member filter.
        switch (gradeSelection)
        {
            case "All":
                isAllDistrictBool = true;
                allInactive = true;

                if (Lic_Specs.LoggedIntoDistrict())
                {
                    StudentsDataTable = NorleTro.Student.LoadStudentNamesDistrict(isMemberBool, isAllDistrictBool, allInactive);
                }
                else
                {
                    StudentsDataTable = NorleTro.Student.LoadStudentNamesBuilding(isMemberBool, isAllDistrictBool, allInactive);
                }

                // For "All" there is only one fallback: when no names come back, grade "98" is
                // tried.
                if (StudentsDataTable.Rows.Count == 0)
                {
                    StudentsDataTable = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }

                break;

            case "All Active":
                isAllDistrictBool = true;
                allInactive = false;

                if (Lic_Specs.LoggedIntoDistrict())
                {
                    StudentsDataTable = NorleTro.Student.LoadStudentNamesDistrict(isMemberBool, isAllDistrictBool, allInactive);
                }
                else
                {
                    StudentsDataTable = NorleTro.Student.LoadStudentNamesBuilding(isMemberBool, isAllDistrictBool, allInactive);
                }

                // If both the active list and the grade "98" fallback are empty, the dropdown
                // itself is switched to "All" and the broadest list is loaded, so the user sees
                // the selection that actually produced the student.
                if (StudentsDataTable.Rows.Count == 0)
                {
                    StudentsDataTable = NorleTro.Student.LoadStudentNamesByGrade("98", false);

                    if (StudentsDataTable.Rows.Count == 0)
                    {
                        ddl_grades.SelectedValue = "All";

                        //to add students you will have to select active ones
                        isAllDistrictBool = true;
                        allInactive = true;

                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            StudentsDataTable = NorleTro.Student.LoadStudentNamesDistrict(isMemberBool, isAllDistrictBool, allInactive);
                        }
                        else
                        {
                            StudentsDataTable = NorleTro.Student.LoadStudentNamesBuilding(isMemberBool, isAllDistrictBool, allInactive);
                        }
                    }
                }

                break;

            case "All Inactive":
                isAllDistrictBool = false;
                allInactive = true;

                if (Lic_Specs.LoggedIntoDistrict())
                {
                    StudentsDataTable = NorleTro.Student.LoadStudentNamesDistrict(isMemberBool, isAllDistrictBool, allInactive);
                }
                else
                {
                    StudentsDataTable = NorleTro.Student.LoadStudentNamesBuilding(isMemberBool, isAllDistrictBool, allInactive);
                }

                // Same fallback chain as "All Active": first grade "98", then switch the dropdown
                // to "All" and reload with both flags set to true.
                if (StudentsDataTable.Rows.Count == 0)
                {
                    StudentsDataTable = NorleTro.Student.LoadStudentNamesByGrade("98", false);

                    if (StudentsDataTable.Rows.Count == 0)
                    {
                        ddl_grades.SelectedValue = "All";

                        //to add students you will have to select active ones
                        isAllDistrictBool = true;
                        allInactive = true;

                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            StudentsDataTable = NorleTro.Student.LoadStudentNamesDistrict(isMemberBool, isAllDistrictBool, allInactive);
                        }
                        else
                        {
                            StudentsDataTable = NorleTro.Student.LoadStudentNamesBuilding(isMemberBool, isAllDistrictBool, allInactive);
                        }
                    }
                }

                break;

            default:
                // Plain grades are loaded as members; the "Adults" entry maps to grade "98"
                // without the member filter.
                isMemberBool = true;

                if (gradeSelection == "Adults")
                {
                    StudentsDataTable = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    StudentsDataTable = NorleTro.Student.LoadStudentNamesByGrade(gradeSelection, isMemberBool);
                }
                break;
        }


        // Only the first row's StudentID is returned; an empty string means no student matched
        // even after the fallbacks.
        if (StudentsDataTable.Rows.Count > 0)
        {
            //return the first value
            return StudentsDataTable.Rows[0]["StudentID"].ToString();
        }
        else
        {
            return "";
        }
    }

    //Load peior incidents
    protected void LoadPriors()
    {
        // The multi-building loader is used whenever the client check or the "All" view option
        // applies; otherwise only the current building's tables are queried.
        if (IsViewMultipleBuildingsDisciplineClient())
        {
            LoadPriors_MultipleBuildings();
        }
        else if (ddl_past_year_view_options.SelectedValue == "All")
        {
            LoadPriors_MultipleBuildings();
        }
        else
        {
            LoadPriors_CurrentBuildingOnly();
        }
    }

    protected void LoadPriors_CurrentBuildingOnly()
    {
        #region VARIABLE DECLARATION
        //***Get Building Number
        int lBuildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        //***Get the year
        Int16 pYear;
        // The year comes from the session like in Page_Load, and a missing value gives 0.
        pYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Past years are scanned from this year up to, but not including, the current session
        // year; for a current year at or below it, nothing is queried and the grid keeps its old
        // binding.
        int firstSchoolYear = 2009;
        #endregion


        #region SET THE YEAR FIELDS FOR UNION WHEN ON TWO YEAR TABLES
        //Most current year, view all priors
        if (pYear > firstSchoolYear)
        {
            string lUnionQuery = "";

            // First pass: for each past year, build one SELECT from that year's discipline table,
            // if it exists, and join the pieces with UNION into a single query.
            for (int i = firstSchoolYear; i < pYear; i++)
            {
                // The year code joins the two-digit endings of the school year and the next year;
                // for example, 2014 gives "1415".
                string yearCode = String.Format("{0:00}{1:00}", i % 100, (i + 1) % 100);
                string discTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(SqlTableDefinitions_Thread_Safe.YearTableTypes.Discipline, yearCode, lBuildingNumber);
                bool discTableExists = SqlGenericFunctions.TableExists(discTable);

                if (discTableExists)
                {
                    if (lUnionQuery.Length > 0)
                    {
                        lUnionQuery = lUnionQuery + " UNION ";
                    }

                    // The timestamps are converted from this app-wide default zone to the district
                    // zone loaded in Page_Load; the setting must exist, or ToString on the missing
                    // value throws.
                    string systemTimeZoneDefault = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

                    // The behavior and action text columns start as a single space and are filled
                    // in by the second loop. The time is blank for midnight timestamps and shown
                    // as HH:mm in the district zone otherwise, and the dates use month/day/year
                    // without leading zeros, such as 3/7/2015. The year code is added as a column
                    // so each row can be matched to its year's lookups.
                    lUnionQuery = lUnionQuery +
                                        "SELECT AutoSequenceID " +
                                            ", StuRefNum " +
                                            ", DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS PriorsDate " +
                                            ", (CASE WHEN TIME(DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + systemTimeZoneDefault + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime " +
                                            ", ViolationCode " +
                                            ", ' ' AS PriorsProblemBehavior " +
                                            ", ConsequenceCode1 " +
                                            ", ' ' AS PriorsAction1 " +
                                            ", ConsequenceCode2 " +
                                            ", ' ' AS PriorsAction2 " +
                                            ", Locations " +
                                            ", IncidentLocation " +
                                            ", IncidentLocationSchoolId " +
                                            ", ReportingPerson " +
                                            ", Comment1 " +
                                            ", Comment2 " +
                                            ", DATE_FORMAT(RemovalDate, '%c/%e/%Y') AS RemovalDate " +
                                            ", BehaviorIncidentNumber" +

                                            ", LengthInDays" +
                                            ", ActualRemovalLength" +
                                            ", ActualRemoval2Length" +
                                            ", WeaponType" +
                                            ", SeriousBodilyInjury" +
                                            ", GunFreeSchoolViolation" +
                                            ", HomicideIndicator" +
                                            ", ShootingIndicator" +
                                            ", ReferralToLawEnforcement" +
                                            ", SchoolRelatedArrestIndicator" +
                                            ", UnilateralRemoval" +
                                            ", ExpulsionModified" +
                                            ", ExpulsionModified2" +
                                            ", AlternativePlacement" +
                                            ", PerpetratorOrVictim" +

                                            ", UpdateDate " +
                                            ", " + yearCode + " AS Year " +
                                    "FROM " + discTable + " " +
                                    "WHERE StuRefNum = " + pStuRefNum + " ";
                }
            }

            // When no past-year table exists, the grid is bound to an empty table with no columns.
            DataTable lDataTable = new DataTable();
            if (lUnionQuery.Length > 0)
            {
                lDataTable = DataAccess.RunSqlQuerywithDataTable(lUnionQuery + ";");
            }

            // Second pass over the same years: for each table that exists, code-to-text lookups
            // are built and applied to the rows from that year.
            for (int i = firstSchoolYear; i < pYear; i++)
            {
                #region STUDENT SPECIFIC FUNCTIONALITY
                //Get the year tables
                string yearCode = String.Format("{0:00}{1:00}", i % 100, (i + 1) % 100);

                string discTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(SqlTableDefinitions_Thread_Safe.YearTableTypes.Discipline, yearCode, lBuildingNumber);
                bool discTableExists = SqlGenericFunctions.TableExists(discTable);

                if (discTableExists)
                {
                    string consequenceTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(SqlTableDefinitions_Thread_Safe.YearTableTypes.Consequences, yearCode, lBuildingNumber);
                    string violationTable = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename(SqlTableDefinitions_Thread_Safe.YearTableTypes.Violations, yearCode, lBuildingNumber);

                    //Load the action dropdown
                    string stateCode = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
                    string behaviorTable = "";
                    string behaviorKeyField = "";
                    string behaviorTextField = "";
                    string behaviorTableExtras = "";
                    string behaviorOrderBy = "";
                    string behaviorGroupBy = "";
                    // The state behavior and action tables and their field names depend on the
                    // first building's state and the year code; the results come back through the
                    // ref parameters.
                    TelveRen.Discipline.GetBehaviorTableAndFieldNames(
                        stateCode,
                        Convert.ToInt16(yearCode),
                        ref behaviorTable,
                        ref behaviorKeyField,
                        ref behaviorTextField,
                        ref behaviorTableExtras,
                        ref behaviorOrderBy,
                        ref behaviorGroupBy,
                        "");

                    string consequenceTable1 = "";
                    string consequenceKeyField = "";
                    string consequenceTextField = "";
                    string consequenceTableExtras = "";
                    string consequenceOrderBy = "";
                    string consequenceGroupBy = "";
                    TelveRen.Discipline.GetActionTableAndFieldNames(
                        stateCode,
                        Convert.ToInt16(yearCode),
                        ref consequenceTable1,
                        ref consequenceKeyField,
                        ref consequenceTextField,
                        ref consequenceTableExtras,
                        ref consequenceOrderBy,
                        ref consequenceGroupBy,
                        "");

                    // Behavior lookup: the state behavior list is merged with the year's local
                    // violations that have non-empty text, both exposed as dvalue and dtext.
                    DataTable dtable = DataAccess.RunSqlQuerywithDataTable(
                        "SELECT " + behaviorKeyField + " AS dvalue " +
                            ", " + behaviorTextField + " AS dtext " +
                            "FROM " + behaviorTable + " " +
                            behaviorTableExtras + " " +
                            "UNION " +
                            "SELECT ViolationNumber AS dvalue " +
                            ", Violation AS dtext " +
                            "FROM " + violationTable + " " +
                            "WHERE Violation <> '';");

                    // Consequence lookup, built the same way from the state action table and the
                    // year's local consequences.
                    DataTable dtable1 = DataAccess.RunSqlQuerywithDataTable(
                        "SELECT " + consequenceKeyField + " AS dvalue " +
                            ", " + consequenceTextField + " AS dtext " +
                            "FROM " + consequenceTable1 + " " +
                            consequenceTableExtras + " " +
                            "UNION " +
                            "SELECT ConsequenceNumber AS dvalue " +
                            ", Consequence AS dtext " +
                            "FROM " + consequenceTable + " " +
                            "WHERE Consequence <> '';");

                    //Get Violation Descriptions and Consequence Descriptions from respective tables
                    for (int k = 0; k < lDataTable.Rows.Count; k++)
                    {
                        // Every merged row is checked against the current year code, so each row
                        // is only labeled with its own year's lookup tables.
                        string tablename = lDataTable.Rows[k]["Year"].ToString();
                        string PerpetratorOrVictim = lDataTable.Rows[k]["PerpetratorOrVictim"].ToString();

                        //********Loop Through the Tables to get the table of the year with corresponding stuRefNum
                        if (tablename == yearCode)
                        {
                            //*****Loop Through Violations for priors to get the appropriate text for each violation code
                            if (PerpetratorOrVictim == "V")
                            {
                                // Victim rows get a fixed label instead of a behavior lookup;
                                // their consequence codes are still translated below.
                                lDataTable.Rows[k]["PriorsProblemBehavior"] = "(victim)";
                            }
                            else
                            {
                                // The code is compared as a quoted string in a DataTable.Select
                                // filter; when several rows match, the first one's text is used.
                                string expression = "dvalue = '" + lDataTable.Rows[k]["ViolationCode"].ToString() + "'";

                                // Use the Select method to find all rows matching the filter.
                                DataRow[] Rows = dtable.Select(expression);

                                //***Check that there is only one match
                                if (Rows.Length != 0)
                                {
                                    // When no lookup row matches, the placeholder space from the
                                    // query stays in place.
                                    lDataTable.Rows[k]["PriorsProblemBehavior"] = Rows[0]["dtext"].ToString();
                                }
                            }

                            //*****Loop Through Consequences for priors to get the appropriate text for each consequence code
                            string expression1 = "dvalue = '" + lDataTable.Rows[k]["ConsequenceCode1"].ToString() + "'";

                            // Use the Select method to find all rows matching the filter.
                            DataRow[] foundRows1 = dtable1.Select(expression1);

                            //***Check that there is only one match
                            if (foundRows1.Length != 0)
                            {
                                // Action codes 1 and 2 are resolved against the same consequence
                                // lookup; unmatched codes keep the placeholder space.
                                lDataTable.Rows[k]["PriorsAction1"] = foundRows1[0]["dtext"].ToString();
                            }

                            //*****Loop Through Consequences for priors to get the appropriate text for each consequence code
                            string expression2 = "dvalue = '" + lDataTable.Rows[k]["ConsequenceCode2"].ToString() + "'";

                            // Use the Select method to find all rows matching the filter.
                            DataRow[] foundRows2 = dtable1.Select(expression2);

                            //***Check that there is only one match
                            if (foundRows2.Length != 0)
                            {
                                lDataTable.Rows[k]["PriorsAction2"] = foundRows2[0]["dtext"].ToString();
                            }
                        }
                    }
                }
                #endregion
            }

            // The grid is bound only inside the year check, after both passes have run.
            gv_priors.DataSource = lDataTable;
            gv_priors.DataBind();
        }
        #endregion

        // The priors UpdatePanel is refreshed even when no query ran, so an asynchronous postback
        // still redraws it.
        update_panel_priors.Update();
    }
}
