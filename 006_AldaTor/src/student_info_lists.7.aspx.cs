/*
 * Six OK-button handlers on a partial page class, one for each of test popups 3 through 8, take
 * the criteria a user entered in a modal popup and turn them into a query selection. Each one
 * reads the chosen test, the score rule (a minimum or an interval), the date and grade bounds, the
 * query mode and the comments checkbox, and stores them in that popup's hidden fields so they
 * survive postbacks. It then adds the test to lbox_selected_items and a readable summary row to
 * lbox_ranges, both carrying the same fixed value code from "802" to "807". Last, it calls the
 * shared reset helpers, hides the popup and refreshes the main update panel.
 */
using System;
using System.Web.UI.WebControls;
using System.Collections.Generic;

public partial class student_info_lists : System.Web.UI.Page
{

    /// <summary>
    /// Handles the OK click of the Test3 popup. Both list boxes and all of the popup's controls
    /// must already be populated by the page, because SelectedItem is dereferenced without a null
    /// check. If no item were selected in ddl_test_3_unfiltered, or in either grade dropdown, the
    /// handler would throw before anything was changed.
    /// </summary>
    protected void btn_ok_test_3_unfiltered_Click(object sender, EventArgs e)
    {
        string selected_test_name = ddl_test_3_unfiltered.SelectedItem.Text;
        string selected_test_id = ddl_test_3_unfiltered.SelectedItem.Value;

        // A selected row in lbox_ranges means the user is editing an existing criterion rather
        // than adding one. The row at that index is removed whichever test it describes, so the
        // new entry replaces it instead of sitting beside a stale copy.
        int i = lbox_ranges.SelectedIndex;
        if (i > -1)
        {
            lbox_ranges.Items.RemoveAt(i);

            // The matching selected-items entry is found by its display text built from the
            // currently chosen test name. For example, choosing "Reading" looks for "Test3:
            // Reading". Remove is then called with whatever FindItemByText returned.
            Telerik.Web.UI.RadListBoxItem itemFindText = lbox_selected_items.FindItemByText("Test3: " + selected_test_name);
            lbox_selected_items.Items.Remove(itemFindText);


        }

        // Item 0 of the score radio list selects the "at least" rule and item 1 selects the
        // interval rule. Only the fields of the chosen rule are parsed, and the others stay 0.
        bool b = rbl_test_scores_3_unfiltered.Items[0].Selected;
        bool b2 = rbl_test_scores_3_unfiltered.Items[1].Selected;

        double test30Min = 0;
        double test3MaxFrom = 0;
        double test3MaxTo = 0;
        if (b)
        {
            test30Min = Convert.ToDouble(txt_test_min_3_unfiltered.Text);
        }
        if (b2)
        {
            test3MaxFrom = Convert.ToDouble(txt_test_from_3_unfiltered.Text);
            test3MaxTo = Convert.ToDouble(txt_test_to_3_unfiltered.Text);
        }

        // The dates are kept as raw text and are not parsed. Whatever the user typed goes into
        // both the summary row and the hidden fields, unchanged.
        string test_date_from = txt_test_date_from_3_unfiltered.Text;
        string test_date_to = txt_test_date_to_3_unfiltered.Text;

        string test_grade_from = ddl_test_grade_from_3_unfiltered.SelectedItem.Value;
        string test_grade_to = ddl_test_grade_to_3_unfiltered.SelectedItem.Value;

        // c is the short query code stored for later use, and d is the label shown in the summary.
        // The checks are independent ifs, so if several items were somehow selected, the last one
        // wins. If none is selected, both stay empty and the summary ends with ", ".
        string c = "";
        string d = "";
        if (rbl_query_3_unfiltered.Items[0].Selected)
        {
            c = "A";
            d = "All Tests";
        }
        if (rbl_query_3_unfiltered.Items[1].Selected)
        {
            c = "B";
            d = "Best Test";
        }
        if (rbl_query_3_unfiltered.Items[2].Selected)
        {
            c = "MR";
            d = "Most Recent Test";
        }

        // The hidden fields keep every criterion for this popup across postbacks. The two mode
        // flags are stored as "True"/"False" from bool.ToString, and the numbers come from
        // double.ToString in the current culture.
        hdn_test_name_3_unfiltered.Value = selected_test_name;
        hdn_test_id_3_unfiltered.Value = selected_test_id;
        hdn_is_test_min_3_unfiltered.Value = rbl_test_scores_3_unfiltered.Items[0].Selected.ToString();
        hdn_is_test_interval_3_unfiltered.Value = rbl_test_scores_3_unfiltered.Items[1].Selected.ToString();
        hdn_test_min_3_unfiltered.Value = test30Min.ToString();
        hdn_test_from_3_unfiltered.Value = test3MaxFrom.ToString();
        hdn_test_to_3_unfiltered.Value = test3MaxTo.ToString();
        hdn_test_date_from_3_unfiltered.Value = txt_test_date_from_3_unfiltered.Text;
        hdn_test_date_to_3_unfiltered.Value = txt_test_date_to_3_unfiltered.Text;
        hdn_test_grade_from_3_unfiltered.Value = ddl_test_grade_from_3_unfiltered.SelectedItem.Value;
        hdn_test_grade_to_3_unfiltered.Value = ddl_test_grade_to_3_unfiltered.SelectedItem.Value;
        hdn_test_query_3_unfiltered.Value = c;
        hdn_test_include_comments_3_unfiltered.Value = cbl_include_3_unfiltered.Items[0].Selected.ToString();

        // This fixed code ties this popup's entries in both list boxes together. Each popup uses
        // its own code, from 802 for Test3 through 807 for Test8.
        string value = "802";

        lbox_selected_items.Items.Add(new Telerik.Web.UI.RadListBoxItem("Test3: " + selected_test_name, value));

        if (rbl_test_scores_3_unfiltered.Items[0].Selected)
        {
            // Minimum-rule summary. For example, name Reading, grades 3 to 5, minimum 70, empty
            // dates and Best Test give "Test3: Reading, G:3-5, S >= 70, Dt: to , Best Test".
            lbox_ranges.Items.Add(new System.Web.UI.WebControls.ListItem("Test3: " + selected_test_name + ", G:" + test_grade_from + "-" + test_grade_to + ", S >= " + test30Min.ToString() + ", Dt:" + test_date_from + " to " + test_date_to + ", " + d, value));
        }
        else
        {
            // Any state other than item 0 selected takes the interval format. The first box is
            // shown as the upper bound: from 80 and to 60 give "80 >= S >= 60". If neither radio
            // item is selected, the row reads "0 >= S >= 0".
            lbox_ranges.Items.Add(new System.Web.UI.WebControls.ListItem("Test3: " + selected_test_name + ", G:" + test_grade_from + "-" + test_grade_to + ", " + test3MaxFrom.ToString() + " >= S >= " + test3MaxTo.ToString() + ", Dt:" + test_date_from + " to " + test_date_to + ", " + d, value));
        }

        // The helpers run only after both list boxes hold the new entry, so they see the updated
        // selection. The popup's inputs are reset to their defaults before the popup is hidden.
        SelectionDropDownEnabling();
        SetDefaultsTestScoresPopup3Unfiltered();
        ResetButtons();

        mpe_test3_unfiltered.Hide();
        // Hiding the modal popup and calling Update on the main update panel sends the changed
        // list boxes back in the partial-page response.
        update_panel_main.Update();
    }

