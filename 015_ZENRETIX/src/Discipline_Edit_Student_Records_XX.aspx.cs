/*
 * Shows one student's discipline history. A grade filter and a student picker choose the student;
 * the page then shows that student's details, the current discipline records and a grid of
 * prior-year incidents. Page state such as the student reference number, district time zone, edit
 * permission and upload buffers is kept in ViewState so it survives postbacks. On first load,
 * Page_Load checks whether another state's page applies, reads the district time zone, settles on
 * a student, and then calls LoadStudentData, LoadPriors and LoadDisciplineList in that order.
 * Prior incidents come from one UNION query over every existing year table, and a second pass
 * turns behavior and consequence codes into text using each year's own lookup tables.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Telerik.Web.UI;
using System.Xml.Serialization;

using MySql.Data;
using MySql.Data.MySqlClient;


using ZENRETIXApplicationSpecifics;
using NorleTro;
using TelmeLio;
using PrireTia;
using ZENRETIXCode;
using ZENRETIXFee;
using ZENRETIXSchool;
using TelveRen;
using ZENRETIXMedication;
using ZENRETIXStaff;
using ZENRETIXScholarship;
using NorleTroReport;

public partial class Discipline_Edit_Student_Records_XX : System.Web.UI.Page
{
    private int concurrency_check_flag;

    /// <summary>
    /// Protected fields for the server controls declared in the page markup; Web Forms wires each
    /// one to the control whose ID matches its name.
    /// </summary>
    protected progress ucProgress;
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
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
    protected PlaceHolder ph_pbis_version;
    protected Button btn_insert;
    protected Button btn_email_selected;
    protected Panel pnl_incident_info;
    protected UpdatePanel update_panel_incident_detail;
    protected Label lbl_sri_warning;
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
    protected RadEditor rad_editor_email_body;
    protected CheckBox cb_communication_record;
    protected Panel Panel3;
    protected Button btn_email;
    protected Button btn_close;
    protected LinkButton lb_discipline_settings;

    /// <summary>
    /// Kept in ViewState so the permission survives postbacks. It reads as false until Page_Load
    /// sets it on first load from CurrentUserSettings.GetCurrentUserPriv(6).
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null)
                return false;
            return (bool)ViewState["edit_allowed"];
        }
        set
        {
            ViewState["edit_allowed"] = value;
        }
    }

    /// <summary>
    /// The getter creates an empty list in ViewState when the entry is missing or holds another
    /// type. The list it returns is the stored object itself, so Add calls on it persist without a
    /// call to the setter.
    /// </summary>
    public List<byte[]> uploadedFiles
    {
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
    /// Uses the same lazy-create pattern as uploadedFiles, under the ViewState key "file_name".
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
    /// Uses the same lazy-create pattern as uploadedFiles, under the ViewState key "file_type".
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
    /// Returns an empty string until first load stores the selected student's StuRefNum. The priors
    /// queries paste this value straight in as their StuRefNum filter, so it must be set before
    /// LoadPriors runs.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            string stuRefNum = (string)ViewState["StuRefNum"];
            if (stuRefNum != null)
                return stuRefNum;
            return string.Empty;
        }
        set
        {
            ViewState["StuRefNum"] = value;
        }
    }

    /// <summary>
    /// The getter unboxes ViewState straight to int, so the value must be assigned before it is
    /// read; Page_Load sets it to 0 on first load for that reason.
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
    /// Same rule as pStuRecNumDisc: first load sets it to 0 so the direct int unboxing in the
    /// getter has a value to read.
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
    /// Page_Load sets this to false on first load; the getter unboxes directly to bool, so reading
    /// it before any assignment fails.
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
    /// Returns true when the client number is 2737, whatever the dropdown says, or when the
    /// past-year view option is "All". LoadPriors and the grid visibility in Page_Load both depend
    /// on this result.
    /// </summary>
    protected bool IsViewMultipleBuildingsDisciplineClient()
    {
        bool viewMultiple = false;

        if (Lic_Specs.GetClientNumAsLong() == 2737)
        {
            viewMultiple = true;
        }
        else if (ddl_past_year_view_options.SelectedValue == "All")
        {
            viewMultiple = true;
        }

        return viewMultiple;
    }

    /// <summary>
    /// Read from SysInfo_AdminInfo on first load and used as the target zone of CONVERT_TZ in the
    /// priors queries. It returns an empty string until it is set.
    /// </summary>
    public string pDistrictTimeZoneValue
    {
        get
        {
            string timeZoneValue = (string)ViewState["pDistrictTimeZoneValue"];
            if (timeZoneValue != null)
                return timeZoneValue;
            return string.Empty;
        }
        set
        {
            ViewState["pDistrictTimeZoneValue"] = value;
        }
    }

    /// <summary>
    /// Read from the same SysInfo_AdminInfo row as pDistrictTimeZoneValue; it returns an empty
    /// string until set.
    /// </summary>
    public string pDistrictTimeZoneText
    {
        get
        {
            string timeZoneText = (string)ViewState["pDistrictTimeZoneText"];
            if (timeZoneText != null)
                return timeZoneText;
            return string.Empty;
        }
        set
        {
            ViewState["pDistrictTimeZoneText"] = value;
        }
    }
    
    /// <summary>
    /// Most of the work happens only on the first request; on postbacks only the btn_print
    /// registration at the end runs. A district login returns early, so every step after the panel
    /// switch is skipped for it, including the print registration at the end.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // To get past the script not running after post back on a updatepanel on a Use Lists tab
        ScriptManager currentScriptMngr = ScriptManager.GetCurrent(this.Page);

        // Register the file download Button
        currentScriptMngr.RegisterPostBackControl(btn_accept);

        // Name of the active year's Students table, used below for the IsMember and StuRefNum
        // lookups.
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        // Convert.ToInt16 turns a missing session value into 0. A year of 0 fails both the 2015
        // grid test and the 2009 priors test, so no prior incidents show.
        short dataYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        if (!Page.IsPostBack)
        {
            // Asks which discipline page fits the building's state and the data year; any answer
            // other than this page is logged and followed.
            string disc_redir_page = Discipline.GetDisciplineRedirect(Lic_Specs.CurrentBuildingSpecs().lic_State, dataYear);
            if (disc_redir_page != "~/Discipline_Edit_Student_Records_XX.aspx")
            {
                SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildGeneralLogPath(),
                    CurrentUserSettings.GetCurrentUserSettings().UserName + " was redirected to " + Lic_Specs.CurrentBuildingSpecs().lic_State +
                    "'s discipline page after attempting to access XX's discipline page.");
                // Response.Redirect with a single argument ends the current response, so none of
                // the loading below runs for a redirected user.
                Response.Redirect(disc_redir_page);
            }
                        
            // Building number 0 goes into the table-name helper to find the admin info table that
            // holds the time zone.
            int currentBuildingNumber = 0;
            string sysInfoAdminInfo_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", currentBuildingNumber);
            // Only the first row is read, so the table is expected to hold at least one row.
            DataTable dtTime = DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + sysInfoAdminInfo_table + ";");
            pDistrictTimeZoneValue = dtTime.Rows[0]["TimeZoneValue"].ToString();
            pDistrictTimeZoneText = dtTime.Rows[0]["TimeZoneText"].ToString();

            // Outside a district login the not-in-district panel is shown and loading goes on;
            // inside a district login the other panel is shown and the method returns at once.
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

            pnl_main.Style.Add(HtmlTextWriterStyle.Width, "calc(100vw - 120px - (20px * 2))"); // Initial page size calculation

            ClearOutOldFiles();
            // Both counters start at 0 so their unboxing getters have a stored value from here on.
            pStuRecNumDisc = 0;
            pStuRecNumRemove = 0;
            isEditing = false;

            int lookuprecordid = 0;
            // Both query values must be present. StudentID then replaces the session selection,
            // and RecordID picks the incident to highlight once the lists are loaded.
            if (Request.QueryString["RecordID"] != null && Request.QueryString["StudentID"] != null)
            {
                // *** Comming to this page thru Discipline_Update_Student_Records.aspx
                // *** reload  the specfic kid and the after they are loaded
                // *** highlight the incident with an associated discipline id number
                Session["studentID"] = Request.QueryString["StudentID"].ToString();
                // Convert.ToInt16 throws for non-numeric text or for any value outside -32768 to
                // 32767.
                lookuprecordid = Convert.ToInt16(Request.QueryString["RecordID"]);
            }

            // Starts as false and becomes true only with the privilege check; otherwise the
            // read-only label is shown.
            edit_allowed = false;
            if (CurrentUserSettings.GetCurrentUserPriv(6) == true)
            {
                edit_allowed = true;
            }
            else
            {
                lbl_Read_Only.Visible = true;
            }

            // *****  load drop down box that holds all the grades options  *****
            LoadGrades();

            // Set color of drop down box based on text
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            // *****  load drop down box that holds all the students  *****
            string firstStudentID = LoadFirstStudent();

            // "0" serves as the marker for no earlier selection, so the first student of the
            // current grade filter is used.
            if (Session["studentID"] == null)
                Session["studentID"] = "0";

            if (Session["studentID"].ToString() == "0")
            {
                // firstStudentID is an empty string when the filter has no students at all.
                wc_students.SelectedValue = firstStudentID;
            }
            else
            {
                wc_students.SelectedValue = Session["studentID"].ToString();

                // This condition only happens if the default student was no longer a member and we could not capture that 
                // event and fix the selection.  Just take the first student in the list.
                if (wc_students.SelectedValue == "")
                {
                    wc_students.SelectedValue = firstStudentID;
                }
                else
                {
                    // Confirms that the chosen student still exists and reads the membership flag
                    // that decides the grade filter.
                    DataTable dtStudents = DataAccess.RunSqlQuerywithDataTable("SELECT IsMember FROM " + studentsTable + " WHERE StudentID = '" + MySqlHelper.EscapeString(wc_students.SelectedValue) + "';");

                    if (dtStudents.Rows.Count == 0)
                    {
                        // The sessione stuid probably no longer exists.  Do a re-post which will get us the appropriate default student
                        Session["studentID"] = null;
                        // Clears the session choice and reloads the same URL; the next first load
                        // then takes the "0" path and picks the first student.
                        Response.Redirect(Request.Url.AbsoluteUri);
                        return;
                    }

                    // if the selected kid is not a current member we gotta change the grade to all so he shows up in the drop down ( right after 9999 if i remember correctly )
                    if (Convert.ToBoolean(dtStudents.Rows[0]["IsMember"]) == false)
                    {
                        // Index 2 is "All" because LoadGrades inserts "All Active" at 0, "All
                        // Inactive" at 1 and "All" at 2. A student who is not a member then
                        // matches the filter.
                        ddl_grades.SelectedIndex = 2;
                        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
                    }
                }
            }


            // Saves the final choice, which may be the fallback student, for later requests.
            Session["studentID"] = wc_students.SelectedValue;


            // Show a message if a kid has no discipline records
            // here we loadup the StuRefNum of the selected student
            string theStudentID = wc_students.SelectedValue;
            // Looks up the StuRefNum key; the discipline lists and the priors queries use it in
            // place of StudentID.
            DataTable dtStuInfo = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + studentsTable + " WHERE StudentID = '" + MySqlHelper.EscapeString(theStudentID) + "';");

            if (dtStuInfo.Rows.Count > 0)
            {
                // found a kid so make sure the message is hidden
                pnl_nokids.Visible = false;
                pnl_notindistrict.Visible = true;
                // pStuRefNum has to be stored before LoadPriors, whose UNION queries read it for
                // their WHERE clause.
                string StuRefNum = dtStuInfo.Rows[0]["StuRefNum"].ToString();
                pStuRefNum = StuRefNum;

                LoadPastYearsDisciplineRecordViewSettings();

                // ***  so we call the method that loads the student section at the
                // ***  top of the page    
                LoadStudentData(StuRefNum);
                
                // ***  so we call the method that loads the discipline records section 
                // ***  at the bottom of the page    
                LoadPriors();
                LoadDisciplineList(pStuRefNum);

                // Runs only when a RecordID came in the query string. The id must be in
                // lbox_discpRecs, or FindByValue returns nothing to select.
                if (lookuprecordid != 0)
                {
                    // highlights the selected id
                    lbox_discpRecs.SelectedIndex = -1;
                    lbox_discpRecs.Items.FindByValue(lookuprecordid.ToString()).Selected = true;

                    // selects the detail for the incident
                    LoadStudentDiscipline(StuRefNum, Convert.ToInt16(lbox_discpRecs.SelectedValue));
                    // The incident detail sits in its own UpdatePanel, so it is refreshed
                    // explicitly after the detail loads.
                    update_panel_incident_detail.Update();
                }

                btn_insert.Visible = EditAllowed();
                lbl_sri_warning.Visible = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting == 4;
                ph_pbis_version.Visible = true;

                // When the data year is 2015 or later, exactly one of the two priors grids shows;
                // for earlier years neither does. With data year 2016 and the view option set to
                // "All", only the multiple-buildings grid is visible.
                ph_priors.Visible = dataYear >= 2015 && !IsViewMultipleBuildingsDisciplineClient();
                ph_priors_multiple_buildings.Visible = dataYear >= 2015 && IsViewMultipleBuildingsDisciplineClient();
                                
                // Fills the office info fields from saved preferences; each one falls back to an
                // empty string when no preference exists.
                txt_sign_name.Text = PrireTia.Common.LoadPreference("Principal_Name", "");
                txt_email.Text = PrireTia.Common.LoadPreference("Office_Email", "");
                txt_phone_number.Text = PrireTia.Common.LoadPreference("Office_Phone", "");
                txt_title.Text = PrireTia.Common.LoadPreference("Title", "");
                // Loads the saved message for the print discipline report into the email editor as
                // its starting body.
                rad_editor_email_body.Content = Email_reports_preferences.LoadReportMessage(Lic_Specs.CurrentBuildingSpecs().lic_Number, Convert.ToInt16(Email_reports_preferences.Email_Report_IDs.Print_Discipline_Report));
                
                // Set focus to Search field
                wc_students.Focus();
            }
            else
            {
                // no kid was found show the message
                pnl_nokids.Visible = true;
                pnl_notindistrict.Visible = false;
            }
        }

        // The fv_main Control is not present when we first enter the screen, and the Event Validation raises a server error because it cannot find the button.
        // After an event from another control is raised, suddenly the fv_main exists and event validation is satisfied.  So, this code checks for the prior existence,
        // but does not provide the scriptasnyc.RegisterAsyncPostback callback for the Print control, which prevents the postbacks.  However, once this code is run,
        // the registration stays in effect.
        // Register the File Download Button as a ScriptManagerControl
        if (fv_main.FindControl("btn_print") != null)
        {
            currentScriptMngr.RegisterPostBackControl(fv_main.FindControl("btn_print"));
        }
    }

    /// <summary>
    /// Binds the grade list (district-wide or building-only, depending on the login) and then puts
    /// three filter options at the top. These inserted items have no separate value, so their value
    /// equals their text; that is why "All" and the other names match the switch cases in
    /// LoadFirstStudent. With nothing else selected, "All Active" at index 0 is the value seen on
    /// first load.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt;
        bool activeOnly = true;        

        // We show any grade the Student table can have
        // if they are an active student also show XX(if it is not already in Student table)
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt = Student.LoadGradesAllDistrict(activeOnly);
        }
        else
        {
            dt = Student.LoadGradesAllBuilding(activeOnly);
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
    /// Picks a student list to match the grade filter and returns the first row's StudentID, or an
    /// empty string when every fallback is empty. The two boolean arguments are (true, true) for
    /// "All", (true, false) for "All Active" and (false, true) for "All Inactive".
    /// </summary>
    protected string LoadFirstStudent()
    {
        string selectedValue = ddl_grades.SelectedValue;

        DataTable dt;

        bool studentActiveOnly = true;

        switch (selectedValue)
        {
            case "All":
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(studentActiveOnly, true, true);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(studentActiveOnly, true, true);
                }
                // For "All", an empty result falls back to the grade "98" list, with no further
                // fallback after that.
                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                break;

            case "All Active":
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(studentActiveOnly, true, false);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(studentActiveOnly, true, false);
                }
                if (dt.Rows.Count == 0)
                {
                    // If "All Active" finds no one, grade "98" is tried, and after that the full
                    // list. The dropdown is switched to "All" so the visible filter matches the
                    // list that was actually loaded.
                    dt = Student.LoadStudentNamesByGrade("98", false);
                    if (dt.Rows.Count == 0)
                    {
                        ddl_grades.SelectedValue = "All";
                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            dt = Student.LoadStudentNamesDistrict(studentActiveOnly, true, true);
                        }
                        else
                        {
                            dt = Student.LoadStudentNamesBuilding(studentActiveOnly, true, true);
                        }
                    }
                }
                break;

            case "All Inactive":
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(studentActiveOnly, false, true);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(studentActiveOnly, false, true);
                }
                if (dt.Rows.Count == 0)
                {
                    // "All Inactive" follows the same fallback chain as "All Active": grade "98"
                    // first, then the full list with the dropdown set to "All".
                    dt = Student.LoadStudentNamesByGrade("98", false);
                    if (dt.Rows.Count == 0)
                    {
                        ddl_grades.SelectedValue = "All";
                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            dt = Student.LoadStudentNamesDistrict(studentActiveOnly, true, true);
                        }
                        else
                        {
                            dt = Student.LoadStudentNamesBuilding(studentActiveOnly, true, true);
                        }
                    }
                }
                break;
            case "Adults":
                // "Adults" loads grade "98", the same list the other cases use as their fallback.
                dt = Student.LoadStudentNamesByGrade("98", false);
                break;
            default:
                // Any other value is a GradeNumber from the bound grade rows, and it is passed on
                // as the grade to load.
                dt = Student.LoadStudentNamesByGrade(selectedValue, studentActiveOnly);
                break;
        }

        if (dt.Rows.Count > 0)
        {
            return dt.Rows[0]["StudentID"].ToString();
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Sends the work to the multiple-buildings loader when the special client check passes or when
    /// the view option is "All"; every other case loads the current building only.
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
    /// Builds one UNION query across this building's Discipline tables for each school year from
    /// 2009 up to, but not including, the data year. Tables that do not exist are skipped. Codes
    /// are then turned into text, and the result is bound to gv_priors. With data year 2016, the
    /// year codes run from "0910" to "1516".
    /// </summary>
    protected void LoadPriors_CurrentBuildingOnly()
    {
        int thisBuildingNumNum = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        short dataYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        int earliestYear = 2009;

        // When the data year is 2009 or earlier, no query runs and the grid is not rebound, but
        // the panel is still updated below.
        if (dataYear > earliestYear)
        {
            string queryUnion_Incidents = "";
            for (int atYear = earliestYear; atYear < dataYear; atYear++)
            {
                // Turns a start year into a two-digit pair; 2014 gives "1415", and 2099 gives
                // "9900" because of the modulo.
                string eachYear = String.Format("{0:00}{1:00}", atYear % 100, (atYear + 1) % 100);

                string incidentTableNameAtYear = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline", eachYear, thisBuildingNumNum);

                if (SqlGenericFunctions.TableExists(incidentTableNameAtYear) == true)
                {
                    // " UNION " goes between SELECTs only, never before the first one. UNION also
                    // drops rows that are exactly the same.
                    if (queryUnion_Incidents.Length > 0)
                    {
                        queryUnion_Incidents += " UNION ";
                    }
                    // DateAndTime is converted from the configured system zone to the district
                    // zone for display. A stored time of exactly 00:00:00 gives an empty dTime,
                    // and that check uses the unconverted value.
                    string sysTZ = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
                    // Note that MySQL will get our behaviors and actions from the Violations and Consequences tables
                    queryUnion_Incidents = queryUnion_Incidents +
                        "SELECT AutoSequenceID ," +
                        "       StuRefNum ," +
                        "       DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS PriorsDate ," +
                        "       (CASE WHEN TIME(DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + sysTZ + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime ," +
                        "       ViolationCode ," +
                        "       ' ' AS PriorsProblemBehavior ," +
                        "       ConsequenceCode1 ," +
                        "       ' ' AS PriorsAction1 ," +
                        "       ConsequenceCode2 ," +
                        "       ' ' AS PriorsAction2 ," +
                        "       Locations ," +
                        "       IncidentLocation ," +
                        "       InstructionalFormat ," +
                        "       ReportingPerson ," +
                        "       Comment1 ," +
                        "       Comment2 ," +
                        "       DATE_FORMAT(RemovalDate, '%c/%e/%Y') AS RemovalDate ," +
                        "       BehaviorIncidentNumber," +
                        "       LengthInDays," +
                        "       WeaponType," +
                        "       UnSafeChoice," +
                        "       Severity," +
                        "       Motivation," +
                        "       SeclusionRestraint," +
                        "       ExpulsionZeroTolerance," +
                        "       UpdateDate , " +
                        eachYear + " AS Year " +
                        "FROM " + incidentTableNameAtYear + " " +
                        "WHERE StuRefNum = " + pStuRefNum + " ";
                }
            }

            // When no year table exists, this stays an empty table, so the grid binds with no rows
            // and the translation loop below does nothing.
            DataTable dtPriors = new DataTable();

            // Retrieve the Incidents for all years
            if (queryUnion_Incidents.Length > 0)
                dtPriors = DataAccess.RunSqlQuerywithDataTable(queryUnion_Incidents + ";");

            // Now build translations for behaviors and actions
            for (int atYear = earliestYear; atYear < dataYear; atYear++)
            {
                string eachYear = String.Format("{0:00}{1:00}", atYear % 100, (atYear + 1) % 100);
                string incidentTableNameAtYear = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline", eachYear, thisBuildingNumNum);

                if (SqlGenericFunctions.TableExists(incidentTableNameAtYear) == true)
                {
                    // The Discipline Tables need to have the label and value of the building's behaviors
                    string conseqTableNameAtYear = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences", eachYear, thisBuildingNumNum);
                    string violTableNameAtYear = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations", eachYear, thisBuildingNumNum);

                    // Values for appropriate file version for given year
                    string fileVersion = "XX";

                    /* Behaviors */
                    string queryDfn_Viols_Value = "";
                    string queryDfn_Viols_Text = "";
                    string queryDfnTable_Violations_Value = "";
                    string queryDfnTable_Violations_Text = "";
                    string queryDfnTable_ViolationsSelect_Value = "";
                    string queryDfnTable_ViolationsSelect_Text = "";

                    Discipline.GetBehaviorTableAndFieldNames(fileVersion, dataYear, ref queryDfn_Viols_Value, ref queryDfn_Viols_Text, ref queryDfnTable_Violations_Value,
                        ref queryDfnTable_Violations_Text, ref queryDfnTable_ViolationsSelect_Value, ref queryDfnTable_ViolationsSelect_Text);


                    /* Consequences */
                    string queryDocs_Consqs_Value = "";
                    string queryDocs_Consqs_Text = "";
                    string queryDocsTable_Consequences_Value = "";
                    string queryDocsTable_Consequences_Text = "";
                    string queryDocsTable_ConsequencesSelect_Value = "";
                    string queryDocsTable_ConsequencesSelect_Text = "";

                    Discipline.GetActionTableAndFieldNames(fileVersion, dataYear, ref queryDocs_Consqs_Value, ref queryDocs_Consqs_Text, ref queryDocsTable_Consequences_Value,
                        ref queryDocsTable_Consequences_Text, ref queryDocsTable_ConsequencesSelect_Value, ref queryDocsTable_ConsequencesSelect_Text);

                    // A dvalue/dtext lookup made from the standard behavior definitions joined by
                    // UNION to this building's own Violations rows with non-blank text.
                    DataTable dtTranslate_Violations = DataAccess.RunSqlQuerywithDataTable(
                        "SELECT " + queryDfn_Viols_Value + " AS dvalue , " +
                        queryDfn_Viols_Text + " AS dtext FROM " + queryDfnTable_Violations_Value +
                        " UNION " +
                        "SELECT ViolationNumber AS dvalue , " +
                        "Violation AS dtext FROM " + violTableNameAtYear + " WHERE Violation <> '';");

                    // The same kind of lookup for consequences, taken from the standard
                    // definitions plus this building's Consequences rows with non-blank text.
                    DataTable dtTranslate_Consequences = DataAccess.RunSqlQuerywithDataTable(
                        "SELECT " + queryDocs_Consqs_Value + " AS dvalue , " +
                        queryDocs_Consqs_Text + " AS dtext FROM " + queryDocsTable_Consequences_Value +
                        " UNION " +
                        "SELECT ConsequenceNumber AS dvalue , " +
                        "Consequence AS dtext FROM " + conseqTableNameAtYear + " WHERE Consequence <> '';");

                    // Only rows tagged with this loop's year code are translated, since another
                    // year's codes may mean something else.
                    for (int priorsIdx = 0; priorsIdx < dtPriors.Rows.Count; priorsIdx++)
                    {
                        if (dtPriors.Rows[priorsIdx]["Year"].ToString() == eachYear)
                        {
                            // Builds a DataTable.Select filter such as "dvalue = 12". The first
                            // match wins; with no match, the ' ' placeholder from the query stays.
                            string bFilter = "dvalue = " + dtPriors.Rows[priorsIdx]["ViolationCode"].ToString();
                            DataRow[] bRows = dtTranslate_Violations.Select(bFilter);
                            if (bRows.Length > 0)
                            {
                                dtPriors.Rows[priorsIdx]["PriorsProblemBehavior"] = bRows[0]["dtext"].ToString();
                            }

                            // Both consequence codes go through the same consequence lookup,
                            // filling PriorsAction1 and PriorsAction2 in turn.
                            string aFilter1 = "dvalue = " + dtPriors.Rows[priorsIdx]["ConsequenceCode1"].ToString();
                            DataRow[] aRows1 = dtTranslate_Consequences.Select(aFilter1);
                            if (aRows1.Length > 0)
                            {
                                dtPriors.Rows[priorsIdx]["PriorsAction1"] = aRows1[0]["dtext"].ToString();
                            }

                            string aFilter2 = "dvalue = " + dtPriors.Rows[priorsIdx]["ConsequenceCode2"].ToString();
                            DataRow[] aRows2 = dtTranslate_Consequences.Select(aFilter2);
                            if (aRows2.Length > 0)
                            {
                                dtPriors.Rows[priorsIdx]["PriorsAction2"] = aRows2[0]["dtext"].ToString();
                            }
                        }
                    }
                }
            }

            // Set the data on the screen control for the Priors
            gv_priors.DataSource = dtPriors;
            gv_priors.DataBind();
        }
        // Refreshes the priors UpdatePanel on every call, whether or not the grid was rebound.
        update_panel_priors.Update();
    }

    /// <summary>
    /// Works like LoadPriors_CurrentBuildingOnly, but repeats the year loop for every licensed
    /// building that has a nonzero number and passes IsInterestingBuilding. Each SELECT adds
    /// Building and BuildingName, so rows from many buildings can share one grid and still be
    /// translated with the right building's tables.
    /// </summary>
    protected void LoadPriors_MultipleBuildings()
    {
        DataTable dtBuildingNameNum = new DataTable();

        DataColumn building_number = new DataColumn();
        building_number.DataType = System.Type.GetType("System.String");
        building_number.ColumnName = "building_number";
        dtBuildingNameNum.Columns.Add(building_number);

        short dataYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        int earliestYear = 2009;

        if (dataYear > earliestYear)
        {
            string queryUnion_Incidents = "";
            // The session entry must hold a boxed short; unboxing with a (short) cast fails for
            // any other stored type.
            short overallBuildingCount = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];

            for (short buildingCountIdx = 0; buildingCountIdx < overallBuildingCount; buildingCountIdx++)
            {
                int thisBuildingNumNum = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(buildingCountIdx).lic_Number);
                string thisBuildingName = Lic_Specs.GetABuildingSpecsByIndex(buildingCountIdx).lic_Name.ToString();

                for (int atYear = earliestYear; atYear < dataYear; atYear++)
                {
                    // Building number 0 is skipped in both passes, as is any building that
                    // IsInterestingBuilding rejects for this client.
                    if (thisBuildingNumNum != 0 && IsInterestingBuilding(thisBuildingNumNum, atYear) == true)
                    {
                        string eachYear = String.Format("{0:00}{1:00}", atYear % 100, (atYear + 1) % 100);

                        string incidentTableNameAtYear = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline", eachYear, thisBuildingNumNum);

                        if (SqlGenericFunctions.TableExists(incidentTableNameAtYear) == true)
                        {
                            if (queryUnion_Incidents.Length > 0)
                            {
                                queryUnion_Incidents += " UNION ";
                            }

                            string sysTZ = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

                            // Note that MySQL will get our behaviors and actions from the Violations and Consequences tables
                            // The Building and BuildingName are extended so we can lookup the translations later
                            queryUnion_Incidents = queryUnion_Incidents +
                                "SELECT AutoSequenceID ," +
                                "       StuRefNum ," +
                                "       DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS PriorsDate ," +
                                "       (CASE WHEN TIME(DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + sysTZ + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime ," +
                                "       ViolationCode ," +
                                "       ' ' AS PriorsProblemBehavior ," +
                                "       ConsequenceCode1 ," +
                                "       ' ' AS PriorsAction1 ," +
                                "       ConsequenceCode2 ," +
                                "       ' ' AS PriorsAction2 ," +
                                "       Locations ," +
                                "       IncidentLocation ," +
                                "       InstructionalFormat ," +
                                "       ReportingPerson ," +
                                "       Comment1 ," +
                                "       Comment2 ," +
                                "       DATE_FORMAT(RemovalDate, '%c/%e/%Y') AS RemovalDate ," +
                                "       BehaviorIncidentNumber," +
                                "       LengthInDays," +
                                "       WeaponType," +
                                "       UnSafeChoice," +
                                "       Severity," +
                                "       Motivation," +
                                "       SeclusionRestraint," +
                                "       ExpulsionZeroTolerance," +
                                "       UpdateDate , " +
                                eachYear + " AS Year , " +
                                thisBuildingNumNum.ToString() + " AS Building , " +
                                "'" + MySqlHelper.EscapeString(thisBuildingName) + "' AS BuildingName " +
                                "FROM " + incidentTableNameAtYear + " " +
                                "WHERE StuRefNum = " + pStuRefNum + " ";
                        }
                    }
                }
            }

            DataTable dtPriors = new DataTable();

            // Retrieve the Incidents for all years and buildings
            if (queryUnion_Incidents.Length > 0)
                dtPriors = DataAccess.RunSqlQuerywithDataTable(queryUnion_Incidents + ";");


            // Need to do this process for every building since we might be looking at all buildings
            for (short buildingCountIdx = 0; buildingCountIdx < overallBuildingCount; buildingCountIdx++)
            {
                int thisBuildingNumNum = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(buildingCountIdx).lic_Number);
                for (int atYear = earliestYear; atYear < dataYear; atYear++)
                {
                    if (thisBuildingNumNum != 0 && IsInterestingBuilding(thisBuildingNumNum, atYear) == true)
                    {
                        string eachYear = String.Format("{0:00}{1:00}", atYear % 100, (atYear + 1) % 100);
                        string incidentTableNameAtYear = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline", eachYear, thisBuildingNumNum);

                        if (SqlGenericFunctions.TableExists(incidentTableNameAtYear) == true)
                        {
                            // The Discipline Tables need to have the label and value of the building's behaviors
                            string conseqTableNameAtYear = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences", eachYear, thisBuildingNumNum);
                            string violTableNameAtYear = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations", eachYear, thisBuildingNumNum);

                            // Values for appropriate file version for given year
                            string fileVersion = "XX";

                            /* Behaviors */
                            string queryDfn_Viols_Value = "";
                            string queryDfn_Viols_Text = "";
                            string queryDfnTable_Violations_Value = "";
                            string queryDfnTable_Violations_Text = "";
                            string queryDfnTable_ViolationsSelect_Value = "";
                            string queryDfnTable_ViolationsSelect_Text = "";

                            Discipline.GetBehaviorTableAndFieldNames(fileVersion, dataYear, ref queryDfn_Viols_Value, ref queryDfn_Viols_Text, ref queryDfnTable_Violations_Value,
                                ref queryDfnTable_Violations_Text, ref queryDfnTable_ViolationsSelect_Value, ref queryDfnTable_ViolationsSelect_Text);


                            /* Consequences */
                            string queryDocs_Consqs_Value = "";
                            string queryDocs_Consqs_Text = "";
                            string queryDocsTable_Consequences_Value = "";
                            string queryDocsTable_Consequences_Text = "";
                            string queryDocsTable_ConsequencesSelect_Value = "";
                            string queryDocsTable_ConsequencesSelect_Text = "";

                            Discipline.GetActionTableAndFieldNames(fileVersion, dataYear, ref queryDocs_Consqs_Value, ref queryDocs_Consqs_Text, ref queryDocsTable_Consequences_Value,
                                ref queryDocsTable_Consequences_Text, ref queryDocsTable_ConsequencesSelect_Value, ref queryDocsTable_ConsequencesSelect_Text);

                            DataTable dtTranslate_Violations = DataAccess.RunSqlQuerywithDataTable(
                                "SELECT " + queryDfn_Viols_Value + " AS dvalue , " +
                                queryDfn_Viols_Text + " AS dtext FROM " + queryDfnTable_Violations_Value +
                                " UNION " +
                                "SELECT ViolationNumber AS dvalue , " +
                                "Violation AS dtext FROM " + violTableNameAtYear + " WHERE Violation <> '';");

                            DataTable dtTranslate_Consequences = DataAccess.RunSqlQuerywithDataTable(
                                "SELECT " + queryDocs_Consqs_Value + " AS dvalue , " +
                                queryDocs_Consqs_Text + " AS dtext FROM " + queryDocsTable_Consequences_Value +
                                " UNION " +
                                "SELECT ConsequenceNumber AS dvalue , " +
                                "Consequence AS dtext FROM " + conseqTableNameAtYear + " WHERE Consequence <> '';");

                            for (int priorsIdx = 0; priorsIdx < dtPriors.Rows.Count; priorsIdx++)
                            {
                                string tempYear = dtPriors.Rows[priorsIdx]["Year"].ToString();
                                // Building is read back as a number to be compared with the loop's
                                // building number.
                                int tempBuildingNumNum = Convert.ToInt32(dtPriors.Rows[priorsIdx]["Building"]);

                                // A row needs both its year code and its building to match,
                                // because the same year code turns up once per building with
                                // different lookup tables.
                                if (tempYear == eachYear && tempBuildingNumNum == thisBuildingNumNum)
                                {
                                    string bFilter = "dvalue = " + dtPriors.Rows[priorsIdx]["ViolationCode"].ToString();
                                    DataRow[] bRows = dtTranslate_Violations.Select(bFilter);
                                    if (bRows.Length > 0)
                                    {
                                        dtPriors.Rows[priorsIdx]["PriorsProblemBehavior"] = bRows[0]["dtext"].ToString();
                                    }

                                    string aFilter1 = "dvalue = " + dtPriors.Rows[priorsIdx]["ConsequenceCode1"].ToString();
                                    DataRow[] aRows1 = dtTranslate_Consequences.Select(aFilter1);
                                    if (aRows1.Length > 0)
                                    {
                                        dtPriors.Rows[priorsIdx]["PriorsAction1"] = aRows1[0]["dtext"].ToString();
                                    }

                                    string aFilter2 = "dvalue = " + dtPriors.Rows[priorsIdx]["ConsequenceCode2"].ToString();
                                    DataRow[] aRows2 = dtTranslate_Consequences.Select(aFilter2);
                                    if (aRows2.Length > 0)
                                    {
                                        dtPriors.Rows[priorsIdx]["PriorsAction2"] = aRows2[0]["dtext"].ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Set the data on the screen control for the Priors
            gv_priors_multiple_buildings.DataSource = dtPriors;
            gv_priors_multiple_buildings.DataBind();
        }
        // Refreshes the multiple-buildings UpdatePanel on every call, even when the year test
        // skipped the query.
        update_panel_priors_multiple_buildings.Update();
    }

    /// <summary>
    /// For client number 2737, only buildings 3 and 4 are accepted; for every other client, any
    /// building passes.
    /// </summary>
    protected bool IsInterestingBuilding(int current_building_number, int year)
    {
        bool build_valid = false;

        if (Lic_Specs.GetClientNumAsLong() == 2737)
        {
            // Only ever want to look at buildings 3, 4
            if (current_building_number == 3 || current_building_number == 4)
            {
                build_valid = true;
            }
        }
        else
        {
            build_valid = true;
        }

        return build_valid;
    }
}
