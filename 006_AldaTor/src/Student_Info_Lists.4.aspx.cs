/*
 * Handles the postbacks of a student list page: OK buttons that turn a filled-in criteria popup
 * into a ranges entry, mode switching, sort and range buttons, and hand-picking students. Each OK
 * handler first deletes the selected range. It then reads the popup controls, copies their values
 * into hidden fields, and adds an entry to both lbox_ranges and lbox_selected_items under one
 * shared value. Finally it resets the popup and buttons, hides the modal and refreshes
 * update_panel_main. Item 0 of lbox_ranges is the active status line, which the handlers keep in
 * place and never enable for edit or removal.
 */
using System;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using System.Data;
using Classes;
using BririVio;
using System.Web.UI;
using System.Data.Common;
using Telerik.Web.UI;

public partial class student_info_lists : System.Web.UI.Page
{
    /// <summary>
    /// If a range is selected, that entry and the "Tardies" selected item are removed first, so OK
    /// after an edit replaces the entry instead of adding a second one; with no selection (index
    /// -1) this step is skipped.
    /// </summary>
    protected void btn_ok_period_tardy_Click(object sender, EventArgs e)
    {
        String daynumber_from, text_from, daynumber_to, text_to, excused_value, excused_text, compare_type, compare_text,
            compare_number, number_of_periods, period_amount, period_to_check, select_all, reason_list;

        int index = lbox_ranges.SelectedIndex;
        if (index > -1)
        {
            lbox_ranges.Items.RemoveAt(index);
            RadListBoxItem item = lbox_selected_items.FindItemByText("Tardies");
            lbox_selected_items.Items.Remove(item);
        }

        daynumber_from = lbox_period_days_from_t.SelectedItem.Value;
        // Only the first ten characters of the day text go into the summary line; a text shorter
        // than ten characters makes Substring throw ArgumentOutOfRangeException.
        text_from = lbox_period_days_from_t.SelectedItem.Text.Substring(0, 10);

        daynumber_to = lbox_period_days_to_t.SelectedItem.Value;
        text_to = lbox_period_days_to_t.SelectedItem.Text.Substring(0, 10);

        excused_value = rbl_period_excused_unexcused_t.SelectedValue;
        excused_text = rbl_period_excused_unexcused_t.SelectedItem.Text;

        compare_type = ddl_period_compare_t.SelectedItem.Value;
        compare_text = ddl_period_compare_t.SelectedItem.Text;
        compare_number = txt_period_compare_number_t.Text;

        // The period count is the dropdown's item count minus one, so a dropdown with 8 items
        // stores "7".
        number_of_periods = (ddl_periods_t.Items.Count - 1).ToString();

        period_amount = ddl_period_amount_t.SelectedItem.Value;
        period_to_check = ddl_periods_t.SelectedItem.Value;
        select_all = cb_period_select_all_t.Checked.ToString();

        // The hidden fields keep the chosen criteria on the page after the popup closes and its
        // controls are reset to defaults.
        hdn_period_daynumber_from_t.Value = daynumber_from;
        hdn_period_daynumber_to_t.Value = daynumber_to;
        hdn_period_excused_unexcused_t.Value = excused_value;
        hdn_period_compare_type_t.Value = compare_type;
        hdn_period_compare_number_t.Value = compare_number;
        hdn_period_number_of_periods_t.Value = number_of_periods;
        hdn_period_amount_t.Value = period_amount;
        hdn_period_to_check_t.Value = period_to_check;
        hdn_period_select_all_t.Value = select_all;

        // The array gets one slot per selected reason and is filled in list order alongside the
        // string.
        int[] my_list = new int[lbox_period_reason_names_t.GetSelectedIndices().Length];
        int list_index = 0;

        reason_list = "";
        // Builds a comma-separated list of the selected reason values in list order, e.g. selected
        // values 3, 5 and 9 give "3,5,9"; no selection leaves "", and a non-numeric value makes
        // Convert.ToInt32 throw.
        for (int i = 0; i < lbox_period_reason_names_t.Items.Count; i++)
        {
            if (lbox_period_reason_names_t.Items[i].Selected)
            {
                int value = Convert.ToInt32(lbox_period_reason_names_t.Items[i].Value);

                if (list_index == 0)
                {
                    reason_list += value.ToString();

                }
                else
                    reason_list += "," + value.ToString();

                my_list[list_index] = value;
                list_index++;
            }
        }

        // The select-all box overrides whatever list was built with the literal "All".
        if (cb_period_select_all_t.Checked == true)
            reason_list = "All";

        hdn_period_reason_list_t.Value = reason_list;

        const String value1 = "137";

        lbox_selected_items.Items.Add(new RadListBoxItem("Tardies", value1));

        // The summary has the form "Tardies:<compare text><number>;<excused
        // text>;Days:<from>-<to>;Period:<period>;Reason:<list>;" and carries the same value as the
        // selected item, so both entries can be matched.
        lbox_ranges.Items.Add(new ListItem("Tardies:" + compare_text + compare_number + ";" +
            excused_text + ";Days:" + text_from + "-" + text_to + ";Period:" +
            period_to_check + ";Reason:" + reason_list + ";", value1));

        // The popup defaults are reset only after their values have been read and saved, so the
        // next open starts fresh without losing this entry.
        SelectionDropDownEnabling();
        SetDefaultsPeriodTardyPopup();
        ResetButtons();

        // hide the modal popup
        mpe_period_tardy.Hide();
        update_panel_main.Update();
    }

