/*
 * Seven nearly identical click handlers commit the settings of seven test-score filter popups, one
 * per test slot from Test1 to Test7. Each reads from its own popup the selected test, a minimum
 * score or a from/to score range, date and grade bounds, a query type and an include option. It
 * copies them into that slot's hidden fields and writes a one-line description into lbox_ranges.
 * The selected row of lbox_ranges is the shared state that picks the path: with no row selected
 * the handler appends a short entry to lbox_selected_items and a description to lbox_ranges, and
 * with a row selected it removes that row and inserts the new description at the same index. Every
 * handler then calls the same two page methods plus its slot's SetDefaults method, hides its popup
 * and refreshes update_panel_main.
 */
using System;
using System.Web.UI.WebControls;

public partial class student_lists : System.Web.UI.Page
{
    /// <summary>
    /// Commits the Test1 popup by reading its controls, saving them into the hdn_*_1_unfiltered
    /// fields, and then adding or replacing a description row before closing the popup.
    /// </summary>
    protected void btn_ok_test_1_unfiltered_Click(object sender, EventArgs e)
    {
        string test_name = ddl_test_1_unfiltered.SelectedItem.Text;
        string test_id = ddl_test_1_unfiltered.SelectedItem.Value;

        // SelectedIndex is -1 when no row of lbox_ranges is selected, and that value alone picks
        // between adding a new entry and editing the selected one in place.
        int index = lbox_ranges.SelectedIndex;

        if (index > -1)
        {
            // The selected row is removed here, and a rebuilt row is inserted at the same index
            // further down, so an edit keeps the row's position. For example, with three rows and
            // the second one selected, index 1 is removed and the new text goes back in at index
            // 1.
            lbox_ranges.Items.RemoveAt(index);
        }

        // Items[0] is the minimum-score option and Items[1] the from/to interval. A radio list
        // allows at most one selection, and if neither is selected both flags are false.
        bool is_minimum = rbl_test_scores_1_unfiltered.Items[0].Selected;
        bool is_interval = rbl_test_scores_1_unfiltered.Items[1].Selected;

        // The zero defaults stay for whichever mode is not chosen, so the hidden fields below
        // always receive a number, for example "0" for min when the interval mode is used.
        double min = 0;
        double from = 0;
        double to = 0;

        if (is_minimum)
        {
            min = Convert.ToDouble(txt_test_min_1_unfiltered.Text);
        }

        if (is_interval)
        {
            from = Convert.ToDouble(txt_test_from_1_unfiltered.Text);
            to = Convert.ToDouble(txt_test_to_1_unfiltered.Text);
        }

        // Date text is taken as typed, with no parsing, and appears verbatim in both the label and
        // the hidden fields.
        string date_from = txt_test_date_from_1_unfiltered.Text;
        string date_to = txt_test_date_to_1_unfiltered.Text;
        string grade_from = ddl_test_grade_from_1_unfiltered.SelectedItem.Value;
        string grade_to = ddl_test_grade_to_1_unfiltered.SelectedItem.Value;
        // type is the short query code stored in the hidden field, and type_desc is its label
        // text. Both stay empty if no query option is selected.
        string type = "";
        string type_desc = "";

        // These are separate ifs rather than else-ifs, but because a radio list holds at most one
        // selection, at most one branch runs.
        if (rbl_query_1_unfiltered.Items[0].Selected)
        {
            type = "A";
            type_desc = "All Tests";
        }
        if (rbl_query_1_unfiltered.Items[1].Selected)
        {
            type = "B";
            type_desc = "Best Test";
        }
        if (rbl_query_1_unfiltered.Items[2].Selected)
        {
            type = "MR";
            type_desc = "Most Recent Test";
        }

        // Bool values are written with ToString, giving "True" or "False". Numbers use the current
        // culture, so 72.5 becomes "72.5" under an English culture.
        hdn_test_name_1_unfiltered.Value = test_name;
        hdn_test_id_1_unfiltered.Value = test_id;
        hdn_is_test_min_1_unfiltered.Value = rbl_test_scores_1_unfiltered.Items[0].Selected.ToString();
        hdn_is_test_interval_1_unfiltered.Value = rbl_test_scores_1_unfiltered.Items[1].Selected.ToString();
        hdn_test_min_1_unfiltered.Value = min.ToString();
        hdn_test_from_1_unfiltered.Value = from.ToString();
        hdn_test_to_1_unfiltered.Value = to.ToString();
        hdn_test_date_from_1_unfiltered.Value = txt_test_date_from_1_unfiltered.Text;
        hdn_test_date_to_1_unfiltered.Value = txt_test_date_to_1_unfiltered.Text;
        hdn_test_grade_from_1_unfiltered.Value = ddl_test_grade_from_1_unfiltered.SelectedItem.Value;
        hdn_test_grade_to_1_unfiltered.Value = ddl_test_grade_to_1_unfiltered.SelectedItem.Value;
        hdn_test_query_1_unfiltered.Value = type;
        hdn_test_include_comments_1_unfiltered.Value = cbl_include_1_unfiltered.Items[0].Selected.ToString();

        // This value is given to both list entries created for this slot, and each handler in this
        // class uses a different value.
        string listitem_value = "139";

        // Items[0].Selected is read again instead of using is_minimum. Any state other than
        // minimum, including no selection at all, builds the interval label.
        if (rbl_test_scores_1_unfiltered.Items[0].Selected)
        {
            if (index < 0)
            {
                // On a new entry, the short name goes into lbox_selected_items and the full
                // description into lbox_ranges, so the two lists grow together only on this path.
                lbox_selected_items.Items.Add(new Telerik.Web.UI.RadListBoxItem("Test1: " + test_name, listitem_value));
                // For example, test "Reading" with grade values "3" and "5", min 70 and Best Test
                // gives "Test1: Reading, G:3-5, S >= 70, Dt:", then the date text, then ", Best
                // Test".
                lbox_ranges.Items.Add(new ListItem("Test1: " + test_name + ", G:" + grade_from + "-" + grade_to + ", S >= " + min.ToString() + ", Dt:" + date_from + " to " + date_to + ", " + type_desc, listitem_value));
            }
            else
            {
                // The new row is inserted at the index freed by RemoveAt above, which takes the
                // old description's place.
                lbox_ranges.Items.Insert(index, new ListItem("Test1: " + test_name + ", G:" + grade_from + "-" + grade_to + ", S >= " + min.ToString() + ", Dt:" + date_from + " to " + date_to + ", " + type_desc, listitem_value));
            }
        }
        else
        {
            if (index < 0)
            {
                lbox_selected_items.Items.Add(new Telerik.Web.UI.RadListBoxItem("Test1: " + test_name, listitem_value));
                // The interval label prints from before to, so from 50 and to 80 reads "50 >= S >=
                // 80". With no score mode selected both values are 0, and it reads "0 >= S >= 0".
                lbox_ranges.Items.Add(new ListItem("Test1: " + test_name + ", G:" + grade_from + "-" + grade_to + ", " + from.ToString() + " >= S >= " + to.ToString() + ", Dt:" + date_from + " to " + date_to + ", " + type_desc, listitem_value));
            }
            else
            {
                lbox_ranges.Items.Insert(index, new ListItem("Test1: " + test_name + ", G:" + grade_from + "-" + grade_to + ", " + from.ToString() + " >= S >= " + to.ToString() + ", Dt:" + date_from + " to " + date_to + ", " + type_desc, listitem_value));
            }
        }

        // Every popup value has already been read above, so changes these calls make to the popup
        // cannot reach the stored fields or labels.
        SelectionDropDownEnabling();
        SetDefaultsTestScoresPopup1Unfiltered();
        ResetButtons();
        // Hides the Test1 popup, then refreshes update_panel_main so the changed list boxes are
        // sent back to the browser.
        mpe_test1_unfiltered.Hide();
        update_panel_main.Update();
    }

