/*
 * Manages an attendance editing page with ten period rows and one "all day" row, each holding an
 * AM/PM listbox, a reason dropdown and a comment textbox. Selection handlers keep these rows in
 * step. The two handlers that react to the AM/PM boxes move the entry selected in lbox_active over
 * to lbox_search_from once every period box and period reason is back at its first item or
 * unselected. The load methods bind lbox_search_from and lbox_active to days or students,
 * depending on the rbl_select mode ("S" picks a student in lbox_select_search, "D" picks a day).
 * The SQL getters build the attendance queries from those selections, and
 * SyncHiddenFieldsFromControls copies the period row values into hidden fields.
 */
using TelmeLio;
using PrireTia;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;


public partial class edit_period_attendance : System.Web.UI.Page
{
    #region Events
    #region Ampm and Period listboxs

    /// <summary>
    /// Array slot 0 holds the all-day control and slots 1 to 10 hold the controls for periods 0 to
    /// 9, so slot x is period x-1. When the all-day box has an item past its first, each period box
    /// is set to the all-day index minus one. For example, all-day index 3 puts every period box at
    /// index 2. All reasons take the value "0" and all comments are emptied.
    /// </summary>
    protected void lbox_AmPmAllDay_SelectedIndexChanged(object sender, EventArgs e)
    {
        // this is going to set the apm listboxs if all is selected
        RadListBox[] lboxList = new RadListBox[11];
        lboxList[0] = lbox_ampmAllDay;
        lboxList[1] = lbox_ampm0;
        lboxList[2] = lbox_ampm1;
        lboxList[3] = lbox_ampm2;
        lboxList[4] = lbox_ampm3;
        lboxList[5] = lbox_ampm4;
        lboxList[6] = lbox_ampm5;
        lboxList[7] = lbox_ampm6;
        lboxList[8] = lbox_ampm7;
        lboxList[9] = lbox_ampm8;
        lboxList[10] = lbox_ampm9;

        // Reason dropdowns use the same slot layout as lboxList: slot 0 is all day and slot x is
        // period x-1.
        DropDownList[] ddlList = new DropDownList[11];
        ddlList[0] = ddl_reasonAllDay;
        ddlList[1] = ddl_reason0;
        ddlList[2] = ddl_reason1;
        ddlList[3] = ddl_reason2;
        ddlList[4] = ddl_reason3;
        ddlList[5] = ddl_reason4;
        ddlList[6] = ddl_reason5;
        ddlList[7] = ddl_reason6;
        ddlList[8] = ddl_reason7;
        ddlList[9] = ddl_reason8;
        ddlList[10] = ddl_reason9;

        // Comment textboxes use the same slot layout as lboxList and ddlList.
        TextBox[] txtList = new TextBox[11];
        txtList[0] = txt_commentAllDay;
        txtList[1] = txt_comment0;
        txtList[2] = txt_comment1;
        txtList[3] = txt_comment2;
        txtList[4] = txt_comment3;
        txtList[5] = txt_comment4;
        txtList[6] = txt_comment5;
        txtList[7] = txt_comment6;
        txtList[8] = txt_comment7;
        txtList[9] = txt_comment8;
        txtList[10] = txt_comment9;


        // only do this if the"All Day" notation is selected
        if (lbox_ampmAllDay.SelectedIndex > 0)
        {
            // enable it
            ddlList[0].Enabled = true;
            ddlList[0].CssClass = "dropdownlist";
            // The all-day reason is reset to "0" before the loop so that each period copies "0"
            // from it in the lines below.
            ddlList[0].SelectedValue = "0";
            txtList[0].Enabled = true;
            txtList[0].CssClass = "textbox";
            txtList[0].Text = "";

            // now for each...set the correct listbox value
            for (int x = 1; x < 11; x++)
            {
                // set the value
                lboxList[x].SelectedIndex = lboxList[0].SelectedIndex - 1;
              
                // enable that reason
                ddlList[x].Enabled = true;
                ddlList[x].CssClass = "dropdownlist";
                // This copies ddlList[0], which was just set to "0", so every period reason ends
                // up with value "0".
                ddlList[x].SelectedValue = ddlList[0].SelectedValue;
                txtList[x].Enabled = true;
                txtList[x].CssClass = "textbox";
                txtList[x].Text = "";        
            }

            // if all the options are set...remove the student
            if (lboxList[1].SelectedIndex <= 0 && lboxList[2].SelectedIndex <= 0 && lboxList[3].SelectedIndex <= 0 && lboxList[4].SelectedIndex <= 0 && lboxList[5].SelectedIndex <= 0 && lboxList[6].SelectedIndex <= 0 && lboxList[7].SelectedIndex <= 0 && lboxList[8].SelectedIndex <= 0 && lboxList[9].SelectedIndex <= 0 && lboxList[10].SelectedIndex <= 0
                           && ddlList[1].SelectedIndex <= 0 && ddlList[2].SelectedIndex <= 0 && ddlList[3].SelectedIndex <= 0 && ddlList[4].SelectedIndex <= 0 && ddlList[5].SelectedIndex <= 0 && ddlList[6].SelectedIndex <= 0 && ddlList[7].SelectedIndex <= 0 && ddlList[8].SelectedIndex <= 0 && ddlList[9].SelectedIndex <= 0 && ddlList[10].SelectedIndex <= 0
                          )
            {
                // Only reached when every period box is at index 0 or below, which here means an
                // all-day index of 1, and every period reason is at index 0 or unselected.
                // lbox_active must have a selected item, because Items[active_index] is read with
                // that index.
                int active_index = lbox_active.SelectedIndex;
                RadListBoxItem selectedItem = lbox_active.Items[active_index];
                // The item is taken out of the active collection first and only then added to the
                // search list.
                lbox_active.Items.Remove(selectedItem);

                // now add it to the list of student
                lbox_search_from.SelectedIndex = -1;
                // Clearing the search list selection first means the re-added item does not join
                // an existing selection.
                lbox_search_from.Items.Add(selectedItem);

                // set the index for the remaining student
                int active_count = lbox_active.Items.Count;
                if (active_count > 0)
                {
                    // Worked example: with 5 entries and index 4 selected, 4 are left after
                    // removal, so 4 equals the count and selection moves back to index 3. With
                    // index 2 selected, index 2 now holds the entry that followed the removed one.
                    if (active_index == active_count)
                    {
                        lbox_active.SelectedIndex = active_index - 1;
                    }
                    else
                    {
                        lbox_active.SelectedIndex = active_index;
                    }
                }
                else
                {
                    // Nothing is left in the active list, so no selection is kept.
                    lbox_active.SelectedIndex = -1;
                }
                // The all-day choice is dropped so the next entry does not start with it applied.
                lbox_ampmAllDay.SelectedIndex = -1;

                // RelaodThePage
                LoadStudentsByDay();
                // The active panel is refreshed only when an entry was moved, while the data panel
                // below is refreshed on every path.
                UpdatePanelActive.Update();
            }
        }
        else
        { 
            // then nothing should be set the way it was
            resetDataFromHidden();
        }
        UpdatePanelData.Update();
    }