    /// <summary>
    /// Same steps as the tardy handler, reading the "_b" controls and writing the "_b" hidden
    /// fields, under the label "Absences/Tardies" with value "138".
    /// </summary>
    protected void btn_ok_period_both_Click(object sender, EventArgs e)
    {
        String daynumber_from, text_from, daynumber_to, text_to, excused_value, excused_text, compare_type, compare_text,
         compare_number, number_of_periods, period_amount, period_to_check, select_all, reason_list;
        int index = lbox_ranges.SelectedIndex;

        if (index > -1)
        {
            lbox_ranges.Items.RemoveAt(index);
            RadListBoxItem item = lbox_selected_items.FindItemByText("Absences/Tardies");
            lbox_selected_items.Items.Remove(item);
        }

        daynumber_from = lbox_period_days_from_b.SelectedItem.Value;
        // As with tardies, a day text shorter than ten characters throws here.
        text_from = lbox_period_days_from_b.SelectedItem.Text.Substring(0, 10);

        daynumber_to = lbox_period_days_to_b.SelectedItem.Value;
        text_to = lbox_period_days_to_b.SelectedItem.Text.Substring(0, 10);

        excused_value = rbl_period_excused_unexcused_b.SelectedValue;
        excused_text = rbl_period_excused_unexcused_b.SelectedItem.Text;

        compare_type = ddl_period_compare_b.SelectedItem.Value;
        compare_text = ddl_period_compare_b.SelectedItem.Text;
        compare_number = txt_period_compare_number_b.Text;

        number_of_periods = (ddl_periods_b.Items.Count - 1).ToString();

        period_amount = ddl_period_amount_b.SelectedItem.Value;
        period_to_check = ddl_periods_b.SelectedItem.Value;
        select_all = cb_period_select_all_b.Checked.ToString();

        hdn_period_daynumber_from_b.Value = daynumber_from;
        hdn_period_daynumber_to_b.Value = daynumber_to;
        hdn_period_excused_unexcused_b.Value = excused_value;
        hdn_period_compare_type_b.Value = compare_type;
        hdn_period_compare_number_b.Value = compare_number;
        hdn_period_number_of_periods_b.Value = number_of_periods;
        hdn_period_amount_b.Value = period_amount;
        hdn_period_to_check_b.Value = period_to_check;
        hdn_period_select_all_b.Value = select_all;

        int[] my_list = new int[lbox_period_reason_names_b.GetSelectedIndices().Length];
        int list_index = 0;

        reason_list = "";
        for (int i = 0; i < lbox_period_reason_names_b.Items.Count; i++)
        {
            if (lbox_period_reason_names_b.Items[i].Selected)
            {
                int value = Convert.ToInt32(lbox_period_reason_names_b.Items[i].Value);

                if (list_index == 0)
                {
                    reason_list += value.ToString();

                }
                else
                    reason_list += "," + value.ToString();

                my_list[list_index] = value;
                list_index++;
            }
        }

        // Select-all again replaces the built reason list with "All".
        if (cb_period_select_all_b.Checked == true)
            reason_list = "All";

        hdn_period_reason_list_b.Value = reason_list;

        const String value1 = "138";

        lbox_selected_items.Items.Add(new RadListBoxItem("Absences/Tardies", value1));

        lbox_ranges.Items.Add(new ListItem("Absences/Tardies:" + compare_text + compare_number + ";" +
             excused_text + ";Days:" + text_from + "-" + text_to + ";Period:" +
             period_to_check + ";Reason:" + reason_list + ";", value1));

        SelectionDropDownEnabling();
        SetDefaultsPeriodBothPopup();
        ResetButtons();

        // hide the modal popup
        mpe_period_both.Hide();
        update_panel_main.Update();
    }

