/*
 * Stores and exports student list reports for the signed-in teacher. Saving writes one header row
 * and many detail rows. The header row is keyed by report name and UserID, and any earlier report
 * of the same name for that teacher is replaced. The detail SQL is built up as one string of
 * INSERT statements from the page's list boxes and hidden fields, and is run in a single call once
 * the header's new identity is known. Export reads a DataTable that must already be in Session
 * under "StudentListResultDataTable", writes it to a temporary CSV file and streams it as an
 * attachment. The label buttons open a popup, then pass its margin, font and start cell to one of
 * three PDF layout methods chosen by label size.
 */
using GalmeNia;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class student_info_lists : System.Web.UI.Page
{
    /// <summary>
    /// Saves the current report setup under the typed name. The steps run in a fixed order: look up
    /// an existing report, delete it, insert the header to get its new ID, then build every detail
    /// row around that ID and run them together. The dropdown is reloaded last. The detail rows can
    /// only be built after the header insert, because each one embeds list_report_id as a literal.
    /// </summary>
    protected void btn_save_report_Click(object sender, EventArgs e)
    {
        // The two table names are held once here so that the lookup, delete and insert statements
        // below all point at the same pair of tables.
        string ListReportTable = "ListReports";
        string ListReportDetailTable = "ListReportDetails";
        // The name is trimmed here and then passed through StringCleaner on the next lines. The
        // lookup, the insert and the hidden field all use this same cleaned value, so saving again
        // under a name typed the same way finds the earlier row.
        string list_report_name = txt_report_name.Text.Trim();
        // The teacher number scopes report names by UserID. Two teachers can each hold a report
        // with the same name without one replacing the other.
        int teacher_num = AldaTor.Gradebook.GetCurrentTeacherNum();
        list_report_name = Common_thread_safe.StringCleaner(list_report_name);
        // The name is escaped before going into the quoted literal, and teacher_num is an int, so
        // it is concatenated unquoted. A result with no rows means this is a new report name for
        // the teacher.
        DataTable dt_check_list_report = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ListReportID FROM " + ListReportTable + " WHERE ListReportName = '" + MySqlHelper.EscapeString(list_report_name) + "' AND UserID = " + teacher_num + ";");
        int list_report_id;
        int category_item_id;
        string filt_text;
        string hvalue;
        if (dt_check_list_report.Rows.Count > 0)
        {
            // Only the first matching row is taken. If several rows shared the name and UserID,
            // only this one would be deleted before the new insert.
            int delete_list_report_id = Convert.ToInt32(dt_check_list_report.Rows[0]["ListReportID"]);
            // Detail rows are deleted before their header, both in one transaction call.
            // Overwriting a report therefore discards all of its old columns, sort fields and
            // criteria, not just those that changed.
            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + ListReportDetailTable + " WHERE ListReportID = " + delete_list_report_id + ";" + "DELETE FROM " + ListReportTable + " WHERE ListReportID = " + delete_list_report_id + ";");
        }
        // Inserts the header with the server's Now() and gets back the new identity. A replaced
        // report gets a fresh ID rather than keeping its old one, which is why the dropdown is
        // reselected by this ID at the end.
        list_report_id = TelmeLio.DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + ListReportTable + " (ListReportName, UpdateDate, UserID) VALUES ('" + MySqlHelper.EscapeString(list_report_name) + "', Now(), " + teacher_num + ");");
        // Collects semicolon-terminated INSERT statements. Nothing in it reaches the database
        // until the single call near the end of the method.
        string insert_detail = "";

        // fields selected by the user

        for (int i = 0; i < lbox_selected_items.Items.Count; i++)
        {
            // Each item's Value must parse as an int. A non-numeric value throws FormatException
            // here, which ends the handler before the detail statements are run.
            category_item_id = Convert.ToInt32(lbox_selected_items.Items[i].Value);
            // Category code "C" marks a column chosen for display. These rows leave the filter
            // text, hidden values, student name and student ID columns NULL.
            filt_text = "C";
            insert_detail = insert_detail + "INSERT INTO " + ListReportDetailTable +
                   " (ListReportID, CategoryItemID, CategoryCode, SelectionCriteriaFilterText, HiddenValues, StudentName, StudentID, UpdateDate) VALUES (" +
                   list_report_id + ", " + category_item_id + ", '" + filt_text + "', NULL, NULL, NULL, NULL, Now());";
        }

        // fields to sort by

        for (int i = 0; i < lbox_sort.Items.Count; i++)
        {
            category_item_id = Convert.ToInt32(lbox_sort.Items[i].Value);
            // Category code "O" marks a sort field. One row is written per item, following the
            // list box order; the rest of the row is built as for the "C" rows.
            filt_text = "O";
            insert_detail = insert_detail + "INSERT INTO " + ListReportDetailTable +
                   " (ListReportID, CategoryItemID, CategoryCode, SelectionCriteriaFilterText, HiddenValues, StudentName, StudentID, UpdateDate) VALUES (" +
                   list_report_id + ", " + category_item_id + ", '" + filt_text + "', NULL, NULL, NULL, NULL, Now());";
        }

        // selection criteria

        const string FILTER_CODE_RANGE_NON_NUMERIC = "F";
        // The three codes written with selection rows are "F" for range criteria under "ALL", "S"
        // for each listed student, and "M" for the options numbered 3 to 7.
        const string FILTER_CODE_LIST_OF_STUDENTS = "S";
        const string FILTER_CODE_MANUAL_TEXT = "M";

        // Option "1" stores each range limit in lbox_ranges as an "F" row. Each row holds its
        // display text and a hidden-values string assembled from the page's hidden fields. An
        // empty lbox_ranges writes no selection rows.
        if (ddl_selection.SelectedItem.Value == "1")
        {
            // "ALL" is selected

            // if there are any limitations, then add rows for each one
            for (int i = 0; i < lbox_ranges.Items.Count; i++)
            {
                // The item's Value is taken as the category ID, and it picks which hidden fields
                // the switch below reads.
                category_item_id = Convert.ToInt32(lbox_ranges.Items[i].Value);
                filt_text = lbox_ranges.Items[i].Text.ToString();
                // Any item whose text contains "Active Status:" is saved as category 1, whatever
                // its Value. Category 1 has no case in the switch, so such a row keeps hidden
                // values NULL.
                if (filt_text.Contains("Active Status:"))
                    category_item_id = 1;
                // "NULL" is the unquoted SQL keyword, not a string value. Each case replaces it
                // with a value already wrapped in single quotes, and the check after the switch
                // relies on that difference.
                hvalue = "NULL";
                switch (category_item_id)
                {
                    // Categories 9 and 1708 share this body and both store the grade range. For
                    // example, hdn_grade_from "3" and hdn_grade_to "5" give
                    // 'grade_from=3;grade_to=5;'.
                    case 9: // grade level
                    case 1708: // next grade level array search
                        string grade_from = hdn_grade_from.Value;
                        string grade_to = hdn_grade_to.Value;                        
                        hvalue = "'grade_from=" + grade_from + ";grade_to=" + grade_to + ";'"; // matching the name of the hidden fields in reports.aspx.cs : GetHiddenValues(string selection_criteria_type)
                        break;
                    case 16: // activity
                        // The activity list hidden field is stored as it stands inside quotes,
                        // with no key name added, unlike the key=value cases.
                        string hvalue_activity_list = hdn_activity_list.Value;
                        hvalue = "'" + hvalue_activity_list + "'"; // matching the name of the hidden fields in reports.aspx.cs : GetHiddenValues(string selection_criteria_type)
                        break;
                    case 19: // course section
                        // The course section list is stored the same way as the activity list: the
                        // raw hidden field value between quotes.
                        string hvalue_course_section_list = hdn_course_section_list.Value;
                        hvalue = "'" + hvalue_course_section_list + "'"; // matching the name of the hidden fields in reports.aspx.cs : GetHiddenValues(string selection_criteria_type)
                        break;
                    case 20: // gpa
                        string hvalue_gpa_min = hdn_gpa_min.Value;
                        string hvalue_gpa_from = hdn_gpa_from.Value;
                        string hvalue_gpa_to = hdn_gpa_to.Value;
                        string hvalue_gpa_term_type = hdn_gpa_term_type.Value;
                        string hvalue_gpa_term = hdn_gpa_term.Value;
                        string hvalue_gpa_type = hdn_gpa_type.Value;
                        string hvalue_is_gpa_min = hdn_is_gpa_min.Value;
                        string hvalue_is_gpa_interval = hdn_is_gpa_interval.Value;
                        // Eight GPA settings are written as key=value pairs, each ending with ";",
                        // in the order min, from, to, term type, term, type, is_min and
                        // is_interval. A reader of this string needs the same key names.
                        hvalue = "'gpa_min=" + hvalue_gpa_min + ";gpa_from=" + hvalue_gpa_from + ";gpa_to=" + hvalue_gpa_to + ";gpa_term_type=" + hvalue_gpa_term_type + ";gpa_term=" + hvalue_gpa_term + ";gpa_type=" + hvalue_gpa_type + ";is_gpa_min=" + hvalue_is_gpa_min + ";is_gpa_interval=" + hvalue_is_gpa_interval + ";'";
                        break;
                    case 26: // attendance absences
                        string hvalue_daynumber_from_a = hdn_daynumber_from_a.Value;
                        string hvalue_daynumber_to_a = hdn_daynumber_to_a.Value;
                        string hvalue_excused_unexcused_a = hdn_excused_unexcused_a.Value;
                        string hvalue_compare_type_a = hdn_compare_type_a.Value;
                        string hvalue_compare_number_a = hdn_compare_number_a.Value;
                        // Absences use the hidden fields ending in "_a". Tardies in case 27 use
                        // the same five key names but read the fields ending in "_t".
                        hvalue = "'day_from=" + hvalue_daynumber_from_a + ";day_to=" + hvalue_daynumber_to_a + ";excused_unexcused=" + hvalue_excused_unexcused_a + ";compare_type=" + hvalue_compare_type_a + ";compare_number=" + hvalue_compare_number_a + ";'";
                        break;
                    case 27: // attendance tardies
                        string hvalue_daynumber_from_t = hdn_daynumber_from_t.Value;
                        string hvalue_daynumber_to_t = hdn_daynumber_to_t.Value;
                        string hvalue_excused_unexcused_t = hdn_excused_unexcused_t.Value;
                        string hvalue_compare_type_t = hdn_compare_type_t.Value;
                        string hvalue_compare_number_t = hdn_compare_number_t.Value;
                        hvalue = "'day_from=" + hvalue_daynumber_from_t + ";day_to=" + hvalue_daynumber_to_t + ";excused_unexcused=" + hvalue_excused_unexcused_t + ";compare_type=" + hvalue_compare_type_t + ";compare_number=" + hvalue_compare_number_t + ";'";
                        break;
                    case 86: // course withdrawl code
                        // Cases 86, 87 and 89 each store one removal code field as is between
                        // quotes, with no key name.
                        string hvalue_removal_reason_code = hdn_removal_reason_code.Value;
                        hvalue = "'" + hvalue_removal_reason_code + "'"; // matching the name of the hidden fields in reports.aspx.cs : GetHiddenValues(string selection_criteria_type)
                        break;
                    case 87: // withdrawl type code
                        string hvalue_removal_type_code = hdn_removal_type_code.Value;
                        hvalue = "'" + hvalue_removal_type_code + "'"; // matching the name of the hidden fields in reports.aspx.cs : GetHiddenValues(string selection_criteria_type)
                        break;
                    case 89: // withdrawl weapon code
                        string hvalue_removal_weapon_code = hdn_removal_weapon_code.Value;
                        hvalue = "'" + hvalue_removal_weapon_code + "'"; // matching the name of the hidden fields in reports.aspx.cs : GetHiddenValues(string selection_criteria_type)
                        break;
                    case 105: // course enrolling date
                        string enroll_effective_date = hdn_enroll_effective_date.Value;
                        // The enrolling date is the only key in this string. Its text is whatever
                        // the hidden field holds, with no date parsing here.
                        hvalue = "'enroll_effective_date=" + enroll_effective_date + ";'";
                        break;
                    case 129: // health history category
                        // The health history category and its field A and field B (cases 133 and
                        // 134) are each stored as a bare quoted value.
                        string health_history_category = hdn_health_history_category.Value;
                        hvalue = "'" + health_history_category + "'";
                        break;
                    case 133: // health history field a
                        string health_history_field_a = hdn_health_history_field_a.Value;
                        hvalue = "'" + health_history_field_a + "'";
                        break;
                    case 134: // health history field b
                        string health_history_field_b = hdn_health_history_field_b.Value;
                        hvalue = "'" + health_history_field_b + "'";
                        break;
                    case 725: // student period duration
                        // This case writes no key names. Years and months are joined with spaces
                        // and the text starts with a space. For example, from 1 year 2 months to 3
                        // years 4 months gives " from 1 2 to 3 4".
                        string dur = " from " + hdn_years_from.Value + " " + hdn_months_from.Value + " to " + hdn_years_to.Value + " " + hdn_months_to.Value;
                        hvalue = "'" + dur + "'";
                        break;
                    case 136: // attendance periods, excused, unexcused, all - attendance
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
                        // Ten attendance-period settings are written in a fixed key order. Cases
                        // 136, 137 and 138 build the same keys and differ only in reading the
                        // hidden fields ending in "_a", "_t" and "_b".
                        hvalue = "'day_from=" + period_daynumber_from_a + ";day_to=" + period_daynumber_to_a + ";reason_list=" + period_reason_list_a + ";excused_unexcused=" + period_excused_unexcused_a
                            + ";compare_type=" + period_compare_type_a + ";compare_number=" + period_compare_number_a + ";period_amount=" + period_amount_a
                            + ";period_to_check=" + period_to_check_a + ";select_all=" + period_select_all_a + ";number_of_periods=" + period_number_of_periods_a + ";'";
                        break;
                    case 137: // attendance periods, excused, unexcused, all - attendance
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
                        hvalue = "'day_from=" + period_daynumber_from_t + ";day_to=" + period_daynumber_to_t + ";reason_list=" + period_reason_list_t + ";excused_unexcused=" + period_excused_unexcused_t
                            + ";compare_type=" + period_compare_type_t + ";compare_number=" + period_compare_number_t + ";period_amount=" + period_amount_t
                            + ";period_to_check=" + period_to_check_t + ";select_all=" + period_select_all_t + ";number_of_periods=" + period_number_of_periods_t + ";'";
                        break;
                    case 138: // attendance periods, excused, unexcused, all - attendance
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
                        hvalue = "'day_from=" + period_daynumber_from_b + ";day_to=" + period_daynumber_to_b + ";reason_list=" + period_reason_list_b + ";excused_unexcused=" + period_excused_unexcused_b
                            + ";compare_type=" + period_compare_type_b + ";compare_number=" + period_compare_number_b + ";period_amount=" + period_amount_b
                            + ";period_to_check=" + period_to_check_b + ";select_all=" + period_select_all_b + ";number_of_periods=" + period_number_of_periods_b + ";'";
                        break;
                    case 139: // tests (unfiltered, filtered)
                              // These are stored in hidden fields and then loaded after
                              // ajaxupdatepanel_report_data is called
                        string hvalue_test_param_list_in_order_unfiltered = hdn_test_name_1_unfiltered.Value;
                        // Case 139 reads hidden field set 1. Cases 801 to 807 build the same
                        // string from sets 2 to 8, so each of the eight test slots saves its own
                        // parameters.
                        string hvalue_test_id_unfiltered = hdn_test_id_1_unfiltered.Value;
                        string hvalue_test_date_from_unfiltered = hdn_test_date_from_1_unfiltered.Value;
                        string hvalue_test_date_to_unfiltered = hdn_test_date_to_1_unfiltered.Value;
                        string hvalue_test_grade_from_unfiltered = hdn_test_grade_from_1_unfiltered.Value;
                        string hvalue_test_grade_to_unfiltered = hdn_test_grade_to_1_unfiltered.Value;
                        string hvalue_test_min_unfiltered = hdn_test_min_1_unfiltered.Value;
                        string hvalue_test_from_unfiltered = hdn_test_from_1_unfiltered.Value;
                        string hvalue_test_to_unfiltered = hdn_test_to_1_unfiltered.Value;
                        string hvalue_is_test_min_unfiltered = hdn_is_test_min_1_unfiltered.Value;
                        string hvalue_is_test_interval_unfiltered = hdn_is_test_interval_1_unfiltered.Value;
                        string hvalue_test_query_unfiltered = hdn_test_query_1_unfiltered.Value;
                        string hvalue_test_include_comments_unfiltered = hdn_test_include_comments_1_unfiltered.Value;
                        // The grade keys come before the date keys in the stored string, even
                        // though the dates are read first above. Only the key names matter to a
                        // key=value reader, not the order of the reads.
                        hvalue = "'test_name=" + hvalue_test_param_list_in_order_unfiltered + ";test_id=" + hvalue_test_id_unfiltered
                        + ";test_grade_from=" + hvalue_test_grade_from_unfiltered + ";test_grade_to=" + hvalue_test_grade_to_unfiltered
                        + ";test_date_from=" + hvalue_test_date_from_unfiltered + ";test_date_to=" + hvalue_test_date_to_unfiltered
                        + ";test_min=" + hvalue_test_min_unfiltered + ";test_from=" + hvalue_test_from_unfiltered + ";test_to=" + hvalue_test_to_unfiltered
                        + ";is_test_min=" + hvalue_is_test_min_unfiltered + ";is_test_interval=" + hvalue_is_test_interval_unfiltered + ";test_query=" + hvalue_test_query_unfiltered
                        + ";test_comments=" + hvalue_test_include_comments_unfiltered + ";'";
                        break;
                    case 801: // tests (unfiltered, filtered)
                              // These are stored in hidden fields and then loaded after
                              // ajaxupdatepanel_report_data is called
                        string hvalue_test_param_list_in_order_unfiltered_2 = hdn_test_name_2_unfiltered.Value;
                        string hvalue_test_id_unfiltered_2 = hdn_test_id_2_unfiltered.Value;
                        string hvalue_test_date_from_unfiltered_2 = hdn_test_date_from_2_unfiltered.Value;
                        string hvalue_test_date_to_unfiltered_2 = hdn_test_date_to_2_unfiltered.Value;
                        string hvalue_test_grade_from_unfiltered_2 = hdn_test_grade_from_2_unfiltered.Value;
                        string hvalue_test_grade_to_unfiltered_2 = hdn_test_grade_to_2_unfiltered.Value;
                        string hvalue_test_min_unfiltered_2 = hdn_test_min_2_unfiltered.Value;
                        string hvalue_test_from_unfiltered_2 = hdn_test_from_2_unfiltered.Value;
                        string hvalue_test_to_unfiltered_2 = hdn_test_to_2_unfiltered.Value;
                        string hvalue_is_test_min_unfiltered_2 = hdn_is_test_min_2_unfiltered.Value;
                        string hvalue_is_test_interval_unfiltered_2 = hdn_is_test_interval_2_unfiltered.Value;
                        string hvalue_test_query_unfiltered_2 = hdn_test_query_2_unfiltered.Value;
                        string hvalue_test_include_comments_unfiltered_2 = hdn_test_include_comments_2_unfiltered.Value;
                        hvalue = "'test_name=" + hvalue_test_param_list_in_order_unfiltered_2 + ";test_id=" + hvalue_test_id_unfiltered_2
                        + ";test_grade_from=" + hvalue_test_grade_from_unfiltered_2 + ";test_grade_to=" + hvalue_test_grade_to_unfiltered_2
                        + ";test_date_from=" + hvalue_test_date_from_unfiltered_2 + ";test_date_to=" + hvalue_test_date_to_unfiltered_2
                        + ";test_min=" + hvalue_test_min_unfiltered_2 + ";test_from=" + hvalue_test_from_unfiltered_2 + ";test_to=" + hvalue_test_to_unfiltered_2
                        + ";is_test_min=" + hvalue_is_test_min_unfiltered_2 + ";is_test_interval=" + hvalue_is_test_interval_unfiltered_2 + ";test_query=" + hvalue_test_query_unfiltered_2
                        + ";test_comments=" + hvalue_test_include_comments_unfiltered_2 + ";'";
                        break;
                    case 802: // tests (unfiltered, filtered)
                        // These are stored in hidden fields and then loaded after
                        // ajaxupdatepanel_report_data is called
                        string hvalue_test_param_list_in_order_unfiltered_3 = hdn_test_name_3_unfiltered.Value;
                        string hvalue_test_id_unfiltered_3 = hdn_test_id_3_unfiltered.Value;
                        string hvalue_test_date_from_unfiltered_3 = hdn_test_date_from_3_unfiltered.Value;
                        string hvalue_test_date_to_unfiltered_3 = hdn_test_date_to_3_unfiltered.Value;
                        string hvalue_test_grade_from_unfiltered_3 = hdn_test_grade_from_3_unfiltered.Value;
                        string hvalue_test_grade_to_unfiltered_3 = hdn_test_grade_to_3_unfiltered.Value;
                        string hvalue_test_min_unfiltered_3 = hdn_test_min_3_unfiltered.Value;
                        string hvalue_test_from_unfiltered_3 = hdn_test_from_3_unfiltered.Value;
                        string hvalue_test_to_unfiltered_3 = hdn_test_to_3_unfiltered.Value;
                        string hvalue_is_test_min_unfiltered_3 = hdn_is_test_min_3_unfiltered.Value;
                        string hvalue_is_test_interval_unfiltered_3 = hdn_is_test_interval_3_unfiltered.Value;
                        string hvalue_test_query_unfiltered_3 = hdn_test_query_3_unfiltered.Value;
                        string hvalue_test_include_comments_unfiltered_3 = hdn_test_include_comments_3_unfiltered.Value;
                        hvalue = "'test_name=" + hvalue_test_param_list_in_order_unfiltered_3 + ";test_id=" + hvalue_test_id_unfiltered_3
                        + ";test_grade_from=" + hvalue_test_grade_from_unfiltered_3 + ";test_grade_to=" + hvalue_test_grade_to_unfiltered_3
                        + ";test_date_from=" + hvalue_test_date_from_unfiltered_3 + ";test_date_to=" + hvalue_test_date_to_unfiltered_3
                        + ";test_min=" + hvalue_test_min_unfiltered_3 + ";test_from=" + hvalue_test_from_unfiltered_3 + ";test_to=" + hvalue_test_to_unfiltered_3
                        + ";is_test_min=" + hvalue_is_test_min_unfiltered_3 + ";is_test_interval=" + hvalue_is_test_interval_unfiltered_3 + ";test_query=" + hvalue_test_query_unfiltered_3
                        + ";test_comments=" + hvalue_test_include_comments_unfiltered_3 + ";'";
                        break;
                    case 803: // tests (unfiltered, filtered)
                              // These are stored in hidden fields and then loaded after
                              // ajaxupdatepanel_report_data is called
                        string hvalue_test_param_list_in_order_unfiltered_4 = hdn_test_name_4_unfiltered.Value;
                        string hvalue_test_id_unfiltered_4 = hdn_test_id_4_unfiltered.Value;
                        string hvalue_test_date_from_unfiltered_4 = hdn_test_date_from_4_unfiltered.Value;
                        string hvalue_test_date_to_unfiltered_4 = hdn_test_date_to_4_unfiltered.Value;
                        string hvalue_test_grade_from_unfiltered_4 = hdn_test_grade_from_4_unfiltered.Value;
                        string hvalue_test_grade_to_unfiltered_4 = hdn_test_grade_to_4_unfiltered.Value;
                        string hvalue_test_min_unfiltered_4 = hdn_test_min_4_unfiltered.Value;
                        string hvalue_test_from_unfiltered_4 = hdn_test_from_4_unfiltered.Value;
                        string hvalue_test_to_unfiltered_4 = hdn_test_to_4_unfiltered.Value;
                        string hvalue_is_test_min_unfiltered_4 = hdn_is_test_min_4_unfiltered.Value;
                        string hvalue_is_test_interval_unfiltered_4 = hdn_is_test_interval_4_unfiltered.Value;
                        string hvalue_test_query_unfiltered_4 = hdn_test_query_4_unfiltered.Value;
                        string hvalue_test_include_comments_unfiltered_4 = hdn_test_include_comments_4_unfiltered.Value;
                        hvalue = "'test_name=" + hvalue_test_param_list_in_order_unfiltered_4 + ";test_id=" + hvalue_test_id_unfiltered_4
                        + ";test_grade_from=" + hvalue_test_grade_from_unfiltered_4 + ";test_grade_to=" + hvalue_test_grade_to_unfiltered_4
                        + ";test_date_from=" + hvalue_test_date_from_unfiltered_4 + ";test_date_to=" + hvalue_test_date_to_unfiltered_4
                        + ";test_min=" + hvalue_test_min_unfiltered_4 + ";test_from=" + hvalue_test_from_unfiltered_4 + ";test_to=" + hvalue_test_to_unfiltered_4
                        + ";is_test_min=" + hvalue_is_test_min_unfiltered_4 + ";is_test_interval=" + hvalue_is_test_interval_unfiltered_4 + ";test_query=" + hvalue_test_query_unfiltered_4
                        + ";test_comments=" + hvalue_test_include_comments_unfiltered_4 + ";'";
                        break;
                    case 804: // tests (unfiltered, filtered)
                              // These are stored in hidden fields and then loaded after
                              // ajaxupdatepanel_report_data is called
                        string hvalue_test_param_list_in_order_unfiltered_5 = hdn_test_name_5_unfiltered.Value;
                        string hvalue_test_id_unfiltered_5 = hdn_test_id_5_unfiltered.Value;
                        string hvalue_test_date_from_unfiltered_5 = hdn_test_date_from_5_unfiltered.Value;
                        string hvalue_test_date_to_unfiltered_5 = hdn_test_date_to_5_unfiltered.Value;
                        string hvalue_test_grade_from_unfiltered_5 = hdn_test_grade_from_5_unfiltered.Value;
                        string hvalue_test_grade_to_unfiltered_5 = hdn_test_grade_to_5_unfiltered.Value;
                        string hvalue_test_min_unfiltered_5 = hdn_test_min_5_unfiltered.Value;
                        string hvalue_test_from_unfiltered_5 = hdn_test_from_5_unfiltered.Value;
                        string hvalue_test_to_unfiltered_5 = hdn_test_to_5_unfiltered.Value;
                        string hvalue_is_test_min_unfiltered_5 = hdn_is_test_min_5_unfiltered.Value;
                        string hvalue_is_test_interval_unfiltered_5 = hdn_is_test_interval_5_unfiltered.Value;
                        string hvalue_test_query_unfiltered_5 = hdn_test_query_5_unfiltered.Value;
                        string hvalue_test_include_comments_unfiltered_5 = hdn_test_include_comments_5_unfiltered.Value;
                        hvalue = "'test_name=" + hvalue_test_param_list_in_order_unfiltered_5 + ";test_id=" + hvalue_test_id_unfiltered_5
                        + ";test_grade_from=" + hvalue_test_grade_from_unfiltered_5 + ";test_grade_to=" + hvalue_test_grade_to_unfiltered_5
                        + ";test_date_from=" + hvalue_test_date_from_unfiltered_5 + ";test_date_to=" + hvalue_test_date_to_unfiltered_5
                        + ";test_min=" + hvalue_test_min_unfiltered_5 + ";test_from=" + hvalue_test_from_unfiltered_5 + ";test_to=" + hvalue_test_to_unfiltered_5
                        + ";is_test_min=" + hvalue_is_test_min_unfiltered_5 + ";is_test_interval=" + hvalue_is_test_interval_unfiltered_5 + ";test_query=" + hvalue_test_query_unfiltered_5
                        + ";test_comments=" + hvalue_test_include_comments_unfiltered_5 + ";'";
                        break;
                    case 805: // tests (unfiltered, filtered)
                              // These are stored in hidden fields and then loaded after
                              // ajaxupdatepanel_report_data is called
                        string hvalue_test_param_list_in_order_unfiltered_6 = hdn_test_name_6_unfiltered.Value;
                        string hvalue_test_id_unfiltered_6 = hdn_test_id_6_unfiltered.Value;
                        string hvalue_test_date_from_unfiltered_6 = hdn_test_date_from_6_unfiltered.Value;
                        string hvalue_test_date_to_unfiltered_6 = hdn_test_date_to_6_unfiltered.Value;
                        string hvalue_test_grade_from_unfiltered_6 = hdn_test_grade_from_6_unfiltered.Value;
                        string hvalue_test_grade_to_unfiltered_6 = hdn_test_grade_to_6_unfiltered.Value;
                        string hvalue_test_min_unfiltered_6 = hdn_test_min_6_unfiltered.Value;
                        string hvalue_test_from_unfiltered_6 = hdn_test_from_6_unfiltered.Value;
                        string hvalue_test_to_unfiltered_6 = hdn_test_to_6_unfiltered.Value;
                        string hvalue_is_test_min_unfiltered_6 = hdn_is_test_min_6_unfiltered.Value;
                        string hvalue_is_test_interval_unfiltered_6 = hdn_is_test_interval_6_unfiltered.Value;
                        string hvalue_test_query_unfiltered_6 = hdn_test_query_6_unfiltered.Value;
                        string hvalue_test_include_comments_unfiltered_6 = hdn_test_include_comments_6_unfiltered.Value;
                        hvalue = "'test_name=" + hvalue_test_param_list_in_order_unfiltered_6 + ";test_id=" + hvalue_test_id_unfiltered_6
                        + ";test_grade_from=" + hvalue_test_grade_from_unfiltered_6 + ";test_grade_to=" + hvalue_test_grade_to_unfiltered_6
                        + ";test_date_from=" + hvalue_test_date_from_unfiltered_6 + ";test_date_to=" + hvalue_test_date_to_unfiltered_6
                        + ";test_min=" + hvalue_test_min_unfiltered_6 + ";test_from=" + hvalue_test_from_unfiltered_6 + ";test_to=" + hvalue_test_to_unfiltered_6
                        + ";is_test_min=" + hvalue_is_test_min_unfiltered_6 + ";is_test_interval=" + hvalue_is_test_interval_unfiltered_6 + ";test_query=" + hvalue_test_query_unfiltered_6
                        + ";test_comments=" + hvalue_test_include_comments_unfiltered_6 + ";'";
                        break;
                    case 806: // tests (unfiltered, filtered)
                              // These are stored in hidden fields and then loaded after
                              // ajaxupdatepanel_report_data is called
                        string hvalue_test_param_list_in_order_unfiltered_7 = hdn_test_name_7_unfiltered.Value;
                        string hvalue_test_id_unfiltered_7 = hdn_test_id_7_unfiltered.Value;
                        string hvalue_test_date_from_unfiltered_7 = hdn_test_date_from_7_unfiltered.Value;
                        string hvalue_test_date_to_unfiltered_7 = hdn_test_date_to_7_unfiltered.Value;
                        string hvalue_test_grade_from_unfiltered_7 = hdn_test_grade_from_7_unfiltered.Value;
                        string hvalue_test_grade_to_unfiltered_7 = hdn_test_grade_to_7_unfiltered.Value;
                        string hvalue_test_min_unfiltered_7 = hdn_test_min_7_unfiltered.Value;
                        string hvalue_test_from_unfiltered_7 = hdn_test_from_7_unfiltered.Value;
                        string hvalue_test_to_unfiltered_7 = hdn_test_to_7_unfiltered.Value;
                        string hvalue_is_test_min_unfiltered_7 = hdn_is_test_min_7_unfiltered.Value;
                        string hvalue_is_test_interval_unfiltered_7 = hdn_is_test_interval_7_unfiltered.Value;
                        string hvalue_test_query_unfiltered_7 = hdn_test_query_7_unfiltered.Value;
                        string hvalue_test_include_comments_unfiltered_7 = hdn_test_include_comments_7_unfiltered.Value;
                        hvalue = "'test_name=" + hvalue_test_param_list_in_order_unfiltered_7 + ";test_id=" + hvalue_test_id_unfiltered_7
                        + ";test_grade_from=" + hvalue_test_grade_from_unfiltered_7 + ";test_grade_to=" + hvalue_test_grade_to_unfiltered_7
                        + ";test_date_from=" + hvalue_test_date_from_unfiltered_7 + ";test_date_to=" + hvalue_test_date_to_unfiltered_7
                        + ";test_min=" + hvalue_test_min_unfiltered_7 + ";test_from=" + hvalue_test_from_unfiltered_7 + ";test_to=" + hvalue_test_to_unfiltered_7
                        + ";is_test_min=" + hvalue_is_test_min_unfiltered_7 + ";is_test_interval=" + hvalue_is_test_interval_unfiltered_7 + ";test_query=" + hvalue_test_query_unfiltered_7
                        + ";test_comments=" + hvalue_test_include_comments_unfiltered_7 + ";'";
                        break;
                    case 807: // tests (unfiltered, filtered)
                              // These are stored in hidden fields and then loaded after
                              // ajaxupdatepanel_report_data is called
                        string hvalue_test_param_list_in_order_unfiltered_8 = hdn_test_name_8_unfiltered.Value;
                        string hvalue_test_id_unfiltered_8 = hdn_test_id_8_unfiltered.Value;
                        string hvalue_test_date_from_unfiltered_8 = hdn_test_date_from_8_unfiltered.Value;
                        string hvalue_test_date_to_unfiltered_8 = hdn_test_date_to_8_unfiltered.Value;
                        string hvalue_test_grade_from_unfiltered_8 = hdn_test_grade_from_8_unfiltered.Value;
                        string hvalue_test_grade_to_unfiltered_8 = hdn_test_grade_to_8_unfiltered.Value;
                        string hvalue_test_min_unfiltered_8 = hdn_test_min_8_unfiltered.Value;
                        string hvalue_test_from_unfiltered_8 = hdn_test_from_8_unfiltered.Value;
                        string hvalue_test_to_unfiltered_8 = hdn_test_to_8_unfiltered.Value;
                        string hvalue_is_test_min_unfiltered_8 = hdn_is_test_min_8_unfiltered.Value;
                        string hvalue_is_test_interval_unfiltered_8 = hdn_is_test_interval_8_unfiltered.Value;
                        string hvalue_test_query_unfiltered_8 = hdn_test_query_8_unfiltered.Value;
                        string hvalue_test_include_comments_unfiltered_8 = hdn_test_include_comments_8_unfiltered.Value;
                        hvalue = "'test_name=" + hvalue_test_param_list_in_order_unfiltered_8 + ";test_id=" + hvalue_test_id_unfiltered_8
                        + ";test_grade_from=" + hvalue_test_grade_from_unfiltered_8 + ";test_grade_to=" + hvalue_test_grade_to_unfiltered_8
                        + ";test_date_from=" + hvalue_test_date_from_unfiltered_8 + ";test_date_to=" + hvalue_test_date_to_unfiltered_8
                        + ";test_min=" + hvalue_test_min_unfiltered_8 + ";test_from=" + hvalue_test_from_unfiltered_8 + ";test_to=" + hvalue_test_to_unfiltered_8
                        + ";is_test_min=" + hvalue_is_test_min_unfiltered_8 + ";is_test_interval=" + hvalue_is_test_interval_unfiltered_8 + ";test_query=" + hvalue_test_query_unfiltered_8
                        + ";test_comments=" + hvalue_test_include_comments_unfiltered_8 + ";'";
                        break;
                    // Categories with no case, including the forced category 1, keep hvalue as the
                    // NULL keyword.
                    default:
                        break;
                }
                // Escaping works in three steps: strip the wrapping quotes, escape the inner text,
                // and wrap it again. For example, 'grade_from=3;grade_to=5;' becomes
                // grade_from=3;grade_to=5;, is escaped, and is requoted. This way a quote typed
                // inside a hidden field cannot end the SQL literal early.
                if (hvalue != "NULL")
                    hvalue = "'" + MySqlHelper.EscapeString(hvalue.Substring(1, hvalue.Length - 2)) + "'";
                // Range rows carry the "F" code, the escaped display text, and hvalue as a quoted
                // string or the NULL keyword. Student name and student ID stay NULL.
                insert_detail = insert_detail + "INSERT INTO " + ListReportDetailTable +
                   " (ListReportID, CategoryItemID, CategoryCode, SelectionCriteriaFilterText, HiddenValues, StudentName, StudentID, UpdateDate) VALUES (" +
                       list_report_id + ", " + category_item_id + ", '" + FILTER_CODE_RANGE_NON_NUMERIC + "', '" + MySqlHelper.EscapeString(filt_text) + "', " + hvalue + ", NULL, NULL, Now());";
            }
        }
        // Option "2" writes one "S" row per student in lbox_student_sub, each under category 25,
        // with the range-row columns left NULL.
        if (ddl_selection.SelectedItem.Value == "2")
        {
            // "List of Students" is selected

            for (int i = 0; i < lbox_student_sub.Items.Count; i++)
            {
                category_item_id = 25;
                filt_text = FILTER_CODE_LIST_OF_STUDENTS;
                string studentname = lbox_student_sub.Items[i].Text;
                // The student's display name is cleaned and then escaped before storing. The
                // item's Value is escaped too and stored as a quoted string in StudentID, not as a
                // number.
                studentname = Common_thread_safe.StringCleaner(studentname);
                string studentval = lbox_student_sub.Items[i].Value;
                insert_detail = insert_detail + "INSERT INTO " + ListReportDetailTable +
                   " (ListReportID, CategoryItemID, CategoryCode, SelectionCriteriaFilterText, HiddenValues, StudentName, StudentID, UpdateDate) VALUES (" +
                       list_report_id + ", " + category_item_id + ", '" + filt_text + "', NULL, NULL, '" + MySqlHelper.EscapeString(studentname) + "', '" + MySqlHelper.EscapeString(studentval) + "', Now());";
            }
        }
        // Options "3" to "7" each write a single "M" row whose category ID equals the option
        // number, with every other detail column NULL. These checks are separate ifs on one
        // selected value, so at most one of them matches. Any value outside 1 to 7 adds no
        // selection row.
        if (ddl_selection.SelectedItem.Value == "3")
        {
            category_item_id = 3;
            filt_text = FILTER_CODE_MANUAL_TEXT;
            insert_detail = insert_detail + "INSERT INTO " + ListReportDetailTable +
                               " (ListReportID, CategoryItemID, CategoryCode, SelectionCriteriaFilterText, HiddenValues, StudentName, StudentID, UpdateDate) VALUES (" +
                               list_report_id + ", " + category_item_id + ", '" + filt_text + "', NULL, NULL, NULL, NULL, Now());";
        }
        if (ddl_selection.SelectedItem.Value == "4")
        {
            category_item_id = 4;
            filt_text = FILTER_CODE_MANUAL_TEXT;
            insert_detail = insert_detail + "INSERT INTO " + ListReportDetailTable +
                               " (ListReportID, CategoryItemID, CategoryCode, SelectionCriteriaFilterText, HiddenValues, StudentName, StudentID, UpdateDate) VALUES (" +
                               list_report_id + ", " + category_item_id + ", '" + filt_text + "', NULL, NULL, NULL, NULL, Now());";
        }
        if (ddl_selection.SelectedItem.Value == "5")
        {
            category_item_id = 5;
            filt_text = FILTER_CODE_MANUAL_TEXT;
            insert_detail = insert_detail + "INSERT INTO " + ListReportDetailTable +
                               " (ListReportID, CategoryItemID, CategoryCode, SelectionCriteriaFilterText, HiddenValues, StudentName, StudentID, UpdateDate) VALUES (" +
                               list_report_id + ", " + category_item_id + ", '" + filt_text + "', NULL, NULL, NULL, NULL, Now());";
        }
        if (ddl_selection.SelectedItem.Value == "6")
        {
            category_item_id = 6;
            filt_text = FILTER_CODE_MANUAL_TEXT;
            insert_detail = insert_detail + "INSERT INTO " + ListReportDetailTable +
                               " (ListReportID, CategoryItemID, CategoryCode, SelectionCriteriaFilterText, HiddenValues, StudentName, StudentID, UpdateDate) VALUES (" +
                               list_report_id + ", " + category_item_id + ", '" + filt_text + "', NULL, NULL, NULL, NULL, Now());";
        }
        if (ddl_selection.SelectedItem.Value == "7")
        {
            category_item_id = 7;
            filt_text = FILTER_CODE_MANUAL_TEXT;
            insert_detail = insert_detail + "INSERT INTO " + ListReportDetailTable +
                               " (ListReportID, CategoryItemID, CategoryCode, SelectionCriteriaFilterText, HiddenValues, StudentName, StudentID, UpdateDate) VALUES (" +
                               list_report_id + ", " + category_item_id + ", '" + filt_text + "', NULL, NULL, NULL, NULL, Now());";
        }

        // Runs all collected detail statements in one transaction call. If nothing was selected in
        // any list, the string passed here is empty.
        TelmeLio.DataAccess.RunNonQueryTransaction(insert_detail);

        // Keeps the cleaned report name in a hidden field, so later postbacks see the name that
        // was actually saved.
        hdn_list_report_name.Value = list_report_name;
        // The dropdown must be reloaded before the next line. Setting SelectedValue to a value
        // that is not among the items throws ArgumentOutOfRangeException, and the new ID is only
        // present after the reload.
        LoadListReports();
        ddl_reports.SelectedValue = list_report_id.ToString();
        // The name box is reset from the selected dropdown item, so it shows the report name as
        // the list shows it.
        txt_report_name.Text = ddl_reports.SelectedItem.Text;
        // Refreshes the top update panel, so the reloaded dropdown and name box reach the browser
        // on a partial postback.
        update_panel_top.Update();
        return;
    }
    protected void btn_export_Click(object sender, EventArgs e)
    {
        // All CSV work happens in DoFlatFileExport. The result table must already be in Session.
        DoFlatFileExport();
    }
    protected bool IsHealthHistoryCategoryThatStoresCodesInFieldA(string hhist_category_code)
    {
        // Exact string comparison: "21", "22" and "23" return true. Any other text, including
        // "021" or null, returns false.
        if (hhist_category_code == "21"
            || hhist_category_code == "22"
            || hhist_category_code == "23")
            return true;
        return false;
    }
    protected bool IsHealthHistoryCategoryThatStoresCodesInFieldB(string hhist_category_code)
    {
        // Only "21" returns true, so "21" is the one category that is also true for the field A
        // check above.
        if (hhist_category_code == "21")
            return true;
        return false;
    }
    protected string GetHealthHistoryFieldADescription(DataTable dt_health_history_subcategories, string category, string subcategory)
    {
        string ret = "";
        // Builds a DataTable.Select filter from the arguments. For example, category "21" and
        // subcategory "X" give RecordType = '21' AND FieldCode = 'X'.
        string search = "RecordType = '" + category + "' AND FieldCode = '" + subcategory + "'";
        DataRow[] found_rows = dt_health_history_subcategories.Select(search);
        // A name is returned only when exactly one row matches. With no match or several matches,
        // the method returns an empty string.
        if (found_rows.Length == 1)
        {
            ret = found_rows[0]["SelectionName"].ToString(); // name of the field, i.e. 'front crossing rules'
        }
        return ret;
    }
    protected string GetHealthHistoryFieldBDescription(DataTable dt_health_history_subcategories, string category, string subcategory, string fieldcode)
    {
        string ret = "";
        // Field B needs all three columns to match: RecordType, HealthSubCategory and FieldCode.
        string search = "RecordType = '" + category + "' AND HealthSubCategory = '" + subcategory + "' AND FieldCode = '" + fieldcode + "'";
        DataRow[] found_rows = dt_health_history_subcategories.Select(search);
        // As with field A, the result is an empty string unless the filter finds exactly one row.
        if (found_rows.Length == 1)
        {
            ret = found_rows[0]["SelectionName"].ToString(); // name of the field, i.e. 'front crossing rules'
        }
        return ret;
    }
    /// <summary>
    /// Writes the session result table as comma-separated text, with a header line of column names
    /// followed by one line per row. The file is then sent as a download named
    /// StudentListExport.csv. A missing session entry leaves dt null, and the first access to its
    /// Columns throws NullReferenceException.
    /// </summary>
    protected void DoFlatFileExport()
    {
        DataTable dt = (DataTable)Session["StudentListResultDataTable"];
        string file_name = "StudentListExport.csv";
        // Despite its name, this variable holds the field separator. It is set to a comma, so the
        // comma checks below always pass, and quoting depends only on whether the text contains a
        // comma.
        string csv_text_qual = ",";
        // GetTempFileName creates an empty file with a unique name. FileMode.Create then opens it
        // for writing from the start.
        string tmp_file = Path.GetTempFileName();
        StreamWriter sw = new StreamWriter(new FileStream(tmp_file, FileMode.Create));

        for (int i = 0; i < dt.Columns.Count; i++)
        {
            // A column name that contains a comma is wrapped in double quotes, so CSV readers keep
            // it as one field. Other names are written as is.
            if (csv_text_qual.Equals(",") && dt.Columns[i].ColumnName.Contains(","))
            {
                sw.Write("\"" + dt.Columns[i].ColumnName + "\"");
            }
            else
            {
                sw.Write(dt.Columns[i].ColumnName);
            }
            // After every column except the last comes a comma; after the last comes a newline.
            // This ends the header line, and the same pattern ends each data line below.
            sw.Write(i < dt.Columns.Count - 1 ? csv_text_qual : Environment.NewLine);
        }

        foreach (DataRow dr in dt.Rows)
        {
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // The comma test comes first. A value that contains a comma is quoted and written
                // even if it also contains "GetStudentPhoto". Only comma-free photo values reach
                // the blanking branch below.
                if (csv_text_qual.Equals(",") && dr[i].ToString().Contains(","))
                {
                    sw.Write("\"" + dr[i].ToString() + "\"");
                }
                else if (dr[i].ToString().Contains("GetStudentPhoto")) // don't export pictures in raw data download
                {
                    // The photo cell is written as empty text but still followed by its separator.
                    // Every line therefore keeps the same number of fields as the header.
                    sw.Write("");
                }
                else
                {
                    sw.Write(dr[i].ToString());
                }
                sw.Write(i < dt.Columns.Count - 1 ? csv_text_qual : Environment.NewLine);
            }
        }
        // Closing the writer flushes the text to disk and releases the file, so it can be read
        // back for the response.
        sw.Close();

        FileInfo DownloadFile = new FileInfo(tmp_file);
        // Clears any page output already buffered, so the download holds only the CSV content.
        Response.Clear();
        // The attachment disposition makes the browser save the response under the fixed file name
        // instead of showing it.
        Response.AppendHeader("content-disposition",
            "attachment;filename=" + file_name);
        Response.ContentType = "application/csv";
        Response.WriteFile(DownloadFile.FullName);
        // The output is flushed before the temporary file is deleted on the next line, and the
        // request is ended last so nothing further is added to the response.
        Response.Flush();
        DownloadFile.Delete();
        // Response.End stops the request here, so no page markup follows the file in the download.
        Response.End();
    }
    protected void btn_labels_export_Click(object sender, EventArgs e)
    {
        // Only opens the label options popup. The PDF is built when the popup's OK button raises
        // btn_ok_export_to_labels_Click.
        mpe_export_to_labels.Show();
    }
    protected void btn_ok_export_to_labels_Click(object sender, EventArgs e) // after user clicks export in the popup window
    {
        // read values from user input and make the label pdf
        double top_margin = Convert.ToDouble(txt_top_margin.Text);
        string label_size = rbl_label_size.SelectedValue;
        int font_size = Convert.ToInt32(ddl_font_size.SelectedValue);
        // The dropdowns count from 1, but the layout methods take 0-based positions. For example,
        // column "1" and row "3" become 0 and 2.
        int starting_column = Convert.ToInt32(ddl_starting_column.SelectedValue) - 1;
        int starting_row = Convert.ToInt32(ddl_starting_row.SelectedValue) - 1;

        // "x26x1" and "x35x2" choose their own layouts. Every other value, including no selection,
        // falls through to the 27x2 layout.
        if (label_size.Equals("x26x1"))
        {
            DoLabelPDFExport_26x1(starting_column, starting_row, font_size, top_margin);
        }
        else if (label_size.Equals("x35x2"))
        {
            DoLabelPDFExport_35x2(starting_column, starting_row, font_size, top_margin);
        }
        else // "x27x2"
        {
            DoLabelPDFExport_27x2(starting_column, starting_row, font_size, top_margin);
        }
    } // end of method
} // end of file
