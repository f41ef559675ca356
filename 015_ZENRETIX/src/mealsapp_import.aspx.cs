/*
 * Processes free and reduced meal applications for the school year kept in session. On first load
 * the page checks two user privileges and sets program names for the licensed state. It restores
 * the saved letter preferences and fills two grids, one with unprocessed and one with processed
 * applications, from the year's meals_applications table. Selecting an unprocessed row loads that
 * application, its adults and its children into ViewState-backed tables. It then runs the
 * eligibility steps in a fixed order: government programs first, income next, then per-student
 * other conditions. The code left in hdn_EligibilityStatus decides the proposed status, and the
 * dates and student list are filled for the detail panel.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using MySql.Data.MySqlClient;
using TelmeLio;
using PrireTia;
using FileHelpers;
using Telerik.Web.UI;
using Ionic.Zip;
using Source;

public partial class mealsapp_import : System.Web.UI.Page
{
    #region "controls"

    /// <summary>
    /// Controls bound from the page markup. The UpdatePanels are refreshed explicitly through
    /// Update() at the end of each handler below, so a new control placed in one of them shows
    /// changes only if its panel is also updated.
    /// </summary>
    protected UpdatePanel update_panel_main;
    /// <summary>
    /// Holds the word shown for the proposed result: Free, Reduced or Denied, set at the end of the
    /// selection handler.
    /// </summary>
    protected HiddenField hdn_new_status;
    /// <summary>
    /// Holds the single-letter eligibility code. It is reset to P on each selection and read after
    /// every eligibility step. A D result is stored back as P.
    /// </summary>
    protected HiddenField hdn_EligibilityStatus;
    protected HiddenField hdn_error_prone;
    /// <summary>
    /// Keeps the selected ApplicationID on the client so later postbacks know which application is
    /// open.
    /// </summary>
    protected HiddenField hdn_applicationid;
    protected progress Progress1;
    protected Panel pnl_main;
    /// <summary>
    /// Lists unprocessed, non-deleted applications; selecting a row runs
    /// gv_applications_SelectedIndexChanged.
    /// </summary>
    protected GridView gv_applications;
    /// <summary>
    /// Lists processed applications. Its selection is cleared whenever an unprocessed application
    /// is selected.
    /// </summary>
    protected GridView gv_applications_processed;
    protected UpdatePanel update_panel_detail;
    protected Label lbl_status_effective_date;
    protected TextBox txt_status_effective_date;
    protected ImageButton img_btn1;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected Label lbl_determination_date;
    protected TextBox txt_determination_date;
    protected ImageButton img_btn2;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender2;
    protected Button btn_dependants;
    protected Button btn_deny;
    protected Button btn_delete;
    protected Button btn_view;
    protected Button btn_hide;
    protected Button btn_print;
    protected Label lbl_contact;
    protected Label lbl_contact_data;
    protected Label lbl_address_data;
    protected PlaceHolder ph_address2;
    protected Label lbl_address2_data;
    protected Label lbl_CSZ_data;
    protected Label lbl_print_prices;
    protected CheckBox cb_breakfast;
    protected CheckBox cb_lunch;
    protected Label lbl_hearing_official;
    protected TextBox txt_hearing_official;
    protected Label lbl_phone1;
    protected TextBox txt_phone1;
    protected Label lbl_address;
    protected TextBox txt_address;
    protected Label lbl_address2;
    protected TextBox txt_csz;
    protected Label lbl_eligibility_official;
    protected TextBox txt_eligibility_official;
    protected Label lbl_phone2;
    protected TextBox txt_phone2;
    protected Label lbl_eligibility_official_email;
    protected TextBox txt_eligibility_official_email;
    protected Label lbl_envelope;
    protected CheckBox cb_adjust_for_window;
    protected Label lbl_eligible;
    protected Label lbl_eligible_data;
    protected BulletedList bl_conditions;
    protected PlaceHolder ph_error_prone;
    protected Label lbl_error_prone;
    protected Panel pnl_contact;
    protected Label lbl_student_list;
    protected Label Label1;
    protected ListBox lbox_students;
    protected PlaceHolder ph_app_denied_note;
    protected Label lbl_app_was_denied;
    protected Button btn_generate1;
    protected Button btn_generate_denail_Letter;
    protected Panel pnl_other;
    protected BulletedList bl_other;
    protected ListBox lbox_students_other;
    protected Button btn_generate2;
    protected UpdatePanel update_panel_viewer;
    protected Panel pnl_viewer;
    protected Label lbl_report_name;
    protected Label lbl_school_name;
    protected Label lbl_school_address;
    protected Label lbl_school_csz;
    protected Repeater rpt_application;
    protected GridView gv_children;
    protected Repeater rpt_adults;
    protected RadWindow rw_email;
    protected UpdatePanel up_email;
    protected Panel pnl_email;
    protected Label lbl_email_to;
    protected TextBox txt_email_to;
    protected Label lbl_reply_to;
    protected TextBox txt_reply_to;
    protected Label lbl_Email_Message;
    protected RadEditor rad_editor_email_body;
    protected Button btn_file_attached;
    protected Panel Panel3;
    protected Button Button1;
    protected Button btn_close;
    protected RadWindow rw_parent_sigs_ia;
    protected UpdatePanel up_parent_sigs_ia;
    protected Panel pnl_parent_sigs_ia;
    protected Repeater rpt_parent_sigs_ia;
    protected Button btn_close_parent_sigs_ia;
    protected Button btn_print_parent_sigs_ia;
    protected RadWindow rw_parent_sigs_mn;
    protected UpdatePanel up_parent_sigs_mn;
    protected Panel pnl_parent_sigs_mn;
    protected Repeater rpt_parent_sigs_mn;
    protected Button btn_close_parent_sigs_mn;
    protected Button btn_print_parent_sigs_mn;
    protected UpdatePanel up_quick_links;
    protected PlaceHolder ph_parents_free_reduced_ia;
    protected LinkButton lb_parents_free_reduced_ia;
    protected PlaceHolder ph_parents_free_reduced_mn;
    protected LinkButton lb_parents_free_reduced_mn;

    #endregion "controls"

    #region "local properties"

    /// <summary>
    /// Stored in ViewState so it survives postbacks. It is NA after first load and later holds
    /// whatever updateFrequencyType returns for the selected application.
    /// </summary>
    public string pFrequencyType
    {
        get { return (ViewState["pFrequencyType"] == null ? "" : (string)ViewState["pFrequencyType"]); }
        set { ViewState["pFrequencyType"] = value; }
    }

    /// <summary>
    /// Reads false when nothing is stored. It is forced to false on each selection and again when
    /// every student auto-qualifies.
    /// </summary>
    public bool isIncome
    {
        get { return (ViewState["isIncome"] == null ? false : (bool)ViewState["isIncome"]); }
        set { ViewState["isIncome"] = value; }
    }

    /// <summary>
    /// Falls back to SNAP when unset, but Page_Load always stores a full name, which the state
    /// switch may replace.
    /// </summary>
    public string snapName
    {
        get { return (ViewState["snapName"] == null ? "SNAP" : (string)ViewState["snapName"]); }
        set { ViewState["snapName"] = value; }
    }

    /// <summary>
    /// Reset to false on selection only when the state is WI; in other states it keeps whatever was
    /// stored earlier.
    /// </summary>
    public bool isInelgibleSnap
    {
        get { return (ViewState["isInelgibleSnap"] == null ? false : (bool)ViewState["isInelgibleSnap"]); }
        set { ViewState["isInelgibleSnap"] = value; }
    }

    public string tanfName
    {
        get { return (ViewState["tanfName"] == null ? "TANF" : (string)ViewState["tanfName"]); }
        set { ViewState["tanfName"] = value; }
    }

    /// <summary>
    /// The selected application's row. Keeping the DataTables in ViewState lets later postbacks
    /// reuse them without querying again, at the cost of a larger page. Reads null before any
    /// selection.
    /// </summary>
    public DataTable dt_app
    {
        get { return (ViewState["dt_app"] == null ? null : (DataTable)ViewState["dt_app"]); }
        set { ViewState["dt_app"] = value; }
    }

    public DataTable dt_adults
    {
        get { return (ViewState["dt_adults"] == null ? null : (DataTable)ViewState["dt_adults"]); }
        set { ViewState["dt_adults"] = value; }
    }

    /// <summary>
    /// Every child on the application, whether or not a student; fed to ProcessChildIncome.
    /// </summary>
    public DataTable dt_children
    {
        get { return (ViewState["dt_children"] == null ? null : (DataTable)ViewState["dt_children"]); }
        set { ViewState["dt_children"] = value; }
    }

    /// <summary>
    /// Students of the selected application. In the mixed auto-qualify case it is replaced by only
    /// the students who do not auto-qualify.
    /// </summary>
    public DataTable dt_students
    {
        get { return (ViewState["dt_students"] == null ? null : (DataTable)ViewState["dt_students"]); }
        set { ViewState["dt_students"] = value; }
    }

    /// <summary>
    /// Students flagged AutoQualify. It is only queried when the status is not F after the earlier
    /// steps.
    /// </summary>
    public DataTable dt_students_other
    {
        get { return (ViewState["dt_students_other"] == null ? null : (DataTable)ViewState["dt_students_other"]); }
        set { ViewState["dt_students_other"] = value; }
    }

    /// <summary>
    /// Reason text from setReason; each later eligibility step that runs overwrites it, except in
    /// the mixed case.
    /// </summary>
    public string reason1
    {
        get { return (ViewState["reason1"] == null ? "" : (string)ViewState["reason1"]); }
        set { ViewState["reason1"] = value; }
    }

    /// <summary>
    /// Set only when some, but not all, students auto-qualify.
    /// </summary>
    public string reason2
    {
        get { return (ViewState["reason2"] == null ? "" : (string)ViewState["reason2"]); }
        set { ViewState["reason2"] = value; }
    }

    /// <summary>
    /// Unlike the properties above, these income totals are plain auto-properties and are not kept
    /// in ViewState, so they start at 0 on every request.
    /// </summary>
    public double inc_per_two_weeks { get; set; }
    public double inc_monthly { get; set; }
    public double inc_yearly { get; set; }
    public double inc_twice_per_month { get; set; }
    public double inc_weekly { get; set; }
    /// <summary>
    /// Program flags kept as strings, defaulting to "0", and reset to "0" on every selection.
    /// </summary>
    public string snap
    {
        get { return (ViewState["snap"] == null ? "0" : (string)ViewState["snap"]); }
        set { ViewState["snap"] = value; }
    }

    public string tanf
    {
        get { return (ViewState["tanf"] == null ? "0" : (string)ViewState["tanf"]); }
        set { ViewState["tanf"] = value; }
    }

    public string fdpir
    {
        get { return (ViewState["fdpir"] == null ? "0" : (string)ViewState["fdpir"]); }
        set { ViewState["fdpir"] = value; }
    }

    /// <summary>
    /// Reset to "0" on first load and on each selection; ph_error_prone starts hidden on selection.
    /// </summary>
    public string pErrorProne
    {
        get { return (ViewState["pErrorProne"] == null ? "0" : (string)ViewState["pErrorProne"]); }
        set { ViewState["pErrorProne"] = value; }
    }

    /// <summary>
    /// Boolean condition flags kept in ViewState; each reads false until set.
    /// </summary>
    public bool foster_care
    {
        get { return (ViewState["foster_care"] == null ? false : (bool)ViewState["foster_care"]); }
        set { ViewState["foster_care"] = value; }
    }

    public bool mckinney_vento
    {
        get { return (ViewState["mckinney_vento"] == null ? false : (bool)ViewState["mckinney_vento"]); }
        set { ViewState["mckinney_vento"] = value; }
    }

    public bool mep
    {
        get { return (ViewState["mep"] == null ? false : (bool)ViewState["mep"]); }
        set { ViewState["mep"] = value; }
    }

    public bool runaway_homeless
    {
        get { return (ViewState["runaway_homeless"] == null ? false : (bool)ViewState["runaway_homeless"]); }
        set { ViewState["runaway_homeless"] = value; }
    }

    public bool headstart
    {
        get { return (ViewState["headstart"] == null ? false : (bool)ViewState["headstart"]); }
        set { ViewState["headstart"] = value; }
    }
    #endregion "local properties
    /// <summary>
    /// Wires full-postback buttons on every request. On the first request only, it checks
    /// privileges, sets defaults and state names, restores preferences and loads the grids and side
    /// panels.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Assumes the page has a ScriptManager; the registrations below need it.
        ScriptManager scriptManager = ScriptManager.GetCurrent(this.Page);

        // These buttons are registered as postback controls, so they cause a full-page postback
        // instead of an asynchronous UpdatePanel update. This runs on every request, not only the
        // first.
        scriptManager.RegisterPostBackControl(btn_generate1);
        scriptManager.RegisterPostBackControl(btn_generate2);
        scriptManager.RegisterPostBackControl(btn_generate_denail_Letter);
        scriptManager.RegisterPostBackControl(btn_file_attached);

        // The setup below runs once. Later postbacks depend on the values it leaves in ViewState
        // and in control state.
        if (!Page.IsPostBack)
        {

            // Both privilege 9 and privilege 12 are required. Response.Redirect with only a URL
            // ends the response, so the rest of the setup does not run for a user who fails either
            // check.
            if (!CurrentUserSettings.GetCurrentUserPriv(9))
            {
                Response.Redirect("~/NotAuth.aspx");
            }
            if (!CurrentUserSettings.GetCurrentUserPriv(12))
            {
                Response.Redirect("~/NotAuth.aspx");
            }

            // Starting values before any application is selected; btn_view stays disabled until a
            // row is picked.
            pFrequencyType = "NA";
            isIncome = false;
            btn_view.Enabled = false;
            inc_per_two_weeks = 0;
            inc_monthly = 0;
            inc_yearly = 0;
            inc_twice_per_month = 0;
            inc_weekly = 0;
            snap = "0";
            tanf = "0";
            fdpir = "0";
            pErrorProne = "0";

            // The decision controls and date pickers stay disabled until
            // gv_applications_SelectedIndexChanged enables them.
            btn_dependants.Enabled = false;
            btn_deny.Enabled = false;
            txt_determination_date.Enabled = false;
            txt_status_effective_date.Enabled = false;
            img_btn1.Enabled = false;
            img_btn2.Enabled = false;

            // The generic program names are set first; the state switch overrides only the names
            // that differ.
            snapName = "Supplemental Nutrition Assistance Program (SNAP)";
            tanfName = "Temporary Assistance for Needy Families (TANF)";
            // The state is taken from the building spec at index 0. The selection handler reads
            // CurrentBuildingSpecs() instead.
            String state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
            // States other than MN, IA and WI keep both generic names. MN changes only the TANF
            // name.
            switch (state)
            {
                case "MN":
                    tanfName = "Ralsavio Family Investment Program (MFIP)";
                    break;
                case "IA":
                    snapName = "Food Assistance (SNAP)";
                    tanfName = "Family Investment Program (FIP)";
                    break;
                case "WI":
                    snapName = "FoodShare";
                    tanfName = "Wisconsin Works (W2)";
                    // Only the WI case sets btn_deny visible here; in other states its visibility
                    // comes from the markup.
                    btn_deny.Visible = true;
                    break;
            }


            // Restores the notification-letter settings from saved preferences. The second
            // argument is the value used when nothing is saved.
            cb_breakfast.Checked = Common.LoadPreference("EligNotLtr_ShowBreakfast", false);
            cb_lunch.Checked = Common.LoadPreference("EligNotLtr_ShowLunch", false);
            txt_hearing_official.Text = Common.LoadPreference("EligNotLtr_Official", "");
            txt_phone1.Text = Common.LoadPreference("EligNotLtr_Phone", "");
            txt_address.Text = Common.LoadPreference("EligNotLtr_Addr", "");
            txt_csz.Text = Common.LoadPreference("EligNotLtr_CSZ", "");
            txt_eligibility_official.Text = Common.LoadPreference("EligNotLtr_EligibilityOfficial", "");
            txt_phone2.Text = Common.LoadPreference("EligNotLtr_EligPhone", "");
            txt_eligibility_official_email.Text = Common.LoadPreference("EligNotLtr_EligEmail", "");
            cb_adjust_for_window.Checked = Common.LoadPreference("EligNotLtr_AdjustForWindowedEnv", false);

            // Grids are loaded first, then the IA and MN signature and opt-out lists and
            // state-specific settings, and finally the main panel is refreshed once.
            LoadApplications();
            GetParentMealsAppSignatures_IA();
            GetOptOut_MN();
            CheckStateSpecific();
            update_panel_main.Update();
        }
    }

    /// <summary>
    /// Runs two queries against the year-specific applications table and binds each result to its
    /// grid. Unprocessed rows come back in the database's order; processed rows are sorted by last
    /// name, then first name.
    /// </summary>
    protected void LoadApplications()
    {
        // The table name is resolved per school year, so both grids show only that year's
        // applications.
        String meals_apps = SqlTableDefinitions.GetAYearTablename("meals_applications");

        // In MySQL a row whose Deleted is NULL fails the != true test, so such rows appear in
        // neither grid.
        String query = "SELECT ApplicationID, HouseholdSize, FirstName, LastName, CONCAT(FirstName, ' ', LastName) AS SignerName, ApplicationDate, Processed FROM "+ meals_apps +" WHERE Processed=false AND Deleted != true ;";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(query);
        gv_applications.DataSource = dt;
        gv_applications.DataBind();

        query = "SELECT ApplicationID, HouseholdSize, FirstName, LastName, CONCAT(FirstName, ' ', LastName) AS SignerName, ProcessedDate, Processed, ProcessedByUsername  FROM " + meals_apps + " WHERE Processed=true AND Deleted != true  ORDER BY LastName, FirstName;";
        DataTable dt2 = DataAccess.RunSqlQuerywithDataTable(query);
        gv_applications_processed.DataSource = dt2;
        gv_applications_processed.DataBind();

        // The grids sit in update_panel_main, which has to be refreshed explicitly after a partial
        // postback.
        update_panel_main.Update();
    }
    /// <summary>
    /// Resets the detail view and loads the chosen unprocessed application and its people. It runs
    /// the eligibility steps in order, each able to change the status code and reason, then shows
    /// the proposed status, today's dates and the student list.
    /// </summary>
    protected void gv_applications_SelectedIndexChanged(object sender, EventArgs e)
    {
        String meals_apps = SqlTableDefinitions.GetAYearTablename("meals_applications");
        String meals_apps_children = SqlTableDefinitions.GetAYearTablename("meals_applications_children");
        String meals_apps_adults = SqlTableDefinitions.GetAYearTablename("meals_applications_adults");
        // Clears the processed grid's selection so only one grid shows a selected row.
        gv_applications_processed.SelectedIndex = -1;
        lbox_students_other.Items.Clear();
        // Clears frequencies so the previous application's entries do not feed
        // updateFrequencyType.
        frequencies.Clear();
        snap = "0";
        tanf = "0";
        fdpir = "0";
        btn_dependants.Enabled = true;
        btn_deny.Enabled = true;
        txt_determination_date.Enabled = true;
        txt_status_effective_date.Enabled = true;
        txt_determination_date.CssClass = "textbox";
        txt_status_effective_date.CssClass = "textbox";
        // Here the state comes from CurrentBuildingSpecs. In WI, delete is disabled and
        // isInelgibleSnap is reset; in other states delete is enabled.
        String state = Lic_Specs.CurrentBuildingSpecs().lic_State;
        bool t_delete = true;
        if (state == "WI")
        {
            t_delete = false;
            isInelgibleSnap = false;
        }
        btn_delete.Enabled = t_delete;
        btn_view.Enabled = true;
        ph_error_prone.Visible = false;

        pnl_other.Visible = false;
        pnl_viewer.Visible = false;
        btn_hide.Enabled = false;
        btn_print.Enabled = false;

        // Every selection starts at P, so a status never carries over from the previously viewed
        // application.
        hdn_EligibilityStatus.Value = "P";
        img_btn1.Enabled = true;
        img_btn2.Enabled = true;

        isIncome = false;
        pErrorProne = "0";
        
        // Convert.ToInt16 turns a missing session value into 0, and that year is then passed to
        // the cutoff lookup.
        Int16 year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        MySqlConnection dbcmd = new MySqlConnection(DataAccess.ConnectionString());
        int ut_adults, ut_children, max_total_free, max_total_reduced;
        // Loads the federal cutoff values for the year through the four out parameters; they are
        // used only by the income step.
        LoadFederalCutoffs(out ut_adults, out ut_children, out max_total_free, out max_total_reduced, year, dbcmd);

        // The ID is read from the label in the selected row, so the grid template must contain
        // lbl_application_id.
        string applicationid = ((Label)gv_applications.SelectedRow.FindControl("lbl_application_id")).Text;
        hdn_applicationid.Value = applicationid;
        bl_conditions.Items.Clear();
        // The ID is escaped and quoted once, then concatenated into each query below.
        string applicationidSql = "'" + MySqlHelper.EscapeString(applicationid) + "'";

        // Adds a constant Determination column with the value Undetermined to the application row.
        String query = "SELECT *, 'Undetermined' AS Determination FROM " + meals_apps + " WHERE ApplicationID = " + applicationidSql + ";";
        String query_adults = "SELECT * FROM "+ meals_apps_adults +" WHERE ApplicationID = " + applicationidSql + ";";
        // The children query returns every child; the students query below adds IsStudent=true and
        // has the same columns.
        String query_children = "SELECT StudentID , StuRefNum, ApplicationID, FirstName, MiddleName, LastName, Suffix, CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullName , Grade, IsStudent, FosterCare, McKinneyVento, Mep, RunawayHomeless, HeadStart, AutoQualify, HasJob, JobIncome, JobFrequency, HasSocialSecurity, SocialSecurityIncome, SocialSecurityFrequency, HasFriendsFamily, FriendsFamilyIncome, FriendsFamilyFrequency, HasPension, PensionIncome, PensionFrequency, HasOther, OtherIncome, OtherFrequency  FROM "+ meals_apps_children + " WHERE ApplicationID = " + applicationidSql + ";";
        String query_students = "SELECT StudentID , StuRefNum, ApplicationID, FirstName, MiddleName, LastName, Suffix, CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullName , Grade, IsStudent, FosterCare, McKinneyVento, Mep, RunawayHomeless, HeadStart, AutoQualify, HasJob, JobIncome, JobFrequency, HasSocialSecurity, SocialSecurityIncome, SocialSecurityFrequency, HasFriendsFamily, FriendsFamilyIncome, FriendsFamilyFrequency, HasPension, PensionIncome, PensionFrequency, HasOther, OtherIncome, OtherFrequency  FROM " + meals_apps_children + " WHERE ApplicationID = " + applicationidSql + " AND IsStudent=true;";

        dt_app = DataAccess.RunSqlQuerywithDataTable(query);
        dt_adults = DataAccess.RunSqlQuerywithDataTable(query_adults);
        dt_children = DataAccess.RunSqlQuerywithDataTable(query_children);
        dt_students = DataAccess.RunSqlQuerywithDataTable(query_students);
        // Kept for the comparison with the auto-qualifying count further down.
        int totalStudents = dt_students.Rows.Count;
        // Rows[0] requires the application row to exist; an empty result throws here.
        int householdSize = Convert.ToInt32(dt_app.Rows[0]["HouseholdSize"]);


        // The government-program step runs first, and reason1 is taken from setReason(0).
        CalculateEligibilityStatusGovtProgram(dt_app);
        reason1 = setReason(0);


        // The income step is skipped once the code is F. It runs only when ProvideIncome, a
        // boolean column rendered by ToString, reads "True".
        if (!hdn_EligibilityStatus.Value.Equals("F") && dt_app.Rows[0]["ProvideIncome"].ToString().Equals("True"))
        {
            // Adults are processed before children; the frequency type is then derived from the
            // collected frequencies before the income status is calculated.
            ProcessAdultIncome(dt_adults);
            ProcessChildIncome(dt_children);

            pFrequencyType = updateFrequencyType(frequencies);

            CalculateEligibilityStatusIncome(householdSize, ut_adults, ut_children, max_total_free, max_total_reduced, year);
            reason1 = setReason(1);
        }

        // The other-conditions step also runs only when the status is still not F.
        if (!hdn_EligibilityStatus.Value.Equals("F"))
        {
            query_students = "SELECT StudentID , StuRefNum, ApplicationID, FirstName, MiddleName, LastName, Suffix, CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullName , Grade, IsStudent, FosterCare, McKinneyVento, Mep, RunawayHomeless, HeadStart, AutoQualify, HasJob, JobIncome, JobFrequency, HasSocialSecurity, SocialSecurityIncome, SocialSecurityFrequency, HasFriendsFamily, FriendsFamilyIncome, FriendsFamilyFrequency, HasPension, PensionIncome, PensionFrequency, HasOther, OtherIncome, OtherFrequency  FROM " + meals_apps_children + " WHERE ApplicationID = " + applicationidSql + "  AND IsStudent=true  AND AutoQualify=true;";
            dt_students_other = DataAccess.RunSqlQuerywithDataTable(query_students);
            if (dt_students_other.Rows.Count > 0)
            {
                // Example: with 3 students of whom all 3 auto-qualify, the whole household is
                // judged on other conditions and reason1 is replaced. If only 1 of the 3
                // qualifies, the else branch runs.
                if(dt_students_other.Rows.Count == totalStudents)
                {
                    isIncome = false;
                    CalculateEligibilityStatusOtherConditions(dt_students, true);
                    reason1 = setReason(2);
                }
                else
                {
                    // AutoQualify != true also drops rows where AutoQualify is NULL, so such
                    // students appear in neither list.
                    query_students = "SELECT StudentID , StuRefNum, ApplicationID, FirstName, MiddleName, LastName, Suffix, CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullName , Grade, IsStudent, FosterCare, McKinneyVento, Mep, RunawayHomeless, HeadStart, AutoQualify, HasJob, JobIncome, JobFrequency, HasSocialSecurity, SocialSecurityIncome, SocialSecurityFrequency, HasFriendsFamily, FriendsFamilyIncome, FriendsFamilyFrequency, HasPension, PensionIncome, PensionFrequency, HasOther, OtherIncome, OtherFrequency  FROM " + meals_apps_children + " WHERE ApplicationID = " + applicationidSql + "  AND IsStudent=true  AND AutoQualify !=true;";
                    dt_students = DataAccess.RunSqlQuerywithDataTable(query_students);

                    // In the mixed case only the auto-qualifying students are evaluated. Their
                    // reason goes to reason2 so reason1 keeps the earlier step's text, and they
                    // are shown in pnl_other.
                    CalculateEligibilityStatusOtherConditions(dt_students_other, false);
                    reason2 = setReason(2);
                    RevealOtherPanel(dt_students_other);

                }

            }
        }

        // Builds today's server date as month/day/year without zero padding and uses it for both
        // date boxes.
        string today = System.DateTime.Now.Date.Month.ToString() + "/" + System.DateTime.Now.Date.Day.ToString() + "/" + System.DateTime.Now.Date.Year.ToString();
        txt_status_effective_date.Text = today;
        txt_determination_date.Text = today;

        // F maps to Free and R to Reduced. D, P and any other code map to Denied, and the stored
        // code is set back to P.
        switch (hdn_EligibilityStatus.Value)
        {
            case "F":
                hdn_new_status.Value = "Free";
                hdn_EligibilityStatus.Value = "F";
                break;
            case "R":
                hdn_new_status.Value = "Reduced";
                hdn_EligibilityStatus.Value = "R";
                break;
            case "D":
            default:
                hdn_new_status.Value = "Denied";
                hdn_EligibilityStatus.Value = "P";
                break;
        }

        // The list shows FullName and keeps StuRefNum as each item's value. In the mixed case it
        // holds only the students who do not auto-qualify.
        lbox_students.DataTextField = "FullName";
        lbox_students.DataValueField = "StuRefNum";
        lbox_students.DataSource = dt_students;
        lbox_students.DataBind();

        LoadContactInfo();

        // These panels are refreshed explicitly so the partial postback shows the new detail, the
        // viewer and both signature lists.
        update_panel_viewer.Update();
        update_panel_detail.Update();
        up_parent_sigs_ia.Update();
         up_parent_sigs_mn.Update();
        
    }
}