    /// <summary>
    /// Follows the same flow as the Test1 handler, but bound to the *_2_unfiltered controls, the
    /// hdn_*_2 fields, the "Test2: " prefix and mpe_test2_unfiltered.
    /// </summary>
    protected void btn_ok_test_2_unfiltered_Click(object sender, EventArgs e)
    {
        string test_name = ddl_test_2_unfiltered.SelectedItem.Text;
        string test_id = ddl_test_2_unfiltered.SelectedItem.Value;

        int index = lbox_ranges.SelectedIndex;

        // On the editing path the highlighted lbox_ranges row is dropped here, and its replacement
        // is inserted at the same position below.
        if (index > -1)
        {
            lbox_ranges.Items.RemoveAt(index);
        }

        bool is_minimum = rbl_test_scores_2_unfiltered.Items[0].Selected;
        bool is_interval = rbl_test_scores_2_unfiltered.Items[1].Selected;

        double min = 0;
        double from = 0;
        double to = 0;

        if (is_minimum)
        {
            // Blank or non-numeric text throws FormatException, and the exception leaves the
            // handler.
            min = Convert.ToDouble(txt_test_min_2_unfiltered.Text);
        }

        if (is_interval)
        {
            from = Convert.ToDouble(txt_test_from_2_unfiltered.Text);
            to = Convert.ToDouble(txt_test_to_2_unfiltered.Text);
        }

        string date_from = txt_test_date_from_2_unfiltered.Text;
        string date_to = txt_test_date_to_2_unfiltered.Text;
        string grade_from = ddl_test_grade_from_2_unfiltered.SelectedItem.Value;
        string grade_to = ddl_test_grade_to_2_unfiltered.SelectedItem.Value;
        string type = "";
        string type_desc = "";

        // The three query options map to the codes "A", "B" and "MR", each with matching label
        // text.
        if (rbl_query_2_unfiltered.Items[0].Selected)
        {
            type = "A";
            type_desc = "All Tests";
        }
        if (rbl_query_2_unfiltered.Items[1].Selected)
        {
            type = "B";
            type_desc = "Best Test";
        }
        if (rbl_query_2_unfiltered.Items[2].Selected)
        {
            type = "MR";
            type_desc = "Most Recent Test";
        }

        hdn_test_name_2_unfiltered.Value = test_name;
        hdn_test_id_2_unfiltered.Value = test_id;
        // Both flags are written straight from the radio list, so choosing minimum stores "True"
        // and "False".
        hdn_is_test_min_2_unfiltered.Value = rbl_test_scores_2_unfiltered.Items[0].Selected.ToString();
        hdn_is_test_interval_2_unfiltered.Value = rbl_test_scores_2_unfiltered.Items[1].Selected.ToString();
        hdn_test_min_2_unfiltered.Value = min.ToString();
        hdn_test_from_2_unfiltered.Value = from.ToString();
        hdn_test_to_2_unfiltered.Value = to.ToString();
        hdn_test_date_from_2_unfiltered.Value = txt_test_date_from_2_unfiltered.Text;
        hdn_test_date_to_2_unfiltered.Value = txt_test_date_to_2_unfiltered.Text;
        hdn_test_grade_from_2_unfiltered.Value = ddl_test_grade_from_2_unfiltered.SelectedItem.Value;
        hdn_test_grade_to_2_unfiltered.Value = ddl_test_grade_to_2_unfiltered.SelectedItem.Value;
        hdn_test_query_2_unfiltered.Value = type;
        hdn_test_include_comments_2_unfiltered.Value = cbl_include_2_unfiltered.Items[0].Selected.ToString();

        // This value is shared by the new lbox_selected_items entry and the lbox_ranges entry for
        // this slot.
        string listitem_value = "801";

        if (rbl_test_scores_2_unfiltered.Items[0].Selected)
        {
            if (index < 0)
            {
                // This is reached only when nothing was selected in lbox_ranges. An edit leaves
                // lbox_selected_items unchanged, even if the test name has changed.
                lbox_selected_items.Items.Add(new Telerik.Web.UI.RadListBoxItem("Test2: " + test_name, listitem_value));
                lbox_ranges.Items.Add(new ListItem("Test2: " + test_name + ", G:" + grade_from + "-" + grade_to + ", S >= " + min.ToString() + ", Dt:" + date_from + " to " + date_to + ", " + type_desc, listitem_value));
            }
            else
            {
                lbox_ranges.Items.Insert(index, new ListItem("Test2: " + test_name + ", G:" + grade_from + "-" + grade_to + ", S >= " + min.ToString() + ", Dt:" + date_from + " to " + date_to + ", " + type_desc, listitem_value));
            }
        }
        else
        {
            if (index < 0)
            {
                lbox_selected_items.Items.Add(new Telerik.Web.UI.RadListBoxItem("Test2: " + test_name, listitem_value));
                // Interval wording is from, then " >= S >= ", then to, with both numbers in the
                // current culture's format.
                lbox_ranges.Items.Add(new ListItem("Test2: " + test_name + ", G:" + grade_from + "-" + grade_to + ", " + from.ToString() + " >= S >= " + to.ToString() + ", Dt:" + date_from + " to " + date_to + ", " + type_desc, listitem_value));
            }
            else
            {
                lbox_ranges.Items.Insert(index, new ListItem("Test2: " + test_name + ", G:" + grade_from + "-" + grade_to + ", " + from.ToString() + " >= S >= " + to.ToString() + ", Dt:" + date_from + " to " + date_to + ", " + type_desc, listitem_value));
            }
        }

        SelectionDropDownEnabling();
        // This runs after the hidden fields and labels are built, so it cannot alter what was
        // saved.
        SetDefaultsTestScoresPopup2Unfiltered();
        ResetButtons();
        mpe_test2_unfiltered.Hide();
        update_panel_main.Update();
    }

