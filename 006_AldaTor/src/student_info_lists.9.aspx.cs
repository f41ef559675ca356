/*
 * Resets a page's list-filter state between lists. It sets a long run of HiddenField values to the
 * empty string, then calls Update on each listed UpdatePanel so an asynchronous postback
 * re-renders those panels and the browser gets the emptied values. The hidden fields hold criteria
 * for the current list: activities, categories, GPA, grade and age ranges, attendance thresholds,
 * removal codes and eight numbered test slots. Any criteria field added to the page must also be
 * added here, or its old value will persist into the next list.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Web.Configuration;
using Telerik.Web.UI;

public partial class student_info_lists : System.Web.UI.Page
{
    /// <summary>
    /// Clears all hidden field validation values and updates there UpdatePanel so there contents
    /// are not carried over between lists.
    /// </summary>
    protected void ClearHiddenValues()
    {
        // Each field is set to the empty string rather than null, so the page renders an empty
        // value attribute and server code reading Value later gets an empty string.
        hdn_activity_list.Value = "";
        hdn_category_item_id_main.Value = "";
        hdn_category_item_id_range.Value = "";
        hdn_category_item_name_main.Value = "";
        // These fields come in pairs or triples sharing a stem and differing only in the trailing
        // _a, _t or _b suffix. Clear every suffix of a stem together; leaving one behind would let
        // a stale comparison from one variant leak into the next list.
        hdn_compare_number_a.Value = "";
        hdn_compare_number_t.Value = "";
        hdn_compare_type_a.Value = "";
        hdn_compare_type_t.Value = "";
        hdn_course_section_list.Value = "";
        // The from and to bounds of each range are cleared together, so a later list never starts
        // with one bound of an old range and the other bound empty.
        hdn_daynumber_from_a.Value = "";
        hdn_daynumber_from_t.Value = "";
        hdn_daynumber_to_a.Value = "";
        hdn_daynumber_to_t.Value = "";
        hdn_enroll_effective_date.Value = "";
        hdn_excused_unexcused_a.Value = "";
        hdn_excused_unexcused_t.Value = "";
        // The GPA group mixes range bounds with the hdn_is_gpa_interval and hdn_is_gpa_min values
        // cleared further down. All of them are emptied so no earlier GPA choice survives.
        hdn_gpa_from.Value = "";
        hdn_gpa_min.Value = "";     
        hdn_gpa_term.Value = "";
        hdn_gpa_term_type.Value = "";
        hdn_gpa_to.Value = "";
        hdn_gpa_type.Value = "";
        hdn_grade_from.Value = "";
        hdn_grade_to.Value = "";
        // The health-history category and its two field values are reset as one group. Clearing
        // only the category could leave dependent field values that no longer match any selection.
        hdn_health_history_category.Value = "";
        hdn_health_history_field_a.Value = "";
        hdn_health_history_field_b.Value = "";
        // The year and month bounds are cleared in both directions. A partial reset would leave a
        // half-specified span.
        hdn_years_from.Value = "";
        hdn_months_from.Value = "";
        hdn_years_to.Value = "";
        hdn_months_to.Value = "";
        // These hdn_is_* values sit beside the data fields they go with. They are reset with those
        // fields so none is left set while its data is blank.
        hdn_is_gpa_interval.Value = "";
        hdn_is_gpa_min.Value = "";
        // The test slots run from 1 to 8. Every per-slot attribute below repeats for all eight
        // numbers, so a new attribute or slot needs one line for each number here.
        hdn_is_test_interval_1_unfiltered.Value = "";
        hdn_is_test_interval_2_unfiltered.Value = "";
        hdn_is_test_interval_3_unfiltered.Value = "";
        hdn_is_test_interval_4_unfiltered.Value = "";
        hdn_is_test_interval_5_unfiltered.Value = "";
        hdn_is_test_interval_6_unfiltered.Value = "";
        hdn_is_test_interval_7_unfiltered.Value = "";
        hdn_is_test_interval_8_unfiltered.Value = "";
        // The per-slot min values are cleared alongside the interval values above, for the same
        // eight slots.
        hdn_is_test_min_1_unfiltered.Value = "";
        hdn_is_test_min_2_unfiltered.Value = "";
        hdn_is_test_min_3_unfiltered.Value = "";
        hdn_is_test_min_4_unfiltered.Value = "";
        hdn_is_test_min_5_unfiltered.Value = "";
        hdn_is_test_min_6_unfiltered.Value = "";
        hdn_is_test_min_7_unfiltered.Value = "";
        hdn_is_test_min_8_unfiltered.Value = "";
        // The report name is reset with the criteria so a new list does not reuse the earlier
        // title.
        hdn_list_report_name.Value = "";
        // The period group has the widest set of attributes: amount, compare number and type, day
        // range, excused setting, number of periods, reason list, select-all and period-to-check.
        // Each is repeated for the _a, _b and _t suffixes.
        hdn_period_amount_a.Value = "";
        hdn_period_amount_b.Value = "";
        hdn_period_amount_t.Value = "";
        hdn_period_compare_number_a.Value = "";
        hdn_period_compare_number_b.Value = "";
        hdn_period_compare_number_t.Value = "";
        hdn_period_compare_type_a.Value = "";
        hdn_period_compare_type_b.Value = "";
        hdn_period_compare_type_t.Value = "";
        hdn_period_daynumber_from_a.Value = "";
        hdn_period_daynumber_from_b.Value = "";
        hdn_period_daynumber_from_t.Value = "";
        hdn_period_daynumber_to_a.Value = "";
        hdn_period_daynumber_to_b.Value = "";
        hdn_period_daynumber_to_t.Value = "";
        hdn_period_excused_unexcused_a.Value = "";
        hdn_period_excused_unexcused_b.Value = "";
        hdn_period_excused_unexcused_t.Value = "";
        hdn_period_number_of_periods_a.Value = "";
        hdn_period_number_of_periods_b.Value = "";
        hdn_period_number_of_periods_t.Value = "";
        hdn_period_reason_list_a.Value = "";
        hdn_period_reason_list_b.Value = "";
        hdn_period_reason_list_t.Value = "";
        hdn_period_select_all_a.Value = "";
        hdn_period_select_all_b.Value = "";
        hdn_period_select_all_t.Value = "";
        hdn_period_to_check_a.Value = "";
        hdn_period_to_check_b.Value = "";
        hdn_period_to_check_t.Value = "";
        // The three removal codes are cleared as a set. The next list then starts with none of the
        // reason, type or weapon codes selected.
        hdn_removal_reason_code.Value = "";
        hdn_removal_type_code.Value = "";
        hdn_removal_weapon_code.Value = "";
        // The test date bounds for each slot are cleared in from/to pairs.
        hdn_test_date_from_1_unfiltered.Value = "";
        hdn_test_date_from_2_unfiltered.Value = "";
        hdn_test_date_from_3_unfiltered.Value = "";
        hdn_test_date_from_4_unfiltered.Value = "";
        hdn_test_date_from_5_unfiltered.Value = "";
        hdn_test_date_from_6_unfiltered.Value = "";
        hdn_test_date_from_7_unfiltered.Value = "";
        hdn_test_date_from_8_unfiltered.Value = "";
        hdn_test_date_to_1_unfiltered.Value = "";
        hdn_test_date_to_2_unfiltered.Value = "";
        hdn_test_date_to_3_unfiltered.Value = "";
        hdn_test_date_to_4_unfiltered.Value = "";
        hdn_test_date_to_5_unfiltered.Value = "";
        hdn_test_date_to_6_unfiltered.Value = "";
        hdn_test_date_to_7_unfiltered.Value = "";
        hdn_test_date_to_8_unfiltered.Value = "";
        // The numeric from/to bounds and the grade bounds of each test slot follow. They are
        // cleared for all eight slots.
        hdn_test_from_1_unfiltered.Value = "";
        hdn_test_from_2_unfiltered.Value = "";
        hdn_test_from_3_unfiltered.Value = "";
        hdn_test_from_4_unfiltered.Value = "";
        hdn_test_from_5_unfiltered.Value = "";
        hdn_test_from_6_unfiltered.Value = "";
        hdn_test_from_7_unfiltered.Value = "";
        hdn_test_from_8_unfiltered.Value = "";
        hdn_test_grade_from_1_unfiltered.Value = "";
        hdn_test_grade_from_2_unfiltered.Value = "";
        hdn_test_grade_from_3_unfiltered.Value = "";
        hdn_test_grade_from_4_unfiltered.Value = "";
        hdn_test_grade_from_5_unfiltered.Value = "";
        hdn_test_grade_from_6_unfiltered.Value = "";
        hdn_test_grade_from_7_unfiltered.Value = "";
        hdn_test_grade_from_8_unfiltered.Value = "";
        hdn_test_grade_to_1_unfiltered.Value = "";
        hdn_test_grade_to_2_unfiltered.Value = "";
        hdn_test_grade_to_3_unfiltered.Value = "";
        hdn_test_grade_to_4_unfiltered.Value = "";
        hdn_test_grade_to_5_unfiltered.Value = "";
        hdn_test_grade_to_6_unfiltered.Value = "";
        hdn_test_grade_to_7_unfiltered.Value = "";
        hdn_test_grade_to_8_unfiltered.Value = "";
        // The id, name and query of each slot are cleared in separate blocks. Together they leave
        // the slot with no test selected.
        hdn_test_id_1_unfiltered.Value = "";
        hdn_test_id_2_unfiltered.Value = "";
        hdn_test_id_3_unfiltered.Value = "";
        hdn_test_id_4_unfiltered.Value = "";
        hdn_test_id_5_unfiltered.Value = "";
        hdn_test_id_6_unfiltered.Value = "";
        hdn_test_id_7_unfiltered.Value = "";
        hdn_test_id_8_unfiltered.Value = "";
        // The per-slot include-comments value is emptied too. A fresh list therefore does not
        // inherit an earlier choice about comments.
        hdn_test_include_comments_1_unfiltered.Value = "";
        hdn_test_include_comments_2_unfiltered.Value = "";
        hdn_test_include_comments_3_unfiltered.Value = "";
        hdn_test_include_comments_4_unfiltered.Value = "";
        hdn_test_include_comments_5_unfiltered.Value = "";
        hdn_test_include_comments_6_unfiltered.Value = "";
        hdn_test_include_comments_7_unfiltered.Value = "";
        hdn_test_include_comments_8_unfiltered.Value = "";
        hdn_test_min_1_unfiltered.Value = "";
        hdn_test_min_2_unfiltered.Value = "";
        hdn_test_min_3_unfiltered.Value = "";
        hdn_test_min_4_unfiltered.Value = "";
        hdn_test_min_5_unfiltered.Value = "";
        hdn_test_min_6_unfiltered.Value = "";
        hdn_test_min_7_unfiltered.Value = "";
        hdn_test_min_8_unfiltered.Value = "";
        hdn_test_name_1_unfiltered.Value = "";
        hdn_test_name_2_unfiltered.Value = "";
        hdn_test_name_3_unfiltered.Value = "";
        hdn_test_name_4_unfiltered.Value = "";
        hdn_test_name_5_unfiltered.Value = "";
        hdn_test_name_6_unfiltered.Value = "";
        hdn_test_name_7_unfiltered.Value = "";
        hdn_test_name_8_unfiltered.Value = "";
        // The stored query for each slot is blanked. Nothing built for an earlier list stays
        // attached to a slot.
        hdn_test_query_1_unfiltered.Value = "";
        hdn_test_query_2_unfiltered.Value = "";
        hdn_test_query_3_unfiltered.Value = "";
        hdn_test_query_4_unfiltered.Value = "";
        hdn_test_query_5_unfiltered.Value = "";
        hdn_test_query_6_unfiltered.Value = "";
        hdn_test_query_7_unfiltered.Value = "";
        hdn_test_query_8_unfiltered.Value = "";
        hdn_test_to_1_unfiltered.Value = "";
        hdn_test_to_2_unfiltered.Value = "";
        hdn_test_to_3_unfiltered.Value = "";
        hdn_test_to_4_unfiltered.Value = "";
        hdn_test_to_5_unfiltered.Value = "";
        hdn_test_to_6_unfiltered.Value = "";
        hdn_test_to_7_unfiltered.Value = "";
        hdn_test_to_8_unfiltered.Value = "";
        // The hidden values above only reach the browser during an asynchronous postback if their
        // containing panel is re-rendered. Calling Update on each panel puts its contents,
        // including the cleared fields, into the partial response.
        update_panel_absent.Update();
        update_panel_enroll.Update();
        update_panel_export_to_labels.Update();
        update_panel_gpa.Update();
        update_panel_main.Update();
        update_panel_period_absent.Update();
        update_panel_period_both.Update();
        update_panel_period_tardy.Update();
        update_panel_range.Update();
        update_panel_sort.Update();
        update_panel_tardy.Update();
        // There is one panel for each of the eight test slots, matching the slot-numbered fields
        // cleared above. A new slot needs both its fields and its panel listed here.
        update_panel_test1_unfiltered.Update();
        update_panel_test2_unfiltered.Update();
        update_panel_test3_unfiltered.Update();
        update_panel_test4_unfiltered.Update();
        update_panel_test5_unfiltered.Update();
        update_panel_test6_unfiltered.Update();
        update_panel_test7_unfiltered.Update();
        // This last call closes the list of refreshed panels. A panel left out of this list would
        // keep showing its earlier hidden values in the browser after a partial postback.
        update_panel_test8_unfiltered.Update();
    }
}
