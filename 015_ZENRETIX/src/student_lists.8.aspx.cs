using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.SqlClient;
using GalmeNia;
using TelmeLio;
using ElsaVo;
using NorleTro;
using System.Data.Common;

public partial class student_lists : System.Web.UI.Page
{
    #region Lists_and_Comparisons
    protected void btn_ok_range_Click(object sender, EventArgs e)
    {
        // See if the the range chosen is in the listbox
        int ok_range_lbox_index = lbox_ranges.SelectedIndex;
        // Get the chosen list item text
        string chosen_item = lbl_chosen_item.Text;

        if (ph_from_to.Visible == true)
        {
            // Control visible
            string from_range = txt_from_range.Text;
            string to_range = txt_to_range.Text;

            // First check if this field has already been used
            if (ok_range_lbox_index > -1)
            {
                // Remove that item from selected fields
                lbox_ranges.Items.RemoveAt(ok_range_lbox_index);
            }

            // Add the field name to the categories and items chosen list - remove any trailing blanks first
            lbox_ranges.Items.Add(new ListItem(chosen_item.Trim() + " from " + from_range + " to " + to_range, hdn_category_item_id_range.Value));

            // Save off just the lang seal txt and lang seal cd items to use with special where claues
            if (chosen_item.Contains("Word Lang Seal Lang Txt"))
            {
                hdn_lang_from.Value = from_range;
                hdn_lang_to.Value = to_range;
            }
            else if (chosen_item.Contains("Word Lang Seal Lang Cd"))
            {
                hdn_lang_code_from.Value = from_range;
                hdn_lang_code_to.Value = to_range;
            }

        }
        if (ph_text_search.Visible == true)
        {
            // Control visible
            string text_search = txt_text_search.Text;

            // First check if this field has already been used
            if (ok_range_lbox_index > -1)
            {
                // Remove that item from selected fields
                lbox_ranges.Items.RemoveAt(ok_range_lbox_index);
            }

            // Add the field name to the categories and items chosen list
            lbox_ranges.Items.Add(new ListItem(chosen_item.Trim() + " contains text: " + text_search, hdn_category_item_id_range.Value));
        }
        if (ph_removal_reason.Visible == true)
        {
            // Control visible
            string choice_text = ddl_removal_reason.SelectedItem.Text;
            string choice_value = ddl_removal_reason.SelectedItem.Value;

            // Save off the field value
            hdn_removal_reason_code.Value = choice_value;

            // First check if this field has already been used
            if (ok_range_lbox_index > -1)
            {
                // Remove that item from selected fields
                lbox_ranges.Items.RemoveAt(ok_range_lbox_index);
            }

            // Add the field name to the categories and items chosen list
            lbox_ranges.Items.Add(new ListItem(chosen_item.Trim() + ": " + choice_text, hdn_category_item_id_range.Value));
        }
        if (ph_removal_type.Visible == true)
        {
            // Control visible
            string choice_text = ddl_removal_type.SelectedItem.Text;
            string choice_value = ddl_removal_type.SelectedItem.Value;

            // Save off the field value
            hdn_removal_type_code.Value = choice_value;

            // First check if this field has already been used
            if (ok_range_lbox_index > -1)
            {
                // Remove that item from selected fields
                lbox_ranges.Items.RemoveAt(ok_range_lbox_index);
            }

            // Add the field name to the categories and items chosen list
            lbox_ranges.Items.Add(new ListItem(chosen_item.Trim() + ": " + choice_text, hdn_category_item_id_range.Value));
        }
        if (ph_removal_weapon.Visible == true)
        {
            // Control visible
            string choice_text = ddl_removal_weapon.SelectedItem.Text;
            string choice_value = ddl_removal_weapon.SelectedItem.Value;

            // Save off the field value
            hdn_removal_weapon_code.Value = choice_value;

            // First check if this field has already been used
            if (ok_range_lbox_index > -1)
            {
                // Remove that item from selected fields
                lbox_ranges.Items.RemoveAt(ok_range_lbox_index);
            }

            // Add the field name to the categories and items chosen list
            lbox_ranges.Items.Add(new ListItem(chosen_item.Trim() + ": " + choice_text, hdn_category_item_id_range.Value));
        }
        if (ph_health_category.Visible == true)
        {
            string health_history_selection_text = ddl_health_history_category.SelectedItem.Text;
            string health_history_selection_value = ddl_health_history_category.SelectedItem.Value;

            // Save off the Health Category
            hdn_health_history_category.Value = health_history_selection_value;

            string health_history_category_id = Convert.ToInt32(ddl_health_history_category.SelectedValue).ToString();

            // Do we have values for the categories
            string health_category_table = "static_healthhistorycodes";

            DataTable dt_df = DataAccess.RunSqlQuerywithDataTable("SELECT  HealthLabel1List, HealthLabel2List FROM " + health_category_table + " WHERE RecordType = '" + health_history_category_id + "';");

            string choice_a_text = "";
            string choice_b_text = "";

            string choice_a_value = "";
            string choice_b_value = "";

            string choice_a_label = ": ";
            string choice_b_label = ": ";

            bool use_choice_a = false;
            bool use_choice_b = false;

            // Field A
            if (dt_df.Rows[0]["HealthLabel1List"].ToString() != "0")
            {
                // Use the list value
                choice_a_text = ddl_health_history_field_a.SelectedItem.Text;
                choice_a_value = ddl_health_history_field_a.SelectedItem.Value;

                if (choice_a_value != "0")
                {
                    hdn_health_history_field_a.Value = choice_a_value;
                    use_choice_a = true;
                }
            }
            else
            {
                // Use the text box value
                choice_a_text = txt_health_history_field_a.Text;
                choice_a_value = txt_health_history_field_a.Text;

                if (choice_a_value != "")
                {
                    hdn_health_history_field_a.Value = choice_a_value;
                    use_choice_a = true;
                    choice_a_label = " contains text: ";
                }
            }

            // Field B
            if (dt_df.Rows[0]["HealthLabel2List"].ToString() != "0")
            {
                // Use the list value
                if (ddl_health_history_field_b.Items.Count > 0)
                {
                    choice_b_text = ddl_health_history_field_b.SelectedItem.Text;
                    choice_b_value = ddl_health_history_field_b.SelectedItem.Value;

                    if (choice_b_value != "0")
                    {
                        hdn_health_history_field_b.Value = choice_b_value;
                        use_choice_b = true;
                    }
                }
            }
            else
            {
                // Use the text box value
                choice_b_text = txt_health_history_field_b.Text;
                choice_b_value = txt_health_history_field_b.Text;

                if (choice_b_value != "")
                {
                    hdn_health_history_field_b.Value = choice_b_value;
                    use_choice_b = true;
                    choice_b_label = " contains text: ";
                }
            }

            // First check if this field has already been used
            if (ok_range_lbox_index > -1)
            {
                // Remove that item from selected fields
                lbox_ranges.Items.RemoveAt(ok_range_lbox_index);
            }

            // Add the field name to the categories and items chosen list
            lbox_ranges.Items.Add(new ListItem(chosen_item.Trim() + ": " + health_history_selection_text, hdn_category_item_id_range.Value));

            // Remove the previous value from the selected items first
            foreach (ListItem item_to_remove in lbox_ranges.Items)
            {
                if (item_to_remove.Text.Contains("HHist FieldA"))
                {
                    lbox_ranges.Items.Remove(item_to_remove);
                    break;
                }
            }
            // Then write out the new values if used
            if (use_choice_a == true)
            {
                lbox_ranges.Items.Add(new ListItem("HHist FieldA" + choice_a_label + choice_a_text, "133"));
            }

            // Remove the previous value from the selected items first
            foreach (ListItem item_to_remove in lbox_ranges.Items)
            {
                if (item_to_remove.Text.Contains("HHist FieldB"))
                {
                    lbox_ranges.Items.Remove(item_to_remove);
                    break;
                }
            }
            // Then write out the new values if used
            if (use_choice_b == true)
            {
                lbox_ranges.Items.Add(new ListItem("HHist FieldB" + choice_b_label + choice_b_text, "134"));
            }

        }
        if (ph_age_years_months.Visible == true)
        {
            string years_from_text = ddl_years_from.SelectedItem.Text;
            string years_from_value = ddl_years_from.SelectedItem.Value;

            string months_from_text = ddl_months_from.SelectedItem.Text;
            string months_from_value = ddl_months_from.SelectedItem.Value;

            string years_to_text = ddl_years_to.SelectedItem.Text;
            string years_to_value = ddl_years_to.SelectedItem.Value;

            string months_to_text = ddl_months_to.SelectedItem.Text;
            string months_to_value = ddl_months_to.SelectedItem.Value;

            string from_to_text = " from " + years_from_value + " " + months_from_value + " to " + years_to_value + " " + months_to_value;

            // Save off the Years and Months Fields
            hdn_years_from.Value = years_from_value;
            hdn_months_from.Value = months_from_value;

            hdn_years_to.Value = years_to_value;
            hdn_months_to.Value = months_to_value;

            // First check if this field has already been used
            if (ok_range_lbox_index > -1)
            {
                // Remove that item from selected fields
                lbox_ranges.Items.RemoveAt(ok_range_lbox_index);
            }

            // Add the field name to the categories and items chosen list
            lbox_ranges.Items.Add(new ListItem(chosen_item.Trim() + ": " + from_to_text, hdn_category_item_id_range.Value));
        }
        if (ph_activity.Visible == true && lbox_activities_selected.Items.Count > 0)
        {
            // First check if this field has already been used
            if (ok_range_lbox_index > -1)
            {
                // Remove that item from selected fields
                lbox_ranges.Items.RemoveAt(ok_range_lbox_index);
            }

            // Add the activity choices to the categories and items chosen list
            lbox_ranges.Items.Add(new ListItem("Activities: " + lbox_activities_selected.Items.Count.ToString() + " activities selected", hdn_category_item_id_range.Value));

            // Create a comma delimited string of the activity numbers
            string activities = "";
            for (int counter = 0; counter < lbox_activities_selected.Items.Count; counter++)
            {
                string actvity_number = lbox_activities_selected.Items[counter].Value;
                activities = activities + actvity_number + ",";
            }
            // Remove the last extra comma from the string
            activities = activities.Remove(activities.Length - 1, 1);

            // Save off the list of activities in the hidden field
            hdn_activity_list.Value = activities;
        }
        if (ph_course_section.Visible == true && lbox_course_section_selected.Items.Count > 0)
        {
            // First check if this field has already been used
            if (ok_range_lbox_index > -1)
            {
                // Remove that item from selected fields
                lbox_ranges.Items.RemoveAt(ok_range_lbox_index);
            }

            // Split the course sections into a two dimensional array for the query
            int[,] selected_course_sections = new int[lbox_course_section_selected.Items.Count, 2];

            // Add the course section to the categories and items chosen list
            lbox_ranges.Items.Add(new ListItem("Course Sections: " + lbox_course_section_selected.Items.Count.ToString() + " course sections selected", hdn_category_item_id_range.Value));

            // Create a comma delimited string of the course sections for the passing of to the do_query as a "have" the first column of the course section number for the std table
            string sections = "";
            for (int counter = 0; counter < lbox_course_section_selected.Items.Count; counter++)
            {
                string section_num = lbox_course_section_selected.Items[counter].Value;
                int array_length = section_num.Length;
                int x_index = section_num.IndexOf("X");
                int start_section_index = x_index + 1;
                string start_course_section = section_num.Substring(0, x_index);
                string start_section = section_num.Substring(start_section_index, array_length - start_section_index);

                // Convert the data to numbers
                selected_course_sections[counter, 0] = Convert.ToInt32(start_course_section);
                selected_course_sections[counter, 1] = Convert.ToInt32(start_section);
                sections = sections + section_num + ",";
            }

            // Save off the lists of course sections in the hidden field
            hdn_course_section_list.Value = sections;
        }
        if (ph_grades.Visible == true)
        {
            // Control visible
            string grade_text_from = ddl_grade_from.SelectedItem.Text;
            string grade_value_from = ddl_grade_from.SelectedItem.Value;

            string grade_text_to = ddl_grade_to.SelectedItem.Text;
            string grade_value_to = ddl_grade_to.SelectedItem.Value;

            string from_to_text = "from " + grade_text_from + " to " + grade_text_to;

            // Save off the Grade Fields
            hdn_grade_from.Value = grade_value_from;
            hdn_grade_to.Value = grade_value_to;

            // First check if this field has already been used
            if (ok_range_lbox_index > -1)
            {
                // Remove that item from selected fields
                lbox_ranges.Items.RemoveAt(ok_range_lbox_index);
            }

            // Add the field name to the categories and items chosen list
            lbox_ranges.Items.Add(new ListItem(chosen_item.Trim() + " " + from_to_text, hdn_category_item_id_range.Value));
        }
        if (ph_health_custom_fields.Visible == true)
        {
            // Get the Catgory ID from the hidden value that was set when the LinkButton was clicked
            int category_item_id = Convert.ToInt32(hdn_category_item_id_range.Value);

            // First check if this field has already been used
            if (ok_range_lbox_index > -1)
            {
                // Remove that item from selected fields

                lbox_ranges.Items.RemoveAt(ok_range_lbox_index);
                // reset all the control effects - hide the custom field control
                UpdateHealthCustomFieldsHiddenValues(category_item_id);
            }

            // Check which panel is visible,
            // this will be the data entered for the custom
            // layout
            string custom_field_data = "";

            if (ph_text.Visible == true)
            {
                // Is text
                custom_field_data = txt_text_selection_data.Text;
            }
            else if (ph_numeric.Visible == true)
            {
                // Is a number
                custom_field_data = txt_numeric_selection.Text;
            }
            else if (ph_date.Visible == true)
            {
                // Is a date
                custom_field_data = txt_date.Text;
            }
            else if (ph_yes_no.Visible == true)
            {
                // Is yes/no
                custom_field_data = ddl_yes_no_selection.SelectedValue;
            }

            // Save off the value of the chosen field
            hdn_health_custom_field_choice_num.Value = hdn_health_custom_field_choice_num.Value + (Convert.ToInt32(hdn_category_item_id_range.Value) - 20000).ToString() + "^";
            hdn_health_custom_field_choice_one.Value = hdn_health_custom_field_choice_one.Value + custom_field_data + "^";

            // Add the field name to the categories and items chosen list - remove any trailing blanks first
            lbox_ranges.Items.Add(new ListItem(chosen_item.Trim() + " : " + custom_field_data, hdn_category_item_id_range.Value));
        }

        if (ph_custom_fields.Visible == true)
        {
            // Get the Catgory ID from the hidden value that was set when the LinkButton was clicked
            int category_item_id = Convert.ToInt32(hdn_category_item_id_range.Value);

            // First check if this field has already been used
            if (ok_range_lbox_index > -1)
            {
                // Remove that item from selected fields
                lbox_ranges.Items.RemoveAt(ok_range_lbox_index);
                // reset all the control effects - hide the custom field control
                UpdateCustomFieldsHiddenValues(category_item_id);
            }

            // Check which panel is visible, this will be the data entered for the custom
            // layout
            string custom_field_data = "";

            if (ph_custom_text.Visible == true)
            {
                // Is text
                custom_field_data = txt_custom_text_selection_data.Text;
            }
            else if (ph_custom_numeric.Visible == true)
            {
                // Is a number
                custom_field_data = txt_custom_numeric_selection.Text;
            }
            else if (ph_custom_date.Visible == true)
            {
                // Is a date
                custom_field_data = txt_custom_date.Text;
            }
            else if (ph_custom_yes_no.Visible == true)
            {
                // Is yes/no
                custom_field_data = ddl_custom_yes_no_selection.SelectedValue;
            }

            // Save off the value of the chosen field
            hdn_custom_field_choice_num.Value = hdn_custom_field_choice_num.Value + (Convert.ToInt32(hdn_category_item_id_range.Value) - 10000).ToString() + "^";
            hdn_custom_field_choice_one.Value = hdn_custom_field_choice_one.Value + custom_field_data + "^";

            // Add the field name to the categories and items chosen list - remove any trailing blanks first
            lbox_ranges.Items.Add(new ListItem(chosen_item.Trim() + " : " + custom_field_data, hdn_category_item_id_range.Value));
        }
        SelectionDropDownEnabling();
        SetDefaultsRangesPopup();
        update_panel_range.Update();
        update_panel_main.Update();
    }

