/*
 * Code-behind for a student list search page. It resets filter popups to their defaults and turns
 * each confirmed popup into a criterion, then runs the search and shows the results in a grid. The
 * absence and tardy OK handlers read their popup's controls and copy the raw values into hidden
 * fields. They then add a readable entry to lbox_ranges and a named item with a fixed id to
 * lbox_selected_items, reset the popup and refresh update_panel_main. btn_search_Click loads the
 * result table, binds it, keeps it in session for printing and builds a header describing the
 * selection. State passes between these handlers only through the page's controls and the session.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using Telerik.Web.UI;


public partial class student_info_lists : System.Web.UI.Page
{
    /// <summary>
    /// Resets test-score popup 3: first test, minimum-score mode (radio item 0) with only the
    /// minimum box enabled, a date range of the past year and the full grade range. Popups 4 to 8
    /// below repeat this on their own controls.
    /// </summary>
    protected void SetDefaultsTestScoresPopup3Unfiltered()
    {
        ddl_test_3_unfiltered.SelectedIndex = 0;
        txt_test_min_3_unfiltered.Enabled = true;
        txt_test_from_3_unfiltered.Enabled = false;
        txt_test_to_3_unfiltered.Enabled = false;
        // Both radio items are set explicitly so that only the first one stays selected when the
        // popup is reset.
        rbl_test_scores_3_unfiltered.Items[0].Selected = true;
        rbl_test_scores_3_unfiltered.Items[1].Selected = false;
        txt_test_min_3_unfiltered.Text = "0.00";
        txt_test_from_3_unfiltered.Text = "";
        txt_test_to_3_unfiltered.Text = "";

        // Dates are built as month/day/year with no zero padding. For example, on 3/5/2024 the
        // from box gets "3/5/2023" and the to box gets "3/5/2024".
        txt_test_date_from_3_unfiltered.Text = DateTime.Now.Date.Month.ToString() + "/"
            + DateTime.Now.Date.Day.ToString() + "/" + (DateTime.Now.Date.Year - 1);
        txt_test_date_to_3_unfiltered.Text = DateTime.Now.Date.Month.ToString() + "/"
            + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        ddl_test_grade_from_3_unfiltered.SelectedIndex = 0;
        // Selecting the first "from" item and the last "to" item makes the default grade range
        // cover every grade in the lists.
        ddl_test_grade_to_3_unfiltered.SelectedIndex = ddl_test_grade_to_3_unfiltered.Items.Count - 1;
    }
    /// <summary>
    /// Same reset as popup 3, applied to the controls of test-score popup 4.
    /// </summary>
    protected void SetDefaultsTestScoresPopup4Unfiltered()
    {
        ddl_test_4_unfiltered.SelectedIndex = 0;
        txt_test_min_4_unfiltered.Enabled = true;
        txt_test_from_4_unfiltered.Enabled = false;
        txt_test_to_4_unfiltered.Enabled = false;
        rbl_test_scores_4_unfiltered.Items[0].Selected = true;
        rbl_test_scores_4_unfiltered.Items[1].Selected = false;
        txt_test_min_4_unfiltered.Text = "0.00";
        txt_test_from_4_unfiltered.Text = "";
        txt_test_to_4_unfiltered.Text = "";

        txt_test_date_from_4_unfiltered.Text = DateTime.Now.Date.Month.ToString() + "/"
            + DateTime.Now.Date.Day.ToString() + "/" + (DateTime.Now.Date.Year - 1);
        txt_test_date_to_4_unfiltered.Text = DateTime.Now.Date.Month.ToString() + "/"
            + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        ddl_test_grade_from_4_unfiltered.SelectedIndex = 0;
        ddl_test_grade_to_4_unfiltered.SelectedIndex = ddl_test_grade_to_4_unfiltered.Items.Count - 1;
    }
    /// <summary>
    /// Same reset as popup 3, applied to the controls of test-score popup 5.
    /// </summary>
    protected void SetDefaultsTestScoresPopup5Unfiltered()
    {
        ddl_test_5_unfiltered.SelectedIndex = 0;
        txt_test_min_5_unfiltered.Enabled = true;
        txt_test_from_5_unfiltered.Enabled = false;
        txt_test_to_5_unfiltered.Enabled = false;
        rbl_test_scores_5_unfiltered.Items[0].Selected = true;
        rbl_test_scores_5_unfiltered.Items[1].Selected = false;
        txt_test_min_5_unfiltered.Text = "0.00";
        txt_test_from_5_unfiltered.Text = "";
        txt_test_to_5_unfiltered.Text = "";

        txt_test_date_from_5_unfiltered.Text = DateTime.Now.Date.Month.ToString() + "/"
            + DateTime.Now.Date.Day.ToString() + "/" + (DateTime.Now.Date.Year - 1);
        txt_test_date_to_5_unfiltered.Text = DateTime.Now.Date.Month.ToString() + "/"
            + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        ddl_test_grade_from_5_unfiltered.SelectedIndex = 0;
        ddl_test_grade_to_5_unfiltered.SelectedIndex = ddl_test_grade_to_5_unfiltered.Items.Count - 1;
    }
    /// <summary>
    /// Same reset as popup 3, applied to the controls of test-score popup 6.
    /// </summary>
    protected void SetDefaultsTestScoresPopup6Unfiltered()
    {
        ddl_test_6_unfiltered.SelectedIndex = 0;
        txt_test_min_6_unfiltered.Enabled = true;
        txt_test_from_6_unfiltered.Enabled = false;
        txt_test_to_6_unfiltered.Enabled = false;
        rbl_test_scores_6_unfiltered.Items[0].Selected = true;
        rbl_test_scores_6_unfiltered.Items[1].Selected = false;
        txt_test_min_6_unfiltered.Text = "0.00";
        txt_test_from_6_unfiltered.Text = "";
        txt_test_to_6_unfiltered.Text = "";

        txt_test_date_from_6_unfiltered.Text = DateTime.Now.Date.Month.ToString() + "/"
            + DateTime.Now.Date.Day.ToString() + "/" + (DateTime.Now.Date.Year - 1);
        txt_test_date_to_6_unfiltered.Text = DateTime.Now.Date.Month.ToString() + "/"
            + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        ddl_test_grade_from_6_unfiltered.SelectedIndex = 0;
        ddl_test_grade_to_6_unfiltered.SelectedIndex = ddl_test_grade_to_6_unfiltered.Items.Count - 1;
    }
    /// <summary>
    /// Same reset as popup 3, applied to the controls of test-score popup 7.
    /// </summary>
    protected void SetDefaultsTestScoresPopup7Unfiltered()
    {
        ddl_test_7_unfiltered.SelectedIndex = 0;
        txt_test_min_7_unfiltered.Enabled = true;
        txt_test_from_7_unfiltered.Enabled = false;
        txt_test_to_7_unfiltered.Enabled = false;
        rbl_test_scores_7_unfiltered.Items[0].Selected = true;
        rbl_test_scores_7_unfiltered.Items[1].Selected = false;
        txt_test_min_7_unfiltered.Text = "0.00";
        txt_test_from_7_unfiltered.Text = "";
        txt_test_to_7_unfiltered.Text = "";

        txt_test_date_from_7_unfiltered.Text = DateTime.Now.Date.Month.ToString() + "/"
            + DateTime.Now.Date.Day.ToString() + "/" + (DateTime.Now.Date.Year - 1);
        txt_test_date_to_7_unfiltered.Text = DateTime.Now.Date.Month.ToString() + "/"
            + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        ddl_test_grade_from_7_unfiltered.SelectedIndex = 0;
        ddl_test_grade_to_7_unfiltered.SelectedIndex = ddl_test_grade_to_7_unfiltered.Items.Count - 1;
    }
    /// <summary>
    /// Same reset as popup 3, applied to the controls of test-score popup 8.
    /// </summary>
    protected void SetDefaultsTestScoresPopup8Unfiltered()
    {
        ddl_test_8_unfiltered.SelectedIndex = 0;
        txt_test_min_8_unfiltered.Enabled = true;
        txt_test_from_8_unfiltered.Enabled = false;
        txt_test_to_8_unfiltered.Enabled = false;
        rbl_test_scores_8_unfiltered.Items[0].Selected = true;
        rbl_test_scores_8_unfiltered.Items[1].Selected = false;
        txt_test_min_8_unfiltered.Text = "0.00";
        txt_test_from_8_unfiltered.Text = "";
        txt_test_to_8_unfiltered.Text = "";

        txt_test_date_from_8_unfiltered.Text = DateTime.Now.Date.Month.ToString() + "/"
            + DateTime.Now.Date.Day.ToString() + "/" + (DateTime.Now.Date.Year - 1);
        txt_test_date_to_8_unfiltered.Text = DateTime.Now.Date.Month.ToString() + "/"
            + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        ddl_test_grade_from_8_unfiltered.SelectedIndex = 0;
        ddl_test_grade_to_8_unfiltered.SelectedIndex = ddl_test_grade_to_8_unfiltered.Items.Count - 1;
    }
    /// <summary>
    /// Clears the shared ranges popup and hides every optional panel in it, so the next opening
    /// starts blank.
    /// </summary>
    protected void SetDefaultsRangesPopup()
    {
        lbl_chosen_item.Text = "";
        txt_from_range.Text = "";
        txt_to_range.Text = "";
        txt_text_search.Text = "";
        // Each panel's controls are reset only if that panel is visible. This block must run
        // before the panels are hidden at the end of the method; otherwise every check would fail
        // and no panel would be reset.
        if (ph_activity.Visible)
        {
            lbox_activities_selected.Items.Clear();
        }
        if (ph_course_section.Visible)
        {
            ddl_course_section_term.SelectedIndex = 0;
            ddl_course_section_teacher.SelectedIndex = 0;
            lbox_course_section_selected.Items.Clear();
        }
        if (ph_health_category.Visible)
        {
            ddl_health_history_category.SelectedIndex = 0;
        }
        if (ph_age_years_months.Visible)
        {
            ddl_years_from.SelectedIndex = 0;
            ddl_months_from.SelectedIndex = 0;
            ddl_years_to.SelectedIndex = 0;
            ddl_months_to.SelectedIndex = 0;
        }
        if (ph_removal_reason.Visible)
        {
            ddl_removal_reason.SelectedIndex = 0;
        }
        if (ph_removal_type.Visible)
        {
            ddl_removal_type.SelectedIndex = 0;
        }
        if (ph_removal_weapon.Visible)
        {
            ddl_removal_weapon.SelectedIndex = 0;
        }
        if (ph_grades.Visible)
        {
            ddl_grade_from.SelectedIndex = 0;
            // The "to" grade returns to the last item, so the default range spans every grade in
            // the list.
            ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
        }

        // Every optional panel is hidden after the resets, whichever ones were visible before.
        lbl_chosen_item_label.Visible = false;
        lbl_chosen_item.Visible = false;
        ph_activity.Visible = false;
        ph_course_section.Visible = false;
        ph_from_to.Visible = false;
        ph_health_category.Visible = false;
        ph_age_years_months.Visible = false;
        ph_removal_reason.Visible = false;
        ph_removal_weapon.Visible = false;
        ph_removal_type.Visible = false;
        ph_text_search.Visible = false;
        ph_grades.Visible = false;
    }
    /// <summary>
    /// Stores the chosen active status as the first entry of lbox_ranges. Any entry already in
    /// position 0 is removed first, so repeated choices replace one another rather than piling up.
    /// </summary>
    protected void ddl_active_status_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        string chosenItemName = ddl_active_status.SelectedItem.Text;
        string chosenItemNumber = ddl_active_status.SelectedItem.Value;
        if (lbox_ranges.Items.Count > 0)
        {
            lbox_ranges.Items.Remove(lbox_ranges.Items[0]);
        }
        // The item value is the status list's value and the text carries an "Active Status: "
        // prefix; the text is also what btn_search_Click copies into the header for selection "1".
        lbox_ranges.Items.Insert(0, new ListItem("Active Status: " + chosenItemName, chosenItemNumber));
        SelectionDropDownEnabling();
    }
    /// <summary>
    /// Runs the search, binds the results to gv_main and builds the header text for printing. The
    /// header content depends on the value of ddl_selection.
    /// </summary>
    protected void btn_search_Click(object sender, EventArgs e)
    {
        System.Data.DataTable dt_results;
        string building = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();
        int year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // The "#" column is removed before binding and before the table is put in session, so the
        // grid and the print table both lack it when cb_number_items is unchecked.
        dt_results = LoadStudentListDataTable();
        if (cb_number_items.Checked == false)
        {
            dt_results.Columns.Remove("#");
        }
        gv_main.DataSource = dt_results;
        gv_main.DataBind();
        // Export buttons are switched on here only when there is at least one row; this method
        // never switches them off.
        if (dt_results.Rows.Count > 0)
        {
            btn_export.Enabled = true;
            btn_labels_export.Enabled = true;
        }

        //Also need to create a table to pass to print function.
        Session["StudentListResultDataTable"] = dt_results;
        // rows stays 1 except for selection "1", and an unmatched selection value leaves the
        // listing empty with a longest length of 0.
        string itemListing = "";
        StringBuilder sb = new StringBuilder();
        int longestItemLength = 0;
        int rows = 1;
        switch (ddl_selection.SelectedItem.Value)
        {
            // Each range entry goes on its own line, separated by "\r". The header box gets one
            // row per entry and is wide enough for the longest entry.
            case "1": //student#(s)
                for (int i = 0; i < lbox_ranges.Items.Count; i++)
                {
                    sb.Append(lbox_ranges.Items[i].Text);
                    sb.Append("\r");
                    if (lbox_ranges.Items[i].Text.Length > longestItemLength)
                    {
                        longestItemLength = lbox_ranges.Items[i].Text.Length;
                    }
                }
                itemListing = sb.ToString();
                rows = lbox_ranges.Items.Count;
                break;
            case "2": //student list
                // Each student value must parse as a 32-bit integer or Convert throws. For values
                // 101 and 205 the loop builds "101,205,", the trailing comma is trimmed, and the
                // result is "Students: 101,205".
                for (int i = 0; i < lbox_student_sub.Items.Count; i++)
                {
                    long student = Convert.ToInt32(lbox_student_sub.Items[i].Value);
                    itemListing += Convert.ToString(student) + ",";
                }
                if (itemListing.Length > 0)
                {
                    itemListing = itemListing.Remove(itemListing.Length - 1, 1);
                }
                itemListing = "Students: " + itemListing;
                longestItemLength = itemListing.Length;
                break;
            case "3": //custom address
            case "4": //post office zip
            case "5": //diocese
            case "6": //parish
            case "7": //school
                // For these selections the header is just the selected option's display text.
                itemListing = ddl_selection.SelectedItem.Text;
                longestItemLength = itemListing.Length;
                break;
        }
        // Ten extra columns of padding past the longest line. With an empty listing the box is 10
        // columns wide.
        txt_header.Columns = longestItemLength + 10;
        txt_header.Rows = rows;
        txt_header.Text = itemListing;
        ph_header.Visible = true;
        btn_print.Enabled = true;
        ResetButtons();
        // update_panel_main is refreshed before the results panel is made visible and
        // update_panel_data is refreshed, so both partial regions show the new state.
        update_panel_main.Update();
        ph_data.Visible = true;
        update_panel_data.Update();
    }
    protected void OldWayOfDoingThings()
    {
    }
    /// <summary>
    /// Records the clicked category item in the hidden fields and adds it to lbox_selected_items.
    /// The CommandArgument is used as the item id.
    /// </summary>
    protected void lb_category_item_name_OnClick(object sender, EventArgs e)
    {
        LinkButton lbtn = (LinkButton)sender;
        string category_item_id = lbtn.CommandArgument.ToString();
        string category_item_name = lbtn.Text;
        hdn_category_item_name_main.Value = category_item_name;
        hdn_category_item_id_main.Value = category_item_id;
        // The listed names are not added here. Those with their own popups are added when the
        // popup is confirmed; for example, btn_ok_absent_Click adds "Days Absent" with id "26" and
        // btn_ok_period_absent_Click adds "Absences" with id "136".
        if (category_item_name != "GPA" && category_item_name != "Days Absent" && category_item_name
            != "Days Tardy" && category_item_name != "EH Status" && category_item_name != "Absences" && category_item_name != "Tardies"
            && category_item_name != "Absences/Tardies")
        {
            lbox_selected_items.Items.Add(new RadListBoxItem(category_item_name, category_item_id));
        }
        ResetButtons();
    }
    protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e)
    {
        int term_type = Convert.ToInt32(ddl_term_types.SelectedItem.Value);
        ManageTerms(term_type, "");
    }
    /// <summary>
    /// Shows exactly one term radio list for the term types 4, 2, 8 and 11. Any other value leaves
    /// visibility unchanged. An empty term_code keeps the current selection, and the GPA popup is
    /// shown in every case.
    /// </summary>
    protected void ManageTerms(int term_type, string term_code)
    {
        switch (term_type)
        {
            case 4:
                rbl_Quarters.Visible = true;
                if (term_code != "")
                {
                    // Setting SelectedValue to a code the list does not contain raises an
                    // exception, so term_code must be empty or one of that list's values.
                    rbl_Quarters.SelectedValue = term_code;
                }
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                break;
            case 2:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = true;
                if (term_code != "")
                {
                    rbl_Semesters.SelectedValue = term_code;
                }
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                break;
            case 8:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = true;
                if (term_code != "")
                {
                    rbl_Trimesters.SelectedValue = term_code;
                }
                rbl_Weeks.Visible = false;
                break;
            case 11:
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = true;
                if (term_code != "")
                {
                    rbl_Weeks.SelectedValue = term_code;
                }
                break;
            default:
                break;
        }
        mpe_gpa.Show();
        update_panel_gpa.Update();

    }
    /// <summary>
    /// Sets the comparison labels from the excused/unexcused choice: E gives "excused", U gives
    /// "unexcused" and B gives both kinds. Any other code leaves the label text unchanged.
    /// </summary>
    protected void LoadFilters()
    {
        string select2 = rbl_excused_unexcused_a.SelectedValue;
        if (select2 == "E")
        {
            txt_compare_view_a.Text = "excused absences";
        }
        if (select2 == "U")
        {
            txt_compare_view_a.Text = "unexcused absences";
        }
        if (select2 == "B")
        {
            txt_compare_view_a.Text = "absences";
        }

        string select3 = rbl_excused_unexcused_t.SelectedValue;
        if (select3 == "E")
        {
            txt_compare_view_t.Text = "excused tardies";
        }
        if (select3 == "U")
        {
            txt_compare_view_t.Text = "unexcused tardies";
        }
        if (select3 == "B")
        {
            txt_compare_view_t.Text = "tardies";
        }
    }
    /// <summary>
    /// Loads the school day list once and binds it to the from/to lists of every absence and tardy
    /// popup.
    /// </summary>
    protected void LoadDays()
    {
        DataTable dt_days;
        dt_days = PrireTia.Common.LoadDays();
        // With no days, all five OK buttons are disabled and the lists are not rebound, so they
        // keep whatever they held before.
        if (dt_days.Rows.Count == 0)
        {
            btn_ok_absent.Enabled = false;
            btn_ok_tardy.Enabled = false;
            btn_ok_period_absent.Enabled = false;
            btn_ok_period_tardy.Enabled = false;
            btn_ok_period_both.Enabled = false;
            return;
        }
        else
        {
            btn_ok_absent.Enabled = true;
            btn_ok_tardy.Enabled = true;
            btn_ok_period_absent.Enabled = true;
            btn_ok_period_tardy.Enabled = true;
            btn_ok_period_both.Enabled = true;
        }
        // Every list binds DayNumber as its value and DayName as its text, and starts on the first
        // day.
        lbox_days_from_a.DataValueField = "DayNumber";
        lbox_days_from_a.DataTextField = "DayName";
        lbox_days_from_a.DataSource = dt_days;
        lbox_days_from_a.DataBind();
        lbox_days_from_a.SelectedIndex = 0;
        lbox_days_to_a.DataValueField = "DayNumber";
        lbox_days_to_a.DataTextField = "DayName";
        lbox_days_to_a.DataSource = dt_days;
        lbox_days_to_a.DataBind();
        lbox_days_to_a.SelectedIndex = 0;
        lbox_days_from_t.DataValueField = "DayNumber";
        lbox_days_from_t.DataTextField = "DayName";
        lbox_days_from_t.DataSource = dt_days;
        lbox_days_from_t.DataBind();
        lbox_days_from_t.SelectedIndex = 0;
        lbox_days_to_t.DataValueField = "DayNumber";
        lbox_days_to_t.DataTextField = "DayName";
        lbox_days_to_t.DataSource = dt_days;
        lbox_days_to_t.DataBind();
        lbox_days_to_t.SelectedIndex = 0;
        lbox_period_days_from_a.DataValueField = "DayNumber";
        lbox_period_days_from_a.DataTextField = "DayName";
        lbox_period_days_from_a.DataSource = dt_days;
        lbox_period_days_from_a.DataBind();
        lbox_period_days_from_a.SelectedIndex = 0;
        lbox_period_days_to_a.DataValueField = "DayNumber";
        lbox_period_days_to_a.DataTextField = "DayName";
        lbox_period_days_to_a.DataSource = dt_days;
        lbox_period_days_to_a.DataBind();
        lbox_period_days_to_a.SelectedIndex = 0;
        lbox_period_days_from_t.DataValueField = "DayNumber";
        lbox_period_days_from_t.DataTextField = "DayName";
        lbox_period_days_from_t.DataSource = dt_days;
        lbox_period_days_from_t.DataBind();
        lbox_period_days_from_t.SelectedIndex = 0;
        lbox_period_days_to_t.DataValueField = "DayNumber";
        lbox_period_days_to_t.DataTextField = "DayName";
        lbox_period_days_to_t.DataSource = dt_days;
        lbox_period_days_to_t.DataBind();
        lbox_period_days_to_t.SelectedIndex = 0;
        lbox_period_days_from_b.DataValueField = "DayNumber";
        lbox_period_days_from_b.DataTextField = "DayName";
        lbox_period_days_from_b.DataSource = dt_days;
        lbox_period_days_from_b.DataBind();
        lbox_period_days_from_b.SelectedIndex = 0;
        lbox_period_days_to_b.DataValueField = "DayNumber";
        lbox_period_days_to_b.DataTextField = "DayName";
        lbox_period_days_to_b.DataSource = dt_days;
        lbox_period_days_to_b.DataBind();
        lbox_period_days_to_b.SelectedIndex = 0;
    }
    /// <summary>
    /// Confirms the daily absence popup. Hidden fields keep the raw criteria for the query, and
    /// lbox_ranges gets a readable summary.
    /// </summary>
    protected void btn_ok_absent_Click(object sender, EventArgs e)
    {
        int index = lbox_ranges.SelectedIndex;
        // A selected entry in lbox_ranges means an existing criterion is being edited. That entry
        // and the "Days Absent" item are removed, so the add below replaces them instead of
        // duplicating them.
        if (index > -1)
        {
            lbox_ranges.Items.RemoveAt(index);
            RadListBoxItem item = lbox_selected_items.FindItemByText("Days Absent");
            lbox_selected_items.Items.Remove(item);
        }
        string fromDayNumber = lbox_days_from_a.SelectedItem.Value;
        // Substring(0, 10) requires every day name to be at least ten characters long; only the
        // first ten appear in the summary.
        string fromDayName = lbox_days_from_a.SelectedItem.Text.Substring(0, 10);
        string toDayNumber = lbox_days_to_a.SelectedItem.Value;
        string toDayName = lbox_days_to_a.SelectedItem.Text.Substring(0, 10);
        string excusedValue = rbl_excused_unexcused_a.SelectedValue;
        string excusedName = rbl_excused_unexcused_a.SelectedItem.Text;
        string compareNumberValue = ddl_compare_a.SelectedItem.Value;
        string compareNumberName = ddl_compare_a.SelectedItem.Text;
        string compareAmount = txt_compare_number_a.Text;
        hdn_daynumber_from_a.Value = fromDayNumber;
        hdn_daynumber_to_a.Value = toDayNumber;
        hdn_excused_unexcused_a.Value = excusedValue;
        hdn_compare_type_a.Value = compareNumberValue;
        hdn_compare_number_a.Value = compareAmount;
        // The same id "26" is used for the selected item and the range entry, linking the two.
        string itemNumber = "26";
        lbox_selected_items.Items.Add(new RadListBoxItem("Days Absent", itemNumber));
        lbox_ranges.Items.Add(new ListItem("Days Absent:" + compareNumberName + compareAmount + ";"
            + excusedName + ";Days:" + fromDayName + "-" + toDayName, itemNumber));
        SelectionDropDownEnabling();
        // The popup is reset after its values have been read and stored; doing it first would save
        // the defaults instead.
        SetDefaultsAbsentPopup();
        ResetButtons();
        mpe_absent.Hide();
        update_panel_main.Update();
    }
    /// <summary>
    /// Confirms the daily tardy popup with the same steps as the absence handler, using the tardy
    /// controls, the "Days Tardy" item and id "27".
    /// </summary>
    protected void btn_ok_tardy_Click(object sender, EventArgs e)
    {
        int index = lbox_ranges.SelectedIndex;
        if (index > -1)
        {
            lbox_ranges.Items.RemoveAt(index);
            RadListBoxItem item = lbox_selected_items.FindItemByText("Days Tardy");
            lbox_selected_items.Items.Remove(item);
        }
        string fromDayNumber = lbox_days_from_t.SelectedItem.Value;
        string fromDayName = lbox_days_from_t.SelectedItem.Text.Substring(0, 10);
        string toDayNumber = lbox_days_to_t.SelectedItem.Value;
        string toDayName = lbox_days_to_t.SelectedItem.Text.Substring(0, 10);
        string excusedValue = rbl_excused_unexcused_t.SelectedValue;
        string excusedName = rbl_excused_unexcused_t.SelectedItem.Text;
        string compareNumberValue = ddl_compare_t.SelectedItem.Value;
        string compareNumberName = ddl_compare_t.SelectedItem.Text;
        string compareAmount = txt_compare_number_t.Text;
        hdn_daynumber_from_t.Value = fromDayNumber;
        hdn_daynumber_to_t.Value = toDayNumber;
        hdn_excused_unexcused_t.Value = excusedValue;
        hdn_compare_type_t.Value = compareNumberValue;
        hdn_compare_number_t.Value = compareAmount;
        string itemNumber = "27";
        lbox_selected_items.Items.Add(new RadListBoxItem("Days Tardy", itemNumber));
        lbox_ranges.Items.Add(new ListItem("Days Tardy:" + compareNumberName + compareAmount + ";" + excusedName + ";Days:" + fromDayName + "-"
            + toDayName, itemNumber));
        SelectionDropDownEnabling();
        SetDefaultsTardyPopup();
        ResetButtons();
        mpe_absent.Hide();
        update_panel_main.Update();
    }
    /// <summary>
    /// Confirms the period absence popup. It stores the same fields as the daily popup plus the
    /// period choice, the amount, the select-all flag and the chosen absence reasons, all under id
    /// "136".
    /// </summary>
    protected void btn_ok_period_absent_Click(object sender, EventArgs e)
    {
        int index = lbox_ranges.SelectedIndex;
        if (index > -1)
        {
            lbox_ranges.Items.RemoveAt(index);
            RadListBoxItem item = lbox_selected_items.FindItemByText("Absences");
            lbox_selected_items.Items.Remove(item);
        }
        string fromDayNumber = lbox_period_days_from_a.SelectedItem.Value;
        string fromDayName = lbox_period_days_from_a.SelectedItem.Text.Substring(0, 10);
        string toDayNumber = lbox_period_days_to_a.SelectedItem.Value;
        string toDayName = lbox_period_days_to_a.SelectedItem.Text.Substring(0, 10);
        string excusedValue = rbl_period_excused_unexcused_a.SelectedValue;
        string excusedName = rbl_period_excused_unexcused_a.SelectedItem.Text;
        string compareNumberValue = ddl_period_compare_a.SelectedItem.Value;
        string compareNumberName = ddl_period_compare_a.SelectedItem.Text;
        string compareAmount = txt_period_compare_number_a.Text;
        // The stored number of periods is one less than the number of items in ddl_periods_a.
        int count = ddl_periods_a.Items.Count - 1;
        string amountNumber = ddl_period_amount_a.SelectedItem.Value;
        string periodsToCheckNumber = ddl_periods_a.SelectedItem.Value;
        // The select-all flag is stored as the text "True" or "False".
        string periodsToCheckSelectAll = cb_period_select_all_a.Checked.ToString();
        hdn_period_daynumber_from_a.Value = fromDayNumber;
        hdn_period_daynumber_to_a.Value = toDayNumber;
        hdn_period_excused_unexcused_a.Value = excusedValue;
        hdn_period_compare_type_a.Value = compareNumberValue;
        hdn_period_compare_number_a.Value = compareAmount;
        hdn_period_number_of_periods_a.Value = count.ToString();
        hdn_period_amount_a.Value = amountNumber;
        hdn_period_to_check_a.Value = periodsToCheckNumber;
        hdn_period_select_all_a.Value = periodsToCheckSelectAll;
        int[] chosenReasons = new int[lbox_period_reason_names_a.GetSelectedIndices().Length];
        int iOb = 0;
        string CSVreasons = "";
        // Builds a comma-separated list of the selected reason values in list order. For selected
        // values 3 and 7 the result is "3,7"; with nothing selected it stays empty.
        for (int count2 = 0; count2 < lbox_period_reason_names_a.Items.Count; count2++)
        {
            if (lbox_period_reason_names_a.Items[count2].Selected)
            {
                int category_item_ID = Convert.ToInt32(lbox_period_reason_names_a.Items[count2].Value);
                if (iOb == 0)
                {
                    CSVreasons += category_item_ID.ToString();
                }
                else
                {
                    CSVreasons = CSVreasons + "," + category_item_ID.ToString();
                }
                chosenReasons[iOb] = category_item_ID;
                iOb++;
            }
        }
        // When select-all is checked, the reason list is replaced with the literal "All", whatever
        // was selected.
        if (cb_period_select_all_a.Checked)
        {
            CSVreasons = "All";
        }
        hdn_period_reason_list_a.Value = CSVreasons;
        string itemNumber = "136";
        lbox_selected_items.Items.Add(new RadListBoxItem("Absences", itemNumber));
        // The summary is built from labelled parts separated by semicolons (compare, excused,
        // days, period, reason) and ends with a semicolon.
        lbox_ranges.Items.Add(new ListItem("Absences:" + compareNumberName + compareAmount + ";"
            + excusedName + ";Days:" + fromDayName + "-" + toDayName + ";Period:" + periodsToCheckNumber
            + ";Reason:" + CSVreasons + ";", itemNumber));
        SelectionDropDownEnabling();
        SetDefaultsPeriodAbsentPopup();
        ResetButtons();
        mpe_period_absent.Hide();
        update_panel_main.Update();
    }
}