    /// <summary>
    /// Counterpart for Test3, which reads the *_3_unfiltered popup, saves into the hdn_*_3 fields
    /// and adds or replaces a "Test3: " entry.
    /// </summary>
    protected void btn_ok_test_3_unfiltered_Click(object sender, EventArgs e)
    {
        string test_name = ddl_test_3_unfiltered.SelectedItem.Text;
        string test_id = ddl_test_3_unfiltered.SelectedItem.Value;

        // A value of -1 means add, and any other value is the row being edited.
        int index = lbox_ranges.SelectedIndex;

        if (index > -1)
        {
            lbox_ranges.Items.RemoveAt(index);
        }

        bool is_minimum = rbl_test_scores_3_unfiltered.Items[0].Selected;
        bool is_interval = rbl_test_scores_3_unfiltered.Items[1].Selected;

        // Unused bounds remain 0, so a minimum rule stores from and to as "0".
        double min = 0;
        double from = 0;
        double to = 0;

        if (is_minimum)
        {
            min = Convert.ToDouble(txt_test_min_3_unfiltered.Text);
        }

        if (is_interval)
        {
            from = Convert.ToDouble(txt_test_from_3_unfiltered.Text);
            to = Convert.ToDouble(txt_test_to_3_unfiltered.Text);
        }

        string date_from = txt_test_date_from_3_unfiltered.Text;
        string date_to = txt_test_date_to_3_unfiltered.Text;
        string grade_from = ddl_test_grade_from_3_unfiltered.SelectedItem.Value;
        string grade_to = ddl_test_grade_to_3_unfiltered.SelectedItem.Value;
        string type = "";
        string type_desc = "";

        // If no query option is selected, type and type_desc stay empty and the label ends with ",
        // ".
        if (rbl_query_3_unfiltered.Items[0].Selected)
        {
            type = "A";
            type_desc = "All Tests";
        }
        if (rbl_query_3_unfiltered.Items[1].Selected)
        {
            type = "B";
            type_desc = "Best Test";
        }
        if (rbl_query_3_unfiltered.Items[2].Selected)
        {
            type = "MR";
            type_desc = "Most Recent Test";
        }

        hdn_test_name_3_unfiltered.Value = test_name;
        hdn_test_id_3_unfiltered.Value = test_id;
        hdn_is_test_min_3_unfiltered.Value = rbl_test_scores_3_unfiltered.Items[0].Selected.ToString();
        hdn_is_test_interval_3_unfiltered.Value = rbl_test_scores_3_unfiltered.Items[1].Selected.ToString();
        hdn_test_min_3_unfiltered.Value = min.ToString();
        hdn_test_from_3_unfiltered.Value = from.ToString();
        hdn_test_to_3_unfiltered.Value = to.ToString();
        hdn_test_date_from_3_unfiltered.Value = txt_test_date_from_3_unfiltered.Text;
        hdn_test_date_to_3_unfiltered.Value = txt_test_date_to_3_unfiltered.Text;
        hdn_test_grade_from_3_unfiltered.Value = ddl_test_grade_from_3_unfiltered.SelectedItem.Value;
        hdn_test_grade_to_3_unfiltered.Value = ddl_test_grade_to_3_unfiltered.SelectedItem.Value;
        hdn_test_query_3_unfiltered.Value = type;
        hdn_test_include_comments_3_unfiltered.Value = cbl_include_3_unfiltered.Items[0].Selected.ToString();

        string listitem_value = "802";

        // Picks the label format: minimum uses "S >= min", and anything else uses the from/to
        // form.
        if (rbl_test_scores_3_unfiltered.Items[0].Selected)
        {
            if (index < 0)
            {
                lbox_selected_items.Items.Add(new Telerik.Web.UI.RadListBoxItem("Test3: " + test_name, listitem_value));
                lbox_ranges.Items.Add(new ListItem("Test3: " + test_name + ", G:" + grade_from + "-" + grade_to + ", S >= " + min.ToString() + ", Dt:" + date_from + " to " + date_to + ", " + type_desc, listitem_value));
            }
            else
            {
                // The new row goes where the removed row was. Only SelectedIndex is checked, so
                // the removed row may have been created by any slot's handler.
                lbox_ranges.Items.Insert(index, new ListItem("Test3: " + test_name + ", G:" + grade_from + "-" + grade_to + ", S >= " + min.ToString() + ", Dt:" + date_from + " to " + date_to + ", " + type_desc, listitem_value));
            }
        }
        else
        {
            if (index < 0)
            {
                lbox_selected_items.Items.Add(new Telerik.Web.UI.RadListBoxItem("Test3: " + test_name, listitem_value));
                lbox_ranges.Items.Add(new ListItem("Test3: " + test_name + ", G:" + grade_from + "-" + grade_to + ", " + from.ToString() + " >= S >= " + to.ToString() + ", Dt:" + date_from + " to " + date_to + ", " + type_desc, listitem_value));
            }
            else
            {
                lbox_ranges.Items.Insert(index, new ListItem("Test3: " + test_name + ", G:" + grade_from + "-" + grade_to + ", " + from.ToString() + " >= S >= " + to.ToString() + ", Dt:" + date_from + " to " + date_to + ", " + type_desc, listitem_value));
            }
        }

        SelectionDropDownEnabling();
        SetDefaultsTestScoresPopup3Unfiltered();
        ResetButtons();
        // Closes the Test3 popup and pushes the updated panel.
        mpe_test3_unfiltered.Hide();
        update_panel_main.Update();
    }

