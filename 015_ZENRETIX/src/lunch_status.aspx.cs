/*
 * Builds a web report of each student's meal-price status (free, reduced or pay), plus adults and
 * status mismatches, for a chosen building, pricing group and date span, and exports the same
 * student rows as a comma-separated file. Page_Load fills the filter controls on the first
 * request. btn_search_Click builds one grade and building filter, runs several SQL queries and
 * merges them in memory into one row per student. It then splits those rows into status buckets
 * while tallying certification categories, stores the tallies in hidden fields and binds the
 * repeaters. Each repeater's ItemDataBound handler copies the tallies into its header and footer,
 * so the hidden fields must be filled before binding. RunLunchStatusExport repeats the same
 * query-and-merge steps with Reason and Details columns and hands the result to
 * CreateExportDataTable through session state.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Configuration;
using PrireTia;
using GalmeNia;
using TelmeLio;
using ZENRETIXSecSetup;
using SelroTro;
using AjaxControlToolkit;

public class lunch_status : System.Web.UI.Page
{
    protected System.Web.UI.UpdatePanel update_panel_search;
    protected System.Web.UI.WebControls.PlaceHolder ph_building;
    protected System.Web.UI.WebControls.Label lbl_building;
    /// <summary>
    /// Values are building numbers, and the code parses the selected one with Convert.ToInt32. The
    /// value "0" belongs to the "All" entry; it leaves the building filter out of every query, so
    /// results span all buildings.
    /// </summary>
    protected System.Web.UI.WebControls.DropDownList ddl_building;
    protected System.Web.UI.WebControls.Label lbl_price_groups;
    protected System.Web.UI.WebControls.DropDownList ddl_price_groups;
    protected System.Web.UI.WebControls.Label lbl_date_from;
    protected System.Web.UI.WebControls.TextBox txt_date_from;
    protected System.Web.UI.WebControls.ImageButton img_btn1;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected System.Web.UI.WebControls.Label lbl_date_to;
    protected System.Web.UI.WebControls.TextBox txt_date_to;
    protected System.Web.UI.WebControls.ImageButton img_btn2;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender2;
    protected System.Web.UI.WebControls.Label lbl_sort_options;
    /// <summary>
    /// Holds the sort choice for the free list: "DN" sorts by transaction description descending
    /// and then by name, while any other value sorts by name only. The choice is saved as a user
    /// preference on each search and restored on first load.
    /// </summary>
    protected System.Web.UI.WebControls.RadioButtonList rbl_rbl_sort_options;
    /// <summary>
    /// When checked, each report row gets a joined ethnicity text from MakeEthnicityString, and the
    /// repeaters and export show an ethnicity column. The setting is saved with the sort option on
    /// every search.
    /// </summary>
    protected System.Web.UI.WebControls.CheckBox cb_ethnicity;
    protected System.Web.UI.WebControls.Button btn_search;
    /// <summary>
    /// Starts disabled on first load and is enabled only after a search has bound results.
    /// </summary>
    protected System.Web.UI.WebControls.Button btn_print;
    protected System.Web.UI.WebControls.Button btn_export;
    protected progress ucProgress;
    protected System.Web.UI.WebControls.Panel pnl_data;
    protected System.Web.UI.UpdatePanel update_panel_data;
    /// <summary>
    /// This hidden field and the ones below it carry summary sentences and category counts from
    /// btn_search_Click to the repeater footers, which read them while the repeaters bind. Being
    /// hidden inputs, their values are also posted back with the form.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_attendance_string_free;
    protected System.Web.UI.WebControls.HiddenField hdn_attendance_string_reduced;
    protected System.Web.UI.WebControls.HiddenField hdn_attendance_string_pay;
    protected System.Web.UI.WebControls.HiddenField hdn_attendance_string_adult;
    /// <summary>
    /// Holds the mismatch sentence built from FindStatusDiscrepancies; the discrepancy repeater's
    /// footer shows it.
    /// </summary>
    protected System.Web.UI.WebControls.HiddenField hdn_student_discrepancy_string;
    protected System.Web.UI.WebControls.HiddenField hdn_student_direct_certified;
    protected System.Web.UI.WebControls.HiddenField hdn_student_direct_certified_SNAP;
    protected System.Web.UI.WebControls.HiddenField hdn_student_direct_certified_TANF;
    protected System.Web.UI.WebControls.HiddenField hdn_student_direct_certified_FDPIR;
    protected System.Web.UI.WebControls.HiddenField hdn_student_direct_certified_Foster;
    protected System.Web.UI.WebControls.HiddenField hdn_student_direct_certified_Migrant;
    protected System.Web.UI.WebControls.HiddenField hdn_student_runaway_homeless_headstart;
    protected System.Web.UI.WebControls.HiddenField hdn_student_direct_certified_medicaid;
    protected System.Web.UI.WebControls.HiddenField hdn_student_direct_certified_other;
    protected System.Web.UI.WebControls.HiddenField hdn_student_direct_certified_SNAP_letter_method;
    protected System.Web.UI.WebControls.HiddenField hdn_student_direct_certified_no_details;
    protected System.Web.UI.WebControls.HiddenField hdn_student_direct_certified_reduced;
    protected System.Web.UI.WebControls.HiddenField hdn_student_direct_certified_reduced_medicaid;
    protected System.Web.UI.WebControls.HiddenField hdn_student_direct_certified_reduced_other;
    protected System.Web.UI.WebControls.HiddenField hdn_student_approved_for_free;
    protected System.Web.UI.WebControls.HiddenField hdn_student_approved_for_free_categorically_eligible;
    protected System.Web.UI.WebControls.HiddenField hdn_student_approved_for_free_based_on_income_and_or_household_size;
    protected System.Web.UI.WebControls.HiddenField hdn_student_approved_for_free_FDPIR;
    protected System.Web.UI.WebControls.HiddenField hdn_student_approved_for_free_no_details;
    protected System.Web.UI.WebControls.HiddenField hdn_student_approved_for_reduced;
    protected System.Web.UI.WebControls.HiddenField hdn_student_approved_for_reduced_based_on_income_and_or_household_size;
    protected System.Web.UI.WebControls.HiddenField hdn_student_approved_for_reduced_no_details;
    /// <summary>
    /// The free, reduced and pay repeaters each bind to a DataSet whose relation named "StuRefNum"
    /// feeds a nested repeater of status changes. The adult and discrepancy repeaters bind plain
    /// tables.
    /// </summary>
    protected System.Web.UI.WebControls.Repeater rpt_lunch_status_free;
    protected System.Web.UI.WebControls.Repeater rpt_lunch_status_reduced;
    protected System.Web.UI.WebControls.Repeater rpt_lunch_status_pay;
    protected System.Web.UI.WebControls.Repeater rpt_lunch_status_adult;
    protected System.Web.UI.WebControls.Repeater rpt_lunch_status_discrepancy;
    protected System.Web.UI.UpdatePanel update_panel_classroom_position;
    protected System.Web.UI.WebControls.Label lbl_meal_eligibility_priorities_note;
    /// <summary>
    /// Filled by BuildMealEligibilityPrioritiesList with one row per priority for the current state
    /// reporting value.
    /// </summary>
    protected System.Web.UI.WebControls.GridView gv_meal_eligibility_priorities;
    protected System.Web.UI.UpdatePanel update_panel_QuickLinks;
    protected System.Web.UI.WebControls.PlaceHolder pnl_meal_eligibility_priorities;
    protected System.Web.UI.WebControls.LinkButton lb_show_meal_eligibility_priorities;

    /**************************************************************************/

    protected void Page_Load(object sender, EventArgs e)
    {
        // A file download cannot be returned from an asynchronous partial postback, so the export
        // button is made to cause a full postback. This is done on every request, outside the
        // first-load test, because the registration does not carry over between requests.
        ScriptManager.GetCurrent(Page).RegisterPostBackControl(btn_export);

        // First-request setup only. On postbacks the list items and text boxes are restored from
        // the posted form and view state, so running this again would add duplicate building
        // entries and reset the user's dates.
        if (!IsPostBack)
        {
            // The state reporting value decides below whether the eligibility priorities panel is
            // shown.
            int stateRpting = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;

            CurrentUserSettings.GetCurrentUserPriv(9);
            CurrentUserSettings.GetCurrentUserPriv(12);

            // The session value must hold a boxed Int16. The cast unboxes it, so a value stored
            // under any other numeric type would throw here.
            Int16 numberSites = (Int16)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            // The "All" entry is offered only when more than two sites are licensed. Choosing it
            // gives a building number of 0, and then sql_bldg stays empty in every query.
            if (numberSites > 2)
            {
                this.ddl_building.Items.Add(new ListItem("All", "0"));
            }

            // Each entry reads "number - name" and uses the building number as its value. That
            // value is parsed as an integer later, so it must be numeric text.
            for (int i = 0; i < numberSites; i++)
            {
                this.ddl_building.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number));
            }

            // Drops the entry whose value is "000", so it can never be picked as a report
            // building.
            ddl_building.Items.Remove(ddl_building.Items.FindByValue("000"));

            // Restores the building chosen elsewhere in the session. A missing session value
            // converts to 0 and selects the first entry.
            ddl_building.SelectedIndex = Convert.ToInt32(Session["buildingIndex"]);
            // The building chooser only appears for a district login, and the data panel is sized
            // differently in the two cases.
            if (Lic_Specs.LoggedIntoDistrict())
            {
                ph_building.Visible = true;
                pnl_data.Height = Unit.Pixel(550);
            }
            else
            {
                pnl_data.Height = Unit.Pixel(580);
            }

            // Binds the pricing groups and preselects the first one, so btn_search_Click always
            // has a group id to look up.
            LoadPricingGroups();

            //set calendars
            string date_from, date_to;
            // Builds today's date as month/day/year without zero padding; for example, month 3 and
            // day 7 give "3/7/" followed by the year. Both boxes get the same value, so the
            // default span is a single day.
            date_from = DateTime.Now.Date.Month.ToString() + '/' + DateTime.Now.Date.Day.ToString() + '/' + DateTime.Now.Date.Year.ToString();
            txt_date_from.Text = date_from;
            txt_date_to.Text = date_from;

            string date_from_id, date_to_id;
            date_from_id = this.txt_date_from.ClientID.ToString();
            this.btn_search.Attributes.Add("onclick", "return IsRequiredDate('" + date_from_id + "');");
            date_to_id = this.txt_date_to.ClientID.ToString();
            this.btn_search.Attributes.Add("onclick", "return IsRequiredDate('" + date_to_id + "');");

            // Printing stays off until btn_search_Click has bound data and re-enables it.
            btn_print.Enabled = false;

            // Restores the ethnicity choice, defaulting to unchecked. The key must match the one
            // Save_Lunch_Status_Prefs writes.
            cb_ethnicity.Checked = Common.LoadPreference("LunchStatus_IncludeRaceEthnicity", false);
            Load_Lunch_Status_Prefs();

            // The grid is always built, but BuildMealEligibilityPrioritiesList adds rows only for
            // reporting values 4 and 5. Hiding the panel for every other value keeps an empty grid
            // out of view.
            BuildMealEligibilityPrioritiesList();
            pnl_meal_eligibility_priorities.Visible = (stateRpting == 4 || stateRpting == 5);
        }
    }

    /**************************************************************************/

    protected void BuildMealEligibilityPrioritiesList()
    {
        // Read again here rather than passed in, so the method works the same whether or not
        // Page_Load calls it.
        int stateRpting = Lic_Specs.CurrentBuildingSpecs().lic_StateRpting;

        // A two-column table of priority number and description, bound straight to the grid. Row
        // order is the displayed priority order.
        DataTable dt_meps = new DataTable();
        DataColumn dt_col = new DataColumn();

        dt_col = new DataColumn();
        dt_col.DataType = Type.GetType("System.Int64");
        dt_col.ColumnName = "MealEligibilityPriority";
        dt_meps.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = Type.GetType("System.String");
        dt_col.ColumnName = "MealEligibilityDescription";
        dt_meps.Columns.Add(dt_col);

        if (stateRpting == 4) //IA
        {
            // The numbers are given as strings, and the Int64 column type converts them to numbers
            // when each row is added.
            dt_meps.Rows.Add(new object[] { "1", "Direct Certification by Food Assistance (SNAP)" });
            dt_meps.Rows.Add(new object[] { "2", "Direct Certification by FIP (TANF)" });
            dt_meps.Rows.Add(new object[] { "3", "Direct Certification by Foster Status" });
            dt_meps.Rows.Add(new object[] { "4", "Direct Certification by Migrant Status" });
            dt_meps.Rows.Add(new object[] { "5", "Direct Certification by Other - Free Status" });
            dt_meps.Rows.Add(new object[] { "6", "Free eligibility by application" });
            dt_meps.Rows.Add(new object[] { "7", "Direct Certification by Other - Reduced Price" });
            dt_meps.Rows.Add(new object[] { "8", "Reduced price eligibility by application" });
        }
        else if (stateRpting == 5) //WI
        {
            dt_meps.Rows.Add(new object[] { "1", "Direct Certification - Food Share (SNAP) (S)" });
            dt_meps.Rows.Add(new object[] { "2", "Direct Certification - Food Share and W-2 Cash Benefits (SNAP & TANF) (O)" });
            dt_meps.Rows.Add(new object[] { "3", "Direct Certification - W-2 Cash Benefits (TANF) (T)" });
            dt_meps.Rows.Add(new object[] { "4", "Direct Certification - FDPIR (coming soon) (G)" });
            dt_meps.Rows.Add(new object[] { "5", "Direct Certification - Foster Status (E)" });
            dt_meps.Rows.Add(new object[] { "6", "Direct Certification - Medicaid-free (M)" });
            dt_meps.Rows.Add(new object[] { "7", "Free eligibility by application" });
            dt_meps.Rows.Add(new object[] { "8", "Direct Certification - Medicaid-reduced (Z)" });
            dt_meps.Rows.Add(new object[] { "9", "Reduced price eligibility by application" });
        }

        // For any reporting value other than 4 or 5, no rows were added and the grid binds an
        // empty table.
        gv_meal_eligibility_priorities.DataSource = dt_meps;
        gv_meal_eligibility_priorities.DataBind();
    }

    /**************************************************************************/

    protected void LoadPricingGroups()
    {
        // The same source is queried again in btn_search_Click and RunLunchStatusExport to read
        // the selected group's FromGrade and ToGrade bounds. Those reads are keyed by the
        // PricingGroupID bound here as each item's value.
        DataTable dt_remap = SelroTro.Lunch.LoadPricingGroups();

        this.ddl_price_groups.DataValueField = "PricingGroupID";
        this.ddl_price_groups.DataTextField = "GroupDescription";
        this.ddl_price_groups.DataSource = dt_remap;
        this.ddl_price_groups.DataBind();
        // Selecting the first group guarantees a selected value for the later Convert.ToInt32 in
        // the search and export handlers.
        this.ddl_price_groups.SelectedIndex = 0;
    }

    /**************************************************************************/

    protected DataTable FindStatusDiscrepancies(int grade_from, int grade_to, int price_group_id)
    {
        // Year-specific table names come from GetAYearTablename, while the kindergarten group and
        // contact tables use fixed names.
        string tableNameStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tableNameStudentLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string tableNameStudentLunchTransactions = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string tableNameKindergartenGroups = "static_kindergartengroups";
        string tableNameStudentContactInformation = "StuContactRefOther";

        // A value of 0 means all buildings and leaves sql_bldg as a bare space.
        int buildingNumber = Convert.ToInt32(this.ddl_building.SelectedValue);

        // Output schema for the discrepancy repeater. Ethnicity stays empty unless the ethnicity
        // box is checked.
        DataTable dt_discrepancies = new DataTable();
        DataColumn dt_col = new DataColumn();

        dt_col.DataType = Type.GetType("System.Int64");
        dt_col.ColumnName = "StudentID";
        dt_discrepancies.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = Type.GetType("System.String");
        dt_col.ColumnName = "StudentName";
        dt_discrepancies.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = Type.GetType("System.String");
        dt_col.ColumnName = "GradeName";
        dt_discrepancies.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = Type.GetType("System.String");
        dt_col.ColumnName = "Ethnicity";
        dt_discrepancies.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = Type.GetType("System.String");
        dt_col.ColumnName = "Discrepancy";
        dt_discrepancies.Columns.Add(dt_col);

        // Defaults to a single space rather than empty, so the text glued on either side of it
        // still has a separator.
        string sql_bldg = " ";
        if (buildingNumber != 0)
            sql_bldg = "AND s.DbBuildingNumber = " + buildingNumber.ToString() + " ";

        // Selects students in the grade range whose stored meal status is R or F. Unlike the
        // search, it filters on Grade alone, with no kindergarten-group clause. IFNULL on the
        // middle name is needed because MySQL's CONCAT returns NULL when any argument is NULL. The
        // ORDER BY ignores apostrophes in last names.
        string sql_statement_students = "SELECT s.StuRefNum , s.StudentID , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName , Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName " +
                                                ", sl.LunchStatus " +
                                                ", scr.EthnicityHispanic, scr.EthnicityIndian, scr.EthnicityAsian, scr.EthnicityPacificIslander, scr.EthnicityBlack, scr.EthnicityWhite, '' AS Ethnicity " +
                                                "FROM " + tableNameStudents + " s JOIN " + tableNameStudentLunch + " sl ON s.StuRefNum = sl.StuRefNum " +
                                                "LEFT JOIN " + tableNameKindergartenGroups + " kg ON kg.KindergartenGroupType = s.KinderGartenGroup " +
                                                "LEFT JOIN " + tableNameStudentContactInformation + " scr ON s.StuRefNum = scr.StuRefNum " +
                                                "WHERE s.Grade BETWEEN " + grade_from.ToString() + " AND " + grade_to.ToString() + " " +
                                                "AND sl.LunchStatus IN ('R', 'F') " + sql_bldg +
                                                "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";


        // Reads the undeleted type-2 rows, the same rows the search uses to set each student's
        // status. They are ordered by student and newest first, so each student's first row is
        // treated as the latest change.
        string sql_statement_transactions = "SELECT s.StuRefNum , t.LunchStatus , t.TransactionDate " +
                                                "FROM " + tableNameStudents + " s JOIN " + tableNameStudentLunchTransactions + " t ON s.StuRefNum = t.StuRefNum " +
                                                "WHERE t.TransactionType = 2 " +
                                                "AND s.Grade BETWEEN " + grade_from.ToString() + " AND " + grade_to.ToString() + " " +
                                                "AND t.IsBeenDeleted = 0 " + sql_bldg +
                                                "ORDER BY t.StuRefNum, t.TransactionDate DESC;";


        // Both result sets are fetched once and matched per student in memory, rather than joined
        // in SQL.
        DataTable dt_students = DataAccess.RunSqlQuerywithDataTable(sql_statement_students);
        DataTable dt_transactions = DataAccess.RunSqlQuerywithDataTable(sql_statement_transactions);

        for (int i = 0; i < dt_students.Rows.Count; i++)
        {
            long stuRefNum = Convert.ToInt64(dt_students.Rows[i]["StuRefNum"]);
            long studentID = Convert.ToInt64(dt_students.Rows[i]["StudentID"]);
            string studentName = dt_students.Rows[i]["StudentName"].ToString();
            string grade = dt_students.Rows[i]["GradeName"].ToString();
            string ethnicity = "";
            string currLunchStatus = dt_students.Rows[i]["LunchStatus"].ToString();
            // A DataTable filter on the numeric key. It scans the whole transaction table for
            // every student, so the cost grows with students times transactions.
            DataRow[] dr_row_trans = dt_transactions.Select("StuRefNum = " + stuRefNum.ToString());

            if (cb_ethnicity.Checked)
                ethnicity = MakeEthnicityString(dt_students.Rows[i]);

            if (dr_row_trans.Length != 0)
            {
                // The first matching row is taken as the latest change because the query returned
                // each student's rows newest first.
                string lastLunchStatus = Convert.ToString(dr_row_trans[0]["LunchStatus"]);
                // For example, a stored status "F" with a latest change row of "R" yields "Lunch
                // status is F but latest status change record indicates R".
                if (currLunchStatus != lastLunchStatus) //count unmatched rows
                {

                    DataRow dt_row = dt_discrepancies.NewRow();
                    dt_row["StudentID"] = studentID;
                    dt_row["StudentName"] = studentName;
                    dt_row["GradeName"] = grade;
                    dt_row["Ethnicity"] = ethnicity;
                    dt_row["Discrepancy"] = "Lunch status is " + currLunchStatus + " but latest status change record indicates " + lastLunchStatus;

                    dt_discrepancies.Rows.Add(dt_row);
                }
            }
            else // no last status change=>status is PAY
            {
                DataRow dt_row = dt_discrepancies.NewRow();
                dt_row["StudentID"] = studentID;
                dt_row["StudentName"] = studentName;
                dt_row["GradeName"] = grade;
                dt_row["Ethnicity"] = ethnicity;
                dt_row["Discrepancy"] = "Lunch status is " + currLunchStatus + " but latest status change record indicates P";

                dt_discrepancies.Rows.Add(dt_row);
            }
        }

        return dt_discrepancies;
    }

    /**************************************************************************/

    protected void btn_search_Click(object sender, EventArgs e)
    {
        // Preferences are saved before any validation, so they persist even when the search stops
        // early on a missing grade.
        Save_Lunch_Status_Prefs();

        string tableNameStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tableNameStudentLunchTransactions = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string tableNameAttendance_View = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string tableNameLunchTransactionTypes = "static_lunchtransactiontypes";
        string tableNameStudentLunchTransactionDetail = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactionsDetail");
        string tableNameKindergartenGroups = "static_kindergartengroups";
        string tableNameStudentContactInformation = "StuContactRefOther";

        // Both values come from the dropdowns and are parsed as integers; a building value of 0
        // removes the building filter.
        int buildingNumber = Convert.ToInt32(this.ddl_building.SelectedValue);
        int pricingGroupID = Convert.ToInt32(this.ddl_price_groups.SelectedValue);
        string date_from = this.txt_date_from.Text;
        string date_to = this.txt_date_to.Text;

        // Reloaded to find the grade bounds of the chosen group. The code reads the first matching
        // row without checking that one exists, so it relies on the selected id being present in
        // this table.
        DataTable dt_remap = SelroTro.Lunch.LoadPricingGroups();

        int grade_from = 0;
        int grade_to = 0;

        DataRow[] dr_rows = dt_remap.Select("PricingGroupID = " + pricingGroupID.ToString());

        // Grade bounds come from the group, not from the user. A negative bound stands for a
        // kindergarten group, which is resolved through GetAvailableGrades below.
        grade_from = Convert.ToInt32(dr_rows[0]["FromGrade"]);
        grade_to = Convert.ToInt32(dr_rows[0]["ToGrade"]);

        // These descriptive texts are used only in the alert messages below.
        string grade_from_text = dr_rows[0]["FromGradeDescription"].ToString();
        string grade_to_text = dr_rows[0]["ToGradeDescription"].ToString();

        // Dates are first reformatted for MySQL and then reduced by SanitizeSqlDate to digits and
        // date separators. Only after that are they placed inside quoted SQL literals.
        date_from = Common_thread_safe.ReformatDateForMySQL(date_from);
        date_to = Common_thread_safe.ReformatDateForMySQL(date_to);
        date_from = SanitizeSqlDate(date_from);
        date_to = SanitizeSqlDate(date_to);

        // Converts the two dates into the attendance day numbers used by the attendance queries.
        // The flag differs between the start and the end of the span.
        int day_number_from = Common.FindClosestDayNumber(date_from, false);
        int day_number_to = Common.FindClosestDayNumber(date_to, true);

        // For example, a start day number of 120 and an end of 115 become 115 for both, so the
        // attendance range never runs backwards.
        if (day_number_from > day_number_to) //if from date is after to date use same date for both
        {
            day_number_from = day_number_to;
        }

        // For two specific client numbers an extra condition is added. It applies only to the base
        // student query, not to the transaction or attendance queries. Because the checks are
        // sequential, at most one of them can set the value.
        string sql_resident_status_sub = "";
        if (Lic_Specs.GetClientNumAsLong() == 288)
            sql_resident_status_sub = "AND ResidentStatus <> 1 ";

        if (Lic_Specs.GetClientNumAsLong() == 1774)
            sql_resident_status_sub = "AND KindergartenGroup <> 5 ";

        // Each row maps a grade number to a kindergarten group type: ordinary grades map to type
        // 0, kindergarten groups to their own type.
        DataTable grade_table = GetAvailableGrades();

        int k_grade_from;
        // A group bound with no matching grade row stops the search before any query runs. The
        // user gets a browser alert naming the grade and where to correct the pricing group.
        DataRow[] foundRows1 = grade_table.Select("GradeNumber = " + grade_from.ToString());
        if (foundRows1.Length != 0)
            k_grade_from = Convert.ToInt32(foundRows1[0]["KindergartenGroupType"]);
        else
        {
            // Registered with ScriptManager so the alert runs after an asynchronous postback as
            // well as a full one.
            ScriptManager.RegisterClientScriptBlock(Page, typeof(Page), "FromGradeDoesNotExist", "<script language='javascript'>alert('Grade " + grade_from_text + " does not exist in the students table.  Go to Lunch->Data Setup->Edit Pricing Groups and update the price group that has " + grade_from_text + " and then execute report again.'); </script>", false);
            return;
        }

        int k_grade_to;
        DataRow[] foundRows2 = grade_table.Select("GradeNumber = " + grade_to.ToString());
        if (foundRows2.Length != 0)
            k_grade_to = Convert.ToInt32(foundRows2[0]["KindergartenGroupType"]);
        else
        {
            ScriptManager.RegisterClientScriptBlock(Page, typeof(Page), "ToGradeDoesNotExist", "<script language='javascript'>alert('Grade " + grade_to_text + " does not exist in the students table.  Go to Lunch->Data Setup->Edit Pricing Groups and update the price group that has " + grade_to_text + " and then execute report again.'); </script>", false);
            return;
        }

        // Exactly one of the three branches below applies, because they split on grade_from below
        // zero (and then on grade_to's sign) versus grade_from zero or more. The resulting clause
        // is shared by every query in this method.
        string sql_grade_subclause = "";
        // Both bounds are kindergarten groups, so only Grade 0 rows qualify. When the end bound's
        // group type is 0 and the start's is not, the range runs from the start type up to 6 and
        // also takes group 0.
        if (grade_from < 0 && grade_to < 0)
        {
            if (k_grade_from != 0 && k_grade_to == 0)
            {
                sql_grade_subclause = sql_grade_subclause + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + k_grade_from.ToString() + " AND 6) AND s.Grade = 0 ";
            }
            else
            {
                sql_grade_subclause = sql_grade_subclause + "AND s.KindergartenGroup BETWEEN " + k_grade_from.ToString() + " AND " + k_grade_to.ToString() + " AND s.Grade = 0 ";
            }
        }

        // The range starts in kindergarten and ends in a numbered grade. For example, a start
        // whose group type is 3 and an end of 5 give (group 3 to 6 with Grade 0) or (group 0 with
        // Grade 0) or (Grade 1 to 5).
        if (grade_from < 0 && grade_to >= 0)
        {
            if (k_grade_from != 0)
            {
                sql_grade_subclause = sql_grade_subclause + "AND (((s.KindergartenGroup BETWEEN " + k_grade_from.ToString() + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + grade_to.ToString() + ")) ";
            }
            else
            {
                sql_grade_subclause = sql_grade_subclause + "AND ((s.KindergartenGroup = " + k_grade_from.ToString() + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + grade_to.ToString() + ")) ";
            }
        }

        // An ordinary range; bounds 1 and 5 produce "AND s.Grade BETWEEN 1 AND 5 ".
        if (grade_from >= 0)
        {
            sql_grade_subclause = sql_grade_subclause + "AND s.Grade BETWEEN " + grade_from.ToString() + " AND " + grade_to.ToString() + " ";
        }

        string sql_bldg = "";
        if (buildingNumber != 0)
            sql_bldg = "AND s.DbBuildingNumber = " + buildingNumber.ToString() + " ";


        // The base set is every attendance-counted student in range, starting with status 'P'. It
        // also carries placeholder columns (TransactionDate, TransDesc, NonMember, Details,
        // IsDirectCert, Ethnicity) that later loops fill in memory. Because the placeholders exist
        // here, Clone below gives every bucket the same schema.
        string sql_statement_students = "SELECT s.StuRefNum , s.StudentID , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName " +
                                                ", 'P' AS LunchStatus, NULL AS TransactionDate, NULL AS TransDesc, 0 AS NonMember, ' ' AS Details, 0 AS IsDirectCert " +
                                                ", scr.EthnicityHispanic, scr.EthnicityIndian, scr.EthnicityAsian, scr.EthnicityPacificIslander, scr.EthnicityBlack, scr.EthnicityWhite, '' AS Ethnicity " +
                                                "FROM " + tableNameStudents + " s " +
                                                "LEFT JOIN " + tableNameKindergartenGroups + " kg ON kg.KindergartenGroupType = s.KinderGartenGroup " +
                                                "LEFT JOIN " + tableNameStudentContactInformation + " scr ON s.StuRefNum = scr.StuRefNum " +
                                                "WHERE s.IncludeInAttendance = 1 " + sql_bldg + sql_grade_subclause + sql_resident_status_sub +
                                                "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

        // Type-2 rows up to the end date, oldest first. The update loop relies on this ascending
        // order so that the last match it writes is the newest status.
        string sql_statement_transactions = "SELECT s.StuRefNum , t.LunchStatus " +
                                                "FROM " + tableNameStudents + " s " +
                                                "JOIN " + tableNameStudentLunchTransactions + " t ON s.StuRefNum = t.StuRefNum " +
                                                "WHERE t.TransactionType = 2 " + sql_grade_subclause +
                                                "AND s.IncludeInAttendance = 1 " +
                                                "AND DATE(t.TransactionDate) <= '" + date_to + "' AND t.IsBeenDeleted = 0 " + sql_bldg +
                                                "ORDER BY t.TransactionDate;";

        // Reads application and certification rows up to the end date, newest first. IFNULL turns
        // flags missing from the left-joined detail table into false, because Convert.ToBoolean
        // would throw on DBNull. TransactionDateSort is year first so that comparing it as text
        // orders by date, which mm/dd/yyyy text would not.
        string sql_statement_last_date = "SELECT t.AutoSequenceID , s.StuRefNum , t.LunchStatus, t.TransactionType, (DATE_FORMAT(t.TransactionDate, '%m/%d/%Y')) AS TransactionDate " +
                                                ", (DATE_FORMAT(t.TransactionDate, '%Y/%m/%d')) AS TransactionDateSort " +
                                                ", IFNULL(ltd.SNAP, FALSE) AS SNAP , IFNULL(ltd.SNAPLetterMethod, FALSE) AS SNAPLetterMethod , IFNULL(ltd.TANF,false) AS TANF, IFNULL(ltd.FDPIR,false) AS FDPIR " +
                                                ", IFNULL(ltd.Other, FALSE) AS Other , IFNULL(ltd.HeadStart, FALSE) AS HeadStart , IFNULL(ltd.EarlyStart, FALSE) AS EarlyStart " +
                                                ", IFNULL(ltd.Medicaid, FALSE) AS Medicaid, IFNULL(ltd.Migrant, FALSE) AS Migrant, IFNULL(ltd.Runaway, FALSE) AS Runaway " +
                                                ", IFNULL(ltd.Homeless, FALSE) AS Homeless, IFNULL(ltd.FosterChild, FALSE) AS FosterChild " +
                                                ", IFNULL(ltd.ApprovedBasedOnIncomeAndOrHouseholdSize, FALSE) AS ApprovedBasedOnIncomeAndOrHouseholdSize , ltd.CaseNumber, ltd.SNAPCaseNumber, ltd.TANFCaseNumber, ltd.FDPIRCaseNumber " +
                                                ", x.LunchTransactionTypeDescription " +
                                                "FROM " + tableNameStudents + " s " +
                                                "JOIN " + tableNameStudentLunchTransactions + " t ON s.StuRefNum = t.StuRefNum " +
                                                "LEFT JOIN " + tableNameStudentLunchTransactionDetail + " ltd ON ltd.DetailID = t.DetailID " +
                                                "JOIN " + tableNameLunchTransactionTypes + " x ON t.TransactionType = x.LunchTransactionType " +
                                                "WHERE t.TransactionType IN (4,5,6,7,10,11,12,13) " + sql_grade_subclause +
                                                "AND s.IncludeInAttendance = 1 " +
                                                "AND DATE(t.TransactionDate) <= '" + date_to + "' AND t.IsBeenDeleted = 0 " + sql_bldg +
                                                "ORDER BY t.TransactionDate DESC, t.AutoSequenceID DESC;";

        // Type-2 changes inside the span, formatted as "<type description> to <status> on
        // mm/dd/yyyy". These become the nested child rows listed under each student.
        string sql_statement_status_changes_in_date_range = "SELECT s.StuRefNum , CONCAT(x.LunchTransactionTypeDescription, ' to ', t.LunchStatus, ' on ', CAST(DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS CHAR)) AS StatusChangeDescription " +
                                                "FROM " + tableNameStudents + " s " +
                                                "JOIN " + tableNameStudentLunchTransactions + " t ON s.StuRefNum = t.StuRefNum " +
                                                "JOIN " + tableNameLunchTransactionTypes + " x ON t.TransactionType = x.LunchTransactionType " +
                                                "WHERE t.TransactionType = 2 " + sql_grade_subclause + " " +
                                                "AND s.IncludeInAttendance = 1 " +
                                                "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' AND t.IsBeenDeleted = 0 " + sql_bldg +
                                                "ORDER BY t.TransactionDate;";

        // Finds students with at least one day in the span whose morning or afternoon code is '5'.
        // Only whether a student has any such row matters; grouping just cuts repeats.
        string sql_statement_attendance = "SELECT s.StuRefNum, a.DayNumber, a.AmCode, a.PmCode " +
                                                "FROM " + tableNameStudents + " s " +
                                                "JOIN " + tableNameAttendance_View + " a ON s.StuRefNum = a.StuRefNum " +
                                                "WHERE s.IncludeInAttendance = 1 " + sql_grade_subclause + sql_bldg +
                                                "AND a.DayNumber BETWEEN " + day_number_from.ToString() + " AND " + day_number_to.ToString() + " " +
                                                "AND (a.AmCode = '5' OR a.PmCode = '5') " +
                                                "GROUP BY s.StuRefNum, a.AmCode, a.PmCode " +
                                                "ORDER BY s.StuRefNum ASC, a.AmCode ASC, a.PmCode ASC;";

        // Finds students with a day in the span coded '5' in both halves and no day in the span
        // where both halves differ from '5'. These students are removed from the report entirely.
        string sql_statement_nonmember_absent = "SELECT DISTINCT s.StuRefNum " +
                                                "FROM " + tableNameStudents + " s " +
                                                "JOIN " + tableNameAttendance_View + " a ON s.StuRefNum = a.StuRefNum " +
                                                "WHERE s.IncludeInAttendance = 1 " + sql_grade_subclause + sql_bldg +
                                                "AND a.DayNumber BETWEEN " + day_number_from.ToString() + " AND " + day_number_to.ToString() + " " +
                                                "AND a.AmCode = '5' AND a.PmCode = '5' " +
                                                "AND a.StuRefNum NOT IN (SELECT StuRefNum FROM " + tableNameAttendance_View + " WHERE AmCode <> '5' AND PmCode <> '5' AND DayNumber BETWEEN " + day_number_from.ToString() + " AND " + day_number_to.ToString() + ");";

        //End of Create SQL Statments

        DataTable dt_status = DataAccess.RunSqlQuerywithDataTable(sql_statement_students);
        // The set of students to drop, matched by key in the loop below.
        DataTable dt_nonmember_absent = DataAccess.RunSqlQuerywithDataTable(sql_statement_nonmember_absent);

        for (int i = 0; i < dt_status.Rows.Count; i++)
        {
            Int64 stuRefNum = Convert.ToInt64(dt_status.Rows[i]["StuRefNum"]);
            DataRow[] foundRows = dt_nonmember_absent.Select("StuRefNum = " + stuRefNum.ToString());

            if (foundRows.Length != 0)
                dt_status.Rows[i].Delete();
        }
        // Commits the deletions so the later loops read only the remaining rows.
        dt_status.AcceptChanges();

        // Loaded only after the removals, so the loops below work on the reduced student set.
        DataTable dt_transactions = DataAccess.RunSqlQuerywithDataTable(sql_statement_transactions);

        //###### update status from transactions ######

        for (int i = 0; i < dt_status.Rows.Count; i++)
        {

            Int64 stuRefNumStudents = Convert.ToInt64(dt_status.Rows[i]["StuRefNum"]);

            // Every matching row overwrites the status, and because the rows are oldest first, the
            // newest change on or before the end date wins. For example, rows R then F leave F. A
            // student with no type-2 row keeps 'P'.
            for (int k = 0; k < dt_transactions.Rows.Count; k++)
            {

                Int64 stuRefNumTransactions = Convert.ToInt64(dt_transactions.Rows[k]["StuRefNum"]);

                if (stuRefNumStudents == stuRefNumTransactions)
                {
                    dt_status.Rows[i]["LunchStatus"] = Convert.ToString(dt_transactions.Rows[k]["LunchStatus"]);
                }
            }
        }

        // Matched to students in the loop below and reused by the bucket switch for certification
        // and approval details.
        DataTable dt_lastdate = DataAccess.RunSqlQuerywithDataTable(sql_statement_last_date);

        for (int i = 0; i < dt_status.Rows.Count; i++)
        {
            Int64 stuRefNumDataTable1 = Convert.ToInt64(dt_status.Rows[i]["StuRefNum"]);
            DataRow[] foundRows = dt_lastdate.Select("StuRefNum = " + stuRefNumDataTable1.ToString());
                        
            if (foundRows.Length != 0)
            {
                // The first matching row is the newest because of the query order. Students with
                // no such transaction keep NULL date and description.
                dt_status.Rows[i]["TransactionDate"] = foundRows[0]["TransactionDate"];
                dt_status.Rows[i]["TransDesc"] = foundRows[0]["LunchTransactionTypeDescription"];
            }
        }

        DataTable dt_attendance = DataAccess.RunSqlQuerywithDataTable(sql_statement_attendance);

        for (int i = 0; i < dt_status.Rows.Count; i++)
        {
            Int64 stuRefNumDataTable1 = Convert.ToInt64(dt_status.Rows[i]["StuRefNum"]);
            DataRow[] foundRows = dt_attendance.Select("StuRefNum = " + stuRefNumDataTable1.ToString());

            if (foundRows.Length != 0)
            {
                // Any '5' code in the span marks the student, which later adds an asterisk to the
                // name and moves them into the "not enrolled at some time" count.
                dt_status.Rows[i]["NonMember"] = 1;
            }
        }

        // Clone copies only the columns, so each bucket starts empty with the placeholder columns
        // already present.
        DataTable dt_pay = dt_status.Clone();
        DataTable dt_reduced = dt_status.Clone();
        DataTable dt_free = dt_status.Clone();

        //tabulate counts
        long direct_certified = 0;
        long direct_certified_SNAP = 0;
        long direct_certified_TANF = 0;
        long direct_certified_FDPIR = 0;
        long direct_certified_Foster = 0;
        long direct_certified_Migrant = 0;
        long runaway_homeless_headstart = 0;
        long direct_certified_Medicaid = 0;
        long direct_certified_other = 0;
        long direct_certified_SNAP_letter_method = 0;
        long direct_certified_no_details = 0;
        long direct_certified_reduced = 0;
        long direct_certified_reduced_Medicaid = 0;
        long direct_certified_reduced_other = 0;
        long approved_for_free = 0;
        long approved_for_free_categorically_eligible = 0;
        long approved_for_free_FDPIR = 0;
        long approved_for_free_based_on_income_and_or_household_size = 0;
        long approved_for_free_no_details = 0;
        long approved_for_reduced = 0;
        long approved_for_reduced_based_on_income_and_or_household_size = 0;
        long approved_for_reduced_no_details = 0;
        //end of tabulate counts

        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

        for (int i = 0; i < dt_status.Rows.Count; i++)
        {
            //tabulate counts
            string lunchStatus = Convert.ToString(dt_status.Rows[i]["LunchStatus"]);
            Int64 stuRefNum = Convert.ToInt64(dt_status.Rows[i]["StuRefNum"]);
            Int64 studentID = Convert.ToInt64(dt_status.Rows[i]["StudentID"]);
            string studentName = Convert.ToString(dt_status.Rows[i]["StudentName"]);
            string grade = dt_status.Rows[i]["GradeName"].ToString();
            string transactionDate = Convert.ToString(dt_status.Rows[i]["TransactionDate"]);
            string transactionDesc = Convert.ToString(dt_status.Rows[i]["TransDesc"]);
            int nonMember = Convert.ToInt32(dt_status.Rows[i]["NonMember"]);
            int isDirectCert = Convert.ToInt32(dt_status.Rows[i]["IsDirectCert"]);

            if (cb_ethnicity.Checked)
            {
                // Written back to the student row so that every bucket copy below reads the same
                // text.
                dt_status.Rows[i]["Ethnicity"] = MakeEthnicityString(dt_status.Rows[i]);
            }

            // Only "P", "R" and "F" are placed in a bucket; any other status falls to default and
            // appears in no list or count.
            switch (lunchStatus)
            {

                case "P":
                    // Pay rows are copied as they stand; a nonmember gets a leading asterisk on
                    // the name.
                    DataRow dr_pay = dt_pay.NewRow();
                    dr_pay["StuRefNum"] = stuRefNum;
                    dr_pay["StudentID"] = studentID;
                    if (nonMember == 1)
                    {
                        dr_pay["StudentName"] = "*" + studentName;
                    }
                    else
                    {
                        dr_pay["StudentName"] = studentName;
                    }
                    dr_pay["GradeName"] = grade;
                    dr_pay["Ethnicity"] = dt_status.Rows[i]["Ethnicity"].ToString();
                    dr_pay["LunchStatus"] = lunchStatus;
                    dr_pay["Details"] = "";
                    dr_pay["TransactionDate"] = transactionDate;
                    dr_pay["TransDesc"] = transactionDesc;
                    dr_pay["NonMember"] = nonMember;
                    dr_pay["IsDirectCert"] = isDirectCert; //0 for not direct cert
                    dt_pay.Rows.Add(dr_pay);
                    break;

                case "R":
                    // The row is added to dt_reduced before its certification details are known.
                    // Later edits to dr_reduced still show in the table, since the table holds
                    // this same row object. Details starts as "N" and is cleared once a reason is
                    // found.
                    DataRow dr_reduced = dt_reduced.NewRow();
                    dr_reduced["StuRefNum"] = stuRefNum;
                    dr_reduced["StudentID"] = studentID;
                    if (nonMember == 1)
                    {
                        dr_reduced["StudentName"] = "*" + studentName;
                    }
                    else
                    {
                        dr_reduced["StudentName"] = studentName;
                    }
                    dr_reduced["GradeName"] = grade;
                    dr_reduced["Ethnicity"] = dt_status.Rows[i]["Ethnicity"].ToString();
                    dr_reduced["LunchStatus"] = lunchStatus;
                    dr_reduced["Details"] = "N";
                    dr_reduced["TransactionDate"] = transactionDate;
                    dr_reduced["TransDesc"] = transactionDesc;
                    dr_reduced["NonMember"] = nonMember;
                    dr_reduced["IsDirectCert"] = isDirectCert; //0 for not direct cert
                    dt_reduced.Rows.Add(dr_reduced);

                    // Type-13 rows mark a reduced direct certification, which is checked before
                    // any application.
                    DataRow[] dr_direct_certified_rows_reduced = dt_lastdate.Select("StuRefNum = " + stuRefNum.ToString() + " AND TransactionType = 13");
                    if (dr_direct_certified_rows_reduced.Length != 0)
                    {
                        DataTable dt1_reduced1 = dr_direct_certified_rows_reduced.CopyToDataTable();
                        DataView dv2_reduced1 = dt1_reduced1.DefaultView; //need this to access .Sort
                        dv2_reduced1.Sort = "TransactionDateSort DESC";
                        // Sorted on the year-first text, so row 0 is the newest certification.
                        DataTable dt_direct_certified_last_transaction_type_data_reduced1 = dv2_reduced1.ToTable(); //get the sorted dataview as a data table
                        dr_reduced["IsDirectCert"] = 1; //1 for yes this kid is is direct cert
                        direct_certified_reduced++;

                        // Medicaid is checked before Other. With neither flag, Details stays "N",
                        // though the student still counts as reduced direct certified.
                        if (Convert.ToBoolean(dt_direct_certified_last_transaction_type_data_reduced1.Rows[0]["Medicaid"]))
                        {
                            direct_certified_reduced_Medicaid++;
                            dr_reduced["Details"] = "";
                        }
                        else if (Convert.ToBoolean(dt_direct_certified_last_transaction_type_data_reduced1.Rows[0]["Other"]))
                        {
                            direct_certified_reduced_other++;
                            dr_reduced["Details"] = "";
                        }
                        // Leaves the switch, so a direct-certified student is never also counted
                        // as approved by application.
                        break;
                    }

                    // Types 5 and 12 are reduced approvals; a student with neither is listed
                    // without adding to any reduced count.
                    DataRow[] dr_approved_rows_reduced = dt_lastdate.Select("StuRefNum = " + stuRefNum.ToString() + " AND TransactionType IN (5,12)");

                    if (dr_approved_rows_reduced.Length != 0)
                    {
                        DataTable dt_transactions1_reduced2 = dr_approved_rows_reduced.CopyToDataTable();
                        DataView dv2_reduced2 = dt_transactions1_reduced2.DefaultView; //need this to access .Sort
                        dv2_reduced2.Sort = "TransactionDateSort DESC";
                        DataTable dt_sorted_reduced2 = dv2_reduced2.ToTable(); //get the sorted dataview as a data table
                        // Counted before the subchecks. Students who leave through the "I" or
                        // blank-detail paths below add to this total but to no subcategory.
                        approved_for_reduced++;
                        if (Convert.ToBoolean(dt_sorted_reduced2.Rows[0]["ApprovedBasedOnIncomeAndOrHouseholdSize"]))
                        {
                            approved_for_reduced_based_on_income_and_or_household_size++;
                            dr_reduced["Details"] = "";
                            break;
                        }
                        // Any eligibility flag on a type-5 row marks Details "I" outside WI and
                        // ends the case.
                        if (Convert.ToBoolean(dt_transactions1_reduced2.Rows[0]["SNAP"]) || Convert.ToBoolean(dt_transactions1_reduced2.Rows[0]["FDPIR"]) || Convert.ToBoolean(dt_transactions1_reduced2.Rows[0]["TANF"]) || Convert.ToBoolean(dt_transactions1_reduced2.Rows[0]["FosterChild"]) || Convert.ToBoolean(dt_transactions1_reduced2.Rows[0]["Medicaid"]) || Convert.ToBoolean(dt_transactions1_reduced2.Rows[0]["Migrant"]) || Convert.ToBoolean(dt_transactions1_reduced2.Rows[0]["Other"]) || Convert.ToBoolean(dt_transactions1_reduced2.Rows[0]["HeadStart"]) || Convert.ToBoolean(dt_transactions1_reduced2.Rows[0]["EarlyStart"]) || Convert.ToBoolean(dt_transactions1_reduced2.Rows[0]["Runaway"]) || Convert.ToBoolean(dt_transactions1_reduced2.Rows[0]["Homeless"]) || Convert.ToBoolean(dt_transactions1_reduced2.Rows[0]["SNAPLetterMethod"]))
                        {
                            if (dt_transactions1_reduced2.Rows[0]["TransactionType"].ToString() == "5" && state != "WI")
                            {
                                dr_reduced["Details"] = "I";
                                break;
                            }
                        }
                        // The same flags on a type-5 row in WI clear Details instead. As a result,
                        // only type-12 rows, or rows without flags, reach the no-details count.
                        if (Convert.ToBoolean(dt_transactions1_reduced2.Rows[0]["SNAP"]) || Convert.ToBoolean(dt_transactions1_reduced2.Rows[0]["FDPIR"]) || Convert.ToBoolean(dt_transactions1_reduced2.Rows[0]["TANF"]) || Convert.ToBoolean(dt_transactions1_reduced2.Rows[0]["FosterChild"]) || Convert.ToBoolean(dt_transactions1_reduced2.Rows[0]["Medicaid"]) || Convert.ToBoolean(dt_transactions1_reduced2.Rows[0]["Migrant"]) || Convert.ToBoolean(dt_transactions1_reduced2.Rows[0]["Other"]) || Convert.ToBoolean(dt_transactions1_reduced2.Rows[0]["HeadStart"]) || Convert.ToBoolean(dt_transactions1_reduced2.Rows[0]["EarlyStart"]) || Convert.ToBoolean(dt_transactions1_reduced2.Rows[0]["Runaway"]) || Convert.ToBoolean(dt_transactions1_reduced2.Rows[0]["Homeless"]) || Convert.ToBoolean(dt_transactions1_reduced2.Rows[0]["SNAPLetterMethod"]))
                        {
                            if (dt_transactions1_reduced2.Rows[0]["TransactionType"].ToString() == "5" && state == "WI")
                            {
                                dr_reduced["Details"] = "";
                                break;
                            }
                        }
                        approved_for_reduced_no_details++;
                    }
                    break;

                case "F":

                    // Same pattern as the reduced case: the row is added first and then edited in
                    // place, with Details starting as "N".
                    DataRow dr_free_s = dt_free.NewRow();
                    dr_free_s["StuRefNum"] = stuRefNum;
                    dr_free_s["StudentID"] = studentID;
                    if (nonMember == 1)
                    {
                        dr_free_s["StudentName"] = "*" + studentName;
                    }
                    else
                    {
                        dr_free_s["StudentName"] = studentName;
                    }
                    dr_free_s["GradeName"] = grade;
                    dr_free_s["LunchStatus"] = lunchStatus;
                    dr_free_s["Ethnicity"] = dt_status.Rows[i]["Ethnicity"].ToString();
                    dr_free_s["Details"] = "N";
                    dr_free_s["TransactionDate"] = transactionDate;
                    dr_free_s["TransDesc"] = transactionDesc;
                    dr_free_s["NonMember"] = nonMember;
                    dr_free_s["IsDirectCert"] = isDirectCert; //0 for not direct cert
                    dt_free.Rows.Add(dr_free_s);

                    // Type-10 rows mark a free direct certification, which takes precedence over
                    // any application.
                    DataRow[] dr_direct_certified_rows_free = dt_lastdate.Select("StuRefNum = " + stuRefNum.ToString() + " AND TransactionType = 10");
                    if (dr_direct_certified_rows_free.Length != 0)
                    {
                        dr_free_s["IsDirectCert"] = 1; //1 for yes this kid is is direct cert
                        DataTable dt_direct_certified_last_transaction_type_data_free1 = dr_direct_certified_rows_free.CopyToDataTable();
                        dt_direct_certified_last_transaction_type_data_free1.DefaultView.Sort = "TransactionDate DESC";
                        // Exactly one subcount below is raised per direct-certified student,
                        // checked in order: SNAP, FDPIR, TANF, foster, Medicaid, migrant, other,
                        // the HeadStart/EarlyStart/runaway/homeless group, SNAP letter, and
                        // finally no details. For example, a row with both SNAP and Medicaid
                        // counts only as SNAP, so the subcounts add up to this total.
                        direct_certified++;
                        if (Convert.ToBoolean(dt_direct_certified_last_transaction_type_data_free1.Rows[0]["SNAP"]))
                        {
                            direct_certified_SNAP++;
                            dr_free_s["Details"] = "";
                            break;
                        }
                        else if (Convert.ToBoolean(dt_direct_certified_last_transaction_type_data_free1.Rows[0]["FDPIR"]))
                        {
                            direct_certified_FDPIR++;
                            dr_free_s["Details"] = "";
                            break;
                        }
                        else if (Convert.ToBoolean(dt_direct_certified_last_transaction_type_data_free1.Rows[0]["TANF"]))
                        {
                            direct_certified_TANF++;
                            dr_free_s["Details"] = "";
                            break;
                        }
                        else if (Convert.ToBoolean(dt_direct_certified_last_transaction_type_data_free1.Rows[0]["FosterChild"]))
                        {
                            direct_certified_Foster++;
                            dr_free_s["Details"] = "";
                            break;
                        }
                        else if (Convert.ToBoolean(dt_direct_certified_last_transaction_type_data_free1.Rows[0]["Medicaid"]))
                        {
                            direct_certified_Medicaid++;
                            dr_free_s["Details"] = "";
                            break;
                        }
                        else if (Convert.ToBoolean(dt_direct_certified_last_transaction_type_data_free1.Rows[0]["Migrant"]))
                        {
                            //migrant is shown as other categorically eligible for IA only
                            if (Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString() == "IA")
                            {
                                // Only the displayed description changes; the student is still
                                // counted under migrant.
                                dr_free_s["TransDesc"] = "Other Categorically Eligible";
                            }
                            direct_certified_Migrant++;
                            dr_free_s["Details"] = "";
                            break;
                        }
                        else if (Convert.ToBoolean(dt_direct_certified_last_transaction_type_data_free1.Rows[0]["Other"]))
                        {
                            direct_certified_other++;
                            dr_free_s["Details"] = "";
                            break;
                        }
                        else if (Convert.ToBoolean(dt_direct_certified_last_transaction_type_data_free1.Rows[0]["HeadStart"]) || Convert.ToBoolean(dt_direct_certified_last_transaction_type_data_free1.Rows[0]["EarlyStart"]) || Convert.ToBoolean(dt_direct_certified_last_transaction_type_data_free1.Rows[0]["Runaway"]) || Convert.ToBoolean(dt_direct_certified_last_transaction_type_data_free1.Rows[0]["Homeless"]))
                        {
                            runaway_homeless_headstart++;
                            dr_free_s["Details"] = "";
                            break;
                        }
                        else if (Convert.ToBoolean(dt_direct_certified_last_transaction_type_data_free1.Rows[0]["SNAPLetterMethod"]))
                        {
                            direct_certified_SNAP_letter_method++;
                            dr_free_s["Details"] = "";
                            break;
                        }
                        else
                        {
                            // With no flag set, Details stays "N", and the case ends at the break
                            // after this if/else.
                            direct_certified_no_details++;
                        }
                    }
                    else
                    {
                        // Types 4 and 11 are free approvals by application.
                        DataRow[] dr_approved_rows_free = dt_lastdate.Select("StuRefNum = " + stuRefNum.ToString() + " AND TransactionType IN (4,11)");

                        if (dr_approved_rows_free.Length != 0)
                        {
                            DataTable dt_transactions1_free2 = dr_approved_rows_free.CopyToDataTable();
                            dt_transactions1_free2.DefaultView.Sort = "TransactionDate DESC";
                            // As in the reduced case, students who leave through the "I" or
                            // blank-detail paths add only to this total.
                            approved_for_free++;
                            if (Convert.ToBoolean(dt_transactions1_free2.Rows[0]["ApprovedBasedOnIncomeAndOrHouseholdSize"]))
                            {
                                approved_for_free_based_on_income_and_or_household_size++; //student based on income 
                                dr_free_s["Details"] = "";
                                break;
                            }
                            if (Convert.ToBoolean(dt_transactions1_free2.Rows[0]["SNAP"]) || Convert.ToBoolean(dt_transactions1_free2.Rows[0]["FDPIR"]) || Convert.ToBoolean(dt_transactions1_free2.Rows[0]["TANF"]) || Convert.ToBoolean(dt_transactions1_free2.Rows[0]["FosterChild"]) || Convert.ToBoolean(dt_transactions1_free2.Rows[0]["Medicaid"]) || Convert.ToBoolean(dt_transactions1_free2.Rows[0]["Migrant"]) || Convert.ToBoolean(dt_transactions1_free2.Rows[0]["Other"]) || Convert.ToBoolean(dt_transactions1_free2.Rows[0]["HeadStart"]) || Convert.ToBoolean(dt_transactions1_free2.Rows[0]["EarlyStart"]) || Convert.ToBoolean(dt_transactions1_free2.Rows[0]["Runaway"]) || Convert.ToBoolean(dt_transactions1_free2.Rows[0]["Homeless"]) || Convert.ToBoolean(dt_transactions1_free2.Rows[0]["SNAPLetterMethod"]))
                            {
                                // Any flag on a type-4 row gives "I" outside WI; the next block
                                // clears Details for WI. Type-11 rows with flags fall through to
                                // no details.
                                if (dt_transactions1_free2.Rows[0]["TransactionType"].ToString() == "4" && state != "WI")
                                {
                                    dr_free_s["Details"] = "I";
                                    break;
                                }
                            }
                            if (Convert.ToBoolean(dt_transactions1_free2.Rows[0]["SNAP"]) || Convert.ToBoolean(dt_transactions1_free2.Rows[0]["FDPIR"]) || Convert.ToBoolean(dt_transactions1_free2.Rows[0]["TANF"]) || Convert.ToBoolean(dt_transactions1_free2.Rows[0]["FosterChild"]) || Convert.ToBoolean(dt_transactions1_free2.Rows[0]["Medicaid"]) || Convert.ToBoolean(dt_transactions1_free2.Rows[0]["Migrant"]) || Convert.ToBoolean(dt_transactions1_free2.Rows[0]["Other"]) || Convert.ToBoolean(dt_transactions1_free2.Rows[0]["HeadStart"]) || Convert.ToBoolean(dt_transactions1_free2.Rows[0]["EarlyStart"]) || Convert.ToBoolean(dt_transactions1_free2.Rows[0]["Runaway"]) || Convert.ToBoolean(dt_transactions1_free2.Rows[0]["Homeless"]) || Convert.ToBoolean(dt_transactions1_free2.Rows[0]["SNAPLetterMethod"]))
                            {
                                if (dt_transactions1_free2.Rows[0]["TransactionType"].ToString() == "4" && state == "WI")
                                {
                                    dr_free_s["Details"] = "";
                                    break;
                                }
                            }
                            approved_for_free_no_details++;
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        //student attendance
        int adults_count1 = dt_pay.Rows.Count;
        string sql_adult_cons_statement1 = "NonMember = 1";
        int adult_cons_count1 = dt_pay.Select(sql_adult_cons_statement1).Length;
        int adult_all_count1 = adults_count1 - adult_cons_count1;
        if (adult_cons_count1 > 0)
            hdn_attendance_string_pay.Value = adults_count1.ToString() + " students. (" + adult_all_count1.ToString() + " enrolled for the entire date span / " + adult_cons_count1.ToString() + " not enrolled at some time during date span *)";
        else
            hdn_attendance_string_pay.Value = adults_count1.ToString() + " students. (all " + adults_count1.ToString() + " enrolled for the entire date span )";

        // The same summary for the free bucket. When no student is marked, the sentence reads "all
        // N enrolled".
        int elementary_students_count1 = dt_free.Rows.Count;
        string sql_students_cons_statement1 = "NonMember = 1";
        int students_cons_count1 = dt_free.Select(sql_students_cons_statement1).Length;
        int students_all_count1 = elementary_students_count1 - students_cons_count1;
        if (students_cons_count1 > 0)
            hdn_attendance_string_free.Value = elementary_students_count1.ToString() + " students. (" + students_all_count1.ToString() + " enrolled for the entire date span / " + students_cons_count1.ToString() + " not enrolled at some time during date span *)";
        else
            hdn_attendance_string_free.Value = elementary_students_count1.ToString() + " students. (all " + elementary_students_count1.ToString() + " enrolled for the entire date span )";
        //end of student attendance

        //report counts string
        hdn_student_direct_certified.Value = direct_certified.ToString();
        hdn_student_direct_certified_SNAP.Value = direct_certified_SNAP.ToString();
        hdn_student_direct_certified_TANF.Value = direct_certified_TANF.ToString();
        hdn_student_direct_certified_FDPIR.Value = direct_certified_FDPIR.ToString();
        hdn_student_direct_certified_Foster.Value = direct_certified_Foster.ToString();
        hdn_student_direct_certified_medicaid.Value = direct_certified_Medicaid.ToString();
        hdn_student_direct_certified_Migrant.Value = direct_certified_Migrant.ToString();
        hdn_student_runaway_homeless_headstart.Value = runaway_homeless_headstart.ToString();
        hdn_student_direct_certified_other.Value = direct_certified_other.ToString();
        hdn_student_direct_certified_SNAP_letter_method.Value = direct_certified_SNAP_letter_method.ToString();
        hdn_student_direct_certified_no_details.Value = direct_certified_no_details.ToString();
        hdn_student_approved_for_free.Value = approved_for_free.ToString();
        hdn_student_approved_for_free_categorically_eligible.Value = approved_for_free_categorically_eligible.ToString();
        hdn_student_approved_for_free_based_on_income_and_or_household_size.Value = approved_for_free_based_on_income_and_or_household_size.ToString();
        hdn_student_approved_for_free_FDPIR.Value = approved_for_free_FDPIR.ToString();
        hdn_student_approved_for_free_no_details.Value = approved_for_free_no_details.ToString();

        // The same summary for the reduced bucket, read by the reduced footer.
        int elementary_students_count2 = dt_reduced.Rows.Count;
        string sql_students_cons_statement2 = "NonMember = 1";
        int students_cons_count2 = dt_reduced.Select(sql_students_cons_statement2).Length;
        int students_all_count2 = elementary_students_count2 - students_cons_count2;

        if (students_cons_count2 > 0)
            hdn_attendance_string_reduced.Value = elementary_students_count2.ToString() + " students. (" + students_all_count2.ToString() + " enrolled for the entire date span / " + students_cons_count2.ToString() + " not enrolled at some time during date span *)";
        else
            hdn_attendance_string_reduced.Value = elementary_students_count2.ToString() + " students. (all " + elementary_students_count2.ToString() + " enrolled for the entire date span )";

        //report counts string
        hdn_student_direct_certified_reduced.Value = direct_certified_reduced.ToString();
        hdn_student_direct_certified_reduced_medicaid.Value = direct_certified_reduced_Medicaid.ToString();
        hdn_student_direct_certified_reduced_other.Value = direct_certified_reduced_other.ToString();
        hdn_student_approved_for_reduced.Value = approved_for_reduced.ToString();
        hdn_student_approved_for_reduced_based_on_income_and_or_household_size.Value = approved_for_reduced_based_on_income_and_or_household_size.ToString();
        hdn_student_approved_for_reduced_no_details.Value = approved_for_reduced_no_details.ToString();

        //adults
        string sql_statement4 = "SELECT s.StuRefNum, s.StudentID, CONCAT(s.LastName, ', ', s.FirstName) AS StudentName, s.Grade " +
                                                ", scr.EthnicityHispanic, scr.EthnicityIndian, scr.EthnicityAsian, scr.EthnicityPacificIslander, scr.EthnicityBlack, scr.EthnicityWhite, '' AS Ethnicity " +
                                                "FROM " + tableNameStudents + " s " +
                                                    "LEFT JOIN " + tableNameStudentContactInformation + " scr ON s.StuRefNum = scr.StuRefNum " +
                                                    "WHERE s.Grade = 98 " +
                                                    "AND s.AdultPriceGroupID = " + pricingGroupID.ToString() + " " + sql_bldg +
                                                    "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

        DataTable adults_datatable = DataAccess.RunSqlQuerywithDataTable(sql_statement4);
        // The adult query selects the same six ethnicity columns so MakeEthnicityString can read
        // them.
        if (cb_ethnicity.Checked)
        {
            for (int j = 0; j < adults_datatable.Rows.Count; j++)
            {
                adults_datatable.Rows[j]["Ethnicity"] = MakeEthnicityString(adults_datatable.Rows[j]);
            }
        }

        int adults_count = adults_datatable.Rows.Count;

        hdn_attendance_string_adult.Value = adults_count.ToString() + " adults.";

        // Copied twice because a DataTable can belong to only one DataSet, and each of the three
        // bucket DataSets needs its own child table.
        DataTable dt_status_change_in_date_range1 = DataAccess.RunSqlQuerywithDataTable(sql_statement_status_changes_in_date_range);
        DataTable dt_status_change_in_date_range2 = dt_status_change_in_date_range1.Copy();
        DataTable dt_status_change_in_date_range3 = dt_status_change_in_date_range1.Copy();

        // Only the free list is re-sorted; the reduced and pay lists keep the base query's name
        // order.
        if (rbl_rbl_sort_options.SelectedValue == "DN")
        {
            dt_free.DefaultView.Sort = "TransDesc DESC, StudentName";
        }
        else
        {
            dt_free.DefaultView.Sort = "StudentName";
        }

        // Materializes the sorted view as a new table, which keeps the sorted row order and is not
        // yet in any DataSet.
        DataTable dt_free1 = dt_free.DefaultView.ToTable();

        DataSet dataSetFree = new DataSet();
        dataSetFree.Tables.Add(dt_free1);
        dataSetFree.Tables.Add(dt_status_change_in_date_range1);

        // Passing false skips constraints. The parent key need not be unique, and child rows for
        // students outside this bucket are allowed, since each status-change copy holds changes
        // for every student.
        DataRelation aRelationFree = new DataRelation("StuRefNum",
            dataSetFree.Tables[0].Columns["StuRefNum"],
            dataSetFree.Tables[1].Columns["StuRefNum"], false);

        dataSetFree.Relations.Add(aRelationFree);

        // Binding the DefaultView makes each item a DataRowView, which the ItemDataBound handler
        // casts to call CreateChildView on the relation.
        rpt_lunch_status_free.DataSource = dataSetFree.Tables[0].DefaultView;
        rpt_lunch_status_free.DataBind();

        DataSet dataSetReduced = new DataSet();
        dataSetReduced.Tables.Add(dt_reduced);
        dataSetReduced.Tables.Add(dt_status_change_in_date_range2);

        DataRelation aRelationReduced = new DataRelation("StuRefNum",
            dataSetReduced.Tables[0].Columns["StuRefNum"],
            dataSetReduced.Tables[1].Columns["StuRefNum"], false);

        dataSetReduced.Relations.Add(aRelationReduced);

        rpt_lunch_status_reduced.DataSource = dataSetReduced.Tables[0].DefaultView;
        rpt_lunch_status_reduced.DataBind();

        DataSet dataSetPay = new DataSet();
        dataSetPay.Tables.Add(dt_pay);
        dataSetPay.Tables.Add(dt_status_change_in_date_range3);

        DataRelation aRelationPay = new DataRelation("StuRefNum",
            dataSetPay.Tables[0].Columns["StuRefNum"],
            dataSetPay.Tables[1].Columns["StuRefNum"], false);

        dataSetPay.Relations.Add(aRelationPay);

        rpt_lunch_status_pay.DataSource = dataSetPay.Tables[0].DefaultView;
        rpt_lunch_status_pay.DataBind();

        rpt_lunch_status_adult.DataSource = adults_datatable;
        rpt_lunch_status_adult.DataBind();

        btn_print.Enabled = true;

        //build discrepancy datatable
        DataTable dt_discrepancies = FindStatusDiscrepancies(grade_from, grade_to, pricingGroupID);
        int count = dt_discrepancies.Rows.Count;
        hdn_student_discrepancy_string.Value = count.ToString() + " student(s) with a lunch status mismatch.";
        rpt_lunch_status_discrepancy.DataSource = dt_discrepancies;
        rpt_lunch_status_discrepancy.DataBind();

        // Refreshes both update panels so the newly bound results reach the browser.
        update_panel_data.Update();
        update_panel_search.Update();
    }

    /**************************************************************************/

    protected void btn_export_Click(object sender, EventArgs e)
    {
        // Must run first: it leaves the file name, delimiter, header count and table in session
        // for the export call that follows.
        RunLunchStatusExport();
        Common.ExportFile_To_Text();
    }

    /**************************************************************************/

    private void CreateExportDataTable(DataTable dt_status)
    {
        // Session keys describing the file: its name, a comma delimiter and a header row count of
        // "0".
        Session["ExportFileName"] = "Lunch_Status.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";

        // Every export column is text. The Ethnicity column exists only when the box is checked,
        // so the later columns shift position with that setting.
        DataTable dt_export = new DataTable();
        DataColumn dt_col = new DataColumn();
        dt_col.DataType = Type.GetType("System.String");
        dt_col.ColumnName = "StudentID"; dt_export.Columns.Add(dt_col);
        dt_col = new DataColumn();
        dt_col.DataType = Type.GetType("System.String");
        dt_col.ColumnName = "StudentName"; dt_export.Columns.Add(dt_col);
        dt_col = new DataColumn();
        dt_col.DataType = Type.GetType("System.String");
        dt_col.ColumnName = "GradeName"; dt_export.Columns.Add(dt_col);
        if (cb_ethnicity.Checked)
        {
            dt_col = new DataColumn();
            dt_col.DataType = Type.GetType("System.String");
            dt_col.ColumnName = "Ethnicity"; dt_export.Columns.Add(dt_col);
        }
        dt_col = new DataColumn();
        dt_col.DataType = Type.GetType("System.String");
        dt_col.ColumnName = "LunchStatus"; dt_export.Columns.Add(dt_col);
        dt_col = new DataColumn();
        dt_col.DataType = Type.GetType("System.String");
        dt_col.ColumnName = "TransactionDate"; dt_export.Columns.Add(dt_col);
        dt_col = new DataColumn();
        dt_col.DataType = Type.GetType("System.String");
        dt_col.ColumnName = "TransDesc"; dt_export.Columns.Add(dt_col);
        dt_col = new DataColumn();
        dt_col.DataType = Type.GetType("System.String");
        dt_col.ColumnName = "Active"; dt_export.Columns.Add(dt_col);
        dt_col = new DataColumn();
        dt_col.DataType = Type.GetType("System.String");
        dt_col.ColumnName = "Reason"; dt_export.Columns.Add(dt_col);
        dt_col = new DataColumn();
        dt_col.DataType = Type.GetType("System.String");
        dt_col.ColumnName = "Details"; dt_export.Columns.Add(dt_col);

        for (int i = 0; i < dt_status.Rows.Count; i++)
        {
            DataRow dr = dt_export.NewRow();

            dr["StudentID"] = dt_status.Rows[i]["StudentID"].ToString();
            dr["StudentName"] = dt_status.Rows[i]["StudentName"].ToString();

            // A grade name of "98" is written as "Adult"; any other grade name passes through
            // unchanged.
            if (dt_status.Rows[i]["GradeName"].ToString().Equals("98"))
                dr["GradeName"] = "Adult";
            else
                dr["GradeName"] = dt_status.Rows[i]["GradeName"].ToString();

            if (cb_ethnicity.Checked)
                dr["Ethnicity"] = dt_status.Rows[i]["Ethnicity"].ToString();
            dr["LunchStatus"] = dt_status.Rows[i]["LunchStatus"].ToString();
            dr["TransactionDate"] = dt_status.Rows[i]["TransactionDate"].ToString();
            dr["TransDesc"] = dt_status.Rows[i]["TransDesc"].ToString();
            // The input must have Reason and Details columns, which only RunLunchStatusExport's
            // base query supplies.
            dr["Reason"] = dt_status.Rows[i]["Reason"].ToString();
            dr["Details"] = dt_status.Rows[i]["Details"].ToString();
            // NonMember 1 converts to true and exports as inactive ("N"); 0 exports as "Y".
            if (Convert.ToBoolean(dt_status.Rows[i]["NonMember"]))
                dr["Active"] = "N";
            else
                dr["Active"] = "Y";

            dt_export.Rows.Add(dr);
        }

        // The finished table is handed over only through session state.
        Session["ExportFileDataTable"] = dt_export;
    }

    /**************************************************************************/

    protected void RunLunchStatusExport()
    {
        string tableNameStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tableNameStudentLunchTransactions = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string tableNameAttendance_View = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string tableNameLunchTransactionTypes = "static_lunchtransactiontypes";
        string tableNameStudentLunchTransactionDetail = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactionsDetail");
        string tableNameKindergartenGroups = "static_kindergartengroups";
        string tableNameStudentContactInformation = "StuContactRefOther";

        int buildingNumber = Convert.ToInt32(this.ddl_building.SelectedValue);
        int pricingGroupID = Convert.ToInt32(this.ddl_price_groups.SelectedValue);
        string date_from = this.txt_date_from.Text;
        string date_to = this.txt_date_to.Text;

        // From here to the merge loops, this repeats btn_search_Click's setup: same grade bounds,
        // dates, day numbers, grade clause and building filter. A change to the search filters
        // needs the same change here.
        DataTable dt_remap = SelroTro.Lunch.LoadPricingGroups();

        int grade_from = 0;
        int grade_to = 0;

        DataRow[] dr_rows = dt_remap.Select("PricingGroupID = " + pricingGroupID.ToString());

        grade_from = Convert.ToInt32(dr_rows[0]["FromGrade"]);
        grade_to = Convert.ToInt32(dr_rows[0]["ToGrade"]);

        date_from = Common_thread_safe.ReformatDateForMySQL(date_from);
        date_to = Common_thread_safe.ReformatDateForMySQL(date_to);
        date_from = SanitizeSqlDate(date_from);
        date_to = SanitizeSqlDate(date_to);

        int day_number_from = Common.FindClosestDayNumber(date_from, false);
        int day_number_to = Common.FindClosestDayNumber(date_to, true);

        if (day_number_from > day_number_to) //if from date is after to date use same date for both
        {
            day_number_from = day_number_to;
        }

        string sql_statement1 = "";
        string sql_statement2 = "";
        string sql_statement3 = "";
        string sql_statement4 = "";

        string sql_resident_status_sub = "";
        if (Lic_Specs.GetClientNumAsLong() == 288)
            sql_resident_status_sub = "AND ResidentStatus <> 1 ";

        if (Lic_Specs.GetClientNumAsLong() == 1774)
            sql_resident_status_sub = "AND KindergartenGroup <> 5 ";

        DataTable grade_table = GetAvailableGrades();

        int k_grade_from;
        // Reads the first matching grade row directly, without the alert that the search shows for
        // a missing grade.
        k_grade_from = Convert.ToInt32(grade_table.Select("GradeNumber = " + grade_from.ToString())[0]["KindergartenGroupType"]);

        int k_grade_to;
        k_grade_to = Convert.ToInt32(grade_table.Select("GradeNumber = " + grade_to.ToString())[0]["KindergartenGroupType"]);

        string sql_grade_subclause = "";
        if (grade_from < 0 && grade_to < 0)
        {
            if (k_grade_from != 0 && k_grade_to == 0)
            {
                sql_grade_subclause = sql_grade_subclause + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + k_grade_from.ToString() + " AND 6) AND s.Grade = 0 ";
            }
            else
            {
                sql_grade_subclause = sql_grade_subclause + "AND s.KindergartenGroup BETWEEN " + k_grade_from.ToString() + " AND " + k_grade_to.ToString() + " AND s.Grade = 0 ";
            }
        }

        if (grade_from < 0 && grade_to >= 0)
        {
            if (k_grade_from != 0)
            {
                sql_grade_subclause = sql_grade_subclause + "AND (((s.KindergartenGroup BETWEEN " + k_grade_from.ToString() + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + grade_to.ToString() + ")) ";
            }
            else
            {
                sql_grade_subclause = sql_grade_subclause + "AND ((s.KindergartenGroup = " + k_grade_from.ToString() + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + grade_to.ToString() + ")) ";
            }
        }

        if (grade_from >= 0)
        {
            sql_grade_subclause = sql_grade_subclause + "AND s.Grade BETWEEN " + grade_from.ToString() + " AND " + grade_to.ToString() + " ";
        }

        string sql_bldg = "";
        if (buildingNumber != 0)
            sql_bldg = "AND s.DbBuildingNumber = " + buildingNumber.ToString() + " ";



        //setup recordset strings
        sql_statement1 = "SELECT s.StuRefNum , s.StudentID , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS StudentName , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup, CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName " +
                                                ", 'P' AS LunchStatus, NULL AS TransactionDate, NULL AS TransDesc, 0 AS NonMember, ' ' AS Reason, ' ' AS Details, 0 AS IsDirectCert " +
                                                ", scr.EthnicityHispanic, scr.EthnicityIndian, scr.EthnicityAsian, scr.EthnicityPacificIslander, scr.EthnicityBlack, scr.EthnicityWhite, '' AS Ethnicity " +
                                                "FROM " + tableNameStudents + " s " +
                                                "LEFT JOIN " + tableNameKindergartenGroups + " kg ON kg.KindergartenGroupType = s.KinderGartenGroup " +
                                                "LEFT JOIN " + tableNameStudentContactInformation + " scr ON s.StuRefNum = scr.StuRefNum " +
                                                "WHERE s.IncludeInAttendance = 1 " + sql_bldg + sql_grade_subclause + sql_resident_status_sub +
                                                "ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

        sql_statement2 = "SELECT s.StuRefNum , t.LunchStatus " +
                                                "FROM " + tableNameStudents + " s " +
                                                "JOIN " + tableNameStudentLunchTransactions + " t ON s.StuRefNum = t.StuRefNum " +
                                                "WHERE t.TransactionType = 2 " + sql_grade_subclause +
                                                "AND s.IncludeInAttendance = 1 " +
                                                "AND DATE(t.TransactionDate) <= '" + date_to + "' AND t.IsBeenDeleted = 0 " + sql_bldg +
                                                "ORDER BY t.TransactionDate;";

        // Adds an ErrorProne flag, which GetDetails reads. Rows from the search's own transaction
        // query lack that column and cannot be passed to GetDetails.
        sql_statement3 = "SELECT t.AutoSequenceID , s.StuRefNum , t.LunchStatus, t.TransactionType, (DATE_FORMAT(t.TransactionDate, '%m/%d/%Y')) AS TransactionDate " +
                                                ", IFNULL(ltd.SNAP, FALSE) AS SNAP , IFNULL(ltd.SNAPLetterMethod, FALSE) AS SNAPLetterMethod , IFNULL(ltd.TANF,false) AS TANF, IFNULL(ltd.FDPIR,false) AS FDPIR " +
                                                ", IFNULL(ltd.Other, FALSE) AS Other , IFNULL(ltd.HeadStart, FALSE) AS HeadStart , IFNULL(ltd.EarlyStart, FALSE) AS EarlyStart " +
                                                ", IFNULL(ltd.Medicaid, FALSE) AS Medicaid, IFNULL(ltd.Migrant, FALSE) AS Migrant, IFNULL(ltd.Runaway, FALSE) AS Runaway " +
                                                ", IFNULL(ltd.Homeless, FALSE) AS Homeless, IFNULL(ltd.FosterChild, FALSE) AS FosterChild " +
                                                ", IFNULL(ltd.ErrorProne, FALSE) AS ErrorProne " +
                                                ", IFNULL(ltd.ApprovedBasedOnIncomeAndOrHouseholdSize, FALSE) AS ApprovedBasedOnIncomeAndOrHouseholdSize , ltd.CaseNumber, ltd.SNAPCaseNumber, ltd.TANFCaseNumber, ltd.FDPIRCaseNumber " +
                                                ", x.LunchTransactionTypeDescription " +
                                                "FROM " + tableNameStudents + " s " +
                                                "JOIN " + tableNameStudentLunchTransactions + " t ON s.StuRefNum = t.StuRefNum " +
                                                "LEFT JOIN " + tableNameStudentLunchTransactionDetail + " ltd ON ltd.DetailID = t.DetailID " +
                                                "JOIN " + tableNameLunchTransactionTypes + " x ON t.TransactionType = x.LunchTransactionType " +
                                                "WHERE t.TransactionType IN (4,5,6,7,10,11,12,13) " + sql_grade_subclause +
                                                "AND s.IncludeInAttendance = 1 " +
                                                "AND DATE(t.TransactionDate) <= '" + date_to + "' AND t.IsBeenDeleted = 0 " + sql_bldg +
                                                "ORDER BY t.TransactionDate DESC, t.AutoSequenceID DESC;";

        sql_statement4 = "SELECT s.StuRefNum, a.DayNumber, a.AmCode, a.PmCode " +
                                                "FROM " + tableNameStudents + " s " +
                                                "JOIN " + tableNameAttendance_View + " a ON s.StuRefNum = a.StuRefNum " +
                                                "WHERE s.IncludeInAttendance = 1 " + sql_grade_subclause + sql_bldg +
                                                "AND a.DayNumber BETWEEN " + day_number_from.ToString() + " AND " + day_number_to.ToString() + " " +
                                                "AND (a.AmCode = '5' OR a.PmCode = '5') " +
                                                "GROUP BY s.StuRefNum, a.AmCode, a.PmCode " +
                                                "ORDER BY s.StuRefNum ASC, a.AmCode ASC, a.PmCode ASC;";

        string sql_statement_nonmember_absent = "SELECT DISTINCT s.StuRefNum " +
                                                "FROM " + tableNameStudents + " s " +
                                                "JOIN " + tableNameAttendance_View + " a ON s.StuRefNum = a.StuRefNum " +
                                                "WHERE s.IncludeInAttendance = 1 " + sql_grade_subclause + sql_bldg +
                                                "AND a.DayNumber BETWEEN " + day_number_from.ToString() + " AND " + day_number_to.ToString() + " " +
                                                "AND a.AmCode = '5' AND a.PmCode = '5' " +
                                                "AND a.StuRefNum NOT IN (SELECT StuRefNum FROM " + tableNameAttendance_View + " WHERE AmCode <> '5' AND PmCode <> '5' AND DayNumber BETWEEN " + day_number_from.ToString() + " AND " + day_number_to.ToString() + ");";

        // The same removal, status, last-transaction and NonMember steps as the search follow, in
        // the same order and for the same reasons.
        DataTable dt_status = DataAccess.RunSqlQuerywithDataTable(sql_statement1);
        DataTable dt_nonmember_absent = DataAccess.RunSqlQuerywithDataTable(sql_statement_nonmember_absent);

        for (int i = 0; i < dt_status.Rows.Count; i++)
        {
            Int64 stuRefNum = Convert.ToInt64(dt_status.Rows[i]["StuRefNum"]);
            DataRow[] foundRows = dt_nonmember_absent.Select("StuRefNum = " + stuRefNum.ToString());

            if (foundRows.Length != 0)
                dt_status.Rows[i].Delete();
        }
        dt_status.AcceptChanges();

        DataTable dt_transactions = DataAccess.RunSqlQuerywithDataTable(sql_statement2);

        //###### update status from transactions ######

        for (int i = 0; i < dt_status.Rows.Count; i++)
        {

            Int64 stuRefNumStudents = Convert.ToInt64(dt_status.Rows[i]["StuRefNum"]);

            for (int k = 0; k < dt_transactions.Rows.Count; k++)
            {

                Int64 stuRefNumTransactions = Convert.ToInt64(dt_transactions.Rows[k]["StuRefNum"]);

                if (stuRefNumStudents == stuRefNumTransactions)
                {
                    dt_status.Rows[i]["LunchStatus"] = Convert.ToString(dt_transactions.Rows[k]["LunchStatus"]);
                }
            }
        }

        DataTable dt_lastdate = DataAccess.RunSqlQuerywithDataTable(sql_statement3);

        for (int i = 0; i < dt_status.Rows.Count; i++)
        {
            Int64 stuRefNumDataTable1 = Convert.ToInt64(dt_status.Rows[i]["StuRefNum"]);
            DataRow[] foundRows = dt_lastdate.Select("StuRefNum = " + stuRefNumDataTable1.ToString());

            if (foundRows.Length != 0)
            {
                dt_status.Rows[i]["TransactionDate"] = foundRows[0]["TransactionDate"];
                dt_status.Rows[i]["TransDesc"] = foundRows[0]["LunchTransactionTypeDescription"];
            }
        }

        DataTable dt_attendance = DataAccess.RunSqlQuerywithDataTable(sql_statement4);

        for (int i = 0; i < dt_status.Rows.Count; i++)
        {
            Int64 stuRefNumDataTable1 = Convert.ToInt64(dt_status.Rows[i]["StuRefNum"]);
            DataRow[] foundRows = dt_attendance.Select("StuRefNum = " + stuRefNumDataTable1.ToString());

            if (foundRows.Length != 0)
            {
                dt_status.Rows[i]["NonMember"] = 1;
            }
        }

        for (int i = 0; i < dt_status.Rows.Count; i++)
        {
            //tabulate counts
            string lunchStatus = Convert.ToString(dt_status.Rows[i]["LunchStatus"]);
            Int64 stuRefNum = Convert.ToInt64(dt_status.Rows[i]["StuRefNum"]);
            Int64 studentID = Convert.ToInt64(dt_status.Rows[i]["StudentID"]);
            string studentName = Convert.ToString(dt_status.Rows[i]["StudentName"]);
            string grade = dt_status.Rows[i]["GradeName"].ToString();
            string transactionDate = Convert.ToString(dt_status.Rows[i]["TransactionDate"]);
            string transactionDesc = Convert.ToString(dt_status.Rows[i]["TransDesc"]);
            int nonMember = Convert.ToInt32(dt_status.Rows[i]["NonMember"]);
            int isDirectCert = Convert.ToInt32(dt_status.Rows[i]["IsDirectCert"]);
            if (cb_ethnicity.Checked)
            {
                dt_status.Rows[i]["Ethnicity"] = MakeEthnicityString(dt_status.Rows[i]);
            }

            // The asterisk is put into the name itself, so the exported name carries it along with
            // Active set to "N".
            if (nonMember == 1)
            {
                dt_status.Rows[i]["StudentName"] = "*" + studentName;
            }
            else
            {
                dt_status.Rows[i]["StudentName"] = studentName;
            }

            switch (lunchStatus)
            {

                // Pay rows keep the blank Reason and Details from the query.
                case "P":

                    break;

                case "R":
                    // Reduced students are checked only against application types 5 and 12;
                    // reduced direct certification is not examined for the export.
                    DataRow[] dr_approved_rows_reduced = dt_lastdate.Select("StuRefNum = " + stuRefNum.ToString() + " AND TransactionType IN (5,12)");

                    if (dr_approved_rows_reduced.Length != 0)
                    {
                        DataView dv_approved_reduced = dr_approved_rows_reduced.CopyToDataTable().DefaultView;
                        dv_approved_reduced.Sort = "TransactionDate DESC";
                        DataTable dt_transactions1_reduced2 = dv_approved_reduced.ToTable();

                        // Details lists every flag and case number of the chosen row, separated by
                        // spaces; Reason is set only for income-based approval.
                        dt_status.Rows[i]["Details"] = GetDetails(dt_transactions1_reduced2.Rows[0]);

                        if (Convert.ToBoolean(dt_transactions1_reduced2.Rows[0]["ApprovedBasedOnIncomeAndOrHouseholdSize"]))
                        {
                            dt_status.Rows[i]["Reason"] = "ApprovedBasedOnIncomeAndOrHouseholdSize";
                        }
                    }
                    break;

                case "F":
                    // Starts blank so free students with no matching transaction export an empty
                    // Details.
                    dt_status.Rows[i]["Details"] = "";

                    DataRow[] dr_direct_certified_rows = dt_lastdate.Select("StuRefNum = " + stuRefNum.ToString() + " AND TransactionType = 10");
                    if (dr_direct_certified_rows.Length != 0)
                    {
                        dt_status.Rows[i]["IsDirectCert"] = 1; //1 for yes this kid is is direct cert
                        DataTable dt_direct_certified_last_transaction_type_data = dr_direct_certified_rows.CopyToDataTable();
                        dt_direct_certified_last_transaction_type_data.DefaultView.Sort = "TransactionDate DESC";

                        // Reason follows a precedence: SNAP, then FDPIR, then "Not SNAP or FDPIR"
                        // for any of the other program flags, then SNAPLetterMethod. With no flag
                        // set, Reason keeps the query's blank value.
                        dt_status.Rows[i]["Details"] = GetDetails(dt_direct_certified_last_transaction_type_data.Rows[0]);

                        if (Convert.ToBoolean(dt_direct_certified_last_transaction_type_data.Rows[0]["SNAP"]))
                        {
                            dt_status.Rows[i]["Reason"] = "SNAP";
                            break;
                        }
                        else if (Convert.ToBoolean(dt_direct_certified_last_transaction_type_data.Rows[0]["FDPIR"]))
                        {
                            dt_status.Rows[i]["Reason"] = "FDPIR";
                            break;
                        }
                        else if (Convert.ToBoolean(dt_direct_certified_last_transaction_type_data.Rows[0]["TANF"]) || Convert.ToBoolean(dt_direct_certified_last_transaction_type_data.Rows[0]["Other"]) || Convert.ToBoolean(dt_direct_certified_last_transaction_type_data.Rows[0]["HeadStart"]) || Convert.ToBoolean(dt_direct_certified_last_transaction_type_data.Rows[0]["EarlyStart"]) || Convert.ToBoolean(dt_direct_certified_last_transaction_type_data.Rows[0]["Medicaid"]) || Convert.ToBoolean(dt_direct_certified_last_transaction_type_data.Rows[0]["Migrant"]) || Convert.ToBoolean(dt_direct_certified_last_transaction_type_data.Rows[0]["Runaway"]) || Convert.ToBoolean(dt_direct_certified_last_transaction_type_data.Rows[0]["Homeless"]) || Convert.ToBoolean(dt_direct_certified_last_transaction_type_data.Rows[0]["FosterChild"]))
                        {
                            dt_status.Rows[i]["Reason"] = "Not SNAP or FDPIR";
                            if (Convert.ToBoolean(dt_direct_certified_last_transaction_type_data.Rows[0]["Migrant"]))
                            {
                                if (Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString() == "IA")
                                {
                                    dt_status.Rows[i]["TransDesc"] = "Other Categorically Eligible";
                                }
                            }
                            break;
                        }
                        else if (Convert.ToBoolean(dt_direct_certified_last_transaction_type_data.Rows[0]["SNAPLetterMethod"]))
                        {
                            dt_status.Rows[i]["Reason"] = "SNAPLetterMethod";
                            break;
                        }
                        // Leaves the switch, so a direct-certified student is never also given an
                        // application reason.
                        break;
                    }

                    DataRow[] dr_approved_rows = dt_lastdate.Select("StuRefNum = " + stuRefNum.ToString() + " AND TransactionType IN (4,11)");

                    if (dr_approved_rows.Length != 0)
                    {
                        DataTable dt_transactions1 = dr_approved_rows.CopyToDataTable();
                        dt_transactions1.DefaultView.Sort = "TransactionDate DESC";
                        dt_status.Rows[i]["Details"] = GetDetails(dt_transactions1.Rows[0]);

                        // Any non-blank case number wins over the other reasons. DBNull renders as
                        // empty text, so NULL case numbers count as blank.
                        if (dt_transactions1.Rows[0]["CaseNumber"].ToString().Trim() != "" || dt_transactions1.Rows[0]["SNAPCaseNumber"].ToString().Trim() != "" || dt_transactions1.Rows[0]["TANFCaseNumber"].ToString().Trim() != "" || dt_transactions1.Rows[0]["FDPIRCaseNumber"].ToString().Trim() != "")
                        {
                            dt_status.Rows[i]["Reason"] = "CaseNumber";
                            break;
                        }
                        else if (Convert.ToBoolean(dt_transactions1.Rows[0]["ApprovedBasedOnIncomeAndOrHouseholdSize"]))
                        {
                            dt_status.Rows[i]["Reason"] = "ApprovedBasedOnIncomeAndOrHouseholdSize";
                            break;
                        }
                        else if (Convert.ToBoolean(dt_transactions1.Rows[0]["FDPIR"]))
                        {
                            dt_status.Rows[i]["Reason"] = "FDPIR";
                        }
                    }
                    break;
                default:
                    // Skips to the next row for other statuses; the row still stays in dt_status
                    // and is exported.
                    continue;
            }
        }

        // Every remaining student row is exported, whatever its status.
        CreateExportDataTable(dt_status);

    }

    /**************************************************************************/

    protected string GetDetails(DataRow dr)
    {
        // Builds a space-separated list of set flags and non-blank case numbers, with a trailing
        // space. For example, SNAP and TANF set plus case number 123 give "SNAP TANF
        // CaseNumber=123 ". The row must carry all of these columns, ErrorProne included.
        string details = "";

        if (Convert.ToBoolean(dr["SNAP"]))
            details = details + "SNAP ";
        if (Convert.ToBoolean(dr["SNAPLetterMethod"]))
            details = details + "SNAPLetterMethod ";
        if (Convert.ToBoolean(dr["FDPIR"]))
            details = details + "FDPIR ";
        if (Convert.ToBoolean(dr["TANF"]))
            details = details + "TANF ";
        if (Convert.ToBoolean(dr["Other"]))
            details = details + "Other ";
        if (Convert.ToBoolean(dr["HeadStart"]))
            details = details + "HeadStart ";
        if (Convert.ToBoolean(dr["EarlyStart"]))
            details = details + "EarlyStart ";
        if (Convert.ToBoolean(dr["Medicaid"]))
            details = details + "Medicaid ";
        if (Convert.ToBoolean(dr["Migrant"]))
            details = details + "Migrant ";
        if (Convert.ToBoolean(dr["Runaway"]))
            details = details + "Runaway ";
        if (Convert.ToBoolean(dr["Homeless"]))
            details = details + "Homeless ";
        if (Convert.ToBoolean(dr["FosterChild"]))
            details = details + "FosterChild ";
        if (Convert.ToBoolean(dr["ApprovedBasedOnIncomeAndOrHouseholdSize"]))
            details = details + "ApprovedBasedOnIncomeAndOrHouseholdSize ";
        if (Convert.ToBoolean(dr["ErrorProne"]))
            details = details + "ErrorProne ";
        if (dr["CaseNumber"].ToString().Trim() != "")
            details = details + "CaseNumber=" + dr["CaseNumber"].ToString() + " ";
        if (dr["SNAPCaseNumber"].ToString().Trim() != "")
            details = details + "SNAPCaseNumber=" + dr["SNAPCaseNumber"].ToString() + " ";
        if (dr["TANFCaseNumber"].ToString().Trim() != "")
            details = details + "TANFCaseNumber=" + dr["TANFCaseNumber"].ToString() + " ";
        if (dr["FDPIRCaseNumber"].ToString().Trim() != "")
            details = details + "FDPIRCaseNumber=" + dr["FDPIRCaseNumber"].ToString() + " ";

        return details;
    }

    /**************************************************************************/

    protected DataTable GetAvailableGrades()
    {
        string tableNameStudents = SqlTableDefinitions.GetAYearTablename("Students");
        string tableNameKindergartenGroups = "static_kindergartengroups";

        // The first part lists ordinary grades (excluding 0 and 98) with group type 0. The second
        // lists kindergarten groups in use, with GradeNumber taken from
        // KindergartenGroupGradeValue, which callers compare to a pricing group's FromGrade and
        // ToGrade. UNION drops duplicate rows.
        string sql_statement1 = "SELECT DISTINCT CAST(Grade AS CHAR) AS Grade , Grade AS GradeNumber , 0 AS KindergartenGroupType " +
                                                "FROM " + tableNameStudents + " WHERE Grade NOT IN (0, 98) " +
                                                "UNION " +
                                                "SELECT DISTINCT KindergartenGroupTypeDescription AS Grade , x.KindergartenGroupGradeValue AS GradeNumber , x.KindergartenGroupType " +
                                                "FROM " + tableNameStudents + " s JOIN " + tableNameKindergartenGroups + " x ON s.KindergartenGroup = x.KindergartenGroupType " +
                                                "WHERE s.Grade = 0 ORDER BY GradeNumber;";

        return DataAccess.RunSqlQuerywithDataTable(sql_statement1);
    }

    /**************************************************************************/

    protected void rpt_lunch_status_free_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        // Read on each item bind; it picks the state-specific footer labels.
        string state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

        Repeater rptr = (Repeater)sender;
        // The header shows the filter values current at bind time, which during a search are the
        // values just posted.
        if (e.Item.ItemType == ListItemType.Header)
        {
            ((Label)e.Item.FindControl("lbl_date_from_free")).Text = this.txt_date_from.Text;
            ((Label)e.Item.FindControl("lbl_date_to_free")).Text = this.txt_date_to.Text;
            ((Label)e.Item.FindControl("lbl_pricing_group_free")).Text = this.ddl_price_groups.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_building_free")).Text = this.ddl_building.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_ethnicity_header")).Visible = cb_ethnicity.Checked;
        }

        // By the time the footer binds, Items holds every data item, so a count of zero there
        // means no rows: the no-data label is shown and the totals are hidden. The header also
        // sees zero, but nothing here acts on a header.
        if (rptr.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((Label)e.Item.FindControl("lbl_no_data_a")).Visible = true;
                ((PlaceHolder)e.Item.FindControl("ph_total_students_free")).Visible = false;
            }
        }
        else
        {
            if (e.Item.ItemType == ListItemType.Item)
            {
                ((Label)e.Item.FindControl("lbl_ethnicity_data")).Visible = cb_ethnicity.Checked;
            }
            // Copies the tallies that btn_search_Click put in the hidden fields before DataBind;
            // if the order were reversed the footer would show stale values. SNAP and TANF labels
            // get state wording for IA and WI; other states keep the markup text.
            if (e.Item.ItemType == ListItemType.Footer)
            {
                if (state == "IA")
                {
                    ((Label)e.Item.FindControl("lbl_student_direct_certified_snap_head")).Text = "Direct Certified - Food Assistance (SNAP):";
                    ((Label)e.Item.FindControl("lbl_student_direct_certified_tanf_head")).Text = "Direct Certified - FIP (TANF):";
                }
                else if (state == "WI")
                {
                    ((Label)e.Item.FindControl("lbl_student_direct_certified_snap_head")).Text = "Direct Certified - Food Share (SNAP):";
                    ((Label)e.Item.FindControl("lbl_student_direct_certified_tanf_head")).Text = "Direct Certified - W-2 Cash Benefits (TANF):";
                }

                ((Label)e.Item.FindControl("lbl_student_attendance_free")).Text = hdn_attendance_string_free.Value;
                ((Label)e.Item.FindControl("lbl_student_direct_certified_snap")).Text = hdn_student_direct_certified_SNAP.Value;
                ((Label)e.Item.FindControl("lbl_student_direct_certified_tanf")).Text = hdn_student_direct_certified_TANF.Value;
                ((Label)e.Item.FindControl("lbl_student_direct_certified_fdpir")).Text = hdn_student_direct_certified_FDPIR.Value;
                ((Label)e.Item.FindControl("lbl_student_direct_certified_foster")).Text = hdn_student_direct_certified_Foster.Value;
                ((Label)e.Item.FindControl("lbl_student_direct_certified_medicaid")).Text = hdn_student_direct_certified_medicaid.Value;
                // Pairs with the search loop, which relabels migrant students' descriptions for
                // IA.
                if (state == "IA")
                {
                    ((Label)e.Item.FindControl("lbl_student_direct_certified_migrant_head")).Text = "Other Categorically Eligible - Migrant";
                }
                ((Label)e.Item.FindControl("lbl_student_direct_certified_migrant")).Text = hdn_student_direct_certified_Migrant.Value;
                ((Label)e.Item.FindControl("lbl_student_direct_certified_runaway_homeless_headstart")).Text = hdn_student_runaway_homeless_headstart.Value;
                ((Label)e.Item.FindControl("lbl_student_direct_certified_other_free")).Text = hdn_student_direct_certified_other.Value;
                ((Label)e.Item.FindControl("lbl_student_direct_certified_snap_letter_method")).Text = hdn_student_direct_certified_SNAP_letter_method.Value;
                ((Label)e.Item.FindControl("lbl_student_direct_certified_no_details")).Text = hdn_student_direct_certified_no_details.Value;
                ((Label)e.Item.FindControl("lbl_student_direct_certified_total")).Text = hdn_student_direct_certified.Value;
                ((Label)e.Item.FindControl("lbl_student_approved_for_free_no_details")).Text = hdn_student_approved_for_free_no_details.Value;
                ((Label)e.Item.FindControl("lbl_student_approved_for_free_fdpir")).Text = hdn_student_approved_for_free_FDPIR.Value;
                ((Label)e.Item.FindControl("lbl_student_approved_for_free_categorically_eligible")).Text = hdn_student_approved_for_free_categorically_eligible.Value;
                ((Label)e.Item.FindControl("lbl_student_approved_for_free_based_on_income_and_or_household_size")).Text = hdn_student_approved_for_free_based_on_income_and_or_household_size.Value;
                ((Label)e.Item.FindControl("lbl_student_approved_for_free_total")).Text = hdn_student_approved_for_free.Value;
            }
        }

        // Binds the nested list to this student's status changes through the relation named
        // "StuRefNum" that btn_search_Click added to the DataSet.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            ((Repeater)e.Item.FindControl("rpt_status_changes")).DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum");
            ((Repeater)e.Item.FindControl("rpt_status_changes")).DataBind();
        }

        // For MN, replaces the TANF label inside the totals placeholder. Both lookups are
        // null-checked, so a footer without them is left alone.
        if (e.Item.ItemType == ListItemType.Footer)
        {
            PlaceHolder ph = (PlaceHolder)e.Item.FindControl("ph_total_students_free");
            if (ph != null)
            {
                Label lblhead = (Label)ph.FindControl("lbl_student_direct_certified_tanf_head");
                if (lblhead != null && state == "MN")
                {
                    lblhead.Text = "Direct Certified - MFIP:";
                }
            }
        }
    }

    /**************************************************************************/

    protected void rpt_lunch_status_reduced_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        Repeater rptr = (Repeater)sender;

        if (e.Item.ItemType == ListItemType.Header)
        {
            ((Label)e.Item.FindControl("lbl_date_from_reduced")).Text = this.txt_date_from.Text;
            ((Label)e.Item.FindControl("lbl_date_to_reduced")).Text = this.txt_date_to.Text;
            ((Label)e.Item.FindControl("lbl_pricing_group_reduced")).Text = this.ddl_price_groups.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_building_reduced")).Text = this.ddl_building.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_ethnicity_header")).Visible = cb_ethnicity.Checked;
        }

        // The same empty test as the free list, using the reduced footer controls.
        if (rptr.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((Label)e.Item.FindControl("lbl_no_data_a")).Visible = true;
                ((PlaceHolder)e.Item.FindControl("ph_total_students_reduced")).Visible = false;
            }
        }
        else
        {
            if (e.Item.ItemType == ListItemType.Item)
            {
                ((Label)e.Item.FindControl("lbl_ethnicity_data")).Visible = cb_ethnicity.Checked;
            }

            // Copies the reduced tallies set in btn_search_Click before this repeater was bound.
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((Label)e.Item.FindControl("lbl_student_direct_certified_reduced_medicaid")).Text = hdn_student_direct_certified_reduced_medicaid.Value;
                ((Label)e.Item.FindControl("lbl_student_direct_certified_reduced_other")).Text = hdn_student_direct_certified_reduced_other.Value;
                ((Label)e.Item.FindControl("lbl_student_direct_certified_reduced")).Text = hdn_student_direct_certified_reduced.Value;
                ((Label)e.Item.FindControl("lbl_student_attendance_reduced")).Text = hdn_attendance_string_reduced.Value;
                ((Label)e.Item.FindControl("lbl_student_approved_for_reduced_no_details")).Text = hdn_student_approved_for_reduced_no_details.Value;
                ((Label)e.Item.FindControl("lbl_student_approved_for_reduced_based_on_income_and_or_household_size")).Text = hdn_student_approved_for_reduced_based_on_income_and_or_household_size.Value;
                ((Label)e.Item.FindControl("lbl_student_approved_for_reduced_total")).Text = hdn_student_approved_for_reduced.Value;
            }
        }

        // Nested status changes, bound through the reduced DataSet's relation.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            ((Repeater)e.Item.FindControl("rpt_status_changes")).DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum");
            ((Repeater)e.Item.FindControl("rpt_status_changes")).DataBind();
        }
    }

    /**************************************************************************/

    protected void rpt_lunch_status_pay_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        Repeater rptr = (Repeater)sender;

        if (e.Item.ItemType == ListItemType.Header)
        {
            ((Label)e.Item.FindControl("lbl_date_from_pay")).Text = this.txt_date_from.Text;
            ((Label)e.Item.FindControl("lbl_date_to_pay")).Text = this.txt_date_to.Text;
            ((Label)e.Item.FindControl("lbl_pricing_group_pay")).Text = this.ddl_price_groups.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_building_pay")).Text = this.ddl_building.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_ethnicity_header")).Visible = cb_ethnicity.Checked;
        }

        // With no pay rows, the footer shows the no-data label and hides the count.
        if (rptr.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((Label)e.Item.FindControl("lbl_no_data_a")).Visible = true;
                ((PlaceHolder)e.Item.FindControl("ph_total_students_pay")).Visible = false;
            }
        }
        else
        {
            if (e.Item.ItemType == ListItemType.Item)
            {
                ((Label)e.Item.FindControl("lbl_ethnicity_data")).Visible = cb_ethnicity.Checked;
            }
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((Label)e.Item.FindControl("lbl_student_attendance_pay")).Text = hdn_attendance_string_pay.Value;
            }
        }

        // Nested status changes, bound through the pay DataSet's relation.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            ((Repeater)e.Item.FindControl("rpt_status_changes")).DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum");
            ((Repeater)e.Item.FindControl("rpt_status_changes")).DataBind();
        }
    }

    /**************************************************************************/

    protected void rpt_lunch_status_adult_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        Repeater rptr = (Repeater)sender;

        // The adult header has no pricing group label; the group still filters adults through
        // AdultPriceGroupID.
        if (e.Item.ItemType == ListItemType.Header)
        {
            ((Label)e.Item.FindControl("lbl_date_from_adult")).Text = this.txt_date_from.Text;
            ((Label)e.Item.FindControl("lbl_date_to_adult")).Text = this.txt_date_to.Text;
            ((Label)e.Item.FindControl("lbl_building_adult")).Text = this.ddl_building.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_ethnicity_header")).Visible = cb_ethnicity.Checked;
        }

        // Shows only the "N adults." sentence, or the no-data label when there are no rows.
        if (rptr.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((Label)e.Item.FindControl("lbl_no_data_a")).Visible = true;
                ((PlaceHolder)e.Item.FindControl("ph_total_students_adult")).Visible = false;
            }
        }
        else
        {
            if (e.Item.ItemType == ListItemType.Item)
            {
                ((Label)e.Item.FindControl("lbl_ethnicity_data")).Visible = cb_ethnicity.Checked;
            }
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((Label)e.Item.FindControl("lbl_student_attendance_adult")).Text = hdn_attendance_string_adult.Value;
            }
        }
    }

    /**************************************************************************/

    protected void rpt_lunch_status_discrepancy_ItemDataBound(Object sender, RepeaterItemEventArgs e)
    {
        Repeater rptr = (Repeater)sender;

        // The discrepancy header shows only the group and building, since that check ignores the
        // date span.
        if (e.Item.ItemType == ListItemType.Header)
        {
            ((Label)e.Item.FindControl("lbl_pricing_group_discrepancy")).Text = this.ddl_price_groups.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_building_discrepancy")).Text = this.ddl_building.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_ethnicity_header")).Visible = cb_ethnicity.Checked;
        }

        if (rptr.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((Label)e.Item.FindControl("lbl_no_data_a")).Visible = true;
                ((PlaceHolder)e.Item.FindControl("ph_total_students_discrepancy")).Visible = false;
            }
        }
        else
        {
            if (e.Item.ItemType == ListItemType.Item)
            {
                ((Label)e.Item.FindControl("lbl_ethnicity_data")).Visible = cb_ethnicity.Checked;
            }
            // Shows the count sentence from the hidden field set right after
            // FindStatusDiscrepancies.
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((Label)e.Item.FindControl("lbl_student_discrepancy")).Text = hdn_student_discrepancy_string.Value;
            }
        }
    }

    protected void Load_Lunch_Status_Prefs()
    {
        // Defaults to "DN". A stored value must match one of the list's item values, because
        // setting SelectedValue to an unknown value throws.
        rbl_rbl_sort_options.SelectedValue = PrireTia.Common.LoadPreference("LunchStatus_SortOption", "DN");
    }


    protected void Save_Lunch_Status_Prefs()
    {
        // Called at the start of each search. It writes the keys that Page_Load and
        // Load_Lunch_Status_Prefs read back on the next first load.
        PrireTia.Common.SavePreference("LunchStatus_SortOption", rbl_rbl_sort_options.SelectedValue);
        PrireTia.Common.SavePreference("LunchStatus_IncludeRaceEthnicity", cb_ethnicity.Checked);
    }

    /// <summary>
    /// Only values above 1 count as selected, and DBNull (no contact row from the left join) is
    /// skipped. For example, Hispanic 2 and White 2 give "Hispanic/Latino, White" once the trailing
    /// ", " is trimmed.
    /// </summary>
    protected string MakeEthnicityString(DataRow dr)
    {
        string returnStr = "";
        if (dr["EthnicityHispanic"] != DBNull.Value && Convert.ToInt32(dr["EthnicityHispanic"]) > 1)
            returnStr += "Hispanic/Latino, ";
        if (dr["EthnicityIndian"] != DBNull.Value && Convert.ToInt32(dr["EthnicityIndian"]) > 1)
            returnStr += "American Indian/Alaskan Native, ";
        if (dr["EthnicityAsian"] != DBNull.Value && Convert.ToInt32(dr["EthnicityAsian"]) > 1)
            returnStr += "Asian, ";
        if (dr["EthnicityPacificIslander"] != DBNull.Value && Convert.ToInt32(dr["EthnicityPacificIslander"]) > 1)
            returnStr += "Hawaiian/Pacific Islander, ";
        if (dr["EthnicityBlack"] != DBNull.Value && Convert.ToInt32(dr["EthnicityBlack"]) > 1)
            returnStr += "Black/African American, ";
        if (dr["EthnicityWhite"] != DBNull.Value && Convert.ToInt32(dr["EthnicityWhite"]) > 1)
            returnStr += "White, ";
        // Removes the last ", " only when something was added, so an empty result stays empty.
        if (returnStr != "")
            returnStr = returnStr.Substring(0, returnStr.Length - 2);
        return returnStr;
    }

    /// <summary>
    /// Keeps only digits, '-', '/', ':' and spaces, dropping every other character, including
    /// quotes. Null returns null and an empty string returns empty.
    /// </summary>
    private static string SanitizeSqlDate(string value)
    {
        if (value == null)
            return value;

        StringBuilder sb = new StringBuilder();
        foreach (char ch in value)
        {
            if (char.IsDigit(ch) || ch == '-' || ch == '/' || ch == ':' || ch == ' ')
                sb.Append(ch);
        }
        return sb.ToString();
    }
}
