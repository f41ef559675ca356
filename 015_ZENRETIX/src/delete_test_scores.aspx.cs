/*
 * Deletes test score rows for one test, or for every test in a category, on a single date, with a
 * confirmation step before the delete. Loading fills the category list, then that category's tests
 * with an 'All Tests/Subtests' entry, then the dates that have scores for the selection; changing
 * either list reruns the later steps in that order. The prepare button is enabled only when the
 * typed date appears in the listed dates. Prepare counts the matching scores and students and
 * shows a verify panel; verify builds the same TestID filter and deletes the rows; cancel hides
 * the panel.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Adapters;
using Ionic.Zip;

using Telerik.Web.UI;
using MySql.Data;
using MySql.Data.MySqlClient;
using iTextSharp.text;
using iTextSharp.text.pdf;

using GalmeNia;
using TelmeLio;
using Lic_Specs;


public partial class delete_test_scores : System.Web.UI.Page
{
    /// <summary>
    /// Set on every load from the current building's license number, converted to a short.
    /// </summary>
    short current_building_number;

    protected void Page_Load(object sender, EventArgs e)
    {
        // set values for this building instance of program
        current_building_number = Convert.ToInt16(Lic_Specs.Lic_Specs.CurrentBuildingSpecs().lic_Number);

        if (!Page.IsPostBack)
        {
            pnl_notindistrict.Visible = true;
            pnl_indistrict.Visible = false;

            btn_prepare.Enabled = false;

            // The order is required: the test list reads the category just selected, and the date
            // list reads both selections.
            LoadTestCategory();
            LoadTestsByCategory();
            SetTestDates();
            btn_prepare.Enabled = false;
        }
    }

    /// <summary>
    /// A new category makes the current test list stale, so the tests are reloaded before the
    /// dates.
    /// </summary>
    protected void ddl_test_category_clicked(Object sender, EventArgs e)
    {
        LoadTestsByCategory();
        SetTestDates();
    }

    protected void ddl_test_name_clicked(Object sender, EventArgs e)
    {
        SetTestDates();
    }

    protected void LoadTestCategory()
    {
        string codestable = "Static_TestCodes";
        string categoriestable = "static_test_categories";
        CurrentUserSettings curruser = (CurrentUserSettings) Session["currUserObject"];

        // The join to the codes table and the grouping by CategoryNumber list only categories that
        // have at least one test code, once each.
        DataTable data = DataAccess.RunSqlQuerywithDataTable(
            "SELECT c.CategoryName,  c.CategoryNumber,  c.RecordType " +
            "FROM " + categoriestable + " c JOIN " + codestable + " t ON t.CategoryNumber=c.CategoryNumber " +
            "GROUP BY c.CategoryNumber ORDER BY c.CategoryName"
        );

        ddl_test_category.DataTextField = "CategoryName";
        ddl_test_category.DataValueField = "CategoryNumber";
        ddl_test_category.DataSource = data;
        ddl_test_category.DataBind();

        // Otherwise the first category in name order is selected.
        if (data.Rows.Count == 0) { ddl_test_category.SelectedValue = "0"; }
        else { ddl_test_category.SelectedValue = Convert.ToString(data.Rows[0]["CategoryNumber"]); }
    }

    protected void LoadTestsByCategory()
    {
        string codestable = "Static_TestCodes";
        string currValue = ddl_test_category.SelectedValue;
        // Convert.ToInt32 turns the selected value into a number before it goes into the SQL; a
        // non-numeric value throws a FormatException.
        DataTable data = DataAccess.RunSqlQuerywithDataTable(
            "SELECT CONCAT(TestName, ' - ', Description) as TestName,  TestID,  RecordType  " + 
            "FROM " + codestable + " WHERE CategoryNumber=" + Convert.ToInt32(currValue) + " " +
            "ORDER BY TestName;"
        );

        // The items are cleared before binding and the 'ALL' entry is inserted after it, so 'ALL'
        // always sits at index 0.
        ddl_test_name.Items.Clear();
        ddl_test_name.DataTextField = "TestName";
        ddl_test_name.DataValueField = "TestID";
        ddl_test_name.DataSource = data;
        ddl_test_name.DataBind();
        ddl_test_name.Items.Insert(0, new ListItem("All Tests/Subtests", "ALL"));

        // 'ALL' becomes the default whenever the category has tests.
        if (data.Rows.Count == 0) { ddl_test_name.SelectedValue = "0"; }
        else { ddl_test_name.SelectedValue = "ALL"; }
    }

    protected void SetTestDates()
    {
        // Get tables
        string scoresTable = "TestScores";
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string codesTable = "Static_TestCodes";

        // Get current values
        string currCategoryValue = ddl_test_category.SelectedValue;
        // 'ALL' filters the dates by the category's codes; any other value filters by that TestID.
        string currNameValue = ddl_test_name.SelectedValue;

        // Create query
        string command = 
            "SELECT DISTINCT Date_Format(ts.Date, '%Y-%m-%d') AS TestDate, " +
            "       Date_Format(ts.Date, '%Y/%m/%d') AS TestDateSort " +
            "FROM " + scoresTable + " ts " +
            " LEFT JOIN " + studentsTable + " s ON s.sturefnum = ts.sturefnum " +
            " LEFT JOIN " + codesTable + " tc ON ts.TestID = tc.TestID ";
        // The joins are LEFT JOINs, but the WHERE on tc columns keeps only scores whose TestID
        // exists in the codes table.
        if (currNameValue == "ALL") { command = command + " WHERE tc.CategoryNumber = '" + MySqlHelper.EscapeString(currCategoryValue) + "'"; }
        else { command = command + "WHERE tc.TestID = '" + MySqlHelper.EscapeString(currNameValue) + "'"; }
        // The year-month-day form is fixed-width, so the descending text sort is also newest-first
        // by date.
        command += " ORDER BY TestDateSort DESC;";
        DataTable data = DataAccess.RunSqlQuerywithDataTable(command);

        string message = "";
        // Each date is followed by '; ', and the trim below removes only the last space, so two
        // dates A and B give 'A; B;'.
        for (int i = 0; i < data.Rows.Count; i++)
        {
            message += data.Rows[i]["TestDate"].ToString() + "; ";
        }
        if (message.Length > 0) { message = message.Substring(0, message.Length - 1); }
        lbl_test_date_info.Text = message;

        update_panel_overall.Update();
    }


    protected void txt_date_OnTextChanged(Object sender, EventArgs e)
    {
        string temp = txt_date.Text;
        // Contains is a substring test against the listed dates, so any non-blank text found
        // inside that list enables the button. Full dates must be typed in yyyy-mm-dd form.
        bool cond1 = lbl_test_date_info.Text.Contains(temp) && temp.Trim() != "";
        btn_prepare.Enabled = cond1;
        update_panel_overall.Update();
    }

    protected void btn_prepare_Click(Object sender, EventArgs e)
    {
        // Get tables
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string scoresTable = "TestScores";
        string codesTable = "Static_TestCodes";

        // Get values
        string currTestDate = MySqlHelper.EscapeString(txt_date.Text);

        // Exposes panels
        pnl_verify.Visible = true;

        // Query Logic
        string test_id_condition = "";
        // This builds the WHERE clause shared by both counting queries. The date condition is
        // added with AND, so the clause has to begin with WHERE.
        if (ddl_test_name.SelectedValue != "ALL") { test_id_condition = " WHERE ts.TestID = '" + MySqlHelper.EscapeString(ddl_test_name.SelectedValue) + "'"; }
        else
        {
            string currCategory = ddl_test_category.SelectedValue;
            DataTable codesdata = DataAccess.RunSqlQuerywithDataTable(
                "SELECT CONCAT(TestName, ' - ', Description) as TestName,  TestID,  RecordType  " + 
                "FROM " + codesTable + " WHERE CategoryNumber=" + Convert.ToInt32(currCategory) + " " +
                "ORDER BY TestName;"
            );
            test_id_condition = " WHERE ts.TestID IN (";
            for (int i2 = 0; i2 < codesdata.Rows.Count; i2++)
            {
                // The TestIDs are added unquoted, each followed by ', '.
                test_id_condition = test_id_condition + codesdata.Rows[i2]["TestID"].ToString() + ", ";
            }
            // Cuts the trailing ', ' and closes the list, e.g. IDs 4 and 9 give ' WHERE ts.TestID
            // IN (4, 9) '.
            if (test_id_condition.Length > 0) { test_id_condition = test_id_condition.Substring(0, test_id_condition.Length - 2) + ") "; }
        }

        // Get scores
        DataTable scoresdata = DataAccess.RunSqlQuerywithDataTable(
            "SELECT ts.AutoSequenceID, ts.TestID, Date_Format(ts.Date, '%c/%e/%Y') AS TestDate, " +
            "Date_Format(ts.CreationDate, '%c/%e/%Y') AS CreationDate " +
            "FROM " + scoresTable + " ts " +
            test_id_condition + " " +
            "AND ts.Date = '" + currTestDate + "';"
        );

        // Get students
        DataTable studentsdata = DataAccess.RunSqlQuerywithDataTable(
            "SELECT DISTINCT s.LastName, s.FirstName " +
            "FROM " + scoresTable + " ts " +
            " LEFT JOIN " + studentsTable + " s ON s.StuRefNum = ts.StuRefNum " +
            test_id_condition + " " +
            "AND ts.Date = '" + currTestDate + "';"
        );

        // Exposes message
        string mess1 = "You have selected to delete " + scoresdata.Rows.Count.ToString() + " test scores for " + studentsdata.Rows.Count.ToString() + " students";
        // The display text is used here, so it reads 'All Tests/Subtests' when ALL is selected.
        string mess2 = "for test/assessment " + ddl_test_name.SelectedItem.Text;
        string mess3 = "";

        // The student count is the number of DISTINCT last and first name pairs, so two students
        // with identical names count as one.
        lbl_perform_verify.Text = mess1;
        lbl_perform_verify2.Text = mess2;
        lbl_perform_verify3.Text = mess3;

        // Updates the UI
        update_panel_overall.Update();
        // Both panels are refreshed so the verify panel and its messages appear.
        update_panel_verify.Update();
    }

    /// <summary>
    /// Rebuilds the filter from the current selections and date box rather than from what prepare
    /// counted.
    /// </summary>
    protected void btn_verify_Click(Object sender, EventArgs e)
    {
        // Get tables
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string scoresTable = "TestScores";
        string codesTable = "Static_TestCodes";

        // Get values
        string currTestDate = MySqlHelper.EscapeString(txt_date.Text);

        pnl_verify.Visible = true;

        string test_id_condition = "";
        // No ts alias is used here because the DELETE names the table directly.
        if (ddl_test_name.SelectedValue != "ALL") { test_id_condition = " WHERE TestID = '" + MySqlHelper.EscapeString(ddl_test_name.SelectedValue) + "'"; }
        else
        {
            string currCategory = ddl_test_category.SelectedValue;
            DataTable codesdata = DataAccess.RunSqlQuerywithDataTable(
                "SELECT CONCAT(TestName, ' - ', Description) as TestName,  TestID,  RecordType  " +
                        "FROM " + codesTable + " WHERE CategoryNumber=" + Convert.ToInt32(currCategory) + " " +
                        "ORDER BY TestName;"
            );
            test_id_condition = " WHERE TestID IN (";
            for (int i2 = 0; i2 < codesdata.Rows.Count; i2++)
            {
                test_id_condition = test_id_condition + codesdata.Rows[i2]["TestID"].ToString() + ", ";
            }
            if (test_id_condition.Length > 0) { test_id_condition = test_id_condition.Substring(0, test_id_condition.Length - 2) + ") "; }
        }

        // A single DELETE, run through the transaction helper, removes every matching score for
        // the typed date.
        DataAccess.RunNonQueryTransaction(
            "DELETE FROM " + scoresTable + " " + 
            test_id_condition + " " +
            "AND Date = '" + currTestDate + "';"
        );

        // The alert is registered through ScriptManager so it runs after a partial-page postback.
        ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "CompletedScript", "<script language='javascript'>alert('Successfully deleted test score records.'); </script>", false);

        // The verify panel and its messages are reset, so another delete needs a new prepare.
        pnl_verify.Visible = false;
        lbl_perform_verify.Text = "";
        lbl_perform_verify2.Text = "";
        lbl_perform_verify3.Text = "";

        update_panel_overall.Update();
        update_panel_verify.Update();
    }

    protected void btn_cancel_Click(Object sender, EventArgs e)
    {
        // Nothing is deleted here; the verify panel is only hidden and cleared.
        pnl_verify.Visible = false;
        lbl_perform_verify.Text = "";
        lbl_perform_verify2.Text = "";
        lbl_perform_verify3.Text = "";

        update_panel_overall.Update();
        update_panel_verify.Update();
    }

    /// <summary>
    /// Classifies the text as month/day/year, month/year or year and returns it quoted for MySQL.
    /// datetype reports the matched form, or -1 when none matches.
    /// </summary>
    protected string ParseAssessmentDate(string imm_date, out short datetype)
    {
        string ret = "";
        imm_date = imm_date.Trim();
        // Blank input becomes today's short date string, which matches the full pattern only if
        // the culture writes dates as m/d/yyyy.
        if (imm_date == "") { imm_date = DateTime.Today.ToShortDateString(); }

        datetype = -1;
        string full_pattern1 = @"^(([1-9])|(0[1-9])|(1[0-2]))/(([0-9])|([0-2][0-9])|(3[0-1]))/(([0-9][0-9])|((19|20)[0-9][0-9]))$";
        string month_pattern2 = @"^(([1-9])|(0[1-9])|(1[0-2]))/(([0-9][0-9])|((19|20)[0-9][0-9]))$";
        string year_pattern3 = @"^(([0-9][0-9])|((19|20)[0-9][0-9]))$";

        RegexStringValidator temp1 = new RegexStringValidator(full_pattern1);
        RegexStringValidator temp2 = new RegexStringValidator(month_pattern2);
        RegexStringValidator temp3 = new RegexStringValidator(year_pattern3);

        // Validate throws on a mismatch, so each try sets datetype only when its pattern matches.
        // The three forms have two, one and zero slashes, so at most one of them matches, e.g.
        // '3/2024' gives datetype 1.
        try { temp1.Validate(imm_date); datetype = 0; }
        catch { }

        try { temp2.Validate(imm_date); datetype = 1; }
        catch { }

        try { temp3.Validate(imm_date); datetype = 2; }
        catch { }

        // When no pattern matches, ret stays an empty string.
        if (imm_date.Length > 0)
        {
            if (datetype == 0) { ret = "'" + Common_thread_safe.ReformatDateForMySQL(imm_date) + "'"; }
            else if (datetype == 1) { ret = "'" + Common_thread_safe.ReformatDateForMySQL_NoDay(imm_date) + "'"; }
            else if (datetype == 2) { ret = "'" + Common_thread_safe.ReformatDateForMySQL_NoDayOrMonth(imm_date) + "'"; }
        }
        else { ret = "'" + DateTime.Today.ToShortDateString() + "'"; }

        return ret;
    }
}