    /// <summary>
    /// Test4 version of the same commit step, using the *_4_unfiltered controls and
    /// mpe_test4_unfiltered.
    /// </summary>
    protected void btn_ok_test_4_unfiltered_Click(object sender, EventArgs e)
    {
        string test_name = ddl_test_4_unfiltered.SelectedItem.Text;
        string test_id = ddl_test_4_unfiltered.SelectedItem.Value;

        int index = lbox_ranges.SelectedIndex;

        if (index > -1)
        {
            lbox_ranges.Items.RemoveAt(index);
        }

        // The radio items at positions 0 and 1 are indexed directly, so the list must hold at
        // least two items or the indexer throws.
        bool is_minimum = rbl_test_scores_4_unfiltered.Items[0].Selected;
        bool is_interval = rbl_test_scores_4_unfiltered.Items[1].Selected;

        double min = 0;
        double from = 0;
        double to = 0;

        if (is_minimum)
        {
            min = Convert.ToDouble(txt_test_min_4_unfiltered.Text);
        }

        if (is_interval)
        {
            from = Convert.ToDouble(txt_test_from_4_unfiltered.Text);
            to = Convert.ToDouble(txt_test_to_4_unfiltered.Text);
        }

        string date_from = txt_test_date_from_4_unfiltered.Text;
        string date_to = txt_test_date_to_4_unfiltered.Text;
        string grade_from = ddl_test_grade_from_4_unfiltered.SelectedItem.Value;
        string grade_to = ddl_test_grade_to_4_unfiltered.SelectedItem.Value;
        string type = "";
        string type_desc = "";

        // Items[2] is read unconditionally, so the query list must hold at least three items.
        if (rbl_query_4_unfiltered.Items[0].Selected)
        {
            type = "A";
            type_desc = "All Tests";
        }
        if (rbl_query_4_unfiltered.Items[1].Selected)
        {
            type = "B";
            type_desc = "Best Test";
        }
        if (rbl_query_4_unfiltered.Items[2].Selected)
        {
            type = "MR";
            type_desc = "Most Recent Test";
        }

        hdn_test_name_4_unfiltered.Value = test_name;
        hdn_test_id_4_unfiltered.Value = test_id;
        // These two flags tell whoever reads the hidden fields whether min or from/to holds the
        // user's value.
        hdn_is_test_min_4_unfiltered.Value = rbl_test_scores_4_unfiltered.Items[0].Selected.ToString();
        hdn_is_test_interval_4_unfiltered.Value = rbl_test_scores_4_unfiltered.Items[1].Selected.ToString();
        hdn_test_min_4_unfiltered.Value = min.ToString();
        hdn_test_from_4_unfiltered.Value = from.ToString();
        hdn_test_to_4_unfiltered.Value = to.ToString();
        hdn_test_date_from_4_unfiltered.Value = txt_test_date_from_4_unfiltered.Text;
        hdn_test_date_to_4_unfiltered.Value = txt_test_date_to_4_unfiltered.Text;
        // Grade bounds are stored as the dropdown values, while the test name above uses the
        // dropdown's display text.
        hdn_test_grade_from_4_unfiltered.Value = ddl_test_grade_from_4_unfiltered.SelectedItem.Value;
        hdn_test_grade_to_4_unfiltered.Value = ddl_test_grade_to_4_unfiltered.SelectedItem.Value;
        hdn_test_query_4_unfiltered.Value = type;
        hdn_test_include_comments_4_unfiltered.Value = cbl_include_4_unfiltered.Items[0].Selected.ToString();

        string listitem_value = "803";

        if (rbl_test_scores_4_unfiltered.Items[0].Selected)
        {
            if (index < 0)
            {
                // Both lists gain an item in the same step, which keeps their counts aligned on
                // the add path.
                lbox_selected_items.Items.Add(new Telerik.Web.UI.RadListBoxItem("Test4: " + test_name, listitem_value));
                lbox_ranges.Items.Add(new ListItem("Test4: " + test_name + ", G:" + grade_from + "-" + grade_to + ", S >= " + min.ToString() + ", Dt:" + date_from + " to " + date_to + ", " + type_desc, listitem_value));
            }
            else
            {
                lbox_ranges.Items.Insert(index, new ListItem("Test4: " + test_name + ", G:" + grade_from + "-" + grade_to + ", S >= " + min.ToString() + ", Dt:" + date_from + " to " + date_to + ", " + type_desc, listitem_value));
            }
        }
        else
        {
            if (index < 0)
            {
                lbox_selected_items.Items.Add(new Telerik.Web.UI.RadListBoxItem("Test4: " + test_name, listitem_value));
                lbox_ranges.Items.Add(new ListItem("Test4: " + test_name + ", G:" + grade_from + "-" + grade_to + ", " + from.ToString() + " >= S >= " + to.ToString() + ", Dt:" + date_from + " to " + date_to + ", " + type_desc, listitem_value));
            }
            else
            {
                // The row is inserted at the edited row's index, so the rest of lbox_ranges keeps
                // its order.
                lbox_ranges.Items.Insert(index, new ListItem("Test4: " + test_name + ", G:" + grade_from + "-" + grade_to + ", " + from.ToString() + " >= S >= " + to.ToString() + ", Dt:" + date_from + " to " + date_to + ", " + type_desc, listitem_value));
            }
        }

        // These follow-up calls run in this order, after all popup values have been saved.
        SelectionDropDownEnabling();
        SetDefaultsTestScoresPopup4Unfiltered();
        ResetButtons();
        mpe_test4_unfiltered.Hide();
        update_panel_main.Update();
    }