    /// <summary>
    /// Recomputes the enabled state and CSS class of the reason and comment controls after a
    /// change. The all-day pair is editable only when the all-day box is past its first item and
    /// lbox_active has entries; otherwise it gets the readonly classes. The loop only ever enables
    /// controls. Any row whose box is at index 0 becomes editable, and rows at other indexes keep
    /// their current state.
    /// </summary>
    protected void resetAmPmValues()
    {
        // this is going to set the apm listboxs if all is selected
        RadListBox[] lboxList = new RadListBox[11];
        lboxList[0] = lbox_ampmAllDay;
        lboxList[1] = lbox_ampm0;
        lboxList[2] = lbox_ampm1;
        lboxList[3] = lbox_ampm2;
        lboxList[4] = lbox_ampm3;
        lboxList[5] = lbox_ampm4;
        lboxList[6] = lbox_ampm5;
        lboxList[7] = lbox_ampm6;
        lboxList[8] = lbox_ampm7;
        lboxList[9] = lbox_ampm8;
        lboxList[10] = lbox_ampm9;

        DropDownList[] ddlList = new DropDownList[11];
        ddlList[0] = ddl_reasonAllDay;
        ddlList[1] = ddl_reason0;
        ddlList[2] = ddl_reason1;
        ddlList[3] = ddl_reason2;
        ddlList[4] = ddl_reason3;
        ddlList[5] = ddl_reason4;
        ddlList[6] = ddl_reason5;
        ddlList[7] = ddl_reason6;
        ddlList[8] = ddl_reason7;
        ddlList[9] = ddl_reason8;
        ddlList[10] = ddl_reason9;

        TextBox[] txtList = new TextBox[11];
        txtList[0] = txt_commentAllDay;
        txtList[1] = txt_comment0;
        txtList[2] = txt_comment1;
        txtList[3] = txt_comment2;
        txtList[4] = txt_comment3;
        txtList[5] = txt_comment4;
        txtList[6] = txt_comment5;
        txtList[7] = txt_comment6;
        txtList[8] = txt_comment7;
        txtList[9] = txt_comment8;
        txtList[10] = txt_comment9;


        // only do this if the"All Day" notation is selected
        if (lbox_ampmAllDay.SelectedIndex > 0 && (lbox_active.Items.Count > 0))
        {
            // enable it
            ddlList[0].Enabled = true;
            ddlList[0].CssClass = "dropdownlist";
            txtList[0].Enabled = true;
            txtList[0].CssClass = "textbox";
        }
        else
        {
            ddlList[0].Enabled = false;
            ddlList[0].CssClass = "dropdownlist_readonly";
            txtList[0].Enabled = false;
            txtList[0].CssClass = "textbox_readonly";
        }

        // The loop starts at 0, so an all-day box at index 0 re-enables the all-day pair even
        // after the else branch above made it readonly.
        for (int x = 0; x < 11; x++)
        {
            if (lboxList[x].SelectedIndex == 0)
            {
                // enable that reason
                ddlList[x].Enabled = true;
                ddlList[x].CssClass = "dropdownlist";
                txtList[x].Enabled = true;
                txtList[x].CssClass = "textbox";
            }
        }
        // reset these
        lboxList[0].SelectedIndex = lbox_ampmAllDay.SelectedIndex;
        // Whichever branch ran, the all-day reason ends at "0" and its comment ends empty.
        ddlList[0].SelectedValue = "0";
        txtList[0].Text = "";
    }

    /// <summary>
    /// Finds the position of an item by its display text, using the items of lbox_ampm2 as the
    /// sample list. The match is exact string equality. The first hit is returned, and 0 is
    /// returned when nothing matches, so "not found" reads the same as a match on the first item.
    /// For example, text equal to the third item returns 2.
    /// </summary>
    protected int getAmPmIndex(String textVal)
    {
        // going to try to determine the index for the master dropdown from a sample
        int index_value = 0;
        // The item count is read once, and the loop breaks at the first match.
        int item_count = lbox_ampm2.Items.Count;
        for (int x = 0; x < item_count; x++)
        {
            if (textVal == lbox_ampm2.Items[x].Text)
            {
                index_value = x;
                break;
            }
        }
        return index_value;
    }

