/*
 * Fills and locks the attendance form for one student and day. Each of ten periods, plus an
 * all-day row, has a status list, a reason drop-down and a comment box. The loaders hold these in
 * parallel arrays of eleven, where slot 0 is the all-day row and slot j is period j-1. They read
 * row 0 of a query, map the status text in columns 5 to 14 onto list indexes, and copy code
 * descriptions into hidden fields. Reasons and comments go into both the visible controls and
 * hidden copies, and then the student header labels are filled. DisableForReadOnly switches every
 * one of those inputs off, and the event handlers react to selection changes by reloading or
 * recounting and then refreshing the update panels.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Data;

public partial class edit_period_attendance : Page
{
    /// <summary>
    /// Loads the row returned by getAddStudentsByDay into the form. Unlike LoadStudentsByDay, it
    /// reads row 0 with no row-count check, so the query must return at least one row, and it fills
    /// the date label only in mode "S".
    /// </summary>
    protected void LoadAddStudentsByDay()
    {
        // Read first, because the rbl_select choice decides at the end whether the date label is
        // filled.
        string rbl_value = rbl_select.SelectedValue;
        // The fail, search and find boxes are emptied on each load, so text from the previous
        // selection does not linger.
        txt_fail.Text = "";
        enableListBoxes();

        txt_search.Text = "";
        txt_find.Text = "";

        // Slot 0 is the all-day list and slots 1 to 10 are periods 0 to 9. The reason and comment
        // arrays below use the same layout, so one index j addresses one period across all three.
        RadListBox[] lbox_array = new RadListBox[11];
        lbox_array[0] = lbox_ampmAllDay;
        lbox_array[1] = lbox_ampm0;
        lbox_array[2] = lbox_ampm1;
        lbox_array[3] = lbox_ampm2;
        lbox_array[4] = lbox_ampm3;
        lbox_array[5] = lbox_ampm4;
        lbox_array[6] = lbox_ampm5;
        lbox_array[7] = lbox_ampm6;
        lbox_array[8] = lbox_ampm7;
        lbox_array[9] = lbox_ampm8;
        lbox_array[10] = lbox_ampm9;

        DropDownList[] ddl_array = new DropDownList[11];
        ddl_array[0] = ddl_reasonAllDay;
        ddl_array[1] = ddl_reason0;
        ddl_array[2] = ddl_reason1;
        ddl_array[3] = ddl_reason2;
        ddl_array[4] = ddl_reason3;
        ddl_array[5] = ddl_reason4;
        ddl_array[6] = ddl_reason5;
        ddl_array[7] = ddl_reason6;
        ddl_array[8] = ddl_reason7;
        ddl_array[9] = ddl_reason8;
        ddl_array[10] = ddl_reason9;

        TextBox[] txt_array = new TextBox[11];

        txt_array[0] = txt_commentAllDay;
        txt_array[1] = txt_comment0;
        txt_array[2] = txt_comment1;
        txt_array[3] = txt_comment2;
        txt_array[4] = txt_comment3;
        txt_array[5] = txt_comment4;
        txt_array[6] = txt_comment5;
        txt_array[7] = txt_comment6;
        txt_array[8] = txt_comment7;
        txt_array[9] = txt_comment8;
        txt_array[10] = txt_comment9;

        // Column positions matter here: 0 is the student id, 1 the reference number, 3 the name, 4
        // the grade, and 5 to 14 hold the status text for periods 0 to 9.
        DataTable dt_students = getAddStudentsByDay();

        // i walks columns 5 to 14 while j walks slots 1 to 10, so the all-day slot 0 is never set
        // here. For example, column 7 holding "Tdy E" selects index 3 in lbox_ampm2. Text that
        // matches none of the five cases, such as an empty value, leaves that period's controls as
        // they were.
        for (int i = 5, j = 1; i < 15; i++, j++)
        {
            switch (dt_students.Rows[0][i].ToString())
            {
                // Only a present status clears the comment box; the absent and tardy cases keep
                // the existing text. The boxes are written again from Per00Comment to Per09Comment
                // further down, so that later value is what remains.
                case "Pres":
                    lbox_array[j].SelectedIndex = 0;
                    ddl_array[j].Enabled = true;
                    ddl_array[j].CssClass = "dropdownlist";
                    txt_array[j].Text = "";
                    txt_array[j].Enabled = true;
                    txt_array[j].CssClass = "textbox";
                    break;
                // These indexes assume the status list items sit in this order: 0 present, 1 and 2
                // the two absent codes, 3 and 4 the two tardy codes.
                case "Abs E":
                    lbox_array[j].SelectedIndex = 1;
                    ddl_array[j].Enabled = true;
                    ddl_array[j].CssClass = "dropdownlist";
                    txt_array[j].Enabled = true;
                    txt_array[j].CssClass = "textbox";
                    break;
                case "Abs U":
                    lbox_array[j].SelectedIndex = 2;
                    ddl_array[j].Enabled = true;
                    ddl_array[j].CssClass = "dropdownlist";
                    txt_array[j].Enabled = true;
                    txt_array[j].CssClass = "textbox";
                    break;
                case "Tdy E":
                    lbox_array[j].SelectedIndex = 3;
                    ddl_array[j].Enabled = true;
                    ddl_array[j].CssClass = "dropdownlist";
                    txt_array[j].Enabled = true;
                    txt_array[j].CssClass = "textbox";
                    break;
                case "Tdy U":
                    lbox_array[j].SelectedIndex = 4;
                    ddl_array[j].Enabled = true;
                    ddl_array[j].CssClass = "dropdownlist";
                    txt_array[j].Enabled = true;
                    txt_array[j].CssClass = "textbox";
                    break;
                default:
                    break;
            }
        }

        // Each period's code description goes only to its own hidden field; the visible list
        // selection was already set by the loop above.
        h_lbox_ampm0.Value = Convert.ToString(dt_students.Rows[0]["0_code_desc"]);
        h_lbox_ampm1.Value = Convert.ToString(dt_students.Rows[0]["1_code_desc"]);
        h_lbox_ampm2.Value = Convert.ToString(dt_students.Rows[0]["2_code_desc"]);
        h_lbox_ampm3.Value = Convert.ToString(dt_students.Rows[0]["3_code_desc"]);
        h_lbox_ampm4.Value = Convert.ToString(dt_students.Rows[0]["4_code_desc"]);
        h_lbox_ampm5.Value = Convert.ToString(dt_students.Rows[0]["5_code_desc"]);
        h_lbox_ampm6.Value = Convert.ToString(dt_students.Rows[0]["6_code_desc"]);
        h_lbox_ampm7.Value = Convert.ToString(dt_students.Rows[0]["7_code_desc"]);
        h_lbox_ampm8.Value = Convert.ToString(dt_students.Rows[0]["8_code_desc"]);
        h_lbox_ampm9.Value = Convert.ToString(dt_students.Rows[0]["9_code_desc"]);

        // Each reason is written to a hidden field and as the drop-down's selected value. The
        // tooltip is copied from the selected item's text only when SelectedItem is not null.
        h_ddl_reason0.Value = Convert.ToString(dt_students.Rows[0]["0_reason"]);
        ddl_reason0.SelectedValue = Convert.ToString(dt_students.Rows[0]["0_reason"]);
        if (ddl_reason0.SelectedItem != null)
        {
            ddl_reason0.ToolTip = ddl_reason0.SelectedItem.Text;
        }

        h_ddl_reason1.Value = Convert.ToString(dt_students.Rows[0]["1_reason"]);
        ddl_reason1.SelectedValue = Convert.ToString(dt_students.Rows[0]["1_reason"]);
        if (ddl_reason1.SelectedItem != null)
        {
            ddl_reason1.ToolTip = ddl_reason1.SelectedItem.Text;
        }

        h_ddl_reason2.Value = Convert.ToString(dt_students.Rows[0]["2_reason"]);
        ddl_reason2.SelectedValue = Convert.ToString(dt_students.Rows[0]["2_reason"]);
        if (ddl_reason2.SelectedItem != null)
        {
            ddl_reason2.ToolTip = ddl_reason2.SelectedItem.Text;
        }

        h_ddl_reason3.Value = Convert.ToString(dt_students.Rows[0]["3_reason"]);
        ddl_reason3.SelectedValue = Convert.ToString(dt_students.Rows[0]["3_reason"]);
        if (ddl_reason3.SelectedItem != null)
        {
            ddl_reason3.ToolTip = ddl_reason3.SelectedItem.Text;
        }

        h_ddl_reason4.Value = Convert.ToString(dt_students.Rows[0]["4_reason"]);
        ddl_reason4.SelectedValue = Convert.ToString(dt_students.Rows[0]["4_reason"]);
        if (ddl_reason4.SelectedItem != null)
        {
            ddl_reason4.ToolTip = ddl_reason4.SelectedItem.Text;
        }

        h_ddl_reason5.Value = Convert.ToString(dt_students.Rows[0]["5_reason"]);
        ddl_reason5.SelectedValue = Convert.ToString(dt_students.Rows[0]["5_reason"]);
        if (ddl_reason5.SelectedItem != null)
        {
            ddl_reason5.ToolTip = ddl_reason5.SelectedItem.Text;
        }

        h_ddl_reason6.Value = Convert.ToString(dt_students.Rows[0]["6_reason"]);
        ddl_reason6.SelectedValue = Convert.ToString(dt_students.Rows[0]["6_reason"]);
        if (ddl_reason6.SelectedItem != null)
        {
            ddl_reason6.ToolTip = ddl_reason6.SelectedItem.Text;
        }

        h_ddl_reason7.Value = Convert.ToString(dt_students.Rows[0]["7_reason"]);
        ddl_reason7.SelectedValue = Convert.ToString(dt_students.Rows[0]["7_reason"]);
        if (ddl_reason7.SelectedItem != null)
        {
            ddl_reason7.ToolTip = ddl_reason7.SelectedItem.Text;
        }

        h_ddl_reason8.Value = Convert.ToString(dt_students.Rows[0]["8_reason"]);
        ddl_reason8.SelectedValue = Convert.ToString(dt_students.Rows[0]["8_reason"]);
        if (ddl_reason8.SelectedItem != null)
        {
            ddl_reason8.ToolTip = ddl_reason8.SelectedItem.Text;
        }

        h_ddl_reason9.Value = Convert.ToString(dt_students.Rows[0]["9_reason"]);
        ddl_reason9.SelectedValue = Convert.ToString(dt_students.Rows[0]["9_reason"]);
        if (ddl_reason9.SelectedItem != null)
        {
            ddl_reason9.ToolTip = ddl_reason9.SelectedItem.Text;
        }

        // Comments follow the same pairing: the hidden field and the text box get the same stored
        // string. GeneralComment goes only to the general comment box, with no hidden copy.
        hdn_comment0.Value = dt_students.Rows[0]["Per00Comment"].ToString();
        txt_comment0.Text = dt_students.Rows[0]["Per00Comment"].ToString();
        hdn_comment1.Value = dt_students.Rows[0]["Per01Comment"].ToString();
        txt_comment1.Text = dt_students.Rows[0]["Per01Comment"].ToString();
        hdn_comment2.Value = dt_students.Rows[0]["Per02Comment"].ToString();
        txt_comment2.Text = dt_students.Rows[0]["Per02Comment"].ToString();
        hdn_comment3.Value = dt_students.Rows[0]["Per03Comment"].ToString();
        txt_comment3.Text = dt_students.Rows[0]["Per03Comment"].ToString();
        hdn_comment4.Value = dt_students.Rows[0]["Per04Comment"].ToString();
        txt_comment4.Text = dt_students.Rows[0]["Per04Comment"].ToString();
        hdn_comment5.Value = dt_students.Rows[0]["Per05Comment"].ToString();
        txt_comment5.Text = dt_students.Rows[0]["Per05Comment"].ToString();
        hdn_comment6.Value = dt_students.Rows[0]["Per06Comment"].ToString();
        txt_comment6.Text = dt_students.Rows[0]["Per06Comment"].ToString();
        hdn_comment7.Value = dt_students.Rows[0]["Per07Comment"].ToString();
        txt_comment7.Text = dt_students.Rows[0]["Per07Comment"].ToString();
        hdn_comment8.Value = dt_students.Rows[0]["Per08Comment"].ToString();
        txt_comment8.Text = dt_students.Rows[0]["Per08Comment"].ToString();
        hdn_comment9.Value = dt_students.Rows[0]["Per09Comment"].ToString();
        txt_comment9.Text = dt_students.Rows[0]["Per09Comment"].ToString();
        txt_gen_comment.Text = dt_students.Rows[0]["GeneralComment"].ToString();

        if (dt_students != null)
        {
            // The name cell is cast straight to string, so that column must hold text; a database
            // null there would throw. The Convert.ToString calls around it turn a null into an
            // empty string instead.
            lbl_actual_student_name.Text = (string)dt_students.Rows[0][3];
            lbl_actual_grade.Text = Convert.ToString(dt_students.Rows[0][4]);
            lbl_actual_student_id.Text = Convert.ToString(dt_students.Rows[0][0]);
            // The reference number is stored both in the page-level pStuRefNum and in
            // hdn_sturefnum, so it is also posted back with the form.
            pStuRefNum = Convert.ToString(dt_students.Rows[0][1]);
            hdn_sturefnum.Value = pStuRefNum;
            lbl_actual_advisor.Text = Convert.ToString(dt_students.Rows[0]["Advisor"]);

            if (rbl_value == "S")
            {
                // The date text comes from lbox_active's selected item, cast to ControlItem to
                // read its Text.
                lbl_actual_date.Text = ((ControlItem)lbox_active.SelectedItem).Text;
                hdn_actual_date.Value = lbl_actual_date.Text;
            }
        }

        // resetAmPmValues runs last, after every period control and hidden field has been filled.
        resetAmPmValues();
    }

    /// <summary>
    /// Puts the form in view-only state. It shows the read-only label and turns off the add button,
    /// every status list, reason and comment, the general comment and pnl_hotline. It only
    /// disables: the load methods set Enabled back to true on the reason and comment of each period
    /// whose status they recognise, so calling a load after this reopens those controls.
    /// </summary>
    protected void DisableForReadOnly()
    {
        lbl_Read_Only.Visible = true;

        btn_add.Enabled = false;

        lbox_ampmAllDay.Enabled = false;
        lbox_ampm0.Enabled = false;
        lbox_ampm1.Enabled = false;
        lbox_ampm2.Enabled = false;
        lbox_ampm3.Enabled = false;
        lbox_ampm4.Enabled = false;
        lbox_ampm5.Enabled = false;
        lbox_ampm6.Enabled = false;
        lbox_ampm7.Enabled = false;
        lbox_ampm8.Enabled = false;
        lbox_ampm9.Enabled = false;

        ddl_reasonAllDay.Enabled = false;
        ddl_reason0.Enabled = false;
        ddl_reason1.Enabled = false;
        ddl_reason2.Enabled = false;
        ddl_reason3.Enabled = false;
        ddl_reason4.Enabled = false;
        ddl_reason5.Enabled = false;
        ddl_reason6.Enabled = false;
        ddl_reason7.Enabled = false;
        ddl_reason8.Enabled = false;
        ddl_reason9.Enabled = false;

        // The _readonly classes are the counterparts of "dropdownlist" and "textbox", which the
        // load methods put back when they re-enable a period.
        ddl_reasonAllDay.CssClass = "dropdownlist_readonly";
        ddl_reason0.CssClass = "dropdownlist_readonly";
        ddl_reason1.CssClass = "dropdownlist_readonly";
        ddl_reason2.CssClass = "dropdownlist_readonly";
        ddl_reason3.CssClass = "dropdownlist_readonly";
        ddl_reason4.CssClass = "dropdownlist_readonly";
        ddl_reason5.CssClass = "dropdownlist_readonly";
        ddl_reason6.CssClass = "dropdownlist_readonly";
        ddl_reason7.CssClass = "dropdownlist_readonly";
        ddl_reason8.CssClass = "dropdownlist_readonly";
        ddl_reason9.CssClass = "dropdownlist_readonly";

        txt_commentAllDay.Enabled = false;
        txt_comment0.Enabled = false;
        txt_comment1.Enabled = false;
        txt_comment2.Enabled = false;
        txt_comment3.Enabled = false;
        txt_comment4.Enabled = false;
        txt_comment5.Enabled = false;
        txt_comment6.Enabled = false;
        txt_comment7.Enabled = false;
        txt_comment8.Enabled = false;
        txt_comment9.Enabled = false;

        txt_commentAllDay.CssClass = "textbox_readonly";
        txt_comment0.CssClass = "textbox_readonly";
        txt_comment1.CssClass = "textbox_readonly";
        txt_comment2.CssClass = "textbox_readonly";
        txt_comment3.CssClass = "textbox_readonly";
        txt_comment4.CssClass = "textbox_readonly";
        txt_comment5.CssClass = "textbox_readonly";
        txt_comment6.CssClass = "textbox_readonly";
        txt_comment7.CssClass = "textbox_readonly";
        txt_comment8.CssClass = "textbox_readonly";
        txt_comment9.CssClass = "textbox_readonly";

        txt_gen_comment.Enabled = false;
        txt_gen_comment.CssClass = "textbox_readonly";

        pnl_hotline.Enabled = false;
    }

    /// <summary>
    /// Main loader for the selected student and day. With a row from getStudentsByDay, it fills
    /// every period as LoadAddStudentsByDay does and also sets the has-comment flag. With no row,
    /// it resets the form to defaults and, depending on the mode, fills the date or the student
    /// header instead.
    /// </summary>
    protected void LoadStudentsByDay()
    {
        string rbl_value = rbl_select.SelectedValue;
        txt_fail.Text = "";
        enableListBoxes();

        txt_search.Text = "";
        txt_find.Text = "";
        // The has-comment label starts hidden on every load and is shown again only when a stored
        // period comment is found, so a flag from the previous student never carries over.
        lbl_has_comment.Style.Add("display", "none");

        RadListBox[] lbox_array = new RadListBox[11];
        lbox_array[0] = lbox_ampmAllDay;
        lbox_array[1] = lbox_ampm0;
        lbox_array[2] = lbox_ampm1;
        lbox_array[3] = lbox_ampm2;
        lbox_array[4] = lbox_ampm3;
        lbox_array[5] = lbox_ampm4;
        lbox_array[6] = lbox_ampm5;
        lbox_array[7] = lbox_ampm6;
        lbox_array[8] = lbox_ampm7;
        lbox_array[9] = lbox_ampm8;
        lbox_array[10] = lbox_ampm9;

        DropDownList[] ddl_array = new DropDownList[11];
        ddl_array[0] = ddl_reasonAllDay;
        ddl_array[1] = ddl_reason0;
        ddl_array[2] = ddl_reason1;
        ddl_array[3] = ddl_reason2;
        ddl_array[4] = ddl_reason3;
        ddl_array[5] = ddl_reason4;
        ddl_array[6] = ddl_reason5;
        ddl_array[7] = ddl_reason6;
        ddl_array[8] = ddl_reason7;
        ddl_array[9] = ddl_reason8;
        ddl_array[10] = ddl_reason9;

        TextBox[] txt_array = new TextBox[11];

        txt_array[0] = txt_commentAllDay;
        txt_array[1] = txt_comment0;
        txt_array[2] = txt_comment1;
        txt_array[3] = txt_comment2;
        txt_array[4] = txt_comment3;
        txt_array[5] = txt_comment4;
        txt_array[6] = txt_comment5;
        txt_array[7] = txt_comment6;
        txt_array[8] = txt_comment7;
        txt_array[9] = txt_comment8;
        txt_array[10] = txt_comment9;

        DataTable dt_students = getStudentsByDay();

        // An empty result is a normal case here and routes to the reset branch below instead of
        // reading Rows[0].
        if (dt_students.Rows.Count > 0)
        {
            // Same column-to-slot mapping as in LoadAddStudentsByDay: columns 5 to 14 drive slots
            // 1 to 10.
            for (int i = 5, j = 1; i < 15; i++, j++)
            {
                switch (dt_students.Rows[0][i].ToString())
                {
                    case "Pres":
                        lbox_array[j].SelectedIndex = 0;
                        ddl_array[j].Enabled = true;
                        ddl_array[j].CssClass = "dropdownlist";
                        txt_array[j].Text = "";
                        txt_array[j].Enabled = true;
                        txt_array[j].CssClass = "textbox";
                        break;
                    case "Abs E":
                        lbox_array[j].SelectedIndex = 1;
                        ddl_array[j].Enabled = true;
                        ddl_array[j].CssClass = "dropdownlist";
                        txt_array[j].Enabled = true;
                        txt_array[j].CssClass = "textbox";
                        break;
                    case "Abs U":
                        lbox_array[j].SelectedIndex = 2;
                        ddl_array[j].Enabled = true;
                        ddl_array[j].CssClass = "dropdownlist";
                        txt_array[j].Enabled = true;
                        txt_array[j].CssClass = "textbox";
                        break;
                    case "Tdy E":
                        lbox_array[j].SelectedIndex = 3;
                        ddl_array[j].Enabled = true;
                        ddl_array[j].CssClass = "dropdownlist";
                        txt_array[j].Enabled = true;
                        txt_array[j].CssClass = "textbox";
                        break;
                    case "Tdy U":
                        lbox_array[j].SelectedIndex = 4;
                        ddl_array[j].Enabled = true;
                        ddl_array[j].CssClass = "dropdownlist";
                        txt_array[j].Enabled = true;
                        txt_array[j].CssClass = "textbox";
                        break;
                    default:
                        break;
                }
            }

            h_lbox_ampm0.Value = Convert.ToString(dt_students.Rows[0]["0_code_desc"]);
            h_lbox_ampm1.Value = Convert.ToString(dt_students.Rows[0]["1_code_desc"]);
            h_lbox_ampm2.Value = Convert.ToString(dt_students.Rows[0]["2_code_desc"]);
            h_lbox_ampm3.Value = Convert.ToString(dt_students.Rows[0]["3_code_desc"]);
            h_lbox_ampm4.Value = Convert.ToString(dt_students.Rows[0]["4_code_desc"]);
            h_lbox_ampm5.Value = Convert.ToString(dt_students.Rows[0]["5_code_desc"]);
            h_lbox_ampm6.Value = Convert.ToString(dt_students.Rows[0]["6_code_desc"]);
            h_lbox_ampm7.Value = Convert.ToString(dt_students.Rows[0]["7_code_desc"]);
            h_lbox_ampm8.Value = Convert.ToString(dt_students.Rows[0]["8_code_desc"]);
            h_lbox_ampm9.Value = Convert.ToString(dt_students.Rows[0]["9_code_desc"]);

            h_ddl_reason0.Value = Convert.ToString(dt_students.Rows[0]["0_reason"]);
            ddl_reason0.SelectedValue = Convert.ToString(dt_students.Rows[0]["0_reason"]);
            if (ddl_reason0.SelectedItem != null)
            {
                ddl_reason0.ToolTip = ddl_reason0.SelectedItem.Text;
            }

            h_ddl_reason1.Value = Convert.ToString(dt_students.Rows[0]["1_reason"]);
            ddl_reason1.SelectedValue = Convert.ToString(dt_students.Rows[0]["1_reason"]);
            if (ddl_reason1.SelectedItem != null)
            {
                ddl_reason1.ToolTip = ddl_reason1.SelectedItem.Text;
            }

            h_ddl_reason2.Value = Convert.ToString(dt_students.Rows[0]["2_reason"]);
            ddl_reason2.SelectedValue = Convert.ToString(dt_students.Rows[0]["2_reason"]);
            if (ddl_reason2.SelectedItem != null)
            {
                ddl_reason2.ToolTip = ddl_reason2.SelectedItem.Text;
            }

            h_ddl_reason3.Value = Convert.ToString(dt_students.Rows[0]["3_reason"]);
            ddl_reason3.SelectedValue = Convert.ToString(dt_students.Rows[0]["3_reason"]);
            if (ddl_reason3.SelectedItem != null)
            {
                ddl_reason3.ToolTip = ddl_reason3.SelectedItem.Text;
            }

            h_ddl_reason4.Value = Convert.ToString(dt_students.Rows[0]["4_reason"]);
            ddl_reason4.SelectedValue = Convert.ToString(dt_students.Rows[0]["4_reason"]);
            if (ddl_reason4.SelectedItem != null)
            {
                ddl_reason4.ToolTip = ddl_reason4.SelectedItem.Text;
            }

            h_ddl_reason5.Value = Convert.ToString(dt_students.Rows[0]["5_reason"]);
            ddl_reason5.SelectedValue = Convert.ToString(dt_students.Rows[0]["5_reason"]);
            if (ddl_reason5.SelectedItem != null)
            {
                ddl_reason5.ToolTip = ddl_reason5.SelectedItem.Text;
            }

            h_ddl_reason6.Value = Convert.ToString(dt_students.Rows[0]["6_reason"]);
            ddl_reason6.SelectedValue = Convert.ToString(dt_students.Rows[0]["6_reason"]);
            if (ddl_reason6.SelectedItem != null)
            {
                ddl_reason6.ToolTip = ddl_reason6.SelectedItem.Text;
            }

            h_ddl_reason7.Value = Convert.ToString(dt_students.Rows[0]["7_reason"]);
            ddl_reason7.SelectedValue = Convert.ToString(dt_students.Rows[0]["7_reason"]);
            if (ddl_reason7.SelectedItem != null)
            {
                ddl_reason7.ToolTip = ddl_reason7.SelectedItem.Text;
            }

            h_ddl_reason8.Value = Convert.ToString(dt_students.Rows[0]["8_reason"]);
            ddl_reason8.SelectedValue = Convert.ToString(dt_students.Rows[0]["8_reason"]);
            if (ddl_reason8.SelectedItem != null)
            {
                ddl_reason8.ToolTip = ddl_reason8.SelectedItem.Text;
            }

            h_ddl_reason9.Value = Convert.ToString(dt_students.Rows[0]["9_reason"]);
            ddl_reason9.SelectedValue = Convert.ToString(dt_students.Rows[0]["9_reason"]);
            if (ddl_reason9.SelectedItem != null)
            {
                ddl_reason9.ToolTip = ddl_reason9.SelectedItem.Text;
            }

            hdn_comment0.Value = dt_students.Rows[0]["Per00Comment"].ToString();
            txt_comment0.Text = dt_students.Rows[0]["Per00Comment"].ToString();
            hdn_comment1.Value = dt_students.Rows[0]["Per01Comment"].ToString();
            txt_comment1.Text = dt_students.Rows[0]["Per01Comment"].ToString();
            hdn_comment2.Value = dt_students.Rows[0]["Per02Comment"].ToString();
            txt_comment2.Text = dt_students.Rows[0]["Per02Comment"].ToString();
            hdn_comment3.Value = dt_students.Rows[0]["Per03Comment"].ToString();
            txt_comment3.Text = dt_students.Rows[0]["Per03Comment"].ToString();
            hdn_comment4.Value = dt_students.Rows[0]["Per04Comment"].ToString();
            txt_comment4.Text = dt_students.Rows[0]["Per04Comment"].ToString();
            hdn_comment5.Value = dt_students.Rows[0]["Per05Comment"].ToString();
            txt_comment5.Text = dt_students.Rows[0]["Per05Comment"].ToString();
            hdn_comment6.Value = dt_students.Rows[0]["Per06Comment"].ToString();
            txt_comment6.Text = dt_students.Rows[0]["Per06Comment"].ToString();
            hdn_comment7.Value = dt_students.Rows[0]["Per07Comment"].ToString();
            txt_comment7.Text = dt_students.Rows[0]["Per07Comment"].ToString();
            hdn_comment8.Value = dt_students.Rows[0]["Per08Comment"].ToString();
            txt_comment8.Text = dt_students.Rows[0]["Per08Comment"].ToString();
            hdn_comment9.Value = dt_students.Rows[0]["Per09Comment"].ToString();
            txt_comment9.Text = dt_students.Rows[0]["Per09Comment"].ToString();
            txt_gen_comment.Text = dt_students.Rows[0]["GeneralComment"].ToString();

            // Only the ten period comments count; the all-day and general comments do not switch
            // the label on. For example, a single note in Per04Comment is enough to show it.
            if (txt_comment0.Text != "" || txt_comment1.Text != "" || txt_comment2.Text != "" || txt_comment3.Text != "" || txt_comment4.Text != "" || txt_comment5.Text != "" || txt_comment6.Text != "" || txt_comment7.Text != "" || txt_comment8.Text != "" || txt_comment9.Text != "")
            {
                lbl_has_comment.Style.Add("display", "inline");
            }

            if (dt_students != null)
            {
                // Here the name, grade and id labels get a leading space, unlike
                // LoadAddStudentsByDay; the advisor label does not.
                lbl_actual_student_name.Text = " " + (string)dt_students.Rows[0][3];
                lbl_actual_grade.Text = " " + Convert.ToString(dt_students.Rows[0][4]);
                lbl_actual_student_id.Text = " " + Convert.ToString(dt_students.Rows[0][0]);
                pStuRefNum = Convert.ToString(dt_students.Rows[0][1]);
                hdn_sturefnum.Value = pStuRefNum;
                lbl_actual_advisor.Text = Convert.ToString(dt_students.Rows[0]["Advisor"]);

                // The date label is filled in modes S, G, A and C, and only when lbox_active has
                // items. In any other mode it keeps its previous text.
                if (rbl_value == "S" || rbl_value == "G" || rbl_value == "A" || rbl_value == "C")
                {
                    if (lbox_active.Items.Count > 0)
                    {
                        lbl_actual_date.Text = ((ControlItem)lbox_active.SelectedItem).Text;
                        hdn_actual_date.Value = lbl_actual_date.Text;
                    }
                }
            }

            resetAmPmValues();
        }
        else
        {
            // No row: slot 0, the all-day list, is set to index 1 and every period list to index
            // 0. Each slot's list, reason and comment are enabled only when lbox_active has at
            // least one item, so an empty list leaves the whole grid switched off.
            for (int i = 0; i < 11; i++)
            {
                if (i == 0)
                {
                    lbox_array[i].SelectedIndex = 1;
                }
                else
                {
                    lbox_array[i].SelectedIndex = 0;
                }

                if (lbox_active.Items.Count > 0)
                {
                    lbox_array[i].Enabled = true;
                    ddl_array[i].Enabled = true;
                    txt_array[i].Enabled = true;
                }
                else
                {
                    lbox_array[i].Enabled = false;
                    ddl_array[i].Enabled = false;
                    txt_array[i].Enabled = false;
                }
            }

            txt_gen_comment.Text = "";

            // Without a row, the date comes straight from lbox_active. When that list is empty,
            // both the label and its hidden copy are blanked so no earlier date is carried over.
            if (rbl_value == "S" || rbl_value == "G" || rbl_value == "A" || rbl_value == "C")
            {
                if (lbox_active.Items.Count > 0)
                {
                    lbl_actual_date.Text = ((ControlItem)lbox_active.SelectedItem).Text;
                    hdn_actual_date.Value = lbl_actual_date.Text;
                }
                else
                {
                    lbl_actual_date.Text = "";
                    hdn_actual_date.Value = "";
                }
            }
            else if (rbl_value == "D")
            {
                // In mode D, the selected value of lbox_active is taken as a student id and looked
                // up on its own. Unlike the row branch, this fills the header from named columns,
                // including DisplayGrade.
                if (lbox_active.Items.Count > 0)
                {
                    string StudentID = lbox_active.SelectedValue;
                    DataTable dt_student = getStudentByStudentID(StudentID);

                    // getStudentByStudentID must return a row for the id, since Rows[0] is read
                    // without a count check.
                    lbl_actual_student_name.Text = " " + (string)dt_student.Rows[0]["FullNameLF"];
                    lbl_actual_grade.Text = " " + Convert.ToString(dt_student.Rows[0]["Grade"]);
                    lbl_actual_grade_display.Text = dt_student.Rows[0]["DisplayGrade"].ToString();
                    lbl_actual_student_id.Text = " " + Convert.ToString(dt_student.Rows[0]["StudentID"]);
                    pStuRefNum = Convert.ToString(dt_student.Rows[0]["StuRefNum"]);
                    hdn_sturefnum.Value = pStuRefNum;
                    lbl_actual_advisor.Text = dt_student.Rows[0]["Advisor"].ToString();
                }
                else
                {
                    // With nothing selected in lbox_active, every header label and both copies of
                    // the reference number are cleared.
                    lbl_actual_student_name.Text = "";
                    lbl_actual_grade.Text = "";
                    lbl_actual_grade_display.Text = "";
                    lbl_actual_student_id.Text = "";
                    pStuRefNum = "";
                    hdn_sturefnum.Value = "";
                    lbl_actual_advisor.Text = "";
                }
            }

            // Each reset is guarded on Visible and on the list having items, so hidden or empty
            // drop-downs are left untouched; otherwise the first item becomes the selection.
            if (ddl_reason0.Visible == true && ddl_reason0.Items.Count > 0)
            {
                ddl_reason0.SelectedIndex = 0;
            }

            if (ddl_reason1.Visible == true && ddl_reason1.Items.Count > 0)
            {
                ddl_reason1.SelectedIndex = 0;
            }

            if (ddl_reason2.Visible == true && ddl_reason2.Items.Count > 0)
            {
                ddl_reason2.SelectedIndex = 0;
            }

            if (ddl_reason3.Visible == true && ddl_reason3.Items.Count > 0)
            {
                ddl_reason3.SelectedIndex = 0;
            }

            if (ddl_reason4.Visible == true && ddl_reason4.Items.Count > 0)
            {
                ddl_reason4.SelectedIndex = 0;
            }

            if (ddl_reason5.Visible == true && ddl_reason5.Items.Count > 0)
            {
                ddl_reason5.SelectedIndex = 0;
            }

            if (ddl_reason6.Visible == true && ddl_reason6.Items.Count > 0)
            {
                ddl_reason6.SelectedIndex = 0;
            }

            if (ddl_reason7.Visible == true && ddl_reason7.Items.Count > 0)
            {
                ddl_reason7.SelectedIndex = 0;
            }

            if (ddl_reason8.Visible == true && ddl_reason8.Items.Count > 0)
            {
                ddl_reason8.SelectedIndex = 0;
            }

            if (ddl_reason9.Visible == true && ddl_reason9.Items.Count > 0)
            {
                ddl_reason9.SelectedIndex = 0;
            }

            // Comment boxes are cleared only when visible, so a hidden box keeps its text.
            if (txt_comment0.Visible == true)
            {
                txt_comment0.Text = "";
            }

            if (txt_comment1.Visible == true)
            {
                txt_comment1.Text = "";
            }

            if (txt_comment2.Visible == true)
            {
                txt_comment2.Text = "";
            }

            if (txt_comment3.Visible == true)
            {
                txt_comment3.Text = "";
            }

            if (txt_comment4.Visible == true)
            {
                txt_comment4.Text = "";
            }

            if (txt_comment5.Visible == true)
            {
                txt_comment5.Text = "";
            }

            if (txt_comment6.Visible == true)
            {
                txt_comment6.Text = "";
            }

            if (txt_comment7.Visible == true)
            {
                txt_comment7.Text = "";
            }

            if (txt_comment8.Visible == true)
            {
                txt_comment8.Text = "";
            }

            if (txt_comment9.Visible == true)
            {
                txt_comment9.Text = "";
            }

            // The all-day reason and comment are reset last, with the same visibility guards as
            // the periods.
            if (ddl_reasonAllDay.Visible == true && ddl_reasonAllDay.Items.Count > 0)
            {
                ddl_reasonAllDay.SelectedIndex = 0;
            }

            if (txt_commentAllDay.Visible == true)
            {
                txt_commentAllDay.Text = "";
            }

            // Called only after every reset in this branch, so it sees the controls in their
            // cleared state; the row branch writes the hidden fields directly instead.
            SyncHiddenFieldsFromControls();

            // The general comment was already emptied above; with no items in lbox_active it is
            // also locked with the read-only style.
            if (lbox_active.Items.Count <= 0)
            {
                txt_gen_comment.Enabled = false;
                txt_gen_comment.CssClass = "textbox_readonly";
            }
        }

    }

    /// <summary>
    /// Reloads the form when another entry is picked in lbox_active. The selected value is saved
    /// before LoadStudentsByDay and set again after it, so the same item stays selected. The
    /// all-day list is first cleared with index -1, meaning no selection, and the row branch of the
    /// load leaves it that way. Both update panels are refreshed so the list and the data area
    /// re-render together.
    /// </summary>
    protected void lbox_student_day_SelectedIndexChanged(object sender, EventArgs e)
    {
        string item_value = lbox_active.SelectedValue;
        lbox_ampmAllDay.SelectedIndex = -1;

        LoadStudentsByDay();
        lbox_active.SelectedValue = item_value;

        UpdatePanelActive.Update();
        UpdatePanelData.Update();
    }

    /// <summary>
    /// pGradeFrom and pGradeTo take each item's Text, not its Value. For example, picking 9 and 12
    /// sets the label to " 9 to 12". GetStudentsInGradesCount runs only after both fields are set,
    /// and then just the data panel is refreshed.
    /// </summary>
    protected void ddl_grades_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        pGradeFrom = ddl_grade_from.SelectedItem.Text;
        pGradeTo = ddl_grade_to.SelectedItem.Text;

        lbl_student_grades_data.Text = " " + pGradeFrom + " to " + pGradeTo;

        GetStudentsInGradesCount();
        UpdatePanelData.Update();
    }

    protected void ddl_activities_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // pActivitySeqID takes the drop-down's Value while the label shows its Text, and
        // GetStudentsInActivityCount runs after the field is set.
        pActivitySeqID = ddl_activities.SelectedValue;

        lbl_student_activity_data.Text = " " + ddl_activities.SelectedItem.Text;

        GetStudentsInActivityCount();
        UpdatePanelData.Update();
    }

    protected void lbox_search_from_SelectedIndexChanged(object sender, EventArgs e)
    {
        // In mode G the grade lists are rebuilt by LoadGrades, so the current selections are saved
        // first to be put back afterwards.
        if (rbl_select.SelectedValue == "G")
        {
            string holdGradeFrom = ddl_grade_from.SelectedValue;
            string holdGradeTo = ddl_grade_to.SelectedValue;

            LoadGrades();

            // Both saved values must still exist in the rebuilt lists. If either is missing,
            // neither is restored: the lists keep whatever LoadGrades selected, and the label and
            // count are not recomputed.
            if (ddl_grade_from.Items.FindByValue(holdGradeFrom) != null && ddl_grade_to.Items.FindByValue(holdGradeTo) != null)
            {
                ddl_grade_from.SelectedValue = holdGradeFrom;
                ddl_grade_to.SelectedValue = holdGradeTo;

                pGradeFrom = ddl_grade_from.SelectedItem.Text;
                pGradeTo = ddl_grade_to.SelectedItem.Text;

                lbl_student_grades_data.Text = " " + pGradeFrom + " to " + pGradeTo;

                GetStudentsInGradesCount();
            }

            // The data panel is refreshed only in mode G.
            UpdatePanelData.Update();
        }

        // In every mode, the has-comment flag is hidden and btn_add is enabled again, undoing that
        // part of DisableForReadOnly; then the active panel is refreshed.
        lbl_has_comment.Style.Add("display", "none");
        btn_add.Enabled = true;
        UpdatePanelActive.Update();
    }
}
