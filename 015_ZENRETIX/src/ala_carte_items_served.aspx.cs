/*
 * Builds an à la carte sales report. On first load the page fills the building, pricing-group and
 * grade pickers. On search it turns those choices into SQL over the yearly student transaction
 * tables and the per-building cash account tables. Four compute methods each query first for the
 * dates or transaction types that will get subtotals, then for detail rows plus counts split by
 * LunchStatus, and shape these into groups that each end in a "** Total **" row. The hidden field
 * hdn_use_cash_account_and_adults links the pickers to the queries: a narrowed grade range sets it
 * to "0", which drops the cash account tables and applies the grade filter. Grand totals wait in
 * hidden fields until the ItemDataBound handlers copy them into repeater footers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


public partial class ala_carte_items_served : System.Web.UI.Page
{
    /// <summary>
    /// Holds today's date as month/day/year text with no zero padding. The constructor fills it on
    /// every request, and Page_Load copies it into both date boxes on the first visit only.
    /// </summary>
    string todays_date;
    public ala_carte_items_served()
    {
        // Each part is DateTime.Now.Date's month, day or year converted with ToString, so a
        // single-digit month or day stays one character wide. The same unpadded shape is what
        // CONCAT(Month, '/', Day, '/', Year) produces for TransactionDateString in the queries.
        todays_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
    }
    /// <summary>
    /// On the first request the pickers are built in a fixed order: buildings, then pricing groups,
    /// then grades, then the default dates and the client-side date check. Postbacks skip all of
    /// this, so the SelectedIndexChanged handlers and btn_search_Click work with whatever the lists
    /// and boxes hold from the earlier request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Everything below runs only when the page is not posting back, so rebuilding the lists
        // never overwrites a selection the user made.
        if (!this.IsPostBack)
        {
            // The page starts with the warning hidden and the flag at "1", the state that matches
            // the widest grade range LoadGrades selects further down.
            lbl_warning.Visible = false;
            hdn_use_cash_account_and_adults.Value = "1";

            // Called with the lunch-reports module type before any picker is filled.
            CurrentUserSettings.GetCurrentUserPriv((int)Common_Functions.ModuleType.LunchReports);

            // The session entry is unboxed straight to Int16, so it must hold a boxed Int16. A
            // missing entry, or one stored as another numeric type, throws here instead of
            // yielding a count.
            Int16 numOfBuildings = (Int16)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];

            // The "All" entry with value "0" is added only when more than two buildings are
            // counted. Every compute method treats building 0 as the whole-district case.
            if (numOfBuildings > 2)
            {
                ddl_building.Items.Add(new System.Web.UI.WebControls.ListItem("All", "0"));
            }
            // Each building index adds one option showing number and name, valued by lic_Number.
            // btn_search_Click later parses that value with Convert.ToInt32 and the queries
            // compare it with s.DbBuildingNumber, so it has to be numeric text.
            for (int i = 0; i < numOfBuildings; i++)
            {
                ddl_building.Items.Add(new System.Web.UI.WebControls.ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number));
            }

            // After the loop the entry valued "000" is taken out, so that number is not offered as
            // a building. The cash-account loops in the compute methods skip the same padded
            // number.
            ddl_building.Items.Remove(ddl_building.Items.FindByValue("000"));
            // "-1" marks the cash-accounts-only choice. ddl_building_SelectedIndexChanged hides
            // the grade picker for it, and every compute method sends it to the branch that reads
            // only the per-building cash account tables.
            ddl_building.Items.Add(new System.Web.UI.WebControls.ListItem("Cash Accounts", "-1"));

            // For a district login index 0 is chosen. That is "All" when more than two buildings
            // exist, and otherwise the first building left in the list.
            if (Lic_Specs.LoggedIntoDistrict())
            {
                ddl_building.SelectedIndex = 0;
            }
            else
            {
                // For a building login the current building's number is selected, so that building
                // has to be among the options added above.
                ddl_building.SelectedValue = Lic_Specs.CurrentBuildingSpecs().lic_Number;
            }

            // Only district logins see the building picker. Other users stay on the building
            // chosen above, and btn_search_Click still reads that selection.
            if (Lic_Specs.LoggedIntoDistrict())
            {
                ph_building.Visible = true;
            }

            // LoadPricingGroups must run first, because LoadGrades reads
            // ddl_price_groups.SelectedValue to fetch the group's grade range.
            LoadPricingGroups();
            LoadGrades();

            // Both ends default to today, so the first search covers a single day unless the user
            // edits the boxes.
            txt_date_from.Text = todays_date;
            txt_date_to.Text = todays_date;

            // The onclick script returns the result of the client-side IsRequiredDate call for the
            // named box, and a false return keeps the button from posting back.
            string ctlID = txt_date_from.ClientID.ToString();
            btn_search.Attributes.Add("onclick", "return IsRequiredDate('" + ctlID + "');");

            ctlID = txt_date_to.ClientID.ToString();
            btn_search.Attributes.Add("onclick", "return IsRequiredDate('" + ctlID + "');");
        }
    }

    /// <summary>
    /// Binds the pricing-group dropdown with PricingGroupID as the value and GroupDescription as
    /// the text, then selects the first entry. Page_Load calls LoadGrades right after this, and
    /// LoadGrades reads that selection.
    /// </summary>
    protected void LoadPricingGroups()
    {
        DataTable dt = SelroTro.Lunch.LoadPricingGroups();

        ddl_price_groups.DataValueField = "PricingGroupID";
        ddl_price_groups.DataTextField = "GroupDescription";
        ddl_price_groups.DataSource = dt;
        ddl_price_groups.DataBind();
        ddl_price_groups.SelectedIndex = 0;
    }

    /// <summary>
    /// A new pricing group brings a new grade range, so both grade lists are rebuilt before the
    /// warning state is reset. LoadGrades selects the first and last listed grades, and the flag
    /// returns to its default "1".
    /// </summary>
    protected void ddl_price_groups_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadGrades();

        lbl_warning.Visible = false;
        hdn_use_cash_account_and_adults.Value = "1";

        // Asks the search panel to refresh, so the rebuilt lists and the cleared warning reach the
        // browser in the partial postback.
        update_panel_search.Update();
    }

    /// <summary>
    /// Compares the picked grade range with the pricing group's full range, which LoadGrades saved
    /// in the hidden fields. Any difference sets the flag to "0". btn_search_Click then builds
    /// queries that apply the grade filter and leave out the cash account tables, and the repeater
    /// footers show lbl_warning.
    /// </summary>
    protected void ddl_grade_SelectedIndexChanged(object sender, EventArgs e)
    {
        int pricing_group_grade_from = Convert.ToInt32(hdn_pricing_group_grade_from.Value);
        int pricing_group_grade_to = Convert.ToInt32(hdn_pricing_group_grade_to.Value);

        int dropdown_grade_from = Convert.ToInt32(ddl_grade_from.SelectedValue);
        int dropdown_grade_to = Convert.ToInt32(ddl_grade_to.SelectedValue);
        // For example, a group saved as -1 to 5 with the user picking 1 to 5 gives
        // dropdown_grade_from 1, which differs from -1, so the warning appears. Picking -1 to 5
        // again restores "1". The lists only hold grades inside the group's range, so a wider
        // range cannot be picked.
        if (pricing_group_grade_from != dropdown_grade_from || pricing_group_grade_to != dropdown_grade_to)
        {
            lbl_warning.Visible = true;
            // The flag lives as text in a hidden field so it posts back with the form.
            // btn_search_Click converts "0" or "1" to false or true, and each repeater handler
            // reads it again when binding its footer.
            hdn_use_cash_account_and_adults.Value = "0";
        }
        else
        {
            lbl_warning.Visible = false;
            hdn_use_cash_account_and_adults.Value = "1";
        }

        // Only the warning label and the hidden flag changed, and both sit in the search panel, so
        // refreshing that panel is enough.
        update_panel_search.Update();
    }

    /// <summary>
    /// Choosing "-1" hides the grade picker, because the cash-accounts-only branch of each compute
    /// method never applies the grade filter. Any other building shows the picker again with its
    /// first and last grades selected, and the warning state goes back to its default.
    /// </summary>
    protected void ddl_building_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ddl_building.SelectedValue == "-1")
        {
            ph_grades.Visible = false;
        }
        else
        {
            ph_grades.Visible = true;
            ddl_grade_from.SelectedIndex = 0;
            // The last index selects the highest grade the list holds, so together with index 0
            // the widest listed range is chosen.
            ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
        }

        lbl_warning.Visible = false;
        hdn_use_cash_account_and_adults.Value = "1";

        // The picker visibility, the grade selection and the warning all live in the search panel,
        // so that panel is refreshed.
        update_panel_search.Update();
    }

    /// <summary>
    /// Reads the selected pricing group's FromGrade and ToGrade and keeps them in hidden fields for
    /// ddl_grade_SelectedIndexChanged. It then refills both grade lists with the numbers in that
    /// range that GetAvailableGrades reports, each labelled with its Grade text.
    /// </summary>
    protected void LoadGrades()
    {
        string SQLTablename_PricingGroups = SqlTableDefinitions.GetAYearTablename("MealPrices_PricingGroups");

        int price_group_id = Convert.ToInt32(ddl_price_groups.SelectedValue);
        // The table name comes from the yearly table helper, and the group id is inserted as the
        // text of an int parsed from the dropdown value.
        string SQL = "SELECT FromGrade , ToGrade FROM " + SQLTablename_PricingGroups + " WHERE PricingGroupID = " + price_group_id.ToString() + ";";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

        // Only the first returned row is read. A group id with no row in the pricing-group table
        // makes Rows[0] throw, so every listed pricing group needs a matching row.
        int grade_from = Convert.ToInt32(dt.Rows[0]["FromGrade"]);
        int grade_to = Convert.ToInt32(dt.Rows[0]["ToGrade"]);

        // The range is saved before the lists are rebuilt, so a later grade change can be compared
        // against it to tell whether the user narrowed the range.
        hdn_pricing_group_grade_from.Value = grade_from.ToString();
        hdn_pricing_group_grade_to.Value = grade_to.ToString();

        // One grade lookup serves the whole loop, so the database is queried once rather than once
        // per grade number.
        DataTable dt_grades = GetAvailableGrades();

        // Both lists are cleared first. Without this, a second call, such as the one after a
        // pricing-group change, would append the new range after the old one.
        ddl_grade_from.Items.Clear();
        ddl_grade_to.Items.Clear();

        // Walks every integer in the range, both ends included. For example, FromGrade -2 and
        // ToGrade 3 try -2, -1, 0, 1, 2 and 3. A number that GetAvailableGrades does not report,
        // such as a grade no student holds, is skipped, so the lists can be shorter than the
        // range.
        for (int i = grade_from; i <= grade_to; i++)
        {
            int i_num = i;
            string i_txt = "";
            DataRow[] foundRows;

            // DataTable.Select filters on GradeNumber. When several rows share a number, only the
            // first row's Grade text becomes the label.
            foundRows = dt_grades.Select("GradeNumber = " + i_num.ToString());

            if (foundRows.Length > 0)
            {
                i_txt = foundRows[0]["Grade"].ToString();

                // Both lists get identical items valued by the grade number as text, which
                // btn_search_Click parses back with Convert.ToInt32.
                ddl_grade_from.Items.Add(new System.Web.UI.WebControls.ListItem(i_txt, i_num.ToString()));
                ddl_grade_to.Items.Add(new System.Web.UI.WebControls.ListItem(i_txt, i_num.ToString()));
            }
        }

        ddl_grade_from.DataBind();
        // Selecting index 0 here and the last index below picks the lowest and highest grade the
        // lists hold.
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataBind();
        // With an empty list the index becomes -1 and nothing is selected. btn_search_Click would
        // then call Convert.ToInt32 on an empty SelectedValue, which throws.
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }
    /// <summary>
    /// Collects the filters and turns the grade range into an SQL fragment. It then runs the four
    /// compute methods in turn: breakfast by date, breakfast by item, lunch by date and lunch by
    /// item. Each binds its own pair of repeaters and may enable btn_print, and the data panel is
    /// refreshed once at the end.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        // "0" means district-wide, "-1" means cash accounts only, and any other value is a single
        // building number. These three cases choose the query branches in every compute method.
        int building = Convert.ToInt32(ddl_building.SelectedValue);
        int price_group_id = Convert.ToInt32(ddl_price_groups.SelectedValue);

        // Both values are GradeNumber values taken from GetAvailableGrades. The filter code below
        // reads negative ones as kindergarten-group entries.
        int grade_from = Convert.ToInt32(ddl_grade_from.SelectedValue);
        int grade_to = Convert.ToInt32(ddl_grade_to.SelectedValue);

        string date_from = txt_date_from.Text;
        string date_to = txt_date_to.Text;
        // The text from the date boxes is reshaped by ReformatDateForMySQL so it can be compared
        // with DATE(t.TransactionDate) in each BETWEEN. A null result becomes an empty string
        // before escaping, so EscapeString always receives a string.
        date_from = GalmeNia.Common_thread_safe.ReformatDateForMySQL(date_from);
        date_to = GalmeNia.Common_thread_safe.ReformatDateForMySQL(date_to);
        // MySqlHelper.EscapeString escapes quote and backslash characters. Every query places
        // these dates inside single quotes.
        date_from = MySql.Data.MySqlClient.MySqlHelper.EscapeString(date_from ?? "");
        date_to = MySql.Data.MySqlClient.MySqlHelper.EscapeString(date_to ?? "");

        bool UseCashAccountAndAdults = true;
        // The hidden field holds "1" or "0", and converting through int maps them to true and
        // false. Any other text makes Convert.ToInt32 throw. The initial true is always
        // overwritten.
        UseCashAccountAndAdults = Convert.ToBoolean(Convert.ToInt32(hdn_use_cash_account_and_adults.Value));

        // The grade lookup runs again here to find each chosen grade's KindergartenGroupType.
        // Plain grades report 0, and kindergarten-group entries report their group type.
        DataTable dt_available_grades = GetAvailableGrades();
        // Takes the first matching row. The selected grade must still be present in the student
        // data, otherwise indexing the empty array throws.
        int kdg_type_from = Convert.ToInt32(dt_available_grades.Select("GradeNumber = " + grade_from.ToString())[0]["KindergartenGroupType"]);
        int kdg_type_to = Convert.ToInt32(dt_available_grades.Select("GradeNumber = " + grade_to.ToString())[0]["KindergartenGroupType"]);

        // The fragment begins with "AND" and ends with a space so it can be spliced between other
        // WHERE conditions. Only the student-table queries used when the flag is false, for
        // district or single-building searches, include it. The cash-account queries never join
        // the students table, so they could not use the s alias.
        string SQL_grade_filter = "";
        // When both ends are negative, the range lies wholly among kindergarten groups, so the
        // filter matches Grade 0 students by their KindergartenGroup.
        if (grade_from < 0 && grade_to < 0)
        {
            // This case covers a from-end with a nonzero group type and a to-end of type 0. For
            // example, kdg_type_from 2 gives "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup
            // BETWEEN 2 AND 6) AND s.Grade = 0 ", which adds group 0 beside the span from 2 up to
            // 6.
            if (kdg_type_from != 0 && kdg_type_to == 0)
            {
                SQL_grade_filter = SQL_grade_filter + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + kdg_type_from.ToString() + " AND 6) AND s.Grade = 0 ";
            }
            else
            {
                // Otherwise the two group types are used directly as the span. For example, types
                // 1 and 3 give "AND s.KindergartenGroup BETWEEN 1 AND 3 AND s.Grade = 0 ".
                SQL_grade_filter = SQL_grade_filter + "AND s.KindergartenGroup BETWEEN " + kdg_type_from.ToString() + " AND " + kdg_type_to.ToString() + " AND s.Grade = 0 ";
            }
        }
        else if (grade_from < 0 && grade_to >= 0)
        {
            if (kdg_type_from != 0)
            {
                // For example, a from-grade of group type 3 and grade_to 4 yield "AND
                // (((s.KindergartenGroup BETWEEN 3 AND 6 AND s.Grade = 0) OR (s.KindergartenGroup
                // = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND 4)) ".
                SQL_grade_filter = SQL_grade_filter + "AND (((s.KindergartenGroup BETWEEN " + kdg_type_from.ToString() + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + grade_to.ToString() + ")) ";
            }
            else
            {
                // With type 0 at the from-end, the only Grade 0 students added to grades 1 through
                // grade_to are those whose KindergartenGroup is 0.
                SQL_grade_filter = SQL_grade_filter + "AND ((s.KindergartenGroup = " + kdg_type_from.ToString() + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + grade_to.ToString() + ")) ";
            }
        }
        else
        {
            // Reached whenever grade_from is not negative, and both ends are used as plain Grade
            // numbers. For example, 2 and 5 give "AND s.Grade BETWEEN 2 AND 5 ".
            SQL_grade_filter = SQL_grade_filter + "AND s.Grade BETWEEN " + grade_from.ToString() + " AND " + grade_to.ToString() + " ";
        }

        // All four methods receive the same filters and build their own tables, so none depends on
        // another's result. Each may enable btn_print when it produces rows.
        ComputeBreakfastAlaCarteServedByDate(building, price_group_id, date_from, date_to, UseCashAccountAndAdults, SQL_grade_filter);
        ComputeBreakfastAlaCarteServedByItem(building, price_group_id, date_from, date_to, UseCashAccountAndAdults, SQL_grade_filter);
        ComputeLunchAlaCarteServedByDate(building, price_group_id, date_from, date_to, UseCashAccountAndAdults, SQL_grade_filter);
        ComputeLunchAlaCarteServedByItem(building, price_group_id, date_from, date_to, UseCashAccountAndAdults, SQL_grade_filter);
        
        // After all four repeater pairs are bound, the data panel is refreshed once so the partial
        // postback carries every report.
        update_panel_data.Update();
    }
    /// <summary>
    /// Produces breakfast à la carte rows grouped by date. A first round of queries lists the days
    /// that will get subtotals (dt). A second round gathers distinct date, type and item rows
    /// (dt2), plus counts and sums per date, type and LunchStatus (dt_adults). Each dt2 row becomes
    /// one output row with Free, Reduced and combined figures. Every date's rows end in a
    /// placeholder that becomes its "** Total **" row, and the grand totals go to the
    /// breakfast-by-date hidden fields.
    /// </summary>
    protected void ComputeBreakfastAlaCarteServedByDate(int building, int price_group_id, string date_from, string date_to, bool UseCashAccountAndAdults, string SQL_grade_filter)
    {
        // Tables Used
        string SQLTablename_Students = SqlTableDefinitions.GetAYearTablename("Students");
        // All three names come from GetAYearTablename, so every query here reads the tables of
        // whichever year that helper selects.
        string SQLTablename_StudentLunchTrans = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string SQLTablename_ALaCarteDefs = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");              // MealTimeID 0 - Breakfast

        #region Define Datatable
        // Setup the DataTable
        DataTable datatable = new DataTable();
        // This is the output schema shared by both breakfast-by-date repeaters. TransactionDate is
        // kept only on a date's first row, TransactionDateString is the grouping key, the Item,
        // Free and Reduced columns hold per-item figures, and the TotalItem columns are filled
        // only on each date's total row.
        DataColumn datacolumn = new DataColumn();

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.String");
        datacolumn.ColumnName = "TransactionDate";
        // TransactionDate is typed as text here, so the DATE values read from the queries are
        // stored as their string form.
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.String");
        datacolumn.ColumnName = "TransactionDateString";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.String");
        datacolumn.ColumnName = "ItemName";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Int32");
        datacolumn.ColumnName = "ItemUnits";
        // Units are Int32 and values Double. The filling loop writes int sums and double amounts
        // into them without further conversion.
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Double");
        datacolumn.ColumnName = "ItemValue";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Int32");
        datacolumn.ColumnName = "FreeUnits";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Double");
        datacolumn.ColumnName = "FreeValue";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Int32");
        datacolumn.ColumnName = "ReducedUnits";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Double");
        datacolumn.ColumnName = "ReducedValue";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Int32");
        datacolumn.ColumnName = "TotalItemUnits";
        // TotalItemUnits and TotalItemValue are numeric so that Compute("SUM(...)") can add the
        // per-date totals at the end. Their null cells on ordinary rows are skipped by that sum.
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Double");
        datacolumn.ColumnName = "TotalItemValue";
        datatable.Columns.Add(datacolumn);
        #endregion

        // dt collects the days to total, dt_all receives each single query result before it is
        // merged, and SQL is rebuilt for each statement.
        string SQLTablename_Cash_Accounts = "";
        string SQL = "";
        DataTable dt_all = new DataTable();
        // The table starts empty without columns, so the first Merge or assignment below gives it
        // the result's columns.
        DataTable dt = new DataTable();

        // SELECT ALL District
        if (building == 0)
        {
            // SELECT ALL - W/ Cash Accounts - W/ Adults
            if (UseCashAccountAndAdults == true)
            {
                #region Get All Transaction Dates
                // Lists each distinct transaction day in range, building TransactionDateString as
                // month/day/year without padding. That string, not the DATE value, is what later
                // matches output rows to these days. The inner JOIN to students drops transactions
                // whose StuRefNum has no student row.
                SQL = "SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                // The LEFT JOIN pairs a transaction with its breakfast item definition when
                // TransactionType equals AlaCarteID + 121 in the same price group. For example,
                // AlaCarteID 4 matches type 125. Unmatched transactions still pass through with
                // NULL definition columns.
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";            // MealTimeID 0 - Breakfast
                // This branch adds neither SQL_grade_filter nor a building condition, so every
                // student transaction of the price group within the date range counts.
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                                // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY DATE(TransactionDate);";
                dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                // Merging into the empty dt takes over the result's columns, and the cash-account
                // results with the same columns are appended after it. The same day can therefore
                // appear several times until SelectDistinct runs near the end.
                dt.Merge(dt_all);

                // The same session count used on the building picker drives this loop. Each index
                // is turned into one building's cash account table name.
                Int16 numOfBuildings = (Int16)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
                for (int i = 0; i < numOfBuildings; i++)
                {
                    SQLTablename_Cash_Accounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                    // Building numbers are padded to three digits, so "7" becomes "007" and the
                    // table read is "007_" followed by the yearly CashAccounts name.
                    string SQL_building_num_Padded = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                    SQLTablename_Cash_Accounts = SQL_building_num_Padded + "_" + SQLTablename_Cash_Accounts;
                    // A padded "000" is skipped, so no "000_" cash account table is ever queried.
                    if (SQL_building_num_Padded != "000") // Ignore District Data
                    {
                        // This is the same day query over one cash account table. These tables are
                        // not joined to students, so neither building nor grade conditions apply
                        // to them.
                        SQL = "SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString ";
                        SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                        SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";           // MealTimeID 0 - Breakfast
                        SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                            // Only return Breakfast AlaCarteID's
                        SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                        SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                        SQL = SQL + "ORDER BY DATE(TransactionDate);";
                        dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                        dt.Merge(dt_all);
                    }
                }
                #endregion
            }
            // SELECT ALL - W/O Cash Accounts - W/O Adults
            else
            {
                #region Get All Transaction Dates
                // With the flag false, only student transactions are read and SQL_grade_filter is
                // spliced in before the date condition. No cash account table is queried in this
                // branch.
                SQL = "SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";            // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                                // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + SQL_grade_filter + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY DATE(TransactionDate);";
                // The result is assigned directly rather than merged, because this branch has a
                // single source.
                dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);
                #endregion
            }
        }
        // SELECT ALL - Cash Accounts Only
        else if (building == -1)
        {
            // Cash-accounts-only runs the same way whatever the flag says. Every building's table
            // except "000" is read and merged, and the grade filter never applies.
            Int16 numOfBuildings = (Int16)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            for (int i = 0; i < numOfBuildings; i++)
            {
                SQLTablename_Cash_Accounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                string SQL_building_num_Padded = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                SQLTablename_Cash_Accounts = SQL_building_num_Padded + "_" + SQLTablename_Cash_Accounts;
                if (SQL_building_num_Padded != "000") // Ignore District Data
                {
                    SQL = "SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString ";
                    SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                    SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";           // MealTimeID 0 - Breakfast
                    SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                            // Only return Breakfast AlaCarteID's
                    SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                    SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                    SQL = SQL + "ORDER BY DATE(TransactionDate);";
                    dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                    dt.Merge(dt_all);
                }
            }
        }
        // SELECT 1 BUILDING (#)
        else
        {
            // SELECT 1 BUILDING (#) - W/ Cash Accounts - W/ Adults
            if (UseCashAccountAndAdults == true)
            {
                #region Get All Transaction Dates
                // For a single building, student transactions are limited by s.DbBuildingNumber.
                // With the flag true, that building's cash account table is added afterwards.
                SQL = "SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";            // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                                // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND s.DbBuildingNumber = " + building.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY DATE(TransactionDate);";
                dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                dt.Merge(dt_all);

                SQLTablename_Cash_Accounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                // The selected building number, padded to three digits, names the one cash account
                // table read in this branch. For example, building 12 reads "012_" plus the yearly
                // name.
                SQLTablename_Cash_Accounts = building.ToString().PadLeft(3, '0') + "_" + SQLTablename_Cash_Accounts;
                SQL = "SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString ";
                SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";           // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                            // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY DATE(TransactionDate);";
                dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                dt.Merge(dt_all);
                #endregion
            }
            // SELECT 1 BUILDING (#) - W/O Cash Accounts - W/O Adults
            else
            {
                #region Get All Transaction Dates
                // With the flag false, a single building gets both the grade filter and the
                // building condition, and no cash account table is read.
                SQL = "SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";            // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                                // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + SQL_grade_filter;
                SQL = SQL + "AND s.DbBuildingNumber = " + building.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY DATE(TransactionDate);";
                dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);
                #endregion
            }

        }

        #region Get Data

        // dt2 collects distinct date, type and item rows, and each becomes an output row.
        // dt_adults collects counts of AutoSequenceID and sums of Amount per day, type and
        // LunchStatus, which fill those rows.
        DataTable dt2 = new DataTable();
        DataTable dt_adults = new DataTable();

        // SELECT ALL District
        if (building == 0)
        {
            // SELECT ALL - W/ Cash Accounts - W/ Adults
            if (UseCashAccountAndAdults == true)
            {
                #region Get All Transaction Data

                // Unlike the day query, this one also returns TransactionType and ItemName. Type
                // 120 is labelled 'Miscellaneous', and every other type takes the joined ItemName,
                // which is NULL when no definition matched.
                SQL = "SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";            // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                                // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY DATE(TransactionDate);";
                dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);
                

                // Grouped by day, type and LunchStatus, so one row holds, for example, all 'F'
                // transactions of one item on one day with their count and Amount sum. Its
                // ItemName column is not used when the loop below matches rows.
                SQL = "SELECT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , t.LunchStatus , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , COUNT(t.AutoSequenceID) AS ItemUnits , SUM(t.Amount) AS ItemValue ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";            // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                                // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "GROUP BY DATE(TransactionDate), t.TransactionType, t.LunchStatus;";
                dt_adults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                

                // Each building's cash account rows are appended to both dt2 and dt_adults.
                // dt_adults can therefore hold several rows for the same day, type and status, one
                // per source, and the filling loop sums all of them.
                Int16 numOfBuildings = (Int16)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
                for (int i = 0; i < numOfBuildings; i++)
                {
                    SQLTablename_Cash_Accounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                    string SQL_building_num_Padded = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                    SQLTablename_Cash_Accounts = SQL_building_num_Padded + "_" + SQLTablename_Cash_Accounts;
                    if (SQL_building_num_Padded != "000") // Ignore District Data
                    {
                        SQL = "SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName ";
                        SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                        SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";           // MealTimeID 0 - Breakfast
                        SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                            // Only return Breakfast AlaCarteID's
                        SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                        SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                        SQL = SQL + "ORDER BY DATE(TransactionDate);";
                        dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                        dt2.Merge(dt_all);


                        // The grouping over one cash account table is the same, and its rows carry
                        // their own LunchStatus, so the same F, R, P and A split applies to them.
                        SQL = "SELECT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , TransactionType , t.LunchStatus , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , COUNT(AutoSequenceID) AS ItemUnits , SUM(Amount) AS ItemValue ";
                        SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                        SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";           // MealTimeID 0 - Breakfast
                        SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND IsBeenDeleted = 0 ";                                                                            // Only return Breakfast AlaCarteID's
                        SQL = SQL + "AND PriceGroup = " + price_group_id.ToString() + " ";
                        SQL = SQL + "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                        SQL = SQL + "GROUP BY DATE(TransactionDate), t.TransactionType, t.LunchStatus;";
                        dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                        dt_adults.Merge(dt_all);
                    }
                }
                #endregion
            }
            // SELECT ALL - W/O Cash Accounts - W/O Adults
            else
            {
                #region Get All Transaction Data
                // With the flag false, both detail queries carry the grade filter, so dt2 and
                // dt_adults describe the same set of students.
                SQL = "SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";            // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                                // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + SQL_grade_filter;
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY DATE(TransactionDate);";
                dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                // The count and sum query repeats the dt2 conditions exactly, so every dt2 row can
                // find its figures here.
                SQL = "SELECT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , t.LunchStatus , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , COUNT(t.AutoSequenceID) AS ItemUnits , SUM(t.Amount) AS ItemValue ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";            // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                                // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + SQL_grade_filter;
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "GROUP BY DATE(TransactionDate), t.TransactionType, t.LunchStatus;";
                dt_adults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);
                #endregion
            }
        }
        // SELECT ALL - Cash Accounts Only
        else if (building == -1)
        {
            // Cash-accounts-only detail: each building's table except "000" contributes to both
            // dt2 and dt_adults.
            Int16 numOfBuildings = (Int16)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            for (int i = 0; i < numOfBuildings; i++)
            {
                SQLTablename_Cash_Accounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                string SQL_building_num_Padded = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                SQLTablename_Cash_Accounts = SQL_building_num_Padded + "_" + SQLTablename_Cash_Accounts;
                if (SQL_building_num_Padded != "000") // Ignore District Data
                {
                    // The detail rows come from the cash account table alone, labelled through the
                    // same breakfast definitions join.
                    SQL = "SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName ";
                    SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                    SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";           // MealTimeID 0 - Breakfast
                    SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                            // Only return Breakfast AlaCarteID's
                    SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                    SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                    SQL = SQL + "ORDER BY DATE(TransactionDate);";
                    dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                    dt2.Merge(dt_all);

                    SQL = "SELECT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , t.LunchStatus , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , COUNT(t.AutoSequenceID) AS ItemUnits , SUM(t.Amount) AS ItemValue ";
                    SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                    SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";           // MealTimeID 0 - Breakfast
                    SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND IsBeenDeleted = 0 ";                                                                            // Only return Breakfast AlaCarteID's
                    SQL = SQL + "AND PriceGroup = " + price_group_id.ToString() + " ";
                    SQL = SQL + "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                    SQL = SQL + "GROUP BY DATE(TransactionDate), t.TransactionType, t.LunchStatus;";
                    dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                    dt_adults.Merge(dt_all);
                }
            }
        }
        // SELECT 1 BUILDING (#)
        else
        {
            // SELECT 1 BUILDING (#) - W/ Cash Accounts - W/ Adults
            if (UseCashAccountAndAdults == true)
            {
                #region Get All Transaction Data
                // For a single building with the flag true, that building's student rows come
                // first and its cash account rows are merged in after them.
                SQL = "SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";            // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                                // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "AND s.DbBuildingNumber = " + building.ToString() + " ";
                SQL = SQL + "ORDER BY DATE(TransactionDate);";
                dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);


                // The building condition sits after the date condition here. Both are plain ANDs,
                // so their order does not change the rows returned.
                SQL = "SELECT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , t.LunchStatus , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , COUNT(t.AutoSequenceID) AS ItemUnits , SUM(t.Amount) AS ItemValue ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";            // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                                // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "AND s.DbBuildingNumber = " + building.ToString() + " ";
                SQL = SQL + "GROUP BY DATE(TransactionDate), t.TransactionType, t.LunchStatus;";
                dt_adults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                

                // The cash table name is rebuilt from the building number in the same way as in
                // the day round above.
                SQLTablename_Cash_Accounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                SQLTablename_Cash_Accounts = building.ToString().PadLeft(3, '0') + "_" + SQLTablename_Cash_Accounts;
                SQL = "SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName ";
                SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";           // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                            // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY DATE(TransactionDate);";
                dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                dt2.Merge(dt_all);


                SQL = "SELECT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , t.LunchStatus , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , COUNT(AutoSequenceID) AS ItemUnits , SUM(Amount) AS ItemValue ";
                SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";           // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND IsBeenDeleted = 0 ";                                                                            // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "GROUP BY DATE(TransactionDate), t.TransactionType, t.LunchStatus;";
                dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                dt_adults.Merge(dt_all);
                #endregion
            }
            // SELECT 1 BUILDING (#) - W/O Cash Accounts - W/O Adults
            else
            {
                #region Get All Transaction Data
                // For a single building with the flag false, both detail queries get the grade
                // filter plus the building condition.
                SQL = "SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";            // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                                // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + SQL_grade_filter;
                SQL = SQL + "AND s.DbBuildingNumber = " + building.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY DATE(TransactionDate);";
                dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                // The count and sum query carries the same grade and building conditions as the
                // dt2 query above, so the two stay aligned.
                SQL = "SELECT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , t.LunchStatus , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , COUNT(t.AutoSequenceID) AS ItemUnits , SUM(t.Amount) AS ItemValue ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";            // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                                // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + SQL_grade_filter;
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "AND s.DbBuildingNumber = " + building.ToString() + " ";
                SQL = SQL + "GROUP BY DATE(TransactionDate), t.TransactionType, t.LunchStatus;";
                dt_adults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);
                #endregion
            }

        }
        #endregion

        // Sorting dt2 by date brings each day's rows together. The loop below needs this, because
        // it adds a placeholder whenever the date differs from the previous row's.
        dt2 = new DataView(dt2) { Sort = "TransactionDate ASC" }.ToTable();
        // SelectDistinct is applied over the four identifying columns after the merges, because
        // the same day and item may arrive once from student data and again from a cash account
        // table.
        dt2 = GalmeNia.Common_thread_safe.SelectDistinct(dt2, new String[] { "TransactionDate", "TransactionDateString", "TransactionType", "ItemName" });

        // With no detail rows the output table stays empty, and the hidden totals keep whatever
        // they held before. The repeater footers then take their no-data path instead of showing
        // those totals.
        if (dt2.Rows.Count > 0)
        {
            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                DataRow dr;
                dr = datatable.NewRow();

                // The date is kept as the text form of the DATE value. The loop only compares that
                // text with the previous row's text, so any consistent form works.
                string TransactionDate = dt2.Rows[i]["TransactionDate"].ToString();
                string TransactionDateString = dt2.Rows[i]["TransactionDateString"].ToString();
                int TransactionType = 0;
                // TransactionType is read as an int so it can be placed unquoted in the numeric
                // Select filters below.
                TransactionType = Convert.ToInt32(dt2.Rows[i]["TransactionType"]);
                dr["TransactionDate"] = TransactionDate;
                dr["TransactionDateString"] = TransactionDateString;
                string ItemName = dt2.Rows[i]["ItemName"].ToString();
                // An empty ItemName comes from a NULL name, meaning a type with no matching
                // definition, because DBNull.ToString() is empty. It is shown as "N/A".
                if (ItemName == "")
                {
                    ItemName = "N/A";
                }
                dr["ItemName"] = ItemName;

                // The counters start at zero for each output row, so a day and type with no rows
                // for a status keeps zeros in those columns.
                int iFreeUnits = 0;
                int iReducedUnits = 0;
                int iItemUnits = 0;
                double dFreeValue = 0.00;
                double dReducedValue = 0.00;
                double dItemValue = 0.00;
                // The dt_adults rows matching this day, type and status 'F' are summed into the
                // Free columns. Matching on TransactionDateString keeps the filter to plain text
                // equality.
                foreach (DataRow row in dt_adults.Select("TransactionDateString = '" + TransactionDateString + "' AND TransactionType = " + TransactionType.ToString() + " AND LunchStatus = 'F'"))
                {
                    iFreeUnits = iFreeUnits + Convert.ToInt32(row["ItemUnits"]);
                    dFreeValue = dFreeValue + Convert.ToDouble(row["ItemValue"]);
                }
                // Status 'R' feeds the Reduced columns in the same way.
                foreach (DataRow row in dt_adults.Select("TransactionDateString = '" + TransactionDateString + "' AND TransactionType = " + TransactionType.ToString() + " AND LunchStatus = 'R'"))
                {
                    iReducedUnits = iReducedUnits + Convert.ToInt32(row["ItemUnits"]);
                    dReducedValue = dReducedValue + Convert.ToDouble(row["ItemValue"]);
                }
                // Statuses 'P' and 'A' are counted only in the combined item figures. Any other
                // LunchStatus value falls into none of the three groups and does not reach the
                // output row.
                foreach (DataRow row in dt_adults.Select("TransactionDateString = '" + TransactionDateString + "' AND TransactionType = " + TransactionType.ToString() + " AND LunchStatus IN ('P', 'A')"))
                {
                    iItemUnits = iItemUnits + Convert.ToInt32(row["ItemUnits"]);
                    dItemValue = dItemValue + Convert.ToDouble(row["ItemValue"]);
                }

                dr["FreeUnits"] = iFreeUnits;
                // Each sum is divided by 100 and negated before it is stored. For example, Free
                // amounts summing to -250 become 2.5.
                dFreeValue = dFreeValue / 100 * -1;
                dr["FreeValue"] = dFreeValue;

                dr["ReducedUnits"] = iReducedUnits;
                // The reduced sum goes through the same conversion. For example, -100 becomes 1.0.
                dReducedValue = dReducedValue / 100 * -1;
                dr["ReducedValue"] = dReducedValue;

                // The P and A sum is converted too, but it is stored only inside the combined
                // ItemValue.
                dItemValue = dItemValue / 100 * -1;
                // ItemUnits and ItemValue add all three groups. For example, 2 free units worth
                // 2.5, 1 reduced unit worth 1.0 and 2 other units worth 3.0 give ItemUnits 5 and
                // ItemValue 6.5.
                dr["ItemUnits"] = iFreeUnits + iReducedUnits + iItemUnits;
                dr["ItemValue"] = dFreeValue + dReducedValue + dItemValue;
                // These zero totals are only placeholders. The totals pass below sets them to null
                // on ordinary rows and to the summed figures on the last row of each date.
                dr["TotalItemUnits"] = 0;
                dr["TotalItemValue"] = 0.00;

                // When the date changes, a blank row for the previous date is added before the
                // current row. It carries the previous date's strings, so the totals pass finds it
                // as the last row of that date.
                if (i > 0)
                {
                    string TransactionDate_Last = dt2.Rows[(i - 1)]["TransactionDate"].ToString();
                    string TransactionDateString_Last = dt2.Rows[(i - 1)]["TransactionDateString"].ToString();
                    // The comparison uses TransactionDate rather than the date string. Both come
                    // from the same transaction date, so either marks the same change.
                    if (TransactionDate_Last != TransactionDate)
                    {
                        DataRow dr_blank;
                        dr_blank = datatable.NewRow();

                        dr_blank["TransactionDate"] = TransactionDate_Last;
                        dr_blank["TransactionDateString"] = TransactionDateString_Last;
                        dr_blank["ItemName"] = DBNull.Value;
                        dr_blank["FreeUnits"] = DBNull.Value;
                        dr_blank["FreeValue"] = DBNull.Value;
                        dr_blank["ReducedUnits"] = DBNull.Value;
                        dr_blank["ReducedValue"] = DBNull.Value;
                        dr_blank["ItemUnits"] = DBNull.Value;
                        dr_blank["ItemValue"] = DBNull.Value;
                        dr_blank["TotalItemUnits"] = 0;
                        dr_blank["TotalItemValue"] = 0.00;

                        // The placeholder has null item figures and zero totals. The totals pass
                        // never reads its ItemUnits, because it only adds up rows before the last
                        // one.
                        datatable.Rows.Add(dr_blank);
                    }
                }

                // The current row is added after any placeholder, so each date comes out as its
                // item rows followed by one placeholder.
                datatable.Rows.Add(dr);

                // The final date has no later change to trigger a placeholder, so one is added
                // after the last row.
                if (i == (dt2.Rows.Count - 1))
                {
                    DataRow dr_blank;
                    dr_blank = datatable.NewRow();

                    dr_blank["TransactionDate"] = TransactionDate;
                    dr_blank["TransactionDateString"] = TransactionDateString;
                    dr_blank["ItemName"] = DBNull.Value;
                    dr_blank["FreeUnits"] = DBNull.Value;
                    dr_blank["FreeValue"] = DBNull.Value;
                    dr_blank["ReducedUnits"] = DBNull.Value;
                    dr_blank["ReducedValue"] = DBNull.Value;
                    dr_blank["ItemUnits"] = DBNull.Value;
                    dr_blank["ItemValue"] = DBNull.Value;
                    dr_blank["TotalItemUnits"] = 0;
                    dr_blank["TotalItemValue"] = 0.00;

                    datatable.Rows.Add(dr_blank);
                }
            }

            // dt holds the days from the first round of queries. DefaultView.ToTable copies it,
            // and SelectDistinct is applied over date and date string because the merged sources
            // can repeat a day.
            dt = dt.DefaultView.ToTable();
            dt = GalmeNia.Common_thread_safe.SelectDistinct(dt, new String[] { "TransactionDate", "TransactionDateString" });
            // If a day still appears twice, its pass simply repeats: totals restart at zero and
            // the same figures are written again.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string TransactionDateString = dt.Rows[i]["TransactionDateString"].ToString();
                string row_filter = "TransactionDateString = '" + TransactionDateString + "' ";

                DataRow[] rows_to_process;
                // Selects this day's rows from the output table. The code expects them back in the
                // order they were added, item rows first and the placeholder last. A day with no
                // output rows yields an empty array and changes nothing.
                rows_to_process = datatable.Select(row_filter);
                int rows_to_process_count = rows_to_process.Length;

                int row_counter = 1;

                int itemUnits_total = 0;
                double itemValue_total = 0.00;

                foreach (System.Data.DataRow row in rows_to_process)
                {
                    // Only the first row of a day keeps TransactionDate, so the date prints once
                    // per group.
                    if (row_counter > 1)
                    {
                        row["TransactionDate"] = DBNull.Value;
                    }
                    // Every row except the last adds to the running totals and has its total cells
                    // set to null, so only the total row shows figures there.
                    if (row_counter < rows_to_process_count)
                    {
                        int itemUnits = Convert.ToInt32(row["ItemUnits"]);
                        double itemValue = Convert.ToDouble(row["ItemValue"]);
                        itemUnits_total = itemUnits_total + itemUnits;
                        itemValue_total = itemValue_total + itemValue;

                        row["TotalItemUnits"] = DBNull.Value;
                        row["TotalItemValue"] = DBNull.Value;
                    }
                    else
                    {
                        // The last row, the placeholder, becomes the day's total row. For example,
                        // items with 5 units worth 6.5 and 2 units worth 1.0 give a total row of 7
                        // and 7.5.
                        row["ItemName"] = "** Total **";
                        row["TotalItemUnits"] = itemUnits_total;
                        row["TotalItemValue"] = itemValue_total;
                    }
                    row_counter++;
                }
            }

            // Sums TotalItemUnits over the whole table. Null cells on ordinary rows are skipped,
            // so the result adds up only each day's total row.
            hdn_TotalItemUnitsTotalByDate_Breakfast.Value = datatable.Compute("SUM(TotalItemUnits)", "").ToString();
            // Formatted as a dollar sign followed by the value to two decimals, so 7.5 becomes
            // "$7.50".
            hdn_TotalItemValueTotalByDate_Breakfast.Value = String.Format("${0:f2}", Convert.ToDouble(datatable.Compute("SUM(TotalItemValue)", "")));
        }

        // Both repeaters bind the same table. Their ItemDataBound handlers fill the header labels
        // and read the footer totals from the hidden fields set above.
        rpt_breakfast_units_by_date.DataSource = datatable;
        rpt_breakfast_units_by_date.DataBind();

        // The value repeater receives the identical table, so units and values always describe the
        // same rows.
        rpt_breakfast_value_by_date.DataSource = datatable;
        rpt_breakfast_value_by_date.DataBind();

        // In this page's code btn_print is only ever enabled, so any of the four methods producing
        // rows leaves it enabled.
        if (datatable.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
    }

    /// <summary>
    /// Lunch counterpart of the breakfast-by-date method, with the same two rounds of queries and
    /// the same row shaping. It differs in the lunch type range and join offset, in labelling type
    /// 220 'Miscellaneous', and in formatting its value total with the "c" format.
    /// </summary>
    protected void ComputeLunchAlaCarteServedByDate(int building, int price_group_id, string date_from, string date_to, bool UseCashAccountAndAdults, string SQL_grade_filter)
    {
        // Tables Used
        string SQLTablename_Students = SqlTableDefinitions.GetAYearTablename("Students");
        string SQLTablename_StudentLunchTrans = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string SQLTablename_ALaCarteDefs = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");              // MealTimeID 0 - Breakfast

        #region Define Datatable
        // Setup the DataTable
        DataTable datatable = new DataTable();
        // The schema is identical to the breakfast-by-date table, so the lunch repeaters read the
        // same column names.
        DataColumn datacolumn = new DataColumn();

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.String");
        datacolumn.ColumnName = "TransactionDate";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.String");
        datacolumn.ColumnName = "TransactionDateString";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.String");
        datacolumn.ColumnName = "ItemName";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Int32");
        datacolumn.ColumnName = "ItemUnits";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Double");
        datacolumn.ColumnName = "ItemValue";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Int32");
        datacolumn.ColumnName = "FreeUnits";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Double");
        datacolumn.ColumnName = "FreeValue";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Int32");
        datacolumn.ColumnName = "ReducedUnits";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Double");
        datacolumn.ColumnName = "ReducedValue";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Int32");
        datacolumn.ColumnName = "TotalItemUnits";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Double");
        datacolumn.ColumnName = "TotalItemValue";
        datatable.Columns.Add(datacolumn);
        #endregion

        string SQLTablename_Cash_Accounts = "";
        string SQL = "";
        DataTable dt_all = new DataTable();
        DataTable dt = new DataTable();

        // SELECT ALL District
        if (building == 0)
        {
            // SELECT ALL - W/ Cash Accounts - W/ Adults
            if (UseCashAccountAndAdults == true)
            {
                #region Get All Transaction Dates
                // Lists the distinct lunch days among student transactions for the chosen price
                // group and date range. The inner JOIN to students again drops transactions with
                // no student row.
                SQL = "SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                // Lunch definitions are joined with MealTimeID 1 when TransactionType equals
                // AlaCarteID + 221. For example, AlaCarteID 5 matches type 226.
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID and a.MealTimeID = 1 ";          // MealTimeID 1 - Lunch
                // The range has only a lower bound: every type from 220 upward is taken except 221
                // and 222, which are the values AlaCarteID 0 and 1 would map to.
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                               // Only return Lunch AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY DATE(TransactionDate);";
                dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                // The merge gives dt the result's columns, so the cash-account days appended in
                // the loop below line up with them.
                dt.Merge(dt_all);

                // Each counted building's cash account table, except "000", adds its lunch days to
                // dt.
                Int16 numOfBuildings = (Int16)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
                for (int i = 0; i < numOfBuildings; i++)
                {
                    SQLTablename_Cash_Accounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                    string SQL_building_num_Padded = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                    SQLTablename_Cash_Accounts = SQL_building_num_Padded + "_" + SQLTablename_Cash_Accounts;
                    if (SQL_building_num_Padded != "000") // Ignore District Data
                    {
                        SQL = "SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString ";
                        SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                        SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID and a.MealTimeID = 1 ";         // MealTimeID 1 - Lunch
                        SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                              // Only return Lunch AlaCarteID's
                        SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                        SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                        SQL = SQL + "ORDER BY DATE(TransactionDate);";
                        dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                        dt.Merge(dt_all);
                    }
                }
                #endregion
            }
            else
            // SELECT ALL - W/O Cash Accounts - W/O Adults
            {
                #region Get All Transaction Dates
                // With the flag false, lunch days come only from student transactions narrowed by
                // the grade filter.
                SQL = "SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID and a.MealTimeID = 1 ";          // MealTimeID 1 - Lunch
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                               // Only return Lunch AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + SQL_grade_filter;
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY DATE(TransactionDate);";
                // The single-source result replaces the empty dt instead of being merged.
                dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);
                #endregion
            }
        }
        // SELECT ALL - Cash Accounts Only
        else if (building == -1)
        {
            // Cash-accounts-only ignores the flag and reads every building's table except "000".
            Int16 numOfBuildings = (Int16)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            for (int i = 0; i < numOfBuildings; i++)
            {
                SQLTablename_Cash_Accounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                string SQL_building_num_Padded = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                SQLTablename_Cash_Accounts = SQL_building_num_Padded + "_" + SQLTablename_Cash_Accounts;
                if (SQL_building_num_Padded != "000") // Ignore District Data
                {
                    SQL = "SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString ";
                    SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                    SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID and a.MealTimeID = 1 ";         // MealTimeID 1 - Lunch
                    SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                              // Only return Lunch AlaCarteID's
                    SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                    SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                    SQL = SQL + "ORDER BY DATE(TransactionDate);";
                    dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                    dt.Merge(dt_all);
                }
            }
        }
        // SELECT 1 BUILDING (#)
        else
        {
            // SELECT 1 BUILDING (#) - W/ Cash Accounts - W/ Adults
            if (UseCashAccountAndAdults == true)
            {
                #region Get All Transaction Dates
                // For a single building with the flag true, student lunch days are limited to that
                // building before its own cash account days are merged in.
                SQL = "SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID and a.MealTimeID = 1 ";          // MealTimeID 1 - Lunch
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                               // Only return Lunch AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND s.DbBuildingNumber = " + building.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY DATE(TransactionDate);";
                dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                dt.Merge(dt_all);

                SQLTablename_Cash_Accounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                // The padded building number names the cash account table, in the same way as the
                // breakfast branch.
                SQLTablename_Cash_Accounts = building.ToString().PadLeft(3, '0') + "_" + SQLTablename_Cash_Accounts;
                SQL = "SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString ";
                SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID and a.MealTimeID = 1 ";         // MealTimeID 1 - Lunch
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                              // Only return Lunch AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY DATE(TransactionDate);";
                dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                dt.Merge(dt_all);
                #endregion
            }
            // SELECT 1 BUILDING (#) - W/O Cash Accounts - W/O Adults
            else
            {
                #region Get All Transaction Dates
                // For a single building with the flag false, the grade filter and the building
                // condition are combined, with no cash account table.
                SQL = "SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID and a.MealTimeID = 1 ";          // MealTimeID 1 - Lunch
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                               // Only return Lunch AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + SQL_grade_filter;
                SQL = SQL + "AND s.DbBuildingNumber = " + building.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY DATE(TransactionDate);";
                dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);
                #endregion
            }

        }

        #region Get Data

        // dt2 gets the distinct lunch rows that become output rows, and dt_adults gets the per
        // day, type and LunchStatus counts and sums.
        DataTable dt2 = new DataTable();
        DataTable dt_adults = new DataTable();

        // SELECT ALL District
        if (building == 0)
        {
            // SELECT ALL - W/ Cash Accounts - W/ Adults
            if (UseCashAccountAndAdults == true)
            {
                #region Get All Transaction Data
                // Type 220 is shown as 'Miscellaneous'. Other types take the definition's
                // ItemName, which stays NULL when no definition matches.
                SQL = "SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID and a.MealTimeID = 1 ";          // MealTimeID 1 - Lunch
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                               // Only return Lunch AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY DATE(TransactionDate);";
                dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);


                // Grouped by day, type and status, so the filling loop can take F, R, and P or A
                // figures apart for each item and day.
                SQL = "SELECT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , t.LunchStatus , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , COUNT(t.AutoSequenceID) AS ItemUnits , SUM(t.Amount) AS ItemValue ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID and a.MealTimeID = 1 ";          // MealTimeID 1 - Lunch
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                               // Only return Lunch AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "GROUP BY DATE(TransactionDate), t.TransactionType, t.LunchStatus;";
                dt_adults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                

                // Each building's cash rows are appended to both tables, so the same key can occur
                // several times and the filling loop sums them all.
                Int16 numOfBuildings = (Int16)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
                for (int i = 0; i < numOfBuildings; i++)
                {
                    SQLTablename_Cash_Accounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                    string SQL_building_num_Padded = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                    SQLTablename_Cash_Accounts = SQL_building_num_Padded + "_" + SQLTablename_Cash_Accounts;
                    if (SQL_building_num_Padded != "000") // Ignore District Data
                    {
                        SQL = "SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName ";
                        SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                        SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID and a.MealTimeID = 1 ";         // MealTimeID 1 - Lunch
                        SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                              // Only return Lunch AlaCarteID's
                        SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                        SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                        SQL = SQL + "ORDER BY DATE(TransactionDate);";
                        dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                        dt2.Merge(dt_all);


                        // This grouped cash query mirrors the student one, so its rows join the
                        // same F, R, P and A sums.
                        SQL = "SELECT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , t.LunchStatus , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , COUNT(AutoSequenceID) AS ItemUnits , SUM(Amount) AS ItemValue ";
                        SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                        SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID and a.MealTimeID = 1 ";          // MealTimeID 1 - Lunch
                        SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND IsBeenDeleted = 0 ";                                              // Only return Lunch AlaCarteID's
                        SQL = SQL + "AND PriceGroup = " + price_group_id.ToString() + " ";
                        SQL = SQL + "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                        SQL = SQL + "GROUP BY DATE(TransactionDate), t.TransactionType, t.LunchStatus;";
                        dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                        dt_adults.Merge(dt_all);
                    }
                }
                #endregion
            }
            else
            // SELECT ALL - W/O Cash Accounts - W/O Adults
            {
                #region Get All Transaction Data
                // With the flag false, the grade filter restricts both lunch detail queries to the
                // chosen grades.
                SQL = "SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID and a.MealTimeID = 1 ";          // MealTimeID 1 - Lunch
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                               // Only return Lunch AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + SQL_grade_filter;
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY DATE(TransactionDate);";
                dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                // The same grade filter goes into the count query, keeping dt_adults in step with
                // dt2.
                SQL = "SELECT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , t.LunchStatus , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , COUNT(t.AutoSequenceID) AS ItemUnits , SUM(t.Amount) AS ItemValue ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID and a.MealTimeID = 1 ";          // MealTimeID 1 - Lunch
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                               // Only return Lunch AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + SQL_grade_filter;
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "GROUP BY DATE(TransactionDate), t.TransactionType, t.LunchStatus;";
                dt_adults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);
                #endregion
            }
        }
        // SELECT ALL - Cash Accounts Only
        else if (building == -1)
        {
            // Cash-accounts-only detail: both tables are built purely from the per-building cash
            // account tables.
            Int16 numOfBuildings = (Int16)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            for (int i = 0; i < numOfBuildings; i++)
            {
                SQLTablename_Cash_Accounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                string SQL_building_num_Padded = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                SQLTablename_Cash_Accounts = SQL_building_num_Padded + "_" + SQLTablename_Cash_Accounts;
                if (SQL_building_num_Padded != "000") // Ignore District Data
                {
                    // The item rows come from one cash account table, labelled by the lunch
                    // definitions join.
                    SQL = "SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName ";
                    SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                    SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID and a.MealTimeID = 1 ";         // MealTimeID 1 - Lunch
                    SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                              // Only return Lunch AlaCarteID's
                    SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                    SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                    SQL = SQL + "ORDER BY DATE(TransactionDate);";
                    dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                    dt2.Merge(dt_all);

                    // Counts and sums per day, type and status from the same cash table.
                    SQL = "SELECT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , t.LunchStatus , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , COUNT(t.AutoSequenceID) AS ItemUnits , SUM(t.Amount) AS ItemValue ";
                    SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                    SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID and a.MealTimeID = 1 ";          // MealTimeID 1 - Lunch
                    SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND IsBeenDeleted = 0 ";                                              // Only return Lunch AlaCarteID's
                    SQL = SQL + "AND PriceGroup = " + price_group_id.ToString() + " ";
                    SQL = SQL + "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                    SQL = SQL + "GROUP BY DATE(TransactionDate), t.TransactionType, t.LunchStatus;";
                    dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                    dt_adults.Merge(dt_all);
                }
            }
        }
        // SELECT 1 BUILDING (#)
        else
        {
            // SELECT 1 BUILDING (#) - W/ Cash Accounts - W/ Adults
            if (UseCashAccountAndAdults == true)
            {
                #region Get All Transaction Data
                // For a single building with the flag true, student rows are limited by building,
                // then that building's cash rows are added.
                SQL = "SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID and a.MealTimeID = 1 ";          // MealTimeID 1 - Lunch
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                               // Only return Lunch AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "AND s.DbBuildingNumber = " + building.ToString() + " ";
                SQL = SQL + "ORDER BY DATE(TransactionDate);";
                dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);


                // The grouped student figures for the chosen building feed dt_adults before the
                // cash figures are merged in.
                SQL = "SELECT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , t.LunchStatus , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , COUNT(t.AutoSequenceID) AS ItemUnits , SUM(t.Amount) AS ItemValue ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID and a.MealTimeID = 1 ";          // MealTimeID 1 - Lunch
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                               // Only return Lunch AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND s.DbBuildingNumber = " + building.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "GROUP BY DATE(TransactionDate), t.TransactionType, t.LunchStatus;";
                dt_adults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);



                // One cash account table, named from the padded building number, supplies the
                // extra lunch rows.
                SQLTablename_Cash_Accounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                SQLTablename_Cash_Accounts = building.ToString().PadLeft(3, '0') + "_" + SQLTablename_Cash_Accounts;
                SQL = "SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName ";
                SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID and a.MealTimeID = 1 ";         // MealTimeID 1 - Lunch
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                              // Only return Lunch AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY DATE(TransactionDate);";
                dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                dt2.Merge(dt_all);


                // The grouped cash figures for that building are appended to dt_adults.
                SQL = "SELECT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , t.LunchStatus , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , COUNT(AutoSequenceID) AS ItemUnits , SUM(Amount) AS ItemValue ";
                SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID and a.MealTimeID = 1 ";          // MealTimeID 1 - Lunch
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND IsBeenDeleted = 0 ";                                              // Only return Lunch AlaCarteID's
                SQL = SQL + "AND PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "GROUP BY DATE(TransactionDate), t.TransactionType, t.LunchStatus;";
                dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                dt_adults.Merge(dt_all);
                #endregion
            }
            // SELECT 1 BUILDING (#) - W/O Cash Accounts - W/O Adults
            else
            {
                #region Get All Transaction Data
                // For a single building with the flag false, both detail queries carry the grade
                // filter and the building condition.
                SQL = "SELECT DISTINCT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID and a.MealTimeID = 1 ";          // MealTimeID 1 - Lunch
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                               // Only return Lunch AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + SQL_grade_filter;
                SQL = SQL + "AND s.DbBuildingNumber = " + building.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY DATE(TransactionDate);";
                dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                // The grade and building conditions are repeated here, so every dt2 row has
                // matching figures.
                SQL = "SELECT DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.TransactionType , t.LunchStatus , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , COUNT(t.AutoSequenceID) AS ItemUnits , SUM(t.Amount) AS ItemValue ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID and a.MealTimeID = 1 ";          // MealTimeID 1 - Lunch
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                               // Only return Lunch AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + SQL_grade_filter;
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "AND s.DbBuildingNumber = " + building.ToString() + " ";
                SQL = SQL + "GROUP BY DATE(TransactionDate), t.TransactionType, t.LunchStatus;";
                dt_adults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);
                #endregion
            }

        }
        #endregion

        // Sorting by date brings each day's lunch rows together for the placeholder logic below.
        dt2 = new DataView(dt2) { Sort = "TransactionDate ASC" }.ToTable();
        // SelectDistinct over date, date string, type and item removes the repeats that the merges
        // may have added.
        dt2 = GalmeNia.Common_thread_safe.SelectDistinct(dt2, new String[] { "TransactionDate", "TransactionDateString", "TransactionType", "ItemName" });

        // An empty result leaves the output table empty and the lunch-by-date hidden totals
        // unchanged.
        if (dt2.Rows.Count > 0)
        {
            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                DataRow dr;
                dr = datatable.NewRow();

                // The previous row's date text is compared with this one to detect where a day
                // ends.
                string TransactionDate = dt2.Rows[i]["TransactionDate"].ToString();
                string TransactionDateString = dt2.Rows[i]["TransactionDateString"].ToString();
                int TransactionType = 0;
                TransactionType = Convert.ToInt32(dt2.Rows[i]["TransactionType"]);
                dr["TransactionDate"] = TransactionDate;
                dr["TransactionDateString"] = TransactionDateString;
                // A NULL item name, meaning no lunch definition matched, becomes "N/A" through
                // DBNull.ToString() returning empty text.
                string ItemName = dt2.Rows[i]["ItemName"].ToString();
                if (ItemName == "")
                {
                    ItemName = "N/A";
                }
                dr["ItemName"] = ItemName;

                // Per-row accumulators start at zero, so a missing status leaves zeros rather than
                // nulls.
                int iFreeUnits = 0;
                int iReducedUnits = 0;
                int iItemUnits = 0;
                double dFreeValue = 0.00;
                double dReducedValue = 0.00;
                double dItemValue = 0.00;
                // Free figures come from the dt_adults rows with status 'F' for this day and type,
                // summed across every merged source.
                foreach (DataRow row in dt_adults.Select("TransactionDateString = '" + TransactionDateString + "' AND TransactionType = " + TransactionType.ToString() + " AND LunchStatus = 'F'"))
                {
                    iFreeUnits = iFreeUnits + Convert.ToInt32(row["ItemUnits"]);
                    dFreeValue = dFreeValue + Convert.ToDouble(row["ItemValue"]);
                }
                // Reduced figures come from the rows with status 'R'.
                foreach (DataRow row in dt_adults.Select("TransactionDateString = '" + TransactionDateString + "' AND TransactionType = " + TransactionType.ToString() + " AND LunchStatus = 'R'"))
                {
                    iReducedUnits = iReducedUnits + Convert.ToInt32(row["ItemUnits"]);
                    dReducedValue = dReducedValue + Convert.ToDouble(row["ItemValue"]);
                }
                // 'P' and 'A' rows count only toward the combined item figures. Rows with any
                // other status are left out.
                foreach (DataRow row in dt_adults.Select("TransactionDateString = '" + TransactionDateString + "' AND TransactionType = " + TransactionType.ToString() + " AND LunchStatus IN ('P', 'A')"))
                {
                    iItemUnits = iItemUnits + Convert.ToInt32(row["ItemUnits"]);
                    dItemValue = dItemValue + Convert.ToDouble(row["ItemValue"]);
                }

                dr["FreeUnits"] = iFreeUnits;
                // The sum is divided by 100 and negated. For example, -400 becomes 4.0.
                dFreeValue = dFreeValue / 100 * -1;
                dr["FreeValue"] = dFreeValue;

                dr["ReducedUnits"] = iReducedUnits;
                dReducedValue = dReducedValue / 100 * -1;
                dr["ReducedValue"] = dReducedValue;

                dItemValue = dItemValue / 100 * -1;
                // Combined units are free plus reduced plus P and A units, and combined value adds
                // the three converted values.
                dr["ItemUnits"] = iFreeUnits + iReducedUnits + iItemUnits;
                dr["ItemValue"] = dFreeValue + dReducedValue + dItemValue;
                // Zero totals hold the place until the totals pass decides whether this row is a
                // day's last row.
                dr["TotalItemUnits"] = 0;
                dr["TotalItemValue"] = 0.00;

                // A change of date inserts a placeholder for the previous day, carrying its
                // strings so it groups with that day.
                if (i > 0)
                {
                    string TransactionDate_Last = dt2.Rows[(i - 1)]["TransactionDate"].ToString();
                    string TransactionDateString_Last = dt2.Rows[(i - 1)]["TransactionDateString"].ToString();
                    if (TransactionDate_Last != TransactionDate)
                    {
                        DataRow dr_blank;
                        dr_blank = datatable.NewRow();

                        dr_blank["TransactionDate"] = TransactionDate_Last;
                        dr_blank["TransactionDateString"] = TransactionDateString_Last;
                        dr_blank["ItemName"] = DBNull.Value;
                        dr_blank["FreeUnits"] = DBNull.Value;
                        dr_blank["FreeValue"] = DBNull.Value;
                        dr_blank["ReducedUnits"] = DBNull.Value;
                        dr_blank["ReducedValue"] = DBNull.Value;
                        dr_blank["ItemUnits"] = DBNull.Value;
                        dr_blank["ItemValue"] = DBNull.Value;
                        dr_blank["TotalItemUnits"] = 0;
                        dr_blank["TotalItemValue"] = 0.00;

                        datatable.Rows.Add(dr_blank);
                    }
                }

                // The current row follows any placeholder, so each day's rows stay contiguous and
                // end in one placeholder.
                datatable.Rows.Add(dr);

                // The last day gets its placeholder here, because no later row exists to trigger
                // one.
                if (i == (dt2.Rows.Count - 1))
                {
                    DataRow dr_blank;
                    dr_blank = datatable.NewRow();

                    dr_blank["TransactionDate"] = TransactionDate;
                    dr_blank["TransactionDateString"] = TransactionDateString;
                    dr_blank["ItemName"] = DBNull.Value;
                    dr_blank["FreeUnits"] = DBNull.Value;
                    dr_blank["FreeValue"] = DBNull.Value;
                    dr_blank["ReducedUnits"] = DBNull.Value;
                    dr_blank["ReducedValue"] = DBNull.Value;
                    dr_blank["ItemUnits"] = DBNull.Value;
                    dr_blank["ItemValue"] = DBNull.Value;
                    dr_blank["TotalItemUnits"] = 0;
                    dr_blank["TotalItemValue"] = 0.00;

                    datatable.Rows.Add(dr_blank);
                }
            }

            // The days from the first round are copied and made distinct before their totals are
            // computed.
            dt = dt.DefaultView.ToTable();
            dt = GalmeNia.Common_thread_safe.SelectDistinct(dt, new String[] { "TransactionDate", "TransactionDateString" });
            // A day listed twice is processed twice, with its totals restarting at zero each time,
            // so the result is unchanged.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string TransactionDateString = dt.Rows[i]["TransactionDateString"].ToString();
                string row_filter = "TransactionDateString = '" + TransactionDateString + "' ";

                DataRow[] rows_to_process;
                // The rows are selected by the date string, in the order they were added, so the
                // placeholder comes last.
                rows_to_process = datatable.Select(row_filter);
                int rows_to_process_count = rows_to_process.Length;

                int row_counter = 1;

                int itemUnits_total = 0;
                double itemValue_total = 0.00;

                foreach (System.Data.DataRow row in rows_to_process)
                {
                    // Rows after the first lose their TransactionDate, so each day prints its date
                    // once.
                    if (row_counter > 1)
                    {
                        row["TransactionDate"] = DBNull.Value;
                    }
                    // Rows before the last feed the totals and have their total cells set to null.
                    if (row_counter < rows_to_process_count)
                    {
                        int itemUnits = Convert.ToInt32(row["ItemUnits"]);
                        double itemValue = Convert.ToDouble(row["ItemValue"]);
                        itemUnits_total = itemUnits_total + itemUnits;
                        itemValue_total = itemValue_total + itemValue;

                        row["TotalItemUnits"] = DBNull.Value;
                        row["TotalItemValue"] = DBNull.Value;
                    }
                    else
                    {
                        // The placeholder becomes the "** Total **" row with the day's summed
                        // units and value.
                        row["ItemName"] = "** Total **";
                        row["TotalItemUnits"] = itemUnits_total;
                        row["TotalItemValue"] = itemValue_total;
                    }
                    row_counter++;
                }
            }

            // SUM skips the null total cells, so this adds up only the per-day total rows.
            hdn_TotalItemUnitsTotalByDate_Lunch.Value = datatable.Compute("SUM(TotalItemUnits)", "").ToString();
            // The "c" format uses the current culture's currency format, so the symbol and
            // separators depend on that culture. For example, under en-US 7.5 shows as "$7.50".
            hdn_TotalItemValueTotalByDate_Lunch.Value = String.Format("{0:c}", Convert.ToDouble(datatable.Compute("SUM(TotalItemValue)", "")));
        }

        // The units and value repeaters for lunch by date bind the same table.
        rpt_lunch_units_by_date.DataSource = datatable;
        rpt_lunch_units_by_date.DataBind();

        rpt_lunch_value_by_date.DataSource = datatable;
        rpt_lunch_value_by_date.DataBind();

        // Any lunch-by-date rows enable printing.
        if (datatable.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
    }

    /// <summary>
    /// Produces breakfast à la carte rows grouped by item. A first round lists distinct
    /// TransactionType values (dt), and each gets a total. A second round gathers distinct type,
    /// item and date rows (dt2) and per type, day and LunchStatus sums (dt_adults). Rows are sorted
    /// by type, each type's group ends in a placeholder that becomes a total row with "** Total **"
    /// in its TransactionDate column, and the grand totals go to the by-item breakfast hidden
    /// fields.
    /// </summary>
    protected void ComputeBreakfastAlaCarteServedByItem(int building, int price_group_id, string date_from, string date_to, bool UseCashAccountAndAdults, string SQL_grade_filter)
    {
        // Tables Used
        string SQLTablename_Students = SqlTableDefinitions.GetAYearTablename("Students");
        string SQLTablename_StudentLunchTrans = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string SQLTablename_ALaCarteDefs = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");              // MealTimeID 0 - Breakfast

        #region Define Datatable
        // Setup the DataTable
        DataTable datatable = new DataTable();
        // In this schema ItemName comes first and TransactionType becomes the grouping key.
        DataColumn datacolumn = new DataColumn();

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.String");
        datacolumn.ColumnName = "ItemName";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Int32");
        // TransactionType is an Int32 column because the totals pass selects rows with an unquoted
        // numeric filter such as "TransactionType = 125".
        datacolumn.ColumnName = "TransactionType";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.String");
        // TransactionDate is text so the total row can hold "** Total **" where a date would be.
        datacolumn.ColumnName = "TransactionDate";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Int32");
        // The unit and value columns keep the same types as in the by-date tables, so the same
        // Compute sums work.
        datacolumn.ColumnName = "ItemUnits";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Double");
        datacolumn.ColumnName = "ItemValue";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Int32");
        datacolumn.ColumnName = "FreeUnits";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Double");
        datacolumn.ColumnName = "FreeValue";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Int32");
        datacolumn.ColumnName = "ReducedUnits";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Double");
        datacolumn.ColumnName = "ReducedValue";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Int32");
        datacolumn.ColumnName = "TotalItemUnits";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Double");
        datacolumn.ColumnName = "TotalItemValue";
        datatable.Columns.Add(datacolumn);
        #endregion

        string SQLTablename_Cash_Accounts = "";
        string SQL = "";
        DataTable dt_all = new DataTable();
        DataTable dt = new DataTable();

        // SELECT ALL District
        if (building == 0)
        {
            // SELECT ALL - W/ Cash Accounts - W/ Adults
            if (UseCashAccountAndAdults == true)
            {
                #region Get All Transaction Items
                // Lists the distinct breakfast types among student transactions, and each becomes
                // one group in the output.
                SQL = "SELECT DISTINCT t.TransactionType ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";            // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                                // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY TransactionType;";
                dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                // Merged so the cash-account types can be appended. The same type can appear more
                // than once afterwards, and the totals pass tolerates that.
                dt.Merge(dt_all);

                // Loops over the counted buildings and reads each cash account table except "000".
                Int16 numOfBuildings = (Int16)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
                for (int i = 0; i < numOfBuildings; i++)
                {
                    SQLTablename_Cash_Accounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                    string SQL_building_num_Padded = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                    SQLTablename_Cash_Accounts = SQL_building_num_Padded + "_" + SQLTablename_Cash_Accounts;
                    if (SQL_building_num_Padded != "000") // Ignore District Data
                    {
                        // The type list for one cash account table uses the same type range and
                        // join as the student query.
                        SQL = "SELECT DISTINCT t.TransactionType ";
                        SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                        SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";           // MealTimeID 0 - Breakfast
                        SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                            // Only return Breakfast AlaCarteID's
                        SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                        SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                        SQL = SQL + "ORDER BY TransactionType;";
                        dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                        dt.Merge(dt_all);
                    }
                }
                #endregion
            }
            // SELECT ALL - W/O Cash Accounts - W/O Adults
            else
            {
                #region Get All Transaction Items
                // With the flag false, only student types within the grade filter are listed.
                SQL = "SELECT DISTINCT t.TransactionType ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";            // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                                // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + SQL_grade_filter;
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY TransactionType;";
                // The single source is assigned directly.
                dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);
                #endregion
            }
        }
        // SELECT ALL - Cash Accounts Only
        else if (building == -1)
        {
            // Cash-accounts-only: types come solely from the per-building cash tables.
            Int16 numOfBuildings = (Int16)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            for (int i = 0; i < numOfBuildings; i++)
            {
                SQLTablename_Cash_Accounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                string SQL_building_num_Padded = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                SQLTablename_Cash_Accounts = SQL_building_num_Padded + "_" + SQLTablename_Cash_Accounts;
                if (SQL_building_num_Padded != "000") // Ignore District Data
                {
                    SQL = "SELECT DISTINCT t.TransactionType ";
                    SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                    SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";           // MealTimeID 0 - Breakfast
                    SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                            // Only return Breakfast AlaCarteID's
                    SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                    SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                    SQL = SQL + "ORDER BY t.TransactionType;";
                    dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                    dt.Merge(dt_all);
                }
            }
        }
        // SELECT 1 BUILDING (#)
        else
        {
            // SELECT 1 BUILDING (#) - W/ Cash Accounts - W/ Adults
            if (UseCashAccountAndAdults == true)
            {
                #region Get All Transaction Items
                // For a single building with the flag true, student types are limited by building
                // before that building's cash types are added.
                SQL = "SELECT DISTINCT t.TransactionType ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";            // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                                // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND s.DbBuildingNumber = " + building.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY t.TransactionType;";
                dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                dt.Merge(dt_all);

                // The padded building number selects the one cash account table.
                SQLTablename_Cash_Accounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                SQLTablename_Cash_Accounts = building.ToString().PadLeft(3, '0') + "_" + SQLTablename_Cash_Accounts;
                SQL = "SELECT DISTINCT t.TransactionType ";
                SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";           // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                            // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY TransactionType;";
                dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                dt.Merge(dt_all);
                #endregion
            }
            // SELECT 1 BUILDING (#) - W/O Cash Accounts - W/O Adults
            else
            {
                #region Get All Transaction Items
                // For a single building with the flag false, the grade filter and the building
                // condition apply and no cash table is read.
                SQL = "SELECT DISTINCT t.TransactionType ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";            // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                                // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + SQL_grade_filter;
                SQL = SQL + "AND s.DbBuildingNumber = " + building.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY t.TransactionType;";
                dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);
                #endregion
            }
        }

        #region Get Data

        // dt2 collects the type, item and day rows that become output rows, and dt_adults collects
        // counts and Amount sums per type, day and LunchStatus.
        DataTable dt2 = new DataTable();
        DataTable dt_adults = new DataTable();

        // SELECT ALL District
        if (building == 0)
        {
            // SELECT ALL - W/ Cash Accounts - W/ Adults
            if (UseCashAccountAndAdults == true)
            {
                #region Get All Transaction Data
                // The detail rows are ordered by type then day, and the type 120 label matches the
                // by-date method's.
                SQL = "SELECT DISTINCT t.TransactionType , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";            // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                                // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY TransactionType, DATE(TransactionDate);";
                dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);


                // Grouping by type, day and status gives the same keys the filling loop filters
                // on, namely date string, type and status.
                SQL = "SELECT t.TransactionType , DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.LunchStatus , COUNT(t.AutoSequenceID) AS ItemUnits , SUM(t.Amount) AS ItemValue ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";            // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                                // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "GROUP BY t.TransactionType, DATE(t.TransactionDate), t.LunchStatus ";
                SQL = SQL + "ORDER BY t.TransactionType, DATE(t.TransactionDate);";
                dt_adults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                

                // The cash rows of each building are appended to both detail tables.
                Int16 numOfBuildings = (Int16)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
                for (int i = 0; i < numOfBuildings; i++)
                {
                    SQLTablename_Cash_Accounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                    string SQL_building_num_Padded = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                    SQLTablename_Cash_Accounts = SQL_building_num_Padded + "_" + SQLTablename_Cash_Accounts;
                    if (SQL_building_num_Padded != "000") // Ignore District Data
                    {
                        SQL = "SELECT DISTINCT t.TransactionType , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString ";
                        SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                        SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";           // MealTimeID 0 - Breakfast
                        SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                            // Only return Breakfast AlaCarteID's
                        SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                        SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                        SQL = SQL + "ORDER BY t.TransactionType, DATE(t.TransactionDate);";
                        dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                        dt2.Merge(dt_all);


                        // This grouped cash query uses unqualified column names, which resolve
                        // against the tables in its FROM clause.
                        SQL = "SELECT t.TransactionType , DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.LunchStatus , COUNT(AutoSequenceID) AS ItemUnits , SUM(Amount) AS ItemValue ";
                        SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                        SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";           // MealTimeID 0 - Breakfast
                        SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND IsBeenDeleted = 0 ";                                                                            // Only return Breakfast AlaCarteID's
                        SQL = SQL + "AND PriceGroup = " + price_group_id.ToString() + " ";
                        SQL = SQL + "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                        SQL = SQL + "GROUP BY t.TransactionType, DATE(t.TransactionDate), t.LunchStatus ";
                        SQL = SQL + "ORDER BY TransactionType, DATE(TransactionDate);";
                        dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                        dt_adults.Merge(dt_all);
                    }
                }
                #endregion
            }
            else
            // SELECT ALL - W/O Cash Accounts - W/O Adults
            {
                #region Get All Transaction Data
                // With the flag false, both detail queries use the grade filter.
                SQL = "SELECT DISTINCT t.TransactionType , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";            // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                                // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + SQL_grade_filter;
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY TransactionType, DATE(TransactionDate);";
                dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                // The count query repeats the dt2 filters, so the figures align with the item
                // rows.
                SQL = "SELECT t.TransactionType , DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.LunchStatus , COUNT(t.AutoSequenceID) AS ItemUnits , SUM(t.Amount) AS ItemValue ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";            // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                                // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + SQL_grade_filter;
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "GROUP BY t.TransactionType, DATE(t.TransactionDate), t.LunchStatus ";
                SQL = SQL + "ORDER BY t.TransactionType, DATE(t.TransactionDate);";
                dt_adults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);
                #endregion
            }
        }
        // SELECT ALL - Cash Accounts Only
        else if (building == -1)
        {
            // Cash-accounts-only detail comes from each building's table except "000".
            Int16 numOfBuildings = (Int16)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            for (int i = 0; i < numOfBuildings; i++)
            {
                SQLTablename_Cash_Accounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                string SQL_building_num_Padded = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                SQLTablename_Cash_Accounts = SQL_building_num_Padded + "_" + SQLTablename_Cash_Accounts;
                if (SQL_building_num_Padded != "000") // Ignore District Data
                {
                    // Item rows from one cash table are labelled through the breakfast
                    // definitions.
                    SQL = "SELECT DISTINCT t.TransactionType , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString ";
                    SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                    SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";           // MealTimeID 0 - Breakfast
                    SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                            // Only return Breakfast AlaCarteID's
                    SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                    SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                    SQL = SQL + "ORDER BY t.TransactionType, DATE(t.TransactionDate);";
                    dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                    dt2.Merge(dt_all);

                    // Counts and sums per type, day and status from that cash table.
                    SQL = "SELECT t.TransactionType , DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.LunchStatus , COUNT(AutoSequenceID) AS ItemUnits , SUM(Amount) AS ItemValue ";
                    SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                    SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";           // MealTimeID 0 - Breakfast
                    SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND IsBeenDeleted = 0 ";                                                                            // Only return Breakfast AlaCarteID's
                    SQL = SQL + "AND PriceGroup = " + price_group_id.ToString() + " ";
                    SQL = SQL + "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                    SQL = SQL + "GROUP BY t.TransactionType, DATE(t.TransactionDate), t.LunchStatus ";
                    SQL = SQL + "ORDER BY TransactionType, DATE(TransactionDate);";
                    dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                    dt_adults.Merge(dt_all);
                }
            }
        }
        // SELECT 1 BUILDING (#)
        else
        {
            // SELECT 1 BUILDING (#) - W/ Cash Accounts - W/ Adults
            if (UseCashAccountAndAdults == true)
            {
                #region Get All Transaction Data
                // For a single building with the flag true, the student detail rows for the
                // building come first.
                SQL = "SELECT DISTINCT t.TransactionType , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";            // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                                // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND s.DbBuildingNumber = " + building.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY TransactionType, DATE(TransactionDate);";
                dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);


                // The grouped student figures for that building go into dt_adults.
                SQL = "SELECT t.TransactionType , DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.LunchStatus , COUNT(t.AutoSequenceID) AS ItemUnits , SUM(t.Amount) AS ItemValue ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";            // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                                // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND s.DbBuildingNumber = " + building.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "GROUP BY t.TransactionType, DATE(t.TransactionDate), t.LunchStatus ";
                SQL = SQL + "ORDER BY t.TransactionType, DATE(t.TransactionDate);";
                dt_adults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);



                SQLTablename_Cash_Accounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                SQLTablename_Cash_Accounts = building.ToString().PadLeft(3, '0') + "_" + SQLTablename_Cash_Accounts;
                // That building's cash account rows are added to dt2.
                SQL = "SELECT DISTINCT t.TransactionType , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString ";
                SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";           // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                            // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY t.TransactionType, DATE(t.TransactionDate);";
                dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                dt2.Merge(dt_all);


                // And its grouped cash figures are added to dt_adults.
                SQL = "SELECT t.TransactionType , DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.LunchStatus , COUNT(AutoSequenceID) AS ItemUnits , SUM(Amount) AS ItemValue ";
                SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";           // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND IsBeenDeleted = 0 ";                                                                            // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "GROUP BY t.TransactionType, DATE(t.TransactionDate), t.LunchStatus ";
                SQL = SQL + "ORDER BY TransactionType, DATE(TransactionDate);";
                dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                dt_adults.Merge(dt_all);
                #endregion
            }
            // SELECT 1 BUILDING (#) - W/O Cash Accounts - W/O Adults
            else
            {
                #region Get All Transaction Data
                // For a single building with the flag false, both detail queries get the grade
                // filter and the building condition.
                SQL = "SELECT DISTINCT t.TransactionType , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";            // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                                // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + SQL_grade_filter;
                SQL = SQL + "AND s.DbBuildingNumber = " + building.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY TransactionType, DATE(TransactionDate);";
                dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                // The count query carries the same conditions as the dt2 query above.
                SQL = "SELECT t.TransactionType , DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.LunchStatus , COUNT(t.AutoSequenceID) AS ItemUnits , SUM(t.Amount) AS ItemValue ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 ";            // MealTimeID 0 - Breakfast
                SQL = SQL + "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.IsBeenDeleted = 0 ";                                                                                // Only return Breakfast AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + SQL_grade_filter;
                SQL = SQL + "AND s.DbBuildingNumber = " + building.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "GROUP BY t.TransactionType, DATE(t.TransactionDate), t.LunchStatus ";
                SQL = SQL + "ORDER BY t.TransactionType, DATE(t.TransactionDate);";
                dt_adults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);
                #endregion
            }

        }
        #endregion

        // Sorting by TransactionType only brings each type's rows together, which the placeholder
        // logic below requires. Sorting within a type is not requested here.
        dt2 = new DataView(dt2) { Sort = "TransactionType" }.ToTable();
        // SelectDistinct runs over item, type, date and date string after the merges, because
        // student and cash sources can repeat a row.
        dt2 = GalmeNia.Common_thread_safe.SelectDistinct(dt2, new String[] { "ItemName", "TransactionType", "TransactionDate", "TransactionDateString" });

        // With no rows, the output stays empty and the by-item hidden totals are not updated.
        if (dt2.Rows.Count > 0)
        {
            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                DataRow dr;
                dr = datatable.NewRow();

                // A NULL name from an unmatched definition reads as empty text and is shown as
                // "N/A".
                string ItemName = dt2.Rows[i]["ItemName"].ToString();
                if (ItemName == "")
                {
                    ItemName = "N/A";
                }
                dr["ItemName"] = ItemName;

                int TransactionType = 0;
                // The type is kept both for the output row and for the numeric dt_adults filters.
                TransactionType = Convert.ToInt32(dt2.Rows[i]["TransactionType"]);
                dr["TransactionType"] = TransactionType;

                // TransactionDateString is not stored in this output. It serves only to match
                // dt_adults rows.
                string TransactionDate = dt2.Rows[i]["TransactionDate"].ToString();
                string TransactionDateString = dt2.Rows[i]["TransactionDateString"].ToString();
                dr["TransactionDate"] = TransactionDate;

                // The accumulators are reset for each output row, one row per item per day.
                int iFreeUnits = 0;
                int iReducedUnits = 0;
                int iItemUnits = 0;
                double dFreeValue = 0.00;
                double dReducedValue = 0.00;
                double dItemValue = 0.00;
                // The 'F' rows for this day and type are summed into the Free figures, across
                // every source merged into dt_adults.
                foreach (DataRow row in dt_adults.Select("TransactionDateString = '" + TransactionDateString + "' AND TransactionType = " + TransactionType.ToString() + " AND LunchStatus = 'F'"))
                {
                    iFreeUnits = iFreeUnits + Convert.ToInt32(row["ItemUnits"]);
                    dFreeValue = dFreeValue + Convert.ToDouble(row["ItemValue"]);
                }
                foreach (DataRow row in dt_adults.Select("TransactionDateString = '" + TransactionDateString + "' AND TransactionType = " + TransactionType.ToString() + " AND LunchStatus = 'R'"))
                {
                    iReducedUnits = iReducedUnits + Convert.ToInt32(row["ItemUnits"]);
                    dReducedValue = dReducedValue + Convert.ToDouble(row["ItemValue"]);
                }
                // 'P' and 'A' rows count only toward the combined figures, and other statuses are
                // left out.
                foreach (DataRow row in dt_adults.Select("TransactionDateString = '" + TransactionDateString + "' AND TransactionType = " + TransactionType.ToString() + " AND LunchStatus IN ('P', 'A')"))
                {
                    iItemUnits = iItemUnits + Convert.ToInt32(row["ItemUnits"]);
                    dItemValue = dItemValue + Convert.ToDouble(row["ItemValue"]);
                }

                dr["FreeUnits"] = iFreeUnits;
                // Each sum is divided by 100 and negated. For example, -150 becomes 1.5.
                dFreeValue = dFreeValue / 100 * -1;
                dr["FreeValue"] = dFreeValue;

                dr["ReducedUnits"] = iReducedUnits;
                dReducedValue = dReducedValue / 100 * -1;
                dr["ReducedValue"] = dReducedValue;

                dItemValue = dItemValue / 100 * -1;
                // The combined columns add free, reduced, and P and A. For example, 1 free, 0
                // reduced and 3 other units give 4 units.
                dr["ItemUnits"] = iFreeUnits + iReducedUnits + iItemUnits;
                dr["ItemValue"] = dFreeValue + dReducedValue + dItemValue;
                dr["TotalItemUnits"] = 0;
                dr["TotalItemValue"] = 0.00;

                // When the type changes, a placeholder for the previous type is inserted. It
                // carries that type's number, so the totals pass groups it with its type.
                if (i > 0)
                {
                    // The previous row's ItemName gets the same "N/A" substitution, so the
                    // placeholder's name matches its group's label.
                    int TransactionType_Last = Convert.ToInt32(dt2.Rows[(i - 1)]["TransactionType"]);
                    string ItemName_Last = dt2.Rows[(i - 1)]["ItemName"].ToString();
                    if (ItemName_Last == "")
                    {
                        ItemName_Last = "N/A";
                    }
                    // Only a type change triggers the placeholder. A change of date within the
                    // same type does not.
                    if (TransactionType_Last != TransactionType)
                    {
                        DataRow dr_blank;
                        dr_blank = datatable.NewRow();

                        dr_blank["ItemName"] = ItemName_Last;
                        dr_blank["TransactionType"] = TransactionType_Last;
                        dr_blank["TransactionDate"] = DBNull.Value;
                        dr_blank["FreeUnits"] = DBNull.Value;
                        dr_blank["FreeValue"] = DBNull.Value;
                        dr_blank["ReducedUnits"] = DBNull.Value;
                        dr_blank["ReducedValue"] = DBNull.Value;
                        dr_blank["ItemUnits"] = DBNull.Value;
                        dr_blank["ItemValue"] = DBNull.Value;
                        dr_blank["TotalItemUnits"] = 0;
                        dr_blank["TotalItemValue"] = 0.00;

                        datatable.Rows.Add(dr_blank);
                    }
                }

                // The current row follows any placeholder, so each type's rows stay contiguous and
                // end in one placeholder.
                datatable.Rows.Add(dr);

                // The last type gets its placeholder here, because no later row exists to trigger
                // one.
                if(i == (dt2.Rows.Count - 1))
                {
                    DataRow dr_blank;
                    dr_blank = datatable.NewRow();

                    dr_blank["ItemName"] = ItemName;
                    dr_blank["TransactionType"] = TransactionType;
                    dr_blank["TransactionDate"] = DBNull.Value;
                    dr_blank["FreeUnits"] = DBNull.Value;
                    dr_blank["FreeValue"] = DBNull.Value;
                    dr_blank["ReducedUnits"] = DBNull.Value;
                    dr_blank["ReducedValue"] = DBNull.Value;
                    dr_blank["ItemUnits"] = DBNull.Value;
                    dr_blank["ItemValue"] = DBNull.Value;
                    dr_blank["TotalItemUnits"] = 0;
                    dr_blank["TotalItemValue"] = 0.00;

                    datatable.Rows.Add(dr_blank);
                }
            }

            // dt is not deduplicated in this method. A type listed by both the student and the
            // cash queries is processed twice, and the second pass restarts its totals at zero and
            // writes the same figures.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The type's text is placed unquoted into the filter, for example "TransactionType
                // = 125".
                string TransactionType = dt.Rows[i]["TransactionType"].ToString();
                string row_filter = "TransactionType = " + TransactionType;

                DataRow[] rows_to_process;
                // The code expects the rows back in the order they were added, with the
                // placeholder last.
                rows_to_process = datatable.Select(row_filter);
                int rows_to_process_count = rows_to_process.Length;

                int row_counter = 1;

                int itemUnits_total = 0;
                double itemValue_total = 0.00;

                foreach (System.Data.DataRow row in rows_to_process)
                {
                    // Rows after the first lose their ItemName, so each item's name prints once.
                    if (row_counter > 1)
                    {
                        row["ItemName"] = DBNull.Value;
                    }
                    // Rows before the last add their units and value to the totals and have their
                    // total cells set to null.
                    if (row_counter < rows_to_process_count)
                    {
                        int itemUnits = Convert.ToInt32(row["ItemUnits"]);
                        double itemValue = Convert.ToDouble(row["ItemValue"]);
                        itemUnits_total = itemUnits_total + itemUnits;
                        itemValue_total = itemValue_total + itemValue;

                        row["TotalItemUnits"] = DBNull.Value;
                        row["TotalItemValue"] = DBNull.Value;
                    }
                    else
                    {
                        // The placeholder becomes the total row. Its TransactionDate shows "**
                        // Total **" and its totals hold the sums, for example 3 rows of 2, 4 and 1
                        // units giving 7.
                        row["TransactionDate"] = "** Total **";
                        row["TotalItemUnits"] = itemUnits_total;
                        row["TotalItemValue"] = itemValue_total;
                    }
                    row_counter++;
                }
            }

            // SUM skips the null cells, so it adds up only the per-type total rows.
            hdn_TotalItemUnitsTotalByItem_Breakfast.Value = datatable.Compute("SUM(TotalItemUnits)", "").ToString();
            // Formatted with a dollar sign and two decimals, so 12.25 becomes "$12.25".
            hdn_TotalItemValueTotalByItem_Breakfast.Value = String.Format("${0:f2}", Convert.ToDouble(datatable.Compute("SUM(TotalItemValue)", "")));
        }

        // Both breakfast-by-item repeaters bind this one table.
        rpt_breakfast_units_by_item.DataSource = datatable;
        rpt_breakfast_units_by_item.DataBind();

        rpt_breakfast_value_by_item.DataSource = datatable;
        rpt_breakfast_value_by_item.DataBind();

        // Any breakfast-by-item rows enable printing.
        if (datatable.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
    }

    /// <summary>
    /// Lunch counterpart of the breakfast-by-item method. It uses the lunch type range (220 upward,
    /// excluding 221 and 222), the AlaCarteID + 221 join with MealTimeID 1, and the 'Miscellaneous'
    /// label for type 220. It groups rows by type with a total row per type and stores its grand
    /// totals in the lunch-by-item hidden fields.
    /// </summary>
    protected void ComputeLunchAlaCarteServedByItem(int building, int price_group_id, string date_from, string date_to, bool UseCashAccountAndAdults, string SQL_grade_filter)
    {
        // Tables Used
        string SQLTablename_Students = SqlTableDefinitions.GetAYearTablename("Students");
        string SQLTablename_StudentLunchTrans = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string SQLTablename_ALaCarteDefs = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");              // MealTimeID 0 - Breakfast

        #region Define Datatable
        // Setup the DataTable
        DataTable datatable = new DataTable();
        DataColumn datacolumn = new DataColumn();

        // The schema matches the breakfast-by-item table: name, type key, date text, then unit,
        // value and total columns.
        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.String");
        datacolumn.ColumnName = "ItemName";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Int32");
        datacolumn.ColumnName = "TransactionType";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.String");
        datacolumn.ColumnName = "TransactionDate";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Int32");
        datacolumn.ColumnName = "ItemUnits";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Double");
        datacolumn.ColumnName = "ItemValue";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Int32");
        datacolumn.ColumnName = "FreeUnits";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Double");
        datacolumn.ColumnName = "FreeValue";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Int32");
        datacolumn.ColumnName = "ReducedUnits";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Double");
        datacolumn.ColumnName = "ReducedValue";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Int32");
        datacolumn.ColumnName = "TotalItemUnits";
        datatable.Columns.Add(datacolumn);

        datacolumn = new DataColumn();
        datacolumn.DataType = System.Type.GetType("System.Double");
        datacolumn.ColumnName = "TotalItemValue";
        datatable.Columns.Add(datacolumn);
        #endregion

        string SQLTablename_Cash_Accounts = "";
        string SQL = "";
        DataTable dt_all = new DataTable();
        DataTable dt = new DataTable();

        // SELECT ALL District
        if (building == 0)
        {
            // SELECT ALL - W/ Cash Accounts - W/ Adults
            if (UseCashAccountAndAdults == true)
            {
                #region Get All Transaction Items
                // Lists the distinct lunch types among student transactions, and each becomes one
                // group.
                SQL = "SELECT DISTINCT t.TransactionType ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                // The lunch definitions are matched on AlaCarteID + 221. For example, AlaCarteID 3
                // labels type 224.
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 ";          // MealTimeID 1 - Lunch
                // Types from 220 upward are taken except 221 and 222, with no upper limit.
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                               // Only return Lunch AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY TransactionType;";
                dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                dt.Merge(dt_all);

                // Each counted building's cash table except "000" adds its lunch types.
                Int16 numOfBuildings = (Int16)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
                for (int i = 0; i < numOfBuildings; i++)
                {
                    SQLTablename_Cash_Accounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                    string SQL_building_num_Padded = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                    SQLTablename_Cash_Accounts = SQL_building_num_Padded + "_" + SQLTablename_Cash_Accounts;
                    if (SQL_building_num_Padded != "000") // Ignore District Data
                    {
                        // The cash type list uses the same lunch range and join.
                        SQL = "SELECT DISTINCT t.TransactionType ";
                        SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                        SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 ";         // MealTimeID 1 - Lunch
                        SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                              // Only return Lunch AlaCarteID's
                        SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                        SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                        SQL = SQL + "ORDER BY TransactionType;";
                        dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                        dt.Merge(dt_all);
                    }
                }
                #endregion
            }
            // SELECT ALL - W/O Cash Accounts - W/O Adults
            else
            {
                #region Get All Transaction Items
                // With the flag false, only student lunch types within the grade filter are
                // listed.
                SQL = "SELECT DISTINCT t.TransactionType ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 ";          // MealTimeID 1 - Lunch
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                               // Only return Lunch AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + SQL_grade_filter;
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY TransactionType;";
                dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);
                #endregion
            }
        }
        // SELECT ALL - Cash Accounts Only
        else if (building == -1)
        {
            // Cash-accounts-only: lunch types come from the per-building cash tables alone.
            Int16 numOfBuildings = (Int16)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            for (int i = 0; i < numOfBuildings; i++)
            {
                SQLTablename_Cash_Accounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                string SQL_building_num_Padded = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                SQLTablename_Cash_Accounts = SQL_building_num_Padded + "_" + SQLTablename_Cash_Accounts;
                if (SQL_building_num_Padded != "000") // Ignore District Data
                {
                    SQL = "SELECT DISTINCT t.TransactionType ";
                    SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                    SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 ";         // MealTimeID 1 - Lunch
                    SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                              // Only return Lunch AlaCarteID's
                    SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                    SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                    SQL = SQL + "ORDER BY t.TransactionType;";
                    dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                    dt.Merge(dt_all);
                }
            }
        }
        // SELECT 1 BUILDING (#)
        else
        {
            // SELECT 1 BUILDING (#) - W/ Cash Accounts - W/ Adults
            if (UseCashAccountAndAdults == true)
            {
                #region Get All Transaction Items
                // For a single building with the flag true, student lunch types are limited to the
                // building before its cash types are merged.
                SQL = "SELECT DISTINCT t.TransactionType ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 ";          // MealTimeID 1 - Lunch
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                               // Only return Lunch AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND s.DbBuildingNumber = " + building.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY t.TransactionType;";
                dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                dt.Merge(dt_all);

                // One cash account table, named from the padded building number.
                SQLTablename_Cash_Accounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                SQLTablename_Cash_Accounts = building.ToString().PadLeft(3, '0') + "_" + SQLTablename_Cash_Accounts;
                SQL = "SELECT DISTINCT t.TransactionType ";
                SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 ";         // MealTimeID 1 - Lunch
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                              // Only return Lunch AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY t.TransactionType;";
                dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                dt.Merge(dt_all);
                #endregion
            }
            // SELECT 1 BUILDING (#) - W/O Cash Accounts - W/O Adults
            else
            {
                #region Get All Transaction Items
                // For a single building with the flag false, the grade filter and the building
                // condition apply, with no cash table.
                SQL = "SELECT DISTINCT t.TransactionType ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 ";          // MealTimeID 1 - Lunch
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                               // Only return Lunch AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + SQL_grade_filter;
                SQL = SQL + "AND s.DbBuildingNumber = " + building.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY t.TransactionType;";
                dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);
                #endregion
            }
        }

        #region Get Data

        // dt2 gets the lunch item rows and dt_adults the grouped counts and sums.
        DataTable dt2 = new DataTable();
        DataTable dt_adults = new DataTable();

        // SELECT ALL District
        if (building == 0)
        {
            // SELECT ALL - W/ Cash Accounts - W/ Adults
            if (UseCashAccountAndAdults == true)
            {
                #region Get All Transaction Data
                // Lunch detail rows, ordered by type then day, with type 220 labelled
                // 'Miscellaneous'.
                SQL = "SELECT DISTINCT t.TransactionType , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 ";          // MealTimeID 1 - Lunch
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                               // Only return Lunch AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY TransactionType, DATE(TransactionDate);";
                dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);


                // Grouped per type, day and LunchStatus to match the keys the loop filters on.
                SQL = "SELECT t.TransactionType , DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.LunchStatus , COUNT(t.AutoSequenceID) AS ItemUnits , SUM(t.Amount) AS ItemValue ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 ";          // MealTimeID 1 - Lunch
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                               // Only return Lunch AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "GROUP BY t.TransactionType, DATE(t.TransactionDate), t.LunchStatus ";
                SQL = SQL + "ORDER BY t.TransactionType, DATE(t.TransactionDate);";
                dt_adults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                

                // The cash rows of each building are appended to both tables.
                Int16 numOfBuildings = (Int16)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
                for (int i = 0; i < numOfBuildings; i++)
                {
                    SQLTablename_Cash_Accounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                    string SQL_building_num_Padded = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                    SQLTablename_Cash_Accounts = SQL_building_num_Padded + "_" + SQLTablename_Cash_Accounts;
                    if (SQL_building_num_Padded != "000") // Ignore District Data
                    {
                        SQL = "SELECT DISTINCT t.TransactionType , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString ";
                        SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                        SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 ";         // MealTimeID 1 - Lunch
                        SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                              // Only return Lunch AlaCarteID's
                        SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                        SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                        SQL = SQL + "ORDER BY t.TransactionType, DATE(t.TransactionDate);";
                        dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                        dt2.Merge(dt_all);


                        // The grouped cash figures for one building join dt_adults.
                        SQL = "SELECT t.TransactionType , DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.LunchStatus , COUNT(AutoSequenceID) AS ItemUnits , SUM(Amount) AS ItemValue ";
                        SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                        SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 ";         // MealTimeID 1 - Lunch
                        SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND IsBeenDeleted = 0 ";                                              // Only return Lunch AlaCarteID's
                        SQL = SQL + "AND PriceGroup = " + price_group_id.ToString() + " ";
                        SQL = SQL + "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                        SQL = SQL + "GROUP BY t.TransactionType, DATE(t.TransactionDate), t.LunchStatus ";
                        SQL = SQL + "ORDER BY TransactionType, DATE(TransactionDate);";
                        dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                        dt_adults.Merge(dt_all);
                    }
                }
                #endregion
            }
            else
            // SELECT ALL - W/O Cash Accounts - W/O Adults
            {
                #region Get All Transaction Data
                // With the flag false, both lunch detail queries carry the grade filter.
                SQL = "SELECT DISTINCT t.TransactionType , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 ";          // MealTimeID 1 - Lunch
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                               // Only return Lunch AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + SQL_grade_filter;
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY TransactionType, DATE(TransactionDate);";
                dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                // The count query repeats the grade filter, keeping the figures aligned with dt2.
                SQL = "SELECT t.TransactionType , DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.LunchStatus , COUNT(t.AutoSequenceID) AS ItemUnits , SUM(t.Amount) AS ItemValue ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 ";          // MealTimeID 1 - Lunch
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                               // Only return Lunch AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + SQL_grade_filter;
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "GROUP BY t.TransactionType, DATE(t.TransactionDate), t.LunchStatus ";
                SQL = SQL + "ORDER BY t.TransactionType, DATE(t.TransactionDate);";
                dt_adults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);
                #endregion
            }
        }
        // SELECT ALL - Cash Accounts Only
        else if (building == -1)
        {
            // Cash-accounts-only detail is built from each building's table except "000".
            Int16 numOfBuildings = (Int16)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            for (int i = 0; i < numOfBuildings; i++)
            {
                SQLTablename_Cash_Accounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                string SQL_building_num_Padded = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                SQLTablename_Cash_Accounts = SQL_building_num_Padded + "_" + SQLTablename_Cash_Accounts;
                if (SQL_building_num_Padded != "000") // Ignore District Data
                {
                    // Lunch item rows from one cash table.
                    SQL = "SELECT DISTINCT t.TransactionType , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString ";
                    SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                    SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 ";         // MealTimeID 1 - Lunch
                    SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                              // Only return Lunch AlaCarteID's
                    SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                    SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                    SQL = SQL + "ORDER BY t.TransactionType, DATE(t.TransactionDate);";
                    dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                    dt2.Merge(dt_all);

                    // Counts and sums per type, day and status from that table.
                    SQL = "SELECT t.TransactionType , DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.LunchStatus , COUNT(AutoSequenceID) AS ItemUnits , SUM(Amount) AS ItemValue ";
                    SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                    SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 ";         // MealTimeID 1 - Lunch
                    SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND IsBeenDeleted = 0 ";                                              // Only return Lunch AlaCarteID's
                    SQL = SQL + "AND PriceGroup = " + price_group_id.ToString() + " ";
                    SQL = SQL + "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                    SQL = SQL + "GROUP BY t.TransactionType, DATE(t.TransactionDate), t.LunchStatus ";
                    SQL = SQL + "ORDER BY TransactionType, DATE(TransactionDate);";
                    dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                    dt_adults.Merge(dt_all);
                }
            }
        }
        // SELECT 1 BUILDING (#)
        else
        {
            // SELECT 1 BUILDING (#) - W/ Cash Accounts - W/ Adults
            if (UseCashAccountAndAdults == true)
            {
                #region Get All Transaction Data
                // For a single building with the flag true, student rows are limited to the
                // building first.
                SQL = "SELECT DISTINCT t.TransactionType , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 ";          // MealTimeID 1 - Lunch
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                               // Only return Lunch AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "AND s.DbBuildingNumber = " + building.ToString() + " ";
                SQL = SQL + "ORDER BY TransactionType, DATE(TransactionDate);";
                dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);


                // The grouped student figures for that building.
                SQL = "SELECT t.TransactionType , DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.LunchStatus , COUNT(t.AutoSequenceID) AS ItemUnits , SUM(t.Amount) AS ItemValue ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 ";          // MealTimeID 1 - Lunch
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                               // Only return Lunch AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "AND s.DbBuildingNumber = " + building.ToString() + " ";
                SQL = SQL + "GROUP BY t.TransactionType, DATE(t.TransactionDate), t.LunchStatus ";
                SQL = SQL + "ORDER BY t.TransactionType, DATE(t.TransactionDate);";
                dt_adults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);



                // The padded building number names the cash table whose rows are then added.
                SQLTablename_Cash_Accounts = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                SQLTablename_Cash_Accounts = building.ToString().PadLeft(3, '0') + "_" + SQLTablename_Cash_Accounts;
                SQL = "SELECT DISTINCT t.TransactionType , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString ";
                SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 ";         // MealTimeID 1 - Lunch
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                              // Only return Lunch AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "ORDER BY t.TransactionType, DATE(t.TransactionDate);";
                dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                dt2.Merge(dt_all);


                SQL = "SELECT t.TransactionType , DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.LunchStatus , COUNT(AutoSequenceID) AS ItemUnits , SUM(Amount) AS ItemValue ";
                SQL = SQL + "FROM " + SQLTablename_Cash_Accounts + " t ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 ";         // MealTimeID 1 - Lunch
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND IsBeenDeleted = 0 ";                                              // Only return Lunch AlaCarteID's
                SQL = SQL + "AND PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + "AND DATE(TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "GROUP BY t.TransactionType, DATE(t.TransactionDate), t.LunchStatus ";
                SQL = SQL + "ORDER BY TransactionType, DATE(TransactionDate);";
                dt_all = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                dt_adults.Merge(dt_all);
                #endregion
            }
            // SELECT 1 BUILDING (#) - W/O Cash Accounts - W/O Adults
            else
            {
                #region Get All Transaction Data
                // For a single building with the flag false, the grade filter plus the building
                // condition on both queries.
                SQL = "SELECT DISTINCT t.TransactionType , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 ";          // MealTimeID 1 - Lunch
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                               // Only return Lunch AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + SQL_grade_filter;
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "AND s.DbBuildingNumber = " + building.ToString() + " ";
                SQL = SQL + "ORDER BY TransactionType, DATE(TransactionDate);";
                dt2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

                // The count query carries the same conditions, so each dt2 row finds its figures.
                SQL = "SELECT t.TransactionType , DATE(t.TransactionDate) AS TransactionDate , CAST(CONCAT(Month(t.TransactionDate), '/', Day(t.TransactionDate), '/', Year(t.TransactionDate)) AS CHAR) AS TransactionDateString , t.LunchStatus , COUNT(t.AutoSequenceID) AS ItemUnits , SUM(t.Amount) AS ItemValue ";
                SQL = SQL + "FROM " + SQLTablename_StudentLunchTrans + " t ";
                SQL = SQL + "JOIN " + SQLTablename_Students + " s ON t.StuRefNum = s.StuRefNum ";
                SQL = SQL + "LEFT JOIN " + SQLTablename_ALaCarteDefs + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 ";          // MealTimeID 1 - Lunch
                SQL = SQL + "WHERE t.TransactionType >= 220 AND t.TransactionType <> 221 AND t.TransactionType <> 222 AND t.IsBeenDeleted = 0 ";                                               // Only return Lunch AlaCarteID's
                SQL = SQL + "AND t.PriceGroup = " + price_group_id.ToString() + " ";
                SQL = SQL + SQL_grade_filter;
                SQL = SQL + "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' ";
                SQL = SQL + "AND s.DbBuildingNumber = " + building.ToString() + " ";
                SQL = SQL + "GROUP BY t.TransactionType, DATE(t.TransactionDate), t.LunchStatus ";
                SQL = SQL + "ORDER BY t.TransactionType, DATE(t.TransactionDate);";
                dt_adults = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);
                #endregion
            }
        }
        #endregion

        // Sorting by type groups each lunch item's rows for the placeholder logic.
        dt2 = new DataView(dt2) { Sort = "TransactionType" }.ToTable();
        // SelectDistinct runs over the identifying columns to remove repeats that the merges may
        // have added.
        dt2 = GalmeNia.Common_thread_safe.SelectDistinct(dt2, new String[] { "ItemName", "TransactionType", "TransactionDate", "TransactionDateString" });

        if (dt2.Rows.Count > 0)
        {
            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                DataRow dr;
                dr = datatable.NewRow();

                // An empty name from an unmatched lunch definition becomes "N/A".
                string ItemName = dt2.Rows[i]["ItemName"].ToString();
                if (ItemName == "")
                {
                    ItemName = "N/A";
                }
                dr["ItemName"] = ItemName;

                int TransactionType = 0;
                // The type is used as the group key and in the numeric dt_adults filters.
                TransactionType = Convert.ToInt32(dt2.Rows[i]["TransactionType"]);
                dr["TransactionType"] = TransactionType;

                string TransactionDate = dt2.Rows[i]["TransactionDate"].ToString();
                // The date string is used only to match dt_adults and is not stored in the output.
                string TransactionDateString = dt2.Rows[i]["TransactionDateString"].ToString();
                dr["TransactionDate"] = TransactionDate;

                int iFreeUnits = 0;
                int iReducedUnits = 0;
                int iItemUnits = 0;
                double dFreeValue = 0.00;
                double dReducedValue = 0.00;
                double dItemValue = 0.00;
                // The 'F' figures for this day and type are summed across all sources.
                foreach (DataRow row in dt_adults.Select("TransactionDateString = '" + TransactionDateString + "' AND TransactionType = " + TransactionType.ToString() + " AND LunchStatus = 'F'"))
                {
                    iFreeUnits = iFreeUnits + Convert.ToInt32(row["ItemUnits"]);
                    dFreeValue = dFreeValue + Convert.ToDouble(row["ItemValue"]);
                }
                foreach (DataRow row in dt_adults.Select("TransactionDateString = '" + TransactionDateString + "' AND TransactionType = " + TransactionType.ToString() + " AND LunchStatus = 'R'"))
                {
                    iReducedUnits = iReducedUnits + Convert.ToInt32(row["ItemUnits"]);
                    dReducedValue = dReducedValue + Convert.ToDouble(row["ItemValue"]);
                }
                // 'P' and 'A' figures count only toward the combined columns.
                foreach (DataRow row in dt_adults.Select("TransactionDateString = '" + TransactionDateString + "' AND TransactionType = " + TransactionType.ToString() + " AND LunchStatus IN ('P', 'A')"))
                {
                    iItemUnits = iItemUnits + Convert.ToInt32(row["ItemUnits"]);
                    dItemValue = dItemValue + Convert.ToDouble(row["ItemValue"]);
                }

                dr["FreeUnits"] = iFreeUnits;
                // Divided by 100 and negated. For example, -75 becomes 0.75.
                dFreeValue = dFreeValue / 100 * -1;
                dr["FreeValue"] = dFreeValue;

                dr["ReducedUnits"] = iReducedUnits;
                dReducedValue = dReducedValue / 100 * -1;
                dr["ReducedValue"] = dReducedValue;

                dItemValue = dItemValue / 100 * -1;
                // The combined figures add all three status groups.
                dr["ItemUnits"] = iFreeUnits + iReducedUnits + iItemUnits;
                dr["ItemValue"] = dFreeValue + dReducedValue + dItemValue;
                dr["TotalItemUnits"] = 0;
                dr["TotalItemValue"] = 0.00;

                // A change of type inserts a placeholder for the previous type so the totals pass
                // finds it as that group's last row.
                if (i > 0)
                {
                    int TransactionType_Last = Convert.ToInt32(dt2.Rows[(i - 1)]["TransactionType"]);
                    string ItemName_Last = dt2.Rows[(i - 1)]["ItemName"].ToString();
                    if (ItemName_Last == "")
                    {
                        ItemName_Last = "N/A";
                    }
                    // Only type changes count here, so all days of one item share a single
                    // placeholder.
                    if (TransactionType_Last != TransactionType)
                    {
                        DataRow dr_blank;
                        dr_blank = datatable.NewRow();

                        dr_blank["ItemName"] = ItemName_Last;
                        dr_blank["TransactionType"] = TransactionType_Last;
                        dr_blank["TransactionDate"] = DBNull.Value;
                        dr_blank["FreeUnits"] = DBNull.Value;
                        dr_blank["FreeValue"] = DBNull.Value;
                        dr_blank["ReducedUnits"] = DBNull.Value;
                        dr_blank["ReducedValue"] = DBNull.Value;
                        dr_blank["ItemUnits"] = DBNull.Value;
                        dr_blank["ItemValue"] = DBNull.Value;
                        dr_blank["TotalItemUnits"] = 0;
                        dr_blank["TotalItemValue"] = 0.00;

                        datatable.Rows.Add(dr_blank);
                    }
                }

                datatable.Rows.Add(dr);

                // The final type's placeholder is added after the last row.
                if (i == (dt2.Rows.Count - 1))
                {
                    DataRow dr_blank;
                    dr_blank = datatable.NewRow();

                    dr_blank["ItemName"] = ItemName;
                    dr_blank["TransactionType"] = TransactionType;
                    dr_blank["TransactionDate"] = DBNull.Value;
                    dr_blank["FreeUnits"] = DBNull.Value;
                    dr_blank["FreeValue"] = DBNull.Value;
                    dr_blank["ReducedUnits"] = DBNull.Value;
                    dr_blank["ReducedValue"] = DBNull.Value;
                    dr_blank["ItemUnits"] = DBNull.Value;
                    dr_blank["ItemValue"] = DBNull.Value;
                    dr_blank["TotalItemUnits"] = 0;
                    dr_blank["TotalItemValue"] = 0.00;

                    datatable.Rows.Add(dr_blank);
                }
            }

            // Types repeated in dt are processed again with totals restarting at zero, which
            // yields the same figures.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string TransactionType = dt.Rows[i]["TransactionType"].ToString();
                string row_filter = "TransactionType = " + TransactionType;

                DataRow[] rows_to_process;
                // The rows are selected by numeric type, in the order added, so the placeholder is
                // last.
                rows_to_process = datatable.Select(row_filter);
                int rows_to_process_count = rows_to_process.Length;

                int row_counter = 1;

                int itemUnits_total = 0;
                double itemValue_total = 0.00;

                foreach (System.Data.DataRow row in rows_to_process)
                {
                    // Only a type's first row keeps its ItemName.
                    if (row_counter > 1)
                    {
                        row["ItemName"] = DBNull.Value;
                    }
                    // Rows before the last add to the totals and have their total cells set to
                    // null.
                    if (row_counter < rows_to_process_count)
                    {
                        int itemUnits = Convert.ToInt32(row["ItemUnits"]);
                        double itemValue = Convert.ToDouble(row["ItemValue"]);
                        itemUnits_total = itemUnits_total + itemUnits;
                        itemValue_total = itemValue_total + itemValue;

                        row["TotalItemUnits"] = DBNull.Value;
                        row["TotalItemValue"] = DBNull.Value;
                    }
                    else
                    {
                        // The placeholder shows "** Total **" in its date column along with the
                        // type's sums.
                        row["TransactionDate"] = "** Total **";
                        row["TotalItemUnits"] = itemUnits_total;
                        row["TotalItemValue"] = itemValue_total;
                    }
                    row_counter++;
                }
            }

            // The grand total of units adds only the per-type total rows, since SUM skips nulls.
            hdn_TotalItemUnitsTotalByItem_Lunch.Value = datatable.Compute("SUM(TotalItemUnits)", "").ToString();
            // Dollar sign with two decimals, for example "$3.75".
            hdn_TotalItemValueTotalByItem_Lunch.Value = String.Format("${0:f2}", Convert.ToDouble(datatable.Compute("SUM(TotalItemValue)", "")));
        }

        // Both lunch-by-item repeaters bind this table.
        rpt_lunch_units_by_item.DataSource = datatable;
        rpt_lunch_units_by_item.DataBind();

        rpt_lunch_value_by_item.DataSource = datatable;
        rpt_lunch_value_by_item.DataBind();

        // Any lunch-by-item rows enable printing.
        if (datatable.Rows.Count > 0)
        {
            btn_print.Enabled = true;
        }
    }
    /// <summary>
    /// Returns the grades present in the yearly students table as rows of Grade (the label text),
    /// GradeNumber and KindergartenGroupType, ordered by GradeNumber. LoadGrades uses it to label
    /// the grade lists, and btn_search_Click uses it to find each chosen grade's group type.
    /// </summary>
    protected DataTable GetAvailableGrades()
    {
        string SQLTablename_Students = SqlTableDefinitions.GetAYearTablename("Students");
        // This table name is fixed and does not go through GetAYearTablename.
        string SQLTablename_KindergartenGroups = "static_kindergartengroups";

        string SQL;
        // Plain grades: every distinct Grade except 0 and 98, labelled with its own number as text
        // and given group type 0.
        SQL = "SELECT DISTINCT CAST(Grade AS CHAR) AS Grade , Grade AS GradeNumber , 0 AS KindergartenGroupType FROM " + SQLTablename_Students + " WHERE Grade NOT IN (0, 98) ";
        SQL = SQL + "UNION ";
        // Kindergarten entries: for Grade 0 students, the joined group's description, its
        // KindergartenGroupGradeValue as GradeNumber, and its group type. btn_search_Click treats
        // a negative GradeNumber as one of these entries.
        SQL = SQL + "SELECT DISTINCT KindergartenGroupTypeDescription AS Grade , x.KindergartenGroupGradeValue AS GradeNumber , x.KindergartenGroupType FROM " + SQLTablename_Students + " s JOIN " + SQLTablename_KindergartenGroups + " x ON s.KindergartenGroup = x.KindergartenGroupType WHERE s.Grade = 0 ";
        // UNION drops duplicate rows across both halves, and ORDER BY sorts the combined set so
        // the grade lists ascend.
        SQL = SQL + "ORDER BY GradeNumber;";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(SQL);

        return dt;
    }

    /// <summary>
    /// Fills the header labels with the current filter values. In the footer it either shows the
    /// no-data label and hides the totals, or writes the breakfast-by-date unit total. The warning
    /// label appears in the footer whenever the flag is "0".
    /// </summary>
    protected void rpt_breakfast_units_by_date_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater repeater = (Repeater)sender;
        // The header binds during btn_search_Click's DataBind, so its labels show the dates,
        // grades and building the search used.
        if (e.Item.ItemType == ListItemType.Header)
        {
            ((Label)e.Item.FindControl("lbl_date_from_breakfast_units")).Text = txt_date_from.Text;
            ((Label)e.Item.FindControl("lbl_date_to_breakfast_units")).Text = txt_date_to.Text;
            ((Label)e.Item.FindControl("lbl_grade_from_breakfast_units")).Text = ddl_grade_from.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_grade_to_breakfast_units")).Text = ddl_grade_to.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_building_breakfast_units")).Text = ddl_building.SelectedItem.Text;
        }
        // The footer is created after every data item, so Items.Count there is the number of bound
        // rows, and zero means the table was empty. The header also sees zero, but only the footer
        // test acts on it.
        if (repeater.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                // Both casts assume the footer template holds controls with these ids. A null from
                // FindControl would throw when Visible is set.
                Control control_other = e.Item.FindControl("lbl_no_data_a");
                ((Label)control_other).Visible = true;
                control_other = e.Item.FindControl("ph_breakfast_units_totals");
                ((PlaceHolder)control_other).Visible = false;
            }
        }
        else
        {
            // Copies the text that ComputeBreakfastAlaCarteServedByDate stored in the hidden
            // field.
            if (e.Item.ItemType == ListItemType.Footer)
                ((Label)e.Item.FindControl("lbl_BreakfastTotalUnitsByDate")).Text = hdn_TotalItemUnitsTotalByDate_Breakfast.Value;
        }

        // The flag is read from the hidden field rather than passed in, so the footer warning
        // reflects the value this search used.
        if (Convert.ToInt32(hdn_use_cash_account_and_adults.Value) == 0)
        {
            if (e.Item.ItemType == ListItemType.Footer)
                ((Label)e.Item.FindControl("lbl_warning")).Visible = true;
        }
    }

    /// <summary>
    /// Same pattern for the breakfast units-by-item repeater. Its header label ids repeat those of
    /// the by-date handler because FindControl searches within each repeater's own item.
    /// </summary>
    protected void rpt_breakfast_units_by_item_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater repeater = (Repeater)sender;
        if (e.Item.ItemType == ListItemType.Header)
        {
            ((Label)e.Item.FindControl("lbl_date_from_breakfast_units")).Text = txt_date_from.Text;
            ((Label)e.Item.FindControl("lbl_date_to_breakfast_units")).Text = txt_date_to.Text;
            ((Label)e.Item.FindControl("lbl_grade_from_breakfast_units")).Text = ddl_grade_from.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_grade_to_breakfast_units")).Text = ddl_grade_to.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_building_breakfast_units")).Text = ddl_building.SelectedItem.Text;
        }
        if (repeater.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Control control_other = e.Item.FindControl("lbl_no_data_a");
                ((Label)control_other).Visible = true;
                control_other = e.Item.FindControl("ph_breakfast_units_totals");
                ((PlaceHolder)control_other).Visible = false;
            }
        }
        else
        {
            // Shows the breakfast by-item unit total stored by
            // ComputeBreakfastAlaCarteServedByItem.
            if (e.Item.ItemType == ListItemType.Footer)
                ((Label)e.Item.FindControl("lbl_BreakfastTotalUnitsByItem")).Text = hdn_TotalItemUnitsTotalByItem_Breakfast.Value;
        }

        // The footer warning appears whenever the search ran with the narrowed grade range.
        if (Convert.ToInt32(hdn_use_cash_account_and_adults.Value) == 0)
        {
            if (e.Item.ItemType == ListItemType.Footer)
                ((Label)e.Item.FindControl("lbl_warning")).Visible = true;
        }
    }

    /// <summary>
    /// Handler for the breakfast value-by-date repeater. Its labels use the "_value" ids, and its
    /// footer shows the formatted value total.
    /// </summary>
    protected void rpt_breakfast_value_by_date_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater repeater = (Repeater)sender;
        if (e.Item.ItemType == ListItemType.Header)
        {
            ((Label)e.Item.FindControl("lbl_date_from_breakfast_value")).Text = txt_date_from.Text;
            ((Label)e.Item.FindControl("lbl_date_to_breakfast_value")).Text = txt_date_to.Text;
            ((Label)e.Item.FindControl("lbl_grade_from_breakfast_value")).Text = ddl_grade_from.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_grade_to_breakfast_value")).Text = ddl_grade_to.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_building_breakfast_value")).Text = ddl_building.SelectedItem.Text;
        }
        if (repeater.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Control control_other = e.Item.FindControl("lbl_no_data_a");
                ((Label)control_other).Visible = true;
                control_other = e.Item.FindControl("ph_breakfast_value_totals");
                ((PlaceHolder)control_other).Visible = false;
            }
        }
        else
        {
            // The hidden field already holds formatted text such as "$7.50", so it is copied as
            // is.
            if (e.Item.ItemType == ListItemType.Footer)
                ((Label)e.Item.FindControl("lbl_BreakfastTotalValueByDate")).Text = hdn_TotalItemValueTotalByDate_Breakfast.Value;
        }

        if (Convert.ToInt32(hdn_use_cash_account_and_adults.Value) == 0)
        {
            if (e.Item.ItemType == ListItemType.Footer)
                ((Label)e.Item.FindControl("lbl_warning")).Visible = true;
        }
    }

    /// <summary>
    /// Handler for the breakfast value-by-item repeater, which has the same header labels as the
    /// value-by-date repeater.
    /// </summary>
    protected void rpt_breakfast_value_by_item_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater repeater = (Repeater)sender;
        if (e.Item.ItemType == ListItemType.Header)
        {
            ((Label)e.Item.FindControl("lbl_date_from_breakfast_value")).Text = txt_date_from.Text;
            ((Label)e.Item.FindControl("lbl_date_to_breakfast_value")).Text = txt_date_to.Text;
            ((Label)e.Item.FindControl("lbl_grade_from_breakfast_value")).Text = ddl_grade_from.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_grade_to_breakfast_value")).Text = ddl_grade_to.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_building_breakfast_value")).Text = ddl_building.SelectedItem.Text;
        }
        if (repeater.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Control control_other = e.Item.FindControl("lbl_no_data_a");
                ((Label)control_other).Visible = true;
                control_other = e.Item.FindControl("ph_breakfast_value_totals");
                ((PlaceHolder)control_other).Visible = false;
            }
        }
        else
        {
            // Copies the formatted by-item breakfast value total.
            if (e.Item.ItemType == ListItemType.Footer)
                ((Label)e.Item.FindControl("lbl_BreakfastTotalValueByItem")).Text = hdn_TotalItemValueTotalByItem_Breakfast.Value;
        }

        if (Convert.ToInt32(hdn_use_cash_account_and_adults.Value) == 0)
        {
            if (e.Item.ItemType == ListItemType.Footer)
                ((Label)e.Item.FindControl("lbl_warning")).Visible = true;
        }
    }

    /// <summary>
    /// Handler for the lunch units-by-date repeater, following the same header, no-data and warning
    /// steps.
    /// </summary>
    protected void rpt_lunch_units_by_date_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater repeater = (Repeater)sender;
        if (e.Item.ItemType == ListItemType.Header)
        {
            ((Label)e.Item.FindControl("lbl_date_from_lunch_units")).Text = txt_date_from.Text;
            ((Label)e.Item.FindControl("lbl_date_to_lunch_units")).Text = txt_date_to.Text;
            ((Label)e.Item.FindControl("lbl_grade_from_lunch_units")).Text = ddl_grade_from.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_grade_to_lunch_units")).Text = ddl_grade_to.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_building_lunch_units")).Text = ddl_building.SelectedItem.Text;
        }
        if (repeater.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Control control_other = e.Item.FindControl("lbl_no_data_a");
                ((Label)control_other).Visible = true;
                control_other = e.Item.FindControl("ph_lunch_units_totals");
                ((PlaceHolder)control_other).Visible = false;
            }
        }
        else
        {
            // Shows the lunch by-date unit total.
            if (e.Item.ItemType == ListItemType.Footer)
                ((Label)e.Item.FindControl("lbl_LunchTotalUnitsByDate")).Text = hdn_TotalItemUnitsTotalByDate_Lunch.Value;
        }

        if (Convert.ToInt32(hdn_use_cash_account_and_adults.Value) == 0)
        {
            if (e.Item.ItemType == ListItemType.Footer)
                ((Label)e.Item.FindControl("lbl_warning")).Visible = true;
        }
    }

    /// <summary>
    /// Handler for the lunch units-by-item repeater.
    /// </summary>
    protected void rpt_lunch_units_by_item_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater repeater = (Repeater)sender;
        if (e.Item.ItemType == ListItemType.Header)
        {
            ((Label)e.Item.FindControl("lbl_date_from_lunch_units")).Text = txt_date_from.Text;
            ((Label)e.Item.FindControl("lbl_date_to_lunch_units")).Text = txt_date_to.Text;
            ((Label)e.Item.FindControl("lbl_grade_from_lunch_units")).Text = ddl_grade_from.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_grade_to_lunch_units")).Text = ddl_grade_to.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_building_lunch_units")).Text = ddl_building.SelectedItem.Text;
        }
        if (repeater.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Control control_other = e.Item.FindControl("lbl_no_data_a");
                ((Label)control_other).Visible = true;
                control_other = e.Item.FindControl("ph_lunch_units_totals");
                ((PlaceHolder)control_other).Visible = false;
            }
        }
        else
        {
            // Shows the lunch by-item unit total.
            if (e.Item.ItemType == ListItemType.Footer)
                ((Label)e.Item.FindControl("lbl_LunchTotalUnitsByItem")).Text = hdn_TotalItemUnitsTotalByItem_Lunch.Value;
        }

        if (Convert.ToInt32(hdn_use_cash_account_and_adults.Value) == 0)
        {
            if (e.Item.ItemType == ListItemType.Footer)
                ((Label)e.Item.FindControl("lbl_warning")).Visible = true;
        }
    }
    /// <summary>
    /// Handler for the lunch value-by-date repeater.
    /// </summary>
    protected void rpt_lunch_value_by_date_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater repeater = (Repeater)sender;
        if (e.Item.ItemType == ListItemType.Header)
        {
            ((Label)e.Item.FindControl("lbl_date_from_lunch_value")).Text = txt_date_from.Text;
            ((Label)e.Item.FindControl("lbl_date_to_lunch_value")).Text = txt_date_to.Text;
            ((Label)e.Item.FindControl("lbl_grade_from_lunch_value")).Text = ddl_grade_from.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_grade_to_lunch_value")).Text = ddl_grade_to.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_building_lunch_value")).Text = ddl_building.SelectedItem.Text;
        }
        if (repeater.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Control control_other = e.Item.FindControl("lbl_no_data_a");
                ((Label)control_other).Visible = true;
                control_other = e.Item.FindControl("ph_lunch_value_totals");
                ((PlaceHolder)control_other).Visible = false;
            }
        }
        else
        {
            // The lunch by-date value text was formatted with "c", so its symbol follows the
            // current culture.
            if (e.Item.ItemType == ListItemType.Footer)
                ((Label)e.Item.FindControl("lbl_LunchTotalValueByDate")).Text = hdn_TotalItemValueTotalByDate_Lunch.Value;
        }

        if (Convert.ToInt32(hdn_use_cash_account_and_adults.Value) == 0)
        {
            if (e.Item.ItemType == ListItemType.Footer)
                ((Label)e.Item.FindControl("lbl_warning")).Visible = true;
        }
    }

    /// <summary>
    /// Handler for the lunch value-by-item repeater.
    /// </summary>
    protected void rpt_lunch_value_by_item_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater repeater = (Repeater)sender;
        if (e.Item.ItemType == ListItemType.Header)
        {
            ((Label)e.Item.FindControl("lbl_date_from_lunch_value")).Text = txt_date_from.Text;
            ((Label)e.Item.FindControl("lbl_date_to_lunch_value")).Text = txt_date_to.Text;
            ((Label)e.Item.FindControl("lbl_grade_from_lunch_value")).Text = ddl_grade_from.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_grade_to_lunch_value")).Text = ddl_grade_to.SelectedItem.Text;
            ((Label)e.Item.FindControl("lbl_building_lunch_value")).Text = ddl_building.SelectedItem.Text;
        }
        if (repeater.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Control control_other = e.Item.FindControl("lbl_no_data_a");
                ((Label)control_other).Visible = true;
                control_other = e.Item.FindControl("ph_lunch_value_totals");
                ((PlaceHolder)control_other).Visible = false;
            }
        }
        else
        {
            // Shows the lunch by-item value total, formatted with a dollar sign and two decimals.
            if (e.Item.ItemType == ListItemType.Footer)
                ((Label)e.Item.FindControl("lbl_LunchTotalValueByItem")).Text = hdn_TotalItemValueTotalByItem_Lunch.Value;
        }

        // As in the other handlers, a flag of "0" reveals the footer warning.
        if (Convert.ToInt32(hdn_use_cash_account_and_adults.Value) == 0)
        {
            if (e.Item.ItemType == ListItemType.Footer)
                ((Label)e.Item.FindControl("lbl_warning")).Visible = true;
        }
    }
}