    /// <summary>
    /// Test5 handler, with identical logic using the *_5_unfiltered controls and the "Test5: "
    /// prefix.
    /// </summary>
    protected void btn_ok_test_5_unfiltered_Click(object sender, EventArgs e)
    {
        string test_name = ddl_test_5_unfiltered.SelectedItem.Text;
        string test_id = ddl_test_5_unfiltered.SelectedItem.Value;

        int index = lbox_ranges.SelectedIndex;

        if (index > -1)
        {
            lbox_ranges.Items.RemoveAt(index);
        }

        bool is_minimum = rbl_test_scores_5_unfiltered.Items[0].Selected;
        bool is_interval = rbl_test_scores_5_unfiltered.Items[1].Selected;

        double min = 0;
        double from = 0;
        double to = 0;

        if (is_minimum)
        {
            // This is parsed only when minimum is chosen, and from and to stay 0.
            min = Convert.ToDouble(txt_test_min_5_unfiltered.Text);
        }

        if (is_interval)
        {
            // Both ends are parsed and then stored and shown in the order typed.
            from = Convert.ToDouble(txt_test_from_5_unfiltered.Text);
            to = Convert.ToDouble(txt_test_to_5_unfiltered.Text);
        }

        string date_from = txt_test_date_from_5_unfiltered.Text;
        string date_to = txt_test_date_to_5_unfiltered.Text;
        string grade_from = ddl_test_grade_from_5_unfiltered.SelectedItem.Value;
        string grade_to = ddl_test_grade_to_5_unfiltered.SelectedItem.Value;
        string type = "";
        string type_desc = "";

        if (rbl_query_5_unfiltered.Items[0].Selected)
        {
            type = "A";
            type_desc = "All Tests";
        }
        if (rbl_query_5_unfiltered.Items[1].Selected)
        {
            type = "B";
            type_desc = "Best Test";
        }
        if (rbl_query_5_unfiltered.Items[2].Selected)
        {
            type = "MR";
            type_desc = "Most Recent Test";
        }

        // test_name is the dropdown's display text and test_id its value, and both are kept.
        hdn_test_name_5_unfiltered.Value = test_name;
        hdn_test_id_5_unfiltered.Value = test_id;
        hdn_is_test_min_5_unfiltered.Value = rbl_test_scores_5_unfiltered.Items[0].Selected.ToString();
        hdn_is_test_interval_5_unfiltered.Value = rbl_test_scores_5_unfiltered.Items[1].Selected.ToString();
        hdn_test_min_5_unfiltered.Value = min.ToString();
        hdn_test_from_5_unfiltered.Value = from.ToString();
        hdn_test_to_5_unfiltered.Value = to.ToString();
        hdn_test_date_from_5_unfiltered.Value = txt_test_date_from_5_unfiltered.Text;
        hdn_test_date_to_5_unfiltered.Value = txt_test_date_to_5_unfiltered.Text;
        hdn_test_grade_from_5_unfiltered.Value = ddl_test_grade_from_5_unfiltered.SelectedItem.Value;
        hdn_test_grade_to_5_unfiltered.Value = ddl_test_grade_to_5_unfiltered.SelectedItem.Value;
        hdn_test_query_5_unfiltered.Value = type;
        // Only the first checkbox of cbl_include_5_unfiltered is read, and it is stored as "True"
        // or "False".
        hdn_test_include_comments_5_unfiltered.Value = cbl_include_5_unfiltered.Items[0].Selected.ToString();

        string listitem_value = "804";

        if (rbl_test_scores_5_unfiltered.Items[0].Selected)
        {
            if (index < 0)
            {
                lbox_selected_items.Items.Add(new Telerik.Web.UI.RadListBoxItem("Test5: " + test_name, listitem_value));
                // This is the minimum label, so a min of 85 gives "S >= 85".
                lbox_ranges.Items.Add(new ListItem("Test5: " + test_name + ", G:" + grade_from + "-" + grade_to + ", S >= " + min.ToString() + ", Dt:" + date_from + " to " + date_to + ", " + type_desc, listitem_value));
            }
            else
            {
                lbox_ranges.Items.Insert(index, new ListItem("Test5: " + test_name + ", G:" + grade_from + "-" + grade_to + ", S >= " + min.ToString() + ", Dt:" + date_from + " to " + date_to + ", " + type_desc, listitem_value));
            }
        }
        else
        {
            if (index < 0)
            {
                lbox_selected_items.Items.Add(new Telerik.Web.UI.RadListBoxItem("Test5: " + test_name, listitem_value));
                lbox_ranges.Items.Add(new ListItem("Test5: " + test_name + ", G:" + grade_from + "-" + grade_to + ", " + from.ToString() + " >= S >= " + to.ToString() + ", Dt:" + date_from + " to " + date_to + ", " + type_desc, listitem_value));
            }
            else
            {
                // The row goes in at the removed row's index. If the last row was removed, the
                // index equals Count and Insert appends.
                lbox_ranges.Items.Insert(index, new ListItem("Test5: " + test_name + ", G:" + grade_from + "-" + grade_to + ", " + from.ToString() + " >= S >= " + to.ToString() + ", Dt:" + date_from + " to " + date_to + ", " + type_desc, listitem_value));
            }
        }

        SelectionDropDownEnabling();
        SetDefaultsTestScoresPopup5Unfiltered();
        ResetButtons();
        // The popup is closed only after the lists have been updated.
        mpe_test5_unfiltered.Hide();
        update_panel_main.Update();
    }

