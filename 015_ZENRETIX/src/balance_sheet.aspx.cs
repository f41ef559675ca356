/*
 * Builds a lunch balance report for families and students, shows it in a repeater and stores a CSV
 * copy in Session for export. Page_Load sets up the filter controls once. The search and export
 * buttons both call RunBalanceSheet, which queries contacts, their linked students and unlinked
 * students in FamRefNum order. It then narrows the rows with one of three Remove methods, chosen
 * by the selected mode, and turns each family into a header row followed by its student lines. The
 * school year kept in ViewState decides whether balances are counted per student (before 2016) or
 * per family account (2016 on).
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using ZENRETIXSecurity;
using PrireTia;

public partial class balance_sheet : System.Web.UI.Page
{
    /// <summary>
    /// Fall school year for the report, kept in ViewState so it survives postbacks. Page_Load sets
    /// it on the first request, and reading it before then unboxes null and throws. Values below
    /// 2016 select the per-student balance rules in RunBalanceSheet and the Remove methods. Values
    /// of 2016 and later select the family-account rules.
    /// </summary>
    public short school_year_as_of_fall
    {
        get { return (short)ViewState["school_year_as_of_fall"]; }
        set { ViewState["school_year_as_of_fall"] = value; }
    }

    /// <summary>
    /// Setup runs only on the first request. On later postbacks the controls keep their state
    /// through ViewState, and the button handlers do the work.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Registering the export button as a postback control makes it post the whole page instead
        // of sending a partial update-panel request. The response from btn_Export_Click then
        // replaces the page rather than being read as a panel update. This runs on every request,
        // postbacks included.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btn_Export);
        if (!Page.IsPostBack)
        {
            // Convert.ToInt16 returns 0 for a missing session value, and 0 then takes the
            // before-2016 branches everywhere.
            school_year_as_of_fall = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

            CurrentUserSettings.GetCurrentUserPriv(9);
            
            // A building login whose building uses family lunch accounts gets the no-access
            // message instead of the report placeholder. The rest of this setup still runs in both
            // cases.
            if (!Lic_Specs.LoggedIntoDistrict() && SelroTro.Lunch.BuildingHasFamilyLunchAccounts(Lic_Specs.CurrentBuildingSpecs().lic_Number))
            {
                ph_access.Visible = false;
                ph_no_access.Visible = true;
                lbl_no_access.Text = "This report is unavailable for a building if family accounts are in use.  Log into the district to access the Balance Sheet.";

            }

            // Both lists must be filled before any search. RunBalanceSheet reads
            // ddl_active_student.SelectedItem.Text, and in mode N12 also
            // ddl_grade.SelectedItem.Text.
            LoadStudentsDDL();
            LoadGrades();

            // Runs the page's SelectByChanges script on each click of the mode list; a false
            // return from it cancels the click's default action.
            rbl_select.Attributes.Add("onclick", "return SelectByChanges();");
            
            ph_header.Visible = false;
            // Starts in mode D, which lists accounts that run out within a number of days. Only
            // the days box is editable; the two balance boxes are greyed and cleared.
            rbl_select.SelectedValue = "D";
            txt_days.Enabled = true;
            // Uses the last days value the user searched with, which RunBalanceSheet saves as a
            // preference. An empty preference falls back to 5 days.
            txt_days.Text = Common.LoadPreference("BalanceSheet_Days", "");
            if (txt_days.Text == "")
            {
                txt_days.Text = "5";
            }
            // hdn_days is set to the days text here and again wherever the days value changes, so
            // the two stay equal.
            hdn_days.Value = txt_days.Text;
            ddl_grade.Enabled = false;
            txt_balance.Enabled = false;
            txt_balance.BackColor = System.Drawing.Color.LightGray;
            txt_balance.Text = "";
            txt_balance_reduced.Enabled = false;
            txt_balance_reduced.BackColor = System.Drawing.Color.LightGray;
            txt_balance_reduced.Text = "";
            update_panel_search.Update();
            update_panel_data.Update();
        }
    }

    /// <summary>
    /// Adds three fixed choices and selects index 2, "All". RunBalanceSheet switches on these exact
    /// texts, and a text with no matching case leaves the active filter empty, which lists all
    /// students.
    /// </summary>
    protected void LoadStudentsDDL()
    {
        ddl_active_student.Items.Insert(0, "All Active");
        ddl_active_student.Items.Insert(1, "All Inactive");
        ddl_active_student.Items.Insert(2, "All");
        ddl_active_student.DataBind();
        ddl_active_student.SelectedIndex = 2;
    }

    /// <summary>
    /// Runs the report first, then resets the filter controls to suit the selected mode for the
    /// next search.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        RunBalanceSheet();

        string rbl_radio_input = rbl_select.SelectedValue;
        switch (rbl_radio_input)
        {
            case "D":
                ddl_grade.Enabled = false;
                lbl_days1.Enabled = true;
                txt_days.Enabled = true;
                lbl_days2.Enabled = true;
                // In mode D the days text is reloaded from the preference that RunBalanceSheet has
                // just saved, so the box shows the value actually used.
                txt_days.Text = Common.LoadPreference("BalanceSheet_Days", "");
                hdn_days.Value = txt_days.Text;
                txt_days.BackColor = System.Drawing.Color.Transparent;
                lbl_balance.Enabled = false;
                txt_balance.Enabled = false;
                txt_balance.Text = "";
                txt_balance.BackColor = System.Drawing.Color.LightGray;
                lbl_balance_reduced.Enabled = false;
                txt_balance_reduced.Enabled = false;
                txt_balance_reduced.Text = "";
                txt_balance_reduced.BackColor = System.Drawing.Color.LightGray;
                break;
            // Mode B leaves the entered balances in place so the user can adjust them; only the
            // days box is cleared and greyed.
            case "B":
                ddl_grade.Enabled = false;
                lbl_days1.Enabled = false;
                txt_days.Enabled = false;
                lbl_days2.Enabled = false;
                txt_days.BackColor = System.Drawing.Color.LightGray;
                txt_days.Text = "";
                lbl_balance.Enabled = true;
                txt_balance.Enabled = true;
                txt_balance.BackColor = System.Drawing.Color.Transparent;
                lbl_balance_reduced.Enabled = true;
                txt_balance_reduced.Enabled = true;
                txt_balance_reduced.BackColor = System.Drawing.Color.Transparent;
                break;
            // Modes A and N need no extra input, so every input is disabled, cleared and greyed.
            case "A":
                ddl_grade.Enabled = false;
                lbl_days1.Enabled = false;
                txt_days.Enabled = false;
                lbl_days2.Enabled = false;
                txt_days.BackColor = System.Drawing.Color.LightGray;
                txt_days.Text = "";
                lbl_balance.Enabled = false;
                txt_balance.Enabled = false;
                txt_balance.BackColor = System.Drawing.Color.LightGray;
                txt_balance.Text = "";
                lbl_balance_reduced.Enabled = false;
                txt_balance_reduced.Enabled = false;
                txt_balance_reduced.BackColor = System.Drawing.Color.LightGray;
                txt_balance_reduced.Text = "";
                break;
            case "N":
                ddl_grade.Enabled = false;
                lbl_days1.Enabled = false;
                txt_days.Enabled = false;
                lbl_days2.Enabled = false;
                txt_days.BackColor = System.Drawing.Color.LightGray;
                txt_days.Text = "";
                lbl_balance.Enabled = false;
                txt_balance.Enabled = false;
                txt_balance.BackColor = System.Drawing.Color.LightGray;
                txt_balance.Text = "";
                lbl_balance_reduced.Enabled = false;
                txt_balance_reduced.Enabled = false;
                txt_balance_reduced.BackColor = System.Drawing.Color.LightGray;
                txt_balance_reduced.Text = "";
                break;
            // N12 is the only mode that enables the grade list.
            case "N12":
                ddl_grade.Enabled = true;
                lbl_days1.Enabled = false;
                txt_days.Enabled = false;
                lbl_days2.Enabled = false;
                txt_days.BackColor = System.Drawing.Color.LightGray;
                txt_days.Text = "";
                lbl_balance.Enabled = false;
                txt_balance.Enabled = false;
                txt_balance.BackColor = System.Drawing.Color.LightGray;
                txt_balance.Text = "";
                lbl_balance_reduced.Enabled = false;
                txt_balance_reduced.Enabled = false;
                txt_balance_reduced.BackColor = System.Drawing.Color.LightGray;
                txt_balance_reduced.Text = "";
                break;
        }

        update_panel_search.Update();
          
    }

    /// <summary>
    /// Builds, filters and displays the report and stores the export table; both the search and
    /// export handlers call it. It resolves table names and builds the building and active filters
    /// plus the heading text. It then runs one UNION query, applies the mode's Remove method and
    /// expands the rows into family headers and student lines. Last, it totals, sorts, binds and
    /// exports.
    /// </summary>
    protected void RunBalanceSheet()
    {
        // Three table names come from SqlTableDefinitions.GetAYearTablename; the contact, link,
        // phone and kindergarten tables use fixed names.
        string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tablename_transactions = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string tablename_balance = SqlTableDefinitions.GetAYearTablename("StudentLunchBalance_View");
        string tablename_contacts = "Contacts";
        string tablename_stu_contact = "StuContactRef";
        string tablename_contacts_phones = "ContactsPhones";
        string tablename_static_kinder = "static_kindergartengroups";
        string tablename_contact_balance = "";
        // The contact balance view depends on the school year: ContactLunchBalance_View before
        // 2016, FamilyLunchBalance_View from 2016. Both are joined by FamRefNum and read through
        // their Balance column.
        if (school_year_as_of_fall < 2016)
        {
            tablename_contact_balance = SqlTableDefinitions.GetAYearTablename("ContactLunchBalance_View");
        }
        else
        {
            tablename_contact_balance = SqlTableDefinitions.GetAYearTablename("FamilyLunchBalance_View");
        }

        string rbl_selected_value = rbl_select.SelectedValue;

        string where_stmt_a = "";
        string where_stmt_b = "";
        // A building login limits students to the current building, and the number is passed
        // through MySqlHelper.EscapeString before being quoted into the SQL. where_stmt_b starts
        // the WHERE of the query's first part, and where_stmt_a extends the WHERE that the second
        // part already has. A district login leaves both empty.
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            string building_number = MySqlHelper.EscapeString(Convert.ToString(Lic_Specs.CurrentBuildingSpecs().lic_Number) ?? "");
            where_stmt_a = "AND s.DbBuildingNumber = '" + building_number + "' ";
            where_stmt_b = "WHERE s.DbBuildingNumber = '" + building_number + "' ";
        }

        switch (rbl_selected_value)
        {
            // Mode D also saves the days as the user's preference and copies them to hdn_days;
            // Page_Load and btn_search_Click read the preference back.
            case "D":
                string days = txt_days.Text;
                lbl_selected_type.Text = "Accounts that will run out in " + days + " days.";
                Common.SavePreference("BalanceSheet_Days", txt_days.Text);
                hdn_days.Value = txt_days.Text;
                update_panel_search.Update();
                break;
            case "B":
                double minimum_balance = Convert.ToDouble(txt_balance.Text);
                double minimim_balance_reduced = Convert.ToDouble(txt_balance_reduced.Text);
                lbl_selected_type.Text = String.Format("${0:f2}", minimum_balance) + " - Minimum Balance" +
                    "<br>&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;" +
                    String.Format("${0:f2}", minimim_balance_reduced) + " - Minimum Balance (reduced)";
                break;
            case "A":
                lbl_selected_type.Text = "All Accounts";
                break;
            case "N":
                lbl_selected_type.Text = "Accounts with a nonzero balance";
                break;
            case "N12":
                // The N12 heading uses the visible text of the selected grade, not its value.
                lbl_selected_type.Text = "Grade " + ddl_grade.SelectedItem.Text.ToString() + " with a nonzero balance";
                break;
        }

        //Get DropDown List Items for Student Amounts
        string select_text = ddl_active_student.SelectedItem.Text;
        // ddl_student_stmt_only is spliced into the SQL after an existing WHERE or ON condition,
        // which is why it begins with AND. An empty string applies no active filter. The heading
        // gets a matching suffix.
        string ddl_student_stmt_only = "";
        switch (select_text)
        {
            case "All":
                ddl_student_stmt_only = "";
                lbl_selected_type.Text = lbl_selected_type.Text + " - All Students";
                break;
            case "All Active":
                ddl_student_stmt_only = "AND IsMember = 1 ";
                lbl_selected_type.Text = lbl_selected_type.Text + " - All Active Students";
                break;
            case "All Inactive":
                ddl_student_stmt_only = "AND IsMember = 0 ";
                lbl_selected_type.Text = lbl_selected_type.Text + " - All Inactive Students";
                break;
        }

        //create a datatable that will be used to export the data
        DataTable dt_data_export = new DataTable();
        // dt_data_export is the display table, holding one row per family header or student line.
        // Balance holds the number that is summed, and DisplayBalance holds the formatted text.
        // IsChild marks student lines under a family so that sorting and indentation can tell them
        // from headers.
        DataColumn dc_temp = new DataColumn();
        
        dc_temp = new DataColumn();
        dc_temp.DataType = System.Type.GetType("System.Int64");
        dc_temp.ColumnName = "FamRefNum";
        dt_data_export.Columns.Add(dc_temp);

        dc_temp = new DataColumn();
        dc_temp.DataType = System.Type.GetType("System.String");
        dc_temp.ColumnName = "ID";
        dt_data_export.Columns.Add(dc_temp);

        dc_temp = new DataColumn();
        dc_temp.DataType = System.Type.GetType("System.String");
        dc_temp.ColumnName = "Name";
        dt_data_export.Columns.Add(dc_temp);

        dc_temp = new DataColumn();
        dc_temp.DataType = System.Type.GetType("System.Double");
        dc_temp.ColumnName = "Balance";
        dt_data_export.Columns.Add(dc_temp);

        dc_temp = new DataColumn();
        dc_temp.DataType = System.Type.GetType("System.String");
        dc_temp.ColumnName = "DisplayBalance";
        dt_data_export.Columns.Add(dc_temp);

        dc_temp = new DataColumn();
        dc_temp.DataType = System.Type.GetType("System.String");
        dc_temp.ColumnName = "Grade";
        dt_data_export.Columns.Add(dc_temp);

        dc_temp = new DataColumn();
        dc_temp.DataType = System.Type.GetType("System.Boolean");
        dc_temp.ColumnName = "IsMember";
        dt_data_export.Columns.Add(dc_temp);

        dc_temp = new DataColumn();
        dc_temp.DataType = System.Type.GetType("System.Boolean");
        dc_temp.ColumnName = "IsChild";
        dt_data_export.Columns.Add(dc_temp);

        dc_temp = new DataColumn();
        dc_temp.DataType = System.Type.GetType("System.String");
        dc_temp.ColumnName = "ContactFirstName";
        dt_data_export.Columns.Add(dc_temp);

        dc_temp = new DataColumn();
        dc_temp.DataType = System.Type.GetType("System.String");
        dc_temp.ColumnName = "ContactLastName";
        dt_data_export.Columns.Add(dc_temp);

        dc_temp = new DataColumn();
        dc_temp.DataType = System.Type.GetType("System.String");
        dc_temp.ColumnName = "StudentFirstName";
        dt_data_export.Columns.Add(dc_temp);

        dc_temp = new DataColumn();
        dc_temp.DataType = System.Type.GetType("System.String");
        dc_temp.ColumnName = "StudentLastName";
        dt_data_export.Columns.Add(dc_temp);

        dc_temp = new DataColumn();
        dc_temp.DataType = System.Type.GetType("System.String");
        dc_temp.ColumnName = "LunchStatus";
        dt_data_export.Columns.Add(dc_temp);

        dc_temp = new DataColumn();
        dc_temp.DataType = System.Type.GetType("System.Double");
        dc_temp.ColumnName = "CalculatedBalance";
        dt_data_export.Columns.Add(dc_temp);

        dc_temp = new DataColumn();
        dc_temp.DataType = System.Type.GetType("System.String");
        dc_temp.ColumnName = "Phone";
        dt_data_export.Columns.Add(dc_temp);

        //Load Student Balance Sheet by Building Scope
        DataTable dt_lunch = new DataTable();
        // Both queries return the same column list so UNION can stack the parts. The first part
        // holds contacts with their linked students. The second holds students with no RecordType
        // 7 link row, given FamRefNum 0 and empty contact fields. UNION drops duplicate rows.
        // ORDER BY FamRefNum puts unlinked students first and keeps each family's rows next to
        // each other, which the Remove methods and the expansion loop rely on.
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            // The phone is the family's first ContactsPhones row by Rank, then ID, and a missing
            // contact or student balance reads as 0.00. Grade 98 rows get LunchStatus 'A'. Grade 0
            // rows take their grade value and description from static_kindergartengroups; other
            // rows use their own grade. The inner join to that table drops students whose
            // KindergartenGroup has no row there. CalculatedBalance starts at 0.0 for the Remove
            // methods to fill in.
            dt_lunch = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT c.FamRefNum" +
                                                            ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName" +
                                                            ", c.LastName AS ContactLastName" +
                                                            ", c.FirstName AS ContactFirstName" +
                                                            ", p.number AS Phone" +
                                                            ", CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS ContactBalance" +
                                                            ", s.IsMember" +
                                                            ", s.StudentID " +
                                                            ", s.StuRefNum " +
                                                            ", s.LastName AS StudentLastName" +
                                                            ", s.FirstName AS StudentFirstName" +
                                                            ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName" +
                                                            ", (CASE WHEN s.Grade = 98 THEN 'A' ELSE sl.LunchStatus END) AS LunchStatus" +
                                                            ", CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance" +
                                                            ", s.Grade" +
                                                            ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup" +
                                                            ", (CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue ELSE s.Grade END) AS KindergartenGroupGradeValue" +
                                                            ", CAST((CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS KindergartenGroupTypeDescription" +
                                                            ", 0.0 AS CalculatedBalance" +
                                                        " FROM " + tablename_contacts + " c" +
                                                        " LEFT JOIN " + tablename_contacts_phones + " p ON p.FamRefNum = c.FamRefNum AND p.id = (SELECT ID FROM " + tablename_contacts_phones + " WHERE FamRefNum = c.FamRefNum ORDER BY `Rank`, ID LIMIT 1)" +
                                                        " JOIN " + tablename_stu_contact + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 7" +
                                                        " JOIN " + tablename_students + " s ON scr.StuRefNum = s.StuRefNum" +
                                                        " LEFT JOIN " + tablename_contact_balance + " clb ON clb.FamRefNum = c.FamRefNum" +
                                                        " LEFT JOIN " + tablename_transactions + " sl ON sl.StuRefNum = s.StuRefNum" +
                                                        " LEFT JOIN " + tablename_balance + " slb ON slb.StuRefNum = s.StuRefNum" +
                                                        " JOIN " + tablename_static_kinder + " xk ON xk.KindergartenGroupType = s.KindergartenGroup " +
                                                        where_stmt_b + ddl_student_stmt_only +
                                                        "UNION" +
                                                        " SELECT 0 AS FamRefNum" +
                                                        ", '' AS ContactName" +
                                                        ", '' AS ContactLastName" +
                                                        ", '' AS ContactFirstName" +
                                                        ", '' AS Phone" +
                                                        ", 0.00 AS ContactBalance" +
                                                        ", s.IsMember" +
                                                        ", s.StudentID" +
                                                        ", s.StuRefNum" +
                                                        ", s.LastName AS StudentLastName" +
                                                        ", s.FirstName AS StudentFirstName" +
                                                        ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName" +
                                                        ", (CASE WHEN s.Grade = 98 THEN 'A' ELSE sl.LunchStatus END) AS LunchStatus" +
                                                        ", CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance" +
                                                        ", s.Grade" +
                                                        ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup" +
                                                        ", (CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue ELSE s.Grade END) AS KindergartenGroupGradeValue" +
                                                        ", CAST((CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS KindergartenGroupTypeDescription" +
                                                        ", 0.0 AS CalculatedBalance" +
                                                        " FROM " + tablename_students + " s" +
                                                        " LEFT JOIN " + tablename_transactions + " sl ON sl.StuRefNum = s.StuRefNum" +
                                                        " LEFT JOIN " + tablename_balance + " slb ON slb.StuRefNum = s.StuRefNum" +
                                                        " JOIN " + tablename_static_kinder + " xk ON xk.KindergartenGroupType = s.KindergartenGroup" +
                                                        " WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + tablename_stu_contact + " WHERE RecordType = 7) " +
                                                        where_stmt_a + ddl_student_stmt_only +
                                                        "ORDER BY FamRefNum;");
        }
        else
        {
            // In the district query the active filter sits in the student JOIN condition of the
            // first part instead of a WHERE. A third part adds contacts that have a contact
            // balance row but no linked student. Those rows carry StuRefNum 0, empty student
            // fields and Grade 99, the value the expansion loop checks to skip the student line.
            dt_lunch = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT c.FamRefNum" +
                                               ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName" +
                                               ", c.LastName AS ContactLastName" +
                                               ", c.FirstName AS ContactFirstName" +
                                               ", p.number AS Phone" +
                                               ", CAST(IFNULL(clb.Balance, 0.00) AS DECIMAL(10,2)) AS ContactBalance" +
                                               ", s.IsMember" +
                                                ", s.StudentID " +
                                                ", s.StuRefNum " +
                                               ", s.LastName AS StudentLastName" +
                                               ", s.FirstName AS StudentFirstName" +
                                               ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName" +
                                               ", (CASE WHEN s.Grade = 98 THEN 'A' ELSE sl.LunchStatus END) AS LunchStatus" +
                                               ", CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance" +
                                               ", s.Grade" +
                                               ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup" +
                                               ", (CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue ELSE s.Grade END) AS KindergartenGroupGradeValue" +
                                               ", CAST((CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS KindergartenGroupTypeDescription" +
                                               ", 0.0 AS CalculatedBalance" +
                                           " FROM " + tablename_contacts + " c" +
                                           " LEFT JOIN " + tablename_contacts_phones + " p ON p.FamRefNum = c.FamRefNum AND p.id = (SELECT ID FROM " + tablename_contacts_phones + " WHERE FamRefNum = c.FamRefNum ORDER BY `Rank`, ID LIMIT 1)" +
                                           " JOIN " + tablename_stu_contact + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 7" +
                                           " JOIN " + tablename_students + " s ON scr.StuRefNum = s.StuRefNum " + ddl_student_stmt_only +
                                           " LEFT JOIN " + tablename_contact_balance + " clb ON clb.FamRefNum = c.FamRefNum" +
                                           " LEFT JOIN " + tablename_transactions + " sl ON sl.StuRefNum = s.StuRefNum" +
                                           " LEFT JOIN " + tablename_balance + " slb ON slb.StuRefNum = s.StuRefNum" +
                                           " JOIN " + tablename_static_kinder + " xk ON xk.KindergartenGroupType = s.KindergartenGroup " +
                                           "UNION" +
                                           " SELECT 0 AS FamRefNum" +
                                           ", '' AS ContactName" +
                                           ", '' AS ContactLastName" +
                                           ", '' AS ContactFirstName" +
                                           ", '' AS Phone" +
                                           ", 0.00 AS ContactBalance" +
                                           ", s.IsMember" +
                                           ", s.StudentID" +
                                           ", s.StuRefNum" +
                                           ", s.LastName AS StudentLastName" +
                                           ", s.FirstName AS StudentFirstName" +
                                           ", CONCAT(s.LastName, ', ', s.FirstName) AS StudentName" +
                                           ", (CASE WHEN s.Grade = 98 THEN 'A' ELSE sl.LunchStatus END) AS LunchStatus" +
                                           ", CAST(IFNULL(slb.Balance, 0.00) AS DECIMAL(10,2)) AS StudentBalance" +
                                           ", s.Grade" +
                                           ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup" +
                                           ", (CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue ELSE s.Grade END) AS KindergartenGroupGradeValue" +
                                           ", CAST((CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS KindergartenGroupTypeDescription" +
                                           ", 0.0 AS CalculatedBalance" +
                                           " FROM " + tablename_students + " s" +
                                           " LEFT JOIN " + tablename_transactions + " sl ON sl.StuRefNum = s.StuRefNum" +
                                           " LEFT JOIN " + tablename_balance + " slb ON slb.StuRefNum = s.StuRefNum" +
                                           " JOIN " + tablename_static_kinder + " xk ON xk.KindergartenGroupType = s.KindergartenGroup" +
                                           " WHERE s.StuRefNum NOT IN (SELECT StuRefNum FROM " + tablename_stu_contact + " WHERE RecordType = 7) " + ddl_student_stmt_only +
                                           "UNION" +
                                            " SELECT c.FamRefNum" +
                                           ", CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName" +
                                           ", c.LastName AS ContactLastName" +
                                           ", c.FirstName AS ContactFirstName" +
                                           ", p.number AS Phone" +
                                           ", CAST(clb.Balance AS DECIMAL(10,2)) AS ContactBalance" +
                                           ", 0 AS IsMember" +
                                            ", 0 AS StudentID" +
                                            ", 0 AS StuRefNum" +
                                           ", '' AS StudentLastName" +
                                           ", '' AS StudentFirstName" +
                                           ", '' AS StudentName" +
                                           ", '' AS LunchStatus" +
                                           ", 0.00 AS StudentBalance" +
                                           ", 99 AS Grade" +
                                           ", 99 AS KindergartenGroup" +
                                           ", 99 AS KindergartenGroupGradeValue" +
                                           ", '99' AS KindergartenGroupTypeDescription" +
                                           ", 0.00 AS CalculatedBalance" +
                                           " FROM " + tablename_contacts + " c" +
                                           " LEFT JOIN " + tablename_contacts_phones + " p ON c.FamRefNum = p.FamRefNum AND p.ID = (SELECT ID FROM " + tablename_contacts_phones + " WHERE FamRefNum = c.FamRefNum ORDER BY `Rank`, ID LIMIT 1)" +
                                           " JOIN " + tablename_contact_balance + " clb ON clb.FamRefNum = c.FamRefNum" +
                                           " WHERE c.FamRefNum NOT IN" +
                                           " (SELECT x2.FamRefNum FROM " + tablename_students + " x1" +
                                           " JOIN " + tablename_stu_contact + " x2 ON x1.StuRefNum = x2.StuRefNum AND x2.RecordType = 7 WHERE c.FamRefNum = x2.FamRefNum )" +
                                           " ORDER BY FamRefNum;"
                                           );
        }

        //Now Remove List Items that do not meet the user selected parameters
        switch (rbl_selected_value)
        {
            // Mode A has no case here, so every queried row is kept. Each Remove method deletes
            // rows in place and calls AcceptChanges, so dt_lunch comes back holding only the
            // surviving rows, still in FamRefNum order.
            case "D":
               dt_lunch = RemoveAccountsDays(dt_lunch);
               break;
           case "B":
               dt_lunch = RemoveAccountsMinimumBalances(dt_lunch);
               break;
           case "N":
               dt_lunch = RemoveZeroAccounts(dt_lunch, false);
               break;
           case "N12":
               dt_lunch = RemoveZeroAccounts(dt_lunch, true);
               break;
        }
        
        //Once the items have been "removed", Import into our list datatable
        for (int i = 0; i < dt_lunch.Rows.Count; i++)
        {
            // Each source row gets two candidate rows: dr becomes a family header and dr2 a
            // student line. A candidate that is never added to dt_data_export is dropped.
            DataRow dr = dt_data_export.NewRow();
            DataRow dr2 = dt_data_export.NewRow();
            long fam_ref_num_previous;
            // A row opens a new family when its FamRefNum differs from that of the previous
            // surviving row. Because the comparison uses the filtered table, a header still
            // appears when a family's first queried row was removed. At i = 0 the previous value
            // is 0, so a first row with a real FamRefNum always opens a header.
            if (i == 0)
            {
                fam_ref_num_previous = 0;
            }
            else
            {
                fam_ref_num_previous = Convert.ToInt64(dt_lunch.Rows[i - 1]["FamRefNum"]);
            }
            long fam_ref_num = Convert.ToInt64(dt_lunch.Rows[i]["FamRefNum"]);
            int grade = Convert.ToInt32(dt_lunch.Rows[i]["Grade"]);
            dr2["FamRefNum"] = dt_lunch.Rows[i]["FamRefNum"].ToString();
            // FamRefNum 0 rows are students with no family link, shown as one standalone line with
            // the student's own balance. Their contact name columns hold the student's name, so
            // sorting by ContactLastName, ContactFirstName places them alphabetically among the
            // families.
            if (fam_ref_num == 0)
            {
                // Grade 98 rows show Adult in place of a student ID, here and in the two branches
                // below.
                if (grade != 98)
                {
                    dr2["ID"] = dt_lunch.Rows[i]["StudentID"].ToString();
                }
                else
                {
                    dr2["ID"] = "Adult";
                }
                dr2["Name"] = dt_lunch.Rows[i]["StudentName"].ToString();
                dr2["ContactFirstName"] = dt_lunch.Rows[i]["StudentFirstName"].ToString();
                dr2["ContactLastName"] = dt_lunch.Rows[i]["StudentLastName"].ToString();
                dr2["StudentFirstName"] = dt_lunch.Rows[i]["StudentFirstName"].ToString();
                dr2["StudentLastName"] = dt_lunch.Rows[i]["StudentLastName"].ToString();
                dr2["Balance"] = Convert.ToDouble(dt_lunch.Rows[i]["StudentBalance"]);
                dr2["DisplayBalance"] = String.Format("$ {0:f2}", Convert.ToDouble(dt_lunch.Rows[i]["StudentBalance"]));
                dr2["Grade"] = grade;
                dr2["IsMember"] = Convert.ToBoolean(dt_lunch.Rows[i]["IsMember"]);
                dr2["IsChild"] = false;
                dr2["LunchStatus"] = dt_lunch.Rows[i]["LunchStatus"].ToString();
                dr2["Phone"] = dt_lunch.Rows[i]["Phone"].ToString();
                dt_data_export.Rows.Add(dr2);
            }
            else if (fam_ref_num != fam_ref_num_previous)
            {
                dr["ID"] = "Family";
                dr["Name"] = dt_lunch.Rows[i]["ContactName"];
                dr["ContactFirstName"] = dt_lunch.Rows[i]["ContactFirstName"].ToString();
                dr["ContactLastName"] = dt_lunch.Rows[i]["ContactLastName"].ToString();
                dr["StudentFirstName"] = dt_lunch.Rows[i]["StudentFirstName"].ToString();
                dr["StudentLastName"] = dt_lunch.Rows[i]["StudentLastName"].ToString();
                dr["Balance"] = Convert.ToDouble(dt_lunch.Rows[i]["ContactBalance"]);
                dr["DisplayBalance"] = String.Format("$ {0:f2}", Convert.ToDouble(dt_lunch.Rows[i]["ContactBalance"]));
                dr["Grade"] = "Family";
                dr["IsMember"] = true;
                dr["IsChild"] = false;
                dr["Phone"] = dt_lunch.Rows[i]["Phone"].ToString();
                dr["FamRefNum"] = dt_lunch.Rows[i]["FamRefNum"].ToString();
                dt_data_export.Rows.Add(dr);
                // Grade 99 rows come from the contact-only part of the district query and have no
                // student, so they produce the header alone.
                if (grade != 99)
                {
                    if (grade != 98)
                    {
                        dr2["ID"] = dt_lunch.Rows[i]["StudentID"].ToString();
                    }
                    else
                    {
                        dr2["ID"] = "Adult";
                    }
                    dr2["Name"] = dt_lunch.Rows[i]["StudentName"];
                    dr2["ContactFirstName"] = dt_lunch.Rows[i]["ContactFirstName"].ToString();
                    dr2["ContactLastName"] = dt_lunch.Rows[i]["ContactLastName"].ToString();
                    dr2["StudentFirstName"] = dt_lunch.Rows[i]["StudentFirstName"].ToString();
                    dr2["StudentLastName"] = dt_lunch.Rows[i]["StudentLastName"].ToString();
                    // Before 2016 each student line shows its own balance, which the total below
                    // adds on top of the family balance. From 2016 the student line shows no
                    // amount and adds 0, so the family header carries the only balance.
                    if (school_year_as_of_fall < 2016)
                    {
                        dr2["Balance"] = Convert.ToDouble(dt_lunch.Rows[i]["StudentBalance"]);
                        dr2["DisplayBalance"] = String.Format("$ {0:f2}", Convert.ToDouble(dt_lunch.Rows[i]["StudentBalance"]));
                    }
                    else
                    {
                        dr2["Balance"] = 0;
                        dr2["DisplayBalance"] = "";
                    }
                    dr2["Grade"] = grade;
                    dr2["IsMember"] = Convert.ToBoolean(dt_lunch.Rows[i]["IsMember"]);
                    dr2["IsChild"] = true;
                    dr2["LunchStatus"] = dt_lunch.Rows[i]["LunchStatus"].ToString();
                    dr2["Phone"] = dt_lunch.Rows[i]["Phone"].ToString();
                    dt_data_export.Rows.Add(dr2);
                }
            }else
            {
                // Later rows of the same family add only a student line, with the same school-year
                // rule for its balance.
                if (grade != 98)
                {
                    dr2["ID"] = dt_lunch.Rows[i]["StudentID"].ToString();
                }
                else
                {
                    dr2["ID"] = "Adult";
                }
                dr2["Name"] = dt_lunch.Rows[i]["StudentName"];
                dr2["ContactFirstName"] = dt_lunch.Rows[i]["ContactFirstName"].ToString();
                dr2["ContactLastName"] = dt_lunch.Rows[i]["ContactLastName"].ToString();
                dr2["StudentFirstName"] = dt_lunch.Rows[i]["StudentFirstName"].ToString();
                dr2["StudentLastName"] = dt_lunch.Rows[i]["StudentLastName"].ToString();
                if (school_year_as_of_fall < 2016)
                {
                    dr2["Balance"] = Convert.ToDouble(dt_lunch.Rows[i]["StudentBalance"]);
                    dr2["DisplayBalance"] = String.Format("$ {0:f2}", Convert.ToDouble(dt_lunch.Rows[i]["StudentBalance"]));
                }
                else
                {
                    dr2["Balance"] = 0;
                    dr2["DisplayBalance"] = "";
                }
                dr2["Grade"] = grade;
                dr2["IsMember"] = Convert.ToBoolean(dt_lunch.Rows[i]["IsMember"]);
                dr2["IsChild"] = true;
                dr2["LunchStatus"] = dt_lunch.Rows[i]["LunchStatus"].ToString();
                dr2["Phone"] = dt_lunch.Rows[i]["Phone"].ToString();
                dt_data_export.Rows.Add(dr2);
            }
            
            
        }
        
        // The view sorts for display without changing dt_data_export's own row order.
        DataView dvLunch = new DataView(dt_data_export);
        // With no rows, the print and export buttons are disabled and the total is hidden.
        // Otherwise the total is SUM(Balance) over every row. For example, a family at 12.00 with
        // two pre-2016 students at 1.50 and -3.00 totals $ 10.50.
        if (dt_data_export.Rows.Count > 0)
        {
            btn_print.Enabled = true;
            btn_Export.Enabled = true;
            ph_total.Visible = true;
            double total_amount = Convert.ToDouble(dt_data_export.Compute("SUM(Balance)", ""));
            lbl_total_amount.Text = String.Format("$ {0:f2}", total_amount);
        }
        else
        {
            btn_print.Enabled = false;
            btn_Export.Enabled = false;
            ph_total.Visible = false;
        }
 
        // Families sort by contact name, then by FamRefNum so families with the same name stay
        // apart. IsChild sorts false before true so each header comes before its students, and
        // students then sort by name.
        dvLunch.Sort = "ContactLastName, ContactFirstName, FamRefNum, IsChild, StudentLastName, StudentFirstName";
        rpt_contacts.DataSource = dvLunch;
        rpt_contacts.DataBind();
        // The export is built from the sorted view, so the file rows follow the on-screen order.
        CreateExportDataTable(dvLunch.ToTable());

        ph_header.Visible = true;

        update_panel_data.Update();
    }

    /// <summary>
    /// Filter for mode B. Each row first gets a required minimum in CalculatedBalance. Then an
    /// unlinked student or a whole family is removed when its balance meets that minimum, leaving
    /// only accounts below it.
    /// </summary>
    protected DataTable RemoveAccountsMinimumBalances(DataTable dt_temp)
    {
        //Removes Accounts that do not meet the minimum balance amounts
         string tablename_transactions = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        
         // smallest_minimum_balance is the lowest of 0 and the two entered minimums, so it is
         // never above 0. For example, minimums 5.00 and 2.00 give 0, while -5.00 and -2.00 give
         // -5.00.
         double minimum_balance = Convert.ToDouble(txt_balance.Text);
         double minimim_balance_reduced = Convert.ToDouble(txt_balance_reduced.Text);
         double smallest_minimum_balance = 0;
         if (minimum_balance < smallest_minimum_balance)
            smallest_minimum_balance = minimum_balance;
         if (minimim_balance_reduced < smallest_minimum_balance)
             smallest_minimum_balance = minimim_balance_reduced;

        // checkfile_minimum_balance is the minimum used for students with no transactions and for
        // status F. The query below loads every non-deleted transaction once, leaving out the
        // listed TransactionType codes. Here it is used only to test whether a student has any
        // transactions.
        double checkfile_minimum_balance = smallest_minimum_balance;

        //Get the non-deleted transactions of the relevant types
        DataTable dt_transactions = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceId" +
            ", StuRefNum" +
            ", TransactionDate" +
            ", Amount" +
            " FROM " + tablename_transactions +
            " WHERE IsBeenDeleted = 0 AND TransactionType NOT IN (0,21,22,23,1,2,3,4,5,6,7,8,9,10,11,12,13,14,20,15,16);");
        

        //Insert the calculated minimum balance account
        for (int i = 0; i < dt_temp.Rows.Count; i++)
        {
            // StuRefNum 0 rows, which come from the contact-only query part, match no transactions
            // and so get checkfile_minimum_balance.
            long stu_ref_num = Convert.ToInt64(dt_temp.Rows[i]["StuRefNum"]);
            string lunch_status = dt_temp.Rows[i]["LunchStatus"].ToString();

            double calculated_minimum = 0;
            bool has_transactions = false;
            string where_clause = "StuRefNum = " + stu_ref_num.ToString();
            if (dt_transactions.Select(where_clause).Length > 0)
            {
                has_transactions = true;
            }

            // A student with no matching transactions gets the smallest minimum. Otherwise
            // LunchStatus decides: R gets the reduced minimum, F the smallest minimum, and P, A or
            // any other status the regular minimum.
            if (!has_transactions)
            {
                calculated_minimum = checkfile_minimum_balance;
            }
            else
            {
                //Get the minimum balance calculation amounts
                switch (lunch_status)
                {
                    case "P":
                        calculated_minimum = minimum_balance;
                        break;
                    case "R":
                        calculated_minimum = minimim_balance_reduced;
                        break;
                    case "F":
                        calculated_minimum = checkfile_minimum_balance;
                        break;
                    case "A":
                        calculated_minimum = minimum_balance;
                        break;
                    default:
                        calculated_minimum = minimum_balance;
                        break;
                }
            }
            dt_temp.Rows[i]["CalculatedBalance"] = calculated_minimum;
        }

        //Look through the tabled returned with a calculated balance in place
        for (int zlist = 0; zlist < dt_temp.Rows.Count; zlist++)
        {
            // Rows deleted earlier in this loop keep their index until AcceptChanges, so the loop
            // skips them by RowState instead of shifting indexes.
            if(dt_temp.Rows[zlist].RowState != DataRowState.Deleted)
            {
                long fam_ref_num = Convert.ToInt64(dt_temp.Rows[zlist]["FamRefNum"]);
                double zzdiff = 0;

                if (fam_ref_num == 0)
                {
                    //family 0
                    double my_student_balance = Convert.ToDouble(dt_temp.Rows[zlist]["StudentBalance"]);
                    double my_student_calculated = Convert.ToDouble(dt_temp.Rows[zlist]["CalculatedBalance"]);
                    // An unlinked student is removed when its balance minus its minimum, rounded
                    // to cents away from zero, is 0 or more. For example, balance 3.00 with
                    // minimum 5.00 gives -2.00, so the row stays.
                    zzdiff = Math.Round((my_student_balance - my_student_calculated), 2, MidpointRounding.AwayFromZero);

                    if (zzdiff >= 0)
                    {
                        //Student Balance is greater than our computed minimum, remove from datatable
                        dt_temp.Rows[zlist].Delete();
                    }

                }
                else
                {
                    // dt_temp.Select returns only the family's rows that are not deleted, and
                    // these include the current row.
                    double contact_balance = Convert.ToDouble(dt_temp.Rows[zlist]["ContactBalance"]);
                    DataRow[] family_list;

                    string family_where = "FamRefNum = " + fam_ref_num.ToString();
                    family_list = dt_temp.Select(family_where);

                    int rows_to_delete = family_list.Length;
                    double student_balance = 0;
                    double student_calculated = 0;
                    double student_total_balance = 0;

                    // Before 2016 only students below their minimum count, and each shortfall
                    // (balance minus minimum, when negative) is added up. The family is removed
                    // when the shortfalls plus the contact balance reach the smallest minimum. For
                    // example, students at 1.00 and 8.00 with minimum 5.00 and contact 2.00 give
                    // -4.00 + 2.00 = -2.00, below 0, so the family stays.
                    if (school_year_as_of_fall < 2016)
                    {
                        foreach (DataRow xx in family_list)
                        {
                            student_balance = Convert.ToDouble(xx["StudentBalance"]);
                            student_calculated = Convert.ToDouble(xx["CalculatedBalance"]);
                            zzdiff = student_balance - student_calculated;

                            if (zzdiff < 0)
                            {
                                student_total_balance += zzdiff;
                            }
                        }
                        //Student Balances are greater than our computed minimum, remove from datatable
                        if ((Math.Round((student_total_balance + contact_balance), 2, MidpointRounding.AwayFromZero)) >= smallest_minimum_balance)
                        {
                            // Deletes rows_to_delete consecutive rows starting here, which needs
                            // the family's rows to be adjacent and this to be its first undeleted
                            // row. A kept family repeats the same test with the same result on
                            // each later row, so deletion only ever starts at the family's first
                            // row.
                            for (int y = zlist; y < (zlist + rows_to_delete); y++)
                            {
                                dt_temp.Rows[y].Delete();
                            }
                        }
                    }
                    else
                    {
                        // From 2016 student balances are ignored. Every student's minimum is
                        // subtracted from the contact balance, and the family is removed when the
                        // result is 0 or more. For example, contact 6.00 with minimums 5.00 and
                        // 2.00 gives -1.00, so the family stays.
                        foreach (DataRow xx in family_list)
                        {
                            student_calculated = Convert.ToDouble(xx["CalculatedBalance"]) * -1;
                            student_total_balance += student_calculated;
                        }
                        //Student Balances are greater than our computed minimum, remove from datatable
                        if ((Math.Round((student_total_balance + contact_balance), 2, MidpointRounding.AwayFromZero)) >= 0)
                        {
                            for (int y = zlist; y < (zlist + rows_to_delete); y++)
                            {
                                dt_temp.Rows[y].Delete();
                            }
                        }
                    }
                }
            }
        }
        // AcceptChanges removes the deleted rows from the table, so the caller sees only the
        // survivors.
        dt_temp.AcceptChanges();
        return dt_temp;
    }

    /// <summary>
    /// Filter for mode D. It estimates each row's spending over the entered number of days and
    /// stores it in CalculatedBalance. It then removes unlinked students and whole families whose
    /// balance covers that estimate, leaving the accounts expected to run out. The days text must
    /// parse as an integer, or Convert.ToInt32 throws.
    /// </summary>
    protected DataTable RemoveAccountsDays(DataTable dt_temp)
    {
        //Remove the accounts that are not running out within the given user days
        string tablename_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tablename_transactions = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions"); 
        string tablename_prices = SqlTableDefinitions.GetAYearTablename("MealPrices_PricingGroups"); 
        string tablename_mealprices = SqlTableDefinitions.GetAYearTablename("MealPrices_MealDefs");

        //Variables
        //Get this date
        DateTime current_date;
        // Today's date at midnight, built from month, day and year text and then parsed back.
        string[] current_dates = new string[5];
        current_dates[0] = DateTime.Now.Date.Month.ToString();
        current_dates[1] = "/";
        current_dates[2] = DateTime.Now.Date.Day.ToString();
        current_dates[3] = "/";
        current_dates[4] = DateTime.Now.Date.Year.ToString();
        current_date = Convert.ToDateTime(String.Concat(current_dates));

        //Get number of days from user
        int user_days = Convert.ToInt32(txt_days.Text);

        //Populate the data from SQL
        DataTable dt_transactions = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
           "SELECT AutoSequenceId" +
           ", StuRefNum" +
           ", TransactionDate" +
           ", Amount" +
           " FROM " + tablename_transactions +
           " WHERE IsBeenDeleted = 0 AND TransactionType NOT IN (0,21,22,23,1,2,3,4,5,6,7,8,9,10,11,12,13,14,20,15,16);");

        // Lookup tables are loaded once for the whole run: each student's adult price group, grade
        // ranges mapped to pricing groups, and meal costs limited to MealTimeId 1.
        DataTable dt_special = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
           "SELECT StuRefNum, AdultPriceGroupID AS PricingGroupID FROM " + tablename_students + ";");

        DataTable dt_grade = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
           "SELECT FromGrade, ToGrade, PricingGroupID FROM " + tablename_prices + ";");

        DataTable dt_period = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
           "SELECT MealId, PriceGroupID, StuCost FROM " + tablename_mealprices + " WHERE MealTimeId = 1 ;");

        // dr_list is reused for every lookup in the loop and reassigned before each read.
        DataRow[] dr_list = null;
        
        //Loop through remaining temporary list datatable looking for accounts to remove                  
        for (int i = 0; i < dt_temp.Rows.Count; i++)
        {
            DataTable dt_gradep = null;
                       
            long stu_ref_num = Convert.ToInt64(dt_temp.Rows[i]["StuRefNum"]);
            string lunch_status = dt_temp.Rows[i]["LunchStatus"].ToString();
            int grade = Convert.ToInt32(dt_temp.Rows[i]["Grade"]);
            int k_value = Convert.ToInt32(dt_temp.Rows[i]["KindergartenGroupGradeValue"]);

            //Get the transactions unique to this student and order it by date
            DataTable dt_list = dt_transactions.Clone();
            // Copies this student's non-deleted transactions into dt_list, oldest first, so
            // Compute and Rows[0] work on this student alone.
            string student_select = "StuRefNum = " + stu_ref_num.ToString();
            string student_order = "TransactionDate ASC";
            foreach (DataRow dr in dt_transactions.Select(student_select, student_order))
            {
                dt_list.ImportRow(dr);
            }

            int countterms = 0;
            double summomeys = 0.00;
            double avgmomeys = 0.00;
            double cstmomeys = 0.00;
            DateTime firstdate = current_date;
            // Amount is summed, divided by 100 and sign-flipped. For example, -250 and -300 sum to
            // -550, which becomes -5.50 and then 5.50 spent, with countterms 2. With no
            // transactions nothing is spent and firstdate stays today.
            if (dt_list.Rows.Count > 0)
            {
                //If there are transactition items found for this student, sum them, and break out the first date
                firstdate = Convert.ToDateTime(dt_list.Rows[0]["TransactionDate"]);
                summomeys = Math.Round((Convert.ToDouble(dt_list.Compute("SUM(Amount)", "")) / 100), 2, MidpointRounding.AwayFromZero) * -1;
                countterms = Convert.ToInt32(dt_list.Compute("COUNT(AutoSequenceId)", ""));
            }

            //Here, we calculate the average cost of a student's account balance (for the timespan found within first and last dates)
            //Don't add one to dates...if first and last days are both the same, use the average price for that day
            TimeSpan difference_time = current_date - firstdate;
            // Whole days since the first transaction, rounded by Convert.ToInt32 and made
            // positive. A result of 0 becomes 1 so the division is never by zero. For example,
            // 5.50 over 10 days gives a daily average of 0.55.
            int difference_time_days = Math.Abs(Convert.ToInt32(difference_time.TotalDays));
            if (difference_time_days == 0)
            {
                difference_time_days = 1;
            }
            avgmomeys = Math.Round(Convert.ToDouble(summomeys) / Convert.ToDouble(difference_time_days), 2, MidpointRounding.AwayFromZero);

            // With ten or more transactions the projection is the daily average times the days
            // entered, for example 0.55 × 5 = 2.75.
            if (countterms >= 10)
            {
                //Ignore prices if there transaction items for this student
                cstmomeys = avgmomeys * user_days;
            }
            else
            {
                //Get calculate how long remaining balance will last based on what we know thus far
                double usermomeys = 0.00;
                // With fewer transactions the code looks up the cost of one meal. Grade 98 and
                // status A use MealId 4 with the student's adult pricing group. R uses 1, F uses
                // 2, and P or any other status uses 0. These last three take the pricing group
                // whose FromGrade to ToGrade range holds KindergartenGroupGradeValue.
                int task_meal = 0;
                if (grade == 98)
                {
                    //if this used is an adult
                    task_meal = 4;
                    dr_list = dt_special.Select("StuRefNum = " + stu_ref_num.ToString());
                    dt_gradep = dt_special.Clone();                        
                }
                else
                {
                    //if this used is not an adult
                    switch (lunch_status)
                    {
                        case "R":
                            task_meal = 1;
                            dr_list = dt_grade.Select("FromGrade <= " + k_value.ToString() + " AND ToGrade >= " + k_value.ToString());
                            dt_gradep = dt_grade.Clone();
                            break;
                        case "F":
                            task_meal = 2;
                            dr_list = dt_grade.Select("FromGrade <= " + k_value.ToString() + " AND ToGrade >= " + k_value.ToString());
                            dt_gradep = dt_grade.Clone();
                            break;
                        case "A":
                            task_meal = 4;
                            dr_list = dt_special.Select("StuRefNum = " + stu_ref_num.ToString());
                            dt_gradep = dt_special.Clone();
                            break;
                        case "P":
                            task_meal = 0;
                            dr_list = dt_grade.Select("FromGrade <= " + k_value.ToString() + " AND ToGrade >= " + k_value.ToString());
                            dt_gradep = dt_grade.Clone();
                            break;
                        default:
                            task_meal = 0;
                            dr_list = dt_grade.Select("FromGrade <= " + k_value.ToString() + " AND ToGrade >= " + k_value.ToString());
                            dt_gradep = dt_grade.Clone();
                            break;
                    }
                }

                foreach (DataRow dr in dr_list)
                {
                    dt_gradep.ImportRow(dr);
                }
                // The first matching pricing group is used, or group 0 when none matches. The meal
                // cost is StuCost divided by 100 from the first row matching MealId and group, or
                // 0 when no row matches.
                int thepricegroup = 0;
                if (dt_gradep.Rows.Count > 0)
                {
                    thepricegroup = Convert.ToInt32(dt_gradep.Rows[0]["PricingGroupID"]);
                }


                dr_list = dt_period.Select("MealId = " + task_meal.ToString() + " AND PriceGroupID = " + thepricegroup.ToString());
                DataTable dt_multiple = dt_period.Clone();
                foreach (DataRow dr in dr_list)
                {
                    dt_multiple.ImportRow(dr);
                }

                if (dt_multiple.Rows.Count > 0)
                {
                    usermomeys = Math.Round((Convert.ToDouble(dt_multiple.Rows[0]["StuCost"]) / 100), 2, MidpointRounding.AwayFromZero);
                }

                // The average-based projection is kept only when it reaches at least one meal's
                // cost; otherwise it is 0. For example, an average of 0.10 over 5 days gives 0.50,
                // below a 2.25 meal, so the projection is 0.
                if (((user_days * avgmomeys) >= usermomeys))
                {
                    cstmomeys = avgmomeys * user_days;
                }
                else
                {
                    cstmomeys = 0;
                }
            }
            dt_temp.Rows[i]["CalculatedBalance"] = cstmomeys;            
        }

        //datatable is loaded with calculated balances -- remove accounts that don't run out in the given days         
        for (int yy = 0; yy < dt_temp.Rows.Count; yy++)
        {
            // Rows deleted in this loop stay in Rows until AcceptChanges, so they are skipped by
            // their state.
            if (dt_temp.Rows[yy].RowState != DataRowState.Deleted)
            {
                long fam_ref_num = Convert.ToInt64(dt_temp.Rows[yy]["FamRefNum"]);

                // An unlinked student is removed when balance minus projection is 0 or more, with
                // no rounding here. For example, with a projection of 2.75 a balance of 4.00 is
                // removed and a balance of 2.00 is kept.
                if (fam_ref_num == 0)
                {
                    //family 0
                    double my_student_balance = Convert.ToDouble(dt_temp.Rows[yy]["StudentBalance"]);
                    double my_student_calculated = Convert.ToDouble(dt_temp.Rows[yy]["CalculatedBalance"]);
                    if ((my_student_balance - my_student_calculated) >= 0)
                    {
                        dt_temp.Rows[yy].Delete();
                    }

                }
                else
                {
                    double contact_balance = Convert.ToDouble(dt_temp.Rows[yy]["ContactBalance"]);
                    DataRow[] family_list;
                    string family_where = "FamRefNum = " + fam_ref_num.ToString();
                    family_list = dt_temp.Select(family_where);
                    int rows_to_delete = family_list.Length;
                    double count_student_balance = 0;
                    double count_student_calculated = 0;
                    double counter_count = 0;

                    // Before 2016 the family adds up each student's balance minus projection,
                    // counting only negative results. From 2016 it subtracts every student's
                    // projection. The family is removed when that sum plus the contact balance is
                    // 0 or more. For example, from 2016 a contact of 10.00 with projections 2.75
                    // and 3.00 leaves 4.25, so the family is removed.
                    if (school_year_as_of_fall < 2016)
                    {
                        foreach (DataRow xx in family_list)
                        {
                            count_student_balance = Convert.ToDouble(xx["StudentBalance"]);
                            count_student_calculated = Convert.ToDouble(xx["CalculatedBalance"]);
                            double my_diff = count_student_balance - count_student_calculated;
                            if (my_diff < 0)
                            {
                                counter_count += my_diff;
                            }
                        }
                    }
                    else
                    {
                        foreach (DataRow xx in family_list)
                        {
                            count_student_calculated = Convert.ToDouble(xx["CalculatedBalance"]) * -1;
                            counter_count += count_student_calculated;
                        }
                    }

                    //Student Balances are greater than our computed minimum, remove from datatable
                    if (((counter_count) + contact_balance) >= 0)
                    {
                        // Same consecutive-row deletion as in RemoveAccountsMinimumBalances,
                        // relying on the FamRefNum order and on the same decision repeating for
                        // each row of a kept family.
                        for (int y = yy; y < (yy + rows_to_delete); y++)
                        {
                            dt_temp.Rows[y].Delete();
                        }
                    }
                }
            }
        }
        dt_temp.AcceptChanges();
        return dt_temp;
    }

    /// <summary>
    /// Handles modes N and N12. Rows are removed one at a time, never a whole family at once.
    /// Without the flag a row goes when its balance is zero; with the flag, rows outside the
    /// selected grade go as well.
    /// </summary>
    protected DataTable RemoveZeroAccounts(DataTable dt_temp, bool b12thGradeOnly)
    {
        //Removes Accounts With Zero Balances or Grade Levels that the User Does Not Find Important (i.e. not adult/grade)
        int KDGrade = 0;
        int GradePosition = 12;
        string gradethingy = ddl_grade.SelectedValue;
        // A selected value containing K is a kindergarten group whose digit is the second
        // character, and GradePosition is set to 0. Any other value is parsed as the grade number.
        // For example, "K2" gives KDGrade 2 and GradePosition 0, and "7" gives GradePosition 7.
        // Mode N parses this value too.
        if (gradethingy.Contains("K"))
        {
            KDGrade = Convert.ToInt16(gradethingy.Substring(1, 1));
            GradePosition = 0;
        }else
        {
            GradePosition = Convert.ToInt16(gradethingy);
        }
        
        //Looping through the main DataTable...find accounts with zero balances and grades that the user does not care about
        for (int i = 0; i < dt_temp.Rows.Count; i++)
        {
            long fam_ref_num = Convert.ToInt64(dt_temp.Rows[i]["FamRefNum"]);
            int grade = Convert.ToInt32(dt_temp.Rows[i]["Grade"]);
            int kvalue = Convert.ToInt32(dt_temp.Rows[i]["KindergartenGroup"]);
            // Per the query, KindergartenGroup holds the student's group for grade 0 and 0 for
            // every other grade.
            if (fam_ref_num == 0)
            {
                //family 0
                double student_balance = Convert.ToDouble(dt_temp.Rows[i]["StudentBalance"]);
                // In N12 with a kindergarten selection, rows from other kindergarten groups go
                // first; for example, with K2 selected a grade 0 row in group 1 is removed. Other
                // rows then go when their balance is zero or their grade differs from
                // GradePosition.
                if ((b12thGradeOnly == true) && (GradePosition == 0) && (kvalue != KDGrade))
                {
                    dt_temp.Rows[i].Delete();
                }
                else if (((b12thGradeOnly == false) && (student_balance == 0)) | ((b12thGradeOnly == true) && ((student_balance == 0) || (grade != GradePosition))))
                {
                    dt_temp.Rows[i].Delete();
                }

            }
            else
            {
                DataRow[] family_list;
                string family_where = "FamRefNum = " + fam_ref_num.ToString();
                family_list = dt_temp.Select(family_where);
                // The family total uses the contact balance of the first undeleted family row.
                // Before 2016 it adds every undeleted student balance; from 2016 only the contact
                // balance counts. Because deleted rows drop out of Select, later rows of the same
                // family can see a different total. For example, before 2016 a contact at -1.50
                // with students at 1.00 and 0.50 totals 0. That removes the first row, and the
                // next row then sees -1.00 and stays.
                double contact_balance = Convert.ToDouble(family_list[0]["ContactBalance"]);
                double student_balance = 0;
                double student_total_balance = 0;
                if (school_year_as_of_fall < 2016)
                {
                    foreach (DataRow xx in family_list)
                    {
                        student_balance = Convert.ToDouble(xx["StudentBalance"]);

                        student_total_balance += student_balance;
                    }
                }

                student_total_balance += contact_balance;

                // Same grade and zero-balance tests as for unlinked students, applied to the
                // family total.
                if ((b12thGradeOnly == true) && (GradePosition == 0) && (kvalue != KDGrade))
                {
                    dt_temp.Rows[i].Delete();
                }
                else if (((b12thGradeOnly == false) && (student_total_balance == 0)) | ((b12thGradeOnly == true) && ((student_total_balance == 0) || (grade != GradePosition))))
                {
                    dt_temp.Rows[i].Delete();
                }
            }
        }
        dt_temp.AcceptChanges();
        return dt_temp;
    }

    /// <summary>
    /// Formats each repeater line from its DataRowView. Inactive members are set in italics and get
    /// a leading asterisk. Student lines under a family are then indented by three non-breaking
    /// spaces, so the indent comes before the asterisk: "*Name" becomes
    /// "&amp;nbsp;&amp;nbsp;&amp;nbsp;*Name".
    /// </summary>
    protected void rpt_contacts_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // ss is the repeater that raised the event. Its Items count is checked when the footer
        // binds, to show lbl_no_data_a when no rows were bound.
        Repeater ss = (Repeater)sender;
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            Label lbl_id = (Label)e.Item.FindControl("lbl_id");
            Label lbl_name = (Label)e.Item.FindControl("lbl_name");
            string name_text = lbl_name.Text;
            // Get the corresponding DataRow in our DataTable
            DataRowView rows = (DataRowView)e.Item.DataItem;
            if (!Convert.ToBoolean(rows["IsMember"]))
            {
                //This is not an active student, print the lines in an "italic" font
                lbl_id.Font.Italic = true;
                lbl_name.Font.Italic = true;
                lbl_name.Text = "*" + name_text;
            }

            if (Convert.ToBoolean(rows["IsChild"]))
            {
                string thetext = lbl_name.Text;
                lbl_name.Text = "&nbsp;&nbsp;&nbsp;" + thetext;
            }
        }

        //View that notes in data footer that we do not have any data for the report
        if ((ss.Items.Count < 1) && (e.Item.ItemType == ListItemType.Footer))
        {
            ((Label)e.Item.FindControl("lbl_no_data_a")).Visible = true;
        }
    }

    /// <summary>
    /// Copies the sorted display rows into a table of string columns. It stores that table in
    /// Session together with the file name, a comma delimiter and a header row count of 0,
    /// replacing whatever an earlier run stored. btn_Export_Click calls Common.ExportFile_To_Text
    /// right after RunBalanceSheet has set these keys.
    /// </summary>
    private void CreateExportDataTable(DataTable dt_Lunch)
    {
        //populate exported data table based on first table...
        Session["ExportFileName"] = "Lunch_Balance_Sheet.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";

        DataTable dt_export_data_table = new DataTable();

        DataColumn dc_temp = new DataColumn();
        dc_temp.DataType = System.Type.GetType("System.String");
        dc_temp.ColumnName = "Grade";
        dt_export_data_table.Columns.Add(dc_temp);

        dc_temp = new DataColumn();
        dc_temp.DataType = System.Type.GetType("System.String");
        dc_temp.ColumnName = "ID";
        dt_export_data_table.Columns.Add(dc_temp);

        dc_temp = new DataColumn();
        dc_temp.DataType = System.Type.GetType("System.String");
        dc_temp.ColumnName = "Balance";
        dt_export_data_table.Columns.Add(dc_temp);

        dc_temp = new DataColumn();
        dc_temp.DataType = System.Type.GetType("System.String");
        dc_temp.ColumnName = "Active";
        dt_export_data_table.Columns.Add(dc_temp);

        dc_temp = new DataColumn();
        dc_temp.DataType = System.Type.GetType("System.String");
        dc_temp.ColumnName = "Name";
        dt_export_data_table.Columns.Add(dc_temp);

        dc_temp = new DataColumn();
        dc_temp.DataType = System.Type.GetType("System.String");
        dc_temp.ColumnName = "Phone";
        dt_export_data_table.Columns.Add(dc_temp);

        for (int ex = 0; ex < dt_Lunch.Rows.Count; ex++)
        {
            DataRow dr_export_data_table = dt_export_data_table.NewRow();

            // Grade 98 is written as Adult. Family headers already hold "Family", and student
            // lines hold their grade number.
            if (dt_Lunch.Rows[ex]["Grade"].ToString().Equals("98"))
            {
                dr_export_data_table["Grade"] = "Adult";
            }
            else
            {
                dr_export_data_table["Grade"] = dt_Lunch.Rows[ex]["Grade"].ToString();
            }
            dr_export_data_table["ID"] = dt_Lunch.Rows[ex]["ID"].ToString();
            // Balance is the double's default ToString in the current culture, not the two-decimal
            // display text, so 12.5 is written without a trailing zero.
            dr_export_data_table["Balance"] = dt_Lunch.Rows[ex]["Balance"].ToString();
            // IsMember becomes Y or N; family headers are always Y.
            if (Convert.ToBoolean(dt_Lunch.Rows[ex]["IsMember"]))
            {
                dr_export_data_table["Active"] = "Y";
            }
            else
            {
                dr_export_data_table["Active"] = "N";
            }
            dr_export_data_table["Name"] = dt_Lunch.Rows[ex]["Name"].ToString();
            dr_export_data_table["Phone"] = dt_Lunch.Rows[ex]["Phone"].ToString();
            dt_export_data_table.Rows.Add(dr_export_data_table);
        }

        Session["ExportFileDataTable"] = dt_export_data_table;

    }

    /// <summary>
    /// Rebuilds the report first, so the Session export table reflects this request's filters
    /// before the shared exporter runs.
    /// </summary>
    protected void btn_Export_Click(object sender, EventArgs e)
    {
        RunBalanceSheet();
        Common.ExportFile_To_Text();
    }

    /// <summary>
    /// Fills the grade list for the district or the current building, kindergarten groups included,
    /// and selects the last entry. RemoveZeroAccounts parses the GradeNumber values bound here.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt_levels = new DataTable();
        bool getKindergarten = true;
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt_levels = NorleTro.Student.LoadGradesAllDistrict(getKindergarten);
        }
        else
        {
            dt_levels = NorleTro.Student.LoadGradesAllBuilding(getKindergarten);
        }
        ddl_grade.DataTextField = "Grade";
        ddl_grade.DataValueField = "GradeNumber";
        ddl_grade.DataSource = dt_levels;
        ddl_grade.DataBind();
        // With an empty grade table this sets SelectedIndex to -1, which clears the selection.
        ddl_grade.SelectedIndex = dt_levels.Rows.Count - 1;
    }
}
