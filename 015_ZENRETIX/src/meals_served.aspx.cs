/*
 * Drives the search form of a meals-served report page: the first request fills the building,
 * pricing group and grade dropdowns and restores the meal section checkboxes, and later postbacks
 * only adjust that form. LoadPricingGroups must run before LoadGrades, because LoadGrades reads
 * the selected pricing group to find its grade range. LoadGrades saves that range in two hidden
 * fields, which ddl_grade_SelectedIndexChanged compares against the user's chosen grades to set a
 * warning and a "1"/"0" flag. Each dropdown handler ends by refreshing update_panel_search so its
 * changes reach the browser during the partial postback.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class meals_served : System.Web.UI.Page
{
    // instance level variables
    string todays_date;

    // page controls
    protected UpdatePanel update_panel_search;
    /// <summary>
    /// Pricing group's own FromGrade/ToGrade, written by LoadGrades on every reload and kept across
    /// postbacks so the grade handler can tell whether the user narrowed the range.
    /// </summary>
    protected HiddenField hdn_pricing_group_grade_from;
    protected HiddenField hdn_pricing_group_grade_to;
    /// <summary>
    /// Set to "1" when the chosen grades match the pricing group's full range or the form was
    /// reset, and to "0" when the user picked a narrower range.
    /// </summary>
    protected HiddenField hdn_use_cash_account_and_adults;
    protected PlaceHolder ph_building;
    protected Label lbl_building;
    protected DropDownList ddl_building;
    protected Label lbl_price_groups;
    protected DropDownList ddl_price_groups;
    protected PlaceHolder ph_grades;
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
    protected CheckBox cb_tribe;
    protected Label lbl_include;
    protected CheckBoxList cbl_meals;
    protected Label lbl_warning;
    protected Button btn_search;
    protected Button btn_print;
    protected progress ucProgress;
    protected Panel pnl_data;
    protected UpdatePanel update_panel_data;
    protected HiddenField hdn_StudentPaidUnitsTotal_Breakfast;
    protected HiddenField hdn_StudentReducedUnitsTotal_Breakfast;
    protected HiddenField hdn_StudentFreeUnitsTotal_Breakfast;
    protected HiddenField hdn_StudentAlt1PaidUnitsTotal_Breakfast;
    protected HiddenField hdn_StudentAlt1ReducedUnitsTotal_Breakfast;
    protected HiddenField hdn_StudentAlt1FreeUnitsTotal_Breakfast;
    protected HiddenField hdn_StudentAlt2PaidUnitsTotal_Breakfast;
    protected HiddenField hdn_StudentAlt2ReducedUnitsTotal_Breakfast;
    protected HiddenField hdn_StudentAlt2FreeUnitsTotal_Breakfast;
    protected HiddenField hdn_AdultPaidUnitsTotal_Breakfast;
    protected HiddenField hdn_TotalUnitsTotal_Breakfast;
    protected HiddenField hdn_StudentPaidValueTotal_Breakfast;
    protected HiddenField hdn_StudentReducedValueTotal_Breakfast;
    protected HiddenField hdn_StudentFreeValueTotal_Breakfast;
    protected HiddenField hdn_StudentAlt1PaidValueTotal_Breakfast;
    protected HiddenField hdn_StudentAlt1ReducedValueTotal_Breakfast;
    protected HiddenField hdn_StudentAlt1FreeValueTotal_Breakfast;
    protected HiddenField hdn_StudentAlt2PaidValueTotal_Breakfast;
    protected HiddenField hdn_StudentAlt2ReducedValueTotal_Breakfast;
    protected HiddenField hdn_StudentAlt2FreeValueTotal_Breakfast;
    protected HiddenField hdn_AdultPaidValueTotal_Breakfast;
    protected HiddenField hdn_TotalValueTotal_Breakfast;
    protected HiddenField hdn_StudentPaidUnitsTotal_Lunch;
    protected HiddenField hdn_StudentReducedUnitsTotal_Lunch;
    protected HiddenField hdn_StudentFreeUnitsTotal_Lunch;
    protected HiddenField hdn_StudentAlt1PaidUnitsTotal_Lunch;
    protected HiddenField hdn_StudentAlt1ReducedUnitsTotal_Lunch;
    protected HiddenField hdn_StudentAlt1FreeUnitsTotal_Lunch;
    protected HiddenField hdn_StudentAlt2PaidUnitsTotal_Lunch;
    protected HiddenField hdn_StudentAlt2ReducedUnitsTotal_Lunch;
    protected HiddenField hdn_StudentAlt2FreeUnitsTotal_Lunch;
    protected HiddenField hdn_AdultPaidUnitsTotal_Lunch;
    protected HiddenField hdn_StudentSecondUnitsTotal_Lunch;
    protected HiddenField hdn_ProgramLunchUnitsTotal_Lunch;
    protected HiddenField hdn_TotalUnitsTotal_Lunch;
    protected HiddenField hdn_StudentPaidValueTotal_Lunch;
    protected HiddenField hdn_StudentReducedValueTotal_Lunch;
    protected HiddenField hdn_StudentFreeValueTotal_Lunch;
    protected HiddenField hdn_StudentAlt1PaidValueTotal_Lunch;
    protected HiddenField hdn_StudentAlt1ReducedValueTotal_Lunch;
    protected HiddenField hdn_StudentAlt1FreeValueTotal_Lunch;
    protected HiddenField hdn_StudentAlt2PaidValueTotal_Lunch;
    protected HiddenField hdn_StudentAlt2ReducedValueTotal_Lunch;
    protected HiddenField hdn_StudentAlt2FreeValueTotal_Lunch;
    protected HiddenField hdn_AdultPaidValueTotal_Lunch;
    protected HiddenField hdn_StudentSecondValueTotal_Lunch;
    protected HiddenField hdn_ProgramLunchValueTotal_Lunch;
    protected HiddenField hdn_TotalValueTotal_Lunch;
    protected HiddenField hdn_StudentBreakfastUnitsTotal_Milk;
    protected HiddenField hdn_AdultBreakfastUnitsTotal_Milk;
    protected HiddenField hdn_BreakfastSubtotalUnitsTotal_Milk;
    protected HiddenField hdn_StudentLunchUnitsTotal_Milk;
    protected HiddenField hdn_AdultLunchUnitsTotal_Milk;
    protected HiddenField hdn_LunchSubtotalUnitsTotal_Milk;
    protected HiddenField hdn_TotalUnitsTotal_Milk;
    protected HiddenField hdn_StudentBreakfastValueTotal_Milk;
    protected HiddenField hdn_AdultBreakfastValueTotal_Milk;
    protected HiddenField hdn_BreakfastSubtotalValueTotal_Milk;
    protected HiddenField hdn_StudentLunchValueTotal_Milk;
    protected HiddenField hdn_AdultLunchValueTotal_Milk;
    protected HiddenField hdn_LunchSubtotalValueTotal_Milk;
    protected HiddenField hdn_TotalValueTotal_Milk;
    protected HiddenField hdn_total_alt_units_breakfast_summary;
    protected HiddenField hdn_total_alt_units_breakfast_detail;
    protected HiddenField hdn_total_alt_units_lunch_summary;
    protected HiddenField hdn_total_alt_units_lunch_detail;
    protected PlaceHolder ph_breakfast_summary_units;
    protected Repeater rpt_breakfast_units;
    protected PlaceHolder ph_breakfast_detail;
    protected Repeater rpt_breakfast_detail;
    protected PlaceHolder ph_breakfast_summary_value;
    protected Repeater rpt_breakfast_value;
    protected PlaceHolder ph_lunch_summary_units;
    protected Repeater rpt_lunch_units;
    protected PlaceHolder ph_lunch_detail;
    protected Repeater rpt_lunch_detail;
    protected PlaceHolder ph_lunch_summary_value;
    protected Repeater rpt_lunch_value;
    protected PlaceHolder ph_milk_summary_units;
    protected Repeater rpt_milk_units;
    protected PlaceHolder ph_milk_detail;
    protected Repeater rpt_milk_detail;
    protected PlaceHolder ph_milk_summary_value;
    protected Repeater rpt_milk_value;

    // ***************************************************************
    // ************************* PAGE LOAD ***************************
    // ***************************************************************
    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request; on postbacks the dropdowns and checkboxes keep
        // their state through view state, so reloading them here would wipe the user's choices.
        if (!Page.IsPostBack)
        {
            // get all buildings in this district by setting this page at the district level
            CurrentUserSettings.GetCurrentUserPriv(9);

            // load buildings dropdownlist
            short numOfBuildings = (short)System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            // The "All" option is offered only when there are more than two buildings, e.g. three
            // buildings gives All plus three entries, while two buildings gives just the two
            // entries.
            if (numOfBuildings > 2)
            {
                ddl_building.Items.Add(new ListItem("All", "0"));
            }
            for (int i = 0; i < numOfBuildings; i++)
            {
                // Each entry shows "number - name" and uses the building number as its value,
                // which is what the district/building branch below selects by.
                ddl_building.Items.Add(new ListItem(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name, Lic_Specs.GetABuildingSpecsByIndex(i).lic_Number));
            }
            // The building whose value is "000" is removed after the loop, so it never appears as
            // a choice even though it was counted.
            ddl_building.Items.Remove(ddl_building.Items.FindByValue("000"));
            // "Cash Accounts" always sits last with value "-1", which
            // ddl_building_SelectedIndexChanged tests to hide the grade selectors.
            ddl_building.Items.Add(new ListItem("Cash Accounts", "-1"));

            if (Lic_Specs.LoggedIntoDistrict())
            {
                // At district level the first item is chosen, which is "All" when more than two
                // buildings were loaded and otherwise the first building.
                ddl_building.SelectedIndex = 0;
            }
            else
            {
                // Outside district level the list is pinned to the building the user is logged
                // into, matched by building number.
                ddl_building.SelectedValue = Lic_Specs.CurrentBuildingSpecs().lic_Number;
            }

            // only show the building dropdown if logged in at district level
            if (Lic_Specs.LoggedIntoDistrict())
            {
                // The placeholder's default visibility is set in markup, so only the district case
                // is switched on here.
                ph_building.Visible = true;
            }

            // load other dropdown lists
            LoadPricingGroups();
            // Must follow LoadPricingGroups, since it reads ddl_price_groups.SelectedValue to look
            // up the grade range.
            LoadGrades();

            // show the tribe checkbox only for this district
            if (IsTelriTix())
            {
                // The tribe checkbox is shown only when IsTelriTix returns true.
                cb_tribe.Visible = true;
            }

            // pre-load date fields
            txt_date_from.Text = todays_date;
            txt_date_to.Text = todays_date;

            // setup date javascript validation
            String source_textbox1 = txt_date_from.ClientID.ToString();
            String source_textbox2 = txt_date_to.ClientID.ToString();
            // The two date checks are joined with &&, so the second box is not checked once the
            // first fails; a false result from onclick stops the search postback in the browser.
            btn_search.Attributes.Add("onclick", "return IsRequiredDate('" + source_textbox1 + "') && IsRequiredDate('" + source_textbox2 + "');");

            // setup after grade dropdown to be visible by default
            ph_grades.Visible = true;

            // setup checkbox selections (default checks for new user)
            cbl_meals.Items[0].Selected = PrireTia.Common.LoadPreference("MealsServed_BreakfastSummary", true);
            cbl_meals.Items[1].Selected = PrireTia.Common.LoadPreference("MealsServed_BreakfastDetail", false);
            cbl_meals.Items[2].Selected = PrireTia.Common.LoadPreference("MealsServed_LunchSummary", true);
            cbl_meals.Items[3].Selected = PrireTia.Common.LoadPreference("MealsServed_LunchDetail", false);
            cbl_meals.Items[4].Selected = PrireTia.Common.LoadPreference("MealsServed_ExtraMilkSummary", true);
            cbl_meals.Items[5].Selected = PrireTia.Common.LoadPreference("MealsServed_ExtraMilkDetail", false); 
        }
    }

    protected void LoadPricingGroups()
    {
        // The first row of the returned table becomes the default selection, which LoadGrades then
        // uses.
        DataTable dt = SelroTro.Lunch.LoadPricingGroups();
        ddl_price_groups.DataValueField = "PricingGroupID";
        ddl_price_groups.DataTextField = "GroupDescription";
        ddl_price_groups.DataSource = dt;
        ddl_price_groups.DataBind();
        ddl_price_groups.SelectedIndex = 0;
    }

    /// <summary>
    /// Changing the pricing group reloads the grades, resetting both grade lists to the new group's
    /// full range, so the warning is cleared and the flag goes back to "1".
    /// </summary>
    protected void ddl_price_groups_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadGrades();
        lbl_warning.Visible = false;
        hdn_use_cash_account_and_adults.Value = "1";
        update_panel_search.Update();
    }

    /// <summary>
    /// Compares the chosen grades with the pricing group's stored range: with a group of 0 to 12,
    /// picking 3 to 12 shows the warning and sets the flag to "0", and only picking exactly 0 to 12
    /// sets it back to "1".
    /// </summary>
    protected void ddl_grade_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Convert.ToInt32 throws FormatException if either hidden field or selected value is empty
        // or not numeric, so LoadGrades must have filled both before this handler runs.
        int group_from = Convert.ToInt32(hdn_pricing_group_grade_from.Value);
        int group_to = Convert.ToInt32(hdn_pricing_group_grade_to.Value);
        int select_from = Convert.ToInt32(ddl_grade_from.SelectedValue);
        int select_to = Convert.ToInt32(ddl_grade_to.SelectedValue);

        if (group_from != select_from || group_to != select_to)
        {
            lbl_warning.Visible = true;
            hdn_use_cash_account_and_adults.Value = "0";
        }
        else
        {
            lbl_warning.Visible = false;
            hdn_use_cash_account_and_adults.Value = "1";
        }

        update_panel_search.Update();
    }

    protected void ddl_building_SelectedIndexChanged(object sender, EventArgs e)
    {
        // show grades
        if (ddl_building.SelectedValue == "-1")
        {
            ph_grades.Visible = false;
        }
        else
        {
            ph_grades.Visible = true;
            // Any real building or "All" resets the grade lists to the full loaded range, first
            // item in From and last item in To.
            ddl_grade_from.SelectedIndex = 0;
            ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count-1;
        }

        // Both branches leave the grades matching the full range or not in use, so the warning is
        // cleared and the flag restored in every case.
        lbl_warning.Visible = false;
        hdn_use_cash_account_and_adults.Value = "1";
        update_panel_search.Update();
    }

    /// <summary>
    /// Fills both grade lists with the grades that fall inside the selected pricing group's range
    /// and also appear in the available-grades table.
    /// </summary>
    protected void LoadGrades()
    {
        // get pricing group data
        string tableName1 = SqlTableDefinitions.GetAYearTablename("MealPrices_PricingGroups");
        int tempPricingGroup = Convert.ToInt32(ddl_price_groups.SelectedValue);
        // The group ID is parsed to int first, so a non-numeric selected value throws
        // FormatException before the query text is built.
        string query1 = "SELECT FromGrade , ToGrade FROM " + tableName1 + " WHERE PricingGroupID = " + tempPricingGroup.ToString() + ";";
        DataTable pricing_group_data = TelmeLio.DataAccess.RunSqlQuerywithDataTable(query1);
        // Rows[0] assumes the query returns at least one row; an unknown group ID leaves the table
        // empty and this indexing throws.
        hdn_pricing_group_grade_from.Value = pricing_group_data.Rows[0]["FromGrade"].ToString();
        hdn_pricing_group_grade_to.Value = pricing_group_data.Rows[0]["ToGrade"].ToString();

        // get pricing group grades ranges to load into select grade dropdown lists
        int grade_from = Convert.ToInt32(pricing_group_data.Rows[0]["FromGrade"]);
        int grade_to = Convert.ToInt32(pricing_group_data.Rows[0]["ToGrade"]);

        // get actual building grades stored in GradesTable
        DataTable dt = GetAvailableGrades();

        // pre-populate grade dropdown lists with the grade ranges from above
        ddl_grade_from.Items.Clear();
        ddl_grade_to.Items.Clear();
        
        // The range is inclusive at both ends; grades missing from the available-grades table are
        // skipped rather than shown.
        for (int i = grade_from; i <= grade_to; i++)
        {
            // check if the table contains the current grade number
            int grade_number = i;
            string grade_text = "";
            // The filter expression matches the integer GradeNumber column; when several rows
            // match, only the first supplies the display text.
            DataRow[] drs1 = dt.Select("GradeNumber = " + grade_number.ToString());
            if (drs1.Length > 0)
            {
                // Example: range 0 to 5 with available grades 1, 2 and 3 gives both lists the
                // entries 1, 2 and 3, each showing that row's "Grade" text and using the number as
                // its value.
                grade_text = drs1[0]["Grade"].ToString();
                ddl_grade_from.Items.Add(new ListItem(grade_text, grade_number.ToString()));
                ddl_grade_to.Items.Add(new ListItem(grade_text, grade_number.ToString()));
            }
        }
        ddl_grade_from.DataBind();
        // From starts at the lowest loaded grade and To at the highest, so a fresh load matches
        // the full range; with the example above that is 1 and 3.
        ddl_grade_from.SelectedIndex = 0;
        ddl_grade_to.DataBind();
        // If no grade in the range was available, Count - 1 is -1, which leaves the To list with
        // no selection.
        ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
    }
}
