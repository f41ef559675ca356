/*
 * Lets a user with attendance-write privilege choose a staff member and delete that person's
 * association resources through the RalvoBex v3 data management API, then shows and prints a log
 * of what was sent. On first load the page restores the saved staff number and state id from
 * preferences, and it shows the controls panel only when the year is certified and the vendor-5
 * integration settings are complete. Choosing a staff member in the combo box turns the staff
 * number into a state id (the teacher's FileFolder value), fills the name and building labels and
 * saves both values as preferences. The update button is enabled only while a state id is present.
 * The delete click runs five delete calls in a fixed order, merges their log tables, passes them
 * to reporting to build a DataSet kept in view state, and swaps the controls panel for the summary
 * panel, where the print button turns that DataSet into a PDF or JSON file.
 */
using RestSharp;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using System.Configuration;

public partial class NE_ADVISER_Delete_Staff : System.Web.UI.Page
{
    //Student reference number kept in the view state
    public string pStuRefNum
    {
        // Returns an empty string when the key has never been set, so callers never get null.
        get { return ViewState["StuRefNum"] != null ? (string)ViewState["StuRefNum"] : String.Empty; }
        set { ViewState["StuRefNum"] = value; }
    }

    /// <summary>
    /// Kept in view state so the report data built by the delete click is still there on the later
    /// print postback. It is null until a delete has run on this page, which the print handler
    /// checks.
    /// </summary>
    private DataSet ds_pdfData
    {
        get { return (DataSet)ViewState["ds_pdfData"]; }
        set { ViewState["ds_pdfData"] = value; }
    }


    //--Page Events Begin
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registering these buttons as postback controls makes their clicks do a full page
        // postback rather than an asynchronous partial update inside an UpdatePanel.
        ScriptManager scriptManager = ScriptManager.GetCurrent(Page);
        scriptManager.RegisterPostBackControl(this.btn_adviser_update_staff);
        scriptManager.RegisterPostBackControl(this.btn_summary_cancel);
        scriptManager.RegisterPostBackControl(this.btn_summary_print);



        //--Check User Privileges - Stop from page if user is not allowed to enter here.
        if (!CurrentUserSettings.GetCurrentUserPriv(UserAccountSettings.UserPrivNames.AttendanceWrite))
        {
            // Response.Redirect with only a URL ends the current response, so the rest of
            // Page_Load does not run for a user without the privilege.
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }


