/*
 * Code-behind for a page that edits attendance per period. Changing the student or date selection
 * either loads the attendance form through btn_add_Click or resets it through init.
 * LoadStudentsDaysMultiple puts the eleven am/pm list boxes (all-day plus slots 0 to 9) back to
 * their first item and disables them. The reason drop-down handlers copy a chosen reason forward:
 * the all-day reason goes to every visible slot, and a slot's reason flows into later visible
 * slots while neighbouring am/pm selections stay equal. After changing controls, the handlers call
 * UpdatePanelData.Update so a partial postback re-renders them.
 */
using System;
using System.Net.Sockets;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENRETIX;
using System.Web.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Telerik.Web.UI;

public partial class edit_period_attendance : System.Web.UI.Page
{
    /// <summary>
    /// Runs when the student selection changes. Only the student count decides the branch: any
    /// selected student loads the form, and an empty selection resets the page, whatever dates are
    /// selected.
    /// </summary>
    protected void lbox_select_search_student_SelectedIndexChanged(object sender, EventArgs e)
    {
        int selectedStudentCount = lbox_select_search_student.SelectedItems.Count;
        int selectedDateCount = lbox_search_from_days.SelectedItems.Count;
        //if at least one student is selected then load period_attendance form control
        if (selectedStudentCount != 0)
        {
            // Reuses the add button's click handler as a plain method, passing null for both the
            // sender and the event arguments.
            btn_add_Click(null, null);
        }
        else
        {
            // With no student selected, the page goes back to its starting state through init
            // instead of keeping a form for nobody.
            init();
        }
        // Runs after either branch so that changes made by btn_add_Click or init are sent to the
        // browser in the same partial postback.
        UpdatePanelData.Update();
    }
    /// <summary>
    /// Mirror of the student handler, but keyed only on the date selection. When at least one date
    /// is selected the form loads even if no student is selected. Clearing all dates resets the
    /// page even if students are still selected.
    /// </summary>
    protected void lbox_search_from_days_SelectedIndexChanged(object sender, EventArgs e)
    {
        int selectedStudentCount = lbox_select_search_student.SelectedItems.Count;
        int selectedDateCount = lbox_search_from_days.SelectedItems.Count;
        //if at least one search_from date is selected then load period_attendance form control
        if (selectedDateCount != 0)
        {
            // Same entry point as the student handler, so picking a student and picking a date
            // both build the form the same way.
            btn_add_Click(null, null);
        }
        else
        {
            init();
        }
        // Refreshes the panel after either branch, as the student handler does.
        UpdatePanelData.Update();
    }
    /// <summary>
    /// Prepares the attendance form for several students or days at once. The am/pm choice per
    /// period is not editable here: every am/pm box is forced back to its first item and locked,
    /// and resetAmPmValues is called last.
    /// </summary>
    protected void LoadStudentsDaysMultiple()
    {
        // Clears any failure message left over from an earlier postback before the form is set up
        // again.
        txt_fail.Text = "";
        // Called before the loop below. Whatever enableListBoxes does to the am/pm boxes is then
        // overridden, because the loop disables them afterwards.
        enableListBoxes();
        // Index 0 holds the all-day box and index k+1 holds slot k, so the array has eleven
        // entries in a fixed order that the loop bound relies on.
        RadListBox[] arrayRadListBoxes = { lbox_ampmAllDay, lbox_ampm0, lbox_ampm1, lbox_ampm2, lbox_ampm3,
        lbox_ampm4, lbox_ampm5, lbox_ampm6, lbox_ampm7, lbox_ampm8, lbox_ampm9};
        DropDownList[] arrayDDL = { ddl_reasonAllDay, ddl_reason0, ddl_reason1, ddl_reason2, ddl_reason3,
        ddl_reason4, ddl_reason5, ddl_reason6, ddl_reason7, ddl_reason8, ddl_reason9};
        TextBox[] arrayTextbox = { txt_commentAllDay, txt_comment0, txt_comment1, txt_comment2, txt_comment3,
        txt_comment4, txt_comment5, txt_comment6, txt_comment7, txt_comment8, txt_comment9};
        // k runs from 0 to 10, which matches the eleven array entries exactly. Adding or removing
        // a slot means changing both the array and this bound, or the loop will skip a box or go
        // past the end of the array.
        for (int k = 0; k <= 10; k++)
        {
            // Selects the first item of each am/pm box, so every slot starts from the same choice.
            arrayRadListBoxes[k].SelectedIndex = 0;
            // Disabling comes after the selection is set, so the user sees the reset value but
            // cannot change it.
            arrayRadListBoxes[k].Enabled = false;
        }
        // Runs after the boxes are reset and locked. Any am/pm values it resets are therefore
        // handled once the controls are in their final state.
        resetAmPmValues();
    }
    /// <summary>
    /// Applies the all-day reason to each individual period. Unlike the per-slot handler, it does
    /// not look at the am/pm selections: every visible slot from 0 to 9 gets the same value.
    /// </summary>
    protected void ddl_reasonAllDay_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A SelectedIndex of -1 means nothing is chosen. In that case no slot is touched and the
        // panel is not refreshed.
        if (ddl_reasonAllDay.SelectedIndex >= 0)
        {
            // Hidden slots are skipped and keep their old value. Assigning a SelectedValue that is
            // not in a slot's item list throws in ASP.NET, so each visible slot list must contain
            // every value the all-day list can offer.
            if (ddl_reason0.Visible) ddl_reason0.SelectedValue = ddl_reasonAllDay.SelectedValue;
            if (ddl_reason1.Visible) ddl_reason1.SelectedValue = ddl_reasonAllDay.SelectedValue;
            if (ddl_reason2.Visible) ddl_reason2.SelectedValue = ddl_reasonAllDay.SelectedValue;
            if (ddl_reason3.Visible) ddl_reason3.SelectedValue = ddl_reasonAllDay.SelectedValue;
            if (ddl_reason4.Visible) ddl_reason4.SelectedValue = ddl_reasonAllDay.SelectedValue;
            if (ddl_reason5.Visible) ddl_reason5.SelectedValue = ddl_reasonAllDay.SelectedValue;
            if (ddl_reason6.Visible) ddl_reason6.SelectedValue = ddl_reasonAllDay.SelectedValue;
            if (ddl_reason7.Visible) ddl_reason7.SelectedValue = ddl_reasonAllDay.SelectedValue;
            if (ddl_reason8.Visible) ddl_reason8.SelectedValue = ddl_reasonAllDay.SelectedValue;
            if (ddl_reason9.Visible) ddl_reason9.SelectedValue = ddl_reasonAllDay.SelectedValue;
            // Called only inside the guard, so a change with nothing selected sends no panel
            // update.
            UpdatePanelData.Update();
        }
    }
    /// <summary>
    /// Shared handler for the slot reason drop-downs. It copies the new reason forward into later
    /// slots, moving one slot at a time. Slot n+1 is reached only if am/pm box n and am/pm box n+1
    /// have the same selected value, and every earlier link in the chain matched too. Reasons are
    /// never copied backwards to lower slots.
    /// </summary>
    protected void ddl_reason_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The cast means this handler may only be wired to DropDownList controls. Any other sender
        // type would throw here.
        DropDownList ddl = (DropDownList)sender;
        // The server ID picks which of the separate if blocks below runs. The IDs are unique, so
        // at most one block does. An ID matching none of them, ddl_reason9 included, copies
        // nothing but still refreshes the panel.
        string ddl_id = ddl.ID;
        // The rendered client id of the changed drop-down is passed to every registered script, so
        // the browser side knows the source control.
        string clientId = ddl.ClientID;
        // Same guard as the all-day handler: with nothing selected, nothing is copied and nothing
        // is refreshed.
        if (ddl.SelectedIndex >= 0)
        {
            // Cascade starting from slot 0. Example: if am/pm selections for slots 0 to 3 are A,
            // A, A, B, choosing a reason in slot 0 copies it to slots 1 and 2, and copying stops
            // at slot 3.
            if (ddl_id == "ddl_reason0")
            {
                // This equality is the first link of the chain. If slots 0 and 1 differ, no later
                // slot is examined at all, even if slots 1 and 2 match.
                if (lbox_ampm0.SelectedValue == lbox_ampm1.SelectedValue)
                {
                    // Visibility only decides whether slot 1 itself receives the value. The chain
                    // test on the next pair still runs, so a hidden slot in the middle does not
                    // break the cascade.
                    if (ddl_reason1.Visible)
                    {
                        ddl_reason1.SelectedValue = ddl.SelectedValue;
                        // The key SaveReasonValue1 is unique per target slot. Registering the same
                        // type and key twice in one request has no further effect, so each target
                        // slot gets one script block. The final false means the script tags are
                        // written by hand in the string.
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue1", "<script language='javascript'>SaveReasonValue('" + clientId + "', '1');</script>", false);
                    }
                    // This test is nested inside the previous one, so slots 1 and 2 are compared
                    // only after slots 0 and 1 have matched. Each deeper level repeats the same
                    // pattern for the next pair.
                    if (lbox_ampm1.SelectedValue == lbox_ampm2.SelectedValue)
                    {
                        if (ddl_reason2.Visible)
                        {
                            ddl_reason2.SelectedValue = ddl.SelectedValue;
                            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue2", "<script language='javascript'>SaveReasonValue('" + clientId + "', '2');</script>", false);
                        }
                        // Third link of the slot-0 chain. Reaching slot 3 needs matching am/pm
                        // values from slot 0 to slot 3.
                        if (lbox_ampm2.SelectedValue == lbox_ampm3.SelectedValue)
                        {
                            if (ddl_reason3.Visible)
                            {
                                ddl_reason3.SelectedValue = ddl.SelectedValue;
                                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue3", "<script language='javascript'>SaveReasonValue('" + clientId + "', '3');</script>", false);
                            }
                            // Continues the chain to slot 4 with the same
                            // visible-then-copy-then-script steps.
                            if (lbox_ampm3.SelectedValue == lbox_ampm4.SelectedValue)
                            {
                                if (ddl_reason4.Visible)
                                {
                                    ddl_reason4.SelectedValue = ddl.SelectedValue;
                                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue4", "<script language='javascript'>SaveReasonValue('" + clientId + "', '4');</script>", false);
                                }
                                // Continues to slot 5. Nesting depth grows with each slot, so a
                                // chain from slot 0 can touch up to nine later slots.
                                if (lbox_ampm4.SelectedValue == lbox_ampm5.SelectedValue)
                                {
                                    if (ddl_reason5.Visible)
                                    {
                                        ddl_reason5.SelectedValue = ddl.SelectedValue;
                                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue5", "<script language='javascript'>SaveReasonValue('" + clientId + "', '5');</script>", false);
                                    }
                                    if (lbox_ampm5.SelectedValue == lbox_ampm6.SelectedValue)
                                    {
                                        if (ddl_reason6.Visible)
                                        {
                                            ddl_reason6.SelectedValue = ddl.SelectedValue;
                                            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue6", "<script language='javascript'>SaveReasonValue('" + clientId + "', '6');</script>", false);
                                        }
                                        // Continues to slot 7.
                                        if (lbox_ampm6.SelectedValue == lbox_ampm7.SelectedValue)
                                        {
                                            if (ddl_reason7.Visible)
                                            {
                                                ddl_reason7.SelectedValue = ddl.SelectedValue;
                                                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue7", "<script language='javascript'>SaveReasonValue('" + clientId + "', '7');</script>", false);
                                            }
                                            if (lbox_ampm7.SelectedValue == lbox_ampm8.SelectedValue)
                                            {
                                                if (ddl_reason8.Visible)
                                                {
                                                    ddl_reason8.SelectedValue = ddl.SelectedValue;
                                                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue8", "<script language='javascript'>SaveReasonValue('" + clientId + "', '8');</script>", false);
                                                }
                                                // Last link: slot 9 is the final slot, so the chain
                                                // ends here even if every am/pm value matched.
                                                if (lbox_ampm8.SelectedValue == lbox_ampm9.SelectedValue)
                                                {
                                                    if (ddl_reason9.Visible)
                                                    {
                                                        ddl_reason9.SelectedValue = ddl.SelectedValue;
                                                        // Registers the script for slot 9, using the same
                                                        // key pattern and the source control's client id.
                                                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue9", "<script language='javascript'>SaveReasonValue('" + clientId + "', '9');</script>", false);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Cascade starting from slot 1. It is the same nested pattern as slot 0, one level
            // shorter. Slot 0 is never changed from here, because copying only goes to higher
            // slots.
            if (ddl_id == "ddl_reason1")
            {
                // If slots 1 and 2 differ, nothing is copied at all.
                if (lbox_ampm1.SelectedValue == lbox_ampm2.SelectedValue)
                {
                    if (ddl_reason2.Visible)
                    {
                        ddl_reason2.SelectedValue = ddl.SelectedValue;
                        // The key and slot number match those the slot-0 chain would use for slot
                        // 2. This is only ever one registration per request, because only one
                        // branch runs.
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue2", "<script language='javascript'>SaveReasonValue('" + clientId + "', '2');</script>", false);
                    }
                    // Nested the same way: slot 3 is reached only after slots 1, 2 and 3 have all
                    // matched.
                    if (lbox_ampm2.SelectedValue == lbox_ampm3.SelectedValue)
                    {
                        if (ddl_reason3.Visible)
                        {
                            ddl_reason3.SelectedValue = ddl.SelectedValue;
                            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue3", "<script language='javascript'>SaveReasonValue('" + clientId + "', '3');</script>", false);
                        }
                        if (lbox_ampm3.SelectedValue == lbox_ampm4.SelectedValue)
                        {
                            if (ddl_reason4.Visible)
                            {
                                ddl_reason4.SelectedValue = ddl.SelectedValue;
                                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue4", "<script language='javascript'>SaveReasonValue('" + clientId + "', '4');</script>", false);
                            }
                            if (lbox_ampm4.SelectedValue == lbox_ampm5.SelectedValue)
                            {
                                if (ddl_reason5.Visible)
                                {
                                    ddl_reason5.SelectedValue = ddl.SelectedValue;
                                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue5", "<script language='javascript'>SaveReasonValue('" + clientId + "', '5');</script>", false);
                                }
                                if (lbox_ampm5.SelectedValue == lbox_ampm6.SelectedValue)
                                {
                                    if (ddl_reason6.Visible)
                                    {
                                        ddl_reason6.SelectedValue = ddl.SelectedValue;
                                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue6", "<script language='javascript'>SaveReasonValue('" + clientId + "', '6');</script>", false);
                                    }
                                    if (lbox_ampm6.SelectedValue == lbox_ampm7.SelectedValue)
                                    {
                                        if (ddl_reason7.Visible)
                                        {
                                            ddl_reason7.SelectedValue = ddl.SelectedValue;
                                            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue7", "<script language='javascript'>SaveReasonValue('" + clientId + "', '7');</script>", false);
                                        }
                                        if (lbox_ampm7.SelectedValue == lbox_ampm8.SelectedValue)
                                        {
                                            if (ddl_reason8.Visible)
                                            {
                                                ddl_reason8.SelectedValue = ddl.SelectedValue;
                                                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue8", "<script language='javascript'>SaveReasonValue('" + clientId + "', '8');</script>", false);
                                            }
                                            // Final link of the slot-1 chain, into slot 9.
                                            if (lbox_ampm8.SelectedValue == lbox_ampm9.SelectedValue)
                                            {
                                                if (ddl_reason9.Visible)
                                                {
                                                    ddl_reason9.SelectedValue = ddl.SelectedValue;
                                                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue9", "<script language='javascript'>SaveReasonValue('" + clientId + "', '9');</script>", false);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Cascade starting from slot 2, covering slots 3 to 9 under the same
            // matching-neighbour rule.
            if (ddl_id == "ddl_reason2")
            {
                // The first pair compared is slot 2 with slot 3. A mismatch here leaves slots 3 to
                // 9 unchanged.
                if (lbox_ampm2.SelectedValue == lbox_ampm3.SelectedValue)
                {
                    if (ddl_reason3.Visible)
                    {
                        ddl_reason3.SelectedValue = ddl.SelectedValue;
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue3", "<script language='javascript'>SaveReasonValue('" + clientId + "', '3');</script>", false);
                    }
                    // Reaching slot 4 needs both the 2–3 and the 3–4 pairs to match.
                    if (lbox_ampm3.SelectedValue == lbox_ampm4.SelectedValue)
                    {
                        if (ddl_reason4.Visible)
                        {
                            ddl_reason4.SelectedValue = ddl.SelectedValue;
                            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue4", "<script language='javascript'>SaveReasonValue('" + clientId + "', '4');</script>", false);
                        }
                        if (lbox_ampm4.SelectedValue == lbox_ampm5.SelectedValue)
                        {
                            if (ddl_reason5.Visible)
                            {
                                ddl_reason5.SelectedValue = ddl.SelectedValue;
                                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue5", "<script language='javascript'>SaveReasonValue('" + clientId + "', '5');</script>", false);
                            }
                            if (lbox_ampm5.SelectedValue == lbox_ampm6.SelectedValue)
                            {
                                if (ddl_reason6.Visible)
                                {
                                    ddl_reason6.SelectedValue = ddl.SelectedValue;
                                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue6", "<script language='javascript'>SaveReasonValue('" + clientId + "', '6');</script>", false);
                                }
                                if (lbox_ampm6.SelectedValue == lbox_ampm7.SelectedValue)
                                {
                                    if (ddl_reason7.Visible)
                                    {
                                        ddl_reason7.SelectedValue = ddl.SelectedValue;
                                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue7", "<script language='javascript'>SaveReasonValue('" + clientId + "', '7');</script>", false);
                                    }
                                    if (lbox_ampm7.SelectedValue == lbox_ampm8.SelectedValue)
                                    {
                                        if (ddl_reason8.Visible)
                                        {
                                            ddl_reason8.SelectedValue = ddl.SelectedValue;
                                            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue8", "<script language='javascript'>SaveReasonValue('" + clientId + "', '8');</script>", false);
                                        }
                                        // Final link into slot 9 for a chain started at slot 2.
                                        if (lbox_ampm8.SelectedValue == lbox_ampm9.SelectedValue)
                                        {
                                            if (ddl_reason9.Visible)
                                            {
                                                ddl_reason9.SelectedValue = ddl.SelectedValue;
                                                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue9", "<script language='javascript'>SaveReasonValue('" + clientId + "', '9');</script>", false);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Cascade starting from slot 3, covering slots 4 to 9.
            if (ddl_id == "ddl_reason3")
            {
                // Example: with am/pm values for slots 3 to 6 of P, P, Q, Q, slot 4 is updated and
                // the chain stops at slot 5, even though slots 5 and 6 match each other.
                if (lbox_ampm3.SelectedValue == lbox_ampm4.SelectedValue)
                {
                    if (ddl_reason4.Visible)
                    {
                        ddl_reason4.SelectedValue = ddl.SelectedValue;
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue4", "<script language='javascript'>SaveReasonValue('" + clientId + "', '4');</script>", false);
                    }
                    if (lbox_ampm4.SelectedValue == lbox_ampm5.SelectedValue)
                    {
                        if (ddl_reason5.Visible)
                        {
                            ddl_reason5.SelectedValue = ddl.SelectedValue;
                            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue5", "<script language='javascript'>SaveReasonValue('" + clientId + "', '5');</script>", false);
                        }
                        if (lbox_ampm5.SelectedValue == lbox_ampm6.SelectedValue)
                        {
                            if (ddl_reason6.Visible)
                            {
                                ddl_reason6.SelectedValue = ddl.SelectedValue;
                                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue6", "<script language='javascript'>SaveReasonValue('" + clientId + "', '6');</script>", false);
                            }
                            if (lbox_ampm6.SelectedValue == lbox_ampm7.SelectedValue)
                            {
                                if (ddl_reason7.Visible)
                                {
                                    ddl_reason7.SelectedValue = ddl.SelectedValue;
                                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue7", "<script language='javascript'>SaveReasonValue('" + clientId + "', '7');</script>", false);
                                }
                                if (lbox_ampm7.SelectedValue == lbox_ampm8.SelectedValue)
                                {
                                    if (ddl_reason8.Visible)
                                    {
                                        ddl_reason8.SelectedValue = ddl.SelectedValue;
                                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue8", "<script language='javascript'>SaveReasonValue('" + clientId + "', '8');</script>", false);
                                    }
                                    // Final link into slot 9 for a chain started at slot 3.
                                    if (lbox_ampm8.SelectedValue == lbox_ampm9.SelectedValue)
                                    {
                                        if (ddl_reason9.Visible)
                                        {
                                            ddl_reason9.SelectedValue = ddl.SelectedValue;
                                            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue9", "<script language='javascript'>SaveReasonValue('" + clientId + "', '9');</script>", false);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Cascade starting from slot 4, covering slots 5 to 9.
            if (ddl_id == "ddl_reason4")
            {
                // The first pair is slot 4 with slot 5. A mismatch here ends this branch straight
                // away.
                if (lbox_ampm4.SelectedValue == lbox_ampm5.SelectedValue)
                {
                    if (ddl_reason5.Visible)
                    {
                        ddl_reason5.SelectedValue = ddl.SelectedValue;
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue5", "<script language='javascript'>SaveReasonValue('" + clientId + "', '5');</script>", false);
                    }
                    if (lbox_ampm5.SelectedValue == lbox_ampm6.SelectedValue)
                    {
                        if (ddl_reason6.Visible)
                        {
                            ddl_reason6.SelectedValue = ddl.SelectedValue;
                            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue6", "<script language='javascript'>SaveReasonValue('" + clientId + "', '6');</script>", false);
                        }
                        if (lbox_ampm6.SelectedValue == lbox_ampm7.SelectedValue)
                        {
                            if (ddl_reason7.Visible)
                            {
                                ddl_reason7.SelectedValue = ddl.SelectedValue;
                                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue7", "<script language='javascript'>SaveReasonValue('" + clientId + "', '7');</script>", false);
                            }
                            if (lbox_ampm7.SelectedValue == lbox_ampm8.SelectedValue)
                            {
                                if (ddl_reason8.Visible)
                                {
                                    ddl_reason8.SelectedValue = ddl.SelectedValue;
                                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue8", "<script language='javascript'>SaveReasonValue('" + clientId + "', '8');</script>", false);
                                }
                                // Final link into slot 9 for a chain started at slot 4.
                                if (lbox_ampm8.SelectedValue == lbox_ampm9.SelectedValue)
                                {
                                    if (ddl_reason9.Visible)
                                    {
                                        ddl_reason9.SelectedValue = ddl.SelectedValue;
                                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue9", "<script language='javascript'>SaveReasonValue('" + clientId + "', '9');</script>", false);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Cascade starting from slot 5, covering slots 6 to 9.
            if (ddl_id == "ddl_reason5")
            {
                // Slot 6 is copied only if am/pm boxes 5 and 6 match, and later slots need every
                // pair in between to match too.
                if (lbox_ampm5.SelectedValue == lbox_ampm6.SelectedValue)
                {
                    if (ddl_reason6.Visible)
                    {
                        ddl_reason6.SelectedValue = ddl.SelectedValue;
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue6", "<script language='javascript'>SaveReasonValue('" + clientId + "', '6');</script>", false);
                    }
                    if (lbox_ampm6.SelectedValue == lbox_ampm7.SelectedValue)
                    {
                        if (ddl_reason7.Visible)
                        {
                            ddl_reason7.SelectedValue = ddl.SelectedValue;
                            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue7", "<script language='javascript'>SaveReasonValue('" + clientId + "', '7');</script>", false);
                        }
                        if (lbox_ampm7.SelectedValue == lbox_ampm8.SelectedValue)
                        {
                            if (ddl_reason8.Visible)
                            {
                                ddl_reason8.SelectedValue = ddl.SelectedValue;
                                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue8", "<script language='javascript'>SaveReasonValue('" + clientId + "', '8');</script>", false);
                            }
                            // Final link into slot 9 for a chain started at slot 5.
                            if (lbox_ampm8.SelectedValue == lbox_ampm9.SelectedValue)
                            {
                                if (ddl_reason9.Visible)
                                {
                                    ddl_reason9.SelectedValue = ddl.SelectedValue;
                                    ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue9", "<script language='javascript'>SaveReasonValue('" + clientId + "', '9');</script>", false);
                                }
                            }
                        }
                    }
                }
            }
            // Cascade starting from slot 6, covering slots 7 to 9.
            if (ddl_id == "ddl_reason6")
            {
                // A mismatch between slots 6 and 7 leaves slots 7, 8 and 9 unchanged.
                if (lbox_ampm6.SelectedValue == lbox_ampm7.SelectedValue)
                {
                    if (ddl_reason7.Visible)
                    {
                        ddl_reason7.SelectedValue = ddl.SelectedValue;
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue7", "<script language='javascript'>SaveReasonValue('" + clientId + "', '7');</script>", false);
                    }
                    if (lbox_ampm7.SelectedValue == lbox_ampm8.SelectedValue)
                    {
                        if (ddl_reason8.Visible)
                        {
                            ddl_reason8.SelectedValue = ddl.SelectedValue;
                            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue8", "<script language='javascript'>SaveReasonValue('" + clientId + "', '8');</script>", false);
                        }
                        // Final link into slot 9 for a chain started at slot 6.
                        if (lbox_ampm8.SelectedValue == lbox_ampm9.SelectedValue)
                        {
                            if (ddl_reason9.Visible)
                            {
                                ddl_reason9.SelectedValue = ddl.SelectedValue;
                                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue9", "<script language='javascript'>SaveReasonValue('" + clientId + "', '9');</script>", false);
                            }
                        }
                    }
                }
            }
            // Cascade starting from slot 7, covering only slots 8 and 9.
            if (ddl_id == "ddl_reason7")
            {
                // Slot 9 can be reached only through this 7–8 match followed by an 8–9 match.
                if (lbox_ampm7.SelectedValue == lbox_ampm8.SelectedValue)
                {
                    if (ddl_reason8.Visible)
                    {
                        ddl_reason8.SelectedValue = ddl.SelectedValue;
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue8", "<script language='javascript'>SaveReasonValue('" + clientId + "', '8');</script>", false);
                    }
                    if (lbox_ampm8.SelectedValue == lbox_ampm9.SelectedValue)
                    {
                        if (ddl_reason9.Visible)
                        {
                            ddl_reason9.SelectedValue = ddl.SelectedValue;
                            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue9", "<script language='javascript'>SaveReasonValue('" + clientId + "', '9');</script>", false);
                        }
                    }
                }
            }
            // Shortest cascade, from slot 8: it has a single link, and only slot 9 can receive the
            // value.
            if (ddl_id == "ddl_reason8")
            {
                // A single comparison decides whether slot 9 gets the reason from slot 8.
                if (lbox_ampm8.SelectedValue == lbox_ampm9.SelectedValue)
                {
                    if (ddl_reason9.Visible)
                    {
                        ddl_reason9.SelectedValue = ddl.SelectedValue;
                        // Registers the slot-9 script with the source control's client id, the
                        // same as the other chains do for their last slot.
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "SaveReasonValue9", "<script language='javascript'>SaveReasonValue('" + clientId + "', '9');</script>", false);
                    }
                }
            }
            // Runs once after whichever branch matched, or after none did. The panel re-renders
            // with every copied reason, and the registered scripts go out with this partial
            // postback.
            UpdatePanelData.Update();
        }
    }
}
