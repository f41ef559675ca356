/*
 * Builds a table of report criteria for a student list from the page's controls, runs the report
 * through Student_lists.LoadStudentListReportToBeEmailed, then refreshes the page around the
 * result. LoadStudentListDataTable first loads every known category item (static items, plus
 * custom and health custom fields when not logged into a district) in one UNION query. It then
 * resolves each chosen list-box entry against that result to fill in its name and category. Each
 * criterion becomes one row tagged with a one-letter CategoryCode, and range criteria also carry a
 * key=value string in HiddenValues built from hidden fields. The school year and building number
 * come from session state and license specs, and the placeholders and update panels are reset
 * before the work and refreshed after it.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;
using System.Web.UI.WebControls.WebParts;
using GalmeNia;
using System.Web.Hosting;
using MySql.Data.MySqlClient;
using System.Web.Services;
using System.IO.Compression;
using System.Xml.Schema;
using Telerik.Web.UI;
using TelmeLio;
using BririVio;

public partial class student_lists : System.Web.UI.Page
{
    /// <summary>
    /// Returns the text lying between the first occurrence of start and the next occurrence of end
    /// after it, or everything after start when end is empty. For example, text "a=1;b=2;" with
    /// start "b=" and end ";" gives p1 = 4 + 2 = 6 and p2 = 7, so the result is "2". Only the first
    /// match of start is used, so a key that also appears inside an earlier key (for example "to="
    /// inside "day_to=") is found at that earlier position.
    /// </summary>
    private static string GetValueBetweenStrings(string text, string start, string end)
    {
        // Skips past start so the result begins right after it. If start is absent, IndexOf gives
        // -1 and p1 becomes start.Length - 1, so reading begins near the front of the text rather
        // than failing.
        int p1 = text.IndexOf(start) + start.Length;
        // Searches for end only from p1 onward, so an end marker that occurs before start is
        // ignored. If end is not found, p2 is -1 and the Substring call below throws
        // ArgumentOutOfRangeException.
        int p2 = text.IndexOf(end, p1);

        // An empty end means "read to the end of the text"; IndexOf with an empty string just
        // returns p1, so p2 is harmless in this case.
        if (end == "")
        {
            return text.Substring(p1);
        }
        else
        {
            // The length is p2 - p1, which leaves out the end marker itself.
            return text.Substring(p1, p2 - p1);
        }
    }
    /// <summary>
    /// Assembles the criteria table for the current page state and returns the report data produced
    /// from it. Rows are added in a fixed order: the selected items (code "C"), then the sort items
    /// (code "O"), then rows for the mode chosen in ddl_selection ("F", "S" or "M"). Any list-box
    /// value whose id is missing from the category query result makes the [0] lookups throw
    /// IndexOutOfRangeException, so every value shown in the list boxes must exist as a
    /// CategoryItemID there. Both the report call and the page refreshes happen inside this method,
    /// so it has side effects on the rendered page as well as returning data.
    /// </summary>
    protected DataTable LoadStudentListDataTable()
    {

        // This table is the only input describing what the user picked; every column is typed as
        // string, so numeric ids assigned later are stored as their text form.
        DataTable AllCategoryForSelectedViewDatatable = new DataTable();
        // ListReportDetailID and ListReportId are defined but never filled here, so every row
        // leaves them DBNull.
        DataColumn AllCategoryForSelectedViewDataTable_ListReportDetailID = new DataColumn();
        AllCategoryForSelectedViewDataTable_ListReportDetailID.DataType = System.Type.GetType("System.String");
        AllCategoryForSelectedViewDataTable_ListReportDetailID.ColumnName = "ListReportDetailID";
        AllCategoryForSelectedViewDatatable.Columns.Add(AllCategoryForSelectedViewDataTable_ListReportDetailID);

        DataColumn AllCategoryForSelectedViewDatable_ListReportId = new DataColumn();
        AllCategoryForSelectedViewDatable_ListReportId.DataType = System.Type.GetType("System.String");
        AllCategoryForSelectedViewDatable_ListReportId.ColumnName = "ListReportId";
        AllCategoryForSelectedViewDatatable.Columns.Add(AllCategoryForSelectedViewDatable_ListReportId);

        // CategoryItemID holds the id that rows are matched on against the category query result
        // below.
        DataColumn AllCategoryForSelectedViewDataTable_CategoryItemID = new DataColumn();
        AllCategoryForSelectedViewDataTable_CategoryItemID.DataType = System.Type.GetType("System.String");
        AllCategoryForSelectedViewDataTable_CategoryItemID.ColumnName = "CategoryItemID";
        AllCategoryForSelectedViewDatatable.Columns.Add(AllCategoryForSelectedViewDataTable_CategoryItemID);

        // CategoryCode holds the one-letter tag set per row: "C", "O", "F", "S" or "M", depending
        // on which part of the page the row came from.
        DataColumn AllCategoryForSelectedViewDataTable_CategoryCode = new DataColumn();
        AllCategoryForSelectedViewDataTable_CategoryCode.DataType = System.Type.GetType("System.String");
        AllCategoryForSelectedViewDataTable_CategoryCode.ColumnName = "CategoryCode";
        AllCategoryForSelectedViewDatatable.Columns.Add(AllCategoryForSelectedViewDataTable_CategoryCode);

        DataColumn AllCategoryForSelectedViewDataTable_CategoryID = new DataColumn();
        AllCategoryForSelectedViewDataTable_CategoryID.DataType = System.Type.GetType("System.String");
        AllCategoryForSelectedViewDataTable_CategoryID.ColumnName = "CategoryID";
        AllCategoryForSelectedViewDatatable.Columns.Add(AllCategoryForSelectedViewDataTable_CategoryID);

        DataColumn AllCategoryForSelectedViewDataTable_CategoryItemName = new DataColumn();
        AllCategoryForSelectedViewDataTable_CategoryItemName.DataType = System.Type.GetType("System.String");
        AllCategoryForSelectedViewDataTable_CategoryItemName.ColumnName = "CategoryItemName";
        AllCategoryForSelectedViewDatatable.Columns.Add(AllCategoryForSelectedViewDataTable_CategoryItemName);

        // SelectionCriteriaFilterText and HiddenValues are filled only for the range rows of
        // selection mode "1"; other rows leave them DBNull.
        DataColumn AllCategoryForSelectedViewDataTable_SelectionCriteriaFilterText = new DataColumn();
        AllCategoryForSelectedViewDataTable_SelectionCriteriaFilterText.DataType = System.Type.GetType("System.String");
        AllCategoryForSelectedViewDataTable_SelectionCriteriaFilterText.ColumnName = "SelectionCriteriaFilterText";
        AllCategoryForSelectedViewDatatable.Columns.Add(AllCategoryForSelectedViewDataTable_SelectionCriteriaFilterText);

        DataColumn AllCategoryForSelectedViewDataTable_HiddenValues = new DataColumn();
        AllCategoryForSelectedViewDataTable_HiddenValues.DataType = System.Type.GetType("System.String");
        AllCategoryForSelectedViewDataTable_HiddenValues.ColumnName = "HiddenValues";
        AllCategoryForSelectedViewDatatable.Columns.Add(AllCategoryForSelectedViewDataTable_HiddenValues);

        // StudentName and StudentID are filled only for the student rows of selection mode "2".
        DataColumn AllCategoryForSelectedViewDataTable_StudentName = new DataColumn();
        AllCategoryForSelectedViewDataTable_StudentName.DataType = System.Type.GetType("System.String");
        AllCategoryForSelectedViewDataTable_StudentName.ColumnName = "StudentName";
        AllCategoryForSelectedViewDatatable.Columns.Add(AllCategoryForSelectedViewDataTable_StudentName);

        DataColumn AllCategoryForSelectedViewDataTable_StudentID = new DataColumn();
        AllCategoryForSelectedViewDataTable_StudentID.DataType = System.Type.GetType("System.String");
        AllCategoryForSelectedViewDataTable_StudentID.ColumnName = "StudentID";
        AllCategoryForSelectedViewDatatable.Columns.Add(AllCategoryForSelectedViewDataTable_StudentID);

        // Called before any query or row is built, pairing with DisplayPlaceholdersIfNecessary at
        // the end of the method.
        ResetPlaceholders();
        // The static category items are read from this fixed table; the two custom tables below
        // get their names from SqlTableDefinitions for the current building.
        string _all_category_for_selected_view_sql_string = "static_studentlistcategoryitems";
        string _dynamic_list_tablename = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
        string _health_dynamic_list_tablename = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_TableDescriptions");
        // The trailing space lets the UNION clauses below be appended directly onto this query.
        string _select_category_item_ids_query = "SELECT CategoryItemID, CategoryID, CategoryItemName FROM " + _all_category_for_selected_view_sql_string + " ";
        // Custom and health custom fields join the list only outside district login; when logged
        // into a district, ids of 10000 and above never appear in the result, so selecting such an
        // item there leaves the lookups below with no row.
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            // Custom fields are shifted into their own id band by adding 10000 and given
            // CategoryID 5; for example CustomFieldNum 7 becomes CategoryItemID 10007. The range
            // checks near the end of mode "1" rely on this offset.
            _select_category_item_ids_query = _select_category_item_ids_query + "UNION SELECT CustomFieldNum + 10000 AS CategoryItemID " +
                                                                                                 ", CAST(5 AS SIGNED) AS CategoryID " +
                                                                                                 ", ColumnName AS CategoryItemName " +
                                                                                    "FROM " + _dynamic_list_tablename + " cf ";
            // Health custom fields are shifted by 20000 and given CategoryID 50, so CustomFieldNum
            // 7 becomes 20007. In a UNION the column names come from the first SELECT, so the
            // constant 'Custom Health Fields' lands in the CategoryItemName column despite its
            // alias here.
            _select_category_item_ids_query = _select_category_item_ids_query + "UNION SELECT CustomFieldNum + 20000 AS CategoryItemID " +
                                                                                                 ", CAST(50 AS SIGNED) AS CategoryID " +
                                                                                                 ", 'Custom Health Fields' AS CategoryName " +
                                                                                    "FROM " + _health_dynamic_list_tablename + " chf ";
        }
        // One query result serves every lookup in this method, so all later Select calls resolve
        // against the same snapshot of category items.
        DataTable _all_category_for_selected_view_datatable = DataAccess.RunSqlQuerywithDataTable(_select_category_item_ids_query);

        // Each entry in lbox_selected_items becomes one "C" row whose name and category come from
        // the first matching query row; the entry's own text is read but not stored.
        for (int i = 0; i < lbox_selected_items.Items.Count; i++)
        {
            string _selected_item_values = lbox_selected_items.Items[i].Value;
            string _selected_item_texts = lbox_selected_items.Items[i].Text;
            string _selected_item_type = "C";
            // DataTable.Select compares CategoryItemID to the quoted list-box value, so the value
            // must match an id in the query result exactly as text or convertible number.
            DataRow[] _all_category_for_selected_view_selected_rows =
               _all_category_for_selected_view_datatable.Select("CategoryItemID = '" + _selected_item_values + "'");
            DataRow AllCategoryForSelectedViewDatatable_Row = AllCategoryForSelectedViewDatatable.NewRow();

            AllCategoryForSelectedViewDatatable_Row["CategoryItemID"] = _selected_item_values;
            // Only the first match is used; if the query returned duplicate ids, later matches are
            // ignored.
            AllCategoryForSelectedViewDatatable_Row["CategoryItemName"] = _all_category_for_selected_view_selected_rows[0]["CategoryItemName"].ToString();
            AllCategoryForSelectedViewDatatable_Row["CategoryID"] = _all_category_for_selected_view_selected_rows[0]["CategoryID"].ToString();
            AllCategoryForSelectedViewDatatable_Row["CategoryCode"] = _selected_item_type;
            AllCategoryForSelectedViewDatatable.Rows.Add(AllCategoryForSelectedViewDatatable_Row);
        }
        // The sort list is handled exactly like the selected list, except its rows get
        // CategoryCode "O"; its rows always follow all "C" rows in the table.
        for (int j = 0; j < lbox_sort.Items.Count; j++)
        {
            string _sort_item_values = lbox_sort.Items[j].Value;
            string _sort_item_texts = lbox_sort.Items[j].Text;
            string _sort_item_type = "O";
            DataRow[] _all_category_for_selected_view_sort_rows =
               _all_category_for_selected_view_datatable.Select("CategoryItemID = '" + _sort_item_values + "'");
            DataRow AllCategoryForSelectedViewDatatable_Row = AllCategoryForSelectedViewDatatable.NewRow();

            AllCategoryForSelectedViewDatatable_Row["CategoryItemID"] = _sort_item_values;
            AllCategoryForSelectedViewDatatable_Row["CategoryItemName"] = _all_category_for_selected_view_sort_rows[0]["CategoryItemName"].ToString();
            AllCategoryForSelectedViewDatatable_Row["CategoryID"] = _all_category_for_selected_view_sort_rows[0]["CategoryID"].ToString();
            AllCategoryForSelectedViewDatatable_Row["CategoryCode"] = _sort_item_type;
            AllCategoryForSelectedViewDatatable.Rows.Add(AllCategoryForSelectedViewDatatable_Row);
        }



        // These three codes tag the rows added by the selection-mode switch below: "F" for range
        // rows of mode "1", "S" for student rows of mode "2", "M" for the single row of modes "3"
        // to "7".
        string _calculated_fields_type = "F";
        string _student_detail_sub_type = "S";
        string _how_listed_type = "M";
        
        // The selected value of ddl_selection decides which extra rows are added; any value other
        // than "1" to "7" adds none, leaving only the "C" and "O" rows.
        switch (ddl_selection.SelectedItem.Value)
        {
            // Mode "1" turns each entry of lbox_ranges into one "F" row, collecting that entry's
            // parameters from hidden fields into HiddenValues.
            case "1":
                {
                    // These counters live outside the range loop, so each custom-field block below
                    // runs at most once per call no matter how many qualifying entries are in
                    // lbox_ranges.
                    int _custom_field_counter = 0;
                    int _health_custom_field_counter = 0;
                    // This variable is declared but never read or written again in the shown code.
                    int _temp_code_updated_for_rangecode = 0;
                    for (int _range_counter = 0; _range_counter < lbox_ranges.Items.Count; _range_counter++) // in school students
                    {

                        // The list-box value must parse as an integer; a non-numeric value throws
                        // FormatException from Convert.ToInt32.
                        int selected_item_values = Convert.ToInt32(lbox_ranges.Items[_range_counter].Value);
                        string _selected_item_texts = lbox_ranges.Items[_range_counter].Text.ToString();
                        // Any entry whose text contains "Active Status:" is treated as item 1
                        // regardless of its stored value, so it is looked up and saved as
                        // CategoryItemID 1. For example, an entry with value 4711 and that text
                        // produces a row with id 1.
                        if (_selected_item_texts.Contains("Active Status:"))
                        { selected_item_values = 1; }
                        // Starts empty, so an item id matched by no case and no custom-field block
                        // below gets an empty HiddenValues string.
                        string _which_range = "";
                        DataRow AllCategoryForSelectedViewDatatable_Row = AllCategoryForSelectedViewDatatable.NewRow();

                        #region "custom fields codes"

                        // Each case reads the hidden fields for one kind of range and packs them
                        // into a single-quoted "key=value;" string; the outer quotes are part of
                        // the stored value.
                        switch (selected_item_values)
                        {
                            // Ids 9 and 1708 share the same two hidden fields, so both produce the
                            // same grade_from/grade_to string.
                            case 9:
                            case 1708:
                                {
                                    string grade_from = hdn_grade_from.Value;
                                    string grade_to = hdn_grade_to.Value;
                                    // For example, grade_from "3" and grade_to "5" give the stored
                                    // text 'grade_from=3;grade_to=5;' with the quotes included.
                                    _which_range = "'grade_from=" + grade_from + ";" +
                                                   "grade_to=" + grade_to + ";'";
                                    break;
                                }
                            // The hidden field's value is stored as it stands, with no added
                            // quotes or keys, unlike most other cases.
                            case 16:
                                {
                                    _which_range = hdn_activity_list.Value;
                                    break;
                                }
                            // Like id 16, this stores the hidden list value unchanged.
                            case 19:
                                {
                                    _which_range = hdn_course_section_list.Value;
                                    break;
                                }
                            // Eight hidden fields are combined; an empty field still produces its
                            // key with nothing after the equals sign, so every key is always
                            // present in the string.
                            case 20:
                                {
                                    string gpa_min_checked = hdn_gpa_min.Value;
                                    string gpa_from_value = hdn_gpa_from.Value;
                                    string gpa_to_value = hdn_gpa_to.Value;
                                    string gpa_term_type = hdn_gpa_term_type.Value;
                                    string gpa_term = hdn_gpa_term.Value;
                                    string gpa_type = hdn_gpa_type.Value;
                                    string is_gpa_min = hdn_is_gpa_min.Value;
                                    string is_gpa_interval = hdn_is_gpa_interval.Value;
                                    _which_range = "'gpa_min=" + gpa_min_checked + ";" +
                                                   "gpa_from=" + gpa_from_value + ";" +
                                                   "gpa_to=" + gpa_to_value + ";" +
                                                   "gpa_term_type=" + gpa_term_type + ";" +
                                                   "gpa_term=" + gpa_term + ";" +
                                                   "gpa_type=" + gpa_type + ";" +
                                                   "is_gpa_min=" + is_gpa_min + ";" +
                                                   "is_gpa_interval=" + is_gpa_interval + ";'";
                                    break;
                                }
                            // Same shape as the id 20 case but with six credits_ keys; note the
                            // key order here is what the stored string will contain.
                            case 1498:
                                {
                                    string credits_min_checked = hdn_credits_min.Value;
                                    string credits_from_value = hdn_credits_from.Value;
                                    string credits_to_value = hdn_credits_to.Value;
                                    string credits_term_type = hdn_credits_term_type.Value;
                                    string credits_term = hdn_credits_term.Value;
                                    string is_credits_min = hdn_is_credits_min.Value;
                                    _which_range = "'credits_min=" + credits_min_checked + ";" +
                                                   "credits_from=" + credits_from_value + ";" +
                                                   "credits_to=" + credits_to_value + ";" +
                                                   "credits_term_type=" + credits_term_type + ";" +
                                                   "credits_term=" + credits_term + ";" +
                                                   "is_credits_min=" + is_credits_min + ";'";
                                    break;
                                }
                            // Ids 26 and 27 build identical key sets from two separate groups of
                            // hidden fields, one with the _a suffix and one with the _t suffix.
                            case 26:
                                {
                                    string day_from_a = hdn_daynumber_from_a.Value;
                                    string day_to_a = hdn_daynumber_to_a.Value;
                                    string excused_unexcused = hdn_excused_unexcused_a.Value;
                                    string compare_type = hdn_compare_type_a.Value;
                                    string compare_number = hdn_compare_number_a.Value;
                                    // With day_from 1, day_to 30, excused_unexcused E,
                                    // compare_type > and compare_number 2, the stored text is
                                    // 'day_from=1;day_to=30;excused_unexcused=E;compare_type=>;compare_number=2;'.
                                    _which_range = "'day_from=" + day_from_a + ";" +
                                                   "day_to=" + day_to_a + ";" +
                                                   "excused_unexcused=" + excused_unexcused + ";" +
                                                   "compare_type=" + compare_type + ";" +
                                                   "compare_number=" + compare_number + ";'";
                                    break;
                                }
                            // Same layout as id 26, but read from the _t hidden fields.
                            case 27:
                                {
                                    string day_from_t = hdn_daynumber_from_t.Value;
                                    string day_to_t = hdn_daynumber_to_t.Value;
                                    string excused_unexcused = hdn_excused_unexcused_t.Value;
                                    string compare_type = hdn_compare_type_t.Value;
                                    string compare_number = hdn_compare_number_t.Value;
                                    _which_range = "'day_from=" + day_from_t + ";" +
                                                   "day_to=" + day_to_t + ";" +
                                                   "excused_unexcused=" + excused_unexcused + ";" +
                                                   "compare_type=" + compare_type + ";" +
                                                   "compare_number=" + compare_number + ";'";
                                    break;
                                }
                            // Ids 86, 87 and 89 each wrap one code from a hidden field in single
                            // quotes, with no key name.
                            case 86:
                                {
                                    string removal_reason = hdn_removal_reason_code.Value;
                                    _which_range = "'" + removal_reason + "'";
                                    break;
                                }
                            case 87:
                                {
                                    string removal_type = hdn_removal_type_code.Value;
                                    _which_range = "'" + removal_type + "'";
                                    break;
                                }
                            case 89:
                                {
                                    string removal_weapon = hdn_removal_weapon_code.Value;
                                    _which_range = "'" + removal_weapon + "'";
                                    break;
                                }
                            // A single key, still closed by a semicolon before the closing quote.
                            case 105:
                                {
                                    string enroll_effective_date = hdn_enroll_effective_date.Value;
                                    _which_range = "'enroll_effective_date=" + enroll_effective_date + ";'";
                                    break;
                                }

                            // Ids 129, 133 and 134 each quote one hidden health-history value with
                            // no key name.
                            case 129:
                                {
                                    string health_custom_field_choice = hdn_health_history_category.Value;
                                    _which_range = "'" + health_custom_field_choice + "'";
                                    break;
                                }
                            case 133:
                                {
                                    string health_custom_field_choice_num_a = hdn_health_history_field_a.Value;
                                    _which_range = "'" + health_custom_field_choice_num_a + "'";
                                    break;
                                }
                            case 134:
                                {
                                    string health_custom_field_choice_num_b = hdn_health_history_field_b.Value;
                                    _which_range = "'" + health_custom_field_choice_num_b + "'";
                                    break;
                                }

                            // Produces free text rather than key=value pairs. For example, years 5
                            // and months 2 from, years 7 and months 0 to give ' from 5 2 to 7 0'
                            // inside the quotes, including the leading space.
                            case 725:
                                {
                                    string age_text = " from " + hdn_years_from.Value + " " + hdn_months_from.Value + " to " + hdn_years_to.Value + " " + hdn_months_to.Value;
                                    _which_range = "'" + age_text + "'";
                                    break;
                                }

                            // Ids 136, 137 and 138 build the same ten keys from three sets of
                            // hidden period fields, suffixed _a, _t and _b.
                            case 136:
                                {

                                    string day_from_v2_a = hdn_period_daynumber_from_a.Value;
                                    string day_to_v2_a = hdn_period_daynumber_to_a.Value;
                                    string reason_list_v2_a = hdn_period_reason_list_a.Value;
                                    string excused_unexcused_v2_a = hdn_period_excused_unexcused_a.Value;
                                    string compare_type_v2_a = hdn_period_compare_type_a.Value;
                                    string compare_number_v2_a = hdn_period_compare_number_a.Value;
                                    string period_amount_v2_a = hdn_period_amount_a.Value;
                                    string period_to_check_v2_a = hdn_period_to_check_a.Value;
                                    string period_select_all_v2_a = hdn_period_select_all_a.Value;
                                    string period_number_of_periods_v2_a = hdn_period_number_of_periods_a.Value;

                                    // The key for the select-all field is written as select_all,
                                    // and the number-of-periods field as number_of_periods, not
                                    // with the period_ prefix of the field names.
                                    _which_range = "'day_from=" + day_from_v2_a + ";" +
                                                   "day_to=" + day_to_v2_a + ";" +
                                                   "reason_list=" + reason_list_v2_a + ";" +
                                                   "excused_unexcused=" + excused_unexcused_v2_a + ";" +
                                                   "compare_type=" + compare_type_v2_a + ";" +
                                                   "compare_number=" + compare_number_v2_a + ";" +
                                                   "period_amount=" + period_amount_v2_a + ";" +
                                                   "period_to_check=" + period_to_check_v2_a + ";" +
                                                   "select_all=" + period_select_all_v2_a + ";" +
                                                   "number_of_periods=" + period_number_of_periods_v2_a + ";'";

                                    break;
                                }
                            // Identical to id 136 except that every value comes from the _t hidden
                            // fields.
                            case 137:
                                {
                                    string day_from_v2_t = hdn_period_daynumber_from_t.Value;
                                    string day_to_v2_t = hdn_period_daynumber_to_t.Value;
                                    string reason_list_v2_t = hdn_period_reason_list_t.Value;
                                    string excused_unexcused_v2_t = hdn_period_excused_unexcused_t.Value;
                                    string compare_type_v2_t = hdn_period_compare_type_t.Value;
                                    string compare_number_v2_t = hdn_period_compare_number_t.Value;
                                    string period_amount_v2_t = hdn_period_amount_t.Value;
                                    string period_to_check_v2_t = hdn_period_to_check_t.Value;
                                    string period_select_all_v2_t = hdn_period_select_all_t.Value;
                                    string period_number_of_periods_v2_t = hdn_period_number_of_periods_t.Value;

                                    _which_range = "'day_from=" + day_from_v2_t + ";" +
                                                   "day_to=" + day_to_v2_t + ";" +
                                                   "reason_list=" + reason_list_v2_t + ";" +
                                                   "excused_unexcused=" + excused_unexcused_v2_t + ";" +
                                                   "compare_type=" + compare_type_v2_t + ";" +
                                                   "compare_number=" + compare_number_v2_t + ";" +
                                                   "period_amount=" + period_amount_v2_t + ";" +
                                                   "period_to_check=" + period_to_check_v2_t + ";" +
                                                   "select_all=" + period_select_all_v2_t + ";" +
                                                   "number_of_periods=" + period_number_of_periods_v2_t + ";'";

                                    break;
                                }
                            // Identical to id 136 except that every value comes from the _b hidden
                            // fields.
                            case 138:
                                {
                                    string day_from_v2_b = hdn_period_daynumber_from_b.Value;
                                    string day_to_v2_b = hdn_period_daynumber_to_b.Value;
                                    string reason_list_v2_b = hdn_period_reason_list_b.Value;
                                    string excused_unexcused_v2_b = hdn_period_excused_unexcused_b.Value;
                                    string compare_type_v2_b = hdn_period_compare_type_b.Value;
                                    string compare_number_v2_b = hdn_period_compare_number_b.Value;
                                    string period_amount_v2_b = hdn_period_amount_b.Value;
                                    string period_to_check_v2_b = hdn_period_to_check_b.Value;
                                    string period_select_all_v2_b = hdn_period_select_all_b.Value;
                                    string period_number_of_periods_v2_b = hdn_period_number_of_periods_b.Value;

                                    _which_range = "'day_from=" + day_from_v2_b + ";" +
                                                   "day_to=" + day_to_v2_b + ";" +
                                                   "reason_list=" + reason_list_v2_b + ";" +
                                                   "excused_unexcused=" + excused_unexcused_v2_b + ";" +
                                                   "compare_type=" + compare_type_v2_b + ";" +
                                                   "compare_number=" + compare_number_v2_b + ";" +
                                                   "period_amount=" + period_amount_v2_b + ";" +
                                                   "period_to_check=" + period_to_check_v2_b + ";" +
                                                   "select_all=" + period_select_all_v2_b + ";" +
                                                   "number_of_periods=" + period_number_of_periods_v2_b + ";'";

                                    break;
                                }
                            // Ids 139 and 801 to 807 share one layout of thirteen keys, differing
                            // only in the digit of the hidden-field names they read, 1 to 8.
                            case 139: //test 1
                                {
                                    string test_name = hdn_test_name_1_unfiltered.Value;
                                    string test_id = hdn_test_id_1_unfiltered.Value;
                                    string test_date_from = hdn_test_date_from_1_unfiltered.Value;
                                    string test_date_to = hdn_test_date_to_1_unfiltered.Value;
                                    string test_grade_from = hdn_test_grade_from_1_unfiltered.Value;
                                    string test_grade_to = hdn_test_grade_to_1_unfiltered.Value;
                                    string test_min = hdn_test_min_1_unfiltered.Value;
                                    string test_from = hdn_test_from_1_unfiltered.Value;
                                    string test_to = hdn_test_to_1_unfiltered.Value;
                                    string is_test_min = hdn_is_test_min_1_unfiltered.Value;
                                    string is_test_interval = hdn_is_test_interval_1_unfiltered.Value;
                                    string test_query = hdn_test_query_1_unfiltered.Value;
                                    string test_include_comments = hdn_test_include_comments_1_unfiltered.Value;
                                    // The grade keys are written before the date keys, which
                                    // differs from the order the fields are read in, and the last
                                    // key is test_comments although it comes from the
                                    // include-comments field.
                                    _which_range = "'test_name=" + test_name + ";" +
                                                   "test_id=" + test_id + ";" +
                                                   "test_grade_from=" + test_grade_from + ";" +
                                                   "test_grade_to=" + test_grade_to + ";" +
                                                   "test_date_from=" + test_date_from + ";" +
                                                   "test_date_to=" + test_date_to + ";" +
                                                   "test_min=" + test_min + ";" +
                                                   "test_from=" + test_from + ";" +
                                                   "test_to=" + test_to + ";" +
                                                   "is_test_min=" + is_test_min + ";" +
                                                   "is_test_interval=" + is_test_interval + ";" +
                                                   "test_query=" + test_query + ";" +
                                                    "test_comments=" + test_include_comments + ";'";
                                    break;
                                }
                            // Same thirteen keys as id 139, read from the _2_unfiltered fields.
                            case 801://test 2
                                {
                                    string test_name = hdn_test_name_2_unfiltered.Value;
                                    string test_id = hdn_test_id_2_unfiltered.Value;
                                    string test_date_from = hdn_test_date_from_2_unfiltered.Value;
                                    string test_date_to = hdn_test_date_to_2_unfiltered.Value;
                                    string test_grade_from = hdn_test_grade_from_2_unfiltered.Value;
                                    string test_grade_to = hdn_test_grade_to_2_unfiltered.Value;
                                    string test_min = hdn_test_min_2_unfiltered.Value;
                                    string test_from = hdn_test_from_2_unfiltered.Value;
                                    string test_to = hdn_test_to_2_unfiltered.Value;
                                    string is_test_min = hdn_is_test_min_2_unfiltered.Value;
                                    string is_test_interval = hdn_is_test_interval_2_unfiltered.Value;
                                    string test_query = hdn_test_query_2_unfiltered.Value;
                                    string test_include_comments = hdn_test_include_comments_2_unfiltered.Value;
                                    _which_range = "'test_name=" + test_name + ";" +
                                                   "test_id=" + test_id + ";" +
                                                   "test_grade_from=" + test_grade_from + ";" +
                                                   "test_grade_to=" + test_grade_to + ";" +
                                                   "test_date_from=" + test_date_from + ";" +
                                                   "test_date_to=" + test_date_to + ";" +
                                                   "test_min=" + test_min + ";" +
                                                   "test_from=" + test_from + ";" +
                                                   "test_to=" + test_to + ";" +
                                                   "is_test_min=" + is_test_min + ";" +
                                                   "is_test_interval=" + is_test_interval + ";" +
                                                   "test_query=" + test_query + ";" +
                                                    "test_comments=" + test_include_comments + ";'";
                                    break;
                                }
                            // Same layout, read from the _3_unfiltered fields.
                            case 802://test 3
                                {
                                    string test_name = hdn_test_name_3_unfiltered.Value;
                                    string test_id = hdn_test_id_3_unfiltered.Value;
                                    string test_date_from = hdn_test_date_from_3_unfiltered.Value;
                                    string test_date_to = hdn_test_date_to_3_unfiltered.Value;
                                    string test_grade_from = hdn_test_grade_from_3_unfiltered.Value;
                                    string test_grade_to = hdn_test_grade_to_3_unfiltered.Value;
                                    string test_min = hdn_test_min_3_unfiltered.Value;
                                    string test_from = hdn_test_from_3_unfiltered.Value;
                                    string test_to = hdn_test_to_3_unfiltered.Value;
                                    string is_test_min = hdn_is_test_min_3_unfiltered.Value;
                                    string is_test_interval = hdn_is_test_interval_3_unfiltered.Value;
                                    string test_query = hdn_test_query_3_unfiltered.Value;
                                    string test_include_comments = hdn_test_include_comments_3_unfiltered.Value;
                                    _which_range = "'test_name=" + test_name + ";" +
                                                   "test_id=" + test_id + ";" +
                                                   "test_grade_from=" + test_grade_from + ";" +
                                                   "test_grade_to=" + test_grade_to + ";" +
                                                   "test_date_from=" + test_date_from + ";" +
                                                   "test_date_to=" + test_date_to + ";" +
                                                   "test_min=" + test_min + ";" +
                                                   "test_from=" + test_from + ";" +
                                                   "test_to=" + test_to + ";" +
                                                   "is_test_min=" + is_test_min + ";" +
                                                   "is_test_interval=" + is_test_interval + ";" +
                                                   "test_query=" + test_query + ";" +
                                                    "test_comments=" + test_include_comments + ";'";
                                    break;
                                }
                            // Same layout, read from the _4_unfiltered fields.
                            case 803://test 4
                                {
                                    string test_name = hdn_test_name_4_unfiltered.Value;
                                    string test_id = hdn_test_id_4_unfiltered.Value;
                                    string test_date_from = hdn_test_date_from_4_unfiltered.Value;
                                    string test_date_to = hdn_test_date_to_4_unfiltered.Value;
                                    string test_grade_from = hdn_test_grade_from_4_unfiltered.Value;
                                    string test_grade_to = hdn_test_grade_to_4_unfiltered.Value;
                                    string test_min = hdn_test_min_4_unfiltered.Value;
                                    string test_from = hdn_test_from_4_unfiltered.Value;
                                    string test_to = hdn_test_to_4_unfiltered.Value;
                                    string is_test_min = hdn_is_test_min_4_unfiltered.Value;
                                    string is_test_interval = hdn_is_test_interval_4_unfiltered.Value;
                                    string test_query = hdn_test_query_4_unfiltered.Value;
                                    string test_include_comments = hdn_test_include_comments_4_unfiltered.Value;
                                    _which_range = "'test_name=" + test_name + ";" +
                                                   "test_id=" + test_id + ";" +
                                                   "test_grade_from=" + test_grade_from + ";" +
                                                   "test_grade_to=" + test_grade_to + ";" +
                                                   "test_date_from=" + test_date_from + ";" +
                                                   "test_date_to=" + test_date_to + ";" +
                                                   "test_min=" + test_min + ";" +
                                                   "test_from=" + test_from + ";" +
                                                   "test_to=" + test_to + ";" +
                                                   "is_test_min=" + is_test_min + ";" +
                                                   "is_test_interval=" + is_test_interval + ";" +
                                                   "test_query=" + test_query + ";" +
                                                    "test_comments=" + test_include_comments + ";'";
                                    break;
                                }
                            // Same layout, read from the _5_unfiltered fields.
                            case 804://test 5
                                {
                                    string test_name = hdn_test_name_5_unfiltered.Value;
                                    string test_id = hdn_test_id_5_unfiltered.Value;
                                    string test_date_from = hdn_test_date_from_5_unfiltered.Value;
                                    string test_date_to = hdn_test_date_to_5_unfiltered.Value;
                                    string test_grade_from = hdn_test_grade_from_5_unfiltered.Value;
                                    string test_grade_to = hdn_test_grade_to_5_unfiltered.Value;
                                    string test_min = hdn_test_min_5_unfiltered.Value;
                                    string test_from = hdn_test_from_5_unfiltered.Value;
                                    string test_to = hdn_test_to_5_unfiltered.Value;
                                    string is_test_min = hdn_is_test_min_5_unfiltered.Value;
                                    string is_test_interval = hdn_is_test_interval_5_unfiltered.Value;
                                    string test_query = hdn_test_query_5_unfiltered.Value;
                                    string test_include_comments = hdn_test_include_comments_5_unfiltered.Value;
                                    _which_range = "'test_name=" + test_name + ";" +
                                                   "test_id=" + test_id + ";" +
                                                   "test_grade_from=" + test_grade_from + ";" +
                                                   "test_grade_to=" + test_grade_to + ";" +
                                                   "test_date_from=" + test_date_from + ";" +
                                                   "test_date_to=" + test_date_to + ";" +
                                                   "test_min=" + test_min + ";" +
                                                   "test_from=" + test_from + ";" +
                                                   "test_to=" + test_to + ";" +
                                                   "is_test_min=" + is_test_min + ";" +
                                                   "is_test_interval=" + is_test_interval + ";" +
                                                   "test_query=" + test_query + ";" +
                                                    "test_comments=" + test_include_comments + ";'";
                                    break;
                                }


                            // Same layout, read from the _6_unfiltered fields.
                            case 805://test 6
                                {
                                    string test_name = hdn_test_name_6_unfiltered.Value;
                                    string test_id = hdn_test_id_6_unfiltered.Value;
                                    string test_date_from = hdn_test_date_from_6_unfiltered.Value;
                                    string test_date_to = hdn_test_date_to_6_unfiltered.Value;
                                    string test_grade_from = hdn_test_grade_from_6_unfiltered.Value;
                                    string test_grade_to = hdn_test_grade_to_6_unfiltered.Value;
                                    string test_min = hdn_test_min_6_unfiltered.Value;
                                    string test_from = hdn_test_from_6_unfiltered.Value;
                                    string test_to = hdn_test_to_6_unfiltered.Value;
                                    string is_test_min = hdn_is_test_min_6_unfiltered.Value;
                                    string is_test_interval = hdn_is_test_interval_6_unfiltered.Value;
                                    string test_query = hdn_test_query_6_unfiltered.Value;
                                    string test_include_comments = hdn_test_include_comments_6_unfiltered.Value;
                                    _which_range = "'test_name=" + test_name + ";" +
                                                   "test_id=" + test_id + ";" +
                                                   "test_grade_from=" + test_grade_from + ";" +
                                                   "test_grade_to=" + test_grade_to + ";" +
                                                   "test_date_from=" + test_date_from + ";" +
                                                   "test_date_to=" + test_date_to + ";" +
                                                   "test_min=" + test_min + ";" +
                                                   "test_from=" + test_from + ";" +
                                                   "test_to=" + test_to + ";" +
                                                   "is_test_min=" + is_test_min + ";" +
                                                   "is_test_interval=" + is_test_interval + ";" +
                                                   "test_query=" + test_query + ";" +
                                                    "test_comments=" + test_include_comments + ";'";
                                    break;
                                }
                            // Same layout, read from the _7_unfiltered fields.
                            case 806://test 7
                                {
                                    string test_name = hdn_test_name_7_unfiltered.Value;
                                    string test_id = hdn_test_id_7_unfiltered.Value;
                                    string test_date_from = hdn_test_date_from_7_unfiltered.Value;
                                    string test_date_to = hdn_test_date_to_7_unfiltered.Value;
                                    string test_grade_from = hdn_test_grade_from_7_unfiltered.Value;
                                    string test_grade_to = hdn_test_grade_to_7_unfiltered.Value;
                                    string test_min = hdn_test_min_7_unfiltered.Value;
                                    string test_from = hdn_test_from_7_unfiltered.Value;
                                    string test_to = hdn_test_to_7_unfiltered.Value;
                                    string is_test_min = hdn_is_test_min_7_unfiltered.Value;
                                    string is_test_interval = hdn_is_test_interval_7_unfiltered.Value;
                                    string test_query = hdn_test_query_7_unfiltered.Value;
                                    string test_include_comments = hdn_test_include_comments_7_unfiltered.Value;
                                    _which_range = "'test_name=" + test_name + ";" +
                                                   "test_id=" + test_id + ";" +
                                                   "test_grade_from=" + test_grade_from + ";" +
                                                   "test_grade_to=" + test_grade_to + ";" +
                                                   "test_date_from=" + test_date_from + ";" +
                                                   "test_date_to=" + test_date_to + ";" +
                                                   "test_min=" + test_min + ";" +
                                                   "test_from=" + test_from + ";" +
                                                   "test_to=" + test_to + ";" +
                                                   "is_test_min=" + is_test_min + ";" +
                                                   "is_test_interval=" + is_test_interval + ";" +
                                                   "test_query=" + test_query + ";" +
                                                    "test_comments=" + test_include_comments + ";'";
                                    break;
                                }
                            // Same layout, read from the _8_unfiltered fields.
                            case 807://test 8
                                {
                                    string test_name = hdn_test_name_8_unfiltered.Value;
                                    string test_id = hdn_test_id_8_unfiltered.Value;
                                    string test_date_from = hdn_test_date_from_8_unfiltered.Value;
                                    string test_date_to = hdn_test_date_to_8_unfiltered.Value;
                                    string test_grade_from = hdn_test_grade_from_8_unfiltered.Value;
                                    string test_grade_to = hdn_test_grade_to_8_unfiltered.Value;
                                    string test_min = hdn_test_min_8_unfiltered.Value;
                                    string test_from = hdn_test_from_8_unfiltered.Value;
                                    string test_to = hdn_test_to_8_unfiltered.Value;
                                    string is_test_min = hdn_is_test_min_8_unfiltered.Value;
                                    string is_test_interval = hdn_is_test_interval_8_unfiltered.Value;
                                    string test_query = hdn_test_query_8_unfiltered.Value;
                                    string test_include_comments = hdn_test_include_comments_8_unfiltered.Value;
                                    _which_range = "'test_name=" + test_name + ";" +
                                                   "test_id=" + test_id + ";" +
                                                   "test_grade_from=" + test_grade_from + ";" +
                                                   "test_grade_to=" + test_grade_to + ";" +
                                                   "test_date_from=" + test_date_from + ";" +
                                                   "test_date_to=" + test_date_to + ";" +
                                                   "test_min=" + test_min + ";" +
                                                   "test_from=" + test_from + ";" +
                                                   "test_to=" + test_to + ";" +
                                                   "is_test_min=" + is_test_min + ";" +
                                                   "is_test_interval=" + is_test_interval + ";" +
                                                   "test_query=" + test_query + ";" +
                                                    "test_comments=" + test_include_comments + ";'";
                                    break;
                                }

                            // Reads the hdn_lang_from and hdn_lang_to fields and writes them under
                            // lang_from and lang_to keys.
                            case 1870://date created
                                {
                                    string creation_date_from = hdn_lang_from.Value;
                                    string creation_date_to = hdn_lang_to.Value;

                                    // Unlike the other cases, this string begins with a semicolon
                                    // right after the opening quote, so it reads
                                    // ';lang_from=...;lang_to=...;'.
                                    _which_range = "';lang_from=" + creation_date_from + ";" +
                                                   "lang_to=" + creation_date_to + ";'";
                                    break;
                                }

                            // Reads the hdn_lang_code_ fields into lang_code_from and lang_code_to
                            // keys, with the same leading semicolon as id 1870.
                            case 1871://date modified
                                {
                                    string modified_date_from = hdn_lang_code_from.Value;
                                    string modified_date_to = hdn_lang_code_to.Value;
                                    _which_range = "';lang_code_from=" + modified_date_from + ";" +
                                                  "lang_code_to=" + modified_date_to + ";'";
                                    break;
                                }
                        }
                        // Ids of 20000 and above come from the health custom fields band, and ids
                        // from 10000 to 20000 from the custom fields band, both set up by the
                        // UNION query. Exactly 20000 satisfies both conditions. For the first
                        // qualifying entry only, the pairs are appended to whatever _which_range
                        // already holds.
                        if ((selected_item_values >= 20000) && (_custom_field_counter == 0))
                        {
                            char[] separator = new char[] { '^' };
                            char[] separator2 = new char[] { '^' };
                            // Both hidden fields hold caret-separated lists paired by position, so
                            // they must split into the same number of pieces; a shorter second
                            // list makes the indexing below throw IndexOutOfRangeException.
                            string[] health_custom_field_choice_nums = hdn_health_custom_field_choice_num.Value.Split(separator);
                            string[] health_custom_field_choice_ones = hdn_health_custom_field_choice_one.Value.Split(separator2);
                            for (int i = 0; i < health_custom_field_choice_nums.Length; i++)
                            {
                                var health_custom_field_choice_num = health_custom_field_choice_nums[i];
                                var health_custom_field_choice_one = health_custom_field_choice_ones[i];
                                // Empty pieces are skipped, which covers a trailing caret. For
                                // example, nums "3^7^" and ones "a^b^" split into three pieces
                                // each, the last empty one is skipped, and the result gains
                                // "CustomFieldNum=3;DataField=a;^CustomFieldNum=7;DataField=b;^".
                                if (!string.IsNullOrEmpty(health_custom_field_choice_num))
                                {
                                    // Each pair ends with ";^", so the appended text is itself
                                    // caret-separated; it is added outside the single quotes,
                                    // since no case above matches ids in these bands.
                                    _which_range = _which_range + "CustomFieldNum=" + health_custom_field_choice_num + ";" +
                                                    "DataField=" + health_custom_field_choice_one + ";" + "^";
                                }
                            }
                            _custom_field_counter++; //this is suppose to be only executed once through the for loop
                        }
                        // Despite the local names that follow, this block reads the
                        // hdn_custom_field_choice_ fields, not the health ones.
                        if (selected_item_values >= 10000 && selected_item_values <= 20000
                            && _health_custom_field_counter == 0)
                        {
                            char[] _health_custom_field_choice_nums_char_separtor = new char[] { '^' };
                            char[] _health_custom_field_choice_ones_char_separator = new char[] { '^' };
                            string[] _health_custom_field_choice_nums = hdn_custom_field_choice_num.Value.Split(_health_custom_field_choice_nums_char_separtor);
                            string[] _health_custom_field_choice_ones = hdn_custom_field_choice_one.Value.Split(_health_custom_field_choice_ones_char_separator);
                            // This loop counts by the second list's length and indexes the first,
                            // the reverse of the loop above, so here a shorter first list is what
                            // throws.
                            for (int i = 0; i < _health_custom_field_choice_ones.Length; i++)
                            {
                                var _health_custom_field_choice_num = _health_custom_field_choice_nums[i];
                                var _health_custom_field_choice_one = _health_custom_field_choice_ones[i];
                                if (!string.IsNullOrEmpty(_health_custom_field_choice_num))
                                {
                                    _which_range = _which_range + "CustomFieldNum=" + _health_custom_field_choice_num + ";" +
                                                               "DataField=" + _health_custom_field_choice_one + ";" + "^";
                                }
                            }
                            _health_custom_field_counter++; //this is suppose to be only executed once through the for loop
                        }
                        #endregion
                        // The lookup uses the possibly rewritten id, so an "Active Status:" entry
                        // is resolved as item 1.
                        DataRow[] _all_category_for_selected_view_row_ranges =
                                _all_category_for_selected_view_datatable.Select("CategoryItemID = '" +
                                                                                 selected_item_values.ToString() + "'");

                        // The integer id is stored as text because the column is typed as string.
                        AllCategoryForSelectedViewDatatable_Row["CategoryItemID"] = selected_item_values;
                        AllCategoryForSelectedViewDatatable_Row["CategoryItemName"] =
                             _all_category_for_selected_view_row_ranges[0]["CategoryItemName"].ToString();
                        AllCategoryForSelectedViewDatatable_Row["CategoryID"] = _all_category_for_selected_view_row_ranges[0]["CategoryID"].ToString();
                        AllCategoryForSelectedViewDatatable_Row["HiddenValues"] = _which_range;
                        // The entry's display text is kept with the row, unlike the "C" and "O"
                        // rows, which drop their text.
                        AllCategoryForSelectedViewDatatable_Row["SelectionCriteriaFilterText"] = _selected_item_texts;
                        AllCategoryForSelectedViewDatatable_Row["CategoryCode"] = _calculated_fields_type;
                        AllCategoryForSelectedViewDatatable.Rows.Add(AllCategoryForSelectedViewDatatable_Row);
                    }
                    break;
                }
            // Mode "2" adds one "S" row per entry of lbox_student_sub, each with the fixed
            // CategoryItemID 25; the entry text is the student name and the entry value the
            // student id.
            case "2":
                {
                    for (int _sub_counter = 0; _sub_counter < lbox_student_sub.Items.Count; _sub_counter++) //student sub
                    {
                        int _student_sub_category_item_id = 25; //student.sub
                        string _student_names_for_student_sub = lbox_student_sub.Items[_sub_counter].Text;
                        // The name is passed through Common_thread_safe.StringCleaner before it is
                        // stored; the id is stored exactly as the list-box value.
                        _student_names_for_student_sub = Common_thread_safe.StringCleaner(_student_names_for_student_sub);
                        string _student_ids_for_student_sub = lbox_student_sub.Items[_sub_counter].Value;
                        // The same id 25 is looked up on every pass, and only its CategoryID is
                        // copied; these rows have no CategoryItemName.
                        DataRow[] _all_category_for_selected_view_row_student_sub =
                             _all_category_for_selected_view_datatable.Select("CategoryItemID = '" + _student_sub_category_item_id.ToString() + "'");
                        DataRow AllCategoryForSelectedViewDatatable_Row = AllCategoryForSelectedViewDatatable.NewRow();

                        AllCategoryForSelectedViewDatatable_Row["CategoryItemID"] = _student_sub_category_item_id;
                        AllCategoryForSelectedViewDatatable_Row["CategoryCode"] = _student_detail_sub_type;
                        AllCategoryForSelectedViewDatatable_Row["CategoryID"] = _all_category_for_selected_view_row_student_sub[0]["CategoryID"].ToString();
                        AllCategoryForSelectedViewDatatable_Row["StudentName"] = _student_names_for_student_sub;
                        AllCategoryForSelectedViewDatatable_Row["StudentID"] = _student_ids_for_student_sub;
                        AllCategoryForSelectedViewDatatable.Rows.Add(AllCategoryForSelectedViewDatatable_Row);
                    }
                    break;
                }
            // Modes "3" to "7" each add exactly one "M" row whose id equals the mode number, so
            // the category query must contain ids 3 to 7.
            case "3":
                {
                    string _selected_item_values = "3"; // school //how listed
                    DataRow[] _all_category_for_selected_view_all_rows =
                         _all_category_for_selected_view_datatable.Select("CategoryItemID = '" +
                                                                          _selected_item_values + "'");
                    DataRow AllCategoryForSelectedViewDatatable_Row = AllCategoryForSelectedViewDatatable.NewRow();

                    AllCategoryForSelectedViewDatatable_Row["CategoryItemID"] = _selected_item_values;
                    AllCategoryForSelectedViewDatatable_Row["CategoryItemName"] =
                         _all_category_for_selected_view_all_rows[0]["CategoryItemName"].ToString();
                    AllCategoryForSelectedViewDatatable_Row["CategoryID"] = _all_category_for_selected_view_all_rows[0]["CategoryID"].ToString();
                    AllCategoryForSelectedViewDatatable_Row["CategoryCode"] = _how_listed_type;
                    AllCategoryForSelectedViewDatatable.Rows.Add(AllCategoryForSelectedViewDatatable_Row);
                    break;
                }
            case "4": // grade compare//how listed
                {
                    string _selected_item_values = "4"; //how listed
                    DataRow[] _all_category_for_selected_view_all_rows =
                         _all_category_for_selected_view_datatable.Select("CategoryItemID = '" +
                                                                          _selected_item_values + "'");
                    DataRow AllCategoryForSelectedViewDatatable_Row = AllCategoryForSelectedViewDatatable.NewRow();

                    AllCategoryForSelectedViewDatatable_Row["CategoryItemID"] = _selected_item_values;
                    AllCategoryForSelectedViewDatatable_Row["CategoryItemName"] =
                         _all_category_for_selected_view_all_rows[0]["CategoryItemName"].ToString();
                    AllCategoryForSelectedViewDatatable_Row["CategoryID"] = _all_category_for_selected_view_all_rows[0]["CategoryID"].ToString();
                    AllCategoryForSelectedViewDatatable_Row["CategoryCode"] = _how_listed_type;
                    AllCategoryForSelectedViewDatatable.Rows.Add(AllCategoryForSelectedViewDatatable_Row);
                    break;
                }
            case "5": // by student //how listed
                {
                    string _selected_item_values = "5"; //how listed
                    DataRow[] _all_category_for_selected_view_all_rows =
                         _all_category_for_selected_view_datatable.Select("CategoryItemID = '" +
                                                                          _selected_item_values + "'");
                    DataRow AllCategoryForSelectedViewDatatable_Row = AllCategoryForSelectedViewDatatable.NewRow();

                    AllCategoryForSelectedViewDatatable_Row["CategoryItemID"] = _selected_item_values;
                    AllCategoryForSelectedViewDatatable_Row["CategoryItemName"] =
                         _all_category_for_selected_view_all_rows[0]["CategoryItemName"].ToString();
                    AllCategoryForSelectedViewDatatable_Row["CategoryID"] = _all_category_for_selected_view_all_rows[0]["CategoryID"].ToString();
                    AllCategoryForSelectedViewDatatable_Row["CategoryCode"] = _how_listed_type;
                    AllCategoryForSelectedViewDatatable.Rows.Add(AllCategoryForSelectedViewDatatable_Row);
                    break;
                }
            case "6": // by sps case number //how listed
                {
                    string _selected_item_values = "6"; //how listed
                    DataRow[] _all_category_for_selected_view_all_rows =
                         _all_category_for_selected_view_datatable.Select("CategoryItemID = '" +
                                                                          _selected_item_values + "'");
                    DataRow AllCategoryForSelectedViewDatatable_Row = AllCategoryForSelectedViewDatatable.NewRow();

                    // The integer 6 is converted to "6" by the string column, so this row matches
                    // the other modes that assign the id as text.
                    AllCategoryForSelectedViewDatatable_Row["CategoryItemID"] = 6;
                    AllCategoryForSelectedViewDatatable_Row["CategoryItemName"] =
                         _all_category_for_selected_view_all_rows[0]["CategoryItemName"].ToString();
                    AllCategoryForSelectedViewDatatable_Row["CategoryID"] = _all_category_for_selected_view_all_rows[0]["CategoryID"].ToString();
                    AllCategoryForSelectedViewDatatable_Row["CategoryCode"] = _how_listed_type;
                    AllCategoryForSelectedViewDatatable.Rows.Add(AllCategoryForSelectedViewDatatable_Row);
                    break;
                }
            case "7":
                {
                    string _selected_item_values = "7"; //how listed
                    DataRow[] _all_category_for_selected_view_all_rows =
                         _all_category_for_selected_view_datatable.Select("CategoryItemID = '" +
                                                                          _selected_item_values + "'");
                    DataRow AllCategoryForSelectedViewDatatable_Row = AllCategoryForSelectedViewDatatable.NewRow();

                    AllCategoryForSelectedViewDatatable_Row["CategoryItemID"] = 7;
                    AllCategoryForSelectedViewDatatable_Row["CategoryItemName"] =
                         _all_category_for_selected_view_all_rows[0]["CategoryItemName"].ToString();
                    AllCategoryForSelectedViewDatatable_Row["CategoryID"] = _all_category_for_selected_view_all_rows[0]["CategoryID"].ToString();
                    AllCategoryForSelectedViewDatatable_Row["CategoryCode"] = _how_listed_type;
                    AllCategoryForSelectedViewDatatable.Rows.Add(AllCategoryForSelectedViewDatatable_Row);
                    break;
                }
        }

        // A new connection object built from DataAccess.ConnectionString() is handed to the report
        // call and later to DisplayPlaceholdersIfNecessary, so both share it.
        MySqlConnection _con_local_mysql = new MySqlConnection(DataAccess.ConnectionString());
        // Convert.ToInt16 throws OverflowException for a license number outside -32768 to 32767,
        // even though the result is kept in an int.
        int _SBselectedLicnum = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);//building number

        // Both session values must be set before this runs: a missing currentSQLYear makes
        // ToString throw NullReferenceException, while a missing schoolSpecsYear converts to 0.
        string _SBselectedSQLyear = HttpContext.Current.Session["currentSQLYear"].ToString();
        short _selectedSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // The finished criteria table is passed with the district flag, building number and both
        // year values; the two -1 arguments are passed as they stand.
        DataTable mydatatable = (new Student_lists()).LoadStudentListReportToBeEmailed(-1, _con_local_mysql,
                                                                                       AllCategoryForSelectedViewDatatable,
                                                                                       Lic_Specs.LoggedIntoDistrict(),
                                                                                       _SBselectedLicnum,
                                                                                       _SBselectedSQLyear,
                                                                                       _selectedSchoolYear,
                                                                                       -1);
        // The list of saved reports is reloaded after the report has been built, then both update
        // panels are told to refresh their content in the partial-page response.
        LoadListReports(false, true);
        update_panel_main.Update();
        update_panel_top.Update();
        // Runs last, with the report result, so the placeholders reflect the data that is returned
        // below.
        DisplayPlaceholdersIfNecessary(mydatatable, _SBselectedSQLyear, _con_local_mysql);
        // The caller gets the same table that was used for the placeholders.
        return mydatatable;
    }

}
