/*
 * Runs a web page for printing period-attendance form letters and for keeping the table of form
 * letter configurations that tie a letter template to a violation and a consequence. On first load
 * it sets up the student selection modes, the email fields and the configuration grid. The grid
 * handlers edit, delete and add configuration rows, using the formatted UpdateDate as a
 * concurrency check. The print buttons hand the page's controls to
 * report_period_form_letter_output. After printing, the create button reads the students from
 * session, takes the date range from the template's XML and inserts one discipline record per
 * student that has none for that violation and consequence.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI;
using System.Xml;
using System.Web;
using AjaxControlToolkit;
using MySql.Data.MySqlClient;
using TelmeLio;
using PrireTia;
using TelveRen;
using NorleTro;
using SolviVex;
using GalmeNia;
using VelleLor;

public partial class report_period_form_letter : Page
{
    /// <summary>
    /// Set while the chosen template's XML is parsed, when a FormItem of the absences type is
    /// found; it gives the absences date range first claim on the report's date range.
    /// </summary>
    private bool _isAbsence;
    /// <summary>
    /// Set when a tardies FormItem is found; used for the date range only when no absences item was
    /// found.
    /// </summary>
    private bool _isTardy;
    /// <summary>
    /// Set when an absences/tardies FormItem is found; used for the date range only when neither of
    /// the other two kinds was found.
    /// </summary>
    private bool _isAbsTardy;

    /// <summary>
    /// Discipline privilege level kept in ViewState so it survives postbacks; reads 0 until set.
    /// Page_Load hides the search for level 3, and LoadFormLetterConfigurations removes the grid's
    /// edit and delete buttons for level 2.
    /// </summary>
    public int discipline_Privs
    {
        get
        {
            if (ViewState["discipline_Privs"] == null)
                return 0;
            else
                return (int)ViewState["discipline_Privs"];
        }
        set { ViewState["discipline_Privs"] = value; }
    }

    /// <summary>
    /// Sets up the page on its first request and recomputes the print button's enabled state on
    /// every request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registering the print button as a full postback control keeps it from posting back
        // asynchronously inside an update panel, so the report output can be written to the
        // response.
        ScriptManager scriptManager = ScriptManager.GetCurrent(Page);
        scriptManager.RegisterPostBackControl(btn_print_period_attendance_form_letter);

        if (!IsPostBack)
        {
            // Only the not-in-district branch continues into the setup below; when logged into a
            // district the in-district panel is shown and the method returns before any controls
            // are loaded.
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
            if (Lic_Specs.CurrentBuildingSpecs().lic_Discipline == false) { ph_discipline.Visible = false; }
            discipline_Privs = CurrentUserSettings.GetCurrentUserSettings().DisciplinePriv;
            // Privilege level 3 hides the search panel and shows the no-access panel instead, so
            // none of the later controls are loaded.
            if (discipline_Privs == 3)
            {
                update_panel_search.Visible = false;
                update_panel_no_access_discipline.Visible = true;
            }
            else
            {
                update_panel_search.Visible = true;
                update_panel_no_access_discipline.Visible = false;
                CurrentUserSettings.GetCurrentUserPriv(8);

                // Client IDs are used because ASP.NET rewrites control IDs inside naming
                // containers; the client script needs the rendered IDs to filter the name list as
                // the user types.
                string txt_find_id = txt_find.ClientID.ToString();
                string listbox_names_id = lbox_student_names.ClientID.ToString();
                txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + txt_find_id + "' , '" + listbox_names_id + "');");

                // The grid loads before the mode is set, so a stale concurrency highlight from the
                // hidden field is applied on the first render too.
                LoadFormLetterConfigurations();

                // Grade range ("G") is the default selection mode; LoadSelect below shows its
                // panel and fills the grade lists.
                rbl_select.SelectedValue = "G";

                // The email fields start disabled and grey. The client handler toggles them when
                // the checkbox is clicked, and the reply-to address is pre-filled from the saved
                // preference.
                string checkbox_email_id = cb_email.ClientID.ToString();
                cb_email.Attributes.Add("onclick", "return ChangeEmailAddress('" + checkbox_email_id + "');");
                cb_email.Checked = false;
                txt_reply_to.Enabled = false;
                txt_reply_to.Text = PrireTia.Common.LoadPreference("ReportPeriodFormLetter_ReplyTo", "");
                txt_reply_to.BackColor = System.Drawing.Color.LightGray;
                txt_cc.Enabled = false;
                txt_cc.Text = "";
                txt_cc.BackColor = System.Drawing.Color.LightGray;
                txt_bcc.Enabled = false;
                txt_bcc.Text = "";
                txt_bcc.BackColor = System.Drawing.Color.LightGray;
                // The period-zero preference falls back to a building licence setting when the
                // user has no saved value.
                ckbPeriodZero.Checked = Common.LoadPreference("PeriodAttendFormLetter_IncludePeriodZero", Lic_Specs.IsIncludePeriod0InPeriodAttFormLetterCompareClient());
                LoadSelect();

                // Fills the form selector that the print button depends on;
                // EnableOrDisableSubmitButton then reads its selection.
                LoadAvailableFormLetters();
            }
        }
        EnableOrDisableSubmitButton();
    }

    /// <summary>
    /// Fills the random-selection source list with students from the district or the current
    /// building, keyed by StudentID and shown by FullName.
    /// </summary>
    protected void LoadStudents()
    {
        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";
        DataTable dt = new DataTable();
        bool inc_dist = true;
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt = Student.LoadStudentNamesDistrict(inc_dist, true, true);
        }
        else
        {
            dt = Student.LoadStudentNamesBuilding(inc_dist, true, true);
        }
        lbox_student_names.DataSource = dt;
        lbox_student_names.DataBind();
    }

    /// <summary>
    /// Fills both grade drop-downs from the same table and appends an "Adults" entry with value 98
    /// to each. The from-list starts at the first grade and the to-list at the last grade from the
    /// table. For example, with 13 grade rows each list holds 14 items, and Items.Count - 2 = 12
    /// selects the 13th grade rather than "Adults".
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt = new DataTable();
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt = Student.LoadGradesAllDistrict(false);
        }
        else
        {
            dt = Student.LoadGradesAllBuilding(false);
        }
        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = dt;
        ddl_grade_from.DataBind();
        ddl_grade_from.Items.Add(new ListItem("Adults", "98"));
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
        ddl_grade_to.DataSource = dt;
        ddl_grade_to.DataBind();
        ddl_grade_to.Items.Add(new ListItem("Adults", "98"));
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 2;
    }

    /// <summary>
    /// The button is enabled only when the form selector has a selected item. A bound DropDownList
    /// reports index -1 only when it is empty, so this means at least one configuration row exists.
    /// </summary>
    protected void EnableOrDisableSubmitButton()
    {
        btn_print_period_attendance_form_letter.Enabled = false;
        if (ddl_select_form.SelectedIndex >= 0)
        {
            btn_print_period_attendance_form_letter.Enabled = true;
        }
    }

    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        LoadSelect();
    }

    /// <summary>
    /// Copies the clicked student into the chosen list. Clicking the same name twice adds it twice,
    /// because no check for an existing entry is made.
    /// </summary>
    protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem li_1 = new ListItem();
        li_1.Value = lbox_student_names.SelectedItem.Value;
        li_1.Text = lbox_student_names.SelectedItem.Text;
        lbox_student_sub.Items.Add(li_1);
        lbox_student_sub.DataBind();
    }

    /// <summary>
    /// Removes the clicked entry from the chosen list. A new ListItem is built with the same value
    /// and text, and ListItemCollection.Remove matches items by those two properties, so the first
    /// such entry is removed.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e)
    {
        ListItem li_1 = new ListItem();
        li_1.Value = lbox_student_sub.SelectedItem.Value;
        li_1.Text = lbox_student_sub.SelectedItem.Text;
        lbox_student_sub.Items.Remove(li_1);
    }

    /// <summary>
    /// Hides the summary and the created-records list left over from the create-records action.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
        ph_summary.Visible = false;
        lbl_created_records.Visible = false;
        rpt_created_records.Visible = false;
    }

    /// <summary>
    /// Shows the panel for the selected mode: S sequential student range, R hand-picked students, G
    /// grade range, A advisor range. The range text boxes are cleared, and only mode R shows the
    /// CC/BCC area. CC and BCC are always emptied. Mode R also clears the chosen list and reloads
    /// the source names, and mode G reloads the grade lists, so a mode switch loses earlier picks.
    /// </summary>
    protected void LoadSelect()
    {
        string which = rbl_select.SelectedValue.ToString();
        txt_cc.Text = "";
        txt_bcc.Text = "";

        switch (which)
        {
            case "S":
                {
                    ph_sequential.Visible = true;
                    txt_student_from.Text = "";
                    txt_student_to.Text = "";
                    ph_random.Visible = false;
                    ph_grade.Visible = false;
                    ph_advisor.Visible = false;
                    ph_cc.Visible = false;
                    break;
                }
            case "R":
                {
                    ph_sequential.Visible = false;
                    ph_random.Visible = true;
                    lbox_student_sub.Items.Clear();
                    LoadStudents();
                    ph_grade.Visible = false;
                    ph_advisor.Visible = false;
                    ph_cc.Visible = true;
                    break;
                }
            case "G":
                {
                    ph_sequential.Visible = false;
                    ph_random.Visible = false;
                    ph_grade.Visible = true;
                    ph_advisor.Visible = false;
                    LoadGrades();
                    ph_cc.Visible = false;
                    break;
                }
            case "A":
                {
                    ph_sequential.Visible = false;
                    ph_random.Visible = false;
                    ph_grade.Visible = false;
                    ph_advisor.Visible = true;
                    txt_advisor_from.Text = "";
                    txt_advisor_to.Text = "";
                    ph_cc.Visible = false;
                    break;
                }
        }
    }

    /// <summary>
    /// Shows the configuration grid and swaps which of the show/hide buttons is visible.
    /// </summary>
    protected void btn_show_config_gv_Click(object sender, EventArgs e)
    {
        btn_show_config_grid.Visible = false;
        btn_hide_config_grid.Visible = true;
        ph_form_letter_configuration.Visible = true;
    }

    protected void btn_hide_config_gv_Click(object sender, EventArgs e)
    {
        btn_show_config_grid.Visible = true;
        btn_hide_config_grid.Visible = false;
        ph_form_letter_configuration.Visible = false;
    }

    /// <summary>
    /// Builds the violation list for the edit drop-down. The state behaviour table and its column
    /// names come from GetBehaviorTableAndFieldNames for the licence state and the session year.
    /// That table is unioned with the district Violations table, leaving out blank violations.
    /// UNION also drops rows that are exact duplicates across the two sources.
    /// </summary>
    protected DataTable LoadViolations()
    {
        string table_behaviorpossibilities_district = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        Int16 currentYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
        string b_tablename = "";
        string bnum_name = "";
        string bdesc_name = "";
        string mappings = "";
        string joinclause = "";
        string extra = "";
        TelveRen.Discipline.GetBehaviorTableAndFieldNames(state, Convert.ToInt32(currentYear), ref b_tablename, ref bnum_name, ref bdesc_name, ref joinclause, ref mappings, ref extra, "");
        string sqlQuery = " SELECT "
            + bnum_name
            + " as ViolationNumber "
            + " , " + bdesc_name + " as Violation "
            + " FROM " + b_tablename + " " + joinclause
            + " UNION "
            + " SELECT ViolationNumber as ViolationNumber "
            + " , Violation as Violation "
            + " FROM " + table_behaviorpossibilities_district + " "
            + " WHERE Violation <> ''; "
            ;
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlQuery);
        return dt;
    }

    /// <summary>
    /// Same construction as LoadViolations for consequences, using the action table names and the
    /// district Consequences table.
    /// </summary>
    protected DataTable LoadConsequences()
    {
        string table_actionpossibilities_district = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
        Int16 currentYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
        string a_tablename = "";
        string anum_name = "";
        string adesc_name = "";
        string mappings = "";
        string joinclause = "";
        TelveRen.Discipline.GetActionTableAndFieldNames(state, Convert.ToInt32(currentYear), ref a_tablename, ref anum_name, ref adesc_name, ref joinclause, ref mappings, "");
        string sqlQuery = " SELECT "
            + anum_name
            + " as ConsequenceNumber "
            + " , " + adesc_name + " as Consequence "
            + " FROM " + a_tablename + " " + joinclause
            + " UNION "
            + " SELECT ConsequenceNumber as ConsequenceNumber "
            + " , Consequence as Consequence "
            + " FROM " + table_actionpossibilities_district + " "
            + " WHERE Consequence <> ''; "
            ;
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlQuery);
        return dt;
    }

    /// <summary>
    /// Binds the configuration grid with each row's violation and consequence text. The text is
    /// joined from the same state-plus-district unions used by LoadViolations and LoadConsequences.
    /// The joins are LEFT JOINs, so a configuration whose code matches no source still shows, with
    /// empty text. UpdateDate is formatted as text because RowUpdating and RowCancelingEdit compare
    /// it as a string.
    /// </summary>
    protected void LoadFormLetterConfigurations()
    {
        string table_formletterconfiguration = SqlTableDefinitions.GetYearAndBuildingNumTablename("periodattendance_formletterconfiguration");
        string table_behaviorpossibilities_district = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
        string table_actionpossibilities_district = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
        Int16 currentYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
        string b_tablename = "";
        string bnum_name = "";
        string bdesc_name = "";
        string mappings_1 = "";
        string joinclause_1 = "";
        string extra_1 = "";
        TelveRen.Discipline.GetBehaviorTableAndFieldNames(state, Convert.ToInt32(currentYear), ref b_tablename, ref bnum_name, ref bdesc_name, ref joinclause_1, ref mappings_1, ref extra_1, "");
        string violations = " ( SELECT "
            + bnum_name
            + " as ViolationNumber "
            + " , " + bdesc_name + " as Violation "
            + " FROM " + b_tablename + " " + joinclause_1
            + " UNION "
            + " SELECT ViolationNumber as ViolationNumber "
            + " , Violation as Violation "
            + " FROM " + table_behaviorpossibilities_district + " "
            + " WHERE Violation <> '' ) "
            ;
        string a_tablename = "";
        string anum_name = "";
        string adesc_name = "";
        string mappings_2 = "";
        string joinclause_2 = "";
        TelveRen.Discipline.GetActionTableAndFieldNames(state, Convert.ToInt32(currentYear), ref a_tablename, ref anum_name, ref adesc_name, ref joinclause_2, ref mappings_2, "");
        string consequences = " ( SELECT "
            + anum_name
            + " AS ConsequenceNumber "
            + " , " + adesc_name + " AS Consequence "
            + " FROM " + a_tablename + " " + joinclause_2
            + " UNION "
            + " SELECT ConsequenceNumber as ConsequenceNumber "
            + " , Consequence as Consequence "
            + " FROM " + table_actionpossibilities_district + " "
            + " WHERE Consequence <> '' ) "
            ;
        // The Date_Format pattern gives month and day without leading zeros, a 24-hour time and an
        // AM/PM marker. RowUpdating re-reads the stored date with the same pattern, so the two
        // strings compare equal only when the row is unchanged.
        string sqlQuery = "SELECT "
            + "flc.AutoSequenceID " // 0
            + ", flc.FormName as FormName "
            + ", flc.Description "
            + ", flc.Violation as ViolationNumber "
            + ", v.Violation as ViolationText "
            + ", flc.Consequence as ConsequenceNumber "
            + ", c.Consequence as ConsequenceText "
            + ", Date_Format(flc.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate "
            + "FROM "
            + table_formletterconfiguration + " flc "
            + " LEFT JOIN "
            + violations + " v "
            + "ON v.ViolationNumber = flc.Violation "
            + " LEFT JOIN "
            + consequences + " c "
            + "ON c.ConsequenceNumber = flc.Consequence "
            + " ORDER BY AutoSequenceID;"
            ;
        DataTable formletterconfigs_dt = DataAccess.RunSqlQuerywithDataTable(sqlQuery);
        // Level 2 users see the grid read-only: the auto edit and delete buttons are switched off
        // before binding.
        if (discipline_Privs == 2)
        {
            gv_form_letter_configuration.AutoGenerateEditButton = false;
            gv_form_letter_configuration.AutoGenerateDeleteButton = false;
        }
        gv_form_letter_configuration.DataSource = formletterconfigs_dt;
        gv_form_letter_configuration.DataBind();
        // The create-records button is disabled while any configuration shows a violation or
        // consequence text of 'Not Specified' or an empty string. The label explaining why is
        // shown exactly when the button is disabled.
        if ((formletterconfigs_dt.Select("ViolationText = 'Not Specified'").Length > 0) || (formletterconfigs_dt.Select("ConsequenceText = 'Not Specified'").Length > 0) || (formletterconfigs_dt.Select("ViolationText = ''").Length > 0) || (formletterconfigs_dt.Select("ConsequenceText = ''").Length > 0))
        {
            btn_create_discipline_records.Enabled = false;
        }
        else
        {
            btn_create_discipline_records.Enabled = true;
        }
        lbl_disabled.Visible = !btn_create_discipline_records.Enabled;
        // The hidden field holds the grid row index of a failed concurrent update, set in
        // RowUpdating, so the row can be coloured red after rebinding. It must parse as an
        // integer, and a negative value means no highlight.
        int concurrency_index = Convert.ToInt32(hdn_concurrency_form_letter_configuration.Value);
        if (concurrency_index >= 0)
        {
            gv_form_letter_configuration.Rows[concurrency_index].BackColor = System.Drawing.Color.Red;
        }
    }

    /// <summary>
    /// Fills the print form selector with each configuration's Description, keyed by
    /// AutoSequenceID. The create-records action reads the selected configuration back from this
    /// list.
    /// </summary>
    protected void LoadAvailableFormLetters()
    {
        string table_formletterconfiguration = SqlTableDefinitions.GetYearAndBuildingNumTablename("periodattendance_formletterconfiguration");
        DataTable formletterconfigs_dt = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID , Description FROM " + table_formletterconfiguration + " ORDER BY AutoSequenceID;");
        ddl_select_form.DataTextField = "Description";
        ddl_select_form.DataValueField = "AutoSequenceID";
        ddl_select_form.DataSource = formletterconfigs_dt;
        ddl_select_form.DataBind();
    }

    /// <summary>
    /// EditIndex is set before rebinding so the grid renders the edit template for that row; the
    /// drop-downs in that template are then filled.
    /// </summary>
    protected void gv_form_letter_configuration_RowEditing(Object sender, GridViewEditEventArgs e)
    {
        gv_form_letter_configuration.EditIndex = e.NewEditIndex;
        LoadFormLetterConfigurations();
        GridViewRow gvr_edited = gv_form_letter_configuration.Rows[gv_form_letter_configuration.EditIndex];
        TextBox txt_description = (TextBox)gvr_edited.FindControl("txt_description");
        DropDownList ddl_form = (DropDownList)gvr_edited.FindControl("ddl_form");
        // The hidden txt_form, txt_violation and txt_consequence boxes carry the row's stored
        // values, so each drop-down can be preselected after binding.
        string form_selected = ((TextBox)gvr_edited.FindControl("txt_form")).Text;
        // Only templates belonging to the current building are offered.
        string sqlQuery = "SELECT Name, BuildingNum FROM " + table_templates
            + " WHERE BuildingNum = " + Lic_Specs.CurrentBuildingSpecs().lic_Number
            + " ORDER BY Name ASC;";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlQuery);
        ddl_form.DataTextField = "Name";
        ddl_form.DataValueField = "Name";
        ddl_form.DataSource = dt;
        ddl_form.DataBind();
        // The "-" entry with an empty value is what a newly added row matches, because the add
        // button inserts an empty FormName.
        ddl_form.Items.Insert(0, new ListItem("-", ""));
        ddl_form.SelectedValue = form_selected;
        DropDownList ddl_violation = (DropDownList)gvr_edited.FindControl("ddl_violation");
        string violation_selected = ((TextBox)gvr_edited.FindControl("txt_violation")).Text;
        DataTable dt_violation = LoadViolations();
        ddl_violation.DataTextField = "Violation";
        ddl_violation.DataValueField = "ViolationNumber";
        ddl_violation.DataSource = dt_violation;
        ddl_violation.DataBind();
        ddl_violation.SelectedValue = violation_selected;
        DropDownList ddl_consequence = (DropDownList)gvr_edited.FindControl("ddl_consequence");
        string consequence_selected = ((TextBox)gvr_edited.FindControl("txt_consequence")).Text;
        DataTable dt_consequence = LoadConsequences();
        ddl_consequence.DataTextField = "Consequence";
        ddl_consequence.DataValueField = "ConsequenceNumber";
        ddl_consequence.DataSource = dt_consequence;
        ddl_consequence.DataBind();
        ddl_consequence.SelectedValue = consequence_selected;
    }

    /// <summary>
    /// Leaving edit mode on a row that was never saved deletes it. A row added by the add button
    /// keeps its placeholder UpdateDate until its first update, and that placeholder renders
    /// through the grid's date format as the text tested here.
    /// </summary>
    protected void gv_form_letter_configuration_RowCancelingEdit(Object sender, GridViewCancelEditEventArgs e)
    {
        string table_formletterconfiguration = SqlTableDefinitions.GetYearAndBuildingNumTablename("periodattendance_formletterconfiguration");
        GridViewRow gvr_edited = gv_form_letter_configuration.Rows[gv_form_letter_configuration.EditIndex];
        if (((TextBox)gvr_edited.FindControl("txt_form_letter_update_date")).Text.Contains("1/1/1900"))
        {
            // The sequence ID passes through Convert.ToInt32, so only a number reaches the DELETE
            // statement; non-numeric text throws a FormatException.
            int sequenceID = Convert.ToInt32(((TextBox)gvr_edited.FindControl("txt_sequence_id")).Text);
            DataAccess.RunNonQueryTransaction("DELETE FROM " + table_formletterconfiguration + " WHERE AutoSequenceID = " + sequenceID.ToString() + ";");
        }
        gv_form_letter_configuration.EditIndex = -1;
        LoadFormLetterConfigurations();
    }

    /// <summary>
    /// Deletes the configuration shown in the row and rebinds the grid. If the delete or the rebind
    /// throws, the user gets a browser alert pointing to the error log and the grid is left as it
    /// was.
    /// </summary>
    protected void gv_form_letter_configuration_RowDeleting(Object sender, GridViewDeleteEventArgs e)
    {
        string table_formletterconfiguration = SqlTableDefinitions.GetYearAndBuildingNumTablename("periodattendance_formletterconfiguration");
        string sequenceID = Convert.ToInt32(((TextBox)gv_form_letter_configuration.Rows[e.RowIndex].FindControl("txt_sequence_id")).Text).ToString();
        int rowsCount = gv_form_letter_configuration.Rows.Count;
        string sqlQuery = "DELETE FROM " + table_formletterconfiguration
            + " WHERE AutoSequenceID = " + sequenceID + ";";
        try
        {
            DataAccess.RunNonQueryTransaction(sqlQuery);
            LoadFormLetterConfigurations();
        }
        catch
        {
            string ErrCode = DataAccess_thread_safe.DatabaseErrorCode;
            long ErrNum = DataAccess_thread_safe.DatabaseErrorNumber;
            string ErrMsg = DataAccess_thread_safe.DatabaseErrorMessage;
            string ErrStack = DataAccess_thread_safe.DatabaseStackTrace;
            string ErrSrc = DataAccess_thread_safe.DatabaseSource;
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteFormLetterConfiguration", "<script language='javascript'>alert('There was an error while trying to delete this Form Letter Configuration row.  Please see error log file.'); </script>", false);
        }
    }

    /// <summary>
    /// Saves an edited row with an optimistic concurrency check. The UpdateDate text shown in the
    /// row is compared with the stored value, formatted with the same pattern. If they match, the
    /// row is updated and UpdateDate is set to Now(). Otherwise another user changed the row after
    /// it was loaded: the edit is abandoned and the row is highlighted.
    /// </summary>
    protected void gv_form_letter_configuration_RowUpdating(Object sender, GridViewUpdateEventArgs e)
    {
        string table_formletterconfiguration = SqlTableDefinitions.GetYearAndBuildingNumTablename("periodattendance_formletterconfiguration");
        GridViewRow selected_row = gv_form_letter_configuration.Rows[e.RowIndex];
        long rowIndex = selected_row.RowIndex;
        // Clearing the highlight index first means a successful save also removes any red row left
        // from an earlier conflict.
        hdn_concurrency_form_letter_configuration.Value = "-1";
        string sequenceID = Convert.ToInt32(((TextBox)selected_row.FindControl("txt_sequence_id")).Text).ToString();
        string update_date = ((TextBox)selected_row.FindControl("txt_form_letter_update_date")).Text;
        string description = ((TextBox)selected_row.FindControl("txt_description")).Text;
        string form = ((DropDownList)selected_row.FindControl("ddl_form")).SelectedValue;
        string violation = ((DropDownList)selected_row.FindControl("ddl_violation")).SelectedValue;
        string consequence = ((DropDownList)selected_row.FindControl("ddl_consequence")).SelectedValue;
        string sqlQuery = "SELECT Date_Format(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + table_formletterconfiguration
            + " WHERE AutoSequenceID = " + sequenceID + ";";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlQuery);
        // Rows[0] assumes the configuration still exists; if another user deleted it, this throws.
        string new_update_date = dt.Rows[0]["UpdateDate"].ToString();
        if (update_date == new_update_date)
        {
            // Free-text values are escaped with MySqlHelper.EscapeString before being placed
            // inside quotes; the sequence ID is numeric from the conversion above.
            sqlQuery = "UPDATE " + table_formletterconfiguration
            + " SET FormName = '" + MySqlHelper.EscapeString(form) + "'"
            + " , Description = '" + MySqlHelper.EscapeString(description) + "'"
            + " , Violation = '" + MySqlHelper.EscapeString(violation) + "'"
            + " , Consequence = '" + MySqlHelper.EscapeString(consequence) + "'"
            + " , UpdateDate = Now()"
            + " WHERE AutoSequenceID = " + sequenceID + ";";
            DataAccess.RunNonQueryTransaction(sqlQuery);
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
            // Stored so that LoadFormLetterConfigurations colours this row red after the rebind
            // below.
            hdn_concurrency_form_letter_configuration.Value = rowIndex.ToString();
            gv_form_letter_configuration.EditIndex = -1;
            LoadFormLetterConfigurations();
            return;
        }
        gv_form_letter_configuration.EditIndex = -1;
        LoadFormLetterConfigurations();
        // The print selector is refreshed because a changed Description is its display text.
        LoadAvailableFormLetters();
    }

    /// <summary>
    /// Adds a placeholder configuration row and then opens it for editing.
    /// </summary>
    protected void btn_add_form_letter_configuration_Click(object sender, EventArgs e)
    {
        string table_formletterconfiguration = SqlTableDefinitions.GetYearAndBuildingNumTablename("periodattendance_formletterconfiguration");
        // The new ID is MAX(AutoSequenceID) + 1. With IDs up to 7 the new row gets 8. On an empty
        // table MAX returns NULL, which reads back as an empty string, so the ID stays 1.
        string sqlQuery = "SELECT MAX(AutoSequenceID) FROM " + table_formletterconfiguration + ";";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlQuery);
        int newSequenceID = 1;
        if (dt.Rows[0][0].ToString() != "")
        {
            newSequenceID = Convert.ToInt32(dt.Rows[0][0].ToString()) + 1;
        }
        // The placeholder has empty form name and description, codes 0 and the placeholder
        // UpdateDate that RowCancelingEdit looks for when deciding to delete an unsaved row.
        sqlQuery = "INSERT INTO " + table_formletterconfiguration
            + "(AutoSequenceID,FormName,Description,Violation,Consequence,UpdateDate) "
            + "VALUES ( " + newSequenceID.ToString() + ", '', '', 0, 0, '1900-01-01');";
        DataAccess.RunNonQueryTransaction(sqlQuery);

        LoadFormLetterConfigurations();

        // find max SequenceID, highest row, and Trigger Edit/AutoEdit
        long newtempSequenceID = -1;
        int rowIndex = -1;
        string strtempSequenceID = "";
        // The grid is ordered by AutoSequenceID, but the row is found by scanning for the highest
        // ID, so the new row is located by value rather than by position.
        for (int i = 0; i < gv_form_letter_configuration.Rows.Count; i++)
        {
            strtempSequenceID = ((TextBox)gv_form_letter_configuration.Rows[i].FindControl("txt_sequence_id")).Text;
            if (newtempSequenceID < Convert.ToInt32(strtempSequenceID))
            {
                newtempSequenceID = Convert.ToInt32(strtempSequenceID);
                rowIndex = i;
            }
        }
        if (rowIndex >= 0)
        {
            // Posts back to the grid with the argument "Edit$<row>", which raises RowEditing for
            // the new row on the next request. The hard-coded unique ID must match the grid's
            // place in the master page and tab container.
            ScriptManager.RegisterStartupScript(this, typeof(Page), "AutoEditScript", "<script language='javascript'>__doPostBack('ctl00$ContentPlaceHolder_main$tab_container1$gv_form_letter_configuration','Edit$" + rowIndex.ToString() + "');</script>", false);
        }
    }

    /// <summary>
    /// Saves the reply-to address (only when email is on) and the period-zero choice as
    /// preferences. The report object then builds the letters from the controls in the main content
    /// placeholder; false requests the filled-in letters.
    /// </summary>
    protected void btn_print_period_attendance_form_letter_Click(object sender, EventArgs e)
    {
        if (cb_email.Checked)
        {
            PrireTia.Common.SavePreference("ReportPeriodFormLetter_ReplyTo", txt_reply_to.Text);
        }
        PrireTia.Common.SavePreference("PeriodAttendFormLetter_IncludePeriodZero", ckbPeriodZero.Checked);

        report_period_form_letter_output r = new report_period_form_letter_output();
        r.Do_print_report_period_form_letter((ContentPlaceHolder)Page.Master.FindControl("ContentPlaceHolder_main")
            , false);
    }

    /// <summary>
    /// Same report call with true, which requests the blank version of the letter; no preferences
    /// are saved.
    /// </summary>
    protected void btn_print_period_attendance_form_letter_blank_Click(object sender, EventArgs e)
    {
        report_period_form_letter_output r = new report_period_form_letter_output();
        r.Do_print_report_period_form_letter((ContentPlaceHolder)Page.Master.FindControl("ContentPlaceHolder_main")
            , true);
    }

    /// <summary>
    /// Creates discipline records for the students held in Session["TheTable"], using the violation
    /// and consequence of the form selected in the print selector. A missing table gives an alert
    /// asking the user to print first; an empty table does nothing.
    /// </summary>
    protected void btn_create_corresponding_discipline_records_Click(object sender, EventArgs e)
    {
        DataTable selected_students = (DataTable)Session["TheTable"];
        if (selected_students != null)
        {
            if (selected_students.Rows.Count > 0)
            {
                string table_formletterconfiguration = SqlTableDefinitions.GetYearAndBuildingNumTablename("periodattendance_formletterconfiguration");
                string table_behaviorpossibilities_district = SqlTableDefinitions.GetYearAndBuildingNumTablename("Violations");
                string table_actionpossibilities_district = SqlTableDefinitions.GetYearAndBuildingNumTablename("Consequences");
                string table_disciplines = SqlTableDefinitions.GetYearAndBuildingNumTablename("Discipline");
                string table_templates = "Templates_StudentInfoForms";
                Int16 currentYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

                // Both summary tables share the single string column ERROR; one gathers the
                // summary lines and the other one line per created record.
                DataTable[] dt_dts = LoadDT_summary();
                DataTable dt_summary = dt_dts[0];
                DataTable dt_created_records = dt_dts[1].Clone();
                lbl_created_records.Visible = false;
                rpt_created_records.Visible = false;
                int count_summary_records = 0;

                // form letter config
                string sequenceID = Convert.ToInt32(ddl_select_form.SelectedValue).ToString();

                // behavior names
                string b_tablename = "";
                string bnum_fieldname = "";
                string bdesc_fieldname = "";
                string mappings_1 = "";
                string joinclause_1 = "";
                string extra_1 = "";
                TelveRen.Discipline.GetBehaviorTableAndFieldNames(state, Convert.ToInt32(currentYear)
                    , ref b_tablename, ref bnum_fieldname, ref bdesc_fieldname, ref joinclause_1, ref mappings_1, ref extra_1, "");
                // action names
                string a_tablename = "";
                string anum_name = "";
                string adesc_name = "";
                string mappings_2 = "";
                string joinclause_2 = "";
                TelveRen.Discipline.GetActionTableAndFieldNames(state, Convert.ToInt32(currentYear)
                    , ref a_tablename, ref anum_name, ref adesc_name, ref joinclause_2, ref mappings_2, "");

                // Reads the selected configuration with its violation and consequence text, joined
                // the same way as in LoadFormLetterConfigurations. Rows[0] below assumes the
                // configuration exists.
                DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT flc.Violation, v.Violation AS ViolationText, flc.Consequence, c.Consequence AS ConsequenceText, flc.FormName AS FormName, flc.Description  "
                    + "FROM " + table_formletterconfiguration + " flc "
                    + " LEFT JOIN ( SELECT "
                    + bnum_fieldname
                    + " AS ViolationNumber "
                    + " , " + bdesc_fieldname + " AS Violation "
                    + " FROM " + b_tablename + " " + joinclause_1
                    + " UNION "
                    + " SELECT ViolationNumber as ViolationNumber "
                    + " , Violation as Violation "
                    + " FROM " + table_behaviorpossibilities_district + " "
                    + " WHERE Violation <> '' ) "
                    + " v "
                    + " ON v.ViolationNumber = flc.Violation "
                    + " LEFT JOIN "
                    + " ( SELECT "
                    + anum_name
                    + " AS ConsequenceNumber "
                    + " , " + adesc_name + " as Consequence "
                    + " FROM " + a_tablename + " " + joinclause_2
                    + " UNION "
                    + " SELECT ConsequenceNumber as ConsequenceNumber "
                    + " , Consequence as Consequence "
                    + " FROM " + table_actionpossibilities_district + " "
                    + " WHERE Consequence <> '' ) "
                    + " c "
                    + " ON c.ConsequenceNumber = flc.Consequence "
                    + "WHERE AutoSequenceID = " + sequenceID + " ;");

                // Records are created only when the configuration's violation resolves to real
                // text; an empty or 'Not Specified' violation ends with an alert instead.
                if (dt.Rows[0]["ViolationText"].ToString() != "" && dt.Rows[0]["ViolationText"].ToString() != "Not Specified")
                {
                    string selected_selected = dt.Rows[0]["FormName"].ToString();
                    // The template name is passed through StringCleaner before being quoted into
                    // the lookup query.
                    selected_selected = GalmeNia.Common_thread_safe.StringCleaner(selected_selected);
                    DataTable dt2 = DataAccess.RunSqlQuerywithDataTable("SELECT Content FROM " + table_templates + " WHERE Name = '" + selected_selected + "';");
                    string xmlEncryptedData = "";
                    try
                    {
                        // Content is read as bytes taken to be ISO-8859-1, converted to UTF-8
                        // bytes and then decoded as UTF-8. A missing template row or a non-byte
                        // column throws into the catch, which alerts and stops.
                        byte[] utf8Bytes = (byte[])dt2.Rows[0]["content"];
                        utf8Bytes = System.Text.Encoding.Convert(System.Text.Encoding.GetEncoding("iso-8859-1"), System.Text.Encoding.UTF8, utf8Bytes);
                        xmlEncryptedData = System.Text.Encoding.UTF8.GetString(utf8Bytes);
                    }
                    catch (Exception exc)
                    {
                        ScriptManager.RegisterClientScriptBlock(HttpContext.Current.Handler as Page, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error in the processing of this page. " + exc.Message + "'); </script>", false);
                        return;
                    }

                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.LoadXml(xmlEncryptedData);
                    // Each FormItem's type attribute is checked against the three
                    // period-attendance markers. A matching item's BeginDay and EndDay children
                    // fill the corresponding node, and its flag is set. Other item types are
                    // ignored.
                    XmlNodeList xnl = xmldoc.GetElementsByTagName("FormItem");
                    foreach (XmlNode node in xnl)
                    {
                        XmlAttributeCollection xac = node.Attributes;
                        if (xac.Count > 0)
                        {
                            foreach (XmlAttribute xa in xac)
                            {
                                if (xa.Name == "type")
                                {
                                    switch (xa.Value)
                                    {
                                        case "<<Per Attend - Absences>>":
                                            {
                                                ProcessAbsences(node);
                                                _isAbsence = true;
                                                break;
                                            }
                                        case "<<Per Attend - Tardies>>":
                                            {
                                                ProcessTardies(node);
                                                _isTardy = true;
                                                break;
                                            }
                                        case "<<Per Attend - Abs/Tdy>>":
                                            {
                                                ProcessAbsTardies(node);
                                                _isAbsTardy = true;
                                                break;
                                            }
                                    }
                                }
                            }
                        }
                    }

                    string begin_date = "";
                    string end_date = "";
                    // When several kinds of period-attendance items occur, the date range comes
                    // from absences first, then tardies, then absences/tardies. The day numbers
                    // are turned into calendar dates through GetDateForDayNum.
                    if (_isAbsence)
                    {
                        begin_date = GetDateForDayNum(_absences.BeginDay.ToString());
                        end_date = GetDateForDayNum(_absences.EndDay.ToString());
                    }
                    else if (_isTardy)
                    {
                        begin_date = GetDateForDayNum(_tardies.BeginDay.ToString());
                        end_date = GetDateForDayNum(_tardies.EndDay.ToString());
                    }
                    else if (_isAbsTardy)
                    {
                        begin_date = GetDateForDayNum(_absTardies.BeginDay.ToString());
                        end_date = GetDateForDayNum(_absTardies.EndDay.ToString());
                    }
                    // The report date is the current time reformatted for MySQL; it is both stored
                    // on each record and checked against the range.
                    string date_and_time = GalmeNia.Common_thread_safe.ReformatDateForMySQL(System.DateTime.Now.ToString());
                    DateTime date_test = Convert.ToDateTime(date_and_time);
                    if (_isAbsence || _isTardy || _isAbsTardy)
                    {
                        // A day number with no calendar date stops the whole action with an alert
                        // naming the district calendar, so no records are created.
                        if (begin_date != "")
                        {
                            begin_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(begin_date);
                        }
                        else
                        {
                            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MissingBeginDay", "<script language='javascript'>alert('Grading period Begin Day Date does not exist.  Enter at District Level (Attendance->Calendar->Days).'); </script>", false);
                            return;
                        }
                        if (end_date != "")
                        {
                            end_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(end_date);
                        }
                        else
                        {
                            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "MissingEndDay", "<script language='javascript'>alert('Grading period End Day Date does not exist.  Enter at District Level (Attendance->Calendar->Days).'); </script>", false);
                            return;
                        }
                        DateTime date_begin = Convert.ToDateTime(begin_date);
                        DateTime date_end = Convert.ToDateTime(end_date);
                        // A report date before the begin date or after the end date only produces
                        // a warning; the records below are still created.
                        if (DateTime.Compare(date_test, date_begin) < 0 || DateTime.Compare(date_test, date_end) > 0)
                        {
                            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('Discipline records created even though the Report Date outside the Date Range for this form.'); </script>", false);
                        }
                    }
                    else
                    {
                        // A template with no period-attendance items skips the range check and
                        // shows "N/A" in the summary.
                        begin_date = "N/A";
                        end_date = "N/A";
                    }

                    string reportDate = date_and_time;
                    string code = dt.Rows[0]["Violation"].ToString();
                    string code_name = dt.Rows[0]["ViolationText"].ToString();
                    string code1 = dt.Rows[0]["Consequence"].ToString();
                    string code1_name = dt.Rows[0]["ConsequenceText"].ToString();
                    string formDescription = dt.Rows[0]["Description"].ToString();
                    // Each student row must supply StuRefNum, LFMName, StudentID and Grade. A
                    // record is inserted only if none exists for the same student, violation code
                    // and consequence code, so running the action again for the same students adds
                    // nothing.
                    foreach (DataRow dr1 in selected_students.Rows)
                    {
                        string stuRef = dr1["StuRefNum"].ToString();
                        dt = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + table_disciplines + " WHERE StuRefNum = '" + stuRef + "'" + "AND ViolationCode = '" + code + "'" + "AND ConsequenceCode1 = '" + code1 + "';");
                        if (dt.Rows.Count == 0)
                        {
                            string code2 = "0";
                            string location1 = "";
                            string location2 = "";
                            string rep1 = "";
                            string rep2 = "";
                            // New records get ConsequenceCode2 "0", empty location, reporter and
                            // comment fields, IsFinished true and the report date computed above.
                            string insertQuery = "INSERT INTO " + table_disciplines + " (StuRefNum, ViolationCode, ConsequenceCode1, ConsequenceCode2, DateAndTime, Locations, ReportingPerson, Comment1, Comment2, IsFinished, UpdateDate) ";
                            insertQuery += " VALUES (" + stuRef + " , '" + code + "' , '" + code1 + "' , '" + code2 + "' , '" + reportDate + "' , '" + location1 + "' , '" + location2 + "' , '" + rep1 + "' , '" + rep2 + "' , true , NOW()); ";
                            DataAccess.RunNonQueryTransaction(insertQuery);
                            // Students flagged by IsInterestingSifStudent also get an "ADD"
                            // DisciplineIncident SIF event.
                            if (PrireTia.Common.IsInterestingSifStudent(stuRef))
                            {
                                PrireTia.Common.Insert_SIF_Event(stuRef, "ADD", "DisciplineIncident", "A", "Period Attendance Form Letter");
                            }
                            string studentName = dr1["LFMName"].ToString();
                            string studentNum = dr1["StudentID"].ToString();
                            string grade = dr1["Grade"].ToString();
                            count_summary_records += 1;
                            lbl_created_records.Text = "Discipline Records Created. ";
                            DataRow dr2 = dt_created_records.NewRow();
                            dr2["ERROR"] = "#: " + studentNum + "  Name: " + studentName + "  Grade: " + grade;
                            dt_created_records.Rows.Add(dr2);
                        }
                    }
                    // Summary lines are written even when no record was created, so the user still
                    // sees the form, codes, date range and a count of 0.
                    DataRow dr01 = dt_summary.NewRow();
                    dr01["ERROR"] = "Discipline Records Created for Period Attendance Form Letter";
                    dt_summary.Rows.Add(dr01);
                    DataRow dr02 = dt_summary.NewRow();
                    dr02["ERROR"] = "Form: " + selected_selected;
                    dt_summary.Rows.Add(dr02);
                    DataRow dr03 = dt_summary.NewRow();
                    dr03["ERROR"] = "Description: " + formDescription;
                    dt_summary.Rows.Add(dr03);
                    DataRow dr04 = dt_summary.NewRow();
                    dr04["ERROR"] = "Violation: " + code_name;
                    dt_summary.Rows.Add(dr04);
                    DataRow dr05 = dt_summary.NewRow();
                    dr05["ERROR"] = "Consequence: " + code1_name;
                    dt_summary.Rows.Add(dr05);
                    DataRow dr06 = dt_summary.NewRow();
                    dr06["ERROR"] = "Date Range from Form: " + begin_date + " to " + end_date;
                    dt_summary.Rows.Add(dr06);
                    DataRow dr07 = dt_summary.NewRow();
                    dr07["ERROR"] = "Report Date : " + date_and_time;
                    dt_summary.Rows.Add(dr07);
                    DataRow dr08 = dt_summary.NewRow();
                    dr08["ERROR"] = "Discipline Records Created: " + count_summary_records.ToString();
                    dt_summary.Rows.Add(dr08);
                    // The created-records list is shown only when at least one record was
                    // inserted.
                    if (count_summary_records > 0)
                    {
                        lbl_created_records.Visible = true;
                        rpt_created_records.Visible = true;
                        rpt_created_records.DataSource = dt_created_records;
                        rpt_created_records.DataBind();
                    }
                    ph_summary.Visible = true;
                    rpt_summary.DataSource = dt_summary;
                    rpt_summary.DataBind();
                }
                else
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DisciplineRecordsNotCreated", "<script language='javascript'>alert('Discipline Records not created. No Problem Behavior is associated with this form. Discipline Records cannot be created without a Problem Behavior.'); </script>", false);
                }
            }
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DisciplineRecordsNotCreated", "<script language='javascript'>alert('Discipline Records not created. Please print the desired form before creating corresponding Disciple Records.'); </script>", false);
        }
    }

    /// <summary>
    /// Looks up the calendar date for a day number in the year's DayNames table and returns it as
    /// yyyy-MM-dd. An empty string comes back when the lookup finds no row or more than one; the
    /// caller treats that as a missing date.
    /// </summary>
    protected string GetDateForDayNum(string in_day_num)
    {
        string tablemame = SqlTableDefinitions.GetAYearTablename("DayNames");
        string sqlString = "SELECT DayNumber , DATE_FORMAT(DayDate, '%Y-%m-%d') AS DayDate , CAST(DayName(DayDate) AS CHAR) AS DayName FROM " + tablemame + " WHERE DayNumber = " + in_day_num + ";";
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlString);
        string returnvalue = "";
        if (dt.Rows.Count == 1)
        {
            returnvalue = dt.Rows[0]["DayDate"].ToString();
        }
        return returnvalue;
    }

    /// <summary>
    /// Reads the BeginDay and EndDay children of an absences FormItem into _absences; other
    /// children are ignored. Non-numeric text throws FormatException from Convert.ToInt32.
    /// </summary>
    protected void ProcessAbsences(XmlNode node)
    {
        foreach (XmlNode childNode in node.ChildNodes)
        {
            switch (childNode.Name)
            {
                case "BeginDay": { _absences.BeginDay = Convert.ToInt32(childNode.InnerText); break; }
                case "EndDay": { _absences.EndDay = Convert.ToInt32(childNode.InnerText); break; }
            }
        }
    }

    /// <summary>
    /// Same as ProcessAbsences, filling _tardies.
    /// </summary>
    protected void ProcessTardies(XmlNode node)
    {
        foreach (XmlNode childNode in node.ChildNodes)
        {
            switch (childNode.Name)
            {
                case "BeginDay": { _tardies.BeginDay = Convert.ToInt32(childNode.InnerText); break; }
                case "EndDay": { _tardies.EndDay = Convert.ToInt32(childNode.InnerText); break; }
            }
        }
    }

    /// <summary>
    /// Same as ProcessAbsences, filling _absTardies.
    /// </summary>
    protected void ProcessAbsTardies(XmlNode node)
    {
        foreach (XmlNode childNode in node.ChildNodes)
        {
            switch (childNode.Name)
            {
                case "BeginDay": { _absTardies.BeginDay = Convert.ToInt32(childNode.InnerText); break; }
                case "EndDay": { _absTardies.EndDay = Convert.ToInt32(childNode.InnerText); break; }
            }
        }
    }

    /// <summary>
    /// Returns two empty tables with one string column ERROR. Index 0 is a clone used for the
    /// summary lines, and index 1 is the original, which the caller clones again for the
    /// created-records list.
    /// </summary>
    protected DataTable[] LoadDT_summary()
    {
        DataTable dt1 = new DataTable();
        DataColumn dc0 = new DataColumn();
        dc0.DataType = Type.GetType("System.String");
        dc0.ColumnName = "ERROR";
        dt1.Columns.Add(dc0);
        DataTable dt2 = dt1.Clone();
        DataTable[] return_dts = new DataTable[2];
        return_dts[0] = dt2;
        return_dts[1] = dt1;
        return return_dts;
    }

    /// <summary>
    /// Template table used by RowEditing to list the building's forms.
    /// </summary>
    private string table_templates = "Templates_StudentInfoForms";
    /// <summary>
    /// Day-number ranges read from the template XML, one per period-attendance item kind. They are
    /// new for each request, because the page object is created per request.
    /// </summary>
    PeriodAttendanceNode _absences = new PeriodAttendanceNode();
    PeriodAttendanceNode _tardies = new PeriodAttendanceNode();
    PeriodAttendanceNode _absTardies = new PeriodAttendanceNode();
}
