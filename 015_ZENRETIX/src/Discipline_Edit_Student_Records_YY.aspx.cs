/*
 * Drives a Web Forms page for viewing and editing a student's discipline records. On the first
 * request Page_Load reads the district time zone and checks the login scope. It then picks a
 * student from the query string, Session["studentID"] or the grade filter, resolves that student's
 * StuRefNum, and loads student data, prior-year records and the current record list in that order.
 * Student reference, time zone, edit permission and upload buffers live in ViewState-backed
 * properties, so postbacks reuse them without querying again. LoadPriors gathers prior-year
 * history with one UNION query over every existing yearly discipline table, for the current
 * building or for all buildings. A second pass then fills behavior and action text from each
 * year's code tables before the grid is bound.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.Configuration;
using PrireTia;
using TelmeLio;
using ZENRETIXDistrict;
using ZENRETIXEmail;
using LanroVanys;
using ZENRETIXMeetScheduler;
using ZENRETIXSecurity;
using NorleTro;
using ZENRETIXTest;
using ZENRETIXReport;
using WebForm_db_ado;
using System.Web.Services;
using AjaxControlToolkit;

public partial class Discipline_Edit_Student_Records_YY : System.Web.UI.Page
{
    private int concurrency_check_flag = 0;
    protected progress ucProgress;
    protected System.Web.UI.WebControls.Panel pnl_indistrict;
    protected System.Web.UI.WebControls.Label lbl_indistrict;
    protected System.Web.UI.WebControls.Panel pnl_notindistrict;
    protected System.Web.UI.WebControls.Label lbl_Read_Only;
    protected System.Web.UI.WebControls.HiddenField hdn_is_finished;
    protected System.Web.UI.WebControls.HiddenField hdn_lbox_working_in;
    protected System.Web.UI.WebControls.Label lbl_file_key;
    protected System.Web.UI.WebControls.Label lbl_grade;
    protected System.Web.UI.WebControls.DropDownList ddl_grades;
    protected System.Web.UI.WebControls.Label lbl_find;
    /// <summary>
    /// Its item values are StudentID numbers. Page_Load selects one, checks that it parses as a
    /// long, and copies it into Session["studentID"] so the choice carries over to later requests.
    /// </summary>
    protected Telerik.Web.UI.RadComboBox wc_students;
    protected System.Web.UI.WebControls.Button btn_previous_student;
    protected System.Web.UI.WebControls.Button btn_next_student;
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
    protected System.Web.UI.UpdatePanel update_panel_discpRecs_lists;
    protected System.Web.UI.WebControls.Label lbl_DisciplineRecs;
    /// <summary>
    /// Item values are discipline record IDs. On the first request Page_Load selects the item whose
    /// value equals the RecordID query parameter, if one matches.
    /// </summary>
    protected System.Web.UI.WebControls.ListBox lbox_discpRecs;
    protected System.Web.UI.WebControls.PlaceHolder ph_drafts;
    protected System.Web.UI.WebControls.Label lbl_draft_discipline;
    protected System.Web.UI.WebControls.ListBox lbox_draft_discpRecs;
    protected System.Web.UI.WebControls.PlaceHolder ph_priors;
    protected System.Web.UI.WebControls.Label lbl_priors;
    protected System.Web.UI.WebControls.Panel pnl_priors;
    protected System.Web.UI.UpdatePanel update_panel_priors;
    /// <summary>
    /// Bound by LoadPriors_CurrentBuildingOnly, while gv_priors_multiple_buildings below is bound
    /// by LoadPriors_MultipleBuildings. Page_Load makes at most one of their placeholders visible.
    /// </summary>
    protected System.Web.UI.WebControls.GridView gv_priors;
    protected System.Web.UI.WebControls.PlaceHolder ph_priors_multiple_buildings;
    protected System.Web.UI.WebControls.Label lbl_priors_multiple_buildings;
    protected System.Web.UI.WebControls.Panel pnl_priors_multiple_buildings;
    protected System.Web.UI.UpdatePanel update_panel_priors_multiple_buildings;
    protected System.Web.UI.WebControls.GridView gv_priors_multiple_buildings;
    protected System.Web.UI.WebControls.Button btn_insert;
    protected System.Web.UI.WebControls.Button btn_email_selected;
    protected System.Web.UI.WebControls.Panel pnl_incident_info;
    protected System.Web.UI.UpdatePanel update_panel_incident_detail;
    /// <summary>
    /// On every request Page_Load looks for a btn_print control inside this FormView and registers
    /// it for full postbacks when it is found.
    /// </summary>
    protected System.Web.UI.WebControls.FormView fv_main;
    protected System.Web.UI.WebControls.TextBox txt_dummy;
    protected AjaxControlToolkit.CalendarExtender CalendarExtenderX;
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
    protected Telerik.Web.UI.RadWindow rw_office_info;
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
    /// On the first request this is filled with the saved Print_Discipline_Report message for the
    /// current building's license number.
    /// </summary>
    protected Telerik.Web.UI.RadEditor rad_editor_email_body;
    protected System.Web.UI.WebControls.CheckBox cb_communication_record;
    protected System.Web.UI.WebControls.Panel Panel3;
    protected System.Web.UI.WebControls.Button btn_email;
    protected System.Web.UI.WebControls.Button btn_close;
    protected System.Web.UI.WebControls.LinkButton lb_discipline_settings; 
    
    /// <summary>
    /// Read-only is the default: a missing ViewState entry yields false. The flag stays off until
    /// Page_Load stores the user's privilege on the first request, and it then travels with
    /// ViewState on postbacks.
    /// </summary>
    public bool edit_allowed
    {
        set
        {
            ViewState["edit_allowed"] = value;
        }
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
    }
    
    //List for the uploaded downloadable files
    public List<byte[]> uploadedFiles
    {
        set
        {
            ViewState["UploadedFiles"] = value;
        }
        get
        {
            // Returns the stored list when one exists. Otherwise it stores a new empty list before
            // returning it, so items added to the returned list stay in ViewState without calling
            // the setter.
            if (ViewState["UploadedFiles"] is List<byte[]>)
            {
                return (List<byte[]>)ViewState["UploadedFiles"];
            }
            else
            {
                List<byte[]> x = new List<byte[]>();
                ViewState["UploadedFiles"] = x;
                return x;
            }
        }
    }//End file list
    public List<string> uploaded_file_name
    {
        set
        {
            ViewState["file_name"] = value;
        }
        get
        {
            // Same lazy pattern as uploadedFiles under the "file_name" key, so callers never
            // receive null.
            if (ViewState["file_name"] is List<string>)
            {
                return (List<string>)ViewState["file_name"];
            }
            else
            {
                List<string> x = new List<string>();
                ViewState["file_name"] = x;
                return x;
            }
        }
    }
    public List<string> uploaded_file_type
    {
        set
        {
            ViewState["file_type"] = value;
        }
        get
        {
            // Same lazy pattern under "file_type"; reading it on a fresh page creates and stores
            // the empty list.
            if(ViewState["file_type"] is List<string>)
            {
                return (List<string>)ViewState["file_type"];
            }
            else
            {
                List<string> x = new List<string>();
                ViewState["file_type"] = x;
                return x;
            }
        }
    }
    /// <summary>
    /// Holds the student reference number that Page_Load reads from the Students table. Both priors
    /// queries place it directly in their WHERE StuRefNum clause, so it must be set before
    /// LoadPriors runs. Returns an empty string when it was never set.
    /// </summary>
    public string pStuRefNum
    {
        set
        {
            ViewState["StuRefNum"] = value;
        }
        get
        {
            string x = (string)ViewState["StuRefNum"];
            if (x != null)
            {
                return x;
            }
            return string.Empty;
        }
    }
    public int pStuRecNumDisc
    {
        set
        {
            ViewState["pStuRecNumDisc"] = value;
        }
        get
        {
            // There is no default here. The unboxing cast throws when the key is missing, so the
            // value must be stored first; Page_Load stores 0 on the first request.
            return (int)ViewState["pStuRecNumDisc"];
        }
    }
    public int pStuRecNumRemove
    {
        set
        {
            ViewState["pStuRecNumRemove"] = value;
        }
        get
        {
            // Same precondition as pStuRecNumDisc; Page_Load sets it to 0 on the first request.
            return (int)ViewState["pStuRecNumRemove"];
        }
    }

    public bool isEditing
    {
        set
        {
            ViewState["isEditing"] = value;
        }
        get
        {
            // Unboxes directly, so reading it throws until Page_Load has stored false on the first
            // request.
            return (bool)ViewState["isEditing"];
        }
    }

    /// <summary>
    /// True only when the past-year view dropdown has the value "All". LoadPriors uses it to pick
    /// the multiple-buildings loader, and Page_Load uses it to pick which priors placeholder is
    /// visible.
    /// </summary>
    protected bool IsViewMultipleBuildingsDisciplineClient()
    {
        bool returnValue = false;

        if (ddl_past_year_view_options.SelectedValue == "All")
        {
            returnValue = true;
        }

        return returnValue;
    }

  

    /// <summary>
    /// Time zone identifier read once on the first request from the building-0 SysInfo_AdminInfo
    /// table. Both priors queries pass it as the target zone of CONVERT_TZ. Returns an empty string
    /// when it was never set.
    /// </summary>
    public string pDistrictTimeZoneValue
    {
        set
        {
            ViewState["pDistrictTimeZoneValue"] = value;
        }
        get
        {
            string x = (string)ViewState["pDistrictTimeZoneValue"];
            if (x != null)
            {
                return x;
            }
            return string.Empty;
        }
    }
    /// <summary>
    /// Display text for the same time zone, stored next to the value on the first request.
    /// </summary>
    public string pDistrictTimeZoneText
    {
        set
        {
            ViewState["pDistrictTimeZoneText"] = value;
        }
        get
        {
            string x = (string)ViewState["pDistrictTimeZoneText"];
            if (x != null)
            {
                return x;
            }
            return string.Empty;
        }
    }
    
    /// <summary>
    /// Full setup runs only on the first request. On postbacks only the two ScriptManager
    /// registrations run, and the rest of the state comes back from ViewState and Session.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        //Added this to be able to use the update panel inside the Fv and post back to whole page from that. Should not be used anywhere else on the page
        ScriptManager scriptManager = ScriptManager.GetCurrent(Page);
        // This runs on every request because a ScriptManager postback registration applies only to
        // the request in which it is made.
        scriptManager.RegisterPostBackControl(btn_accept);

        // Current-year Students table, used below to check membership and to look up StuRefNum for
        // the chosen student.
        string TableName = SqlTableDefinitions.GetAYearTablename("Students");
        // Convert.ToInt16 returns 0 when the session key is missing, and that leaves both priors
        // placeholders hidden further down.
        short schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        if(!Page.IsPostBack)
        {
            // The time zone is read from the table for building number 0, not the current
            // building. Rows[0] assumes that table has at least one row.
            int building_number = 0;
            string table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", building_number);
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + table + ";");
            pDistrictTimeZoneValue = dt.Rows[0]["TimeZoneValue"].ToString();
            pDistrictTimeZoneText = dt.Rows[0]["TimeZoneText"].ToString();

            // When logged into the district, the district panel is shown and the method returns
            // here. The student selection and loading below therefore run only for a building
            // login.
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

            //Set the panel to the right width of the screen based on what the sidebar is
            pnl_main.Style.Add("width", "calc(100vw - 120px - (20px * 2))");

            ClearOutOldFiles();

            // These three ViewState values have no getter default, so they must be stored here
            // before any handler reads them.
            pStuRecNumDisc = 0;
            pStuRecNumRemove = 0;
            isEditing = false;

            int initialShowRecordID = 0;
            // Both RecordID and StudentID must be present. The StudentID then replaces any session
            // value, so the student chosen below is the one the link names. Convert.ToInt16 throws
            // for a RecordID that is not numeric or lies outside -32768 to 32767.
            if (Request.QueryString["RecordID"] != null && Request.QueryString["StudentID"] != null)
            {
                Session["studentID"] = Request.QueryString["StudentID"].ToString();
                initialShowRecordID = Convert.ToInt16(Request.QueryString["RecordID"]);
            }

            // edit_allowed is kept in ViewState, so later postbacks keep the permission read here.
            // Lacking the privilege only reveals the read-only label at this point.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(6);
            if (!edit_allowed)
            {
                lbl_Read_Only.Visible = true;
            }

            //Student list criteria peoperities
            LoadGrades();
            // After LoadGrades nothing is explicitly selected, so the dropdown shows its first
            // entry, "All Active", and the color is set for that text.
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            // LoadFirstStudent may switch the grade dropdown to "All" when the active or inactive
            // lists come back empty. It returns an empty string when no student is found at all.
            string firstStudentId = LoadFirstStudent();

            string curStuId = "0";
            if (Session["studentID"] == null)
            {
                curStuId = "0";
            }
            else
            {
                curStuId = Session["studentID"].ToString();
            }
           
            // A session value of "0", or no session value, means no student has been chosen yet,
            // so the first student of the grade filter is used.
            if (curStuId == "0")
            {
                wc_students.SelectedValue = firstStudentId;
            }
            else
            {
                // Example: Session["studentID"] is "1234" and is assigned to the combo box. If
                // SelectedValue then reads back empty or is not a long, the first student is used
                // instead. Otherwise the Students row for 1234 decides what happens next.
                wc_students.SelectedValue = curStuId;
                long selectedStudentId;
                if (wc_students.SelectedValue == "" || !long.TryParse(wc_students.SelectedValue, out selectedStudentId))
                {
                    wc_students.SelectedValue = firstStudentId;
                }
                else
                {
                    // No row in this year's Students table means the stored id is unusable. The
                    // session entry is cleared and the same URL is requested again, so the next
                    // first-request pass falls back to the first student.
                    DataTable dtMry = DataAccess.RunSqlQuerywithDataTable("SELECT IsMember FROM " + TableName + " WHERE StudentID = " + wc_students.SelectedValue + ";");
                    if (dtMry.Rows.Count == 0)
                    {
                        Session["studentID"] = null;
                        Response.Redirect(Request.Url.AbsoluteUri); //probably an archived student due to deleting a year's data
                        return;
                    }
                    // A student whose IsMember is false is shown under index 2, the "All" entry
                    // inserted by LoadGrades, and the dropdown color is refreshed to match.
                    if (!Convert.ToBoolean(dtMry.Rows[0]["IsMember"]))
                    {
                        ddl_grades.SelectedIndex = 2;
                        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
                    }
                }
            }
            // Stores the final choice, including any fallback, so later requests start from this
            // student.
            Session["studentID"] = wc_students.SelectedValue;

            string cur_stuId = wc_students.SelectedValue;
            // Rows[0] assumes the chosen StudentID exists in the year table. The resolved
            // StuRefNum is kept in ViewState because every later load keys on it.
            DataTable dt_ref = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + TableName + " WHERE StudentID = " + cur_stuId + ";");
            string StuRefNum = dt_ref.Rows[0]["StuRefNum"].ToString();
            pStuRefNum = StuRefNum;

            //LoadStudentData
            LoadPastYearsDisciplineRecordViewSettings();
            // The past-year view settings are loaded just before this call. LoadPriors and the
            // placeholder visibility test further down both read ddl_past_year_view_options.
            LoadStudentData(StuRefNum);

            //gv_priors
            LoadPriors();

            //show list
            LoadDisciplineList(pStuRefNum);

            //if came here with a URL record ID, show that student
            if (initialShowRecordID != 0)
            {
                //initial loading of the indicated discipline case
                lbox_discpRecs.SelectedIndex = -1;
                // The selection is cleared first so that only the requested record ends up
                // selected. FindByValue returns null when the record is not in this student's
                // list, and then nothing is loaded.
                ListItem initialItem = lbox_discpRecs.Items.FindByValue(initialShowRecordID.ToString());
                if (initialItem != null)
                {
                    initialItem.Selected = true;
                    // Convert.ToInt16 on the selected value has the same Int16 range limit as the
                    // RecordID parse above.
                    LoadStudentDiscipline(StuRefNum, Convert.ToInt16(lbox_discpRecs.SelectedValue));
                    update_panel_incident_detail.Update();
                }
            }

            //hide the Add TB for members or anyone without Edit privelage
            btn_insert.Visible = EditAllowed();

            //hide the prior student's records if the selected year is less than 2015 (since we didn't have this.
            ph_priors.Visible = (schoolYear >= 2015 && !IsViewMultipleBuildingsDisciplineClient());
            // For a school year of 2015 or later exactly one of the two placeholders is shown,
            // chosen by the "All" view option; for earlier years both stay hidden. Example: year
            // 2016 with the view set to "All" shows only the multiple-buildings grid.
            ph_priors_multiple_buildings.Visible = (schoolYear >= 2015 && IsViewMultipleBuildingsDisciplineClient());

            //load the email printout defaults as needed
            txt_sign_name.Text = Common.LoadPreference("Principal_Name", "");
            // Each preference falls back to an empty string when none has been saved.
            txt_email.Text = Common.LoadPreference("Office_Email", "");
            txt_phone_number.Text = Common.LoadPreference("Office_Phone", "");
            txt_title.Text = Common.LoadPreference("Title", "");

            //Default saved text into the editor
            rad_editor_email_body.Content = Email_reports_preferences.LoadReportMessage(Lic_Specs.CurrentBuildingSpecs().lic_Number, Convert.ToInt16(Email_reports_preferences.Email_Report_IDs.Print_Discipline_Report));

            wc_students.Focus();
        }

        //to be able to click the hidden print link to download the print masters doc
        if (fv_main.FindControl("btn_print") != null)
        {
            // FindControl returns null when the FormView's current template has no btn_print, and
            // then nothing is registered for this request.
            scriptManager.RegisterPostBackControl(fv_main.FindControl("btn_print"));

        }
    }

    /// <summary>
    /// Binds grade names and numbers from district-wide or building data, depending on the login.
    /// It then puts three fixed entries on top: index 0 is "All Active", 1 is "All Inactive" and 2
    /// is "All". Insert with a string gives each entry the same text and value, which is what the
    /// switch in LoadFirstStudent matches on.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt;
        bool blnIncludeUnknownGrades = true;

        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt = Student.LoadGradesAllDistrict(blnIncludeUnknownGrades);
        }
        else
        {
            dt = Student.LoadGradesAllBuilding(blnIncludeUnknownGrades);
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
    /// Returns the StudentID from the first row of the list that matches the selected grade filter,
    /// or an empty string when every query tried returns no rows.
    /// </summary>
    protected string LoadFirstStudent()
    {
        string cur_grade = ddl_grades.SelectedValue;

        DataTable dt;
        bool blnIncludeUnknownGrades = true;
        bool blnIncludeActive;
        bool blnIncludeInActive;

        switch (cur_grade)
        {
            // "All" loads active and inactive students from the district or building scope. If
            // there are none, the "98" grade list is tried, with no further fallback.
            case "All":
                blnIncludeActive = true;
                blnIncludeInActive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(blnIncludeUnknownGrades, blnIncludeActive, blnIncludeInActive);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(blnIncludeUnknownGrades, blnIncludeActive, blnIncludeInActive);
                }
                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            // "All Active" falls back in two steps: first the "98" grade list, then the full
            // active-and-inactive list. In the second step it also selects "All" in the dropdown,
            // so the shown filter matches the students loaded.
            case "All Active":
                blnIncludeActive = true;
                blnIncludeInActive = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(blnIncludeUnknownGrades, blnIncludeActive, blnIncludeInActive);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(blnIncludeUnknownGrades, blnIncludeActive, blnIncludeInActive);
                }
                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                    if(dt.Rows.Count == 0)
                    {
                        ddl_grades.SelectedValue = "All";
                        blnIncludeActive = true;
                        blnIncludeInActive = true;
                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            dt = Student.LoadStudentNamesDistrict(blnIncludeUnknownGrades, blnIncludeActive, blnIncludeInActive);
                        }
                        else
                        {
                            dt = Student.LoadStudentNamesBuilding(blnIncludeUnknownGrades, blnIncludeActive, blnIncludeInActive);
                        }
                    }    
                }
                break;
            // "All Inactive" follows the same fallback chain as "All Active", with only inactive
            // students in the first query.
            case "All Inactive":
                blnIncludeActive = false;
                blnIncludeInActive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(blnIncludeUnknownGrades, blnIncludeActive, blnIncludeInActive);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(blnIncludeUnknownGrades, blnIncludeActive, blnIncludeInActive);
                }
                if (dt.Rows.Count == 0)
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                    if (dt.Rows.Count == 0)
                    {
                        ddl_grades.SelectedValue = "All";
                        blnIncludeActive = true;
                        blnIncludeInActive = true;
                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            dt = Student.LoadStudentNamesDistrict(blnIncludeUnknownGrades, blnIncludeActive, blnIncludeInActive);
                        }
                        else
                        {
                            dt = Student.LoadStudentNamesBuilding(blnIncludeUnknownGrades, blnIncludeActive, blnIncludeInActive);
                        }
                    }
                }
                break;
            // Any bound grade number is loaded with the active flag set. The value "Adults" is
            // sent as grade "98" with the flag cleared, the same call the fallbacks above use.
            default:
                blnIncludeActive = true;
                if (cur_grade == "Adults")
                {
                    dt = Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    dt = Student.LoadStudentNamesByGrade(cur_grade, blnIncludeActive);
                }
                break;
        }
        // Only the first row is used, so which student is returned depends on the order the loader
        // gives.
        if (dt.Rows.Count > 0)
            return dt.Rows[0]["StudentID"].ToString();
        else
            return "";
    }

    #region EDITED VERSION OF JMCs LoadPriors()

    /// <summary>
    /// Uses the multiple-buildings loader when the past-year view is "All", and the
    /// current-building loader otherwise. Each loader ends by refreshing its own update panel.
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

    protected void LoadPriors_CurrentBuildingOnly()
    {
        // The building number comes from the current building's license number, so this loader
        // reads only that building's yearly tables.
        int building_number = System.Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        short schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        int startYear = 2009;

        // There are no prior years when the current year is 2009 or earlier, or 0 when the session
        // key is missing. The grid is then not rebound, but its update panel is still refreshed.
        if (schoolYear > startYear)
        {
            string unionQuestionary = "";
            // First pass: one SELECT per prior school year whose table exists, all joined with
            // UNION into a single query.
            for (int j = startYear; j < schoolYear; j++)
            {
                // Builds the four-digit year suffix from the last two digits of both years. For j
                // = 2014 this is "1415", and for j = 2099 it is "9900".
                string sqlyy = String.Format("{0:00}{1:00}", j % 100, (j + 1) % 100);
                string DB = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", sqlyy, building_number);

                // Years with no table are skipped, so gaps in the history do not stop the query
                // from being built.
                if (SqlGenericFunctions.TableExists(DB))
                {
                    if (unionQuestionary.Length > 0) { unionQuestionary += " UNION "; }
                    // A missing SystemTimeZoneDefault app setting makes the ToString call throw
                    // here.
                    string systemTimeZone = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
                    unionQuestionary += "SELECT AutoSequenceID ";
                    unionQuestionary += ", StuRefNum ";
                    unionQuestionary += ", DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS PriorsDate ";
                    // dTime is blank for a timestamp at exactly midnight. Otherwise the time is
                    // converted from the system zone to the district zone and shown in 24-hour
                    // form, such as 13:05.
                    unionQuestionary += ", (CASE WHEN TIME(DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + systemTimeZone + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime ";
                    unionQuestionary += ", ViolationCode ";
                    // These ' ' columns are placeholders that the second pass overwrites with text
                    // looked up from the code tables. A code with no match keeps the single space.
                    unionQuestionary += ", ' ' AS PriorsProblemBehavior ";
                    unionQuestionary += ", ConsequenceCode1 ";
                    unionQuestionary += ", ' ' AS PriorsAction1 ";
                    unionQuestionary += ", ConsequenceCode2 ";
                    unionQuestionary += ", ' ' AS PriorsAction2 ";
                    unionQuestionary += ", Locations ";
                    unionQuestionary += ", IncidentLocation ";
                    unionQuestionary += ", ReportingPerson ";
                    unionQuestionary += ", Comment1 ";
                    unionQuestionary += ", Comment2 ";
                    unionQuestionary += ", DATE_FORMAT(RemovalDate, '%c/%e/%Y') AS RemovalDate ";
                    unionQuestionary += ", BehaviorIncidentNumber";
                    unionQuestionary += ", LengthInDays";
                    unionQuestionary += ", WeaponType";
                    unionQuestionary += ", UnSafeChoice";
                    unionQuestionary += ", Severity";
                    unionQuestionary += ", Motivation";
                    unionQuestionary += ", SeclusionRestraint";
                    unionQuestionary += ", ExpulsionZeroTolerance";
                    unionQuestionary += ", UpdateDate ";
                    // The Year column tags each row with its source year, so the second pass can
                    // match rows to that year's code tables.
                    unionQuestionary += ", " + sqlyy + " AS Year ";
                    unionQuestionary += "FROM " + DB + " ";
                    // Every SELECT lists the same columns in the same order, which UNION requires.
                    unionQuestionary += "WHERE StuRefNum = " + pStuRefNum + " ";
                }
            }
            DataTable Priors = new DataTable();
            if (unionQuestionary.Length > 0)
            {
                // With no existing year tables the query never runs, and an empty DataTable with
                // no columns is bound.
                Priors = DataAccess.RunSqlQuerywithDataTable(unionQuestionary + ";");
            }
            // Second pass: it walks the same years and rebuilds the same table names, so lookups
            // run only for years whose tables exist.
            for (int j = startYear; j < schoolYear; j++)
            {
                string sqlyy = String.Format("{0:00}{1:00}", j % 100, (j + 1) % 100);
                string DB = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", sqlyy, building_number);
                if (SqlGenericFunctions.TableExists(DB))
                {
                    string DBcons = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Consequences", sqlyy, building_number);
                    string consequenceStaticTable = "static_discipline_action_taken";
                    string DBviol = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Violations", sqlyy, building_number);
                    string violationStaticTable = "static_discipline_problem_behavior";
                    // Behavior lookup as dvalue/dtext pairs. It combines the static codes in
                    // effect for the current school year, not the prior year being read, with that
                    // year's non-empty Violations entries.
                    DataTable cds = DataAccess.RunSqlQuerywithDataTable("SELECT BehaviorCode AS dvalue, BehaviorType AS dtext FROM `" + violationStaticTable + "` " +
                        "WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolYear.ToString() + ") " + 
                        "AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolYear.ToString() + ") " + 
                        "UNION SELECT ViolationNumber AS dvalue, Violation AS dtext FROM `" + DBviol + @"` WHERE Violation <> '';");
                    // Action lookup combining all static action codes with that year's non-empty
                    // Consequences entries. Unlike the behavior list, it has no year-range filter.
                    DataTable dds = DataAccess.RunSqlQuerywithDataTable("SELECT ActionCode AS dvalue, ActionType AS dtext FROM `" + consequenceStaticTable + @"` UNION SELECT ConsequenceNumber AS dvalue, Consequence AS dtext FROM `" + DBcons + @"` WHERE Consequence <> '';");
                    for (int i = 0; i < Priors.Rows.Count; i++)
                    {
                        // Only rows tagged with this year are resolved, so each row's codes are
                        // read against its own year's tables.
                        if (Priors.Rows[i]["Year"].ToString() == sqlyy)
                        {
                            // DataTable.Select with an expression such as "dvalue = 12" returns
                            // the matching lookup rows, and the text of the first match is used.
                            string filter = "dvalue = " + Priors.Rows[i]["ViolationCode"].ToString();
                            DataRow[] dr_drop = cds.Select(filter);
                            if (dr_drop.Length != 0)
                            {
                                Priors.Rows[i]["PriorsProblemBehavior"] = dr_drop[0]["dtext"].ToString();
                            }
                            filter = "dvalue = " + Priors.Rows[i]["ConsequenceCode1"].ToString();
                            DataRow[] dr_drop2 = dds.Select(filter);
                            if (dr_drop2.Length != 0)
                            {
                                Priors.Rows[i]["PriorsAction1"] = dr_drop2[0]["dtext"].ToString();
                            }
                            // ConsequenceCode2 is resolved against the same action list as
                            // ConsequenceCode1.
                            filter = "dvalue = " + Priors.Rows[i]["ConsequenceCode2"].ToString();
                            dr_drop2 = dds.Select(filter);
                            if (dr_drop2.Length != 0)
                            {
                                Priors.Rows[i]["PriorsAction2"] = dr_drop2[0]["dtext"].ToString();
                            }
                        }
                    }
                }
            }
            gv_priors.DataSource = Priors;
            gv_priors.DataBind();
        }
        update_panel_priors.Update();
    }

    /// <summary>
    /// Same two-pass approach as LoadPriors_CurrentBuildingOnly, widened to every building in the
    /// session's building list. Building and BuildingName columns are added so rows can be told
    /// apart in the grid and matched to their building's code tables.
    /// </summary>
    protected void LoadPriors_MultipleBuildings()
    {
        DataTable dtAll = new DataTable();
        DataColumn dataColumnBuilding = new DataColumn();
        dataColumnBuilding.DataType = System.Type.GetType("System.String");
        dataColumnBuilding.ColumnName = "building_number";
        dtAll.Columns.Add(dataColumnBuilding);

        short schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        int startYear = 2009;

        if (schoolYear > startYear)
        {
            string unionQuestionary = "";

            int building_number = 0;
            string buildingName;
            // The building count is read from Session and unboxed as a short, so the stored value
            // must be a boxed short or the cast throws.
            short numOfZENRETIXBuildings = (short)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            for (short j = 0; j < numOfZENRETIXBuildings; j++)
            {
                building_number = System.Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(j).lic_Number);
                buildingName = Lic_Specs.GetABuildingSpecsByIndex(j).lic_Name.ToString();
                for (int i = startYear; i < schoolYear; i++)
                {
                    // Buildings whose license number converts to 0 are skipped in both passes.
                    if (building_number != 0)
                    {
                        string sqlyy = String.Format("{0:00}{1:00}", i % 100, (i + 1) % 100);
                        string DB = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", sqlyy, building_number);

                        if (SqlGenericFunctions.TableExists(DB))
                        {
                            // Example: for school year 2016 with two buildings, each having tables
                            // for 1415 and 1516, four SELECTs are joined by three UNIONs.
                            if (unionQuestionary.Length > 0) { unionQuestionary += " UNION "; }
                            string systemTimeZone = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
                            unionQuestionary += "SELECT AutoSequenceID ";
                            unionQuestionary += ", StuRefNum ";
                            unionQuestionary += ", DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS PriorsDate ";
                            unionQuestionary += ", (CASE WHEN TIME(DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + systemTimeZone + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime ";
                            unionQuestionary += ", ViolationCode ";
                            unionQuestionary += ", ' ' AS PriorsProblemBehavior ";
                            unionQuestionary += ", ConsequenceCode1 ";
                            unionQuestionary += ", ' ' AS PriorsAction1 ";
                            unionQuestionary += ", ConsequenceCode2 ";
                            unionQuestionary += ", ' ' AS PriorsAction2 ";
                            unionQuestionary += ", Locations ";
                            unionQuestionary += ", IncidentLocation ";
                            unionQuestionary += ", ReportingPerson ";
                            unionQuestionary += ", Comment1 ";
                            unionQuestionary += ", Comment2 ";
                            unionQuestionary += ", DATE_FORMAT(RemovalDate, '%c/%e/%Y') AS RemovalDate ";
                            unionQuestionary += ", BehaviorIncidentNumber";
                            unionQuestionary += ", LengthInDays";
                            unionQuestionary += ", WeaponType";
                            unionQuestionary += ", UnSafeChoice";
                            unionQuestionary += ", Severity";
                            unionQuestionary += ", Motivation";
                            unionQuestionary += ", SeclusionRestraint";
                            unionQuestionary += ", ExpulsionZeroTolerance";
                            unionQuestionary += ", UpdateDate ";
                            unionQuestionary += ", " + sqlyy + " AS Year ";
                            // Building and BuildingName identify the source building, both for the
                            // grid and for the building check in the second pass.
                            unionQuestionary += ", " + building_number.ToString() + " AS Building ";
                            unionQuestionary += ", '" + buildingName + "' AS BuildingName ";
                            unionQuestionary += "FROM " + DB + " ";
                            unionQuestionary += "WHERE StuRefNum = " + pStuRefNum + " ";
                        }
                    }
                }
            }
            DataTable Priors = new DataTable();
            if (unionQuestionary.Length > 0)
            {
                Priors = DataAccess.RunSqlQuerywithDataTable(unionQuestionary + ";");
            }

            // Second pass: it repeats the building and year loops so that each building-year's own
            // Violations and Consequences tables are loaded once.
            for (short j = 0; j < numOfZENRETIXBuildings; j++)
            {
                building_number = System.Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(j).lic_Number);
                for (int i = startYear; i < schoolYear; i++)
                {
                    if (building_number != 0)
                    {
                        string sqlyy = String.Format("{0:00}{1:00}", i % 100, (i + 1) % 100);
                        string DB = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", sqlyy, building_number);
                        if (SqlGenericFunctions.TableExists(DB))
                        {
                            string DBcons = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Consequences", sqlyy, building_number);
                            string consequenceStaticTable = "static_discipline_action_taken";
                            string DBviol = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Violations", sqlyy, building_number);
                            string violationStaticTable = "static_discipline_problem_behavior";
                            DataTable cds = DataAccess.RunSqlQuerywithDataTable("SELECT BehaviorCode AS dvalue, BehaviorType AS dtext FROM `" + violationStaticTable + "` " +
                                "WHERE (StartYearAsOfFall IS NULL OR StartYearAsOfFall <= " + schoolYear.ToString() + ") " +
                                "AND (EndYearAsOfFall IS NULL OR EndYearAsOfFall >= " + schoolYear.ToString() + ") " +
                                "UNION SELECT ViolationNumber AS dvalue, Violation AS dtext FROM `" + DBviol + @"` WHERE Violation <> '';");
                            DataTable dds = DataAccess.RunSqlQuerywithDataTable("SELECT ActionCode AS dvalue, ActionType AS dtext FROM `" + consequenceStaticTable + @"` UNION SELECT ConsequenceNumber AS dvalue, Consequence AS dtext FROM `" + DBcons + @"` WHERE Consequence <> '';");

                            for (int k = 0; k < Priors.Rows.Count; k++)
                            {
                                string year = Priors.Rows[k]["Year"].ToString();
                                // Matching on both year and building makes each row read its codes
                                // from the tables of the building and year it came from.
                                int cur_building = Convert.ToInt32(Priors.Rows[k]["Building"]);
                                if (year == sqlyy && cur_building == building_number)
                                {
                                    string filter = "dvalue = " + Priors.Rows[k]["ViolationCode"].ToString();
                                    DataRow[] dr_drop = cds.Select(filter);
                                    if (dr_drop.Length != 0)
                                    {
                                        Priors.Rows[k]["PriorsProblemBehavior"] = dr_drop[0]["dtext"].ToString();
                                    }
                                    filter = "dvalue = " + Priors.Rows[k]["ConsequenceCode1"].ToString();
                                    DataRow[] dr_drop2 = dds.Select(filter);
                                    if (dr_drop2.Length != 0)
                                    {
                                        Priors.Rows[k]["PriorsAction1"] = dr_drop2[0]["dtext"].ToString();
                                    }
                                    filter = "dvalue = " + Priors.Rows[k]["ConsequenceCode2"].ToString();
                                    dr_drop2 = dds.Select(filter);
                                    if (dr_drop2.Length != 0)
                                    {
                                        Priors.Rows[k]["PriorsAction2"] = dr_drop2[0]["dtext"].ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The result is bound only to the multiple-buildings grid; gv_priors is not touched
            // here.
            gv_priors_multiple_buildings.DataSource = Priors;
            gv_priors_multiple_buildings.DataBind();
        }
        update_panel_priors_multiple_buildings.Update();
    }

    #endregion
}
