/*
 * Looks up one student's records in the RalvoBex service for the school year held in session,
 * shows them as summary sections, and can print them to PDF. On first load the page restores the
 * last state ID and reference number from preferences. It also checks Wisconsin certification and
 * the integration settings, and stores the special-education flag and report detail level in
 * hidden fields. Picking a student in the combo box, or typing a state ID or reference number,
 * fills in the other identifiers and the name labels from the Students year table. The lookup
 * button fetches each record kind into its own table, binds the non-empty ones and keeps them in a
 * view-state DataSet that the print button passes to the PDF reporting.
 */
using DormeRel.Sdk.Client;
using PrireTia;
using GalmeNia;
using TelmeLio;
using SolviVex;
using IxteZa;
using DalmeVia;
using NorleTro;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text.RegularExpressions;
using Telerik.Web.UI;

public partial class WI_WISEDATA_Student_RalvoBex_Lookup : System.Web.UI.Page
{
    /// <summary>
    /// Holds the lookup results between postbacks in ViewState, so the print button can still reach
    /// them on a later request. It is replaced on each lookup, set to null by cancel, and read by
    /// print, which refuses to print when it is null or has no tables.
    /// </summary>
    private DataSet ds_pdfData
    {
        get
        {
            return (DataSet)ViewState["ds_pdfData"];
        }

        set
        {
            ViewState["ds_pdfData"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // These three buttons are registered so that their clicks cause full postbacks rather than
        // asynchronous ones, even when they sit inside an update panel.
        ScriptManager sm = ScriptManager.GetCurrent(Page);
        sm.RegisterPostBackControl(btn_ralvobex_lookup);
        sm.RegisterPostBackControl(btn_summary_cancel);
        sm.RegisterPostBackControl(btn_summary_print);

        // Users without privilege 7 are sent to the not-authorized page; Response.Redirect with
        // only a URL ends the current response, so nothing below runs for them.
        if (!CurrentUserSettings.GetCurrentUserPriv(7))
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }

        // The setup below runs only on the first request; on postbacks the control values come
        // back from view state instead of being reloaded.
        if (!IsPostBack)
        {
            // The session year is the first year of the school year. Here and in the handlers
            // below it becomes a four-digit XXYY string: 2024 gives "2425", and 2099 gives "9900"
            // because (2099 + 1) % 100 is 0.
            short yearID = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // The two panels are opposites: the precertification panel shows when the year is not
            // Wisconsin-certified, and the controls show when it is. The controls can still be
            // hidden further down if the integration settings are incomplete.
            pnl_nebraska_precertification.Visible = !Certification.IsWisconsinCertified(yearID);
            pnl_controls.Visible = Certification.IsWisconsinCertified(yearID);
            // Restoring the saved identifiers first lets the name labels and building number below
            // be filled for the last student looked up, without the user having to pick them
            // again.
            Load_WiRalvoBex_Prefs();
            if (txt_state_id.Text != "")
            {
                SetStudentNameAndGradeFromStateId();
                SetStudentNameAndGradeFromStuRefNum();
                SetDatabaseBuildingNumberFromStateID();
            }

            wc_students.Enabled = true;

            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

            string year_XXYY = String.Format("{0:00}{1:00}", yearID % 100, (yearID + 1) % 100);
            string intgrationsTablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", year_XXYY);
            // Reads the enabled integration row for vendor 5 from the year's Integrations table.
            // If there are several rows, only the first one is used.
            string integrationsSQL = "SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret FROM " + intgrationsTablename + " WHERE IsEnabled=1 AND VendorID=" + 5 + ";";
            DataTable dtIntegrationData = DataAccess_thread_safe.RunSqlQuerywithDataTable(integrationsSQL, myConnection);
            string oauthUrl = "";
            string apiUrl = "";
            string clientKey = "";
            string clientSecret = "";
            bool ssepaIsEnabled = false;
            // With no matching row, every setting stays empty and the special-education flag stays
            // false. The check below then hides the controls.
            if (dtIntegrationData.Rows.Count > 0)
            {
                apiUrl = dtIntegrationData.Rows[0]["ApiUrl"].ToString();
                oauthUrl = dtIntegrationData.Rows[0]["OauthUrl"].ToString();
                clientKey = dtIntegrationData.Rows[0]["ClientKey"].ToString();
                clientSecret = dtIntegrationData.Rows[0]["ClientSecret"].ToString();
                ssepaIsEnabled = Convert.ToBoolean(dtIntegrationData.Rows[0]["IsSpecialEdEnabled"]);
            }

            // If any one of the four connection settings is blank, the user is told to finish the
            // setup and the lookup controls are hidden, whatever the certification result above
            // was.
            if (apiUrl == "" || oauthUrl == "" || clientKey == "" || clientSecret == "")
            {
                lbl_adviser_update_student_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_controls.Visible = false;
            }

            // The flag is stored as the text of bool.ToString(), "True" or "False". The lookup
            // handler later compares it against the exact string "False".
            hdn_ssepa_enabled.Value = ssepaIsEnabled.ToString();

            // This fills the student list only as a side effect; the StudentID it returns is not
            // used here.
            LoadStudents();

            // Clearing the selection means the combo box starts empty, even though the saved state
            // ID may already be filled in.
            wc_students.SelectedIndex = -1;

            EnableDisableUpdateButton();

            wc_students.Focus();

            // The detail level falls back to "Summary" when no preference is stored. Print only
            // accepts the values "Detail" and "Summary" and shows an alert for anything else.
            hdn_ralvobexReportingPreference.Value = Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);
        }
    }

    /// <summary>
    /// The lookup button is enabled only when the state ID box has text. Every handler that changes
    /// the identifiers calls this method at its end so the button follows the box.
    /// </summary>
    protected void EnableDisableUpdateButton()
    {
        string stateID = txt_state_id.Text;
        if (stateID == "")
        {
            btn_ralvobex_lookup.Enabled = false;
        }
        else
        {
            btn_ralvobex_lookup.Enabled = true;
        }
    }

