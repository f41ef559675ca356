/*
 * Lets an administrator pick one student and send that student's data to the RalvoBex integration
 * on a background worker, then view and print the result. The student can be picked from the
 * search box, by state ID or by reference number. Page_Load checks certification, privilege and
 * the integration settings row before showing the controls, and restores the last state ID and
 * reference number from user preferences. The three lookup handlers keep the state ID, reference
 * number, database building number and name labels in step. EnableDisableUpdateButton then decides
 * whether sending is allowed. The send click stores a worker in the session, where the GetProgress
 * and Cancel page methods find it; the worker leaves summary and detail tables in the session,
 * which the post click binds and keeps in ViewState for printing.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.Services;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

#endregion

public partial class WI_RalvoBex_send_Student : Page
{

#region properties

/// <summary>
/// Student reference number kept in ViewState so it survives postbacks; reads as an empty string
/// until something has been assigned.
/// </summary>
public string pStuRefNum
{
    get
    {
        return (ViewState["StuRefNum"] == null) ? string.Empty : (string) ViewState["StuRefNum"];
    }
    set
    {
        ViewState["StuRefNum"] = value;
    }
}

/// <summary>
/// Report data built after a send, kept in ViewState so the print button can use it on a later
/// postback. It is null before any send and again after cancel, and the print handler checks for
/// that.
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

#endregion 

/// <summary>
/// Runs on every request, first or postback. The certification panels and the async timeout are set
/// before the privilege check, and the first-load setup comes after it.
/// </summary>
protected void Page_Load(object sender, EventArgs e)
{
    // The school year comes from the session as a short and drives every year-specific table name
    // on this page.
    short tmpCurrentYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
    // The certification panels are exclusive: exactly one of the pre-certification and control
    // panels is visible. On first load the settings check further down can still hide the
    // controls.
    pnl_precertification.Visible = !DalmeVia.Certification.IsWisconsinCertified(tmpCurrentYear);
    pnl_controls.Visible = DalmeVia.Certification.IsWisconsinCertified(tmpCurrentYear);

    //We may as well set these here, but there's no reason to resubmit the controls on every page load
    ScriptManager contextManager = ScriptManager.GetCurrent(this.Page);
    // RegisterPostBackControl makes these buttons cause a full postback instead of an async
    // update-panel postback.
    contextManager.RegisterPostBackControl(this.btn_summary_cancel);
    contextManager.RegisterPostBackControl(this.btn_summary_print);

    MySql.Data.MySqlClient.MySqlConnection myConnectionLocal = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
    // The timeout comes from a stored preference with "900" as the default;
    // ScriptManager.AsyncPostBackTimeout is in seconds. The long async window covers the send.
    int asyncPostBackTimeout = Convert.ToInt32(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBex_AsyncPostBackTimeout", "900", myConnectionLocal));
    contextManager.AsyncPostBackTimeout = asyncPostBackTimeout;

    // Response.Redirect with a single argument ends the response, so nothing below runs for users
    // without the admin privilege.
    if (!CurrentUserSettings.GetCurrentUserPriv(iPrivilege.RalvoBexAdminOptions))
    {
        HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
    }

    if (!Page.IsPostBack)
    {
        // Restores the last state ID and reference number, so the three lookups below can fill the
        // name labels, the reportable flag and the building number before the user does anything.
        Load_RalvoBex_Prefs();

        // If a state ID already exists, populate the other fields
        if (this.txt_state_id.Text != "")
        {
            this.SetStudentNameAndGradeFromStateId();
            this.SetStudentNameAndGradeFromStuRefNum();
            this.SetDatabaseBuildingNumberFromStateID();
        }

        this.wc_students.Enabled = true;

        // Builds the four-digit year suffix from the last two digits of this year and the next.
        // For example, 2009 gives 09 and 10, which makes "0910".
        string integration_year = string.Format("{0:00}{1:00}", tmpCurrentYear % 100, (tmpCurrentYear + 1) % 100);

        string table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", integration_year);
		// Reads the integration row for this vendor, but only when it is enabled. If no row comes
		// back, every setting stays empty and the profile stays "NA", so the check below shows the
		// settings note.
		DataTable dt_integration = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret, Profile FROM " + table_name + " WHERE IsEnabled=1 AND VendorID=" + 5.ToString() + ";", myConnectionLocal);

        //we don't know the building in advance
        string apiUrl = "", oAuthURL = "", clientKey = "", clientSecret = "", state_profile = "NA";
        bool is_SSEPA_enabled = false;
        if (dt_integration.Rows.Count > 0)
        {
            apiUrl = dt_integration.Rows[0]["ApiUrl"].ToString();
            oAuthURL = dt_integration.Rows[0]["OauthUrl"].ToString();
            clientKey = dt_integration.Rows[0]["ClientKey"].ToString();
            clientSecret = dt_integration.Rows[0]["ClientSecret"].ToString();
            state_profile = dt_integration.Rows[0]["Profile"].ToString();
            is_SSEPA_enabled = Convert.ToBoolean(dt_integration.Rows[0]["IsSpecialEdEnabled"]);
        }
        string is_apiUrlSet = apiUrl;
        string is_oauthUrlSet = oAuthURL;
        string is_clientKey = clientKey;
        string is_clientSecret = clientSecret;
        // Any empty URL, key, secret or profile stops setup here: the controls are hidden, the
        // settings panel is shown, and the student list, events and attendance checkbox are not
        // loaded.
        if(is_apiUrlSet == "" || is_oauthUrlSet == "" || is_clientKey == "" || is_clientSecret == "" || state_profile == "")
        {
            this.lbl_ralvobex_settings_note.Text = "Please set your RalvoBex Settings on the Administrator Options page.";
            this.pnl_ralvobex_settings.Visible = true;
            this.pnl_controls.Visible = false;
            return;
        }
        this.pnl_controls.Visible = true;
        this.pnl_ralvobex_settings.Visible = false;
        // The profile and special-ed flag go into hidden fields so they are still available on
        // later postbacks, such as the post-send handler reading hdn_profile.
        this.hdn_profile.Value = state_profile;
        this.hdn_ssepa_enabled.Value = is_SSEPA_enabled.ToString();

        // Loads the search box
        LoadStudents();
        // Clears any selection so that no student is preselected in the search box after loading.
        wc_students.SelectedIndex = -1;
        EnableDisableUpdateButton();
        this.wc_students.Focus();
        // The report detail level ("Summary" by default) is kept in a hidden field. The detail
        // repeater and the print button branch on it later.
        this.hdn_ralvobexReportingPreference.Value = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(0, -1, "RalvoBexReportDetailLevel", "Summary", myConnectionLocal);
        update_panel_export_info.Update();

        BindRalvoBexEvents(myConnectionLocal);

        // Counts the per-building attendance settings. Any enabled building makes the attendance
        // checkbox visible. The tooltip warning appears only when the settings are mixed.
        DataTable dt_building = ralvobex_zenretix.LoadBuildingSettingsCache(integration_year, myConnectionLocal);
        string filter_str = "SettingName = 'RalvoBex_Building_StudentSchoolAttendance'";
        DataRow[] rows = dt_building.Select(filter_str);
        bool includeAttendance = false;
        bool IsIncludeAttendanceReady = false;
        int enabledCounter = 0;
        int disabledCounter = 0;
        foreach (DataRow row in rows)
        {
            // Value is stored as an integer string. Any nonzero value counts as enabled, for
            // example "1" is enabled and "0" is disabled.
            if (Convert.ToBoolean(Convert.ToInt32(row["Value"].ToString())))
            {
                includeAttendance = true;
                enabledCounter++;
            }
            else
            {
                disabledCounter++;
            }
        }
        // True only when at least one building is enabled and at least one is disabled. For
        // example, values "1" and "0" give enabled 1 and disabled 1, so this is true. Values "1"
        // and "1" give false, so no tooltip.
        IsIncludeAttendanceReady = (disabledCounter >= 1) && enabledCounter >= 1;
        this.cb_include_attendance_events.Visible = includeAttendance;
        this.cb_include_attendance_events.ToolTip = IsIncludeAttendanceReady ? "Only Attendance for enabled schools will be updated" : "";
        }
}

/// <summary>
/// Recomputes the send buttons from the state ID box and the hidden reportable flag. Call it only
/// after SetStudentNameAndGradeFromStateId has refreshed that flag.
/// </summary>
protected void EnableDisableUpdateButton()
{
    string state_id = this.txt_state_id.Text;
    this.btn_RalvoBex_send_student.Enabled = state_id != "";
    // && binds tighter than ||, so this reads: state ID present and (student reportable or deletes
    // checked). An empty state ID always disables it.
    this.btn_RalvoBex_send_student_bkg.Enabled = state_id != "" && hdn_IsIncludeInStateReporting.Value == "True" || state_id != "" && cb_do_deletes.Checked == true;
    // The "not reportable" label is shown whenever the flag is not exactly "True", which includes
    // the empty value set when no student matches.
    this.lbl_Not_state_reportable.Visible = hdn_IsIncludeInStateReporting.Value != "True";
}

/// <summary>
/// Loads the student name list for the current district or building and returns the first
/// StudentID, or "" when nothing is found. With grade set to "All", the first case runs.
/// </summary>
protected string LoadStudents()
{
    string grade = "All";
    DataTable dt_search = new DataTable();

    // These flags are passed straight to the student loader. Each case sets its own pair before
    // calling.
    bool sortByFirstNameFirst = true;
    bool LoadAll = true;
    bool LoadActive = true;

    switch (grade)
    {
        case "All":
            LoadAll = true;
            LoadActive = true;
            // District logins search across the district; otherwise the search is limited to the
            // current building.
            if (Lic_Specs.LoggedIntoDistrict())
            {
                dt_search = NorleTro.Student.LoadStudentNamesDistrict(sortByFirstNameFirst, LoadAll, LoadActive);
            }
            else
            {
                dt_search = NorleTro.Student.LoadStudentNamesBuilding(sortByFirstNameFirst, LoadAll, LoadActive);
            }

            // if no data found search for adults
            if (dt_search.Rows.Count == 0)
            {
                // If the main search finds no one, the loader falls back to grade "98" with the
                // active flag false.
                dt_search = NorleTro.Student.LoadStudentNamesByGrade("98", false);
            }
            break;
        case "All Active":
            LoadAll = true;
            LoadActive = false;
            if (Lic_Specs.LoggedIntoDistrict())
            {
                dt_search = NorleTro.Student.LoadStudentNamesDistrict(sortByFirstNameFirst, LoadAll, LoadActive);
            }
            else
            {
                dt_search = NorleTro.Student.LoadStudentNamesBuilding(sortByFirstNameFirst, LoadAll, LoadActive);
            }

            // if no data found search for adults
            if (dt_search.Rows.Count == 0)
            {
                dt_search = NorleTro.Student.LoadStudentNamesByGrade("98", false);

                // if no data found search for everyone
                if (dt_search.Rows.Count == 0)
                {
                    LoadAll = true;
                    LoadActive = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt_search = NorleTro.Student.LoadStudentNamesDistrict(sortByFirstNameFirst, LoadAll, LoadActive);
                    }
                    else
                    {
                        dt_search = NorleTro.Student.LoadStudentNamesBuilding(sortByFirstNameFirst, LoadAll, LoadActive);
                    }
                }
            }
            break;
        case "All Inactive":
            LoadAll = false;
            LoadActive = true;
            if (Lic_Specs.LoggedIntoDistrict())
            {
                dt_search = NorleTro.Student.LoadStudentNamesDistrict(sortByFirstNameFirst, LoadAll, LoadActive);
            }
            else
            {
                dt_search = NorleTro.Student.LoadStudentNamesBuilding(sortByFirstNameFirst, LoadAll, LoadActive);
            }

            // if no data found search for adults
            if (dt_search.Rows.Count == 0)
            {
                dt_search = NorleTro.Student.LoadStudentNamesByGrade("98", false);

                // if no data found search for everyone
                if (dt_search.Rows.Count == 0)
                {
                    LoadAll = true;
                    LoadActive = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt_search = NorleTro.Student.LoadStudentNamesDistrict(sortByFirstNameFirst, LoadAll, LoadActive);
                    }
                    else
                    {
                        dt_search = NorleTro.Student.LoadStudentNamesBuilding(sortByFirstNameFirst, LoadAll, LoadActive);
                    }
                }
            }
            break;
        default:
            LoadActive = true;
            switch (grade)
            {
                case "Adults":
                    dt_search = NorleTro.Student.LoadStudentNamesByGrade("98", false);
                    break;
                default:
                    dt_search = NorleTro.Student.LoadStudentNamesByGrade(grade, LoadActive);
                    break;
            }
            break;
    }

    // The update panel is refreshed so that the async postback re-renders the export info area.
    update_panel_export_info.Update();

    if (dt_search.Rows.Count > 0)
    {
        return dt_search.Rows[0]["StudentID"].ToString();
    }
    return "";
}

/// <summary>
/// Same case structure as the parameterless overload, but passes the LIMIT clause and the typed
/// search text to the loaders and returns the whole table. Unlike that overload, none of its cases
/// has the second "everyone" fallback.
/// </summary>
protected DataTable LoadStudents(string limit, string expression, string grade)
 {
	DataTable dt_search = new DataTable();

	bool sortByFirstNameFirst = true;
	bool LoadAll = true;
	bool LoadActive = true;

	switch(grade)
	{
		case "All":
			LoadAll = true;
			LoadActive = true;
			if(Lic_Specs.LoggedIntoDistrict())
			{
				dt_search = NorleTro.Student.LoadStudentNamesDistrict(sortByFirstNameFirst, limit, expression, LoadAll, LoadActive);
			}
			else
			{
				dt_search = NorleTro.Student.LoadStudentNamesBuilding(sortByFirstNameFirst,  limit, expression, LoadAll, LoadActive);
			}

			// if no data found search for adults
			if(dt_search.Rows.Count == 0)
			{
				// An empty result falls back to grade "98" here too. That fallback call is not
				// given the limit or the search text.
				dt_search = NorleTro.Student.LoadStudentNamesByGrade("98", false);
			}
			break;
		case "All Active":
			LoadAll = true;
			LoadActive = false;
			if(Lic_Specs.LoggedIntoDistrict())
			{
				dt_search = NorleTro.Student.LoadStudentNamesDistrict(sortByFirstNameFirst, limit, expression, LoadAll, LoadActive);
			}
			else
			{
				dt_search = NorleTro.Student.LoadStudentNamesBuilding(sortByFirstNameFirst, limit, expression, LoadAll, LoadActive);
			}

			// if no data found search for adults
			if(dt_search.Rows.Count == 0)
			{
				dt_search = NorleTro.Student.LoadStudentNamesByGrade("98", false);
			}
			break;
		case "All Inactive":
			LoadAll = false;
			LoadActive = true;
			if(Lic_Specs.LoggedIntoDistrict())
			{
				dt_search = NorleTro.Student.LoadStudentNamesDistrict(sortByFirstNameFirst, limit, expression, LoadAll, LoadActive);
			}
			else
			{
				dt_search = NorleTro.Student.LoadStudentNamesBuilding(sortByFirstNameFirst, limit, expression, LoadAll, LoadActive);
			}

			// if no data found search for adults
			if(dt_search.Rows.Count == 0)
			{
				dt_search = NorleTro.Student.LoadStudentNamesByGrade("98", false);
			}
			break;
		default:
			
			LoadActive = true;
			switch(grade)
			{
				case "Adults":
				dt_search = NorleTro.Student.LoadStudentNamesByGrade("98", false);
				break;
				default:
			
					dt_search = NorleTro.Student.LoadStudentNamesByGrade(grade, LoadActive);
				break;
			}
			break;
	}

        return dt_search;
    }
/// <summary>
/// Search-as-you-type handler for the student combo box. Each request rebinds the combo to at most
/// 150 matches for the typed text.
/// </summary>
protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
{
    // Pull back the max 150 results
    string limit = "LIMIT " + 150.ToString();

    // Return the results
    DataTable dt_search = LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text), "All");

    // Bind search results to combo_students
    wc_students.DataTextField = "FullName";
    // StudentID becomes the item value, and wc_students_SelectedIndexChanged reads it back as the
    // student number.
    wc_students.DataValueField = "StudentID";
    wc_students.DataSource = dt_search;
    wc_students.DataBind();
}

/// <summary>
/// Runs when a student is picked. It fills the reference number first and derives the state ID from
/// it, so the two boxes always describe the same student.
/// </summary>
protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e) // what student
{
    string stu_num = wc_students.SelectedValue;
    MySql.Data.MySqlClient.MySqlConnection myConnectionLocal = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
    short scl_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
    // Same year-suffix format as Page_Load, for example 2009 gives "0910".
    string integration_year = string.Format("{0:00}{1:00}", scl_year % 100, (scl_year + 1) % 100);
    if (stu_num != "")
    {
		// The value is used only as a test: an empty result means the student has no WI state ID,
		// and the else branch clears everything.
		string daDBBuildingNum = DalmeVia.Utilities.GetStateIdFromStudentNum(stu_num, "WI");
        if (daDBBuildingNum != "")
        {
            // The order matters: the reference number must be set before both label lookups and
            // before GetStateIdFromRefNum, because both read txt_stu_ref_num.
            txt_stu_ref_num.Text = GetStuRefNumFromStudentNumber(stu_num);
            SetStudentNameAndGradeFromStuRefNum();
            string building_state = Lic_Specs.CurrentBuildingSpecs().lic_State;
			txt_state_id.Text = DalmeVia.Utilities.GetStateIdFromRefNum(myConnectionLocal,txt_stu_ref_num.Text, integration_year, building_state);
            SetStudentNameAndGradeFromStateId();
            SetDatabaseBuildingNumberFromStateID();
            // The new pair is saved as user preferences, so Load_RalvoBex_Prefs restores it on the
            // next first load.
            Save_RalvoBex_Prefs();
            this.wc_students.Text = "";
            wc_students.Focus();
		}
		else
		{
			// Clears the combo, both ID boxes and both labels. SetStudentNameAndGradeFromStateId
			// also clears the reportable flag, so the button check further down disables sending.
			ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoAuth", "<script language='javascript'>alert('No state id for this student.'); </script>", false);
			wc_students.Text = "";
			wc_students.SelectedIndex = -1;
			this.txt_state_id.Text = "";
			this.SetStudentNameAndGradeFromStateId();
			this.txt_stu_ref_num.Text = "";
			this.SetStudentNameAndGradeFromStuRefNum();
		}
    }
    else
    {
        wc_students.Focus();
    }

    // This runs on both branches, so the send buttons match whatever the boxes now hold.
    EnableDisableUpdateButton();

    wc_students.Focus();

    update_panel_export_info.Update();
}

/// <summary>
/// Typing a state ID derives the reference number and building number from it.
/// </summary>
protected void txt_state_id_text_changed(object sender, EventArgs e)
{   
    // Find the students name and state ID
    SetStudentNameAndGradeFromStateId();
    MySql.Data.MySqlClient.MySqlConnection myConnectionLocal = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
    short scl_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
    string integration_year = string.Format("{0:00}{1:00}", scl_year % 100, (scl_year + 1) % 100);

    string building_state = Lic_Specs.CurrentBuildingSpecs().lic_State;
	txt_stu_ref_num.Text = DalmeVia.Utilities.GetRefNumFromStateId(myConnectionLocal, txt_state_id.Text, building_state, integration_year);
    // The building number is looked up from the just-derived reference number, so it follows that
    // value, including when the state ID matched no one.
    txt_database_building_number.Text = NorleTro.Student.GetDatabaseBuildingNumFromStuRefNum(myConnectionLocal, txt_stu_ref_num.Text, integration_year);
    SetStudentNameAndGradeFromStuRefNum();
    EnableDisableUpdateButton();
    
    update_panel_export_info.Update();
}

/// <summary>
/// Returns the StuRefNum for a StudentID from this year's Students table, or "" when the ID is
/// empty or has no row. If several rows match, the first one is used.
/// </summary>
protected string GetStuRefNumFromStudentNumber(string stuNum)
{
	string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");

	string stu_ref_num = "";
	if(stuNum != "")
	{
		// The ID is escaped with MySqlHelper.EscapeString before it is placed inside the quoted
		// literal.
		DataTable dt_stu2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable("Select s.StuRefNum  FROM " + tablename_students + " s  WHERE s.StudentID = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(stuNum ?? string.Empty) + "';");
		if(dt_stu2.Rows.Count > 0)
		{
			stu_ref_num = dt_stu2.Rows[0]["StuRefNum"].ToString();

		}
	}

	return stu_ref_num;
}

/// <summary>
/// Fills the building number box from whatever reference number is currently in txt_stu_ref_num.
/// </summary>
protected void SetDatabaseBuildingNumberFromStateID()
{
    MySql.Data.MySqlClient.MySqlConnection myConnectionLocal = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
    short scl_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
    string integration_year = string.Format("{0:00}{1:00}", scl_year % 100, (scl_year + 1) % 100);
    txt_database_building_number.Text = NorleTro.Student.GetDatabaseBuildingNumFromStuRefNum(myConnectionLocal, txt_stu_ref_num.Text, integration_year);
}
/// <summary>
/// Looks up grade, name and the reportable flag by state ID and writes them to the label and the
/// hidden field. An empty ID, or no match, clears both.
/// </summary>
protected void SetStudentNameAndGradeFromStateId()
{
    string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");

    string state_id = txt_state_id.Text;
    string col_header = "";
    // getStateIDColumn returns the column to compare against and fills col_header by ref; that
    // text is appended right after the "s" alias in the FROM clause below.
    string table_name = DalmeVia.Utilities.getStateIDColumn("WI", ref col_header);
    if (state_id != "")
    {
        DataTable dt_stu = TelmeLio.DataAccess.RunSqlQuerywithDataTable("Select " +
            " s.Grade " + 
            ", s.LastName " + 
            ", s.FirstName " + 
            ", s.IsIncludeInStateReporting " + 
            " FROM " + tablename_students + " s " + col_header + 
            " WHERE " + 
            table_name + " = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(state_id) + "';");

        if (dt_stu.Rows.Count > 0)
        {
            // The label is formatted as "Last, First  Grade: G", with two spaces before "Grade".
            this.lbl_student_name_for_state_id.Text = dt_stu.Rows[0]["LastName"].ToString() + ", " +
                                                      dt_stu.Rows[0]["FirstName"].ToString() + "  Grade: " +
                                                      dt_stu.Rows[0]["Grade"].ToString();

            // The reportable flag is stored as the column's string form. EnableDisableUpdateButton
            // compares it with exactly "True".
            this.hdn_IsIncludeInStateReporting.Value = dt_stu.Rows[0]["IsIncludeInStateReporting"].ToString();
            }
        else
        {
            this.lbl_student_name_for_state_id.Text = "";
            this.hdn_IsIncludeInStateReporting.Value = "";
            }
    }
    else
    {
        this.lbl_student_name_for_state_id.Text = "";
        this.hdn_IsIncludeInStateReporting.Value = "";
        }

}

/// <summary>
/// Mirror of txt_state_id_text_changed: it derives the state ID and building number from a typed
/// reference number.
/// </summary>
protected void txt_stu_ref_num_text_changed(object sender, EventArgs e)
{
    // Find the students name and state ID
    SetStudentNameAndGradeFromStuRefNum();

    MySql.Data.MySqlClient.MySqlConnection myConnectionLocal = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
    short scl_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
    string integration_year = string.Format("{0:00}{1:00}", scl_year % 100, (scl_year + 1) % 100);

    string building_state = Lic_Specs.CurrentBuildingSpecs().lic_State;
	txt_state_id.Text = DalmeVia.Utilities.GetStateIdFromRefNum(myConnectionLocal, txt_stu_ref_num.Text, integration_year, building_state);
    txt_database_building_number.Text = NorleTro.Student.GetDatabaseBuildingNumFromStuRefNum(myConnectionLocal, txt_stu_ref_num.Text, integration_year);
    // This runs after the state ID box is refilled, so the reportable flag matches the derived
    // state ID when the button check below runs.
    SetStudentNameAndGradeFromStateId();
    EnableDisableUpdateButton();
    
    update_panel_export_info.Update();
}

/// <summary>
/// Writes only the reference-number label. Unlike the state-ID version, it does not touch the
/// reportable flag.
/// </summary>
protected void SetStudentNameAndGradeFromStuRefNum()
{
    string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");

    string stu_ref_num = this.txt_stu_ref_num.Text;
    if (stu_ref_num != "")
    {
        DataTable dt_stu = TelmeLio.DataAccess.RunSqlQuerywithDataTable("Select " + 
            " s.Grade " + 
            ", s.LastName " + 
            ", s.FirstName " + 
            " From " + tablename_students + " s " + 
            " WHERE s.StuRefNum = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(stu_ref_num) + "';"  );

        if (dt_stu.Rows.Count > 0)
        {
            this.lbl_student_name_for_stuRefNum.Text = dt_stu.Rows[0]["LastName"].ToString() + ", " +
                                                       dt_stu.Rows[0]["FirstName"].ToString() + "  Grade: " + 
                                                       dt_stu.Rows[0]["Grade"].ToString();
        }
        else
        {
            this.lbl_student_name_for_stuRefNum.Text = "";
        }
    }
    else
    {
        this.lbl_student_name_for_stuRefNum.Text = "";
    }

}

protected void Load_RalvoBex_Prefs()
{
    this.txt_stu_ref_num.Text = PrireTia.Common.LoadPreference("RalvoBex_StuRefNum", "");
    // Reads the key "RalvoBex_Stateid", while Save_RalvoBex_Prefs writes "RalvoBex_StateId". Whether the two
    // match depends on how LoadPreference compares keys.
    this.txt_state_id.Text = PrireTia.Common.LoadPreference("RalvoBex_Stateid", "");
}

/// <summary>
/// Persists both boxes as user preferences; Load_RalvoBex_Prefs reads them back on first load.
/// </summary>
protected void Save_RalvoBex_Prefs()
{
    PrireTia.Common.SavePreference("RalvoBex_StuRefNum", this.txt_stu_ref_num.Text);
    PrireTia.Common.SavePreference("RalvoBex_StateId", this.txt_state_id.Text);
}

/// <summary>
/// Returns from the summary view to the controls and drops the report data, so a later print shows
/// the "No data found" alert.
/// </summary>
protected void btn_cancel_summary_Click(object sender, System.EventArgs e)
{
    this.pnl_controls.Visible = true;
    this.pnl_summary.Visible = false;
    ds_pdfData = null;
}
/// <summary>
/// Returns the student's DbBuildingNumber for the given year, or 0 when the reference number has no
/// row. A null reference number is searched as an empty string.
/// </summary>
public static short GetStudentDbBuildingNumberFromStuRefNum(MySql.Data.MySqlClient.MySqlConnection myConnection, string stuRefNum, string yearXXYY)
    {
        short db_bldgNum = 0;
        string tablename_students = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);

        DataTable dt_num = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.DbBuildingNumber  FROM " + tablename_students + " s  WHERE s.StuRefNum='" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(stuRefNum ?? string.Empty) + "';", myConnection);
        if(dt_num.Rows.Count > 0)
        {
            db_bldgNum = Convert.ToInt16(dt_num.Rows[0]["DbBuildingNumber"]);
        }

        return db_bldgNum;
    }

/// <summary>
/// Convenience overload that builds a fresh connection from the configured connection string.
/// </summary>
public static string GetEndOfYearDayNumberForBuilding(int db_bldgNum, string yearXXYY)
    {
        return GetEndOfYearDayNumberForBuilding(new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()), db_bldgNum, yearXXYY);
    }
    /// <summary>
    /// Reads the building- and year-specific school data table and returns YearCapture from its
    /// first row as a string, or "" when the table has no rows.
    /// </summary>
    public static string GetEndOfYearDayNumberForBuilding(MySql.Data.MySqlClient.MySqlConnection myConnection, int db_bldgNum, string yearXXYY)
    {
        string tablename = SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_SchoolData", yearXXYY, db_bldgNum);
        DataTable dt_schoolData = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.LineNumber,  s.YearCapture FROM " + tablename + " s;", myConnection);

        string end_of_year_dayNum = "";
        if(dt_schoolData.Rows.Count > 0)
        {
            end_of_year_dayNum = Convert.ToString(dt_schoolData.Rows[0]["YearCapture"]);
        }

        return end_of_year_dayNum;
    }

/// <summary>
/// Scans every row and returns DayDate for a matching DayNumber. Because the loop does not stop,
/// the last match wins; it returns "" when nothing matches.
/// </summary>
public static string GetDateFromDayNumber(string day_num, DataTable dt_days)
    {
        string date = "";
        for(int i = 0; i < dt_days.Rows.Count; i++)
        {
			if((dt_days.Rows[i]["DayNumber"].ToString() == day_num) && (dt_days.Rows[i]["DayNumber"].ToString() != null))
			{
				date = dt_days.Rows[i]["DayDate"].ToString();
			}
        }
        return date; 
    }

protected void btn_RalvoBex_send_student_Click(object sender, EventArgs e)
{
}
/// <summary>
/// Starts the send on a background worker and returns right away. The page then follows progress
/// through the GetProgress page method.
/// </summary>
protected void btn_RalvoBex_send_student_bkg_Click(object sender, EventArgs e)
{
        List<string> state_ids = new List<string>();
        // The worker takes a list, but this handler always sends exactly one state ID: the one in
        // the box.
        state_ids.Add(this.txt_state_id.Text);

    MySql.Data.MySqlClient.MySqlConnection myConnectionLocal = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
    short scl_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

    string currentUser = ((CurrentUserSettings)HttpContext.Current.Session["currUserObject"]).UserName;
    string building_state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
    
    GarlaVik.BackgroundWorker_DoubleProgress_withCancel bg = new GarlaVik.BackgroundWorker_DoubleProgress_withCancel();
    bg.DoWork += new GarlaVik.BackgroundWorker_DoubleProgress_withCancel.DoWorkEventHandlerCancelable(worker_The_Task);
    // The worker is stored in the session under the key that GetProgress and Cancel read, so one
    // send per session is tracked at a time.
    Session["RalvoBexWorkerThread"] = bg;

    // The position of each argument must match the indexes read in worker_The_Task: profile "A",
    // connection, year, session, user, state, deletes, attendance, then the ID list.
    bg.RunWorker(new object[] { "A", myConnectionLocal, scl_year, HttpContext.Current.Session, currentUser, building_state, cb_do_deletes.Checked, cb_include_attendance_events.Checked, state_ids });
        
        // Sets the hidden progress flag to "1" and resets both progress bars to 0 out of 100.
        this.hdn_check_progress.Value = "1";

        this.rpb_progress.MaxValue = 100;
        this.rpb_progress.Value = 0;
        this.rpb_progress2.MaxValue = 100;
        this.rpb_progress2.Value = 0;
    }
    /// <summary>
    /// Runs on the background worker thread, not on the request thread. HttpContext.Current is not
    /// relied on here; the session object and the connection come in through the arguments array,
    /// in the order set by btn_RalvoBex_send_student_bkg_Click.
    /// </summary>
    protected void worker_The_Task(ref int progress, ref string progressmsg, ref int progress2, ref object result, CancellationToken cancellationToken, params object[] arguments)
    {
        string fnMethodProfile = arguments[0].ToString();
        MySql.Data.MySqlClient.MySqlConnection myConnectionLocal = (MySql.Data.MySqlClient.MySqlConnection)arguments[1];
        short scl_year = (short)arguments[2];
        HttpSessionState session = (HttpSessionState)arguments[3];
        string currentUserName = (string)arguments[4];
        string building_state = arguments[5].ToString();
        string integration_year = string.Format("{0:00}{1:00}",scl_year%100,(scl_year+1)%100);
        bool do_deletes = Convert.ToBoolean(arguments[6]);
        bool do_attendance = Convert.ToBoolean(arguments[7]);

        List<string> state_ids = (List<string>)arguments[8];

        // need a table to accumulate the overall summary data and
        DataTable dt_summary_accumulator = IxteZa.Reporting.createRalvoBexErrorLogDT();

        // need a table to accumulate the entire output of the entire JSON of calls
        DataTable dt_detail_accumulator = IxteZa.Reporting.createRalvoBexErrorLogDT();

        // add the header rows
        DataRow dr_row_name = dt_summary_accumulator.NewRow();
        // The summary table starts with four rows: a title, a blank row, "State Ids: " followed by
        // the comma-joined list, and another blank row. SyncAllStudents adds its rows after these.
        dr_row_name["ERROR"] = "RalvoBex Send Students";
        dt_summary_accumulator.Rows.Add(dr_row_name);

        DataRow dr_blank_row1 = dt_summary_accumulator.NewRow();
        dr_blank_row1["ERROR"] = "";
        dt_summary_accumulator.Rows.Add(dr_blank_row1);


        DataRow dr_state_ids = dt_summary_accumulator.NewRow();
        // With a single ID, for example "123", this row reads "State Ids: 123".
        dr_state_ids["ERROR"] = "State Ids: " + String.Join(",", state_ids.ToArray());
        dt_summary_accumulator.Rows.Add(dr_state_ids);

        DataRow dr_blank_row2 = dt_summary_accumulator.NewRow();
        dr_blank_row2["ERROR"] = "";
        dt_summary_accumulator.Rows.Add(dr_blank_row2);

    // Send the student data
    ralvobex_wi.SyncAllStudents(myConnectionLocal, integration_year, fnMethodProfile, do_deletes, do_attendance, true, ref dt_detail_accumulator, ref dt_summary_accumulator, ref progress, ref progressmsg, ref progress2, currentUserName, cancellationToken, state_ids, -1);


    //save our result in the session
    session["ralvobex_UpdateStudent_dt_summary"] = dt_summary_accumulator;
        // These session keys are where btn_RalvoBex_send_student_bkg_post_Click picks up the
        // results.
        session["ralvobex_UpdateStudent_dt_detail"] = dt_detail_accumulator;
    }

/// <summary>
/// Static page method callable from client script; ASP.NET serializes the returned DoubleProgress
/// to JSON. It expects the send click to have already stored a worker in the session.
/// </summary>
[WebMethod]
        public static DoubleProgress GetProgress()
        {
            // Better method of getting progress
            GarlaVik.BackgroundWorker_DoubleProgress_withCancel bg = (GarlaVik.BackgroundWorker_DoubleProgress_withCancel)HttpContext.Current.Session["RalvoBexWorkerThread"]; 

            // This returns a snapshot of both progress values and the message, as updated by the
            // worker through its ref parameters.
            DoubleProgress state = new DoubleProgress { progress = bg.Progress, progressmsg = bg.ProgressMsg, progress2 = bg.Progress2};
            return state;
        }

        /// <summary>
        /// Plain carrier for the two progress values and the message. The public fields are what
        /// the JSON serializer writes out.
        /// </summary>
        public class DoubleProgress
        {
            public int progress;
            public string progressmsg;
            public int progress2;
        }

        /// <summary>
        /// Asks the stored worker to cancel and returns its progress as of that moment. The worker
        /// receives the request through its CancellationToken.
        /// </summary>
        [WebMethod]
        public static DoubleProgress Cancel()
        {
            GarlaVik.BackgroundWorker_DoubleProgress_withCancel bg = (GarlaVik.BackgroundWorker_DoubleProgress_withCancel)HttpContext.Current.Session["RalvoBexWorkerThread"];

            bg.CancelWorker();

            DoubleProgress state = new DoubleProgress { progress = bg.Progress, progressmsg = bg.ProgressMsg, progress2 = bg.Progress2 };
            return state;
        }

    /// <summary>
    /// Binds the events repeater to the first-year events whose ResourceType equals this
    /// application's path, then refreshes the update panel.
    /// </summary>
    protected void BindRalvoBexEvents(MySql.Data.MySqlClient.MySqlConnection myConnection)
    {
        string current_year_printable = HttpContext.Current.Session["currentSQLYear"].ToString();
		rpt_ralvobex_events.DataSource = PrinoTec.RalvoBexEvents.LoadRalvoBexEvents(myConnection, current_year_printable, "ResourceType = '" + HttpContext.Current.Request.ApplicationPath + "'", 0, 1000);
        rpt_ralvobex_events.DataBind();
        update_panel_export_info.Update();
    }

    /// <summary>
    /// Runs after the background send is done. It turns the session result tables into report data
    /// and swaps the controls panel for the summary panel.
    /// </summary>
    protected void btn_RalvoBex_send_student_bkg_post_Click(object sender, EventArgs e)
    {
        string state_profile = this.hdn_profile.Value;



        // These are the tables worker_The_Task left in the session. They are passed by ref below,
        // so the reporting step can replace or change them before they are bound.
        DataTable dt_summary_accumulator = (DataTable)HttpContext.Current.Session["ralvobex_UpdateStudent_dt_summary"];
        DataTable dt_detail_accumulator = (DataTable)HttpContext.Current.Session["ralvobex_UpdateStudent_dt_detail"];


        DataSet qry_ds = new DataSet();
        short scl_year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string integration_year = string.Format("{0:00}{1:00}", scl_year % 100, (scl_year + 1) % 100);
        MySql.Data.MySqlClient.MySqlConnection myConnectionLocal = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
		// The stored detail level decides how the tables are shaped and what goes into qry_ds,
		// which becomes the print data.
		IxteZa.Reporting.ProcessDetailTableForReporting(this.hdn_ralvobexReportingPreference.Value, "", ref dt_detail_accumulator, ref dt_summary_accumulator, ref qry_ds, integration_year, "Send");

        // This is kept in ViewState so btn_summary_print_Click can use it on a later postback.
        ds_pdfData = qry_ds;

        rpt_summary.DataSource = dt_summary_accumulator;
        rpt_summary.DataBind();

        rpt_details.DataSource = dt_detail_accumulator;
        rpt_details.DataBind();

        pnl_controls.Visible = false;
        pnl_summary.Visible = true;

        BindRalvoBexEvents(myConnectionLocal);

        // Both update panels are refreshed so the async postback re-renders the summary and the
        // main area.
        update_panel_student.Update();
        up_Main.Update();

    }

/// <summary>
/// Only the "Detail" level turns on the extra columns in each detail row. At every other level they
/// keep the visibility set in the markup.
/// </summary>
protected void rpt_ralvobex_message_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        string ralvobexRepDetailLevel = this.hdn_ralvobexReportingPreference.Value;
        if(ralvobexRepDetailLevel == "Detail")
        {
            e.Item.FindControl("col_resource_type").Visible = true;
            e.Item.FindControl("col_json_sent").Visible = true;
            e.Item.FindControl("col_timestamp").Visible = true;
            e.Item.FindControl("col_API_RunDuration").Visible = true;
            e.Item.FindControl("col_ZENRETIX_RunDurationp").Visible = true;
            e.Item.FindControl("col_RetriesInvoked").Visible = true;
            e.Item.FindControl("col_HttpStatusCodes").Visible = true;
        }
    }

    /// <summary>
    /// Greys out search results whose IsIncludeInStateReporting converts to false, so those
    /// students cannot be picked from the list.
    /// </summary>
    protected void wc_students_ItemDataBound(object sender, RadComboBoxItemEventArgs e)
    {
        DataRowView item = (DataRowView)(e.Item.DataItem);
        e.Item.Enabled = Convert.ToBoolean(item["IsIncludeInStateReporting"]);
    }
/// <summary>
/// Prints the data kept from the last send. The stored detail level picks a detail PDF, a summary
/// PDF or a JSON file, and any other value shows an alert.
/// </summary>
protected void btn_summary_print_Click(object sender, EventArgs e)
    {
        short tmp_schoolyear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        // An alert is shown instead when no send has finished yet, when Cancel cleared the data,
        // or when the DataSet has no tables.
        if (ds_pdfData == null || ds_pdfData.Tables.Count == 0)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDataToPrint", "<script language='javascript'>alert('No data found to print'); </script>", false);
        }
        else
        {
            // Each report type adds its own suffix to this base name, for example "Detail_Report"
            // or "Summary_Report".
            string fileNameBase = "WI_RalvoBex_Send_Student_";
            if (this.hdn_ralvobexReportingPreference.Value == "Detail")
            {

                IxteZa.Reporting.PrintDetailPDF(ds_pdfData, this.lbl_summary.Text, this.lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, tmp_schoolyear, fileNameBase + "Detail_Report");
            } else if (this.hdn_ralvobexReportingPreference.Value == "Summary"){

                IxteZa.Reporting.PrintSummaryPDF(ds_pdfData, this.lbl_summary.Text, this.lbl_details.Text, Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name, tmp_schoolyear, fileNameBase + "Summary_Report");

            } else if(this.hdn_ralvobexReportingPreference.Value == "OnlyJSON")
            {
                IxteZa.Reporting.CreateDetailJSONFile(ds_pdfData, Session, tmp_schoolyear, fileNameBase);
            } else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NoDetailLevelSet", "<script language='javascript'>alert('Please set the detail level on the RalvoBex Settings page before attempting to print this report.'); </script>", false);

            }
        }
    }

/// <summary>
/// Checking "do deletes" forces attendance on and locks that checkbox with a read-only style.
/// Unchecking clears attendance and unlocks it, so attendance is always unchecked right after
/// deletes is unchecked.
/// </summary>
protected void cb_do_deletes_CheckedChanged(object sender, EventArgs e)
    {
        bool state = (sender as CheckBox).Checked;
        if(state)
        {
            this.cb_include_attendance_events.Checked = state;
            this.cb_include_attendance_events.Enabled = false;
            this.cb_include_attendance_events.CssClass = "checkbox_readonly"; 
            update_panel_export_info.Update();
        } else
        {
            this.cb_include_attendance_events.Checked = state;
            this.cb_include_attendance_events.Enabled = true;
            this.cb_include_attendance_events.CssClass = "checkbox"; 
            update_panel_export_info.Update();
        }
    }
}
