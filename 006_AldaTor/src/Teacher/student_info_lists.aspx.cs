/*
 * Code-behind for a page where category items are picked from nested repeaters to build range
 * entries (lbox_ranges) and sort entries (lbox_sort). Clicking an item stores its text in a label
 * and its CommandArgument in a hidden field. For ranges, SetRangePopupState then shows the input
 * panel that fits that item and fills its lists. For sorts, a modal popup opens, and its OK
 * handler reads the label and hidden field back on a later postback, so the item click must come
 * before the OK click. Removing a range can also drop a matching entry from lbox_selected_items,
 * and update panels are refreshed explicitly after each change.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Teacher
{
    public partial class student_info_lists : System.Web.UI.Page
    {
        /// <summary>
        /// Removes the selected range entry. For six hard-coded values it also removes the entry
        /// with the same value from lbox_selected_items. It then resets the buttons and refreshes
        /// the main panel.
        /// </summary>
        protected void lb_remove_range_Click(object sender, EventArgs e)
        {
            // Index 0 fails this test, just as no selection (-1) does, so the first entry in the
            // list is never removed by this handler. The cleanup after the if block still runs in
            // every case.
            if (lbox_ranges.SelectedIndex > 0)
            {
                // The value is captured before removal, because SelectedItem no longer points at
                // this entry once it leaves the list.
                string itemValue = lbox_ranges.SelectedItem.Value;
                lbox_ranges.Items.Remove(lbox_ranges.SelectedItem);
                // check for those item values and remove from `lbox_selected_items`
                if (itemValue == "20" || itemValue == "26" || itemValue == "27" || itemValue == "136" || itemValue == "137" || itemValue == "138")
                {
                    // Comparison is by Value, not text, so a selected item whose text differs but
                    // whose value matches is still removed.
                    foreach (Telerik.Web.UI.RadListBoxItem i in lbox_selected_items.Items)
                    {
                        if (itemValue == i.Value)
                        {
                            // Only the first matching item is removed. The break ends the loop
                            // right after the collection changes, so enumeration never continues
                            // over the altered list.
                            lbox_selected_items.Items.Remove(i);
                            break;
                        }
                    }
                }
            }
            SelectionDropDownEnabling();
            // After a removal nothing is selected any more, so the edit and remove actions are
            // disabled until a new selection enables them.
            lb_remove_range.Enabled = false;
            lb_edit_range.Enabled = false;
            // Calling Update forces the main update panel to re-render in this partial postback,
            // so the changed list boxes reach the browser.
            update_panel_main.Update();
        }

        /// <summary>
        /// First half of the sort flow. The item's display text goes into lbl_chosen_sort_item and
        /// its id into hdn_category_sort_item_id, then the sort popup opens. btn_ok_sort_Click
        /// later reads both back, so they must be set before OK is clicked.
        /// </summary>
        protected void lb_category_item_name_sort_OnClick(object sender, EventArgs e)
        {
            LinkButton clickedLB = (LinkButton)(sender);
            string id = clickedLB.CommandArgument.ToString();
            string name = clickedLB.Text;
            lbl_chosen_sort_item.Text = name;
            hdn_category_sort_item_id.Value = id;
            mpe_sort.Show();
        }

        /// <summary>
        /// Binds each category row's inner repeater to that category's items. Header, footer and
        /// separator rows are skipped because they carry no data row.
        /// </summary>
        protected void rpt_category_range_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                // Retrieve the nested Repeater control.
                Repeater rpt_category_items = (Repeater)e.Item.FindControl("rpt_category_items_range");

                // The outer repeater must be bound to a DataView, so each DataItem is a
                // DataRowView. Any other source type makes this cast throw.
                DataRowView dataRowView = (DataRowView)(e.Item.DataItem);
                // CreateChildView follows the DataRelation named "CategoryID", which must exist in
                // the row's DataSet. It yields only the child rows of this category.
                rpt_category_items.DataSource = dataRowView.CreateChildView("CategoryID");

                rpt_category_items.DataBind();
            }
        }

        /// <summary>
        /// Disables the link button of each item whose exact text is in the list below, so those
        /// items cannot be clicked in the range list. They still appear.
        /// </summary>
        protected void rpt_category_items_range_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                LinkButton clickedLB = (LinkButton)(e.Item.FindControl("lb_category_item_name_range"));
                string category_item_name = clickedLB.Text;
                // The match is exact and case-sensitive, with no trimming. Text such as "GPA " or
                // "gpa" stays enabled, although SetRangePopupState trims before matching.
                if (category_item_name == "Active Status" || category_item_name == "Days Absent" || category_item_name == "Days Tardy" ||
                    category_item_name == "GPA" || category_item_name == "Absences" || category_item_name == "Tardies" || category_item_name == "Absences/Tardies" ||
                    category_item_name == "HHist FieldA" || category_item_name == "HHist FieldB"
                    || category_item_name == "Test Score" || category_item_name == "Test Score 1" || category_item_name == "Test Score 2" || category_item_name == "Test Score 3" || category_item_name == "Test Score 4" || category_item_name == "Test Score 5" || category_item_name == "Test Score 6" || category_item_name == "Test Score 7" || category_item_name == "Test Score 8")
                {
                    clickedLB.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Fills the four age lists. Years run 0 to 25 with values like "3Y", and months run 0 to
        /// 11 with values like "7M". Picking 3 years and 7 months therefore gives the values "3Y"
        /// and "7M". Each list is cleared first, so repeated calls leave exactly 26 and 12 items.
        /// </summary>
        protected void LoadAgeDropDownLists()
        {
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
        /// Fills both grade lists with the same 20 entries: seven lettered codes, then 0 to 12. For
        /// the lettered codes the shown text differs from the stored value, for example text "KA"
        /// has value "K1" and "KG" has "K0". The lists are not cleared first, so every call appends
        /// another 20 items to what is already there.
        /// </summary>
        protected void LoadGrades()
        {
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
            // A list reads these field names only during data binding. The items added above
            // already carry their own text and value.
            ddl_grade_from.DataTextField = "Grade";
            ddl_grade_from.DataValueField = "GradeNumber";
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
        /// Sets up the range popup for the chosen item name. Each case makes exactly one input
        /// placeholder visible, hides the other nine, and for the list-based panels calls the
        /// matching loader. Only the date case and the default case touch the calendar buttons,
        /// calendar extenders and text box sizes. The other cases leave those at whatever an
        /// earlier call or the markup set.
        /// </summary>
        protected void SetRangePopupState(string category_item_name)
        {
            // Trimming lets a name with surrounding spaces still match. Matching stays
            // case-sensitive, and a null name would throw here.
            switch (category_item_name.Trim())
            {
                case "Activity":
                    ph_activity.Visible = true;
                    LoadActivities();
                    ph_course_section.Visible = false;
                    ph_from_to.Visible = false;
                    ph_health_category.Visible = false;
                    ph_age_years_months.Visible = false;
                    ph_removal_reason.Visible = false;
                    ph_removal_weapon.Visible = false;
                    ph_removal_type.Visible = false;
                    ph_text_search.Visible = false;
                    ph_grades.Visible = false;
                    return;
                // Unlike the other cases, this one calls three loaders: term codes, teachers, then
                // course sections.
                case "Course Section":
                    ph_activity.Visible = false;
                    ph_course_section.Visible = true;
                    LoadCourseSectionTermCodes();
                    LoadTeachers();
                    LoadCourseSections(0, -1);
                    ph_from_to.Visible = false;
                    ph_health_category.Visible = false;
                    ph_age_years_months.Visible = false;
                    ph_removal_reason.Visible = false;
                    ph_removal_weapon.Visible = false;
                    ph_removal_type.Visible = false;
                    ph_text_search.Visible = false;
                    ph_grades.Visible = false;
                    return;
                case "HHist Category":
                    ph_activity.Visible = false;
                    ph_course_section.Visible = false;
                    ph_from_to.Visible = false;
                    ph_health_category.Visible = true;
                    ph_age_years_months.Visible = false;
                    LoadHealthHistoryCategories();
                    ph_removal_reason.Visible = false;
                    ph_removal_weapon.Visible = false;
                    ph_removal_type.Visible = false;
                    ph_text_search.Visible = false;
                    ph_grades.Visible = false;
                    return;
                // These three names share the free-text search panel instead of a from/to pair.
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
                    ph_removal_type.Visible = false;
                    ph_text_search.Visible = true;
                    ph_grades.Visible = false;
                    return;
                case "Removal Reason":
                    ph_activity.Visible = false;
                    ph_course_section.Visible = false;
                    ph_from_to.Visible = false;
                    ph_health_category.Visible = false;
                    ph_age_years_months.Visible = false;
                    ph_removal_reason.Visible = true;
                    LoadRemovalReasons();
                    ph_removal_weapon.Visible = false;
                    ph_removal_type.Visible = false;
                    ph_text_search.Visible = false;
                    ph_grades.Visible = false;
                    return;
                case "Removal Type":
                    ph_activity.Visible = false;
                    ph_course_section.Visible = false;
                    ph_from_to.Visible = false;
                    ph_health_category.Visible = false;
                    ph_age_years_months.Visible = false;
                    ph_removal_reason.Visible = false;
                    ph_removal_weapon.Visible = false;
                    ph_removal_type.Visible = true;
                    LoadRemovalTypes();
                    ph_text_search.Visible = false;
                    ph_grades.Visible = false;
                    return;
                case "Removal Weapon":
                    ph_activity.Visible = false;
                    ph_course_section.Visible = false;
                    ph_from_to.Visible = false;
                    ph_health_category.Visible = false;
                    ph_age_years_months.Visible = false;
                    ph_removal_reason.Visible = false;
                    ph_removal_weapon.Visible = true;
                    LoadRemovalWeapons();
                    ph_removal_type.Visible = false;
                    ph_text_search.Visible = false;
                    ph_grades.Visible = false;
                    return;
                // The grade lists are appended to on every call, because LoadGrades does not clear
                // them, so choosing Grade again adds another set of entries.
                case "Grade":
                    ph_activity.Visible = false;
                    ph_course_section.Visible = false;
                    ph_from_to.Visible = false;
                    ph_health_category.Visible = false;
                    ph_age_years_months.Visible = false;
                    ph_removal_reason.Visible = false;
                    ph_removal_weapon.Visible = false;
                    LoadGrades();
                    ph_removal_type.Visible = false;
                    ph_text_search.Visible = false;
                    ph_grades.Visible = true;
                    return;
                // LoadAgeDropDownLists clears its lists first, so reselecting this item rebuilds
                // them without duplicates.
                case "Age YrMo":
                    ph_activity.Visible = false;
                    ph_course_section.Visible = false;
                    ph_from_to.Visible = false;
                    ph_health_category.Visible = false;
                    ph_age_years_months.Visible = true;
                    ph_removal_reason.Visible = false;
                    ph_removal_weapon.Visible = false;
                    LoadAgeDropDownLists();
                    ph_removal_type.Visible = false;
                    ph_text_search.Visible = false;
                    ph_grades.Visible = false;
                    return;
                // Every named date field uses the from/to panel with calendar pickers. The text
                // boxes are limited to 10 characters, enough for a two-digit month and day plus a
                // four-digit year with two separators.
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
                    return;
                // Any name not listed above, including an empty one, gets the plain from/to panel.
                // Calendars are off and both boxes allow 25 characters. This also undoes the date
                // settings left by an earlier date item.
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
                    return;
            }
        }

        /// <summary>
        /// Raised for commands that bubble up from the inner repeater's items. It shows the
        /// chosen-item labels and configures the popup from the clicked button's text.
        /// </summary>
        protected void rpt_category_items_range_ItemCommand(object sender, RepeaterCommandEventArgs e)
        {
            lbl_chosen_item_label.Visible = true;
            lbl_chosen_item.Visible = true;
            // get the clicked category item's name
            string category_item_name = ((LinkButton)e.CommandSource).Text;
            SetRangePopupState(category_item_name);
        }

        /// <summary>
        /// Stores the clicked range item's text in lbl_chosen_item and its CommandArgument in
        /// hdn_category_item_id_range for the OK step. It then enables the from/to boxes and the OK
        /// button, which stay disabled until an item is picked.
        /// </summary>
        protected void lb_category_item_name_range_OnClick(object sender, EventArgs e)
        {
            LinkButton clickedLB = (LinkButton)(sender);
            string id = clickedLB.CommandArgument.ToString();
            string name = clickedLB.Text;
            lbl_chosen_item.Text = name;
            hdn_category_item_id_range.Value = id;
            txt_from_range.Enabled = true;
            txt_to_range.Enabled = true;
            btn_ok_range.Enabled = true;
            // Focus is set before the range panel is refreshed, so the cursor lands in the "from"
            // box when the partial update arrives.
            txt_from_range.Focus();
            update_panel_range.Update();
        }

        /// <summary>
        /// Second half of the sort flow. It reads the item text and id stored by
        /// lb_category_item_name_sort_OnClick and writes them into lbox_sort. If an entry is
        /// selected, the new item replaces it in place; otherwise the new item is appended.
        /// </summary>
        protected void btn_ok_sort_Click(object sender, EventArgs e)
        {
            int idx = lbox_sort.SelectedIndex;
            string item = lbl_chosen_sort_item.Text;
            // SelectedIndex is -1 when nothing is selected, and that case falls through to the
            // append branch.
            if (idx > -1)
            {
                // Removing and then inserting at the same index keeps the position. With three
                // entries and index 1 selected, the new item becomes entry 1 and the count stays
                // 3.
                lbox_sort.Items.RemoveAt(idx);
                lbox_sort.Items.Insert(idx, new ListItem(item, hdn_category_sort_item_id.Value));
            }
            else
            {
                // Only this append path trims the label text. The replace path above stores the
                // text exactly as it is in the label.
                lbox_sort.Items.Add(new ListItem(item.Trim(), hdn_category_sort_item_id.Value));
            }
            // The popup is hidden before the main panel is refreshed, so the updated list is
            // rendered with the popup closed.
            mpe_sort.Hide();
            update_panel_main.Update();
        }
    }
}