    /// <summary>
    /// With grade set to "All", this takes the district list when logged into a district and
    /// otherwise the building list. If that list is empty it falls back to the grade "98" list. It
    /// refreshes the export panel and returns the first StudentID, or "" when no rows are found.
    /// </summary>
    protected string LoadStudents()
    {
        string grade = "All";
        DataTable dt = new DataTable();
        bool excludeTransfers = true;
        bool includeInActive = true;
        bool suppressStudents = true;

        if (grade == "All")
        {
            includeInActive = true;

            suppressStudents = true;

            if (Lic_Specs.LoggedIntoDistrict())
            {
                dt = Student.LoadStudentNamesDistrict(excludeTransfers, includeInActive, suppressStudents);
            }
            else
            {
                dt = Student.LoadStudentNamesBuilding(excludeTransfers, includeInActive, suppressStudents);
            }

            if (dt.Rows.Count == 0)
            {
                dt = Student.LoadStudentNamesByGrade("98", false);
            }
        }
        else if (grade == "All Active")
        {
            includeInActive = true;

            suppressStudents = false;

            if (Lic_Specs.LoggedIntoDistrict())
            {
                dt = Student.LoadStudentNamesDistrict(excludeTransfers, includeInActive, suppressStudents);
            }
            else
            {
                dt = Student.LoadStudentNamesBuilding(excludeTransfers, includeInActive, suppressStudents);
            }
            if (dt.Rows.Count == 0)
            {
                dt = Student.LoadStudentNamesByGrade("98", false);
            }

            if (dt.Rows.Count == 0)
            {
                includeInActive = true;
                suppressStudents = true;
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(excludeTransfers, includeInActive, suppressStudents);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(excludeTransfers, includeInActive, suppressStudents);
                }
            }
        }
        else if (grade == "All Inactive")
        {
            includeInActive = false;

            suppressStudents = true;

            if (Lic_Specs.LoggedIntoDistrict())
            {
                dt = Student.LoadStudentNamesDistrict(excludeTransfers, includeInActive, suppressStudents);
            }
            else
            {
                dt = Student.LoadStudentNamesBuilding(excludeTransfers, includeInActive, suppressStudents);
            }

            if (dt.Rows.Count == 0)
            {
                dt = Student.LoadStudentNamesByGrade("98", false);
            }

            if (dt.Rows.Count == 0)
            {
                includeInActive = true;
                suppressStudents = true;

                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt = Student.LoadStudentNamesDistrict(excludeTransfers, includeInActive, suppressStudents);
                }
                else
                {
                    dt = Student.LoadStudentNamesBuilding(excludeTransfers, includeInActive, suppressStudents);
                }
            }
        }
        else if (grade == "Adults")
        {
            dt = Student.LoadStudentNamesByGrade("98", false);
        }
        else
        {
            includeInActive = true;
            dt = Student.LoadStudentNamesByGrade(grade, includeInActive);
        }

        update_panel_export_info.Update();

        if (dt.Rows.Count > 0)
        {
            string id = dt.Rows[0]["StudentID"].ToString();

            return id;
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// This is the filtered version used for the combo box. The limit clause and the search text
    /// are passed on to the district or building query, chosen by the current login mode.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        DataTable dt = new DataTable();
        bool excludeTransfers = true;
        bool includeInActive = true;
        bool suppressStudents = true;

        if (grade == "All")
        {
            includeInActive = true;
            suppressStudents = true;
            if (Lic_Specs.LoggedIntoDistrict())
            {
                dt = Student.LoadStudentNamesDistrict(excludeTransfers, limit, expression, includeInActive, suppressStudents);
            }
            else
            {
                dt = Student.LoadStudentNamesBuilding(excludeTransfers, limit, expression, includeInActive, suppressStudents);
            }

            // When the filtered query returns nothing, the grade "98" list is returned instead.
            // That list does not have the limit or the search text applied.
            if (dt.Rows.Count == 0)
            {
                dt = Student.LoadStudentNamesByGrade("98", false);
            }
        }
        else if (grade == "All Active")
        {
            includeInActive = true;
            suppressStudents = false;
            if (Lic_Specs.LoggedIntoDistrict())
            {
                dt = Student.LoadStudentNamesDistrict(excludeTransfers, limit, expression, includeInActive, suppressStudents);
            }
            else
            {
                dt = Student.LoadStudentNamesBuilding(excludeTransfers, limit, expression, includeInActive, suppressStudents);
            }

            if (dt.Rows.Count == 0)
            {
                dt = Student.LoadStudentNamesByGrade("98", false);
            }
        }
        else if (grade == "All Inactive")
        {
            includeInActive = false;
            suppressStudents = true;
            if (Lic_Specs.LoggedIntoDistrict())
            {
                dt = Student.LoadStudentNamesDistrict(excludeTransfers, limit, expression, includeInActive, suppressStudents);
            }
            else
            {
                dt = Student.LoadStudentNamesBuilding(excludeTransfers, limit, expression, includeInActive, suppressStudents);
            }

            if (dt.Rows.Count == 0)
            {
                dt = Student.LoadStudentNamesByGrade("98", false);
            }
        }
        else if (grade == "Adults")
        {
            dt = Student.LoadStudentNamesByGrade("98", false);
        }
        else
        {
            includeInActive = true;
            dt = Student.LoadStudentNamesByGrade(grade, includeInActive);
        }

        return dt;
    }

    /// <summary>
    /// Runs as the user types in the combo box. It returns at most 150 names matching the cleaned
    /// text, showing FullName and using StudentID as the item value.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string limit = "LIMIT " + 150;
        DataTable dt = LoadStudents(limit, Common_thread_safe.StringCleaner(e.Text), "All");

        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt;
        wc_students.DataBind();
    }

    /// <summary>
    /// Resolves a chosen student through three steps. The StudentID leads to StuRefNum, StuRefNum
    /// leads to the state ID for the building's state, and StuRefNum also leads to the database
    /// building number. Each step fills a text box and, where there is one, a name label.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string stuNum = wc_students.SelectedValue;

        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        short yearID = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string year_XXYY = String.Format("{0:00}{1:00}", yearID % 100, (yearID + 1) % 100);

        if (stuNum != "")
        {
            // A student with no Wisconsin state ID cannot be looked up. In that case the user is
            // alerted and the combo box, both identifiers and both name labels are cleared.
            if (Utilities.GetStateIdFromStudentNum(stuNum, "WI") != "")
            {
                txt_stu_ref_num.Text = GetStuRefNumFromStudentNumber(stuNum);
                SetStudentNameAndGradeFromStuRefNum();

                string stateToLookup = Lic_Specs.CurrentBuildingSpecs().lic_State;
                txt_state_id.Text = Utilities.GetStateIdFromRefNum(myConnection, txt_stu_ref_num.Text, year_XXYY, stateToLookup);
                SetStudentNameAndGradeFromStateId();

                // Note that this works by lookup up the state ID of a student from their stu_ref_num, so if you are not 
                // logged into district mode and attempt to run a lookup for a student who has no state id in the current building, 
                // then you will get errors.
                SetDatabaseBuildingNumberFromStateID();

                // The identifiers are saved here so that the next first load of the page restores
                // this student.
                Save_WiRalvoBex_Prefs();
                // The combo text is cleared after a successful pick, leaving the chosen student
                // shown only in the identifier boxes and name labels.
                wc_students.Text = "";
                wc_students.Focus();
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                    "<script language='javascript'>alert('No state id for this student.'); </script>", false);

                wc_students.Text = "";
                wc_students.SelectedIndex = -1;

                txt_state_id.Text = "";
                SetStudentNameAndGradeFromStateId();

                txt_stu_ref_num.Text = "";
                SetStudentNameAndGradeFromStuRefNum();
            }
        }
        else
        {
            wc_students.Focus();
        }

        EnableDisableUpdateButton();
        wc_students.Focus();
    }

    /// <summary>
    /// Works in the reverse direction from picking a student: a typed state ID gives the reference
    /// number for the building's state and year. The building number and second name label are
    /// refreshed only when a reference number is found; otherwise the building number keeps its old
    /// value.
    /// </summary>
    protected void txt_state_id_text_changed(object sender, EventArgs e)
    {
        SetStudentNameAndGradeFromStateId();

        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        short yearID = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string year_XXYY = String.Format("{0:00}{1:00}", yearID % 100, (yearID + 1) % 100);
        string stateToLookup = Lic_Specs.CurrentBuildingSpecs().lic_State;
        txt_stu_ref_num.Text = Utilities.GetRefNumFromStateId(myConnection, txt_state_id.Text, stateToLookup, year_XXYY);

        if (txt_stu_ref_num.Text != "")
        {
            txt_database_building_number.Text = Student.GetDatabaseBuildingNumFromStuRefNum(myConnection, txt_stu_ref_num.Text, year_XXYY);
            SetStudentNameAndGradeFromStuRefNum();
        }
        EnableDisableUpdateButton();
    }

    /// <summary>
    /// Returns the StuRefNum of the first Students-table row whose StudentID matches. It returns ""
    /// for an empty input or when no row matches.
    /// </summary>
    protected string GetStuRefNumFromStudentNumber(string stuNum)
    {
        string table = SqlTableDefinitions.GetAYearTablename("Students");

        string refNumField = "";
        Utilities.getStateIDColumn("WI", ref refNumField);
        string stuRefNum = "";
        if (stuNum != "")
        {
            string sql = "Select s.StuRefNum  FROM " + table + " s  " +
                        "WHERE s.StudentID = '" + MySqlHelper.EscapeString(stuNum) + "';";

            DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);
            if (dt.Rows.Count > 0)
            {
                stuRefNum = dt.Rows[0]["StuRefNum"].ToString();
            }
        }
        return stuRefNum;
    }

    /// <summary>
    /// Fills the building number from the reference number box, not from the state ID. So
    /// txt_stu_ref_num must already be set when this runs.
    /// </summary>
    protected void SetDatabaseBuildingNumberFromStateID()
    {
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        short yearID = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string year_XXYY = String.Format("{0:00}{1:00}", yearID % 100, (yearID + 1) % 100);

        txt_database_building_number.Text = Student.GetDatabaseBuildingNumFromStuRefNum(myConnection, txt_stu_ref_num.Text, year_XXYY);

    }

    protected void SetStudentNameAndGradeFromStateId()
    {
        //  Get the student name and id from WI state id
        string table = SqlTableDefinitions.GetAYearTablename("Students");

        string refNumField = "";
        // getStateIDColumn returns text that is placed right after the Students alias in the FROM
        // clause. Through ref it also sets the column that is compared with the state ID in the
        // WHERE clause.
        string refNumTable = Utilities.getStateIDColumn("WI", ref refNumField);

        string stateID = txt_state_id.Text;

        if (stateID != "")
        {
            string sql = "Select s.Grade , s.LastName , s.FirstName  FROM " + table + " s " + refNumTable +
                        " WHERE " + refNumField + " = '" + MySqlHelper.EscapeString(stateID) + "';";

            DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

            if (dt.Rows.Count > 0)
            {
                // Only the first matching row is shown, formatted as "LastName, FirstName  Grade:
                // value" with two spaces before "Grade".
                lbl_student_name_for_state_id.Text = dt.Rows[0]["LastName"].ToString() + ", " + dt.Rows[0]["FirstName"].ToString() + "  Grade: " + dt.Rows[0]["Grade"].ToString();
            }
            else
            {
                lbl_student_name_for_state_id.Text = "";
            }
        }
        else
        {
            lbl_student_name_for_state_id.Text = "";
        }
    }

    /// <summary>
    /// A typed reference number refreshes its own name label first. Then the state ID is looked up,
    /// then the building number, and then the state-ID name label, because that label is read from
    /// the state ID just filled in.
    /// </summary>
    protected void txt_stu_ref_num_text_changed(object sender, EventArgs e)
    {
        SetStudentNameAndGradeFromStuRefNum();
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        short yearID = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string year_XXYY = String.Format("{0:00}{1:00}", yearID % 100, (yearID + 1) % 100);
        string stateToLookup = Lic_Specs.CurrentBuildingSpecs().lic_State;
        txt_state_id.Text = Utilities.GetStateIdFromRefNum(myConnection, txt_stu_ref_num.Text, year_XXYY, stateToLookup);
        txt_database_building_number.Text = Student.GetDatabaseBuildingNumFromStuRefNum(myConnection, txt_stu_ref_num.Text, year_XXYY);
        SetStudentNameAndGradeFromStateId();
        EnableDisableUpdateButton();
    }



    /// <summary>
    /// Same lookup and label format as the state-ID version, but it matches StuRefNum directly in
    /// the Students table with no extra join text. Empty input or no match clears the label.
    /// </summary>
    protected void SetStudentNameAndGradeFromStuRefNum()
    {
        //  Get the student name and grade from the ref num.
        string table = SqlTableDefinitions.GetAYearTablename("Students");

        string stuRefNum = txt_stu_ref_num.Text;

        if (stuRefNum != "")
        {
            string sql = "Select  s.Grade , s.LastName , s.FirstName  FROM " + table + " s " +
                        " WHERE s.StuRefNum = '" + MySqlHelper.EscapeString(stuRefNum) + "';";

            DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);
            if (dt.Rows.Count > 0)
            {

                lbl_student_name_for_stuRefNum.Text = dt.Rows[0]["LastName"].ToString() + ", " + dt.Rows[0]["FirstName"].ToString() + "  Grade: " + dt.Rows[0]["Grade"].ToString();
            }
            else
            {
                lbl_student_name_for_stuRefNum.Text = "";
            }
        }
        else
        {
            lbl_student_name_for_stuRefNum.Text = "";
        }
    }

    /// <summary>
    /// Reads the two identifiers saved under user preference keys; each falls back to "" when
    /// nothing is stored.
    /// </summary>
    protected void Load_WiRalvoBex_Prefs()
    {
        txt_stu_ref_num.Text = Common.LoadPreference("NebraskaRalvoBex_StuRefNum", "");
        txt_state_id.Text = Common.LoadPreference("NebraskaRalvoBex_Stateid", "");
    }

    protected void Save_WiRalvoBex_Prefs()
    {
        Common.SavePreference("NebraskaRalvoBex_StuRefNum", txt_stu_ref_num.Text);
        Common.SavePreference("NebraskaRalvoBex_StateId", txt_state_id.Text);
    }

    /// <summary>
    /// Returns to the input controls and drops the stored results, so print reports that there is
    /// no data until a new lookup runs.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
        ds_pdfData = null;
    }

    /// <summary>
    /// Runs the full lookup for the state ID in the text box. Any configuration failure stops the
    /// handler before the summary panel is shown, so the input controls stay on screen.
    /// </summary>
    protected void btn_ralvobex_lookup_Click(object sender, EventArgs e)
    {

        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
        short yearID = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string year_XXYY = String.Format("{0:00}{1:00}", yearID % 100, (yearID + 1) % 100);
        string user = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string ssepaIsEnabled = hdn_ssepa_enabled.Value;

        Configuration config = null;
        // A configuration is built only when the year uses RalvoBex version 3. In every other case
        // config stays null, the user gets the authorization alert, and no lookup runs.
        if (ralvobex_wi.UseRalvoBexVersion3(year_XXYY))
        {
            config = ralvobex_wi_configuration.GetOpenAPIConfiguration(myConnection, year_XXYY, ralvobex_wi_configuration.apiModes.dataManagementApi);
        }
        if (config == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth",
                "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        // Each record kind gets its own table of the lookup shape. messages holds the summary
        // lines shown at the top, and messages2 collects the messages from the lookup and
        // descriptor calls.
        DataTable messages = Reporting.createRalvoBexErrorLogDT();
        DataTable messages2 = Reporting.createRalvoBexErrorLogDT();
        DataTable students = Reporting.createRalvoBexLookupDT();
        DataTable seoa = Reporting.createRalvoBexLookupDT();
        DataTable sea = Reporting.createRalvoBexLookupDT();
        DataTable stupa = Reporting.createRalvoBexLookupDT();
        DataTable parents = Reporting.createRalvoBexLookupDT();
        DataTable slipa = Reporting.createRalvoBexLookupDT();
        DataTable ssfspa = Reporting.createRalvoBexLookupDT();
        DataTable spa_cte = Reporting.createRalvoBexLookupDT();
        DataTable spa_el = Reporting.createRalvoBexLookupDT();
        DataTable spa_t1 = Reporting.createRalvoBexLookupDT();
        DataTable spa_homeless2 = Reporting.createRalvoBexLookupDT();
        DataTable spa_other = Reporting.createRalvoBexLookupDT();
        DataTable ssepa = Reporting.createRalvoBexLookupDT();
        DataTable stusa = Reporting.createRalvoBexLookupDT();
        DataTable grades = Reporting.createRalvoBexLookupDT();
        DataTable academic_records = Reporting.createRalvoBexLookupDT();
        DataTable transcripts = Reporting.createRalvoBexLookupDT();
        DataTable sdia = Reporting.createRalvoBexLookupDT();
        DataTable dar = Reporting.createRalvoBexLookupDT();
        DataTable behavior = Reporting.createRalvoBexLookupDT();
        DataTable stua = Reporting.createRalvoBexLookupDT();
        DataTable seora = Reporting.createRalvoBexLookupDT();
        DataTable ssfspa2 = Reporting.createRalvoBexLookupDT();
        // The state comes from the first building's specs, not from the current building as in the
        // handlers above.
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        string leaId = Common_thread_safe.GetLeaId(myConnection, yearID);

        string stateId = txt_state_id.Text;

        Reporting.addLineToSummary("RalvoBex Process - Student RalvoBex Lookup", ref messages, true);

        // If the state is not "WI", no lookups run, every table stays empty, and every record
        // section below is hidden.
        if (state == "WI" && ralvobex_wi.UseRalvoBexVersion3(year_XXYY))
        {
            ralvobex_wi.LookupOneStudents(stateId, config, ref messages2, ref students);
            ralvobex_wi.LookupOneStudentSchoolAssociations(stateId, config, ref messages2, ref sea);
            ralvobex_wi.LookupOneStudentEducationOrganizationAssociations(stateId, config, ref messages2, ref seoa);
            // For years up to 2024 the v6 calls are used; later years use the contact association
            // call. Both versions fill stupa and parents.
            if (yearID <= 2024)
            {
                ralvobex_wi.LookupOneStudentParentAssociations_and_parents_v6(stateId, config, ref messages2, ref stupa, ref parents);
            }
            else
            {
                ralvobex_wi.LookupOneStudentContactAssociations_and_contacts(stateId, config, ref messages2, ref stupa, ref parents);
            }
            ralvobex_wi.LookupOneStudentCourseTranscripts(stateId, config, ref messages2, ref transcripts);
            ralvobex_wi.LookupOneStudentAcademicRecords(stateId, config, ref messages2, ref academic_records);
            ralvobex_wi.LookupOneStudentGrades(stateId, config, ref messages2, ref grades);
            ralvobex_wi.LookupOneStudentSectionAssociations(stateId, config, ref messages2, ref stusa);

            ralvobex_wi.LookupOneStudentDisciplineActions(stateId, config, ref messages2, ref dar);
            // Discipline incident associations are only fetched for years up to 2024, so from 2025
            // on the sdia section is always hidden.
            if (yearID <= 2024)
            {
                ralvobex_wi.LookupOneStudentDisciplineIncidentAssociations_v6(stateId, config, ref messages2, ref sdia);
            }
            ralvobex_wi.LookupOneStudentDisciplineIncidentBehaviorAssociations(stateId, config, ref messages2, ref behavior);
            ralvobex_wi.LookupOneStudentSpecialEducationProgramAssociations(stateId, config, ref messages2, ref ssepa);
            ralvobex_wi.LookupOneStudentEducationOrganizationResponsibleAssociations(stateId, config, ref messages2, ref seora);
            if (yearID <= 2024)
            {
                ralvobex_wi.LookupOneStudentSpecialEducationProgramEligibilityAssociations_v6(stateId, config, ref messages2, ref ssfspa2);
            }
            else
            {
                ralvobex_wi.LookupOneStudentSpecialEducationProgramEligibilityAssociations(stateId, config, ref messages2, ref ssfspa2);
            }
            ralvobex_wi.LookupOneStudentCTEProgramAssociations(stateId, config, ref messages2, ref spa_cte);
            ralvobex_wi.LookupOneStudentHomelessProgramAssociations(stateId, config, ref messages2, ref spa_homeless2);
            ralvobex_wi.LookupOneStudentSchoolFoodServiceProgramAssociations(stateId, config, ref messages2, ref ssfspa);
            ralvobex_wi.LookupOneStudentLanguageInstructionProgramAssociations(stateId, config, ref messages2, ref slipa);
            ralvobex_wi.LookupOneStudentProgramAssociations(stateId, config, ref messages2, ref spa_other);
            ralvobex_wi.LookupOneStudentSchoolAttendanceEvents(stateId, config, ref messages2, ref stua);
        }

        // A DataColumn can belong to only one table, so each section below adds its own clone of
        // this column after setting DefaultValue to that section's label. The Header column
        // therefore carries the label of the section the table belongs to.
        var popupColor = new DataColumn("Header", typeof(string));

        // Tables are added in a fixed order: an empty error-log table, then the summary messages,
        // then each non-empty section in the order below. The printed report receives them in that
        // order.
        ds_pdfData = new DataSet();
        string regex = "(uri://.*)\",";
        var descriptors = ralvobex_zenretix.LoadDescriptorsCache(year_XXYY, myConnection);

        ds_pdfData.Tables.Add(Reporting.createRalvoBexErrorLogDT());

        ds_pdfData.Tables.Add(messages);
        rpt_summary.DataSource = messages;
        rpt_summary.DataBind();

        #region " Student "
        lbl_students.Visible = students.Rows.Count > 0;
        rpt_students.Visible = students.Rows.Count > 0;
        if (students.Rows.Count > 0)
        {
            for (int i = 0; i < students.Rows.Count; i++)
            {
                var helper = new List<string>();
                try
                {
                    // Each descriptor URI found in the row's Value is resolved and written as
                    // "objectName:codeValue = description". The one-second limit guards each
                    // match. If it times out, the lines gathered so far are still written to
                    // Helper.
                    foreach (Match match in Regex.Matches(students.Rows[i]["Value"].ToString(), regex, RegexOptions.None, TimeSpan.FromSeconds(1)))
                    {
                        DataRow descr = ralvobex_zenretix.LookupDescriptorFromFullURL(match.Groups[1].Value, ref descriptors, ref messages2, "");
                        string description = descr["description"].ToString();
                        string type = descr["codeValue"].ToString();
                        string namespaceOnly = descr["objectName"].ToString();
                        helper.Add(namespaceOnly + ":" + type + " = " + description);
                    }
                }
                catch (RegexMatchTimeoutException)
                {
                }

                // Distinct drops repeated descriptor lines before they are joined one per line.
                // The parent association section below joins its lines without this step.
                students.Rows[i]["Helper"] = string.Join(Environment.NewLine, helper.Distinct().ToList());
            }

            // Header is added after the Helper loop, using the label text as its default value.
            popupColor.DefaultValue = lbl_students.Text;
            students.Columns.Add(popupColor.Clone());

            ds_pdfData.Tables.Add(students);
            rpt_students.DataSource = students;
            rpt_students.DataBind();
        }
        #endregion

        #region " Student School Association "
        // This section and each plain one after it follow the same pattern. The label and repeater
        // are shown only when the table has rows, and only then does the table get its Header
        // column, join ds_pdfData and get bound.
        lbl_ssa.Visible = sea.Rows.Count > 0;
        rpt_ssa.Visible = sea.Rows.Count > 0;
        if (sea.Rows.Count > 0)
        {
            popupColor.DefaultValue = lbl_ssa.Text;
            sea.Columns.Add(popupColor.Clone());

            ds_pdfData.Tables.Add(sea);
            rpt_ssa.DataSource = sea;
            rpt_ssa.DataBind();
        }
        #endregion

        #region " Student Education Organization Association "
        lbl_seoa.Visible = seoa.Rows.Count > 0;
        rpt_seoa.Visible = seoa.Rows.Count > 0;
        if (seoa.Rows.Count > 0)
        {
            popupColor.DefaultValue = lbl_seoa.Text;
            seoa.Columns.Add(popupColor.Clone());

            ds_pdfData.Tables.Add(seoa);
            rpt_seoa.DataSource = seoa;
            rpt_seoa.DataBind();
        }
        #endregion

        #region " Student Parent Association "
        lbl_stu_parent_assoc.Visible = stupa.Rows.Count > 0;
        rpt_stu_parent_assoc.Visible = stupa.Rows.Count > 0;
        if (stupa.Rows.Count > 0)
        {
            for (int i = 0; i < stupa.Rows.Count; i++)
            {
                var helper = new List<string>();
                try
                {
                    foreach (Match match in Regex.Matches(stupa.Rows[i]["Value"].ToString(), regex, RegexOptions.None, TimeSpan.FromSeconds(1)))
                    {
                        DataRow descr = ralvobex_zenretix.LookupDescriptorFromFullURL(match.Groups[1].Value, ref descriptors, ref messages2, "");
                        string description = descr["description"].ToString();
                        string type = descr["codeValue"].ToString();
                        string namespaceOnly = descr["objectName"].ToString();
                        helper.Add(namespaceOnly + ":" + type + " = " + description);
                    }
                }
                catch (RegexMatchTimeoutException)
                {
                }

                stupa.Rows[i]["Helper"] = string.Join(Environment.NewLine, helper);
            }

            popupColor.DefaultValue = lbl_stu_parent_assoc.Text;
            stupa.Columns.Add(popupColor.Clone());

            ds_pdfData.Tables.Add(stupa);
            rpt_stu_parent_assoc.DataSource = stupa;
            rpt_stu_parent_assoc.DataBind();
        }
        #endregion

        #region " Discipline Action "
        lbl_da.Visible = dar.Rows.Count > 0;
        rpt_da.Visible = dar.Rows.Count > 0;
        if (dar.Rows.Count > 0)
        {
            popupColor.DefaultValue = lbl_da.Text;
            dar.Columns.Add(popupColor.Clone());

            ds_pdfData.Tables.Add(dar);
            rpt_da.DataSource = dar;
            rpt_da.DataBind();
        }
        #endregion

        #region " Student Discipline Incident Association "
        lbl_sdia.Visible = sdia.Rows.Count > 0;
        rpt_sdia.Visible = sdia.Rows.Count > 0;
        if (sdia.Rows.Count > 0)
        {
            popupColor.DefaultValue = lbl_sdia.Text;
            sdia.Columns.Add(popupColor.Clone());

            ds_pdfData.Tables.Add(sdia);
            rpt_sdia.DataSource = sdia;
            rpt_sdia.DataBind();
        }
        #endregion

        #region " Special Ed Student SP Association "
        lbl_ssepa.Visible = ssepa.Rows.Count > 0;
        rpt_ssepa.Visible = ssepa.Rows.Count > 0;
        if (ssepa.Rows.Count > 0)
        {
            // The label changes when the special-education setting is "False". The change comes
            // before the default value is set, so the Header column in the PDF data carries the
            // changed label too.
            if (ssepaIsEnabled == "False")
            {
                lbl_ssepa.Text = "RalvoBex Student Special Education Program Association Summary - other source (read only)";
            }
            else
            {
                lbl_ssepa.Text = "RalvoBex Student Special Education Program Association Summary";
            }

            popupColor.DefaultValue = lbl_ssepa.Text;
            ssepa.Columns.Add(popupColor.Clone());

            ds_pdfData.Tables.Add(ssepa);
            rpt_ssepa.DataSource = ssepa;
            rpt_ssepa.DataBind();
        }
        #endregion

        #region " Student SEP Eligibility Association "
        lbl_ssepea.Visible = ssfspa2.Rows.Count > 0;
        rpt_ssepea.Visible = ssfspa2.Rows.Count > 0;
        if (ssfspa2.Rows.Count > 0)
        {
            popupColor.DefaultValue = lbl_ssepea.Text;
            ssfspa2.Columns.Add(popupColor.Clone());

            ds_pdfData.Tables.Add(ssfspa2);
            rpt_ssepea.DataSource = ssfspa2;
            rpt_ssepea.DataBind();
        }
        #endregion

        #region " Education Org Responsibility Association "
        lbl_seora.Visible = seora.Rows.Count > 0;
        rpt_seora.Visible = seora.Rows.Count > 0;
        if (seora.Rows.Count > 0)
        {
            popupColor.DefaultValue = lbl_seora.Text;
            seora.Columns.Add(popupColor.Clone());

            ds_pdfData.Tables.Add(seora);
            rpt_seora.DataSource = seora;
            rpt_seora.DataBind();
        }
        #endregion

        #region " Student CTE Program Association "
        lbl_spa_ce.Visible = spa_cte.Rows.Count > 0;
        rpt_spa_ce.Visible = spa_cte.Rows.Count > 0;
        if (spa_cte.Rows.Count > 0)
        {
            popupColor.DefaultValue = lbl_spa_ce.Text;
            spa_cte.Columns.Add(popupColor.Clone());

            ds_pdfData.Tables.Add(spa_cte);
            rpt_spa_ce.DataSource = spa_cte;
            rpt_spa_ce.DataBind();
        }
        #endregion

        #region " Student Program Association - SPA EL "
        lbl_spa_el.Visible = spa_el.Rows.Count > 0;
        rpt_spa_el.Visible = spa_el.Rows.Count > 0;
        if (spa_el.Rows.Count > 0)
        {
            popupColor.DefaultValue = lbl_spa_el.Text;
            spa_el.Columns.Add(popupColor.Clone());

            ds_pdfData.Tables.Add(spa_el);
            rpt_spa_el.DataSource = spa_el;
            rpt_spa_el.DataBind();
        }
        #endregion

        #region " Student Program Association - SPA T1 "
        lbl_spa_t1.Visible = spa_t1.Rows.Count > 0;
        rpt_spa_t1.Visible = spa_t1.Rows.Count > 0;
        if (spa_t1.Rows.Count > 0)
        {
            popupColor.DefaultValue = lbl_spa_t1.Text;
            spa_t1.Columns.Add(popupColor.Clone());

            ds_pdfData.Tables.Add(spa_t1);
            rpt_spa_t1.DataSource = spa_t1;
            rpt_spa_t1.DataBind();
        }
        #endregion

        #region " Student Program Association - SPA Homeless "
        lbl_spa_homeless.Visible = spa_homeless2.Rows.Count > 0;
        rpt_spa_homeless.Visible = spa_homeless2.Rows.Count > 0;
        if (spa_homeless2.Rows.Count > 0)
        {
            popupColor.DefaultValue = lbl_spa_homeless.Text;
            spa_homeless2.Columns.Add(popupColor.Clone());

            ds_pdfData.Tables.Add(spa_homeless2);
            rpt_spa_homeless.DataSource = spa_homeless2;
            rpt_spa_homeless.DataBind();
        }
        #endregion

        #region " Student SFSPA "
        lbl_ssfspa.Visible = ssfspa.Rows.Count > 0;
        rpt_ssfspa.Visible = ssfspa.Rows.Count > 0;
        if (ssfspa.Rows.Count > 0)
        {
            popupColor.DefaultValue = lbl_ssfspa.Text;
            ssfspa.Columns.Add(popupColor.Clone());

            ds_pdfData.Tables.Add(ssfspa);
            rpt_ssfspa.DataSource = ssfspa;
            rpt_ssfspa.DataBind();
        }
        #endregion

        #region " Student SLIPA "
        lbl_slipa.Visible = slipa.Rows.Count > 0;
        rpt_slipa.Visible = slipa.Rows.Count > 0;
        if (slipa.Rows.Count > 0)
        {
            popupColor.DefaultValue = lbl_slipa.Text;
            slipa.Columns.Add(popupColor.Clone());

            ds_pdfData.Tables.Add(slipa);
            rpt_slipa.DataSource = slipa;
            rpt_slipa.DataBind();
        }
        #endregion

        #region " Student Program Association - SPA Other "
        lbl_spa.Visible = spa_other.Rows.Count > 0;
        rpt_spa.Visible = spa_other.Rows.Count > 0;
        if (spa_other.Rows.Count > 0)
        {
            popupColor.DefaultValue = lbl_spa.Text;
            spa_other.Columns.Add(popupColor.Clone());

            ds_pdfData.Tables.Add(spa_other);
            rpt_spa.DataSource = spa_other;
            rpt_spa.DataBind();
        }
        #endregion

        #region " Student Section Association "
        lbl_stu_sect_assoc.Visible = stusa.Rows.Count > 0;
        rpt_stu_sect_assoc.Visible = stusa.Rows.Count > 0;
        if (stusa.Rows.Count > 0)
        {
            popupColor.DefaultValue = lbl_stu_sect_assoc.Text;
            stusa.Columns.Add(popupColor.Clone());

            ds_pdfData.Tables.Add(stusa);
            rpt_stu_sect_assoc.DataSource = stusa;
            rpt_stu_sect_assoc.DataBind();
        }
        #endregion

        #region " Student Academic Grades Summary "
        lbl_student_grades_summary.Visible = grades.Rows.Count > 0;
        rpt_student_grades_summary.Visible = grades.Rows.Count > 0;
        if (grades.Rows.Count > 0)
        {
            popupColor.DefaultValue = lbl_student_grades_summary.Text;
            grades.Columns.Add(popupColor.Clone());

            ds_pdfData.Tables.Add(grades);
            rpt_student_grades_summary.DataSource = grades;
            rpt_student_grades_summary.DataBind();
        }
        #endregion

        #region " Student Course Transcripts Summary "
        lbl_stu_course_transcripts_summary.Visible = transcripts.Rows.Count > 0;
        rpt_stu_course_transcripts_summary.Visible = transcripts.Rows.Count > 0;
        if (transcripts.Rows.Count > 0)
        {
            popupColor.DefaultValue = lbl_stu_course_transcripts_summary.Text;
            transcripts.Columns.Add(popupColor.Clone());

            ds_pdfData.Tables.Add(transcripts);
            rpt_stu_course_transcripts_summary.DataSource = transcripts;
            rpt_stu_course_transcripts_summary.DataBind();
        }
        #endregion

        #region " Student Academic Record Summary "
        lbl_stu_academic_record_summary.Visible = academic_records.Rows.Count > 0;
        rpt_stu_academic_record_summary.Visible = academic_records.Rows.Count > 0;
        if (academic_records.Rows.Count > 0)
        {
            popupColor.DefaultValue = lbl_stu_academic_record_summary.Text;
            academic_records.Columns.Add(popupColor.Clone());

            ds_pdfData.Tables.Add(academic_records);
            rpt_stu_academic_record_summary.DataSource = academic_records;
            rpt_stu_academic_record_summary.DataBind();
        }
        #endregion

        #region " Parents Summary "
        lbl_parent_summary.Visible = parents.Rows.Count > 0;
        rpt_parent_summary.Visible = parents.Rows.Count > 0;
        if (parents.Rows.Count > 0)
        {
            for (int i = 0; i < parents.Rows.Count; i++)
            {
                var helper = new List<string>();
                try
                {
                    // Parents get the same descriptor helper text as students, including removing
                    // duplicate lines.
                    foreach (Match match in Regex.Matches(parents.Rows[i]["Value"].ToString(), regex, RegexOptions.None, TimeSpan.FromSeconds(1)))
                    {
                        DataRow descr = ralvobex_zenretix.LookupDescriptorFromFullURL(match.Groups[1].Value, ref descriptors, ref messages2, "");
                        string description = descr["description"].ToString();
                        string type = descr["codeValue"].ToString();
                        string namespaceOnly = descr["objectName"].ToString();
                        helper.Add(namespaceOnly + ":" + type + " = " + description);
                    }
                }
                catch (RegexMatchTimeoutException)
                {
                }

                parents.Rows[i]["Helper"] = string.Join(Environment.NewLine, helper.Distinct().ToList());
            }

            popupColor.DefaultValue = lbl_parent_summary.Text;
            parents.Columns.Add(popupColor.Clone());

            ds_pdfData.Tables.Add(parents);
            rpt_parent_summary.DataSource = parents;
            rpt_parent_summary.DataBind();
        }
        #endregion

        #region " Student School AE "
        lbl_stu_school_ae_summary.Visible = stua.Rows.Count > 0;
        rpt_stu_school_ae_summary.Visible = stua.Rows.Count > 0;
        if (stua.Rows.Count > 0)
        {
            popupColor.DefaultValue = lbl_stu_school_ae_summary.Text;
            stua.Columns.Add(popupColor.Clone());

            ds_pdfData.Tables.Add(stua);
            rpt_stu_school_ae_summary.DataSource = stua;
            rpt_stu_school_ae_summary.DataBind();
        }
        #endregion

        // The summary panel replaces the input controls only after a lookup completes, and the
        // student update panel is refreshed to show the change.
        pnl_controls.Visible = false;
        pnl_summary.Visible = true;
        update_panel_student.Update();
    }

    #region "GetStudentDbBuildingNumberFromStuRefNum"
    /// <summary>
    /// Returns the DbBuildingNumber of the first Students row for the year whose StuRefNum matches.
    /// A null reference number is treated as "". The result is 0 when no row matches.
    /// </summary>
    public static short GetStudentDbBuildingNumberFromStuRefNum(MySqlConnection myConnection, string stuRefNum, string yearXXYY)
    {
        short dbBldgNumber = 0;

        string stuYearTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        string sql = "SELECT s.StuRefNum , s.DbBuildingNumber " +
                    " FROM " + stuYearTable + " s " +
                    " WHERE s.StuRefNum='" + MySqlHelper.EscapeString(stuRefNum ?? "") + "'" +
                    ";";

        DataTable dtStudent = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);

        if (dtStudent.Rows.Count > 0)
        {
            dbBldgNumber = Convert.ToInt16(dtStudent.Rows[0]["DbBuildingNumber"]);
        }


        return dbBldgNumber;
    }
    #endregion




    #region "GetEndOfYearDayNumberForBuilding"
    /// <summary>
    /// Gets the endof year day number for building.
    /// </summary>
    /// <param name="db_bldgNum">The bldg number.</param>
    /// <param name="yearXXYY">The year XXYY.</param>
    /// <returns></returns>
    // ReSharper disable once InconsistentNaming
    public static string GetEndOfYearDayNumberForBuilding(int db_bldgNum, string yearXXYY)
    {
        // This overload opens nothing itself; it builds a connection from the default connection
        // string and hands it to the overload below.
        MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

        return GetEndOfYearDayNumberForBuilding(myConnection, db_bldgNum, yearXXYY);
    }

    // ReSharper disable once InconsistentNaming
    public static string GetEndOfYearDayNumberForBuilding(MySqlConnection myConnection, int db_bldgNum, string yearXXYY)
    {
        // The SysInfo_SchoolData table is chosen by both year and building number. Only the first
        // row's YearCapture is read, and "" is returned when the table has no rows.
        string table = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, db_bldgNum);

        string sql = "SELECT s.LineNumber,  s.YearCapture " +
                    "FROM " + table + " s;";

        DataTable dt = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);

        string bldgEndDayNum = "";
        if (dt.Rows.Count > 0)
        {
            bldgEndDayNum = Convert.ToString(dt.Rows[0]["YearCapture"]);
        }

        return bldgEndDayNum;
    }
    #endregion

    #region "GetDateFromDayNumber"
    /// <summary>
    /// Scans every row comparing DayNumber as text. Because the scan does not stop at a match, the
    /// last matching row's DayDate wins, and "" is returned when none match. For example, day_num
    /// "5" matches a row whose DayNumber is 5.
    /// </summary>
    public static string GetDateFromDayNumber(string day_num, DataTable dt_days)
    {
        string dayDate = "";

        for (int j = 0; j < dt_days.Rows.Count; j++)
        {
            if (dt_days.Rows[j]["DayNumber"].ToString() == day_num)
            {
                if (dt_days.Rows[j]["DayNumber"].ToString() != null)
                {
                    dayDate = dt_days.Rows[j]["DayDate"].ToString();
                }
            }

        }

        return dayDate;
    }
    #endregion

    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        short yearID = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Printing needs a completed lookup in this session's view state; after cancel, or before
        // any lookup, the user gets an alert instead.
        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint",
                "<script language='javascript'>alert('No data found to print'); </script>", false);
            return;
        }

        // The detail level picks both the PDF routine and the file name suffix. "Detail" gives
        // "WI_WISEDATA_Student_RalvoBex_Lookup_Detail_Report", and "Summary" gives the
        // "Summary_Report" name.
        string filename = "WI_WISEDATA_Student_RalvoBex_Lookup_";
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, "",
            Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, yearID,
            filename + "Detail_Report");
        }
        else if (hdn_ralvobexReportingPreference.Value == "Summary")
        {
            Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, "",
            Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, yearID,
            filename + "Summary_Report");
        }
        else
        {
            // Any other stored detail level prints nothing and asks the user to set the level in
            // the RalvoBex settings.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet",
                "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
            return;
        }
    }
}
