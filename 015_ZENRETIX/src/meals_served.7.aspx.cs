/*
 * Runs a meals-served search and renders its reports through nested repeaters. The search click
 * reads building, price group, grade range, dates and six report checkboxes, and saves the
 * checkboxes as preferences. It turns the grade range into SQL condition text using a grade lookup
 * query, then calls a compute method for each checked report. The repeater handlers fill each
 * report's header from the same search controls, mark empty footers, add a warning when the hidden
 * cash flag is 0, and show alt columns only for a positive hidden alt total. Breakfast summary
 * footers copy totals from hidden fields, merging the student price columns when SensitivePriv is
 * 3.
 */
using TelmeLio;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GalmeNia;
using PrireTia;
using System.Web.Services;

public partial class meals_served : System.Web.UI.Page
{
    /// <summary>
    /// Every checked report receives the same building, price group, reformatted dates, cash flag
    /// and filter text, so one click can fill several reports in a single postback.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        //Get Values
        int building = Convert.ToInt32(ddl_building.SelectedValue);
        // Each dropdown value must parse as an integer or Convert.ToInt32 throws a
        // FormatException. The grade branches below treat values under zero as kindergarten
        // entries and zero or above as regular grades.
        int price_group = Convert.ToInt32(ddl_price_groups.SelectedValue);
        int grade_from = Convert.ToInt32(ddl_grade_from.SelectedValue);
        int grade_to = Convert.ToInt32(ddl_grade_to.SelectedValue);
        // The text boxes keep the dates as typed, and the report headers show that text. Only
        // these local copies are reformatted before being passed to the compute calls.
        string date_from = txt_date_from.Text;
        string date_to = txt_date_to.Text;
        //Format Dates
        date_from = Common_thread_safe.ReformatDateForMySQL(date_from);
        date_to = Common_thread_safe.ReformatDateForMySQL(date_to);
        //Adult and free cash handling, default true
        bool use_cash_account_and_adults = true;
        // The hidden field holds an integer string: 0 becomes false and any other number becomes
        // true. The default of true above is therefore always replaced, and a value that is not an
        // integer throws here.
        use_cash_account_and_adults = Convert.ToBoolean(Convert.ToInt32(hdn_use_cash_account_and_adults.Value));

        //Hide all placeholders by default
        ph_breakfast_summary_units.Visible = false;
        // Every report placeholder is switched off before the compute calls, so a report shown by
        // an earlier postback does not stay on screen once its checkbox is cleared.
        ph_breakfast_detail.Visible = false;
        ph_breakfast_summary_value.Visible = false;
        ph_lunch_summary_units.Visible = false;
        ph_lunch_detail.Visible = false;
        ph_lunch_summary_value.Visible = false;
        ph_milk_summary_units.Visible = false;
        ph_milk_detail.Visible = false;
        ph_milk_summary_value.Visible = false;

        //Get Meals items
        bool breakfast_summary = cbl_meals.Items[0].Selected;
        // The checkbox list is read by position and must hold at least six items in this order:
        // breakfast summary, breakfast detail, lunch summary, lunch detail, extra milk summary,
        // extra milk detail. Reordering the markup would swap which reports run.
        bool breakfast_detail = cbl_meals.Items[1].Selected;
        bool lunch_summary = cbl_meals.Items[2].Selected;
        bool lunch_detail = cbl_meals.Items[3].Selected;
        bool extra_milk_summary = cbl_meals.Items[4].Selected;
        bool extra_milk_detail = cbl_meals.Items[5].Selected;
        //Store Preferences
        Common.SavePreference("MealsServed_BreakfastSummary", breakfast_summary);
        // The six choices are saved under fixed keys before any report is computed, so they are
        // stored even if a later query throws.
        Common.SavePreference("MealsServed_BreakfastDetail", breakfast_detail);
        Common.SavePreference("MealsServed_LunchSummary", lunch_summary);
        Common.SavePreference("MealsServed_LunchDetail", lunch_detail);
        Common.SavePreference("MealsServed_ExtraMilkSummary", extra_milk_summary);
        Common.SavePreference("MealsServed_ExtraMilkDetail", extra_milk_detail);

        //Get grade values
        DataTable available_grades = GetAvailableGrades();
        // Finds the lookup row whose GradeNumber equals the chosen dropdown value and takes its
        // KindergartenGroupType. If no row matches, indexing [0] throws; if several rows match,
        // only the first is used.
        int actual_grade_from = Convert.ToInt32(available_grades.Select("GradeNumber = " + grade_from.ToString())[0]["KindergartenGroupType"]);
        // Rows from the regular-grade half of the lookup always carry type 0, so a nonzero value
        // here comes from a kindergarten group row. For example, a dropdown value matching a group
        // row of type 2 gives actual_grade_from = 2.
        int actual_grade_to = Convert.ToInt32(available_grades.Select("GradeNumber = " + grade_to.ToString())[0]["KindergartenGroupType"]);