    /// <summary>
    /// Same flow as the Test3 handler, but for the Test4 popup, writing to the _4_unfiltered hidden
    /// fields and tagging its entries "Test4: ".
    /// </summary>
    protected void btn_ok_test_4_unfiltered_Click(object sender, EventArgs e)
    {
        string selected_test_name = ddl_test_4_unfiltered.SelectedItem.Text;
        string selected_test_id = ddl_test_4_unfiltered.SelectedItem.Value;

        // When editing, the selected summary row is dropped first. Its companion in
        // lbox_selected_items is found by the text "Test4: " plus the name now chosen in the
        // dropdown.
        int i = lbox_ranges.SelectedIndex;
        if (i > -1)
        {
            lbox_ranges.Items.RemoveAt(i);

            Telerik.Web.UI.RadListBoxItem itemFindText = lbox_selected_items.FindItemByText("Test4: " + selected_test_name);
            lbox_selected_items.Items.Remove(itemFindText);

        }

        bool b = rbl_test_scores_4_unfiltered.Items[0].Selected;
        bool b2 = rbl_test_scores_4_unfiltered.Items[1].Selected;

        double test40Min = 0;
        double test4MaxFrom = 0;
        double test4MaxTo = 0;
        // Only the inputs of the chosen score rule are parsed. A blank or non-numeric entry in
        // those boxes throws here, before any hidden field or list box has been written.
        if (b)
        {
            test40Min = Convert.ToDouble(txt_test_min_4_unfiltered.Text);
        }
        if (b2)
        {
            test4MaxFrom = Convert.ToDouble(txt_test_from_4_unfiltered.Text);
            test4MaxTo = Convert.ToDouble(txt_test_to_4_unfiltered.Text);
        }


        string test_date_from = txt_test_date_from_4_unfiltered.Text;
        string test_date_to = txt_test_date_to_4_unfiltered.Text;

        string test_grade_from = ddl_test_grade_from_4_unfiltered.SelectedItem.Value;
        string test_grade_to = ddl_test_grade_to_4_unfiltered.SelectedItem.Value;

        string c = "";
        string d = "";
        // The three radio items map to the codes A, B and MR, and to the labels All Tests, Best
        // Test and Most Recent Test.
        if (rbl_query_4_unfiltered.Items[0].Selected)
        {
            c = "A";
            d = "All Tests";
        }
        if (rbl_query_4_unfiltered.Items[1].Selected)
        {
            c = "B";
            d = "Best Test";
        }
        if (rbl_query_4_unfiltered.Items[2].Selected)
        {
            c = "MR";
            d = "Most Recent Test";
        }


        hdn_test_name_4_unfiltered.Value = selected_test_name;
        hdn_test_id_4_unfiltered.Value = selected_test_id;
        // The two boolean flags are written separately rather than as one mode value. They record
        // which of the two radio items was selected, and both can read "False".
        hdn_is_test_min_4_unfiltered.Value = rbl_test_scores_4_unfiltered.Items[0].Selected.ToString();
        hdn_is_test_interval_4_unfiltered.Value = rbl_test_scores_4_unfiltered.Items[1].Selected.ToString();
        hdn_test_min_4_unfiltered.Value = test40Min.ToString();
        hdn_test_from_4_unfiltered.Value = test4MaxFrom.ToString();
        hdn_test_to_4_unfiltered.Value = test4MaxTo.ToString();
        hdn_test_date_from_4_unfiltered.Value = txt_test_date_from_4_unfiltered.Text;
        hdn_test_date_to_4_unfiltered.Value = txt_test_date_to_4_unfiltered.Text;
        hdn_test_grade_from_4_unfiltered.Value = ddl_test_grade_from_4_unfiltered.SelectedItem.Value;
        hdn_test_grade_to_4_unfiltered.Value = ddl_test_grade_to_4_unfiltered.SelectedItem.Value;
        hdn_test_query_4_unfiltered.Value = c;
        hdn_test_include_comments_4_unfiltered.Value = cbl_include_4_unfiltered.Items[0].Selected.ToString();

        // The code 803 identifies Test4 entries in both list boxes.
        string value = "803";

        lbox_selected_items.Items.Add(new Telerik.Web.UI.RadListBoxItem("Test4: " + selected_test_name, value));

        if (rbl_test_scores_4_unfiltered.Items[0].Selected)
        {
            lbox_ranges.Items.Add(new System.Web.UI.WebControls.ListItem("Test4: " + selected_test_name + ", G:" + test_grade_from + "-" + test_grade_to + ", S >= " + test40Min.ToString() + ", Dt:" + test_date_from + " to " + test_date_to + ", " + d, value));
        }
        else
        {
            lbox_ranges.Items.Add(new System.Web.UI.WebControls.ListItem("Test4: " + selected_test_name + ", G:" + test_grade_from + "-" + test_grade_to + ", " + test4MaxFrom.ToString() + " >= S >= " + test4MaxTo.ToString() + ", Dt:" + test_date_from + " to " + test_date_to + ", " + d, value));
        }
        // SetDefaultsTestScoresPopup4Unfiltered resets this popup only. The other popups keep
        // their current inputs.
        SelectionDropDownEnabling();
        SetDefaultsTestScoresPopup4Unfiltered();
        ResetButtons();

        mpe_test4_unfiltered.Hide();
        update_panel_main.Update();
    }

