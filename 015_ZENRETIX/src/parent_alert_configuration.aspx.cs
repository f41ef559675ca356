/*
 * Sets up which parent contacts get automatic alerts for low lunch balances, period attendance,
 * missing scores and grade percentages, keeping one table of rows per alert type for the current
 * year. On the first request the page fills the building dropdowns from Lic_Specs entries. It then
 * binds each grade dropdown to the distinct grades of the chosen building, shows each building's
 * mail settings in a grid, and shows how many alert rows each table holds. Each save handler runs
 * one INSERT ... SELECT that copies qualifying family and student pairs into its table, filtered
 * by that section's dropdowns. Each delete handler empties the whole table, and after any change
 * the matching Load*Alerts method counts the rows again and refreshes its label.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using System.Data;

/// <summary>
/// Each alert section sits in its own UpdatePanel, and most of the load methods call Update() on
/// the panel whose label they change, so a section can refresh without the others.
/// </summary>
public class parent_alert_configuration : System.Web.UI.Page
{
    protected progress ucProgress;
    protected UpdatePanel update_panel_main;
    protected Label lbl_server;
    protected GridView gv_building;
    protected UpdatePanel update_panel_lunch_balance;
    protected Label lbl_lunch_balance;
    protected Panel pnl_lunch_balance;
    protected Label lbl_alert_lunch_balance;
    protected TextBox txt_alert_lunch_balance;
    protected FilteredTextBoxExtender ftbe;
    protected Button btn_save_lunch_balance;
    protected Button btn_delete_lunch_balance;
    protected UpdatePanel update_panel_attendance;
    protected Label lbl_attendance;
    protected Panel pnl_attendance;
    protected Label lbl_building_attendance;
    protected DropDownList ddl_buildings_attendance;
    protected Label lbl_grade_attendance;
    protected DropDownList ddl_grades_attendance;
    protected CheckBox cb_absent;
    protected CheckBox cb_tardy;
    protected CheckBox cb_absent_sms;
    protected CheckBox cb_tardy_sms;
    protected Button btn_save_attendance;
    protected Button btn_delete_attendance;
    protected UpdatePanel update_panel_missing_scores;
    protected Label lbl_missing_scores;
    protected Panel pnl_missing_scores;
    protected Label lbl_buildings_missing_scores;
    protected DropDownList ddl_buildings_missing_scores;
    protected Label lbl_grades_missing_scores;
    protected DropDownList ddl_grades_missing_scores;
    protected CheckBox cb_missing_scores;
    protected CheckBox cb_missing_scores_sms;
    protected Button btn_missing_scores;
    protected Button btn_delete_missing_scores;
    protected UpdatePanel update_panel_grades;
    protected Label lbl_grades;
    protected Panel pnl_grades;
    protected Label lbl_buildings_percentage;
    protected DropDownList ddl_buildings_percentage;
    protected Label lbl_grades_percentage;
    protected DropDownList ddl_grades_percentage;
    protected Label lbl_percentage;
    protected TextBox txt_percentage;
    protected FilteredTextBoxExtender FilteredTextBoxExtender1;
    protected Button btn_save_grades;
    protected Button btn_delete_grades;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request, because LoadBuildings only adds items; running it again
        // on a postback would add each building a second time to dropdowns already restored from
        // view state.
        if (!(Page.IsPostBack))
        {
            // Must come before the three LoadGrades* calls, which read the building dropdowns'
            // SelectedValue; with empty dropdowns that value is an empty string, which LoadGrades
            // parses to building 0.
            LoadBuildings();
            LoadGradesAttendance();
            LoadGradesMissingScores();
            LoadGradesPercentage();
            CheckEmailServers();
            LoadLunchBalanceAlerts();
            LoadAttendanceAlerts();
            LoadMissingScoresAlerts();
            LoadGradeAlerts();
        }

    }

    protected void LoadBuildings()
    {
        // The session entry must already hold a boxed short; the unboxing cast throws if the entry
        // is missing or has another type.
        short numOfZENRETIX_Buildings = (short)Session["numOfZENRETIX_Buildings"];

        // Starts at index 1, so the entry at index 0 is not offered in the three building
        // dropdowns; each item shows lic_Name and carries lic_Number as its value, which
        // LoadGrades and the save handlers parse as an integer.
        for (short building_index = 1; building_index < numOfZENRETIX_Buildings; building_index++)
        {
            ddl_buildings_attendance.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(building_index).lic_Name, Lic_Specs.GetABuildingSpecsByIndex(building_index).lic_Number));
            ddl_buildings_missing_scores.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(building_index).lic_Name, Lic_Specs.GetABuildingSpecsByIndex(building_index).lic_Number));
            ddl_buildings_percentage.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(building_index).lic_Name, Lic_Specs.GetABuildingSpecsByIndex(building_index).lic_Number));

        }

        // With more than two entries (at least two listed buildings) an "All" item, whose text and
        // value are both "All", goes first and is selected by default; with four entries the lists
        // hold "All" plus indexes 1 to 3, while with exactly two the single building is the only
        // choice.
        if (numOfZENRETIX_Buildings > 2)
        {
            ddl_buildings_attendance.Items.Insert(0, "All");
            ddl_buildings_missing_scores.Items.Insert(0, "All");
            ddl_buildings_percentage.Items.Insert(0, "All");
        }

    }

    /// <summary>
    /// Returns a one-column table of this year's distinct grades in ascending order, leaving out
    /// grade 98. "All" covers every building; any other value goes through TryParse, so a
    /// non-numeric or empty value becomes building 0 instead of throwing, and "5" gives WHERE
    /// DbBuildingNumber = 5 AND Grade &lt;&gt; 98.
    /// </summary>
    protected static DataTable LoadGrades(string building)
    {
        string students_this_year_tablename = SqlTableDefinitions.GetAYearTablename("Students");
        string SqlCmdNorleTros = "";
        if (building == "All")
        {
            SqlCmdNorleTros = "SELECT DISTINCT Grade FROM " + students_this_year_tablename + " WHERE Grade <> 98 ORDER BY Grade;";
        }
        else
        {
            int building_number;
            int.TryParse(building, out building_number);
            SqlCmdNorleTros = "SELECT DISTINCT Grade FROM " + students_this_year_tablename + " WHERE DbBuildingNumber = " + building_number.ToString() + " AND Grade <> 98 ORDER BY Grade;";
        }
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(SqlCmdNorleTros);
    }

    /// <summary>
    /// Both Text and Value of each bound item are the Grade column, so the selected value is the
    /// grade number itself, or "All" for the item inserted first.
    /// </summary>
    protected void LoadGradesAttendance()
    {
        string building = ddl_buildings_attendance.SelectedValue;

        ddl_grades_attendance.DataTextField = "Grade";
        ddl_grades_attendance.DataValueField = "Grade";
        ddl_grades_attendance.DataSource = LoadGrades(building);
        ddl_grades_attendance.DataBind();

        ddl_grades_attendance.Items.Insert(0, "All");
    }

    /// <summary>
    /// Same pattern as LoadGradesAttendance, driven by the missing-scores building dropdown.
    /// </summary>
    protected void LoadGradesMissingScores()
    {
        string building = ddl_buildings_missing_scores.SelectedValue;

        ddl_grades_missing_scores.DataTextField = "Grade";
        ddl_grades_missing_scores.DataValueField = "Grade";
        ddl_grades_missing_scores.DataSource = LoadGrades(building);
        ddl_grades_missing_scores.DataBind();

        ddl_grades_missing_scores.Items.Insert(0, "All");
    }

    /// <summary>
    /// Same pattern as LoadGradesAttendance, driven by the grade-percentage building dropdown.
    /// </summary>
    protected void LoadGradesPercentage()
    {
        string building = ddl_buildings_percentage.SelectedValue;

        ddl_grades_percentage.DataTextField = "Grade";
        ddl_grades_percentage.DataValueField = "Grade";
        ddl_grades_percentage.DataSource = LoadGrades(building);
        ddl_grades_percentage.DataBind();

        ddl_grades_percentage.Items.Insert(0, "All");
    }

    /// <summary>
    /// A different building can have different grades, so the grade list is rebuilt before the
    /// alert count is shown again.
    /// </summary>
    protected void ddl_buildings_attendance_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadGradesAttendance();
        LoadAttendanceAlerts();
    }
    /// <summary>
    /// Rebuilds the missing-scores grade list for the new building, then refreshes that section's
    /// count.
    /// </summary>
    protected void ddl_buildings_missing_scores_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadGradesMissingScores();
        LoadMissingScoresAlerts();
    }
    /// <summary>
    /// Rebuilds the percentage grade list for the new building, then refreshes that section's
    /// count.
    /// </summary>
    protected void ddl_buildings_percentage_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadGradesPercentage();
        LoadGradeAlerts();
    }

    /// <summary>
    /// Builds an in-memory table with one row per building entry, starting at index 0, and binds it
    /// to gv_building so the grid shows whether each building's mail settings allow alerts to be
    /// sent. The columns are defined by hand because each row mixes Lic_Specs values with values
    /// read from that building's own admin table.
    /// </summary>
    protected void CheckEmailServers()
    {
        DataTable dt_building_servers = new DataTable();
        DataColumn column;
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.DefaultValue = null;
        column.ColumnName = "BuildingNumber";
        dt_building_servers.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.DefaultValue = null;
        column.ColumnName = "BuildingName";
        dt_building_servers.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Boolean");
        column.DefaultValue = null;
        column.ColumnName = "ServerConfigured";
        dt_building_servers.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.Boolean");
        column.DefaultValue = null;
        column.ColumnName = "IsSMTP_authentication";
        dt_building_servers.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.DefaultValue = null;
        column.ColumnName = "SMTPServer";
        dt_building_servers.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.DefaultValue = null;
        column.ColumnName = "SMTP_AuthUsername";
        dt_building_servers.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.DefaultValue = null;
        column.ColumnName = "SMTP_AuthPassword";
        dt_building_servers.Columns.Add(column);
        column = new DataColumn();
        column.DataType = System.Type.GetType("System.String");
        column.DefaultValue = null;
        column.ColumnName = "AlertReplyToEmailAddress";
        dt_building_servers.Columns.Add(column);

        // Reads the same session entry as LoadBuildings, here through HttpContext.Current, and
        // needs the same boxed short.
        short numOfZENRETIX_Buildings = (short)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
        for (short building_index = 0; building_index < numOfZENRETIX_Buildings; building_index++)
        {
            DataRow rw_building_server = dt_building_servers.NewRow();

            int building_number = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(building_index).lic_Number);
            string building_name = Lic_Specs.GetABuildingSpecsByIndex(building_index).lic_Name;

            // Numbers are left-padded to three digits for display; 7 becomes "007" and 125 stays
            // "125".
            rw_building_server["BuildingNumber"] = building_number.ToString().PadLeft(3, '0');
            rw_building_server["BuildingName"] = building_name;

            // Each building has its own admin table for the year, and only the first row of its
            // result is used below.
            string sysinfo_adminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", building_number);
            DataTable dt_server_prefs = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT SMTPServer , IsSMTP_authentication , IsSMTP_SSL , SMTP_AuthUsername , SMTP_AuthPassword , AlertCheckDateGrade , AlertCheckDateAttendance , AlertReplyToEmailAddress , IsScheduleCheck FROM " + sysinfo_adminInfo + ";");

            // When the admin table returns no rows, the grid row keeps only number and name, and
            // ServerConfigured is left unset instead of being set to false.
            if (dt_server_prefs.Rows.Count > 0)
            {
                bool IsSMTP_authentication = Convert.ToBoolean(dt_server_prefs.Rows[0]["IsSMTP_authentication"]);
                string SMTPServer = dt_server_prefs.Rows[0]["SMTPServer"].ToString();
                string SMTP_AuthUsername = dt_server_prefs.Rows[0]["SMTP_AuthUsername"].ToString();
                string SMTP_AuthPassword = dt_server_prefs.Rows[0]["SMTP_AuthPassword"].ToString();
                string AlertReplyToEmailAddress = dt_server_prefs.Rows[0]["AlertReplyToEmailAddress"].ToString();

                rw_building_server["IsSMTP_authentication"] = IsSMTP_authentication;
                rw_building_server["SMTPServer"] = SMTPServer;
                rw_building_server["SMTP_AuthUsername"] = SMTP_AuthUsername;
                rw_building_server["SMTP_AuthPassword"] = SMTP_AuthPassword;
                rw_building_server["AlertReplyToEmailAddress"] = AlertReplyToEmailAddress;

                // ServerConfigured is true only when all three hold: a server name is set;
                // authentication is off, or it is on with both username and password non-empty;
                // and the reply-to address passes IsValidEmailAddress. A server with
                // authentication on and an empty password gives false without the address being
                // checked.
                if (SMTPServer != "")
                {
                    if ((!(IsSMTP_authentication)) || ((IsSMTP_authentication) && (SMTP_AuthUsername != "" && SMTP_AuthPassword != "")))
                    {
                        if (GalmeNia.Common_thread_safe.IsValidEmailAddress(AlertReplyToEmailAddress))
                        {
                            rw_building_server["ServerConfigured"] = true;
                        }
                        else
                        {
                            rw_building_server["ServerConfigured"] = false;
                        }
                    }
                    else
                    {
                        rw_building_server["ServerConfigured"] = false;
                    }
                }
                else
                {
                    rw_building_server["ServerConfigured"] = false;
                }
            }
            // The row is added whether or not settings were found, so the grid lists every
            // building entry.
            dt_building_servers.Rows.Add(rw_building_server);
        }
        gv_building.DataSource = dt_building_servers;
        gv_building.DataBind();
        update_panel_main.Update();
    }

    /// <summary>
    /// Counts every row in this year's grading alert table, with no building or grade filter, shows
    /// the total in the section label and returns the table.
    /// </summary>
    protected DataTable LoadGradeAlerts()
    {
        string contactsAlertConfigurationGrading = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationGrading");
        DataTable dt_grading_alert_list = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + contactsAlertConfigurationGrading + ";");
        lbl_grades.Text = "Grade Alerts - " + dt_grading_alert_list.Rows.Count.ToString() + " records exist.";
        update_panel_grades.Update();
        return dt_grading_alert_list;
    }

    /// <summary>
    /// Also clears the low-balance textbox, so after a save or delete the limit has to be typed
    /// again before the next save.
    /// </summary>
    protected DataTable LoadLunchBalanceAlerts()
    {
        string contactsAlertConfigurationGrading = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationLunchBalance");
        txt_alert_lunch_balance.Text = "";
        DataTable dt_lunch_balance_alert_list = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + contactsAlertConfigurationGrading + ";");
        lbl_lunch_balance.Text = "Low Balance Limit - " + dt_lunch_balance_alert_list.Rows.Count.ToString() + " records exist.";
        update_panel_lunch_balance.Update();
        return dt_lunch_balance_alert_list;
    }

    /// <summary>
    /// Counts all attendance alert rows, across every building and grade, for the section label.
    /// </summary>
    protected DataTable LoadAttendanceAlerts()
    {
        string contactsAlertConfigurationAttendance = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationAttendance");
        DataTable dt_attendance_alert_list = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + contactsAlertConfigurationAttendance + ";");
        lbl_attendance.Text = "Period Attendance Alerts - " + dt_attendance_alert_list.Rows.Count.ToString() + " records exist.";
        return dt_attendance_alert_list;
    }

    /// <summary>
    /// Counts all missing-scores alert rows, across every building and grade, and refreshes that
    /// section's panel.
    /// </summary>
    protected DataTable LoadMissingScoresAlerts()
    {
        string contactsAlertConfigurationMissingScores = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationMissingScores");
        DataTable dt_missing_scores_alert_list = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + contactsAlertConfigurationMissingScores + ";");
        lbl_missing_scores.Text = "Missing Scores Alerts - " + dt_missing_scores_alert_list.Rows.Count.ToString() + " records exist.";
        update_panel_missing_scores.Update();
        return dt_missing_scores_alert_list;
    }

    protected void btn_save_missing_scores_Click(object sender, EventArgs e)
    {
        string contactsAlertConfigurationMissingScores = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationMissingScores");
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string contactsTable = "Contacts";
        string stucontactrefTable = "StuContactRef";
        string buildingnumber = ddl_buildings_missing_scores.SelectedValue;
        string gradelevel = ddl_grades_missing_scores.SelectedValue;
        bool IsMissingScoresCheck = cb_missing_scores.Checked;
        bool IsMissingScoresSMSCheck = cb_missing_scores_sms.Checked;

        // Selects one row per contact-student link of RecordType 1 for member students outside
        // grade 98, stamped with the two checkbox values and NOW(). The NOT IN tests skip any pair
        // whose family or whose student already has a row, so a repeated save adds only families
        // and students not yet present. Booleans go in through bool.ToString, as the words True
        // and False.
        string SqlCmd = "INSERT INTO " + contactsAlertConfigurationMissingScores +
            " (FamRefNum, StuRefNum, IsMissingScoresCheck, IsSMSMissingScoresCheck, UpdateDate) " +
            "SELECT c.FamRefnum, s.StuRefNum," + IsMissingScoresCheck.ToString() + ", " + IsMissingScoresSMSCheck.ToString() + ", NOW() " +
        "FROM " + contactsTable + " c " +
        "JOIN " + stucontactrefTable + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 1 " +
        "JOIN " + studentsTable + " s ON s.StuRefNum = scr.StuRefNum " +
        "WHERE s.IsMember = 1 AND s.Grade <> 98 " +
        "AND c.FamRefNum NOT IN (SELECT FamRefNum FROM " + contactsAlertConfigurationMissingScores + ") " +
        "AND s.StuRefNum NOT IN (SELECT StuRefNum FROM " + contactsAlertConfigurationMissingScores + ") ";

        // Filters are appended after the base WHERE, so each starts with AND; Convert.ToInt32
        // turns the dropdown value back into a number and throws FormatException if it is not
        // numeric. With building "3" and grade "All", only AND s.DbBuildingnumber = 3 is added.
        if (buildingnumber != "All")
        {
            SqlCmd = SqlCmd + "AND s.DbBuildingnumber = " + Convert.ToInt32(buildingnumber).ToString() + " ";
        }

        if (gradelevel != "All")
        {
            SqlCmd = SqlCmd + "AND s.Grade = " + Convert.ToInt32(gradelevel).ToString() + " ";
        }

        // The closing semicolon is added only after all optional filters, which must stay before
        // it.
        SqlCmd = SqlCmd + ";";

        TelmeLio.DataAccess.RunNonQueryTransaction(SqlCmd);

        // Counts again so the label includes the rows just inserted.
        LoadMissingScoresAlerts();
    }

    /// <summary>
    /// Deletes every row in the table, not only those matching the selected building and grade,
    /// then counts again for the label.
    /// </summary>
    protected void btn_delete_missing_scores_Click(object sender, EventArgs e)
    {
        string contactsAlertConfigurationMissingScores = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationMissingScores");
        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + contactsAlertConfigurationMissingScores + ";");
        LoadMissingScoresAlerts();
    }

    protected void btn_save_lunch_balance_Click(object sender, EventArgs e)
    {
        string contactsAlertConfigurationLunchBalance = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationLunchBalance");
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string contactsTable = "Contacts";
        string stucontactrefTable = "StuContactRef";
        // The text is parsed as a whole number and scaled by 100, so "12" becomes 1200. An empty
        // entry, or a decimal entry such as "12.50", throws FormatException at the inner ToInt32
        // before the decimal step is reached.
        int AlertLimitMoney = Convert.ToInt32(Convert.ToDecimal(Convert.ToInt32(txt_alert_lunch_balance.Text)) * 100);
        // Inserts one row per distinct family linked by RecordType 7 to at least one member
        // student, skipping families already in the table, with no building or grade filter. No
        // column list is given, so the values go in by position: family number, limit, then update
        // date.
        TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + contactsAlertConfigurationLunchBalance +
        " SELECT DISTINCT c.FamRefNum, " + AlertLimitMoney.ToString() + ", NOW() " +
        "FROM " + contactsTable + " c " +
        "JOIN " + stucontactrefTable + " scr ON c.FamRefNum = scr.FamRefNum AND RecordType = 7 " +
        "JOIN " + studentsTable + " s ON s.StuRefNum = scr.StuRefNum " +
        "WHERE s.IsMember = 1 " +
        "AND c.FamRefNum NOT IN (SELECT FamRefNum FROM " + contactsAlertConfigurationLunchBalance + ");");
        LoadLunchBalanceAlerts();
    }

    /// <summary>
    /// Empties the whole low-balance table, then the reload clears the textbox and shows the new
    /// count.
    /// </summary>
    protected void btn_delete_lunch_balance_Click(object sender, EventArgs e)
    {
        string contactsAlertConfigurationLunchBalance = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationLunchBalance");
        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + contactsAlertConfigurationLunchBalance + ";");
        LoadLunchBalanceAlerts();
    }

    protected void btn_save_attendance_Click(object sender, EventArgs e)
    {
        string contactsAlertConfigurationAttendance = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationAttendance");
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string contactsTable = "Contacts";
        string stucontactrefTable = "StuContactRef";
        string buildingnumber = ddl_buildings_attendance.SelectedValue;
        string gradelevel = ddl_grades_attendance.SelectedValue;
        bool IsAbsentCheck = cb_absent.Checked;
        bool IsTardyCheck = cb_tardy.Checked;
        bool IsAbsentSMSCheck = cb_absent_sms.Checked;
        bool IsTardySMSCheck = cb_tardy_sms.Checked;

        // Same shape as the missing-scores insert, with IncludeInAttendance = 1 added to the
        // member and grade tests and four flags taken from the absent and tardy checkboxes for
        // email and SMS; the same NOT IN tests skip families or students already present.
        string SqlCmd = "INSERT INTO " + contactsAlertConfigurationAttendance +
                " (FamRefNum, StuRefNum, IsAbsentCheck, IsTardyCheck, IsAbsentSMSCheck, IsTardySMSCheck, UpdateDate) " +
                "SELECT c.FamRefnum, s.StuRefNum, " + IsAbsentCheck.ToString() + ", " + IsTardyCheck.ToString() + ", " + IsAbsentSMSCheck.ToString() + ", " + IsTardySMSCheck.ToString() + ", NOW() " +
                "FROM " + contactsTable + " c " +
                "JOIN " + stucontactrefTable + " scr ON c.FamRefNum = scr.FamRefNum AND scr.RecordType = 1 " +
                "JOIN " + studentsTable + " s ON s.StuRefNum = scr.StuRefNum " +
                "WHERE s.IsMember = 1 AND s.IncludeInAttendance = 1 AND s.Grade <> 98 " +
                "AND c.FamRefNum NOT IN (SELECT FamRefNum FROM " + contactsAlertConfigurationAttendance + ") " +
                "AND s.StuRefNum NOT IN (SELECT StuRefNum FROM " + contactsAlertConfigurationAttendance + ") ";

        // Same optional building and grade filters as the missing-scores save, appended before the
        // closing semicolon.
        if (buildingnumber != "All")
        {
            SqlCmd = SqlCmd + "AND s.DbBuildingnumber = " + Convert.ToInt32(buildingnumber).ToString() + " ";
        }

        if (gradelevel != "All")
        {
            SqlCmd = SqlCmd + "AND s.Grade = " + Convert.ToInt32(gradelevel).ToString() + " ";
        }

        SqlCmd = SqlCmd + ";";

        TelmeLio.DataAccess.RunNonQueryTransaction(SqlCmd);

        LoadAttendanceAlerts();
    }

    /// <summary>
    /// Deletes every attendance alert row whatever building or grade is selected, then updates the
    /// count label.
    /// </summary>
    protected void btn_delete_attendance_Click(object sender, EventArgs e)
    {
        string contactsAlertConfigurationAttendance = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationAttendance");
        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + contactsAlertConfigurationAttendance + ";");
        LoadAttendanceAlerts();
    }

    protected void btn_save_grades_Click(object sender, EventArgs e)
    {
        string contactsAlertConfigurationGrading = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationGrading");
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string scheduleGradesTable = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string contactsTable = "Contacts";
        string stucontactrefTable = "StuContactRef";
        string buildingnumber = ddl_buildings_percentage.SelectedValue;
        string gradelevel = ddl_grades_percentage.SelectedValue;
        double percentage = Convert.ToDouble(txt_percentage.Text);

        // Joining ScheduleGrades gives one row per course and section of each member student, each
        // with the same AlertPercentage; DISTINCT drops exact duplicates. This query has no Grade
        // <> 98 test, and IsMember sits in the join condition instead of the WHERE clause; the NOT
        // IN tests work as in the other saves.
        string SqlCmd = "INSERT INTO " + contactsAlertConfigurationGrading +
         " (FamRefNum, StuRefNum, CourseNumber, CourseSectionID, AlertPercentage, UpdateDate) " +
         "SELECT DISTINCT c.FamRefnum, s.StuRefNum, sg.Courses, sg.Sections," + percentage.ToString() + ", NOW() " +
         "FROM " + contactsTable + " c " +
         "JOIN " + stucontactrefTable + " scr ON c.FamRefnum = scr.FamRefnum AND scr.RecordType = 1 " +
         "JOIN " + studentsTable + " s ON s.StuRefNum = scr.StuRefNum " +
         "JOIN " + scheduleGradesTable + " sg ON s.StuRefNum = sg.StuRefNum AND s.IsMember = 1 " +
         "WHERE c.FamRefNum NOT IN (SELECT FamRefNum FROM " + contactsAlertConfigurationGrading + ") " +
         "AND s.StuRefNum NOT IN (SELECT StuRefNum FROM " + contactsAlertConfigurationGrading + ") ";

        // The building and grade filters narrow which students are matched, in the same way as in
        // the attendance and missing-scores saves.
        if (buildingnumber != "All")
        {
            SqlCmd = SqlCmd + "AND s.DbBuildingnumber = " + Convert.ToInt32(buildingnumber).ToString() + " ";
        }

        if (gradelevel != "All")
        {
            SqlCmd = SqlCmd + "AND s.Grade = " + Convert.ToInt32(gradelevel).ToString() + " ";
        }

        SqlCmd = SqlCmd + ";";

        TelmeLio.DataAccess.RunNonQueryTransaction(SqlCmd);

        LoadGradeAlerts();
    }

    /// <summary>
    /// Removes every grading alert row, whatever building and grade are selected, then updates the
    /// count label.
    /// </summary>
    protected void btn_delete_grades_Click(object sender, EventArgs e)
    {
        string contactsAlertConfigurationGrading = SqlTableDefinitions.GetAYearTablename("ContactsAlertConfigurationGrading");
        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + contactsAlertConfigurationGrading + ";");
        LoadGradeAlerts();
    }

}
