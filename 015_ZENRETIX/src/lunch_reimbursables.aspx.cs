/*
 * Builds a meal reimbursement report page. On first load it fills the building, price-group and
 * grade drop-downs and sets both date boxes to today. The search button turns those choices into
 * SQL filters and calls six Compute methods, one per category: breakfast, lunch, breakfast à la
 * carte, lunch à la carte, breakfast extra milk and lunch extra milk. Each queries student and
 * per-building cash-account transactions, sums units plus individual, state and federal values,
 * stores the totals in hidden fields as text and binds its repeater. Breakfast and lunch also each
 * add a per-grade count row to a shared footer table, which ComputeFooterMealCounts then totals,
 * so those three calls must run in that order. A hidden flag records whether the chosen grade
 * range still equals the price group's range; when it does not, the queries apply a grade filter,
 * skip cash accounts and show warnings.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ZENRETIXSharedCode;
using MySql.Data.MySqlClient;
using GalmeNia;
using SelroTro;
using TelmeLio;

/// <summary>
/// Code-behind for the reimbursables page. The protected fields are the controls declared in the
/// page markup, and ASP.NET assigns them before any handler runs. The page keeps its state across
/// postbacks in view state: the price-group table under the key "dt_price_groups", and the hidden
/// fields for grade ranges, the grade-match flag and the thirty formatted totals. The only instance
/// field set in code is todays_date.
/// </summary>
public class lunch_reimbursables : System.Web.UI.Page 
{
    /// <summary>
    /// Text for today's date, used only to prefill both date boxes on the first request. It is
    /// built from the month, day and year numbers joined by "/", with no zero padding.
    /// </summary>
    private string todays_date;

    /// <summary>
    /// Shown instead of ph_access when a logged-in building uses family lunch accounts.
    /// lbl_no_access then carries the explanation.
    /// </summary>
    protected PlaceHolder ph_no_access;
    protected Label lbl_no_access;
    /// <summary>
    /// Wraps the whole search form and report. Page_Load makes it visible by default and hides it
    /// only in the family-account case.
    /// </summary>
    protected PlaceHolder ph_access;
    /// <summary>
    /// Refreshed with explicit Update calls from the drop-down handlers and the search. The library
    /// only allows such calls when the panel's UpdateMode is Conditional.
    /// </summary>
    protected UpdatePanel update_panel_search;
    /// <summary>
    /// Lowest and highest grade number of the selected price group, copied from its row in the
    /// cached price-group table. ddl_grade_SelectedIndexChanged compares the grade drop-downs
    /// against this pair to decide whether the user has narrowed the range.
    /// </summary>
    protected HiddenField hdn_pricing_group_grade_from;
    protected HiddenField hdn_pricing_group_grade_to;
    /// <summary>
    /// Holds "1" when the chosen grades span the whole price-group range and "0" when they do not.
    /// The search, every repeater footer and ComputeGrandTotals read it through Convert.ToInt32, so
    /// it must contain a number by then. On "0" the queries add the grade filter, leave out
    /// cash-account tables and show warnings.
    /// </summary>
    protected HiddenField hdn_use_cash_account_and_adults;
    /// <summary>
    /// Wraps the building picker. It is visible only when the user is logged into the
    /// district-level license, as reported by Lic_Specs.LoggedIntoDistrict.
    /// </summary>
    protected PlaceHolder ph_building;
    protected Label lbl_building;
    protected DropDownList ddl_building;
    protected Label lbl_price_groups;
    protected DropDownList ddl_price_groups;
    /// <summary>
    /// Hidden when "Cash Accounts" (value -1) is chosen, because cash-account queries have no
    /// student join and so cannot filter by grade.
    /// </summary>
    protected PlaceHolder ph_grades;
    protected Label lbl_grade_from;
    protected DropDownList ddl_grade_from;
    protected Label lbl_grade_to;
    protected DropDownList ddl_grade_to;
    /// <summary>
    /// Visible only for the client number 71 and building "005" combination tested in Page_Load,
    /// ddl_building_SelectedIndexChanged and btn_search_Click. The search adds a ResidentStatus
    /// condition for it unless "All" is selected.
    /// </summary>
    protected PlaceHolder ph_residentstatus;
    protected Label lbl_residentstatus;
    protected DropDownList ddl_residentstatus;
    protected Label lbl_date_from;
    /// <summary>
    /// Both date boxes hold month/day/year text. The search passes it through
    /// Common_thread_safe.ReformatDateForMySQL and escaping before it goes into the SQL BETWEEN
    /// clauses.
    /// </summary>
    protected TextBox txt_date_from;
    protected ImageButton img_btn1;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected Label lbl_date_to;
    protected TextBox txt_date_to;
    protected ImageButton img_btn2;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender2;
    /// <summary>
    /// Shown when the grade drop-downs no longer match the price group's range. It is hidden again
    /// by a price-group or building change.
    /// </summary>
    protected Label lbl_warning;
    protected Button btn_search;
    /// <summary>
    /// Disabled on first load. After a search it is enabled only if at least one of the six
    /// categories returned rows.
    /// </summary>
    protected Button btn_print;
    protected progress ucProgress;
    /// <summary>
    /// Its height moves between 540 and 570 depending on the district login and on whether the
    /// grade-mismatch warning is showing.
    /// </summary>
    protected Panel pnl_data;
    protected UpdatePanel update_panel_data;
    /// <summary>
    /// Thirty hidden fields: five per category (units, individual, state, federal and overall
    /// total) for breakfast, lunch, both à la carte sets and both extra-milk sets. Each Compute
    /// method writes its five before binding its repeater, because the repeater footer copies them
    /// during binding. Units hold a plain integer; the money fields hold "$" followed by two
    /// decimals, a format ComputeGrandTotals depends on when it strips the first character.
    /// </summary>
    protected HiddenField hdn_unit_total_breakfast;
    protected HiddenField hdn_individual_total_breakfast;
    protected HiddenField hdn_state_total_breakfast;
    protected HiddenField hdn_federal_total_breakfast;
    protected HiddenField hdn_total_total_breakfast;
    protected HiddenField hdn_unit_total_lunch;
    protected HiddenField hdn_individual_total_lunch;
    protected HiddenField hdn_state_total_lunch;
    protected HiddenField hdn_federal_total_lunch;
    protected HiddenField hdn_total_total_lunch;
    protected HiddenField hdn_unit_total_breakfast_ala_carte;
    protected HiddenField hdn_individual_total_breakfast_ala_carte;
    protected HiddenField hdn_state_total_breakfast_ala_carte;
    protected HiddenField hdn_federal_total_breakfast_ala_carte;
    protected HiddenField hdn_total_total_breakfast_ala_carte;
    protected HiddenField hdn_unit_total_lunch_ala_carte;
    protected HiddenField hdn_individual_total_lunch_ala_carte;
    protected HiddenField hdn_state_total_lunch_ala_carte;
    protected HiddenField hdn_federal_total_lunch_ala_carte;
    protected HiddenField hdn_total_total_lunch_ala_carte;
    protected HiddenField hdn_unit_total_breakfast_extra_milk;
    protected HiddenField hdn_individual_total_breakfast_extra_milk;
    protected HiddenField hdn_state_total_breakfast_extra_milk;
    protected HiddenField hdn_federal_total_breakfast_extra_milk;
    protected HiddenField hdn_total_total_breakfast_extra_milk;
    protected HiddenField hdn_unit_total_lunch_extra_milk;
    protected HiddenField hdn_individual_total_lunch_extra_milk;
    protected HiddenField hdn_state_total_lunch_extra_milk;
    protected HiddenField hdn_federal_total_lunch_extra_milk;
    protected HiddenField hdn_total_total_lunch_extra_milk;
    /// <summary>
    /// Report header that echoes the searched dates, grades and building. It stays hidden until the
    /// first search.
    /// </summary>
    protected PlaceHolder ph_header;
    protected Label lbl_date_from_data;
    protected Label lbl_date_to_data;
    protected Label lbl_grade_from_data;
    protected Label lbl_grade_to_data;
    protected Label lbl_building_data;
    protected PlaceHolder ph_header_residentstatus;
    protected Label lbl_residentstatus_data;
    /// <summary>
    /// Six repeaters, one per category. Each is bound to a typed table of rows with Units,
    /// IndividualValue, StateValue, FederalValue and TotalValue. Its ItemDataBound handler fills
    /// the footer from the matching hidden fields.
    /// </summary>
    protected Repeater rpt_breakfast;
    protected Repeater rpt_lunch;
    protected Repeater rpt_breakfast_ala_carte;
    protected Repeater rpt_lunch_ala_carte;
    protected Repeater rpt_breakfast_extra_milk;
    protected Repeater rpt_lunch_extra_milk;
    /// <summary>
    /// Grand totals area. Any Compute method that finds rows makes it visible, and
    /// ComputeGrandTotals fills its five labels.
    /// </summary>
    protected PlaceHolder ph_grand_totals;
    protected Label lbl_unit_grand_total;
    protected Label lbl_individual_grand_total;
    protected Label lbl_state_grand_total;
    protected Label lbl_federal_grand_total;
    protected Label lbl_total_grand_total;
    /// <summary>
    /// Second grade-mismatch warning, next to the grand totals. ComputeGrandTotals sets its
    /// visibility from the hidden flag.
    /// </summary>
    protected Label lbl_warning2;
    /// <summary>
    /// Bound to the footer table, which ends up with three rows: breakfast, lunch and their sum.
    /// Columns 1 to 19 are the grade columns that ComputeFooterMealCounts addresses by position.
    /// </summary>
    protected GridView gv_footer_totals;

    /// <summary>
    /// Runs on every request because ASP.NET creates a new page object each time. DateTime.Now is
    /// taken from the server clock, so "today" is the server's date.
    /// </summary>
    public lunch_reimbursables()
    {
        todays_date = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
    }

    /// <summary>
    /// Does all of its setup only on the first request. On postbacks the drop-down items, hidden
    /// fields and text boxes come back from view state and posted values, and the event handlers
    /// below change them.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The comparison with true only restates the negation, so the block runs exactly when
        // IsPostBack is false.
        if (!Page.IsPostBack == true)
        {
            // -----------------------------------------
            // Determine Page Access & General page info
            // -----------------------------------------
            CurrentUserSettings.GetCurrentUserPriv(9);

            // ------------------
            // Load Building List
            // ------------------
            short numSites = (short)Session["numOfZENRETIX_Buildings"];

            // The session count must have been stored as a short, since the unboxing cast just
            // above throws for any other type. An "All" entry with value "0" is offered only when
            // there are more than two sites. Every Compute method reads building 0 as "all
            // buildings".
            if (numSites > 2)
            {
                ddl_building.Items.Add(new ListItem("All", "0"));
            }
            for (int i = 0; i < numSites; i++)
            {
                // Each building shows as "number - name", with the license number as its value.
                // btn_search_Click converts that value to an int, so "005" becomes 5 for the
                // s.DbBuildingnumber filter and is padded back to "005" for the cash-account table
                // name.
                ddl_building.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name,
                                                    Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number));
            }
            // The "000" entry is taken out of the picker. The cash-account loops in the Compute
            // methods skip the same number when they walk all buildings.
            ddl_building.Items.Remove(ddl_building.Items.FindByValue("000"));
            // Value -1 is the sentinel each Compute method reads as "per-building cash-account
            // tables only". It is appended last, after the real buildings.
            ddl_building.Items.Add(new ListItem("Cash Accounts", "-1"));

            // Restores a position saved in the session. It indexes the final list, so it counts
            // the optional "All" entry at the top.
            ddl_building.SelectedIndex = System.Convert.ToInt32(Session["buildingIndex"]); // Keep user location

            // LoadPricingGroups must run before LoadGrades. It caches the price-group table in
            // ViewState and selects row 0, and LoadGrades reads exactly that row to build the
            // grade range.
            LoadPricingGroups();
            LoadGrades();

            // Access is granted by default here. The family-account check below is the only place
            // on this page that withdraws it.
            ph_access.Visible = true;
            ph_no_access.Visible = false;

            // District users pick a building and get the shorter data panel. Building users see
            // only their own building, whatever ddl_building holds.
            if (Lic_Specs.LoggedIntoDistrict() == true)
            {
                ph_building.Visible = true;
                pnl_data.Height = 540;
            }
            else // Not logged into district...
            {
                ph_building.Visible = false;
                pnl_data.Height = 570;
                // Should not be able to access this report if building has family lunch accounts.
                bool bFamilyLunchAccounts = Lunch.BuildingHasFamilyLunchAccounts(Lic_Specs.CurrentBuildingSpecs().lic_Number);
                // When the current building has family lunch accounts, the form is swapped for the
                // message panel. The rest of the setup still runs but stays hidden.
                if (bFamilyLunchAccounts == true)
                {
                    ph_access.Visible = false;
                    ph_no_access.Visible = true;
                    lbl_no_access.Text = "This report is unavailable for a building if family accounts are in use.  Log into the district to access the Reimbursables report.";
                }
            }

            // -----------
            // Load Dates
            // -----------
            txt_date_from.Text = todays_date;
            // Both ends of the range default to today, so a search made straight away covers a
            // single day.
            txt_date_to.Text = todays_date;

            // --------------------
            // Validate Input Dates
            // --------------------
            string strControlToValidate = txt_date_from.ClientID.ToString();
            // IsRequiredDate is a client-side function defined outside this code-behind. Returning
            // its result from onclick stops the postback when it returns false.
            btn_search.Attributes.Add("onclick", "return IsRequiredDate('" + strControlToValidate + "');");

            // The second registration uses the same "onclick" key on the same button, this time
            // naming the end-date box.
            strControlToValidate = txt_date_to.ClientID.ToString();
            btn_search.Attributes.Add("onclick", "return IsRequiredDate('" + strControlToValidate + "');");

            // -------------
            // Customization
            // -------------
            ph_header.Visible = false;
            // Header, resident-status header and grand totals stay hidden, and printing disabled,
            // until a search fills them.
            ph_header_residentstatus.Visible = false;
            ph_grand_totals.Visible = false;
            btn_print.Enabled = false;

            // The resident-status picker is tied to this one client number and building value. The
            // same test repeats in the building handler and in the search, and all of them must
            // stay in step.
            if (Lic_Specs.GetClientNumAsLong() == 71 && ddl_building.SelectedValue == "005")
            {
                ph_residentstatus.Visible = true;
            }
            else
            {
                ph_residentstatus.Visible = false;
            }

        } // end - if (!Page.IsPostBack)

    } // end - Page_Load



    // -------------------
    // COMBO BOX FUNCTIONS
    // -------------------
    protected void LoadPricingGroups()
    {
        // Loads the price groups and binds them in table order, so drop-down index i and table row
        // i describe the same group. The table is also cached in ViewState, and both handlers
        // below look rows up by SelectedIndex, so the two must not diverge.
        DataTable dt_results = Lunch.LoadPricingGroups();

        ddl_price_groups.DataValueField = "PricingGroupID";
        ddl_price_groups.DataTextField = "GroupDescription";

        // Add item for all price groups
        DataRow dr_temp = dt_results.NewRow();
        // The synthetic first row has ID -1, which every Compute method reads as "no price-group
        // filter". Its range -7 to 12 covers all grade numbers the footer switch maps, KA through
        // grade 12, so choosing it and keeping all grades leaves the flag at "1".
        dr_temp["PricingGroupNumber"] = 0;
        dr_temp["PricingGroupID"] = -1;
        dr_temp["FromGrade"] = -7;
        dr_temp["FromGradeDescription"] = "KA";
        dr_temp["ToGrade"] = 12;
        dr_temp["ToGradeDescription"] = "12";
        dr_temp["GroupDescription"] = "All Price Groups";
        // InsertAt(0) puts "All Price Groups" first, which makes it the default selection and
        // keeps the row index equal to the drop-down index.
        dt_results.Rows.InsertAt(dr_temp, 0);

        ddl_price_groups.DataSource = dt_results;
        ddl_price_groups.DataBind();

        ddl_price_groups.SelectedIndex = 0;
        // A DataTable can be serialized into view state, and this copy is what survives postbacks.
        // Later handlers cast it back without a null check, so this method must have run on the
        // first request.
        ViewState["dt_price_groups"] = dt_results;

        // Starts the reference range at the "All" row's -7 to 12, matching the grade lists
        // LoadGrades builds right after.
        hdn_pricing_group_grade_from.Value = dt_results.Rows[0]["FromGrade"].ToString();
        hdn_pricing_group_grade_to.Value = dt_results.Rows[0]["ToGrade"].ToString();
    }

    /// <summary>
    /// Rebuilds both grade lists for the new group. LoadGrades selects the first and last available
    /// grade, which counts as the group's full range, so the warning is cleared and the flag reset
    /// to "1". The reference pair is then copied from the cached row at the same index.
    /// </summary>
    protected void ddl_price_groups_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadGrades();
        lbl_warning.Visible = false;
        hdn_use_cash_account_and_adults.Value = "1";
        int index = System.Convert.ToInt32(ddl_price_groups.SelectedIndex);

        // Update reference
        DataTable dt_ref = (DataTable)ViewState["dt_price_groups"];

        // These reference values come from the price-group table, not from the grade lists. If a
        // group's end grades have no students, the lists start or end inside the range, and the
        // next grade change will see a mismatch.
        hdn_pricing_group_grade_from.Value = dt_ref.Rows[index]["FromGrade"].ToString();
        hdn_pricing_group_grade_to.Value = dt_ref.Rows[index]["ToGrade"].ToString();

        // Only the search panel is refreshed; the report panel keeps whatever the last search
        // rendered.
        update_panel_search.Update();
    } // end - ddl_price_groups_SelectedIndexChanged

    /// <summary>
    /// Compares the two grade choices with the selected price group's range. Example: with "All
    /// Price Groups" (-7 to 12), picking 1 to 5 does not match, so the warning shows, the flag
    /// becomes "0" and the panel shrinks to 540. Choosing -7 and 12 again restores "1" and 570.
    /// </summary>
    protected void ddl_grade_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Convert.ToInt32 on these strings throws if a hidden field is empty. LoadPricingGroups
        // and the price-group handler keep them filled.
        int grade_from_ref = System.Convert.ToInt32(hdn_pricing_group_grade_from.Value);
        int grade_to_ref = System.Convert.ToInt32(hdn_pricing_group_grade_to.Value);

        int grade_from = System.Convert.ToInt32(ddl_grade_from.SelectedValue);
        int grade_to = System.Convert.ToInt32(ddl_grade_to.SelectedValue);

        // Check for grade mismatches
        if (grade_from_ref != grade_from || grade_to_ref != grade_to)
        {
            lbl_warning.Visible = true;
            hdn_use_cash_account_and_adults.Value = "0";
            pnl_data.Height = 540;
        }
        else
        {
            lbl_warning.Visible = false;
            hdn_use_cash_account_and_adults.Value = "1";
            pnl_data.Height = 570;
        }

        update_panel_search.Update();
    } // end - ddl_grade_SelectedIndexChanged

    protected void ddl_building_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        // Cash-account tables carry no grade data, so the grade choice is hidden for value -1. The
        // grade selection is still reset below, so the flag stays "1" for that search.
        if (ddl_building.SelectedValue == "-1")
        {
            ph_grades.Visible = false;
        }
        else
        {
            ph_grades.Visible = true;
        }

        // Reset grades
        ddl_grade_from.SelectedIndex = 0;
        // Last item of the "to" list, so together with index 0 above the full list is selected,
        // consistent with resetting the flag to "1".
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;

        // Remove Warning (Grades should go by pricing group, but aren't always at this point)
        lbl_warning.Visible = false;
        // Resets the flag with the grades, so a building change always returns to the unfiltered
        // mode with cash accounts and adults included.
        hdn_use_cash_account_and_adults.Value = "1";

        // Customization
        if (Lic_Specs.GetClientNumAsLong() == 71 && ddl_building.SelectedValue == "005")
        {
            ph_residentstatus.Visible = true;
        }
        else
        {
            ph_residentstatus.Visible = false;
        }

        // Refreshes the search area so the grade and resident-status visibility changes reach the
        // browser.
        update_panel_search.Update();

    } // end - ddl_building_SelectedIndexChanged


    // ------------------
    // LOAD GRADES
    // ------------------
    protected void LoadGrades()
    {
        // Uses the price-group drop-down's index to read the cached table. That needs the table
        // already in ViewState and the drop-down bound in the same order.
        int index = System.Convert.ToInt32(ddl_price_groups.SelectedIndex);

        // Update reference
        DataTable dt_ref = (DataTable)ViewState["dt_price_groups"];

        int ref_grade_from = System.Convert.ToInt32(dt_ref.Rows[index]["FromGrade"]);
        int ref_grade_to = System.Convert.ToInt32(dt_ref.Rows[index]["ToGrade"]);

        // Queries the grade numbers that actually occur among students, so the lists only offer
        // grades present in the data.
        DataTable dt_avail_grades = GetAvailableGrades();

        ddl_grade_from.Items.Clear();
        ddl_grade_to.Items.Clear();

        // Walks every integer from the group's first grade number to its last and keeps those
        // found among the available grades. Example: range -7 to 12 with students only at -1, 1
        // and 2 gives three entries. Their text comes from the Grade column and their value is the
        // grade number as text.
        for (int i = ref_grade_from; i <= ref_grade_to; i++)
        {
            int gradenum = i;
            string gradedesc = "";
            // DataTable.Select with a numeric comparison against the GradeNumber column, which the
            // grade query returns as a number.
            DataRow[] dr_grade = dt_avail_grades.Select("GradeNumber = " + gradenum);

            if (dr_grade.Length > 0)
            {
                gradedesc = dr_grade[0]["Grade"].ToString();
                ddl_grade_from.Items.Add(new ListItem(gradedesc, gradenum.ToString()));
                ddl_grade_to.Items.Add(new ListItem(gradedesc, gradenum.ToString()));
            }
        }

        ddl_grade_from.DataBind();
        // Selects the first available grade as "from".
        ddl_grade_from.SelectedIndex = 0;

        ddl_grade_to.DataBind();
        // Selects the last available grade as "to", so a freshly loaded list covers the group's
        // full available range.
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    } // end - LoadGrades



    // ------------------
    // SEARCH THE RECORDS
    // ------------------
    protected void btn_search_Click(object sender, EventArgs e)
    {
        // Critical Variables
        int building = System.Convert.ToInt32(ddl_building.SelectedValue);
        // A price group of -1 means all groups. Building 0 means all buildings, -1 means cash
        // accounts only, and any other value is one building number. The grade values are the
        // grade numbers LoadGrades put in the lists.
        int price_group_id = System.Convert.ToInt32(ddl_price_groups.SelectedValue);
        int grade_from = System.Convert.ToInt32(ddl_grade_from.SelectedValue);
        int grade_to = System.Convert.ToInt32(ddl_grade_to.SelectedValue);
        // The visible texts of the grade choices, such as a kindergarten-group description or a
        // grade number, go into the report header.
        string grade_from_desc = ddl_grade_from.SelectedItem.Text;
        string grade_to_desc = ddl_grade_to.SelectedItem.Text;
        string date_from = txt_date_from.Text;
        string date_to = txt_date_to.Text;

        // Assign data 
        lbl_date_from_data.Text = date_from;
        // The header shows the dates as typed, before the reformat below.
        lbl_date_to_data.Text = date_to;
        lbl_grade_from_data.Text = grade_from_desc;
        lbl_grade_to_data.Text = grade_to_desc;
        lbl_building_data.Text = ddl_building.SelectedItem.Text;

        // Reformat Dates
        date_from = Common_thread_safe.ReformatDateForMySQL(date_from);
        // Both dates end up inside quotes in BETWEEN clauses against DATE(t.TransactionDate). The
        // ?? turns a null reformat result into an empty string before MySqlHelper.EscapeString
        // escapes the text for a quoted literal.
        date_to = Common_thread_safe.ReformatDateForMySQL(date_to);
        date_from = MySqlHelper.EscapeString(date_from ?? "");
        date_to = MySqlHelper.EscapeString(date_to ?? "");

        // Compose main dataset.
        bool UseCashAccountAndAdults = Convert.ToBoolean(Convert.ToInt32(hdn_use_cash_account_and_adults.Value));

        // Passed by ref into all six Compute methods. Any method that finds rows sets it to true
        // and none sets it back to false, so printing is enabled when at least one category has
        // data.
        bool EnablePrintButton = false;

        // Make data target
        DataTable dt_footer = new DataTable();
        // The footer table that ComputeBreakfast, ComputeLunch and ComputeFooterMealCounts fill
        // with one row each. Every column is a string, so a count and the "." placeholder for
        // grades without data fit the same cell.
        DataColumn dc = new DataColumn();
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Name";
        dt_footer.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        // The seven columns from Grade0_KA to Grade0_KG hold the kindergarten groups. The footer
        // switches fill them from grade numbers -7 through -1, in that order.
        dc.ColumnName = "Grade0_KA";
        dt_footer.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Grade0_KB";
        dt_footer.Columns.Add(dc);    
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Grade0_KC";
        dt_footer.Columns.Add(dc); 
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Grade0_KD";
        dt_footer.Columns.Add(dc);    
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Grade0_EC";
        dt_footer.Columns.Add(dc); 
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Grade0_HK";
        dt_footer.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Grade0_KG";
        dt_footer.Columns.Add(dc);           
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        // Grade1 to Grade12 take the counts for grade numbers 1 to 12. Grade number 0 and 13 to 19
        // have no column.
        dc.ColumnName = "Grade1";
        dt_footer.Columns.Add(dc);       
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Grade2";
        dt_footer.Columns.Add(dc);      
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Grade3";
        dt_footer.Columns.Add(dc);   
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Grade4";
        dt_footer.Columns.Add(dc);    
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Grade5";
        dt_footer.Columns.Add(dc);   
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Grade6";
        dt_footer.Columns.Add(dc);     
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Grade7";
        dt_footer.Columns.Add(dc);      
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Grade8";
        dt_footer.Columns.Add(dc);    
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Grade9";
        dt_footer.Columns.Add(dc);      
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Grade10";
        dt_footer.Columns.Add(dc);      
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Grade11";
        dt_footer.Columns.Add(dc);          
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Grade12";
        dt_footer.Columns.Add(dc);    
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        // SubTotal is the sum of the grade columns only. Adult takes grade number 98, Other takes
        // the '20' label given to every cash-account count, and Total adds SubTotal, Adult and
        // Other.
        dc.ColumnName = "SubTotal";
        dt_footer.Columns.Add(dc);      
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Adult";
        dt_footer.Columns.Add(dc);      
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Other";
        dt_footer.Columns.Add(dc);         
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Total";
        dt_footer.Columns.Add(dc);

        string SQL_ResidentStatus = "";
        // The condition is built only for client 71 with building "005" and a status other than
        // "All". The value is escaped for a quoted literal. Only the single-building branches of
        // the Compute methods add it, and only to student queries.
        if (Lic_Specs.GetClientNumAsLong() == 71 && ddl_building.SelectedValue == "005" && ddl_residentstatus.SelectedValue != "All")
        {
            SQL_ResidentStatus = "AND s.ResidentStatus = '" + MySqlHelper.EscapeString(ddl_residentstatus.SelectedValue ?? "") + "'";
        }

        // Prepare grade filter...
        DataTable dt_avail_grades = GetAvailableGrades();
        // Looks up the kindergarten group type of each chosen grade; regular grades carry type 0.
        // The [0] assumes the chosen grade number is among the available grades, which holds when
        // LoadGrades built the lists from the same query.
        int grade_from_kg_type = System.Convert.ToInt32(dt_avail_grades.Select("GradeNumber = " + grade_from)[0]["KindergartenGroupType"]);
        int grade_to_kg_type = System.Convert.ToInt32(dt_avail_grades.Select("GradeNumber = " + grade_to)[0]["KindergartenGroupType"]);
        string SQL_grade_filter = "";
        // Negative grade numbers are kindergarten groups, kept in the data as Grade 0 plus a
        // KindergartenGroup value. When both ends are negative, the filter keeps Grade 0 students
        // whose group falls in the chosen span.
        if (grade_from < 0 && grade_to < 0)
        {
            if (grade_from_kg_type != 0 && grade_to_kg_type == 0)
            {
                // Case where the start is a real group type but the end's type is 0. Example: from
                // type 2 to a group of type 0 gives "(KindergartenGroup = 0 OR KindergartenGroup
                // BETWEEN 2 AND 6) AND Grade = 0".
                SQL_grade_filter = SQL_grade_filter + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + grade_from_kg_type.ToString() + " AND 6) AND s.Grade = 0 ";
            }
            else
            {
                // Both ends have real types. Example: types 1 and 3 give "KindergartenGroup
                // BETWEEN 1 AND 3 AND Grade = 0".
                SQL_grade_filter = SQL_grade_filter + "AND s.KindergartenGroup BETWEEN " + grade_from_kg_type.ToString() + " AND " + grade_to_kg_type.ToString() + " AND s.Grade = 0 ";
            }
        }
        else if (grade_from < 0 && grade_to >= 0)
        {
            // The range starts in kindergarten and ends at a regular grade. Example: a start of
            // type 2 and an end at grade 5 keeps Grade 0 students with group 2 to 6 or group 0,
            // plus grades 1 to 5.
            if (grade_from_kg_type != 0)
            {
                SQL_grade_filter = SQL_grade_filter + "AND (((s.KindergartenGroup BETWEEN " + grade_from_kg_type.ToString() + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + grade_to.ToString() + ")) ";
            }
            else
            {
                // Here the start's type is 0, so only Grade 0 students with KindergartenGroup 0
                // are kept, plus grades 1 up to grade_to.
                SQL_grade_filter = SQL_grade_filter + "AND ((s.KindergartenGroup = " + grade_from_kg_type.ToString() + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + grade_to.ToString() + ")) ";
            }
        }
        else
        {
            // Both ends are regular grades. Example: 3 to 8 gives "AND s.Grade BETWEEN 3 AND 8".
            // The filter is used only when the flag is "0"; in the flag-"1" branches the Compute
            // methods leave it out.
            SQL_grade_filter = SQL_grade_filter + "AND s.Grade BETWEEN " + grade_from.ToString() + " AND " + grade_to.ToString() + " ";
        }

        // Compute Each Meal
        ComputeBreakfast(dt_footer, building, price_group_id, grade_from, grade_to, date_from, date_to, UseCashAccountAndAdults, ref EnablePrintButton, SQL_ResidentStatus, SQL_grade_filter);
        ComputeLunch(dt_footer, building, price_group_id, grade_from, grade_to, date_from, date_to, UseCashAccountAndAdults, ref EnablePrintButton, SQL_ResidentStatus, SQL_grade_filter);
        // Adds row 2, the sum of the two rows above, and relabels or blanks the grid's grade
        // headers. The grade_from and grade_to it is given are not read inside it.
        ComputeFooterMealCounts(dt_footer, grade_from, grade_to);

        // The à la carte and extra-milk methods take the same filters but add no footer row. They
        // only bind their repeaters and set their hidden totals.
        ComputeBreakfastAlaCarte(building, price_group_id, grade_from, grade_to, date_from, date_to, UseCashAccountAndAdults, ref EnablePrintButton, SQL_ResidentStatus, SQL_grade_filter);
        ComputeLunchAlaCarte(building, price_group_id, grade_from, grade_to, date_from, date_to, UseCashAccountAndAdults, ref EnablePrintButton, SQL_ResidentStatus, SQL_grade_filter);

        ComputeBreakfastExtraMilk(building, price_group_id, grade_from, grade_to, date_from, date_to, UseCashAccountAndAdults, ref EnablePrintButton, SQL_ResidentStatus, SQL_grade_filter);
        ComputeLunchExtraMilk(building, price_group_id, grade_from, grade_to, date_from, date_to, UseCashAccountAndAdults, ref EnablePrintButton, SQL_ResidentStatus, SQL_grade_filter);

        // By now each category has had its chance to set the flag, so the button state reflects
        // all six.
        btn_print.Enabled = EnablePrintButton;

        // Calculate totals to show at the bottom
        string unit_total_breakfast = hdn_unit_total_breakfast.Value;
        // Each Compute method has just written its unit field, either a sum or "0". These reads
        // see the values set during this same request.
        string unit_total_breakfast_ala_carte = hdn_unit_total_breakfast_ala_carte.Value;
        string unit_total_breakfast_extra_milk = hdn_unit_total_breakfast_extra_milk.Value;

        string unit_total_lunch = hdn_unit_total_lunch.Value;
        string unit_total_lunch_ala_carte = hdn_unit_total_lunch_ala_carte.Value;
        string unit_total_lunch_extra_milk = hdn_unit_total_lunch_extra_milk.Value;

        // Grand totals are computed when any category's unit field holds text. ComputeGrandTotals
        // needs all thirty fields to follow the number and "$" formats the Compute methods write.
        if (unit_total_breakfast != "" || unit_total_breakfast_ala_carte != "" || unit_total_breakfast_extra_milk != "" ||
            unit_total_lunch != "" || unit_total_lunch_ala_carte != "" || unit_total_lunch_extra_milk != "")
        {
            ComputeGrandTotals();
        }

        // The footer grid gets the three-row table, with headers already adjusted by
        // ComputeFooterMealCounts.
        gv_footer_totals.DataSource = dt_footer;
        gv_footer_totals.DataBind();

        // Customizations
        ph_header.Visible = true;

        // The resident-status header row appears under the same client and building test as the
        // picker, showing the selected value, including "All".
        if (Lic_Specs.GetClientNumAsLong() == 71 && ddl_building.SelectedValue == "005")
        {
            ph_header_residentstatus.Visible = true;
            lbl_residentstatus_data.Text = ddl_residentstatus.SelectedValue;
        }
        else
        {
            ph_header_residentstatus.Visible = false;
        }

        // Both panels are refreshed because the search changes the report and also the print
        // button in the search area.
        update_panel_data.Update();
        update_panel_search.Update();

    } // end - btn_search_Click

    /// <summary>
    /// Returns one row per grade that occurs among students: Grade (display text), GradeNumber and
    /// KindergartenGroupType. LoadGrades uses it to build the lists, btn_search_Click to read
    /// kindergarten types, and it is queried again on each of those calls.
    /// </summary>
    protected DataTable GetAvailableGrades()
    {
        // SqlTableDefinitions.GetAYearTablename supplies the students table name for the year; the
        // same call is used for every per-year table in the Compute methods.
        string SQL_StudentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string ZENRETIX_KindergartenStaticTable = "static_kindergartengroups";
        string SQL = "";

        // Check for regular grades...
        SQL = SQL + "SELECT DISTINCT CAST(Grade AS CHAR) AS Grade , Grade AS GradeNumber , 0 AS KindergartenGroupType ";
        // Regular grades get KindergartenGroupType 0, with the grade number cast to text for
        // display and kept as a number for GradeNumber.
        SQL = SQL + "FROM " + SQL_StudentTable + " ";
        // Grade 0 is left out here because kindergarten students are listed by group in the second
        // half. Grade 98 does not appear as a selectable grade at all.
        SQL = SQL + "WHERE Grade NOT IN (0, 98) ";

        // Check for Kindergarten groups...
        SQL = SQL + "UNION ";
        // Kindergarten students (Grade 0) are listed once per group found, with the static table's
        // description, grade value and type. The footer switches expect those grade values to be
        // -7 to -1.
        SQL = SQL + "SELECT DISTINCT KindergartenGroupTypeDescription AS Grade , x.KindergartenGroupGradeValue AS GradeNumber , x.KindergartenGroupType ";
        SQL = SQL + "FROM " + SQL_StudentTable + " s ";
        SQL = SQL + "JOIN " + ZENRETIX_KindergartenStaticTable + " x ON s.KindergartenGroup = x.KindergartenGroupType ";
        SQL = SQL + "WHERE s.Grade = 0 ";

        // UNION also removes duplicate rows. Sorting by GradeNumber puts kindergarten groups, with
        // their negative values, before grade 1.
        SQL = SQL + "ORDER BY GradeNumber; ";
        // The query text contains no user input, only table names.
        DataTable dt_results = DataAccess.RunSqlQuerywithDataTable(SQL);
        return dt_results;
    }

    /// <summary>
    /// Computes the breakfast section from meal types 100–102, 104 and 106–111. It gathers rows
    /// grouped by type, amount and price group from student transactions, cash-account tables or
    /// both, depending on building and the flag, plus per-grade counts. It appends the breakfast
    /// footer row, folds the grouped rows into one line per type (cash lines separate), values each
    /// with state and federal rates, stores totals in the breakfast hidden fields and binds
    /// rpt_breakfast.
    /// </summary>
    protected void ComputeBreakfast(DataTable dt_footer, int building, int price_group_id, int grade_from, int grade_to, string date_from, string date_to, bool UseCashAccountAndAdults, ref bool EnablePrintButton, string specialResStatusAddFilter, string SQL_grade_filter)
    {
        // Names of the per-year students and transactions tables, and the two fixed lookup tables:
        // transaction types, which supply descriptions, and kindergarten groups, which supply
        // grade values.
        string SQL_StudentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string SQL_Transactions = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string ZENRETIX_TransactionsTable = "static_lunchtransactiontypes";
        string ZENRETIX_KindergartenStaticTable = "static_kindergartengroups";

        // Calculate totals to show at the bottom
        DataTable dt_results_totals = new DataTable();
        // A single-row table for the column sums. It exists only to hold the Compute results
        // before they are formatted into the hidden fields.
        dt_results_totals.Columns.Add(new DataColumn("UnitsTotal", System.Type.GetType("System.Int32")));
        dt_results_totals.Columns.Add(new DataColumn("IndividualValueTotal", System.Type.GetType("System.Double")));
        dt_results_totals.Columns.Add(new DataColumn("StateValueTotal", System.Type.GetType("System.Double")));
        dt_results_totals.Columns.Add(new DataColumn("FederalValueTotal", System.Type.GetType("System.Double")));
        dt_results_totals.Columns.Add(new DataColumn("TotalValueTotal", System.Type.GetType("System.Double")));

        // Create holders...
        // -----------------

        DataTable dt_results_transactiontypes = new DataTable();
        // Student rows and cash rows are kept in separate tables so cash lines can be labelled " -
        // Cash" and summed apart. Grade counts from both kinds go into one table, where cash
        // counts carry the label '20'.
        DataTable dt_results_transactiontypes_cash = new DataTable();
        DataTable dt_results_grades = new DataTable();
        DataTable dt_results_grades_cash = new DataTable();

        // Price group -1 leaves the filter empty; any other ID restricts every query below,
        // including the cash-account ones, to that group.
        string pricegroup_filter = "";
        if (price_group_id != -1)
        {
            pricegroup_filter = "AND t.PriceGroup = " + price_group_id.ToString();
        }

        // We need to collect all of the data first, regardless of cash account or not

        // For all buildings
        if (building == 0)
        {
            // All buildings with the full grade range: student transactions with no building,
            // grade or resident-status filter, plus each building's cash-account table.
            if (UseCashAccountAndAdults)
            {
                // Collect transaction types and data
                string SQL_transactiontypes = "SELECT t.TransactionType , x.LunchTransactionTypeDescription AS TransactionDescription , " +
                                              "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                                              "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                                              "FROM " + SQL_Transactions + " t " +
                                              "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                                              "JOIN " + ZENRETIX_TransactionsTable + " x ON t.TransactionType = x.LunchTransactionType " +
                                              "WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) " +
                                              "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                                              "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                              "GROUP BY t.TransactionType, x.LunchTransactionTypeDescription, t.Amount, t.PriceGroup;";
                // Each result row is one combination of type, description, amount and price group,
                // with Units the count of non-deleted transactions in the date range. StuCost
                // negates Amount and divides by 100 to two decimals, so an Amount of -225 gives
                // 2.25. Value, StateValue and FederalValue come back as zero placeholders. Merging
                // into the empty holder adopts the result's columns.
                dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL_transactiontypes));

                // Grade 0 students are counted under their kindergarten group's grade value and
                // everyone else under their grade, both as text. The inner join with the
                // kindergarten table means a transaction counts here only if the student's
                // KindergartenGroup value has a row in that table.
                string SQL_grades = "SELECT CAST((CASE WHEN s.Grade = 0 THEN x.KindergartenGroupGradeValue ELSE s.Grade END) AS CHAR) AS GradeName , COUNT(t.AutoSequenceID) AS Units " +
                                    "FROM " + SQL_Transactions + " t " +
                                    "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                                    "JOIN " + ZENRETIX_KindergartenStaticTable + " x ON x.KindergartenGroupType = s.KindergartenGroup " +
                                    "WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) " +
                                    "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                                    "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                    "GROUP BY GradeName;";
                // Grade counts are merged into one table that also receives the cash-account
                // counts below.
                dt_results_grades.Merge(DataAccess.RunSqlQuerywithDataTable(SQL_grades));

                // Check each cash account
                short numSites = (short)Session["numOfZENRETIX_Buildings"];
                // Walks every licensed site by index. Example: site number 5 becomes "005", and
                // the table name is "005_" followed by the year's CashAccounts name.
                for (int i = 0; i < numSites; i++)
                {
                    string SQL_BuildingTable = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                    // PadLeft only adds zeros on the left up to three characters; longer numbers
                    // pass through unchanged.
                    string building_number = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                    SQL_BuildingTable = building_number + "_" + SQL_BuildingTable;

                    // exclude district...
                    if (building_number != "000")
                    {
                        SQL_transactiontypes = "SELECT t.TransactionType , x.LunchTransactionTypeDescription AS TransactionDescription , " +
                                               "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                                               "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                                               "FROM " + SQL_BuildingTable + " t " +
                                               "JOIN " + ZENRETIX_TransactionsTable + " x ON t.TransactionType = x.LunchTransactionType " +
                                               "WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) " +
                                               "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                                               "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                               "GROUP BY t.TransactionType, x.LunchTransactionTypeDescription, t.Amount, t.PriceGroup;";
                        // Cash-account rows have no student join, so only the type, price-group
                        // and date filters apply. Grade and resident status cannot be tested for
                        // them.
                        dt_results_transactiontypes_cash.Merge(DataAccess.RunSqlQuerywithDataTable(SQL_transactiontypes));

                        // Every cash-account transaction is counted under the grade name '20',
                        // which the footer switch sends to the Other column, never to a grade.
                        SQL_grades = "SELECT '20' AS GradeName , COUNT(t.AutoSequenceID) AS Units " +
                                     "FROM " + SQL_BuildingTable + " t " +
                                     "WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) " +
                                     "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                                     "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                     "GROUP BY GradeName;";
                        dt_results_grades.Merge(DataAccess.RunSqlQuerywithDataTable(SQL_grades));
                    }
                }
            }
            else
            {
                // Collect transaction types and data
                string SQL_transactiontypes = "SELECT t.TransactionType , x.LunchTransactionTypeDescription AS TransactionDescription , " +
                                              "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                                              "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                                              "FROM " + SQL_Transactions + " t " +
                                              "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                                              "JOIN " + ZENRETIX_TransactionsTable + " x ON t.TransactionType = x.LunchTransactionType " +
                                              "WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) " +
                                              "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                                              "" + SQL_grade_filter + " " +
                                              "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                              "GROUP BY t.TransactionType, x.LunchTransactionTypeDescription, t.Amount, t.PriceGroup;";
                // All buildings with a narrowed grade range: only student transactions, restricted
                // by the grade filter built in btn_search_Click. No cash tables are read.
                dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL_transactiontypes));

                string SQL_grades = "SELECT CAST((CASE WHEN s.Grade = 0 THEN x.KindergartenGroupGradeValue ELSE s.Grade END) AS CHAR) AS GradeName , COUNT(t.AutoSequenceID) AS Units " +
                                    "FROM " + SQL_Transactions + " t " +
                                    "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                                    "JOIN " + ZENRETIX_KindergartenStaticTable + " x ON x.KindergartenGroupType = s.KindergartenGroup " +
                                    "WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) " +
                                    "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                                    "" + SQL_grade_filter + " " +
                                    "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                    "GROUP BY GradeName;";
                // Same grade filter on the count query, so the footer row matches the transaction
                // lines.
                dt_results_grades.Merge(DataAccess.RunSqlQuerywithDataTable(SQL_grades));
            }
        }
        else if (building == -1) // only the cash accounts of every building
        {
            // Check each cash account
            short numSites = (short)Session["numOfZENRETIX_Buildings"];
            // Cash accounts only. Every non-"000" building's cash table is read, and the student
            // transactions table is never queried, so dt_results_transactiontypes stays without
            // columns.
            for (int i = 0; i < numSites; i++)
            {
                string SQL_BuildingTable = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                string building_number = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                SQL_BuildingTable = building_number + "_" + SQL_BuildingTable;

                // exclude district...
                if (building_number != "000")
                {
                    string SQL_transactiontypes = "SELECT t.TransactionType , x.LunchTransactionTypeDescription AS TransactionDescription , " +
                                                  "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                                                  "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                                                  "FROM " + SQL_BuildingTable + " t " +
                                                  "JOIN " + ZENRETIX_TransactionsTable + " x ON t.TransactionType = x.LunchTransactionType " +
                                                  "WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) " +
                                                  "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                                                  "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                                  "GROUP BY t.TransactionType, x.LunchTransactionTypeDescription, t.Amount, t.PriceGroup;";
                    // Same query as the all-buildings cash pass, repeated per building and
                    // appended to the same holder.
                    dt_results_transactiontypes_cash.Merge(DataAccess.RunSqlQuerywithDataTable(SQL_transactiontypes));

                    string SQL_grades = "SELECT '20' AS GradeName , COUNT(t.AutoSequenceID) AS Units " +
                                         "FROM " + SQL_BuildingTable + " t " +
                                         "WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) " +
                                         "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                                         "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                         "GROUP BY GradeName;";
                    // Each building adds its own '20' row to the grade counts.
                    dt_results_grades.Merge(DataAccess.RunSqlQuerywithDataTable(SQL_grades));
                }
            }
        }
        else
        {
            // One building with the full grade range: that building's students, with the
            // resident-status condition when it applies, plus that building's own cash table.
            if (UseCashAccountAndAdults)
            {
                // Collect transaction types and data
                string SQL_transactiontypes = "SELECT t.TransactionType , x.LunchTransactionTypeDescription AS TransactionDescription , " +
                                              "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                                              "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                                              "FROM " + SQL_Transactions + " t " +
                                              "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                                              "JOIN " + ZENRETIX_TransactionsTable + " x ON t.TransactionType = x.LunchTransactionType " +
                                              "WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) " +
                                              "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                                              "AND s.DbBuildingnumber = " + building.ToString() + " " +
                                              specialResStatusAddFilter + " " +
                                              "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                              "GROUP BY t.TransactionType, x.LunchTransactionTypeDescription, t.Amount, t.PriceGroup;";
                // The building number is compared as an integer, so "005" from the picker matches
                // DbBuildingnumber 5.
                dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL_transactiontypes));

                string SQL_grades = "SELECT CAST((CASE WHEN s.Grade = 0 THEN x.KindergartenGroupGradeValue ELSE s.Grade END) AS CHAR) AS GradeName , COUNT(t.AutoSequenceID) AS Units " +
                                    "FROM " + SQL_Transactions + " t " +
                                    "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                                    "JOIN " + ZENRETIX_KindergartenStaticTable + " x ON x.KindergartenGroupType = s.KindergartenGroup " +
                                    "WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) " +
                                    "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                                    "AND s.DbBuildingnumber = " + building.ToString() + " " +
                                    specialResStatusAddFilter + " " +
                                    "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                    "GROUP BY GradeName;";
                dt_results_grades.Merge(DataAccess.RunSqlQuerywithDataTable(SQL_grades));

                // Handle cash account counts...
                // -----------------------------
                // Collect transaction types and data
                string SQL_BuildingTable = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                // The cash table name pads the number back to three digits, for example 5 to
                // "005_" plus the year's CashAccounts name.
                SQL_BuildingTable = building.ToString().PadLeft(3, '0') + "_" + SQL_BuildingTable;

                SQL_transactiontypes = "SELECT t.TransactionType , x.LunchTransactionTypeDescription AS TransactionDescription , " +
                                       "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                                       "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                                       "FROM " + SQL_BuildingTable + " t " +
                                       "JOIN " + ZENRETIX_TransactionsTable + " x ON t.TransactionType = x.LunchTransactionType " +
                                       "WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) " +
                                       "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                                       "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                       "GROUP BY t.TransactionType, x.LunchTransactionTypeDescription, t.Amount, t.PriceGroup;";
                // This building's cash transactions become separate " - Cash" lines in the
                // repeater below.
                dt_results_transactiontypes_cash.Merge(DataAccess.RunSqlQuerywithDataTable(SQL_transactiontypes));

                SQL_grades = "SELECT '20' AS GradeName , COUNT(t.AutoSequenceID) AS Units " +
                             "FROM " + SQL_BuildingTable + " t " +
                             "WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) " +
                             "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                             "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                             "GROUP BY GradeName;";
                // And their count lands in the Other column of the footer.
                dt_results_grades.Merge(DataAccess.RunSqlQuerywithDataTable(SQL_grades));
            }
            else
            {
                // Collect transaction types and data
                string SQL_transactiontypes = "SELECT t.TransactionType , x.LunchTransactionTypeDescription AS TransactionDescription , " +
                                              "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                                              "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                                              "FROM " + SQL_Transactions + " t " +
                                              "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                                              "JOIN " + ZENRETIX_TransactionsTable + " x ON t.TransactionType = x.LunchTransactionType " +
                                              "WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) " +
                                              "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                                              "" + SQL_grade_filter + " " +
                                              "AND s.DbBuildingnumber = " + building.ToString() + " " +
                                              specialResStatusAddFilter + " " +
                                              "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                              "GROUP BY t.TransactionType, x.LunchTransactionTypeDescription, t.Amount, t.PriceGroup;";
                // One building with a narrowed grade range: student transactions with the grade,
                // building and resident-status filters. Its cash table is not read.
                dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL_transactiontypes));

                string SQL_grades = "SELECT CAST((CASE WHEN s.Grade = 0 THEN x.KindergartenGroupGradeValue ELSE s.Grade END) AS CHAR) AS GradeName , COUNT(t.AutoSequenceID) AS Units " +
                                    "FROM " + SQL_Transactions + " t " +
                                    "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                                    "JOIN " + ZENRETIX_KindergartenStaticTable + " x ON x.KindergartenGroupType = s.KindergartenGroup " +
                                    "WHERE t.TransactionType IN (100,101,102,104,106,107,108,109,110,111) " +
                                    "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                                    "" + SQL_grade_filter + " " +
                                    "AND s.DbBuildingnumber = " + building.ToString() + " " +
                                    specialResStatusAddFilter + " " +
                                    "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                    "GROUP BY GradeName;";
                // Count query with the same three filters, so footer counts line up with the lines
                // above.
                dt_results_grades.Merge(DataAccess.RunSqlQuerywithDataTable(SQL_grades));
            } // end - if/else UseCashAccountAndAdults

        } // end - else !cash all accounts

        // Add zero counts for grades without transactions...
        dt_results_grades_cash = dt_results_grades.Clone();

        // Fills in zero counts for grade numbers in the chosen range that have no count row. They
        // are collected in a clone and merged after the loop, so the Select only sees real rows.
        // Example: range -1 to 2 with counts only for grade 1 adds rows for -1, 0 and 2. KG and
        // Grade2 then show "0" instead of ".", and grade 0 is ignored by the switch.
        for (int i = grade_from; i <= grade_to; i++)
        {
            // GradeName is text (from CAST AS CHAR, or the '20' literal), so the comparison uses a
            // quoted value.
            if (dt_results_grades.Select("GradeName = '" + i.ToString() + "'").Length == 0)
            {
                DataRow dr_temp = dt_results_grades_cash.NewRow();
                dr_temp["GradeName"] = i;
                dr_temp["Units"] = 0;
                dt_results_grades_cash.Rows.Add(dr_temp);
            }
        }

        // Add the zero count items...
        dt_results_grades.Merge(dt_results_grades_cash);

        // Calculate footer counts
        // -----------------------
        DataRow dr_footer = dt_footer.NewRow();
        // The footer row starts with "." in every grade, Adult and Other cell and "0" in SubTotal
        // and Total. The switch below overwrites only cells that have a count row.
        dr_footer["Name"] = "Breakfast";
        dr_footer["Grade0_KA"] = ".";
        dr_footer["Grade0_KB"] = ".";
        dr_footer["Grade0_KC"] = ".";
        dr_footer["Grade0_KD"] = ".";
        dr_footer["Grade0_EC"] = ".";
        dr_footer["Grade0_HK"] = ".";
        dr_footer["Grade0_KG"] = ".";
        dr_footer["Grade1"] = ".";
        dr_footer["Grade2"] = ".";
        dr_footer["Grade3"] = ".";
        dr_footer["Grade4"] = ".";
        dr_footer["Grade5"] = ".";
        dr_footer["Grade6"] = ".";
        dr_footer["Grade7"] = ".";
        dr_footer["Grade8"] = ".";
        dr_footer["Grade9"] = ".";
        dr_footer["Grade10"] = ".";
        dr_footer["Grade11"] = ".";
        dr_footer["Grade12"] = ".";
        dr_footer["SubTotal"] = "0";
        dr_footer["Adult"] = ".";
        dr_footer["Other"] = ".";
        dr_footer["Total"] = "0";

        // Running sums for the footer. SubTotal takes only the grade cases, while Adults and
        // Others are added in at the end.
        int SubTotal = 0;
        int Adults = 0;
        int Others = 0;

        // One pass over every count row: real grades, zero fillers and '20' cash rows.
        for (int i = 0; i < dt_results_grades.Rows.Count; i++)
        {
            // GradeName is text, so Convert.ToInt32 parses it; "-3" becomes -3.
            int GradeName = System.Convert.ToInt32(dt_results_grades.Rows[i]["GradeName"]);
            int Units = System.Convert.ToInt32(dt_results_grades.Rows[i]["Units"]);

            // Maps each grade number to its footer column: -7 to -1 go to the kindergarten columns
            // KA to KG, 1 to 12 to Grade1 to Grade12, 98 to Adult and 20 to Other.
            switch (GradeName)
            {
                // Grade numbers 0 and 13 to 19 have no column. Their units are left out of the
                // footer row entirely, Total included.
                case 0: break; // do nothing.
                case 13: break; // do nothing.
                case 14: break; // do nothing.
                case 15: break; // do nothing.
                case 16: break; // do nothing.
                case 17: break; // do nothing.
                case 18: break; // do nothing.
                case 19: break; // do nothing.
                // Kindergarten and grade cases all follow the same pattern: write the count into
                // the column and add it to SubTotal.
                case -7:
                    {
                        dr_footer["Grade0_KA"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case -6:
                    {
                        dr_footer["Grade0_KB"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case -5:
                    {
                        dr_footer["Grade0_KC"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case -4:
                    {
                        dr_footer["Grade0_KD"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case -3:
                    {
                        dr_footer["Grade0_EC"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case -2:
                    {
                        dr_footer["Grade0_HK"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case -1:
                    {
                        dr_footer["Grade0_KG"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case 1:
                    {
                        dr_footer["Grade1"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case 2:
                    {
                        dr_footer["Grade2"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case 3:
                    {
                        dr_footer["Grade3"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case 4:
                    {
                        dr_footer["Grade4"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case 5:
                    {
                        dr_footer["Grade5"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case 6:
                    {
                        dr_footer["Grade6"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case 7:
                    {
                        dr_footer["Grade7"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case 8:
                    {
                        dr_footer["Grade8"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case 9:
                    {
                        dr_footer["Grade9"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case 10:
                    {
                        dr_footer["Grade10"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case 11:
                    {
                        dr_footer["Grade11"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case 12:
                    {
                        dr_footer["Grade12"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                // Adult count: written to its own column and kept out of SubTotal.
                case 98:
                    {
                        dr_footer["Adult"] = Units.ToString();
                        Adults = Units;
                        break;
                    }
                // The '20' rows come from cash-account tables. They feed Other, which is kept out
                // of SubTotal but counted in Total.
                case 20:
                    {
                        dr_footer["Other"] = Units.ToString();
                        Others = Units;
                        break;
                    }
            }
        } // end - for (int i = 0; i < dt_results_grades.Rows.Count; i++)

        // Example: grade counts 5 and 3 and an Other of 2 give SubTotal "8" and Total "10".
        dr_footer["SubTotal"] = SubTotal.ToString();
        int Total = SubTotal + Adults + Others;
        dr_footer["Total"] = Total.ToString();
        // Added as row 0, because ComputeBreakfast runs before ComputeLunch and
        // ComputeFooterMealCounts relies on that position.
        dt_footer.Rows.Add(dr_footer);

        // Transfer Data Into dt_results_compiled for repeater...
        DataTable dt_results_compiled = new DataTable();

        // The compiled table takes the student result's columns if it has rows, otherwise the cash
        // result's. For building -1 the student holder was never filled, so the cash schema is the
        // one that works. Both queries select the same columns.
        if (dt_results_transactiontypes.Rows.Count > 0)
        {
            dt_results_compiled = dt_results_transactiontypes.Clone();
        }
        else
        {
            dt_results_compiled = dt_results_transactiontypes_cash.Clone();
        }

        //------------
        // ORGANIZE :
        //------------
        DataView tempview_transactiontypes = dt_results_transactiontypes.DefaultView;
        // Stays empty, with no rows, when there are no student rows, so the loop below does
        // nothing.
        DataTable dt_distinct_transactiontypes = new DataTable();
        if (dt_results_transactiontypes.Rows.Count > 0)
        {
            // One row per type and description pair, which drives one repeater line each.
            dt_distinct_transactiontypes = Common_thread_safe.SelectDistinct(tempview_transactiontypes.ToTable(), "TransactionType", "TransactionDescription");
        }

        for (int i = 0; i < dt_distinct_transactiontypes.Rows.Count; i++)
        {
            // Collects every grouped row of this type, which may differ in amount or price group,
            // and sums them into a single line.
            int TransactionType = System.Convert.ToInt32(dt_distinct_transactiontypes.Rows[i]["TransactionType"]);
            string TransactionDescription = dt_distinct_transactiontypes.Rows[i]["TransactionDescription"].ToString();

            DataRow[] dr_matches = dt_results_transactiontypes.Select("TransactionType=" + TransactionType.ToString());

            int Sum_Units = 0;
            double Sum_IndividualValue = 0.00;
            double Sum_StateValue = 0.00;
            double Sum_FederalValue = 0.00;

            foreach (DataRow dr in dr_matches)
            {
                // The price group is read as a 16-bit value and widened to int for the rate
                // lookup.
                int PriceGroup = System.Convert.ToInt16(dr["PriceGroup"]);
                int Units = System.Convert.ToInt32(dr["Units"]);
                Sum_Units = Sum_Units + Units;

                double IndividualValue = System.Convert.ToDouble(dr["StuCost"]);
                // Individual value is units times the per-unit cost of each grouped row. Example:
                // 10 at 2.75 plus 4 at 3.00 gives 39.50.
                Sum_IndividualValue = Sum_IndividualValue + (Units * IndividualValue);

                double state_cost;
                double fed_cost;
                // Rates are looked up per row because each row carries its own price group.
                // GetReimburseRates_Breakfast loads the price table again on each call. Example:
                // 10 units at a state rate of 0.30 and a federal rate of 1.50 add 3.00 and 15.00.
                GetReimburseRates_Breakfast(TransactionType, PriceGroup, out state_cost, out fed_cost);
                Sum_StateValue = Sum_StateValue + (Units * state_cost);
                Sum_FederalValue = Sum_FederalValue + (Units * fed_cost);
            }

            // Only the type, description and the four sums are set; StuCost and PriceGroup stay
            // empty in compiled rows, since nothing below reads them.
            DataRow temprow = dt_results_compiled.NewRow();
            temprow["TransactionType"] = TransactionType;
            temprow["TransactionDescription"] = TransactionDescription;
            temprow["Units"] = Sum_Units;
            temprow["Value"] = Sum_IndividualValue;
            temprow["StateValue"] = Sum_StateValue;
            temprow["FederalValue"] = Sum_FederalValue;

            dt_results_compiled.Rows.Add(temprow);
        }

        // Second pass for cash-account rows, computed the same way. Lines carry the same type
        // descriptions with " - Cash" appended, so a type can appear twice in the repeater.
        DataView tempview_transactiontypes_cash = dt_results_transactiontypes_cash.DefaultView;
        DataTable dt_distinct_transactiontypes_cash = new DataTable();
        if (dt_results_transactiontypes_cash.Rows.Count > 0)
        {
            dt_distinct_transactiontypes_cash = Common_thread_safe.SelectDistinct(tempview_transactiontypes_cash.ToTable(), "TransactionType", "TransactionDescription");
        }

        for (int i = 0; i < dt_distinct_transactiontypes_cash.Rows.Count; i++)
        {
            int TransactionType = System.Convert.ToInt32(dt_distinct_transactiontypes_cash.Rows[i]["TransactionType"]);
            // The suffix is added after SelectDistinct, so grouping still uses the plain
            // description from the lookup table.
            string TransactionDescription = dt_distinct_transactiontypes_cash.Rows[i]["TransactionDescription"].ToString() + " - Cash";

            DataRow[] dr_matches = dt_results_transactiontypes_cash.Select("TransactionType=" + TransactionType.ToString());

            int Sum_Units = 0;
            double Sum_IndividualValue = 0.00;
            double Sum_StateValue = 0.00;
            double Sum_FederalValue = 0.00;

            foreach (DataRow dr in dr_matches)
            {
                int PriceGroup = System.Convert.ToInt16(dr["PriceGroup"]);
                int Units = System.Convert.ToInt32(dr["Units"]);
                Sum_Units = Sum_Units + Units;

                double IndividualValue = System.Convert.ToDouble(dr["StuCost"]);
                Sum_IndividualValue = Sum_IndividualValue + (Units * IndividualValue);

                double state_cost;
                double fed_cost;
                GetReimburseRates_Breakfast(TransactionType, PriceGroup, out state_cost, out fed_cost);
                Sum_StateValue = Sum_StateValue + (Units * state_cost);
                Sum_FederalValue = Sum_FederalValue + (Units * fed_cost);
            }

            DataRow temprow = dt_results_compiled.NewRow();
            temprow["TransactionType"] = TransactionType;
            temprow["TransactionDescription"] = TransactionDescription;
            temprow["Units"] = Sum_Units;
            temprow["Value"] = Sum_IndividualValue;
            temprow["StateValue"] = Sum_StateValue;
            temprow["FederalValue"] = Sum_FederalValue;

            dt_results_compiled.Rows.Add(temprow);
        }

        // A typed table for the repeater. Value becomes IndividualValue, TotalValue is added, and
        // the numeric column types let the Compute sums below work.
        DataTable dt_results_transfer2 = new DataTable();
        dt_results_transfer2.Columns.Add(new DataColumn("TransactionType", System.Type.GetType("System.Int32")));
        dt_results_transfer2.Columns.Add(new DataColumn("TransactionDescription", System.Type.GetType("System.String")));
        dt_results_transfer2.Columns.Add(new DataColumn("Units", System.Type.GetType("System.Int32")));
        dt_results_transfer2.Columns.Add(new DataColumn("IndividualValue", System.Type.GetType("System.Double")));
        dt_results_transfer2.Columns.Add(new DataColumn("StateValue", System.Type.GetType("System.Double")));
        dt_results_transfer2.Columns.Add(new DataColumn("FederalValue", System.Type.GetType("System.Double")));
        dt_results_transfer2.Columns.Add(new DataColumn("TotalValue", System.Type.GetType("System.Double")));

        if (dt_results_compiled.Rows.Count > 0)
        {
            for (int i = 0; i < dt_results_compiled.Rows.Count; i++)
            {
                DataRow templine2 = dt_results_transfer2.NewRow();
                templine2["TransactionType"] = dt_results_compiled.Rows[i]["TransactionType"];
                templine2["TransactionDescription"] = dt_results_compiled.Rows[i]["TransactionDescription"].ToString();
                templine2["Units"] = dt_results_compiled.Rows[i]["Units"];
                templine2["IndividualValue"] = dt_results_compiled.Rows[i]["Value"];
                templine2["StateValue"] = dt_results_compiled.Rows[i]["StateValue"];
                templine2["FederalValue"] = dt_results_compiled.Rows[i]["FederalValue"];
                // TotalValue adds the individual, state and federal values. Example: 39.50 + 3.00
                // + 15.00 = 57.50.
                templine2["TotalValue"] = System.Convert.ToDouble(dt_results_compiled.Rows[i]["Value"]) + System.Convert.ToDouble(dt_results_compiled.Rows[i]["StateValue"]) + System.Convert.ToDouble(dt_results_compiled.Rows[i]["FederalValue"]);

                dt_results_transfer2.Rows.Add(templine2);
            }

            // Calculate column totals...
            DataRow temprow2 = dt_results_totals.NewRow();
            // Column sums over every line, student and cash alike, go into the one-row totals
            // table.
            temprow2["UnitsTotal"] = dt_results_transfer2.Compute("SUM(Units)", "");
            temprow2["IndividualValueTotal"] = dt_results_transfer2.Compute("SUM(IndividualValue)", "");
            temprow2["StateValueTotal"] = dt_results_transfer2.Compute("SUM(StateValue)", "");
            temprow2["FederalValueTotal"] = dt_results_transfer2.Compute("SUM(FederalValue)", "");
            temprow2["TotalValueTotal"] = dt_results_transfer2.Compute("SUM(TotalValue)", "");
            dt_results_totals.Rows.Add(temprow2);

            // Units stay a plain integer. The money sums are written as "$" plus two decimals,
            // which both the repeater footer and ComputeGrandTotals expect.
            hdn_unit_total_breakfast.Value = dt_results_totals.Rows[0]["UnitsTotal"].ToString();
            hdn_individual_total_breakfast.Value = string.Format("${0:f2}", System.Convert.ToDouble(dt_results_totals.Rows[0]["IndividualValueTotal"]));
            hdn_state_total_breakfast.Value = string.Format("${0:f2}", System.Convert.ToDouble(dt_results_totals.Rows[0]["StateValueTotal"]));
            hdn_federal_total_breakfast.Value = string.Format("${0:f2}", System.Convert.ToDouble(dt_results_totals.Rows[0]["FederalValueTotal"]));
            hdn_total_total_breakfast.Value = string.Format("${0:f2}", System.Convert.ToDouble(dt_results_totals.Rows[0]["TotalValueTotal"]));
            // Any breakfast line enables printing and shows the grand totals area.
            EnablePrintButton = true;
            ph_grand_totals.Visible = true;
        }
        else
        {
            // With no lines the fields still get a parsable "0" or "$0.00", so ComputeGrandTotals
            // can read them.
            hdn_unit_total_breakfast.Value = "0";
            hdn_individual_total_breakfast.Value = "$0.00";
            hdn_state_total_breakfast.Value = "$0.00";
            hdn_federal_total_breakfast.Value = "$0.00";
            hdn_total_total_breakfast.Value = "$0.00";
        }
        // Bound after the hidden fields are set, because rpt_breakfast_ItemDataBound copies them
        // into the footer while this DataBind runs.
        rpt_breakfast.DataSource = dt_results_transfer2;
        rpt_breakfast.DataBind();

    } // end - ComputeBreakfast

    /// <summary>
    /// Same flow as ComputeBreakfast for lunch types 200–202, 204 and 206–211, plus 221 and 222.
    /// Rates come from GetReimburseRates_Lunch. Its footer row is appended second, and its totals
    /// go to the lunch hidden fields and rpt_lunch. A change to either method's branching usually
    /// needs the same change in the other and in the four methods after them.
    /// </summary>
    protected void ComputeLunch(DataTable dt_footer, int building, int price_group_id, int grade_from, int grade_to, string date_from, string date_to, bool UseCashAccountAndAdults, ref bool EnablePrintButton, string specialResStatusAddFilter, string SQL_grade_filter)
    {
        string SQL_StudentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string SQL_Transactions = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string ZENRETIX_TransactionsTable = "static_lunchtransactiontypes";
        string ZENRETIX_KindergartenStaticTable = "static_kindergartengroups";

        // Calculate totals to show at the bottom
        DataTable dt_results_totals = new DataTable();
        dt_results_totals.Columns.Add(new DataColumn("UnitsTotal", System.Type.GetType("System.Int32")));
        dt_results_totals.Columns.Add(new DataColumn("IndividualValueTotal", System.Type.GetType("System.Double")));
        dt_results_totals.Columns.Add(new DataColumn("StateValueTotal", System.Type.GetType("System.Double")));
        dt_results_totals.Columns.Add(new DataColumn("FederalValueTotal", System.Type.GetType("System.Double")));
        dt_results_totals.Columns.Add(new DataColumn("TotalValueTotal", System.Type.GetType("System.Double")));
        
        // Create holders...
        // -----------------

        DataTable dt_results_transactiontypes = new DataTable();
        DataTable dt_results_transactiontypes_cash = new DataTable();
        DataTable dt_results_grades = new DataTable();
        DataTable dt_results_grades_cash = new DataTable();

        // A price-group ID of -1 keeps all groups, exactly as in the other five methods.
        string pricegroup_filter = "";
        if (price_group_id != -1)
        {
            pricegroup_filter = "AND t.PriceGroup = " + price_group_id.ToString();
        }

        // We need to collect all of the data first, regardless of cash account or not

        // For all buildings
        if (building == 0)
        {
            // All buildings, full range: student lunch transactions without grade filtering, plus
            // every building's cash table.
            if (UseCashAccountAndAdults)
            {
                // Collect transaction types and data
                string SQL_transactiontypes = "SELECT t.TransactionType , x.LunchTransactionTypeDescription AS TransactionDescription , " +
                                              "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                                              "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                                              "FROM " + SQL_Transactions + " t " +
                                              "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                                              "JOIN " + ZENRETIX_TransactionsTable + " x ON t.TransactionType = x.LunchTransactionType " +
                                              "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) " +
                                              "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                                              "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                              "GROUP BY t.TransactionType, x.LunchTransactionTypeDescription, t.Amount, t.PriceGroup;";
                // StuCost again negates and scales the amount: -310 becomes 3.10. Units counts
                // non-deleted transactions per type, amount and price group in the date range.
                dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL_transactiontypes));

                string SQL_grades = "SELECT CAST((CASE WHEN s.Grade = 0 THEN x.KindergartenGroupGradeValue ELSE s.Grade END) AS CHAR) AS GradeName , COUNT(t.AutoSequenceID) AS Units " +
                                    "FROM " + SQL_Transactions + " t " +
                                    "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                                    "JOIN " + ZENRETIX_KindergartenStaticTable + " x ON x.KindergartenGroupType = s.KindergartenGroup " +
                                    "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) " +
                                    "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                                    "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                    "GROUP BY GradeName;";
                // Grade counts use the kindergarten join exactly as in breakfast, so both footer
                // rows are counted the same way.
                dt_results_grades.Merge(DataAccess.RunSqlQuerywithDataTable(SQL_grades));

                // Check each cash account
                short numSites = (short)Session["numOfZENRETIX_Buildings"];
                // Each non-"000" site contributes one cash query and one '20' count.
                for (int i = 0; i < numSites; i++)
                {
                    string SQL_BuildingTable = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                    string building_number = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                    SQL_BuildingTable = building_number + "_" + SQL_BuildingTable;

                    // exclude district...
                    if (building_number != "000")
                    {
                        SQL_transactiontypes = "SELECT t.TransactionType , x.LunchTransactionTypeDescription AS TransactionDescription , " +
                                               "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                                               "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                                               "FROM " + SQL_BuildingTable + " t " +
                                               "JOIN " + ZENRETIX_TransactionsTable + " x ON t.TransactionType = x.LunchTransactionType " +
                                               "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) " +
                                               "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                                               "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                               "GROUP BY t.TransactionType, x.LunchTransactionTypeDescription, t.Amount, t.PriceGroup;";
                        // Cash lunch rows get no grade, building or resident-status filter, only
                        // type, price group and date.
                        dt_results_transactiontypes_cash.Merge(DataAccess.RunSqlQuerywithDataTable(SQL_transactiontypes));

                        SQL_grades = "SELECT '20' AS GradeName , COUNT(t.AutoSequenceID) AS Units " +
                                     "FROM " + SQL_BuildingTable + " t " +
                                     "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) " +
                                     "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                                     "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                     "GROUP BY GradeName;";
                        // The cash counts become the lunch row's Other value.
                        dt_results_grades.Merge(DataAccess.RunSqlQuerywithDataTable(SQL_grades));
                    }
                }
            }
            else
            {
                // Collect transaction types and data
                string SQL_transactiontypes = "SELECT t.TransactionType , x.LunchTransactionTypeDescription AS TransactionDescription , " +
                                              "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                                              "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                                              "FROM " + SQL_Transactions + " t " +
                                              "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                                              "JOIN " + ZENRETIX_TransactionsTable + " x ON t.TransactionType = x.LunchTransactionType " +
                                              "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) " +
                                              "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                                              "" + SQL_grade_filter + " " +
                                              "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                              "GROUP BY t.TransactionType, x.LunchTransactionTypeDescription, t.Amount, t.PriceGroup;";
                // All buildings with a narrowed range: the grade filter applies and cash tables
                // are left out.
                dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL_transactiontypes));

                string SQL_grades = "SELECT CAST((CASE WHEN s.Grade = 0 THEN x.KindergartenGroupGradeValue ELSE s.Grade END) AS CHAR) AS GradeName , COUNT(t.AutoSequenceID) AS Units " +
                                    "FROM " + SQL_Transactions + " t " +
                                    "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                                    "JOIN " + ZENRETIX_KindergartenStaticTable + " x ON x.KindergartenGroupType = s.KindergartenGroup " +
                                    "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) " +
                                    "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                                    "" + SQL_grade_filter + " " +
                                    "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                    "GROUP BY GradeName;";
                // Count query with the same grade filter.
                dt_results_grades.Merge(DataAccess.RunSqlQuerywithDataTable(SQL_grades));
            }
        }
        else if (building == -1) // only the cash accounts of every building
        {
            // Check each cash account
            short numSites = (short)Session["numOfZENRETIX_Buildings"];
            // Cash-only mode: the student table is never read, so the compiled schema comes from
            // the cash holder.
            for (int i = 0; i < numSites; i++)
            {
                string SQL_BuildingTable = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                string building_number = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                SQL_BuildingTable = building_number + "_" + SQL_BuildingTable;

                // exclude district...
                if (building_number != "000")
                {
                    string SQL_transactiontypes = "SELECT t.TransactionType , x.LunchTransactionTypeDescription AS TransactionDescription , " +
                                                  "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                                                  "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                                                  "FROM " + SQL_BuildingTable + " t " +
                                                  "JOIN " + ZENRETIX_TransactionsTable + " x ON t.TransactionType = x.LunchTransactionType " +
                                                  "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) " +
                                                  "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                                                  "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                                  "GROUP BY t.TransactionType, x.LunchTransactionTypeDescription, t.Amount, t.PriceGroup;";
                    // Appended to the cash holder, later summed into " - Cash" lines.
                    dt_results_transactiontypes_cash.Merge(DataAccess.RunSqlQuerywithDataTable(SQL_transactiontypes));

                    string SQL_grades = "SELECT '20' AS GradeName , COUNT(t.AutoSequenceID) AS Units " +
                                         "FROM " + SQL_BuildingTable + " t " +
                                         "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) " +
                                         "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                                         "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                         "GROUP BY GradeName;";
                    // One '20' count row per building.
                    dt_results_grades.Merge(DataAccess.RunSqlQuerywithDataTable(SQL_grades));
                }
            }
        }
        else
        {
            // One building, full range: its students plus its own cash table.
            if (UseCashAccountAndAdults)
            {
                // Collect transaction types and data
                string SQL_transactiontypes = "SELECT t.TransactionType , x.LunchTransactionTypeDescription AS TransactionDescription , " +
                                              "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                                              "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                                              "FROM " + SQL_Transactions + " t " +
                                              "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                                              "JOIN " + ZENRETIX_TransactionsTable + " x ON t.TransactionType = x.LunchTransactionType " +
                                              "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) " +
                                              "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                                              "AND s.DbBuildingnumber = " + building.ToString() + " " +
                                              specialResStatusAddFilter + " " +
                                              "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                              "GROUP BY t.TransactionType, x.LunchTransactionTypeDescription, t.Amount, t.PriceGroup;";
                // Building and resident-status filters apply to the student part only.
                dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL_transactiontypes));

                string SQL_grades = "SELECT CAST((CASE WHEN s.Grade = 0 THEN x.KindergartenGroupGradeValue ELSE s.Grade END) AS CHAR) AS GradeName , COUNT(t.AutoSequenceID) AS Units " +
                                    "FROM " + SQL_Transactions + " t " +
                                    "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                                    "JOIN " + ZENRETIX_KindergartenStaticTable + " x ON x.KindergartenGroupType = s.KindergartenGroup " +
                                    "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) " +
                                    "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                                    "AND s.DbBuildingnumber = " + building.ToString() + " " +
                                    specialResStatusAddFilter + " " +
                                    "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                    "GROUP BY GradeName;";
                // The footer's grade counts for that building.
                dt_results_grades.Merge(DataAccess.RunSqlQuerywithDataTable(SQL_grades));

                // Handle cash account counts...
                // -----------------------------
                // Collect transaction types and data
                string SQL_BuildingTable = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                // The padded name of the building's own cash table, for example "005_" for 5.
                SQL_BuildingTable = building.ToString().PadLeft(3, '0') + "_" + SQL_BuildingTable;

                SQL_transactiontypes = "SELECT t.TransactionType , x.LunchTransactionTypeDescription AS TransactionDescription , " +
                                       "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                                       "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                                       "FROM " + SQL_BuildingTable + " t " +
                                       "JOIN " + ZENRETIX_TransactionsTable + " x ON t.TransactionType = x.LunchTransactionType " +
                                       "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) " +
                                       "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                                       "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                       "GROUP BY t.TransactionType, x.LunchTransactionTypeDescription, t.Amount, t.PriceGroup;";
                // Cash lunch lines for this building.
                dt_results_transactiontypes_cash.Merge(DataAccess.RunSqlQuerywithDataTable(SQL_transactiontypes));

                SQL_grades = "SELECT '20' AS GradeName , COUNT(t.AutoSequenceID) AS Units " +
                             "FROM " + SQL_BuildingTable + " t " +
                             "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) " +
                             "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                             "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                             "GROUP BY GradeName;";
                // Cash count for the Other column.
                dt_results_grades.Merge(DataAccess.RunSqlQuerywithDataTable(SQL_grades));
            }
            else
            {
                // Collect transaction types and data
                string SQL_transactiontypes = "SELECT t.TransactionType , x.LunchTransactionTypeDescription AS TransactionDescription , " +
                                              "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                                              "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                                              "FROM " + SQL_Transactions + " t " +
                                              "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                                              "JOIN " + ZENRETIX_TransactionsTable + " x ON t.TransactionType = x.LunchTransactionType " +
                                              "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) " +
                                              "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                                              "" + SQL_grade_filter + " " +
                                              "AND s.DbBuildingnumber = " + building.ToString() + " " +
                                              specialResStatusAddFilter + " " +
                                              "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                              "GROUP BY t.TransactionType, x.LunchTransactionTypeDescription, t.Amount, t.PriceGroup;";
                // One building, narrowed range: grade, building and status filters, no cash table.
                dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL_transactiontypes));

                string SQL_grades = "SELECT CAST((CASE WHEN s.Grade = 0 THEN x.KindergartenGroupGradeValue ELSE s.Grade END) AS CHAR) AS GradeName , COUNT(t.AutoSequenceID) AS Units " +
                                    "FROM " + SQL_Transactions + " t " +
                                    "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                                    "JOIN " + ZENRETIX_KindergartenStaticTable + " x ON x.KindergartenGroupType = s.KindergartenGroup " +
                                    "WHERE t.TransactionType IN (200,201,202,204,206,207,208,209,210,211,221,222) " +
                                    "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                                    "" + SQL_grade_filter + " " +
                                    "AND s.DbBuildingnumber = " + building.ToString() + " " +
                                    specialResStatusAddFilter + " " +
                                    "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                    "GROUP BY GradeName;";
                // Count query with the matching filters.
                dt_results_grades.Merge(DataAccess.RunSqlQuerywithDataTable(SQL_grades));
            } // end - if/else UseCashAccountAndAdults

        } // end - else !cash all accounts


        // Add zero counts for grades without transactions...
        dt_results_grades_cash = dt_results_grades.Clone();

        // Same zero fill as in breakfast: grades in the chosen range with no lunch transactions
        // show "0" rather than ".".
        for (int i = grade_from; i <= grade_to; i++)
        {
            if (dt_results_grades.Select("GradeName = '" + i.ToString() + "'").Length == 0)
            {
                DataRow dr_temp = dt_results_grades_cash.NewRow();
                dr_temp["GradeName"] = i;
                dr_temp["Units"] = 0;
                dt_results_grades_cash.Rows.Add(dr_temp);
            }
        }

        // Add the zero count items...
        dt_results_grades.Merge(dt_results_grades_cash);

        // Calculate footer counts
        // -----------------------
        DataRow dr_footer = dt_footer.NewRow();
        // Label of footer row 1. ComputeFooterMealCounts reads this row as lunch purely by its
        // position.
        dr_footer["Name"] = "Lunch";
        dr_footer["Grade0_KA"] = ".";
        dr_footer["Grade0_KB"] = ".";
        dr_footer["Grade0_KC"] = ".";
        dr_footer["Grade0_KD"] = ".";
        dr_footer["Grade0_EC"] = ".";
        dr_footer["Grade0_HK"] = ".";
        dr_footer["Grade0_KG"] = ".";
        dr_footer["Grade1"] = ".";
        dr_footer["Grade2"] = ".";
        dr_footer["Grade3"] = ".";
        dr_footer["Grade4"] = ".";
        dr_footer["Grade5"] = ".";
        dr_footer["Grade6"] = ".";
        dr_footer["Grade7"] = ".";
        dr_footer["Grade8"] = ".";
        dr_footer["Grade9"] = ".";
        dr_footer["Grade10"] = ".";
        dr_footer["Grade11"] = ".";
        dr_footer["Grade12"] = ".";
        dr_footer["SubTotal"] = "0";
        dr_footer["Adult"] = ".";
        dr_footer["Other"] = ".";
        dr_footer["Total"] = "0";

        // Sums for the lunch row, built the same way as the breakfast ones.
        int SubTotal = 0;
        int Adults = 0;
        int Others = 0;

        for (int i = 0; i < dt_results_grades.Rows.Count; i++)
        {
            int GradeName = System.Convert.ToInt32(dt_results_grades.Rows[i]["GradeName"]);
            int Units = System.Convert.ToInt32(dt_results_grades.Rows[i]["Units"]);

            // Same grade-number-to-column mapping as in breakfast. The two switches must agree, or
            // the total row would add mismatched columns.
            switch (GradeName)
            {
                case 0: break; // do nothing.
                case 13: break; // do nothing.
                case 14: break; // do nothing.
                case 15: break; // do nothing.
                case 16: break; // do nothing.
                case 17: break; // do nothing.
                case 18: break; // do nothing.
                case 19: break; // do nothing.
                case -7:
                    {
                        dr_footer["Grade0_KA"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case -6:
                    {
                        dr_footer["Grade0_KB"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case -5:
                    {
                        dr_footer["Grade0_KC"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case -4:
                    {
                        dr_footer["Grade0_KD"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case -3:
                    {
                        dr_footer["Grade0_EC"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case -2:
                    {
                        dr_footer["Grade0_HK"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case -1:
                    {
                        dr_footer["Grade0_KG"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case 1:
                    {
                        dr_footer["Grade1"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case 2:
                    {
                        dr_footer["Grade2"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case 3:
                    {
                        dr_footer["Grade3"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case 4:
                    {
                        dr_footer["Grade4"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case 5:
                    {
                        dr_footer["Grade5"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case 6:
                    {
                        dr_footer["Grade6"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case 7:
                    {
                        dr_footer["Grade7"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case 8:
                    {
                        dr_footer["Grade8"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case 9:
                    {
                        dr_footer["Grade9"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case 10:
                    {
                        dr_footer["Grade10"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case 11:
                    {
                        dr_footer["Grade11"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                case 12:
                    {
                        dr_footer["Grade12"] = Units.ToString();
                        SubTotal = SubTotal + Units;
                        break;
                    }
                // Adult count for lunch, kept out of SubTotal.
                case 98:
                    {
                        dr_footer["Adult"] = Units.ToString();
                        Adults = Units;
                        break;
                    }
                // Cash-account count for lunch, labelled '20' by the cash queries.
                case 20:
                    {
                        dr_footer["Other"] = Units.ToString();
                        Others = Units;
                        break;
                    }
            }
        } // end - for (int i = 0; i < dt_results_grades.Rows.Count; i++)

        // Example: a SubTotal of 120, 4 adults and 9 other give a Total of "133".
        dr_footer["SubTotal"] = SubTotal.ToString();
        int Total = SubTotal + Adults + Others;
        dr_footer["Total"] = Total.ToString();
        // Appended second, as row 1 of the footer table.
        dt_footer.Rows.Add(dr_footer);

        // Transfer Data Into dt_results_compiled for repeater...
        DataTable dt_results_compiled = new DataTable();

        // For building -1 only the cash holder has columns, so its schema is cloned.
        if (dt_results_transactiontypes.Rows.Count > 0)
        {
            dt_results_compiled = dt_results_transactiontypes.Clone();
        }
        else
        {
            dt_results_compiled = dt_results_transactiontypes_cash.Clone();
        }

        //------------
        // ORGANIZE :
        //------------
        DataView tempview_transactiontypes = dt_results_transactiontypes.DefaultView;
        DataTable dt_distinct_transactiontypes = new DataTable();
        if (dt_results_transactiontypes.Rows.Count > 0)
        {
            // One distinct type and description pair per lunch line.
            dt_distinct_transactiontypes = Common_thread_safe.SelectDistinct(tempview_transactiontypes.ToTable(), "TransactionType", "TransactionDescription");
        }

        for (int i = 0; i < dt_distinct_transactiontypes.Rows.Count; i++)
        {
            int TransactionType = System.Convert.ToInt32(dt_distinct_transactiontypes.Rows[i]["TransactionType"]);
            string TransactionDescription = dt_distinct_transactiontypes.Rows[i]["TransactionDescription"].ToString();

            DataRow[] dr_matches = dt_results_transactiontypes.Select("TransactionType=" + TransactionType.ToString());

            int Sum_Units = 0;
            double Sum_IndividualValue = 0.00;
            double Sum_StateValue = 0.00;
            double Sum_FederalValue = 0.00;

            foreach (DataRow dr in dr_matches)
            {
                int PriceGroup = System.Convert.ToInt16(dr["PriceGroup"]);
                int Units = System.Convert.ToInt32(dr["Units"]);
                Sum_Units = Sum_Units + Units;

                double IndividualValue = System.Convert.ToDouble(dr["StuCost"]);
                Sum_IndividualValue = Sum_IndividualValue + (Units * IndividualValue);

                double state_cost;
                double fed_cost;
                // Lunch rates come from GetReimburseRates_Lunch. Types 221 and 222 always return
                // zero, so their lines carry only the individual value.
                GetReimburseRates_Lunch(TransactionType, PriceGroup, out state_cost, out fed_cost);
                Sum_StateValue = Sum_StateValue + (Units * state_cost);
                Sum_FederalValue = Sum_FederalValue + (Units * fed_cost);
            }

            DataRow temprow = dt_results_compiled.NewRow();
            temprow["TransactionType"] = TransactionType;
            temprow["TransactionDescription"] = TransactionDescription;
            temprow["Units"] = Sum_Units;
            // The Value column in compiled rows later becomes IndividualValue in the repeater
            // table.
            temprow["Value"] = Sum_IndividualValue;
            temprow["StateValue"] = Sum_StateValue;
            temprow["FederalValue"] = Sum_FederalValue;

            dt_results_compiled.Rows.Add(temprow);
        }

        // Cash lunch rows are summed separately and labelled " - Cash".
        DataView tempview_transactiontypes_cash = dt_results_transactiontypes_cash.DefaultView;
        DataTable dt_distinct_transactiontypes_cash = new DataTable();
        if (dt_results_transactiontypes_cash.Rows.Count > 0)
        {
            dt_distinct_transactiontypes_cash = Common_thread_safe.SelectDistinct(tempview_transactiontypes_cash.ToTable(), "TransactionType", "TransactionDescription");
        }

        for (int i = 0; i < dt_distinct_transactiontypes_cash.Rows.Count; i++)
        {
            int TransactionType = System.Convert.ToInt32(dt_distinct_transactiontypes_cash.Rows[i]["TransactionType"]);
            string TransactionDescription = dt_distinct_transactiontypes_cash.Rows[i]["TransactionDescription"].ToString() + " - Cash";

            DataRow[] dr_matches = dt_results_transactiontypes_cash.Select("TransactionType=" + TransactionType.ToString());

            int Sum_Units = 0;
            double Sum_IndividualValue = 0.00;
            double Sum_StateValue = 0.00;
            double Sum_FederalValue = 0.00;

            foreach (DataRow dr in dr_matches)
            {
                int PriceGroup = System.Convert.ToInt16(dr["PriceGroup"]);
                int Units = System.Convert.ToInt32(dr["Units"]);
                Sum_Units = Sum_Units + Units;

                double IndividualValue = System.Convert.ToDouble(dr["StuCost"]);
                Sum_IndividualValue = Sum_IndividualValue + (Units * IndividualValue);

                double state_cost;
                double fed_cost;
                // Cash lines are valued at the same rates as student lines of the same type and
                // price group.
                GetReimburseRates_Lunch(TransactionType, PriceGroup, out state_cost, out fed_cost);
                Sum_StateValue = Sum_StateValue + (Units * state_cost);
                Sum_FederalValue = Sum_FederalValue + (Units * fed_cost);
            }

            DataRow temprow = dt_results_compiled.NewRow();
            temprow["TransactionType"] = TransactionType;
            temprow["TransactionDescription"] = TransactionDescription;
            temprow["Units"] = Sum_Units;
            temprow["Value"] = Sum_IndividualValue;
            temprow["StateValue"] = Sum_StateValue;
            temprow["FederalValue"] = Sum_FederalValue;

            dt_results_compiled.Rows.Add(temprow);
        }

        // Same typed repeater table as breakfast, so the markup templates can share column names.
        DataTable dt_results_transfer2 = new DataTable();
        dt_results_transfer2.Columns.Add(new DataColumn("TransactionType", System.Type.GetType("System.Int32")));
        dt_results_transfer2.Columns.Add(new DataColumn("TransactionDescription", System.Type.GetType("System.String")));
        dt_results_transfer2.Columns.Add(new DataColumn("Units", System.Type.GetType("System.Int32")));
        dt_results_transfer2.Columns.Add(new DataColumn("IndividualValue", System.Type.GetType("System.Double")));
        dt_results_transfer2.Columns.Add(new DataColumn("StateValue", System.Type.GetType("System.Double")));
        dt_results_transfer2.Columns.Add(new DataColumn("FederalValue", System.Type.GetType("System.Double")));
        dt_results_transfer2.Columns.Add(new DataColumn("TotalValue", System.Type.GetType("System.Double")));

        if (dt_results_compiled.Rows.Count > 0)
        {
            for (int i = 0; i < dt_results_compiled.Rows.Count; i++)
            {
                DataRow templine2 = dt_results_transfer2.NewRow();
                templine2["TransactionType"] = dt_results_compiled.Rows[i]["TransactionType"];
                templine2["TransactionDescription"] = dt_results_compiled.Rows[i]["TransactionDescription"].ToString();
                templine2["Units"] = dt_results_compiled.Rows[i]["Units"];
                templine2["IndividualValue"] = dt_results_compiled.Rows[i]["Value"];
                templine2["StateValue"] = dt_results_compiled.Rows[i]["StateValue"];
                templine2["FederalValue"] = dt_results_compiled.Rows[i]["FederalValue"];
                // Line total as in breakfast: individual plus state plus federal.
                templine2["TotalValue"] = System.Convert.ToDouble(dt_results_compiled.Rows[i]["Value"]) + System.Convert.ToDouble(dt_results_compiled.Rows[i]["StateValue"]) + System.Convert.ToDouble(dt_results_compiled.Rows[i]["FederalValue"]);

                dt_results_transfer2.Rows.Add(templine2);
            }

            // Calculate column totals...
            DataRow temprow2 = dt_results_totals.NewRow();
            // Column sums over every lunch line, student and cash together.
            temprow2["UnitsTotal"] = dt_results_transfer2.Compute("SUM(Units)", "");
            temprow2["IndividualValueTotal"] = dt_results_transfer2.Compute("SUM(IndividualValue)", "");
            temprow2["StateValueTotal"] = dt_results_transfer2.Compute("SUM(StateValue)", "");
            temprow2["FederalValueTotal"] = dt_results_transfer2.Compute("SUM(FederalValue)", "");
            temprow2["TotalValueTotal"] = dt_results_transfer2.Compute("SUM(TotalValue)", "");
            dt_results_totals.Rows.Add(temprow2);

            // Lunch totals go into their hidden fields in the same number and "$" formats.
            hdn_unit_total_lunch.Value = dt_results_totals.Rows[0]["UnitsTotal"].ToString();
            hdn_individual_total_lunch.Value = string.Format("${0:f2}", System.Convert.ToDouble(dt_results_totals.Rows[0]["IndividualValueTotal"]));
            hdn_state_total_lunch.Value = string.Format("${0:f2}", System.Convert.ToDouble(dt_results_totals.Rows[0]["StateValueTotal"]));
            hdn_federal_total_lunch.Value = string.Format("${0:f2}", System.Convert.ToDouble(dt_results_totals.Rows[0]["FederalValueTotal"]));
            hdn_total_total_lunch.Value = string.Format("${0:f2}", System.Convert.ToDouble(dt_results_totals.Rows[0]["TotalValueTotal"]));
            // Lunch lines enable printing even if breakfast had none.
            EnablePrintButton = true;
            ph_grand_totals.Visible = true;
        }
        else
        {
            // Empty lunch result: parsable zeros for ComputeGrandTotals.
            hdn_unit_total_lunch.Value = "0";
            hdn_individual_total_lunch.Value = "$0.00";
            hdn_state_total_lunch.Value = "$0.00";
            hdn_federal_total_lunch.Value = "$0.00";
            hdn_total_total_lunch.Value = "$0.00";
        }
        // Binding after the hidden fields lets rpt_lunch_ItemDataBound fill the footer.
        rpt_lunch.DataSource = dt_results_transfer2;
        rpt_lunch.DataBind();

    } // end - ComputeLunch

    /// <summary>
    /// Breakfast à la carte section. It covers transaction types 120 to 180, labels them by item
    /// name and sums student and cash rows in one table, so no " - Cash" lines appear. Items carry
    /// no state or federal rates, and no footer row is added. grade_from and grade_to are not read;
    /// grade narrowing reaches the queries only through SQL_grade_filter.
    /// </summary>
    protected void ComputeBreakfastAlaCarte(int building, int price_group_id, int grade_from, int grade_to, string date_from, string date_to, bool UseCashAccountAndAdults, ref bool EnablePrintButton, string specialResStatusAddFilter, string SQL_grade_filter)
    {
        // The per-year MealPrices_AlaCarteDefs table supplies the item names.
        string SQL_StudentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string SQL_Transactions = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string SQL_AlaCarteMealPrices = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");

        // Calculate totals to show at the bottom
        DataTable dt_results_totals = new DataTable();
        dt_results_totals.Columns.Add(new DataColumn("UnitsTotal", System.Type.GetType("System.Int32")));
        dt_results_totals.Columns.Add(new DataColumn("IndividualValueTotal", System.Type.GetType("System.Double")));
        dt_results_totals.Columns.Add(new DataColumn("StateValueTotal", System.Type.GetType("System.Double")));
        dt_results_totals.Columns.Add(new DataColumn("FederalValueTotal", System.Type.GetType("System.Double")));
        dt_results_totals.Columns.Add(new DataColumn("TotalValueTotal", System.Type.GetType("System.Double")));

        // Get Raw Data...
        // ---------------

        DataTable dt_results_transactiontypes = new DataTable();
        // Same -1 convention for "all price groups".
        string pricegroup_filter = "";
        if (price_group_id != -1)
        {
            pricegroup_filter = "AND t.PriceGroup = " + price_group_id.ToString();
        }

        // We need to collect all of the data first, regardless of cash account or not
        if (building == 0)
        {
            if (UseCashAccountAndAdults)
            {
                // Names come from a left join where the type equals AlaCarteID + 121 for the same
                // price group at MealTimeID 0. Example: AlaCarteID 3 matches type 124. Type 120 is
                // always named 'Miscellaneous'. Without a match the name is NULL, but the row is
                // still counted.
                string SQL = "SELECT t.TransactionType , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , " +
                             "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                             "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                             "FROM " + SQL_Transactions + " t " +
                             "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                             "LEFT JOIN " + SQL_AlaCarteMealPrices + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 " +
                             "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 " +
                             "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                             "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                             "GROUP BY t.TransactionType, a.ItemName, t.Amount, t.PriceGroup;";
                // Results are grouped by type, item name, amount and price group, then merged into
                // the one holder.
                dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL));

                // Check each cash account
                short numSites = (short)Session["numOfZENRETIX_Buildings"];
                // Cash rows for à la carte go into the same holder as student rows.
                for (int i = 0; i < numSites; i++)
                {
                    string SQL_BuildingTable = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                    string building_number = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                    SQL_BuildingTable = building_number + "_" + SQL_BuildingTable;

                    // exclude district...
                    if (building_number != "000")
                    {
                        // Cash variant of the same query, without the student join.
                        SQL = "SELECT t.TransactionType , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , " +
                              "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                              "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                              "FROM " + SQL_BuildingTable + " t " +
                              "LEFT JOIN " + SQL_AlaCarteMealPrices + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 " +
                              "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 " +
                              "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                              "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                              "GROUP BY t.TransactionType, a.ItemName, t.Amount, t.PriceGroup;";
                        dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL));
                    } // end - if building != 000
                } // end - for i
            }
            else
            {
                // Narrowed grade range across all buildings: grade filter applied, no cash tables.
                string SQL = "SELECT t.TransactionType , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , " +
                             "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                             "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                             "FROM " + SQL_Transactions + " t " +
                             "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                             "LEFT JOIN " + SQL_AlaCarteMealPrices + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 " +
                             "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 " +
                             "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                             "" + SQL_grade_filter + " " +
                             "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                             "GROUP BY t.TransactionType, a.ItemName, t.Amount, t.PriceGroup;";
                dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL));
            }
        }
        else if (building == -1) // get only the cash accounts of every building
        {
            // Check each cash account
            short numSites = (short)Session["numOfZENRETIX_Buildings"];
            // Cash-only mode for à la carte: only cash tables are read, merged into the single
            // holder.
            for (int i = 0; i < numSites; i++)
            {
                string SQL_BuildingTable = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                string building_number = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                SQL_BuildingTable = building_number + "_" + SQL_BuildingTable;

                // exclude district...
                if (building_number != "000")
                {
                    // Same join and type range per building table.
                    string SQL = "SELECT t.TransactionType , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , " +
                                 "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                                 "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                                 "FROM " + SQL_BuildingTable + " t " +
                                 "LEFT JOIN " + SQL_AlaCarteMealPrices + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 " +
                                 "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 " +
                                 "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                                 "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                                 "GROUP BY t.TransactionType, a.ItemName, t.Amount, t.PriceGroup;";
                    dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL));
                } // end - if building != 000
            } // end - for i
        }
        else
        {
            if (UseCashAccountAndAdults)
            {
                // One building with the full range: student rows filtered by building and resident
                // status.
                string SQL = "SELECT t.TransactionType , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , " +
                             "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                             "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                             "FROM " + SQL_Transactions + " t " +
                             "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                             "LEFT JOIN " + SQL_AlaCarteMealPrices + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 " +
                             "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 " +
                             "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                             "AND s.DbBuildingnumber = " + building.ToString() + " " +
                             specialResStatusAddFilter + " " +
                             "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                             "GROUP BY t.TransactionType, a.ItemName, t.Amount, t.PriceGroup;";
                // Then the building's own cash table is added to the same holder.
                dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL));

                // Handle cash account counts...
                // -----------------------------
                // Collect transaction types and data
                string SQL_BuildingTable = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                // The cash table name is built from the padded building number.
                SQL_BuildingTable = building.ToString().PadLeft(3, '0') + "_" + SQL_BuildingTable;

                SQL = "SELECT t.TransactionType , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , " +
                      "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                      "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                      "FROM " + SQL_BuildingTable + " t " +
                      "LEFT JOIN " + SQL_AlaCarteMealPrices + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 " +
                      "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 " +
                      "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                      "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                      "GROUP BY t.TransactionType, a.ItemName, t.Amount, t.PriceGroup;";
                // Cash item rows are indistinguishable from student ones after this merge.
                dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL));
            }
            else
            {
                // One building, narrowed range: grade, building and status filters, no cash table.
                string SQL = "SELECT t.TransactionType , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , " +
                             "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                             "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                             "FROM " + SQL_Transactions + " t " +
                             "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                             "LEFT JOIN " + SQL_AlaCarteMealPrices + " a ON t.TransactionType = (a.AlaCarteID + 121) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 " +
                             "WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 " +
                             "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                             "" + SQL_grade_filter + " " +
                             "AND s.DbBuildingnumber = " + building.ToString() + " " +
                             specialResStatusAddFilter + " " +
                             "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                             "GROUP BY t.TransactionType, a.ItemName, t.Amount, t.PriceGroup;";
                dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL));
            } // end - if/else UseCashAccountAndAdults

        } // end - else !cash all accounts

        //------------
        // ORGANIZE :
        //------------
        DataTable dt_results_transactiontypes2 = new DataTable();
        // With no rows the holder stays a column-less table. The loops below do not run, and the
        // repeater gets an empty typed table.
        if (dt_results_transactiontypes.Rows.Count > 0)
        {
            dt_results_transactiontypes2 = dt_results_transactiontypes.Clone();
        }

        DataView tempview_transactiontypes = dt_results_transactiontypes.DefaultView;
        DataTable dt_distinct_transactiontypes = new DataTable();
        if (dt_results_transactiontypes.Rows.Count > 0)
        {
            // Lines are grouped by item name alone, so one item sold at several prices or in
            // several price groups becomes a single line.
            dt_distinct_transactiontypes = Common_thread_safe.SelectDistinct(tempview_transactiontypes.ToTable(), "ItemName");
        }

        for (int i = 0; i < dt_distinct_transactiontypes.Rows.Count; i++)
        {
            string ItemName = dt_distinct_transactiontypes.Rows[i]["ItemName"].ToString();

            // Single quotes are doubled because DataTable.Select uses quoted string literals; a
            // name such as "Chef's Salad" becomes 'Chef''s Salad'.
            DataRow[] dr_matches = dt_results_transactiontypes.Select("ItemName='" + ItemName.Replace("'", "''") + "'");

            int Sum_Units = 0;
            double Sum_IndividualValue = 0.00;
            double Sum_StateValue = 0.00;
            double Sum_FederalValue = 0.00;

            foreach (DataRow dr in dr_matches)
            {
                int PriceGroup = System.Convert.ToInt16(dr["PriceGroup"]);
                int Units = System.Convert.ToInt32(dr["Units"]);
                Sum_Units = Sum_Units + Units;

                // Same StuCost-times-units sum as the meal sections. Example: 6 units at 1.25 plus
                // 2 at 1.50 gives 10.50.
                double IndividualValue = System.Convert.ToDouble(dr["StuCost"]);
                Sum_IndividualValue = Sum_IndividualValue + (Units * IndividualValue);

                // no state/fed pricing for a la carte items
                double state_cost = 0.00;
                double fed_cost = 0.00;
                // These sums stay 0.00, but the columns are kept so the repeater table and grand
                // totals have the same shape as the meal sections.
                Sum_StateValue = Sum_StateValue + (Units * state_cost);
                Sum_FederalValue = Sum_FederalValue + (Units * fed_cost);
            }

            // The compiled row keeps only the item name and the sums; TransactionType is not set.
            DataRow temprow = dt_results_transactiontypes2.NewRow();
            temprow["ItemName"] = ItemName;
            temprow["Units"] = Sum_Units;
            temprow["Value"] = Sum_IndividualValue;
            temprow["StateValue"] = Sum_StateValue;
            temprow["FederalValue"] = Sum_FederalValue;

            dt_results_transactiontypes2.Rows.Add(temprow);
        }

        DataTable dt_results_transfer2 = new DataTable();
        // Typed repeater table keyed by ItemName instead of TransactionType and description.
        dt_results_transfer2.Columns.Add(new DataColumn("ItemName", System.Type.GetType("System.String")));
        dt_results_transfer2.Columns.Add(new DataColumn("Units", System.Type.GetType("System.Int32")));
        dt_results_transfer2.Columns.Add(new DataColumn("IndividualValue", System.Type.GetType("System.Double")));
        dt_results_transfer2.Columns.Add(new DataColumn("StateValue", System.Type.GetType("System.Double")));
        dt_results_transfer2.Columns.Add(new DataColumn("FederalValue", System.Type.GetType("System.Double")));
        dt_results_transfer2.Columns.Add(new DataColumn("TotalValue", System.Type.GetType("System.Double")));

        if (dt_results_transactiontypes2.Rows.Count > 0)
        {
            for (int i = 0; i < dt_results_transactiontypes2.Rows.Count; i++)
            {
                DataRow templine2 = dt_results_transfer2.NewRow();
                templine2["ItemName"] = dt_results_transactiontypes2.Rows[i]["ItemName"].ToString();
                templine2["Units"] = dt_results_transactiontypes2.Rows[i]["Units"];
                templine2["IndividualValue"] = dt_results_transactiontypes2.Rows[i]["Value"];
                templine2["StateValue"] = dt_results_transactiontypes2.Rows[i]["StateValue"];
                templine2["FederalValue"] = dt_results_transactiontypes2.Rows[i]["FederalValue"];
                // With no state or federal amounts, TotalValue equals IndividualValue.
                templine2["TotalValue"] = System.Convert.ToDouble(dt_results_transactiontypes2.Rows[i]["Value"]) + System.Convert.ToDouble(dt_results_transactiontypes2.Rows[i]["StateValue"]) + System.Convert.ToDouble(dt_results_transactiontypes2.Rows[i]["FederalValue"]);

                dt_results_transfer2.Rows.Add(templine2);
            }

            // Calculate column totals...
            DataRow temprow2 = dt_results_totals.NewRow();
            // Column sums over all item lines.
            temprow2["UnitsTotal"] = dt_results_transfer2.Compute("SUM(Units)", "");
            temprow2["IndividualValueTotal"] = dt_results_transfer2.Compute("SUM(IndividualValue)", "");
            temprow2["StateValueTotal"] = dt_results_transfer2.Compute("SUM(StateValue)", "");
            temprow2["FederalValueTotal"] = dt_results_transfer2.Compute("SUM(FederalValue)", "");
            temprow2["TotalValueTotal"] = dt_results_transfer2.Compute("SUM(TotalValue)", "");
            dt_results_totals.Rows.Add(temprow2);

            // Breakfast à la carte totals go to their hidden fields; state and federal always come
            // out as "$0.00".
            hdn_unit_total_breakfast_ala_carte.Value = dt_results_totals.Rows[0]["UnitsTotal"].ToString();
            hdn_individual_total_breakfast_ala_carte.Value = string.Format("${0:f2}", System.Convert.ToDouble(dt_results_totals.Rows[0]["IndividualValueTotal"]));
            hdn_state_total_breakfast_ala_carte.Value = string.Format("${0:f2}", System.Convert.ToDouble(dt_results_totals.Rows[0]["StateValueTotal"]));
            hdn_federal_total_breakfast_ala_carte.Value = string.Format("${0:f2}", System.Convert.ToDouble(dt_results_totals.Rows[0]["FederalValueTotal"]));
            hdn_total_total_breakfast_ala_carte.Value = string.Format("${0:f2}", System.Convert.ToDouble(dt_results_totals.Rows[0]["TotalValueTotal"]));
            // Any à la carte line enables printing and the grand totals area.
            EnablePrintButton = true;
            ph_grand_totals.Visible = true;
        }
        else
        {
            // Empty result: parsable zeros for ComputeGrandTotals.
            hdn_unit_total_breakfast_ala_carte.Value = "0";
            hdn_individual_total_breakfast_ala_carte.Value = "$0.00";
            hdn_state_total_breakfast_ala_carte.Value = "$0.00";
            hdn_federal_total_breakfast_ala_carte.Value = "$0.00";
            hdn_total_total_breakfast_ala_carte.Value = "$0.00";
        }
        // Bound after the hidden fields, so its footer handler reads current totals.
        rpt_breakfast_ala_carte.DataSource = dt_results_transfer2;
        rpt_breakfast_ala_carte.DataBind();

    } // end - ComputeBreakfastAlaCarte

    /// <summary>
    /// Lunch counterpart of ComputeBreakfastAlaCarte. It takes type 220 ('Miscellaneous') and every
    /// type from 223 upward, joins item names at AlaCarteID + 221 with MealTimeID 1, and fills the
    /// lunch à la carte hidden fields and repeater.
    /// </summary>
    protected void ComputeLunchAlaCarte(int building, int price_group_id, int grade_from, int grade_to, string date_from, string date_to, bool UseCashAccountAndAdults, ref bool EnablePrintButton, string specialResStatusAddFilter, string SQL_grade_filter)
    {
        // The same per-year tables as the breakfast à la carte method.
        string SQL_StudentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string SQL_Transactions = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string SQL_AlaCarteMealPrices = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");

        // Calculate totals to show at the bottom
        DataTable dt_results_totals = new DataTable();
        dt_results_totals.Columns.Add(new DataColumn("UnitsTotal", System.Type.GetType("System.Int32")));
        dt_results_totals.Columns.Add(new DataColumn("IndividualValueTotal", System.Type.GetType("System.Double")));
        dt_results_totals.Columns.Add(new DataColumn("StateValueTotal", System.Type.GetType("System.Double")));
        dt_results_totals.Columns.Add(new DataColumn("FederalValueTotal", System.Type.GetType("System.Double")));
        dt_results_totals.Columns.Add(new DataColumn("TotalValueTotal", System.Type.GetType("System.Double")));

        // Get Raw Data...
        // ---------------

        DataTable dt_results_transactiontypes = new DataTable();
        // Price group -1 again means no filter.
        string pricegroup_filter = "";
        if (price_group_id != -1)
        {
            pricegroup_filter = "AND t.PriceGroup = " + price_group_id.ToString();
        }

        // We need to collect all of the data first, regardless of cash account or not
        if (building == 0)
        {
            if (UseCashAccountAndAdults)
            {
                // Types 221 and 222 are left out here because ComputeLunch counts them. The range
                // has no upper bound. Example: AlaCarteID 2 matches type 223.
                string SQL = "SELECT t.TransactionType , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , " +
                             "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                             "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                             "FROM " + SQL_Transactions + " t " +
                             "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                             "LEFT JOIN " + SQL_AlaCarteMealPrices + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 " +
                             "WHERE (t.TransactionType = 220 OR t.TransactionType >= 223) " +
                             "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                             "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                             "GROUP BY t.TransactionType, a.ItemName, t.Amount, t.PriceGroup;";
                // Student rows for all buildings, merged into the single holder.
                dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL));

                // Check each cash account
                short numSites = (short)Session["numOfZENRETIX_Buildings"];
                // Cash tables of each non-"000" building go into the same holder.
                for (int i = 0; i < numSites; i++)
                {
                    string SQL_BuildingTable = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                    string building_number = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                    SQL_BuildingTable = building_number + "_" + SQL_BuildingTable;

                    // exclude district...
                    if (building_number != "000")
                    {
                        // Cash variant of the lunch à la carte query.
                        SQL = "SELECT t.TransactionType , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , " +
                              "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                              "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                              "FROM " + SQL_BuildingTable + " t " +
                              "LEFT JOIN " + SQL_AlaCarteMealPrices + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 " +
                              "WHERE (t.TransactionType = 220 OR t.TransactionType >= 223) " +
                              "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                              "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                              "GROUP BY t.TransactionType, a.ItemName, t.Amount, t.PriceGroup;";
                        dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL));
                    } // end - if building != 000
                } // end - for i
            }
            else
            {
                // Narrowed range across buildings: the grade filter applies and cash tables are
                // skipped.
                string SQL = "SELECT t.TransactionType , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , " +
                             "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                             "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                             "FROM " + SQL_Transactions + " t " +
                             "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                             "LEFT JOIN " + SQL_AlaCarteMealPrices + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 " +
                             "WHERE (t.TransactionType = 220 OR t.TransactionType >= 223) " +
                             "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                             "" + SQL_grade_filter + " " +
                             "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                             "GROUP BY t.TransactionType, a.ItemName, t.Amount, t.PriceGroup;";
                dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL));
            }
        }
        else if (building == -1) // get only the cash accounts of every building
        {
            // Check each cash account
            short numSites = (short)Session["numOfZENRETIX_Buildings"];
            // Cash-only mode reads only the building cash tables.
            for (int i = 0; i < numSites; i++)
            {
                string SQL_BuildingTable = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                string building_number = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                SQL_BuildingTable = building_number + "_" + SQL_BuildingTable;

                // exclude district...
                if (building_number != "000")
                {
                    // Same join and type condition for each building's table.
                    string SQL = "SELECT t.TransactionType , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , " +
                             "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                             "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                             "FROM " + SQL_BuildingTable + " t " +
                             "LEFT JOIN " + SQL_AlaCarteMealPrices + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 " +
                             "WHERE (t.TransactionType = 220 OR t.TransactionType >= 223) " +
                             "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                             "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                             "GROUP BY t.TransactionType, a.ItemName, t.Amount, t.PriceGroup;";
                    dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL));
                } // end - if building != 000
            } // end - for i
        }
        else
        {
            if (UseCashAccountAndAdults)
            {
                // One building, full range: student rows with building and resident-status
                // filters.
                string SQL = "SELECT t.TransactionType , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , " +
                             "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                             "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                             "FROM " + SQL_Transactions + " t " +
                             "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                             "LEFT JOIN " + SQL_AlaCarteMealPrices + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 " +
                             "WHERE (t.TransactionType = 220 OR t.TransactionType >= 223) " +
                             "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                             "AND s.DbBuildingnumber = " + building.ToString() + " " +
                             specialResStatusAddFilter + " " +
                             "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                             "GROUP BY t.TransactionType, a.ItemName, t.Amount, t.PriceGroup;";
                // Followed by that building's cash table.
                dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL));

                // Handle cash account counts...
                // -----------------------------
                // Collect transaction types and data
                string SQL_BuildingTable = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                // The padded building number forms the cash table name.
                SQL_BuildingTable = building.ToString().PadLeft(3, '0') + "_" + SQL_BuildingTable;

                // Cash query for the chosen building.
                SQL = "SELECT t.TransactionType , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , " +
                      "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                      "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                      "FROM " + SQL_BuildingTable + " t " +
                      "LEFT JOIN " + SQL_AlaCarteMealPrices + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 " +
                      "WHERE (t.TransactionType = 220 OR t.TransactionType >= 223) " +
                      "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                      "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                      "GROUP BY t.TransactionType, a.ItemName, t.Amount, t.PriceGroup;";
                dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL));
            }
            else
            {
                // One building, narrowed range: grade, building and status filters, no cash.
                string SQL = "SELECT t.TransactionType , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , " +
                             "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                             "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                             "FROM " + SQL_Transactions + " t " +
                             "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                             "LEFT JOIN " + SQL_AlaCarteMealPrices + " a ON t.TransactionType = (a.AlaCarteID + 221) AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 " +
                             "WHERE (t.TransactionType = 220 OR t.TransactionType >= 223) " +
                             "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                             "" + SQL_grade_filter + " " +
                             "AND s.DbBuildingnumber = " + building.ToString() + " " +
                             specialResStatusAddFilter + " " +
                             "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                             "GROUP BY t.TransactionType, a.ItemName, t.Amount, t.PriceGroup;";
                dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL));
            } // end - if/else UseCashAccountAndAdults

        } // end - else !cash all accounts

        //------------
        // ORGANIZE :
        //------------
        DataTable dt_results_transactiontypes2 = new DataTable();
        // The holder has columns only if rows were found; otherwise nothing is compiled.
        if (dt_results_transactiontypes.Rows.Count > 0)
        {
            dt_results_transactiontypes2 = dt_results_transactiontypes.Clone();
        }

        DataView tempview_transactiontypes = dt_results_transactiontypes.DefaultView;
        DataTable dt_distinct_transactiontypes = new DataTable();
        if (dt_results_transactiontypes.Rows.Count > 0)
        {
            // One line per item name, combining all types and prices under that name.
            dt_distinct_transactiontypes = Common_thread_safe.SelectDistinct(tempview_transactiontypes.ToTable(), "ItemName");
        }

        for (int i = 0; i < dt_distinct_transactiontypes.Rows.Count; i++)
        {
            string ItemName = dt_distinct_transactiontypes.Rows[i]["ItemName"].ToString();

            // Doubled quotes keep the Select expression valid for names that contain an
            // apostrophe.
            DataRow[] dr_matches = dt_results_transactiontypes.Select("ItemName='" + ItemName.Replace("'", "''") + "'");

            int Sum_Units = 0;
            double Sum_IndividualValue = 0.00;
            double Sum_StateValue = 0.00;
            double Sum_FederalValue = 0.00;

            foreach (DataRow dr in dr_matches)
            {
                int PriceGroup = System.Convert.ToInt16(dr["PriceGroup"]);
                int Units = System.Convert.ToInt32(dr["Units"]);
                Sum_Units = Sum_Units + Units;

                double IndividualValue = System.Convert.ToDouble(dr["StuCost"]);
                // Example: 12 units at 0.75 add 9.00 to the item's individual value.
                Sum_IndividualValue = Sum_IndividualValue + (Units * IndividualValue);

                // no state/fed pricing for a la carte items
                double state_cost = 0.00;
                double fed_cost = 0.00;
                // State and federal sums stay zero for lunch à la carte as well.
                Sum_StateValue = Sum_StateValue + (Units * state_cost);
                Sum_FederalValue = Sum_FederalValue + (Units * fed_cost);
            }

            // Only the name and sums are copied into the compiled row.
            DataRow temprow = dt_results_transactiontypes2.NewRow();
            temprow["ItemName"] = ItemName;
            temprow["Units"] = Sum_Units;
            temprow["Value"] = Sum_IndividualValue;
            temprow["StateValue"] = Sum_StateValue;
            temprow["FederalValue"] = Sum_FederalValue;

            dt_results_transactiontypes2.Rows.Add(temprow);
        }

        DataTable dt_results_transfer2 = new DataTable();
        // Same typed item table as breakfast à la carte.
        dt_results_transfer2.Columns.Add(new DataColumn("ItemName", System.Type.GetType("System.String")));
        dt_results_transfer2.Columns.Add(new DataColumn("Units", System.Type.GetType("System.Int32")));
        dt_results_transfer2.Columns.Add(new DataColumn("IndividualValue", System.Type.GetType("System.Double")));
        dt_results_transfer2.Columns.Add(new DataColumn("StateValue", System.Type.GetType("System.Double")));
        dt_results_transfer2.Columns.Add(new DataColumn("FederalValue", System.Type.GetType("System.Double")));
        dt_results_transfer2.Columns.Add(new DataColumn("TotalValue", System.Type.GetType("System.Double")));

        if (dt_results_transactiontypes2.Rows.Count > 0)
        {
            for (int i = 0; i < dt_results_transactiontypes2.Rows.Count; i++)
            {
                DataRow templine2 = dt_results_transfer2.NewRow();
                templine2["ItemName"] = dt_results_transactiontypes2.Rows[i]["ItemName"].ToString();
                templine2["Units"] = dt_results_transactiontypes2.Rows[i]["Units"];
                templine2["IndividualValue"] = dt_results_transactiontypes2.Rows[i]["Value"];
                templine2["StateValue"] = dt_results_transactiontypes2.Rows[i]["StateValue"];
                templine2["FederalValue"] = dt_results_transactiontypes2.Rows[i]["FederalValue"];
                // TotalValue equals the individual value, since the other two are zero.
                templine2["TotalValue"] = System.Convert.ToDouble(dt_results_transactiontypes2.Rows[i]["Value"]) + System.Convert.ToDouble(dt_results_transactiontypes2.Rows[i]["StateValue"]) + System.Convert.ToDouble(dt_results_transactiontypes2.Rows[i]["FederalValue"]);

                dt_results_transfer2.Rows.Add(templine2);
            }

            // Calculate column totals...
            DataRow temprow2 = dt_results_totals.NewRow();
            // Sums over all lunch item lines.
            temprow2["UnitsTotal"] = dt_results_transfer2.Compute("SUM(Units)", "");
            temprow2["IndividualValueTotal"] = dt_results_transfer2.Compute("SUM(IndividualValue)", "");
            temprow2["StateValueTotal"] = dt_results_transfer2.Compute("SUM(StateValue)", "");
            temprow2["FederalValueTotal"] = dt_results_transfer2.Compute("SUM(FederalValue)", "");
            temprow2["TotalValueTotal"] = dt_results_transfer2.Compute("SUM(TotalValue)", "");
            dt_results_totals.Rows.Add(temprow2);

            // Lunch à la carte totals in number and "$" format.
            hdn_unit_total_lunch_ala_carte.Value = dt_results_totals.Rows[0]["UnitsTotal"].ToString();
            hdn_individual_total_lunch_ala_carte.Value = string.Format("${0:f2}", System.Convert.ToDouble(dt_results_totals.Rows[0]["IndividualValueTotal"]));
            hdn_state_total_lunch_ala_carte.Value = string.Format("${0:f2}", System.Convert.ToDouble(dt_results_totals.Rows[0]["StateValueTotal"]));
            hdn_federal_total_lunch_ala_carte.Value = string.Format("${0:f2}", System.Convert.ToDouble(dt_results_totals.Rows[0]["FederalValueTotal"]));
            hdn_total_total_lunch_ala_carte.Value = string.Format("${0:f2}", System.Convert.ToDouble(dt_results_totals.Rows[0]["TotalValueTotal"]));
            // Lunch à la carte data also enables printing.
            EnablePrintButton = true;
            ph_grand_totals.Visible = true;
        }
        else
        {
            // Empty result: zero strings in the expected formats.
            hdn_unit_total_lunch_ala_carte.Value = "0";
            hdn_individual_total_lunch_ala_carte.Value = "$0.00";
            hdn_state_total_lunch_ala_carte.Value = "$0.00";
            hdn_federal_total_lunch_ala_carte.Value = "$0.00";
            hdn_total_total_lunch_ala_carte.Value = "$0.00";
        }
        // Bound last, after its totals are in place.
        rpt_lunch_ala_carte.DataSource = dt_results_transfer2;
        rpt_lunch_ala_carte.DataBind();

    } // end - ComputeLunchAlaCarte

    /// <summary>
    /// Breakfast extra-milk section, covering transaction types 103 and 105. Lines are grouped by
    /// type with descriptions from the lookup table, and student and cash rows are merged into one
    /// holder. State and federal rates come from GetReimburseRates_BreakfastExtraMilk. There is no
    /// footer row.
    /// </summary>
    protected void ComputeBreakfastExtraMilk(int building, int price_group_id, int grade_from, int grade_to, string date_from, string date_to, bool UseCashAccountAndAdults, ref bool EnablePrintButton, string specialResStatusAddFilter, string SQL_grade_filter)
    {
        // Student and transaction tables for the year, plus the fixed transaction-type table for
        // descriptions.
        string SQL_StudentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string SQL_Transactions = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string ZENRETIX_TransactionsTable = "static_lunchtransactiontypes";

        // Calculate totals to show at the bottom
        DataTable dt_results_totals = new DataTable();
        dt_results_totals.Columns.Add(new DataColumn("UnitsTotal", System.Type.GetType("System.Int32")));
        dt_results_totals.Columns.Add(new DataColumn("IndividualValueTotal", System.Type.GetType("System.Double")));
        dt_results_totals.Columns.Add(new DataColumn("StateValueTotal", System.Type.GetType("System.Double")));
        dt_results_totals.Columns.Add(new DataColumn("FederalValueTotal", System.Type.GetType("System.Double")));
        dt_results_totals.Columns.Add(new DataColumn("TotalValueTotal", System.Type.GetType("System.Double")));

        // Get Raw Data...
        // ---------------

        DataTable dt_results_transactiontypes = new DataTable();
        // Price group -1 means all groups.
        string pricegroup_filter = "";
        if (price_group_id != -1)
        {
            pricegroup_filter = "AND t.PriceGroup = " + price_group_id.ToString();
        }

        // We need to collect all of the data first, regardless of cash account or not
        if (building == 0)
        {
            if (UseCashAccountAndAdults)
            {
                // Same StuCost and Units columns as the meal queries, limited to types 103 and
                // 105.
                string SQL = "SELECT t.TransactionType , x.LunchTransactionTypeDescription AS TransactionDescription , " +
                             "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                             "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                             "FROM " + SQL_Transactions + " t " +
                             "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                             "JOIN " + ZENRETIX_TransactionsTable + " x ON t.TransactionType = x.LunchTransactionType " +
                             "WHERE t.TransactionType IN (103, 105) " +
                             "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                             "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                             "GROUP BY t.TransactionType, x.LunchTransactionTypeDescription, t.Amount, t.PriceGroup;";
                // Student rows for all buildings.
                dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL));

                // Check each cash account
                short numSites = (short)Session["numOfZENRETIX_Buildings"];
                // Cash tables of each non-"000" building go into the same holder, so milk cash
                // rows get no separate label.
                for (int i = 0; i < numSites; i++)
                {
                    string SQL_BuildingTable = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                    string building_number = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                    SQL_BuildingTable = building_number + "_" + SQL_BuildingTable;

                    // exclude district...
                    if (building_number != "000")
                    {
                        // Cash version of the milk query, with the description join but no student
                        // join.
                        SQL = "SELECT t.TransactionType , x.LunchTransactionTypeDescription AS TransactionDescription , " +
                              "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                              "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                              "FROM " + SQL_BuildingTable + " t " +
                              "JOIN " + ZENRETIX_TransactionsTable + " x ON t.TransactionType = x.LunchTransactionType " +
                              "WHERE t.TransactionType IN (103, 105) " +
                              "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                              "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                              "GROUP BY t.TransactionType, x.LunchTransactionTypeDescription, t.Amount, t.PriceGroup;";
                        dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL));
                    } // end - if building != 000
                } // end - for i
            }
            else
            {
                // Narrowed range across buildings: grade filter, no cash tables.
                string SQL = "SELECT t.TransactionType , x.LunchTransactionTypeDescription AS TransactionDescription , " +
                             "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                             "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                             "FROM " + SQL_Transactions + " t " +
                             "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                             "JOIN " + ZENRETIX_TransactionsTable + " x ON t.TransactionType = x.LunchTransactionType " +
                             "WHERE t.TransactionType IN (103, 105) " +
                             "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                             "" + SQL_grade_filter + " " +
                             "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                             "GROUP BY t.TransactionType, x.LunchTransactionTypeDescription, t.Amount, t.PriceGroup;";
                dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL));
            }
        }
        else if (building == -1) // get only the cash accounts of every building
        {
            // Check each cash account
            short numSites = (short)Session["numOfZENRETIX_Buildings"];
            // Cash-only mode for breakfast milk.
            for (int i = 0; i < numSites; i++)
            {
                string SQL_BuildingTable = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                string building_number = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                SQL_BuildingTable = building_number + "_" + SQL_BuildingTable;

                // exclude district...
                if (building_number != "000")
                {
                    // The same milk query against each building's cash table.
                    string SQL = "SELECT t.TransactionType , x.LunchTransactionTypeDescription AS TransactionDescription , " +
                               "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                               "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                               "FROM " + SQL_BuildingTable + " t " +
                               "JOIN " + ZENRETIX_TransactionsTable + " x ON t.TransactionType = x.LunchTransactionType " +
                               "WHERE t.TransactionType IN (103, 105) " +
                               "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                               "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                               "GROUP BY t.TransactionType, x.LunchTransactionTypeDescription, t.Amount, t.PriceGroup;";
                    dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL));
                } // end - if building != 000
            } // end - for i
        }
        else
        {
            if (UseCashAccountAndAdults)
            {
                // One building, full range: building and resident-status filters on student rows.
                string SQL = "SELECT t.TransactionType , x.LunchTransactionTypeDescription AS TransactionDescription , " +
                             "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                             "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                             "FROM " + SQL_Transactions + " t " +
                             "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                             "JOIN " + ZENRETIX_TransactionsTable + " x ON t.TransactionType = x.LunchTransactionType " +
                             "WHERE t.TransactionType IN (103, 105) " +
                             "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                             "AND s.DbBuildingnumber = " + building.ToString() + " " +
                             specialResStatusAddFilter + " " +
                             "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                             "GROUP BY t.TransactionType, x.LunchTransactionTypeDescription, t.Amount, t.PriceGroup;";
                // Then that building's own cash table.
                dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL));

                // Handle cash account counts...
                // -----------------------------
                // Collect transaction types and data
                string SQL_BuildingTable = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                // The cash table name is built from the padded building number.
                SQL_BuildingTable = building.ToString().PadLeft(3, '0') + "_" + SQL_BuildingTable;

                // Cash milk rows for the chosen building.
                SQL = "SELECT t.TransactionType , x.LunchTransactionTypeDescription AS TransactionDescription , " +
                      "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                      "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                      "FROM " + SQL_BuildingTable + " t " +
                      "JOIN " + ZENRETIX_TransactionsTable + " x ON t.TransactionType = x.LunchTransactionType " +
                      "WHERE t.TransactionType IN (103, 105) " +
                      "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                      "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                      "GROUP BY t.TransactionType, x.LunchTransactionTypeDescription, t.Amount, t.PriceGroup;";
                dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL));
            }
            else
            {
                // One building, narrowed range: grade, building and status filters only.
                string SQL = "SELECT t.TransactionType , x.LunchTransactionTypeDescription AS TransactionDescription , " +
                             "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                             "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                             "FROM " + SQL_Transactions + " t " +
                             "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                             "JOIN " + ZENRETIX_TransactionsTable + " x ON t.TransactionType = x.LunchTransactionType " +
                             "WHERE t.TransactionType IN (103, 105) " +
                             "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                             "" + SQL_grade_filter + " " +
                             "AND s.DbBuildingnumber = " + building.ToString() + " " +
                             specialResStatusAddFilter + " " +
                             "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                             "GROUP BY t.TransactionType, x.LunchTransactionTypeDescription, t.Amount, t.PriceGroup;";
                dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL));
            } // end - if/else UseCashAccountAndAdults

        } // end - else !cash all accounts

        //------------
        // ORGANIZE :
        //------------
        DataTable dt_results_transactiontypes2 = new DataTable();
        // Compiled rows reuse the query's columns when any rows exist.
        if (dt_results_transactiontypes.Rows.Count > 0)
        {
            dt_results_transactiontypes2 = dt_results_transactiontypes.Clone();
        }

        DataView tempview_transactiontypes = dt_results_transactiontypes.DefaultView;
        DataTable dt_distinct_transactiontypes = new DataTable();
        if (dt_results_transactiontypes.Rows.Count > 0)
        {
            // One line per milk type and description.
            dt_distinct_transactiontypes = Common_thread_safe.SelectDistinct(tempview_transactiontypes.ToTable(), "TransactionType", "TransactionDescription");
        }

        for (int i = 0; i < dt_distinct_transactiontypes.Rows.Count; i++)
        {
            int TransactionType = System.Convert.ToInt32(dt_distinct_transactiontypes.Rows[i]["TransactionType"]);
            string TransactionDescription = dt_distinct_transactiontypes.Rows[i]["TransactionDescription"].ToString();

            // Every grouped row of the type, across amounts and price groups, including cash rows.
            DataRow[] dr_matches = dt_results_transactiontypes.Select("TransactionType=" + TransactionType.ToString());

            int Sum_Units = 0;
            double Sum_IndividualValue = 0.00;
            double Sum_StateValue = 0.00;
            double Sum_FederalValue = 0.00;

            foreach (DataRow dr in dr_matches)
            {
                int PriceGroup = System.Convert.ToInt16(dr["PriceGroup"]);
                int Units = System.Convert.ToInt32(dr["Units"]);
                Sum_Units = Sum_Units + Units;

                double IndividualValue = System.Convert.ToDouble(dr["StuCost"]);
                // Units times per-unit cost, as in the meal sections.
                Sum_IndividualValue = Sum_IndividualValue + (Units * IndividualValue);

                double state_cost;
                double fed_cost;
                // Milk rates are rows 3 and 5 of the breakfast price table; other types get zero.
                GetReimburseRates_BreakfastExtraMilk(TransactionType, PriceGroup, out state_cost, out fed_cost);
                Sum_StateValue = Sum_StateValue + (Units * state_cost);
                Sum_FederalValue = Sum_FederalValue + (Units * fed_cost);
            }

            // One compiled line per milk type.
            DataRow temprow = dt_results_transactiontypes2.NewRow();
            temprow["TransactionType"] = TransactionType;
            temprow["TransactionDescription"] = TransactionDescription;
            temprow["Units"] = Sum_Units;
            temprow["Value"] = Sum_IndividualValue;
            temprow["StateValue"] = Sum_StateValue;
            temprow["FederalValue"] = Sum_FederalValue;

            dt_results_transactiontypes2.Rows.Add(temprow);
        }

        DataTable dt_results_transfer2 = new DataTable();
        // The same typed repeater table as the meal sections.
        dt_results_transfer2.Columns.Add(new DataColumn("TransactionType", System.Type.GetType("System.Int32")));
        dt_results_transfer2.Columns.Add(new DataColumn("TransactionDescription", System.Type.GetType("System.String")));
        dt_results_transfer2.Columns.Add(new DataColumn("Units", System.Type.GetType("System.Int32")));
        dt_results_transfer2.Columns.Add(new DataColumn("IndividualValue", System.Type.GetType("System.Double")));
        dt_results_transfer2.Columns.Add(new DataColumn("StateValue", System.Type.GetType("System.Double")));
        dt_results_transfer2.Columns.Add(new DataColumn("FederalValue", System.Type.GetType("System.Double")));
        dt_results_transfer2.Columns.Add(new DataColumn("TotalValue", System.Type.GetType("System.Double")));

        if (dt_results_transactiontypes2.Rows.Count > 0)
        {
            for (int i = 0; i < dt_results_transactiontypes2.Rows.Count; i++)
            {
                DataRow templine2 = dt_results_transfer2.NewRow();
                templine2["TransactionType"] = dt_results_transactiontypes2.Rows[i]["TransactionType"];
                templine2["TransactionDescription"] = dt_results_transactiontypes2.Rows[i]["TransactionDescription"].ToString();
                templine2["Units"] = dt_results_transactiontypes2.Rows[i]["Units"];
                templine2["IndividualValue"] = dt_results_transactiontypes2.Rows[i]["Value"];
                templine2["StateValue"] = dt_results_transactiontypes2.Rows[i]["StateValue"];
                templine2["FederalValue"] = dt_results_transactiontypes2.Rows[i]["FederalValue"];
                // Total per line: individual plus state plus federal value.
                templine2["TotalValue"] = System.Convert.ToDouble(dt_results_transactiontypes2.Rows[i]["Value"]) + System.Convert.ToDouble(dt_results_transactiontypes2.Rows[i]["StateValue"]) + System.Convert.ToDouble(dt_results_transactiontypes2.Rows[i]["FederalValue"]);

                dt_results_transfer2.Rows.Add(templine2);
            }

            // Calculate column totals...
            DataRow temprow2 = dt_results_totals.NewRow();
            // Sums over the milk lines.
            temprow2["UnitsTotal"] = dt_results_transfer2.Compute("SUM(Units)", "");
            temprow2["IndividualValueTotal"] = dt_results_transfer2.Compute("SUM(IndividualValue)", "");
            temprow2["StateValueTotal"] = dt_results_transfer2.Compute("SUM(StateValue)", "");
            temprow2["FederalValueTotal"] = dt_results_transfer2.Compute("SUM(FederalValue)", "");
            temprow2["TotalValueTotal"] = dt_results_transfer2.Compute("SUM(TotalValue)", "");
            dt_results_totals.Rows.Add(temprow2);

            // Breakfast milk totals in number and "$" format for the footer and grand totals.
            hdn_unit_total_breakfast_extra_milk.Value = dt_results_totals.Rows[0]["UnitsTotal"].ToString();
            hdn_individual_total_breakfast_extra_milk.Value = string.Format("${0:f2}", System.Convert.ToDouble(dt_results_totals.Rows[0]["IndividualValueTotal"]));
            hdn_state_total_breakfast_extra_milk.Value = string.Format("${0:f2}", System.Convert.ToDouble(dt_results_totals.Rows[0]["StateValueTotal"]));
            hdn_federal_total_breakfast_extra_milk.Value = string.Format("${0:f2}", System.Convert.ToDouble(dt_results_totals.Rows[0]["FederalValueTotal"]));
            hdn_total_total_breakfast_extra_milk.Value = string.Format("${0:f2}", System.Convert.ToDouble(dt_results_totals.Rows[0]["TotalValueTotal"]));
            // Milk lines also enable printing.
            EnablePrintButton = true;
            ph_grand_totals.Visible = true;
        }
        else
        {
            // Empty result: parsable zeros.
            hdn_unit_total_breakfast_extra_milk.Value = "0";
            hdn_individual_total_breakfast_extra_milk.Value = "$0.00";
            hdn_state_total_breakfast_extra_milk.Value = "$0.00";
            hdn_federal_total_breakfast_extra_milk.Value = "$0.00";
            hdn_total_total_breakfast_extra_milk.Value = "$0.00";
        }
        // Bound after its hidden fields are set.
        rpt_breakfast_extra_milk.DataSource = dt_results_transfer2;
        rpt_breakfast_extra_milk.DataBind();

    } // end - ComputeBreakfastExtraMilk

    /// <summary>
    /// Lunch extra-milk section for types 203 and 205. It is built like ComputeBreakfastExtraMilk
    /// but takes rates from rows 3 and 5 of the lunch price table, and writes the lunch milk hidden
    /// fields and repeater.
    /// </summary>
    protected void ComputeLunchExtraMilk(int building, int price_group_id, int grade_from, int grade_to, string date_from, string date_to, bool UseCashAccountAndAdults, ref bool EnablePrintButton, string specialResStatusAddFilter, string SQL_grade_filter)
    {
        // Same table names as the breakfast milk method.
        string SQL_StudentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string SQL_Transactions = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
        string ZENRETIX_TransactionsTable = "static_lunchtransactiontypes";

        // Calculate totals to show at the bottom
        DataTable dt_results_totals = new DataTable();
        dt_results_totals.Columns.Add(new DataColumn("UnitsTotal", System.Type.GetType("System.Int32")));
        dt_results_totals.Columns.Add(new DataColumn("IndividualValueTotal", System.Type.GetType("System.Double")));
        dt_results_totals.Columns.Add(new DataColumn("StateValueTotal", System.Type.GetType("System.Double")));
        dt_results_totals.Columns.Add(new DataColumn("FederalValueTotal", System.Type.GetType("System.Double")));
        dt_results_totals.Columns.Add(new DataColumn("TotalValueTotal", System.Type.GetType("System.Double")));

        // Get Raw Data...
        // ---------------

        DataTable dt_results_transactiontypes = new DataTable();
        // Price group -1 keeps all groups.
        string pricegroup_filter = "";
        if (price_group_id != -1)
        {
            pricegroup_filter = "AND t.PriceGroup = " + price_group_id.ToString();
        }

        // We need to collect all of the data first, regardless of cash account or not
        if (building == 0)
        {
            if (UseCashAccountAndAdults)
            {
                // Lunch milk types 203 and 205 across all buildings' students.
                string SQL = "SELECT t.TransactionType , x.LunchTransactionTypeDescription AS TransactionDescription , " +
                             "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                             "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                             "FROM " + SQL_Transactions + " t " +
                             "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                             "JOIN " + ZENRETIX_TransactionsTable + " x ON t.TransactionType = x.LunchTransactionType " +
                             "WHERE t.TransactionType IN (203, 205) " +
                             "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                             "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                             "GROUP BY t.TransactionType, x.LunchTransactionTypeDescription, t.Amount, t.PriceGroup;";
                // Merged into the single holder.
                dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL));

                // Check each cash account
                short numSites = (short)Session["numOfZENRETIX_Buildings"];
                // Each non-"000" building's cash table follows into the same holder.
                for (int i = 0; i < numSites; i++)
                {
                    string SQL_BuildingTable = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                    string building_number = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                    SQL_BuildingTable = building_number + "_" + SQL_BuildingTable;

                    // exclude district...
                    if (building_number != "000")
                    {
                        // Cash query for lunch milk.
                        SQL = "SELECT t.TransactionType , x.LunchTransactionTypeDescription AS TransactionDescription , " +
                              "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                              "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                              "FROM " + SQL_BuildingTable + " t " +
                              "JOIN " + ZENRETIX_TransactionsTable + " x ON t.TransactionType = x.LunchTransactionType " +
                              "WHERE t.TransactionType IN (203, 205) " +
                              "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                              "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                              "GROUP BY t.TransactionType, x.LunchTransactionTypeDescription, t.Amount, t.PriceGroup;";
                        dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL));
                    } // end - if building != 000
                } // end - for i
            }
            else
            {
                // Narrowed range: grade filter, students only.
                string SQL = "SELECT t.TransactionType , x.LunchTransactionTypeDescription AS TransactionDescription , " +
                             "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                             "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                             "FROM " + SQL_Transactions + " t " +
                             "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                             "JOIN " + ZENRETIX_TransactionsTable + " x ON t.TransactionType = x.LunchTransactionType " +
                             "WHERE t.TransactionType IN (203, 205) " +
                             "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                             "" + SQL_grade_filter + " " +
                             "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                             "GROUP BY t.TransactionType, x.LunchTransactionTypeDescription, t.Amount, t.PriceGroup;";
                dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL));
            }
        }
        else if (building == -1) // get only the cash accounts of every building
        {
            // Check each cash account
            short numSites = (short)Session["numOfZENRETIX_Buildings"];
            // Cash-only mode reads each building's cash table.
            for (int i = 0; i < numSites; i++)
            {
                string SQL_BuildingTable = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                string building_number = Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number.PadLeft(3, '0');
                SQL_BuildingTable = building_number + "_" + SQL_BuildingTable;

                // exclude district...
                if (building_number != "000")
                {
                    // Per-building cash query for lunch milk.
                    string SQL = "SELECT t.TransactionType , x.LunchTransactionTypeDescription AS TransactionDescription , " +
                               "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                               "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                               "FROM " + SQL_BuildingTable + " t " +
                               "JOIN " + ZENRETIX_TransactionsTable + " x ON t.TransactionType = x.LunchTransactionType " +
                               "WHERE t.TransactionType IN (203, 205) " +
                               "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                               "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                               "GROUP BY t.TransactionType, x.LunchTransactionTypeDescription, t.Amount, t.PriceGroup;";
                    dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL));
                } // end - if building != 000
            } // end - for i
        }
        else
        {
            if (UseCashAccountAndAdults)
            {
                // One building, full range: student rows with building and status filters.
                string SQL = "SELECT t.TransactionType , x.LunchTransactionTypeDescription AS TransactionDescription , " +
                             "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                             "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                             "FROM " + SQL_Transactions + " t " +
                             "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                             "JOIN " + ZENRETIX_TransactionsTable + " x ON t.TransactionType = x.LunchTransactionType " +
                             "WHERE t.TransactionType IN (203, 205) " +
                             "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                             "AND s.DbBuildingnumber = " + building.ToString() + " " +
                             specialResStatusAddFilter + " " +
                             "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                             "GROUP BY t.TransactionType, x.LunchTransactionTypeDescription, t.Amount, t.PriceGroup;";
                // Then the building's cash rows.
                dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL));

                // Handle cash account counts...
                // -----------------------------
                // Collect transaction types and data
                string SQL_BuildingTable = SqlTableDefinitions.GetAYearTablename("CashAccounts");
                // The padded building number gives the cash table name.
                SQL_BuildingTable = building.ToString().PadLeft(3, '0') + "_" + SQL_BuildingTable;

                // Lunch milk from that cash table.
                SQL = "SELECT t.TransactionType , x.LunchTransactionTypeDescription AS TransactionDescription , " +
                      "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                      "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                      "FROM " + SQL_BuildingTable + " t " +
                      "JOIN " + ZENRETIX_TransactionsTable + " x ON t.TransactionType = x.LunchTransactionType " +
                      "WHERE t.TransactionType IN (203, 205) " +
                      "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                      "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                      "GROUP BY t.TransactionType, x.LunchTransactionTypeDescription, t.Amount, t.PriceGroup;";
                dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL));
            }
            else
            {
                // One building, narrowed range: student rows only.
                string SQL = "SELECT t.TransactionType , x.LunchTransactionTypeDescription AS TransactionDescription , " +
                             "FORMAT(IFNULL(t.Amount, 0.00) * -1 / 100, 2) AS StuCost , COUNT(t.AutoSequenceID) AS Units , " +
                             "0.00 AS Value , 0.00 AS StateValue , 0.00 AS FederalValue , t.PriceGroup " +
                             "FROM " + SQL_Transactions + " t " +
                             "JOIN " + SQL_StudentTable + " s ON t.StuRefNum = s.StuRefNum " +
                             "JOIN " + ZENRETIX_TransactionsTable + " x ON t.TransactionType = x.LunchTransactionType " +
                             "WHERE t.TransactionType IN (203, 205) " +
                             "AND t.IsBeenDeleted = 0 " + pricegroup_filter + " " +
                             "" + SQL_grade_filter + " " +
                             "AND s.DbBuildingnumber = " + building.ToString() + " " +
                             specialResStatusAddFilter + " " +
                             "AND DATE(t.TransactionDate) BETWEEN '" + date_from + "' AND '" + date_to + "' " +
                             "GROUP BY t.TransactionType, x.LunchTransactionTypeDescription, t.Amount, t.PriceGroup;";
                dt_results_transactiontypes.Merge(DataAccess.RunSqlQuerywithDataTable(SQL));
            } // end - if/else UseCashAccountAndAdults

        } // end - else !cash all accounts


        //------------
        // ORGANIZE :
        //------------
        DataTable dt_results_transactiontypes2 = new DataTable();
        // Schema taken from the query result when rows exist.
        if (dt_results_transactiontypes.Rows.Count > 0)
        {
            dt_results_transactiontypes2 = dt_results_transactiontypes.Clone();
        }

        DataView tempview_transactiontypes = dt_results_transactiontypes.DefaultView;
        DataTable dt_distinct_transactiontypes = new DataTable();
        if (dt_results_transactiontypes.Rows.Count > 0)
        {
            // Distinct milk types drive the lines.
            dt_distinct_transactiontypes = Common_thread_safe.SelectDistinct(tempview_transactiontypes.ToTable(), "TransactionType", "TransactionDescription");
        }

        for (int i = 0; i < dt_distinct_transactiontypes.Rows.Count; i++)
        {
            int TransactionType = System.Convert.ToInt32(dt_distinct_transactiontypes.Rows[i]["TransactionType"]);
            string TransactionDescription = dt_distinct_transactiontypes.Rows[i]["TransactionDescription"].ToString();

            DataRow[] dr_matches = dt_results_transactiontypes.Select("TransactionType=" + TransactionType.ToString());

            int Sum_Units = 0;
            double Sum_IndividualValue = 0.00;
            double Sum_StateValue = 0.00;
            double Sum_FederalValue = 0.00;

            foreach (DataRow dr in dr_matches)
            {
                int PriceGroup = System.Convert.ToInt16(dr["PriceGroup"]);
                int Units = System.Convert.ToInt32(dr["Units"]);
                Sum_Units = Sum_Units + Units;

                double IndividualValue = System.Convert.ToDouble(dr["StuCost"]);
                Sum_IndividualValue = Sum_IndividualValue + (Units * IndividualValue);

                double state_cost;
                double fed_cost;
                // Rows 3 and 5 of the lunch price table value types 203 and 205.
                GetReimburseRates_LunchExtraMilk(TransactionType, PriceGroup, out state_cost, out fed_cost);
                Sum_StateValue = Sum_StateValue + (Units * state_cost);
                Sum_FederalValue = Sum_FederalValue + (Units * fed_cost);
            }

            DataRow temprow = dt_results_transactiontypes2.NewRow();
            temprow["TransactionType"] = TransactionType;
            temprow["TransactionDescription"] = TransactionDescription;
            temprow["Units"] = Sum_Units;
            temprow["Value"] = Sum_IndividualValue;
            temprow["StateValue"] = Sum_StateValue;
            temprow["FederalValue"] = Sum_FederalValue;

            dt_results_transactiontypes2.Rows.Add(temprow);
        }

        DataTable dt_results_transfer2 = new DataTable();
        // Typed table for rpt_lunch_extra_milk.
        dt_results_transfer2.Columns.Add(new DataColumn("TransactionType", System.Type.GetType("System.Int32")));
        dt_results_transfer2.Columns.Add(new DataColumn("TransactionDescription", System.Type.GetType("System.String")));
        dt_results_transfer2.Columns.Add(new DataColumn("Units", System.Type.GetType("System.Int32")));
        dt_results_transfer2.Columns.Add(new DataColumn("IndividualValue", System.Type.GetType("System.Double")));
        dt_results_transfer2.Columns.Add(new DataColumn("StateValue", System.Type.GetType("System.Double")));
        dt_results_transfer2.Columns.Add(new DataColumn("FederalValue", System.Type.GetType("System.Double")));
        dt_results_transfer2.Columns.Add(new DataColumn("TotalValue", System.Type.GetType("System.Double")));

        if (dt_results_transactiontypes2.Rows.Count > 0)
        {
            for (int i = 0; i < dt_results_transactiontypes2.Rows.Count; i++)
            {
                DataRow templine2 = dt_results_transfer2.NewRow();
                templine2["TransactionType"] = dt_results_transactiontypes2.Rows[i]["TransactionType"];
                templine2["TransactionDescription"] = dt_results_transactiontypes2.Rows[i]["TransactionDescription"].ToString();
                templine2["Units"] = dt_results_transactiontypes2.Rows[i]["Units"];
                templine2["IndividualValue"] = dt_results_transactiontypes2.Rows[i]["Value"];
                templine2["StateValue"] = dt_results_transactiontypes2.Rows[i]["StateValue"];
                templine2["FederalValue"] = dt_results_transactiontypes2.Rows[i]["FederalValue"];
                // Line total as in the other sections.
                templine2["TotalValue"] = System.Convert.ToDouble(dt_results_transactiontypes2.Rows[i]["Value"]) + System.Convert.ToDouble(dt_results_transactiontypes2.Rows[i]["StateValue"]) + System.Convert.ToDouble(dt_results_transactiontypes2.Rows[i]["FederalValue"]);

                dt_results_transfer2.Rows.Add(templine2);
            }

            // Calculate column totals...
            DataRow temprow2 = dt_results_totals.NewRow();
            // Sums over all lunch milk lines.
            temprow2["UnitsTotal"] = dt_results_transfer2.Compute("SUM(Units)", "");
            temprow2["IndividualValueTotal"] = dt_results_transfer2.Compute("SUM(IndividualValue)", "");
            temprow2["StateValueTotal"] = dt_results_transfer2.Compute("SUM(StateValue)", "");
            temprow2["FederalValueTotal"] = dt_results_transfer2.Compute("SUM(FederalValue)", "");
            temprow2["TotalValueTotal"] = dt_results_transfer2.Compute("SUM(TotalValue)", "");
            dt_results_totals.Rows.Add(temprow2);

            // Last of the six categories to set its hidden fields before btn_search_Click reads
            // them all.
            hdn_unit_total_lunch_extra_milk.Value = dt_results_totals.Rows[0]["UnitsTotal"].ToString();
            hdn_individual_total_lunch_extra_milk.Value = string.Format("${0:f2}", System.Convert.ToDouble(dt_results_totals.Rows[0]["IndividualValueTotal"]));
            hdn_state_total_lunch_extra_milk.Value = string.Format("${0:f2}", System.Convert.ToDouble(dt_results_totals.Rows[0]["StateValueTotal"]));
            hdn_federal_total_lunch_extra_milk.Value = string.Format("${0:f2}", System.Convert.ToDouble(dt_results_totals.Rows[0]["FederalValueTotal"]));
            hdn_total_total_lunch_extra_milk.Value = string.Format("${0:f2}", System.Convert.ToDouble(dt_results_totals.Rows[0]["TotalValueTotal"]));
            // Lunch milk data enables printing too.
            EnablePrintButton = true;
            ph_grand_totals.Visible = true;
        }
        else
        {
            // Zero strings keep ComputeGrandTotals parsing when there are no lunch milk lines.
            hdn_unit_total_lunch_extra_milk.Value = "0";
            hdn_individual_total_lunch_extra_milk.Value = "$0.00";
            hdn_state_total_lunch_extra_milk.Value = "$0.00";
            hdn_federal_total_lunch_extra_milk.Value = "$0.00";
            hdn_total_total_lunch_extra_milk.Value = "$0.00";
        }
        // Its footer handler reads the lunch milk hidden fields during this bind.
        rpt_lunch_extra_milk.DataSource = dt_results_transfer2;
        rpt_lunch_extra_milk.DataBind();

    } // end - ComputeLunchExtraMilk



    // ITEM DATABOUND
    // --------------
    protected void rpt_breakfast_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Runs for each repeater item and acts only on the footer. Items already holds the data
        // items by the time the footer is created, so a count below 1 means the bound table had no
        // rows. The footer controls are found by ID, so those IDs must exist in the footer
        // template.
        if (((Repeater)sender).Items.Count < 1)
        {
            // If there is no data, then we don't want the compute sums gadget rpt footer.
            if (e.Item.ItemType == ListItemType.Footer)
            {
                // Without data the "no data" label shows and the totals placeholder hides.
                Label lbl_no_data = (Label)e.Item.FindControl("lbl_no_data_a");
                lbl_no_data.Visible = true;
                PlaceHolder ph_totals = (PlaceHolder)e.Item.FindControl("ph_breakfast_totals");
                ph_totals.Visible = false;
            }
        }
        else
        {
            // If there is data, then we want the compute sums gadget rpt footer.
            if (e.Item.ItemType == ListItemType.Footer)
            {
                // Copies the breakfast totals that ComputeBreakfast stored just before DataBind.
                Label lbl_unit = (Label)e.Item.FindControl("lbl_unit_total_breakfast");
                lbl_unit.Text = hdn_unit_total_breakfast.Value;

                Label lbl_individual = (Label)e.Item.FindControl("lbl_individual_total_breakfast");
                lbl_individual.Text = hdn_individual_total_breakfast.Value;

                Label lbl_state = (Label)e.Item.FindControl("lbl_state_total_breakfast");
                lbl_state.Text = hdn_state_total_breakfast.Value;

                Label lbl_federal = (Label)e.Item.FindControl("lbl_federal_total_breakfast");
                lbl_federal.Text = hdn_federal_total_breakfast.Value;

                Label lbl_total = (Label)e.Item.FindControl("lbl_total_total_breakfast");
                lbl_total.Text = hdn_total_total_breakfast.Value;

                PlaceHolder ph_totals = (PlaceHolder)e.Item.FindControl("ph_breakfast_totals");
                ph_totals.Visible = true;
            }
        }

        // Checked for the footer whether or not there was data, so a narrowed grade range always
        // shows the warning.
        if (System.Convert.ToInt32(hdn_use_cash_account_and_adults.Value) == 0 && e.Item.ItemType == ListItemType.Footer)
        {
            // Display the warning label since they did not check the cash account with adults.
            Label lbl_warning = (Label)e.Item.FindControl("lbl_warning");
            lbl_warning.Visible = true;
        }
    } // end - rpt_breakfast_ItemDataBound

    protected void rpt_lunch_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Same footer logic for lunch, reading the lunch hidden fields.
        if (((Repeater)sender).Items.Count < 1)
        {
            // If there is no data, then we don't want the compute sums gadget rpt footer.
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl_no_data = (Label)e.Item.FindControl("lbl_no_data_a");
                lbl_no_data.Visible = true;
                PlaceHolder ph_totals = (PlaceHolder)e.Item.FindControl("ph_lunch_totals");
                ph_totals.Visible = false;
            }
        }
        else
        {
            // If there is data, then we want the compute sums gadget rpt footer.
            if (e.Item.ItemType == ListItemType.Footer)
            {
                // Lunch totals in their "$" formats.
                Label lbl_unit = (Label)e.Item.FindControl("lbl_unit_total_lunch");
                lbl_unit.Text = hdn_unit_total_lunch.Value;

                Label lbl_individual = (Label)e.Item.FindControl("lbl_individual_total_lunch");
                lbl_individual.Text = hdn_individual_total_lunch.Value;

                Label lbl_state = (Label)e.Item.FindControl("lbl_state_total_lunch");
                lbl_state.Text = hdn_state_total_lunch.Value;

                Label lbl_federal = (Label)e.Item.FindControl("lbl_federal_total_lunch");
                lbl_federal.Text = hdn_federal_total_lunch.Value;

                Label lbl_total = (Label)e.Item.FindControl("lbl_total_total_lunch");
                lbl_total.Text = hdn_total_total_lunch.Value;

                PlaceHolder ph_totals = (PlaceHolder)e.Item.FindControl("ph_lunch_totals");
                ph_totals.Visible = true;
            }
        }

        // The grade-mismatch warning applies to the lunch section too.
        if (System.Convert.ToInt32(hdn_use_cash_account_and_adults.Value) == 0 && e.Item.ItemType == ListItemType.Footer)
        {
            // Display the warning label since they did not check the cash account with adults.
            Label lbl_warning = (Label)e.Item.FindControl("lbl_warning");
            lbl_warning.Visible = true;
        }
    } // end - rpt_lunch_ItemDataBound

    protected void rpt_breakfast_ala_carte_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Footer handling for breakfast à la carte, including the "no data" case.
        if (((Repeater)sender).Items.Count < 1)
        {
            // If there is no data, then we don't want the compute sums gadget rpt footer.
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl_no_data = (Label)e.Item.FindControl("lbl_no_data_a");
                lbl_no_data.Visible = true;
                PlaceHolder ph_totals = (PlaceHolder)e.Item.FindControl("ph_breakfast_ala_carte_totals");
                ph_totals.Visible = false;
            }
        }
        else
        {
            // If there is data, then we want the compute sums gadget rpt footer.
            if (e.Item.ItemType == ListItemType.Footer)
            {
                // The state and federal labels receive "$0.00", the only values the à la carte
                // method writes for them.
                Label lbl_unit = (Label)e.Item.FindControl("lbl_unit_total_breakfast_ala_carte");
                lbl_unit.Text = hdn_unit_total_breakfast_ala_carte.Value;

                Label lbl_individual = (Label)e.Item.FindControl("lbl_individual_total_breakfast_ala_carte");
                lbl_individual.Text = hdn_individual_total_breakfast_ala_carte.Value;

                Label lbl_state = (Label)e.Item.FindControl("lbl_state_total_breakfast_ala_carte");
                lbl_state.Text = hdn_state_total_breakfast_ala_carte.Value;

                Label lbl_federal = (Label)e.Item.FindControl("lbl_federal_total_breakfast_ala_carte");
                lbl_federal.Text = hdn_federal_total_breakfast_ala_carte.Value;

                Label lbl_total = (Label)e.Item.FindControl("lbl_total_total_breakfast_ala_carte");
                lbl_total.Text = hdn_total_total_breakfast_ala_carte.Value;

                PlaceHolder ph_totals = (PlaceHolder)e.Item.FindControl("ph_breakfast_ala_carte_totals");
                ph_totals.Visible = true;
            }
        }

        // Warning shown under the same flag condition.
        if (System.Convert.ToInt32(hdn_use_cash_account_and_adults.Value) == 0 && e.Item.ItemType == ListItemType.Footer)
        {
            // Display the warning label since they did not check the cash account with adults.
            Label lbl_warning = (Label)e.Item.FindControl("lbl_warning");
            lbl_warning.Visible = true;
        }
    } // end - rpt_breakfast_ala_carte_ItemDataBound

    protected void rpt_lunch_ala_carte_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Footer handling for lunch à la carte.
        if (((Repeater)sender).Items.Count < 1)
        {
            // If there is no data, then we don't want the compute sums gadget rpt footer.
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl_no_data = (Label)e.Item.FindControl("lbl_no_data_a");
                lbl_no_data.Visible = true;
                PlaceHolder ph_totals = (PlaceHolder)e.Item.FindControl("ph_lunch_ala_carte_totals");
                ph_totals.Visible = false;
            }
        }
        else
        {
            // If there is data, then we want the compute sums gadget rpt footer.
            if (e.Item.ItemType == ListItemType.Footer)
            {
                // Copies the lunch à la carte totals.
                Label lbl_unit = (Label)e.Item.FindControl("lbl_unit_total_lunch_ala_carte");
                lbl_unit.Text = hdn_unit_total_lunch_ala_carte.Value;

                Label lbl_individual = (Label)e.Item.FindControl("lbl_individual_total_lunch_ala_carte");
                lbl_individual.Text = hdn_individual_total_lunch_ala_carte.Value;

                Label lbl_state = (Label)e.Item.FindControl("lbl_state_total_lunch_ala_carte");
                lbl_state.Text = hdn_state_total_lunch_ala_carte.Value;

                Label lbl_federal = (Label)e.Item.FindControl("lbl_federal_total_lunch_ala_carte");
                lbl_federal.Text = hdn_federal_total_lunch_ala_carte.Value;

                Label lbl_total = (Label)e.Item.FindControl("lbl_total_total_lunch_ala_carte");
                lbl_total.Text = hdn_total_total_lunch_ala_carte.Value;

                PlaceHolder ph_totals = (PlaceHolder)e.Item.FindControl("ph_lunch_ala_carte_totals");
                ph_totals.Visible = true;
            }
        }

        // Mismatch warning for this section.
        if (System.Convert.ToInt32(hdn_use_cash_account_and_adults.Value) == 0 && e.Item.ItemType == ListItemType.Footer)
        {
            // Display the warning label since they did not check the cash account with adults.
            Label lbl_warning = (Label)e.Item.FindControl("lbl_warning");
            lbl_warning.Visible = true;
        }
    } // end - rpt_lunch_ala_carte_ItemDataBound

    protected void rpt_breakfast_extra_milk_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Footer handling for breakfast extra milk.
        if (((Repeater)sender).Items.Count < 1)
        {
            // If there is no data, then we don't want the compute sums gadget rpt footer.
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl_no_data = (Label)e.Item.FindControl("lbl_no_data_a");
                lbl_no_data.Visible = true;
                PlaceHolder ph_totals = (PlaceHolder)e.Item.FindControl("ph_breakfast_extra_milk_totals");
                ph_totals.Visible = false;
            }
        }
        else
        {
            // If there is data, then we want the compute sums gadget rpt footer.
            if (e.Item.ItemType == ListItemType.Footer)
            {
                // Copies the breakfast milk totals.
                Label lbl_unit = (Label)e.Item.FindControl("lbl_unit_total_breakfast_extra_milk");
                lbl_unit.Text = hdn_unit_total_breakfast_extra_milk.Value;

                Label lbl_individual = (Label)e.Item.FindControl("lbl_individual_total_breakfast_extra_milk");
                lbl_individual.Text = hdn_individual_total_breakfast_extra_milk.Value;

                Label lbl_state = (Label)e.Item.FindControl("lbl_state_total_breakfast_extra_milk");
                lbl_state.Text = hdn_state_total_breakfast_extra_milk.Value;

                Label lbl_federal = (Label)e.Item.FindControl("lbl_federal_total_breakfast_extra_milk");
                lbl_federal.Text = hdn_federal_total_breakfast_extra_milk.Value;

                Label lbl_total = (Label)e.Item.FindControl("lbl_total_total_breakfast_extra_milk");
                lbl_total.Text = hdn_total_total_breakfast_extra_milk.Value;

                PlaceHolder ph_totals = (PlaceHolder)e.Item.FindControl("ph_breakfast_extra_milk_totals");
                ph_totals.Visible = true;
            }
        }

        // Mismatch warning for breakfast milk.
        if (System.Convert.ToInt32(hdn_use_cash_account_and_adults.Value) == 0 && e.Item.ItemType == ListItemType.Footer)
        {
            // Display the warning label since they did not check the cash account with adults.
            Label lbl_warning = (Label)e.Item.FindControl("lbl_warning");
            lbl_warning.Visible = true;
        }
    } // end - rpt_breakfast_extra_milk_ItemDataBound

    protected void rpt_lunch_extra_milk_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Footer handling for lunch extra milk.
        if (((Repeater)sender).Items.Count < 1)
        {
            // If there is no data, then we don't want the compute sums gadget rpt footer.
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label lbl_no_data = (Label)e.Item.FindControl("lbl_no_data_a");
                lbl_no_data.Visible = true;
                PlaceHolder ph_totals = (PlaceHolder)e.Item.FindControl("ph_lunch_extra_milk_totals");
                ph_totals.Visible = false;
            }
        }
        else
        {
            // If there is data, then we want the compute sums gadget rpt footer.
            if (e.Item.ItemType == ListItemType.Footer)
            {
                // Copies the lunch milk totals.
                Label lbl_unit = (Label)e.Item.FindControl("lbl_unit_total_lunch_extra_milk");
                lbl_unit.Text = hdn_unit_total_lunch_extra_milk.Value;

                Label lbl_individual = (Label)e.Item.FindControl("lbl_individual_total_lunch_extra_milk");
                lbl_individual.Text = hdn_individual_total_lunch_extra_milk.Value;

                Label lbl_state = (Label)e.Item.FindControl("lbl_state_total_lunch_extra_milk");
                lbl_state.Text = hdn_state_total_lunch_extra_milk.Value;

                Label lbl_federal = (Label)e.Item.FindControl("lbl_federal_total_lunch_extra_milk");
                lbl_federal.Text = hdn_federal_total_lunch_extra_milk.Value;

                Label lbl_total = (Label)e.Item.FindControl("lbl_total_total_lunch_extra_milk");
                lbl_total.Text = hdn_total_total_lunch_extra_milk.Value;

                PlaceHolder ph_totals = (PlaceHolder)e.Item.FindControl("ph_lunch_extra_milk_totals");
                ph_totals.Visible = true;
            }
        }

        // Mismatch warning for lunch milk.
        if (System.Convert.ToInt32(hdn_use_cash_account_and_adults.Value) == 0 && e.Item.ItemType == ListItemType.Footer)
        {
            // Display the warning label since they did not check the cash account with adults.
            Label lbl_warning = (Label)e.Item.FindControl("lbl_warning");
            lbl_warning.Visible = true;
        }
    } // end - rpt_lunch_extra_milk_ItemDataBound



    /// <summary>
    /// Adds the six categories into the grand totals by parsing the hidden fields back to numbers.
    /// It depends on the formats the Compute methods write: plain integers for units and "$" plus a
    /// number for money. btn_search_Click calls it after all six have run.
    /// </summary>
    protected void ComputeGrandTotals()
    {
        // Units...
        int breakfast_units = System.Convert.ToInt32(hdn_unit_total_breakfast.Value);
        // Unit fields parse as integers; an empty or non-numeric field would throw here.
        int breakfast_ala_carte_units = System.Convert.ToInt32(hdn_unit_total_breakfast_ala_carte.Value);
        int breakfast_extra_milk_units = System.Convert.ToInt32(hdn_unit_total_breakfast_extra_milk.Value);

        int lunch_units = System.Convert.ToInt32(hdn_unit_total_lunch.Value);
        int lunch_ala_carte_units = System.Convert.ToInt32(hdn_unit_total_lunch_ala_carte.Value);
        int lunch_extra_milk_units = System.Convert.ToInt32(hdn_unit_total_lunch_extra_milk.Value);

        // Example: breakfast 120, lunch 200, à la carte 15 and 30, milk 4 and 6 give 375.
        int unit_grand_total = breakfast_units + breakfast_ala_carte_units + breakfast_extra_milk_units + 
                               lunch_units + lunch_ala_carte_units + lunch_extra_milk_units;
        lbl_unit_grand_total.Text = System.Convert.ToString(unit_grand_total);

        // Individual Values...
        double breakfast_value = System.Convert.ToDouble((System.Convert.ToString(hdn_individual_total_breakfast.Value)).Remove(0, 1));
        double breakfast_ala_carte_value = System.Convert.ToDouble((hdn_individual_total_breakfast_ala_carte.Value).Remove(0, 1));
        double breakfast_extra_milk_value = System.Convert.ToDouble((hdn_individual_total_breakfast_extra_milk.Value).Remove(0, 1));

        double lunch_value = System.Convert.ToDouble((hdn_individual_total_lunch.Value).Remove(0, 1));
        double lunch_ala_carte_value = System.Convert.ToDouble((hdn_individual_total_lunch_ala_carte.Value).Remove(0, 1));
        double lunch_extra_milk_value = System.Convert.ToDouble((hdn_individual_total_lunch_extra_milk.Value).Remove(0, 1));

        double individual_grand_total = breakfast_value + breakfast_ala_carte_value + breakfast_extra_milk_value + 
                                        lunch_value + lunch_ala_carte_value + lunch_extra_milk_value;
        // Formatted back with "$" and two decimals, like the category totals.
        lbl_individual_grand_total.Text = String.Format("${0:f2}", individual_grand_total);

        // Individual State Values...
        double breakfast_state_value = System.Convert.ToDouble((hdn_state_total_breakfast.Value).Remove(0, 1));
        // The state sums across the six categories; the à la carte parts are always zero.
        double breakfast_ala_carte_state_value = System.Convert.ToDouble((hdn_state_total_breakfast_ala_carte.Value).Remove(0, 1));
        double breakfast_extra_milk_state_value = System.Convert.ToDouble((hdn_state_total_breakfast_extra_milk.Value).Remove(0, 1));

        double lunch_state_value = System.Convert.ToDouble((hdn_state_total_lunch.Value).Remove(0, 1));
        double lunch_ala_carte_state_value = System.Convert.ToDouble((hdn_state_total_lunch_ala_carte.Value).Remove(0, 1));
        double lunch_extra_milk_state_value = System.Convert.ToDouble((hdn_state_total_lunch_extra_milk.Value).Remove(0, 1));

        double individual_grand_state_total = breakfast_state_value + breakfast_ala_carte_state_value + breakfast_extra_milk_state_value +
                                              lunch_state_value + lunch_ala_carte_state_value + lunch_extra_milk_state_value;
        // The state grand total uses the same "$" format.
        lbl_state_grand_total.Text = String.Format("${0:f2}", individual_grand_state_total);

        // Individual Federal Values...
        double breakfast_federal_value = System.Convert.ToDouble((hdn_federal_total_breakfast.Value).Remove(0, 1));
        // Federal sums parsed the same way.
        double breakfast_ala_carte_federal_value = System.Convert.ToDouble((hdn_federal_total_breakfast_ala_carte.Value).Remove(0, 1));
        double breakfast_extra_milk_federal_value = System.Convert.ToDouble((hdn_federal_total_breakfast_extra_milk.Value).Remove(0, 1));

        double lunch_federal_value = System.Convert.ToDouble((hdn_federal_total_lunch.Value).Remove(0, 1));
        double lunch_ala_carte_federal_value = System.Convert.ToDouble((hdn_federal_total_lunch_ala_carte.Value).Remove(0, 1));
        double lunch_extra_milk_federal_value = System.Convert.ToDouble((hdn_federal_total_lunch_extra_milk.Value).Remove(0, 1));

        double individual_grand_federal_total = breakfast_federal_value + breakfast_ala_carte_federal_value + breakfast_extra_milk_federal_value +
                                                lunch_federal_value + lunch_ala_carte_federal_value + lunch_extra_milk_federal_value;
        // The federal grand total label.
        lbl_federal_grand_total.Text = String.Format("${0:f2}", individual_grand_federal_total);

        // Total Values...
        double breakfast_total = System.Convert.ToDouble((hdn_total_total_breakfast.Value).Remove(0, 1));
        // Per-category totals that already combine individual, state and federal values.
        double breakfast_ala_carte_total = System.Convert.ToDouble((hdn_total_total_breakfast_ala_carte.Value).Remove(0, 1));
        double breakfast_extra_milk_total = System.Convert.ToDouble((hdn_total_total_breakfast_extra_milk.Value).Remove(0, 1));

        double lunch_total = System.Convert.ToDouble((hdn_total_total_lunch.Value).Remove(0, 1));
        double lunch_ala_carte_total = System.Convert.ToDouble((hdn_total_total_lunch_ala_carte.Value).Remove(0, 1));
        double lunch_extra_milk_total = System.Convert.ToDouble((hdn_total_total_lunch_extra_milk.Value).Remove(0, 1));

        double individual_grand_total_total = breakfast_total + breakfast_ala_carte_total + breakfast_extra_milk_total +
                                              lunch_total + lunch_ala_carte_total + lunch_extra_milk_total;
        // The overall value grand total.
        lbl_total_grand_total.Text = String.Format("${0:f2}", individual_grand_total_total);

        // The grand totals area shows the same grade-mismatch warning as the repeaters, driven by
        // the same flag.
        if (System.Convert.ToInt32(hdn_use_cash_account_and_adults.Value) == 0)
        {
            lbl_warning2.Visible = true;
        }
        else
        {
            lbl_warning2.Visible = false;
        }
    } // end - ComputeGrandTotals

    protected void ComputeFooterMealCounts(DataTable dt_footer, int grade_from, int grade_to)
    {
        // Modify column headers to specified grade range...
        gv_footer_totals.Columns[1].HeaderText = "KA";
        // Headers are reset on every search because the blanking below changes them, and grid
        // column settings survive postbacks; without this, a column blanked earlier would stay
        // blank. Columns 1 to 19 are KA, KB, KC, KD, EC, HK, KG and grades 1 to 12.
        gv_footer_totals.Columns[2].HeaderText = "KB";
        gv_footer_totals.Columns[3].HeaderText = "KC";
        gv_footer_totals.Columns[4].HeaderText = "KD";
        gv_footer_totals.Columns[5].HeaderText = "EC";
        gv_footer_totals.Columns[6].HeaderText = "HK";
        gv_footer_totals.Columns[7].HeaderText = "KG";
        gv_footer_totals.Columns[8].HeaderText = "1";
        gv_footer_totals.Columns[9].HeaderText = "2";
        gv_footer_totals.Columns[10].HeaderText = "3";
        gv_footer_totals.Columns[11].HeaderText = "4";
        gv_footer_totals.Columns[12].HeaderText = "5";
        gv_footer_totals.Columns[13].HeaderText = "6";
        gv_footer_totals.Columns[14].HeaderText = "7";
        gv_footer_totals.Columns[15].HeaderText = "8";
        gv_footer_totals.Columns[16].HeaderText = "9";
        gv_footer_totals.Columns[17].HeaderText = "10";
        gv_footer_totals.Columns[18].HeaderText = "11";
        gv_footer_totals.Columns[19].HeaderText = "12";

        // Calculate footer counts
        // -----------------------
        DataRow dr_footer = dt_footer.NewRow();
        // The third row holds breakfast plus lunch. It starts with the same placeholders, which
        // survive in any column where both rows are ".".
        dr_footer["Name"] = "Total";
        dr_footer["Grade0_KA"] = ".";
        dr_footer["Grade0_KB"] = ".";
        dr_footer["Grade0_KC"] = ".";
        dr_footer["Grade0_KD"] = ".";
        dr_footer["Grade0_EC"] = ".";
        dr_footer["Grade0_HK"] = ".";
        dr_footer["Grade0_KG"] = ".";
        dr_footer["Grade1"] = ".";
        dr_footer["Grade2"] = ".";
        dr_footer["Grade3"] = ".";
        dr_footer["Grade4"] = ".";
        dr_footer["Grade5"] = ".";
        dr_footer["Grade6"] = ".";
        dr_footer["Grade7"] = ".";
        dr_footer["Grade8"] = ".";
        dr_footer["Grade9"] = ".";
        dr_footer["Grade10"] = ".";
        dr_footer["Grade11"] = ".";
        dr_footer["Grade12"] = ".";
        dr_footer["SubTotal"] = "0";
        dr_footer["Adult"] = ".";
        dr_footer["Other"] = ".";
        dr_footer["Total"] = "0";

        // Added as row 2. The code below assumes rows 0 and 1 are breakfast and lunch.
        dt_footer.Rows.Add(dr_footer);

        // Take into account insufficient pricing for Kindergarten groups
        if (dt_footer.Rows[0]["Grade0_KA"].ToString() == "." && dt_footer.Rows[1]["Grade0_KA"].ToString() == ".")
        {
            // A column with no breakfast or lunch count gets a blank header, and its total cell
            // keeps ".".
            gv_footer_totals.Columns[1].HeaderText = "";
        }
        else
        {
            // A "." counts as 0. Example: breakfast KA "." and lunch KA "4" give a total of 4.
            int temp_col1 = 0;
            int temp_col2 = 0;
            if (dt_footer.Rows[0]["Grade0_KA"].ToString() != ".")
            {
                temp_col1 = System.Convert.ToInt32(dt_footer.Rows[0]["Grade0_KA"]);
            }
            if (dt_footer.Rows[1]["Grade0_KA"].ToString() != ".")
            {
                temp_col2 = System.Convert.ToInt32(dt_footer.Rows[1]["Grade0_KA"]);
            }
            // The sum is stored into the string column as its text form.
            dt_footer.Rows[2]["Grade0_KA"] = temp_col1 + temp_col2;
        }

        // The same rule for KB, the second kindergarten column.
        if (dt_footer.Rows[0]["Grade0_KB"].ToString() == "." && dt_footer.Rows[1]["Grade0_KB"].ToString() == ".")
        {
            gv_footer_totals.Columns[2].HeaderText = "";
        }
        else
        {
            int temp_col1 = 0;
            int temp_col2 = 0;
            if (dt_footer.Rows[0]["Grade0_KB"].ToString() != ".")
            {
                temp_col1 = System.Convert.ToInt32(dt_footer.Rows[0]["Grade0_KB"]);
            }
            if (dt_footer.Rows[1]["Grade0_KB"].ToString() != ".")
            {
                temp_col2 = System.Convert.ToInt32(dt_footer.Rows[1]["Grade0_KB"]);
            }
            dt_footer.Rows[2]["Grade0_KB"] = temp_col1 + temp_col2;
        }

        // KC follows the same test and sum.
        if (dt_footer.Rows[0]["Grade0_KC"].ToString() == "." && dt_footer.Rows[1]["Grade0_KC"].ToString() == ".")
        {
            gv_footer_totals.Columns[3].HeaderText = "";
        }
        else
        {
            int temp_col1 = 0;
            int temp_col2 = 0;
            if (dt_footer.Rows[0]["Grade0_KC"].ToString() != ".")
            {
                temp_col1 = System.Convert.ToInt32(dt_footer.Rows[0]["Grade0_KC"]);
            }
            if (dt_footer.Rows[1]["Grade0_KC"].ToString() != ".")
            {
                temp_col2 = System.Convert.ToInt32(dt_footer.Rows[1]["Grade0_KC"]);
            }
            dt_footer.Rows[2]["Grade0_KC"] = temp_col1 + temp_col2;
        }

        // KD follows the same test and sum.
        if (dt_footer.Rows[0]["Grade0_KD"].ToString() == "." && dt_footer.Rows[1]["Grade0_KD"].ToString() == ".")
        {
            gv_footer_totals.Columns[4].HeaderText = "";
        }
        else
        {
            int temp_col1 = 0;
            int temp_col2 = 0;
            if (dt_footer.Rows[0]["Grade0_KD"].ToString() != ".")
            {
                temp_col1 = System.Convert.ToInt32(dt_footer.Rows[0]["Grade0_KD"]);
            }
            if (dt_footer.Rows[1]["Grade0_KD"].ToString() != ".")
            {
                temp_col2 = System.Convert.ToInt32(dt_footer.Rows[1]["Grade0_KD"]);
            }
            dt_footer.Rows[2]["Grade0_KD"] = temp_col1 + temp_col2;
        }

        // EC, grid column 5.
        if (dt_footer.Rows[0]["Grade0_EC"].ToString() == "." && dt_footer.Rows[1]["Grade0_EC"].ToString() == ".")
        {
            gv_footer_totals.Columns[5].HeaderText = "";
        }
        else
        {
            int temp_col1 = 0;
            int temp_col2 = 0;
            if (dt_footer.Rows[0]["Grade0_EC"].ToString() != ".")
            {
                temp_col1 = System.Convert.ToInt32(dt_footer.Rows[0]["Grade0_EC"]);
            }
            if (dt_footer.Rows[1]["Grade0_EC"].ToString() != ".")
            {
                temp_col2 = System.Convert.ToInt32(dt_footer.Rows[1]["Grade0_EC"]);
            }
            dt_footer.Rows[2]["Grade0_EC"] = temp_col1 + temp_col2;
        }

        // HK, grid column 6.
        if (dt_footer.Rows[0]["Grade0_HK"].ToString() == "." && dt_footer.Rows[1]["Grade0_HK"].ToString() == ".")
        {
            gv_footer_totals.Columns[6].HeaderText = "";
        }
        else
        {
            int temp_col1 = 0;
            int temp_col2 = 0;
            if (dt_footer.Rows[0]["Grade0_HK"].ToString() != ".")
            {
                temp_col1 = System.Convert.ToInt32(dt_footer.Rows[0]["Grade0_HK"]);
            }
            if (dt_footer.Rows[1]["Grade0_HK"].ToString() != ".")
            {
                temp_col2 = System.Convert.ToInt32(dt_footer.Rows[1]["Grade0_HK"]);
            }
            dt_footer.Rows[2]["Grade0_HK"] = temp_col1 + temp_col2;
        }

        // KG, the last kindergarten column, grid column 7.
        if (dt_footer.Rows[0]["Grade0_KG"].ToString() == "." && dt_footer.Rows[1]["Grade0_KG"].ToString() == ".")
        {
            gv_footer_totals.Columns[7].HeaderText = "";
        }
        else
        {
            int temp_col1 = 0;
            int temp_col2 = 0;
            if (dt_footer.Rows[0]["Grade0_KG"].ToString() != ".")
            {
                temp_col1 = System.Convert.ToInt32(dt_footer.Rows[0]["Grade0_KG"]);
            }
            if (dt_footer.Rows[1]["Grade0_KG"].ToString() != ".")
            {
                temp_col2 = System.Convert.ToInt32(dt_footer.Rows[1]["Grade0_KG"]);
            }
            dt_footer.Rows[2]["Grade0_KG"] = temp_col1 + temp_col2;
        }

        // Grade 1, grid column 8. The grade columns continue in order up to grade 12 at column 19.
        if (dt_footer.Rows[0]["Grade1"].ToString() == "." && dt_footer.Rows[1]["Grade1"].ToString() == ".")
        {
            gv_footer_totals.Columns[8].HeaderText = "";
        }
        else
        {
            int temp_col1 = 0;
            int temp_col2 = 0;
            if (dt_footer.Rows[0]["Grade1"].ToString() != ".")
            {
                temp_col1 = System.Convert.ToInt32(dt_footer.Rows[0]["Grade1"]);
            }
            if (dt_footer.Rows[1]["Grade1"].ToString() != ".")
            {
                temp_col2 = System.Convert.ToInt32(dt_footer.Rows[1]["Grade1"]);
            }
            dt_footer.Rows[2]["Grade1"] = temp_col1 + temp_col2;
        }

        // Grade 2, grid column 9.
        if (dt_footer.Rows[0]["Grade2"].ToString() == "." && dt_footer.Rows[1]["Grade2"].ToString() == ".")
        {
            gv_footer_totals.Columns[9].HeaderText = "";
        }
        else
        {
            int temp_col1 = 0;
            int temp_col2 = 0;
            if (dt_footer.Rows[0]["Grade2"].ToString() != ".")
            {
                temp_col1 = System.Convert.ToInt32(dt_footer.Rows[0]["Grade2"]);
            }
            if (dt_footer.Rows[1]["Grade2"].ToString() != ".")
            {
                temp_col2 = System.Convert.ToInt32(dt_footer.Rows[1]["Grade2"]);
            }
            dt_footer.Rows[2]["Grade2"] = temp_col1 + temp_col2;
        }

        // Grade 3, grid column 10.
        if (dt_footer.Rows[0]["Grade3"].ToString() == "." && dt_footer.Rows[1]["Grade3"].ToString() == ".")
        {
            gv_footer_totals.Columns[10].HeaderText = "";
        }
        else
        {
            int temp_col1 = 0;
            int temp_col2 = 0;
            if (dt_footer.Rows[0]["Grade3"].ToString() != ".")
            {
                temp_col1 = System.Convert.ToInt32(dt_footer.Rows[0]["Grade3"]);
            }
            if (dt_footer.Rows[1]["Grade3"].ToString() != ".")
            {
                temp_col2 = System.Convert.ToInt32(dt_footer.Rows[1]["Grade3"]);
            }
            dt_footer.Rows[2]["Grade3"] = temp_col1 + temp_col2;
        }

        // Grade 4, grid column 11.
        if (dt_footer.Rows[0]["Grade4"].ToString() == "." && dt_footer.Rows[1]["Grade4"].ToString() == ".")
        {
            gv_footer_totals.Columns[11].HeaderText = "";
        }
        else
        {
            int temp_col1 = 0;
            int temp_col2 = 0;
            if (dt_footer.Rows[0]["Grade4"].ToString() != ".")
            {
                temp_col1 = System.Convert.ToInt32(dt_footer.Rows[0]["Grade4"]);
            }
            if (dt_footer.Rows[1]["Grade4"].ToString() != ".")
            {
                temp_col2 = System.Convert.ToInt32(dt_footer.Rows[1]["Grade4"]);
            }
            dt_footer.Rows[2]["Grade4"] = temp_col1 + temp_col2;
        }

        // Grade 5, grid column 12.
        if (dt_footer.Rows[0]["Grade5"].ToString() == "." && dt_footer.Rows[1]["Grade5"].ToString() == ".")
        {
            gv_footer_totals.Columns[12].HeaderText = "";
        }
        else
        {
            int temp_col1 = 0;
            int temp_col2 = 0;
            if (dt_footer.Rows[0]["Grade5"].ToString() != ".")
            {
                temp_col1 = System.Convert.ToInt32(dt_footer.Rows[0]["Grade5"]);
            }
            if (dt_footer.Rows[1]["Grade5"].ToString() != ".")
            {
                temp_col2 = System.Convert.ToInt32(dt_footer.Rows[1]["Grade5"]);
            }
            dt_footer.Rows[2]["Grade5"] = temp_col1 + temp_col2;
        }

        // Grade 6, grid column 13.
        if (dt_footer.Rows[0]["Grade6"].ToString() == "." && dt_footer.Rows[1]["Grade6"].ToString() == ".")
        {
            gv_footer_totals.Columns[13].HeaderText = "";
        }
        else
        {
            int temp_col1 = 0;
            int temp_col2 = 0;
            if (dt_footer.Rows[0]["Grade6"].ToString() != ".")
            {
                temp_col1 = System.Convert.ToInt32(dt_footer.Rows[0]["Grade6"]);
            }
            if (dt_footer.Rows[1]["Grade6"].ToString() != ".")
            {
                temp_col2 = System.Convert.ToInt32(dt_footer.Rows[1]["Grade6"]);
            }
            dt_footer.Rows[2]["Grade6"] = temp_col1 + temp_col2;
        }

        // Grade 7, grid column 14.
        if (dt_footer.Rows[0]["Grade7"].ToString() == "." && dt_footer.Rows[1]["Grade7"].ToString() == ".")
        {
            gv_footer_totals.Columns[14].HeaderText = "";
        }
        else
        {
            int temp_col1 = 0;
            int temp_col2 = 0;
            if (dt_footer.Rows[0]["Grade7"].ToString() != ".")
            {
                temp_col1 = System.Convert.ToInt32(dt_footer.Rows[0]["Grade7"]);
            }
            if (dt_footer.Rows[1]["Grade7"].ToString() != ".")
            {
                temp_col2 = System.Convert.ToInt32(dt_footer.Rows[1]["Grade7"]);
            }
            dt_footer.Rows[2]["Grade7"] = temp_col1 + temp_col2;
        }

        // Grade 8, grid column 15.
        if (dt_footer.Rows[0]["Grade8"].ToString() == "." && dt_footer.Rows[1]["Grade8"].ToString() == ".")
        {
            gv_footer_totals.Columns[15].HeaderText = "";
        }
        else
        {
            int temp_col1 = 0;
            int temp_col2 = 0;
            if (dt_footer.Rows[0]["Grade8"].ToString() != ".")
            {
                temp_col1 = System.Convert.ToInt32(dt_footer.Rows[0]["Grade8"]);
            }
            if (dt_footer.Rows[1]["Grade8"].ToString() != ".")
            {
                temp_col2 = System.Convert.ToInt32(dt_footer.Rows[1]["Grade8"]);
            }
            dt_footer.Rows[2]["Grade8"] = temp_col1 + temp_col2;
        }

        // Grade 9, grid column 16.
        if (dt_footer.Rows[0]["Grade9"].ToString() == "." && dt_footer.Rows[1]["Grade9"].ToString() == ".")
        {
            gv_footer_totals.Columns[16].HeaderText = "";
        }
        else
        {
            int temp_col1 = 0;
            int temp_col2 = 0;
            if (dt_footer.Rows[0]["Grade9"].ToString() != ".")
            {
                temp_col1 = System.Convert.ToInt32(dt_footer.Rows[0]["Grade9"]);
            }
            if (dt_footer.Rows[1]["Grade9"].ToString() != ".")
            {
                temp_col2 = System.Convert.ToInt32(dt_footer.Rows[1]["Grade9"]);
            }
            dt_footer.Rows[2]["Grade9"] = temp_col1 + temp_col2;
        }

        // Grade 10, grid column 17.
        if (dt_footer.Rows[0]["Grade10"].ToString() == "." && dt_footer.Rows[1]["Grade10"].ToString() == ".")
        {
            gv_footer_totals.Columns[17].HeaderText = "";
        }
        else
        {
            int temp_col1 = 0;
            int temp_col2 = 0;
            if (dt_footer.Rows[0]["Grade10"].ToString() != ".")
            {
                temp_col1 = System.Convert.ToInt32(dt_footer.Rows[0]["Grade10"]);
            }
            if (dt_footer.Rows[1]["Grade10"].ToString() != ".")
            {
                temp_col2 = System.Convert.ToInt32(dt_footer.Rows[1]["Grade10"]);
            }
            dt_footer.Rows[2]["Grade10"] = temp_col1 + temp_col2;
        }

        // Grade 11, grid column 18.
        if (dt_footer.Rows[0]["Grade11"].ToString() == "." && dt_footer.Rows[1]["Grade11"].ToString() == ".")
        {
            gv_footer_totals.Columns[18].HeaderText = "";
        }
        else
        {
            int temp_col1 = 0;
            int temp_col2 = 0;
            if (dt_footer.Rows[0]["Grade11"].ToString() != ".")
            {
                temp_col1 = System.Convert.ToInt32(dt_footer.Rows[0]["Grade11"]);
            }
            if (dt_footer.Rows[1]["Grade11"].ToString() != ".")
            {
                temp_col2 = System.Convert.ToInt32(dt_footer.Rows[1]["Grade11"]);
            }
            dt_footer.Rows[2]["Grade11"] = temp_col1 + temp_col2;
        }

        // Grade 12, the last grade column, grid column 19.
        if (dt_footer.Rows[0]["Grade12"].ToString() == "." && dt_footer.Rows[1]["Grade12"].ToString() == ".")
        {
            gv_footer_totals.Columns[19].HeaderText = "";
        }
        else
        {
            int temp_col1 = 0;
            int temp_col2 = 0;
            if (dt_footer.Rows[0]["Grade12"].ToString() != ".")
            {
                temp_col1 = System.Convert.ToInt32(dt_footer.Rows[0]["Grade12"]);
            }
            if (dt_footer.Rows[1]["Grade12"].ToString() != ".")
            {
                temp_col2 = System.Convert.ToInt32(dt_footer.Rows[1]["Grade12"]);
            }
            dt_footer.Rows[2]["Grade12"] = temp_col1 + temp_col2;
        }

        // SubTotal is always numeric text in both rows, since each Compute method writes an
        // integer there, so it is parsed without a "." check.
        int breakfast_subtotal = System.Convert.ToInt32(dt_footer.Rows[0]["SubTotal"]);
        int lunch_subtotal = System.Convert.ToInt32(dt_footer.Rows[1]["SubTotal"]);
        dt_footer.Rows[2]["SubTotal"] = breakfast_subtotal + lunch_subtotal;

        // Adult may still be ".", meaning no adult count row, so each side defaults to 0.
        int breakfast_adult = 0;
        int lunch_adult = 0;
        if (System.Convert.ToString(dt_footer.Rows[0]["Adult"]) != ".")
        {
            breakfast_adult = System.Convert.ToInt32(dt_footer.Rows[0]["Adult"]);
        }
        if (System.Convert.ToString(dt_footer.Rows[1]["Adult"]) != ".")
        {
            lunch_adult = System.Convert.ToInt32(dt_footer.Rows[1]["Adult"]);
        }
        dt_footer.Rows[2]["Adult"] = breakfast_adult + lunch_adult;

        // Other is "." when no cash-account count row reached that meal, and then counts as 0.
        int breakfast_other = 0;
        int lunch_other = 0;
        if (System.Convert.ToString(dt_footer.Rows[0]["Other"]) != ".")
        {
            breakfast_other = System.Convert.ToInt32(dt_footer.Rows[0]["Other"]);
        }
        if (System.Convert.ToString(dt_footer.Rows[1]["Other"]) != ".")
        {
            lunch_other = System.Convert.ToInt32(dt_footer.Rows[1]["Other"]);
        }
        dt_footer.Rows[2]["Other"] = breakfast_other + lunch_other;

        // Totals are numeric in both rows. Example: breakfast 133 and lunch 210 give 343.
        int breakfast_total = System.Convert.ToInt32(dt_footer.Rows[0]["Total"]);
        int lunch_total = System.Convert.ToInt32(dt_footer.Rows[1]["Total"]);
        dt_footer.Rows[2]["Total"] = breakfast_total + lunch_total;
    } // end - ComputeFooterMealCounts



    // ---------------------
    // GET REIMBURSE RATES :
    // ---------------------
    protected void GetReimburseRates_Breakfast(int transaction_type, int price_group_id, out double state_cost, out double fed_cost)
    {
        // Picks the state and federal rate for a breakfast type by row position: row n of the
        // price group's breakfast table serves type 100 + n. The table must have at least twelve
        // rows in that order, or the index throws. It is loaded again on every call.
        DataTable dt_results = Lunch.LoadBreakfastPrices(price_group_id);

        switch (transaction_type)
        {
            // Example: type 104 reads row 4, and type 111 reads row 11. Rows 3 and 5 are skipped
            // here because GetReimburseRates_BreakfastExtraMilk uses them for types 103 and 105.
            case 100:
                state_cost = System.Convert.ToDouble(dt_results.Rows[0]["StateCost"]);
                fed_cost = System.Convert.ToDouble(dt_results.Rows[0]["FedCost"]);
                break;
            case 101:
                state_cost = System.Convert.ToDouble(dt_results.Rows[1]["StateCost"]);
                fed_cost = System.Convert.ToDouble(dt_results.Rows[1]["FedCost"]);
                break;
            case 102:
                state_cost = System.Convert.ToDouble(dt_results.Rows[2]["StateCost"]);
                fed_cost = System.Convert.ToDouble(dt_results.Rows[2]["FedCost"]);
                break;
            case 104:
                state_cost = System.Convert.ToDouble(dt_results.Rows[4]["StateCost"]);
                fed_cost = System.Convert.ToDouble(dt_results.Rows[4]["FedCost"]);
                break;
            case 106:
                state_cost = System.Convert.ToDouble(dt_results.Rows[6]["StateCost"]);
                fed_cost = System.Convert.ToDouble(dt_results.Rows[6]["FedCost"]);
                break;
            case 107:
                state_cost = System.Convert.ToDouble(dt_results.Rows[7]["StateCost"]);
                fed_cost = System.Convert.ToDouble(dt_results.Rows[7]["FedCost"]);
                break;
            case 108:
                state_cost = System.Convert.ToDouble(dt_results.Rows[8]["StateCost"]);
                fed_cost = System.Convert.ToDouble(dt_results.Rows[8]["FedCost"]);
                break;
            case 109:
                state_cost = System.Convert.ToDouble(dt_results.Rows[9]["StateCost"]);
                fed_cost = System.Convert.ToDouble(dt_results.Rows[9]["FedCost"]);
                break;
            case 110:
                state_cost = System.Convert.ToDouble(dt_results.Rows[10]["StateCost"]);
                fed_cost = System.Convert.ToDouble(dt_results.Rows[10]["FedCost"]);
                break;
            case 111:
                state_cost = System.Convert.ToDouble(dt_results.Rows[11]["StateCost"]);
                fed_cost = System.Convert.ToDouble(dt_results.Rows[11]["FedCost"]);
                break;
            // Any other type gets zero rates, so its lines carry only their individual value.
            default:
                state_cost = 0.00;
                fed_cost = 0.00;
                break;
        }
    } // end - GetReimburseRates_Breakfast

    protected void GetReimburseRates_Lunch(int transaction_type, int price_group_id, out double state_cost, out double fed_cost)
    {
        // Lunch version: row n of the price group's lunch table serves type 200 + n, and this
        // table is also loaded again per call.
        DataTable dt_results = Lunch.LoadLunchPrices(price_group_id);

        string settingDbYear = Session["currentSQLYear"].ToString();
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        DataTable dt_results_alacarte = Lunch.LoadLunchAlaCartePrices(price_group_id, settingDbYear, conn);

        switch (transaction_type)
        {
            // Example: type 207 reads row 7. Rows 3 and 5 are left to the lunch extra-milk lookup.
            case 200:
                state_cost = System.Convert.ToDouble(dt_results.Rows[0]["StateCost"]);
                fed_cost = System.Convert.ToDouble(dt_results.Rows[0]["FedCost"]);
                break;
            case 201:
                state_cost = System.Convert.ToDouble(dt_results.Rows[1]["StateCost"]);
                fed_cost = System.Convert.ToDouble(dt_results.Rows[1]["FedCost"]);
                break;
            case 202:
                state_cost = System.Convert.ToDouble(dt_results.Rows[2]["StateCost"]);
                fed_cost = System.Convert.ToDouble(dt_results.Rows[2]["FedCost"]);
                break;
            case 204:
                state_cost = System.Convert.ToDouble(dt_results.Rows[4]["StateCost"]);
                fed_cost = System.Convert.ToDouble(dt_results.Rows[4]["FedCost"]);
                break;
            case 206:
                state_cost = System.Convert.ToDouble(dt_results.Rows[6]["StateCost"]);
                fed_cost = System.Convert.ToDouble(dt_results.Rows[6]["FedCost"]);
                break;
            case 207:
                state_cost = System.Convert.ToDouble(dt_results.Rows[7]["StateCost"]);
                fed_cost = System.Convert.ToDouble(dt_results.Rows[7]["FedCost"]);
                break;
            case 208:
                state_cost = System.Convert.ToDouble(dt_results.Rows[8]["StateCost"]);
                fed_cost = System.Convert.ToDouble(dt_results.Rows[8]["FedCost"]);
                break;
            case 209:
                state_cost = System.Convert.ToDouble(dt_results.Rows[9]["StateCost"]);
                fed_cost = System.Convert.ToDouble(dt_results.Rows[9]["FedCost"]);
                break;
            case 210:
                state_cost = System.Convert.ToDouble(dt_results.Rows[10]["StateCost"]);
                fed_cost = System.Convert.ToDouble(dt_results.Rows[10]["FedCost"]);
                break;
            case 211:
                state_cost = System.Convert.ToDouble(dt_results.Rows[11]["StateCost"]);
                fed_cost = System.Convert.ToDouble(dt_results.Rows[11]["FedCost"]);
                break;
            // Types 221 and 222 are counted in the lunch section but get no state or federal rate.
            case 221:
                state_cost = 0.00;
                fed_cost = 0.00;
                break;
            case 222:
                state_cost = 0.00;
                fed_cost = 0.00;
                break;
            // Unlisted types fall back to zero rates.
            default:
                state_cost = 0.00;
                fed_cost = 0.00;
                break;
        }
    } // end - GetReimburseRates_Lunch

    protected void GetReimburseRates_BreakfastExtraMilk(int transaction_type, int price_group_id, out double state_cost, out double fed_cost)
    {
        // The breakfast price table again. Rows 3 and 5 hold the rates for milk types 103 and 105,
        // the same positional rule as in GetReimburseRates_Breakfast.
        DataTable dt_results = Lunch.LoadBreakfastPrices(price_group_id);

        switch (transaction_type)
        {
            // Type 103 takes row 3.
            case 103:
                state_cost = System.Convert.ToDouble(dt_results.Rows[3]["StateCost"]);
                fed_cost = System.Convert.ToDouble(dt_results.Rows[3]["FedCost"]);
                break;
            // Type 105 takes row 5.
            case 105:
                state_cost = System.Convert.ToDouble(dt_results.Rows[5]["StateCost"]);
                fed_cost = System.Convert.ToDouble(dt_results.Rows[5]["FedCost"]);
                break;
            // Other types, none of which the milk query returns, get zero.
            default:
                state_cost = 0.00;
                fed_cost = 0.00;
                break;
        }
    } // end - GetReimburseRates_BreakfastExtraMilk

    protected void GetReimburseRates_LunchExtraMilk(int transaction_type, int price_group_id, out double state_cost, out double fed_cost)
    {
        // The lunch price table. Rows 3 and 5 give the rates for lunch milk types 203 and 205.
        DataTable dt_results = Lunch.LoadLunchPrices(price_group_id);

        switch (transaction_type)
        {
            // Type 203 takes row 3.
            case 203:
                state_cost = System.Convert.ToDouble(dt_results.Rows[3]["StateCost"]);
                fed_cost = System.Convert.ToDouble(dt_results.Rows[3]["FedCost"]);
                break;
            // Type 205 takes row 5.
            case 205:
                state_cost = System.Convert.ToDouble(dt_results.Rows[5]["StateCost"]);
                fed_cost = System.Convert.ToDouble(dt_results.Rows[5]["FedCost"]);
                break;
            // Other types get zero rates.
            default:
                state_cost = 0.00;
                fed_cost = 0.00;
                break;
        }
    } // end - GetReimburseRates_LunchExtraMilk

} // end - public class lunch_reimbursables