    /// <summary>
    /// OK handler for the Test5 popup, with the same steps as the others, using the _5_unfiltered
    /// controls and hidden fields.
    /// </summary>
    protected void btn_ok_test_5_unfiltered_Click(object sender, EventArgs e)
    {
        string selected_test_name = ddl_test_5_unfiltered.SelectedItem.Text;
        string selected_test_id = ddl_test_5_unfiltered.SelectedItem.Value;

        // SelectedIndex is -1 when no row is selected, which is the add case: nothing is removed
        // and the new entry is appended.
        int i = lbox_ranges.SelectedIndex;
        if (i > -1)
        {
            lbox_ranges.Items.RemoveAt(i);

            Telerik.Web.UI.RadListBoxItem itemFindText = lbox_selected_items.FindItemByText("Test5: " + selected_test_name);
            lbox_selected_items.Items.Remove(itemFindText);

        }

        bool b = rbl_test_scores_5_unfiltered.Items[0].Selected;
        bool b2 = rbl_test_scores_5_unfiltered.Items[1].Selected;

        double test50Min = 0;
        double test5MaxFrom = 0;
        double test5MaxTo = 0;
        if (b)
        {
            // If the interval rule is chosen, this minimum is not parsed and is stored and
            // displayed as 0. The reverse holds for the two interval values.
            test50Min = Convert.ToDouble(txt_test_min_5_unfiltered.Text);
        }
        if (b2)
        {
            test5MaxFrom = Convert.ToDouble(txt_test_from_5_unfiltered.Text);
            test5MaxTo = Convert.ToDouble(txt_test_to_5_unfiltered.Text);
        }

        string test_date_from = txt_test_date_from_5_unfiltered.Text;
        string test_date_to = txt_test_date_to_5_unfiltered.Text;

        string test_grade_from = ddl_test_grade_from_5_unfiltered.SelectedItem.Value;
        string test_grade_to = ddl_test_grade_to_5_unfiltered.SelectedItem.Value;

        // With no query item selected, c stays empty, so hdn_test_query_5_unfiltered is set to an
        // empty string.
        string c = "";
        string d = "";
        if (rbl_query_5_unfiltered.Items[0].Selected)
        {
            c = "A";
            d = "All Tests";
        }
        if (rbl_query_5_unfiltered.Items[1].Selected)
        {
            c = "B";
            d = "Best Test";
        }
        if (rbl_query_5_unfiltered.Items[2].Selected)
        {
            c = "MR";
            d = "Most Recent Test";
        }


        hdn_test_name_5_unfiltered.Value = selected_test_name;
        hdn_test_id_5_unfiltered.Value = selected_test_id;
        hdn_is_test_min_5_unfiltered.Value = rbl_test_scores_5_unfiltered.Items[0].Selected.ToString();
        hdn_is_test_interval_5_unfiltered.Value = rbl_test_scores_5_unfiltered.Items[1].Selected.ToString();
        hdn_test_min_5_unfiltered.Value = test50Min.ToString();
        hdn_test_from_5_unfiltered.Value = test5MaxFrom.ToString();
        hdn_test_to_5_unfiltered.Value = test5MaxTo.ToString();
        hdn_test_date_from_5_unfiltered.Value = txt_test_date_from_5_unfiltered.Text;
        hdn_test_date_to_5_unfiltered.Value = txt_test_date_to_5_unfiltered.Text;
        hdn_test_grade_from_5_unfiltered.Value = ddl_test_grade_from_5_unfiltered.SelectedItem.Value;
        hdn_test_grade_to_5_unfiltered.Value = ddl_test_grade_to_5_unfiltered.SelectedItem.Value;
        hdn_test_query_5_unfiltered.Value = c;
        hdn_test_include_comments_5_unfiltered.Value = cbl_include_5_unfiltered.Items[0].Selected.ToString();

        // Code 804 marks Test5 entries.
        string value = "804";

        lbox_selected_items.Items.Add(new Telerik.Web.UI.RadListBoxItem("Test5: " + selected_test_name, value));

        // The summary format is chosen from radio item 0 again rather than from b, so it follows
        // the same selection the parse step used.
        if (rbl_test_scores_5_unfiltered.Items[0].Selected)
        {
            lbox_ranges.Items.Add(new System.Web.UI.WebControls.ListItem("Test5: " + selected_test_name + ", G:" + test_grade_from + "-" + test_grade_to + ", S >= " + test50Min.ToString() + ", Dt:" + test_date_from + " to " + test_date_to + ", " + d, value));
        }
        else
        {
            lbox_ranges.Items.Add(new System.Web.UI.WebControls.ListItem("Test5: " + selected_test_name + ", G:" + test_grade_from + "-" + test_grade_to + ", " + test5MaxFrom.ToString() + " >= S >= " + test5MaxTo.ToString() + ", Dt:" + test_date_from + " to " + test_date_to + ", " + d, value));
        }
        SelectionDropDownEnabling();
        SetDefaultsTestScoresPopup5Unfiltered();
        ResetButtons();

        mpe_test5_unfiltered.Hide();
        update_panel_main.Update();
    }