        //Fine tune grade filters
        string grade_filters = "";
        // Both fragments begin with AND and end with a space so they can be appended after an
        // existing WHERE condition. They name the students table by the alias s, which the
        // receiving queries must use. In the mixed case, a lower type of 0 narrows the
        // kindergarten part to group 0 only.
        string other_filters = "";
        // Both bounds below zero keep only Grade 0 rows by group type: types 1 to 3 give
        // KindergartenGroup BETWEEN 1 AND 3, while a nonzero lower type with an upper type of 0
        // gives group 0 or groups from the lower type through 6. A lower bound below zero with an
        // upper bound at zero or above adds Grade 1 through grade_to; type 2 up to grade 5 gives
        // groups 2 through 6 or group 0 at Grade 0, or Grade 1 through 5. Otherwise the raw
        // dropdown numbers filter Grade alone.
        if (grade_from < 0 && grade_to < 0)
        {
            //both below zero, kindergarten groups only
            if (actual_grade_from != 0 && actual_grade_to == 0)
            {
                //no kindergarten group, or groups from the selected one up to 6
                grade_filters = grade_filters + "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + actual_grade_from.ToString() + " AND 6) AND s.Grade = 0 ";
            }
            else
            {
                //filter by KindergartenGroup type value
                grade_filters = grade_filters + "AND s.KindergartenGroup BETWEEN " + actual_grade_from.ToString() + " AND " + actual_grade_to.ToString() + " AND s.Grade = 0 ";
            }

        }
        else if (grade_from < 0 && grade_to >= 0)
        {
            //mixed range, including kindergarten range and grade range
            if (actual_grade_from != 0)
            {
                //kindergarten groups with filter
                grade_filters = grade_filters + "AND (((s.KindergartenGroup BETWEEN " + actual_grade_from.ToString() + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + grade_to.ToString() + ")) ";
            }
            else
            {
                //no kindergarten groups
                grade_filters = grade_filters + "AND ((s.KindergartenGroup = " + actual_grade_from.ToString() + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + grade_to.ToString() + ")) ";
            }
        }
        else
        {
            //grade filters only, ignore kindergarten groups
            grade_filters = grade_filters + "AND s.Grade BETWEEN " + grade_from.ToString() + " AND " + grade_to.ToString() + " ";
        }

        //Fine tune tribe filters
        if (cb_tribe.Checked)
        {
            // Checking the tribe box adds a Homeroom2 membership condition, which every compute
            // call receives alongside the grade fragment.
            other_filters += "AND s.Homeroom2 IN (150,151,152) ";
        }

        //Process Meals Selected
        if (breakfast_summary == true)
        {
            // Each checked report gets its own call with identical arguments. Unchecked reports
            // are skipped, and their placeholders keep the hidden state set above.
            ComputeBreakfastsServedSummary(building, price_group, date_from, date_to, use_cash_account_and_adults, grade_filters, other_filters);
        }
        if (breakfast_detail == true)
        {
            ComputeBreakfastsServedDetail(building, price_group, date_from, date_to, use_cash_account_and_adults, grade_filters, other_filters);
        }
        if (lunch_summary == true)
        {
            ComputeLunchesServedSummary(building, price_group, date_from, date_to, use_cash_account_and_adults, grade_filters, other_filters);
        }
        if (lunch_detail == true)
        {
            ComputeLunchesServedDetail(building, price_group, date_from, date_to, use_cash_account_and_adults, grade_filters, other_filters);
        }
        if (extra_milk_summary == true)
        {
            ComputeExtraMilksServedSummary(building, price_group, date_from, date_to, use_cash_account_and_adults, grade_filters, other_filters);
        }
        if (extra_milk_detail == true)
        {
            ComputeExtraMilksServedDetail(building, price_group, date_from, date_to, use_cash_account_and_adults, grade_filters, other_filters);
        }

        //Update the results
        update_panel_data.Update();
        // The search panel is refreshed along with the results panel, so both are re-rendered in
        // the same asynchronous postback.
        update_panel_search.Update();
    }

    /// <summary>
    /// Builds the lookup that translates dropdown grade values. It returns one row per distinct
    /// regular grade and one per kindergarten group in use, ordered by GradeNumber.
    /// </summary>
    protected DataTable GetAvailableGrades()
    {
        // The students table name comes from SqlTableDefinitions.GetAYearTablename, so the lookup
        // reflects whichever table that call returns; the kindergarten group table name is fixed.
        string tbl_students = SqlTableDefinitions.GetAYearTablename("Students");
        string tbl_static_kindergartengroups = "static_kindergartengroups";

        // The first half lists each distinct Grade except 0 and 98, using it as both display text
        // and GradeNumber, with type 0. The second half joins Grade 0 students to the group table
        // on KindergartenGroup and returns the group description, its grade value as GradeNumber,
        // and its type. UNION removes duplicate rows, so a group shared by many students appears
        // once.
        return DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT CAST(Grade AS CHAR) AS Grade , Grade AS GradeNumber , 0 AS KindergartenGroupType FROM " + tbl_students + " WHERE Grade NOT IN (0, 98) UNION SELECT DISTINCT KindergartenGroupTypeDescription AS Grade , x.KindergartenGroupGradeValue AS GradeNumber , x.KindergartenGroupType FROM " + tbl_students + " s JOIN " + tbl_static_kindergartengroups + " x ON s.KindergartenGroup = x.KindergartenGroupType WHERE s.Grade = 0 ORDER BY GradeNumber;");
    }

    //Detail Reports
    protected void rpt_breakfast_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Binds the breakfast detail report: each data row gets an inner repeater of related rows,
        // the header echoes the search inputs, and the footer handles empty data and the cash
        // warning. The header, items and footer are bound in that order, so by the footer the
        // Items collection already holds every data row.
        Repeater subject = (Repeater)sender;
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt_inner = (Repeater)e.Item.FindControl("rpt_breakfast_detail_student");
            // CreateChildView follows the DataRelation named TransactionDate. The bound table must
            // be the parent in a DataSet containing that relation, or the call throws; a row with
            // no child rows binds an empty inner repeater.
            rpt_inner.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("TransactionDate");
            rpt_inner.DataBind();
        }
        if (e.Item.ItemType == ListItemType.Header)
        {
            // The header labels show the dates as typed, not the reformatted query values, along
            // with the visible text of the grade and building dropdowns.
            Label lbl_date_from = (Label)e.Item.FindControl("lbl_date_from_breakfast_detail");
            lbl_date_from.Text = txt_date_from.Text;
            Label lbl_date_to = (Label)e.Item.FindControl("lbl_date_to_breakfast_detail");
            lbl_date_to.Text = txt_date_to.Text;
            Label lbl_grade_from = (Label)e.Item.FindControl("lbl_grade_from_breakfast_detail");
            lbl_grade_from.Text = ddl_grade_from.SelectedItem.Text;
            Label lbl_grade_to = (Label)e.Item.FindControl("lbl_grade_to_breakfast_detail");
            lbl_grade_to.Text = ddl_grade_to.SelectedItem.Text;
            Label lbl_building = (Label)e.Item.FindControl("lbl_building_breakfast_detail");
            lbl_building.Text = ddl_building.SelectedItem.Text;
        }
        // Items counts only data rows, so an empty source reaches the footer with a count of 0 and
        // turns on the no-data message.
        if (subject.Items.Count < 1 && e.Item.ItemType == ListItemType.Footer)
        {
            PlaceHolder ph_no_data = (PlaceHolder)e.Item.FindControl("ph_no_data");
            ph_no_data.Visible = true;
        }
        //Cash handling warnings
        if (Convert.ToInt32(hdn_use_cash_account_and_adults.Value) == 0)
        {
            // The warning appears in the footer only when the hidden cash flag parses to 0, the
            // same value that made the search pass false for use_cash_account_and_adults.
            if (e.Item.ItemType == ListItemType.Footer)
            {
                PlaceHolder ph_warning = (PlaceHolder)e.Item.FindControl("ph_warning");
                ph_warning.Visible = true;
            }
        }
        //Alt header and alt item
        int total_alt_units_breakfast_detail = Convert.ToInt32(hdn_total_alt_units_breakfast_detail.Value);
        // The alt header is shown only when the hidden alt-unit total for breakfast detail is
        // greater than zero; 0 or a negative value hides it.
        if (e.Item.ItemType == ListItemType.Header)
        {
            PlaceHolder ph_alt_header = (PlaceHolder)e.Item.FindControl("ph_alt_header");
            if (total_alt_units_breakfast_detail > 0)
            {
                ph_alt_header.Visible = true;
            }
            else
            {
                ph_alt_header.Visible = false;
            }
        }
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            PlaceHolder ph_alt_item = (PlaceHolder)e.Item.FindControl("ph_alt_item");
            ph_alt_item.Visible = true;
            // Each data row's alt cell uses the same test as the header, so header and rows stay
            // aligned; with a total of 0, both are hidden.
            if (total_alt_units_breakfast_detail > 0)
            {
                ph_alt_item.Visible = true;
            }
            else
            {
                ph_alt_item.Visible = false;
            }
        }
    }

    /// <summary>
    /// Binds the lunch detail report with the same steps as the breakfast detail handler, using the
    /// lunch label ids, the rpt_lunch_detail_student inner repeater and the lunch alt-unit hidden
    /// total.
    /// </summary>
    protected void rpt_lunch_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater subject = (Repeater)sender;
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt_inner = (Repeater)e.Item.FindControl("rpt_lunch_detail_student");
            // The same TransactionDate relation must exist on the lunch detail data, or building
            // the child view throws.
            rpt_inner.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("TransactionDate");
            rpt_inner.DataBind();
        }
        if (e.Item.ItemType == ListItemType.Header)
        {
            Label lbl_date_from = (Label)e.Item.FindControl("lbl_date_from_lunch_detail");
            lbl_date_from.Text = txt_date_from.Text;
            Label lbl_date_to = (Label)e.Item.FindControl("lbl_date_to_lunch_detail");
            lbl_date_to.Text = txt_date_to.Text;
            Label lbl_grade_from = (Label)e.Item.FindControl("lbl_grade_from_lunch_detail");
            lbl_grade_from.Text = ddl_grade_from.SelectedItem.Text;
            Label lbl_grade_to = (Label)e.Item.FindControl("lbl_grade_to_lunch_detail");
            lbl_grade_to.Text = ddl_grade_to.SelectedItem.Text;
            Label lbl_building = (Label)e.Item.FindControl("lbl_building_lunch_detail");
            lbl_building.Text = ddl_building.SelectedItem.Text;
        }
        if (subject.Items.Count < 1 && e.Item.ItemType == ListItemType.Footer)
        {
            PlaceHolder ph_no_data = (PlaceHolder)e.Item.FindControl("ph_no_data");
            ph_no_data.Visible = true;
        }
        //Cash handling warnings
        if (Convert.ToInt32(hdn_use_cash_account_and_adults.Value) == 0)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                PlaceHolder ph_warning = (PlaceHolder)e.Item.FindControl("ph_warning");
                ph_warning.Visible = true;
            }
        }
        //Alt header and alt item
        int total_alt_units_lunch_detail = Convert.ToInt32(hdn_total_alt_units_lunch_detail.Value);
        // Lunch alt visibility depends only on hdn_total_alt_units_lunch_detail, whatever the
        // breakfast totals hold.
        if (e.Item.ItemType == ListItemType.Header)
        {
            PlaceHolder ph_alt_header = (PlaceHolder)e.Item.FindControl("ph_alt_header");
            if (total_alt_units_lunch_detail > 0)
            {
                ph_alt_header.Visible = true;
            }
            else
            {
                ph_alt_header.Visible = false;
            }
        }
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            PlaceHolder ph_alt_item = (PlaceHolder)e.Item.FindControl("ph_alt_item");
            ph_alt_item.Visible = true;
            if (total_alt_units_lunch_detail > 0)
            {
                ph_alt_item.Visible = true;
            }
            else
            {
                ph_alt_item.Visible = false;
            }
        }
    }

    /// <summary>
    /// Binds the milk detail report: it builds inner rows through the TransactionDate relation,
    /// fills header labels from the search controls, and handles the no-data footer and the cash
    /// warning. This handler changes no alt placeholders.
    /// </summary>
    protected void rpt_milk_detail_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater subject = (Repeater)sender;
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rpt_inner = (Repeater)e.Item.FindControl("rpt_milk_detail_student");
            rpt_inner.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("TransactionDate");
            rpt_inner.DataBind();
        }
        if (e.Item.ItemType == ListItemType.Header)
        {
            Label lbl_date_from = (Label)e.Item.FindControl("lbl_date_from_milk_detail");
            lbl_date_from.Text = txt_date_from.Text;
            Label lbl_date_to = (Label)e.Item.FindControl("lbl_date_to_milk_detail");
            lbl_date_to.Text = txt_date_to.Text;
            Label lbl_grade_from = (Label)e.Item.FindControl("lbl_grade_from_milk_detail");
            lbl_grade_from.Text = ddl_grade_from.SelectedItem.Text;
            Label lbl_grade_to = (Label)e.Item.FindControl("lbl_grade_to_milk_detail");
            lbl_grade_to.Text = ddl_grade_to.SelectedItem.Text;
            Label lbl_building = (Label)e.Item.FindControl("lbl_building_milk_detail");
            lbl_building.Text = ddl_building.SelectedItem.Text;
        }
        // As in the other detail handlers, a count below 1 at footer time means the source had no
        // rows.
        if (subject.Items.Count < 1 && e.Item.ItemType == ListItemType.Footer)
        {
            PlaceHolder ph_no_data = (PlaceHolder)e.Item.FindControl("ph_no_data");
            ph_no_data.Visible = true;
        }
        //Cash handling warnings
        if (Convert.ToInt32(hdn_use_cash_account_and_adults.Value) == 0)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                PlaceHolder ph_warning = (PlaceHolder)e.Item.FindControl("ph_warning");
                ph_warning.Visible = true;
            }
        }
    }

    //Breakfast Units
    protected void rpt_breakfast_units_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Binds the breakfast units summary. Header labels echo the search inputs, and the footer
        // shows either a no-data message or totals copied from hidden fields. Alt placeholders in
        // the header, rows and footer follow the hidden breakfast-summary alt total.
        Repeater subject = (Repeater)sender;
        if (e.Item.ItemType == ListItemType.Header)
        {
            Label lbl_date_from = (Label)e.Item.FindControl("lbl_date_from_breakfast_units");
            lbl_date_from.Text = txt_date_from.Text;
            Label lbl_date_to = (Label)e.Item.FindControl("lbl_date_to_breakfast_units");
            lbl_date_to.Text = txt_date_to.Text;
            Label lbl_grade_from = (Label)e.Item.FindControl("lbl_grade_from_breakfast_units");
            lbl_grade_from.Text = ddl_grade_from.SelectedItem.Text;
            Label lbl_grade_to = (Label)e.Item.FindControl("lbl_grade_to_breakfast_units");
            lbl_grade_to.Text = ddl_grade_to.SelectedItem.Text;
            Label lbl_building = (Label)e.Item.FindControl("lbl_building_breakfast_units");
            lbl_building.Text = ddl_building.SelectedItem.Text;
        }
        // With no data rows, the footer shows the no-data message and hides the totals row, so
        // none of the totals labels are filled.
        if (subject.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                PlaceHolder ph_no_data = (PlaceHolder)e.Item.FindControl("ph_no_data");
                ph_no_data.Visible = true;
                PlaceHolder ph_breakfast_units_totals = (PlaceHolder)e.Item.FindControl("ph_breakfast_units_totals");
                ph_breakfast_units_totals.Visible = false;
            }
        }
        else
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                //Footer totals row, if we have data
                Label lbl_StudentPaidUnitsTotal = (Label)e.Item.FindControl("lbl_StudentPaidUnitsTotal");
                Label lbl_StudentReducedUnitsTotal = (Label)e.Item.FindControl("lbl_StudentReducedUnitsTotal");
                Label lbl_StudentFreeUnitsTotal = (Label)e.Item.FindControl("lbl_StudentFreeUnitsTotal");
                Label lbl_StudentAlt1PaidUnitsTotal = (Label)e.Item.FindControl("lbl_StudentAlt1PaidUnitsTotal");
                Label lbl_StudentAlt1ReducedUnitsTotal = (Label)e.Item.FindControl("lbl_StudentAlt1ReducedUnitsTotal");
                Label lbl_StudentAlt1FreeUnitsTotal = (Label)e.Item.FindControl("lbl_StudentAlt1FreeUnitsTotal");
                Label lbl_StudentAlt2PaidUnitsTotal = (Label)e.Item.FindControl("lbl_StudentAlt2PaidUnitsTotal");
                Label lbl_StudentAlt2ReducedUnitsTotal = (Label)e.Item.FindControl("lbl_StudentAlt2ReducedUnitsTotal");
                Label lbl_StudentAlt2FreeUnitsTotal = (Label)e.Item.FindControl("lbl_StudentAlt2FreeUnitsTotal");
                // SensitivePriv 3 hides the split between paid, reduced and free: their sum goes
                // into the Reduced label, and the Paid and Free labels are blanked. This applies
                // to the base columns and to Alt1 and Alt2 alike; for example, 10 paid, 4 reduced
                // and 6 free show as 20 in the middle column. Any other SensitivePriv value shows
                // each hidden total as stored.
                if (CurrentUserSettings.GetCurrentUserSettings().SensitivePriv == 3)
                {
                    //Fully restricted, display a total composite
                    lbl_StudentPaidUnitsTotal.Text = "";
                    // Each summed hidden field must hold an integer string, since Convert.ToInt32
                    // throws otherwise.
                    lbl_StudentReducedUnitsTotal.Text = (Convert.ToInt32(hdn_StudentPaidUnitsTotal_Breakfast.Value) + Convert.ToInt32(hdn_StudentReducedUnitsTotal_Breakfast.Value) + Convert.ToInt32(hdn_StudentFreeUnitsTotal_Breakfast.Value)).ToString();
                    lbl_StudentFreeUnitsTotal.Text = "";
                    lbl_StudentAlt1PaidUnitsTotal.Text = "";
                    lbl_StudentAlt1ReducedUnitsTotal.Text = (Convert.ToInt32(hdn_StudentAlt1PaidUnitsTotal_Breakfast.Value) + Convert.ToInt32(hdn_StudentAlt1ReducedUnitsTotal_Breakfast.Value) + Convert.ToInt32(hdn_StudentAlt1FreeUnitsTotal_Breakfast.Value)).ToString();
                    lbl_StudentAlt1FreeUnitsTotal.Text = "";
                    lbl_StudentAlt2PaidUnitsTotal.Text = "";
                    lbl_StudentAlt2ReducedUnitsTotal.Text = (Convert.ToInt32(hdn_StudentAlt2PaidUnitsTotal_Breakfast.Value) + Convert.ToInt32(hdn_StudentAlt2ReducedUnitsTotal_Breakfast.Value) + Convert.ToInt32(hdn_StudentAlt2FreeUnitsTotal_Breakfast.Value)).ToString();
                    lbl_StudentAlt2FreeUnitsTotal.Text = "";
                }
                else
                {
                    //Fully open
                    lbl_StudentPaidUnitsTotal.Text = hdn_StudentPaidUnitsTotal_Breakfast.Value;
                    lbl_StudentReducedUnitsTotal.Text = hdn_StudentReducedUnitsTotal_Breakfast.Value;
                    lbl_StudentFreeUnitsTotal.Text = hdn_StudentFreeUnitsTotal_Breakfast.Value;
                    lbl_StudentAlt1PaidUnitsTotal.Text = hdn_StudentAlt1PaidUnitsTotal_Breakfast.Value;
                    lbl_StudentAlt1ReducedUnitsTotal.Text = hdn_StudentAlt1ReducedUnitsTotal_Breakfast.Value;
                    lbl_StudentAlt1FreeUnitsTotal.Text = hdn_StudentAlt1FreeUnitsTotal_Breakfast.Value;
                    lbl_StudentAlt2PaidUnitsTotal.Text = hdn_StudentAlt2PaidUnitsTotal_Breakfast.Value;
                    lbl_StudentAlt2ReducedUnitsTotal.Text = hdn_StudentAlt2ReducedUnitsTotal_Breakfast.Value;
                    lbl_StudentAlt2FreeUnitsTotal.Text = hdn_StudentAlt2FreeUnitsTotal_Breakfast.Value;
                }
                // Adult and overall totals are filled outside the privilege branch, so every user
                // sees them.
                Label lbl_AdultPaidUnitsTotal = (Label)e.Item.FindControl("lbl_AdultPaidUnitsTotal");
                lbl_AdultPaidUnitsTotal.Text = hdn_AdultPaidUnitsTotal_Breakfast.Value;
                Label lbl_TotalUnitsTotal = (Label)e.Item.FindControl("lbl_TotalUnitsTotal");
                lbl_TotalUnitsTotal.Text = hdn_TotalUnitsTotal_Breakfast.Value;
            }
        }
        //Cash handling warnings
        if (Convert.ToInt32(hdn_use_cash_account_and_adults.Value) == 0)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                PlaceHolder ph_warning = (PlaceHolder)e.Item.FindControl("ph_warning");
                ph_warning.Visible = true;
            }
        }
        //Alt header, alt item and alt footer
        int total_alt_units_breakfast_summary = Convert.ToInt32(hdn_total_alt_units_breakfast_summary.Value);
        // The breakfast units and breakfast value reports both read
        // hdn_total_alt_units_breakfast_summary, so their alt columns are shown or hidden
        // together.
        if (e.Item.ItemType == ListItemType.Header)
        {
            PlaceHolder ph_alt_header = (PlaceHolder)e.Item.FindControl("ph_alt_header");
            if (total_alt_units_breakfast_summary > 0)
                ph_alt_header.Visible = true;
            else
                ph_alt_header.Visible = false;
        }
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            PlaceHolder ph_alt_item = (PlaceHolder)e.Item.FindControl("ph_alt_item");
            ph_alt_item.Visible = true;
            if (total_alt_units_breakfast_summary > 0)
                ph_alt_item.Visible = true;
            else
                ph_alt_item.Visible = false;
        }
        // The alt footer cell uses the same positive-total test, keeping the totals row in line
        // with the header and data rows.
        if (e.Item.ItemType == ListItemType.Footer)
        {
            PlaceHolder ph_alt_footer = (PlaceHolder)e.Item.FindControl("ph_alt_footer");
            ph_alt_footer.Visible = true;
            if (total_alt_units_breakfast_summary > 0)
                ph_alt_footer.Visible = true;
            else
                ph_alt_footer.Visible = false;
        }
    }

    //Breakfast Value
    protected void rpt_breakfast_value_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Binds the breakfast value summary with the same structure as the units handler, but the
        // footer shows money amounts, each prefixed with a dollar sign.
        Repeater subject = (Repeater)sender;
        if (e.Item.ItemType == ListItemType.Header)
        {
            Label lbl_date_from = (Label)e.Item.FindControl("lbl_date_from_breakfast_value");
            lbl_date_from.Text = txt_date_from.Text;
            Label lbl_date_to = (Label)e.Item.FindControl("lbl_date_to_breakfast_value");
            lbl_date_to.Text = txt_date_to.Text;
            Label lbl_grade_from = (Label)e.Item.FindControl("lbl_grade_from_breakfast_value");
            lbl_grade_from.Text = ddl_grade_from.SelectedItem.Text;
            Label lbl_grade_to = (Label)e.Item.FindControl("lbl_grade_to_breakfast_value");
            lbl_grade_to.Text = ddl_grade_to.SelectedItem.Text;
            Label lbl_building = (Label)e.Item.FindControl("lbl_building_breakfast_value");
            lbl_building.Text = ddl_building.SelectedItem.Text;
        }
        // When there are no rows, the value totals row is hidden and its labels are left unfilled.
        if (subject.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                PlaceHolder ph_no_data = (PlaceHolder)e.Item.FindControl("ph_no_data");
                ph_no_data.Visible = true;
                PlaceHolder ph_breakfast_value_totals = (PlaceHolder)e.Item.FindControl("ph_breakfast_value_totals");
                ph_breakfast_value_totals.Visible = false;
            }
        }
        else
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                //Footer totals row, if we have data
                Label lbl_StudentPaidValueTotal = (Label)e.Item.FindControl("lbl_StudentPaidValueTotal");
                Label lbl_StudentReducedValueTotal = (Label)e.Item.FindControl("lbl_StudentReducedValueTotal");
                Label lbl_StudentFreeValueTotal = (Label)e.Item.FindControl("lbl_StudentFreeValueTotal");
                Label lbl_StudentAlt1PaidValueTotal = (Label)e.Item.FindControl("lbl_StudentAlt1PaidValueTotal");
                Label lbl_StudentAlt1ReducedValueTotal = (Label)e.Item.FindControl("lbl_StudentAlt1ReducedValueTotal");
                Label lbl_StudentAlt1FreeValueTotal = (Label)e.Item.FindControl("lbl_StudentAlt1FreeValueTotal");
                Label lbl_StudentAlt2PaidValueTotal = (Label)e.Item.FindControl("lbl_StudentAlt2PaidValueTotal");
                Label lbl_StudentAlt2ReducedValueTotal = (Label)e.Item.FindControl("lbl_StudentAlt2ReducedValueTotal");
                Label lbl_StudentAlt2FreeValueTotal = (Label)e.Item.FindControl("lbl_StudentAlt2FreeValueTotal");
                // Under SensitivePriv 3, the three student values are parsed as doubles and summed
                // into the Reduced label with N2 formatting, which gives two decimals and group
                // separators. For example, 12.5 + 3.25 + 0 shows as $15.75.
                if (CurrentUserSettings.GetCurrentUserSettings().SensitivePriv == 3)
                {
                    //Fully restricted, display a total composite
                    lbl_StudentPaidValueTotal.Text = "";
                    lbl_StudentReducedValueTotal.Text = "$" + (Convert.ToDouble(hdn_StudentPaidValueTotal_Breakfast.Value) + Convert.ToDouble(hdn_StudentReducedValueTotal_Breakfast.Value) + Convert.ToDouble(hdn_StudentFreeValueTotal_Breakfast.Value)).ToString("N2");
                    lbl_StudentFreeValueTotal.Text = "";
                    lbl_StudentAlt1PaidValueTotal.Text = "";
                    lbl_StudentAlt1ReducedValueTotal.Text = "$" + (Convert.ToDouble(hdn_StudentAlt1PaidValueTotal_Breakfast.Value) + Convert.ToDouble(hdn_StudentAlt1ReducedValueTotal_Breakfast.Value) + Convert.ToDouble(hdn_StudentAlt1FreeValueTotal_Breakfast.Value)).ToString("N2");
                    lbl_StudentAlt1FreeValueTotal.Text = "";
                    lbl_StudentAlt2PaidValueTotal.Text = "";
                    lbl_StudentAlt2ReducedValueTotal.Text = "$" + (Convert.ToDouble(hdn_StudentAlt2PaidValueTotal_Breakfast.Value) + Convert.ToDouble(hdn_StudentAlt2ReducedValueTotal_Breakfast.Value) + Convert.ToDouble(hdn_StudentAlt2FreeValueTotal_Breakfast.Value)).ToString("N2");
                    lbl_StudentAlt2FreeValueTotal.Text = "";
                }
                else
                {
                    //Fully open
                    lbl_StudentPaidValueTotal.Text = "$" + hdn_StudentPaidValueTotal_Breakfast.Value;
                    // Outside the restricted case, the hidden text is shown as stored after the
                    // dollar sign, with no parsing or rounding, so the display keeps whatever
                    // format the hidden field holds.
                    lbl_StudentReducedValueTotal.Text = "$" + hdn_StudentReducedValueTotal_Breakfast.Value;
                    lbl_StudentFreeValueTotal.Text = "$" + hdn_StudentFreeValueTotal_Breakfast.Value;
                    lbl_StudentAlt1PaidValueTotal.Text = "$" + hdn_StudentAlt1PaidValueTotal_Breakfast.Value;
                    lbl_StudentAlt1ReducedValueTotal.Text = "$" + hdn_StudentAlt1ReducedValueTotal_Breakfast.Value;
                    lbl_StudentAlt1FreeValueTotal.Text = "$" + hdn_StudentAlt1FreeValueTotal_Breakfast.Value;
                    lbl_StudentAlt2PaidValueTotal.Text = "$" + hdn_StudentAlt2PaidValueTotal_Breakfast.Value;
                    lbl_StudentAlt2ReducedValueTotal.Text = "$" + hdn_StudentAlt2ReducedValueTotal_Breakfast.Value;
                    lbl_StudentAlt2FreeValueTotal.Text = "$" + hdn_StudentAlt2FreeValueTotal_Breakfast.Value;
                }
                Label lbl_AdultPaidValueTotal = (Label)e.Item.FindControl("lbl_AdultPaidValueTotal");
                lbl_AdultPaidValueTotal.Text = "$" + hdn_AdultPaidValueTotal_Breakfast.Value;
                Label lbl_TotalValueTotal = (Label)e.Item.FindControl("lbl_TotalValueTotal");
                // Adult and overall value totals are shown at every privilege level.
                lbl_TotalValueTotal.Text = "$" + hdn_TotalValueTotal_Breakfast.Value;
            }
        }
        //Cash handling warnings
        if (Convert.ToInt32(hdn_use_cash_account_and_adults.Value) == 0)
        {
            // The cash warning goes into this report's footer on the same 0 test used by the other
            // handlers.
            if (e.Item.ItemType == ListItemType.Footer)
            {
                PlaceHolder ph_warning = (PlaceHolder)e.Item.FindControl("ph_warning");
                ph_warning.Visible = true;
            }
        }
        //Alt header, alt item and alt footer
        int total_alt_units_breakfast_summary = Convert.ToInt32(hdn_total_alt_units_breakfast_summary.Value);
        // Alt visibility here uses the breakfast summary alt-unit total rather than a
        // value-specific field, so it always matches the breakfast units report.
        if (e.Item.ItemType == ListItemType.Header)
        {
            PlaceHolder ph_alt_header = (PlaceHolder)e.Item.FindControl("ph_alt_header");
            if (total_alt_units_breakfast_summary > 0)
                ph_alt_header.Visible = true;
            else
                ph_alt_header.Visible = false;
        }
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            PlaceHolder ph_alt_item = (PlaceHolder)e.Item.FindControl("ph_alt_item");
            ph_alt_item.Visible = true;
            if (total_alt_units_breakfast_summary > 0)
                ph_alt_item.Visible = true;
            else
                ph_alt_item.Visible = false;
        }
        // The alt footer cell is hidden with the rest when the total is 0 or less, matching the
        // header and data rows.
        if (e.Item.ItemType == ListItemType.Footer)
        {
            PlaceHolder ph_alt_footer = (PlaceHolder)e.Item.FindControl("ph_alt_footer");
            ph_alt_footer.Visible = true;
            if (total_alt_units_breakfast_summary > 0)
                ph_alt_footer.Visible = true;
            else
                ph_alt_footer.Visible = false;
        }
    }
}