    /// <summary>
    /// The enrollment popup has a single effective date; it replaces a selected range the same way
    /// before adding the "EH Status" entries.
    /// </summary>
    protected void btn_ok_enroll_Click(object sender, EventArgs e)
    {
        string enroll_eff_date;

        int index = lbox_ranges.SelectedIndex;
        if (index > -1)
        {
            lbox_ranges.Items.RemoveAt(index);
            RadListBoxItem item = lbox_selected_items.FindItemByText("EH Status");
            lbox_selected_items.Items.Remove(item);
        }

        enroll_eff_date = txt_enroll_date.Text;

        var item_id = "";

        // The range item id wins when it is non-empty; e.g. a range value of "12" with a main
        // value of "4" uses "12", and an empty range value falls back to "4".
        if (hdn_category_item_id_range.Value != "")
        {
            item_id = hdn_category_item_id_range.Value;
        }
        else
            item_id = hdn_category_item_id_main.Value;

        lbox_selected_items.Items.Add(new RadListBoxItem("EH Status", item_id));
        lbox_ranges.Items.Add(new ListItem("EH Status as of: " + enroll_eff_date, item_id));

        SelectionDropDownEnabling();

        // The date is saved to the hidden field before SetDefaultsEnrollPopup resets the popup.
        hdn_enroll_effective_date.Value = enroll_eff_date;
        SetDefaultsEnrollPopup();
        ResetButtons();

        // hide the modal popup
        mpe_enroll.Hide();
        update_panel_main.Update();
    }

