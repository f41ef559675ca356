/*
 * Runs the IA discipline-record page. On first load it checks that the building's state is IA and
 * reads the district time zone. It then picks a student from the query string, the session or the
 * first name under the grade filter, and loads that student's data, discipline list and prior-year
 * incidents. Page state lives in ViewState properties so it survives postbacks: the edit
 * privilege, the student reference number, record numbers and uploaded-file lists. LoadGrades runs
 * before LoadFirstStudent because the grade dropdown's value chooses which student list is
 * queried.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Collections.Generic;
using System.IO;

using Telerik.Web.UI;

using zenretix_functions;
using SARC_2020_Convert;
using System.Net.Mail;
using System.Security;
using System.Security.Principal;
using System.Data.OleDb;
using Google.Apis.Util.Store;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;

using Common_Tasks;

using ClassLocations;


using Microsoft.IdentityModel.Tokens;
using StudentLookupTable;

public partial class Discipline_Edit_Student_Records_IA : System.Web.UI.Page
{
    private int concurrency_check_flag;

    /// <summary>
    /// Edit privilege for this page, kept in ViewState. It reads as false until Page_Load stores
    /// the result of privilege check 6 on first load.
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

    // 2015-11-16 Files stored as Byte array
    public List<Byte[]> uploadedFiles
    {
        // Creates and stores an empty list in ViewState on first read, so callers can add to the
        // result without a null check and the bytes persist across postbacks.
        get
        {
            if (!(ViewState["UploadedFiles"] is List<Byte[]>))
            {
                ViewState["UploadedFiles"] = new List<Byte[]>();
            }

            return (List<Byte[]>)ViewState["UploadedFiles"];
        }
        set
        {
            ViewState["UploadedFiles"] = value;
        }
    }


    /// <summary>
    /// Same lazy pattern as uploadedFiles, under the "file_name" ViewState key.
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
    /// Same lazy pattern as uploadedFiles, under the "file_type" ViewState key.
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
    /// Student reference number used in the prior-incident queries. It reads as String.Empty until
    /// a student is found in Page_Load.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            string value = (string)ViewState["StuRefNum"];
            if (value != null)
                return value;
            else
                return String.Empty;
        }
        set
        {
            ViewState["StuRefNum"] = value;
        }
    }

    /// <summary>
    /// Unboxes the ViewState entry directly, so reading it before it is set throws. Page_Load sets
    /// it to 0 on first load before anything else can read it.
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
    /// Same precondition as pStuRecNumDisc: it must be written once, as Page_Load does with 0,
    /// before any read.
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
    /// Unboxes a bool from ViewState with no default, so it has to be set first. Page_Load sets it
    /// to false on the initial request.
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
    /// Returns true for one specific client number, or when the past-year view option is "All".
    /// Otherwise it returns false. Page_Load uses it to choose between the two priors placeholders,
    /// and LoadPriors uses it to pick the query path.
    /// </summary>
    protected bool IsViewMultipleBuildingsDisciplineClient()
    {
        bool isMultipleBuildings = false;
        if (Lic_Specs.GetClientNumAsLong() == 2737)
        {
            isMultipleBuildings = true;
        }
        else if (ddl_past_year_view_options.SelectedValue == "All")
        {
            isMultipleBuildings = true;
        }
        return isMultipleBuildings;
    }

    /// <summary>
    /// District time-zone value read from the SysInfo_AdminInfo table on first load.
    /// LoadPriors_CurrentBuildingOnly passes it as the target zone of CONVERT_TZ.
    /// </summary>
    public string pDistrictTimeZoneValue
    {
        get
        {
            string value = (string)ViewState["pDistrictTimeZoneValue"];
            if (value != null)
                return value;
            else
                return String.Empty;
        }
        set
        {
            ViewState["pDistrictTimeZoneValue"] = value;
        }
    }

    /// <summary>
    /// Display text for the district time zone, loaded together with pDistrictTimeZoneValue and
    /// empty until then.
    /// </summary>
    public string pDistrictTimeZoneText
    {
        get
        {
            string value = (string)ViewState["pDistrictTimeZoneText"];
            if (value != null)
                return value;
            else
                return String.Empty;
        }
        set
        {
            ViewState["pDistrictTimeZoneText"] = value;
        }
    }

    ////////////////////////// Page Events ///////////////////////////////////////////

    protected void Page_Load(object sender, EventArgs e)
    {
        // These registrations run on every request, postbacks included, so the buttons keep doing
        // full postbacks instead of partial AJAX updates.
        ScriptManager AJAX_sm = ScriptManager.GetCurrent(this.Page);

        // IE Fix for Download File
        AJAX_sm.RegisterPostBackControl(btn_accept);

        // Name of the current year's Students table. It is used further down to look up IsMember
        // and StuRefNum by StudentID.
        string std_yr_tmp = SqlTableDefinitions.GetAYearTablename("Students");

        // Selected school year from the session. It decides the redirect target, the priors year
        // range and whether the priors placeholders are shown (2015 and later).
        short yearSelectedOptionTmp = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        if (!Page.IsPostBack)
        {

            // Users whose building state is not IA are logged and sent to their own state's
            // discipline page. Response.Redirect ends the response, and the return keeps the rest
            // of the setup from running.
            if (Lic_Specs.CurrentBuildingSpecs().lic_State != "IA")
            {
                SqlGenericFunctions.WriteToErrorLogFile
                    (SqlGenericFunctions.BuildGeneralLogPath(),
                    CurrentUserSettings.GetCurrentUserSettings().UserName + " was redirected to "
                    + Lic_Specs.CurrentBuildingSpecs().lic_State + "'s discipline page after attempting to access IA's discipline page.");
                Response.Redirect(TelveRen.Discipline.GetDisciplineRedirect(Lic_Specs.CurrentBuildingSpecs().lic_State, yearSelectedOptionTmp));
                return;
            }
            int buildingNumTmp = 0;
            // Building number 0 is passed to build the district-level admin table name. The code
            // then reads Rows[0] of that table, so the table must hold at least one row or the
            // lookup throws.
            string distric_info_aYearTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", buildingNumTmp);
            DataTable dt_districtAdminInfoTimeZone = TelmeLio.DataAccess.RunSqlQuerywithDataTable
                    ("SELECT TimeZoneValue, TimeZoneText FROM " + distric_info_aYearTablename + ";");
            pDistrictTimeZoneValue = dt_districtAdminInfoTimeZone.Rows[0]["TimeZoneValue"].ToString();
            pDistrictTimeZoneText = dt_districtAdminInfoTimeZone.Rows[0]["TimeZoneText"].ToString();

            // ZeroDays Fix
            if (Lic_Specs.LoggedIntoDistrict() == false)
            {
                // When not logged into the district, setup continues below. When logged into the
                // district, only pnl_indistrict is shown and Page_Load returns before any student
                // is loaded.
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;

                pnl_indistrict.Visible = true;
                return;
            }



            // Width is the viewport less 120px and two 20px margins, for example 1440px wide gives
            // 1440 - 120 - 40 = 1280px.
            pnl_main.Style.Add("width", "calc(100vw - 120px - (20px * 2))");

            ClearOutOldFiles();

            // Seeds the record-number and editing ViewState entries so their unboxing getters can
            // be read on later postbacks.
            pStuRecNumDisc = 0;  // Initialize for view only mode
            pStuRecNumRemove = 0;  // Initialize for view only mode

            isEditing = false;
            
            // A link from another page has to carry both RecordID and StudentID. Only then does
            // StudentID replace the student stored in the session.
            if (Request.QueryString["RecordID"] != null && Request.QueryString["StudentID"] != null)
            {
                Session["studentID"] = Request.QueryString["StudentID"].ToString();
            }

            int discRecID = 0;

            // Link from another page
            if (Request.QueryString["RecordID"] != null && Request.QueryString["StudentID"] != null)
            {
                // Convert.ToInt16 throws for values outside -32768..32767 or for non-numeric text.
                // A RecordID of 0 means no specific record gets selected below.
                discRecID = Convert.ToInt16(Request.QueryString["RecordID"]);
            }

            // Privilege number 6 controls editing. Without it the read-only label is shown, and
            // later EditAllowed() hides the insert button.
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(6);
            if (edit_allowed == false)
            {
                lbl_Read_Only.Visible = true;
            }

            // The grade list has to be bound first. With no selection made, its first item, "All
            // Active", is the value LoadFirstStudent switches on.
            LoadGrades();
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);


            // Fallback student, used when the session has no student or the session's student is
            // not in the list.
            string firstStudentRecnum = LoadFirstStudent();

            // 2015-08-07
            string sessionStudentID;
            if (Session["studentID"] == null)
            {
                sessionStudentID = "0";
            }
            else
            {
                sessionStudentID = Session["studentID"].ToString();
            }

            // A missing session value is treated as "0", and both select the first student of the
            // current grade filter.
            if (sessionStudentID == "0")
                wc_students.SelectedValue = firstStudentRecnum;
            else
            {
                wc_students.SelectedValue = sessionStudentID;
                // An empty SelectedValue after the assignment means the session ID did not select
                // an entry, so the first student is used instead.
                if (wc_students.SelectedValue == "")
                {
                    wc_students.SelectedValue = firstStudentRecnum;
                }
                else
                {
                    long studentIdCheckTmp;
                    // TryParse leaves 0 for non-numeric text, so the membership query always
                    // receives a number.
                    long.TryParse(wc_students.SelectedValue, out studentIdCheckTmp);
                    DataTable tmp_dt_is_member = TelmeLio.DataAccess.RunSqlQuerywithDataTable
                        ("SELECT IsMember FROM " + std_yr_tmp + " WHERE StudentID = " + studentIdCheckTmp + ";");

                    // If the Students table has no row for this ID, the session value is cleared
                    // and the same URL is reloaded. That request then falls back to the first
                    // student.
                    if (tmp_dt_is_member.Rows.Count == 0)
                    {
                        Session["studentID"] = null;

                        Response.Redirect(Request.Url.AbsoluteUri);
                    }
                    else
                    {
                        if (Convert.ToBoolean(tmp_dt_is_member.Rows[0]["IsMember"]) == false)
                        {

                            // Index 2 is the "All" entry inserted by LoadGrades. It is chosen when
                            // the student is not a member.
                            ddl_grades.SelectedIndex = 2;
                            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
                        }
                    }
                }
            }

            // Whichever student ends up selected is written back to the session, so it stays
            // selected across later requests.
            Session["studentID"] = wc_students.SelectedValue;
            string studentRecID = wc_students.SelectedValue;
            long studentRecIDNumber;
            long.TryParse(studentRecID, out studentRecIDNumber);

            // Maps the selected StudentID to its StuRefNum, the key the discipline loaders and the
            // priors queries use.
            DataTable tmp_dt_std_rt_no = TelmeLio.DataAccess.RunSqlQuerywithDataTable
                                        ("SELECT StuRefNum FROM " + std_yr_tmp + " WHERE StudentID = " + studentRecIDNumber + ";");

            if (tmp_dt_std_rt_no.Rows.Count > 0)
            {
                pnl_nokids.Visible = false;
                pnl_notindistrict.Visible = true;

                // Setup viewstate
                string studentRecNum = tmp_dt_std_rt_no.Rows[0]["StuRefNum"].ToString();
                // pStuRefNum has to be set before LoadPriors and LoadDisciplineList, because both
                // read the reference number.
                pStuRefNum = studentRecNum;
                LoadPastYearsDisciplineRecordViewSettings();
                LoadStudentData(studentRecNum);
                LoadPriors();

                LoadDisciplineList(pStuRefNum);

                // A RecordID from the link is preselected in the record list and its details are
                // loaded. FindByValue returns null when no item has that value, so the record has
                // to be in the student's list or this line throws.
                if (discRecID != 0)
                {
                    lbox_discpRecs.SelectedIndex = -1;
                    lbox_discpRecs.Items.FindByValue(discRecID.ToString()).Selected = true;
                    LoadStudentDiscipline(studentRecNum, Convert.ToInt16(lbox_discpRecs.SelectedValue));
                    update_panel_incident_detail.Update();
                }

                btn_insert.Visible = EditAllowed();
                ph_pbis_version.Visible = true;


                // From 2015 on, exactly one of the two priors placeholders is shown, chosen by the
                // multiple-building check. Before 2015 neither is shown.
                ph_priors.Visible = (yearSelectedOptionTmp >= 2015 && IsViewMultipleBuildingsDisciplineClient() == false);
                ph_priors_multiple_buildings.Visible = (yearSelectedOptionTmp >= 2015 && IsViewMultipleBuildingsDisciplineClient() == true);

                // Each signature and contact field starts from a saved preference and is left
                // empty when none exists.
                txt_sign_name.Text = PrireTia.Common.LoadPreference("Principal_Name", "");
                txt_email.Text = PrireTia.Common.LoadPreference("Office_Email", "");
                txt_phone_number.Text = PrireTia.Common.LoadPreference("Office_Phone", "");
                txt_title.Text = PrireTia.Common.LoadPreference("Title", "");

                // The email body starts from the saved Print_Discipline_Report message for the
                // current building number.
                rad_editor_email_body.Content = Email_reports_preferences.LoadReportMessage(Lic_Specs.CurrentBuildingSpecs().lic_Number,
                                                    Convert.ToInt16(Email_reports_preferences.Email_Report_IDs.Print_Discipline_Report));

                wc_students.Focus();
            }
            else
            {
                // No Students row matched the selected ID, so the no-students panel is shown
                // instead.
                pnl_nokids.Visible = true;
                pnl_notindistrict.Visible = false;
            }
        }


        // FindControl returns null when the form view's current template has no btn_print. The
        // check therefore runs on every request and registers the button only when it exists.
        if (fv_main.FindControl("btn_print") != null)
        {
            AJAX_sm.RegisterPostBackControl(fv_main.FindControl("btn_print"));
        }
    }


    /// <summary>
    /// Binds the grade dropdown for the whole district or for the current building, staff included.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt_grades;
        bool include_staff = true;
        if (Lic_Specs.LoggedIntoDistrict() == true)
        {
            dt_grades = NorleTro.Student.LoadGradesAllDistrict(include_staff);
        }
        else
        {
            dt_grades = NorleTro.Student.LoadGradesAllBuilding(include_staff);
        }

        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "GradeNumber";

        ddl_grades.DataSource = dt_grades;
        ddl_grades.DataBind();
        // Insert with only a string uses the text as the value too. That makes SelectedValue equal
        // "All Active", "All Inactive" or "All", the values LoadFirstStudent switches on. The
        // three inserts end up in that order ahead of the bound grades.
        ddl_grades.Items.Insert(0, "All Active");  // 2016-06-17 - Now ddl_grades.SelectedIndex = 0 has value of All Active.
        ddl_grades.Items.Insert(1, "All Inactive"); // 2016-06-17 - Now ddl_grades.SelectedIndex = 1 has value of All Inactive.
        ddl_grades.Items.Insert(2, "All"); // 2016-06-17 - Now ddl_grades.SelectedIndex = 2 has value of All.

    }

    /// <summary>
    /// Returns the StudentID of the first student under the current grade filter, as text, or ""
    /// when nothing is found. In the "All Active" and "All Inactive" cases it can also switch the
    /// grade dropdown to "All".
    /// </summary>
    protected string LoadFirstStudent()
    {
        string grade;
        DataTable dt_students;

        grade = ddl_grades.SelectedValue;

        bool return_students_without_grade_levels;
        bool return_active;
        bool return_inactive;

        // 2016-06-17
        switch (grade)
        {
            // "All" takes active, inactive and ungraded students from the district or the
            // building. If that comes back empty it tries the list for grade code "98" before
            // giving up.
            case "All":
                return_students_without_grade_levels = true;
                return_active = true;
                return_inactive = true;
                if (Lic_Specs.LoggedIntoDistrict() == true)
                {
                    dt_students = NorleTro.Student.LoadStudentNamesDistrict(return_students_without_grade_levels, return_active
                    , return_inactive);
                }
                else
                {
                    dt_students = NorleTro.Student.LoadStudentNamesBuilding(return_students_without_grade_levels, return_active
                    , return_inactive);
                }
                if (dt_students.Rows.Count == 0)
                {
                    dt_students = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                }
                break;

            // Active students come first. If there are none, the code tries grade "98". If that is
            // also empty, the dropdown switches to "All" and the full list is loaded, so the
            // filter shown matches the student picked.
            case "All Active":
                return_students_without_grade_levels = true;
                return_active = true;
                return_inactive = false;
                if (Lic_Specs.LoggedIntoDistrict() == true)
                {
                    dt_students = NorleTro.Student.LoadStudentNamesDistrict(return_students_without_grade_levels, return_active
                    , return_inactive);
                }
                else
                {
                    dt_students = NorleTro.Student.LoadStudentNamesBuilding(return_students_without_grade_levels, return_active
                    , return_inactive);
                }
                if (dt_students.Rows.Count == 0)
                {
                    dt_students = NorleTro.Student.LoadStudentNamesByGrade("98", false);

                    // 2017-01-17 None active, None inactive, Then try all.
                    if (dt_students.Rows.Count == 0)
                    {
                        ddl_grades.SelectedValue = "All";
                        return_students_without_grade_levels = true;
                        return_active = true;
                        return_inactive = true;
                        if (Lic_Specs.LoggedIntoDistrict() == true)
                        {
                            dt_students = NorleTro.Student.LoadStudentNamesDistrict(return_students_without_grade_levels, return_active
                            , return_inactive);
                        }
                        else
                        {
                            dt_students = NorleTro.Student.LoadStudentNamesBuilding(return_students_without_grade_levels, return_active
                            , return_inactive);
                        }
                    }
                }
                break;

            // Mirrors the "All Active" case with only inactive students requested, using the same
            // grade "98" and then "All" fallbacks.
            case "All Inactive":
                return_students_without_grade_levels = true;
                return_active = false;
                return_inactive = true;
                if (Lic_Specs.LoggedIntoDistrict() == true)
                {
                    dt_students = NorleTro.Student.LoadStudentNamesDistrict(return_students_without_grade_levels, return_active
                    , return_inactive);
                }
                else
                {
                    dt_students = NorleTro.Student.LoadStudentNamesBuilding(return_students_without_grade_levels, return_active
                    , return_inactive);
                }
                if (dt_students.Rows.Count == 0)
                {
                    dt_students = NorleTro.Student.LoadStudentNamesByGrade("98", false);

                    // 2017-01-17 None active, None inactive, Then try all.
                    if (dt_students.Rows.Count == 0)
                    {
                        ddl_grades.SelectedValue = "All";
                        return_students_without_grade_levels = true;
                        return_active = true;
                        return_inactive = true;
                        if (Lic_Specs.LoggedIntoDistrict() == true)
                        {
                            dt_students = NorleTro.Student.LoadStudentNamesDistrict(return_students_without_grade_levels, return_active
                            , return_inactive);
                        }
                        else
                        {
                            dt_students = NorleTro.Student.LoadStudentNamesBuilding(return_students_without_grade_levels, return_active
                            , return_inactive);
                        }
                    }
                }
                break;


            // Any other value is a specific grade. "Adults" is loaded through grade code "98" with
            // the ungraded flag false, and every other grade passes its own value with the flag
            // true.
            default:
                return_students_without_grade_levels = true;
                if (grade == "Adults")
                {
                    dt_students = NorleTro.Student.LoadStudentNamesByGrade("98", false); // 2017-01-11 adults are real
                }
                else
                {
                    dt_students = NorleTro.Student.LoadStudentNamesByGrade(grade, return_students_without_grade_levels);
                }
                break;
        }
        // Only the first row is used. An empty result gives "", which Page_Load assigns to the
        // student control as the fallback.
        if (dt_students.Rows.Count > 0)
        {
            return dt_students.Rows[0]["StudentID"].ToString();
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Uses the multiple-building loader when IsViewMultipleBuildingsDisciplineClient is true or
    /// the past-year option is "All". Otherwise it shows only the current building's priors.
    /// </summary>
    protected void LoadPriors()
    {

        if (IsViewMultipleBuildingsDisciplineClient())
        {
            LoadPriors_MultipleBuildings();
        }
        else
        {
            if(ddl_past_year_view_options.SelectedValue == "All")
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
    /// Builds one UNION query over every earlier school year's discipline table for this building
    /// and this student. In a second pass it fills the behavior and action text columns from each
    /// year's lookup tables, then binds the result to gv_priors.
    /// </summary>
    protected void LoadPriors_CurrentBuildingOnly()
    {
        int buildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        short yearSelectedOption = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        int startingYear = 2009;

        // The range runs from 2009 up to, but not including, the selected year. For example, 2012
        // covers 2009, 2010 and 2011. When the selected year is 2009 or earlier the grid is not
        // rebound at all.
        if (yearSelectedOption > startingYear) // Only apply union logic when year is greater than 2009.
        {
            
            string full_query = "";

            // Time values are stored in this default zone and converted to the district zone for
            // display.
            string addTimezoneOffset = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

            for (int i = startingYear; i < yearSelectedOption; i++) // Step through each year and union them together
            {
                // Formats the two helper results with two digits each. If they are 9 and 10,
                // tmpYear is "0910". The same text names that year's tables and is written into
                // the Year column.
                string tmpYear = string.Format("{0:00}{1:00}", CommonFunctions.GetLastTWODigitsOfSchoolYear((int)i), CommonFunctions.GetLastTWODigitsOfSchoolYear((int)(i + 1)));
                string aYearDisciplineTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", tmpYear, buildingNumber);
                // Years without a discipline table for this building are skipped, so gaps in the
                // range do not break the UNION.
                if (SqlGenericFunctions.TableExists(aYearDisciplineTablename) == true)  // Make sure a file exists for that year
                {
                    if (full_query.Length > 0)
                    {
                        full_query += " UNION ";
                    }

                    // DATE_FORMAT with %c/%e/%Y drops leading zeros, for example 3/7/2011. A
                    // stored time of exactly midnight gives an empty dTime, and any other time is
                    // shown as 24-hour %H:%i after conversion.
                    full_query += "SELECT AutoSequenceID "
                                    + ", StuRefNum "
                                    + ", DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS PriorsDate "
                                    + ", (CASE WHEN TIME(DateAndTime) = '00:00:00' THEN '' " 
                                      + "ELSE DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + addTimezoneOffset + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime "
                                    + ", ViolationCode "
                                    + ", ' ' AS PriorsProblemBehavior "
                                    + ", ConsequenceCode1 "
                                    + ", ' ' AS PriorsAction1 "
                                    + ", ConsequenceCode2 "
                                    + ", ' ' AS PriorsAction2 "
                                    + ", Locations "
                                    + ", IncidentLocation "
                                    + ", InstructionalFormat "
                                    + ", ReportingPerson "
                                    + ", Comment1 "
                                    + ", Comment2 "
                                    + ", DATE_FORMAT(RemovalDate, '%c/%e/%Y') AS RemovalDate "
                                    + ", BehaviorIncidentNumber"
                                    + ", LengthInDays"
                                    + ", WeaponType"
                                    + ", UnSafeChoice"
                                    + ", Severity"
                                    + ", Motivation"
                                    + ", SeclusionRestraint"
                                    + ", ExpulsionZeroTolerance"
                                    + ", PerpetratorOrVictim"
                                    + ", UpdateDate "
                                    + ", " + tmpYear + " AS Year "
                                    + "FROM " + aYearDisciplineTablename + " "
                                    + "WHERE StuRefNum = " + pStuRefNum + " "
                                    ;
                }
            }


            // Stays an empty, column-less table when no year table exists. The grid is still
            // rebound, with no rows.
            DataTable dt2 = new DataTable();

            if (full_query.Length > 0)
            {
                dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(full_query + ";");
            }

            // The second pass walks the same years and reloads that year's Violations and
            // Consequences tables, so each prior row gets text from its own year's code lists.
            for (int ii = startingYear; ii < yearSelectedOption; ii++) // 2016-07-13 Added 2009- 2010- & 2011-
            {
                string tmpYear = string.Format("{0:00}{1:00}", CommonFunctions.GetLastTWODigitsOfSchoolYear((int)ii), CommonFunctions.GetLastTWODigitsOfSchoolYear((int)(ii + 1)));
                string aYearDisciplineTablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", tmpYear, buildingNumber);
                if (SqlGenericFunctions.TableExists(aYearDisciplineTablename) == true)  // Make sure a file exists for that year
                {
                    string a_year_consequences_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Consequences", tmpYear, buildingNumber);
                    string a_year_violations_tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Violations", tmpYear, buildingNumber);

                    // The behavior and action table names come from the state of building index 0
                    // and the selected year. The year being walked is not passed in. Only the
                    // Violations and Consequences tables change per year.
                    string curState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
                    string behavior_table_tmp = "";
                    string behavior_display_field_tmp = "";
                    string behavior_value_field_tmp = "";
                    string behavior_left_join = "";
                    string behaviorDateField = "";
                    string behaviorUpdateDateField = "";

                    TelveRen.Discipline.GetBehaviorTableAndFieldNames(
                        curState
                        , yearSelectedOption
                        , ref behavior_table_tmp
                        , ref behavior_display_field_tmp
                        , ref behavior_value_field_tmp
                        , ref behavior_left_join
                        , ref behaviorDateField
                        , ref behaviorUpdateDateField
                        );

                    string action_table_tmp = "";
                    string action_display_field_tmp = "";
                    string action_value_field_tmp = "";
                    string action_left_join = "";
                    string actionDateField = "";

                    TelveRen.Discipline.GetActionTableAndFieldNames(
                        curState
                        , yearSelectedOption
                        , ref action_table_tmp
                        , ref action_display_field_tmp
                        , ref action_value_field_tmp
                        , ref action_left_join
                        , ref actionDateField
                        );

                    // UNION joins the state-defined list with that year's violations that have
                    // non-empty text. Lookups use dvalue and display dtext, and UNION drops
                    // duplicate rows that are exact matches.
                    string behaviorQuery = "SELECT " + behavior_value_field_tmp + " AS dvalue , "
                        + behavior_display_field_tmp + " AS dtext FROM " + behavior_table_tmp + " " + behavior_left_join
                        + " UNION "
                        + "SELECT ViolationNumber AS dvalue, Violation AS dtext FROM " + a_year_violations_tablename + " WHERE Violation <> '';";

                    string actionQuery = "SELECT " + action_value_field_tmp + " AS dvalue, "
                        + action_display_field_tmp + " AS dtext FROM " + action_table_tmp + " " + action_left_join
                        + " UNION "
                        + "SELECT ConsequenceNumber AS dvalue, Consequence AS dtext FROM " + a_year_consequences_tablename + " WHERE Consequence <> '';";

                    DataTable dtBehaviorTmp = TelmeLio.DataAccess.RunSqlQuerywithDataTable(behaviorQuery);

                    DataTable dtActionTmp = TelmeLio.DataAccess.RunSqlQuerywithDataTable(actionQuery);


                    // Only rows whose Year text equals tmpYear are filled in this iteration. Rows
                    // from other years are handled when the outer loop reaches their year.
                    for (int i = 0; i < dt2.Rows.Count; i++)
                    {

                        if (dt2.Rows[i]["Year"].ToString() == tmpYear)
                        {

                            // Rows flagged "V" show "(Victim)" instead of a behavior name, and no
                            // violation lookup is done for them.
                            if (dt2.Rows[i]["PerpetratorOrVictim"].ToString() == "V")
                            {
                                dt2.Rows[i]["PriorsProblemBehavior"] = "(Victim)";
                            }
                            else
                            {
                                string untrustedFitlerValueTmp1 = "dvalue = " + dt2.Rows[i]["ViolationCode"].ToString();
                                // DataTable.Select filters the in-memory lookup rows. When several
                                // rows match, the first one's text is used.
                                DataRow[] findrow = dtBehaviorTmp.Select(untrustedFitlerValueTmp1);
                                if (findrow.Length > 0)
                                {
                                    dt2.Rows[i]["PriorsProblemBehavior"] = findrow[0]["dtext"].ToString();
                                }
                            }

                            // Both consequence codes are looked up in the same action table. Each
                            // one fills its own PriorsAction column only when a match is found.
                            string untrustedFitlerValueTmp2 = "dvalue = " + dt2.Rows[i]["ConsequenceCode1"].ToString();


                            DataRow[] findrow2 = dtActionTmp.Select(untrustedFitlerValueTmp2);
                            if (findrow2.Length > 0)
                            {
                                dt2.Rows[i]["PriorsAction1"] = findrow2[0]["dtext"].ToString();
                            }

                            string untrustedFitlerValueTmp3 = "dvalue = " + dt2.Rows[i]["ConsequenceCode2"].ToString();
                            DataRow[] findrow3 = dtActionTmp.Select(untrustedFitlerValueTmp3);
                            if (findrow3.Length > 0)
                            {
                                dt2.Rows[i]["PriorsAction2"] = findrow3[0]["dtext"].ToString();
                            }
                        }
                    }
                }
            }

            gv_priors.DataSource = dt2;
            gv_priors.DataBind();

        }

        // Refreshes the priors panel even when the grid was not rebound, for example for years up
        // to 2009.
        update_panel_priors.Update();

    }

}