        //On first load, load the saved staff and ensure that the panels set to visible are the panels that will be visible,
        // doing this to negate the need to check which panel should be visible at the begining of each btn_Click function
        if (Page.IsPostBack == false)
        {
            // The session holds a four-digit school year, for example 2024, used for the
            // certification check and the year table names.
            short yearXXXX = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // Exactly one of these two panels is visible: the precertification notice when the
            // year is not certified, the controls when it is.
            pnl_nebraska_precertification.Visible = !DalmeVia.Certification.IsNebraskaCertified(yearXXXX);
            pnl_controls.Visible = DalmeVia.Certification.IsNebraskaCertified(yearXXXX);


            // Preferences must load first because SetStaffNameFromStaffNum reads the staff number
            // box that they fill.
            Load_NeRalvoBex_Prefs();

            // The name and building labels are only looked up when a state id was restored along
            // with the staff number.
            if (this.txt_state_id.Text != "")
            {
                SetStaffNameFromStaffNum();
            }

            wc_staff.Enabled = true;

            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // Builds the two-digit year pair, e.g. 2024 gives "2425" and 2099 gives "9900",
            // because (2099 + 1) % 100 is 0 and is padded to "00".
            String yearXXYY = String.Format("{0:00}{1:00}", yearXXXX % 100, (yearXXXX + 1) % 100);
            String tableName_integrations = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", yearXXYY);
            string query_integration = "SELECT VendorID, VendorName, IsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret " +
                "FROM " + tableName_integrations + " WHERE IsEnabled=1 AND VendorID=" + 5.ToString() + ";";
            // Reads the enabled integration row for vendor 5; only the first returned row is used.
            DataTable dt_vendors = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(query_integration, myConnection);

            String oauthUrl = "";
            String apiUrl = "";
            String clientKey = "";
            String clientSecret = "";
            if (dt_vendors.Rows.Count > 0)
            {
                apiUrl = dt_vendors.Rows[0]["ApiUrl"].ToString();
                oauthUrl = dt_vendors.Rows[0]["OauthUrl"].ToString();
                clientKey = dt_vendors.Rows[0]["ClientKey"].ToString();
                clientSecret = dt_vendors.Rows[0]["ClientSecret"].ToString();
            }

            // The delete controls stay hidden unless the enabled vendor-5 integration row exists
            // and all four RalvoBex settings are non-empty; an absent row leaves them all "" and
            // lands here too.
            if (apiUrl == "" || oauthUrl == "" || clientKey == "" || clientSecret == "")
            {
                // This runs after the certification check, so it hides the controls even for a
                // certified year when the settings are incomplete.
                lbl_adviser_update_staff_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
                pnl_controls.Visible = false;
            }

            // Clears any combo selection so no staff appears chosen, while the restored text boxes
            // keep their values.
            wc_staff.SelectedIndex = -1;
            // The button state follows whatever state id was restored from preferences.
            EnableDisableUpdateButton();
            wc_staff.Focus();
        }
    }

    protected void EnableDisableUpdateButton()
    {
        // The button is enabled only while the state id box is non-empty. Every handler that
        // changes that box calls this method afterwards.
        string state_id = this.txt_state_id.Text;
        this.btn_adviser_update_staff.Enabled = state_id != "";
    }
    //--Student Methods
    //Loads a student's info based on the student ID
    protected DataTable LoadStudentInfoByID(string StudentID)
    {
        string firstQTablename = SqlTableDefinitions.GetAYearTablename("Students");

        // Empty or unparsable ids become "0", so only text that parses as a long reaches the
        // concatenated WHERE clause; for example "12a" queries StudentID = 0.
        if (StudentID == "") { StudentID = "0"; }
        long studentIdValue;
        if (!long.TryParse(StudentID, out studentIdValue)) { StudentID = "0"; }

        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT s.StudentID "
        + ", s.StuRefNum "
        + ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName "
        + ", s.LastName "
        + ", s.FirstName "
        + ", s.MiddleName "
        + ", s.SuffixName "
        + ", s.Gender "
        + ", s.DbBuildingNumber "
        + ", s.Grade "
        + ", s.GeneralStateID "

        + " FROM " + firstQTablename + " s "

        + " WHERE s.StudentID = " + StudentID
            + ";");
    }

    //--Staff Methods
    public static DataTable LoadStaff(string limit, string filterString)
    {
        // Each half of the UNION selects the same columns from the teacher table joined to the
        // teacher-building table and skips teachers with a blank first or last name. The first
        // half compares the filter exactly, the second with %filter%. Both compare against "Last,
        // First" with a literal '*' appended, or against the teacher number. UNION drops rows that
        // appear in both halves.
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        String yearXXYY;
        Int16 yearXXXX;
        yearXXXX = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        yearXXYY = String.Format("{0:00}{1:00}", yearXXXX % 100, (yearXXXX + 1) % 100);

        String tableName_sysinfo_teacher = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        String tableName_sysinfo_bldgTeacher = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);

        // With an empty filter, a caller's limit is replaced by "LIMIT 500", and no limit becomes
        // "LIMIT 100000". With a non-empty filter the caller's text, e.g. "LIMIT 150", is used
        // unchanged.
        if (filterString.Length == 0 && limit.Length > 0) { limit = "LIMIT 500"; }
        else if (filterString.Length == 0 && limit.Length == 0) { limit = "LIMIT 100000"; }

        filterString = GalmeNia.Common_thread_safe.StringCleaner(filterString);

        // The filter only reaches the query through the @filterContains and @filterExact
        // parameters. The table names and the limit text are concatenated into the SQL.
        string unionSearchTermTeacherFirstLastName = "AND (CONCAT(t2.LastName, ', ', t2.FirstName, '*') LIKE @filterContains OR t2.TeacherNumber LIKE @filterContains)" + " ";
        string unionSearchTermTeacherLastFirstName = "AND (CONCAT(t1.LastName, ', ', t1.FirstName, '*') LIKE @filterExact OR t1.TeacherNumber LIKE @filterExact)" + " ";

        // ORDER BY applies to the whole UNION result. LastName falls back to the trimmed Teacher
        // value when blank or null, and apostrophes are stripped from it only for sorting.
        string staffQuery =
        "SELECT t1.TeacherNumber "
        + ", (CASE WHEN t1.Teacher = '' THEN CAST(t1.TeacherNumber AS CHAR) ELSE TRIM(t1.Teacher) END) AS Teacher "
        + ", CONCAT(CAST(t1.TeacherNumber AS CHAR), ' - ', IFNULL(t1.Teacher, '')) AS TeacherAndNumber "
        + ", t1.SortOrder "
        + ", tb1.BuildingNumber "
        + ", (CASE WHEN t1.LastName='' THEN TRIM(t1.Teacher) WHEN t1.LastName IS NULL THEN TRIM(t1.Teacher) ELSE TRIM(t1.LastName) END) AS LastName "
        + ", t1.FirstName "
        + ", t1.FileFolder AS FileFolderNumber"
        + " FROM " + tableName_sysinfo_teacher + " t1 "
        + " JOIN " + tableName_sysinfo_bldgTeacher + " tb1 "
        + " ON t1.TeacherNumber = tb1.TeacherNumber "
        + " WHERE t1.LastName <> '' "
        + " AND t1.FirstName <> '' "
                            + unionSearchTermTeacherLastFirstName

        + "UNION SELECT t2.TeacherNumber "
        + ", (CASE WHEN t2.Teacher = '' THEN CAST(t2.TeacherNumber AS CHAR) ELSE TRIM(t2.Teacher) END) AS Teacher "
        + ", CONCAT(CAST(t2.TeacherNumber AS CHAR), ' - ', IFNULL(t2.Teacher, '')) AS TeacherAndNumber "
        + ", t2.SortOrder "
        + ", tb2.BuildingNumber "
        + ", (CASE WHEN t2.LastName='' THEN TRIM(t2.Teacher) WHEN t2.LastName IS NULL THEN TRIM(t2.Teacher) ELSE TRIM(t2.LastName) END) AS LastName "
        + ", t2.FirstName "
        + ", t2.FileFolder AS FileFolderNumber"

        + " FROM " + tableName_sysinfo_teacher + " t2 "
        + " JOIN " + tableName_sysinfo_bldgTeacher + " tb2 "
        + " ON t2.TeacherNumber = tb2.TeacherNumber "
        + " WHERE t2.LastName <> '' "
        + " AND t2.FirstName <> '' "
                            + unionSearchTermTeacherFirstLastName

        + "ORDER BY REPLACE(LastName, '''', ''), FirstName " + limit + ";";

        using (MySqlCommand staffCommand = new MySqlCommand(staffQuery, myConnection))
        {
            // A filter of "smi" becomes "%smi%" here, while @filterExact stays "smi".
            staffCommand.Parameters.AddWithValue("@filterContains", "%" + filterString + "%");
            staffCommand.Parameters.AddWithValue("@filterExact", filterString);

            DataTable dt_staff = new DataTable();
            using (MySqlDataAdapter staffAdapter = new MySqlDataAdapter(staffCommand))
            {
                // Fill opens the closed connection itself and closes it again afterwards, so the
                // connection is never opened explicitly.
                staffAdapter.Fill(dt_staff);
            }
            return dt_staff;
        }
    }

    //Load Staff Search Functionality
    protected void wc_staff_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // Builds "LIMIT 150"; when the typed text is empty, LoadStaff replaces this with "LIMIT
        // 500".
        string topStr = "LIMIT ";
        DataTable dt_tab;
        short numStaffReturned = 150;

        dt_tab = LoadStaff(topStr + numStaffReturned.ToString(), GalmeNia.Common_thread_safe.StringCleaner(e.Text));

        // The value field is TeacherNumber, which wc_staff_SelectedIndexChanged reads back as
        // SelectedValue.
        wc_staff.DataTextField = "Teacher";
        wc_staff.DataValueField = "TeacherNumber";
        wc_staff.DataSource = dt_tab;
        wc_staff.DataBind();
    }
    protected void wc_staff_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        // SelectedValue is the TeacherNumber bound in wc_staff_ItemsRequested; it is empty when
        // nothing is selected.
        string staff_num = wc_staff.SelectedValue;
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        String yearXXYY;
        Int16 yearXXXX;
        yearXXXX = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        yearXXYY = String.Format("{0:00}{1:00}", yearXXXX % 100, (yearXXXX + 1) % 100);

        if (staff_num != "")
        {
            // Returns the teacher's FileFolder value, or "" when the number is not numeric, no row
            // is found, or FileFolder is blank.
            string state_id = GetStaffStateIdFromStaffNumber(myConnection, staff_num, yearXXYY);

            if (state_id != "")
            {
                // The boxes are set first because SetStaffNameFromStaffNum reads the staff number
                // box and Save_WiRalvoBex_Prefs stores both boxes. As a result, only a selection
                // that has a state id is saved.
                this.txt_staff_num.Text = staff_num;
                this.txt_state_id.Text = state_id;
                SetStaffNameFromStaffNum();
                Save_WiRalvoBex_Prefs();

                // Clears the combo text so the next search starts empty; the chosen staff member
                // is shown by the labels instead.
                this.wc_staff.Text = "";
                wc_staff.Focus();
            }
            else
            {
                // The script key "NoAuth" is also used by the token error alert in the delete
                // handler.
                ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('No state id for this staff.'); </script>", false);

                this.wc_staff.Text = "";
                wc_staff.SelectedIndex = -1;
                // Clearing both boxes and then calling SetStaffNameFromStaffNum blanks the name,
                // building label and building box. The button is then disabled further down.
                this.txt_state_id.Text = "";
                this.txt_staff_num.Text = "";
                this.SetStaffNameFromStaffNum();
            }
        }
        else
        {
            wc_staff.Focus();
        }
        EnableDisableUpdateButton();
        this.wc_staff.Focus();
    }

    protected void txt_state_id_text_changed(object sender, EventArgs e)
    {
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        String yearXXYY;
        Int16 yearXXXX;
        yearXXXX = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        yearXXYY = String.Format("{0:00}{1:00}", yearXXXX % 100, (yearXXXX + 1) % 100);

        // A typed state id is not checked against the database; only its non-emptiness decides the
        // button state.
        EnableDisableUpdateButton();
    }

    protected void txt_staff_num_text_changed(object sender, EventArgs e)
    {
        // Runs before the state id lookup and reads the new staff number from the box.
        SetStaffNameFromStaffNum();
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        String yearXXYY;
        Int16 yearXXXX;
        yearXXXX = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        yearXXYY = String.Format("{0:00}{1:00}", yearXXXX % 100, (yearXXXX + 1) % 100);

        Lic_Specs.CurrentBuildingSpecs();

        // An unknown or non-numeric staff number leaves the state id box empty, which disables the
        // button on the next step.
        txt_state_id.Text = GetStaffStateIdFromStaffNumber(myConnection, txt_staff_num.Text, yearXXYY);

        EnableDisableUpdateButton();
    }

    protected string GetStaffStateIdFromStaffNumber(MySqlConnection myConnection, string staff_num, string yearXXYY)
    {
        string state_id = "";
        String tableName_sysinfo_teacher = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        long staffNumValue;
        // The number is parsed and then written back from the parsed long, so only a valid long is
        // concatenated into the WHERE clause.
        if (staff_num != "" && long.TryParse(staff_num, out staffNumValue))
        {
            DataTable dt_stateid = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "Select TeacherNumber, Teacher, FirstName, LastName, FileFolder, WISEid, TeacherID, Active " +
                    " From " + tableName_sysinfo_teacher +
                    " WHERE TeacherNumber = " + staffNumValue.ToString() + ";");
            // When several rows match, the first row's FileFolder is used.
            if (dt_stateid.Rows.Count > 0) { state_id = dt_stateid.Rows[0]["FileFolder"].ToString(); }
        }
        return state_id;
    }

    protected void SetStaffNameFromStaffNum()
    {
        String yearXXYY;
        Int16 yearXXXX;
        yearXXXX = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        yearXXYY = String.Format("{0:00}{1:00}", yearXXXX % 100, (yearXXXX + 1) % 100);

        String tableName_sysinfo_teacher = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", yearXXYY);
        String tablename_bldg_teacher = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers_Buildings", yearXXYY);


        string staff_num = this.txt_staff_num.Text;
        long staffNumValue;
        // Empty or non-numeric staff numbers skip the query and clear all three outputs.
        if (staff_num != "" && long.TryParse(staff_num, out staffNumValue))
        {
            // The inner JOIN to the building table means a teacher with no building row returns
            // nothing, and the labels are cleared as if the teacher were unknown.
            DataTable dt_staffName = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                    "Select t.TeacherNumber, t.Teacher, t.FirstName, t.LastName, t.FileFolder, t.WISEid, t.TeacherID, t.Active, tb.BuildingNumber " +
                    " From " + tableName_sysinfo_teacher + " t " +
                    " JOIN " + tablename_bldg_teacher + " tb " +
                    " ON t.TeacherNumber = tb.TeacherNumber " +
                    " WHERE t.TeacherNumber = " + staffNumValue.ToString() + ";");

            if (dt_staffName.Rows.Count > 0)
            {
                // For a teacher linked to several buildings, the first joined row decides the
                // building shown and stored.
                this.lbl_staff_name_for_teacherNum.Text = dt_staffName.Rows[0]["LastName"].ToString() + ", " + dt_staffName.Rows[0]["FirstName"].ToString();
                this.lbl_staff_building_for_teacher.Text = dt_staffName.Rows[0]["BuildingNumber"].ToString();
                this.txt_staff_building.Text = dt_staffName.Rows[0]["BuildingNumber"].ToString();

            }
            else
            {
                this.lbl_staff_name_for_teacherNum.Text = "";
                this.lbl_staff_building_for_teacher.Text = "";
                txt_staff_building.Text = "";
            }

        }
        else
        {
            this.lbl_staff_name_for_teacherNum.Text = "";
            this.lbl_staff_building_for_teacher.Text = "";
            txt_staff_building.Text = "";
        }

    }
    //==============================================================================

    protected void Load_NeRalvoBex_Prefs()
    {
        // Both preferences default to "" when absent, which leaves the update button disabled.
        this.txt_staff_num.Text = PrireTia.Common.LoadPreference("NebraskaRalvoBex_StaffNum", "");
        this.txt_state_id.Text = PrireTia.Common.LoadPreference("NebraskaRalvoBex_StaffStateid", "");

        var myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        // The detail level defaults to "Summary". It is read again in the delete click so the
        // report uses the current setting.
        this.hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);
    }
    protected void Save_WiRalvoBex_Prefs()
    {
        // Called only after a selection that resolved to a non-empty state id.
        PrireTia.Common.SavePreference("NebraskaRalvoBex_StaffNum", this.txt_staff_num.Text);
        PrireTia.Common.SavePreference("NebraskaRalvoBex_StaffStateId", this.txt_state_id.Text);
    }

    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        // Returns to the controls panel so another staff member can be chosen. ds_pdfData keeps
        // the last report in view state.
        pnl_controls.Visible = true;
        pnl_summary.Visible = false;
    }

    protected void btn_adviser_update_staff_Click(object sender, EventArgs e)
    {
        //Get Database Connection
        var myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        short yearCaptured = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        String yearXXYY = String.Format("{0:00}{1:00}", yearCaptured % 100, (yearCaptured + 1) % 100);
        // The session user object supplies the user name recorded with each logged delete event.
        var username = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // RalvoBex setup ///////////////// START //////////

        RestClient apiClient = null;
        MelbeLix.Sdk.Client.Configuration apiConfiguration = null;

        // Deleting staff resources works only with RalvoBex v3; for any other version the user gets
        // an alert and nothing is sent.
        if (ralvobex_zenretix.UseRalvoBexVersion3(yearXXYY))
        {
            // Builds the API configuration in data management mode for this school year.
            apiConfiguration = ralvobex_ne_configuration.GetOpenAPIConfiguration(myConnection, yearXXYY, ralvobex_ne_configuration.apiModes.dataManagementApi);
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "Not Available in Ralvobex V2", "<script language='javascript'>alert('Managing Staff Resources is only available using Ralvobex V3 or later.'); </script>", false);
            return;
        }

        // apiClient is not assigned anywhere in this method, so this alert depends only on the
        // configuration being null.
        if (apiClient == null && apiConfiguration == null)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoAuth", "<script language='javascript'>alert('An error occurred obtaining an authorization token.'); </script>", false);
            return;
        }

        // RalvoBex setup ///////////////// END //////////-------

        //Initialize Variables
        //Send/USE variables
        DataTable errorLogDT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        // Every log table comes from the same factory, so they share one schema and the later
        // Merge calls line up column for column.
        DataTable resourceLogSendUse_DT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable resourceLogSend_DT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable resourceLogStaffCohort_DT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable resourceLogStaffEducationOrgAssignment_DT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable resourceLogStaffEduOrgContact_DT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable resourceLogStaffSchool_DT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataTable resourceLogStaffSection_DT = IxteZa.Reporting.createRalvoBexErrorLogDT();
        DataSet pdfData = new DataSet();

        //Send Row
        DataRow newRow = errorLogDT.NewRow();
        // The summary starts with the staff name row followed by a blank spacer row, before any
        // error rows.
        newRow["ERROR"] = "Staff: " + lbl_staff_name_for_teacherNum.Text;
        errorLogDT.Rows.Add(newRow);
        DataRow summaryRow4 = errorLogDT.NewRow();
        summaryRow4["ERROR"] = "";
        errorLogDT.Rows.Add(summaryRow4);

        //Valiables used to hold basic user data for sending purposes.
        String staff_num = this.txt_staff_num.Text;
        String staff_building_num = this.lbl_staff_building_for_teacher.Text;
        // With no staff number, nothing is deleted and only an error row is added; the report and
        // panel switch still run.
        if (staff_num != "")
        {
            //States variables needed for sending data
            String state_id = this.txt_state_id.Text;

            // Call functions that deal with RalvoBex Version 3 ////// START //////
            if (ralvobex_zenretix.UseRalvoBexVersion3(yearXXYY))
            {
                // Deletes run in this order: cohort, contact, school and section associations,
                // then education organization assignment associations last. Each call fills its
                // own log table by ref, and that table is recorded as a DELETE event with the
                // resource name right after the call.
                ralvobex_ne.DeleteOneStaff_StaffCohortAssociations(myConnection, state_id, yearXXYY, apiConfiguration, ref resourceLogStaffCohort_DT);
                PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE", "StaffCohortAssociations", false, username, yearXXYY, resourceLogStaffCohort_DT);

                ralvobex_ne.DeleteAllStaffEducationOrganizationContactAssociations_ForStaff(apiConfiguration, ref resourceLogStaffEduOrgContact_DT, state_id);
                PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE", "StaffEducationOrganizationContactAssociations", false, username, yearXXYY, resourceLogStaffEduOrgContact_DT);

                ralvobex_ne.DeleteAllStaffSchoolAssociations_ForAStaff(state_id, apiConfiguration, ref resourceLogStaffSchool_DT);
                PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE", "StaffSchoolAssociations", false, username, yearXXYY, resourceLogStaffSchool_DT);

                ralvobex_ne.DeleteAllStaffSectionAssociations_ForAStaff(state_id, apiConfiguration, ref resourceLogStaffSection_DT);
                PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE", "StaffSectionAssociations", false, username, yearXXYY, resourceLogStaffSection_DT);

                ralvobex_ne.DeleteOneStaff_StaffEducationOrganizationAssignmentAssociations(myConnection, state_id, yearXXYY, apiConfiguration, ref resourceLogStaffEducationOrgAssignment_DT);
                PrinoTec.RalvoBexEvents.LogRalvoBexEvent(myConnection, "DELETE", "StaffEducationOrganizationAssignmentAssociations", false, username, yearXXYY, resourceLogStaffEducationOrgAssignment_DT);
            }
            // Call functions that deal with RalvoBex Version 3 ////// END //////
        }
        else
        {
            DataRow errorRow = errorLogDT.NewRow();
            errorRow["ERROR"] = "Staff Number not set.  Please specify a staff person.";
            errorLogDT.Rows.Add(errorRow);
        }


        //Send/Use
        resourceLogSend_DT.Merge(resourceLogSendUse_DT);
        //Send
        resourceLogSend_DT.Merge(resourceLogStaffCohort_DT);
        // The merge order differs from the call order, with assignment rows placed second. Detail
        // rows are therefore grouped by resource type in this order, not in the order the deletes
        // ran.
        resourceLogSend_DT.Merge(resourceLogStaffEducationOrgAssignment_DT);
        resourceLogSend_DT.Merge(resourceLogStaffEduOrgContact_DT);
        resourceLogSend_DT.Merge(resourceLogStaffSchool_DT);
        resourceLogSend_DT.Merge(resourceLogStaffSection_DT);

        //Load RalvoBex Reporting Preference from Preferences and Send Data to Reporting for creation of print functionality


        this.hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnection);
        // Refreshes the hidden field so the report built here, the column visibility in
        // ItemDataBound and the later print all use the same detail level. The log tables and
        // pdfData are passed by ref for reporting to fill.
        IxteZa.Reporting.ProcessDetailTableForReporting(this.hdn_ralvobexReportingPreference.Value, "ADVISER Delete Staff",
            ref resourceLogSend_DT, ref errorLogDT, ref pdfData, yearXXYY, "Send");
        // Stored in view state before the panels switch so the print postback can read it.
        ds_pdfData = pdfData;

        //Print the Table
        rpt_details.DataSource = resourceLogSend_DT;
        // rpt_details shows the merged resource log; rpt_summary shows the staff name, spacer and
        // any error rows.
        rpt_details.DataBind();//Send
        rpt_summary.DataSource = errorLogDT;
        rpt_summary.DataBind();

        //Hide controls panel and show summary panel
        pnl_controls.Visible = false;
        // Leaving the summary panel visible hides the controls until cancel is pressed.
        pnl_summary.Visible = true;
    }

    public static short GetStudentDbBuildingNumberFromStuRefNum(MySqlConnection myConnection, string stuRefNum, string yearXXYY)
    {
        // Returns 0 when the reference number is not a long or no student row is found.
        short RefNum = 0;
        String tablename_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        long stuRefNumValue;
        if (!long.TryParse(stuRefNum, out stuRefNumValue)) { return RefNum; }

        DataTable dt_contact = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
                "SELECT s.StuRefNum "
                + ", s.DbBuildingNumber "
                + " FROM " + tablename_students + " s "

                + " WHERE s.StuRefNum=" + stuRefNumValue.ToString() + ";", myConnection);

        if (dt_contact.Rows.Count > 0) { RefNum = Convert.ToInt16(dt_contact.Rows[0]["DbBuildingNumber"]); }

        return RefNum;
    }

    public static string GetEndOfYearDayNumberForBuilding(int db_bldgNum, string yearXXYY)
    {
        // Opens a new connection and passes it to the overload below.
        return GetEndOfYearDayNumberForBuilding(new MySqlConnection(TelmeLio.DataAccess.ConnectionString()), db_bldgNum, yearXXYY);
    }
    public static string GetEndOfYearDayNumberForBuilding(MySqlConnection myConnection, int db_bldgNum, string yearXXYY)
    {
        // The table name depends on both the year and the building number. The query has no WHERE,
        // so the first row returned supplies YearCapture, and an empty table returns "".
        String tablename_sysInfo_schoolData = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, db_bldgNum);
        DataTable dt_tmp = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.LineNumber, " +
            " s.YearCapture" +
            " FROM " + tablename_sysInfo_schoolData + " s;", myConnection);

        string day_num = "";
        if (dt_tmp.Rows.Count > 0)
        {
            day_num = Convert.ToString(dt_tmp.Rows[0]["YearCapture"]);
        }
        return day_num;
    }

    public static String GetDateFromDayNumber(String day_num, DataTable dt_days)
    {
        String day_date = "";
        // The loop does not stop at a match, so when several rows share the day number the last
        // one's DayDate wins. The comparison is on strings, so "05" does not match "5".
        for (int i = 0; i < dt_days.Rows.Count; i++)
        {
            if (dt_days.Rows[i]["DayNumber"].ToString() == day_num && dt_days.Rows[i]["DayNumber"].ToString() != null)
            {
                day_date = dt_days.Rows[i]["DayDate"].ToString();
            }
        }
        return day_date;
    }

    protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Control col_resource_type = e.Item.FindControl("col_resource_type");
        Control col_json_sent = e.Item.FindControl("col_json_sent");
        Control col_time_stamp = e.Item.FindControl("col_time_stamp");

        // Only "Detail" shows the resource type, JSON sent and timestamp columns; "Summary" and
        // any other value hide all three.
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            col_resource_type.Visible = true;
            col_json_sent.Visible = true;
            col_time_stamp.Visible = true;
        }
        else if (hdn_ralvobexReportingPreference.Value == "Summary")
        {
            col_resource_type.Visible = false;
            col_json_sent.Visible = false;
            col_time_stamp.Visible = false;
        }
        else
        {
            col_resource_type.Visible = false; col_json_sent.Visible = false; col_time_stamp.Visible = false;

        }
    }

    protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        // Uses the four-digit year from the session, unlike the two-digit year pair used elsewhere
        // in the page.
        short yearCaptured = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // validate data
        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            // Shown when no delete has run on this page yet or reporting produced no tables.
            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
            return;
        }

        // "Detail_Report" or "Summary_Report" is appended to this prefix; the JSON branch passes
        // the prefix alone.
        string pdfFileName = "ADVISER_Delete_Staff_";

        // The hidden field holds the level loaded by the last delete click, or by the first page
        // load, so it matches the data in ds_pdfData.
        if (hdn_ralvobexReportingPreference.Value == "Detail")
        {
            // The report heading uses the license name of the building at index 0.
            IxteZa.Reporting.PrintDetailPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, yearCaptured, pdfFileName + "Detail_Report");
        }
        else if (hdn_ralvobexReportingPreference.Value == "Summary")
        {
            IxteZa.Reporting.PrintSummaryPDF(ds_pdfData, lbl_summary.Text, lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, yearCaptured, pdfFileName + "Summary_Report");
        }
        else if (hdn_ralvobexReportingPreference.Value == "OnlyJSON")
        {
            // The JSON branch returns here, while the other branches reach the end of the method
            // after printing.
            IxteZa.Reporting.CreateDetailJSONFile(ds_pdfData, Session, yearCaptured, pdfFileName);
            return;
        }
        else
        {
            // Any detail level other than Detail, Summary or OnlyJSON prints nothing and asks the
            // user to set it on the RalvoBex settings page.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);
        }
    }
}
