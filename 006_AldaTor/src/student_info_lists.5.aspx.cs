/*
 * Restores one saved filter entry, chosen in the lbox_ranges list box, into the edit controls it
 * was built from, so the user can change it. The handler reads the selected item's display text
 * and picks a branch by looking for a label substring such as "GPA:", "Test3:" or "Days Tardy:".
 * Each branch copies values from hidden fields into its textboxes, dropdowns, radio lists and list
 * boxes, shows that kind's popup and refreshes its UpdatePanel. Entries that match no dedicated
 * label fall into a general range popup, which is configured through SetRangePopupState and, for a
 * few kinds, rebuilt from database lookups. Whichever branch runs, the selected entry's value is
 * finally written to hdn_category_item_id_range and update_panel_range is refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Net.Mail;



public partial class student_info_lists : System.Web.UI.Page
{
    /// <summary>
    /// Click handler for the edit button of the range list. The kind of entry is found only from
    /// the selected item's display text, so the label prefixes tested below must match the text
    /// used when the entry was added. All stored values come from hidden fields rather than from
    /// parsing that text, except the plain numeric from/to range and the text search, which are cut
    /// out of the display text itself.
    /// </summary>
    protected void lb_edit_range_Click(object sender, EventArgs e)
    {
        // SelectedIndex is -1 when nothing is selected, so this test skips that case as well as
        // the item at index 0; in both the handler does nothing at all, not even the final hidden
        // field update.
        if (lbox_ranges.SelectedIndex > 0)
        {
            // The display text is the only input used to pick a branch; the selected value is used
            // just once, at the end of the handler.
            string lbr_text = lbox_ranges.SelectedItem.Text;
            // Kept for the numeric from/to parse in the general branch, where it bounds the length
            // of the "to" number.
            int lbr_length = lbr_text.Length;

            // Name of the entry kind; only the general branch reads it back, to label the popup
            // and pass to SetRangePopupState.
            string range_type = "";

            // Branch order matters because every test is a substring match on the whole display
            // text; the first match wins and the general branch only runs when none match.
            if (lbr_text.Contains("GPA:"))
            {
                // GPA
                range_type = "GPA";
                // Convert.ToBoolean accepts only "True" or "False" text (any case), so these
                // hidden fields must hold one of those; a null value reads as false.
                rbl_scores.Items[0].Selected = Convert.ToBoolean(hdn_is_gpa_min.Value);
                rbl_scores.Items[1].Selected = Convert.ToBoolean(hdn_is_gpa_interval.Value);

                // All three GPA textboxes are filled whatever the mode, so switching mode in the
                // popup still shows the other saved numbers.
                txt_gpa_min.Text = hdn_gpa_min.Value;
                txt_gpa_from.Text = hdn_gpa_from.Value;
                txt_gpa_to.Text = hdn_gpa_to.Value;

                // Only the inputs for the saved mode are enabled: minimum mode enables just
                // txt_gpa_min, interval mode enables just the from/to pair.
                if (Convert.ToBoolean(hdn_is_gpa_min.Value))
                {
                    txt_gpa_min.Enabled = true;
                    txt_gpa_from.Enabled = false;
                    txt_gpa_to.Enabled = false;
                }
                else
                {
                    txt_gpa_min.Enabled = false;
                    txt_gpa_from.Enabled = true;
                    txt_gpa_to.Enabled = true;
                }

                // The stored letter picks exactly one of the three rbl_gpa items; "C" selects item
                // 0, "T" item 1, "Y" item 2.
                string hdn_gpa_type_value = hdn_gpa_type.Value;

                // A value other than these three letters matches no case, so rbl_gpa keeps
                // whatever selection it already had.
                switch (hdn_gpa_type_value)
                {
                    case "C":
                        rbl_gpa.Items[0].Selected = true;
                        rbl_gpa.Items[1].Selected = false;
                        rbl_gpa.Items[2].Selected = false;
                        break;

                    case "T":
                        rbl_gpa.Items[0].Selected = false;
                        rbl_gpa.Items[1].Selected = true;
                        rbl_gpa.Items[2].Selected = false;
                        break;

                    case "Y":
                        rbl_gpa.Items[0].Selected = false;
                        rbl_gpa.Items[1].Selected = false;
                        rbl_gpa.Items[2].Selected = true;
                        break;
                }

                // The dropdown is set from the string, then the same string is parsed as an Int32
                // for ManageTerms, so it must be numeric text that also matches a dropdown item
                // value.
                ddl_term_types.SelectedValue = hdn_gpa_term_type.Value;
                int hdn_gpa_term_type_value = Convert.ToInt32(hdn_gpa_term_type.Value);
                string hdn_gpa_term_value = hdn_gpa_term.Value;

                // ManageTerms gets the saved term type and term so it can bring the term controls
                // in line with them; it runs after the dropdown is set so both agree.
                ManageTerms(hdn_gpa_term_type_value, hdn_gpa_term_value);

                // Update() makes the GPA panel render again in this asynchronous postback so the
                // restored values reach the browser.
                update_panel_gpa.Update();

            }
            else if (lbr_text.Contains("Test1:"))
            {
                // Test Score 1
                range_type = "Test Score 1";

                // Each test slot has its own set of hidden fields and controls, numbered 1 to 8;
                // this block is the pattern the other seven repeat with their own suffix.
                ddl_test_1_unfiltered.SelectedValue = hdn_test_id_1_unfiltered.Value;
                txt_test_date_from_1_unfiltered.Text = hdn_test_date_from_1_unfiltered.Value;
                txt_test_date_to_1_unfiltered.Text = hdn_test_date_to_1_unfiltered.Value;
                
                // Setting SelectedValue on a list control needs a value present in its items, so
                // the stored grade bounds must be values the grade dropdowns contain.
                ddl_test_grade_from_1_unfiltered.SelectedValue = hdn_test_grade_from_1_unfiltered.Value;
                ddl_test_grade_to_1_unfiltered.SelectedValue = hdn_test_grade_to_1_unfiltered.Value;

                // Items 0 and 1 are the minimum and interval modes; each is set from its own
                // hidden flag, and both flags must be "True"/"False" text.
                rbl_test_scores_1_unfiltered.Items[0].Selected = Convert.ToBoolean(hdn_is_test_min_1_unfiltered.Value);
                rbl_test_scores_1_unfiltered.Items[1].Selected = Convert.ToBoolean(hdn_is_test_interval_1_unfiltered.Value);
                
                txt_test_min_1_unfiltered.Text = hdn_test_min_1_unfiltered.Value;
                txt_test_from_1_unfiltered.Text = hdn_test_from_1_unfiltered.Value;
                txt_test_to_1_unfiltered.Text = hdn_test_to_1_unfiltered.Value;

                // Same enabling rule as for GPA: minimum mode enables only the minimum box,
                // interval mode only the from/to pair.
                if (Convert.ToBoolean(hdn_is_test_min_1_unfiltered.Value))
                {
                    txt_test_min_1_unfiltered.Enabled = true;
                    txt_test_from_1_unfiltered.Enabled = false;
                    txt_test_to_1_unfiltered.Enabled = false;
                }
                else
                {
                    txt_test_min_1_unfiltered.Enabled = false;
                    txt_test_from_1_unfiltered.Enabled = true;
                    txt_test_to_1_unfiltered.Enabled = true;
                }

                // The stored query code picks one of three rbl_query_1_unfiltered items: "A" item
                // 0, "B" item 1, "MR" item 2; any other code leaves the list as it is.
                string hdn_test_query_value_1 = hdn_test_query_1_unfiltered.Value;

                switch (hdn_test_query_value_1)
                {
                    case "A":
                        rbl_query_1_unfiltered.Items[0].Selected = true;
                        rbl_query_1_unfiltered.Items[1].Selected = false;
                        rbl_query_1_unfiltered.Items[2].Selected = false;
                        break;

                    case "B":
                        rbl_query_1_unfiltered.Items[0].Selected = false;
                        rbl_query_1_unfiltered.Items[1].Selected = true;
                        rbl_query_1_unfiltered.Items[2].Selected = false;
                        break;

                    case "MR":
                        rbl_query_1_unfiltered.Items[0].Selected = false;
                        rbl_query_1_unfiltered.Items[1].Selected = false;
                        rbl_query_1_unfiltered.Items[2].Selected = true;
                        break;
                }

                // Show() opens the test 1 popup and Update() re-renders its panel, so the popup
                // appears already filled in.
                mpe_test1_unfiltered.Show();
                update_panel_test1_unfiltered.Update();

            }
            else if (lbr_text.Contains("Test2:"))
            {
                // Test Score 2
                range_type = "Test Score 2";

                // Same restore as test slot 1, using the _2 hidden fields and controls and the
                // test 2 popup.
                ddl_test_2_unfiltered.SelectedValue = hdn_test_id_2_unfiltered.Value;
                txt_test_date_from_2_unfiltered.Text = hdn_test_date_from_2_unfiltered.Value;
                txt_test_date_to_2_unfiltered.Text = hdn_test_date_to_2_unfiltered.Value;

                ddl_test_grade_from_2_unfiltered.SelectedValue = hdn_test_grade_from_2_unfiltered.Value;
                ddl_test_grade_to_2_unfiltered.SelectedValue = hdn_test_grade_to_2_unfiltered.Value;

                rbl_test_scores_2_unfiltered.Items[0].Selected = Convert.ToBoolean(hdn_is_test_min_2_unfiltered.Value);
                rbl_test_scores_2_unfiltered.Items[1].Selected = Convert.ToBoolean(hdn_is_test_interval_2_unfiltered.Value);

                txt_test_min_2_unfiltered.Text = hdn_test_min_2_unfiltered.Value;
                txt_test_from_2_unfiltered.Text = hdn_test_from_2_unfiltered.Value;
                txt_test_to_2_unfiltered.Text = hdn_test_to_2_unfiltered.Value;

                if (Convert.ToBoolean(hdn_is_test_min_2_unfiltered.Value))
                {
                    txt_test_min_2_unfiltered.Enabled = true;
                    txt_test_from_2_unfiltered.Enabled = false;
                    txt_test_to_2_unfiltered.Enabled = false;
                }
                else
                {
                    txt_test_min_2_unfiltered.Enabled = false;
                    txt_test_from_2_unfiltered.Enabled = true;
                    txt_test_to_2_unfiltered.Enabled = true;
                }

                string hdn_test_query_value_2 = hdn_test_query_2_unfiltered.Value;

                switch (hdn_test_query_value_2)
                {
                    case "A":
                        rbl_query_2_unfiltered.Items[0].Selected = true;
                        rbl_query_2_unfiltered.Items[1].Selected = false;
                        rbl_query_2_unfiltered.Items[2].Selected = false;
                        break;

                    case "B":
                        rbl_query_2_unfiltered.Items[0].Selected = false;
                        rbl_query_2_unfiltered.Items[1].Selected = true;
                        rbl_query_2_unfiltered.Items[2].Selected = false;
                        break;

                    case "MR":
                        rbl_query_2_unfiltered.Items[0].Selected = false;
                        rbl_query_2_unfiltered.Items[1].Selected = false;
                        rbl_query_2_unfiltered.Items[2].Selected = true;
                        break;
                }

                mpe_test2_unfiltered.Show();
                update_panel_test2_unfiltered.Update();

            }
            else if (lbr_text.Contains("Test3:"))
            {
                // Test Score 3
                range_type = "Test Score 3";

                // Same restore as test slot 1, using the _3 hidden fields and controls and the
                // test 3 popup.
                ddl_test_3_unfiltered.SelectedValue = hdn_test_id_3_unfiltered.Value;
                txt_test_date_from_3_unfiltered.Text = hdn_test_date_from_3_unfiltered.Value;
                txt_test_date_to_3_unfiltered.Text = hdn_test_date_to_3_unfiltered.Value;

                ddl_test_grade_from_3_unfiltered.SelectedValue = hdn_test_grade_from_3_unfiltered.Value;
                ddl_test_grade_to_3_unfiltered.SelectedValue = hdn_test_grade_to_3_unfiltered.Value;

                rbl_test_scores_3_unfiltered.Items[0].Selected = Convert.ToBoolean(hdn_is_test_min_3_unfiltered.Value);
                rbl_test_scores_3_unfiltered.Items[1].Selected = Convert.ToBoolean(hdn_is_test_interval_3_unfiltered.Value);

                txt_test_min_3_unfiltered.Text = hdn_test_min_3_unfiltered.Value;
                txt_test_from_3_unfiltered.Text = hdn_test_from_3_unfiltered.Value;
                txt_test_to_3_unfiltered.Text = hdn_test_to_3_unfiltered.Value;

                if (Convert.ToBoolean(hdn_is_test_min_3_unfiltered.Value))
                {
                    txt_test_min_3_unfiltered.Enabled = true;
                    txt_test_from_3_unfiltered.Enabled = false;
                    txt_test_to_3_unfiltered.Enabled = false;
                }
                else
                {
                    txt_test_min_3_unfiltered.Enabled = false;
                    txt_test_from_3_unfiltered.Enabled = true;
                    txt_test_to_3_unfiltered.Enabled = true;
                }

                string hdn_test_query_value_3 = hdn_test_query_3_unfiltered.Value;

                switch (hdn_test_query_value_3)
                {
                    case "A":
                        rbl_query_3_unfiltered.Items[0].Selected = true;
                        rbl_query_3_unfiltered.Items[1].Selected = false;
                        rbl_query_3_unfiltered.Items[2].Selected = false;
                        break;

                    case "B":
                        rbl_query_3_unfiltered.Items[0].Selected = false;
                        rbl_query_3_unfiltered.Items[1].Selected = true;
                        rbl_query_3_unfiltered.Items[2].Selected = false;
                        break;

                    case "MR":
                        rbl_query_3_unfiltered.Items[0].Selected = false;
                        rbl_query_3_unfiltered.Items[1].Selected = false;
                        rbl_query_3_unfiltered.Items[2].Selected = true;
                        break;
                }

                mpe_test3_unfiltered.Show();
                update_panel_test3_unfiltered.Update();

            }
            else if (lbr_text.Contains("Test4:"))
            {
                // Test Score 4
                range_type = "Test Score 4";

                // Same restore as test slot 1, using the _4 hidden fields and controls and the
                // test 4 popup.
                ddl_test_4_unfiltered.SelectedValue = hdn_test_id_4_unfiltered.Value;
                txt_test_date_from_4_unfiltered.Text = hdn_test_date_from_4_unfiltered.Value;
                txt_test_date_to_4_unfiltered.Text = hdn_test_date_to_4_unfiltered.Value;

                ddl_test_grade_from_4_unfiltered.SelectedValue = hdn_test_grade_from_4_unfiltered.Value;
                ddl_test_grade_to_4_unfiltered.SelectedValue = hdn_test_grade_to_4_unfiltered.Value;

                rbl_test_scores_4_unfiltered.Items[0].Selected = Convert.ToBoolean(hdn_is_test_min_4_unfiltered.Value);
                rbl_test_scores_4_unfiltered.Items[1].Selected = Convert.ToBoolean(hdn_is_test_interval_4_unfiltered.Value);

                txt_test_min_4_unfiltered.Text = hdn_test_min_4_unfiltered.Value;
                txt_test_from_4_unfiltered.Text = hdn_test_from_4_unfiltered.Value;
                txt_test_to_4_unfiltered.Text = hdn_test_to_4_unfiltered.Value;

                if (Convert.ToBoolean(hdn_is_test_min_4_unfiltered.Value))
                {
                    txt_test_min_4_unfiltered.Enabled = true;
                    txt_test_from_4_unfiltered.Enabled = false;
                    txt_test_to_4_unfiltered.Enabled = false;
                }
                else
                {
                    txt_test_min_4_unfiltered.Enabled = false;
                    txt_test_from_4_unfiltered.Enabled = true;
                    txt_test_to_4_unfiltered.Enabled = true;
                }

                string hdn_test_query_value_4 = hdn_test_query_4_unfiltered.Value;

                switch (hdn_test_query_value_4)
                {
                    case "A":
                        rbl_query_4_unfiltered.Items[0].Selected = true;
                        rbl_query_4_unfiltered.Items[1].Selected = false;
                        rbl_query_4_unfiltered.Items[2].Selected = false;
                        break;

                    case "B":
                        rbl_query_4_unfiltered.Items[0].Selected = false;
                        rbl_query_4_unfiltered.Items[1].Selected = true;
                        rbl_query_4_unfiltered.Items[2].Selected = false;
                        break;

                    case "MR":
                        rbl_query_4_unfiltered.Items[0].Selected = false;
                        rbl_query_4_unfiltered.Items[1].Selected = false;
                        rbl_query_4_unfiltered.Items[2].Selected = true;
                        break;
                }

                mpe_test4_unfiltered.Show();
                update_panel_test4_unfiltered.Update();

            }
            else if (lbr_text.Contains("Test5:"))
            {
                // Test Score 5
                range_type = "Test Score 5";

                // Same restore as test slot 1, using the _5 hidden fields and controls and the
                // test 5 popup.
                ddl_test_5_unfiltered.SelectedValue = hdn_test_id_5_unfiltered.Value;
                txt_test_date_from_5_unfiltered.Text = hdn_test_date_from_5_unfiltered.Value;
                txt_test_date_to_5_unfiltered.Text = hdn_test_date_to_5_unfiltered.Value;

                ddl_test_grade_from_5_unfiltered.SelectedValue = hdn_test_grade_from_5_unfiltered.Value;
                ddl_test_grade_to_5_unfiltered.SelectedValue = hdn_test_grade_to_5_unfiltered.Value;

                rbl_test_scores_5_unfiltered.Items[0].Selected = Convert.ToBoolean(hdn_is_test_min_5_unfiltered.Value);
                rbl_test_scores_5_unfiltered.Items[1].Selected = Convert.ToBoolean(hdn_is_test_interval_5_unfiltered.Value);

                txt_test_min_5_unfiltered.Text = hdn_test_min_5_unfiltered.Value;
                txt_test_from_5_unfiltered.Text = hdn_test_from_5_unfiltered.Value;
                txt_test_to_5_unfiltered.Text = hdn_test_to_5_unfiltered.Value;

                if (Convert.ToBoolean(hdn_is_test_min_5_unfiltered.Value))
                {
                    txt_test_min_5_unfiltered.Enabled = true;
                    txt_test_from_5_unfiltered.Enabled = false;
                    txt_test_to_5_unfiltered.Enabled = false;
                }
                else
                {
                    txt_test_min_5_unfiltered.Enabled = false;
                    txt_test_from_5_unfiltered.Enabled = true;
                    txt_test_to_5_unfiltered.Enabled = true;
                }

                string hdn_test_query_value_5 = hdn_test_query_5_unfiltered.Value;

                switch (hdn_test_query_value_5)
                {
                    case "A":
                        rbl_query_5_unfiltered.Items[0].Selected = true;
                        rbl_query_5_unfiltered.Items[1].Selected = false;
                        rbl_query_5_unfiltered.Items[2].Selected = false;
                        break;

                    case "B":
                        rbl_query_5_unfiltered.Items[0].Selected = false;
                        rbl_query_5_unfiltered.Items[1].Selected = true;
                        rbl_query_5_unfiltered.Items[2].Selected = false;
                        break;

                    case "MR":
                        rbl_query_5_unfiltered.Items[0].Selected = false;
                        rbl_query_5_unfiltered.Items[1].Selected = false;
                        rbl_query_5_unfiltered.Items[2].Selected = true;
                        break;
                }

                mpe_test5_unfiltered.Show();
                update_panel_test5_unfiltered.Update();

            }
            else if (lbr_text.Contains("Test6:"))
            {
                // Test Score 6
                range_type = "Test Score 6";

                // Same restore as test slot 1, using the _6 hidden fields and controls and the
                // test 6 popup.
                ddl_test_6_unfiltered.SelectedValue = hdn_test_id_6_unfiltered.Value;
                txt_test_date_from_6_unfiltered.Text = hdn_test_date_from_6_unfiltered.Value;
                txt_test_date_to_6_unfiltered.Text = hdn_test_date_to_6_unfiltered.Value;

                ddl_test_grade_from_6_unfiltered.SelectedValue = hdn_test_grade_from_6_unfiltered.Value;
                ddl_test_grade_to_6_unfiltered.SelectedValue = hdn_test_grade_to_6_unfiltered.Value;

                rbl_test_scores_6_unfiltered.Items[0].Selected = Convert.ToBoolean(hdn_is_test_min_6_unfiltered.Value);
                rbl_test_scores_6_unfiltered.Items[1].Selected = Convert.ToBoolean(hdn_is_test_interval_6_unfiltered.Value);

                txt_test_min_6_unfiltered.Text = hdn_test_min_6_unfiltered.Value;
                txt_test_from_6_unfiltered.Text = hdn_test_from_6_unfiltered.Value;
                txt_test_to_6_unfiltered.Text = hdn_test_to_6_unfiltered.Value;

                if (Convert.ToBoolean(hdn_is_test_min_6_unfiltered.Value))
                {
                    txt_test_min_6_unfiltered.Enabled = true;
                    txt_test_from_6_unfiltered.Enabled = false;
                    txt_test_to_6_unfiltered.Enabled = false;
                }
                else
                {
                    txt_test_min_6_unfiltered.Enabled = false;
                    txt_test_from_6_unfiltered.Enabled = true;
                    txt_test_to_6_unfiltered.Enabled = true;
                }

                string hdn_test_query_value_6 = hdn_test_query_6_unfiltered.Value;

                switch (hdn_test_query_value_6)
                {
                    case "A":
                        rbl_query_6_unfiltered.Items[0].Selected = true;
                        rbl_query_6_unfiltered.Items[1].Selected = false;
                        rbl_query_6_unfiltered.Items[2].Selected = false;
                        break;

                    case "B":
                        rbl_query_6_unfiltered.Items[0].Selected = false;
                        rbl_query_6_unfiltered.Items[1].Selected = true;
                        rbl_query_6_unfiltered.Items[2].Selected = false;
                        break;

                    case "MR":
                        rbl_query_6_unfiltered.Items[0].Selected = false;
                        rbl_query_6_unfiltered.Items[1].Selected = false;
                        rbl_query_6_unfiltered.Items[2].Selected = true;
                        break;
                }

                mpe_test6_unfiltered.Show();
                update_panel_test6_unfiltered.Update();

            }
            else if (lbr_text.Contains("Test7:"))
            {
                // Test Score 7
                range_type = "Test Score 7";

                // Same restore as test slot 1, using the _7 hidden fields and controls and the
                // test 7 popup.
                ddl_test_7_unfiltered.SelectedValue = hdn_test_id_7_unfiltered.Value;
                txt_test_date_from_7_unfiltered.Text = hdn_test_date_from_7_unfiltered.Value;
                txt_test_date_to_7_unfiltered.Text = hdn_test_date_to_7_unfiltered.Value;

                ddl_test_grade_from_7_unfiltered.SelectedValue = hdn_test_grade_from_7_unfiltered.Value;
                ddl_test_grade_to_7_unfiltered.SelectedValue = hdn_test_grade_to_7_unfiltered.Value;

                rbl_test_scores_7_unfiltered.Items[0].Selected = Convert.ToBoolean(hdn_is_test_min_7_unfiltered.Value);
                rbl_test_scores_7_unfiltered.Items[1].Selected = Convert.ToBoolean(hdn_is_test_interval_7_unfiltered.Value);

                txt_test_min_7_unfiltered.Text = hdn_test_min_7_unfiltered.Value;
                txt_test_from_7_unfiltered.Text = hdn_test_from_7_unfiltered.Value;
                txt_test_to_7_unfiltered.Text = hdn_test_to_7_unfiltered.Value;

                if (Convert.ToBoolean(hdn_is_test_min_7_unfiltered.Value))
                {
                    txt_test_min_7_unfiltered.Enabled = true;
                    txt_test_from_7_unfiltered.Enabled = false;
                    txt_test_to_7_unfiltered.Enabled = false;
                }
                else
                {
                    txt_test_min_7_unfiltered.Enabled = false;
                    txt_test_from_7_unfiltered.Enabled = true;
                    txt_test_to_7_unfiltered.Enabled = true;
                }

                string hdn_test_query_value_7 = hdn_test_query_7_unfiltered.Value;

                switch (hdn_test_query_value_7)
                {
                    case "A":
                        rbl_query_7_unfiltered.Items[0].Selected = true;
                        rbl_query_7_unfiltered.Items[1].Selected = false;
                        rbl_query_7_unfiltered.Items[2].Selected = false;
                        break;

                    case "B":
                        rbl_query_7_unfiltered.Items[0].Selected = false;
                        rbl_query_7_unfiltered.Items[1].Selected = true;
                        rbl_query_7_unfiltered.Items[2].Selected = false;
                        break;

                    case "MR":
                        rbl_query_7_unfiltered.Items[0].Selected = false;
                        rbl_query_7_unfiltered.Items[1].Selected = false;
                        rbl_query_7_unfiltered.Items[2].Selected = true;
                        break;
                }

                mpe_test7_unfiltered.Show();
                update_panel_test7_unfiltered.Update();

            }
            else if (lbr_text.Contains("Test8:"))
            {
                // Test Score 8
                range_type = "Test Score 8";

                // Same restore as test slot 1, using the _8 hidden fields and controls and the
                // test 8 popup.
                ddl_test_8_unfiltered.SelectedValue = hdn_test_id_8_unfiltered.Value;
                txt_test_date_from_8_unfiltered.Text = hdn_test_date_from_8_unfiltered.Value;
                txt_test_date_to_8_unfiltered.Text = hdn_test_date_to_8_unfiltered.Value;

                ddl_test_grade_from_8_unfiltered.SelectedValue = hdn_test_grade_from_8_unfiltered.Value;
                ddl_test_grade_to_8_unfiltered.SelectedValue = hdn_test_grade_to_8_unfiltered.Value;

                rbl_test_scores_8_unfiltered.Items[0].Selected = Convert.ToBoolean(hdn_is_test_min_8_unfiltered.Value);
                rbl_test_scores_8_unfiltered.Items[1].Selected = Convert.ToBoolean(hdn_is_test_interval_8_unfiltered.Value);

                txt_test_min_8_unfiltered.Text = hdn_test_min_8_unfiltered.Value;
                txt_test_from_8_unfiltered.Text = hdn_test_from_8_unfiltered.Value;
                txt_test_to_8_unfiltered.Text = hdn_test_to_8_unfiltered.Value;

                if (Convert.ToBoolean(hdn_is_test_min_8_unfiltered.Value))
                {
                    txt_test_min_8_unfiltered.Enabled = true;
                    txt_test_from_8_unfiltered.Enabled = false;
                    txt_test_to_8_unfiltered.Enabled = false;
                }
                else
                {
                    txt_test_min_8_unfiltered.Enabled = false;
                    txt_test_from_8_unfiltered.Enabled = true;
                    txt_test_to_8_unfiltered.Enabled = true;
                }

                string hdn_test_query_value_8 = hdn_test_query_8_unfiltered.Value;

                switch (hdn_test_query_value_8)
                {
                    case "A":
                        rbl_query_8_unfiltered.Items[0].Selected = true;
                        rbl_query_8_unfiltered.Items[1].Selected = false;
                        rbl_query_8_unfiltered.Items[2].Selected = false;
                        break;

                    case "B":
                        rbl_query_8_unfiltered.Items[0].Selected = false;
                        rbl_query_8_unfiltered.Items[1].Selected = true;
                        rbl_query_8_unfiltered.Items[2].Selected = false;
                        break;

                    case "MR":
                        rbl_query_8_unfiltered.Items[0].Selected = false;
                        rbl_query_8_unfiltered.Items[1].Selected = false;
                        rbl_query_8_unfiltered.Items[2].Selected = true;
                        break;
                }

                mpe_test8_unfiltered.Show();
                update_panel_test8_unfiltered.Update();

            }
            else if (lbr_text.Contains("Days Absent:"))
            {
                // Days Absent
                range_type = "Days Absent";

                // Day range bounds, excused choice, comparison operator and number are copied
                // straight across; each SelectedValue must match an existing item value of its
                // control.
                lbox_days_from_a.SelectedValue = hdn_daynumber_from_a.Value;
                lbox_days_to_a.SelectedValue = hdn_daynumber_to_a.Value;
                rbl_excused_unexcused_a.SelectedValue = hdn_excused_unexcused_a.Value;
                ddl_compare_a.SelectedValue = hdn_compare_type_a.Value;
                txt_compare_number_a.Text = hdn_compare_number_a.Value;

                // Opens the absence popup and re-renders its panel with the restored values.
                mpe_absent.Show();
                update_panel_absent.Update();

            }
            else if (lbr_text.Contains("Days Tardy:"))
            {
                // Days Tardy
                range_type = "Days Tardy";

                // Tardy counterpart of the absence block, using the _t controls and hidden fields.
                lbox_days_from_t.SelectedValue = hdn_daynumber_from_t.Value;
                lbox_days_to_t.SelectedValue = hdn_daynumber_to_t.Value;
                rbl_excused_unexcused_t.SelectedValue = hdn_excused_unexcused_t.Value;
                ddl_compare_t.SelectedValue = hdn_compare_type_t.Value;
                txt_compare_number_t.Text = hdn_compare_number_t.Value;

                mpe_tardy.Show();
                update_panel_tardy.Update();
                
            }
            else if (lbr_text.Contains("Absences:") && !lbr_text.Contains("Absences/Tardies:"))
            {
                // Absences
                range_type = "Absences";

                // Period-based absences: the day range first, then the reason selection, then the
                // comparison and period settings.
                lbox_period_days_from_a.SelectedValue = hdn_period_daynumber_from_a.Value;
                lbox_period_days_to_a.SelectedValue = hdn_period_daynumber_to_a.Value;

                // The reason list is stored either as the word "All" or as comma-separated item
                // values.
                string reason_list_a = hdn_period_reason_list_a.Value;
                int oldpos_a = 0;

                // Every reason is deselected first because the list box allows several selections;
                // without this, selections left from an earlier edit would stay alongside the
                // restored ones.
                for (int i = 0; i < lbox_period_reason_names_a.Items.Count; i++)
                {
                    lbox_period_reason_names_a.Items[i].Selected = false;
                }

                // "All" is stored instead of listing every value, and restoring it selects each
                // item in the list.
                if (reason_list_a == "All")
                {
                    for (int i = 0; i < lbox_period_reason_names_a.Items.Count; i++)
                    {
                        lbox_period_reason_names_a.Items[i].Selected = true;
                    }
                }
                else
                {
                    // A trailing comma is appended so the last value is closed by a comma like the
                    // others and gets picked up by the loop.
                    reason_list_a = reason_list_a + ",";

                    // Walks the string one character at a time, growing a piece from oldpos_a; a
                    // value is taken each time the piece reaches a comma. Trace for "3,7": it
                    // becomes "3,7,"; at i=2 the piece "3," yields "3" and oldpos_a becomes 2; at
                    // i=4 the piece "7," yields "7" and oldpos_a becomes 4.
                    for (int i = 1; i <= reason_list_a.Length; i++)
                    {
                        // The piece always starts just after the last comma found, at oldpos_a,
                        // and ends at i.
                        string temp_subject_list = reason_list_a.Substring(oldpos_a, i - oldpos_a);

                        if (temp_subject_list.Contains(","))
                        {
                            // Drops the final comma to leave the bare item value.
                            string actual_item_value = temp_subject_list.Remove(temp_subject_list.Length - 1);
                            // The value is looked up by item value, then turned into an index so
                            // the item can be selected through the Items collection.
                            ListItem li = lbox_period_reason_names_a.Items.FindByValue(actual_item_value);
                            int index_list = lbox_period_reason_names_a.Items.IndexOf(li);

                            lbox_period_reason_names_a.Items[index_list].Selected = true;

                            // Moves the start of the next piece past the comma just used.
                            oldpos_a = i;
                        }//end if
                    }//end for
                }//end if/else

                // Remaining settings are single choices copied from their hidden fields; each
                // SelectedValue must exist among the control's items.
                rbl_period_excused_unexcused_a.SelectedValue = hdn_period_excused_unexcused_a.Value;
                ddl_period_compare_a.SelectedValue = hdn_period_compare_type_a.Value;
                txt_period_compare_number_a.Text = hdn_period_compare_number_a.Value;
                ddl_period_amount_a.SelectedValue = hdn_period_amount_a.Value;

                // The period to check and the select-all checkbox are restored last; the checkbox
                // flag must be "True"/"False" text.
                ddl_periods_a.SelectedValue = hdn_period_to_check_a.Value;
                cb_period_select_all_a.Checked = Convert.ToBoolean(hdn_period_select_all_a.Value);

                // Opens the period absence popup and re-renders its panel.
                mpe_period_absent.Show();
                update_panel_period_absent.Update();

            }
            else if (lbr_text.Contains("Tardies:") && !lbr_text.Contains("Absences/Tardies:"))
            {
                // Tardies
                range_type = "Tardies";

                // Tardy version of the period block, with the same reason-list parsing on the _t
                // controls. The guard above is needed because "Absences/Tardies:" ends in
                // "Tardies:", so the combined entry would otherwise be handled here.
                lbox_period_days_from_t.SelectedValue = hdn_period_daynumber_from_t.Value;
                lbox_period_days_to_t.SelectedValue = hdn_period_daynumber_to_t.Value;

                // Same "All" or comma-separated format as the absence reason list.
                string reason_list_t = hdn_period_reason_list_t.Value;
                int oldpos_t = 0;

                for (int i = 0; i < lbox_period_reason_names_t.Items.Count; i++)
                {
                    lbox_period_reason_names_t.Items[i].Selected = false;
                }

                if (reason_list_t == "All")
                {
                    for (int i = 0; i < lbox_period_reason_names_t.Items.Count; i++)
                    {
                        lbox_period_reason_names_t.Items[i].Selected = true;
                    }
                }
                else
                {
                    // Trailing comma added so the final reason value is also found by the loop
                    // below.
                    reason_list_t = reason_list_t + ",";

                    for (int i = 1; i <= reason_list_t.Length; i++)
                    {
                        string temp_subject_list = reason_list_t.Substring(oldpos_t, i - oldpos_t);

                        if (temp_subject_list.Contains(","))
                        {
                            string actual_item_value = temp_subject_list.Remove(temp_subject_list.Length - 1);
                            ListItem li = lbox_period_reason_names_t.Items.FindByValue(actual_item_value);
                            int index_list = lbox_period_reason_names_t.Items.IndexOf(li);

                            lbox_period_reason_names_t.Items[index_list].Selected = true;

                            oldpos_t = i;
                        }//end if
                    }//end for
                }//end if/else

                rbl_period_excused_unexcused_t.SelectedValue = hdn_period_excused_unexcused_t.Value;
                ddl_period_compare_t.SelectedValue = hdn_period_compare_type_t.Value;
                txt_period_compare_number_t.Text = hdn_period_compare_number_t.Value;
                ddl_period_amount_t.SelectedValue = hdn_period_amount_t.Value;

                ddl_periods_t.SelectedValue = hdn_period_to_check_t.Value;
                cb_period_select_all_t.Checked = Convert.ToBoolean(hdn_period_select_all_t.Value);

                mpe_period_tardy.Show();
                update_panel_period_tardy.Update();

            }
            else if (lbr_text.Contains("Absences/Tardies:"))
            {
                // Absences/Tardies
                range_type = "Absences/Tardies";

                // Combined absence/tardy version, using the _b controls; it is tested after the
                // single kinds, each of which excludes the combined label.
                lbox_period_days_from_b.SelectedValue = hdn_period_daynumber_from_b.Value;
                lbox_period_days_to_b.SelectedValue = hdn_period_daynumber_to_b.Value;

                // Parsed the same way as the other two reason lists: clear all, then select either
                // every item or each listed value.
                string reason_list_b = hdn_period_reason_list_b.Value;
                int oldpos_b = 0;

                for (int i = 0; i < lbox_period_reason_names_b.Items.Count; i++)
                {
                    lbox_period_reason_names_b.Items[i].Selected = false;
                }

                if (reason_list_b == "All")
                {
                    for (int i = 0; i < lbox_period_reason_names_b.Items.Count; i++)
                    {
                        lbox_period_reason_names_b.Items[i].Selected = true;
                    }
                }
                else
                {
                    // Trailing comma closes the last value so the loop below picks it up.
                    reason_list_b = reason_list_b + ",";

                    for (int i = 1; i <= reason_list_b.Length; i++)
                    {
                        string temp_subject_list = reason_list_b.Substring(oldpos_b, i - oldpos_b);

                        if (temp_subject_list.Contains(","))
                        {
                            string actual_item_value = temp_subject_list.Remove(temp_subject_list.Length - 1);
                            ListItem li = lbox_period_reason_names_b.Items.FindByValue(actual_item_value);
                            int index_list = lbox_period_reason_names_b.Items.IndexOf(li);

                            lbox_period_reason_names_b.Items[index_list].Selected = true;

                            oldpos_b = i;
                        }//end if
                    }//end for
                }//end if/else

                // Comparison and period settings for the combined entry, copied from the _b hidden
                // fields.
                rbl_period_excused_unexcused_b.SelectedValue = hdn_period_excused_unexcused_b.Value;
                ddl_period_compare_b.SelectedValue = hdn_period_compare_type_b.Value;
                txt_period_compare_number_b.Text = hdn_period_compare_number_b.Value;
                ddl_period_amount_b.SelectedValue = hdn_period_amount_b.Value;

                ddl_periods_b.SelectedValue = hdn_period_to_check_b.Value;
                cb_period_select_all_b.Checked = Convert.ToBoolean(hdn_period_select_all_b.Value);

                // Opens the combined popup and re-renders its panel.
                mpe_period_both.Show();
                update_panel_period_both.Update();

            }
            else if (lbr_text.Contains("EH Status as of:"))
            {
                // This kind only needs one value restored, the effective date text.
                range_type = "EH Status";

                // The date is copied as text, with no parsing, into the date box.
                txt_enroll_date.Text = hdn_enroll_effective_date.Value;

                mpe_enroll.Show();
                update_panel_enroll.Update();
            }
            else
            {
                // All others
                ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "Javascript", "javascript:ShowRangeSelect(); ", true);

                // General range popup. The client function ShowRangeSelect is queued just above
                // for the browser to run, and the "from ... to" form covers the grade, age and
                // plain numeric ranges.
                if (lbr_text.Contains("from") && lbr_text.Contains("to"))
                {
                    // The kind is everything before the first "from", so it keeps its trailing
                    // space; e.g. "Score from 10 to 20" gives "Score ".
                    range_type = lbr_text.Substring(0, lbr_text.IndexOf("from"));

                    // Trim removes that trailing space before comparing to "Grade".
                    if (range_type.Trim() == "Grade")
                    {
                        range_type = "Grade";
                        ddl_grade_from.SelectedValue = hdn_grade_from.Value;
                        ddl_grade_to.SelectedValue = hdn_grade_to.Value;
                    }
                    else if (range_type.Contains("Age YrMo"))
                    {
                        // Age ranges keep years and months for each bound in hidden fields, so
                        // they are restored from those rather than parsed out of the text.
                        range_type = "Age YrMo";
                        ddl_years_from.SelectedValue = hdn_years_from.Value;
                        ddl_months_from.SelectedValue = hdn_months_from.Value;
                        ddl_years_to.SelectedValue = hdn_years_to.Value;
                        ddl_months_to.SelectedValue = hdn_months_to.Value;
                    }
                    else
                    {
                        // Plain numeric range, cut out of the display text by position. Trace for
                        // "Score from 10 to 20" (length 19): "from" at 6 gives start 11; "to" at
                        // 14 gives the "to" number start 17.
                        int i_num_from_start = lbr_text.LastIndexOf("from") + 5;
                        int i_num_from_end_1 = lbr_text.LastIndexOf("to");
                        int i_num_to_start = lbr_text.LastIndexOf("to") + 3;
                        // Length of the from-number: 14 - (11 + 1) = 2, so the piece is "10". The
                        // offsets assume exactly one space after "from", one before "to" and one
                        // after it.
                        int i_num_from_end_2 = i_num_from_end_1 - (i_num_from_start + 1);
                        string from_num_str = lbr_text.Substring(i_num_from_start, i_num_from_end_2);
                        // The to-number runs to the end of the text: 19 - 17 = 2, giving "20".
                        int i_num_to_end_2 = lbr_length - i_num_to_start;
                        string to_num_str = lbr_text.Substring(i_num_to_start, i_num_to_end_2);


                        // The two numbers go back into the range textboxes as text, with no
                        // parsing.
                        txt_from_range.Text = from_num_str;
                        txt_to_range.Text = to_num_str;
                    }
                }

                // These ifs are not chained with else, so when several labels appear in one text
                // each matching block runs and the last one to set range_type wins.
                if (lbr_text.Contains("contains text:"))
                {
                    // The kind is the text before "contains", e.g. "Field contains text: abc"
                    // gives "Field ".
                    range_type = lbr_text.Substring(0, lbr_text.IndexOf("contains"));
                    // 15 is the length of "contains text: " (eight letters, space, "text:",
                    // space), so the search text starts right after that phrase; in the example it
                    // is "abc".
                    int i_search_start = lbr_text.IndexOf("contains") + 15;

                    string search_text = lbr_text.Substring(i_search_start);

                    txt_text_search.Text = search_text;
                }

                // Course sections rebuild the selected list from hidden values and the names of
                // the available list.
                if (lbr_text.Contains("Course Sections:"))
                {
                    range_type = "Course Section";
                    // SetRangePopupState runs here, before the selected list is filled, and the
                    // general call further down is skipped for this kind so it runs only this
                    // once.
                    SetRangePopupState(range_type);

                    // No trailing comma is appended here, unlike the reason lists, so only values
                    // followed by a comma are added: "12,15," adds 12 and 15, while "12,15" adds
                    // only 12.
                    string hdn_course_section_list_value = hdn_course_section_list.Value;

                    int oldpos = 0;

                    // Same character-by-character comma scan as the reason lists, with oldpos
                    // marking the start of the current piece.
                    for (int i = 1; i <= hdn_course_section_list_value.Length; i++)
                    {
                        string temp_course_section_list = hdn_course_section_list_value.Substring(oldpos, i - oldpos);

                        if (temp_course_section_list.Contains(","))
                        {
                            string actual_item_value = temp_course_section_list.Remove(temp_course_section_list.Length - 1);
                            // The display text comes from the matching item in
                            // lbox_course_section_available, so each stored value must exist
                            // there.
                            string actual_item_text = lbox_course_section_available.Items.FindByValue(actual_item_value).Text;


                            // Items are appended to the selected list without clearing it first.
                            lbox_course_section_selected.Items.Add(new ListItem(actual_item_text, actual_item_value));

                            oldpos = i;
                        }//end if
                    }//end for
                }

                // Activities are rebuilt from stored ids, with names fetched from the database.
                if (lbr_text.Contains("Activities"))
                {
                    range_type = "Activity";
                    string hdn_activity_list_value = hdn_activity_list.Value;
                    List<string> activity_ids = new List<string>();
                    // Each comma-separated piece is trimmed and kept only if it parses as a long;
                    // empty pieces and non-numeric text are dropped.
                    foreach (string activity_id in hdn_activity_list_value.Split(','))
                    {
                        long parsed_activity_id;
                        // The parsed number is written back with ToString, so the id list holds
                        // only digit strings, e.g. " 42" becomes "42".
                        if (long.TryParse(activity_id.Trim(), out parsed_activity_id))
                        {
                            activity_ids.Add(parsed_activity_id.ToString());
                        }
                    }
                    // The table name comes from SqlTableDefinitions for "Activities_DefsMain" and
                    // is concatenated into the query text.
                    string tablename = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");
                    // One query fetches id and name for all kept ids through an IN list built by
                    // joining them with commas.
                    DataTable activities_dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, ActivityName FROM " + tablename + " WHERE AutoSequenceID IN (" + string.Join(",", activity_ids) + ");");
                    // Each returned row becomes a selected item with the name as text and the id
                    // as value, in the order the rows come back.
                    for (int i = 0; i < activities_dt.Rows.Count; i++)
                    {
                        string activity_autoid_value = activities_dt.Rows[i]["AutoSequenceID"].ToString();
                        string activity_name_value = activities_dt.Rows[i]["ActivityName"].ToString();

                        lbox_activities_selected.Items.Add(new ListItem(activity_name_value, activity_autoid_value));
                    }
                }

                // Removal reason, type and weapon each restore a single dropdown from a stored
                // code; the code must match an item value.
                if (lbr_text.Contains("Removal Reason"))
                {
                    range_type = "Removal Reason";
                    ddl_removal_reason.SelectedValue = hdn_removal_reason_code.Value;

                }

                // Same single-dropdown restore for the removal type code.
                if (lbr_text.Contains("Removal Type"))
                {
                    range_type = "Removal Type";
                    ddl_removal_type.SelectedValue = hdn_removal_type_code.Value;
                }

                // Same single-dropdown restore for the removal weapon code.
                if (lbr_text.Contains("Removal Weapon"))
                {
                    range_type = "Removal Weapon";
                    ddl_removal_weapon.SelectedValue = hdn_removal_weapon_code.Value;
                }

                // Restores the category first, then the two dependent field dropdowns only where
                // that category has label lists.
                if (lbr_text.Contains("HHist Category"))
                {
                    range_type = "HHist Category";

                    // The category dropdown is set first because its SelectedValue is read back
                    // just below to drive the lookup.
                    ddl_health_history_category.SelectedValue = hdn_health_history_category.Value;

                    // Reading the value back from the dropdown gives the category as the control
                    // now holds it.
                    string category = ddl_health_history_category.SelectedValue;
                    string healthcodestablename = "static_healthhistorycodes";
                    // Looks up the two label list columns of the category's row in
                    // static_healthhistorycodes; the category text is placed inside quotes in the
                    // query.
                    DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT  HealthLabel1List, HealthLabel2List FROM " + healthcodestablename + " WHERE RecordType = '" + category + "';");

                    // A field dropdown is restored only when the category's label list is not "0"
                    // and the stored field is neither "0" nor empty, so categories without that
                    // field leave its dropdown untouched.
                    if (dt.Rows[0]["HealthLabel1List"].ToString() != "0" && hdn_health_history_field_a.Value != "0" && hdn_health_history_field_a.Value != "")
                    {
                        ddl_health_history_field_a.SelectedValue = hdn_health_history_field_a.Value;
                    }

                    // Same rule for the second field, using HealthLabel2List and the _b hidden
                    // field.
                    if (dt.Rows[0]["HealthLabel2List"].ToString() != "0" && hdn_health_history_field_b.Value != "0" && hdn_health_history_field_b.Value != "")
                    {
                        ddl_health_history_field_b.SelectedValue = hdn_health_history_field_b.Value;

                    }

                }

                // The chosen-kind label is shown with the kind worked out above, including any
                // trailing space left from the text before "from" or "contains".
                lbl_chosen_item_label.Visible = true;
                lbl_chosen_item.Visible = true;
                lbl_chosen_item.Text = range_type;

                // Course sections already called SetRangePopupState before filling their list, so
                // the call is skipped here for them.
                if (!lbr_text.Contains("Course Sections:"))
                {
                    SetRangePopupState(range_type);
                }

                // The age dropdowns are set again after SetRangePopupState, so whatever that call
                // does to the popup, the last assignment to these four dropdowns comes from the
                // hidden fields. The kind set here comes after the label was written and after
                // SetRangePopupState, so it does not change either.
                if (lbr_text.Contains("Age YrMo"))
                {
                    range_type = "Age YrMo";
                    ddl_years_from.SelectedValue = hdn_years_from.Value;
                    ddl_months_from.SelectedValue = hdn_months_from.Value;
                    ddl_years_to.SelectedValue = hdn_years_to.Value;
                    ddl_months_to.SelectedValue = hdn_months_to.Value;
                }

                // Re-renders the general range panel with all values restored above.
                update_panel_range.Update();
            }

            // Runs for every matched kind: the selected item's value goes into a hidden field, so
            // the id of the entry being edited is posted back with the page.
            hdn_category_item_id_range.Value = lbox_ranges.SelectedValue;
            // Called for every branch, so update_panel_range re-renders even when a dedicated
            // popup was shown; for the general branch it repeats the earlier call.
            update_panel_range.Update();
        }
    }//end method
} // end class
