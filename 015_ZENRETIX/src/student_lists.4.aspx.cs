/*
 * Code-behind for the student list page that confirms the credits and GPA criteria popups and puts
 * the enroll, attendance and test score popups back to their starting state. Each OK handler first
 * removes the selected range line, if any, and its paired selected item. It then reads the popup's
 * term type and the matching term radio list, copies the settings into hidden fields, and adds a
 * new selected item and a new range line that share one value string. Finally it resets the popup,
 * resets the buttons, hides the modal and refreshes the main update panel. The attendance reset
 * methods store a reformatted todays_date back into the shared field before looking up the nearest
 * day number.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using ZENRETIXFunctions;
using TelmeLio;
using PrireTia;
using Telerik.Web.UI;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;



public partial class student_lists : System.Web.UI.Page
{
    protected void btn_ok_credits_Click(object sender, EventArgs e)
    {
        // A selected range line means the user is editing, so the old line and its selected item
        // are removed before the new ones are added; without this, editing would leave two
        // entries.
        int selectedIndex = lbox_ranges.SelectedIndex;
        if (selectedIndex > -1)
        {
            lbox_ranges.Items.RemoveAt(selectedIndex);
            // The selected item is found by its display text. This must stay the same string that
            // the Add below uses, or the old item will not be found.
            RadListBoxItem radListBoxItem = lbox_selected_items.FindItemByText("Num of Credits");
            lbox_selected_items.Items.Remove(radListBoxItem);
        }
        // The term type value chooses the radio list that supplies the term: 4, 2, 8 and 11 each
        // map to their own list. Any other value leaves num2 at 0 and text2 empty, so the range
        // line has no term text.
        int num = Convert.ToInt32(ddl_term_types_credits.SelectedItem.Value);
        int num2 = 0;
        // Credits always use the cumulative label. Its trailing space plus the " " piece in the
        // concatenation gives two spaces before the term text.
        string text = "Cum Calc ";
        string text2 = "";
        switch (num)
        {
            case 4:
                num2 = Convert.ToInt32(rbl_Quarters_credits.SelectedItem.Value);
                text2 = rbl_Quarters_credits.SelectedItem.Text.ToString();
                break;
            case 2:
                num2 = Convert.ToInt32(rbl_Semesters_credits.SelectedItem.Value);
                text2 = rbl_Semesters_credits.SelectedItem.Text.ToString();
                break;
            case 8:
                num2 = Convert.ToInt32(rbl_Trimesters_credits.SelectedItem.Value);
                text2 = rbl_Trimesters_credits.SelectedItem.Text.ToString();
                break;
            case 11:
                num2 = Convert.ToInt32(rbl_Weeks_credits.SelectedItem.Value);
                text2 = rbl_Weeks_credits.SelectedItem.Text;
                break;
        }
        // Hidden fields keep the chosen criterion on the page across postbacks. The mode flag is
        // stored as "True" or "False" from bool.ToString().
        hdn_credits_term_type.Value = num.ToString();
        hdn_credits_term.Value = num2.ToString();
        hdn_is_credits_min.Value = rbl_credits.Items[0].Selected.ToString();
        // Unlike the GPA handler, the credit numbers are copied as raw text without parsing, so no
        // format error can happen here and any text is kept as typed.
        hdn_credits_min.Value = txt_credits_min.Text;
        hdn_credits_from.Value = txt_credits_from.Text;
        hdn_credits_to.Value = txt_credits_to.Text;
        // Both new list entries carry this same value string, which ties the range line to its
        // selected item.
        string text3 = "1498";
        lbox_selected_items.Items.Add(new RadListBoxItem("Num of Credits", text3));
        // The first radio item is the "at least" mode. Any other state produces the from/to
        // wording.
        if (rbl_credits.Items[0].Selected)
        {
            lbox_ranges.Items.Add(new ListItem(string.Concat(new string[]
            {
                "Credits: ",
                text,
                " ",
                text2,
                " At Least: ",
                hdn_credits_min.Value.ToString()
            }), text3));
        }
        else
        {
            lbox_ranges.Items.Add(new ListItem(string.Concat(new string[]
            {
                "Credits: ",
                text,
                " ",
                text2,
                " From ",
                hdn_credits_from.Value.ToString(),
                " To ",
                hdn_credits_to.Value.ToString()
            }), text3));
        }
        // The popup is reset only after the hidden fields have been read from its controls.
        // Update() is called last so the partial postback sends back both edited lists.
        SetDefaultsCreditsPopup();
        ResetButtons();
        mpe_credits.Hide();
        update_panel_main.Update();
    }

    protected void btn_ok_gpa_Click(object sender, EventArgs e)
    {
        // Same edit-by-replace step as the credits handler, this time matching the selected item
        // by the text "GPA".
        int selectedIndex = lbox_ranges.SelectedIndex;
        if (selectedIndex > -1)
        {
            lbox_ranges.Items.RemoveAt(selectedIndex);
            RadListBoxItem radListBoxItem = lbox_selected_items.FindItemByText("GPA");
            lbox_selected_items.Items.Remove(radListBoxItem);
        }
        bool selected = rbl_scores.Items[0].Selected;
        bool selected2 = rbl_scores.Items[1].Selected;
        double num = 0.0;
        double num2 = 0.0;
        double num3 = 0.0;
        if (selected)
        {
            num = Convert.ToDouble(txt_gpa_min.Text);
        }
        if (selected2)
        {
            num2 = Convert.ToDouble(txt_gpa_from.Text);
            num3 = Convert.ToDouble(txt_gpa_to.Text);
        }
        int num4 = Convert.ToInt32(ddl_term_types.SelectedItem.Value);
        int num5 = 0;
        string termText = "";
        // The calc type starts as "C". Each later check overrides the earlier one, so if several
        // items were somehow selected, Year wins over Term and Term wins over Cum. If none is
        // selected, the code stays "C" but the label stays empty.
        bool selected3 = rbl_gpa.Items[0].Selected;
        bool selected4 = rbl_gpa.Items[1].Selected;
        bool selected5 = rbl_gpa.Items[2].Selected;
        string text = "";
        string text2 = "C";
        if (selected3)
        {
            text2 = "C";
            text = "Cum Calc";
        }
        if (selected4)
        {
            text2 = "T";
            text = "Term Calc";
        }
        if (selected5)
        {
            text2 = "Y";
            text = "Year Calc";
        }
        // Same term type mapping as the credits handler, but it reads the GPA popup's own dropdown
        // and radio lists.
        switch (num4)
        {
            case 4:
                num5 = Convert.ToInt32(rbl_Quarters.SelectedItem.Value);
                termText = rbl_Quarters.SelectedItem.Text.ToString();
                break;
            case 2:
                num5 = Convert.ToInt32(rbl_Semesters.SelectedItem.Value);
                termText = rbl_Semesters.SelectedItem.Text.ToString();
                break;
            case 8:
                num5 = Convert.ToInt32(rbl_Trimesters.SelectedItem.Value);
                termText = rbl_Trimesters.SelectedItem.Text.ToString();
                break;
            case 11:
                num5 = Convert.ToInt32(rbl_Weeks.SelectedItem.Value);
                termText = rbl_Weeks.SelectedItem.Text;
                break;
        }
        // "N3" gives three decimals with culture grouping. For example, 3.5 becomes "3.500", and
        // the unused mode's values are stored as "0.000".
        hdn_gpa_from.Value = num2.ToString("N3");
        hdn_gpa_to.Value = num3.ToString("N3");
        hdn_gpa_min.Value = num.ToString("N3");
        hdn_gpa_type.Value = text2.ToString();
        hdn_gpa_term_type.Value = num4.ToString();
        hdn_gpa_term.Value = num5.ToString();
        // Both mode flags are stored. The display below checks only the first one, so the from/to
        // wording is used whenever "at least" is not selected.
        hdn_is_gpa_min.Value = rbl_scores.Items[0].Selected.ToString();
        hdn_is_gpa_interval.Value = rbl_scores.Items[1].Selected.ToString();
        // Value string shared by the GPA selected item and its range line.
        string text3 = "20";
        lbox_selected_items.Items.Add(new RadListBoxItem("GPA", text3));
        if (rbl_scores.Items[0].Selected)
        {
            lbox_ranges.Items.Add(new ListItem(string.Concat(new string[]
            {
                "GPA: ",
                text,
                " ",
                termText,
                " At Least: ",
                num.ToString("N3")
            }), text3));
        }
        else
        {
            lbox_ranges.Items.Add(new ListItem(string.Concat(new string[]
            {
                "GPA: ",
                text,
                " ",
                termText,
                " From ",
                num2.ToString("N3"),
                " To ",
                num3.ToString("N3")
            }), text3));
        }
        // SelectionDropDownEnabling runs after the new item is added, so it sees the updated
        // selection list. The credits handler does not call it.
        SelectionDropDownEnabling();
        SetDefaultsGPAPopup();
        ResetButtons();
        mpe_gpa.Hide();
        update_panel_main.Update();
    }

    protected void SetDefaultsGPAPopup()
    {
        // Restores "at least" mode: the minimum is "0.00" and enabled, and the range boxes are
        // emptied and disabled so they match the radio selection.
        txt_gpa_min.Text = "0.00";
        txt_gpa_from.Text = "";
        txt_gpa_to.Text = "";
        txt_gpa_min.Enabled = true;
        txt_gpa_from.Enabled = false;
        txt_gpa_to.Enabled = false;
        rbl_scores.Items[0].Selected = true;
        rbl_scores.Items[1].Selected = false;
        // The term type goes back to "2" and is passed to ManageTerms with an empty second
        // argument, so the term choices are rebuilt to match the restored type.
        ddl_term_types.SelectedValue = "2";
        ManageTerms(Convert.ToInt32(ddl_term_types.SelectedValue), "");
    }

    protected void SetDefaultsCreditsPopup()
    {
        // The credits popup gets the same reset as the GPA popup, using its own controls and
        // ManageCreditsTerms.
        txt_credits_min.Text = "0.00";
        txt_credits_from.Text = "";
        txt_credits_to.Text = "";
        rbl_credits.Items[0].Selected = true;
        rbl_credits.Items[1].Selected = false;
        txt_credits_min.Enabled = true;
        txt_credits_from.Enabled = false;
        txt_credits_to.Enabled = false;
        ddl_term_types_credits.SelectedValue = "2";
        ManageCreditsTerms(Convert.ToInt32(ddl_term_types_credits.SelectedValue), "");
    }

    protected void SetDefaultsEnrollPopup()
    {
        // Builds today's date as month/day/year from its number parts, with no zero padding, so
        // single-digit months and days appear as one digit.
        txt_enroll_date.Text = string.Concat(new string[]
        {
            DateTime.Now.Date.Month.ToString(),
            "/",
            DateTime.Now.Date.Day.ToString(),
            "/",
            DateTime.Now.Date.Year.ToString()
        });
        // Only the enroll panel is refreshed here, not the main panel.
        update_panel_enroll.Update();
    }

    protected void SetDefaultsAbsentPopup()
    {
        // The building number and the current SQL year drive a building-specific day lookup. The
        // session value must exist, or ToString() on null throws.
        int buildingNumber = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string text = HttpContext.Current.Session["currentSQLYear"].ToString();
        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
        // The reformatted date is written back into the shared todays_date field that the other
        // attendance resets also read.
        todays_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(todays_date);
        
        // The lookup uses the building, the year and the connection created above. A result of 0
        // is replaced with day 1, so both day lists start from day 1 instead.
        string text2 = GalmeNia.Common_thread_safe.FindClosestDayNumberByBuilding(todays_date, text, buildingNumber, false, conn).ToString();
        if (text2 == "0")
        {
            text2 = "1";
        }
        // From and to are set to the same day, so the default range covers a single day.
        lbox_days_from_a.SelectedValue = text2;
        lbox_days_to_a.SelectedValue = text2;
        // The first radio option is selected and the other two are cleared. The view text is set
        // to "excused absences" to match that first option.
        rbl_excused_unexcused_a.Items[0].Selected = true;
        rbl_excused_unexcused_a.Items[1].Selected = false;
        rbl_excused_unexcused_a.Items[2].Selected = false;
        ddl_compare_a.SelectedIndex = 0;
        txt_compare_number_a.Text = "0";
        txt_compare_view_a.Text = "excused absences";
    }

    protected void SetDefaultsTardyPopup()
    {
        todays_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(todays_date);
        // The tardy popup uses Common.FindClosestDayNumber, which takes only the date, unlike the
        // building and year lookup used for absences. It applies the same 0-to-1 rule.
        string text = Common.FindClosestDayNumber(todays_date, false).ToString();
        if (text == "0")
        {
            text = "1";
        }
        lbox_days_from_t.SelectedValue = text;
        lbox_days_to_t.SelectedValue = text;
        // Same radio reset as the absence popup, with the view text set to tardies.
        rbl_excused_unexcused_t.Items[0].Selected = true;
        rbl_excused_unexcused_t.Items[1].Selected = false;
        rbl_excused_unexcused_t.Items[2].Selected = false;
        ddl_compare_t.SelectedIndex = 0;
        txt_compare_number_t.Text = "0";
        txt_compare_view_t.Text = "excused tardies";
    }

    protected void SetDefaultsPeriodAbsentPopup()
    {
        todays_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(todays_date);
        // Period absences use the same day lookup and 0-to-1 rule as tardies.
        string text = Common.FindClosestDayNumber(todays_date, false).ToString();
        if (text == "0")
        {
            text = "1";
        }
        lbox_period_days_from_a.SelectedValue = text;
        lbox_period_days_to_a.SelectedValue = text;
        rbl_period_excused_unexcused_a.Items[0].Selected = true;
        rbl_period_excused_unexcused_a.Items[1].Selected = false;
        rbl_period_excused_unexcused_a.Items[2].Selected = false;
        ddl_period_compare_a.SelectedIndex = 0;
        txt_period_compare_number_a.Text = "0";
        txt_period_compare_view_a.Text = "excused absences";
        // The amount and period dropdowns go back to their first entries.
        ddl_period_amount_a.SelectedIndex = 0;
        ddl_periods_a.SelectedIndex = 0;
        // Every reason is selected and the select-all box is then checked, so the list and the
        // checkbox agree.
        for (int i = 0; i < lbox_period_reason_names_a.Items.Count; i++)
        {
            lbox_period_reason_names_a.Items[i].Selected = true;
        }
        cb_period_select_all_a.Checked = true;
    }

    protected void SetDefaultsPeriodTardyPopup()
    {
        todays_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(todays_date);
        // The period tardy popup gets the same reset as period absences, using its own "_t"
        // controls.
        string text = Common.FindClosestDayNumber(todays_date, false).ToString();
        if (text == "0")
        {
            text = "1";
        }
        lbox_period_days_from_t.SelectedValue = text;
        lbox_period_days_to_t.SelectedValue = text;
        rbl_period_excused_unexcused_t.Items[0].Selected = true;
        rbl_period_excused_unexcused_t.Items[1].Selected = false;
        rbl_period_excused_unexcused_t.Items[2].Selected = false;
        ddl_period_compare_t.SelectedIndex = 0;
        txt_period_compare_number_t.Text = "0";
        txt_period_compare_view_t.Text = "excused tardies";
        ddl_period_amount_t.SelectedIndex = 0;
        ddl_periods_t.SelectedIndex = 0;
        // All tardy reasons are reselected to match the checked select-all box.
        for (int i = 0; i < lbox_period_reason_names_t.Items.Count; i++)
        {
            lbox_period_reason_names_t.Items[i].Selected = true;
        }
        cb_period_select_all_t.Checked = true;
    }

    protected void SetDefaultsPeriodBothPopup()
    {
        todays_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(todays_date);
        // The combined popup ("_b" controls) follows the same pattern, with view text covering
        // both absences and tardies.
        string text = Common.FindClosestDayNumber(todays_date, false).ToString();
        if (text == "0")
        {
            text = "1";
        }
        lbox_period_days_from_b.SelectedValue = text;
        lbox_period_days_to_b.SelectedValue = text;
        rbl_period_excused_unexcused_b.Items[0].Selected = true;
        rbl_period_excused_unexcused_b.Items[1].Selected = false;
        rbl_period_excused_unexcused_b.Items[2].Selected = false;
        ddl_period_compare_b.SelectedIndex = 0;
        txt_period_compare_number_b.Text = "0";
        txt_period_compare_view_b.Text = "excused absences/tardies";
        ddl_period_amount_b.SelectedIndex = 0;
        ddl_periods_b.SelectedIndex = 0;
        // All reasons for the combined popup are reselected, and the select-all box below is
        // checked to match.
        for (int i = 0; i < lbox_period_reason_names_b.Items.Count; i++)
        {
            lbox_period_reason_names_b.Items[i].Selected = true;
        }
        cb_period_select_all_b.Checked = true;
    }

    protected void SetDefaultsTestScoresPopup1Unfiltered()
    {
        // Each of the eight unfiltered test score popups resets the same way. The first test is
        // chosen, "at least" mode is turned on with minimum "0.00", and the range boxes are
        // cleared and disabled.
        ddl_test_1_unfiltered.SelectedIndex = 0;
        txt_test_min_1_unfiltered.Enabled = true;
        txt_test_from_1_unfiltered.Enabled = false;
        txt_test_to_1_unfiltered.Enabled = false;
        rbl_test_scores_1_unfiltered.Items[0].Selected = true;
        rbl_test_scores_1_unfiltered.Items[1].Selected = false;
        txt_test_min_1_unfiltered.Text = "0.00";
        txt_test_from_1_unfiltered.Text = "";
        txt_test_to_1_unfiltered.Text = "";
        // The default date window runs from the same month and day one year back up to today. It
        // is built by lowering the year number in the text, not by date arithmetic.
        txt_test_date_from_1_unfiltered.Text = string.Concat(new string[]
        {
            DateTime.Now.Date.Month.ToString(),
            "/",
            DateTime.Now.Date.Day.ToString(),
            "/",
            (DateTime.Now.Date.Year - 1).ToString()
        });
        txt_test_date_to_1_unfiltered.Text = string.Concat(new string[]
        {
            DateTime.Now.Date.Month.ToString(),
            "/",
            DateTime.Now.Date.Day.ToString(),
            "/",
            DateTime.Now.Date.Year.ToString()
        });
        ddl_test_grade_from_1_unfiltered.SelectedIndex = 0;
        // The grade range spans the whole list, from the first item to the last. On an empty list
        // the index is -1, which leaves nothing selected.
        ddl_test_grade_to_1_unfiltered.SelectedIndex = ddl_test_grade_to_1_unfiltered.Items.Count - 1;
    }

    protected void SetDefaultsTestScoresPopup2Unfiltered()
    {
        // Popup 2 repeats popup 1's reset, using the "_2" controls.
        ddl_test_2_unfiltered.SelectedIndex = 0;
        txt_test_min_2_unfiltered.Enabled = true;
        txt_test_from_2_unfiltered.Enabled = false;
        txt_test_to_2_unfiltered.Enabled = false;
        rbl_test_scores_2_unfiltered.Items[0].Selected = true;
        rbl_test_scores_2_unfiltered.Items[1].Selected = false;
        txt_test_min_2_unfiltered.Text = "0.00";
        txt_test_from_2_unfiltered.Text = "";
        txt_test_to_2_unfiltered.Text = "";
        // One-year window, same as popup 1.
        txt_test_date_from_2_unfiltered.Text = string.Concat(new string[]
        {
            DateTime.Now.Date.Month.ToString(),
            "/",
            DateTime.Now.Date.Day.ToString(),
            "/",
            (DateTime.Now.Date.Year - 1).ToString()
        });
        txt_test_date_to_2_unfiltered.Text = string.Concat(new string[]
        {
            DateTime.Now.Date.Month.ToString(),
            "/",
            DateTime.Now.Date.Day.ToString(),
            "/",
            DateTime.Now.Date.Year.ToString()
        });
        ddl_test_grade_from_2_unfiltered.SelectedIndex = 0;
        // Widest grade range for popup 2.
        ddl_test_grade_to_2_unfiltered.SelectedIndex = ddl_test_grade_to_2_unfiltered.Items.Count - 1;
    }

    protected void SetDefaultsTestScoresPopup3Unfiltered()
    {
        // Popup 3 repeats the same reset, using the "_3" controls.
        ddl_test_3_unfiltered.SelectedIndex = 0;
        txt_test_min_3_unfiltered.Enabled = true;
        txt_test_from_3_unfiltered.Enabled = false;
        txt_test_to_3_unfiltered.Enabled = false;
        rbl_test_scores_3_unfiltered.Items[0].Selected = true;
        rbl_test_scores_3_unfiltered.Items[1].Selected = false;
        txt_test_min_3_unfiltered.Text = "0.00";
        txt_test_from_3_unfiltered.Text = "";
        txt_test_to_3_unfiltered.Text = "";
        txt_test_date_from_3_unfiltered.Text = string.Concat(new string[]
        {
            DateTime.Now.Date.Month.ToString(),
            "/",
            DateTime.Now.Date.Day.ToString(),
            "/",
            (DateTime.Now.Date.Year - 1).ToString()
        });
        txt_test_date_to_3_unfiltered.Text = string.Concat(new string[]
        {
            DateTime.Now.Date.Month.ToString(),
            "/",
            DateTime.Now.Date.Day.ToString(),
            "/",
            DateTime.Now.Date.Year.ToString()
        });
        ddl_test_grade_from_3_unfiltered.SelectedIndex = 0;
        // Last grade item as the upper bound, so popup 3 spans every grade.
        ddl_test_grade_to_3_unfiltered.SelectedIndex = ddl_test_grade_to_3_unfiltered.Items.Count - 1;
    }

    protected void SetDefaultsTestScoresPopup4Unfiltered()
    {
        // Popup 4 repeats the same reset, using the "_4" controls.
        ddl_test_4_unfiltered.SelectedIndex = 0;
        txt_test_min_4_unfiltered.Enabled = true;
        txt_test_from_4_unfiltered.Enabled = false;
        txt_test_to_4_unfiltered.Enabled = false;
        rbl_test_scores_4_unfiltered.Items[0].Selected = true;
        rbl_test_scores_4_unfiltered.Items[1].Selected = false;
        txt_test_min_4_unfiltered.Text = "0.00";
        txt_test_from_4_unfiltered.Text = "";
        txt_test_to_4_unfiltered.Text = "";
        txt_test_date_from_4_unfiltered.Text = string.Concat(new string[]
        {
            DateTime.Now.Date.Month.ToString(),
            "/",
            DateTime.Now.Date.Day.ToString(),
            "/",
            (DateTime.Now.Date.Year - 1).ToString()
        });
        txt_test_date_to_4_unfiltered.Text = string.Concat(new string[]
        {
            DateTime.Now.Date.Month.ToString(),
            "/",
            DateTime.Now.Date.Day.ToString(),
            "/",
            DateTime.Now.Date.Year.ToString()
        });
        ddl_test_grade_from_4_unfiltered.SelectedIndex = 0;
        // Upper grade bound is the final item for popup 4.
        ddl_test_grade_to_4_unfiltered.SelectedIndex = ddl_test_grade_to_4_unfiltered.Items.Count - 1;
    }

    protected void SetDefaultsTestScoresPopup5Unfiltered()
    {
        // Popup 5 repeats the same reset, using the "_5" controls.
        ddl_test_5_unfiltered.SelectedIndex = 0;
        txt_test_min_5_unfiltered.Enabled = true;
        txt_test_from_5_unfiltered.Enabled = false;
        txt_test_to_5_unfiltered.Enabled = false;
        rbl_test_scores_5_unfiltered.Items[0].Selected = true;
        rbl_test_scores_5_unfiltered.Items[1].Selected = false;
        txt_test_min_5_unfiltered.Text = "0.00";
        txt_test_from_5_unfiltered.Text = "";
        txt_test_to_5_unfiltered.Text = "";
        txt_test_date_from_5_unfiltered.Text = string.Concat(new string[]
        {
            DateTime.Now.Date.Month.ToString(),
            "/",
            DateTime.Now.Date.Day.ToString(),
            "/",
            (DateTime.Now.Date.Year - 1).ToString()
        });
        txt_test_date_to_5_unfiltered.Text = string.Concat(new string[]
        {
            DateTime.Now.Date.Month.ToString(),
            "/",
            DateTime.Now.Date.Day.ToString(),
            "/",
            DateTime.Now.Date.Year.ToString()
        });
        ddl_test_grade_from_5_unfiltered.SelectedIndex = 0;
        // Popup 5 spans the full grade list.
        ddl_test_grade_to_5_unfiltered.SelectedIndex = ddl_test_grade_to_5_unfiltered.Items.Count - 1;
    }

    protected void SetDefaultsTestScoresPopup6Unfiltered()
    {
        // Popup 6 repeats the same reset, using the "_6" controls.
        ddl_test_6_unfiltered.SelectedIndex = 0;
        txt_test_min_6_unfiltered.Enabled = true;
        txt_test_from_6_unfiltered.Enabled = false;
        txt_test_to_6_unfiltered.Enabled = false;
        rbl_test_scores_6_unfiltered.Items[0].Selected = true;
        rbl_test_scores_6_unfiltered.Items[1].Selected = false;
        txt_test_min_6_unfiltered.Text = "0.00";
        txt_test_from_6_unfiltered.Text = "";
        txt_test_to_6_unfiltered.Text = "";
        txt_test_date_from_6_unfiltered.Text = string.Concat(new string[]
        {
            DateTime.Now.Date.Month.ToString(),
            "/",
            DateTime.Now.Date.Day.ToString(),
            "/",
            (DateTime.Now.Date.Year - 1).ToString()
        });
        txt_test_date_to_6_unfiltered.Text = string.Concat(new string[]
        {
            DateTime.Now.Date.Month.ToString(),
            "/",
            DateTime.Now.Date.Day.ToString(),
            "/",
            DateTime.Now.Date.Year.ToString()
        });
        ddl_test_grade_from_6_unfiltered.SelectedIndex = 0;
        // Popup 6 spans the full grade list.
        ddl_test_grade_to_6_unfiltered.SelectedIndex = ddl_test_grade_to_6_unfiltered.Items.Count - 1;
    }

    protected void SetDefaultsTestScoresPopup7Unfiltered()
    {
        // Popup 7 repeats the same reset, using the "_7" controls.
        ddl_test_7_unfiltered.SelectedIndex = 0;
        txt_test_min_7_unfiltered.Enabled = true;
        txt_test_from_7_unfiltered.Enabled = false;
        txt_test_to_7_unfiltered.Enabled = false;
        rbl_test_scores_7_unfiltered.Items[0].Selected = true;
        rbl_test_scores_7_unfiltered.Items[1].Selected = false;
        txt_test_min_7_unfiltered.Text = "0.00";
        txt_test_from_7_unfiltered.Text = "";
        txt_test_to_7_unfiltered.Text = "";
        txt_test_date_from_7_unfiltered.Text = string.Concat(new string[]
        {
            DateTime.Now.Date.Month.ToString(),
            "/",
            DateTime.Now.Date.Day.ToString(),
            "/",
            (DateTime.Now.Date.Year - 1).ToString()
        });
        txt_test_date_to_7_unfiltered.Text = string.Concat(new string[]
        {
            DateTime.Now.Date.Month.ToString(),
            "/",
            DateTime.Now.Date.Day.ToString(),
            "/",
            DateTime.Now.Date.Year.ToString()
        });
        ddl_test_grade_from_7_unfiltered.SelectedIndex = 0;
        // Popup 7 spans the full grade list.
        ddl_test_grade_to_7_unfiltered.SelectedIndex = ddl_test_grade_to_7_unfiltered.Items.Count - 1;
    }

    protected void SetDefaultsTestScoresPopup8Unfiltered()
    {
        // Popup 8 repeats the same reset, using the "_8" controls.
        ddl_test_8_unfiltered.SelectedIndex = 0;
        txt_test_min_8_unfiltered.Enabled = true;
        txt_test_from_8_unfiltered.Enabled = false;
        txt_test_to_8_unfiltered.Enabled = false;
        rbl_test_scores_8_unfiltered.Items[0].Selected = true;
        rbl_test_scores_8_unfiltered.Items[1].Selected = false;
        txt_test_min_8_unfiltered.Text = "0.00";
        txt_test_from_8_unfiltered.Text = "";
        txt_test_to_8_unfiltered.Text = "";
        // From-date is one year before today's month and day, as in the other test popups.
        txt_test_date_from_8_unfiltered.Text = string.Concat(new string[]
        {
            DateTime.Now.Date.Month.ToString(),
            "/",
            DateTime.Now.Date.Day.ToString(),
            "/",
            (DateTime.Now.Date.Year - 1).ToString()
        });
        txt_test_date_to_8_unfiltered.Text = string.Concat(new string[]
        {
            DateTime.Now.Date.Month.ToString(),
            "/",
            DateTime.Now.Date.Day.ToString(),
            "/",
            DateTime.Now.Date.Year.ToString()
        });
        ddl_test_grade_from_8_unfiltered.SelectedIndex = 0;
        // Popup 8 ends its grade range at the last item, like the other seven.
        ddl_test_grade_to_8_unfiltered.SelectedIndex = ddl_test_grade_to_8_unfiltered.Items.Count - 1;
    }
}
