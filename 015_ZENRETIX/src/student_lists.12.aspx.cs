/*
 * Loads a saved student list report back into the page when a report is picked in ddl_reports. The
 * handler reads the report's detail rows in one query, adding custom field and health custom field
 * rows unless Lic_Specs.LoggedIntoDistrict() is true, and walks them in ascending
 * ListReportDetailID order. Each row goes by its CategoryCode to the column, sort, criteria,
 * hand-picked student or find controls. Criteria rows also carry a HiddenValues string that is
 * parsed into hidden fields, and the update panels holding them are refreshed. Because several
 * rows can write the same control, a later row overwrites an earlier one. Picking an item whose
 * value is zero or less resets the page to its default lists instead.
 */
using TelmeLio;
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Linq;
using System.Transactions;
using Telerik.Web.UI;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class student_lists : System.Web.UI.Page
{
  /// <summary>
  /// All of the handler's results are changes to page controls. It runs one query for the report's
  /// details, plus one more for each custom field row to check that the field still exists. Both
  /// the load branch and the reset branch are followed by update_panel_main.Update(), so the
  /// changes reach the browser on a partial postback.
  /// </summary>
  protected void ddl_reports_OnSelectedIndexChanged(object sender, EventArgs e)
  {
    // The selected item's Value must parse as an Int32, or Convert.ToInt32 throws FormatException.
    // A value of zero or less takes the else branch, which resets the page instead of loading a
    // report.
    int ListReportId = Convert.ToInt32(ddl_reports.SelectedItem.Value);
    string ListReportName = ddl_reports.SelectedItem.Text;
    // The school year is read from session and used only in the custom field check inside the
    // loop. If "schoolSpecsYear" is missing, Convert.ToInt16 on a null object returns 0, so that
    // check would match only Year = 0 rows.
    var year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

    // Runs before the branch on ListReportId, so whatever it resets is reset both when a report is
    // loaded and when the blank item is chosen. It also runs before the += appends to the custom
    // field hidden fields further down.
    ClearHiddenValues();

    if (ListReportId > 0)
    {
      // The item's display text becomes the editable report name. The same text is shown again in
      // lbl_report_name_output_data once loading finishes.
      txt_report_name.Text = ListReportName;

      string listReportDetails = "ListReportDetails";
      
      string staticStudentlistcategoryitems = "static_studentlistcategoryitems";
      // Custom field rows store CategoryItemID as CustomFieldNum + 10000. The first union, built
      // only for non-district logins, joins on that offset and labels each match with the literal
      // CategoryID 5 and the field's ColumnName. For example, a detail row with CategoryItemID
      // 10007 pairs with CustomFieldNum 7.
      string staticCustomfield = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
      // Health custom field rows use an offset of 20000 instead and get the literal CategoryID 50.
      // The union keeps only CustomFieldNum values below 10000, so CategoryItemID 20003 pairs with
      // CustomFieldNum 3.
      string staticHealthCustomfield = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_TableDescriptions");
      // The health union also inner-joins this listing table on CustomFieldNum. A health field
      // that has a description row but no listing row is therefore left out of the result
      // entirely.
      string liveHealthCustomfield = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing");

      // The base query returns each saved detail row for this report that joins to a static
      // category item. A detail row with no match in static_studentlistcategoryitems is dropped
      // here and can only come back through the custom field unions. ListReportId is an int, so
      // only its digits are concatenated into the SQL text.
      string var_sql_select = "SELECT lr.ListReportDetailID, lr.ListReportId, lr.CategoryItemID, lr.CategoryCode, ci.CategoryID, ci.CategoryItemName," +
        " lr.SelectionCriteriaFilterText, lr.HiddenValues, lr.StudentName, lr.StudentID" +
        " FROM " + listReportDetails + " lr JOIN " + staticStudentlistcategoryitems + " ci" +
        " ON lr.CategoryItemID = ci.CategoryItemID" +
        " WHERE lr.ListReportId = " + ListReportId.ToString();

      // Remove Custom Field stuff for district logins
      if (!Lic_Specs.LoggedIntoDistrict())
      {
        // Available Custom Fields
        var_sql_select = var_sql_select +

        " UNION " + 

        "SELECT lr.ListReportDetailID, lr.ListReportId, lr.CategoryItemID, lr.CategoryCode, 5 AS CategoryID, cftd.ColumnName AS CategoryItemName," +
        " lr.SelectionCriteriaFilterText, lr.HiddenValues, lr.StudentName, lr.StudentID" +
        " FROM " + listReportDetails + " lr JOIN " + staticCustomfield + " cftd" +
        " ON lr.CategoryItemID = cftd.CustomFieldNum + 10000" +
        " WHERE lr.ListReportId = " + ListReportId.ToString();

        // Avaialble Health Custom Fields
        var_sql_select = var_sql_select +

        " UNION " +

        " SELECT lr.ListReportDetailID, lr.ListReportId, lr.CategoryItemID, lr.CategoryCode, 50 AS CategoryID, chftd.ColumnName AS CategoryItemName," +
        " lr.SelectionCriteriaFilterText, lr.HiddenValues, lr.StudentName, lr.StudentID" +
        " FROM " + listReportDetails + " lr JOIN " + staticHealthCustomfield + " chftd" +
        " ON lr.CategoryItemID = chftd.CustomFieldNum + 20000 JOIN " + liveHealthCustomfield + " chftl" +
        " ON chftd.CustomFieldNum = chftl.CustomFieldNum" +
        " WHERE lr.ListReportId = " + ListReportId.ToString() +
        " AND chftd.CustomFieldNum < 10000 ";
      }

      // ORDER BY applies to the whole UNION result, and UNION also removes identical rows. The
      // ascending ListReportDetailID order sets the order in which items fill the list boxes. It
      // also decides which row's value wins when several rows write the same hidden field or
      // dropdown.
      var_sql_select = var_sql_select + " ORDER BY ListReportDetailID;";      

      // Base, custom field and health rows arrive together in one DataTable. An empty result skips
      // the loop and leaves the lists empty.
      DataTable ListReportDetailsTable = DataAccess.RunSqlQuerywithDataTable(var_sql_select);

      // All four list boxes are emptied before the loop because the rows are appended to them.
      // Without this, choosing a second report would stack its items on top of the first report's.
      lbox_selected_items.Items.Clear();
      lbox_sort.Items.Clear();
      lbox_ranges.Items.Clear();
      lbox_student_sub.Items.Clear();

      ddl_selection.SelectedItem.Value = "1";

      // The ranges panel is the default view. The random and find branches after the loop may hide
      // it again.
      ph_selection_ranges.Visible = true;
      ph_selection_random.Visible = false;

      // These flags record which selection mode the saved rows imply. They are applied only after
      // every row has been read, so the panel layout does not depend on where the S or M rows fall
      // in the order.
      bool random_selection = false;
      bool selection_by_date = false;
      // These counters make each custom field HiddenValues block run only for the first qualifying
      // criteria row of its kind. Later rows of that kind are still listed in lbox_ranges, but
      // their HiddenValues are not parsed.
      int Number_Of_Custom_Fields = 0;
      int Number_Of_Health_Custom_Fields = 0;

      for (int i = 0; i < ListReportDetailsTable.Rows.Count; i++)
      {
        
        // DBNull.ToString() gives an empty string, so a null text column becomes "". A DBNull in
        // CategoryID or CategoryItemID would instead make Convert.ToInt32 throw
        // InvalidCastException.
        string CategoryCode = ListReportDetailsTable.Rows[i]["CategoryCode"].ToString();
        int CategoryID = Convert.ToInt32(ListReportDetailsTable.Rows[i]["CategoryID"]);
        int CategoryItemID = Convert.ToInt32(ListReportDetailsTable.Rows[i]["CategoryItemID"]);
        string CategoryItemName = ListReportDetailsTable.Rows[i]["CategoryItemName"].ToString();
        string SelectionCriteriaFilterText = ListReportDetailsTable.Rows[i]["SelectionCriteriaFilterText"].ToString();
        string HiddenValues = ListReportDetailsTable.Rows[i]["HiddenValues"].ToString();
        string StudentName = ListReportDetailsTable.Rows[i]["StudentName"].ToString();
        string StudentID = ListReportDetailsTable.Rows[i]["StudentID"].ToString();

        // Do not display Custom Field selections for district enroll.
        if (Lic_Specs.LoggedIntoDistrict())
        {
          // For district logins, rows with CategoryID 5, 4 or 16 are skipped entirely. None of
          // them reach the switch, the list boxes or the hidden fields.
          if (CategoryID == 5 || CategoryID == 4 || CategoryID == 16)
          {
            continue;
          }
        }
        // Check to see if Custom Field is valid - exclude otherwise... only do this for Custom Field selections.
        if (CategoryID == 5 && CategoryItemID > 10000) // Custom Fields
        {
          // For example, CategoryItemID 10012 gives customFieldNumber 12. The check applies only
          // to CategoryID 5 with an ID above 10000, so health rows (CategoryID 50) are never
          // re-queried here.
          int customFieldNumber = Convert.ToInt32(CategoryItemID) - 10000;
          // The field counts as present if it has a description row for the session year or for
          // Year 0. UNION folds both lookups into one query, and a field found under both years
          // returns a single row when the ColumnName values match.
          var sqlString =
                "SELECT ColumnName FROM " + staticCustomfield + " WHERE CustomFieldNum = " + customFieldNumber.ToString() + " AND Year = " + year.ToString() + " " +
                "UNION " +
                "SELECT ColumnName FROM " + staticCustomfield + " WHERE CustomFieldNum = " + customFieldNumber.ToString() + " AND Year = 0;";
          var return_data = DataAccess.RunSqlQuerywithDataTable(sqlString);
          // An empty result drops the whole row: it is neither listed nor parsed. The loop then
          // moves on to the next row.
          if (return_data.Rows.Count == 0) continue;
        }

        // CategoryCode picks the destination. C fills the selected columns, O the sort order, F
        // the criteria, S the hand-picked students, and M sets the find dropdown. Any other code
        // matches no case, and the row has no effect.
        switch (CategoryCode)
        {
          // ********* TEST SCORE *********
          case "C":
            // Test score columns are not added here. The F case adds a test entry labelled "Test1:
            // " through "Test8: " plus the test name whenever it parses test_name= from a criteria
            // row's HiddenValues.
            if (CategoryItemName != "Test Score" && CategoryItemName != "Test Score 1" && CategoryItemName != "Test Score 2" &&
                CategoryItemName != "Test Score 3" && CategoryItemName != "Test Score 4" && CategoryItemName != "Test Score 5" &&
                CategoryItemName != "Test Score 6" && CategoryItemName != "Test Score 7" && CategoryItemName != "Test Score 8")
            {
              // The item's value is the CategoryItemID as text, the same key used by the sort and
              // range lists.
              lbox_selected_items.Items.Add(new RadListBoxItem(CategoryItemName, CategoryItemID.ToString()));
            }
            break;

          // ********* SORT ORDER *********
          case "O":
            // Sort items are appended in ListReportDetailID order, so lbox_sort shows them in the
            // order the detail rows were numbered.
            lbox_sort.Items.Add(new ListItem(CategoryItemName, CategoryItemID.ToString()));
            break;

          // ********* CRITERIA *********
          case "F":
            // The dropdown value is chosen by phrase matching on the saved filter text. The six
            // checks are independent ifs, so when the text contains several phrases the last
            // matching one sets the value. Text containing none of them leaves ddl_active_status
            // unchanged.
            if (CategoryItemName == "Active Status")
            {
              if (SelectionCriteriaFilterText.Contains("Include All Students")) ddl_active_status.SelectedValue = "1";
              if (SelectionCriteriaFilterText.Contains("Include Active Students Only")) ddl_active_status.SelectedValue = "2";
              if (SelectionCriteriaFilterText.Contains("Include Inactive Students Only")) ddl_active_status.SelectedValue = "3";
              if (SelectionCriteriaFilterText.Contains("Include All Adults")) ddl_active_status.SelectedValue = "4";
              if (SelectionCriteriaFilterText.Contains("Include Active Adults Only")) ddl_active_status.SelectedValue = "5";
              if (SelectionCriteriaFilterText.Contains("Include Inactive Adults")) ddl_active_status.SelectedValue = "6";
            }

            // Every criteria row adds its display text to lbox_ranges, whatever its item name. The
            // blocks after this only restore the hidden state behind that text.
            lbox_ranges.Items.Add(new ListItem(SelectionCriteriaFilterText, CategoryItemID.ToString()));

            // The health history and removal rows copy HiddenValues whole into their hidden
            // fields, with no parsing.
            if (CategoryItemName == "HHist Category")
            {
              hdn_health_history_category.Value = HiddenValues;
            }

            if (CategoryItemName == "HHist FieldA")
            {
              hdn_health_history_field_a.Value = HiddenValues;
            }

            if (CategoryItemName == "HHist FieldB")
            {
              hdn_health_history_field_b.Value = HiddenValues;
            }

            if (CategoryItemName == "Removal Reason")
            {
              hdn_removal_reason_code.Value = HiddenValues;
            }

            if (CategoryItemName == "Removal Type")
            {
              hdn_removal_type_code.Value = HiddenValues;
            }

            if (CategoryItemName == "Removal Weapon")
            {
              hdn_removal_weapon_code.Value = HiddenValues;
            }

            // ********* AGE RANGE *********
            if (CategoryItemName.Contains("Age YrMo"))
            {
              // Expects text shaped like "from <years>Y <months>M to <years>Y <months>M". For
              // example, with "from 5Y 3M to 7Y 11M", from_start_num is 5, to_start_num is 11 and
              // to_end_num is 14. If "to " appears earlier in the string, IndexOf finds that first
              // occurrence.
              int from_start_num = HiddenValues.IndexOf("from ") + 5;
              int to_start_num = HiddenValues.IndexOf("to ");
              int to_end_num = HiddenValues.IndexOf("to ") + 3;

              // The minus one drops the space before "to". In the example the length is (11 - 1) -
              // 5 = 5, giving the from part "5Y 3M".
              int length = (to_start_num - 1) - from_start_num;

              string from_hidden_value = HiddenValues.Substring(from_start_num, length); // Get the section of the hidden value that is the from
              // from_y_index points at the last digit before "Y", so the years are everything
              // before "Y" (5). Months start three characters after that digit, past "Y" and one
              // space, and run up to the character before "M" (3). Different spacing, or a missing
              // "Y" or "M", makes Substring or Convert.ToInt32 throw.
              int from_y_index = from_hidden_value.IndexOf("Y") - 1;
              int from_years = Convert.ToInt32(from_hidden_value.Substring(0, from_y_index + 1)); // Get from years
              int from_m_index = from_y_index + 3;
              int from_m_end = from_hidden_value.IndexOf("M") - 1;
              int from_months = Convert.ToInt32(from_hidden_value.Substring(from_m_index, (from_m_end - from_m_index) + 1)); // Get from months

              // The to part runs from just after "to " to the end of the string, giving "7Y 11M".
              // It is split the same way: from "7" the years are 7, and the months run from index
              // 3 to index 4, giving "11".
              int to_end_length = HiddenValues.Length - to_end_num;
              string to_hidden_value = HiddenValues.Substring(to_end_num, to_end_length); // Get the section of the hidden value that is the to
              int to_y_index = to_hidden_value.IndexOf("Y") - 1;
              int to_years = Convert.ToInt32(to_hidden_value.Substring(0, to_y_index + 1)); // Get to years
              int to_m_index = to_y_index + 3;
              int to_m_end = to_hidden_value.IndexOf("M") - 1;
              int to_months = Convert.ToInt32(to_hidden_value.Substring(to_m_index, (to_m_end - to_m_index) + 1)); // Get to months

              // The numbers are written back with their Y and M suffixes. Leading zeros in the
              // saved text are lost, so "05Y" comes back as "5Y".
              hdn_years_from.Value = from_years + "Y";
              hdn_months_from.Value = from_months + "M";

              hdn_years_to.Value = to_years + "Y";
              hdn_months_to.Value = to_months + "M";
            }

            // ********* ACTIVITY *********
            if (CategoryItemName == "Activity")
            {
              // The activity list is copied whole into its hidden field.
              hdn_activity_list.Value = HiddenValues;
            }

            // ********* COURSE SECTION *********
            if (CategoryItemName == "Course Section")
            {
              // The hidden field receives the raw list before any parsing. The parse that follows
              // only fills the local CourseSection array.
              hdn_course_section_list.Value = HiddenValues;

              if (HiddenValues.Length > 0)
              {
                // The last character is removed before splitting, so the list is expected to end
                // with one trailing separator. For example, "101X2,205X1," becomes "101X2,205X1".
                // Without the trailing character, the final entry would lose its last character
                // instead.
                string course_sect_hidden = HiddenValues.Remove(HiddenValues.Length - 1, 1);

                // arrSize is the number of comma-separated entries, for example 2 for
                // "101X2,205X1". Each entry gets one row of the two-column array.
                int arrSize = course_sect_hidden.Split(',').Length;
                int[,] CourseSection = new int[arrSize, 2];
                string[] words = course_sect_hidden.Split(',');

                for (int j = 0; j < arrSize; j++)
                {
                  string curr_set = words[j];
                  int curr_len = curr_set.Length;
                  // Each entry is split at its first "X", so "101X2" gives course "101" and
                  // section "2". An entry without "X" gives an IndexOf of -1, which makes
                  // Substring throw.
                  int i_index_num = curr_set.IndexOf("X");
                  int remainder_num = i_index_num + 1;

                  string course_val = curr_set.Substring(0, i_index_num);
                  string section_val = curr_set.Substring(remainder_num, curr_len - remainder_num);

                  // Convert.ToInt32 throws FormatException if either side is not a whole number,
                  // including an empty section after a trailing "X".
                  CourseSection[j, 0] = Convert.ToInt32(course_val);
                  CourseSection[j, 1] = Convert.ToInt32(section_val);
                }
              }
            }

            // ********* GRADE RANGE *********
            if (CategoryItemName == "Grade")
            {
              // Parses "key=value;" pairs by growing a segment one character at a time from the
              // last consumed position. As soon as the segment contains ";", the text between its
              // first "=" and that ";" is the value, and scanning restarts after it. For example,
              // "grade_from=3;grade_to=8;" yields 3 and then 8. Text after the last ";" is never
              // read.
              int grade_range_name_start_num = 0;

              // j runs up to HiddenValues.Length inclusive so the final segment can reach the end
              // of the string. An empty HiddenValues skips the loop and leaves the grade fields as
              // they were.
              for (int j = 1; j <= HiddenValues.Length; j++)
              {
                string curr_segment = HiddenValues.Substring(grade_range_name_start_num, j - grade_range_name_start_num);

                if (curr_segment.Contains(";"))
                {
                  // With no "=" in the segment, IndexOf returns -1, so value_start_num becomes 0
                  // and all the text before ";" becomes the value. Because only the first "="
                  // splits key from value, a value may contain "=" but never ";".
                  int value_start_num = curr_segment.IndexOf("=") + 1;
                  int value_end_num = curr_segment.IndexOf(";");
                  string value = curr_segment.Substring(value_start_num, value_end_num - value_start_num);

                  // Keys are matched with Contains, so the key only has to appear somewhere in the
                  // segment. Both checks run on every pair, and a pair matching neither key is
                  // consumed with no effect.
                  if (curr_segment.Contains("grade_from="))
                  {
                    hdn_grade_from.Value = value;
                  }

                  if (curr_segment.Contains("grade_to="))
                  {
                    hdn_grade_to.Value = value;
                  }

                  // Moving the start to j skips past the consumed ";", so the next segment begins
                  // at the next key.
                  grade_range_name_start_num = j;
                }
              }
            }

            // ********* GPA *********
            if (CategoryItemName == "GPA")
            {
              // Uses the same pair scanner as the grade block, with eight keys.
              int gpa_name_start_num = 0;

              for (int j = 1; j <= HiddenValues.Length; j++)
              {
                string curr_segment = HiddenValues.Substring(gpa_name_start_num, j - gpa_name_start_num);

                if (curr_segment.Contains(";"))
                {
                  int value_start_num = curr_segment.IndexOf("=") + 1;
                  int value_end_num = curr_segment.IndexOf(";");
                  string value = curr_segment.Substring(value_start_num, value_end_num - value_start_num);

                  // "is_gpa_min=" contains "gpa_min=", so the second test stops the flag's value
                  // from landing in hdn_gpa_min. The flag is stored by its own check further down.
                  if (curr_segment.Contains("gpa_min=") && !curr_segment.Contains("is_gpa_min="))
                  {
                    hdn_gpa_min.Value = value;
                  }

                  if (curr_segment.Contains("gpa_from="))
                  {
                    hdn_gpa_from.Value = value;
                  }

                  if (curr_segment.Contains("gpa_to="))
                  {
                    hdn_gpa_to.Value = value;
                  }

                  if (curr_segment.Contains("gpa_term_type="))
                  {
                    hdn_gpa_term_type.Value = value;
                  }

                  // "gpa_term_type=" does not contain "gpa_term=", because the character after
                  // "term" differs. So a term type never overwrites hdn_gpa_term.
                  if (curr_segment.Contains("gpa_term="))
                  {
                    hdn_gpa_term.Value = value;
                  }

                  if (curr_segment.Contains("gpa_type="))
                  {
                    hdn_gpa_type.Value = value;
                  }

                  if (curr_segment.Contains("is_gpa_min="))
                  {
                    hdn_is_gpa_min.Value = value;
                  }

                  if (curr_segment.Contains("is_gpa_interval="))
                  {
                    hdn_is_gpa_interval.Value = value;
                  }
                  gpa_name_start_num = j;
                }
              }

              // Calling Update on this UpdatePanel re-renders it in the current asynchronous
              // postback. Each criteria block below refreshes its own panel in the same way, and
              // only when its item name matched.
              update_panel_gpa.Update();
            }

            // ********* CREDITS *********
            if (CategoryItemName == "Num of Credits")
            {
              // Uses the same pair scanner as the grade block, with the credit keys.
              int credits_name_start_num = 0;

              for (int j = 1; j <= HiddenValues.Length; j++)
              {
                string curr_segment = HiddenValues.Substring(credits_name_start_num, j - credits_name_start_num);

                if (curr_segment.Contains(";"))
                {
                  int value_start_num = curr_segment.IndexOf("=") + 1;
                  int value_end_num = curr_segment.IndexOf(";");
                  string value = curr_segment.Substring(value_start_num, value_end_num - value_start_num);

                  // "is_credits_min=" contains "credits_min=", so this exclusion keeps the flag's
                  // value out of hdn_credits_min.
                  if (curr_segment.Contains("credits_min=") && !curr_segment.Contains("is_credits_min="))
                  {
                    hdn_credits_min.Value = value;
                  }

                  if (curr_segment.Contains("credits_from="))
                  {
                    hdn_credits_from.Value = value;
                  }

                  if (curr_segment.Contains("credits_to="))
                  {
                    hdn_credits_to.Value = value;
                  }

                  if (curr_segment.Contains("credits_term_type="))
                  {
                    hdn_credits_term_type.Value = value;
                  }

                  // "credits_term_type=" does not contain "credits_term=", so the term type and
                  // the term are stored separately.
                  if (curr_segment.Contains("credits_term="))
                  {
                    hdn_credits_term.Value = value;
                  }

                  if (curr_segment.Contains("is_credits_min="))
                  {
                    hdn_is_credits_min.Value = value;
                  }

                  credits_name_start_num = j;
                }
              }

              update_panel_credits.Update();
            }

            // ********* ABSENT *********
            if (CategoryItemName == "Days Absent")
            {
              // Daily absence pairs go into the fields ending in _a. The tardy block below parses
              // the same keys into the fields ending in _t, so one criteria row fills only the set
              // chosen by its item name.
              int absent_name_start_num = 0;

              for (int j = 1; j <= HiddenValues.Length; j++)
              {
                string curr_segment = HiddenValues.Substring(absent_name_start_num, j - absent_name_start_num);

                if (curr_segment.Contains(";"))
                {
                  int value_start_num = curr_segment.IndexOf("=") + 1;
                  int value_end_num = curr_segment.IndexOf(";");
                  string value = curr_segment.Substring(value_start_num, value_end_num - value_start_num);

                  if (curr_segment.Contains("day_from="))
                  {
                    hdn_daynumber_from_a.Value = value;
                  }

                  if (curr_segment.Contains("day_to="))
                  {
                    hdn_daynumber_to_a.Value = value;
                  }

                  // The excused or unexcused choice, the comparison type and the comparison number
                  // are stored exactly as saved, without conversion.
                  if (curr_segment.Contains("excused_unexcused="))
                  {
                    hdn_excused_unexcused_a.Value = value;
                  }

                  if (curr_segment.Contains("compare_type="))
                  {
                    hdn_compare_type_a.Value = value;
                  }

                  if (curr_segment.Contains("compare_number="))
                  {
                    hdn_compare_number_a.Value = value;
                  }

                  absent_name_start_num = j;
                }
              }

              update_panel_absent.Update();
            }
            // ********* TARDY *********
            if (CategoryItemName == "Days Tardy")
            {
              // Same keys as the absent block, stored in the _t fields and refreshed through the
              // tardy panel.
              int tardy_name_start_num = 0;

              for (int j = 1; j <= HiddenValues.Length; j++)
              {
                string curr_segment = HiddenValues.Substring(tardy_name_start_num, j - tardy_name_start_num);

                if (curr_segment.Contains(";"))
                {
                  int value_start_num = curr_segment.IndexOf("=") + 1;
                  int value_end_num = curr_segment.IndexOf(";");
                  string value = curr_segment.Substring(value_start_num, value_end_num - value_start_num);

                  if (curr_segment.Contains("day_from="))
                  {
                    hdn_daynumber_from_t.Value = value;
                  }

                  if (curr_segment.Contains("day_to="))
                  {
                    hdn_daynumber_to_t.Value = value;
                  }

                  if (curr_segment.Contains("excused_unexcused="))
                  {
                    hdn_excused_unexcused_t.Value = value;
                  }

                  if (curr_segment.Contains("compare_type="))
                  {
                    hdn_compare_type_t.Value = value;
                  }

                  if (curr_segment.Contains("compare_number="))
                  {
                    hdn_compare_number_t.Value = value;
                  }

                  tardy_name_start_num = j;
                }
              }

              update_panel_tardy.Update();
            }

            // ********* PERIOD ABSENT *********
            if (CategoryItemName == "Absences")
            {
              // "Absences" fills the period fields ending in _a. "Tardies" and "Absences/Tardies"
              // below fill _t and _b. All three read the same key set, which adds reason_list,
              // period_amount, period_to_check, number_of_periods and select_all to the daily
              // keys.
              int period_absent_start_num = 0;

              for (int j = 1; j <= HiddenValues.Length; j++)
              {
                string curr_segment = HiddenValues.Substring(period_absent_start_num, j - period_absent_start_num);

                if (curr_segment.Contains(";"))
                {
                  int value_start_num = curr_segment.IndexOf("=") + 1;
                  int value_end_num = curr_segment.IndexOf(";");
                  string value = curr_segment.Substring(value_start_num, value_end_num - value_start_num);

                  if (curr_segment.Contains("day_from="))
                  {
                    hdn_period_daynumber_from_a.Value = value;
                  }

                  if (curr_segment.Contains("day_to="))
                  {
                    hdn_period_daynumber_to_a.Value = value;
                  }

                  if (curr_segment.Contains("reason_list="))
                  {
                    hdn_period_reason_list_a.Value = value;
                  }

                  if (curr_segment.Contains("excused_unexcused="))
                  {
                    hdn_period_excused_unexcused_a.Value = value;
                  }

                  if (curr_segment.Contains("compare_type="))
                  {
                    hdn_period_compare_type_a.Value = value;
                  }

                  if (curr_segment.Contains("compare_number="))
                  {
                    hdn_period_compare_number_a.Value = value;
                  }

                  // None of these period keys contains another key from this block, so each pair
                  // sets at most one field.
                  if (curr_segment.Contains("period_amount="))
                  {
                    hdn_period_amount_a.Value = value;
                  }

                  if (curr_segment.Contains("period_to_check="))
                  {
                    hdn_period_to_check_a.Value = value;
                  }

                  if (curr_segment.Contains("number_of_periods="))
                  {
                    hdn_period_number_of_periods_a.Value = value;
                  }

                  if (curr_segment.Contains("select_all="))
                  {
                    hdn_period_select_all_a.Value = value;
                  }

                  period_absent_start_num = j;
                }
              }

              update_panel_period_absent.Update();
            }

            // ********* PERIOD TARDY *********
            if (CategoryItemName == "Tardies")
            {
              // Period tardies reuse the period absence parser and write the fields ending in _t.
              int period_tardy_start_num = 0;

              for (int j = 1; j <= HiddenValues.Length; j++)
              {
                string curr_segment = HiddenValues.Substring(period_tardy_start_num, j - period_tardy_start_num);

                if (curr_segment.Contains(";"))
                {
                  int value_start_num = curr_segment.IndexOf("=") + 1;
                  int value_end_num = curr_segment.IndexOf(";");
                  string value = curr_segment.Substring(value_start_num, value_end_num - value_start_num);

                  if (curr_segment.Contains("day_from="))
                  {
                    hdn_period_daynumber_from_t.Value = value;
                  }

                  if (curr_segment.Contains("day_to="))
                  {
                    hdn_period_daynumber_to_t.Value = value;
                  }

                  if (curr_segment.Contains("reason_list="))
                  {
                    hdn_period_reason_list_t.Value = value;
                  }

                  if (curr_segment.Contains("excused_unexcused="))
                  {
                    hdn_period_excused_unexcused_t.Value = value;
                  }

                  if (curr_segment.Contains("compare_type="))
                  {
                    hdn_period_compare_type_t.Value = value;
                  }

                  if (curr_segment.Contains("compare_number="))
                  {
                    hdn_period_compare_number_t.Value = value;
                  }

                  if (curr_segment.Contains("period_amount="))
                  {
                    hdn_period_amount_t.Value = value;
                  }

                  if (curr_segment.Contains("period_to_check="))
                  {
                    hdn_period_to_check_t.Value = value;
                  }

                  if (curr_segment.Contains("number_of_periods="))
                  {
                    hdn_period_number_of_periods_t.Value = value;
                  }

                  if (curr_segment.Contains("select_all="))
                  {
                    hdn_period_select_all_t.Value = value;
                  }

                  period_tardy_start_num = j;
                }
              }

              update_panel_period_tardy.Update();
            }

            // ********* PERIOD BOTH *********
            if (CategoryItemName == "Absences/Tardies")
            {
              // The combined absence and tardy criterion reuses the same parser and writes the
              // fields ending in _b.
              int period_both_start_num = 0;

              for (int j = 1; j <= HiddenValues.Length; j++)
              {
                string curr_segment = HiddenValues.Substring(period_both_start_num, j - period_both_start_num);

                if (curr_segment.Contains(";"))
                {
                  int value_start_num = curr_segment.IndexOf("=") + 1;
                  int value_end_num = curr_segment.IndexOf(";");
                  string value = curr_segment.Substring(value_start_num, value_end_num - value_start_num);

                  if (curr_segment.Contains("day_from="))
                  {
                    hdn_period_daynumber_from_b.Value = value;
                  }

                  if (curr_segment.Contains("day_to="))
                  {
                    hdn_period_daynumber_to_b.Value = value;
                  }

                  if (curr_segment.Contains("reason_list="))
                  {
                    hdn_period_reason_list_b.Value = value;
                  }

                  if (curr_segment.Contains("excused_unexcused="))
                  {
                    hdn_period_excused_unexcused_b.Value = value;
                  }

                  if (curr_segment.Contains("compare_type="))
                  {
                    hdn_period_compare_type_b.Value = value;
                  }

                  if (curr_segment.Contains("compare_number="))
                  {
                    hdn_period_compare_number_b.Value = value;
                  }

                  if (curr_segment.Contains("period_amount="))
                  {
                    hdn_period_amount_b.Value = value;
                  }

                  if (curr_segment.Contains("period_to_check="))
                  {
                    hdn_period_to_check_b.Value = value;
                  }

                  if (curr_segment.Contains("number_of_periods="))
                  {
                    hdn_period_number_of_periods_b.Value = value;
                  }

                  if (curr_segment.Contains("select_all="))
                  {
                    hdn_period_select_all_b.Value = value;
                  }

                  period_both_start_num = j;
                }
              }

              update_panel_period_both.Update();
            }

            // ********* ENROLLMENT STATUS *********
            // ********* ONLY USING FOR ACTIVE on DATE *********
            if (CategoryItemName == "EH Status")
            {
              // Only the text between the first "=" and the first ";" is kept, so "x=abc;y=1;"
              // yields "abc" and any later pairs are ignored. A string with no ";", including an
              // empty one, gives a negative length, and Substring throws
              // ArgumentOutOfRangeException.
              int enroll_status_start_num = HiddenValues.IndexOf("=") + 1;
              int enroll_status_end_num = HiddenValues.IndexOf(";");
              string enroll_status = HiddenValues.Substring(enroll_status_start_num, enroll_status_end_num - enroll_status_start_num);

              hdn_enroll_effective_date.Value = enroll_status;

              update_panel_enroll.Update();
            }

            
            // ********* TEST UNFILTERED 1 *********
            if (CategoryItemName == "Test Score 1" || CategoryItemName == "Test Score")
            {
              // "Test Score" without a number shares slot 1 with "Test Score 1". A report holding
              // both keeps whichever comes later in ListReportDetailID order. Parsing uses the
              // same pair scanner as the grade block.
              int test_start_num = 0;

              for (int j = 1; j <= HiddenValues.Length; j++)
              {
                string curr_segment = HiddenValues.Substring(test_start_num, j - test_start_num);

                if (curr_segment.Contains(";"))
                {
                  int value_start_num = curr_segment.IndexOf("=") + 1;
                  int value_end_num = curr_segment.IndexOf(";");
                  string value = curr_segment.Substring(value_start_num, value_end_num - value_start_num);

                  if (curr_segment.Contains("test_name="))
                  {
                    hdn_test_name_1_unfiltered.Value = value;
                    // The test name also labels the column: the entry text is "Test1: " plus the
                    // name, and its value is the row's CategoryItemID. A HiddenValues string
                    // containing test_name= twice would add two entries.
                    lbox_selected_items.Items.Add(new RadListBoxItem("Test1: " + value, CategoryItemID.ToString()));
                  }

                  if (curr_segment.Contains("test_id="))
                  {
                    hdn_test_id_1_unfiltered.Value = value;
                  }

                  // "test_grade_from=" and "test_date_from=" do not contain "test_from=", so these
                  // checks never fire for the same pair. The same holds for the three "_to=" keys.
                  if (curr_segment.Contains("test_grade_from="))
                  {
                    hdn_test_grade_from_1_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_grade_to="))
                  {
                    hdn_test_grade_to_1_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_date_from="))
                  {
                    hdn_test_date_from_1_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_date_to="))
                  {
                    hdn_test_date_to_1_unfiltered.Value = value;
                  }

                  // "is_test_min=" contains "test_min=", which is why the flag is excluded here.
                  // The flag is stored by its own check below.
                  if (curr_segment.Contains("test_min=") && !curr_segment.Contains("is_test_min="))
                  {
                    hdn_test_min_1_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_from="))
                  {
                    hdn_test_from_1_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_to="))
                  {
                    hdn_test_to_1_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("is_test_min="))
                  {
                    hdn_is_test_min_1_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("is_test_interval="))
                  {
                    hdn_is_test_interval_1_unfiltered.Value = value;
                  }

                  // A saved query may contain "=" because only the first "=" separates key from
                  // value. Any ";" inside it ends the value early.
                  if (curr_segment.Contains("test_query="))
                  {
                    hdn_test_query_1_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_comments="))
                  {
                    hdn_test_include_comments_1_unfiltered.Value = value;
                  }

                  test_start_num = j;
                }
              }

              // The slot 1 panel is refreshed only when this row was a slot 1 test.
              update_panel_test1_unfiltered.Update();
            }
            
            // ********* TEST UNFILTERED 2 *********
            if (CategoryItemName == "Test Score 2")
            {
              // Slots 2 through 8 repeat the slot 1 parser key for key. Each writes its own
              // numbered hidden fields, adds its own "TestN: " entry and refreshes its own panel.
              int test_start_num = 0;

              for (int j = 1; j <= HiddenValues.Length; j++)
              {
                string curr_segment = HiddenValues.Substring(test_start_num, j - test_start_num);

                if (curr_segment.Contains(";"))
                {
                  int value_start_num = curr_segment.IndexOf("=") + 1;
                  int value_end_num = curr_segment.IndexOf(";");
                  string value = curr_segment.Substring(value_start_num, value_end_num - value_start_num);

                  if (curr_segment.Contains("test_name="))
                  {
                    hdn_test_name_2_unfiltered.Value = value;
                    // The "Test2: " prefix tells this entry apart from the other slots in
                    // lbox_selected_items.
                    lbox_selected_items.Items.Add(new RadListBoxItem("Test2: " + value, CategoryItemID.ToString()));
                  }

                  if (curr_segment.Contains("test_id="))
                  {
                    hdn_test_id_2_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_grade_from="))
                  {
                    hdn_test_grade_from_2_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_grade_to="))
                  {
                    hdn_test_grade_to_2_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_date_from="))
                  {
                    hdn_test_date_from_2_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_date_to="))
                  {
                    hdn_test_date_to_2_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_min=") && !curr_segment.Contains("is_test_min="))
                  {
                    hdn_test_min_2_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_from="))
                  {
                    hdn_test_from_2_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_to="))
                  {
                    hdn_test_to_2_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("is_test_min="))
                  {
                    hdn_is_test_min_2_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("is_test_interval="))
                  {
                    hdn_is_test_interval_2_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_query="))
                  {
                    hdn_test_query_2_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_comments="))
                  {
                    hdn_test_include_comments_2_unfiltered.Value = value;
                  }

                  test_start_num = j;
                }
              }

              update_panel_test2_unfiltered.Update();
            }
            
            // ********* TEST UNFILTERED 3 *********
            if (CategoryItemName == "Test Score 3")
            {
              // Slot 3 writes the _3_unfiltered fields and labels its column "Test3: ".
              int test_start_num = 0;

              for (int j = 1; j <= HiddenValues.Length; j++)
              {
                string curr_segment = HiddenValues.Substring(test_start_num, j - test_start_num);

                if (curr_segment.Contains(";"))
                {
                  int value_start_num = curr_segment.IndexOf("=") + 1;
                  int value_end_num = curr_segment.IndexOf(";");
                  string value = curr_segment.Substring(value_start_num, value_end_num - value_start_num);

                  if (curr_segment.Contains("test_name="))
                  {
                    hdn_test_name_3_unfiltered.Value = value;
                    lbox_selected_items.Items.Add(new RadListBoxItem("Test3: " + value, CategoryItemID.ToString()));
                  }

                  if (curr_segment.Contains("test_id="))
                  {
                    hdn_test_id_3_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_grade_from="))
                  {
                    hdn_test_grade_from_3_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_grade_to="))
                  {
                    hdn_test_grade_to_3_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_date_from="))
                  {
                    hdn_test_date_from_3_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_date_to="))
                  {
                    hdn_test_date_to_3_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_min=") && !curr_segment.Contains("is_test_min="))
                  {
                    hdn_test_min_3_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_from="))
                  {
                    hdn_test_from_3_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_to="))
                  {
                    hdn_test_to_3_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("is_test_min="))
                  {
                    hdn_is_test_min_3_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("is_test_interval="))
                  {
                    hdn_is_test_interval_3_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_query="))
                  {
                    hdn_test_query_3_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_comments="))
                  {
                    hdn_test_include_comments_3_unfiltered.Value = value;
                  }

                  test_start_num = j;
                }
              }

              update_panel_test3_unfiltered.Update();
            }
            
            // ********* TEST UNFILTERED 4 *********
            if (CategoryItemName == "Test Score 4")
            {
              // Slot 4 writes the _4_unfiltered fields and labels its column "Test4: ".
              int test_start_num = 0;

              for (int j = 1; j <= HiddenValues.Length; j++)
              {
                string curr_segment = HiddenValues.Substring(test_start_num, j - test_start_num);

                if (curr_segment.Contains(";"))
                {
                  int value_start_num = curr_segment.IndexOf("=") + 1;
                  int value_end_num = curr_segment.IndexOf(";");
                  string value = curr_segment.Substring(value_start_num, value_end_num - value_start_num);

                  if (curr_segment.Contains("test_name="))
                  {
                    hdn_test_name_4_unfiltered.Value = value;
                    lbox_selected_items.Items.Add(new RadListBoxItem("Test4: " + value, CategoryItemID.ToString()));
                  }

                  if (curr_segment.Contains("test_id="))
                  {
                    hdn_test_id_4_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_grade_from="))
                  {
                    hdn_test_grade_from_4_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_grade_to="))
                  {
                    hdn_test_grade_to_4_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_date_from="))
                  {
                    hdn_test_date_from_4_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_date_to="))
                  {
                    hdn_test_date_to_4_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_min=") && !curr_segment.Contains("is_test_min="))
                  {
                    hdn_test_min_4_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_from="))
                  {
                    hdn_test_from_4_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_to="))
                  {
                    hdn_test_to_4_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("is_test_min="))
                  {
                    hdn_is_test_min_4_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("is_test_interval="))
                  {
                    hdn_is_test_interval_4_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_query="))
                  {
                    hdn_test_query_4_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_comments="))
                  {
                    hdn_test_include_comments_4_unfiltered.Value = value;
                  }

                  test_start_num = j;
                }
              }

              update_panel_test4_unfiltered.Update();
            }
            
            // ********* TEST UNFILTERED 5 *********
            if (CategoryItemName == "Test Score 5")
            {
              // Slot 5 writes the _5_unfiltered fields and labels its column "Test5: ".
              int test_start_num = 0;

              for (int j = 1; j <= HiddenValues.Length; j++)
              {
                string curr_segment = HiddenValues.Substring(test_start_num, j - test_start_num);

                if (curr_segment.Contains(";"))
                {
                  int value_start_num = curr_segment.IndexOf("=") + 1;
                  int value_end_num = curr_segment.IndexOf(";");
                  string value = curr_segment.Substring(value_start_num, value_end_num - value_start_num);

                  if (curr_segment.Contains("test_name="))
                  {
                    hdn_test_name_5_unfiltered.Value = value;
                    lbox_selected_items.Items.Add(new RadListBoxItem("Test5: " + value, CategoryItemID.ToString()));
                  }

                  if (curr_segment.Contains("test_id="))
                  {
                    hdn_test_id_5_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_grade_from="))
                  {
                    hdn_test_grade_from_5_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_grade_to="))
                  {
                    hdn_test_grade_to_5_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_date_from="))
                  {
                    hdn_test_date_from_5_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_date_to="))
                  {
                    hdn_test_date_to_5_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_min=") && !curr_segment.Contains("is_test_min="))
                  {
                    hdn_test_min_5_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_from="))
                  {
                    hdn_test_from_5_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_to="))
                  {
                    hdn_test_to_5_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("is_test_min="))
                  {
                    hdn_is_test_min_5_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("is_test_interval="))
                  {
                    hdn_is_test_interval_5_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_query="))
                  {
                    hdn_test_query_5_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_comments="))
                  {
                    hdn_test_include_comments_5_unfiltered.Value = value;
                  }

                  test_start_num = j;
                }
              }

              update_panel_test5_unfiltered.Update();
            }
            
            // ********* TEST UNFILTERED 6 *********
            if (CategoryItemName == "Test Score 6")
            {
              // Slot 6 writes the _6_unfiltered fields and labels its column "Test6: ".
              int test_start_num = 0;

              for (int j = 1; j <= HiddenValues.Length; j++)
              {
                string curr_segment = HiddenValues.Substring(test_start_num, j - test_start_num);

                if (curr_segment.Contains(";"))
                {
                  int value_start_num = curr_segment.IndexOf("=") + 1;
                  int value_end_num = curr_segment.IndexOf(";");
                  string value = curr_segment.Substring(value_start_num, value_end_num - value_start_num);

                  if (curr_segment.Contains("test_name="))
                  {
                    hdn_test_name_6_unfiltered.Value = value;
                    lbox_selected_items.Items.Add(new RadListBoxItem("Test6: " + value, CategoryItemID.ToString()));
                  }

                  if (curr_segment.Contains("test_id="))
                  {
                    hdn_test_id_6_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_grade_from="))
                  {
                    hdn_test_grade_from_6_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_grade_to="))
                  {
                    hdn_test_grade_to_6_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_date_from="))
                  {
                    hdn_test_date_from_6_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_date_to="))
                  {
                    hdn_test_date_to_6_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_min=") && !curr_segment.Contains("is_test_min="))
                  {
                    hdn_test_min_6_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_from="))
                  {
                    hdn_test_from_6_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_to="))
                  {
                    hdn_test_to_6_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("is_test_min="))
                  {
                    hdn_is_test_min_6_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("is_test_interval="))
                  {
                    hdn_is_test_interval_6_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_query="))
                  {
                    hdn_test_query_6_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_comments="))
                  {
                    hdn_test_include_comments_6_unfiltered.Value = value;
                  }

                  test_start_num = j;
                }
              }

              update_panel_test6_unfiltered.Update();
            }
            
            // ********* TEST UNFILTERED 7 *********
            if (CategoryItemName == "Test Score 7")
            {
              // Slot 7 writes the _7_unfiltered fields and labels its column "Test7: ".
              int test_start_num = 0;

              for (int j = 1; j <= HiddenValues.Length; j++)
              {
                string curr_segment = HiddenValues.Substring(test_start_num, j - test_start_num);

                if (curr_segment.Contains(";"))
                {
                  int value_start_num = curr_segment.IndexOf("=") + 1;
                  int value_end_num = curr_segment.IndexOf(";");
                  string value = curr_segment.Substring(value_start_num, value_end_num - value_start_num);

                  if (curr_segment.Contains("test_name="))
                  {
                    hdn_test_name_7_unfiltered.Value = value;
                    lbox_selected_items.Items.Add(new RadListBoxItem("Test7: " + value, CategoryItemID.ToString()));
                  }

                  if (curr_segment.Contains("test_id="))
                  {
                    hdn_test_id_7_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_grade_from="))
                  {
                    hdn_test_grade_from_7_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_grade_to="))
                  {
                    hdn_test_grade_to_7_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_date_from="))
                  {
                    hdn_test_date_from_7_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_date_to="))
                  {
                    hdn_test_date_to_7_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_min=") && !curr_segment.Contains("is_test_min="))
                  {
                    hdn_test_min_7_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_from="))
                  {
                    hdn_test_from_7_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_to="))
                  {
                    hdn_test_to_7_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("is_test_min="))
                  {
                    hdn_is_test_min_7_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("is_test_interval="))
                  {
                    hdn_is_test_interval_7_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_query="))
                  {
                    hdn_test_query_7_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_comments="))
                  {
                    hdn_test_include_comments_7_unfiltered.Value = value;
                  }

                  test_start_num = j;
                }
              }

              update_panel_test7_unfiltered.Update();
            }

            // ********* TEST UNFILTERED 8 *********
            if (CategoryItemName == "Test Score 8")
            {
              // Slot 8 writes the _8_unfiltered fields and labels its column "Test8: ".
              int test_start_num = 0;

              for (int j = 1; j <= HiddenValues.Length; j++)
              {
                string curr_segment = HiddenValues.Substring(test_start_num, j - test_start_num);

                if (curr_segment.Contains(";"))
                {
                  int value_start_num = curr_segment.IndexOf("=") + 1;
                  int value_end_num = curr_segment.IndexOf(";");
                  string value = curr_segment.Substring(value_start_num, value_end_num - value_start_num);

                  if (curr_segment.Contains("test_name="))
                  {
                    hdn_test_name_8_unfiltered.Value = value;
                    lbox_selected_items.Items.Add(new RadListBoxItem("Test8: " + value, CategoryItemID.ToString()));
                  }

                  if (curr_segment.Contains("test_id="))
                  {
                    hdn_test_id_8_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_grade_from="))
                  {
                    hdn_test_grade_from_8_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_grade_to="))
                  {
                    hdn_test_grade_to_8_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_date_from="))
                  {
                    hdn_test_date_from_8_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_date_to="))
                  {
                    hdn_test_date_to_8_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_min=") && !curr_segment.Contains("is_test_min="))
                  {
                    hdn_test_min_8_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_from="))
                  {
                    hdn_test_from_8_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_to="))
                  {
                    hdn_test_to_8_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("is_test_min="))
                  {
                    hdn_is_test_min_8_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("is_test_interval="))
                  {
                    hdn_is_test_interval_8_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_query="))
                  {
                    hdn_test_query_8_unfiltered.Value = value;
                  }

                  if (curr_segment.Contains("test_comments="))
                  {
                    hdn_test_include_comments_8_unfiltered.Value = value;
                  }

                  test_start_num = j;
                }
              }

              update_panel_test8_unfiltered.Update();
            }

            // ********* HEALTH CUSTOM fIELD *********
            if (CategoryItemID >= 20000 && Number_Of_Health_Custom_Fields == 0)
            {
              // Runs for the first criteria row with a CategoryItemID of 20000 or more, whatever
              // its item name. HiddenValues is a "^"-separated list, and empty pieces, such as the
              // one after a trailing "^", are skipped.
              foreach (string element in HiddenValues.Split('^')) 
              {
                if (!string.IsNullOrEmpty(element))
                {
                  // The choice number is the text from the fixed offset 15 up to ";Data". For
                  // example, if ";Data" starts at index 17, the number is the two characters at 15
                  // and 16. An element without ";Data", or one where it starts before index 15,
                  // makes Substring throw.
                  int first_choice_start = 15;
                  int first_choice_end = element.IndexOf(";Data");
                  string first_choice = element.Substring(first_choice_start, first_choice_end - first_choice_start);

                  // The text starts right after "DataField=" (10 characters) and stops one
                  // character before the end of the element. For example, an element ending
                  // "DataField=Yes;" yields "Yes".
                  int first_choice_start_text = element.IndexOf("DataField=") + 10;
                  string first_choice_text = element.Substring(first_choice_start_text, element.Length - (first_choice_start_text + 1));

                  // Both hidden fields are appended to, with each value followed by "^", which
                  // keeps the two lists aligned by position. For example, two elements give
                  // numbers "a^b^" and texts "x^y^".
                  hdn_health_custom_field_choice_num.Value += first_choice + "^";
                  hdn_health_custom_field_choice_one.Value += first_choice_text + "^";
                 
                }
              }
              // Incrementing after the loop stops any later health row from parsing its
              // HiddenValues into these fields.
              Number_Of_Health_Custom_Fields++;
            }

            // ********* CUSTOM FIELDS *********
            if (CategoryItemID >= 10000 && CategoryItemID <= 20000 && Number_Of_Custom_Fields == 0)
            {
              // Same parsing as the health block, into the custom field hidden fields, for
              // CategoryItemID values from 10000 through 20000 inclusive. It is also limited to
              // the first such row.
              foreach (string element in HiddenValues.Split('^'))
              {
                if (!string.IsNullOrEmpty(element))
                {
                  int first_choice_start = 15;
                  int first_choice_end = element.IndexOf(";Data");
                  string first_choice = element.Substring(first_choice_start, first_choice_end - first_choice_start);

                  int first_choice_start_text = element.IndexOf("DataField=") + 10;
                  string first_choice_text = element.Substring(first_choice_start_text, element.Length - (first_choice_start_text + 1));

                  hdn_custom_field_choice_num.Value += first_choice + "^";
                  hdn_custom_field_choice_one.Value += first_choice_text + "^";
                }
              }
              // After the first custom field row, later ones are listed in lbox_ranges but not
              // parsed.
              Number_Of_Custom_Fields++;
            }
            break;

          // ********* RANDOM SELECTION *********
          case "S":
            // Each S row adds one student, keyed by StudentID. It also marks the report as a
            // random selection for the step after the loop.
            lbox_student_sub.Items.Add(new ListItem(StudentName, StudentID.ToString()));
            random_selection = true;
            break;

          // ********* FIND ********* 
          case "M":
            
            // For a find row, the CategoryItemID itself is the dropdown value to select. The flag
            // set next hides both selection panels after the loop.
            ddl_selection.SelectedValue = CategoryItemID.ToString();
            selection_by_date = true;
            break;
        }
      }

      // ********* LOAD STUDENT SUB LIST *********
      if (random_selection == true)
      {
        // Random selection switches the dropdown to value 2, shows the student panel, calls
        // LoadStudents, and then hides the ranges panel.
        ddl_selection.SelectedValue = "2";
        ph_selection_random.Visible = true;
        LoadStudents();
        ph_selection_ranges.Visible = false;
      }

      // This runs after the random branch, so a report with both S and M rows ends in find mode.
      // Both panels are hidden and the hand-picked students are removed.
      if (selection_by_date == true)
      {
        ph_selection_ranges.Visible = false;
        ph_selection_random.Visible = false;
        lbox_student_sub.Items.Clear();

        // Walking backwards removes every range except the one at index 0, without shifting the
        // indexes still to be visited. With zero or one item the loop does nothing.
        for (int m = lbox_ranges.Items.Count - 1; m >= 1; m--)
        {
          lbox_ranges.Items.Remove(lbox_ranges.Items[m]);
        }
      }
      
      // ********* DISABLE BUTTONS THAT ARE NOT SELECTED *********
      ResetButtons();

      // ********* SHOW REPORT NAME *********
      lbl_report_name_output_data.Text = ddl_reports.SelectedItem.Text;
      // The report name panel is shown only after a report was loaded. The blank item's branch
      // hides it.
      ph_report_name.Visible = true;
    }
    else // ********* VIEW BLANK SQUARE *********
    {
      // Choosing the blank item reuses the clear button's handler with this event's sender and
      // arguments. The page is then given an empty name and the default list box contents.
      btn_clear_Click(sender, e);

      txt_report_name.Text = "";

      // The default list boxes are loaded after the clear handler runs, so they are what remains
      // on the page.
      LoadDefaultStudentListBoxes();

      // Hiding the name panel here undoes the panel shown by an earlier report load.
      // update_panel_main.Update(), which follows both branches, then sends the reset page.
      ph_report_name.Visible = false;
    }

    // ********* NEW UPDATE PANEL UPDATE *********
    update_panel_main.Update();
  }
}