    protected void SelectionDropDownEnabling()
    {
        // Determine whether or not to LOCK the selection drop down to a specific search type
        // This depends - once a type is chosen 
        // Behaviors - search terms - select a grade from the drop down list, then
        // choose another - the system will shutdown and would return an error
        // Force to choose ANY ONE - disable the selectiopn type as ANY for the 2nd choice
        // Since the search type could be chosen, we must disable the selection drop
        if (lbox_ranges.Items.Count > 1)
        {
            // Already more then 1 term chosen, disable additional selection types to ANY
            // To prevent errors with the grade selection terms
            ddl_selection.Enabled = false;
        }
        else
        {
            ddl_selection.Enabled = true;
        }
    }

    protected void LoadActivities()
    {
        string buildingnum_activities_FullTableName = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");

        // Get the Activity names
        DataTable dt_activities = DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID , ActivityName FROM " + buildingnum_activities_FullTableName + " ORDER BY ActivityName;");

        lbox_activities_available.DataSource = dt_activities;
        lbox_activities_available.DataTextField = "ActivityName";
        lbox_activities_available.DataValueField = "AutoSequenceID";
        lbox_activities_available.DataBind();
    }

    protected void LoadCourseSectionTermCodes()
    {
        ddl_course_section_term.DataSource = Courses.LoadCourseSectionTermCodes();
        ddl_course_section_term.DataValueField = "TermCode";
        ddl_course_section_term.DataTextField = "TermCodeDesc";
        ddl_course_section_term.DataBind();

        // Remove term codes 1 - all and 17 - no course
        ddl_course_section_term.Items.Remove(ddl_course_section_term.Items.FindByValue("1"));
        ddl_course_section_term.Items.Remove(ddl_course_section_term.Items.FindByValue("17"));

        // Add all
        ddl_course_section_term.Items.Insert(0,new ListItem("All","0"));
    }

