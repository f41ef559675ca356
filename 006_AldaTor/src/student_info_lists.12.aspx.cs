/*
 * Builds and deletes saved student list reports on a page that keeps its state in list boxes,
 * hidden fields, a report dropdown and two update panels. The delete handler removes one report's
 * detail rows and its header row in a single transaction call, then reloads the dropdown and
 * resets the list boxes and buttons. LoadStudentListDataTable turns the page's current choices
 * into a DataTable of string columns and passes it to
 * Student_lists.LoadStudentListReportToBeEmailed to get the report rows. The table holds one row
 * per chosen display column, one row per sort column, and then the rows for the chosen selection
 * type. Each row is resolved against a category lookup built from a static table and two
 * per-building custom field tables. Removing a column from lbox_selected_items also removes the
 * filter with the same value from lbox_ranges.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Classroom.v1;
using Google.Apis.Classroom.v1.Data;
using Google.Apis.Services;
using iTextSharp.text;
using iTextSharp.text.html.simpleparser;
using iTextSharp.text.pdf;
using Telerik.Web.UI;
using GalmeNia;
using TelmeLio;
using Student_lists = BririVio.Student_lists;

public partial class student_info_lists : System.Web.UI.Page
{   
    /// <summary>
    /// Deletes the report chosen in ddl_reports. When the entry at index 0 is selected, nothing is
    /// deleted or refreshed. The two DELETE statements are joined into one string and sent in a
    /// single RunNonQueryTransaction call, with the ListReportDetails rows removed before the
    /// ListReports row they belong to. Example: selected value 42 gives "DELETE FROM
    /// ListReportDetails WHERE ListReportID = 42;DELETE FROM ListReports WHERE ListReportID = 42;".
    /// </summary>
    protected void btn_delete_report_Click(object sender, EventArgs e)
    {
        // The table names are fixed locals concatenated into both statements. The ID is an int by
        // the time it is concatenated, so the SQL receives its formatted integer text.
        string listReportTable = "ListReports";
        string listReportDetailsTable = "ListReportDetails";
        if (ddl_reports.SelectedIndex > 0)
        {
            // Convert.ToInt32 throws a FormatException if the selected value is not an integer,
            // and that happens before any SQL is built or run.
            int list_report_id = Convert.ToInt32(ddl_reports.SelectedValue);
            string sql1 = "DELETE FROM " + listReportDetailsTable + " WHERE ListReportID = " + list_report_id + ";";
            string sql2 = "DELETE FROM " + listReportTable + " WHERE ListReportID = " + list_report_id + ";";
            TelmeLio.DataAccess.RunNonQueryTransaction(sql1 + sql2);

            // Reload the report dropdown and clear the listboxes
            LoadListReports();
            // After the dropdown is reloaded without the removed report, the list boxes and
            // buttons go back to their starting state.
            LoadDefaultStudentListBoxes();
            ResetButtons();
            // Update is called on each panel so both are re-rendered in the partial postback
            // response.
            update_panel_main.Update();  // Refresh the ListBox
            update_panel_top.Update();  // Refresh the ListBox
        }
    }

    
    /// <summary>
    /// Describes the current list as rows in an in-memory table, has Student_lists build the report
    /// from it, and returns that report. Rows are added in a fixed order: display columns (code
    /// "C"), then sort columns (code "O"), then the rows for the selection type. Within each group,
    /// rows follow list box order. If a list box value has no match in the category lookup,
    /// indexing displayColumnRows[0] throws an IndexOutOfRangeException, which stops the whole
    /// build.
    /// </summary>
    protected DataTable LoadStudentListDataTable()
    {
        // Preparing the dataTable that will hold the list.
        DataTable listDataTable = new DataTable();
        // Adding the columns to the DataTable.
        DataColumn dataColumn;

        // All ten columns are typed System.String. Int values assigned later, such as category
        // item 25 or 7, are therefore stored as their text, for example "25".
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "ListReportDetailID";
        listDataTable.Columns.Add(dataColumn);

        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "ListReportId";
        listDataTable.Columns.Add(dataColumn);

        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "CategoryItemID";
        listDataTable.Columns.Add(dataColumn);

        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "CategoryCode";
        listDataTable.Columns.Add(dataColumn);

        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "CategoryID";
        listDataTable.Columns.Add(dataColumn);

        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "CategoryItemName";
        listDataTable.Columns.Add(dataColumn);

        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "SelectionCriteriaFilterText";
        listDataTable.Columns.Add(dataColumn);

        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        // Holds the packed filter parameters built in the selection-type switch. Rows that are not
        // type-1 filter rows leave it DBNull.
        dataColumn.ColumnName = "HiddenValues";
        listDataTable.Columns.Add(dataColumn);

        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        // StudentName and StudentID are only filled by selection type 2.
        dataColumn.ColumnName = "StudentName";
        listDataTable.Columns.Add(dataColumn);

        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "StudentID";
        listDataTable.Columns.Add(dataColumn);
        // Every result placeholder is hidden before the new build, so none stays visible from an
        // earlier postback. DisplayPlaceholdersIfNecessary gets the new result at the end of this
        // method.
        ResetPlaceholders();

        string staticListItemCategoryItemsTable = "static_studentlistcategoryitems";
        
        // Both custom field table names are resolved through GetABuildingNumTablename instead of
        // being fixed strings like the static items table.
        string cf_table_name = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
        string hcf_table_name = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_TableDescriptions");
        // Builds one lookup of CategoryItemID, CategoryID and CategoryItemName. Custom fields are
        // shifted into their own ID ranges: CustomFieldNum 3 becomes 10003 with CategoryID 5, and
        // health field number 3 becomes 20003 with CategoryID 50. In a UNION the column names come
        // from the first SELECT, so the third SELECT's 'Custom Health Fields' literal lands in
        // CategoryItemName for every health field. UNION without ALL drops exact duplicate rows.
        DataTable dtcategoryitems = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CategoryItemID, CategoryID, CategoryItemName FROM " + staticListItemCategoryItemsTable + " " +
            "UNION SELECT CustomFieldNum + 10000 AS CategoryItemID , CAST(5 AS SIGNED) AS CategoryID , ColumnName AS CategoryItemName " +
            " FROM " + cf_table_name + " cf " +
            "UNION SELECT CustomFieldNum + 20000 AS CategoryItemID , CAST(50 AS SIGNED) AS CategoryID , 'Custom Health Fields' AS CategoryName FROM " + hcf_table_name + " chf ");

        // Column category items are stored in lbox_selected_items
        // Sort category items are stored in lbox_sort
        // Filter category items are stored in lbox_ranges with SelectionCriteriaFilterText and HiddenValues
        string firstColumnCode = "F";
        // firstColumnCode ("F") marks every type-1 filter row. sortColumnCode ("S") marks the
        // student rows of type 2. middleColumnCode ("M") marks the single row added for types 3 to
        // 7.
        string sortColumnCode = "S";
        string middleColumnCode = "M";

        // Selected Items from lbox_selected_items
        // First Get columns    
        for (int i = 0; i < lbox_selected_items.Items.Count; i++)
        {
            // Each item value is used as a CategoryItemID. It must match a lookup ID, including
            // the 10000+ and 20000+ custom field IDs, or the [0] index below throws.
            string categoryItemId = lbox_selected_items.Items[i].Value;
            string categoryCode = "C";

            // DataTable.Select returns an empty array when no lookup row matches, and an empty
            // array is what makes the [0] index below throw.
            DataRow[] displayColumnRows = dtcategoryitems.Select("CategoryItemID = '" + categoryItemId + "'");

            // Store category item selections into listDataTable
            DataRow listCategoryItemsRow = listDataTable.NewRow();
            listCategoryItemsRow["CategoryItemID"] = categoryItemId;
            // Only the first lookup match is used. The UNION removes exact duplicate rows but not
            // rows that share an ID with different names.
            listCategoryItemsRow["CategoryItemName"] = displayColumnRows[0]["CategoryItemName"].ToString();
            listCategoryItemsRow["CategoryID"] = displayColumnRows[0]["CategoryID"].ToString();
            listCategoryItemsRow["CategoryCode"] = categoryCode;
            listDataTable.Rows.Add(listCategoryItemsRow);
        }


        // Get the columns that will be displayed but aren't in the returned list.
        for (int i = 0; i < lbox_sort.Items.Count; i++)
        {
            // Sort rows are built exactly like display columns but carry code "O". A column chosen
            // both for display and for sorting therefore gets two rows, one of each code.
            string categoryItemId = lbox_sort.Items[i].Value;
            var sortCode = "O";

            DataRow[] displayColumnRows = dtcategoryitems.Select("CategoryItemID = '" + categoryItemId + "'");

            // Store category item selections into listDataTable
            DataRow listCategoryItemsRow = listDataTable.NewRow();
            listCategoryItemsRow["CategoryItemID"] = categoryItemId;
            listCategoryItemsRow["CategoryItemName"] = displayColumnRows[0]["CategoryItemName"].ToString();
            listCategoryItemsRow["CategoryID"] = displayColumnRows[0]["CategoryID"].ToString();
            listCategoryItemsRow["CategoryCode"] = sortCode;
            listDataTable.Rows.Add(listCategoryItemsRow);
        }

        // The selection type decides which kind of selection rows are added
        string selectionType = ddl_selection.SelectedItem.Value;
        switch (selectionType)
        {
            // Type 1 adds one row per entry in lbox_ranges. Each row is keyed by the entry's
            // integer value and carries the entry's visible text plus a HiddenValues string read
            // from the page's hidden fields.
            case "1":
                // Get the Filters
                // sectionname is for selection criteria ex: Grade level from 9 to 12
                // replacement val  is for reg_info_selections ex: grade_from,9;grade_to,12
                // Type is for the list report table
                for (int i = 0; i < lbox_ranges.Items.Count; i++)
                {
                    // This will not have an UID as each filter has so many options
                    int categoryItemId = Convert.ToInt32(lbox_ranges.Items[i].Value);
                    // The visible text is stored as SelectionCriteriaFilterText. The
                    // Convert.ToInt32 just above throws if an entry's value is not an integer.
                    string selectionCriteriaFilterText = lbox_ranges.Items[i].Text.ToString();
                    // Any entry whose text contains "Active Status:" is stored as category item 1,
                    // whatever its own value was. Item 1 has no case in the switch below, so its
                    // HiddenValues stays empty.
                    if (selectionCriteriaFilterText.Contains("Active Status:"))
                    {
                        categoryItemId = 1;
                    }
                    // These defaults apply when the switch has no matching case: an empty
                    // HiddenValues and code "F".
                    string hiddenValues = "";
                    string categoryCode = firstColumnCode;
                    DataRow listReportDetailRow = listDataTable.NewRow();
                    // Each case reads the hidden fields for one kind of filter. Most cases pack
                    // the values as key=value pairs, each ended by ";", and wrap the whole string
                    // in single quotes. Others store one quoted value with no key.
                    switch (categoryItemId)
                    {
                        // Items 9 and 1708 read the same grade range fields, so both produce
                        // identical HiddenValues and differ only in CategoryItemID.
                        case 9:
                        case 1708:
                            string grade_from = hdn_grade_from.Value;
                            string grade_to = hdn_grade_to.Value;
                            // Example: grade_from "9" and grade_to "12" give
                            // 'grade_from=9;grade_to=12;', with the outer single quotes included
                            // in the stored value.
                            hiddenValues = "'" + "grade_from=" + grade_from + ";" + "grade_to=" + grade_to + ";" + "'";
                            break;
                        case 16:
                            string activity_list = hdn_activity_list.Value;
                            // The activity list is stored as one quoted value with no key name.
                            hiddenValues = "'" + activity_list + "'";
                            break;
                        case 19:
                            // Unlike the other cases, the course section list is stored exactly as
                            // the hidden field holds it, with no quotes and no key added.
                            hiddenValues = hdn_course_section_list.Value;
                            break;
                        case 20:
                            string gpa_min = hdn_gpa_min.Value;
                            string gpa_from = hdn_gpa_from.Value;
                            string gpa_to = hdn_gpa_to.Value;
                            string gpa_term_type = hdn_gpa_term_type.Value;
                            string gpa_term = hdn_gpa_term.Value;
                            string gpa_type = hdn_gpa_type.Value;
                            string is_gpa_min = hdn_is_gpa_min.Value;
                            string is_gpa_interval = hdn_is_gpa_interval.Value;
                            // The eight GPA settings are written in a fixed key order. An empty
                            // hidden field still writes its key, for example "gpa_min=;", so all
                            // eight keys are always present.
                            hiddenValues = "'" + "gpa_min=" + gpa_min +
                                            ";" + "gpa_from=" + gpa_from +
                                            ";" + "gpa_to=" + gpa_to +
                                            ";" + "gpa_term_type=" + gpa_term_type +
                                            ";" + "gpa_term=" + gpa_term +
                                            ";" + "gpa_type=" + gpa_type +
                                            ";" + "is_gpa_min=" + is_gpa_min +
                                            ";" + "is_gpa_interval=" + is_gpa_interval +
                                            ";" + "'";
                            break;
                        // Items 26 and 27 write the same five keys but read different hidden field
                        // sets: _a for item 26 and _t for item 27. The packed string alone does
                        // not show which set it came from; only CategoryItemID does.
                        case 26:
                            string daynumber_from_a = hdn_daynumber_from_a.Value;
                            string daynumber_to_a = hdn_daynumber_to_a.Value;
                            string excused_unexcused_a = hdn_excused_unexcused_a.Value;
                            string compare_type_a = hdn_compare_type_a.Value;
                            string compare_number_a = hdn_compare_number_a.Value;

                            hiddenValues = "'" + "day_from=" + daynumber_from_a +
                                            ";" + "day_to=" + daynumber_to_a +
                                            ";" + "excused_unexcused=" + excused_unexcused_a +
                                            ";" + "compare_type=" + compare_type_a +
                                            ";" + "compare_number=" + compare_number_a +
                                            ";" + "'";
                            break;
                        case 27:
                            string daynumber_from_t = hdn_daynumber_from_t.Value;
                            string daynumber_to_t = hdn_daynumber_to_t.Value;
                            string excused_unexcused_t = hdn_excused_unexcused_t.Value;
                            string compare_type_t = hdn_compare_type_t.Value;
                            string compare_number_t = hdn_compare_number_t.Value;

                            hiddenValues = "'" + "day_from=" + daynumber_from_t +
                                            ";" + "day_to=" + daynumber_to_t +
                                            ";" + "excused_unexcused=" + excused_unexcused_t +
                                            ";" + "compare_type=" + compare_type_t +
                                            ";" + "compare_number=" + compare_number_t +
                                            ";" + "'";
                            break;
                        // Items 86, 87 and 89 each store a single code wrapped in quotes, with no
                        // key name.
                        case 86:
                            string removal_reason_code = hdn_removal_reason_code.Value;
                            hiddenValues = "'" + removal_reason_code + "'";
                            break;
                        case 87:
                            string removal_type_code = hdn_removal_type_code.Value;
                            hiddenValues = "'" + removal_type_code + "'";
                            break;
                        case 89:
                            string removal_weapon_code = hdn_removal_weapon_code.Value;
                            hiddenValues = "'" + removal_weapon_code + "'";
                            break;
                        case 105:
                            string enroll_effective_date = hdn_enroll_effective_date.Value;
                            // Stored as a single key, wrapped in quotes and ended by ";".
                            hiddenValues = "'" + "enroll_effective_date=" + enroll_effective_date + ";" + "'";
                            break;
                        case 129:
                            // Items 129, 133 and 134 each store one health history value, quoted
                            // and without a key.
                            string health_history_category = hdn_health_history_category.Value;
                            hiddenValues = "'" + health_history_category + "'";
                            break;
                        case 133:
                            string health_history_field_a = hdn_health_history_field_a.Value;
                            hiddenValues = "'" + health_history_field_a + "'";
                            break;
                        case 134:
                            string health_history_field_b = hdn_health_history_field_b.Value;
                            hiddenValues = "'" + health_history_field_b + "'";
                            break;
                        case 725:
                            // This case builds readable text instead of key=value pairs. Example:
                            // years_from 5, months_from 2, years_to 7 and months_to 0 give " from
                            // 5 2 to 7 0", which is then wrapped in quotes with its leading space
                            // kept.
                            string txt_range_string = " from " + hdn_years_from.Value + " " + hdn_months_from.Value + " to " + hdn_years_to.Value + " " + hdn_months_to.Value;
                            hiddenValues = "'" + txt_range_string + "'";
                            break;
                        // Items 136, 137 and 138 write the same ten keys in the same order. They
                        // read the _a, _t and _b hidden field sets respectively.
                        case 136:
                            string period_daynumber_from_a = hdn_period_daynumber_from_a.Value;
                            string period_daynumber_to_a = hdn_period_daynumber_to_a.Value;
                            string period_reason_list_a = hdn_period_reason_list_a.Value;
                            string period_excused_unexcused_a = hdn_period_excused_unexcused_a.Value;
                            string period_compare_type_a = hdn_period_compare_type_a.Value;
                            string period_compare_number_a = hdn_period_compare_number_a.Value;
                            string period_amount_a = hdn_period_amount_a.Value;
                            string period_to_check_a = hdn_period_to_check_a.Value;
                            string period_select_all_a = hdn_period_select_all_a.Value;
                            string period_number_of_periods_a = hdn_period_number_of_periods_a.Value;

                            // Field values are copied in unchanged. A reason list that itself
                            // contains ";" or "=" therefore ends up inside the packed string
                            // as-is.
                            hiddenValues = "'" + "day_from=" + period_daynumber_from_a +
                                            ";" + "day_to=" + period_daynumber_to_a +
                                            ";" + "reason_list=" + period_reason_list_a +
                                            ";" + "excused_unexcused=" + period_excused_unexcused_a +
                                            ";" + "compare_type=" + period_compare_type_a +
                                            ";" + "compare_number=" + period_compare_number_a +
                                            ";" + "period_amount=" + period_amount_a +
                                            ";" + "period_to_check=" + period_to_check_a +
                                            ";" + "select_all=" + period_select_all_a +
                                            ";" + "number_of_periods=" + period_number_of_periods_a +
                                            ";" + "'";
                            break;
                        case 137:
                            string period_daynumber_from_t = hdn_period_daynumber_from_t.Value;
                            string period_daynumber_to_t = hdn_period_daynumber_to_t.Value;
                            string period_reason_list_t = hdn_period_reason_list_t.Value;
                            string period_excused_unexcused_t = hdn_period_excused_unexcused_t.Value;
                            string period_compare_type_t = hdn_period_compare_type_t.Value;
                            string period_compare_number_t = hdn_period_compare_number_t.Value;
                            string period_amount_t = hdn_period_amount_t.Value;
                            string period_to_check_t = hdn_period_to_check_t.Value;
                            string period_select_all_t = hdn_period_select_all_t.Value;
                            string period_number_of_periods_t = hdn_period_number_of_periods_t.Value;

                            hiddenValues = "'" + "day_from=" + period_daynumber_from_t +
                                            ";" + "day_to=" + period_daynumber_to_t +
                                            ";" + "reason_list=" + period_reason_list_t +
                                            ";" + "excused_unexcused=" + period_excused_unexcused_t +
                                            ";" + "compare_type=" + period_compare_type_t +
                                            ";" + "compare_number=" + period_compare_number_t +
                                            ";" + "period_amount=" + period_amount_t +
                                            ";" + "period_to_check=" + period_to_check_t +
                                            ";" + "select_all=" + period_select_all_t +
                                            ";" + "number_of_periods=" + period_number_of_periods_t +
                                            ";" + "'";
                            break;
                        case 138:
                            string period_daynumber_from_b = hdn_period_daynumber_from_b.Value;
                            string period_daynumber_to_b = hdn_period_daynumber_to_b.Value;
                            string period_reason_list_b = hdn_period_reason_list_b.Value;
                            string period_excused_unexcused_b = hdn_period_excused_unexcused_b.Value;
                            string period_compare_type_b = hdn_period_compare_type_b.Value;
                            string period_compare_number_b = hdn_period_compare_number_b.Value;
                            string period_amount_b = hdn_period_amount_b.Value;
                            string period_to_check_b = hdn_period_to_check_b.Value;
                            string period_select_all_b = hdn_period_select_all_b.Value;
                            string period_number_of_periods_b = hdn_period_number_of_periods_b.Value;

                            hiddenValues = "'" + "day_from=" + period_daynumber_from_b +
                                            ";" + "day_to=" + period_daynumber_to_b +
                                            ";" + "reason_list=" + period_reason_list_b +
                                            ";" + "excused_unexcused=" + period_excused_unexcused_b +
                                            ";" + "compare_type=" + period_compare_type_b +
                                            ";" + "compare_number=" + period_compare_number_b +
                                            ";" + "period_amount=" + period_amount_b +
                                            ";" + "period_to_check=" + period_to_check_b +
                                            ";" + "select_all=" + period_select_all_b +
                                            ";" + "number_of_periods=" + period_number_of_periods_b +
                                            ";" + "'";
                            break;
                        case 139:
                            // Items 139 and 801 to 807 are eight test slots that read the _1 to _8
                            // unfiltered hidden field sets in turn. Each packs the same thirteen
                            // keys, so only the CategoryItemID tells the slots apart.
                            string test_name_1 = hdn_test_name_1_unfiltered.Value;
                            string test_id_1 = hdn_test_id_1_unfiltered.Value;
                            string test_date_from_1 = hdn_test_date_from_1_unfiltered.Value;
                            string test_date_to_1 = hdn_test_date_to_1_unfiltered.Value;
                            string test_grade_from_1 = hdn_test_grade_from_1_unfiltered.Value;
                            string test_grade_to_1 = hdn_test_grade_to_1_unfiltered.Value;
                            string test_min_1 = hdn_test_min_1_unfiltered.Value;
                            string test_from_1 = hdn_test_from_1_unfiltered.Value;
                            string test_to_1 = hdn_test_to_1_unfiltered.Value;
                            string is_test_min_1 = hdn_is_test_min_1_unfiltered.Value;
                            string is_test_interval_1 = hdn_is_test_interval_1_unfiltered.Value;
                            string test_query_1 = hdn_test_query_1_unfiltered.Value;
                            string test_include_comments_1 = hdn_test_include_comments_1_unfiltered.Value;

                            // HIDDEN VALUES NEED TO CONTAIN TEST SCORE COLUMN INFORMATION
                            hiddenValues = "'" + "test_name=" + test_name_1 +
                                            ";" + "test_id=" + test_id_1 +
                                            ";" + "test_grade_from=" + test_grade_from_1 +
                                            ";" + "test_grade_to=" + test_grade_to_1 +
                                            ";" + "test_date_from=" + test_date_from_1 +
                                            ";" + "test_date_to=" + test_date_to_1 +
                                            ";" + "test_min=" + test_min_1 +
                                            ";" + "test_from=" + test_from_1 +
                                            ";" + "test_to=" + test_to_1 +
                                            ";" + "is_test_min=" + is_test_min_1 +
                                            ";" + "is_test_interval=" + is_test_interval_1 +
                                            ";" + "test_query=" + test_query_1 +
                                            ";" + "test_comments=" + test_include_comments_1 +
                                            ";" + "'";
                            break;
                        case 801:
                            string test_name_2 = hdn_test_name_2_unfiltered.Value;
                            string test_id_2 = hdn_test_id_2_unfiltered.Value;
                            string test_date_from_2 = hdn_test_date_from_2_unfiltered.Value;
                            string test_date_to_2 = hdn_test_date_to_2_unfiltered.Value;
                            string test_grade_from_2 = hdn_test_grade_from_2_unfiltered.Value;
                            string test_grade_to_2 = hdn_test_grade_to_2_unfiltered.Value;
                            string test_min_2 = hdn_test_min_2_unfiltered.Value;
                            string test_from_2 = hdn_test_from_2_unfiltered.Value;
                            string test_to_2 = hdn_test_to_2_unfiltered.Value;
                            string is_test_min_2 = hdn_is_test_min_2_unfiltered.Value;
                            string is_test_interval_2 = hdn_is_test_interval_2_unfiltered.Value;
                            string test_query_2 = hdn_test_query_2_unfiltered.Value;
                            string test_include_comments_2 = hdn_test_include_comments_2_unfiltered.Value;

                            // HIDDEN VALUES NEED TO CONTAIN TEST SCORE COLUMN INFORMATION
                            hiddenValues = "'" + "test_name=" + test_name_2 +
                                            ";" + "test_id=" + test_id_2 +
                                            ";" + "test_grade_from=" + test_grade_from_2 +
                                            ";" + "test_grade_to=" + test_grade_to_2 +
                                            ";" + "test_date_from=" + test_date_from_2 +
                                            ";" + "test_date_to=" + test_date_to_2 +
                                            ";" + "test_min=" + test_min_2 +
                                            ";" + "test_from=" + test_from_2 +
                                            ";" + "test_to=" + test_to_2 +
                                            ";" + "is_test_min=" + is_test_min_2 +
                                            ";" + "is_test_interval=" + is_test_interval_2 +
                                            ";" + "test_query=" + test_query_2 +
                                            ";" + "test_comments=" + test_include_comments_2 +
                                            ";" + "'";
                            break;
                        case 802:
                            string test_name_3 = hdn_test_name_3_unfiltered.Value;
                            string test_id_3 = hdn_test_id_3_unfiltered.Value;
                            string test_date_from_3 = hdn_test_date_from_3_unfiltered.Value;
                            string test_date_to_3 = hdn_test_date_to_3_unfiltered.Value;
                            string test_grade_from_3 = hdn_test_grade_from_3_unfiltered.Value;
                            string test_grade_to_3 = hdn_test_grade_to_3_unfiltered.Value;
                            string test_min_3 = hdn_test_min_3_unfiltered.Value;
                            string test_from_3 = hdn_test_from_3_unfiltered.Value;
                            string test_to_3 = hdn_test_to_3_unfiltered.Value;
                            string is_test_min_3 = hdn_is_test_min_3_unfiltered.Value;
                            string is_test_interval_3 = hdn_is_test_interval_3_unfiltered.Value;
                            string test_query_3 = hdn_test_query_3_unfiltered.Value;
                            string test_include_comments_3 = hdn_test_include_comments_3_unfiltered.Value;

                            // HIDDEN VALUES NEED TO CONTAIN TEST SCORE COLUMN INFORMATION
                            hiddenValues = "'" + "test_name=" + test_name_3 +
                                            ";" + "test_id=" + test_id_3 +
                                            ";" + "test_grade_from=" + test_grade_from_3 +
                                            ";" + "test_grade_to=" + test_grade_to_3 +
                                            ";" + "test_date_from=" + test_date_from_3 +
                                            ";" + "test_date_to=" + test_date_to_3 +
                                            ";" + "test_min=" + test_min_3 +
                                            ";" + "test_from=" + test_from_3 +
                                            ";" + "test_to=" + test_to_3 +
                                            ";" + "is_test_min=" + is_test_min_3 +
                                            ";" + "is_test_interval=" + is_test_interval_3 +
                                            ";" + "test_query=" + test_query_3 +
                                            ";" + "test_comments=" + test_include_comments_3 +
                                            ";" + "'";
                            break;
                        case 803:
                            string test_name_4 = hdn_test_name_4_unfiltered.Value;
                            string test_id_4 = hdn_test_id_4_unfiltered.Value;
                            string test_date_from_4 = hdn_test_date_from_4_unfiltered.Value;
                            string test_date_to_4 = hdn_test_date_to_4_unfiltered.Value;
                            string test_grade_from_4 = hdn_test_grade_from_4_unfiltered.Value;
                            string test_grade_to_4 = hdn_test_grade_to_4_unfiltered.Value;
                            string test_min_4 = hdn_test_min_4_unfiltered.Value;
                            string test_from_4 = hdn_test_from_4_unfiltered.Value;
                            string test_to_4 = hdn_test_to_4_unfiltered.Value;
                            string is_test_min_4 = hdn_is_test_min_4_unfiltered.Value;
                            string is_test_interval_4 = hdn_is_test_interval_4_unfiltered.Value;
                            string test_query_4 = hdn_test_query_4_unfiltered.Value;
                            string test_include_comments_4 = hdn_test_include_comments_4_unfiltered.Value;

                            // HIDDEN VALUES NEED TO CONTAIN TEST SCORE COLUMN INFORMATION
                            hiddenValues = "'" + "test_name=" + test_name_4 +
                                            ";" + "test_id=" + test_id_4 +
                                            ";" + "test_grade_from=" + test_grade_from_4 +
                                            ";" + "test_grade_to=" + test_grade_to_4 +
                                            ";" + "test_date_from=" + test_date_from_4 +
                                            ";" + "test_date_to=" + test_date_to_4 +
                                            ";" + "test_min=" + test_min_4 +
                                            ";" + "test_from=" + test_from_4 +
                                            ";" + "test_to=" + test_to_4 +
                                            ";" + "is_test_min=" + is_test_min_4 +
                                            ";" + "is_test_interval=" + is_test_interval_4 +
                                            ";" + "test_query=" + test_query_4 +
                                            ";" + "test_comments=" + test_include_comments_4 +
                                            ";" + "'";
                            break;
                        case 804:
                            string test_name_5 = hdn_test_name_5_unfiltered.Value;
                            string test_id_5 = hdn_test_id_5_unfiltered.Value;
                            string test_date_from_5 = hdn_test_date_from_5_unfiltered.Value;
                            string test_date_to_5 = hdn_test_date_to_5_unfiltered.Value;
                            string test_grade_from_5 = hdn_test_grade_from_5_unfiltered.Value;
                            string test_grade_to_5 = hdn_test_grade_to_5_unfiltered.Value;
                            string test_min_5 = hdn_test_min_5_unfiltered.Value;
                            string test_from_5 = hdn_test_from_5_unfiltered.Value;
                            string test_to_5 = hdn_test_to_5_unfiltered.Value;
                            string is_test_min_5 = hdn_is_test_min_5_unfiltered.Value;
                            string is_test_interval_5 = hdn_is_test_interval_5_unfiltered.Value;
                            string test_query_5 = hdn_test_query_5_unfiltered.Value;
                            string test_include_comments_5 = hdn_test_include_comments_5_unfiltered.Value;

                            // HIDDEN VALUES NEED TO CONTAIN TEST SCORE COLUMN INFORMATION
                            hiddenValues = "'" + "test_name=" + test_name_5 +
                                            ";" + "test_id=" + test_id_5 +
                                            ";" + "test_grade_from=" + test_grade_from_5 +
                                            ";" + "test_grade_to=" + test_grade_to_5 +
                                            ";" + "test_date_from=" + test_date_from_5 +
                                            ";" + "test_date_to=" + test_date_to_5 +
                                            ";" + "test_min=" + test_min_5 +
                                            ";" + "test_from=" + test_from_5 +
                                            ";" + "test_to=" + test_to_5 +
                                            ";" + "is_test_min=" + is_test_min_5 +
                                            ";" + "is_test_interval=" + is_test_interval_5 +
                                            ";" + "test_query=" + test_query_5 +
                                            ";" + "test_comments=" + test_include_comments_5 +
                                            ";" + "'";
                            break;
                        case 805:
                            string test_name_6 = hdn_test_name_6_unfiltered.Value;
                            string test_id_6 = hdn_test_id_6_unfiltered.Value;
                            string test_date_from_6 = hdn_test_date_from_6_unfiltered.Value;
                            string test_date_to_6 = hdn_test_date_to_6_unfiltered.Value;
                            string test_grade_from_6 = hdn_test_grade_from_6_unfiltered.Value;
                            string test_grade_to_6 = hdn_test_grade_to_6_unfiltered.Value;
                            string test_min_6 = hdn_test_min_6_unfiltered.Value;
                            string test_from_6 = hdn_test_from_6_unfiltered.Value;
                            string test_to_6 = hdn_test_to_6_unfiltered.Value;
                            string is_test_min_6 = hdn_is_test_min_6_unfiltered.Value;
                            string is_test_interval_6 = hdn_is_test_interval_6_unfiltered.Value;
                            string test_query_6 = hdn_test_query_6_unfiltered.Value;
                            string test_include_comments_6 = hdn_test_include_comments_6_unfiltered.Value;

                            // HIDDEN VALUES NEED TO CONTAIN TEST SCORE COLUMN INFORMATION
                            hiddenValues = "'" + "test_name=" + test_name_6 +
                                            ";" + "test_id=" + test_id_6 +
                                            ";" + "test_grade_from=" + test_grade_from_6 +
                                            ";" + "test_grade_to=" + test_grade_to_6 +
                                            ";" + "test_date_from=" + test_date_from_6 +
                                            ";" + "test_date_to=" + test_date_to_6 +
                                            ";" + "test_min=" + test_min_6 +
                                            ";" + "test_from=" + test_from_6 +
                                            ";" + "test_to=" + test_to_6 +
                                            ";" + "is_test_min=" + is_test_min_6 +
                                            ";" + "is_test_interval=" + is_test_interval_6 +
                                            ";" + "test_query=" + test_query_6 +
                                            ";" + "test_comments=" + test_include_comments_6 +
                                            ";" + "'";
                            break;
                        case 806:
                            string test_name_7 = hdn_test_name_7_unfiltered.Value;
                            string test_id_7 = hdn_test_id_7_unfiltered.Value;
                            string test_date_from_7 = hdn_test_date_from_7_unfiltered.Value;
                            string test_date_to_7 = hdn_test_date_to_7_unfiltered.Value;
                            string test_grade_from_7 = hdn_test_grade_from_7_unfiltered.Value;
                            string test_grade_to_7 = hdn_test_grade_to_7_unfiltered.Value;
                            string test_min_7 = hdn_test_min_7_unfiltered.Value;
                            string test_from_7 = hdn_test_from_7_unfiltered.Value;
                            string test_to_7 = hdn_test_to_7_unfiltered.Value;
                            string is_test_min_7 = hdn_is_test_min_7_unfiltered.Value;
                            string is_test_interval_7 = hdn_is_test_interval_7_unfiltered.Value;
                            string test_query_7 = hdn_test_query_7_unfiltered.Value;
                            string test_include_comments_7 = hdn_test_include_comments_7_unfiltered.Value;

                            // HIDDEN VALUES NEED TO CONTAIN TEST SCORE COLUMN INFORMATION
                            hiddenValues = "'" + "test_name=" + test_name_7 +
                                            ";" + "test_id=" + test_id_7 +
                                            ";" + "test_grade_from=" + test_grade_from_7 +
                                            ";" + "test_grade_to=" + test_grade_to_7 +
                                            ";" + "test_date_from=" + test_date_from_7 +
                                            ";" + "test_date_to=" + test_date_to_7 +
                                            ";" + "test_min=" + test_min_7 +
                                            ";" + "test_from=" + test_from_7 +
                                            ";" + "test_to=" + test_to_7 +
                                            ";" + "is_test_min=" + is_test_min_7 +
                                            ";" + "is_test_interval=" + is_test_interval_7 +
                                            ";" + "test_query=" + test_query_7 +
                                            ";" + "test_comments=" + test_include_comments_7 +
                                            ";" + "'";
                            break;
                        // This is the eighth and last test slot. Any other ID, for example 808,
                        // matches no case and keeps an empty HiddenValues.
                        case 807:
                            string test_name_8 = hdn_test_name_8_unfiltered.Value;
                            string test_id_8 = hdn_test_id_8_unfiltered.Value;
                            string test_date_from_8 = hdn_test_date_from_8_unfiltered.Value;
                            string test_date_to_8 = hdn_test_date_to_8_unfiltered.Value;
                            string test_grade_from_8 = hdn_test_grade_from_8_unfiltered.Value;
                            string test_grade_to_8 = hdn_test_grade_to_8_unfiltered.Value;
                            string test_min_8 = hdn_test_min_8_unfiltered.Value;
                            string test_from_8 = hdn_test_from_8_unfiltered.Value;
                            string test_to_8 = hdn_test_to_8_unfiltered.Value;
                            string is_test_min_8 = hdn_is_test_min_8_unfiltered.Value;
                            string is_test_interval_8 = hdn_is_test_interval_8_unfiltered.Value;
                            string test_query_8 = hdn_test_query_8_unfiltered.Value;
                            string test_include_comments_8 = hdn_test_include_comments_8_unfiltered.Value;

                            // HIDDEN VALUES NEED TO CONTAIN TEST SCORE COLUMN INFORMATION
                            hiddenValues = "'" + "test_name=" + test_name_8 +
                                            ";" + "test_id=" + test_id_8 +
                                            ";" + "test_grade_from=" + test_grade_from_8 +
                                            ";" + "test_grade_to=" + test_grade_to_8 +
                                            ";" + "test_date_from=" + test_date_from_8 +
                                            ";" + "test_date_to=" + test_date_to_8 +
                                            ";" + "test_min=" + test_min_8 +
                                            ";" + "test_from=" + test_from_8 +
                                            ";" + "test_to=" + test_to_8 +
                                            ";" + "is_test_min=" + is_test_min_8 +
                                            ";" + "is_test_interval=" + is_test_interval_8 +
                                            ";" + "test_query=" + test_query_8 +
                                            ";" + "test_comments=" + test_include_comments_8 +
                                            ";" + "'";
                            break;
                    }
                    // The lookup uses the possibly remapped ID, so an "Active Status:" entry takes
                    // item 1's name and category, not those of its own value.
                    DataRow[] displayColumnRows = dtcategoryitems.Select("CategoryItemID = '" + categoryItemId + "'");
                    listReportDetailRow["CategoryItemID"] = categoryItemId;
                    listReportDetailRow["CategoryItemName"] = displayColumnRows[0]["CategoryItemName"].ToString();
                    listReportDetailRow["CategoryID"] = displayColumnRows[0]["CategoryID"].ToString();
                    // HiddenValues keeps the quotes added by the cases above. It stays "" for IDs
                    // with no case and for the Active Status remap.
                    listReportDetailRow["HiddenValues"] = hiddenValues;
                    listReportDetailRow["SelectionCriteriaFilterText"] = selectionCriteriaFilterText;
                    // Every type-1 row gets code "F", because no case changes categoryCode.
                    listReportDetailRow["CategoryCode"] = categoryCode;

                    listDataTable.Rows.Add(listReportDetailRow);
                }
                break;

            // Type 2 adds one row per student in lbox_student_sub, all under category item 25 with
            // code "S". The item text becomes StudentName and the item value becomes StudentID.
            // CategoryItemName is left unset on these rows.
            case "2":
                // Get the names the user chose
                for (int i = 0; i < lbox_student_sub.Items.Count; i++)
                {
                    int categoryItemId = 25;
                    string categoryCode = sortColumnCode;
                    string student_name = lbox_student_sub.Items[i].Text;
                    student_name = Common_thread_safe.StringCleaner(student_name);
                    string student_num = lbox_student_sub.Items[i].Value;

                    // Item 25 is looked up once per student. If it is missing from the lookup, the
                    // [0] index below throws as soon as one student is chosen. With an empty list
                    // box, no lookup happens at all.
                    DataRow[] displayColumnRows = dtcategoryitems.Select("CategoryItemID = '" + categoryItemId.ToString() + "'");

                    DataRow listCategoryItemsRow = listDataTable.NewRow();
                    listCategoryItemsRow["CategoryItemID"] = categoryItemId;
                    listCategoryItemsRow["CategoryCode"] = categoryCode;
                    listCategoryItemsRow["CategoryID"] = displayColumnRows[0]["CategoryID"].ToString();
                    listCategoryItemsRow["StudentName"] = student_name;
                    listCategoryItemsRow["StudentID"] = student_num;
                    listDataTable.Rows.Add(listCategoryItemsRow);
                } // End of get records for Name sorting
                break;

            // Types 3 to 6 each add exactly one row whose CategoryItemID is the selection value
            // itself. Example: choosing "4" looks up item 4 and stores it with code "M".
            case "3":
            case "4":
            case "5":
            case "6":
                {
                    // A single preset selection
                    string categoryItemId = selectionType;

                    DataRow[] displayColumnRows = dtcategoryitems.Select("CategoryItemID = '" + categoryItemId + "'");

                    DataRow listCategoryItemsRow = listDataTable.NewRow();
                    listCategoryItemsRow["CategoryItemID"] = categoryItemId;
                    listCategoryItemsRow["CategoryItemName"] = displayColumnRows[0]["CategoryItemName"].ToString();
                    listCategoryItemsRow["CategoryID"] = displayColumnRows[0]["CategoryID"].ToString();
                    listCategoryItemsRow["CategoryCode"] = middleColumnCode;
                    listDataTable.Rows.Add(listCategoryItemsRow);
                }
                break;

            // Type 7 adds one row for item 7 with code "M". The loop body runs exactly once, for i
            // = 0.
            case "7":
                // Get the Random Sample Selection
                for (int i = 0; i < 1; i++)
                {
                    // Only one Random
                    var categoryItemId = "7";
                    string categoryCode = middleColumnCode;

                    DataRow[] displayColumnRows = dtcategoryitems.Select("CategoryItemID = '" + categoryItemId + "'");

                    DataRow listCategoryItemsRow = listDataTable.NewRow();
                    // Assigned as an int but stored as the string "7" because the column is
                    // string-typed. That matches the "7" key used in the lookup above.
                    listCategoryItemsRow["CategoryItemID"] = 7;
                    listCategoryItemsRow["CategoryItemName"] = displayColumnRows[0]["CategoryItemName"].ToString();
                    listCategoryItemsRow["CategoryID"] = displayColumnRows[0]["CategoryID"].ToString();
                    listCategoryItemsRow["CategoryCode"] = categoryCode;
                    listDataTable.Rows.Add(listCategoryItemsRow);
                }
                // End of Random
                break;
        }


        // The connection is created here and handed, unopened in this method, to
        // LoadStudentListReportToBeEmailed and DisplayPlaceholdersIfNecessary.
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());
        // Convert.ToInt16 throws an OverflowException when lic_Number is outside -32768 to 32767.
        // That happens before the result is widened into the int.
        int lic_num = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        // Session returns null for a missing key, so ToString throws a NullReferenceException
        // here. Convert.ToInt16 on the next line instead returns 0 for a missing value.
        var cur_yearDB = HttpContext.Current.Session["currentSQLYear"].ToString();
        short sch_yearDB = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        int teachernum = AldaTor.Gradebook.GetCurrentTeacherNum();
        // Apart from the session, license and teacher values, the page's choices reach the report
        // only through listDataTable. The -1 and false arguments are fixed in this call.
        DataTable rpt_dt = new Student_lists().LoadStudentListReportToBeEmailed(-1, conn, listDataTable, false, lic_num, cur_yearDB, sch_yearDB, teachernum);
        // Both panels are refreshed after the report table is built, so the partial postback
        // re-renders them.
        update_panel_main.Update();  // Refresh the ListBox
        update_panel_top.Update();  // Refresh the ListBox

        // The placeholders hidden by ResetPlaceholders at the start are passed to this call
        // together with the result, the year text and the connection.
        DisplayPlaceholdersIfNecessary(rpt_dt, cur_yearDB, conn);

        // The report table is returned as built; this method binds it to no control.
        return rpt_dt;
    }

    /// <summary>
    /// Runs after items are removed from lbox_selected_items. Only the first removed item is read,
    /// so if several are removed at once, only the first one's filter is taken out of lbox_ranges.
    /// Matching is by value: removing item 16 removes the lbox_ranges entry whose value is "16".
    /// </summary>
    protected void lbox_selected_items_Deleted(object sender, RadListBoxEventArgs e)
    {
        string CategoryItemIDtodelete = ((ControlItem)e.Items[0]).Value;
        System.Web.UI.WebControls.ListItem changeLISTITEM = lbox_ranges.Items.FindByValue(CategoryItemIDtodelete);
        lbox_ranges.Items.Remove(changeLISTITEM);

        // Called after the removal, so the dropdown and button logic sees the updated list boxes.
        SelectionDropDownEnabling();
        ResetButtons();
        // Only update_panel_main is refreshed here, while the delete handler refreshes both
        // panels.
        update_panel_main.Update();  // Refresh the ListBox

    }

    /// <summary>
    /// Hides all five result placeholders. LoadStudentListDataTable calls this before building, so
    /// every build starts with all of them hidden.
    /// </summary>
    protected void ResetPlaceholders()
    {
        ph_data.Visible = false;
        ph_header_test_scores.Visible = false;
        ph_test_summary.Visible = false;
        ph_selection_random.Visible = false;
        ph_header_gpa.Visible = false;
    }
}