    /// <summary>
    /// Commit handler for Test6, using the *_6_unfiltered controls, the hdn_*_6 fields and
    /// mpe_test6_unfiltered.
    /// </summary>
    protected void btn_ok_test_6_unfiltered_Click(object sender, EventArgs e)
    {
        string test_name = ddl_test_6_unfiltered.SelectedItem.Text;
        string test_id = ddl_test_6_unfiltered.SelectedItem.Value;

        // The selection in lbox_ranges, not anything in the popup, decides between adding and
        // editing.
        int index = lbox_ranges.SelectedIndex;

        if (index > -1)
        {
            lbox_ranges.Items.RemoveAt(index);
        }

        bool is_minimum = rbl_test_scores_6_unfiltered.Items[0].Selected;
        bool is_interval = rbl_test_scores_6_unfiltered.Items[1].Selected;

        double min = 0;
        double from = 0;
        double to = 0;

        if (is_minimum)
        {
            min = Convert.ToDouble(txt_test_min_6_unfiltered.Text);
        }

        if (is_interval)
        {
            // Parsing uses the current culture, so under a culture with a comma decimal separator
            // "7,5" is read as 7.5.
            from = Convert.ToDouble(txt_test_from_6_unfiltered.Text);
            to = Convert.ToDouble(txt_test_to_6_unfiltered.Text);
        }

        string date_from = txt_test_date_from_6_unfiltered.Text;
        string date_to = txt_test_date_to_6_unfiltered.Text;
        string grade_from = ddl_test_grade_from_6_unfiltered.SelectedItem.Value;
        string grade_to = ddl_test_grade_to_6_unfiltered.SelectedItem.Value;
        string type = "";
        string type_desc = "";

        // If several ifs matched the last one would win, but with one radio selection at most the
        // order does not matter.
        if (rbl_query_6_unfiltered.Items[0].Selected)
        {
            type = "A";
            type_desc = "All Tests";
        }
        if (rbl_query_6_unfiltered.Items[1].Selected)
        {
            type = "B";
            type_desc = "Best Test";
        }
        if (rbl_query_6_unfiltered.Items[2].Selected)
        {
            type = "MR";
            type_desc = "Most Recent Test";
        }

        hdn_test_name_6_unfiltered.Value = test_name;
        hdn_test_id_6_unfiltered.Value = test_id;
        hdn_is_test_min_6_unfiltered.Value = rbl_test_scores_6_unfiltered.Items[0].Selected.ToString();
        hdn_is_test_interval_6_unfiltered.Value = rbl_test_scores_6_unfiltered.Items[1].Selected.ToString();
        // min, from and to are written whatever the mode, and the unused ones are written as "0".
        hdn_test_min_6_unfiltered.Value = min.ToString();
        hdn_test_from_6_unfiltered.Value = from.ToString();
        hdn_test_to_6_unfiltered.Value = to.ToString();
        hdn_test_date_from_6_unfiltered.Value = txt_test_date_from_6_unfiltered.Text;
        hdn_test_date_to_6_unfiltered.Value = txt_test_date_to_6_unfiltered.Text;
        hdn_test_grade_from_6_unfiltered.Value = ddl_test_grade_from_6_unfiltered.SelectedItem.Value;
        hdn_test_grade_to_6_unfiltered.Value = ddl_test_grade_to_6_unfiltered.SelectedItem.Value;
        hdn_test_query_6_unfiltered.Value = type;
        hdn_test_include_comments_6_unfiltered.Value = cbl_include_6_unfiltered.Items[0].Selected.ToString();

        // This is used as the Value of both entries built below.
        string listitem_value = "805";

        if (rbl_test_scores_6_unfiltered.Items[0].Selected)
        {
            if (index < 0)
            {
                lbox_selected_items.Items.Add(new Telerik.Web.UI.RadListBoxItem("Test6: " + test_name, listitem_value));
                lbox_ranges.Items.Add(new ListItem("Test6: " + test_name + ", G:" + grade_from + "-" + grade_to + ", S >= " + min.ToString() + ", Dt:" + date_from + " to " + date_to + ", " + type_desc, listitem_value));
            }
            else
            {
                // Editing leaves lbox_selected_items as it was, and only the description row
                // changes.
                lbox_ranges.Items.Insert(index, new ListItem("Test6: " + test_name + ", G:" + grade_from + "-" + grade_to + ", S >= " + min.ToString() + ", Dt:" + date_from + " to " + date_to + ", " + type_desc, listitem_value));
            }
        }
        else
        {
            if (index < 0)
            {
                lbox_selected_items.Items.Add(new Telerik.Web.UI.RadListBoxItem("Test6: " + test_name, listitem_value));
                lbox_ranges.Items.Add(new ListItem("Test6: " + test_name + ", G:" + grade_from + "-" + grade_to + ", " + from.ToString() + " >= S >= " + to.ToString() + ", Dt:" + date_from + " to " + date_to + ", " + type_desc, listitem_value));
            }
            else
            {
                lbox_ranges.Items.Insert(index, new ListItem("Test6: " + test_name + ", G:" + grade_from + "-" + grade_to + ", " + from.ToString() + " >= S >= " + to.ToString() + ", Dt:" + date_from + " to " + date_to + ", " + type_desc, listitem_value));
            }
        }

        SelectionDropDownEnabling();
        // Called after the values have been copied into hidden fields and labels.
        SetDefaultsTestScoresPopup6Unfiltered();
        ResetButtons();
        mpe_test6_unfiltered.Hide();
        update_panel_main.Update();
    }