    protected void LoadTeachers()
    {
        DataTable dt_teachers = Student.LoadAdvisors( Convert.ToInt32( Lic_Specs.CurrentBuildingSpecs().lic_Number ) );        
        ddl_course_section_teacher.DataSource = dt_teachers;
        ddl_course_section_teacher.DataValueField = "TeacherNumber";
        ddl_course_section_teacher.DataTextField = "Teacher";
        ddl_course_section_teacher.DataBind();

        // Set the text of the 0 value to 0
        ddl_course_section_teacher.Items.FindByValue("0").Text = "0";
        
        // Add all
        ddl_course_section_teacher.Items.Insert(0, new ListItem("All", "-1"));
    }

    protected void LoadCourseSections(int course_section_term_code, int teacher_number)
    {
        string table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string sections_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");

        string term_types_table_name = "Static_TermTypes";
        string term_codes_table_name = "Static_Terms";

        short current_year_spec = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        string stuff_query = "";

        if (course_section_term_code == 0 && teacher_number == -1) // Term all, Teacher all
        {
            // Select all courses
            stuff_query = "SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection ";

            // Set the user Course ID for the student course section column first
            if (current_year_spec >= 2021)
            {
                stuff_query = stuff_query + ", CONCAT(c.UserCourseID, '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName ";
            }
            else
            {
                stuff_query = stuff_query + ", CONCAT(CAST(c.CourseNum AS CHAR), '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName ";
            }

            stuff_query = stuff_query + "FROM " + table_name + " c " +
            "JOIN " + sections_table_name + " cs ON c.CourseNum = cs.CourseNum " +
            "JOIN " + term_types_table_name + " cs1 ON cs1.TermTypeID = c.CourseTermType " +
            "JOIN " + term_codes_table_name + " cs2 ON cs2.TermCode = cs.TermCode " +
            "WHERE c.CourseName <> '' AND cs.TermCode IS NOT NULL AND cs.TermCode<>0 AND cs.Period IS NOT NULL AND cs.Period<>255 ORDER BY c.CourseName, cs.TermCode;";
        }
        else if (course_section_term_code == 0 && teacher_number > -1) // Term all, Teacher specific
        {
            // Select all courses
            stuff_query = "SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection ";

            // Set the user Course ID for the student course section column first
            if (current_year_spec >= 2021)
            {
                stuff_query = stuff_query + ", CONCAT(c.UserCourseID, '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName ";
            }
            else
            {
                stuff_query = stuff_query + ", CONCAT(CAST(c.CourseNum AS CHAR), '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName ";
            }

            stuff_query = stuff_query + "FROM " + table_name + " c " +
            "JOIN " + sections_table_name + " cs ON c.CourseNum = cs.CourseNum " +
            "JOIN " + term_types_table_name + " cs1 ON cs1.TermTypeID = c.CourseTermType " +
            "JOIN " + term_codes_table_name + " cs2 ON cs2.TermCode = cs.TermCode " +
            "WHERE c.CourseName <> '' AND cs.TermCode IS NOT NULL AND cs.TermCode<>0 AND cs.Period IS NOT NULL AND cs.Period<>255 AND cs.Teacher = " + teacher_number.ToString() + " ORDER BY c.CourseName, cs.TermCode;";
        }
        else if (course_section_term_code > 0 && teacher_number > -1) // Term Specific, Teacher Specific
        {
            // Select all courses
            stuff_query = "SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection ";

            // Set the user Course ID for the student course section column first
            if (current_year_spec >= 2021)
            {
                stuff_query = stuff_query + ", CONCAT(c.UserCourseID, '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName ";
            }
            else
            {
                stuff_query = stuff_query + ", CONCAT(CAST(c.CourseNum AS CHAR), '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName ";
            }

            stuff_query = stuff_query + "FROM " + table_name + " c " +
            "JOIN " + sections_table_name + " cs ON c.CourseNum = cs.CourseNum " +
            "JOIN " + term_types_table_name + " cs1 ON cs1.TermTypeID = c.CourseTermType " +
            "JOIN " + term_codes_table_name + " cs2 ON cs2.TermCode = cs.TermCode " +
            "WHERE c.CourseName <> '' AND cs.TermCode = " + course_section_term_code.ToString() + " AND cs.Period IS NOT NULL AND cs.Period<>255 AND cs.Teacher = " + teacher_number.ToString() + " ORDER BY c.CourseName, cs.TermCode;";
        }
        else if (course_section_term_code > 0 && teacher_number == -1) // Term Specific, Teacher All
        {
            // Select all courses
            stuff_query = "SELECT CONCAT(CAST(c.CourseNum AS CHAR), 'X', CAST(cs.SectionID AS CHAR)) AS CourseNumberSection ";

            // Set the user Course ID for the student course section column first
            if (current_year_spec >= 2021)
            {
                stuff_query = stuff_query + ", CONCAT(c.UserCourseID, '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName ";
            }
            else
            {
                stuff_query = stuff_query + ", CONCAT(CAST(c.CourseNum AS CHAR), '  ', c.CourseName, ' ', cs2.TermCodeDescShort, ' P', CAST(cs.Period AS CHAR)) AS CourseSectionName ";
            }

            stuff_query = stuff_query + "FROM " + table_name + " c " +
            "JOIN " + sections_table_name + " cs ON c.CourseNum = cs.CourseNum " +
            "JOIN " + term_types_table_name + " cs1 ON cs1.TermTypeID = c.CourseTermType " +
            "JOIN " + term_codes_table_name + " cs2 ON cs2.TermCode = cs.TermCode " +
            "WHERE c.CourseName <> '' AND cs.Period IS NOT NULL AND cs.Period<>255 AND cs.TermCode = " + course_section_term_code.ToString() + " ORDER BY c.CourseName, cs.TermCode;";
        }

        DataTable dt_course_sections = DataAccess.RunSqlQuerywithDataTable(stuff_query);

        lbox_course_section_available.DataSource = dt_course_sections;
        lbox_course_section_available.DataTextField = "CourseSectionName";
        lbox_course_section_available.DataValueField = "CourseNumberSection";
        lbox_course_section_available.DataBind();
    }

