/*
 * Builds the header and footer text of a meals-served report whose four summary repeaters show
 * lunch units, lunch value, milk units and milk value, plus two student detail repeaters. Each
 * ItemDataBound handler copies the date, grade and building filter inputs into its header labels,
 * shows a no-data placeholder when no rows were bound, and otherwise fills the footer totals from
 * hidden fields on the page. The lunch footers and the Student* helper methods share one rule:
 * when the current user's SensitivePriv is 3, the paid and free columns are blanked and the
 * reduced column carries the paid+reduced+free sum. Alternate-price placeholders on the lunch and
 * detail repeaters are shown only when a hidden count of alternate units is above zero.
 */
using ZENRETIXSharedCode;
using Microsoft.SqlServer.Server;
using MySql.Data.MySqlClient;
using System;
using System.Linq;
using System.Net.Mail;
using System.Web;
using System.Web.Configuration;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public partial class meals_served : System.Web.UI.Page
{
    /// <summary>
    /// Runs once per repeater item, header first, then each data row, then the footer, so every
    /// branch below checks ItemType to act only on its own part of the table. The footer totals are
    /// not summed from the rows here; they come from hidden fields read as text.
    /// </summary>
    protected void rpt_lunch_units_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // The handler assumes it is wired to a Repeater; any other sender makes this cast throw
        // InvalidCastException.
        Repeater rpt_lunch_units = (Repeater)sender;

        // The header echoes the report filters. If a drop-down list has no selected item,
        // SelectedItem is null and the Text read throws NullReferenceException.
        if (e.Item.ItemType == ListItemType.Header)
        {
            ((Label)(e.Item.FindControl("lbl_date_from_lunch_units"))).Text = this.txt_date_from.Text;
            ((Label)(e.Item.FindControl("lbl_date_to_lunch_units"))).Text = this.txt_date_to.Text;
            ((Label)(e.Item.FindControl("lbl_grade_from_lunch_units"))).Text = this.ddl_grade_from.SelectedItem.Text;
            ((Label)(e.Item.FindControl("lbl_grade_to_lunch_units"))).Text = this.ddl_grade_to.SelectedItem.Text;
            ((Label)(e.Item.FindControl("lbl_building_lunch_units"))).Text = this.ddl_building.SelectedItem.Text;
        }

        // A Repeater's Items collection holds only data rows, not the header or footer. By the
        // time the footer is bound, every row has been added, so a count of 0 here means the query
        // returned nothing.
        if (rpt_lunch_units.Items.Count < 1)
        {
            // With no rows, the footer swaps its totals block for the no-data block, and none of
            // the hidden total fields are read.
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((PlaceHolder)(e.Item.FindControl("ph_no_data"))).Visible = true;
                ((PlaceHolder)(e.Item.FindControl("ph_lunch_units_totals"))).Visible = false;
            }
        }
        else
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                // Each label is found by ID inside the footer template. A missing ID makes
                // FindControl return null, and the later Text assignment then fails.
                Label lbl_StudentPaidUnitsTotal = (Label)e.Item.FindControl("lbl_StudentPaidUnitsTotal");
                Label lbl_StudentReducedUnitsTotal = (Label)e.Item.FindControl("lbl_StudentReducedUnitsTotal");
                Label lbl_StudentFreeUnitsTotal = (Label)e.Item.FindControl("lbl_StudentFreeUnitsTotal");                
                Label lbl_StudentAlt1PaidUnitsTotal = (Label)e.Item.FindControl("lbl_StudentAlt1PaidUnitsTotal");
                Label lbl_StudentAlt1ReducedUnitsTotal = (Label)e.Item.FindControl("lbl_StudentAlt1ReducedUnitsTotal");
                Label lbl_StudentAlt1FreeUnitsTotal = (Label)e.Item.FindControl("lbl_StudentAlt1FreeUnitsTotal");
                Label lbl_StudentAlt2PaidUnitsTotal = (Label)e.Item.FindControl("lbl_StudentAlt2PaidUnitsTotal");
                Label lbl_StudentAlt2ReducedUnitsTotal = (Label)e.Item.FindControl("lbl_StudentAlt2ReducedUnitsTotal");
                Label lbl_StudentAlt2FreeUnitsTotal = (Label)e.Item.FindControl("lbl_StudentAlt2FreeUnitsTotal");

                //row checks to see if user has permission to view paid prices only.  If so, then reduced, free, paid columns are collapsed uniquely
                if (CurrentUserSettings.GetCurrentUserSettings().SensitivePriv == 3)
                {
                    lbl_StudentPaidUnitsTotal.Text = "";
                    // Convert.ToInt32 throws FormatException on an empty or non-numeric hidden
                    // value. Example: paid 10, reduced 4, free 6 puts "20" in the reduced column,
                    // and the paid and free columns stay empty.
                    lbl_StudentReducedUnitsTotal.Text = (System.Convert.ToInt32(this.hdn_StudentPaidUnitsTotal_Lunch.Value) + System.Convert.ToInt32(this.hdn_StudentReducedUnitsTotal_Lunch.Value) + System.Convert.ToInt32(this.hdn_StudentFreeUnitsTotal_Lunch.Value)).ToString();
                    lbl_StudentFreeUnitsTotal.Text = "";

                    lbl_StudentAlt1PaidUnitsTotal.Text = "";
                    // The same collapse applied to the first alternate price tier, so its three
                    // columns line up with the collapsed main columns.
                    lbl_StudentAlt1ReducedUnitsTotal.Text = (System.Convert.ToInt32(this.hdn_StudentAlt1PaidUnitsTotal_Lunch.Value) + System.Convert.ToInt32(this.hdn_StudentAlt1ReducedUnitsTotal_Lunch.Value) + System.Convert.ToInt32(this.hdn_StudentAlt1FreeUnitsTotal_Lunch.Value)).ToString();
                    lbl_StudentAlt1FreeUnitsTotal.Text = "";

                    lbl_StudentAlt2PaidUnitsTotal.Text = "";
                    // The same collapse for the second alternate tier; here too only the middle
                    // column carries a number.
                    lbl_StudentAlt2ReducedUnitsTotal.Text = (System.Convert.ToInt32(this.hdn_StudentAlt2PaidUnitsTotal_Lunch.Value) + System.Convert.ToInt32(this.hdn_StudentAlt2ReducedUnitsTotal_Lunch.Value) + System.Convert.ToInt32(this.hdn_StudentAlt2FreeUnitsTotal_Lunch.Value)).ToString();
                    lbl_StudentAlt2FreeUnitsTotal.Text = "";
                }
                else
                {
                    // Without the restricted privilege, the hidden values are copied as stored
                    // text, with no parsing or reformatting.
                    lbl_StudentPaidUnitsTotal.Text = this.hdn_StudentPaidUnitsTotal_Lunch.Value;
                    lbl_StudentReducedUnitsTotal.Text = this.hdn_StudentReducedUnitsTotal_Lunch.Value;
                    lbl_StudentFreeUnitsTotal.Text = this.hdn_StudentFreeUnitsTotal_Lunch.Value;

                    lbl_StudentAlt1PaidUnitsTotal.Text = this.hdn_StudentAlt1PaidUnitsTotal_Lunch.Value;
                    lbl_StudentAlt1ReducedUnitsTotal.Text = this.hdn_StudentAlt1ReducedUnitsTotal_Lunch.Value;
                    lbl_StudentAlt1FreeUnitsTotal.Text = this.hdn_StudentAlt1FreeUnitsTotal_Lunch.Value;

                    lbl_StudentAlt2PaidUnitsTotal.Text = this.hdn_StudentAlt2PaidUnitsTotal_Lunch.Value;
                    lbl_StudentAlt2ReducedUnitsTotal.Text = this.hdn_StudentAlt2ReducedUnitsTotal_Lunch.Value;
                    lbl_StudentAlt2FreeUnitsTotal.Text = this.hdn_StudentAlt2FreeUnitsTotal_Lunch.Value;
                }

                ((Label)(e.Item.FindControl("lbl_AdultPaidUnitsTotal"))).Text = this.hdn_AdultPaidUnitsTotal_Lunch.Value;
                ((Label)(e.Item.FindControl("lbl_StudentSecondUnitsTotal"))).Text = this.hdn_StudentSecondUnitsTotal_Lunch.Value;
                ((Label)(e.Item.FindControl("lbl_ProgramLunchUnitsTotal"))).Text = this.hdn_ProgramLunchUnitsTotal_Lunch.Value;
                ((Label)(e.Item.FindControl("lbl_TotalUnitsTotal"))).Text = this.hdn_TotalUnitsTotal_Lunch.Value;
            }
        }
       

        // The warning appears in the footer whenever the hidden flag is 0, whether or not rows
        // were bound. A null flag converts to 0 and so also shows it, while an empty string
        // throws.
        if ((Convert.ToInt32(this.hdn_use_cash_account_and_adults.Value) == 0) && e.Item.ItemType == ListItemType.Footer)
        {
            ((PlaceHolder)(e.Item.FindControl("ph_warning"))).Visible = true;
        }

        

        //for alternate lunch prices       
        int val = System.Convert.ToInt32(this.hdn_total_alt_units_lunch_summary.Value);
        // The alternate-price header columns follow the hidden count of alternate lunch units. At
        // 0 or below they are hidden, so the header stays aligned with rows and footer that apply
        // the same test.
        if (e.Item.ItemType == ListItemType.Header)
        {
            PlaceHolder ph = ((PlaceHolder)(e.Item.FindControl("ph_alt_header")));

            if (val > 0)
            {
                ph.Visible = true;
            }
            else
            {
                ph.Visible = false;
            }
        }

        // Each data row applies the same test to its alternate columns. The final Visible value
        // depends only on val, so every row in one binding gets the same setting.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            PlaceHolder ph = ((PlaceHolder)(e.Item.FindControl("ph_alt_item")));

            ph.Visible = true;
            
            if (val > 0)
            {
                ph.Visible = true;
            }
            else
            {
                ph.Visible = false;
            }
        }
        
        // The footer's alternate columns use the same rule and stay in step with the header and
        // rows.
        if (e.Item.ItemType == ListItemType.Footer)
        {
            PlaceHolder ph = ((PlaceHolder)(e.Item.FindControl("ph_alt_footer")));

            ph.Visible = true;
            
            if (val > 0)
            {
                ph.Visible = true;
            }
            else
            {
                ph.Visible = false;
            }
        }
    }

    /// <summary>
    /// Mirrors the lunch units handler for money amounts. Totals get a "$" prefix, and the
    /// collapsed restricted-privilege totals are reformatted to two decimals.
    /// </summary>
    protected void rpt_lunch_value_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt_lunch_value = (Repeater)sender;

        if (e.Item.ItemType == ListItemType.Header)
        {
            ((Label)(e.Item.FindControl("lbl_date_from_lunch_value"))).Text = this.txt_date_from.Text;
            ((Label)(e.Item.FindControl("lbl_date_to_lunch_value"))).Text = this.txt_date_to.Text;
            ((Label)(e.Item.FindControl("lbl_grade_from_lunch_value"))).Text = this.ddl_grade_from.SelectedItem.Text;
            ((Label)(e.Item.FindControl("lbl_grade_to_lunch_value"))).Text = this.ddl_grade_to.SelectedItem.Text;
            ((Label)(e.Item.FindControl("lbl_building_lunch_value"))).Text = this.ddl_building.SelectedItem.Text;
        }

        // As with the units table, zero data rows at footer time means the value totals are
        // replaced by the no-data block.
        if (rpt_lunch_value.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((PlaceHolder)(e.Item.FindControl("ph_no_data"))).Visible = true;
                ((PlaceHolder)(e.Item.FindControl("ph_lunch_value_totals"))).Visible = false;
            }
        }
        else
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                // These labels are filled from hidden fields holding money totals.
                Label lbl_StudentPaidValueTotal = (Label)e.Item.FindControl("lbl_StudentPaidValueTotal");
                Label lbl_StudentReducedValueTotal = (Label)e.Item.FindControl("lbl_StudentReducedValueTotal");
                Label lbl_StudentFreeValueTotal = (Label)e.Item.FindControl("lbl_StudentFreeValueTotal");
                Label lbl_StudentAlt1PaidValueTotal = (Label)e.Item.FindControl("lbl_StudentAlt1PaidValueTotal");
                Label lbl_StudentAlt1ReducedValueTotal = (Label)e.Item.FindControl("lbl_StudentAlt1ReducedValueTotal");
                Label lbl_StudentAlt1FreeValueTotal = (Label)e.Item.FindControl("lbl_StudentAlt1FreeValueTotal");
                Label lbl_StudentAlt2PaidValueTotal = (Label)e.Item.FindControl("lbl_StudentAlt2PaidValueTotal");
                Label lbl_StudentAlt2ReducedValueTotal = (Label)e.Item.FindControl("lbl_StudentAlt2ReducedValueTotal");
                Label lbl_StudentAlt2FreeValueTotal = (Label)e.Item.FindControl("lbl_StudentAlt2FreeValueTotal");

                //row checks to see if user has permission to view paid prices only.  If so, then reduced, free, paid columns are collapsed uniquely
                if (CurrentUserSettings.GetCurrentUserSettings().SensitivePriv == 3)
                {
                    lbl_StudentPaidValueTotal.Text = "";
                    lbl_StudentReducedValueTotal.Text = "$" + (System.Convert.ToDouble(this.hdn_StudentPaidValueTotal_Lunch.Value) + System.Convert.ToDouble(this.hdn_StudentReducedValueTotal_Lunch.Value) + System.Convert.ToDouble(this.hdn_StudentFreeValueTotal_Lunch.Value)).ToString("N2");
                    lbl_StudentFreeValueTotal.Text = "";

                    lbl_StudentAlt1PaidValueTotal.Text = "";
                    // Parses and sums the first alternate tier the same way.
                    lbl_StudentAlt1ReducedValueTotal.Text = "$" + (System.Convert.ToDouble(this.hdn_StudentAlt1PaidValueTotal_Lunch.Value) + System.Convert.ToDouble(this.hdn_StudentAlt1ReducedValueTotal_Lunch.Value) + System.Convert.ToDouble(this.hdn_StudentAlt1FreeValueTotal_Lunch.Value)).ToString("N2");
                    lbl_StudentAlt1FreeValueTotal.Text = "";

                    lbl_StudentAlt2PaidValueTotal.Text = "";
                    // Parses and sums the second alternate tier the same way.
                    lbl_StudentAlt2ReducedValueTotal.Text = "$" + (System.Convert.ToDouble(this.hdn_StudentAlt2PaidValueTotal_Lunch.Value) + System.Convert.ToDouble(this.hdn_StudentAlt2ReducedValueTotal_Lunch.Value) + System.Convert.ToDouble(this.hdn_StudentAlt2FreeValueTotal_Lunch.Value)).ToString("N2");
                    lbl_StudentAlt2FreeValueTotal.Text = "";
                }
                else
                {
                    // In the normal branch, the stored text is shown after "$" unchanged, so its
                    // decimal places are whatever the hidden field holds.
                    lbl_StudentPaidValueTotal.Text = "$" + this.hdn_StudentPaidValueTotal_Lunch.Value;
                    lbl_StudentReducedValueTotal.Text = "$" + this.hdn_StudentReducedValueTotal_Lunch.Value;
                    lbl_StudentFreeValueTotal.Text = "$" + this.hdn_StudentFreeValueTotal_Lunch.Value;

                    lbl_StudentAlt1PaidValueTotal.Text = "$" + this.hdn_StudentAlt1PaidValueTotal_Lunch.Value;
                    lbl_StudentAlt1ReducedValueTotal.Text = "$" + this.hdn_StudentAlt1ReducedValueTotal_Lunch.Value;
                    lbl_StudentAlt1FreeValueTotal.Text = "$" + this.hdn_StudentAlt1FreeValueTotal_Lunch.Value;

                    lbl_StudentAlt2PaidValueTotal.Text = "$" + this.hdn_StudentAlt2PaidValueTotal_Lunch.Value;
                    lbl_StudentAlt2ReducedValueTotal.Text = "$" + this.hdn_StudentAlt2ReducedValueTotal_Lunch.Value;
                    lbl_StudentAlt2FreeValueTotal.Text = "$" + this.hdn_StudentAlt2FreeValueTotal_Lunch.Value;
                }

                ((Label)(e.Item.FindControl("lbl_AdultPaidValueTotal"))).Text = "$" + this.hdn_AdultPaidValueTotal_Lunch.Value;
                ((Label)(e.Item.FindControl("lbl_StudentSecondValueTotal"))).Text = "$" + this.hdn_StudentSecondValueTotal_Lunch.Value;
                ((Label)(e.Item.FindControl("lbl_ProgramLunchValueTotal"))).Text = "$" + this.hdn_ProgramLunchValueTotal_Lunch.Value;
                ((Label)(e.Item.FindControl("lbl_TotalValueTotal"))).Text = "$" + this.hdn_TotalValueTotal_Lunch.Value;
            }
        }
        

        // Same cash-account warning rule as the lunch units footer.
        if ((Convert.ToInt32(this.hdn_use_cash_account_and_adults.Value) == 0) && e.Item.ItemType == ListItemType.Footer)
        {
            ((PlaceHolder)(e.Item.FindControl("ph_warning"))).Visible = true;
        }


        //for alternate lunch prices
        int val = System.Convert.ToInt32(this.hdn_total_alt_units_lunch_summary.Value);
        // The alternate columns in this table use the same lunch summary count as the units table,
        // so both tables show or hide them together.
        if (e.Item.ItemType == ListItemType.Header)
        {
            PlaceHolder ph = ((PlaceHolder)(e.Item.FindControl("ph_alt_header")));

            if (val > 0)
            {
                ph.Visible = true;
            }
            else
            {
                ph.Visible = false;
            }
        }

        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            PlaceHolder ph = ((PlaceHolder)(e.Item.FindControl("ph_alt_item")));

            ph.Visible = true;

            if (val > 0)
            {
                ph.Visible = true;
            }
            else
            {
                ph.Visible = false;
            }
        }

        if (e.Item.ItemType == ListItemType.Footer)
        {
            PlaceHolder ph = ((PlaceHolder)(e.Item.FindControl("ph_alt_footer")));

            ph.Visible = true;

            if (val > 0)
            {
                ph.Visible = true;
            }
            else
            {
                ph.Visible = false;
            }
        }
    }

    /// <summary>
    /// Milk tables have no alternate-price columns and no privilege collapse; this handler only
    /// fills the header, the no-data switch, the totals and the warning.
    /// </summary>
    protected void rpt_milk_units_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt_milk_units = (Repeater)sender;

        if (e.Item.ItemType == ListItemType.Header)
        {
            ((Label)(e.Item.FindControl("lbl_date_from_milk_units"))).Text = this.txt_date_from.Text;
            ((Label)(e.Item.FindControl("lbl_date_to_milk_units"))).Text = this.txt_date_to.Text;
            ((Label)(e.Item.FindControl("lbl_grade_from_milk_units"))).Text = this.ddl_grade_from.SelectedItem.Text;
            ((Label)(e.Item.FindControl("lbl_grade_to_milk_units"))).Text = this.ddl_grade_to.SelectedItem.Text;
            ((Label)(e.Item.FindControl("lbl_building_milk_units"))).Text = this.ddl_building.SelectedItem.Text;
        }

        // The no-data check works the same way: an empty Items collection at footer time hides the
        // milk unit totals.
        if (rpt_milk_units.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((PlaceHolder)(e.Item.FindControl("ph_no_data"))).Visible = true;
                ((PlaceHolder)(e.Item.FindControl("ph_milk_units_totals"))).Visible = false;
            }
        }
        else
        {
            // The footer shows breakfast student, adult and subtotal counts, the matching lunch
            // counts, and a grand total, all copied as text from hidden fields.
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((Label)(e.Item.FindControl("lbl_StudentBreakfastUnitsTotal"))).Text = this.hdn_StudentBreakfastUnitsTotal_Milk.Value;
                ((Label)(e.Item.FindControl("lbl_AdultBreakfastUnitsTotal"))).Text = this.hdn_AdultBreakfastUnitsTotal_Milk.Value;
                ((Label)(e.Item.FindControl("lbl_BreakfastSubtotalUnitsTotal"))).Text = this.hdn_BreakfastSubtotalUnitsTotal_Milk.Value;

                ((Label)(e.Item.FindControl("lbl_StudentLunchUnitsTotal"))).Text = this.hdn_StudentLunchUnitsTotal_Milk.Value;
                ((Label)(e.Item.FindControl("lbl_AdultLunchUnitsTotal"))).Text = this.hdn_AdultLunchUnitsTotal_Milk.Value;
                ((Label)(e.Item.FindControl("lbl_LunchSubtotalUnitsTotal"))).Text = this.hdn_LunchSubtotalUnitsTotal_Milk.Value;

                ((Label)(e.Item.FindControl("lbl_TotalUnitsTotal"))).Text = this.hdn_TotalUnitsTotal_Milk.Value;
            }
        }
        

        // The cash-account warning rule is shared by all four summary tables.
        if ((Convert.ToInt32(this.hdn_use_cash_account_and_adults.Value) == 0) && e.Item.ItemType == ListItemType.Footer)
        {
            ((PlaceHolder)(e.Item.FindControl("ph_warning"))).Visible = true;
        }
    }

    /// <summary>
    /// The money counterpart of the milk units handler. Each total is the hidden field's text with
    /// a "$" prefix.
    /// </summary>
    protected void rpt_milk_value_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rpt_milk_value = (Repeater)sender;

        if (e.Item.ItemType == ListItemType.Header)
        {
            ((Label)(e.Item.FindControl("lbl_date_from_milk_value"))).Text = this.txt_date_from.Text;
            ((Label)(e.Item.FindControl("lbl_date_to_milk_value"))).Text = this.txt_date_to.Text;
            ((Label)(e.Item.FindControl("lbl_grade_from_milk_value"))).Text = this.ddl_grade_from.SelectedItem.Text;
            ((Label)(e.Item.FindControl("lbl_grade_to_milk_value"))).Text = this.ddl_grade_to.SelectedItem.Text;
            ((Label)(e.Item.FindControl("lbl_building_milk_value"))).Text = this.ddl_building.SelectedItem.Text;
        }

        // With zero bound rows, the milk value totals are hidden in favor of the no-data block.
        if (rpt_milk_value.Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((PlaceHolder)(e.Item.FindControl("ph_no_data"))).Visible = true;
                ((PlaceHolder)(e.Item.FindControl("ph_milk_value_totals"))).Visible = false;
            }
        }
        else
        {
            // No parsing happens here, so unlike the lunch value footer, a non-numeric hidden
            // value is shown as is rather than throwing.
            if (e.Item.ItemType == ListItemType.Footer)
            {
                ((Label)(e.Item.FindControl("lbl_StudentBreakfastValueTotal"))).Text = "$" + this.hdn_StudentBreakfastValueTotal_Milk.Value;
                ((Label)(e.Item.FindControl("lbl_AdultBreakfastValueTotal"))).Text = "$" + this.hdn_AdultBreakfastValueTotal_Milk.Value;
                ((Label)(e.Item.FindControl("lbl_BreakfastSubtotalValueTotal"))).Text = "$" + this.hdn_BreakfastSubtotalValueTotal_Milk.Value;

                ((Label)(e.Item.FindControl("lbl_StudentLunchValueTotal"))).Text = "$" + this.hdn_StudentLunchValueTotal_Milk.Value;
                ((Label)(e.Item.FindControl("lbl_AdultLunchValueTotal"))).Text = "$" + this.hdn_AdultLunchValueTotal_Milk.Value;
                ((Label)(e.Item.FindControl("lbl_LunchSubtotalValueTotal"))).Text = "$" + this.hdn_LunchSubtotalValueTotal_Milk.Value;

                ((Label)(e.Item.FindControl("lbl_TotalValueTotal"))).Text = "$" + this.hdn_TotalValueTotal_Milk.Value;
            }
        }

        

        // The same warning test, applied on the milk value footer.
        if ((Convert.ToInt32(this.hdn_use_cash_account_and_adults.Value) == 0) && e.Item.ItemType == ListItemType.Footer)
        {
            ((PlaceHolder)(e.Item.FindControl("ph_warning"))).Visible = true;
        }
    }

    //these methods here are for setting the header text - if you lookup in sensitive, if you only have paid views, 
    //then you don't see the columns reduced and free, but rather paid.  So the header must change
    protected string StudentPaidLabel()
    {
        // Header text for the paid column: empty under privilege 3 so the collapsed column has no
        // title, otherwise "Paid".
        string ret_str = "";

        if (CurrentUserSettings.GetCurrentUserSettings().SensitivePriv == 3)
        {
            ret_str = "";
        }
        else
        {
            ret_str = "Paid";
        }

        return ret_str;
    }

    /// <summary>
    /// Header text for the reduced column. Under privilege 3 this column holds the combined count,
    /// so it is titled "P/R/F" instead of "Reduced".
    /// </summary>
    protected string StudentReducedLabel()
    {
        string ret_str = "";

        if (CurrentUserSettings.GetCurrentUserSettings().SensitivePriv == 3)
        {
            ret_str = "P/R/F";
        }
        else
        {
            ret_str = "Reduced";
        }

        return ret_str;
    }

    /// <summary>
    /// Header text for the free column: blanked under privilege 3, like the paid header.
    /// </summary>
    protected string StudentFreeLabel()
    {
        string ret_str = "";

        if (CurrentUserSettings.GetCurrentUserSettings().SensitivePriv == 3)
        {
            ret_str = "";
        }
        else
        {
            ret_str = "Free";
        }

        return ret_str;
    }

    //these methods here are for setting the data item text - if you lookup in sensitive, if you only have paid views, 
    //then you don't see the columns reduced and free, but rather paid.  So the content must change
    protected string StudentPaidOrFree_UnitsOrValue(object stuPaidOrFree)
    {
        // Cell text for a paid or free cell. It is empty under privilege 3; otherwise the value's
        // ToString, which throws NullReferenceException for a null argument only in that branch.
        string ret_str = "";

        if (CurrentUserSettings.GetCurrentUserSettings().SensitivePriv != 3)
        {
            ret_str = stuPaidOrFree.ToString();
        }

        return ret_str;
    }

    /// <summary>
    /// Cell text for the reduced units column: the paid+reduced+free sum under privilege 3,
    /// otherwise the reduced count alone.
    /// </summary>
    protected string StudentReducedOrPRFTotal_Units(object stuPaid, object stuReduced, object stuFree)
    {
        string ret_str = "";

        // All three arguments are parsed before the privilege check, so a null argument or
        // non-numeric text throws even when only the reduced count will be shown.
        int stuPaidInt = Convert.ToInt32(stuPaid.ToString());
        int stuReducedInt = Convert.ToInt32(stuReduced.ToString());
        int stuFreeInt = Convert.ToInt32(stuFree.ToString());

        int total = stuPaidInt + stuReducedInt + stuFreeInt;


        // Example: paid 7, reduced 2, free 5 returns "14" under privilege 3, and "2" otherwise.
        if (CurrentUserSettings.GetCurrentUserSettings().SensitivePriv == 3)
        {
            ret_str = total.ToString();
        }
        else
        {
            ret_str = stuReducedInt.ToString();
        }

        return ret_str;
    }

    /// <summary>
    /// The money version of the reduced-column cell. It sums or picks the same way and formats with
    /// "N2".
    /// </summary>
    protected string StudentReducedOrPRFTotal_Value(object stuPaid, object stuReduced, object stuFree)
    {
        string ret_str = "";

        // Each argument is turned into text and parsed as a double under the current culture,
        // before the privilege check.
        double stuPaidDouble = Convert.ToDouble(stuPaid.ToString());
        double stuReducedDouble = Convert.ToDouble(stuReduced.ToString());
        double stuFreeDouble = Convert.ToDouble(stuFree.ToString());

        double total = stuPaidDouble + stuReducedDouble + stuFreeDouble;


        // Example: 4.00 + 1.20 + 0 returns "5.20". In the normal branch, a reduced value of 3.5
        // returns "3.50". No "$" is added here.
        if (CurrentUserSettings.GetCurrentUserSettings().SensitivePriv == 3)
        {
            ret_str = total.ToString("N2");
        }
        else
        {
            ret_str = stuReducedDouble.ToString("N2");
        }

        return ret_str;
    }

    /// <summary>
    /// The breakfast detail repeater only toggles its alternate-price placeholders; it sets no
    /// header labels or totals.
    /// </summary>
    protected void rpt_breakfast_detail_student_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // The alternate breakfast unit count comes from its own hidden field, separate from the
        // lunch counts. An empty value throws FormatException on every item.
        int val = System.Convert.ToInt32(this.hdn_total_alt_units_breakfast_detail.Value);
       
        // The header alternate columns are shown only for a positive count.
        if (e.Item.ItemType == ListItemType.Header)
        {
            PlaceHolder ph = ((PlaceHolder)(e.Item.FindControl("ph_alt_header")));

            if (val > 0)
            {
                ph.Visible = true;
            }
            else
            {
                ph.Visible = false;
            }
        }

        // Data rows follow the same positive-count test, so each row matches the header.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            PlaceHolder ph = ((PlaceHolder)(e.Item.FindControl("ph_alt_item")));

            ph.Visible = true;

            if (val > 0)
            {
                ph.Visible = true;
            }
            else
            {
                ph.Visible = false;
            }
        }

        // The footer applies the same test so its alternate cells line up with the header and
        // rows.
        if (e.Item.ItemType == ListItemType.Footer)
        {
            PlaceHolder ph = ((PlaceHolder)(e.Item.FindControl("ph_alt_footer")));

            ph.Visible = true;

            if (val > 0)
            {
                ph.Visible = true;
            }
            else
            {
                ph.Visible = false;
            }
        }
    }


    /// <summary>
    /// The lunch detail counterpart of the breakfast detail handler, driven by the lunch detail
    /// count.
    /// </summary>
    protected void rpt_lunch_detail_student_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // This count is read separately from the lunch summary count used by the two summary lunch
        // tables.
        int val = System.Convert.ToInt32(this.hdn_total_alt_units_lunch_detail.Value);

        // The header alternate columns are shown only when the lunch detail count is positive.
        if (e.Item.ItemType == ListItemType.Header)
        {
            PlaceHolder ph = ((PlaceHolder)(e.Item.FindControl("ph_alt_header")));

            if (val > 0)
            {
                ph.Visible = true;
            }
            else
            {
                ph.Visible = false;
            }
        }

        // Each data row's alternate cells follow the same count test as the header.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            PlaceHolder ph = ((PlaceHolder)(e.Item.FindControl("ph_alt_item")));

            ph.Visible = true;

            if (val > 0)
            {
                ph.Visible = true;
            }
            else
            {
                ph.Visible = false;
            }
        }

        // The footer alternate cells use the same test, keeping all three parts aligned.
        if (e.Item.ItemType == ListItemType.Footer)
        {
            PlaceHolder ph = ((PlaceHolder)(e.Item.FindControl("ph_alt_footer")));

            ph.Visible = true;

            if (val > 0)
            {
                ph.Visible = true;
            }
            else
            {
                ph.Visible = false;
            }
        }
    }

    /// <summary>
    /// Returns true only for client number 185 or for 2640 through 2642 inclusive, and false for
    /// every other value.
    /// </summary>
    protected bool IsTelriTix()
    {
        // The license client number is read on every call, so the result is not cached between
        // calls.
        int clientNum = Lic_Specs.GetClientNumAsLong();

        if (clientNum == 185 || (clientNum >= 2640 && clientNum <= 2642))
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