    /// <summary>
    /// Final slot, Test7, following the same sequence with the *_7_unfiltered controls, the "Test7:
    /// " prefix and mpe_test7_unfiltered.
    /// </summary>
    protected void btn_ok_test_7_unfiltered_Click(object sender, EventArgs e)
    {
        string test_name = ddl_test_7_unfiltered.SelectedItem.Text;
        string test_id = ddl_test_7_unfiltered.SelectedItem.Value;

        int index = lbox_ranges.SelectedIndex;

        // Removes the highlighted row so the rebuilt description can take its place.
        if (index > -1)
        {
            lbox_ranges.Items.RemoveAt(index);
        }

        bool is_minimum = rbl_test_scores_7_unfiltered.Items[0].Selected;
        bool is_interval = rbl_test_scores_7_unfiltered.Items[1].Selected;

        double min = 0;
        double from = 0;
        double to = 0;

        if (is_minimum)
        {
            // Blank or non-numeric text throws here, and the rest of the handler does not run.
            min = Convert.ToDouble(txt_test_min_7_unfiltered.Text);
        }

        if (is_interval)
        {
            from = Convert.ToDouble(txt_test_from_7_unfiltered.Text);
            to = Convert.ToDouble(txt_test_to_7_unfiltered.Text);
        }

        string date_from = txt_test_date_from_7_unfiltered.Text;
        string date_to = txt_test_date_to_7_unfiltered.Text;
        string grade_from = ddl_test_grade_from_7_unfiltered.SelectedItem.Value;
        string grade_to = ddl_test_grade_to_7_unfiltered.SelectedItem.Value;
        string type = "";
        string type_desc = "";

        if (rbl_query_7_unfiltered.Items[0].Selected)
        {
            type = "A";
            type_desc = "All Tests";
        }
        if (rbl_query_7_unfiltered.Items[1].Selected)
        {
            type = "B";
            type_desc = "Best Test";
        }
        // "MR" is the code stored for the third option, with the label "Most Recent Test".
        if (rbl_query_7_unfiltered.Items[2].Selected)
        {
            type = "MR";
            type_desc = "Most Recent Test";
        }

        // From here on only hidden fields are written, and they hold this slot's settings on the
        // page.
        hdn_test_name_7_unfiltered.Value = test_name;
        hdn_test_id_7_unfiltered.Value = test_id;
        hdn_is_test_min_7_unfiltered.Value = rbl_test_scores_7_unfiltered.Items[0].Selected.ToString();
        hdn_is_test_interval_7_unfiltered.Value = rbl_test_scores_7_unfiltered.Items[1].Selected.ToString();
        hdn_test_min_7_unfiltered.Value = min.ToString();
        hdn_test_from_7_unfiltered.Value = from.ToString();
        hdn_test_to_7_unfiltered.Value = to.ToString();
        hdn_test_date_from_7_unfiltered.Value = txt_test_date_from_7_unfiltered.Text;
        hdn_test_date_to_7_unfiltered.Value = txt_test_date_to_7_unfiltered.Text;
        hdn_test_grade_from_7_unfiltered.Value = ddl_test_grade_from_7_unfiltered.SelectedItem.Value;
        hdn_test_grade_to_7_unfiltered.Value = ddl_test_grade_to_7_unfiltered.SelectedItem.Value;
        hdn_test_query_7_unfiltered.Value = type;
        hdn_test_include_comments_7_unfiltered.Value = cbl_include_7_unfiltered.Items[0].Selected.ToString();

        // This value is distinct for each handler, and both list boxes receive it for this slot.
        string listitem_value = "806";

        if (rbl_test_scores_7_unfiltered.Items[0].Selected)
        {
            if (index < 0)
            {
                lbox_selected_items.Items.Add(new Telerik.Web.UI.RadListBoxItem("Test7: " + test_name, listitem_value));
                lbox_ranges.Items.Add(new ListItem("Test7: " + test_name + ", G:" + grade_from + "-" + grade_to + ", S >= " + min.ToString() + ", Dt:" + date_from + " to " + date_to + ", " + type_desc, listitem_value));
            }
            else
            {
                lbox_ranges.Items.Insert(index, new ListItem("Test7: " + test_name + ", G:" + grade_from + "-" + grade_to + ", S >= " + min.ToString() + ", Dt:" + date_from + " to " + date_to + ", " + type_desc, listitem_value));
            }
        }
        else
        {
            if (index < 0)
            {
                // On the add path a short entry and the full description are each appended to the
                // end of their list.
                lbox_selected_items.Items.Add(new Telerik.Web.UI.RadListBoxItem("Test7: " + test_name, listitem_value));
                lbox_ranges.Items.Add(new ListItem("Test7: " + test_name + ", G:" + grade_from + "-" + grade_to + ", " + from.ToString() + " >= S >= " + to.ToString() + ", Dt:" + date_from + " to " + date_to + ", " + type_desc, listitem_value));
            }
            else
            {
                // The replacement row takes the edited row's position in lbox_ranges.
                lbox_ranges.Items.Insert(index, new ListItem("Test7: " + test_name + ", G:" + grade_from + "-" + grade_to + ", " + from.ToString() + " >= S >= " + to.ToString() + ", Dt:" + date_from + " to " + date_to + ", " + type_desc, listitem_value));
            }
        }

        SelectionDropDownEnabling();
        SetDefaultsTestScoresPopup7Unfiltered();
        ResetButtons();
        mpe_test7_unfiltered.Hide();
        // Refreshes update_panel_main so the new list contents reach the browser.
        update_panel_main.Update();
    }
}
