/*
 * Handles the range, sort and student-selection controls of the student list page and turns them
 * into a search. Popups for days absent, days tardy, period absences, period tardies, both, and
 * enrollment status write their settings into hidden fields. Each popup then appends a readable
 * entry to lbox_ranges and a matching item to lbox_selected_items. btn_search_Click loads the
 * list, binds it to gv_main, keeps it in session and builds a header text that depends on the
 * chosen selection type. The first entry of lbox_ranges holds the active status, and the
 * selection-type handler and the range buttons leave it in place. Each OK handler replaces the
 * selected range entry when there is one, so lb_add_range_Click clears the selection first to make
 * the next OK append.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Collections.Generic;
using System.Text;
using Telerik.Web.UI;
using System.Web;
using System.Web.UI.WebControls.WebParts;


public partial class student_lists : System.Web.UI.Page
{
  #region Ranges

    /// <summary>
    /// Returns the range popup to an empty state. Each sub-panel's inputs are reset only if its
    /// placeholder is currently visible, and all placeholders are hidden only afterwards, so the
    /// visibility checks must run before the hide block at the end. Drop-downs go back to their
    /// first item, except the grade "to" list, which moves to its last item.
    /// </summary>
    protected void SetDefaultsRangesPopup()
    {
        lbl_chosen_item.Text = "";
        txt_from_range.Text = "";
        txt_to_range.Text = "";
        txt_text_search.Text = "";
        if(ph_activity.Visible )
        { lbox_activities_selected.Items.Clear(); }
        if (ph_course_section.Visible)
        {
            ddl_course_section_term.SelectedIndex = 0;
            ddl_course_section_teacher.SelectedIndex = 0;
            lbox_course_section_selected.Items.Clear();
        }
        if (ph_health_category.Visible)
        { ddl_health_history_category.SelectedIndex = 0; }
        if (ph_age_years_months.Visible)
        {
            ddl_years_from.SelectedIndex = 0;
            ddl_months_from.SelectedIndex = 0;
            ddl_years_to.SelectedIndex = 0;
            ddl_months_to.SelectedIndex = 0;
        }
        if (ph_removal_reason.Visible)
        { ddl_removal_reason.SelectedIndex = 0; }
        if (ph_removal_type.Visible)
        { ddl_removal_type.SelectedIndex = 0; }
        if (ph_removal_weapon.Visible)
        { ddl_removal_weapon.SelectedIndex = 0; }
        if (ph_grades.Visible)
        {
          ddl_grade_from.SelectedIndex = 0;
          // With 13 grade items, "from" ends on index 0 and "to" on index 12, so the default span
          // runs from the first listed grade to the last.
          ddl_grade_to.SelectedIndex = ddl_grade_to.Items.Count - 1;
        }
        // The typed input panels inside the health custom field area are hidden and their text
        // emptied, so a later pick starts with none of them showing and no leftover text.
        if(ph_health_custom_fields.Visible)
        {
           ph_text.Visible = false;
           txt_text_selection_data.Text = "";
           ph_numeric.Visible = false;
           txt_numeric_selection.Text = "";
           ph_date.Visible = false;
           txt_date.Text = "";
           ph_yes_no.Visible = false;
        }
        // Same reset for the general custom field panel, which also has medications and allergies
        // panels that are hidden here.
        if (ph_custom_fields.Visible)
        {
            ph_custom_text.Visible = false;
            txt_custom_text_selection_data.Text = "";
            ph_custom_numeric.Visible = false;
            txt_custom_numeric_selection.Text = "";
            ph_custom_date.Visible = false;
            txt_custom_date.Text = "";
            ph_custom_medications.Visible = false;
            ph_custom_allergies.Visible = false;
            ph_custom_yes_no.Visible = false;
        }
        // After the per-panel resets, every placeholder and the chosen-item label are hidden;
        // whichever popup path runs next has to make its own panel visible again.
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
        ph_health_custom_fields.Visible = false;
        ph_custom_fields.Visible = false;


    }

    /// <summary>
    /// Keeps the active status as the first entry of lbox_ranges. The old first entry is removed
    /// and a new one is inserted at index 0, with the status title in its text and the status id as
    /// its value. This relies on index 0 holding the status; if the list is empty nothing is
    /// removed and the new entry simply becomes the only one.
    /// </summary>
    protected void ddl_active_status_OnSelectedIndexChanged(Object sender, System.EventArgs e)
    {
        string status_title = ddl_active_status.SelectedItem.Text;
        string status_id = ddl_active_status.SelectedItem.Value;
        //remove old status if there is one
        if (lbox_ranges.Items.Count > 0)
        {
            lbox_ranges.Items.Remove(lbox_ranges.Items[0]);
        }
        lbox_ranges.Items.Insert(0, new ListItem("Active Status: " + status_title, status_id));
        SelectionDropDownEnabling();
    }

    #region btn_search_Click


    /// <summary>
    /// Runs the search. The table from LoadStudentListDataTable is bound to gv_main and stored in
    /// session so it can be exported later. A header text box is then sized and filled to describe
    /// the selection. The export buttons are enabled only when at least one row comes back; with
    /// zero rows they keep whatever state they already had.
    /// </summary>
    protected void btn_search_Click(Object sender, System.EventArgs e)
    {
        DataTable dt;

        dt = LoadStudentListDataTable();
        if (!cb_number_items.Checked)
        {
            // The "#" column is dropped when numbering is unchecked. This happens before binding
            // and before the session copy, so both the grid and the stored table lack it.
            dt.Columns.Remove("#");
        }

        gv_main.DataSource = dt;
        gv_main.DataBind();

        if(dt.Rows.Count > 0)
        {
            btn_export.Enabled = true;
            btn_labels_export.Enabled = true;

        }
        //Save this data in session variable so it can be exported back to the grid.
        Session["StudentListResultDataTable"] = dt;

        // Build the header
        string title = "";
        // longest_length sets the header box width and number_rows its height; number_rows stays 1
        // unless range entries are listed.
        StringBuilder title_string_builder = new StringBuilder();
        int longest_length = 0;
        int number_rows = 1;

        string students_list;
        string range_type_id = ddl_selection.SelectedItem.Value;

        // The header depends on the selection type value. "1" lists every range entry, "2" lists
        // the chosen student ids, and "3" to "7" use the drop-down's own text. Any other value
        // leaves the title empty and the width at 10 columns.
        switch (range_type_id)
        {
            case "1":  // Range Selection type
                for (int i = 0; i < lbox_ranges.Items.Count; i++)
                {
                    // Each range text is followed by a carriage return, so the title ends with
                    // one. The row count equals the entry count: three entries give a three-row
                    // box.
                    title_string_builder.Append(lbox_ranges.Items[i].Text);
                    title_string_builder.Append("\r");
                    if (lbox_ranges.Items[i].Text.Length > longest_length)
                    {
                        longest_length = lbox_ranges.Items[i].Text.Length;
                    }
                }
                title = title_string_builder.ToString();
                number_rows = lbox_ranges.Items.Count;
                break;
            case "2":  //Random Selection type
                 students_list = ""; 
                // Builds the ids with a trailing comma, which is removed afterwards. Ids 12 and 45
                // give "12,45,", then "12,45", and the title "Students: 12,45". An empty sub list
                // gives "Students: ". Each value must parse as an integer or Convert.ToInt32
                // throws FormatException.
                for (int i = 0; i < lbox_student_sub.Items.Count; i++)
                {
                    int student_id = Convert.ToInt32(lbox_student_sub.Items[i].Value);
                    students_list = students_list + student_id.ToString() + ",";
                }
                if (students_list.Length > 0)
                {
                    students_list = students_list.Remove(students_list.Length - 1, 1);
                }
                title = "Students: " + students_list;
                longest_length = title.Length;
                break;
            case "3":  // All Selection type
            case "4":  // Programs Selection type
            case "5":  // Transport Selection type
            case "6":  // Cohort Selection type   
            case "7":  // Student Group Selection type   
                // These types have no sub list, so the visible text of the chosen selection type
                // is the whole header.
                title = ddl_selection.SelectedItem.Text;
                longest_length = title.Length;
                break;

        }

        // The box is ten columns wider than the longest text, so a longest line of 32 characters
        // gives 42 columns.
        txt_header.Columns = longest_length + 10;
        txt_header.Rows = number_rows;
        txt_header.Text = title;
        // The header and data placeholders are shown and both update panels refreshed, so the
        // partial postback redraws the header, buttons and grid together.
        ph_header.Visible = true;

        btn_print.Enabled = true;
        ResetButtons();
        update_panel_main.Update();
        ph_data.Visible = true;
        update_panel_data.Update();
    }
    #endregion
    
    protected void OLDWAYOFGETTINGSTUDENTLISTPAGEDATA()
    {
    }

    #region lb_category_item_name_OnClick
    /// <summary>
    /// Records the clicked category item's name and id in hidden fields; btn_ok_enroll_Click later
    /// falls back to hdn_category_item_id_main. The item is then added to lbox_selected_items
    /// unless its name is in the list below. The OK handlers in this file add "Days Absent", "Days
    /// Tardy", "Absences", "Tardies", "Absences/Tardies" and "EH Status" themselves once their
    /// popups are confirmed, so adding those names here as well would give a second entry.
    /// </summary>
    protected void lb_category_item_name_OnClick(Object sender, System.EventArgs e)
    {
        LinkButton lb = (LinkButton)sender;
        string category_item_id = lb.CommandArgument.ToString();
        string category_item_name = lb.Text;
        hdn_category_item_name_main.Value = category_item_name;
        hdn_category_item_id_main.Value = category_item_id;

        // The comparisons are exact and case-sensitive, so a name that differs from these only in
        // case or spacing is added directly.
        if (category_item_name != "GPA" && category_item_name != "Num of Credits" && 
            category_item_name != "Days Absent" && category_item_name != "Days Tardy" &&
            category_item_name != "EH Status" && category_item_name != "Absences" &&
            category_item_name != "Tardies" && category_item_name != "Absences/Tardies" &&
            category_item_name != "Test Score 1" && category_item_name != "Test Score 2" &&
            category_item_name != "Test Score 3" && category_item_name != "Test Score 4" &&
            category_item_name != "Test Score 5" && category_item_name != "Test Score 6" &&
            category_item_name != "Test Score 7" && category_item_name != "Test Score 8")
        {

            lbox_selected_items.Items.Add(new RadListBoxItem(category_item_name, category_item_id));
            
        }
        ResetButtons();
        update_panel_main.Update();
    }
    #endregion
    #region GPA
    /// <summary>
    /// Passes an empty term code so ManageTerms only switches which radio list is visible and
    /// leaves its selection as it was.
    /// </summary>
    protected void ddl_term_types_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        int term_type = Convert.ToInt32(ddl_term_types.SelectedItem.Value);
        ManageTerms(term_type, "");

    }
    /// <summary>
    /// Shows the radio list that matches term_type and hides the other three; a term_type with no
    /// case changes no visibility. A non-empty term_code becomes the visible list's selected value.
    /// The GPA popup is shown and its panel refreshed in every case, including an unmatched term
    /// type.
    /// </summary>
    protected void ManageTerms(int term_type, string term_code)
    {
        switch(term_type)
        {
            case 4:  // Quarters
                rbl_Quarters.Visible = true;
                if (term_code != "")
                {
                    // term_code must match one of the list's item values, since assigning
                    // SelectedValue a value that is not in the items throws
                    // ArgumentOutOfRangeException.
                    rbl_Quarters.SelectedValue = term_code;
                }
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                break;
            case 2:  // Semesters
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = true;
                if (term_code != "")
                {
                    rbl_Semesters.SelectedValue = term_code;
                }
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                break;
            case 8:  // Trimesters
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = true;
                if (term_code != "")
                {
                    rbl_Trimesters.SelectedValue = term_code;
                }
                rbl_Weeks.Visible = false;
                break;
            case 11: // weeks
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = true;
                if (term_code != "")
                {
                    rbl_Weeks.SelectedValue = term_code;
                }
                break;
        }
        mpe_gpa.Show();
        update_panel_gpa.Update();
    }
    #endregion
    #region Credits
    /// <summary>
    /// Same as the GPA drop-down handler, for the credits popup.
    /// </summary>
    protected void ddl_term_types_credits_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        int term_type = Convert.ToInt32(ddl_term_types_credits.SelectedItem.Value);
        ManageCreditsTerms(term_type, "");

    }
    /// <summary>
    /// Mirrors ManageTerms for the credits popup's radio lists: it uses the same term type values,
    /// the same visibility rule and the same SelectedValue requirement, and shows mpe_credits in
    /// every case.
    /// </summary>
    protected void ManageCreditsTerms(int term_type, string term_code)
    {
        switch (term_type)
        {
            case 4:  // Quarters
                rbl_Quarters_credits.Visible = true;
                if (term_code != "")
                {
                    rbl_Quarters_credits.SelectedValue = term_code;
                }
                rbl_Semesters_credits.Visible = false;
                rbl_Trimesters_credits.Visible = false;
                rbl_Weeks_credits.Visible = false;
                break;
            case 2:  // Semesters
                rbl_Quarters_credits.Visible = false;
                rbl_Semesters_credits.Visible = true;
                if (term_code != "")
                {
                    rbl_Semesters_credits.SelectedValue = term_code;
                }
                rbl_Trimesters_credits.Visible = false;
                rbl_Weeks_credits.Visible = false;
                break;
            case 8:  // Trimesters
                rbl_Quarters_credits.Visible = false;
                rbl_Semesters_credits.Visible = false;
                rbl_Trimesters_credits.Visible = true;
                if (term_code != "")
                {
                    rbl_Trimesters_credits.SelectedValue = term_code;
                }
                rbl_Weeks_credits.Visible = false;
                break;
            case 11: // weeks
                rbl_Quarters_credits.Visible = false;
                rbl_Semesters_credits.Visible = false;
                rbl_Trimesters_credits.Visible = false;
                rbl_Weeks_credits.Visible = true;
                if (term_code != "")
                {
                    rbl_Weeks_credits.SelectedValue = term_code;
                }
                break;
        }
        mpe_credits.Show();
        update_panel_credits.Update();

    }
    #endregion
    /// <summary>
    /// Sets the compare phrases for absences and tardies from their excused/unexcused radio codes,
    /// mapping "E", "U" and "B" to a phrase each. Any other code, including the empty string
    /// returned when nothing is selected, leaves the text box as it was.
    /// </summary>
    protected void LoadFilters()
    {
        // Excused/Unexcused
        string absent_status_code = rbl_excused_unexcused_a.SelectedValue;
        if (absent_status_code == "E")
        {
            txt_compare_view_a.Text = "excused absences";
        }
        if (absent_status_code == "U")
        {
            txt_compare_view_a.Text = "unexcused absences";
        }
        if (absent_status_code == "B")
        {
            txt_compare_view_a.Text = "absences";
        }


        string tardy_status_code = rbl_excused_unexcused_t.SelectedValue;
        if (tardy_status_code == "E")
        {
            txt_compare_view_t.Text = "excused tardies";
        }
        if (tardy_status_code == "U")
        {
            txt_compare_view_t.Text = "unexcused tardies";
        }
        if (tardy_status_code == "B")
        {
            txt_compare_view_t.Text = "tardies";
        }


    }
    /// <summary>
    /// Loads the building's day list once, using the license number and the session's current SQL
    /// year. That one table is bound to eight list boxes: day from and to for absences and tardies,
    /// and period day from and to for absences, tardies and both. Each box shows "Day", carries
    /// "DayNumber" as its value and starts on its first item. Session["currentSQLYear"] must be
    /// set, or ToString on the null entry throws NullReferenceException.
    /// </summary>
    protected void LoadDays()
    {
        //Load Days
        int bldg_sqlId = Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        String schoolyear = HttpContext.Current.Session["currentSQLYear"].ToString();
        DataTable dt = PrireTia.Common.LoadDaysByBuilding( bldg_sqlId , schoolyear );

        //Days From A
        lbox_days_from_a.DataValueField = "DayNumber";
        lbox_days_from_a.DataTextField = "Day";
        lbox_days_from_a.DataSource = dt;
        lbox_days_from_a.DataBind();
        lbox_days_from_a.SelectedIndex = 0;

        //Days To A
        lbox_days_to_a.DataValueField = "DayNumber";
        lbox_days_to_a.DataTextField = "Day";
        lbox_days_to_a.DataSource = dt;
        lbox_days_to_a.DataBind();
        lbox_days_to_a.SelectedIndex = 0;

        // Days From T
        lbox_days_from_t.DataValueField = "DayNumber";
        lbox_days_from_t.DataTextField = "Day";
        lbox_days_from_t.DataSource = dt;
        lbox_days_from_t.DataBind();
        lbox_days_from_t.SelectedIndex = 0;

        //Days To T
        lbox_days_to_t.DataValueField = "DayNumber";
        lbox_days_to_t.DataTextField = "Day";
        lbox_days_to_t.DataSource = dt;
        lbox_days_to_t.DataBind();
        lbox_days_to_t.SelectedIndex = 0;

        //Period Days From A
        lbox_period_days_from_a.DataValueField = "DayNumber";
        lbox_period_days_from_a.DataTextField = "Day";
        lbox_period_days_from_a.DataSource = dt;
        lbox_period_days_from_a.DataBind();
        lbox_period_days_from_a.SelectedIndex = 0;

        //Period Days To A
        lbox_period_days_to_a.DataValueField = "DayNumber";
        lbox_period_days_to_a.DataTextField = "Day";
        lbox_period_days_to_a.DataSource = dt;
        lbox_period_days_to_a.DataBind();
        lbox_period_days_to_a.SelectedIndex = 0;

        //Period Days From T
        lbox_period_days_from_t.DataValueField = "DayNumber";
        lbox_period_days_from_t.DataTextField = "Day";
        lbox_period_days_from_t.DataSource = dt;
        lbox_period_days_from_t.DataBind();
        lbox_period_days_from_t.SelectedIndex = 0;

        //Period Days To T
        lbox_period_days_to_t.DataValueField = "DayNumber";
        lbox_period_days_to_t.DataTextField = "Day";
        lbox_period_days_to_t.DataSource = dt;
        lbox_period_days_to_t.DataBind();
        lbox_period_days_to_t.SelectedIndex = 0;

        //Period Days From B
        lbox_period_days_from_b.DataValueField = "DayNumber";
        lbox_period_days_from_b.DataTextField = "Day";
        lbox_period_days_from_b.DataSource = dt;
        lbox_period_days_from_b.DataBind();
        lbox_period_days_from_b.SelectedIndex = 0;

        //Period Days To B
        lbox_period_days_to_b.DataValueField = "DayNumber";
        lbox_period_days_to_b.DataTextField = "Day";
        lbox_period_days_to_b.DataSource = dt;
        lbox_period_days_to_b.DataBind();
        lbox_period_days_to_b.SelectedIndex = 0;

    }
    #region Absent
    /// <summary>
    /// Saves the days-absent popup. If a range entry is selected, that entry and the "Days Absent"
    /// item found in lbox_selected_items are removed first, so an edit is replaced by a new entry
    /// at the end rather than updated in place. The popup values go into hidden fields, which
    /// round-trip with the form across postbacks, and a summary entry is appended whose value
    /// matches the selected item's value.
    /// </summary>
    protected void btn_ok_absent_Click(object sender, System.EventArgs e)
    {
        int current_selected_index = lbox_ranges.SelectedIndex;
        if (current_selected_index > -1)
        {
            lbox_ranges.Items.RemoveAt(current_selected_index);
            RadListBoxItem found_item = lbox_selected_items.FindItemByText("Days Absent");
            lbox_selected_items.Items.Remove(found_item);
        }

        string days_from_value, days_to_value, days_from_text, days_to_text, excused_unexcused, excused_unexcused_text, compare_type,
            compare_type_text, compare_number;


        days_from_value = lbox_days_from_a.SelectedItem.Value;
        days_to_value = lbox_days_to_a.SelectedItem.Value;

        // format the text so that it has a standard length
        days_from_text = lbox_days_from_a.SelectedItem.Text;
        // Day texts are cut to their first ten characters. A text shorter than ten characters
        // makes Substring throw ArgumentOutOfRangeException.
        days_from_text = days_from_text.Substring(0, 10);
        days_to_text = lbox_days_to_a.SelectedItem.Text;
        days_to_text = days_to_text.Substring(0, 10);

        excused_unexcused = rbl_excused_unexcused_a.SelectedValue;
        excused_unexcused_text = rbl_excused_unexcused_a.SelectedItem.Text;

        compare_type = ddl_compare_a.SelectedItem.Value;
        compare_type_text = ddl_compare_a.SelectedItem.Text;

        // The compare number is kept exactly as typed, without parsing, in both the hidden field
        // and the summary.
        compare_number = txt_compare_number_a.Text;

        hdn_daynumber_from_a.Value = days_from_value;
        hdn_daynumber_to_a.Value = days_to_value;
        hdn_excused_unexcused_a.Value = excused_unexcused;
        hdn_compare_type_a.Value = compare_type;
        hdn_compare_number_a.Value = compare_number;

        String days_absent_id = "26";

        lbox_selected_items.Items.Add(new RadListBoxItem("Days Absent", days_absent_id ));
        // With compare text ">=", number "5" and excused text "Excused", the entry reads "Days
        // Absent:>=5;Excused;Days:", followed by the two ten-character day texts joined by "-".
        lbox_ranges.Items.Add(new ListItem("Days Absent:" + compare_type_text + compare_number + ";" +
            excused_unexcused_text + ";Days:" + days_from_text + "-" + days_to_text, days_absent_id));
        

        SelectionDropDownEnabling();

        //reset popup
        SetDefaultsAbsentPopup();
        //reset list boxes & update panel
        ResetButtons();
        mpe_absent.Hide();
        update_panel_main.Update();

    }
    #endregion
    #region Tardy
    /// <summary>
    /// Same flow as the days-absent handler, using the tardy (_t) controls and hidden fields. An
    /// edit removes the selected range entry and the "Days Tardy" item first, then a "Days Tardy:"
    /// summary is appended.
    /// </summary>
    protected void btn_ok_tardy_Click(object sender, System.EventArgs e)
    {
        int current_selected_index = lbox_ranges.SelectedIndex;
        if (current_selected_index > -1)
        {
            lbox_ranges.Items.RemoveAt(current_selected_index);
            RadListBoxItem found_item = lbox_selected_items.FindItemByText("Days Tardy");
            lbox_selected_items.Items.Remove(found_item);
        }

        string days_from_value, days_to_value, days_from_text, days_to_text, excused_unexcused, excused_unexcused_text, compare_type,
            compare_type_text, compare_number;


        days_from_value = lbox_days_from_t.SelectedItem.Value;
        days_to_value = lbox_days_to_t.SelectedItem.Value;

       // format the text so that it has a standard length
        days_from_text = lbox_days_from_t.SelectedItem.Text;
        days_from_text = days_from_text.Substring(0, 10);
        days_to_text = lbox_days_to_t.SelectedItem.Text;
        days_to_text = days_to_text.Substring(0, 10);

        excused_unexcused = rbl_excused_unexcused_t.SelectedValue;
        excused_unexcused_text = rbl_excused_unexcused_t.SelectedItem.Text;

        compare_type = ddl_compare_t.SelectedItem.Value;
        compare_type_text = ddl_compare_t.SelectedItem.Text;

        compare_number = txt_compare_number_t.Text;

        hdn_daynumber_from_t.Value = days_from_value;
        hdn_daynumber_to_t.Value = days_to_value;
        hdn_excused_unexcused_t.Value = excused_unexcused;
        hdn_compare_type_t.Value = compare_type;
        hdn_compare_number_t.Value = compare_number;

        String days_tardy_id = "27";

        lbox_selected_items.Items.Add(new RadListBoxItem("Days Tardy", days_tardy_id));
        lbox_ranges.Items.Add(new ListItem("Days Tardy:" + compare_type_text + compare_number + ";" +
            excused_unexcused_text + ";Days:" + days_from_text + "-" + days_to_text, days_tardy_id));

        SelectionDropDownEnabling();

        //reset popup
        SetDefaultsTardyPopup();
        //reset list boxes & update panel
        ResetButtons();
        mpe_absent.Hide();
        update_panel_main.Update();

    }
    #endregion
    #region Period Absent
    /// <summary>
    /// Saves the period absences popup. Besides the day range, excused code and comparison, it
    /// records the period count, the amount, the period to check, the select-all flag and the
    /// chosen reason codes in hidden fields, then appends an "Absences:" summary. An edit removes
    /// the selected range entry and the "Absences" item first.
    /// </summary>
    protected void btn_ok_period_absent_Click(object sender, System.EventArgs e)
    {
        int current_selected_index = lbox_ranges.SelectedIndex;
        if (current_selected_index > -1)
        {
            lbox_ranges.Items.RemoveAt(current_selected_index);
            RadListBoxItem found_item = lbox_selected_items.FindItemByText("Absences");
            lbox_selected_items.Items.Remove(found_item);
        }
        string days_from_value, days_to_value, days_from_text, days_to_text, excused_unexcused, excused_unexcused_text, compare_type,
            compare_type_text, compare_number;
        int num_periods;
        string amount;
        string period_to_check;
        string select_all_codes;

        days_from_value = lbox_period_days_from_a.SelectedItem.Value;
        days_to_value = lbox_period_days_to_a.SelectedItem.Value;

        // format the text so that it has a standard length
        days_from_text = lbox_period_days_from_a.SelectedItem.Text;
        days_from_text = days_from_text.Substring(0, 10);
        days_to_text = lbox_period_days_to_a.SelectedItem.Text;
        days_to_text = days_to_text.Substring(0, 10);

        excused_unexcused = rbl_period_excused_unexcused_a.SelectedValue;
        excused_unexcused_text = rbl_period_excused_unexcused_a.SelectedItem.Text;

        compare_type = ddl_period_compare_a.SelectedItem.Value;
        compare_type_text = ddl_period_compare_a.SelectedItem.Text;

        compare_number = txt_period_compare_number_a.Text;

        // num_periods is one less than the period drop-down's item count, so a list of 8 items
        // stores "7".
        num_periods = ddl_periods_a.Items.Count - 1;
        amount = ddl_period_amount_a.SelectedItem.Value;
        period_to_check = ddl_periods_a.SelectedItem.Value;
        // Checked.ToString() stores "True" or "False" in the hidden field.
        select_all_codes = cb_period_select_all_a.Checked.ToString();

        hdn_period_daynumber_from_a.Value = days_from_value;
        hdn_period_daynumber_to_a.Value = days_to_value;
        hdn_period_excused_unexcused_a.Value = excused_unexcused;
        hdn_period_compare_type_a.Value = compare_type;
        hdn_period_compare_number_a.Value = compare_number;
        hdn_period_number_of_periods_a.Value = num_periods.ToString();
        hdn_period_amount_a.Value = amount;
        hdn_period_to_check_a.Value = period_to_check;
        hdn_period_select_all_a.Value = select_all_codes;

        //Get the selected indicies of the period reason list box
        int[] indices = new int[lbox_period_reason_names_a.GetSelectedIndices().Length];
        int i = 0;
        string period_reasons_text = "";
        for (int x = 0; x < lbox_period_reason_names_a.Items.Count; x++)
        {
            if (lbox_period_reason_names_a.Items[x].Selected)
            {
                int current_code = Convert.ToInt32(lbox_period_reason_names_a.Items[x].Value);
                if (i == 0)
                {
                    period_reasons_text = period_reasons_text + current_code.ToString();
                }
                else
                {
                    period_reasons_text = period_reasons_text + "," + current_code.ToString();
                }

                indices[i] = current_code;
                i++;
            }
        }
        // The select-all checkbox overrides individual picks: the hidden field and the summary
        // then read "All" whatever is selected.
        if (cb_period_select_all_a.Checked)
        {
            period_reasons_text = "All";
        }
        hdn_period_reason_list_a.Value = period_reasons_text;

        String period_absent_id = "136";

        lbox_selected_items.Items.Add(new RadListBoxItem("Absences", period_absent_id));
        // With compare ">", number "2", excused text "Unexcused", period "3" and reasons "3,5",
        // the entry reads "Absences:>2;Unexcused;Days:" + from + "-" + to +
        // ";Period:3;Reason:3,5;".
        lbox_ranges.Items.Add(new ListItem("Absences:" + compare_type_text + compare_number + ";" +
            excused_unexcused_text + ";Days:" + days_from_text + "-" + days_to_text +
            ";Period:" + period_to_check + ";Reason:" + period_reasons_text + ";" , period_absent_id));

        SelectionDropDownEnabling();

        //reset popup
        SetDefaultsPeriodAbsentPopup();
        //reset list boxes & update panel
        ResetButtons();
        mpe_period_absent.Hide();
        update_panel_main.Update();
    }

    #endregion
    #region Period Tardy
    /// <summary>
    /// Same flow as the period absences handler, using the tardy (_t) controls and hidden fields.
    /// An edit removes the selected range entry and the "Tardies" item first, then a "Tardies:"
    /// summary is appended.
    /// </summary>
    protected void btn_ok_period_tardy_Click(object sender, System.EventArgs e)
    {
        int current_selected_index = lbox_ranges.SelectedIndex;
        if (current_selected_index > -1)
        {
            lbox_ranges.Items.RemoveAt(current_selected_index);
            RadListBoxItem found_item = lbox_selected_items.FindItemByText("Tardies");
            lbox_selected_items.Items.Remove(found_item);
        }
        string days_from_value, days_to_value, days_from_text, days_to_text, excused_unexcused, excused_unexcused_text, compare_type,
            compare_type_text, compare_number;
        int num_periods;
        string amount;
        string period_to_check;
        string select_all_codes;

        days_from_value = lbox_period_days_from_t.SelectedItem.Value;
        days_to_value = lbox_period_days_to_t.SelectedItem.Value;

        // format the text so that it has a standard length
        days_from_text = lbox_period_days_from_t.SelectedItem.Text;
        days_from_text = days_from_text.Substring(0, 10);
        days_to_text = lbox_period_days_to_t.SelectedItem.Text;
        days_to_text = days_to_text.Substring(0, 10);

        excused_unexcused = rbl_period_excused_unexcused_t.SelectedValue;
        excused_unexcused_text = rbl_period_excused_unexcused_t.SelectedItem.Text;

        compare_type = ddl_period_compare_t.SelectedItem.Value;
        compare_type_text = ddl_period_compare_t.SelectedItem.Text;

        compare_number = txt_period_compare_number_t.Text;

        num_periods = ddl_periods_t.Items.Count - 1;
        amount = ddl_period_amount_t.SelectedItem.Value;
        period_to_check = ddl_periods_t.SelectedItem.Value;
        select_all_codes = cb_period_select_all_t.Checked.ToString();

        hdn_period_daynumber_from_t.Value = days_from_value;
        hdn_period_daynumber_to_t.Value = days_to_value;
        hdn_period_excused_unexcused_t.Value = excused_unexcused;
        hdn_period_compare_type_t.Value = compare_type;
        hdn_period_compare_number_t.Value = compare_number;
        hdn_period_number_of_periods_t.Value = num_periods.ToString();
        hdn_period_amount_t.Value = amount;
        hdn_period_to_check_t.Value = period_to_check;
        hdn_period_select_all_t.Value = select_all_codes;

        //Get the selected indicies of the period reason list box
        int[] indices = new int[lbox_period_reason_names_t.GetSelectedIndices().Length];
        int i = 0;
        string period_reasons_text = "";
        for (int x = 0; x < lbox_period_reason_names_t.Items.Count; x++)
        {
            if (lbox_period_reason_names_t.Items[x].Selected)
            {
                int current_code = Convert.ToInt32(lbox_period_reason_names_t.Items[x].Value);
                if (i == 0)
                {
                    period_reasons_text = period_reasons_text + current_code.ToString();
                }
                else
                {
                    period_reasons_text = period_reasons_text + "," + current_code.ToString();
                }

                indices[i] = current_code;
                i++;
            }
        }
        if (cb_period_select_all_t.Checked)
        {
            period_reasons_text = "All";
        }
        hdn_period_reason_list_t.Value = period_reasons_text;

        String period_tardy_id = "137";

        lbox_selected_items.Items.Add(new RadListBoxItem("Tardies", period_tardy_id));
        lbox_ranges.Items.Add(new ListItem("Tardies:" + compare_type_text + compare_number + ";" +
            excused_unexcused_text + ";Days:" + days_from_text + "-" + days_to_text +
            ";Period:" + period_to_check + ";Reason:" + period_reasons_text + ";", period_tardy_id ));

        SelectionDropDownEnabling();

        //reset popup
        SetDefaultsPeriodTardyPopup();
        //reset list boxes & update panel
        ResetButtons();
        mpe_period_tardy.Hide();
        update_panel_main.Update();
    }
    #endregion
    #region Period Both
    /// <summary>
    /// Same flow as the period absences handler, using the combined (_b) controls and hidden
    /// fields. An edit removes the selected range entry and the "Absences/Tardies" item first, then
    /// an "Absences/Tardies:" summary is appended.
    /// </summary>
    protected void btn_ok_period_both_Click(object sender, System.EventArgs e)
    {
        int current_selected_index = lbox_ranges.SelectedIndex;
        if (current_selected_index > -1)
        {
            lbox_ranges.Items.RemoveAt(current_selected_index);
            RadListBoxItem found_item = lbox_selected_items.FindItemByText("Absences/Tardies");
            lbox_selected_items.Items.Remove(found_item);
        }
        string days_from_value, days_to_value, days_from_text, days_to_text, excused_unexcused, excused_unexcused_text, compare_type,
            compare_type_text, compare_number;
        int num_periods;
        string amount;
        string period_to_check;
        string select_all_codes;

        days_from_value = lbox_period_days_from_b.SelectedItem.Value;
        days_to_value = lbox_period_days_to_b.SelectedItem.Value;

        // format the text so that it has a standard length
        days_from_text = lbox_period_days_from_b.SelectedItem.Text;
        days_from_text = days_from_text.Substring(0, 10);
        days_to_text = lbox_period_days_to_b.SelectedItem.Text;
        days_to_text = days_to_text.Substring(0, 10);

        excused_unexcused = rbl_period_excused_unexcused_b.SelectedValue;
        excused_unexcused_text = rbl_period_excused_unexcused_b.SelectedItem.Text;

        compare_type = ddl_period_compare_b.SelectedItem.Value;
        compare_type_text = ddl_period_compare_b.SelectedItem.Text;

        compare_number = txt_period_compare_number_b.Text;

        num_periods = ddl_periods_b.Items.Count - 1;
        amount = ddl_period_amount_b.SelectedItem.Value;
        period_to_check = ddl_periods_b.SelectedItem.Value;
        select_all_codes = cb_period_select_all_b.Checked.ToString();

        hdn_period_daynumber_from_b.Value = days_from_value;
        hdn_period_daynumber_to_b.Value = days_to_value;
        hdn_period_excused_unexcused_b.Value = excused_unexcused;
        hdn_period_compare_type_b.Value = compare_type;
        hdn_period_compare_number_b.Value = compare_number;
        hdn_period_number_of_periods_b.Value = num_periods.ToString();
        hdn_period_amount_b.Value = amount;
        hdn_period_to_check_b.Value = period_to_check;
        hdn_period_select_all_b.Value = select_all_codes;

        //Get the selected indicies of the period reason list box
        int[] indices = new int[lbox_period_reason_names_b.GetSelectedIndices().Length];
        int i = 0;
        string period_reasons_text = "";
        for (int x = 0; x < lbox_period_reason_names_b.Items.Count; x++)
        {
            if (lbox_period_reason_names_b.Items[x].Selected)
            {
                int current_code = Convert.ToInt32(lbox_period_reason_names_b.Items[x].Value);
                if (i == 0)
                {
                    period_reasons_text = period_reasons_text + current_code.ToString();
                }
                else
                {
                    period_reasons_text = period_reasons_text + "," + current_code.ToString();
                }

                indices[i] = current_code;
                i++;
            }
        }
        if (cb_period_select_all_b.Checked)
        {
            period_reasons_text = "All";
        }
        hdn_period_reason_list_b.Value = period_reasons_text;

        String period_absent_tardy_id = "138";

        lbox_selected_items.Items.Add(new RadListBoxItem("Absences/Tardies", period_absent_tardy_id));
        lbox_ranges.Items.Add(new ListItem("Absences/Tardies:" + compare_type_text + compare_number + ";" +
            excused_unexcused_text + ";Days:" + days_from_text + "-" + days_to_text +
            ";Period:" + period_to_check + ";Reason:" + period_reasons_text + ";", period_absent_tardy_id ));

        SelectionDropDownEnabling();

        //reset popup
        SetDefaultsPeriodBothPopup();
        //reset list boxes & update panel
        ResetButtons();
        mpe_period_both.Hide();
        update_panel_main.Update();
    }
    #endregion
    #region Enroll
    /// <summary>
    /// Saves the enrollment status popup. The effective date is taken as typed, with no parsing,
    /// and is stored in a hidden field and shown in an "EH Status as of: " entry. An edit removes
    /// the selected range entry and the "EH Status" item first.
    /// </summary>
    protected void btn_ok_enroll_Click(object sender, System.EventArgs e)
    {
        int current_selected_index = lbox_ranges.SelectedIndex;
        if (current_selected_index > -1)
        {
            lbox_ranges.Items.RemoveAt(current_selected_index);
            RadListBoxItem found_item = lbox_selected_items.FindItemByText("EH Status");
            lbox_selected_items.Items.Remove(found_item);
        }

        string start_date = txt_enroll_date.Text;

        string category_item_id_type = "";
        
        // need to check the hidden value field cause sometimes it is the selection and sometimes
        // it is a categroy_item list.
        if (hdn_category_item_id_range.Value != "")
        {
            category_item_id_type = hdn_category_item_id_range.Value;
        }
        else
        {
            category_item_id_type = hdn_category_item_id_main.Value;
        }
            

        lbox_selected_items.Items.Add(new RadListBoxItem("EH Status", category_item_id_type));
        lbox_ranges.Items.Add(new ListItem("EH Status as of: " + start_date, category_item_id_type));
        SelectionDropDownEnabling();

        hdn_enroll_effective_date.Value = start_date;
        SetDefaultsEnrollPopup();
        //reset list boxes & update panel
        ResetButtons();
        mpe_enroll.Hide();
        update_panel_main.Update();
    }
    
    #endregion
    #endregion
    
    /// <summary>
    /// Switches the visible selection panels by type. The range type keeps its range entries and
    /// clears the picked students. The other types drop every range entry except the first, so the
    /// active status at index 0 survives any switch. A value with no case changes nothing.
    /// </summary>
    protected void ddl_selection_OnSelectedIndexChanged( Object sender, System.EventArgs e)
    {
        string type = ddl_selection.SelectedValue;

        switch(type)
        {
            case "1":
                // Ranges section
                // turn off other selection types and clear their sub lists
                ph_selection_ranges.Visible = true;
                ph_selection_random.Visible = false;
                lbox_student_sub.Items.Clear();
                //If there are no items in the range box,
                //put Active Status in it.
                if (lbox_ranges.Items.Count == 0)
                {
                    string selected_status_title = ddl_active_status.SelectedItem.Text;
                    string selected_status_id = ddl_active_status.SelectedItem.Value;
                    lbox_ranges.Items.Add(new ListItem("Active Status: " + selected_status_title, selected_status_id));
                }
                break;
            case "2":
                // Random Section
                // turn on Random selection type
                ph_selection_random.Visible = true;
                // fill lbox_student_names
                LoadStudents();
                // turn off other selection type sections and clear their sub lists
                ph_selection_ranges.Visible = false;
                // The loop runs backwards down to index 1, so each removal shifts no entry still
                // to be visited and index 0 is kept. With four entries it removes indexes 3, 2 and
                // 1.
                for (int i = lbox_ranges.Items.Count - 1; i >= 1; i--)
                {
                    lbox_ranges.Items.Remove(lbox_ranges.Items[i]);
                }
                break;
            case "3":  // All items 
            case "4":  // Programs
            case "5":  // Transporttion
            case "6":  // Cohort
            case "7":  // Student Group
                // turn off other selection type sections and clear their sub lists
                // this handles all the other ones that have no sub list selections
                ph_selection_ranges.Visible = false;
                ph_selection_random.Visible = false;
                lbox_student_sub.Items.Clear();
                for (int i = lbox_ranges.Items.Count - 1; i >= 1; i--)
                {
                    lbox_ranges.Items.Remove(lbox_ranges.Items[i]);
                }
                break;

            default:
                break;
        }

        
    }

    /// <summary>
    /// Picking a sort entry enables its remove link; lb_remove_sort_Click disables it again after a
    /// removal.
    /// </summary>
    protected void lbox_sort_OnSelectedIndexChanged( Object sender, System.EventArgs e)
    {
        lb_remove_sort.Enabled = true;
        update_panel_main.Update();
    }

    /// <summary>
    /// Both no selection (-1) and index 0, the active status entry, disable remove and edit, so
    /// these links act only on ranges added after it.
    /// </summary>
    protected void lbox_ranges_OnSelectedIndexChanged(Object sender, System.EventArgs e)
    {
        if( lbox_ranges.SelectedIndex > 0)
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



    #region Student Selection
    /// <summary>
    /// Adds a copy of the clicked name, with its text and student id, to the picked list. No
    /// duplicate check is made here.
    /// </summary>
    protected void lbox_student_names_SelectedIndexChanged( Object sender, System.EventArgs e)
    {
        ListItem li = new ListItem();
        li.Value = lbox_student_names.SelectedItem.Value;
        li.Text = lbox_student_names.SelectedItem.Text;
        lbox_student_sub.Items.Add(li);
        lbox_student_sub.DataBind();
    }

    /// <summary>
    /// Removes the entry equal to the clicked one. ListItem equality compares text and value, so
    /// the freshly built copy matches the selected entry.
    /// </summary>
    protected void lbox_student_sub_SelectedIndexChanged(Object sender, System.EventArgs e)
    {
        ListItem li = new ListItem();
        li.Value = lbox_student_sub.SelectedItem.Value;
        li.Text = lbox_student_sub.SelectedItem.Text;
        lbox_student_sub.Items.Remove(li);
    }
    /// <summary>
    /// Chooses the district-wide or building student name list depending on whether the user is
    /// logged into the district, then binds full names as text and student ids as values.
    /// </summary>
    protected void LoadStudents()
    {

        DataTable dt = new DataTable();

        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt = NorleTro.Student.LoadStudentNamesDistrict(false, true, true);
        }
        else
        {
            dt = NorleTro.Student.LoadStudentNamesBuilding(false, true, true);
        }

        lbox_student_names.DataTextField = "FullName";
        lbox_student_names.DataValueField = "StudentID";
        lbox_student_names.DataSource = dt;
        lbox_student_names.DataBind();
    }
    #endregion

    #region SortLists
    /// <summary>
    /// Clears the sort selection and enables the list before opening the sort popup.
    /// </summary>
    protected void lb_add_sort_Click(Object sender, System.EventArgs e)
    {
        lbox_sort.SelectedIndex = -1;
        lbox_sort.Enabled = true;
        mpe_sort.Show();
    }

    /// <summary>
    /// Acts only when a sort entry is selected: it shows the entry's text in the popup label, keeps
    /// its value in hdn_category_sort_item_id and opens the sort popup. With no selection nothing
    /// happens.
    /// </summary>
    protected void lb_edit_sort_Click(Object sender, System.EventArgs e)
    {
        //check to see if an item is slected
        if (lbox_sort.SelectedIndex >= 0)
        {
            string temp_category_id = lbox_sort.SelectedItem.Text;
            int length_of_temp = temp_category_id.Length;
            string catid_of_temp = "";
            catid_of_temp = temp_category_id;

            lbl_chosen_sort_item.Text = catid_of_temp;
            hdn_category_sort_item_id.Value = lbox_sort.SelectedValue;
            // pop up save the range code and show the popup
            mpe_sort.Show();
            update_panel_sort.Update();
        }
    }

    /// <summary>
    /// Keeps at least one sort column. With one entry or none, a JavaScript alert is registered for
    /// the response and the method returns before removing anything. Otherwise the selected entry
    /// is removed and the remove link stays disabled until another entry is picked.
    /// </summary>
    protected void lb_remove_sort_Click(Object sender, System.EventArgs e)
    {
        if ( lbox_sort.Items.Count <= 1)
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "SortScript", "<script language='javascript'>alert('A minimum of one Sort Column is required. Click Edit on the right to change the sort column.'); </script>", false);
            lb_remove_sort.Enabled = true;
            lbox_sort.Enabled = true;
            return;
        }

        //remove the selected item from the lbox_sort
        lbox_sort.Items.Remove(lbox_sort.SelectedItem);
        lb_remove_sort.Enabled = false;
        lbox_sort.Enabled = true;
    }
    #endregion
    #region RangeLists
    /// <summary>
    /// Clears the range selection so the next OK handler sees index -1 and appends a new entry
    /// instead of replacing one. It also disables edit and remove, resets the range popup and
    /// refreshes both panels.
    /// </summary>
    protected void lb_add_range_Click(Object sender, System.EventArgs e)
    {
        lbox_ranges.SelectedIndex = -1;
        lb_remove_range.Enabled = false;
        lb_edit_range.Enabled = false;
        SetDefaultsRangesPopup();
        update_panel_range.Update();
        update_panel_main.Update();
    }
    #endregion



}
