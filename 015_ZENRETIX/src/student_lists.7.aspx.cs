/*
 * Handles the criteria dialogs of the student list page: choosing a category item for a range
 * filter or a sort, filling the popup's input controls, and removing chosen ranges. A click on a
 * range item goes through rpt_category_items_range_ItemCommand, which takes the item's display
 * text and integer id, loads the lookup data that item needs and then calls SetRangePopupState to
 * show exactly one matching input panel. Ids of 10000 and up switch to custom-field panels
 * whatever the name. Sorting takes two steps: the link click stores the chosen name and id in a
 * label and a hidden field, and btn_ok_sort_Click reads them back into lbox_sort. Each handler
 * refreshes its update panel with an explicit Update() call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;
using BririVio;
using Telerik.Web.UI;

public partial class student_lists : System.Web.UI.Page {

    /// <summary>
    /// Removes the selected range criterion from lbox_ranges, along with any entries tied to it.
    /// The test is SelectedIndex &gt; 0, so the list is left unchanged when nothing is selected
    /// (-1) or when the first item is selected. The UI resets at the end run in every case.
    /// </summary>
    protected void lb_remove_range_Click(object sender, EventArgs e) {
        if (lbox_ranges.SelectedIndex > 0) {
            int index = lbox_ranges.SelectedIndex;
            string value = lbox_ranges.SelectedItem.Value;

            ListItem item = lbox_ranges.Items.FindByValue(value);
            // The value was read before this removal so the checks below can still use it after
            // the item has left the list.
            lbox_ranges.Items.Remove((ListItem)lbox_ranges.SelectedItem);

            // Removing the entry with value "129" also removes the entries with values "133" and
            // "134" if they are present. Each is looked up on its own, and one that is absent is
            // simply not found.
            if (value == "129") {
                // The break right after Remove stops the loop from enumerating a collection it has
                // just changed, so only the first match is removed.
                foreach (ListItem r in lbox_ranges.Items) {
                    if (r.Value == "133") {
                        lbox_ranges.Items.Remove(r);
                        break;
                    }
                }
                foreach (ListItem r in lbox_ranges.Items) {
                    if (r.Value == "134") {
                        lbox_ranges.Items.Remove(r);
                        break;
                    }
                }
            }

            // For these fixed values the same value is also dropped from lbox_selected_items,
            // matched on the item's Value. For any other value that list is left as it is.
            if (value == "1498"
                || value == "20" || value == "26" || value == "27"
                || value == "136" || value == "137" || value == "138" || value == "139"
                || value == "801" || value == "802" || value == "803" || value == "804"
                || value == "805" || value == "806" || value == "807"
              ) {
                // Same remove-then-break pattern as above, here on the Telerik list's item
                // collection.
                foreach (Telerik.Web.UI.RadListBoxItem t in lbox_selected_items.Items) {
                    if (value == t.Value) {
                        lbox_selected_items.Items.Remove(t);
                        break;
                    }
                }
            }

            // Item values must parse as integers or Convert.ToInt32 throws. Ids of 20000 and up
            // fall in the health custom field range that SetRangePopupState also uses, and their
            // hidden values are refreshed here.
            int idvalue = Convert.ToInt32(value);
            if ((idvalue >= 20000)) {
                UpdateHealthCustomFieldsHiddenValues(idvalue);
            }

        }

        // Runs whether or not anything was removed. With no selection left, remove and edit stay
        // disabled until another item is chosen, and update_panel_main is refreshed so the list
        // and buttons redraw in the partial postback.
        SelectionDropDownEnabling();

        lb_remove_range.Enabled = false;
        lb_edit_range.Enabled = false;

        update_panel_main.Update();
    }

    /// <summary>
    /// First step of choosing a sort item: the link's text and its CommandArgument id are kept in
    /// lbl_chosen_sort_item and hdn_category_sort_item_id, where btn_ok_sort_Click reads them back.
    /// The id stays a string and is not parsed here.
    /// </summary>
    protected void lb_category_item_name_sort_OnClick(object sender, EventArgs e) {
        LinkButton lb = (LinkButton)sender;
        string category_item_id = lb.CommandArgument.ToString();
        string category_item_name = lb.Text;

        this.lbl_chosen_sort_item.Text = category_item_name;
        this.hdn_category_sort_item_id.Value = category_item_id;

        // Opens the sort popup; btn_ok_sort_Click hides it again after saving the choice.
        mpe_sort.Show();
    }

    /// <summary>
    /// Only Item and AlternatingItem rows carry a DataRowView; header, footer and separator rows
    /// have no DataItem and are skipped.
    /// </summary>
    protected void rpt_category_range_ItemDataBound(object sender, RepeaterItemEventArgs e) {
        if ((e.Item.ItemType == ListItemType.Item)
            || (e.Item.ItemType == ListItemType.AlternatingItem)) {
            // This is a bound Data Row...
            Repeater rpt = (Repeater)e.Item.FindControl("rpt_category_items_range");

            // Binds the nested repeater to this category's child rows, found through the
            // DataRelation named "CategoryID" in the source DataSet. That relation must exist on
            // the bound data.
            rpt.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("CategoryID");
            rpt.DataBind();
        }
    }

    /// <summary>
    /// Disables the link buttons whose item names are listed, so those items still appear in the
    /// range list but render as disabled links. Matching is on the exact display text, case and
    /// spacing included; any other name keeps its button enabled.
    /// </summary>
    protected void rpt_category_items_range_ItemDataBound(object sender, RepeaterItemEventArgs e) {
        if ((e.Item.ItemType == ListItemType.Item)
            || (e.Item.ItemType == ListItemType.AlternatingItem)) {
            // This is a bound Data Row...
            Repeater rpt = (Repeater)e.Item.FindControl("rpt_category_items_range");
            LinkButton lb = (LinkButton)e.Item.FindControl("lb_category_item_name_range");

            switch (lb.Text) {
                case "Active Status":
                case "Days Absent":
                case "Days Tardy":
                case "GPA":
                case "Num of Credits":
                case "Absences":
                case "Tardies":
                case "Absences/Tardies":
                case "HHist FieldA":
                case "HHist FieldB":
                case "Test Score":
                case "Test Score 1":
                case "Test Score 2":
                case "Test Score 3":
                case "Test Score 4":
                case "Test Score 5":
                case "Test Score 6":
                case "Test Score 7":
                case "Test Score 8":
                    lb.Enabled = false;
                    break;
            }
        }
    }

    /// <summary>
    /// Rebuilds the four age dropdowns: years 0 to 25 and months 0 to 11 for both ends of the
    /// range. Each item shows the bare number while its value carries a unit suffix. For example,
    /// five years is text "5" with value "5Y", and five months is text "5" with value "5M".
    /// </summary>
    protected void LoadAgeDropDownLists() {
        // Clearing first keeps repeated calls, one for each choice of the age item, from stacking
        // duplicate entries.
        ddl_years_from.Items.Clear();
        ddl_years_from.Items.Add(new ListItem("0", "0Y"));
        ddl_years_from.Items.Add(new ListItem("1", "1Y"));
        ddl_years_from.Items.Add(new ListItem("2", "2Y"));
        ddl_years_from.Items.Add(new ListItem("3", "3Y"));
        ddl_years_from.Items.Add(new ListItem("4", "4Y"));
        ddl_years_from.Items.Add(new ListItem("5", "5Y"));
        ddl_years_from.Items.Add(new ListItem("6", "6Y"));
        ddl_years_from.Items.Add(new ListItem("7", "7Y"));
        ddl_years_from.Items.Add(new ListItem("8", "8Y"));
        ddl_years_from.Items.Add(new ListItem("9", "9Y"));
        ddl_years_from.Items.Add(new ListItem("10", "10Y"));
        ddl_years_from.Items.Add(new ListItem("11", "11Y"));
        ddl_years_from.Items.Add(new ListItem("12", "12Y"));
        ddl_years_from.Items.Add(new ListItem("13", "13Y"));
        ddl_years_from.Items.Add(new ListItem("14", "14Y"));
        ddl_years_from.Items.Add(new ListItem("15", "15Y"));
        ddl_years_from.Items.Add(new ListItem("16", "16Y"));
        ddl_years_from.Items.Add(new ListItem("17", "17Y"));
        ddl_years_from.Items.Add(new ListItem("18", "18Y"));
        ddl_years_from.Items.Add(new ListItem("19", "19Y"));
        ddl_years_from.Items.Add(new ListItem("20", "20Y"));
        ddl_years_from.Items.Add(new ListItem("21", "21Y"));
        ddl_years_from.Items.Add(new ListItem("22", "22Y"));
        ddl_years_from.Items.Add(new ListItem("23", "23Y"));
        ddl_years_from.Items.Add(new ListItem("24", "24Y"));
        ddl_years_from.Items.Add(new ListItem("25", "25Y"));
        ddl_months_from.Items.Clear();
        ddl_months_from.Items.Add(new ListItem("0", "0M"));
        ddl_months_from.Items.Add(new ListItem("1", "1M"));
        ddl_months_from.Items.Add(new ListItem("2", "2M"));
        ddl_months_from.Items.Add(new ListItem("3", "3M"));
        ddl_months_from.Items.Add(new ListItem("4", "4M"));
        ddl_months_from.Items.Add(new ListItem("5", "5M"));
        ddl_months_from.Items.Add(new ListItem("6", "6M"));
        ddl_months_from.Items.Add(new ListItem("7", "7M"));
        ddl_months_from.Items.Add(new ListItem("8", "8M"));
        ddl_months_from.Items.Add(new ListItem("9", "9M"));
        ddl_months_from.Items.Add(new ListItem("10", "10M"));
        ddl_months_from.Items.Add(new ListItem("11", "11M"));


        // The to lists mirror the from lists item for item, so every year or month value exists on
        // both ends of the range.
        ddl_years_to.Items.Clear();
        ddl_years_to.Items.Add(new ListItem("0", "0Y"));
        ddl_years_to.Items.Add(new ListItem("1", "1Y"));
        ddl_years_to.Items.Add(new ListItem("2", "2Y"));
        ddl_years_to.Items.Add(new ListItem("3", "3Y"));
        ddl_years_to.Items.Add(new ListItem("4", "4Y"));
        ddl_years_to.Items.Add(new ListItem("5", "5Y"));
        ddl_years_to.Items.Add(new ListItem("6", "6Y"));
        ddl_years_to.Items.Add(new ListItem("7", "7Y"));
        ddl_years_to.Items.Add(new ListItem("8", "8Y"));
        ddl_years_to.Items.Add(new ListItem("9", "9Y"));
        ddl_years_to.Items.Add(new ListItem("10", "10Y"));
        ddl_years_to.Items.Add(new ListItem("11", "11Y"));
        ddl_years_to.Items.Add(new ListItem("12", "12Y"));
        ddl_years_to.Items.Add(new ListItem("13", "13Y"));
        ddl_years_to.Items.Add(new ListItem("14", "14Y"));
        ddl_years_to.Items.Add(new ListItem("15", "15Y"));
        ddl_years_to.Items.Add(new ListItem("16", "16Y"));
        ddl_years_to.Items.Add(new ListItem("17", "17Y"));
        ddl_years_to.Items.Add(new ListItem("18", "18Y"));
        ddl_years_to.Items.Add(new ListItem("19", "19Y"));
        ddl_years_to.Items.Add(new ListItem("20", "20Y"));
        ddl_years_to.Items.Add(new ListItem("21", "21Y"));
        ddl_years_to.Items.Add(new ListItem("22", "22Y"));
        ddl_years_to.Items.Add(new ListItem("23", "23Y"));
        ddl_years_to.Items.Add(new ListItem("24", "24Y"));
        ddl_years_to.Items.Add(new ListItem("25", "25Y"));
        
        ddl_months_to.Items.Clear();
        ddl_months_to.Items.Add(new ListItem("0", "0M"));
        ddl_months_to.Items.Add(new ListItem("1", "1M"));
        ddl_months_to.Items.Add(new ListItem("2", "2M"));
        ddl_months_to.Items.Add(new ListItem("3", "3M"));
        ddl_months_to.Items.Add(new ListItem("4", "4M"));
        ddl_months_to.Items.Add(new ListItem("5", "5M"));
        ddl_months_to.Items.Add(new ListItem("6", "6M"));
        ddl_months_to.Items.Add(new ListItem("7", "7M"));
        ddl_months_to.Items.Add(new ListItem("8", "8M"));
        ddl_months_to.Items.Add(new ListItem("9", "9M"));
        ddl_months_to.Items.Add(new ListItem("10", "10M"));
        ddl_months_to.Items.Add(new ListItem("11", "11M"));
    }

    /// <summary>
    /// Fills both grade dropdowns with the same 20 items in the same order. For the first seven
    /// entries text and value differ: text "KA" carries value "K1" and "KG" carries "K0". For 0
    /// through 12, text and value are equal. The lists are not cleared here, so each call adds to
    /// whatever items they already hold.
    /// </summary>
    protected void LoadGrades() {
        DataTable dt = new DataTable();

        ddl_grade_from.Items.Add(new ListItem("KA", "K1"));
        ddl_grade_from.Items.Add(new ListItem("KB", "K2"));
        ddl_grade_from.Items.Add(new ListItem("KC", "K3"));
        ddl_grade_from.Items.Add(new ListItem("KD", "K4"));
        ddl_grade_from.Items.Add(new ListItem("EC", "K5"));
        ddl_grade_from.Items.Add(new ListItem("HK", "K6"));
        ddl_grade_from.Items.Add(new ListItem("KG", "K0"));
        ddl_grade_from.Items.Add(new ListItem("0", "0"));
        ddl_grade_from.Items.Add(new ListItem("1", "1"));
        ddl_grade_from.Items.Add(new ListItem("2", "2"));
        ddl_grade_from.Items.Add(new ListItem("3", "3"));
        ddl_grade_from.Items.Add(new ListItem("4", "4"));
        ddl_grade_from.Items.Add(new ListItem("5", "5"));
        ddl_grade_from.Items.Add(new ListItem("6", "6"));
        ddl_grade_from.Items.Add(new ListItem("7", "7"));
        ddl_grade_from.Items.Add(new ListItem("8", "8"));
        ddl_grade_from.Items.Add(new ListItem("9", "9"));
        ddl_grade_from.Items.Add(new ListItem("10", "10"));
        ddl_grade_from.Items.Add(new ListItem("11", "11"));
        ddl_grade_from.Items.Add(new ListItem("12", "12"));
        ddl_grade_from.DataTextField = "Grade";
        ddl_grade_from.DataValueField = "GradeNumber";

        // The to list repeats the from list item for item, so any from grade has a matching to
        // grade.
        ddl_grade_to.Items.Add(new ListItem("KA", "K1"));
        ddl_grade_to.Items.Add(new ListItem("KB", "K2"));
        ddl_grade_to.Items.Add(new ListItem("KC", "K3"));
        ddl_grade_to.Items.Add(new ListItem("KD", "K4"));
        ddl_grade_to.Items.Add(new ListItem("EC", "K5"));
        ddl_grade_to.Items.Add(new ListItem("HK", "K6"));
        ddl_grade_to.Items.Add(new ListItem("KG", "K0"));
        ddl_grade_to.Items.Add(new ListItem("0", "0"));
        ddl_grade_to.Items.Add(new ListItem("1", "1"));
        ddl_grade_to.Items.Add(new ListItem("2", "2"));
        ddl_grade_to.Items.Add(new ListItem("3", "3"));
        ddl_grade_to.Items.Add(new ListItem("4", "4"));
        ddl_grade_to.Items.Add(new ListItem("5", "5"));
        ddl_grade_to.Items.Add(new ListItem("6", "6"));
        ddl_grade_to.Items.Add(new ListItem("7", "7"));
        ddl_grade_to.Items.Add(new ListItem("8", "8"));
        ddl_grade_to.Items.Add(new ListItem("9", "9"));
        ddl_grade_to.Items.Add(new ListItem("10", "10"));
        ddl_grade_to.Items.Add(new ListItem("11", "11"));
        ddl_grade_to.Items.Add(new ListItem("12", "12"));
        ddl_grade_to.DataTextField = "Grade";
        ddl_grade_to.DataValueField = "GradeNumber";
    }

    /// <summary>
    /// Shows exactly one of the twelve input placeholders for the chosen item. The trimmed item
    /// name picks the panel first. The id checks after the switch then override that choice, so
    /// custom-field ids win over any name. rpt_category_items_range_ItemCommand calls this after
    /// loading the panel's data.
    /// </summary>
    protected void SetRangePopupState(string category_item_name, int category_id) {
        string from_range_ctl_id = txt_from_range.ClientID.ToString();
        string to_range_ctl_id = txt_to_range.ClientID.ToString();

        switch (category_item_name.Trim()) {
            // The named cases before the date list only toggle placeholders. They leave the
            // calendar buttons, calendar extenders and text box lengths as the previous call set
            // them, and ph_from_to is hidden for them.
            case "Activity":
                ph_activity.Visible = true;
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
                break;
            case "Course Section":
                ph_activity.Visible = false;
                ph_course_section.Visible = true;
                ph_from_to.Visible = false;
                ph_health_category.Visible = false;
                ph_age_years_months.Visible = false;
                ph_removal_reason.Visible = false;
                ph_removal_weapon.Visible = false;
                ph_removal_type.Visible = false;;
                ph_text_search.Visible = false;
                ph_grades.Visible = false;
                ph_health_custom_fields.Visible = false;
                ph_custom_fields.Visible = false;
                break;
            case "HHist Category":
                ph_activity.Visible = false;
                ph_course_section.Visible = false;
                ph_from_to.Visible = false;
                ph_health_category.Visible = true;
                ph_age_years_months.Visible = false;
                ph_removal_reason.Visible = false;
                ph_removal_weapon.Visible = false;
                ph_removal_type.Visible = false; ;
                ph_text_search.Visible = false;
                ph_grades.Visible = false;
                ph_health_custom_fields.Visible = false;
                ph_custom_fields.Visible = false;
                break;
            // These three names share the text search panel.
            case "HHist Comment":
            case "HHist FieldA":
            case "HHist FieldB":
                ph_activity.Visible = false;
                ph_course_section.Visible = false;
                ph_from_to.Visible = false;
                ph_health_category.Visible = false;
                ph_age_years_months.Visible = false;
                ph_removal_reason.Visible = false;
                ph_removal_weapon.Visible = false;
                ph_removal_type.Visible = false; ;
                ph_text_search.Visible = true;
                ph_grades.Visible = false;
                ph_health_custom_fields.Visible = false;
                ph_custom_fields.Visible = false;
                break;
            case "Removal Reason":
                ph_activity.Visible = false;
                ph_course_section.Visible = false;
                ph_from_to.Visible = false;
                ph_health_category.Visible = false;
                ph_age_years_months.Visible = false;
                ph_removal_reason.Visible = true;
                ph_removal_weapon.Visible = false;
                ph_removal_type.Visible = false; ;
                ph_text_search.Visible = false;
                ph_grades.Visible = false;
                ph_health_custom_fields.Visible = false;
                ph_custom_fields.Visible = false;
                break;
            case "Removal Type":
                ph_activity.Visible = false;
                ph_course_section.Visible = false;
                ph_from_to.Visible = false;
                ph_health_category.Visible = false;
                ph_age_years_months.Visible = false;
                ph_removal_reason.Visible = false;
                ph_removal_weapon.Visible = false;
                ph_removal_type.Visible = true;
                ph_text_search.Visible = false;
                ph_grades.Visible = false;
                ph_health_custom_fields.Visible = false;
                ph_custom_fields.Visible = false;
                break;
            case "Removal Weapon":
                ph_activity.Visible = false;
                ph_course_section.Visible = false;
                ph_from_to.Visible = false;
                ph_health_category.Visible = false;
                ph_age_years_months.Visible = false;
                ph_removal_reason.Visible = false;
                ph_removal_weapon.Visible = true;
                ph_removal_type.Visible = false; ;
                ph_text_search.Visible = false;
                ph_grades.Visible = false;
                ph_health_custom_fields.Visible = false;
                ph_custom_fields.Visible = false;
                break;
            case "Grade":
                ph_activity.Visible = false;
                ph_course_section.Visible = false;
                ph_from_to.Visible = false;
                ph_health_category.Visible = false;
                ph_age_years_months.Visible = false;
                ph_removal_reason.Visible = false;
                ph_removal_weapon.Visible = false;
                ph_removal_type.Visible = false;
                ph_text_search.Visible = false;
                ph_grades.Visible = true;
                ph_health_custom_fields.Visible = false;
                ph_custom_fields.Visible = false;
                break;
            case "Age YrMo":
                ph_activity.Visible = false;
                ph_course_section.Visible = false;
                ph_from_to.Visible = false;
                ph_health_category.Visible = false;
                ph_age_years_months.Visible = true;
                ph_removal_reason.Visible = false;
                ph_removal_weapon.Visible = false;
                ph_removal_type.Visible = false;
                ph_text_search.Visible = false;
                ph_grades.Visible = false;
                ph_health_custom_fields.Visible = false;
                ph_custom_fields.Visible = false;
                break;
            // Date items use the from/to panel with the calendar buttons and extenders turned on
            // and both boxes limited to 10 characters. For example, "Graduation Date" gets a
            // 10-character box with a calendar.
            case "Immigrant Date":
            case "LEP Start Date":
            case "ELL Exit Date":
            case "504 Plan Date":
            case "Migrant Date":
            case "Spec Ed Date":
            case "BusLoc1 DateAuthorized":
            case "BusLoc2 DateAuthorized":
            case "ELL/LEP Placement Date":
            case "BusLocAlt DateAuthorized":
            case "Discipline Date":
            case "Graduation Date":
            case "Birth Date (MMDDYYYY)":
            case "Birth Date (YYYYMMDD)":
            case "HHist Date":
            case "Immuns Date":
            case "Status Start Date":
            case "Visit Log DateOut":
            case "Visit Log DateIn":
                img_btn_from_range.Visible = true;
                img_btn_to_range.Visible = true;
                cal_ext_from_range.Enabled = true;
                cal_ext_to_range.Enabled = true;
                txt_from_range.MaxLength = 10;
                txt_from_range.Columns = 10;
                txt_to_range.MaxLength = 10;
                txt_to_range.Columns = 10;
                ph_activity.Visible = false;
                ph_course_section.Visible = false;
                ph_from_to.Visible = true;
                ph_health_category.Visible = false;
                ph_age_years_months.Visible = false;
                ph_removal_reason.Visible = false;
                ph_removal_weapon.Visible = false;
                ph_removal_type.Visible = false;
                ph_text_search.Visible = false;
                ph_grades.Visible = false;
                ph_health_custom_fields.Visible = false;
                ph_custom_fields.Visible = false;
                break;
            // Any name not listed above falls back to a plain from/to text range: calendars off
            // and both boxes widened to 25 characters.
            default:
                img_btn_from_range.Visible = false;
                img_btn_to_range.Visible = false;
                cal_ext_from_range.Enabled = false;
                cal_ext_to_range.Enabled = false;
                txt_from_range.MaxLength = 25;
                txt_from_range.Columns = 25;
                txt_to_range.MaxLength = 25;
                txt_to_range.Columns = 25;
                ph_activity.Visible = false;
                ph_course_section.Visible = false;
                ph_from_to.Visible = true;
                ph_health_category.Visible = false;
                ph_age_years_months.Visible = false;
                ph_removal_reason.Visible = false;
                ph_removal_weapon.Visible = false;
                ph_removal_type.Visible = false;
                ph_text_search.Visible = false;
                ph_grades.Visible = false;
                ph_health_custom_fields.Visible = false;
                ph_custom_fields.Visible = false;
                break;
        }
        // Ids of 20000 and up show only the health custom field panel, whatever the name chose
        // above.
        if ((category_id >= 20000)) {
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
            ph_health_custom_fields.Visible = true;
            ph_custom_fields.Visible = false;
        }
        // Ids from 10000 through 20000 show only the custom field panel. The upper bound is
        // inclusive, so id 20000 passes both tests. Because this block runs second, id 20000 ends
        // with ph_custom_fields visible and ph_health_custom_fields hidden.
        if ((category_id >= 10000) && (category_id <= 20000)) {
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
            ph_custom_fields.Visible = true;
        }


    }

    /// <summary>
    /// Handles a command from a range item link. The name comes from the link text and the id from
    /// its CommandArgument, which must parse as an integer. The handler loads the lookup data the
    /// item's panel needs, then sets the panel visibility. Loading comes before SetRangePopupState,
    /// so the panel that becomes visible is already filled.
    /// </summary>
    protected void rpt_category_items_range_ItemCommand(object sender, RepeaterCommandEventArgs e) {

        this.lbl_chosen_item_label.Visible = true;
        this.lbl_chosen_item.Visible = true;

        string category_item_name = ((LinkButton)e.CommandSource).Text;
        int category_id = Convert.ToInt32(((LinkButton)e.CommandSource).CommandArgument);

        // Only these names need data loaded first; all other names use the plain from/to boxes and
        // load nothing here.
        switch (category_item_name) {
            case "Activity":
                LoadActivities();
                break;
            case "Course Section":
                // Course sections also need term codes and teachers loaded; LoadCourseSections is
                // called with 0 and -1.
                LoadCourseSectionTermCodes();
                LoadTeachers();
                LoadCourseSections(0, -1);
                break;
            case "HHist Category":
                LoadHealthHistoryCategories();
                break;
            case "Removal Reason":
                LoadRemovalReasons();
                break;
            case "Removal Type":
                LoadRemovalTypes();
                break;
            case "Removal Weapon":
                LoadRemovalWeapons();
                break;
            case "Grade":
                LoadGrades();
                break;
            case "Age YrMo":
                LoadAgeDropDownLists();
                break;
        }

        // Custom field items load their field data by name. Id 20000 falls in both ranges and runs
        // both loaders, health first.
        if ((category_id >= 20000)) {
            LoadHealthCustomFieldData(category_item_name);
        }

        if ((category_id >= 10000) &&(category_id <= 20000)) {
            LoadCustomFieldData(category_item_name);
        }

        SetRangePopupState(category_item_name, category_id);

    }

    /// <summary>
    /// Records the chosen range item in lbl_chosen_item and hdn_category_item_id_range. It then
    /// enables the from/to boxes and btn_ok_range so a value can be entered and submitted.
    /// </summary>
    protected void lb_category_item_name_range_OnClick(object sender, EventArgs e) {
        LinkButton lb = (LinkButton)sender;
        string category_item_id = lb.CommandArgument.ToString();
        string category_item_name = lb.Text;

        this.lbl_chosen_item.Text = category_item_name;
        this.hdn_category_item_id_range.Value = category_item_id;

        txt_from_range.Enabled = true;
        txt_to_range.Enabled = true;
        btn_ok_range.Enabled = true;

        // Focus goes to the from box, and update_panel_range is refreshed so these changes reach
        // the page in the partial postback.
        txt_from_range.Focus();

        update_panel_range.Update();
    }

    /// <summary>
    /// Second step of the sort choice: reads the item name and id stored by
    /// lb_category_item_name_sort_OnClick. If lbox_sort has a selected entry, that entry is
    /// replaced in place so the sort order keeps its position. With no selection (-1), the new
    /// entry is appended at the end.
    /// </summary>
    protected void btn_ok_sort_Click(object sender, EventArgs e) {

        int index = lbox_sort.SelectedIndex;
        string sortItem = this.lbl_chosen_sort_item.Text;

        if (index > -1) {
            // RemoveAt followed by Insert at the same index swaps the entry without shifting the
            // others. For example, replacing index 1 of three entries leaves three entries, with
            // the new one still second.
            lbox_sort.Items.RemoveAt(index);
            lbox_sort.Items.Insert(index, new ListItem(sortItem, this.hdn_category_sort_item_id.Value));
        }
        else {
            // Only appended text is trimmed; a replacement keeps the label text as stored.
            lbox_sort.Items.Add(new ListItem(sortItem.Trim(), this.hdn_category_sort_item_id.Value));
        }

        // Closes the popup and refreshes update_panel_main so lbox_sort redraws.
        mpe_sort.Hide();
        update_panel_main.Update();
    }



}
