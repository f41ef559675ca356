/*
 * Restores the saved settings of one entry in the ranges list box into the controls used to edit
 * it. The handler picks the kind of entry by searching its display text for fixed labels. It then
 * copies the saved values from hidden fields back into the matching text boxes, drop-downs, list
 * boxes and radio lists. Dedicated popups are opened through their modal extenders and refreshed
 * through their update panels. Every other entry uses a general range popup that is opened by
 * client script and set up through SetRangePopupState. Some lists must be filled by a Load method
 * before a saved value can be selected, and custom fields read their definition from the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using MySql.Data.MySqlClient;

public partial class student_lists : System.Web.UI.Page
{
    /// <summary>
    /// Runs on the edit postback. Nothing happens unless an entry past index 0 is selected: with no
    /// selection (index -1) or with the first entry chosen, no control changes and the hidden item
    /// id is not written. The branches form an else-if chain tested in order against the display
    /// text, so text that matches several labels is handled by the first match. The final else
    /// takes every entry that no dedicated label matched.
    /// </summary>
    protected void lb_edit_range_Click(object sender, EventArgs e)
    {
        if (lbox_ranges.SelectedIndex > 0)
        {
            // The display text decides the branch and, for range entries, is parsed for the saved
            // bounds. The item value must be integer text, because Convert.ToInt32 throws on
            // anything else. Values of 10000 and above are read further down as offset custom
            // field numbers.
            string longvalue = lbox_ranges.SelectedItem.Text;
            int shortvalue = Convert.ToInt32(lbox_ranges.SelectedItem.Value);
            int longvaluelength = longvalue.Length;
            // Holds the field name that the general branch shows in lbl_chosen_item and passes to
            // SetRangePopupState. The checks in that branch are separate ifs rather than an
            // else-if chain, so each later match overwrites this and the last matching check wins.
            string selected = "";


            //Displays the GPA Range selection screen with the previously entered data
            if (longvalue.Contains("GPA:"))
            {
                // GPA entry. Its controls sit in update_panel_gpa, and this branch calls no modal
                // extender's Show.
                selected = "GPA";

                // The two score-mode radio items are set from two independent saved flags, each of
                // which must be "True" or "False" text for Convert.ToBoolean. Both the minimum box
                // and the from/to boxes are refilled whatever mode was saved.
                rbl_scores.Items[0].Selected = Convert.ToBoolean(hdn_is_gpa_min.Value);
                rbl_scores.Items[1].Selected = Convert.ToBoolean(hdn_is_gpa_interval.Value);

                txt_gpa_min.Text = hdn_gpa_min.Value;

                txt_gpa_from.Text = hdn_gpa_from.Value;
                txt_gpa_to.Text = hdn_gpa_to.Value;

                // Enabling follows the minimum flag alone. When it is true, only the minimum box
                // is editable; otherwise only the from and to boxes are, so just one bound style
                // can be edited at a time.
                if (Convert.ToBoolean(hdn_is_gpa_min.Value) == true)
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

                // The saved type code "C", "T" or "Y" selects radio item 0, 1 or 2 and clears the
                // other two. Any other code, including an empty one, leaves the list's current
                // selection as it was.
                string gpatype = hdn_gpa_type.Value;
                switch (gpatype)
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
                    default:
                        break;
                }

                // The term type drop-down is set first, and then the same hidden value is parsed
                // to an int for ManageTerms. The value must therefore be integer text that also
                // matches an item in ddl_term_types. The saved term goes to ManageTerms as a
                // string.
                ddl_term_types.SelectedValue = hdn_gpa_term_type.Value;
                int termTypeIndex = Convert.ToInt32(hdn_gpa_term_type.Value);
                string termIndex = hdn_gpa_term.Value;

                ManageTerms(termTypeIndex, termIndex);

                // Refreshes the GPA panel so the restored values reach the browser in the partial
                // postback.
                update_panel_gpa.Update();
            }

            else if (longvalue.Contains("Credits:"))
            {
                // Credits entry. It follows the GPA pattern but has no type radio list and uses
                // the credits term controls.
                selected = "Num of Credits";

                rbl_credits.Items[0].Selected = Convert.ToBoolean(hdn_is_credits_min.Value);
                // Item 1 is set to the negation of the same minimum flag, so exactly one mode ends
                // up selected. For example, a saved "False" clears item 0 and selects the interval
                // item 1.
                rbl_credits.Items[1].Selected = !(Convert.ToBoolean(hdn_is_credits_min.Value));

                txt_credits_min.Text = hdn_credits_min.Value;

                txt_credits_from.Text = hdn_credits_from.Value;
                txt_credits_to.Text = hdn_credits_to.Value;

                // Same enabling rule as GPA: a true minimum flag leaves only the minimum box
                // editable, and a false one leaves only the from and to boxes editable.
                if (Convert.ToBoolean(hdn_is_credits_min.Value) == true)
                {
                    txt_credits_min.Enabled = true;
                    txt_credits_from.Enabled = false;
                    txt_credits_to.Enabled = false;
                }
                else
                {
                    txt_credits_min.Enabled = false;
                    txt_credits_from.Enabled = true;
                    txt_credits_to.Enabled = true;
                }


                // The term type is both selected and parsed to an int for ManageCreditsTerms, so
                // it must be integer text that exists in ddl_term_types_credits.
                ddl_term_types_credits.SelectedValue = hdn_credits_term_type.Value;
                int termTypeIndex = Convert.ToInt32(hdn_credits_term_type.Value);
                string termIndex = hdn_credits_term.Value;

                ManageCreditsTerms(termTypeIndex, termIndex);

                // The credits branch refreshes update_panel_gpa, the same panel the GPA branch
                // uses.
                update_panel_gpa.Update();
            }

            else if (longvalue.Contains("Test1:"))
            {
                // Test slot 1 of eight. Every slot restores the same seven things from its own
                // hidden fields: test id, date range, grade range, score mode, score bounds,
                // enabled boxes and query option.
                selected = "Test Score 1";

                // The test and grade drop-downs receive their saved values directly, with no Load
                // call, so their items must already exist when this runs or the selection cannot
                // be set.
                ddl_test_1_unfiltered.SelectedValue = hdn_test_id_1_unfiltered.Value;

                txt_test_date_from_1_unfiltered.Text = hdn_test_date_from_1_unfiltered.Value;
                txt_test_date_to_1_unfiltered.Text = hdn_test_date_to_1_unfiltered.Value;

                ddl_test_grade_from_1_unfiltered.SelectedValue = hdn_test_grade_from_1_unfiltered.Value;
                ddl_test_grade_to_1_unfiltered.SelectedValue = hdn_test_grade_to_1_unfiltered.Value;

                // As with GPA, the two mode items come from separate minimum and interval flags.
                // Only the minimum flag decides which boxes are enabled below.
                rbl_test_scores_1_unfiltered.Items[0].Selected = Convert.ToBoolean(hdn_is_test_min_1_unfiltered.Value); ;
                rbl_test_scores_1_unfiltered.Items[1].Selected = Convert.ToBoolean(hdn_is_test_interval_1_unfiltered.Value); ;

                txt_test_min_1_unfiltered.Text = hdn_test_min_1_unfiltered.Value;

                txt_test_from_1_unfiltered.Text = hdn_test_from_1_unfiltered.Value;
                txt_test_to_1_unfiltered.Text = hdn_test_to_1_unfiltered.Value;

                // A true minimum flag leaves only the minimum box editable; otherwise only the
                // from and to boxes accept input.
                if (Convert.ToBoolean(hdn_is_test_min_1_unfiltered.Value) == true)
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

                // The saved query code "A", "B" or "MR" selects radio item 0, 1 or 2 and clears
                // the rest. An unrecognised code leaves the radio list unchanged.
                string test_query = hdn_test_query_1_unfiltered.Value;
                switch (test_query)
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
                    default:
                        break;
                }

                // Show opens the slot's modal popup, and Update refreshes its panel so the
                // restored values are sent in this partial postback.
                mpe_test1_unfiltered.Show();
                update_panel_test1_unfiltered.Update();
            }

            else if (longvalue.Contains("Test2:"))
            {
                // Slot 2 repeats the slot 1 steps, reading the _2 hidden fields into the _2
                // controls.
                selected = "Test Score 2";

                ddl_test_2_unfiltered.SelectedValue = hdn_test_id_2_unfiltered.Value;

                txt_test_date_from_2_unfiltered.Text = hdn_test_date_from_2_unfiltered.Value;
                txt_test_date_to_2_unfiltered.Text = hdn_test_date_to_2_unfiltered.Value;

                ddl_test_grade_from_2_unfiltered.SelectedValue = hdn_test_grade_from_2_unfiltered.Value;
                ddl_test_grade_to_2_unfiltered.SelectedValue = hdn_test_grade_to_2_unfiltered.Value;

                rbl_test_scores_2_unfiltered.Items[0].Selected = Convert.ToBoolean(hdn_is_test_min_2_unfiltered.Value); ;
                rbl_test_scores_2_unfiltered.Items[1].Selected = Convert.ToBoolean(hdn_is_test_interval_2_unfiltered.Value); ;

                txt_test_min_2_unfiltered.Text = hdn_test_min_2_unfiltered.Value;

                txt_test_from_2_unfiltered.Text = hdn_test_from_2_unfiltered.Value;
                txt_test_to_2_unfiltered.Text = hdn_test_to_2_unfiltered.Value;

                if (Convert.ToBoolean(hdn_is_test_min_2_unfiltered.Value) == true)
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

                // Same mapping of "A", "B" and "MR" to radio items 0, 1 and 2 for slot 2.
                string test_query = hdn_test_query_2_unfiltered.Value;
                switch (test_query)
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
                    default:
                        break;
                }
                // Opens and refreshes the popup belonging to slot 2 only.
                mpe_test2_unfiltered.Show();
                update_panel_test2_unfiltered.Update();
            }

            else if (longvalue.Contains("Test3:"))
            {
                // Slot 3 repeats the slot 1 steps, using the _3 hidden fields and controls.
                selected = "Test Score 3";

                ddl_test_3_unfiltered.SelectedValue = hdn_test_id_3_unfiltered.Value;

                txt_test_date_from_3_unfiltered.Text = hdn_test_date_from_3_unfiltered.Value;
                txt_test_date_to_3_unfiltered.Text = hdn_test_date_to_3_unfiltered.Value;

                ddl_test_grade_from_3_unfiltered.SelectedValue = hdn_test_grade_from_3_unfiltered.Value;
                ddl_test_grade_to_3_unfiltered.SelectedValue = hdn_test_grade_to_3_unfiltered.Value;

                rbl_test_scores_3_unfiltered.Items[0].Selected = Convert.ToBoolean(hdn_is_test_min_3_unfiltered.Value); ;
                rbl_test_scores_3_unfiltered.Items[1].Selected = Convert.ToBoolean(hdn_is_test_interval_3_unfiltered.Value); ;

                txt_test_min_3_unfiltered.Text = hdn_test_min_3_unfiltered.Value;

                txt_test_from_3_unfiltered.Text = hdn_test_from_3_unfiltered.Value;
                txt_test_to_3_unfiltered.Text = hdn_test_to_3_unfiltered.Value;

                if (Convert.ToBoolean(hdn_is_test_min_3_unfiltered.Value) == true)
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

                // Same query-code mapping for slot 3. Unknown codes keep the current selection.
                string test_query = hdn_test_query_3_unfiltered.Value;
                switch (test_query)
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
                    default:
                        break;
                }
                mpe_test3_unfiltered.Show();
                update_panel_test3_unfiltered.Update();
            }

            else if (longvalue.Contains("Test4:"))
            {
                // Slot 4 repeats the slot 1 steps, using the _4 hidden fields and controls.
                selected = "Test Score 4";

                ddl_test_4_unfiltered.SelectedValue = hdn_test_id_4_unfiltered.Value;

                txt_test_date_from_4_unfiltered.Text = hdn_test_date_from_4_unfiltered.Value;
                txt_test_date_to_4_unfiltered.Text = hdn_test_date_to_4_unfiltered.Value;

                ddl_test_grade_from_4_unfiltered.SelectedValue = hdn_test_grade_from_4_unfiltered.Value;
                ddl_test_grade_to_4_unfiltered.SelectedValue = hdn_test_grade_to_4_unfiltered.Value;

                rbl_test_scores_4_unfiltered.Items[0].Selected = Convert.ToBoolean(hdn_is_test_min_4_unfiltered.Value); ;
                rbl_test_scores_4_unfiltered.Items[1].Selected = Convert.ToBoolean(hdn_is_test_interval_4_unfiltered.Value); ;

                txt_test_min_4_unfiltered.Text = hdn_test_min_4_unfiltered.Value;

                txt_test_from_4_unfiltered.Text = hdn_test_from_4_unfiltered.Value;
                txt_test_to_4_unfiltered.Text = hdn_test_to_4_unfiltered.Value;

                if (Convert.ToBoolean(hdn_is_test_min_4_unfiltered.Value) == true)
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

                // Same query-code mapping for slot 4.
                string test_query = hdn_test_query_4_unfiltered.Value;
                switch (test_query)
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
                    default:
                        break;
                }
                mpe_test4_unfiltered.Show();
                update_panel_test4_unfiltered.Update();
            }

            else if (longvalue.Contains("Test5:"))
            {
                // Slot 5 repeats the slot 1 steps, using the _5 hidden fields and controls.
                selected = "Test Score 5";

                ddl_test_5_unfiltered.SelectedValue = hdn_test_id_5_unfiltered.Value;

                txt_test_date_from_5_unfiltered.Text = hdn_test_date_from_5_unfiltered.Value;
                txt_test_date_to_5_unfiltered.Text = hdn_test_date_to_5_unfiltered.Value;

                ddl_test_grade_from_5_unfiltered.SelectedValue = hdn_test_grade_from_5_unfiltered.Value;
                ddl_test_grade_to_5_unfiltered.SelectedValue = hdn_test_grade_to_5_unfiltered.Value;

                rbl_test_scores_5_unfiltered.Items[0].Selected = Convert.ToBoolean(hdn_is_test_min_5_unfiltered.Value); ;
                rbl_test_scores_5_unfiltered.Items[1].Selected = Convert.ToBoolean(hdn_is_test_interval_5_unfiltered.Value); ;

                txt_test_min_5_unfiltered.Text = hdn_test_min_5_unfiltered.Value;

                txt_test_from_5_unfiltered.Text = hdn_test_from_5_unfiltered.Value;
                txt_test_to_5_unfiltered.Text = hdn_test_to_5_unfiltered.Value;

                if (Convert.ToBoolean(hdn_is_test_min_5_unfiltered.Value) == true)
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

                // Same query-code mapping for slot 5.
                string test_query = hdn_test_query_5_unfiltered.Value;
                switch (test_query)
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
                    default:
                        break;
                }
                mpe_test5_unfiltered.Show();
                update_panel_test5_unfiltered.Update();
            }

            else if (longvalue.Contains("Test6:"))
            {
                // Slot 6 repeats the slot 1 steps, using the _6 hidden fields and controls.
                selected = "Test Score 6";

                ddl_test_6_unfiltered.SelectedValue = hdn_test_id_6_unfiltered.Value;

                txt_test_date_from_6_unfiltered.Text = hdn_test_date_from_6_unfiltered.Value;
                txt_test_date_to_6_unfiltered.Text = hdn_test_date_to_6_unfiltered.Value;

                ddl_test_grade_from_6_unfiltered.SelectedValue = hdn_test_grade_from_6_unfiltered.Value;
                ddl_test_grade_to_6_unfiltered.SelectedValue = hdn_test_grade_to_6_unfiltered.Value;

                rbl_test_scores_6_unfiltered.Items[0].Selected = Convert.ToBoolean(hdn_is_test_min_6_unfiltered.Value); ;
                rbl_test_scores_6_unfiltered.Items[1].Selected = Convert.ToBoolean(hdn_is_test_interval_6_unfiltered.Value); ;

                txt_test_min_6_unfiltered.Text = hdn_test_min_6_unfiltered.Value;

                txt_test_from_6_unfiltered.Text = hdn_test_from_6_unfiltered.Value;
                txt_test_to_6_unfiltered.Text = hdn_test_to_6_unfiltered.Value;

                if (Convert.ToBoolean(hdn_is_test_min_6_unfiltered.Value) == true)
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

                // Same query-code mapping for slot 6.
                string test_query = hdn_test_query_6_unfiltered.Value;
                switch (test_query)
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
                    default:
                        break;
                }
                mpe_test6_unfiltered.Show();
                update_panel_test6_unfiltered.Update();
            }

            else if (longvalue.Contains("Test7:"))
            {
                // Slot 7 repeats the slot 1 steps, using the _7 hidden fields and controls.
                selected = "Test Score 7";

                ddl_test_7_unfiltered.SelectedValue = hdn_test_id_7_unfiltered.Value;

                txt_test_date_from_7_unfiltered.Text = hdn_test_date_from_7_unfiltered.Value;
                txt_test_date_to_7_unfiltered.Text = hdn_test_date_to_7_unfiltered.Value;

                ddl_test_grade_from_7_unfiltered.SelectedValue = hdn_test_grade_from_7_unfiltered.Value;
                ddl_test_grade_to_7_unfiltered.SelectedValue = hdn_test_grade_to_7_unfiltered.Value;

                rbl_test_scores_7_unfiltered.Items[0].Selected = Convert.ToBoolean(hdn_is_test_min_7_unfiltered.Value); ;
                rbl_test_scores_7_unfiltered.Items[1].Selected = Convert.ToBoolean(hdn_is_test_interval_7_unfiltered.Value); ;

                txt_test_min_7_unfiltered.Text = hdn_test_min_7_unfiltered.Value;

                txt_test_from_7_unfiltered.Text = hdn_test_from_7_unfiltered.Value;
                txt_test_to_7_unfiltered.Text = hdn_test_to_7_unfiltered.Value;

                if (Convert.ToBoolean(hdn_is_test_min_7_unfiltered.Value) == true)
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

                // Same query-code mapping for slot 7.
                string test_query = hdn_test_query_7_unfiltered.Value;
                switch (test_query)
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
                    default:
                        break;
                }
                mpe_test7_unfiltered.Show();
                update_panel_test7_unfiltered.Update();
            }

            else if (longvalue.Contains("Test8:"))
            {
                // Slot 8, the last test slot, repeats the slot 1 steps with the _8 hidden fields
                // and controls. Each "TestN:" label is checked separately, so every slot needs its
                // own branch.
                selected = "Test Score 8";

                ddl_test_8_unfiltered.SelectedValue = hdn_test_id_8_unfiltered.Value;

                txt_test_date_from_8_unfiltered.Text = hdn_test_date_from_8_unfiltered.Value;
                txt_test_date_to_8_unfiltered.Text = hdn_test_date_to_8_unfiltered.Value;

                ddl_test_grade_from_8_unfiltered.SelectedValue = hdn_test_grade_from_8_unfiltered.Value;
                ddl_test_grade_to_8_unfiltered.SelectedValue = hdn_test_grade_to_8_unfiltered.Value;

                rbl_test_scores_8_unfiltered.Items[0].Selected = Convert.ToBoolean(hdn_is_test_min_8_unfiltered.Value); ;
                rbl_test_scores_8_unfiltered.Items[1].Selected = Convert.ToBoolean(hdn_is_test_interval_8_unfiltered.Value); ;

                txt_test_min_8_unfiltered.Text = hdn_test_min_8_unfiltered.Value;

                txt_test_from_8_unfiltered.Text = hdn_test_from_8_unfiltered.Value;
                txt_test_to_8_unfiltered.Text = hdn_test_to_8_unfiltered.Value;

                if (Convert.ToBoolean(hdn_is_test_min_8_unfiltered.Value) == true)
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

                // Same query-code mapping for slot 8.
                string test_query = hdn_test_query_8_unfiltered.Value;
                switch (test_query)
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
                    default:
                        break;
                }
                mpe_test8_unfiltered.Show();
                update_panel_test8_unfiltered.Update();
            }

            else if (longvalue.Contains("Days Absent:"))
            {
                // Days Absent entry. The from and to day lists, the excused choice, the comparison
                // type and the count are restored directly from their _a hidden fields. Each saved
                // value must match an item already in its list control.
                selected = "Days Absent";

                lbox_days_from_a.SelectedValue = hdn_daynumber_from_a.Value;
                lbox_days_to_a.SelectedValue = hdn_daynumber_to_a.Value;

                rbl_excused_unexcused_a.SelectedValue = hdn_excused_unexcused_a.Value;

                ddl_compare_a.SelectedValue = hdn_compare_type_a.Value;

                txt_compare_number_a.Text = hdn_compare_number_a.Value;

                // Opens the absent popup and refreshes its panel.
                mpe_absent.Show();
                update_panel_absent.Update();
            }

            else if (longvalue.Contains("Days Tardy:"))
            {
                // Days Tardy entry. It mirrors Days Absent but uses the _t fields and the tardy
                // popup.
                selected = "Days Tardy";

                lbox_days_from_t.SelectedValue = hdn_daynumber_from_t.Value;
                lbox_days_to_t.SelectedValue = hdn_daynumber_to_t.Value;

                rbl_excused_unexcused_t.SelectedValue = hdn_excused_unexcused_t.Value;

                ddl_compare_t.SelectedValue = hdn_compare_type_t.Value;

                txt_compare_number_t.Text = hdn_compare_number_t.Value;

                mpe_tardy.Show();
                update_panel_tardy.Update();
            }

            else if (longvalue.Contains("Absences:") && !longvalue.Contains("Absences/Tardies:"))
            {
                // Period absences entry. The text "Absences/Tardies:" has a slash after the word
                // and so never contains "Absences:"; the extra test keeps the combined entry out
                // of this branch in any case.
                selected = "Absences";

                // Restores the period day range from the _a hidden fields before the reason list
                // is rebuilt.
                lbox_period_days_from_a.SelectedValue = hdn_period_daynumber_from_a.Value;
                lbox_period_days_to_a.SelectedValue = hdn_period_daynumber_to_a.Value;

                string reason = hdn_period_reason_list_a.Value;
                int start = 0;

                // Every reason item is cleared first, so selections left from an earlier edit on
                // the same list do not carry into this one.
                for (int k = 0; k < lbox_period_reason_names_a.Items.Count; k++)
                {
                    lbox_period_reason_names_a.Items[k].Selected = false;
                }

                // A saved value of exactly "All" selects every reason instead of parsing a list.
                if (reason == "All")
                {
                    for (int j = 0; j < lbox_period_reason_names_a.Items.Count; j++)
                    {
                        lbox_period_reason_names_a.Items[j].Selected = true;
                    }
                }
                else
                {
                    // The appended comma ends the last value. The prefix from start grows one
                    // character at a time, and when it first contains a comma, the text before
                    // that comma is selected and start jumps past it. For example, "3,7" becomes
                    // "3,7,": j=2 gives "3," and selects 3, then j=4 gives "7," and selects 7.
                    reason += ",";
                    for (int j = 1; j <= reason.Length; j++)
                    {
                        string tmp = reason.Substring(start, j - start);
                        if (tmp.Contains(","))
                        {
                            string short_tmp = tmp.Remove((tmp.Length - 1));
                            ListItem selected_item = lbox_period_reason_names_a.Items.FindByValue(short_tmp);
                            int selected_index = lbox_period_reason_names_a.Items.IndexOf(selected_item);
                            // FindByValue returns the matching item and IndexOf gives its
                            // position, so each saved reason value must exist in the list for its
                            // item to be found and selected.
                            lbox_period_reason_names_a.Items[selected_index].Selected = true;
                            start = j;
                        }
                    }
                }

                // The remaining period settings are restored from their hidden fields. The
                // select-all flag must be "True" or "False" text for Convert.ToBoolean.
                rbl_period_excused_unexcused_a.SelectedValue = hdn_period_excused_unexcused_a.Value;
                ddl_period_compare_a.SelectedValue = hdn_period_compare_type_a.Value;
                txt_period_compare_number_a.Text = hdn_period_compare_number_a.Value;
                ddl_period_amount_a.SelectedValue = hdn_period_amount_a.Value;
                ddl_periods_a.SelectedValue = hdn_period_to_check_a.Value;
                cb_period_select_all_a.Checked = Convert.ToBoolean(hdn_period_select_all_a.Value);

                // Opens the period-absence popup and refreshes its panel.
                mpe_period_absent.Show();
                update_panel_period_absent.Update();
            }


            else if (longvalue.Contains("Tardies:") && !longvalue.Contains("Absences/Tardies:"))
            {
                // This exclusion matters: "Absences/Tardies:" contains "Tardies:", so without it
                // the combined entry would open the tardies popup instead of reaching its own
                // branch below.
                selected = "Tardies";

                lbox_period_days_from_t.SelectedValue = hdn_period_daynumber_from_t.Value;
                lbox_period_days_to_t.SelectedValue = hdn_period_daynumber_to_t.Value;

                string reason = hdn_period_reason_list_t.Value;
                int start = 0;

                // Same clear, "All" and comma-list steps as the absences branch, applied to the
                // tardy reason list.
                for (int k = 0; k < lbox_period_reason_names_t.Items.Count; k++)
                {
                    lbox_period_reason_names_t.Items[k].Selected = false;
                }

                if (reason == "All")
                {
                    for (int j = 0; j < lbox_period_reason_names_t.Items.Count; j++)
                    {
                        lbox_period_reason_names_t.Items[j].Selected = true;
                    }
                }
                else
                {
                    // The trailing comma lets the last saved reason be picked up by the same
                    // prefix scan used for absences.
                    reason += ",";
                    for (int j = 1; j <= reason.Length; j++)
                    {
                        string tmp = reason.Substring(start, j - start);
                        if (tmp.Contains(","))
                        {
                            string short_tmp = tmp.Remove((tmp.Length - 1));
                            ListItem selected_item = lbox_period_reason_names_t.Items.FindByValue(short_tmp);
                            int selected_index = lbox_period_reason_names_t.Items.IndexOf(selected_item);
                            lbox_period_reason_names_t.Items[selected_index].Selected = true;
                            start = j;
                        }
                    }
                }

                // The remaining tardy period settings are restored from the _t hidden fields; the
                // select-all flag must parse as a boolean.
                rbl_period_excused_unexcused_t.SelectedValue = hdn_period_excused_unexcused_t.Value;
                ddl_period_compare_t.SelectedValue = hdn_period_compare_type_t.Value;
                txt_period_compare_number_t.Text = hdn_period_compare_number_t.Value;
                ddl_period_amount_t.SelectedValue = hdn_period_amount_t.Value;
                ddl_periods_t.SelectedValue = hdn_period_to_check_t.Value;
                cb_period_select_all_t.Checked = Convert.ToBoolean(hdn_period_select_all_t.Value);

                mpe_period_tardy.Show();
                update_panel_period_tardy.Update();
            }

            else if (longvalue.Contains("Absences/Tardies:"))
            {
                // Combined entry, reached only after both tests above have turned it away. It uses
                // the _b controls with the same restore steps.
                selected = "Absences/Tardies";

                lbox_period_days_from_b.SelectedValue = hdn_period_daynumber_from_b.Value;
                lbox_period_days_to_b.SelectedValue = hdn_period_daynumber_to_b.Value;

                string reason = hdn_period_reason_list_b.Value;
                int start = 0;

                // Clears all _b reason selections before applying the saved list.
                for (int k = 0; k < lbox_period_reason_names_b.Items.Count; k++)
                {
                    lbox_period_reason_names_b.Items[k].Selected = false;
                }

                if (reason == "All")
                {
                    for (int j = 0; j < lbox_period_reason_names_b.Items.Count; j++)
                    {
                        lbox_period_reason_names_b.Items[j].Selected = true;
                    }
                }
                else
                {
                    // The comma is appended so the scan also selects the final saved reason.
                    reason += ",";
                    for (int j = 1; j <= reason.Length; j++)
                    {
                        string tmp = reason.Substring(start, j - start);
                        if (tmp.Contains(","))
                        {
                            string short_tmp = tmp.Remove((tmp.Length - 1));
                            ListItem selected_item = lbox_period_reason_names_b.Items.FindByValue(short_tmp);
                            int selected_index = lbox_period_reason_names_b.Items.IndexOf(selected_item);
                            lbox_period_reason_names_b.Items[selected_index].Selected = true;
                            start = j;
                        }
                    }
                }

                rbl_period_excused_unexcused_b.SelectedValue = hdn_period_excused_unexcused_b.Value;
                ddl_period_compare_b.SelectedValue = hdn_period_compare_type_b.Value;
                txt_period_compare_number_b.Text = hdn_period_compare_number_b.Value;
                ddl_period_amount_b.SelectedValue = hdn_period_amount_b.Value;
                ddl_periods_b.SelectedValue = hdn_period_to_check_b.Value;
                // The select-all checkbox follows the saved _b flag, which must be boolean text.
                cb_period_select_all_b.Checked = Convert.ToBoolean(hdn_period_select_all_b.Value);

                mpe_period_both.Show();
                update_panel_period_both.Update();
            }

            else if (longvalue.Contains("EH Status as of:"))
            {
                // EH Status entry. Only the effective date is saved, and it is copied back as
                // plain text before the enroll popup opens.
                selected = "EH Status";

                txt_enroll_date.Text = hdn_enroll_effective_date.Value;

                mpe_enroll.Show();
                update_panel_enroll.Update();
            }
            else
            {
                // Every entry that reached this else is edited in the general range popup. The
                // script block is added to this response so the browser runs ShowRangeSelect()
                // after the partial postback. The key "Javascript" with typeof(Page) means a
                // second registration under the same key in one request is ignored.
                ScriptManager.RegisterClientScriptBlock(
            this,
            typeof(Page),
            "Javascript",
             "javascript:ShowRangeSelect(); ",
            true
        );

                //Displays the "from ... to ..." range selection screen with Grades, Calculation Variables, and "change from-to number" 
                //with the previously entered data
                if (longvalue.Contains("from") && longvalue.Contains("to"))
                {
                    // Positions inside the display text are used to cut out the saved from and to
                    // bounds.
                    int fromIndex;
                    int toIndex;


                    // Takes everything before the first "from" as the field name, including any
                    // trailing space. For example, "Grade from 9 to 12" gives "Grade ", which
                    // equals "Grade" once trimmed.
                    selected = longvalue.Substring(0, longvalue.IndexOf("from"));

                    // Grade
                    if (selected.Trim() == "Grade")
                    {
                        // The grade list is loaded before the saved from and to grades are
                        // selected, so those values have items to match.
                        selected = "Grade";
                        LoadGrades();
                        ddl_grade_from.SelectedValue = hdn_grade_from.Value;
                        ddl_grade_to.SelectedValue = hdn_grade_to.Value;
                    }
                    // Age YrMo
                    else if (selected.Contains("Age YrMo"))
                    {
                        // Tested with Contains rather than equality, so any prefix that includes
                        // "Age YrMo" lands here. The year and month lists are loaded before their
                        // saved values are selected.
                        selected = "Age YrMo";
                        LoadAgeDropDownLists();

                        ddl_years_from.SelectedValue = hdn_years_from.Value;
                        ddl_months_from.SelectedValue = hdn_months_from.Value;
                        ddl_years_to.SelectedValue = hdn_years_to.Value;
                        ddl_months_to.SelectedValue = hdn_months_to.Value;
                    }
                    // Everything else
                    else
                    {
                        // The bounds are cut by position: +5 skips "from " and +3 skips "to ". For
                        // example, "Attendance from 5 to 12" gives fromIndex 16, toIndex 18 and
                        // toValue 21. LastIndexOf is used so earlier occurrences in the field name
                        // are passed over.
                        fromIndex = longvalue.LastIndexOf("from") + 5;
                        toIndex = longvalue.LastIndexOf("to");
                        int toValue = longvalue.LastIndexOf("to") + 3;


                        // The -1 drops the space before "to". In the example the length is (18 -
                        // 1) - 16 = 1, so from is "5".
                        int fromLength = (toIndex - 1) - fromIndex;
                        string from = longvalue.Substring(fromIndex, fromLength);

                        // The to bound runs from toValue to the end of the text. In the example
                        // that is 23 - 21 = 2 characters, which gives "12".
                        int to_last_index = (longvalue.Length) - toValue;
                        string to = longvalue.Substring(toValue, to_last_index);

                        // Only the generic range boxes are filled here; Grade and Age use their
                        // drop-downs instead.
                        txt_from_range.Text = from;
                        txt_to_range.Text = to;
                    }
                }

                //Show the text search screen
                if (longvalue.Contains("contains text:"))
                {
                    // The field name is the text before "contains", and +15 skips "contains text:
                    // " (15 characters). For example, "City contains text: Oak" yields "City " and
                    // a search value of "Oak".
                    selected = longvalue.Substring(0, longvalue.IndexOf("contains"));
                    int searchIndex = longvalue.IndexOf("contains") + 15;
                    string searchValue = longvalue.Substring(searchIndex);
                    txt_text_search.Text = searchValue;
                }

                if (longvalue.Contains("Course Sections:"))
                {
                    // Course sections need their term codes, teachers and available sections
                    // loaded before saved ids can be matched. The call to SetRangePopupState here
                    // passes 0, and the general call further down is skipped for this entry, so it
                    // runs only once.
                    selected = "Course Section";
                    LoadCourseSectionTermCodes();
                    LoadTeachers();
                    LoadCourseSections(0, -1);
                    SetRangePopupState(selected, 0);//general select screen

                    //Adding the selected items
                    string courseList = hdn_course_section_list.Value;
                    // Reads ids with the same comma-ended prefix scan used for reasons, but no
                    // comma is appended. Only ids followed by a comma are added, so "12,15," adds
                    // 12 and 15 while text after the last comma is ignored. Each id must exist in
                    // the available list, which supplies its label.
                    int start = 0;
                    for (int j = 1; j <= courseList.Length; j++)
                    {
                        string tmp = courseList.Substring(start, j - start);
                        if (tmp.Contains(","))
                        {
                            string tmp_value = tmp.Remove((tmp.Length - 1));
                            string tmp_text = lbox_course_section_available.Items.FindByValue(tmp_value).Text;
                            lbox_course_section_selected.Items.Add(new ListItem(tmp_text, tmp_value));
                            start = j;
                        }
                    }
                }

                if (longvalue.Contains("Activities"))
                {
                    // Activities are restored by rebuilding the selected list from the database
                    // rather than by looking them up in the loaded list.
                    selected = "Activity";
                    LoadActivities();

                    //Adding the selected items
                    string activityList = hdn_activity_list.Value;
                    // Each comma-separated piece is trimmed and kept only if it parses as an int.
                    // It is then re-serialised, so the IN list holds digits only. For example, "
                    // 4, x,9" yields "4" and "9", giving "IN (4,9)".
                    List<string> activityIds = new List<string>();
                    foreach (string activityId in (activityList ?? "").Split(','))
                    {
                        int parsedId;
                        if (int.TryParse(activityId.Trim(), out parsedId))
                            activityIds.Add(parsedId.ToString());
                    }
                    // The table name comes from the building-specific helper. The query has no
                    // ORDER BY, so the added items follow the order the database returns, not the
                    // order of the saved list.
                    string activityTable = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");
                    DataTable activityData = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID, ActivityName FROM " + activityTable + " WHERE AutoSequenceID IN (" + string.Join(",", activityIds) + ");");
                    // Appends one text/value pair per returned row.
                    for (int k = 0; k < activityData.Rows.Count; k++)
                    {
                        string tmp_value = activityData.Rows[k]["AutoSequenceID"].ToString();
                        string tmp_text = activityData.Rows[k]["ActivityName"].ToString();
                        lbox_activities_selected.Items.Add(new ListItem(tmp_text, tmp_value));
                    }
                }

                if (longvalue.Contains("Removal Reason"))
                {
                    // LoadRemovalReasons fills the drop-down before the saved code is selected.
                    // The code must match one of the loaded items.
                    selected = "Removal Reason";
                    LoadRemovalReasons();
                    ddl_removal_reason.SelectedValue = hdn_removal_reason_code.Value;
                }

                if (longvalue.Contains("Removal Type"))
                {
                    // Same load-then-select order for removal types.
                    selected = "Removal Type";
                    LoadRemovalTypes();
                    ddl_removal_type.SelectedValue = hdn_removal_type_code.Value;
                }

                if (longvalue.Contains("Removal Weapon"))
                {
                    // Same load-then-select order for removal weapons.
                    selected = "Removal Weapon";
                    LoadRemovalWeapons();
                    ddl_removal_weapon.SelectedValue = hdn_removal_weapon_code.Value;
                }



                // Categories are loaded and the saved category is selected. The selection is then
                // read back to find which optional field lists apply to that category.
                if (longvalue.Contains("HHist Category"))
                {
                    selected = "HHist Category";
                    LoadHealthHistoryCategories();
                    ddl_health_history_category.SelectedValue = hdn_health_history_category.Value;
                    string healthHistoryCategoryCode = ddl_health_history_category.SelectedValue;
                    string healthHistoryTableName = "static_healthhistorycodes";
                    // The category code is escaped with MySqlHelper.EscapeString before being
                    // concatenated into the query, and null becomes an empty string. The code
                    // reads Rows[0], so the category must have a row in static_healthhistorycodes.
                    DataTable healthHistoryFieldNames = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT  HealthLabel1List, HealthLabel2List FROM " + healthHistoryTableName + " WHERE RecordType = '" + MySqlHelper.EscapeString(healthHistoryCategoryCode ?? "") + "';");
                    // Field a is restored only when the category's first label list is not "0" and
                    // the saved value is neither "0" nor empty. Otherwise the drop-down keeps its
                    // current selection.
                    if (healthHistoryFieldNames.Rows[0]["HealthLabel1List"].ToString() != "0" && hdn_health_history_field_a.Value != "0" && hdn_health_history_field_a.Value != "")
                    {
                        ddl_health_history_field_a.SelectedValue = hdn_health_history_field_a.Value;
                    }
                    // The same three conditions apply to field b, using the second label list.
                    if (healthHistoryFieldNames.Rows[0]["HealthLabel2List"].ToString() != "0" && hdn_health_history_field_b.Value != "0" && hdn_health_history_field_b.Value != "")
                    {
                        ddl_health_history_field_b.SelectedValue = hdn_health_history_field_b.Value;
                    }
                }

                //Custom Health fields need some extra processing
                if (shortvalue >= 20000)
                {
                    // Values of 20000 and above are health custom fields. Their definition,
                    // listing and data table names come from the building and year-and-building
                    // helpers.
                    string healthCustomFieldsDefinitionTable = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_TableDescriptions");
                    string healthCustomFieldsListingTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing");
                    string healthCustomFieldsDataTable = SqlTableDefinitions.GetABuildingNumTablename("HealthCustomFields_StudentData");

                    string[] push_tmp = longvalue.Split(':');
                    // The saved field value is the text after the last colon, trimmed. For
                    // example, "Notes: peanut" gives "peanut".
                    string fieldValue = push_tmp[push_tmp.Length - 1].Trim();

                    // Removes the offset to get the field number, so 20007 becomes 7.
                    int customFieldIndex = shortvalue - 20000;

                    // Joins the definition to the listing on the field number and left-joins the
                    // student data table. Only the first returned row is read, so the field must
                    // be in both the definition and listing tables.
                    DataTable customField = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " +
                        "m.CustomFieldNum , " +
                        "m.ColumnName , " +
                        "m.DataType " +
                        "FROM " + healthCustomFieldsDefinitionTable + " m " +
                        "JOIN " + healthCustomFieldsListingTable + " y " +
                        "ON m.CustomFieldNum = y.CustomFieldNum " +
                        "LEFT JOIN " + healthCustomFieldsDataTable + " s " +
                        "ON s.CustomFieldNum = m.CustomFieldNum " +
                        "WHERE m.CustomFieldNum = " + customFieldIndex.ToString() + ";");

                    // DataType must convert to an int; it selects which input gets the saved
                    // value.
                    int dataType = Convert.ToInt32(customField.Rows[0]["DataType"]);

                    // DataType 1, 2, 3 and 10 fill the text, numeric, date or yes/no input and
                    // show only its placeholder. Any other type leaves every input and placeholder
                    // as it was.
                    switch (dataType)
                    {
                        case 1:
                            txt_text_selection_data.Text = fieldValue;
                            ph_text.Visible = true;
                            ph_numeric.Visible = false;
                            ph_date.Visible = false;
                            ph_yes_no.Visible = false;
                            break;
                        case 2:
                            txt_numeric_selection.Text = fieldValue;
                            ph_text.Visible = false;
                            ph_numeric.Visible = true;
                            ph_date.Visible = false;
                            ph_yes_no.Visible = false;
                            break;
                        case 3:
                            txt_date.Text = fieldValue;
                            ph_text.Visible = false;
                            ph_numeric.Visible = false;
                            ph_date.Visible = true;
                            ph_yes_no.Visible = false;
                            break;
                        case 10:
                            ddl_yes_no_selection.SelectedValue = fieldValue;
                            ph_text.Visible = false;
                            ph_numeric.Visible = false;
                            ph_date.Visible = false;
                            ph_yes_no.Visible = true;
                            break;
                        default:
                            break;
                    }

                    //Setting the selected variable since it's a custom field, so we can get the 'to' value.
                    selected = customField.Rows[0]["ColumnName"].ToString();
                    // The field name shown on the popup becomes the column name rather than the
                    // display label, and the same name is passed to LoadHealthCustomFieldData.
                    LoadHealthCustomFieldData(selected);
                }

                // Values from 10000 through 20000 are regular custom fields. For example, 10042
                // gives field number 42.
                if (shortvalue >= 10000 && shortvalue <= 20000)
                {
                    string customFieldsDefinitionTable = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_TableDescriptions");
                    string customFieldsListingTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CustomFields_TableListing");
                    string customFieldsDataTable = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_StudentData");

                    string[] push_tmp = longvalue.Split(':');
                    // As for health fields, the value is the trimmed text after the last colon of
                    // the display text.
                    string fieldValue = push_tmp[push_tmp.Length - 1].Trim();

                    int customFieldIndex = shortvalue - 10000;

                    // Like the health query but without the student data join. Row 0 must exist,
                    // so the field has to be present in both the definition and listing tables.
                    DataTable customField = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT " +
                        "m.CustomFieldNum , " +
                        "m.ColumnName , " +
                        "m.DataType " +
                        "FROM " + customFieldsDefinitionTable + " m " +
                        "JOIN " + customFieldsListingTable + " y " +
                        "ON m.CustomFieldNum = y.CustomFieldNum " +
                        "WHERE m.CustomFieldNum = " + customFieldIndex.ToString() + ";");

                    int dataType = Convert.ToInt32(customField.Rows[0]["DataType"]);

                    // Same type mapping as the health fields, applied to the ph_custom_
                    // placeholders and custom inputs.
                    switch (dataType)
                    {
                        case 1:
                            txt_custom_text_selection_data.Text = fieldValue;
                            ph_custom_text.Visible = true;
                            ph_custom_numeric.Visible = false;
                            ph_custom_date.Visible = false;
                            ph_custom_yes_no.Visible = false;
                            break;
                        case 2:
                            txt_custom_numeric_selection.Text = fieldValue;
                            ph_custom_text.Visible = false;
                            ph_custom_numeric.Visible = true;
                            ph_custom_date.Visible = false;
                            ph_custom_yes_no.Visible = false;
                            break;
                        case 3:
                            txt_custom_date.Text = fieldValue;
                            ph_custom_text.Visible = false;
                            ph_custom_numeric.Visible = false;
                            ph_custom_date.Visible = true;
                            ph_custom_yes_no.Visible = false;
                            break;
                        case 10:
                            ddl_custom_yes_no_selection.SelectedValue = fieldValue;
                            ph_custom_text.Visible = false;
                            ph_custom_numeric.Visible = false;
                            ph_custom_date.Visible = false;
                            ph_custom_yes_no.Visible = true;
                            break;
                        default:
                            break;
                    }

                    //Setting the selected variable since it's a custom field, so we can get the 'to' value.
                    selected = customField.Rows[0]["ColumnName"].ToString();
                    // The selected name becomes the custom column name, which LoadCustomFieldData
                    // receives.
                    LoadCustomFieldData(selected);
                }

                // Shows the chosen item label with whatever name the last matching check above
                // left in selected.
                lbl_chosen_item_label.Visible = true;
                lbl_chosen_item.Visible = true;
                lbl_chosen_item.Text = selected;

                if (!longvalue.Contains("Course Sections:"))
                {
                    // Course sections already called SetRangePopupState with 0. Every other
                    // general entry passes its name and the numeric item value, which for custom
                    // fields still carries the 10000 or 20000 offset.
                    SetRangePopupState(selected, shortvalue);//general select screen
                }

                // Pushes the general popup's restored state to the browser.
                update_panel_range.Update();
            }

            // Stores the edited item's value in a hidden field that survives postbacks. This runs
            // for every branch, not just the general one.
            hdn_category_item_id_range.Value = lbox_ranges.SelectedValue;
            // Refreshes the range panel after every branch, so the stored item id reaches the
            // browser even when a dedicated popup was shown.
            update_panel_range.Update();
        }

    }
}
