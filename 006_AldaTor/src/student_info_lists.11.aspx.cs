/*
 * Reloads a saved student list report into the page's editing controls when a report is chosen
 * from ddl_reports. The handler queries the report's detail rows, joining each to its category
 * item or, outside district login, to a custom field description. It then walks the rows in
 * ListReportDetailID order and routes each one by CategoryCode: "C" rows go to the
 * selected-columns list, "O" to the sort list, "F" to the ranges list and hidden fields, "S" to
 * the student subset and "M" to the selection mode. Filter settings are stored as ";"-terminated
 * key=value text, which is parsed into hidden fields, and the matching update panels are
 * refreshed. Choosing an item whose value is zero or less resets the page instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Telerik.Web.UI;

public partial class student_info_lists : System.Web.UI.Page
{
    /// <summary>
    /// Selection-changed handler for ddl_reports. Every item value must parse as an int, or
    /// Convert.ToInt32 throws before anything else runs. A value above zero loads that report, and
    /// any other value resets the page to its defaults. Both paths end by calling
    /// update_panel_main.Update(), so the main panel is re-rendered in the partial postback
    /// whichever branch ran.
    /// </summary>
    protected void ddl_reports_SelectedIndexChanged(object sender, EventArgs e)
    {
        //this function sets the select boxes with the loaded questions
        int report_id = Convert.ToInt32(ddl_reports.SelectedItem.Value);
        // The item text is only used to prefill the report-name textbox. The output label near the
        // end reads ddl_reports.SelectedItem.Text again rather than using this variable.
        string report_name = ddl_reports.SelectedItem.Text;

        // Called before the branch, so whatever ClearHiddenValues resets is reset both when a
        // report is loaded and when the page is cleared. The parsers below then refill only the
        // fields whose categories appear in the chosen report.
        ClearHiddenValues();

        // Reports are loaded only for positive ids. Zero and negative values, such as a
        // placeholder entry, fall through to the reset branch at the bottom.
        if (report_id > 0)
        {
            // The textbox gets the dropdown text, not a name read from the database. Nothing below
            // reads a report name from the query result.
            txt_report_name.Text = report_name;


            //get the name of the category item and the table it is in.
            string list_report_details_tablename = "ListReportDetails";
            // The category items table supplies CategoryID and CategoryItemName for each detail
            // row. Because this is an inner JOIN, a detail row whose CategoryItemID has no match
            // here is left out of the first SELECT entirely.
            string category_table_name = "static_studentlistcategoryitems";
            // This table name is resolved through SqlTableDefinitions rather than written in, and
            // it is only used by the custom-field UNION branch below.
            string cftd = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
            
            // The first SELECT returns ten columns in a fixed order, and the UNION branch must
            // return the same ten in a compatible order. report_id is an int, so the text appended
            // to the WHERE clause is only its decimal digits. The loop reads the columns by name,
            // so any alias change here must also be made in the loop.
            string sql = "SELECT " +
                    "lr.ListReportDetailID, " +
                    "lr.ListReportId, " +
                    "lr.CategoryItemID, " +
                    "lr.CategoryCode, " +
                    "ci.CategoryID, " +
                    "ci.CategoryItemName, " +
                    "lr.SelectionCriteriaFilterText, " +
                    "lr.HiddenValues, " +
                    "lr.StudentName, " +
                    "lr.StudentID " +
                "FROM " +
                    list_report_details_tablename + " lr " +
                "JOIN " +
                    category_table_name + " ci " +
                "ON lr.CategoryItemID = ci.CategoryItemID " +
                "WHERE lr.ListReportId = " +
                    report_id.ToString();

            //add in custom fields if not logged into the district
            if (Lic_Specs.LoggedIntoDistrict() == false)
            {
                // UNION rather than UNION ALL, so rows that are identical across both SELECTs
                // appear only once in the result.
                sql = sql + " UNION ";

                // Custom-field rows are given a fixed CategoryID of 5, and their column name
                // becomes the item name. The JOIN matches a stored CategoryItemID against
                // CustomFieldNum plus 10000, so custom field 7 is saved as item 10007. This branch
                // only runs outside district login, which matters because the row filter below
                // skips CategoryID 5 when logged into the district.
                sql = sql + "SELECT " +
                    "lr.ListReportDetailID, " +
                    "lr.ListReportId, " +
                    "lr.CategoryItemID, " +
                    "lr.CategoryCode, " +
                    "5 AS CategoryID, " +
                    "cftd.ColumnName AS CategoryItemName, " +
                    "lr.SelectionCriteriaFilterText, " +
                    "lr.HiddenValues, " +
                    "lr.StudentName, " +
                    "lr.StudentID " +
                "FROM " +
                    list_report_details_tablename + " lr " +
                "JOIN " +
                    cftd + " cftd " +
                "ON lr.CategoryItemID = cftd.CustomFieldNum + 10000 " +
                "WHERE lr.ListReportId = " +
                    report_id.ToString();
            }
            
            // The ORDER BY sorts the whole combined result, not only the last SELECT. Row order
            // decides the order of items in every list box and which row wins when two rows write
            // the same hidden field.
            sql = sql + " ORDER BY ListReportDetailID;";
                
            
            // Null cells in the text columns become empty strings through ToString() below.
            // CategoryID and CategoryItemID go through Convert.ToInt32, which throws on DBNull, so
            // those two columns must hold values.
            DataTable report_information_table2 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

            // All four list boxes are emptied first, so they end up holding only rows from this
            // report rather than entries from the previous one.
            lbox_selected_items.Items.Clear();
            lbox_sort.Items.Clear();
            lbox_ranges.Items.Clear();

            lbox_student_sub.Items.Clear();

            ddl_selection.SelectedItem.Value = "1";

            // The default view shows the ranges placeholder and hides the random placeholder. The
            // sub and status flags checked after the loop can change this.
            ph_selection_ranges.Visible = true;
            ph_selection_random.Visible = false;

            // status records that an "M" row was seen, and sub records an "S" row. Both are acted
            // on only after every row is read, so the page's final mode does not depend on where
            // those rows sit in the result.
            bool status = false;
            bool sub = false;

            // One pass over the rows in ListReportDetailID order. An empty result skips the loop,
            // so the lists stay empty and the defaults set above remain.
            for(int a = 0; a < report_information_table2.Rows.Count; a++)
            {
                // CategoryCode selects the branch for the row. Only "C", "O", "F", "S" and "M" are
                // handled, and a row with any other code passes through without effect.
                string code = report_information_table2.Rows[a]["CategoryCode"].ToString();
                // CategoryID is only used by the district filter below. A custom-field row always
                // arrives here with CategoryID 5.
                int category_id = Convert.ToInt32(report_information_table2.Rows[a]["CategoryID"]);
                // CategoryItemID becomes the Value of most list items added below. For an "M" row
                // it becomes the selection mode value instead.
                int category_item_id = Convert.ToInt32(report_information_table2.Rows[a]["CategoryItemID"]);
                string category_item_name = report_information_table2.Rows[a]["CategoryItemName"].ToString();
                string filter_text = report_information_table2.Rows[a]["SelectionCriteriaFilterText"].ToString();
                // HiddenValues holds the saved filter settings. Most categories store them as
                // ";"-terminated key=value pieces that are parsed below, while others are copied
                // into a hidden field as they are.
                string hidden_values = report_information_table2.Rows[a]["HiddenValues"].ToString();
                string student_name = report_information_table2.Rows[a]["StudentName"].ToString();
                string student_id = report_information_table2.Rows[a]["StudentID"].ToString();

                
                // Outside district login every row is processed. Inside it, rows with CategoryID
                // 5, 4 or 16 are skipped completely, including any "S" or "M" handling. For
                // example, a district user loading a row with CategoryID 4 sees nothing added for
                // it.
                if (Lic_Specs.LoggedIntoDistrict() == false || (category_id != 5 && category_id != 4 && category_id != 16))
                {

                    // "C" rows are report columns. Each one adds a RadListBoxItem showing the item
                    // name, with the CategoryItemID as its value.
                    if (code == "C")
                    {
                        //do not add the test score items here.
                        //they require additional information to be added.
                        if (category_item_name != "Test Score"
                            && category_item_name != "Test Score 1"
                            && category_item_name != "Test Score 2"
                            && category_item_name != "Test Score 3"
                            && category_item_name != "Test Score 4"
                            && category_item_name != "Test Score 5"
                            && category_item_name != "Test Score 6"
                            && category_item_name != "Test Score 7"
                            && category_item_name != "Test Score 8")
                        {
                            // Test score columns are left out here. Their list entries are added
                            // instead by the "F" parsers below as "TestN: name", built from the
                            // saved test_name value.
                            lbox_selected_items.Items.Add(new RadListBoxItem(category_item_name, category_item_id.ToString()));
                        }
                        // continue ends work on this row, so a "C" row never reaches the "F", "S"
                        // or "M" checks.
                        continue;
                    }

                    // "O" rows are sort fields. A plain ASP.NET ListItem is used here, unlike the
                    // RadListBoxItem used for columns.
                    if (code == "O")
                    {
                        System.Web.UI.WebControls.ListItem item = new System.Web.UI.WebControls.ListItem(category_item_name, category_item_id.ToString());
                        lbox_sort.Items.Add(item);
                        // continue ends work on an "O" row here.
                        continue;
                    }

                    // "F" rows are filters. Each one adds its text to lbox_ranges, then its item
                    // name is tested against every category below. These are separate if
                    // statements, not else-if, so every test runs for every "F" row.
                    if (code == "F")
                    {
                        // Maps the saved filter phrase to ddl_active_status values 1 to 7. The
                        // checks run in order, so if the text contained more than one phrase, the
                        // last match would set the final value. Text matching none of the phrases
                        // leaves the dropdown as it was.
                        if (category_item_name == "Active Status")
                        {
                            if (filter_text.Contains("Include All Students"))
                            {
                                ddl_active_status.SelectedValue = "1";
                            }

                            if (filter_text.Contains("Include Active Students Only"))
                            {
                                ddl_active_status.SelectedValue = "2";
                            }

                            if (filter_text.Contains("Include Inactive Students Only"))
                            {
                                ddl_active_status.SelectedValue = "3";
                            }

                            if (filter_text.Contains("Include All Adults"))
                            {
                                ddl_active_status.SelectedValue = "4";
                            }

                            if (filter_text.Contains("Include Active Adults Only"))
                            {
                                ddl_active_status.SelectedValue = "5";
                            }

                            if (filter_text.Contains("Include Inactive Adults"))
                            {
                                ddl_active_status.SelectedValue = "6";
                            }

                            if (filter_text.Contains("Include My Students Only"))
                            {
                                ddl_active_status.SelectedValue = "7";
                            }

                        }


                        // Every "F" row, including Active Status and test score rows, is listed
                        // here with its filter text and CategoryItemID. This happens before any
                        // hidden-field parsing, so the list entry is added even when the parsing
                        // for that category later throws.
                        lbox_ranges.Items.Add(new System.Web.UI.WebControls.ListItem(filter_text, category_item_id.ToString()));

                        //save the values so we can reload it.

                        //Health History Category
                        if (category_item_name == "HHist Category")
                        {
                            // Health-history, removal and activity categories copy HiddenValues
                            // into their hidden field as they are, with no parsing. These copies
                            // let the saved choices be reloaded into the page.
                            hdn_health_history_category.Value = hidden_values;
                        }
                        //Health History Field A
                        if (category_item_name == "HHist FieldA")
                        {
                            hdn_health_history_field_a.Value = hidden_values;
                        }
                        //Health History Field B
                        if (category_item_name == "HHist FieldB")
                        {
                            hdn_health_history_field_b.Value = hidden_values;
                        }

                        //Removal Reason (XX0181 District CodeLookups)
                        if (category_item_name == "Removal Reason")
                        {
                            // Removal Reason, Removal Type and Removal Weapon each write their own
                            // hidden field. A report with two rows of the same name keeps the
                            // later row's value.
                            hdn_removal_reason_code.Value = hidden_values;
                        }
                        //Removal Type (XX0182 State CodeLookups)
                        if (category_item_name == "Removal Type")
                        {
                            hdn_removal_type_code.Value = hidden_values;
                        }
                        //Removal Weapon (XX0019 District CodeLookups)
                        if (category_item_name == "Removal Weapon")
                        {
                            hdn_removal_weapon_code.Value = hidden_values;
                        }


                        //Age YrMo
                        if (category_item_name.Contains("Age YrMo"))
                        {
                            // Traced on "from 5Y 3M to 10Y 6M": i1 = 0 + 5 = 5, which is the first
                            // digit of the years. i2 = 11, which is where "to " starts. i3 = 14,
                            // which is the first digit after "to ".
                            int i1 = hidden_values.IndexOf("from ") + 5;
                            int i2 = hidden_values.IndexOf("to ");
                            int i3 = hidden_values.IndexOf("to ") + 3;
                            // The length subtracts one more than i1, so the single space before
                            // "to " is dropped. With i2 = 11 and i1 = 5 this gives 5, and the
                            // "from" part becomes "5Y 3M".
                            int len = i2 - (i1 + 1);
                            string string_from_age = hidden_values.Substring(i1, len);
                            // age_y_cut is the index of the last year digit. For "5Y 3M" it is 0,
                            // so Substring(0, 1) gives "5".
                            int age_y_cut = string_from_age.IndexOf("Y") - 1;
                            int age_y_len = Convert.ToInt32(string_from_age.Substring(0, age_y_cut + 1));
                            // The month digits start two places after the Y, skipping the Y and
                            // one space. For "5Y 3M", age_m_cut = 3 and age_m_end = 4 - 1 = 3, so
                            // Substring(3, 1) gives "3".
                            int age_m_cut = age_y_cut + 3;
                            int age_m_end = string_from_age.IndexOf("M") - 1;
                            int age_m_len = Convert.ToInt32(string_from_age.Substring(age_m_cut, age_m_end - age_m_cut + 1));
                            // The "to" part runs from i3 to the end of the string. Here that is 20
                            // - 14 = 6 characters, giving "10Y 6M".
                            len = hidden_values.Length - i3;
                            string string_to_age = hidden_values.Substring(i3, len);
                            // The same steps applied to "10Y 6M": the Y is at 2, so the years are
                            // Substring(0, 2) = "10", and the months are Substring(4, 1) = "6".
                            age_y_cut = string_to_age.IndexOf("Y") - 1;
                            int age_y_len2 = Convert.ToInt32(string_to_age.Substring(0, age_y_cut + 1));
                            age_m_cut = age_y_cut + 3;
                            age_m_end = string_to_age.IndexOf("M") - 1;
                            int age_m_len2 = Convert.ToInt32(string_to_age.Substring(age_m_cut, age_m_end - age_m_cut + 1));

                            // The parsed ints are written back with a Y or M suffix.
                            // Convert.ToInt32 drops leading zeros, so a saved "05Y" comes back as
                            // "5Y".
                            this.hdn_years_from.Value = age_y_len.ToString() + "Y";
                            this.hdn_months_from.Value = age_m_len.ToString() + "M";
                            this.hdn_years_to.Value = age_y_len2.ToString() + "Y";
                            this.hdn_months_to.Value = age_m_len2.ToString() + "M";
                        }

                        //Activity Codes
                        if (category_item_name == "Activity")
                        {
                            hdn_activity_list.Value = hidden_values;
                        }

                        //Course Section list
                        if (category_item_name == "Course Section")
                        {
                            hdn_course_section_list.Value = hidden_values;

                            // The guard keeps an empty value from reaching Remove, which would
                            // throw for an index of -1.
                            if (hidden_values.Length > 0)
                            {
                                // The last character is removed first, which assumes the list ends
                                // with a comma. For example, "12X3,45X6," becomes "12X3,45X6", and
                                // splitting that gives Count = 2.
                                string temp_string = hidden_values.Remove(hidden_values.Length - 1, 1);
                                int Count = temp_string.Split(',').Length;
                                int[,] course_section_list = new int[Count, 2];

                                string[] workstring = temp_string.Split(',');

                                for (int x = 0; x < Count; x++)
                                {
                                    string this_one = workstring[x];
                                    int length_of_string = this_one.Length;
                                    // Each piece splits at its first "X". "45X6" gives course "45"
                                    // and section "6". A piece without an X makes x_starter -1,
                                    // and Substring(0, -1) throws.
                                    int x_starter = this_one.IndexOf("X");
                                    int start_next = x_starter + 1;

                                    string course_id = this_one.Substring(0, x_starter);
                                    string section_id = this_one.Substring(start_next, length_of_string - start_next);

                                    // Both halves must be numeric or Convert.ToInt32 throws. Row x
                                    // of the array holds the course in column 0 and the section in
                                    // column 1.
                                    course_section_list[x, 0] = Convert.ToInt32(course_id);
                                    course_section_list[x, 1] = Convert.ToInt32(section_id);
                                }
                            }

                        }

                        //Grade
                        if (category_item_name == "Grade")
                        {
                            int position = 0;

                            // position marks where the current piece starts, and x grows the
                            // candidate piece one character at a time. On
                            // "grade_from=3;grade_to=5;", the first ";" appears at x = 13, which
                            // gives the piece "grade_from=3;". The next one appears at x = 24,
                            // which gives "grade_to=5;".
                            for (int x = 1; x <= hidden_values.Length; x++)
                            {
                                string string_peice = hidden_values.Substring(position, x - position);

                                if (string_peice.Contains(";"))
                                {
                                    // The value is the text between the piece's first "=" and its
                                    // ";". For "grade_from=3;" that is indices 11 to 12, which
                                    // gives "3". If a piece has no "=", IndexOf returns -1, so the
                                    // value starts at 0 and is the whole piece minus its ";".
                                    int value_starter = string_peice.IndexOf("=") + 1;
                                    int value_end = string_peice.IndexOf(";");
                                    int len = value_end - value_starter;
                                    string string_value = string_peice.Substring(value_starter, len);

                                    //grade_from
                                    if (string_peice.Contains("grade_from="))
                                    {
                                        this.hdn_grade_from.Value = string_value;
                                    }

                                    //grade_to
                                    if (string_peice.Contains("grade_to="))
                                    {
                                        this.hdn_grade_to.Value = string_value;
                                    }

                                    // Moving position to x starts the next piece just after this
                                    // ";", so each piece holds exactly one key and the key tests
                                    // below cannot match a neighbour's key.
                                    position = x;
                                }
                            }
                        }

                        //GPA
                        if (category_item_name == "GPA")
                        {
                            // GPA uses the same piece-by-piece parser as Grade, with eight
                            // possible keys. A key missing from the saved text leaves its hidden
                            // field untouched.
                            int position = 0;

                            for (int x = 1; x <= hidden_values.Length; x++)
                            {
                                string string_peice = hidden_values.Substring(position, x - position);

                                if (string_peice.Contains(";"))
                                {
                                    int value_starter = string_peice.IndexOf("=") + 1;
                                    int value_end = string_peice.IndexOf(";");
                                    int len = value_end - value_starter;
                                    string string_value = string_peice.Substring(value_starter, len);

                                    //gpa_min
                                    if (string_peice.Contains("gpa_min=") && string_peice.Contains("is_gpa_min=") == false)
                                    {
                                        this.hdn_gpa_min.Value = string_value;
                                    }
                                    //gpa_from
                                    if (string_peice.Contains("gpa_from="))
                                    {
                                        this.hdn_gpa_from.Value = string_value;
                                    }

                                    //gpa_to
                                    if (string_peice.Contains("gpa_to="))
                                    {
                                        this.hdn_gpa_to.Value = string_value;
                                    }

                                    //gpa_term_type
                                    if (string_peice.Contains("gpa_term_type="))
                                    {
                                        this.hdn_gpa_term_type.Value = string_value;
                                    }

                                    //gpa_term
                                    if (string_peice.Contains("gpa_term="))
                                    {
                                        // "gpa_term_type=" does not contain "gpa_term=", because
                                        // an underscore follows "term" rather than "=". Each of
                                        // these two keys therefore reaches only its own hidden
                                        // field.
                                        this.hdn_gpa_term.Value = string_value;
                                    }

                                    //gpa_type
                                    if (string_peice.Contains("gpa_type="))
                                    {
                                        this.hdn_gpa_type.Value = string_value;
                                    }

                                    //is_gpa_min=false&
                                    if (string_peice.Contains("is_gpa_min="))
                                    {
                                        this.hdn_is_gpa_min.Value = string_value;
                                    }

                                    //is_gpa_interval=then&
                                    if (string_peice.Contains("is_gpa_interval="))
                                    {
                                        this.hdn_is_gpa_interval.Value = string_value;
                                    }


                                    position = x;
                                }
                            }
                            // The GPA panel is refreshed after all its pieces are parsed. Without
                            // this, the new hidden values might not reach the browser in this
                            // partial postback.
                            update_panel_gpa.Update();
                        }

                        //Days Absent  num_days_absent
                        if (category_item_name == "Days Absent")
                        {
                            int position = 0;

                            for (int x = 1; x <= hidden_values.Length; x++)
                            {
                                string string_peice = hidden_values.Substring(position, x - position);

                                if (string_peice.Contains(";"))
                                {
                                    // Same extraction as for Grade: the first "=" to the ";"
                                    // inside the current piece. A piece like "compare_number=3;"
                                    // yields "3".
                                    int value_starter = string_peice.IndexOf("=") + 1;
                                    int value_end = string_peice.IndexOf(";");
                                    int len = value_end - value_starter;
                                    string string_value = string_peice.Substring(value_starter, len);

                                    //daynumber_from_a 
                                    if (string_peice.Contains("day_from="))
                                    {
                                        this.hdn_daynumber_from_a.Value = string_value;
                                    }

                                    //daynumber_to_a 
                                    if (string_peice.Contains("day_to="))
                                    {
                                        this.hdn_daynumber_to_a.Value = string_value;
                                    }

                                    //excused_unexcused_a
                                    if (string_peice.Contains("excused_unexcused="))
                                    {
                                        this.hdn_excused_unexcused_a.Value = string_value;
                                    }

                                    //compare_type_a
                                    if (string_peice.Contains("compare_type="))
                                    {
                                        this.hdn_compare_type_a.Value = string_value;
                                    }

                                    //compare_number_a
                                    if (string_peice.Contains("compare_number="))
                                    {
                                        this.hdn_compare_number_a.Value = string_value;
                                    }

                                    position = x;
                                }
                            }
                            // Refreshes only the absent panel. The tardy, period and test panels
                            // are refreshed in their own branches, and only when their category
                            // appears in the report.
                            update_panel_absent.Update();
                        }

                        //Days Tardy num_days_tardy
                        if (category_item_name == "Days Tardy")
                        {
                            int position = 0;

                            for (int x = 1; x <= hidden_values.Length; x++)
                            {
                                string string_peice = hidden_values.Substring(position, x - position);

                                if (string_peice.Contains(";"))
                                {
                                    int value_starter = string_peice.IndexOf("=") + 1;
                                    int value_end = string_peice.IndexOf(";");
                                    int len = value_end - value_starter;
                                    string string_value = string_peice.Substring(value_starter, len);

                                    //daynumber_from_t
                                    if (string_peice.Contains("day_from="))
                                    {
                                        this.hdn_daynumber_from_t.Value = string_value;
                                    }

                                    //daynumber_to_t
                                    if (string_peice.Contains("day_to="))
                                    {
                                        this.hdn_daynumber_to_t.Value = string_value;
                                    }

                                    //excused_unexcused_t
                                    if (string_peice.Contains("excused_unexcused="))
                                    {
                                        this.hdn_excused_unexcused_t.Value = string_value;
                                    }

                                    //compare_type_t
                                    if (string_peice.Contains("compare_type="))
                                    {
                                        this.hdn_compare_type_t.Value = string_value;
                                    }

                                    //compare_number_t
                                    if (string_peice.Contains("compare_number="))
                                    {
                                        this.hdn_compare_number_t.Value = string_value;
                                    }

                                    position = x;
                                }
                            }
                            // The tardy panel update follows the parse loop, so it sends whichever
                            // values the last matching pieces left in the fields.
                            update_panel_tardy.Update();
                        }

                        //Absences num_periods_absent
                        if (category_item_name == "Absences")
                        {
                            int position = 0;

                            for (int x = 1; x <= hidden_values.Length; x++)
                            {
                                string string_peice = hidden_values.Substring(position, x - position);

                                if (string_peice.Contains(";"))
                                {
                                    int value_starter = string_peice.IndexOf("=") + 1;
                                    int value_end = string_peice.IndexOf(";");
                                    int len = value_end - value_starter;
                                    string string_value = string_peice.Substring(value_starter, len);

                                    //day_from
                                    if (string_peice.Contains("day_from="))
                                    {
                                        this.hdn_period_daynumber_from_a.Value = string_value;
                                    }

                                    //day_to
                                    if (string_peice.Contains("day_to="))
                                    {
                                        this.hdn_period_daynumber_to_a.Value = string_value;
                                    }

                                    //reason_list
                                    if (string_peice.Contains("reason_list="))
                                    {
                                        // reason_list is copied as the text between "=" and ";". A
                                        // value holding several reasons must therefore not contain
                                        // a ";" of its own, or it would be cut at the first one.
                                        this.hdn_period_reason_list_a.Value = string_value;
                                    }

                                    //excused_unexcused
                                    if (string_peice.Contains("excused_unexcused="))
                                    {
                                        this.hdn_period_excused_unexcused_a.Value = string_value;
                                    }

                                    //compare_type
                                    if (string_peice.Contains("compare_type="))
                                    {
                                        this.hdn_period_compare_type_a.Value = string_value;
                                    }

                                    //compare_number
                                    if (string_peice.Contains("compare_number="))
                                    {
                                        this.hdn_period_compare_number_a.Value = string_value;
                                    }

                                    //period_amount
                                    if (string_peice.Contains("period_amount="))
                                    {
                                        this.hdn_period_amount_a.Value = string_value;
                                    }

                                    //period_to_check
                                    if (string_peice.Contains("period_to_check="))
                                    {
                                        this.hdn_period_to_check_a.Value = string_value;
                                    }

                                    //number_of_periods
                                    if (string_peice.Contains("number_of_periods="))
                                    {
                                        this.hdn_period_number_of_periods_a.Value = string_value;
                                    }

                                    //select_all
                                    if (string_peice.Contains("select_all="))
                                    {
                                        this.hdn_period_select_all_a.Value = string_value;
                                    }

                                    position = x;
                                }
                            }
                            // Refreshes the period-absent panel once its ten possible keys have
                            // been parsed.
                            update_panel_period_absent.Update();
                        }

                        //Tardies num_periods_tardy
                        if (category_item_name == "Tardies")
                        {
                            int position = 0;

                            for (int x = 1; x <= hidden_values.Length; x++)
                            {
                                string string_peice = hidden_values.Substring(position, x - position);

                                if (string_peice.Contains(";"))
                                {
                                    int value_starter = string_peice.IndexOf("=") + 1;
                                    int value_end = string_peice.IndexOf(";");
                                    int len = value_end - value_starter;
                                    string string_value = string_peice.Substring(value_starter, len);

                                    //day_from
                                    if (string_peice.Contains("day_from="))
                                    {
                                        this.hdn_period_daynumber_from_t.Value = string_value;
                                    }

                                    //day_to
                                    if (string_peice.Contains("day_to="))
                                    {
                                        this.hdn_period_daynumber_to_t.Value = string_value;
                                    }

                                    //reason_list
                                    if (string_peice.Contains("reason_list="))
                                    {
                                        this.hdn_period_reason_list_t.Value = string_value;
                                    }

                                    //excused_unexcused
                                    if (string_peice.Contains("excused_unexcused="))
                                    {
                                        this.hdn_period_excused_unexcused_t.Value = string_value;
                                    }

                                    //compare_type
                                    if (string_peice.Contains("compare_type="))
                                    {
                                        this.hdn_period_compare_type_t.Value = string_value;
                                    }

                                    //compare_number
                                    if (string_peice.Contains("compare_number="))
                                    {
                                        this.hdn_period_compare_number_t.Value = string_value;
                                    }

                                    //period_amount
                                    if (string_peice.Contains("period_amount="))
                                    {
                                        this.hdn_period_amount_t.Value = string_value;
                                    }

                                    //period_to_check
                                    if (string_peice.Contains("period_to_check="))
                                    {
                                        this.hdn_period_to_check_t.Value = string_value;
                                    }

                                    //number_of_periods
                                    if (string_peice.Contains("number_of_periods="))
                                    {
                                        this.hdn_period_number_of_periods_t.Value = string_value;
                                    }

                                    //select_all
                                    if (string_peice.Contains("select_all="))
                                    {
                                        this.hdn_period_select_all_t.Value = string_value;
                                    }

                                    position = x;
                                }
                            }
                            // Refreshes the period-tardy panel after parsing.
                            update_panel_period_tardy.Update();
                        }

                        //Absences/Tardies num_periods_tardy
                        if (category_item_name == "Absences/Tardies")
                        {
                            int position = 0;

                            for (int x = 1; x <= hidden_values.Length; x++)
                            {
                                string string_peice = hidden_values.Substring(position, x - position);

                                if (string_peice.Contains(";"))
                                {
                                    int value_starter = string_peice.IndexOf("=") + 1;
                                    int value_end = string_peice.IndexOf(";");
                                    int len = value_end - value_starter;
                                    string string_value = string_peice.Substring(value_starter, len);

                                    //day_from
                                    if (string_peice.Contains("day_from="))
                                    {
                                        this.hdn_period_daynumber_from_b.Value = string_value;
                                    }

                                    //day_to
                                    if (string_peice.Contains("day_to="))
                                    {
                                        this.hdn_period_daynumber_to_b.Value = string_value;
                                    }

                                    //reason_list
                                    if (string_peice.Contains("reason_list="))
                                    {
                                        this.hdn_period_reason_list_b.Value = string_value;
                                    }

                                    //excused_unexcused
                                    if (string_peice.Contains("excused_unexcused="))
                                    {
                                        this.hdn_period_excused_unexcused_b.Value = string_value;
                                    }

                                    //compare_type
                                    if (string_peice.Contains("compare_type="))
                                    {
                                        this.hdn_period_compare_type_b.Value = string_value;
                                    }

                                    //compare_number
                                    if (string_peice.Contains("compare_number="))
                                    {
                                        this.hdn_period_compare_number_b.Value = string_value;
                                    }

                                    //period_amount
                                    if (string_peice.Contains("period_amount="))
                                    {
                                        this.hdn_period_amount_b.Value = string_value;
                                    }

                                    //period_to_check
                                    if (string_peice.Contains("period_to_check="))
                                    {
                                        this.hdn_period_to_check_b.Value = string_value;
                                    }

                                    //number_of_periods
                                    if (string_peice.Contains("number_of_periods="))
                                    {
                                        this.hdn_period_number_of_periods_b.Value = string_value;
                                    }

                                    //select_all
                                    if (string_peice.Contains("select_all="))
                                    {
                                        this.hdn_period_select_all_b.Value = string_value;
                                    }

                                    position = x;
                                }
                            }
                            update_panel_period_both.Update();
                        }


                        //Enrollment Status
                        if (category_item_name == "EH Status")
                        {
                            int value_starter = hidden_values.IndexOf("=") + 1;
                            int value_end = hidden_values.IndexOf(";");
                            int len = value_end - value_starter;
                            string string_value = hidden_values.Substring(value_starter, len);

                            this.hdn_enroll_effective_date.Value = string_value;

                            // Only the effective-date field is set for this category, and then its
                            // panel is refreshed.
                            update_panel_enroll.Update();
                        }

                        // The plain "Test Score" name and "Test Score 1" both fill slot 1, the
                        // fields ending in _1_unfiltered. A report holding both would have the
                        // later row overwrite the earlier one's values and add two Test1 entries.
                        if (
                            category_item_name == "Test Score 1" ||
                            category_item_name == "Test Score")
                        {
                            int position = 0;

                            for (int x = 1; x <= hidden_values.Length; x++)
                            {
                                string string_peice = hidden_values.Substring(position, x - position);

                                if (string_peice.Contains(";"))
                                {
                                    int value_starter = string_peice.IndexOf("=") + 1;
                                    int value_end = string_peice.IndexOf(";");
                                    int len = value_end - value_starter;
                                    string string_value = string_peice.Substring(value_starter, len);

                                    //test_name
                                    if (string_peice.Contains("test_name="))
                                    {
                                        hdn_test_name_1_unfiltered.Value = string_value;
                                        // This is where test columns reach lbox_selected_items,
                                        // since the "C" branch skipped them. The text is "Test1: "
                                        // plus the saved test name, and the value is this row's
                                        // CategoryItemID. Each test_name piece adds one entry.
                                        lbox_selected_items.Items.Add(new RadListBoxItem("Test1: " + string_value, category_item_id.ToString()));
                                    }

                                    //test_id
                                    if (string_peice.Contains("test_id="))
                                    {
                                        hdn_test_id_1_unfiltered.Value = string_value;
                                    }

                                    //test_grade_from
                                    if (string_peice.Contains("test_grade_from="))
                                    {
                                        // "test_grade_from=" does not contain "test_from=", and
                                        // "test_grade_to=" does not contain "test_to=". Each grade
                                        // bound therefore reaches only its own field, not the
                                        // score range fields below.
                                        hdn_test_grade_from_1_unfiltered.Value = string_value;
                                    }

                                    //test_grade_to
                                    if (string_peice.Contains("test_grade_to="))
                                    {
                                        hdn_test_grade_to_1_unfiltered.Value = string_value;
                                    }

                                    //test_date_from
                                    if (string_peice.Contains("test_date_from="))
                                    {
                                        hdn_test_date_from_1_unfiltered.Value = string_value;
                                    }
                                    //test_date_to
                                    if (string_peice.Contains("test_date_to="))
                                    {
                                        hdn_test_date_to_1_unfiltered.Value = string_value;
                                    }

                                    //test_min
                                    if (string_peice.Contains("test_min=") && string_peice.Contains("is_test_min=") == false)
                                    {
                                        hdn_test_min_1_unfiltered.Value = string_value;
                                    }
                                    //test_from
                                    if (string_peice.Contains("test_from="))
                                    {
                                        hdn_test_from_1_unfiltered.Value = string_value;
                                    }

                                    //test_to
                                    if (string_peice.Contains("test_to="))
                                    {
                                        hdn_test_to_1_unfiltered.Value = string_value;

                                    }

                                    //is_test_min=false&
                                    if (string_peice.Contains("is_test_min="))
                                    {
                                        hdn_is_test_min_1_unfiltered.Value = string_value;
                                    }

                                    //is_test_interval=then&
                                    if (string_peice.Contains("is_test_interval="))
                                    {
                                        hdn_is_test_interval_1_unfiltered.Value = string_value;
                                    }

                                    // The saved query text is also cut at its first ";". A query
                                    // containing a ";" of its own would be split, and the rest
                                    // would be read as a new piece.
                                    if (string_peice.Contains("test_query="))
                                    {
                                        hdn_test_query_1_unfiltered.Value = string_value;
                                    }


                                    if (string_peice.Contains("test_comments="))
                                    {
                                        hdn_test_include_comments_1_unfiltered.Value = string_value;
                                    }


                                    position = x;
                                }
                            }
                            // Refreshes slot 1's panel. Each of the eight slots has its own panel,
                            // refreshed only when that slot's row is present.
                            update_panel_test1_unfiltered.Update();
                        }


                        // Slot 2 parses the same twelve keys as slot 1 into the _2_unfiltered
                        // fields, and adds a "Test2: " entry to the selected columns.
                        if (category_item_name == "Test Score 2")
                        {
                            int position = 0;

                            for (int x = 1; x <= hidden_values.Length; x++)
                            {
                                string string_peice = hidden_values.Substring(position, x - position);

                                if (string_peice.Contains(";"))
                                {
                                    int value_starter = string_peice.IndexOf("=") + 1;
                                    int value_end = string_peice.IndexOf(";");
                                    int len = value_end - value_starter;
                                    string string_value = string_peice.Substring(value_starter, len);

                                    //test_name
                                    if (string_peice.Contains("test_name="))
                                    {
                                        hdn_test_name_2_unfiltered.Value = string_value;
                                        // The list value is this row's CategoryItemID, not the
                                        // saved test_id. The test_id goes only into its hidden
                                        // field.
                                        lbox_selected_items.Items.Add(new RadListBoxItem("Test2: " + string_value, category_item_id.ToString()));
                                    }

                                    //test_id
                                    if (string_peice.Contains("test_id="))
                                    {
                                        hdn_test_id_2_unfiltered.Value = string_value;
                                    }

                                    //test_grade_from
                                    if (string_peice.Contains("test_grade_from="))
                                    {
                                        hdn_test_grade_from_2_unfiltered.Value = string_value;
                                    }

                                    //test_grade_to
                                    if (string_peice.Contains("test_grade_to="))
                                    {
                                        hdn_test_grade_to_2_unfiltered.Value = string_value;
                                    }

                                    //test_date_from
                                    if (string_peice.Contains("test_date_from="))
                                    {
                                        hdn_test_date_from_2_unfiltered.Value = string_value;
                                    }
                                    //test_date_to
                                    if (string_peice.Contains("test_date_to="))
                                    {
                                        hdn_test_date_to_2_unfiltered.Value = string_value;
                                    }

                                    //test_min
                                    if (string_peice.Contains("test_min=") && string_peice.Contains("is_test_min=") == false)
                                    {
                                        hdn_test_min_2_unfiltered.Value = string_value;
                                    }
                                    //test_from
                                    if (string_peice.Contains("test_from="))
                                    {
                                        hdn_test_from_2_unfiltered.Value = string_value;
                                    }

                                    //test_to
                                    if (string_peice.Contains("test_to="))
                                    {
                                        hdn_test_to_2_unfiltered.Value = string_value;
                                    }

                                    //is_test_min=false&
                                    if (string_peice.Contains("is_test_min="))
                                    {
                                        hdn_is_test_min_2_unfiltered.Value = string_value;
                                    }

                                    //is_test_interval=then&
                                    if (string_peice.Contains("is_test_interval="))
                                    {
                                        hdn_is_test_interval_2_unfiltered.Value = string_value;
                                    }

                                    if (string_peice.Contains("test_query="))
                                    {
                                        hdn_test_query_2_unfiltered.Value = string_value;
                                    }

                                    if (string_peice.Contains("test_comments="))
                                    {
                                        hdn_test_include_comments_2_unfiltered.Value = string_value;
                                    }

                                    position = x;
                                }
                            }
                            // Refreshes the slot 2 panel after parsing.
                            update_panel_test2_unfiltered.Update();
                        }

                        // Slot 3 follows the same key layout, with _3_unfiltered fields and a
                        // "Test3: " label.
                        if (category_item_name == "Test Score 3")
                        {
                            int position = 0;

                            for (int x = 1; x <= hidden_values.Length; x++)
                            {
                                string string_peice = hidden_values.Substring(position, x - position);

                                if (string_peice.Contains(";"))
                                {
                                    int value_starter = string_peice.IndexOf("=") + 1;
                                    int value_end = string_peice.IndexOf(";");
                                    int len = value_end - value_starter;
                                    string string_value = string_peice.Substring(value_starter, len);

                                    //test_name
                                    if (string_peice.Contains("test_name="))
                                    {
                                        hdn_test_name_3_unfiltered.Value = string_value;
                                        lbox_selected_items.Items.Add(new RadListBoxItem("Test3: " + string_value, category_item_id.ToString()));
                                    }

                                    //test_id
                                    if (string_peice.Contains("test_id="))
                                    {
                                        hdn_test_id_3_unfiltered.Value = string_value;
                                    }

                                    //test_grade_from
                                    if (string_peice.Contains("test_grade_from="))
                                    {
                                        hdn_test_grade_from_3_unfiltered.Value = string_value;
                                    }

                                    //test_grade_to
                                    if (string_peice.Contains("test_grade_to="))
                                    {
                                        hdn_test_grade_to_3_unfiltered.Value = string_value;
                                    }

                                    //test_date_from
                                    if (string_peice.Contains("test_date_from="))
                                    {
                                        hdn_test_date_from_3_unfiltered.Value = string_value;
                                    }
                                    //test_date_to
                                    if (string_peice.Contains("test_date_to="))
                                    {
                                        hdn_test_date_to_3_unfiltered.Value = string_value;
                                    }

                                    //test_min
                                    if (string_peice.Contains("test_min=") && string_peice.Contains("is_test_min=") == false)
                                    {
                                        hdn_test_min_3_unfiltered.Value = string_value;
                                    }
                                    //test_from
                                    if (string_peice.Contains("test_from="))
                                    {
                                        hdn_test_from_3_unfiltered.Value = string_value;
                                    }

                                    //test_to
                                    if (string_peice.Contains("test_to="))
                                    {
                                        hdn_test_to_3_unfiltered.Value = string_value;
                                    }

                                    //is_test_min=false&
                                    if (string_peice.Contains("is_test_min="))
                                    {
                                        hdn_is_test_min_3_unfiltered.Value = string_value;
                                    }

                                    //is_test_interval=then&
                                    if (string_peice.Contains("is_test_interval="))
                                    {
                                        hdn_is_test_interval_3_unfiltered.Value = string_value;
                                    }

                                    if (string_peice.Contains("test_query="))
                                    {
                                        hdn_test_query_3_unfiltered.Value = string_value;
                                    }

                                    if (string_peice.Contains("test_comments="))
                                    {
                                        hdn_test_include_comments_3_unfiltered.Value = string_value;
                                    }

                                    position = x;
                                }
                            }
                            // Refreshes the slot 3 panel.
                            update_panel_test3_unfiltered.Update();
                        }

                        // Slot 4 follows the same key layout, with _4_unfiltered fields and a
                        // "Test4: " label.
                        if (category_item_name == "Test Score 4")
                        {
                            int position = 0;

                            for (int x = 1; x <= hidden_values.Length; x++)
                            {
                                string string_peice = hidden_values.Substring(position, x - position);

                                if (string_peice.Contains(";"))
                                {
                                    int value_starter = string_peice.IndexOf("=") + 1;
                                    int value_end = string_peice.IndexOf(";");
                                    int len = value_end - value_starter;
                                    string string_value = string_peice.Substring(value_starter, len);

                                    //test_name
                                    if (string_peice.Contains("test_name="))
                                    {
                                        hdn_test_name_4_unfiltered.Value = string_value;
                                        lbox_selected_items.Items.Add(new RadListBoxItem("Test4: " + string_value, category_item_id.ToString()));
                                    }

                                    //test_id
                                    if (string_peice.Contains("test_id="))
                                    {
                                        hdn_test_id_4_unfiltered.Value = string_value;
                                    }

                                    //test_grade_from
                                    if (string_peice.Contains("test_grade_from="))
                                    {
                                        hdn_test_grade_from_4_unfiltered.Value = string_value;
                                    }

                                    //test_grade_to
                                    if (string_peice.Contains("test_grade_to="))
                                    {
                                        hdn_test_grade_to_4_unfiltered.Value = string_value;
                                    }

                                    //test_date_from
                                    if (string_peice.Contains("test_date_from="))
                                    {
                                        hdn_test_date_from_4_unfiltered.Value = string_value;
                                    }
                                    //test_date_to
                                    if (string_peice.Contains("test_date_to="))
                                    {
                                        hdn_test_date_to_4_unfiltered.Value = string_value;
                                    }

                                    //test_min
                                    if (string_peice.Contains("test_min=") && string_peice.Contains("is_test_min=") == false)
                                    {
                                        hdn_test_min_4_unfiltered.Value = string_value;
                                    }
                                    //test_from
                                    if (string_peice.Contains("test_from="))
                                    {
                                        hdn_test_from_4_unfiltered.Value = string_value;
                                    }

                                    //test_to
                                    if (string_peice.Contains("test_to="))
                                    {
                                        hdn_test_to_4_unfiltered.Value = string_value;
                                    }

                                    //is_test_min=false&
                                    if (string_peice.Contains("is_test_min="))
                                    {
                                        hdn_is_test_min_4_unfiltered.Value = string_value;
                                    }

                                    //is_test_interval=then&
                                    if (string_peice.Contains("is_test_interval="))
                                    {
                                        hdn_is_test_interval_4_unfiltered.Value = string_value;
                                    }

                                    if (string_peice.Contains("test_query="))
                                    {
                                        hdn_test_query_4_unfiltered.Value = string_value;
                                    }

                                    if (string_peice.Contains("test_comments="))
                                    {
                                        hdn_test_include_comments_4_unfiltered.Value = string_value;
                                    }

                                    position = x;
                                }
                            }
                            // Refreshes the slot 4 panel.
                            update_panel_test4_unfiltered.Update();
                        }


                        // Slot 5 follows the same key layout, with _5_unfiltered fields and a
                        // "Test5: " label.
                        if (category_item_name == "Test Score 5")
                        {
                            int position = 0;

                            for (int x = 1; x <= hidden_values.Length; x++)
                            {
                                string string_peice = hidden_values.Substring(position, x - position);

                                if (string_peice.Contains(";"))
                                {
                                    int value_starter = string_peice.IndexOf("=") + 1;
                                    int value_end = string_peice.IndexOf(";");
                                    int len = value_end - value_starter;
                                    string string_value = string_peice.Substring(value_starter, len);

                                    //test_name
                                    if (string_peice.Contains("test_name="))
                                    {
                                        hdn_test_name_5_unfiltered.Value = string_value;
                                        lbox_selected_items.Items.Add(new RadListBoxItem("Test5: " + string_value, category_item_id.ToString()));
                                    }

                                    //test_id
                                    if (string_peice.Contains("test_id="))
                                    {
                                        hdn_test_id_5_unfiltered.Value = string_value;
                                    }

                                    //test_grade_from
                                    if (string_peice.Contains("test_grade_from="))
                                    {
                                        hdn_test_grade_from_5_unfiltered.Value = string_value;
                                    }

                                    //test_grade_to
                                    if (string_peice.Contains("test_grade_to="))
                                    {
                                        hdn_test_grade_to_5_unfiltered.Value = string_value;
                                    }

                                    //test_date_from
                                    if (string_peice.Contains("test_date_from="))
                                    {
                                        hdn_test_date_from_5_unfiltered.Value = string_value;
                                    }
                                    //test_date_to
                                    if (string_peice.Contains("test_date_to="))
                                    {
                                        hdn_test_date_to_5_unfiltered.Value = string_value;
                                    }

                                    //test_min
                                    if (string_peice.Contains("test_min=") && string_peice.Contains("is_test_min=") == false)
                                    {
                                        hdn_test_min_5_unfiltered.Value = string_value;
                                    }
                                    //test_from
                                    if (string_peice.Contains("test_from="))
                                    {
                                        hdn_test_from_5_unfiltered.Value = string_value;
                                    }

                                    //test_to
                                    if (string_peice.Contains("test_to="))
                                    {
                                        hdn_test_to_5_unfiltered.Value = string_value;
                                    }

                                    //is_test_min=false&
                                    if (string_peice.Contains("is_test_min="))
                                    {
                                        hdn_is_test_min_5_unfiltered.Value = string_value;
                                    }

                                    //is_test_interval=then&
                                    if (string_peice.Contains("is_test_interval="))
                                    {
                                        hdn_is_test_interval_5_unfiltered.Value = string_value;
                                    }

                                    if (string_peice.Contains("test_query="))
                                    {
                                        hdn_test_query_5_unfiltered.Value = string_value;
                                    }

                                    if (string_peice.Contains("test_comments="))
                                    {
                                        hdn_test_include_comments_5_unfiltered.Value = string_value;
                                    }

                                    position = x;
                                }
                            }
                            // Refreshes the slot 5 panel.
                            update_panel_test5_unfiltered.Update();
                        }

                        // Slot 6 follows the same key layout, with _6_unfiltered fields and a
                        // "Test6: " label.
                        if (category_item_name == "Test Score 6")
                        {
                            int position = 0;

                            for (int x = 1; x <= hidden_values.Length; x++)
                            {
                                string string_peice = hidden_values.Substring(position, x - position);

                                if (string_peice.Contains(";"))
                                {
                                    int value_starter = string_peice.IndexOf("=") + 1;
                                    int value_end = string_peice.IndexOf(";");
                                    int len = value_end - value_starter;
                                    string string_value = string_peice.Substring(value_starter, len);

                                    //test_name
                                    if (string_peice.Contains("test_name="))
                                    {
                                        hdn_test_name_6_unfiltered.Value = string_value;
                                        lbox_selected_items.Items.Add(new RadListBoxItem("Test6: " + string_value, category_item_id.ToString()));
                                    }

                                    //test_id
                                    if (string_peice.Contains("test_id="))
                                    {
                                        hdn_test_id_6_unfiltered.Value = string_value;
                                    }

                                    //test_grade_from
                                    if (string_peice.Contains("test_grade_from="))
                                    {
                                        hdn_test_grade_from_6_unfiltered.Value = string_value;
                                    }

                                    //test_grade_to
                                    if (string_peice.Contains("test_grade_to="))
                                    {
                                        hdn_test_grade_to_6_unfiltered.Value = string_value;
                                    }

                                    //test_date_from
                                    if (string_peice.Contains("test_date_from="))
                                    {
                                        hdn_test_date_from_6_unfiltered.Value = string_value;
                                    }
                                    //test_date_to
                                    if (string_peice.Contains("test_date_to="))
                                    {
                                        hdn_test_date_to_6_unfiltered.Value = string_value;
                                    }

                                    //test_min
                                    if (string_peice.Contains("test_min=") && string_peice.Contains("is_test_min=") == false)
                                    {
                                        hdn_test_min_6_unfiltered.Value = string_value;
                                    }
                                    //test_from
                                    if (string_peice.Contains("test_from="))
                                    {
                                        hdn_test_from_6_unfiltered.Value = string_value;
                                    }

                                    //test_to
                                    if (string_peice.Contains("test_to="))
                                    {
                                        hdn_test_to_6_unfiltered.Value = string_value;
                                    }

                                    //is_test_min=false&
                                    if (string_peice.Contains("is_test_min="))
                                    {
                                        hdn_is_test_min_6_unfiltered.Value = string_value;
                                    }

                                    //is_test_interval=then&
                                    if (string_peice.Contains("is_test_interval="))
                                    {
                                        hdn_is_test_interval_6_unfiltered.Value = string_value;
                                    }

                                    if (string_peice.Contains("test_query="))
                                    {
                                        hdn_test_query_6_unfiltered.Value = string_value;
                                    }

                                    if (string_peice.Contains("test_comments="))
                                    {
                                        hdn_test_include_comments_6_unfiltered.Value = string_value;
                                    }

                                    position = x;
                                }
                            }
                            // Refreshes the slot 6 panel.
                            update_panel_test6_unfiltered.Update();
                        }

                        // Slot 7 follows the same key layout, with _7_unfiltered fields and a
                        // "Test7: " label.
                        if (category_item_name == "Test Score 7")
                        {
                            int position = 0;

                            for (int x = 1; x <= hidden_values.Length; x++)
                            {
                                string string_peice = hidden_values.Substring(position, x - position);

                                if (string_peice.Contains(";"))
                                {
                                    int value_starter = string_peice.IndexOf("=") + 1;
                                    int value_end = string_peice.IndexOf(";");
                                    int len = value_end - value_starter;
                                    string string_value = string_peice.Substring(value_starter, len);

                                    //test_name
                                    if (string_peice.Contains("test_name="))
                                    {
                                        hdn_test_name_7_unfiltered.Value = string_value;
                                        lbox_selected_items.Items.Add(new RadListBoxItem("Test7: " + string_value, category_item_id.ToString()));
                                    }

                                    //test_id
                                    if (string_peice.Contains("test_id="))
                                    {
                                        hdn_test_id_7_unfiltered.Value = string_value;
                                    }

                                    //test_grade_from
                                    if (string_peice.Contains("test_grade_from="))
                                    {
                                        hdn_test_grade_from_7_unfiltered.Value = string_value;
                                    }

                                    //test_grade_to
                                    if (string_peice.Contains("test_grade_to="))
                                    {
                                        hdn_test_grade_to_7_unfiltered.Value = string_value;
                                    }

                                    //test_date_from
                                    if (string_peice.Contains("test_date_from="))
                                    {
                                        hdn_test_date_from_7_unfiltered.Value = string_value;
                                    }
                                    //test_date_to
                                    if (string_peice.Contains("test_date_to="))
                                    {
                                        hdn_test_date_to_7_unfiltered.Value = string_value;
                                    }

                                    //test_min
                                    if (string_peice.Contains("test_min=") && string_peice.Contains("is_test_min=") == false)
                                    {
                                        hdn_test_min_7_unfiltered.Value = string_value;
                                    }
                                    //test_from
                                    if (string_peice.Contains("test_from="))
                                    {
                                        hdn_test_from_7_unfiltered.Value = string_value;
                                    }

                                    //test_to
                                    if (string_peice.Contains("test_to="))
                                    {
                                        hdn_test_to_7_unfiltered.Value = string_value;
                                    }

                                    //is_test_min=false&
                                    if (string_peice.Contains("is_test_min="))
                                    {
                                        hdn_is_test_min_7_unfiltered.Value = string_value;
                                    }

                                    //is_test_interval=then&
                                    if (string_peice.Contains("is_test_interval="))
                                    {
                                        hdn_is_test_interval_7_unfiltered.Value = string_value;
                                    }

                                    if (string_peice.Contains("test_query="))
                                    {
                                        hdn_test_query_7_unfiltered.Value = string_value;
                                    }

                                    if (string_peice.Contains("test_comments="))
                                    {
                                        hdn_test_include_comments_7_unfiltered.Value = string_value;
                                    }

                                    position = x;
                                }
                            }
                            // Refreshes the slot 7 panel.
                            update_panel_test7_unfiltered.Update();
                        }

                        // Slot 8 is the last slot, with _8_unfiltered fields and a "Test8: "
                        // label. The "C" branch excludes exactly these eight names plus "Test
                        // Score".
                        if (category_item_name == "Test Score 8")
                        {
                            int position = 0;

                            for (int x = 1; x <= hidden_values.Length; x++)
                            {
                                string string_peice = hidden_values.Substring(position, x - position);

                                if (string_peice.Contains(";"))
                                {
                                    int value_starter = string_peice.IndexOf("=") + 1;
                                    int value_end = string_peice.IndexOf(";");
                                    int len = value_end - value_starter;
                                    string string_value = string_peice.Substring(value_starter, len);

                                    //test_name
                                    if (string_peice.Contains("test_name="))
                                    {
                                        hdn_test_name_8_unfiltered.Value = string_value;
                                        lbox_selected_items.Items.Add(new RadListBoxItem("Test8: " + string_value, category_item_id.ToString()));
                                    }

                                    //test_id
                                    if (string_peice.Contains("test_id="))
                                    {
                                        hdn_test_id_8_unfiltered.Value = string_value;
                                    }

                                    //test_grade_from
                                    if (string_peice.Contains("test_grade_from="))
                                    {
                                        hdn_test_grade_from_8_unfiltered.Value = string_value;
                                    }

                                    //test_grade_to
                                    if (string_peice.Contains("test_grade_to="))
                                    {
                                        hdn_test_grade_to_8_unfiltered.Value = string_value;
                                    }

                                    //test_date_from
                                    if (string_peice.Contains("test_date_from="))
                                    {
                                        hdn_test_date_from_8_unfiltered.Value = string_value;
                                    }
                                    //test_date_to
                                    if (string_peice.Contains("test_date_to="))
                                    {
                                        hdn_test_date_to_8_unfiltered.Value = string_value;
                                    }

                                    //test_min
                                    if (string_peice.Contains("test_min=") && string_peice.Contains("is_test_min=") == false)
                                    {
                                        hdn_test_min_8_unfiltered.Value = string_value;
                                    }
                                    //test_from
                                    if (string_peice.Contains("test_from="))
                                    {
                                        hdn_test_from_8_unfiltered.Value = string_value;
                                    }

                                    //test_to
                                    if (string_peice.Contains("test_to="))
                                    {
                                        hdn_test_to_8_unfiltered.Value = string_value;
                                    }

                                    //is_test_min=false&
                                    if (string_peice.Contains("is_test_min="))
                                    {
                                        hdn_is_test_min_8_unfiltered.Value = string_value;
                                    }

                                    //is_test_interval=then&
                                    if (string_peice.Contains("is_test_interval="))
                                    {
                                        hdn_is_test_interval_8_unfiltered.Value = string_value;
                                    }

                                    if (string_peice.Contains("test_query="))
                                    {
                                        hdn_test_query_8_unfiltered.Value = string_value;
                                    }

                                    if (string_peice.Contains("test_comments="))
                                    {
                                        hdn_test_include_comments_8_unfiltered.Value = string_value;
                                    }

                                    position = x;
                                }
                            }
                            // Refreshes the slot 8 panel. "F" rows fall out of this block without
                            // a continue, but they cannot match the "S" or "M" checks that follow.
                            update_panel_test8_unfiltered.Update();
                        }
                    }

                    //student sub
                    if (code == "S")
                    {
                        // "S" rows list one hand-picked student each, shown by name with the
                        // StudentID as the value. Setting sub switches the page to the subset view
                        // after the loop.
                        lbox_student_sub.Items.Add(new System.Web.UI.WebControls.ListItem(student_name, student_id.ToString()));
                        sub = true;
                        continue;
                    }

                    if (code == "M")
                    {
                        // For an "M" row, the CategoryItemID is the selection mode value, so it
                        // must match an item in ddl_selection. If several "M" rows exist, the last
                        // one sets the selection.
                        ddl_selection.SelectedValue = category_item_id.ToString();
                        status = true;
                        continue;
                    }
                }
            }

            // A saved student subset switches the selection to "2", shows the random placeholder
            // and hides the ranges. LoadStudents runs while lbox_student_sub already holds the
            // saved "S" rows.
            if (sub == true)
            {
                ddl_selection.SelectedValue = "2";

                ph_selection_random.Visible = true;
                LoadStudents();
                ph_selection_ranges.Visible = false;
            }


            // This check runs after the sub check, so an "M" row overrides a student subset. It
            // hides both placeholders and empties the subset list that was just filled.
            if (status == true)
            {
                ph_selection_ranges.Visible = false;
                ph_selection_random.Visible = false;
                lbox_student_sub.Items.Clear();

                // The loop runs backwards from the last index down to 1, so removing an item never
                // shifts an index still to be visited, and item 0 is kept. With three ranges,
                // items 2 and then 1 are removed, leaving only the first "F" row's entry.
                for (int a = lbox_ranges.Items.Count - 1; a >= 1; a--)
                {
                    lbox_ranges.Items.Remove(lbox_ranges.Items[a]);
                }
            }

            // Called only after every list and hidden field is filled, so ResetButtons works on
            // the fully loaded page.
            ResetButtons();
            // The report-name label is shown only on this loading path. The reset branch hides it
            // again.
            lbl_report_name_output_data.Text = ddl_reports.SelectedItem.Text;
            ph_report_name.Visible = true;

        }

        else
        {
            // A non-positive value reuses the clear button's handler, forwarding the same sender
            // and event args, then blanks the name box and reloads the default list boxes.
            btn_clear_Click(sender, e);
            txt_report_name.Text = "";
            LoadDefaultStudentListBoxes();
            ph_report_name.Visible = false;
        }
        // The main panel is refreshed on both paths, after every control change above, so a single
        // partial postback carries the loaded or reset state.
        update_panel_main.Update();
    }

}