    /// <summary>
    /// OK handler for the Test6 popup, with the same flow, using the _6_unfiltered controls and the
    /// "Test6: " prefix.
    /// </summary>
    protected void btn_ok_test_6_unfiltered_Click(object sender, EventArgs e)
    {
        string selected_test_name = ddl_test_6_unfiltered.SelectedItem.Text;
        string selected_test_id = ddl_test_6_unfiltered.SelectedItem.Value;

        int i = lbox_ranges.SelectedIndex;
        if (i > -1)
        {
            // RemoveAt is only reached with a valid index from SelectedIndex, so it stays within
            // the list's bounds.
            lbox_ranges.Items.RemoveAt(i);

            Telerik.Web.UI.RadListBoxItem itemFindText = lbox_selected_items.FindItemByText("Test6: " + selected_test_name);
            lbox_selected_items.Items.Remove(itemFindText);

        }

        bool b = rbl_test_scores_6_unfiltered.Items[0].Selected;
        bool b2 = rbl_test_scores_6_unfiltered.Items[1].Selected;

        double test60Min = 0;
        double test6MaxFrom = 0;
        double test6MaxTo = 0;
        if (b)
        {
            // The parse uses the current culture, so a value such as 70.5 is read according to the
            // server's decimal separator, and the value is later written back with that same
            // culture through ToString.
            test60Min = Convert.ToDouble(txt_test_min_6_unfiltered.Text);
        }
        if (b2)
        {
            test6MaxFrom = Convert.ToDouble(txt_test_from_6_unfiltered.Text);
            test6MaxTo = Convert.ToDouble(txt_test_to_6_unfiltered.Text);
        }


        string test_date_from = txt_test_date_from_6_unfiltered.Text;
        string test_date_to = txt_test_date_to_6_unfiltered.Text;

        string test_grade_from = ddl_test_grade_from_6_unfiltered.SelectedItem.Value;
        string test_grade_to = ddl_test_grade_to_6_unfiltered.SelectedItem.Value;

        // The query code starts empty and is overwritten by each selected radio item in turn, so
        // the last selected one decides.
        string c = "";
        string d = "";
        if (rbl_query_6_unfiltered.Items[0].Selected)
        {
            c = "A";
            d = "All Tests";
        }
        if (rbl_query_6_unfiltered.Items[1].Selected)
        {
            c = "B";
            d = "Best Test";
        }
        if (rbl_query_6_unfiltered.Items[2].Selected)
        {
            c = "MR";
            d = "Most Recent Test";
        }


        hdn_test_name_6_unfiltered.Value = selected_test_name;
        hdn_test_id_6_unfiltered.Value = selected_test_id;
        hdn_is_test_min_6_unfiltered.Value = rbl_test_scores_6_unfiltered.Items[0].Selected.ToString();
        hdn_is_test_interval_6_unfiltered.Value = rbl_test_scores_6_unfiltered.Items[1].Selected.ToString();
        hdn_test_min_6_unfiltered.Value = test60Min.ToString();
        hdn_test_from_6_unfiltered.Value = test6MaxFrom.ToString();
        hdn_test_to_6_unfiltered.Value = test6MaxTo.ToString();
        // The date hidden fields read the textboxes again rather than using the locals, but both
        // hold the same text.
        hdn_test_date_from_6_unfiltered.Value = txt_test_date_from_6_unfiltered.Text;
        hdn_test_date_to_6_unfiltered.Value = txt_test_date_to_6_unfiltered.Text;
        hdn_test_grade_from_6_unfiltered.Value = ddl_test_grade_from_6_unfiltered.SelectedItem.Value;
        hdn_test_grade_to_6_unfiltered.Value = ddl_test_grade_to_6_unfiltered.SelectedItem.Value;
        hdn_test_query_6_unfiltered.Value = c;
        hdn_test_include_comments_6_unfiltered.Value = cbl_include_6_unfiltered.Items[0].Selected.ToString();

        // Code 805 marks Test6 entries.
        string value = "805";

        lbox_selected_items.Items.Add(new Telerik.Web.UI.RadListBoxItem("Test6: " + selected_test_name, value));

        if (rbl_test_scores_6_unfiltered.Items[0].Selected)
        {
            lbox_ranges.Items.Add(new System.Web.UI.WebControls.ListItem("Test6: " + selected_test_name + ", G:" + test_grade_from + "-" + test_grade_to + ", S >= " + test60Min.ToString() + ", Dt:" + test_date_from + " to " + test_date_to + ", " + d, value));
        }
        else
        {
            lbox_ranges.Items.Add(new System.Web.UI.WebControls.ListItem("Test6: " + selected_test_name + ", G:" + test_grade_from + "-" + test_grade_to + ", " + test6MaxFrom.ToString() + " >= S >= " + test6MaxTo.ToString() + ", Dt:" + test_date_from + " to " + test_date_to + ", " + d, value));
        }
        // The reset helpers run after the hidden fields are saved, so clearing the popup's inputs
        // does not lose the stored criteria.
        SelectionDropDownEnabling();
        SetDefaultsTestScoresPopup6Unfiltered();
        ResetButtons();

        mpe_test6_unfiltered.Hide();
        update_panel_main.Update();
    }