    /// <summary>
    /// Handles changes to any period AM/PM box. Comparing against sender tells apart the box the
    /// user changed from the other rows. Both branches of the loop enable every period reason and
    /// comment. Only the box that raised the event, and only when it is at index 0, has its reason
    /// reset to "0" and its comment emptied. Any period box not at index 0, including -1 for
    /// unselected, clears the all-day choice back to index 0.
    /// </summary>
    protected void lbox_AmPmPeriod_SelectedIndexChanged(object sender, EventArgs e)
    {
        RadListBox[] lboxList = new RadListBox[11];
        lboxList[0] = lbox_ampmAllDay;
        lboxList[1] = lbox_ampm0;
        lboxList[2] = lbox_ampm1;
        lboxList[3] = lbox_ampm2;
        lboxList[4] = lbox_ampm3;
        lboxList[5] = lbox_ampm4;
        lboxList[6] = lbox_ampm5;
        lboxList[7] = lbox_ampm6;
        lboxList[8] = lbox_ampm7;
        lboxList[9] = lbox_ampm8;
        lboxList[10] = lbox_ampm9;

        DropDownList[] ddlList = new DropDownList[11];
        ddlList[0] = ddl_reasonAllDay;
        ddlList[1] = ddl_reason0;
        ddlList[2] = ddl_reason1;
        ddlList[3] = ddl_reason2;
        ddlList[4] = ddl_reason3;
        ddlList[5] = ddl_reason4;
        ddlList[6] = ddl_reason5;
        ddlList[7] = ddl_reason6;
        ddlList[8] = ddl_reason7;
        ddlList[9] = ddl_reason8;
        ddlList[10] = ddl_reason9;

        TextBox[] txtList = new TextBox[11];
        txtList[0] = txt_commentAllDay;
        txtList[1] = txt_comment0;
        txtList[2] = txt_comment1;
        txtList[3] = txt_comment2;
        txtList[4] = txt_comment3;
        txtList[5] = txt_comment4;
        txtList[6] = txt_comment5;
        txtList[7] = txt_comment6;
        txtList[8] = txt_comment7;
        txtList[9] = txt_comment8;
        txtList[10] = txt_comment9;

        // now do the individual listboxes
        Boolean allDayIsSet = false;
        // Slots 1 to 10 are the period rows. Slot 0 (all day) is handled after the loop.
        for (int x = 1; x < 11; x++)
        {
            if (lboxList[x].SelectedIndex == 0)
            {
                // only set this if the sender is the period lbox, and not an all day change
                if (lboxList[x] == sender)
                {
                    // This is a reference comparison, so only the row the user just changed loses
                    // its reason and comment. Rows that are merely at index 0 keep theirs.
                    ddlList[x].SelectedValue = "0";
                    txtList[x].Text = "";
                }
               
                // enable that reason
                ddlList[x].Enabled = true;
                ddlList[x].CssClass = "dropdownlist";
                txtList[x].Enabled = true;
                txtList[x].CssClass = "textbox";
            }
            else
            {
                ddlList[x].Enabled = true;
                ddlList[x].CssClass = "dropdownlist";
                txtList[x].Enabled = true;
                txtList[x].CssClass = "textbox";
                // SelectedIndex -1 also lands in this branch, so an unselected period box counts
                // as set here.
                allDayIsSet = true;
            }
        }
        if (allDayIsSet)
        {
            // if one is set...then no whole day option
            lboxList[0].SelectedIndex = 0;
            // Once a single period differs from index 0, the all-day row is put back to its first
            // item and its reason and comment are cleared.
            ddlList[0].Enabled = true;
            ddlList[0].CssClass = "dropdownlist";
            ddlList[0].SelectedValue = "0";
            txtList[0].Enabled = true;
            txtList[0].CssClass = "textbox";
            txtList[0].Text = "";
        }

        // do this last after the logic is all worked out
        if (lboxList[1].SelectedIndex <= 0 && lboxList[2].SelectedIndex <= 0 && lboxList[3].SelectedIndex <= 0 && lboxList[4].SelectedIndex <= 0 && lboxList[5].SelectedIndex <= 0 && lboxList[6].SelectedIndex <= 0 && lboxList[7].SelectedIndex <= 0 && lboxList[8].SelectedIndex <= 0 && lboxList[9].SelectedIndex <= 0 && lboxList[10].SelectedIndex <= 0
                                         && ddlList[1].SelectedIndex <= 0 && ddlList[2].SelectedIndex <= 0 && ddlList[3].SelectedIndex <= 0 && ddlList[4].SelectedIndex <= 0 && ddlList[5].SelectedIndex <= 0 && ddlList[6].SelectedIndex <= 0 && ddlList[7].SelectedIndex <= 0 && ddlList[8].SelectedIndex <= 0 && ddlList[9].SelectedIndex <= 0 && ddlList[10].SelectedIndex <= 0
                      )
        {
            // option to disable the student 
            // You have to remove the item from RadListBoxItemCollection before add.
            
            // first get the active count
            int active_index =  lbox_active.SelectedIndex;
            // Same rule as in the all-day handler: this runs only when all ten period boxes and
            // reasons are at index 0 or below, and lbox_active must have a selected entry here.
            RadListBoxItem selectedItem = lbox_active.Items[active_index];
            lbox_active.Items.Remove(selectedItem);

            // now add it to the list of student
            lbox_search_from.SelectedIndex = -1;
            // The moved entry goes to the end of lbox_search_from, not into sorted position.
            lbox_search_from.Items.Add(selectedItem);
            
            // set the index for the remaining student
            int active_count = lbox_active.Items.Count;
            if (active_count > 0)
            {
                // Same selection rule as above: removing the last entry steps back one, otherwise
                // the same index now points at the following entry.
                if (active_index == active_count)
                {
                    lbox_active.SelectedIndex = active_index - 1;
                }
                else
                {
                    lbox_active.SelectedIndex = active_index;
                }
            }
            else
            {
                lbox_active.SelectedIndex = -1;
            }
            // Clearing the all-day box keeps the next entry from starting with an all-day choice.
            lbox_ampmAllDay.SelectedIndex = -1;

            // RelaodThePage
            LoadStudentsByDay();
            UpdatePanelActive.Update();
        }
        // The data panel is refreshed on every path, whether or not an entry was moved.
        UpdatePanelData.Update();
    }


