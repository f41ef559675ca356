/*
 * Code-behind for a course grades page that shows one grade row per student in a GridView, and
 * handles two link buttons. During row binding, each grade dropdown is enabled or disabled from
 * the lock flag stored in its row. Each dropdown and its lock checkbox also get browser event
 * handlers that name each other's client ids. The term type and section term code then switch off
 * whole groups of cells. Clearing comments and sending grades to the office both work on the
 * server, then refresh update_panel_main and update_panel_links so a partial postback re-renders
 * the grid and the links.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using BririVio;
using TelmeLio;
using ZENRETIXMySchool;

public partial class course_grades : System.Web.UI.Page
{
    /// <summary>
    /// Runs once for every GridView row. It does its work only for data rows. The same steps repeat
    /// for each of the 21 grade slots: find the dropdown, its lock checkbox and its hidden lock
    /// textbox; set the dropdown's Enabled from the lock text; then attach four client-side
    /// handlers. After all slots are done, a term-type switch can only turn more controls off. It
    /// never turns one back on, so a dropdown disabled by its lock flag stays disabled.
    /// </summary>
    protected void gv_main_OnRowDataBound(object sender, GridViewRowEventArgs e)
    {
        GridView gv = (GridView)sender;
        
        // Header, footer and pager rows have no per-student template controls, so every
        // FindControl below would return null for them and the casts would fail on first use.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {

            // The row index is written as a number into the keypress and click handlers below, so
            // browser script receives the grid position of the cell that raised the event.
            int RowIndex = e.Row.RowIndex;

            // The label text must parse as an integer. An empty label makes Convert.ToInt32 throw
            // a FormatException and stops binding of the whole grid.
            int term_type = Convert.ToInt32(((Label)e.Row.FindControl("lbl_course_term_type")).Text);
            // This value is compared with the values of ClassDef.int_SECTION_TERM_INFO in the
            // switch at the end of this method. It only matters when term_type matches one of the
            // two handled cases.
            int section_term_code = Convert.ToInt32(((Label)e.Row.FindControl("lbl_course_section_term_code")).Text);

            // Each slot is a pair of controls: a grade dropdown and a lock checkbox. Their ids
            // follow the pattern ddl_<slot> and cb_<slot>_locked. A missing id in the row template
            // gives null here and a NullReferenceException a few lines later.
            DropDownList ddl_qtr1_grade = (DropDownList)e.Row.FindControl("ddl_qtr1_grade");
            CheckBox cb_qtr1_grade_locked = (CheckBox)e.Row.FindControl("cb_qtr1_grade_locked");

            // The lock state comes from a TextBox, not from the checkbox. Convert.ToBoolean
            // accepts "True" or "False" in any letter case, so bound text of any other form,
            // including an empty string, throws a FormatException. Only the dropdown is disabled
            // when locked; the checkbox stays usable so the lock can be toggled.
            var isLocked = Convert.ToBoolean(((TextBox)e.Row.FindControl("txt_qtr1_grade_locked")).Text);
            // Enabled is set in both branches, not just cleared. A control restored from view
            // state therefore cannot keep a stale Enabled value from an earlier binding.
            if (isLocked)
            {
                ddl_qtr1_grade.Enabled = false;
            }
            else
            {
                ddl_qtr1_grade.Enabled = true;
            }

            // ClientID is read after the row is in the grid, so it already carries the
            // naming-container prefix of this row. Two rows therefore never hand the same id to
            // the script.
            string ddl1_ClientID = ddl_qtr1_grade.ClientID;
            string cb1_ClientID = cb_qtr1_grade_locked.ClientID;
            // The onchange handler gets the dropdown id first and the checkbox id second, so the
            // page script can reach the paired lock checkbox. Because the attribute starts with
            // return, a false result from DDLChange can cancel the browser's default action.
            ddl_qtr1_grade.Attributes.Add("onchange", "return DDLChange('" + ddl1_ClientID + "' , '" + cb1_ClientID + "');");
            // The checkbox handler gets the ids in the reverse order, checkbox first and dropdown
            // second. It has no return, so the click always goes through whatever CheckBoxChange
            // returns.
            cb_qtr1_grade_locked.Attributes.Add("onclick", "CheckBoxChange('" + cb1_ClientID + "' , '" + ddl1_ClientID + "');");
            // For row index 3 this renders as onkeypress="return GetCellData(3, '<dropdown client
            // id>');". Keyboard handling in the browser thus knows both the grid row and the exact
            // control.
            ddl_qtr1_grade.Attributes.Add("onkeypress", "return GetCellData(" + RowIndex.ToString() +", '" + ddl1_ClientID + "');");
            // The mouse handler has the same argument shape as the keypress handler but calls
            // GetCellDataClicked. Click and key input on the same cell stay distinguishable in
            // script.
            ddl_qtr1_grade.Attributes.Add("onclick", "return GetCellDataClicked(" + RowIndex.ToString() + ", '" + ddl1_ClientID + "');");

            // The second quarter slot repeats the pattern. Its variables carry the number 2 so
            // each pair of client ids stays separate for the switch at the end of this method.
            DropDownList ddl_qtr2_grade = (DropDownList)e.Row.FindControl("ddl_qtr2_grade");
            CheckBox cb_qtr2_grade_locked = (CheckBox)e.Row.FindControl("cb_qtr2_grade_locked");

            isLocked = Convert.ToBoolean(((TextBox)e.Row.FindControl("txt_qtr2_grade_locked")).Text);
            if (isLocked)
            {
                ddl_qtr2_grade.Enabled = false;
            }
            else
            {
                ddl_qtr2_grade.Enabled = true;
            }

            string ddl2_ClientID = ddl_qtr2_grade.ClientID;
            string cb2_ClientID = cb_qtr2_grade_locked.ClientID;
            ddl_qtr2_grade.Attributes.Add("onchange", "return DDLChange('" + ddl2_ClientID + "' , '" + cb2_ClientID + "');");
            cb_qtr2_grade_locked.Attributes.Add("onclick", "CheckBoxChange('" + cb2_ClientID + "' , '" + ddl2_ClientID + "');");
            ddl_qtr2_grade.Attributes.Add("onkeypress", "return GetCellData(" + RowIndex.ToString() + ", '" + ddl2_ClientID + "');");
            ddl_qtr2_grade.Attributes.Add("onclick", "return GetCellDataClicked(" + RowIndex.ToString() + ", '" + ddl2_ClientID + "');");

            // Quarter slots 3 and 4 follow. Their local names line up with the ids in the row
            // template one for one.
            DropDownList ddl_qtr3_grade = (DropDownList)e.Row.FindControl("ddl_qtr3_grade");
            CheckBox cb_qtr3_grade_locked = (CheckBox)e.Row.FindControl("cb_qtr3_grade_locked");

            isLocked = Convert.ToBoolean(((TextBox)e.Row.FindControl("txt_qtr3_grade_locked")).Text);
            if (isLocked)
            {
                ddl_qtr3_grade.Enabled = false;
            }
            else
            {
                ddl_qtr3_grade.Enabled = true;
            }

            string ddl3_ClientID = ddl_qtr3_grade.ClientID;
            string cb3_ClientID = cb_qtr3_grade_locked.ClientID;
            ddl_qtr3_grade.Attributes.Add("onchange", "return DDLChange('" + ddl3_ClientID + "' , '" + cb3_ClientID + "');");
            cb_qtr3_grade_locked.Attributes.Add("onclick", "CheckBoxChange('" + cb3_ClientID + "' , '" + ddl3_ClientID + "');");
            ddl_qtr3_grade.Attributes.Add("onkeypress", "return GetCellData(" + RowIndex.ToString() + ", '" + ddl3_ClientID + "');");
            ddl_qtr3_grade.Attributes.Add("onclick", "return GetCellDataClicked(" + RowIndex.ToString() + ", '" + ddl3_ClientID + "');");

            DropDownList ddl_qtr4_grade = (DropDownList)e.Row.FindControl("ddl_qtr4_grade");
            CheckBox cb_qtr4_grade_locked = (CheckBox)e.Row.FindControl("cb_qtr4_grade_locked");

            isLocked = Convert.ToBoolean(((TextBox)e.Row.FindControl("txt_qtr4_grade_locked")).Text);
            if (isLocked)
            {
                ddl_qtr4_grade.Enabled = false;
            }
            else
            {
                ddl_qtr4_grade.Enabled = true;
            }

            string ddl4_ClientID = ddl_qtr4_grade.ClientID;
            string cb4_ClientID = cb_qtr4_grade_locked.ClientID;
            ddl_qtr4_grade.Attributes.Add("onchange", "return DDLChange('" + ddl4_ClientID + "' , '" + cb4_ClientID + "');");
            cb_qtr4_grade_locked.Attributes.Add("onclick", "CheckBoxChange('" + cb4_ClientID + "' , '" + ddl4_ClientID + "');");
            ddl_qtr4_grade.Attributes.Add("onkeypress", "return GetCellData(" + RowIndex.ToString() + ", '" + ddl4_ClientID + "');");
            ddl_qtr4_grade.Attributes.Add("onclick", "return GetCellDataClicked(" + RowIndex.ToString() + ", '" + ddl4_ClientID + "');");

            // The two semester slots reuse the same steps. Their client-id variables continue the
            // running count at 5 and 6 instead of restarting.
            DropDownList ddl_sem1_grade = (DropDownList)e.Row.FindControl("ddl_sem1_grade");
            CheckBox cb_sem1_grade_locked = (CheckBox)e.Row.FindControl("cb_sem1_grade_locked");

            isLocked = Convert.ToBoolean(((TextBox)e.Row.FindControl("txt_sem1_grade_locked")).Text);
            if (isLocked)
            {
                ddl_sem1_grade.Enabled = false;
            }
            else
            {
                ddl_sem1_grade.Enabled = true;
            }

            string ddl5_ClientID = ddl_sem1_grade.ClientID;
            string cb5_ClientID = cb_sem1_grade_locked.ClientID;
            ddl_sem1_grade.Attributes.Add("onchange", "return DDLChange('" + ddl5_ClientID + "' , '" + cb5_ClientID + "');");
            cb_sem1_grade_locked.Attributes.Add("onclick", "CheckBoxChange('" + cb5_ClientID + "' , '" + ddl5_ClientID + "');");
            ddl_sem1_grade.Attributes.Add("onkeypress", "return GetCellData(" + RowIndex.ToString() + ", '" + ddl5_ClientID + "');");
            ddl_sem1_grade.Attributes.Add("onclick", "return GetCellDataClicked(" + RowIndex.ToString() + ", '" + ddl5_ClientID + "');");

            DropDownList ddl_sem2_grade = (DropDownList)e.Row.FindControl("ddl_sem2_grade");
            CheckBox cb_sem2_grade_locked = (CheckBox)e.Row.FindControl("cb_sem2_grade_locked");

            isLocked = Convert.ToBoolean(((TextBox)e.Row.FindControl("txt_sem2_grade_locked")).Text);
            if (isLocked)
            {
                ddl_sem2_grade.Enabled = false;
            }
            else
            {
                ddl_sem2_grade.Enabled = true;
            }

            string ddl6_ClientID = ddl_sem2_grade.ClientID;
            string cb6_ClientID = cb_sem2_grade_locked.ClientID;
            ddl_sem2_grade.Attributes.Add("onchange", "return DDLChange('" + ddl6_ClientID + "' , '" + cb6_ClientID + "');");
            cb_sem2_grade_locked.Attributes.Add("onclick", "CheckBoxChange('" + cb6_ClientID + "' , '" + ddl6_ClientID + "');");
            ddl_sem2_grade.Attributes.Add("onkeypress", "return GetCellData(" + RowIndex.ToString() + ", '" + ddl6_ClientID + "');");
            ddl_sem2_grade.Attributes.Add("onclick", "return GetCellDataClicked(" + RowIndex.ToString() + ", '" + ddl6_ClientID + "');");

            // The three trimester slots use client-id variables 7 to 9. They are among the slots
            // the ALLTRIS case below can disable.
            DropDownList ddl_tri1_grade = (DropDownList)e.Row.FindControl("ddl_tri1_grade");
            CheckBox cb_tri1_grade_locked = (CheckBox)e.Row.FindControl("cb_tri1_grade_locked");

            isLocked = Convert.ToBoolean(((TextBox)e.Row.FindControl("txt_tri1_grade_locked")).Text);
            if (isLocked)
            {
                ddl_tri1_grade.Enabled = false;
            }
            else
            {
                ddl_tri1_grade.Enabled = true;
            }

            string ddl7_ClientID = ddl_tri1_grade.ClientID;
            string cb7_ClientID = cb_tri1_grade_locked.ClientID;
            ddl_tri1_grade.Attributes.Add("onchange", "return DDLChange('" + ddl7_ClientID + "' , '" + cb7_ClientID + "');");
            cb_tri1_grade_locked.Attributes.Add("onclick", "CheckBoxChange('" + cb7_ClientID + "' , '" + ddl7_ClientID + "');");
            ddl_tri1_grade.Attributes.Add("onkeypress", "return GetCellData(" + RowIndex.ToString() + ", '" + ddl7_ClientID + "');");
            ddl_tri1_grade.Attributes.Add("onclick", "return GetCellDataClicked(" + RowIndex.ToString() + ", '" + ddl7_ClientID + "');");

            DropDownList ddl_tri2_grade = (DropDownList)e.Row.FindControl("ddl_tri2_grade");
            CheckBox cb_tri2_grade_locked = (CheckBox)e.Row.FindControl("cb_tri2_grade_locked");

            isLocked = Convert.ToBoolean(((TextBox)e.Row.FindControl("txt_tri2_grade_locked")).Text);
            if (isLocked)
            {
                ddl_tri2_grade.Enabled = false;
            }
            else
            {
                ddl_tri2_grade.Enabled = true;
            }

            string ddl8_ClientID = ddl_tri2_grade.ClientID;
            string cb8_ClientID = cb_tri2_grade_locked.ClientID;
            ddl_tri2_grade.Attributes.Add("onchange", "return DDLChange('" + ddl8_ClientID + "' , '" + cb8_ClientID + "');");
            cb_tri2_grade_locked.Attributes.Add("onclick", "CheckBoxChange('" + cb8_ClientID + "' , '" + ddl8_ClientID + "');");
            ddl_tri2_grade.Attributes.Add("onkeypress", "return GetCellData(" + RowIndex.ToString() + ", '" + ddl8_ClientID + "');");
            ddl_tri2_grade.Attributes.Add("onclick", "return GetCellDataClicked(" + RowIndex.ToString() + ", '" + ddl8_ClientID + "');");

            DropDownList ddl_tri3_grade = (DropDownList)e.Row.FindControl("ddl_tri3_grade");
            CheckBox cb_tri3_grade_locked = (CheckBox)e.Row.FindControl("cb_tri3_grade_locked");

            isLocked = Convert.ToBoolean(((TextBox)e.Row.FindControl("txt_tri3_grade_locked")).Text);
            if (isLocked)
            {
                ddl_tri3_grade.Enabled = false;
            }
            else
            {
                ddl_tri3_grade.Enabled = true;
            }

            string ddl9_ClientID = ddl_tri3_grade.ClientID;
            string cb9_ClientID = cb_tri3_grade_locked.ClientID;
            ddl_tri3_grade.Attributes.Add("onchange", "return DDLChange('" + ddl9_ClientID + "' , '" + cb9_ClientID + "');");
            cb_tri3_grade_locked.Attributes.Add("onclick", "CheckBoxChange('" + cb9_ClientID + "' , '" + ddl9_ClientID + "');");
            ddl_tri3_grade.Attributes.Add("onkeypress", "return GetCellData(" + RowIndex.ToString() + ", '" + ddl9_ClientID + "');");
            ddl_tri3_grade.Attributes.Add("onclick", "return GetCellDataClicked(" + RowIndex.ToString() + ", '" + ddl9_ClientID + "');");

            // The six hex slots use client-id variables 10 to 15. Some of them are disabled in
            // both term-type cases below.
            DropDownList ddl_hex1_grade = (DropDownList)e.Row.FindControl("ddl_hex1_grade");
            CheckBox cb_hex1_grade_locked = (CheckBox)e.Row.FindControl("cb_hex1_grade_locked");

            isLocked = Convert.ToBoolean(((TextBox)e.Row.FindControl("txt_hex1_grade_locked")).Text);
            if (isLocked)
            {
                ddl_hex1_grade.Enabled = false;
            }
            else
            {
                ddl_hex1_grade.Enabled = true;
            }

            string ddl10_ClientID = ddl_hex1_grade.ClientID;
            string cb10_ClientID = cb_hex1_grade_locked.ClientID;
            ddl_hex1_grade.Attributes.Add("onchange", "return DDLChange('" + ddl10_ClientID + "' , '" + cb10_ClientID + "');");
            cb_hex1_grade_locked.Attributes.Add("onclick", "CheckBoxChange('" + cb10_ClientID + "' , '" + ddl10_ClientID + "');");
            ddl_hex1_grade.Attributes.Add("onkeypress", "return GetCellData(" + RowIndex.ToString() + ", '" + ddl10_ClientID + "');");
            ddl_hex1_grade.Attributes.Add("onclick", "return GetCellDataClicked(" + RowIndex.ToString() + ", '" + ddl10_ClientID + "');");

            DropDownList ddl_hex2_grade = (DropDownList)e.Row.FindControl("ddl_hex2_grade");
            CheckBox cb_hex2_grade_locked = (CheckBox)e.Row.FindControl("cb_hex2_grade_locked");

            isLocked = Convert.ToBoolean(((TextBox)e.Row.FindControl("txt_hex2_grade_locked")).Text);
            if (isLocked)
            {
                ddl_hex2_grade.Enabled = false;
            }
            else
            {
                ddl_hex2_grade.Enabled = true;
            }

            string ddl11_ClientID = ddl_hex2_grade.ClientID;
            string cb11_ClientID = cb_hex2_grade_locked.ClientID;
            ddl_hex2_grade.Attributes.Add("onchange", "return DDLChange('" + ddl11_ClientID + "' , '" + cb11_ClientID + "');");
            cb_hex2_grade_locked.Attributes.Add("onclick", "CheckBoxChange('" + cb11_ClientID + "' , '" + ddl11_ClientID + "');");
            ddl_hex2_grade.Attributes.Add("onkeypress", "return GetCellData(" + RowIndex.ToString() + ", '" + ddl11_ClientID + "');");
            ddl_hex2_grade.Attributes.Add("onclick", "return GetCellDataClicked(" + RowIndex.ToString() + ", '" + ddl11_ClientID + "');");

            DropDownList ddl_hex3_grade = (DropDownList)e.Row.FindControl("ddl_hex3_grade");
            CheckBox cb_hex3_grade_locked = (CheckBox)e.Row.FindControl("cb_hex3_grade_locked");

            isLocked = Convert.ToBoolean(((TextBox)e.Row.FindControl("txt_hex3_grade_locked")).Text);
            if (isLocked)
            {
                ddl_hex3_grade.Enabled = false;
            }
            else
            {
                ddl_hex3_grade.Enabled = true;
            }

            string ddl12_ClientID = ddl_hex3_grade.ClientID;
            string cb12_ClientID = cb_hex3_grade_locked.ClientID;
            ddl_hex3_grade.Attributes.Add("onchange", "return DDLChange('" + ddl12_ClientID + "' , '" + cb12_ClientID + "');");
            cb_hex3_grade_locked.Attributes.Add("onclick", "CheckBoxChange('" + cb12_ClientID + "' , '" + ddl12_ClientID + "');");
            ddl_hex3_grade.Attributes.Add("onkeypress", "return GetCellData(" + RowIndex.ToString() + ", '" + ddl12_ClientID + "');");
            ddl_hex3_grade.Attributes.Add("onclick", "return GetCellDataClicked(" + RowIndex.ToString() + ", '" + ddl12_ClientID + "');");

            DropDownList ddl_hex4_grade = (DropDownList)e.Row.FindControl("ddl_hex4_grade");
            CheckBox cb_hex4_grade_locked = (CheckBox)e.Row.FindControl("cb_hex4_grade_locked");

            isLocked = Convert.ToBoolean(((TextBox)e.Row.FindControl("txt_hex4_grade_locked")).Text);
            if (isLocked)
            {
                ddl_hex4_grade.Enabled = false;
            }
            else
            {
                ddl_hex4_grade.Enabled = true;
            }

            string ddl13_ClientID = ddl_hex4_grade.ClientID;
            string cb13_ClientID = cb_hex4_grade_locked.ClientID;
            ddl_hex4_grade.Attributes.Add("onchange", "return DDLChange('" + ddl13_ClientID + "' , '" + cb13_ClientID + "');");
            cb_hex4_grade_locked.Attributes.Add("onclick", "CheckBoxChange('" + cb13_ClientID + "' , '" + ddl13_ClientID + "');");
            ddl_hex4_grade.Attributes.Add("onkeypress", "return GetCellData(" + RowIndex.ToString() + ", '" + ddl13_ClientID + "');");
            ddl_hex4_grade.Attributes.Add("onclick", "return GetCellDataClicked(" + RowIndex.ToString() + ", '" + ddl13_ClientID + "');");

            DropDownList ddl_hex5_grade = (DropDownList)e.Row.FindControl("ddl_hex5_grade");
            CheckBox cb_hex5_grade_locked = (CheckBox)e.Row.FindControl("cb_hex5_grade_locked");

            isLocked = Convert.ToBoolean(((TextBox)e.Row.FindControl("txt_hex5_grade_locked")).Text);
            if (isLocked)
            {
                ddl_hex5_grade.Enabled = false;
            }
            else
            {
                ddl_hex5_grade.Enabled = true;
            }

            string ddl14_ClientID = ddl_hex5_grade.ClientID;
            string cb14_ClientID = cb_hex5_grade_locked.ClientID;
            ddl_hex5_grade.Attributes.Add("onchange", "return DDLChange('" + ddl14_ClientID + "' , '" + cb14_ClientID + "');");
            cb_hex5_grade_locked.Attributes.Add("onclick", "CheckBoxChange('" + cb14_ClientID + "' , '" + ddl14_ClientID + "');");
            ddl_hex5_grade.Attributes.Add("onkeypress", "return GetCellData(" + RowIndex.ToString() + ", '" + ddl14_ClientID + "');");
            ddl_hex5_grade.Attributes.Add("onclick", "return GetCellDataClicked(" + RowIndex.ToString() + ", '" + ddl14_ClientID + "');");

            DropDownList ddl_hex6_grade = (DropDownList)e.Row.FindControl("ddl_hex6_grade");
            CheckBox cb_hex6_grade_locked = (CheckBox)e.Row.FindControl("cb_hex6_grade_locked");

            isLocked = Convert.ToBoolean(((TextBox)e.Row.FindControl("txt_hex6_grade_locked")).Text);
            if (isLocked)
            {
                ddl_hex6_grade.Enabled = false;
            }
            else
            {
                ddl_hex6_grade.Enabled = true;
            }

            string ddl15_ClientID = ddl_hex6_grade.ClientID;
            string cb15_ClientID = cb_hex6_grade_locked.ClientID;
            ddl_hex6_grade.Attributes.Add("onchange", "return DDLChange('" + ddl15_ClientID + "' , '" + cb15_ClientID + "');");
            cb_hex6_grade_locked.Attributes.Add("onclick", "CheckBoxChange('" + cb15_ClientID + "' , '" + ddl15_ClientID + "');");
            ddl_hex6_grade.Attributes.Add("onkeypress", "return GetCellData(" + RowIndex.ToString() + ", '" + ddl15_ClientID + "');");
            ddl_hex6_grade.Attributes.Add("onclick", "return GetCellDataClicked(" + RowIndex.ToString() + ", '" + ddl15_ClientID + "');");

            // The exam slots follow the same pattern, but their ids differ: s1_t1, t2 and s2_t3
            // combine the semester and trimester markers in a single slot name.
            DropDownList ddl_exam_grade_s1_t1 = (DropDownList)e.Row.FindControl("ddl_exam_grade_s1_t1");
            CheckBox cb_exam_grade_s1_t1_locked = (CheckBox)e.Row.FindControl("cb_exam_grade_s1_t1_locked");

            isLocked = Convert.ToBoolean(((TextBox)e.Row.FindControl("txt_exam_grade_s1_t1_locked")).Text);
            if (isLocked)
            {
                ddl_exam_grade_s1_t1.Enabled = false;
            }
            else
            {
                ddl_exam_grade_s1_t1.Enabled = true;
            }

            string ddl16_ClientID = ddl_exam_grade_s1_t1.ClientID;
            string cb16_ClientID = cb_exam_grade_s1_t1_locked.ClientID;
            ddl_exam_grade_s1_t1.Attributes.Add("onchange", "return DDLChange('" + ddl16_ClientID + "' , '" + cb16_ClientID + "');");
            cb_exam_grade_s1_t1_locked.Attributes.Add("onclick", "CheckBoxChange('" + cb16_ClientID + "' , '" + ddl16_ClientID + "');");
            ddl_exam_grade_s1_t1.Attributes.Add("onkeypress", "return GetCellData(" + RowIndex.ToString() + ", '" + ddl16_ClientID + "');");
            ddl_exam_grade_s1_t1.Attributes.Add("onclick", "return GetCellDataClicked(" + RowIndex.ToString() + ", '" + ddl16_ClientID + "');");

            // The t2 exam slot is disabled below only for the ALLTRIS term type with section term
            // code TRI_3.
            DropDownList ddl_exam_grade_t2 = (DropDownList)e.Row.FindControl("ddl_exam_grade_t2");
            CheckBox cb_exam_grade_t2_locked = (CheckBox)e.Row.FindControl("cb_exam_grade_t2_locked");

            isLocked = Convert.ToBoolean(((TextBox)e.Row.FindControl("txt_exam_grade_t2_locked")).Text);
            if (isLocked)
            {
                ddl_exam_grade_t2.Enabled = false;
            }
            else
            {
                ddl_exam_grade_t2.Enabled = true;
            }

            string ddl17_ClientID = ddl_exam_grade_t2.ClientID;
            string cb17_ClientID = cb_exam_grade_t2_locked.ClientID;
            ddl_exam_grade_t2.Attributes.Add("onchange", "return DDLChange('" + ddl17_ClientID + "' , '" + cb17_ClientID + "');");
            cb_exam_grade_t2_locked.Attributes.Add("onclick", "CheckBoxChange('" + cb17_ClientID + "' , '" + ddl17_ClientID + "');");
            ddl_exam_grade_t2.Attributes.Add("onkeypress", "return GetCellData(" + RowIndex.ToString() + ", '" + ddl17_ClientID + "');");
            ddl_exam_grade_t2.Attributes.Add("onclick", "return GetCellDataClicked(" + RowIndex.ToString() + ", '" + ddl17_ClientID + "');");

            DropDownList ddl_exam_grade_s2_t3 = (DropDownList)e.Row.FindControl("ddl_exam_grade_s2_t3");
            CheckBox cb_exam_grade_s2_t3_locked = (CheckBox)e.Row.FindControl("cb_exam_grade_s2_t3_locked");

            isLocked = Convert.ToBoolean(((TextBox)e.Row.FindControl("txt_exam_grade_s2_t3_locked")).Text);
            if (isLocked)
            {
                ddl_exam_grade_s2_t3.Enabled = false;
            }
            else
            {
                ddl_exam_grade_s2_t3.Enabled = true;
            }

            string ddl18_ClientID = ddl_exam_grade_s2_t3.ClientID;
            string cb18_ClientID = cb_exam_grade_s2_t3_locked.ClientID;
            ddl_exam_grade_s2_t3.Attributes.Add("onchange", "return DDLChange('" + ddl18_ClientID + "' , '" + cb18_ClientID + "');");
            cb_exam_grade_s2_t3_locked.Attributes.Add("onclick", "CheckBoxChange('" + cb18_ClientID + "' , '" + ddl18_ClientID + "');");
            ddl_exam_grade_s2_t3.Attributes.Add("onkeypress", "return GetCellData(" + RowIndex.ToString() + ", '" + ddl18_ClientID + "');");
            ddl_exam_grade_s2_t3.Attributes.Add("onclick", "return GetCellDataClicked(" + RowIndex.ToString() + ", '" + ddl18_ClientID + "');");

            // The year exam slot, the year grade and the summer grade that follow are never
            // touched by the term-type switch. Only their own lock flags control them.
            DropDownList ddl_exam_grade_year = (DropDownList)e.Row.FindControl("ddl_exam_grade_year");
            CheckBox cb_exam_grade_year_locked = (CheckBox)e.Row.FindControl("cb_exam_grade_year_locked");

            isLocked = Convert.ToBoolean(((TextBox)e.Row.FindControl("txt_exam_grade_year_locked")).Text);
            if (isLocked)
            {
                ddl_exam_grade_year.Enabled = false;
            }
            else
            {
                ddl_exam_grade_year.Enabled = true;
            }

            string ddl19_ClientID = ddl_exam_grade_year.ClientID;
            string cb19_ClientID = cb_exam_grade_year_locked.ClientID;
            ddl_exam_grade_year.Attributes.Add("onchange", "return DDLChange('" + ddl19_ClientID + "' , '" + cb19_ClientID + "');");
            cb_exam_grade_year_locked.Attributes.Add("onclick", "CheckBoxChange('" + cb19_ClientID + "' , '" + ddl19_ClientID + "');");
            ddl_exam_grade_year.Attributes.Add("onkeypress", "return GetCellData(" + RowIndex.ToString() + ", '" + ddl19_ClientID + "');");
            ddl_exam_grade_year.Attributes.Add("onclick", "return GetCellDataClicked(" + RowIndex.ToString() + ", '" + ddl19_ClientID + "');");

            // Slot 20 is the year grade. Only its lock text decides whether the dropdown is
            // enabled.
            DropDownList ddl_year_grade = (DropDownList)e.Row.FindControl("ddl_year_grade");
            CheckBox cb_year_grade_locked = (CheckBox)e.Row.FindControl("cb_year_grade_locked");

            isLocked = Convert.ToBoolean(((TextBox)e.Row.FindControl("txt_year_grade_locked")).Text);
            if (isLocked)
            {
                ddl_year_grade.Enabled = false;
            }
            else
            {
                ddl_year_grade.Enabled = true;
            }

            string ddl20_ClientID = ddl_year_grade.ClientID;
            string cb20_ClientID = cb_year_grade_locked.ClientID;
            ddl_year_grade.Attributes.Add("onchange", "return DDLChange('" + ddl20_ClientID + "' , '" + cb20_ClientID + "');");
            cb_year_grade_locked.Attributes.Add("onclick", "CheckBoxChange('" + cb20_ClientID + "' , '" + ddl20_ClientID + "');");
            ddl_year_grade.Attributes.Add("onkeypress", "return GetCellData(" + RowIndex.ToString() + ", '" + ddl20_ClientID + "');");
            ddl_year_grade.Attributes.Add("onclick", "return GetCellDataClicked(" + RowIndex.ToString() + ", '" + ddl20_ClientID + "');");

            // Slot 21 is the summer grade, the last slot before the term-type rules run.
            DropDownList ddl_summer_grade = (DropDownList)e.Row.FindControl("ddl_summer_grade");
            CheckBox cb_summer_grade_locked = (CheckBox)e.Row.FindControl("cb_summer_grade_locked");

            isLocked = Convert.ToBoolean(((TextBox)e.Row.FindControl("txt_summer_grade_locked")).Text);
            if (isLocked)
            {
                ddl_summer_grade.Enabled = false;
            }
            else
            {
                ddl_summer_grade.Enabled = true;
            }

            string ddl21_ClientID = ddl_summer_grade.ClientID;
            string cb21_ClientID = cb_summer_grade_locked.ClientID;
            ddl_summer_grade.Attributes.Add("onchange", "return DDLChange('" + ddl21_ClientID + "' , '" + cb21_ClientID + "');");
            cb_summer_grade_locked.Attributes.Add("onclick", "CheckBoxChange('" + cb21_ClientID + "' , '" + ddl21_ClientID + "');");
            ddl_summer_grade.Attributes.Add("onkeypress", "return GetCellData(" + RowIndex.ToString() + ", '" + ddl21_ClientID + "');");
            ddl_summer_grade.Attributes.Add("onclick", "return GetCellDataClicked(" + RowIndex.ToString() + ", '" + ddl21_ClientID + "');");

            // This switch runs last, after every lock flag has been applied. In the matched cases
            // it disables both the dropdown and its lock checkbox, so neither the grade nor its
            // lock can be edited. Any term type other than the two below leaves the controls as
            // the lock flags set them.
            switch (term_type)
            {
                // For FOUR_QUARTERS, only a section whose term code equals YEAR_LONG is
                // restricted. Any other section term code leaves every slot as its lock flag set
                // it.
                case (int)ClassDef.int_TERM_TYPES.FOUR_QUARTERS:
                    // Seven pairs are disabled here: the s1_t1 exam, quarters 1 and 2, hex 1 to 3,
                    // and semester 1. Quarters 3 and 4, semester 2 and every later slot stay as
                    // set by their locks.
                    if (section_term_code == (int)ClassDef.int_SECTION_TERM_INFO.YEAR_LONG)
                    {
                        ddl_exam_grade_s1_t1.Enabled = false;
                        cb_exam_grade_s1_t1_locked.Enabled = false;

                        ddl_qtr1_grade.Enabled = false;
                        cb_qtr1_grade_locked.Enabled = false;

                        ddl_qtr2_grade.Enabled = false;
                        cb_qtr2_grade_locked.Enabled = false;

                        ddl_hex1_grade.Enabled = false;
                        cb_hex1_grade_locked.Enabled = false;

                        ddl_hex2_grade.Enabled = false;
                        cb_hex2_grade_locked.Enabled = false;

                        ddl_hex3_grade.Enabled = false;
                        cb_hex3_grade_locked.Enabled = false;

                        ddl_sem1_grade.Enabled = false;
                        cb_sem1_grade_locked.Enabled = false;
                    }
                    break;
                // For ALLTRIS, the two section term codes below disable different sets of slots.
                // Any other section code changes nothing.
                case (int)ClassDef.int_TERM_TYPES.ALLTRIS:
                    // TRIS_2_AND_3 disables four pairs: the s1_t1 exam, hex 1, hex 2 and trimester
                    // 1.
                    if (section_term_code == (int)ClassDef.int_SECTION_TERM_INFO.TRIS_2_AND_3)
                    {
                        ddl_exam_grade_s1_t1.Enabled = false;
                        cb_exam_grade_s1_t1_locked.Enabled = false;
                        ddl_hex1_grade.Enabled = false;
                        cb_hex1_grade_locked.Enabled = false;
                        ddl_hex2_grade.Enabled = false;
                        cb_hex2_grade_locked.Enabled = false;
                        ddl_tri1_grade.Enabled = false;
                        cb_tri1_grade_locked.Enabled = false;
                    }
                    else if (section_term_code == (int)ClassDef.int_SECTION_TERM_INFO.TRI_3)
                    {
                        // TRI_3 disables those same four pairs plus four more: the t2 exam, hex 3,
                        // hex 4 and trimester 2. That makes eight pairs. Trimester 3, hex 5 and 6,
                        // and the s2_t3 exam stay editable unless locked.
                        ddl_exam_grade_s1_t1.Enabled = false;
                        cb_exam_grade_s1_t1_locked.Enabled = false;

                        ddl_exam_grade_t2.Enabled = false;
                        cb_exam_grade_t2_locked.Enabled = false;

                        ddl_hex1_grade.Enabled = false;
                        cb_hex1_grade_locked.Enabled = false;

                        ddl_hex2_grade.Enabled = false;
                        cb_hex2_grade_locked.Enabled = false;

                        ddl_tri1_grade.Enabled = false;
                        cb_tri1_grade_locked.Enabled = false;

                        ddl_hex3_grade.Enabled = false;
                        cb_hex3_grade_locked.Enabled = false;

                        ddl_hex4_grade.Enabled = false;
                        cb_hex4_grade_locked.Enabled = false;

                        ddl_tri2_grade.Enabled = false;
                        cb_tri2_grade_locked.Enabled = false;
                    }
                    break;
                // Term types not listed keep the result of the lock flags alone.
                default:
                    break;
            }
        }

    }

    /// <summary>
    /// Resets both comment columns for every grade row of the course and section held in the hidden
    /// fields, then reloads the page data and redraws both update panels.
    /// </summary>
    protected void lb_clear_Comments_Click(object sender, EventArgs e)
    {


        #region Clear Comments Out

        // The table name comes from SqlTableDefinitions and is spliced directly into the UPDATE
        // statement below.
        String sqlDappseGradebook_Grades = SqlTableDefinitions.GetYearAndBuildingNumTablename("Gradebook_Grades");
        // Both hidden fields must hold integer text. An empty or non-numeric value throws a
        // FormatException here, before any database work is done. Only the parsed integers reach
        // the SQL text.
        int course_number = Convert.ToInt32(hdn_course_number.Value);
        int section_id = Convert.ToInt32(hdn_course_section_id.Value);
        // The WHERE clause matches only on course number and section id. Every student row in that
        // section gets CommentFinal and CommentMidTerm set to 0 in one statement.
        TelmeLio.DataAccess.RunNonQueryTransaction(@"UPDATE " + sqlDappseGradebook_Grades + " SET CommentFinal = 0 , CommentMidTerm = 0 WHERE CourseNumber = " + course_number.ToString() + " AND SectionID = " + section_id.ToString() + ";");
        #endregion

        // Grades are reloaded before the grade rows, so the grid is rebuilt from data that already
        // includes the cleared comments.
        LoadStudentGrades();
        LoadGradeRows();
        // The currently selected course is stored as hdn_course_Orig after the reload, so later
        // code that compares the selection against it sees no pending change.
        hdn_course_Orig.Value = ddl_courses.SelectedValue;
        // Both panels are refreshed explicitly, because this postback changes the grid and may
        // also affect the link area.
        update_panel_main.Update();
        update_panel_links.Update();

    }

    /// <summary>
    /// Recalculates grades for all courses, then sends them to the office only when DorneNia.Grades
    /// reports the link should be shown. Either way the user gets an alert, and both update panels
    /// are refreshed.
    /// </summary>
    protected void lb_teacher_to_office_OnClick(object sender, EventArgs e)
    {
        // The teacher number and session name are read before any work. If the session has no
        // TeacherName entry, Convert.ToString returns an empty string instead of null.
        int teacher_num = AldaTor.Gradebook.GetCurrentTeacherNum();
        String teacher_name = Convert.ToString(Session["TeacherName"]);

        // The recalculation runs before the check, so grades for all courses are recalculated even
        // when the send step is then refused.
        CalculateGradesAllCourses();
        // The "Grades" argument selects which link the check applies to. The result decides
        // between sending grades and hiding the link.
        if (DorneNia.Grades.DisplayTeacherToOfficeLink("Grades"))
        {

            // The send uses the number and name read at the top of the method, after the
            // recalculation has finished.
            AldaTor.Gradebook.SendGradebookGradesToOffice(teacher_num, teacher_name);
            // The acceptance value is fetched after the send, so the link text shows whatever
            // GetGradeAcceptanceGrades returns at that moment.
            string GradeNum = AldaTor.Gradebook.GetGradeAcceptanceGrades();
            // With a returned value G, the link reads "Send Grades: G <br> for All Courses to
            // Office.". The br markup inside the text places the second part on a new line.
            lb_teacher_to_office.Text = "Send Grades: " + GradeNum + " <br> for All Courses to Office.";
            // ScriptManager is used so the alert also runs after a partial postback. The last
            // argument is false because the string already contains its own script tags. The key
            // GradesSentScript keeps the block from being registered twice within one response.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "GradesSentScript", "<script language='javascript'>alert('Grades have been imported to office.  Please remember to publish all courses from File->Publish Assignments so online progress reports reflect all coursework for the term.'); </script>", false);
        }
        else
        {
            // The block uses a different key from the success alert, so the two messages never
            // replace each other.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "GradeAcceptanceScript", "<script language='javascript'>alert('Grade Acceptance is not active.'); </script>", false);
            // Hiding the placeholder removes the send link from the page. The link area must be
            // redrawn for this to show, which the next line does.
            ph_teacher_to_office.Visible = false;
        }
        // Both panels are updated in either branch: the links panel carries the new link text or
        // the hidden placeholder, and the main panel redraws the grid.
        update_panel_links.Update();
        update_panel_main.Update();
    }
}
