public partial class student_lists : System.Web.UI.Page
{
    #region HiddenValues

    /// <summary>
    /// Empties each hidden field listed below, then flags each listed update panel to re-render, so
    /// the browser receives the emptied values and the next postback sends blanks instead of
    /// earlier criteria. The method reads nothing and returns nothing, and running it twice leaves
    /// the same state as running it once. Any hidden field that is missing from this list keeps
    /// whatever value it already holds.
    /// </summary>
    protected void ClearHiddenValues()
    {
        // Each assignment writes an empty string, not null, so code that later tests these values
        // only has to treat the empty case as no input. The order of the assignments carries no
        // meaning, because each one touches a separate control.
        hdn_activity_list.Value = "";
        hdn_category_item_id_main.Value = "";
        hdn_category_item_id_range.Value = "";
        hdn_category_item_name_main.Value = "";
        // Fields whose names differ only in the _a, _t or _b suffix form parallel sets. When a
        // field is added to one set, clear its counterparts here as well, or one set will keep
        // stale input while the others reset.
        hdn_compare_number_a.Value = "";
        hdn_compare_number_t.Value = "";
        hdn_compare_type_a.Value = "";
        hdn_compare_type_t.Value = "";
        hdn_course_section_list.Value = "";
        // Each day-number from/to pair is cleared together, so a lone bound left behind cannot
        // turn a range into an open-ended one.
        hdn_daynumber_from_a.Value = "";
        hdn_daynumber_from_t.Value = "";
        hdn_daynumber_to_a.Value = "";
        hdn_daynumber_to_t.Value = "";
        hdn_enroll_effective_date.Value = "";
        hdn_excused_unexcused_a.Value = "";
        hdn_excused_unexcused_t.Value = "";
        // The GPA block clears the from/to bounds, the minimum, the term and the type fields,
        // along with the is_gpa_interval and is_gpa_min flags set just below. That way no flag is
        // left pointing at a bound that has already been emptied.
        hdn_gpa_from.Value = "";
        hdn_gpa_min.Value = "";
        hdn_gpa_term.Value = "";
        hdn_gpa_term_type.Value = "";
        hdn_gpa_to.Value = "";
        hdn_gpa_type.Value = "";
        // The credits fields follow the same pattern as the GPA block: term, type, a minimum with
        // its is_ flag, and a from/to pair. All of them are emptied together, so the two filters
        // reset in the same way.
        hdn_credits_term.Value = "";
        hdn_credits_term_type.Value = "";
        hdn_is_credits_min.Value = "";
        hdn_credits_min.Value = "";
        hdn_credits_from.Value = "";
        hdn_credits_to.Value = "";
        hdn_grade_from.Value = "";
        hdn_grade_to.Value = "";
        // The two health history field values are cleared along with their category, so no field
        // value outlives the category it was chosen under.
        hdn_health_history_category.Value = "";
        hdn_health_history_field_a.Value = "";
        hdn_health_history_field_b.Value = "";
        // Years and months are stored as separate fields for each end of the range. All four are
        // emptied, so a partial age such as years set without months cannot survive the reset.
        hdn_years_from.Value = "";
        hdn_months_from.Value = "";
        hdn_years_to.Value = "";
        hdn_months_to.Value = "";
        hdn_is_gpa_interval.Value = "";
        hdn_is_gpa_min.Value = "";
        // Test slots 1 through 8 each own a full group: interval and minimum flags, date bounds,
        // score bounds, grade bounds, id, comments flag, minimum, name and query. Every group has
        // to be cleared for all eight numbers, and a ninth slot would need its own lines here plus
        // its own panel in the list below.
        hdn_is_test_interval_1_unfiltered.Value = "";
        hdn_is_test_interval_2_unfiltered.Value = "";
        hdn_is_test_interval_3_unfiltered.Value = "";
        hdn_is_test_interval_4_unfiltered.Value = "";
        hdn_is_test_interval_5_unfiltered.Value = "";
        hdn_is_test_interval_6_unfiltered.Value = "";
        hdn_is_test_interval_7_unfiltered.Value = "";
        hdn_is_test_interval_8_unfiltered.Value = "";
        hdn_is_test_min_1_unfiltered.Value = "";
        hdn_is_test_min_2_unfiltered.Value = "";
        hdn_is_test_min_3_unfiltered.Value = "";
        hdn_is_test_min_4_unfiltered.Value = "";
        hdn_is_test_min_5_unfiltered.Value = "";
        hdn_is_test_min_6_unfiltered.Value = "";
        hdn_is_test_min_7_unfiltered.Value = "";
        hdn_is_test_min_8_unfiltered.Value = "";
        // The period blocks repeat one group of fields (amount, compare number and type, day
        // range, excused flag, period count, reason list, select-all and period to check) for each
        // of the three suffixes. Keep the three copies in step whenever a field changes.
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
        // The three removal codes are emptied together, so a reset cannot leave one of them paired
        // with blanks in the others.
        hdn_removal_reason_code.Value = "";
        hdn_removal_type_code.Value = "";
        hdn_removal_weapon_code.Value = "";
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
        hdn_test_id_1_unfiltered.Value = "";
        hdn_test_id_2_unfiltered.Value = "";
        hdn_test_id_3_unfiltered.Value = "";
        hdn_test_id_4_unfiltered.Value = "";
        hdn_test_id_5_unfiltered.Value = "";
        hdn_test_id_6_unfiltered.Value = "";
        hdn_test_id_7_unfiltered.Value = "";
        hdn_test_id_8_unfiltered.Value = "";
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
        // Query fields are cleared with the other slot data, so a slot cannot keep a query whose
        // id, name and bounds are already empty.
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

        // Setting Value alone does not reach the browser during a partial postback. A field's new
        // value only appears if the update panel that contains it is re-rendered, which is what
        // Update requests. Update only flags the panel; the actual rendering happens later in the
        // page cycle. Update throws if a panel's UpdateMode is Always, so each panel listed here
        // must stay Conditional.
        update_panel_absent.Update();
        update_panel_enroll.Update();
        update_panel_export_to_labels.Update();
        update_panel_gpa.Update();
        update_panel_credits.Update();
        update_panel_main.Update();
        update_panel_period_absent.Update();
        update_panel_period_both.Update();
        update_panel_period_tardy.Update();
        update_panel_range.Update();
        update_panel_sort.Update();
        update_panel_tardy.Update();
        // There is one panel per test slot, matching the eight slot groups cleared above, so
        // adding a slot means adding both its fields and its panel call.
        update_panel_test1_unfiltered.Update();
        update_panel_test2_unfiltered.Update();
        update_panel_test3_unfiltered.Update();
        update_panel_test4_unfiltered.Update();
        update_panel_test5_unfiltered.Update();
        update_panel_test6_unfiltered.Update();
        update_panel_test7_unfiltered.Update();
        update_panel_test8_unfiltered.Update();
    }
    #endregion
}