    /// <summary>
    /// OK handler for the Test7 popup, mirroring the others with the _7_unfiltered controls and the
    /// "Test7: " prefix.
    /// </summary>
    protected void btn_ok_test_7_unfiltered_Click(object sender, EventArgs e)
    {
        string selected_test_name = ddl_test_7_unfiltered.SelectedItem.Text;
        string selected_test_id = ddl_test_7_unfiltered.SelectedItem.Value;

        int i = lbox_ranges.SelectedIndex;
        if (i > -1)
        {
            lbox_ranges.Items.RemoveAt(i);

            // The lookup uses the current dropdown text. If the edited row was created under a
            // different test name, the text will not match that older entry.
            Telerik.Web.UI.RadListBoxItem itemFindText = lbox_selected_items.FindItemByText("Test7: " + selected_test_name);
            lbox_selected_items.Items.Remove(itemFindText);

        }

        bool b = rbl_test_scores_7_unfiltered.Items[0].Selected;
        bool b2 = rbl_test_scores_7_unfiltered.Items[1].Selected;

        double test70Min = 0;
        double test7MaxFrom = 0;
        double test7MaxTo = 0;
        if (b)
        {
            // Converting the minimum can throw on bad input. In that case the selected row has
            // already been removed in this request, but the exception stops the handler before the
            // new entry is added.
            test70Min = Convert.ToDouble(txt_test_min_7_unfiltered.Text);
        }
        if (b2)
        {
            test7MaxFrom = Convert.ToDouble(txt_test_from_7_unfiltered.Text);
            test7MaxTo = Convert.ToDouble(txt_test_to_7_unfiltered.Text);
        }


        string test_date_from = txt_test_date_from_7_unfiltered.Text;
        string test_date_to = txt_test_date_to_7_unfiltered.Text;

        string test_grade_from = ddl_test_grade_from_7_unfiltered.SelectedItem.Value;
        string test_grade_to = ddl_test_grade_to_7_unfiltered.SelectedItem.Value;

        string c = "";
        string d = "";
        if (rbl_query_7_unfiltered.Items[0].Selected)
        {
            c = "A";
            d = "All Tests";
        }
        if (rbl_query_7_unfiltered.Items[1].Selected)
        {
            c = "B";
            d = "Best Test";
        }
        if (rbl_query_7_unfiltered.Items[2].Selected)
        {
            c = "MR";
            d = "Most Recent Test";
        }


        hdn_test_name_7_unfiltered.Value = selected_test_name;
        hdn_test_id_7_unfiltered.Value = selected_test_id;
        hdn_is_test_min_7_unfiltered.Value = rbl_test_scores_7_unfiltered.Items[0].Selected.ToString();
        hdn_is_test_interval_7_unfiltered.Value = rbl_test_scores_7_unfiltered.Items[1].Selected.ToString();
        hdn_test_min_7_unfiltered.Value = test70Min.ToString();
        hdn_test_from_7_unfiltered.Value = test7MaxFrom.ToString();
        hdn_test_to_7_unfiltered.Value = test7MaxTo.ToString();
        hdn_test_date_from_7_unfiltered.Value = txt_test_date_from_7_unfiltered.Text;
        hdn_test_date_to_7_unfiltered.Value = txt_test_date_to_7_unfiltered.Text;
        hdn_test_grade_from_7_unfiltered.Value = ddl_test_grade_from_7_unfiltered.SelectedItem.Value;
        hdn_test_grade_to_7_unfiltered.Value = ddl_test_grade_to_7_unfiltered.SelectedItem.Value;
        hdn_test_query_7_unfiltered.Value = c;
        hdn_test_include_comments_7_unfiltered.Value = cbl_include_7_unfiltered.Items[0].Selected.ToString();

        // Code 806 marks Test7 entries.
        string value = "806";

        lbox_selected_items.Items.Add(new Telerik.Web.UI.RadListBoxItem("Test7: " + selected_test_name, value));

        if (rbl_test_scores_7_unfiltered.Items[0].Selected)
        {
            // Grade bounds appear in the summary as the dropdown values rather than their display
            // text, for example "G:3-5".
            lbox_ranges.Items.Add(new System.Web.UI.WebControls.ListItem("Test7: " + selected_test_name + ", G:" + test_grade_from + "-" + test_grade_to + ", S >= " + test70Min.ToString() + ", Dt:" + test_date_from + " to " + test_date_to + ", " + d, value));
        }
        else
        {
            lbox_ranges.Items.Add(new System.Web.UI.WebControls.ListItem("Test7: " + selected_test_name + ", G:" + test_grade_from + "-" + test_grade_to + ", " + test7MaxFrom.ToString() + " >= S >= " + test7MaxTo.ToString() + ", Dt:" + test_date_from + " to " + test_date_to + ", " + d, value));
        }
        SelectionDropDownEnabling();
        SetDefaultsTestScoresPopup7Unfiltered();
        ResetButtons();

        // The popup is closed only after the update succeeds. An exception earlier in the handler
        // leaves this line unreached.
        mpe_test7_unfiltered.Hide();
        update_panel_main.Update();
    }