    #endregion
    #endregion


    #region Listboxes and Load Methods
    /// <summary>
    /// Fills lbox_search_from with days and selects the day closest to today. Modes "S" and "D"
    /// take the days tied to the selection in lbox_select_search. Every other mode lists all days
    /// for the current building and the session year. After binding, the closest day number is
    /// selected if present; otherwise the next ten day numbers are tried in turn.
    /// </summary>
    protected void LoadInActiveDays(string selected)
    {
        // all button for now just days, all button also but only days that have students attached to the system
        DataTable activeList = new DataTable();
        int results;
        string pCurrentSQLYear;

        if (selected == "S" || selected == "D")
        {
            activeList = getInactiveDayByStudents(lbox_select_search.SelectedValue);
        }
        else
        {
            // The building number comes from the license specs and must parse as an int, or
            // Convert.ToInt32 throws.
            int building_num = Convert.ToInt32(BririVio.Lic_Specs.CurrentBuildingSpecs().lic_Number);

            // The session must hold "currentSQLYear", because ToString is called on it directly.
            pCurrentSQLYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
            
            activeList = PrireTia.Common.LoadDaysByBuilding(building_num, pCurrentSQLYear);
        }

        lbox_search_from.DataSource = activeList;
        // Items are cleared before DataBind so bound rows replace the earlier list instead of
        // being appended to it.
        lbox_search_from.Items.Clear();
        lbox_search_from.DataTextField = "Day";
        // Inactive days are keyed on the "DayNumber" column, while LoadActiveDays uses "DayNum".
        lbox_search_from.DataValueField = "DayNumber";
        lbox_search_from.DataBind();

        // Today's date is passed as month/day/year with no zero padding, for example a month of 3
        // and a day of 7 give "3/7/" followed by the year.
        results = PrireTia.Common.FindClosestDayNumber(DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString(), false);
        // A result of 0 is treated as day 1.
        if (results == 0)
        {
            results = 1;
        }

        // list through these items and select the closest day
        foreach (RadListBoxItem node in lbox_search_from.Items)
        {
            // Values are compared as strings, so day 12 matches only the value "12".
            if (node.Value == results.ToString())
            {
                lbox_search_from.SelectedValue = results.ToString();
                lbox_search_from.Focus();
                return;
            }
            else if (lbox_search_from.Items[lbox_search_from.Items.Count - 1] == node)
            {
                // Only reached on the last item when nothing matched. Worked example: closest day
                // 12 and a list of 10, 11 and 14 means trying 13, which fails, then 14, which is
                // selected. At most ten numbers past the start are tried.
                for (int q = 0; q < 10; q++)
                {
                    results += 1;
                    lbox_search_from.SelectedValue = results.ToString();

                    // A try counts as successful when SelectedValue reads back non-empty after the
                    // assignment.
                    if (lbox_search_from.SelectedValue != "")
                    {
                        lbox_search_from.Focus();
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Rebinds lbox_active with days. A new data source is set only in modes "S" and "D"; other
    /// modes call DataBind on the source already attached. Selection goes to the item whose value
    /// equals pSeletedActive, and otherwise to the last item.
    /// </summary>
    protected void LoadActiveDays(string selected)
    {
        // I don't think this one should ever default
        if (selected == "S" || selected == "D")
        {
            DataTable activeList = getActiveDayByStudents(lbox_select_search.SelectedValue);
            lbox_active.DataSource = activeList;
        }

        // The old items are cleared before binding so the list shows only the fresh rows.
        lbox_active.Items.Clear();
        lbox_active.DataTextField = "Day";
        lbox_active.DataValueField = "DayNum";
        lbox_active.DataBind();
        // I want to default to the last day just to force the user to choose
        if (lbox_active.Items.Count > 0)
        {
            // Each non-matching item re-selects the last entry, so the outcome is either the
            // pSeletedActive match, which returns at once, or the last entry.
            foreach (RadListBoxItem node in lbox_active.Items)
            {
                // find the item with the selected year...and select it
                if (node.Value == pSeletedActive)
                {
                    lbox_active.SelectedValue = pSeletedActive;
                    return;
                }
                else
                {
                    // select the last one
                    lbox_active.SelectedIndex = lbox_active.Items.Count - 1;
                }
            }
        }
    }

    /// <summary>
    /// Binds lbox_search_from to the students not yet active on the day chosen in
    /// lbox_select_search and selects the first one when any rows come back.
    /// </summary>
    protected void LoadInActiveStudents()
    {
        DataTable pList = getInActiveStudentsByDay(lbox_select_search.SelectedValue);
        lbox_search_from.DataSource = pList;
        lbox_search_from.Items.Clear();
        lbox_search_from.DataTextField = "FullNameLF";
        lbox_search_from.DataValueField = "StudentID";
        lbox_search_from.DataBind();

        if (pList.Rows.Count > 0)
        {
            // A selection here lets lbox_student_names_SelectedIndexChanged enable btn_add
            // afterwards.
            lbox_search_from.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Binds lbox_active to the students active on the chosen day and selects the one matching
    /// pSeletedActive, or else the first. LoadStudentInfo runs last, so it sees the list already
    /// bound and a selection already made.
    /// </summary>
    protected void LoadActiveStudents()
    {
        DataTable activeList = getActiveStudentsByDay(lbox_select_search.SelectedValue);
        lbox_active.DataSource = activeList;
        lbox_active.Items.Clear();
        lbox_active.DataTextField = "FullNameLF";
        lbox_active.DataValueField = "StudentID";
        lbox_active.DataBind();
        // default to the first student
        if (lbox_active.Items.Count > 0)
        {
            // A match breaks out of the loop with pSeletedActive selected. Every miss before it
            // sets index 0, which stays if no match turns up.
            foreach (RadListBoxItem node in lbox_active.Items)
            {
                // find the item with the selected value...and select it
                if (node.Value == pSeletedActive)
                {
                    lbox_active.SelectedValue = pSeletedActive;
                    break;
                }
                else
                {
                    // select the first one
                    lbox_active.SelectedIndex = 0;
                }
            }
        }
        // Called after selection so the details shown belong to the chosen student.
        LoadStudentInfo();
    }

    /// <summary>
    /// Binds lbox_search_from to every student for the chosen day, using the "FullName" column for
    /// display. No selection is set.
    /// </summary>
    protected void LoadAllStudentsForDays()
    {
        // drop down student select
        DataTable pAllStudents = getAllStudentsByDay(lbox_select_search.SelectedValue);
        lbox_search_from.DataTextField = "FullName";
        lbox_search_from.DataValueField = "StudentID";
        lbox_search_from.DataSource = pAllStudents;
        lbox_search_from.DataBind();
    }
    #endregion

    #region Control Events

    /// <summary>
    /// Reloads the page lists after a pick in lbox_select_search, depending on the rbl_select mode.
    /// Student mode loads that student's days, and day mode loads that day's students, submissions
    /// and date label. Every mode then sets btn_add from the search list selection, locks the page
    /// when editing is not allowed, and refreshes both panels.
    /// </summary>
    protected void lbox_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        String pSelApply = rbl_select.SelectedValue.ToString();
        switch (pSelApply)
        {
            case "S":
                // on load
                ResetStudentInfo();
                // ResetStudentInfo runs before LoadStudentInfo so leftover values from the
                // previous student are cleared first.
                LoadStudentInfo();
                LoadActiveDays(pSelApply);
                LoadInActiveDays(pSelApply);

                // The day lists are bound before this reload.
                LoadStudentsByDay();
                lbox_select_search.Focus();
                break;

            case "D":
                // on day load
                ResetStudentInfo();
                LoadActiveStudents();
                LoadInActiveStudents();
                LoadStudentsByDay();
                // Day mode needs an item selected in lbox_select_search, because its Text is read
                // here without a null check.
                lbl_actual_date.Text = lbox_select_search.SelectedItem.Text;
                // The hidden field keeps a copy of the displayed day text.
                hdn_actual_date.Value = lbl_actual_date.Text;
                LoadSubmissionsList();
                break;

            case "G":
                break;

            case "A":
                // For now...I don't have any reports
                break;
        }

        // The add button is enabled only while lbox_search_from has a selection.
        if (lbox_search_from.SelectedIndex > -1)
        {
            // reactivate the plus button
            btn_add.Enabled = true;
        }
        else
        {
            btn_add.Enabled = false;
        }

        // Readonly reset for safety
        if (!edit_allowed)
        {
            // Runs after every mode branch so anything those branches enabled is locked again in
            // read-only mode.
            DisableForReadOnly();
        }

        UpdatePanelActive.Update();
        UpdatePanelData.Update();
    }
    #endregion

    #region SQL Gets
    //------------------------------------------------------------------------------------------------
    protected DataTable getAddStudentsByDay()
    {
        // this is going to pull back the all student that have data _ to add _ for that day (student is active already
        // or for that student all days in the year
         string pCodeTableName = "static_attendanceampmcodes";
        // annual period attendance     
        string pPeriodTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");

        // annual reasons
        string pReasonTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");

        // annual students table
        string aStudentsTable = SqlTableDefinitions.GetAYearTablename("Students");

        // anual DayNames table
        string aDayNames = SqlTableDefinitions.GetAYearTablename("DayNames");

        // anual teachers table
        string aTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        
        // local variables
        string pSelectedDay = "";
        string pSelectedStudent = "";
        string pSelRadioValue = rbl_select.SelectedValue;
        // Modes "S", "G", "A" and "C" take the day from lbox_search_from and the student from
        // lbox_select_search. Every other mode, such as "D", takes them the other way round.
        if (pSelRadioValue == "S" || pSelRadioValue == "G" || pSelRadioValue == "A" || pSelRadioValue == "C")
        {
            pSelectedDay = lbox_search_from.SelectedValue;
            pSelectedStudent = lbox_select_search.SelectedValue;
        }
        else
        {
            pSelectedDay = lbox_select_search.SelectedValue;
            pSelectedStudent = lbox_search_from.SelectedValue;
        }




        // Students are left-joined to period attendance with the day and the student inside the ON
        // clause, so other students get null period columns. The WHERE clause then drops them,
        // because comparisons with null are not true. Aliases x1 to x10 and res1 to res10 map to
        // periods 00 to 09, and their columns are named 0_ to 9_. A row is kept if any period code
        // is non-zero or any period comment is not null. Non-numeric selections become NULL
        // through ToSqlNumber, so nothing joins and the result is empty.
        string fetchData = 
            "SELECT s.StudentID " +
                ", s.StuRefNum " +
                ",d.DayNumber " +
                ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '') )   AS FullNameLF "+
                ", Grade " +
                ", x1.AmPmDescription AS 0_code_desc , x2.AmPmDescription AS 1_code_desc" +
                ", x3.AmPmDescription AS 2_code_desc , x4.AmPmDescription AS 3_code_desc" +
                ", x5.AmPmDescription AS 4_code_desc , x6.AmPmDescription AS 5_code_desc" +
                ", x7.AmPmDescription AS 6_code_desc , x8.AmPmDescription AS 7_code_desc" +
                ", x9.AmPmDescription AS 8_code_desc , x10.AmPmDescription AS 9_code_desc" +

                ", res1.LineNumber AS 0_reason, res2.LineNumber AS 1_reason" +
                ", res3.LineNumber AS 2_reason , res4.LineNumber AS 3_reason" +
                ", res5.LineNumber AS 4_reason , res6.LineNumber AS 5_reason" +
                ", res7.LineNumber AS 6_reason , res8.LineNumber AS 7_reason" +
                ", res9.LineNumber AS 8_reason , res10.LineNumber AS 9_reason" +

                ", a.Per00Comment, a.Per01Comment" +
                ", a.Per02Comment, a.Per03Comment , a.Per04Comment" +
                ", a.Per05Comment, a.Per06Comment , a.Per07Comment" +
                ", a.Per08Comment, a.Per09Comment" +


                ",t.Teacher AS Advisor" +
                ",a.GeneralComment" +
" FROM " + aStudentsTable + " s " +
"  LEFT JOIN " + pPeriodTablename + " a ON a.StuRefNum = s.StuRefNum AND a.DayNum = " + ToSqlNumber(pSelectedDay) + " AND s.StudentID = " + ToSqlNumber(pSelectedStudent) +
"   LEFT JOIN " + aTeachers + " t ON s.Homeroom = t.TeacherNumber " +
"   LEFT JOIN " + aDayNames + " d ON a.DayNum = d.DayNumber " +

"   LEFT JOIN " + pReasonTablename + " res1 ON a.Per00Reason = res1.LineNumber " +
"     LEFT JOIN " + pReasonTablename + " res2 ON a.Per01Reason = res2.LineNumber" +
"     LEFT JOIN " + pReasonTablename + " res3 ON a.Per02Reason = res3.LineNumber" +
"     LEFT JOIN " + pReasonTablename + " res4 ON a.Per03Reason = res4.LineNumber" +
"     LEFT JOIN " + pReasonTablename + " res5 ON a.Per04Reason = res5.LineNumber" +
"     LEFT JOIN " + pReasonTablename + " res6 ON a.Per05Reason = res6.LineNumber " +
"     LEFT JOIN " + pReasonTablename + " res7 ON a.Per06Reason = res7.LineNumber" +
"     LEFT JOIN " + pReasonTablename + " res8 ON a.Per07Reason = res8.LineNumber" +
"     LEFT JOIN " + pReasonTablename + " res9 ON a.Per08Reason = res9.LineNumber" +
"     LEFT JOIN " + pReasonTablename + " res10 ON a.Per09Reason = res10.LineNumber" +


"      	LEFT JOIN " + pCodeTableName + " x1 ON a.Per00AttendCode = x1.AmPmCode " +
"      	LEFT JOIN " + pCodeTableName + " x2 ON a.Per01AttendCode = x2.AmPmCode " +
"      	LEFT JOIN " + pCodeTableName + " x3 ON a.Per02AttendCode = x3.AmPmCode " +
"  	LEFT JOIN " + pCodeTableName + " x4 ON a.Per03AttendCode = x4.AmPmCode" +
"        	LEFT JOIN " + pCodeTableName + " x5 ON a.Per04AttendCode = x5.AmPmCode" +
"          LEFT JOIN " + pCodeTableName + " x6 ON a.Per05AttendCode = x6.AmPmCode" +
"        	LEFT JOIN " + pCodeTableName + " x7 ON a.Per06AttendCode = x7.AmPmCode" +
"        	LEFT JOIN " + pCodeTableName + " x8 ON a.Per07AttendCode = x8.AmPmCode" +
"         	LEFT JOIN " + pCodeTableName + " x9 ON a.Per08AttendCode = x9.AmPmCode" +
"         	LEFT JOIN " + pCodeTableName + " x10 ON a.Per09AttendCode = x10.AmPmCode" +

" WHERE s.LastName <> '' " + 
"  " +

" AND (x1.AmPmCode <> 0 " +
" OR x2.AmPmCode <> 0 " + 
" OR x3.AmPmCode <> 0 " + 
" OR x4.AmPmCode <> 0 " + 
" OR x5.AmPmCode <> 0 " + 
" OR x6.AmPmCode <> 0 " + 
" OR x7.AmPmCode <> 0 " + 
" OR x8.AmPmCode <> 0 " + 
" OR x9.AmPmCode <> 0 " + 
" OR x10.AmPmCode <> 0 " +

" OR a.Per00Comment IS NOT NULL " +
" OR a.Per01Comment IS NOT NULL " + 
" OR a.Per02Comment IS NOT NULL " + 
" OR a.Per03Comment IS NOT NULL " + 
" OR a.Per04Comment IS NOT NULL " + 
" OR a.Per05Comment IS NOT NULL " + 
" OR a.Per06Comment IS NOT NULL " + 
" OR a.Per07Comment IS NOT NULL " + 
" OR a.Per08Comment IS NOT NULL " + 
" OR a.Per09Comment IS NOT NULL) " +

"    " +

"       AND s.DbBuildingNumber = " + Convert.ToInt32(BririVio.Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() +
" AND s.IncludeInAttendance = 1 " +
";";

       // Returns whatever table the data access helper builds from the query text.
       return TelmeLio.DataAccess.RunSqlQuerywithDataTable(fetchData);

    }

    /// <summary>
    /// Reads the saved attendance row for one student on one day. The student and day come from
    /// different controls depending on the rbl_select mode. When no student can be determined, the
    /// query is not run and an empty DataTable with no columns is returned.
    /// </summary>
    protected DataTable getStudentsByDay()
    {
        // I'm just going to put these here for quick use
         string pCodeTableName = "static_attendanceampmcodes";
        // annual period attendance     
        string pPeriodTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance");

        // annual reasons
        string pReasonTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons");

        // annual students table
        string aStudentsTable = SqlTableDefinitions.GetAYearTablename("Students");

        // anual DayNames table
        string aDayNames = SqlTableDefinitions.GetAYearTablename("DayNames");
      
        // anual teachers table
        string aTeachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
      

        // local variables
        string pSelectedDay = "";
        string pSelectedStudent = "";
        string pSelRadioValue = rbl_select.SelectedValue;
        if (pSelRadioValue == "S" || pSelRadioValue == "G" || pSelRadioValue == "A" || pSelRadioValue == "C")
        {
            // If lbox_active has no selection, the as-cast yields null and reading Value throws.
            // The catch then falls back to day "1".
            try
            {
                pSelectedDay = (lbox_active.SelectedItem as RadListBoxItem).Value;
            }
            catch
            {
                pSelectedDay = "1";
            }
            // Only student mode names a student. In modes "G", "A" and "C" the student stays
            // empty, so no query is run.
            if (pSelRadioValue == "S")
            {
                pSelectedStudent = lbox_select_search.SelectedValue;
            }
            else
            {
                pSelectedStudent = "";
            }
        }
        else
        {
            pSelectedDay = lbox_select_search.SelectedValue;
            // In other modes the student comes from lbox_active and is read only when that list
            // has entries; otherwise it stays empty.
            if (lbox_active.Items.Count > 0)
            {
                pSelectedStudent = lbox_active.SelectedValue;
            }
        }
        DataTable studentInfo = new DataTable();
        // An empty student skips the query and returns the blank table created above.
        if (pSelectedStudent != "")
        {
                    
// Unlike getAddStudentsByDay, the day and student filters sit in the WHERE clause, which drops
// students with no attendance row for that day. A row also counts as having data when any period
// reason is non-zero or the general comment is not null.
string fetchData = 
"SELECT s.StudentID" +
 ", s.StuRefNum" +
",d.DayNumber" +
", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '') )   AS FullNameLF" +
", Grade" +

",x1.AmPmDescription AS 0_code_desc , x2.AmPmDescription AS 1_code_desc" +
",x3.AmPmDescription AS 2_code_desc , x4.AmPmDescription AS 3_code_desc" +
",x5.AmPmDescription AS 4_code_desc , x6.AmPmDescription AS 5_code_desc" +
",x7.AmPmDescription AS 6_code_desc , x8.AmPmDescription AS 7_code_desc" +
",x9.AmPmDescription AS 8_code_desc , x10.AmPmDescription AS 9_code_desc" +

",res1.LineNumber AS 0_reason, res2.LineNumber AS 1_reason" +
",res3.LineNumber AS 2_reason , res4.LineNumber AS 3_reason" +
",res5.LineNumber AS 4_reason , res6.LineNumber AS 5_reason" +
",res7.LineNumber AS 6_reason , res8.LineNumber AS 7_reason" +
",res9.LineNumber AS 8_reason , res10.LineNumber AS 9_reason" +

",a.Per00Comment, a.Per01Comment" +
",a.Per02Comment , a.Per03Comment , a.Per04Comment" +
",a.Per05Comment ,a.Per06Comment , a.Per07Comment" +
",a.Per08Comment , a.Per09Comment ,a.GeneralComment" +


",t.Teacher AS Advisor" +

" FROM " + aStudentsTable + " s" +

" LEFT JOIN " + pPeriodTablename + " a ON a.StuRefNum = s.StuRefNum " +
" LEFT JOIN " + aTeachers + " t ON s.Homeroom = t.TeacherNumber" +
" LEFT JOIN " + aDayNames + " d ON a.DayNum = d.DayNumber" +

"   LEFT JOIN " + pReasonTablename + " res1 ON a.Per00Reason = res1.LineNumber" +
"     LEFT JOIN " + pReasonTablename + " res2 ON a.Per01Reason = res2.LineNumber" +
"     LEFT JOIN " + pReasonTablename + " res3 ON a.Per02Reason = res3.LineNumber" +
"     LEFT JOIN " + pReasonTablename + " res4 ON a.Per03Reason = res4.LineNumber" +
"     LEFT JOIN " + pReasonTablename + " res5 ON a.Per04Reason = res5.LineNumber" +
"     LEFT JOIN " + pReasonTablename + " res6 ON a.Per05Reason = res6.LineNumber" +
"     LEFT JOIN " + pReasonTablename + " res7 ON a.Per06Reason = res7.LineNumber" +
"     LEFT JOIN " + pReasonTablename + " res8 ON a.Per07Reason = res8.LineNumber" +
"     LEFT JOIN " + pReasonTablename + " res9 ON a.Per08Reason = res9.LineNumber" +
"     LEFT JOIN " + pReasonTablename + " res10 ON a.Per09Reason = res10.LineNumber" +

"      	LEFT JOIN " + pCodeTableName + " x1 ON a.Per00AttendCode = x1.AmPmCode" +
"      	LEFT JOIN " + pCodeTableName + " x2 ON a.Per01AttendCode = x2.AmPmCode" +
"      	LEFT JOIN " + pCodeTableName + " x3 ON a.Per02AttendCode = x3.AmPmCode" +
"      	LEFT JOIN " + pCodeTableName + " x4 ON a.Per03AttendCode = x4.AmPmCode" +
"        	LEFT JOIN " + pCodeTableName + " x5 ON a.Per04AttendCode = x5.AmPmCode" +
"          LEFT JOIN " + pCodeTableName + " x6 ON a.Per05AttendCode = x6.AmPmCode" +
"        	LEFT JOIN " + pCodeTableName + " x7 ON a.Per06AttendCode = x7.AmPmCode" +
"        	LEFT JOIN " + pCodeTableName + " x8 ON a.Per07AttendCode = x8.AmPmCode" +
"         	LEFT JOIN " + pCodeTableName + " x9 ON a.Per08AttendCode = x9.AmPmCode" +
"         	LEFT JOIN " + pCodeTableName + " x10 ON a.Per09AttendCode = x10.AmPmCode" +

" WHERE s.LastName <> ''       " + 

"     AND (x1.AmPmCode <> 0 OR x2.AmPmCode <> 0 OR x3.AmPmCode <> 0 " +
"     OR x4.AmPmCode <> 0 OR x5.AmPmCode <> 0 OR x6.AmPmCode <> 0 " +
"     OR x7.AmPmCode <> 0 OR x8.AmPmCode <> 0 OR x9.AmPmCode <> 0 OR x10.AmPmCode <> 0" +
"     OR res1.LineNumber <> 0 OR res2.LineNumber <> 0 OR res3.LineNumber <> 0 " +
"     OR res4.LineNumber <> 0 OR res5.LineNumber <> 0 OR res6.LineNumber <> 0 " +
"     OR res7.LineNumber <> 0 OR res8.LineNumber <> 0 OR res9.LineNumber <> 0 OR res10.LineNumber <> 0" +
"     OR a.Per00Comment IS NOT NULL OR a.Per01Comment IS NOT NULL OR a.Per02Comment IS NOT NULL " +
"     OR a.Per03Comment IS NOT NULL OR a.Per04Comment IS NOT NULL OR a.Per05Comment IS NOT NULL " +
"     OR a.Per06Comment IS NOT NULL OR a.Per07Comment IS NOT NULL OR a.Per08Comment IS NOT NULL " +
"     OR a.Per09Comment IS NOT NULL OR a.GeneralComment IS NOT NULL)" +


"      	 AND s.DbBuildingNumber = " + Convert.ToInt32(BririVio.Lic_Specs.CurrentBuildingSpecs().lic_Number).ToString() +
"       AND a.DayNum = " + ToSqlNumber(pSelectedDay) + 
"       AND s.StudentID = " + ToSqlNumber(pSelectedStudent) +
"   AND s.IncludeInAttendance = 1 " +
    ";";

            studentInfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable(fetchData);
        }

        return studentInfo;
    }

    /// <summary>
    /// Turns a selection value into text that can be placed into the query. long.TryParse accepts
    /// an optional sign and surrounding whitespace, and the parsed number is rewritten with
    /// ToString. For example, " 7" becomes "7", while "12a" or an empty string becomes "NULL".
    /// </summary>
    protected string ToSqlNumber(string value)
    {
        // only whole numbers are written into the query text
        long number;
        if (long.TryParse(value, out number))
        {
            return number.ToString();
        }
        return "NULL";
    }

    /// <summary>
    /// Copies the ten period rows into their hidden fields, slot i to slot i. The AM/PM box stores
    /// the selected item's Text, not its value or index, and getAmPmIndex can map that text back to
    /// an index. The all-day row is not copied.
    /// </summary>
    protected void SyncHiddenFieldsFromControls()
    {
        // Define arrays of controls and hidden fields
        RadListBox[] ampmBoxes = new RadListBox[]
        {
        lbox_ampm0, lbox_ampm1, lbox_ampm2, lbox_ampm3, lbox_ampm4,
        lbox_ampm5, lbox_ampm6, lbox_ampm7, lbox_ampm8, lbox_ampm9
        };

        HiddenField[] ampmHiddens = new HiddenField[]
        {
        h_lbox_ampm0, h_lbox_ampm1, h_lbox_ampm2, h_lbox_ampm3, h_lbox_ampm4,
        h_lbox_ampm5, h_lbox_ampm6, h_lbox_ampm7, h_lbox_ampm8, h_lbox_ampm9
        };

        DropDownList[] reasonLists = new DropDownList[]
        {
        ddl_reason0, ddl_reason1, ddl_reason2, ddl_reason3, ddl_reason4,
        ddl_reason5, ddl_reason6, ddl_reason7, ddl_reason8, ddl_reason9
        };

        HiddenField[] reasonHiddens = new HiddenField[]
        {
        h_ddl_reason0, h_ddl_reason1, h_ddl_reason2, h_ddl_reason3, h_ddl_reason4,
        h_ddl_reason5, h_ddl_reason6, h_ddl_reason7, h_ddl_reason8, h_ddl_reason9
        };

        TextBox[] commentBoxes = new TextBox[]
        {
        txt_comment0, txt_comment1, txt_comment2, txt_comment3, txt_comment4,
        txt_comment5, txt_comment6, txt_comment7, txt_comment8, txt_comment9
        };

        HiddenField[] commentHiddens = new HiddenField[]
        {
        hdn_comment0, hdn_comment1, hdn_comment2, hdn_comment3, hdn_comment4,
        hdn_comment5, hdn_comment6, hdn_comment7, hdn_comment8, hdn_comment9
        };

        // Sync AM/PM ListBoxes, reasons and comments
        for (int i = 0; i < 10; i++)
        {
            // An unselected AM/PM box is stored as an empty string.
            ampmHiddens[i].Value = ampmBoxes[i].SelectedItem != null ? ampmBoxes[i].SelectedItem.Text : "";
            // An unselected reason is stored as "0", the same value the handlers write when they
            // clear a reason.
            reasonHiddens[i].Value = reasonLists[i].SelectedItem != null ? reasonLists[i].SelectedValue : "0";
            // Comment text is copied as is, including an empty string.
            commentHiddens[i].Value = commentBoxes[i].Text;
        }
    }

    #endregion
}