    /// <summary>
    /// Switches the selection mode and clears criteria that the new mode does not use.
    /// </summary>
    protected void ddl_selection_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        var selected_value = ddl_selection.SelectedValue;
        switch (selected_value)
        {
            // Mode "1" shows the ranges panel and drops hand-picked students.
            case "1":
                ph_selection_ranges.Visible = true;
                ph_selection_random.Visible = false;
                lbox_student_sub.Items.Clear();
                if (lbox_ranges.Items.Count == 0)
                {
                    // Despite the local names, the entry's text is the dropdown's text and its
                    // value is the dropdown's value.
                    var active_value = ddl_active_status.SelectedItem.Text;
                    var active_text = ddl_active_status.SelectedItem.Value;
                    lbox_ranges.Items.Add(new ListItem("Active Status: " + active_value, active_text));
                }
                break;
            // Mode "2" loads the student list for hand-picking and hides the ranges panel.
            case "2":
                ph_selection_random.Visible = true;
                LoadStudents();
                ph_selection_ranges.Visible = false;
                // The loop has no increment: it keeps removing index 1 until only item 0 is left,
                // e.g. 4 entries take 3 removals, and with one or zero entries it does nothing.
                for (int i = 1; i < lbox_ranges.Items.Count;)
                {
                    lbox_ranges.Items.Remove(lbox_ranges.Items[i]);
                }
                break;
            // Modes "3" to "7" hide both panels, clear hand-picked students and strip ranges down
            // to item 0.
            case "3":
            case "4":
            case "5":
            case "6":
            case "7":
                ph_selection_ranges.Visible = false;
                ph_selection_random.Visible = false;
                lbox_student_sub.Items.Clear();
                for (int i = 1; i < lbox_ranges.Items.Count;)
                {
                    lbox_ranges.Items.Remove(lbox_ranges.Items[i]);
                }

                break;
            default:
                break;
        }
    }

    protected void lbox_sort_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        // Remove stays disabled both with no selection (-1) and on the first entry (0).
        if (lbox_sort.SelectedIndex > 0)
            lb_remove_sort.Enabled = true;
        else
            lb_remove_sort.Enabled = false;
        update_panel_main.Update();
    }

    protected void lbox_ranges_OnSelectedIndexChanged(Object sender, EventArgs e)
    {
        // Index 0 is the active status entry, so it can neither be removed nor edited; only later
        // entries enable the buttons.
        if (lbox_ranges.SelectedIndex > 0)
        {
            lb_remove_range.Enabled = true;
            lb_edit_range.Enabled = true;
        }
        else
        {
            lb_remove_range.Enabled = false;
            lb_edit_range.Enabled = false;
        }
        update_panel_main.Update();
    }

    /// <summary>
    /// Copies the clicked student into the picked list; nothing checks for an existing entry, so
    /// picking the same student twice adds it twice.
    /// </summary>
    protected void lbox_student_names_SelectedIndexChanged(Object sender, EventArgs e)
    {
        ListItem listitem = new ListItem();
        listitem.Value = lbox_student_names.SelectedItem.Value;
        listitem.Text = lbox_student_names.SelectedItem.Text;

        lbox_student_sub.Items.Add(listitem);
        lbox_student_sub.DataBind();
    }

    protected void lbox_student_sub_SelectedIndexChanged(Object sender, EventArgs e)
    {
        ListItem listitem = new ListItem();
        listitem.Value = lbox_student_sub.SelectedItem.Value;
        listitem.Text = lbox_student_sub.SelectedItem.Text;

        // ListItem equality compares text and value, so this removes the first picked entry that
        // matches the selected one.
        lbox_student_sub.Items.Remove(listitem);
    }

    protected void LoadStudents()
    {
        DataTable student_table = new DataTable();
        bool show_only_section = true;

        // Students are restricted to sections only when teachers may select all students and the
        // active status value is not "7"; either other case loads without that restriction.
        if (is_allow_teachers_select_all_students == false || ddl_active_status.SelectedItem.Value == "7")
            show_only_section = false;

        student_table = LoadStudentsOfSections(show_only_section);

        // The returned table must hold FullName and StudentID columns for the binding to succeed.
        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";
        lbox_student_names.DataSource = student_table;
        lbox_student_names.DataBind();
    }

    protected void lb_open_report_OnClick(Object sender, EventArgs e)
    {
        // Loads the saved list reports and hides the data area, refreshing only update_panel_data.
        LoadListReports();
        ph_data.Visible = false;
        update_panel_data.Update();
    }

    protected void lb_add_sort_Click(object sender, EventArgs e)
    {
        // Clearing the selection makes the popup behave as an add rather than an edit.
        lbox_sort.SelectedIndex = -1;
        lbox_sort.Enabled = true;
        mpe_sort.Show();
    }
    protected void lb_edit_sort_Click(object sender, EventArgs e)
    {
        // Editing needs a selected sort; the label gets its text and the hidden field its value
        // before the popup opens.
        if ((lbox_sort.SelectedIndex) >= 0)
        {
            var selected_value = lbox_sort.SelectedItem.Text;

            string value;

            value = selected_value;
            lbl_chosen_sort_item.Text = value;
            hdn_category_sort_item_id.Value = lbox_sort.SelectedValue;
            mpe_sort.Show();
            update_panel_sort.Update();
        }
    }
    protected void lb_remove_sort_Click(object sender, EventArgs e)
    {
        // An empty sort list disables both the remove button and the list, then returns.
        if (lbox_sort.Items.Count < 1)
        {
            //no sorts in list, disable remove then return
            lb_remove_sort.Enabled = false;
            lbox_sort.Enabled = false;
            return;
        }

        // After removal nothing is selected, so remove is disabled again until a new pick.
        lbox_sort.Items.Remove(lbox_sort.SelectedItem);
        lb_remove_sort.Enabled = false;
        lbox_sort.Enabled = true;
    }

    protected void lb_add_range_Click(object sender, EventArgs e)
    {
        //make sure that nothing is selected in the list box
        lbox_ranges.SelectedIndex = -1;
        //disable remove until an item is selected in the list box
        lb_remove_range.Enabled = false;
        lb_edit_range.Enabled = false;
        //reset ranges popup
        SetDefaultsRangesPopup();
        update_panel_range.Update();
        update_panel_main.Update();
    }
}
