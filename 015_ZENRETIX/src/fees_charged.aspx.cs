/*
 * Builds a fee-charges report page. On first load it fills the building, fee and grade dropdowns
 * and sets both date boxes to today. On search it turns the selections into SQL fragments and runs
 * two aggregations, one grouped by date and one by fee type. ComputeFeesByDate and
 * ComputeFeesByItem each merge student and contact fee transactions and split counts and amounts
 * into free, reduced and paid buckets by lunch status. They append blank rows that later become
 * per-group total rows, and they write grand totals into hidden fields that the repeater footer
 * handlers read during the DataBind that follows. The export handler rebuilds the by-date table,
 * drops its total rows and stores a CSV-shaped table in session for a shared exporter.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Collections.Generic;

using PrireTia;
using TelmeLio;
using LantaVoGuardian;
using NorleTro;
using GalmeNia;
using GardeNix;


/// <summary>
/// Code-behind for the fee-charges report. Every handler reads its filters straight from the
/// dropdowns and date boxes, so a search and an export made with the same selections produce the
/// same by-date data.
/// </summary>
public class fees_charged : System.Web.UI.Page
{
    /// <summary>
    /// Built once per page instance as month/day/year with no zero padding, because each part is an
    /// unformatted integer. Only Page_Load reads it, to fill both date boxes on the first request.
    /// </summary>
    private string todays_date = System.DateTime.Now.Date.Month.ToString() + "/" + System.DateTime.Now.Date.Day.ToString() + "/" + System.DateTime.Now.Date.Year.ToString();

    protected UpdatePanel update_panel_search;
    protected PlaceHolder ph_building;
    protected Label lbl_building;
    protected DropDownList ddl_building;
    protected Label lbl_fees;
    protected DropDownList ddl_fees;
    protected Label lbl_grade_from;
    protected DropDownList ddl_grade_from;
    protected Label lbl_grade_to;
    protected DropDownList ddl_grade_to;
    protected Label lbl_date_from;
    protected TextBox txt_date_from;
    protected ImageButton img_btn1;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected Label lbl_date_to;
    protected TextBox txt_date_to;
    protected ImageButton img_btn2;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender2;
    protected Button btn_search;
    protected Button btn_print;
    protected Button btn_Export;
    protected progress ucProgress;
    protected Panel pnl_data;
    protected UpdatePanel update_panel_data;
    /// <summary>
    /// The four hidden fields carry grand totals from the compute methods to the repeater footers.
    /// They are written only when a compute method finds at least one fee row, and the footers read
    /// them only when their repeater has items.
    /// </summary>
    protected HiddenField hdn_TotalItemUnitsTotalByDate;
    protected HiddenField hdn_TotalItemValueTotalByDate;
    protected HiddenField hdn_TotalItemUnitsTotalByItem;
    protected HiddenField hdn_TotalItemValueTotalByItem;
    /// <summary>
    /// The by-date and by-item tables are each bound to two repeaters, one rendering unit counts
    /// and one rendering money values, so the four repeaters share just two data sources.
    /// </summary>
    protected Repeater rpt_units_by_date;
    protected Repeater rpt_units_by_item;
    protected Repeater rpt_value_by_date;
    protected Repeater rpt_value_by_item;
    
    /// <summary>
    /// Runs on every request. Control setup is limited to the first, non-postback request, so
    /// selections made by the user survive later postbacks through view state.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postback ExportDataGrid button.
        ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this.btn_Export);

        if (!Page.IsPostBack)
        {
            // Get ACCESS rights to view this page.
            CurrentUserSettings.GetCurrentUserPriv(14); // Fees management - View and Edit

            // Unboxing with a short cast requires the session value to be stored as a short. Any
            // other boxed type throws InvalidCastException before the dropdown is built.
            short num_of_rights = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];

            // The "All" entry, value "0", is added only when more than two buildings are
            // available. Selecting it makes the search send building 0, which chooses the
            // district-wide query branches.
            if (num_of_rights > 2)
            {
                this.ddl_building.Items.Add(new ListItem("All", "0"));
            }

            for (int i = 0; i < num_of_rights; i++)
            {
                // Each entry shows "number - name" and uses the license number as its value. The
                // search later converts that value with Convert.ToInt32, so a number such as "012"
                // is sent as 12.
                ddl_building.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number));
            }

            // Remove the Default District Building
            ddl_building.Items.Remove(ddl_building.Items.FindByValue("000"));

            // If the District has been selected by the user - Default.aspx
            if (Lic_Specs.LoggedIntoDistrict())
            {
                // For a district login, index 0 is "All" when it was added. Otherwise it is the
                // first remaining building, because the "000" entry has already been removed.
                ddl_building.SelectedIndex = 0;
            }
            else
            {
                // A building login preselects its own license number. SelectedValue must match an
                // existing item value, or the dropdown throws.
                ddl_building.SelectedValue = Lic_Specs.CurrentBuildingSpecs().lic_Number;
            }

            // Display building select dropdownlist (ph_building)
            if (Lic_Specs.LoggedIntoDistrict())
            {
                // The building picker stays hidden unless the user is logged into the district, so
                // building users only ever search their own preselected building.
                ph_building.Visible = true;
            }

            // Load Fees dropdownlist (ddl_fees)
            LoadFees();

            // Initial load of grade levels. 
            LoadGrades();

            // Reset dates - Start day & end day (to today).
            this.txt_date_from.Text = this.todays_date;
            // Both boxes start on the same day, which gives a one-day range. The search converts
            // these strings to the MySQL date format before they go into the query.
            this.txt_date_to.Text = this.todays_date;

            // Disable Search button until a date is entered
            string client_start_date = this.txt_date_from.ClientID.ToString();
            this.btn_search.Attributes.Add("onclick", "return IsRequiredDate('" + client_start_date + "');");
            string client_end_date = this.txt_date_to.ClientID.ToString();
            // Both calls write the same "onclick" key, and the value carries the client ID of a
            // date box to the IsRequiredDate script.
            this.btn_search.Attributes.Add("onclick", "return IsRequiredDate('" + client_end_date + "');");
        }
    }

    /// <summary>
    /// Changing the building only resets the grade range and refreshes the search panel. The grade
    /// lists themselves are not rebound here.
    /// </summary>
    protected void ddl_building_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The "from" grade goes back to the first item and the "to" grade to the last, which is
        // the same full-span default that LoadGrades sets.
        ddl_grade_from.SelectedIndex = 0;
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;

        // Forces the conditional search UpdatePanel to re-render, so the reset grade selections
        // reach the browser during the partial postback.
        update_panel_search.Update();
    }

    /// <summary>
    /// Binds both grade dropdowns to the same grade table. The displayed text comes from "Grade"
    /// and the value from "GradeNumber", and the grade filter in the search parses those values.
    /// </summary>
    protected void LoadGrades()
    {
        // This will run when the page loads and when the building selection changes.

        DataTable dt = new DataTable();
        // The district variant and the building variant can return different grade sets. The
        // choice follows the login context, not the building selected in the dropdown.
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt = Student.LoadGradesAllDistrict(false);
        }
        else
        {
            dt = Student.LoadGradesAllBuilding(false);
        }

        this.ddl_grade_from.DataTextField = "Grade";
        this.ddl_grade_from.DataValueField = "GradeNumber";
        this.ddl_grade_from.DataSource = dt;
        this.ddl_grade_from.DataBind();
        // Selecting index 0 on "from" and the last index on "to" makes the default range cover
        // every listed grade.
        this.ddl_grade_from.SelectedIndex = 0;

        this.ddl_grade_to.DataTextField = "Grade";
        this.ddl_grade_to.DataValueField = "GradeNumber";
        this.ddl_grade_to.DataSource = dt;
        this.ddl_grade_to.DataBind();
        // If the table is empty, Count - 1 is -1, which leaves the dropdown with no selection.
        this.ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;

    }
    
    /// <summary>
    /// Collects the filters and builds the grade SQL fragment. It then runs the by-date and by-item
    /// aggregations and binds each result to its pair of repeaters. Each compute call sets its
    /// hidden totals before the matching DataBind, so the footers see the new values.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        // Building 0 comes from the "All" entry. Any other value is a license number parsed as an
        // integer and compared to s.DbBuildingNumber.
        int building = Convert.ToInt32(this.ddl_building.SelectedValue);
        string grade_from = this.ddl_grade_from.SelectedValue;
        string grade_to = this.ddl_grade_to.SelectedValue;
        // A fee id of 0 means all fees. Any other id is matched exactly against TransactionType in
        // the compute methods.
        int fee_id = Convert.ToInt32(this.ddl_fees.SelectedValue);

        // Every fragment below starts with "AND" and ends with a space, because it is pasted
        // directly after a WHERE condition in each query.
        string SQL_grade_filter = "";

        // Kindergarten grade values contain "K" with a group digit in the second character. The
        // branch depends on whether one end, both ends or neither end of the range is a
        // kindergarten value.
        if (grade_from.Contains("K") && grade_to.Contains("K"))
        {
            // Both are Kindergartens

            string k1 = Convert.ToInt32(grade_from.Substring(1,1)).ToString();
            string k2 = Convert.ToInt32(grade_to.Substring(1,1)).ToString();


            // When "from" is a numbered group and "to" is the group-0 value, the filter keeps
            // ungrouped kindergartners plus groups from k1 through 6. Example: from K2 to K0 gives
            // "(KindergartenGroup = 0 OR BETWEEN 2 AND 6) AND Grade = 0".
            if (k1 != "0" && k2 == "0")
            {
                // Just showing kindergartens
                // (1) Is the student a kindergarten, but has not been grouped. 
                // (2) Is the student a kindergarten AND is in a grouping.
                SQL_grade_filter = SQL_grade_filter + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + k1 + " AND 6) AND s.Grade = 0 ";
            }
            else
            {
                // Grab kindergartens only with Kindergarten groups.
                SQL_grade_filter = SQL_grade_filter + "AND s.KindergartenGroup BETWEEN " + k1 + " AND " + k2 + " AND s.Grade = 0 ";
            }
        }
        else if (grade_from.Contains("K") && !grade_to.Contains("K"))
        {
            // Will contain K-6 AND 1-12
            string k1 = Convert.ToInt32(grade_from.Substring(1, 1)).ToString();

            // Here "to" is a regular grade number. Example: from K2 to 5 keeps grade-0 students in
            // groups 2–6 or ungrouped, plus grades 1 through 5. From K0 to 5 keeps only ungrouped
            // grade-0 students plus grades 1 through 5.
            if (k1 != "0")
            {
                // Start of Kindergarten Groups
                // (1) Is the student in a Kindergartne Group but doesn't have a standard grade assigned.
                // (2) Takes out kindergartners with no groups. 
                // (3) Get the rest of grades from 1-12.
                SQL_grade_filter = SQL_grade_filter + "AND (((s.KindergartenGroup BETWEEN " + k1 + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN " + 1 + " AND " + Convert.ToInt32(grade_to) + ")) ";
            }
            else
            {
                // Start with K - get only kindergartners without kindergarten groups - get the rest of grades from 1-12.
                SQL_grade_filter = SQL_grade_filter + "AND ((s.KindergartenGroup = " + k1 + " AND s.Grade = 0) OR (s.Grade BETWEEN " + 1 + " AND " + Convert.ToInt32(grade_to) + ")) ";
            }
        }
        else
        {
            // No K's in filter - normal K-12
            SQL_grade_filter = SQL_grade_filter + "AND s.Grade BETWEEN " + Convert.ToInt32(grade_from) + " AND " + Convert.ToInt32(grade_to) + " ";
        }

        // The raw date text is taken from the boxes as typed or as picked through the calendar
        // extenders.
        string date_from = this.txt_date_from.Text;
        string date_to = this.txt_date_to.Text;

        // Reformat dates for MySQL.
        date_from = Common_thread_safe.ReformatDateForMySQL(date_from);
        date_to = Common_thread_safe.ReformatDateForMySQL(date_to);
        // MySqlHelper.EscapeString escapes quote and backslash characters, so the reformatted date
        // can sit between the single quotes that the queries wrap around it. A null date passes
        // through unchanged.
        date_from = EscapeSqlValue(date_from);
        date_to = EscapeSqlValue(date_to);

        // The compute call writes hdn_TotalItemUnitsTotalByDate and hdn_TotalItemValueTotalByDate.
        // The footer handlers run inside the DataBind calls that follow, so this order must hold.
        DataTable dt_by_date = ComputeFeesByDate(building, SQL_grade_filter, date_from, date_to, fee_id);
        rpt_units_by_date.DataSource = dt_by_date;
        rpt_units_by_date.DataBind();

        // The same table feeds the value repeater. Its footer reads the value total in "$0.00"
        // form that the compute step formatted.
        rpt_value_by_date.DataSource = dt_by_date;
        rpt_value_by_date.DataBind();

        // The by-item aggregation runs the same filters separately and fills the by-item hidden
        // totals for its own two repeaters.
        DataTable dt_by_item = ComputeFeesByItem(building, SQL_grade_filter, date_from, date_to, fee_id);
        rpt_units_by_item.DataSource = dt_by_item;
        rpt_units_by_item.DataBind();

        rpt_value_by_item.DataSource = dt_by_item;
        rpt_value_by_item.DataBind();

        // Printing is enabled once either table has rows. Those rows include the inserted blank
        // and total rows, so any table with data has at least two rows.
        if (dt_by_item.Rows.Count > 0 || dt_by_date.Rows.Count > 0)
        {
            this.btn_print.Enabled = true;
        }

        // Refreshes the data UpdatePanel, so the newly bound repeaters render in the partial
        // postback.
        update_panel_data.Update();
    }

    /// <summary>
    /// Produces one row per (date, fee type), followed for each date by a row that becomes that
    /// date's total. Counts and amounts are split by lunch status F, R and P/A. Two database
    /// results drive it. dt_fee_types lists the (date, type, name) combinations, and dt_fee_data
    /// holds counts and sums grouped by date, type and lunch status. They are matched in memory on
    /// TransactionDateString and TransactionType. When no fee rows exist, an empty table with the
    /// schema is returned and the hidden totals are left untouched.
    /// </summary>
    protected DataTable ComputeFeesByDate(int building, string SQL_grade_filter, string date_from, string date_to, int fee_id)
    {
        // Get Tablenames
        string SQL_Students = SqlTableDefinitions.GetAYearTablename("Students");
        // Every table name is resolved through the year-specific helper, so all five joined tables
        // come from the same school year.
        string SQL_StudentLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string SQL_StudentFeeTransactions = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string SQL_ContactFeeTransactions = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        string SQL_Fees = SqlTableDefinitions.GetAYearTablename("Fees");
        
        // Report Fields.
        // . Transaction Date
        // . Date String - for compairing dates
        // . Fee Name
        // . Item Count
        // . $ Value
        // . Free/Reduced Count
        // . $ Value
        // . Paid Count
        // . $ Value
        // . Total Count (per fee)
        // . $ Value
        DataTable dt_report_fields = new DataTable();

        DataColumn dt_col = new DataColumn();

        // TransactionDate holds the value shown in the grid and is blanked on all but the first
        // row of each date. TransactionDateString stays filled on every row because it is the key
        // for matching and for the export.
        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.String");
        dt_col.ColumnName = "TransactionDate";
        dt_report_fields.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.String");
        dt_col.ColumnName = "TransactionDateString";
        dt_report_fields.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.String");
        dt_col.ColumnName = "FeeName";
        dt_report_fields.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.Int32");
        dt_col.ColumnName = "ItemUnits";
        dt_report_fields.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.Double");
        dt_col.ColumnName = "ItemValue";
        dt_report_fields.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.Int32");
        dt_col.ColumnName = "FreeUnits";
        dt_report_fields.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.Double");
        dt_col.ColumnName = "FreeValue";
        dt_report_fields.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.Int32");
        dt_col.ColumnName = "ReducedUnits";
        dt_report_fields.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.Double");
        dt_col.ColumnName = "ReducedValue";
        dt_report_fields.Columns.Add(dt_col);

        // The TotalItem columns stay 0 on detail rows until the totals pass nulls them. Only each
        // date's last row, the former blank row, ends up holding the running total.
        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.Int32");
        dt_col.ColumnName = "TotalItemUnits";
        dt_report_fields.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.Double");
        dt_col.ColumnName = "TotalItemValue";
        dt_report_fields.Columns.Add(dt_col);

        // Get list of dates based on date range.
        DataTable dt_dates = new DataTable();
        DataTable dt_just_dates = new DataTable();

        // The transaction fragment is unqualified, so it applies to TransactionType on whichever
        // fee table the query reads. With "All" it keeps type 499 and above, which covers the MISC
        // and TRANSFER entries added in LoadFees.
        string SQL_TransactionFilter = "";
        if (fee_id == 0)
        {
            // All fees - but not Breakfast or Lunch data
            SQL_TransactionFilter = SQL_TransactionFilter + "AND TransactionType >= 499 ";
        }
        else
        {
            SQL_TransactionFilter = SQL_TransactionFilter + "AND TransactionType = " + fee_id + " ";
        }

        // Collects the distinct dates that have any matching transaction in either fee table. The
        // totals pass walks this list, one date at a time. UNION removes dates found in both
        // tables.
        if (building == 0)
        {
            // All buildings - district
            dt_just_dates = DataAccess.RunSqlQuerywithDataTable(
                  "SELECT DISTINCT DATE(sft.TransactionDate) AS TransactionDate "
                + ", CAST(DATE_FORMAT(sft.TransactionDate, '%m/%d/%Y') AS CHAR) AS TransactionDateString "
                + "FROM " + SQL_StudentFeeTransactions + " sft "
                + "JOIN " + SQL_Students + " s ON sft.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_Fees + " f ON sft.TransactionType = f.FeeID "
                + "WHERE sft.IsBeenDeleted = 0 "
                + SQL_grade_filter
                + SQL_TransactionFilter
                + "AND DATE(sft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
                + "UNION "
                + "SELECT DISTINCT DATE(cft.TransactionDate) AS TransactionDate "
                + ", CAST(DATE_FORMAT(cft.TransactionDate, '%m/%d/%Y') AS CHAR) AS TransactionDateString "
                + "FROM " + SQL_ContactFeeTransactions + " cft "
                + "JOIN " + SQL_Students + " s ON cft.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_Fees + " f ON cft.TransactionType = f.FeeID "
                + "WHERE cft.IsBeenDeleted = 0 "
                + SQL_grade_filter
                + SQL_TransactionFilter
                + "AND DATE(cft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
            + "ORDER BY DATE(TransactionDate);");
        }
        else
        {
            // Just a single building
            dt_just_dates = DataAccess.RunSqlQuerywithDataTable(
                  "SELECT DISTINCT DATE(sft.TransactionDate) AS TransactionDate "
                + ", CAST(DATE_FORMAT(sft.TransactionDate, '%m/%d/%Y') AS CHAR) AS TransactionDateString "
                + "FROM " + SQL_StudentFeeTransactions + " sft "
                + "JOIN " + SQL_Students + " s ON sft.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_Fees + " f ON sft.TransactionType = f.FeeID "
                + "AND sft.IsBeenDeleted = 0 "
                + SQL_grade_filter
                + SQL_TransactionFilter
                + "AND s.DbBuildingNumber = " + building + " "
                + "AND DATE(sft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
                + "UNION "
                + "SELECT DISTINCT DATE(cft.TransactionDate) AS TransactionDate "
                + ", CAST(DATE_FORMAT(cft.TransactionDate, '%m/%d/%Y') AS CHAR) AS TransactionDateString "
                + "FROM " + SQL_ContactFeeTransactions + " cft "
                + "JOIN " + SQL_Students + " s ON cft.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_Fees + " f ON cft.TransactionType = f.FeeID "
                + "AND cft.IsBeenDeleted = 0 "
                + SQL_grade_filter
                + SQL_TransactionFilter
                + "AND s.DbBuildingNumber = " + building + " "
                + "AND DATE(cft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
            + "ORDER BY DATE(TransactionDate);");
        }

        /* Get aggregation of fee counts and $ - order by TransactionDate and TransactionType
           In this report, each distinct date is grouped and displayed in a single group. 
           The first date will be displayed and each date will repeat. The following will
           display with Transaction Date. We are not displaying item grand total, but the 
           older version had it and if we need it we can just aggregate the data again.
         * 
         * Overall - Student + Parent fees transactions. 
        */
        DataTable dt_fee_types = new DataTable();
        // dt_fee_types supplies the row skeleton, and dt_fee_data supplies the numbers. The CASE
        // gives types 499 and 500 fixed names, because they have no Fees row for the LEFT JOIN to
        // find.
        DataTable dt_fee_data = new DataTable();
        if (building == 0)
        {
            // District wide filter
            dt_fee_types = DataAccess.RunSqlQuerywithDataTable(
                  "SELECT DISTINCT DATE(sft.TransactionDate) AS TransactionDate "
                + ", CAST(DATE_FORMAT(sft.TransactionDate, '%m/%d/%Y') AS CHAR) AS TransactionDateString "
                + ", sft.TransactionType "
                + ", (CASE WHEN sft.TransactionType = 499 THEN 'TRANSFER FEE' WHEN sft.TransactionType = 500 THEN 'MISC FEE' ELSE f.FeeName END) AS FeeName "
                + "FROM " + SQL_StudentFeeTransactions + " sft "
                + "JOIN " + SQL_Students + " s ON sft.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_Fees + " f ON sft.TransactionType = f.FeeID "
                + "WHERE sft.IsBeenDeleted = 0 "
                + SQL_grade_filter
                + SQL_TransactionFilter
                + "AND DATE(sft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
                + "UNION "
                + "SELECT DISTINCT DATE(cft.TransactionDate) AS TransactionDate "
                + ", CAST(DATE_FORMAT(cft.TransactionDate, '%m/%d/%Y') AS CHAR) AS TransactionDateString "
                + ", cft.TransactionType "
                + ", (CASE WHEN cft.TransactionType = 499 THEN 'TRANSFER FEE' WHEN cft.TransactionType = 500 THEN 'MISC FEE' ELSE f.FeeName END) AS FeeName "
                + "FROM " + SQL_ContactFeeTransactions + " cft "
                + "JOIN " + SQL_Students + " s ON cft.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_Fees + " f ON cft.TransactionType = f.FeeID "
                + "WHERE cft.IsBeenDeleted = 0 "
                + SQL_grade_filter
                + SQL_TransactionFilter
                + "AND DATE(cft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
            + "ORDER BY DATE(TransactionDate);");
            
            // Each student and contact transaction becomes a count and a summed Amount per date,
            // type and lunch status. IFNULL turns a student with no StudentLunch row into 'P', so
            // that student's fees land in the paid bucket.
            dt_fee_data = DataAccess.RunSqlQuerywithDataTable(
                  "SELECT DATE(sft.TransactionDate) AS TransactionDate "
                + ", CAST(DATE_FORMAT(sft.TransactionDate, '%m/%d/%Y') AS CHAR) AS TransactionDateString "
                + ", sft.TransactionType "
                + ", IFNULL(sl.LunchStatus, 'P') AS LunchStatus "
                + ", COUNT(sft.AutoSequenceID) AS ItemUnits "
                + ", SUM(sft.Amount) AS ItemValue "
                + "FROM " + SQL_StudentFeeTransactions + " sft "
                + "JOIN " + SQL_Students + " s ON sft.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_StudentLunch + " sl ON sl.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_Fees + " f ON sft.TransactionType = f.FeeID "
                + "WHERE sft.IsBeenDeleted = 0 "
                + SQL_grade_filter
                + SQL_TransactionFilter
                + "AND DATE(sft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
                + "GROUP BY DATE(TransactionDate), TransactionType, LunchStatus "
                + "UNION "
                + "SELECT DATE(cft.TransactionDate) AS TransactionDate "
                + ", CAST(DATE_FORMAT(cft.TransactionDate, '%m/%d/%Y') AS CHAR) AS TransactionDateString "
                + ", cft.TransactionType "
                + ", IFNULL(sl.LunchStatus, 'P') AS LunchStatus "
                + ", COUNT(cft.AutoSequenceID) AS ItemUnits "
                + ", SUM(cft.Amount) AS ItemValue "
                + "FROM " + SQL_ContactFeeTransactions + " cft "
                + "JOIN " + SQL_Students + " s ON cft.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_StudentLunch + " sl ON sl.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_Fees + " f ON cft.TransactionType = f.FeeID "
                + "WHERE cft.IsBeenDeleted = 0 "
                + SQL_grade_filter
                + SQL_TransactionFilter
                + "AND DATE(cft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
                + "GROUP BY DATE(TransactionDate), TransactionType, LunchStatus;");
        }
        else
        {
            // Filter by a building
            dt_fee_types = DataAccess.RunSqlQuerywithDataTable(
                  "SELECT DISTINCT DATE(sft.TransactionDate) AS TransactionDate "
                + ", CAST(DATE_FORMAT(sft.TransactionDate, '%m/%d/%Y') AS CHAR) AS TransactionDateString "
                + ", sft.TransactionType "
                + ", (CASE WHEN sft.TransactionType = 499 THEN 'TRANSFER FEE' WHEN sft.TransactionType = 500 THEN 'MISC FEE' ELSE f.FeeName END) AS FeeName "
                + "FROM " + SQL_StudentFeeTransactions + " sft "
                + "JOIN " + SQL_Students + " s ON sft.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_Fees + " f ON sft.TransactionType = f.FeeID "
                + "WHERE sft.IsBeenDeleted = 0 "
                + SQL_grade_filter
                + SQL_TransactionFilter
                + "AND s.DbBuildingNumber = " + building + " "
                + "AND DATE(sft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
                + "UNION "
                + "SELECT DISTINCT DATE(cft.TransactionDate) AS TransactionDate "
                + ", CAST(DATE_FORMAT(cft.TransactionDate, '%m/%d/%Y') AS CHAR) AS TransactionDateString "
                + ", cft.TransactionType "
                + ", (CASE WHEN cft.TransactionType = 499 THEN 'TRANSFER FEE' WHEN cft.TransactionType = 500 THEN 'MISC FEE' ELSE f.FeeName END) AS FeeName "
                + "FROM " + SQL_ContactFeeTransactions + " cft "
                + "JOIN " + SQL_Students + " s ON cft.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_Fees + " f ON cft.TransactionType = f.FeeID "
                + "WHERE cft.IsBeenDeleted = 0 "
                + SQL_grade_filter
                + SQL_TransactionFilter
                + "AND s.DbBuildingNumber = " + building + " "
                + "AND DATE(cft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
                + "ORDER BY DATE(TransactionDate);");

            // Same as the district query, with the extra DbBuildingNumber condition in the WHERE
            // clause of both halves of the UNION.
            dt_fee_data = DataAccess.RunSqlQuerywithDataTable(
                  "SELECT DATE(sft.TransactionDate) AS TransactionDate "
                + ", CAST(DATE_FORMAT(sft.TransactionDate, '%m/%d/%Y') AS CHAR) AS TransactionDateString "
                + ", sft.TransactionType "
                + ", IFNULL(sl.LunchStatus, 'P') AS LunchStatus "
                + ", COUNT(sft.AutoSequenceID) AS ItemUnits "
                + ", SUM(sft.Amount) AS ItemValue "
                + "FROM " + SQL_StudentFeeTransactions + " sft "
                + "JOIN " + SQL_Students + " s ON sft.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_StudentLunch + " sl ON sl.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_Fees + " f ON sft.TransactionType = f.FeeID "
                + "WHERE sft.IsBeenDeleted = 0 "
                + SQL_grade_filter
                + SQL_TransactionFilter
                + "AND s.DbBuildingNumber = " + building + " "
                + "AND DATE(sft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
                + "GROUP BY DATE(TransactionDate), TransactionType, LunchStatus "
                + "UNION "
                + "SELECT DATE(cft.TransactionDate) AS TransactionDate "
                + ", CAST(DATE_FORMAT(cft.TransactionDate, '%m/%d/%Y') AS CHAR) AS TransactionDateString "
                + ", cft.TransactionType "
                + ", IFNULL(sl.LunchStatus, 'P') AS LunchStatus "
                + ", COUNT(cft.AutoSequenceID) AS ItemUnits "
                + ", SUM(cft.Amount) AS ItemValue "
                + "FROM " + SQL_ContactFeeTransactions + " cft "
                + "JOIN " + SQL_Students + " s ON cft.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_StudentLunch + " sl ON sl.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_Fees + " f ON cft.TransactionType = f.FeeID "
                + "WHERE cft.IsBeenDeleted = 0 "
                + SQL_grade_filter
                + SQL_TransactionFilter
                + "AND s.DbBuildingNumber = " + building + " "
                + "AND DATE(cft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
                + "GROUP BY DATE(TransactionDate), TransactionType, LunchStatus;");
        }

        // Get distinct fee types per transaction date
        dt_fee_types = Common_thread_safe.SelectDistinct(new DataView(dt_fee_types) { Sort = "TransactionDate ASC" }.ToTable(), "TransactionDate", "TransactionDateString", "TransactionType", "FeeName");

        // When no combinations are found, nothing is added and the hidden totals keep their
        // previous values. The footers then show the no-data label instead of those values.
        if (dt_fee_types.Rows.Count > 0)
        {
            for (int i = 0; i < dt_fee_types.Rows.Count; i++)
            {
                DataRow row = dt_report_fields.NewRow();

                // The DATE() value is read as a string through ToString(). It is used only to spot
                // a date change and for display, while the zero-padded TransactionDateString is
                // the key in every Select filter.
                string trans_date = dt_fee_types.Rows[i]["TransactionDate"].ToString();
                string trans_date_string= dt_fee_types.Rows[i]["TransactionDateString"].ToString();
                int trans_type = Convert.ToInt32(dt_fee_types.Rows[i]["TransactionType"]);

                row["TransactionDate"] = trans_date;
                row["TransactionDateString"] = trans_date_string;

                // A NULL FeeName, from a type with no Fees row other than 499 or 500, becomes an
                // empty string through ToString() and is shown as "N/A".
                string fee_name = dt_fee_types.Rows[i]["FeeName"].ToString();
                if (fee_name == "")
                {
                    // Make sure breakfast/lunch fees have names if not missing.
                    fee_name = "N/A";
                }
                row["FeeName"] = fee_name;

                // Each bucket starts at zero. A lunch status with no matching aggregate row leaves
                // its bucket at 0 units and 0.0 value rather than null.
                int free_units = 0;
                int reduced_units = 0;
                int paid_units = 0;
                
                double free_value = 0.0;
                double reduced_value = 0.0;
                double paid_value = 0.0;
                
                // Compute the sums for Free, Reduced, and Paid.
                foreach (DataRow unit in dt_fee_data.Select("TransactionDateString = '" + trans_date_string + "' AND TransactionType = " + trans_type + " AND LunchStatus = 'F'"))
                {
                    // Several aggregate rows can match, for example one from the student table and
                    // one from the contact table, so the loop adds them all. Two rows of 2 and 1
                    // units give free_units = 3.
                    free_units = free_units + Convert.ToInt32(unit["ItemUnits"]);
                    free_value = free_value + Convert.ToDouble(unit["ItemValue"]);
                }

                foreach (DataRow unit in dt_fee_data.Select("TransactionDateString = '" + trans_date_string + "' AND TransactionType = " + trans_type + " AND LunchStatus = 'R'"))
                {
                    reduced_units = reduced_units + Convert.ToInt32(unit["ItemUnits"]);
                    reduced_value = reduced_value + Convert.ToDouble(unit["ItemValue"]);
                }

                // This will include both paid and adults.
                foreach (DataRow unit in dt_fee_data.Select("TransactionDateString = '" + trans_date_string + "' AND TransactionType = " + trans_type + " AND LunchStatus IN ('P', 'A')"))
                {
                    // Status 'A' shares the paid bucket. Any other status value falls into none of
                    // the three Selects and is left out of ItemUnits and ItemValue.
                    paid_units = paid_units + Convert.ToInt32(unit["ItemUnits"]);
                    paid_value = paid_value + Convert.ToDouble(unit["ItemValue"]);
                }

                // FREE/REDUCED are NEGATIVE values.
                row["FreeUnits"] = free_units;
                // Stored sums are divided by 100 and negated for display. Example: a free sum of
                // 300 becomes -3.00. The paid value is converted the same way below but gets no
                // column of its own.
                free_value = (free_value / 100.0) * -1.0;
                row["FreeValue"] = free_value;

                row["ReducedUnits"] = reduced_units;
                reduced_value = (reduced_value / 100.0) * -1.0;
                row["ReducedValue"] = reduced_value;

                paid_value = (paid_value / 100.0) * -1.0;

                // Row totals add all three buckets. Example: 2 free + 1 reduced + 4 paid = 7
                // units, and -3.00 + -1.50 + -5.00 = -9.50 in value.
                row["ItemUnits"] = free_units + reduced_units + paid_units;
                row["ItemValue"] = free_value + reduced_value + paid_value;

                // Future use when we want to add back the item total column.
                row["TotalItemUnits"] = 0;
                // These placeholders are replaced in the totals pass. Detail rows become null
                // there, and the trailing blank row of each date receives the running sum.
                row["TotalItemValue"] = 0.0;

                // Blank line before the next new date.
                if (i > 0)
                {
                    // The previous row's date and date string are copied into the blank row. That
                    // makes the blank row belong to the date that just ended, as the last row
                    // matched when that date is selected later.
                    string prev_trans_date = dt_fee_types.Rows[i-1]["TransactionDate"].ToString();
                    string prev_trans_date_string = dt_fee_types.Rows[i - 1]["TransactionDateString"].ToString();

                    // A blank row is inserted only at a date boundary. Example: rows for dates A,
                    // A, B give A-detail, A-detail, A-blank, B-detail, and then the final B-blank
                    // below.
                    if (prev_trans_date != trans_date)
                    {
                        // Blank line for aggregation purposes.
                        DataRow blank_row = dt_report_fields.NewRow();
                        blank_row["TransactionDate"] = prev_trans_date;
                        blank_row["TransactionDateString"] = prev_trans_date_string;
                        // The detail columns are left null so the row renders empty. The totals
                        // pass never reads ItemUnits from this row, because it is always the last
                        // match for its date.
                        blank_row["FeeName"] = DBNull.Value;
                        blank_row["FreeUnits"] = DBNull.Value;
                        blank_row["FreeValue"] = DBNull.Value;
                        blank_row["ReducedUnits"] = DBNull.Value;
                        blank_row["ReducedValue"] = DBNull.Value;
                        blank_row["ItemUnits"] = DBNull.Value;
                        blank_row["ItemValue"] = DBNull.Value;
                        blank_row["TotalItemUnits"] = 0;
                        blank_row["TotalItemValue"] = 0.0;
                        dt_report_fields.Rows.Add(blank_row);
                    }
                }
                
                // Add row to report table.
                dt_report_fields.Rows.Add(row);
                

                // Blank line after last row for aggregation purposes.
                if (i == dt_fee_types.Rows.Count - 1)
                {
                    // Blank line for aggregation purposes.
                    DataRow blank_row = dt_report_fields.NewRow();
                    // The final blank row closes the last date, which has no following date to
                    // trigger the boundary insert above.
                    blank_row["TransactionDate"] = trans_date;
                    blank_row["TransactionDateString"] = trans_date_string;
                    blank_row["FeeName"] = DBNull.Value;
                    blank_row["FreeUnits"] = DBNull.Value;
                    blank_row["FreeValue"] = DBNull.Value;
                    blank_row["ReducedUnits"] = DBNull.Value;
                    blank_row["ReducedValue"] = DBNull.Value;
                    blank_row["ItemUnits"] = DBNull.Value;
                    blank_row["ItemValue"] = DBNull.Value;
                    blank_row["TotalItemUnits"] = 0;
                    blank_row["TotalItemValue"] = 0.0;
                    dt_report_fields.Rows.Add(blank_row);
                }
                
            }

            // Compute the end total for each transaction date 
            // and display them at the end of the list of each item per day.
            dt_just_dates = Common_thread_safe.SelectDistinct(dt_just_dates.DefaultView.ToTable(), "TransactionDate", "TransactionDateString");
            // Each distinct date's rows are selected from the report table in the order they were
            // added. The last matched row is therefore that date's blank row, which is turned into
            // the total row.
            for (int k = 0; k < dt_just_dates.Rows.Count; k++)
            {
                string trans_date_string = dt_just_dates.Rows[k]["TransactionDateString"].ToString();

                string trans_date_filter = "TransactionDateString = '" + trans_date_string + "' ";
                // The filter uses TransactionDateString, which is never cleared. Blanking
                // TransactionDate on later rows therefore does not change what this Select
                // returns.
                DataRow[] dts_item_units = dt_report_fields.Select(trans_date_filter);
                int num_rows = dts_item_units.Length;
                int counter = 1;
                int running_item_total = 0;
                double running_item_value = 0.0;

                // Display Total Units/Value for the Date.
                foreach (DataRow row in dts_item_units)
                {
                    // Only the first row of a date keeps its visible date, which gives each date
                    // group a single date heading in the repeater.
                    if (counter > 1)
                    {
                        // Zap out all repeating dates except for the first one.
                        row["TransactionDate"] = DBNull.Value;
                    }

                    // Detail rows feed the running total. Their own TotalItem cells are nulled, so
                    // the table-wide SUM below counts each date only through its total row.
                    if (counter < num_rows)
                    {
                        // Convert.ToInt32 would throw on the null cells of a blank row. The
                        // counter check keeps every blank row, the last match for its date, out of
                        // this branch.
                        int item_units = Convert.ToInt32(row["ItemUnits"]);
                        double item_value = Convert.ToDouble(row["ItemValue"]);

                        // Calc a running total - total is displayed in the last row.
                        running_item_total = running_item_total + item_units;
                        running_item_value = running_item_value + item_value;

                        // Zap individual row totals for cleanliness.
                        row["TotalItemUnits"] = DBNull.Value;
                        row["TotalItemValue"] = DBNull.Value;
                    }
                    else
                    {
                        // Last Row - Display Total Variable.
                        row["FeeName"] = "** Total **";
                        // Example: a date with detail rows of 3 and 2 units gets a total row
                        // showing 5, and its value total is the sum of the two negated ItemValue
                        // amounts.
                        row["TotalItemUnits"] = running_item_total;
                        row["TotalItemValue"] = running_item_value;
                    }

                    counter++;
                }

            }

            // SUM skips null cells, so only the per-date total rows contribute. Dates totalling 5
            // and 4 units give a grand total of "9".
            hdn_TotalItemUnitsTotalByDate.Value = dt_report_fields.Compute("SUM(TotalItemUnits)", "").ToString();
            // Formats the grand value with a literal dollar sign and two decimals. A sum of -9.5
            // becomes "$-9.50".
            hdn_TotalItemValueTotalByDate.Value = String.Format("${0:f2}", Convert.ToDouble(dt_report_fields.Compute("SUM(TotalItemValue)", "")));

        }
        
        // The same table is bound to both by-date repeaters and rebuilt by the export handler, so
        // every caller receives the blank and total rows as well.
        return dt_report_fields;
    }

    /// <summary>
    /// Mirrors ComputeFeesByDate but groups by fee type. It produces one row per (type, date)
    /// followed by each type's total row, with the fee name shown only on the first row of its
    /// group. The matching keys are TransactionType together with TransactionDateString, and it
    /// fills the by-item hidden totals.
    /// </summary>
    protected DataTable ComputeFeesByItem(int building, string SQL_grade_filter, string date_from, string date_to, int fee_id)
    {
        // Get Tablenames
        string SQL_Students = SqlTableDefinitions.GetAYearTablename("Students");
        string SQL_StudentLunch = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string SQL_StudentFeeTransactions = SqlTableDefinitions.GetAYearTablename("StudentFeeTransactions");
        string SQL_ContactFeeTransactions = SqlTableDefinitions.GetAYearTablename("ContactFeeTransactions");
        string SQL_Fees = SqlTableDefinitions.GetAYearTablename("Fees");

        // Report Fields.
        // . Fee Name - not displayed, but needed to aggregate
        // . Transaction Type - not displayed, but needed to aggregate
        // . Transaction Date
        // . Date String - for compairing dates
        // . Item Count
        // . $ Value
        // . Free/Reduced Count
        // . $ Value
        // . Paid Count
        // . $ Value
        // . Total Count (per fee)
        // . $ Value
        DataTable dt_report_fields = new DataTable();

        DataColumn dt_col = new DataColumn();

        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.String");
        dt_col.ColumnName = "FeeName";
        dt_report_fields.Columns.Add(dt_col);

        // TransactionType is kept as a hidden integer column because the totals pass selects each
        // group by type, not by the fee name that gets blanked.
        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.Int32");
        dt_col.ColumnName = "TransactionType";
        dt_report_fields.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.String");
        dt_col.ColumnName = "TransactionDate";
        dt_report_fields.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.Int32");
        dt_col.ColumnName = "ItemUnits";
        dt_report_fields.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.Double");
        dt_col.ColumnName = "ItemValue";
        dt_report_fields.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.Int32");
        dt_col.ColumnName = "FreeUnits";
        dt_report_fields.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.Double");
        dt_col.ColumnName = "FreeValue";
        dt_report_fields.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.Int32");
        dt_col.ColumnName = "ReducedUnits";
        dt_report_fields.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.Double");
        dt_col.ColumnName = "ReducedValue";
        dt_report_fields.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.Int32");
        dt_col.ColumnName = "TotalItemUnits";
        dt_report_fields.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.Double");
        dt_col.ColumnName = "TotalItemValue";
        dt_report_fields.Columns.Add(dt_col);

        // Get list of dates based on date range.
        DataTable dt_dates = new DataTable();
        DataTable dt_just_items = new DataTable();

        string SQL_TransactionFilter = "";
        // The same fee filter as in the by-date method, so both reports cover the same set of
        // transaction types.
        if (fee_id == 0)
        {
            // All fees - but not Breakfast or Lunch data
            SQL_TransactionFilter = SQL_TransactionFilter + "AND TransactionType >= 499 ";
        }
        else
        {
            SQL_TransactionFilter = SQL_TransactionFilter + "AND TransactionType = " + fee_id + " ";
        }

        // Lists the distinct transaction types with matches in either fee table. The totals pass
        // walks each of them once.
        if (building == 0)
        {
            // All buildings - district
            dt_just_items = DataAccess.RunSqlQuerywithDataTable(
                // Get Distinct Fees
                // Student Fees - Beginning
                // Parent Fees - Beginning
                // Filters
                // Student Fees - Filter
                // Parent Fees - Filter
                // Student Fees - Ending
                // Parent Fees - Ending Query
                  "SELECT DISTINCT sft.TransactionType "
                + "FROM " + SQL_StudentFeeTransactions + " sft "
                + "JOIN " + SQL_Students + " s ON sft.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_Fees + " f ON sft.TransactionType = f.FeeID "
                + "WHERE sft.IsBeenDeleted = 0 "
                + SQL_grade_filter
                + SQL_TransactionFilter
                + "AND DATE(sft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
                + "UNION "

                + "SELECT DISTINCT cft.TransactionType "
                + "FROM " + SQL_ContactFeeTransactions + " cft "
                + "JOIN " + SQL_Students + " s ON cft.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_Fees + " f ON cft.TransactionType = f.FeeID "
                + "WHERE cft.IsBeenDeleted = 0 "
                + SQL_grade_filter
                + SQL_TransactionFilter
                + "AND DATE(cft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
            + "ORDER BY TransactionType;");
        }
        else
        {
            // Just a single building
            dt_just_items = DataAccess.RunSqlQuerywithDataTable(
                  "SELECT DISTINCT sft.TransactionType "
                + "FROM " + SQL_StudentFeeTransactions + " sft "
                + "JOIN " + SQL_Students + " s ON sft.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_Fees + " f ON sft.TransactionType = f.FeeID "
                + "WHERE sft.IsBeenDeleted = 0 "
                + SQL_grade_filter
                + SQL_TransactionFilter
                + "AND s.DbBuildingNumber = " + building + " "
                + "AND DATE(sft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
                + "UNION "

                + "SELECT DISTINCT cft.TransactionType "
                + "FROM " + SQL_ContactFeeTransactions + " cft "
                + "JOIN " + SQL_Students + " s ON cft.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_Fees + " f ON cft.TransactionType = f.FeeID "
                + "WHERE cft.IsBeenDeleted = 0 "
                + SQL_grade_filter
                + SQL_TransactionFilter
                + "AND s.DbBuildingNumber = " + building + " "
                + "AND DATE(cft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
            + "ORDER BY TransactionType;");
        }

        /* Get aggregation of fee counts and $ - order by TransactionDate and TransactionType
           In this report, each distinct item is grouped and displayed in a single group. 
           The first item will be displayed and each item will repeat. The following will
           display with TransactionDate. We are not displaying item grand total, but the 
           older version had it and if we need it we can just aggregate the data again.
         * 
         * This should merge Student and Parent Fees - like they are one big file aggregated 
         * by fee and date and then lunch status.
        */
        DataTable dt_fee_types = new DataTable();
        DataTable dt_fee_data = new DataTable();
        // Both queries order by type and then date. dt_fee_data is only searched with Select, so
        // its order does not affect the sums.
        if (building == 0)
        {
            // District wide filter
            dt_fee_types = DataAccess.RunSqlQuerywithDataTable(
                  "SELECT DISTINCT sft.TransactionType "
                + ", (CASE WHEN sft.TransactionType = 499 THEN 'TRANSFER FEE' WHEN sft.TransactionType = 500 THEN 'MISC FEE' ELSE f.FeeName END) AS FeeName "
                + ", DATE(sft.TransactionDate) AS TransactionDate "
                + ", CAST(DATE_FORMAT(sft.TransactionDate, '%m/%d/%Y') AS CHAR) AS TransactionDateString "
                + "FROM " + SQL_StudentFeeTransactions + " sft "
                + "JOIN " + SQL_Students + " s ON sft.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_Fees + " f ON sft.TransactionType = f.FeeID "
                + "WHERE sft.IsBeenDeleted = 0 "
                + SQL_grade_filter
                + SQL_TransactionFilter
                + "AND DATE(sft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
                + "UNION "
                + "SELECT DISTINCT cft.TransactionType "
                + ", (CASE WHEN cft.TransactionType = 499 THEN 'TRANSFER FEE' WHEN cft.TransactionType = 500 THEN 'MISC FEE' ELSE f.FeeName END) AS FeeName "
                + ", DATE(cft.TransactionDate) AS TransactionDate "
                + ", CAST(DATE_FORMAT(cft.TransactionDate, '%m/%d/%Y') AS CHAR) AS TransactionDateString "
                + "FROM " + SQL_ContactFeeTransactions + " cft "
                + "JOIN " + SQL_Students + " s ON cft.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_Fees + " f ON cft.TransactionType = f.FeeID "
                + "WHERE cft.IsBeenDeleted = 0 "
                + SQL_grade_filter
                + SQL_TransactionFilter
                + "AND DATE(cft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
            + "ORDER BY TransactionType, DATE(TransactionDate);");

            // The grouping starts with type instead of date, but it produces the same count and
            // sum per (type, date, lunch status) as the by-date aggregate.
            dt_fee_data = DataAccess.RunSqlQuerywithDataTable(
                  "SELECT sft.TransactionType , DATE(sft.TransactionDate) AS TransactionDate "
                + ", CAST(DATE_FORMAT(sft.TransactionDate, '%m/%d/%Y') AS CHAR) AS TransactionDateString "
                + ", IFNULL(sl.LunchStatus, 'P') AS LunchStatus "
                + ", COUNT(sft.AutoSequenceID) AS ItemUnits "
                + ", SUM(sft.Amount) AS ItemValue "
                + "FROM " + SQL_StudentFeeTransactions + " sft "
                + "JOIN " + SQL_Students + " s ON sft.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_StudentLunch + " sl ON sl.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_Fees + " f ON sft.TransactionType = f.FeeID "
                + "WHERE sft.IsBeenDeleted = 0 "
                + SQL_grade_filter
                + SQL_TransactionFilter
                + "AND DATE(sft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
                + "GROUP BY TransactionType, DATE(TransactionDate), LunchStatus "
                + "UNION "
                + "SELECT cft.TransactionType , DATE(cft.TransactionDate) AS TransactionDate "
                + ", CAST(DATE_FORMAT(cft.TransactionDate, '%m/%d/%Y') AS CHAR) AS TransactionDateString "
                + ", IFNULL(sl.LunchStatus, 'P') AS LunchStatus "
                + ", COUNT(cft.AutoSequenceID) AS ItemUnits "
                + ", SUM(cft.Amount) AS ItemValue "
                + "FROM " + SQL_ContactFeeTransactions + " cft "
                + "JOIN " + SQL_Students + " s ON cft.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_StudentLunch + " sl ON sl.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_Fees + " f ON cft.TransactionType = f.FeeID "
                + "WHERE cft.IsBeenDeleted = 0 "
                + SQL_grade_filter
                + SQL_TransactionFilter
                + "AND DATE(cft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
                + "GROUP BY TransactionType, DATE(TransactionDate), LunchStatus "
                + "ORDER BY TransactionType, DATE(TransactionDate);");
        }
        else
        {
            // Filter by a building
            dt_fee_types = DataAccess.RunSqlQuerywithDataTable(
                  "SELECT DISTINCT sft.TransactionType "
                + ", (CASE WHEN sft.TransactionType = 499 THEN 'TRANSFER FEE' WHEN sft.TransactionType = 500 THEN 'MISC FEE' ELSE f.FeeName END) AS FeeName "
                + ", DATE(sft.TransactionDate) AS TransactionDate "
                + ", CAST(DATE_FORMAT(sft.TransactionDate, '%m/%d/%Y') AS CHAR) AS TransactionDateString "
                + "FROM " + SQL_StudentFeeTransactions + " sft "
                + "JOIN " + SQL_Students + " s ON sft.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_Fees + " f ON sft.TransactionType = f.FeeID "
                + "WHERE sft.IsBeenDeleted = 0 "
                + SQL_grade_filter
                + SQL_TransactionFilter
                + "AND s.DbBuildingNumber = " + building + " "
                + "AND DATE(sft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
                + "UNION "
                + "SELECT DISTINCT cft.TransactionType "
                + ", (CASE WHEN cft.TransactionType = 499 THEN 'TRANSFER FEE' WHEN cft.TransactionType = 500 THEN 'MISC FEE' ELSE f.FeeName END) AS FeeName "
                + ", DATE(cft.TransactionDate) AS TransactionDate "
                + ", CAST(DATE_FORMAT(cft.TransactionDate, '%m/%d/%Y') AS CHAR) AS TransactionDateString "
                + "FROM " + SQL_ContactFeeTransactions + " cft "
                + "JOIN " + SQL_Students + " s ON cft.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_Fees + " f ON cft.TransactionType = f.FeeID "
                + "WHERE cft.IsBeenDeleted = 0 "
                + SQL_grade_filter
                + SQL_TransactionFilter
                + "AND s.DbBuildingNumber = " + building + " "
                + "AND DATE(cft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
            + "ORDER BY TransactionType, DATE(TransactionDate);");

            dt_fee_data = DataAccess.RunSqlQuerywithDataTable(
                  "SELECT sft.TransactionType , DATE(sft.TransactionDate) AS TransactionDate "
                + ", CAST(DATE_FORMAT(sft.TransactionDate, '%m/%d/%Y') AS CHAR) AS TransactionDateString "
                + ", IFNULL(sl.LunchStatus, 'P') AS LunchStatus "
                + ", COUNT(sft.AutoSequenceID) AS ItemUnits "
                + ", SUM(sft.Amount) AS ItemValue "
                + "FROM " + SQL_StudentFeeTransactions + " sft "
                + "JOIN " + SQL_Students + " s ON sft.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_StudentLunch + " sl ON sl.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_Fees + " f ON sft.TransactionType = f.FeeID "
                + "WHERE sft.IsBeenDeleted = 0 "
                + SQL_grade_filter
                + SQL_TransactionFilter
                + "AND s.DbBuildingNumber = " + building + " "
                + "AND DATE(sft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
                + "GROUP BY TransactionType, DATE(TransactionDate), LunchStatus "
                + "UNION "
                + "SELECT cft.TransactionType , DATE(cft.TransactionDate) AS TransactionDate "
                + ", CAST(DATE_FORMAT(cft.TransactionDate, '%m/%d/%Y') AS CHAR) AS TransactionDateString "
                + ", IFNULL(sl.LunchStatus, 'P') AS LunchStatus "
                + ", COUNT(cft.AutoSequenceID) AS ItemUnits "
                + ", SUM(cft.Amount) AS ItemValue "
                + "FROM " + SQL_ContactFeeTransactions + " cft "
                + "JOIN " + SQL_Students + " s ON cft.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_StudentLunch + " sl ON sl.StuRefNum = s.StuRefNum "
                + "LEFT JOIN " + SQL_Fees + " f ON cft.TransactionType = f.FeeID "
                + "WHERE cft.IsBeenDeleted = 0 "
                + SQL_grade_filter
                + SQL_TransactionFilter
                + "AND s.DbBuildingNumber = " + building + " "
                + "AND DATE(cft.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' "
                + "GROUP BY TransactionType, DATE(TransactionDate), LunchStatus "
                + "ORDER BY TransactionType, DATE(TransactionDate);");
        }

        // Get distinct items
        dt_fee_types = Common_thread_safe.SelectDistinct(new DataView(dt_fee_types) { Sort = "TransactionType" }.ToTable(), "FeeName", "TransactionType", "TransactionDate", "TransactionDateString");

        if (dt_fee_types.Rows.Count > 0)
        {
            for (int i = 0; i < dt_fee_types.Rows.Count; i++)
            {
                DataRow row = dt_report_fields.NewRow();

                string fee_name = dt_fee_types.Rows[i]["FeeName"].ToString();
                // Fee types with no name are shown as "N/A", and the previous-row check below
                // applies the same substitution so the blank row carries a matching label.
                if (fee_name == "")
                {
                    // Make sure breakfast/lunch fees have names if not missing.
                    fee_name = "N/A";
                }
                row["FeeName"] = fee_name;

                int trans_type = Convert.ToInt32(dt_fee_types.Rows[i]["TransactionType"]);
                row["TransactionType"] = trans_type;

                string trans_date = dt_fee_types.Rows[i]["TransactionDate"].ToString();
                string trans_date_string = dt_fee_types.Rows[i]["TransactionDateString"].ToString();
                // The DATE() value is stored as a string, and the final row of each type later has
                // this cell overwritten with "** Total **".
                row["TransactionDate"] = trans_date;

                int free_units = 0;
                int reduced_units = 0;
                int paid_units = 0;

                double free_value = 0.0;
                double reduced_value = 0.0;
                double paid_value = 0.0;

                // Compute the sums for Free, Reduced, and Paid.
                foreach (DataRow unit in dt_fee_data.Select("TransactionDateString = '" + trans_date_string + "' AND TransactionType = " + trans_type + " AND LunchStatus = 'F'"))
                {
                    free_units = free_units + Convert.ToInt32(unit["ItemUnits"]);
                    free_value = free_value + Convert.ToDouble(unit["ItemValue"]);
                }

                foreach (DataRow unit in dt_fee_data.Select("TransactionDateString = '" + trans_date_string + "' AND TransactionType = " + trans_type + " AND LunchStatus = 'R'"))
                {
                    reduced_units = reduced_units + Convert.ToInt32(unit["ItemUnits"]);
                    reduced_value = reduced_value + Convert.ToDouble(unit["ItemValue"]);
                }

                // This will include both paid and adults.
                foreach (DataRow unit in dt_fee_data.Select("TransactionDateString = '" + trans_date_string + "' AND TransactionType = " + trans_type + " AND LunchStatus IN ('P', 'A')"))
                {
                    paid_units = paid_units + Convert.ToInt32(unit["ItemUnits"]);
                    paid_value = paid_value + Convert.ToDouble(unit["ItemValue"]);
                }

                // FREE/REDUCED are NEGATIVE values.
                row["FreeUnits"] = free_units;
                free_value = (free_value / 100.0) * -1.0;
                row["FreeValue"] = free_value;

                row["ReducedUnits"] = reduced_units;
                reduced_value = (reduced_value / 100.0) * -1.0;
                row["ReducedValue"] = reduced_value;

                paid_value = (paid_value / 100.0) * -1.0;

                // As in the by-date report, units and values add the free, reduced and paid
                // buckets, and each value is already divided by 100 and negated.
                row["ItemUnits"] = free_units + reduced_units + paid_units;
                row["ItemValue"] = free_value + reduced_value + paid_value;

                // Future use when we want to add back the item total column.
                row["TotalItemUnits"] = 0;
                row["TotalItemValue"] = 0.0;

                // Blank line before the next new item.
                if (i > 0)
                {
                    // The previous type and name go on the blank row, so it becomes the last match
                    // when that type is selected in the totals pass.
                    int prev_trans_type = Convert.ToInt32(dt_fee_types.Rows[i - 1]["TransactionType"]);

                    string prev_fee_name = dt_fee_types.Rows[i - 1]["FeeName"].ToString();
                    if (prev_fee_name == "")
                    {
                        // Make sure breakfast/lunch fees have names if not missing.
                        prev_fee_name = "N/A";
                    }

                    // A type boundary inserts the placeholder that will become the ending type's
                    // total row. Date changes within one type insert nothing.
                    if (prev_trans_type != trans_type)
                    {
                        // Blank line for aggregation purposes.
                        DataRow blank_row = dt_report_fields.NewRow();
                        blank_row["FeeName"] = prev_fee_name;
                        blank_row["TransactionType"] = prev_trans_type;
                        blank_row["TransactionDate"] = DBNull.Value;
                        blank_row["FreeUnits"] = DBNull.Value;
                        blank_row["FreeValue"] = DBNull.Value;
                        blank_row["ReducedUnits"] = DBNull.Value;
                        blank_row["ReducedValue"] = DBNull.Value;
                        blank_row["ItemUnits"] = DBNull.Value;
                        blank_row["ItemValue"] = DBNull.Value;
                        blank_row["TotalItemUnits"] = 0;
                        blank_row["TotalItemValue"] = 0.0;
                        dt_report_fields.Rows.Add(blank_row);
                    }
                }

                // Add row to report table.
                dt_report_fields.Rows.Add(row);


                // Blank line after last row for aggregation purposes.
                if (i == dt_fee_types.Rows.Count - 1)
                {
                    // Blank line for aggregation purposes.
                    DataRow blank_row = dt_report_fields.NewRow();
                    // The final placeholder closes the last type in the list.
                    blank_row["FeeName"] = fee_name;
                    blank_row["TransactionType"] = trans_type;
                    blank_row["TransactionDate"] = DBNull.Value;
                    blank_row["FreeUnits"] = DBNull.Value;
                    blank_row["FreeValue"] = DBNull.Value;
                    blank_row["ReducedUnits"] = DBNull.Value;
                    blank_row["ReducedValue"] = DBNull.Value;
                    blank_row["ItemUnits"] = DBNull.Value;
                    blank_row["ItemValue"] = DBNull.Value;
                    blank_row["TotalItemUnits"] = 0;
                    blank_row["TotalItemValue"] = 0.0;
                    dt_report_fields.Rows.Add(blank_row);
                }

            }

            // Compute the end total for each item.
            for (int k = 0; k < dt_just_items.Rows.Count; k++)
            {
                // The type is read as text and put straight into the numeric Select filter, for
                // example "TransactionType = 500".
                string trans_type = dt_just_items.Rows[k]["TransactionType"].ToString();

                string trans_type_filter = "TransactionType = " + trans_type;
                DataRow[] dts_item_units = dt_report_fields.Select(trans_type_filter);
                int num_rows = dts_item_units.Length;
                int counter = 1;
                int running_item_total = 0;
                double running_item_value = 0.0;

                // Display Total Units/Value for the Transaction Type.
                foreach (DataRow row in dts_item_units)
                {
                    // Only the first row of each type keeps its fee name. The type column stays
                    // filled, so later Selects still match the rows.
                    if (counter > 1)
                    {
                        // Zap out all repeating fee names except for the first one.
                        row["FeeName"] = DBNull.Value;
                    }

                    // Rows before the last add to the running totals. The last row, the blank
                    // placeholder, takes the total instead, so its null ItemUnits is never
                    // converted.
                    if (counter < num_rows)
                    {
                        int item_units = Convert.ToInt32(row["ItemUnits"]);
                        double item_value = Convert.ToDouble(row["ItemValue"]);

                        // Calc a running total - total is displayed in the last row.
                        running_item_total = running_item_total + item_units;
                        running_item_value = running_item_value + item_value;

                        // Zap individual row totals for cleanliness.
                        row["TotalItemUnits"] = DBNull.Value;
                        row["TotalItemValue"] = DBNull.Value;
                    }
                    else
                    {
                        // Last Row - Display Total Variable.
                        row["TransactionDate"] = "** Total **";
                        // The total label goes in the date column because the fee name column of
                        // this row has just been nulled as a repeat.
                        row["TotalItemUnits"] = running_item_total;
                        row["TotalItemValue"] = running_item_value;
                    }

                    counter++;
                }

            }

            // Only the total rows hold non-null TotalItem values, so these sums equal the grand
            // totals over all fee types.
            hdn_TotalItemUnitsTotalByItem.Value = dt_report_fields.Compute("SUM(TotalItemUnits)", "").ToString();
            hdn_TotalItemValueTotalByItem.Value = String.Format("${0:f2}", Convert.ToDouble(dt_report_fields.Compute("SUM(TotalItemValue)", "")));

        }

        return dt_report_fields;
    }
    
    /// <summary>
    /// Runs for each header, item and footer of the units-by-date repeater. It copies the current
    /// filters into the header labels and, in the footer, shows either the no-data label or the
    /// grand unit total.
    /// </summary>
    protected void rpt_units_by_date_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt = (Repeater)sender;

        // The header shows the filters as they are when the repeater binds, which are the same
        // values the search just used.
        if (e.Item.ItemType == ListItemType.Header)
        {
            // These are headers
            ((Label)e.Item.FindControl("lbl_date_from_units")).Text = this.txt_date_from.Text;
            ((Label)e.Item.FindControl("lbl_date_to_units")).Text = this.txt_date_to.Text;
            ((Label)e.Item.FindControl("lbl_grade_from_units")).Text = this.ddl_grade_from.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_grade_to_units")).Text = this.ddl_grade_to.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_building_units")).Text = this.ddl_building.SelectedItem.Text;
        }

        // By the time the footer is bound, Items holds every data row, so a count of 0 here means
        // the table was empty.
        if (rpt.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((Label)e.Item.FindControl("lbl_no_data_a")).Visible = true;
                ((PlaceHolder)e.Item.FindControl("ph_units_totals")).Visible = false;
            }
        }
        else
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                // These are footers
                ((Label)e.Item.FindControl("lbl_TotalUnitsByDate")).Text = this.hdn_TotalItemUnitsTotalByDate.Value;
            }
        }
    }

    /// <summary>
    /// Same as the by-date units handler, but the footer shows the by-item unit total.
    /// </summary>
    protected void rpt_units_by_item_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt = (Repeater)sender;

        if (e.Item.ItemType == ListItemType.Header)
        {
            // These are headers
            ((Label)e.Item.FindControl("lbl_date_from_units")).Text = this.txt_date_from.Text;
            ((Label)e.Item.FindControl("lbl_date_to_units")).Text = this.txt_date_to.Text;
            ((Label)e.Item.FindControl("lbl_grade_from_units")).Text = this.ddl_grade_from.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_grade_to_units")).Text = this.ddl_grade_to.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_building_units")).Text = this.ddl_building.SelectedItem.Text;
        }

        if (rpt.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((Label)e.Item.FindControl("lbl_no_data_a")).Visible = true;
                ((PlaceHolder)e.Item.FindControl("ph_units_totals")).Visible = false;
            }
        }
        else
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                // These are footers
                ((Label)e.Item.FindControl("lbl_TotalUnitsByItem")).Text = this.hdn_TotalItemUnitsTotalByItem.Value;
            }
        }
    }

    /// <summary>
    /// Same pattern for the by-date value repeater, whose header labels and totals placeholder
    /// carry "value" names.
    /// </summary>
    protected void rpt_value_by_date_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt = (Repeater)sender;

        if (e.Item.ItemType == ListItemType.Header)
        {
            // These are headers
            ((Label)e.Item.FindControl("lbl_date_from_value")).Text = this.txt_date_from.Text;
            ((Label)e.Item.FindControl("lbl_date_to_value")).Text = this.txt_date_to.Text;
            ((Label)e.Item.FindControl("lbl_grade_from_value")).Text = this.ddl_grade_from.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_grade_to_value")).Text = this.ddl_grade_to.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_building_value")).Text = this.ddl_building.SelectedItem.Text;
        }

        // With no rows, the no-data label is shown and the totals placeholder is hidden, so no
        // grand value from an earlier search is shown.
        if (rpt.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((Label)e.Item.FindControl("lbl_no_data_a")).Visible = true;
                ((PlaceHolder)e.Item.FindControl("ph_breakfast_value_totals")).Visible = false;
            }
        }
        else
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                // These are footers
                ((Label)e.Item.FindControl("lbl_TotalValueByDate")).Text = this.hdn_TotalItemValueTotalByDate.Value;
            }
        }
    }

    /// <summary>
    /// Same as the by-date value handler, but the footer shows the by-item value total.
    /// </summary>
    protected void rpt_value_by_item_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt = (Repeater)sender;

        if (e.Item.ItemType == ListItemType.Header)
        {
            // These are headers
            ((Label)e.Item.FindControl("lbl_date_from_value")).Text = this.txt_date_from.Text;
            ((Label)e.Item.FindControl("lbl_date_to_value")).Text = this.txt_date_to.Text;
            ((Label)e.Item.FindControl("lbl_grade_from_value")).Text = this.ddl_grade_from.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_grade_to_value")).Text = this.ddl_grade_to.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_building_value")).Text = this.ddl_building.SelectedItem.Text;
        }

        if (rpt.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((Label)e.Item.FindControl("lbl_no_data_a")).Visible = true;
                ((PlaceHolder)e.Item.FindControl("ph_breakfast_value_totals")).Visible = false;
            }
        }
        else
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                // These are footers
                ((Label)e.Item.FindControl("lbl_TotalValueByItem")).Text = this.hdn_TotalItemValueTotalByItem.Value;
            }
        }
    }

    /// <summary>
    /// Exports only the by-date report as CSV. It rebuilds the grade filter from the current
    /// dropdowns and recomputes the table, keeps detail rows only, and leaves the table and file
    /// settings in session before calling the shared exporter.
    /// </summary>
    protected void btn_Export_Click(object sender, EventArgs e)
    {
        // Grab dates from user input - just to get DataTable for the export.
        #region get parameters to get text for export
        int building = Convert.ToInt32(this.ddl_building.SelectedValue);
        string date_from = this.txt_date_from.Text;
        string date_to = this.txt_date_to.Text;

        // Reformat dates for MySQL.
        date_from = Common_thread_safe.ReformatDateForMySQL(date_from);
        date_to = Common_thread_safe.ReformatDateForMySQL(date_to);
        date_from = EscapeSqlValue(date_from);
        date_to = EscapeSqlValue(date_to);

        // We only need the by date for the export.
        string grade_from = this.ddl_grade_from.SelectedValue;
        string grade_to = this.ddl_grade_to.SelectedValue;
        int fee_id = Convert.ToInt32(this.ddl_fees.SelectedValue);

        string SQL_grade_filter = "";

        if (grade_from.Contains("K") && grade_to.Contains("K"))
        {
            // Both are Kindergartens

            string k1 = Convert.ToInt32(grade_from.Substring(1, 1)).ToString();
            string k2 = Convert.ToInt32(grade_to.Substring(1, 1)).ToString();


            if (k1 != "0" && k2 == "0")
            {
                // Just showing kindergartens
                // (1) Is the student a kindergarten, but has not been grouped. 
                // (2) Is the student a kindergarten AND is in a grouping.
                SQL_grade_filter = SQL_grade_filter + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + k1 + " AND 6) AND s.Grade = 0 ";
            }
            else
            {
                // Grab kindergartens only with Kindergarten groups.
                SQL_grade_filter = SQL_grade_filter + "AND s.KindergartenGroup BETWEEN " + k1 + " AND " + k2 + " AND s.Grade = 0 ";
            }
        }
        else if (grade_from.Contains("K") && !grade_to.Contains("K"))
        {
            // Will contain K-6 AND 1-12
            string k1 = Convert.ToInt32(grade_from.Substring(1, 1)).ToString();

            if (k1 != "0")
            {
                // Start of Kindergarten Groups
                // (1) Is the student in a Kindergartne Group but doesn't have a standard grade assigned.
                // (2) Takes out kindergartners with no groups. 
                // (3) Get the rest of grades from 1-12.
                SQL_grade_filter = SQL_grade_filter + "AND (((s.KindergartenGroup BETWEEN " + k1 + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN " + 1 + " AND " + Convert.ToInt32(grade_to) + ")) ";
            }
            else
            {
                // Start with K - get only kindergartners without kindergarten groups - get the rest of grades from 1-12.
                SQL_grade_filter = SQL_grade_filter + "AND ((s.KindergartenGroup = " + k1 + " AND s.Grade = 0) OR (s.Grade BETWEEN " + 1 + " AND " + Convert.ToInt32(grade_to) + ")) ";
            }
        }
        else
        {
            // No K's in filter - normal K-12
            SQL_grade_filter = SQL_grade_filter + "AND s.Grade BETWEEN " + Convert.ToInt32(grade_from) + " AND " + Convert.ToInt32(grade_to) + " ";
        }

        // This call also rewrites the by-date hidden totals, although the export does not use
        // them.
        DataTable dt_by_date = ComputeFeesByDate(building, SQL_grade_filter, date_from, date_to, fee_id);
        #endregion
        
        // The display-only date column and the total columns are dropped. TransactionDateString,
        // which every row keeps, is used as the date in the export.
        dt_by_date.Columns.Remove("TransactionDate");
        dt_by_date.Columns.Remove("TotalItemUnits");
        dt_by_date.Columns.Remove("TotalItemValue");

        // These session entries are written before the export call, which takes no arguments.
        Session["ExportFileName"] = "Fee_Charges.csv";
        Session["ExportFileDelimiter"] = ",";
        Session["ExportFileHeaderRowCount"] = "0";

        // Rejigger DataTable
        DataTable dt_report_fields = new DataTable();
        // The units columns are strings so the copied text values are stored as they are, while
        // the value columns are doubles and convert the copied text back to numbers.
        DataColumn dt_col;

        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.String");
        dt_col.ColumnName = "TransactionDate";
        dt_report_fields.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.String");
        dt_col.ColumnName = "FeeName";
        dt_report_fields.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.String");
        dt_col.ColumnName = "ItemUnits";
        dt_report_fields.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.Double");
        dt_col.ColumnName = "ItemValue";
        dt_report_fields.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.String");
        dt_col.ColumnName = "FreeUnits";
        dt_report_fields.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.Double");
        dt_col.ColumnName = "FreeValue";
        dt_report_fields.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.String");
        dt_col.ColumnName = "ReducedUnits";
        dt_report_fields.Columns.Add(dt_col);

        dt_col = new DataColumn();
        dt_col.DataType = System.Type.GetType("System.Double");
        dt_col.ColumnName = "ReducedValue";
        dt_report_fields.Columns.Add(dt_col);

        for (int i = 0; i < dt_by_date.Rows.Count; i++)
        {
            // Every blank placeholder became a "** Total **" row, so this filter removes all of
            // them and only detail rows are copied.
            if (dt_by_date.Rows[i]["FeeName"].ToString() != "** Total **")
            {
                // Skip all Total Fee Rows - only report detail rows.
                DataRow row = dt_report_fields.NewRow();

                // Each exported row gets its full date, so the CSV repeats the date on every line
                // instead of only on the first line of a group as on screen.
                row["TransactionDate"] = dt_by_date.Rows[i]["TransactionDateString"].ToString();
                row["FeeName"] = dt_by_date.Rows[i]["FeeName"].ToString();
                row["ItemUnits"] = dt_by_date.Rows[i]["ItemUnits"].ToString();
                row["ItemValue"] = dt_by_date.Rows[i]["ItemValue"].ToString();
                row["FreeUnits"] = dt_by_date.Rows[i]["FreeUnits"].ToString();
                row["FreeValue"] = dt_by_date.Rows[i]["FreeValue"].ToString();
                row["ReducedUnits"] = dt_by_date.Rows[i]["ReducedUnits"].ToString();
                row["ReducedValue"] = dt_by_date.Rows[i]["ReducedValue"].ToString();

                dt_report_fields.Rows.Add(row);
            }
        }

        // The finished table goes into session just before the exporter is called, together with
        // the file name, delimiter and header count set above.
        Session["ExportFileDataTable"] = dt_report_fields;
        PrireTia.Common.ExportFile_To_Text();
    }
    
    /// <summary>
    /// Binds the fee list from the fee price table and then puts three fixed entries at the top:
    /// "All" with 0 and the two types that the queries name through CASE.
    /// </summary>
    protected void LoadFees()
    {
        // This function loads the Fees.
        DataTable dt = GardeNix.Fees.LoadFeePrices();

        ddl_fees.DataTextField = "FeeName";
        ddl_fees.DataValueField = "FeeID";
        ddl_fees.DataSource = dt;
        ddl_fees.DataBind();

        // Add "ALL"
        ddl_fees.Items.Insert(0, new ListItem("All", "0"));
        // These values match the CASE labels in the queries. Type 500 is shown as MISC FEE and 499
        // as TRANSFER FEE.
        ddl_fees.Items.Insert(1, new ListItem("MISC FEE", "500"));
        ddl_fees.Items.Insert(2, new ListItem("TRANSFER FEE", "499"));
    }

    /// <summary>
    /// Wraps MySqlHelper.EscapeString so the date strings can be put between quotes in the query
    /// text. A null value is returned as null without being escaped.
    /// </summary>
    private static string EscapeSqlValue(string value)
    {
        return value == null ? null : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
    }

}
