/*
 * Gathers the options for printing report card forms and then hands the printing off: the term
 * type and term, the students (by grade, by sequential range, by advisor range or picked by hand),
 * the building and template, optional email settings, and per-grade messages. On the first
 * request, Page_Load checks the district login, fills the lists, restores saved preferences, and
 * then calls LoadSelect, ManageSubmitEmailControls and LoadMessages in that order. Later postbacks
 * reuse these same helpers and refresh only the UpdatePanels that changed. Grade messages live in
 * a per-year-and-building table as fourteen rows, with GradeNum 0 to 12 plus 13 for all grades.
 * Submitting saves the preferences and renders the output into the master page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using ElsaVo;
using PrireTia;
using TelmeLio;
using NorleTro;
public partial class print_report_card_forms : System.Web.UI.Page {
    protected progress ucProgress;
    /// <summary>
    /// Shown only when Page_Load finds a district login; pnl_notindistrict is its opposite, and the
    /// two are always toggled together.
    /// </summary>
    protected Panel pnl_indistrict;
    protected Label lbl_indistrict;
    protected Panel pnl_notindistrict;
    /// <summary>
    /// Wraps the term, student-selection and template controls; most handlers call Update on it
    /// after changing them.
    /// </summary>
    protected UpdatePanel update_panel_search;
    protected Panel pnl_term_end_day;
    protected Label lbl_term_type;
    protected DropDownList ddl_term_types;
    /// <summary>
    /// Of the term lists Quarters, Semesters, Trimesters, Weeks and Summer, ManageTerms makes
    /// exactly one visible for each term type value it recognises.
    /// </summary>
    protected RadioButtonList rbl_Quarters;
    protected RadioButtonList rbl_Semesters;
    protected RadioButtonList rbl_Trimesters;
    protected RadioButtonList rbl_Weeks;
    protected RadioButtonList rbl_Summer;
    /// <summary>
    /// Student selection mode. LoadSelect knows the values "S", "R", "G" and "A", and each shows
    /// its own placeholder.
    /// </summary>
    protected RadioButtonList rbl_select;
    protected PlaceHolder ph_sequential;
    protected Label lbl_student;
    protected Label lbl_student_from;
    protected TextBox txt_student_from;
    protected Label lbl_student_to;
    protected TextBox txt_student_to;
    protected PlaceHolder ph_grade;
    protected Label lbl_grade;
    protected Label lbl_grade_from;
    protected DropDownList ddl_grade_from;
    protected Label lbl_grade_to;
    protected DropDownList ddl_grade_to;
    protected PlaceHolder ph_advisor;
    protected Label lbl_advisor;
    protected Label lbl_advisor_from;
    protected TextBox txt_advisor_from;
    protected Label lbl_advisor_to;
    protected TextBox txt_advisor_to;
    protected PlaceHolder ph_random;
    protected Label lbl_find;
    protected TextBox txt_find;
    protected AjaxControlToolkit.TextBoxWatermarkExtender txt_find_wme;
    protected Label lbl_students_to_print;
    protected UpdatePanel update_panel_students;
    /// <summary>
    /// Source list of every student for hand-picking; clicking a name copies it into
    /// lbox_student_sub, the list of chosen students.
    /// </summary>
    protected ListBox lbox_student_names;
    protected ListBox lbox_student_sub;
    protected Label lbl_building_selection;
    protected Label lbl_report_card_form_selection;
    protected CheckBox cb_printMidTermGrade;
    protected DropDownList ddl_buildings;
    /// <summary>
    /// Template names for the selected building. Whether any template is selected decides if email
    /// and submit are enabled.
    /// </summary>
    protected ListBox lbox_DesignForms;
    protected Panel pnl_EmailSettings;
    protected UpdatePanel up_Email;
    protected CheckBox cb_email;
    protected CheckBox cb_email_student;
    protected Label lbl_reply_to;
    protected TextBox txt_reply_to;
    /// <summary>
    /// Holds the CC row, which LoadSelect makes visible only in hand-picked ("R") mode.
    /// </summary>
    protected PlaceHolder ph_cc;
    protected Label lbl_cc;
    protected TextBox txt_cc;
    protected Label lbl_bcc;
    protected TextBox txt_bcc;
    protected Label lbl_email_attachments;
    protected FileUpload FileUpload1;
    protected FileUpload FileUpload2;
    protected PlaceHolder ph_email_message;
    protected Label lbl_Email_Message;
    protected Telerik.Web.UI.RadEditor rad_editor_email_body;
    protected Button btn_submit;
    protected Panel pnl_messages;
    protected UpdatePanel update_panel_messages;
    protected Label lbl_print_message;
    protected Label lbl_message;
    /// <summary>
    /// Maps to the row with GradeNum 13, the all-grades message; cb_grade_0 to cb_grade_12 map to
    /// rows 0 to 12.
    /// </summary>
    protected CheckBox cb_grade_all;
    protected TextBox txt_message_grade_all;
    protected CheckBox cb_grade_0;
    protected TextBox txt_message_grade_0;
    protected CheckBox cb_grade_1;
    protected TextBox txt_message_grade_1;
    protected CheckBox cb_grade_2;
    protected TextBox txt_message_grade_2;
    protected CheckBox cb_grade_3;
    protected TextBox txt_message_grade_3;
    protected CheckBox cb_grade_4;
    protected TextBox txt_message_grade_4;
    protected CheckBox cb_grade_5;
    protected TextBox txt_message_grade_5;
    protected CheckBox cb_grade_6;
    protected TextBox txt_message_grade_6;
    protected CheckBox cb_grade_7;
    protected TextBox txt_message_grade_7;
    protected CheckBox cb_grade_8;
    protected TextBox txt_message_grade_8;
    protected CheckBox cb_grade_9;
    protected TextBox txt_message_grade_9;
    protected CheckBox cb_grade_10;
    protected TextBox txt_message_grade_10;
    protected CheckBox cb_grade_11;
    protected TextBox txt_message_grade_11;
    protected CheckBox cb_grade_12;
    protected TextBox txt_message_grade_12;
    protected Button btn_clear;
    protected Button btn_update_messages;

    #region Page Load
    protected void Page_Load(object sender, EventArgs e) {
        // Makes btn_submit cause a full postback even inside an UpdatePanel. An async partial
        // postback would not carry the FileUpload contents, and the report output would not reach
        // the whole page.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_submit);

        // All setup runs only on the first request. Later postbacks rely on view state to keep the
        // list contents and selections.
        if (!Page.IsPostBack) {
            // Without a district login, only the notice panel shows and setup stops here, so no
            // list on the page gets loaded.
            if (!Lic_Specs.LoggedIntoDistrict()) {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
                return;
            }
            else {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
            }


            // Template table name. ddl_buildings_OnSelectedIndexChanged repeats the same constant,
            // so the two must stay in step.
            const string tn_reportCardTemplates = "Templates_ReportCardForms";

            CurrentUserSettings.GetCurrentUserPriv(3);

            #region Load term types
            ddl_term_types.DataSource = Courses.LoadTermTypes();
            ddl_term_types.DataValueField = "TermTypeID";
            ddl_term_types.DataTextField = "TermTypeDescription";
            ddl_term_types.DataBind();
            // The term types with values "1" and "17" are dropped after binding, so they can never
            // be chosen on this page.
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("1"));
            ddl_term_types.Items.Remove(ddl_term_types.Items.FindByValue("17"));

            // Client IDs are used because the rendered IDs differ from the server IDs inside
            // naming containers. Each keyup in txt_find calls the ListBoxFind script with both IDs
            // to filter the student list in the browser.
            string txt = txt_find.ClientID.ToString();
            string lbox = lbox_student_names.ClientID.ToString();
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + txt + "' , '" + lbox + "');");

            // The preference is keyed by the session school year plus one, the same key
            // btn_submit_Click saves under, and falls back to the first listed term type. It must
            // be set before ManageTerms, which reads SelectedItem. A saved value that is no longer
            // in the list makes the SelectedValue setter throw.
            ddl_term_types.SelectedValue = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTermType", ddl_term_types.Items[0].Value);
            ManageTerms();
            #endregion

            #region Retrieving terms
            // Each term list gets its saved selection under the same year-plus-one key, with a
            // fixed default when nothing has been saved. As with the term type, a default missing
            // from the list would throw.
            rbl_Semesters.SelectedValue = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentSem",
                                                                         "2");
            rbl_Quarters.SelectedValue = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentQtr",
                                                                       "4");
            rbl_Trimesters.SelectedValue = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTri",
                                                                         "8");
            rbl_Weeks.SelectedValue = Common.LoadPreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentHex",
                                                                    "11");
            #endregion

            #region load report cards
            // The boxed session value is unboxed straight to Int16, so a value stored as any other
            // type throws InvalidCastException.
            Int16 numberOfBuildings = (Int16)HttpContext.Current.Session["numOfZENRETIX_Buildings"];

            // Adds building indexes 1 through numberOfBuildings - 1; for example, a count of 4
            // adds indexes 1, 2 and 3. Index 0 is never added here.
            for (Int16 i = 1; i < numberOfBuildings; i++)
                ddl_buildings.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number));

            // Preselects the current building, so the dropdown and the template list below start
            // out on the same building.
            foreach (ListItem li in ddl_buildings.Items) {
                if (li.Value == Lic_Specs.CurrentBuildingSpecs().lic_Number)
                    li.Selected = true;
            }


            // Only the current building's templates are loaded, which matches the preselected
            // dropdown item. Text and value are both Name, so the selected value is the template
            // name itself.
            string sql_DesignForms = "SELECT Name, BuildingNum FROM " + tn_reportCardTemplates + " WHERE BuildingNum = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + ";";
            var dt_DesignForms = DataAccess.RunSqlQuerywithDataTable(sql_DesignForms);
            lbox_DesignForms.DataTextField = "Name";
            lbox_DesignForms.DataValueField = "Name";
            lbox_DesignForms.DataSource = dt_DesignForms;
            lbox_DesignForms.DataBind();

            ListItem li_AllBuildings = new ListItem();
            li_AllBuildings.Text = "All Buildings";
            li_AllBuildings.Value = "All";

            // "All" is inserted after the selection is set, so it is not the default. The building
            // handler treats the value "All" as "no building filter".
            ddl_buildings.Items.Insert(0, li_AllBuildings);

            #endregion


            #region Email Settings

            // Grade mode is the default, and the LoadSelect call below depends on this value being
            // set first.
            rbl_select.SelectedValue = "G";

            
            // Reply-to is restored without a year key, unlike the term preferences;
            // btn_submit_Click saves it again whenever email is checked.
            txt_reply_to.Text = Common.LoadPreference("StudentReportCardForm_ReplyTo", "");

            FileUpload1.Enabled = false;
            FileUpload2.Enabled = false;
            ph_email_message.Visible = false;

            #endregion
            // Order matters. LoadSelect shows the grade range and clears CC/BCC.
            // ManageSubmitEmailControls then finds no template selected in the freshly bound list
            // and disables email and submit. LoadMessages fills the message editor last.
            LoadSelect();
            ManageSubmitEmailControls();
            LoadMessages();
            update_panel_search.Update();
        }
    }

    /// <summary>
    /// Binds full names as the text and student IDs as the values, then refreshes only the students
    /// panel.
    /// </summary>
    protected void LoadStudents() {
        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";
        DataTable dt_students = Student.LoadStudentNamesBuilding(true, true, true);
        lbox_student_names.DataSource = dt_students;
        lbox_student_names.DataBind();
        update_panel_students.Update();
    }

    /// <summary>
    /// The same grade table feeds both ends of the range. "From" starts on the first grade and "to"
    /// on the last, so by default the range covers every grade returned.
    /// </summary>
    protected void LoadGrades() {
        DataTable dt_Grade = Student.LoadGradesAllBuilding(false);
        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";
        ddl_grade_from.DataSource = dt_Grade;
        ddl_grade_from.DataBind();
        ddl_grade_from.SelectedIndex = 0;
        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
        ddl_grade_to.DataSource = dt_Grade;
        ddl_grade_to.DataBind();
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;

    }


    /// <summary>
    /// Rows are read by position, not by GradeNum. Rows 0 to 12 go to grades 0 to 12 and row 13 to
    /// the all-grades controls, so the table must return at least fourteen rows in that order; the
    /// query has no ORDER BY. Fewer rows throws IndexOutOfRangeException.
    /// </summary>
    protected void LoadMessages() {
        string sql_message_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("ReportCardMessages");

        string sql_grade_messages = "SELECT GradeNum, IsPrintMessage, TheMessage FROM " + sql_message_table_name + ";";

        var dt_grade_messages = DataAccess.RunSqlQuerywithDataTable(sql_grade_messages);

        // Convert.ToBoolean throws InvalidCastException on a DBNull IsPrintMessage value.
        cb_grade_0.Checked = Convert.ToBoolean(dt_grade_messages.Rows[0]["IsPrintMessage"]);
        cb_grade_1.Checked = Convert.ToBoolean(dt_grade_messages.Rows[1]["IsPrintMessage"]);
        cb_grade_2.Checked = Convert.ToBoolean(dt_grade_messages.Rows[2]["IsPrintMessage"]);
        cb_grade_3.Checked = Convert.ToBoolean(dt_grade_messages.Rows[3]["IsPrintMessage"]);
        cb_grade_4.Checked = Convert.ToBoolean(dt_grade_messages.Rows[4]["IsPrintMessage"]);
        cb_grade_5.Checked = Convert.ToBoolean(dt_grade_messages.Rows[5]["IsPrintMessage"]);
        cb_grade_6.Checked = Convert.ToBoolean(dt_grade_messages.Rows[6]["IsPrintMessage"]);
        cb_grade_7.Checked = Convert.ToBoolean(dt_grade_messages.Rows[7]["IsPrintMessage"]);
        cb_grade_8.Checked = Convert.ToBoolean(dt_grade_messages.Rows[8]["IsPrintMessage"]);
        cb_grade_9.Checked = Convert.ToBoolean(dt_grade_messages.Rows[9]["IsPrintMessage"]);
        cb_grade_10.Checked = Convert.ToBoolean(dt_grade_messages.Rows[10]["IsPrintMessage"]);
        cb_grade_11.Checked = Convert.ToBoolean(dt_grade_messages.Rows[11]["IsPrintMessage"]);
        cb_grade_12.Checked = Convert.ToBoolean(dt_grade_messages.Rows[12]["IsPrintMessage"]);
        cb_grade_all.Checked = Convert.ToBoolean(dt_grade_messages.Rows[13]["IsPrintMessage"]);

        // A DBNull message becomes an empty string through ToString, so missing text simply shows
        // as a blank box.
        txt_message_grade_0.Text = dt_grade_messages.Rows[0]["TheMessage"].ToString();
        txt_message_grade_1.Text = dt_grade_messages.Rows[1]["TheMessage"].ToString();
        txt_message_grade_2.Text = dt_grade_messages.Rows[2]["TheMessage"].ToString();
        txt_message_grade_3.Text = dt_grade_messages.Rows[3]["TheMessage"].ToString();
        txt_message_grade_4.Text = dt_grade_messages.Rows[4]["TheMessage"].ToString();
        txt_message_grade_5.Text = dt_grade_messages.Rows[5]["TheMessage"].ToString();
        txt_message_grade_6.Text = dt_grade_messages.Rows[6]["TheMessage"].ToString();
        txt_message_grade_7.Text = dt_grade_messages.Rows[7]["TheMessage"].ToString();
        txt_message_grade_8.Text = dt_grade_messages.Rows[8]["TheMessage"].ToString();
        txt_message_grade_9.Text = dt_grade_messages.Rows[9]["TheMessage"].ToString();
        txt_message_grade_10.Text = dt_grade_messages.Rows[10]["TheMessage"].ToString();
        txt_message_grade_11.Text = dt_grade_messages.Rows[11]["TheMessage"].ToString();
        txt_message_grade_12.Text = dt_grade_messages.Rows[12]["TheMessage"].ToString();
        txt_message_grade_all.Text = dt_grade_messages.Rows[13]["TheMessage"].ToString();

        update_panel_messages.Update();
    }

    #endregion

    #region Email


    /// <summary>
    /// Covers three states. With no template selected, every email control is disabled and
    /// unchecked, CC/BCC are cleared and submit is disabled. With a template and email checked, the
    /// fields are enabled. With a template and email unchecked, the fields are disabled and CC/BCC
    /// cleared. Reply-to text is kept in every state. Unlike cb_email_OnCheckedChanged, this leaves
    /// the message editor and its placeholder alone.
    /// </summary>
    protected void ManageSubmitEmailControls() {

        //Set the student report card template specific email settings.
        if (lbox_DesignForms.SelectedIndex >= 0)
        {
            cb_email.Enabled = true;

            btn_submit.Enabled = true;
            if (cb_email.Checked)
            {
                cb_email_student.Enabled = true;
                txt_reply_to.CssClass = "textbox";
                txt_reply_to.Enabled = true;
                txt_cc.CssClass = "textbox";
                txt_cc.Enabled = true;
                txt_bcc.CssClass = "textbox";
                txt_bcc.Enabled = true;
                FileUpload1.Enabled = true;
                FileUpload2.Enabled = true;
            }
            else
            {
                cb_email_student.Enabled = false;
                cb_email_student.Checked = false;
                txt_reply_to.CssClass = "textbox_readonly";
                txt_reply_to.Enabled = false;
                txt_cc.CssClass = "textbox_readonly";
                txt_cc.Enabled = false;
                txt_cc.Text = "";
                txt_bcc.CssClass = "textbox_readonly";
                txt_bcc.Enabled = false;
                txt_bcc.Text = "";
                FileUpload1.Enabled = false;
                FileUpload2.Enabled = false;
            }
        }
        else
        {
            cb_email.Enabled = false;
            cb_email.Checked = false;
            cb_email_student.Enabled = false;
            cb_email_student.Checked = false;
            txt_reply_to.CssClass = "textbox_readonly";
            txt_reply_to.Enabled = false;
            txt_cc.CssClass = "textbox_readonly";
            txt_cc.Enabled = false;
            txt_cc.Text = "";
            txt_bcc.CssClass = "textbox_readonly";
            txt_bcc.Enabled = false;
            txt_bcc.Text = "";
            FileUpload1.Enabled = false;
            FileUpload2.Enabled = false;
            btn_submit.Enabled = false;
        }

    }
    /// <summary>
    /// Picking or unpicking a template re-evaluates the email and submit state.
    /// </summary>
    protected void lbox_DesignForms_SelectedIndexChanged(object sender, EventArgs e)
    {
        ManageSubmitEmailControls();
        update_panel_search.Update();
    }
    #endregion

    #region Student Select
    /// <summary>
    /// Switching the selection mode swaps the visible filter, clears CC/BCC through LoadSelect, and
    /// then re-applies the email state, because LoadSelect does not touch it.
    /// </summary>
    protected void rbl_select_OnSelectedIndexChanged(object sender, EventArgs e) {
        LoadSelect();
        ManageSubmitEmailControls();
        update_panel_search.Update();
    }

    /// <summary>
    /// Copies the clicked student into the chosen list. Nothing checks for duplicates, so clicking
    /// the same name twice adds two entries.
    /// </summary>
    protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e) {
        ListItem li = new ListItem();
        li.Value = lbox_student_names.SelectedItem.Value;
        li.Text = lbox_student_names.SelectedItem.Text;
        lbox_student_sub.Items.Add(li);
        lbox_student_sub.DataBind();
        update_panel_students.Update();
    }

    /// <summary>
    /// ListItem equality compares both Value and Text, so this new item matches the clicked entry.
    /// Remove drops only the first match, so each click takes out one duplicate at a time.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(object sender, EventArgs e) {
        ListItem li = new ListItem();
        li.Value = lbox_student_sub.SelectedItem.Value;
        li.Text = lbox_student_sub.SelectedItem.Text;
        lbox_student_sub.Items.Remove(li);
        update_panel_students.Update();
    }


    /// <summary>
    /// Rebinds the templates for the building chosen in the dropdown and then re-checks the email
    /// and submit state against the rebound list.
    /// </summary>
    protected void ddl_buildings_OnSelectedIndexChanged(Object sender, EventArgs e) {
        const string tn_reportCardTemplates = "Templates_ReportCardForms";
        string sql_DesignForms;

        string id = ((DropDownList)sender).SelectedItem.Value;

        // "All" lists templates from every building with no WHERE clause. Any other value is a
        // building number, escaped and quoted as a string literal.
        if (id == "All")
        {
            sql_DesignForms = "SELECT Name, BuildingNum FROM " + tn_reportCardTemplates;
        }
        else
            sql_DesignForms = "SELECT Name, BuildingNum FROM " + tn_reportCardTemplates +
                              " WHERE BuildingNum='" + MySqlHelper.EscapeString(id) + "';";

        var dt_DesignForms = DataAccess.RunSqlQuerywithDataTable(sql_DesignForms);
        lbox_DesignForms.DataTextField = "Name";
        lbox_DesignForms.DataValueField = "Name";
        lbox_DesignForms.DataSource = dt_DesignForms;
        lbox_DesignForms.DataBind();
        ManageSubmitEmailControls();
        update_panel_search.Update();
    }

    /// <summary>
    /// Shows exactly one of the four filter placeholders for the current mode and always clears
    /// CC/BCC. "S" and "A" blank their range boxes, "R" empties the chosen list and reloads every
    /// student, and "G" reloads the grades, which resets the range to all grades. Any other value
    /// clears only CC/BCC and leaves the placeholders as they were.
    /// </summary>
    protected void LoadSelect() {

        string selected = rbl_select.SelectedValue.ToString();
        txt_cc.Text = "";
        txt_bcc.Text = "";

        //sequential
        if (selected == "S") {
            ph_sequential.Visible = true;
            txt_student_from.Text = "";
            txt_student_to.Text = "";
            ph_random.Visible = false;
            ph_grade.Visible = false;
            ph_advisor.Visible = false;

            ph_cc.Visible = false;
        }
        //random
        else if (selected == "R") {
            ph_sequential.Visible = false;
            ph_random.Visible = true;
            lbox_student_sub.Items.Clear();
            LoadStudents();
            ph_grade.Visible = false;
            ph_advisor.Visible = false;

            ph_cc.Visible = true;
        }
        //grade
        else if (selected == "G") {
            ph_sequential.Visible = false;
            ph_random.Visible = false;
            ph_grade.Visible = true;
            ph_advisor.Visible = false;
            LoadGrades();

            ph_cc.Visible = false;
        }
        //advisor
        else if (selected == "A") {
            ph_sequential.Visible = false;
            ph_random.Visible = false;
            ph_grade.Visible = false;
            ph_advisor.Visible = true;
            txt_advisor_from.Text = "";
            txt_advisor_to.Text = "";

            ph_cc.Visible = false;
        }

    }

    /// <summary>
    /// Shows the term list that matches the selected term type.
    /// </summary>
    protected void ManageTerms() {
        string sql_endingDays = SqlTableDefinitions.GetYearAndBuildingNumTablename("EndingDays");

        DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Value FROM " + sql_endingDays + ";");
        // Term type values 4, 2, 8, 11 and 35 each show one list. Any other value leaves the
        // visibility unchanged, and a non-numeric value throws FormatException.
        switch (Convert.ToInt32(ddl_term_types.SelectedItem.Value)) {
            case 4:
                rbl_Quarters.Visible = true;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                break;
            case 2:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = true;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                break;
            case 8:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = true;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                break;
            case 11:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = true;
                rbl_Summer.Visible = false;
                break;
            case 35:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = true;
                break;
        }
    }

    /// <summary>
    /// Applies the same enable and disable rules as ManageSubmitEmailControls, and also shows or
    /// hides the message editor. It does not look at the template selection; it relies on cb_email
    /// already being disabled while no template is chosen.
    /// </summary>
    protected void cb_email_OnCheckedChanged(object sender, EventArgs e) {
        if (cb_email.Checked) {
            cb_email_student.Enabled = true;
            txt_reply_to.CssClass = "textbox";
            txt_reply_to.Enabled = true;
            txt_cc.CssClass = "textbox";
            txt_cc.Enabled = true;
            txt_bcc.CssClass = "textbox";
            txt_bcc.Enabled = true;
            FileUpload1.Enabled = true;
            FileUpload2.Enabled = true;
            ph_email_message.Visible = true;
            // Each check reloads the stored body and replaces any unsaved edits. The stored body
            // is keyed by the logged-in building, not the dropdown choice, and by the same ID that
            // btn_submit_Click saves under.
            rad_editor_email_body.Content = Email_reports_preferences.LoadReportMessage(Lic_Specs.CurrentBuildingSpecs().lic_Number, Convert.ToInt16(Email_reports_preferences.Email_Report_IDs.Print_Report_Cards));
            up_Email.Update();
        }
        else {
            cb_email_student.Enabled = false;
            cb_email_student.Checked = false;
            txt_reply_to.CssClass = "textbox_readonly";
            txt_reply_to.Enabled = false;
            txt_cc.CssClass = "textbox_readonly";
            txt_cc.Enabled = false;
            txt_cc.Text = "";
            txt_bcc.CssClass = "textbox_readonly";
            txt_bcc.Enabled = false;
            txt_bcc.Text = "";
            FileUpload1.Enabled = false;
            FileUpload2.Enabled = false;
            ph_email_message.Visible = false;
            up_Email.Update();
        }

        update_panel_search.Update();
    }

    /// <summary>
    /// A new term type only changes which term list is visible; each list keeps its own selection.
    /// </summary>
    protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e) {
        ManageTerms();
        update_panel_search.Update();
    }
    #endregion

    /// <summary>
    /// Saves all fourteen grade-message rows at once from the current checkbox and textbox values.
    /// </summary>
    protected void btn_update_messages_Click(object sender, EventArgs e) {

        string sql_message_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("ReportCardMessages");

        bool bl_grade_0 = cb_grade_0.Checked;
        bool bl_grade_1 = cb_grade_1.Checked;
        bool bl_grade_2 = cb_grade_2.Checked;
        bool bl_grade_3 = cb_grade_3.Checked;
        bool bl_grade_4 = cb_grade_4.Checked;
        bool bl_grade_5 = cb_grade_5.Checked;
        bool bl_grade_6 = cb_grade_6.Checked;
        bool bl_grade_7 = cb_grade_7.Checked;
        bool bl_grade_8 = cb_grade_8.Checked;
        bool bl_grade_9 = cb_grade_9.Checked;
        bool bl_grade_10 = cb_grade_10.Checked;
        bool bl_grade_11 = cb_grade_11.Checked;
        bool bl_grade_12 = cb_grade_12.Checked;
        bool bl_grade_all = cb_grade_all.Checked;

        string message_grade_0 = txt_message_grade_0.Text;
        message_grade_0 = message_grade_0.Trim();
        // Trimmed text goes through StringCleaner and is wrapped in single quotes; a blank box
        // becomes the empty SQL literal ''.
        if (message_grade_0 != "")
            message_grade_0 = "'" + GalmeNia.Common_thread_safe.StringCleaner(message_grade_0) + "'";
        else
            message_grade_0 = "''";
        string message_grade_1 = txt_message_grade_1.Text;
        message_grade_1 = message_grade_1.Trim();
        if (message_grade_1 != "")
            message_grade_1 = "'" + GalmeNia.Common_thread_safe.StringCleaner(message_grade_1) + "'";
        else
            message_grade_1 = "''";
        string message_grade_2 = txt_message_grade_2.Text;
        message_grade_2 = message_grade_2.Trim();
        if (message_grade_2 != "")
            message_grade_2 = "'" + GalmeNia.Common_thread_safe.StringCleaner(message_grade_2) + "'";
        else
            message_grade_2 = "''";
        string message_grade_3 = txt_message_grade_3.Text;
        message_grade_3 = message_grade_3.Trim();
        if (message_grade_3 != "")
            message_grade_3 = "'" + GalmeNia.Common_thread_safe.StringCleaner(message_grade_3) + "'";
        else
            message_grade_3 = "''";
        string message_grade_4 = txt_message_grade_4.Text;
        message_grade_4 = message_grade_4.Trim();
        if (message_grade_4 != "")
            message_grade_4 = "'" + GalmeNia.Common_thread_safe.StringCleaner(message_grade_4) + "'";
        else
            message_grade_4 = "''";
        string message_grade_5 = txt_message_grade_5.Text;
        message_grade_5 = message_grade_5.Trim();
        if (message_grade_5 != "")
            message_grade_5 = "'" + GalmeNia.Common_thread_safe.StringCleaner(message_grade_5) + "'";
        else
            message_grade_5 = "''";
        string message_grade_6 = txt_message_grade_6.Text;
        message_grade_6 = message_grade_6.Trim();
        if (message_grade_6 != "")
            message_grade_6 = "'" + GalmeNia.Common_thread_safe.StringCleaner(message_grade_6) + "'";
        else
            message_grade_6 = "''";
        string message_grade_7 = txt_message_grade_7.Text;
        message_grade_7 = message_grade_7.Trim();
        if (message_grade_7 != "")
            message_grade_7 = "'" + GalmeNia.Common_thread_safe.StringCleaner(message_grade_7) + "'";
        else
            message_grade_7 = "''";
        string message_grade_8 = txt_message_grade_8.Text;
        message_grade_8 = message_grade_8.Trim();
        if (message_grade_8 != "")
            message_grade_8 = "'" + GalmeNia.Common_thread_safe.StringCleaner(message_grade_8) + "'";
        else
            message_grade_8 = "''";
        string message_grade_9 = txt_message_grade_9.Text;
        message_grade_9 = message_grade_9.Trim();
        if (message_grade_9 != "")
            message_grade_9 = "'" + GalmeNia.Common_thread_safe.StringCleaner(message_grade_9) + "'";
        else
            message_grade_9 = "''";
        string message_grade_10 = txt_message_grade_10.Text;
        message_grade_10 = message_grade_10.Trim();
        if (message_grade_10 != "")
            message_grade_10 = "'" + GalmeNia.Common_thread_safe.StringCleaner(message_grade_10) + "'";
        else
            message_grade_10 = "''";
        string message_grade_11 = txt_message_grade_11.Text;
        message_grade_11 = message_grade_11.Trim();
        if (message_grade_11 != "")
            message_grade_11 = "'" + GalmeNia.Common_thread_safe.StringCleaner(message_grade_11) + "'";
        else
            message_grade_11 = "''";
        string message_grade_12 = txt_message_grade_12.Text;
        message_grade_12 = message_grade_12.Trim();
        if (message_grade_12 != "")
            message_grade_12 = "'" + GalmeNia.Common_thread_safe.StringCleaner(message_grade_12) + "'";
        else
            message_grade_12 = "''";
        string message_grade_all = txt_message_grade_all.Text;
        message_grade_all = message_grade_all.Trim();
        if (message_grade_all != "")
            message_grade_all = "'" + GalmeNia.Common_thread_safe.StringCleaner(message_grade_all) + "'";
        else
            message_grade_all = "''";

        // Writes one UPDATE per GradeNum, 0 to 13. bool.ToString gives True or False, which MySQL
        // reads as boolean keywords. For example, cb_grade_3 checked with a blank box yields "SET
        // IsPrintMessage = True, TheMessage = '' WHERE GradeNum = 3;". Writing by GradeNum does
        // not depend on row order, but reading does.
        string sql_message =
            "UPDATE " + sql_message_table_name + " SET IsPrintMessage = " + bl_grade_0.ToString() +
            ", TheMessage = " + message_grade_0 + " WHERE GradeNum = 0;" +
            "UPDATE " + sql_message_table_name + " SET IsPrintMessage = " + bl_grade_1.ToString() +
            ", TheMessage = " + message_grade_1 + " WHERE GradeNum = 1;" +
            "UPDATE " + sql_message_table_name + " SET IsPrintMessage = " + bl_grade_2.ToString() +
            ", TheMessage = " + message_grade_2 + " WHERE GradeNum = 2;" +
            "UPDATE " + sql_message_table_name + " SET IsPrintMessage = " + bl_grade_3.ToString() +
            ", TheMessage = " + message_grade_3 + " WHERE GradeNum = 3;" +
            "UPDATE " + sql_message_table_name + " SET IsPrintMessage = " + bl_grade_4.ToString() +
            ", TheMessage = " + message_grade_4 + " WHERE GradeNum = 4;" +
            "UPDATE " + sql_message_table_name + " SET IsPrintMessage = " + bl_grade_5.ToString() +
            ", TheMessage = " + message_grade_5 + " WHERE GradeNum = 5;" +
            "UPDATE " + sql_message_table_name + " SET IsPrintMessage = " + bl_grade_6.ToString() +
            ", TheMessage = " + message_grade_6 + " WHERE GradeNum = 6;" +
            "UPDATE " + sql_message_table_name + " SET IsPrintMessage = " + bl_grade_7.ToString() +
            ", TheMessage = " + message_grade_7 + " WHERE GradeNum = 7;" +
            "UPDATE " + sql_message_table_name + " SET IsPrintMessage = " + bl_grade_8.ToString() +
            ", TheMessage = " + message_grade_8 + " WHERE GradeNum = 8;" +
            "UPDATE " + sql_message_table_name + " SET IsPrintMessage = " + bl_grade_9.ToString() +
            ", TheMessage = " + message_grade_9 + " WHERE GradeNum = 9;" +
            "UPDATE " + sql_message_table_name + " SET IsPrintMessage = " + bl_grade_10.ToString() +
            ", TheMessage = " + message_grade_10 + " WHERE GradeNum = 10;" +
            "UPDATE " + sql_message_table_name + " SET IsPrintMessage = " + bl_grade_11.ToString() +
            ", TheMessage = " + message_grade_11 + " WHERE GradeNum = 11;" +
            "UPDATE " + sql_message_table_name + " SET IsPrintMessage = " + bl_grade_12.ToString() +
            ", TheMessage = " + message_grade_12 + " WHERE GradeNum = 12;" +
            "UPDATE " + sql_message_table_name + " SET IsPrintMessage = " + bl_grade_all.ToString() +
            ", TheMessage = " + message_grade_all + " WHERE GradeNum = 13;";
        // All fourteen statements are sent in a single call.
        DataAccess.RunNonQueryTransaction(sql_message);

        // The panel is refreshed without re-reading the table, so it shows the values as they were
        // submitted.
        update_panel_messages.Update();
    }

    /// <summary>
    /// Blanks only the controls. The stored messages stay as they are until the update handler
    /// saves the cleared values.
    /// </summary>
    protected void btn_clear_messages_Click(object sender, EventArgs e) {

        cb_grade_0.Checked = false;
        cb_grade_1.Checked = false;
        cb_grade_2.Checked = false;
        cb_grade_3.Checked = false;
        cb_grade_4.Checked = false;
        cb_grade_5.Checked = false;
        cb_grade_6.Checked = false;
        cb_grade_7.Checked = false;
        cb_grade_8.Checked = false;
        cb_grade_9.Checked = false;
        cb_grade_10.Checked = false;
        cb_grade_11.Checked = false;
        cb_grade_12.Checked = false;
        cb_grade_all.Checked = false;

        txt_message_grade_0.Text = "";
        txt_message_grade_1.Text = "";
        txt_message_grade_2.Text = "";
        txt_message_grade_3.Text = "";
        txt_message_grade_4.Text = "";
        txt_message_grade_5.Text = "";
        txt_message_grade_6.Text = "";
        txt_message_grade_7.Text = "";
        txt_message_grade_8.Text = "";
        txt_message_grade_9.Text = "";
        txt_message_grade_10.Text = "";
        txt_message_grade_11.Text = "";
        txt_message_grade_12.Text = "";
        txt_message_grade_all.Text = "";

        update_panel_messages.Update();
    }

    /// <summary>
    /// Saves email and term preferences, then renders the report whether or not the email body was
    /// saved.
    /// </summary>
    protected void btn_submit_Click(object sender, EventArgs e) {

        if (cb_email.Checked) {
            Common.SavePreference("StudentReportCardForm_ReplyTo", txt_reply_to.Text);
            var content = rad_editor_email_body.Content;
            // The email body is stored only outside hand-picked mode. Its size is measured in
            // UTF-8 bytes, not characters; for example, two million three-byte characters come to
            // six million bytes and exceed the 5,000,000 limit. An oversized body shows an alert
            // and is not saved, but printing still goes ahead.
            if (rbl_select.SelectedValue != "R")
            {
                if (System.Text.Encoding.UTF8.GetByteCount(content) > 5000000)
                {
                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "Message Too Large", "<script language='javascript'>alert('The Message is to large to be saved in the database.');</script>", false);
                }
                else
                {
                    Email_reports_preferences.UpdateReportMessage(Lic_Specs.CurrentBuildingSpecs().lic_Number, Convert.ToInt16(Email_reports_preferences.Email_Report_IDs.Print_Report_Cards), content);
                }
            }
        }

        // All four term selections are saved under the same year-plus-one key that Page_Load
        // reads, even the ones for hidden lists. The summer list is not saved.
        Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTermType", ddl_term_types.SelectedValue);
        Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentSem", rbl_Semesters.SelectedValue);
        Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentQtr", rbl_Quarters.SelectedValue);
        Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentTri", rbl_Trimesters.SelectedValue);
        Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "ReportCards_CurrentHex", rbl_Weeks.SelectedValue);

        // Rendering is handed to the output class, which writes into the master page's main
        // content placeholder.
        print_report_card_forms_output report = new print_report_card_forms_output();
        report.Do_print_report_card_forms_output((ContentPlaceHolder)Page.Master.FindControl("ContentPlaceHolder_main"));
    }
}