    /// <summary>
    /// OK handler for the Test8 popup, the last of the six, using the _8_unfiltered controls and
    /// the "Test8: " prefix.
    /// </summary>
    protected void btn_ok_test_8_unfiltered_Click(object sender, EventArgs e)
    {
        string selected_test_name = ddl_test_8_unfiltered.SelectedItem.Text;
        string selected_test_id = ddl_test_8_unfiltered.SelectedItem.Value;

        int i = lbox_ranges.SelectedIndex;
        if (i > -1)
        {
            lbox_ranges.Items.RemoveAt(i);

            // The companion item is looked up by the "Test8: " display text, because that is the
            // text this handler adds to lbox_selected_items below.
            Telerik.Web.UI.RadListBoxItem itemFindText = lbox_selected_items.FindItemByText("Test8: " + selected_test_name);
            lbox_selected_items.Items.Remove(itemFindText);

        }


        bool b = rbl_test_scores_8_unfiltered.Items[0].Selected;
        bool b2 = rbl_test_scores_8_unfiltered.Items[1].Selected;

        double test80Min = 0;
        double test8MaxFrom = 0;
        double test8MaxTo = 0;
        if (b)
        {
            // Only the boxes of the selected score rule are read. Text left in the boxes of the
            // other rule is ignored and replaced by 0.
            test80Min = Convert.ToDouble(txt_test_min_8_unfiltered.Text);
        }
        if (b2)
        {
            test8MaxFrom = Convert.ToDouble(txt_test_from_8_unfiltered.Text);
            test8MaxTo = Convert.ToDouble(txt_test_to_8_unfiltered.Text);
        }


        string test_date_from = txt_test_date_from_8_unfiltered.Text;
        string test_date_to = txt_test_date_to_8_unfiltered.Text;

        string test_grade_from = ddl_test_grade_from_8_unfiltered.SelectedItem.Value;
        string test_grade_to = ddl_test_grade_to_8_unfiltered.SelectedItem.Value;

        string c = "";
        string d = "";
        if (rbl_query_8_unfiltered.Items[0].Selected)
        {
            c = "A";
            d = "All Tests";
        }
        if (rbl_query_8_unfiltered.Items[1].Selected)
        {
            c = "B";
            d = "Best Test";
        }
        if (rbl_query_8_unfiltered.Items[2].Selected)
        {
            c = "MR";
            d = "Most Recent Test";
        }


        hdn_test_name_8_unfiltered.Value = selected_test_name;
        hdn_test_id_8_unfiltered.Value = selected_test_id;
        hdn_is_test_min_8_unfiltered.Value = rbl_test_scores_8_unfiltered.Items[0].Selected.ToString();
        hdn_is_test_interval_8_unfiltered.Value = rbl_test_scores_8_unfiltered.Items[1].Selected.ToString();
        hdn_test_min_8_unfiltered.Value = test80Min.ToString();
        hdn_test_from_8_unfiltered.Value = test8MaxFrom.ToString();
        hdn_test_to_8_unfiltered.Value = test8MaxTo.ToString();
        hdn_test_date_from_8_unfiltered.Value = txt_test_date_from_8_unfiltered.Text;
        hdn_test_date_to_8_unfiltered.Value = txt_test_date_to_8_unfiltered.Text;
        hdn_test_grade_from_8_unfiltered.Value = ddl_test_grade_from_8_unfiltered.SelectedItem.Value;
        hdn_test_grade_to_8_unfiltered.Value = ddl_test_grade_to_8_unfiltered.SelectedItem.Value;
        hdn_test_query_8_unfiltered.Value = c;
        // The comments flag is taken from the first checkbox item only and stored as "True" or
        // "False".
        hdn_test_include_comments_8_unfiltered.Value = cbl_include_8_unfiltered.Items[0].Selected.ToString();

        // Code 807 marks Test8 entries.
        string value = "807";

        lbox_selected_items.Items.Add(new Telerik.Web.UI.RadListBoxItem("Test8: " + selected_test_name, value));

        if (rbl_test_scores_8_unfiltered.Items[0].Selected)
        {
            lbox_ranges.Items.Add(new System.Web.UI.WebControls.ListItem("Test8: " + selected_test_name + ", G:" + test_grade_from + "-" + test_grade_to + ", S >= " + test80Min.ToString() + ", Dt:" + test_date_from + " to " + test_date_to + ", " + d, value));
        }
        else
        {
            // Interval summary for Test8, where the first number is shown as the upper bound of
            // the score S.
            lbox_ranges.Items.Add(new System.Web.UI.WebControls.ListItem("Test8: " + selected_test_name + ", G:" + test_grade_from + "-" + test_grade_to + ", " + test8MaxFrom.ToString() + " >= S >= " + test8MaxTo.ToString() + ", Dt:" + test_date_from + " to " + test_date_to + ", " + d, value));
        }
        SelectionDropDownEnabling();
        SetDefaultsTestScoresPopup8Unfiltered();
        ResetButtons();

        mpe_test8_unfiltered.Hide();
        // Refreshing update_panel_main sends the updated list boxes, enabled dropdowns and reset
        // buttons to the browser.
        update_panel_main.Update();
    }

}