    protected void term_teacher_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        int term_value = Convert.ToInt32(ddl_course_section_term.SelectedValue);
        int teacher_value = Convert.ToInt32(ddl_course_section_teacher.SelectedValue);

        // Load the course sections listbox
        LoadCourseSections(term_value, teacher_value);

        update_panel_range.Update();

    }

    protected void lbox_course_section_available_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Move selected items to the selected listbox
        ListItem item_selected = new ListItem();
        item_selected.Value = lbox_course_section_available.SelectedItem.Value;
        item_selected.Text = lbox_course_section_available.SelectedItem.Text;

        // Add the selected items to the selected listbox
        lbox_course_section_selected.Items.Add(item_selected);
        lbox_course_section_selected.DataBind();

        update_panel_range.Update();
    }

    protected void lbox_course_section_selected_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Move selected items back to the main listbox
        ListItem item_selected = new ListItem();
        item_selected.Value = lbox_course_section_selected.SelectedItem.Value;
        item_selected.Text = lbox_course_section_selected.SelectedItem.Text;

        // Remove the selected items from the selected listbox
        lbox_course_section_selected.Items.Remove(item_selected);

        update_panel_range.Update();
    }

    protected void lbox_activities_available_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Move selected items to the selected listbox
        ListItem item_selected = new ListItem();
        item_selected.Value = lbox_activities_available.SelectedItem.Value;
        item_selected.Text = lbox_activities_available.SelectedItem.Text;

        // Add the selected items to the selected listbox
        lbox_activities_selected.Items.Add(item_selected);
        lbox_activities_selected.DataBind();

        update_panel_range.Update();
    }

    protected void lbox_activities_selected_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Move selected items back to the main listbox
        ListItem item_selected = new ListItem();
        item_selected.Value = lbox_activities_selected.SelectedItem.Value;
        item_selected.Text = lbox_activities_selected.SelectedItem.Text;

        // Remove the selected items from the selected listbox
        lbox_activities_selected.Items.Remove(item_selected);

        update_panel_range.Update();
    }
    #endregion


    #region Health_Extras
    protected void ddl_health_history_category_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Load the proper data when the category is selected based on if the data is text or a list
        string health_sub_choices_fulltablename = "static_healthhistorysubselections";
        string health_history_category_id = Convert.ToInt32(ddl_health_history_category.SelectedValue).ToString();

        // Do we have values for the categories
        string health_category_table = "static_healthhistorycodes";

        DataTable dt_df = DataAccess.RunSqlQuerywithDataTable("SELECT  HealthLabel1List, HealthLabel2List FROM " + health_category_table + " WHERE RecordType = '" + health_history_category_id + "';");

        lbl_health_history_field_a.Visible = true;

        if (dt_df.Rows[0]["HealthLabel1List"].ToString() == "0")
        {
            ddl_health_history_field_a.Visible = false;
            txt_health_history_field_a.Visible = true;
        }
        else
        {
            // Populate the selection choices for the first level list
            ddl_health_history_field_a.Visible = true;
            txt_health_history_field_a.Visible = false;

            DataTable dt_a = DataAccess.RunSqlQuerywithDataTable("SELECT FieldCode AS value, SelectionName AS text FROM " + health_sub_choices_fulltablename + " WHERE RecordType=" + health_history_category_id + " AND HealthSubCategory=0" +
                " ORDER BY SelectionName ASC;");

            ddl_health_history_field_a.DataTextField = "text";
            ddl_health_history_field_a.DataValueField = "value";
            ddl_health_history_field_a.DataSource = dt_a;
            ddl_health_history_field_a.DataBind();
        }
        lbl_health_history_field_b.Visible = true;
        ddl_health_history_field_b.Visible = false;
        txt_health_history_field_b.Visible = true;

        // Reload UP
        update_panel_range.Update();
    }

    protected void ddl_health_history_field_a_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Load the proper data when the health history field a is selected based on if the data is text or a list
        string health_sub_choices_fulltablename = "static_healthhistorysubselections";

        string health_history_category_id = Convert.ToInt32(ddl_health_history_category.SelectedValue).ToString();

        // Do we have values for the categories
        string health_category_table = "static_healthhistorycodes";

        DataTable dt_df = DataAccess.RunSqlQuerywithDataTable("SELECT  HealthLabel1List, HealthLabel2List FROM " + health_category_table + " WHERE RecordType = '" + health_history_category_id + "';");

        if (dt_df.Rows[0]["HealthLabel2List"].ToString() == "0")
        {
            ddl_health_history_field_b.Visible = false;
            txt_health_history_field_b.Visible = true;
        }
        else
        {
            // Load the ddl
            ddl_health_history_field_b.Visible = true;
            txt_health_history_field_b.Visible = false;

            string health_history_sub_category_id = ddl_health_history_field_a.SelectedValue;

            string sql_stuff = "";



            if (health_history_sub_category_id.Length > 0)
            {
                sql_stuff = "SELECT FieldCode AS value, SelectionName AS text FROM " + health_sub_choices_fulltablename + " WHERE RecordType=" + health_history_category_id + " AND HealthSubCategory=" + Convert.ToInt32(health_history_sub_category_id).ToString();
            }
            else
            {
                sql_stuff = "SELECT FieldCode AS value, SelectionName AS text FROM " + health_sub_choices_fulltablename + " WHERE RecordType=" + health_history_category_id + " AND HealthSubCategory=0";
            }

            sql_stuff = sql_stuff + " ORDER BY SelectionName ASC;";

            DataTable dt_b = DataAccess.RunSqlQuerywithDataTable(sql_stuff);

            ddl_health_history_field_b.DataTextField = "text";
            ddl_health_history_field_b.DataValueField = "value";
            ddl_health_history_field_b.DataSource = dt_b;
            ddl_health_history_field_b.DataBind();
        }

        // Reload UP
        update_panel_range.Update();
    }

    protected void LoadRemovalTypes()
    {
        DataTable dt_removal_types = Student.LoadRemovalTypesByState(Lic_Specs.GetABuildingSpecsByIndex(0).lic_State);

        // Load the ddl
        ddl_removal_type.DataTextField = "text";
        ddl_removal_type.DataValueField = "value";
        ddl_removal_type.DataSource = dt_removal_types;
        ddl_removal_type.DataBind();
    }

    protected void LoadRemovalReasons()
    {
        DataTable dt_removal_reasons = Student.LoadRemovalReasonsByState(Lic_Specs.GetABuildingSpecsByIndex(0).lic_State);

        // Load the ddl
        ddl_removal_reason.DataTextField = "text";
        ddl_removal_reason.DataValueField = "value";
        ddl_removal_reason.DataSource = dt_removal_reasons;
        ddl_removal_reason.DataBind();
    }

    protected void LoadRemovalWeapons()
    {
        DataTable dt_removal_weapons = Student.LoadRemovalWeaponTypesByState(Lic_Specs.GetABuildingSpecsByIndex(0).lic_State);
        ddl_removal_weapon.DataTextField = "text";
        ddl_removal_weapon.DataValueField = "value";
        ddl_removal_weapon.DataSource = dt_removal_weapons;
        ddl_removal_weapon.DataBind();
    }

    protected void LoadHealthHistoryCategories()
    {
        // Get the Health history categories
        string health_category_table = "static_healthhistorycodes";


        string sql_health_history_categories = "SELECT RecordType AS value , HealthCodeDescription AS text FROM " + health_category_table + " ORDER BY healthcodedescription ASC;";

        DataTable dt_health_history_categories = DataAccess.RunSqlQuerywithDataTable(sql_health_history_categories);

        // Load the ddl
        ddl_health_history_category.DataTextField = "text";
        ddl_health_history_category.DataValueField = "value";
        ddl_health_history_category.DataSource = dt_health_history_categories;
        ddl_health_history_category.DataBind();
    }
    protected void LoadHealthCustomFieldData(string field_name)
    {
        // Load the data from the selected column from the student CustomFields table
        string custom_column_description_fulltablename = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_TableDescriptions");
        string custom_column_table_fulltablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing");
        string custom_column_data_fulltablename = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_StudentData");
        string health_table_name = "HealthHistory";
        string field_name_input = Common_thread_safe.StringCleaner(field_name);

        // First get the custom field num
        DataTable dt_custom_column_num = DataAccess.RunSqlQuerywithDataTable("SELECT m.CustomFieldNum , m.Year , CONCAT(m.ColumnName, ':') AS ColumnName , m.AdditionalInformation , m.DataType , y.IsCurrentYear , y.SortOrder , y.IsHealthHistory , hh.FieldA , hh.FieldB " +
            "FROM " + custom_column_description_fulltablename + " m " +
            "JOIN " + custom_column_table_fulltablename + " y ON m.CustomFieldNum = y.CustomFieldNum LEFT JOIN " + health_table_name + " hh ON hh.RecordType = y.RecordType AND hh.Date = (SELECT MAX(hh2.Date) FROM " + health_table_name + " hh2 WHERE hh.RecordType = hh2.RecordType) WHERE y.IsCurrentYear = 1 AND m.ColumnName = '" + field_name_input + "' ORDER BY y.IsCurrentYear DESC, y.SortOrder, m.ColumnName;");

        int data_type_num = -1;

        if (dt_custom_column_num.Rows.Count != 0)
        {
            data_type_num = Convert.ToInt32(dt_custom_column_num.Rows[0]["DataType"]);
        }

        // Check the data type
        switch (data_type_num)
        {
                // Text
            case 1:
                ph_text.Visible = true;
                ph_numeric.Visible = false;
                ph_date.Visible = false;
                ph_yes_no.Visible = false;
                break;

                //Number
            case 2:
                ph_text.Visible = false;
                ph_numeric.Visible = true;
                ph_date.Visible = false;
                ph_yes_no.Visible = false;
                break;

                //Date
            case 3:
                ph_text.Visible = false;
                ph_numeric.Visible = false;
                ph_date.Visible = true;
                ph_yes_no.Visible = false;
                break;

            // boolean(yes/no)
            case 10:
                ph_text.Visible = false;
                ph_numeric.Visible = false;
                ph_date.Visible = false;
                ph_yes_no.Visible = true;
                break;
            default:
                ph_text.Visible = true;
                ph_numeric.Visible = false;
                ph_date.Visible = false;
                ph_yes_no.Visible = false;
                break;

        }
        // Save the field name for compatibility with the other search widgets code
        lbl_health_custom_field_name_data.Text = field_name;
    }

    #endregion

    #region Custom_Fields
    protected void LoadCustomFieldData(string field_name)
    {
        // Load the data from the selected column from the student CustomFields table
        string custom_column_description_fulltablename = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
        string custom_column_table_fulltablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");
        string custom_column_data_fulltablename = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_StudentData");
        string incomingstudentsubmissionscustomfields_fulltablename = SqlTableDefinitions.GetAYearTablename("IncomingStudentSubmissionsCustomFields");
        string field_name_input = Common_thread_safe.StringCleaner(field_name);


        // First get the custom field num
        DataTable dt_custom_column_num = DataAccess.RunSqlQuerywithDataTable("SELECT m.CustomFieldNum , CONCAT(m.ColumnName, ':') AS ColumnName , m.DataType , y.IsCurrentYear FROM " + custom_column_description_fulltablename + " m " +
            "JOIN " + custom_column_table_fulltablename + " y ON m.CustomFieldNum = y.CustomFieldNum AND y.IsCurrentYear = 1 AND m.ColumnName = '" + field_name_input + "';");

        int data_type_num = -1;

        if (dt_custom_column_num.Rows.Count != 0)
        {
            data_type_num = Convert.ToInt32(dt_custom_column_num.Rows[0]["DataType"]);
        }
        switch (data_type_num)
        {
            // Text
            case 1:
                ph_custom_text.Visible = true;
                ph_custom_numeric.Visible = false;
                ph_custom_date.Visible = false;
                ph_custom_medications.Visible = false;
                ph_custom_allergies.Visible = false;
                ph_custom_yes_no.Visible = false;
                break;

            //Number
            case 2:
                ph_custom_text.Visible = false;
                ph_custom_numeric.Visible = true;
                ph_custom_date.Visible = false;
                ph_custom_medications.Visible = false;
                ph_custom_allergies.Visible = false;
                ph_custom_yes_no.Visible = false;
                break;

            //Date
            case 3:
                ph_custom_text.Visible = false;
                ph_custom_numeric.Visible = false;
                ph_custom_date.Visible = true;
                ph_custom_medications.Visible = false;
                ph_custom_allergies.Visible = false;
                ph_custom_yes_no.Visible = false;
                break;

            // Medications
            case 4:
                ph_custom_text.Visible = false;
                ph_custom_numeric.Visible = false;
                ph_custom_date.Visible = false;
                ph_custom_medications.Visible = true;
                ph_custom_allergies.Visible = false;
                ph_custom_yes_no.Visible = false;
                break;

            // allergies
            case 5:
                ph_custom_text.Visible = false;
                ph_custom_numeric.Visible = false;
                ph_custom_date.Visible = false;
                ph_custom_medications.Visible = false;
                ph_custom_allergies.Visible = true;
                ph_custom_yes_no.Visible = false;
                break;

            // boolean(yes/no)
            case 10:
                ph_custom_text.Visible = false;
                ph_custom_numeric.Visible = false;
                ph_custom_date.Visible = false;
                ph_custom_medications.Visible = false;
                ph_custom_allergies.Visible = false;
                ph_custom_yes_no.Visible = true;
                break;
            default:
                ph_custom_text.Visible = true;
                ph_custom_numeric.Visible = false;
                ph_custom_date.Visible = false;
                ph_custom_medications.Visible = false;
                ph_custom_allergies.Visible = false;
                ph_custom_yes_no.Visible = false;
                break;

        }

        // Save the field name for compatibility with the other search widgets code
        lbl_custom_field_name_data.Text = field_name;


    }
    

    #endregion
}
