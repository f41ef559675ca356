/*
 * Drives a page for viewing and editing student discipline records in buildings whose state is
 * "MN", for school year 2025 and later, and redirects to another page for any other state or year.
 * Per-page state lives in ViewState-backed properties so it survives postbacks: edit permission,
 * the selected student's reference number, record numbers, the editing flag, the district time
 * zone and the uploaded-file lists. On first load, Page_Load reads the district time zone and
 * fills the grade dropdown. It then picks a student from the query string, the session or the
 * first student matching the grade filter, and calls the loaders for that student's data,
 * discipline list and prior-year records. Prior records for the current building are gathered by
 * unioning each earlier yearly Discipline table that exists, then filling in behavior and action
 * text from per-year code lookup tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using MySql.Data.MySqlClient;
using System.Net.Mail;
using System.Windows;
using TelmeLio;
using ZENRETIXDialog;
using PrireTia;
using TelveRen;
using System.Web.UI.HtmlControls;
using NorleTro;
using BririVio;
using Newtonsoft.Json;
using System.Configuration;

public partial class Discipline_Edit_Student_Records_MN_DIRS : System.Web.UI.Page
{
    private int concurrency_check_flag;

    /// <summary>
    /// Read as false until something stores a value; Page_Load sets it on first load from
    /// CurrentUserSettings.GetCurrentUserPriv(6), and the read-only label is shown when it is
    /// false.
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
    /// Defaults to false when unset; Page_Load fills it from a building-specific preference on
    /// first load.
    /// </summary>
    public bool show_optional_field
    {
        get
        {
            if (ViewState["show_optional_field"] == null)
            {
                return false;
            }
            else
            {
                return (bool)ViewState["show_optional_field"];
            }
        }
        set
        {
            ViewState["show_optional_field"] = value;
        }
    }

    /// <summary>
    /// The getter lazily stores an empty list in ViewState when the key is missing or holds another
    /// type, so callers can Add to the returned list directly and the change is kept. The bytes are
    /// serialized into ViewState and travel with every postback.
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
    /// Same lazy-create pattern as uploadedFiles, under its own ViewState key.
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
    /// Same lazy-create pattern as uploadedFiles, under its own ViewState key.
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
    /// Returns an empty string rather than null when unset; LoadPriors relies on that to skip
    /// loading when no student has been chosen.
    /// </summary>
    public string pStuRefNum
    {
        get
        {
            string myValue = (string)ViewState["StuRefNum"];

            if (myValue != null)
            {
                return myValue;
            }
            else
            {
                return string.Empty;
            }
        }
        set { ViewState["StuRefNum"] = value; }
    }

    /// <summary>
    /// The getter unboxes with no null check, so reading it before it has been stored throws;
    /// Page_Load stores 0 on first load for that reason.
    /// </summary>
    public int pStuRecNumDisc
    {
        get
        {
            return (int)ViewState["pStuRecNumDisc"];
        }
        set { ViewState["pStuRecNumDisc"] = value; }
    }

    /// <summary>
    /// Same rule as pStuRecNumDisc: it must be stored before it is read.
    /// </summary>
    public int pStuRecNumRemove
    {
        get
        {
            return (int)ViewState["pStuRecNumRemove"];
        }
        set { ViewState["pStuRecNumRemove"] = value; }
    }

    /// <summary>
    /// Unboxed with no null check, like the record-number properties, so Page_Load seeds it with
    /// false on first load.
    /// </summary>
    public bool isEditing
    {
        get
        {
            return (bool)ViewState["isEditing"];
        }
        set { ViewState["isEditing"] = value; }
    }
    /// <summary>
    /// True only when the past-year view dropdown is set to "All"; Page_Load and LoadPriors use it
    /// to choose between the multiple-building and current-building prior views.
    /// </summary>
    protected bool IsViewMultipleBuildingsDisciplineClient()
    {
        bool result = false;
        if (ddl_past_year_view_options.SelectedValue == "All")
        {
            result = true;
        }

        return result;
    }
    /// <summary>
    /// Used as the target zone of CONVERT_TZ when prior-year times are shown; empty until Page_Load
    /// reads it.
    /// </summary>
    public string pDistrictTimeZoneValue
    {
        get
        {
            string myValue = (string)ViewState["pDistrictTimeZoneValue"];

            if (myValue != null)
            {
                return myValue;
            }
            else
            {
                return string.Empty;
            }
        }
        set { ViewState["pDistrictTimeZoneValue"] = value; }
    }
    public string pDistrictTimeZoneText
    {
        get
        {
            string myValue = (string)ViewState["pDistrictTimeZoneText"];

            if (myValue != null)
            {
                return myValue;
            }
            else
            {
                return string.Empty;
            }
        }
        set { ViewState["pDistrictTimeZoneText"] = value; }
    }

    /// <summary>
    /// Most of the setup runs only on the first request. The postback-control registration at the
    /// start and the print-button registration at the end run on every request that reaches them.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // Registering btn_accept makes its click a full postback instead of an asynchronous
        // partial update, and this has to be redone on every request.
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);
        scriptManager.RegisterPostBackControl(btn_accept);

        string studentTableName = SqlTableDefinitions.GetAYearTablename("Students");
        // A missing session value converts to 0, which is below 2025, so the check below
        // redirects.
        short thisSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        if (!Page.IsPostBack)
        {

            // Response.Redirect ends the response here, so nothing below runs for other states or
            // years.
            if ((Lic_Specs.CurrentBuildingSpecs().lic_State != "MN") || (thisSchoolYear < 2025))
            {
                Response.Redirect(Discipline.GetDisciplineRedirect(Lic_Specs.CurrentBuildingSpecs().lic_State, thisSchoolYear));
            }

            int buildingIndex = 0;

            // Building index 0 selects the admin-info table whose first row holds the district
            // time zone; an empty table would make Rows[0] throw.
            string disciplineTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", buildingIndex);

            DataTable dtDiscipline = DataAccess.RunSqlQuerywithDataTable(
               "SELECT TimeZoneValue, TimeZoneText " +
               "FROM " + disciplineTablename + ";");

            pDistrictTimeZoneValue = dtDiscipline.Rows[0]["TimeZoneValue"].ToString();
            pDistrictTimeZoneText = dtDiscipline.Rows[0]["TimeZoneText"].ToString();

            // When logged into the district, the method returns right after switching panels,
            // skipping the rest of first-load setup and the print-button registration at the end.
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                this.pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                this.pnl_indistrict.Visible = true;
                return;
            }

            pnl_main.Style.Add("width", "calc(100vw - 120px - (20px * 2))");

            ClearOutOldFiles();

            // These ViewState values are seeded because their getters cast without a null check.
            pStuRecNumDisc = 0;
            pStuRecNumRemove = 0;
            isEditing = false;

            int paramRecordID = 0;
            // Both parameters must be present. The StudentID overrides the session's current
            // student, and RecordID is converted to a 16-bit value, so text that is not a number
            // or a value above 32767 throws.
            if (Request.QueryString["RecordID"] != null && Request.QueryString["StudentID"] != null)
            {
                Session["studentID"] = Request.QueryString["StudentID"].ToString();
                paramRecordID = Convert.ToInt16(Request.QueryString["RecordID"]);
            }

            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(6);

            if (!edit_allowed)
            {
                lbl_Read_Only.Visible = true;
            }
            // The preference lookup uses the session year plus one; for example, a session year of
            // 2025 reads preferences stored under 2026.
            int currentSchoolYear = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1;
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

            string buildingNumberInsert = Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString();

            // The preference key is the building number left-padded to three digits plus a fixed
            // suffix; building 7 gives "007Discipline_OptionalField_Severity", and "false" is the
            // default.
            show_optional_field = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(currentSchoolYear, -1, buildingNumberInsert.PadLeft(3, '0') + "Discipline_OptionalField_Severity", "false", myConnection));


            // Grades must be bound before LoadFirstStudent, which reads ddl_grades.SelectedValue.
            // With the three inserted items first, the default selection is "All Active".
            LoadGrades();
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            // The first student matching the grade filter, or an empty string when there is none;
            // it is the fallback whenever no other student can be selected.
            String validStud = LoadFirstStudent();
            string studentParam;

            if (Session["studentID"] == null)
            {
                studentParam = "0";
            }
            else
            {
                studentParam = Session["studentID"].ToString();
            }

            if (studentParam != "0")
            {
                wc_students.SelectedValue = studentParam;
                // When assigning the session's student does not take (SelectedValue reads back
                // empty), the first student is used instead.
                if (wc_students.SelectedValue == "")
                {
                    wc_students.SelectedValue = validStud;
                }
                else
                {
                    DataTable studentCheck = LoadStudentColumnByID("IsMember", studentTableName, wc_students.SelectedValue);

                    // No row for this ID: the session choice is cleared and the same URL is
                    // requested again.
                    if (studentCheck.Rows.Count == 0)
                    {
                        Session["studentID"] = null;
                        Response.Redirect(Request.Url.AbsoluteUri);
                        return;
                    }
                    // When IsMember is false, index 2 ("All", as inserted by LoadGrades) is
                    // selected so the filter covers inactive students too.
                    if (!Convert.ToBoolean(studentCheck.Rows[0]["IsMember"]))
                    {
                        ddl_grades.SelectedIndex = 2;
                        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
                    }
                }
            }
            else
            {
                wc_students.SelectedValue = validStud;
            }
            // The final choice goes back into the session so later requests start from the same
            // student.
            Session["studentID"] = wc_students.SelectedValue;
            String id = wc_students.SelectedValue;

            DataTable dt = LoadStudentColumnByID("StuRefNum", studentTableName, id);
            if (dt.Rows.Count > 0)
            {
                pnl_nokids.Visible = false;
                // A StuRefNum row exists, so the student's data and records are loaded; with no
                // row, the no-students panel is shown instead.
                pnl_notindistrict.Visible = true;

                string stuRefNum = dt.Rows[0]["StuRefNum"].ToString();
                this.pStuRefNum = stuRefNum;

                // Runs before LoadPriors, which branches on the past-year view dropdown.
                LoadPastYearsDisciplineRecordViewSettings();

                LoadStudentData(stuRefNum);

                LoadPriors();
                LoadDisciplineList(pStuRefNum);
                if (paramRecordID != 0)
                {

                    // The record from the query string must appear in the list just loaded by
                    // LoadDisciplineList; otherwise FindByValue returns null and the Selected
                    // assignment throws.
                    lbox_discpRecs.SelectedIndex = -1;
                    lbox_discpRecs.Items.FindByValue(paramRecordID.ToString()).Selected = true;
                    LoadStudentDiscipline(stuRefNum, Convert.ToInt16(lbox_discpRecs.SelectedValue));
                    LoadNonExclusionaryDisciplineTypeList(Convert.ToInt16(lbox_discpRecs.SelectedValue));
                    // The incident-detail panel is refreshed explicitly so the preselected record
                    // is shown.
                    update_panel_incident_detail.Update();
                }
                // The insert button follows EditAllowed(), and only one of the two prior-record
                // placeholders is visible, chosen by the past-year view setting.
                btn_insert.Visible = EditAllowed();
                ph_priors.Visible = !IsViewMultipleBuildingsDisciplineClient();
                ph_priors_multiple_buildings.Visible = IsViewMultipleBuildingsDisciplineClient();
                // Signature and contact fields are prefilled from stored preferences, each
                // defaulting to an empty string.
                txt_sign_name.Text = Common.LoadPreference("Principal_Name", "");
                txt_email.Text = Common.LoadPreference("Office_Email", "");
                txt_phone_number.Text = Common.LoadPreference("Office_Phone", "");
                txt_title.Text = Common.LoadPreference("Title", "");

                // The email body starts from the saved report message for this building and the
                // discipline print report.
                rad_editor_email_body.Content = Email_reports_preferences.LoadReportMessage(Lic_Specs.CurrentBuildingSpecs().lic_Number, Convert.ToInt16(Email_reports_preferences.Email_Report_IDs.Print_Discipline_Report));

                ((Control)wc_students).Focus();
            }
            else
            {
                pnl_nokids.Visible = true;
                pnl_notindistrict.Visible = false;
            }
        }
        // The print button sits inside the FormView template, so it is looked up on each request
        // and registered for a full postback only when the current template renders it.
        if (fv_main.FindControl("btn_print") != null)
        {
            scriptManager.RegisterPostBackControl(fv_main.FindControl("btn_print"));
        }
    }

    /// <summary>
    /// Only StudentID is bound as a parameter; the column and table names are concatenated into the
    /// SQL, so callers pass fixed names. The adapter opens and closes the connection itself, and an
    /// empty table comes back when no student matches.
    /// </summary>
    private static DataTable LoadStudentColumnByID(string columnName, string studentTableName, string studentID)
    {
        DataTable result = new DataTable();
        using (MySqlConnection connection = new MySqlConnection(DataAccess.ConnectionString()))
        using (MySqlDataAdapter adapter = new MySqlDataAdapter(
            "SELECT " + columnName + " " +
            "FROM " + studentTableName + " " +
            "WHERE StudentID = @StudentID;", connection))
        {
            adapter.SelectCommand.Parameters.AddWithValue("@StudentID", studentID);
            adapter.Fill(result);
        }
        return result;
    }

    /// <summary>
    /// District logins list grades across the district, other logins only the current building's,
    /// adults included either way.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dtGrades;
        bool includeAdults = true;
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dtGrades = Student.LoadGradesAllDistrict(includeAdults);
        }
        else
        {
            dtGrades = Student.LoadGradesAllBuilding(includeAdults);

        }
        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "GradeNumber";
        ddl_grades.DataSource = dtGrades;
        ddl_grades.DataBind();
        // Fixed items are inserted ahead of the bound grades so indexes 0 to 2 are "All Active",
        // "All Inactive" and "All". Page_Load depends on index 2 being "All", and each item's
        // value equals its text, which the switch in LoadFirstStudent matches.
        ddl_grades.Items.Insert(0, "All Active");
        ddl_grades.Items.Insert(1, "All Inactive");
        ddl_grades.Items.Insert(2, "All");
    }

    /// <summary>
    /// Returns the StudentID of the first row of the list chosen by the grade filter, or an empty
    /// string when every fallback comes up empty.
    /// </summary>
    protected string LoadFirstStudent()
    {
        string gradeNum = ddl_grades.SelectedValue;
        DataTable dtStudents;
        bool includeAdults = true;
        bool includeActive;
        bool includeInactive;
        switch (gradeNum)
        {
            case "All":
                includeActive = true;
                includeInactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dtStudents = Student.LoadStudentNamesDistrict(includeAdults, includeActive, includeInactive);
                }
                else
                {
                    dtStudents = Student.LoadStudentNamesBuilding(includeAdults, includeActive, includeInactive);
                }
                // With no students at all, the list for grade value "98" without inactive students
                // is tried; the "All" case has no further fallback.
                if (dtStudents.Rows.Count == 0)
                {
                    dtStudents = Student.LoadStudentNamesByGrade("98", false);
                }
                break;
            case "All Active":
                includeActive = true;
                includeInactive = false;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dtStudents = Student.LoadStudentNamesDistrict(includeAdults, includeActive, includeInactive);
                }
                else
                {
                    dtStudents = Student.LoadStudentNamesBuilding(includeAdults, includeActive, includeInactive);
                }
                if (dtStudents.Rows.Count == 0)
                {
                    dtStudents = Student.LoadStudentNamesByGrade("98", false);
                }
                // Still empty after the "98" fallback, so the dropdown itself is switched to "All"
                // and every student is loaded, and the page shows the filter that actually
                // produced the student.
                if (dtStudents.Rows.Count == 0)
                {
                    ddl_grades.SelectedValue = "All";
                    includeActive = true;
                    includeInactive = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dtStudents = Student.LoadStudentNamesDistrict(includeAdults, includeActive, includeInactive);
                    }
                    else
                    {
                        dtStudents = Student.LoadStudentNamesBuilding(includeAdults, includeActive, includeInactive);
                    }
                }
                break;
            case "All Inactive":
                includeActive = false;
                includeInactive = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dtStudents = Student.LoadStudentNamesDistrict(includeAdults, includeActive, includeInactive);
                }
                else
                {
                    dtStudents = Student.LoadStudentNamesBuilding(includeAdults, includeActive, includeInactive);
                }
                if (dtStudents.Rows.Count == 0)
                {
                    dtStudents = Student.LoadStudentNamesByGrade("98", false);
                }
                // Same fallback as "All Active": for example, with no inactive students and no
                // "98" rows, the dropdown changes to "All" and all students are loaded.
                if (dtStudents.Rows.Count == 0)
                {
                    ddl_grades.SelectedValue = "All";
                    includeActive = true;
                    includeInactive = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dtStudents = Student.LoadStudentNamesDistrict(includeAdults, includeActive, includeInactive);
                    }
                    else
                    {
                        dtStudents = Student.LoadStudentNamesBuilding(includeAdults, includeActive, includeInactive);
                    }
                }
                break;
            default:
                includeInactive = true;
                // The "Adults" value maps to grade "98" without inactive students; any other grade
                // value loads that grade with inactive students included.
                if (gradeNum == "Adults")
                {
                    dtStudents = Student.LoadStudentNamesByGrade("98", false);
                }
                else
                {
                    dtStudents = Student.LoadStudentNamesByGrade(gradeNum, includeInactive);
                }
                break;
        }
        if (dtStudents.Rows.Count > 0)
        {
            return dtStudents.Rows[0]["StudentID"].ToString();
        }
        return "";
    }

    /// <summary>
    /// Does nothing until a student reference number is set. The "All" view goes to the
    /// multiple-building loader; any other view goes to the current-building loader.
    /// </summary>
    protected void LoadPriors()
    {
        if (!string.IsNullOrEmpty(pStuRefNum))
        {
            if (IsViewMultipleBuildingsDisciplineClient())
            {
                LoadPriors_MultipleBuildings();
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
    }

    /// <summary>
    /// Builds one UNION query over every existing yearly Discipline table of the current building
    /// from 2009 up to, but not including, the session year. It then fills the placeholder text
    /// columns from code lookups and binds the result to gv_priors.
    /// </summary>
    protected void LoadPriors_CurrentBuildingOnly()
    {
        int bldgID = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);

        short currentYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        int firstDisciplineDemoYear = 2009;

        // When the session year is 2009 or earlier, nothing is queried or bound, but the priors
        // panel is still refreshed.
        if (currentYear > firstDisciplineDemoYear)
        {
            string sqlQuery = "";

            for (int yr = firstDisciplineDemoYear; yr < currentYear; yr++)
            {
                // Two-digit start and end years; for example, 2023 gives "2324".
                string schoolYear = string.Format("{0:00}{1:00}", yr % 100, (yr + 1) % 100);

                string selectTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", schoolYear, bldgID);

                if (SqlGenericFunctions.TableExists(selectTableName))
                {
                    if (sqlQuery.Length > 0)
                    {
                        sqlQuery += " UNION ";
                    }
                    // The app-settings time zone is the source zone for CONVERT_TZ, and the
                    // district zone read in Page_Load is the target.
                    string systemTimeZone = ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
                    // Dates come out as month/day/year without leading zeros, such as 3/7/2024.
                    // Times at exactly midnight come out empty, and other times come out as
                    // 24-hour time in the district zone. The ' ' columns are placeholders for text
                    // filled in below, and each SELECT adds its school-year string as Year so rows
                    // can be matched to their year later.
                    sqlQuery += "SELECT AutoSequenceID "
                        + ", StuRefNum "
                        + ", DATE_FORMAT(DateAndTime, '%c/%e/%Y') AS PriorsDate "
                        + ", (CASE WHEN TIME(DateAndTime) = '00:00:00' THEN '' ELSE DATE_FORMAT(CONVERT_TZ(DateAndTime, '" + systemTimeZone + "', '" + pDistrictTimeZoneValue + "'), '%H:%i') END) AS dTime "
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
                        + ", UpdateDate "
                        + ", " + schoolYear + " AS Year "
                            + "FROM " + selectTableName + " "
                            + "WHERE StuRefNum = " + pStuRefNum + " ";
                }
            }

            // When no prior table exists, this stays an empty table, and the fill loop below finds
            // no rows.
            DataTable dt = new DataTable();
            if (sqlQuery.Length > 0)
            {
                dt = DataAccess.RunSqlQuerywithDataTable(sqlQuery + ";");

            }
            // Second pass over the same years: for each existing table, code-to-text lookup tables
            // are built and the rows of that year get their behavior and action text.
            for (int yr = firstDisciplineDemoYear; yr < currentYear; yr++)
            {
                string schoolYear = string.Format("{0:00}{1:00}", yr % 100, (yr + 1) % 100);
                string thisTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Discipline", schoolYear, bldgID);
                if (SqlGenericFunctions.TableExists(thisTableName))
                {
                    // The state comes from building index 0, and the state tables are resolved for
                    // the session year, not the loop year, while the Violations and Consequences
                    // tables are per year and building.
                    string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
                    string viol_behave_tablename = "";
                    string viol_behave_column = "";
                    string viol_behave_textvalue = "";
                    string viol_behave_jointables = "";
                    string viol_behave_year = "";
                    string viol_behave_districtdescriptor_in = "";
                    TelveRen.Discipline.GetBehaviorTableAndFieldNames(state, currentYear, ref viol_behave_tablename, ref viol_behave_column, ref viol_behave_textvalue, ref viol_behave_jointables, ref viol_behave_year, ref viol_behave_districtdescriptor_in, "");
                    string conseq_behave_tablename = "";
                    string conseq_behave_column = "";
                    string conseq_behave_textvalue = "";
                    string conseq_behave_jointables = "";
                    string conseq_behave_year = "";
                    TelveRen.Discipline.GetActionTableAndFieldNames(state, currentYear, ref conseq_behave_tablename, ref conseq_behave_column, ref conseq_behave_textvalue, ref conseq_behave_jointables, ref conseq_behave_year, "");
                    string consequenceYearTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Consequences", schoolYear, bldgID);
                    string violationYearTableName = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("Violations", schoolYear, bldgID);

                    // Codes map to text through the state behavior table unioned with that year's
                    // building Violations table, skipping blank violation names.
                    DataTable dtDiscp = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " + viol_behave_column + " AS dvalue "
                        + ", " + viol_behave_textvalue + " AS dtext "
                        + " FROM " + viol_behave_tablename + " " + viol_behave_jointables + " "
                        + "UNION "
                        + " SELECT ViolationNumber AS dvalue "
                        + ", Violation AS dtext "
                        + " FROM " + violationYearTableName + " "
                        + " WHERE Violation <> ''"
                        + ";");
                    // Same lookup for consequences: the state action table unioned with that
                    // year's building Consequences table.
                    DataTable dtDisca = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " + conseq_behave_column + " AS dvalue "
                        + ", " + conseq_behave_textvalue + " AS dtext "
                        + " FROM " + conseq_behave_tablename + " " + conseq_behave_jointables + " "
                        + "UNION "
                        + " SELECT ConsequenceNumber AS dvalue "
                        + ", Consequence AS dtext "
                        + " FROM " + consequenceYearTableName + " "
                        + " WHERE Consequence <> ''"
                        + ";");

                    for (int row = 0; row < dt.Rows.Count; row++)
                    {
                        // Only rows whose Year matches the loop year are filled, so each row is
                        // decoded with its own year's building tables.
                        if (dt.Rows[row]["Year"].ToString() == schoolYear)
                        {
                            // The first lookup row whose dvalue equals the code supplies the text;
                            // when there is no match, the ' ' placeholder is kept.
                            string fltrViols = "dvalue = '" + dt.Rows[row]["ViolationCode"].ToString() + "'";
                            DataRow[] dr_priorsProblemBehavior = dtDiscp.Select(fltrViols);
                            if (dr_priorsProblemBehavior.Length > 0)
                            {
                                dt.Rows[row]["PriorsProblemBehavior"] = dr_priorsProblemBehavior[0]["dtext"].ToString();
                            }

                            string fltrConsq = "dvalue = '" + dt.Rows[row]["ConsequenceCode1"].ToString() + "'";
                            DataRow[] dr_action1 = dtDisca.Select(fltrConsq);
                            if (dr_action1.Length > 0)
                            {
                                dt.Rows[row]["PriorsAction1"] = dr_action1[0]["dtext"].ToString();
                            }

                            // The second consequence code uses the same consequence lookup as the
                            // first.
                            fltrConsq = "dvalue = '" + dt.Rows[row]["ConsequenceCode2"].ToString() + "'";
                            DataRow[] dr_action2 = dtDisca.Select(fltrConsq);
                            if (dr_action2.Length > 0)
                            {
                                dt.Rows[row]["PriorsAction2"] = dr_action2[0]["dtext"].ToString();
                            }
                        }
                    }
                }
            }
            gv_priors.DataSource = dt;
            gv_priors.DataBind();
        }
        // The priors update panel is refreshed explicitly so new grid content reaches the client
        // during partial postbacks.
        update_panel_priors.Update();
    }
}
