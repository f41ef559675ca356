/*
 * Handles parts of the gradebook entry page. It shows the radio list for the chosen term type,
 * shows a no-data label in the footer of any empty repeater, and keeps the grades and
 * midterm-grades checkboxes from both being checked through their change events.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Schema;
using System.Xml.Serialization;
using ZENRETIXMsSqlData;
using PrireTiaUtilities;
using DorneNia;
using System.Web.UI.HtmlControls;

public partial class tge_gradebook_entry : System.Web.UI.Page
{
    /// <summary>
    /// Each known term-type value makes exactly one of the five term lists visible. Any other value
    /// leaves visibility as it was, but the search panel is still refreshed.
    /// </summary>
    protected void ManageTerms()
    {
        switch (ddl_term_types.SelectedItem.Value)
        {
            case "4":   // Quarter Terms
                rbl_Quarters.Visible = true;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                break;
            case "2":   // Semester Terms
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = true;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                break;
            case "8":   // Trimester Terms
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = true;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = false;
                break;
            case "11":   // 5-Week Terms
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = true;
                rbl_Summer.Visible = false;
                break;
            case "35":   // Summer Terms
                rbl_Quarters.Visible = false;
                rbl_Semesters.Visible = false;
                rbl_Trimesters.Visible = false;
                rbl_Weeks.Visible = false;
                rbl_Summer.Visible = true;
                break;
        }
        update_panel_search.Update();
    }
    /// <summary>
    /// Runs ManageTerms on every change of the term-type list, so the visible list always follows
    /// the selection.
    /// </summary>
    protected void ddl_term_types_SelectedIndexChanged(object sender, EventArgs e)
    {
        ManageTerms();
        update_panel_search.Update();
    }
    /// <summary>
    /// When the footer is bound, Items already holds every data row the repeater created, so a
    /// count of zero means the data source was empty; the footer's lbl_no_data label is then shown.
    /// </summary>
    protected void rpt_grades_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rep_temp = (Repeater)sender;
        if (rep_temp.Items.Count < 1)        //no data
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label l = (Label)e.Item.FindControl("lbl_no_data");
                l.Visible = true;
            }
        }       
    }
    /// <summary>
    /// Same empty-footer check for the benchmarks repeater; its footer must contain a label named
    /// lbl_no_data.
    /// </summary>
    protected void rpt_benchmarks_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rep_temp = (Repeater)sender;
        if (rep_temp.Items.Count < 1)        //no data
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label l = (Label)e.Item.FindControl("lbl_no_data");
                l.Visible = true;
            }
        }
    }
    /// <summary>
    /// Same empty-footer check for the standards repeater, with the same lbl_no_data requirement.
    /// </summary>
    protected void rpt_standards_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rep_temp = (Repeater)sender;
        if (rep_temp.Items.Count < 1)        //no data
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                Label l = (Label)e.Item.FindControl("lbl_no_data");
                l.Visible = true;
            }
        }
    }
    /// <summary>
    /// Checking grades clears midterm grades. Unchecking leaves the other box alone, so both can
    /// end up unchecked but never both checked through these handlers.
    /// </summary>
    protected void cb_grades_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_grades.Checked)
        {
            cb_midterm_grades.Checked = false;
        }
    }
    /// <summary>
    /// Mirror of cb_grades_CheckedChanged: checking midterm grades clears grades.
    /// </summary>
    protected void cb_midterm_grades_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_midterm_grades.Checked)
        {
            cb_grades.Checked = false;
        }
    }
}
