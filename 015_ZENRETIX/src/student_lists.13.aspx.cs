/*
 * Saves a list report definition built from the page's controls and supports the page with a set
 * of small lookup helpers. The save handler first looks up any shared report with the same cleaned
 * name and deletes it along with its detail rows. It then inserts a new header row and passes the
 * old and new ids to UpdateScheduledEmailIfNeeded. Next it builds one long batch of detail INSERT
 * statements from the chosen columns, the sort list and the selection criteria, and runs that
 * batch in a single call. Last, it reloads the report list and selects the new id. The other
 * methods check health history category codes, read descriptions from a subcategory table, and
 * join a student's ancestry or tribal rows into space-separated strings.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using HtmlAgilityPack;
using System.Net.Mail;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;
using GalmeNia;
using TelmeLio;

public partial class student_lists : System.Web.UI.Page
{
    /// <summary>
    /// Replaces any shared report of the same name with a new header row plus detail rows. Each
    /// detail row carries a one-letter CategoryCode that tells what it holds: C for an output item,
    /// O for a sort item, F for a filter criterion, S for a student picked from search, and M for a
    /// whole-school choice. The header is inserted first because every detail row needs its
    /// identity value as ListReportID.
    /// </summary>
    protected void btn_save_report_Click(object sender, EventArgs e)
    {
        // Table names are kept in locals and spliced into each statement, so renaming a table only
        // means changing these two lines.
        string tbl_ListReports = "ListReports";
        string tbl_ListReportDetails = "ListReportDetails";
        // The trimmed name is matched against existing reports and stored on the new header, so
        // both uses must get the same cleaned value.
        string report_name = txt_report_name.Text.Trim();

        // Cleaning happens before the lookup, so a name that only differs from a saved one in
        // characters the cleaner removes will find and replace that saved report.
        report_name = Common_thread_safe.StringCleaner(report_name);

        // don't use what was in hdn_selected_report_id because double clicking on the
        // drop down list only fires click event, not change event, we could have the
        // wrong thing here

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(
            "SELECT ListReportID FROM " + tbl_ListReports + 
            " WHERE ListReportName = '" + report_name + "' AND UserID IS NULL;");

        // Stays -1 when no shared report of this name exists, and is passed on as -1 to
        // UpdateScheduledEmailIfNeeded in that case.
        int orig_list_report_id = -1;

        // Only rows with a null UserID are matched, so a report of the same name that has a UserID
        // set is never found or deleted here.
        if (dt.Rows.Count > 0)
        {
            // If several shared rows share the name, only the first row's id is used and deleted;
            // any other rows stay in the table.
            orig_list_report_id = Convert.ToInt32(dt.Rows[0]["ListReportID"]);
        
            // first delete the old list report and it's details
            int res_id_or = DataAccess.RunNonQueryTransaction(
                @"DELETE FROM " + tbl_ListReportDetails + @" WHERE ListReportID = " + orig_list_report_id.ToString() + @";
                DELETE FROM " + tbl_ListReports + @" WHERE ListReportID = " + orig_list_report_id.ToString() + @";");
        }
       
        // insert new list report
        int last_insert_id = DataAccess.RunInsertTranReturnIdentity(
            @"INSERT INTO " + tbl_ListReports + @" (ListReportName, UpdateDate) VALUES ('" +
             report_name + @"', Now());");

        // Add scheduled email?
        UpdateScheduledEmailIfNeeded(Convert.ToInt32(orig_list_report_id), last_insert_id);

        // build list report details

        string ins_details_sql = "";

        // These letters are the values written to CategoryCode, so whatever reads a saved report
        // back tells its sections apart by these exact letters.
        string code_f = "F";
        string code_s = "S";
        string code_o = "O";
        string code_c = "C";
        string code_m = "M";

        // Each entry in the selected-items box becomes one C row, written in list order. An empty
        // box writes no C rows.
        for (int i = 0; i < lbox_selected_items.Items.Count; i++)
        {
            // The item's Value must be an integer string, or Convert.ToInt32 throws before any
            // detail row is written. By that point the header row has already been inserted.
            int main_item_id = Convert.ToInt32(lbox_selected_items.Items[i].Value);
            // Every row from this loop shares the same code, so only CategoryItemID tells them
            // apart.
            string cat_code = code_c;

            // Statements are appended with their trailing semicolons into one string. They do not
            // run until the single batch call near the end of the method.
            ins_details_sql = ins_details_sql + 
                @"INSERT INTO " + tbl_ListReportDetails + @" (ListReportID, CategoryItemID, CategoryCode, SelectionCriteriaFilterText, HiddenValues, StudentName, StudentID, UpdateDate) VALUES (" + last_insert_id.ToString() + @", " + main_item_id.ToString() + @", '" + cat_code + @"', NULL, NULL, NULL, NULL, Now());";
        }

        // sort
        for (int sort_idx = 0; sort_idx < lbox_sort.Items.Count; sort_idx++)
        {
            // Sort entries follow the same integer-Value rule as the selected items. Their
            // position in lbox_sort is kept only through the order of the INSERT statements.
            int item_id = Convert.ToInt32(lbox_sort.Items[sort_idx].Value);
            // O marks these rows as sort keys, even though they can share CategoryItemID values
            // with the C rows.
            string cat_code = code_o;
         
            // The sort rows use the same column layout as the item rows, with every optional
            // column set to NULL.
            ins_details_sql = ins_details_sql +
                 @"INSERT INTO " + tbl_ListReportDetails + @" (ListReportID, CategoryItemID, CategoryCode, SelectionCriteriaFilterText, HiddenValues, StudentName, StudentID, UpdateDate) VALUES (" + last_insert_id.ToString() + @", " + item_id.ToString() + @", '" + cat_code + @"', NULL, NULL, NULL, NULL, Now());";
        }

        // selection criteria
        int result_cnt = 0;
        // Together with result_cnt, this counter caps each of the two custom-field blocks below at
        // one run per save, no matter how many qualifying range items there are.
        int custom_field_cnt = 0;

        // The dropdown's value picks the section that writes the selection rows. Values other than
        // "1" to "7" add no selection rows at all.
        string selected_value = ddl_selection.SelectedItem.Value;

        // Only one branch runs, so a saved report holds filter rows, student rows or a single
        // whole-school row, and never a mix of them.
        switch (selected_value)
        {
            // Each entry in lbox_ranges becomes one F row. The row holds the entry's display text
            // plus a HiddenValues string taken from the page's hidden fields for that criterion.
            case "1":
                //selection criteria dropdown
                result_cnt = 0;
                // Both counters are reset here so that the first qualifying item in this loop
                // always gets its custom-field string.
                custom_field_cnt = 0;
                // Items are handled in list order. This matters because only the first item in
                // each custom-field id range reads the custom-field hidden fields.
                for (int ctr = 0; ctr < lbox_ranges.Items.Count; ctr++)
                {
                    // The Value must parse as an integer, just as in the earlier loops.
                    int item_id = Convert.ToInt32(lbox_ranges.Items[ctr].Value);
                    // The Text is both stored, after cleaning, as SelectionCriteriaFilterText and
                    // checked below for a marker phrase.
                    string item_value = lbox_ranges.Items[ctr].Text.ToString();

                    // Any entry whose text holds this phrase is saved with item id 1, whatever its
                    // Value was. That overrides the parsed id both for the switch and for the
                    // stored CategoryItemID.
                    if (item_value.Contains("Active Status:"))
                    {
                        // With the id set to 1, no case in the switch below matches, so such a row
                        // gets NULL HiddenValues unless a later block sets them.
                        item_id = 1;
                    }

                    // This is the bare SQL keyword, not a quoted string. It is spliced in
                    // unquoted, so the column is saved as NULL when no case sets a value.
                    string hidden_values = "NULL";

                    // Each case reads the hidden fields for one criterion. Most build key=value
                    // pairs, each ended by a semicolon, and wrap the whole in single quotes. For
                    // example, a grade range of 3 to 5 gives 'grade_from=3;grade_to=5;'. Ids with
                    // no case keep "NULL".
                    switch (item_id)
                    {
                        // gpa made equal to grade level
                        case 9:
                        // Both ids save the same grade_from/grade_to pair, read from the same two
                        // hidden fields.
                        case 1708:
                            // The hidden field values are copied as they are, so an empty field
                            // gives a key with nothing after the equals sign, such as
                            // grade_from=;.
                            string gr_from = hdn_grade_from.Value;
                            string gr_to = hdn_grade_to.Value;
                            // The surrounding quotes are stripped and the inner text escaped near
                            // the end of the loop, so they must sit at the very first and last
                            // characters.
                            hidden_values = @"'grade_from=" + gr_from + 
                                ";grade_to=" + gr_to + ";'";
                            break;
                        // Unlike the keyed cases, this one stores the hidden field's raw text
                        // between quotes, with no key names.
                        case 16:
                            //activity
                            string act = hdn_activity_list.Value;
                            // Whatever separator the hidden field uses is kept as it is in the
                            // stored value.
                            hidden_values = @"'" + act + "'";
                            break;
                        // This case also stores a raw list, here from the course-section hidden
                        // field.
                        case 19:
                            // All classes
                            string crs_sect_list = hdn_course_section_list.Value;
                            hidden_values = @"'" + crs_sect_list + "'";
                            break;
                        // The GPA string holds eight keyed values. The two is_ flags say whether a
                        // minimum or an interval applies, and the flags are saved no matter which
                        // one is set.
                        case 20:
                            // GPA
                            string gpa_min = hdn_gpa_min.Value;
                            string gpa_from = hdn_gpa_from.Value;
                            string gpa_to = hdn_gpa_to.Value;
                            string gpa_term_type = hdn_gpa_term_type.Value;
                            string gpa_term = hdn_gpa_term.Value;
                            string gpa_type = hdn_gpa_type.Value;
                            string is_gpa_min = hdn_is_gpa_min.Value;
                            string is_gpa_interval = hdn_is_gpa_interval.Value;
                            // The key order here is the order in which the saved string lists the
                            // values.
                            hidden_values = @"'gpa_min=" + gpa_min + 
                                ";gpa_from=" + gpa_from +
                                ";gpa_to=" + gpa_to +
                                ";gpa_term_type=" + gpa_term_type +
                                ";gpa_term=" + gpa_term +
                                ";gpa_type=" + gpa_type +
                                ";is_gpa_min=" + is_gpa_min +
                                ";is_gpa_interval=" + is_gpa_interval +
                                ";'";
                            break;
                        // Credits follow the GPA layout but have six keys and no type or interval
                        // flag.
                        case 1498:
                            // Credits
                            string cred_min = hdn_credits_min.Value;
                            string cred_from = hdn_credits_from.Value;
                            string cred_to = hdn_credits_to.Value;
                            string cred_term_type = hdn_credits_term_type.Value;
                            string cred_term = hdn_credits_term.Value;
                            string cred_is_min = hdn_is_credits_min.Value;
                            // Keys are prefixed with credits_ except is_credits_min, which keeps
                            // the is_ prefix first.
                            hidden_values = @"'credits_min=" + cred_min + 
                                ";credits_from=" + cred_from +
                                ";credits_to=" + cred_to +
                                ";credits_term_type=" + cred_term_type +
                                ";credits_term=" + cred_term +
                                ";is_credits_min=" + cred_is_min +
                                ";'";
                            break;
                        // Absences and tardies write identical key names. They differ only in
                        // which hidden fields they read, the _a set here and the _t set in the
                        // next case.
                        case 26:
                            // Absences
                            string abs_daynum_from = hdn_daynumber_from_a.Value;
                            string abs_daynum_to = hdn_daynumber_to_a.Value;
                            string abs_excused_unexcused = hdn_excused_unexcused_a.Value;
                            string abs_compare_type = hdn_compare_type_a.Value;
                            string abs_compare_number = hdn_compare_number_a.Value;
                            // This gives, for example,
                            // 'day_from=1;day_to=30;excused_unexcused=...;compare_type=...;compare_number=...;'.
                            hidden_values = @"'day_from=" + abs_daynum_from + 
                                ";day_to=" + abs_daynum_to + ";excused_unexcused=" + abs_excused_unexcused + ";compare_type=" + abs_compare_type + ";compare_number=" + abs_compare_number + ";'";
                            break;
                        // This case uses the same five keys as absences, read from the _t hidden
                        // fields.
                        case 27:
                            // Tardies
                            string tardy_daynum_from = hdn_daynumber_from_t.Value;
                            string tardy_daynum_to = hdn_daynumber_to_t.Value;
                            string tardy_excused_unexcused = hdn_excused_unexcused_t.Value;
                            string tardy_compare_type = hdn_compare_type_t.Value;
                            string tardy_compare_number = hdn_compare_number_t.Value;
                            // Because the key names match the absence case, only CategoryItemID
                            // tells a saved tardy row from an absence row.
                            hidden_values = @"'day_from=" + tardy_daynum_from + 
                                ";day_to=" + tardy_daynum_to + ";excused_unexcused=" + tardy_excused_unexcused + ";compare_type=" + tardy_compare_type + ";compare_number=" + tardy_compare_number + ";'";
                            break;
                        // The three removal cases store raw code lists taken from their own hidden
                        // fields, with no key names.
                        case 86:
                            string removal_reason_codes = hdn_removal_reason_code.Value;
                            hidden_values = @"'" + removal_reason_codes + "'";
                            break;
                        case 87:
                            string removal_type_codes = hdn_removal_type_code.Value;
                            hidden_values = @"'" + removal_type_codes + "'";
                            break;
                        case 89:
                            string removal_weapon_codes = hdn_removal_weapon_code.Value;
                            hidden_values = @"'" + removal_weapon_codes + "'";
                            break;
                        // This stores a single keyed value that ends in a semicolon like the
                        // multi-key strings, for example 'enroll_effective_date=...;'.
                        case 105:
                            // Enrolled effective date
                            string effective_date = hdn_enroll_effective_date.Value;
                            hidden_values = @"'enroll_effective_date=" + effective_date + ";'";
                            break;
                        // The three health history cases store raw lists from the category, field
                        // A and field B hidden fields.
                        case 129:
                            string hhist_cat = hdn_health_history_category.Value;
                            hidden_values = @"'" + hhist_cat + "'";
                            break;
                        case 133:
                            string field_a_codes = hdn_health_history_field_a.Value;
                            hidden_values = @"'" + field_a_codes + "'";
                            break;
                        case 134:
                            string field_b_codes = hdn_health_history_field_b.Value;
                            hidden_values = @"'" + field_b_codes + "'";
                            break;
                        // This case builds readable text instead of key=value pairs. The text
                        // starts with a space, so years 2, months 3, years 4 and months 5 give '
                        // from 2 3 to 4 5'.
                        case 725:
                            //this is Mental Health Provider
                            string mental_years_from = hdn_years_from.Value;  
                            string mental_month_from = hdn_months_from.Value; 
                            string mental_years_to = hdn_years_to.Value;  
                            string mental_months_to = hdn_months_to.Value;
                            // Empty hidden fields still leave their spaces in the text, so empty
                            // inputs give ' from   to  '.
                            string mental_from_to = " from " + mental_years_from + " " + mental_month_from + " to " + mental_years_to + " " + mental_months_to;

                            hidden_values = @"'" + mental_from_to + "'";
                            break;
                        // The three period-based cases write the same ten keys. They read the _a,
                        // _t and _b hidden field sets in turn.
                        case 136:
                            // Scheduled here
                            string scheduled_here_daynum_from = hdn_period_daynumber_from_a.Value;
                            string scheduled_here_daynum_to = hdn_period_daynumber_to_a.Value;
                            string scheduled_here_reason_codes = hdn_period_reason_list_a.Value;
                            string scheduled_here_excused_unexcused = hdn_period_excused_unexcused_a.Value;
                            string scheduled_here_compare_type = hdn_period_compare_type_a.Value;
                            string scheduled_here_compare_number = hdn_period_compare_number_a.Value;
                            string scheduled_here_amount = hdn_period_amount_a.Value;
                            string scheduled_here_to_check = hdn_period_to_check_a.Value;
                            string scheduled_here_select_all = hdn_period_select_all_a.Value;
                            string scheduled_here_number_of_periods = hdn_period_number_of_periods_a.Value;
                            // reason_list is placed inside the semicolon-delimited string as it
                            // comes from the field, so a list that holds its own semicolons splits
                            // into extra segments.
                            hidden_values = @"'day_from=" + scheduled_here_daynum_from + ";day_to=" + scheduled_here_daynum_to + ";reason_list=" + scheduled_here_reason_codes + ";excused_unexcused=" + scheduled_here_excused_unexcused + ";compare_type=" + scheduled_here_compare_type + ";compare_number=" + scheduled_here_compare_number + ";period_amount=" + scheduled_here_amount + ";period_to_check=" + scheduled_here_to_check + ";select_all=" + scheduled_here_select_all + ";number_of_periods=" + scheduled_here_number_of_periods + ";'";
                            break;
                        // This case uses the same key layout as the previous one, with values from
                        // the _t hidden fields.
                        case 137:
                            // Unexcused absence from a scheduled appointment
                            string unex_abs_sch_here_daynum_from = hdn_period_daynumber_from_t.Value;
                            string unex_abs_sch_here_daynum_to = hdn_period_daynumber_to_t.Value;
                            string unex_abs_sch_here_reason_codes = hdn_period_reason_list_t.Value;
                            string unex_abs_sch_here_excused_unexcused = hdn_period_excused_unexcused_t.Value;
                            string unex_abs_sch_here_compare_type = hdn_period_compare_type_t.Value;
                            string unex_abs_sch_here_compare_number = hdn_period_compare_number_t.Value;
                            string unex_abs_sch_here_amount = hdn_period_amount_t.Value;
                            string unex_abs_sch_here_to_check = hdn_period_to_check_t.Value;
                            string unex_abs_sch_here_select_all = hdn_period_select_all_t.Value;
                            string unex_abs_sch_here_number_of_periods = hdn_period_number_of_periods_t.Value;
                            hidden_values = @"'day_from=" + unex_abs_sch_here_daynum_from + ";day_to=" + unex_abs_sch_here_daynum_to + ";reason_list=" + unex_abs_sch_here_reason_codes + ";excused_unexcused=" + unex_abs_sch_here_excused_unexcused + ";compare_type=" + unex_abs_sch_here_compare_type + ";compare_number=" + unex_abs_sch_here_compare_number + ";period_amount=" + unex_abs_sch_here_amount + ";period_to_check=" + unex_abs_sch_here_to_check + ";select_all=" + unex_abs_sch_here_select_all + ";number_of_periods=" + unex_abs_sch_here_number_of_periods + ";'";
                            break;
                        // This case uses the same key layout again, with values from the _b hidden
                        // fields.
                        case 138:
                            // Did not attend a scheduled appointment
                            string did_not_attend_daynum_from = hdn_period_daynumber_from_b.Value;
                            string did_not_attend_daynum_to = hdn_period_daynumber_to_b.Value;
                            string did_not_attend_reason_codes = hdn_period_reason_list_b.Value;
                            string did_not_attend_excused_unexcused = hdn_period_excused_unexcused_b.Value;
                            string did_not_attend_compare_type = hdn_period_compare_type_b.Value;
                            string did_not_attend_compare_number = hdn_period_compare_number_b.Value;
                            string did_not_attend_amount = hdn_period_amount_b.Value;
                            string did_not_attend_to_check = hdn_period_to_check_b.Value;
                            string did_not_attend_select_all = hdn_period_select_all_b.Value;
                            string did_not_attend_number_of_periods = hdn_period_number_of_periods_b.Value;
                            hidden_values = @"'day_from=" + did_not_attend_daynum_from + ";day_to=" + did_not_attend_daynum_to + ";reason_list=" + did_not_attend_reason_codes + ";excused_unexcused=" + did_not_attend_excused_unexcused + ";compare_type=" + did_not_attend_compare_type + ";compare_number=" + did_not_attend_compare_number + ";period_amount=" + did_not_attend_amount + ";period_to_check=" + did_not_attend_to_check + ";select_all=" + did_not_attend_select_all + ";number_of_periods=" + did_not_attend_number_of_periods + ";'";
                            break;
                        // Ids 139 and 801 to 807 share one layout of thirteen test keys. Each
                        // reads its own numbered set of hidden fields, 1 to 8 in turn.
                        case 139:
                            //test #1 from Student, This is Filter By...MSP Test Score
                            string test_name_1_unfiltered = hdn_test_name_1_unfiltered.Value;
                            string test_id_1_unfiltered = hdn_test_id_1_unfiltered.Value;
                            string test_date_from_1_unfiltered = hdn_test_date_from_1_unfiltered.Value;
                            string test_date_to_1_unfiltered = hdn_test_date_to_1_unfiltered.Value;
                            string test_grade_from_1_unfiltered = hdn_test_grade_from_1_unfiltered.Value;
                            string test_grade_to_1_unfiltered = hdn_test_grade_to_1_unfiltered.Value;
                            string test_min_1_unfiltered = hdn_test_min_1_unfiltered.Value;
                            string test_from_1_unfiltered = hdn_test_from_1_unfiltered.Value;
                            string test_to_1_unfiltered = hdn_test_to_1_unfiltered.Value;
                            string is_test_min_1_unfiltered = hdn_is_test_min_1_unfiltered.Value;
                            string is_test_interval_1_unfiltered = hdn_is_test_interval_1_unfiltered.Value;
                            string test_query_1_unfiltered = hdn_test_query_1_unfiltered.Value;
                            string test_include_comments_1_unfiltered = hdn_test_include_comments_1_unfiltered.Value;

                            // The keys are written grade before date, the reverse of the order the
                            // fields were read in. Anything that parses this string by key name is
                            // not affected by that order.
                            hidden_values = @"'test_name=" + test_name_1_unfiltered + ";test_id=" + test_id_1_unfiltered + ";test_grade_from=" + test_grade_from_1_unfiltered + ";test_grade_to=" + test_grade_to_1_unfiltered + ";test_date_from=" + test_date_from_1_unfiltered + ";test_date_to=" + test_date_to_1_unfiltered + ";test_min=" + test_min_1_unfiltered + ";test_from=" + test_from_1_unfiltered + ";test_to=" + test_to_1_unfiltered + ";is_test_min=" + is_test_min_1_unfiltered + ";is_test_interval=" + is_test_interval_1_unfiltered + ";test_query=" + test_query_1_unfiltered + ";test_comments=" + test_include_comments_1_unfiltered + ";'";

                            break;
                        // This case has the same layout, reading the _2 hidden fields.
                        case 801:
                            //test #2, This is Filter By...STAR/DRP Assessments
                            string test_name_2_unfiltered = hdn_test_name_2_unfiltered.Value;
                            string test_id_2_unfiltered = hdn_test_id_2_unfiltered.Value;
                            string test_date_from_2_unfiltered = hdn_test_date_from_2_unfiltered.Value;
                            string test_date_to_2_unfiltered = hdn_test_date_to_2_unfiltered.Value;
                            string test_grade_from_2_unfiltered = hdn_test_grade_from_2_unfiltered.Value;
                            string test_grade_to_2_unfiltered = hdn_test_grade_to_2_unfiltered.Value;
                            string test_min_2_unfiltered = hdn_test_min_2_unfiltered.Value;
                            string test_from_2_unfiltered = hdn_test_from_2_unfiltered.Value;
                            string test_to_2_unfiltered = hdn_test_to_2_unfiltered.Value;
                            string is_test_min_2_unfiltered = hdn_is_test_min_2_unfiltered.Value;
                            string is_test_interval_2_unfiltered = hdn_is_test_interval_2_unfiltered.Value;
                            string test_query_2_unfiltered = hdn_test_query_2_unfiltered.Value;
                            string test_include_comments_2_unfiltered = hdn_test_include_comments_2_unfiltered.Value;

                            hidden_values = @"'test_name=" + test_name_2_unfiltered + ";test_id=" + test_id_2_unfiltered + ";test_grade_from=" + test_grade_from_2_unfiltered + ";test_grade_to=" + test_grade_to_2_unfiltered + ";test_date_from=" + test_date_from_2_unfiltered + ";test_date_to=" + test_date_to_2_unfiltered + ";test_min=" + test_min_2_unfiltered + ";test_from=" + test_from_2_unfiltered + ";test_to=" + test_to_2_unfiltered + ";is_test_min=" + is_test_min_2_unfiltered + ";is_test_interval=" + is_test_interval_2_unfiltered + ";test_query=" + test_query_2_unfiltered + ";test_comments=" + test_include_comments_2_unfiltered + ";'";

                            break;
                        // This case has the same layout, reading the _3 hidden fields.
                        case 802:
                            //test #3, This is Filter By... Summative Assessments
                            string test_name_3_unfiltered = hdn_test_name_3_unfiltered.Value;
                            string test_id_3_unfiltered = hdn_test_id_3_unfiltered.Value;
                            string test_date_from_3_unfiltered = hdn_test_date_from_3_unfiltered.Value;
                            string test_date_to_3_unfiltered = hdn_test_date_to_3_unfiltered.Value;
                            string test_grade_from_3_unfiltered = hdn_test_grade_from_3_unfiltered.Value;
                            string test_grade_to_3_unfiltered = hdn_test_grade_to_3_unfiltered.Value;
                            string test_min_3_unfiltered = hdn_test_min_3_unfiltered.Value;
                            string test_from_3_unfiltered = hdn_test_from_3_unfiltered.Value;
                            string test_to_3_unfiltered = hdn_test_to_3_unfiltered.Value;
                            string is_test_min_3_unfiltered = hdn_is_test_min_3_unfiltered.Value;
                            string is_test_interval_3_unfiltered = hdn_is_test_interval_3_unfiltered.Value;
                            string test_query_3_unfiltered = hdn_test_query_3_unfiltered.Value;
                            string test_include_comments_3_unfiltered = hdn_test_include_comments_3_unfiltered.Value;

                            hidden_values = @"'test_name=" + test_name_3_unfiltered + ";test_id=" + test_id_3_unfiltered + ";test_grade_from=" + test_grade_from_3_unfiltered + ";test_grade_to=" + test_grade_to_3_unfiltered + ";test_date_from=" + test_date_from_3_unfiltered + ";test_date_to=" + test_date_to_3_unfiltered + ";test_min=" + test_min_3_unfiltered + ";test_from=" + test_from_3_unfiltered + ";test_to=" + test_to_3_unfiltered + ";is_test_min=" + is_test_min_3_unfiltered + ";is_test_interval=" + is_test_interval_3_unfiltered + ";test_query=" + test_query_3_unfiltered + ";test_comments=" + test_include_comments_3_unfiltered + ";'";

                            break;
                        // This case has the same layout, reading the _4 hidden fields.
                        case 803:
                            //test #4, This is Filter By...HMH Assessment
                            string test_name_4_unfiltered = hdn_test_name_4_unfiltered.Value;
                            string test_id_4_unfiltered = hdn_test_id_4_unfiltered.Value;
                            string test_date_from_4_unfiltered = hdn_test_date_from_4_unfiltered.Value;
                            string test_date_to_4_unfiltered = hdn_test_date_to_4_unfiltered.Value;
                            string test_grade_from_4_unfiltered = hdn_test_grade_from_4_unfiltered.Value;
                            string test_grade_to_4_unfiltered = hdn_test_grade_to_4_unfiltered.Value;
                            string test_min_4_unfiltered = hdn_test_min_4_unfiltered.Value;
                            string test_from_4_unfiltered = hdn_test_from_4_unfiltered.Value;
                            string test_to_4_unfiltered = hdn_test_to_4_unfiltered.Value;
                            string is_test_min_4_unfiltered = hdn_is_test_min_4_unfiltered.Value;
                            string is_test_interval_4_unfiltered = hdn_is_test_interval_4_unfiltered.Value;
                            string test_query_4_unfiltered = hdn_test_query_4_unfiltered.Value;
                            string test_include_comments_4_unfiltered = hdn_test_include_comments_4_unfiltered.Value;

                            hidden_values = @"'test_name=" + test_name_4_unfiltered + ";test_id=" + test_id_4_unfiltered + ";test_grade_from=" + test_grade_from_4_unfiltered + ";test_grade_to=" + test_grade_to_4_unfiltered + ";test_date_from=" + test_date_from_4_unfiltered + ";test_date_to=" + test_date_to_4_unfiltered + ";test_min=" + test_min_4_unfiltered + ";test_from=" + test_from_4_unfiltered + ";test_to=" + test_to_4_unfiltered + ";is_test_min=" + is_test_min_4_unfiltered + ";is_test_interval=" + is_test_interval_4_unfiltered + ";test_query=" + test_query_4_unfiltered + ";test_comments=" + test_include_comments_4_unfiltered + ";'";

                            break;
                        // This case has the same layout, reading the _5 hidden fields.
                        case 804:
                            //test #5, This is Filter By...Bellwork
                            string test_name_5_unfiltered = hdn_test_name_5_unfiltered.Value;
                            string test_id_5_unfiltered = hdn_test_id_5_unfiltered.Value;
                            string test_date_from_5_unfiltered = hdn_test_date_from_5_unfiltered.Value;
                            string test_date_to_5_unfiltered = hdn_test_date_to_5_unfiltered.Value;
                            string test_grade_from_5_unfiltered = hdn_test_grade_from_5_unfiltered.Value;
                            string test_grade_to_5_unfiltered = hdn_test_grade_to_5_unfiltered.Value;
                            string test_min_5_unfiltered = hdn_test_min_5_unfiltered.Value;
                            string test_from_5_unfiltered = hdn_test_from_5_unfiltered.Value;
                            string test_to_5_unfiltered = hdn_test_to_5_unfiltered.Value;
                            string is_test_min_5_unfiltered = hdn_is_test_min_5_unfiltered.Value;
                            string is_test_interval_5_unfiltered = hdn_is_test_interval_5_unfiltered.Value;
                            string test_query_5_unfiltered = hdn_test_query_5_unfiltered.Value;
                            string test_include_comments_5_unfiltered = hdn_test_include_comments_5_unfiltered.Value;

                            hidden_values = @"'test_name=" + test_name_5_unfiltered + ";test_id=" + test_id_5_unfiltered + ";test_grade_from=" + test_grade_from_5_unfiltered + ";test_grade_to=" + test_grade_to_5_unfiltered + ";test_date_from=" + test_date_from_5_unfiltered + ";test_date_to=" + test_date_to_5_unfiltered + ";test_min=" + test_min_5_unfiltered + ";test_from=" + test_from_5_unfiltered + ";test_to=" + test_to_5_unfiltered + ";is_test_min=" + is_test_min_5_unfiltered + ";is_test_interval=" + is_test_interval_5_unfiltered + ";test_query=" + test_query_5_unfiltered + ";test_comments=" + test_include_comments_5_unfiltered + ";'";

                            break;
                        // This case has the same layout, reading the _6 hidden fields.
                        case 805:
                            //blank test #6
                            string test_name_6_unfiltered = hdn_test_name_6_unfiltered.Value;
                            string test_id_6_unfiltered = hdn_test_id_6_unfiltered.Value;
                            string test_date_from_6_unfiltered = hdn_test_date_from_6_unfiltered.Value;
                            string test_date_to_6_unfiltered = hdn_test_date_to_6_unfiltered.Value;
                            string test_grade_from_6_unfiltered = hdn_test_grade_from_6_unfiltered.Value;
                            string test_grade_to_6_unfiltered = hdn_test_grade_to_6_unfiltered.Value;
                            string test_min_6_unfiltered = hdn_test_min_6_unfiltered.Value;
                            string test_from_6_unfiltered = hdn_test_from_6_unfiltered.Value;
                            string test_to_6_unfiltered = hdn_test_to_6_unfiltered.Value;
                            string is_test_min_6_unfiltered = hdn_is_test_min_6_unfiltered.Value;
                            string is_test_interval_6_unfiltered = hdn_is_test_interval_6_unfiltered.Value;
                            string test_query_6_unfiltered = hdn_test_query_6_unfiltered.Value;
                            string test_include_comments_6_unfiltered = hdn_test_include_comments_6_unfiltered.Value;

                            hidden_values = @"'test_name=" + test_name_6_unfiltered + ";test_id=" + test_id_6_unfiltered + ";test_grade_from=" + test_grade_from_6_unfiltered + ";test_grade_to=" + test_grade_to_6_unfiltered + ";test_date_from=" + test_date_from_6_unfiltered + ";test_date_to=" + test_date_to_6_unfiltered + ";test_min=" + test_min_6_unfiltered + ";test_from=" + test_from_6_unfiltered + ";test_to=" + test_to_6_unfiltered + ";is_test_min=" + is_test_min_6_unfiltered + ";is_test_interval=" + is_test_interval_6_unfiltered + ";test_query=" + test_query_6_unfiltered + ";test_comments=" + test_include_comments_6_unfiltered + ";'";

                            break;
                        // This case has the same layout, reading the _7 hidden fields.
                        case 806:
                            //test #7, DIBELS
                            string test_name_7_unfiltered = hdn_test_name_7_unfiltered.Value;
                            string test_id_7_unfiltered = hdn_test_id_7_unfiltered.Value;
                            string test_date_from_7_unfiltered = hdn_test_date_from_7_unfiltered.Value;
                            string test_date_to_7_unfiltered = hdn_test_date_to_7_unfiltered.Value;
                            string test_grade_from_7_unfiltered = hdn_test_grade_from_7_unfiltered.Value;
                            string test_grade_to_7_unfiltered = hdn_test_grade_to_7_unfiltered.Value;
                            string test_min_7_unfiltered = hdn_test_min_7_unfiltered.Value;
                            string test_from_7_unfiltered = hdn_test_from_7_unfiltered.Value;
                            string test_to_7_unfiltered = hdn_test_to_7_unfiltered.Value;
                            string is_test_min_7_unfiltered = hdn_is_test_min_7_unfiltered.Value;
                            string is_test_interval_7_unfiltered = hdn_is_test_interval_7_unfiltered.Value;
                            string test_query_7_unfiltered = hdn_test_query_7_unfiltered.Value;
                            string test_include_comments_7_unfiltered = hdn_test_include_comments_7_unfiltered.Value;

                            hidden_values = @"'test_name=" + test_name_7_unfiltered + ";test_id=" + test_id_7_unfiltered + ";test_grade_from=" + test_grade_from_7_unfiltered + ";test_grade_to=" + test_grade_to_7_unfiltered + ";test_date_from=" + test_date_from_7_unfiltered + ";test_date_to=" + test_date_to_7_unfiltered + ";test_min=" + test_min_7_unfiltered + ";test_from=" + test_from_7_unfiltered + ";test_to=" + test_to_7_unfiltered + ";is_test_min=" + is_test_min_7_unfiltered + ";is_test_interval=" + is_test_interval_7_unfiltered + ";test_query=" + test_query_7_unfiltered + ";test_comments=" + test_include_comments_7_unfiltered + ";'";

                            break;
                        // This case has the same layout, reading the _8 hidden fields.
                        case 807:
                            //test #8, This is Filter By...CAASPP Assessment
                            string test_name_8_unfiltered = hdn_test_name_8_unfiltered.Value;
                            string test_id_8_unfiltered = hdn_test_id_8_unfiltered.Value;
                            string test_date_from_8_unfiltered = hdn_test_date_from_8_unfiltered.Value;
                            string test_date_to_8_unfiltered = hdn_test_date_to_8_unfiltered.Value;
                            string test_grade_from_8_unfiltered = hdn_test_grade_from_8_unfiltered.Value;
                            string test_grade_to_8_unfiltered = hdn_test_grade_to_8_unfiltered.Value;
                            string test_min_8_unfiltered = hdn_test_min_8_unfiltered.Value;
                            string test_from_8_unfiltered = hdn_test_from_8_unfiltered.Value;
                            string test_to_8_unfiltered = hdn_test_to_8_unfiltered.Value;
                            string is_test_min_8_unfiltered = hdn_is_test_min_8_unfiltered.Value;
                            string is_test_interval_8_unfiltered = hdn_is_test_interval_8_unfiltered.Value;
                            string test_query_8_unfiltered = hdn_test_query_8_unfiltered.Value;
                            string test_include_comments_8_unfiltered = hdn_test_include_comments_8_unfiltered.Value;

                            hidden_values = @"'test_name=" + test_name_8_unfiltered + ";test_id=" + test_id_8_unfiltered + ";test_grade_from=" + test_grade_from_8_unfiltered + ";test_grade_to=" + test_grade_to_8_unfiltered + ";test_date_from=" + test_date_from_8_unfiltered + ";test_date_to=" + test_date_to_8_unfiltered + ";test_min=" + test_min_8_unfiltered + ";test_from=" + test_from_8_unfiltered + ";test_to=" + test_to_8_unfiltered + ";is_test_min=" + is_test_min_8_unfiltered + ";is_test_interval=" + is_test_interval_8_unfiltered + ";test_query=" + test_query_8_unfiltered + ";test_comments=" + test_include_comments_8_unfiltered + ";'";

                            break;
                    }

                    // The first item with an id of 20000 or more gets its hidden value replaced by
                    // the caret-separated custom-field list. Later items in that range keep what
                    // the switch gave them, which is NULL for ids it does not handle.
                    if (item_id >= 20000 && result_cnt == 0)
                    {

                        // The two hidden fields are split in parallel. The second must have at
                        // least as many segments as the first, or indexing it below throws.
                        string[] custom_field_num_ary = hdn_health_custom_field_choice_num.Value.Split('^');
                        string[] custom_field_str_dd_ary = hdn_health_custom_field_choice_one.Value.Split('^');

                        // Rebuilding starts from a lone quote, so any value the switch set for
                        // this id is thrown away.
                        hidden_values = "'";

                        // For example, "5^7^" and "A^B^" split into three segments each. The empty
                        // third one is skipped, which gives
                        // 'CustomFieldNum=5;DataField=A;^CustomFieldNum=7;DataField=B;^'.
                        for (int q = 0; q < custom_field_num_ary.Length; q++)
                        {
                            string custom_field_num = custom_field_num_ary[q];
                            string custom_field_str = custom_field_str_dd_ary[q];

                            // Only an empty number is skipped. An empty DataField next to a number
                            // is still written.
                            if (!string.IsNullOrEmpty(custom_field_num))
                            {
                                hidden_values = hidden_values + "CustomFieldNum=" + custom_field_num + ";DataField=" + custom_field_str + ";^";
                            }
                        }

                        hidden_values += "'";
                        // Raising the counter stops any later item in this range from reading the
                        // same hidden fields again.
                        result_cnt++;
                    }

                    // This range includes both 10000 and 20000. The first such item reads the
                    // general custom-field hidden fields instead of the health ones.
                    if (item_id >= 10000 && item_id <= 20000 && custom_field_cnt == 0)
                    {

                        // The same parallel-split rule applies here. Each number needs a matching
                        // DataField segment at the same position.
                        string[] custom_field_num_ary = hdn_custom_field_choice_num.Value.Split('^');
                        string[] custom_field_str_dd_ary = hdn_custom_field_choice_one.Value.Split('^');

                        // The custom-field list replaces any value the switch set for this item.
                        hidden_values = "'";

                        // Segment pairs are written in order, and each ends with ";^", so a saved
                        // list always ends in a caret.
                        for (int q = 0; q < custom_field_num_ary.Length; q++)
                        {
                            string custom_field_num = custom_field_num_ary[q];
                            string custom_field_str = custom_field_str_dd_ary[q];

                            if (!string.IsNullOrEmpty(custom_field_num))
                            {
                                hidden_values = hidden_values + "CustomFieldNum=" + custom_field_num + ";DataField=" + custom_field_str + ";^";
                            }
                        }

                        hidden_values += "'";
                        // Later items in this range keep their switch result, which is NULL for
                        // ids the switch does not handle.
                        custom_field_cnt++;
                    }

                    // The guard leaves the NULL keyword unquoted. The length check keeps Substring
                    // in bounds, since every quoted value here is at least two characters.
                    if (hidden_values != "NULL" && hidden_values.Length >= 2)
                    {
                        // Only the text between the outer quotes is escaped, and the quotes are
                        // then put back. So 'a'b' becomes 'a\'b', while the key, equals and caret
                        // characters stay as they are.
                        hidden_values = "'" + MySqlHelper.EscapeString(hidden_values.Substring(1, hidden_values.Length - 2)) + "'";
                    }

                    // The F row stores the cleaned display text and the prepared HiddenValues. The
                    // student columns stay NULL, since they are only used by S rows.
                    ins_details_sql = ins_details_sql + @"INSERT INTO " + tbl_ListReportDetails + @" (ListReportID, CategoryItemID, CategoryCode, SelectionCriteriaFilterText, HiddenValues, StudentName, StudentID, UpdateDate) VALUES (" + last_insert_id.ToString() + @", " + item_id.ToString() + @", '" + code_f + @"', '" + Common_thread_safe.StringCleaner(item_value) + @"', " + hidden_values + @", NULL, NULL, Now());";
                }

                break;
            // Each student in lbox_student_sub becomes one S row. The display text goes into
            // StudentName and the item Value into StudentID.
            case "2":
                //selection criteria students selected from student search

                for (int ctr = 0; ctr < lbox_student_sub.Items.Count; ctr++)
                {
                    // Every student row uses the same CategoryItemID, so only StudentID tells the
                    // rows apart.
                    int item_id = 25;
                    
                    // The name is cleaned but not escaped, unlike the id below, before being
                    // placed between quotes.
                    string item_value = lbox_student_sub.Items[ctr].Text;
                    item_value = Common_thread_safe.StringCleaner(item_value);

                    // The Value is kept as a string, so non-numeric student identifiers are stored
                    // as given.
                    string item_id_value = lbox_student_sub.Items[ctr].Value;

                    // An empty student list adds nothing to the batch, so the report is saved with
                    // no selection rows.
                    ins_details_sql = ins_details_sql + @"INSERT INTO " + tbl_ListReportDetails + @" (ListReportID, CategoryItemID, CategoryCode, SelectionCriteriaFilterText, HiddenValues, StudentName, StudentID, UpdateDate) VALUES (" + last_insert_id.ToString() + @", " + item_id.ToString() + @", '" + 
                        code_s + @"', NULL, NULL, '" + item_value + @"', '" + MySqlHelper.EscapeString(item_id_value) + @"', Now());";
                }

                break;
            // Cases "3" to "7" each write one M row. The dropdown value itself, for example 3, is
            // stored as CategoryItemID, so that value is what tells these whole-school choices
            // apart.
            case "3":
                //yes to all students in school
                ins_details_sql = ins_details_sql + @"INSERT INTO " + tbl_ListReportDetails + @" (ListReportID, CategoryItemID, CategoryCode, SelectionCriteriaFilterText, HiddenValues, StudentName, StudentID, UpdateDate) VALUES (" + last_insert_id.ToString() + @", " + selected_value.ToString() + @", '" + code_m + @"', NULL, NULL, NULL, NULL, Now());";
                break;
            // This builds the same statement as case "3", with "4" as the stored id.
            case "4":
                //yes to all students in school - which is active
                ins_details_sql = ins_details_sql + @"INSERT INTO " + tbl_ListReportDetails + @" (ListReportID, CategoryItemID, CategoryCode, SelectionCriteriaFilterText, HiddenValues, StudentName, StudentID, UpdateDate) VALUES (" + last_insert_id.ToString() + @", " + selected_value.ToString() + @", '" + code_m + @"', NULL, NULL, NULL, NULL, Now());";
                break;
            // This builds the same statement, with "5" as the stored id.
            case "5":
                //yes to all employees in school
                ins_details_sql = ins_details_sql + @"INSERT INTO " + tbl_ListReportDetails + @" (ListReportID, CategoryItemID, CategoryCode, SelectionCriteriaFilterText, HiddenValues, StudentName, StudentID, UpdateDate) VALUES (" + last_insert_id.ToString() + @", " + selected_value.ToString() + @", '" + code_m + @"', NULL, NULL, NULL, NULL, Now());";
                break;
            // This builds the same statement, with "6" as the stored id.
            case "6":
                //yes to all courses in school
                ins_details_sql = ins_details_sql + @"INSERT INTO " + tbl_ListReportDetails + @" (ListReportID, CategoryItemID, CategoryCode, SelectionCriteriaFilterText, HiddenValues, StudentName, StudentID, UpdateDate) VALUES (" + last_insert_id.ToString() + @", " + selected_value.ToString() + @", '" + code_m + @"', NULL, NULL, NULL, NULL, Now());";
                break;
            // This builds the same statement, with "7" as the stored id.
            case "7":
                //yes to all teacher x period in school
                ins_details_sql = ins_details_sql + @"INSERT INTO " + tbl_ListReportDetails + @" (ListReportID, CategoryItemID, CategoryCode, SelectionCriteriaFilterText, HiddenValues, StudentName, StudentID, UpdateDate) VALUES (" + last_insert_id.ToString() + @", " + selected_value.ToString() + @", '" + code_m + @"', NULL, NULL, NULL, NULL, Now());";
                break;
        }        
        
        // insert details
        DataAccess.RunNonQueryTransaction(ins_details_sql);

        // The list must be reloaded before the selection below, because setting SelectedValue to
        // an id that is not yet among the items throws ArgumentOutOfRangeException.
        LoadListReports(false, true);

        // The main panel is refreshed so the partial postback shows the reloaded report list.
        update_panel_main.Update();

        // Selecting by the new identity value brings back the report just saved, not the one that
        // was deleted.
        ddl_reports.SelectedValue = last_insert_id.ToString();
        // The name box is filled from the dropdown's text, so it shows the name exactly as the
        // reloaded list shows it.
        txt_report_name.Text = ddl_reports.SelectedItem.Text;
        // The top panel holds the dropdown and name box, so it needs its own Update call to show
        // these changes.
        update_panel_top.Update();
    }

    /// <summary>
    /// All the export work is done in DoFlatFileExport; this handler only wires the button to it.
    /// </summary>
    protected void btn_export_Click(object sender, EventArgs e)
    {
        DoFlatFileExport();
    }

    /// <summary>
    /// This returns true only for the exact strings "21", "22" and "23". Padded strings, other
    /// codes and null all return false.
    /// </summary>
    protected bool IsHealthHistoryCategoryThatStoresCodesInFieldA(string hhist_category_code)
    {
        if (hhist_category_code == "21" || hhist_category_code == "22" || hhist_category_code == "23")
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// This returns true only for "21", so every code that passes here also passes the field A
    /// check.
    /// </summary>
    protected bool IsHealthHistoryCategoryThatStoresCodesInFieldB(string hhist_category_code)
    {
        if (hhist_category_code == "21")
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// This looks up one SelectionName by RecordType and FieldCode with DataTable.Select. It
    /// returns an empty string when no row matches and also when more than one row matches.
    /// </summary>
    protected string GetHealthHistoryFieldADescription(DataTable dt_health_history_subcategories, string category, string subcategory)
    {
        string descr = "";

        // The arguments go inside single quotes in the filter expression, so a value that holds a
        // quote changes how Select parses it.
        string filter = "RecordType = '" + category + "' AND FieldCode = '" + subcategory + "'";
        DataRow[] descr_rows = dt_health_history_subcategories.Select(filter);

        // Requiring exactly one match means duplicate subcategory rows give an empty description
        // instead of picking one of them.
        if (descr_rows.Length == 1)
        {
            descr = descr_rows[0]["SelectionName"].ToString();
        }

        return descr;
    }

    /// <summary>
    /// This works like the field A lookup but also matches HealthSubCategory, so the three values
    /// together must pick out exactly one row.
    /// </summary>
    protected string GetHealthHistoryFieldBDescription(DataTable dt_health_history_subcategories, string category, string subcategory, string fieldcode)
    {
        string descr = "";

        string filter = "RecordType = '" + category + "' AND HealthSubCategory = '" + subcategory + "' AND FieldCode = '" + fieldcode + "'";
        // The filter runs on the DataTable already in memory, so no database call is made here.
        DataRow[] descr_rows = dt_health_history_subcategories.Select(filter);

        if (descr_rows.Length == 1)
        {
            descr = descr_rows[0]["SelectionName"].ToString();
        }

        return descr;
    }

    /// <summary>
    /// This joins every ancestry code for the student, each followed by one space. Two rows give "X
    /// Y ", with a trailing space, and no rows give "".
    /// </summary>
    protected string GetAncestryCodesForThisStudent(string stuRefNum)
    {
        string tbl_ancestry = "ancestryEthnicOrigin";
        // The join to the code table means only codes that have a row there are returned.
        string static_ancestry = "static_ancestryEthnicOriginCodes";

        string ancestry = "";

        // stuRefNum goes into the query unquoted, so it must be a numeric string, or the query
        // fails.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(
            @"SELECT a.AutoSequenceID , a.AncestryCode , ac.AncestryDescription , Date_Format(a.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + tbl_ancestry + @" a 
                JOIN " + static_ancestry + @" ac ON ac.AncestryCode = a.AncestryCode 
                WHERE StuRefNum = " + stuRefNum + @";");

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // The query also returns the description and a formatted date, but only the code
            // column is read here.
            string amp = dt.Rows[i]["AncestryCode"].ToString() + " ";

            ancestry += amp;
        }


        return ancestry;
    }

    /// <summary>
    /// This builds the same string as the ancestry codes method, but from AncestryDescription.
    /// Descriptions that contain spaces cannot be told apart once joined.
    /// </summary>
    protected string GetAncestryDescriptionsForThisStudent(string stuRefNum)
    {
        string tbl_ancestry = "ancestryEthnicOrigin";
        string static_ancestry = "static_ancestryEthnicOriginCodes";

        string ancestry = "";

        // The query is the same as in the codes method; only the column read below differs.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(
            @"SELECT a.AutoSequenceID , a.AncestryCode , ac.AncestryDescription , Date_Format(a.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + tbl_ancestry + @" a 
                JOIN " + static_ancestry + @" ac ON ac.AncestryCode = a.AncestryCode 
                WHERE StuRefNum = " + stuRefNum + @";");

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            string amp = dt.Rows[i]["AncestryDescription"].ToString() + " ";

            ancestry += amp;
        }

        return ancestry;
    }

    /// <summary>
    /// This joins the tribal codes with three spaces after each one, so two rows give "X   Y   ",
    /// and no rows give "".
    /// </summary>
    protected string GetTribalAffiliationCodesForThisStudent(string stuRefNum)
    {
        string tbl_tribal = "tribalAffiliation";
        string static_tribal = "static_tribalAffiliationCodes";

        string tribe = "";

        // The same numeric-stuRefNum rule applies, and codes with no row in the static table are
        // dropped by the join.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(
            @"SELECT ta.AutoSequenceID , ta.TribalCode , tac.TribalDescription , Date_Format(ta.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + tbl_tribal + @" ta 
                JOIN " + static_tribal + @" tac ON tac.TribalCode = ta.TribalCode 
                WHERE StuRefNum = " + stuRefNum + @";");

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            string amp = dt.Rows[i]["TribalCode"].ToString() + "   ";

            tribe += amp;
        }

        return tribe;
    }

    /// <summary>
    /// This builds the same string as the tribal codes method, but from TribalDescription, again
    /// with three trailing spaces after each entry.
    /// </summary>
    protected string GetTribalAffiliationDescriptionsForThisStudent(string stuRefNum)
    {
        string tbl_tribal = "tribalAffiliation";
        string static_tribal = "static_tribalAffiliationCodes";

        string tribe = "";

        // This runs the same query as the codes method, and only the description column is used.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable(
            @"SELECT ta.AutoSequenceID , ta.TribalCode , tac.TribalDescription , Date_Format(ta.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + tbl_tribal + @" ta 
                JOIN " + static_tribal + @" tac ON tac.TribalCode = ta.TribalCode 
                WHERE StuRefNum = " + stuRefNum + @";");

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            string amp = dt.Rows[i]["TribalDescription"].ToString() + "   ";

            tribe += amp;
        }

        return tribe;
    }
}
